/*
 * Resets the form's entry controls, lays out and formats the detail grid, loads one cheque book's
 * header and detail rows, and writes the grid's floating editors back into their cells.
 * ClearControls and ShowRecord both call setDetailsGridRefresh to empty the grid and
 * setDetailsGridColumns to lay out its headers, widths and alignment for the mode shown in
 * lblSearchMode ("Print Mode" or "Confirm Mode"). ShowRecord fills the header fields and
 * strVariables, binds the detail recordset to flxgrdDetails, then formats its numbers with
 * NumberFormatDetail. The editor handlers share intTempGridPosition and the grid's current Col,
 * and check blnTextBox, blnMaskEditBox and blnChecked so that no cell is written while those flags
 * are raised.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using AxMSHierarchicalFlexGridLib;

namespace ChequePrinting.FormTrn
{
	/// <summary>
	/// The form's own list and grid helpers, written after the same-named ones of
	/// TrnIncompleteCheque, which shares this form's controls and grid columns.
	/// </summary>
	public partial class TrnPrintCheque : global::ChequePrinting.FormGen.GenForm
	{
		private void ControlVisible(bool bVisible)
		{
			pnlControls.Visible = bVisible;
		}
		
		private void ClearControls()
		{
			
			// Removes the error marks left by earlier validation before the fields are reset.
			ErrProvider.Clear();
			// The search box goes back to its prompt text, in silver on AliceBlue.
			txtSearchAll.Text = global::ChequePrinting.Classes.CP.T_pSearchAllText;
			txtSearchAll.ForeColor = Color.Silver;
			txtSearchAll.BackColor = Color.AliceBlue;
			
			// Lists only accounts whose BLOCK_ACCOUNT is 0. They are joined to their company and
			// bank and sorted by company, bank, account number and branch, so each company's
			// accounts appear together. The text shown for each account comes from
			// CP.T_pACCOUNT_STRING.
			strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " + global::ChequePrinting.Classes.CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 ORDER BY MST_COMPANY.COMPANY_SHORT_NAME,       MST_BANK.BANK_SHORT_NAME,       MST_ACCOUNT.ACCOUNT_NUMBER,       MST_ACCOUNT.BRANCH_SHORT_NAME";
			dmlService.J_PopulateComboBox(strSQL, ref cmbAccount, global::ChequePrinting.Classes.J_ComboBoxSelectedIndex.YES);
			mskEntryDate.Text = "";
			mskDefaultDate.Text = "";
			// The number fields are reset to "0" rather than to empty text, so they read as zero.
			txtEndChequeNo.Text = "0";
			txtNumberOfChequeLeaves.Text = "0";
			txtNextAvailableChequeNo.Text = "0";
			txtChequeDesignIdentifier.Text = "";
			txtChequeDesignIdentifierID.Text = "0";
			txtCompanyName.Text = "";
			txtCompanyId.Text = "";
			txtBank.Text = "";
			txtAccountNo.Text = "";
			cmbStartingChequeNo.Text = "";
			lngChequeDesignId = 0;
			// The list is cleared before the five statuses are added, so repeated resets do not
			// duplicate them. cmbConfirm_SelectedIndexChanged applies the two "(All)" entries to
			// every row.
			cmbConfirm.Items.Clear();
			cmbConfirm.Items.Add("Printed");
			cmbConfirm.Items.Add("Damaged");
			cmbConfirm.Items.Add("Not Printed");
			cmbConfirm.Items.Add("Printed (All)");
			cmbConfirm.Items.Add("Not Printed (All)");
			ToolTip1.RemoveAll();
			btnRePrint.Visible = false;
			// Refresh runs first because it sets the column count that setDetailsGridColumns then
			// addresses, up to column 12.
			setDetailsGridRefresh(flxgrdDetails);
			setDetailsGridColumns(flxgrdDetails);
		}

		private void setDetailsGridRefresh(AxMSHFlexGrid HFlexGrid)
		{
			// Sets the column count of band 0 to lngDetailGridColumns.
			HFlexGrid.set_Cols(0, lngDetailGridColumns);
			
			// Blanks every data cell from row 1 down and leaves the header row 0 alone. For
			// example, a grid of 10 rows has rows 1 to 9 cleared and is then cut to 2 rows: the
			// header plus one blank row.
			for (int i = 1; i <= HFlexGrid.Rows - 1; i++) {
				for (int j = 0; j < lngDetailGridColumns; j++) {
					HFlexGrid.set_TextMatrix(i, j, "");
				}
			}
			HFlexGrid.Rows = 2;
		}
		
		/// <summary>
		/// Each header is written by moving Row and Col to row 0 and setting Text. A width of 0
		/// hides a column but keeps its data; this is how PAYEE_ID (2), the display name (4) and
		/// the print date (10) are kept out of sight. Alignment codes follow the grid's flexAlign
		/// values: 1 is left-centre, 4 is centre-centre and 7 is right-centre.
		/// </summary>
		private void setDetailsGridColumns(AxMSHFlexGrid HFlexGrid)
		{
			
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 0;
			// Column 0 has no caption and is kept narrow at 250.
			HFlexGrid.set_ColWidth(0, 0, 250);
			
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 1;
			HFlexGrid.Text = "Cheque No.";
			HFlexGrid.set_ColWidth(1, 0, 1050);
			HFlexGrid.set_ColAlignment(1, ((short)(4)));
			
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 2;
			HFlexGrid.Text = "PAYEE_ID";
			HFlexGrid.set_ColWidth(2, 0, 0);
			
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 3;
			HFlexGrid.Text = "Payee Name";
			// Payee Name gets 4000 in Confirm Mode, where Remarks and column 12 are hidden, and
			// 3000 otherwise.
			if (this.lblSearchMode.Text == "Confirm Mode") {
				HFlexGrid.set_ColWidth(3, 0, 4000);
			} else {
				HFlexGrid.set_ColWidth(3, 0, 3000);
			}
			HFlexGrid.set_ColAlignment(3, ((short)(1)));
			
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 4;
			HFlexGrid.Text = "Payee Display Name";
			HFlexGrid.set_ColWidth(4, 0, 0);
			
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 5;
			HFlexGrid.Text = "Cheque Amount";
			HFlexGrid.set_ColWidth(5, 0, 1500);
			HFlexGrid.set_ColAlignment(5, ((short)(7)));
			
			// Column 6 takes the amount typed a second time; it is shown only in Print Mode with
			// double entry switched on.
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 6;
			HFlexGrid.Text = "Re-enter Amount";
			if (lblSearchMode.Text == "Print Mode" && global::ChequePrinting.Classes.CP.T_pDoubleEntry == "Yes") {
				HFlexGrid.set_ColWidth(6, 0, 1500);
			} else {
				HFlexGrid.set_ColWidth(6, 0, 0);
			}
			HFlexGrid.set_ColAlignment(6, ((short)(7)));
			
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 7;
			HFlexGrid.Text = "Cheque Date";
			HFlexGrid.set_ColWidth(7, 0, 1300);
			HFlexGrid.set_ColAlignment(7, ((short)(4)));
			
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 8;
			HFlexGrid.Text = "Remarks";
			// In Confirm Mode, Remarks is hidden whatever T_pShowRemarks holds. In other modes it
			// shows only when that setting is "Yes".
			if (lblSearchMode.Text == "Confirm Mode") {
				HFlexGrid.set_ColWidth(8, 0, 0);
			} else {
				if (global::ChequePrinting.Classes.CP.T_pShowRemarks == "Yes") {
					HFlexGrid.set_ColWidth(8, 0, 1500);
				} else {
					HFlexGrid.set_ColWidth(8, 0, 0);
				}
			}
			HFlexGrid.set_ColAlignment(8, ((short)(1)));
			
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 9;
			HFlexGrid.Text = "Print Status ??";
			// CellAlignment, CellBackColor and CellForeColor act on the current cell only, here
			// row 0 column 9. In Confirm Mode only the status header is centred and drawn red on
			// white; in other modes the whole column is hidden.
			HFlexGrid.CellAlignment = ((short)(4));
			if (lblSearchMode.Text == "Confirm Mode") {
				HFlexGrid.set_ColWidth(9, 0, 2600);
				HFlexGrid.set_ColAlignment(9, ((short)(1)));
				HFlexGrid.CellBackColor = Color.White;
				HFlexGrid.CellForeColor = Color.Red;
			} else {
				HFlexGrid.set_ColWidth(9, 0, 0);
			}
			
			// Column 11 is set before column 10. The order does not matter because each block sets
			// Row and Col itself.
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 11;
			HFlexGrid.Text = "A/c Payee";
			HFlexGrid.CellAlignment = ((short)(4));
			HFlexGrid.set_ColWidth(11, 0, 1000);
			HFlexGrid.set_ColAlignment(11, ((short)(1)));
			
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 10;
			HFlexGrid.Text = "Cheque Print Date";
			HFlexGrid.set_ColWidth(10, 0, 0);
			
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 12;
			// Column 12 has no caption. It is 1100 wide outside Confirm Mode and hidden in it.
			HFlexGrid.Text = "";
			if (lblSearchMode.Text == "Confirm Mode") {
				HFlexGrid.set_ColWidth(12, 0, 0);
			} else {
				HFlexGrid.set_ColWidth(12, 0, 1100);
			}
			HFlexGrid.set_ColAlignment(12, ((short)(4)));
			// Sets the width and back colour of flxgrdDetails by mode. Any other mode text leaves
			// both unchanged.
			if (lblSearchMode.Text == "Confirm Mode") {
				flxgrdDetails.Width = 900;
				HFlexGrid.BackColor = Color.PeachPuff;
			} else if (lblSearchMode.Text == "Print Mode") {
				flxgrdDetails.Width = 840;
				HFlexGrid.BackColor = Color.Azure;
			}
		}
		
		/// <summary>
		/// Column 1 is zero-padded to six digits (e.g. 123 becomes "000123"). Columns 5 and 6 are
		/// shown with two decimals and comma separators, so the two amounts of a row compare
		/// alike. Empty cells count as 0.
		/// </summary>
		private void NumberFormatDetail(AxMSHFlexGrid HFlexGrid)
		{
			for (int intCounter = 1; intCounter <= HFlexGrid.Rows - 1; intCounter++) {
				HFlexGrid.set_TextMatrix(intCounter, 1, String.Format("{0:000000}", System.Convert.ToDouble((HFlexGrid.get_TextMatrix(intCounter, 1)) == "" ? "0" : HFlexGrid.get_TextMatrix(intCounter, 1))));
				HFlexGrid.set_TextMatrix(intCounter, 5, String.Format("{0:0.00}", System.Convert.ToDouble((HFlexGrid.get_TextMatrix(intCounter, 5)) == "" ? "0" : HFlexGrid.get_TextMatrix(intCounter, 5))));
				HFlexGrid.set_TextMatrix(intCounter, 6, String.Format("{0:0.00}", System.Convert.ToDouble((HFlexGrid.get_TextMatrix(intCounter, 6)) == "" ? "0" : HFlexGrid.get_TextMatrix(intCounter, 6))));
				
				HFlexGrid.set_TextMatrix(intCounter, 5, this.ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(HFlexGrid.get_TextMatrix(intCounter, 5))));
				HFlexGrid.set_TextMatrix(intCounter, 6, this.ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(HFlexGrid.get_TextMatrix(intCounter, 6))));
			}
		}
		
		/// <summary>
		/// Returns false if the reader or the recordset comes back null, or if any exception
		/// occurs; in the exception case it first closes what is open and shows the message.
		/// Otherwise it returns true. If no header row matches Id, the loop does not run and the
		/// header fields keep their values, but the detail query still runs.
		/// </summary>
		private bool ShowRecord(long Id)
		{
			
			System.Data.IDataReader objReader = null;
			ADODB._Recordset objRecordset = null;
			
			try {
				//Compose SQL
				strSQL = "SELECT TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID,            " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", global::ChequePrinting.Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS ENTRY_DATE,            TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID          AS ACCOUNT_ID,            MST_ACCOUNT.ACCOUNT_NUMBER                 AS ACCOUNT_NUMBER,            MST_CHEQUE_DESIGN.CHEQUE_DESIGN_IDENTIFIER AS CHEQUE_DESIGN_IDENTIFIER,            MST_COMPANY.COMPANY_ID                     AS COMPANY_ID,            MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME,            TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO  AS STARTING_CHEQUE_NO,            TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS NUMBER_OF_CHEQUES,            MST_BANK.BANK_NAME                         AS BANK_NAME,            TRN_CHEQUE_BOOK_HEADER.CHEQUE_DESIGN_ID    AS CHEQUE_DESIGN_ID,            TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID       FROM  TRN_CHEQUE_BOOK_HEADER,            MST_ACCOUNT,            MST_BANK,            MST_COMPANY,            MST_CHEQUE_DESIGN       WHERE TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID       AND   MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID       AND   MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID       AND   TRN_CHEQUE_BOOK_HEADER.CHEQUE_DESIGN_ID = MST_CHEQUE_DESIGN.CHEQUE_DESIGN_ID       AND   TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + Id + " ";
				objReader = dmlService.J_ExecSqlReturnReader(strSQL);

				if ((objReader == null))
					return false;
				
				while (objReader.Read()) {
					// lngSearchId changes only when a header row is actually read.
					lngSearchId = Id;
					mskEntryDate.Text = System.Convert.ToString(objReader["ENTRY_DATE"]);
					strVariables[0] = System.Convert.ToString(objReader["ENTRY_DATE"]);
					
					blnShowAccountHelp = false;
					txtAccountNo.Text = System.Convert.ToString(objReader["ACCOUNT_NUMBER"]);
					strVariables[1] = System.Convert.ToString(objReader["ACCOUNT_NUMBER"]);
					blnShowAccountHelp = true;
					
					blnShowCompanyNameHelp = false;
					txtCompanyId.Text = System.Convert.ToString(objReader["COMPANY_ID"]);
					txtCompanyName.Text = System.Convert.ToString(objReader["COMPANY_NAME"]);
					blnShowCompanyNameHelp = true;
					
					txtChequeDesignIdentifier.Text = System.Convert.ToString(objReader["CHEQUE_DESIGN_IDENTIFIER"]);
					strVariables[2] = System.Convert.ToString(objReader["CHEQUE_DESIGN_IDENTIFIER"]);
					// The design id is kept as a number in lngChequeDesignId; only the identifier
					// text is shown.
					lngChequeDesignId = cmnService.J_ReturnInt32Value(System.Convert.ToString(objReader["CHEQUE_DESIGN_ID"]));
					
					cmbStartingChequeNo.Text = System.Convert.ToString(objReader["STARTING_CHEQUE_NO"]);
					strVariables[3] = System.Convert.ToString(objReader["STARTING_CHEQUE_NO"]);
					txtNumberOfChequeLeaves.Text = System.Convert.ToString(objReader["NUMBER_OF_CHEQUES"]);
					blnShowChequeBookHelp = false;
					strVariables[4] = System.Convert.ToString(objReader["NUMBER_OF_CHEQUES"]);
					blnShowChequeBookHelp = true;
				}
				objReader.Close();
				
				// The column layout is applied here before the detail query and again after
				// binding.
				setDetailsGridColumns(flxgrdDetails);

				//Fill Detail
				string[,] strPrintFlagArray = new string[,] { { "TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE = NULL", "F", "", "T" }, { "TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE NOT NULL", "F", "TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", "F" } };
				string[,] strCancelArray = new string[,] { { "TRN_CHEQUE_BOOK_DETAIL.CANCELLATION_FLAG = 0", "F", "", "T" }, { "TRN_CHEQUE_BOOK_DETAIL.CANCELLATION_FLAG = 1", "F", "Cancel", "T" } };
				
				strGridOrderBy = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";

				// The LEFT JOIN keeps detail rows whose PAYEE_ID has no match in MST_PAYEE; their
				// payee columns come back null. Only rows of this cheque book are selected, sorted
				// by cheque number through strGridOrderBy.
				strGridQuery = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID  AS CHEQUE_DETAIL_ID,            TRN_CHEQUE_BOOK_DETAIL.SL_NO             AS SL_NO,            " + cmnService.J_SQLDBFormat(strPrintFlagArray, global::ChequePrinting.Classes.J_SQLColFormat.Case_End) + " AS CHEQUE_PRINT_FLAG,            ''                                       AS CHEQUE_PRINT_FLAG_STORE,            TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO         AS CHEQUE_NO,            " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", global::ChequePrinting.Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,            " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", global::ChequePrinting.Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE_STORE,            TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID          AS PAYEE_ID,            MST_PAYEE.PAYEE_NAME                     AS PAYEE_NAME,            MST_PAYEE.PAYEE_NAME                     AS PAYEE_NAME_STORE,            MST_PAYEE.PAYEE_DISPLAY_NAME             AS PAYEE_DISPLAY_NAME,            TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT     AS CHEQUE_AMOUNT,            TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT     AS CHEQUE_AMOUNT_STORE,            " + cmnService.J_SQLDBFormat(strCancelArray, global::ChequePrinting.Classes.J_SQLColFormat.Case_End) + " AS CANCELLATION_FLAG,            " + cmnService.J_SQLDBFormat(strCancelArray, global::ChequePrinting.Classes.J_SQLColFormat.Case_End) + " AS CANCELLATION_FLAG_STORE,            ''                                       AS CHEQUE_REPRINT,            ''                                       AS CHEQUE_REPRINT_STORE       FROM  (TRN_CHEQUE_BOOK_DETAIL LEFT JOIN MST_PAYEE              ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         = MST_PAYEE.PAYEE_ID)       WHERE TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID = " + System.Convert.ToInt64(Id) + " ";
				strGridSQL = strGridQuery + "ORDER BY " + strGridOrderBy;
				
				objRecordset = dmlService.J_ExecSqlReturnADODBRecordset(strGridSQL);

				if ((object)objRecordset == null)
					return false;

				// Clears the rows left by a previously shown record before the new rows are bound.
				setDetailsGridRefresh(flxgrdDetails);
				
				// With no detail rows nothing is bound, and the grid keeps its header and one
				// blank row, with one fixed row.
				if (objRecordset.RecordCount > 0) {
					flxgrdDetails.Clear();
					flxgrdDetails.DataSource = (msdatasrc.DataSource)objRecordset;
					NumberFormatDetail(flxgrdDetails);
				} else {
					flxgrdDetails.FixedRows = 1;
				}
				
				// Layout is applied again after binding, so the headers, widths and alignment
				// match the current mode.
				setDetailsGridColumns(flxgrdDetails);
				
				// Close Recordset
				objRecordset.Close();

				return true;
			} catch (Exception ex) {
				// Restores the cursor before the error message is shown.
				this.Cursor = Cursors.Default;

				//Close Reader
				if (objReader != null) {
					objReader.Close();
					objReader.Dispose();
				}

				//Close Recordset
				if (objRecordset != null)
					objRecordset.Close();

				//Show Exception
				cmnService.J_UserMessage(ex.Message);
				return false;
			}
		}

		#region Print Preview and Previous Cheques

		/// <summary>
		/// Puts the cheques entered in the grid (date, payee and a positive amount, as Print Mode
		/// lists them for printing) into the preview table and shows them on the cheque design of
		/// the chosen book.
		/// </summary>
		private void btnPrintPreview_Click(object sender, EventArgs e)
		{
			cmnService.J_ShowChequePrintPreview(flxgrdDetails, cmbStartingChequeNo, 1, 3, 4, 5, 0, 7, 11, false);
		}

		/// <summary>
		/// Lists the last cheques issued from the chosen account.
		/// </summary>
		private void lnkPreviouslyPrintedCheques_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			cmnService.J_ShowPreviousCheques(cmbAccount);
		}

		/// <summary>
		/// Writes the grid editor's text back to its cell as it is typed, as the sister forms do.
		/// The payee is written on Enter instead; as it is typed, the matching payees (and the
		/// temp payees, item data 0, that lstHelp_Click looks up by name) are listed under the
		/// cell, as TrnEMIChequePrinting's txtPayeeName_TextChanged lists them. A partial number
		/// shows as 0.00.
		/// </summary>
		private void txtSetGridText_TextChanged(object sender, EventArgs e)
		{
			// blnTextBox is raised while the editor is being loaded, so loading does not write
			// back into the grid.
			if (blnTextBox)
				return;
			if (flxgrdDetails.Col == (int)enmChequeBookEntry.PAYEE_NAME)
			{
				strCursorPosition = "PAYEE_NAME";
				// The payee is not written to its cell here. Each keystroke only refreshes the
				// help list, which includes the names in T_ptblTEMP_PAYEE.
				cmnService.J_ShowPayeeHelp(lstHelp, txtSetGridText, global::ChequePrinting.Classes.CP.T_ptblTEMP_PAYEE);
			}
			else if (flxgrdDetails.Col == (int)enmChequeBookEntry.CHEQUE_REMARKS)
				flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, txtSetGridText.Text);
			else
			{
				string strAmount = txtSetGridText.Text;
				flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, (strAmount == "" || strAmount == "-" || strAmount == "." || strAmount == "-.") ? "0.00" : strAmount);
				// Reformats every row on each keystroke, not only the one being edited.
				NumberFormatDetail(flxgrdDetails);
			}
		}

		private void txtSetGridText_Leave(object sender, EventArgs e)
		{
			txtSetGridText.Visible = false;
		}

		/// <summary>
		/// The date, A/c payee and status editors write back to their cell as they change, like
		/// the text editor above; the flags are raised while setTextBoxInGrid loads them.
		/// </summary>
		private void mskChequeDate_TextChanged(object sender, EventArgs e)
		{
			// blnMaskEditBox is raised while the date editor is loaded, which keeps that load from
			// being copied into the cell.
			if (!blnMaskEditBox)
				flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, mskChequeDate.Text);
		}

		private void mskChequeDate_Leave(object sender, EventArgs e)
		{
			mskChequeDate.Visible = false;
		}

		private void chkAccountPayee_CheckedChanged(object sender, EventArgs e)
		{
			if (!blnChecked)
				flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, chkAccountPayee.Checked ? "√" : "");
		}

		private void chkAccountPayee_Leave(object sender, EventArgs e)
		{
			chkAccountPayee.Visible = false;
		}

		/// <summary>
		/// A status ending in " (All)" is given to every row.
		/// </summary>
		private void cmbConfirm_SelectedIndexChanged(object sender, EventArgs e)
		{
			// blnChecked also guards this combo, so setting its text while loading does not change
			// any row.
			if (blnChecked)
				return;
			// For example, "Printed (All)" writes "Printed" into the current column of rows 1 to
			// Rows-1. A plain status is written only to the edited row.
			if (cmbConfirm.Text.EndsWith(" (All)"))
				for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
					flxgrdDetails.set_TextMatrix(i, flxgrdDetails.Col, cmbConfirm.Text.Replace(" (All)", ""));
			else
				flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, cmbConfirm.Text);
			// The footer totals are recalculated after every status change, whether one row or all
			// rows changed.
			CalculateFooterInformation();
		}

		private void cmbConfirm_Leave(object sender, EventArgs e)
		{
			cmbConfirm.Visible = false;
		}

		#endregion
	}
}
