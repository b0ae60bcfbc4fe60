using System;
using System.Text;
using System.Runtime.InteropServices;

/// <summary>
/// Reads and writes registry strings through Advapi32, so the caller chooses the 32-bit or 64-bit
/// view with a RegSAM flag.
/// </summary>
public static class RegistryWOW6432
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SECURITY_ATTRIBUTES
    {
        public int nLength;
        public Int32 lpSecurityDescriptor;
        public Int32 bInheritHandle;
    }

    [DllImport("Advapi32.dll")]
    static extern UInt32 RegOpenKeyEx(UIntPtr hKey, string lpSubKey, UInt32 ulOptions, Int32 samDesired, out Int32 phkResult);

    [DllImport("Advapi32.dll")]
    static extern UInt32 RegCloseKey(Int32 hKey);

    [DllImport("advapi32.dll")]
    public static extern Int32 RegQueryValueEx(Int32 hKey, string lpValueName, Int32 lpReserved, ref UInt32 lpType, System.Text.StringBuilder lpData, ref UInt32 lpcbData);


    //Open Key and write the string.
    [DllImport("Advapi32.dll")] // must on Win Vista, XP64 (64-bit).
    public static extern UInt32 RegSetValueEx(Int32 hKey, string lpValueName, Int32 lpReserved, Int32 lpType, string lpData, Int32 lpcbData);

    [DllImport("Advapi32.dll")] // must on Win Vista, XP64 (64-bit).
    public static extern UInt32 RegCreateKeyEx(UIntPtr hKey, string lpSubKey, UInt32 Reserved, string lpClass, UInt32 dwOptions, UInt32 samDesired, UInt32 lpSecurityAttributes, out Int32 phkResult, out UInt32 lpdwDisposition);

    /// <summary>
    /// Reads from the 64-bit view.
    /// </summary>
    public static string GetRegKey64(UIntPtr inHive, String inKeyName, String inPropertyName)
    {
        return GetRegKey64(inHive, inKeyName, RegSAM.WOW64_64Key, inPropertyName);
    }
    /// <summary>
    /// Differs from GetRegKey64 only in the view flag; it uses the same worker with WOW64_32Key.
    /// </summary>
    public static string GetRegKey32(UIntPtr inHive, String inKeyName, String inPropertyName)
    {
        return GetRegKey64(inHive, inKeyName, RegSAM.WOW64_32Key, inPropertyName);
    }
    /// <summary>
    /// Always writes to the 64-bit view.
    /// </summary>
    public static void SetRegKey64(UIntPtr inHive, String inKeyName, String inPropertyName, String sValue)
    {
        SetRegKey64(inHive, inKeyName, RegSAM.WOW64_64Key, inPropertyName, sValue);
    }

    //READ in 32 or 64 bit OS
    public static string GetRegKey64(UIntPtr inHive, String inKeyName, RegSAM in32or64key, String inPropertyName)
    {
        // Stays 0 unless RegOpenKeyEx hands back a handle, so finally closes only a nonzero
        // handle.
        Int32 phkResult = 0;

        try
        {
            //open the specified key with read rights
            UInt32 lResult = RegOpenKeyEx(inHive, inKeyName, 0, (Int32)RegSAM.QueryValue | (Int32)in32or64key, out phkResult);
            // Zero is ERROR_SUCCESS. Any other result, such as a missing key, returns null.
            if (lResult == 0)
            {
                //get the key value assuming it's a string
                UInt32 lpType = 0;
                // This is in/out: 1024 goes in as the buffer size, and the call writes back the
                // size it used.
                UInt32 lpcbData = 1024;

                StringBuilder lpData = new StringBuilder(1024);

                // A missing value, one over 1024 bytes or one that is not a string (REG_SZ 1,
                // REG_EXPAND_SZ 2) returns null, as a missing key does.
                if (RegQueryValueEx(phkResult, inPropertyName, 0, ref lpType, lpData, ref lpcbData) != 0 || (lpType != 1 && lpType != 2))
                    return null;

                return lpData.ToString();
            }
            else
            {
                return null;
            }
        }
        finally
        {
            //close the key
            if (phkResult != 0)
                RegCloseKey(phkResult);
        }

    }

    /// <summary>
    /// Creates the key if it does not exist, then writes the value under it.
    /// </summary>
    public static void SetRegKey64(UIntPtr inHive, String inKeyName, RegSAM in32or64key, String inPropertyName, String sValue)
    {
        Int32 phkResult = 0;
        uint dwCreated = 0;

        // If sValue is null, the length read below throws after the key has been created; finally
        // still closes the handle.
        try
        {
            //create or open the specified key with write rights (KEY_WRITE, 131078) in the view the caller chose
            UInt32 lResult = RegCreateKeyEx(inHive, inKeyName, 0, null, 0, 131078 | (UInt32)in32or64key, 0, out phkResult, out dwCreated);

            // 1 is REG_SZ, so the value is stored as a string; the size counts its terminating null.
            Int32 lpType = 1;
            Int32 lpcbData = sValue.Length + 1;

            UInt32 sResult = RegSetValueEx(phkResult, inPropertyName, 0, lpType, sValue, lpcbData);
        }
        finally
        {
            //close the key
            if (phkResult != 0)
                RegCloseKey(phkResult);
        }

    }
}

/// <summary>
/// The Advapi32 REGSAM access and registry-view flags that RegistryWOW6432 passes as samDesired.
/// </summary>
public enum RegSAM
{
    QueryValue = 0x0001,
    WOW64_64Key = 0x0100,
    WOW64_32Key = 0x0200
}
