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
            
            // The login form is the message loop's main form, so the application ends when it
            // closes; any later window is opened from there.
            Application.Run(new SysLogin());
        }
    }
}
