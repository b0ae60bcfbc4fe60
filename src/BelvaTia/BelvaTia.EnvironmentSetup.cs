/*
 * Prepares the machine for a web portal when the setup button is clicked. It rewrites per-user
 * Internet Explorer zone settings, turns on the TLS 1.1 and 1.2 flags, then downloads, one at a
 * time, each listed item marked as needing it. The click handler and DllDownloadCompleteCallback
 * share CheckDownloading, DllDownLoadingItem and Env.DownLoadError: the handler sets the flag and
 * item index before starting a download thread, and the callback writes the bytes to that item's
 * path and clears the flag. After the last download ends, CheckEvn refreshes the status list. A
 * separate helper runs cacls to give full control on the user's RSA key folder.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Config;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Web;

namespace BelvaTia
{
    public partial class BelvaTia : Form
    {
        #region "軟體下載&更新與註冊dll"

        private void Envi_Set_Btn_Click(object sender, EventArgs e)
        {
            //禁用下載按鈕，reset狀態
            Envi_Set_Btn.Enabled = false;
            // Clearing the grid and hiding both group boxes resets the view so CheckEvn can refill
            // it at the end; the button stays disabled until the handler finishes.
            Envi_Set_DataGriViw.Rows.Clear();
            Envi_Set_DataGriViw.Visible = true;
            Check_Conet_GruBox1.Visible = false;
            Check_Conet_GruBox2.Visible = false;

            #region "異常操作"

            //root或給IE讀寫與操作某些區域的權限
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "1001", 0, RegistryValueKind.DWord);
            // These writes set URL action values in zone 2 (Trusted Sites) for the current user;
            // each call creates the key if it is missing and overwrites any existing value.
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "1004", 1, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "2201", 0, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "1201", 1, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "1200", 0, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "1405", 0, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "1400", 0, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "1402", 0, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "2300", 0, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "1809", 3, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "1609", 0, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "1607", 0, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "2500", 3, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "120B", 0, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "120A", 1, RegistryValueKind.DWord);
            // Mapping the domain and its www subdomain with value 2 for every scheme ("*") places
            // them in zone 2, so the zone settings above apply to them.
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Domains\tradeportal.example\", "*", 2, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Domains\tradeportal.example\www\", "*", 2, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\", "SyncMode5", 3, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Internet Explorer\New Windows\", "PopupMgr", 0, RegistryValueKind.DWord);
            // This write goes through HKEY_USERS with UserSID rather than HKEY_CURRENT_USER, so it
            // lands in the profile whose SID UserSID holds.
            Registry.SetValue(@"HKEY_USERS\" + UserSID + @"\Software\Google\Google Toolbar\4.0\Options\", "ButtonPopupKiller", 0, RegistryValueKind.DWord);

            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2\", "1409", 3, RegistryValueKind.DWord);


            #endregion

            #region "啟用 TLS 1.1 & 1.2"

            protocolArray.Initialize();
            // getSecureProtocolInfo fills protocolArray; indexes 3 and 4 are read as the TLS 1.1
            // and TLS 1.2 states, and any value other than 1 counts as not enabled.
            protocolArray = getSecureProtocolInfo(protocolArray);
            if (protocolArray[3] != 1)
            {
                // Reads the current SecureProtocols mask (0 if absent) and adds 512, so a mask of
                // 160 becomes 672; adding works as a flag set only because the check above found
                // the flag off.
                int tmp = Convert.ToInt16(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\", "SecureProtocols", 0));
                tmp = tmp + 512;
                Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\", "SecureProtocols", tmp, RegistryValueKind.DWord);
            }
            if (protocolArray[4] != 1)
            {
                // The registry is read again so this block builds on the value just written: 672
                // plus 2048 gives 2720.
                int tmp = Convert.ToInt16(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\", "SecureProtocols", 0));
                tmp = tmp + 2048;
                Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\", "SecureProtocols", tmp, RegistryValueKind.DWord);
            }

            #endregion

            //下載列表中的軟體
            for (int i = 0; Env.CheckItem[0, i] != null; i++)
            {
                // The loop runs until the first null name in row 0. It uses row 0 for the name,
                // row 2 for the URL, row 3 for the must-download flag and row 4 for the local file
                // path. The error flag is reset for each item.
                Env.DownLoadError = false;
                //必須下載或更新的軟體
                if (Env.CheckItem[3, i] == "0")
                {
                    // Only these two names trigger registration before the download; any other
                    // name passes through the switch with nothing extra done.
                    switch (Env.CheckItem[0, i])
                    {
                        case "JrsysMSCrypto":
                            RegJrsysMSCrypto();
                            break;
                        case "JrsysMSCryptoX64":
                            RegJrsysMSCrypto64();
                            break;
                    }

                    // Called for the DLL paths they read into CheckItem row 4; the results are not needed.
                    IsRegeditItemExist_Dll("0DEE7654-5528-48D2-9AF0-EBB88FC36644", "win32", 0);
                    IsRegeditItemExist_Dll("au_driver.dll", "win32", 6);
                    // The 64-bit entries are looked up only when UserOSBit is exactly the string
                    // "64".
                    if (UserOSBit == "64")
                    {
                        IsRegeditItemExist_Dll("865717BD-40DF-4162-836F-426EBF773167", "win64", 1);
                        IsRegeditItemExist_Dll("JrsysCryptoDllx64.dll", "win64", 7);
                    }

                    try
                    {
                        // A new downloader is made for each item, so each one has its own callback
                        // subscriptions.
                        RJH.Utils.WebDownload.DownloadThread tmpWebDownload = new RJH.Utils.WebDownload.DownloadThread();
                        //開啟下載
                        if (!File.Exists(Env.CheckItem[4, i]) || Env.CheckItem[3, i] == "0")
                        {
                            // Polls every 900 ms on the calling thread until the previous download
                            // clears CheckDownloading or sets the error flag. This keeps downloads
                            // one at a time, since DllDownLoadingItem and the callback track a
                            // single item.
                            while(CheckDownloading &&!Env.DownLoadError)
                            {
                                Thread.Sleep(900);
                            }
                            if(Env.DownLoadError)
                            {
                                MessageBox.Show(ResursFile.GetString("msg_Download") + Env.CheckItem[0, i] + ResursFile.GetString("msg_HasError"), ResursFile.GetString("msg_Download"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // The flag and the index must be set before the thread starts, because
                            // the callback reads DllDownLoadingItem to find the target path and
                            // clears the flag when it is done.
                            CheckDownloading = true;
                            DllDownLoadingItem = i;
                            tmpWebDownload.DownloadUrl = Env.CheckItem[2, DllDownLoadingItem];
                            tmpWebDownload.CompleteCallback += new RJH.Utils.WebDownload.DownloadCompleteHandler(this.DllDownloadCompleteCallback);
                            tmpWebDownload.ProgressCallback += new RJH.Utils.WebDownload.DownloadProgressHandler(this.DllDownloadProgressCallback);
                            // Download runs on its own thread; the callbacks are attached before
                            // Start so a fast completion still reaches them.
                            Thread tmpThread = new Thread(new ThreadStart(tmpWebDownload.Download));
                            tmpThread.Start();
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception while setting up or starting the download is logged and
                        // shown, and the loop then moves on to the next item.
                        log.Error("DLL下載失敗:" + ex.ToString());
                        MessageBox.Show(ResursFile.GetString("msg_Download") + Env.CheckItem[0, i] + ResursFile.GetString("msg_HasError"), ResursFile.GetString("msg_Download"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            #region "取得使用者目前狀態資料，顯示於清單中"

            // Each download clears CheckDownloading when it ends, failed or not; DownLoadError
            // may still hold an earlier item's failure while the last download runs.
            while (CheckDownloading)
            {
                Thread.Sleep(900);
            }
            // CheckEvn rebuilds the status grid from the machine's current state before the button
            // is enabled again.
            CheckEvn();
            Envi_Set_Btn.Enabled = true;
            #endregion

            CheckDownloading = false;
        }

        //設定資料夾加入administrator,system,user權限
        private void SetFolderPermissions()
        {
            try
            {
                // Looks for the RSA key folder under the Roaming path first, then under the older
                // Application Data path. The chosen path is wrapped in quotes because it goes into
                // a command line and may contain spaces.
                string UserProfile = Environment.GetEnvironmentVariable("USERPROFILE");
                string RSAPath = "";

                //WinXP,2003會建在application data
                if (Directory.Exists(UserProfile + @"\AppData\Roaming\Microsoft\Crypto\RSA"))
                {
                    RSAPath = "\"" + UserProfile + @"\AppData\Roaming\Microsoft\Crypto\RSA" + "\"";
                }
                else if (Directory.Exists(UserProfile + @"\Application Data\Microsoft\Crypto\RSA"))
                {
                    RSAPath = "\"" + UserProfile + @"\Application Data\Microsoft\Crypto\RSA" + "\"";
                }

                if (!string.IsNullOrEmpty(RSAPath))
                {
                    // The six cacls calls first revoke (/R) the entries for administrators, system
                    // and the current user, then grant each full control (/G ...:F). /T applies
                    // this to all subfolders, and /E edits the existing ACL instead of replacing
                    // it.
                    string userName = Environment.UserName;
                    //加入權限指令
                    string[] CaclsCmdArgu ={
                                                   RSAPath + " /T /E /R administrators",
                                                   RSAPath + " /T /E /R system",
                                                   RSAPath + " /T /E /R \"" + userName + "\"",
                                                   RSAPath + " /T /E /G administrators:F",
                                                   RSAPath + " /T /E /G system:F",
                                                   RSAPath + " /T /E /G \"" + userName + ":F\""
                                               };
                    foreach (var item in CaclsCmdArgu)
                    {
                        Process CaclsSetEnvFolder = new Process();
                        CaclsSetEnvFolder.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        CaclsSetEnvFolder.StartInfo.FileName = "cacls.exe";
                        CaclsSetEnvFolder.StartInfo.Arguments = item;
                        CaclsSetEnvFolder.Start();
                        // Each process is awaited before the next one starts, so all the revokes
                        // finish before the matching grants run.
                        CaclsSetEnvFolder.WaitForExit();
                        CaclsSetEnvFolder.Dispose();
                    }
                }
                else
                {
                    // When neither folder exists, no permissions change and only a warning is
                    // logged.
                    log.Warn("rsa directory not exist");
                }
            }
            catch (Exception ex)
            {
                log.Error("變更金鑰檔案權限錯誤:" + ex.ToString());
            }
        }

        #region 下載dll功能

        /// <summary>
        /// Progress is ignored; the handler exists only to subscribe to the downloader's progress
        /// event.
        /// </summary>
        private void DllDownloadProgressCallback(int bytesSoFar, int totalBytes)
        {
        }

        //DLL下載完後，產生下載請求的事件
        private void DllDownloadCompleteCallback(byte[] dataDownloaded)
        {
            //若沒有成功下載
            if (dataDownloaded == null)
            {
                // A null result counts as a failed download. Setting the error flag lets the click
                // handler's first wait loop stop, and clearing CheckDownloading lets the next item
                // start.
                Env.DownLoadError = true;
                CheckDownloading = false;
                MessageBox.Show(ResursFile.GetString("msg_CantDL") + Env.CheckItem[4, DllDownLoadingItem], ResursFile.GetString("msg_Download"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                //msg_CantDL = 無法從下列路徑下載檔案;msg_Download = 檔案下載
            }
            else
            {
                // On success the bytes go to row 4's path for the current item, overwriting any
                // existing file, and the flag is cleared so the waiting handler can go on.
                try
                {
                    //產生檔案在執行目錄底下
                    File.WriteAllBytes(Env.CheckItem[4, DllDownLoadingItem], dataDownloaded);
                    //清空
                    dataDownloaded = null;

                    CheckDownloading = false;
                }
                catch (Exception ex)
                {
                    log.Error(ex.ToString());
                    // If the write fails, item 6 gets the msg_Close_AP text and every other item
                    // gets msg_Close_IE, each shown after the target path.
                    if (DllDownLoadingItem == 6)
                    {
                        MessageBox.Show(ResursFile.GetString("msg_CantAcess") + Env.CheckItem[4, DllDownLoadingItem] + "\n" + ResursFile.GetString("msg_Close_AP"), ResursFile.GetString("msg_Download"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(ResursFile.GetString("msg_CantAcess") + Env.CheckItem[4, DllDownLoadingItem] + "\n" + ResursFile.GetString("msg_Close_IE"), ResursFile.GetString("msg_Download"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The flag is cleared on this path too, but DownLoadError is not set, so a
                    // failed write does not stop the items that follow.
                    CheckDownloading = false;
                }
            }
        }

        #endregion
        #endregion


    }
}
