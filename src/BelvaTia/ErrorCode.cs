/*
 * Turns numeric result codes into bracketed messages in the language that Env.LANG names:
 * Traditional Chinese for "zh-TW" and English for "en-US". Each method checks the language first
 * and then switches on the code. A code with no case gets a generic "other" text, and any other
 * language value falls through to an empty string. The two methods cover separate code sets:
 * PK7SignErMSG takes small int codes, and AccepPK7ErMSG takes a few values that include ones too
 * large for int.
 */
namespace BelvaTia
{
    class ErrorCode
    {
        /// <summary>
        /// Known codes are 0 to 28, 51, 52 and 61 to 63; for example, 29 or 50 has no case and goes
        /// to the default. The language check is an exact, case-sensitive string compare, so
        /// "zh-tw" matches neither branch.
        /// </summary>
        public static string PK7SignErMSG(int ErCode)
        {
            if (Env.LANG == "zh-TW")
            {
                // Each case returns at once, so control never leaves this switch normally and the
                // final return is reached only when LANG matches neither branch.
                switch (ErCode)
                {
                    // 0 reports success, so callers get a message even when nothing failed.
                    case 0:
                        return "【功能處理成功】"; break;
                    case 1:
                        return "【傳入參數錯誤】"; break;
                    case 2:
                        return "【記憶體不足】"; break;
                    case 3:
                        return "【功能處理錯誤】"; break;
                    case 4:
                        return "【憑證找不到】"; break;
                    case 5:
                        return "【憑證或CRL格式錯誤】"; break;
                    case 6:
                        return "【憑證或CRL找不到簽發單位】"; break;
                    case 7:
                        return "【憑證或CRL驗證失敗】"; break;
                    case 8:
                        return "【憑證或CRL過期】"; break;
                    case 9:
                        return "【憑證未登記】"; break;
                    case 10:
                        return "【憑證已暫禁】"; break;
                    case 11:
                        return "【憑證已註銷】"; break;
                    case 12:
                        return "【找不到對應的Public Key】"; break;
                    case 13:
                        return "【找不到對應的Private Key】"; break;
                    case 14:
                        return "【憑證的Public Key與Private Key不相符】"; break;
                    case 15:
                        return "【上載資料格式錯誤】"; break;
                    case 16:
                        return "【下載資料格式錯誤】"; break;
                    case 17:
                        return "【輸入資料格式錯誤】"; break;
                    case 18:
                        return "【Template格式錯誤】"; break;
                    case 19:
                        return "【資料(如XML element)找不到】"; break;
                    case 20:
                        return "【檔案找不到】"; break;
                    case 21:
                        return "【密碼(憑證申請密碼, 憑證註銷密碼)錯誤(Password Invalid)】"; break;
                    case 22:
                        return "【通訊錯誤】"; break;
                    case 23:
                        return "【亂碼化運算錯誤】"; break;
                    case 24:
                        return "【金鑰型態錯誤】"; break;
                    case 25:
                        return "【演算法錯誤】"; break;
                    case 26:
                        return "【金鑰長度錯誤】"; break;
                    case 27:
                        return "【金鑰找不到】"; break;
                    case 28:
                        return "【使用者取消選擇憑證】"; break;
                    // Codes jump from 28 to 51, so any code from 29 to 50 lands in the default
                    // message.
                    case 51:
                        return "【使用者密碼不合法】"; break;
                    case 52:
                        return "【使用者密碼已鎖定】"; break;
                    case 61:
                        return "【URL網址不合法】"; break;
                    case 62:
                        return "【抽拔檢驗逾時】"; break;
                    case 63:
                        return "【載入憑證載具函式庫錯誤】"; break;
                    // Also catches negative codes, since no case is below 0.
                    default:
                        return "【其他錯誤】"; break;
                }
            }
            else if (Env.LANG == "en-US")
            {
                // Same code set as the Chinese switch, so a code known in one language is known in
                // the other.
                switch (ErCode)
                {
                    case 0:
                        return "【Operation Succeed】"; break;
                    case 1:
                        return "【Parameter Error】"; break;
                    case 2:
                        return "【Out of Memory】"; break;
                    case 3:
                        return "【Operation Error】"; break;
                    case 4:
                        return "【Certificate not Found】"; break;
                    case 5:
                        return "【CRLCertificate/CRL Error】"; break;
                    case 6:
                        return "【Issuer not Found】"; break;
                    case 7:
                        return "【Verify Failure by Issuer Public Key】"; break;
                    case 8:
                        return "【Expired】"; break;
                    case 9:
                        return "【Not Register】"; break;
                    case 10:
                        return "【Suspend】"; break;
                    case 11:
                        return "【Canceled】"; break;
                    case 12:
                        return "【Public Key not Found】"; break;
                    case 13:
                        return "【Private Key not Found】"; break;
                    case 14:
                        return "【Key Pair not Match】"; break;
                    case 15:
                        return "【Update Data Format Error】"; break;
                    case 16:
                        return "【Download Data Format Error】"; break;
                    case 17:
                        return "【Input Data Format Error】"; break;
                    case 18:
                        return "【Template Format Error】"; break;
                    case 19:
                        return "【Data not Found】"; break;
                    case 20:
                        return "【File not Found】"; break;
                    case 21:
                        return "【Password Invalid】"; break;
                    case 22:
                        return "【URL not Found or not Responsed】"; break;
                    case 23:
                        return "【Cryptographic Error】"; break;
                    case 24:
                        return "【Key Type Error】"; break;
                    case 25:
                        return "【Algorithm Error】"; break;
                    case 26:
                        return "【Key Length Error】"; break;

                    case 27:
                        return "【Key Id not Found】"; break;
                    case 28:
                        return "【User Cancelled Certificate Selection】"; break;
                    case 51:
                        return "【User Pin Illegal】"; break;
                    case 52:
                        return "【User Pin Locked】"; break;
                    case 61:
                        return "【URL Illegal】"; break;
                    case 62:
                        return "【Pull Out is Time Out】"; break;
                    case 63:
                        return "【Token Lib Fail】"; break;
                    default:
                        return "【Others】"; break;
                }
            }

            // Reached only when Env.LANG is neither "zh-TW" nor "en-US", for example an empty
            // string or another locale.
            return "";
        }
        /// <summary>
        /// Takes a long because two of its cases, 2148081675 and 2148081668, are above int.MaxValue
        /// (2147483647) and could not be case labels of an int switch.
        /// </summary>
        public static string AccepPK7ErMSG(long ErCode)
        {
            if (Env.LANG == "zh-TW")
            {
                // Only five values have messages: 0, 5, 4312 and the two large ones. A negative
                // long never equals either large case, so it gets the generic text like any other
                // unmatched value.
                switch (ErCode)
                {
                    // 0 returns a success text here too, not an empty string.
                    case 0:
                        return "【執行成功】"; break;
                    case 5:
                        return "【存取被拒】"; break;
                    case 4312:
                        return "【個人憑證區找不到對應的金鑰, 非本機申請憑證, 憑證無法匯入】"; break;
                    case 2148081675:
                        return "【個人註冊區開啟錯誤, 非本機申請憑證, 憑證無法匯入】"; break;
                    case 2148081668:
                        return "【憑證檔沒有個人憑證】"; break;
                    default:
                        return "【其他錯誤】"; break;
                }
            }
            else if (Env.LANG == "en-US")
            {
                // Same five cases and default as the Chinese branch.
                switch (ErCode)
                {
                    case 0:
                        return "【Operation Succeed】"; break;
                    case 5:
                        return "【Access deny】"; break;
                    case 4312:
                        return "【Can't find the original key pair, so it\'s unable to import.】"; break;
                    case 2148081675:
                        return "【Opening error! It\'s not the original computer for applying certificate, so it\'s unable to import. 】"; break;
                    case 2148081668:
                        return "【Without personal certificate】"; break;
                    default:
                        return "【Others】"; break;
                }

            }

            // As in PK7SignErMSG, an unmatched language yields an empty string rather than a
            // message.
            return "";
        }
    }
}
