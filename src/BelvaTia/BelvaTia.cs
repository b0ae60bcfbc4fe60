/*
 * The main window of a desktop help tool for certificates and the local environment. Field
 * initializers run first, so the computed fields, the COM types and the static SID and download
 * folder are filled in before the constructor body. The constructor then builds the controls, runs
 * its setup calls in a fixed order, and ends the process if the running build is older than the
 * configured minimum. The layout fields keep designer positions so the two login modes can switch
 * the group box between a tall and a short form. The two download buttons pass their target
 * through the shared FileLink and OpenFilePath fields into HoldDownLoadBtn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Net.Mail;
using System.Resources;
using System.Xml.Serialization;
using System.Web.Security;
using System.Security.Principal;
using System.Security.AccessControl;
using Microsoft.Win32.SafeHandles;
using log4net;
using log4net.Config;
namespace BelvaTia
{
    public partial class BelvaTia : Form
    {
        /// <summary>
        /// Value for the dwSubjectChoice field of CRYPTUI_WIZ_IMPORT_SRC_INFO, which names a file
        /// in pwszFileName as the source to import.
        /// </summary>
        public const int
         CRYPTUI_WIZ_IMPORT_SUBJECT_FILE = 0x01;
        /// <summary>
        /// Key flag for the import wizard that lets the imported private key be exported again
        /// later.
        /// </summary>
        public const int CRYPT_EXPORTABLE = 0x00000001;
        /// <summary>
        /// Zero, so no user-protection bit is added when it is combined into the flags.
        /// </summary>
        public const int CRYPT_USER_PROTECTED = 0x00000000;
        /// <summary>
        /// Flag for CryptUIWizImport that runs the import without showing the wizard's dialogs.
        /// </summary>
        public const int
         CRYPTUI_WIZ_NO_UI = 0x0001;
        /// <summary>
        /// Resolved once for each form through TypeFromProgID and may be null when the ProgID is
        /// neither registered nor found as a class, so code that creates instances from it has to
        /// allow for null.
        /// </summary>
        private Type CertTool = TypeFromProgID("JrsysMSCrypto.jrsysMSCapi");
        private Type CspTool = TypeFromProgID("JrsysMSCrypto.jrsysMSCsp");

        string Account = "";
        string NetPWD = "";
        string ApplyFile = "";
        /// <summary>
        /// Evaluated as a field initializer, so it runs before InitializeComponent and before any
        /// control exists.
        /// </summary>
        string UserOSBit = Query64or32Sym();
        string XMLErrorMsg = "";

        string[,] ClientCert = new string[5, 100];
        string TWCACertCN = "Cymeno Securities";
        string CHTCertCN = "LANSAZO Securities";

        string[,] SilverLight3264 = new string[2, 2];
        string[] Java3264 = new string[2];
        string DesktopPath = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        /// <summary>
        /// Also computed during field initialization, once for each form instance.
        /// </summary>
        string GoogleToolBarVer = GoogleToolBarMaxVer();
        int DllDownLoadingItem;
        private const string DesEncryKey = "CHANGEME";
        bool CheckDownloading;
        bool WaitServer;
        int PortTestTime;

        /// <summary>
        /// One logger shared by all instances, named after this type.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(BelvaTia));

        // for Account_GruBox & Apply_GruBox
        int Account_GruBox_W;
        int Account_GruBox_H;

        /// <summary>
        /// Designer positions recorded once in the constructor. Account mode puts the controls back
        /// at exactly these points, and ID mode derives its shifted points from them, so they have
        /// to keep the original layout values.
        /// </summary>
        int ID_Lal_x;
        int ID_Lal_y;
        int Account_Text_x;
        int Account_Text_y;

        int PassWord_Lal_x;
        int PassWord_Lal_y;
        int NetPWD_Text_x;
        int NetPWD_Text_y;

        int Msg_Lab_x;
        int Msg_Lab_y;

        int Log_In_Btn_x;
        int Log_In_Btn_y;

        // for Other
        int ShowMyPC_Btn_H;
        /// <summary>
        /// Original heights of the two download buttons, kept because HoldDownLoadBtn shrinks the
        /// clicked button by the progress bar's height.
        /// </summary>
        int TeamViewer_Btn_H;

        // for Extern_GruBox && Exten_GruBox
        int Apply_GruBox_H;
        /// <summary>
        /// Heights recorded in the constructor right after the designer layout is built.
        /// </summary>
        int Exten_GruBox_H;

        // for Recover_Cert_GruBox && Update_Cert_GruBox
        int groupBox1_H;


        // for Exten_LisBox
        int Exten_LisBox_y;

        // for Apply_Msg_LisBox
        int Apply_Msg_LisBox_y;

        string ApplyUrl = "";
        string Applyrtn = "";
        string ExtenUrl = "";
        string Extenrtn = "";

        /// <summary>
        /// Both download click handlers set these two fields just before calling HoldDownLoadBtn,
        /// so they always hold the most recently requested download.
        /// </summary>
        string FileLink = "";
        string OpenFilePath = "";

        /// <summary>
        /// Key-generation settings: providerType 1 is the full RSA provider type that this Enhanced
        /// provider belongs to, and keyLen is in bits.
        /// </summary>
        string providerName = "Microsoft Enhanced Cryptographic Provider v1.0";
        int protectFlag;
        int providerType = 1;
        int keySpec = 1;//1 exchange 2 for sign
        int exportFlag = 1;
        int digestAlgId;
        int keyLen = 2048;
        int keyFlag = 1;
        /// <summary>
        /// Distinguished name in comma-separated attribute form. The inner OU value is quoted
        /// because it contains a comma.
        /// </summary>
        string subjectDN = "C=TW,O=Public Certification Authority,O=Certificate Service Provider,OU=\"LANSAZO Securities Co.,Ltd\",OU=RA-LANSAZO Securities RA-EC";
        string containerName = "";

        int[] protocolArray = new int[5];
        int[] LSRArray = new int[2];
        /// <summary>
        /// Looks up strings in the "BelvaTia.Lang" resources embedded in this assembly, using the
        /// current UI culture. GetString returns null for a key it does not find.
        /// </summary>
        static ResourceManager ResursFile = new ResourceManager("BelvaTia.Lang", typeof(BelvaTia).Assembly);
        // The program's own folder, where downloads go and whose BelvaTia.exe gives the version.
        static string DownLoadPath = System.IO.Path.GetDirectoryName(typeof(BelvaTia).Assembly.Location) + System.IO.Path.DirectorySeparatorChar;
        /// <summary>
        /// A static initializer, so it runs once when the type is first used, before any form is
        /// created.
        /// </summary>
        static string UserSID = GetUserSID();

        private IContainer components;
        private TabPage tabPage9;
        private SaveFileDialog saveFileDialog1;
        private PictureBox pictureBox1;
        private Label label2;
        private Button Language_Btn;
        private BackgroundWorker BK1;
        private BackgroundWorker ApplyBK;
        private BackgroundWorker ExtenBK;
        private TabPage tabPage3;
        private Button DL_SilverLight;
        private Button DLJava;
        private Button TeamViewer_Btn;
        private ProgressBar progressBar;
        private GroupBox groupBox3;
        private Label PC_Info_Tag_Label;
        private Label PC_Info_Label;
        private Button ShowMyPC_Btn;
        private Button Clear_Cokie_Btn;
        private Button Set_Browser_Btn;
        private Button QA_Http_Btn;
        private Button Clear_Temp_Btn;
        private TabPage tabPage2;
        private TabControl Extern_TabControl;
        private TabPage tabPage4;
        private GroupBox groupBox2;
        private Label cert_reload_note;
        private ListBox CertStatus_LisBox;
        private DataGridView CertStatus_Set_DataGriViw;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private TextBox CertStatus_Status_Tex;
        private TextBox CertStatus_Date_Tex;
        private TextBox CertStatus_SN_Tex;
        private TextBox CertStatus_CN_Tex;
        private Label CertStatus_Status_Lab;
        private Label CertStatus_Date_Lab;
        private Label CertStatus_SN_Lab;
        private Label CertStatus_CN_Lab;
        private Button Install_Cer_Btn;
        private TabPage tabPage5;
        private GroupBox Apply_GruBox;
        private ListBox Apply_Msg_LisBox;
        private ProgressBar Apply_progressBar;
        private GroupBox Apply_Export_GruBox;
        private Button Apply_Export_OK_Btn;
        private Button Apply_Export_Path_Btn;
        private TextBox Apply_Export_PWD_Text2;
        private TextBox Apply_Export_PWD_Text;
        private TextBox Apply_Export_Path_Text;
        private Label Apply_Export_PWD_Lab2;
        private Label Apply_Export_PWD_Lab1;
        private Label Apply_Export_Path_Lab1;
        private TextBox Apply_Date_Tex;
        private TextBox Apply_SN_Tex;
        private TextBox Apply_CN_Tex;
        private Label Apply_Date_Lab;
        private Label Apply_SN_Lab;
        private TextBox Aply_ID_Tex;
        private Label Apply_CN_Lab;
        private Button Apply_Btn;
        private TextBox Aply_CertPWD_Tex;
        private Label Aply_CertPWD_Lab;
        private Label Aply_Account_Lab1;
        private TabPage tabPage6;
        private GroupBox Exten_GruBox;
        private ListBox Exten_LisBox;
        private ProgressBar Exten_progressBar;
        private TextBox Exten_PWD_Tex;
        private Label Exten_PWD_Lab;
        private GroupBox Exten_Export_GruBox;
        private Button Exten_Export_OK_Btn;
        private Button Exten_Export_Path_Btn;
        private TextBox Exten_Export_PWD_Text2;
        private TextBox Exten_Export_PWD_Text;
        private TextBox Exten_Export_Path_Text;
        private Label Exten_Export_PWD_Lab2;
        private Label Exten_Export_PWD_Lab1;
        private Label Exten_Export_Path_Lab1;
        private Label Exten_Lab;
        private TextBox Exten_Date_Tex;
        private TextBox Exten_SN_Tex;
        private TextBox Exten_CN_Tex;
        private Label Exten_Date_Lab;
        private Label Exten_SN_Lab;
        private Label Exten_CN_Lab;
        private Button Exten_Date_Btn;
        private TabPage tabPage10;
        private GroupBox Update_Cert_GruBox;
        private GroupBox Update_Cert_GruBox2;
        private Button Update_Cert_Btn;
        private Label Update_PWD_Lab3;
        private TextBox Update_PWD2_Tex;
        private TextBox Update_PWD1_Tex;
        private Label Update_PWD_Lab2;
        private Label Update_PWD_Lab1;
        private TextBox Update_Status_Tex;
        private TextBox Update_Date_Tex;
        private TextBox Update_SN_Tex;
        private TextBox Update_CN_Tex;
        private Label Update_Status_Lab;
        private Label Update_Date_Lab;
        private Label Update_SN_Lab;
        private Label Update_CN_Lab;
        private TabPage tabPage8;
        private GroupBox groupBox1;
        private ListBox Test_Cert_LisBox;
        private TextBox Test_Status_Tex;
        private TextBox Test_Date_Tex;
        private TextBox Test_SN_Tex;
        private TextBox Test_CN_Tex;
        private Label Test_Status_Lab;
        private Label Test_Date_Lab;
        private Label Test_SN_Lab;
        private Label Test_CN_Lab;
        private Button Test_Cert_Btn;
        private TabPage tabPage7;
        private GroupBox PWD_Mail_GruBox;
        private TextBox PWD_Mail_Text3;
        private Label PWD_Mail_Lab4;
        private Label PWD_Mail_Lab1;
        private ComboBox PWD_Mail_ComBox;
        private Label PWD_Mail_Lab3;
        private TextBox PWD_Mail_Text2;
        private Button PWD_Mail_Btn;
        private Label PWD_Mail_Lab2;
        private TextBox PWD_Mail_Text1;
        private GroupBox PWD_Sound_GruBox;
        private TextBox PWD_Sound_Text1;
        private Label PWD_Sound_Lab2;
        private TextBox Last5ID_Sound_Text;
        private Label PWD_Sound_Lab5;
        private ComboBox PWD_Sound_ComBox;
        private Label PWD_Sound_Lab1;
        private Button PWD_Sound_Btn;
        private Label PWD_Sound_Lab6;
        private Label PWD_Sound_Lab4;
        private Label PWD_Sound_Lab3;
        private TextBox PWD_Sound_Text3;
        private TextBox PWD_Sound_Text2;
        private GroupBox PWD_Net_GruBox;
        private TextBox Last5ID_Net_Text;
        private Label PWD_Net_Lab5;
        private TextBox PWD_Net_Text1;
        private Label PWD_Net_Lab2;
        private Button PWD_Net_Btn;
        private Label PWD_Net_Lab6;
        private ComboBox PWD_Net_ComBox;
        private TextBox PWD_Net_Text3;
        private Label PWD_Net_Lab3;
        private TextBox PWD_Net_Text2;
        private Label PWD_Net_Lab4;
        private Label PWD_Net_Lab1;
        private TabPage tabPage13;
        private GroupBox Account_GruBox;
        private ComboBox Account_ComBox2;
        private ComboBox Account_ComBox1;
        private Label Company_Lab;
        private Label BusinessType_Lab;
        private Label Msg_Lab;
        private Label ID_Lal;
        private TextBox NetPWD_Text;
        private TextBox Account_Text;
        private Button Log_In_Btn;
        private Label PassWord_Lal;
        private Label Account_Lal;
        private RadioButton ID__RaBox;
        private RadioButton Account_RaBox;
        private TabPage tabPage11;
        private GroupBox Export_GruBox;
        private GroupBox Export_Import_GruBox;
        private Button Export_Import_Path_Btn;
        private TextBox Export_Import_Pwd_Text;
        private TextBox Export_Impor_Path_Text;
        private Label Export_Import_Pwd_Lab;
        private Label Export_Impor_Path_Lab;
        private Button Export_Import_OK_Btn;
        private GroupBox Export_Export_GruBox;
        private Button Export_Export_Path_Btn;
        private TextBox Export_Export_Pwd_Text2;
        private TextBox Export_Export_Pwd_Text1;
        private TextBox Export_Expor_Path_Text;
        private Label Export_Export_Pwd_Lab2;
        private Label Export_Export_Pwd_Lab1;
        private Label Export_Expor_Path_Lab;
        private Button Export_Export_OK_Btn;
        private DataGridView ImportExport_DataGriViw;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private TextBox Export_Status_Tex;
        private TextBox Export_Date_Tex;
        private TextBox Export_SN_Tex;
        private TextBox Export_CN_Tex;
        private Label Export_Status_Lab;
        private Label Export_Date_Lab;
        private Label Export_SN_Lab;
        private Label Export_CN_Lab;
        private TabPage tabPage1;
        private GroupBox Set_Envi_GruBox;
        private GroupBox Check_Conet_GruBox2;
        private Label Check_Conet_Lab3_3;
        private Label Check_Conet_Lab3_2;
        private Label Check_Conet_Lab3_1;
        private PictureBox Check_Conet_Light3_3;
        private PictureBox Check_Conet_Light3_2;
        private PictureBox Check_Conet_Light3_1;
        private PictureBox Check_Conet_Light2_5;
        private PictureBox Check_Conet_Light2_4;
        private PictureBox Check_Conet_Light2_3;
        private PictureBox Check_Conet_Light2_2;
        private PictureBox Check_Conet_Light2_1;
        private Label Check_Conet_Lab2_5;
        private Label Check_Conet_Lab2_4;
        private Label Check_Conet_Lab2_3;
        private Label Check_Conet_Lab2_2;
        private Label Check_Conet_Lab2_1;
        private GroupBox Check_Conet_GruBox1;
        private PictureBox Check_Conet_Light1_3;
        private PictureBox Check_Conet_Light1_2;
        private PictureBox Check_Conet_Light1_1;
        private Label Check_Conet_Lab1_3;
        private Label Check_Conet_Lab1_2;
        private Label Check_Conet_Lab1_1;
        private DataGridView Envi_Set_DataGriViw;
        private DataGridViewTextBoxColumn Check_Project;
        private DataGridViewTextBoxColumn Result;
        private Button Set_Time_Btn;
        private Button Check_Conet_Btn;
        private Button Envi_Set_Btn;
        private TabControl tabControl1_3;
        private Button DL_LSR;

        public BelvaTia()
        {
            try
            {

                // Runs before everything else because every later step reads or changes the
                // controls it creates.
                InitializeComponent();
                SetLangTW();
                SetFormVer();
                CheckEvn();
                Account_RaBox.Checked = true;
                GetComputerInfo();
                RegSetVal();
                SetXMLBrokerID();
                // The version check comes after the environment and broker setup calls and before
                // any layout values are recorded.
                if (!checkHelpVer())
                {
                    string newHelpVer = Env.AppMaxVer;
                    string[] tt = newHelpVer.Split('.');
                    MessageBox.Show(ResursFile.GetString("msg_Help_Ver_Fail_1") + tt[0] + "." + tt[1] + ResursFile.GetString("msg_Help_Ver_Fail_2"), ResursFile.GetString("msg_Info"));
                    // Ends the whole process, not just the form, so the window is never shown with
                    // a build that is too old.
                    Environment.Exit(Environment.ExitCode);
                }
                // These values are taken after InitializeComponent and before any mode switch
                // moves the controls, so they are the designer's values.
                Account_GruBox_W = Account_GruBox.Width;
                Account_GruBox_H = Account_GruBox.Height;
                ID_Lal_x = ID_Lal.Location.X;
                ID_Lal_y = ID_Lal.Location.Y;
                Account_Text_x = Account_Text.Location.X;
                Account_Text_y = Account_Text.Location.Y;

                PassWord_Lal_x = PassWord_Lal.Location.X;
                PassWord_Lal_y = PassWord_Lal.Location.Y;
                NetPWD_Text_x = NetPWD_Text.Location.X;
                NetPWD_Text_y = NetPWD_Text.Location.Y;

                Msg_Lab_x = Msg_Lab.Location.X;
                Msg_Lab_y = Msg_Lab.Location.Y;

                Log_In_Btn_x = Log_In_Btn.Location.X;
                Log_In_Btn_y = Log_In_Btn.Location.Y;

                ShowMyPC_Btn_H = ShowMyPC_Btn.Height;
                TeamViewer_Btn_H = TeamViewer_Btn.Height;

                Apply_GruBox_H = Apply_GruBox.Height;
                Exten_GruBox_H = Exten_GruBox.Height;

                groupBox1_H = groupBox1.Height;

                Exten_LisBox_y = Exten_LisBox.Location.Y;
                Apply_Msg_LisBox_y = Apply_Msg_LisBox.Location.Y;

                Set_ImportExport_DataGridview();
                Account_ComBox1.SelectedIndex = 1;
                // Removing the pages from Controls hides their tabs, but the page objects and
                // their child controls remain in the fields and can be added back.
                Extern_TabControl.Controls.Remove(tabPage4);
                Extern_TabControl.Controls.Remove(tabPage5);
                Extern_TabControl.Controls.Remove(tabPage6);
                Extern_TabControl.Controls.Remove(tabPage10);
                Extern_TabControl.Controls.Remove(tabPage8);
                Extern_TabControl.Controls.Remove(tabPage7);

                // Plain rows and alternating rows get different background colours so neighbouring
                // rows can be told apart.
                Envi_Set_DataGriViw.DefaultCellStyle.BackColor = Color.Gainsboro;
                Envi_Set_DataGriViw.AlternatingRowsDefaultCellStyle.BackColor = Color.LightSlateGray;


                CertStatus_Set_DataGriViw.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 10);
                ImportExport_DataGriViw.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 10);
                CertStatus_Set_DataGriViw.DefaultCellStyle.Font = new Font("Arial", 10);
                ImportExport_DataGriViw.DefaultCellStyle.Font = new Font("Arial", 10);

            }
            catch (Exception ex)
            {
                // Any exception in the steps above shows its full text, and the constructor still
                // returns normally, so the form opens with the remaining steps not run.
                MessageBox.Show(ex.ToString(), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 根據XML中驗證的小特助最低版本來決定是否提供用戶使用
        /// </summary>
        /// <returns>true or false</returns>
        public bool checkHelpVer()
        {
            // The running build's version is read by file name, so the executable is expected to
            // be named BelvaTia.exe.
            string helpVer = CheckVersion("BelvaTia.exe");
            // An empty minimum version lets any build run. The versions are compared part by
            // part as numbers, so 1.10 is above 1.9; an unread build version fails.
            if (string.IsNullOrEmpty(Env.AppMinVer) || (helpVer != "" && new Version(helpVer) >= new Version(Env.AppMinVer)))
            {
                return true;
            }
            else
            {
                // Logs the version that was read, which is empty when it could not be read, so the
                // log shows why the check failed.
                log.Error("檢查小特助版本為[" + helpVer + "]需更新");
                return false;
            }
        }

        #region Event
        private void Set_Time_Btn_Click(object sender, EventArgs e)
        {
            // The button stays disabled while up to two servers are tried in turn on the UI
            // thread, and is enabled again whatever the outcome.
            Set_Time_Btn.Enabled = false;
            TimeSync.NTPClient ntpClient = new TimeSync.NTPClient(Env.TimeServer1);
            if (ntpClient.Connect(true))
            {
                ntpClient.SetTime();
            }
            else
            {
                // The second server is tried only when the first cannot be connected to. The
                // warning appears only when both fail.
                ntpClient = new TimeSync.NTPClient(Env.TimeServer2);
                if (ntpClient.Connect(true))
                {
                    ntpClient.SetTime();
                }
                else
                {
                    MessageBox.Show(ResursFile.GetString("msg_TimeServer"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            Set_Time_Btn.Enabled = true;
        }
        private void Account_RaBox_CheckedChanged(object sender, EventArgs e)
        {
            // Account mode allows 7 characters and ID mode allows 10. The text is cleared because
            // MaxLength only limits new typing and does not shorten text already in the box.
            Account_Text.MaxLength = 7;
            Account_Text.Text = "";

            BusinessType_Lab.Visible = true;
            Company_Lab.Visible = true;

            Account_ComBox1.Visible = true;
            Account_ComBox2.Visible = true;

            // Returns each control to the designer position recorded in the constructor, which
            // undoes the shift that ID mode applies.
            ID_Lal.Location = new Point(ID_Lal_x, ID_Lal_y);
            Account_Text.Location = new Point(Account_Text_x, Account_Text_y);

            PassWord_Lal.Location = new Point(PassWord_Lal_x, PassWord_Lal_y);
            NetPWD_Text.Location = new Point(NetPWD_Text_x, NetPWD_Text_y);

            Msg_Lab.Location = new Point(Msg_Lab_x, Msg_Lab_y);
            Log_In_Btn.Location = new Point(Log_In_Btn_x, Log_In_Btn_y);

            // Restores the full group box height so the branch selectors shown above fit again.
            Account_GruBox.Size = new Size(Account_GruBox_W, Account_GruBox_H);

            Account_Lal.Visible = true;
            ID_Lal.Visible = false;


        }

        private void ID__RaBox_CheckedChanged(object sender, EventArgs e)
        {
            Account_Text.MaxLength = 10;
            Account_Text.Text = "";

            BusinessType_Lab.Visible = false;
            Company_Lab.Visible = false;

            Account_ComBox1.Visible = false;
            Account_ComBox2.Visible = false;

            // Each control moves up 54 pixels for every whole multiple of its divisor in its
            // original Y. For example, Y 140 with divisor 129 gives 140/129 = 1, so the new Y is
            // 86; a Y below 129 gives 0 and the control stays put.
            ID_Lal.Location = new Point(ID_Lal_x, (ID_Lal_y - ((ID_Lal_y / 129) * 54)));
            Account_Text.Location = new Point(Account_Text_x, (Account_Text_y - ((Account_Text_y / 125) * 54)));

            PassWord_Lal.Location = new Point(PassWord_Lal_x, (PassWord_Lal_y - ((PassWord_Lal_y / 162) * 54)));
            NetPWD_Text.Location = new Point(NetPWD_Text_x, (NetPWD_Text_y - ((NetPWD_Text_y / 159) * 54)));

            Msg_Lab.Location = new Point(Msg_Lab_x, (Msg_Lab_y - ((Msg_Lab_y / 188) * 54)));
            Log_In_Btn.Location = new Point(Log_In_Btn_x, (Log_In_Btn_y - ((Log_In_Btn_y / 214) * 54)));

            // The same integer rule shrinks the box. For example, height 300 gives 300/278 = 1, so
            // the box becomes 246 high and loses the space of the hidden selectors.
            Account_GruBox.Size = new Size(Account_GruBox_W, (Account_GruBox_H - ((Account_GruBox_H / 278) * 54)));

            Account_Lal.Visible = false;
            ID_Lal.Visible = true;
        }
        private void Account_ComBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Account_ComBox2.Items.Clear();
            // The selected row of Env.Branch gives the branch list. The loop stops at the first
            // null or at the end of the row, so a row holding 3 names and then null adds 3 items.
            for (int i = 0; i < Env.Branch.GetLength(1) && Env.Branch[Account_ComBox1.SelectedIndex, i] != null; i++)
            {
                Account_ComBox2.Items.Add(Env.Branch[Account_ComBox1.SelectedIndex, i]);
            }
            // When the row is empty the second box is left with no items and no selection.
            if (Account_ComBox2.Items.Count > 0)
            {
                Account_ComBox2.SelectedIndex = 0;
            }
        }

        private void Check_Conet_Btn_Click(object sender, EventArgs e)
        {
            Envi_Set_DataGriViw.Visible = false;
            Check_Conet_GruBox1.Visible = true;
            Check_Conet_GruBox2.Visible = true;
            // RunWorkerAsync throws InvalidOperationException while the worker is still running,
            // so a second click during a check only shows the panels again.
            if (!BK1.IsBusy)
            {
                BK1.RunWorkerAsync();
            }
        }

        private void Set_Browser_Btn_Click(object sender, EventArgs e)
        {
            ResetIEDefaut();
        }

        private void QA_Http_Btn_Click(object sender, EventArgs e)
        {
            // An empty or missing link shows an error instead of passing an empty string to
            // Process.Start.
            if (string.IsNullOrEmpty(Env.CheckItem[2, 5]))
            {
                MessageBox.Show(ResursFile.GetString("msg_NoLink"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // With the shell's default handling, the string is opened by whatever program is
            // registered for it, such as the default browser for a web address.
            System.Diagnostics.Process.Start(Env.CheckItem[2, 5]);
        }

        private void ShowMyPC_Btn_Click(object sender, EventArgs e)
        {
            FileLink = Env.ShowMyPCURL;
            // The download is saved in the program's own folder under this fixed name.
            OpenFilePath = DownLoadPath + "ShowMyPC3010.exe";
            HoldDownLoadBtn(ShowMyPC_Btn);
        }

        private void TeamViewer_Btn_Click(object sender, EventArgs e)
        {
            // Index 2 of the array holds the address to download from, and index 0 holds the file
            // name to save it under.
            FileLink = Env.TeamviewerURL[2];
            OpenFilePath = DownLoadPath + Env.TeamviewerURL[0];
            HoldDownLoadBtn(TeamViewer_Btn);
        }

        // Both download buttons stay disabled and the clicked one gives room to the progress bar
        // until DownloadCompleteCallback restores them.
        private void HoldDownLoadBtn(Button Btn)
        {
            ShowMyPC_Btn.Enabled = false;
            TeamViewer_Btn.Enabled = false;
            // The button loses exactly the progress bar's height, and the bar is placed at the
            // button's new bottom edge to fill that space. For example, a 60-pixel button with a
            // 20-pixel bar becomes 40 pixels high, with the bar right below it.
            Btn.Size = new Size(Btn.Width, Btn.Height - progressBar.Height);
            progressBar.Location = new Point(Btn.Left, Btn.Bottom);
            progressBar.Visible = true;
            // Both callers set FileLink and OpenFilePath before calling this method.
            ReadyToDownLoad();
        }
        #endregion Event

        #region Method

        /// <summary>
        /// The COM type of a ProgID; where the runtime has no COM activation (Mono), the class of
        /// that name in the JrsysMSCrypto assembly, or null when it is not there.
        /// </summary>
        private static Type TypeFromProgID(string progID)
        {
            try
            {
                // On Windows this returns null, rather than throwing, when the ProgID is not
                // registered.
                return Type.GetTypeFromProgID(progID);
            }
            catch (NotImplementedException)
            {
                // The assembly-qualified name only finds a class whose full name matches the
                // ProgID text. Type.GetType returns null when no such class exists.
                return Type.GetType(progID + ", JrsysMSCrypto");
            }
        }

        /// <summary>
        /// The current user's SID; Mono has no SIDs, so there the account name stands in for it.
        /// </summary>
        private static string GetUserSID()
        {
            try
            {
                // The SID string of the account the process runs under, in the form "S-1-5-...".
                return WindowsIdentity.GetCurrent().User.Value;
            }
            catch (NotImplementedException)
            {
                return WindowsIdentity.GetCurrent().Name;
            }
        }

        /// <summary>
        /// The fields are laid out in order to match the native import source structure. The caller
        /// has to set dwSize to Marshal.SizeOf of this struct before passing it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CRYPTUI_WIZ_IMPORT_SRC_INFO
        {
            public int dwSize;
            public int dwSubjectChoice;
            /// <summary>
            /// Both strings are marshalled as wide, null-terminated strings, matching the struct's
            /// Unicode character set.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwszFileName;
            public int dwFlags;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwszPassword;
        }

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why an import returned false. Passing
        /// IntPtr.Zero for the store lets the wizard choose the destination store.
        /// </summary>
        [DllImport("CryptUI.dll", CharSet = CharSet.Auto,
         SetLastError = true)]

        public static extern bool CryptUIWizImport(
          int dwFlags,
          IntPtr hwndParent,
          IntPtr pwszWizardTitle,
          ref CRYPTUI_WIZ_IMPORT_SRC_INFO pImportSrc,
          IntPtr hDestCertStore);


        /// <summary>
        /// 十六進制轉Base64
        /// </summary>
        public static string ConvertHexStringToBase64(string hexString)
        {
            // Two hex digits make one byte, so the input needs an even number of characters. With
            // an odd count the last Substring call throws ArgumentOutOfRangeException.
            byte[] btemp = new byte[hexString.Length / 2];

            int j = 0;
            // The index moves two characters per pass, and j counts the bytes written.
            for (int i = 0; i < hexString.Length; i++, i++)
            {
                // Each pair is read in base 16, and upper-case and lower-case letters both work. A
                // character that is not a hex digit makes Convert.ToInt32 throw FormatException.
                btemp[j] = Convert.ToByte((Convert.ToInt32(hexString.Substring(i, 2), 16)));
                j++;
            }
            // For example, "0aFF" gives the bytes 0x0A and 0xFF, which encode as "Cv8=".
            return Convert.ToBase64String(btemp);
        }
        #endregion Method
    }
}
