using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using ChequePrinting.Classes;

namespace ChequePrinting.FormTrn
{
    // Helpers that no other piece of this form holds, written after the same-named helpers of
    // TrnBatchPrinting (TrnBatchPrinting.Grids.cs) and adapted to this form's controls and tables.
    public partial class TrnBatchPrinting : System.Windows.Forms.Form
    {
        /// <summary>
        /// The 0 that the queue flags (DELETE_ROW, CHEQUE_FLAG, INCOMPLETE_FLAG, BLOCK_*) hold
        /// when not set.
        /// </summary>
        private enum JBoolean
        {
            False = 0
        }

        private void BtnSave_Click(System.Object sender, System.EventArgs e)
        {
            // Print (step 2) and Confirm (step 3) both run from this button; the mode label
            // decides which.
            GC.Collect();
            Insert_Update_Delete_Data();
        }

        /// <summary>
        /// Blanks every data row of the batch grid from the bottom up, leaving header row 0, then
        /// shrinks the grid to one header row and one empty row.
        /// </summary>
        private void setBatchDetailsGridRefresh(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            HFlexGrid.set_Cols(0, lngBatchGridColumns);

            for (int GridCountRow = HFlexGrid.Rows - 1; GridCountRow >= 1; GridCountRow--)
            {
                for (int gridCount = 0; gridCount < lngBatchGridColumns; gridCount++)
                {
                    HFlexGrid.set_TextMatrix(GridCountRow, gridCount, "");
                }
            }

            HFlexGrid.Rows = 2;
        }

        /// <summary>
        /// Sets captions, widths and alignment of the batch grid, in the order of enmLoadBatch:
        /// STACK_ID (hidden), payee, amount, status and the "><" delete mark.
        /// </summary>
        private void setBatchDetailsGridColumns(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            HFlexGrid.Row = 0;
            HFlexGrid.Col = 0;
            HFlexGrid.set_ColWidth(0, 0, 250);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmLoadBatch.STACK_ID;
            HFlexGrid.Text = "STACK_ID";
            HFlexGrid.set_ColWidth((int)enmLoadBatch.STACK_ID, 0, 0);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmLoadBatch.PAYEE_NAME;
            HFlexGrid.Text = "Payee Name";
            HFlexGrid.set_ColWidth((int)enmLoadBatch.PAYEE_NAME, 0, 4200);
            HFlexGrid.set_ColAlignment((int)enmLoadBatch.PAYEE_NAME, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignLeftCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmLoadBatch.CHEQUE_AMOUNT;
            HFlexGrid.Text = "Cheque Amount";
            HFlexGrid.set_ColWidth((int)enmLoadBatch.CHEQUE_AMOUNT, 0, 1500);
            HFlexGrid.set_ColAlignment((int)enmLoadBatch.CHEQUE_AMOUNT, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignRightCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmLoadBatch.STATUS;
            HFlexGrid.Text = "Status";
            HFlexGrid.set_ColWidth((int)enmLoadBatch.STATUS, 0, 1200);
            HFlexGrid.set_ColAlignment((int)enmLoadBatch.STATUS, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignCenterCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmLoadBatch.DELETE;
            HFlexGrid.Text = "Delete";
            HFlexGrid.set_ColWidth((int)enmLoadBatch.DELETE, 0, 800);
            HFlexGrid.set_ColAlignment((int)enmLoadBatch.DELETE, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignCenterCenter);
        }

        private void NumberFormatDetailBatch(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            for (int GridCountRow = 1; GridCountRow <= HFlexGrid.Rows - 1; GridCountRow++)
            {
                HFlexGrid.set_TextMatrix(GridCountRow, (int)enmLoadBatch.CHEQUE_AMOUNT, string.Format("{0:0.00}", Convert.ToDouble(HFlexGrid.get_TextMatrix(GridCountRow, (int)enmLoadBatch.CHEQUE_AMOUNT) == "" ? "0" : HFlexGrid.get_TextMatrix(GridCountRow, (int)enmLoadBatch.CHEQUE_AMOUNT))));
            }
        }

        /// <summary>
        /// The date, A/c payee and status editors write back to their cell as they change, as
        /// TrnPrintCheque's do; the flags are raised while setTextBoxInGrid loads them.
        /// </summary>
        private void mskChequeDate_TextChanged(object sender, EventArgs e)
        {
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
            if (blnChecked)
                return;
            if (cmbConfirm.Text.EndsWith(" (All)"))
                for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
                    flxgrdDetails.set_TextMatrix(i, flxgrdDetails.Col, cmbConfirm.Text.Replace(" (All)", ""));
            else
                flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, cmbConfirm.Text);
            CalculateFooterInformation();
        }

        private void cmbConfirm_Leave(object sender, EventArgs e)
        {
            cmbConfirm.Visible = false;
        }

        /// <summary>
        /// Lists the last cheques issued from the chosen account.
        /// </summary>
        private void lnkPreviouslyPrintedCheques_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            cmnService.J_ShowPreviousCheques(cmbAccount);
        }

        /// <summary>
        /// Puts the cheques entered in the grid (date, payee and a positive amount, as Print Mode
        /// lists them for printing) into the preview table and shows them on the cheque design of
        /// the chosen book.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChequePrintPreview(flxgrdDetails, cmbStartingChequeNo, 1, 4, 4, 5, 0, 6, 10, false);
        }
    }
}
