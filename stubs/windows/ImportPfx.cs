// Part of the stand-in for Windows' certificate import wizard (not BelvaTia's code): imports
// the PFX file named by the first argument, with the password read from standard input, into
// the user's personal store with its private key (Mono.Security's store keeps the key); other
// certificates in it go to the intermediate CAs. Prints the Win32 result: 0, 2 when the file
// cannot be read, 86 (ERROR_INVALID_PASSWORD) when the password is wrong.
using System;
using System.IO;
using System.Security.Cryptography;
using Mono.Security.X509;

static class ImportPfx
{
    static void Main(string[] args)
    {
        Console.WriteLine(Import(args[0], Console.In.ReadToEnd()));
    }

    static int Import(string file, string password)
    {
        byte[] data;
        try
        {
            data = File.ReadAllBytes(file);
        }
        catch (Exception)
        {
            return 2;
        }
        PKCS12 pfx;
        try
        {
            pfx = new PKCS12(data, password);
        }
        catch (Exception)
        {
            return 86;
        }
        foreach (X509Certificate cert in pfx.Certificates)
        {
            RSA key = null;
            foreach (AsymmetricAlgorithm k in pfx.Keys)
            {
                if (k is RSA && Convert.ToBase64String(((RSA)k).ExportParameters(false).Modulus) == Convert.ToBase64String(cert.RSA.ExportParameters(false).Modulus))
                    key = (RSA)k;
            }
            if (key != null)
            {
                cert.RSA = key;
                X509StoreManager.CurrentUser.Personal.Import(cert);
            }
            else
            {
                X509StoreManager.CurrentUser.IntermediateCA.Import(cert);
            }
        }
        return 0;
    }
}
