/*
 * Checks the entries on the cheque printing form and returns false after showing a message and
 * moving focus to the first control or grid cell that needs fixing. The label lblSearchMode
 * chooses one of two rule sets. For "EMI Cheques" it checks the EMI header fields, with a database
 * lookup that keeps the purpose name unique. Otherwise it checks the chosen account and cheque
 * book against TRN_CHEQUE_BOOK_HEADER and then walks the grid rows. The grid walk records its
 * outcome in a numeric flag and a row index, which are read after the loop to pick the message and
 * the cell to focus.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using ChequePrinting.Classes;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;


namespace ChequePrinting.FormTrn
{
    public partial class TrnEMIChequePrinting : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns true only when every check for the current mode passes. Each failure shows one
        /// message, usually selects the control to correct, and returns at once, so later checks
        /// run only after earlier ones have passed.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {

                if (lblSearchMode.Text == "EMI Cheques")
                {
                    if (txtPurposeEMI.Text.Trim() == "")
                    {
                        cmnService.J_UserMessage("Purpose of EMI payment - cannot be blank");
                        txtPurposeEMI.Select();
                        return false;
                    }

                    // Looks for another EMI batch header with the same identifier. The user's text
                    // goes through J_ReplaceQuote before it is concatenated into the SQL.
                    strSQL = "SELECT BATCH_HEADER_ID " +
                             "     FROM   TRN_BATCH_HEADER " +
                             "     WHERE  BATCH_HEADER_IDENTIFIER  ='" + cmnService.J_ReplaceQuote(Convert.ToString(txtPurposeEMI.Text.Trim())) + "' " +
                             "     AND    TYPE ='E' ";
                    // In Edit Mode the record being edited, lngSearchId, is excluded, so saving it
                    // without renaming does not clash with itself.
                    if (lblMode.Text == "Edit Mode") strSQL += "AND BATCH_HEADER_ID <> " + lngSearchId;

                    // The scalar is passed through J_NullToZero before the comparison; any id
                    // above zero means another EMI header already uses this purpose.
                    if (this.cmnService.J_NullToZero(this.dmlService.J_ExecSqlReturnScalar(strSQL)) > 0)
                    {
                        cmnService.J_UserMessage("Purpose with same name already exists.");
                        txtPurposeEMI.Select();
                        return false;
                    }

                    // SelectedIndex 0 is rejected along with -1, so the first combo entry never
                    // counts as a chosen account holder.
                    if (cmbAccountHolder.SelectedIndex <= 0)
                    {
                        cmnService.J_UserMessage("Account Holder - cannot be blank");
                        cmbAccountHolder.Select();
                        return false;
                    }
                    
                    // Only an amount that J_ReturnDoubleValue converts to exactly zero is rejected
                    // here.
                    if (cmnService.J_ReturnDoubleValue(txtInstallmentAmount.Text) == 0.0)
                    {
                        cmnService.J_UserMessage("Installment Amount zero");
                        txtInstallmentAmount.Select();
                        return false;
                    }
                    if (cmnService.J_ReturnInt32Value(txtNoOfCheques.Text) == 0)
                    {
                        cmnService.J_UserMessage("No. of Cheques can never zero");
                        txtNoOfCheques.Select();
                        return false;
                    }
                  
                    // The cheque count is capped by CP.T_pMaxRecordsEMI. With a cap of 24, an
                    // entry of 25 stops here while 24 passes.
                    if (cmnService.J_ReturnInt32Value(txtNoOfCheques.Text) > CP.T_pMaxRecordsEMI)
                    {
                        cmnService.J_UserMessage("Only " + CP.T_pMaxRecordsEMI + " EMI records are allowed for prcocessing");
                        txtNoOfCheques.Select();
                        return false;
                    }
                    
                    // The masked date box shows "/  /" when nothing has been typed, so that text
                    // counts as blank; anything else goes on to the format check.
                    if (mskStartDate.Text.Trim() == "/  /")
                    {
                        cmnService.J_UserMessage("Date - cannot be blank");
                        mskStartDate.Select();
                        return false;
                    }
                    if (!dtService.J_IsDateValid(mskStartDate))
                    {
                        cmnService.J_UserMessage("Incorrect Format of the Date");
                        mskStartDate.Select();
                        return false;
                    }
                    if (txtPayeeName.Text.Trim() == "")
                    {
                        cmnService.J_UserMessage("Payee Name - cannot be blank");
                        txtPayeeName.Select();
                        return false;
                    }
                }
                else
                {
                    // This branch covers every mode label other than "EMI Cheques". As in the EMI
                    // branch, index 0 of each combo is treated as no choice; this check does not
                    // move focus.
                    if (cmbAccount.SelectedIndex <= 0)
                    {
                        cmnService.J_UserMessage("Account - Not Found");
                        return false;
                    }

                    if (cmbStartingChequeNo.SelectedIndex <= 0)
                    {
                        cmnService.J_UserMessage("Cheque Book ID - cannot be blank");
                        cmbStartingChequeNo.Select();
                        return false;
                    }

                    //check if a cheque design identifier has been set during Cheque Book creation
                    strSQL = "SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + (Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex))) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";
                    // The query reads a design id only for a book with BLOCK_CHEQUE_BOOK = 0, so a
                    // blocked book yields no design id here. A design id read as 0 stops printing.
                    if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
                    {
                        cmnService.J_UserMessage("No Cheque Design Identifier have been specified during Cheque Book creation so Printing of Cheques not possible.");
                        return false;
                    }

                    strSQL = "SELECT CHEQUE_HEADER_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID =" + (Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex))) + "";
                    // Runs the same lookup for each comparison; a result that converts to 0 means
                    // the selected id was not found in TRN_CHEQUE_BOOK_HEADER.
                    if (Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))) == "" || Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))) == "0")
                    {
                        cmnService.J_UserMessage("Invalid Cheque Book No.");
                        cmbStartingChequeNo.Select();
                        return false;
                    }

                    // intFlag holds the loop outcome: 0 means no row had content or a mark, 1 a
                    // marked row, 10 a row with data, and 2, 3, 4, 5, 7 or 8 an error found at row
                    // i. Later blank rows never reset it, so one filled or marked row is enough to
                    // avoid the no-records message.
                    int intFlag = 0;
                    int i = 0;
                    string strPayeeName = "";
                    string strDate = "";
                    string strTmp = "";
                    string strChequeNo = "";
                    double dblChequeAmount = 0;
                    double dblChequePrintedMaxNo = 0;
                    string strMessage = "";

                    //Check Records
                    i = 1;
                    // Walks data rows 1 to Rows - 1 and skips header row 0. When the loop breaks,
                    // i is left on the offending row, and that value later positions the grid
                    // cursor.
                    while (!(i > flxgrdDetails.Rows - 1))
                    {

                        // Columns read: 1 cheque number, 4 payee, 5 amount, 6 date and 8 the
                        // selection mark. An empty amount cell reads as 0.
                        strDate = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 6) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 6));
                        strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 4).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(i, 4).Trim());
                        dblChequeAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(i, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 5));
                        strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 1));
                        strTmp = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(i, 8).Trim());

                        // A non-blank mark in column 8 counts the row as selected, which is what
                        // the Confirm Mode checks below rely on.
                        if (strTmp != "")
                        {
                            intFlag = 1;
                        }

                        // With a payee present, the row needs a date, then a valid date, then a
                        // non-zero amount, checked in that order. A row with a payee and amount
                        // 500 but date "/  /" therefore stops with flag 3.
                        if (strPayeeName != "")
                        {
                            if (strDate == "" || strDate == "/  /")
                            {
                                intFlag = 3;
                                break;
                            }
                            else
                            {
                                if (!dtService.J_IsDateValid(strDate))
                                {
                                    intFlag = 4;
                                    break;
                                }
                            }
                            if (dblChequeAmount == 0)
                            {
                                intFlag = 2;
                                break;
                            }
                        }
                        else
                        {
                            // Without a payee, a positive amount still requires a valid date and
                            // then always fails on the missing payee with flag 5.
                            if ((dblChequeAmount > 0))
                            {
                                if (strDate == "" || strDate == "/  /")
                                {
                                    intFlag = 3;
                                    break;
                                }
                                else
                                {
                                    if (!dtService.J_IsDateValid(strDate))
                                    {
                                        intFlag = 4;
                                        break;
                                    }
                                }
                                if (strPayeeName == "")
                                {
                                    intFlag = 5;
                                    break;
                                }
                            }
                            else
                            {
                                // A row with no payee and no positive amount is flagged only when
                                // it holds a valid date: a zero amount gives flag 2, otherwise the
                                // missing payee gives flag 5.
                                if (strDate != "" && strDate != "/  /" && dtService.J_IsDateValid(strDate))
                                {
                                    if (dblChequeAmount == 0)
                                    {
                                        intFlag = 2;
                                        break;
                                    }
                                    if (strPayeeName == "")
                                    {
                                        intFlag = 5;
                                        break;
                                    }
                                }
                            }


                        }



                        // Marks that the row carries a date, payee or positive amount. Because
                        // every error breaks out first, this runs only for rows that passed the
                        // checks above; it replaces 1 with 10, and both count as success.
                        if (strDate != "" || strPayeeName != "" || dblChequeAmount > 0) intFlag = 10;


                        // In Confirm Mode each marked row's cheque number must parse as a long and
                        // exist in TRN_CHEQUE_BOOK_DETAIL for the chosen book, or flag 7 is set.
                        // Its CHEQUE_FLAG must also be 0, or flag 8 is set.
                        if (lblSearchMode.Text == "Confirm Mode")
                        {

                            if (strTmp != "")
                            {
                                long lngChequeNo;
                                if (!long.TryParse(strChequeNo.Trim(), out lngChequeNo))
                                {
                                    intFlag = 7;
                                    break;
                                }

                                strSQL = "SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = " + (Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex))) + " AND CHEQUE_NO = " + (lngChequeNo);
                                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
                                {
                                    intFlag = 7;
                                    break;
                                }

                                // A non-zero CHEQUE_FLAG is treated as a cheque already used.
                                strSQL = "SELECT CHEQUE_FLAG FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = " + (Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex))) + " AND CHEQUE_NO = " + (lngChequeNo);
                                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) != 0)
                                {
                                    intFlag = 8;
                                    break;
                                }
                            }

                        }
                        i++;

                    }
                    // Zero means the loop met no marked or filled row. The message and the focused
                    // column depend on the mode, and any mode other than Confirm, Print or Delete
                    // falls through to return true.
                    if (intFlag == 0)
                    {
                        if (lblSearchMode.Text == "Confirm Mode")
                        {
                            cmnService.J_UserMessage("No records Selected.");
                            flxgrdDetails.Col = (8);
                            flxgrdDetails.Row = (1);
                            flxgrdDetails.Select();
                            return false;
                        }

                        if (lblSearchMode.Text == "Print Mode" || lblSearchMode.Text == "Delete Mode")
                        {
                            cmnService.J_UserMessage("No cheques entered.");
                            flxgrdDetails.Col = (1);
                            flxgrdDetails.Row = (1);
                            flxgrdDetails.Select();
                            return false;
                        }
                    }
                    else
                    {
                        // Each error flag shows its message, moves the grid cursor to the column
                        // of the faulty field on row i, and calls setTextBoxInGrid for that cell.
                        if (intFlag == 2)
                        {
                            cmnService.J_UserMessage("Enter Cheque Amount");
                            flxgrdDetails.Col = (5);
                            flxgrdDetails.Row = (i);
                            setTextBoxInGrid();
                            return false;
                        }
                        else if (intFlag == 3)
                        {
                            cmnService.J_UserMessage("Enter Cheque Date");
                            flxgrdDetails.Col = (6);
                            flxgrdDetails.Row = (i);
                            setTextBoxInGrid();
                            return false;
                        }
                        else if (intFlag == 4)
                        {
                            cmnService.J_UserMessage("Enter valid Cheque Date");
                            flxgrdDetails.Col = (6);
                            flxgrdDetails.Row = (i);
                            setTextBoxInGrid();
                            return false;
                        }
                        else if (intFlag == 5)
                        {
                            cmnService.J_UserMessage("Enter Payee Name");
                            flxgrdDetails.Col = (4);
                            flxgrdDetails.Row = (i);
                            setTextBoxInGrid();
                            return false;
                        }
                        else if (intFlag == 7)
                        {
                            cmnService.J_UserMessage("Invalid Cheque No.");
                            flxgrdDetails.Col = (1);
                            flxgrdDetails.Row = (i);
                            setTextBoxInGrid();
                            return false;
                        }
                        else if (intFlag == 8)
                        {
                            cmnService.J_UserMessage("Cheque No. already used");
                            flxgrdDetails.Col = (1);
                            flxgrdDetails.Row = (i);
                            setTextBoxInGrid();
                            return false;
                        }
                        else if (intFlag == 11)
                        {
                            cmnService.J_UserMessage(strMessage);
                            flxgrdDetails.Col = (6);
                            flxgrdDetails.Row = (i);
                            setTextBoxInGrid();
                            return false;
                        }
                    }

                }
                // Reached when every EMI check passes, or when the grid loop ended with flag 1 or
                // 10, or with 0 in a mode other than Confirm, Print and Delete.
                return true;
            }
            catch (Exception e)
            {
                // Shows the exception text itself and reports failure, so an unexpected error
                // blocks the action instead of letting it continue.
                cmnService.J_UserMessage(e.Message);
                return false;
            }
        }

    }

}
