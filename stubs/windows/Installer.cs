// Stand-in for the third-party installers behind the download links (ShowMyPC, TeamViewer,
// .NET Framework; not BelvaTia's code): records the path it was started from, one a line, in
// the file named by BELVATIA_INSTALLER_LOG, and exits.
using System;
using System.IO;
using System.Reflection;

static class Installer
{
    static void Main()
    {
        string log = Environment.GetEnvironmentVariable("BELVATIA_INSTALLER_LOG");
        if (!String.IsNullOrEmpty(log))
            File.AppendAllText(log, Assembly.GetEntryAssembly().Location + "\n");
    }
}
