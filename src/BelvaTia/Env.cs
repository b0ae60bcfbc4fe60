/*
 * Holds process-wide settings and results as public static fields of Env, so any code reads and
 * writes one shared copy without creating an instance. ErrorCode reads LANG from here to pick the
 * language of its messages.
 */
namespace BelvaTia
{
    class Env
    {

        /// <summary>
        /// Only "zh-TW" and "en-US" are matched by ErrorCode; any other value makes its message
        /// methods return an empty string.
        /// </summary>
        public static string LANG = "zh-TW";
        public static bool LogIn = false;
        public static string IP = "";
        public static string UserOS = "";
        public static bool DownLoadError = false;
        //表示登入時是否要修改密碼
        public static string NeedNewPWD = "0";
        //IE套件Java版本
        public static string JavaVer = "";
        public static string TimeServer1 = "";
        public static string TimeServer2 = "";
        //下載相關URL
        public static string[] TeamviewerURL = new string[3];
        public static string[] JrsysLSRURL = new string[3];
        public static string[] dotNetURL = new string[3];
        public static string AssistantAPUrl = "";
        public static string UpdateCN = "";
        public static string UpdatePWD = "";
        //資料傳輸認證函式庫的最新版分行清單
        public static string hKey = "";
        public static string hKey2 = "";
        public static string hKey3 = "";
        /// <summary>
        /// Fixed at 2 by 50; an index outside those bounds throws IndexOutOfRangeException.
        /// </summary>
        public static string[,] Branch = new string[2, 50];
        public static string ID = "";
        //用來設定這個 ID 是否有開戶的值，需透過Web_Service來取得
        public static int IDHaveAcunt = 0 ;
        public static string[,] IDHaveAcuntName = new string[3, 30];
        //電腦體檢測試憑證的相關資訊
        public static string SCVTestCert = "";
        /// <summary>
        /// Not initialized here, so it starts at 0.
        /// </summary>
        public static int ExtenDay;
        public static string containerName = "";
        //下載客戶端程式的相關 URL
        public static string ShowMyPCURL = "";
        public static string[,] CheckItem = new string[5, 40];
        //換新憑證相關資訊
        public static string ReCert = "";
        public static string CertCN = "";
        public static string CertSN = "";
        public static string CertEffDate = "";
        public static string CertStatus = "";
        public static string CanRenew = "";
        public static string CantRenewReason = "";
        public static string CanApply = "";
        public static string CantApplyReason = "";
        //key-id憑證內容
        public static string CertCN_Client = "";
        public static string CertSN_Client = "";
        public static string CertEffDate_Client = "";
        public static string CertStatus_Client = "";

        //憑證池憑證鏈動態傳回
        public static string CertChain = "";

        public static string AppMaxVer = "";
        public static string AppMinVer = "";


        //不論可否執行失敗再試或是下一步換新的判斷
        public static string ErrorCode = "0000";
        public static string ErrorStatusMsg = ".";
        public static string ErrorApplyMsg = ".";

        /// <summary>
        /// Does nothing; all fields are static and are initialized when the class is first used.
        /// </summary>
        public Env()
        {
        }
    }

}
