// Stand-in for the brokerage's servers (not BelvaTia's code). It answers the program's web
// services over https on 127.0.0.1:443 for every host name the program uses (stubs/setup maps
// them here), the connection check's plain ports 80, 943 and 4530, and SNTP on UDP 123. The
// replies follow what the program's parsers read; customers and branches come from data.json,
// and certificates are issued by the stand-in CA that stubs/setup makes. State lives as long as
// the server runs. Usage: BrokerServer <pki folder> <downloads folder>
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;

// Top-level statements load data.json and the PKI files, start the SNTP thread and route each POST
// by path or by its FuncID field to a local function that builds an XML string, which Reply sends
// as Big5 bytes; the issued and failedLogins dictionaries are shared by these handlers.
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
string pki = args[0];
string downloads = args[1];
Data data = JsonSerializer.Deserialize<Data>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
X509Certificate2 root = X509CertificateLoader.LoadCertificateFromFile(Path.Combine(pki, "root.crt"));
X509Certificate2 issuer = X509Certificate2.CreateFromPemFile(Path.Combine(pki, "ca.crt"), Path.Combine(pki, "ca.key"));
X509Certificate2 serverCert = X509Certificate2.CreateFromPemFile(Path.Combine(pki, "server.crt"), Path.Combine(pki, "server.key"));
serverCert = X509CertificateLoader.LoadPkcs12(serverCert.Export(X509ContentType.Pkcs12), null);
var issued = new Dictionary<string, List<Issued>>();
var failedLogins = new Dictionary<string, int>();

new Thread(() => Sntp.Serve()) { IsBackground = true }.Start();

var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(k =>
{
    k.Listen(IPAddress.Loopback, 443, o => o.UseHttps(serverCert));
    foreach (int port in new[] { 80, 943, 4530 })
        k.Listen(IPAddress.Loopback, port);
});
var app = builder.Build();

app.MapGet("/download/{**name}", (string name) =>
{
    string file = Path.Combine(downloads, Path.GetFileName(name));
    return File.Exists(file) ? Results.File(File.ReadAllBytes(file), "application/octet-stream", name) : Results.NotFound();
});
app.MapPost("/ctsweb/VerCheck.asp", () => Reply(VerCheck()));
app.MapPost("/webapp/assistant.aspx", (HttpRequest r) => Reply(ModifyAccount(r.Form["a"])));
app.MapPost("/{**page}", (HttpRequest r) =>
{
    var f = r.Form;
    return Reply((string)f["FuncID"] switch
    {
        "eBroker" => Broker(),
        "eLogin" => Login(f),
        "eQueryAccount" => QueryAccount(f),
        "eChangPwd" => ChangePassword(f),
        "CertStatus" => CertStatus(f),
        "CertApply" => CertIssue(f, false),
        "CertRenew" => CertIssue(f, true),
        "PKCS7Verify" => Pkcs7Verify(f),
        "UpdateCertToPhone" => UpdateCertToPhone(f),
        _ => Error("99999", "未知的功能")
    });
});
app.Run();

IResult Reply(string xml) => Results.Bytes(Encoding.GetEncoding("big5").GetBytes(xml), "text/xml; charset=big5");

// hKey is "<word>-<checksum>", the checksum as the program's GenHKey computes it.
bool HKeyFits(string hKey, string word)
{
    int dash = hKey == null ? -1 : hKey.LastIndexOf('-');
    if (dash < 0 || !string.Equals(hKey.Substring(0, dash), word, StringComparison.OrdinalIgnoreCase))
        return false;
    int sum = 0;
    foreach (char c in hKey.Substring(0, dash))
        sum = (sum * 3 % 1001 + c + 168) % 1001;
    return hKey.Substring(dash + 1) == sum.ToString();
}

string HKeyWord(string hKey) => hKey == null || hKey.LastIndexOf('-') < 0 ? "" : hKey.Substring(0, hKey.LastIndexOf('-'));

string Rows(IEnumerable<XElement> rows) => new XElement("Result", rows).ToString();

string Error(string code, string msg) => Rows(new[] { new XElement("Error", new XAttribute("Code", code), new XAttribute("Msg", msg)) });

string Status(string code, string msg, params XElement[] more) =>
    new XElement("Result", new XElement("ErrorCode", code), new XElement("ErrorMsg", msg), more).ToString();

Customer FindAccount(string branchAccount) =>
    data.Accounts.FirstOrDefault(a => a.BranchID + "-" + a.Account == branchAccount);

string VerCheck()
{
    string dl = "https://www.downloads.example/download/";
    XElement Atl(string name, string ver, string url, string file = null) =>
        new XElement("atl", new XElement("name", name), new XElement("ver", ver), new XElement("url", url), file == null ? null : new XElement("filename", file));
    string crypto = Path.Combine(downloads, "JrsysMSCrypto.dll");
    string cryptoVer = File.Exists(crypto) ? FileVersionOf(crypto) : "";
    return new XElement("VerCheck",
        new XElement("ErrorCode", "0"), new XElement("ErrorMsg", ""),
        Atl("JrsysMSCrypto", cryptoVer, dl + "JrsysMSCrypto.dll"),
        Atl("JrsysMSCryptoX64", cryptoVer, dl + "JrsysMSCryptoX64.dll"),
        Atl(".netFrameWork", "4.8", dl + "dotNetFx45.exe"),
        Atl("SilverLight", "5.1", dl + "Silverlight.exe"),
        Atl("Java", "8.0", dl + "jre-windows-i586.exe"),
        Atl("QA", "1.0", "https://www.tradeportal.example/ctsweb/QA.asp"),
        Atl("au_driver", "1.0", dl + "au_driver.dll"),
        Atl("JrsysCryptoDllx64", "1.0", dl + "JrsysCryptoDllx64.dll"),
        Atl("TeamviewerURL", "15", dl + "TeamViewerQS.exe", "TeamViewerQS.exe"),
        Atl("JrsysSecurityTool", "1.0.0.1", dl + "JrsysSecurityTool.exe", "JrsysSecurityTool.exe"),
        new XElement("ShowMyPcUrl", dl + "ShowMyPC3010.exe"),
        new XElement("TimeServer1", "time1.tradeportal.example"),
        new XElement("TimeServer2", "time2.tradeportal.example"),
        new XElement("appMaxVer", data.AppMaxVer),
        new XElement("appMinVer", data.AppMinVer),
        new XElement("CertChain", Convert.ToBase64String(root.RawData) + ";" + Convert.ToBase64String(issuer.RawData)),
        new XElement("AssistantAPUrl", "https://open.tradeportal.example/assistant/")).ToString();
}

string FileVersionOf(string file)
{
    var v = System.Diagnostics.FileVersionInfo.GetVersionInfo(file);
    return v.FileMajorPart + "." + v.FileMinorPart + "." + v.FileBuildPart + "." + v.FilePrivatePart;
}

string Broker() => Rows(data.Branches.Select(b =>
    new XElement("Row", new XAttribute("Type", b.Type), new XAttribute("BranchID", b.BranchID), new XAttribute("BranchName", b.BranchName))));

// p0: 0 national ID, 1 securities account, 2 offshore (Type F branch) account; p1 the ID or
// "<BranchID>-<account>"; p2 the password.
string Login(IFormCollection f)
{
    string p0 = f["p0"], p1 = f["p1"];
    List<Customer> mine;
    if (p0 == "0")
        mine = data.Accounts.Where(a => a.ID.Equals(p1, StringComparison.OrdinalIgnoreCase)).ToList();
    else
    {
        Customer a = FindAccount(p1);
        mine = a == null ? new List<Customer>() : new List<Customer> { a };
    }
    if (!HKeyFits(f["hKey"], p0 == "0" ? p1 : p1.Substring(p1.IndexOf('-') + 1)))
        return Error("20101", "驗證碼錯誤");
    if (mine.Count == 0)
        return Error("20201", "查無此帳號");
    if (p0 != "0" && data.Branches.First(b => b.BranchID == mine[0].BranchID).Type != (p0 == "2" ? "F" : "S"))
        return Error("20229", "業務別與帳號不符");
    failedLogins.TryGetValue(p1, out int failed);
    if (failed >= 3)
        return Error("20228", "密碼錯誤次數過多，帳號已鎖定");
    if (!mine.Any(a => a.Password == f["p2"]))
    {
        failedLogins[p1] = failed + 1;
        return Error("20204", "密碼錯誤");
    }
    failedLogins.Remove(p1);
    return Rows(data.Accounts.Where(a => a.ID == mine[0].ID).Select(a => new XElement("Row",
        new XAttribute("Disp-aid", a.Kind + "-" + a.BranchID + "-" + a.Account + "-" + a.Name),
        new XAttribute("NeedNewPWD", a.NeedNewPWD), new XAttribute("ID", a.ID), new XAttribute("CAType", a.CAType))));
}

string QueryAccount(IFormCollection f)
{
    if (!HKeyFits(f["hKey"], HKeyWord(f["hKey"])))
        return Error("20101", "驗證碼錯誤");
    return Rows(data.Accounts.Where(a => a.ID == f["u1"] && a.Kind == "證").Select(a => new XElement("Row",
        new XAttribute("AID", a.BranchID + "-" + a.Account), new XAttribute("Email", a.Email), new XAttribute("EbillFlag", a.EbillFlag))));
}

// p1 "<BranchID>-<account>", p2 old and p3 new password, p4 0 net or V voice, p6 the ID's last
// five characters.
string ChangePassword(IFormCollection f)
{
    Customer a = FindAccount(f["p1"]);
    if (a == null || a.Kind != (f["p0"] == "2" ? "期" : "證"))
        return Error("20201", "查無此帳號");
    if (!HKeyFits(f["hKey"], a.Account))
        return Error("20101", "驗證碼錯誤");
    if (a.ID.Substring(a.ID.Length - 5) != ((string)f["p6"]).ToUpper())
        return Error("20305", "身分證後五碼錯誤");
    bool voice = f["p4"] == "V";
    if ((voice ? a.VoicePassword : a.Password) != f["p2"])
        return Error("20204", "舊密碼錯誤");
    if (voice)
        a.VoicePassword = f["p3"];
    else
    {
        a.Password = f["p3"];
        a.NeedNewPWD = "0";
    }
    return Rows(new[] { new XElement("Row", new XAttribute("Code", "0")) });
}

// a is the hex of each character of the base64 DES encryption (key and IV as the program's
// DESEncrypt uses) of the eModifyAccount form: u0 "<BranchID>-<account>", p1 the new e-mail,
// p3 the password.
string ModifyAccount(string a)
{
    string form;
    try
    {
        string b64 = string.Concat(a.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(h => (char)Convert.ToInt32(h, 16)));
        using DES des = DES.Create();
        des.Key = des.IV = Encoding.UTF8.GetBytes("CHANGEME");
        byte[] cipher = Convert.FromBase64String(b64);
        form = Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
    }
    catch (Exception)
    {
        return Error("20401", "資料無法解密");
    }
    var f = System.Web.HttpUtility.ParseQueryString(form);
    Customer acct = FindAccount(f["u0"]);
    if (acct == null || acct.ID != f["u1"])
        return Error("20201", "查無此帳號");
    if (!HKeyFits(f["hKey"], HKeyWord(f["hKey"])))
        return Error("20101", "驗證碼錯誤");
    if (acct.Password != f["p3"])
        return Error("20204", "密碼錯誤");
    if (acct.EbillFlag == "Y")
        return Error("20402", "電子帳單帳戶請洽營業員");
    acct.Email = f["p1"];
    return Rows(new[] { new XElement("Row", new XAttribute("Code", "0")) });
}

Issued Current(string id) => issued.TryGetValue(id, out var list) ? list.LastOrDefault() : null;

string StatusOf(Issued c) => c.Revoked ? "Revoke" : DateTime.Now > c.Cert.NotAfter ? "Expire" : "Valid";

string CertStatus(IFormCollection f)
{
    string id = HKeyWord(f["hKey"]);
    if (!HKeyFits(f["hKey"], id) || !data.Accounts.Any(a => a.ID == id))
        return Status("20101", "驗證碼錯誤");
    Issued c = Current(id);
    string status = c == null ? "" : StatusOf(c);
    int daysLeft = c == null ? 0 : (int)(c.Cert.NotAfter - DateTime.Now).TotalDays;
    bool canRenew = status == "Valid" && daysLeft <= data.RenewDays;
    return Status("0", "",
        new XElement("ContainerName", c?.Container ?? ""),
        new XElement("SerialNo", c == null ? "" : c.Cert.SerialNumber.ToLower()),
        new XElement("NotBefore", c == null ? "" : c.Cert.NotBefore.ToString("yyyy/MM/dd HH:mm:ss")),
        new XElement("NotAfter", c == null ? "" : c.Cert.NotAfter.ToString("yyyy/MM/dd HH:mm:ss")),
        new XElement("CertB64", c == null ? "" : Convert.ToBase64String(c.Cert.RawData)),
        new XElement("Status", status),
        new XElement("CanEnroll", status == "Valid" ? "N" : "Y"),
        new XElement("noEnrollReason", status == "Valid" ? "已有有效憑證，請使用展期" : ""),
        new XElement("CanRenew", canRenew ? "Y" : "N"),
        new XElement("noRenewReason", canRenew ? "" : status == "Valid" ? "憑證到期前" + data.RenewDays + "天內才可展期" : "沒有有效憑證可展期"),
        new XElement("BeforeRenewDay", canRenew ? daysLeft.ToString() : ""));
}

// The signer certificate of a PKCS#7 signature over "123", checked against the stand-in CA, or
// null when the signature or the chain does not verify.
X509Certificate2 Signer(string pkcs7)
{
    try
    {
        SignedCms cms = new SignedCms();
        cms.Decode(Convert.FromBase64String(pkcs7));
        cms.CheckSignature(true);
        if (Encoding.ASCII.GetString(cms.ContentInfo.Content) != "123")
            return null;
        X509Certificate2 signer = cms.SignerInfos[0].Certificate;
        using X509Chain chain = new X509Chain();
        chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
        chain.ChainPolicy.CustomTrustStore.Add(root);
        chain.ChainPolicy.ExtraStore.Add(issuer);
        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        return chain.Build(signer) ? signer : null;
    }
    catch (Exception)
    {
        return null;
    }
}

// CertApply and CertRenew: the CSR in public_key is signed by the stand-in CA, the subject taken
// from the request. Renew first verifies the current certificate's signature of "123".
string CertIssue(IFormCollection f, bool renew)
{
    string id = HKeyWord(f["hKey"]);
    if (!HKeyFits(f["hKey"], id) || !data.Accounts.Any(a => a.ID == id))
        return Status("20101", "驗證碼錯誤");
    if (!data.Accounts.Any(a => a.ID == id && a.Password == f[renew ? "pwd" : "SHA1Password"]))
        return Status("20204", "密碼錯誤");
    Issued old = Current(id);
    if (renew)
    {
        if (old == null || StatusOf(old) != "Valid" || (old.Cert.NotAfter - DateTime.Now).TotalDays > data.RenewDays)
            return Status("30101", "目前不可展期");
        X509Certificate2 signer = Signer(f["OrgCertRenewSignature"]);
        if (signer == null || signer.SerialNumber != old.Cert.SerialNumber)
            return Status("30102", "原憑證簽章驗證失敗");
    }
    else if (old != null && StatusOf(old) == "Valid")
        return Status("30103", "已有有效憑證，請使用展期");
    X509Certificate2 cert;
    try
    {
        CertificateRequest req = CertificateRequest.LoadSigningRequest(Convert.FromBase64String(f["public_key"]), HashAlgorithmName.SHA256,
            CertificateRequestLoadOptions.Default, RSASignaturePadding.Pkcs1);
        req.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, true));
        req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation | X509KeyUsageFlags.KeyEncipherment, true));
        byte[] serial = RandomNumberGenerator.GetBytes(16);
        serial[0] &= 0x7F;
        DateTimeOffset notBefore = DateTimeOffset.Now.AddMinutes(-5) < issuer.NotBefore ? issuer.NotBefore : DateTimeOffset.Now.AddMinutes(-5);
        cert = req.Create(issuer, notBefore, DateTimeOffset.Now.AddDays(data.CertDays), serial);
    }
    catch (Exception)
    {
        return Status("30104", "憑證請求檔格式錯誤");
    }
    if (old != null)
        old.Revoked = true;
    if (!issued.ContainsKey(id))
        issued[id] = new List<Issued>();
    issued[id].Add(new Issued { Cert = cert, Container = f["containerName"] });
    return Status("0", "",
        new XElement("CertPKCS7", Convert.ToBase64String(new X509Certificate2Collection { cert, issuer }.Export(X509ContentType.Pkcs7))),
        new XElement("CertCN", cert.GetNameInfo(X509NameType.SimpleName, false)),
        new XElement("CertSN", cert.SerialNumber.ToLower()),
        new XElement("CertNotBefore", cert.NotBefore.ToString("yyyy/MM/dd HH:mm:ss")),
        new XElement("CertNotAfter", cert.NotAfter.ToString("yyyy/MM/dd HH:mm:ss")));
}

string Pkcs7Verify(IFormCollection f)
{
    if (!HKeyFits(f["hKey"], HKeyWord(f["hKey"])))
        return Status("20101", "驗證碼錯誤");
    X509Certificate2 signer = Signer(f["PKCS7Signature"]);
    if (signer == null)
        return Status("7", "簽章驗證失敗");
    Issued c = issued.Values.SelectMany(l => l).FirstOrDefault(i => i.Cert.SerialNumber == signer.SerialNumber);
    if (c == null || StatusOf(c) != "Valid")
        return Status("11", "憑證已失效");
    return Status("0", "");
}

// The certificate goes to the phone apps as the PFX the program sends, protected by the
// password the user chose; it must be the customer's current certificate.
string UpdateCertToPhone(IFormCollection f)
{
    string id = HKeyWord(f["hKey"]);
    Issued c = Current(id);
    bool ok = HKeyFits(f["hKey"], id) && c != null && StatusOf(c) == "Valid" && !string.IsNullOrEmpty(f["CertPFX"]);
    string flag = ok ? "0" : "1";
    return "<Result uploadSuccessFlag=\"" + flag + "," + flag + "\" />";
}

class Data
{
    public string AppMinVer { get; set; }
    public string AppMaxVer { get; set; }
    public int CertDays { get; set; } = 365;
    public int RenewDays { get; set; } = 30;
    public List<Branch> Branches { get; set; }
    public List<Customer> Accounts { get; set; }
}

class Branch
{
    public string Type { get; set; }
    public string BranchID { get; set; }
    public string BranchName { get; set; }
}

class Customer
{
    public string Kind { get; set; }
    public string BranchID { get; set; }
    public string Account { get; set; }
    public string Password { get; set; }
    public string VoicePassword { get; set; }
    public string ID { get; set; }
    public string Name { get; set; }
    public string Email { get; set; }
    public string EbillFlag { get; set; }
    public string NeedNewPWD { get; set; }
    public string CAType { get; set; }
}

class Issued
{
    public X509Certificate2 Cert;
    public string Container;
    public bool Revoked;
}

// SNTP server on UDP 123 of the loopback address, answering with this machine's clock.
static class Sntp
{
    public static void Serve()
    {
        using UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 123));
        while (true)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            byte[] request = udp.Receive(ref from);
            if (request.Length < 48)
                continue;
            byte[] reply = new byte[48];
            reply[0] = 0x1C; // no leap warning, version 3, mode 4 (server)
            reply[1] = 1;    // stratum 1
            Array.Copy(request, 40, reply, 24, 8); // originate = the client's transmit time
            Write(reply, 32, DateTime.UtcNow);
            Write(reply, 40, DateTime.UtcNow);
            udp.Send(reply, reply.Length, from);
        }
    }

    static void Write(byte[] data, int offset, DateTime time)
    {
        long ticks = (time - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).Ticks;
        ulong seconds = (ulong)(ticks / TimeSpan.TicksPerSecond);
        ulong fraction = (ulong)(ticks % TimeSpan.TicksPerSecond) * 0x100000000UL / TimeSpan.TicksPerSecond;
        for (int i = 0; i < 4; i++)
        {
            data[offset + i] = (byte)(seconds >> (24 - 8 * i));
            data[offset + 4 + i] = (byte)(fraction >> (24 - 8 * i));
        }
    }
}
