/*
 * Lets the user pick one of six cheque positions (left or right, by top, centre or bottom) on a
 * test page, and stores the choice as two integer codes, PAGE_FEEDER_LR and PAGE_FEEDER_TCB, in
 * MST_SETUP. On load, the stored codes are read back as words through SQL CASE expressions and the
 * matching radio button is checked. On save, the checked button is turned back into the two enum
 * integers and written with an UPDATE. On network packages, both the read and the write can be
 * limited to this machine's row by MACHINE_ID. The test print hands Cheque.doc from the startup
 * folder to the shell's PrintTo verb for the chosen printer.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ChequePrinting.Classes;
using ChequePrinting.FormGen;
using ChequePrinting.FormRpt;
using ZALVINOR.VB;

namespace ChequePrinting.FormSys
{
    public partial class SysSetPrint : GenForm
    {
        #region User-defined variables
        /// <summary>
        /// strSQL is shared: load builds the SELECT in it, and save overwrites it with the UPDATE.
        /// </summary>
        string strSQL, strFolderPath = "";
        string strPassword;

        /// <summary>
        /// Used for both the read and the update, and disposed in BtnExit_Click, so it can't be
        /// used after the form exits.
        /// </summary>
        DMLService dmlService = new DMLService();
        DateService dtService = new DateService();
        CommonService cmnService = new CommonService();
        CP ChequePrinting = new CP();
        RptDialog RptDialog = new RptDialog();
        JVBCommon mainVB = new JVBCommon();
        ToolTip tllTip = new ToolTip();
        #endregion

        #region Initialisation
        public SysSetPrint()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        #region Form Events

        private void SysSettings_Load(object sender, EventArgs e)
        {
            lblTitle.Text = "Print Setup";

            ChequePrinting.GetSetup();

            IDataReader RdrSetup = null;
            // Each row pairs a condition on the stored integer with the label it becomes in the
            // query result. The loop below compares the column to these exact labels
            // ("Left"/"Right", "Top"/"Centre"/"Bottom"), so the labels and those string checks
            // must change together.
            string[,] strLRSelection = {
                                        {"PAGE_FEEDER_LR = " + ((int)CP.ePageFeederLR.Left).ToString(), "T", "Left", "T"},
                                        {"PAGE_FEEDER_LR = " + ((int)CP.ePageFeederLR.Right).ToString(), "T", "Right", "T"},
                                      };
            string[,] strTCBSelection = {
                                        {"PAGE_FEEDER_TCB = " + ((int)CP.ePageFeederTCB.Top).ToString(), "T", "Top", "T"},
                                        {"PAGE_FEEDER_TCB = " + ((int)CP.ePageFeederTCB.Centre).ToString(), "T", "Centre", "T"},
                                        {"PAGE_FEEDER_TCB = " + ((int)CP.ePageFeederTCB.Bottom).ToString(), "T", "Bottom", "T"}
                                    };
            string mReg = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + CP.T_pPackageName, T_RegistrationInfo.Serial_No.ToString());
            if (CP.T_pClientServerMachine == (int)CP.eClientServerMachine.Server) mReg = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + CP.T_pPackageName, T_RegistrationInfo.Licensee_Name.ToString());
            strSQL = "SELECT MACHINE_ID," +
                    "            " + cmnService.J_SQLDBFormat(strLRSelection, J_SQLColFormat.Case_End) + "  AS PAGE_FEEDER_LR," +
                    "            " + cmnService.J_SQLDBFormat(strTCBSelection, J_SQLColFormat.Case_End) + " AS PAGE_FEEDER_TCB" +
                    "      FROM   MST_SETUP ";
            // The filter is added only for a network package with a positive machine id. Otherwise
            // every MST_SETUP row is read.
            if (CP.T_pPackageType == (int)CP.ePackageType.Network)
            {
                if (CP.T_pMACHINE_ID > 0)
                {
                    strSQL = strSQL + "WHERE MACHINE_ID = " + CP.T_pMACHINE_ID + " ";
                }
            }

            RdrSetup = dmlService.J_ExecSqlReturnReader(strSQL);
            // If no reader comes back, the radio button checked in the designer (right-centre)
            // stays selected.
            if (RdrSetup == null) return;
            // Each row checks one button, and the buttons share one group box, so with several
            // rows the last matching row wins. A row whose labels match none of the six pairs
            // changes nothing.
            while (RdrSetup.Read())
            {
                if ((Convert.ToString(RdrSetup["PAGE_FEEDER_LR"]) == "Left") && (Convert.ToString(RdrSetup["PAGE_FEEDER_TCB"]) == "Top"))
                {
                    rbnLeftTop.Checked = true;
                    continue;
                }
                if ((Convert.ToString(RdrSetup["PAGE_FEEDER_LR"]) == "Left") && (Convert.ToString(RdrSetup["PAGE_FEEDER_TCB"]) == "Centre"))
                {
                    rbnLeftCentre.Checked = true;
                    continue;
                }
                if ((Convert.ToString(RdrSetup["PAGE_FEEDER_LR"]) == "Left") && (Convert.ToString(RdrSetup["PAGE_FEEDER_TCB"]) == "Bottom"))
                {
                    rbnLeftBottom.Checked = true;
                    continue;
                }
                if ((Convert.ToString(RdrSetup["PAGE_FEEDER_LR"]) == "Right") && (Convert.ToString(RdrSetup["PAGE_FEEDER_TCB"]) == "Top"))
                {
                    rbnRightTop.Checked = true;
                    continue;
                }
                if ((Convert.ToString(RdrSetup["PAGE_FEEDER_LR"]) == "Right") && (Convert.ToString(RdrSetup["PAGE_FEEDER_TCB"]) == "Centre"))
                {
                    rbnRightCentre.Checked = true;
                    continue;
                }
                if ((Convert.ToString(RdrSetup["PAGE_FEEDER_LR"]) == "Right") && (Convert.ToString(RdrSetup["PAGE_FEEDER_TCB"]) == "Bottom"))
                {
                    rbnRightBottom.Checked = true;
                    continue;
                }

            }
            RdrSetup.Close();
            RdrSetup.Dispose();
        }

        /// <summary>
        /// Also called by a successful save, so saving closes the form.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            dmlService.Dispose();
            this.Close();
            this.Dispose();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // If no radio button is checked, both codes stay 0 and are written as they are.
            int mLeftRight = 0, mTCB = 0;
            string strSetupMachineWise = "";
            try
            {
                // Answering No leaves the database untouched.
                if (cmnService.J_UserMessage("Proceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                //*********************For Network Client*************************//
                if (CP.T_pPackageType == (int)CP.ePackageType.Network)
                {
                    // Only a network client is asked whether to apply the setup to every machine,
                    // with No as the default button. A network server always gets "False", and a
                    // non-network package leaves the flag empty.
                    if (CP.T_pClientServerMachine == (int)CP.eClientServerMachine.Client)
                    {
                        if (cmnService.J_UserMessage("Do you want to save the selected Print Setup for all machines ??", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) strSetupMachineWise = "False";
                        else strSetupMachineWise = "True";
                    }
                    else strSetupMachineWise = "False";
                }
                //**********************************************************************************************************************//
                if (rbnLeftTop.Checked == true)
                {
                    mLeftRight = (int)CP.ePageFeederLR.Left;
                    mTCB = (int)CP.ePageFeederTCB.Top;
                }
                else if (rbnLeftCentre.Checked == true)
                {
                    mLeftRight = (int)CP.ePageFeederLR.Left;
                    mTCB = (int)CP.ePageFeederTCB.Centre;
                }
                else if (rbnLeftBottom.Checked == true)
                {
                    mLeftRight = (int)CP.ePageFeederLR.Left;
                    mTCB = (int)CP.ePageFeederTCB.Bottom;
                }
                else if (rbnRightTop.Checked == true)
                {
                    mLeftRight = (int)CP.ePageFeederLR.Right;
                    mTCB = (int)CP.ePageFeederTCB.Top;
                }
                else if (rbnRightCentre.Checked == true)
                {
                    mLeftRight = (int)CP.ePageFeederLR.Right;
                    mTCB = (int)CP.ePageFeederTCB.Centre;
                }
                else if (rbnRightBottom.Checked == true)
                {
                    mLeftRight = (int)CP.ePageFeederLR.Right;
                    mTCB = (int)CP.ePageFeederTCB.Bottom;
                }
                // mReg is not used by the UPDATE below.
                string mReg = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + CP.T_pPackageName, T_RegistrationInfo.Serial_No.ToString());
                if (CP.T_pClientServerMachine == (int)CP.eClientServerMachine.Server) mReg = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + CP.T_pPackageName, T_RegistrationInfo.Licensee_Name.ToString());
                strSQL = "UPDATE MST_SETUP SET    PAGE_FEEDER_LR  = " + mLeftRight +
                        ",       PAGE_FEEDER_TCB = " + mTCB + " ";
                // The WHERE clause is added only for a network package with a positive machine id
                // and the flag "False". Example: a client with machine id 3 answers No, which
                // gives "UPDATE MST_SETUP SET PAGE_FEEDER_LR = <LR code>, PAGE_FEEDER_TCB = <TCB
                // code> WHERE MACHINE_ID = 3". Answering Yes, or running a non-network package,
                // updates every row.
                if (CP.T_pPackageType == (int)CP.ePackageType.Network)
                {
                    if (CP.T_pMACHINE_ID > 0)
                    {
                        if (strSetupMachineWise == "False")
                        {
                            strSQL = strSQL + "WHERE MACHINE_ID = " + CP.T_pMACHINE_ID + " ";
                        }
                    }
                }
                // On failure the form stays open so the user can retry. On success it closes.
                if (!dmlService.J_ExecSql(strSQL)) return;
                BtnExit_Click(sender, e);
            }
            catch (Exception Ex)
            {
                // Any exception in the save path rolls back through the same service before the
                // message is shown.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(Ex.Message);
            }
        }




        private void btnTestPrint_Click(object sender, EventArgs e)
        {
            ReportClass Report;
            try
            {
                // A new dialog is created on each click and hides the field of the same name. Its
                // PrinterSettings give the printer name whether or not the dialog was shown.
                RptDialog RptDialog = new RptDialog();
                // The dialog appears only when the setup value is exactly "Yes", and Cancel stops
                // the print.
                if (CP.T_pSHOW_PRINT_DIALOG == "Yes")
                {
                    if (RptDialog.prntDialog.ShowDialog() == DialogResult.Cancel) return;
                }

                // Cheque.doc is expected in the application's startup folder and is printed by the
                // application the shell associates with it.
                ProcessStartInfo info = new ProcessStartInfo(Path.Combine(Application.StartupPath, "Cheque.doc"));
                info.Verb = "PrintTo";
                // The printer name is wrapped in quotes so that a name with spaces reaches the
                // PrintTo verb as one argument.
                info.Arguments = "\"" + RptDialog.prntDialog.PrinterSettings.PrinterName + "\"";
                info.CreateNoWindow = true;
                info.WindowStyle = ProcessWindowStyle.Hidden;
                System.Diagnostics.Process.Start(info);
            }
            catch (Exception Ex)
            {
                this.Cursor = Cursors.Default;
                // Any error text containing "CRYSTALDECISIONS", in any case, is replaced by the
                // package's Crystal-not-found message. Other errors show their own text.
                if (Ex.Message.ToUpper().Contains("CRYSTALDECISIONS")) cmnService.J_UserMessage(CP.T_pCrystalNotFoundMessage);
                else cmnService.J_UserMessage(Ex.Message);
            }
        }


        #endregion
        #region Controls Events
        /// <summary>
        /// Turns Enter (character 13) into a Tab key press, so focus moves to the next control.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13) SendKeys.Send("{tab}");
        }

        #endregion
        #endregion

        #region Methods
        private void ClearControls()
        {
            ErrProvider.Clear();
        }
        #endregion



        /// <summary>
        /// Intended for a PrintPage event: it loads an image from the startup folder and draws it
        /// at the page's top-left corner (0, 0) at its own size.
        /// </summary>
        private void pqr(Object o, PrintPageEventArgs e)
        {
            System.Drawing.Image oImage = System.Drawing.Image.FromFile(Path.Combine(Application.StartupPath, "HSBC.jpg"));
            Point oPoint = new Point(0, 0);
            e.Graphics.DrawImage(oImage, oPoint);
        }
    }
}
