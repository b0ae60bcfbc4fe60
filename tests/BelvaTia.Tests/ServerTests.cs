/*
 * Drives the main form through FormDriver against the brokerage server the tests point it at,
 * covering start-up checks, login paths, password changes, the connection check, environment setup
 * and downloads. Each test opens one or more drivers in using blocks, so each form is disposed
 * before the next one is created on the shared UI thread. Server-side state carries over between
 * drivers, as the password test shows by logging in again with the changed password. Some tests
 * alter registry values and files beside the program, and where they restore them they do so in
 * finally blocks.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelvaTia.Tests
{
    /// <summary>
    /// The jobs that talk to the brokerage, run against the server stand-in (stubs/BrokerServer)
    /// and its data file.
    /// </summary>
    [Collection("UI")]
    public class ServerTests
    {
        /// <summary>A file in the program's folder, where its downloads are saved.</summary>
        private static string BesideTheProgram(string name)
        {
            // Uses the folder of the program assembly's file, so a name such as "dotNetFx45.exe"
            // becomes that folder plus the name. Deleting the file there first lets a test see a
            // fresh download appear.
            return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(global::BelvaTia.BelvaTia).Assembly.Location), name);
        }

        /// <summary>Waits until the stand-in installer records that it was started from the path.</summary>
        private static bool InstallerStarted(FormDriver ui, string path, int seconds = 30)
        {
            // The log path comes from an environment variable. If it is unset, File.Exists(null)
            // returns false and the wait simply runs out.
            string started = System.Environment.GetEnvironmentVariable("BELVATIA_INSTALLER_LOG");
            // Matching the path followed by "\n" means the recorded line must end with exactly
            // this path, so a recorded path that only begins with it does not count. The file is
            // read again on every poll.
            return ui.WaitFor(() => System.IO.File.Exists(started) && System.IO.File.ReadAllText(started).Contains(path + "\n"), seconds);
        }

        /// <summary>
        /// Runs start-up twice. The first run uses the environment as found and checks the grid,
        /// the branches and the version gate. The second lowers the framework release so that the
        /// missing-framework path downloads and starts its installer.
        /// </summary>
        [Fact]
        public void Start_ChecksTheEnvironmentListsBranchesAndPassesTheVersionGate()
        {
            using (FormDriver ui = new FormDriver())
            {
                // Start-up messages are allowed only if each one mentions NotImplementedException;
                // any other message box fails the test.
                Assert.DoesNotContain(ui.TakeMessages(), m => !m.Contains("NotImplementedException"));
                FormDriver.OnUi(() =>
                {
                    DataGridView grid = ui.Get<DataGridView>("Envi_Set_DataGriViw");
                    // Twenty-five check rows are expected. Later tests address rows 0, 2, 5 to 21,
                    // 23 and 24 by index, so inserting a row shifts them all.
                    Assert.Equal(25, grid.Rows.Count);
                    Assert.Equal("檢查 JrsysMSCrypto.dll", grid.Rows[0].Cells[0].Value);
                    Assert.Equal("尚未安裝", grid.Rows[0].Cells[1].Value);
                    Assert.Equal("尚未設定", grid.Rows[5].Cells[1].Value);
                    // With the default business type (index 1, securities, as FormDriver.LogIn
                    // documents), the branch combo lists two branches.
                    Assert.Equal(new[] { "920-台北", "921-台中" }, ui.Get<ComboBox>("Account_ComBox2").Items.Cast<string>());
                });
                // Index 0 is the offshore type; the branch combo then shows a single different
                // branch, read back through its Text.
                ui.Select("Account_ComBox1", 0);
                Assert.Equal("930-複委託", ui.Text("Account_ComBox2"));
                // The gate compares versions as numbers: 3.0.1.0 is below 10.0.0.0.
                WindowsTests.SetEnv("AppMinVer", "10.0.0.0");
                // checkHelpVer is expected to return false because the program's own version is
                // below the minimum set just before.
                Assert.False(ui.Form.checkHelpVer());
            }
            // A framework 4.0 (release below 4.5's 378389) counts as missing, and its installer is
            // downloaded and started.
            string installer = BesideTheProgram("dotNetFx45.exe");
            // File.Delete does not throw when the file is absent, so this only ensures that an
            // earlier run's copy cannot satisfy the wait.
            System.IO.File.Delete(installer);
            // Writing under HKEY_LOCAL_MACHINE needs the test process to have rights to open the
            // key for writing.
            Microsoft.Win32.RegistryKey ndp = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\", true);
            // The original value is kept so the finally block can put it back even when an
            // assertion throws.
            object release = ndp.GetValue("Release");
            ndp.SetValue("Release", 30319);
            try
            {
                using (FormDriver ui = new FormDriver())
                {
                    Assert.True(InstallerStarted(ui, installer));
                    // Messages have the form "caption|text". The first expected message has an
                    // empty caption and the second has the download caption.
                    List<string> messages = ui.TakeMessages();
                    Assert.Contains("|尚未安裝 .NET Framework 4.5 以上版本", messages);
                    Assert.Contains("檔案下載|.NET Framework 下載完成", messages);
                }
            }
            finally
            {
                ndp.SetValue("Release", release);
                ndp.Close();
            }
        }

        /// <summary>
        /// Logs in with a four-digit account in account mode and checks what the server's answer
        /// fills into the form.
        /// </summary>
        [Fact]
        public void LogIn_ByShortAccount_PadsItShowsTheTabsAccountsAndCertificateStatus()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.TakeMessages();
                // "1234" is padded with zeros to seven digits, "0001234", which is the length the
                // account box allows in account mode.
                ui.LogIn("1234", "abc123");
                Assert.Empty(ui.TakeMessages());
                // After login, six pages replace the two shown before login, and their order is
                // checked as well as their presence.
                Assert.Equal(new[] { "tabPage4", "tabPage5", "tabPage6", "tabPage8", "tabPage7", "tabPage11" }, ui.Pages("Extern_TabControl"));
                Assert.Equal("0001234", ui.Text("Account_Text"));
                Assert.Equal("A123456789", ui.Text("Aply_ID_Tex"));
                Assert.Equal("未知", ui.Text("CertStatus_Status_Tex"));
                FormDriver.OnUi(() =>
                {
                    // Each item joins kind, branch and account number with hyphens; index 2, the
                    // futures account, is the one the password-change test picks.
                    Assert.Equal(new[] { "證-920-0001234", "證-921-0005678", "期-920-0009876" }, ui.Get<ComboBox>("PWD_Net_ComBox").Items.Cast<string>());
                    Assert.Equal(2, ui.Get<ComboBox>("PWD_Mail_ComBox").Items.Count);
                    Assert.Equal("wang@mail.example", ui.Get<TextBox>("PWD_Mail_Text3").Text);
                    Assert.True(ui.Get<Button>("Apply_Btn").Enabled);
                    // Extension is disabled and the list explains that no valid certificate
                    // exists, which matches the unknown certificate status above.
                    Assert.False(ui.Get<Button>("Exten_Date_Btn").Enabled);
                    Assert.Equal("沒有有效憑證可展期", ui.Get<ListBox>("Exten_LisBox").Items[0]);
                });
            }
        }

        [Fact]
        public void LogIn_ByNationalId_TakesItInCapitals()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.TakeMessages();
                // The ID is entered in lower case, and the account box must show it upper-cased
                // after login.
                ui.LogIn("a123456789", "abc123", id: true);
                Assert.Empty(ui.TakeMessages());
                Assert.Equal("A123456789", ui.Text("Account_Text"));
                Assert.Equal("tabPage4", ui.Pages("Extern_TabControl")[0]);
            }
        }

        /// <summary>
        /// Covers two refusals. A wrong password keeps the account and clears the password, while
        /// an unknown account clears the account and returns the form to the pre-login pages.
        /// </summary>
        [Fact]
        public void LogIn_Refused_KeepsTheAccountOnlyForAWrongPassword()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.TakeMessages();
                ui.LogIn("0001234", "wrong1");
                // The error code and its text arrive in one message box, separated by a newline.
                Assert.Equal(new[] { "錯誤|Error Code：20204\n密碼錯誤" }, ui.TakeMessages());
                Assert.Equal("0001234", ui.Text("Account_Text"));
                Assert.Equal("", ui.Text("NetPWD_Text"));

                ui.LogIn("7654321", "abc123");
                Assert.Equal(new[] { "錯誤|Error Code：20201\n查無此帳號" }, ui.TakeMessages());
                Assert.Equal("", ui.Text("Account_Text"));
                Assert.Equal(new[] { "tabPage13", "tabPage11" }, ui.Pages("Extern_TabControl"));
            }
        }

        [Fact]
        public void LogIn_WithLettersOtherThanAsciiOrDigits_IsRefusedBeforeAnyCall()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.TakeMessages();
                // The hyphen makes the account fail the local letters-or-digits check, so the only
                // message is the local one and the account box is emptied.
                ui.LogIn("12-34", "abc123");
                Assert.Equal(new[] { "訊息|請輸入英文或數字" }, ui.TakeMessages());
                Assert.Equal("", ui.Text("Account_Text"));
            }
        }

        /// <summary>
        /// One driver makes the password change and a second driver checks it, so the test relies
        /// on the server keeping the new password between forms.
        /// </summary>
        [Fact]
        public void NetPassword_ChangeIsAcceptedAndTheNewOneLogsIn()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.LogIn("0001234", "abc123");
                ui.TakeMessages();
                // Index 2 is "期-920-0009876" from the account list that the login test expects.
                ui.Select("PWD_Net_ComBox", 2);
                ui.SetText("PWD_Net_Text1", "fut987");
                ui.SetText("PWD_Net_Text2", "fut988");
                ui.SetText("PWD_Net_Text3", "fut988");
                // "56789" is the last five characters of the ID A123456789 that login fills in.
                ui.SetText("Last5ID_Net_Text", "56789");
                ui.Click("PWD_Net_Btn");
                Assert.Equal(new[] { "訊息|網路交易密碼變更成功" }, ui.TakeMessages());
                Assert.Equal("", ui.Text("PWD_Net_Text1"));
            }
            using (FormDriver ui = new FormDriver())
            {
                ui.TakeMessages();
                // The second form logs in by national ID with the new password and must show no
                // message.
                ui.LogIn("a123456789", "fut988", id: true);
                Assert.Empty(ui.TakeMessages());
            }
        }

        /// <summary>
        /// Makes two clicks on one form: the first is refused for the hyphen, the second for
        /// differing entries, and the messages must come back in that order.
        /// </summary>
        [Fact]
        public void NetPassword_NewPasswordsThatDifferOrHoldOtherCharacters_AreRefused()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.LogIn("0001234", "abc123");
                ui.TakeMessages();
                ui.SetText("PWD_Net_Text1", "abc123");
                ui.SetText("PWD_Net_Text2", "abc-124");
                ui.SetText("PWD_Net_Text3", "abc-124");
                ui.Click("PWD_Net_Btn");
                ui.SetText("PWD_Net_Text2", "abc124");
                ui.SetText("PWD_Net_Text3", "abc125");
                ui.Click("PWD_Net_Btn");
                Assert.Equal(new[] { "訊息|請輸入英文或數字", "訊息|兩次輸入的密碼不同" }, ui.TakeMessages());
                // The confirmation box is emptied after a refusal.
                Assert.Equal("", ui.Text("PWD_Net_Text3"));
            }
        }

        [Fact]
        public void VoicePassword_ChangeChecksTheIdAndThenChangesIt()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.LogIn("0001234", "abc123");
                ui.TakeMessages();
                // The fields are filled again on each pass, so each attempt starts from the same
                // inputs whatever the form cleared after the previous one.
                ui.Select("PWD_Sound_ComBox", 1);
                foreach (string last5 in new[] { "11111", "56789" })
                {
                    ui.SetText("PWD_Sound_Text1", "5678");
                    ui.SetText("PWD_Sound_Text2", "8765");
                    ui.SetText("PWD_Sound_Text3", "8765");
                    ui.SetText("Last5ID_Sound_Text", last5);
                    ui.Click("PWD_Sound_Btn");
                }
                // "11111" is refused as a wrong ID tail, and "56789" then succeeds, in that order.
                Assert.Equal(new[] { "錯誤|身分證後五碼錯誤", "訊息|語音密碼變更成功" }, ui.TakeMessages());
            }
        }

        [Fact]
        public void FirstLogIn_AsksForANewPasswordAndLogsOutAfterIt()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.TakeMessages();
                // businessType 0 selects the offshore type; account "2222" with this password gets
                // the first-login prompt instead of the usual pages.
                ui.LogIn("2222", "new222", businessType: 0);
                Assert.Equal(new[] { "訊息|首次登入，請先變更網路交易密碼" }, ui.TakeMessages());
                // Only the password page and tabPage11 remain until the password is changed.
                Assert.Equal(new[] { "tabPage7", "tabPage11" }, ui.Pages("Extern_TabControl"));
                ui.SetText("PWD_Net_Text1", "new222");
                ui.SetText("PWD_Net_Text2", "new333");
                ui.SetText("PWD_Net_Text3", "new333");
                ui.SetText("Last5ID_Net_Text", "56789");
                ui.Click("PWD_Net_Btn");
                Assert.Equal(new[] { "訊息|密碼變更成功，請以新密碼重新登入" }, ui.TakeMessages());
                // After the change the form logs out and returns to the two pages shown before
                // login.
                Assert.Equal(new[] { "tabPage13", "tabPage11" }, ui.Pages("Extern_TabControl"));
            }
        }

        [Fact]
        public void ConnectionCheck_LightsTheStandInsPingsAndPortsGreen()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Click("Check_Conet_Btn");
                // Waits up to 60 seconds. Both conditions must hold: the background worker has
                // finished, and the last port light has an image.
                Assert.True(ui.WaitFor(() => !ui.Get<System.ComponentModel.BackgroundWorker>("BK1").IsBusy && ui.Get<PictureBox>("Check_Conet_Light2_5").Image != null, 60));
                FormDriver.OnUi(() =>
                {
                    // Passes when the connection group box is visible or the environment grid is
                    // hidden, so either way the check result is shown in place of the grid.
                    Assert.True(ui.Get<GroupBox>("Check_Conet_GruBox2").Visible || !ui.Get<DataGridView>("Envi_Set_DataGriViw").Visible);
                    // There are three lights in the first row and five in the second; the test
                    // name calls them pings and ports.
                    foreach (string light in new[] { "1_1", "1_2", "1_3", "2_1", "2_2", "2_3", "2_4", "2_5" })
                    {
                        Bitmap image = (Bitmap)ui.Get<PictureBox>("Check_Conet_Light" + light).Image;
                        // Only the pixel at (5,5) is compared, by ARGB value, so each light's
                        // image must be lime green at that point.
                        Assert.Equal(Color.LimeGreen.ToArgb(), image.GetPixel(5, 5).ToArgb());
                    }
                });
            }
        }

        /// <summary>
        /// Covers three runs. The first sets up from a missing SecureProtocols value, the second
        /// has TLS 1.3 and 1.2 set but not 1.1, and the third registers a component path that
        /// points to an older file.
        /// </summary>
        [Fact]
        public void EnvironmentSetup_SetsIeAndTlsRegistersTheComponentAndDownloadsIt()
        {
            // The DLL is deleted so that the later wait proves setup downloaded it again.
            string dll = BesideTheProgram("JrsysMSCrypto.dll");
            System.IO.File.Delete(dll);
            // IE's SecureProtocols may be absent: setup then turns on TLS 1.1 and 1.2 alone.
            using (Microsoft.Win32.RegistryKey settings = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", true))
                settings.DeleteValue("SecureProtocols");
            using (FormDriver ui = new FormDriver())
            {
                ui.Click("Envi_Set_Btn");
                FormDriver.OnUi(() =>
                {
                    DataGridView grid = ui.Get<DataGridView>("Envi_Set_DataGriViw");
                    Assert.Equal(new object[] { "檢查 JrsysMSCrypto.dll", "已安裝最新版" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value });
                    Assert.Equal("已加入", grid.Rows[2].Cells[1].Value);
                    // Rows 5 through 21, seventeen in all, must read as set.
                    for (int i = 5; i < 22; i++)
                        Assert.Equal("已設定", grid.Rows[i].Cells[1].Value);
                    Assert.Equal(new object[] { "啟用 TLS 1.1", "已設定", "啟用 TLS 1.2", "已設定" },
                        new[] { grid.Rows[23].Cells[0].Value, grid.Rows[23].Cells[1].Value, grid.Rows[24].Cells[0].Value, grid.Rows[24].Cells[1].Value });
                });
                // Setup registers the component's type library under the current user, pointing at
                // the fixed C:\BelvaTia path.
                Assert.Equal(@"C:\BelvaTia\JrsysMSCrypto.dll", Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Classes\TypeLib\{0DEE7654-5528-48D2-9AF0-EBB88FC36644}\1.0\0\win32", "", null));
                // The Length > 0 check avoids accepting the file after it has been created but
                // before it has been written.
                Assert.True(ui.WaitFor(() => System.IO.File.Exists(dll) && new System.IO.FileInfo(dll).Length > 0));
                Assert.Equal("1.0.0.10", System.Diagnostics.FileVersionInfo.GetVersionInfo(dll).FileVersion);
            }
            // 2560 is 0xA00, made of the SecureProtocols bits 0x200 (TLS 1.1) and 0x800 (TLS 1.2);
            // the value is checked after the form is disposed.
            Assert.Equal(2560, Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings", "SecureProtocols", null));
            // TLS 1.3's bit (0x2000) is not read as TLS 1.1, and TLS turned off while the program
            // runs is turned on again.
            string ieSettings = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\";
            // 0x2800 is 0x2000 (TLS 1.3) plus 0x800 (TLS 1.2) with 0x200 clear, so TLS 1.1 must
            // read as not set.
            Microsoft.Win32.Registry.SetValue(ieSettings, "SecureProtocols", 0x2800);
            using (FormDriver ui = new FormDriver())
            {
                FormDriver.OnUi(() => Assert.Equal("尚未設定", ui.Get<DataGridView>("Envi_Set_DataGriViw").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "啟用 TLS 1.1").Cells[1].Value));
                // The value is zeroed while the form runs, after start-up has read it, and setup
                // must write 0xA00 back.
                Microsoft.Win32.Registry.SetValue(ieSettings, "SecureProtocols", 0);
                ui.Click("Envi_Set_Btn");
            }
            Assert.Equal(2560, Microsoft.Win32.Registry.GetValue(ieSettings, "SecureProtocols", null));
            // The version is read from the registered path, here an older copy elsewhere.
            string typeLib = @"HKEY_CURRENT_USER\SOFTWARE\Classes\TypeLib\{0DEE7654-5528-48D2-9AF0-EBB88FC36644}\1.0\0\win32";
            // The older copy goes in its own temp folder so that the DLL beside the program is
            // left alone.
            string older = System.IO.Path.Combine(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "older-jrsys")).FullName, "JrsysMSCrypto.dll");
            // The test assembly, copied under the component's name, gives the program a file with
            // another version to read from the registered path.
            System.IO.File.Copy(typeof(ServerTests).Assembly.Location, older, true);
            Microsoft.Win32.Registry.SetValue(typeLib, "", older);
            try
            {
                // The first row reports that the version is too old and asks for environment
                // setup.
                using (FormDriver ui = new FormDriver())
                    FormDriver.OnUi(() => Assert.Equal("版本過舊，請執行環境設定", ui.Get<DataGridView>("Envi_Set_DataGriViw").Rows[0].Cells[1].Value));
            }
            finally
            {
                // The registration is reset to the path that setup writes, even when the assertion
                // fails.
                Microsoft.Win32.Registry.SetValue(typeLib, "", @"C:\BelvaTia\JrsysMSCrypto.dll");
            }
        }

        /// <summary>
        /// Makes two downloads on one form. The first succeeds and starts the downloaded installer;
        /// the second, from a missing URL, fails. Each ends with the buttons restored.
        /// </summary>
        [Fact]
        public void ShowMyPC_DownloadsWithProgressStartsTheInstallerThenRestoresTheButtons()
        {
            string file = BesideTheProgram("ShowMyPC3010.exe");
            System.IO.File.Delete(file);
            using (FormDriver ui = new FormDriver())
            {
                // The button's height is taken before the click because it changes during the
                // download, and the wait compares against this value.
                int height = 0;
                FormDriver.OnUi(() => height = ui.Get<Button>("ShowMyPC_Btn").Height);
                ui.TakeMessages();
                ui.Click("ShowMyPC_Btn");
                // The other download button is disabled while the first download runs.
                FormDriver.OnUi(() => Assert.False(ui.Get<Button>("TeamViewer_Btn").Enabled));
                Assert.True(ui.WaitFor(() => ui.Get<Button>("ShowMyPC_Btn").Height == height && ui.Get<Button>("ShowMyPC_Btn").Enabled && ui.Get<Button>("TeamViewer_Btn").Enabled));
                // Exactly one message, the download-done one, comes before the installer check.
                Assert.Equal(new[] { "檔案下載|ShowMyPC 下載完成" }, ui.TakeMessages());
                // The downloaded file is the stand-in installer, which records where it was started.
                Assert.True(InstallerStarted(ui, file, 10));

                // A failed download says so and gives the buttons back.
                WindowsTests.SetEnv("ShowMyPCURL", "https://www.downloads.example/download/missing.exe");
                // The second click uses the URL set just before, which the server does not serve.
                ui.Click("ShowMyPC_Btn");
                Assert.True(ui.WaitFor(() => ui.Get<Button>("ShowMyPC_Btn").Height == height && ui.Get<Button>("ShowMyPC_Btn").Enabled && ui.Get<Button>("TeamViewer_Btn").Enabled));
                // The failure message quotes the URL that could not be downloaded.
                Assert.Equal(new[] { "檔案下載|無法從下列路徑下載檔案：https://www.downloads.example/download/missing.exe" }, ui.TakeMessages());
            }
        }
    }
}
