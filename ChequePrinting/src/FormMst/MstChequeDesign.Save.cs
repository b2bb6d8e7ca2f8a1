/*
 * Saves, updates or deletes a cheque design depending on the mode shown in lblMode, and converts
 * on-screen element positions into millimetre values for the layout edit boxes.
 * Insert_Update_Delete_Data builds one SQL statement from the Top, Left, Width and Tag of each
 * designer control and runs it inside a dmlService transaction. After an edit or delete it reloads
 * the grid and moves to the affected CHEQUE_DESIGN_ID. When strRestorePath is set, the scanned
 * cheque image at CP.T_pImagePath is first copied into a subfolder of the database path, because
 * only the image's file name is stored. The GetLocationWidth overloads and ResizeImage use the
 * same CP.T_pMmToPixel factor: they divide by it to go from pixels to millimetres and multiply by
 * it to go back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;

using Crystal = CrystalDecisions.Shared;
using CI = System.Globalization.CultureInfo;
using ICSharpCode.SharpZipLib.Zip;

using System.Data.SqlClient;
using System.Data.OleDb;
using ADOX;
using ADODB;

using ChequePrinting;
using ChequePrinting.Classes;
using ChequePrinting.FormGen;
using ChequePrinting.FormTrn;
using JAYA.VB;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace ChequePrinting.FormMst
{
	public partial class MstChequeDesign : GenForm
	{
		#region Insert_Update_Delete_Data
		/// <summary>
		/// Performs the save action for the current mode. lngSearchId is the record that Edit
		/// updates and that Delete sets from the grid, and Add sets it after inserting. Any
		/// exception is caught at the end, where the open transaction is rolled back and the
		/// exception message is shown to the user.
		/// </summary>
		private void Insert_Update_Delete_Data()
		{
			// These flags start at 0 and become 1 only when the matching check box is ticked, so
			// each flag column always receives 0 or 1.
			int intFormatObsolete = 0; 
			int intBlock = 0;
         int intRubberStampVisible = 0;
         int intAccountNoVisible = 0;
			try
			{
				// blnModify is reset on every call, and only the Edit branch sets it again.
				blnModify = false;
					// The label text chooses the branch, so these strings must match the text set
					// on lblMode exactly. Any other text matches no case, and nothing is saved.
					switch(lblMode.Text)
          {
						 case "Add Mode":
							 {
                         // Validation and the confirmation prompt run before any file or database
                         // work. A true result from J_SaveConfirmationMessage ends the method with
                         // nothing saved.
                         if (!ValidateFields()) return;
                         if (cmnService.J_SaveConfirmationMessage(ref txtChequeDesignIdentifier)) return;
                                 string strDatabasePath = "";
                         // The image is copied only when strRestorePath is non-empty.
                         // GetDatabasePathExists supplies the base folder, and the scanned-image
                         // subfolder is created under it if it is missing.
                         if (strRestorePath != "")
                         {
                             ChequePrinting.GetDatabasePathExists(out strDatabasePath);
                             if(!Directory.Exists(Path.Combine(strDatabasePath, CP.T_pSCANNED_IMAGE_FOLDER))) Directory.CreateDirectory(Path.Combine(strDatabasePath, CP.T_pSCANNED_IMAGE_FOLDER));
                             // The copy is skipped when a file with the same name is already in
                             // the folder, so File.Copy never has to overwrite and the existing
                             // file is kept. For example, a source of D:\Scans\front.jpg lands as
                             // front.jpg in that subfolder.
                             if(!File.Exists(Path.Combine(Path.Combine(strDatabasePath, CP.T_pSCANNED_IMAGE_FOLDER), Path.GetFileName(CP.T_pImagePath)))) File.Copy(CP.T_pImagePath, Path.Combine(Path.Combine(strDatabasePath, CP.T_pSCANNED_IMAGE_FOLDER), Path.GetFileName(CP.T_pImagePath)));
                         }

                         // The transaction starts after the file copy, so a later rollback undoes
                         // only the database work and leaves the copied image in place.
                         dmlService.J_BeginTransaction();

                         if (chkBlockPattern.Checked) intBlock = 1;
                         if (chkRubberStamp.Checked) intRubberStampVisible = 1;
                         if (chkAccountNumber.Checked) intAccountNoVisible = 1;

                        
							// Values follow the same order as the column list, so a new column
							// must be added at the same position in both lists. Positions are the
							// controls' raw Top, Left and Width in pixels. Most visibility flags
							// come from each text box's Tag through J_ReturnInt32Value; account
							// number and rubber stamp visibility come from the check boxes
							// instead. BANK_ID is the item data of the selected bank entry. Text
							// values pass through J_ReplaceQuote, and IMAGE_PATH holds only the
							// file name. In the date format, the slashes are quoted so that .NET
							// writes a literal slash instead of the culture's date separator,
							// giving month/day/four-digit year between the two J_DateOperator
							// delimiters.
							strSQL =  "INSERT INTO MST_CHEQUE_DESIGN " +
										        "(" +
													"BANK_ID, " +
													"CHEQUE_DESIGN_IDENTIFIER, " +
                                                    "ACCOUNT_PAYEE_TOP, " +
                                                    "ACCOUNT_PAYEE_LEFT,  " +
                                                    "ACCOUNT_PAYEE_WIDTH, " +
                                                    "ACCOUNT_PAYEE_VISIBILE, " +
                                                    "DATE_TOP, " +
                                                    "DATE_LEFT,  " +
                                                    "DATE_WIDTH, " +
                                                    "DATE_VISIBILE, " +
                                                    "PAYEE_LINE1_TOP, " +
                                                    "PAYEE_LINE1_LEFT,  " +
                                                    "PAYEE_LINE1_WIDTH, " +
                                                    "PAYEE_LINE1_VISIBILE, " +
                                                    "PAYEE_LINE2_TOP, " +
                                                    "PAYEE_LINE2_LEFT,  " +
                                                    "PAYEE_LINE2_WIDTH, " +
                                                    "PAYEE_LINE2_VISIBILE, " +
                                                    "INWORDS1_TOP, " +
                                                    "INWORDS1_LEFT,  " +
                                                    "INWORDS1_WIDTH, " +
                                                    "INWORDS1_VISIBILE, " +
                                                    "INWORDS2_TOP, " +
                                                    "INWORDS2_LEFT,  " +
                                                    "INWORDS2_WIDTH, " +
                                                    "INWORDS2_VISIBILE, " +
                                                    "AMOUNT_TOP, " +
                                                    "AMOUNT_LEFT,  " +
                                                    "AMOUNT_WIDTH, " +
                                                    "AMOUNT_VISIBILE, " +
                                                    "COMPANY_NAME_TOP, " +
                                                    "COMPANY_NAME_LEFT,  " +
                                                    "COMPANY_NAME_WIDTH, " +
                                                    "COMPANY_NAME_VISIBILE, " +
                                                    "NOT_OVER_TOP, " +
                                                    "NOT_OVER_LEFT,  " +
                                                    "NOT_OVER_WIDTH, " +
                                                    "NOT_OVER_VISIBLE, " +
                                                    "ACCOUNT_NO_TOP, " +
                                                    "ACCOUNT_NO_LEFT,  " +
                                                    "ACCOUNT_NO_WIDTH, " +
                                                    "ACCOUNT_NO_VISIBILE, " +
                                                    "RESPONSIBLE_PERSON_TOP, " +
                                                    "RESPONSIBLE_PERSON_LEFT,  " +
                                                    "RESPONSIBLE_PERSON_WIDTH, " +
                                                    "RESPONSIBLE_PERSON_VISIBILE, " +
                                                    "USER_ID, " +
													"IMAGE_HEIGHT, " +
                                                    "IMAGE_WIDTH, " +
                                                    "IMAGE_PATH, " +
                                                    "CREATE_DATE," +
                                                    "BLOCK_PATTERN," +
                                                    "RUBBER_STAMP_TOP, " +
                                                    "RUBBER_STAMP_LEFT,  " +
                                                    "RUBBER_STAMP_VISIBLE " +
										        ")" +
										        "VALUES" +
										        "(" + 
													Convert.ToInt32(VB6.GetItemData(cmbBank, cmbBank.SelectedIndex)) + "," + 													
													"'" + cmnService.J_ReplaceQuote(txtChequeDesignIdentifier.Text.Trim()) + "', " +
                                                    txtAcPayeeOnly.Top + ", " +
                                                    txtAcPayeeOnly.Left + ", " +
                                                    txtAcPayeeOnly.Width + ", " +
                                                    cmnService.J_ReturnInt32Value(System.Convert.ToString(txtAcPayeeOnly.Tag)) + ", " +
                                                    txtPayeeDate.Top + ", " +
                                                    txtPayeeDate.Left + ", " +
                                                    txtPayeeDate.Width + ", " +
                                                    cmnService.J_ReturnInt32Value(System.Convert.ToString(txtPayeeDate.Tag)) + ", " +
                                                    txtPayeeName1stLine.Top + ", " +
                                                    txtPayeeName1stLine.Left + ", " +
                                                    txtPayeeName1stLine.Width + ", " +
                                                    cmnService.J_ReturnInt32Value(System.Convert.ToString(txtPayeeName1stLine.Tag)) + ", " +
                                                    txtPayeeName2ndLine.Top + ", " +
                                                    txtPayeeName2ndLine.Left + ", " +
                                                    txtPayeeName2ndLine.Width + ", " +
                                                    cmnService.J_ReturnInt32Value(System.Convert.ToString(txtPayeeName2ndLine.Tag)) + ", " +
                                                    txtAmountInWords1stLine.Top + ", " +
                                                    txtAmountInWords1stLine.Left + ", " +
                                                    txtAmountInWords1stLine.Width + ", " +
                                                    cmnService.J_ReturnInt32Value(System.Convert.ToString(txtAmountInWords1stLine.Tag)) + ", " +
                                                    txtAmountInWords2ndLine.Top + ", " +
                                                    txtAmountInWords2ndLine.Left + ", " +
                                                    txtAmountInWords2ndLine.Width + ", " +
                                                    cmnService.J_ReturnInt32Value(System.Convert.ToString(txtAmountInWords2ndLine.Tag)) + ", " +
                                                    txtChequeAmount.Top + ", " +
                                                    txtChequeAmount.Left + ", " +
                                                    txtChequeAmount.Width + ", " +
                                                    cmnService.J_ReturnInt32Value(System.Convert.ToString(txtChequeAmount.Tag)) + ", " +
                                                    txtCompanyName.Top + ", " +
                                                    txtCompanyName.Left + ", " +
                                                    txtCompanyName.Width + ", " +
                                                    cmnService.J_ReturnInt32Value(System.Convert.ToString(txtCompanyName.Tag)) + ", " +
                                                    txtNotOver.Top + ", " +
                                                    txtNotOver.Left + ", " +
                                                    txtNotOver.Width + ", " +
                                                    cmnService.J_ReturnInt32Value(System.Convert.ToString(txtNotOver.Tag)) + ", " +
                                                    txtAccountNo.Top + ", " +
                                                    txtAccountNo.Left + ", " +
                                                    txtAccountNo.Width + ", " +
                                                    intAccountNoVisible + ", " +
						                            txtPayerName.Top + ", " +
                                                    txtPayerName.Left + ", " +
                                                    txtPayerName.Width + ", " +
                                                    cmnService.J_ReturnInt32Value(System.Convert.ToString(txtPayerName.Tag)) + ", " +
                                                    J_Var.J_pUserId + ", " +
													cmnService.J_ReturnDoubleValue(txtImageHeight.Text) + ", " +
                                                    cmnService.J_ReturnDoubleValue(txtImageWidth.Text) + "," +
                                                    "'" + cmnService.J_ReplaceQuote(Path.GetFileName(CP.T_pImagePath)) + "', " +
                                                    cmnService.J_DateOperator() + DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator() + "," +
                                                    intBlock + "," +
                                                    txtRubberStamp.Top + ", " +
                                                    txtRubberStamp.Left + ", " +
                                                    intRubberStampVisible + ")";

							// If the insert fails, the transaction is rolled back, focus goes to
							// the bank list, and break leaves the switch with the entered values
							// still on screen.
							if(!(dmlService.J_ExecSql(strSQL)))
							{
								dmlService.J_Rollback();
								cmbBank.Select();
								break;
							}

							// The new design's id is taken as the largest CHEQUE_DESIGN_ID in the
							// table, read before J_Commit. A result of 0 ends the method at this
							// point.
							lngSearchId = dmlService.J_ReturnMaxValue("MST_CHEQUE_DESIGN","CHEQUE_DESIGN_ID");  if(lngSearchId == 0) return;

							// After the commit the controls are cleared. lblMode is not changed,
							// so the form stays in Add Mode after a successful insert.
							dmlService.J_Commit();
							ClearControls();
							cmnService.J_UserMessage("Information has been recorded.");
                            cmbBank.Select();        
							 break;
						 }

						 // Edit writes every layout value back to the row identified by
						 // lngSearchId, then switches the form to View Mode on the grid.
						 case "Edit Mode":
						 {
							 if(!(ValidateFields())) return;
							 if(cmnService.J_SaveConfirmationMessage(ref txtChequeDesignIdentifier)) return;

                             // strVariables holds the bank text at index 0 and the design
                             // identifier at index 1 for comparison with the current trimmed
                             // entries.
                             if (cmbBank.Text.Trim() != strVariables[0]) blnModify = true;
                             if (txtChequeDesignIdentifier.Text.Trim() != strVariables[1]) blnModify = true;
                        
                             // blnModify is set to true here whatever the comparisons above found,
                             // so the update below runs on every Edit save.
                             blnModify = true;
							 if(blnModify)
							 {
                                 // This is the same image copy as in Add, done before the
                                 // transaction so that a failed update does not remove the copied
                                 // file.
                                 if (strRestorePath != "")
                                 {
                                     string strDatabasePath = "";
                                     ChequePrinting.GetDatabasePathExists(out strDatabasePath);
                                     if (!Directory.Exists(Path.Combine(strDatabasePath, CP.T_pSCANNED_IMAGE_FOLDER))) Directory.CreateDirectory(Path.Combine(strDatabasePath, CP.T_pSCANNED_IMAGE_FOLDER));
                                     if (!File.Exists(Path.Combine(Path.Combine(strDatabasePath, CP.T_pSCANNED_IMAGE_FOLDER), Path.GetFileName(CP.T_pImagePath)))) File.Copy(CP.T_pImagePath, Path.Combine(Path.Combine(strDatabasePath, CP.T_pSCANNED_IMAGE_FOLDER), Path.GetFileName(CP.T_pImagePath)));
                                 }

								  dmlService.J_BeginTransaction();

                                 // FORMAT_OBSOLETE is written only by the UPDATE. The INSERT above
                                 // does not include that column.
                                 if (chkFormatObsolete.Checked) intFormatObsolete = 1;
                                 if (chkBlockPattern.Checked) intBlock = 1;
                                 if (chkRubberStamp.Checked) intRubberStampVisible = 1;
                                 if (chkAccountNumber.Checked) intAccountNoVisible = 1;
                                 
                                 // The UPDATE sets the same layout columns as the INSERT, plus
                                 // FORMAT_OBSOLETE and LAST_UPDATE_DATE, and it leaves USER_ID and
                                 // CREATE_DATE unchanged. Its value sources and date format are
                                 // the same as in the insert, and the WHERE clause limits it to
                                 // the single row lngSearchId.
                                 strSQL = "UPDATE MST_CHEQUE_DESIGN SET" +
                                 				    "    BANK_ID          =  " + Convert.ToInt32(VB6.GetItemData(cmbBank, cmbBank.SelectedIndex)) + "," + 			
											        "       CHEQUE_DESIGN_IDENTIFIER   = '" + cmnService.J_ReplaceQuote(txtChequeDesignIdentifier.Text.Trim()) + "'," +
                                                    "       ACCOUNT_PAYEE_TOP = " + txtAcPayeeOnly.Top + ", " +
                                                    "       ACCOUNT_PAYEE_LEFT = " + txtAcPayeeOnly.Left + ", " +
                                                    "       ACCOUNT_PAYEE_WIDTH = " + txtAcPayeeOnly.Width + ", " +
                                                    "       ACCOUNT_PAYEE_VISIBILE = " + cmnService.J_ReturnInt32Value(System.Convert.ToString(txtAcPayeeOnly.Tag)) + ", " +
                                                    "       DATE_TOP = " + txtPayeeDate.Top + ", " +
                                                    "       DATE_LEFT = " + txtPayeeDate.Left + ", " +
                                                    "       DATE_WIDTH = " + txtPayeeDate.Width + ", " +
                                                    "       DATE_VISIBILE = " + cmnService.J_ReturnInt32Value(System.Convert.ToString(txtPayeeDate.Tag)) + ", " +
                                                    "       PAYEE_LINE1_TOP = " + txtPayeeName1stLine.Top + ", " +
                                                    "       PAYEE_LINE1_LEFT = " + txtPayeeName1stLine.Left + ", " +
                                                    "       PAYEE_LINE1_WIDTH = " + txtPayeeName1stLine.Width + ", " +
                                                    "       PAYEE_LINE1_VISIBILE = " + cmnService.J_ReturnInt32Value(System.Convert.ToString(txtPayeeName1stLine.Tag)) + ", " +
                                                    "       PAYEE_LINE2_TOP = " + txtPayeeName2ndLine.Top + ", " +
                                                    "       PAYEE_LINE2_LEFT = " + txtPayeeName2ndLine.Left + ", " +
                                                    "       PAYEE_LINE2_WIDTH = " + txtPayeeName2ndLine.Width + ", " +
                                                    "       PAYEE_LINE2_VISIBILE = " + cmnService.J_ReturnInt32Value(System.Convert.ToString(txtPayeeName2ndLine.Tag)) + ", " +
                                                    "       INWORDS1_TOP = " + txtAmountInWords1stLine.Top + ", " +
                                                    "       INWORDS1_LEFT = " + txtAmountInWords1stLine.Left + ", " +
                                                    "       INWORDS1_WIDTH = " + txtAmountInWords1stLine.Width + ", " +
                                                    "       INWORDS1_VISIBILE = " + cmnService.J_ReturnInt32Value(System.Convert.ToString(txtAmountInWords1stLine.Tag)) + ", " +
                                                    "       INWORDS2_TOP = " + txtAmountInWords2ndLine.Top + ", " +
                                                    "       INWORDS2_LEFT = " + txtAmountInWords2ndLine.Left + ", " +
                                                    "       INWORDS2_WIDTH = " + txtAmountInWords2ndLine.Width + ", " +
                                                    "       INWORDS2_VISIBILE = " + cmnService.J_ReturnInt32Value(System.Convert.ToString(txtAmountInWords2ndLine.Tag)) + ", " +
                                                    "       AMOUNT_TOP = " + txtChequeAmount.Top + ", " +
                                                    "       AMOUNT_LEFT = " + txtChequeAmount.Left + ", " +
                                                    "       AMOUNT_WIDTH = " + txtChequeAmount.Width + ", " +
                                                    "       AMOUNT_VISIBILE = " + cmnService.J_ReturnInt32Value(System.Convert.ToString(txtChequeAmount.Tag)) + ", " +
                                                    "       COMPANY_NAME_TOP = " + txtCompanyName.Top + ", " +
                                                    "       COMPANY_NAME_LEFT = " + txtCompanyName.Left + ", " +
                                                    "       COMPANY_NAME_WIDTH = " + txtCompanyName.Width + ", " +
                                                    "       COMPANY_NAME_VISIBILE = " + cmnService.J_ReturnInt32Value(System.Convert.ToString(txtCompanyName.Tag)) + ", " +
                                                    "       NOT_OVER_TOP = " + txtNotOver.Top + ", " +
                                                    "       NOT_OVER_LEFT = " + txtNotOver.Left + ", " +
                                                    "       NOT_OVER_WIDTH = " + txtNotOver.Width + ", " +
                                                    "       NOT_OVER_VISIBLE = " + cmnService.J_ReturnInt32Value(System.Convert.ToString(txtNotOver.Tag)) + ", " +
                                                    "       ACCOUNT_NO_TOP = " + txtAccountNo.Top + ", " +
                                                    "       ACCOUNT_NO_LEFT = " + txtAccountNo.Left + ", " +
                                                    "       ACCOUNT_NO_WIDTH = " + txtAccountNo.Width + ", " +
                                                    "       ACCOUNT_NO_VISIBILE = " + intAccountNoVisible + ", " +
                                                    "       RESPONSIBLE_PERSON_TOP = " + txtPayerName.Top + ", " +
                                                    "       RESPONSIBLE_PERSON_LEFT = " + txtPayerName.Left + ", " +
                                                    "       RESPONSIBLE_PERSON_WIDTH = " + txtPayerName.Width + ", " +
                                                    "       RESPONSIBLE_PERSON_VISIBILE = " + cmnService.J_ReturnInt32Value(System.Convert.ToString(txtPayerName.Tag)) + ", " +
													"       IMAGE_HEIGHT = " + cmnService.J_ReturnDoubleValue(txtImageHeight.Text) + ", " +
                                                    "       IMAGE_WIDTH = " + cmnService.J_ReturnDoubleValue(txtImageWidth.Text) + ", " +
                                                    "       IMAGE_PATH = '" + cmnService.J_ReplaceQuote(Path.GetFileName(CP.T_pImagePath)) + "', " +
                                                    "       FORMAT_OBSOLETE = " + intFormatObsolete + "," +
                                                    "       LAST_UPDATE_DATE = " + cmnService.J_DateOperator() + DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator() + "," +
                                                    "       BLOCK_PATTERN    = " + intBlock + "," +
                                                    "       RUBBER_STAMP_TOP = " + txtRubberStamp.Top + ", " +
                                                    "       RUBBER_STAMP_LEFT = " + txtRubberStamp.Left + ", " +
                                                    "       RUBBER_STAMP_VISIBLE = " + intRubberStampVisible + " " +
											        " WHERE  CHEQUE_DESIGN_ID =  " + lngSearchId + "";

									// If the update fails, the transaction is rolled back and
									// break skips the grid reload, so the form stays in Edit Mode.
									if(!(dmlService.J_ExecSql(strSQL)))
									{
										dmlService.J_Rollback();
										cmbBank.Select();
										break;
									}
									dmlService.J_Commit();
							 }

							 // The grid query is strQuery followed directly by "ORDER BY", so
							 // strQuery must end in whitespace for the SQL to be valid.
							 ClearControls();
              
                             strSQL = strQuery + "ORDER BY " + strOrderBy;
							 // The old grid dataset is cleared before J_ShowDataInGrid returns a
							 // new one. A null result ends the method before the mode change,
							 // leaving lblMode at Edit Mode.
							 if(dsetGridClone != null) dsetGridClone.Clear();
							 dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);
							 if(dsetGridClone == null) return;
							 
							 // The form returns to View Mode, and J_StatusButton sets the buttons
							 // for that mode.
							 lblMode.Text = "View Mode";
							 cmnService.J_StatusButton(this, lblMode.Text);
							 lblSearchMode.Text = "Step 1 of 2";

							 ViewGrid.Visible = true;
							 // ControlVisible(false) hides the design controls while the grid is
							 // shown, and J_setGridPosition moves the grid to the row whose
							 // CHEQUE_DESIGN_ID equals the edited id.
							 ControlVisible(false);
							 dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DESIGN_ID", lngSearchId);
							 break;
						 }
							
						 // Delete removes the design selected in the grid, but only when no cheque
						 // book header refers to it and the user confirms.
						 case "Delete Mode":
						 {
							 // Column 0 of the current grid row must hold the design id as text
							 // that converts to a long. If it does not, the conversion throws and
							 // the catch block reports the error.
							 lngSearchId = Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex,0]));
							 // This query returns the first matching header's CHEQUE_DESIGN_ID,
							 // which equals lngSearchId. For a design id of 7 that is in use, the
							 // scalar is 7 and deletion is blocked. When no row matches,
							 // J_NullToZero turns the empty result into 0 and the check passes.
							 strSQL = "SELECT CHEQUE_DESIGN_ID " +
										"FROM   TRN_CHEQUE_BOOK_HEADER " +
										"WHERE  CHEQUE_DESIGN_ID = " + lngSearchId + " ";

							 if(cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL)) > 0)
							 {
								 cmnService.J_UserMessage("The Cheque Design cannot be deleted");
								 lblMode.Text = "View Mode";
								 lblSearchMode.Text = "Step 1 of 2";
								 dmlService.J_Rollback();
								 return;
							 }

							 // Button2, which is No, is the default button, so pressing Enter at
							 // the prompt cancels. Cancelling returns the labels to View Mode with
							 // nothing deleted.
							 if(cmnService.J_UserMessage("Proceed with Deletion?",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
							 {
								 lblMode.Text = "View Mode";
								 lblSearchMode.Text = "Step 1 of 2";
								 dmlService.J_Rollback(); 
								 return;
							 }
							
							 // The transaction begins only after both checks have passed, and it
							 // covers just the single DELETE.
							 dmlService.J_BeginTransaction();

							 strSQL = "DELETE FROM MST_CHEQUE_DESIGN WHERE CHEQUE_DESIGN_ID =  " + lngSearchId + "";

							 // If the delete fails, the labels go back to View Mode and the method
							 // ends without reloading the grid.
							 if(!(dmlService.J_ExecSql(strSQL)))
							 {
								 lblMode.Text = "View Mode";
								 lblSearchMode.Text = "Step 1 of 2";
								 dmlService.J_Rollback(); 
								 return;
							 }

							 dmlService.J_Commit();

							 // After the commit the grid is reloaded the same way as in Edit.
							 // Unlike Edit, ControlVisible is not called on this path.
							 strSQL = strQuery + "ORDER BY " + strOrderBy;
							 if(dsetGridClone != null) dsetGridClone.Clear();
							 dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);
							 if(dsetGridClone == null) return;
							 
							 lblMode.Text = "View Mode";
							 cmnService.J_StatusButton(this, lblMode.Text);
							 lblSearchMode.Text = "Step 1 of 2";

							 ViewGrid.Visible = true;
							 dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DESIGN_ID", lngSearchId);
							 break;
						 }
					  }						
					}
			catch(Exception ex)
			{
				// Exceptions from any branch end up here, including file copy errors, conversion
				// failures and database errors.
				dmlService.J_Rollback();
				cmnService.J_UserMessage(ex.Message);
			}
		}
		#endregion Insert_Update_Delete_Data

        /// <summary>
        /// Fills txtLeft, txtTop and txtWidth with the control's position and width in millimetres,
        /// found by dividing pixels by CP.T_pMmToPixel and rounding. With a factor of 4, an X of 98
        /// gives 24.5, which Math.Round turns into 24 because it rounds halves to the even number.
        /// </summary>
        private void GetLocationWidth(TextBox txt)
        {
            txtLeft.Text = Convert.ToString(Math.Round(Convert.ToDouble(txt.Location.X) / CP.T_pMmToPixel));
            txtTop.Text = Convert.ToString(Math.Round(Convert.ToDouble(txt.Location.Y) / CP.T_pMmToPixel));
            txtWidth.Text = Convert.ToString(Math.Round(Convert.ToDouble(txt.Width) / CP.T_pMmToPixel));
            // Visibility is always editable in this overload. A Tag of "1" ticks the box, "0"
            // clears it, and any other value leaves the box as it was. Tag must not be null,
            // because ToString is called on it.
            chkVisibility.Enabled = true;
            if (txt.Tag.ToString() == "1") chkVisibility.Checked = true;
            else if (txt.Tag.ToString() == "0") chkVisibility.Checked = false;
            // The change button is enabled and tinted so that edits to the boxes can be applied to
            // the selected control.
            btnChangeEffect.Enabled = true;
            btnChangeEffect.BackColor = Color.MintCream;
        }

        /// <summary>
        /// When bln is false, the element is treated as always shown: the visibility box is forced
        /// on and disabled. When bln is true, the state is read from Tag as in the first overload,
        /// and chkVisibility.Enabled is left as it was. This overload also hides chkBlockPattern.
        /// </summary>
        private void GetLocationWidth(TextBox txt, bool bln)
        {
            chkBlockPattern.Visible = false;
            txtLeft.Text = Convert.ToString(Math.Round(Convert.ToDouble(txt.Location.X) / CP.T_pMmToPixel));
            txtTop.Text = Convert.ToString(Math.Round(Convert.ToDouble(txt.Location.Y) / CP.T_pMmToPixel));
            txtWidth.Text = Convert.ToString(Math.Round(Convert.ToDouble(txt.Width) / CP.T_pMmToPixel));

            if (!bln) { chkVisibility.Checked = true; chkVisibility.Enabled = false; }
            else
            {
                if (txt.Tag.ToString() == "1") chkVisibility.Checked = true;
                else if (txt.Tag.ToString() == "0") chkVisibility.Checked = false;
            }
            btnChangeEffect.Enabled = true;
            btnChangeEffect.BackColor = Color.MintCream;
        }

        /// <summary>
        /// This is the PictureBox form of the overload above, with the same rounding to millimetres
        /// and the same handling of bln and Tag.
        /// </summary>
        private void GetLocationWidth(PictureBox txt, bool bln)
        {
            chkBlockPattern.Visible = false;
            txtLeft.Text = Convert.ToString(Math.Round(Convert.ToDouble(txt.Location.X) / CP.T_pMmToPixel));
            txtTop.Text = Convert.ToString(Math.Round(Convert.ToDouble(txt.Location.Y) / CP.T_pMmToPixel));
            txtWidth.Text = Convert.ToString(Math.Round(Convert.ToDouble(txt.Width) / CP.T_pMmToPixel));
            if (!bln) { chkVisibility.Checked = true; chkVisibility.Enabled = false; }
            else
            {
                if (txt.Tag.ToString() == "1") chkVisibility.Checked = true;
                else if (txt.Tag.ToString() == "0") chkVisibility.Checked = false;
            }
            btnChangeEffect.Enabled = true;
            btnChangeEffect.BackColor = Color.MintCream;
        }

        private void SelectColorControls(TextBox txtTextBox)
        {
            return;
        }

        /// <summary>
        /// Returns a new bitmap of IWidth by IHeight millimetres, converted to pixels by
        /// multiplying by CP.T_pMmToPixel and rounding, with the source stretched to fill it. With
        /// a factor of 4, 80 by 35 mm gives 320 by 140 pixels. A size that rounds to 0 pixels makes
        /// the Bitmap constructor throw ArgumentException.
        /// </summary>
        private static System.Drawing.Image ResizeImage(System.Drawing.Image imgToResize , double IWidth,double IHeight)
            {
            int destWidth = (int)Math.Round(Convert.ToDouble(IWidth) * CP.T_pMmToPixel);
            int destHeight = (int)Math.Round(Convert.ToDouble(IHeight) * CP.T_pMmToPixel);
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(destWidth, destHeight);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage((System.Drawing.Image)b);
                g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);

                // The Graphics object is disposed once drawing is done. The returned bitmap and
                // the source image are left undisposed, so the caller owns both.
                g.Dispose();
            return (System.Drawing.Image)b;
            }



    }
}
