/*
 * Checks whether this machine has the runtime, components and registry settings the application
 * relies on, and shows each result as a row of Envi_Set_DataGriViw; it also holds small helpers
 * for hashing, encoding, file reading and version text. CheckEvn drives the run. It first makes
 * sure .NET Framework 4.5 or later is present, starting or downloading an installer if not. It
 * then posts a request to the server and, only when a reply arrives, passes it to XMLCheckEvn
 * before checking DLLs, registry values, the local server and protocol flags. Results are also
 * kept in the shared Env.CheckItem table, where row 3 holds a "0"/"1" status per item and row 4
 * the DLL path found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Management;
using System.Threading;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using log4net;
using log4net.Config;

namespace BelvaTia
{
    public partial class BelvaTia : System.Windows.Forms.Form
    {
        //執行環境設定檢視及設定
        private void CheckEvn()
        {
            // Slot 0 holds the installer file name and slot 2 its download URL. Both are read
            // below, and the local file is always DownLoadPath plus the name.
            Env.dotNetURL[0] = "dotNetFx45.exe";
            Env.dotNetURL[2] = "https://open.tradeportal.example/download/assistantAP/dotNetFx45.exe";
            // When checkdotNetEnv finds no 4.5 or later runtime, it shows its own message and sets
            // CheckItem[3,2]. An installer already in DownLoadPath is then started; otherwise it
            // is downloaded first. Either way, CheckEvn goes on with the remaining checks.
            if (!checkdotNetEnv())
            {
                try
                {
                    if (File.Exists(DownLoadPath + Env.dotNetURL[0]))
                    {


                        // Process.Start returns without waiting for the installer, so the 3-second
                        // sleep only pauses the UI thread. The checks below may run while setup is
                        // still open.
                        Process p1 = new Process();
                        p1.StartInfo.FileName = DownLoadPath + Env.dotNetURL[0];
                        p1.Start();
                        System.Threading.Thread.Sleep(3000);
                    }
                    else
                    {
                        // The directory is created first so the target path exists. FileLink and
                        // OpenFilePath are set before ReadyToDownLoad runs so that both values are
                        // in place for it.
                        MessageBox.Show(ResursFile.GetString("msg_DLmsg"), ResursFile.GetString("msg_Download"));
                        Directory.CreateDirectory(DownLoadPath);
                        this.FileLink = Env.dotNetURL[2];
                        this.OpenFilePath = DownLoadPath + Env.dotNetURL[0];
                        this.ReadyToDownLoad();
                        System.Threading.Thread.Sleep(3000);
                        // The user is asked to install and restart, but this run still continues
                        // with the server request and the grid checks.
                        MessageBox.Show("尚未安裝.net 45以上版本，請安裝後重新啟動小特助");
                    }
                }
                catch (Exception ex1)
                {
                    // Any failure while starting or downloading the installer is logged in full
                    // and reported with a generic message; the checks below still run.
                    log.Error(ex1.ToString());
                    MessageBox.Show(ResursFile.GetString("msg_CantOpenDLFile"), ResursFile.GetString("msg_Error"));
                }
            }

            // Every run rebuilds the grid from scratch. If the server reply below is empty, the
            // grid stays empty.
            Envi_Set_DataGriViw.Rows.Clear();
            // The request is sent as form fields through WebReq, with Env.LANG appended as it is.
            String PostData = "hKey=HKEY_PLACEHOLDER&FuncID=VerCheck&Language=" + Env.LANG;
            String URL = "https://www.tradeportal.example/ctsweb/VerCheck.asp";


            String str = WebReq(PostData, URL);
            // An empty reply is treated as a network failure: an error box is shown and no further
            // check runs.
            if (str == "")
            {
                MessageBox.Show(ResursFile.GetString("msg_Error_SetEnv") + "\n" + ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"),
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // XMLCheckEvn runs before the DLL checks, which compare against the server-supplied
            // versions kept in CheckItem row 1.
            XMLCheckEvn(str);
            // The last argument is the CheckItem column for each DLL. Columns 0 and 6 are checked
            // on every machine, and 1 and 7 only when UserOSBit is "64". The first argument is a
            // TypeLib GUID for the version-checked DLLs and the file name itself for the
            // fixed-path ones.
            CheckVersionAndPrint("0DEE7654-5528-48D2-9AF0-EBB88FC36644", "win32", "JrsysMSCrypto.dll", 0);
            CheckVersionAndPrint("au_driver.dll", "win32", "au_driver.dll", 6);
            if (UserOSBit == "64")
            {
                CheckVersionAndPrint("865717BD-40DF-4162-836F-426EBF773167", "win64", "JrsysMSCryptoX64.dll", 1);
                CheckVersionAndPrint("JrsysCryptoDllx64.dll", "win64", "JrsysCryptoDllx64.dll", 7);
            }
            // Type 1 reads HKEY_CURRENT_USER, and the site counts as added only when the value
            // named "*" equals "2" exactly. The www host and the bare domain are separate keys, so
            // each gets its own row.
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Domains\tradeportal.example\www", "*", "2"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check_Env_WebSite") + "www.tradeportal.example", ResursFile.GetString("Join_Trust_WebSite_Y"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check_Env_WebSite") + "www.tradeportal.example", ResursFile.GetString("Join_Trust_WebSite_N"));

            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Domains\tradeportal.example", "*", "2"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check_Env_WebSite") + "*.tradeportal.example", ResursFile.GetString("Join_Trust_WebSite_Y"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check_Env_WebSite") + "*.tradeportal.example", ResursFile.GetString("Join_Trust_WebSite_N"));

            // When GoogleToolBarVer is null, no registry read is made and a not-found row is
            // shown. Otherwise the value is read under HKEY_USERS (type 2), below the key named by
            // UserSID.
            if (GoogleToolBarVer != null)
            {
                if (IsRegeditItemExist(2, UserSID + @"\Software\Google\Google Toolbar\" + GoogleToolBarVer + @"\Options", "ButtonPopupKiller", "0"))
                    Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check_Env_GoogleBar"), ResursFile.GetString("Have_Set"));
                else
                    Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check_Env_GoogleBar"), ResursFile.GetString("Have_Not_Set"));
            }
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check_Env_GoogleBar"), ResursFile.GetString("Check_Env_GoogleBar_N"));
            // Each check below adds exactly one row. It reads Have_Set only when the named
            // HKEY_CURRENT_USER value, read as text, equals the expected string exactly; a missing
            // key or value shows Have_Not_Set.
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings", "SyncMode5", "3"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_0"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_0"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Internet Explorer\New Windows", "PopupMgr", "0"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_1"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_1"), ResursFile.GetString("Have_Not_Set"));
            // The Zones\2 checks share one key and differ only in value name, expected text and
            // label resource. Adding one means repeating the same if/else pair with those three
            // changed.
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "1001", "0"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_2"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_2"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "1004", "1"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_3"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_3"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "1200", "0"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_4"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_4"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "1201", "1"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_5"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_5"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "120B", "0"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_6"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_6"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "1400", "0"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_7"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_7"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "1402", "0"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_8"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_8"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "1405", "0"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_9"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_9"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "1607", "0"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_10"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_10"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "1609", "0"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_11"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_11"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "1809", "3"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_12"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_12"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "2201", "0"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_13"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_13"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "2300", "0"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_14"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_14"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "2500", "3"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_15"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_15"), ResursFile.GetString("Have_Not_Set"));
            if (IsRegeditItemExist(1, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "120A", "1"))
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_19") , ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_19"), ResursFile.GetString("Have_Not_Set"));
            checkLSR();
            // The version check runs only when both LSRArray flags set by checkLSR are 0. The
            // installed version must then equal Env.JrsysLSRURL[1] exactly.
            if (LSRArray[0] == 0 && LSRArray[1] == 0)
            {
                String str_LSR_VER = checkLSR_version();
                if (str_LSR_VER.Equals(Env.JrsysLSRURL[1]))
                    Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("LocalServer"), ResursFile.GetString("Have_Install"));
                else
                    Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("LocalServer"), ResursFile.GetString("Have_Not_Install"));
            }
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("LocalServer"), ResursFile.GetString("Have_Not_Install"));
            // getSecureProtocolInfo receives the current array and its return replaces it. Only
            // slots 3 and 4 are read here, and only a value of exactly 1 counts as set.
            protocolArray = getSecureProtocolInfo(protocolArray);
            if (protocolArray[3] == 1)
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_17"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_17"), ResursFile.GetString("Have_Not_Set"));
            if (protocolArray[4] == 1)
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_18"), ResursFile.GetString("Have_Set"));
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("IE_Securty_Set_18"), ResursFile.GetString("Have_Not_Set"));
            //檢核檢查結果
            for (Int32 i = 0; i < Envi_Set_DataGriViw.Rows.Count; i++)
            {
                // Rows are matched by the text of their first cell against four resource strings,
                // so rows with those labels added by other code are styled too. A status cell that
                // contains Have_Not_Install anywhere is drawn blue and underlined.
                String str_Test = Envi_Set_DataGriViw.Rows[i].Cells[0].Value.ToString();
                if (str_Test == ResursFile.GetString("Check_Env_SilverLight") ||
                    str_Test == ResursFile.GetString("Check_Env_Jave") ||
                    str_Test == ResursFile.GetString("LocalServer") ||
                    str_Test == ResursFile.GetString("dotNetVer"))
                {
                    str_Test = Envi_Set_DataGriViw.Rows[i].Cells[1].Value.ToString();
                    if (str_Test.IndexOf(ResursFile.GetString("Have_Not_Install")) >= 0)
                    {
                        Envi_Set_DataGriViw.Rows[i].Cells[1].Style.ForeColor = Color.Blue;
                        Envi_Set_DataGriViw.Rows[i].Cells[1].Style.Font = new Font("Ariel", 8, FontStyle.Underline);
                    }
                }
            }

        }
        /// <summary>
        /// 確認是否有安裝.net 
        /// </summary>
        /// <returns></returns>
        private bool checkdotNetEnv()
        {
            // The Release value under the v4 Full setup key identifies the installed 4.x
            // framework. Convert.ToInt32 turns a missing value (null) into 0, so a key without
            // Release also fails the check.
            int releaseKey = 0;
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\");
            // A missing setup key leaves rk null and the release number 0.
            if (rk != null)
            {
             releaseKey = Convert.ToInt32(rk.GetValue("Release"));
             rk.Close();
            }
            // 378389 is the release number of .NET Framework 4.5; an older v4 counts as absent.
            if (releaseKey < 378389)
            {
                // Column 2 of status row 3 records the .NET result as "0" or "1", in the same row
                // the DLL checks use. The message box appears on every false return.
                Env.CheckItem[3, 2] = "0";
                MessageBox.Show(ResursFile.GetString("msg_checkDotNet"));
                return false;
            }

            Env.CheckItem[3, 2] = "1";
            return true;
        }
        /// <summary>
        /// 檢查DLL程序
        /// </summary>
        /// <param name="dllname"></param>
        private void CheckVersionAndPrint(string reg, string win3264, string dllname, Int32 CheckItemNum)
        {
            // The status starts at "0" and becomes "1" only on a success path, so a "1" from an
            // earlier run never survives a failed check. Each call adds exactly one grid row.
            Env.CheckItem[3, CheckItemNum] = "0";
            // IsRegeditItemExist_Dll must run first because it writes the DLL path into CheckItem
            // row 4, which File.Exists then reads. Since && stops on false, File.Exists is skipped
            // when the lookup fails.
            if (IsRegeditItemExist_Dll(reg, win3264, CheckItemNum) && System.IO.File.Exists(Env.CheckItem[4, CheckItemNum]))
            {
                // The two fixed-path names are accepted on file existence alone, with no version
                // comparison.
                if (reg == "au_driver.dll" ||
                reg == "JrsysCryptoDllx64.dll")
                {
                    Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check") + dllname, ResursFile.GetString("Install_Suces"));
                    Env.CheckItem[3, CheckItemNum] = "1";
                }
                else
                {
                    // Row 1 of CheckItem holds the expected version from the server reply. It is
                    // compared as a string with the four-part "a.b.c.d" that CheckVersion reads
                    // from the registered path in row 4.
                    // CheckVersion returns "" on failure, which never equals a non-null expected
                    // value.
                    if (Env.CheckItem[1, CheckItemNum] == CheckVersion(Env.CheckItem[4, CheckItemNum]))
                    {
                        Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check") + dllname, ResursFile.GetString("Install_Suces"));
                        Env.CheckItem[3, CheckItemNum] = "1";
                    }
                    else
                    {
                        // With no expected version from the server, row 2 of the same column is
                        // appended to the No_Svr_Info text. Otherwise the installed version
                        // differs from the expected one and is reported as old.
                        if (Env.CheckItem[1, CheckItemNum] == null)
                            Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check") + dllname, ResursFile.GetString("No_Svr_Info") + Env.CheckItem[2, CheckItemNum]);
                        else
                            Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check") + dllname, ResursFile.GetString("Old_Ver"));
                    }
                }
            }
            else
                Envi_Set_DataGriViw.Rows.Add(ResursFile.GetString("Check") + dllname, ResursFile.GetString("No_Install"));
        }
        /// <summary>
        /// 透過註冊表值看DLL是否安裝
        /// </summary>
        /// <param name="regkey"></param>
        /// <param name="win3264"></param>
        /// <returns></returns>
        private bool IsRegeditItemExist_Dll(string regkey, string win3264, Int32 CheckItemNum)
        {
            // These names are not looked up in the registry. Their path is fixed under C:\BelvaTia,
            // and the method always returns true for them.
            if (regkey == "au_driver.dll" ||
             regkey == "JrsysCryptoDllx64.dll")
            {
                // Example: "au_driver.dll" gives C:\BelvaTia\au_driver.dll, and
                // CheckVersionAndPrint then only tests that this file exists.
                Env.CheckItem[4, CheckItemNum] = "C:\\BelvaTia\\" + regkey;
                return true;
            }
            try
            {
                // For a GUID G and win3264 "win64", the key is
                // SOFTWARE\Classes\TypeLib\{G}\1.0\0\win64. The braces are added here, so callers
                // pass the bare GUID.
                String str_Regedit = @"SOFTWARE\Classes\TypeLib\{" + regkey + @"}\1.0\0\" + win3264;
                RegistryKey TheRegistry = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(str_Regedit);  // KeyPath為需要檢查是否存在的註冊表項 
                if (TheRegistry != null)
                {
                    // The key's default value (empty name) is taken as the DLL path and stored in
                    // row 4. HKEY_CURRENT_USER is tried before HKEY_LOCAL_MACHINE, so a per-user
                    // registration wins.
                    Env.CheckItem[4, CheckItemNum] = TheRegistry.GetValue("").ToString();
                    TheRegistry.Close();
                    return true;
                }
                else
                {
                    TheRegistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(str_Regedit);  // KeyPath為需要檢查是否存在的註冊表項  
                    if (TheRegistry != null)
                    {
                        Env.CheckItem[4, CheckItemNum] = TheRegistry.GetValue("").ToString();
                        TheRegistry.Close();
                        return true;
                    }
                }
                TheRegistry.Close();
                return false;
            }
            catch (Exception ex)
            {
                // Any exception, including a key without a default value, is logged and treated as
                // not installed.
                log.Error("檢查註冊表值看DLL是否安裝失敗:" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 透過註冊表值檢查字串是否相符
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool IsRegeditItemExist(int type, string path, string name, string Value)
        {
            try
            {
                RegistryKey TheRegistry;
                // type selects the hive: 1 is HKEY_CURRENT_USER, 2 is HKEY_USERS, and any other
                // number is HKEY_LOCAL_MACHINE.
                if (type == 1)
                {
                    TheRegistry = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path);
                }
                else if (type == 2)
                {
                    TheRegistry = Microsoft.Win32.Registry.Users.OpenSubKey(path);
                }
                else
                {
                    TheRegistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path);
                }
                // Passing the literal text "null" as Value tests only that the key exists.
                // Otherwise the stored value is compared as text, so a DWORD 0 matches "0".
                if (Value == "null" && TheRegistry != null)
                {
                    return true;
                }
                else if (TheRegistry.GetValue(name).ToString() != Value)
                {
                    TheRegistry.Close();
                    return false;
                }
                TheRegistry.Close();
                return true;
            }
            catch (Exception ex)
            {
                // A missing key or a missing value makes the lookup above throw. The catch logs it
                // and returns false, which the callers show as not set.
                log.Error("檢查註冊表失敗:" + ex.ToString());
                return false;
            }

        }
        /// <summary>
        /// 取得檔案版本
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public static string CheckVersion(string FilePath)
        {
            
            try
            {
                // A bare name is resolved under DownLoadPath; a full path is read as it is.
                System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(Path.Combine(DownLoadPath, FilePath));
                return string.Format("{0}.{1}.{2}.{3}", versionInfo.FileMajorPart,
                                             versionInfo.FileMinorPart,
                                             versionInfo.FileBuildPart,
                                             versionInfo.FilePrivatePart);
            }
            catch (Exception ex)
            {
                // On any error, including a missing file, the result is "". CheckVersionAndPrint
                // then treats that as a version mismatch.
                log.Error("檢查檔案版本失敗:" + ex.ToString());
                return "";
            }

        }
        /// <summary>
        /// 客戶使用的憑證資訊
        /// </summary>
        private void Set_ImportExport_DataGridview()
        {
            // The grid is rebuilt on each call. LoadCertByCN returns how many certificates it
            // placed in ClientCert; for each index below that count, rows 0, 1 and 2 of ClientCert
            // become the three cells of one grid row.
            ImportExport_DataGriViw.Rows.Clear();
            int CertNum = LoadCertByCN(TWCACertCN, CHTCertCN);
            for (int i = 0; i < CertNum; i++)
            {
                ImportExport_DataGriViw.Rows.Add(ClientCert[0, i], ClientCert[1, i], ClientCert[2, i]);
            }
        }
        /// <summary>
        /// SHA1加密
        /// </summary>
        /// <param name="phrase"></param>
        /// <returns></returns>
        public static string EncryptToSHA1(string phrase)
        {
            // The UTF-8 bytes of phrase are hashed. The 20-byte SHA-1 result becomes 40 uppercase
            // hex characters through byteArrayToString.
            UTF8Encoding encoder = new UTF8Encoding();
            SHA1CryptoServiceProvider sha1Hasher = new SHA1CryptoServiceProvider();
            byte[] hashedDataBytes = sha1Hasher.ComputeHash(encoder.GetBytes(phrase));
            return byteArrayToString(hashedDataBytes);
        }
        /// <summary>
        /// Byte到16進位字串驗算
        /// </summary>
        /// <param name="inputArray"></param>
        /// <returns></returns>
        public static string byteArrayToString(byte[] inputArray)
        {
            StringBuilder output = new StringBuilder("");
            for (int i = 0; i < inputArray.Length; i++)
            {
                // "X2" writes each byte as two uppercase hex digits with a leading zero, for
                // example 10 becomes "0A". An empty array gives "".
                output.Append(inputArray[i].ToString("X2"));
            }
            return output.ToString();
        }
        /// <summary>
        /// URL編碼
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string UrlEncode(string str)
        {
            StringBuilder builder = new StringBuilder();
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            for (int i = 0; i < bytes.Length; i++)
            {
                // Every UTF-8 byte is escaped, letters and digits included, in lowercase hex
                // padded to two digits. Example: "A" gives "%41", a space "%20", and "é" (bytes C3
                // A9) "%c3%a9".
                builder.Append("%" + Convert.ToString(bytes[i], 16).PadLeft(2, '0'));
            }
            return builder.ToString();
        }
        /// <summary>
        /// 下拉選單選後顯示字樣或是讀信箱內的字
        /// </summary>
        private void PWD_Mail_ComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
         
            // Columns of Env.IDHaveAcuntName are scanned until row 0 is null. Row 0 is the name
            // matched against the selection, row 1 the text placed in PWD_Mail_Text3, and row 2 a
            // "Y" flag. The loop does not stop at a match, so the last column with the same name
            // decides the result.
            for (int i = 0; Env.IDHaveAcuntName[0, i] != null; i++)
            {
                if (PWD_Mail_ComBox.SelectedItem.ToString() == Env.IDHaveAcuntName[0, i])
                {
                    // With "Y", the first box shows a fixed message, becomes read-only and the
                    // button is disabled. Any other flag clears and unlocks the box and enables
                    // the button.
                    if (Env.IDHaveAcuntName[2, i] == "Y")
                    {
                        PWD_Mail_Text3.Text = Env.IDHaveAcuntName[1, i];
                        PWD_Mail_Text1.Text = ResursFile.GetString("msg_Ebill_Y");
                        PWD_Mail_Text1.ReadOnly = true;
                        PWD_Mail_Btn.Enabled = false;
                    }
                    else
                    {
                        PWD_Mail_Text1.ReadOnly = false;
                        PWD_Mail_Text1.Text = "";
                        PWD_Mail_Text3.Text = Env.IDHaveAcuntName[1, i];
                        PWD_Mail_Btn.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// 讀取檔案
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        private byte[] ReadFile(string FilePath)
        {

            // FileMode.Open throws when the file is missing, and the exception reaches the caller.
            // The array is sized from the stream length cast to int, so the file must fit in an
            // int-sized buffer.
            FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
            int filelen = (int)fs.Length;
            byte[] fileBytes = new byte[filelen];
            filelen = fs.Read(fileBytes, 0, filelen);
            fs.Close();
            return fileBytes;

        }
        /// <summary>
        /// 整理系統資料
        /// </summary>
        /// <param name="OSStr"></param>
        /// <param name="OSKeyWord"></param>
        /// <param name="ReplaceKeyWord"></param>
        /// <returns></returns>
        public string FixOSInfo(string OSStr, string OSKeyWord, string ReplaceKeyWord)
        {
            // OSKeyWord must occur in OSStr. The rest of the word that starts with it, up to the
            // next space, is cut, then every occurrence is replaced. Example: "Windows 7 Pro" with
            // "Win" and "W" becomes "Windows 7 Pro ", loses "dows" to give "Win 7 Pro ", and
            // returns "W 7 Pro " with the trailing space kept.
            OSStr = OSStr + " ";
            int delObjIndex = OSStr.IndexOf(" ", OSStr.IndexOf(OSKeyWord) + OSKeyWord.Length) - OSStr.IndexOf(OSKeyWord) - OSKeyWord.Length;
            OSStr = OSStr.Remove(OSStr.IndexOf(OSKeyWord) + OSKeyWord.Length, delObjIndex);
            return OSStr.Replace(OSKeyWord, ReplaceKeyWord);
        }
        /// <summary>
        /// 檢查Silver32and64 版本
        /// </summary>
        /// <returns></returns>
        public int SilverlightVer()
        {
            // Row 0 describes the 32-bit entry and row 1 the 64-bit one, each holding a bitness
            // label in column 0 and version text in column 1. All four cells are reset so that a
            // failed check leaves empty strings.
            SilverLight3264[0, 0] = "";
            SilverLight3264[0, 1] = "";
            SilverLight3264[1, 0] = "";
            SilverLight3264[1, 1] = "";
            // On a 32-bit OS the result is 0 or 1. Otherwise it counts how many of the two
            // registry reads give a usable version, from 0 to 2.
            if (UserOSBit == "32")
            {
                //32位元DLL
                String SLCLSID = "DFEAF541-F3E1-4C24-ACAC-99C30715084A";
                Guid Guid_SLCLSID = new System.Guid(SLCLSID);
                try
                {
                    // The class must resolve from its CLSID and be created before any version is
                    // read. A failure at either step, or any exception, returns 0.
                    Type type = System.Type.GetTypeFromCLSID(Guid_SLCLSID);
                    if (null == type)
                    {
                        return 0;
                    }
                    object obj = Activator.CreateInstance(type);
                    if (null == obj)
                    {
                        return 0;
                    }
                    else
                    {
                        // The version is the default value of the CLSID's Version key. An empty
                        // string or "0" counts as not installed, though that text is still stored.
                        RegistryKey TheRegistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Classes\\CLSID\\{" + SLCLSID + "}\\Version");
                        Object ValueItem = TheRegistry.GetValue(null);
                        TheRegistry.Close();
                        SilverLight3264[0, 0] = "32";
                        SilverLight3264[0, 1] = ValueItem.ToString();
                        if (SilverLight3264[0, 1] != "" && SilverLight3264[0, 1] != "0")
                            return 1;
                        else
                            return 0;
                    }
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                int BothSetupOK = 0;
                //檢查本機是否有安裝Silverlight
                String SLCLSID = "DFEAF541-F3E1-4C24-ACAC-99C30715084A";
                Guid Guid_SLCLSID = new System.Guid(SLCLSID);
                try
                {
                    Type type = System.Type.GetTypeFromCLSID(Guid_SLCLSID);
                    if (null == type)
                    {
                        return 0;
                    }
                    object obj = Activator.CreateInstance(type);
                    if (null == obj)
                    {
                        return 0;
                    }
                    else
                    {
                        //讀取註冊表取得版本
                        RegistryKey TheRegistry = Microsoft.Win32.Registry.LocalMachine;
                        // Each registry read has its own try, so a failure in the first still lets
                        // the second add to the count.
                        try
                        {
                            TheRegistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Classes\\CLSID\\{" + SLCLSID + "}\\Version");
                            Object ValueItem = TheRegistry.GetValue(null);
                            TheRegistry.Close();
                            if (!String.IsNullOrEmpty(ValueItem.ToString()))
                            {
                                SilverLight3264[0, 0] = "32";
                                SilverLight3264[0, 1] = ValueItem.ToString();
                                if (SilverLight3264[0, 1] != "" && SilverLight3264[0, 1] != "0")
                                    BothSetupOK++;
                            }
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            // RegistryWOW6432.GetRegKey64 is asked for the same Version key under
                            // HKEY_LOCAL_MACHINE with an empty value name. A non-empty result
                            // other than "0" fills row 1 and adds one.
                            string ValueItem2 = RegistryWOW6432.GetRegKey64(RegHive.HKEY_LOCAL_MACHINE, @"SOFTWARE\Classes\CLSID\{" + SLCLSID + @"}\Version", "");
                            if (!String.IsNullOrEmpty(ValueItem2))
                            {
                                SilverLight3264[1, 0] = "64";
                                SilverLight3264[1, 1] = ValueItem2;
                                if (SilverLight3264[1, 1] != "" && SilverLight3264[1, 1] != "0")
                                    BothSetupOK++;
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Example: usable versions from both reads give 2, and a usable version
                        // from only one read gives 1.
                        return BothSetupOK;
                    }
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
    }

}
