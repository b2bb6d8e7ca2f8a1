/*
 * Loads a cheque layout into the designer form, either downloaded from a web service by design
 * code or read from an XML design file, and handles the form's Save As, numeric-entry and reset
 * helpers. The download and import handlers each produce one design record and pass it to
 * ShowDesign. ShowDesign places every field text box, stores each field's visibility flag in its
 * Tag, sets the image size globals in CP, and writes the cheque picture as a JPEG into a freshly
 * emptied temp folder. ClearControls puts every field back at fixed default positions and clears
 * the image. The CP image path and size, strRestorePath and strSQL are shared with the rest of the
 * form, and ClearControls overwrites strSQL with its bank query.
 */
namespace ChequePrinting.FormMst
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.OleDb;
    using System.Windows.Forms;
    using ChequePrinting.Classes;
    using System.Drawing.Drawing2D;
    using System.Drawing;
    using System.IO;
	public partial class MstChequeDesign : ChequePrinting.FormGen.GenForm 
	{
        /// <summary>
        /// Downloads a design by the code typed in txtChequeDesignCode and shows it; every failure,
        /// including a web service exception, ends in a message and leaves the current layout
        /// unchanged.
        /// </summary>
        private void btnDownload_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (txtChequeDesignCode.Text.Trim() == "")
                {
                    cmnService.J_UserMessage("Enter Design Code");
                    return;
                }


                // Checked before the service proxy is created, so an offline machine gets a plain
                // message rather than a web exception.
                if (!ChequePrinting.T_CheckInternetConnectivty())
                {
                    cmnService.J_UserMessage("Internet Connection is absent");
                    return;
                }


                WbSrvcVeldaRa.ServiceRegistration objServiceRegistration = new 
                    global::ChequePrinting.WbSrvcVeldaRa.ServiceRegistration();

                // Refresh repaints the wait label now, because the service call below blocks the
                // UI thread until it returns.
                this.Cursor = Cursors.WaitCursor;
                lblPleaseWait.Visible = true;
                this.Refresh();

                // j and key describe the installed version to the service. For a version type that
                // is neither Demo nor Trial, key stays empty and j stays 0.
                int j = 0;
                bool b = false;
                String key = "";
                if (CP.T_pVersionType == (int)J_Var.J_Enum_VersionType.Demo)
                {
                    // Demo installs send the Serial_No value stored under the company and project
                    // registry key.
                    key = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + J_Var.J_pProjectName, "Serial_No");
                }
                else if (CP.T_pVersionType == (int)J_Var.J_Enum_VersionType.Trial)
                {
                    // Trial installs read from a separate subkey, the project name with "(Trial)"
                    // appended, and take the value named by the activation code member.
                    String xCompanyName = J_Var.J_pProjectName + "(Trial)";
                    key = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + xCompanyName, T_RegistrationInfo.Activ_Code.ToString());
                    j = 1; // To Indicat the demo version
                }

                // b reports whether the code was accepted. The returned design is used only when b
                // is true.
                WbSrvcVeldaRa.VeldaraDesign xdataDesign = objServiceRegistration.ChequeDesignDetails(txtChequeDesignCode.Text.Trim(), key,
                    j, CP.T_pCountryVersionType, out b);

                // A rejected code undoes the busy state before the message, and focus goes back to
                // the code box for a retry.
                if (!b)
                {
                    this.Cursor = Cursors.Default;
                    lblPleaseWait.Visible = false;
                    this.Refresh();
                    cmnService.J_UserMessage("Invalid Design Code");
                    txtChequeDesignCode.Select();
                    return;
                }
                
                ShowDesign(xdataDesign);

                this.Cursor = Cursors.Default;

            }
            catch (Exception Ex)
            {
                // The cursor and label are reset here too, so an exception thrown at any step
                // after the busy state was set does not leave the form looking busy.
                this.Cursor = Cursors.Default;
                lblPleaseWait.Visible = false;
                this.Refresh();
                cmnService.J_UserMessage(Ex.Message);
            }
        }

        // Shows a design, received from the web or read from a design file, on the panel field by
        // field, then closes the import group.
        private void ShowDesign(WbSrvcVeldaRa.VeldaraDesign xdataDesign)
        {
            // Each position value goes through Convert.ToString and then J_ReturnInt32Value, so
            // the same parsing applies whatever type the record's member has. The account payee
            // box gets a position only, and its width stays as it was.
            txtAcPayeeOnly.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.ACCOUNT_PAYEE_LEFT)),
                cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.ACCOUNT_PAYEE_TOP)));
            // Tag holds the visibility flag as a string here, whereas ClearControls stores
            // integers 1 and 0, so code that reads Tag sees either form.
            txtAcPayeeOnly.Tag = Convert.ToString(xdataDesign.ACCOUNT_PAYEE_VISIBILE);
            // Only the flag "1" counts as visible, shown as a white background. Any other value,
            // including an empty one, shows silver.
            if (Convert.ToString(xdataDesign.ACCOUNT_PAYEE_VISIBILE) == "1")
                txtAcPayeeOnly.BackColor = Color.White;
            else
                txtAcPayeeOnly.BackColor = Color.Silver;
            // Invalidate makes the box repaint with its new colour and position.
            txtAcPayeeOnly.Invalidate();

            txtPayeeDate.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.DATE_LEFT)),
                cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.DATE_TOP)));
            txtPayeeDate.Width = cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.DATE_WIDTH));
            txtPayeeDate.Tag = Convert.ToString(xdataDesign.DATE_VISIBILE);
            if (Convert.ToString(xdataDesign.DATE_VISIBILE) == "1")
                txtPayeeDate.BackColor = Color.White;
            else
                txtPayeeDate.BackColor = Color.Silver;
            txtPayeeDate.Invalidate();

            txtPayeeName1stLine.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.PAYEE_LINE1_LEFT)),
                cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.PAYEE_LINE1_TOP)));
            txtPayeeName1stLine.Width = cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.PAYEE_LINE1_WIDTH));
            txtPayeeName1stLine.Tag = Convert.ToString(xdataDesign.PAYEE_LINE1_VISIBILE);
            if (Convert.ToString(xdataDesign.PAYEE_LINE1_VISIBILE) == "1")
                txtPayeeName1stLine.BackColor = Color.White;
            else
                txtPayeeName1stLine.BackColor = Color.Silver;
            txtPayeeName1stLine.Invalidate();

            txtPayeeName2ndLine.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.PAYEE_LINE2_LEFT)),
                cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.PAYEE_LINE2_TOP)));
            txtPayeeName2ndLine.Width = cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.PAYEE_LINE2_WIDTH));
            txtPayeeName2ndLine.Tag = Convert.ToString(xdataDesign.PAYEE_LINE2_VISIBILE);
            if (Convert.ToString(xdataDesign.PAYEE_LINE2_VISIBILE) == "1")
                txtPayeeName2ndLine.BackColor = Color.White;
            else
                txtPayeeName2ndLine.BackColor = Color.Silver;
            txtPayeeName2ndLine.Invalidate();

            txtAmountInWords1stLine.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.INWORDS1_LEFT)),
                cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.INWORDS1_TOP)));
            txtAmountInWords1stLine.Width = cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.INWORDS1_WIDTH));
            txtAmountInWords1stLine.Tag = Convert.ToString(xdataDesign.INWORDS1_VISIBILE);
            if (Convert.ToString(xdataDesign.INWORDS1_VISIBILE) == "1")
                txtAmountInWords1stLine.BackColor = Color.White;
            else
                txtAmountInWords1stLine.BackColor = Color.Silver;
            txtAmountInWords1stLine.Invalidate();

            txtAmountInWords2ndLine.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.INWORDS2_LEFT)),
                cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.INWORDS2_TOP)));
            txtAmountInWords2ndLine.Width = cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.INWORDS2_WIDTH));
            txtAmountInWords2ndLine.Tag = Convert.ToString(xdataDesign.INWORDS2_VISIBILE);
            if (Convert.ToString(xdataDesign.INWORDS2_VISIBILE) == "1")
                txtAmountInWords2ndLine.BackColor = Color.White;
            else
                txtAmountInWords2ndLine.BackColor = Color.Silver;
            txtAmountInWords2ndLine.Invalidate();

            txtChequeAmount.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.AMOUNT_LEFT)),
                cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.AMOUNT_TOP)));
            txtChequeAmount.Width = cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.AMOUNT_WIDTH));
            txtChequeAmount.Tag = Convert.ToString(xdataDesign.AMOUNT_VISIBILE);
            if (Convert.ToString(xdataDesign.AMOUNT_VISIBILE) == "1")
                txtChequeAmount.BackColor = Color.White;
            else
                txtChequeAmount.BackColor = Color.Silver;
            txtChequeAmount.Invalidate();

            txtCompanyName.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.COMPANY_NAME_LEFT)),
                cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.COMPANY_NAME_TOP)));
            // The company name, account number and payer name boxes take a visibility Tag but no
            // background colour from the design.
            txtCompanyName.Width = cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.COMPANY_NAME_WIDTH));
            txtCompanyName.Tag = Convert.ToString(xdataDesign.COMPANY_NAME_VISIBILE);
            txtCompanyName.Invalidate();

            txtNotOver.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.NOT_OVER_LEFT)),
                cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.NOT_OVER_TOP)));
            txtNotOver.Width = cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.NOT_OVER_WIDTH));
            txtNotOver.Tag = Convert.ToString(xdataDesign.NOT_OVER_VISIBILE);
            if (Convert.ToString(xdataDesign.NOT_OVER_VISIBILE) == "1")
                txtNotOver.BackColor = Color.White;
            else
                txtNotOver.BackColor = Color.Silver;
            txtNotOver.Invalidate();
            
            txtAccountNo.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.ACCOUNT_NO_LEFT)),
                cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.ACCOUNT_NO_TOP)));
            txtAccountNo.Width = cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.ACCOUNT_NO_WIDTH));
            txtAccountNo.Tag = Convert.ToString(xdataDesign.ACCOUNT_NO_VISIBILE);
            txtAccountNo.Invalidate();

            txtPayerName.Location = new Point(cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.RESPONSIBLE_PERSON_LEFT)),
                cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.RESPONSIBLE_PERSON_TOP)));
            txtPayerName.Width = cmnService.J_ReturnInt32Value(Convert.ToString(xdataDesign.RESPONSIBLE_PERSON_WIDTH));
            txtPayerName.Tag = Convert.ToString(xdataDesign.RESPONSIBLE_PERSON_VISIBILE);
            txtPayerName.Invalidate();

            //Show Fixed Font of 'DD-MM-YYYY'
            if (Convert.ToString(xdataDesign.BLOCK_PATTERN) == "1")
            {
                // The date box shows one of two fixed sample strings, and the checkbox mirrors the
                // same flag so the choice is kept when the design is saved.
                txtPayeeDate.Text = strDDMMYYYY;
                chkBlockPattern.Checked = true;
            }
            else
            {
                txtPayeeDate.Text = strDD_MM_YYYY;
                chkBlockPattern.Checked = false;
            }

            if (Convert.ToString(xdataDesign.FORMAT_OBSOLETE) == "1")
                chkFormatObsolete.Checked = true;
            else
                chkFormatObsolete.Checked = false;

            // Cleared before the picture is handled, so a design with no picture leaves no image
            // path from an earlier design behind.
            CP.T_pImagePath = "";
            
            string strImageName = Convert.ToString(xdataDesign.IMAGE_PATH);
            // The size goes to the text boxes first and is then parsed back from them into the CP
            // globals used when the cheque is printed.
            txtImageHeight.Text = Convert.ToString(xdataDesign.IMAGE_HEIGHT);
            txtImageWidth.Text  = Convert.ToString(xdataDesign.IMAGE_WIDTH);

            //Set the Image Size for generating Cheque report
            CP.T_pImageHeight = cmnService.J_ReturnDoubleValue(txtImageHeight.Text);
            CP.T_pImageWidth = cmnService.J_ReturnDoubleValue(txtImageWidth.Text);
        	
            if (xdataDesign.PICTURE != null)
            {
                // The picture bytes are scaled to the design's width and height for the panel
                // background. The stream is decoded again below for the saved file.
                MemoryStream ImageStream = new MemoryStream(xdataDesign.PICTURE);
                pnlDesigner.BackgroundImage = ResizeImage(System.Drawing.Image.FromStream(ImageStream),
                    CP.T_pImageWidth, CP.T_pImageHeight);

                string strTempFolder = System.IO.Path.Combine(Application.StartupPath, CP.T_pTMP_FOLDER);
                // The root gets exactly one trailing separator so the prefix test cannot match a
                // sibling folder. With a temp folder C:\App\Tmp the root is C:\App\Tmp\, so
                // C:\App\Tmp2\a.jpg fails the test while C:\App\Tmp\a.jpg passes.
                string strTempRoot = System.IO.Path.GetFullPath(strTempFolder).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)
                    + System.IO.Path.DirectorySeparatorChar;
                // The image name comes from the design received. The combined full path must
                // resolve inside the temp root, otherwise the import stops before any file
                // or folder is touched.
                string strImageFile = System.IO.Path.GetFullPath(System.IO.Path.Combine(strTempFolder, strImageName));
                // An image name such as ..\a.jpg resolves outside the root, and the throw goes to
                // the caller's catch, which shows the message.
                if (!strImageFile.StartsWith(strTempRoot, StringComparison.OrdinalIgnoreCase))
                    throw new InvalidDataException("Invalid image name");

                // The whole temp folder is deleted and recreated, so files left by earlier imports
                // are removed and only this design's image remains.
                if (System.IO.Directory.Exists(strTempFolder))
                    System.IO.Directory.Delete(strTempFolder, true);
                System.IO.Directory.CreateDirectory(strTempFolder);

                System.Drawing.Image dstImage = System.Drawing.Image.FromStream(ImageStream);
                
                dstImage.Save(strImageFile, System.Drawing.Imaging.ImageFormat.Jpeg);  //Other type not is accepted by Crystal Report - So converted to JPG
                // The saved path is kept both globally for printing and in strRestorePath, which
                // ClearControls empties.
                CP.T_pImagePath = strImageFile;

                strRestorePath = CP.T_pImagePath;
            }

            // The close handler runs once all fields are loaded.
            btnClose_Click(this, EventArgs.Empty);
        }

        private void btnDownload_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ToolTip.SetToolTip(this.btnDownload, "Click to download Design Code from the web");
        }

        /// <summary>
        /// Here txtChequeDesignCode holds a file path, not a design code. The checks run in order
        /// and the first failure stops the import, with focus moved to the download button.
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            if (txtChequeDesignCode.Text.Trim() == "")
            {
                cmnService.J_UserMessage("No file has been selected");
                btnDownload.Select();
            }
            else if (Path.GetExtension(txtChequeDesignCode.Text).ToUpper() != ".XML")
            {
                cmnService.J_UserMessage("Selected file should be a XML file");
                btnDownload.Select();
            }
            else if (!cmnService.J_IsFileExist(txtChequeDesignCode.Text))
            {
                cmnService.J_UserMessage("Selected XML file not found");
                btnDownload.Select();
            }
            else if (cmnService.J_IsProcessOpen(txtChequeDesignCode.Text))
            {
                cmnService.J_UserMessage("Selected file is open");
                btnDownload.Select();
            }
            else
            {
                // A design file is a VeldaraDesign record saved as XML; one that is not is
                // reported and changes nothing.
                try
                {
                    WbSrvcVeldaRa.VeldaraDesign xdataDesign;
                    // The using block closes the file once it is deserialized, before ShowDesign
                    // starts writing the temp image.
                    using (FileStream fsDesign = File.OpenRead(txtChequeDesignCode.Text))
                        xdataDesign = (WbSrvcVeldaRa.VeldaraDesign)new System.Xml.Serialization.XmlSerializer(
                            typeof(WbSrvcVeldaRa.VeldaraDesign)).Deserialize(fsDesign);
                    ShowDesign(xdataDesign);
                }
                catch (Exception Ex)
                {
                    cmnService.J_UserMessage(Ex.Message);
                }
            }
        }

        private void btnImportTemplate_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ToolTip.SetToolTip(this.btnImportTemplate, "Import the Cheque Design Template from web");
        }

        /// <summary>
        /// Opens the design search page for India or Emirates country versions. Any other country
        /// version does nothing.
        /// </summary>
        private void lnkClickHere_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (CP.T_pCountryVersionType == (int)J_Var.J_Enum_CountryVersionType.India)
                System.Diagnostics.Process.Start("http://design-portal.example/ChequeSearch.aspx");
            else if (CP.T_pCountryVersionType == (int)J_Var.J_Enum_CountryVersionType.Emirates)
                System.Diagnostics.Process.Start("http://design-portal-ae.example/ChequeSearch.aspx");
        }

        /// <summary>
        /// Saves the current layout under a new identifier. An identifier that already exists in
        /// MST_CHEQUE_DESIGN is rejected and Save is disabled until a new one is typed.
        /// </summary>
        private void btnSaveAs_Click(object sender, System.EventArgs e)
        {
            // The identifier is embedded in the condition text after passing through
            // J_ReplaceQuote.
            if (dmlService.J_IsRecordExist("MST_CHEQUE_DESIGN", " CHEQUE_DESIGN_IDENTIFIER = '" +
                cmnService.J_ReplaceQuote(txtChequeDesignIdentifier.Text) + "'"))
            {
                cmnService.J_UserMessage("Enter the Cheque Design Identifier you want to Save As");
                txtChequeDesignIdentifier.Text = "";
                txtChequeDesignIdentifier.Select();
                this.BtnSave.Enabled = false;
                this.BtnSave.BackColor = Color.LightGray;
                return;
            }

            // The mode label reads Add Mode before the blank check and before
            // Insert_Update_Delete_Data runs.
            lblMode.Text = "Add Mode";

            if (txtChequeDesignIdentifier.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Cheque Design Identifier - cannot be blank");
                txtChequeDesignIdentifier.Select();
            }
            else
            {
                Insert_Update_Delete_Data();

                // ClearControls overwrites strSQL with its bank query, so the grid query is built
                // only after it returns.
                ClearControls();

                // strQuery is concatenated directly with "ORDER BY", so it must end with
                // whitespace for the SQL to be valid.
                strSQL = strQuery + "ORDER BY " + strOrderBy;
                // The previous grid dataset is emptied before the reload replaces it. A null
                // result from the reload returns here, before the view mode steps below.
                if (dsetGridClone != null)
                    dsetGridClone.Clear();
                dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);
                if (dsetGridClone == null) return;

                lblMode.Text = "View Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblSearchMode.Text = "Step 1 of 2";
                ViewGrid.Visible = true;
                ControlVisible(false);

                // Puts the grid's current row on the record with id lngSearchId.
                dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DESIGN_ID", lngSearchId);
            }

        }

        /// <summary>
        /// The rubber stamp box is shown only while its checkbox is ticked.
        /// </summary>
        private void chkRubberStamp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkRubberStamp.Checked)
                txtRubberStamp.Visible = true;
            else
                txtRubberStamp.Visible = false;
        }

        /// <summary>
        /// The account number box is shown only while its checkbox is ticked.
        /// </summary>
        private void chkAccountNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkAccountNumber.Checked)
                txtAccountNo.Visible = true;
            else
                txtAccountNo.Visible = false;
        }

        /// <summary>
        /// Enter (character 13) moves focus on by sending Tab. Every key, Enter included, is then
        /// checked against the spec "N,MaxLength,0", so MaxLength 5 gives "N,5,0", and a key that
        /// fails is dropped by setting Handled.
        /// </summary>
        private void NumericControl_KeyPress(System.Object sender,System.Windows.Forms.KeyPressEventArgs e, int MaxLength)
		{
			TextBox txtTemp = (TextBox) sender;
			if (System.Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if (!mainVB.gTextBoxValidation(System.Convert.ToInt16(e.KeyChar),
				"N," + MaxLength + ",0",txtTemp,""))
				e.Handled = true;
		}

        /// <summary>
        /// Empty text or a lone "." becomes "0.00" first so the conversion has a number to parse.
        /// Then the value is shown with two decimals, so 12.5 becomes "12.50".
        /// </summary>
        private void NumericCurrencyControl_Leave(object sender, System.EventArgs e)
        {
            TextBox txtTemp = (TextBox)sender;
            if (txtTemp.Text == "." || txtTemp.Text == "") txtTemp.Text = "0.00";
            txtTemp.Text = string.Format("{0:0.00}", System.Convert.ToDouble(cmnService.J_NumericData(txtTemp)));
        }

        /// <summary>
        /// Only empty text is replaced, with "0". Any other text is left as typed.
        /// </summary>
        private void NumericControl_Leave(System.Object sender,System.EventArgs e)
        {
            TextBox txtTemp = (TextBox)sender;
            if (txtTemp.Text == "")
                txtTemp.Text = "0";
        }

        /// <summary>
        /// Shows or hides the whole control panel as one unit.
        /// </summary>
        private void ControlVisible(bool bVisible)
        {
            pnlControls.Visible = bVisible;
        }

        /// <summary>
        /// Returns the form to a blank new-design state. The order of resets matters only for the
        /// shared strSQL field, which is left holding the bank query.
        /// </summary>
        private void ClearControls()
        {
            ErrProvider.Clear();

            // Emptied so no image path from an earlier import is kept.
            strRestorePath = "";

            txtSearchAll.Text = CP.T_pSearchAllText;
            txtSearchAll.ForeColor = Color.Silver;
            txtSearchAll.BackColor = Color.AliceBlue;

            txtChequeDesignIdentifier.Text = "";
            
            strSQL = "SELECT BANK_ID,       BANK_NAME FROM   MST_BANK ORDER BY BANK_NAME "; 
            // The bank combo is refilled from MST_BANK, sorted by name, on each reset.
            dmlService.J_PopulateComboBox(strSQL,ref cmbBank, J_ComboBoxSelectedIndex.YES);

            chkBlockPattern.Visible = false;

            // The position editor shows zeros and no field is selected, so the change button stays
            // disabled until a field is chosen.
            txtLeft.Text = "0";
            txtTop.Text = "0";
            txtWidth.Text = "0";
            strTextBoxName = "";
            chkVisibility.Checked = false;
            btnChangeEffect.Enabled = false;
            btnChangeEffect.BackColor = Color.LightGray;


            //Dynamic Component should reset to their Initial Position, as they are transferred through Temp File
            //which may have value of their last position
            txtAcPayeeOnly.Location = new Point(47, 24);
            // Defaults mark account payee, date, both payee lines' first line, both
            // amount-in-words lines and the amount as visible (1), and the second payee line,
            // company name, account number and payer name as hidden (0).
            txtAcPayeeOnly.Tag = 1;
            txtAcPayeeOnly.Invalidate();

            txtPayeeDate.Location = new Point(612, 37);
            txtPayeeDate.Width = 100;
            txtPayeeDate.Tag = 1;
            txtPayeeDate.Invalidate();
            // The date box goes back to the separated sample; chkBlockPattern is hidden above.
            txtPayeeDate.Text = strDD_MM_YYYY;



            txtPayeeName1stLine.Location = new Point(87, 65);
            txtPayeeName1stLine.Width = 469;
            txtPayeeName1stLine.Tag = 1;
            txtPayeeName1stLine.Invalidate();

            txtPayeeName2ndLine.Location = new Point(40, 91);
            txtPayeeName2ndLine.Width = 469;
            txtPayeeName2ndLine.Tag = 0;
            txtPayeeName2ndLine.Invalidate();

            txtAmountInWords1stLine.Location = new Point(192, 126);
            txtAmountInWords1stLine.Width = 469;
            txtAmountInWords1stLine.Tag = 1;
            txtAmountInWords1stLine.Invalidate();

            txtAmountInWords2ndLine.Location = new Point(40, 152);
            txtAmountInWords2ndLine.Width = 469;
            txtAmountInWords2ndLine.Tag = 1;
            txtAmountInWords2ndLine.Invalidate();

            txtChequeAmount.Location = new Point(611, 171);
            txtChequeAmount.Width = 100;
            txtChequeAmount.Tag = 1;
            txtChequeAmount.Invalidate();
            
            txtCompanyName.Location = new Point(261, 215);
            txtCompanyName.Width = 143;
            txtCompanyName.Tag = 0;
            txtCompanyName.Invalidate();

            txtAccountNo.Location = new Point(40, 188);
            txtAccountNo.Width = 143;
            txtAccountNo.Tag = 0;
            txtAccountNo.Invalidate();

            txtNotOver.Location = new Point(40, 215);
            txtNotOver.Width = 143;
            txtNotOver.Invalidate();

            // The not-over box takes its text from the configured label and currency, and it is
            // visible only when the setting is exactly "Yes".
            txtNotOver.Text = CP.T_pDisplayNotOverText + " " +  CP.T_pDisplayNotOverCurrency;

            if (CP.T_pDisplayNotOver == "Yes")
                txtNotOver.Tag = 1;
            else
                txtNotOver.Tag = 0;

            txtPayerName.Location = new Point(535, 215);
            txtPayerName.Width = 143;
            txtPayerName.Tag = 0;
            txtPayerName.Invalidate();

            chkFormatObsolete.Checked = false;

            //Image Width
            txtImageHeight.Text = Convert.ToString(CP.T_pImageHeight);
            txtImageWidth.Text  = Convert.ToString(CP.T_pImageWidth);

            pnlDesigner.BackgroundImage = null;

            chkAccountNumber.Checked = false;
            chkRubberStamp.Checked = false;

            // Clearing the panel background and the image path means the next save carries no
            // picture unless one is loaded again.
            CP.T_pImagePath = "";

            // Save As stays disabled, greyed out, until something enables it again.
            btnSaveAs.Enabled = false;
            btnSaveAs.BackColor = Color.LightGray;
        }
    }
}
