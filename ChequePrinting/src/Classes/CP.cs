#region "Imports"

using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace ChequePrinting.Classes
{
    /// <summary>
    /// Settings of the program (read from MST_SETUP by GetSetup), edition and licence state, the
    /// names of the working tables and the business helpers the forms call through their field
    /// named ChequePrinting: amount in words, comma grouping, cheque book locks, date range check.
    /// </summary>
    public class CP
    {
        #region "Enums"

        public enum ePackageType
        {
            Single = 1,
            Network = 2
        }

        public enum eClientServerMachine
        {
            Server = 1,
            Client = 2
        }

        // MST_SETUP.PAGE_FEEDER_LR: 1 keeps the cheque at the right edge, 2 pins it to the left.
        public enum ePageFeederLR
        {
            Centre = 0,
            Right = 1,
            Left = 2
        }

        // MST_SETUP.PAGE_FEEDER_TCB
        public enum ePageFeederTCB
        {
            Top = 3,
            Centre = 4,
            Bottom = 5
        }

        // TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG. SystemCheques + Printed is the manual stand-by code 9.
        public enum ChequeFlag
        {
            Printed = 1,
            Cancelled = 2,
            ManualEntry = 4,
            GeneralSlips = 7,
            IncompleteASII = 8,
            SystemCheques = 8
        }

        #endregion

        #region "Constants"

        // CHEQUE_FLAG codes concatenated into SQL, hence const int.
        public const int MANUAL_NO_CHEQUE = 0;
        public const int MANUAL_CANCELLED = 2;
        public const int MANUAL_CHEQUE = 4;

        // Machine types compared with T_pClientServerMachine.
        public const int T_CSERVER = 1;
        public const int T_CCLIENT = 2;

        // Limits of the evaluation version (T_pVersionType = 1).
        public const int CheckNoOfTrialPrintedCheques = 25;
        public const int CheckNoOfTrialNotPrintedCheques = 10;

        // Account label over MST_ACCOUNT, MST_COMPANY and MST_BANK joined, read back as ACCOUNT.
        public const string T_pACCOUNT_STRING = "MST_COMPANY.COMPANY_SHORT_NAME + ' - ' + MST_ACCOUNT.ACCOUNT_NUMBER + ' - ' + MST_BANK.BANK_SHORT_NAME + ' - ' + MST_ACCOUNT.BRANCH_SHORT_NAME AS ACCOUNT";

        // 96 pixels to the inch, 25.4 mm to the inch; A4 sides in mm.
        public const double T_pMmToPixel = 96.0 / 25.4;
        public const double T_pA4BigSide = 297;
        public const double T_pA4SmallSide = 210;

        public const int T_pMaxRecordsEMI = 120;
        public const int T_pMaxRecordsExcel = 500;

        // File and folder names beside the program (or the database for the scanned images).
        public const string T_pSCANNED_IMAGE_FOLDER = "Scanned Cheque Images";
        public const string T_pTMP_FOLDER = "Temp";
        public const string T_pDefaultRubberStamp = "RubberStamp.jpg";
        public const string T_pRestoreApplication = "eRestore.exe";
        public const string T_pCompressDatabase = "CompressDatabase.exe";
        public const string T_pLoadBeforeUpdaterApplication = "LoadUpdater.exe";
        public const string T_XmlConnectionFileNameServer = "ServerNodes.xml";
        public const string T_pUserConfigTextFileName = "UserConfig.txt";

        public const string T_pSearchAllText = "Type here to search all ..";
        public const string T_pCrystalNotFoundMessage = "The report engine (Crystal Reports runtime) is not installed on this machine.\nInstall it to print and view reports.";

        #endregion

        #region "Edition and licence"

        // A fresh install is the evaluation version of the single-user standard edition for India.
        public static int T_pPackageType = (int)ePackageType.Single;
        public static int T_pVersionType = (int)DGControl.J_VersionType.Evalutation;
        public static int T_pEditionType = (int)J_EditionType.StandardEdition;
        public static int T_pCountryVersionType = (int)J_CountryVersion.India;
        public static int T_pClientServerMachine = T_CSERVER;
        public static int T_pSoftwareProductID = 1;

        // Registry key HKCU\T_pCompanyName\T_pPackageName holds the registration values.
        public static string T_pCompanyName = "Software\\ChequeSoft";
        public static string T_pPackageName = "ChequePrinting";
        public static string T_pProductSerial = "";
        public static string T_pLastUpdtDate = "";

        #endregion

        #region "Settings (GetSetup)"

        public static string T_pFontName = "Arial";
        public static string T_pFontSize = "10";
        public static string T_pFontStyle = "Regular";
        public static string T_pChequeOrientation = "Landscape";

        public static string T_pDoubleEntry = "No";
        public static string T_pInWordsCase = "Proper";
        public static string T_pPrecedeAmount = "No";
        public static string T_pCommaInAmount = "No";
        public static string T_pPAYEE_NAME_ALL_CAPS = "No";
        public static string T_pMANAGE_OUTPUT = "Direct Print";
        public static string T_pShowRemarks = "No";
        public static string T_pUnPrecedeAmount = "No";
        public static string T_pSHOW_PRINT_DIALOG = "No";
        public static string T_pDisplayNotOver = "No";
        public static string T_pDisplayIncompleteCheque = "No";
        public static string T_pPrintNotOver = "All Cheques";
        public static string T_pDisplayAccountNumber = "No";
        public static string T_pDisplayRubberStamp = "No";
        public static string T_pRecordChequesCleared = "No";
        public static string T_pEnablePayeeGroups = "No";
        public static string T_pWarnOnly = "No";

        public static string T_pDisplayNotOverText = "NOT OVER";
        public static string T_pDisplayNotOverCurrency = "Rs.";
        public static string T_pCurrencyBeforeAfter = "After";
        public static string T_pMinorCurrency = "Paise";

        // Date validation range, dd/MM/yyyy; empty when not set.
        public static string T_pFromDate = "";
        public static string T_pToDate = "";

        public static int T_pViewPrintedCheques = 10;
        public static int T_pNoOfChequesToBeEntered = 10;
        public static int T_pPAGE_FEEDER_CRL = (int)ePageFeederLR.Right;
        public static int T_pPAGE_FEEDER_TB = (int)ePageFeederTCB.Centre;

        // Default rubber stamp box in mm.
        public static double T_pRubberStampWidth = 50;
        public static double T_pRubberStampHeight = 25;

        public static int T_pMaxLengthPayeeName = 100;

        // Minutes between the refreshes of a cheque book lock.
        public static int T_pLockInterval = 1;

        #endregion

        #region "Runtime state"

        public static long T_pMACHINE_ID;
        public static long T_pCHEQUE_HEADER_ID;
        public static long T_pCHEQUE_DESIGN_ID;
        public static long T_pACCOUNT_ID;

        // A placed cheque image's size in mm, by default the design panel's (770 x 300 pixels).
        public static double T_pImageWidth = 204;
        public static double T_pImageHeight = 79;
        public static string T_pImagePath = "";
        public static Image T_pImageReview;

        public static string T_pLoadDefaultModule = "";
        public static string T_sExcelPath = "";

        public static bool MDIExit;
        public static bool T_pShowPopup = true;
        public static bool T_pServerDisconnectedMessage = true;
        public static bool T_pFromIncompleteChequesModule;

        // Working tables, set by GET_TEMP_TABLES.
        public static string T_ptblTEMP_CHEQUE_PRINT;
        public static string T_ptblTEMP_PAYEE;
        public static string T_ptblSTACK_PRINT;
        public static string T_ptblBATCH_DETAIL;
        public static string T_ptblTEMP_CANCEL_CHEQUE_PRINT;
        public static string T_ptblTEMP_CHEQUE_DESIGN_FINE_TUNE;
        public static string T_ptblTEMP_MST_CHEQUE_DESIGN;
        public static string T_ptblTMP_CHEQUE_PRINT_PREVIEW;

        #endregion

        #region "Declarations"

        private CommonService cmnService = new CommonService();
        private DateService dtService = new DateService();

        #endregion

        #region "Setup"

        /// <summary>
        /// Loads the preferences of this machine (network package: its MST_SETUP row; otherwise the
        /// first row) and the minor currency into the static settings. Flags come out as the texts
        /// the forms compare ("Yes"/"No", "Direct Print"/"Show Preview", ...). False when the row
        /// cannot be read.
        /// </summary>
        public bool GetSetup()
        {
            using (DMLService dmlService = new DMLService())
            {
                string strSQL = "SELECT CHEQUE_FONT, CHEQUE_FONT_SIZE, CHEQUE_FONT_STYLE, CHEQUE_ORIENTATION, " +
                                "       DOUBLE_ENTRY, INWORDS_CASE, PRE_CHEQUE_AMOUNT, COMMA_CHEQUE_AMOUNT, NO_CHEQUE_DISPLAY, " +
                                "       PAYEE_NAME_ALL_CAPS, MANAGE_OUTPUT, SHOW_REMARKS, UNPRECEDE, VIEW_PRINTED_CHEQUES, " +
                                "       SHOW_PRINT_DIALOG, DISPLAY_NOT_OVER, ENABLE_INCOMPLETE_CHEQUE, PRINT_NOT_FOR, CURRENCY_ID, " +
                                "       DISPLAY_CURRENCY, ENABLE_ACCOUNT_NUMBER, ENABLE_RUBBER_STAMP, RECORD_CHEQUES_CLEARED, " +
                                "       ENABLE_PAYEE_GROUPS, " +
                                cmnService.J_SQLDBFormat("FROM_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS FROM_DATE, " +
                                cmnService.J_SQLDBFormat("TO_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS TO_DATE, " +
                                "       WARN_ONLY, PAGE_FEEDER_LR, PAGE_FEEDER_TCB " +
                                "FROM   MST_SETUP ";

                DataSet dsSetup;
                if (T_pPackageType == (int)ePackageType.Network && T_pMACHINE_ID > 0)
                    dsSetup = dmlService.J_ExecSqlReturnDataSetParameters(strSQL + "WHERE MACHINE_ID = ?", T_pMACHINE_ID);
                else
                    dsSetup = dmlService.J_ExecSqlReturnDataSetParameters(strSQL);

                if (dsSetup == null || dsSetup.Tables.Count == 0 || dsSetup.Tables[0].Rows.Count == 0)
                    return false;

                DataRow drSetup = dsSetup.Tables[0].Rows[0];

                T_pFontName = Convert.ToString(drSetup["CHEQUE_FONT"]);
                T_pFontSize = Convert.ToString(drSetup["CHEQUE_FONT_SIZE"]);
                T_pFontStyle = Convert.ToString(drSetup["CHEQUE_FONT_STYLE"]);
                T_pChequeOrientation = Convert.ToString(drSetup["CHEQUE_ORIENTATION"]);

                T_pDoubleEntry = T_YesNo(drSetup["DOUBLE_ENTRY"]);
                T_pInWordsCase = T_Flag(drSetup["INWORDS_CASE"]) ? "All Caps" : "Proper";
                T_pPrecedeAmount = T_YesNo(drSetup["PRE_CHEQUE_AMOUNT"]);
                T_pCommaInAmount = T_YesNo(drSetup["COMMA_CHEQUE_AMOUNT"]);
                T_pNoOfChequesToBeEntered = cmnService.J_ReturnInt32Value(Convert.ToString(drSetup["NO_CHEQUE_DISPLAY"]));
                T_pPAYEE_NAME_ALL_CAPS = T_YesNo(drSetup["PAYEE_NAME_ALL_CAPS"]);
                T_pMANAGE_OUTPUT = T_Flag(drSetup["MANAGE_OUTPUT"]) ? "Show Preview" : "Direct Print";
                T_pShowRemarks = T_YesNo(drSetup["SHOW_REMARKS"]);
                T_pUnPrecedeAmount = T_YesNo(drSetup["UNPRECEDE"]);
                T_pViewPrintedCheques = cmnService.J_ReturnInt32Value(Convert.ToString(drSetup["VIEW_PRINTED_CHEQUES"]));
                T_pSHOW_PRINT_DIALOG = T_YesNo(drSetup["SHOW_PRINT_DIALOG"]);
                T_pDisplayNotOver = T_YesNo(drSetup["DISPLAY_NOT_OVER"]);
                T_pDisplayIncompleteCheque = T_YesNo(drSetup["ENABLE_INCOMPLETE_CHEQUE"]);
                T_pPrintNotOver = T_Flag(drSetup["PRINT_NOT_FOR"]) ? "Only Incomplete Cheques" : "All Cheques";
                T_pCurrencyBeforeAfter = Convert.ToString(drSetup["DISPLAY_CURRENCY"]);
                T_pDisplayAccountNumber = T_YesNo(drSetup["ENABLE_ACCOUNT_NUMBER"]);
                T_pDisplayRubberStamp = T_YesNo(drSetup["ENABLE_RUBBER_STAMP"]);
                T_pRecordChequesCleared = T_YesNo(drSetup["RECORD_CHEQUES_CLEARED"]);
                T_pEnablePayeeGroups = T_YesNo(drSetup["ENABLE_PAYEE_GROUPS"]);
                T_pFromDate = Convert.ToString(drSetup["FROM_DATE"]);
                T_pToDate = Convert.ToString(drSetup["TO_DATE"]);
                T_pWarnOnly = T_YesNo(drSetup["WARN_ONLY"]);
                T_pPAGE_FEEDER_CRL = cmnService.J_ReturnInt32Value(Convert.ToString(drSetup["PAGE_FEEDER_LR"]));
                T_pPAGE_FEEDER_TB = cmnService.J_ReturnInt32Value(Convert.ToString(drSetup["PAGE_FEEDER_TCB"]));

                T_pMinorCurrency = Convert.ToString(dmlService.J_ExecSqlReturnScalarParameters("SELECT MINOR FROM MST_CURRENCY WHERE CURRENCY_ID = ?",
                                                                                               cmnService.J_NullToZero(drSetup["CURRENCY_ID"])));

                // The NOT OVER box prints this text and the main currency of the country version.
                T_pDisplayNotOverText = "NOT OVER";
                T_pDisplayNotOverCurrency = (T_pCountryVersionType == (int)J_CountryVersion.India) ? "Rs." : "AED";

                return true;
            }
        }

        /// <summary>
        /// Sets T_pMACHINE_ID: in a network package the machine number registered for this
        /// machine in the server file (ncam = machine name, oncam = number); otherwise 0, which
        /// leaves the MACHINE_ID filters out.
        /// </summary>
        public void GetMachineID()
        {
            T_pMACHINE_ID = 0;
            if (T_pPackageType != (int)ePackageType.Network) return;

            try
            {
                string strMachineName = Environment.MachineName;
                if (T_pClientServerMachine == T_CCLIENT)
                    strMachineName = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + T_pPackageName, T_RegistrationInfo.Licensee_Name.ToString());

                string strXmlPath = Path.Combine(Application.StartupPath, T_XmlConnectionFileNameServer);
                if (!File.Exists(strXmlPath)) return;

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strXmlPath);
                foreach (XmlNode xmlNode in xmlDoc.GetElementsByTagName("en"))
                {
                    if (xmlNode["ncam"] == null || xmlNode["oncam"] == null) continue;
                    if (string.Equals(cmnService.J_Decode(xmlNode["ncam"].InnerText), strMachineName, StringComparison.OrdinalIgnoreCase))
                    {
                        T_pMACHINE_ID = cmnService.J_ReturnInt64Value(cmnService.J_Decode(xmlNode["oncam"].InnerText));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Names of the working tables.
        /// </summary>
        public void GET_TEMP_TABLES()
        {
            T_ptblTEMP_CHEQUE_PRINT = "TEMP_CHEQUE_PRINT";
            T_ptblTEMP_PAYEE = "TEMP_PAYEE";
            T_ptblSTACK_PRINT = "TRN_STACK_PRINT";
            T_ptblBATCH_DETAIL = "TRN_BATCH_DETAIL";
            T_ptblTEMP_CANCEL_CHEQUE_PRINT = "TEMP_CANCEL_CHEQUE_PRINT";
            T_ptblTEMP_CHEQUE_DESIGN_FINE_TUNE = "TEMP_CHEQUE_DESIGN_FINE_TUNE";
            T_ptblTEMP_MST_CHEQUE_DESIGN = "TEMP_MST_CHEQUE_DESIGN";
            T_ptblTMP_CHEQUE_PRINT_PREVIEW = "TMP_CHEQUE_PRINT_PREVIEW";
        }

        /// <summary>
        /// Start-up maintenance of the database; nothing is needed for the shipped schema.
        /// </summary>
        public bool T_SystemMaintenance()
        {
            return true;
        }

        /// <summary>
        /// Puts this machine's preferences back to the defaults (the password is kept).
        /// </summary>
        public void ResetPreferences(long machineId)
        {
            using (DMLService dmlService = new DMLService())
            {
                dmlService.J_ExecSqlParameters(
                    "UPDATE MST_SETUP SET CHEQUE_FONT = ?, CHEQUE_FONT_SIZE = ?, CHEQUE_FONT_STYLE = ?, CHEQUE_ORIENTATION = ?, " +
                    "       DOUBLE_ENTRY = 0, INWORDS_CASE = 0, PRE_CHEQUE_AMOUNT = 0, COMMA_CHEQUE_AMOUNT = 0, NO_CHEQUE_DISPLAY = 10, " +
                    "       PAYEE_NAME_ALL_CAPS = 0, MANAGE_OUTPUT = 0, SHOW_REMARKS = 0, UNPRECEDE = 0, REUSE = 0, " +
                    "       VIEW_PRINTED_CHEQUES = 10, SHOW_PRINT_DIALOG = 0, DISPLAY_NOT_OVER = 0, ENABLE_INCOMPLETE_CHEQUE = 0, " +
                    "       PRINT_NOT_FOR = 0, ENABLE_ACCOUNT_NUMBER = 0, ENABLE_RUBBER_STAMP = 0, RECORD_CHEQUES_CLEARED = 0, " +
                    "       ENABLE_PAYEE_GROUPS = 0, CURRENCY_ID = 1, DISPLAY_CURRENCY = ?, FROM_DATE = NULL, TO_DATE = NULL, " +
                    "       WARN_ONLY = 0, PAGE_FEEDER_LR = ?, PAGE_FEEDER_TCB = ? " +
                    "WHERE  MACHINE_ID = ?",
                    "Arial", "10", "Regular", "Landscape", "After", (int)ePageFeederLR.Right, (int)ePageFeederTCB.Centre, machineId);
            }
        }

        /// <summary>
        /// A MST_SETUP row for a machine registered on the server: the password of the existing
        /// setup and the default preferences.
        /// </summary>
        public void InsertMachineSrlNo(string machineName, string machineId)
        {
            long lngMachineId = cmnService.J_ReturnInt64Value(machineId);
            using (DMLService dmlService = new DMLService())
            {
                string strPassword = Convert.ToString(dmlService.J_ExecSqlReturnScalarParameters("SELECT PASSWORD1 FROM MST_SETUP WHERE MACHINE_ID = (SELECT MIN(MACHINE_ID) FROM MST_SETUP)"));
                if (!dmlService.J_ExecSqlParameters("INSERT INTO MST_SETUP (MACHINE_ID, PASSWORD1) VALUES (?, ?)", lngMachineId, strPassword))
                    return;
            }
            ResetPreferences(lngMachineId);
        }

        #endregion

        #region "Licence"

        /// <summary>
        /// Support password of the day: six digits worked out from the date (yyyyMMdd).
        /// </summary>
        public string T_GeneratePassword(string yyyyMMdd)
        {
            long lngDate;
            if (!long.TryParse(yyyyMMdd, NumberStyles.None, CultureInfo.InvariantCulture, out lngDate))
                return Guid.NewGuid().ToString();

            // The digits are folded into one number, which is then squared so that
            // neighbouring days give unrelated passwords.
            long lngMix = 0;
            foreach (char chrDigit in yyyyMMdd)
                lngMix = (lngMix * 131 + (chrDigit - '0') + 1) % 999983;
            lngMix = (lngMix * lngMix + 7919) % 999983;
            return lngMix.ToString("000000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Admin functions (backup, restore, optimise, client management, advance options) belong
        /// to the server machine of a network package and to every single-user install.
        /// </summary>
        public bool CheckAdminUser()
        {
            if (T_pPackageType != (int)ePackageType.Network) return true;
            return T_pClientServerMachine == T_CSERVER;
        }

        /// <summary>
        /// Writes the server file (root cum): this server's serial, version and machine name,
        /// keeping the allowed node count (nwla) and the registered machines (en) already there.
        /// </summary>
        public void CreateXMLFileForSERVER(string xmlPath, string productSerial, string version, string machineName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                if (File.Exists(xmlPath))
                    xmlDoc.Load(xmlPath);
                if (xmlDoc.DocumentElement == null || xmlDoc.DocumentElement.Name != "cum")
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null));
                    xmlDoc.AppendChild(xmlDoc.CreateElement("cum"));
                }

                XmlElement xmlRoot = xmlDoc.DocumentElement;
                T_SetChild(xmlDoc, xmlRoot, "srl", cmnService.J_Encode(productSerial));
                T_SetChild(xmlDoc, xmlRoot, "ver", cmnService.J_Encode(version));
                T_SetChild(xmlDoc, xmlRoot, "nam", cmnService.J_Encode(machineName));
                if (xmlRoot["nwla"] == null)
                    T_SetChild(xmlDoc, xmlRoot, "nwla", "0");

                xmlDoc.Save(xmlPath);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sets the text of the node at xpath (e.g. "cum/nwla") in the server file.
        /// </summary>
        public void UpdateXMLFileForSERVER(string xmlPath, string xpath, string value)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlPath);
                XmlNode xmlNode = xmlDoc.SelectSingleNode(xpath);
                if (xmlNode == null) return;
                xmlNode.InnerText = value;
                xmlDoc.Save(xmlPath);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Text of the first node named nodeName (e.g. "nwla") in the server file; "" when absent.
        /// </summary>
        public string GetAllowedVersionXMLFileForSERVER(string xmlPath, string nodeName)
        {
            try
            {
                if (!File.Exists(xmlPath)) return "";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlPath);
                XmlNodeList xmlNodes = xmlDoc.GetElementsByTagName(nodeName);
                return xmlNodes.Count > 0 ? xmlNodes[0].InnerText : "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Fingerprint of this machine sent with the serial: the machine name and, where the
        /// system keeps one, its machine id.
        /// </summary>
        public string GetHardDiskSignatureId()
        {
            string strSignature = Environment.MachineName;
            try
            {
                foreach (string strIdFile in new string[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                {
                    if (File.Exists(strIdFile))
                    {
                        strSignature = strSignature + "-" + File.ReadAllText(strIdFile).Trim();
                        break;
                    }
                }
            }
            catch
            {
            }
            return strSignature;
        }

        /// <summary>
        /// True when the registration service answers at its address.
        /// </summary>
        public bool T_CheckServerVeldaRa()
        {
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(T_RegistrationServiceUrl());
                webRequest.Method = "GET";
                webRequest.Timeout = 5000;
                using (WebResponse webResponse = webRequest.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                // Any HTTP answer, even an error status, means the service is there.
                if (ex.Response != null)
                {
                    ex.Response.Close();
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when the machine of the registration service can be reached over the network.
        /// No other address is tried. Runs on a background thread too, so it shows nothing.
        /// </summary>
        public bool T_CheckInternetConnectivty()
        {
            try
            {
                Uri uriService = new Uri(T_RegistrationServiceUrl());
                using (TcpClient tcpClient = new TcpClient())
                {
                    IAsyncResult arConnect = tcpClient.BeginConnect(uriService.Host, uriService.Port, null, null);
                    if (!arConnect.AsyncWaitHandle.WaitOne(3000)) return false;
                    tcpClient.EndConnect(arConnect);
                    return tcpClient.Connected;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Cheques printed so far (printed leaves, through any module). Checked against
        /// CheckNoOfTrialPrintedCheques in the evaluation version.
        /// </summary>
        public int GetTotalDetailUsedCheques()
        {
            using (DMLService dmlService = new DMLService())
            {
                return (int)cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters(
                    "SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_FLAG IN (?, ?)",
                    J_Enum_Cheque.CHEQUE_FLAG.PRINTED, J_Enum_Cheque.CHEQUE_FLAG.BATCH_PRINT));
            }
        }

        /// <summary>
        /// Cheques sent to the printer and then recorded as not printed (log status 5). Checked
        /// against CheckNoOfTrialNotPrintedCheques in the evaluation version.
        /// </summary>
        public int GetTotalDetailNotPrintedCheques()
        {
            using (DMLService dmlService = new DMLService())
            {
                return (int)cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters(
                    "SELECT COUNT(*) FROM TRN_CHEQUE_LOG_DETAIL WHERE STATUS_ID = ?", 5));
            }
        }

        #endregion

        #region "Cheque book locks"

        /// <summary>
        /// Locks cheque book T_pCHEQUE_HEADER_ID for this installation (network package). A lock
        /// of another installation refreshed within two lock intervals stops it with a message;
        /// an older one is taken over.
        /// </summary>
        public bool LockChequeBookEntry(string moduleName)
        {
            using (DMLService dmlService = new DMLService())
            {
                DataSet dsLock = dmlService.J_ExecSqlReturnDataSetParameters(
                    "SELECT PRINT_USER_SERIAL, LAST_UPDATED_TIME FROM TEMP_STACK_CHEQUEBOOK WHERE CHEQUE_HEADER_ID = ?", T_pCHEQUE_HEADER_ID);
                if (dsLock == null) return false;

                DateTime dtStale = DateTime.Now.AddMinutes(-2 * T_pLockInterval);
                foreach (DataRow drLock in dsLock.Tables[0].Rows)
                {
                    if (Convert.ToString(drLock["PRINT_USER_SERIAL"]) == T_pProductSerial) continue;

                    DateTime dtLastUpdated;
                    if (drLock["LAST_UPDATED_TIME"] is DateTime)
                        dtLastUpdated = (DateTime)drLock["LAST_UPDATED_TIME"];
                    else if (!DateTime.TryParse(Convert.ToString(drLock["LAST_UPDATED_TIME"]), CultureInfo.InvariantCulture, DateTimeStyles.None, out dtLastUpdated))
                        continue;

                    if (dtLastUpdated >= dtStale)
                    {
                        cmnService.J_UserMessage("This Cheque Book is being used on another machine." + "\n" +
                                                 "It cannot be opened in " + moduleName + " now. Try again later.", MessageBoxIcon.Information);
                        return false;
                    }
                }

                dmlService.J_BeginTransaction();
                if (!dmlService.J_ExecSqlParameters("DELETE FROM TEMP_STACK_CHEQUEBOOK WHERE CHEQUE_HEADER_ID = ?", T_pCHEQUE_HEADER_ID))
                {
                    dmlService.J_Rollback();
                    return false;
                }
                if (!dmlService.J_ExecSqlParameters("INSERT INTO TEMP_STACK_CHEQUEBOOK (CHEQUE_HEADER_ID, PRINT_USER_SERIAL, LAST_UPDATED_TIME) " +
                                                    "VALUES (?, ?, " + cmnService.J_DateOperator() + GetServerDateTime() + cmnService.J_DateOperator() + ")",
                                                    T_pCHEQUE_HEADER_ID, T_pProductSerial))
                {
                    dmlService.J_Rollback();
                    return false;
                }
                dmlService.J_Commit();
                return true;
            }
        }

        /// <summary>
        /// Releases the cheque books this installation holds.
        /// </summary>
        public bool FreeChequeBookEntry()
        {
            using (DMLService dmlService = new DMLService())
            {
                return dmlService.J_ExecSqlParameters("DELETE FROM TEMP_STACK_CHEQUEBOOK WHERE PRINT_USER_SERIAL = ?", T_pProductSerial);
            }
        }

        /// <summary>
        /// This will unlock all the chequebooks currently being used by all machines.
        /// </summary>
        public void KillProcess()
        {
            using (DMLService dmlService = new DMLService())
            {
                dmlService.J_ExecSql("DELETE FROM TEMP_STACK_CHEQUEBOOK");
            }
        }

        /// <summary>
        /// Current date and time as MM/dd/yyyy HH:mm:ss, to be put between J_DateOperator().
        /// The database is a file, so the server clock is this machine's clock.
        /// </summary>
        public string GetServerDateTime()
        {
            return DateTime.Now.ToString("MM'/'dd'/'yyyy HH':'mm':'ss", CultureInfo.InvariantCulture);
        }

        #endregion

        #region "Machine and database"

        /// <summary>
        /// False when the primary screen is below 1024 x 768.
        /// </summary>
        public bool T_CheckIdealResolution()
        {
            Rectangle rctScreen = Screen.PrimaryScreen.Bounds;
            return rctScreen.Width >= 1024 && rctScreen.Height >= 768;
        }

        public bool GetDatabasePathExists()
        {
            string strDatabaseFolder;
            return GetDatabasePathExists(out strDatabaseFolder);
        }

        /// <summary>
        /// The folder of the database (J_pDatabaseName, the start-up folder when empty) and
        /// whether the database file is there.
        /// </summary>
        public bool GetDatabasePathExists(out string databaseFolder)
        {
            databaseFolder = J_Var.J_pDatabaseName;
            if (databaseFolder == null || databaseFolder.Trim() == "")
                databaseFolder = Application.StartupPath;
            try
            {
                return File.Exists(Path.Combine(databaseFolder, J_Var.J_pMsAccessDatabaseName));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the bytes of the image file in column columnName of every row of tableName
        /// (the rubber stamp of the rows being printed).
        /// </summary>
        public void InsertImageFileToTable(string imageFile, string tableName, string columnName)
        {
            try
            {
                byte[] bytImage = File.ReadAllBytes(imageFile);
                using (DMLService dmlService = new DMLService())
                {
                    dmlService.J_ExecSqlParameters("UPDATE " + tableName + " SET " + columnName + " = ?", bytImage);
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// With column null: does sheet worksheet exist in the open workbook; otherwise does that
        /// sheet have a column with this heading.
        /// </summary>
        public bool T_IsExcelDatabaseObjectExist(string worksheet, string column, OleDbConnection cn)
        {
            try
            {
                string strSheetName = "";
                DataTable dtTables = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                foreach (DataRow drTable in dtTables.Rows)
                {
                    string strTableName = Convert.ToString(drTable["TABLE_NAME"]);
                    if (string.Equals(strTableName.Trim('\''), worksheet + "$", StringComparison.OrdinalIgnoreCase))
                    {
                        strSheetName = strTableName;
                        break;
                    }
                }
                if (strSheetName == "") return false;
                if (column == null) return true;

                DataTable dtColumns = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, strSheetName, null });
                foreach (DataRow drColumn in dtColumns.Rows)
                {
                    if (Convert.ToString(drColumn["TABLE_NAME"]) == strSheetName &&
                        string.Equals(Convert.ToString(drColumn["COLUMN_NAME"]).Trim(), column, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region "Amounts"

        private static readonly string[] strUnits = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
                                                      "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] strTens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        /// <summary>
        /// Indian amount in words (crore, lakh, thousand, hundred) with the paise after the word
        /// "Paise": 1234567.89 is "Twelve Lakh Thirty Four Thousand Five Hundred Sixty Seven and
        /// Paise Eighty Nine Only".
        /// </summary>
        public string J_Inwords(double amount, J_Display_Paisa paisa)
        {
            long lngRupees;
            int intPaise;
            T_SplitAmount(amount, out lngRupees, out intPaise);

            string strWords = T_IndianWords(lngRupees);
            if (intPaise > 0)
            {
                if (strWords != "") strWords = strWords + " and ";
                strWords = strWords + "Paise " + T_BelowHundred(intPaise);
            }
            if (strWords == "") strWords = "Zero";
            return strWords + " Only";
        }

        /// <summary>
        /// International amount in words (billion, million, thousand, hundred) with the minor
        /// currency T_pMinorCurrency before or after its number: 1000.10 is "One Thousand and Ten
        /// Fils Only" (After) or "One Thousand and Fils Ten Only" (Before).
        /// </summary>
        public string AmountInwordsInternational(double amount, string currencyBeforeAfter)
        {
            long lngMajor;
            int intMinor;
            T_SplitAmount(amount, out lngMajor, out intMinor);

            string strWords = T_InternationalWords(lngMajor);
            if (intMinor > 0)
            {
                if (strWords != "") strWords = strWords + " and ";
                if (currencyBeforeAfter == "Before")
                    strWords = strWords + T_pMinorCurrency + " " + T_BelowHundred(intMinor);
                else
                    strWords = strWords + T_BelowHundred(intMinor) + " " + T_pMinorCurrency;
            }
            if (strWords == "") strWords = "Zero";
            return strWords.Trim() + " Only";
        }

        public string T_CommaSeparatorAmount(double amount)
        {
            return T_CommaSeparatorAmount(amount, Yes_No.Yes);
        }

        /// <summary>
        /// Amount with thousands separators and two decimals (Yes_No.No drops the decimals). The
        /// India version groups in lakhs and crores: 12,34,567.00; others in thousands: 1,234,567.00.
        /// </summary>
        public string T_CommaSeparatorAmount(double amount, Yes_No showDecimals)
        {
            decimal decAmount = Math.Round((decimal)amount, showDecimals == Yes_No.Yes ? 2 : 0, MidpointRounding.AwayFromZero);
            string strSign = decAmount < 0 ? "-" : "";
            decAmount = Math.Abs(decAmount);

            string strWhole = Math.Truncate(decAmount).ToString(CultureInfo.InvariantCulture);
            string strDecimals = showDecimals == Yes_No.Yes
                ? "." + ((int)((decAmount - Math.Truncate(decAmount)) * 100)).ToString("00", CultureInfo.InvariantCulture)
                : "";

            StringBuilder sbGrouped = new StringBuilder();
            int intLength = strWhole.Length;
            for (int intPos = 0; intPos < intLength; intPos++)
            {
                int intLeft = intLength - intPos;
                if (intPos > 0)
                {
                    // Indian grouping: the last three digits, then groups of two.
                    bool blnComma = (T_pCountryVersionType == (int)J_CountryVersion.India)
                        ? (intLeft == 3 || (intLeft > 3 && (intLeft - 3) % 2 == 0))
                        : (intLeft % 3 == 0);
                    if (blnComma) sbGrouped.Append(',');
                }
                sbGrouped.Append(strWhole[intPos]);
            }
            return strSign + sbGrouped.ToString() + strDecimals;
        }

        /// <summary>
        /// Every word with a capital first letter, the rest in lower case.
        /// </summary>
        public string ToTitleCase(string s)
        {
            if (s == null) return "";
            return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(s.ToLowerInvariant());
        }

        /// <summary>
        /// '&amp;' doubled so a label shows it instead of taking it for a mnemonic.
        /// </summary>
        public string T_ReplaceAmpersand(string s)
        {
            if (s == null) return "";
            return s.Replace("&", "&&");
        }

        /// <summary>
        /// A field of the Excel import text file, ended by '^'.
        /// </summary>
        public string T_WriteField(string value)
        {
            return value + "^";
        }

        #endregion

        #region "Dates"

        /// <summary>
        /// True when the cheque date lies within fromDate..toDate (both dd/MM/yyyy, either may be
        /// empty; none set passes every date). Otherwise the message names the cheque; with
        /// warnOnly "Yes" it ends in a question for a Yes/No box.
        /// </summary>
        public bool Date_Validation(string chequeDate, string fromDate, string toDate, string chequeNo, string warnOnly, out string message)
        {
            message = "";
            bool blnFrom = dtService.J_IsDateValid(fromDate);
            bool blnTo = dtService.J_IsDateValid(toDate);
            if (!blnFrom && !blnTo) return true;

            int intCheque = dtService.J_ConvertToIntYYYYMMDD(chequeDate);
            if ((!blnFrom || intCheque >= dtService.J_ConvertToIntYYYYMMDD(fromDate)) &&
                (!blnTo || intCheque <= dtService.J_ConvertToIntYYYYMMDD(toDate)))
                return true;

            string strRange;
            if (blnFrom && blnTo)
                strRange = "between " + fromDate + " and " + toDate;
            else if (blnFrom)
                strRange = "on or after " + fromDate;
            else
                strRange = "on or before " + toDate;

            message = "Cheque No. " + chequeNo + " : the cheque date " + chequeDate + " is not " + strRange + ".";
            if (warnOnly == "Yes")
                message = message + "\n" + "Proceed ??";
            return false;
        }

        /// <summary>
        /// A typed date (d/M/yyyy) as dd/MM/yyyy; text that is not such a date is returned as typed.
        /// </summary>
        public string J_ConvertddMMyyyy(string ddMMyyyy)
        {
            DateTime dtDate;
            if (ddMMyyyy != null && DateTime.TryParseExact(ddMMyyyy.Trim(), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtDate))
                return dtDate.ToString("dd'/'MM'/'yyyy", CultureInfo.InvariantCulture);
            return ddMMyyyy;
        }

        /// <summary>
        /// The separator the current culture puts between day, month and year.
        /// </summary>
        public static string GetDateSeparator()
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
        }

        #endregion

        #region "Grid"

        public bool PopulateGridView(DataGridView g, string sql, string[,] columns)
        {
            return PopulateGridView(g, null, sql, columns);
        }

        /// <summary>
        /// Fills the grid with a tick box column 0 and the query's columns (on cmd when given, so it
        /// sees the open transaction). Matrix row n lays out query column n: {header, width,
        /// format, alignment (blank/LEFT = left, else right), -, visible (blank/T), fill (blank/NONE = fixed)}.
        /// False when the query fails.
        /// </summary>
        public bool PopulateGridView(DataGridView g, IDbCommand cmd, string sql, string[,] columns)
        {
            try
            {
                DataTable dtGrid = new DataTable();
                if (cmd == null)
                {
                    using (DMLService dmlService = new DMLService())
                    {
                        DataSet dsGrid = dmlService.J_ExecSqlReturnDataSet(sql);
                        if (dsGrid == null) return false;
                        dtGrid = dsGrid.Tables[0];
                    }
                }
                else
                {
                    cmd.CommandText = sql;
                    using (IDataReader drGrid = cmd.ExecuteReader())
                    {
                        dtGrid.Load(drGrid);
                    }
                }

                g.DataSource = null;
                g.Columns.Clear();

                DataGridViewCheckBoxColumn chkColumn = new DataGridViewCheckBoxColumn();
                chkColumn.ThreeState = false;
                g.Columns.Add(chkColumn);

                // One grid column per data column after the tick box column, so table column n is
                // grid column n + 1. They are made here rather than by the binding, which Mono
                // does only once the grid is shown.
                g.AutoGenerateColumns = false;
                foreach (DataColumn dcColumn in dtGrid.Columns)
                {
                    DataGridViewTextBoxColumn grdText = new DataGridViewTextBoxColumn();
                    grdText.DataPropertyName = dcColumn.ColumnName;
                    grdText.HeaderText = dcColumn.ColumnName;
                    g.Columns.Add(grdText);
                }
                g.DataSource = dtGrid;
                g.Columns[0].Width = 25;

                for (int intRow = 0; intRow <= columns.GetUpperBound(0) && intRow < dtGrid.Columns.Count; intRow++)
                {
                    DataGridViewColumn grdColumn = g.Columns[intRow + 1];
                    grdColumn.HeaderText = columns[intRow, 0];
                    grdColumn.Width = Math.Max(int.Parse(columns[intRow, 1]), grdColumn.MinimumWidth);
                    grdColumn.ReadOnly = true;

                    if (columns[intRow, 2].Trim() != "" && columns[intRow, 2].Trim() != "S")
                        grdColumn.DefaultCellStyle.Format = columns[intRow, 2];

                    if (columns[intRow, 3].Trim() == "" || columns[intRow, 3].Trim().ToUpper() == "LEFT")
                    {
                        grdColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        grdColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        grdColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                        grdColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        grdColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    grdColumn.Visible = columns[intRow, 5].Trim() == "" || columns[intRow, 5].Trim().ToUpper() == "T";

                    if (columns[intRow, 6].Trim() == "" || columns[intRow, 6].Trim().ToUpper() == "NONE")
                        grdColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    else
                        grdColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Number of rows whose tick box in column checkColumnIndex is ticked.
        /// </summary>
        public long T_GenerateDataGridViewSelectedCount(DataGridView g, int checkColumnIndex)
        {
            long lngCount = 0;
            foreach (DataGridViewRow grdRow in g.Rows)
            {
                object objValue = grdRow.Cells[checkColumnIndex].Value;
                if (objValue is bool && (bool)objValue)
                    lngCount++;
            }
            return lngCount;
        }

        #endregion

        #region "Private helpers"

        // "Yes" for a flag column holding 1, else "No".
        private string T_YesNo(object objValue)
        {
            return T_Flag(objValue) ? "Yes" : "No";
        }

        private bool T_Flag(object objValue)
        {
            return cmnService.J_NullToZero(objValue) == 1;
        }

        // Splits a positive amount into whole units and hundredths.
        private void T_SplitAmount(double amount, out long lngWhole, out int intHundredths)
        {
            decimal decAmount = Math.Round(Math.Abs((decimal)amount), 2, MidpointRounding.AwayFromZero);
            lngWhole = (long)Math.Truncate(decAmount);
            intHundredths = (int)((decAmount - lngWhole) * 100);
        }

        private string T_BelowHundred(long lngNumber)
        {
            if (lngNumber < 20) return strUnits[lngNumber];
            return (strTens[lngNumber / 10] + " " + strUnits[lngNumber % 10]).Trim();
        }

        private string T_BelowThousand(long lngNumber)
        {
            string strWords = "";
            if (lngNumber >= 100)
                strWords = strUnits[lngNumber / 100] + " Hundred";
            if (lngNumber % 100 > 0)
                strWords = (strWords + " " + T_BelowHundred(lngNumber % 100)).Trim();
            return strWords;
        }

        private string T_IndianWords(long lngNumber)
        {
            string strWords = "";
            if (lngNumber >= 10000000)
            {
                strWords = T_IndianWords(lngNumber / 10000000) + " Crore";
                lngNumber = lngNumber % 10000000;
            }
            if (lngNumber >= 100000)
            {
                strWords = strWords + " " + T_BelowHundred(lngNumber / 100000) + " Lakh";
                lngNumber = lngNumber % 100000;
            }
            if (lngNumber >= 1000)
            {
                strWords = strWords + " " + T_BelowHundred(lngNumber / 1000) + " Thousand";
                lngNumber = lngNumber % 1000;
            }
            return (strWords + " " + T_BelowThousand(lngNumber)).Trim();
        }

        private string T_InternationalWords(long lngNumber)
        {
            string[] strScales = { "", " Thousand", " Million", " Billion", " Trillion" };
            string strWords = "";
            for (int intScale = 0; lngNumber > 0 && intScale < strScales.Length; intScale++)
            {
                long lngGroup = lngNumber % 1000;
                if (lngGroup > 0)
                    strWords = (T_BelowThousand(lngGroup) + strScales[intScale] + " " + strWords).Trim();
                lngNumber = lngNumber / 1000;
            }
            return strWords;
        }

        // Address of the registration service, as the web service proxy has it from the settings.
        private string T_RegistrationServiceUrl()
        {
            return new global::ChequePrinting.WbSrvcVeldaRa.ServiceRegistration().Url;
        }

        private void T_SetChild(XmlDocument xmlDoc, XmlElement xmlParent, string strName, string strValue)
        {
            XmlElement xmlChild = xmlParent[strName];
            if (xmlChild == null)
                xmlChild = (XmlElement)xmlParent.AppendChild(xmlDoc.CreateElement(strName));
            xmlChild.InnerText = strValue;
        }

        #endregion
    }
}
