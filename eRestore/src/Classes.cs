#region "Imports"

using System;
using System.Windows.Forms;

#endregion

namespace eRestore.Classes
{
    // The restore program's service layer is the main program's (ChequePrinting.Classes); these
    // names stand on it and add only what the restore screen calls that the main classes lack.

    public class DMLService : ChequePrinting.Classes.DMLService
    {
    }

    public class DateService : ChequePrinting.Classes.DateService
    {
    }

    public class CommonService : ChequePrinting.Classes.CommonService
    {
        #region "Messages"

        public DialogResult J_UserMessage(string strMessage, string strCaption)
        {
            return J_UserMessage(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Message box captioned by the caller.
        /// </summary>
        public DialogResult J_UserMessage(string strMessage, string strCaption, MessageBoxButtons Buttons, MessageBoxIcon Icon, MessageBoxDefaultButton DefaultButton)
        {
            return MessageBox.Show(strMessage, strCaption, Buttons, Icon, DefaultButton);
        }

        #endregion
    }

    public static class J_Var
    {
        // The main program's database file, which a data restore overwrites.
        public static string J_pMsAccessDatabaseName
        {
            get { return ChequePrinting.Classes.J_Var.J_pMsAccessDatabaseName; }
        }

        // The main program, started again after a restore.
        public static string J_pEXEName = "ChequePrinting.exe";
    }

    public enum J_SearchColumnType
    {
        String,
        Integer,
        Date,
        Double
    }
}
