/*
 * Event handlers for a form that sets up a series of equal instalment cheques and then leads into
 * printing them. The proceed button either resumes a batch that is still waiting in
 * TRN_EMI_STACK_PRINT, or runs one transaction: it inserts a batch header, finds or creates the
 * payee, writes one detail row per cheque date and copies those rows into the print stack. In both
 * cases it then switches to the second tab and loads the accounts for the batch's company. The
 * payee box drives a suggestion list whose items carry PAYEE_ID as item data. Choosing an account
 * loads its usable cheque books. The handlers share the form fields strSQL, lngBATCH_HEADER_ID,
 * lngLoadedNoBatch and the blnModify and blnShowCompanyNameHelp switches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib;
using ADODB;
using Microsoft.Win32;
using AxMSHierarchicalFlexGridLib;
using DGControl;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;
using ChequePrinting.Classes;

namespace ChequePrinting.FormTrn
{
	public partial class TrnEMIChequePrinting : System.Windows.Forms.Form
	{
		private void btnProceedtoPrint_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				int intAC_PAYEE_FLAG;
				long lngPAYEE_ID;
				int intNoOfCheques;
				string strChequeDate;
				string strChequeDateConstant;
				int intMonthAdd = 0;
				int intLoop;

				// Any stack row with a positive batch id means a batch is still pending, so no new
				// batch is built. The company comes from the header that lngBATCH_HEADER_ID still
				// holds, and the method returns before validation or any insert.
				if (dmlService.J_IsRecordExist(dmlService.J_pCommand, "TRN_EMI_STACK_PRINT", " BATCH_HEADER_ID > 0")) {
					tbcBatchPrinting.SelectedTab = tbpPage2;
					lngAccountHolderID = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_ID FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID)));

					strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " + CP.T_pACCOUNT_STRING +
						" FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK" + 
						" WHERE  MST_COMPANY.COMPANY_ID      = MST_ACCOUNT.COMPANY_ID" + 
						" AND    MST_ACCOUNT.BANK_ID         = MST_BANK.BANK_ID" + 
						" AND    MST_COMPANY.COMPANY_ID      = " + lngAccountHolderID + 
						" AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0" + 
						" ORDER BY MST_COMPANY.COMPANY_SHORT_NAME,       MST_BANK.BANK_SHORT_NAME,       MST_ACCOUNT.ACCOUNT_NUMBER,       MST_ACCOUNT.BRANCH_SHORT_NAME";
					dmlService.J_PopulateComboBox(strSQL, ref cmbAccount, J_ComboBoxSelectedIndex.YES);
					CalSummaryRecords();
					lblBatchDisplayPrint.Text = "Batch : " + Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_HEADER_IDENTIFIER FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID));

					grpHeader.Enabled = true;
					lblMode.Text = "Step 2 of 3";
					lblSearchMode.Text = "Print Mode";

					// Counts only stack rows with no cheque flag and a positive amount, so
					// zero-amount or already flagged rows are left out of the loaded total.
					lngLoadedNoBatch = dmlService.J_ReturnNoOfRows("TRN_EMI_STACK_PRINT", " BATCH_HEADER_ID > 0 AND CHEQUE_FLAG = 0 AND CHEQUE_AMOUNT > 0");
					lblBatchDisplayPrint.Text = "Purpose of EMI Payment : " + Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_HEADER_IDENTIFIER FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID));

					cmbAccount.Select();
					return;
				}

				if (ValidateFields() == false) return;

				// Header, payee and detail/stack inserts share one transaction. Any failed ExecSql
				// rolls back and returns, and the catch also rolls back, so a partial batch is not
				// committed.
				dmlService.J_BeginTransaction();

				strSQL = "INSERT INTO TRN_BATCH_HEADER (            BATCH_HEADER_IDENTIFIER,            COMPANY_ID,            TYPE)      VALUES('" + cmnService.J_ReplaceQuote(txtPurposeEMI.Text.Trim()) + "',             " + VB6.Support.GetItemData((Control) cmbAccountHolder, cmbAccountHolder.SelectedIndex) + ",            'E')";
				if (dmlService.J_ExecSql(strSQL) == false) {
					txtPurposeEMI.Select();
					dmlService.J_Rollback();
					return;
				}
				// The new header id is read back as the largest EMI-type id rather than returned
				// by the insert, so this depends on that being the row just written inside this
				// transaction.
				lngBATCH_HEADER_ID = dmlService.J_ReturnMaxValue("TRN_BATCH_HEADER", "BATCH_HEADER_ID", " TYPE = 'E'");

				intAC_PAYEE_FLAG = 0;
				// The payee is matched on exact trimmed name. A result of 0 is treated as no
				// payee, which leads to the insert branch below.
				lngPAYEE_ID = dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(txtPayeeName.Text.Trim()) + "'");

				if (chkAcPayee.Checked) {
					intAC_PAYEE_FLAG = 1;
				} else {
					intAC_PAYEE_FLAG = 0;
				}

				// A new payee is stored with the current A/C payee choice as its default, while an
				// existing payee has its default overwritten with that choice. The id is then used
				// for every detail row.
				if (lngPAYEE_ID == 0) {
					strSQL = "INSERT INTO MST_PAYEE" + 
						"                  (PAYEE_NAME," + 
						"                  AC_PAYEE_DEFAULT_FLAG)" + 
						"      VALUES      ('" + cmnService.J_ReplaceQuote(txtPayeeName.Text.Trim()) + "'," + 
						"                   " + intAC_PAYEE_FLAG + ")";
					if (dmlService.J_ExecSql(strSQL) == false) { dmlService.J_Rollback(); return; }
					lngPAYEE_ID = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
				}
				else {
					strSQL = "UPDATE MST_PAYEE " + 
						"      SET    AC_PAYEE_DEFAULT_FLAG = " + intAC_PAYEE_FLAG + 
						"      WHERE  PAYEE_ID              = " + lngPAYEE_ID;
					if (dmlService.J_ExecSql(strSQL) == false) { dmlService.J_Rollback(); return; }
				}

				intNoOfCheques = cmnService.J_ReturnInt32Value(txtNoOfCheques.Text.Trim());

				// Two copies of the start date are kept: strChequeDate moves each pass, and
				// strChequeDateConstant stays as the base every later date is computed from.
				strChequeDate = ChequePrinting.J_ConvertddMMyyyy(mskStartDate.Text);
				strChequeDateConstant = ChequePrinting.J_ConvertddMMyyyy(mskStartDate.Text);

				intMonthAdd = 0;

				// Each pass inserts one detail row for the current date and then moves the month
				// offset by the interval: 2 for Bi-Monthly, 3 for Quarterly, otherwise 1. For
				// example, 4 quarterly cheques land at 0, 3, 6 and 9 months after the start.
				for (intLoop = 1; intLoop <= intNoOfCheques; intLoop++) {
					strSQL = "INSERT INTO TRN_BATCH_DETAIL (            BATCH_HEADER_ID,            PAYEE_ID,            CHEQUE_AMOUNT,            CHEQUE_DATE,            CHEQUE_INTERVAL)      VALUES(" + lngBATCH_HEADER_ID + ",            " + lngPAYEE_ID + ",            " + cmnService.J_ReturnDoubleValue( txtInstallmentAmount.Text.Trim()) + ",            " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(strChequeDate) + cmnService.J_DateOperator() + ",           '" + cmnService.J_ReplaceQuote(cmbInterval.Text) + "')";
					if (dmlService.J_ExecSql(strSQL) == false) {
						txtPurposeEMI.Select();
						dmlService.J_Rollback();
						return;
					}

					if (cmbInterval.Text == "Bi-Monthly") {
						intMonthAdd += 2;
					} else if (cmbInterval.Text == "Quarterly") {
						intMonthAdd += 3;
					} else {
						intMonthAdd += 1;
					}

					// The next date is always the start date plus the running month total, not the
					// previous date plus one step. Day clamping by AddMonths therefore does not
					// carry forward: a start on the 31st gives a month-end date in shorter months
					// but returns to the 31st where the month has one.
					strChequeDate = dtService.J_ConvertddMMyyyy(strChequeDateConstant).AddMonths(intMonthAdd).ToString("dd/MM/yyyy");
				}

				// Copies every detail row of this batch into the print stack in cheque-date order.
				// This is the table the resume check at the top of this method looks at.
				strSQL = "INSERT INTO TRN_EMI_STACK_PRINT (            BATCH_HEADER_ID,            BATCH_DETAIL_ID,            PAYEE_ID,            CHEQUE_AMOUNT,            CHEQUE_DATE,            CHEQUE_INTERVAL)      SELECT BATCH_HEADER_ID,            BATCH_DETAIL_ID,            PAYEE_ID,            CHEQUE_AMOUNT,            CHEQUE_DATE,            CHEQUE_INTERVAL      FROM   TRN_BATCH_DETAIL      WHERE  BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + "      ORDER BY CHEQUE_DATE";
				if (dmlService.J_ExecSql(strSQL) == false) { dmlService.J_Rollback(); return; }

				dmlService.J_Commit();

				tbcBatchPrinting.SelectedTab = tbpPage2;

				strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " + CP.T_pACCOUNT_STRING + 
					" FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK" + 
					" WHERE  MST_COMPANY.COMPANY_ID      = MST_ACCOUNT.COMPANY_ID" + 
					" AND    MST_ACCOUNT.BANK_ID         = MST_BANK.BANK_ID" + 
					" AND    MST_ACCOUNT.COMPANY_ID = " + VB6.Support.GetItemData((Control) cmbAccountHolder, cmbAccountHolder.SelectedIndex) + 
					" AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0" + 
					" ORDER BY MST_COMPANY.COMPANY_SHORT_NAME,       MST_BANK.BANK_SHORT_NAME,       MST_ACCOUNT.ACCOUNT_NUMBER,       MST_ACCOUNT.BRANCH_SHORT_NAME";
				// Same account query as the resume branch, but the company comes from the holder
				// combo's item data instead of the stored header.
				dmlService.J_PopulateComboBox(strSQL, ref cmbAccount, J_ComboBoxSelectedIndex.YES);
				CalSummaryRecords();
				lblBatchDisplayPrint.Text = "Purpose of EMI Payment : " + Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_HEADER_IDENTIFIER FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID));

				grpHeader.Enabled = true;
				lblMode.Text = "Step 2 of 3";
				lblSearchMode.Text = "Print Mode";

				lngLoadedNoBatch = dmlService.J_ReturnNoOfRows("TRN_EMI_STACK_PRINT", " BATCH_HEADER_ID > 0  AND CHEQUE_FLAG = 0 AND CHEQUE_AMOUNT > 0");

				cmbAccount.Select();
			}
			catch (Exception ex) {
				dmlService.J_Rollback();
				cmnService.J_UserMessage(ex.Message);
			}
		}

		private void BtnExit_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			GC.Collect();
			this.Dispose();
            this.Close();
		}

		private void txtPayeeName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter (13) closes the suggestion list and moves focus to the save button.
			if (System.Convert.ToInt64(e.KeyChar) == 13) {
				lstHelp.Visible = false;
				BtnSave.Select();
			}
		}

		private void txtPayeeName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Validation only sets or clears the error text. It never cancels, so focus can still
			// leave a blank box.
			if (txtPayeeName.Text.Trim() == "") {
				ErrProvider.SetError((Control) txtPayeeName, "Payee Name - cannot be blank");
			} else {
				ErrProvider.SetError((Control) txtPayeeName, "");
			}
		}

		private void txtPayeeName_TextChanged(object sender, System.EventArgs e)
		{
			IDataReader objDataReader = null;

			try {
				// Suggestions are built only while blnModify is set. An empty box hides the list
				// and returns without a query.
				if (blnModify) {
					if (txtPayeeName.Text.Trim() == "") {
						lstHelp.Visible = false;
                        return;
					}

					// Prefix match on the typed name (LIKE 'text%'), leaving out payees with HIDE
					// set, sorted by name.
					strSQL = "SELECT MST_PAYEE.PAYEE_ID," + 
						"                            MST_PAYEE.PAYEE_NAME," + 
						"                            MST_PAYEE.PAYEE_DISPLAY_NAME" + 
						"                      FROM   MST_PAYEE" + 
						"                      WHERE  MST_PAYEE.PAYEE_NAME LIKE '" + cmnService.J_ReplaceQuote(txtPayeeName.Text.Trim()) + "%'" + 
						"                      AND    MST_PAYEE.HIDE = 0" + 
						"                      ORDER BY MST_PAYEE.PAYEE_NAME";
					objDataReader = dmlService.J_ExecSqlReturnReader(strSQL);
					if (objDataReader == null) {
						lstHelp.Visible = false;
						return;
					}
					lstHelp.Items.Clear();
					lstHelp.Height = 19;
					lstHelp.Visible = true;
					// Each payee is added with its id as item data, which lstHelp_Click reads
					// back. The list starts at 19 and grows 19 per row until it passes 285, so it
					// tops out at 304, room for 16 rows.
					while (objDataReader.Read()) {
                        lstHelp.Items.Add(new VB6.ListBoxItem(objDataReader["PAYEE_NAME"].ToString(), Convert.ToInt32(objDataReader["PAYEE_ID"])));
						if (! (lstHelp.Height > 285)) lstHelp.Height += 19;
						lstHelp.Width = txtPayeeName.Width;
						lstHelp.Location = new Point(203, 329);
					}
					// With no matches the list is hidden again even though it was shown above.
					if (lstHelp.Items.Count <= 0) lstHelp.Visible = false;
					objDataReader.Close();
					objDataReader.Dispose();
				}
			}
			catch (Exception ex) {
				cmnService.J_UserMessage(ex.Message);
				objDataReader.Close();
				objDataReader.Dispose();
			}
		}

		private void txtPayeeName_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			Keys KeyCode = (Keys) eventArgs.KeyCode;
			// Down arrow moves focus into a visible suggestion list and selects its first entry.
			if (KeyCode == Keys.Down) {
				if (lstHelp.Visible == true) {
					lstHelp.Focus();
					lstHelp.SelectedIndex = 0;
				}
			}
		}

		private void txtPayeeName_Leave(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (lstHelp.Visible == false) {
				BtnSave.Select();
			}

			// An exact-name lookup returning 0 shows the new-payee label. When the box is blank,
			// the label keeps whatever state it had before.
			if (txtPayeeName.Text.Trim() != "") {
				strSQL = "SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME = '" + cmnService.J_ReplaceQuote(Convert.ToString(txtPayeeName.Text)) + "'";

				if (dmlService.J_ReturnId(strSQL) == 0) {
					lblNewPayee.Visible = true;
				} else {
					lblNewPayee.Visible = false;
				}
			}

			// For a known payee the A/C payee box follows the stored default, ticked only when the
			// flag reads "1". A new payee always starts ticked.
			if (lblNewPayee.Visible == false) {
				strSQL = "SELECT AC_PAYEE_DEFAULT_FLAG FROM MST_PAYEE WHERE PAYEE_NAME = '" + cmnService.J_ReplaceQuote(txtPayeeName.Text) + "'";

				if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) == "1") {
					chkAcPayee.Checked = true;
				} else {
					chkAcPayee.Checked = false;
				}
			}
			else {
				chkAcPayee.Checked = true;
			}
		}

		private void txtNoOfChequesToBeEntered_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void txtNoOfChequesToBeEntered_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void mskDefaultDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter acts as Tab so keyboard entry moves to the next control.
			if (System.Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");
		}

		private void mskStartDate_Leave(System.Object eventSender, System.EventArgs eventArgs)
		{
			// "/  /" is how the blank date mask reads after trimming, so it is the empty-field
			// test.
			if (mskStartDate.Text.Trim() == "/  /") {
				ErrProvider.SetError((Control) mskStartDate, "Start Date - cannot be blank");
				mskStartDate.Focus();
			} else {
				if (dtService.J_IsDateValid(mskStartDate) == false) {
					ErrProvider.SetError((Control) mskStartDate, "Start Date - Incorrect Format");
					mskStartDate.Focus();
				} else if (cmbStartingChequeNo.SelectedIndex > 0) {
					strSQL = "SELECT " + cmnService.J_SQLDBFormat( "ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY)+" AS ENTRY_DATE FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.Support.GetItemData((Control) cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
					// Both dates become yyyyMMdd integers so that numeric order matches date
					// order. A start date earlier than the book's entry date only asks for
					// confirmation, and answering No puts focus back on the date.
					if (dtService.J_ConvertToIntYYYYMMDD(mskStartDate.Text) < dtService.J_ConvertToIntYYYYMMDD(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))) {
						if (cmnService.J_UserMessage("The Start Date is before Cheque Book Entry Date\nProceed?", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) {
							mskStartDate.Focus();
						}
					}
				}
			}
		}

		private void mskStartDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (mskStartDate.Text.Trim() == "/  /") {
				ErrProvider.SetError((Control) mskStartDate, "Default Cheque Date - cannot be blank");
			} else {
				if (dtService.J_IsDateValid(mskStartDate) == false) {
					ErrProvider.SetError((Control) mskStartDate, "Default Cheque Date - Incorrect Format");
				} else {
					ErrProvider.SetError((Control) mskStartDate, "");
				}
			}
		}

		private void txtInstallmentAmount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (System.Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");
			// Each key is checked against the "N,11,2" numeric rule, and a rejected key is marked
			// handled so it never reaches the box.
			if (! mainVB.gTextBoxValidation(System.Convert.ToInt32(e.KeyChar), "N,11,2", (TextBox) txtInstallmentAmount, "")) e.Handled = true;
		}

		private void txtInstallmentAmount_Leave(System.Object eventSender, System.EventArgs eventArgs)
		{
			// An empty amount becomes "0.00", and anything else is re-shown with comma separators
			// from its numeric value.
			if (txtInstallmentAmount.Text == "") {
				txtInstallmentAmount.Text = "0.00";
			} else {
				txtInstallmentAmount.Text = ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(txtInstallmentAmount.Text));
			}
		}

		private void txtInstallmentAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtInstallmentAmount.Text.Trim() == "") {
				ErrProvider.SetError((Control) txtInstallmentAmount, "Installment Amount - cannot be blank");
			} else if (txtInstallmentAmount.Text.Trim() == "0" || txtInstallmentAmount.Text.Trim() == "0.00") {
				ErrProvider.SetError((Control) txtInstallmentAmount, "Installment Amount - Cannot be zero");
			} else {
				ErrProvider.SetError((Control) txtInstallmentAmount, "");
			}
		}

		private void txtNoOfCheques_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (System.Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");
			// Same key filter as the amount box, with the "N,3,0" rule for the cheque count.
			if (! mainVB.gTextBoxValidation(System.Convert.ToInt32(e.KeyChar), "N,3,0", (TextBox) txtNoOfCheques, "")) e.Handled = true;
		}

		private void txtNoOfCheques_Leave(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Leave fires before Validating, so an emptied count turns into "0" first and is then
			// reported as zero rather than blank.
			if (txtNoOfCheques.Text == "") txtNoOfCheques.Text = "0";
		}

		private void txtNoOfCheques_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtNoOfCheques.Text.Trim() == "") {
				ErrProvider.SetError((Control) txtNoOfCheques, "No Of Cheques - cannot be blank");
			} else if (txtNoOfCheques.Text.Trim() == "0") {
				ErrProvider.SetError((Control) txtNoOfCheques, "No Of Cheques - Cannot be zero");
			} else {
				ErrProvider.SetError((Control) txtNoOfCheques, "");
			}
		}

		private void lstHelp_Click(object sender, System.EventArgs e)
		{
            // The payee id is read from the chosen item's data, and the stored name is fetched by
            // that id so the box holds the exact saved spelling.
            long lngPAYEE_ID = Convert.ToInt32(VB6.Support.GetItemData((Control)lstHelp, lstHelp.SelectedIndex));
			strSQL = "SELECT PAYEE_NAME FROM MST_PAYEE WHERE PAYEE_ID = " + lngPAYEE_ID;
			txtPayeeName.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
			lblNewPayee.Visible = false;
			// Setting the text fires TextChanged, which can reopen the list, so it is hidden only
			// after the text is set.
			lstHelp.Visible = false;

			// Reuses the leave logic so the new-payee label and A/C payee default follow the
			// picked payee.
			txtPayeeName_Leave(sender, e);
		}

		private void lstHelp_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			// Enter picks the highlighted payee as a click would, and Escape (27) closes the list
			// and returns to the name box.
			if (System.Convert.ToInt64(eventArgs.KeyChar) == 13) {
				lstHelp_Click(eventSender, eventArgs);
			}
			if (System.Convert.ToInt64(eventArgs.KeyChar) == 27) {
				lstHelp.Visible = false;
				txtPayeeName.Select();
			}
		}

		private void txtPurposeEMI_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtPurposeEMI.Text.Trim() == "") {
				ErrProvider.SetError((Control) txtPurposeEMI, "Purpose of EMI Payment - cannot be blank");
			} else {
				ErrProvider.SetError((Control) txtPurposeEMI, "");
			}
		}

		private void cmbAccountHolder_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (cmbAccountHolder.Text == "") {
				ErrProvider.SetError((Control) cmbAccountHolder, "Account Holder - cannot be blank");
			} else {
				ErrProvider.SetError((Control) cmbAccountHolder, "");
			}
		}

		private void cmbAccount_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			Keys KeyCode = (Keys) eventArgs.KeyCode;
			// KeyCode 13 is Enter, so this turns Enter into Tab as the KeyPress handler does.
			if (System.Convert.ToInt64(KeyCode) == 13) SendKeys.Send("{tab}");
		}

		private void cmbAccount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (System.Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");
		}

		private void cmbAccount_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intCount;

			// Nothing happens unless blnShowCompanyNameHelp is set. Index 0 or none clears the
			// details grid and the cheque book list.
			if (blnShowCompanyNameHelp) {
				if (cmbAccount.SelectedIndex <= 0) {
					setDetailsGridRefresh(flxgrdDetails);
					setDetailsGridColumns(flxgrdDetails);
					cmbStartingChequeNo.Items.Clear();
					lblChequeLeavesAvailable.Visible = false;
				} else {
					lblChequeLeavesAvailable.Visible = false;

					// Lists this account's cheque books that still have empty leaves and are not
					// blocked. Each entry shows the starting number padded to six digits, then " -
					// " and the book's entry date.
					strSQL = "SELECT CHEQUE_HEADER_ID,       " + 
					         "FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + 
						     cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE",J_SQLColFormat.DateFormatDDMMYYYY) + 
						     ") AS STARTING_CHEQUE_NO  FROM   TRN_CHEQUE_BOOK_HEADER" + 
						     " WHERE  ACCOUNT_ID   = " + Convert.ToInt32(VB6.Support.GetItemData((Control) cmbAccount, cmbAccount.SelectedIndex)) + 
						     " AND    EMPTY_LEAVES > 0" + 
						     " AND    BLOCK_CHEQUE_BOOK = 0" + 
						     " ORDER BY CHEQUE_HEADER_ID  ";

					// blnChequeBookIdExit is false only while the cheque book combo is being
					// filled and is set back to true right after.
					blnChequeBookIdExit = false;
					dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, J_ComboBoxSelectedIndex.YES);
					blnChequeBookIdExit = true;

					// Two items means one real book after the first entry, so it is picked at
					// once. More than two moves focus to the combo for a choice, and fewer shows
					// the no-cheque-book message.
					if (cmbStartingChequeNo.Items.Count == 2) {
						cmbStartingChequeNo.SelectedIndex = 1;
					} else if (cmbStartingChequeNo.Items.Count > 2) {
						cmbStartingChequeNo.Select();
					} else {
						cmnService.J_UserMessage("No Cheque Book available for this Account." + 
							"\nGo to <Cheque Book> to create one.", System.Windows.Forms.MessageBoxIcon.Information);
					}

					// Counts cheque leaves of this account's books whose CHEQUE_FLAG is above 0.
					// Zero hides the previous-cheques link, and otherwise the link text names
					// CP.T_pViewPrintedCheques once the count reaches that number.
					strSQL = "SELECT COUNT(*)" + 
						"      FROM   TRN_CHEQUE_BOOK_HEADER," + 
						"            TRN_CHEQUE_BOOK_DETAIL" + 
						"      WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID" + 
						"      AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      > " + 0 + 
						"      AND    TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = " + Convert.ToInt32(VB6.Support.GetItemData((Control) cmbAccount, cmbAccount.SelectedIndex)) + " ";
					intCount = Convert.ToInt32(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if (intCount == 0) {
						lnkPreviouslyPrintedCheques.Visible = false;
					} else if (intCount > 0) {
						lnkPreviouslyPrintedCheques.Visible = true;
						if (intCount < CP.T_pViewPrintedCheques) {
							lnkPreviouslyPrintedCheques.Text = "List of Previous Cheques";
						} else {
							lnkPreviouslyPrintedCheques.Text = "List of Previous " + CP.T_pViewPrintedCheques + " Cheques";
						}
					}
				}
			}
		}

		private void cmbAccount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (cmbAccount.Text == "") {
				ErrProvider.SetError((Control) cmbAccount, "Account - cannot be blank");
			} else {
				ErrProvider.SetError((Control) cmbAccount, "");
			}
		}

		private void cmbStartingChequeNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Checks only for empty text, so any listed entry clears the error.
			if (cmbStartingChequeNo.Text == "") {
				ErrProvider.SetError((Control) cmbStartingChequeNo, "Cheque Book ID - cannot be blank");
			} else {
				ErrProvider.SetError((Control) cmbStartingChequeNo, "");
			}
		}

		private void cmbStartingChequeNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");
		}
	}
}
