/*
 * Turns the server's XML replies into shared Env settings, form controls and error text, and
 * computes the hKey checksum. Login, password-change and e-mail replies are read node by node with
 * a forward-only XmlReader. The others are loaded into an XmlDocument whose XmlResolver is null,
 * so no external resource is fetched, and are read by tag name. The five parsers that return a
 * string give "0" on success, the server's error code when it reports one, and "999" when the
 * reply can't be read. XMLLogIn fills the account names and Env.ID that XMLQueryEmail and type 2
 * of GenHKey later rely on.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelvaTia
{
    public partial class BelvaTia : Form
    {
        #region 處理XML

        /// <summary>
        /// 解析應用程式XML檔 
        /// </summary>
        /// <param name="Data">XML</param>
        private void XMLLogIn(String Data)
        {
            // Resets the account count and error text, then walks every node. The first node named
            // Error fills XMLErrorMsg with its Code and Msg attributes and returns at once,
            // leaving the combo boxes untouched. Each node named Row advances Env.IDHaveAcunt.
            // Env.ID and Env.CertCN are overwritten per row, so the last row's values win. Any
            // parse failure ends with the generic resource message in XMLErrorMsg; one such case
            // is a reply with no rows, which leaves nothing for SelectedIndex 0.
            XMLErrorMsg = "";
            try
            {
                Env.IDHaveAcunt = 0;
                XmlReader reader = XmlReader.Create(new StringReader(Data));
                while (reader.Read())
                {

                    // 錯誤訊息
                    if (reader.Name == "Error")
                    {
                        reader.MoveToAttribute("Code");
                        XMLErrorMsg = "Error Code：" + reader.Value;
                        // MoveToAttribute leaves the reader where it was if the attribute is
                        // missing, so Value then repeats the attribute read before.
                        reader.MoveToAttribute("Msg");
                        XMLErrorMsg += "\n" + reader.Value;
                        return;
                    }
                    else if (reader.Name == "Row")
                    {
                        if (reader.HasAttributes)
                        {
                            reader.MoveToAttribute("Disp-aid");
                            // Example: "XX-0001-1234567-ABC" has dashes at 2, 7 and 15. That gives
                            // display name "XX-0001-1234567" (up to the first dash at or after
                            // index 8), company id "0001" and account "1234567". A value with
                            // fewer than three dashes yields a -1 index and throws.
                            Env.IDHaveAcuntName[0, Env.IDHaveAcunt] = reader.Value.Substring(0, reader.Value.IndexOf('-', 8));

                            int firstDash = reader.Value.IndexOf('-');
                            int secondDash = reader.Value.IndexOf('-', firstDash + 1);
                            int thirdDash = reader.Value.IndexOf('-', secondDash + 1);
                            String company_id = reader.Value.Substring(firstDash + 1, secondDash - firstDash - 1);
                            String account = reader.Value.Substring(secondDash + 1, thirdDash - secondDash - 1);
                            // NeedNewPWD is taken only from the row whose account matches
                            // Account_Text and whose company id equals the part of
                            // Account_ComBox2's text before its first dash. That text must contain
                            // a dash, or Substring throws.
                            if (account == Account_Text.Text && company_id == Account_ComBox2.Text.Substring(0, Account_ComBox2.Text.IndexOf('-')))           //臨櫃是否要改密碼
                            {
                                reader.MoveToAttribute("NeedNewPWD");
                                Env.NeedNewPWD = reader.Value;
                            }
                            reader.MoveToAttribute("ID");
                            Env.ID = reader.Value;

                            reader.MoveToAttribute("CAType");
                            // Any CAType other than "CH" selects the first certificate-name
                            // suffix; the ID just read is the prefix in both cases.
                            if (!reader.Value.Equals("CH"))
                            {
                                Env.CertCN = Env.ID + " Cymeno Securities";
                            }
                            else
                            {
                                Env.CertCN = Env.ID + " LANSAZO Securities";
                            }

                        }

                        Env.IDHaveAcunt++;
                    }
                }
                // The network-password list gets every account name. SelectedIndex 0 throws when
                // there are none, which lands in the catch.
                for (int i = 0; i < Env.IDHaveAcunt; i++)
                {
                    PWD_Net_ComBox.Items.Add(Env.IDHaveAcuntName[0, i]);
                }
                PWD_Net_ComBox.SelectedIndex = 0;

                //語音
                for (int i = 0; i < Env.IDHaveAcunt; i++)
                {
                    // The voice and e-mail lists only take names starting with "證". SelectedIndex
                    // is set to 0 on each add, so the first match stays selected.
                    if (Env.IDHaveAcuntName[0, i].StartsWith("證"))
                    {
                        PWD_Sound_ComBox.Items.Add(Env.IDHaveAcuntName[0, i]);
                        PWD_Sound_ComBox.SelectedIndex = 0;
                    }
                }
                //mail
                for (int i = 0; i < Env.IDHaveAcunt; i++)
                {
                    if (Env.IDHaveAcuntName[0, i].StartsWith("證"))
                    {
                        PWD_Mail_ComBox.Items.Add(Env.IDHaveAcuntName[0, i]);
                        PWD_Mail_ComBox.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                XMLErrorMsg = ResursFile.GetString("msg_XML_LogIn");//"登入有誤!";
            }
        }

        /// <summary>
        /// 改網路/語音/E-mail密碼 XML格式回傳 
        /// </summary>
        /// <param name="Data">XML</param>
        private String XMLChangePwd(String Data)
        {
            // Any node named Error that carries attributes shows its Msg to the user and returns
            // its Code; an Error without attributes is passed over. A reply with no error returns
            // "0". Unreadable XML is logged, shown and returns "999".
            try
            {
                XmlReader reader = XmlReader.Create(new StringReader(Data));
                while (reader.Read())
                {
                    // 錯誤訊息
                    if (reader.Name == "Error")
                    {
                        if (reader.HasAttributes)
                        {
                            reader.MoveToAttribute("Msg");
                            MessageBox.Show(reader.Value, ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            reader.MoveToAttribute("Code");
                            return reader.Value;
                        }
                    }
                }
                return "0";//成功
            }
            catch (Exception ex)
            {
                log.Error("改網路/語音/E-mail密碼失敗:" + ex.ToString());
                MessageBox.Show(ResursFile.GetString("msg_XML_ChangePWD"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "999";
            }


        }


        /// <summary>
        /// 問舊Email XML格式回傳 
        /// </summary>
        /// <param name="Data">XML</param>
        private String XMLQueryEmail(String Data)
        {
            // Fills Email and EbillFlag for stored accounts. Each Row's AID is compared with every
            // stored name minus its first two characters, so "AB1234-567" matches AID "1234-567".
            // Matches write rows 1 and 2 of Env.IDHaveAcuntName. The scan stops at the first null
            // name, so XMLLogIn must have filled row 0 first; an array with no null slot runs off
            // its end and returns "999".
            try
            {
                XmlReader reader = XmlReader.Create(new StringReader(Data));
                while (reader.Read())
                {
                    // 錯誤訊息
                    if (reader.Name == "Error")
                    {
                        if (reader.HasAttributes)
                        {
                            reader.MoveToAttribute("Msg");
                            MessageBox.Show(reader.Value, ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            reader.MoveToAttribute("Code");
                            return reader.Value;
                        }
                    }
                    else if (reader.Name == "Row")
                    {
                        if (reader.HasAttributes)
                        {
                            reader.MoveToAttribute("AID");
                            for (int i = 0; Env.IDHaveAcuntName[0, i] != null; i++)
                            {
                                if (Env.IDHaveAcuntName[0, i].Substring(2) == reader.Value)
                                {
                                    reader.MoveToAttribute("Email");
                                    Env.IDHaveAcuntName[1, i] = reader.Value;
                                    reader.MoveToAttribute("EbillFlag");
                                    Env.IDHaveAcuntName[2, i] = reader.Value;
                                }
                            }
                        }
                    }
                }
                return "0";//成功
            }
            catch (Exception ex)
            {
                log.Error("問舊Email失敗:" + ex.ToString());
                MessageBox.Show(ResursFile.GetString("msg_XML_OldEmail"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "999";
            }


        }

        /// <summary>
        /// 測試簽章 XML格式回傳 
        /// </summary>
        /// <param name="Data">XML</param>
        private String XMLTestCert(String Data)
        {
            // Reads the ErrorCode element. Anything but "0" copies ErrorMsg into XMLErrorMsg for
            // the caller and returns that code. A reply without ErrorCode makes Node[0] null,
            // throws and returns "999".
            try
            {
                XmlDocument Cust_xmldoc = new XmlDocument();
                Cust_xmldoc.XmlResolver = null;
                Cust_xmldoc.LoadXml(Data);
                XmlNodeList Node;

                Node = Cust_xmldoc.GetElementsByTagName("ErrorCode");
                if (Node[0].InnerText != "0")
                {
                    XmlNodeList Node_E;
                    Node_E = Cust_xmldoc.GetElementsByTagName("ErrorMsg");
                    XMLErrorMsg = Node_E[0].InnerText;
                    return Node[0].InnerText;
                }
                return "0";//成功
            }
            catch (Exception ex)
            {
                log.Error("測試簽章失敗:" + ex.ToString());
                MessageBox.Show(ResursFile.GetString("msg_XML_ChangePWD"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "999";
            }
        }

        /// <summary>
        /// 取得環境設定 XML格式 
        /// </summary>
        /// <param name="Data">XML</param>
        private void XMLCheckEvn(String Data)
        {
            // On a server error, the ErrorMsg text is shown and nothing is stored. Otherwise each
            // atl entry is routed by its name child into fixed slots. Most go to an Env.CheckItem
            // column, with row 0 the name, row 1 ver and row 2 url; the rest go to Env.dotNetURL,
            // Env.TeamviewerURL or Env.JrsysLSRURL. Unknown names are skipped. Values are stored
            // in reply order, so a missing child or required tag stops the rest, keeps what was
            // already set and shows the load-version error.
            try
            {
                XmlDocument Cust_xmldoc = new XmlDocument();
                Cust_xmldoc.XmlResolver = null;
                Cust_xmldoc.LoadXml(Data);
                XmlNodeList Node;

                Node = Cust_xmldoc.GetElementsByTagName("ErrorCode");
                if (Node[0].InnerText != "0")
                {
                    Node = Cust_xmldoc.GetElementsByTagName("ErrorMsg");
                    MessageBox.Show(Node[0].InnerText, ResursFile.GetString("msg_Info"));
                }
                else
                {
                    XmlNodeList Node_1 = Cust_xmldoc.GetElementsByTagName("atl");
                    for (int i = 0; i < Node_1.Count; i++)
                    {
                        switch (Node_1[i].SelectSingleNode("name").InnerText)
                        {
                            case "JrsysMSCrypto":
                                Env.CheckItem[0, 0] = "JrsysMSCrypto";
                                Env.CheckItem[1, 0] = Node_1[i].SelectSingleNode("ver").InnerText;
                                Env.CheckItem[2, 0] = Node_1[i].SelectSingleNode("url").InnerText;
                                break;
                            case "JrsysMSCryptoX64":
                                Env.CheckItem[0, 1] = "JrsysMSCryptoX64";
                                Env.CheckItem[1, 1] = Node_1[i].SelectSingleNode("ver").InnerText;
                                Env.CheckItem[2, 1] = Node_1[i].SelectSingleNode("url").InnerText;
                                break;
                            case ".netFrameWork":
                                // Only the version comes from the reply here; the file name and
                                // download address are fixed in code.
                                Env.dotNetURL[0] = "dotNetFx45.exe";
                                Env.dotNetURL[1] = Node_1[i].SelectSingleNode("ver").InnerText;
                                Env.dotNetURL[2] = "https://open.brabetro.com.tw/download/assistantAP/dotNetFx45.exe";
                                break;
                            case "SilverLight":
                                Env.CheckItem[0, 3] = "SilverLight";
                                Env.CheckItem[1, 3] = Node_1[i].SelectSingleNode("ver").InnerText;
                                Env.CheckItem[2, 3] = Node_1[i].SelectSingleNode("url").InnerText;
                                break;
                            case "Java":
                                Env.CheckItem[0, 4] = "Java";
                                Env.CheckItem[1, 4] = Node_1[i].SelectSingleNode("ver").InnerText;
                                Env.CheckItem[2, 4] = Node_1[i].SelectSingleNode("url").InnerText;
                                break;
                            case "QA":
                                // The QA entry is stored under the name "QandA", not the name used
                                // in the reply.
                                Env.CheckItem[0, 5] = "QandA";
                                Env.CheckItem[1, 5] = Node_1[i].SelectSingleNode("ver").InnerText;
                                Env.CheckItem[2, 5] = Node_1[i].SelectSingleNode("url").InnerText;
                                break;
                            case "au_driver":
                                Env.CheckItem[0, 6] = "au_driver";
                                Env.CheckItem[1, 6] = Node_1[i].SelectSingleNode("ver").InnerText;
                                Env.CheckItem[2, 6] = Node_1[i].SelectSingleNode("url").InnerText;
                                break;
                            case "JrsysCryptoDllx64":
                                Env.CheckItem[0, 7] = "JrsysCryptoDllx64";
                                Env.CheckItem[1, 7] = Node_1[i].SelectSingleNode("ver").InnerText;
                                Env.CheckItem[2, 7] = Node_1[i].SelectSingleNode("url").InnerText;
                                break;
                            case "TeamviewerURL":
                                Env.TeamviewerURL[0] = Node_1[i].SelectSingleNode("filename").InnerText;
                                Env.TeamviewerURL[1] = Node_1[i].SelectSingleNode("ver").InnerText;
                                Env.TeamviewerURL[2] = Node_1[i].SelectSingleNode("url").InnerText;
                                break;
                            case "JrsysSecurityTool":
                                Env.JrsysLSRURL[0] = Node_1[i].SelectSingleNode("filename").InnerText;
                                Env.JrsysLSRURL[1] = Node_1[i].SelectSingleNode("ver").InnerText;
                                Env.JrsysLSRURL[2] = Node_1[i].SelectSingleNode("url").InnerText;
                                break;
                        }
                    }

                    Node = Cust_xmldoc.GetElementsByTagName("ShowMyPcUrl");
                    Env.ShowMyPCURL = Node[0].InnerText;

                    Node = Cust_xmldoc.GetElementsByTagName("TimeServer1");
                    Env.TimeServer1 = Node[0].InnerText;

                    Node = Cust_xmldoc.GetElementsByTagName("TimeServer2");
                    Env.TimeServer2 = Node[0].InnerText;

                    Node = Cust_xmldoc.GetElementsByTagName("appMaxVer");
                    Env.AppMaxVer = Node[0].InnerText;

                    Node = Cust_xmldoc.GetElementsByTagName("appMinVer");
                    Env.AppMinVer = Node[0].InnerText;

                    // CertChain is the only optional tag here: when it is absent, Node[0] is null
                    // and Env.CertChain keeps its previous value.
                    Node = Cust_xmldoc.GetElementsByTagName("CertChain");
                    if (Node[0] != null)
                    {
                        Env.CertChain = Node[0].InnerText;
                    }

                    Node = Cust_xmldoc.GetElementsByTagName("AssistantAPUrl");
                    Env.AssistantAPUrl = Node[0].InnerText;
                }
            }
            catch (Exception ex)
            {
                log.Error("環境設定失敗:" + ex.ToString());
                MessageBox.Show(ResursFile.GetString("msg_XML_LoadVer"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 查憑證狀態 XML格式回傳 
        /// </summary>
        /// <param name="Data">XML</param>
        private String XMLCertStatus(String Data)
        {
            // Copies certificate state into Env on success. The validity range becomes "NotBefore
            // ~ NotAfter" only when NotBefore is non-empty; otherwise it stays empty. Status maps
            // Valid, Revoke and Expire to their own display texts and anything else to a fourth.
            // The enroll and renew flags are stored as given. A reason is read only for "N" and
            // only when non-empty; noEnrollReason must exist, while noRenewReason may be absent.
            try
            {
                XmlDocument Cust_xmldoc = new XmlDocument();
                Cust_xmldoc.XmlResolver = null;
                Cust_xmldoc.LoadXml(Data);
                XmlNodeList Node;

                Node = Cust_xmldoc.GetElementsByTagName("ErrorCode");
                if (Node[0].InnerText != "0")
                {
                    XmlNodeList Node_E;
                    Node_E = Cust_xmldoc.GetElementsByTagName("ErrorMsg");
                    XMLErrorMsg = Node_E[0].InnerText;
                    return Node[0].InnerText;
                }
                else
                {
                    Node = Cust_xmldoc.GetElementsByTagName("ContainerName");
                    Env.containerName = Node[0].InnerText;

                    Node = Cust_xmldoc.GetElementsByTagName("SerialNo");
                    Env.CertSN = Node[0].InnerText;

                    Node = Cust_xmldoc.GetElementsByTagName("NotBefore");
                    Env.CertEffDate = Node[0].InnerText;
                    if (Env.CertEffDate != "")
                    {
                        Node = Cust_xmldoc.GetElementsByTagName("NotAfter");
                        Env.CertEffDate = Env.CertEffDate + " ~ " + Node[0].InnerText;
                    }

                    Node = Cust_xmldoc.GetElementsByTagName("CertB64");
                    Env.ReCert = Node[0].InnerText;

                    Node = Cust_xmldoc.GetElementsByTagName("Status");
                    if (Node[0].InnerText == "Valid")
                    {
                        Env.CertStatus = "有效";
                    }
                    else if (Node[0].InnerText == "Revoke")
                    {
                        Env.CertStatus = "已註銷";
                    }
                    else if (Node[0].InnerText == "Expire")
                    {
                        Env.CertStatus = "已過期";
                    }
                    else
                    {
                        Env.CertStatus = "未知";
                    }

                    Node = Cust_xmldoc.GetElementsByTagName("CanEnroll");
                    Env.CanApply = Node[0].InnerText;
                    if (Env.CanApply == "N")
                    {
                        Node = Cust_xmldoc.GetElementsByTagName("noEnrollReason");
                        if (Node[0].InnerText != "")
                        {
                            Env.CantApplyReason = Node[0].InnerText;
                        }
                    }


                    Node = Cust_xmldoc.GetElementsByTagName("CanRenew");
                    Env.CanRenew = Node[0].InnerText;
                    if (Env.CanRenew == "N")
                    {
                        Node = Cust_xmldoc.GetElementsByTagName("noRenewReason");
                        if (Node[0] != null && Node[0].InnerText != "")
                        {
                            Env.CantRenewReason = Node[0].InnerText;
                        }
                    }

                    // An empty BeforeRenewDay gives 0, and a non-numeric one throws and returns
                    // "999". SetLanguage shows a positive value in the extension group's title.
                    Node = Cust_xmldoc.GetElementsByTagName("BeforeRenewDay");
                    if (Node[0].InnerText == "")
                    {
                        Env.ExtenDay = 0;
                    }
                    else
                    {
                        Env.ExtenDay = Convert.ToInt32(Node[0].InnerText);
                    }
                }
                return "0";   //成功
            }
            catch (Exception ex)
            {
                log.Error("查憑證狀態失敗:" + ex.ToString());
                MessageBox.Show(ResursFile.GetString("msg_XML_CertSta"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "999";
            }

        }

        /// <summary>
        /// 重新申請憑證 XML格式回傳 
        /// </summary>
        /// <param name="Data">XML</param>
        private String XMLCertReNew(String Data)
        {
            // Clears XMLErrorMsg first. On a server error it sets XMLErrorMsg to "ErrorCode：" plus
            // the code, a newline and ErrorMsg, and returns the code. On success the issued
            // certificate, its CN, serial and validity range replace the Env values. The status is
            // then set to the same valid text XMLCertStatus uses.
            try
            {
                XMLErrorMsg = "";
                XmlDocument Cust_xmldoc = new XmlDocument();
                Cust_xmldoc.XmlResolver = null;
                Cust_xmldoc.LoadXml(Data);
                XmlNodeList Node;

                Node = Cust_xmldoc.GetElementsByTagName("ErrorCode");
                if (Node[0].InnerText != "0")
                {
                    XMLErrorMsg = "ErrorCode：" + Node[0].InnerText + "\n";
                    XmlNodeList Node_E;
                    Node_E = Cust_xmldoc.GetElementsByTagName("ErrorMsg");
                    XMLErrorMsg += Node_E[0].InnerText;
                    return Node[0].InnerText;
                }
                else
                {
                    Node = Cust_xmldoc.GetElementsByTagName("CertPKCS7");
                    Env.ReCert = Node[0].InnerText;
                    Node = Cust_xmldoc.GetElementsByTagName("CertCN");
                    Env.CertCN = Node[0].InnerText;
                    Node = Cust_xmldoc.GetElementsByTagName("CertSN");
                    Env.CertSN = Node[0].InnerText;
                    Node = Cust_xmldoc.GetElementsByTagName("CertNotBefore");
                    Env.CertEffDate = Node[0].InnerText;
                    Node = Cust_xmldoc.GetElementsByTagName("CertNotAfter");
                    Env.CertEffDate = Env.CertEffDate + " ~ " + Node[0].InnerText;
                    Env.CertStatus = "有效";
                }
                return "0";   //成功
            }
            catch (Exception ex)
            {
                log.Error("申請、展期憑證失敗:" + ex.ToString());
                MessageBox.Show(ResursFile.GetString("msg_XML_ReCert"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "999";
            }
        }

        #region 取得AAID並解析
        /// <summary>
        /// Posts a fixed query to a fixed address through WebReq and hands the reply to
        /// XMLBrokerID. An empty reply is treated as a network failure: the user is told to check
        /// the connection, and nothing is parsed.
        /// </summary>
        private void SetXMLBrokerID()
        {
            string data = "hKey=C123456789-159&FuncID=eBroker";

            string Url = "https://www.brabetro.com.tw/ctsweb/assistant.aspx";
            string WebStr = WebReq(data, Url);

            if (WebStr == "")
            {
                MessageBox.Show(ResursFile.GetString("msg_Error_SetLogIn") + "\n" + ResursFile.GetString("msg_CheckNet"), ResursFile.GetString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            XMLBrokerID(WebStr);
        }
        #endregion

        #endregion


        #region 演算hKey

        /// <summary>
        /// 演算hKey
        /// </summary>
        /// <param name="type">1:網路下單、語音、E-Mail下單 2:認證系統 3:語音(驗證密碼)</param>
        private void GenHKey(string LogInWord, int type)
        {
            // Builds a checksum over the characters. Each step triples the running sum, adds the
            // character code plus 168 and keeps the sum below 1001, so the result is 0 to 1000.
            // For "A1", 'A' (65) gives 233, then 233×3 + 49 + 168 = 916. Type 1 stores "A1-916" in
            // Env.hKey. Type 2 stores Env.ID plus "-916" in Env.hKey2, so XMLLogIn must have set
            // Env.ID. Type 3 stores "916" in Env.hKey3, and any other type stores nothing.
            int sum = 0;         //和
            int offset = 168;
            for (int i = 0; i < LogInWord.Length; i++)
            {
                sum = (sum * 3 % 1001 + LogInWord[i] + offset) % 1001;
            }
            // The loop already leaves sum below 1001, so this step does not change it.
            sum = sum % 1001;

            //type=1:網路下單、語音、E-Mail下單
            if (type == 1)
            {
                Env.hKey = LogInWord + "-" + sum.ToString();
            }
            //type=2:認證系統
            else if (type == 2)
            {
                Env.hKey2 = Env.ID + "-" + sum.ToString();
            }
            //type=3:語音(驗證密碼)
            else if (type == 3)
            {
                Env.hKey3 = sum.ToString();
            }
            return;
        }
        #endregion
    }
}
