/*
 * Loads one cheque design, joined to its bank by id, into the designer form, and checks the form's
 * fields before saving. ShowRecord copies the row's values onto the form: bank and identifier
 * text, where each field box sits on the designer panel and how wide it is, the visibility flags,
 * checkbox states, and a background image scaled from the scanned-image folder. If no row matches,
 * it tells the user, resets the search id and reloads the grid. ShowRecord sets lngSearchId, and
 * ValidateFields uses it in edit mode to leave the current record out of its duplicate check. Both
 * methods report exceptions through cmnService and return false.
 */
using System;
using Microsoft.VisualBasic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using ChequePrinting.Classes;
namespace ChequePrinting.FormMst
{
    public partial class MstChequeDesign : ChequePrinting.FormGen.GenForm
	{
		
		/// <summary>
		/// Returns true once the first matching row has been applied to the form. It returns false
		/// when the reader is null, when no row exists, or when an exception occurs.
		/// </summary>
		private bool ShowRecord(long Id)
		{
            // Declared outside the try block so the catch block can close a reader that was opened
            // before the failure.
            IDataReader dtrShow = null;
			try {
				// Id is a long, so joining it into the string can only add digits. The inner join
				// on BANK_ID means a design whose bank row is missing is treated as not found.
				strSQL = "SELECT " + 
"		MST_CHEQUE_DESIGN.CHEQUE_DESIGN_ID         AS CHEQUE_DESIGN_ID, " + 
"		MST_CHEQUE_DESIGN.CHEQUE_DESIGN_IDENTIFIER AS CHEQUE_DESIGN_IDENTIFIER, " + 
"		MST_BANK.BANK_NAME                         AS BANK_NAME, " + 
"		MST_CHEQUE_DESIGN.ACCOUNT_PAYEE_TOP, " + 
"		MST_CHEQUE_DESIGN.ACCOUNT_PAYEE_LEFT, " + 
"		MST_CHEQUE_DESIGN.ACCOUNT_PAYEE_WIDTH, " + 
"		MST_CHEQUE_DESIGN.ACCOUNT_PAYEE_VISIBILE, " + 
"		MST_CHEQUE_DESIGN.DATE_TOP, " + 
"		MST_CHEQUE_DESIGN.DATE_LEFT, " + 
"		MST_CHEQUE_DESIGN.DATE_WIDTH, " + 
"		MST_CHEQUE_DESIGN.DATE_VISIBILE, " + 
"		MST_CHEQUE_DESIGN.PAYEE_LINE1_TOP, " + 
"		MST_CHEQUE_DESIGN.PAYEE_LINE1_LEFT, " + 
"		MST_CHEQUE_DESIGN.PAYEE_LINE1_WIDTH, " + 
"		MST_CHEQUE_DESIGN.PAYEE_LINE1_VISIBILE, " + 
"		MST_CHEQUE_DESIGN.PAYEE_LINE2_TOP, " + 
"		MST_CHEQUE_DESIGN.PAYEE_LINE2_LEFT, " + 
"		MST_CHEQUE_DESIGN.PAYEE_LINE2_WIDTH, " + 
"		MST_CHEQUE_DESIGN.PAYEE_LINE2_VISIBILE, " + 
"		MST_CHEQUE_DESIGN.BEARER_TOP, " + 
"		MST_CHEQUE_DESIGN.BEARER_LEFT, " + 
"		MST_CHEQUE_DESIGN.BEARER_WIDTH, " + 
"		MST_CHEQUE_DESIGN.BEARER_VISIBILE, " + 
"		MST_CHEQUE_DESIGN.INWORDS1_TOP, " + 
"		MST_CHEQUE_DESIGN.INWORDS1_LEFT, " + 
"		MST_CHEQUE_DESIGN.INWORDS1_WIDTH, " + 
"		MST_CHEQUE_DESIGN.INWORDS1_VISIBILE, " + 
"		MST_CHEQUE_DESIGN.INWORDS2_TOP, " + 
"		MST_CHEQUE_DESIGN.INWORDS2_LEFT, " + 
"		MST_CHEQUE_DESIGN.INWORDS2_WIDTH, " + 
"		MST_CHEQUE_DESIGN.INWORDS2_VISIBILE, " + 
"		MST_CHEQUE_DESIGN.AMOUNT_TOP, " + 
"		MST_CHEQUE_DESIGN.AMOUNT_LEFT, " + 
"		MST_CHEQUE_DESIGN.AMOUNT_WIDTH, " + 
"		MST_CHEQUE_DESIGN.AMOUNT_VISIBILE, " + 
"		MST_CHEQUE_DESIGN.COMPANY_NAME_TOP, " + 
"		MST_CHEQUE_DESIGN.COMPANY_NAME_LEFT, " + 
"		MST_CHEQUE_DESIGN.COMPANY_NAME_WIDTH, " + 
"		MST_CHEQUE_DESIGN.COMPANY_NAME_VISIBILE, " + 
"		MST_CHEQUE_DESIGN.NOT_OVER_TOP, " + 
"		MST_CHEQUE_DESIGN.NOT_OVER_LEFT, " + 
"		MST_CHEQUE_DESIGN.NOT_OVER_WIDTH, " + 
"		MST_CHEQUE_DESIGN.NOT_OVER_VISIBLE, " + 
"		MST_CHEQUE_DESIGN.ACCOUNT_NO_TOP, " + 
"		MST_CHEQUE_DESIGN.ACCOUNT_NO_LEFT, " + 
"		MST_CHEQUE_DESIGN.ACCOUNT_NO_WIDTH, " + 
"		MST_CHEQUE_DESIGN.ACCOUNT_NO_VISIBILE, " + 
"		MST_CHEQUE_DESIGN.RESPONSIBLE_PERSON_TOP, " + 
"		MST_CHEQUE_DESIGN.RESPONSIBLE_PERSON_LEFT, " + 
"		MST_CHEQUE_DESIGN.RESPONSIBLE_PERSON_WIDTH, " + 
"		MST_CHEQUE_DESIGN.RESPONSIBLE_PERSON_VISIBILE, " + 
"		MST_CHEQUE_DESIGN.IMAGE_HEIGHT, " + 
"		MST_CHEQUE_DESIGN.IMAGE_WIDTH, " + 
"		MST_CHEQUE_DESIGN.IMAGE_PATH, " + 
"		MST_CHEQUE_DESIGN.FORMAT_OBSOLETE, " + 
"		MST_CHEQUE_DESIGN.BLOCK_PATTERN, " + 
"		MST_CHEQUE_DESIGN.RUBBER_STAMP_TOP, " + 
"		MST_CHEQUE_DESIGN.RUBBER_STAMP_LEFT, " + 
"		MST_CHEQUE_DESIGN.RUBBER_STAMP_VISIBLE " + 
"	 FROM " + 
"		MST_CHEQUE_DESIGN, " + 
"		MST_BANK " + 
"	 WHERE " + 
"		MST_CHEQUE_DESIGN.BANK_ID          = MST_BANK.BANK_ID " + 
"	 AND " + 
"		MST_CHEQUE_DESIGN.CHEQUE_DESIGN_ID = " + Id + " ";
				// to get record
				dtrShow = dmlService.J_ExecSqlReturnReader(strSQL);
				// A null reader returns false with no message and leaves the grid untouched.
				if (ReferenceEquals(dtrShow, null)) {
					return false;
				}
				// The body returns after the first row, so at most one row is ever applied.
				while (dtrShow.Read()) {
					// Storing the id here lets ValidateFields leave this record out of its
					// duplicate check in edit mode.
					lngSearchId = Id;
					//Transfer record
					blnChangesDone = false;
					cmbBank.Text = Convert.ToString(dtrShow["BANK_NAME"]);
					txtChequeDesignIdentifier.Text = Convert.ToString(dtrShow["CHEQUE_DESIGN_IDENTIFIER"]);
					blnChangesDone = true;

                    //Control arrangment

                    txtAcPayeeOnly.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["ACCOUNT_PAYEE_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["ACCOUNT_PAYEE_TOP"])));
					// The Tag keeps the raw visibility flag. A value of "1" paints the box white;
					// anything else, such as "0" or an empty value, paints it silver.
					txtAcPayeeOnly.Tag = Convert.ToString(dtrShow["ACCOUNT_PAYEE_VISIBILE"]);
					if (Convert.ToString(dtrShow["ACCOUNT_PAYEE_VISIBILE"]) == "1")	txtAcPayeeOnly.BackColor = Color.White;
					else	txtAcPayeeOnly.BackColor = Color.Silver;
					// Invalidate asks the box to repaint so the new colour and position show at
					// once.
					txtAcPayeeOnly.Invalidate();

					txtPayeeDate.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["DATE_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["DATE_TOP"])));
					txtPayeeDate.Width = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["DATE_WIDTH"]));
					txtPayeeDate.Tag = Convert.ToString(dtrShow["DATE_VISIBILE"]);
					if (Convert.ToString(dtrShow["DATE_VISIBILE"]) == "1")	txtPayeeDate.BackColor = Color.White;
					else	txtPayeeDate.BackColor = Color.Silver;
					txtPayeeDate.Invalidate();

					txtPayeeName1stLine.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["PAYEE_LINE1_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["PAYEE_LINE1_TOP"])));
					txtPayeeName1stLine.Width = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["PAYEE_LINE1_WIDTH"]));
					txtPayeeName1stLine.Tag = Convert.ToString(dtrShow["PAYEE_LINE1_VISIBILE"]);
					if (Convert.ToString(dtrShow["PAYEE_LINE1_VISIBILE"]) == "1")	txtPayeeName1stLine.BackColor = Color.White;
					else	txtPayeeName1stLine.BackColor = Color.Silver;
					txtPayeeName1stLine.Invalidate();

					txtPayeeName2ndLine.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["PAYEE_LINE2_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["PAYEE_LINE2_TOP"])));
					txtPayeeName2ndLine.Width = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["PAYEE_LINE2_WIDTH"]));
					txtPayeeName2ndLine.Tag = Convert.ToString(dtrShow["PAYEE_LINE2_VISIBILE"]);
					if (Convert.ToString(dtrShow["PAYEE_LINE2_VISIBILE"]) == "1")	txtPayeeName2ndLine.BackColor = Color.White;
					else	txtPayeeName2ndLine.BackColor = Color.Silver;
					txtPayeeName2ndLine.Invalidate();

					txtAmountInWords1stLine.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["INWORDS1_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["INWORDS1_TOP"])));
					txtAmountInWords1stLine.Width = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["INWORDS1_WIDTH"]));
					txtAmountInWords1stLine.Tag = Convert.ToString(dtrShow["INWORDS1_VISIBILE"]);
					if (Convert.ToString(dtrShow["INWORDS1_VISIBILE"]) == "1")	txtAmountInWords1stLine.BackColor = Color.White;
					else	txtAmountInWords1stLine.BackColor = Color.Silver;
					txtAmountInWords1stLine.Invalidate();

					txtAmountInWords2ndLine.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["INWORDS2_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["INWORDS2_TOP"])));
					txtAmountInWords2ndLine.Width = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["INWORDS2_WIDTH"]));
					txtAmountInWords2ndLine.Tag = Convert.ToString(dtrShow["INWORDS2_VISIBILE"]);
					if (Convert.ToString(dtrShow["INWORDS2_VISIBILE"]) == "1")	txtAmountInWords2ndLine.BackColor = Color.White;
					else	txtAmountInWords2ndLine.BackColor = Color.Silver;
					txtAmountInWords2ndLine.Invalidate();

					txtChequeAmount.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["AMOUNT_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["AMOUNT_TOP"])));
					txtChequeAmount.Width = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["AMOUNT_WIDTH"]));
					txtChequeAmount.Tag = Convert.ToString(dtrShow["AMOUNT_VISIBILE"]);
					if (Convert.ToString(dtrShow["AMOUNT_VISIBILE"]) == "1")	txtChequeAmount.BackColor = Color.White;
					else	txtChequeAmount.BackColor = Color.Silver;
					txtChequeAmount.Invalidate();

					txtCompanyName.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["COMPANY_NAME_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["COMPANY_NAME_TOP"])));
					txtCompanyName.Width = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["COMPANY_NAME_WIDTH"]));
					// The company name flag goes only into Tag; its back colour is not changed
					// here.
					txtCompanyName.Tag = Convert.ToString(dtrShow["COMPANY_NAME_VISIBILE"]);
					txtCompanyName.Invalidate();

					// When the setting is not exactly "Yes", the stored position, width and flag
					// for this box are not read at all, and the box is hidden.
					if (CP.T_pDisplayNotOver == "Yes") {
						txtNotOver.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["NOT_OVER_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["NOT_OVER_TOP"])));
						txtNotOver.Width = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["NOT_OVER_WIDTH"]));
						txtNotOver.Tag = Convert.ToString(dtrShow["NOT_OVER_VISIBLE"]);
						if (Convert.ToString(dtrShow["NOT_OVER_VISIBLE"]) == "1")	txtNotOver.BackColor = Color.White;
						else	txtNotOver.BackColor = Color.Silver;
						txtNotOver.Invalidate();
					}
					else {
						txtNotOver.Visible = false;
					}

					txtAccountNo.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["ACCOUNT_NO_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["ACCOUNT_NO_TOP"])));
					txtAccountNo.Width = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["ACCOUNT_NO_WIDTH"]));
                     // The account number flag drives the checkbox instead of the box's Tag or
                     // colour.
                     if (Convert.ToString(dtrShow["ACCOUNT_NO_VISIBILE"]) == "1") chkAccountNumber.Checked = true;
					else chkAccountNumber.Checked = false;
					txtAccountNo.Invalidate();

					txtPayerName.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["RESPONSIBLE_PERSON_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["RESPONSIBLE_PERSON_TOP"])));
					txtPayerName.Width = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["RESPONSIBLE_PERSON_WIDTH"]));
					// As with the company name, the flag is kept in Tag without a colour change.
					txtPayerName.Tag = Convert.ToString(dtrShow["RESPONSIBLE_PERSON_VISIBILE"]);
					txtPayerName.Invalidate();

                    if (Convert.ToString(dtrShow["FORMAT_OBSOLETE"]) == "1") chkFormatObsolete.Checked = true;
					else chkFormatObsolete.Checked = false;
					// The block pattern flag picks which date sample text fills the date box,
					// strDDMMYYYY for "1" and strDD_MM_YYYY otherwise.
					if (Convert.ToString(dtrShow["BLOCK_PATTERN"]) == "1") {
						txtPayeeDate.Text = strDDMMYYYY;
						chkBlockPattern.Checked = true;
					}
					else {
						txtPayeeDate.Text = strDD_MM_YYYY;
						chkBlockPattern.Checked = false;
					}

					// The position is always loaded, but the box shows only when the setting is
					// "Yes" and the row flag is "1". For example, setting "Yes" with flag "0"
					// leaves the checkbox unchecked and the box hidden.
					txtRubberStamp.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["RUBBER_STAMP_LEFT"])), cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["RUBBER_STAMP_TOP"])));
					if (CP.T_pDisplayRubberStamp == "Yes")
					{
						if (Convert.ToString(dtrShow["RUBBER_STAMP_VISIBLE"]) == "1") {
							chkRubberStamp.Checked = true;
							txtRubberStamp.Visible = true;
						}
						else {
							chkRubberStamp.Checked = false;
							txtRubberStamp.Visible = false;
						}
					}
					else txtRubberStamp.Visible = false;
					txtRubberStamp.Invalidate();

                    txtImageHeight.Text = Convert.ToString(dtrShow["IMAGE_HEIGHT"]);
					txtImageWidth.Text = Convert.ToString(dtrShow["IMAGE_WIDTH"]);
					// These shared CP values are the target size passed to ResizeImage below.
					CP.T_pImageHeight = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["IMAGE_HEIGHT"]));
					CP.T_pImageWidth = cmnService.J_ReturnInt32Value(Convert.ToString(dtrShow["IMAGE_WIDTH"]));
					CP.T_pImagePath = Convert.ToString(dtrShow["IMAGE_PATH"]);
					// A blank path skips image loading, so the panel keeps whatever background it
					// already had.
					if (CP.T_pImagePath.Trim() != "")
					{
                        string dbpath;
                        // The image is looked up at the database path, then the scanned-image
                        // folder, then the stored file name.
                        ChequePrinting.GetDatabasePathExists(out dbpath);
                        // If the file does not exist, the panel keeps its previous background.
                        if (cmnService.J_IsFileExist(Path.Combine(Path.Combine(dbpath, CP.T_pSCANNED_IMAGE_FOLDER), CP.T_pImagePath.Trim()))) {
                            System.Drawing.Bitmap tempimag = new Bitmap(Path.Combine(Path.Combine(dbpath, CP.T_pSCANNED_IMAGE_FOLDER), CP.T_pImagePath));
							pnlDesigner.BackgroundImage = ResizeImage(tempimag, CP.T_pImageWidth, CP.T_pImageHeight);
						}
					}
					// The reader is closed before returning so it is not left open once the form
					// is filled.
					dtrShow.Close();
                    dtrShow.Dispose();
                    cmbBank.Select();
					return true;
				}
				// Reached only when Read found no row.
				dtrShow.Close();
                dtrShow.Dispose();
				//Message
				cmnService.J_UserMessage("Data does not exist");
				//Clear record display and init
				lngSearchId = 0;
				// The grid query is strQuery, followed by strCheckFields only when that is
				// non-empty, then the order clause.
				if (strCheckFields == "")
					strSQL = strQuery + "order by " + strOrderBy;
				else
					strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
				// Clearing the old clone before it is replaced; it is null when no grid has been
				// loaded yet.
				if (!ReferenceEquals(dsetGridClone, null)) {
					dsetGridClone.Clear();
				}
                dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);
				return false;
			} catch (Exception ex) {
                // The reader may still be null if the failure came before or during the query
                // call.
                if (dtrShow != null) {
                    dtrShow.Close();
                    dtrShow.Dispose();
                }
				//Message
				cmnService.J_UserMessage(ex.Message);
				// An exception leaves the form partly filled with whatever was assigned before the
				// failure.
				return false;
			}
		}
		
		/// <summary>
		/// Returns true only when every check passes. Each failed check shows a message, moves
		/// focus to the field at fault and returns false.
		/// </summary>
		private bool ValidateFields()
		{
			try {
				//Code to validate the fields on the form
				//if required, delete this function and call it from cmdok_click function
				//it is in the template to ensure that this function is called
				
				if (cmbBank.SelectedIndex <= 0) {
					// SelectedIndex <= 0 rejects both no selection (-1) and the first entry in the
					// list (0).
					cmnService.J_UserMessage("Bank Name - cannot be blank");
					cmbBank.Select();
					return false;
				}
				if (txtChequeDesignIdentifier.Text.Trim() == "")
				{
					cmnService.J_UserMessage("Cheque Design Identifier - cannot be blank");
					txtChequeDesignIdentifier.Select();
					return false;
				}
			       // The trimmed identifier goes through J_ReplaceQuote before it is placed inside
			       // the quoted literal.
			       strSQL =  "SELECT CHEQUE_DESIGN_ID " +  
					"      FROM   MST_CHEQUE_DESIGN " +  
					"      WHERE  CHEQUE_DESIGN_IDENTIFIER ='" + cmnService.J_ReplaceQuote(txtChequeDesignIdentifier.Text.Trim()) + "'";
                    // In edit mode the record being edited is excluded, so saving it with its own
                    // unchanged identifier is not flagged as a duplicate.
                    if (lblMode.Text == "Edit Mode") strSQL = strSQL + "AND CHEQUE_DESIGN_ID <> " + lngSearchId;
				// J_NullToZero turns the null result of a non-matching query into 0. Any returned
				// id above 0 means another design already uses this identifier.
				if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL)) > 0L) {
					cmnService.J_UserMessage("Another Cheque Design Identifier with same name already exists", MessageBoxIcon.Exclamation);
					txtChequeDesignIdentifier.Select();
					return false;
				}
				return true;
			} catch (Exception ex) {
				//Message
				cmnService.J_UserMessage(ex.Message);
				// Any exception during validation counts as a failed validation.
				return false;
			}
		}

    }
}
