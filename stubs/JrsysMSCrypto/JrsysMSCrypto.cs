// Stand-in for the JrsysMSCrypto COM component (not BelvaTia's code). Mono has no COM, so the
// program takes these classes by their ProgID names from this assembly. Only the members the
// program calls are here, taking their arguments as the program passes them; they work on
// Mono's key containers and certificate stores. GetLastRV gives the codes ErrorCode.PK7SignErMSG
// names.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;

namespace JrsysMSCrypto
{
    static class RV
    {
        public const int OK = 0, OperationError = 3, CertNotFound = 4, CertFormatError = 5, KeyPairMismatch = 14,
            PrivateKeyNotFound = 13, InputFormatError = 17, KeyNotFound = 27;
    }

    /// <summary>Key containers: makes a key with its certificate request, and installs the
    /// certificate issued for it.</summary>
    public class jrsysMSCsp
    {
        private int lastRV;

        public int GetLastRV()
        {
            return lastRV;
        }

        /// <summary>Makes an RSA key of keyLen bits in the named container and returns a base64
        /// PKCS#10 request for subjectDN signed by it; "" on failure.</summary>
        public string ContainerGenCSR(string providerName, string containerName, int providerType, string subjectDN,
            int keyLen, int keySpec, int keyFlag, int digestAlgId)
        {
            try
            {
                CspParameters csp = new CspParameters(providerType, providerName, containerName) { KeyNumber = keySpec };
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(keyLen, csp))
                {
                    rsa.PersistKeyInCsp = true;
                    AsymmetricCipherKeyPair pair = DotNetUtilities.GetRsaKeyPair(rsa);
                    // 0x8004 is CALG_SHA1; anything else is signed with SHA-256.
                    string algorithm = digestAlgId == 0x8004 ? "SHA1WITHRSA" : "SHA256WITHRSA";
                    Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(
                        new Asn1SignatureFactory(algorithm, pair.Private), new X509Name(subjectDN), pair.Public, new Org.BouncyCastle.Asn1.DerSet());
                    lastRV = RV.OK;
                    return Convert.ToBase64String(request.GetEncoded());
                }
            }
            catch (Exception)
            {
                lastRV = RV.OperationError;
                return "";
            }
        }

        /// <summary>Reads the certificate (base64 X.509, or PKCS#7 holding it), checks that it
        /// belongs to the container's key and puts both into the user's personal store; 0 on
        /// success.</summary>
        public int ContainerImportCert(string providerName, string containerName, int providerType, int keySpec, string cert, bool flag)
        {
            RSACryptoServiceProvider rsa;
            try
            {
                CspParameters csp = new CspParameters(providerType, providerName, containerName) { KeyNumber = keySpec, Flags = CspProviderFlags.UseExistingKey };
                rsa = new RSACryptoServiceProvider(csp);
            }
            catch (Exception)
            {
                return lastRV = RV.KeyNotFound;
            }
            using (rsa)
            {
                Org.BouncyCastle.X509.X509Certificate mine = null;
                try
                {
                    RSAParameters key = rsa.ExportParameters(false);
                    foreach (Org.BouncyCastle.X509.X509Certificate c in new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificates(Convert.FromBase64String(cert)))
                    {
                        if (c.GetPublicKey().Equals(DotNetUtilities.GetRsaPublicKey(key)))
                            mine = c;
                    }
                }
                catch (Exception)
                {
                    return lastRV = RV.CertFormatError;
                }
                if (mine == null)
                    return lastRV = RV.KeyPairMismatch;
                try
                {
                    Mono.Security.X509.X509Certificate monoCert = new Mono.Security.X509.X509Certificate(mine.GetEncoded());
                    monoCert.RSA = rsa;
                    Mono.Security.X509.X509StoreManager.CurrentUser.Personal.Import(monoCert);
                    return lastRV = RV.OK;
                }
                catch (Exception)
                {
                    return lastRV = RV.OperationError;
                }
            }
        }
    }

    /// <summary>The certificate stores: CA certificates, and PKCS#7 signing with the user's
    /// certificates.</summary>
    public class jrsysMSCapi
    {
        // CRYPT_E_EXISTS: the certificate is in the store already.
        private const int CRYPT_E_EXISTS = -2146885627;
        private int lastRV;

        public int GetLastRV()
        {
            return lastRV;
        }

        /// <summary>Puts a base64 CA certificate into the trusted roots when it is self-signed,
        /// else into the intermediate CAs.</summary>
        public int StoreImportCert(string cert, bool flag)
        {
            X509Certificate2 ca;
            try
            {
                ca = new X509Certificate2(Convert.FromBase64String(cert));
            }
            catch (Exception)
            {
                return lastRV = RV.CertFormatError;
            }
            X509Store store = new X509Store(ca.Subject == ca.Issuer ? StoreName.Root : StoreName.CertificateAuthority, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadWrite);
                if (store.Certificates.Find(X509FindType.FindByThumbprint, ca.Thumbprint, false).Count > 0)
                {
                    lastRV = RV.OK;
                    return CRYPT_E_EXISTS;
                }
                store.Add(ca);
                return lastRV = RV.OK;
            }
            catch (Exception)
            {
                return lastRV = RV.OperationError;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>PKCS#7 signed data of the hex-decoded data, signed by the personal
        /// certificate with that serial number and its private key, as hex; "" on failure.</summary>
        public string RSAP7SignExByCNHex(string certPath, string serial, string issuerDN, int noTimeCheck, string hexData, bool flag, int mode)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            X509Certificate2Collection found;
            try
            {
                store.Open(OpenFlags.ReadOnly);
                found = store.Certificates.Find(X509FindType.FindBySerialNumber, serial, false);
            }
            catch (Exception)
            {
                found = new X509Certificate2Collection();
            }
            finally
            {
                store.Close();
            }
            if (string.IsNullOrEmpty(serial) || found.Count == 0)
            {
                lastRV = RV.CertNotFound;
                return "";
            }
            if (!found[0].HasPrivateKey)
            {
                lastRV = RV.PrivateKeyNotFound;
                return "";
            }
            byte[] data;
            try
            {
                data = FromHex(hexData);
            }
            catch (Exception)
            {
                lastRV = RV.InputFormatError;
                return "";
            }
            try
            {
                SignedCms cms = new SignedCms(new ContentInfo(data), false);
                CmsSigner signer = new CmsSigner(found[0]) { DigestAlgorithm = new Oid("2.16.840.1.101.3.4.2.1"), IncludeOption = X509IncludeOption.EndCertOnly };
                cms.ComputeSignature(signer);
                lastRV = RV.OK;
                return BitConverter.ToString(cms.Encode()).Replace("-", "");
            }
            catch (Exception)
            {
                lastRV = RV.OperationError;
                return "";
            }
        }

        /// <summary>Whether the hex PKCS#7 signed data carries a valid signature.</summary>
        public bool RSAP7SignedDataVerify(string hex)
        {
            try
            {
                SignedCms cms = new SignedCms();
                cms.Decode(FromHex(hex));
                cms.CheckSignature(true);
                lastRV = RV.OK;
                return true;
            }
            catch (Exception)
            {
                lastRV = RV.OperationError;
                return false;
            }
        }

        private static byte[] FromHex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            return bytes;
        }
    }
}
