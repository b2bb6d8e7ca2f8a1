using System;
using System.Windows.Forms;

using ChequePrinting.Classes;
using ChequePrinting.FormSys;
using SysLogin = ChequePrinting.FormCmn.CmnLogin;

namespace ChequePrinting
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.DoEvents();

            // Mono ends the application on an exception left in a window's message handler, where
            // .NET lets it go on; Mono's MDI client throws one when the main window closes itself.
            Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception);
            
            // The login form is the message loop's main form, so the application ends when it
            // closes; any later window is opened from there.
            Application.Run(new SysLogin());
        }
    }
}
