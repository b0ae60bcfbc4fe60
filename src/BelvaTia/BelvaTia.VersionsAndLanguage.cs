/*
 * Gathers facts about the client machine and drives several helpers of the main form. Registry
 * reads give installed runtime, browser and toolbar versions and the enabled secure protocols;
 * loopback TCP probes and a process scan check a local helper service. Results land in shared
 * fields such as Java3264 and LSRArray, or in return values. SetLanguage fills every control's
 * text by resource key, and two progress routines run on worker threads, advancing while the
 * shared WaitServer flag holds and passing each update to the form's thread. DownloadFile streams
 * a URL to disk with a progress bar, and DESEncrypt turns text into Base64 ciphertext.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Management;


using System.Text;
using System.Net;
using System.ServiceProcess;
using System.Threading;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Net.Security;

using log4net;
using log4net.Config;


namespace BelvaTia
{
    public partial class BelvaTia : Form
    {
        private void BelvaTia_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns how many runtime versions were found and leaves them in Java3264: index 0 for
        /// the default registry view and index 1 for the 64-bit view. Both start as "0", so a value
        /// from an earlier call never carries over. On a 32-bit system the result is 0 or 1;
        /// otherwise it is 0 to 2.
        /// </summary>
        public int JavaVer()
        {
            int ns=0;

            Java3264[0] = "0";
            Java3264[1] = "0";


            if (UserOSBit == "32")
            {
                try
                {
                    RegistryKey myRegistrySubKey;

                    myRegistrySubKey = Registry.LocalMachine.OpenSubKey("Software\\JavaSoft\\Java Runtime Environment");
                    foreach (string SubKeyName in myRegistrySubKey.GetSubKeyNames())
                    {
                        string CheckVer = SubKeyName.Replace("_", ".");
                        if (Java3264[0].CompareTo(CheckVer) < 0)//找最大的字串
                            Java3264[0] = CheckVer;
                    }

                    // ns becomes 1 only when some subkey name sorted above the "0" seed and
                    // replaced it.
                    if(Java3264[0] !="0")
                       ns=1;
                   

                }
                catch
                {
                    ns=0;
                }
            }
            else
            {
                int CheckJava=0;
                try
                {
                    RegistryKey myRegistryKey;
                    myRegistryKey = Registry.LocalMachine.OpenSubKey("Software\\JavaSoft\\Java Runtime Environment");
                    // CurrentVersion is read from the default view. A missing key or value throws
                    // inside this try and only skips this count, so the 64-bit read below still
                    // runs.
                    Java3264[0] = myRegistryKey.GetValue("CurrentVersion").ToString();
                    if(Java3264[0] !="0")
                        CheckJava +=1;
                }
                catch (Exception) { }

                try
                {
                    // The same value is read from the 64-bit view through
                    // RegistryWOW6432.GetRegKey64; each view that yields a version adds one to the
                    // count on its own.
                    Java3264[1] = RegistryWOW6432.GetRegKey64(RegHive.HKEY_LOCAL_MACHINE, "Software\\JavaSoft\\Java Runtime Environment", "CurrentVersion");
                    if(Java3264[1] !="0")
                        CheckJava +=1;
                }
                catch (Exception) { }
                

                // This branch returns here, so ns only matters on 32-bit systems.
                return CheckJava;

            }

            return ns;

        }

        /// <summary>
        /// Returns the highest-sorting subkey name under the toolbar key, in the HKEY_USERS hive of
        /// the user named by the static UserSID. Names are compared as text, so "6.1" beats
        /// "6.0.5". Returns "0" when the key exists but has no subkeys. Returns "" when anything
        /// fails, including a missing key, whose null result throws on the loop line.
        /// </summary>
        public static string GoogleToolBarMaxVer()
        {

            try
            {
                string maxVersion = "0";
                RegistryKey objUserKey = Registry.Users.OpenSubKey(UserSID + @"\Software\Google\Google Toolbar");

                foreach (string subValueName in objUserKey.GetSubKeyNames())
                {
                    if (maxVersion.CompareTo(subValueName) < 0)
                    {
                        maxVersion = subValueName;
                    }
                }
                objUserKey.Close();

                return maxVersion;
            }
            catch (Exception)
            {
                return "";
            }
        
        }



        /// <summary>
        /// Animates Exten_progressBar while a request is outstanding, one step every 290 ms for as
        /// long as the shared WaitServer flag stays true. After 100 steps, about 29 seconds, the
        /// loop ends even if WaitServer is still true. Either way the bar is then set to 100, so
        /// clearing WaitServer elsewhere makes it jump straight to full.
        /// </summary>
        public void ExtenSendProVal()     //產生Thread,for  業務卡展延
        {
            // This runs on its own thread: the bar is set up on the form's thread.
            this.Invoke((MethodInvoker)delegate
            {
                Exten_progressBar.Maximum = 100;
                Exten_progressBar.Minimum = 0;
                Exten_progressBar.Value = 0;
            });

            int i = 0;
            while (WaitServer && i < 100)
            {
                // Each step goes through ExtenShowPro, which hops to the form's thread when
                // needed.
                ExtenShowPro(i);
                i++;
                Thread.Sleep(290);
            }
            ExtenShowPro(100);

            // Abort ends this worker by raising ThreadAbortException in it, so nothing after this
            // line runs.
            Thread.CurrentThread.Abort();
        }


        /// <summary>
        /// Signature used to re-enter ExtenShowPro through Control.Invoke with the int argument.
        /// </summary>
        public delegate void ExtenProgressBarShowDelegate(int value);
        /// <summary>
        /// Sets the extension bar's value. When called from a worker, it calls itself again through
        /// Invoke on the form's thread, so the control is only touched by its own thread, and
        /// Invoke blocks the caller until the update is done. Any failure ends the whole process
        /// with the current Environment.ExitCode. Examples are the form being disposed while the
        /// worker still runs, or a value outside the bar's 0 to 100 range.
        /// </summary>
        public void ExtenShowPro(int value)
        {
            try
            {
                if (Exten_progressBar.InvokeRequired)
                {
                    ExtenProgressBarShowDelegate d = new ExtenProgressBarShowDelegate(ExtenShowPro);
                    this.Invoke(d, value);
                }
                else
                {
                    Exten_progressBar.Value = value;
                }
            }
            catch (Exception)
            {
                Environment.Exit(Environment.ExitCode);
            }
        }


        /// <summary>
        /// Same animation as ExtenSendProVal, for Apply_progressBar, stepping every 230 ms. The
        /// loop gives up after about 23 seconds, and the bar is then set to 100 whether or not
        /// WaitServer has dropped.
        /// </summary>
        public void ApplySendProVal()     //產生Thread,for  網銀憑證申請
        {
            // This runs on its own thread: the bar is set up on the form's thread.
            this.Invoke((MethodInvoker)delegate
            {
                Apply_progressBar.Maximum = 100;
                Apply_progressBar.Minimum = 0;
                Apply_progressBar.Value = 0;
            });

            int i = 0;
            while (WaitServer && i < 100)
            {
                ApplyShowPro(i);
                i++;
                Thread.Sleep(230);
            }
            ApplyShowPro(100);

            Thread.CurrentThread.Abort();
        }


        public delegate void ApplyProgressBarShowDelegate(int value);
        /// <summary>
        /// Mirrors ExtenShowPro for Apply_progressBar, with the same Invoke hop and the same
        /// exit-on-any-error rule.
        /// </summary>
        public void ApplyShowPro(int value)
        {
            try
            {
                if (Apply_progressBar.InvokeRequired)
                {
                    ApplyProgressBarShowDelegate d = new ApplyProgressBarShowDelegate(ApplyShowPro);
                    this.Invoke(d, value);
                }
                else
                {
                    Apply_progressBar.Value = value;
                }
            }
            catch (Exception)
            {
                Environment.Exit(Environment.ExitCode);
            }
        }
  
        /// <summary>
        /// Reads every value whose name starts with "Version" under the browser's key in HKLM. The
        /// check passes if any of them begins with 6, 7, 8 or 9; "8.0.7601" passes on its first
        /// character alone. When none does, the user is told and the process exits. If the key is
        /// missing or a value is empty, the exception is swallowed and startup continues as if the
        /// check passed.
        /// </summary>
        public void IEVersion()
        {
            bool IECheckOk = false;
            try
            {
                RegistryKey IEInfo;
                IEInfo = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer");
                foreach (string SubValueName in IEInfo.GetValueNames())
                {
                    if (SubValueName.StartsWith("Version"))
                    {
                        string ReadVersion = IEInfo.GetValue(SubValueName).ToString().Substring(0, 1);

                        if (ReadVersion == "6" || ReadVersion == "7"  || ReadVersion == "8"  || ReadVersion == "9")
                            IECheckOk = true;
                    }
                }

                if (!IECheckOk)
                {
                    System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_IENo69"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                    Environment.Exit(Environment.ExitCode);
                }

            }
            catch (Exception)
            { }
        
        }

        #region "System Function"

        //Form Language Select
        private void SetLanguage()
        {
            // Fills control texts from ResursFile by key. It first calls SetFormVer, calls
            // GetComputerInfo midway and ends with CheckEvn, so those run only if every assignment
            // before them succeeded. Any exception stops the remaining assignments and is logged
            // and shown in a message box; a grid with fewer columns than indexed here is one such
            // case.
            try
            {
                SetFormVer(); //*設定檔案版本

                //設定Hotline
                //Hotline
                this.label2.Text = ResursFile.GetString("Hotline");

                //環境建置
                this.Envi_Set_Btn.Text = ResursFile.GetString("Envi_Set_Btn");
                this.Set_Time_Btn.Text = ResursFile.GetString("Set_Time_Btn");
                this.Check_Conet_Btn.Text = ResursFile.GetString("Check_Conet_Btn");
                this.Check_Conet_GruBox1.Text = ResursFile.GetString("Check_Conet_GruBox1");
                this.Check_Conet_Lab1_1.Text = ResursFile.GetString("Check_Conet_Lab1_1");
                this.Check_Conet_GruBox2.Text = ResursFile.GetString("Check_Conet_GruBox2");
                this.Check_Conet_Lab2_1.Text = ResursFile.GetString("Check_Conet_Lab2_1");
                // These tab pages are set by position, so reordering tabControl1_3 changes which
                // title lands on which page.
                this.tabControl1_3.TabPages[0].Text = ResursFile.GetString("tabControl1_0");//環境建置單位
                this.tabControl1_3.TabPages[1].Text = ResursFile.GetString("tabControl1_1");//建置狀態
                this.tabControl1_3.TabPages[2].Text = ResursFile.GetString("tabControl1_2");//應用程式

                this.Envi_Set_DataGriViw.Columns[0].HeaderCell.Value = ResursFile.GetString("Envi_Set_DataGriViw_Colum_0");
                this.Envi_Set_DataGriViw.Columns[1].HeaderCell.Value = ResursFile.GetString("Envi_Set_DataGriViw_Colum_1");

                this.Check_Conet_Lab3_1.Text = ResursFile.GetString("Check_Conet_Lab3_1");
                this.Check_Conet_Lab3_2.Text = ResursFile.GetString("Check_Conet_Lab3_2");
                this.Check_Conet_Lab3_3.Text = ResursFile.GetString("Check_Conet_Lab3_3");


                this.ShowMyPC_Btn.Text = ResursFile.GetString("ShowMyPC_Btn");

                this.groupBox3.Text = ResursFile.GetString("groupBox3");

                GetComputerInfo();


                this.Clear_Temp_Btn.Text = ResursFile.GetString("Clear_Temp_Btn");
                this.Clear_Cokie_Btn.Text = ResursFile.GetString("Clear_Cokie_Btn");
                this.Set_Browser_Btn.Text = ResursFile.GetString("Set_Browser_Btn");
                this.QA_Http_Btn.Text = ResursFile.GetString("QA_Http_Btn");
                this.DLJava.Text = ResursFile.GetString("DLJava");
                this.DL_LSR.Text = ResursFile.GetString("DL_LSR");
                this.DL_SilverLight.Text = ResursFile.GetString("DL_SilverLight");



                //憑證功能
                for (int i = 0; i < Extern_TabControl.TabCount; i++)
                {
                    // Pages are matched by their design-time Name rather than position, so
                    // reordering or removing pages keeps titles correct. A page whose name is not
                    // listed keeps its existing text.
                    switch (Extern_TabControl.TabPages[i].Name)
                    {                        
                        case "tabPage4":    this.Extern_TabControl.TabPages[i].Text = ResursFile.GetString("Extern_TabCtl_Tab_CertStatus");
                                            break;
                        case "tabPage5":    this.Extern_TabControl.TabPages[i].Text = ResursFile.GetString("Extern_TabCtl_Tab_Apply");
                                            break;
                        case "tabPage6":    this.Extern_TabControl.TabPages[i].Text = ResursFile.GetString("Extern_TabCtl_Tab_Renew");
                                            break;
                        case "tabPage10":   this.Extern_TabControl.TabPages[i].Text = ResursFile.GetString("Extern_TabCtl_Tab_UpdateCert");
                                            break;
                        case "tabPage8":    this.Extern_TabControl.TabPages[i].Text = ResursFile.GetString("Extern_TabCtl_Tab_Test");
                                            break;
                        case "tabPage7":    this.Extern_TabControl.TabPages[i].Text = ResursFile.GetString("Extern_TabCtl_Tab_ChangPWD");
                                            break;
                        case "tabPage13":   this.Extern_TabControl.TabPages[i].Text = ResursFile.GetString("Extern_TabCtl_Tab_Login");
                                            break;
                        case "tabPage11":   this.Extern_TabControl.TabPages[i].Text = ResursFile.GetString("Extern_TabCtl_Tab_ImExport");
                                            break;
                    }


                }


                this.Export_GruBox.Text = ResursFile.GetString("Export_GruBox");
                this.ImportExport_DataGriViw.Columns[0].HeaderCell.Value = ResursFile.GetString("ImportExport_DataGriViw_Colum_0");
                this.ImportExport_DataGriViw.Columns[1].HeaderCell.Value = ResursFile.GetString("ImportExport_DataGriViw_Colum_1");
                this.ImportExport_DataGriViw.Columns[2].HeaderCell.Value = ResursFile.GetString("ImportExport_DataGriViw_Colum_2");
                this.Export_Export_GruBox.Text = ResursFile.GetString("Export_Export_GruBox");
                this.Export_Import_GruBox.Text = ResursFile.GetString("Export_Import_GruBox");
                this.Export_Export_Pwd_Lab1.Text = ResursFile.GetString("Export_Export_Pwd_Lab1");
                this.Export_Export_Pwd_Lab2.Text = ResursFile.GetString("Export_Export_Pwd_Lab2");
                this.Export_Expor_Path_Lab.Text = ResursFile.GetString("Export_Expor_Path_Lab");
                this.Export_Export_OK_Btn.Text = ResursFile.GetString("Export_Export_OK_Btn");
                this.Export_Import_Pwd_Lab.Text = ResursFile.GetString("Export_Import_Pwd_Lab");
                this.Export_Impor_Path_Lab.Text = ResursFile.GetString("Export_Impor_Path_Lab");
                this.Export_Import_OK_Btn.Text = ResursFile.GetString("Export_Import_OK_Btn");
                this.Export_CN_Lab.Text = ResursFile.GetString("Export_CN_Lab");
                this.Check_Conet_GruBox1.Text = ResursFile.GetString("Check_Conet_GruBox1");
                this.Export_SN_Lab.Text = ResursFile.GetString("Export_SN_Lab");
                this.Export_Date_Lab.Text = ResursFile.GetString("Export_Date_Lab");
                this.Export_Status_Lab.Text = ResursFile.GetString("Export_Status_Lab");

                this.Account_GruBox.Text = ResursFile.GetString("Account_GruBox");
                this.Account_RaBox.Text = ResursFile.GetString("Account_RaBox");
                this.ID__RaBox.Text = ResursFile.GetString("ID__RaBox");
                this.BusinessType_Lab.Text = ResursFile.GetString("BusinessType_Lab");
                this.Company_Lab.Text = ResursFile.GetString("Company_Lab");
                this.ID_Lal.Text = ResursFile.GetString("ID_Lal");
                this.Account_Lal.Text = ResursFile.GetString("Account_Lal");
                this.PassWord_Lal.Text = ResursFile.GetString("PassWord_Lal");
                this.Msg_Lab.Text = ResursFile.GetString("Msg_Lab");
                this.Log_In_Btn.Text = ResursFile.GetString("Log_In_Btn");


                this.PWD_Net_GruBox.Text = ResursFile.GetString("PWD_Net_GruBox");
                this.PWD_Sound_GruBox.Text = ResursFile.GetString("PWD_Sound_GruBox");
                this.PWD_Mail_GruBox.Text = ResursFile.GetString("PWD_Mail_GruBox");

                this.PWD_Net_Lab1.Text = ResursFile.GetString("PWD_Net_Lab1");
                this.PWD_Net_Lab2.Text = ResursFile.GetString("PWD_Net_Lab2");
                this.PWD_Net_Lab3.Text = ResursFile.GetString("PWD_Net_Lab3");
                this.PWD_Net_Lab4.Text = ResursFile.GetString("PWD_Net_Lab4");
                this.PWD_Net_Lab6.Text = ResursFile.GetString("PWD_Net_Lab6");
                this.PWD_Net_Lab5.Text = ResursFile.GetString("PWD_Net_Lab5");
                this.PWD_Net_Btn.Text = ResursFile.GetString("PWD_Net_Btn");

                this.PWD_Sound_Lab1.Text = ResursFile.GetString("PWD_Sound_Lab1");
                this.PWD_Sound_Lab2.Text = ResursFile.GetString("PWD_Sound_Lab2");
                this.PWD_Sound_Lab3.Text = ResursFile.GetString("PWD_Sound_Lab3");
                this.PWD_Sound_Lab4.Text = ResursFile.GetString("PWD_Sound_Lab4");
                this.PWD_Sound_Lab6.Text = ResursFile.GetString("PWD_Sound_Lab6");
                this.PWD_Sound_Lab5.Text = ResursFile.GetString("PWD_Sound_Lab5");
                this.PWD_Sound_Btn.Text = ResursFile.GetString("PWD_Sound_Btn");

                this.PWD_Mail_Lab1.Text = ResursFile.GetString("PWD_Mail_Lab1");
                this.PWD_Mail_Lab3.Text = ResursFile.GetString("PWD_Mail_Lab3");
                this.PWD_Mail_Lab4.Text = ResursFile.GetString("PWD_Mail_Lab4");
                this.PWD_Mail_Lab2.Text = ResursFile.GetString("PWD_Mail_Lab2");

                this.PWD_Mail_Btn.Text = ResursFile.GetString("PWD_Mail_Btn");
                this.groupBox1.Text = ResursFile.GetString("groupBox1");
                this.Test_CN_Lab.Text = ResursFile.GetString("Test_CN_Lab");
                this.Test_SN_Lab.Text = ResursFile.GetString("Test_SN_Lab");
                this.Test_Date_Lab.Text = ResursFile.GetString("Test_Date_Lab");
                this.Test_Status_Lab.Text = ResursFile.GetString("Test_Status_Lab");
                this.Test_Cert_Btn.Text = ResursFile.GetString("Test_Cert_Btn");


                this.Update_Cert_GruBox.Text = ResursFile.GetString("Update_Cert_GruBox");
                this.Update_CN_Lab.Text = ResursFile.GetString("Update_CN_Lab");
                this.Update_SN_Lab.Text = ResursFile.GetString("Update_SN_Lab");
                this.Update_Date_Lab.Text = ResursFile.GetString("Update_Date_Lab");
                this.Update_Status_Lab.Text = ResursFile.GetString("Update_Status_Lab");
                this.Update_Cert_GruBox2.Text = ResursFile.GetString("Update_Cert_GruBox2");
                this.Update_PWD_Lab1.Text = ResursFile.GetString("Update_PWD_Lab1");
                this.Update_PWD_Lab2.Text = ResursFile.GetString("Update_PWD_Lab2");
                this.Update_PWD_Lab3.Text = ResursFile.GetString("Update_PWD_Lab3");
                this.Update_Cert_Btn.Text = ResursFile.GetString("Update_Cert_Btn");


                // A positive Env.ExtenDay, filled by XMLCertStatus from BeforeRenewDay, is placed
                // between two resource texts, so 30 gives ExternCertDate1 + "30" +
                // ExternCertDate2. Otherwise an enabled Exten_Date_Btn adds the CanExternCert text
                // after " - ". If neither holds, only the plain title is used.
                if (Env.ExtenDay > 0)
                {
                    this.Exten_GruBox.Text = ResursFile.GetString("ExternCertDate1") + Env.ExtenDay + ResursFile.GetString("ExternCertDate2");
                }
                else if (this.Exten_Date_Btn.Enabled)    //Check Extern Day
                {
                    this.Exten_GruBox.Text = ResursFile.GetString("Exten_GruBox") + " - " + ResursFile.GetString("CanExternCert");
                }
                else
                {
                    this.Exten_GruBox.Text = ResursFile.GetString("Exten_GruBox");
                }

                this.Exten_Date_Btn.Text = ResursFile.GetString("Exten_Date_Btn");
                this.Exten_CN_Lab.Text = ResursFile.GetString("Exten_CN_Lab");
                this.Exten_SN_Lab.Text = ResursFile.GetString("Exten_SN_Lab");
                this.Exten_Date_Lab.Text = ResursFile.GetString("Exten_Date_Lab");
                this.Exten_PWD_Lab.Text = ResursFile.GetString("Exten_PWD_Lab");
                this.Exten_Export_GruBox.Text = ResursFile.GetString("Exten_Export_GruBox");
                this.Exten_Export_PWD_Lab1.Text = ResursFile.GetString("Exten_Export_PWD_Lab1");
                this.Exten_Export_PWD_Lab2.Text = ResursFile.GetString("Exten_Export_PWD_Lab2");
                this.Exten_Export_Path_Lab1.Text = ResursFile.GetString("Exten_Export_Path_Lab1");
                this.Exten_Export_OK_Btn.Text = ResursFile.GetString("Exten_Export_OK_Btn");


                this.Apply_Btn.Text = ResursFile.GetString("Apply_Btn");
                this.Apply_GruBox.Text = ResursFile.GetString("Apply_GruBox");
                this.Aply_Account_Lab1.Text = ResursFile.GetString("Aply_Account_Lab1");
                this.Aply_CertPWD_Lab.Text = ResursFile.GetString("Aply_CertPWD_Lab");
                this.Apply_CN_Lab.Text = ResursFile.GetString("Apply_CN_Lab");
                this.Apply_SN_Lab.Text = ResursFile.GetString("Apply_SN_Lab");
                this.Apply_Date_Lab.Text = ResursFile.GetString("Apply_Date_Lab");
                this.Apply_Export_GruBox.Text = ResursFile.GetString("Apply_Export_GruBox");
                this.Apply_Export_PWD_Lab1.Text = ResursFile.GetString("Apply_Export_PWD_Lab1");
                this.Apply_Export_PWD_Lab2.Text = ResursFile.GetString("Apply_Export_PWD_Lab2");
                this.Apply_Export_Path_Lab1.Text = ResursFile.GetString("Apply_Export_Path_Lab1");
                this.Apply_Export_OK_Btn.Text = ResursFile.GetString("Apply_Export_OK_Btn");




                this.groupBox2.Text = ResursFile.GetString("groupBox2");
                this.CertStatus_CN_Lab.Text = ResursFile.GetString("CertStatus_CN_Lab");
                this.CertStatus_SN_Lab.Text = ResursFile.GetString("CertStatus_SN_Lab");
                this.CertStatus_Date_Lab.Text = ResursFile.GetString("CertStatus_Date_Lab");
                this.CertStatus_Status_Lab.Text = ResursFile.GetString("CertStatus_Status_Lab");

                this.CertStatus_Set_DataGriViw.Columns[0].HeaderCell.Value = ResursFile.GetString("CertStatus_Set_DataGriViw_Colum_0");
                this.CertStatus_Set_DataGriViw.Columns[1].HeaderCell.Value = ResursFile.GetString("CertStatus_Set_DataGriViw_Colum_1");
                this.CertStatus_Set_DataGriViw.Columns[2].HeaderCell.Value = ResursFile.GetString("CertStatus_Set_DataGriViw_Colum_2"); 

                this.Install_Cer_Btn.Text = ResursFile.GetString("Install_Cer_Btn");
                this.cert_reload_note.Text = ResursFile.GetString("cert_reload_note");

									
                CheckEvn();


            }
            catch (Exception ex)
            {
                log.Error("設定多語系失敗:" + ex.ToString());
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        #endregion


        /// <summary>
        /// Asks the user whether to set up the environment. OK fires Envi_Set_Btn's click handler
        /// through PerformClick; Cancel or closing the box does nothing.
        /// </summary>
        public void AskEnvSet()
        {
            if (MessageBox.Show(ResursFile.GetString("AskEnvSet") ,ResursFile.GetString("Envi_Set_Btn"),System.Windows.Forms.MessageBoxButtons.OKCancel,System.Windows.Forms.MessageBoxIcon.Question)==System.Windows.Forms.DialogResult.OK)
            {
                Envi_Set_Btn.PerformClick();
            }
        }


        /// <summary>
        /// Switches Env.LANG and this thread's formatting and UI cultures to zh-TW. Other threads,
        /// such as the progress workers, keep their own cultures.
        /// </summary>
        public void SetLangTW()
        {
            Env.LANG = "zh-TW";
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-TW");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-TW");
        }




        #region "DES Function"

        //DES Encrypt
        public static String DESEncrypt(String planttext)
        {
            // Rejects null and empty input with ArgumentNullException. Key and IV are both taken
            // from the UTF-8 bytes of DesEncryKey, so that string must encode to exactly 8 bytes
            // or the DES setters throw. With the provider's default CBC mode and PKCS7 padding, 5
            // input bytes become one 8-byte block (12 Base64 characters). Exactly 8 input bytes
            // become 16 (24 characters), because a full padding block is added.
            if (string.IsNullOrEmpty(planttext) || planttext == "")
            {
                throw new ArgumentNullException();
            }

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] bytes = Encoding.UTF8.GetBytes(planttext);
            des.Key = Encoding.UTF8.GetBytes(DesEncryKey);
            des.IV = Encoding.UTF8.GetBytes(DesEncryKey);

            MemoryStream ms = new MemoryStream();
            // FlushFinalBlock writes the padded last block; reading ms before it would miss the
            // tail of the ciphertext.
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(bytes, 0, bytes.Length);
            cs.FlushFinalBlock();

            return Convert.ToBase64String(ms.ToArray());
        }

        //String to HEX
        public string StrToHEX(string strValue)
        {
            // Writes each UTF-16 code unit as uppercase hex without zero padding and follows every
            // one with a comma, including the last. "A1" gives "41,31,", a newline gives "A,", and
            // "" gives "". Null input throws.
            var chars = strValue.ToCharArray();
            string hex = "";
            int hexdigit;
            foreach (var c in chars)
            {
                hexdigit = Convert.ToInt32(c);
                hex += string.Format("{0:X}", hexdigit) + ",";
            }

            return hex;
        }

        #endregion
        //Check SSL 2.0/3.0 ,TLS 1.0/1.1/1.2
        private int[] getSecureProtocolInfo(int[] protocolArray)
        {
            // Fills protocolArray with 1 for each enabled protocol in the per-user SecureProtocols
            // value, which reads as 0 when the value or key is absent. Index 0 is SSL 2.0 (0x8), 1
            // is SSL 3.0 (0x20), 2 is TLS 1.0 (0x80), 3 is TLS 1.1 (0x200) and 4 is TLS 1.2
            // (0x800). The array must hold at least five items and is returned as the same
            // instance. A stored value above 32767 makes Convert.ToInt16 throw.
            int protocol = Convert.ToInt16(Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\", "SecureProtocols", 0));
            // Only the bits up to TLS 1.2's 0x800 are read, so TLS 1.3's 0x2000 is not taken
            // for them, and a protocol turned off since the last check reads as off.
            int bit = protocol & 0xFFF;
            Array.Clear(protocolArray, 0, protocolArray.Length);
            int arrayIndex = 4;

            // Walks bits 11, 9, 7, 5 and 3 from high to low, subtracting each one that is set. For
            // example, 0xA80 (2688) gives up 2048, then 512, then 128, leaving 0 and giving
            // [0,0,1,1,1].
            for (int i = 11; i >= 3; i -= 2)
            {
                if (bit >= Math.Pow(2, i))
                {
                    bit -= (int)Math.Pow(2, i);
                    protocolArray[arrayIndex] = 1;
                }
                arrayIndex--;
            }


            return protocolArray;
        }


        private void tabControl1_3_Selected(object sender, TabControlEventArgs e)
        {
        }

        //下載檔案, 
        //URL 欲下載檔案位置+檔名
        //filename 放到本機的位置+檔名
        //prog  目前下載狀態
        public void DownloadFile(string URL, string filename, ProgressBar prog, Label label1)
        {
            // Downloads URL into filename synchronously on the calling thread, pumping the message
            // loop with DoEvents so the form keeps repainting. It sets prog and label1 directly,
            // so it must be called on the form's thread. The body is read in 1024-byte chunks, and
            // prog's maximum is the reported length. FileMode.Create overwrites an existing file.
            // Any failure is rethrown unchanged to the caller.
            float percent = 0;
            try
            {
                HttpWebRequest Myrq = (HttpWebRequest)System.Net.HttpWebRequest.Create(URL);
                HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                long totalBytes = myrp.ContentLength;
                // Without a Content-Length header the size is -1 and no progress is shown.
                if (totalBytes < 0)
                {
                    prog = null;
                }
                if (prog != null)
                {
                    prog.Maximum = (int)totalBytes;
                }
                Stream st = myrp.GetResponseStream();
                Stream so = new FileStream(filename, FileMode.Create);
                long totalDownloadedByte = 0;
                byte[] by = new byte[1024];
                int osize = st.Read(by, 0, by.Length);
                while (osize > 0)
                {
                    totalDownloadedByte = osize + totalDownloadedByte;
                    System.Windows.Forms.Application.DoEvents();
                    so.Write(by, 0, osize);
                    if (prog != null)
                    {
                        prog.Value = (int)totalDownloadedByte;
                    }
                    osize = st.Read(by, 0, by.Length);

                    // The percentage counts bytes already written, not the chunk just read: with
                    // 2048 bytes reported, the first 1024-byte chunk shows 50 and the second shows
                    // 100.
                    percent = (float)totalDownloadedByte / (float)totalBytes * 100;

                    label1.Text = "目前下載進度" + percent.ToString() + "%"; 

                    System.Windows.Forms.Application.DoEvents();
                }
                so.Close();
                st.Close();
                myrp.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Probes two loopback ports and records each outcome in LSRArray: 0 means something
        /// accepted the connection, 1 means it did not. Each client is disposed right after its
        /// probe, so no connection is kept open.
        /// </summary>
        private void checkLSR()
        {
            using (TcpClient tcpClient = new TcpClient())
            {
                try
                {
                    tcpClient.Connect("127.0.0.1", 17222);
                    LSRArray[0] = 0;

                }
                catch
                {
                    LSRArray[0] = 1;
                }
            }

            using (TcpClient tcpClient2 = new TcpClient())
            {
                try
                {
                    tcpClient2.Connect("127.0.0.1", 17240);
                    LSRArray[1] = 0;
                }
                catch
                {
                    LSRArray[1] = 1;
                }
            }

        }
        /// <summary>
        /// Opens the download address that XMLCheckEvn stored at index 2 of Env.JrsysLSRURL;
        /// without one, the user gets an error box instead. Process.Start hands the URL to the
        /// shell, which opens it in the default handler.
        /// </summary>
        private void DL_LSR_Click(object sender, EventArgs e)
        {
            //畫面提示未設定下載連結
            if (string.IsNullOrEmpty(Env.JrsysLSRURL[2]))
            {
                MessageBox.Show(ResursFile.GetString("msg_NoLink"), ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            Process.Start(Env.JrsysLSRURL[2]);

        }

        /// <summary>
        /// Returns the file version of the first running process with exactly this name, read from
        /// its main module's path, or "" when none is running. A Win32Exception while reading the
        /// module, as when access is denied, is rethrown to the caller. FileVersion itself can be
        /// null when the file carries no version resource.
        /// </summary>
        private string checkLSR_version()
        {  
            String appPath;
            foreach (System.Diagnostics.Process proc in System.Diagnostics.Process.GetProcesses())
            {
                try
                {
                    if (proc.ProcessName == "JrsysSecurityTool CTBCSEC")
                    {
                   
                    //取得exe路徑
                    appPath = proc.Modules[0].FileName;
                    System.Diagnostics.FileVersionInfo FileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(appPath);
                        return FileInfo.FileVersion;
                    }
                    
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    throw;
                }
            }

            return "";


           
        }

        /// <summary>
        /// Standard form disposal: the components container is released only on an explicit
        /// Dispose, not from the finalizer path. The base form then releases its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
