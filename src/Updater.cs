using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace MiriTix
{
    /// <summary>
    /// Compares this version with the portal's and installs a newer one.
    /// </summary>
    public class Updater
    {
        /// <summary>
        /// False only when the portal reports a newer version than sVersion. A portal that can't
        /// be read counts as up to date.
        /// </summary>
        public bool IsUpdated(string sVersion)
        {
            try
            {
                Version vPortal = new Version(DataLoader.LoadXml("version.aspx").DocumentElement.InnerText.Trim());
                return vPortal <= new Version(sVersion);
            }
            catch (System.Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Downloads the setup into the temp folder, starts it and ends MiriTix.
        /// </summary>
        public void Update()
        {
            string sFile = Path.Combine(Path.GetTempPath(), "MiriTixSetup.exe");

            using (WebClient objClient = new WebClient())
            {
                objClient.DownloadFile(DataLoader.PortalURL + "setup.exe", sFile);
            }

            Process.Start(sFile);
            Environment.Exit(0);
        }
    }
}
