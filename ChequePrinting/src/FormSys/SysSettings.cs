/*
 * Shows and saves the program's preferences stored in the MST_SETUP table, using combo boxes, text
 * boxes and check boxes, with live sample labels that preview the chosen formats. SysSettings_Load
 * calls ClearControls to fill every combo's item list, then runs a SELECT in which each stored 0/1
 * flag is turned into a display word through a mapping table, and copies each column into its
 * control. BtnSave_Click checks the inputs, turns the display words back into 0/1 and writes them
 * with UPDATE statements inside one transaction. The password is kept in the strPassword field,
 * which is shared by Load, the Set Password check box, the Apply button and Save. Combo item
 * strings, mapping-table words and the literals tested in the handlers must match exactly, because
 * every setting is matched by its text.
 */
using System;
using System.Management;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using ChequePrinting.FormGen;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace ChequePrinting.FormSys
{
	/// <summary>
	/// Derives from GenForm and reuses controls inherited from it (BtnSave, BtnExit, BtnRefresh,
	/// BtnCancel, pnlControls, lblTitle, ErrProvider), which InitializeComponent repositions, hides
	/// or wires to handlers in this class.
	/// </summary>
	public class SysSettings : ChequePrinting.FormGen.GenForm
	{
		#region  Auto Generated Variables 
		
		/// <summary>
		/// Scratch buffer for SQL text shared by Load, ClearControls, BtnSave_Click and
		/// btnSavePassword_Click; each of them overwrites it, so its value only means something
		/// right after it is assigned.
		/// </summary>
		private string strSQL;
		private string strFolderPath = "";

        /// <summary>
        /// Runs every query and statement on this form and owns the transaction opened in
        /// BtnSave_Click; BtnExit_Click disposes it, so no database call may follow an exit.
        /// </summary>
        Classes.DMLService dmlService = new Classes.DMLService();
        Classes.DateService dtService = new Classes.DateService();
        Classes.CommonService cmnService = new Classes.CommonService();
		/// <summary>
		/// Inside this class the simple name ChequePrinting resolves to this field rather than to
		/// the namespace, so calls such as ChequePrinting.GetSetup() go through this instance,
		/// while static members are reached as Classes.CP.
		/// </summary>
		Classes.CP ChequePrinting = new Classes.CP();
        FormRpt.RptDialog RptDialog = new FormRpt.RptDialog();
        /// <summary>
        /// Supplies gTextBoxValidation, which the KeyPress handlers of the two numeric text boxes
        /// use to accept or reject each typed character.
        /// </summary>
        JAYA.VB.JVBCommon mainVB = new JAYA.VB.JVBCommon();
        
		
		/// <summary>
		/// Holds the password as read from the PASSWORD1 column; an empty string means no password
		/// is set. The check box handler clears it, Apply sets it, and BtnSave_Click writes
		/// whatever it holds at that moment.
		/// </summary>
		private string strPassword;
		private System.Windows.Forms.GroupBox grpPrinting;
		private System.Windows.Forms.ComboBox cmbOrientation;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.ComboBox cmbStyle;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmbFontSize;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbFont;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox Sample;
		private System.Windows.Forms.Label lblTextSample;
		private System.Windows.Forms.GroupBox grpEntryOptions;
		private System.Windows.Forms.ComboBox cmbDoubleEntry;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbPrecedeAmount;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cmbCommaSeparatedAmount;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cmbInWordsCase;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox grpSample2;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.GroupBox grpSample1;
		private System.Windows.Forms.Label lblInWords;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtChequesDisplayed;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cmbPayeeNameAllCaps;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.GroupBox grpSecurity;
		private System.Windows.Forms.CheckBox chkSetPassword;
		private System.Windows.Forms.GroupBox grpSetPassword;
		private System.Windows.Forms.Button btnChangePassword;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lblOldPassword;
		private System.Windows.Forms.TextBox txtReenterPassword;
		private System.Windows.Forms.TextBox txtNewPassword;
		private System.Windows.Forms.TextBox txtCurrentPassword;
		private System.Windows.Forms.Button btnSavePassword;
		private System.Windows.Forms.Button btnCancelPassword;
		private System.Windows.Forms.ComboBox cmbManageOutput;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cmbShowRemarks;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.PictureBox pctPortrait;
		private System.Windows.Forms.PictureBox pctLandscape;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ComboBox cmbUnprecede;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ComboBox cmbReuseCheque;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox txtViewPreviousCheques;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ComboBox cmbShowPrintDialog;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.GroupBox grpAdvanceOptions;
		private System.Windows.Forms.ComboBox cmbDisplayNotOver;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label lblNotOverPrintText1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblNotOverPrintText2;
		private System.Windows.Forms.ComboBox cmbIncompleteCheque;
		private System.Windows.Forms.Label lblEnableIncompleteCheques;
		private System.Windows.Forms.ComboBox cmbPrintForAllCheques;
		private System.Windows.Forms.Label lblPrintFor;
		private System.Windows.Forms.Button btnAdvanceOptions;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.ComboBox cmbMinorCurrency;
		private System.Windows.Forms.Label lblMinorCurrency;
		private System.Windows.Forms.ComboBox cmbDisplayMinorCurrency;
		private System.Windows.Forms.Label lblDisplayMinorCurrency;
		private System.Windows.Forms.Label lblDisplayMinorHelp;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.ComboBox cmbEditChequeBook;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.GroupBox grpClearingCheques;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.ComboBox cmbRecordChequesCleared;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.GroupBox grpPayeeGroups;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.ComboBox cmbEnablePayeeGroups;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.GroupBox grpDateValidation;
		private System.Windows.Forms.Label lblDateValidationTextVariable;
		private System.Windows.Forms.Label lblDateValidationText;
		private System.Windows.Forms.CheckBox chkWarnOnly;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label lblToFormat;
		private System.Windows.Forms.MaskedTextBox mskToDate;
		private System.Windows.Forms.MaskedTextBox mskFromDate;
		private System.Windows.Forms.GroupBox grpAccountNumber;
		private System.Windows.Forms.Label lblPrintAccountNumberText;
		private System.Windows.Forms.ComboBox cmbDisplayAccountNumber;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.GroupBox grpRubberStamp;
		private System.Windows.Forms.Label lblPrintRubberStampTEXT;
		private System.Windows.Forms.ComboBox cmbDisplayRubberStamp;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.CheckBox chkDateValidation;
        /// <summary>
        /// Tooltip that cmbDisplayRubberStamp_SelectedIndexChanged shows when rubber stamp printing
        /// is set to Yes and clears when it is set to anything else.
        /// </summary>
        private System.Windows.Forms.ToolTip tllTipRS = new ToolTip();
		
		#endregion
		
		#region  Windows Form Designer generated code 
		
		/// <summary>
		/// Only builds the controls; all data loading waits for the Load event, which is wired at
		/// the end of InitializeComponent.
		/// </summary>
		public SysSettings()
		{
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
			//Add any initialization after the InitializeComponent() call
			
		}
        /// <summary>
        /// Base sentence for the date-validation note. chkWarnOnly_CheckedChanged appends a second
        /// sentence to it, so Load sets it before any call to that handler.
        /// </summary>
        string strDateValidationTextVariable="";
		
		
		/// <summary>
		/// Fills the form: sets static label texts, fills combo lists, reads the setup rows and
		/// copies each column into its control, then looks up the minor currency text and limits
		/// Advance Options to admin users. The order of steps matters, because several assignments
		/// fire change handlers that reset other controls.
		/// </summary>
		private void SysSettings_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Keeps CURRENCY_ID from the last row read; it stays 0 when no row comes back, and the
			// MST_CURRENCY lookup after the loop then searches for id 0.
			int intCurrency = 0;
			lblTitle.Text = "Preferences";
			
			lblNotOverPrintText1.Text = "(This will be printed on cheques only after setting up the relevant Cheque Design Template.)";
			lblNotOverPrintText2.Text = Classes.J_Var.J_pProjectName +" has an option for printing incomplete cheques which can be later updated once the final information is available.";
			lblPrintAccountNumberText.Text = "(This will be printed on cheques only after setting the relevant Cheque Book.)";
			lblPrintRubberStampTEXT.Text = "(This will be printed on cheques only after setting the image in Account Setup and enabling it in Cheque Book.)";
			lblDateValidationText.Text = "Note : This validation is not applicable for manual cheques, incomplete cheques, EMI cheques and excel bulk printing";
            // The shorter note replaces the longer one only when package type is 1, version type
            // is 0 and edition type is 0; any other combination keeps the full text.
            if (Classes.CP.T_pPackageType == 1)
            {
                if (Classes.CP.T_pVersionType == 0)
                {
                    if (Classes.CP.T_pEditionType == 0)
                    {
                        lblDateValidationText.Text = "Note : This validation is not applicable for manual cheques, incomplete cheques";
                    }
                }
            }

			strDateValidationTextVariable = "The cheque date will be validate to be within the date range specified.";
			lblDateValidationTextVariable.Text = strDateValidationTextVariable;
			
			
			// Called before any control is filled from the database.
			ChequePrinting.GetSetup();
			System.Data.IDataReader dsSetup = null;
			// Must run before the rows are copied. It fills every item list, so the Text
			// assignments below have matching items to select. Each SelectedIndex = 0 it sets also
			// fires that combo's change handler, which refreshes the sample labels.
			ClearControls();
			#region  Prepare SQL Statement For Getting Setup Details....

            // Each mapping table pairs a stored-value condition with the word shown in the combo,
            // for example DOUBLE_ENTRY = 1 with "Yes". The words must equal the items
            // ClearControls adds and the literals BtnSave_Click tests, or a loaded value will not
            // select an item and will not save back as 1.
            string[,] strcmbDoubleEntry = new string[2, 4] { { "DOUBLE_ENTRY = 0", "T", "No", "T" }, { "DOUBLE_ENTRY = 1", "T", "Yes", "T" } };
            string[,] strcmbInWordsCase = new string[2, 4] { { "INWORDS_CASE = 0", "T", "Proper", "T" }, { "INWORDS_CASE = 1", "T", "All Caps", "T" } };
            string[,] strcmbPrecedeAmount = new string[2, 4] { { "PRE_CHEQUE_AMOUNT = 0", "T", "No", "T" }, { "PRE_CHEQUE_AMOUNT = 1", "T", "Yes", "T" } };
            string[,] strcmbCommaSeparatedAmount = new string[2, 4] { { "COMMA_CHEQUE_AMOUNT = 0", "T", "No", "T" }, { "COMMA_CHEQUE_AMOUNT = 1", "T", "Yes", "T" } };
            string[,] strcmbPayeeNameAllCaps = new string[2, 4] { { "PAYEE_NAME_ALL_CAPS = 0", "T", "As Entered", "T" }, { "PAYEE_NAME_ALL_CAPS = 1", "T", "All Caps", "T" } };
            string[,] strcmbManageOutput = new string[2, 4] { { "MANAGE_OUTPUT = 0", "T", "Direct Print", "T" }, { "MANAGE_OUTPUT = 1", "T", "Show Preview", "T" } };
            string[,] strcmbShowRemarks = new string[2, 4] { { "SHOW_REMARKS = 0", "T", "No", "T" }, { "SHOW_REMARKS = 1", "T", "Yes", "T" } };
            string[,] strcmbUnprecede = new string[2, 4] { { "UNPRECEDE = 0", "T", "No", "T" }, { "UNPRECEDE = 1", "T", "Yes", "T" } };
            string[,] strcmbReuseCheque = new string[2, 4] { { "REUSE = 0", "T", "No", "T" }, { "REUSE = 1", "T", "Yes", "T" } };
            string[,] strcmbShowPrintDialog = new string[2, 4] { { "SHOW_PRINT_DIALOG = 0", "T", "No", "T" }, { "SHOW_PRINT_DIALOG = 1", "T", "Yes", "T" } };
            string[,] strcmbDisplayNotOver = new string[2, 4] { { "DISPLAY_NOT_OVER = 0", "T", "No", "T" }, { "DISPLAY_NOT_OVER = 1", "T", "Yes", "T" } };
            string[,] strcmbIncompleteCheque = new string[2, 4] { { "ENABLE_INCOMPLETE_CHEQUE = 0", "T", "No", "T" }, { "ENABLE_INCOMPLETE_CHEQUE = 1", "T", "Yes", "T" } };
            string[,] strcmbPrintForAllCheques = new string[2, 4] { { "PRINT_NOT_FOR = 0", "T", "All Cheques", "T" }, { "PRINT_NOT_FOR = 1", "T", "Only Incomplete Cheques", "T" } };
            string[,] strcmbDisplayAccountNumber = new string[2, 4] { { "ENABLE_ACCOUNT_NUMBER = 0", "T", "No", "T" }, { "ENABLE_ACCOUNT_NUMBER = 1", "T", "Yes", "T" } };
            string[,] strcmbDisplayRubberStamp = new string[2, 4] { { "ENABLE_RUBBER_STAMP = 0", "T", "No", "T" }, { "ENABLE_RUBBER_STAMP = 1", "T", "Yes", "T" } };
            string[,] strcmbRecordChequesCleared = new string[2, 4] { { "RECORD_CHEQUES_CLEARED = 0", "T", "No", "T" }, { "RECORD_CHEQUES_CLEARED = 1", "T", "Yes", "T" } };
            string[,] strcmbEnablePayeeGroups = new string[2, 4] { { "ENABLE_PAYEE_GROUPS = 0", "T", "No", "T" }, { "ENABLE_PAYEE_GROUPS = 1", "T", "Yes", "T" } };
			
			
			string strSerialNumber = "";
			
			// Reads a registry value under the company\package key; when T_pClientServerMachine is
			// 2, the value stored under the Licensee_Name name replaces it.
			strSerialNumber = cmnService.J_GetRegistryKeyValue(Classes.CP.T_pCompanyName +  "\\"  + Classes.CP.T_pPackageName,System.Convert.ToString(Classes.T_RegistrationInfo.Serial_No));
			if (Classes.CP.T_pClientServerMachine == 2)
				strSerialNumber = cmnService.J_GetRegistryKeyValue(Classes.CP.T_pCompanyName +  "\\"  + Classes.CP.T_pPackageName,System.Convert.ToString(Classes.T_RegistrationInfo.Licensee_Name));
			// Raw columns (font, size, style, orientation, counts, password, currency) are read as
			// stored, flag columns come back as display words, and both dates are formatted
			// day/month/year to fit the "00/00/0000" masks. The DISPLAY_NOT_OVER column is aliased
			// DISPLAY_NO_OVER, and the loop reads it by that alias, so the two names must stay in
			// step.
			strSQL = "SELECT MACHINE_ID, " +  "CHEQUE_FONT, " +  "CHEQUE_FONT_SIZE, " +  "CHEQUE_FONT_STYLE, " +  cmnService.J_SQLDBFormat(strcmbDoubleEntry, Classes.J_SQLColFormat.Case_End) + "   AS DOUBLE_ENTRY, " +  "CHEQUE_ORIENTATION, " +  cmnService.J_SQLDBFormat(strcmbInWordsCase, Classes.J_SQLColFormat.Case_End) + "      AS INWORDS_CASE, " +  cmnService.J_SQLDBFormat(strcmbPrecedeAmount, Classes.J_SQLColFormat.Case_End) + " AS PRE_CHEQUE_AMOUNT, " +  cmnService.J_SQLDBFormat(strcmbCommaSeparatedAmount, Classes.J_SQLColFormat.Case_End) + "             AS COMMA_CHEQUE_AMOUNT, " +  "NO_CHEQUE_DISPLAY, " +  cmnService.J_SQLDBFormat(strcmbPayeeNameAllCaps, Classes.J_SQLColFormat.Case_End) + "     AS PAYEE_NAME_ALL_CAPS, " +  "PASSWORD1, " +  cmnService.J_SQLDBFormat(strcmbManageOutput, Classes.J_SQLColFormat.Case_End) + "           AS MANAGE_OUTPUT, " +  cmnService.J_SQLDBFormat(strcmbShowRemarks, Classes.J_SQLColFormat.Case_End) + "       AS SHOW_REMARKS, " +  cmnService.J_SQLDBFormat(strcmbUnprecede, Classes.J_SQLColFormat.Case_End) + "     AS UNPRECEDE, " +  cmnService.J_SQLDBFormat(strcmbReuseCheque, Classes.J_SQLColFormat.Case_End) + "         AS REUSE, " +  "VIEW_PRINTED_CHEQUES " +  "                                                                  " +  "AS VIEW_PRINTED_CHEQUES, " +  cmnService.J_SQLDBFormat(strcmbShowPrintDialog, Classes.J_SQLColFormat.Case_End) + "   AS SHOW_PRINT_DIALOG, " +  cmnService.J_SQLDBFormat(strcmbDisplayNotOver, Classes.J_SQLColFormat.Case_End) + "    AS DISPLAY_NO_OVER, " +  cmnService.J_SQLDBFormat(strcmbIncompleteCheque, Classes.J_SQLColFormat.Case_End) + " AS ENABLE_INCOMPLETE_CHEQUE, " +  cmnService.J_SQLDBFormat(strcmbPrintForAllCheques, Classes.J_SQLColFormat.Case_End) + "       AS PRINT_NOT_FOR, " +  "CURRENCY_ID, " +  "DISPLAY_CURRENCY, " +  cmnService.J_SQLDBFormat(strcmbDisplayAccountNumber, Classes.J_SQLColFormat.Case_End) + " AS ENABLE_ACCOUNT_NUMBER, " +  cmnService.J_SQLDBFormat(strcmbDisplayRubberStamp, Classes.J_SQLColFormat.Case_End) + " AS ENABLE_RUBBER_STAMP, " +  cmnService.J_SQLDBFormat(strcmbRecordChequesCleared, Classes.J_SQLColFormat.Case_End) + " AS RECORD_CHEQUES_CLEARED, " +  cmnService.J_SQLDBFormat(strcmbEnablePayeeGroups, Classes.J_SQLColFormat.Case_End) + " AS ENABLE_PAYEE_GROUPS, " +
			cmnService.J_SQLDBFormat("FROM_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS FROM_DATE, " +  cmnService.J_SQLDBFormat("TO_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS TO_DATE, " +  
			"WARN_ONLY  " +  
			"FROM   MST_SETUP ";
			
			// Rows are filtered by machine only when the package type is 2 and a positive machine
			// id is known. Otherwise every MST_SETUP row is returned, and the loop below leaves
			// the controls holding the values of the last row.
			if (Classes.CP.T_pPackageType == 2)
			{
				if (Classes.CP.T_pMACHINE_ID > 0)
				strSQL = strSQL +  "WHERE MACHINE_ID = " + Classes.CP.T_pMACHINE_ID;
			}
			#endregion
			
			dsSetup = dmlService.J_ExecSqlReturnReader(strSQL);
			
			// With no reader the form keeps the defaults that ClearControls set.
			if (dsSetup == null)
			{
				return ;
			}
			// Each row overwrites the same controls, so with several rows the last one wins.
			while (dsSetup.Read())
			{
				#region  Set Appearance Controls.... 
				cmbDoubleEntry.Text = System.Convert.ToString(dsSetup["DOUBLE_ENTRY"]);
				cmbFont.Text = System.Convert.ToString(dsSetup["CHEQUE_FONT"]);
				cmbFontSize.Text = System.Convert.ToString(dsSetup["CHEQUE_FONT_SIZE"]);
				cmbStyle.Text = System.Convert.ToString(dsSetup["CHEQUE_FONT_STYLE"]);
				cmbOrientation.Text = System.Convert.ToString(dsSetup["CHEQUE_ORIENTATION"]);
				cmbInWordsCase.Text = System.Convert.ToString(dsSetup["INWORDS_CASE"]);
				cmbPrecedeAmount.Text = System.Convert.ToString(dsSetup["PRE_CHEQUE_AMOUNT"]);
				cmbCommaSeparatedAmount.Text = System.Convert.ToString(dsSetup["COMMA_CHEQUE_AMOUNT"]);
				txtChequesDisplayed.Text = System.Convert.ToString(dsSetup["NO_CHEQUE_DISPLAY"]);
				cmbPayeeNameAllCaps.Text = System.Convert.ToString(dsSetup["PAYEE_NAME_ALL_CAPS"]);
				// Assigned before chkSetPassword is touched, so the CheckedChanged handler fired
				// below already sees the loaded password.
				strPassword = System.Convert.ToString(dsSetup["PASSWORD1"]);
				cmbManageOutput.Text = System.Convert.ToString(dsSetup["MANAGE_OUTPUT"]);
				cmbShowRemarks.Text = System.Convert.ToString(dsSetup["SHOW_REMARKS"]);
				cmbUnprecede.Text = System.Convert.ToString(dsSetup["UNPRECEDE"]);
				cmbReuseCheque.Text = System.Convert.ToString(dsSetup["REUSE"]);
				txtViewPreviousCheques.Text = System.Convert.ToString(dsSetup["VIEW_PRINTED_CHEQUES"]);
				
				// Checking the box fires chkSetPassword_CheckedChanged; because strPassword is now
				// non-empty, that handler only clears the three password text boxes and does not
				// open the Set Password group.
				if (strPassword != "")
				{
					chkSetPassword.Checked = true;
					btnChangePassword.Visible = true;
				}
				else
				{
					chkSetPassword.Checked = false;
					btnChangePassword.Visible = false;
				}
				cmbDisplayNotOver.Text = System.Convert.ToString(dsSetup["DISPLAY_NO_OVER"]);
				
				cmbIncompleteCheque.Text = System.Convert.ToString(dsSetup["ENABLE_INCOMPLETE_CHEQUE"]);
				cmbPrintForAllCheques.Text = System.Convert.ToString(dsSetup["PRINT_NOT_FOR"]);
				// The Print for combo is hidden by the designer and is shown here only when the
				// stored choice is "Only Incomplete Cheques".
				if (cmbPrintForAllCheques.Text == "Only Incomplete Cheques")
				{
					lblPrintFor.Visible = true;
					cmbPrintForAllCheques.Visible = true;
				}
				intCurrency = cmnService.J_ReturnInt32Value(System.Convert.ToString(dsSetup["CURRENCY_ID"]));
				
				cmbDisplayMinorCurrency.Text = System.Convert.ToString(dsSetup["DISPLAY_CURRENCY"]);
				cmbDisplayAccountNumber.Text = System.Convert.ToString(dsSetup["ENABLE_ACCOUNT_NUMBER"]);
				cmbDisplayRubberStamp.Text = System.Convert.ToString(dsSetup["ENABLE_RUBBER_STAMP"]);
				cmbRecordChequesCleared.Text = System.Convert.ToString(dsSetup["RECORD_CHEQUES_CLEARED"]);
				cmbEnablePayeeGroups.Text = System.Convert.ToString(dsSetup["ENABLE_PAYEE_GROUPS"]);
				
				// The check box is ticked when either date holds text. Ticking it fires
				// chkDateValidation_CheckedChanged, which blanks both masked boxes and unticks
				// Warn Only, so the dates and the Warn Only flag are assigned only after this
				// step.
				if (System.Convert.ToString(dsSetup["FROM_DATE"]) != "" || System.Convert.ToString(dsSetup["TO_DATE"]) != "")
					chkDateValidation.Checked = true;
				else
					chkDateValidation.Checked = false;
				
				mskFromDate.Text = System.Convert.ToString(dsSetup["FROM_DATE"]);
				mskToDate.Text = System.Convert.ToString(dsSetup["TO_DATE"]);
				// WARN_ONLY is compared as text; any value other than "1" leaves the box unticked
				// by the handler above.
				if (System.Convert.ToString(dsSetup["WARN_ONLY"]) == "1")
					chkWarnOnly.Checked = true;
				// Called directly so the date note is rebuilt even when Warn Only did not change
				// and therefore raised no event.
				chkWarnOnly_CheckedChanged(eventSender, eventArgs);
				#endregion
			}
			// The reader is closed before the next query on the same service.
			dsSetup.Close();
			dsSetup.Dispose();
			#region  Get Minor Currency From Master And Display....
			// Turns the id kept from the loop into the minor currency name; with id 0 the scalar
			// result is expected to be empty, giving a blank combo.
			cmbMinorCurrency.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MINOR FROM MST_CURRENCY WHERE CURRENCY_ID = " + intCurrency));
			#endregion
			// Non-admin users cannot open the Advance Options section, so its settings keep their
			// loaded values.
			if (! ChequePrinting.CheckAdminUser())
			{
				btnAdvanceOptions.Enabled = false;
			}
		}
		#endregion
		
		#region  Auto Generated Procedures 
		
		/// <summary>
		/// Disposes the data service and closes the form. BtnSave_Click and BtnRefresh_Click call
		/// it as their last step, so nothing may use dmlService after it runs.
		/// </summary>
		private void BtnExit_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			dmlService.Dispose();
			this.Close();
			this.Dispose();
		}
		
		/// <summary>
		/// Checks the inputs, asks for confirmation, converts each display word to 0/1, and writes
		/// the settings and then the password in one transaction. It exits the form on success and
		/// rolls back with a message when an exception is thrown.
		/// </summary>
		private void BtnSave_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			int intDoubleEntry = 0;
			int intInWordsCase = 0;
			int intPrecedeAmount = 0;
			int intCommaSeparator = 0;
			int intAllCapsPayee = 0;
			int intManageOutput = 0;
			int intShowRemarks = 0;
			int intUnprecede = 0;
			int intReuseCheque = 0;
			int intDisplayPrintDialog = 0;
			int intDisplayNotOver = 0;
			int intShowIncompleteCheque = 0;
			int intPrintNotFor = 0;
			int intCurrencyId = 0;
			int intDisplayAccountNumber = 0;
			int intDisplayRubberStamp = 0;
			int intEditNoChequeBookLeaves = 0;
			int intRecordChequesCleared = 0;
			int intEnablePayeeGroups = 0;
			string strFromDate = "";
			string strToDate = "";
			int intWarnOnly = 0;
			
			try
			{
				#region  Check if Minor Currency....

				// When the country version type is 2, the minor currency is required, because that
				// case may insert a new currency row later in this method.
				if (Classes.CP.T_pCountryVersionType == 2)
				{
					if (cmbMinorCurrency.Text == "")
					{
						cmnService.J_UserMessage("Minor Currency field canot be blank");
						cmbMinorCurrency.Select();
						return ;
					}
				}

				#endregion

				#region  Check DateValidation Fields....

				// Date checks run only when date validation is ticked. An empty "00/00/0000"
				// masked box reports its literals, which trim to "/  /", so that string is treated
				// as blank.
				if (chkDateValidation.Checked)
				{
					//Check if From Date or To Date is entered
					if (mskFromDate.Text.Trim() == "" || mskFromDate.Text.Trim() == "/  /")
					{
						if (mskToDate.Text.Trim() == "" || mskToDate.Text.Trim() == "/  /")
						{
							cmnService.J_UserMessage("Enter either From Date or To Date");
							mskFromDate.Select();
							return ;
						}
					}
					//Check From Date
					if (mskFromDate.Text.Trim() != "/  /")
					{
                        if (!dtService.J_IsDateValid(mskFromDate.Text))
						{
							cmnService.J_UserMessage("Invalid From Date");
							mskFromDate.Select();
							return;
						}
					}
					//Check To Date
					if (mskToDate.Text.Trim() != "/  /")
					{
                        if (!dtService.J_IsDateValid(mskToDate.Text))
						{
							cmnService.J_UserMessage("Invalid To Date");
							mskToDate.Select();
							return;
						}
					}
					//Check From Date < To Date
					if (mskFromDate.Text.Trim() != "/  /" && mskToDate.Text.Trim() != "/  /")
					{
						// Dates are compared as integers from J_ConvertToIntYYYYMMDD. Only From
						// greater than To is rejected, so equal dates are allowed.
						if (dtService.J_ConvertToIntYYYYMMDD(mskFromDate.Text) > dtService.J_ConvertToIntYYYYMMDD(mskToDate.Text))
						{
							cmnService.J_UserMessage("From Date can never be greater than To Date");
							mskFromDate.Select();
							return;
						}
					}
				}
				#endregion

                // Answering No leaves the form open with the edits still in place.
                if (cmnService.J_UserMessage("Proceed ??", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    return;

                #region  For Enterprise Version Proceed to Save For All Machines ??

				// Stays "" unless the package type is 2. Only the value "False" adds the machine
				// filter to the main UPDATE, so both "" and "True" update every MST_SETUP row.
				string strSaveForAll = "";
				if (Classes.CP.T_pPackageType == 2)
				{
					// Only when T_pClientServerMachine is 1 is the user asked; otherwise the save
					// is limited to this machine. The question defaults to its second button.
					if (Classes.CP.T_pClientServerMachine == 1)
					{
						if (cmnService.J_UserMessage("Do you want to save the selected Preferences for all machines ??", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
							strSaveForAll = "False";
						else
							strSaveForAll = "True";
					}
					else
						strSaveForAll = "False";
				}
				#endregion
				#region  Set Values.... 
                // Each display word maps back to 1; any other text, including an empty one, leaves
                // the flag at 0.
                if (cmbDoubleEntry.Text == "Yes")
                    intDoubleEntry = 1;

                if (cmbInWordsCase.Text == "All Caps")
                    intInWordsCase = 1;

				if (cmbPrecedeAmount.Text == "Yes")
					intPrecedeAmount = 1;

                if( cmbCommaSeparatedAmount.Text == "Yes")
                   intCommaSeparator = 1; 

                if (cmbPayeeNameAllCaps.Text == "All Caps")
			      intAllCapsPayee = 1;

                if (cmbManageOutput.Text == "Show Preview")
                    intManageOutput = 1;

				if (cmbShowRemarks.Text == "Yes")
					intShowRemarks = 1;

                if (cmbUnprecede.Text == "Yes")
                    intUnprecede = 1;

                if (cmbReuseCheque.Text == "Yes")
                    intReuseCheque = 1;

                if (cmbShowPrintDialog.Text == "Yes")
                    intDisplayPrintDialog = 1;

                if (cmbDisplayNotOver.Text == "Yes")
                    intDisplayNotOver = 1;

                if (cmbIncompleteCheque.Text == "Yes")
                    intShowIncompleteCheque = 1;

                if (cmbPrintForAllCheques.Text == "Only Incomplete Cheques")
                    intPrintNotFor = 1;
				// For country version type 2, a currency name not found by a case-insensitive
				// match in MST_CURRENCY is inserted first. For example, typing a new name "fils"
				// adds a row and takes the highest CURRENCY_ID as its id.
				if (Classes.CP.T_pCountryVersionType == 2)
				{
					if (dmlService.J_ReturnNoOfRows("SELECT CURRENCY_ID FROM MST_CURRENCY WHERE UCASE(MINOR) = '" + cmnService.J_ReplaceQuote(cmbMinorCurrency.Text.ToUpper()) + "'", Classes.J_QueryType.DirectQuery) == 0)
					{
						if (!dmlService.J_ExecSql("INSERT INTO MST_CURRENCY (MINOR) VALUES ('" + cmnService.J_ReplaceQuote(cmbMinorCurrency.Text) + "')"))
							return;
						// The new row's id is taken as the current maximum CURRENCY_ID right after
						// the insert.
						intCurrencyId = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ReturnMaxValue("MST_CURRENCY", "CURRENCY_ID")));
					}
					else
					{
						// For an existing name, the id comes from the item data of the selected
						// entry, which ClearControls loaded from MST_CURRENCY.
						intCurrencyId = Convert.ToInt32(Support.GetItemData(cmbMinorCurrency, cmbMinorCurrency.SelectedIndex));
					}
				
				}

                if (cmbDisplayAccountNumber.Text == "Yes")
                    intDisplayAccountNumber = 1;
                if (cmbDisplayRubberStamp.Text == "Yes")
                    intDisplayRubberStamp = 1;
                if (cmbEditChequeBook.Text == "Yes")
                    intEditNoChequeBookLeaves = 1;
                if (cmbRecordChequesCleared.Text == "Yes")
                    intRecordChequesCleared = 1;
                if (cmbEnablePayeeGroups.Text == "Yes")
                    intEnablePayeeGroups = 1;

                // A blank date is written as the SQL literal null. Otherwise it is converted by
                // J_ConvertMMddyyyy and wrapped in J_DateOperator delimiters. Unticking date
                // validation blanks both boxes, so both dates are then saved as null.
                if (mskFromDate.Text.Trim() == "/  /")
                    strFromDate = "null";
                else
                    strFromDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate.Text) + cmnService.J_DateOperator();

                if (mskToDate.Text.Trim() == "/  /")
                    strToDate = "null";
                else
                    strToDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate.Text) + cmnService.J_DateOperator();

                // Warn Only can only be ticked while date validation is ticked, so 1 is saved only
                // together with a date range.
                if (chkWarnOnly.Checked)
                    intWarnOnly = 1;
				#endregion
				#region  DB Operation....
				// Both UPDATE statements below run inside this transaction; the catch block rolls
				// it back when an exception is thrown.
				dmlService.J_BeginTransaction();
				//Setup Script...
				strSQL = "UPDATE MST_SETUP SET " +  "    CHEQUE_FONT            ='" + cmnService.J_ReplaceQuote(cmbFont.Text) + "'" +  ",       CHEQUE_FONT_SIZE       ='" + cmnService.J_ReplaceQuote(cmbFontSize.Text) + "'" +  ",       CHEQUE_FONT_STYLE      ='" + cmnService.J_ReplaceQuote(cmbStyle.Text) + "'" +  ",       CHEQUE_ORIENTATION     ='" + cmnService.J_ReplaceQuote(cmbOrientation.Text) + "'" +  ",       DOUBLE_ENTRY           = " + intDoubleEntry +  ",       INWORDS_CASE           = " + intInWordsCase +  ",       PRE_CHEQUE_AMOUNT      = " + intPrecedeAmount +  ",       COMMA_CHEQUE_AMOUNT    = " + intCommaSeparator +  ",       NO_CHEQUE_DISPLAY      = " + cmnService.J_ReturnInt16Value(txtChequesDisplayed.Text) +  ",       PAYEE_NAME_ALL_CAPS    = " + intAllCapsPayee +  ",       MANAGE_OUTPUT          = " + intManageOutput +  ",       SHOW_REMARKS           = " + intShowRemarks +  ",       UNPRECEDE              = " + intUnprecede +  ",       REUSE                  = " + intReuseCheque +  ",       VIEW_PRINTED_CHEQUES   = " + cmnService.J_ReturnInt16Value(txtViewPreviousCheques.Text) +  ",       SHOW_PRINT_DIALOG      = " + intDisplayPrintDialog +  ",       DISPLAY_NOT_OVER       = " + intDisplayNotOver +  ",       ENABLE_INCOMPLETE_CHEQUE = " + intShowIncompleteCheque +  ",       ENABLE_ACCOUNT_NUMBER  = " + intDisplayAccountNumber +  ",       ENABLE_RUBBER_STAMP    = " + intDisplayRubberStamp +  ",       PRINT_NOT_FOR          = " + intPrintNotFor +  ",       RECORD_CHEQUES_CLEARED = " + intRecordChequesCleared +  ",       ENABLE_PAYEE_GROUPS    = " + intEnablePayeeGroups;
				
				// CURRENCY_ID is written only when a positive id was found above, so outside
				// country version type 2 the stored currency stays as it is.
				if (intCurrencyId > 0)
					strSQL = strSQL + ",CURRENCY_ID = " + intCurrencyId;
				strSQL = strSQL + ",DISPLAY_CURRENCY ='" + cmbDisplayMinorCurrency.Text + "'" + ",       FROM_DATE = " + strFromDate + ",        TO_DATE   = " + strToDate + ",        WARN_ONLY = " + intWarnOnly + " ";
				// The machine filter is added only for package type 2 with a positive machine id
				// and a per-machine answer; every other case updates all rows.
				if (Classes.CP.T_pPackageType == 2)
				{
					if (Classes.CP.T_pMACHINE_ID > 0)
					{
						if (strSaveForAll == "False") // Only as per individual Machine Id
							strSQL = strSQL + "WHERE MACHINE_ID = " + Classes.CP.T_pMACHINE_ID + " ";
					}
				}
				if (!dmlService.J_ExecSql(strSQL))
					return;
				// Writes the in-memory password, which the check box may have cleared or Apply may
				// have set. This statement ignores strSaveForAll, so for package type 2 with a
				// machine id the password is written only to this machine's row.
				strSQL = "UPDATE MST_SETUP SET " + "    PASSWORD1 ='" + cmnService.J_ReplaceQuote(strPassword) + "'";
				if (Classes.CP.T_pPackageType == 2)
				{
					if (Classes.CP.T_pMACHINE_ID > 0)
					{
						strSQL = strSQL + "WHERE MACHINE_ID = " + Classes.CP.T_pMACHINE_ID + " ";
					}
				}
				if (!dmlService.J_ExecSql(strSQL))
				{
					return;
				}

				// Commits only after both statements succeed.
				dmlService.J_Commit();
				mdiChequePrinting frm = new mdiChequePrinting();
				if (Classes.CP.T_pDisplayIncompleteCheque == "Yes")
				{
					frm.mnuSepIncompleteCheque.Visible = true;
					frm.mnuIncompleteCheques.Visible = true;
					frm.mnuIncompleteUpdatedChequesIssueRegister.Visible = true;
					frm.mnuSepIncompleteUpdatedChequesIssueRegister.Visible = true;
				}
				else
				{
					frm.mnuSepIncompleteCheque.Visible = false;
					frm.mnuIncompleteCheques.Visible = false;
					frm.mnuIncompleteUpdatedChequesIssueRegister.Visible = false;
					frm.mnuSepIncompleteUpdatedChequesIssueRegister.Visible = false;
				}
				// Closes the form once the save has been committed.
				BtnExit_Click(eventSender, eventArgs);
				#endregion
			}
			catch (System.Exception excep)
			{
				// Undoes any part of the transaction already applied, then shows the exception
				// text.
				dmlService.J_Rollback();
				cmnService.J_UserMessage(excep.Message);
			}

		}
		/// <summary>
		/// Enter (character 13) is turned into a Tab keystroke so focus moves to the next control;
		/// the same pattern repeats in the other KeyPress handlers and in Control_KeyPress.
		/// </summary>
		private void cmbFont_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		private void cmbFontSize_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		private void cmbStyle_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		private void cmbOrientation_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		/// <summary>
		/// Font, size and style changes all rebuild the sample through SetFont, which waits until
		/// all three combos have a selection.
		/// </summary>
		private void cmbFont_SelectedIndexChanged(Object eventSender, System.EventArgs eventArgs)
		{
			SetFont();
		}
		private void cmbFontSize_SelectedIndexChanged(Object eventSender, System.EventArgs eventArgs)
		{
			SetFont();
		}
		private void cmbStyle_SelectedIndexChanged(Object eventSender, System.EventArgs eventArgs)
		{
			SetFont();
		}
		private void cmbDoubleEntry_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		/// <summary>
		/// Enter moves focus on. Every key is also passed to gTextBoxValidation with the "N,2,0"
		/// rule, and a rejected key is marked Handled so it never reaches the box.
		/// </summary>
		private void txtChequesDisplayed_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
			if (!mainVB.gTextBoxValidation(System.Convert.ToInt32(eventArgs.KeyChar), "N,2,0", txtChequesDisplayed, ""))
			{
				eventArgs.Handled = true;
			}
		}
		/// <summary>
		/// Clamps the count as it is typed: 0 or text that is not a number becomes "1", anything
		/// above 50 becomes "50". For example, typing "75" leaves "50". Setting Text fires this
		/// handler again, but the new value is in range, so it stops there.
		/// </summary>
		private void txtChequesDisplayed_TextChanged(Object eventSender, System.EventArgs eventArgs)
		{
			if (cmnService.J_ReturnInt16Value(txtChequesDisplayed.Text) == 0)
			{
				txtChequesDisplayed.Text = "1";
			}
			else if (cmnService.J_ReturnInt16Value(txtChequesDisplayed.Text) > 50)
			{
				txtChequesDisplayed.Text = "50";
				txtChequesDisplayed.SelectAll();
			}
		}
		private void txtViewPreviousCheques_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
			if (!mainVB.gTextBoxValidation(System.Convert.ToInt32(eventArgs.KeyChar), "N,2,0", txtViewPreviousCheques, ""))
			{
				eventArgs.Handled = true;
			}
		}
		/// <summary>
		/// Clamps to 20..50 when focus leaves rather than while typing, so entering "30" is not
		/// turned into "20" after its first digit. For example, "5" becomes "20" and "60" becomes
		/// "50".
		/// </summary>
		private void txtViewPreviousCheques_Leave(Object eventSender, System.EventArgs eventArgs)
		{
			if (cmnService.J_ReturnInt16Value(txtViewPreviousCheques.Text) < 20)
			{
				txtViewPreviousCheques.Text = "20";
			}
			else if (cmnService.J_ReturnInt16Value(txtViewPreviousCheques.Text) > 50)
			{
				txtViewPreviousCheques.Text = "50";
				txtViewPreviousCheques.SelectAll();
			}
		}
		private void txtViewPreviousCheques_TextChanged(Object eventSender, System.EventArgs eventArgs)
		{
			
		}
		private void cmbInWordsCase_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		private void cmbShowPrintDialog_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		private void cmbCommaSeparatedAmount_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		private void cmbPrecedeAmount_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		/// <summary>
		/// "All Caps" upper-cases whatever the sample shows; "Proper" restores the fixed mixed-case
		/// sample text, because upper-casing cannot be undone.
		/// </summary>
		private void cmbInWordsCase_SelectedIndexChanged(Object eventSender, System.EventArgs eventArgs)
		{
			if (cmbInWordsCase.Text == "All Caps")
			{
				lblInWords.Text = lblInWords.Text.ToUpper();
			}
			else if (cmbInWordsCase.Text == "Proper")
			{
				lblInWords.Text = "Six Hundred Twenty Five  only";
			}
		}
		/// <summary>
		/// The comma, precede and unprecede combos all rebuild the amount sample through SetComma,
		/// which reads all three combos each time.
		/// </summary>
		private void cmbCommaSeparatedAmount_SelectedIndexChanged(Object eventSender, System.EventArgs eventArgs)
		{
			SetComma();
		}
		private void cmbPrecedeAmount_SelectedIndexChanged(Object eventSender, System.EventArgs eventArgs)
		{
			SetComma();
		}
		/// <summary>
		/// Each toggle blanks the three password boxes. Ticking with no password opens the Set
		/// Password group without the current-password field. Unticking with a password asks first;
		/// answering No ticks the box again, which re-enters this handler, and because strPassword
		/// is non-empty it only blanks the boxes.
		/// </summary>
		private void chkSetPassword_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			txtCurrentPassword.Text = "";
			txtNewPassword.Text = "";
			txtReenterPassword.Text = "";

			if (chkSetPassword.Checked)
			{
				if (strPassword == "")
				{
					grpSetPassword.Visible = true;
					lblOldPassword.Visible = false;
					txtCurrentPassword.Visible = false;
					txtNewPassword.Select();
				}
			}
			else if (! chkSetPassword.Checked)
			{
				if (strPassword == "")
				{
					grpSetPassword.Visible = false;
				}
				else if (cmnService.J_UserMessage("Passsword protection will be removed." +  "\n" + "Proceed??", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					// Only the in-memory copy is cleared; the table keeps the old password until
					// BtnSave_Click writes strPassword.
					strPassword = "";
					btnChangePassword.Visible = false;
					grpSetPassword.Visible = false;
					cmnService.J_UserMessage("For the changes to take place, click on <Save>");
				}
				else
					chkSetPassword.Checked = true;
			}
		}
		/// <summary>
		/// Opens the Set Password group and blanks its three boxes, putting focus on the
		/// current-password box.
		/// </summary>
		private void btnChangePassword_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			grpSetPassword.Visible = true;
			txtCurrentPassword.Select();
            txtCurrentPassword.Text = "";
            txtNewPassword.Text = "";
            txtReenterPassword.Text = "";
		}
		/// <summary>
		/// When the current-password box is visible, its text must equal strPassword exactly. The
		/// new password must be non-blank and match the re-entry. On success the password is
		/// written to MST_SETUP at once, outside BtnSave_Click's transaction, and the group is
		/// hidden. The boxes take at most 6 characters and reject spaces.
		/// </summary>
		private void btnSavePassword_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (txtCurrentPassword.Visible)
			{
				if (!(strPassword == txtCurrentPassword.Text))
				{
					cmnService.J_UserMessage("Current Password does not matches");
					txtCurrentPassword.Select();
					return ;
				}
			}
			if (txtNewPassword.Text.Trim() == "")
			{
				cmnService.J_UserMessage("New Password can't be blank");
				txtNewPassword.Select();
			}
			else if (txtReenterPassword.Text.Trim() == "")
			{
				cmnService.J_UserMessage("Re-enter Password can't be blank");
				txtReenterPassword.Select();
			}
			else if (txtNewPassword.Text != txtReenterPassword.Text)
			{
				cmnService.J_UserMessage("New Password mismatch with Re-enter Password");
				txtReenterPassword.Select();
			}
			else
			{
				strPassword = txtNewPassword.Text;
				string strSerialNumber = "";
				strSerialNumber = cmnService.J_GetRegistryKeyValue(Classes.CP.T_pCompanyName +  "\\"  + Classes.CP.T_pPackageName,System.Convert.ToString(Classes.T_RegistrationInfo.Serial_No));
				if (Classes.CP.T_pClientServerMachine == 2)
					strSerialNumber = cmnService.J_GetRegistryKeyValue(Classes.CP.T_pCompanyName +  "\\"  + Classes.CP.T_pPackageName,System.Convert.ToString(Classes.T_RegistrationInfo.Licensee_Name));
				// Uses the same machine filter rule as the password UPDATE in BtnSave_Click:
				// limited to this machine only for package type 2 with a positive machine id.
				strSQL = "UPDATE MST_SETUP SET PASSWORD1 = '" + cmnService.J_ReplaceQuote(strPassword) + "'";
				if (Classes.CP.T_pPackageType == 2)
				{
					if (Classes.CP.T_pMACHINE_ID > 0)
					{
						strSQL = strSQL + " WHERE MACHINE_ID = " + Classes.CP.T_pMACHINE_ID + " ";
					}
				}

				if (!dmlService.J_ExecSql(strSQL))
				{
					return;
				}
				grpSetPassword.Visible = false;
			}
		}
		private void btnCancelPassword_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			grpSetPassword.Visible = false;
		}
		private void txtCurrentPassword_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		private void txtNewPassword_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		private void txtReenterPassword_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		
		/// <summary>
		/// The space key is dropped at KeyDown with SuppressKeyPress, so no KeyPress is raised for
		/// it and a password can never contain a typed space; the other two password boxes do the
		/// same.
		/// </summary>
		private void txtCurrentPassword_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			if (eventArgs.KeyCode == System.Windows.Forms.Keys.Space)
			{
				eventArgs.SuppressKeyPress = true;
			}
		}
		
		private void txtNewPassword_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			
			if (eventArgs.KeyCode == System.Windows.Forms.Keys.Space)
			{
				eventArgs.SuppressKeyPress = true;
			}
		}
		
		private void txtReenterPassword_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			if (eventArgs.KeyCode == System.Windows.Forms.Keys.Space)
			{
				eventArgs.SuppressKeyPress = true;
			}
		}
		private void cmbShowRemarks_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		#endregion
		
		/// <summary>
		/// Shows the picture matching the chosen orientation; any other text leaves both pictures
		/// as they were.
		/// </summary>
		private void cmbOrientation_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (cmbOrientation.Text == "Landscape")
			{
				pctLandscape.Visible = true;
				pctPortrait.Visible = false;
			}
			else if (cmbOrientation.Text == "Portrait")
			{
				pctLandscape.Visible = false;
				pctPortrait.Visible = true;
			}
		}
		
		private void cmbUnprecede_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			SetComma();
		}
		
		/// <summary>
		/// After confirmation, ResetPreferences is called with the machine id, but only for package
		/// type 2; for other package types the form just closes. Exceptions are shown as a message
		/// and leave the form open.
		/// </summary>
		private void BtnRefresh_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				if (cmnService.J_UserMessage("This will RESET your current Preferences." +  "\n" +  "Proceed ??", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
					return ;
				
				if (Classes.CP.T_pPackageType == 2)
					ChequePrinting.ResetPreferences((Classes.CP.T_pMACHINE_ID));
				BtnExit_Click(eventSender, eventArgs);
			}
			catch (System.Exception excep)
			{
				cmnService.J_UserMessage(excep.Message);
			}
		}
		
		/// <summary>
		/// Besides the inherited Cancel button, this handler is the Click handler of the Advance
		/// Options button. It reveals the Advance Options group and sizes it for the country
		/// version. It hides the incomplete-cheque, clearing and payee-group controls and moves the
		/// remaining groups up when the package, version and edition types are 1, 0 and 0.
		/// </summary>
		private void BtnCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			grpAdvanceOptions.Visible = true;
			
			if (Classes.CP.T_pCountryVersionType == 1)
			{
				grpAdvanceOptions.Height = 473;
				if (Classes.CP.T_pPackageType == 1)
				{
					if (Classes.CP.T_pVersionType == 0)
					{
						if (Classes.CP.T_pEditionType == 0)
						{
							lblPrintFor.Visible = false;
							cmbPrintForAllCheques.Visible = false;
							lblEnableIncompleteCheques.Visible = false;
							cmbIncompleteCheque.Visible = false;
							lblNotOverPrintText2.Visible = false;
							
							grpRubberStamp.Location = new System.Drawing.Point(2, 80);
							grpAccountNumber.Location = new System.Drawing.Point(2, 146);
							grpClearingCheques.Visible = false;
							grpPayeeGroups.Visible = false;
							panel14.Visible = false;
							grpDateValidation.Location = new System.Drawing.Point(2, 208);
							
							// In that reduced layout the groups end at about 208 + 72, so the
							// height shrinks from 473 to 282.
							grpAdvanceOptions.Height = 282;
						}
					}
				}
			}
			else if (Classes.CP.T_pCountryVersionType == 2)
			{
				// Country version type 2 uses a short group and shows the minor-currency display
				// controls that the designer hides.
				grpAdvanceOptions.Height = 182;
				lblDisplayMinorCurrency.Visible = true;
				cmbDisplayMinorCurrency.Visible = true;
				lblDisplayMinorHelp.Visible = true;
				label24.Text = "Enable option print 'NOT OVER AED '";
			}
			// Scrolls the container to its maximum so the newly shown group comes into view.
			pnlControls.VerticalScroll.Value = pnlControls.VerticalScroll.Maximum;
			cmbDisplayNotOver.Select();
			// The button is disabled and greyed once the section is shown; nothing on this form
			// enables it again.
			btnAdvanceOptions.Enabled = false;
			btnAdvanceOptions.BackColor = System.Drawing.Color.Silver;
		}
		/// <summary>
		/// Enabling incomplete cheques forces NOT OVER printing on and locks its combo. For
		/// example, with NOT OVER at "No", choosing "Yes" here sets NOT OVER to "Yes" and Print for
		/// to "Only Incomplete Cheques". The NOT OVER change handler leaves Print for alone because
		/// it was made visible first. Disabling unlocks NOT OVER, turns it off when Print for was
		/// limited to incomplete cheques, and then resets and hides Print for.
		/// </summary>
		private void cmbIncompleteCheque_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (cmbIncompleteCheque.Text == "Yes")
			{
				if (cmbDisplayNotOver.Text == "No")
				{
					lblPrintFor.Visible = true;
					cmbPrintForAllCheques.Visible = true;
					cmbPrintForAllCheques.Text = "Only Incomplete Cheques";
					
					cmbDisplayNotOver.Text = "Yes";
				}
				else
				{
					lblPrintFor.Visible = true;
					cmbPrintForAllCheques.Visible = true;
					if (Classes.CP.T_pPrintNotOver == "Only Incomplete Cheques")
						cmbPrintForAllCheques.Visible = true;
				}
				cmbDisplayNotOver.Enabled = false;
			}
			else
			{
				cmbDisplayNotOver.Enabled = true;
				if (Classes.CP.T_pPrintNotOver == "Only Incomplete Cheques")
				{
					cmbDisplayNotOver.Text = "No";
				}
				if (cmbPrintForAllCheques.Text == "Only Incomplete Cheques")
				{
					cmbDisplayNotOver.Text = "No";
				}
				cmbPrintForAllCheques.Text = "All Cheques";
				lblPrintFor.Visible = false;
				cmbPrintForAllCheques.Visible = false;
			}
		}
		/// <summary>
		/// While Print for is hidden, its value is kept at "All Cheques", so a hidden choice cannot
		/// be saved as "Only Incomplete Cheques".
		/// </summary>
		private void cmbDisplayNotOver_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (! cmbPrintForAllCheques.Visible)
				cmbPrintForAllCheques.Text = "All Cheques";
		}
		
		/// <summary>
		/// Updates the example wording for the chosen placement using T_pMinorCurrency upper-cased,
		/// for example "ONE THOUSAND AND TEN &lt;MINOR&gt;" for "After" and "ONE THOUSAND AND
		/// &lt;MINOR&gt; TEN" for "Before".
		/// </summary>
		private void cmbDisplayMinorCurrency_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (cmbDisplayMinorCurrency.Text == "After")
				lblDisplayMinorHelp.Text = "ONE THOUSAND AND TEN " + Classes.CP.T_pMinorCurrency.ToUpper();
			else if (cmbDisplayMinorCurrency.Text == "Before")
				lblDisplayMinorHelp.Text = "ONE THOUSAND AND " + Classes.CP.T_pMinorCurrency.ToUpper() + " TEN ";
		}
		
		private void cmbDisplayRubberStamp_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (cmbDisplayRubberStamp.Text == "Yes")
				tllTipRS.Show("Add image of the rubber stamp in the Account Setup", cmbDisplayRubberStamp);
			else
				tllTipRS.RemoveAll();
		}
		
		/// <summary>
		/// Ticking or unticking enables or disables the date inputs and always blanks both dates
		/// and unticks Warn Only, which is why Load fills the dates and Warn Only after setting
		/// this box.
		/// </summary>
		private void chkDateValidation_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (chkDateValidation.Checked)
			{
				lblFrom.Enabled = true;
				mskFromDate.Enabled = true;
				mskFromDate.Text = "";
				
				lblTo.Enabled = true;
				mskToDate.Enabled = true;
				lblToFormat.Enabled = true;
				mskToDate.Text = "";
				
				// Unticking Warn Only raises its handler only if it was ticked, so the note text
				// is refreshed only in that case.
				chkWarnOnly.Checked = false;
				chkWarnOnly.Enabled = true;
			}
			else
			{
				lblFrom.Enabled = false;
				mskFromDate.Enabled = false;
				mskFromDate.Text = "";
				
				lblTo.Enabled = false;
				mskToDate.Enabled = false;
				lblToFormat.Enabled = false;
				mskToDate.Text = "";
				
				chkWarnOnly.Checked = false;
				chkWarnOnly.Enabled = false;
			}
		}
		/// <summary>
		/// Rebuilds the date note from the base sentence plus a line that depends on Warn Only; the
		/// base must already be set, otherwise the note starts with only the added line.
		/// </summary>
		private void chkWarnOnly_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (chkWarnOnly.Checked)
				lblDateValidationTextVariable.Text = strDateValidationTextVariable + " " + "\nCheque printing will be permitted even if date is beyond the range with a warning message.";
			else if (! chkWarnOnly.Checked)
				lblDateValidationTextVariable.Text = strDateValidationTextVariable + " " + "\nDate beyond the range will not be allowed.";
		}
		
		#region Helper Functions
		
		/// <summary>
		/// Shared Enter-to-Tab handler wired to most combos and the two date boxes in
		/// InitializeComponent.
		/// </summary>
		private void Control_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (System.Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}
		/// <summary>
		/// Resets every list and selects index 0, so the first item added is each setting's
		/// default. Most Yes/No lists put "Yes" first, while payee name puts "As Entered" first and
		/// print-for puts "All Cheques" first. Each SelectedIndex = 0 fires the wired handler. On
		/// first load SetFont returns early until cmbStyle gets its selection, so the sample
		/// becomes Arial 8 Bold.
		/// </summary>
		private void ClearControls()
		{
			ErrProvider.Clear();
			cmbInWordsCase.Items.Clear();
			cmbInWordsCase.Items.Add((object) "All Caps");
			cmbInWordsCase.Items.Add((object) "Proper");
			cmbInWordsCase.SelectedIndex = 0;
			cmbCommaSeparatedAmount.Items.Clear();
			cmbCommaSeparatedAmount.Items.Add((object) "Yes");
			cmbCommaSeparatedAmount.Items.Add((object) "No");
			cmbCommaSeparatedAmount.SelectedIndex = 0;
			cmbPrecedeAmount.Items.Clear();
			cmbPrecedeAmount.Items.Add((object) "Yes");
			cmbPrecedeAmount.Items.Add((object) "No");
			cmbPrecedeAmount.SelectedIndex = 0;
			cmbOrientation.Items.Clear();
			
			cmbOrientation.Items.Add((object) "Landscape");
			cmbOrientation.Items.Add((object) "Portrait");
			cmbOrientation.SelectedIndex = 0;
			
			cmbDoubleEntry.Items.Clear();
			cmbDoubleEntry.Items.Add((object) "Yes");
			cmbDoubleEntry.Items.Add((object) "No");
			cmbDoubleEntry.SelectedIndex = 0;
			
			cmbPayeeNameAllCaps.Items.Clear();
			cmbPayeeNameAllCaps.Items.Add((object) "As Entered");
			cmbPayeeNameAllCaps.Items.Add((object) "All Caps");
			cmbPayeeNameAllCaps.SelectedIndex = 0;

			cmbFont.Items.Clear();
			cmbFont.Items.Add((object) "Arial");
			cmbFont.Items.Add((object) "Arial Narrow");
			cmbFont.Items.Add((object) "Book Antiqua");
			cmbFont.Items.Add((object) "Georgia");
			cmbFont.Items.Add((object) "MS Sans Serif");
			cmbFont.Items.Add((object) "MS Serif");
			cmbFont.Items.Add((object) "Tahoma");
			cmbFont.Items.Add((object) "Times New Roman");
			cmbFont.Items.Add((object) "Verdana");
			cmbFont.SelectedIndex = 0;
			
			cmbFontSize.Items.Clear();
			cmbFontSize.Items.Add((object) "8");
			cmbFontSize.Items.Add((object) "9");
			cmbFontSize.Items.Add((object) "10");
			cmbFontSize.SelectedIndex = 0;
			
			cmbStyle.Items.Clear();
			cmbStyle.Items.Add((object) "Bold");
			cmbStyle.Items.Add((object) "Italic");
			cmbStyle.Items.Add((object) "Regular");
			cmbStyle.SelectedIndex = 0;
			
			cmbManageOutput.Items.Clear();
			cmbManageOutput.Items.Add((object) "Direct Print");
			cmbManageOutput.Items.Add((object) "Show Preview");
			cmbManageOutput.SelectedIndex = 0;

			cmbShowRemarks.Items.Clear();
			cmbShowRemarks.Items.Add((object) "Yes");
			cmbShowRemarks.Items.Add((object) "No");
			cmbShowRemarks.SelectedIndex = 0;
			
			cmbUnprecede.Items.Clear();
			cmbUnprecede.Items.Add((object) "Yes");
			cmbUnprecede.Items.Add((object) "No");
			cmbUnprecede.SelectedIndex = 0;
			
			cmbReuseCheque.Items.Clear();
			cmbReuseCheque.Items.Add((object) "Yes");
			cmbReuseCheque.Items.Add((object) "No");
			cmbReuseCheque.SelectedIndex = 0;
			
			cmbShowPrintDialog.Items.Clear();
			cmbShowPrintDialog.Items.Add((object) "Yes");
			cmbShowPrintDialog.Items.Add((object) "No");
			cmbShowPrintDialog.SelectedIndex = 0;
			
			
			cmbDisplayNotOver.Items.Clear();
			cmbDisplayNotOver.Items.Add((object) "Yes");
			cmbDisplayNotOver.Items.Add((object) "No");
			cmbDisplayNotOver.SelectedIndex = 0;
			
			cmbIncompleteCheque.Items.Clear();
			cmbIncompleteCheque.Items.Add((object) "Yes");
			cmbIncompleteCheque.Items.Add((object) "No");
			// Selecting "Yes" fires cmbIncompleteCheque_SelectedIndexChanged while NOT OVER is
			// already "Yes", which shows and locks the Print for controls before the Print for
			// list is refilled below.
			cmbIncompleteCheque.SelectedIndex = 0;
			
			
			cmbPrintForAllCheques.Items.Clear();
			cmbPrintForAllCheques.Items.Add((object) "All Cheques");
			cmbPrintForAllCheques.Items.Add((object) "Only Incomplete Cheques");
			cmbPrintForAllCheques.SelectedIndex = 0;
			
			
			//Populate Minor Currency from Tble
			strSQL = "SELECT CURRENCY_ID, MINOR FROM MST_CURRENCY WHERE CURRENCY_ID > 1";
			// Only rows with CURRENCY_ID above 1 are listed; BtnSave_Click reads the selected
			// entry's id back through Support.GetItemData on this combo.
			dmlService.J_PopulateComboBox(strSQL, ref cmbMinorCurrency, 1);
			
			cmbDisplayMinorCurrency.Items.Clear();
			cmbDisplayMinorCurrency.Items.Add((object) "Before");
			cmbDisplayMinorCurrency.Items.Add((object) "After");
			cmbDisplayMinorCurrency.SelectedIndex = 0;
			
			cmbDisplayAccountNumber.Items.Clear();
			cmbDisplayAccountNumber.Items.Add((object) "Yes");
			cmbDisplayAccountNumber.Items.Add((object) "No");
			cmbDisplayAccountNumber.SelectedIndex = 0;
			
			cmbDisplayRubberStamp.Items.Clear();
			cmbDisplayRubberStamp.Items.Add((object) "Yes");
			cmbDisplayRubberStamp.Items.Add((object) "No");
			cmbDisplayRubberStamp.SelectedIndex = 0;
			
			cmbEditChequeBook.Items.Clear();
			cmbEditChequeBook.Items.Add((object) "Yes");
			cmbEditChequeBook.Items.Add((object) "No");
			cmbEditChequeBook.SelectedIndex = 0;
			
			cmbRecordChequesCleared.Items.Clear();
			cmbRecordChequesCleared.Items.Add((object) "Yes");
			cmbRecordChequesCleared.Items.Add((object) "No");
			cmbRecordChequesCleared.SelectedIndex = 0;
			
			cmbEnablePayeeGroups.Items.Clear();
			cmbEnablePayeeGroups.Items.Add((object) "Yes");
			cmbEnablePayeeGroups.Items.Add((object) "No");
			cmbEnablePayeeGroups.SelectedIndex = 0;
			
			// Warn Only starts unticked and disabled until date validation is ticked.
			chkWarnOnly.Checked = false;
			chkWarnOnly.Enabled = false;
		}
		/// <summary>
		/// Needs a selection in font, size and style, otherwise it returns and leaves the sample
		/// font unchanged. The size text goes through J_ReturnInt64Value and a float cast, for
		/// example "9" gives a 9-point font. The style word picks Bold, Italic or Regular; any
		/// other word leaves the font unchanged.
		/// </summary>
		private void SetFont()
		{
			if (cmbFont.SelectedIndex < 0)
				return ;
			if (cmbFontSize.SelectedIndex < 0)
				return ;
			if (cmbStyle.SelectedIndex < 0)
				return ;
			if (cmbStyle.Text == "Bold")
				lblTextSample.Font = new System.Drawing.Font(cmbFont.Text, (float) cmnService.J_ReturnInt64Value(cmbFontSize.Text), System.Drawing.FontStyle.Bold);
			else if (cmbStyle.Text == "Italic")
				lblTextSample.Font = new System.Drawing.Font(cmbFont.Text, (float) cmnService.J_ReturnInt64Value(cmbFontSize.Text), System.Drawing.FontStyle.Italic);
			else if (cmbStyle.Text == "Regular")
				lblTextSample.Font = new System.Drawing.Font(cmbFont.Text, (float) cmnService.J_ReturnInt64Value(cmbFontSize.Text), System.Drawing.FontStyle.Regular);
		}
		/// <summary>
		/// Rebuilds the amount sample from "123456789.00" whenever the comma choice is Yes or No,
		/// then applies the prefix and suffix. For example, comma "No", precede "Yes" and unprecede
		/// "Yes" gives "***123456789/-". The Replace calls strip markers left by earlier calls when
		/// the comma choice is neither word and the old text is kept.
		/// </summary>
		private void SetComma()
		{
			if (cmbCommaSeparatedAmount.Text == "Yes")
			{
				lblAmount.Text = "123456789.00";
                // The sample text is parsed back to a double and formatted by
                // T_CommaSeparatorAmount, so the separated form comes from the same routine used
                // for cheques.
                lblAmount.Text = ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(lblAmount.Text));
			}
			else if (cmbCommaSeparatedAmount.Text == "No")
				lblAmount.Text = "123456789.00";
			
			if (cmbPrecedeAmount.Text == "Yes")
				lblAmount.Text = "***" + lblAmount.Text;
			else if (cmbPrecedeAmount.Text == "No")
				lblAmount.Text = lblAmount.Text.Replace("***", "");

            if (cmbUnprecede.Text == "Yes")
                lblAmount.Text = lblAmount.Text.Replace(".00", "") + "/-";
            else
                lblAmount.Text = lblAmount.Text.Replace("/-", "");
		}
		#endregion	
		
	#region Windows Form Designer generated code	
		/// <summary>
		/// Container for designer-created components; Dispose releases it together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
				
		/// <summary>
		/// Disposes the component container only on explicit disposal, then lets GenForm release
		/// its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!(components == null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        /// <summary>
        /// Creates and lays out every control, hides or resizes unused inherited GenForm controls,
        /// and wires each handler in this class. The Advance Options button shares BtnCancel_Click,
        /// and SysSettings_Load is attached last, so loading starts only after all controls exist.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysSettings));
            this.grpPrinting = new System.Windows.Forms.GroupBox();
            this.btnAdvanceOptions = new System.Windows.Forms.Button();
            this.cmbShowPrintDialog = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbUnprecede = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pctPortrait = new System.Windows.Forms.PictureBox();
            this.pctLandscape = new System.Windows.Forms.PictureBox();
            this.cmbManageOutput = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.grpSample1 = new System.Windows.Forms.GroupBox();
            this.lblInWords = new System.Windows.Forms.Label();
            this.grpSample2 = new System.Windows.Forms.GroupBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.cmbPrecedeAmount = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbCommaSeparatedAmount = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbInWordsCase = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Sample = new System.Windows.Forms.GroupBox();
            this.lblTextSample = new System.Windows.Forms.Label();
            this.cmbStyle = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbFontSize = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbOrientation = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.grpEntryOptions = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtViewPreviousCheques = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbReuseCheque = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbShowRemarks = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbPayeeNameAllCaps = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtChequesDisplayed = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbDoubleEntry = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.grpSecurity = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnChangePassword = new System.Windows.Forms.Button();
            this.grpSetPassword = new System.Windows.Forms.GroupBox();
            this.btnCancelPassword = new System.Windows.Forms.Button();
            this.btnSavePassword = new System.Windows.Forms.Button();
            this.txtReenterPassword = new System.Windows.Forms.TextBox();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.txtCurrentPassword = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblOldPassword = new System.Windows.Forms.Label();
            this.chkSetPassword = new System.Windows.Forms.CheckBox();
            this.grpAdvanceOptions = new System.Windows.Forms.GroupBox();
            this.grpRubberStamp = new System.Windows.Forms.GroupBox();
            this.lblPrintRubberStampTEXT = new System.Windows.Forms.Label();
            this.cmbDisplayRubberStamp = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.grpAccountNumber = new System.Windows.Forms.GroupBox();
            this.lblPrintAccountNumberText = new System.Windows.Forms.Label();
            this.cmbDisplayAccountNumber = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.grpDateValidation = new System.Windows.Forms.GroupBox();
            this.chkDateValidation = new System.Windows.Forms.CheckBox();
            this.lblDateValidationTextVariable = new System.Windows.Forms.Label();
            this.lblDateValidationText = new System.Windows.Forms.Label();
            this.chkWarnOnly = new System.Windows.Forms.CheckBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblToFormat = new System.Windows.Forms.Label();
            this.mskToDate = new System.Windows.Forms.MaskedTextBox();
            this.mskFromDate = new System.Windows.Forms.MaskedTextBox();
            this.grpPayeeGroups = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbEnablePayeeGroups = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.grpClearingCheques = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbRecordChequesCleared = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.cmbEditChequeBook = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblDisplayMinorHelp = new System.Windows.Forms.Label();
            this.cmbDisplayMinorCurrency = new System.Windows.Forms.ComboBox();
            this.lblDisplayMinorCurrency = new System.Windows.Forms.Label();
            this.cmbMinorCurrency = new System.Windows.Forms.ComboBox();
            this.lblMinorCurrency = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cmbPrintForAllCheques = new System.Windows.Forms.ComboBox();
            this.lblPrintFor = new System.Windows.Forms.Label();
            this.cmbIncompleteCheque = new System.Windows.Forms.ComboBox();
            this.lblEnableIncompleteCheques = new System.Windows.Forms.Label();
            this.lblNotOverPrintText2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblNotOverPrintText1 = new System.Windows.Forms.Label();
            this.cmbDisplayNotOver = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.grpPrinting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPortrait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLandscape)).BeginInit();
            this.grpSample1.SuspendLayout();
            this.grpSample2.SuspendLayout();
            this.Sample.SuspendLayout();
            this.grpEntryOptions.SuspendLayout();
            this.grpSecurity.SuspendLayout();
            this.grpSetPassword.SuspendLayout();
            this.grpAdvanceOptions.SuspendLayout();
            this.grpRubberStamp.SuspendLayout();
            this.grpAccountNumber.SuspendLayout();
            this.grpDateValidation.SuspendLayout();
            this.grpPayeeGroups.SuspendLayout();
            this.grpClearingCheques.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(928, 15);
            this.BtnCancel.Size = new System.Drawing.Size(22, 23);
            this.BtnCancel.Text = "";
            this.BtnCancel.Visible = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(418, 16);
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(45, 15);
            this.BtnEdit.Size = new System.Drawing.Size(27, 23);
            this.BtnEdit.Visible = false;
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(17, 15);
            this.BtnAdd.Size = new System.Drawing.Size(27, 23);
            this.BtnAdd.Visible = false;
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(503, 16);
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(17, 15);
            this.BtnRefresh.Size = new System.Drawing.Size(169, 23);
            this.BtnRefresh.Text = "&Restore Default";
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(78, 15);
            this.BtnDelete.Size = new System.Drawing.Size(26, 23);
            this.BtnDelete.Visible = false;
            // 
            // pnlControls
            // 
            this.pnlControls.AutoScroll = true;
            this.pnlControls.Controls.Add(this.grpAdvanceOptions);
            this.pnlControls.Controls.Add(this.grpPrinting);
            this.pnlControls.Controls.Add(this.grpEntryOptions);
            this.pnlControls.Controls.Add(this.grpSecurity);
            this.pnlControls.TabIndex = 0;
            this.pnlControls.Controls.SetChildIndex(this.grpSecurity, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpEntryOptions, 0);
            this.pnlControls.Controls.SetChildIndex(this.pnlBorder, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpPrinting, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpAdvanceOptions, 0);
            // 
            // ViewGrid
            // 
            this.ViewGrid.Location = new System.Drawing.Point(9, 588);
            this.ViewGrid.Size = new System.Drawing.Size(1003, 10);
            this.ViewGrid.Visible = false;
            // 
            // grpSearchAll
            // 
            this.grpSearchAll.Location = new System.Drawing.Point(9, 41);
            this.grpSearchAll.Size = new System.Drawing.Size(943, 12);
            this.grpSearchAll.Visible = false;
            // 
            // txtSearchAll
            // 
            this.txtSearchAll.ForeColor = System.Drawing.Color.Blue;
            this.txtSearchAll.Text = "";
            // 
            // pnlBorder
            // 
            this.pnlBorder.Visible = false;
            // 
            // grpPrinting
            // 
            this.grpPrinting.Controls.Add(this.btnAdvanceOptions);
            this.grpPrinting.Controls.Add(this.cmbShowPrintDialog);
            this.grpPrinting.Controls.Add(this.label23);
            this.grpPrinting.Controls.Add(this.cmbUnprecede);
            this.grpPrinting.Controls.Add(this.label19);
            this.grpPrinting.Controls.Add(this.panel3);
            this.grpPrinting.Controls.Add(this.panel2);
            this.grpPrinting.Controls.Add(this.panel1);
            this.grpPrinting.Controls.Add(this.pctPortrait);
            this.grpPrinting.Controls.Add(this.pctLandscape);
            this.grpPrinting.Controls.Add(this.cmbManageOutput);
            this.grpPrinting.Controls.Add(this.label13);
            this.grpPrinting.Controls.Add(this.grpSample1);
            this.grpPrinting.Controls.Add(this.grpSample2);
            this.grpPrinting.Controls.Add(this.cmbPrecedeAmount);
            this.grpPrinting.Controls.Add(this.label7);
            this.grpPrinting.Controls.Add(this.cmbCommaSeparatedAmount);
            this.grpPrinting.Controls.Add(this.label8);
            this.grpPrinting.Controls.Add(this.cmbInWordsCase);
            this.grpPrinting.Controls.Add(this.label9);
            this.grpPrinting.Controls.Add(this.Sample);
            this.grpPrinting.Controls.Add(this.cmbStyle);
            this.grpPrinting.Controls.Add(this.label5);
            this.grpPrinting.Controls.Add(this.cmbFontSize);
            this.grpPrinting.Controls.Add(this.label4);
            this.grpPrinting.Controls.Add(this.cmbFont);
            this.grpPrinting.Controls.Add(this.label3);
            this.grpPrinting.Controls.Add(this.cmbOrientation);
            this.grpPrinting.Controls.Add(this.Label2);
            this.grpPrinting.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPrinting.Location = new System.Drawing.Point(25, 160);
            this.grpPrinting.Name = "grpPrinting";
            this.grpPrinting.Size = new System.Drawing.Size(938, 291);
            this.grpPrinting.TabIndex = 2;
            this.grpPrinting.TabStop = false;
            this.grpPrinting.Text = "Cheque Printing Preferences";
            // 
            // btnAdvanceOptions
            // 
            this.btnAdvanceOptions.BackColor = System.Drawing.Color.AliceBlue;
            this.btnAdvanceOptions.Location = new System.Drawing.Point(798, 262);
            this.btnAdvanceOptions.Name = "btnAdvanceOptions";
            this.btnAdvanceOptions.Size = new System.Drawing.Size(128, 23);
            this.btnAdvanceOptions.TabIndex = 33;
            this.btnAdvanceOptions.Text = "Advance Options";
            this.btnAdvanceOptions.UseVisualStyleBackColor = false;
            this.btnAdvanceOptions.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // cmbShowPrintDialog
            // 
            this.cmbShowPrintDialog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShowPrintDialog.FormattingEnabled = true;
            this.cmbShowPrintDialog.Location = new System.Drawing.Point(929, 264);
            this.cmbShowPrintDialog.Name = "cmbShowPrintDialog";
            this.cmbShowPrintDialog.Size = new System.Drawing.Size(16, 23);
            this.cmbShowPrintDialog.TabIndex = 0;
            this.cmbShowPrintDialog.Visible = false;
            this.cmbShowPrintDialog.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbShowPrintDialog_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(817, 267);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(107, 15);
            this.label23.TabIndex = 26;
            this.label23.Text = "Show Print Dialog";
            this.label23.Visible = false;
            // 
            // cmbUnprecede
            // 
            this.cmbUnprecede.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnprecede.FormattingEnabled = true;
            this.cmbUnprecede.Location = new System.Drawing.Point(447, 126);
            this.cmbUnprecede.Name = "cmbUnprecede";
            this.cmbUnprecede.Size = new System.Drawing.Size(74, 23);
            this.cmbUnprecede.TabIndex = 3;
            this.cmbUnprecede.SelectedIndexChanged += new System.EventHandler(this.cmbUnprecede_SelectedIndexChanged);
            this.cmbUnprecede.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 130);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(426, 15);
            this.label19.TabIndex = 24;
            this.label19.Text = "For Amount not having decimals, the figure should be terminated with \" /- \"";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Location = new System.Drawing.Point(1, 60);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(991, 1);
            this.panel3.TabIndex = 22;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(1, 256);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(991, 1);
            this.panel2.TabIndex = 21;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(1, 160);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(991, 1);
            this.panel1.TabIndex = 20;
            // 
            // pctPortrait
            // 
            this.pctPortrait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctPortrait.Image = ((System.Drawing.Image)(resources.GetObject("pctPortrait.Image")));
            this.pctPortrait.Location = new System.Drawing.Point(955, 303);
            this.pctPortrait.Name = "pctPortrait";
            this.pctPortrait.Size = new System.Drawing.Size(16, 15);
            this.pctPortrait.TabIndex = 19;
            this.pctPortrait.TabStop = false;
            this.pctPortrait.Visible = false;
            // 
            // pctLandscape
            // 
            this.pctLandscape.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctLandscape.Image = ((System.Drawing.Image)(resources.GetObject("pctLandscape.Image")));
            this.pctLandscape.Location = new System.Drawing.Point(970, 303);
            this.pctLandscape.Name = "pctLandscape";
            this.pctLandscape.Size = new System.Drawing.Size(16, 15);
            this.pctLandscape.TabIndex = 18;
            this.pctLandscape.TabStop = false;
            this.pctLandscape.Visible = false;
            // 
            // cmbManageOutput
            // 
            this.cmbManageOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManageOutput.FormattingEnabled = true;
            this.cmbManageOutput.Location = new System.Drawing.Point(528, 31);
            this.cmbManageOutput.Name = "cmbManageOutput";
            this.cmbManageOutput.Size = new System.Drawing.Size(16, 23);
            this.cmbManageOutput.TabIndex = 16;
            this.cmbManageOutput.Visible = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(533, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(10, 18);
            this.label13.TabIndex = 17;
            this.label13.Text = "Manage Output";
            this.label13.Visible = false;
            // 
            // grpSample1
            // 
            this.grpSample1.Controls.Add(this.lblInWords);
            this.grpSample1.Location = new System.Drawing.Point(543, 15);
            this.grpSample1.Name = "grpSample1";
            this.grpSample1.Size = new System.Drawing.Size(391, 38);
            this.grpSample1.TabIndex = 15;
            this.grpSample1.TabStop = false;
            this.grpSample1.Text = "Sample";
            // 
            // lblInWords
            // 
            this.lblInWords.ForeColor = System.Drawing.Color.Blue;
            this.lblInWords.Location = new System.Drawing.Point(24, 18);
            this.lblInWords.Name = "lblInWords";
            this.lblInWords.Size = new System.Drawing.Size(358, 15);
            this.lblInWords.TabIndex = 1;
            this.lblInWords.Text = "Six Hundred Twenty Five  only";
            this.lblInWords.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpSample2
            // 
            this.grpSample2.Controls.Add(this.lblAmount);
            this.grpSample2.Location = new System.Drawing.Point(543, 67);
            this.grpSample2.Name = "grpSample2";
            this.grpSample2.Size = new System.Drawing.Size(391, 81);
            this.grpSample2.TabIndex = 14;
            this.grpSample2.TabStop = false;
            this.grpSample2.Text = "Sample";
            // 
            // lblAmount
            // 
            this.lblAmount.ForeColor = System.Drawing.Color.Blue;
            this.lblAmount.Location = new System.Drawing.Point(21, 33);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(351, 24);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.Text = "123456789";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbPrecedeAmount
            // 
            this.cmbPrecedeAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrecedeAmount.FormattingEnabled = true;
            this.cmbPrecedeAmount.Location = new System.Drawing.Point(186, 98);
            this.cmbPrecedeAmount.Name = "cmbPrecedeAmount";
            this.cmbPrecedeAmount.Size = new System.Drawing.Size(72, 23);
            this.cmbPrecedeAmount.TabIndex = 2;
            this.cmbPrecedeAmount.SelectedIndexChanged += new System.EventHandler(this.cmbPrecedeAmount_SelectedIndexChanged);
            this.cmbPrecedeAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPrecedeAmount_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(39, 102);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(142, 15);
            this.label7.TabIndex = 13;
            this.label7.Text = "Precede * * *  in Amount";
            // 
            // cmbCommaSeparatedAmount
            // 
            this.cmbCommaSeparatedAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommaSeparatedAmount.FormattingEnabled = true;
            this.cmbCommaSeparatedAmount.Location = new System.Drawing.Point(186, 70);
            this.cmbCommaSeparatedAmount.Name = "cmbCommaSeparatedAmount";
            this.cmbCommaSeparatedAmount.Size = new System.Drawing.Size(72, 23);
            this.cmbCommaSeparatedAmount.TabIndex = 1;
            this.cmbCommaSeparatedAmount.SelectedIndexChanged += new System.EventHandler(this.cmbCommaSeparatedAmount_SelectedIndexChanged);
            this.cmbCommaSeparatedAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCommaSeparatedAmount_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(171, 15);
            this.label8.TabIndex = 12;
            this.label8.Text = "Comma Separator in Amount";
            // 
            // cmbInWordsCase
            // 
            this.cmbInWordsCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInWordsCase.FormattingEnabled = true;
            this.cmbInWordsCase.Location = new System.Drawing.Point(186, 27);
            this.cmbInWordsCase.Name = "cmbInWordsCase";
            this.cmbInWordsCase.Size = new System.Drawing.Size(107, 23);
            this.cmbInWordsCase.TabIndex = 0;
            this.cmbInWordsCase.SelectedIndexChanged += new System.EventHandler(this.cmbInWordsCase_SelectedIndexChanged);
            this.cmbInWordsCase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbInWordsCase_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(65, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(115, 15);
            this.label9.TabIndex = 10;
            this.label9.Text = "Case in words field";
            // 
            // Sample
            // 
            this.Sample.Controls.Add(this.lblTextSample);
            this.Sample.Location = new System.Drawing.Point(543, 165);
            this.Sample.Name = "Sample";
            this.Sample.Size = new System.Drawing.Size(391, 85);
            this.Sample.TabIndex = 7;
            this.Sample.TabStop = false;
            this.Sample.Text = "Sample";
            // 
            // lblTextSample
            // 
            this.lblTextSample.ForeColor = System.Drawing.Color.Blue;
            this.lblTextSample.Location = new System.Drawing.Point(21, 20);
            this.lblTextSample.Name = "lblTextSample";
            this.lblTextSample.Size = new System.Drawing.Size(358, 52);
            this.lblTextSample.TabIndex = 0;
            this.lblTextSample.Text = "AaBbCcDdEeFfGgHhIiJj";
            this.lblTextSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbStyle
            // 
            this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyle.FormattingEnabled = true;
            this.cmbStyle.Location = new System.Drawing.Point(151, 226);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(89, 23);
            this.cmbStyle.TabIndex = 6;
            this.cmbStyle.SelectedIndexChanged += new System.EventHandler(this.cmbStyle_SelectedIndexChanged);
            this.cmbStyle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStyle_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(111, 230);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 15);
            this.label5.TabIndex = 6;
            this.label5.Text = "Style";
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontSize.FormattingEnabled = true;
            this.cmbFontSize.Location = new System.Drawing.Point(151, 198);
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.Size = new System.Drawing.Size(54, 23);
            this.cmbFontSize.TabIndex = 5;
            this.cmbFontSize.SelectedIndexChanged += new System.EventHandler(this.cmbFontSize_SelectedIndexChanged);
            this.cmbFontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFontSize_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(88, 202);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "Font Size";
            // 
            // cmbFont
            // 
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.FormattingEnabled = true;
            this.cmbFont.Location = new System.Drawing.Point(151, 170);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(297, 23);
            this.cmbFont.TabIndex = 4;
            this.cmbFont.SelectedIndexChanged += new System.EventHandler(this.cmbFont_SelectedIndexChanged);
            this.cmbFont.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFont_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(115, 174);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Font";
            // 
            // cmbOrientation
            // 
            this.cmbOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrientation.FormattingEnabled = true;
            this.cmbOrientation.Location = new System.Drawing.Point(958, 263);
            this.cmbOrientation.Name = "cmbOrientation";
            this.cmbOrientation.Size = new System.Drawing.Size(28, 23);
            this.cmbOrientation.TabIndex = 8;
            this.cmbOrientation.Visible = false;
            this.cmbOrientation.SelectedIndexChanged += new System.EventHandler(this.cmbOrientation_SelectedIndexChanged);
            this.cmbOrientation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbOrientation_KeyPress);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(943, 267);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(10, 16);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Cheque Orientation";
            this.Label2.Visible = false;
            // 
            // grpEntryOptions
            // 
            this.grpEntryOptions.Controls.Add(this.label21);
            this.grpEntryOptions.Controls.Add(this.txtViewPreviousCheques);
            this.grpEntryOptions.Controls.Add(this.label22);
            this.grpEntryOptions.Controls.Add(this.cmbReuseCheque);
            this.grpEntryOptions.Controls.Add(this.label20);
            this.grpEntryOptions.Controls.Add(this.label17);
            this.grpEntryOptions.Controls.Add(this.cmbShowRemarks);
            this.grpEntryOptions.Controls.Add(this.label16);
            this.grpEntryOptions.Controls.Add(this.cmbPayeeNameAllCaps);
            this.grpEntryOptions.Controls.Add(this.label12);
            this.grpEntryOptions.Controls.Add(this.label11);
            this.grpEntryOptions.Controls.Add(this.txtChequesDisplayed);
            this.grpEntryOptions.Controls.Add(this.label10);
            this.grpEntryOptions.Controls.Add(this.cmbDoubleEntry);
            this.grpEntryOptions.Controls.Add(this.label6);
            this.grpEntryOptions.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEntryOptions.Location = new System.Drawing.Point(26, 11);
            this.grpEntryOptions.Name = "grpEntryOptions";
            this.grpEntryOptions.Size = new System.Drawing.Size(406, 146);
            this.grpEntryOptions.TabIndex = 0;
            this.grpEntryOptions.TabStop = false;
            this.grpEntryOptions.Text = "Cheque Entry Preferences";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Blue;
            this.label21.Location = new System.Drawing.Point(261, 89);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(134, 14);
            this.label21.TabIndex = 16;
            this.label21.Text = "20  to  50 (default is  20)";
            // 
            // txtViewPreviousCheques
            // 
            this.txtViewPreviousCheques.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtViewPreviousCheques.Location = new System.Drawing.Point(196, 86);
            this.txtViewPreviousCheques.Name = "txtViewPreviousCheques";
            this.txtViewPreviousCheques.Size = new System.Drawing.Size(61, 21);
            this.txtViewPreviousCheques.TabIndex = 3;
            this.txtViewPreviousCheques.Text = "20";
            this.txtViewPreviousCheques.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtViewPreviousCheques.TextChanged += new System.EventHandler(this.txtViewPreviousCheques_TextChanged);
            this.txtViewPreviousCheques.Leave += new System.EventHandler(this.txtViewPreviousCheques_Leave);
            this.txtViewPreviousCheques.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtViewPreviousCheques_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(51, 89);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(140, 15);
            this.label22.TabIndex = 15;
            this.label22.Text = "View previous Cheques";
            // 
            // cmbReuseCheque
            // 
            this.cmbReuseCheque.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReuseCheque.FormattingEnabled = true;
            this.cmbReuseCheque.Location = new System.Drawing.Point(384, 104);
            this.cmbReuseCheque.Name = "cmbReuseCheque";
            this.cmbReuseCheque.Size = new System.Drawing.Size(16, 23);
            this.cmbReuseCheque.TabIndex = 5;
            this.cmbReuseCheque.Visible = false;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(361, 108);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 16);
            this.label20.TabIndex = 13;
            this.label20.Text = "Allow re-use of previously used cheque";
            this.label20.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Blue;
            this.label17.Location = new System.Drawing.Point(261, 29);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(99, 14);
            this.label17.TabIndex = 11;
            this.label17.Text = "(as a precaution)";
            // 
            // cmbShowRemarks
            // 
            this.cmbShowRemarks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShowRemarks.FormattingEnabled = true;
            this.cmbShowRemarks.Location = new System.Drawing.Point(469, 15);
            this.cmbShowRemarks.Name = "cmbShowRemarks";
            this.cmbShowRemarks.Size = new System.Drawing.Size(15, 23);
            this.cmbShowRemarks.TabIndex = 1;
            this.cmbShowRemarks.Visible = false;
            this.cmbShowRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbShowRemarks_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(370, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(94, 15);
            this.label16.TabIndex = 10;
            this.label16.Text = "Show Remarks";
            this.label16.Visible = false;
            // 
            // cmbPayeeNameAllCaps
            // 
            this.cmbPayeeNameAllCaps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayeeNameAllCaps.FormattingEnabled = true;
            this.cmbPayeeNameAllCaps.Location = new System.Drawing.Point(196, 114);
            this.cmbPayeeNameAllCaps.Name = "cmbPayeeNameAllCaps";
            this.cmbPayeeNameAllCaps.Size = new System.Drawing.Size(106, 23);
            this.cmbPayeeNameAllCaps.TabIndex = 4;
            this.cmbPayeeNameAllCaps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(72, 118);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(119, 15);
            this.label12.TabIndex = 8;
            this.label12.Text = "Payee Name format";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(261, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(128, 14);
            this.label11.TabIndex = 6;
            this.label11.Text = "1  to  50 (default is  20)";
            // 
            // txtChequesDisplayed
            // 
            this.txtChequesDisplayed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChequesDisplayed.Location = new System.Drawing.Point(196, 57);
            this.txtChequesDisplayed.Name = "txtChequesDisplayed";
            this.txtChequesDisplayed.Size = new System.Drawing.Size(61, 21);
            this.txtChequesDisplayed.TabIndex = 2;
            this.txtChequesDisplayed.Text = "0";
            this.txtChequesDisplayed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChequesDisplayed.TextChanged += new System.EventHandler(this.txtChequesDisplayed_TextChanged);
            this.txtChequesDisplayed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChequesDisplayed_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(181, 15);
            this.label10.TabIndex = 5;
            this.label10.Text = "No. of Cheques to be Displayed";
            // 
            // cmbDoubleEntry
            // 
            this.cmbDoubleEntry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoubleEntry.FormattingEnabled = true;
            this.cmbDoubleEntry.Location = new System.Drawing.Point(196, 25);
            this.cmbDoubleEntry.Name = "cmbDoubleEntry";
            this.cmbDoubleEntry.Size = new System.Drawing.Size(61, 23);
            this.cmbDoubleEntry.TabIndex = 0;
            this.cmbDoubleEntry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDoubleEntry_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(70, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 19);
            this.label6.TabIndex = 4;
            this.label6.Text = "Enter Amount Twice";
            // 
            // grpSecurity
            // 
            this.grpSecurity.Controls.Add(this.label18);
            this.grpSecurity.Controls.Add(this.btnChangePassword);
            this.grpSecurity.Controls.Add(this.grpSetPassword);
            this.grpSecurity.Controls.Add(this.chkSetPassword);
            this.grpSecurity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSecurity.Location = new System.Drawing.Point(438, 12);
            this.grpSecurity.Name = "grpSecurity";
            this.grpSecurity.Size = new System.Drawing.Size(525, 145);
            this.grpSecurity.TabIndex = 1;
            this.grpSecurity.TabStop = false;
            this.grpSecurity.Text = "Security Preferences";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Blue;
            this.label18.Location = new System.Drawing.Point(12, 63);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(225, 73);
            this.label18.TabIndex = 7;
            this.label18.Text = "(after setting the password, unauthorized access to the software can be prevented" +
                ")";
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.BackColor = System.Drawing.Color.AliceBlue;
            this.btnChangePassword.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangePassword.Location = new System.Drawing.Point(126, 18);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(116, 23);
            this.btnChangePassword.TabIndex = 2;
            this.btnChangePassword.Text = "Change Password";
            this.btnChangePassword.UseVisualStyleBackColor = false;
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            // 
            // grpSetPassword
            // 
            this.grpSetPassword.Controls.Add(this.btnCancelPassword);
            this.grpSetPassword.Controls.Add(this.btnSavePassword);
            this.grpSetPassword.Controls.Add(this.txtReenterPassword);
            this.grpSetPassword.Controls.Add(this.txtNewPassword);
            this.grpSetPassword.Controls.Add(this.txtCurrentPassword);
            this.grpSetPassword.Controls.Add(this.label15);
            this.grpSetPassword.Controls.Add(this.label14);
            this.grpSetPassword.Controls.Add(this.lblOldPassword);
            this.grpSetPassword.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSetPassword.Location = new System.Drawing.Point(250, 16);
            this.grpSetPassword.Name = "grpSetPassword";
            this.grpSetPassword.Size = new System.Drawing.Size(262, 123);
            this.grpSetPassword.TabIndex = 1;
            this.grpSetPassword.TabStop = false;
            this.grpSetPassword.Text = "Set Password";
            this.grpSetPassword.Visible = false;
            // 
            // btnCancelPassword
            // 
            this.btnCancelPassword.BackColor = System.Drawing.Color.AliceBlue;
            this.btnCancelPassword.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelPassword.Location = new System.Drawing.Point(198, 73);
            this.btnCancelPassword.Name = "btnCancelPassword";
            this.btnCancelPassword.Size = new System.Drawing.Size(56, 24);
            this.btnCancelPassword.TabIndex = 12;
            this.btnCancelPassword.Text = "Cancel";
            this.btnCancelPassword.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancelPassword.UseVisualStyleBackColor = false;
            this.btnCancelPassword.Click += new System.EventHandler(this.btnCancelPassword_Click);
            // 
            // btnSavePassword
            // 
            this.btnSavePassword.BackColor = System.Drawing.Color.AliceBlue;
            this.btnSavePassword.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSavePassword.Location = new System.Drawing.Point(198, 49);
            this.btnSavePassword.Name = "btnSavePassword";
            this.btnSavePassword.Size = new System.Drawing.Size(56, 24);
            this.btnSavePassword.TabIndex = 11;
            this.btnSavePassword.Text = "Apply";
            this.btnSavePassword.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSavePassword.UseVisualStyleBackColor = false;
            this.btnSavePassword.Click += new System.EventHandler(this.btnSavePassword_Click);
            // 
            // txtReenterPassword
            // 
            this.txtReenterPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReenterPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReenterPassword.Location = new System.Drawing.Point(130, 76);
            this.txtReenterPassword.MaxLength = 6;
            this.txtReenterPassword.Name = "txtReenterPassword";
            this.txtReenterPassword.Size = new System.Drawing.Size(62, 21);
            this.txtReenterPassword.TabIndex = 10;
            this.txtReenterPassword.UseSystemPasswordChar = true;
            this.txtReenterPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtReenterPassword_KeyDown);
            this.txtReenterPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReenterPassword_KeyPress);
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewPassword.Location = new System.Drawing.Point(130, 52);
            this.txtNewPassword.MaxLength = 6;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new System.Drawing.Size(62, 21);
            this.txtNewPassword.TabIndex = 9;
            this.txtNewPassword.UseSystemPasswordChar = true;
            this.txtNewPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNewPassword_KeyDown);
            this.txtNewPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewPassword_KeyPress);
            // 
            // txtCurrentPassword
            // 
            this.txtCurrentPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentPassword.Location = new System.Drawing.Point(130, 28);
            this.txtCurrentPassword.MaxLength = 6;
            this.txtCurrentPassword.Name = "txtCurrentPassword";
            this.txtCurrentPassword.Size = new System.Drawing.Size(62, 21);
            this.txtCurrentPassword.TabIndex = 8;
            this.txtCurrentPassword.UseSystemPasswordChar = true;
            this.txtCurrentPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCurrentPassword_KeyDown);
            this.txtCurrentPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCurrentPassword_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(7, 81);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(114, 14);
            this.label15.TabIndex = 7;
            this.label15.Text = "Re-enter Password";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(31, 57);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 14);
            this.label14.TabIndex = 6;
            this.label14.Text = "New Password";
            // 
            // lblOldPassword
            // 
            this.lblOldPassword.AutoSize = true;
            this.lblOldPassword.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOldPassword.Location = new System.Drawing.Point(12, 33);
            this.lblOldPassword.Name = "lblOldPassword";
            this.lblOldPassword.Size = new System.Drawing.Size(109, 14);
            this.lblOldPassword.TabIndex = 5;
            this.lblOldPassword.Text = "Current Password";
            // 
            // chkSetPassword
            // 
            this.chkSetPassword.AutoSize = true;
            this.chkSetPassword.Location = new System.Drawing.Point(14, 22);
            this.chkSetPassword.Name = "chkSetPassword";
            this.chkSetPassword.Size = new System.Drawing.Size(106, 19);
            this.chkSetPassword.TabIndex = 0;
            this.chkSetPassword.Text = "Set Password";
            this.chkSetPassword.UseVisualStyleBackColor = true;
            this.chkSetPassword.CheckedChanged += new System.EventHandler(this.chkSetPassword_CheckedChanged);
            // 
            // grpAdvanceOptions
            // 
            this.grpAdvanceOptions.Controls.Add(this.grpRubberStamp);
            this.grpAdvanceOptions.Controls.Add(this.grpAccountNumber);
            this.grpAdvanceOptions.Controls.Add(this.grpDateValidation);
            this.grpAdvanceOptions.Controls.Add(this.grpPayeeGroups);
            this.grpAdvanceOptions.Controls.Add(this.grpClearingCheques);
            this.grpAdvanceOptions.Controls.Add(this.panel16);
            this.grpAdvanceOptions.Controls.Add(this.panel14);
            this.grpAdvanceOptions.Controls.Add(this.panel10);
            this.grpAdvanceOptions.Controls.Add(this.cmbEditChequeBook);
            this.grpAdvanceOptions.Controls.Add(this.label29);
            this.grpAdvanceOptions.Controls.Add(this.panel8);
            this.grpAdvanceOptions.Controls.Add(this.lblDisplayMinorHelp);
            this.grpAdvanceOptions.Controls.Add(this.cmbDisplayMinorCurrency);
            this.grpAdvanceOptions.Controls.Add(this.lblDisplayMinorCurrency);
            this.grpAdvanceOptions.Controls.Add(this.cmbMinorCurrency);
            this.grpAdvanceOptions.Controls.Add(this.lblMinorCurrency);
            this.grpAdvanceOptions.Controls.Add(this.panel6);
            this.grpAdvanceOptions.Controls.Add(this.cmbPrintForAllCheques);
            this.grpAdvanceOptions.Controls.Add(this.lblPrintFor);
            this.grpAdvanceOptions.Controls.Add(this.cmbIncompleteCheque);
            this.grpAdvanceOptions.Controls.Add(this.lblEnableIncompleteCheques);
            this.grpAdvanceOptions.Controls.Add(this.lblNotOverPrintText2);
            this.grpAdvanceOptions.Controls.Add(this.panel4);
            this.grpAdvanceOptions.Controls.Add(this.lblNotOverPrintText1);
            this.grpAdvanceOptions.Controls.Add(this.cmbDisplayNotOver);
            this.grpAdvanceOptions.Controls.Add(this.label24);
            this.grpAdvanceOptions.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAdvanceOptions.ForeColor = System.Drawing.Color.Black;
            this.grpAdvanceOptions.Location = new System.Drawing.Point(25, 456);
            this.grpAdvanceOptions.Name = "grpAdvanceOptions";
            this.grpAdvanceOptions.Size = new System.Drawing.Size(938, 473);
            this.grpAdvanceOptions.TabIndex = 0;
            this.grpAdvanceOptions.TabStop = false;
            this.grpAdvanceOptions.Text = "Advance Options";
            this.grpAdvanceOptions.Visible = false;
            // 
            // grpRubberStamp
            // 
            this.grpRubberStamp.Controls.Add(this.lblPrintRubberStampTEXT);
            this.grpRubberStamp.Controls.Add(this.cmbDisplayRubberStamp);
            this.grpRubberStamp.Controls.Add(this.label28);
            this.grpRubberStamp.Location = new System.Drawing.Point(5, 146);
            this.grpRubberStamp.Name = "grpRubberStamp";
            this.grpRubberStamp.Size = new System.Drawing.Size(913, 60);
            this.grpRubberStamp.TabIndex = 0;
            this.grpRubberStamp.TabStop = false;
            // 
            // lblPrintRubberStampTEXT
            // 
            this.lblPrintRubberStampTEXT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintRubberStampTEXT.ForeColor = System.Drawing.Color.Blue;
            this.lblPrintRubberStampTEXT.Location = new System.Drawing.Point(15, 39);
            this.lblPrintRubberStampTEXT.Name = "lblPrintRubberStampTEXT";
            this.lblPrintRubberStampTEXT.Size = new System.Drawing.Size(885, 16);
            this.lblPrintRubberStampTEXT.TabIndex = 53;
            this.lblPrintRubberStampTEXT.Text = "(This will be printed on cheques only after setting the image in Account Setup and" +
                " enabling it in Cheque Book.)";
            // 
            // cmbDisplayRubberStamp
            // 
            this.cmbDisplayRubberStamp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayRubberStamp.FormattingEnabled = true;
            this.cmbDisplayRubberStamp.Location = new System.Drawing.Point(275, 12);
            this.cmbDisplayRubberStamp.Name = "cmbDisplayRubberStamp";
            this.cmbDisplayRubberStamp.Size = new System.Drawing.Size(83, 23);
            this.cmbDisplayRubberStamp.TabIndex = 0;
            this.cmbDisplayRubberStamp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(6, 13);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(210, 15);
            this.label28.TabIndex = 52;
            this.label28.Text = "Enable option to print Rubber Stamp";
            // 
            // grpAccountNumber
            // 
            this.grpAccountNumber.Controls.Add(this.lblPrintAccountNumberText);
            this.grpAccountNumber.Controls.Add(this.cmbDisplayAccountNumber);
            this.grpAccountNumber.Controls.Add(this.label25);
            this.grpAccountNumber.Location = new System.Drawing.Point(5, 208);
            this.grpAccountNumber.Name = "grpAccountNumber";
            this.grpAccountNumber.Size = new System.Drawing.Size(912, 59);
            this.grpAccountNumber.TabIndex = 2;
            this.grpAccountNumber.TabStop = false;
            // 
            // lblPrintAccountNumberText
            // 
            this.lblPrintAccountNumberText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintAccountNumberText.ForeColor = System.Drawing.Color.Blue;
            this.lblPrintAccountNumberText.Location = new System.Drawing.Point(11, 40);
            this.lblPrintAccountNumberText.Name = "lblPrintAccountNumberText";
            this.lblPrintAccountNumberText.Size = new System.Drawing.Size(892, 16);
            this.lblPrintAccountNumberText.TabIndex = 49;
            this.lblPrintAccountNumberText.Text = "(This will be printed on cheques only after setting the relevant Cheque Book.)";
            // 
            // cmbDisplayAccountNumber
            // 
            this.cmbDisplayAccountNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayAccountNumber.FormattingEnabled = true;
            this.cmbDisplayAccountNumber.Location = new System.Drawing.Point(275, 13);
            this.cmbDisplayAccountNumber.Name = "cmbDisplayAccountNumber";
            this.cmbDisplayAccountNumber.Size = new System.Drawing.Size(83, 23);
            this.cmbDisplayAccountNumber.TabIndex = 0;
            this.cmbDisplayAccountNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(6, 13);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(224, 15);
            this.label25.TabIndex = 48;
            this.label25.Text = "Enable option to print Account Number";
            // 
            // grpDateValidation
            // 
            this.grpDateValidation.Controls.Add(this.chkDateValidation);
            this.grpDateValidation.Controls.Add(this.lblDateValidationTextVariable);
            this.grpDateValidation.Controls.Add(this.lblDateValidationText);
            this.grpDateValidation.Controls.Add(this.chkWarnOnly);
            this.grpDateValidation.Controls.Add(this.lblTo);
            this.grpDateValidation.Controls.Add(this.lblFrom);
            this.grpDateValidation.Controls.Add(this.lblToFormat);
            this.grpDateValidation.Controls.Add(this.mskToDate);
            this.grpDateValidation.Controls.Add(this.mskFromDate);
            this.grpDateValidation.Location = new System.Drawing.Point(2, 398);
            this.grpDateValidation.Name = "grpDateValidation";
            this.grpDateValidation.Size = new System.Drawing.Size(915, 72);
            this.grpDateValidation.TabIndex = 5;
            this.grpDateValidation.TabStop = false;
            // 
            // chkDateValidation
            // 
            this.chkDateValidation.AutoSize = true;
            this.chkDateValidation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDateValidation.ForeColor = System.Drawing.Color.Black;
            this.chkDateValidation.Location = new System.Drawing.Point(8, 11);
            this.chkDateValidation.Name = "chkDateValidation";
            this.chkDateValidation.Size = new System.Drawing.Size(111, 19);
            this.chkDateValidation.TabIndex = 254;
            this.chkDateValidation.Text = "Date Validation";
            this.chkDateValidation.UseVisualStyleBackColor = true;
            this.chkDateValidation.CheckedChanged += new System.EventHandler(this.chkDateValidation_CheckedChanged);
            // 
            // lblDateValidationTextVariable
            // 
            this.lblDateValidationTextVariable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateValidationTextVariable.ForeColor = System.Drawing.Color.Blue;
            this.lblDateValidationTextVariable.Location = new System.Drawing.Point(440, 11);
            this.lblDateValidationTextVariable.Name = "lblDateValidationTextVariable";
            this.lblDateValidationTextVariable.Size = new System.Drawing.Size(470, 38);
            this.lblDateValidationTextVariable.TabIndex = 253;
            this.lblDateValidationTextVariable.Text = "(????????????????????????????????)";
            // 
            // lblDateValidationText
            // 
            this.lblDateValidationText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateValidationText.ForeColor = System.Drawing.Color.Blue;
            this.lblDateValidationText.Location = new System.Drawing.Point(7, 54);
            this.lblDateValidationText.Name = "lblDateValidationText";
            this.lblDateValidationText.Size = new System.Drawing.Size(899, 16);
            this.lblDateValidationText.TabIndex = 252;
            this.lblDateValidationText.Text = "(????????????????????????????????)";
            // 
            // chkWarnOnly
            // 
            this.chkWarnOnly.AutoSize = true;
            this.chkWarnOnly.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWarnOnly.ForeColor = System.Drawing.Color.Black;
            this.chkWarnOnly.Location = new System.Drawing.Point(6, 34);
            this.chkWarnOnly.Name = "chkWarnOnly";
            this.chkWarnOnly.Size = new System.Drawing.Size(85, 17);
            this.chkWarnOnly.TabIndex = 248;
            this.chkWarnOnly.Text = "Warn Only";
            this.chkWarnOnly.UseVisualStyleBackColor = true;
            this.chkWarnOnly.CheckedChanged += new System.EventHandler(this.chkWarnOnly_CheckedChanged);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Enabled = false;
            this.lblTo.ForeColor = System.Drawing.Color.Black;
            this.lblTo.Location = new System.Drawing.Point(248, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(21, 15);
            this.lblTo.TabIndex = 251;
            this.lblTo.Text = "To";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Enabled = false;
            this.lblFrom.ForeColor = System.Drawing.Color.Black;
            this.lblFrom.Location = new System.Drawing.Point(119, 12);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(36, 15);
            this.lblFrom.TabIndex = 245;
            this.lblFrom.Text = "From";
            // 
            // lblToFormat
            // 
            this.lblToFormat.AutoSize = true;
            this.lblToFormat.Enabled = false;
            this.lblToFormat.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToFormat.ForeColor = System.Drawing.Color.Blue;
            this.lblToFormat.Location = new System.Drawing.Point(359, 13);
            this.lblToFormat.Name = "lblToFormat";
            this.lblToFormat.Size = new System.Drawing.Size(77, 15);
            this.lblToFormat.TabIndex = 250;
            this.lblToFormat.Text = "DD/MM/YYYY";
            // 
            // mskToDate
            // 
            this.mskToDate.BackColor = System.Drawing.Color.White;
            this.mskToDate.Enabled = false;
            this.mskToDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskToDate.Location = new System.Drawing.Point(273, 10);
            this.mskToDate.Mask = "00/00/0000";
            this.mskToDate.Name = "mskToDate";
            this.mskToDate.Size = new System.Drawing.Size(83, 21);
            this.mskToDate.TabIndex = 2;
            this.mskToDate.ValidatingType = typeof(System.DateTime);
            this.mskToDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // mskFromDate
            // 
            this.mskFromDate.BackColor = System.Drawing.Color.White;
            this.mskFromDate.Enabled = false;
            this.mskFromDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskFromDate.Location = new System.Drawing.Point(159, 9);
            this.mskFromDate.Mask = "00/00/0000";
            this.mskFromDate.Name = "mskFromDate";
            this.mskFromDate.Size = new System.Drawing.Size(83, 21);
            this.mskFromDate.TabIndex = 1;
            this.mskFromDate.ValidatingType = typeof(System.DateTime);
            this.mskFromDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // grpPayeeGroups
            // 
            this.grpPayeeGroups.Controls.Add(this.label32);
            this.grpPayeeGroups.Controls.Add(this.cmbEnablePayeeGroups);
            this.grpPayeeGroups.Controls.Add(this.label33);
            this.grpPayeeGroups.Location = new System.Drawing.Point(2, 338);
            this.grpPayeeGroups.Name = "grpPayeeGroups";
            this.grpPayeeGroups.Size = new System.Drawing.Size(915, 55);
            this.grpPayeeGroups.TabIndex = 4;
            this.grpPayeeGroups.TabStop = false;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.Blue;
            this.label32.Location = new System.Drawing.Point(8, 36);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(640, 16);
            this.label32.TabIndex = 65;
            this.label32.Text = "(????????????????????????????????)";
            this.label32.Visible = false;
            // 
            // cmbEnablePayeeGroups
            // 
            this.cmbEnablePayeeGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEnablePayeeGroups.FormattingEnabled = true;
            this.cmbEnablePayeeGroups.Location = new System.Drawing.Point(278, 10);
            this.cmbEnablePayeeGroups.Name = "cmbEnablePayeeGroups";
            this.cmbEnablePayeeGroups.Size = new System.Drawing.Size(83, 23);
            this.cmbEnablePayeeGroups.TabIndex = 0;
            this.cmbEnablePayeeGroups.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(7, 13);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(184, 15);
            this.label33.TabIndex = 64;
            this.label33.Text = "Enable option for Payee Groups";
            // 
            // grpClearingCheques
            // 
            this.grpClearingCheques.Controls.Add(this.label30);
            this.grpClearingCheques.Controls.Add(this.cmbRecordChequesCleared);
            this.grpClearingCheques.Controls.Add(this.label31);
            this.grpClearingCheques.Location = new System.Drawing.Point(2, 271);
            this.grpClearingCheques.Name = "grpClearingCheques";
            this.grpClearingCheques.Size = new System.Drawing.Size(915, 61);
            this.grpClearingCheques.TabIndex = 3;
            this.grpClearingCheques.TabStop = false;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Blue;
            this.label30.Location = new System.Drawing.Point(19, 39);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(629, 16);
            this.label30.TabIndex = 61;
            this.label30.Text = "(????????????????????????????????)";
            this.label30.Visible = false;
            // 
            // cmbRecordChequesCleared
            // 
            this.cmbRecordChequesCleared.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecordChequesCleared.FormattingEnabled = true;
            this.cmbRecordChequesCleared.Location = new System.Drawing.Point(278, 11);
            this.cmbRecordChequesCleared.Name = "cmbRecordChequesCleared";
            this.cmbRecordChequesCleared.Size = new System.Drawing.Size(83, 23);
            this.cmbRecordChequesCleared.TabIndex = 0;
            this.cmbRecordChequesCleared.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(7, 16);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(219, 15);
            this.label31.TabIndex = 60;
            this.label31.Text = "Enable option for Clearing of Cheques";
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.Black;
            this.panel16.Controls.Add(this.panel17);
            this.panel16.Location = new System.Drawing.Point(0, 395);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(938, 1);
            this.panel16.TabIndex = 63;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.Black;
            this.panel17.Location = new System.Drawing.Point(-14, 56);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(938, 1);
            this.panel17.TabIndex = 33;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.Black;
            this.panel14.Controls.Add(this.panel15);
            this.panel14.Location = new System.Drawing.Point(0, 334);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(938, 1);
            this.panel14.TabIndex = 59;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.Black;
            this.panel15.Location = new System.Drawing.Point(-14, 56);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(938, 1);
            this.panel15.TabIndex = 33;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Black;
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Location = new System.Drawing.Point(0, 269);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(938, 1);
            this.panel10.TabIndex = 54;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.Black;
            this.panel11.Location = new System.Drawing.Point(-14, 56);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(938, 1);
            this.panel11.TabIndex = 33;
            // 
            // cmbEditChequeBook
            // 
            this.cmbEditChequeBook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEditChequeBook.FormattingEnabled = true;
            this.cmbEditChequeBook.Location = new System.Drawing.Point(907, 271);
            this.cmbEditChequeBook.Name = "cmbEditChequeBook";
            this.cmbEditChequeBook.Size = new System.Drawing.Size(17, 23);
            this.cmbEditChequeBook.TabIndex = 51;
            this.cmbEditChequeBook.Visible = false;
            // 
            // label29
            // 
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(921, 273);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(13, 15);
            this.label29.TabIndex = 52;
            this.label29.Text = "Enable option to edit Number of Leaves in  Cheque Book";
            this.label29.Visible = false;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Black;
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Location = new System.Drawing.Point(0, 207);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(938, 1);
            this.panel8.TabIndex = 47;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Black;
            this.panel9.Location = new System.Drawing.Point(-14, 56);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(938, 1);
            this.panel9.TabIndex = 33;
            // 
            // lblDisplayMinorHelp
            // 
            this.lblDisplayMinorHelp.AutoSize = true;
            this.lblDisplayMinorHelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayMinorHelp.ForeColor = System.Drawing.Color.Blue;
            this.lblDisplayMinorHelp.Location = new System.Drawing.Point(600, 585);
            this.lblDisplayMinorHelp.Name = "lblDisplayMinorHelp";
            this.lblDisplayMinorHelp.Size = new System.Drawing.Size(138, 15);
            this.lblDisplayMinorHelp.TabIndex = 43;
            this.lblDisplayMinorHelp.Text = "Display Minor Currency";
            this.lblDisplayMinorHelp.Visible = false;
            // 
            // cmbDisplayMinorCurrency
            // 
            this.cmbDisplayMinorCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayMinorCurrency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDisplayMinorCurrency.FormattingEnabled = true;
            this.cmbDisplayMinorCurrency.Location = new System.Drawing.Point(415, 582);
            this.cmbDisplayMinorCurrency.Name = "cmbDisplayMinorCurrency";
            this.cmbDisplayMinorCurrency.Size = new System.Drawing.Size(78, 23);
            this.cmbDisplayMinorCurrency.TabIndex = 41;
            this.cmbDisplayMinorCurrency.Visible = false;
            this.cmbDisplayMinorCurrency.SelectedIndexChanged += new System.EventHandler(this.cmbDisplayMinorCurrency_SelectedIndexChanged);
            this.cmbDisplayMinorCurrency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // lblDisplayMinorCurrency
            // 
            this.lblDisplayMinorCurrency.AutoSize = true;
            this.lblDisplayMinorCurrency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayMinorCurrency.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayMinorCurrency.Location = new System.Drawing.Point(271, 586);
            this.lblDisplayMinorCurrency.Name = "lblDisplayMinorCurrency";
            this.lblDisplayMinorCurrency.Size = new System.Drawing.Size(138, 15);
            this.lblDisplayMinorCurrency.TabIndex = 42;
            this.lblDisplayMinorCurrency.Text = "Display Minor Currency";
            this.lblDisplayMinorCurrency.Visible = false;
            // 
            // cmbMinorCurrency
            // 
            this.cmbMinorCurrency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMinorCurrency.FormattingEnabled = true;
            this.cmbMinorCurrency.Location = new System.Drawing.Point(109, 582);
            this.cmbMinorCurrency.Name = "cmbMinorCurrency";
            this.cmbMinorCurrency.Size = new System.Drawing.Size(147, 23);
            this.cmbMinorCurrency.TabIndex = 39;
            this.cmbMinorCurrency.Visible = false;
            this.cmbMinorCurrency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // lblMinorCurrency
            // 
            this.lblMinorCurrency.AutoSize = true;
            this.lblMinorCurrency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinorCurrency.ForeColor = System.Drawing.Color.Black;
            this.lblMinorCurrency.Location = new System.Drawing.Point(7, 585);
            this.lblMinorCurrency.Name = "lblMinorCurrency";
            this.lblMinorCurrency.Size = new System.Drawing.Size(94, 15);
            this.lblMinorCurrency.TabIndex = 40;
            this.lblMinorCurrency.Text = "Minor Currency";
            this.lblMinorCurrency.Visible = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Black;
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Location = new System.Drawing.Point(0, 145);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(938, 1);
            this.panel6.TabIndex = 38;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Black;
            this.panel7.Location = new System.Drawing.Point(-14, 56);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(938, 1);
            this.panel7.TabIndex = 33;
            // 
            // cmbPrintForAllCheques
            // 
            this.cmbPrintForAllCheques.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintForAllCheques.FormattingEnabled = true;
            this.cmbPrintForAllCheques.Location = new System.Drawing.Point(465, 19);
            this.cmbPrintForAllCheques.Name = "cmbPrintForAllCheques";
            this.cmbPrintForAllCheques.Size = new System.Drawing.Size(190, 23);
            this.cmbPrintForAllCheques.TabIndex = 1;
            this.cmbPrintForAllCheques.Visible = false;
            // 
            // lblPrintFor
            // 
            this.lblPrintFor.AutoSize = true;
            this.lblPrintFor.ForeColor = System.Drawing.Color.Black;
            this.lblPrintFor.Location = new System.Drawing.Point(404, 23);
            this.lblPrintFor.Name = "lblPrintFor";
            this.lblPrintFor.Size = new System.Drawing.Size(56, 15);
            this.lblPrintFor.TabIndex = 37;
            this.lblPrintFor.Text = "Print for ";
            this.lblPrintFor.Visible = false;
            // 
            // cmbIncompleteCheque
            // 
            this.cmbIncompleteCheque.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIncompleteCheque.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIncompleteCheque.FormattingEnabled = true;
            this.cmbIncompleteCheque.Location = new System.Drawing.Point(280, 86);
            this.cmbIncompleteCheque.Name = "cmbIncompleteCheque";
            this.cmbIncompleteCheque.Size = new System.Drawing.Size(81, 23);
            this.cmbIncompleteCheque.TabIndex = 1;
            this.cmbIncompleteCheque.SelectedIndexChanged += new System.EventHandler(this.cmbIncompleteCheque_SelectedIndexChanged);
            this.cmbIncompleteCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // lblEnableIncompleteCheques
            // 
            this.lblEnableIncompleteCheques.AutoSize = true;
            this.lblEnableIncompleteCheques.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnableIncompleteCheques.ForeColor = System.Drawing.Color.Black;
            this.lblEnableIncompleteCheques.Location = new System.Drawing.Point(8, 90);
            this.lblEnableIncompleteCheques.Name = "lblEnableIncompleteCheques";
            this.lblEnableIncompleteCheques.Size = new System.Drawing.Size(221, 15);
            this.lblEnableIncompleteCheques.TabIndex = 35;
            this.lblEnableIncompleteCheques.Text = "Enable option for Incomplete Cheques";
            // 
            // lblNotOverPrintText2
            // 
            this.lblNotOverPrintText2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotOverPrintText2.ForeColor = System.Drawing.Color.Blue;
            this.lblNotOverPrintText2.Location = new System.Drawing.Point(20, 117);
            this.lblNotOverPrintText2.Name = "lblNotOverPrintText2";
            this.lblNotOverPrintText2.Size = new System.Drawing.Size(910, 16);
            this.lblNotOverPrintText2.TabIndex = 33;
            this.lblNotOverPrintText2.Text = "Enable option print \'NOT OVER Rs. \'";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Black;
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Location = new System.Drawing.Point(0, 79);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(938, 1);
            this.panel4.TabIndex = 32;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Black;
            this.panel5.Location = new System.Drawing.Point(-14, 56);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(938, 1);
            this.panel5.TabIndex = 33;
            // 
            // lblNotOverPrintText1
            // 
            this.lblNotOverPrintText1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotOverPrintText1.ForeColor = System.Drawing.Color.Blue;
            this.lblNotOverPrintText1.Location = new System.Drawing.Point(20, 53);
            this.lblNotOverPrintText1.Name = "lblNotOverPrintText1";
            this.lblNotOverPrintText1.Size = new System.Drawing.Size(910, 16);
            this.lblNotOverPrintText1.TabIndex = 31;
            this.lblNotOverPrintText1.Text = "Enable option print \'NOT OVER Rs. \'";
            // 
            // cmbDisplayNotOver
            // 
            this.cmbDisplayNotOver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayNotOver.FormattingEnabled = true;
            this.cmbDisplayNotOver.Location = new System.Drawing.Point(280, 19);
            this.cmbDisplayNotOver.Name = "cmbDisplayNotOver";
            this.cmbDisplayNotOver.Size = new System.Drawing.Size(83, 23);
            this.cmbDisplayNotOver.TabIndex = 0;
            this.cmbDisplayNotOver.SelectedIndexChanged += new System.EventHandler(this.cmbDisplayNotOver_SelectedIndexChanged);
            this.cmbDisplayNotOver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(8, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(218, 15);
            this.label24.TabIndex = 30;
            this.label24.Text = "Enable option to print \'NOT OVER Rs. \'";
            // 
            // SysSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SysSettings";
            this.Load += new System.EventHandler(this.SysSettings_Load);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            this.grpPrinting.ResumeLayout(false);
            this.grpPrinting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPortrait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLandscape)).EndInit();
            this.grpSample1.ResumeLayout(false);
            this.grpSample2.ResumeLayout(false);
            this.Sample.ResumeLayout(false);
            this.grpEntryOptions.ResumeLayout(false);
            this.grpEntryOptions.PerformLayout();
            this.grpSecurity.ResumeLayout(false);
            this.grpSecurity.PerformLayout();
            this.grpSetPassword.ResumeLayout(false);
            this.grpSetPassword.PerformLayout();
            this.grpAdvanceOptions.ResumeLayout(false);
            this.grpAdvanceOptions.PerformLayout();
            this.grpRubberStamp.ResumeLayout(false);
            this.grpRubberStamp.PerformLayout();
            this.grpAccountNumber.ResumeLayout(false);
            this.grpAccountNumber.PerformLayout();
            this.grpDateValidation.ResumeLayout(false);
            this.grpDateValidation.PerformLayout();
            this.grpPayeeGroups.ResumeLayout(false);
            this.grpPayeeGroups.PerformLayout();
            this.grpClearingCheques.ResumeLayout(false);
            this.grpClearingCheques.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion	

	}
}
