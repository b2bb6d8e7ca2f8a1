/*
 * Saves the cheque designer's current layout as a single row in a temporary table, switches the
 * designer's controls on or off depending on the bank and design identifier entries, and nudges
 * design fields with the arrow keys. Insert_current_design_in_Temp_table drops and recreates the
 * table. It then reads the Top, Left, Width and Tag of each design text box, the block pattern
 * checkbox and the rubber stamp position, and writes them in one INSERT inside a transaction. The
 * keyboard helpers change the same Top, Left and Width properties, so a later insert captures
 * wherever the keys last left each field. EnableDisable depends on the form fields blnChangesDone
 * and blnNet and on the text of lblMode, and Dispose releases the form's components container.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ChequePrinting.Classes;
using ChequePrinting.FormGen;
using CrystalDecisions.CrystalReports.Engine;

namespace ChequePrinting.FormMst {
    public partial class MstChequeDesign : GenForm  {

        /// <summary>
        /// Replicates designing area to the actual table
        /// </summary>
        public void Insert_current_design_in_Temp_table()
        {
            // Any exception from here on is caught and answered only with a rollback, so the
            // caller gets no return value or message saying whether the row was written.
            try
            {
                // The old table is dropped before the transaction begins, so the drop is outside
                // the begin/commit pair below. Dropping and recreating means a successful call
                // normally leaves only the one row inserted further down.
                if (dmlService.J_IsDatabaseObjectExist(CP.T_ptblTEMP_MST_CHEQUE_DESIGN))
                {
                    strSQL = "DROP TABLE " + CP.T_ptblTEMP_MST_CHEQUE_DESIGN;
                    dmlService.J_ExecSql(strSQL);
                }
        
                // Everything from here to the commit runs in this transaction: the CREATE TABLE
                // and the INSERT. The commit below and the rollback in the catch both close it.
                dmlService.J_BeginTransaction();

                // After a drop that took effect, this is true and the table is rebuilt with the
                // column set below. If the table is still there, it is not recreated, and the new
                // row is added to whatever rows it already holds.
                if (!dmlService.J_IsDatabaseObjectExist(CP.T_ptblTEMP_MST_CHEQUE_DESIGN))
                {
                    // create table
                    strSQL = @"CREATE TABLE " + CP.T_ptblTEMP_MST_CHEQUE_DESIGN + @" (
                                 ACCOUNT_PAYEE_TOP           NUMBER    DEFAULT 0,
                                 ACCOUNT_PAYEE_LEFT          NUMBER    DEFAULT 0,
                                 ACCOUNT_PAYEE_WIDTH         NUMBER    DEFAULT 0,
                                 ACCOUNT_PAYEE_VISIBILE      NUMBER    DEFAULT 0,
                                 
                                 DATE_TOP                    NUMBER    DEFAULT 0,
                                 DATE_LEFT                   NUMBER    DEFAULT 0,
                                 DATE_WIDTH                  NUMBER    DEFAULT 0,
                                 DATE_VISIBILE               NUMBER    DEFAULT 0,
                                 
                                 PAYEE_LINE1_TOP             NUMBER    DEFAULT 0,
                                 PAYEE_LINE1_LEFT            NUMBER    DEFAULT 0,
                                 PAYEE_LINE1_WIDTH           NUMBER    DEFAULT 0,
                                 PAYEE_LINE1_VISIBILE        NUMBER    DEFAULT 0,
                                 
                                 PAYEE_LINE2_TOP             NUMBER    DEFAULT 0,
                                 PAYEE_LINE2_LEFT            NUMBER    DEFAULT 0,
                                 PAYEE_LINE2_WIDTH           NUMBER    DEFAULT 0,
                                 PAYEE_LINE2_VISIBILE        NUMBER    DEFAULT 0,
                                 
                                 BEARER_TOP                  NUMBER    DEFAULT 0,
                                 BEARER_LEFT                 NUMBER    DEFAULT 0,
                                 BEARER_WIDTH                NUMBER    DEFAULT 0,
                                 BEARER_VISIBILE             NUMBER    DEFAULT 0,
                                 
                                 INWORDS1_TOP                NUMBER    DEFAULT 0,
                                 INWORDS1_LEFT               NUMBER    DEFAULT 0,
                                 INWORDS1_WIDTH              NUMBER    DEFAULT 0,
                                 INWORDS1_VISIBILE           NUMBER    DEFAULT 0,
                                 
                                 INWORDS2_TOP                NUMBER    DEFAULT 0,
                                 INWORDS2_LEFT               NUMBER    DEFAULT 0,
                                 INWORDS2_WIDTH              NUMBER    DEFAULT 0,
                                 INWORDS2_VISIBILE           NUMBER    DEFAULT 0,
                                 
                                 AMOUNT_TOP                  NUMBER    DEFAULT 0,
                                 AMOUNT_LEFT                 NUMBER    DEFAULT 0,
                                 AMOUNT_WIDTH                NUMBER    DEFAULT 0,
                                 AMOUNT_VISIBILE             NUMBER    DEFAULT 0,
                                 
                                 COMPANY_NAME_TOP            NUMBER    DEFAULT 0,
                                 COMPANY_NAME_LEFT           NUMBER    DEFAULT 0,
                                 COMPANY_NAME_WIDTH          NUMBER    DEFAULT 0,
                                 COMPANY_NAME_VISIBILE       NUMBER    DEFAULT 0,
                                 
                                 NOT_OVER_TOP                NUMBER    DEFAULT 0,
                                 NOT_OVER_LEFT               NUMBER    DEFAULT 0,
                                 NOT_OVER_WIDTH              NUMBER    DEFAULT 0,
                                 NOT_OVER_VISIBLE           NUMBER    DEFAULT 0,
                                 
                                 ACCOUNT_NO_TOP              NUMBER    DEFAULT 0,
                                 ACCOUNT_NO_LEFT             NUMBER    DEFAULT 0,
                                 ACCOUNT_NO_WIDTH            NUMBER    DEFAULT 0,
                                 ACCOUNT_NO_VISIBILE         NUMBER    DEFAULT 0,
                                 
                                 RESPONSIBLE_PERSON_TOP      NUMBER    DEFAULT 0,
                                 RESPONSIBLE_PERSON_LEFT     NUMBER    DEFAULT 0,
                                 RESPONSIBLE_PERSON_WIDTH    NUMBER    DEFAULT 0,
                                 RESPONSIBLE_PERSON_VISIBILE NUMBER    DEFAULT 0,

                                 BLOCK_PATTERN               NUMBER    DEFAULT 0,
                                 
                                 RUBBER_STAMP_TOP            NUMBER    DEFAULT 0,
                                 RUBBER_STAMP_LEFT           NUMBER    DEFAULT 0,
                                 RUBBER_STAMP_IMAGE          OLEOBJECT)";
                    
                    // Every numeric column defaults to 0, so a column that the INSERT below leaves
                    // out reads back as 0. The BEARER_ group is such a column set.
                    // RUBBER_STAMP_IMAGE has no default and is not written here, so this method
                    // leaves it empty.
                    dmlService.J_ExecSql(strSQL); 
                }

                // BLOCK_PATTERN stores the checkbox as a number: 1 when checked, 0 otherwise.
                int intBlockPattern = 0;
                if (chkBlockPattern.Checked == true) intBlockPattern = 1;


                // Values are joined into the SQL text rather than passed as parameters. Top, Left
                // and Width are integer pixel positions relative to each control's parent. Each
                // *_VISIBILE column takes the control's Tag, turned into a string (a null Tag
                // becomes an empty string) and passed through J_ReturnInt32Value. The column list
                // and the value list must stay in the same order, one for one. For example,
                // txtPayerName feeds the RESPONSIBLE_PERSON_ columns and txtAcPayeeOnly feeds the
                // ACCOUNT_PAYEE_ columns.
                strSQL = @"INSERT INTO " + CP.T_ptblTEMP_MST_CHEQUE_DESIGN + @" 
                          (ACCOUNT_PAYEE_TOP, 
                           ACCOUNT_PAYEE_LEFT, 
                           ACCOUNT_PAYEE_WIDTH, 
                           ACCOUNT_PAYEE_VISIBILE,

                           DATE_TOP, 
                           DATE_LEFT,
                           DATE_WIDTH,
                           DATE_VISIBILE,

                           PAYEE_LINE1_TOP,
                           PAYEE_LINE1_LEFT,
                           PAYEE_LINE1_WIDTH,
                           PAYEE_LINE1_VISIBILE,

                           PAYEE_LINE2_TOP,
                           PAYEE_LINE2_LEFT,
                           PAYEE_LINE2_WIDTH,
                           PAYEE_LINE2_VISIBILE,

                           INWORDS1_TOP,
                           INWORDS1_LEFT,
                           INWORDS1_WIDTH,
                           INWORDS1_VISIBILE,

                           INWORDS2_TOP,
                           INWORDS2_LEFT,
                           INWORDS2_WIDTH,
                           INWORDS2_VISIBILE,

                           AMOUNT_TOP,
                           AMOUNT_LEFT,
                           AMOUNT_WIDTH,
                           AMOUNT_VISIBILE,

                           COMPANY_NAME_TOP,
                           COMPANY_NAME_LEFT,
                           COMPANY_NAME_WIDTH,
                           COMPANY_NAME_VISIBILE,

                           NOT_OVER_TOP,
                           NOT_OVER_LEFT,
                           NOT_OVER_WIDTH,
                           NOT_OVER_VISIBLE,

                           ACCOUNT_NO_TOP,
                           ACCOUNT_NO_LEFT,
                           ACCOUNT_NO_WIDTH,
                           ACCOUNT_NO_VISIBILE,

                           RESPONSIBLE_PERSON_TOP,
                           RESPONSIBLE_PERSON_LEFT,
                           RESPONSIBLE_PERSON_WIDTH,
                           RESPONSIBLE_PERSON_VISIBILE,

                           BLOCK_PATTERN,
                           
                           RUBBER_STAMP_TOP,
                           RUBBER_STAMP_LEFT) 
                     VALUES(" + txtAcPayeeOnly.Top +               @",            
                            " + txtAcPayeeOnly.Left +              @",            
                            " + txtAcPayeeOnly.Width +             @",            
                            " + cmnService.J_ReturnInt32Value (Convert.ToString (txtAcPayeeOnly.Tag)) + @",
                            
                            " + txtPayeeDate.Top +                 @",
                            " + txtPayeeDate.Left +                @",
                            " + txtPayeeDate.Width +               @",
                            " + cmnService.J_ReturnInt32Value (Convert.ToString (txtPayeeDate.Tag)) + @",
                           
                            " + txtPayeeName1stLine.Top +          @",       
                            " + txtPayeeName1stLine.Left +         @",           
                            " + txtPayeeName1stLine.Width +        @",       
                            " + cmnService.J_ReturnInt32Value (Convert.ToString (txtPayeeName1stLine.Tag)) + @",
                          
                            " + txtPayeeName2ndLine.Top +          @",        
                            " + txtPayeeName2ndLine.Left +         @",           
                            " + txtPayeeName2ndLine.Width +        @",       
                            " + cmnService.J_ReturnInt32Value (Convert.ToString (txtPayeeName2ndLine.Tag)) + @",
                           
                            " + txtAmountInWords1stLine.Top +       @",   
                            " + txtAmountInWords1stLine.Left +      @",      
                            " + txtAmountInWords1stLine.Width +     @",  
                            " + cmnService.J_ReturnInt32Value (Convert.ToString (txtAmountInWords1stLine.Tag)) + @",
                            
                            " + txtAmountInWords2ndLine.Top +       @",   
                            " + txtAmountInWords2ndLine.Left +      @",      
                            " + txtAmountInWords2ndLine.Width +     @",  
                            " + cmnService.J_ReturnInt32Value (Convert.ToString (txtAmountInWords2ndLine.Tag)) + @",
                           
                            " + txtChequeAmount.Top +              @",          
                            " + txtChequeAmount.Left +             @",             
                            " + txtChequeAmount.Width +            @",         
                            " + cmnService.J_ReturnInt32Value (Convert.ToString(txtChequeAmount.Tag)) + @",
                           
                            " + txtCompanyName.Top +               @",           
                            " + txtCompanyName.Left +              @",              
                            " + txtCompanyName.Width +             @",          
                            " + cmnService.J_ReturnInt32Value (Convert.ToString(txtCompanyName.Tag)) + @",
                           
                            " + txtNotOver.Top +                    @",      
                            " + txtNotOver.Left +                   @",         
                            " + txtNotOver.Width +                  @",     
                            " + cmnService.J_ReturnInt32Value (Convert.ToString(txtNotOver.Tag)) + @",
                           
                            " + txtAccountNo.Top +                 @",            
                            " + txtAccountNo.Left +                @",               
                            " + txtAccountNo.Width +               @",           
                            " + cmnService.J_ReturnInt32Value (Convert.ToString(txtAccountNo.Tag)) + @",
                           
                            " + txtPayerName.Top +                 @",            
                            " + txtPayerName.Left +                @",               
                            " + txtPayerName.Width +               @",           
                            " + cmnService.J_ReturnInt32Value (Convert.ToString(txtPayerName.Tag)) + @",

                            " + intBlockPattern +                @", 

                            " + txtRubberStamp.Top +               @",           
                            " + txtRubberStamp.Left +              @")";
                 
                // If the insert reports failure, the method returns before the commit and moves
                // focus to the bank combo.
                if(dmlService.J_ExecSql (strSQL) == false)
                {
                    cmbBank .Select ();
                    return;
                }

                // The commit is reached only after the INSERT reports success.
                dmlService .J_Commit ();
            }
            catch (Exception )
            {
                // The rollback covers the create and the insert. The exception itself is
                // discarded.
                dmlService.J_Rollback ();
            }
        }

        /// <summary>
        /// Enables/Disables controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnableDisable(object sender, EventArgs e)
        {
            // Nothing changes until blnChangesDone is set, so events that arrive before then leave
            // every control's enabled state as it was.
            if (blnChangesDone == false) return;

            // Both the bank combo text and the design identifier must be non-empty. If either is
            // blank, the coordinates group, designer panel, visibility group and all three buttons
            // are disabled. Enabled buttons are coloured AliceBlue and disabled ones LightGray, so
            // the colour follows the enabled state.
            if (cmbBank.Text != "" && txtChequeDesignIdentifier .Text != "")
            {
                grpCoordinates .Enabled = true;
                pnlDesigner.Enabled = true;
                btnPlaceImage.Enabled = true;
                btnPlaceImage.BackColor = Color.AliceBlue;
           
                btnSamplePrint.Enabled = true;
                btnSamplePrint.BackColor = Color.AliceBlue;
                
                // The mode is matched against the exact label text "Add Mode". In that mode the
                // import button is enabled only when blnNet is true. With blnNet false, the button
                // keeps whatever state it already had.
                if (lblMode.Text == "Add Mode")
                {
                    if (blnNet)
                    {
                        btnImportTemplate.Enabled = true;
                        btnImportTemplate.BackColor = Color.AliceBlue;
                    }
                }
                else
                {
                    // Any mode other than "Add Mode" always disables template import.
                    btnImportTemplate.Enabled = false;
                    btnImportTemplate.BackColor = Color.LightGray;
                }

                grpVisibility .Enabled = true;
            }
            else
            {
                grpCoordinates .Enabled = false;
                pnlDesigner.Enabled = false;
                btnPlaceImage.Enabled = false;
                btnPlaceImage.BackColor = Color.LightGray;
                btnSamplePrint.Enabled = false;
                btnSamplePrint.BackColor = Color.LightGray;
                btnImportTemplate.Enabled = false;
                btnImportTemplate.BackColor = Color.LightGray;
               
                grpVisibility .Enabled = false;
            }
        }

        /// <summary>
        /// Controls movement for the designing area controls via keyboard
        /// </summary>
        private void MoveUpDownLeftRightControlKybrd(TextBox txt, KeyEventArgs e, bool blnSideWays)
        {
            // Each arrow press moves the field by 1 pixel. Every move is guarded so the box stays
            // inside pnlDesigner: Up stops once Top reaches 0.
            if (txt.Top > 0)
                if (Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Up)
                    txt.Top = txt.Top - 1;

            // Down is allowed while the bottom edge is above the panel's height. For example, with
            // Height 20 on a 200-pixel panel, Top 179 moves to 180; then 180 + 20 = 200 fails the
            // test, so the box stops flush with the panel's bottom.
            if (txt.Top + txt.Height < pnlDesigner.Height)
                if (Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Down)
                    txt.Top = txt.Top + 1;

            // Plain Left and Right move the box only when Ctrl is not held. Ctrl with those arrows
            // is left for the resizing block below.
            if (txt.Left > 0)
                if (e.Control == false && Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Left)
                    txt.Left = txt.Left - 1;

            if (txt.Left + txt.Width < pnlDesigner.Width)
                if (e.Control == false && Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Right)
                    txt.Left = txt.Left + 1;

            // Resizing happens only for callers that pass blnSideWays true. Otherwise Ctrl+Left
            // and Ctrl+Right do nothing, because the plain moves above exclude Ctrl.
            if (blnSideWays == true)
            {
                // Ctrl+Right widens the box by 1 pixel while its right edge is inside the panel.
                // The last step can bring the right edge exactly to the panel width.
                if (txt.Left + txt.Width < pnlDesigner.Width)
                    if (e.Control == true && Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Right)
                        txt.Width = txt.Width + 1;

                // Ctrl+Left narrows the box while its Width is above 6, so 6 pixels is the
                // smallest width the keys can reach. Left stays fixed, so narrowing pulls in only
                // the right edge.
                if (txt.Width > 6)
                    if (e.Control == true && Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Left)
                        txt.Width = txt.Width - 1;
            }
        }

        /// <summary>
        /// Moves the image
        /// </summary>
        private void txtRubberStamp_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            bool bolHorizontalMovement = false;

            // Once the stamp's Top, Left or Width is negative, every key is ignored for it. The
            // moves below keep Top and Left at 0 or more, so an Up press at Top 0 does nothing.
            if (txtRubberStamp.Top < 0) return;
            if (txtRubberStamp.Left < 0) return;
            if (txtRubberStamp.Width < 0) return;

            // Up and Left stop at 0, as in the text-field mover. Down and Right have no upper
            // bound here, so the stamp can be pushed as far as the keys are pressed.
            if (txtRubberStamp.Top > 0 && Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Up)
                txtRubberStamp.Top = txtRubberStamp.Top - 1;
            if (Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Down)
                txtRubberStamp.Top = txtRubberStamp.Top + 1;
            // Horizontal moves, like those for the text fields, apply only without Ctrl.
            if (txtRubberStamp.Left > 0 && e.Control == false && Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Left)
                txtRubberStamp.Left = txtRubberStamp.Left - 1;
            if (e.Control == false && Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Right)
                txtRubberStamp.Left = txtRubberStamp.Left + 1;

            if (bolHorizontalMovement == true)
            {
                if (e.Control == true && Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Right)
                    txtRubberStamp.Width = txtRubberStamp.Width + 1;
                if (e.Control == true && Convert.ToInt16(e.KeyCode) == (short)System.Windows.Forms.Keys.Left)
                    txtRubberStamp.Width = txtRubberStamp.Width - 1;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the form's designer-created resources. It is disposed only on an
            // explicit Dispose (disposing true) and only when it exists. The base class call runs
            // in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
