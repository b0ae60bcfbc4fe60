using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BelvaTia.Tests
{
    /// <summary>
    /// The jobs that end in a piece of Windows, through its stand-in in stubs/windows: the clock,
    /// the certificate import wizard and the browser.
    /// </summary>
    [Collection("UI")]
    public class WindowsTests
    {
        /// <summary>
        /// GetField without binding flags finds only public fields, and the null target means the
        /// field must be static. A misspelled name makes GetField return null, so SetValue throws.
        /// </summary>
        internal static void SetEnv(string field, object value)
        {
            typeof(global::BelvaTia.BelvaTia).Assembly.GetType("BelvaTia.Env").GetField(field).SetValue(null, value);
        }

        private static string[] Lines(string variable)
        {
            string file = Environment.GetEnvironmentVariable(variable);
            // An unset variable or a missing file gives an empty array, so a count taken before
            // the first write is 0.
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        [Fact]
        public void TimeSync_SetsTheClockFromTheTimeServer_AndWarnsWhenBothFail()
        {
            using (FormDriver ui = new FormDriver())
            {
                // Counting first lets the test pass no matter how many lines earlier tests
                // appended.
                int before = Lines("BELVATIA_CLOCK_FILE").Length;
                // Draining pending messages means the later assertion sees only what the failing
                // click produced.
                ui.TakeMessages();
                ui.Click("Set_Time_Btn");
                string[] set = Lines("BELVATIA_CLOCK_FILE");
                Assert.Equal(before + 1, set.Length);
                DateTime time = DateTime.ParseExact(set[before], "yyyy-MM-dd HH:mm:ss.fff", null);
                // The written time is compared with UtcNow within ±30 seconds.
                Assert.InRange((time - DateTime.UtcNow).TotalSeconds, -30, 30);

                // Names under .invalid never resolve, so both servers fail.
                SetEnv("TimeServer1", "time1.invalid");
                SetEnv("TimeServer2", "time2.invalid");
                ui.Click("Set_Time_Btn");
                Assert.Equal(new[] { "錯誤|無法連線到時間伺服器" }, ui.TakeMessages());
                // A failed sync must append no clock line and must leave the button enabled.
                Assert.Equal(before + 1, Lines("BELVATIA_CLOCK_FILE").Length);
                Assert.True(ui.Get<Button>("Set_Time_Btn").Enabled);
            }
        }

        [Fact]
        public void Import_OfAnExportedPfx_ListsIt_AndAWrongPasswordIsRefused()
        {
            // The test expects the export to put "import-h" on the Desktop with a .pfx extension
            // added.
            string pfx = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "import-h.pfx");
            string serial;
            using (FormDriver ui = new FormDriver())
            {
                CertificateTests.Apply(ui, "0008888", "pass6");
                serial = ui.Text("CertStatus_SN_Tex");
                ui.SetText("Export_Expor_Path_Text", "import-h");
                ui.SetText("Export_Export_Pwd_Text1", "pfx6");
                ui.SetText("Export_Export_Pwd_Text2", "pfx6");
                ui.Click("Export_Export_OK_Btn");
            }
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            // Indexing [0] throws if the serial is missing, which also proves the export left the
            // certificate in the store.
            store.Remove(store.Certificates.Find(X509FindType.FindBySerialNumber, serial, false)[0]);
            store.Close();
            using (FormDriver ui = new FormDriver())
            {
                ui.TakeMessages();
                ui.SetText("Export_Impor_Path_Text", pfx);
                ui.SetText("Export_Import_Pwd_Text", "wrong");
                ui.Click("Export_Import_OK_Btn");
                ui.SetText("Export_Impor_Path_Text", pfx);
                ui.SetText("Export_Import_Pwd_Text", "pfx6");
                ui.Click("Export_Import_OK_Btn");
                // The wrong password must be refused before the right one succeeds, and each
                // attempt must raise exactly one message.
                Assert.Equal(new[] { "錯誤|密碼錯誤或檔案無法讀取", "訊息|憑證匯入成功" }, ui.TakeMessages());
                FormDriver.OnUi(() =>
                {
                    bool listed = false;
                    foreach (DataGridViewRow row in ui.Get<DataGridView>("ImportExport_DataGriViw").Rows)
                        listed |= serial.Equals(row.Cells[1].Value);
                    Assert.True(listed);
                });
            }
            store.Open(OpenFlags.ReadOnly);
            // HasPrivateKey shows the key came back with the certificate, not just the public
            // part.
            Assert.True(store.Certificates.Find(X509FindType.FindBySerialNumber, serial, false)[0].HasPrivateKey);
            store.Close();
        }

        [Fact]
        public void DownloadLinks_HandTheirUrlsToTheBrowser_AndAnEmptyLinkSaysSo()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.TakeMessages();
                ui.Click("DLJava");
                ui.Click("DL_LSR");
                ui.Click("QA_Http_Btn");
                string[] expected =
                {
                    "https://www.downloads.example/download/jre-windows-i586.exe",
                    "https://www.downloads.example/download/JrsysSecurityTool.exe",
                    "https://www.tradeportal.example/ctsweb/QA.asp"
                };
                // The browser log may be written after Click returns, so this polls up to 100
                // times at 100 ms, about ten seconds, before asserting.
                for (int i = 0; i < 100 && !Array.TrueForAll(expected, u => Array.IndexOf(Lines("BELVATIA_BROWSER_LOG"), u) >= 0); i++)
                    Thread.Sleep(100);
                Assert.All(expected, u => Assert.Contains(u, Lines("BELVATIA_BROWSER_LOG")));

                FormDriver.OnUi(() =>
                {
                    DataGridView grid = ui.Get<DataGridView>("Envi_Set_DataGriViw");
                    grid.CurrentCell = grid.Rows[22].Cells[1];
                    Assert.Equal("本機安控元件", grid.CurrentRow.Cells[0].Value);
                    // OnCellContentClick is protected, so it is invoked by reflection to raise
                    // CellContentClick as a click on row 22, column 1 would.
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 22) });
                });
                // The grid link opens the same tool URL as DL_LSR, so success is a second copy of
                // it in the log.
                for (int i = 0; i < 100 && Array.FindAll(Lines("BELVATIA_BROWSER_LOG"), u => u == expected[1]).Length < 2; i++)
                    Thread.Sleep(100);
                Assert.Equal(2, Array.FindAll(Lines("BELVATIA_BROWSER_LOG"), u => u == expected[1]).Length);

                // An array of three nulls stands for links that were never configured.
                SetEnv("JrsysLSRURL", new string[3]);
                ui.Click("DL_LSR");
                Assert.Equal(new[] { "錯誤|未設定下載連結" }, ui.TakeMessages());
            }
        }
    }
}
