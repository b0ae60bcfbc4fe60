/*
 * Provides the handlers behind a PC-tools form: changing the account email, clearing the browser
 * cache and cookies, opening installer links, pushing a certificate to phones, downloading and
 * launching helper programs, and showing computer details. The email change signs data with a COM
 * certificate tool chosen through reflection, checks the signature with a server, and then sends
 * an encrypted change request. Shared static state in Env connects the methods. GetComputerInfo
 * sets Env.UserOS before it calls GetDefaultBrowerName, and it sets Env.IP, which the email change
 * later sends as u5. Downloads run on a worker thread and report back through two callbacks.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Security.Cryptography;
using RJH.Utils.WebDownload;
using System.Threading;
using log4net;
using System.Reflection;
using System.Management;
using System.Text.RegularExpressions;
using System.Resources;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
namespace BelvaTia
{
	public partial class BelvaTia : Form
	{
		private void PWD_Mail_Btn_Click(object sender, EventArgs e)
		{
			{
				//檢Email是否符合格式
				if (IsValidEmail(PWD_Mail_Text1.Text) == false) {
					// Only the email box is cleared on this failure, so the password the user
					// typed stays in its box.
					MessageBox.Show(ResursFile.GetString("msg_EnterEmail"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					PWD_Mail_Text1.Text = "";
					return;
				}
				//檢查密碼格式
				if (Regex.IsMatch(PWD_Mail_Text2.Text, "^[0-9a-zA-Z]{1,20}$") == false) {
					MessageBox.Show(ResursFile.GetString("msg_EngNum"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					PWD_Mail_Text2.Text = "";
					return;
				}
				// Every exit from this block except falling off its end returns. Only a signature
				// that both signs and passes server checking reaches the request built below.
				try {
					//先讀取憑證簽章，送到 PKCS7Verify.jsp去作驗證
					string result;
					object obj;
					string inData;
					object[] argsSignEx;

					//簽章電文
					result = "";

					//宣告COM TOOLS為 CertTool
					obj = Activator.CreateInstance(CertTool);

					//利用電文的方式取得憑證挑選Token
					inData = "313233";//此欄位是Clinet提供的，設313233
					// The seven arguments are passed by position to the COM method, with
					// Env.CertSN in the second slot. Their order must match what
					// RSAP7SignExByCNHex expects.
					argsSignEx = new object[7] { "", Env.CertSN, "", 0, inData, false, 0 };

					//呼叫簽章，這時會有螢幕叫使用者挑選憑證
					result = (string)CertTool.InvokeMember("RSAP7SignExByCNHex", BindingFlags.InvokeMethod, null, obj, argsSignEx);
					// An empty result means signing failed. GetLastRV is then asked for the tool's
					// numeric error code, which is both logged and shown.
					if (string.IsNullOrEmpty(result) == true) {
						//簽章跑不出結果
						int TestError = Convert.ToInt32(CertTool.InvokeMember("GetLastRV", BindingFlags.InvokeMethod, null, obj, null));
						log.Error("簽章失敗:" + Convert.ToString(TestError));
						MessageBox.Show(ResursFile.GetString("msg_CantChangEmail") + "\n" + Convert.ToString(TestError), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					//簽章成功
					else {
						//RSAP7SignExByCNHex函式會回傳Hex編碼的簽章，轉成Base64
						string PKCS7Signature = ConvertHexStringToBase64(result);

						//簽章送到SCV驗證
						string SendStrPKCS7Verify = "FuncID=PKCS7Verify&hKey=" + Env.hKey + "&Language=" + Env.LANG + "&PKCS7Signature=" + UrlEncode(PKCS7Signature.Replace("\r\n", ""));
						// Line breaks are stripped from the Base64 before URL encoding, so the
						// signature travels as a single form value.
						string UrlActionPKCS7Verify = Env.AssistantAPUrl + "PKCS7Verify.jsp";
						//讀取SCV回應
						string PKCS7VerifyResult = WebReq(SendStrPKCS7Verify, UrlActionPKCS7Verify);

						// WebReq returning an empty string is treated as a network failure, not as
						// a rejected signature.
						if (PKCS7VerifyResult == "") {
							MessageBox.Show(ResursFile.GetString("msg_Error_ChangeEmail") + "\n" + ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						} else {
							//SCV上的憑證是否沒問題
							if (XMLTestCert(PKCS7VerifyResult) != "0") {
								//憑證發現不明原因問題
								MessageBox.Show(ResursFile.GetString("msg_CantChangEmail2") + "\n" + Env.SCVTestCert, ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
					}
				} catch (Exception ex) {
					// Any exception in the COM calls or the verification exchange ends the handler
					// here. No account change is sent.
					log.Error("密碼變更-Email失敗:" + ex.ToString());
					MessageBox.Show(ResursFile.GetString("msg_COMFailed") + "，" + ResursFile.GetString("msg_CallSCV"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			//組SendStr
			string u0 = PWD_Mail_ComBox.Text.Substring(2);
			// The dropdown text is used from its third character on as u0. For example, "01ABC"
			// gives "ABC".
			string u1 = Env.ID;
			string u5 = Env.IP;
			string p1 = UrlEncode(PWD_Mail_Text1.Text);
			string SendStr = "hKey=" + Env.hKey + "&FuncID=eModifyAccount&u0=" + u0 + "&u1=" + u1 +
							"&u3=" + "" + "&u5=" + u5 + "&u6=0" +
							"&p0=0&p1=" + p1 + "&p2=S&p3=" + PWD_Mail_Text2.Text;
			// The whole query string is DES-encrypted and then hex-encoded, so the server gets a
			// single form field named a.
			SendStr = DESEncrypt(SendStr);
			SendStr = "a=" + StrToHEX(SendStr);
			string UrlAction = "https://www.assistant-portal.example/webapp/assistant.aspx";

			string WebUrl = WebReq(SendStr, UrlAction);
			if (WebUrl == "") {
				MessageBox.Show(ResursFile.GetString("msg_Error_ChangeEmail2") + "\n" + ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			} else {
				if (XMLChangePwd(WebUrl) == "0") {
					// Row 1 of Env.IDHaveAcuntName is walked until its first null entry. Each
					// entry equal to the old email in PWD_Mail_Text3 is replaced with the new one,
					// so the form shows the change right away.
					for (int i = 0; Env.IDHaveAcuntName[1, i] != null; i++) {
						if (Env.IDHaveAcuntName[1, i] == PWD_Mail_Text3.Text) {
							Env.IDHaveAcuntName[1, i] = PWD_Mail_Text1.Text;
							PWD_Mail_Text3.Text = Env.IDHaveAcuntName[1, i];
						}
					}
					MessageBox.Show(ResursFile.GetString("msg_ChangeEmail"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			// Both inputs are cleared after the change request whether it succeeded, failed, or
			// got no reply.
			PWD_Mail_Text1.Text = "";
			PWD_Mail_Text2.Text = "";
		}

		private void Clear_Temp_Btn_Click(object sender, EventArgs e)
		{
			// The modal notice blocks until it is dismissed, so the cleanup below starts only
			// afterwards.
			MessageBox.Show(ResursFile.GetString("msg_Wait"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			string Temporary = System.Environment.GetFolderPath(System.Environment.SpecialFolder.InternetCache);
			DirectoryInfo dirPath = new DirectoryInfo(Temporary);
			// Files go first, then subfolders recursively. A locked file or folder is logged and
			// skipped, so one failure does not stop the rest.
			foreach (FileInfo filePath in dirPath.GetFiles()) {
				try {
					filePath.Delete();
				} catch (Exception ex) {
					log.Info("刪除暫存檔案失敗:" + ex.Message);
				}
			}
			foreach (DirectoryInfo dirPath2 in dirPath.GetDirectories()) {
				try {
					dirPath2.Delete(true);
				} catch (Exception ex) {
					log.Info("刪除暫存資料夾失敗:" + ex.Message);
				}
			}
			MessageBox.Show(ResursFile.GetString("msg_Clean"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void Clear_Cokie_Btn_Click(object sender, EventArgs e)
		{
			MessageBox.Show(ResursFile.GetString("msg_Wait"), ResursFile.GetString("msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			ToCleanCookies.CleanCookies("", 0);
		}

		private void DL_SilverLight_Click(object sender, EventArgs e)
		{
			//循線回傳中心抓連結打開
			if (string.IsNullOrEmpty(Env.CheckItem[2, 3])) {
				MessageBox.Show(ResursFile.GetString("msg_NoLink"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			} else {
				// Process.Start passes the stored link to the shell, which opens it with the
				// default handler.
				Process.Start(Env.CheckItem[2, 3]);
			}
		}

		private void Envi_Set_DataGriViw_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// The clicked row is found through CurrentRow. The text in its first cell is compared
			// with localized labels to decide which component was clicked.
			int Who_CurrentRow = Envi_Set_DataGriViw.CurrentRow.Index;

			if (Envi_Set_DataGriViw.Rows[Who_CurrentRow].Cells[0].Value.ToString() == ResursFile.GetString("Check_Env_SilverLight")) {
				//偵測到按Silverlight下載
				//先判斷Silverlight是否要下載
				string ifHave = Envi_Set_DataGriViw.Rows[Who_CurrentRow].Cells[1].Value.ToString();
				// A download link opens only when the status cell contains the localized "not
				// installed" text. Each component reads its own slot: Silverlight [2,8], Java
				// [2,9], LocalServer JrsysLSRURL[2], and .NET [2,2].
				if (ifHave.IndexOf(ResursFile.GetString("Have_Not_Install")) >= 0) {
					//偵測Silverlight沒安裝 + 有按Silverlight下載  => 開新窗戶連結Silverlight下載頁面 
					//需要循線回傳中心抓連結
					if (Env.CheckItem[2, 8] != null) {
						Process.Start(Env.CheckItem[2, 8]);
					}
				}
			} else if (Envi_Set_DataGriViw.Rows[Who_CurrentRow].Cells[0].Value.ToString() == ResursFile.GetString("Check_Env_Jave")) {
				//偵測到按Jave下載
				//先判斷JAVA是否要下載
				string ifHave = Envi_Set_DataGriViw.Rows[Who_CurrentRow].Cells[1].Value.ToString();
				if (ifHave.IndexOf(ResursFile.GetString("Have_Not_Install")) >= 0) {
					//偵測JAVA沒安裝 + 有按JAVA下載  => 開新窗戶連結JAVA下載頁面  
					//需要循線回傳中心抓連結
					if (Env.CheckItem[2, 9] != null) {
						Process.Start(Env.CheckItem[2, 9]);
					}
				}
			} else if (Envi_Set_DataGriViw.Rows[Who_CurrentRow].Cells[0].Value.ToString() == ResursFile.GetString("LocalServer")) {
				//偵測到按 LocalServer 下載
				//先判斷LocalServer是否要要下載
				string ifHave = Envi_Set_DataGriViw.Rows[Who_CurrentRow].Cells[1].Value.ToString();
				if (ifHave.IndexOf(ResursFile.GetString("Have_Not_Install")) >= 0) {
					//偵測 LocalServer 沒安裝 + 有按 LocalServer 下載  => 開新窗戶連結 LocalServer 下載頁面 
					//需要循線回傳中心抓連結
					if (Env.JrsysLSRURL[2] != null) {
						Process.Start(Env.JrsysLSRURL[2]);
					}
				}
			} else if (Envi_Set_DataGriViw.Rows[Who_CurrentRow].Cells[0].Value.ToString() == ResursFile.GetString("dotNetVer")) {
				//偵測到按dotNet下載
				//先判斷dotNet是否要要下載
				string ifHave = Envi_Set_DataGriViw.Rows[Who_CurrentRow].Cells[1].Value.ToString();
				if (ifHave.IndexOf(ResursFile.GetString("Have_Not_Install")) >= 0) {
					//偵測dotNet沒安裝 + 有按dotNet下載  => 開新窗戶連結dotNet下載頁面 
					//需要循線回傳中心抓連結
					if (Env.CheckItem[2, 2] != null) {
						Process.Start(Env.CheckItem[2, 2]);
					}
				}
			}
		}

		private void BelvaTia_Shown(object sender, EventArgs e)
		{
		}

		//更新憑證按鈕
		public void Update_Cert_Btn_Click(object sender, System.EventArgs e)
		{
			// Both password boxes must be non-empty and equal. On either failure both boxes are
			// cleared.
			if (Update_PWD1_Tex.Text == "" || Update_PWD2_Tex.Text == "") {
				MessageBox.Show(ResursFile.GetString("msg_PWDEmpty"), ResursFile.GetString("msg_Error"));
				Update_PWD1_Tex.Text = "";
				Update_PWD2_Tex.Text = "";
				return;
			}
			if (Update_PWD1_Tex.Text != Update_PWD2_Tex.Text) {
				MessageBox.Show(ResursFile.GetString("msg_PWDIsSame"), ResursFile.GetString("msg_Error"));
				Update_PWD1_Tex.Text = "";
				Update_PWD2_Tex.Text = "";
				return;
			}

			byte[] Cert = LoadCert(Env.CertSN, "");
			//憑證如果沒有讀到驗出可能問題的錯誤訊息
			if (Cert == null) {
				// A missing certificate stops the update only when a serial number was set. With
				// an empty Env.CertSN the update goes ahead.
				if (Env.CertSN != "") {
					MessageBox.Show(ResursFile.GetString("msg_NoCert") + "\n\n" + ResursFile.GetString("msg_InstCert"), ResursFile.GetString("msg_Info"));
					return;
				}
			}

			// These Env fields carry the name and password into UpdateCert.UpdateCertToPhone, so
			// they must be set before that call.
			Env.UpdateCN = Update_CN_Tex.Text;
			Env.UpdatePWD = Update_PWD1_Tex.Text;

			string Result = UpdateCert.UpdateCertToPhone();

			Update_PWD1_Tex.Text = "";
			Update_PWD2_Tex.Text = "";
			// The reply carries uploadSuccessFlag="<iPhone>,<Android>"; a reply without it is a failure.
			int FlagAt = Result.IndexOf("uploadSuccessFlag");
			// "uploadSuccessFlag" is 17 characters long. For uploadSuccessFlag="0,0", the iPhone
			// digit sits at FlagAt+19 and the Android digit at FlagAt+21. Both must be "0" for
			// success.
			bool HasFlags = FlagAt >= 0 && Result.Length > FlagAt + 21;
			string IphoneSuccess = HasFlags ? Result.Substring(FlagAt + 19, 1) : "";
			string AndroidSuccess = HasFlags ? Result.Substring(FlagAt + 21, 1) : "";
			if (IphoneSuccess == "0" && AndroidSuccess == "0") {
				MessageBox.Show(ResursFile.GetString("msg_Update_Phone_Sucess"), ResursFile.GetString("msg_Info"));
			} else {
				MessageBox.Show(ResursFile.GetString("msg_Update_Phone_Fail"), ResursFile.GetString("msg_Info"));
			}
		}
		public void SetFormVer()
		{
			string MyVer = CheckVersion("BelvaTia.exe");
			if (MyVer == "") {
				MessageBox.Show(ResursFile.GetString("msg_Chk_FileVer_Fail"), ResursFile.GetString("Failed"));
				return;
			}

			int Ver1st = MyVer.IndexOf(".");
			int Ver2nd = MyVer.IndexOf(".", Ver1st+1);
			
			this.Text = ResursFile.GetString("MainHeadText") + " ( "+MyVer.Substring(0, Ver2nd) + " )";
		}

		//**下載檔案，偵測進度，偵測完成
		private void ReadyToDownLoad()
		{
			progressBar.Minimum = 0;
			// Maximum starts at 0 and is raised by the progress callback once the total size is
			// known.
			progressBar.Maximum = 0;
			progressBar.Value = 0;

			//Instantiate the DownloadThread class
			DownloadThread dt = new DownloadThread();
			// FileLink must be set before this call. OpenFilePath then decides, in the completion
			// callback, where the bytes are saved and what is launched.
			dt.DownloadUrl = FileLink;
			dt.CompleteCallback += new DownloadCompleteHandler(DownloadCompleteCallback);
			dt.ProgressCallback += new DownloadProgressHandler(DownloadProgressCallback);
			//Start a new thread that will perform the download
			Thread thread = new Thread(new ThreadStart(dt.Download));
			thread.Start();
		}

		private void DownloadProgressCallback(int bytesSoFar, int totalBytes)
		{
			// A totalBytes of -1 means the size is unknown. The bar is then hidden and is brought
			// back filled at 100 on completion.
			if (totalBytes != -1) {
				/* The remote host returned a Content-Length header */
				progressBar.Minimum = 0;
				progressBar.Maximum = totalBytes;
				progressBar.Value = bytesSoFar;
			} else {
				/* The remote host did not return a Content-Length header. */
				progressBar.Visible = false;
			}
		}

		//取得檔案後存下來執行
		private void DownloadCompleteCallback(byte[] dataDownloaded)
		{
			// Sets this thread's culture so that culture-dependent lookups follow Env.LANG when it
			// is English.
			if (Env.LANG == "en-US") {
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
			}
			if (progressBar.Visible == false) {
				progressBar.Visible = true;
				progressBar.Minimum = 0;
				progressBar.Value = progressBar.Maximum = 100;
			}

			if (dataDownloaded == null) {/* 下載失敗：不存檔也不執行，按鈕照樣復原 */
				MessageBox.Show(ResursFile.GetString("msg_CantDL") + FileLink, ResursFile.GetString("msg_Download"));
				progressBar.Visible = false;
			} else if (OpenFilePath == DownLoadPath + "ShowMyPC3010.exe") {/* 存取路徑 */
				File.WriteAllBytes((DownLoadPath + "ShowMyPC3010.exe"), dataDownloaded);
				MessageBox.Show(ResursFile.GetString("msg_DLShowPC"), ResursFile.GetString("msg_Download"));
				progressBar.Visible = false;
			} else if (OpenFilePath == DownLoadPath + Env.TeamviewerURL[0]) {/* 存取路徑 */
				File.WriteAllBytes((DownLoadPath + Env.TeamviewerURL[0]), dataDownloaded);
				MessageBox.Show(ResursFile.GetString("msg_DLTeamView"), ResursFile.GetString("msg_Download"));
				progressBar.Visible = false;
			} else if (OpenFilePath == DownLoadPath + Env.dotNetURL[0]) { /* 存取路徑 */
				File.WriteAllBytes((DownLoadPath + Env.dotNetURL[0]), dataDownloaded);
				MessageBox.Show(ResursFile.GetString("msg_DLdotNet"), ResursFile.GetString("msg_Download"));
				progressBar.Visible = false;
			}

			//開檔後按鈕復原

			if (OpenFilePath != DownLoadPath + Env.dotNetURL[0]) {/* 存取路徑 */
				// The .NET installer download leaves the ShowMyPC and TeamViewer buttons
				// unchanged. Any other download restores their height and re-enables them.
				ShowMyPC_Btn.Size = new Size(ShowMyPC_Btn.Width, ShowMyPC_Btn_H);
				TeamViewer_Btn.Size = new Size(TeamViewer_Btn.Width, TeamViewer_Btn_H);
			}
			Process p;
			try {
				p = new Process();
				p.StartInfo.FileName = OpenFilePath;
				// Nothing is launched when the download failed. The buttons are still re-enabled
				// in that case.
				if (dataDownloaded != null)
					p.Start();
				if (OpenFilePath != DownLoadPath + Env.dotNetURL[0]) {/* 存取路徑 */
					// Buttons are re-enabled only if Start did not throw. After an exception they
					// stay as they were.
					ShowMyPC_Btn.Enabled = true;
					TeamViewer_Btn.Enabled = true;
				}
			} catch (Exception ex) {
				log.Error("開啟檔案失敗:" + ex.ToString());
				MessageBox.Show(ResursFile.GetString("msg_CantOpenFile"), ResursFile.GetString("msg_Error"));
			}
		}

		public void GetComputerInfo()
		{
			// Two labels are built side by side: the tag label holds captions and the info label
			// holds values. Their lines are kept in step by adding matching "\n\n" pairs.
			PC_Info_Tag_Label.Text = "";
			PC_Info_Label.Text = "";

			try {
				RegistryKey RKey;
				OperatingSystem osInfo = Environment.OSVersion;
				RKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer");

				//svcVersion 可能會取不到值
				string value = null;
				// svcVersion is preferred over Version when it exists.
				if (RKey.GetValue("svcVersion") != null) {
					value = RKey.GetValue("svcVersion").ToString();
				} else {
					value = RKey.GetValue("Version").ToString();
				}
				string HostName = Dns.GetHostName();

				PC_Info_Tag_Label.Text += ResursFile.GetString("OS") + "：\n" + "\n";
				// Any value of UserOSBit other than "32" is shown as 64-bit.
				if (UserOSBit == "32") {
					PC_Info_Label.Text += "【32" + ResursFile.GetString("Bit") + "】";
				} else {
					PC_Info_Label.Text += "【64" + ResursFile.GetString("Bit") + "】";
				}

				string GetOSInfo = osInfo.ToString();
				// Matches the kernel version inside OSVersion's text. For example, "Microsoft
				// Windows NT 6.1.7601 Service Pack 1" matches "Windows NT 6.1" and sets UserOS to
				// "Win7". When nothing matches, the raw text is shown and Env.UserOS keeps its old
				// value.
				if (GetOSInfo.IndexOf("Windows NT 6.3") >= 0) {
					GetOSInfo = FixOSInfo(GetOSInfo, "Windows NT 6.3", "Windows 8.1");
					Env.UserOS = "Win8.1";
				} else if (GetOSInfo.IndexOf("Windows NT 6.2") >= 0) {
					GetOSInfo = FixOSInfo(GetOSInfo, "Windows NT 6.2", "Windows 8");
					Env.UserOS = "Win8";
				} else if (GetOSInfo.IndexOf("Windows NT 6.1") >= 0) {
					GetOSInfo = FixOSInfo(GetOSInfo, "Windows NT 6.1", "Windows 7");
					Env.UserOS = "Win7";
				} else if (GetOSInfo.IndexOf("Windows NT 6.0") >= 0) {
					GetOSInfo = FixOSInfo(GetOSInfo, "Windows NT 6.0", "Vista");
					Env.UserOS = "Vista";
				} else if (GetOSInfo.IndexOf("Windows NT 5.1") >= 0) {
					GetOSInfo = FixOSInfo(GetOSInfo, "Windows NT 5.1", "Windows XP");
					Env.UserOS = "WinXP";
				} else if (GetOSInfo.IndexOf("Windows NT 5.0") >= 0) {
					GetOSInfo = FixOSInfo(GetOSInfo, "Windows NT 5.0", "Windows 2000");
					Env.UserOS = "Win2000";
				}
					
				PC_Info_Label.Text += GetOSInfo + "\n" + "\n";

				PC_Info_Tag_Label.Text += ResursFile.GetString("Defurt_Brows") + "：\n" + "\n";
				// Relies on Env.UserOS having just been set above.
				PC_Info_Label.Text += GetDefaultBrowerName() + "\n" + "\n";

				PC_Info_Tag_Label.Text += "IE" + ResursFile.GetString("Version") + "：\n" + "\n";
				PC_Info_Label.Text += value + "\n" + "\n";
				
				PC_Info_Tag_Label.Text += ResursFile.GetString("User_Name") + "：\n\n";
				PC_Info_Label.Text += HostName + "\n\n";

				PC_Info_Tag_Label.Text += "IP：\n";
				IPHostEntry HostEntry = Dns.GetHostByName(HostName);

				foreach (IPAddress IP in HostEntry.AddressList)
				{
					PC_Info_Label.Text += "【" + IP.ToString() + "】 ";
					// Every address is listed, but Env.IP keeps only the last one in AddressList.
					Env.IP = IP.ToString();
				}

				PC_Info_Tag_Label.Text += "\n";
				PC_Info_Label.Text += "\n";

				/* ------------------------------ CPU ------------------------------ */
				RKey.Close();
				// Only processor 0 is read, and it stands for the whole CPU.
				RKey = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0");
				String CPU = RKey.GetValue("VendorIdentifier").ToString();
				String CPU_Name = RKey.GetValue("ProcessorNameString").ToString();
				String CPU_Identifier = RKey.GetValue("Identifier").ToString();
				RKey.Close();
				PC_Info_Tag_Label.Text += "CPU" + ResursFile.GetString("Info") + "：\n\n";
				PC_Info_Label.Text += "\n" + CPU + " " + CPU_Identifier + "\n\n" + CPU_Name + "\n\n";
				/* ------------------------------ CPU ------------------------------ */
			} catch (Exception ex) {
				// A failure at any step, including a registry key that cannot be opened, ends up
				// here. Text already added stays, followed by the failure notice.
				log.Error("抓取電腦資訊失敗:" + ex.ToString());
				PC_Info_Label.Text += ResursFile.GetString("Load_Info_Failed") + "!\n\n";
			}
		}
		public static string GetDefaultBrowerName()
		{
			try {
				RegistryKey keyClass;
				// XP reads the default value of the current user's StartmenuInternet key. Other
				// systems ask the shell association COM interface for the user-level default
				// handler of http and test its ProgId prefix.
				if (Env.UserOS == "WinXP") {
					keyClass = Registry.CurrentUser.OpenSubKey("Software\\Clients\\StartmenuInternet");
					if (keyClass.GetValue("").ToString().StartsWith("IEXPLORE")) {
						return "IE " + ResursFile.GetString("Browser");
					} else if (keyClass.GetValue("").ToString().StartsWith("Google")) {
						return "Google " + ResursFile.GetString("Browser");
					} else if (keyClass.GetValue("").ToString().StartsWith("FIREFOX")) {
						return "FireFox " + ResursFile.GetString("Browser");
					} else {
						return ResursFile.GetString("Other");
					}
				} else {
					ApplicationAssociationRegistration aar = new ApplicationAssociationRegistration();
					IApplicationAssociationRegistration iaar = (IApplicationAssociationRegistration)aar;
					string defaultName = iaar.QueryCurrentDefault("http", (int)ASSOCIATIONTYPE.AT_URLPROTOCOL, (int)ASSOCIATIONLEVEL.AL_USER);
					if (defaultName.StartsWith("IE")) {
						return "IE " + ResursFile.GetString("Browser");
					} else if (defaultName.StartsWith("ChromeHTML")) {
						return "Google " + ResursFile.GetString("Browser");
					} else if (defaultName.StartsWith("Firefox")) {
						return "FireFox " + ResursFile.GetString("Browser");
					} else {
						return ResursFile.GetString("Other");
					}
				}
			} catch {
				// Any error, such as a missing key or a failed COM call, yields an empty name
				// rather than an exception.
				return "";
			}
		}
	}
}
