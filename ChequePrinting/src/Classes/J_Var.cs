#region "Imports"

using System;

#endregion

namespace ChequePrinting.Classes
{
    /// <summary>
    /// Application-wide values: the product caption, the database and connection file names, the
    /// logged-in user, the main window and the report chosen from the menus.
    /// </summary>
    public static partial class J_Var
    {
        #region "Enums"

        public enum J_Enum_VersionType
        {
            Demo = 0,
            Trial = 1
        }

        public enum J_Enum_CountryVersionType
        {
            India = 1,
            Emirates = 2
        }

        #endregion

        #region "Application"

        // Caption of every message box and window.
        public static string J_pProjectName = "Cheque Printing";

        // Logged-in user (MST_USER.USER_ID).
        public static long J_pUserId;

        // (int)J_Reports of the report the dialog is showing.
        public static int J_pReportEnumIndex;

        public static J_ApplicationType J_pApplicationType = J_ApplicationType.StandAlone_SingleMachine;

        #endregion

        #region "Database"

        public static J_DatabaseType J_pDatabaseType = J_DatabaseType.MsAccess;

        // From the connection file: server name and the folder of the database (empty = start-up folder).
        public static string J_pServerName = "";
        public static string J_pDatabaseName = "";

        public static string J_pMsAccessDatabaseName = "ChequePrinting.mdb";
        public static string J_pXmlConnectionFileName = "Connection.xml";
        public static string J_pXmlServerInfoFileName = "ServerInfo.xml";

        #endregion
    }
}
