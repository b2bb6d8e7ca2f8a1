/*
 * Lets the user pick a payee group from a combo, add or rename groups, delete an empty group, and
 * set which payees belong to the chosen group. The combo is filled from the non-suppressed rows of
 * MST_PAYEE_GROUP, and each pick runs the selection handler. That handler sets the buttons and the
 * text box, then loads a grid of ungrouped payees plus the group's members, with the members
 * ticked. The text of lblMode (View Mode, Add Mode or Edit Mode) is the state shared by the
 * handlers: the group save reads it to choose between INSERT and UPDATE. The payee save writes
 * every grid row's tick back to MST_PAYEE as a group id or 0.
 */
#region "Imports"

using System;
using ChequePrinting.Classes;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;

#endregion

namespace ChequePrinting.FormMst
{
    /// <summary>
    /// Screen for payee groups. The combo selects a group and the text box adds or renames one. The
    /// grid's tick boxes decide which payees belong to the selected group.
    /// </summary>
    public class MstPayeeGroups : ChequePrinting.FormGen.GenForm
    {
        #region Declarations-Custom

        /// <summary>
        /// The service objects are created once per form and shared by the handlers below;
        /// dmlService also supplies J_pCommand, which is passed both to the grid fill and to the
        /// per-row payee updates.
        /// </summary>
        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        /// <summary>
        /// Inside this class the simple name ChequePrinting finds this field before the namespace
        /// of the same name, so calls such as ChequePrinting.GetSetup and
        /// ChequePrinting.PopulateGridView go through this instance.
        /// </summary>
        ChequePrinting.Classes.CP ChequePrinting = new Classes.CP();

        private long lngSearchId = new long();
        /// <summary>
        /// One query buffer serves the whole form; each handler assigns it fresh before use, so no
        /// SQL text carries over from one handler to the next.
        /// </summary>
        private string strSQL;
        private string strQuery;
        private string strOrderBy;
        private string strCheckFields;
        private string strTempMode;
        private DataSet dsetGridClone = new DataSet();
        private ZALVINOR.VB.JVBCommon mainVB = new ZALVINOR.VB.JVBCommon();
        /// <summary>
        /// The selection handler declares a local strMatrix with the same name, which hides this
        /// field there.
        /// </summary>
        private string[,] strMatrix = null;
        private string[] strVariables = new string[10];
        private bool blnModify = false;
        private Int64 lngLogHeaderId = 0;
        private bool blnSearchAll = false;
        /// <summary>
        /// Lets the text box Enter handler clear the box and switch to Add Mode. Edit clears it for
        /// a moment so the loaded name survives.
        /// </summary>
        private bool blnExitBlank = true;
        /// <summary>
        /// Placeholder shown in the empty text box. It must match the text the Leave handler
        /// restores.
        /// </summary>
        string strDefaultText = "Add new Payee Group here ..";

        #endregion

        /// <summary>
        /// Only builds the controls; the combo is filled later, in the Load handler.
        /// </summary>
        public MstPayeeGroups()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The save button stays off until a group is picked from the combo.
        /// </summary>
        private void MstPayee_Load(object sender, System.EventArgs e)
        {
            // lblMode.Text acts as the form's mode flag: the Enter, Save and Edit handlers compare
            // it to these exact strings, so a change to any of the three texts must be made in
            // every handler.
            lblMode.Text = "View Mode";
            // ClearControls clears the error provider and the text box, and also fills the combo
            // with the same group query that is run again below.
            ClearControls();

            btnSaveGroup.Enabled = false;
            btnSaveGroup.BackColor = System.Drawing.Color.LightGray;

            //
            // FILL COMBO - PAYEE GROUPS ...
            //
            strSQL = "SELECT PAYEE_GROUP_ID,       PAYEE_GROUP_NAME " +
                                                                    "FROM   MST_PAYEE_GROUP " +
                                                                    "WHERE  PAYEE_GROUP_SUPPRESS = 0 " +
                                                                    "ORDER BY PAYEE_GROUP_NAME ";
            // The selection handler treats index 0 as no choice and item data 1 as the add entry,
            // so the list built here has to keep those meanings.
            dmlService.J_PopulateComboBox(strSQL, ref cmbPayeeGroups, J_ComboBoxSelectedIndex.YES);

            lblTitle.Text = "Payee Groups";

            // Focus starts on the combo because every other action depends on a group being
            // chosen.
            cmbPayeeGroups.Select();
        }

        private void MstPayee_Activated(object sender, System.EventArgs e)
        {
            // Runs GetSetup every time the form is activated, not only when it first loads.
            ChequePrinting.GetSetup();
        }

        /// <summary>
        /// Both the hidden base-form BtnExit and the visible btnXit are wired to this handler in
        /// InitializeComponent.
        /// </summary>
        private void BtnExit_Click(object sender, System.EventArgs e)
        {
            GC.Collect();
            Close();
            // Dispose follows Close, so nothing on this form may be used once this handler has
            // run.
            Dispose();
        }

        private void txtNewPayeeGroup_Enter(object sender, System.EventArgs e)
        {
            // Runs only when blnExitBlank is true and the screen is not in Edit Mode. It clears
            // the placeholder text and turns the label to Add Mode.
            if (blnExitBlank == false || lblMode.Text == "Edit Mode") return;
            // This is the only place that sets Add Mode, which the group save reads to decide on
            // an INSERT.
            lblMode.Text = "Add Mode";
            txtNewPayeeGroup.ForeColor = System.Drawing.Color.Black;
            // Black bold Arial marks typed text, while grey Lucida Console marks the placeholder;
            // the selection handler and the Leave handler switch between the two styles.
            txtNewPayeeGroup.Font = new Font("Arial", 9, FontStyle.Bold);
            txtNewPayeeGroup.Text = "";
        }

        private void txtNewPayeeGroup_Leave(object sender, System.EventArgs e)
        {
            // An empty box gets the grey placeholder back and the screen returns to View Mode. The
            // Save check below treats that placeholder as blank.
            if (txtNewPayeeGroup.Text == "")
            {
                lblMode.Text = "View Mode";
                txtNewPayeeGroup.ForeColor = System.Drawing.Color.Gray;
                txtNewPayeeGroup.Font = new Font("Lucida Console", 8, FontStyle.Regular);
                txtNewPayeeGroup.Text = "Add new Payee Group here ..";
            }
        }

        /// <summary>
        /// Each user pick in the combo lands here and sets the buttons, the text box and the grid
        /// to match the chosen entry.
        /// </summary>
        private void cmbPayeeGroups_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string[,] strMatrix = null;
            // Columns for the grid: the two id columns have width 0 and the payee name column is
            // 600 wide.
            strMatrix = new string[,] { { "Payee ID", "0", "", "R", "", "F", "" }, 
                                          { "Group ID", "0","" ,"R","", "F", ""},
                                          { "Payee" , "600" ,"S", "", "" , "T", "fill"}};
                                          
            // An index of 0 or less means no real group is chosen, so every action is switched off
            // and the grid is emptied. The WHERE 1 = 2 query returns no rows but still gives the
            // grid its columns.
            if (cmbPayeeGroups.SelectedIndex <= 0)
            {
                btnSaveGroup.Enabled = false;
                btnSaveGroup.BackColor = System.Drawing.Color.LightGray;

                btnCancelGroup.Enabled = false;
                btnCancelGroup.BackColor = System.Drawing.Color.LightGray;

                btnEditGroup.Enabled = false;
                btnEditGroup.BackColor = System.Drawing.Color.LightGray;

                btnDeleteGroup.Enabled = false;
                btnDeleteGroup.BackColor = System.Drawing.Color.LightGray;

                btnSavePayee.Enabled = false;
                btnSavePayee.BackColor = System.Drawing.Color.LightGray;

                // The text box is emptied and locked, and Save is off as well, so no insert or
                // update can start from this state.
                txtNewPayeeGroup.Text = "";
                txtNewPayeeGroup.Enabled = false;

                strSQL = "SELECT MST_PAYEE.PAYEE_ID             AS PAYEE_ID, " +
                         "       MST_PAYEE_GROUP.PAYEE_GROUP_ID AS PAYEE_GROUP_ID, " +
                         "       MST_PAYEE.PAYEE_NAME           AS PAYEE_NAME " +
                         "  FROM  (MST_PAYEE " +
                         "LEFT JOIN MST_PAYEE_GROUP " +
                         "    ON MST_PAYEE.PAYEE_GROUP_ID = MST_PAYEE_GROUP.PAYEE_GROUP_ID) " +
                         " WHERE  1 = 2 ";

                ChequePrinting.PopulateGridView(grdvDescription, strSQL, strMatrix);

                // Returning here skips the tick-box loop, which would find no rows in any case.
                return;
            }

            // Item data 1 is handled as the "add a group" entry. It opens the text box for a new
            // name and locks the grid and the other buttons. Edit checks for ids above 1 for the
            // same reason.
            if (Support.GetItemData(cmbPayeeGroups, cmbPayeeGroups.SelectedIndex) == 1)
            {
                // The box opens holding the placeholder rather than empty, so that the Enter
                // handler clears it and switches to Add Mode when the user clicks in.
                txtNewPayeeGroup.Enabled = true;
                txtNewPayeeGroup.ForeColor = System.Drawing.Color.Gray;
                txtNewPayeeGroup.Font = new Font("Lucida Console", 8, FontStyle.Regular);
                txtNewPayeeGroup.Text = strDefaultText;

                // Save is the only group action left on, and Cancel stays off, so leaving the add
                // entry means picking another entry.
                btnSaveGroup.Enabled = true;
                btnSaveGroup.BackColor = System.Drawing.Color.AliceBlue;

                btnCancelGroup.Enabled = false;
                btnCancelGroup.BackColor = System.Drawing.Color.LightGray;

                btnEditGroup.Enabled = false;
                btnEditGroup.BackColor = System.Drawing.Color.LightGray;

                btnDeleteGroup.Enabled = false;
                btnDeleteGroup.BackColor = System.Drawing.Color.LightGray;

                btnSavePayee.Enabled = false;
                btnSavePayee.BackColor = System.Drawing.Color.LightGray;

                // The grid is locked so that ticks cannot change while a new group name is being
                // entered.
                grdvDescription.Enabled = false;
            }
            else
            {
                // For a real group, the text box stays empty and locked until Edit opens it.
                txtNewPayeeGroup.Text = "";
                txtNewPayeeGroup.Enabled = false;

                btnSaveGroup.Enabled = false;
                btnSaveGroup.BackColor = System.Drawing.Color.LightGray;

                btnCancelGroup.Enabled = true;
                btnCancelGroup.BackColor = System.Drawing.Color.AliceBlue;

                btnEditGroup.Enabled = true;
                btnEditGroup.BackColor = System.Drawing.Color.AliceBlue;

                btnDeleteGroup.Enabled = true;
                btnDeleteGroup.BackColor = System.Drawing.Color.AliceBlue;

                // Payee membership can only be saved from this branch, where a real group's
                // members are shown.
                btnSavePayee.Enabled = true;
                btnSavePayee.BackColor = System.Drawing.Color.AliceBlue;

                grdvDescription.Enabled = true;
            }

            GC.Collect();

            // IN (0, id) lists payees with no group (0) together with the members of the selected
            // group. Ordering by group id descending puts the members above the ungrouped payees.
            strSQL = "SELECT MST_PAYEE.PAYEE_ID             AS PAYEE_ID, " +
                     "       MST_PAYEE_GROUP.PAYEE_GROUP_ID AS PAYEE_GROUP_ID, " +
                     "       MST_PAYEE.PAYEE_NAME           AS PAYEE_NAME " +
                     "  FROM  (MST_PAYEE " +
                     "LEFT JOIN MST_PAYEE_GROUP " +
                     "    ON MST_PAYEE.PAYEE_GROUP_ID = MST_PAYEE_GROUP.PAYEE_GROUP_ID) " +
                     " WHERE  MST_PAYEE.PAYEE_GROUP_ID IN (0, " + Support.GetItemData(cmbPayeeGroups, cmbPayeeGroups.SelectedIndex) + 
                     ") ORDER BY MST_PAYEE.PAYEE_GROUP_ID DESC, MST_PAYEE.PAYEE_NAME";
            // Example: with group 5 selected, the filter reads IN (0, 5), so group 5's payees come
            // first and every ungrouped payee follows, each block sorted by name. The group id
            // column is taken from the joined group table, so an ungrouped payee gets no value
            // there unless a group row with id 0 exists.
            ChequePrinting.PopulateGridView(grdvDescription, dmlService.J_pCommand, strSQL, strMatrix);

            // 0 = Check Box, 1 = Payee Id, 2 = Payee Group ...

            foreach (DataGridViewRow dRow in grdvDescription.Rows)
            {
                // Cell 2 can only hold 0 or the selected group's id, because of the IN filter
                // above. So any value above 0 marks a current member, and its tick box in cell 0
                // is set.
                if (dRow.Cells[2].Value != null && 
                    cmnService.J_ReturnInt16Value(Convert.ToString(dRow.Cells[2].Value)) > 0)
                {
                    // The ticks are set after binding so that they show the saved membership; the
                    // payee save later reads them back from this same cell.
                    dRow.Cells[0].Value = true;
                }
            }
        }

        private void btnEditGroup_Click(object sender, System.EventArgs e)
        {
            // Only real groups, with ids above 1, can be edited. While editing, the combo and the
            // grid are locked so the selection cannot change under the rename.
            if (Support.GetItemData(cmbPayeeGroups, cmbPayeeGroups.SelectedIndex) > 1)
            {
                lblMode.Text = "Edit Mode";
                txtNewPayeeGroup.Enabled = true;
                txtNewPayeeGroup.ForeColor = System.Drawing.Color.Black;
                txtNewPayeeGroup.Font = new Font("Arial", 9, FontStyle.Bold);
                // The combo's current text becomes the starting value of the name being renamed.
                txtNewPayeeGroup.Text = cmbPayeeGroups.Text;
                // blnExitBlank is cleared while focus moves into the text box. Otherwise the Enter
                // handler would wipe the name just loaded for editing and switch the label to Add
                // Mode.
                blnExitBlank = false;
                txtNewPayeeGroup.Select();
                blnExitBlank = true;
                // Cancel is not touched here; it is still on from the selection handler and is the
                // way back to View Mode.
                btnSaveGroup.Enabled = true;
                btnSaveGroup.BackColor = System.Drawing.Color.AliceBlue;

                btnEditGroup.Enabled = false;
                btnEditGroup.BackColor = System.Drawing.Color.LightGray;

                btnDeleteGroup.Enabled = false;
                btnDeleteGroup.BackColor = System.Drawing.Color.LightGray;

                btnSavePayee.Enabled = false;
                btnSavePayee.BackColor = System.Drawing.Color.LightGray;

                cmbPayeeGroups.Enabled = false;
                grdvDescription.Enabled = false;
            }
        }

        /// <summary>
        /// Goes back to View Mode with the group actions available again. The text box is cleared
        /// and disabled.
        /// </summary>
        private void btnCancelGroup_Click(object sender, System.EventArgs e)
        {
            // Only controls change here; nothing is written to the database.
            lblMode.Text = "View Mode";
            // The combo and the grid are unlocked because Edit locked them.
            cmbPayeeGroups.Enabled = true;
            grdvDescription.Enabled = true;
            txtNewPayeeGroup.Text = "";
            txtNewPayeeGroup.Enabled = false;
            btnSaveGroup.Enabled = false;
            btnSaveGroup.BackColor = System.Drawing.Color.LightGray;

            btnEditGroup.Enabled = true;
            btnEditGroup.BackColor = System.Drawing.Color.AliceBlue;

            btnDeleteGroup.Enabled = true;
            btnDeleteGroup.BackColor = System.Drawing.Color.AliceBlue;

            btnSavePayee.Enabled = true;
            btnSavePayee.BackColor = System.Drawing.Color.AliceBlue;

            cmbPayeeGroups.Select();
        }

        /// <summary>
        /// The mode label picks the statement: Add Mode inserts a new row, and Edit Mode updates
        /// the row whose id is the selected item's data.
        /// </summary>
        private void btnSaveGroup_Click(object sender, System.EventArgs e)
        {
            object strMsg;

            try
            {
                //
                // VALIDATIONS ...
                //

                if (cmbPayeeGroups.SelectedIndex > 0)
                {
                    // The placeholder text counts as blank, so it can never be saved as a group
                    // name.
                    if (txtNewPayeeGroup.Text.Trim() == "" || txtNewPayeeGroup.Text.Trim() == strDefaultText)
                    {
                        cmnService.J_UserMessage("Payee Group - cannot be blank");
                        txtNewPayeeGroup.Select();
                        return;
                    }

                    // Example: renaming group 5 to Rent excludes group 5's own row, so only a
                    // different group already named Rent returns an id and stops the save. The
                    // name is trimmed and passed through J_ReplaceQuote, the same as in the insert
                    // and update, so the check compares the text that would be stored.
                    strSQL = "SELECT PAYEE_GROUP_ID" +
                             "      FROM   MST_PAYEE_GROUP" +
                             "      WHERE  PAYEE_GROUP_NAME  ='" + cmnService.J_ReplaceQuote(txtNewPayeeGroup.Text.Trim()) + "'";
                    // When renaming, the group's own id is left out of the duplicate check. This
                    // lets a group be saved under its current name.
                    if (lblMode.Text == "Edit Mode")
                        strSQL = strSQL + "AND PAYEE_GROUP_ID <> " + Support.GetItemData(cmbPayeeGroups, cmbPayeeGroups.SelectedIndex);

                    // With no matching row the scalar is null, which J_NullToZero turns into 0, so
                    // the save goes ahead.
                    if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL)) > 0)
                    {
                        cmnService.J_UserMessage("Payee Group with same name exists", MessageBoxIcon.Asterisk);
                        txtNewPayeeGroup.Select();
                        return;
                    }
                }

                //
                // SAVE TO DATABASE ...
                //

                if (lblMode.Text == "Add Mode")
                    strSQL = "INSERT INTO MST_PAYEE_GROUP " +
                             "(PAYEE_GROUP_NAME) " +
                             "VALUES ('" + cmnService.J_ReplaceQuote(txtNewPayeeGroup.Text.Trim()) + "')";
                else if (lblMode.Text == "Edit Mode")
                    strSQL = "UPDATE MST_PAYEE_GROUP " +
                             "     SET    PAYEE_GROUP_NAME ='" + cmnService.J_ReplaceQuote(txtNewPayeeGroup.Text.Trim()) + "' " +
                             "     WHERE  PAYEE_GROUP_ID   = " + Support.GetItemData(cmbPayeeGroups, cmbPayeeGroups.SelectedIndex);
                
                // The insert or update is a single statement inside its own transaction.
                dmlService.J_BeginTransaction();

                dmlService.J_ExecSql(strSQL);

                dmlService.J_Commit();

                // The name is kept before the combo is refilled. Setting the combo's Text
                // afterwards reselects the new or renamed group, which can run the selection
                // handler again.
                strMsg = txtNewPayeeGroup.Text;

                //
                // REFRESH ...
                //

                strSQL = "SELECT PAYEE_GROUP_ID,       PAYEE_GROUP_NAME " +
                         "FROM   MST_PAYEE_GROUP " +
                         "WHERE  PAYEE_GROUP_SUPPRESS = 0 " +
                         "ORDER BY PAYEE_GROUP_NAME ";
                dmlService.J_PopulateComboBox(strSQL, ref cmbPayeeGroups, J_ComboBoxSelectedIndex.YES);
                // Because the combo uses the DropDownList style, setting Text selects the item
                // whose text matches, which moves the selection to the saved group.
                cmbPayeeGroups.Text = Convert.ToString(strMsg);

                txtNewPayeeGroup.Text = "";
                txtNewPayeeGroup.Enabled = false;
                // The combo is unlocked here because Edit Mode locked it.
                cmbPayeeGroups.Enabled = true;
                lblMode.Text = "View Mode";

            }
            catch (Exception ex)
            {
                // An exception from the checks, the write or the refresh only shows its message;
                // the mode and the controls stay as they were when it was raised.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the selected group only when no payee points to it, and only after the user
        /// confirms.
        /// </summary>
        private void btnDeleteGroup_Click(object sender, System.EventArgs e)
        {
            // The selection handler enables the Delete button only for a real group; this check
            // also stops a call made with index 0.
            if (cmbPayeeGroups.SelectedIndex > 0)
            {
                //
                // TAGGED TO ANY PAYEE ??
                //

                strSQL = "SELECT COUNT(*) FROM MST_PAYEE WHERE PAYEE_GROUP_ID = " + Support.GetItemData(cmbPayeeGroups, cmbPayeeGroups.SelectedIndex);
                // This enforces the rule that a group with payees cannot be deleted. The user has
                // to untick its payees and save them first.
                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    cmnService.J_UserMessage("Payee(s) are tagged to this Payee Group\nUntagged the Payee(s), save & then Delete the Payee Group.");
                    cmbPayeeGroups.Select();
                    return;
                }

                // The group name appears in the prompt, and any answer other than Yes leaves the
                // database untouched.
                if (cmnService.J_UserMessage("Delete [ " + cmbPayeeGroups.Text + " ] group ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    strSQL = "DELETE FROM MST_PAYEE_GROUP " +
                             "WHERE PAYEE_GROUP_ID = " + Support.GetItemData(cmbPayeeGroups, cmbPayeeGroups.SelectedIndex);

                    // Each statement stops the method if J_ExecSql reports failure. In that case
                    // the combo is not refreshed.
                    if (!(dmlService.J_ExecSql(strSQL))) return;

                    //
                    // UNTAG DELETED GROUP FROM PAYEE TABLE ...
                    //

                    strSQL = "UPDATE MST_PAYEE SET PAYEE_GROUP_ID = 0 WHERE PAYEE_GROUP_ID = " + Support.GetItemData(cmbPayeeGroups, cmbPayeeGroups.SelectedIndex);

                    // Any payee still holding the deleted id is set to 0, the same value the grid
                    // treats as ungrouped.
                    if (!(dmlService.J_ExecSql(strSQL))) return;

                    strSQL = "SELECT PAYEE_GROUP_ID,       PAYEE_GROUP_NAME " +
                                                                               "FROM   MST_PAYEE_GROUP " +
                                                                               "WHERE  PAYEE_GROUP_SUPPRESS = 0 " +
                                                                               "ORDER BY PAYEE_GROUP_NAME ";
                    // The refreshed list no longer contains the deleted group.
                    dmlService.J_PopulateComboBox(strSQL, ref cmbPayeeGroups, J_ComboBoxSelectedIndex.YES);

                }
            }
        }

        /// <summary>
        /// Every row shown in the grid is written, whether or not its tick changed. Unticking a
        /// member and saving here is how a group is emptied before it can be deleted.
        /// </summary>
        private void btnSavePayee_Click(object sender, System.EventArgs e)
        {
            int intPayeeGroupId = 0;
            long lngPayeeId = 0;

            try
            {
                // Saving payee membership needs a real group selected, because ticked rows take
                // that group's id.
                if (! (cmbPayeeGroups.SelectedIndex > 0))
                {
                    cmnService.J_UserMessage("No Group selected");
                    cmbPayeeGroups.Select();
                    return;
                }
                
                // Nothing is written unless the user answers Yes.
                if (cmnService.J_UserMessage("Proceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No) return;

                foreach (DataGridViewRow dRow in grdvDescription.Rows)
                {
                    // The id is reset for every row, so an unticked row is written back as 0,
                    // meaning it has no group.
                    intPayeeGroupId = 0;
                    // A tick box that was never set holds null, not false, so it is tested for
                    // null before the cast.
                    if (dRow.Cells[0].Value != null && (bool)dRow.Cells[0].Value == true)
                       intPayeeGroupId = Support.GetItemData(cmbPayeeGroups, cmbPayeeGroups.SelectedIndex);

                    // Cell 1 holds the payee id, which is used as the key for the update.
                    lngPayeeId = cmnService.J_ReturnInt16Value(Convert.ToString(dRow.Cells[1].Value));

                    // Example: with group 5 selected, ticked payee 12 gives SET PAYEE_GROUP_ID = 5
                    // WHERE PAYEE_ID = 12, and unticked payee 13 gives SET PAYEE_GROUP_ID = 0
                    // WHERE PAYEE_ID = 13.
                    strSQL = "UPDATE MST_PAYEE SET PAYEE_GROUP_ID = " + intPayeeGroupId + " WHERE PAYEE_ID = " + lngPayeeId;

                    // Each payee row is updated and committed in its own transaction. If one row
                    // fails, only that row is rolled back and the method returns. Rows already
                    // saved stay committed, and the rows after it are not written.
                    dmlService.J_BeginTransaction();

                    // This overload takes dmlService.J_pCommand, the same command object that was
                    // given to the grid fill.
                    if (!(dmlService.J_ExecSql(dmlService.J_pCommand, strSQL)))
                    {
                        dmlService.J_Rollback();
                        return;
                    }

                    dmlService.J_Commit();
                }

                //
                // REFRESH ...
                //

                ClearControls();
                // ClearControls runs only after all rows are saved. An early return on a failed
                // row skips it, so the grid keeps the user's ticks.
                cmbPayeeGroups.Select();
            }
            catch (Exception ex)
            {
                // An exception reports its message, and rows committed before it stay saved.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #region GenTask Methods

        /// <summary>
        /// pnlControls holds the group box, the grid and both bottom buttons, so this hides or
        /// shows the whole working area at once.
        /// </summary>
        private void ControlVisible(bool bVisible)
        {
            pnlControls.Visible = bVisible;
        }

        /// <summary>
        /// The combo is refilled here, which resets its selection, so the selection handler sets
        /// the buttons and the grid again.
        /// </summary>
        private void ClearControls()
        {
            //
            // OLD ERRORS GONE!
            //

            ErrProvider.Clear();

            //
            // FILL COMBO - PAYEE GROUPS ...
            //
            strSQL = "SELECT PAYEE_GROUP_ID,       PAYEE_GROUP_NAME " +
                                                                    "FROM   MST_PAYEE_GROUP " +
                                                                    "WHERE  PAYEE_GROUP_SUPPRESS = 0 " +
                                                                    "ORDER BY PAYEE_GROUP_NAME ";
            // This is the same group query used in Load and after a group save or delete.
            dmlService.J_PopulateComboBox(strSQL, ref cmbPayeeGroups, J_ComboBoxSelectedIndex.YES);

            // The box is left blank, not showing the placeholder; the placeholder comes back only
            // through the Leave handler or the add entry.
            txtNewPayeeGroup.Text = "";
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the designer's components and is released in Dispose below when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Button btnXit;
        private System.Windows.Forms.GroupBox grpPayeeGroup;
        private System.Windows.Forms.TextBox txtNewPayeeGroup;
        /// <summary>
        /// The DropDownList style means the combo's Text can only be the text of one of its items,
        /// which the reselect after a save relies on.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPayeeGroups;
        public System.Windows.Forms.Button btnDeleteGroup;
        public System.Windows.Forms.Button btnEditGroup;
        public System.Windows.Forms.Button btnSaveGroup;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Button btnSavePayee;
        /// <summary>
        /// Users cannot add or delete rows in this grid, so every row the payee save loops over
        /// comes from the membership query.
        /// </summary>
        private System.Windows.Forms.DataGridView grdvDescription;
        public System.Windows.Forms.Button btnCancelGroup;

        /// <summary>
        /// Releases the component container first, then lets the base form dispose its own
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. Base-form parts such as BtnSave, BtnCancel, BtnExit,
        /// grpButton, grpSearchAll and ViewGrid are hidden or shrunk here, so only this screen's
        /// group box, grid and two bottom buttons are used. The text box starts disabled and
        /// accepts at most 50 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnXit = new System.Windows.Forms.Button();
            this.grpPayeeGroup = new System.Windows.Forms.GroupBox();
            this.btnCancelGroup = new System.Windows.Forms.Button();
            this.btnDeleteGroup = new System.Windows.Forms.Button();
            this.btnEditGroup = new System.Windows.Forms.Button();
            this.btnSaveGroup = new System.Windows.Forms.Button();
            this.txtNewPayeeGroup = new System.Windows.Forms.TextBox();
            this.cmbPayeeGroups = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdvDescription = new System.Windows.Forms.DataGridView();
            this.btnSavePayee = new System.Windows.Forms.Button();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.grpPayeeGroup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(460, 15);
            this.BtnCancel.Visible = false;
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(376, 15);
            this.BtnSave.TabIndex = 1;
            this.BtnSave.Visible = false;
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(26, 15);
            this.BtnEdit.Size = new System.Drawing.Size(16, 23);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(7, 15);
            this.BtnAdd.Size = new System.Drawing.Size(16, 23);
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(544, 15);
            this.BtnExit.Visible = false;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Location = new System.Drawing.Point(9, 654);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(60, 15);
            this.BtnRefresh.Size = new System.Drawing.Size(18, 23);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(46, 15);
            this.BtnDelete.Size = new System.Drawing.Size(11, 23);
            // 
            // grpButton
            // 
            this.grpButton.Location = new System.Drawing.Point(9, 659);
            this.grpButton.Size = new System.Drawing.Size(1002, 12);
            this.grpButton.TabIndex = 1;
            this.grpButton.Visible = false;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnSavePayee);
            this.pnlControls.Controls.Add(this.groupBox1);
            this.pnlControls.Controls.Add(this.grpPayeeGroup);
            this.pnlControls.Controls.Add(this.btnXit);
            this.pnlControls.Size = new System.Drawing.Size(1003, 600);
            this.pnlControls.TabIndex = 0;
            this.pnlControls.Controls.SetChildIndex(this.pnlBorder, 0);
            this.pnlControls.Controls.SetChildIndex(this.btnXit, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpPayeeGroup, 0);
            this.pnlControls.Controls.SetChildIndex(this.groupBox1, 0);
            this.pnlControls.Controls.SetChildIndex(this.btnSavePayee, 0);
            // 
            // ViewGrid
            // 
            this.ViewGrid.Location = new System.Drawing.Point(9, 55);
            this.ViewGrid.Size = new System.Drawing.Size(1003, 3);
            this.ViewGrid.TabIndex = 3;
            this.ViewGrid.Visible = false;
            // 
            // grpSearchAll
            // 
            this.grpSearchAll.Location = new System.Drawing.Point(9, 45);
            this.grpSearchAll.Size = new System.Drawing.Size(1002, 9);
            this.grpSearchAll.TabIndex = 2;
            this.grpSearchAll.Visible = false;
            // 
            // txtSearchAll
            // 
            this.txtSearchAll.ForeColor = System.Drawing.Color.Blue;
            this.txtSearchAll.Text = "";
            // 
            // pnlBorder
            // 
            this.pnlBorder.Location = new System.Drawing.Point(-4, 563);
            this.pnlBorder.Size = new System.Drawing.Size(1005, 2);
            // 
            // btnXit
            // 
            this.btnXit.BackColor = System.Drawing.Color.AliceBlue;
            this.btnXit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnXit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXit.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnXit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnXit.Location = new System.Drawing.Point(502, 571);
            this.btnXit.Name = "btnXit";
            this.btnXit.Size = new System.Drawing.Size(83, 23);
            this.btnXit.TabIndex = 205;
            this.btnXit.Text = "E&xit";
            this.btnXit.UseVisualStyleBackColor = false;
            this.btnXit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // grpPayeeGroup
            // 
            this.grpPayeeGroup.Controls.Add(this.btnCancelGroup);
            this.grpPayeeGroup.Controls.Add(this.btnDeleteGroup);
            this.grpPayeeGroup.Controls.Add(this.btnEditGroup);
            this.grpPayeeGroup.Controls.Add(this.btnSaveGroup);
            this.grpPayeeGroup.Controls.Add(this.txtNewPayeeGroup);
            this.grpPayeeGroup.Controls.Add(this.cmbPayeeGroups);
            this.grpPayeeGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPayeeGroup.Location = new System.Drawing.Point(174, 10);
            this.grpPayeeGroup.Name = "grpPayeeGroup";
            this.grpPayeeGroup.Size = new System.Drawing.Size(654, 74);
            this.grpPayeeGroup.TabIndex = 231;
            this.grpPayeeGroup.TabStop = false;
            this.grpPayeeGroup.Text = "Payee Group";
            // 
            // btnCancelGroup
            // 
            this.btnCancelGroup.BackColor = System.Drawing.Color.AliceBlue;
            this.btnCancelGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelGroup.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnCancelGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelGroup.Location = new System.Drawing.Point(481, 16);
            this.btnCancelGroup.Name = "btnCancelGroup";
            this.btnCancelGroup.Size = new System.Drawing.Size(83, 23);
            this.btnCancelGroup.TabIndex = 231;
            this.btnCancelGroup.Text = "&Cancel";
            this.btnCancelGroup.UseVisualStyleBackColor = false;
            this.btnCancelGroup.Click += new System.EventHandler(this.btnCancelGroup_Click);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.BackColor = System.Drawing.Color.AliceBlue;
            this.btnDeleteGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteGroup.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnDeleteGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDeleteGroup.Location = new System.Drawing.Point(564, 16);
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Size = new System.Drawing.Size(83, 23);
            this.btnDeleteGroup.TabIndex = 230;
            this.btnDeleteGroup.Text = "&Delete";
            this.btnDeleteGroup.UseVisualStyleBackColor = false;
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            // 
            // btnEditGroup
            // 
            this.btnEditGroup.BackColor = System.Drawing.Color.AliceBlue;
            this.btnEditGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditGroup.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnEditGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEditGroup.Location = new System.Drawing.Point(398, 16);
            this.btnEditGroup.Name = "btnEditGroup";
            this.btnEditGroup.Size = new System.Drawing.Size(83, 23);
            this.btnEditGroup.TabIndex = 229;
            this.btnEditGroup.Text = "&Edit";
            this.btnEditGroup.UseVisualStyleBackColor = false;
            this.btnEditGroup.Click += new System.EventHandler(this.btnEditGroup_Click);
            // 
            // btnSaveGroup
            // 
            this.btnSaveGroup.BackColor = System.Drawing.Color.AliceBlue;
            this.btnSaveGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveGroup.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnSaveGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSaveGroup.Location = new System.Drawing.Point(315, 16);
            this.btnSaveGroup.Name = "btnSaveGroup";
            this.btnSaveGroup.Size = new System.Drawing.Size(83, 23);
            this.btnSaveGroup.TabIndex = 228;
            this.btnSaveGroup.Text = "&Save";
            this.btnSaveGroup.UseVisualStyleBackColor = false;
            this.btnSaveGroup.Click += new System.EventHandler(this.btnSaveGroup_Click);
            // 
            // txtNewPayeeGroup
            // 
            this.txtNewPayeeGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewPayeeGroup.Enabled = false;
            this.txtNewPayeeGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewPayeeGroup.Location = new System.Drawing.Point(10, 43);
            this.txtNewPayeeGroup.MaxLength = 50;
            this.txtNewPayeeGroup.Name = "txtNewPayeeGroup";
            this.txtNewPayeeGroup.Size = new System.Drawing.Size(298, 21);
            this.txtNewPayeeGroup.TabIndex = 216;
            this.txtNewPayeeGroup.Leave += new System.EventHandler(this.txtNewPayeeGroup_Leave);
            this.txtNewPayeeGroup.Enter += new System.EventHandler(this.txtNewPayeeGroup_Enter);
            // 
            // cmbPayeeGroups
            // 
            this.cmbPayeeGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayeeGroups.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPayeeGroups.FormattingEnabled = true;
            this.cmbPayeeGroups.Location = new System.Drawing.Point(10, 18);
            this.cmbPayeeGroups.Name = "cmbPayeeGroups";
            this.cmbPayeeGroups.Size = new System.Drawing.Size(299, 23);
            this.cmbPayeeGroups.TabIndex = 0;
            this.cmbPayeeGroups.SelectedIndexChanged += new System.EventHandler(this.cmbPayeeGroups_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdvDescription);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(173, 90);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(656, 464);
            this.groupBox1.TabIndex = 232;
            this.groupBox1.TabStop = false;
            // 
            // grdvDescription
            // 
            this.grdvDescription.AllowUserToAddRows = false;
            this.grdvDescription.AllowUserToDeleteRows = false;
            this.grdvDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvDescription.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdvDescription.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdvDescription.Location = new System.Drawing.Point(11, 14);
            this.grdvDescription.Name = "grdvDescription";
            this.grdvDescription.RowHeadersWidth = 15;
            this.grdvDescription.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.grdvDescription.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.grdvDescription.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvDescription.Size = new System.Drawing.Size(633, 443);
            this.grdvDescription.TabIndex = 1;
            // 
            // btnSavePayee
            // 
            this.btnSavePayee.BackColor = System.Drawing.Color.AliceBlue;
            this.btnSavePayee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSavePayee.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSavePayee.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnSavePayee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSavePayee.Location = new System.Drawing.Point(418, 571);
            this.btnSavePayee.Name = "btnSavePayee";
            this.btnSavePayee.Size = new System.Drawing.Size(83, 23);
            this.btnSavePayee.TabIndex = 233;
            this.btnSavePayee.Text = "&Save";
            this.btnSavePayee.UseVisualStyleBackColor = false;
            this.btnSavePayee.Click += new System.EventHandler(this.btnSavePayee_Click);
            // 
            // MstPayeeGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MstPayeeGroups";
            this.Load += new System.EventHandler(this.MstPayee_Load);
            this.Activated += new System.EventHandler(this.MstPayee_Activated);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            this.grpPayeeGroup.ResumeLayout(false);
            this.grpPayeeGroup.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdvDescription)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
