/*
 * Shows the most recently recorded cheques for the account in CP.T_pACCOUNT_ID in a read-only
 * hierarchical flex grid. On load, one scalar query fills the account descriptor label, and a
 * second query fetches the cheque rows as an ADODB recordset. The grid is cleared before binding.
 * Numbers are formatted only when rows came back, and header captions and widths are applied last
 * in both the empty and non-empty cases. The Close button closes and disposes the form.
 */
namespace ChequePrinting.FormTrn
{
	using ChequePrinting.Classes;
	using JAYA.VB;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	public class TrnViewPreviousCheques : Form
	{
		public TrnViewPreviousCheques()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Closes the form and then disposes it through the base class.
		/// </summary>
		private void btnCloseViewLoadedRecords_Click(object sender, EventArgs e)
		{
			this.Close();
			base.Dispose();
		}

		/// <summary>
		/// Disposes the designer container only when called with disposing true and the container
		/// exists, then lets the base form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds one bordered panel holding the descriptor label, the grid, a one-pixel black
		/// separator and the Close button. The grid's ActiveX state comes from the form's
		/// resources. The Load handler is attached after all controls are configured.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TrnViewPreviousCheques));
			this.pnlViewPreviouslyPrintedCheques = new Panel();
			this.lblAcDesp = new Label();
			this.flxgrdPrntdChq = new AxMSHierarchicalFlexGridLib.AxMSHFlexGrid();
			this.panel4 = new Panel();
			this.btnCloseViewLoadedRecords = new Button();
			this.pnlViewPreviouslyPrintedCheques.SuspendLayout();
			this.flxgrdPrntdChq.BeginInit();
			base.SuspendLayout();
			this.pnlViewPreviouslyPrintedCheques.BorderStyle = BorderStyle.Fixed3D;
			this.pnlViewPreviouslyPrintedCheques.Controls.Add(this.lblAcDesp);
			this.pnlViewPreviouslyPrintedCheques.Controls.Add(this.flxgrdPrntdChq);
			this.pnlViewPreviouslyPrintedCheques.Controls.Add(this.panel4);
			this.pnlViewPreviouslyPrintedCheques.Controls.Add(this.btnCloseViewLoadedRecords);
			this.pnlViewPreviouslyPrintedCheques.Location = new Point(-2, -1);
			this.pnlViewPreviouslyPrintedCheques.Name = "pnlViewPreviouslyPrintedCheques";
			this.pnlViewPreviouslyPrintedCheques.Size = new Size(0x31c, 0x1dc);
			this.pnlViewPreviouslyPrintedCheques.TabIndex = 0xe2;
			this.lblAcDesp.BackColor = Color.LightCyan;
			this.lblAcDesp.BorderStyle = BorderStyle.FixedSingle;
			this.lblAcDesp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblAcDesp.ForeColor = Color.Black;
			this.lblAcDesp.Location = new Point(3, 1);
			this.lblAcDesp.Name = "lblAcDesp";
			this.lblAcDesp.Size = new Size(0x311, 0x19);
			this.lblAcDesp.TabIndex = 0xeb;
			this.lblAcDesp.Text = "label6";
			this.lblAcDesp.TextAlign = ContentAlignment.MiddleCenter;
			this.flxgrdPrntdChq.DataSource = null;
			this.flxgrdPrntdChq.Location = new Point(4, 0x1b);
			this.flxgrdPrntdChq.Name = "flxgrdPrntdChq";
			this.flxgrdPrntdChq.OcxState = (AxHost.State)resources.GetObject("flxgrdPrntdChq.OcxState");
			this.flxgrdPrntdChq.Size = new Size(0x310, 0x19d);
			this.flxgrdPrntdChq.TabIndex = 0xea;
			this.panel4.BackColor = Color.Black;
			this.panel4.BorderStyle = BorderStyle.FixedSingle;
			this.panel4.Location = new Point(-1, 0x1b9);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(0x31b, 1);
			this.panel4.TabIndex = 0xe7;
			this.btnCloseViewLoadedRecords.AutoSize = true;
			this.btnCloseViewLoadedRecords.BackColor = Color.AliceBlue;
			this.btnCloseViewLoadedRecords.Cursor = Cursors.Hand;
			this.btnCloseViewLoadedRecords.Font = new Font("Arial", 9f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
			this.btnCloseViewLoadedRecords.ForeColor = Color.Black;
			this.btnCloseViewLoadedRecords.ImeMode = ImeMode.NoControl;
			this.btnCloseViewLoadedRecords.Location = new Point(0x2e3, 0x1bb);
			this.btnCloseViewLoadedRecords.Name = "btnCloseViewLoadedRecords";
			this.btnCloseViewLoadedRecords.Size = new Size(50, 0x19);
			this.btnCloseViewLoadedRecords.TabIndex = 0xbf;
			this.btnCloseViewLoadedRecords.Text = "Close";
			this.btnCloseViewLoadedRecords.UseVisualStyleBackColor = false;
			this.btnCloseViewLoadedRecords.Click += new EventHandler(this.btnCloseViewLoadedRecords_Click);
			base.AutoScaleDimensions = new SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.AutoScroll = true;
			base.ClientSize = new Size(0x31c, 0x1df);
			base.Controls.Add(this.pnlViewPreviouslyPrintedCheques);
			base.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "TrnViewPreviousCheques";
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Load += new EventHandler(this.TrnViewPreviousCheques_Load);
			this.pnlViewPreviouslyPrintedCheques.ResumeLayout(false);
			this.pnlViewPreviouslyPrintedCheques.PerformLayout();
			this.flxgrdPrntdChq.EndInit();
			base.ResumeLayout(false);
		}

		private void NumberFormatPrntdChq(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
		{
			for (int lngRow = 1; lngRow <= (HFlexGrid.Rows - 1); lngRow++)
			{
				HFlexGrid.set_TextMatrix(lngRow, 1, string.Format("{0:000000}", Convert.ToDouble(HFlexGrid.get_TextMatrix(lngRow, 1) == "" ? "0" : HFlexGrid.get_TextMatrix(lngRow, 1))));
				HFlexGrid.set_TextMatrix(lngRow, 4, string.Format("{0:0.00}", Convert.ToDouble(HFlexGrid.get_TextMatrix(lngRow, 4) == "" ? "0" : HFlexGrid.get_TextMatrix(lngRow, 4))));
				HFlexGrid.set_TextMatrix(lngRow, 4, ChequePrinting.T_CommaSeparatorAmount(this.cmnService.J_ReturnDoubleValue(HFlexGrid.get_TextMatrix(lngRow, 4))));
			}
		}

		/// <summary>
		/// Blanks every data row across all columns, then shrinks the grid to two rows: the header
		/// row plus one empty row.
		/// </summary>
		private void setDetailsGridRefresh(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
		{
			// The column count is set from lngDetailGridColumns (7) before the cells are cleared,
			// so the inner loop never indexes past the grid's columns.
			HFlexGrid.set_Cols(0, this.lngDetailGridColumns);
			for (int lngRow = 1; lngRow <= (HFlexGrid.Rows - 1); lngRow++)
			{
				for (int lngIndex = 0; lngIndex < this.lngDetailGridColumns; lngIndex++)
				{
					HFlexGrid.set_TextMatrix(lngRow, lngIndex, "");
				}
			}
			HFlexGrid.Rows = 2;
		}

		/// <summary>
		/// Writes the captions into header row 0 for columns 1 to 6, in the same order as the
		/// query's columns and enmPrintedCheque. Column 0 stays a narrow caption-less column.
		/// Column 6 receives the STATUS values but is given an empty caption.
		/// </summary>
		private void setPrntdChqGridColumns(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
		{
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 0;
			HFlexGrid.set_ColWidth(0, 0, 250);
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 1;
			HFlexGrid.Text = "Cheque No.";
			HFlexGrid.set_ColWidth(1, 0, 0x44c);
			HFlexGrid.set_ColAlignment(1, 4);
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 2;
			HFlexGrid.Text = "Cheque Date";
			HFlexGrid.set_ColWidth(2, 0, 0x514);
			HFlexGrid.set_ColAlignment(2, 4);
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 3;
			HFlexGrid.Text = "Payee Name";
			HFlexGrid.set_ColWidth(3, 0, 0xe74);
			HFlexGrid.set_ColAlignment(3, 1);
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 4;
			HFlexGrid.Text = "Cheque Amount";
			HFlexGrid.set_ColWidth(4, 0, 0x5dc);
			HFlexGrid.set_ColAlignment(4, 7);
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 5;
			HFlexGrid.Text = "Remarks";
			HFlexGrid.set_ColWidth(5, 0, 0x898);
			HFlexGrid.set_ColAlignment(5, 1);
			HFlexGrid.Row = 0;
			HFlexGrid.Col = 6;
			HFlexGrid.Text = "";
			HFlexGrid.set_ColWidth(6, 0, 0x514);
			HFlexGrid.set_ColAlignment(6, 4);
		}

		private void TrnViewPreviousCheques_Load(object sender, EventArgs e)
		{
			try
			{
				String[,] strMatrix;
				// Only returns a descriptor when the account's BLOCK_ACCOUNT is 0.
				this.strSQL = "SELECT " + CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK WHERE  MST_ACCOUNT.ACCOUNT_ID = " + CP.T_pACCOUNT_ID + " AND    MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND    MST_ACCOUNT.BLOCK_ACCOUNT = " + 0 + " ORDER BY MST_COMPANY.COMPANY_SHORT_NAME,       MST_BANK.BANK_SHORT_NAME,       MST_ACCOUNT.ACCOUNT_NUMBER,       MST_ACCOUNT.BRANCH_SHORT_NAME";
				this.lblAcDesp.Text = "Bank Account Descriptor : " + this.dmlService.J_ExecSqlReturnScalar(this.strSQL);
				// Each row holds a flag condition, a label and two marker strings. The rows for
				// flag 0 and Printed carry an empty label, so those cheques show a blank status.
				String[,] strTemp = {{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Cancelled + "", "F", "Cancelled", "T"}, {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.ManualEntry + "", "F", "Manual", "T"}, {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 8 + "", "F", "Incomplete(M)", "T"}, {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 7 + "", "F", "Incomplete(P)", "T"}, {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 10 + "", "F", "Updated(M)", "T"}, {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 9 + "", "F", "Updated(P)", "T"}, {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 0 + "", "F", "", "T"}, {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Printed + "", "F", "", "T"}};
				strMatrix = strTemp;
				// The inner query orders all cheques of the account with a flag above 0 by newest
				// CREATE_DATE, then by cheque number descending. TOP keeps the first
				// T_pViewPrintedCheques of them. The LEFT JOIN keeps cheques that have no payee,
				// leaving PAYEE_NAME null.
				this.strGridSQL = "SELECT TOP " + CP.T_pViewPrintedCheques.ToString() + " * FROM     (SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO      AS CHEQUE_NUMBER,            " + this.cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,            MST_PAYEE.PAYEE_NAME                  AS PAYEE_NAME,            TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT  AS CHEQUE_AMOUNT,            TRN_CHEQUE_BOOK_DETAIL.REMARKS        AS CHECK_REMARKS,            " + this.cmnService.J_SQLDBFormat(strTemp, J_SQLColFormat.Case_End) + " AS STATUS      FROM  " + "((TRN_CHEQUE_BOOK_HEADER " + "INNER JOIN TRN_CHEQUE_BOOK_DETAIL " + "            ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " + "            LEFT JOIN MST_PAYEE " + "            ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID)" + "      WHERE  TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = " + CP.T_pACCOUNT_ID + "" + "      AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG > " + 0 + "" + "      ORDER BY TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE DESC,            TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO DESC)";
				ADODB._Recordset rstRecords = null;
				rstRecords = this.dmlService.J_ExecSqlReturnADODBRecordset(this.strGridSQL);
				// A null recordset leaves the grid exactly as the designer built it, with no
				// captions applied.
				if (rstRecords == null)
				{
					return;
				}
				this.setDetailsGridRefresh(this.flxgrdPrntdChq);
				if (rstRecords.RecordCount > 0)
				{
					this.flxgrdPrntdChq.Clear();
					this.flxgrdPrntdChq.DataSource = (msdatasrc.DataSource)rstRecords;
					this.NumberFormatPrntdChq(this.flxgrdPrntdChq);
				}
				else
				{
					// With no records, the grid keeps its two rows from setDetailsGridRefresh, and
					// the first is marked as the fixed header row.
					this.flxgrdPrntdChq.FixedRows = 1;
				}
				this.setPrntdChqGridColumns(this.flxgrdPrntdChq);
				rstRecords.Close();
			}
			catch (Exception ex)
			{
				// Any failure in either query or in number formatting is shown to the user instead
				// of stopping the form from opening.
				this.cmnService.J_UserMessage(ex.Message);
			}
		}

		private string DateSep = "";
		private System.ComponentModel.IContainer components = null;
		private AxMSHierarchicalFlexGridLib.AxMSHFlexGrid flxgrdPrntdChq;
		private DataSet DataSet = new DataSet();
		private System.Data.IDataAdapter DataAdapter;
		private System.Data.DataSet dsetGridClone = new DataSet();
		private DateService dtService = new DateService();
		private int intBlockPattern = 0;
		private int intInc = 1;
		private Label lblAcDesp;
		private long lngDateWidth = 0L;
		private long lngSearchId;
		private DMLService dmlService = new DMLService();
		private CommonService cmnService = new CommonService();
		private CP ChequePrinting = new CP();
		private Panel panel4;
		internal Button btnCloseViewLoadedRecords;
		private Panel pnlViewPreviouslyPrintedCheques;
		private JVBCommon mainVB = new JVBCommon();
		/// <summary>
		/// Seven columns: the leading column 0 plus the six columns returned by the grid query.
		/// </summary>
		private int lngDetailGridColumns = 7;
		private int MaxRows = 0;
		private string strGridSQL = "";
		private string strFilterRecords;
		private string strImagePath = "";
		private string strOrderBy;
		private string strQuery;
		private string[,] strMatrix = null;
		private string strCheckFields;
		private string strSQL;
		private string strTempMode;
		private string[] strVariables = new string[10];
		private ToolTip ToolTip = new ToolTip();

		/// <summary>
		/// Grid column indexes for the cheque fields, matching the positions captioned in
		/// setPrntdChqGridColumns.
		/// </summary>
		private enum enmPrintedCheque
		{
			CHEQUE_NO = 1,
			CHEQUE_DATE = 2,
			PAYEE_NAME = 3,
			CHEQUE_AMOUNT = 4,
			CHEQUE_REMARKS = 5,
			CHEQUE_STATUS = 6
		}
	}
}
