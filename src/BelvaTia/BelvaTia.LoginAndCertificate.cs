/*
 * Runs the login and certificate screens of the form. A login click checks the account and
 * password, pads the account, posts an eLogin request and then a CertStatus query, and rearranges
 * tabs and controls from the flags the parsed replies leave in Env. Applying for and renewing a
 * certificate each create a key container named by a fresh GUID and a CSR through the reflected
 * CspTool type. Each then sets WaitServer, starts a thread on ApplySendProVal or ExtenSendProVal
 * and posts the request on a BackgroundWorker whose reply lands in a field (Applyrtn or Extenrtn).
 * After an application, the completion handler parses that reply, imports the issued certificate
 * into the same container and records the name in Env.containerName, which the manual install path
 * reuses; export passes Env.CertSN to LoadCert and writes the bytes as a PFX file.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.Security.Cryptography.Pkcs;
using Microsoft.Win32;
using log4net;
using System.Management;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Net.NetworkInformation;


namespace BelvaTia
{
    /// <summary>
    /// 登入畫面
    /// </summary>
    public partial class BelvaTia : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the whole login sequence on the UI thread: local checks, the eLogin request, tab
        /// setup, the CertStatus query, then an e-mail lookup. Every early return comes before
        /// Env.LogIn is set and before the login group box is hidden. The e-mail lookup has its own
        /// try, so its failure is only logged and Set_Cert_Info and SetLanguage still run.
        /// </summary>
        private void Log_In_Btn_Click(System.Object sender, System.EventArgs e)
        {
            // An empty broker combo is reported as msg_CantConctSVR; the selection handler,
            // CheckEvn and SetXMLBrokerID are called again before the message, and the click ends
            // without sending anything.
            if (Account_ComBox2.Text == "")
            {
                Account_ComBox1_SelectedIndexChanged(this, null);
                CheckEvn();
                SetXMLBrokerID();
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_CantConctSVR"));
                return;
            }
            // Account and password must each be 1 to 10 ASCII letters or digits; a bad account
            // clears both boxes, a bad password clears only the password.
            if (!Regex.IsMatch(Account_Text.Text, "^[0-9a-zA-Z]{1,10}$"))
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_EngNum"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Account_Text.Text = "";
                NetPWD_Text.Text = "";
                return;
            }
            if (!Regex.IsMatch(NetPWD_Text.Text, "^[0-9a-zA-Z]{1,10}$"))
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_EngNum"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                NetPWD_Text.Text = "";
                return;
            }
            // Left-pads the account with zeros to at least seven characters and writes it back
            // into the text box, e.g. "12345" becomes "0012345", while an entry of 8 to 10
            // characters is left as is.
            while (Account_Text.Text.Length<7)
            {
                Account_Text.Text = "0" + Account_Text.Text;
            }
            // GenHKey receives the padded account before Env.hKey is read into the request below.
            GenHKey(Account_Text.Text, 1);
            String sIDType = "";
            if (ID__RaBox.Checked)
            {
                sIDType = "0";//身分證
            }
            else if (Account_ComBox1.SelectedIndex == 0)
            {
                sIDType = "2";//境外
            }
            else
            {
                sIDType = "1";//國籍別為非境外才能用
            }
            String sIDBrokerID = "";
            // For an ID-card login the upper-cased account itself is the identifier; otherwise it
            // is the text before the first '-' of the broker combo joined to the account, e.g.
            // "9A00-Branch" with "0012345" gives "9A00-0012345".
            if (Account_ComBox2.Text != "")
            {
                if (ID__RaBox.Checked)
                {
                    Account_Text.Text = Account_Text.Text.ToUpper();
                    sIDBrokerID = Account_Text.Text;
                }
                else
                {
                    sIDBrokerID = Account_ComBox2.Text.Substring(0, Account_ComBox2.Text.IndexOf('-')) + "-" + Account_Text.Text;
                }
            }

            // Parameters are p0 ID type, p1 identifier, p2 password, p3 Env.IP and a fixed p4 of
            // 0, joined by plain concatenation; the account and password reaching this point hold
            // only letters and digits.
            String sLIS0002ReKey = "hKey="+Env.hKey+"&FuncID=eLogin"+"&p0="+sIDType+"&p1="+sIDBrokerID+"&p2="+NetPWD_Text.Text+"&p3="+Env.IP+"&p4=0"+"&Language="+Env.LANG;
            String API1Url = "https://www.broker.example/web/assistant.aspx";
            String xmlReceive = WebReq(sLIS0002ReKey, API1Url);

            // WebReq returning an empty string is treated as a network failure, and the click ends
            // before Env changes are used.
            if (xmlReceive == "")
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_Error_Login")+"\n"+ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // XMLLogIn parses the reply and reports failure through XMLErrorMsg; an empty
            // XMLErrorMsg means success.
            XMLLogIn(xmlReceive);
            if (XMLErrorMsg != "")
            {
                System.Windows.Forms.MessageBox.Show(XMLErrorMsg, ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // The five characters starting at index 11 of the error text are the server code;
                // for 20228, 20204 and 20229 the account stays filled in, for any other code it is
                // cleared, and the password is cleared in every case.
                if (XMLErrorMsg.Substring(11, 5) != "20228" && XMLErrorMsg.Substring(11, 5) != "20204" && XMLErrorMsg.Substring(11, 5) != "20229")
                {
                    Account_Text.Text = "";
                }
                NetPWD_Text.Text = "";
                return;
            }

            Language_Btn.Visible = false;
            // Both branches remove tabPage13 and tabPage11 and then add pages in order, so
            // tabPage11 always ends up last. When Env.NeedNewPWD is "1" only tabPage7 and
            // tabPage11 are added; otherwise tabPage4, 5, 6, 8, 7 and 11 in that order.
            if (Env.NeedNewPWD == "1")
            {
                Extern_TabControl.Controls.Remove(tabPage13);
                Extern_TabControl.Controls.Remove(tabPage11);
                Extern_TabControl.Controls.Add(tabPage7);
                Extern_TabControl.Controls.Add(tabPage11);
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_FirstLogin"), ResursFile.GetString("msg_Info"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                Extern_TabControl.Controls.Remove(tabPage13);
                Extern_TabControl.Controls.Remove(tabPage11);
                Extern_TabControl.Controls.Add(tabPage4);
                Extern_TabControl.Controls.Add(tabPage5);
                Extern_TabControl.Controls.Add(tabPage6);
                Extern_TabControl.Controls.Add(tabPage8);
                Extern_TabControl.Controls.Add(tabPage7);
                Extern_TabControl.Controls.Add(tabPage11);
            }
            //憑證效期查詢
            GenHKey(Env.ID, 2);
            // GenHKey is called with Env.ID and mode 2 just before Env.hKey2 is read; the apply
            // and renew requests later send the same Env.hKey2.
            sLIS0002ReKey = "FuncID=CertStatus"+ "&hKey=" + Env.hKey2+"&Language="+Env.LANG;
            API1Url = Env.AssistantAPUrl + "CertStatus.jsp";
            xmlReceive = WebReq(sLIS0002ReKey, API1Url);

            if (xmlReceive == "")
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_Error_CertStatus") + "\n" + ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // XMLCertStatus returns the server code; both "0" and "999" let login continue, any
            // other code shows the code with XMLErrorMsg and stops. Env.CanApply and Env.CanRenew
            // are read right after this parse.
            String msgCode = XMLCertStatus(xmlReceive);
            if (msgCode != "0" && msgCode != "999")
            {
                System.Windows.Forms.MessageBox.Show("Error Code：" + msgCode + "\n" + ResursFile.GetString("msg_ErrorMsg") + XMLErrorMsg, ResursFile.GetString("msg_Info"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // Both password boxes are enabled first and disabled again only for a flag of exactly
            // "N", so any other flag value, empty included, leaves the box usable.
            Aply_CertPWD_Tex.Enabled = true;
            Exten_PWD_Tex.Enabled = true;
            if (Env.CanApply == "N")
            {
                Aply_CertPWD_Tex.Text = "";
                Aply_CertPWD_Tex.Enabled = false;
                Apply_Msg_LisBox.Items.Clear();
                Apply_Msg_LisBox.Items.Add(Env.CantApplyReason);
                Apply_Btn.Enabled = false;
            }

            if (Env.CanRenew == "N")
            {
                Exten_Date_Btn.Enabled = false;
                Exten_PWD_Tex.Text = "";
                Exten_PWD_Tex.Enabled = false;
                Exten_LisBox.Items.Clear();
                Exten_LisBox.Items.Add(Env.CantRenewReason);
            }
            // Switches the export tab from the grid to the single-certificate fields.
            ImportExport_DataGriViw.Visible = false;
            Export_CN_Lab.Visible = true;
            Export_SN_Lab.Visible = true;
            Export_Date_Lab.Visible = true;
            Export_Status_Lab.Visible = true;
            Export_CN_Tex.Visible = true;
            Export_SN_Tex.Visible = true;
            Export_Date_Tex.Visible = true;
            Export_Status_Tex.Visible = true;
            Env.LogIn = true;
            Account_GruBox.Visible = false;
            // Account and NetPWD keep the padded account and the password once the login group box
            // is hidden.
            Account = Account_Text.Text;//記錄使用者輸入自的ID
            NetPWD = NetPWD_Text.Text;//記錄使用者輸入的登入密碼
            Aply_ID_Tex.Text = Env.ID;
            // Here LoadCert is called with an empty password and only its null result is used, to
            // disable export when no certificate is found.
            if (LoadCert(Env.CertSN, "") == null)
            {
                Export_Export_OK_Btn.Enabled = false;
            }

            //取得Email資料
            try
            {
                // sIDType is reused to hold the account identifier, built the same way as for the
                // login request but without upper-casing.
                if (ID__RaBox.Checked)
                {
                    sIDType = Account_Text.Text;
                }
                else
                {
                    sIDType = Account_ComBox2.Text.Substring(0, Account_ComBox2.Text.IndexOf('-')) + "-" + Account_Text.Text;
                }
                String sIDSymbol = Env.ID;
                String sIP = Env.IP;
                // The eQueryAccount request reuses Env.hKey from the login step, with Env.ID in u1
                // and the local IP in u5.
                sLIS0002ReKey = "hKey=" + Env.hKey+ "&FuncID=eQueryAccount"+ "&u0="+ sIDType + "&u1="+ sIDSymbol+ "&u3=" + "&u5=" + sIP+ "" + "&u6=0"+ "&p0=0";
                API1Url = "https://www.broker.example/web/assistant.aspx";
                xmlReceive = WebReq(sLIS0002ReKey, API1Url);

                if (xmlReceive == "")
                {
                    System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_Error_Email") + "\n" + ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else if (XMLQueryEmail(xmlReceive) != "0")
                {
                    System.Windows.Forms.MessageBox.Show(XMLErrorMsg, ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else
                for (int i = 0; Env.IDHaveAcuntName[0, i] != null; i++)
                {
                    if (PWD_Mail_ComBox.SelectedItem != null && PWD_Mail_ComBox.SelectedItem.ToString() == Env.IDHaveAcuntName[0, i])
                    {
                        // An e-bill account gets a fixed read-only notice and a disabled button;
                        // any other flag makes the e-mail box editable and empty.
                        if (Env.IDHaveAcuntName[2, i] == "Y")//帳戶是否為電子郵件帳單帳戶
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
            catch (Exception x)
            {
                log.Error(x.ToString());
            }
            Set_Cert_Info();

            SetLanguage();
        }

        /// <summary>
        /// 憑證申請
        /// </summary>

        private void Apply_Btn_Click(System.Object sender, System.EventArgs e)
        {
            // Certificate password must be 1 to 20 letters or digits. The CanApply check repeats
            // the login-time one and sets the same disabled state.
            if (!Regex.IsMatch(Aply_CertPWD_Tex.Text, "^[0-9a-zA-Z]{1,20}$"))
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_EngNum"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Aply_CertPWD_Tex.Text = "";
                return;
            }
            if (Env.CanApply == "N")
            {
                Aply_CertPWD_Tex.Text = "";
                Aply_CertPWD_Tex.Enabled = false;
                Apply_Msg_LisBox.Items.Clear();
                Apply_Msg_LisBox.Items.Add(Env.CantApplyReason);
                Apply_Btn.Enabled = false;
                return;
            }

            try
            {
                // The CN is built from the server-side ID and appended to a copy of subjectDN for
                // this request.
                StringBuilder sb = new StringBuilder(subjectDN);
                sb.Append(",CN=" + Env.ID + " Example Brokerage");
                //產生 private key 與憑證請求檔(.csr is a Certificate Signing Request)
                object o = Activator.CreateInstance(CspTool);

                //登入成功後，containerName 用 guid 亂數產生
                Guid guid = Guid.NewGuid();//用亂數產生GUID
                // A new GUID container is made on every click, so each application gets its own
                // key pair. The field keeps the name for ApplyBK_RunWorkerCompleted, which imports
                // the issued certificate into this same container.
                containerName = guid.ToString();
                // Arguments are positional for the reflected ContainerGenCSR call and must match
                // its signature order.
                object[] oArg = {
                        providerName,
                        containerName,
                        providerType,
                        sb.ToString(),
                        keyLen,
                        keySpec,
                        keyFlag,
                        digestAlgId
                    };
                ApplyFile = (String)CspTool.InvokeMember("ContainerGenCSR", BindingFlags.InvokeMethod, null, o, oArg);
                // A null or empty CSR string means failure; GetLastRV on the same instance
                // supplies the code for the log.
                if (String.IsNullOrEmpty(ApplyFile))
                {
                    int iErr = (int)CspTool.InvokeMember("GetLastRV", BindingFlags.InvokeMethod, null, o, null);
                    log.Error("產生憑證請求檔失敗:" + Convert.ToString(iErr));
                    System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_Gen_CSR_Failed"), ResursFile.GetString("msg_Error"));
                    return;
                }
                log.Info("憑證請求檔:" + ApplyFile);
                //取得使用者輸入之密碼
                String sCertPWD = Aply_CertPWD_Tex.Text;


                //連線
                String sLIS0002ReKey = "FuncID=CertApply" + "&hKey=" + Env.hKey2 + "&Language=" + Env.LANG + "&public_key=" + UrlEncode(ApplyFile) + "&SHA1Password=" + sCertPWD + "&containerName=" + containerName;
                // ApplyUrl is a field because ApplyBK_DoWork reads it on the worker thread; the
                // request string, with the URL-encoded CSR, password and container name, travels
                // as the worker argument.
                ApplyUrl = Env.AssistantAPUrl + "CertApply.jsp";

                // WaitServer is set before the progress thread starts and is cleared in
                // ApplyBK_RunWorkerCompleted.
                WaitServer = true;
                Apply_progressBar.Visible = true;
                Thread T = new Thread(this.ApplySendProVal);
                if (T.IsAlive != true)
                    T.Start();
                // The button stays disabled until the worker completes or its network call returns
                // empty.
                Apply_Btn.Enabled = false;
                ApplyBK.RunWorkerAsync(sLIS0002ReKey);

            }
            catch (Exception err)
            {
                // Exceptions from the reflected CSP calls land here; the button is re-enabled and
                // the full exception text is shown.
                log.Error("憑證申請失敗" + err.ToString());
                Apply_Btn.Enabled = true;
                System.Windows.Forms.MessageBox.Show(err.ToString(), ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs on a worker thread: posts the prepared request to ApplyUrl and leaves the reply in
        /// Applyrtn for the completion handler. On an empty reply the button is re-enabled through
        /// Invoke because the control belongs to the UI thread; RunWorkerCompleted still runs
        /// afterwards.
        /// </summary>
        private void ApplyBK_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            String sLIS0002ReKey = e.Argument as String;
            try
            {

                Applyrtn = WebReq(sLIS0002ReKey, ApplyUrl);

                if (Applyrtn == "")
                {
                    System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_Error_Apply") + "\n" + ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    Apply_Btn.Invoke((MethodInvoker)delegate { Apply_Btn.Enabled = true; });
                    return;
                }
            }
            catch(Exception x)
            {
                log.Error("申請 (背景程式)失敗:" + x.ToString());
                System.Windows.Forms.MessageBox.Show(x.ToString(), ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker. XMLCertReNew parses Applyrtn; a non-"0" code
        /// shows XMLErrorMsg and stops before any install. On success the result fields replace the
        /// input fields and the certificate in Env.ReCert is imported into the container created by
        /// Apply_Btn_Click.
        /// </summary>
        private void ApplyBK_RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            Apply_Btn.Enabled = true;
            WaitServer = false;
            Apply_progressBar.Visible = false;
            if (XMLCertReNew(Applyrtn) != "0")
            {
                Apply_Msg_LisBox.Items.Clear();
                Apply_Msg_LisBox.Items.Add(XMLErrorMsg);
                return;
            }

            Apply_CN_Lab.Visible = true;
            Apply_SN_Lab.Visible = true;
            Apply_Date_Lab.Visible = true;
            Apply_CN_Tex.Visible = true;
            Apply_SN_Tex.Visible = true;
            Apply_Date_Tex.Visible = true;
            Aply_Account_Lab1.Visible = false;
            Aply_ID_Tex.Visible = false;
            Aply_CertPWD_Lab.Visible = false;
            Aply_CertPWD_Tex.Visible = false;
            // Env.CertStatus is set before the import, so it stays set even when the install below
            // fails.
            Env.CertStatus = "有效";
            //執行憑證安裝
            object[] oArg = {
                        providerName,
                        containerName,
                        providerType,
                        keySpec,
                        Env.ReCert,
                        true
                    };
            object o = Activator.CreateInstance(CspTool);
            // ContainerImportCert returns 0 on success; any other value is followed by GetLastRV
            // for the log, and the user is told to download and install manually.
            if (Convert.ToInt32(CspTool.InvokeMember("ContainerImportCert", BindingFlags.InvokeMethod, null, o, oArg)) != 0)
            {
                int iErr = (int)CspTool.InvokeMember("GetLastRV", BindingFlags.InvokeMethod, null, o, null);
                log.Error("憑證安裝失敗:" + Convert.ToString(iErr));
                Apply_Msg_LisBox.Items.Add(ResursFile.GetString("msg_Apply_Y_Ins_N")+"\n"+ ResursFile.GetString("msg_DLAndIns"));
                // Thread culture follows Env.LANG for zh-TW and en-US only; any other value leaves
                // it unchanged.
                if (Env.LANG == "zh-TW")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-TW");
                }
                else if (Env.LANG == "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                }
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_Apply_Y_Ins_N"), ResursFile.GetString("msg_Error"));
                return;
            }

            Apply_Btn.Visible = false;
            Apply_Msg_LisBox.Items.Clear();
            Apply_Msg_LisBox.Items.Add(ResursFile.GetString("msg_Appley_Y_Inst_Y"));
            // Integer division grows the group box: with Apply_GruBox_H at 262 the height rises by
            // 67 to 329, at 300 still by 67 since 300/262 is 1, and below 262 by nothing. The list
            // box moves by the same pattern using Apply_Msg_LisBox_y, 211 and 70.
            Apply_GruBox.Size = new Size(Apply_GruBox.Width, Apply_GruBox_H + (Apply_GruBox_H / 262 * 67));
            Apply_Msg_LisBox.Location = new Point(Apply_Msg_LisBox.Location.X, Apply_Msg_LisBox_y + (Apply_Msg_LisBox_y / 211 * 70));
            Apply_Export_GruBox.Visible = true;
            // Env.containerName is recorded only after a successful import; Install_Cer_Btn_Click
            // depends on it.
            Env.containerName = containerName;
            Set_Cert_Info();
        }

        /// <summary>
        /// Only fills the path box; the file is written by Apply_Export_OK_Btn_Click.
        /// </summary>
        private void Apply_Export_Path_Btn_Click(System.Object sender, System.EventArgs e)
        {
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                fileDialog.InitialDirectory = DesktopPath;//顯示使用者桌面
                fileDialog.Filter = "PFX Files (*.pfx)|*.pfx";
                fileDialog.CheckPathExists = true;
                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Apply_Export_Path_Text.Text = fileDialog.FileName;
                }
            }
        }

        private void Apply_Export_OK_Btn_Click(System.Object sender, System.EventArgs e)
        {
            // This first LoadCert call, with an empty password, only checks that the certificate
            // is present; the bytes written come from the second call with the user's password.
            byte[] array_o = LoadCert(Env.CertSN, "");
            if (array_o == null)
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_NoCert") + "\n\n" + ResursFile.GetString("msg_InstCert"), ResursFile.GetString("msg_Info"));
                return;
            }
            if (Apply_Export_Path_Text.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_EnterFile"), ResursFile.GetString("msg_Error"));
                return;
            }
            // Both-empty is rejected here; one empty and one filled is caught by the equality
            // check below.
            if (Apply_Export_PWD_Text.Text == "" && Apply_Export_PWD_Text2.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_PWDEmpty"), ResursFile.GetString("msg_Error"));
                return;
            }
            if (Apply_Export_PWD_Text.Text != Apply_Export_PWD_Text2.Text)
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_PWDIsSame"), ResursFile.GetString("msg_Error"));
                Apply_Export_PWD_Text.Text = "";
                Apply_Export_PWD_Text2.Text = "";
                return;
            }
            // Normalises the path: ".pfx" is appended when missing, and a path whose second and
            // third characters are neither ":\" nor ":/" is placed under DesktopPath, e.g.
            // "mycert" becomes DesktopPath\mycert.pfx.
            if (!Apply_Export_Path_Text.Text.EndsWith(".pfx"))
            {
                Apply_Export_Path_Text.Text = Apply_Export_Path_Text.Text + ".pfx";
            }
            if (Apply_Export_Path_Text.Text.Substring(1, 2) != @":\" && Apply_Export_Path_Text.Text.Substring(1, 2) != @":/")
            {
                Apply_Export_Path_Text.Text = DesktopPath + @"\" + Apply_Export_Path_Text.Text;
            }
            array_o = LoadCert(Env.CertSN, Apply_Export_PWD_Text.Text);
            if (WriteFile(Apply_Export_Path_Text.Text, array_o))
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_ExportSucess"), ResursFile.GetString("msg_Info"));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_ExportFailed"), ResursFile.GetString("msg_Error"));
            }
            // Path and both password boxes are cleared after success and failure alike.
            Apply_Export_Path_Text.Text = "";
            Apply_Export_PWD_Text.Text = "";
            Apply_Export_PWD_Text2.Text = "";
        }


        /// <summary>
        /// 憑證匯入
        /// </summary>

        private void Install_Cer_Btn_Click(System.Object sender, System.EventArgs e)
        {
            // Installs the returned certificate into the container recorded in Env.containerName,
            // but only after InstallCertChain succeeds; a false from it ends the click with no
            // message from this method.
            CertStatus_LisBox.Visible = true;
            CertStatus_LisBox.Items.Clear();
            try
            {
                if (!InstallCertChain())
                {
                    return;
                }
                if (Env.containerName == null || Env.containerName == "")
                {
                    log.Error("憑證安裝失敗:沒有回傳Container Name");
                    log.Error("憑證CN:" + Env.CertCN);
                    CertStatus_LisBox.Items.Add(ResursFile.GetString("msg_InstCertFailed"));
                    return;
                }
                object[] oArg = {
                        providerName,
                        Env.containerName,
                        providerType,
                        keySpec,
                        Env.ReCert,
                        true
                    };
                object o = Activator.CreateInstance(CspTool);
                // A nonzero import result shows its GetLastRV code; success disables the install
                // button and refreshes the certificate display.
                if (Convert.ToInt32(CspTool.InvokeMember("ContainerImportCert", BindingFlags.InvokeMethod, null, o, oArg)) != 0)
                {
                    int iErr = (int)CspTool.InvokeMember("GetLastRV", BindingFlags.InvokeMethod, null, o, null);
                    log.Error("憑證安裝失敗:" + Convert.ToString(iErr));
                    System.Windows.Forms.MessageBox.Show(Convert.ToString(iErr), ResursFile.GetString("msg_Info"));
                    CertStatus_LisBox.Items.Add(ResursFile.GetString("msg_InstCertFailed"));
                    return;
                }
                CertStatus_LisBox.Items.Clear();
                CertStatus_LisBox.Items.Add(ResursFile.GetString("msg_InstCertSucess"));
                Install_Cer_Btn.Enabled = false;
                Set_Cert_Info();
            }
            catch (Exception x)
            {
                // Any exception, including a failure to create the COM object, is reported as an
                // install failure with the COM message.
                log.Error("憑證安裝失敗:" + x.ToString());
                CertStatus_LisBox.Items.Add(ResursFile.GetString("msg_InstCertFailed")+"\n"+ResursFile.GetString("msg_COMFailed"));
                return;
            }

        }

        /// <summary>
        /// 憑證展期
        /// </summary>

        private void Exten_Date_Btn_Click(System.Object sender, System.EventArgs e)
        {
            // Renewal checks the current private key before asking for a new certificate: the old
            // certificate is loaded, a fixed string is signed and verified locally, a new
            // container and CSR are made, and a PKCS#7 signature chosen by Env.CertSN is sent with
            // the CSR.
            RSACryptoServiceProvider RSACSP = null;
            byte[] array_o = LoadCert(Env.CertSN, "");//載入憑證
            // A null certificate stops here only when Env.CertSN is non-empty; with an empty
            // serial the null array goes on to the certificate load below, and any exception there
            // shows GetPriKError.
            if (array_o == null && Env.CertSN != "")
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_NoCert") + "\n\n" + ResursFile.GetString("msg_InstCert"), ResursFile.GetString("msg_Info"));
                return;
            }
            //使用者密碼
            if (!Regex.IsMatch(Exten_PWD_Tex.Text, "^[0-9a-zA-Z]{1,20}$"))
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_EngNum"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Exten_PWD_Tex.Text = "";
                return;
            }
            if (Env.CanRenew == "N")
            {
                Exten_Date_Btn.Enabled = false;
                Exten_LisBox.Items.Clear();
                Exten_LisBox.Items.Add(Env.CantRenewReason);
                return;
            }

            try
            {
                // The cast throws when the key is not an RSACryptoServiceProvider, and PrivateKey
                // is null when the certificate carries no private key; both cases show
                // GetPriKError.
                X509Certificate2 cert_o = new X509Certificate2(array_o);
                RSACSP = (RSACryptoServiceProvider)cert_o.PrivateKey;
            }
            catch(Exception)
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("GetPriKError"));
                return;
            }
            if (RSACSP == null)
            {
                System.Windows.Forms.MessageBox.Show(ResursFile.GetString("GetPriKError"));
                return;
            }

            //利用SHA1對文件雜湊，產生摘要
            SHA1Managed sha1Hash = new SHA1Managed();
            // UnicodeEncoding turns the fixed "123" into UTF-16 bytes before SHA-1 hashing;
            // signing and verifying with the same provider confirms the loaded key can sign.
            UnicodeEncoding UE = new UnicodeEncoding();
            byte[] Test_array = UE.GetBytes("123");
            byte[] hashValue = sha1Hash.ComputeHash(Test_array);

            //用某雜湊的 OID 和憑證的私密金鑰為雜湊值簽署
            byte[] signedHashValue = RSACSP.SignHash(hashValue, CryptoConfig.MapNameToOID("SHA1"));
            //用憑證內的公開金鑰驗簽章
            if (RSACSP.VerifyHash(hashValue, CryptoConfig.MapNameToOID("SHA1"), signedHashValue))
            {
                try
                {
                    //產生 private key 與憑證請求檔(.csr is a Certificate Signing Request)

                    StringBuilder sb = new StringBuilder(subjectDN);
                    sb.Append(",CN=" + Env.ID + " Example Brokerage");
                    object o = Activator.CreateInstance(CspTool);

                    //登入成功後，containerName 用 guid 亂數產生
                    Guid guid = Guid.NewGuid();//用亂數產生GUID
                    // As in application, a fresh GUID container holds the new key pair and
                    // overwrites the containerName field.
                    containerName = guid.ToString();
                    object[] oArg = {
                        providerName,
                        containerName,
                        providerType,
                        sb.ToString(),
                        keyLen,
                        keySpec,
                        keyFlag,
                        digestAlgId
                    };
                    ApplyFile = (String)CspTool.InvokeMember("ContainerGenCSR", BindingFlags.InvokeMethod, null, o, oArg);
                    if (String.IsNullOrEmpty(ApplyFile))
                    {
                        int iErr = Convert.ToInt32(CspTool.InvokeMember("GetLastRV", BindingFlags.InvokeMethod, null, o, null));
                        log.Error("產生憑證請求檔失敗:" + Convert.ToString(iErr));
                        System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_Gen_CSR_Failed"), ResursFile.GetString("msg_Error"));
                        return;
                    }

                    log.Info("憑證請求檔:" + ApplyFile);

                    //憑證簽章
                    String sSignedData = "";
                    object oSignObj = Activator.CreateInstance(CertTool);
                    String hexDataToBeSigned = "313233";
                    // The signer is chosen by Env.CertSN with empty file path and issuer; the call
                    // returns an empty string on failure, which is checked below.
                    object[] oSignArg = { "", //cert file path
                                            Env.CertSN, //request cert SN
                                            "", //request cert issuerDN
                                            0, //request cert not chk timestamp
                                            hexDataToBeSigned,//signing data
                                            false, //in HEX
                                            0 //0:signed Data base64encode
                                        };
                    sSignedData = (String)CertTool.InvokeMember("RSAP7SignExByCNHex", BindingFlags.InvokeMethod, null, oSignObj, oSignArg);
                    if (String.IsNullOrEmpty(sSignedData))
                    {
                        // On failure the password box is cleared and re-enabled so the user can
                        // retry.
                        int iErr = Convert.ToInt32(CertTool.InvokeMember("GetLastRV", BindingFlags.InvokeMethod, null, oSignObj, null));
                        log.Error("簽章失敗:" + Convert.ToString(iErr));
                        System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_PKCS7")+ ResursFile.GetString("Failed") + "\n" + Convert.ToString(iErr), ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        Exten_PWD_Tex.Text = "";
                        Exten_PWD_Tex.Enabled = true;
                        return;
                    }

                    // ConvertHexStringToBase64 converts the returned signature; CR-LF pairs are
                    // removed before URL encoding so the parameter holds one unbroken value.
                    String sConvertSignData = ConvertHexStringToBase64(sSignedData);

                    //連線
                    String sLIS0002ReKey = "FuncID=CertRenew" + "&hKey=" + Env.hKey2 + "&Language=" + Env.LANG + "&public_key=" + UrlEncode(ApplyFile) + "&pwd=" + Exten_PWD_Tex.Text + "&OrgCertRenewText=123&OrgCertRenewSignature="+ UrlEncode(sConvertSignData.Replace("\r\n", "")) + "&containerName=" + containerName;
                    // ExtenUrl is a field read by ExtenBK_DoWork, like ApplyUrl; the request
                    // carries OrgCertRenewText=123 next to its signature.
                    ExtenUrl = Env.AssistantAPUrl + "CertRenew.jsp";

                    // Same progress pattern as application: WaitServer set, a thread started on
                    // ExtenSendProVal, and the button disabled while ExtenBK runs.
                    WaitServer = true;
                    Exten_progressBar.Visible = true;
                    Thread T = new Thread(this.ExtenSendProVal);
                    if (T.IsAlive != true)
                        T.Start();
                    Exten_Date_Btn.Enabled = false;
                    ExtenBK.RunWorkerAsync(sLIS0002ReKey);

                }
                catch (Exception err)
                {
                    // Exceptions from the reflected tools hide the export group, re-enable the
                    // button and report a COM failure.
                    log.Error("憑證展期失敗:" + err.ToString());
                    Exten_Export_GruBox.Visible = false;
                    Exten_Date_Btn.Enabled = true;
                    Exten_LisBox.Items.Clear();
                    Exten_LisBox.Items.Add(ResursFile.GetString("msg_ExternFailed") + "\n" + ResursFile.GetString("msg_COMFailed"));
                }
            }
            else
            {
                // Reached only when the local sign-and-verify check fails.
                System.Windows.Forms.MessageBox.Show("憑證驗簽失敗");
            }
        }

        /// <summary>
        /// Worker-thread half of renewal: posts to ExtenUrl and stores the reply in Extenrtn rather
        /// than in e.Result. An empty reply shows the network error; exceptions are logged and
        /// shown.
        /// </summary>
        private void ExtenBK_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            String sLIS0002ReKey = e.Argument as String;
            try
            {

                Extenrtn = WebReq(sLIS0002ReKey, ExtenUrl);

                if (Extenrtn == "")
                {
                    System.Windows.Forms.MessageBox.Show(ResursFile.GetString("msg_Error_Extern") + "\n" + ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception x)
            {

                log.Error("展期 (背景程式)失敗:" + x.ToString());
                System.Windows.Forms.MessageBox.Show(x.ToString(), ResursFile.GetString("msg_Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
    }
}
