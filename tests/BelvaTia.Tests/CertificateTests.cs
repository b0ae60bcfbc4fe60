using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Xunit;

namespace BelvaTia.Tests
{
    /// <summary>
    /// The certificate jobs, through the JrsysMSCrypto stand-in and the server stand-in's CA.
    /// Each test has a customer of its own in the server stand-in's data file.
    /// </summary>
    [Collection("UI")]
    public class CertificateTests
    {
        /// <summary>
        /// Export tests type a bare name such as "apply-c" into a path box and then read
        /// Desktop/apply-c.pfx, so the program is expected to add ".pfx" and write to this folder.
        /// </summary>
        private static readonly string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

        /// <summary>Logs in and applies for a certificate on the apply tab, as a user does.</summary>
        internal static void Apply(FormDriver ui, string account, string password)
        {
            ui.LogIn(account, password);
            ui.SetText("Aply_CertPWD_Tex", password);
            ui.Click("Apply_Btn");
            // Both conditions are needed: the worker is also idle after a refused apply, so the
            // non-empty serial box is what shows that a certificate was issued.
            Assert.True(ui.WaitFor(() => !ui.Get<System.ComponentModel.BackgroundWorker>("ApplyBK").IsBusy && ui.Get<TextBox>("CertStatus_SN_Tex").Text != ""));
        }

        /// <summary>
        /// Opens, searches and closes the personal store; gives null when no certificate has that
        /// serial, so a caller that reads a property of the result fails with an exception instead.
        /// </summary>
        private static X509Certificate2 InStore(string serial)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindBySerialNumber, serial, false);
            store.Close();
            return found.Count == 0 ? null : found[0];
        }

        [Fact]
        public void Apply_AfterAWrongPassword_InstallsTheIssuedCertificateAndExportsItAsPfx()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.LogIn("0003333", "pass1");
                // The serial label stays hidden until a certificate exists.
                FormDriver.OnUi(() => Assert.False(ui.Get<Label>("Apply_SN_Lab").Visible));
                ui.SetText("Aply_CertPWD_Tex", "wrong1");
                ui.Click("Apply_Btn");
                Assert.True(ui.WaitFor(() => !ui.Get<System.ComponentModel.BackgroundWorker>("ApplyBK").IsBusy));
                // 20204 is the server's wrong-password code, so the first apply must be refused
                // before the second one succeeds.
                FormDriver.OnUi(() => Assert.Contains("20204", (string)ui.Get<ListBox>("Apply_Msg_LisBox").Items[0]));
                ui.SetText("Aply_CertPWD_Tex", "pass1");
                ui.Click("Apply_Btn");
                Assert.True(ui.WaitFor(() => ui.Get<TextBox>("CertStatus_SN_Tex").Text != ""));
                string serial = ui.Text("CertStatus_SN_Tex");
                // The issued subject must hold exactly one CN, so the program's subject DN is not
                // doubled into the request.
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(InStore(serial).Subject, "CN="));
                FormDriver.OnUi(() =>
                {
                    Assert.Equal("憑證申請成功，已安裝到電腦中", ui.Get<ListBox>("Apply_Msg_LisBox").Items[0]);
                    DataGridView grid = ui.Get<DataGridView>("CertStatus_Set_DataGriViw");
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("C123456789 Example Brokerage", grid.Rows[0].Cells[0].Value);
                    Assert.Equal(serial, grid.Rows[0].Cells[1].Value);
                    // The issued certificate is the grid's only row and must be highlighted
                    // yellow.
                    Assert.Equal(System.Drawing.Color.Yellow, grid.Rows[0].DefaultCellStyle.BackColor);
                    Assert.Equal("有效", ui.Get<TextBox>("CertStatus_Status_Tex").Text);
                });
                // Applying must both install the certificate and pair it with its private key,
                // which the PFX export below needs.
                Assert.True(InStore(serial).HasPrivateKey);
                // Clears the queued messages, so the list checked at 821 holds only the three
                // export attempts.
                ui.TakeMessages();

                // An older, longer backup of the same name is replaced, not overwritten in part.
                File.WriteAllBytes(Path.Combine(Desktop, "apply-c.pfx"), new byte[65536]);
                // The first click has empty passwords, the second has passwords that differ and
                // the third has matching ones; 821 checks one message per click, in that order.
                ui.SetText("Apply_Export_Path_Text", "apply-c");
                ui.SetText("Apply_Export_PWD_Text", "");
                ui.SetText("Apply_Export_PWD_Text2", "");
                ui.Click("Apply_Export_OK_Btn");
                ui.SetText("Apply_Export_PWD_Text", "secret1");
                ui.SetText("Apply_Export_PWD_Text2", "secret2");
                ui.Click("Apply_Export_OK_Btn");
                ui.SetText("Apply_Export_PWD_Text", "secret1");
                ui.SetText("Apply_Export_PWD_Text2", "secret1");
                ui.Click("Apply_Export_OK_Btn");
                Assert.Equal(new[] { "錯誤|請輸入密碼", "錯誤|兩次輸入的密碼不同", "訊息|憑證備份成功" }, ui.TakeMessages());
                X509Certificate2 pfx = new X509Certificate2(File.ReadAllBytes(Path.Combine(Desktop, "apply-c.pfx")), "secret1");
                // The server sends the serial in lower case and the UI shows it that way, while
                // X509Certificate2.SerialNumber is upper-case hex, hence ToLower.
                Assert.Equal(serial, pfx.SerialNumber.ToLower());
                Assert.True(pfx.HasPrivateKey);
                Assert.True(new FileInfo(Path.Combine(Desktop, "apply-c.pfx")).Length < 65536);
            }
        }

        [Fact]
        public void ToPhone_SendsTheCurrentCertificate()
        {
            using (FormDriver ui = new FormDriver())
            {
                Apply(ui, "0009999", "pass7");
                ui.TakeMessages();
                ui.SetText("Update_PWD1_Tex", "phone7");
                ui.SetText("Update_PWD2_Tex", "phone7");
                // The handler is invoked directly on the UI thread instead of through Click.
                FormDriver.OnUi(() => ui.Form.Update_Cert_Btn_Click(null, EventArgs.Empty));
                // The server replies "0,0" only when the account's current certificate is valid
                // and a PFX was sent.
                Assert.Equal(new[] { "訊息|憑證已更新到手機" }, ui.TakeMessages());
            }
            // Without a certificate there is nothing to send, and the reply carries no flags.
            using (FormDriver ui = new FormDriver())
            {
                ui.LogIn("0001234", "abc123");
                ui.TakeMessages();
                ui.SetText("Update_PWD1_Tex", "phone7");
                ui.SetText("Update_PWD2_Tex", "phone7");
                FormDriver.OnUi(() => ui.Form.Update_Cert_Btn_Click(null, EventArgs.Empty));
                Assert.Equal(new[] { "訊息|憑證更新到手機失敗" }, ui.TakeMessages());
            }
        }

        [Fact]
        public void Install_FromTheStatusTab_PutsTheCaChainAndTheCertificateInPlace()
        {
            string serial;
            using (FormDriver ui = new FormDriver())
            {
                Apply(ui, "0004444", "pass2");
                serial = ui.Text("CertStatus_SN_Tex");
            }
            // Only the certificate is removed from the personal store; the server still reports it
            // valid (869), so the install button has to put it back.
            X509Store personal = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            personal.Open(OpenFlags.ReadWrite);
            personal.Remove(InStore(serial));
            personal.Close();
            using (FormDriver ui = new FormDriver())
            {
                ui.LogIn("0004444", "pass2");
                Assert.Equal("有效", ui.Text("CertStatus_Status_Tex"));
                ui.TakeMessages();
                ui.Click("Install_Cer_Btn");
                // An empty list means install showed no message box; its result goes to the status
                // list instead.
                Assert.Empty(ui.TakeMessages());
                FormDriver.OnUi(() => Assert.Equal("憑證安裝成功", ui.Get<ListBox>("CertStatus_LisBox").Items[0]));
            }
            // The reinstalled certificate must be paired with its private key again.
            Assert.True(InStore(serial).HasPrivateKey);
            X509Store roots = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            roots.Open(OpenFlags.ReadOnly);
            Assert.NotEmpty(roots.Certificates.Find(X509FindType.FindBySubjectName, "Stand-in Root CA", false));
            roots.Close();
        }

        [Fact]
        public void Test_SignsVerifiesLocallyAndAtTheServer()
        {
            using (FormDriver ui = new FormDriver())
            {
                Apply(ui, "0005555", "pass3");
                ui.Click("Test_Cert_Btn");
                // The expected items are sign success, an empty line, then verify success, which
                // needs both the local check and the server's PKCS7Verify code 0.
                FormDriver.OnUi(() => Assert.Equal(new object[] { "憑證簽章成功", "", "憑證驗章成功" }, new System.Collections.ArrayList(ui.Get<ListBox>("Test_Cert_LisBox").Items).ToArray()));
            }
        }

        [Fact]
        public void Test_WithoutACertificate_ReportsTheSignerError()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.LogIn("0001234", "abc123");
                ui.Click("Test_Cert_Btn");
                FormDriver.OnUi(() => Assert.Equal(new object[] { "憑證簽章失敗", "4" }, new System.Collections.ArrayList(ui.Get<ListBox>("Test_Cert_LisBox").Items).ToArray()));
            }
        }

        [Fact]
        public void Email_ChangeIsSignedCheckedAndMade_AndAnInvalidAddressIsRefused()
        {
            using (FormDriver ui = new FormDriver())
            {
                Apply(ui, "0006666", "pass4");
                ui.TakeMessages();
                // An address without "@" is refused by the program before anything is sent, so
                // only two messages are expected at 916.
                ui.SetText("PWD_Mail_Text1", "no-at-sign.example");
                ui.Click("PWD_Mail_Btn");
                ui.SetText("PWD_Mail_Text1", "huang@mail.test");
                ui.SetText("PWD_Mail_Text2", "pass4");
                ui.Click("PWD_Mail_Btn");
                Assert.Equal(new[] { "訊息|請輸入正確的 E-mail", "訊息|E-mail 變更成功" }, ui.TakeMessages());
                Assert.Equal("huang@mail.test", ui.Text("PWD_Mail_Text3"));
            }
            using (FormDriver ui = new FormDriver())
            {
                ui.LogIn("0006666", "pass4");
                Assert.Equal("huang@mail.test", ui.Text("PWD_Mail_Text3"));
            }
        }

        [Fact]
        public void ImportExportTab_ExportsTheCurrentCertificate()
        {
            using (FormDriver ui = new FormDriver())
            {
                Apply(ui, "0007777", "pass5");
                string serial = ui.Text("CertStatus_SN_Tex");
                ui.TakeMessages();
                ui.SetText("Export_Expor_Path_Text", "export-g");
                ui.SetText("Export_Export_Pwd_Text1", "pfxpwd");
                ui.SetText("Export_Export_Pwd_Text2", "pfxpwd");
                ui.Click("Export_Export_OK_Btn");
                Assert.Equal(new[] { "訊息|憑證備份成功" }, ui.TakeMessages());
                // The same lower-case comparison as in the apply test, on the export file this tab
                // wrote.
                Assert.Equal(serial, new X509Certificate2(File.ReadAllBytes(Path.Combine(Desktop, "export-g.pfx")), "pfxpwd").SerialNumber.ToLower());
            }
        }
    }
}
