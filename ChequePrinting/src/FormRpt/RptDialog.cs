/*
 * Handles the input-control events of a shared report dialog, branching most handlers on the
 * global report index J_Var.J_pReportEnumIndex so one set of controls can serve several reports.
 * Depending on the active report, combo and radio-button changes lock or unlock chkBox11 and
 * chkBox2, switch between date groups, enable option groups, reload the description grid, or
 * rebuild the account list in cmbCombo3 from an SQL query. Several inputs treat Enter as Tab to
 * move focus forward. The selected-count label opens a modal viewer of the chosen grid items.
 */
using System;
using System.Windows.Forms;
using ChequePrinting;
using ChequePrinting.Classes;

namespace ChequePrinting.FormRpt
{
	public partial class RptDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reacts to a change in cmbCombo2 according to the active report. For the payee-wise
		/// register it reloads the description grid. For the uncleared, month-wise and remarks-wise
		/// reports, any entry past index 0 unchecks and disables chkBox11, while index 0 only
		/// re-enables it and leaves its checked state as it was.
		/// </summary>
		private void cmbCombo2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
      
			switch(J_Var.J_pReportEnumIndex)
			{
				case (int)J_Reports.PayeeWiseChequeIssueRegister:
					
					// A false return from LOADgrdvDescription ends the handler here, so the
					// select/deselect handler below is not run after a failed load.
					if (!LOADgrdvDescription(J_Reports.PayeeWiseChequeIssueRegister))
						return;

					// Runs the select/deselect checkbox handler directly once the grid has been
					// reloaded, passing along this event's sender and arguments.
					chkSelectDeselect_CheckedChanged(sender, e);

					break;

				case (int)J_Reports.UnclearedCheque:

					// Unchecks chkBox11 before disabling it, so a value ticked earlier cannot stay
					// set while the user is unable to change it.
					if (cmbCombo2.SelectedIndex > 0)
					{					
						chkBox11.Checked   = false;
						chkBox11.Enabled   = false;					
					}
					else
						chkBox11.Enabled   = true;
			
					break;
				
				case (int)J_Reports.MonthWiseStatus:

                    if (cmbCombo2.SelectedIndex > 0)
					{					
						chkBox11.Checked   = false;
						chkBox11.Enabled   = false;
					}
					else
						chkBox11.Enabled   = true;
					
					break;
				
				case (int)J_Reports.RemarksWiseStatus:

                    if (cmbCombo2.SelectedIndex > 0)

					{					
						chkBox11.Checked   = false;
						chkBox11.Enabled   = false;
					}
					else
						chkBox11.Enabled   = true;
					
					break;
				
				case (int)J_Reports.BounceChequeRegister:

                    // Builds the account list for the bounce register. It selects distinct
                    // accounts joined through cheque book header and detail rows to bank, company
                    // and payee, so only accounts with at least one detail row tied to a payee
                    // appear. CP.T_pACCOUNT_STRING follows a comma, so it must be a valid
                    // select-list expression. The WHERE text ends in a space, which lets the
                    // filters below be appended.
                    strSQL = "SELECT DISTINCT " +
                             "MST_ACCOUNT.ACCOUNT_ID,       " +
                             CP.T_pACCOUNT_STRING + 
                             " FROM   TRN_CHEQUE_BOOK_HEADER,       " +
                             		"TRN_CHEQUE_BOOK_DETAIL,       " +
                                    "MST_ACCOUNT,       " +
                                    "MST_COMPANY,       " +
                                    "MST_BANK,       " +
                                    "MST_PAYEE " +
                             "WHERE  TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID " +
                             "AND    MST_ACCOUNT.BANK_ID               = MST_BANK.BANK_ID " +
                             "AND    MST_ACCOUNT.COMPANY_ID            = MST_COMPANY.COMPANY_ID " +
                             "AND    TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID " +
                             "AND    TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID ";
                                         
                    // With a company chosen, the query filters on that entry's item data. It adds
                    // a payee-group filter only if cmbCombo1 also has a selection past index 0.
                    // For example, item data 5 and 3 append "AND MST_ACCOUNT.COMPANY_ID = 5 AND
                    // MST_PAYEE.PAYEE_GROUP_ID = 3". With no company chosen, "AND 1=2" makes the
                    // query return no rows, which leaves cmbCombo3 with nothing to list.
                    if (cmbCombo2.SelectedIndex > 0)
					{
						strSQL = strSQL +  "AND MST_ACCOUNT.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex);
						if (cmbCombo1.SelectedIndex > 0)
							strSQL = strSQL +  " AND MST_PAYEE.PAYEE_GROUP_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex);
					}	
					else
						strSQL = strSQL + "AND 1=2";
	
                    // cmbCombo3 is passed by ref so the data service can fill it from the query
                    // result.
                    dmlService.J_PopulateComboBox(strSQL, ref cmbCombo3);					
				
					break;				
			}
		}
		
        private void cmbCombo2_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            // Character code 13 is carriage return, so pressing Enter sends a Tab and moves focus
            // to the next control in tab order; the other KeyPress handlers that check for 13 work
            // the same way.
            if (System.Convert.ToInt32(e.KeyChar) == 13)
				SendKeys.Send("{tab}");
		}
		
        private void cmbCombo2_Leave(System.Object sender, System.EventArgs e)
		{
		}
		
        private void cmbCombo3_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            switch(J_Var.J_pReportEnumIndex)
            {
            }
		}

        private void cmbCombo4_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
            }
        }
				
        private void cmbCombo3_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (System.Convert.ToInt32(e.KeyChar) == 13)			
				SendKeys.Send("{tab}");
		}
		
        private void cmbCombo3_Leave(System.Object sender, System.EventArgs e)
		{
		}
		
        private void txtTextBox1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (System.Convert.ToInt32(e.KeyChar) == 13)			
				SendKeys.Send("{tab}");
		}
		
        private void txtTextBox1_Leave(System.Object sender, System.EventArgs e)
		{
		}
		
        private void chkBox_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			switch(J_Var.J_pReportEnumIndex)
			{
			}
		}
		
        private void mskDate_TextChanged(System.Object sender, System.EventArgs e)
		{	
			switch(J_Var.J_pReportEnumIndex)
			{				
			}
		}
				
		/// <summary>
		/// For the four-column cash book, rbnSort1_1 shows the as-on-date group and hides the
		/// from-to group. Any other checked state reverses this, so this handler leaves exactly one
		/// of the two date groups visible.
		/// </summary>
		private void rbnSort1_123_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			switch(J_Var.J_pReportEnumIndex)
			{
				case (int)J_Reports.CashBook_FourColumn:

                    if (rbnSort1_1.Checked)
                    {
                        grpAsOnDate.Visible = true;
                        grpFromToDate.Visible = false;
                    }
                    else
                    {
                        grpAsOnDate.Visible = false;
                        grpFromToDate.Visible = true;
                    }

                    break;
			}
		}

        /// <summary>
        /// For the detailed cash book, rbnSort1 clears and locks chkBox11 and rbnSort2 unlocks it.
        /// If neither radio button is checked, nothing changes.
        /// </summary>
        private void rbnSort12345_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			switch(J_Var.J_pReportEnumIndex)
			{
				case (int)J_Reports.CashBook_Detailed:					
				
					if (rbnSort1.Checked ==  true)
					{
						chkBox11.Checked = false;
						chkBox11.Enabled   = false;
					}					
					else
						if (rbnSort2.Checked ==  true)
						{							
							chkBox11.Enabled   = true;
						}					
				
					break;

				// For the cheque issue register, rbnSort2 disables all four option groups and
				// forces rbnSort2_1 on, so the disabled grpSort2 holds a fixed choice. rbnSort1
				// re-enables the groups but keeps whatever option is then selected.
				case (int)J_Reports.ChequeIssueRegister:					
				
					if (rbnSort1.Checked ==  true)
					{
						grpCheckBox.Enabled  = true;
						grpSort1.Enabled     = true;
						grpCheckBox2.Enabled = true;
						grpSort2.Enabled     = true;
					}
					else
                        if (rbnSort2.Checked ==  true)
						{					
							grpCheckBox.Enabled  = false;
							grpSort1.Enabled     = false;
							grpCheckBox2.Enabled = false;
							grpSort2.Enabled     = false;
							rbnSort2_1.Checked   = true;
						}				
				
					break;

				// Works like the issue-register case but touches only three groups: grpSort2 keeps
				// its state and no option is forced.
				case (int)J_Reports.ListOfPostDatedCheques:	

                    if (rbnSort1.Checked == true)
                    {
                        grpCheckBox.Enabled  = true;
                        grpSort1.Enabled     = true;
                        grpCheckBox2.Enabled = true;
                    }
                    else
                        if (rbnSort2.Checked == true)
                        {
                            grpCheckBox.Enabled  = false;
                            grpSort1.Enabled     = false;
                            grpCheckBox2.Enabled = false;
                        }
				
					break;

				// These four reports share one rule: rbnSort2 clears and disables chkBox2, and
				// rbnSort1 re-enables it without ticking it.
				case (int)J_Reports.UnclearedCheque:
				case (int)J_Reports.BounceChequeRegister:
                case (int)J_Reports.MonthWiseStatus:
                case (int)J_Reports.RemarksWiseStatus:

                    if (rbnSort1.Checked == true)
                    {
                        chkBox2.Enabled   = true;
                    }
                    else
                        if (rbnSort2.Checked == true)
                        {
                            chkBox2.Checked   = false;
                            chkBox2.Enabled   = false;
                        }
					break;			
			}
		}
				
        private void clbListBox1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            switch(J_Var.J_pReportEnumIndex)
            {
            }
		}
		
        private void clbListBox2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            switch(J_Var.J_pReportEnumIndex)
            {
            }
		}

        private void cmbComparisonCombo1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (System.Convert.ToInt32(e.KeyChar) == 13)			
				SendKeys.Send("{tab}");
		}

        private void cmbComparisonCombo1_Leave(System.Object sender, System.EventArgs e)
        {
        }
		
        private void cmbComparisonCombo1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            switch(J_Var.J_pReportEnumIndex)
            {
			}
		}
				
        private void cmbComparisonCombo2_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (System.Convert.ToInt32(e.KeyChar) == 13)			
				SendKeys.Send("{tab}");
		}
		
        private void cmbComparisonCombo2_Leave(System.Object sender, System.EventArgs e)
        {
            // A null SelectedItem on leaving means the typed text matched no list entry. The
            // handler then shows a message quoting that text and puts focus back on the combo.
            if (cmbComparisonCombo2.SelectedItem == null)
            {
                cmnService.J_UserMessage("Data does not exist : " + cmbComparisonCombo2.Text);
                cmbComparisonCombo2.Focus();
            }
        }
		
        private void cmbComparisonCombo2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            switch(J_Var.J_pReportEnumIndex)
            {
            }
		}
		
        private void cmbComparisonCombo3_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (System.Convert.ToInt32(e.KeyChar) == 13)			
				SendKeys.Send("{tab}");
		}
		
        private void cmbComparisonCombo3_Leave(System.Object sender, System.EventArgs e)
        {
        }
		
        private void cmbComparisonCombo3_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            switch(J_Var.J_pReportEnumIndex)
            {
            }
		}
		
        private void txtComparisonTextBox2_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            switch(J_Var.J_pReportEnumIndex)
            {
			}			
		}

        private void txtComparisonTextBox1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            switch(J_Var.J_pReportEnumIndex)
            {
			}						
		}
		
		private void txtComparisonTextBox3_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            switch(J_Var.J_pReportEnumIndex)
            {
            }						
		}
						
		private void lblSelected_Click(System.Object sender, System.EventArgs e) 
		{
			// Shows the selected-items viewer centred on screen. ShowDialog blocks this dialog
			// until the viewer is closed.
			FormTrn.TrnViewSelectedReportGridItems objForm = new FormTrn.TrnViewSelectedReportGridItems();
			
            objForm.StartPosition = FormStartPosition.CenterScreen;
			objForm.ShowDialog();			
		}

		private void lblSelected_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The tooltip is set again on every mouse move over the label, and each call replaces
			// the text with the same string.
			ToolTip.SetToolTip(lblSelected, "Click here to View selected records");
		}
		
        private void lblSelected_MouseLeave(System.Object sender, System.EventArgs e)
        {
        }
	}
}
