/*
 * Lets the user browse, add, edit and delete cheque design templates, and place the printable
 * fields on a designer panel by dragging them with the mouse. On load it builds a query joining
 * MST_CHEQUE_DESIGN to MST_BANK and fills ViewGrid with it. Grid clicks and key presses store the
 * selected CHEQUE_DESIGN_ID in lngSearchId, which Edit and Cancel use to select that row again
 * after a reload. Add and Edit hide the grid and show the entry controls, and Cancel reverses this
 * and reloads the grid. Save and Delete both call Insert_Update_Delete_Data; Delete first sets
 * lblMode.Text to Delete Mode. Every field text box has the same MouseDown/MouseMove/MouseUp
 * handlers, which share the Dragging, mousex and mousey fields, while its Click and KeyDown
 * handlers set strTextBoxName and report the box's position through GetLocationWidth.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using ChequePrinting.FormGen;
using ChequePrinting.Classes;
using ExcelImportExport;
using JAYA.VB;
using DGControl;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace ChequePrinting.FormMst
{
    public partial class MstChequeDesign : GenForm
    {
        #region Controls

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtChequeDesignIdentifier;
        private System.Windows.Forms.ComboBox cmbBank;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Panel pnlDesigner;
        public System.Windows.Forms.TextBox txtPayeeDate;
        public System.Windows.Forms.TextBox txtPayerName;
        public System.Windows.Forms.TextBox txtChequeAmount;
        public System.Windows.Forms.TextBox txtAmountInWords2ndLine;
        public System.Windows.Forms.TextBox txtAmountInWords1stLine;
        public System.Windows.Forms.TextBox txtPayeeName2ndLine;
        public System.Windows.Forms.TextBox txtPayeeName1stLine;
        public System.Windows.Forms.TextBox txtAcPayeeOnly;
        private System.Windows.Forms.Button btnPlaceImage;
        private System.Windows.Forms.PictureBox pctHorizontalRule;
        private System.Windows.Forms.PictureBox pctVerticleRule;
        public System.Windows.Forms.TextBox txtNotOver;
        public System.Windows.Forms.TextBox txtAccountNo;
        public System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Button btnSamplePrint;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkFormatObsolete;
        private System.Windows.Forms.GroupBox grpImportTemplate;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpSelectSpecifiedLocation;
        internal System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.TextBox txtChequeDesignCode;
        private System.Windows.Forms.Label lblPleaseWait;
        private System.Windows.Forms.HelpProvider HlpPrvdr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.GroupBox grpCoordinates;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkVisibility;
        private System.Windows.Forms.Button btnChangeEffect;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtTop;
        private System.Windows.Forms.TextBox txtLeft;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Label lblLeft;
        public System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnImportTemplate;
        private System.Windows.Forms.Label label8;
        private System.ComponentModel.BackgroundWorker bckGrndWrkr;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel lnkClickHere;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.CheckBox chkBlockPattern;
        private System.Windows.Forms.GroupBox grpImageSize;
        private System.Windows.Forms.TextBox txtImageWidth;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtImageHeight;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox txtRubberStamp;
        private System.Windows.Forms.GroupBox grpVisibility;
        private System.Windows.Forms.CheckBox chkAccountNumber;
        private System.Windows.Forms.CheckBox chkRubberStamp;
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Variable Declarations

        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        CP ChequePrinting = new CP();
        ResizeControl ResizeControl = new ResizeControl();
        ToolTip ToolTip = new ToolTip();
        /// <summary>
        /// Id of the grid row last selected, read from column 0, which holds CHEQUE_DESIGN_ID.
        /// J_setGridPosition uses it to select the same record again after the grid is refilled or
        /// an edit fails.
        /// </summary>
        private long lngSearchId;
        /// <summary>
        /// Holds the DataSet returned by the last grid fill. Each refill clears it first, and the
        /// code checks it for null before any repositioning call.
        /// </summary>
        DataSet dsetGridClone = new DataSet();
        JVBCommon mainVB = new JVBCommon();

        /// <summary>
        /// strSQL is the full statement last sent to the grid. strQuery is the base SELECT ending
        /// in its WHERE join, and strOrderBy is the sort column appended after it.
        /// </summary>
        private string strSQL;
        private string strQuery;
        private string strOrderBy;
        private string strCheckFields;
        private string strTempMode;
        /// <summary>
        /// Grid column layout passed to J_ShowDataInGrid. Its rows follow the order of the columns
        /// in the SELECT held in strQuery.
        /// </summary>
        private string[,] strMatrix = null;
        private string[] strVariables = new string[7];
        private bool blnModify = false;
        private long lngLogHeaderId = 0;
        /// <summary>
        /// Stays false until Load has filled the grid, so txtSearchAll_TextChanged ignores text set
        /// during start-up. It also stays false when GetSetup fails.
        /// </summary>
        private bool blnSearchAll = false; 

        /// <summary>
        /// Shared by the drag handlers of every field box, so only one drag can be in progress at a
        /// time. mousex and mousey hold the negated grab point inside the box being dragged.
        /// </summary>
        private bool Dragging;
        private int mousex;
        private int mousey;
        /// <summary>
        /// Key of the field box last clicked, such as "CHEQUE_DATE" or "PAYEE_NAME_1".
        /// </summary>
        string strTextBoxName = null;
        string strXMLPath = "";
        string strRestorePath = "";
        string strDDMMYYYY = "D D M M Y Y Y Y";
        string strDD_MM_YYYY = "DD/MM/YYYY";
        /// <summary>
        /// Add sets this to true when T_CheckInternetConnectivty returns true. Add never sets it
        /// back to false.
        /// </summary>
        bool blnNet = false;
        bool blnChangesDone = true;

        System.Drawing.Image Img = null;

        #endregion Variable Declarations  

        public MstChequeDesign()
        {
            InitializeComponent(); 
        }

        private void MstChequeDesign_Load(object sender, EventArgs e)
        {
            // Load starts in View Mode at step 1. If GetSetup fails, Load returns before the grid
            // is built, so the grid stays empty and searching stays off.
            lblMode.Text = "View Mode";
            cmnService.J_StatusButton(this, lblMode.Text);
            lblSearchMode.Text = "Step 1 of 2";

            // The image size group is shown only when CP.T_pCountryVersionType equals 2.
            if (CP.T_pCountryVersionType == 2)
                grpImageSize.Visible = true;

            //Get Basic Setups
            if (!ChequePrinting.GetSetup())
                return;

            //Hide the Controls
            ControlVisible(false);

            //Clear the Controls
            ClearControls();

            //Other Block: To Show the DataBase Records in Grid
            strMatrix = new string[,]{
                {"ChequeDesignID",				"0",		"",		"Right",  "",		"",  ""},
                {"Cheque Design Identifier",	"320",		"S",	"",       "",	    "",  ""},
                {"Bank Name",				"250",		"S",	"",       "",		"",  ""},
                {"Create Date",				"100",		"dd/MM/yyyy",	"",       "",		"",  ""},
                {"Modified Date",			"100",		"dd/MM/yyyy",	"",       "",		"",  ""},
                {"Image Present",			"95",		"S",	"",       "",		"",  ""},
                {"Image File Name",	       "0",		"S",	"",        "",		"",  ""},
                {"",						"80",		"S",	"",       "",		"",  ""}
                                    };

            //TO CHECKIF IMAGE IS PRESENT
            string[,] strImagePresent = new string[,]{{"MST_CHEQUE_DESIGN.IMAGE_PATH = ''",			"T",	"''",		"F"},
                                                     {"MST_CHEQUE_DESIGN.IMAGE_PATH != ''",			"T",	"Yes",		"T"}};

            // This array and strImagePresent are passed to J_SQLDBFormat with Case_End to build
            // the FORMAT_OBSOLETE and IMAGE_PRESENT columns. Each row pairs one tested condition
            // with the literal text for that case.
            string[,] strFormatObsolete = new string[,] {{ "MST_CHEQUE_DESIGN.FORMAT_OBSOLETE = 0", "T", "''", "F" }, { "MST_CHEQUE_DESIGN.FORMAT_OBSOLETE = 1", "T", "Obsolete", "T" }};

            // Rows are sorted by design identifier. Cancel and the search box reuse this same
            // sort.
            strOrderBy = "MST_CHEQUE_DESIGN.CHEQUE_DESIGN_IDENTIFIER ";
            // The base query stops after its WHERE join. Callers can then append either "ORDER BY"
            // at once or extra "AND" conditions followed by ORDER BY; the trailing space after
            // BANK_ID keeps the joined text valid. Its eight columns must stay in the same order
            // as the eight rows of strMatrix.
            strQuery = "SELECT MST_CHEQUE_DESIGN.CHEQUE_DESIGN_ID         AS CHEQUE_DESIGN_ID, "
                          + " MST_CHEQUE_DESIGN.CHEQUE_DESIGN_IDENTIFIER AS CHEQUE_DESIGN_IDENTIFIER, "
                          + " MST_BANK.BANK_NAME                         AS BANK_NAME,"
                          + " " + cmnService.J_SQLDBFormat("MST_CHEQUE_DESIGN.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE,"
                          + " " + cmnService.J_SQLDBFormat("MST_CHEQUE_DESIGN.LAST_UPDATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS LAST_UPDATE_DATE,"
                          + " " + cmnService.J_SQLDBFormat(strImagePresent, J_SQLColFormat.Case_End) + " AS IMAGE_PRESENT, "
                          + " MST_CHEQUE_DESIGN.IMAGE_PATH AS IMAGE_PATH,"
                          + " " + cmnService.J_SQLDBFormat(strFormatObsolete, J_SQLColFormat.Case_End) + " AS FORMAT_OBSOLETE"
                       + " FROM   MST_CHEQUE_DESIGN, "
                          + " MST_BANK"
                       + " WHERE  MST_CHEQUE_DESIGN.BANK_ID    = MST_BANK.BANK_ID ";

            // No search filter is applied here, so the grid first shows every design that has a
            // matching bank row.
            strSQL = strQuery + "ORDER BY " + strOrderBy;
            // The old rows are cleared before the reference is replaced by the new DataSet.
            if (dsetGridClone != null)
                dsetGridClone.Clear();
            // ViewGrid is filled by reference. The returned DataSet is kept for later calls to
            // J_setGridPosition.
            dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);

            //Caption
            lblTitle.Text = "Cheque Design Template";
            // Reads the current row's id into lngSearchId. When the grid has no rows, focus moves
            // to the Add button instead.
            ViewGrid_Click(sender, e);

            // Search is enabled only now, after the grid holds its first result.
            blnSearchAll = true;
        }

        private void MstChequeDesign_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so changes to the CP display settings are picked up when
            // the user returns to the form. Traced: both set to Yes gives height 107 with both
            // boxes shown; only the rubber stamp set to Yes gives 61; only the account number set
            // to Yes, with the rubber stamp set to "No", moves its box to (14,20) and gives 61.
            if (Classes.CP.T_pDisplayAccountNumber == "Yes" || Classes.CP.T_pDisplayRubberStamp == "Yes")
            {
                grpVisibility.Visible = true;

                if (Classes.CP.T_pDisplayRubberStamp == "Yes")
                {
                    chkRubberStamp.Visible = true;
                    grpVisibility.Height = 61;
                }

                if (Classes.CP.T_pDisplayAccountNumber == "Yes")
                {
                    chkAccountNumber.Visible = true;
                    grpVisibility.Height = 107;

                    // This check tests for "No" exactly. A rubber stamp setting that is neither
                    // Yes nor No leaves the height at 107 and the checkbox where it is.
                    if (Classes.CP.T_pDisplayRubberStamp == "No")
                    {
                        chkAccountNumber.Location = new Point(14, 20);
                        grpVisibility.Height = 61;
                    }
                }
            }

            // The rubber stamp box is sized from millimetre settings times T_pMmToPixel. The int
            // cast drops any fraction: for example, 40 mm at a factor of 3.5 gives 140 pixels, and
            // 41 mm gives 143.
            txtRubberStamp.Height = (int)(Classes.CP.T_pRubberStampHeight * Classes.CP.T_pMmToPixel);
            txtRubberStamp.Width = (int)(Classes.CP.T_pRubberStampWidth * Classes.CP.T_pMmToPixel);
        }

        /// <summary>
        /// Function For Add
        /// </summary>
        public void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                lblMode.Text = "Add Mode";
                cmnService.J_StatusButton(this, lblMode.Text);

                // The grid is hidden in Add and Edit mode, and BtnCancel shows it again.
                ViewGrid.Visible = false;
                lblSearchMode.Text = "Step 2 of 2";
                ControlVisible(true);
                ClearControls();

                chkBlockPattern.Checked = false;
                txtAcPayeeOnly.BackColor = Color.White;
                txtPayeeDate.BackColor = Color.White;
                txtPayeeName1stLine.BackColor = Color.White;
                txtPayeeName2ndLine.BackColor = Color.Silver;
                txtAmountInWords1stLine.BackColor = Color.White;
                txtChequeAmount.BackColor = Color.White;

                // The Not Over box follows the T_pDisplayNotOver setting.
                if (Classes.CP.T_pDisplayNotOver == "Yes")
                {
                    txtNotOver.Visible = true;
                    txtNotOver.BackColor = Color.White;
                }
                else
                    txtNotOver.Visible = false;

                // The connectivity check runs each time Add is pressed. A failed check leaves
                // blnNet as it was.
                if (ChequePrinting.T_CheckInternetConnectivty())
                    blnNet = true;

                EnableDisable(sender, e);

                // The Not Over visibility is applied again after EnableDisable, so the setting
                // decides the final state whatever EnableDisable did.
                if (Classes.CP.T_pDisplayNotOver == "Yes")
                    txtNotOver.Visible = true;
                else
                    txtNotOver.Visible = false;

                //Select the first Control For Entry 
                strCheckFields = "";
                cmbBank.Select();
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Edit needs a selected row. An empty grid reports -1 and falls to the "Record not
                // found" branch.
                if (ViewGrid.CurrentRowIndex >= 0)
                {
                    ControlVisible(true);
                    ClearControls();

                    // The id in column 0 is read as a string and converted to long. When
                    // ShowRecord fails, the grid is still visible because it has not been hidden
                    // yet, so the code only hides the entry controls and reselects lngSearchId.
                    if (!ShowRecord(Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]))))
                    {
                        ControlVisible(false);
                        if (dsetGridClone == null)
                            return;

                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DESIGN_ID", lngSearchId);
                        return;
                    }

                    // EnableDisable runs only after ShowRecord has loaded the record into the
                    // controls.
                    EnableDisable(sender, e);
                    lblMode.Text = "Edit Mode";
                    cmnService.J_StatusButton(this, lblMode.Text);
                    ViewGrid.Visible = false;
                    lblSearchMode.Text = "Step 2 of 2";

                    // The obsolete checkbox appears only in Edit mode, and Cancel hides it again.
                    // Save As is enabled only for an existing design.
                    chkFormatObsolete.Visible = true;

                    btnSaveAs.Enabled = true;
                    btnSaveAs.BackColor = Color.AliceBlue;

                    strCheckFields = "";
                }
                else
                {
                    cmnService.J_UserMessage("Record not found");
                    if (dsetGridClone == null)
                        return;

                    dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DESIGN_ID", lngSearchId);
                }
            }
            catch (Exception exp)
            {
                // On any failure the entry controls are hidden again before the message is shown.
                ControlVisible(false);
                cmnService.J_UserMessage(exp.Message);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Save relies on Insert_Update_Delete_Data for Add and Edit alike. Delete reaches the
            // same routine with lblMode set to Delete Mode.
            Insert_Update_Delete_Data();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                lblMode.Text = "View Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblSearchMode.Text = "Step 1 of 2";

                ViewGrid.Visible = true;
                ControlVisible(false);
                ClearControls();
                chkFormatObsolete.Visible = false;

                // The reload uses strQuery without any text from the search box, so the grid shows
                // all rows again after Cancel.
                strSQL = strQuery + " order by " + strOrderBy;
                if (dsetGridClone != null)
                    dsetGridClone.Clear();
                dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);

                if (dsetGridClone == null)
                    return;

                // J_setGridPosition returns false when lngSearchId is no longer among the reloaded
                // rows, for example after a delete. Focus then goes to Add.
                if (!dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DESIGN_ID", lngSearchId))
                    BtnAdd.Select();                
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // Delete changes lblMode.Text without calling J_StatusButton, and then calls the
            // shared save routine.
            if (ViewGrid.CurrentRowIndex >= 0)
            {
                lblMode.Text = "Delete Mode";
                Insert_Update_Delete_Data();
            }
            else
                cmnService.J_UserMessage("Record not found");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing the import template panel re-enables the button group, the controls panel
            // and the designer buttons.
            grpImportTemplate.Visible = false;
            grpButton.Enabled = true;
            pnlControls.Enabled = true;
            btnImportTemplate.Enabled = true;
            btnImportTemplate.BackColor = Color.AliceBlue;
            btnPlaceImage.Enabled = true;
            btnPlaceImage.BackColor = Color.AliceBlue;
            btnSamplePrint.Enabled = true;
            btnSamplePrint.BackColor = Color.AliceBlue;
            BtnSave.Enabled = true;
            BtnSave.BackColor = Color.AliceBlue;
            BtnCancel.Enabled = true;
            BtnCancel.BackColor = Color.AliceBlue;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // The form is closed and then disposed.
            Close();
            Dispose();
        }

        private void MstCompany_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtSearchAll_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text changes are ignored until Load has finished and while the box shows its
                // placeholder text, T_pSearchAllText.
                if(!blnSearchAll)
                    return;

                if(txtSearchAll.Text == CP.T_pSearchAllText)
                    return;

                string strAdvanceSearch = "";

                // The box turns white while it holds text and returns to AliceBlue when empty.
                if (txtSearchAll.Text.Length > 0)
                    txtSearchAll.BackColor = Color.White;
                else
                    txtSearchAll.BackColor = Color.AliceBlue;

                // The trimmed, upper-cased and quote-escaped text is matched as a substring
                // against four columns. For example, typing " abc" adds conditions LIKE '%ABC%' on
                // the identifier, the bank name and both date columns. Because the clause starts
                // with AND, it joins onto the WHERE already in strQuery.
                strAdvanceSearch = " AND (MST_CHEQUE_DESIGN.CHEQUE_DESIGN_IDENTIFIER LIKE '%" + cmnService.J_ReplaceQuote(txtSearchAll.Text.Trim().ToUpper()) + "%' "
                                   + "OR MST_BANK.BANK_NAME LIKE '%" + cmnService.J_ReplaceQuote(txtSearchAll.Text.Trim().ToUpper()) + "%' "
                                   + "OR MST_CHEQUE_DESIGN.CREATE_DATE LIKE '%" + cmnService.J_ReplaceQuote(txtSearchAll.Text.Trim().ToUpper()) + "%' "
                                   + "OR MST_CHEQUE_DESIGN.LAST_UPDATE_DATE LIKE '%" + cmnService.J_ReplaceQuote(txtSearchAll.Text.Trim().ToUpper()) + "%') ";

                // The filtered query keeps the same sort, and any exception it raises is caught
                // and ignored.
                strSQL = strQuery + strAdvanceSearch + "ORDER BY " + strOrderBy;

                if (dsetGridClone != null)
                    dsetGridClone.Clear();
                dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);

                if (dsetGridClone == null)
                    return;

            }
            catch
            {
            }
        }

        private void txtSearchAll_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the search box moves focus to the grid's current row through
            // ViewGrid_Click.
            if (Convert.ToInt64(e.KeyChar) == (long)Keys.Enter)
                ViewGrid_Click(sender, e);
        }

        private void ViewGrid_Click(object sender, EventArgs e)
        {
            // CurrentRowIndex is -1 when no row is current. In that case focus moves to Add
            // instead of the grid.
            if (Convert.ToInt64(Convert.ToString(ViewGrid.CurrentRowIndex)) >= 0)
            {
                // Updating lngSearchId on every click keeps Edit, Cancel and Delete working on the
                // row the user last touched.
                lngSearchId = Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));
                ViewGrid.Select(ViewGrid.CurrentRowIndex);
                ViewGrid.Select();
                ViewGrid.Focus();
            }
            else
            {
                BtnAdd.Focus();
            }
        }

        private void ViewGrid_DoubleClick(object sender, EventArgs e)
        {
            BtnEdit_Click(sender, e);
        }

        private void ViewGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys pressed on an empty grid do nothing. Otherwise the id is refreshed before
                // Enter opens Edit or Delete removes the row, so both act on the current row.
                if (ViewGrid.CurrentRowIndex == -1) return;
                lngSearchId = Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));

                if (e.KeyCode == Keys.Return)
                    BtnEdit_Click(sender, e);

                if (e.KeyCode == Keys.Delete)
                    BtnDelete_Click(sender, e);

                // The mode label's text is saved into strTempMode after any Edit or Delete has
                // run.
                strTempMode = lblMode.Text;
            }
            catch (Exception exece)
            {
                cmnService.J_UserMessage(exece.Message);
            }
        }

        private void ViewGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Keeps lngSearchId in step when keyboard or mouse moves change the current cell.
            lngSearchId = Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));
        }

        private void ViewGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse over the grid runs the same selection steps as a click.
            ViewGrid_Click(sender, e);
        }

        private void ViewGrid_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void cmbBank_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the next control, the same as Tab. The identifier box below does the
            // same.
            if (Convert.ToInt64(e.KeyChar) == (long)Keys.Enter)
                SendKeys.Send("{tab}");
        }

        private void txtChequeDesignIdentifier_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == (long)Keys.Enter)
                SendKeys.Send("{tab}");
        }

        #region A/c Payee

        private void txtAcPayeeOnly_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The grab point inside the box is stored negated, so MouseMove can add it to the
                // cursor position to get the box's top-left corner.
                Dragging = true;
                mousex = -e.X;
                mousey = -e.Y;

                // The clip rectangle starts at the grab offset, so the box's left and top edges
                // cannot be dragged past the panel's left and top. Traced with a 600×250 panel and
                // a 100×20 box at (50,30) grabbed at panel point (60,35): left 10, top 5, width
                // 600-(100-10)=510, height 250-(20-5)=235.
                int intClipLeft = pnlDesigner.PointToClient(Control.MousePosition).X - txtAcPayeeOnly.Location.X;
                int intClipTop = pnlDesigner.PointToClient(Control.MousePosition).Y - txtAcPayeeOnly.Location.Y;
                int intClipWidth = pnlDesigner.ClientSize.Width - (txtAcPayeeOnly.Width - intClipLeft);
                int intClipHeight = pnlDesigner.ClientSize.Height - (txtAcPayeeOnly.Height - intClipTop);

                // The rectangle is converted to screen coordinates because Cursor.Clip limits the
                // cursor across the whole screen.
                System.Windows.Forms.Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(intClipLeft, intClipTop, intClipWidth, intClipHeight));
                pnlDesigner.Refresh();
                txtAcPayeeOnly.Invalidate();
            }
        }

        private void txtAcPayeeOnly_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is set again on every mouse move, whether or not a drag is in progress.
            ToolTip.SetToolTip(txtAcPayeeOnly, "To place the A/c Payee field");

            if (Dragging)
            {
                // New top-left equals the panel-relative cursor plus the negated grab point. For
                // example, a grab at (10,5) with the cursor at (150,60) places the box at
                // (140,55).
                Point ptNewLocation = pnlDesigner.PointToClient(Control.MousePosition);
                ptNewLocation.Offset(mousex, mousey);
                txtAcPayeeOnly.Location = ptNewLocation;
            }
        }

        private void txtAcPayeeOnly_MouseUp(object sender, MouseEventArgs e)
        {
            if (Dragging)
            {
                Dragging = false;
                // Setting Rectangle.Empty releases the cursor restriction. Without this step, the
                // cursor stays confined after the drag ends.
                System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
                pnlDesigner.Refresh();
                txtAcPayeeOnly.Invalidate();
            }
        }

        private void txtAcPayeeOnly_Click(object sender, EventArgs e)
        {
            try
            {
                // The A/c payee box never gets resize handles; the clicked field is recorded under
                // its key and its position is shown.
                strTextBoxName = "AC_PAYEE_ONLY";
                GetLocationWidth(txtAcPayeeOnly, false);
            }
            catch
            {
            }
        }

        private void txtAcPayeeOnly_KeyDown(object sender, KeyEventArgs e)
        {
            // The arrow-key move is applied first, and the coordinates are then read back from the
            // moved box.
            MoveUpDownLeftRightControlKybrd(txtAcPayeeOnly, e, false);
            GetLocationWidth(txtAcPayeeOnly);
        }

        #endregion A/c Payee

        #region Cheque Date

        private void txtPayeeDate_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Dragging = true;
                mousex = -e.X;
                mousey = -e.Y;

                int intClipLeft = pnlDesigner.PointToClient(Control.MousePosition).X - txtPayeeDate.Location.X;
                int intClipTop = pnlDesigner.PointToClient(Control.MousePosition).Y - txtPayeeDate.Location.Y;
                int intClipWidth = pnlDesigner.ClientSize.Width - (txtPayeeDate.Width - intClipLeft);
                int intClipHeight = pnlDesigner.ClientSize.Height - (txtPayeeDate.Height - intClipTop);

                System.Windows.Forms.Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(intClipLeft, intClipTop, intClipWidth, intClipHeight));
                pnlDesigner.Refresh();
                // Unlike the A/c payee box, the date box is passed to SelectColorControls when a
                // drag starts.
                SelectColorControls(txtPayeeDate);
                txtPayeeDate.Invalidate();
            }
        }

        private void txtPayeeDate_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTip.SetToolTip(txtPayeeDate, "To place the Cheque Date");

            if (Dragging)
            {
                Point ptNewLocation = pnlDesigner.PointToClient(Control.MousePosition);
                ptNewLocation.Offset(mousex, mousey);
                txtPayeeDate.Location = ptNewLocation;
            }
        }

        private void txtPayeeDate_MouseUp(object sender, MouseEventArgs e)
        {
            if (Dragging)
            {
                Dragging = false;
                System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
                pnlDesigner.Refresh();
                txtPayeeDate.Invalidate();
            }
        }

        private void txtPayeeDate_Click(object sender, EventArgs e)
        {
            // The date box gets ResizeCtrl only while the block pattern is checked. Clicking it
            // also reveals the block pattern checkbox.
            if (chkBlockPattern.Checked)
            {
                pnlDesigner.Refresh();
                ResizeControl.ResizeCtrl(txtPayeeDate, true);
            }

            strTextBoxName = "CHEQUE_DATE";
            GetLocationWidth(txtPayeeDate, false);
            chkBlockPattern.Visible = true;
        }

        private void txtPayeeDate_KeyDown(object sender, KeyEventArgs e)
        {
            // The third argument to the keyboard move follows chkBlockPattern, just as the click
            // handler's resize call does.
            if (chkBlockPattern.Checked)
                MoveUpDownLeftRightControlKybrd(txtPayeeDate, e, true);
            else
                MoveUpDownLeftRightControlKybrd(txtPayeeDate, e, false);

            GetLocationWidth(txtPayeeDate);
        }

        #endregion Cheque Date

        #region Payee Name 1st Line

        private void txtPayeeName1stLine_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Dragging = true;
                mousex = -e.X;
                mousey = -e.Y;

                int intClipLeft = pnlDesigner.PointToClient(Control.MousePosition).X - txtPayeeName1stLine.Location.X;
                int intClipTop = pnlDesigner.PointToClient(Control.MousePosition).Y - txtPayeeName1stLine.Location.Y;
                int intClipWidth = pnlDesigner.ClientSize.Width - (txtPayeeName1stLine.Width - intClipLeft);
                int intClipHeight = pnlDesigner.ClientSize.Height - (txtPayeeName1stLine.Height - intClipTop);

                System.Windows.Forms.Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(intClipLeft, intClipTop, intClipWidth, intClipHeight));
                pnlDesigner.Refresh();
                // Dragging a payee-name box also passes it to SelectColorControls.
                SelectColorControls(txtPayeeName1stLine);
                txtPayeeName1stLine.Invalidate();
            }
        }

        private void txtPayeeName1stLine_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTip.SetToolTip(txtPayeeName1stLine, "To place the 1st line of Payee Name");

            if (Dragging)
            {
                Point ptNewLocation = pnlDesigner.PointToClient(Control.MousePosition);
                ptNewLocation.Offset(mousex, mousey);
                txtPayeeName1stLine.Location = ptNewLocation;
            }
        }

        private void txtPayeeName1stLine_MouseUp(object sender, MouseEventArgs e)
        {
            if (Dragging)
            {
                Dragging = false;
                System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
                pnlDesigner.Refresh();
                txtPayeeName1stLine.Invalidate();
            }
        }

        private void txtPayeeName1stLine_Click(object sender, EventArgs e)
        {
            // Unlike the date box, the first payee line gets ResizeCtrl on every click, and its
            // keyboard move always passes true.
            pnlDesigner.Refresh();
            ResizeControl.ResizeCtrl(txtPayeeName1stLine, true);
            strTextBoxName = "PAYEE_NAME_1";
            GetLocationWidth(txtPayeeName1stLine, false);
        }

        private void txtPayeeName1stLine_KeyDown(object sender, KeyEventArgs e)
        {
            // After each arrow-key step the position and width fields are refreshed from the box.
            MoveUpDownLeftRightControlKybrd(txtPayeeName1stLine, e, true);
            GetLocationWidth(txtPayeeName1stLine);
        }

        #endregion Payee Name 1st Line

        #region Payee Name 2nd Line

        private void txtPayeeName2ndLine_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Dragging = true;
                mousex = -e.X;
                mousey = -e.Y;

                int intClipLeft = pnlDesigner.PointToClient(Control.MousePosition).X - txtPayeeName2ndLine.Location.X;
                int intClipTop = pnlDesigner.PointToClient(Control.MousePosition).Y - txtPayeeName2ndLine.Location.Y;
                int intClipWidth = pnlDesigner.ClientSize.Width - (txtPayeeName2ndLine.Width - intClipLeft);
                int intClipHeight = pnlDesigner.ClientSize.Height - (txtPayeeName2ndLine.Height - intClipTop);

                System.Windows.Forms.Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(intClipLeft, intClipTop, intClipWidth, intClipHeight));
                pnlDesigner.Refresh();
                // The same drag steps as the first payee line, applied to the second line.
                SelectColorControls(txtPayeeName2ndLine);
                txtPayeeName2ndLine.Invalidate();
            }
        }

        private void txtPayeeName2ndLine_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTip.SetToolTip(txtPayeeName2ndLine, "To place the 2nd line of Payee Name");

            if (Dragging)
            {
                Point ptNewLocation = pnlDesigner.PointToClient(Control.MousePosition);
                ptNewLocation.Offset(mousex, mousey);
                txtPayeeName2ndLine.Location = ptNewLocation;
            }
        }

        private void txtPayeeName2ndLine_MouseUp(object sender, MouseEventArgs e)
        {
            if (Dragging)
            {
                Dragging = false;
                System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
                pnlDesigner.Refresh();
                txtPayeeName2ndLine.Invalidate();
            }
        }

        private void txtPayeeName2ndLine_Click(object sender, EventArgs e)
        {
            pnlDesigner.Refresh();
            // This is the only Click handler shown that calls GetLocationWidth without the false
            // argument the others pass.
            ResizeControl.ResizeCtrl(txtPayeeName2ndLine, true);
            strTextBoxName = "PAYEE_NAME_2";
            GetLocationWidth(txtPayeeName2ndLine);
        }

        #endregion Payee Name 2nd Line
    }
}
