/*
 * Sets up the shared report-options dialog for one chosen report. It first fills the date boxes
 * from the server date and stores the report's number in a static field. A switch on the report
 * kind then shows, places and labels the controls that report needs, and most cases fill the first
 * combo from a query. The switch mostly turns controls on and sets their text. The only things it
 * hides are label2 and txtSearch, in some cases. Anything a case does not touch keeps the state it
 * had before the call. Any exception is caught and shown as a message, which leaves the setup
 * part-done.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using System.Collections.Generic;

using DG;
using J;
using CrystalDecisions.Shared;
using ChequePrinting.Classes;

namespace ChequePrinting.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        #region "STANDART CONTROL DRAWING"
			/// <summary>
			/// Configures the dialog for enmReport and uses strFormText as the title in every
			/// listed case. A report value with no case below gets only the date defaults and the
			/// stored report number. Nothing is returned, and errors go no further than this
			/// method.
			/// </summary>
			public void SetRptDialogOptions(J_Reports enmReport, string strFormText)
			{
				// Everything sits in one try block. If the server-date call, the Substring or a
				// combo query throws, the remaining steps are skipped, but the controls already
				// changed stay as they are.
				try
				{
					// The as-on date and the to-date are each filled by a separate call that
					// returns the server's date as a string. The same value is not reused.
					this.mskAsOnDate.Text = this.dmlService.J_ReturnServerDate();
					// Substring(3, 7) takes seven characters starting at index 3. For a string
					// shaped dd/MM/yyyy that is MM/yyyy, so prefixing "01/" gives the first day of
					// the server's current month. A string shorter than ten characters makes
					// Substring throw, and the catch below handles it.
					this.mskFromDate.Text ="01/" + this.dmlService.J_ReturnServerDate().Substring(3,7);
					this.mskToDate.Text = this.dmlService.J_ReturnServerDate();

					// The enum is converted to its underlying integer and stored in a static
					// field, so the value outlives this dialog instance. It is set before the
					// switch, so the stored number matches this report even if a case later
					// throws.
					global::ChequePrinting.Classes.J_Var.J_pReportEnumIndex = Convert.ToInt32(enmReport);
					// There is no default branch. Each case below sets its own title and layout,
					// and the cases share no code.
					switch (enmReport)
					{
						// The simplest report has no extra options. Focus goes straight to the OK
						// button.
						case J_Reports.User:
							this.lblTitle.Text = strFormText;
							this.BtnOK.Select();
							break;
						// This report shows a single account-holder combo at (11, 41), 55 pixels
						// high, and nothing else.
						case J_Reports.AccountDetailsList:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.grpCombo.Location = new Point(11, 41);
							this.grpCombo.Height = 55;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							// Every company query here returns the id first and the name second,
							// sorted by name. The company-combo cases all pass the same caption,
							// "All Account Holders", to the populate call.
							this.strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY " + " ORDER BY COMPANY_NAME ";
							// The combo field is passed by ref, so the populate call works on the
							// form's own field rather than on a local copy.
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							this.BtnOK.Select();
							break;
						// Same account-holder combo as the previous case, plus an "Include
						// Address" check box. The combo spans y 41 to 96 (41 + 55), and the
						// check-box group starts at y 100, just below it.
						case J_Reports.PayeeList:
							this.lblTitle.Text = strFormText;
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Text = "";
							this.grpCheckBox.Location = new Point(11, 100);
							this.grpCheckBox.Height = 40;
							this.chkBox2.Visible = true;
							this.chkBox2.Text = "Include Address";
							this.chkBox2.Location = new Point(11, 17);
							this.grpCombo.Visible = true;
							this.grpCombo.Location = new Point(11, 41);
							this.grpCombo.Height = 55;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY " + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							this.BtnOK.Select();
							break;
						// Lists payee batches, with a Summary/Details choice and a page-break
						// option.
						case J_Reports.PayeeBatchList:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.grpCombo.Location = new Point(11, 41);
							this.grpCombo.Height = 55;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Payee Batch";
							this.cmbCombo1.Visible = true;
							// Only batch headers with TYPE 'B' are listed. Unlike the company
							// queries, this one has no ORDER BY, so the database decides the row
							// order.
							this.strSQL = "SELECT " + "    BATCH_HEADER_ID         AS BATCH_HEADER_ID,  " + "    BATCH_HEADER_IDENTIFIER AS BATCH_HEADER_IDENTIFIER " + " FROM   TRN_BATCH_HEADER " + " WHERE  TYPE = 'B'";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Payee Batch");
							this.grpSort.Visible = true;
							this.rbnSort1.Visible = true;
							this.rbnSort2.Visible = true;
							this.grpSort.Text = "";
							this.rbnSort1.Text = "Summary";
							// In this case rbnSort1 means Summary and rbnSort2 means Details, with
							// Details ticked. Later cases reverse this: rbnSort1 is "Detail
							// Report". Any code reading these buttons has to take the report kind
							// into account.
							this.rbnSort2.Checked = true;
							this.rbnSort2.Text = "Details";
							// The Summary/Details group sits at x 330, to the right of the combo.
							// It runs from y 41 to 113 (41 + 72), and the page-break group starts
							// below it at y 120.
							this.grpSort.Location = new Point(330, 41);
							this.grpSort.Height = 72;
							this.grpCheckBox2.Visible = true;
							this.grpCheckBox2.Text = "";
							this.grpCheckBox2.Location = new Point(330, 120);
							this.grpCheckBox2.Width = 203;
							this.grpCheckBox2.Height = 42;
							this.chkBox11.Visible = true;
							this.chkBox11.Text = "Page Break [Payee Batch]";
							this.chkBox11.Checked = false;
							this.BtnOK.Select();
							break;
						// The register uses the most controls of any case. It has an
						// account-holder combo, a date range, three option check boxes, an account
						// grid with its search box hidden, a choice of which date to filter on, an
						// All/Printed/Manual filter, a page-break box and a detail/summary type.
						case J_Reports.ChequeIssueRegister:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 60;
							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Date Range";
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Text = "";
							this.grpCheckBox.Location = new Point(293, 100);
							// A height of 85 fits three check boxes stacked 23 pixels apart, at y
							// 17, 40 and 63 inside the group.
							this.grpCheckBox.Height = 85;
							this.chkBox2.Visible = true;
							this.chkBox2.Text = "Include Remarks";
							this.chkBox2.Location = new Point(11, 17);
							this.chkBox3.Visible = true;
							this.chkBox3.Text = "Include Cancelled Cheques";
							this.chkBox3.Location = new Point(11, 40);
							this.chkBox1.Visible = true;
							this.chkBox1.Text = "Suppress Entry Date";
							this.chkBox1.Location = new Point(11, 63);
							// The grid is only made visible and titled here. This method loads no
							// rows into it.
							this.grdvDescription.Visible = true;
							this.lblGridViewTitle.Visible = true;
							this.lblGridViewTitle.Text = "Select Account";
							// label2 and txtSearch are hidden in this case. Cases that don't hide
							// them leave their visibility as it was before the call.
							this.label2.Visible = false;
							this.txtSearch.Visible = false;
							this.grpSort1.Visible = true;
							this.grpSort1.Location = new Point(11, 129);
							this.grpSort1.Width = 140;
							this.grpSort1.Text = "Date Filtering set on";
							// Cheque Date is ticked, so date filtering defaults to cheque date
							// rather than entry date.
							this.rbnSort1_1.Visible = true;
							this.rbnSort1_1.Text = "Cheque Date";
							this.rbnSort1_2.Visible = true;
							this.rbnSort1_2.Text = "Entry date";
							this.rbnSort1_1.Checked = true;
							this.plnDetails.Visible = true;
							this.grpCheckBox2.Visible = true;
							this.grpCheckBox2.Text = "";
							// The page-break group goes at (500, 150) and the Type group at x 600.
							// Both lie to the right of the combo column that starts at x 293.
							this.grpCheckBox2.Location = new Point(500, 150);
							this.grpCheckBox2.Width = 210;
							this.grpCheckBox2.Height = 42;
							this.chkBox11.Visible = true;
							this.chkBox11.Text = "Page Break [Account Holder]";
							this.chkBox11.Checked = false;
							this.grpSort.Visible = true;
							this.grpSort.Location = new Point(600, 41);
							this.grpSort.Width = 210;
							this.grpSort.Height = 70;
							this.grpSort.Text = "Type";
							this.rbnSort1.Visible = true;
							this.rbnSort1.Text = "Detail Report";
							this.rbnSort1.Checked = true;
							this.rbnSort2.Visible = true;
							this.rbnSort2.Text = "Summary Report";
							this.grpSort2.Visible = true;
							this.grpSort2.Text = "";
							this.grpSort2.Location = new Point(160, 129);
							this.grpSort2.Width = 100;
							// The second radio group defaults to All. Printed and Manual narrow
							// the listing.
							this.rbnSort2_1.Visible = true;
							this.rbnSort2_1.Text = "All";
							this.rbnSort2_1.Checked = true;
							this.rbnSort2_2.Visible = true;
							this.rbnSort2_2.Text = "Printed";
							this.rbnSort2_3.Visible = true;
							this.rbnSort2_3.Text = "Manual";
							// The combo is filled only after all the layout is set, and it is the
							// last step of the case.
							this.strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY" + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							break;
						// Payee-wise register. The combo group is 95 pixels high because it holds
						// a second combo, for the account, below the account-holder combo.
						case J_Reports.PayeeWiseChequeIssueRegister:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 95;
							this.lblComboTitle2.Visible = true;
							this.lblComboTitle2.Text = "Select Account";
							// cmbCombo2 is shown and labelled, but no query fills it in this
							// method, so it keeps whatever items it already had.
							this.cmbCombo2.Visible = true;

							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Date Range";
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Text = "";
							// The check-box group sits at y 140, below the taller combo group,
							// which runs from 41 to 136.
							this.grpCheckBox.Location = new Point(293, 140);
							this.grpCheckBox.Height = 40;
							this.chkBox2.Visible = true;
							this.chkBox2.Text = "Include Remarks";
							this.chkBox2.Location = new Point(11, 17);
							this.grdvDescription.Visible = true;
							this.lblGridViewTitle.Visible = true;
							// Here the grid lists payees. label2 and txtSearch are not hidden in
							// this case.
							this.lblGridViewTitle.Text = "Select Payee";
							this.plnDetails.Visible = true;
							this.grpSort.Visible = true;
							this.grpSort.Location = new Point(540, 140);
							this.grpSort.Width = 180;
							this.grpSort.Height = 70;
							this.grpSort.Text = "Type";
							this.rbnSort1.Visible = true;
							this.rbnSort1.Text = "Detail Report";
							this.rbnSort1.Checked = true;
							this.rbnSort2.Visible = true;
							this.rbnSort2.Text = "Summary Report";
							// grpCheckBox3 is moved to (12, 514) and sized, but its Visible
							// property is never set in this method.
							this.grpCheckBox3.Location = new Point(12, 514);
							this.grpCheckBox3.Width = 210;
							this.grpCheckBox3.Height = 42;
							this.strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY" + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							break;
						// Cheque-book-wise detail: an account-holder combo, a cheque-book grid
						// without search, an "Include Remarks" box and a page-break box, laid out
						// in a row across the top.
						case J_Reports.ChequeBookWiseDetail:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(11, 41);
							this.grpCombo.Height = 55;
							this.grdvDescription.Visible = true;
							this.lblGridViewTitle.Visible = true;
							this.lblGridViewTitle.Text = "Select Cheque Book";
							this.label2.Visible = false;
							this.txtSearch.Visible = false;
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Text = "";
							this.grpCheckBox.Location = new Point(318, 41);
							this.grpCheckBox.Height = 42;
							this.chkBox3.Visible = true;
							this.chkBox3.Text = "Include Remarks";
							// chkBox3 is relabelled "Include Remarks" here, while in the issue
							// register it means cancelled cheques. What a box means therefore
							// depends on the report.
							this.chkBox3.Location = new Point(11, 17);
							// Cheque Date (rbnSort1_1) is ticked, but this case does not touch
							// grpSort1's visibility.
							this.rbnSort1_1.Checked = true;
							this.plnDetails.Visible = true;
							this.grpCheckBox2.Visible = true;
							this.grpCheckBox2.Text = "";
							this.chkBox11.Visible = true;
							this.chkBox11.Text = "Page Break [Account Holder]";
							this.chkBox11.Checked = false;
							this.grpCheckBox2.Location = new Point(520, 41);
							this.grpCheckBox2.Width = 210;
							this.grpCheckBox2.Height = 42;
							// This is the same strSQL field written without "this.", so the
							// populate call on the next line reads this query.
							strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY" + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							break;
						// Cheque-book-wise summary. The check box for finished cheque books goes
						// at (11, 41), 250 pixels wide, ending at x 261 before the combo at x 293.
						case J_Reports.ChequeBookWiseSummary:
							this.lblTitle.Text = strFormText;
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Location = new Point(11, 41);
							this.grpCheckBox.Width = 250;
							this.grpCheckBox.Height = 38;
							this.grpCheckBox.Text = "";
							// chkBox1 gets new text but no new Location, so it stays where the
							// designer put it inside its group.
							this.chkBox1.Visible = true;
							this.chkBox1.Text = "Include finished Cheque Books";
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 55;
							this.grdvDescription.Visible = true;
							this.lblGridViewTitle.Visible = true;
							this.lblGridViewTitle.Text = "Select Account";
							this.rbnSort1_1.Checked = true;
							this.plnDetails.Visible = true;
							this.strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY " + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							break;
						// Cancelled cheques: an account-holder combo, a date range, an account
						// grid without search, and a page-break box placed under the combo at y
						// 100.
						case J_Reports.ListOfCancelledCheques:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 55;
							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Date Range";
							this.grpCheckBox2.Visible = true;
							this.grpCheckBox2.Text = "";
							this.grpCheckBox2.Location = new Point(293, 100);
							this.grpCheckBox2.Width = 210;
							this.grpCheckBox2.Height = 42;
							this.chkBox11.Visible = true;
							this.chkBox11.Text = "Page Break [Account Holder]";
							this.chkBox11.Checked = false;
							this.grdvDescription.Visible = true;
							this.lblGridViewTitle.Visible = true;
							this.lblGridViewTitle.Text = "Select Account";
							this.label2.Visible = false;
							this.txtSearch.Visible = false;
							this.plnDetails.Visible = true;
							strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY" + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							break;
						// Manual cheques put the Include Remarks group far right, at (606, 41).
						// Unlike the neighbouring cases, this one neither hides the search
						// controls nor shows plnDetails.
						case J_Reports.ListofManualCheques:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 55;
							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Date Range";
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Text = "";
							this.grpCheckBox.Height = 50;
							this.grpCheckBox.Location = new Point(606, 41);
							this.chkBox2.Visible = true;
							this.chkBox2.Text = "Include Remarks";
							this.chkBox2.Location = new Point(11, 17);
							this.grdvDescription.Visible = true;
							this.lblGridViewTitle.Visible = true;
							this.lblGridViewTitle.Text = "Select Account";
							this.strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY" + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							break;
						// Post-dated cheques use the single as-on date group, captioned "Upto",
						// instead of a range. The date box was already set to the server date at
						// the top, so the default cutoff is today.
						case J_Reports.ListofPostdatedCheques:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 55;
							this.grpAsOnDate.Visible = true;
							this.grpAsOnDate.Text = "Upto Date";

							// label5 is relabelled "Upto" to match the group caption.
							this.label5.Text = "Upto";
							this.grpCheckBox2.Visible = true;
							this.grpCheckBox2.Text = "";
							this.grpCheckBox2.Location = new Point(293, 100);
							this.grpCheckBox2.Width = 210;
							this.grpCheckBox2.Height = 42;
							this.chkBox11.Visible = true;
							this.chkBox11.Text = "Page Break [Account Holder]";
							this.chkBox11.Checked = false;
							this.grdvDescription.Visible = true;
							this.lblGridViewTitle.Visible = true;
							this.lblGridViewTitle.Text = "Select Account";
							this.label2.Visible = false;
							this.txtSearch.Visible = false;
							this.plnDetails.Visible = true;
							this.strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY" + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							break;
						// Incomplete cheques. The date range filters on entry date, and two
						// three-way radio groups are shown: completion status and printed/manual.
						case J_Reports.ListofIncompleteCheques:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 55;
							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Entry Date Range";
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Text = "";
							this.grpCheckBox.Location = new Point(293, 100);
							this.grpCheckBox.Height = 40;
							this.chkBox2.Visible = true;
							this.chkBox2.Text = "Include Remarks";
							this.chkBox2.Location = new Point(11, 17);
							// This is the only case that pre-ticks Include Remarks. Everywhere
							// else the box is left in its prior state.
							this.chkBox2.Checked = true;
							this.grpSort1.Visible = true;
							this.grpSort1.Location = new Point(11, 129);
							this.grpSort1.Width = 140;
							this.grpSort1.Text = "";
							this.rbnSort1_1.Visible = true;
							this.rbnSort1_1.Text = "Incomplete";
							this.rbnSort1_2.Visible = true;
							this.rbnSort1_2.Text = "Updated";
							this.rbnSort1_3.Visible = true;
							this.rbnSort1_3.Text = "All";
							// Incomplete is ticked by default. Updated and All widen the listing.
							this.rbnSort1_1.Checked = true;
							this.grpSort2.Visible = true;
							this.grpSort2.Text = "";
							this.grpSort2.Location = new Point(160, 129);
							this.grpSort2.Width = 100;
							this.rbnSort2_1.Visible = true;
							this.rbnSort2_1.Text = "All";
							this.rbnSort2_1.Checked = true;
							this.rbnSort2_2.Visible = true;
							this.rbnSort2_2.Text = "Printed";
							this.rbnSort2_3.Visible = true;
							this.rbnSort2_3.Text = "Manual";
							this.grdvDescription.Visible = true;
							this.lblGridViewTitle.Visible = true;
							this.lblGridViewTitle.Text = "Select Account";
							this.label2.Visible = false;
							this.txtSearch.Visible = false;
							strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY" + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							break;
						// Batch summary/detail. The first combo lists every batch header with no
						// TYPE filter, sorted by identifier, and its caption is "All Batch".
						case J_Reports.ListBatchSummaryDetail:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Batch";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 60;
							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Date Range";
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Text = "";
							this.grpCheckBox.Location = new Point(293, 100);
							this.grpCheckBox.Height = 40;
							this.chkBox2.Visible = true;
							this.chkBox2.Text = "Include Remarks";
							this.chkBox2.Location = new Point(11, 17);
							this.grdvDescription.Visible = true;
							this.lblGridViewTitle.Visible = true;
							this.lblGridViewTitle.Text = "Select Payee";
							this.label2.Visible = false;
							this.txtSearch.Visible = false;
							this.plnDetails.Visible = true;
							this.grpCheckBox2.Visible = true;
							this.grpCheckBox2.Text = "";
							this.grpCheckBox2.Location = new Point(293, 140);
							this.grpCheckBox2.Width = 210;
							this.grpCheckBox2.Height = 42;
							this.chkBox11.Visible = true;
							this.chkBox11.Text = "Page Break [Batch]";
							this.chkBox11.Checked = false;
							this.grpSort.Visible = true;
							// The Type group sits at (540, 105), so it lines up with the check-box
							// group beside it, which starts at y 100.
							this.grpSort.Location = new Point(540, 105);
							this.grpSort.Width = 180;
							this.grpSort.Height = 80;
							this.grpSort.Text = "Type";
							this.rbnSort1.Visible = true;
							this.rbnSort1.Text = "Detail Report";
							this.rbnSort1.Checked = true;
							this.rbnSort2.Visible = true;
							this.rbnSort2.Text = "Summary Report";
							this.strSQL = "SELECT BATCH_HEADER_ID, BATCH_HEADER_IDENTIFIER FROM   TRN_BATCH_HEADER" + " ORDER BY BATCH_HEADER_IDENTIFIER ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Batch");
							break;
						// Bulk batch printing. This case and the EMI and Excel cases below set
						// exactly the same layout and differ only in the enum value stored above.
						case J_Reports.BulkBatchPrintingReport:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 95;
							this.lblComboTitle2.Visible = true;
							this.lblComboTitle2.Text = "Select Batch";
							// The Batch combo is shown, but this method does not fill it.
							this.cmbCombo2.Visible = true;

							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Entry Date Range";
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Text = "";
							this.grpCheckBox.Location = new Point(293, 140);
							this.grpCheckBox.Height = 40;
							this.chkBox2.Visible = true;
							this.chkBox2.Text = "Include Remarks";
							this.chkBox2.Location = new Point(11, 17);

							this.grpSort.Visible = true;
							this.grpSort.Location = new Point(600, 42);
							this.grpSort.Width = 180;
							this.grpSort.Height = 70;
							this.grpSort.Text = "Type";
							this.rbnSort1.Visible = true;
							this.rbnSort1.Text = "Detail Report";
							this.rbnSort1.Checked = true;
							this.rbnSort2.Visible = true;
							this.rbnSort2.Text = "Summary Report";

							this.grpCheckBox2.Visible = true;
							this.grpCheckBox2.Text = "";
							this.grpCheckBox2.Location = new Point(540, 140);
							this.grpCheckBox2.Width = 210;
							this.grpCheckBox2.Height = 42;
							this.chkBox11.Visible = true;
							this.chkBox11.Text = "Page Break [After each Batch]";
							this.chkBox11.Checked = false;

							// As in the payee-wise register, grpCheckBox3 is placed and sized but
							// not made visible here.
							this.grpCheckBox3.Location = new Point(12, 514);
							this.grpCheckBox3.Width = 210;
							this.grpCheckBox3.Height = 42;

							this.strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY" + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							break;
						// Same layout as the bulk batch case above: account holder and batch
						// combos, an entry-date range, remarks, detail/summary and a page break
						// after each batch.
						case J_Reports.BulkEMIPrintingReport:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 95;
							this.lblComboTitle2.Visible = true;
							this.lblComboTitle2.Text = "Select Batch";
							this.cmbCombo2.Visible = true;

							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Entry Date Range";
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Text = "";
							this.grpCheckBox.Location = new Point(293, 140);
							this.grpCheckBox.Height = 40;
							this.chkBox2.Visible = true;
							this.chkBox2.Text = "Include Remarks";
							this.chkBox2.Location = new Point(11, 17);

							this.grpSort.Visible = true;
							this.grpSort.Location = new Point(600, 42);
							this.grpSort.Width = 180;
							this.grpSort.Height = 70;
							this.grpSort.Text = "Type";
							this.rbnSort1.Visible = true;
							this.rbnSort1.Text = "Detail Report";
							this.rbnSort1.Checked = true;
							this.rbnSort2.Visible = true;
							this.rbnSort2.Text = "Summary Report";

							this.grpCheckBox2.Visible = true;
							this.grpCheckBox2.Text = "";
							this.grpCheckBox2.Location = new Point(540, 140);
							this.grpCheckBox2.Width = 210;
							this.grpCheckBox2.Height = 42;
							this.chkBox11.Visible = true;
							this.chkBox11.Text = "Page Break [After each Batch]";
							this.chkBox11.Checked = false;

							this.grpCheckBox3.Location = new Point(12, 514);
							this.grpCheckBox3.Width = 210;
							this.grpCheckBox3.Height = 42;

							this.strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY" + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							break;
						// Same layout again, for the Excel bulk report.
						case J_Reports.BulkExcelPrintingReport:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account Holder";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 95;
							this.lblComboTitle2.Visible = true;
							this.lblComboTitle2.Text = "Select Batch";
							this.cmbCombo2.Visible = true;

							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Entry Date Range";
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Text = "";
							this.grpCheckBox.Location = new Point(293, 140);
							this.grpCheckBox.Height = 40;
							this.chkBox2.Visible = true;
							this.chkBox2.Text = "Include Remarks";
							this.chkBox2.Location = new Point(11, 17);

							this.grpSort.Visible = true;
							this.grpSort.Location = new Point(600, 42);
							this.grpSort.Width = 180;
							this.grpSort.Height = 70;
							this.grpSort.Text = "Type";
							this.rbnSort1.Visible = true;
							this.rbnSort1.Text = "Detail Report";
							this.rbnSort1.Checked = true;
							this.rbnSort2.Visible = true;
							this.rbnSort2.Text = "Summary Report";

							this.grpCheckBox2.Visible = true;
							this.grpCheckBox2.Text = "";
							this.grpCheckBox2.Location = new Point(540, 140);
							this.grpCheckBox2.Width = 210;
							this.grpCheckBox2.Height = 42;
							this.chkBox11.Visible = true;
							this.chkBox11.Text = "Page Break [After each Batch]";
							this.chkBox11.Checked = false;

							this.grpCheckBox3.Location = new Point(12, 514);
							this.grpCheckBox3.Width = 210;
							this.grpCheckBox3.Height = 42;

							this.strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY" + " ORDER BY COMPANY_NAME ";
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "All Account Holders");
							break;
						// The exception report uses only an entry-date range and a three-way Type
						// choice. It fills no combo.
						case J_Reports.ExceptionReport:
							this.lblTitle.Text = strFormText;
							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Entry Date Range";
							this.grpSort.Visible = true;
							this.grpSort.Location = new Point(300, 42);
							this.grpSort.Width = 280;
							// A height of 96 gives room for the three radio buttons. The other
							// Type groups hold two and are 70 pixels high.
							this.grpSort.Height = 96;
							this.grpSort.Text = "Type";
							this.rbnSort1.Visible = true;
							this.rbnSort1.Text = "Modification of Cheque Nos.";
							this.rbnSort1.Checked = true;
							this.rbnSort2.Visible = true;
							this.rbnSort2.Text = "List of Not-Printed / Damaged Cheques";
							this.rbnSort3.Visible = true;
							this.rbnSort3.Text = "Cheques released for Re-use";
							break;
						// The clear/unclear report shows a status choice at x 11, a date group at
						// x 125 and an account combo at x 415.
						case J_Reports.ChequeClearUnclearReport:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Account";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(415, 41);
							this.grpCombo.Height = 55;
							this.grpCombo.Width = 310;
							// grpFromToDate and grpAsOnDate are both moved to (125, 41). The next
							// lines give grpAsOnDate the same size, so the two groups cover the
							// same rectangle. Only grpAsOnDate is made visible here.
							this.grpFromToDate.Location = new Point(125, 41);
							this.grpFromToDate.Text = "Select Clearing Date Range";
							this.grpAsOnDate.Visible = true;
							this.grpAsOnDate.Location = new Point(125, 41);
							this.grpAsOnDate.Text = "Select Cheque Date Range";
							// The height and width are copied from grpFromToDate rather than
							// fixed, so the two groups stay the same size even if the designer
							// changes it.
							this.grpAsOnDate.Height = this.grpFromToDate.Height;
							this.grpAsOnDate.Width = this.grpFromToDate.Width;
							this.grpSort1.Visible = true;
							this.grpSort1.Location = new Point(11, 41);
							this.grpSort1.Width = 100;
							this.grpSort1.Height = 65;
							this.grpSort1.Text = "";
							this.rbnSort1_1.Visible = true;
							this.rbnSort1_1.Text = "Uncleared";
							this.rbnSort1_2.Visible = true;
							this.rbnSort1_2.Text = "Cleared";
							this.rbnSort1_1.Checked = true;
							// Focus goes to the Uncleared button instead of OK, which differs from
							// the cases that select BtnOK.
							this.rbnSort1_1.Select();
							// Lists bank accounts joined to their company and bank, leaving out
							// accounts whose BLOCK_ACCOUNT is not 0. The display column comes from
							// CP.T_pACCOUNT_STRING, which is spliced into the query as it stands.
							// Rows are ordered by company short name, bank short name, account
							// number and branch.
							this.strSQL = "SELECT " + "    MST_ACCOUNT.ACCOUNT_ID, " + "    " + global::ChequePrinting.Classes.CP.T_pACCOUNT_STRING + " " + " FROM   MST_ACCOUNT, " + "    MST_COMPANY, " + "    MST_BANK" + " WHERE" + "    MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND " + "    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID     AND" + "    MST_ACCOUNT.BLOCK_ACCOUNT = 0" + " ORDER BY " + "    MST_COMPANY.COMPANY_SHORT_NAME, " + "    MST_BANK.BANK_SHORT_NAME, " + "    MST_ACCOUNT.ACCOUNT_NUMBER, " + "    MST_ACCOUNT.BRANCH_SHORT_NAME";
							// Here the combo caption is "Select Bank Account" rather than an "All
							// ..." text.
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "Select Bank Account");
							break;
						// Payee-group register. The combo group is 158 pixels high to stack three
						// combos: payee group, account holder and account.
						case J_Reports.PayeeGroupWiseChequeIssueRegister:
							this.lblTitle.Text = strFormText;
							this.grpCombo.Visible = true;
							this.lblComboTitle1.Visible = true;
							this.lblComboTitle1.Text = "Select Payee Group";
							this.cmbCombo1.Visible = true;
							this.grpCombo.Location = new Point(293, 41);
							this.grpCombo.Height = 158;
							this.grpCombo.Visible = true;
							this.lblComboTitle2.Visible = true;
							this.lblComboTitle2.Text = "Select Account Holder";
							this.cmbCombo2.Visible = true;
							this.lblComboTitle3.Visible = true;
							this.lblComboTitle3.Text = "Select Account";
							this.cmbCombo3.Visible = true;
							// Suppressed groups are left out, and only groups with an id above 1
							// are listed.
							this.strSQL = "SELECT PAYEE_GROUP_ID, " + "       PAYEE_GROUP_NAME " + "FROM   MST_PAYEE_GROUP " + "WHERE  PAYEE_GROUP_SUPPRESS = 0 AND " + "       PAYEE_GROUP_ID       > 1 " + "ORDER BY PAYEE_GROUP_NAME ";
							// Only cmbCombo1 is filled here. cmbCombo2 and cmbCombo3 are shown
							// without any items being loaded in this method.
							this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbCombo1, "Select Payee Group");
							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Date Range";
							this.grpCheckBox.Visible = true;
							this.grpCheckBox.Text = "";
							// With the combos using x 293 onward, the remarks box goes in the left
							// column at (11, 129), under the date range.
							this.grpCheckBox.Location = new Point(11, 129);
							this.grpCheckBox.Height = 40;
							this.chkBox2.Visible = true;
							this.chkBox2.Text = "Include Remarks";
							this.chkBox2.Location = new Point(11, 17);
							this.grpSort.Visible = true;
							this.grpSort.Location = new Point(600, 41);
							this.grpSort.Width = 180;
							this.grpSort.Height = 70;
							this.grpSort.Text = "Type";
							this.rbnSort1.Visible = true;
							this.rbnSort1.Text = "Detail Report";
							this.rbnSort1.Checked = true;
							this.rbnSort2.Visible = true;
							this.rbnSort2.Text = "Summary Report";
							this.grpCheckBox3.Location = new Point(12, 514);
							this.grpCheckBox3.Width = 210;
							this.grpCheckBox3.Height = 42;
							break;
						// The log report needs only a date range, and focus goes to OK.
						case J_Reports.LogReport:
							this.lblTitle.Text = strFormText;
							this.grpFromToDate.Visible = true;
							this.grpFromToDate.Text = "Select Date Range";
							this.BtnOK.Select();
							break;
					}

				}
				catch (Exception e)
				{
					// Only the exception's message text is shown, and nothing is rethrown. The
					// caller carries on with a dialog that may be only partly configured.
					cmnService.J_UserMessage(e.Message);
				}
			}
        #endregion
    }
}
