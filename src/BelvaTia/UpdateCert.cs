using System;
using System.Collections.Specialized;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using log4net;

namespace BelvaTia
{
    /// <summary>
    /// Sends the current certificate to the assistant service, which passes it on to the
    /// customer's phone apps.
    /// </summary>
    static class UpdateCert
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(UpdateCert));

        /// <summary>
        /// Exports the certificate Env.CertSN with its key, protected by Env.UpdatePWD, and posts it
        /// with Env.UpdateCN. Returns the service's reply, "" on failure.
        /// </summary>
        public static string UpdateCertToPhone()
        {
            try
            {
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.OpenExistingOnly);
                X509Certificate2Collection collection = store.Certificates.Find(X509FindType.FindBySerialNumber, Env.CertSN, false);
                store.Close();
                byte[] pfx = collection[0].Export(X509ContentType.Pfx, Env.UpdatePWD);

                NameValueCollection form = new NameValueCollection();
                form.Add("FuncID", "UpdateCertToPhone");
                form.Add("hKey", Env.hKey2);
                form.Add("Language", Env.LANG);
                form.Add("CertCN", Env.UpdateCN);
                form.Add("CertPFX", Convert.ToBase64String(pfx));
                using (WebClient client = new WebClient())
                {
                    return Encoding.GetEncoding("big5").GetString(client.UploadValues(Env.AssistantAPUrl + "UpdateCertToPhone.jsp", form));
                }
            }
            catch (Exception ex)
            {
                log.Error("憑證更新到手機失敗:" + ex.ToString());
                return "";
            }
        }
    }
}
