/*
 * Resets browser associations, reads certificates from the current user's personal store, probes
 * network reachability and posts form data for the client form. LoadCertByCN fills the shared
 * ClientCert table (CN, serial and validity per column). Set_Cert_Info filters that table into a
 * grid and copies the Env certificate fields onto each tab. BK1_DoWork pings hosts and tests TCP
 * ports off the UI thread, reporting 1, 2 or 3 with a light key that BK1_ProgressChanged turns
 * into a green, yellow or red image; PortTest waits for whatever PortTestTime was last set.
 * XMLBrokerID parses an XML string into Env.Branch.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Windows.Forms;
using System.Xml;

namespace BelvaTia
{
    #region 客戶端工具主程式

    public partial class BelvaTia : Form
    {
        #region 還原IE為預設瀏覽器
        /// <summary>
        /// 還原IE為預設瀏覽器(XP)
        /// </summary>
        public void ResetIEDefaut()
        {
            // Only the exact string "WinXP" takes the registry path; every other value of
            // Env.UserOS goes through the COM association interface in the else branch.
            if (Env.UserOS == "WinXP")
            {
                // The writes go under HKEY_CURRENT_USER\Software\Classes, so they change
                // associations for the current user only, and Registry.SetValue creates any
                // missing key along the path. This branch has no try/catch, so a failed write
                // propagates to the caller and skips the message below.
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Clients\\StartMenuInternet\\", "", "IEXPLORE.EXE");

                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\", "", "");

                // .htm and .html are pointed at the htmlfile class with a text/html content type;
                // the htmlfile class itself is not written here.
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\.htm\\", "", "htmlfile");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\.htm\\", "Content Type", "text/html");

                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\.html\\", "", "htmlfile");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\.html\\", "Content Type", "text/html");

                // Each protocol key (ftp, http, https) gets the same layout: an empty URL Protocol
                // value marking it as a URL scheme, a display name, the url.dll icon, an open verb
                // that starts iexplore.exe from its fixed path, and ddeexec subkeys.
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\", "URL Protocol", "");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\", "EditFlags", 2, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\", "", "URL:檔案傳輸通訊協定");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\", "ShellFolder", "{63da6ec0-2e98-11cf-8d82-444553540000}");
                // ExpandString stores the value as REG_EXPAND_SZ, so %SystemRoot% is expanded when
                // the icon path is read.
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\DefaultIcon\\", "", "%SystemRoot%\\system32\\url.dll,0", Microsoft.Win32.RegistryValueKind.ExpandString);
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\shell\\", "", "open");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\shell\\open\\", "", "");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\shell\\open\\command\\", "", "\"C:\\Program Files\\Internet Explorer\\iexplore.exe\" %1");
                // The ddeexec subkeys hand the URL ("%1") over DDE to the application IExplore on
                // the topic WWW_OpenURL.
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\shell\\open\\ddeexec\\", "", "\"%1\",,-1,0,,,,");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\shell\\open\\ddeexec\\", "NoActivateHandler", "");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\shell\\open\\ddeexec\\Application\\", "", "IExplore");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\ftp\\shell\\open\\ddeexec\\Topic\\", "", "WWW_OpenURL");

                // Same layout as ftp above; the http and https command lines differ from ftp by
                // passing -nohome.
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\http\\", "URL Protocol", "");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\http\\", "EditFlags", 2, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\http\\", "", "URL:HyperText 傳輸通訊協定");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\http\\DefaultIcon\\", "", "%SystemRoot%\\system32\\url.dll,0", Microsoft.Win32.RegistryValueKind.ExpandString);
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\http\\shell\\", "", "open");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\http\\shell\\open\\", "", "");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\http\\shell\\open\\command\\", "", "\"C:\\Program Files\\Internet Explorer\\iexplore.exe\" -nohome");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\http\\shell\\open\\ddeexec\\", "", "\"%1\",,-1,0,,,,");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\http\\shell\\open\\ddeexec\\", "NoActivateHandler", "");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\http\\shell\\open\\ddeexec\\Application\\", "", "IExplore");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\http\\shell\\open\\ddeexec\\Topic\\", "", "WWW_OpenURL");

                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\https\\", "URL Protocol", "");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\https\\", "EditFlags", 2, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\https\\", "", "URL:HyperText 傳輸通訊協定附加保密");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\https\\DefaultIcon\\", "", "%SystemRoot%\\system32\\url.dll,0", Microsoft.Win32.RegistryValueKind.ExpandString);
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\https\\shell\\", "", "open");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\https\\shell\\open\\", "", "");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\https\\shell\\open\\command\\", "", "\"C:\\Program Files\\Internet Explorer\\iexplore.exe\" -nohome");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\https\\shell\\open\\ddeexec\\", "", "\"%1\",,-1,0,,,,");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\https\\shell\\open\\ddeexec\\", "NoActivateHandler", "");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\https\\shell\\open\\ddeexec\\Application\\", "", "IExplore");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\https\\shell\\open\\ddeexec\\Topic\\", "", "WWW_OpenURL");

                // The success message is shown unconditionally on this path; unlike the else
                // branch, nothing reads the associations back.
                GetComputerInfo();
                MessageBox.Show(ResursFile.GetString("msg_SetIEBros_Y"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    bool Result = false;

                    // The COM registration object is used only through
                    // IApplicationAssociationRegistration. Each SetAppAsDefault call names the
                    // registered application "Internet Explorer" and one extension, MIME type or
                    // protocol.
                    ApplicationAssociationRegistration AAR = new ApplicationAssociationRegistration();
                    IApplicationAssociationRegistration x = (IApplicationAssociationRegistration)AAR;

                    // The third argument is the association type: 0 file extension, 3 MIME type,
                    // and AT_URLPROTOCOL for the protocols.
                    x.SetAppAsDefault("Internet Explorer", ".htm", 0);
                    x.SetAppAsDefault("Internet Explorer", ".html", 0);
                    x.SetAppAsDefault("Internet Explorer", ".mhtml", 0);
                    x.SetAppAsDefault("Internet Explorer", ".mht", 0);
                    x.SetAppAsDefault("Internet Explorer", ".url", 0);

                    x.SetAppAsDefault("Internet Explorer", "text/html", 3);

                    // A failing call throws straight to the catch below, so any associations after
                    // it in this list are left unset.
                    x.SetAppAsDefault("Internet Explorer", "ftp", (int)ASSOCIATIONTYPE.AT_URLPROTOCOL);
                    x.SetAppAsDefault("Internet Explorer", "http", (int)ASSOCIATIONTYPE.AT_URLPROTOCOL);
                    x.SetAppAsDefault("Internet Explorer", "https", (int)ASSOCIATIONTYPE.AT_URLPROTOCOL);
                    GetComputerInfo();

                    // Only the http protocol is queried, for the current user, so the success
                    // message reflects http alone; the file and MIME associations set above are
                    // not checked.
                    Result = x.QueryAppIsDefault("http", (int)ASSOCIATIONTYPE.AT_URLPROTOCOL, (int)ASSOCIATIONLEVEL.AL_USER, "Internet Explorer");
                    // True shows the success text with an information icon; false shows the same
                    // failure text the catch uses, with an error icon.
                    if (Result)
                    {
                        MessageBox.Show(ResursFile.GetString("msg_SetIEBros_Y"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(ResursFile.GetString("msg_SetIEBros_N"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from creating the COM object or from a SetAppAsDefault or
                    // QueryAppIsDefault call lands here. The full exception text is logged and the
                    // user sees the failure message without an icon.
                    log.Error("設定IE為預設瀏覽器失敗:" + ex.ToString());
                    MessageBox.Show(ResursFile.GetString("msg_SetIEBros_N"), ResursFile.GetString("msg_Error"));
                }
            }
        }
        #endregion

        #region 取憑證
        /// <summary>
        /// 用序號找電腦內憑證
        /// </summary>
        /// <param name="SN">憑證序號</param>
        /// <param name="pwd">密碼</param>
        public byte[] LoadCert(string SN, string pwd)
        {
            // Searches the current user's personal ("My") store; OpenExistingOnly opens it only if
            // it already exists instead of creating it.
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);
            try
            {
                X509Certificate2Collection collection = store.Certificates;
                // The false argument keeps expired or otherwise invalid certificates in the
                // result, so a lookup by serial succeeds regardless of validity.
                collection = collection.Find(X509FindType.FindBySerialNumber, SN, false);
                store.Close();
                // No match returns null, which Set_Cert_Info treats the same as a failed export.
                if (collection.Count == 0)
                {
                    return null;
                }
                else
                {
                    //collection: all certificates from search
                    //collection[0]: first certificate in collection
                    byte[] PFX;
                    // An empty pwd exports an unprotected PFX; any other string protects it with
                    // that password. When several certificates share the serial, only the first
                    // match is exported.
                    if (pwd == "")
                    {
                        PFX = collection[0].Export(X509ContentType.Pfx);
                    }
                    else
                    {
                        PFX = collection[0].Export(X509ContentType.Pfx, pwd);
                    }

                    return PFX;
                }
            }
            catch (Exception ex)
            {
                // Any exception, for instance from Export, is logged and mapped to null, so
                // callers cannot tell it apart from "not found".
                log.Error("用SN找找電腦內憑證失敗:" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Fills ClientCert with every personal-store certificate whose subject matches TWCACertCN,
        /// then appends those matching CHTCertCN, and returns the combined count. Row 0 holds the
        /// CN, row 1 the lowercase serial, row 2 "NotBefore ~ NotAfter" in the current culture's
        /// date format.
        /// </summary>
        private int LoadCertByCN(string TWCACertCN, string CHTCertCN)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);
            try
            {
                int TWCACertCount = 0;
                X509Certificate2Collection collection = store.Certificates;
                collection = collection.Find(X509FindType.FindBySubjectName, TWCACertCN, false);

                for (int i = 0; i < collection.Count; i++)
                {
                    // The CN is cut from the subject text by skipping the three characters "CN="
                    // and stopping at the next comma. For "CN=ABC, O=X" begin is 0 and end is 6,
                    // giving Substring(3, 3) = "ABC". For "O=X, CN=ABC" end is -1, so Substring(8)
                    // takes the rest, "ABC".
                    int begin = collection[i].Subject.IndexOf("CN");
                    int end = collection[i].Subject.IndexOf(",", begin);
                    if (end == -1)
                    {
                        ClientCert[0, i] = collection[i].Subject.Substring(begin + 3);
                    }
                    else
                    {
                        ClientCert[0, i] = collection[i].Subject.Substring(begin + 3, end - begin - 3);
                    }
                    // Serials are stored lowercase; Set_Cert_Info compares this column to
                    // Env.CertSN with a case-sensitive ==.
                    ClientCert[1, i] = collection[i].SerialNumber.ToLower();
                    ClientCert[2, i] = collection[i].NotBefore.ToString() + " ~ " + collection[i].NotAfter.ToString();
                }
                // Saved before the second search reuses collection, so the CHTCertCN matches start
                // at column TWCACertCount and do not overwrite the first group. With 2 first-group
                // matches and 1 second-group match, columns 0, 1 and 2 are filled and 3 is
                // returned.
                TWCACertCount = collection.Count;

                // Restarts from the full store list; searching the already filtered collection
                // would only find certificates matching both names.
                collection = store.Certificates;
                collection = collection.Find(X509FindType.FindBySubjectName, CHTCertCN, false);

                for (int i = 0; i < collection.Count; i++)
                {
                    int begin = collection[i].Subject.IndexOf("CN");
                    int end = collection[i].Subject.IndexOf(",", begin);
                    if (end == -1)
                    {
                        ClientCert[0, TWCACertCount + i] = collection[i].Subject.Substring(begin + 3);
                    }
                    else
                    {
                        ClientCert[0, TWCACertCount + i] = collection[i].Subject.Substring(begin + 3, end - begin - 3);
                    }
                    ClientCert[1, TWCACertCount + i] = collection[i].SerialNumber.ToLower();
                    ClientCert[2, TWCACertCount + i] = collection[i].NotBefore.ToString() + " ~ " + collection[i].NotAfter.ToString();
                }

                store.Close();
                return TWCACertCount + collection.Count;
            }
            catch (Exception ex)
            {
                // The failure is logged, the store closed, the raw exception text shown to the
                // user and 0 returned, so Set_Cert_Info then lists no certificates.
                log.Error("用憑證CN找客戶端電腦裡的憑證失敗:" + ex.ToString());
                store.Close();
                MessageBox.Show(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Writes data to FilePath, replacing any existing file because FileMode.Create truncates
        /// it, and returns true only when the write finishes. Any exception, including a null data
        /// array, yields false; the finally block closes the stream on both paths.
        /// </summary>
        private bool WriteFile(String FilePath, Byte[] data)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(FilePath, FileMode.Create);
                fs.Write(data, 0, data.Length);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            } 
            return true;
        }
        #endregion

        #region 登錄檔回存
        /// <summary>
        /// Stores IsEnabled as DWORD 0 (an int value is written as REG_DWORD) under the Internet
        /// Explorer ActiveXFiltering key of the HKEY_USERS hive named by UserSID, creating missing
        /// keys. UserSID must hold the target user's SID before this is called.
        /// </summary>
        private void RegSetVal()
        {
            Microsoft.Win32.Registry.SetValue("HKEY_USERS\\" + UserSID + "\\Software\\Microsoft\\Internet Explorer\\Safety\\ActiveXFiltering\\", "IsEnabled", 0);
        }
        #endregion

        #region 判斷OS 32或64位元
        /// <summary>
        /// 查OS是32或64
        /// </summary>
        /// <returns></returns>
        public static string Query64or32Sym()
        {
            // Asks WMI for Win32_Processor.AddressWidth on the local machine, which reports 32 or
            // 64 according to the running operating system. Returns that number as a string, for
            // example "64".
            try
            {
                string returnValue = string.Empty;

                System.Management.ConnectionOptions oConn = new System.Management.ConnectionOptions();

                System.Management.ManagementScope mgmtScope = new System.Management.ManagementScope(@"//localhost", oConn);

                System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery("select AddressWidth from Win32_Processor");

                System.Management.ManagementObjectSearcher moSearcher = new System.Management.ManagementObjectSearcher(mgmtScope, objQuery);

                System.Management.ManagementObjectCollection oReturnCollection = moSearcher.Get();

                // One object comes back per processor; the loop keeps the last one's value, and
                // with no rows the result stays the empty string.
                foreach (System.Management.ManagementObject oReturn in oReturnCollection)
                {
                    returnValue = oReturn["AddressWidth"].ToString();
                }
                oReturnCollection.Dispose();
                moSearcher.Dispose();

                return returnValue;
            }
            catch (System.Exception ex)
            {
                // On failure the error is logged and shown, and the empty string is returned, so
                // callers must treat "" as unknown.
                log.Error("查OS為32或64版本失敗:" + ex.ToString());
                MessageBox.Show(ex.ToString(), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }
        #endregion

        #region 檢查EMail格式
        public static bool IsValidEmail(string strIn)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
        }
        #endregion

        #region 系統檢測PING&PORT
        // The trading server's address, from the appSettings of App.config, read at start.
        static readonly string TradeServerIP = System.Configuration.ConfigurationManager.AppSettings["TradeServerIP"];

        /// <summary>
        /// Runs on the BackgroundWorker thread and only calls ReportProgress, never a control. Each
        /// probe result (1, 2 or 3) travels as the progress percentage and the light key as
        /// UserState. ReportProgress requires WorkerReportsProgress to be enabled on BK1.
        /// </summary>
        private void BK1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Four pings update the same light, so it may change colour between tries and ends on
            // the last result.
            BK1.ReportProgress(PingTest("www.trade-portal.example"), "1_1");
            BK1.ReportProgress(PingTest("www.trade-portal.example"), "1_1");
            BK1.ReportProgress(PingTest("www.trade-portal.example"), "1_1");
            BK1.ReportProgress(PingTest("www.trade-portal.example"), "1_1");
            // PortTest reads PortTestTime as its wait, so the value must be set before each call:
            // 1100 ms for port 80 and 900 ms for 443. It is not reset afterwards, so every
            // TradeServerIP port test below also waits 900 ms.
            PortTestTime = 1100;
            BK1.ReportProgress(PortTest("www.trade-portal.example", 80), "1_2");
            PortTestTime = 900;
            BK1.ReportProgress(PortTest("www.trade-portal.example", 443), "1_3");

            // Keys starting "2_" belong to TradeServerIP: four pings, then TCP ports 80, 443, 943
            // and 4530, each port on its own light.
            BK1.ReportProgress(PingTest(TradeServerIP), "2_1");
            BK1.ReportProgress(PingTest(TradeServerIP), "2_1");
            BK1.ReportProgress(PingTest(TradeServerIP), "2_1");
            BK1.ReportProgress(PingTest(TradeServerIP), "2_1");
            BK1.ReportProgress(PortTest(TradeServerIP, 80), "2_2");
            BK1.ReportProgress(PortTest(TradeServerIP, 443), "2_3");
            BK1.ReportProgress(PortTest(TradeServerIP, 943), "2_4");
            BK1.ReportProgress(PortTest(TradeServerIP, 4530), "2_5");
        }

        /// <summary>
        /// Maps each reported key to its light image: 1 green, 2 yellow (the Yellor resource), 3
        /// red. Any other number leaves the image unchanged, and an unknown key is ignored.
        /// PortTest only ever reports 1 or 3, so port lights are never yellow.
        /// </summary>
        private void BK1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.UserState.ToString())
            {
                case "1_1":
                    switch (e.ProgressPercentage)
                    {
                        case 1:
                            Check_Conet_Light1_1.Image = global::BelvaTia.Properties.Resources.Green;
                            break;
                        case 2:
                            Check_Conet_Light1_1.Image = global::BelvaTia.Properties.Resources.Yellor;
                            break;
                        case 3:
                            Check_Conet_Light1_1.Image = global::BelvaTia.Properties.Resources.Red;
                            break;
                    }
                    break;
                case "1_2":
                    switch (e.ProgressPercentage)
                    {
                        case 1:
                            Check_Conet_Light1_2.Image = global::BelvaTia.Properties.Resources.Green;
                            break;
                        case 2:
                            Check_Conet_Light1_2.Image = global::BelvaTia.Properties.Resources.Yellor;
                            break;
                        case 3:
                            Check_Conet_Light1_2.Image = global::BelvaTia.Properties.Resources.Red;
                            break;
                    }
                    break;
                case "1_3":
                    switch (e.ProgressPercentage)
                    {
                        case 1:
                            Check_Conet_Light1_3.Image = global::BelvaTia.Properties.Resources.Green;
                            break;
                        case 2:
                            Check_Conet_Light1_3.Image = global::BelvaTia.Properties.Resources.Yellor;
                            break;
                        case 3:
                            Check_Conet_Light1_3.Image = global::BelvaTia.Properties.Resources.Red;
                            break;
                    }
                    break;
                case "2_1":
                    switch (e.ProgressPercentage)
                    {
                        case 1:
                            Check_Conet_Light2_1.Image = global::BelvaTia.Properties.Resources.Green;
                            break;
                        case 2:
                            Check_Conet_Light2_1.Image = global::BelvaTia.Properties.Resources.Yellor;
                            break;
                        case 3:
                            Check_Conet_Light2_1.Image = global::BelvaTia.Properties.Resources.Red;
                            break;
                    }
                    break;
                case "2_2":
                    switch (e.ProgressPercentage)
                    {
                        case 1:
                            Check_Conet_Light2_2.Image = global::BelvaTia.Properties.Resources.Green;
                            break;
                        case 2:
                            Check_Conet_Light2_2.Image = global::BelvaTia.Properties.Resources.Yellor;
                            break;
                        case 3:
                            Check_Conet_Light2_2.Image = global::BelvaTia.Properties.Resources.Red;
                            break;
                    }
                    break;
                case "2_3":
                    switch (e.ProgressPercentage)
                    {
                        case 1:
                            Check_Conet_Light2_3.Image = global::BelvaTia.Properties.Resources.Green;
                            break;
                        case 2:
                            Check_Conet_Light2_3.Image = global::BelvaTia.Properties.Resources.Yellor;
                            break;
                        case 3:
                            Check_Conet_Light2_3.Image = global::BelvaTia.Properties.Resources.Red;
                            break;
                    }
                    break;
                case "2_4":
                    switch (e.ProgressPercentage)
                    {
                        case 1:
                            Check_Conet_Light2_4.Image = global::BelvaTia.Properties.Resources.Green;
                            break;
                        case 2:
                            Check_Conet_Light2_4.Image = global::BelvaTia.Properties.Resources.Yellor;
                            break;
                        case 3:
                            Check_Conet_Light2_4.Image = global::BelvaTia.Properties.Resources.Red;
                            break;
                    }
                    break;
                case "2_5":
                    switch (e.ProgressPercentage)
                    {
                        case 1:
                            Check_Conet_Light2_5.Image = global::BelvaTia.Properties.Resources.Green;
                            break;
                        case 2:
                            Check_Conet_Light2_5.Image = global::BelvaTia.Properties.Resources.Yellor;
                            break;
                        case 3:
                            Check_Conet_Light2_5.Image = global::BelvaTia.Properties.Resources.Red;
                            break;
                    }
                    break;
            }
        }

        private void BK1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Sends one ICMP echo with an empty payload, a 1600 ms timeout, TTL 255 and DontFragment
        /// set, then grades the reply. Success under 900 ms gives 1, success at 900 ms or more
        /// gives 2, and any other status, a negative time or an exception gives 3. For example, a
        /// 120 ms reply returns 1, a 950 ms reply returns 2 and a timeout returns 3.
        /// </summary>
        private int PingTest(string PingIP)
        {
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            try
            {
                string data = "";

                int timeout = 1600;
                int Ttl = 255;
                byte[] buffer = Encoding.ASCII.GetBytes(data);
                PingOptions po = new PingOptions();

                po.Ttl = Ttl;
                po.DontFragment = true;

                PingReply pr = ping.Send(PingIP, timeout, buffer, po);

                // RoundtripTime is a long; a value too large for int makes Convert.ToInt32 throw,
                // which the catch turns into 3.
                int pingtime = Convert.ToInt32(pr.RoundtripTime);

                // Status is compared by its enum name, so only IPStatus.Success passes; a timeout
                // or unreachable host returns 3 here.
                if (pr.Status.ToString() != "Success")
                {

                    return 3;
                }
                else if (pingtime < 0)
                {

                    return 3;
                }
                else if (pingtime >= 0 && pingtime < 900)
                {

                    return 1;
                }
                else if (pingtime >= 900)
                {

                    return 2;
                }
            }
            catch (Exception)
            {

                return 3;
            }
            finally
            {
                // The Ping is disposed on every path, including the early returns.
                ping.Dispose();
            }
            return 3;
        }
        /// <summary>
        /// Starts an asynchronous connect, sleeps for PortTestTime milliseconds, and returns 1 if
        /// the socket is connected by then, otherwise 3. A connection that needs longer than the
        /// wait counts as failed.
        /// </summary>
        private int PortTest(string address, int port)
        {
            TcpClient TCPC = new TcpClient();

            try
            {
                TCPC.BeginConnect(address, port, null, null);

                Thread.Sleep(PortTestTime);
                if (TCPC.Connected)
                {

                    return 1;
                }
                else
                {

                    return 3;
                }

            }
            catch (SocketException)
            {

                // Only SocketException is caught here; other exception types propagate out of
                // PortTest and out of DoWork.
                return 3;
            }
            finally
            {
                // The client is closed on every path, whether or not the connect finished during
                // the wait.
                TCPC.Close();
            }
        }
        #endregion

        #region 送Web端
        /// <summary>
        /// Refreshes every certificate tab from the Env fields and from LoadCertByCN. When
        /// Env.ErrorCode is not "0000", only the warning is shown and the status tab and grid are
        /// skipped. The apply, extend, update, test, import/export and password sections below
        /// still run with whatever Env holds.
        /// </summary>
        private void Set_Cert_Info()
        {
            // The count covers both CN groups, since LoadCertByCN appends the second group after
            // the first.
            int TWCACertNum = LoadCertByCN(TWCACertCN, CHTCertCN);
            if (Env.ErrorCode != "0000")
            {
                MessageBox.Show(Env.ErrorStatusMsg, "Warning");
            }
            else
            {
                CertStatus_CN_Tex.Text = Env.CertCN;
                CertStatus_SN_Tex.Text = Env.CertSN;
                CertStatus_Date_Tex.Text = Env.CertEffDate;
                CertStatus_Status_Tex.Text = Env.CertStatus;

                // The install button is enabled only for the "有效" status while the status list box
                // is hidden. The "已過期" and "已註銷" statuses instead show their message in the list
                // box and disable the button.
                if (Env.CertStatus == "有效" && !CertStatus_LisBox.Visible)
                {
                    Install_Cer_Btn.Enabled = true;
                }

                if (Env.CertStatus == "已過期")
                {
                    CertStatus_LisBox.Visible = true;
                    Install_Cer_Btn.Enabled = false;
                    CertStatus_LisBox.Items.Clear();
                    CertStatus_LisBox.Items.Add(ResursFile.GetString("msg_CertOutDate"));
                }

                if (Env.CertStatus == "已註銷")
                {
                    CertStatus_LisBox.Visible = true;
                    Install_Cer_Btn.Enabled = false;
                    CertStatus_LisBox.Items.Clear();
                    CertStatus_LisBox.Items.Add(ResursFile.GetString("msg_CertDel"));
                }
                CertStatus_Set_DataGriViw.Rows.Clear(); //先初始化
                DataGridViewRowCollection dr = CertStatus_Set_DataGriViw.Rows;
                dr.Clear();

                #region 顯示憑證管理-先顯示憑證
                for (int i = 0; i < TWCACertNum; i++)
                {
                    // Only certificates whose CN starts with Env.ID are listed; the others stay in
                    // ClientCert but are not shown.
                    if (ClientCert[0, i].StartsWith(Env.ID))
                    {
                        dr.Add(new object[] { ClientCert[0, i], ClientCert[1, i], ClientCert[2, i] });
                    }
                }
                #endregion

                #region 醒目顯示有效憑證
                // Highlights the row whose serial column equals Env.CertSN. Because the serials
                // were lowercased, an Env.CertSN containing uppercase letters highlights nothing.
                for (int i = 0; i < CertStatus_Set_DataGriViw.Rows.Count; i++)
                {
                    if (CertStatus_Set_DataGriViw.Rows[i].Cells[1].Value.ToString() == Env.CertSN)
                    {
                        CertStatus_Set_DataGriViw.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                    }
                }
                #endregion
            }
            #region 憑證申請
            Apply_CN_Tex.Text = Env.CertCN;
            Apply_SN_Tex.Text = Env.CertSN;
            Apply_Date_Tex.Text = Env.CertEffDate;
            #endregion

            #region 憑證展期
            // An ExtenDay above 0 puts the day count between the two resource texts, so 30 gives
            // ExternCertDate1 + "30" + ExternCertDate2. Otherwise the title depends on whether
            // Exten_Date_Btn is enabled at this moment, which is read before the CanRenew check
            // below may disable it.
            if (Env.ExtenDay > 0)
            {
                Exten_GruBox.Text = ResursFile.GetString("ExternCertDate1") + Env.ExtenDay + ResursFile.GetString("ExternCertDate2");
            }
            else if (Exten_Date_Btn.Enabled)
            {
                Exten_GruBox.Text = ResursFile.GetString("Exten_GruBox") + " - " + ResursFile.GetString("CanExternCert");
            }
            else
            {
                Exten_GruBox.Text = ResursFile.GetString("Exten_GruBox");
            }
            Exten_CN_Tex.Text = Env.CertCN;
            Exten_SN_Tex.Text = Env.CertSN;
            Exten_Date_Tex.Text = Env.CertEffDate;
            Exten_PWD_Tex.ReadOnly = false;
            // CanRenew "N" locks the password box and button, lists CantRenewReason, and resizes
            // the group box to the height in Exten_GruBox_H. Any other value leaves the button as
            // it was, with only the password box's ReadOnly cleared above.
            if (Env.CanRenew == "N")
            {
                Exten_PWD_Tex.Enabled = false;
                Exten_PWD_Tex.ReadOnly = true;
                Exten_Date_Btn.Enabled = false;
                Exten_LisBox.Items.Clear();
                Exten_LisBox.Items.Add(Env.CantRenewReason);

                Exten_GruBox.Size = new Size(Exten_GruBox.Width, Exten_GruBox_H);
            }
            #endregion

            #region 憑證展期認證碼
            Update_CN_Tex.Text = Env.CertCN;
            Update_SN_Tex.Text = Env.CertSN;
            Update_Date_Tex.Text = Env.CertEffDate;
            Update_Status_Tex.Text = Env.CertStatus;
            #endregion
            #region 檢測憑證狀態
            Test_CN_Tex.Text = Env.CertCN;
            Test_SN_Tex.Text = Env.CertSN;
            Test_Date_Tex.Text = Env.CertEffDate;
            Test_Status_Tex.Text = Env.CertStatus;
            #endregion

            #region 匯入匯出
            Set_ImportExport_DataGridview();
            Export_CN_Tex.Text = Env.CertCN;
            Export_SN_Tex.Text = Env.CertSN;
            Export_Date_Tex.Text = Env.CertEffDate;
            Export_Status_Tex.Text = Env.CertStatus;
            // Export is disabled only when the certificate for Env.CertSN cannot be found or
            // exported without a password while logged in; when not logged in, the button stays
            // enabled. LoadCert performs a full PFX export just to test this.
            if ((LoadCert(Env.CertSN, "") == null) && (Env.LogIn == true))
            {
                Export_Export_OK_Btn.Enabled = false;
            }
            else
            {
                Export_Export_OK_Btn.Enabled = true;
            }
            #endregion

            #region 密碼&介質管理-隱藏不用的功能
            // Each password and medium group box is disabled when its combo box has no entries;
            // none is re-enabled here.
            if (PWD_Net_ComBox.Items.Count <= 0)
            {
                PWD_Net_GruBox.Enabled = false;
            }

            if (PWD_Sound_ComBox.Items.Count <= 0)
            {
                PWD_Sound_GruBox.Enabled = false;
            }

            if (PWD_Mail_ComBox.Items.Count <= 0)
            {
                PWD_Mail_GruBox.Enabled = false;
            }
            #endregion
        }

        /// <summary>
        /// POSTs param as form data to url and returns the reply body decoded as Big5, or "" on any
        /// failure, so an empty reply and an error look the same. param is sent as ASCII, so it
        /// must already be URL-encoded, since other characters would become '?'.
        /// </summary>
        private string WebReq(string param, string url)
        {
            try
            {
                byte[] byteArray = Encoding.ASCII.GetBytes(param);

                HttpWebRequest req = null;
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    // For https, the validation callback and the TLS 1.1/1.2 choice are set on
                    // ServicePointManager, which is process-wide and applies to every later
                    // request. The request also uses HTTP/1.0.
                    ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    req = WebRequest.Create(url) as HttpWebRequest;
                    req.ProtocolVersion = HttpVersion.Version10;
                }
                else
                {
                    req = (HttpWebRequest)WebRequest.Create(url);
                }

                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must equal the number of bytes written below, or the request
                // fails.
                req.ContentLength = byteArray.Length;
                using (var dataStream = req.GetRequestStream())
                {
                    dataStream.Write(byteArray, 0, byteArray.Length);
                }
                using (var response = req.GetResponse())
                {
                    // The Big5 decoding is fixed and ignores any charset the server sends.
                    using (var rspStream = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("big5")))
                    {
                        return rspStream.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("WebReq失敗:" + ex.ToString());
                return "";
            }
        }
        #endregion

        #region https憑證驗證
        /// <summary>
        /// Accepts the server certificate only when there are no SSL policy errors, the same
        /// outcome as the framework's default check.
        /// </summary>
        private static bool CheckValidationResult(object sender, X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            return errors == System.Net.Security.SslPolicyErrors.None;
        }
        #endregion

        #region 解析業務別XML
        /// <summary>
        /// Reads an XML string forward-only. An Error element with attributes shows its Code and
        /// Msg in a message box. Each Row element is stored in Env.Branch as "BranchID-BranchName",
        /// with Type "F" in row 0 and Type "S" in row 1. The counters restart at 0 on every call,
        /// so a new parse overwrites earlier entries from index 0.
        /// </summary>
        private void XMLBrokerID(String Data)
        {
            try
            {
                XmlReader xReader = XmlReader.Create(new StringReader(Data)); //將字串傳入。
                int f = 0;
                int s = 0;
                while (xReader.Read())
                {
                    // End tags share the element name but carry no attributes, so the
                    // HasAttributes check limits this to start tags and empty elements.
                    if (xReader.Name == "Error" && xReader.HasAttributes)
                    {
                        xReader.MoveToAttribute("Code");
                        String ErrMsg = "Error Code：" + xReader.Value + "\n";
                        xReader.MoveToAttribute("Msg");
                        ErrMsg += xReader.Value;
                        MessageBox.Show(ErrMsg, ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    //判斷節點名為Row的節點，並要求此節點內必須有屬性。
                    if (xReader.Name == "Row" && xReader.HasAttributes)
                    {

                        // After MoveToAttribute the reader sits on that attribute, so Value is its
                        // text, and the next Read() continues with the following node. Rows with
                        // any other Type are skipped.
                        xReader.MoveToAttribute("Type");
                        if (xReader.Value == "F")
                        {
                            xReader.MoveToAttribute("BranchID");
                            String BID = xReader.Value;
                            xReader.MoveToAttribute("BranchName");
                            // For example, BranchID "01" with BranchName "A" stores "01-A" at
                            // Env.Branch[0, f], and then f advances.
                            Env.Branch[0, f] = BID + "-" + xReader.Value;
                            f++;
                        }
                        else if (xReader.Value == "S")
                        {
                            xReader.MoveToAttribute("BranchID");
                            String BID = xReader.Value;
                            xReader.MoveToAttribute("BranchName");
                            Env.Branch[1, s] = BID + "-" + xReader.Value;
                            s++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Malformed XML or an index beyond Env.Branch's bounds lands here; entries already
                // stored stay in place.
                log.Error("選業務別失敗:" + ex.ToString());
                MessageBox.Show(ResursFile.GetString("msg_XML_BrokerID"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

    }
    #endregion
}
