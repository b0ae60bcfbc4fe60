// Stand-in for what Windows itself keeps for the machine and the user (not BelvaTia's code):
// Mono's registry and certificate stores are empty on a new machine, so this script, run with
// Mono's `csharp` before the program or the tests start, writes the registry values a Windows 7
// PC with IE and .NET 4.8 holds and the program reads at start, and makes the user's personal
// certificate store and desktop folder, which Windows always has. What is already there is left alone.
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;

static class WindowsRegistry
{
    public static void SetIfMissing(string key, string name, object value, RegistryValueKind kind)
    {
        if (Registry.GetValue(key, name, null) == null)
            Registry.SetValue(key, name, value, kind);
    }

    public static string Lscpu(string field)
    {
        var p = Process.Start(new ProcessStartInfo("lscpu") { RedirectStandardOutput = true, UseShellExecute = false });
        string value = "";
        foreach (string line in p.StandardOutput.ReadToEnd().Split('\n'))
            if (line.StartsWith(field + ":"))
                value = line.Substring(field.Length + 1).Trim();
        p.WaitForExit();
        return value;
    }
}

string IE = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Internet Explorer";
WindowsRegistry.SetIfMissing(IE, "Version", "9.11.9600.19597", RegistryValueKind.String);
WindowsRegistry.SetIfMissing(IE, "svcVersion", "11.0.9600.19597", RegistryValueKind.String);

string CPU = @"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0";
WindowsRegistry.SetIfMissing(CPU, "VendorIdentifier", WindowsRegistry.Lscpu("Vendor ID"), RegistryValueKind.String);
WindowsRegistry.SetIfMissing(CPU, "ProcessorNameString", WindowsRegistry.Lscpu("Model name"), RegistryValueKind.String);
WindowsRegistry.SetIfMissing(CPU, "Identifier", WindowsRegistry.Lscpu("Architecture") + " Model " + WindowsRegistry.Lscpu("Model") + " Stepping " + WindowsRegistry.Lscpu("Stepping"), RegistryValueKind.String);

string NDP = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
WindowsRegistry.SetIfMissing(NDP, "Release", 528049, RegistryValueKind.DWord);
WindowsRegistry.SetIfMissing(NDP, "Version", "4.8.03761", RegistryValueKind.String);

WindowsRegistry.SetIfMissing(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings", "SecureProtocols", 160, RegistryValueKind.DWord);

var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
store.Open(OpenFlags.ReadWrite);
store.Close();
var desktop = Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
