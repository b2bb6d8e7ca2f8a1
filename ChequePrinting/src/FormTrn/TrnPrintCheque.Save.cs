/*
 * Handles the save button of the cheque printing form as a two-step workflow plus a row-clearing
 * mode, chosen by the text of lblSearchMode. In Print Mode, one transaction finds or creates a
 * payee for each grid row and writes every row into the temporary cheque-print table. After that
 * commit it picks a cheque design, switches the form to Confirm Mode and prints. In Confirm Mode,
 * a second transaction reads the status the user set for each row (Printed, Not Printed or
 * Damaged). It writes log header and detail rows, updates the cheque book detail and its
 * remaining-leaves count, and clears the temporary tables before resetting the form to Print Mode.
 * Delete Mode only blanks one grid row, and every failed statement goes through
 * RollbackAndEnableSave, which rolls back and re-enables the save button.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DGControl;
using ChequePrinting.Classes;
using ChequePrinting.FormRpt;
using System.Runtime.InteropServices;
using MSHierarchicalFlexGridLib;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

namespace ChequePrinting.FormTrn
{
	public partial class TrnPrintCheque : ChequePrinting.FormGen.GenForm
	{
		/// <summary>
		/// Runs the action for the current mode. The mode label is itself the state machine: Print
		/// Mode sets it to Confirm Mode, Confirm Mode sets it back to Print Mode, and Delete Mode
		/// always returns to Print Mode. Fields such as strSQL, lngSearchId, lngChequeDesignId and
		/// the intPrinted, intDamaged and intNotPrinted counters are shared with the rest of the
		/// form.
		/// </summary>
		private void Insert_Update_Delete_Data()
		{
			try
			{
				string strDetailLogSQL = "";
				long lngPayeeId = 0;
				string strPayeeName = "";
				string strChequeNo = "";
				string strDate = "";
				string strDate1 = "";
				string strAmount = "";
				double dblAmount = 0;
				double dblNotOverAmount = 0;
				string strAmountWords = "";
				string strChequeBooksPrinted = "";
				string strNewPayee = "";
				string strAcPayeeFlag = null;
				string strRemarks = null;
				long lngChequeDetailId = 0;
				string strMessage = "";
				blnModify = false;
				// Hides the in-grid editor and status combo, so a half-finished cell edit is not
				// left visible while the grid is saved or reloaded.
				this.txtSetGridText.Visible = false;
				this.cmbConfirm.Visible = false;
				switch (this.lblSearchMode.Text)
				{
					case "Print Mode":  //---- PRINT CHEQUES AND GET CONFIRMATION ### # STEP 1 OF 2 --------------- 
						if (! ValidateFields())
						{
							return;
						}
						else
						{
							// The item data of the selected starting cheque number is the cheque
							// book header id. It is stored as CHEQUE_BOOK_HEADER_ID for every temp
							// row and passed to the printer.
							lngSearchId = Convert.ToInt32(VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex));
							if (cmnService.J_UserMessage("Are you sure to Print?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
							{
								return;
							}
							else
							{
								// This same RptDialog instance is later used for
								// PrintChequeNewLogic. Any printer chosen in its print dialog here
								// therefore belongs to the object that prints.
								RptDialog objForm = new RptDialog();
								// The print dialog appears only for direct printing when the
								// show-dialog setting is "Yes". Cancelling it returns before any
								// database change.
								if (CP.T_pMANAGE_OUTPUT == "Direct Print")
								{
									if (CP.T_pSHOW_PRINT_DIALOG == "Yes")
									{
										if (objForm.prntDialog.ShowDialog() == DialogResult.Cancel)
										{
											return;
										}
									}
								}
								// Greys out the save button while the transaction runs.
								// RollbackAndEnableSave or the catch block restores it on failure,
								// and the Confirm Mode switch re-enables it on success.
								this.BtnSave.Enabled = false;
								this.BtnSave.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
								// A single transaction covers payee inserts and updates plus all
								// temp-table inserts, so a failure on any row undoes the earlier
								// rows too.
								dmlService.J_BeginTransaction();
								//---- Begin Transaction -----------------------
								for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
								{
									// Row 0 is the grid header, so data rows run from 1 to Rows-1.
									// A cheque date in column 7 that is blank, only the empty mask
									// "/  /", or invalid becomes the SQL literal null. Otherwise
									// it is converted to MM/dd/yyyy and wrapped in the database's
									// date delimiter on both sides.
									if (flxgrdDetails.get_TextMatrix(i, 7) == "" || flxgrdDetails.get_TextMatrix(i, 7).Trim() == "/  /" || ! dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(i, 7)))
									{
										strDate = "null";
									}
									else
									{
										strDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(i, 7)) + cmnService.J_DateOperator();
									}
									if (strDate == "")
									{
										strDate = "NULL";
									}
									// The payee name is trimmed so that padded text still matches
									// an existing MST_PAYEE name exactly.
									strPayeeName = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 3).Trim() == "") ? "" : flxgrdDetails.get_TextMatrix(i, 3).Trim());
									// Any text in column 11 marks the row as account-payee ("1");
									// an empty cell gives "0".
									strAcPayeeFlag = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 11) == "") ? "0" : "1");
									if (strPayeeName != "")
									{
										// Payee lookup is an exact name match. A result of 0 means
										// no such payee exists.
										lngPayeeId = dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "'");
										// If new payee create new record in master
										if (lngPayeeId == 0)
										{
											// A new payee uses the typed name as both name and
											// display name, and takes this row's account-payee
											// flag as its default.
											strSQL = "INSERT INTO MST_PAYEE " + " (PAYEE_NAME, " + " PAYEE_DISPLAY_NAME, " + " USER_ID, " + " AC_PAYEE_DEFAULT_FLAG) " + "     VALUES " + "     ('" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', " + "       '" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "',  " + "        " + J_Var.J_pUserId + ", " + "       " + cmnService.J_ReturnInt16Value(strAcPayeeFlag) + ")";
											if (! dmlService.J_ExecSql(strSQL))
											{
												RollbackAndEnableSave();
												return;
											}
											// The new payee's id is taken as the highest PAYEE_ID
											// right after the insert.
											lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
											// The temp row records "New Payee" so later steps can
											// tell that this payee was created during printing.
											// The temp payee table is emptied each time a payee is
											// created.
											strNewPayee = "New Payee";
											strSQL = "DELETE FROM " + CP.T_ptblTEMP_PAYEE;
											dmlService.J_ExecSql(strSQL);
										}
										else
										{
											// For an existing payee, its default account-payee
											// flag is overwritten with the flag on this row.
											strSQL = "UPDATE MST_PAYEE " + "     SET    AC_PAYEE_DEFAULT_FLAG = " + cmnService.J_ReturnInt16Value(strAcPayeeFlag) + "     WHERE  PAYEE_ID              = " + lngPayeeId;
											if (! dmlService.J_ExecSql(strSQL))
											{
												RollbackAndEnableSave();
												return;
											}
											strNewPayee = "";
										}
									}
									else
									{
										// A row without a payee is still written to the temp
										// table, with payee id 0 and no new-payee mark.
										strNewPayee = "";
										lngPayeeId = 0;
									}
									strRemarks = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 8) == "") ? "" : flxgrdDetails.get_TextMatrix(i, 8));
									strChequeNo = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 1) == "") ? "" : flxgrdDetails.get_TextMatrix(i, 1));
									dblAmount = Convert.ToDouble((flxgrdDetails.get_TextMatrix(i, 5) == "") ? "0" : flxgrdDetails.get_TextMatrix(i, 5));
									if (dblAmount > 0)
									{
										// Amount in words is built by the India routine for
										// version type 1 and by the international routine for type
										// 2, and is upper-cased in both cases.
										if (CP.T_pCountryVersionType == 1)
										{
											// India
											strAmountWords = this.ChequePrinting.J_Inwords(dblAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
										}
										else if (CP.T_pCountryVersionType == 2)
										{
											// Other Countries
											strAmountWords = this.ChequePrinting.AmountInwordsInternational(dblAmount, CP.T_pCurrencyBeforeAfter).ToUpper();
										}
									}
									else
									{
										strAmountWords = "";
									}
									// The not-over amount rounds up to the next whole unit. For
									// example, 1234.25 gives 1235 and 1234.00 stays 1234.
									dblNotOverAmount = System.Math.Ceiling(dblAmount);
									// strDate is never empty here (it is "null" or a delimited
									// date), so a row qualifies when it has a payee id and a
									// positive amount. Qualifying rows get today's date as print
									// date.
									if (strDate != "" && lngPayeeId > 0 && dblAmount > 0)
									{
										strDate1 = cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator();
										if (strChequeBooksPrinted == "")
										{
											// Cheque numbers are prepended, each followed by a
											// comma. Rows 101 then 102 give "102,101,".
											strChequeBooksPrinted = strChequeNo + ",";
										}
										else
										{
											strChequeBooksPrinted = strChequeNo + "," + strChequeBooksPrinted;
										}
									}
									else
									{
										// Rows that do not qualify are still inserted, but with a
										// null print date and without joining the cheque list.
										strDate1 = "null";
									}
									// Every grid row becomes one temp row keyed by the cheque book
									// header id. String values go through J_ReplaceQuote before
									// being embedded.
									strSQL = "INSERT INTO " + CP.T_ptblTEMP_CHEQUE_PRINT + " ( " + "                 CHEQUE_BOOK_HEADER_ID, " + "                 CHEQUE_DATE, " + "                 PAYEE_ID, " + "                 CHEQUE_NO, " + "                 CHEQUE_AMOUNT, " + "                 CHEQUE_AMOUNT_INWORDS, " + "                 PRINT_DATE, " + "                 REMARKS, " + "                 NEW_PAYEE, " + "                 NOT_OVER_AMOUNT)" + "      VALUES" + "     ( " + "                 " + lngSearchId + ", " + "                 " + strDate + ", " + "                 " + lngPayeeId + ", " + "                '" + cmnService.J_ReplaceQuote(strChequeNo) + "', " + "                 " + dblAmount + ", " + "                '" + cmnService.J_ReplaceQuote(strAmountWords) + "', " + "                 " + strDate1 + ", " + "                '" + cmnService.J_ReplaceQuote(strRemarks) + "', " + "                '" + strNewPayee + "', " + "                 " + dblNotOverAmount + ")";
									// A failed insert rolls back the transaction and returns.
									if (! dmlService.J_ExecSql(strSQL))
									{
										// A failed temp insert undoes the payee changes from
										// earlier rows as well.
										RollbackAndEnableSave();
										this.cmbAccount.Select();
										return;
									}
								}
								// With no qualifying row, the whole transaction is rolled back,
								// including any payees created, and nothing is printed.
								if (strChequeBooksPrinted == "")
								{
									RollbackAndEnableSave();
									cmnService.J_UserMessage("No cheque to print.");
									return;
								}
								//---- Move to Temp table
								dmlService.J_Commit();
								//---- End Transaction -----------------------
								System.Threading.Thread.Sleep(2000);
								// Repaints the form after a two-second pause that follows the
								// commit.
								this.Refresh();
								// --Pick Cheque Design Id
								long lngBookChequeDesignId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)))));
								
								// The design is taken from the fine-tune temp table only if that
								// table exists. The lookup matches this cheque book header and the
								// book's own design id.
								if (dmlService.J_IsDatabaseObjectExist(CP.T_ptblTEMP_CHEQUE_DESIGN_FINE_TUNE))
								{
									// to check the table Exist or Not
									this.strSQL = "SELECT CHEQUE_DESIGN_FINE_TUNE_ID" + "      FROM   " + CP.T_ptblTEMP_CHEQUE_DESIGN_FINE_TUNE + "      WHERE  CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + "      AND    CHEQUE_DESIGN_ID = " + lngBookChequeDesignId + " ";
									//---------------------- For ALL System ----------------------------------------
									if (CP.T_pPackageType == 2)
									{
										// For package type 2 with a positive machine id, the
										// fine-tune row must also belong to this machine.
										if (CP.T_pMACHINE_ID > 0)
										{
											this.strSQL = this.strSQL + "AND MACHINE_ID = " + CP.T_pMACHINE_ID;
										}
									}
									//---------------------- For ALL System ----------------------------------------
									lngChequeDesignId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, this.strSQL)));
								}
								// blnChequeTemp stays true when a fine-tune design id was found.
								// It is passed to PrintChequeNewLogic.
								bool blnChequeTemp = true;
								// If lngChequeDesignId is still zero, the design id stored on the
								// cheque book header is used and blnChequeTemp becomes false.
								if (lngChequeDesignId == 0)
								{
									lngChequeDesignId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)))));
									blnChequeTemp = false;
								}
								//---- CONFIRM MODE ### # STEP 2 OF 2 --------------- 
								this.lblSearchMode.Text = "Confirm Mode";
								// Switches the form to step 2. Save becomes the confirm button,
								// and the other action buttons are hidden so the user can only
								// confirm.
								this.lblMode.Text = "Step 2 of 2";
								this.BtnSave.Enabled = true;
								this.BtnSave.BackColor = System.Drawing.Color.AliceBlue;
								// In a WinForms button caption, "&C" makes C the access key and
								// "&&" shows a literal ampersand.
								this.BtnSave.Text = "&Confirm && Exit";
								this.BtnSave.Width = (int) 282;
								this.btnPrintPreview.Visible = false;
								this.BtnCancel.Visible = false;
								this.BtnDelete.Visible = false;
								this.BtnExit.Visible = false;
								// Reloads the grid for this cheque book header so it shows the
								// rows just committed to the temp table.
								this.LoadDetailGrid(Convert.ToInt32(VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)));
								// Grid height is 39 pixels plus 19 per temp row that has a payee
								// and zero EMI and stack ids, capped at intDetailGridHeight. For
								// example, 5 such rows give 39 + 95 = 134.
								this.flxgrdDetails.Height = 39 + ((int) cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows(CP.T_ptblTEMP_CHEQUE_PRINT, "CHEQUE_BOOK_HEADER_ID = " + Convert.ToInt32(VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + " AND PAYEE_ID > 0 AND EMI_ID = 0 AND STACK_ID = 0")))) * 19;
								if (this.flxgrdDetails.Height > intDetailGridHeight)
								{
									this.flxgrdDetails.Height = (int) intDetailGridHeight;
								}
								this.grpHeader.Visible = false;
								this.grpConfirm.Visible = true;
								this.txtShowAccount.Text = this.cmbAccount.Text;
								this.txtShowChequeBookId.Text = string.Format("{0:000000}", this.cmbStartingChequeNo.Text);
								CalculateFooterInformation();
								this.lblPrintTotalValue.Visible = false;
								this.blncmbConfirmVisible = false;
								// Column 9 holds the Printed, Not Printed or Damaged status that
								// Confirm Mode reads. blncmbConfirmVisible is held false while the
								// editor is placed on that column and focus moves to the save
								// button.
								this.flxgrdDetails.Col = 9;
								this.setTextBoxInGrid();
								this.BtnSave.Select();
								this.blncmbConfirmVisible = true;
								// Substring drops the trailing comma of the collected cheque list.
								// The list is never empty here, since an empty list stops
								// before the commit.
								if (! objForm.PrintChequeNewLogic(lngChequeDesignId, lngSearchId, strChequeBooksPrinted.Substring(0, strChequeBooksPrinted.Length - 1), blnChequeTemp))
								{
									// A print failure only returns. The temp rows are already
									// committed and the form is already in Confirm Mode.
									return;
								}
							} //-- For NO
						} //-- For Display Report  and Validating the Cheque Printed Number
						break;
					case "Confirm Mode":
						//---- FINAL STAGE, CONFIRMING THE CHEQUES FOR ACTUAL PRINT --------------- 
						if (! ValidateFields())
						{
							return;
						}
						// Re-reads the cheque book header id, since Confirm Mode runs on a later
						// click.
						lngSearchId = Convert.ToInt32(VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex));
						strMessage = "";
						// The printed, damaged and not-printed counters are fields kept elsewhere
						// in the form. Each line of the summary appears only when its count is
						// positive.
						if (intPrinted > 0)
						{
							strMessage = strMessage + "Printed Cheque - " + intPrinted + " Nos." + "\n";
						}
						if (intDamaged > 0)
						{
							strMessage = strMessage + "Damaged Cheque - " + intDamaged + " Nos." + "\n";
						}
						if (intNotPrinted > 0)
						{
							strMessage = strMessage + "Cheques not Printed - " + intNotPrinted + " Nos." + "\n";
						}
						strSQL = "SELECT EMPTY_LEAVES FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex));
						// The total-used line appears only when both printed and damaged counts
						// are positive.
						if (intPrinted > 0 && intDamaged > 0)
						{
							strMessage = strMessage + "Total " + Convert.ToString(intPrinted + intDamaged) + " cheque leaves used." + "\n";
						}
						// Remaining leaves equal EMPTY_LEAVES minus printed and damaged;
						// not-printed cheques use no leaf. For example, 20 empty leaves with 3
						// printed and 1 damaged gives 16.
						strMessage = strMessage + "Total No. of cheques remaining in Cheque Book : " + (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) - (intPrinted + intDamaged)) + " Nos.";
						if (cmnService.J_UserMessage(strMessage + "\nProceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							return;
						}
						else
						{
							// One transaction covers the log rows, the cheque book updates and the
							// temp-table cleanup.
							dmlService.J_BeginTransaction();
							//----- Dump the details on temp table and delete from master
							// Insert into Log Table
							strSQL = "INSERT INTO TRN_CHEQUE_LOG_HEADER ( " + "           MODULE_AFFECTED, " + "           CREATE_DATE, " + "           USER_ID) " + " VALUES    ('CHEQUE PRINT', " + "            " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator() + ", " + "            " + J_Var.J_pUserId + ")";
							// The log header insert must succeed first, because the detail rows
							// need its id.
							if (! dmlService.J_ExecSql(strSQL))
							{
								RollbackAndEnableSave();
								this.cmbAccount.Select();
								return;
							}
							// The log header id is the highest LOG_HEADER_ID right after the
							// insert.
							lngLogHeaderId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_LOG_HEADER", "LOG_HEADER_ID", "");
							// Opening part of each log detail insert, with the log header and
							// cheque book header ids fixed. Each row appends its own detail id,
							// cheque number, status, payee and amount.
							strDetailLogSQL = "INSERT INTO TRN_CHEQUE_LOG_DETAIL( " + "              LOG_HEADER_ID, " + "             CHEQUE_HEADER_ID, " + "             CHEQUE_DETAIL_ID, " + "             CHEQUE_NO, " + "             STATUS_ID, " + "             STATUS, " + "             PAYEE_NAME, " + "             CHEQUE_AMOUNT) VALUES      (" + lngLogHeaderId + ", " + "             " + lngSearchId + "," + "";
							// Insert into Log Table
							for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
							{
								strChequeNo = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 1) == "") ? "" : flxgrdDetails.get_TextMatrix(i, 1));
								strDate = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 7) == "") ? "" : flxgrdDetails.get_TextMatrix(i, 7));
								strPayeeName = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 3) == "") ? "" : flxgrdDetails.get_TextMatrix(i, 3));
								strAmount = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 5) == "") ? "" : flxgrdDetails.get_TextMatrix(i, 5));
								//Insert into Detail Log 
								lngChequeDetailId = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(strChequeNo) + " AND CHEQUE_HEADER_ID = " + lngSearchId);
								// Only rows with a date, a payee and a positive amount are logged.
								if (strDate != "" && strPayeeName != "" && cmnService.J_ReturnDoubleValue(strAmount) > 0)
								{
									strSQL = strDetailLogSQL + "" + lngChequeDetailId + "," + cmnService.J_ReturnInt64Value(strChequeNo) + ",";
									// Status ids written to the log are 1 with CONFIRM for
									// Printed, 5 for Not Printed and 6 for Damaged.
									if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 9)) == "Printed")
									{
										strSQL = strSQL + 1 + ",'CONFIRM',";
									}
									else if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 9)) == "Not Printed")
									{
										//Not Printed
										strSQL = strSQL + 5 + ",'NOT PRINTED',";
									}
									else if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 9)) == "Damaged")
									{
										//Damaged
										strSQL = strSQL + 6 + ",'DAMAGED',";
									}
									// The payee name is quote-escaped and the amount is written as
									// a number, which closes the VALUES list.
									strSQL = strSQL + "'" + cmnService.J_ReplaceQuote(strPayeeName) + "'," + cmnService.J_ReturnDoubleValue(strAmount) + ")";
									if (! dmlService.J_ExecSql(strSQL))
									{
										// A failed log detail insert also discards the log header
										// inserted earlier in this transaction.
										RollbackAndEnableSave();
										this.cmbAccount.Select();
										return;
									}
								}
							}
							//-----------------------
							for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
							{
								// Here a blank or empty-mask cheque date becomes null; otherwise
								// it is converted and delimited.
								if (flxgrdDetails.get_TextMatrix(i, 7) == "" || flxgrdDetails.get_TextMatrix(i, 7).Trim() == "/  /")
								{
									strDate = "null";
								}
								else
								{
									strDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(i, 7)) + cmnService.J_DateOperator();
								}
								if (strDate == "")
								{
									strDate = "NULL";
								}
								// Column 10 is the print date and is converted the same way into
								// strDate1.
								if (flxgrdDetails.get_TextMatrix(i, 10) == "" || flxgrdDetails.get_TextMatrix(i, 10).Trim() == "/  /")
								{
									strDate1 = "null";
								}
								else
								{
									strDate1 = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(i, 10)) + cmnService.J_DateOperator();
								}
								if (strDate1 == "")
								{
									strDate1 = "NULL";
								}
								strPayeeName = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 3).Trim() == "") ? "" : flxgrdDetails.get_TextMatrix(i, 3).Trim());
								// The payee is looked up again, since the grid name may differ
								// from what was saved in step 1.
								if (strPayeeName != "")
								{
									lngPayeeId = dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "'");
									// If new payee create new record in master
									if (lngPayeeId == 0)
									{
										// A payee created at this step always gets account-payee
										// default flag 1, regardless of column 11.
										strSQL = "INSERT INTO MST_PAYEE " + " (PAYEE_NAME, " + " PAYEE_DISPLAY_NAME, " + " USER_ID, " + " AC_PAYEE_DEFAULT_FLAG) " + "     VALUES " + "     ('" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', " + "       '" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "',  " + "        " + J_Var.J_pUserId + ", " + "       1)";
										if (! dmlService.J_ExecSql(strSQL))
										{
											RollbackAndEnableSave();
											return;
										}
										lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
									}
								}
								else
								{
									lngPayeeId = 0;
								}
								strChequeNo = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 1) == "") ? "" : flxgrdDetails.get_TextMatrix(i, 1));
								strRemarks = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 8) == "") ? "" : flxgrdDetails.get_TextMatrix(i, 8));
								// A blank amount again counts as 0, and the amount in words is
								// rebuilt from the grid value.
								dblAmount = Convert.ToDouble((flxgrdDetails.get_TextMatrix(i, 5) == "") ? "0" : flxgrdDetails.get_TextMatrix(i, 5));
								if (dblAmount > 0)
								{
									if (CP.T_pCountryVersionType == 1)
									{
										// India
										strAmountWords = this.ChequePrinting.J_Inwords(dblAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
									}
									else if (CP.T_pCountryVersionType == 2)
									{
										// Other Countries
										strAmountWords = this.ChequePrinting.AmountInwordsInternational(dblAmount, CP.T_pCurrencyBeforeAfter).ToUpper();
									}
								}
								else
								{
									strAmountWords = "";
								}
								// Printed rows write the cheque details with CHEQUE_FLAG 1 and
								// today's create date onto the matching cheque book detail.
								if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 9)) == "Printed")
								{
									//------------------- Update Main Tables for Print ----------
									strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL " + "      SET    PAYEE_ID              = " + lngPayeeId + "," + "            CHEQUE_DATE           = " + strDate + "," + "            CHEQUE_AMOUNT         = " + dblAmount + "," + "            CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmountWords) + "'," + "            CHEQUE_FLAG           = " + 1 + "," + "            PRINT_DATE            = " + strDate1 + "," + "            REMARKS               ='" + cmnService.J_ReplaceQuote(strRemarks.Trim()) + "'," + "            CREATE_DATE           = " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator() + "      WHERE  CHEQUE_HEADER_ID      = " + lngSearchId + "      AND    CHEQUE_NO             = " + cmnService.J_ReturnInt32Value(strChequeNo);
									if (! dmlService.J_ExecSql(strSQL))
									{
										RollbackAndEnableSave();
										this.cmbAccount.Select();
										return;
									}
									// Update  "EMPTY_LEAVES" In Header Table
									strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER" + "      SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) " + "      WHERE  CHEQUE_HEADER_ID = " + lngSearchId + " ";
									if (! dmlService.J_ExecSql(strSQL))
									{
										RollbackAndEnableSave();
										this.cmbAccount.Select();
										return;
									}
								}
								else if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 9)) == "Damaged")
								{
									// Damaged rows get CHEQUE_FLAG 2 and use the print date as the
									// cancellation date. Not Printed rows leave the cheque book
									// detail unchanged.
									strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL " + "      SET    PAYEE_ID              = " + lngPayeeId + "," + "            CHEQUE_DATE           = " + strDate + "," + "            CHEQUE_AMOUNT         = " + dblAmount + "," + "            CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmountWords) + "'," + "            CHEQUE_FLAG           = " + 2 + "," + "            PRINT_DATE            = " + strDate1 + "," + "            CANCELLATION_DATE     = " + strDate1 + "," + "            REMARKS               ='" + cmnService.J_ReplaceQuote(strRemarks.Trim()) + "'," + "            CREATE_DATE           = " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator() + "      WHERE  CHEQUE_HEADER_ID      = " + lngSearchId + "      AND    CHEQUE_NO             = " + cmnService.J_ReturnInt32Value(strChequeNo);
									if (! dmlService.J_ExecSql(strSQL))
									{
										RollbackAndEnableSave();
										this.cmbAccount.Select();
										return;
									}
									// Update  "EMPTY_LEAVES" In Header Table
									strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER" + "      SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) " + "      WHERE  CHEQUE_HEADER_ID = " + lngSearchId + " ";
									if (! dmlService.J_ExecSql(strSQL))
									{
										RollbackAndEnableSave();
										this.cmbAccount.Select();
										return;
									}
								}
							}
							// Removes this book's temp rows that have zero EMI and stack ids, the
							// same set counted for the grid height in step 1.
							strSQL = "DELETE FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE CHEQUE_BOOK_HEADER_ID = " + lngSearchId + " AND  EMI_ID = 0 AND STACK_ID = 0";
							if (! dmlService.J_ExecSql(strSQL))
							{
								RollbackAndEnableSave();
								this.cmbAccount.Select();
								return;
							}
							// Clears the stacked cheque book rows for this product serial in the
							// same transaction.
							strSQL = "DELETE FROM TEMP_STACK_CHEQUEBOOK WHERE PRINT_USER_SERIAL = '" + cmnService.J_ReplaceQuote(CP.T_pProductSerial) + "'";
							if (! dmlService.J_ExecSql(strSQL))
							{
								RollbackAndEnableSave();
								return;
							}
							// Changes are committed only after every update and cleanup has
							// succeeded.
							dmlService.J_Commit();
							cmnService.J_UserMessage("Information has been recorded.");
							// Resets the form to step 1 with its normal buttons and an empty grid,
							// ready for the next cheque book.
							ClearControls();
							// Clears the default module setting after a successful confirmation.
							CP.T_pLoadDefaultModule = "";
							this.grpHeader.Enabled = true;
							this.BtnSave.Text = "&Print Cheques";
							this.BtnSave.Width = (int) 200;
							this.btnPrintPreview.Visible = true;
							this.BtnDelete.Visible = true;
							this.BtnCancel.Visible = true;
							this.BtnCancel.Enabled = true;
							this.BtnCancel.BackColor = System.Drawing.Color.AliceBlue;
							this.BtnExit.Visible = true;
							this.lblSearchMode.Text = "Print Mode";
							this.lblMode.Text = "Step 1 of 2";
							setDetailsGridColumns(flxgrdDetails);
							setDetailsGridRefresh(flxgrdDetails);
							this.btnViewChequeDesign.Visible = false;
							this.lnkPreviouslyPrintedCheques.Visible = false;
							this.flxgrdDetails.Height = (int) intDetailGridHeight;
							this.grpHeader.Visible = true;
							this.grpConfirm.Visible = false;
							this.grpFooterMessage.Visible = false;
							this.cmbAccount.Select();
						}
						break;
					case "Delete Mode":  //------------- DELETE MODE # CLEARS THE DETAILS OF THE CHEQUE NO BEING GIVEN -------------- 
						// If the row at intTempGridPosition has nothing in columns 7, 3, 5, 6, 8
						// and 12 and column 11 is also empty, there is nothing to clear.
						if ((flxgrdDetails.get_TextMatrix(intTempGridPosition, 7) == "") && (flxgrdDetails.get_TextMatrix(intTempGridPosition, 3) == "") && cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(intTempGridPosition, 5)) == 0 && cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(intTempGridPosition, 6)) == 0 && (flxgrdDetails.get_TextMatrix(intTempGridPosition, 8) == "") && (flxgrdDetails.get_TextMatrix(intTempGridPosition, 12) == ""))
						{
							if ((flxgrdDetails.get_TextMatrix(intTempGridPosition, 11) == ""))
							{
								return;
							}
						}
						// A cheque book must be selected; index 0 or no selection returns without
						// clearing.
						if (this.cmbStartingChequeNo.SelectedIndex <= 0)
						{
							return;
						}
						// The confirmation defaults to No. Answering No returns the form to Print
						// Mode without changes.
						if (cmnService.J_UserMessage("Are you sure you want to clear the details of Cheque No. '" + flxgrdDetails.get_TextMatrix(intTempGridPosition, 1) + "' ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
						{
							this.lblSearchMode.Text = "Print Mode";
							return;
						}
						else
						{
							// Blanks the grid's current row and sets its two amount columns to
							// "0.00". Nothing is written to the database.
							flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 3, "");
							flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 5, "0.00");
							flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 6, "0.00");
							flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 7, "");
							flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 8, "");
							flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 12, "");
							flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 11, "");
							// Recalculates the print total so it no longer includes the cleared
							// row.
							CalcTotalPrintValue();
							this.lblSearchMode.Text = "Print Mode";
						}
						break;
					default:
						break;
				}
			}
			catch (System.Exception excep)
			{
				// Any exception, such as a failed number conversion, rolls back the transaction,
				// re-enables the save button and shows the exception message.
				dmlService.J_Rollback();
				this.BtnSave.Enabled = true;
				this.BtnSave.BackColor = System.Drawing.Color.AliceBlue;
				cmnService.J_UserMessage(excep.Message);
			}
		}

		/// <summary>
		/// Shared failure path for both steps. The mode label is left unchanged, so the user can
		/// retry the same step after fixing the data.
		/// </summary>
		private void RollbackAndEnableSave()
		{
			dmlService.J_Rollback();
			// The button is restored to AliceBlue, the color used when it is enabled normally.
			this.BtnSave.Enabled = true;
			this.BtnSave.BackColor = System.Drawing.Color.AliceBlue;
		}
	}
}
