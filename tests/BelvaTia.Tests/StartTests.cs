/*
 * Checks the main form as it first opens, the switch of the login layout between account mode and
 * national-ID mode, and the language button. The language checks compare each control against the
 * program's own "BelvaTia.Lang" resource table for the culture, so they follow any text changes
 * made there.
 */
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace BelvaTia.Tests
{
    [Collection("UI")]
    public class StartTests
    {
        /// <summary>
        /// Looks up strings by control field name and culture. GetString returns null for a name
        /// the table lacks, and the language test skips such names.
        /// </summary>
        private static readonly ResourceManager Lang = new ResourceManager("BelvaTia.Lang", typeof(global::BelvaTia.BelvaTia).Assembly);

        [Fact]
        public void Start_OpensInChineseWithVersionTitleLoginTabsAndComputerInfo()
        {
            using (FormDriver ui = new FormDriver())
            {
                string version = FileVersionInfo.GetVersionInfo(typeof(global::BelvaTia.BelvaTia).Assembly.Location).FileVersion;
                FormDriver.OnUi(() =>
                {
                    Assert.Equal("小特助 ( " + version.Substring(0, version.LastIndexOf('.', version.LastIndexOf('.') - 1)) + " )", ui.Form.Text);
                    // Before login only the login page and tabPage11 exist.
                    Assert.Equal(new[] { "tabPage13", "tabPage11" }, ui.Get<TabControl>("Extern_TabControl").TabPages.Cast<TabPage>().Select(p => p.Name));
                    Assert.Equal("帳號登入", ui.Get<RadioButton>("Account_RaBox").Text);
                });
                string info = ui.Text("PC_Info_Label");
                // The info label must carry the string 11.0.9600, the host name and the processor
                // name read from the registry.
                Assert.Contains("11.0.9600", info);
                Assert.Contains(Dns.GetHostName(), info);
                Assert.Contains((string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString", null), info);
            }
        }

        [Fact]
        public void IdMode_MovesLoginRowsUpAndAccountModeRestoresThem()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Click("ID__RaBox");
                FormDriver.OnUi(() =>
                {
                    // ID mode moves each login row up 54 pixels, for example the ID label from 129
                    // to 75 and the button from 214 to 160, and it shrinks the group box from 278
                    // to 224.
                    Assert.Equal(new Point(40, 75), ui.Get<Label>("ID_Lal").Location);
                    Assert.Equal(71, ui.Get<TextBox>("Account_Text").Top);
                    Assert.Equal(108, ui.Get<Label>("PassWord_Lal").Top);
                    Assert.Equal(105, ui.Get<TextBox>("NetPWD_Text").Top);
                    Assert.Equal(134, ui.Get<Label>("Msg_Lab").Top);
                    Assert.Equal(160, ui.Get<Button>("Log_In_Btn").Top);
                    Assert.Equal(224, ui.Get<GroupBox>("Account_GruBox").Height);
                    // The account box takes 10 characters in ID mode and 7 in account mode.
                    Assert.Equal(10, ui.Get<TextBox>("Account_Text").MaxLength);
                });
                ui.SetText("Account_Text", "A123456789");
                ui.Click("Account_RaBox");
                FormDriver.OnUi(() =>
                {
                    Assert.Equal(129, ui.Get<Label>("ID_Lal").Top);
                    Assert.Equal(125, ui.Get<TextBox>("Account_Text").Top);
                    Assert.Equal(214, ui.Get<Button>("Log_In_Btn").Top);
                    Assert.Equal(278, ui.Get<GroupBox>("Account_GruBox").Height);
                    Assert.Equal(7, ui.Get<TextBox>("Account_Text").MaxLength);
                    // Switching back to account mode clears the ID typed in ID mode.
                    Assert.Equal("", ui.Get<TextBox>("Account_Text").Text);
                });
            }
        }

        [Fact]
        public void LanguageButton_RelabelsEveryControlFromTheChosenTable()
        {
            using (FormDriver ui = new FormDriver())
            {
                // The form starts in Chinese, so the first click switches to en-US and the second
                // switches back to zh-TW.
                foreach (string lang in new[] { "en-US", "zh-TW" })
                {
                    ui.Click("Language_Btn");
                    CultureInfo culture = new CultureInfo(lang);
                    FormDriver.OnUi(() =>
                    {
                        int compared = 0;
                        foreach (FieldInfo field in typeof(global::BelvaTia.BelvaTia).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                        {
                            Control control = field.GetValue(ui.Form) as Control;
                            string expected = Lang.GetString(field.Name, culture);
                            // Tab pages and Exten_GruBox are left out of the field loop; tab pages
                            // are checked by index below.
                            if (control == null || expected == null || control is TabPage || field.Name == "Exten_GruBox")
                                continue;
                            // The field name is added to both sides so that a failure shows which
                            // control differs.
                            Assert.Equal(field.Name + "=" + expected, field.Name + "=" + control.Text);
                            compared++;
                        }
                        // More than 100 matches are required, so a lookup that fails for every
                        // name cannot pass with nothing compared.
                        Assert.True(compared > 100, compared.ToString());
                        TabControl pages = ui.Get<TabControl>("tabControl1_3");
                        // The first three pages use the keys tabControl1_0 to tabControl1_2.
                        for (int i = 0; i < 3; i++)
                            Assert.Equal(Lang.GetString("tabControl1_" + i, culture), pages.TabPages[i].Text);
                        Assert.Equal(Lang.GetString("Extern_TabCtl_Tab_Login", culture), ui.Get<TabPage>("tabPage13").Text);
                        Assert.Equal(Lang.GetString("Envi_Set_DataGriViw_Colum_0", culture), ui.Get<DataGridView>("Envi_Set_DataGriViw").Columns[0].HeaderText);
                        Assert.StartsWith(Lang.GetString("MainHeadText", culture) + " ( ", ui.Form.Text);
                    });
                }
            }
        }
    }
}
