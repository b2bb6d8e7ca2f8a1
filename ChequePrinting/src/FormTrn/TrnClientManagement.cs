/*
 * Lists the client machines registered in the server XML file and unregisters the ones the user
 * ticks. On load and on Refresh, LoadClients reads each "en" node, decodes its machine number and
 * name, and runs one MST_SETUP count per machine to fill a grid with an unbound tick column in
 * front. Unregister calls Insert_Update_Delete_Data, which deletes the ticked machines' MST_SETUP
 * rows inside one transaction and removes their nodes from a freshly loaded copy of the file. It
 * then saves the file, commits and reloads the grid.
 */
#region "Imports"

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ChequePrinting.Classes;

#endregion

namespace ChequePrinting.FormTrn
{
    /// <summary>
    /// Client management (Utilities > Client Management, network edition, server machine). It
    /// lists the client machines registered in the server file (its "en" nodes: machine name
    /// "ncam" and machine number "oncam", encoded) with the number of nodes allowed, and whether
    /// each has its preferences row in MST_SETUP (added for it at start-up). The ticked machines
    /// are unregistered: their nodes leave the server file, which frees them for other machines,
    /// and their MST_SETUP rows are deleted.
    /// </summary>
    public class TrnClientManagement : ChequePrinting.FormGen.GenForm
    {
        #region Controls

        private System.Windows.Forms.GroupBox grpClients;
        private System.Windows.Forms.DataGridView grdvDescription;
        private System.Windows.Forms.Label lblNodes;
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Variable Declarations

        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        /// <summary>
        /// Supplies both the allowed-node count shown above the grid and the ticked-row count
        /// checked before unregistering.
        /// </summary>
        CP ChequePrinting = new CP();

        /// <summary>
        /// LoadClients reads this file and Insert_Update_Delete_Data loads and overwrites it, so
        /// both work on the same path.
        /// </summary>
        private string strServerFile = Path.Combine(Application.StartupPath, CP.T_XmlConnectionFileNameServer);

        #endregion Variable Declarations

        public TrnClientManagement()
        {
            InitializeComponent();
        }

        private void TrnClientManagement_Load(object sender, EventArgs e)
        {
            lblTitle.Text = "Client Management";
            lblMode.Text = "View Mode";
            lblSearchMode.Text = "General Mode";
            LoadClients();
        }

        #region Buttons

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            Insert_Update_Delete_Data();
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            LoadClients();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Dispose follows Close so the form's resources are released as soon as it shuts.
            Close();
            Dispose();
        }

        #endregion Buttons

        #region GenTask Methods

        /// <summary>
        /// One row per registered machine: tick box, machine number, machine name, preferences row.
        /// </summary>
        private void LoadClients()
        {
            DataTable dtClients = new DataTable();
            dtClients.Columns.Add("MACHINE_ID", typeof(long));
            dtClients.Columns.Add("MACHINE_NAME", typeof(string));
            dtClients.Columns.Add("PREFERENCES", typeof(string));

            // Read before the existence check; an empty result is shown as "0" in the label below.
            string strAllowed = ChequePrinting.GetAllowedVersionXMLFileForSERVER(strServerFile, "nwla");
            if (File.Exists(strServerFile))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strServerFile);
                foreach (XmlNode xmlNode in xmlDoc.GetElementsByTagName("en"))
                {
                    // Nodes with no machine number are skipped, so they are neither listed nor
                    // counted as registered.
                    if (xmlNode["oncam"] == null || xmlNode["oncam"].InnerText == "") continue;
                    // Issues one COUNT query per listed machine.
                    long lngMachineId = cmnService.J_ReturnInt64Value(cmnService.J_Decode(xmlNode["oncam"].InnerText));
                    bool blnSetup = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM MST_SETUP WHERE MACHINE_ID = ?", lngMachineId)) > 0;
                    // A missing name node gives a blank name rather than an exception.
                    dtClients.Rows.Add(lngMachineId, xmlNode["ncam"] == null ? "" : cmnService.J_Decode(xmlNode["ncam"].InnerText), blnSetup ? "Yes" : "No");
                }
            }

            lblNodes.Text = "Registered machines : " + dtClients.Rows.Count + "     Nodes allowed : " + (strAllowed == "" ? "0" : strAllowed);

            // Clearing the data source and all columns first lets the tick box column be added at
            // index 0 before the bound columns are generated. Those bound columns then take
            // indexes 1 to 3 in DataTable order, and repeated refreshes don't stack extra tick
            // columns.
            grdvDescription.DataSource = null;
            grdvDescription.Columns.Clear();
            grdvDescription.Columns.Add(new DataGridViewCheckBoxColumn());
            grdvDescription.Columns[0].Width = 25;
            grdvDescription.DataSource = dtClients;
            grdvDescription.Columns[1].HeaderText = "Machine No.";
            grdvDescription.Columns[2].HeaderText = "Machine Name";
            grdvDescription.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdvDescription.Columns[3].HeaderText = "Preferences";
            // Only column 0 stays editable, so the user can change ticks and nothing else.
            for (int intCol = 1; intCol < grdvDescription.Columns.Count; intCol++)
                grdvDescription.Columns[intCol].ReadOnly = true;

            // With no machines listed there is nothing to unregister.
            BtnDelete.Enabled = dtClients.Rows.Count > 0;
        }

        private void Insert_Update_Delete_Data()
        {
            try
            {
                // Commits a tick still being edited in the current cell, so the count and the loop
                // below see it.
                grdvDescription.EndEdit();
                if (ChequePrinting.T_GenerateDataGridViewSelectedCount(grdvDescription, 0) == 0)
                {
                    cmnService.J_UserMessage("Select the machines to unregister");
                    grdvDescription.Select();
                    return;
                }

                // The second button is the default, so Enter answers No.
                if (cmnService.J_UserMessage("The selected machines will be unregistered and their preferences removed.\nProceed?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;

                XmlDocument xmlDoc = new XmlDocument();
                // The file is loaded again here, so the nodes removed below come from its current
                // contents, not from the grid's copy.
                xmlDoc.Load(strServerFile);

                // Removals from the XML stay in memory until the save below, so the transaction
                // covers the database deletes only.
                dmlService.J_BeginTransaction();
                foreach (DataGridViewRow grdRow in grdvDescription.Rows)
                {
                    // An untouched tick cell holds null, which Convert.ToBoolean turns into false.
                    if (!Convert.ToBoolean(grdRow.Cells[0].Value)) continue;
                    long lngMachineId = cmnService.J_NullToZero(grdRow.Cells[1].Value);

                    // On a failed delete the rows are rolled back and the file is not saved, so
                    // both stay unchanged.
                    if (!dmlService.J_ExecSqlParameters("DELETE FROM MST_SETUP WHERE MACHINE_ID = ?", lngMachineId))
                    {
                        dmlService.J_Rollback();
                        return;
                    }

                    foreach (XmlNode xmlNode in xmlDoc.GetElementsByTagName("en"))
                    {
                        if (xmlNode["oncam"] != null && cmnService.J_ReturnInt64Value(cmnService.J_Decode(xmlNode["oncam"].InnerText)) == lngMachineId)
                        {
                            // Break is needed because the node list is being changed during the
                            // foreach. Only the first node with this machine number is removed per
                            // ticked row.
                            xmlNode.ParentNode.RemoveChild(xmlNode);
                            break;
                        }
                    }
                }
                // Saving before the commit means a failed save rolls back every delete in the
                // catch below.
                xmlDoc.Save(strServerFile);
                dmlService.J_Commit();

                cmnService.J_UserMessage("Information has been recorded.");
                // The reload shows the machines left after the removal and the new registered
                // count.
                LoadClients();
            }
            catch (Exception ex)
            {
                // Any exception undoes the pending deletes and shows the exception's message to
                // the user.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #endregion GenTask Methods

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reuses the base form's buttons, hides the base view grid and search group, and places
        /// the machine grid in their panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpClients = new System.Windows.Forms.GroupBox();
            this.grdvDescription = new System.Windows.Forms.DataGridView();
            this.lblNodes = new System.Windows.Forms.Label();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.grpClients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnDelete, BtnRefresh, BtnExit (the other buttons are not used here)
            // 
            this.BtnDelete.Text = "&Unregister";
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            this.BtnAdd.Visible = false;
            this.BtnEdit.Visible = false;
            this.BtnSave.Visible = false;
            this.BtnCancel.Visible = false;
            // 
            // ViewGrid, grpSearchAll: the machines are listed in grdvDescription
            // 
            this.ViewGrid.Visible = false;
            this.grpSearchAll.Visible = false;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpClients);
            this.pnlControls.Controls.SetChildIndex(this.grpClients, 0);
            this.pnlBorder.Visible = false;
            // 
            // grpClients
            // 
            this.grpClients.Controls.Add(this.lblNodes);
            this.grpClients.Controls.Add(this.grdvDescription);
            this.grpClients.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpClients.Location = new System.Drawing.Point(174, 20);
            this.grpClients.Name = "grpClients";
            this.grpClients.Size = new System.Drawing.Size(654, 500);
            this.grpClients.TabIndex = 1;
            this.grpClients.TabStop = false;
            this.grpClients.Text = "Registered Machines";
            // 
            // lblNodes
            // 
            this.lblNodes.Location = new System.Drawing.Point(11, 22);
            this.lblNodes.Name = "lblNodes";
            this.lblNodes.Size = new System.Drawing.Size(633, 21);
            this.lblNodes.TabIndex = 0;
            // 
            // grdvDescription
            // 
            this.grdvDescription.AllowUserToAddRows = false;
            this.grdvDescription.AllowUserToDeleteRows = false;
            this.grdvDescription.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdvDescription.Location = new System.Drawing.Point(11, 48);
            this.grdvDescription.Name = "grdvDescription";
            this.grdvDescription.RowHeadersWidth = 15;
            this.grdvDescription.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvDescription.Size = new System.Drawing.Size(633, 440);
            this.grdvDescription.TabIndex = 1;
            // 
            // TrnClientManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Name = "TrnClientManagement";
            this.Text = "Client Management";
            this.Load += new System.EventHandler(this.TrnClientManagement_Load);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            this.grpClients.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdvDescription)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
