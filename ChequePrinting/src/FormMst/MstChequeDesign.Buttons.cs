/*
 * Lets the user edit a cheque layout on a designer panel and handles the form's buttons,
 * checkboxes and text-field events: applying typed position, width and visibility to the selected
 * field box, validating required fields, printing a sample cheque, rescaling the background cheque
 * image and opening the template import panels. btnChangeEffect_Click is the hub: the Leave
 * handlers of txtLeft, txtTop and txtWidth and the visibility checkbox all call it, so an edit
 * takes effect as soon as focus leaves a field or the box is toggled. It picks the box to change
 * from strTextBoxName, which must hold one of the field keys it tests. Sizes are typed in
 * millimetres and turned into pixels with Classes.CP.T_pMmToPixel, and each box's Tag holds its
 * visibility flag as "1" or "0".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace ChequePrinting.FormMst
{
    public partial class MstChequeDesign : ChequePrinting.FormGen.GenForm
    {
        /// <summary>
        /// Applies the values in txtLeft, txtTop, txtWidth and chkVisibility to whichever designer
        /// box strTextBoxName names. Each millimetre value is multiplied by T_pMmToPixel and
        /// rounded with Math.Round, which sends halves to the even neighbour: with a factor of 4, a
        /// left of 12.3 gives 49.2, so 49, and 10.625 gives 42.5, so 42. Blank or unparsable text
        /// goes through cmnService.J_ReturnDoubleValue before the multiplication.
        /// </summary>
        private void btnChangeEffect_Click(object sender, EventArgs e)
        {
            // The catch below is empty, so any exception stops the update wherever it happened,
            // shows no message and skips the final HideResizeBoxes and Refresh.
            try
            {
                // Null means no field box is selected yet, so nothing is moved or repainted.
                if (strTextBoxName == null) return;

                // Keys are matched exactly and case-sensitively; a key that matches no branch
                // changes no box but still reaches the resize-box hide and refresh at the end.
                if (strTextBoxName == "AC_PAYEE_ONLY")
                {
                    // Only the position of the A/C payee box is applied; txtWidth is ignored for
                    // this field.
                    this.txtAcPayeeOnly.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));

                    if (chkVisibility.Checked)
                    {
                        // Visible fields get Tag "1" and a white background, hidden ones Tag "0"
                        // and silver, so the designer shows hidden fields greyed out.
                        this.txtAcPayeeOnly.Tag = "1";
                        this.txtAcPayeeOnly.BackColor = Color.White;
                    }
                    else
                    {
                        this.txtAcPayeeOnly.Tag = "0";
                        this.txtAcPayeeOnly.BackColor = Color.Silver;
                    }
                    // Invalidate only queues a repaint of this box; the full Refresh at the end of
                    // the method redraws the form.
                    this.txtAcPayeeOnly.Invalidate();
                }

                else if (strTextBoxName == "CHEQUE_DATE")
                {
                    this.txtPayeeDate.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));
                    // The date box takes both position and width from the inputs, unlike the A/C
                    // payee box.
                    this.txtPayeeDate.Width = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtWidth.Text) * Classes.CP.T_pMmToPixel)));

                    if (chkVisibility.Checked)
                    {
                        this.txtPayeeDate.Tag = "1";
                        this.txtPayeeDate.BackColor = Color.White;
                    }
                    else
                    {
                        this.txtPayeeDate.Tag = "0";
                        this.txtPayeeDate.BackColor = Color.Silver;
                    }
                    this.txtPayeeDate.Invalidate();
                }

                else if (strTextBoxName == "PAYEE_NAME_1")
                {
                    this.txtPayeeName1stLine.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));
                    this.txtPayeeName1stLine.Width = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtWidth.Text) * Classes.CP.T_pMmToPixel)));

                    if (chkVisibility.Checked)
                    {
                        this.txtPayeeName1stLine.Tag = "1";
                        this.txtPayeeName1stLine.BackColor = Color.White;
                    }
                    else
                    {
                        this.txtPayeeName1stLine.Tag = "0";
                        this.txtPayeeName1stLine.BackColor = Color.Silver;
                    }
                    this.txtPayeeName1stLine.Invalidate();
                }

                else if (strTextBoxName == "PAYEE_NAME_2")
                {
                    this.txtPayeeName2ndLine.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));
                    this.txtPayeeName2ndLine.Width = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtWidth.Text) * Classes.CP.T_pMmToPixel)));

                    if (chkVisibility.Checked)
                    {
                        this.txtPayeeName2ndLine.Tag = "1";
                        this.txtPayeeName2ndLine.BackColor = Color.White;
                    }
                    else
                    {
                        this.txtPayeeName2ndLine.Tag = "0";
                        this.txtPayeeName2ndLine.BackColor = Color.Silver;
                    }
                    this.txtPayeeName2ndLine.Invalidate();
                }

                else if (strTextBoxName == "STRIKE_OUT")
                {
                }

                else if (strTextBoxName == "AMOUNT_WORDS_1")
                {
                    this.txtAmountInWords1stLine.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));
                    this.txtAmountInWords1stLine.Width = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtWidth.Text) * Classes.CP.T_pMmToPixel)));

                    if (chkVisibility.Checked)
                    {
                        this.txtAmountInWords1stLine.Tag = "1";
                        this.txtAmountInWords1stLine.BackColor = Color.White;
                    }
                    else
                    {
                        this.txtAmountInWords1stLine.Tag = "0";
                        this.txtAmountInWords1stLine.BackColor = Color.Silver;
                    }
                    this.txtAmountInWords1stLine.Invalidate();
                }

                else if (strTextBoxName == "AMOUNT_WORDS_2")
                {
                    this.txtAmountInWords2ndLine.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));
                    this.txtAmountInWords2ndLine.Width = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtWidth.Text) * Classes.CP.T_pMmToPixel)));

                    if (chkVisibility.Checked)
                    {
                        this.txtAmountInWords2ndLine.Tag = "1";
                        this.txtAmountInWords2ndLine.BackColor = Color.White;
                    }
                    else
                    {
                        this.txtAmountInWords2ndLine.Tag = "0";
                        this.txtAmountInWords2ndLine.BackColor = Color.Silver;
                    }
                    this.txtAmountInWords2ndLine.Invalidate();
                }

                else if (strTextBoxName == "CHEQUE_AMOUNT")
                {
                    this.txtChequeAmount.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));
                    this.txtChequeAmount.Width = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtWidth.Text) * Classes.CP.T_pMmToPixel)));

                    if (chkVisibility.Checked)
                    {
                        this.txtChequeAmount.Tag = "1";
                        this.txtChequeAmount.BackColor = Color.White;
                    }
                    else
                    {
                        this.txtChequeAmount.Tag = "0";
                        this.txtChequeAmount.BackColor = Color.Silver;
                    }
                    this.txtChequeAmount.Invalidate();
                }

                else if (strTextBoxName == "PAYER_NAME")
                {
                    this.txtPayerName.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));
                    this.txtPayerName.Width = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtWidth.Text) * Classes.CP.T_pMmToPixel)));
                    // For the payer name only the Tag changes; BackColor is left as it is, so a
                    // hidden payer box is not turned silver.
                    if (chkVisibility.Checked)
                    {
                        this.txtPayerName.Tag = "1";
                    }
                    else
                    {
                        this.txtPayerName.Tag = "0";
                    }
                    this.txtPayerName.Invalidate();
                }

                else if (strTextBoxName == "ACCOUNT_NO")
                {
                    // The account number box takes only a position; width and visibility inputs
                    // are not applied to it.
                    this.txtAccountNo.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));

                    this.txtAccountNo.Invalidate();
                }


                else if (strTextBoxName == "RUBBER_STAMP")
                {
                    // The rubber stamp box, like the account number, is only moved.
                    this.txtRubberStamp.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));
                    this.txtRubberStamp.Invalidate();
                }

                else if (strTextBoxName == "COMPANY_NAME")
                {
                    this.txtCompanyName.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));
                    this.txtCompanyName.Width = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtWidth.Text) * Classes.CP.T_pMmToPixel)));
                    // As with the payer name, visibility for the company name is kept in Tag
                    // alone, without a colour change.
                    if (chkVisibility.Checked)
                        this.txtCompanyName.Tag = "1";
                    else
                        this.txtCompanyName.Tag = "0";

                    this.txtCompanyName.Invalidate();
                }
                else if (strTextBoxName == "NOT OVER . . .")
                {
                    // The key must match including its spaces and dots.
                    this.txtNotOver.Location = new System.Drawing.Point(Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtLeft.Text) * Classes.CP.T_pMmToPixel))), Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(txtTop.Text) * Classes.CP.T_pMmToPixel)));
                    this.txtNotOver.Width = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(txtWidth.Text) * Classes.CP.T_pMmToPixel)));

                    if (chkVisibility.Checked)
                    {
                        this.txtNotOver.Tag = "1";
                        this.txtNotOver.BackColor = Color.White;
                    }
                    else
                    {
                        this.txtNotOver.Tag = "0";
                        this.txtNotOver.BackColor = Color.Silver;
                    }
                    this.txtNotOver.Invalidate();
                }

                // Runs after any matched branch: the resize handles are hidden and Refresh
                // repaints the form at once, unlike the queued Invalidate calls.
                ResizeControl.HideResizeBoxes();
                this.Refresh();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Only shows or clears an error icon; e.Cancel is never set, so focus can still leave a
        /// blank bank name. Text of spaces counts as blank because of Trim.
        /// </summary>
        private void cmbBank_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (cmbBank.Text.Trim() == "")
            {
                // Passing an empty string to SetError removes the icon once a name is entered.
                ErrProvider.SetError(cmbBank, "Bank Name - cannot be blank");
            }
            else ErrProvider.SetError(cmbBank, "");
        }

        /// <summary>
        /// Same rule as the bank name: whitespace-only counts as blank, and the message is shown
        /// without holding focus.
        /// </summary>
        private void txtChequeDesignIdentifier_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtChequeDesignIdentifier.Text.Trim() == "")
            {
                ErrProvider.SetError(txtChequeDesignIdentifier, "Cheque Design Identifier - cannot be blank");
            }
            else ErrProvider.SetError(txtChequeDesignIdentifier, "");
        }

        /// <summary>
        /// Prints a sample cheque for the design identified by lngSearchId. The print dialog
        /// appears only when output mode is "Direct Print" and the show-dialog setting is "Yes";
        /// choosing Cancel there returns before anything is written or printed.
        /// </summary>
        private void btnSamplePrint_Click(object sender, EventArgs e)
        {
            FormRpt.RptDialog ObjRpt=new FormRpt.RptDialog();

            if (Classes.CP.T_pMANAGE_OUTPUT == "Direct Print")
            {
                if (Classes.CP.T_pSHOW_PRINT_DIALOG == "Yes")
                {
                    if (ObjRpt.prntDialog.ShowDialog() == DialogResult.Cancel) return;
                }
            }
            
            // Insert_current_design_in_Temp_table runs before PrintSampleCheque, so it is always
            // called before the print call receives lngSearchId.
            Insert_current_design_in_Temp_table();
            this.Cursor = Cursors.WaitCursor;
            // Account number and rubber stamp each print only when the global setting is "Yes" and
            // the form checkbox is ticked; either one alone leaves the flag false.
            bool BlnAcNo = false;
            bool blnRbrStpDsgn = false;
            if (Classes.CP.T_pDisplayAccountNumber == "Yes")
            {
                if (this.chkAccountNumber.Checked) BlnAcNo = true;
            }
            if (Classes.CP.T_pDisplayRubberStamp == "Yes")
            {
                if (this.chkRubberStamp.Checked) blnRbrStpDsgn = true;
            }
            // The rubber stamp image path is the application's startup folder combined with
            // T_pDefaultRubberStamp, and its size comes from the global width and height settings.
            ObjRpt.PrintSampleCheque(lngSearchId,BlnAcNo,"",blnRbrStpDsgn,Path.Combine(Application.StartupPath, Classes.CP.T_pDefaultRubberStamp), Classes.CP.T_pRubberStampWidth, Classes.CP.T_pRubberStampHeight, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The tooltip text is set again on each mouse move over the button.
        /// </summary>
        private void btnChangeEffect_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTip.SetToolTip(btnChangeEffect, "Save the current change made");
        }

        private void btnSamplePrint_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTip.SetToolTip(btnSamplePrint, "Take out sample print of cheques");
        }

        /// <summary>
        /// The numeric field is first finished by NumericControl_Leave and only then applied to the
        /// selected box; the sender passed on is the text box, which btnChangeEffect_Click does not
        /// use.
        /// </summary>
        private void txtLeft_Leave(object sender, EventArgs e)
        {
            this.NumericControl_Leave(sender, e);
            this.btnChangeEffect_Click(sender, e);
        }

        private void txtTop_Leave(object sender, EventArgs e)
        {
            this.NumericControl_Leave(sender, e);
            this.btnChangeEffect_Click(sender, e);
        }

        private void txtWidth_Leave(object sender, EventArgs e)
        {
            this.NumericControl_Leave(sender, e);
            this.btnChangeEffect_Click(sender, e);
        }

        /// <summary>
        /// WinForms raises CheckedChanged whether Checked is changed by the user or by code, and
        /// either way the current inputs are applied to the selected box.
        /// </summary>
        private void chkVisibility_CheckedChanged(object sender, EventArgs e)
        {
            this.btnChangeEffect_Click(sender, e);
        }

        /// <summary>
        /// Ticking block pattern selects the date box with resize handles and shows the date as
        /// strDDMMYYYY; unticking selects the A/C payee box instead and shows strDD_MM_YYYY. In
        /// both cases the panel is refreshed before the handles are drawn.
        /// </summary>
        private void chkBlockPattern_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBlockPattern.Checked)
            {
                this.pnlDesigner.Refresh();
                this.ResizeControl.ResizeCtrl(this.txtPayeeDate, true);
                this.txtPayeeDate_Click(sender, e);
                this.txtPayeeDate.Text = this.strDDMMYYYY;
            }
            else
            {
                this.pnlDesigner.Refresh();
                this.ResizeControl.ResizeCtrl(this.txtAcPayeeOnly, true);
                this.txtAcPayeeOnly_Click(sender, e);
                this.txtPayeeDate.Text = this.strDD_MM_YYYY;
            }
        }

        /// <summary>
        /// Enter (character 13) is turned into a Tab so focus moves on; the key is then still
        /// passed to gTextBoxValidation with format "N,3,0", and any key it rejects is swallowed by
        /// setting Handled.
        /// </summary>
        void txtImageWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");

            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,3,0", this.txtImageWidth, ""))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An exact "0" is replaced by the default T_pImageWidth; an empty box or "00" is not. The
        /// background image is then reloaded from the scanned-image folder under the startup path
        /// and scaled to the current width and height.
        /// </summary>
        void txtImageWidth_Leave(object sender, EventArgs e)
        {
            if (this.txtImageWidth.Text == "0")
                this.txtImageWidth.Text = Convert.ToString(Classes.CP.T_pImageWidth);

            // The existence check trims T_pImagePath but the Bitmap constructor below uses the
            // untrimmed path, so a path with spaces at either end passes the check with its
            // trimmed form but is loaded with its spaces kept.
            if (cmnService.J_IsFileExist(Path.Combine(Path.Combine(Application.StartupPath, Classes.CP.T_pSCANNED_IMAGE_FOLDER), Classes.CP.T_pImagePath.Trim())))
            {
                Bitmap objBitmap = new Bitmap(Path.Combine(Path.Combine(Application.StartupPath, Classes.CP.T_pSCANNED_IMAGE_FOLDER), Classes.CP.T_pImagePath));
                pnlDesigner.BackgroundImage = ResizeImage(objBitmap, cmnService.J_ReturnDoubleValue(txtImageWidth.Text), cmnService.J_ReturnDoubleValue(txtImageHeight.Text));
            }
        }

        /// <summary>
        /// Same key handling as the image width: Enter moves focus and keys rejected by "N,3,0"
        /// validation are dropped.
        /// </summary>
        void txtImageHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");

            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,3,0", this.txtImageHeight, ""))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Mirrors the width handler: an exact "0" becomes T_pImageHeight, then the background is
        /// rebuilt from both current dimensions.
        /// </summary>
        void txtImageHeight_Leave(object sender, EventArgs e)
        {
            if (this.txtImageHeight.Text == "0")
                this.txtImageHeight.Text = Convert.ToString(Classes.CP.T_pImageHeight);

            if (cmnService.J_IsFileExist(Path.Combine(Path.Combine(Application.StartupPath, Classes.CP.T_pSCANNED_IMAGE_FOLDER), Classes.CP.T_pImagePath.Trim())))
            {
                Bitmap objBitmap = new Bitmap(Path.Combine(Path.Combine(Application.StartupPath, Classes.CP.T_pSCANNED_IMAGE_FOLDER), Classes.CP.T_pImagePath));
                pnlDesigner.BackgroundImage = ResizeImage(objBitmap, cmnService.J_ReturnDoubleValue(txtImageWidth.Text), cmnService.J_ReturnDoubleValue(txtImageHeight.Text));
            }
        }

        /// <summary>
        /// Opens the import template group and locks the rest of the form: button group and control
        /// panel are disabled, and each main button is disabled and greyed with LightGray. Nothing
        /// in this handler re-enables them.
        /// </summary>
        private void btnImportTemplate_Click(object sender, EventArgs e)
        {
            this.grpImportTemplate.Visible = true;
            this.grpButton.Enabled = false;
            this.pnlControls.Enabled = false;
            this.btnImportTemplate.Enabled = false;
            this.btnImportTemplate.BackColor = Color.LightGray;
            this.btnPlaceImage.Enabled = false;
            this.btnPlaceImage.BackColor = Color.LightGray;
            this.btnSamplePrint.Enabled = false;
            this.btnSamplePrint.BackColor = Color.LightGray;
            this.BtnSave.Enabled = false;
            this.BtnSave.BackColor = Color.LightGray;
            this.BtnCancel.Enabled = false;
            this.BtnCancel.BackColor = Color.LightGray;
            this.lblPleaseWait.Visible = false;

            // The design code box is cleared and given focus so the user can type the template
            // code straight away.
            txtChequeDesignCode.Text = "";
            txtChequeDesignCode.Select();
        }

        /// <summary>
        /// Starts a template import. Search, buttons and grid are disabled first; with an internet
        /// connection the user chooses automatic import from the web (Yes, location picker hidden,
        /// please-wait label shown) or manual import (No, location picker shown). Without a
        /// connection the manual picker is shown directly.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.grpSearchAll.Enabled = false;
                this.grpButton.Enabled = false;
                this.ViewGrid.Enabled = false;
                this.txtChequeDesignCode.Text = "";
                // The connectivity check is what decides whether the automatic-import question is
                // asked at all.
                if (this.ChequePrinting.T_CheckInternetConnectivty())
                {
                    if (cmnService.J_UserMessage("Do you want to Import the Cheque Designs from the web(Automatic Process)??\nClick <Yes> to proceed & <No> to do it manually.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.grpImportTemplate.Visible = true;
                        this.grpSelectSpecifiedLocation.Visible = false;
                        this.lblPleaseWait.Visible = true;
                    }
                    else
                    {
                        this.grpImportTemplate.Visible = true;
                        this.grpSelectSpecifiedLocation.Visible = true;
                    }
                }else
                {
                    this.grpImportTemplate.Visible = true;
                    this.grpSelectSpecifiedLocation.Visible = true;
                    
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user as its message; the controls disabled at the
                // start of the handler are not re-enabled here.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
