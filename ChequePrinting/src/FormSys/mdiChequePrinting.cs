/*
 * Runs the main MDI window of the cheque printing program, holding every module as a child form
 * beside a quick-links child that stays open. Load reads registration values from the registry,
 * syncs the node count and machine list for a network server install, reads the connection XML and
 * loads setup. It then shows or hides menu items by package, edition and admin rights, and sends
 * the user back to any print step left half done in the temporary print table. Most menu handlers
 * run the same guard chain before opening a form: SameMenuClicked, a cheque-book check, a
 * leftover-rows check, then CheckCloseMdiChildren. Closing goes through the bool
 * mdiChequePrinting_FormClosing, which sets CP.MDIExit. A background worker checks for updates,
 * and a timer draws the database connection icon.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using DGControl;

using ChequePrinting.Classes;
using ChequePrinting.FormMst;
using ChequePrinting.FormTrn;
using ChequePrinting.FormRpt;

namespace ChequePrinting.FormSys
{
    public partial class mdiChequePrinting : Form
    {
        #region Variable Declaration.

        private IDataReader reader;

        /// <summary>
        /// Runs every SQL statement and row count in this window. Several handlers pass its own
        /// J_pCommand back into its counting and scalar overloads.
        /// </summary>
        private DMLService dmlService = new DMLService();
        private CommonService cmnService = new CommonService();
        /// <summary>
        /// Inside this class the name ChequePrinting finds this field before the enclosing
        /// namespace, so each ChequePrinting.X call below, such as GetSetup, CheckAdminUser or
        /// FreeChequeBookEntry, is an instance call on this object. Settings such as T_pPackageType
        /// are read from static CP members.
        /// </summary>
        private CP ChequePrinting = new CP();
        private RptDialog rptDialog = new RptDialog();

        /// <summary>
        /// Shared scratch text for queries. Load, LoadModuleLeftForConfirmation and
        /// mnuUpdateNow_Click each overwrite it before use, so nothing may rely on its value
        /// between calls.
        /// </summary>
        private string strSQL = string.Empty;
        private string strDatabaseDisplayTextInStatusBar = string.Empty;
        /// <summary>
        /// Shown by the guarded handlers when TRN_CHEQUE_BOOK_DETAIL has no rows, because no cheque
        /// or report module can work without at least one cheque book.
        /// </summary>
        private string strMenuMessage = "No Cheque Book has been entered";
        private string strReportOpened = "";

        /// <summary>
        /// These two file names serve twice. tmrConn_Tick loads one of them from the startup folder
        /// as the status-bar icon and also stores the name in sbBranchName.Tag.
        /// sbBranchName_MouseMove then compares the Tag with these strings to choose its tooltip.
        /// </summary>
        private string strDatabaseConnectedImage = "database-green-icon.png";
        private string strDatabaseNotConnectedImage = "database-red-icon.png";

        /// <summary>
        /// Used only in Load to ask the registration service for the allowed node count.
        /// bgWorker_DoWork creates a local instance of its own and does not touch this field.
        /// </summary>
        private WbSrvcVeldaRa.ServiceRegistration objRegistration = new WbSrvcVeldaRa.ServiceRegistration();

        /// <summary>
        /// Set to true only while Load calls a menu handler directly during recovery. The handlers
        /// then skip their leftover-rows branch, which would otherwise pass control to
        /// LoadModuleLeftForConfirmation and repeat the same redirect. Load resets it after each
        /// call, and Activated resets it as well.
        /// </summary>
        private bool blnMenuClicked = false;
        private ToolTip ToolTip = new ToolTip();
        private ToolTip BalloonToolTip = new ToolTip();
        /// <summary>
        /// While true, the bool mdiChequePrinting_FormClosing asks the user before exiting. Load's
        /// node-limit shutdown sets it to false, and mnuUnregisterSoftware_Click sets it to false
        /// for the duration of its call, so those closes happen without the prompt.
        /// </summary>
        private bool blnNoMessage = true;

        #endregion Variable Declaration Ends

        #region Constructor and Form Events

        /// <summary>
        /// Builds only the controls laid out in InitializeComponent. All start-up work waits for
        /// Load, which needs the window handle and the MDI client.
        /// </summary>
        public mdiChequePrinting()
        {
            InitializeComponent();
        }

        public void mdiChequePrinting_Load(object sender, EventArgs e)
        {
            try
            {
                //Open the form Quick Link.
                MstQuickLinks frmMain = new MstQuickLinks();
                // The quick-links child is opened first and maximized. Every module check in this
                // file skips the child named MstQuickLinks, so it stays open behind whichever
                // module is loaded.
                frmMain.MdiParent = this;
                frmMain.WindowState = FormWindowState.Maximized;
                frmMain.Show();

                // The menu text is built from CP.T_pLastUpdtDate, with a fixed prefix.
                mnuUpdatedDate.Text = "Last Update Date : " + CP.T_pLastUpdtDate;

                // For country version type 1 the web and mail labels get their texts again here.
                // Their Click handlers pass these texts straight to Process.Start, so the texts
                // must stay a valid target and a valid mail address.
                if (CP.T_pCountryVersionType == 1)
                {
                    sbText.Text = "http://www.vendor.example/";
                    sbLTD.Text = "info@vendor.example";
                }

                // Only a network package (type 2) running on the server machine (type 1) syncs the
                // allowed node count and the machine list. Client machines and the single-machine
                // package skip this whole block.
                if (CP.T_pPackageType == 2)
                {
                    if (CP.T_pClientServerMachine == 1)
                    {
                        FileVersionInfo myFile = FileVersionInfo.GetVersionInfo(

                            Path.Combine(Application.StartupPath, J_Var.J_pProjectName + ".EXE"));

                        // The version is built as text from the EXE's major and minor parts and
                        // then parsed. For example, major 3 and minor 12 give "3.12" and then
                        // 3.12. The same value is written to the server XML and later sent to the
                        // update check.
                        double result = Convert.ToDouble(myFile.FileMajorPart + "." + myFile.FileMinorPart);

                        //Create the XML File to save the Version Number and the Machine Name.
                        CP.T_pProductSerial = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + CP.T_pPackageName,
                                                T_RegistrationInfo.Serial_No.ToString());

                        // The server XML is written with the product serial, the version and this
                        // machine's name before the node check below reads its stored node count
                        // back from the same file.
                        ChequePrinting.CreateXMLFileForSERVER(Application.StartupPath + "/" +
                           CP.T_XmlConnectionFileNameServer,
                           CP.T_pProductSerial, Convert.ToString(result), System.Environment.MachineName);

                        string strMessage = "";

                        int nodes = 0;
                        try
                        {
                            // Compares the count the registration service allows with the count
                            // stored in the XML. For example, a service count of 5 against a file
                            // count of 3 rewrites the file to 5. A service count of 2 against 3
                            // shows the service message and shuts the program. Equal counts change
                            // nothing. Any exception here, such as an unreachable service, is
                            // swallowed and start-up goes on.
                            nodes = objRegistration.Get_Allowed_nodes(
                                                        CP.T_pProductSerial,
                                                        CP.T_pCountryVersionType,
                                                        CP.T_pSoftwareProductID,
                                                        out strMessage);

                            int intCurrentNodes = cmnService.J_ReturnInt32Value(

                                ChequePrinting.GetAllowedVersionXMLFileForSERVER(Application.StartupPath + "/" +
                                                CP.T_XmlConnectionFileNameServer, "nwla"));

                            // Only a larger count from the service is written back, so the stored
                            // count never drops through this path. A smaller count stops the
                            // program instead.
                            if (nodes > intCurrentNodes)
                            {
                                ChequePrinting.UpdateXMLFileForSERVER(Application.StartupPath + "/" +
                                        CP.T_XmlConnectionFileNameServer, "cum/nwla",
                                        Convert.ToString(nodes));
                            }
                            else if (nodes < intCurrentNodes)
                            {
                                //Close the Software 
                                cmnService.J_UserMessage(strMessage);

                                // Clearing blnNoMessage lets the close run without the exit
                                // prompt. The return stops Load, so none of the later set-up runs.
                                blnNoMessage = false;
                                this.Close();
                                return;
                            }
                        }
                        catch { }

                        // Reads the server XML back. For each entry whose first value is not
                        // empty, it decodes that value and inserts a machine row through
                        // InsertMachineSrlNo, but only when MST_SETUP has no row with that
                        // MACHINE_ID yet. Running this again on every start therefore adds no
                        // duplicate rows.
                        XmlDocument myDoc = new XmlDocument();
                        myDoc.Load(Path.Combine(Application.StartupPath, CP.T_XmlConnectionFileNameServer));

                        XmlNodeList T_XmlNodeList = myDoc.GetElementsByTagName("en");
                        foreach (XmlNode MyNode in T_XmlNodeList)
                        {
                            if(MyNode["oncam"].InnerText != "")
                            {
                                if (dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM MST_SETUP WHERE MACHINE_ID = " + cmnService.J_Decode(MyNode["oncam"].InnerText), J_QueryType.DirectQuery) == 0)
                                {
                                    ChequePrinting.InsertMachineSrlNo(cmnService.J_Decode(MyNode["ncam"].InnerText),
                                        cmnService.J_Decode(MyNode["oncam"].InnerText));
                                }
                            }
                        }
                    }
                }

                // A screen below the stated minimum gets only a warning. Load carries on either
                // way.
                if (!ChequePrinting.T_CheckIdealResolution())
                    cmnService.J_UserMessage("Please increase the screen resolution as the current screen resolution does not match the minimum resolution (1024 * 768) the software needs.\nYou may not be able to view all the components correctly.", MessageBoxIcon.Warning);

                string strPackageName;

                // For trial version types 1 and 2 the registry path gets the "(Trial)" suffix, and
                // both the serial label and T_pProductSerial come from the activation code value,
                // not from the serial value.
                if (CP.T_pVersionType == 1 || CP.T_pVersionType == 2)
                {
                    strPackageName = CP.T_pPackageName + "(Trial)";
                    mnuSerialNo.Text = "Serial No. : " + cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + strPackageName,
                                                T_RegistrationInfo.Activ_Code.ToString()); 

                    CP.T_pProductSerial =  cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + strPackageName,
                                                T_RegistrationInfo.Activ_Code.ToString()); 

                    // On a first trial run the Software\CMT key has no P value, so the key is
                    // created with P and N both set to "0". Later runs find P and leave both
                    // values unchanged.
                    if (cmnService.J_GetRegistryKeyValue("Software\\CMT", "P") == "")
                    {
                        cmnService.J_CreateRegistryKey("Software", "CMT");
                        cmnService.J_CreateRegistryKey("Software", "CMT", "P", "0");
                        cmnService.J_CreateRegistryKey("Software", "CMT", "N", "0");
                    }

                }
                else
                {
                    // Purchased builds always show the serial value in the label. The product
                    // serial depends on the machine type: 1 reads the serial value, 2 reads the
                    // activation code, and any other value leaves T_pProductSerial as set earlier.
                    mnuSerialNo.Text = "Serial No. : " + cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + CP.T_pPackageName,
                                                                T_RegistrationInfo.Serial_No.ToString());

                    if (CP.T_pClientServerMachine == 1)
                        CP.T_pProductSerial = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + CP.T_pPackageName,
                                                    T_RegistrationInfo.Serial_No.ToString());
                    else if (CP.T_pClientServerMachine == 2)
                        CP.T_pProductSerial = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + CP.T_pPackageName,
                                                    T_RegistrationInfo.Activ_Code.ToString());
                }

                // The user config text file is deleted on every start if it exists, so nothing
                // from the last session's copy is carried over.
                if (File.Exists(Path.Combine(Application.StartupPath, CP.T_pUserConfigTextFileName)))
                    File.Delete(Path.Combine(Application.StartupPath, CP.T_pUserConfigTextFileName));

                this.Text = J_Var.J_pProjectName;

                // The connection XML stores its column names and values encoded. The code
                // therefore encodes the plain column name to find the column and decodes the cell
                // in row 0. A null DataSet ends Load here, before maintenance, setup, menu gating
                // and recovery.
                DataSet DS1 = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);

                if (DS1 == null) return;

                J_Var.J_pServerName = cmnService.J_Decode(DS1.Tables[0].Rows[0][cmnService.J_Encode("SERVERNAME")].ToString());

                // For an Access database, a single-machine install uses the stored path as it is,
                // and a network install converts it through J_ConvertMsAccessDatabasePath. Any
                // other application type leaves J_pDatabaseName unchanged. Other database types
                // always take the decoded name.
                if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                {
                    if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_SingleMachine)
                        J_Var.J_pDatabaseName = cmnService.J_Decode(DS1.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());
                    else if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_Network)
                        J_Var.J_pDatabaseName = cmnService.J_ConvertMsAccessDatabasePath(cmnService.J_Decode(DS1.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString()), J_Colon.YES);
                }
                else
                    J_Var.J_pDatabaseName = cmnService.J_Decode(DS1.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());

                DS1.Dispose();

                // Maintenance runs everywhere except on client machines (type 2). A false result
                // stops Load before the machine ID, temp tables and setup are loaded.
                if (CP.T_pClientServerMachine != 2)
                    if (!ChequePrinting.T_SystemMaintenance()) return;

                // These three calls run in this order before the menu gating and the temp-table
                // recovery below. GetSetup is called again on every menu-strip click, so
                // preference changes show on the next click.
                ChequePrinting.GetMachineID();
                ChequePrinting.GET_TEMP_TABLES();

                ChequePrinting.GetSetup();

                // In the network package the admin check only enables or disables backup, restore,
                // optimize and client management. The other packages hide the unlock and
                // client-management items entirely. menuStrip_MouseClick repeats this logic on
                // every click, so a change here must be made there too.
                if (CP.T_pPackageType == 2)
                {
                    if (!ChequePrinting.CheckAdminUser())
                    {
                        mnuBackup.Enabled = false;
                        mnuRestore.Enabled = false;
                        mnuCompressDatabase.Enabled = false;
                        mnuUnregisterUsers.Enabled = false;
                    }
                    else
                    {
                        mnuBackup.Enabled = true;
                        mnuRestore.Enabled = true;
                        mnuCompressDatabase.Enabled = true;
                        mnuUnregisterUsers.Enabled = true;
                    }
                }
                else
                {
                    mnuUnregisterUsers.Visible = false;
                    mnuKillUserProcess.Visible = false;
                    mnuSepUnlock.Visible = false;

                    mnuUnregisterUsers.Visible = false;
                    mnuSepClientManagement.Visible = false;

                    if (CP.T_pPackageType == 1)
                    {
                        // A purchased Standard Edition of package 1 hides the batch, EMI,
                        // incomplete, clearing, payee-group, query-report and payee-batch items.
                        // The incomplete-cheque items are set again from the preference on every
                        // menu-strip click. The query report and payee batch items have no code in
                        // this window that shows them again.
                        if (CP.T_pVersionType == (int)J_VersionType.Purchased)
                        {
                            if (CP.T_pEditionType == (int)J_EditionType.StandardEdition)
                            {
                                mnuBatchPrinting.Visible = false;
                                mnuPrintEMICheques.Visible = false;
                                mnuSepModifyChqCheque.Visible = false;

                                mnuEMIPrinting.Visible = false;
                                mnuBatchPrintingReport.Visible = false;
                                mnuSepBulkChequePrinting.Visible = false;

                                mnuIncompleteCheques.Visible = false;
                                mnuIncompleteUpdatedChequesIssueRegister.Visible = false;
                                mnuSepIncompleteUpdatedChequesIssueRegister.Visible = false;

                                mnuSepClearUnclearRegister.Visible = false;
                                mnuSepPayeeGroupChequeIssueRegister.Visible = false;

                                mnuSepRecordChequesCleared.Visible = false;
                                mnuRecordChequesCleared.Visible = false;
                                mnuClearUnclearRegister.Visible = false;
                                mnuSepClearUnclearRegister.Visible = false;

                                mnuPayeeGroup.Visible = false;
                                mnuSepPayeeDetails.Visible = false;
                                mnuPayeeGroupChequeIssueRegister.Visible = false;

                                mnuQueryReport.Visible = false;
                                mnuSepQryRpt.Visible = false;

                                mnuBatch.Visible = false;
                            }
                        }
                    }
                }

                // Recovery runs only if the temp print table exists and holds rows. The checks run
                // in a fixed order: incomplete cheques, then plain prints (EMI_ID 0, STACK_ID 0),
                // then stacked prints, then EMI prints. The first match redirects and returns, so
                // a table holding several kinds always resumes the earliest step in that order.
                if (dmlService.J_IsDatabaseObjectExist(CP.T_ptblTEMP_CHEQUE_PRINT))
                {
                    strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT;

                    if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                    {
                        //Check remaining Incomplete Cheques.
                        strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE INCOMPLETE_FLAG = " + (int)J_YesNo.Yes;

                        if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                        {
                            cmnService.J_UserMessage("Owing to abnormal shutdown/exit while working previously, the Step 2 of 'Printing of Incomplete Cheques' remains incomplete.You will be redirected to complete the remaining process.", MessageBoxIcon.Warning);

                            // The module name is stored in T_pLoadDefaultModule before the handler
                            // opens the form.
                            CP.T_pLoadDefaultModule = "INCOMPLETE CHEQUE";

                            // With blnMenuClicked set, the handler's leftover-rows branch is
                            // skipped and it goes on to open its form. At this point only the
                            // quick-links child is open, so CheckCloseMdiChildren returns true
                            // without asking the user.
                            blnMenuClicked = true;
                            mnuPrintManualIncompleteCheques_Click(sender, e);
                            blnMenuClicked = false;
                            return;
                        }

                        //Check remaining Cheques to be Excel or Printed.
                        strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID = " + 0 + " AND STACK_ID = " + 0 + " AND INCOMPLETE_FLAG = " + (int)J_YesNo.No;

                        if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                        {
                            cmnService.J_UserMessage("Owing to abnormal shutdown/exit while working previously, the Step 2 of 'Printing of Cheques' remains incomplete.You will be redirected to complete the remaining process.", MessageBoxIcon.Warning);

                            CP.T_pLoadDefaultModule = "CHEQUE PRINT";
                            
                            blnMenuClicked = true;
                            mnuPrintCheque_Click(sender, e);
                            blnMenuClicked = false;
                            return;
                        }

                        //Check remaining Excel or Cheque Print.
                        strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID = " + 0 + " AND STACK_ID > " + (int)J_Stack.No + " AND INCOMPLETE_FLAG = " + (int)J_YesNo.No;

                        // Stacked rows split by EXCEL_ID. For example, a row with EMI_ID 0,
                        // INCOMPLETE_FLAG No, STACK_ID above J_Stack.No and EXCEL_ID above
                        // J_Excel.No resumes Excel printing. The same row with EXCEL_ID not above
                        // J_Excel.No resumes batch printing.
                        if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                        {
                            //Check remaining Excel Print.
                            strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID = " + 0 + " AND STACK_ID > " + (int)J_Stack.No + " AND EXCEL_ID > " + (int)J_Excel.No + " AND INCOMPLETE_FLAG = " + (int)J_YesNo.No;

                            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                            {
                                cmnService.J_UserMessage("Owing to abnormal shutdown/exit while working previously, the Step 3 of 'Excel Printing' remains incomplete.You will be redirected to complete the remaining process.", MessageBoxIcon.Warning);

                                CP.T_pLoadDefaultModule = "BULK CHEQUE PRINT EXCEL";

                                blnMenuClicked = true;
                                mnuChequeBulkPrinting_Click(sender, e);
                                blnMenuClicked = false;
                                return;
                            }

                            cmnService.J_UserMessage("Owing to abnormal shutdown/exit while working previously, the Step 3 of 'Batch Printing' remains incomplete.You will be redirected to complete the remaining process.", MessageBoxIcon.Warning);

                            CP.T_pLoadDefaultModule = "BULK CHEQUE PRINT BATCH";

                            blnMenuClicked = true;
                            mnuBatchPrinting_Click(sender, e);
                            blnMenuClicked = false;
                            return;
                        }

                        //Check remaining EMI

                        strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID > 0 AND STACK_ID = " + (int)J_Stack.No + " AND INCOMPLETE_FLAG = " + (int)J_YesNo.No;

                        // Rows that match none of the four checks fall through. Load then
                        // continues as if no recovery were needed.
                        if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                        {
                            cmnService.J_UserMessage("Owing to abnormal shutdown/exit while working previously, the Step 3 of 'EMI Printing' remains incomplete.You will be redirected to complete the remaining process.", MessageBoxIcon.Warning);

                            CP.T_pLoadDefaultModule = "CHEQUE EMI PRINT";

                            blnMenuClicked = true;
                            mnuPrintEMICheques_Click(sender, e);
                            blnMenuClicked = false;
                            return;
                        }
                    }
                }

                // The server machine writes the serial to the server-info XML. A start that
                // redirected to a recovery module has already returned, so on that start this file
                // is not rewritten.
                if (CP.T_pClientServerMachine == 1)
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("SERIAL_NO", CP.T_pProductSerial);

                    XMLService objXml = new XMLService();
                    objXml.J_CreateXMLFile(ht,
                        Application.StartupPath + "/" + J_Var.J_pXmlServerInfoFileName);
                }
            }
            catch (Exception ex)
            {
                // Any exception in Load is shown as a message. The window stays open with whatever
                // set-up had finished before the failure.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        private void mdiChequePrinting_Activated(object sender, EventArgs e)
        {
            try
            {
                // Cleared on every activation, so a recovery call that failed before its reset
                // cannot leave the leftover-rows check switched off.
                blnMenuClicked = false;

                // The update-check worker is started only while T_pShowPopup is set. Once the check
                // has run the flag is clear, so later activations do not start it again.
                if (CP.T_pShowPopup)
                    bgWorker.RunWorkerAsync();

                // The designer already enables this timer. If RunWorkerAsync above throws because
                // the worker is still busy from an earlier activation, the empty catch swallows it
                // and this Start is skipped for that activation only.
                tmrConn.Start();
            }
            catch { }
        }
  
        private void stbMessage_MouseMove(object sender, MouseEventArgs e)
        {
        }

        #endregion Constructor and Form Events Ends.

        #region Menu Events

        private void mnuCompanyMaster_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new MstCompany(), this, "Company Master");
        }

        /// <summary>
        /// This handler shows the pattern most module handlers use. SameMenuClicked ignores the
        /// click when a child with the form name "MstBank" is already open, so the string must
        /// match that form's Name exactly. CheckCloseMdiChildren may then ask to close another
        /// module, and answering No opens nothing.
        /// </summary>
        private void mnuBankMaster_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("MstBank")) return;

            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new MstBank(), this, "Bank Master");
        }

        private void mnuAccountMaster_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new MstAccount(), this, "Account Master");
        }

        private void mnuPayeeMaster_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("MstPayee")) return;

            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new MstPayee(), this, "Payee Master");
        }

        private void mnuChequeDesign_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("MstChequeDesign")) return;

            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new MstChequeDesign(), this, "Cheque Design Template");
        }

        private void mnuAccountDetails_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("MstAccountDetails")) return;

            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new MstAccountDetails(), this, "Account Details");
        }

        /// <summary>
        /// The guard uses the name "MstAccountDetailsNew", while the window title is "Account
        /// Details".
        /// </summary>
        private void mnuAccountSetupNew_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("MstAccountDetailsNew")) return;

            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new MstAccountDetailsNew(), this, "Account Details");
        }

        private void mnuBatch_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("MstBatchCreation")) return;
            
            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new MstBatchCreation(), this, "Batch Creation");
        }

        private void mnuChequeBookEntry_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnChequeBookEntry")) return;
            
            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new TrnChequeBookEntry(), this, "Cheque Book Entry");
        }
        private void mnuChequePrint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The outcome is decided in order. With no cheque book, the user sees strMenuMessage. With
        /// leftover temp rows outside Load recovery, the click is redirected. Otherwise the current
        /// module is closed on request and Print Cheques opens. For example, a click while the temp
        /// table holds an incomplete row opens the incomplete-cheque form instead of this one.
        /// </summary>
        private void mnuPrintCheque_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnPrintCheque")) return;

            // This single-argument overload counts the rows of the named table. Zero means no
            // cheque book has been entered.
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if(dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, CP.T_ptblTEMP_CHEQUE_PRINT) > 0 && !blnMenuClicked)
            {
                // The redirect opens its form directly, without the CheckCloseMdiChildren prompt.
                LoadModuleLeftForConfirmation(dmlService.J_pCommand, sender, e);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new TrnPrintCheque(), this, "Print Cheques");
        }

        /// <summary>
        /// Public, and Load calls it directly to resume unfinished EMI printing.
        /// </summary>
        public void mnuPrintEMICheques_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnEMIChequePrinting")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (dmlService.J_ReturnNoOfRows(CP.T_ptblTEMP_CHEQUE_PRINT) > 0)
            {
                LoadModuleLeftForConfirmation(dmlService.J_pCommand, sender, e);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new TrnEMIChequePrinting(), this, "Printing of EMI Cheques");
        }

        private void mnuManualCheque_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnManualCheque")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, CP.T_ptblTEMP_CHEQUE_PRINT) > 0 && !blnMenuClicked)
            {
                LoadModuleLeftForConfirmation(dmlService.J_pCommand, sender, e);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new TrnManualCheque(), this, "Manual Cheques");
        }

        private void mnuCancellationOfCheque_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnCancellationOfCheques")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, CP.T_ptblTEMP_CHEQUE_PRINT) > 0 && !blnMenuClicked)
            {
                LoadModuleLeftForConfirmation(dmlService.J_pCommand, sender, e);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new TrnCancellationOfCheques(), this, "Cheque Cancel / Restore");
        }

        private void mnuModifyChequeNo_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnChangeChequeNo")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, CP.T_ptblTEMP_CHEQUE_PRINT) > 0 && !blnMenuClicked)
            {
                LoadModuleLeftForConfirmation(dmlService.J_pCommand, sender, e);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new TrnChangeChequeNo(), this, "Modify Cheque No.");
        }

        /// <summary>
        /// Public, and Load calls it directly to resume unfinished Excel printing.
        /// </summary>
        public void mnuChequeBulkPrinting_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnExcelBulkPrinting")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, CP.T_ptblTEMP_CHEQUE_PRINT) > 0 && !blnMenuClicked)
            {
                LoadModuleLeftForConfirmation(dmlService.J_pCommand, sender, e);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new TrnExcelBulkPrinting(), this, "Excel Bulk Printing");
        }

        /// <summary>
        /// Public, and Load calls it directly to resume unfinished batch printing.
        /// </summary>
        public void mnuBatchPrinting_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnBatchPrinting")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, CP.T_ptblTEMP_CHEQUE_PRINT) > 0 && !blnMenuClicked)
            {
                LoadModuleLeftForConfirmation(dmlService.J_pCommand, sender, e);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new TrnBatchPrinting(), this, "Batch Printing");
        }

        /// <summary>
        /// Public, and Load calls it directly to resume unfinished incomplete-cheque printing.
        /// </summary>
        public void mnuPrintManualIncompleteCheques_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnIncompleteCheque")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, CP.T_ptblTEMP_CHEQUE_PRINT) > 0 && !blnMenuClicked)
            {
                LoadModuleLeftForConfirmation(dmlService.J_pCommand, sender, e);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new TrnIncompleteCheque(), this, "Incomplete Cheques");
        }

        /// <summary>
        /// Does not check the temp table. It requires cheque-book rows whose CHEQUE_FLAG is
        /// Incomplete or Updated. For example, if cheque books exist but none is flagged, the user
        /// sees "There is no Incomplete Cheque to Update" and no form opens.
        /// </summary>
        private void mnuUpdationIncompleteCheques_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnUpdationIncompleteCheques")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if(dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL", " CHEQUE_FLAG IN (" + (int)J_ChequeFlag.Incomplete + "," + (int)J_ChequeFlag.Updated + ")") == 0)
            {
                cmnService.J_UserMessage("There is no Incomplete Cheque to Update");
            }
            else
            {
                if (CheckCloseMdiChildren())
                    cmnService.J_ShowChildForm(new TrnUpdationIncompleteCheques(), this, "Update Incomplete Cheques");
            }
        }

        /// <summary>
        /// The designer hides this item, and menuStrip_MouseClick shows it only when the Record
        /// Cheques Cleared preference is "Yes".
        /// </summary>
        private void mnuRecordChequesCleared_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnRecordChequesCleared")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, CP.T_ptblTEMP_CHEQUE_PRINT) > 0 && !blnMenuClicked)
            {
                LoadModuleLeftForConfirmation(dmlService.J_pCommand, sender, e);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new TrnRecordChequesCleared(), this, "Clearing of Cheques");
        }

        /// <summary>
        /// Runs on each click on the menu strip. It reloads setup, then sets three
        /// preference-driven item groups, then reapplies the package, admin and edition rules. Each
        /// preference is compared with the exact text "Yes", so any other value, including empty,
        /// hides its items.
        /// </summary>
        public void menuStrip_MouseClick(object sender, MouseEventArgs e)
        {
            ChequePrinting.GetSetup();

            // Shows or hides the incomplete-cheque submenu together with its issue-register report
            // and both separators.
            if (CP.T_pDisplayIncompleteCheque == "Yes")
            {
                mnuSepIncompleteCheque.Visible = true;
                mnuIncompleteCheques.Visible = true;

                mnuIncompleteUpdatedChequesIssueRegister.Visible = true;
                mnuSepIncompleteUpdatedChequesIssueRegister.Visible = true;
                menuStrip.Refresh();
            }
            else
            {
                mnuSepIncompleteCheque.Visible = false;
                mnuIncompleteCheques.Visible = false;

                mnuIncompleteUpdatedChequesIssueRegister.Visible = false;
                mnuSepIncompleteUpdatedChequesIssueRegister.Visible = false;
                menuStrip.Refresh();
            }

            // Shows or hides the clearing entry together with the cleared/uncleared listing and
            // both separators.
            if (CP.T_pRecordChequesCleared == "Yes")
            {
                mnuSepRecordChequesCleared.Visible = true;
                mnuRecordChequesCleared.Visible = true;

                mnuSepClearUnclearRegister.Visible = true;
                mnuClearUnclearRegister.Visible = true;
            }
            else
            {
                mnuSepRecordChequesCleared.Visible = false;
                mnuRecordChequesCleared.Visible = false;

                mnuSepClearUnclearRegister.Visible = false;
                mnuClearUnclearRegister.Visible = false;
            }

            // Shows or hides the payee-group master together with its issue register and
            // separator.
            if (CP.T_pEnablePayeeGroups == "Yes")
            {
                mnuPayeeGroup.Visible = true;
                mnuSepPayeeGroupChequeIssueRegister.Visible = true;
                mnuPayeeGroupChequeIssueRegister.Visible = true;
            }
            else
            {
                mnuPayeeGroup.Visible = false;
                mnuSepPayeeGroupChequeIssueRegister.Visible = false;
                mnuPayeeGroupChequeIssueRegister.Visible = false;
            }

            // This block matches the one in Load. It runs after the preference blocks above, so
            // its settings win wherever both touch an item.
            if (CP.T_pPackageType == 2)
            {
                if (!ChequePrinting.CheckAdminUser())
                {
                    mnuBackup.Enabled = false;
                    mnuRestore.Enabled = false;
                    mnuCompressDatabase.Enabled = false;
                    mnuUnregisterUsers.Enabled = false;
                }
                else
                {
                    mnuBackup.Enabled = true;
                    mnuRestore.Enabled = true;
                    mnuCompressDatabase.Enabled = true;
                    mnuUnregisterUsers.Enabled = true;
                }
            }
            else
            {
                mnuUnregisterUsers.Visible = false;
                mnuKillUserProcess.Visible = false;
                mnuSepUnlock.Visible = false;

                mnuUnregisterUsers.Visible = false;
                mnuSepClientManagement.Visible = false;

                // A purchased Standard Edition hides the clearing and payee-group items here even
                // after the preferences above turned them on. The incomplete-cheque items are not
                // in this list, so their preference still applies.
                if (CP.T_pVersionType == (int)J_VersionType.Purchased)
                {
                    if (CP.T_pEditionType == (int)J_EditionType.StandardEdition)
                    {
                        mnuBatchPrinting.Visible = false;
                        mnuPrintEMICheques.Visible = false;
                        mnuSepModifyChqCheque.Visible = false;

                        mnuEMIPrinting.Visible = false;
                        mnuBatchPrintingReport.Visible = false;
                        mnuSepBulkChequePrinting.Visible = false;

                        mnuSepRecordChequesCleared.Visible = false;
                        mnuRecordChequesCleared.Visible = false;
                        mnuClearUnclearRegister.Visible = false;
                        mnuSepClearUnclearRegister.Visible = false;

                        mnuPayeeGroup.Visible = false;
                        mnuSepPayeeDetails.Visible = false;
                        mnuPayeeGroupChequeIssueRegister.Visible = false;
                    }
                }
            }
 
        }

        /// <summary>
        /// The designer hides this item, and only the payee-group preference in
        /// menuStrip_MouseClick shows it.
        /// </summary>
        private void mnuPayeeGroup_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("MstPayeeGroups")) return;

            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new MstPayeeGroups(), this, "Payee Groups");
        }

        /// <summary>
        /// Report handlers open through J_ShowChildReportForm with J_Var.frmMain and a J_Reports
        /// value, without building a form here. Most of them skip SameMenuClicked and rely on the
        /// cheque-book check and CheckCloseMdiChildren alone.
        /// </summary>
        private void mnuChequeIssueRegister_Click(object sender, EventArgs e)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ChequeIssueRegister, "Cheque Issue Register");
        }

        private void mnuPayeeWiseChequeIssueRegister_Click(object sender, EventArgs e)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.PayeeWiseChequeIssueRegister, "Payee Cheque Issue Register");
        }

        private void mnuChequeBookWiseSummary_Click(object sender, EventArgs e)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ChequeBookWiseSummary, "Cheque Book Summary");
        }

        private void mnuListofCancelledCheques_Click(object sender, EventArgs e)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ListOfCancelledCheques, "List of Cancelled Cheques");
        }

        private void mnuListofManualCheques_Click(object sender, EventArgs e)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ListofManualCheques, "List of Manual Cheques");
        }

        private void mnuListofPostdatedCheques_Click(object sender, EventArgs e)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ListofPostdatedCheques, "List of Post Dated Cheques");
        }

        private void mnuChequeBookWiseDetail_Click(object sender, EventArgs e)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ChequeBookWiseDetail, "Cheque Book Detail");
        }

        /// <summary>
        /// Opens the query dialog as an ordinary child form under the name RptQueryReportDialog,
        /// the name the bulk-printing report handlers below test against.
        /// </summary>
        private void mnuQueryReport_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("RptQueryReportDialog")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new RptQueryReportDialog(), this, "Query Report");
        }

        private void mnuAccountDetailsList_Click(object sender, EventArgs e)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.AccountDetailsList, "Account Details List");
        }

        private void mnuPayeeDetailsList_Click(object sender, EventArgs e)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.PayeeList, "Payee Details List");
        }

        private void mnuPayeeBatchList_Click(object sender, EventArgs e)
        {

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.PayeeBatchList, "Payee Batch List");
        }

        private void mnuLogReport_Click(object sender, EventArgs e)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ExceptionReport, "Exception Report");
        }

        private void mnuListofChequesPrintedFromBatch_Click(object sender, EventArgs e)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ListBatchSummaryDetail, "Batch Report");
        }

        /// <summary>
        /// Ignored while a child named RptQueryReportDialog is open. Otherwise the same cheque-book
        /// check and close prompt apply.
        /// </summary>
        private void mnuBatchPrintingReport_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("RptQueryReportDialog")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.BulkBatchPrintingReport, "Batch Printing Report");
        }

        private void mnuEMIPrinting_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("RptQueryReportDialog")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.BulkEMIPrintingReport, "EMI Printing Report");
        }

        private void mnuExcelPrinting_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("RptQueryReportDialog")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.BulkExcelPrintingReport, "Excel Printing Report");
        }

        private void mnuIncompleteUpdatedChequesIssueRegister_Click(object sender, EventArgs e)
        {
            // Reached only when the incomplete-cheque preference is "Yes" and the item is visible.
            if (SameMenuClicked("RptQueryReportDialog")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ListofIncompleteCheques, "Incomplete / Update cheques - Issue Register");
        }

        private void mnuClearUnclearRegister_Click(object sender, EventArgs e)
        {
            // Reached only when the Record Cheques Cleared preference is "Yes" and the item is
            // visible.
            if (SameMenuClicked("RptQueryReportDialog")) return;

            if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_DETAIL") == 0)
            {
                cmnService.J_UserMessage(strMenuMessage);
            }
            else if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ChequeClearUnclearReport, "Cleared / Uncleared Cheque Listing");
        }

        private void mnupPayeeGroupChequeIssueRegister_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("RptQueryReportDialog")) return;

            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.PayeeGroupWiseChequeIssueRegister, "Payee Group wise Cheque Issue Register");
        }

        private void mnuBackup_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("SysBackup")) return;

            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new SysBackup(), this, "Backup");
        }

        /// <summary>
        /// The restore program must exist in the startup folder. If it is missing, nothing happens
        /// after the prompt. Otherwise the update worker is asked to stop, this window is closed
        /// and disposed, and the external program starts, so the database is not held open by this
        /// window during the restore.
        /// </summary>
        private void mnuRestore_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                if (cmnService.J_UserMessage("It is recommended to take a BACKUP before Restore. \n Proceed?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (File.Exists(Application.StartupPath + "/" + CP.T_pRestoreApplication))
                    {
                        if (bgWorker.IsBusy)
                            bgWorker.CancelAsync();

                        // Close runs the FormClosing handler, which asks the user; a close answered
                        // No leaves CP.MDIExit clear, this window running and nothing started.
                        this.Close();
                        if (!CP.MDIExit) return;
                        this.Dispose();

                        Process.Start(Application.StartupPath + "/" + CP.T_pRestoreApplication);
                    }
                }
                else return;
            }
        }

        /// <summary>
        /// Follows the same order as Restore. The user is warned, the worker is asked to stop, and
        /// Close runs the exit prompt. Only a confirmed close (CP.MDIExit set) disposes this window
        /// and starts the optimizer program from the startup folder.
        /// </summary>
        private void mnuCompressDatabase_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                if (cmnService.J_UserMessage("It is a good practice to Optimize your database for improved performance. Before doing this it is recommended that BACKUP of the database is taken. Proceed?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (File.Exists(Application.StartupPath + "/" + CP.T_pCompressDatabase))
                    {
                        if (bgWorker.IsBusy)
                            bgWorker.CancelAsync();

                        this.Close();
                        if (!CP.MDIExit) return;
                        this.Dispose();

                        Process.Start(Application.StartupPath + "/" + CP.T_pCompressDatabase);
                    }
                }
                else return;
            }
        }

        private void mnuSettings_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("SysSettings")) return;

            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new SysSettings(), this, "Preferences");
        }

        private void mnuPrintSetup_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("SysSetPrint")) return;

            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new SysSetPrint(), this, "Print Setup");
        }

        /// <summary>
        /// Enabled only for admin users in the network package, and hidden in the others.
        /// </summary>
        private void mnuUnregisterUsers_Click(object sender, EventArgs e)
        {
            if (SameMenuClicked("TrnClientManagement")) return;

            if (CheckCloseMdiChildren())
                cmnService.J_ShowChildForm(new TrnClientManagement(), this, "Client Management");
        }

        /// <summary>
        /// Asks once and then calls KillProcess. No module check runs first, so this can happen
        /// while a module is open.
        /// </summary>
        private void mnuKillUserProcess_Click(object sender, EventArgs e)
        {
            if (cmnService.J_UserMessage("This will unlock all the chequebook currently being used by all machines.\n Are you sure you want to start this process ??",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                ChequePrinting.KillProcess();
        }

        /// <summary>
        /// blnNoMessage is false for the whole call, so the Close below skips the exit prompt. It
        /// is set back to true at the end whether the user chose Yes or No.
        /// </summary>
        private void mnuUnregisterSoftware_Click(object sender, EventArgs e)
        {
            blnNoMessage = false;

            if (cmnService.J_UserMessage("Proceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The current user's key tree for this company and package is deleted only when it
                // can be opened. A missing key skips the delete, and the window still closes.
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(CP.T_pCompanyName + "\\" + CP.T_pPackageName);

                if (rk != null)
                {
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(CP.T_pCompanyName + "\\" + CP.T_pPackageName);
                }

                this.Close();
            }

            blnNoMessage = true;
            
        }

        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes every child except the quick-links form. The designer hides the Windows menu that
        /// holds this item.
        /// </summary>
        private void mnuCloseAll_Click(object sender, EventArgs e)
        {
            foreach (Form mdiChild in this.MdiChildren)
            {
                if (mdiChild.Name != "MstQuickLinks")
                    mdiChild.Close();
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            try
            {

                // The bool overload asks and sets CP.MDIExit first. When Close then raises
                // FormClosing, that handler sees MDIExit and returns at once, so the user is asked
                // only once.
                if (mdiChequePrinting_FormClosing())
                {
                    if (bgWorker.IsBusy)
                        bgWorker.CancelAsync();
                    
                    this.Close();
                    this.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// A close that has already been confirmed (MDIExit true) passes straight through. Any
        /// other close, such as the title-bar button, asks through the bool overload, and answering
        /// No sets e.Cancel to keep the window open.
        /// </summary>
        private void mdiChequePrinting_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (CP.MDIExit) return;

                if (mdiChequePrinting_FormClosing())
                {
                    if (bgWorker.IsBusy)
                        bgWorker.CancelAsync();

                    e.Cancel = false;
                    this.Close();
                    this.Dispose();
                }
                else
                    e.Cancel = true;
            }
            catch { }
        }

        private void mnuHUserManual_Click(object sender, EventArgs e)
        {
          }

        private void sbBranchName_MouseMove(object sender, MouseEventArgs e)
        {
            // This overload returns the configured database path through its out parameter, and
            // the path is shown in the connected tooltip.
            string strConfigFilePath = "";

            ChequePrinting.GetDatabasePathExists(out strConfigFilePath);

            // The Tag holds whichever image name tmrConn_Tick last set, so the tooltip follows the
            // icon.
            if (sbBranchName.Tag.ToString() == strDatabaseConnectedImage.ToString())
                sbBranchName.ToolTipText = "Database Connected at " + strConfigFilePath;
            else if (sbBranchName.Tag.ToString() == strDatabaseNotConnectedImage)
                sbBranchName.ToolTipText = "Database Not Connected";
        }

        private void sbBranchName_MouseLeave(object sender, EventArgs e)
        {
        }
        
        #endregion Menu Events Ends.

        private void LoadToolTips()
        {
        }

        /// <summary>
        /// Disposes the first child named SysPopup and returns false. If no such child is open, it
        /// returns true.
        /// </summary>
        private bool T_CheckPopUp()
        {
            foreach (Form mdiChild in this.MdiChildren)
            {
                if (mdiChild.Name == "SysPopup")
                {
                    mdiChild.Dispose();
                    return false;
                }
            }

            return true;
        }

        #region Functions for Form Maintenance.

        //To check is any form already apended then you cannot click on menu.
        private bool CheckMdiChildren()
        {
            // frm is a plain Form used only for its type. Any child except the quick links whose
            // type is not exactly Form counts as an open module. For example, an open
            // TrnPrintCheque triggers the warning and returns false.
            Form frm = new Form();
            foreach (Form mdiChild in this.MdiChildren)
            {
                if (mdiChild.Name == "MstQuickLinks") continue;
                else if (mdiChild.GetType() != frm.GetType())
                {
                    cmnService.J_UserMessage("Exit from the current module to open a new one !!!", MessageBoxIcon.Warning);
                    return false;
                }
            }
    
            return true;
        }

        //To check is any form already appended, if so then close it.
        private bool CheckCloseMdiChildren()
        {
            // Only the first module child found is handled. Yes closes and disposes it and returns
            // true. No returns false, so the caller opens nothing. With only the quick links open,
            // it returns true without asking.
            Form frm = new Form();
            foreach (Form mdiChild in this.MdiChildren)
            {
                if (mdiChild.Name == "MstQuickLinks") continue;
                else if (mdiChild.GetType() != frm.GetType())
                {
                    if (cmnService.J_UserMessage("Do you want to exit the current module and load the selected module??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        mdiChild.Close();
                        mdiChild.Dispose();

                        return true;
                    }

                    return false;
                }
            }

            return true;
        }

        //To check is any form already opened , THEN you CANNOT open the same form.
        private bool SameMenuClicked(string Form)
        {
            // True when any child's Name equals the given text. The comparison is exact and
            // case-sensitive, so "TrnPrintCheque" and "trnprintcheque" do not match.
            Form frm = new Form();
            foreach (Form mdiChild in this.MdiChildren)
            {
                if (mdiChild.Name == Form)
                    return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Returns the same value it stores in CP.MDIExit. Both exit paths first free the
        /// cheque-book entries in the network package. The prompt is skipped only while
        /// blnNoMessage is false.
        /// </summary>
        private bool mdiChequePrinting_FormClosing()
        {
            // Cancellation is only requested here. The worker may still finish and run its
            // completion handler afterward.
            if (bgWorker.IsBusy)
            {
                bgWorker.CancelAsync();
            }

            if (!blnNoMessage)
            {
                if (CP.T_pPackageType == 2)
                {
                    ChequePrinting.FreeChequeBookEntry();
                }

                CP.MDIExit = true;
                return true;
            }
            else
            {
                if (cmnService.J_UserMessage("Are you sure to exit from application ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (CP.T_pPackageType == 2)
                    {
                            ChequePrinting.FreeChequeBookEntry();
                    }

                    CP.MDIExit = true;
                    return true;
                }
                else
                {
                    CP.MDIExit = false;
                    return false;
                }
            }
        }

        private void mnuCalculator_Click(object sender, EventArgs e)
        {
            //Check for the file; calc.exe
            if (File.Exists(Application.StartupPath + "/calc.exe")) Process.Start(Application.StartupPath + "/calc.exe");
        }
        #region For Web Links

        private void sbText_Click(object sender, EventArgs e)
        {
            // Process.Start passes the label text to the shell, which opens it with the default
            // handler for that kind of text.
            Process.Start(sbText.Text);
        }

        private void sbLTD_Click(object sender, EventArgs e)
        {
            // The "mailto:" prefix makes the shell open the default mail program addressed to the
            // label text.
            Process.Start("mailto:" + sbLTD.Text);
        }

        #endregion For Web Links

        /// <summary>
        /// Repeats Load's recovery order, but opens the matching form directly with
        /// J_ShowChildForm, skipping SameMenuClicked and CheckCloseMdiChildren. If none of the four
        /// checks matches, it returns without opening anything, and the calling handler does not go
        /// on to open the module that was clicked.
        /// </summary>
        public void LoadModuleLeftForConfirmation(IDbCommand Command, object sender, EventArgs e)
        {
            strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE INCOMPLETE_FLAG = " + (int)J_YesNo.Yes;

            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL))) > 0)
            {
                cmnService.J_UserMessage("Owing to abnormal shutdown/exit while working previously, the Step 2 of 'Printing of Incomplete Cheques' remains incomplete.You will be redirected to complete the remaining process.", MessageBoxIcon.Warning);

                CP.T_pLoadDefaultModule = "INCOMPLETE CHEQUE";
                cmnService.J_ShowChildForm(new TrnIncompleteCheque(), this, "Incomplete Cheques");
                return;
            }

            //Check remaining Cheques to be Excel or Printed.

            strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID = " + 0 + " AND STACK_ID = " + 0 + " AND INCOMPLETE_FLAG = " + (int)J_YesNo.No;

            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)))>0)
            {
                cmnService.J_UserMessage("Owing to abnormal shutdown/exit while working previously, the Step 2 of 'Printing of Cheques' remains incomplete.You will be redirected to complete the remaining process.", MessageBoxIcon.Warning);

                CP.T_pLoadDefaultModule = "CHEQUE PRINT";
                cmnService.J_ShowChildForm(new TrnPrintCheque(), this, "Printing of Cheques");
                return;
            }

            //Check remaining Excel or Cheque Print.
            strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID = " + 0 + " AND STACK_ID > " + (int)J_Stack.No + " AND INCOMPLETE_FLAG = " + (int)J_YesNo.No;

            // For example, a row with EMI_ID 0, INCOMPLETE_FLAG No, STACK_ID above J_Stack.No and
            // EXCEL_ID not above J_Excel.No opens Batch Printing. Exactly one of the two stacked
            // forms opens in this branch.
            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL))) > 0)
            {
                //Check remaining Excel Print.
                strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID = " + 0 + " AND STACK_ID > " + (int)J_Stack.No + " AND EXCEL_ID > " + (int)J_Excel.No + " AND INCOMPLETE_FLAG = " + (int)J_YesNo.No;

                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL))) > 0)
                {
                    cmnService.J_UserMessage("Owing to abnormal shutdown/exit while working previously, the Step 3 of 'Excel Printing' remains incomplete.You will be redirected to complete the remaining process.", MessageBoxIcon.Warning);

                    CP.T_pLoadDefaultModule = "BULK CHEQUE PRINT EXCEL";
                    cmnService.J_ShowChildForm(new TrnExcelBulkPrinting(), this, "Excel Bulk Printing");
                }
                else
                {
                    cmnService.J_UserMessage("Owing to abnormal shutdown/exit while working previously, the Step 3 of 'Batch Printing' remains incomplete.You will be redirected to complete the remaining process.", MessageBoxIcon.Warning);

                    CP.T_pLoadDefaultModule = "BULK CHEQUE PRINT BATCH";
                    cmnService.J_ShowChildForm(new TrnBatchPrinting(), this, "Batch Printing");
                }
                return;
            }

            //Check remaining EMI

            strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID > 0 AND STACK_ID = " + (int)J_Stack.No + " AND INCOMPLETE_FLAG = " + (int)J_YesNo.No;

            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
            {
                cmnService.J_UserMessage("Owing to abnormal shutdown/exit while working previously, the Step 3 of 'EMI Printing' remains incomplete.You will be redirected to complete the remaining process.", MessageBoxIcon.Warning);

                CP.T_pLoadDefaultModule = "CHEQUE EMI PRINT";

                cmnService.J_ShowChildForm(new TrnEMIChequePrinting(), this, "Printing of EMI Cheques");
            }
        }

        private void mnuUpdateNow_Click(object sender, EventArgs e)
        {
            //Check is there any other form open.
            if (!CheckMdiChildren()) return;

            // Purchased copies stop here with a message, so the steps below run only for trial or
            // evaluation versions.
            if (CP.T_pVersionType == (int)DGControl.J_VersionType.Purchased)
            {
                cmnService.J_UserMessage("Not available in this version");
                return;
            }

            if (cmnService.J_UserMessage("For updating of " + CP.T_pPackageName + " software, the application will be closed and the update application will check for new updates\n and accordingly will synchronise " + CP.T_pPackageName + " to the latest version.\n\n Do you want to proceed?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only an admin user makes a database copy before updating. Other users go
                // straight to the marker file and the updater.
                if (ChequePrinting.CheckAdminUser())
                {
                    System.Threading.Thread.Sleep(1000);

                    //Copy the Database to a different location.
                    string strBackupFileName = J_Var.J_pMsAccessDatabaseName.Substring(0, 6) + "-" + string.Format("{0:yyyyMMdd}", DateTime.Now.Date) + "-" + string.Format("{0:HHmmss}", DateTime.Now) + ".MDB";

                    strSQL = "INSERT INTO TRN_BACKUP (" +
                    "            BACKUP_DATE, " +
                    "            BACKUP_TIME, " +
                    "            BACKUP_PATH, " +
                    "            BACKUP_FILE_NAME, " +
                    "            BACKUP_NOTES) VALUES (" +
                    "            " + cmnService.J_DateOperator() + string.Format("{0:MM/dd/yyyy}", DateTime.Now.Date) + cmnService.J_DateOperator() + ", " +
                    "           '" + string.Format("{0:hh\\:mm\\:ss}", DateTime.Now.TimeOfDay) + "', " +
                    "           '" + Application.StartupPath.Replace("'", "''") + "', " +
                    "           '" + strBackupFileName.Replace("'", "''") + "', " +
                    "           'DURING UPDATION')";

                    // If the backup row cannot be written, the method returns before copying the
                    // file or starting the updater.
                    if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL)) return;

                    // The copy goes to the startup folder and overwrites any file with the same
                    // name.
                    File.Copy(Path.Combine(Application.StartupPath, J_Var.J_pMsAccessDatabaseName),
                        Path.Combine(Application.StartupPath, strBackupFileName), true);
                }

                // An evaluation version makes sure the marker file named TRIAL exists in the
                // startup folder. Every other version removes it.
                string strFilePath = "TRIAL";

                if (CP.T_pVersionType == (int)DGControl.J_VersionType.Evalutation) //Evaluation.
                {
                    if (!File.Exists(Path.Combine(Application.StartupPath, strFilePath)))
                        File.Create(Path.Combine(Application.StartupPath, strFilePath));
                }
                else
                {
                    if (File.Exists(Path.Combine(Application.StartupPath, strFilePath)))
                        File.Delete(Path.Combine(Application.StartupPath, strFilePath));
                }
                //Open the update application.

                if (File.Exists(Application.StartupPath + "/" + CP.T_pLoadBeforeUpdaterApplication))
                {
                    // MDIExit is set before Close, so the FormClosing handler returns without
                    // prompting. If the updater program is missing, the window stays open,
                    // although a backup may already have been made.
                    CP.MDIExit = true;

                    if (bgWorker.IsBusy)
                        bgWorker.CancelAsync();

                    this.Close();
                    this.Dispose();

                    Process.Start(Application.StartupPath + "/" + CP.T_pLoadBeforeUpdaterApplication);
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Runs off the UI thread. A found update leaves T_pShowPopup set for the popup; every other
        /// path clears it, including failures, so the check runs at most once per session unless
        /// something else sets the flag again.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Without internet the flag is cleared further down, so no popup appears.
                if (ChequePrinting.T_CheckInternetConnectivty())
                {
                    FileVersionInfo myFile = FileVersionInfo.GetVersionInfo(
                        Path.Combine(Application.StartupPath, J_Var.J_pProjectName + ".EXE"));

                    double result = Convert.ToDouble(myFile.FileMajorPart + "." + myFile.FileMinorPart);
                    string strMessage = "";
                    bool blnShowUpdateMessage = true;

                    // Purchased copies send the serial, the disk signature, the version and the
                    // country type to the registration service. Only a true answer returns early,
                    // which leaves the flag set so the popup shows.
                    if (CP.T_pVersionType == (int)J_VersionType.Purchased)
                    {
                        string strSerialNo = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + CP.T_pPackageName,
                                                T_RegistrationInfo.Serial_No.ToString());

                        //Get the Harddisk Serial No to be passed to the function.
                        string strHardDiskSignatureID = ChequePrinting.GetHardDiskSignatureId();

                        if(ChequePrinting.T_CheckServerVeldaRa())
                        {
                            WbSrvcVeldaRa.ServiceRegistration objRegistration = new WbSrvcVeldaRa.ServiceRegistration();
                            if (objRegistration.Is_Allowed_for_Updation(
                                            strSerialNo,
                                            strHardDiskSignatureID,
                                            result,
                                            CP.T_pCountryVersionType,
                                            out strMessage,
                                            out blnShowUpdateMessage))
                            {
                                return;
                            }
                        }
                    }
                    else if (CP.T_pVersionType == (int)J_VersionType.Evalutation)
                    {
                        // For evaluation copies, merely reaching the server leaves the flag set by
                        // returning here.
                        if(ChequePrinting.T_CheckServerVeldaRa())
                            return;
                    }

                    CP.T_pShowPopup = false;
                }
                CP.T_pShowPopup = false;
            }
            catch 
            {
                CP.T_pShowPopup = false;
            }
        }

        /// <summary>
        /// The popup appears only if T_pShowPopup is still true when the worker finishes; it is
        /// then cleared, so later activations do not check again.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (CP.T_pShowPopup)
            {
                CP.T_pShowPopup = false;
                // SysPopup is shown as a non-modal window, without an MDI parent being set here.
                SysPopup frmMain = new SysPopup();
                frmMain.Show();
            }
        }

        /// <summary>
        /// The designer enables this timer without setting an Interval, so it ticks at the Windows
        /// Forms default of 100 ms and checks the database path on every tick.
        /// </summary>
        private void tmrConn_Tick(object sender, EventArgs e)
        {
            if (ChequePrinting.GetDatabasePathExists())
            {
                if (File.Exists(Path.Combine(Application.StartupPath, strDatabaseConnectedImage))) sbBranchName.Image = new Bitmap(Path.Combine(Application.StartupPath, strDatabaseConnectedImage));
                sbBranchName.Tag = strDatabaseConnectedImage;

                // Re-arms the disconnect dialog while connected, so each new loss of connection
                // shows it once.
                CP.T_pServerDisconnectedMessage = true;
            }
            else
            {
                if (File.Exists(Path.Combine(Application.StartupPath, strDatabaseNotConnectedImage))) sbBranchName.Image = new Bitmap(Path.Combine(Application.StartupPath, strDatabaseNotConnectedImage));
                sbBranchName.Tag = strDatabaseNotConnectedImage;

                if (CP.T_pServerDisconnectedMessage)
                {
                    // The flag is cleared before ShowDialog. Ticks that arrive while the modal
                    // dialog is open therefore find it false and do not open a second one.
                    CP.T_pServerDisconnectedMessage = false;
                    SysServerDisconnected frmMain = new SysServerDisconnected();
                    frmMain.StartPosition = FormStartPosition.CenterScreen;
                    frmMain.ShowDialog();
                }
            }
        }
    }
}
