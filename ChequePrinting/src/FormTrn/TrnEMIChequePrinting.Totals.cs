/*
 * Shows the state of one EMI cheque batch on the form. It counts the TRN_EMI_STACK_PRINT rows for
 * lngBATCH_HEADER_ID, so that field must be set before the counts run. It switches the entry
 * fields between editable and locked. It totals the detail grid rows that are ready to print, and
 * it releases the form's components on disposal.
 */
namespace ChequePrinting.FormTrn
{
    using ChequePrinting.Classes;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class TrnEMIChequePrinting : Form
    {
        /// <summary>
        /// Runs the total, printed (CHEQUE_FLAG 1) and queued (CHEQUE_FLAG 0) counts inside one
        /// transaction and writes each count to two boxes: one on the entry side and one on the
        /// print side. Any exception is swallowed before J_Commit is reached, so the boxes keep
        /// their earlier text.
        /// </summary>
        private void CalSummaryRecords()
        {
            try
            {
                this.dmlService.J_BeginTransaction();
                this.txtTotalRecords.Text = Convert.ToString(this.dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EMI_STACK_PRINT WHERE BATCH_HEADER_ID = " + this.lngBATCH_HEADER_ID, J_QueryType.DirectQuery));
                // Total rows need not equal printed plus queued. A row with a flag of 2 is counted
                // in the total but in neither of the other two boxes.
                this.txtAlreadyPrinted.Text = Convert.ToString(this.dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EMI_STACK_PRINT WHERE BATCH_HEADER_ID = " + this.lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 1, J_QueryType.DirectQuery));
                this.txtInQueue.Text = Convert.ToString(this.dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EMI_STACK_PRINT WHERE BATCH_HEADER_ID = " + this.lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 0, J_QueryType.DirectQuery));

                this.txtChequesforPrintingPrint.Text = Convert.ToString(this.dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EMI_STACK_PRINT WHERE BATCH_HEADER_ID = " + this.lngBATCH_HEADER_ID, J_QueryType.DirectQuery));
                this.txtAlreadyPrintedPrint.Text = Convert.ToString(this.dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EMI_STACK_PRINT WHERE BATCH_HEADER_ID = " + this.lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 1, J_QueryType.DirectQuery));
                this.txtInQueuePrint.Text = Convert.ToString(this.dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EMI_STACK_PRINT WHERE BATCH_HEADER_ID = " + this.lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 0, J_QueryType.DirectQuery));
                this.dmlService.J_Commit();
            }
            catch
            {
            }
        } 

        /// <summary>
        /// Passing true locks the fields and false unlocks them. The back colour is set to white in
        /// both cases so that locked text boxes keep the same look.
        /// </summary>
        private void ReadOnlyEntryArea(bool TrueFalse)
        {
            this.txtPurposeEMI.ReadOnly = TrueFalse;
            this.txtPurposeEMI.BackColor = Color.White;

            this.txtInstallmentAmount.ReadOnly = TrueFalse;
            this.txtInstallmentAmount.BackColor = Color.White;

            this.txtNoOfCheques.ReadOnly = TrueFalse;
            this.txtNoOfCheques.BackColor = Color.White;

            this.mskStartDate.ReadOnly = TrueFalse;
            this.mskStartDate.BackColor = Color.White;

            // The combo box and check box have no ReadOnly setting, so they are disabled instead.
            if (TrueFalse)
            {
                this.cmbInterval.Enabled = false;
                this.chkAcPayee.Enabled = false;
            }
            else
            {
                this.cmbInterval.Enabled = true;
                this.chkAcPayee.Enabled = true;
            }

            this.txtPayeeName.ReadOnly = TrueFalse;
            this.txtPayeeName.BackColor = Color.White;
        } 

        /// <summary>
        /// Reads grid rows from 1 up, using column 4 as cheque number, 5 as amount and 6 as date. A
        /// row adds to the value when it has a cheque number and a valid date, and it adds to the
        /// count only if its amount is also above zero. For example, rows (101, 500, valid date),
        /// (102, 0, valid date) and (103, 200, blank date) give 1 cheque and a value of 500.
        /// </summary>
        private void CalcTotalPrintValue()
        {
            double totalValue = 0.0, dblAmt = 0.0;
            string strChequeNo = "";
            string strChequeDate = "";
            int intNoOfChqs = 0;

            for (int i = 1; i <= this.flxgrdDetails.Rows - 1; i++)
            {
                strChequeNo = Convert.ToString((this.flxgrdDetails.get_TextMatrix(i, 4).ToString() == "") ? "" : this.flxgrdDetails.get_TextMatrix(i, 4));

                // The "/  /" text is handled like an empty date.
                if ((this.flxgrdDetails.get_TextMatrix(i, 6).ToString() == "") || (this.flxgrdDetails.get_TextMatrix(i, 6).Trim() == @"/  /")) strChequeDate = "";
                else
                {
                    if (!this.dtService.J_IsDateValid(this.flxgrdDetails.get_TextMatrix(i, 6))) strChequeDate = "";
                    else strChequeDate = this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(this.flxgrdDetails.get_TextMatrix(i, 6)) + this.cmnService.J_DateOperator();
                }

                // An empty amount cell counts as 0.
                dblAmt = Convert.ToDouble((this.flxgrdDetails.get_TextMatrix(i, 5).ToString() == "") ? "0" : this.flxgrdDetails.get_TextMatrix(i, 5));

                if ((strChequeNo != "") && (strChequeDate != "")) totalValue += dblAmt;

                if ((strChequeNo != "") && (strChequeDate != "") && (dblAmt>0)) intNoOfChqs += 1;
            }

            // The label is hidden when no row qualifies, so a zero count never shows.
            if (intNoOfChqs > 0)
            {
                this.lblPrintTotalValue.Visible = true;
                this.lblPrintTotalValue.Text = "No. of Cheque(s) : " + intNoOfChqs.ToString() + "     Total Value : " + this.ChequePrinting.T_CommaSeparatorAmount(totalValue);
            }
            else this.lblPrintTotalValue.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then lets the base
            // Form release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
