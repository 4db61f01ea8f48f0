// Stand-in for the MiriTix setup that the portal stand-in serves as setup.exe. It installs
// nothing: it records in MiriTixSetup.log in the temp folder that it was started, and from where.
using System;
using System.IO;

static class Setup
{
    static void Main()
    {
        File.AppendAllText(Path.Combine(Path.GetTempPath(), "MiriTixSetup.log"),
            "setup started from " + typeof(Setup).Assembly.Location + Environment.NewLine);
    }
}
