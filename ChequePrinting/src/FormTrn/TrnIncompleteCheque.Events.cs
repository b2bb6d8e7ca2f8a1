/*
 * Handles the user-interface events of the incomplete-cheque form. Lookups and F1 help fill
 * lstHelp, and picking from it writes payee data into flxgrdDetails. Choosing a cheque book can
 * save the current grid rows to TEMP_CANCEL_CHEQUE_PRINT, reload the grid for the new book and
 * copy the saved rows back in. Enter keys step an overlay editor (placed by setTextBoxInGrid)
 * across grid columns, and ViewGrid clicks keep lngSearchId on the current record. The handlers
 * share form state: strSQL, strCursorPosition (which lookup the help list belongs to),
 * intTempGridPosition (the grid row being edited) and lblSearchMode.Text, which picks the
 * navigation and save behaviour.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility.VB6;
using AxMSHierarchicalFlexGridLib;
using ChequePrinting.FormGen;
using ChequePrinting.Classes;

namespace ChequePrinting.FormTrn
{
    public partial class TrnIncompleteCheque : GenForm
    {
        #region  Methods not to be used in Incomplete Cheque

        /// <summary>
        /// Turns the typed company name into its id in txtCompanyId. Nothing is looked up while the
        /// help list is showing or while the box is blank.
        /// </summary>
        private void txtCompanyName_Leave(System.Object sender, System.EventArgs e)
        {
            if (lstHelp.Visible)
                return;

            if (txtCompanyName.Text.Trim() == "")
                return;

            strSQL = "SELECT COMPANY_ID FROM MST_COMPANY WHERE COMPANY_NAME ='" + cmnService.J_ReplaceQuote(txtCompanyName.Text.Trim()) + "'";
            txtCompanyId.Text = Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

            // The id box can hold "" or "0" when no company matches. Either value warns the user
            // and puts focus back on the name box.
            if (txtCompanyId.Text == "" || txtCompanyId.Text == "0")
            {
                cmnService.J_UserMessage("Invalid Company Name");
                txtCompanyName.Select();
            }
        }
        /// <summary>
        /// Only sets or clears the ErrProvider message. e.Cancel is never set, so focus can still
        /// leave a blank box.
        /// </summary>
        private void txtCompanyName_Validating(object sender, CancelEventArgs e)
        {
            if (txtCompanyName.Text == "")
            {
                ErrProvider.SetError(txtCompanyName, "Company Name - cannot be blank");
            }
            else
                ErrProvider.SetError(txtCompanyName, "");
        }

        /// <summary>
        /// F1 (key code 112) fills lstHelp with the companies that own at least one MST_ACCOUNT
        /// row, joined on COMPANY_ID and sorted by name. Each item carries COMPANY_ID as its item
        /// data.
        /// </summary>
        private void txtCompanyName_KeyDown(object sender, KeyEventArgs e)
        {
            IDataReader reader = null;
            try
            {
                if (Convert.ToInt64(e.KeyCode) == 112)  //F1
                {
                    if (!blnShowCompanyNameHelp)
                        return;
                    // Recorded so that Escape in lstHelp_KeyPress sends focus on to
                    // cmbStartingChequeNo.
                    strCursorPosition = "COMPANY_NAME";

                    // This local declaration hides the form's strSQL member, so the shared query
                    // text is left as it was.
                    string strSQL = "SELECT DISTINCT MST_COMPANY.COMPANY_ID,                            MST_COMPANY.COMPANY_NAME                      FROM   MST_ACCOUNT,                            MST_COMPANY                      WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID                      ORDER BY MST_COMPANY.COMPANY_NAME";
                    reader = dmlService.J_ExecSqlReturnReader(strSQL);

                    if (reader == null)
                    {
                        lstHelp.Visible = false;
                        return;
                    }

                    lstHelp.Items.Clear();
                    // Height starts at one 19-pixel row and grows by 19 per item while it is 300
                    // or less. For example, after 15 items it reaches 304 and stays there, however
                    // many items follow.
                    lstHelp.Height = 19;
                    lstHelp.Visible = true;
                    while (reader.Read())
                    {
                        lstHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(reader["COMPANY_NAME"].ToString(), Convert.ToInt32(reader["COMPANY_ID"])));
                        if (lstHelp.Height <= 300)
                            lstHelp.Height = lstHelp.Height + 19;
                        lstHelp.Width = 332;
                        lstHelp.Location = new System.Drawing.Point(119, 28);

                    }
                    // An empty result hides the list again, so Down or Enter never reach an empty
                    // list from this path.
                    if (lstHelp.Items.Count <= 0)
                        lstHelp.Visible = false;
                    reader.Close();
                    reader.Dispose();
                }
            }
            catch (Exception exc)
            {
                // Closes the reader on the failure path too, then shows the exception text instead
                // of letting it escape the event.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                cmnService.J_UserMessage(exc.Message);
            }
        }

        private void txtChequeBookNo_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void cmbStartingChequeNo_Validating(object sender, CancelEventArgs e)
        {
            if (cmbStartingChequeNo.Text == "")
            {
                ErrProvider.SetError(cmbStartingChequeNo, "Cheque Book ID - cannot be blank");
            }
            else
                ErrProvider.SetError(cmbStartingChequeNo, "");
        }

        /// <summary>
        /// Enter (13) is turned into a Tab, so the next control in tab order takes focus.
        /// </summary>
        private void cmbStartingChequeNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Runs only while blnChequeBookIdExit is true. It switches the form to the chosen cheque
        /// book: lock the book, optionally carry grid data over, show the free leaves, load the
        /// grid, then copy the saved rows back.
        /// </summary>
        private void cmbStartingChequeNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            IDataReader reader = null;
            try
            {
                if (blnChequeBookIdExit == false)
                    return;
                // Index 0 or -1 (no real book) clears the grid and hides the leaves label and
                // design button. Package type 2 also calls FreeChequeBookEntry. This branch always
                // returns, whatever that call gives back.
                if (cmbStartingChequeNo.SelectedIndex <= 0 && blnCancelPressed == false)
                {
                    //----------------- Details Grid ---------------
                    setDetailsGridRefresh(flxgrdDetails);
                    setDetailsGridColumns(flxgrdDetails);
                    lblChequeLeavesAvailable.Visible = false;
                    btnViewChequeDesign.Visible = false;

                    if (CP.T_pPackageType == 2)
                    {
                        if (!ChequePrinting.FreeChequeBookEntry())
                            return;
                    }
                    return;
                }
                // The book's CHEQUE_HEADER_ID is kept in the combo item's data and published
                // through CP.T_pCHEQUE_HEADER_ID.
                CP.T_pCHEQUE_HEADER_ID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));

                if (CP.T_pPackageType == 2)
                {
                    // If the lock fails, the selection is reset to 0. That change raises this
                    // handler again, which takes the branch above when blnChequeBookIdExit is set
                    // and blnCancelPressed is not.
                    if (!ChequePrinting.LockChequeBookEntry("Incomplete Cheques Preparation"))
                    {
                        cmbStartingChequeNo.SelectedIndex = 0;
                        lblChequeLeavesAvailable.Visible = false;
                        BtnExit.Select();
                        return;
                    }
                }

                if (lblSearchMode.Text == "Print Mode")
                {
                    if (cmbStartingChequeNo.SelectedIndex <= 0)
                        return;
                    // A design id of 0, which also results when the book is blocked and the row is
                    // filtered out, only produces an information message. The handler carries on.
                    strSQL = "SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";
                    if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
                    {
                        cmnService.J_UserMessage("No Cheque Design Identifier have been specified during Cheque Book creation so Printing of Cheques not possible.", MessageBoxIcon.Information);
                    }
                }
                if (lblSearchMode.Text == "Print Mode")
                {
                    // The temp table is emptied before the current grid rows are saved into it. If
                    // the delete fails, the handler stops and focus goes to cmbAccount.
                    strSQL = "DELETE FROM TEMP_CANCEL_CHEQUE_PRINT";
                    if (!dmlService.J_ExecSql(strSQL))
                        {cmbAccount.Select();return;}

                    string strPAYEE_NAME = "";
                    string strREMARKS = "";
                    string strNEW_PAYEE = "";
                    string strCHEQUE_DATE = "";
                    double dblCHEQUE_AMOUNT = 0;
                    double dblCHEQUE_AMOUNT_RE = 0;
                    int intNEW_PAYEE = 0;

                    // Row 0 is the header, so data rows run from 1 to Rows-1. Columns used: 3
                    // payee name, 5 CHEQUE_AMOUNT, 6 CHEQUE_AMOUNT_RE, 7 date, 8 remarks, 11 the
                    // AC_PAYEE_DEFAULT_FLAG mark, 12 new-payee text.
                    for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
                    {
                        // An untouched date mask reads "/  /" and is written as SQL null. Any
                        // other text is converted with J_ConvertMMddyyyy and wrapped in
                        // J_DateOperator on both sides.
                        if (flxgrdDetails.get_TextMatrix(i, 7) == "" || flxgrdDetails.get_TextMatrix(i, 7).Trim() == "/  /")
                            strCHEQUE_DATE = "null";
                        else
                            strCHEQUE_DATE = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(i, 7)) + cmnService.J_DateOperator();


                        if (strCHEQUE_DATE == "")
                            strCHEQUE_DATE = "NULL";
                        strPAYEE_NAME = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 3) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 3));
                        strREMARKS = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 8));
                        strNEW_PAYEE = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 12) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 12));

                        dblCHEQUE_AMOUNT = Convert.ToDouble(flxgrdDetails.get_TextMatrix(i, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 5));
                        dblCHEQUE_AMOUNT_RE = Convert.ToDouble(flxgrdDetails.get_TextMatrix(i, 6) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 6));

                        // Any text in column 11 stores AC_PAYEE_DEFAULT_FLAG as 1, otherwise 0.
                        if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 11) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 11)) != "")
                            intNEW_PAYEE = 1;
                        else
                            intNEW_PAYEE = 0;

                        // A row is saved only if it holds something: a date, text, or an amount
                        // above zero. For example, a row with only a zero amount is skipped.
                        if (strCHEQUE_DATE != "null" || strPAYEE_NAME != "" ||
                            strREMARKS != "" || dblCHEQUE_AMOUNT > 0 ||
                            dblCHEQUE_AMOUNT_RE > 0 || strNEW_PAYEE != "")
                        {
                            // blnLoopExit makes the question come up once, at the first row with
                            // data. Both answers clear it, so the grid is rebuilt below. No breaks
                            // out before anything is inserted, so nothing is copied back later.
                            if (blnLoopExit)
                            {
                                if (cmnService.J_UserMessage("The Grid below contains Cheque Data.\nBy changing the Account/Cheque Book Id the grid will be blanked.\nDo You wish to copy Cheque Data in the new grid ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    blnLoopExit = false;
                                    break;
                                }
                                else
                                    blnLoopExit = false;
                            }
                            strSQL = "INSERT INTO TEMP_CANCEL_CHEQUE_PRINT(                 PAYEE_NAME,                 CHEQUE_AMOUNT,                 CHEQUE_AMOUNT_RE,                 CHEQUE_DATE,                 REMARKS,                 NEW_PAYEE,                 AC_PAYEE_DEFAULT_FLAG)      VALUES(    '" + cmnService.J_ReplaceQuote(strPAYEE_NAME) + "',                 " +
                            dblCHEQUE_AMOUNT + ",                 " + dblCHEQUE_AMOUNT_RE + ",                 " + strCHEQUE_DATE + ",                '" + cmnService.J_ReplaceQuote(strREMARKS) + "',                '" + cmnService.J_ReplaceQuote(strNEW_PAYEE) + "',                 " + intNEW_PAYEE + ")";

                            if (!dmlService.J_ExecSql(strSQL))
                                { cmbAccount.Select(); return; }
                        }
                    }

                    // Rebuilt only when the flag is false. If it was true and no row held data,
                    // the grid is left as it was.
                    if (!blnLoopExit)
                    {
                        //----------------- Details Grid ---------------
                        setDetailsGridRefresh(flxgrdDetails);
                        setDetailsGridColumns(flxgrdDetails);
                        NumberFormatDetail(flxgrdDetails);
                        CalcTotalPrintValue();
                    }
                }

                // EMPTY_LEAVES of the selected, unblocked book. The same query runs again to build
                // the label text.
                strSQL = "SELECT EMPTY_LEAVES FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";
                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    ErrProvider.SetError(cmbStartingChequeNo, "");
                    lblChequeLeavesAvailable.Visible = true;
                    btnViewChequeDesign.Visible = true;
                    lblChequeLeavesAvailable.Text = dmlService.J_ExecSqlReturnScalar(strSQL) + " cheque available";
                    // LoadDetailGrid fills the grid for this book before any saved rows are laid
                    // over it.
                    LoadDetailGrid(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));
                }
                else
                    btnViewChequeDesign.Visible = false;

                if (lblSearchMode.Text == "Print Mode")
                {
                    // Saved rows are copied back only in Print Mode, after the new book's grid has
                    // been loaded.
                    intNoCancelData = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TEMP_CANCEL_CHEQUE_PRINT")));
                    if (intNoCancelData > 0)
                    {
                        // An empty first cell in column 1 is taken as "no usable rows". The
                        // handler stops and the temp rows stay in the table.
                        if (flxgrdDetails.get_TextMatrix(1, 1) == "")
                        {
                            cmnService.J_UserMessage("No available rows", MessageBoxIcon.Warning);
                            return;
                        }
                        // Only a warning. The copy below still fills as many rows as the grid has.
                        if ((flxgrdDetails.Rows - 1) < intNoCancelData)
                            cmnService.J_UserMessage("Available rows of the selected cheque book contains less record than the previously entered records", MessageBoxIcon.Warning);

                        int intX = 0;
                        // Sized from the COUNT(*) just read, one row per saved record and one
                        // column per field selected below.
                        strArray = new string[intNoCancelData, 7];
                        // The date is read back through J_SQLDBFormat with DateFormatDDMMYYYY, so
                        // column 7 gets it in that form. Rows come back in
                        // TEMP_CANCEL_CHEQUE_PRINT_ID order.
                        strSQL = "SELECT PAYEE_NAME,            CHEQUE_AMOUNT,            CHEQUE_AMOUNT_RE,            " + cmnService.J_SQLDBFormat("CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,            REMARKS,            NEW_PAYEE,            AC_PAYEE_DEFAULT_FLAG      FROM   TEMP_CANCEL_CHEQUE_PRINT      ORDER BY TEMP_CANCEL_CHEQUE_PRINT_ID";
                        reader = dmlService.J_ExecSqlReturnReader(strSQL);
                        if (reader == null)
                            return;

                        while (reader.Read())
                        {
                            strArray[intX, 0] = Convert.ToString(reader["PAYEE_NAME"]);
                            strArray[intX, 1] = Convert.ToString(reader["CHEQUE_AMOUNT"]);
                            strArray[intX, 2] = Convert.ToString(reader["CHEQUE_AMOUNT_RE"]);
                            strArray[intX, 3] = Convert.ToString(reader["CHEQUE_DATE"]);
                            strArray[intX, 4] = Convert.ToString(reader["REMARKS"]);
                            strArray[intX, 5] = Convert.ToString(reader["NEW_PAYEE"]);
                            strArray[intX, 6] = Convert.ToString(reader["AC_PAYEE_DEFAULT_FLAG"]);
                            intX++;
                        }
                        reader.Close();
                        reader.Dispose();
                        
                        // Saved record i-1 goes into grid row i. Example: 5 saved records and Rows
                        // = 4 (data rows 1 to 3) fill rows 1 to 3, then stop at i = 4.
                        for (int i = 1; i <= intX; i++)
                        {
                            if ((flxgrdDetails.Rows - 1) < i)
                            {
                                break;
                            }
                            flxgrdDetails.set_TextMatrix(i, 3, strArray[i - 1, 0]);
                            flxgrdDetails.set_TextMatrix(i, 5, strArray[i - 1, 1]);
                            flxgrdDetails.set_TextMatrix(i, 6, strArray[i - 1, 2]);
                            flxgrdDetails.set_TextMatrix(i, 7, strArray[i - 1, 3]);
                            flxgrdDetails.set_TextMatrix(i, 8, strArray[i - 1, 4]);
                            flxgrdDetails.set_TextMatrix(i, 12, strArray[i - 1, 5]);
                            // Only a stored flag of "1" writes the ChrW(8730) mark. Columns 2 and
                            // 4 are not restored from the saved data.
                            if(strArray[i - 1, 6] == "1")
                                flxgrdDetails.set_TextMatrix(i, 11, Microsoft.VisualBasic.Strings.ChrW(8730).ToString());
                        }
                        // Reformat and re-total after the copy, because the amounts were written
                        // as raw text.
                        NumberFormatDetail(flxgrdDetails);
                        CalcTotalPrintValue();
                    }
                }

            }
            catch (Exception excp)
            {
                // Any failure, including a bad amount in the copy loop, closes an open reader and
                // shows the message.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                cmnService.J_UserMessage(excp.Message);
            }
        }

        /// <summary>
        /// Only the PAYEE_NAME position writes anything back. For any other cursor position,
        /// including COMPANY_NAME, the list is only hidden.
        /// </summary>
        private void lstHelp_Click(System.Object sender, System.EventArgs e)
        {
            if (strCursorPosition == "ACCOUNT")
            {
            }
            else if (strCursorPosition == "PAYEE_NAME")
            {
                long lngHELPID = 0;
                if (lstHelp.SelectedIndex < 0)
                    return;
                // Item data 0 marks a name from TEMP_PAYEE, looked up by its text. Any other value
                // is a MST_PAYEE PAYEE_ID.
                lngHELPID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(lstHelp, lstHelp.SelectedIndex));
                if (lngHELPID == 0)
                    strSQL = "SELECT TEMP_PAYEE_NAME FROM TEMP_PAYEE WHERE TEMP_PAYEE_NAME ='" + cmnService.J_ReplaceQuote(lstHelp.Text) + "'";
                else
                    strSQL = "SELECT PAYEE_NAME FROM MST_PAYEE WHERE PAYEE_ID = " + lngHELPID;

                txtSetGridText.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                // Writes to the row kept in intTempGridPosition: name in column 3, id in column 2,
                // display name in column 4.
                flxgrdDetails.set_TextMatrix(intTempGridPosition, 3, txtSetGridText.Text);
                flxgrdDetails.set_TextMatrix(intTempGridPosition, 2, Convert.ToString(lngHELPID));

                // The display name is always read from MST_PAYEE by id, even for a TEMP_PAYEE
                // pick, where the id is 0.
                string strDisplayName =  Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PAYEE_DISPLAY_NAME FROM MST_PAYEE WHERE PAYEE_ID = " + lngHELPID));
                flxgrdDetails.set_TextMatrix(intTempGridPosition, 4, strDisplayName);
                // Re-runs the grid click so the overlay editor is placed on the current cell
                // again.
                flxgrdDetails_ClickEvent(sender, e);
            }
            lstHelp.Visible = false;
        }

        private void lstHelp_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            // Enter (13) acts like a click on the selected item. For CHEQUE_BOOK the click only
            // hides the list, so the grid click is run here as well.
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                lstHelp_Click(sender, e);
                //--special--
                if (strCursorPosition == "CHEQUE_BOOK")
                {
                    flxgrdDetails_ClickEvent(sender, e);
                }
            }
            else if (Convert.ToInt64(e.KeyChar) == 27)
            {
                lstHelp.Visible = false;
                if (strCursorPosition == "COMPANY_NAME")
                    cmbStartingChequeNo.Select();
                if (strCursorPosition == "ACCOUNT")
                    txtAccountNo.Select();
                else if (strCursorPosition == "PAYEE_NAME")
                    setTextBoxInGrid();
            }
        }

        private void cmbChequeDesignIdentifier_Enter(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// A negative CurrentRowIndex means no record row, so focus goes to BtnAdd. Otherwise
        /// column 0 of the row, taken through string to Int64, becomes lngSearchId.
        /// </summary>
        private void ViewGrid_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt64(Convert.ToString(ViewGrid.CurrentRowIndex)) < 0)
            {
                BtnAdd.Focus();
            }
            else
            {
                this.lngSearchId = Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));
                ViewGrid.Select(ViewGrid.CurrentRowIndex);
                ViewGrid.Select();
                ViewGrid.Focus();
            }
        }

        private void ViewGrid_DoubleClick(object sender, EventArgs e)
        {
            // Hands off to BtnEdit_Click, which sees the lngSearchId already set by the click
            // handlers.
            BtnEdit_Click(sender, e);
        }

        private void ViewGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (ViewGrid.CurrentRowIndex == -1)
                    return;
                // lngSearchId is set before Enter or Delete are acted on, so both act on the
                // current row. strTempMode then records lblMode.Text after that action.
                this.lngSearchId = Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));
                if (e.KeyCode == Keys.Return) BtnEdit_Click(sender, e);
                if (e.KeyCode == Keys.Delete) BtnDelete_Click(sender, e);
                strTempMode = lblMode.Text;
            }
            catch (Exception exc)
            {
                cmnService.J_UserMessage(exc.Message);
            }
        }

        private void ViewGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Keeps lngSearchId in step when the current cell moves by keyboard or from code
            // rather than by click.
            this.lngSearchId = Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));
        }

        private void ViewGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse release runs the same logic as a click.
            ViewGrid_Click(sender, e);
        }

        private void ViewGrid_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void txtPayeeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void mskEntryDate_Validating(object sender, CancelEventArgs e)
        {
            // "/  /" is the date mask with no digits typed, so it counts as blank. Other text is
            // checked by J_IsDateValid.
            if (mskEntryDate.Text.Trim() == "/  /")
            {
                ErrProvider.SetError(mskEntryDate, "Entry Date - cannot be blank");
            }
            else if (!dtService.J_IsDateValid(mskEntryDate))
            {
                ErrProvider.SetError(mskEntryDate, "Entry Date - Incorrect Format");
            }
            else
                ErrProvider.SetError(mskEntryDate, "");
        }

        private void mskEntryDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void txtEndChequeNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void txtNumberOfChequeLeaves_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        /// <summary>
        /// On the first data row, in an editable column, the selection is pulled back to row 1
        /// before the editor is placed.
        /// </summary>
        private void flxgrdDetails_ClickEvent(object sender, EventArgs e)
        {
            if (flxgrdDetails.Row == 1)
                if (flxgrdDetails.Col == 7 || flxgrdDetails.Col == 3 || flxgrdDetails.Col == 5 || flxgrdDetails.Col == 6 || flxgrdDetails.Col == 8 || flxgrdDetails.Col == 1 || flxgrdDetails.Col == 9)
                    flxgrdDetails.RowSel = 1;
            setTextBoxInGrid();
        }

        /// <summary>
        /// Enter moves between grid columns. In other modes the order is 7, 3, 5, then 7 of the
        /// next row; 6 goes to 8, 8 to 7 of the next row, and 1 to 3. In Confirm Mode, columns 5, 6
        /// and 8 go to 1, and 1 goes down a row.
        /// </summary>
        private void flxgrdDetails_KeyPressEvent(object sender, DMSHFlexGridEvents_KeyPressEvent e)
        {

            if (e.keyAscii == 13)
            {
                if (flxgrdDetails.Col == 7)
                {
                    flxgrdDetails.Col = 3;
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 3)
                {
                    flxgrdDetails.Col = 5;
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 5)
                {
                    if (lblSearchMode.Text == "Confirm Mode")
                    {
                        flxgrdDetails.Col = 1;
                    }
                    else
                    {
                        flxgrdDetails.Col = 7;
                        // Never moves past the last data row. On the last row only the column
                        // changes.
                        if (flxgrdDetails.Row < flxgrdDetails.Rows - 1)
                            flxgrdDetails.Row = flxgrdDetails.Row + 1;
                    }
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 8)
                {
                    if (lblSearchMode.Text == "Confirm Mode")
                    {
                        flxgrdDetails.Col = 1;
                    }
                    else
                    {
                        flxgrdDetails.Col = 7;
                        if (flxgrdDetails.Row < flxgrdDetails.Rows - 1)
                            flxgrdDetails.Row = flxgrdDetails.Row + 1;
                    }
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 6)
                {
                    if (lblSearchMode.Text == "Confirm Mode")
                    {
                        flxgrdDetails.Col = 1;
                    }
                    else
                    {
                        flxgrdDetails.Col = 8;
                    }
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 1)
                {
                    if (lblSearchMode.Text == "Confirm Mode")
                    {
                        flxgrdDetails.Col = 1;
                        if (flxgrdDetails.Row < flxgrdDetails.Rows - 1)
                            flxgrdDetails.Row = flxgrdDetails.Row + 1;
                    }
                    else
                        flxgrdDetails.Col = 3;
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 9)
                {
                    // Column 9 keeps its position and only re-places the editor.
                    setTextBoxInGrid();
                }
            }
        }

        private void flxgrdDetails_MouseMoveEvent(object sender, DMSHFlexGridEvents_MouseMoveEvent e)
        {
        }

        private void flxgrdDetails_KeyDownEvent(object sender, DMSHFlexGridEvents_KeyDownEvent e)
        {
            // Stores the selected row before anything else. lstHelp_Click and
            // txtSetGridText_KeyPress write to this row.
            intTempGridPosition = flxgrdDetails.RowSel;
            if (e.keyCode == 46)
            {
                // Delete (46) is handled only in Print Mode. The label is switched to "Delete
                // Mode" just for the Insert_Update_Delete_Data call, then set back.
                if (lblSearchMode.Text == "Print Mode")
                {
                    lblSearchMode.Text = "Delete Mode";
                    Insert_Update_Delete_Data();
                    lblSearchMode.Text = "Print Mode";
                }
                else
                    cmnService.J_UserMessage("Deletion not allowed in " + lblSearchMode.Text);
            }
        }

        private void txtSetGridText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down in the payee column moves focus into a visible help list and selects its
                // first entry.
                if (flxgrdDetails.Col == 3)
                {
                    if (lstHelp.Visible)
                    {
                        lstHelp.Focus();
                        lstHelp.SelectedIndex = 0;
                    }
                }
            }
        }

        private void txtSetGridText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the overlay text to the cell and picks the next column. Any other key
            // is checked or limited for the current column.
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                if (flxgrdDetails.Col == 3)
                {
                    lstHelp.Visible = false;
                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 3, txtSetGridText.Text.Trim());
                    // Column 4 first gets the typed name. For a payee already in MST_PAYEE it is
                    // not looked up again here.
                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 4, txtSetGridText.Text.Trim());

                    if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 3).Trim() != "")
                    {
                        if (flxgrdDetails.Col == 3)
                        {
                            strSQL = "SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME = '" + cmnService.J_ReplaceQuote(Convert.ToString(flxgrdDetails.get_TextMatrix(intTempGridPosition, 3).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(intTempGridPosition, 3).Trim()).Trim()) + "'";
                            // J_ReturnId giving 0 means the name is not in MST_PAYEE. The row gets
                            // "New Payee" in column 12, the mark in column 11, and InsertPayeeTemp
                            // is called with flag 1.
                            if (dmlService.J_ReturnId(strSQL) == 0)
                            {
                                flxgrdDetails.set_TextMatrix(intTempGridPosition, 12, "New Payee");
                                flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, Microsoft.VisualBasic.Strings.ChrW(8730).ToString());
                                // If the temp insert fails, the handler returns and the editor
                                // stays on column 3.
                                if (!InsertPayeeTemp(flxgrdDetails.get_TextMatrix(intTempGridPosition, 3).Trim(), 1))
                                    return;
                            }
                            else
                            {
                                flxgrdDetails.set_TextMatrix(intTempGridPosition, 12, "");
                                strSQL = "SELECT AC_PAYEE_DEFAULT_FLAG FROM MST_PAYEE WHERE PAYEE_NAME = '" + cmnService.J_ReplaceQuote(Convert.ToString(flxgrdDetails.get_TextMatrix(intTempGridPosition, 3).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(intTempGridPosition, 3).Trim()).Trim()) + "'";
                                // For a known payee, column 11 follows its AC_PAYEE_DEFAULT_FLAG:
                                // a scalar of "1" sets the mark, anything else clears it.
                                if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) == "1")
                                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, Microsoft.VisualBasic.Strings.ChrW(8730).ToString());
                                else
                                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, "");
                            }
                        }
                    }
                    else
                    {
                        
                        // A blank name clears only column 12. Column 11 keeps whatever it held.
                        flxgrdDetails.set_TextMatrix(intTempGridPosition, 12, "");
                    }
                    flxgrdDetails.Col = 5;
                    flxgrdDetails.Select();
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 5)
                {
                    // On the last data row Enter goes to BtnSave. Otherwise the row stays the same
                    // and only the column changes.
                    if (intTempGridPosition == flxgrdDetails.Rows - 1)
                        BtnSave.Focus();
                    else
                    {
                        if (lblSearchMode.Text == "Save Mode")
                            flxgrdDetails.Col = 7;
                        else
                        {
                            // Outside Save Mode, an amount of zero or less, as read by
                            // J_ReturnDoubleValue, sends the editor to column 6 rather than the
                            // date. For example, "0" leads to column 6 and "150" to column 7.
                            if (cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(intTempGridPosition, 5)) <= 0)
                                flxgrdDetails.Col = 6;
                            else
                                flxgrdDetails.Col = 7;
                        }
                        flxgrdDetails.Select();
                        setTextBoxInGrid();
                    }
                }
                else if (flxgrdDetails.Col == 8)
                {
                    // The remarks column ends a row. Enter goes to BtnSave on the last row,
                    // otherwise to column 3 of the next row.
                    if (intTempGridPosition == flxgrdDetails.Rows - 1)
                        BtnSave.Focus();
                    else
                    {
                        flxgrdDetails.Col = 3;
                        flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
                        flxgrdDetails.Select();
                        setTextBoxInGrid();
                    }
                }
                else if (flxgrdDetails.Col == 6)
                {
                    flxgrdDetails.Col = 7;
                    flxgrdDetails.Select();
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 1)
                {
                    // Column 1 walks straight down the same column, one row per Enter, until the
                    // last row sends focus to BtnSave.
                    if (intTempGridPosition == flxgrdDetails.Rows - 1)
                        BtnSave.Focus();
                    else
                    {
                        flxgrdDetails.Col = 1;
                        flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
                        flxgrdDetails.Select();
                        setTextBoxInGrid();
                    }
                }
            }
            else
            {
                // gTextBoxValidation decides per key whether the character may be entered, with
                // "N,11,2" for column 5 and "N,9,0" for column 6. A rejected key is marked
                // handled, so it never reaches the text box.
                if (flxgrdDetails.Col == 5)
                    if (!mainVB.gTextBoxValidation(Convert.ToInt32(e.KeyChar), "N,11,2", txtSetGridText, ""))
                        e.Handled = true;
                if (flxgrdDetails.Col == 6)
                    if (!mainVB.gTextBoxValidation(Convert.ToInt32(e.KeyChar), "N,9,0", txtSetGridText, ""))
                        e.Handled = true;

                // MaxLength is reset on each non-Enter key, so the limit matches the column being
                // edited: 50 for remarks, CP.T_pMaxLengthPayeeName for the payee name.
                if (flxgrdDetails.Col == 8)
                    txtSetGridText.MaxLength = 50;
                if (flxgrdDetails.Col == 3)
                    txtSetGridText.MaxLength = CP.T_pMaxLengthPayeeName;
            }
        }
    }
}
