// Stand-in for the updater that the main window's "Update Now" menu starts
// (CP.T_pLoadBeforeUpdaterApplication = "LoadUpdater.exe", launched with no arguments from the
// main program's folder after the main window has closed). It asks the licence service, through
// the program's own proxy, whether a newer version exists for the installed one, says what it
// heard, and starts ChequePrinting.exe again. It downloads and installs nothing.

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ChequePrinting.WbSrvcVeldaRa;

namespace LoadUpdater
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            string strFolder = AppDomain.CurrentDomain.BaseDirectory;
            string strExe = Path.Combine(strFolder, "ChequePrinting.exe");
            string strMessage = "No update is available";
            try
            {
                // The installed version is sent as major.minor, as the main window does.
                FileVersionInfo version = FileVersionInfo.GetVersionInfo(strExe);
                if (new ServiceRegistration().Get_Latest_Updater_version(Convert.ToDouble(version.FileMajorPart + "." + version.FileMinorPart)))
                    strMessage = "An update is available, but this updater installs none";
            }
            catch (Exception ex)
            {
                strMessage = "The update service cannot be reached: " + ex.Message;
            }

            MessageBox.Show(strMessage, "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Process.Start(strExe);
        }
    }
}
