namespace BelvaTia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class BelvaTia : Form
    {
        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Language_Btn = new System.Windows.Forms.Button();
            this.BK1 = new System.ComponentModel.BackgroundWorker();
            this.ApplyBK = new System.ComponentModel.BackgroundWorker();
            this.ExtenBK = new System.ComponentModel.BackgroundWorker();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.DL_SilverLight = new System.Windows.Forms.Button();
            this.DLJava = new System.Windows.Forms.Button();
            this.TeamViewer_Btn = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.PC_Info_Tag_Label = new System.Windows.Forms.Label();
            this.PC_Info_Label = new System.Windows.Forms.Label();
            this.ShowMyPC_Btn = new System.Windows.Forms.Button();
            this.Clear_Cokie_Btn = new System.Windows.Forms.Button();
            this.Set_Browser_Btn = new System.Windows.Forms.Button();
            this.QA_Http_Btn = new System.Windows.Forms.Button();
            this.Clear_Temp_Btn = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.Extern_TabControl = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cert_reload_note = new System.Windows.Forms.Label();
            this.CertStatus_LisBox = new System.Windows.Forms.ListBox();
            this.CertStatus_Set_DataGriViw = new System.Windows.Forms.DataGridView();
            this.CertStatus_Status_Tex = new System.Windows.Forms.TextBox();
            this.CertStatus_Date_Tex = new System.Windows.Forms.TextBox();
            this.CertStatus_SN_Tex = new System.Windows.Forms.TextBox();
            this.CertStatus_CN_Tex = new System.Windows.Forms.TextBox();
            this.CertStatus_Status_Lab = new System.Windows.Forms.Label();
            this.CertStatus_Date_Lab = new System.Windows.Forms.Label();
            this.CertStatus_SN_Lab = new System.Windows.Forms.Label();
            this.CertStatus_CN_Lab = new System.Windows.Forms.Label();
            this.Install_Cer_Btn = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.Apply_GruBox = new System.Windows.Forms.GroupBox();
            this.Apply_Msg_LisBox = new System.Windows.Forms.ListBox();
            this.Apply_progressBar = new System.Windows.Forms.ProgressBar();
            this.Apply_Export_GruBox = new System.Windows.Forms.GroupBox();
            this.Apply_Export_OK_Btn = new System.Windows.Forms.Button();
            this.Apply_Export_Path_Btn = new System.Windows.Forms.Button();
            this.Apply_Export_PWD_Text2 = new System.Windows.Forms.TextBox();
            this.Apply_Export_PWD_Text = new System.Windows.Forms.TextBox();
            this.Apply_Export_Path_Text = new System.Windows.Forms.TextBox();
            this.Apply_Export_PWD_Lab2 = new System.Windows.Forms.Label();
            this.Apply_Export_PWD_Lab1 = new System.Windows.Forms.Label();
            this.Apply_Export_Path_Lab1 = new System.Windows.Forms.Label();
            this.Apply_Date_Tex = new System.Windows.Forms.TextBox();
            this.Apply_SN_Tex = new System.Windows.Forms.TextBox();
            this.Apply_CN_Tex = new System.Windows.Forms.TextBox();
            this.Apply_Date_Lab = new System.Windows.Forms.Label();
            this.Apply_SN_Lab = new System.Windows.Forms.Label();
            this.Aply_ID_Tex = new System.Windows.Forms.TextBox();
            this.Apply_CN_Lab = new System.Windows.Forms.Label();
            this.Apply_Btn = new System.Windows.Forms.Button();
            this.Aply_CertPWD_Tex = new System.Windows.Forms.TextBox();
            this.Aply_CertPWD_Lab = new System.Windows.Forms.Label();
            this.Aply_Account_Lab1 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.Exten_GruBox = new System.Windows.Forms.GroupBox();
            this.Exten_LisBox = new System.Windows.Forms.ListBox();
            this.Exten_progressBar = new System.Windows.Forms.ProgressBar();
            this.Exten_PWD_Tex = new System.Windows.Forms.TextBox();
            this.Exten_PWD_Lab = new System.Windows.Forms.Label();
            this.Exten_Export_GruBox = new System.Windows.Forms.GroupBox();
            this.Exten_Export_OK_Btn = new System.Windows.Forms.Button();
            this.Exten_Export_Path_Btn = new System.Windows.Forms.Button();
            this.Exten_Export_PWD_Text2 = new System.Windows.Forms.TextBox();
            this.Exten_Export_PWD_Text = new System.Windows.Forms.TextBox();
            this.Exten_Export_Path_Text = new System.Windows.Forms.TextBox();
            this.Exten_Export_PWD_Lab2 = new System.Windows.Forms.Label();
            this.Exten_Export_PWD_Lab1 = new System.Windows.Forms.Label();
            this.Exten_Export_Path_Lab1 = new System.Windows.Forms.Label();
            this.Exten_Lab = new System.Windows.Forms.Label();
            this.Exten_Date_Tex = new System.Windows.Forms.TextBox();
            this.Exten_SN_Tex = new System.Windows.Forms.TextBox();
            this.Exten_CN_Tex = new System.Windows.Forms.TextBox();
            this.Exten_Date_Lab = new System.Windows.Forms.Label();
            this.Exten_SN_Lab = new System.Windows.Forms.Label();
            this.Exten_CN_Lab = new System.Windows.Forms.Label();
            this.Exten_Date_Btn = new System.Windows.Forms.Button();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.Update_Cert_GruBox = new System.Windows.Forms.GroupBox();
            this.Update_Cert_GruBox2 = new System.Windows.Forms.GroupBox();
            this.Update_Cert_Btn = new System.Windows.Forms.Button();
            this.Update_PWD_Lab3 = new System.Windows.Forms.Label();
            this.Update_PWD2_Tex = new System.Windows.Forms.TextBox();
            this.Update_PWD1_Tex = new System.Windows.Forms.TextBox();
            this.Update_PWD_Lab2 = new System.Windows.Forms.Label();
            this.Update_PWD_Lab1 = new System.Windows.Forms.Label();
            this.Update_Status_Tex = new System.Windows.Forms.TextBox();
            this.Update_Date_Tex = new System.Windows.Forms.TextBox();
            this.Update_SN_Tex = new System.Windows.Forms.TextBox();
            this.Update_CN_Tex = new System.Windows.Forms.TextBox();
            this.Update_Status_Lab = new System.Windows.Forms.Label();
            this.Update_Date_Lab = new System.Windows.Forms.Label();
            this.Update_SN_Lab = new System.Windows.Forms.Label();
            this.Update_CN_Lab = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Test_Cert_LisBox = new System.Windows.Forms.ListBox();
            this.Test_Status_Tex = new System.Windows.Forms.TextBox();
            this.Test_Date_Tex = new System.Windows.Forms.TextBox();
            this.Test_SN_Tex = new System.Windows.Forms.TextBox();
            this.Test_CN_Tex = new System.Windows.Forms.TextBox();
            this.Test_Status_Lab = new System.Windows.Forms.Label();
            this.Test_Date_Lab = new System.Windows.Forms.Label();
            this.Test_SN_Lab = new System.Windows.Forms.Label();
            this.Test_CN_Lab = new System.Windows.Forms.Label();
            this.Test_Cert_Btn = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.PWD_Mail_GruBox = new System.Windows.Forms.GroupBox();
            this.PWD_Mail_Text3 = new System.Windows.Forms.TextBox();
            this.PWD_Mail_Lab4 = new System.Windows.Forms.Label();
            this.PWD_Mail_Lab1 = new System.Windows.Forms.Label();
            this.PWD_Mail_ComBox = new System.Windows.Forms.ComboBox();
            this.PWD_Mail_Lab3 = new System.Windows.Forms.Label();
            this.PWD_Mail_Text2 = new System.Windows.Forms.TextBox();
            this.PWD_Mail_Btn = new System.Windows.Forms.Button();
            this.PWD_Mail_Lab2 = new System.Windows.Forms.Label();
            this.PWD_Mail_Text1 = new System.Windows.Forms.TextBox();
            this.PWD_Sound_GruBox = new System.Windows.Forms.GroupBox();
            this.PWD_Sound_Text1 = new System.Windows.Forms.TextBox();
            this.PWD_Sound_Lab2 = new System.Windows.Forms.Label();
            this.Last5ID_Sound_Text = new System.Windows.Forms.TextBox();
            this.PWD_Sound_Lab5 = new System.Windows.Forms.Label();
            this.PWD_Sound_ComBox = new System.Windows.Forms.ComboBox();
            this.PWD_Sound_Lab1 = new System.Windows.Forms.Label();
            this.PWD_Sound_Btn = new System.Windows.Forms.Button();
            this.PWD_Sound_Lab6 = new System.Windows.Forms.Label();
            this.PWD_Sound_Lab4 = new System.Windows.Forms.Label();
            this.PWD_Sound_Lab3 = new System.Windows.Forms.Label();
            this.PWD_Sound_Text3 = new System.Windows.Forms.TextBox();
            this.PWD_Sound_Text2 = new System.Windows.Forms.TextBox();
            this.PWD_Net_GruBox = new System.Windows.Forms.GroupBox();
            this.Last5ID_Net_Text = new System.Windows.Forms.TextBox();
            this.PWD_Net_Lab5 = new System.Windows.Forms.Label();
            this.PWD_Net_Text1 = new System.Windows.Forms.TextBox();
            this.PWD_Net_Lab2 = new System.Windows.Forms.Label();
            this.PWD_Net_Btn = new System.Windows.Forms.Button();
            this.PWD_Net_Lab6 = new System.Windows.Forms.Label();
            this.PWD_Net_ComBox = new System.Windows.Forms.ComboBox();
            this.PWD_Net_Text3 = new System.Windows.Forms.TextBox();
            this.PWD_Net_Lab3 = new System.Windows.Forms.Label();
            this.PWD_Net_Text2 = new System.Windows.Forms.TextBox();
            this.PWD_Net_Lab4 = new System.Windows.Forms.Label();
            this.PWD_Net_Lab1 = new System.Windows.Forms.Label();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.Account_GruBox = new System.Windows.Forms.GroupBox();
            this.Account_ComBox2 = new System.Windows.Forms.ComboBox();
            this.Account_ComBox1 = new System.Windows.Forms.ComboBox();
            this.Company_Lab = new System.Windows.Forms.Label();
            this.BusinessType_Lab = new System.Windows.Forms.Label();
            this.Msg_Lab = new System.Windows.Forms.Label();
            this.ID_Lal = new System.Windows.Forms.Label();
            this.NetPWD_Text = new System.Windows.Forms.TextBox();
            this.Account_Text = new System.Windows.Forms.TextBox();
            this.Log_In_Btn = new System.Windows.Forms.Button();
            this.PassWord_Lal = new System.Windows.Forms.Label();
            this.Account_Lal = new System.Windows.Forms.Label();
            this.ID__RaBox = new System.Windows.Forms.RadioButton();
            this.Account_RaBox = new System.Windows.Forms.RadioButton();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.Export_GruBox = new System.Windows.Forms.GroupBox();
            this.Export_Import_GruBox = new System.Windows.Forms.GroupBox();
            this.Export_Import_Path_Btn = new System.Windows.Forms.Button();
            this.Export_Import_Pwd_Text = new System.Windows.Forms.TextBox();
            this.Export_Impor_Path_Text = new System.Windows.Forms.TextBox();
            this.Export_Import_Pwd_Lab = new System.Windows.Forms.Label();
            this.Export_Impor_Path_Lab = new System.Windows.Forms.Label();
            this.Export_Import_OK_Btn = new System.Windows.Forms.Button();
            this.Export_Export_GruBox = new System.Windows.Forms.GroupBox();
            this.Export_Export_Path_Btn = new System.Windows.Forms.Button();
            this.Export_Export_Pwd_Text2 = new System.Windows.Forms.TextBox();
            this.Export_Export_Pwd_Text1 = new System.Windows.Forms.TextBox();
            this.Export_Expor_Path_Text = new System.Windows.Forms.TextBox();
            this.Export_Export_Pwd_Lab2 = new System.Windows.Forms.Label();
            this.Export_Export_Pwd_Lab1 = new System.Windows.Forms.Label();
            this.Export_Expor_Path_Lab = new System.Windows.Forms.Label();
            this.Export_Export_OK_Btn = new System.Windows.Forms.Button();
            this.ImportExport_DataGriViw = new System.Windows.Forms.DataGridView();
            this.Export_Status_Tex = new System.Windows.Forms.TextBox();
            this.Export_Date_Tex = new System.Windows.Forms.TextBox();
            this.Export_SN_Tex = new System.Windows.Forms.TextBox();
            this.Export_CN_Tex = new System.Windows.Forms.TextBox();
            this.Export_Status_Lab = new System.Windows.Forms.Label();
            this.Export_Date_Lab = new System.Windows.Forms.Label();
            this.Export_SN_Lab = new System.Windows.Forms.Label();
            this.Export_CN_Lab = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.Set_Envi_GruBox = new System.Windows.Forms.GroupBox();
            this.Check_Conet_GruBox2 = new System.Windows.Forms.GroupBox();
            this.Check_Conet_Lab3_3 = new System.Windows.Forms.Label();
            this.Check_Conet_Lab3_2 = new System.Windows.Forms.Label();
            this.Check_Conet_Lab3_1 = new System.Windows.Forms.Label();
            this.Check_Conet_Light3_3 = new System.Windows.Forms.PictureBox();
            this.Check_Conet_Light3_2 = new System.Windows.Forms.PictureBox();
            this.Check_Conet_Light3_1 = new System.Windows.Forms.PictureBox();
            this.Check_Conet_Light2_5 = new System.Windows.Forms.PictureBox();
            this.Check_Conet_Light2_4 = new System.Windows.Forms.PictureBox();
            this.Check_Conet_Light2_3 = new System.Windows.Forms.PictureBox();
            this.Check_Conet_Light2_2 = new System.Windows.Forms.PictureBox();
            this.Check_Conet_Light2_1 = new System.Windows.Forms.PictureBox();
            this.Check_Conet_Lab2_5 = new System.Windows.Forms.Label();
            this.Check_Conet_Lab2_4 = new System.Windows.Forms.Label();
            this.Check_Conet_Lab2_3 = new System.Windows.Forms.Label();
            this.Check_Conet_Lab2_2 = new System.Windows.Forms.Label();
            this.Check_Conet_Lab2_1 = new System.Windows.Forms.Label();
            this.Check_Conet_GruBox1 = new System.Windows.Forms.GroupBox();
            this.Check_Conet_Light1_3 = new System.Windows.Forms.PictureBox();
            this.Check_Conet_Light1_2 = new System.Windows.Forms.PictureBox();
            this.Check_Conet_Light1_1 = new System.Windows.Forms.PictureBox();
            this.Check_Conet_Lab1_3 = new System.Windows.Forms.Label();
            this.Check_Conet_Lab1_2 = new System.Windows.Forms.Label();
            this.Check_Conet_Lab1_1 = new System.Windows.Forms.Label();
            this.Envi_Set_DataGriViw = new System.Windows.Forms.DataGridView();
            this.Set_Time_Btn = new System.Windows.Forms.Button();
            this.Check_Conet_Btn = new System.Windows.Forms.Button();
            this.Envi_Set_Btn = new System.Windows.Forms.Button();
            this.tabControl1_3 = new System.Windows.Forms.TabControl();
            this.DL_LSR = new System.Windows.Forms.Button();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Check_Project = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1_3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.Set_Envi_GruBox.SuspendLayout();
            this.Check_Conet_GruBox1.SuspendLayout();
            this.Check_Conet_GruBox2.SuspendLayout();
            this.Extern_TabControl.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.Apply_GruBox.SuspendLayout();
            this.Apply_Export_GruBox.SuspendLayout();
            this.Exten_GruBox.SuspendLayout();
            this.Exten_Export_GruBox.SuspendLayout();
            this.Update_Cert_GruBox.SuspendLayout();
            this.Update_Cert_GruBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.PWD_Net_GruBox.SuspendLayout();
            this.PWD_Sound_GruBox.SuspendLayout();
            this.PWD_Mail_GruBox.SuspendLayout();
            this.Account_GruBox.SuspendLayout();
            this.Export_GruBox.SuspendLayout();
            this.Export_Export_GruBox.SuspendLayout();
            this.Export_Import_GruBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CertStatus_Set_DataGriViw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportExport_DataGriViw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light3_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light3_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light3_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light2_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light2_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light2_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light2_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light2_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light1_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light1_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Envi_Set_DataGriViw)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(220, 48);
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(430, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "客服專線：0800-000-000";
            // 
            // Language_Btn
            // 
            this.Language_Btn.BackgroundImage = global::BelvaTia.Properties.Resources.ToEng_Pic;
            this.Language_Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Language_Btn.Location = new System.Drawing.Point(690, 16);
            this.Language_Btn.Name = "Language_Btn";
            this.Language_Btn.Size = new System.Drawing.Size(70, 26);
            this.Language_Btn.TabIndex = 2;
            this.Language_Btn.Text = "";
            this.Language_Btn.UseVisualStyleBackColor = true;
            this.Language_Btn.Click += new System.EventHandler(this.Language_Btn_Click);
            // 
            // tabControl1_3
            // 
            this.tabControl1_3.Controls.Add(this.tabPage1);
            this.tabControl1_3.Controls.Add(this.tabPage2);
            this.tabControl1_3.Controls.Add(this.tabPage3);
            this.tabControl1_3.Location = new System.Drawing.Point(12, 64);
            this.tabControl1_3.Name = "tabControl1_3";
            this.tabControl1_3.SelectedIndex = 0;
            this.tabControl1_3.Size = new System.Drawing.Size(760, 485);
            this.tabControl1_3.TabIndex = 3;
            this.tabControl1_3.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_3_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.Set_Envi_GruBox);
            this.tabPage1.Controls.Add(this.Check_Conet_Btn);
            this.tabPage1.Controls.Add(this.Set_Time_Btn);
            this.tabPage1.Controls.Add(this.Envi_Set_Btn);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(752, 459);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "環境建置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.Extern_TabControl);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(752, 459);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "憑證管理";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.DL_LSR);
            this.tabPage3.Controls.Add(this.DL_SilverLight);
            this.tabPage3.Controls.Add(this.DLJava);
            this.tabPage3.Controls.Add(this.QA_Http_Btn);
            this.tabPage3.Controls.Add(this.Set_Browser_Btn);
            this.tabPage3.Controls.Add(this.Clear_Cokie_Btn);
            this.tabPage3.Controls.Add(this.Clear_Temp_Btn);
            this.tabPage3.Controls.Add(this.progressBar);
            this.tabPage3.Controls.Add(this.TeamViewer_Btn);
            this.tabPage3.Controls.Add(this.ShowMyPC_Btn);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(752, 459);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "應用程式";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // Envi_Set_Btn
            // 
            this.Envi_Set_Btn.Location = new System.Drawing.Point(12, 16);
            this.Envi_Set_Btn.Name = "Envi_Set_Btn";
            this.Envi_Set_Btn.Size = new System.Drawing.Size(130, 40);
            this.Envi_Set_Btn.TabIndex = 0;
            this.Envi_Set_Btn.Text = "環境設定";
            this.Envi_Set_Btn.UseVisualStyleBackColor = true;
            this.Envi_Set_Btn.Click += new System.EventHandler(this.Envi_Set_Btn_Click);
            // 
            // Set_Time_Btn
            // 
            this.Set_Time_Btn.Location = new System.Drawing.Point(12, 66);
            this.Set_Time_Btn.Name = "Set_Time_Btn";
            this.Set_Time_Btn.Size = new System.Drawing.Size(130, 40);
            this.Set_Time_Btn.TabIndex = 1;
            this.Set_Time_Btn.Text = "時間校正";
            this.Set_Time_Btn.UseVisualStyleBackColor = true;
            this.Set_Time_Btn.Click += new System.EventHandler(this.Set_Time_Btn_Click);
            // 
            // Check_Conet_Btn
            // 
            this.Check_Conet_Btn.Location = new System.Drawing.Point(12, 116);
            this.Check_Conet_Btn.Name = "Check_Conet_Btn";
            this.Check_Conet_Btn.Size = new System.Drawing.Size(130, 40);
            this.Check_Conet_Btn.TabIndex = 2;
            this.Check_Conet_Btn.Text = "連線檢測";
            this.Check_Conet_Btn.UseVisualStyleBackColor = true;
            this.Check_Conet_Btn.Click += new System.EventHandler(this.Check_Conet_Btn_Click);
            // 
            // Set_Envi_GruBox
            // 
            this.Set_Envi_GruBox.Controls.Add(this.Check_Conet_GruBox2);
            this.Set_Envi_GruBox.Controls.Add(this.Check_Conet_GruBox1);
            this.Set_Envi_GruBox.Controls.Add(this.Envi_Set_DataGriViw);
            this.Set_Envi_GruBox.Location = new System.Drawing.Point(154, 6);
            this.Set_Envi_GruBox.Name = "Set_Envi_GruBox";
            this.Set_Envi_GruBox.Size = new System.Drawing.Size(590, 446);
            this.Set_Envi_GruBox.TabIndex = 3;
            this.Set_Envi_GruBox.TabStop = false;
            this.Set_Envi_GruBox.Text = "";
            // 
            // Envi_Set_DataGriViw
            // 
            this.Envi_Set_DataGriViw.AllowUserToAddRows = false;
            this.Envi_Set_DataGriViw.AllowUserToDeleteRows = false;
            this.Envi_Set_DataGriViw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Envi_Set_DataGriViw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Check_Project,
            this.Result});
            this.Envi_Set_DataGriViw.Location = new System.Drawing.Point(8, 18);
            this.Envi_Set_DataGriViw.Name = "Envi_Set_DataGriViw";
            this.Envi_Set_DataGriViw.ReadOnly = true;
            this.Envi_Set_DataGriViw.RowHeadersVisible = false;
            this.Envi_Set_DataGriViw.RowTemplate.Height = 24;
            this.Envi_Set_DataGriViw.Size = new System.Drawing.Size(574, 420);
            this.Envi_Set_DataGriViw.TabIndex = 0;
            this.Envi_Set_DataGriViw.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Envi_Set_DataGriViw_CellContentClick);
            // 
            // Check_Project
            // 
            this.Check_Project.HeaderText = "檢查項目";
            this.Check_Project.Name = "Check_Project";
            this.Check_Project.ReadOnly = true;
            this.Check_Project.Width = 330;
            // 
            // Result
            // 
            this.Result.HeaderText = "檢查結果";
            this.Result.Name = "Result";
            this.Result.ReadOnly = true;
            this.Result.Width = 220;
            // 
            // Check_Conet_GruBox1
            // 
            this.Check_Conet_GruBox1.Controls.Add(this.Check_Conet_Light1_3);
            this.Check_Conet_GruBox1.Controls.Add(this.Check_Conet_Lab1_3);
            this.Check_Conet_GruBox1.Controls.Add(this.Check_Conet_Light1_2);
            this.Check_Conet_GruBox1.Controls.Add(this.Check_Conet_Lab1_2);
            this.Check_Conet_GruBox1.Controls.Add(this.Check_Conet_Light1_1);
            this.Check_Conet_GruBox1.Controls.Add(this.Check_Conet_Lab1_1);
            this.Check_Conet_GruBox1.Location = new System.Drawing.Point(8, 18);
            this.Check_Conet_GruBox1.Name = "Check_Conet_GruBox1";
            this.Check_Conet_GruBox1.Size = new System.Drawing.Size(574, 120);
            this.Check_Conet_GruBox1.TabIndex = 1;
            this.Check_Conet_GruBox1.TabStop = false;
            this.Check_Conet_GruBox1.Text = "交易網站連線";
            this.Check_Conet_GruBox1.Visible = false;
            // 
            // Check_Conet_GruBox2
            // 
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Lab3_3);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Light3_3);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Lab3_2);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Light3_2);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Lab3_1);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Light3_1);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Light2_5);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Lab2_5);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Light2_4);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Lab2_4);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Light2_3);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Lab2_3);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Light2_2);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Lab2_2);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Light2_1);
            this.Check_Conet_GruBox2.Controls.Add(this.Check_Conet_Lab2_1);
            this.Check_Conet_GruBox2.Location = new System.Drawing.Point(8, 146);
            this.Check_Conet_GruBox2.Name = "Check_Conet_GruBox2";
            this.Check_Conet_GruBox2.Size = new System.Drawing.Size(574, 250);
            this.Check_Conet_GruBox2.TabIndex = 2;
            this.Check_Conet_GruBox2.TabStop = false;
            this.Check_Conet_GruBox2.Text = "交易主機連線";
            this.Check_Conet_GruBox2.Visible = false;
            // 
            // Check_Conet_Lab1_1
            // 
            this.Check_Conet_Lab1_1.AutoSize = true;
            this.Check_Conet_Lab1_1.Location = new System.Drawing.Point(30, 30);
            this.Check_Conet_Lab1_1.Name = "Check_Conet_Lab1_1";
            this.Check_Conet_Lab1_1.Size = new System.Drawing.Size(92, 12);
            this.Check_Conet_Lab1_1.TabIndex = 0;
            this.Check_Conet_Lab1_1.Text = "網路連線 (Ping)";
            // 
            // Check_Conet_Light1_1
            // 
            this.Check_Conet_Light1_1.Location = new System.Drawing.Point(250, 26);
            this.Check_Conet_Light1_1.Name = "Check_Conet_Light1_1";
            this.Check_Conet_Light1_1.Size = new System.Drawing.Size(20, 20);
            this.Check_Conet_Light1_1.TabStop = false;
            // 
            // Check_Conet_Lab1_2
            // 
            this.Check_Conet_Lab1_2.AutoSize = true;
            this.Check_Conet_Lab1_2.Location = new System.Drawing.Point(30, 60);
            this.Check_Conet_Lab1_2.Name = "Check_Conet_Lab1_2";
            this.Check_Conet_Lab1_2.Size = new System.Drawing.Size(86, 12);
            this.Check_Conet_Lab1_2.TabIndex = 2;
            this.Check_Conet_Lab1_2.Text = "HTTP (Port 80)";
            // 
            // Check_Conet_Light1_2
            // 
            this.Check_Conet_Light1_2.Location = new System.Drawing.Point(250, 56);
            this.Check_Conet_Light1_2.Name = "Check_Conet_Light1_2";
            this.Check_Conet_Light1_2.Size = new System.Drawing.Size(20, 20);
            this.Check_Conet_Light1_2.TabStop = false;
            // 
            // Check_Conet_Lab1_3
            // 
            this.Check_Conet_Lab1_3.AutoSize = true;
            this.Check_Conet_Lab1_3.Location = new System.Drawing.Point(30, 90);
            this.Check_Conet_Lab1_3.Name = "Check_Conet_Lab1_3";
            this.Check_Conet_Lab1_3.Size = new System.Drawing.Size(98, 12);
            this.Check_Conet_Lab1_3.TabIndex = 4;
            this.Check_Conet_Lab1_3.Text = "HTTPS (Port 443)";
            // 
            // Check_Conet_Light1_3
            // 
            this.Check_Conet_Light1_3.Location = new System.Drawing.Point(250, 86);
            this.Check_Conet_Light1_3.Name = "Check_Conet_Light1_3";
            this.Check_Conet_Light1_3.Size = new System.Drawing.Size(20, 20);
            this.Check_Conet_Light1_3.TabStop = false;
            // 
            // Check_Conet_Lab2_1
            // 
            this.Check_Conet_Lab2_1.AutoSize = true;
            this.Check_Conet_Lab2_1.Location = new System.Drawing.Point(30, 30);
            this.Check_Conet_Lab2_1.Name = "Check_Conet_Lab2_1";
            this.Check_Conet_Lab2_1.Size = new System.Drawing.Size(92, 12);
            this.Check_Conet_Lab2_1.TabIndex = 0;
            this.Check_Conet_Lab2_1.Text = "主機連線 (Ping)";
            // 
            // Check_Conet_Light2_1
            // 
            this.Check_Conet_Light2_1.Location = new System.Drawing.Point(250, 26);
            this.Check_Conet_Light2_1.Name = "Check_Conet_Light2_1";
            this.Check_Conet_Light2_1.Size = new System.Drawing.Size(20, 20);
            this.Check_Conet_Light2_1.TabStop = false;
            // 
            // Check_Conet_Lab2_2
            // 
            this.Check_Conet_Lab2_2.AutoSize = true;
            this.Check_Conet_Lab2_2.Location = new System.Drawing.Point(30, 60);
            this.Check_Conet_Lab2_2.Name = "Check_Conet_Lab2_2";
            this.Check_Conet_Lab2_2.Size = new System.Drawing.Size(44, 12);
            this.Check_Conet_Lab2_2.TabIndex = 2;
            this.Check_Conet_Lab2_2.Text = "Port 80";
            // 
            // Check_Conet_Light2_2
            // 
            this.Check_Conet_Light2_2.Location = new System.Drawing.Point(250, 56);
            this.Check_Conet_Light2_2.Name = "Check_Conet_Light2_2";
            this.Check_Conet_Light2_2.Size = new System.Drawing.Size(20, 20);
            this.Check_Conet_Light2_2.TabStop = false;
            // 
            // Check_Conet_Lab2_3
            // 
            this.Check_Conet_Lab2_3.AutoSize = true;
            this.Check_Conet_Lab2_3.Location = new System.Drawing.Point(30, 90);
            this.Check_Conet_Lab2_3.Name = "Check_Conet_Lab2_3";
            this.Check_Conet_Lab2_3.Size = new System.Drawing.Size(50, 12);
            this.Check_Conet_Lab2_3.TabIndex = 4;
            this.Check_Conet_Lab2_3.Text = "Port 443";
            // 
            // Check_Conet_Light2_3
            // 
            this.Check_Conet_Light2_3.Location = new System.Drawing.Point(250, 86);
            this.Check_Conet_Light2_3.Name = "Check_Conet_Light2_3";
            this.Check_Conet_Light2_3.Size = new System.Drawing.Size(20, 20);
            this.Check_Conet_Light2_3.TabStop = false;
            // 
            // Check_Conet_Lab2_4
            // 
            this.Check_Conet_Lab2_4.AutoSize = true;
            this.Check_Conet_Lab2_4.Location = new System.Drawing.Point(30, 120);
            this.Check_Conet_Lab2_4.Name = "Check_Conet_Lab2_4";
            this.Check_Conet_Lab2_4.Size = new System.Drawing.Size(50, 12);
            this.Check_Conet_Lab2_4.TabIndex = 6;
            this.Check_Conet_Lab2_4.Text = "Port 943";
            // 
            // Check_Conet_Light2_4
            // 
            this.Check_Conet_Light2_4.Location = new System.Drawing.Point(250, 116);
            this.Check_Conet_Light2_4.Name = "Check_Conet_Light2_4";
            this.Check_Conet_Light2_4.Size = new System.Drawing.Size(20, 20);
            this.Check_Conet_Light2_4.TabStop = false;
            // 
            // Check_Conet_Lab2_5
            // 
            this.Check_Conet_Lab2_5.AutoSize = true;
            this.Check_Conet_Lab2_5.Location = new System.Drawing.Point(30, 150);
            this.Check_Conet_Lab2_5.Name = "Check_Conet_Lab2_5";
            this.Check_Conet_Lab2_5.Size = new System.Drawing.Size(56, 12);
            this.Check_Conet_Lab2_5.TabIndex = 8;
            this.Check_Conet_Lab2_5.Text = "Port 4530";
            // 
            // Check_Conet_Light2_5
            // 
            this.Check_Conet_Light2_5.Location = new System.Drawing.Point(250, 146);
            this.Check_Conet_Light2_5.Name = "Check_Conet_Light2_5";
            this.Check_Conet_Light2_5.Size = new System.Drawing.Size(20, 20);
            this.Check_Conet_Light2_5.TabStop = false;
            // 
            // Check_Conet_Light3_1
            // 
            this.Check_Conet_Light3_1.Image = global::BelvaTia.Properties.Resources.Green;
            this.Check_Conet_Light3_1.Location = new System.Drawing.Point(30, 206);
            this.Check_Conet_Light3_1.Name = "Check_Conet_Light3_1";
            this.Check_Conet_Light3_1.Size = new System.Drawing.Size(20, 20);
            this.Check_Conet_Light3_1.TabStop = false;
            // 
            // Check_Conet_Lab3_1
            // 
            this.Check_Conet_Lab3_1.AutoSize = true;
            this.Check_Conet_Lab3_1.Location = new System.Drawing.Point(55, 209);
            this.Check_Conet_Lab3_1.Name = "Check_Conet_Lab3_1";
            this.Check_Conet_Lab3_1.Size = new System.Drawing.Size(26, 12);
            this.Check_Conet_Lab3_1.TabIndex = 11;
            this.Check_Conet_Lab3_1.Text = "正常";
            // 
            // Check_Conet_Light3_2
            // 
            this.Check_Conet_Light3_2.Image = global::BelvaTia.Properties.Resources.Yellor;
            this.Check_Conet_Light3_2.Location = new System.Drawing.Point(180, 206);
            this.Check_Conet_Light3_2.Name = "Check_Conet_Light3_2";
            this.Check_Conet_Light3_2.Size = new System.Drawing.Size(20, 20);
            this.Check_Conet_Light3_2.TabStop = false;
            // 
            // Check_Conet_Lab3_2
            // 
            this.Check_Conet_Lab3_2.AutoSize = true;
            this.Check_Conet_Lab3_2.Location = new System.Drawing.Point(205, 209);
            this.Check_Conet_Lab3_2.Name = "Check_Conet_Lab3_2";
            this.Check_Conet_Lab3_2.Size = new System.Drawing.Size(26, 12);
            this.Check_Conet_Lab3_2.TabIndex = 13;
            this.Check_Conet_Lab3_2.Text = "緩慢";
            // 
            // Check_Conet_Light3_3
            // 
            this.Check_Conet_Light3_3.Image = global::BelvaTia.Properties.Resources.Red;
            this.Check_Conet_Light3_3.Location = new System.Drawing.Point(330, 206);
            this.Check_Conet_Light3_3.Name = "Check_Conet_Light3_3";
            this.Check_Conet_Light3_3.Size = new System.Drawing.Size(20, 20);
            this.Check_Conet_Light3_3.TabStop = false;
            // 
            // Check_Conet_Lab3_3
            // 
            this.Check_Conet_Lab3_3.AutoSize = true;
            this.Check_Conet_Lab3_3.Location = new System.Drawing.Point(355, 209);
            this.Check_Conet_Lab3_3.Name = "Check_Conet_Lab3_3";
            this.Check_Conet_Lab3_3.Size = new System.Drawing.Size(50, 12);
            this.Check_Conet_Lab3_3.TabIndex = 15;
            this.Check_Conet_Lab3_3.Text = "無法連線";
            // 
            // Extern_TabControl
            // 
            this.Extern_TabControl.Controls.Add(this.tabPage4);
            this.Extern_TabControl.Controls.Add(this.tabPage5);
            this.Extern_TabControl.Controls.Add(this.tabPage6);
            this.Extern_TabControl.Controls.Add(this.tabPage10);
            this.Extern_TabControl.Controls.Add(this.tabPage8);
            this.Extern_TabControl.Controls.Add(this.tabPage7);
            this.Extern_TabControl.Controls.Add(this.tabPage13);
            this.Extern_TabControl.Controls.Add(this.tabPage11);
            this.Extern_TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Extern_TabControl.Location = new System.Drawing.Point(3, 3);
            this.Extern_TabControl.Name = "Extern_TabControl";
            this.Extern_TabControl.SelectedIndex = 0;
            this.Extern_TabControl.Size = new System.Drawing.Size(746, 453);
            this.Extern_TabControl.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.PC_Info_Label);
            this.groupBox3.Controls.Add(this.PC_Info_Tag_Label);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(420, 446);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "電腦資訊";
            // 
            // PC_Info_Tag_Label
            // 
            this.PC_Info_Tag_Label.AutoSize = true;
            this.PC_Info_Tag_Label.Location = new System.Drawing.Point(10, 24);
            this.PC_Info_Tag_Label.Name = "PC_Info_Tag_Label";
            this.PC_Info_Tag_Label.Size = new System.Drawing.Size(12, 12);
            this.PC_Info_Tag_Label.TabIndex = 0;
            this.PC_Info_Tag_Label.Text = "";
            // 
            // PC_Info_Label
            // 
            this.PC_Info_Label.AutoSize = true;
            this.PC_Info_Label.Location = new System.Drawing.Point(110, 24);
            this.PC_Info_Label.MaximumSize = new System.Drawing.Size(300, 0);
            this.PC_Info_Label.Name = "PC_Info_Label";
            this.PC_Info_Label.Size = new System.Drawing.Size(12, 12);
            this.PC_Info_Label.TabIndex = 1;
            this.PC_Info_Label.Text = "";
            // 
            // ShowMyPC_Btn
            // 
            this.ShowMyPC_Btn.Location = new System.Drawing.Point(450, 16);
            this.ShowMyPC_Btn.Name = "ShowMyPC_Btn";
            this.ShowMyPC_Btn.Size = new System.Drawing.Size(280, 40);
            this.ShowMyPC_Btn.TabIndex = 1;
            this.ShowMyPC_Btn.Text = "遠端協助 ShowMyPC";
            this.ShowMyPC_Btn.UseVisualStyleBackColor = true;
            this.ShowMyPC_Btn.Click += new System.EventHandler(this.ShowMyPC_Btn_Click);
            // 
            // TeamViewer_Btn
            // 
            this.TeamViewer_Btn.Location = new System.Drawing.Point(450, 66);
            this.TeamViewer_Btn.Name = "TeamViewer_Btn";
            this.TeamViewer_Btn.Size = new System.Drawing.Size(280, 40);
            this.TeamViewer_Btn.TabIndex = 2;
            this.TeamViewer_Btn.Text = "遠端協助 TeamViewer";
            this.TeamViewer_Btn.UseVisualStyleBackColor = true;
            this.TeamViewer_Btn.Click += new System.EventHandler(this.TeamViewer_Btn_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(450, 110);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(280, 14);
            this.progressBar.TabIndex = 3;
            this.progressBar.Visible = false;
            // 
            // Clear_Temp_Btn
            // 
            this.Clear_Temp_Btn.Location = new System.Drawing.Point(450, 140);
            this.Clear_Temp_Btn.Name = "Clear_Temp_Btn";
            this.Clear_Temp_Btn.Size = new System.Drawing.Size(135, 36);
            this.Clear_Temp_Btn.TabIndex = 4;
            this.Clear_Temp_Btn.Text = "清除暫存檔";
            this.Clear_Temp_Btn.UseVisualStyleBackColor = true;
            this.Clear_Temp_Btn.Click += new System.EventHandler(this.Clear_Temp_Btn_Click);
            // 
            // Clear_Cokie_Btn
            // 
            this.Clear_Cokie_Btn.Location = new System.Drawing.Point(595, 140);
            this.Clear_Cokie_Btn.Name = "Clear_Cokie_Btn";
            this.Clear_Cokie_Btn.Size = new System.Drawing.Size(135, 36);
            this.Clear_Cokie_Btn.TabIndex = 5;
            this.Clear_Cokie_Btn.Text = "清除 Cookie";
            this.Clear_Cokie_Btn.UseVisualStyleBackColor = true;
            this.Clear_Cokie_Btn.Click += new System.EventHandler(this.Clear_Cokie_Btn_Click);
            // 
            // Set_Browser_Btn
            // 
            this.Set_Browser_Btn.Location = new System.Drawing.Point(450, 186);
            this.Set_Browser_Btn.Name = "Set_Browser_Btn";
            this.Set_Browser_Btn.Size = new System.Drawing.Size(280, 36);
            this.Set_Browser_Btn.TabIndex = 6;
            this.Set_Browser_Btn.Text = "設 IE 為預設瀏覽器";
            this.Set_Browser_Btn.UseVisualStyleBackColor = true;
            this.Set_Browser_Btn.Click += new System.EventHandler(this.Set_Browser_Btn_Click);
            // 
            // QA_Http_Btn
            // 
            this.QA_Http_Btn.Location = new System.Drawing.Point(450, 232);
            this.QA_Http_Btn.Name = "QA_Http_Btn";
            this.QA_Http_Btn.Size = new System.Drawing.Size(280, 36);
            this.QA_Http_Btn.TabIndex = 7;
            this.QA_Http_Btn.Text = "常見問題";
            this.QA_Http_Btn.UseVisualStyleBackColor = true;
            this.QA_Http_Btn.Click += new System.EventHandler(this.QA_Http_Btn_Click);
            // 
            // DLJava
            // 
            this.DLJava.Location = new System.Drawing.Point(450, 278);
            this.DLJava.Name = "DLJava";
            this.DLJava.Size = new System.Drawing.Size(135, 36);
            this.DLJava.TabIndex = 8;
            this.DLJava.Text = "下載 Java";
            this.DLJava.UseVisualStyleBackColor = true;
            this.DLJava.Click += new System.EventHandler(this.DLJava_Click);
            // 
            // DL_SilverLight
            // 
            this.DL_SilverLight.Location = new System.Drawing.Point(595, 278);
            this.DL_SilverLight.Name = "DL_SilverLight";
            this.DL_SilverLight.Size = new System.Drawing.Size(135, 36);
            this.DL_SilverLight.TabIndex = 9;
            this.DL_SilverLight.Text = "下載 Silverlight";
            this.DL_SilverLight.UseVisualStyleBackColor = true;
            this.DL_SilverLight.Click += new System.EventHandler(this.DL_SilverLight_Click);
            // 
            // DL_LSR
            // 
            this.DL_LSR.Location = new System.Drawing.Point(450, 324);
            this.DL_LSR.Name = "DL_LSR";
            this.DL_LSR.Size = new System.Drawing.Size(280, 36);
            this.DL_LSR.TabIndex = 10;
            this.DL_LSR.Text = "下載安控元件";
            this.DL_LSR.UseVisualStyleBackColor = true;
            this.DL_LSR.Click += new System.EventHandler(this.DL_LSR_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(738, 427);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "憑證狀態";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.Apply_Export_GruBox);
            this.tabPage5.Controls.Add(this.Apply_GruBox);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(738, 427);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "憑證申請";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.Exten_Export_GruBox);
            this.tabPage6.Controls.Add(this.Exten_GruBox);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(738, 427);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "憑證展期";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.Update_Cert_GruBox2);
            this.tabPage10.Controls.Add(this.Update_Cert_GruBox);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(738, 427);
            this.tabPage10.TabIndex = 3;
            this.tabPage10.Text = "憑證到手機";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox1);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(738, 427);
            this.tabPage8.TabIndex = 4;
            this.tabPage8.Text = "憑證測試";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.PWD_Mail_GruBox);
            this.tabPage7.Controls.Add(this.PWD_Sound_GruBox);
            this.tabPage7.Controls.Add(this.PWD_Net_GruBox);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(738, 427);
            this.tabPage7.TabIndex = 5;
            this.tabPage7.Text = "密碼變更";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.Account_GruBox);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(738, 427);
            this.tabPage13.TabIndex = 6;
            this.tabPage13.Text = "登入";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.Export_Import_GruBox);
            this.tabPage11.Controls.Add(this.Export_Export_GruBox);
            this.tabPage11.Controls.Add(this.Export_GruBox);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(738, 427);
            this.tabPage11.TabIndex = 7;
            this.tabPage11.Text = "匯入匯出";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CertStatus_LisBox);
            this.groupBox2.Controls.Add(this.cert_reload_note);
            this.groupBox2.Controls.Add(this.Install_Cer_Btn);
            this.groupBox2.Controls.Add(this.CertStatus_Set_DataGriViw);
            this.groupBox2.Controls.Add(this.CertStatus_Status_Tex);
            this.groupBox2.Controls.Add(this.CertStatus_Status_Lab);
            this.groupBox2.Controls.Add(this.CertStatus_Date_Tex);
            this.groupBox2.Controls.Add(this.CertStatus_Date_Lab);
            this.groupBox2.Controls.Add(this.CertStatus_SN_Tex);
            this.groupBox2.Controls.Add(this.CertStatus_SN_Lab);
            this.groupBox2.Controls.Add(this.CertStatus_CN_Tex);
            this.groupBox2.Controls.Add(this.CertStatus_CN_Lab);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(724, 414);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "憑證狀態";
            // 
            // CertStatus_CN_Lab
            // 
            this.CertStatus_CN_Lab.AutoSize = true;
            this.CertStatus_CN_Lab.Location = new System.Drawing.Point(16, 28);
            this.CertStatus_CN_Lab.Name = "CertStatus_CN_Lab";
            this.CertStatus_CN_Lab.Size = new System.Drawing.Size(62, 12);
            this.CertStatus_CN_Lab.TabIndex = 0;
            this.CertStatus_CN_Lab.Text = "憑證名稱：";
            // 
            // CertStatus_CN_Tex
            // 
            this.CertStatus_CN_Tex.Location = new System.Drawing.Point(110, 25);
            this.CertStatus_CN_Tex.Name = "CertStatus_CN_Tex";
            this.CertStatus_CN_Tex.ReadOnly = true;
            this.CertStatus_CN_Tex.Size = new System.Drawing.Size(250, 22);
            this.CertStatus_CN_Tex.TabIndex = 1;
            // 
            // CertStatus_SN_Lab
            // 
            this.CertStatus_SN_Lab.AutoSize = true;
            this.CertStatus_SN_Lab.Location = new System.Drawing.Point(380, 28);
            this.CertStatus_SN_Lab.Name = "CertStatus_SN_Lab";
            this.CertStatus_SN_Lab.Size = new System.Drawing.Size(62, 12);
            this.CertStatus_SN_Lab.TabIndex = 2;
            this.CertStatus_SN_Lab.Text = "憑證序號：";
            // 
            // CertStatus_SN_Tex
            // 
            this.CertStatus_SN_Tex.Location = new System.Drawing.Point(470, 25);
            this.CertStatus_SN_Tex.Name = "CertStatus_SN_Tex";
            this.CertStatus_SN_Tex.ReadOnly = true;
            this.CertStatus_SN_Tex.Size = new System.Drawing.Size(240, 22);
            this.CertStatus_SN_Tex.TabIndex = 3;
            // 
            // CertStatus_Date_Lab
            // 
            this.CertStatus_Date_Lab.AutoSize = true;
            this.CertStatus_Date_Lab.Location = new System.Drawing.Point(16, 60);
            this.CertStatus_Date_Lab.Name = "CertStatus_Date_Lab";
            this.CertStatus_Date_Lab.Size = new System.Drawing.Size(62, 12);
            this.CertStatus_Date_Lab.TabIndex = 4;
            this.CertStatus_Date_Lab.Text = "有效期間：";
            // 
            // CertStatus_Date_Tex
            // 
            this.CertStatus_Date_Tex.Location = new System.Drawing.Point(110, 57);
            this.CertStatus_Date_Tex.Name = "CertStatus_Date_Tex";
            this.CertStatus_Date_Tex.ReadOnly = true;
            this.CertStatus_Date_Tex.Size = new System.Drawing.Size(250, 22);
            this.CertStatus_Date_Tex.TabIndex = 5;
            // 
            // CertStatus_Status_Lab
            // 
            this.CertStatus_Status_Lab.AutoSize = true;
            this.CertStatus_Status_Lab.Location = new System.Drawing.Point(380, 60);
            this.CertStatus_Status_Lab.Name = "CertStatus_Status_Lab";
            this.CertStatus_Status_Lab.Size = new System.Drawing.Size(62, 12);
            this.CertStatus_Status_Lab.TabIndex = 6;
            this.CertStatus_Status_Lab.Text = "憑證狀態：";
            // 
            // CertStatus_Status_Tex
            // 
            this.CertStatus_Status_Tex.Location = new System.Drawing.Point(470, 57);
            this.CertStatus_Status_Tex.Name = "CertStatus_Status_Tex";
            this.CertStatus_Status_Tex.ReadOnly = true;
            this.CertStatus_Status_Tex.Size = new System.Drawing.Size(240, 22);
            this.CertStatus_Status_Tex.TabIndex = 7;
            // 
            // CertStatus_Set_DataGriViw
            // 
            this.CertStatus_Set_DataGriViw.AllowUserToAddRows = false;
            this.CertStatus_Set_DataGriViw.AllowUserToDeleteRows = false;
            this.CertStatus_Set_DataGriViw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CertStatus_Set_DataGriViw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.CertStatus_Set_DataGriViw.Location = new System.Drawing.Point(16, 92);
            this.CertStatus_Set_DataGriViw.Name = "CertStatus_Set_DataGriViw";
            this.CertStatus_Set_DataGriViw.ReadOnly = true;
            this.CertStatus_Set_DataGriViw.RowHeadersVisible = false;
            this.CertStatus_Set_DataGriViw.RowTemplate.Height = 24;
            this.CertStatus_Set_DataGriViw.Size = new System.Drawing.Size(692, 190);
            this.CertStatus_Set_DataGriViw.TabIndex = 8;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "憑證名稱";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 230;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "憑證序號";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "有效期間";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 240;
            // 
            // Install_Cer_Btn
            // 
            this.Install_Cer_Btn.Location = new System.Drawing.Point(16, 292);
            this.Install_Cer_Btn.Name = "Install_Cer_Btn";
            this.Install_Cer_Btn.Size = new System.Drawing.Size(130, 32);
            this.Install_Cer_Btn.TabIndex = 9;
            this.Install_Cer_Btn.Text = "安裝憑證";
            this.Install_Cer_Btn.UseVisualStyleBackColor = true;
            this.Install_Cer_Btn.Click += new System.EventHandler(this.Install_Cer_Btn_Click);
            // 
            // cert_reload_note
            // 
            this.cert_reload_note.AutoSize = true;
            this.cert_reload_note.Location = new System.Drawing.Point(160, 302);
            this.cert_reload_note.Name = "cert_reload_note";
            this.cert_reload_note.Size = new System.Drawing.Size(194, 12);
            this.cert_reload_note.TabIndex = 10;
            this.cert_reload_note.Text = "若憑證已安裝但未列出，請重新登入";
            // 
            // CertStatus_LisBox
            // 
            this.CertStatus_LisBox.FormattingEnabled = true;
            this.CertStatus_LisBox.ItemHeight = 12;
            this.CertStatus_LisBox.Location = new System.Drawing.Point(16, 334);
            this.CertStatus_LisBox.Name = "CertStatus_LisBox";
            this.CertStatus_LisBox.Size = new System.Drawing.Size(692, 64);
            this.CertStatus_LisBox.TabIndex = 11;
            this.CertStatus_LisBox.Visible = false;
            // 
            // Apply_GruBox
            // 
            this.Apply_GruBox.Controls.Add(this.Apply_Msg_LisBox);
            this.Apply_GruBox.Controls.Add(this.Apply_progressBar);
            this.Apply_GruBox.Controls.Add(this.Apply_Date_Tex);
            this.Apply_GruBox.Controls.Add(this.Apply_Date_Lab);
            this.Apply_GruBox.Controls.Add(this.Apply_SN_Tex);
            this.Apply_GruBox.Controls.Add(this.Apply_SN_Lab);
            this.Apply_GruBox.Controls.Add(this.Apply_CN_Tex);
            this.Apply_GruBox.Controls.Add(this.Apply_CN_Lab);
            this.Apply_GruBox.Controls.Add(this.Apply_Btn);
            this.Apply_GruBox.Controls.Add(this.Aply_CertPWD_Tex);
            this.Apply_GruBox.Controls.Add(this.Aply_CertPWD_Lab);
            this.Apply_GruBox.Controls.Add(this.Aply_ID_Tex);
            this.Apply_GruBox.Controls.Add(this.Aply_Account_Lab1);
            this.Apply_GruBox.Location = new System.Drawing.Point(6, 6);
            this.Apply_GruBox.Name = "Apply_GruBox";
            this.Apply_GruBox.Size = new System.Drawing.Size(724, 262);
            this.Apply_GruBox.TabIndex = 0;
            this.Apply_GruBox.TabStop = false;
            this.Apply_GruBox.Text = "憑證申請";
            // 
            // Aply_Account_Lab1
            // 
            this.Aply_Account_Lab1.AutoSize = true;
            this.Aply_Account_Lab1.Location = new System.Drawing.Point(20, 32);
            this.Aply_Account_Lab1.Name = "Aply_Account_Lab1";
            this.Aply_Account_Lab1.Size = new System.Drawing.Size(74, 12);
            this.Aply_Account_Lab1.TabIndex = 0;
            this.Aply_Account_Lab1.Text = "身分證字號：";
            // 
            // Aply_ID_Tex
            // 
            this.Aply_ID_Tex.Location = new System.Drawing.Point(160, 29);
            this.Aply_ID_Tex.Name = "Aply_ID_Tex";
            this.Aply_ID_Tex.ReadOnly = true;
            this.Aply_ID_Tex.Size = new System.Drawing.Size(200, 22);
            this.Aply_ID_Tex.TabIndex = 1;
            // 
            // Aply_CertPWD_Lab
            // 
            this.Aply_CertPWD_Lab.AutoSize = true;
            this.Aply_CertPWD_Lab.Location = new System.Drawing.Point(20, 68);
            this.Aply_CertPWD_Lab.Name = "Aply_CertPWD_Lab";
            this.Aply_CertPWD_Lab.Size = new System.Drawing.Size(86, 12);
            this.Aply_CertPWD_Lab.TabIndex = 2;
            this.Aply_CertPWD_Lab.Text = "網路交易密碼：";
            // 
            // Aply_CertPWD_Tex
            // 
            this.Aply_CertPWD_Tex.Location = new System.Drawing.Point(160, 65);
            this.Aply_CertPWD_Tex.Name = "Aply_CertPWD_Tex";
            this.Aply_CertPWD_Tex.PasswordChar = '*';
            this.Aply_CertPWD_Tex.Size = new System.Drawing.Size(200, 22);
            this.Aply_CertPWD_Tex.TabIndex = 3;
            // 
            // Apply_Btn
            // 
            this.Apply_Btn.Location = new System.Drawing.Point(160, 104);
            this.Apply_Btn.Name = "Apply_Btn";
            this.Apply_Btn.Size = new System.Drawing.Size(120, 32);
            this.Apply_Btn.TabIndex = 4;
            this.Apply_Btn.Text = "申請憑證";
            this.Apply_Btn.UseVisualStyleBackColor = true;
            this.Apply_Btn.Click += new System.EventHandler(this.Apply_Btn_Click);
            // 
            // Apply_CN_Lab
            // 
            this.Apply_CN_Lab.AutoSize = true;
            this.Apply_CN_Lab.Location = new System.Drawing.Point(20, 32);
            this.Apply_CN_Lab.Name = "Apply_CN_Lab";
            this.Apply_CN_Lab.Size = new System.Drawing.Size(62, 12);
            this.Apply_CN_Lab.TabIndex = 5;
            this.Apply_CN_Lab.Text = "憑證名稱：";
            this.Apply_CN_Lab.Visible = false;
            // 
            // Apply_CN_Tex
            // 
            this.Apply_CN_Tex.Location = new System.Drawing.Point(160, 29);
            this.Apply_CN_Tex.Name = "Apply_CN_Tex";
            this.Apply_CN_Tex.ReadOnly = true;
            this.Apply_CN_Tex.Size = new System.Drawing.Size(300, 22);
            this.Apply_CN_Tex.TabIndex = 6;
            this.Apply_CN_Tex.Visible = false;
            // 
            // Apply_SN_Lab
            // 
            this.Apply_SN_Lab.AutoSize = true;
            this.Apply_SN_Lab.Location = new System.Drawing.Point(20, 68);
            this.Apply_SN_Lab.Name = "Apply_SN_Lab";
            this.Apply_SN_Lab.Size = new System.Drawing.Size(62, 12);
            this.Apply_SN_Lab.TabIndex = 7;
            this.Apply_SN_Lab.Text = "憑證序號：";
            this.Apply_SN_Lab.Visible = false;
            // 
            // Apply_SN_Tex
            // 
            this.Apply_SN_Tex.Location = new System.Drawing.Point(160, 65);
            this.Apply_SN_Tex.Name = "Apply_SN_Tex";
            this.Apply_SN_Tex.ReadOnly = true;
            this.Apply_SN_Tex.Size = new System.Drawing.Size(300, 22);
            this.Apply_SN_Tex.TabIndex = 8;
            this.Apply_SN_Tex.Visible = false;
            // 
            // Apply_Date_Lab
            // 
            this.Apply_Date_Lab.AutoSize = true;
            this.Apply_Date_Lab.Location = new System.Drawing.Point(20, 104);
            this.Apply_Date_Lab.Name = "Apply_Date_Lab";
            this.Apply_Date_Lab.Size = new System.Drawing.Size(62, 12);
            this.Apply_Date_Lab.TabIndex = 9;
            this.Apply_Date_Lab.Text = "有效期間：";
            this.Apply_Date_Lab.Visible = false;
            // 
            // Apply_Date_Tex
            // 
            this.Apply_Date_Tex.Location = new System.Drawing.Point(160, 101);
            this.Apply_Date_Tex.Name = "Apply_Date_Tex";
            this.Apply_Date_Tex.ReadOnly = true;
            this.Apply_Date_Tex.Size = new System.Drawing.Size(300, 22);
            this.Apply_Date_Tex.TabIndex = 10;
            this.Apply_Date_Tex.Visible = false;
            // 
            // Apply_progressBar
            // 
            this.Apply_progressBar.Location = new System.Drawing.Point(160, 150);
            this.Apply_progressBar.Name = "Apply_progressBar";
            this.Apply_progressBar.Size = new System.Drawing.Size(400, 18);
            this.Apply_progressBar.TabIndex = 11;
            this.Apply_progressBar.Visible = false;
            // 
            // Apply_Msg_LisBox
            // 
            this.Apply_Msg_LisBox.FormattingEnabled = true;
            this.Apply_Msg_LisBox.ItemHeight = 12;
            this.Apply_Msg_LisBox.Location = new System.Drawing.Point(20, 211);
            this.Apply_Msg_LisBox.Name = "Apply_Msg_LisBox";
            this.Apply_Msg_LisBox.Size = new System.Drawing.Size(684, 40);
            this.Apply_Msg_LisBox.TabIndex = 12;
            // 
            // Apply_Export_GruBox
            // 
            this.Apply_Export_GruBox.Controls.Add(this.Apply_Export_OK_Btn);
            this.Apply_Export_GruBox.Controls.Add(this.Apply_Export_PWD_Text2);
            this.Apply_Export_GruBox.Controls.Add(this.Apply_Export_PWD_Lab2);
            this.Apply_Export_GruBox.Controls.Add(this.Apply_Export_PWD_Text);
            this.Apply_Export_GruBox.Controls.Add(this.Apply_Export_PWD_Lab1);
            this.Apply_Export_GruBox.Controls.Add(this.Apply_Export_Path_Btn);
            this.Apply_Export_GruBox.Controls.Add(this.Apply_Export_Path_Text);
            this.Apply_Export_GruBox.Controls.Add(this.Apply_Export_Path_Lab1);
            this.Apply_Export_GruBox.Location = new System.Drawing.Point(6, 340);
            this.Apply_Export_GruBox.Name = "Apply_Export_GruBox";
            this.Apply_Export_GruBox.Size = new System.Drawing.Size(724, 82);
            this.Apply_Export_GruBox.TabIndex = 1;
            this.Apply_Export_GruBox.TabStop = false;
            this.Apply_Export_GruBox.Text = "憑證備份";
            this.Apply_Export_GruBox.Visible = false;
            // 
            // Apply_Export_Path_Lab1
            // 
            this.Apply_Export_Path_Lab1.AutoSize = true;
            this.Apply_Export_Path_Lab1.Location = new System.Drawing.Point(16, 24);
            this.Apply_Export_Path_Lab1.Name = "Apply_Export_Path_Lab1";
            this.Apply_Export_Path_Lab1.Size = new System.Drawing.Size(62, 12);
            this.Apply_Export_Path_Lab1.TabIndex = 0;
            this.Apply_Export_Path_Lab1.Text = "備份檔案：";
            // 
            // Apply_Export_Path_Text
            // 
            this.Apply_Export_Path_Text.Location = new System.Drawing.Point(130, 21);
            this.Apply_Export_Path_Text.Name = "Apply_Export_Path_Text";
            this.Apply_Export_Path_Text.Size = new System.Drawing.Size(460, 22);
            this.Apply_Export_Path_Text.TabIndex = 1;
            // 
            // Apply_Export_Path_Btn
            // 
            this.Apply_Export_Path_Btn.Location = new System.Drawing.Point(600, 20);
            this.Apply_Export_Path_Btn.Name = "Apply_Export_Path_Btn";
            this.Apply_Export_Path_Btn.Size = new System.Drawing.Size(40, 24);
            this.Apply_Export_Path_Btn.TabIndex = 2;
            this.Apply_Export_Path_Btn.Text = "...";
            this.Apply_Export_Path_Btn.UseVisualStyleBackColor = true;
            this.Apply_Export_Path_Btn.Click += new System.EventHandler(this.Apply_Export_Path_Btn_Click);
            // 
            // Apply_Export_PWD_Lab1
            // 
            this.Apply_Export_PWD_Lab1.AutoSize = true;
            this.Apply_Export_PWD_Lab1.Location = new System.Drawing.Point(16, 56);
            this.Apply_Export_PWD_Lab1.Name = "Apply_Export_PWD_Lab1";
            this.Apply_Export_PWD_Lab1.Size = new System.Drawing.Size(62, 12);
            this.Apply_Export_PWD_Lab1.TabIndex = 3;
            this.Apply_Export_PWD_Lab1.Text = "保護密碼：";
            // 
            // Apply_Export_PWD_Text
            // 
            this.Apply_Export_PWD_Text.Location = new System.Drawing.Point(130, 53);
            this.Apply_Export_PWD_Text.Name = "Apply_Export_PWD_Text";
            this.Apply_Export_PWD_Text.PasswordChar = '*';
            this.Apply_Export_PWD_Text.Size = new System.Drawing.Size(150, 22);
            this.Apply_Export_PWD_Text.TabIndex = 4;
            // 
            // Apply_Export_PWD_Lab2
            // 
            this.Apply_Export_PWD_Lab2.AutoSize = true;
            this.Apply_Export_PWD_Lab2.Location = new System.Drawing.Point(300, 56);
            this.Apply_Export_PWD_Lab2.Name = "Apply_Export_PWD_Lab2";
            this.Apply_Export_PWD_Lab2.Size = new System.Drawing.Size(62, 12);
            this.Apply_Export_PWD_Lab2.TabIndex = 5;
            this.Apply_Export_PWD_Lab2.Text = "確認密碼：";
            // 
            // Apply_Export_PWD_Text2
            // 
            this.Apply_Export_PWD_Text2.Location = new System.Drawing.Point(420, 53);
            this.Apply_Export_PWD_Text2.Name = "Apply_Export_PWD_Text2";
            this.Apply_Export_PWD_Text2.PasswordChar = '*';
            this.Apply_Export_PWD_Text2.Size = new System.Drawing.Size(150, 22);
            this.Apply_Export_PWD_Text2.TabIndex = 6;
            // 
            // Apply_Export_OK_Btn
            // 
            this.Apply_Export_OK_Btn.Location = new System.Drawing.Point(600, 51);
            this.Apply_Export_OK_Btn.Name = "Apply_Export_OK_Btn";
            this.Apply_Export_OK_Btn.Size = new System.Drawing.Size(110, 26);
            this.Apply_Export_OK_Btn.TabIndex = 7;
            this.Apply_Export_OK_Btn.Text = "備份";
            this.Apply_Export_OK_Btn.UseVisualStyleBackColor = true;
            this.Apply_Export_OK_Btn.Click += new System.EventHandler(this.Apply_Export_OK_Btn_Click);
            // 
            // Exten_GruBox
            // 
            this.Exten_GruBox.Controls.Add(this.Exten_LisBox);
            this.Exten_GruBox.Controls.Add(this.Exten_progressBar);
            this.Exten_GruBox.Controls.Add(this.Exten_Lab);
            this.Exten_GruBox.Controls.Add(this.Exten_Date_Btn);
            this.Exten_GruBox.Controls.Add(this.Exten_PWD_Tex);
            this.Exten_GruBox.Controls.Add(this.Exten_PWD_Lab);
            this.Exten_GruBox.Controls.Add(this.Exten_Date_Tex);
            this.Exten_GruBox.Controls.Add(this.Exten_Date_Lab);
            this.Exten_GruBox.Controls.Add(this.Exten_SN_Tex);
            this.Exten_GruBox.Controls.Add(this.Exten_SN_Lab);
            this.Exten_GruBox.Controls.Add(this.Exten_CN_Tex);
            this.Exten_GruBox.Controls.Add(this.Exten_CN_Lab);
            this.Exten_GruBox.Location = new System.Drawing.Point(6, 6);
            this.Exten_GruBox.Name = "Exten_GruBox";
            this.Exten_GruBox.Size = new System.Drawing.Size(724, 273);
            this.Exten_GruBox.TabIndex = 0;
            this.Exten_GruBox.TabStop = false;
            this.Exten_GruBox.Text = "憑證展期";
            // 
            // Exten_CN_Lab
            // 
            this.Exten_CN_Lab.AutoSize = true;
            this.Exten_CN_Lab.Location = new System.Drawing.Point(20, 32);
            this.Exten_CN_Lab.Name = "Exten_CN_Lab";
            this.Exten_CN_Lab.Size = new System.Drawing.Size(62, 12);
            this.Exten_CN_Lab.TabIndex = 0;
            this.Exten_CN_Lab.Text = "憑證名稱：";
            // 
            // Exten_CN_Tex
            // 
            this.Exten_CN_Tex.Location = new System.Drawing.Point(160, 29);
            this.Exten_CN_Tex.Name = "Exten_CN_Tex";
            this.Exten_CN_Tex.ReadOnly = true;
            this.Exten_CN_Tex.Size = new System.Drawing.Size(300, 22);
            this.Exten_CN_Tex.TabIndex = 1;
            // 
            // Exten_SN_Lab
            // 
            this.Exten_SN_Lab.AutoSize = true;
            this.Exten_SN_Lab.Location = new System.Drawing.Point(20, 64);
            this.Exten_SN_Lab.Name = "Exten_SN_Lab";
            this.Exten_SN_Lab.Size = new System.Drawing.Size(62, 12);
            this.Exten_SN_Lab.TabIndex = 2;
            this.Exten_SN_Lab.Text = "憑證序號：";
            // 
            // Exten_SN_Tex
            // 
            this.Exten_SN_Tex.Location = new System.Drawing.Point(160, 61);
            this.Exten_SN_Tex.Name = "Exten_SN_Tex";
            this.Exten_SN_Tex.ReadOnly = true;
            this.Exten_SN_Tex.Size = new System.Drawing.Size(300, 22);
            this.Exten_SN_Tex.TabIndex = 3;
            // 
            // Exten_Date_Lab
            // 
            this.Exten_Date_Lab.AutoSize = true;
            this.Exten_Date_Lab.Location = new System.Drawing.Point(20, 96);
            this.Exten_Date_Lab.Name = "Exten_Date_Lab";
            this.Exten_Date_Lab.Size = new System.Drawing.Size(62, 12);
            this.Exten_Date_Lab.TabIndex = 4;
            this.Exten_Date_Lab.Text = "有效期間：";
            // 
            // Exten_Date_Tex
            // 
            this.Exten_Date_Tex.Location = new System.Drawing.Point(160, 93);
            this.Exten_Date_Tex.Name = "Exten_Date_Tex";
            this.Exten_Date_Tex.ReadOnly = true;
            this.Exten_Date_Tex.Size = new System.Drawing.Size(300, 22);
            this.Exten_Date_Tex.TabIndex = 5;
            // 
            // Exten_PWD_Lab
            // 
            this.Exten_PWD_Lab.AutoSize = true;
            this.Exten_PWD_Lab.Location = new System.Drawing.Point(20, 128);
            this.Exten_PWD_Lab.Name = "Exten_PWD_Lab";
            this.Exten_PWD_Lab.Size = new System.Drawing.Size(86, 12);
            this.Exten_PWD_Lab.TabIndex = 6;
            this.Exten_PWD_Lab.Text = "網路交易密碼：";
            // 
            // Exten_PWD_Tex
            // 
            this.Exten_PWD_Tex.Location = new System.Drawing.Point(160, 125);
            this.Exten_PWD_Tex.Name = "Exten_PWD_Tex";
            this.Exten_PWD_Tex.PasswordChar = '*';
            this.Exten_PWD_Tex.Size = new System.Drawing.Size(200, 22);
            this.Exten_PWD_Tex.TabIndex = 7;
            // 
            // Exten_Date_Btn
            // 
            this.Exten_Date_Btn.Location = new System.Drawing.Point(160, 160);
            this.Exten_Date_Btn.Name = "Exten_Date_Btn";
            this.Exten_Date_Btn.Size = new System.Drawing.Size(120, 32);
            this.Exten_Date_Btn.TabIndex = 8;
            this.Exten_Date_Btn.Text = "憑證展期";
            this.Exten_Date_Btn.UseVisualStyleBackColor = true;
            this.Exten_Date_Btn.Click += new System.EventHandler(this.Exten_Date_Btn_Click);
            // 
            // Exten_Lab
            // 
            this.Exten_Lab.AutoSize = true;
            this.Exten_Lab.Location = new System.Drawing.Point(300, 170);
            this.Exten_Lab.Name = "Exten_Lab";
            this.Exten_Lab.Size = new System.Drawing.Size(122, 12);
            this.Exten_Lab.TabIndex = 9;
            this.Exten_Lab.Text = "憑證到期前可於此展期";
            // 
            // Exten_progressBar
            // 
            this.Exten_progressBar.Location = new System.Drawing.Point(160, 200);
            this.Exten_progressBar.Name = "Exten_progressBar";
            this.Exten_progressBar.Size = new System.Drawing.Size(400, 16);
            this.Exten_progressBar.TabIndex = 10;
            this.Exten_progressBar.Visible = false;
            // 
            // Exten_LisBox
            // 
            this.Exten_LisBox.FormattingEnabled = true;
            this.Exten_LisBox.ItemHeight = 12;
            this.Exten_LisBox.Location = new System.Drawing.Point(20, 223);
            this.Exten_LisBox.Name = "Exten_LisBox";
            this.Exten_LisBox.Size = new System.Drawing.Size(684, 40);
            this.Exten_LisBox.TabIndex = 11;
            // 
            // Exten_Export_GruBox
            // 
            this.Exten_Export_GruBox.Controls.Add(this.Exten_Export_OK_Btn);
            this.Exten_Export_GruBox.Controls.Add(this.Exten_Export_PWD_Text2);
            this.Exten_Export_GruBox.Controls.Add(this.Exten_Export_PWD_Lab2);
            this.Exten_Export_GruBox.Controls.Add(this.Exten_Export_PWD_Text);
            this.Exten_Export_GruBox.Controls.Add(this.Exten_Export_PWD_Lab1);
            this.Exten_Export_GruBox.Controls.Add(this.Exten_Export_Path_Btn);
            this.Exten_Export_GruBox.Controls.Add(this.Exten_Export_Path_Text);
            this.Exten_Export_GruBox.Controls.Add(this.Exten_Export_Path_Lab1);
            this.Exten_Export_GruBox.Location = new System.Drawing.Point(6, 350);
            this.Exten_Export_GruBox.Name = "Exten_Export_GruBox";
            this.Exten_Export_GruBox.Size = new System.Drawing.Size(724, 76);
            this.Exten_Export_GruBox.TabIndex = 1;
            this.Exten_Export_GruBox.TabStop = false;
            this.Exten_Export_GruBox.Text = "憑證備份";
            this.Exten_Export_GruBox.Visible = false;
            // 
            // Exten_Export_Path_Lab1
            // 
            this.Exten_Export_Path_Lab1.AutoSize = true;
            this.Exten_Export_Path_Lab1.Location = new System.Drawing.Point(16, 24);
            this.Exten_Export_Path_Lab1.Name = "Exten_Export_Path_Lab1";
            this.Exten_Export_Path_Lab1.Size = new System.Drawing.Size(62, 12);
            this.Exten_Export_Path_Lab1.TabIndex = 0;
            this.Exten_Export_Path_Lab1.Text = "備份檔案：";
            // 
            // Exten_Export_Path_Text
            // 
            this.Exten_Export_Path_Text.Location = new System.Drawing.Point(130, 21);
            this.Exten_Export_Path_Text.Name = "Exten_Export_Path_Text";
            this.Exten_Export_Path_Text.Size = new System.Drawing.Size(460, 22);
            this.Exten_Export_Path_Text.TabIndex = 1;
            // 
            // Exten_Export_Path_Btn
            // 
            this.Exten_Export_Path_Btn.Location = new System.Drawing.Point(600, 20);
            this.Exten_Export_Path_Btn.Name = "Exten_Export_Path_Btn";
            this.Exten_Export_Path_Btn.Size = new System.Drawing.Size(40, 24);
            this.Exten_Export_Path_Btn.TabIndex = 2;
            this.Exten_Export_Path_Btn.Text = "...";
            this.Exten_Export_Path_Btn.UseVisualStyleBackColor = true;
            this.Exten_Export_Path_Btn.Click += new System.EventHandler(this.Exten_Export_Path_Btn_Click);
            // 
            // Exten_Export_PWD_Lab1
            // 
            this.Exten_Export_PWD_Lab1.AutoSize = true;
            this.Exten_Export_PWD_Lab1.Location = new System.Drawing.Point(16, 56);
            this.Exten_Export_PWD_Lab1.Name = "Exten_Export_PWD_Lab1";
            this.Exten_Export_PWD_Lab1.Size = new System.Drawing.Size(62, 12);
            this.Exten_Export_PWD_Lab1.TabIndex = 3;
            this.Exten_Export_PWD_Lab1.Text = "保護密碼：";
            // 
            // Exten_Export_PWD_Text
            // 
            this.Exten_Export_PWD_Text.Location = new System.Drawing.Point(130, 53);
            this.Exten_Export_PWD_Text.Name = "Exten_Export_PWD_Text";
            this.Exten_Export_PWD_Text.PasswordChar = '*';
            this.Exten_Export_PWD_Text.Size = new System.Drawing.Size(150, 22);
            this.Exten_Export_PWD_Text.TabIndex = 4;
            // 
            // Exten_Export_PWD_Lab2
            // 
            this.Exten_Export_PWD_Lab2.AutoSize = true;
            this.Exten_Export_PWD_Lab2.Location = new System.Drawing.Point(300, 56);
            this.Exten_Export_PWD_Lab2.Name = "Exten_Export_PWD_Lab2";
            this.Exten_Export_PWD_Lab2.Size = new System.Drawing.Size(62, 12);
            this.Exten_Export_PWD_Lab2.TabIndex = 5;
            this.Exten_Export_PWD_Lab2.Text = "確認密碼：";
            // 
            // Exten_Export_PWD_Text2
            // 
            this.Exten_Export_PWD_Text2.Location = new System.Drawing.Point(420, 53);
            this.Exten_Export_PWD_Text2.Name = "Exten_Export_PWD_Text2";
            this.Exten_Export_PWD_Text2.PasswordChar = '*';
            this.Exten_Export_PWD_Text2.Size = new System.Drawing.Size(150, 22);
            this.Exten_Export_PWD_Text2.TabIndex = 6;
            // 
            // Exten_Export_OK_Btn
            // 
            this.Exten_Export_OK_Btn.Location = new System.Drawing.Point(600, 51);
            this.Exten_Export_OK_Btn.Name = "Exten_Export_OK_Btn";
            this.Exten_Export_OK_Btn.Size = new System.Drawing.Size(110, 26);
            this.Exten_Export_OK_Btn.TabIndex = 7;
            this.Exten_Export_OK_Btn.Text = "備份";
            this.Exten_Export_OK_Btn.UseVisualStyleBackColor = true;
            this.Exten_Export_OK_Btn.Click += new System.EventHandler(this.Exten_Export_OK_Btn_Click);
            // 
            // Update_Cert_GruBox
            // 
            this.Update_Cert_GruBox.Controls.Add(this.Update_Status_Tex);
            this.Update_Cert_GruBox.Controls.Add(this.Update_Status_Lab);
            this.Update_Cert_GruBox.Controls.Add(this.Update_Date_Tex);
            this.Update_Cert_GruBox.Controls.Add(this.Update_Date_Lab);
            this.Update_Cert_GruBox.Controls.Add(this.Update_SN_Tex);
            this.Update_Cert_GruBox.Controls.Add(this.Update_SN_Lab);
            this.Update_Cert_GruBox.Controls.Add(this.Update_CN_Tex);
            this.Update_Cert_GruBox.Controls.Add(this.Update_CN_Lab);
            this.Update_Cert_GruBox.Location = new System.Drawing.Point(6, 6);
            this.Update_Cert_GruBox.Name = "Update_Cert_GruBox";
            this.Update_Cert_GruBox.Size = new System.Drawing.Size(724, 150);
            this.Update_Cert_GruBox.TabIndex = 0;
            this.Update_Cert_GruBox.TabStop = false;
            this.Update_Cert_GruBox.Text = "憑證到手機";
            // 
            // Update_CN_Lab
            // 
            this.Update_CN_Lab.AutoSize = true;
            this.Update_CN_Lab.Location = new System.Drawing.Point(20, 28);
            this.Update_CN_Lab.Name = "Update_CN_Lab";
            this.Update_CN_Lab.Size = new System.Drawing.Size(62, 12);
            this.Update_CN_Lab.TabIndex = 0;
            this.Update_CN_Lab.Text = "憑證名稱：";
            // 
            // Update_CN_Tex
            // 
            this.Update_CN_Tex.Location = new System.Drawing.Point(160, 25);
            this.Update_CN_Tex.Name = "Update_CN_Tex";
            this.Update_CN_Tex.ReadOnly = true;
            this.Update_CN_Tex.Size = new System.Drawing.Size(300, 22);
            this.Update_CN_Tex.TabIndex = 1;
            // 
            // Update_SN_Lab
            // 
            this.Update_SN_Lab.AutoSize = true;
            this.Update_SN_Lab.Location = new System.Drawing.Point(20, 58);
            this.Update_SN_Lab.Name = "Update_SN_Lab";
            this.Update_SN_Lab.Size = new System.Drawing.Size(62, 12);
            this.Update_SN_Lab.TabIndex = 2;
            this.Update_SN_Lab.Text = "憑證序號：";
            // 
            // Update_SN_Tex
            // 
            this.Update_SN_Tex.Location = new System.Drawing.Point(160, 55);
            this.Update_SN_Tex.Name = "Update_SN_Tex";
            this.Update_SN_Tex.ReadOnly = true;
            this.Update_SN_Tex.Size = new System.Drawing.Size(300, 22);
            this.Update_SN_Tex.TabIndex = 3;
            // 
            // Update_Date_Lab
            // 
            this.Update_Date_Lab.AutoSize = true;
            this.Update_Date_Lab.Location = new System.Drawing.Point(20, 88);
            this.Update_Date_Lab.Name = "Update_Date_Lab";
            this.Update_Date_Lab.Size = new System.Drawing.Size(62, 12);
            this.Update_Date_Lab.TabIndex = 4;
            this.Update_Date_Lab.Text = "有效期間：";
            // 
            // Update_Date_Tex
            // 
            this.Update_Date_Tex.Location = new System.Drawing.Point(160, 85);
            this.Update_Date_Tex.Name = "Update_Date_Tex";
            this.Update_Date_Tex.ReadOnly = true;
            this.Update_Date_Tex.Size = new System.Drawing.Size(300, 22);
            this.Update_Date_Tex.TabIndex = 5;
            // 
            // Update_Status_Lab
            // 
            this.Update_Status_Lab.AutoSize = true;
            this.Update_Status_Lab.Location = new System.Drawing.Point(20, 118);
            this.Update_Status_Lab.Name = "Update_Status_Lab";
            this.Update_Status_Lab.Size = new System.Drawing.Size(62, 12);
            this.Update_Status_Lab.TabIndex = 6;
            this.Update_Status_Lab.Text = "憑證狀態：";
            // 
            // Update_Status_Tex
            // 
            this.Update_Status_Tex.Location = new System.Drawing.Point(160, 115);
            this.Update_Status_Tex.Name = "Update_Status_Tex";
            this.Update_Status_Tex.ReadOnly = true;
            this.Update_Status_Tex.Size = new System.Drawing.Size(300, 22);
            this.Update_Status_Tex.TabIndex = 7;
            // 
            // Update_Cert_GruBox2
            // 
            this.Update_Cert_GruBox2.Controls.Add(this.Update_Cert_Btn);
            this.Update_Cert_GruBox2.Controls.Add(this.Update_PWD_Lab3);
            this.Update_Cert_GruBox2.Controls.Add(this.Update_PWD2_Tex);
            this.Update_Cert_GruBox2.Controls.Add(this.Update_PWD_Lab2);
            this.Update_Cert_GruBox2.Controls.Add(this.Update_PWD1_Tex);
            this.Update_Cert_GruBox2.Controls.Add(this.Update_PWD_Lab1);
            this.Update_Cert_GruBox2.Location = new System.Drawing.Point(6, 162);
            this.Update_Cert_GruBox2.Name = "Update_Cert_GruBox2";
            this.Update_Cert_GruBox2.Size = new System.Drawing.Size(724, 150);
            this.Update_Cert_GruBox2.TabIndex = 1;
            this.Update_Cert_GruBox2.TabStop = false;
            this.Update_Cert_GruBox2.Text = "設定手機憑證密碼";
            // 
            // Update_PWD_Lab1
            // 
            this.Update_PWD_Lab1.AutoSize = true;
            this.Update_PWD_Lab1.Location = new System.Drawing.Point(20, 28);
            this.Update_PWD_Lab1.Name = "Update_PWD_Lab1";
            this.Update_PWD_Lab1.Size = new System.Drawing.Size(38, 12);
            this.Update_PWD_Lab1.TabIndex = 0;
            this.Update_PWD_Lab1.Text = "密碼：";
            // 
            // Update_PWD1_Tex
            // 
            this.Update_PWD1_Tex.Location = new System.Drawing.Point(160, 25);
            this.Update_PWD1_Tex.Name = "Update_PWD1_Tex";
            this.Update_PWD1_Tex.PasswordChar = '*';
            this.Update_PWD1_Tex.Size = new System.Drawing.Size(200, 22);
            this.Update_PWD1_Tex.TabIndex = 1;
            // 
            // Update_PWD_Lab2
            // 
            this.Update_PWD_Lab2.AutoSize = true;
            this.Update_PWD_Lab2.Location = new System.Drawing.Point(20, 58);
            this.Update_PWD_Lab2.Name = "Update_PWD_Lab2";
            this.Update_PWD_Lab2.Size = new System.Drawing.Size(62, 12);
            this.Update_PWD_Lab2.TabIndex = 2;
            this.Update_PWD_Lab2.Text = "確認密碼：";
            // 
            // Update_PWD2_Tex
            // 
            this.Update_PWD2_Tex.Location = new System.Drawing.Point(160, 55);
            this.Update_PWD2_Tex.Name = "Update_PWD2_Tex";
            this.Update_PWD2_Tex.PasswordChar = '*';
            this.Update_PWD2_Tex.Size = new System.Drawing.Size(200, 22);
            this.Update_PWD2_Tex.TabIndex = 3;
            // 
            // Update_PWD_Lab3
            // 
            this.Update_PWD_Lab3.AutoSize = true;
            this.Update_PWD_Lab3.Location = new System.Drawing.Point(20, 88);
            this.Update_PWD_Lab3.Name = "Update_PWD_Lab3";
            this.Update_PWD_Lab3.Size = new System.Drawing.Size(158, 12);
            this.Update_PWD_Lab3.TabIndex = 4;
            this.Update_PWD_Lab3.Text = "手機匯入憑證時需輸入此密碼";
            // 
            // Update_Cert_Btn
            // 
            this.Update_Cert_Btn.Location = new System.Drawing.Point(160, 110);
            this.Update_Cert_Btn.Name = "Update_Cert_Btn";
            this.Update_Cert_Btn.Size = new System.Drawing.Size(140, 30);
            this.Update_Cert_Btn.TabIndex = 5;
            this.Update_Cert_Btn.Text = "更新到手機";
            this.Update_Cert_Btn.UseVisualStyleBackColor = true;
            this.Update_Cert_Btn.Click += new System.EventHandler(this.Update_Cert_Btn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Test_Cert_LisBox);
            this.groupBox1.Controls.Add(this.Test_Cert_Btn);
            this.groupBox1.Controls.Add(this.Test_Status_Tex);
            this.groupBox1.Controls.Add(this.Test_Status_Lab);
            this.groupBox1.Controls.Add(this.Test_Date_Tex);
            this.groupBox1.Controls.Add(this.Test_Date_Lab);
            this.groupBox1.Controls.Add(this.Test_SN_Tex);
            this.groupBox1.Controls.Add(this.Test_SN_Lab);
            this.groupBox1.Controls.Add(this.Test_CN_Tex);
            this.groupBox1.Controls.Add(this.Test_CN_Lab);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(724, 224);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "憑證測試";
            // 
            // Test_CN_Lab
            // 
            this.Test_CN_Lab.AutoSize = true;
            this.Test_CN_Lab.Location = new System.Drawing.Point(20, 28);
            this.Test_CN_Lab.Name = "Test_CN_Lab";
            this.Test_CN_Lab.Size = new System.Drawing.Size(62, 12);
            this.Test_CN_Lab.TabIndex = 0;
            this.Test_CN_Lab.Text = "憑證名稱：";
            // 
            // Test_CN_Tex
            // 
            this.Test_CN_Tex.Location = new System.Drawing.Point(160, 25);
            this.Test_CN_Tex.Name = "Test_CN_Tex";
            this.Test_CN_Tex.ReadOnly = true;
            this.Test_CN_Tex.Size = new System.Drawing.Size(300, 22);
            this.Test_CN_Tex.TabIndex = 1;
            // 
            // Test_SN_Lab
            // 
            this.Test_SN_Lab.AutoSize = true;
            this.Test_SN_Lab.Location = new System.Drawing.Point(20, 58);
            this.Test_SN_Lab.Name = "Test_SN_Lab";
            this.Test_SN_Lab.Size = new System.Drawing.Size(62, 12);
            this.Test_SN_Lab.TabIndex = 2;
            this.Test_SN_Lab.Text = "憑證序號：";
            // 
            // Test_SN_Tex
            // 
            this.Test_SN_Tex.Location = new System.Drawing.Point(160, 55);
            this.Test_SN_Tex.Name = "Test_SN_Tex";
            this.Test_SN_Tex.ReadOnly = true;
            this.Test_SN_Tex.Size = new System.Drawing.Size(300, 22);
            this.Test_SN_Tex.TabIndex = 3;
            // 
            // Test_Date_Lab
            // 
            this.Test_Date_Lab.AutoSize = true;
            this.Test_Date_Lab.Location = new System.Drawing.Point(20, 88);
            this.Test_Date_Lab.Name = "Test_Date_Lab";
            this.Test_Date_Lab.Size = new System.Drawing.Size(62, 12);
            this.Test_Date_Lab.TabIndex = 4;
            this.Test_Date_Lab.Text = "有效期間：";
            // 
            // Test_Date_Tex
            // 
            this.Test_Date_Tex.Location = new System.Drawing.Point(160, 85);
            this.Test_Date_Tex.Name = "Test_Date_Tex";
            this.Test_Date_Tex.ReadOnly = true;
            this.Test_Date_Tex.Size = new System.Drawing.Size(300, 22);
            this.Test_Date_Tex.TabIndex = 5;
            // 
            // Test_Status_Lab
            // 
            this.Test_Status_Lab.AutoSize = true;
            this.Test_Status_Lab.Location = new System.Drawing.Point(20, 118);
            this.Test_Status_Lab.Name = "Test_Status_Lab";
            this.Test_Status_Lab.Size = new System.Drawing.Size(62, 12);
            this.Test_Status_Lab.TabIndex = 6;
            this.Test_Status_Lab.Text = "憑證狀態：";
            // 
            // Test_Status_Tex
            // 
            this.Test_Status_Tex.Location = new System.Drawing.Point(160, 115);
            this.Test_Status_Tex.Name = "Test_Status_Tex";
            this.Test_Status_Tex.ReadOnly = true;
            this.Test_Status_Tex.Size = new System.Drawing.Size(300, 22);
            this.Test_Status_Tex.TabIndex = 7;
            // 
            // Test_Cert_Btn
            // 
            this.Test_Cert_Btn.Location = new System.Drawing.Point(160, 150);
            this.Test_Cert_Btn.Name = "Test_Cert_Btn";
            this.Test_Cert_Btn.Size = new System.Drawing.Size(120, 32);
            this.Test_Cert_Btn.TabIndex = 8;
            this.Test_Cert_Btn.Text = "測試憑證";
            this.Test_Cert_Btn.UseVisualStyleBackColor = true;
            this.Test_Cert_Btn.Click += new System.EventHandler(this.Test_Cert_Btn_Click);
            // 
            // Test_Cert_LisBox
            // 
            this.Test_Cert_LisBox.FormattingEnabled = true;
            this.Test_Cert_LisBox.ItemHeight = 12;
            this.Test_Cert_LisBox.Location = new System.Drawing.Point(20, 220);
            this.Test_Cert_LisBox.Name = "Test_Cert_LisBox";
            this.Test_Cert_LisBox.Size = new System.Drawing.Size(684, 80);
            this.Test_Cert_LisBox.TabIndex = 9;
            this.Test_Cert_LisBox.Visible = false;
            // 
            // PWD_Net_GruBox
            // 
            this.PWD_Net_GruBox.Controls.Add(this.PWD_Net_Btn);
            this.PWD_Net_GruBox.Controls.Add(this.PWD_Net_Lab6);
            this.PWD_Net_GruBox.Controls.Add(this.Last5ID_Net_Text);
            this.PWD_Net_GruBox.Controls.Add(this.PWD_Net_Lab5);
            this.PWD_Net_GruBox.Controls.Add(this.PWD_Net_Text3);
            this.PWD_Net_GruBox.Controls.Add(this.PWD_Net_Lab4);
            this.PWD_Net_GruBox.Controls.Add(this.PWD_Net_Text2);
            this.PWD_Net_GruBox.Controls.Add(this.PWD_Net_Lab3);
            this.PWD_Net_GruBox.Controls.Add(this.PWD_Net_Text1);
            this.PWD_Net_GruBox.Controls.Add(this.PWD_Net_Lab2);
            this.PWD_Net_GruBox.Controls.Add(this.PWD_Net_ComBox);
            this.PWD_Net_GruBox.Controls.Add(this.PWD_Net_Lab1);
            this.PWD_Net_GruBox.Location = new System.Drawing.Point(6, 6);
            this.PWD_Net_GruBox.Name = "PWD_Net_GruBox";
            this.PWD_Net_GruBox.Size = new System.Drawing.Size(356, 226);
            this.PWD_Net_GruBox.TabIndex = 0;
            this.PWD_Net_GruBox.TabStop = false;
            this.PWD_Net_GruBox.Text = "網路交易密碼變更";
            // 
            // PWD_Net_Lab1
            // 
            this.PWD_Net_Lab1.AutoSize = true;
            this.PWD_Net_Lab1.Location = new System.Drawing.Point(12, 28);
            this.PWD_Net_Lab1.Name = "PWD_Net_Lab1";
            this.PWD_Net_Lab1.Size = new System.Drawing.Size(38, 12);
            this.PWD_Net_Lab1.TabIndex = 0;
            this.PWD_Net_Lab1.Text = "帳號：";
            // 
            // PWD_Net_ComBox
            // 
            this.PWD_Net_ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PWD_Net_ComBox.FormattingEnabled = true;
            this.PWD_Net_ComBox.Location = new System.Drawing.Point(130, 25);
            this.PWD_Net_ComBox.Name = "PWD_Net_ComBox";
            this.PWD_Net_ComBox.Size = new System.Drawing.Size(210, 20);
            this.PWD_Net_ComBox.TabIndex = 1;
            // 
            // PWD_Net_Lab2
            // 
            this.PWD_Net_Lab2.AutoSize = true;
            this.PWD_Net_Lab2.Location = new System.Drawing.Point(12, 58);
            this.PWD_Net_Lab2.Name = "PWD_Net_Lab2";
            this.PWD_Net_Lab2.Size = new System.Drawing.Size(50, 12);
            this.PWD_Net_Lab2.TabIndex = 2;
            this.PWD_Net_Lab2.Text = "舊密碼：";
            // 
            // PWD_Net_Text1
            // 
            this.PWD_Net_Text1.Location = new System.Drawing.Point(130, 55);
            this.PWD_Net_Text1.Name = "PWD_Net_Text1";
            this.PWD_Net_Text1.PasswordChar = '*';
            this.PWD_Net_Text1.Size = new System.Drawing.Size(210, 22);
            this.PWD_Net_Text1.TabIndex = 3;
            // 
            // PWD_Net_Lab3
            // 
            this.PWD_Net_Lab3.AutoSize = true;
            this.PWD_Net_Lab3.Location = new System.Drawing.Point(12, 88);
            this.PWD_Net_Lab3.Name = "PWD_Net_Lab3";
            this.PWD_Net_Lab3.Size = new System.Drawing.Size(50, 12);
            this.PWD_Net_Lab3.TabIndex = 4;
            this.PWD_Net_Lab3.Text = "新密碼：";
            // 
            // PWD_Net_Text2
            // 
            this.PWD_Net_Text2.Location = new System.Drawing.Point(130, 85);
            this.PWD_Net_Text2.MaxLength = 20;
            this.PWD_Net_Text2.Name = "PWD_Net_Text2";
            this.PWD_Net_Text2.PasswordChar = '*';
            this.PWD_Net_Text2.Size = new System.Drawing.Size(210, 22);
            this.PWD_Net_Text2.TabIndex = 5;
            // 
            // PWD_Net_Lab4
            // 
            this.PWD_Net_Lab4.AutoSize = true;
            this.PWD_Net_Lab4.Location = new System.Drawing.Point(12, 118);
            this.PWD_Net_Lab4.Name = "PWD_Net_Lab4";
            this.PWD_Net_Lab4.Size = new System.Drawing.Size(74, 12);
            this.PWD_Net_Lab4.TabIndex = 6;
            this.PWD_Net_Lab4.Text = "確認新密碼：";
            // 
            // PWD_Net_Text3
            // 
            this.PWD_Net_Text3.Location = new System.Drawing.Point(130, 115);
            this.PWD_Net_Text3.MaxLength = 20;
            this.PWD_Net_Text3.Name = "PWD_Net_Text3";
            this.PWD_Net_Text3.PasswordChar = '*';
            this.PWD_Net_Text3.Size = new System.Drawing.Size(210, 22);
            this.PWD_Net_Text3.TabIndex = 7;
            // 
            // PWD_Net_Lab5
            // 
            this.PWD_Net_Lab5.AutoSize = true;
            this.PWD_Net_Lab5.Location = new System.Drawing.Point(12, 148);
            this.PWD_Net_Lab5.Name = "PWD_Net_Lab5";
            this.PWD_Net_Lab5.Size = new System.Drawing.Size(86, 12);
            this.PWD_Net_Lab5.TabIndex = 8;
            this.PWD_Net_Lab5.Text = "身分證後五碼：";
            // 
            // Last5ID_Net_Text
            // 
            this.Last5ID_Net_Text.Location = new System.Drawing.Point(130, 145);
            this.Last5ID_Net_Text.MaxLength = 5;
            this.Last5ID_Net_Text.Name = "Last5ID_Net_Text";
            this.Last5ID_Net_Text.Size = new System.Drawing.Size(100, 22);
            this.Last5ID_Net_Text.TabIndex = 9;
            // 
            // PWD_Net_Lab6
            // 
            this.PWD_Net_Lab6.AutoSize = true;
            this.PWD_Net_Lab6.Location = new System.Drawing.Point(130, 172);
            this.PWD_Net_Lab6.Name = "PWD_Net_Lab6";
            this.PWD_Net_Lab6.Size = new System.Drawing.Size(98, 12);
            this.PWD_Net_Lab6.TabIndex = 10;
            this.PWD_Net_Lab6.Text = "限英數字 1-20 碼";
            // 
            // PWD_Net_Btn
            // 
            this.PWD_Net_Btn.Location = new System.Drawing.Point(130, 192);
            this.PWD_Net_Btn.Name = "PWD_Net_Btn";
            this.PWD_Net_Btn.Size = new System.Drawing.Size(140, 28);
            this.PWD_Net_Btn.TabIndex = 11;
            this.PWD_Net_Btn.Text = "變更網路密碼";
            this.PWD_Net_Btn.UseVisualStyleBackColor = true;
            this.PWD_Net_Btn.Click += new System.EventHandler(this.PWD_Net_Btn_Click);
            // 
            // PWD_Sound_GruBox
            // 
            this.PWD_Sound_GruBox.Controls.Add(this.PWD_Sound_Btn);
            this.PWD_Sound_GruBox.Controls.Add(this.PWD_Sound_Lab6);
            this.PWD_Sound_GruBox.Controls.Add(this.Last5ID_Sound_Text);
            this.PWD_Sound_GruBox.Controls.Add(this.PWD_Sound_Lab5);
            this.PWD_Sound_GruBox.Controls.Add(this.PWD_Sound_Text3);
            this.PWD_Sound_GruBox.Controls.Add(this.PWD_Sound_Lab4);
            this.PWD_Sound_GruBox.Controls.Add(this.PWD_Sound_Text2);
            this.PWD_Sound_GruBox.Controls.Add(this.PWD_Sound_Lab3);
            this.PWD_Sound_GruBox.Controls.Add(this.PWD_Sound_Text1);
            this.PWD_Sound_GruBox.Controls.Add(this.PWD_Sound_Lab2);
            this.PWD_Sound_GruBox.Controls.Add(this.PWD_Sound_ComBox);
            this.PWD_Sound_GruBox.Controls.Add(this.PWD_Sound_Lab1);
            this.PWD_Sound_GruBox.Location = new System.Drawing.Point(374, 6);
            this.PWD_Sound_GruBox.Name = "PWD_Sound_GruBox";
            this.PWD_Sound_GruBox.Size = new System.Drawing.Size(356, 226);
            this.PWD_Sound_GruBox.TabIndex = 1;
            this.PWD_Sound_GruBox.TabStop = false;
            this.PWD_Sound_GruBox.Text = "語音密碼變更";
            // 
            // PWD_Sound_Lab1
            // 
            this.PWD_Sound_Lab1.AutoSize = true;
            this.PWD_Sound_Lab1.Location = new System.Drawing.Point(12, 28);
            this.PWD_Sound_Lab1.Name = "PWD_Sound_Lab1";
            this.PWD_Sound_Lab1.Size = new System.Drawing.Size(38, 12);
            this.PWD_Sound_Lab1.TabIndex = 0;
            this.PWD_Sound_Lab1.Text = "帳號：";
            // 
            // PWD_Sound_ComBox
            // 
            this.PWD_Sound_ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PWD_Sound_ComBox.FormattingEnabled = true;
            this.PWD_Sound_ComBox.Location = new System.Drawing.Point(130, 25);
            this.PWD_Sound_ComBox.Name = "PWD_Sound_ComBox";
            this.PWD_Sound_ComBox.Size = new System.Drawing.Size(210, 20);
            this.PWD_Sound_ComBox.TabIndex = 1;
            // 
            // PWD_Sound_Lab2
            // 
            this.PWD_Sound_Lab2.AutoSize = true;
            this.PWD_Sound_Lab2.Location = new System.Drawing.Point(12, 58);
            this.PWD_Sound_Lab2.Name = "PWD_Sound_Lab2";
            this.PWD_Sound_Lab2.Size = new System.Drawing.Size(50, 12);
            this.PWD_Sound_Lab2.TabIndex = 2;
            this.PWD_Sound_Lab2.Text = "舊密碼：";
            // 
            // PWD_Sound_Text1
            // 
            this.PWD_Sound_Text1.Location = new System.Drawing.Point(130, 55);
            this.PWD_Sound_Text1.Name = "PWD_Sound_Text1";
            this.PWD_Sound_Text1.PasswordChar = '*';
            this.PWD_Sound_Text1.Size = new System.Drawing.Size(210, 22);
            this.PWD_Sound_Text1.TabIndex = 3;
            // 
            // PWD_Sound_Lab3
            // 
            this.PWD_Sound_Lab3.AutoSize = true;
            this.PWD_Sound_Lab3.Location = new System.Drawing.Point(12, 88);
            this.PWD_Sound_Lab3.Name = "PWD_Sound_Lab3";
            this.PWD_Sound_Lab3.Size = new System.Drawing.Size(50, 12);
            this.PWD_Sound_Lab3.TabIndex = 4;
            this.PWD_Sound_Lab3.Text = "新密碼：";
            // 
            // PWD_Sound_Text2
            // 
            this.PWD_Sound_Text2.Location = new System.Drawing.Point(130, 85);
            this.PWD_Sound_Text2.MaxLength = 20;
            this.PWD_Sound_Text2.Name = "PWD_Sound_Text2";
            this.PWD_Sound_Text2.PasswordChar = '*';
            this.PWD_Sound_Text2.Size = new System.Drawing.Size(210, 22);
            this.PWD_Sound_Text2.TabIndex = 5;
            // 
            // PWD_Sound_Lab4
            // 
            this.PWD_Sound_Lab4.AutoSize = true;
            this.PWD_Sound_Lab4.Location = new System.Drawing.Point(12, 118);
            this.PWD_Sound_Lab4.Name = "PWD_Sound_Lab4";
            this.PWD_Sound_Lab4.Size = new System.Drawing.Size(74, 12);
            this.PWD_Sound_Lab4.TabIndex = 6;
            this.PWD_Sound_Lab4.Text = "確認新密碼：";
            // 
            // PWD_Sound_Text3
            // 
            this.PWD_Sound_Text3.Location = new System.Drawing.Point(130, 115);
            this.PWD_Sound_Text3.MaxLength = 20;
            this.PWD_Sound_Text3.Name = "PWD_Sound_Text3";
            this.PWD_Sound_Text3.PasswordChar = '*';
            this.PWD_Sound_Text3.Size = new System.Drawing.Size(210, 22);
            this.PWD_Sound_Text3.TabIndex = 7;
            // 
            // PWD_Sound_Lab5
            // 
            this.PWD_Sound_Lab5.AutoSize = true;
            this.PWD_Sound_Lab5.Location = new System.Drawing.Point(12, 148);
            this.PWD_Sound_Lab5.Name = "PWD_Sound_Lab5";
            this.PWD_Sound_Lab5.Size = new System.Drawing.Size(86, 12);
            this.PWD_Sound_Lab5.TabIndex = 8;
            this.PWD_Sound_Lab5.Text = "身分證後五碼：";
            // 
            // Last5ID_Sound_Text
            // 
            this.Last5ID_Sound_Text.Location = new System.Drawing.Point(130, 145);
            this.Last5ID_Sound_Text.MaxLength = 5;
            this.Last5ID_Sound_Text.Name = "Last5ID_Sound_Text";
            this.Last5ID_Sound_Text.Size = new System.Drawing.Size(100, 22);
            this.Last5ID_Sound_Text.TabIndex = 9;
            // 
            // PWD_Sound_Lab6
            // 
            this.PWD_Sound_Lab6.AutoSize = true;
            this.PWD_Sound_Lab6.Location = new System.Drawing.Point(130, 172);
            this.PWD_Sound_Lab6.Name = "PWD_Sound_Lab6";
            this.PWD_Sound_Lab6.Size = new System.Drawing.Size(86, 12);
            this.PWD_Sound_Lab6.TabIndex = 10;
            this.PWD_Sound_Lab6.Text = "限數字 1-20 碼";
            // 
            // PWD_Sound_Btn
            // 
            this.PWD_Sound_Btn.Location = new System.Drawing.Point(130, 192);
            this.PWD_Sound_Btn.Name = "PWD_Sound_Btn";
            this.PWD_Sound_Btn.Size = new System.Drawing.Size(140, 28);
            this.PWD_Sound_Btn.TabIndex = 11;
            this.PWD_Sound_Btn.Text = "變更語音密碼";
            this.PWD_Sound_Btn.UseVisualStyleBackColor = true;
            this.PWD_Sound_Btn.Click += new System.EventHandler(this.PWD_Sound_Btn_Click);
            // 
            // PWD_Mail_GruBox
            // 
            this.PWD_Mail_GruBox.Controls.Add(this.PWD_Mail_Btn);
            this.PWD_Mail_GruBox.Controls.Add(this.PWD_Mail_Text2);
            this.PWD_Mail_GruBox.Controls.Add(this.PWD_Mail_Lab3);
            this.PWD_Mail_GruBox.Controls.Add(this.PWD_Mail_Text1);
            this.PWD_Mail_GruBox.Controls.Add(this.PWD_Mail_Lab2);
            this.PWD_Mail_GruBox.Controls.Add(this.PWD_Mail_Text3);
            this.PWD_Mail_GruBox.Controls.Add(this.PWD_Mail_Lab4);
            this.PWD_Mail_GruBox.Controls.Add(this.PWD_Mail_ComBox);
            this.PWD_Mail_GruBox.Controls.Add(this.PWD_Mail_Lab1);
            this.PWD_Mail_GruBox.Location = new System.Drawing.Point(6, 238);
            this.PWD_Mail_GruBox.Name = "PWD_Mail_GruBox";
            this.PWD_Mail_GruBox.Size = new System.Drawing.Size(724, 186);
            this.PWD_Mail_GruBox.TabIndex = 2;
            this.PWD_Mail_GruBox.TabStop = false;
            this.PWD_Mail_GruBox.Text = "E-mail 變更";
            // 
            // PWD_Mail_Lab1
            // 
            this.PWD_Mail_Lab1.AutoSize = true;
            this.PWD_Mail_Lab1.Location = new System.Drawing.Point(12, 28);
            this.PWD_Mail_Lab1.Name = "PWD_Mail_Lab1";
            this.PWD_Mail_Lab1.Size = new System.Drawing.Size(38, 12);
            this.PWD_Mail_Lab1.TabIndex = 0;
            this.PWD_Mail_Lab1.Text = "帳號：";
            // 
            // PWD_Mail_ComBox
            // 
            this.PWD_Mail_ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PWD_Mail_ComBox.FormattingEnabled = true;
            this.PWD_Mail_ComBox.Location = new System.Drawing.Point(150, 25);
            this.PWD_Mail_ComBox.Name = "PWD_Mail_ComBox";
            this.PWD_Mail_ComBox.Size = new System.Drawing.Size(250, 20);
            this.PWD_Mail_ComBox.TabIndex = 1;
            this.PWD_Mail_ComBox.SelectedIndexChanged += new System.EventHandler(this.PWD_Mail_ComBox_SelectedIndexChanged);
            // 
            // PWD_Mail_Lab4
            // 
            this.PWD_Mail_Lab4.AutoSize = true;
            this.PWD_Mail_Lab4.Location = new System.Drawing.Point(12, 58);
            this.PWD_Mail_Lab4.Name = "PWD_Mail_Lab4";
            this.PWD_Mail_Lab4.Size = new System.Drawing.Size(80, 12);
            this.PWD_Mail_Lab4.TabIndex = 2;
            this.PWD_Mail_Lab4.Text = "目前 E-mail：";
            // 
            // PWD_Mail_Text3
            // 
            this.PWD_Mail_Text3.Location = new System.Drawing.Point(150, 55);
            this.PWD_Mail_Text3.Name = "PWD_Mail_Text3";
            this.PWD_Mail_Text3.ReadOnly = true;
            this.PWD_Mail_Text3.Size = new System.Drawing.Size(300, 22);
            this.PWD_Mail_Text3.TabIndex = 3;
            // 
            // PWD_Mail_Lab2
            // 
            this.PWD_Mail_Lab2.AutoSize = true;
            this.PWD_Mail_Lab2.Location = new System.Drawing.Point(12, 88);
            this.PWD_Mail_Lab2.Name = "PWD_Mail_Lab2";
            this.PWD_Mail_Lab2.Size = new System.Drawing.Size(68, 12);
            this.PWD_Mail_Lab2.TabIndex = 4;
            this.PWD_Mail_Lab2.Text = "新 E-mail：";
            // 
            // PWD_Mail_Text1
            // 
            this.PWD_Mail_Text1.Location = new System.Drawing.Point(150, 85);
            this.PWD_Mail_Text1.Name = "PWD_Mail_Text1";
            this.PWD_Mail_Text1.Size = new System.Drawing.Size(300, 22);
            this.PWD_Mail_Text1.TabIndex = 5;
            // 
            // PWD_Mail_Lab3
            // 
            this.PWD_Mail_Lab3.AutoSize = true;
            this.PWD_Mail_Lab3.Location = new System.Drawing.Point(12, 118);
            this.PWD_Mail_Lab3.Name = "PWD_Mail_Lab3";
            this.PWD_Mail_Lab3.Size = new System.Drawing.Size(86, 12);
            this.PWD_Mail_Lab3.TabIndex = 6;
            this.PWD_Mail_Lab3.Text = "網路交易密碼：";
            // 
            // PWD_Mail_Text2
            // 
            this.PWD_Mail_Text2.Location = new System.Drawing.Point(150, 115);
            this.PWD_Mail_Text2.Name = "PWD_Mail_Text2";
            this.PWD_Mail_Text2.PasswordChar = '*';
            this.PWD_Mail_Text2.Size = new System.Drawing.Size(200, 22);
            this.PWD_Mail_Text2.TabIndex = 7;
            // 
            // PWD_Mail_Btn
            // 
            this.PWD_Mail_Btn.Location = new System.Drawing.Point(150, 148);
            this.PWD_Mail_Btn.Name = "PWD_Mail_Btn";
            this.PWD_Mail_Btn.Size = new System.Drawing.Size(140, 28);
            this.PWD_Mail_Btn.TabIndex = 8;
            this.PWD_Mail_Btn.Text = "變更 E-mail";
            this.PWD_Mail_Btn.UseVisualStyleBackColor = true;
            this.PWD_Mail_Btn.Click += new System.EventHandler(this.PWD_Mail_Btn_Click);
            // 
            // Account_GruBox
            // 
            this.Account_GruBox.Controls.Add(this.Log_In_Btn);
            this.Account_GruBox.Controls.Add(this.Msg_Lab);
            this.Account_GruBox.Controls.Add(this.NetPWD_Text);
            this.Account_GruBox.Controls.Add(this.PassWord_Lal);
            this.Account_GruBox.Controls.Add(this.Account_Text);
            this.Account_GruBox.Controls.Add(this.ID_Lal);
            this.Account_GruBox.Controls.Add(this.Account_Lal);
            this.Account_GruBox.Controls.Add(this.Account_ComBox2);
            this.Account_GruBox.Controls.Add(this.Company_Lab);
            this.Account_GruBox.Controls.Add(this.Account_ComBox1);
            this.Account_GruBox.Controls.Add(this.BusinessType_Lab);
            this.Account_GruBox.Controls.Add(this.ID__RaBox);
            this.Account_GruBox.Controls.Add(this.Account_RaBox);
            this.Account_GruBox.Location = new System.Drawing.Point(168, 30);
            this.Account_GruBox.Name = "Account_GruBox";
            this.Account_GruBox.Size = new System.Drawing.Size(400, 278);
            this.Account_GruBox.TabIndex = 0;
            this.Account_GruBox.TabStop = false;
            this.Account_GruBox.Text = "客戶登入";
            // 
            // Account_RaBox
            // 
            this.Account_RaBox.AutoSize = true;
            this.Account_RaBox.Checked = true;
            this.Account_RaBox.Location = new System.Drawing.Point(40, 28);
            this.Account_RaBox.Name = "Account_RaBox";
            this.Account_RaBox.Size = new System.Drawing.Size(70, 16);
            this.Account_RaBox.TabIndex = 0;
            this.Account_RaBox.TabStop = true;
            this.Account_RaBox.Text = "帳號登入";
            this.Account_RaBox.UseVisualStyleBackColor = true;
            this.Account_RaBox.CheckedChanged += new System.EventHandler(this.Account_RaBox_CheckedChanged);
            // 
            // ID__RaBox
            // 
            this.ID__RaBox.AutoSize = true;
            this.ID__RaBox.Location = new System.Drawing.Point(200, 28);
            this.ID__RaBox.Name = "ID__RaBox";
            this.ID__RaBox.Size = new System.Drawing.Size(106, 16);
            this.ID__RaBox.TabIndex = 1;
            this.ID__RaBox.Text = "身分證字號登入";
            this.ID__RaBox.UseVisualStyleBackColor = true;
            this.ID__RaBox.CheckedChanged += new System.EventHandler(this.ID__RaBox_CheckedChanged);
            // 
            // BusinessType_Lab
            // 
            this.BusinessType_Lab.AutoSize = true;
            this.BusinessType_Lab.Location = new System.Drawing.Point(40, 64);
            this.BusinessType_Lab.Name = "BusinessType_Lab";
            this.BusinessType_Lab.Size = new System.Drawing.Size(50, 12);
            this.BusinessType_Lab.TabIndex = 2;
            this.BusinessType_Lab.Text = "業務別：";
            // 
            // Account_ComBox1
            // 
            this.Account_ComBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Account_ComBox1.FormattingEnabled = true;
            this.Account_ComBox1.Items.AddRange(new object[] {
            "複委託",
            "證券"});
            this.Account_ComBox1.Location = new System.Drawing.Point(160, 60);
            this.Account_ComBox1.Name = "Account_ComBox1";
            this.Account_ComBox1.Size = new System.Drawing.Size(180, 20);
            this.Account_ComBox1.TabIndex = 3;
            this.Account_ComBox1.SelectedIndexChanged += new System.EventHandler(this.Account_ComBox1_SelectedIndexChanged);
            // 
            // Company_Lab
            // 
            this.Company_Lab.AutoSize = true;
            this.Company_Lab.Location = new System.Drawing.Point(40, 98);
            this.Company_Lab.Name = "Company_Lab";
            this.Company_Lab.Size = new System.Drawing.Size(50, 12);
            this.Company_Lab.TabIndex = 4;
            this.Company_Lab.Text = "分公司：";
            // 
            // Account_ComBox2
            // 
            this.Account_ComBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Account_ComBox2.FormattingEnabled = true;
            this.Account_ComBox2.Location = new System.Drawing.Point(160, 94);
            this.Account_ComBox2.Name = "Account_ComBox2";
            this.Account_ComBox2.Size = new System.Drawing.Size(180, 20);
            this.Account_ComBox2.TabIndex = 5;
            // 
            // Account_Lal
            // 
            this.Account_Lal.AutoSize = true;
            this.Account_Lal.Location = new System.Drawing.Point(40, 129);
            this.Account_Lal.Name = "Account_Lal";
            this.Account_Lal.Size = new System.Drawing.Size(38, 12);
            this.Account_Lal.TabIndex = 6;
            this.Account_Lal.Text = "帳號：";
            // 
            // ID_Lal
            // 
            this.ID_Lal.AutoSize = true;
            this.ID_Lal.Location = new System.Drawing.Point(40, 129);
            this.ID_Lal.Name = "ID_Lal";
            this.ID_Lal.Size = new System.Drawing.Size(74, 12);
            this.ID_Lal.TabIndex = 7;
            this.ID_Lal.Text = "身分證字號：";
            this.ID_Lal.Visible = false;
            // 
            // Account_Text
            // 
            this.Account_Text.Location = new System.Drawing.Point(160, 125);
            this.Account_Text.MaxLength = 7;
            this.Account_Text.Name = "Account_Text";
            this.Account_Text.Size = new System.Drawing.Size(180, 22);
            this.Account_Text.TabIndex = 8;
            // 
            // PassWord_Lal
            // 
            this.PassWord_Lal.AutoSize = true;
            this.PassWord_Lal.Location = new System.Drawing.Point(40, 162);
            this.PassWord_Lal.Name = "PassWord_Lal";
            this.PassWord_Lal.Size = new System.Drawing.Size(38, 12);
            this.PassWord_Lal.TabIndex = 9;
            this.PassWord_Lal.Text = "密碼：";
            // 
            // NetPWD_Text
            // 
            this.NetPWD_Text.Location = new System.Drawing.Point(160, 159);
            this.NetPWD_Text.MaxLength = 10;
            this.NetPWD_Text.Name = "NetPWD_Text";
            this.NetPWD_Text.PasswordChar = '*';
            this.NetPWD_Text.Size = new System.Drawing.Size(180, 22);
            this.NetPWD_Text.TabIndex = 10;
            // 
            // Msg_Lab
            // 
            this.Msg_Lab.AutoSize = true;
            this.Msg_Lab.Location = new System.Drawing.Point(40, 188);
            this.Msg_Lab.Name = "Msg_Lab";
            this.Msg_Lab.Size = new System.Drawing.Size(110, 12);
            this.Msg_Lab.TabIndex = 11;
            this.Msg_Lab.Text = "請輸入網路交易密碼";
            // 
            // Log_In_Btn
            // 
            this.Log_In_Btn.Location = new System.Drawing.Point(160, 214);
            this.Log_In_Btn.Name = "Log_In_Btn";
            this.Log_In_Btn.Size = new System.Drawing.Size(120, 32);
            this.Log_In_Btn.TabIndex = 12;
            this.Log_In_Btn.Text = "登入";
            this.Log_In_Btn.UseVisualStyleBackColor = true;
            this.Log_In_Btn.Click += new System.EventHandler(this.Log_In_Btn_Click);
            // 
            // Export_GruBox
            // 
            this.Export_GruBox.Controls.Add(this.Export_Status_Tex);
            this.Export_GruBox.Controls.Add(this.Export_Status_Lab);
            this.Export_GruBox.Controls.Add(this.Export_Date_Tex);
            this.Export_GruBox.Controls.Add(this.Export_Date_Lab);
            this.Export_GruBox.Controls.Add(this.Export_SN_Tex);
            this.Export_GruBox.Controls.Add(this.Export_SN_Lab);
            this.Export_GruBox.Controls.Add(this.Export_CN_Tex);
            this.Export_GruBox.Controls.Add(this.Export_CN_Lab);
            this.Export_GruBox.Controls.Add(this.ImportExport_DataGriViw);
            this.Export_GruBox.Location = new System.Drawing.Point(6, 6);
            this.Export_GruBox.Name = "Export_GruBox";
            this.Export_GruBox.Size = new System.Drawing.Size(724, 180);
            this.Export_GruBox.TabIndex = 0;
            this.Export_GruBox.TabStop = false;
            this.Export_GruBox.Text = "憑證匯入匯出";
            // 
            // ImportExport_DataGriViw
            // 
            this.ImportExport_DataGriViw.AllowUserToAddRows = false;
            this.ImportExport_DataGriViw.AllowUserToDeleteRows = false;
            this.ImportExport_DataGriViw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ImportExport_DataGriViw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column4,
            this.Column5,
            this.Column6});
            this.ImportExport_DataGriViw.Location = new System.Drawing.Point(10, 20);
            this.ImportExport_DataGriViw.Name = "ImportExport_DataGriViw";
            this.ImportExport_DataGriViw.ReadOnly = true;
            this.ImportExport_DataGriViw.RowHeadersVisible = false;
            this.ImportExport_DataGriViw.RowTemplate.Height = 24;
            this.ImportExport_DataGriViw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ImportExport_DataGriViw.Size = new System.Drawing.Size(704, 150);
            this.ImportExport_DataGriViw.TabIndex = 0;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "憑證名稱";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 230;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "憑證序號";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 200;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "有效期間";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 240;
            // 
            // Export_CN_Lab
            // 
            this.Export_CN_Lab.AutoSize = true;
            this.Export_CN_Lab.Location = new System.Drawing.Point(20, 28);
            this.Export_CN_Lab.Name = "Export_CN_Lab";
            this.Export_CN_Lab.Size = new System.Drawing.Size(62, 12);
            this.Export_CN_Lab.TabIndex = 1;
            this.Export_CN_Lab.Text = "憑證名稱：";
            // 
            // Export_CN_Tex
            // 
            this.Export_CN_Tex.Location = new System.Drawing.Point(160, 25);
            this.Export_CN_Tex.Name = "Export_CN_Tex";
            this.Export_CN_Tex.ReadOnly = true;
            this.Export_CN_Tex.Size = new System.Drawing.Size(300, 22);
            this.Export_CN_Tex.TabIndex = 2;
            this.Export_CN_Tex.Visible = false;
            // 
            // Export_SN_Lab
            // 
            this.Export_SN_Lab.AutoSize = true;
            this.Export_SN_Lab.Location = new System.Drawing.Point(20, 58);
            this.Export_SN_Lab.Name = "Export_SN_Lab";
            this.Export_SN_Lab.Size = new System.Drawing.Size(62, 12);
            this.Export_SN_Lab.TabIndex = 3;
            this.Export_SN_Lab.Text = "憑證序號：";
            // 
            // Export_SN_Tex
            // 
            this.Export_SN_Tex.Location = new System.Drawing.Point(160, 55);
            this.Export_SN_Tex.Name = "Export_SN_Tex";
            this.Export_SN_Tex.ReadOnly = true;
            this.Export_SN_Tex.Size = new System.Drawing.Size(300, 22);
            this.Export_SN_Tex.TabIndex = 4;
            this.Export_SN_Tex.Visible = false;
            // 
            // Export_Date_Lab
            // 
            this.Export_Date_Lab.AutoSize = true;
            this.Export_Date_Lab.Location = new System.Drawing.Point(20, 88);
            this.Export_Date_Lab.Name = "Export_Date_Lab";
            this.Export_Date_Lab.Size = new System.Drawing.Size(62, 12);
            this.Export_Date_Lab.TabIndex = 5;
            this.Export_Date_Lab.Text = "有效期間：";
            // 
            // Export_Date_Tex
            // 
            this.Export_Date_Tex.Location = new System.Drawing.Point(160, 85);
            this.Export_Date_Tex.Name = "Export_Date_Tex";
            this.Export_Date_Tex.ReadOnly = true;
            this.Export_Date_Tex.Size = new System.Drawing.Size(300, 22);
            this.Export_Date_Tex.TabIndex = 6;
            this.Export_Date_Tex.Visible = false;
            // 
            // Export_Status_Lab
            // 
            this.Export_Status_Lab.AutoSize = true;
            this.Export_Status_Lab.Location = new System.Drawing.Point(20, 118);
            this.Export_Status_Lab.Name = "Export_Status_Lab";
            this.Export_Status_Lab.Size = new System.Drawing.Size(62, 12);
            this.Export_Status_Lab.TabIndex = 7;
            this.Export_Status_Lab.Text = "憑證狀態：";
            // 
            // Export_Status_Tex
            // 
            this.Export_Status_Tex.Location = new System.Drawing.Point(160, 115);
            this.Export_Status_Tex.Name = "Export_Status_Tex";
            this.Export_Status_Tex.ReadOnly = true;
            this.Export_Status_Tex.Size = new System.Drawing.Size(300, 22);
            this.Export_Status_Tex.TabIndex = 8;
            this.Export_Status_Tex.Visible = false;
            // 
            // Export_Export_GruBox
            // 
            this.Export_Export_GruBox.Controls.Add(this.Export_Export_OK_Btn);
            this.Export_Export_GruBox.Controls.Add(this.Export_Export_Pwd_Text2);
            this.Export_Export_GruBox.Controls.Add(this.Export_Export_Pwd_Lab2);
            this.Export_Export_GruBox.Controls.Add(this.Export_Export_Pwd_Text1);
            this.Export_Export_GruBox.Controls.Add(this.Export_Export_Pwd_Lab1);
            this.Export_Export_GruBox.Controls.Add(this.Export_Export_Path_Btn);
            this.Export_Export_GruBox.Controls.Add(this.Export_Expor_Path_Text);
            this.Export_Export_GruBox.Controls.Add(this.Export_Expor_Path_Lab);
            this.Export_Export_GruBox.Location = new System.Drawing.Point(6, 192);
            this.Export_Export_GruBox.Name = "Export_Export_GruBox";
            this.Export_Export_GruBox.Size = new System.Drawing.Size(724, 110);
            this.Export_Export_GruBox.TabIndex = 1;
            this.Export_Export_GruBox.TabStop = false;
            this.Export_Export_GruBox.Text = "憑證備份";
            // 
            // Export_Expor_Path_Lab
            // 
            this.Export_Expor_Path_Lab.AutoSize = true;
            this.Export_Expor_Path_Lab.Location = new System.Drawing.Point(16, 24);
            this.Export_Expor_Path_Lab.Name = "Export_Expor_Path_Lab";
            this.Export_Expor_Path_Lab.Size = new System.Drawing.Size(62, 12);
            this.Export_Expor_Path_Lab.TabIndex = 0;
            this.Export_Expor_Path_Lab.Text = "備份檔案：";
            // 
            // Export_Expor_Path_Text
            // 
            this.Export_Expor_Path_Text.Location = new System.Drawing.Point(130, 21);
            this.Export_Expor_Path_Text.Name = "Export_Expor_Path_Text";
            this.Export_Expor_Path_Text.Size = new System.Drawing.Size(460, 22);
            this.Export_Expor_Path_Text.TabIndex = 1;
            // 
            // Export_Export_Path_Btn
            // 
            this.Export_Export_Path_Btn.Location = new System.Drawing.Point(600, 20);
            this.Export_Export_Path_Btn.Name = "Export_Export_Path_Btn";
            this.Export_Export_Path_Btn.Size = new System.Drawing.Size(40, 24);
            this.Export_Export_Path_Btn.TabIndex = 2;
            this.Export_Export_Path_Btn.Text = "...";
            this.Export_Export_Path_Btn.UseVisualStyleBackColor = true;
            this.Export_Export_Path_Btn.Click += new System.EventHandler(this.Export_Export_Path_Btn_Click);
            // 
            // Export_Export_Pwd_Lab1
            // 
            this.Export_Export_Pwd_Lab1.AutoSize = true;
            this.Export_Export_Pwd_Lab1.Location = new System.Drawing.Point(16, 56);
            this.Export_Export_Pwd_Lab1.Name = "Export_Export_Pwd_Lab1";
            this.Export_Export_Pwd_Lab1.Size = new System.Drawing.Size(62, 12);
            this.Export_Export_Pwd_Lab1.TabIndex = 3;
            this.Export_Export_Pwd_Lab1.Text = "保護密碼：";
            // 
            // Export_Export_Pwd_Text1
            // 
            this.Export_Export_Pwd_Text1.Location = new System.Drawing.Point(130, 53);
            this.Export_Export_Pwd_Text1.Name = "Export_Export_Pwd_Text1";
            this.Export_Export_Pwd_Text1.PasswordChar = '*';
            this.Export_Export_Pwd_Text1.Size = new System.Drawing.Size(150, 22);
            this.Export_Export_Pwd_Text1.TabIndex = 4;
            // 
            // Export_Export_Pwd_Lab2
            // 
            this.Export_Export_Pwd_Lab2.AutoSize = true;
            this.Export_Export_Pwd_Lab2.Location = new System.Drawing.Point(300, 56);
            this.Export_Export_Pwd_Lab2.Name = "Export_Export_Pwd_Lab2";
            this.Export_Export_Pwd_Lab2.Size = new System.Drawing.Size(62, 12);
            this.Export_Export_Pwd_Lab2.TabIndex = 5;
            this.Export_Export_Pwd_Lab2.Text = "確認密碼：";
            // 
            // Export_Export_Pwd_Text2
            // 
            this.Export_Export_Pwd_Text2.Location = new System.Drawing.Point(420, 53);
            this.Export_Export_Pwd_Text2.Name = "Export_Export_Pwd_Text2";
            this.Export_Export_Pwd_Text2.PasswordChar = '*';
            this.Export_Export_Pwd_Text2.Size = new System.Drawing.Size(150, 22);
            this.Export_Export_Pwd_Text2.TabIndex = 6;
            // 
            // Export_Export_OK_Btn
            // 
            this.Export_Export_OK_Btn.Location = new System.Drawing.Point(600, 51);
            this.Export_Export_OK_Btn.Name = "Export_Export_OK_Btn";
            this.Export_Export_OK_Btn.Size = new System.Drawing.Size(110, 26);
            this.Export_Export_OK_Btn.TabIndex = 7;
            this.Export_Export_OK_Btn.Text = "備份";
            this.Export_Export_OK_Btn.UseVisualStyleBackColor = true;
            this.Export_Export_OK_Btn.Click += new System.EventHandler(this.Export_Btn_Click);
            // 
            // Export_Import_GruBox
            // 
            this.Export_Import_GruBox.Controls.Add(this.Export_Import_OK_Btn);
            this.Export_Import_GruBox.Controls.Add(this.Export_Import_Pwd_Text);
            this.Export_Import_GruBox.Controls.Add(this.Export_Import_Pwd_Lab);
            this.Export_Import_GruBox.Controls.Add(this.Export_Import_Path_Btn);
            this.Export_Import_GruBox.Controls.Add(this.Export_Impor_Path_Text);
            this.Export_Import_GruBox.Controls.Add(this.Export_Impor_Path_Lab);
            this.Export_Import_GruBox.Location = new System.Drawing.Point(6, 308);
            this.Export_Import_GruBox.Name = "Export_Import_GruBox";
            this.Export_Import_GruBox.Size = new System.Drawing.Size(724, 110);
            this.Export_Import_GruBox.TabIndex = 2;
            this.Export_Import_GruBox.TabStop = false;
            this.Export_Import_GruBox.Text = "憑證匯入";
            // 
            // Export_Impor_Path_Lab
            // 
            this.Export_Impor_Path_Lab.AutoSize = true;
            this.Export_Impor_Path_Lab.Location = new System.Drawing.Point(16, 24);
            this.Export_Impor_Path_Lab.Name = "Export_Impor_Path_Lab";
            this.Export_Impor_Path_Lab.Size = new System.Drawing.Size(62, 12);
            this.Export_Impor_Path_Lab.TabIndex = 0;
            this.Export_Impor_Path_Lab.Text = "憑證檔案：";
            // 
            // Export_Impor_Path_Text
            // 
            this.Export_Impor_Path_Text.Location = new System.Drawing.Point(130, 21);
            this.Export_Impor_Path_Text.Name = "Export_Impor_Path_Text";
            this.Export_Impor_Path_Text.Size = new System.Drawing.Size(460, 22);
            this.Export_Impor_Path_Text.TabIndex = 1;
            // 
            // Export_Import_Path_Btn
            // 
            this.Export_Import_Path_Btn.Location = new System.Drawing.Point(600, 20);
            this.Export_Import_Path_Btn.Name = "Export_Import_Path_Btn";
            this.Export_Import_Path_Btn.Size = new System.Drawing.Size(40, 24);
            this.Export_Import_Path_Btn.TabIndex = 2;
            this.Export_Import_Path_Btn.Text = "...";
            this.Export_Import_Path_Btn.UseVisualStyleBackColor = true;
            this.Export_Import_Path_Btn.Click += new System.EventHandler(this.Export_Import_Path_Btn_Click);
            // 
            // Export_Import_Pwd_Lab
            // 
            this.Export_Import_Pwd_Lab.AutoSize = true;
            this.Export_Import_Pwd_Lab.Location = new System.Drawing.Point(16, 56);
            this.Export_Import_Pwd_Lab.Name = "Export_Import_Pwd_Lab";
            this.Export_Import_Pwd_Lab.Size = new System.Drawing.Size(62, 12);
            this.Export_Import_Pwd_Lab.TabIndex = 3;
            this.Export_Import_Pwd_Lab.Text = "保護密碼：";
            // 
            // Export_Import_Pwd_Text
            // 
            this.Export_Import_Pwd_Text.Location = new System.Drawing.Point(130, 53);
            this.Export_Import_Pwd_Text.Name = "Export_Import_Pwd_Text";
            this.Export_Import_Pwd_Text.PasswordChar = '*';
            this.Export_Import_Pwd_Text.Size = new System.Drawing.Size(150, 22);
            this.Export_Import_Pwd_Text.TabIndex = 4;
            // 
            // Export_Import_OK_Btn
            // 
            this.Export_Import_OK_Btn.Location = new System.Drawing.Point(600, 51);
            this.Export_Import_OK_Btn.Name = "Export_Import_OK_Btn";
            this.Export_Import_OK_Btn.Size = new System.Drawing.Size(110, 26);
            this.Export_Import_OK_Btn.TabIndex = 5;
            this.Export_Import_OK_Btn.Text = "匯入";
            this.Export_Import_OK_Btn.UseVisualStyleBackColor = true;
            this.Export_Import_OK_Btn.Click += new System.EventHandler(this.Import_Btn_Click);
            // 
            // tabPage9
            // 
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(738, 427);
            this.tabPage9.TabIndex = 0;
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // BK1
            // 
            this.BK1.WorkerReportsProgress = true;
            this.BK1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BK1_DoWork);
            this.BK1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BK1_ProgressChanged);
            this.BK1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BK1_RunWorkerCompleted);
            // 
            // ApplyBK
            // 
            this.ApplyBK.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ApplyBK_DoWork);
            this.ApplyBK.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ApplyBK_RunWorkerCompleted);
            // 
            // ExtenBK
            // 
            this.ExtenBK.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ExtenBK_DoWork);
            this.ExtenBK.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ExtenBK_RunWorkerCompleted);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "PFX Files (*.pfx)|*.pfx";
            // 
            // BelvaTia
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tabControl1_3);
            this.Controls.Add(this.Language_Btn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "BelvaTia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "小特助";
            this.Load += new System.EventHandler(this.BelvaTia_Load);
            this.Shown += new System.EventHandler(this.BelvaTia_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CertStatus_Set_DataGriViw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportExport_DataGriViw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light3_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light3_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light3_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light2_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light2_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light2_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light2_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light2_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light1_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light1_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Conet_Light1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Envi_Set_DataGriViw)).EndInit();
            this.Export_Import_GruBox.ResumeLayout(false);
            this.Export_Import_GruBox.PerformLayout();
            this.Export_Export_GruBox.ResumeLayout(false);
            this.Export_Export_GruBox.PerformLayout();
            this.Export_GruBox.ResumeLayout(false);
            this.Export_GruBox.PerformLayout();
            this.Account_GruBox.ResumeLayout(false);
            this.Account_GruBox.PerformLayout();
            this.PWD_Mail_GruBox.ResumeLayout(false);
            this.PWD_Mail_GruBox.PerformLayout();
            this.PWD_Sound_GruBox.ResumeLayout(false);
            this.PWD_Sound_GruBox.PerformLayout();
            this.PWD_Net_GruBox.ResumeLayout(false);
            this.PWD_Net_GruBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Update_Cert_GruBox2.ResumeLayout(false);
            this.Update_Cert_GruBox2.PerformLayout();
            this.Update_Cert_GruBox.ResumeLayout(false);
            this.Update_Cert_GruBox.PerformLayout();
            this.Exten_Export_GruBox.ResumeLayout(false);
            this.Exten_Export_GruBox.PerformLayout();
            this.Exten_GruBox.ResumeLayout(false);
            this.Exten_GruBox.PerformLayout();
            this.Apply_Export_GruBox.ResumeLayout(false);
            this.Apply_Export_GruBox.PerformLayout();
            this.Apply_GruBox.ResumeLayout(false);
            this.Apply_GruBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.Extern_TabControl.ResumeLayout(false);
            this.Check_Conet_GruBox2.ResumeLayout(false);
            this.Check_Conet_GruBox2.PerformLayout();
            this.Check_Conet_GruBox1.ResumeLayout(false);
            this.Check_Conet_GruBox1.PerformLayout();
            this.Set_Envi_GruBox.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1_3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
