/*
 * Handles the main form's certificate and password pages: switching the language, installing a
 * renewed certificate after a background renewal, exporting a certificate to a password-protected
 * PFX file, importing a PFX after installing a CA chain, an online sign-and-verify test, and
 * changing the network and voice passwords. Certificate work goes through objects created from the
 * CspTool and CertTool types and called by name through reflection. After a failed call, GetLastRV
 * is read from the same instance to get the error code. Shared state lives in Env (language,
 * certificate serial, login flag, hKey values) and in form fields such as containerName and
 * DesktopPath. Both export paths call LoadCert twice: first with an empty password to check that a
 * certificate exists, then with the user's password to get the bytes that WriteFile saves.
 */
namespace BelvaTia
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Web;
    using System.Windows.Forms;

    public partial class BelvaTia : Form
    {
        #region 語系選擇

        /// <summary>
        /// Any Env.LANG other than "en-US" switches to English, so only the two cultures are ever
        /// set. CurrentCulture and CurrentUICulture are both changed so resource lookups and
        /// formatting follow. The button picture then shows the language the next click switches
        /// to. SetLanguage runs last so it reads the culture just set.
        /// </summary>
        private void Language_Btn_Click(object sender, EventArgs e)
        {
            if (Env.LANG == "en-US")
            {
                Env.LANG = "zh-TW";
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-TW");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-TW");
                this.Language_Btn.BackgroundImage = global::BelvaTia.Properties.Resources.ToEng_Pic;
            }
            else
            {
                Env.LANG = "en-US";
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                this.Language_Btn.BackgroundImage = global::BelvaTia.Properties.Resources.ToCh_Pic;
            }
            this.SetLanguage();
        }

        #endregion

        #region 主表單區
        /// <summary>
        /// Runs when the renewal worker finishes, with Extenrtn holding the server reply. If
        /// XMLCertReNew returns anything but "0", the parsed XMLErrorMsg is shown and the renew
        /// button stays enabled, so the user can try again.
        /// </summary>
        private void ExtenBK_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)

        {
            this.WaitServer = false;
            this.Exten_progressBar.Visible = false;
            this.Exten_Date_Btn.Enabled = true;
            this.Exten_PWD_Tex.Text = "";
            if(this.XMLCertReNew(this.Extenrtn) != "0")
            {
                this.Exten_LisBox.Items.Clear();
                this.Exten_LisBox.Items.Add(this.XMLErrorMsg);
                return;
            }
            // The button is disabled before the import, so no second renewal can start while the
            // certificate is being installed. It stays disabled if the install fails.
            this.Exten_Date_Btn.Enabled = false;
            // InvokeMember binds these arguments by position: provider name, container, provider
            // type, key spec, the renewed certificate held in Env.ReCert, and true. Their order
            // must match the method on the CspTool object.
            object[] objArray = new object[6] { this.providerName, this.containerName, this.providerType, this.keySpec, Env.ReCert, true };
            object obj = Activator.CreateInstance(this.CspTool);
            // A nonzero return means the import failed. GetLastRV is then read from the same
            // instance to get the detailed code, which is logged and shown.
            if (Convert.ToInt32(this.CspTool.InvokeMember("ContainerImportCert", System.Reflection.BindingFlags.InvokeMethod, null, obj, objArray)) != 0)
            {
                int iErr = Convert.ToInt32(this.CspTool.InvokeMember("GetLastRV", System.Reflection.BindingFlags.InvokeMethod, null, obj, null));
                log.Error("憑證安裝失敗:" + Convert.ToString(iErr));
                this.Exten_LisBox.Items.Clear();
                this.Exten_LisBox.Items.Add(ResursFile.GetString("msg_Extern_Y_Inst_N") + "\n" + ResursFile.GetString("msg_DLAndIns"));
                // With zh-TW the culture is set before the box, and with en-US it is set after it.
                // Either way the thread ends on the culture that matches Env.LANG.
                if (Env.LANG == "zh-TW")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-TW");
                }
                System.Windows.Forms.MessageBox.Show("憑證安裝失敗:" + Convert.ToString(iErr), "Error");
                if (Env.LANG == "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                }
                return;
            }
            this.Exten_PWD_Tex.Enabled = false;
            this.Exten_Date_Btn.Visible = false;
            // The list moves down by an offset computed with integer division. With Exten_LisBox_y
            // = 223, 223 / 223 * 66 = 66, so Y becomes 289; 400 also gives 400 / 223 = 1 and the
            // same 66. The offset is computed from the stored base value, not the current
            // location, so repeated runs do not push the list further down.
            this.Exten_LisBox.Location = new Point(this.Exten_LisBox.Location.X, this.Exten_LisBox_y + this.Exten_LisBox_y / 223 * 66);
            // The container that now holds the installed key is published in Env before
            // Set_Cert_Info refreshes the display.
            Env.containerName = this.containerName;
            this.Set_Cert_Info();
            this.Exten_LisBox.Items.Clear();
            this.Exten_LisBox.Items.Add(ResursFile.GetString("msg_Extern_Y_Inst_Y"));
            this.Exten_GruBox.Text = ResursFile.GetString("msg_ExternCert");
            // The height is scaled the same way. With Exten_GruBox_H = 273, the added height is
            // 273 / 273 * 68 = 68 and the box becomes 341 high.
            this.Exten_GruBox.Size = new Size(this.Exten_GruBox.Width, this.Exten_GruBox_H + this.Exten_GruBox_H / 273 * 68);
            this.Exten_Export_GruBox.Visible = true;
        }

        /// <summary>
        /// Only fills the path box. Nothing is written until the export OK button checks the
        /// inputs.
        /// </summary>
        private void Exten_Export_Path_Btn_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                saveFileDialog1.InitialDirectory = this.DesktopPath;
                saveFileDialog1.Filter = "PFX Files (*.pfx)|*.pfx";

                saveFileDialog1.CheckPathExists = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Exten_Export_Path_Text.Text = saveFileDialog1.FileName;
                }
            }
        }

        //備份憑證到使用者指定路徑
        private void Exten_Export_OK_Btn_Click(object sender, EventArgs e)
        {
            // LoadCert with an empty password works as an existence check for the certificate with
            // serial Env.CertSN, and null means none is installed. The bytes that are written are
            // fetched again below with the user's password.
            byte[] pfx = this.LoadCert(Env.CertSN, "");
            if (pfx == null)
            {
                MessageBox.Show(ResursFile.GetString("msg_NoCert") + "\n\n" + ResursFile.GetString("msg_InstCert"), ResursFile.GetString("msg_Info"));
                return;
            }
            if (this.Exten_Export_Path_Text.Text == "")
            {
                MessageBox.Show(ResursFile.GetString("msg_EnterFile"), ResursFile.GetString("msg_Error"));
                return;
            }
            // This rejects the input only when both boxes are empty. One filled box and one empty
            // box fall through to the mismatch check.
            if ((this.Exten_Export_PWD_Text.Text == "") && (this.Exten_Export_PWD_Text2.Text == ""))
            {
                MessageBox.Show(ResursFile.GetString("msg_PWDEmpty"), ResursFile.GetString("msg_Error"));
                return;
            }
            if (this.Exten_Export_PWD_Text.Text != this.Exten_Export_PWD_Text2.Text)
            {
                MessageBox.Show(ResursFile.GetString("msg_PWDIsSame"), ResursFile.GetString("msg_Error"));
                this.Exten_Export_PWD_Text.Text = "";
                this.Exten_Export_PWD_Text2.Text = "";
                return;
            }
            // The suffix check is case-sensitive, so "key.PFX" becomes "key.PFX.pfx".
            if (!this.Exten_Export_Path_Text.Text.EndsWith(".pfx"))
            {
                this.Exten_Export_Path_Text.Text += ".pfx";
            }
            // This step has to follow the suffix step, which guarantees at least four characters,
            // so Substring(1, 2) has room. Text counts as absolute only when its second and third
            // characters are ":\" or ":/". For example, "C:\k.pfx" is kept, while "k.pfx" becomes
            // DesktopPath + "\k.pfx".
            if (this.Exten_Export_Path_Text.Text.Substring(1, 2) != ":\\" && this.Exten_Export_Path_Text.Text.Substring(1, 2) != ":/")
            {
                this.Exten_Export_Path_Text.Text = this.DesktopPath + "\\" + this.Exten_Export_Path_Text.Text;
            }
            pfx = this.LoadCert(Env.CertSN, this.Exten_Export_PWD_Text.Text);
            if (this.WriteFile(this.Exten_Export_Path_Text.Text, pfx))
            {
                MessageBox.Show(ResursFile.GetString("msg_ExportSucess"), ResursFile.GetString("msg_Info"));
            }
            else
            {
                MessageBox.Show(ResursFile.GetString("msg_ExportFailed"), ResursFile.GetString("msg_Error"));
            }
            // The path and both password boxes are cleared whether the write succeeded or not.
            this.Exten_Export_Path_Text.Text = "";
            this.Exten_Export_PWD_Text.Text = "";
            this.Exten_Export_PWD_Text2.Text = "";
        }
        #endregion
        #region 匯入匯出

        //憑證備份
        private void Export_Btn_Click(object sender, EventArgs e)
        {
            // Unlike the renewal-page export, this one accepts empty passwords as long as both
            // boxes match.
            if (this.Export_Expor_Path_Text.Text == "")
            {
                MessageBox.Show(ResursFile.GetString("msg_EnterFile"), ResursFile.GetString("msg_Error"));
                return;
            }

            if (this.Export_Export_Pwd_Text1.Text != this.Export_Export_Pwd_Text2.Text)
            {
                MessageBox.Show(ResursFile.GetString("msg_PWDIsSame"), ResursFile.GetString("msg_Error"));
                this.Export_Export_Pwd_Text1.Text = "";
                this.Export_Export_Pwd_Text2.Text = "";
                return;
            }
            // At least one grid row is required even when logged in, although the logged-in path
            // does not read the grid.
            if (this.ImportExport_DataGriViw.Rows.Count == 0)
            {
                MessageBox.Show(ResursFile.GetString("DataGriVew_No_Data"));
                this.Export_Export_Pwd_Text1.Text = "";
                this.Export_Export_Pwd_Text2.Text = "";
                this.Export_Expor_Path_Text.Text = "";
                return;
            }

            byte[] pfx;
            string CertSn = "";

            // When logged in, the session certificate Env.CertSN is used and CertSn stays "".
            // Otherwise the serial comes from column 1 of the first selected grid row.
            if (Env.LogIn == true)
            {
                pfx = this.LoadCert(Env.CertSN, "");
            }
            else
            {
                int inx = this.ImportExport_DataGriViw.SelectedRows[0].Index;
                CertSn = this.ImportExport_DataGriViw.Rows[inx].Cells[1].Value.ToString();
                pfx = this.LoadCert(CertSn, "");
            }
            
            // Null from the empty-password load means no certificate with that serial exists, so
            // nothing is written.
            if (pfx == null)
            {
                MessageBox.Show(ResursFile.GetString("msg_NoCert") + "\n\n" + ResursFile.GetString("msg_InstCert"), ResursFile.GetString("msg_Info"));
                return;
            }
            if (Env.LogIn == true)
            {
                pfx = this.LoadCert(Env.CertSN, this.Export_Export_Pwd_Text1.Text);
            }
            else
            {
                pfx = this.LoadCert(CertSn, this.Export_Export_Pwd_Text1.Text);
            }

            if (!this.Export_Expor_Path_Text.Text.EndsWith(".pfx"))
            {
                this.Export_Expor_Path_Text.Text += ".pfx";
            }
            if (this.Export_Expor_Path_Text.Text.Substring(1, 2) != ":\\" && this.Export_Expor_Path_Text.Text.Substring(1, 2) != ":/")
            {
                this.Export_Expor_Path_Text.Text = this.DesktopPath + "\\" + this.Export_Expor_Path_Text.Text;
            }
            if (this.WriteFile(this.Export_Expor_Path_Text.Text, pfx))
            {
                MessageBox.Show(ResursFile.GetString("msg_ExportSucess"), ResursFile.GetString("msg_Info"));
            }
            else
            {
                MessageBox.Show(ResursFile.GetString("msg_ExportFailed"), ResursFile.GetString("msg_Error"));
            }
            this.Export_Expor_Path_Text.Text = "";
            this.Export_Export_Pwd_Text1.Text = "";
            this.Export_Export_Pwd_Text2.Text = "";
            // The certificate info is refreshed after every export attempt that gets as far as the
            // write.
            this.Set_Cert_Info();
        }

        //選擇匯出路徑
        private void Export_Export_Path_Btn_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                saveFileDialog1.InitialDirectory = this.DesktopPath;
                saveFileDialog1.Filter = "PFX Files (*.pfx)|*.pfx";

                saveFileDialog1.CheckPathExists = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Export_Expor_Path_Text.Text = saveFileDialog1.FileName;
                }
            }
        }

        //憑證匯入
        private void Import_Btn_Click(object sender, EventArgs e)
        {
            // Only two checks are made: the path box is not empty and it ends in ".pfx",
            // case-sensitive. Whether the file exists is checked by the open dialog, not here.
            if (this.Export_Impor_Path_Text.Text == "")
            {
                MessageBox.Show(ResursFile.GetString("msg_SelectCert"), ResursFile.GetString("msg_Error"));
                return;
            }
            if (!this.Export_Impor_Path_Text.Text.EndsWith(".pfx"))
            {
                MessageBox.Show(ResursFile.GetString("msg_CertIsPFX"), ResursFile.GetString("msg_Error"));
                return;
            }
            try
            {
                // InstallCertChain shows its own error message, so a false result just stops here.
                // Any exception thrown by ImportPfx is reported as a wrong password and clears
                // only the password box.
                if (!InstallCertChain())
                    return;
                ImportPfx(this.Export_Impor_Path_Text.Text, this.Export_Import_Pwd_Text.Text);
                this.Export_Impor_Path_Text.Text = "";
                this.Export_Import_Pwd_Text.Text = "";
                MessageBox.Show(ResursFile.GetString("msg_ImportSucess"), ResursFile.GetString("msg_Info"));
            }
            catch (Exception ex)
            {
                log.Error("密碼錯誤:" + ex.ToString());
                this.Export_Import_Pwd_Text.Text = "";
                MessageBox.Show(ResursFile.GetString("msg_PWDWrong"), ResursFile.GetString("msg_Error"));
                return;
            }
            // Reached only after a successful import, because the catch returns early.
            this.Set_Cert_Info();
        }

        /// <summary>
        /// Env.CertChain is split on ';'. The first part is imported as the root and the second as
        /// the intermediate, in that order, using one CertTool instance and one argument array. A
        /// null or empty chain means nothing to install and returns true. A value with no ';' makes
        /// indexing the second part throw, which the catch turns into false with the generic
        /// message.
        /// </summary>
        private bool InstallCertChain()
        {
            bool blnResult;
            object obj;
            int lngReturn;
            try
            {
                if (string.IsNullOrEmpty(Env.CertChain))
                {
                    return true;
                }
                obj = Activator.CreateInstance(this.CertTool);
                string[] strCertChains = Env.CertChain.Split(';');
                string strRootCert = strCertChains[0];
                string strMiddleCert = strCertChains[1];
                object[] objArray = new object[2] { strRootCert, true };
                lngReturn = Convert.ToInt32(this.CertTool.InvokeMember("StoreImportCert", System.Reflection.BindingFlags.InvokeMethod, null, obj, objArray));
                // Both 0 and -2146885627 are accepted as success. Any other return stops the chain
                // and returns false before the intermediate is tried.
                if (lngReturn != 0 && lngReturn != -2146885627)
                {
                    // The log records GetLastRV, while the message box shows the return code of
                    // StoreImportCert itself.
                    log.Error("憑證鍊(根憑證)安裝失敗:" + Convert.ToInt32(this.CertTool.InvokeMember("GetLastRV", System.Reflection.BindingFlags.InvokeMethod, null, obj, null)));
                    MessageBox.Show(ResursFile.GetString("msg_InstCertChainFailed") + "\n" + lngReturn, ResursFile.GetString("msg_Error"));
                    return false;
                }
                // The same argument array is reused for the second import, with only the
                // certificate string changed.
                objArray[0] = strMiddleCert;
                objArray[1] = true;
                lngReturn = Convert.ToInt32(this.CertTool.InvokeMember("StoreImportCert", System.Reflection.BindingFlags.InvokeMethod, null, obj, objArray));
                if (lngReturn != 0 && lngReturn != -2146885627)
                {
                    log.Error("憑證鍊(中繼憑證)安裝失敗:" + Convert.ToInt32(this.CertTool.InvokeMember("GetLastRV", System.Reflection.BindingFlags.InvokeMethod, null, obj, null)));
                    MessageBox.Show(ResursFile.GetString("msg_InstCertChainFailed") + "\n" + lngReturn, ResursFile.GetString("msg_Error"));
                    return false;
                }
                blnResult = true;
            }
            catch (Exception ex)
            {
                log.Error("憑證鍊安裝失敗:" + ex.ToString());
                MessageBox.Show(ResursFile.GetString("msg_InstCertChainFailed"), ResursFile.GetString("msg_Error"));
                blnResult = false;
            }
            return blnResult;
        }

        #region Private Code
        /// <summary>
        /// Imports a PFX file through CryptUIWizImport with no UI, no parent window and no
        /// destination store argument, passing the file's password and the CRYPT_EXPORTABLE flag.
        /// dwSize must be set from Marshal.SizeOf before the call. A false result becomes an
        /// exception whose message is the Win32 error number, and the import handler reports it as
        /// a wrong password.
        /// </summary>
        private static void ImportPfx(String fileName, string password)
        {
            CRYPTUI_WIZ_IMPORT_SRC_INFO info = new CRYPTUI_WIZ_IMPORT_SRC_INFO();
            info.dwSize = System.Runtime.InteropServices.Marshal.SizeOf(info);
            info.dwSubjectChoice = CRYPTUI_WIZ_IMPORT_SUBJECT_FILE;
            info.pwszFileName = fileName;
            info.pwszPassword = password;
            info.dwFlags = CRYPT_EXPORTABLE;

            bool result = CryptUIWizImport(CRYPTUI_WIZ_NO_UI, IntPtr.Zero, IntPtr.Zero, ref info, IntPtr.Zero);

            if (!result)
                throw new Exception(Marshal.GetLastWin32Error().ToString());
        }
        #endregion 
        //輸入憑證備份
        private void Export_Import_Path_Btn_Click(object sender, EventArgs e)
        {
            // Multiselect is on, but FileName returns only the first selected file, so only one
            // PFX path reaches the import box.
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.InitialDirectory = this.DesktopPath;
                openFileDialog1.Filter = "PFX Files (*.pfx)|*.pfx|All Files (*.*)|*.*";
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.Multiselect = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Export_Impor_Path_Text.Text = openFileDialog1.FileName;
                }
            }
        }
        #endregion
        #region 憑證測試

        //線上憑證測試
        private void Test_Cert_Btn_Click(object sender, EventArgs e)
        {
            // Signs a fixed hex input locally with the certificate identified by Env.CertSN, then
            // posts the signature to the assistant service's PKCS7Verify page. The list reports
            // local signing and server verification as separate lines.
            try
            {
                this.Test_Cert_LisBox.Visible = true;
                // The height scales as in the renewal page. With groupBox1_H = 224, it grows by
                // 224 / 224 * 90 = 90 to 314.
                this.groupBox1.Size = new Size(this.groupBox1.Width, this.groupBox1_H + this.groupBox1_H / 224 * 90);
                this.Test_Cert_LisBox.Items.Clear();
                string strData = "";

                object obj = Activator.CreateInstance(this.CertTool);
                string InData = "313233";

                // The seven arguments are passed by position to RSAP7SignExByCNHex. The serial and
                // the hex input are the only values that vary.
                object[] objArray = new object[7] { "", Env.CertSN, "", 0, InData, false, 0 };
                strData = (string) this.CertTool.InvokeMember("RSAP7SignExByCNHex", System.Reflection.BindingFlags.InvokeMethod, null, obj, objArray);
                // A null or empty signature means signing failed. The code from GetLastRV is
                // logged and also shown in the list.
                if (string.IsNullOrEmpty(strData))
                {
                    int iErr = Convert.ToInt32(this.CertTool.InvokeMember("GetLastRV", System.Reflection.BindingFlags.InvokeMethod, null, obj, null));
                    log.Error("簽章失敗:" + Convert.ToString(iErr));
                    this.Test_Cert_LisBox.Items.Add(ResursFile.GetString("msg_PKCS7") + ResursFile.GetString("Failed"));
                    this.Test_Cert_LisBox.Items.Add(Convert.ToString(iErr));
                    this.Test_Cert_LisBox.Visible = true;
                    return;
                }
                this.Test_Cert_LisBox.Items.Add(ResursFile.GetString("msg_PKCS7") + ResursFile.GetString("Success"));
                this.Test_Cert_LisBox.Items.Add("");
                object[] objArray2 = new object[1] { strData };

                bool boolTmp = (bool) this.CertTool.InvokeMember("RSAP7SignedDataVerify", System.Reflection.BindingFlags.InvokeMethod, null, obj, objArray2);
                // The hex signature is converted to Base64 and then URL-encoded, because Base64
                // '+', '/' and '=' would otherwise be altered in form-encoded data.
                string Signature = ConvertHexStringToBase64(strData);
                string Urldata = "FuncID=PKCS7Verify&hKey=" + Env.hKey + "&Language=" + Env.LANG + "&PKCS7Signature=" + HttpUtility.UrlEncode(Signature);
                string Requrl = Env.AssistantAPUrl + "PKCS7Verify.jsp";
                string Webresult = this.WebReq(Urldata, Requrl);
                
                // WebReq returning "" is treated as no reply and reported as a network problem.
                // The local signing line already added stays in the list.
                if (Webresult == "")
                {
                    MessageBox.Show(ResursFile.GetString("msg_Error_Test") + "\n" + ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // XMLTestCert returns "0" only when the server accepted the signature.
                if (this.XMLTestCert(Webresult) != "0")
                {
                    this.Test_Cert_LisBox.Items.Add(ResursFile.GetString("msg_PKCS7Verify") + ResursFile.GetString("Failed"));
                }
                else
                {
                    this.Test_Cert_LisBox.Items.Add(ResursFile.GetString("msg_PKCS7Verify") + ResursFile.GetString("Success"));
                }
            }
            catch (Exception ex)
            {
                log.Error("測試憑證失敗:" + ex.ToString());
                this.Test_Cert_LisBox.Items.Add(ResursFile.GetString("msg_COMFailed") + "，" + ResursFile.GetString("msg_CallSCV"));
            }
        }
        #endregion

        #region 更改帳密

        //按下修改網路交易密碼
        private void PWD_Net_Btn_Click(object sender, EventArgs e)
        {
            // The new password must be 1 to 20 ASCII letters or digits and match its confirmation.
            // On either failure only the two new-password boxes are cleared, and the old password
            // is kept.
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.PWD_Net_Text2.Text, "^[0-9a-zA-Z]{1,20}$"))
            {
                MessageBox.Show(ResursFile.GetString("msg_EngNum"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.PWD_Net_Text2.Text = "";
                this.PWD_Net_Text3.Text = "";
                return;
            }
            if (this.PWD_Net_Text3.Text != this.PWD_Net_Text2.Text)
            {
                MessageBox.Show(ResursFile.GetString("msg_PWDIsSame"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.PWD_Net_Text2.Text = "";
                this.PWD_Net_Text3.Text = "";
                return;
            }
            string p0 = "";
            // The first character of the combo text picks p0: '證' gives "1", '期' gives "2", and
            // anything else leaves "". p1 is the text from the third character on. For "A-B-C", p1
            // is "B-C" and the segment after the last '-' is "C". With no '-', LastIndexOf returns
            // -1, so the whole text is used.
            if (this.PWD_Net_ComBox.Text.Substring(0, 1) == "證")
            {
                p0 = "1";
            }
            else if (this.PWD_Net_ComBox.Text.Substring(0, 1) == "期")
            {
                p0 = "2";
            }
            string p1 = this.PWD_Net_ComBox.Text.Substring(2);
            // p2 and p6 are URL-encoded, while p3 is sent as is because the regex already limits
            // it to letters and digits.
            string p2 = this.UrlEncode(this.PWD_Net_Text1.Text);
            string p3 = this.PWD_Net_Text2.Text;
            string p5 = Env.IP;
            string p6 = this.UrlEncode(this.Last5ID_Net_Text.Text);



            // Env.hKey3 is read only after this GenHKey call with mode 3, so key generation comes
            // before the request string is built.
            this.GenHKey(this.PWD_Net_ComBox.Text.Substring(this.PWD_Net_ComBox.Text.LastIndexOf("-") + 1), 3);

            // p4 is "0" in this request and "V" in the voice-password request.
            string Urldata = "hKey=" + this.PWD_Net_ComBox.Text.Substring(this.PWD_Net_ComBox.Text.LastIndexOf("-") + 1) + "-" + Env.hKey3 + "&FuncID=eChangPwd&p0=" + p0 + "&p1=" + p1 + "&p2=" + p2 + "&p3=" + p3 + "&p4=0&p5=" + p5 + "&p6=" + p6;
            string Requrl = "https://www.securities.example/web/assistant.aspx";
            string Webresult = this.WebReq(Urldata, Requrl);

            if (Webresult == "")
            {
                MessageBox.Show(ResursFile.GetString("msg_Error_ChangePWD") + "\n" + ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The boxes are cleared only after a reply arrives. After a network failure they keep
            // their values so the user can try again.
            this.PWD_Net_Text1.Text = "";
            this.PWD_Net_Text2.Text = "";
            this.PWD_Net_Text3.Text = "";
            this.Last5ID_Net_Text.Text = "";
            // NeedNewPWD is read before it is reset to "0". "1" marks a forced change, which logs
            // the session out. Otherwise all seven tabs are removed and six are added back in a
            // fixed order without tabPage13, and the first tab is selected. Results other than "0"
            // get no message here.
            if (this.XMLChangePwd(Webresult) == "0")
            {
                string needNewPwd = Env.NeedNewPWD;
                Env.NeedNewPWD = "0";
                if (needNewPwd == "1")
                {
                    MessageBox.Show(ResursFile.GetString("msg_FirstLogChanPWD"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.LogOut();
                    this.Language_Btn.Visible = true;
                }
                else
                {
                    MessageBox.Show(ResursFile.GetString("msg_ChangeNetPWD"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Extern_TabControl.Controls.Remove(this.tabPage4);
                    this.Extern_TabControl.Controls.Remove(this.tabPage5);
                    this.Extern_TabControl.Controls.Remove(this.tabPage6);
                    this.Extern_TabControl.Controls.Remove(this.tabPage8);
                    this.Extern_TabControl.Controls.Remove(this.tabPage7);
                    this.Extern_TabControl.Controls.Remove(this.tabPage13);
                    this.Extern_TabControl.Controls.Remove(this.tabPage11);
                    this.Extern_TabControl.Controls.Add(this.tabPage4);
                    this.Extern_TabControl.Controls.Add(this.tabPage5);
                    this.Extern_TabControl.Controls.Add(this.tabPage6);
                    this.Extern_TabControl.Controls.Add(this.tabPage8);
                    this.Extern_TabControl.Controls.Add(this.tabPage7);
                    this.Extern_TabControl.Controls.Add(this.tabPage11);
                    this.Extern_TabControl.SelectedIndex = 0;
                }
            }
        }

        //登出
        private void LogOut()
        {
            // Clears the login flag, all three hKey values and the stored credentials before
            // rebuilding the grid, so Set_ImportExport_DataGridview sees a logged-out state. The
            // tab control is left with only tabPage13 and then tabPage11.
            Env.LogIn = false;
            Env.hKey = "";
            Env.hKey2 = "";
            Env.hKey3 = "";
            this.Set_ImportExport_DataGridview();
            this.ImportExport_DataGriViw.Visible = true;
            this.Account_GruBox.Visible = true;
            this.Account = "";
            this.NetPWD = "";
            this.Aply_ID_Tex.Text = "";
            this.Extern_TabControl.Controls.Remove(this.tabPage4);
            this.Extern_TabControl.Controls.Remove(this.tabPage5);
            this.Extern_TabControl.Controls.Remove(this.tabPage6);
            this.Extern_TabControl.Controls.Remove(this.tabPage8);
            this.Extern_TabControl.Controls.Remove(this.tabPage7);
            this.Extern_TabControl.Controls.Remove(this.tabPage13);
            this.Extern_TabControl.Controls.Remove(this.tabPage11);
            this.Extern_TabControl.Controls.Add(this.tabPage13);
            this.Extern_TabControl.Controls.Add(this.tabPage11);
        }

        #endregion

        #region DLJava
        //顯示下載JAVA
        private void DLJava_Click(object sender, EventArgs e)
        {
            //取得跳轉到外部網頁
            try
            {
                // Process.Start opens the target held in Env.CheckItem[2, 4]. If that throws, the
                // error is logged and a fixed download address is opened instead.
                System.Diagnostics.Process.Start(Env.CheckItem[2, 4]);
            }
            catch (Exception ex)
            {
                log.Error("下載JAVA失敗:" + ex.ToString());
                System.Diagnostics.Process.Start("http://www.downloads.example/download/java-sun/jre-6u16-windows-i586-s.exe");
            }
        }
        #endregion

        /// <summary>
        /// Same flow as the network password change, but the new voice password must be 1 to 20
        /// digits. Only a '證' prefix sets p0, to "1", and every other prefix leaves it "".
        /// </summary>
        private void PWD_Sound_Btn_Click(object sender, EventArgs e)
        {
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.PWD_Sound_Text2.Text, "^[0-9]{1,20}$"))
            {
                MessageBox.Show(ResursFile.GetString("msg_Num"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.PWD_Sound_Text2.Text = "";
                this.PWD_Sound_Text3.Text = "";
                return;
            }

            if (this.PWD_Sound_Text3.Text != this.PWD_Sound_Text2.Text)
            {
                MessageBox.Show(ResursFile.GetString("msg_PWDIsSame"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.PWD_Sound_Text2.Text = "";
                this.PWD_Sound_Text3.Text = "";
                return;
            }
            string p0 = "";
            if (this.PWD_Sound_ComBox.Text.Substring(0, 1) == "證")
            {
                p0 = "1";
            }

            string p1 = this.PWD_Sound_ComBox.Text.Substring(2);
            string p2 = this.UrlEncode(this.PWD_Sound_Text1.Text);
            // Unlike the network request, p3 is URL-encoded here even though it holds only digits.
            string p3 = this.UrlEncode(this.PWD_Sound_Text2.Text);
            string p5 = Env.IP;
            string p6 = this.UrlEncode(this.Last5ID_Sound_Text.Text);

            this.GenHKey(this.PWD_Sound_ComBox.Text.Substring(this.PWD_Sound_ComBox.Text.LastIndexOf("-") + 1), 3);

            string Urldata = "hKey=" + this.PWD_Sound_ComBox.Text.Substring(this.PWD_Sound_ComBox.Text.LastIndexOf("-") + 1) + "-" + Env.hKey3 + "&FuncID=eChangPwd&p0=" + p0 + "&p1=" + p1 + "&p2=" + p2 + "&p3=" + p3 + "&p4=V&p5=" + p5 + "&p6=" + p6;
            string Requrl = "https://www.securities.example/web/assistant.aspx";
            string Webresult = this.WebReq(Urldata, Requrl);
            // All four input boxes are cleared before the reply is checked, so after a network
            // failure the user must type everything again.
            this.PWD_Sound_Text1.Text = "";
            this.PWD_Sound_Text2.Text = "";
            this.PWD_Sound_Text3.Text = "";
            this.Last5ID_Sound_Text.Text = "";
            if (Webresult == "")
            {
                MessageBox.Show(ResursFile.GetString("msg_Error_SoundPWD") + "\n" + ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only a "0" result from XMLChangePwd shows a confirmation. No other result gets a
            // message from this handler.
            if (this.XMLChangePwd(Webresult) == "0")
            {
                MessageBox.Show(ResursFile.GetString("msg_ChangeSoundPWD"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
