/*
 * Shows eight image tiles that open program modules through the main window's menu. Hovering a
 * tile sets its tooltip text, and clicking it passes a menu item name to OpenModule. OpenModule
 * searches the MDI parent's main menu at every depth with FindMenuItem and clicks the item only if
 * it is visible and enabled. The Load handler styles the one shared tooltip. LoadFormReport opens
 * either a form, found by type name through reflection, or a report dialog chosen by an enum name.
 */
using System;
using System.Windows.Forms;

using ChequePrinting.Classes;

namespace ChequePrinting.FormMst
{
	/// <summary>
	/// The quick-links page, the permanent first child of the main window. Each tile opens the
	/// module its tip names through the main window's own menu item.
	/// </summary>
	public class MstQuickLinks : System.Windows.Forms.Form
	{

		#region..User Defined Variable Declaration
		private ChequePrinting.Classes.DMLService dmlService = new ChequePrinting.Classes.DMLService();
		private ChequePrinting.Classes.CommonService cmnService = new ChequePrinting.Classes.CommonService();
		private System.Windows.Forms.Label lblBlock1;
		private System.Windows.Forms.Label lblBlock2;
		private System.Windows.Forms.Label lblBlock4;
		private System.Windows.Forms.Label lblBlock3;
		private System.Windows.Forms.Label lblBlock5;
		private System.Windows.Forms.Label lblBlock6;
		private System.Windows.Forms.Label lblBlock7;
		private System.Windows.Forms.Label lblBlock8;
		private System.Windows.Forms.PictureBox pictureBox1;
		private ChequePrinting.Classes.CP ChequePrinting = new ChequePrinting.Classes.CP();
		/// <summary>
		/// One tooltip serves all eight tiles. It is created with the form and styled once in the
		/// Load handler.
		/// </summary>
		private ToolTip ToolTip = new ToolTip();
		#endregion

		#region..Constructor & Dispose
		public MstQuickLinks()
		{
			
			// Wires every tile's MouseMove and Click handlers and the Load handler, so it must run
			// before the form is shown.
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call, and only then is the designer
			// container released; the base form is disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MstQuickLinks));
			this.lblBlock1 = new System.Windows.Forms.Label();
			this.lblBlock2 = new System.Windows.Forms.Label();
			this.lblBlock4 = new System.Windows.Forms.Label();
			this.lblBlock3 = new System.Windows.Forms.Label();
			this.lblBlock5 = new System.Windows.Forms.Label();
			this.lblBlock6 = new System.Windows.Forms.Label();
			this.lblBlock7 = new System.Windows.Forms.Label();
			this.lblBlock8 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblBlock1
			// 
			this.lblBlock1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			this.lblBlock1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlock1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblBlock1.Image = ((System.Drawing.Image)(resources.GetObject("lblBlock1.Image")));
			this.lblBlock1.Location = new System.Drawing.Point(185, 22);
			this.lblBlock1.Name = "lblBlock1";
			this.lblBlock1.Size = new System.Drawing.Size(204, 153);
			this.lblBlock1.TabIndex = 0;
			this.lblBlock1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBlock1_MouseMove);
			// 
			// lblBlock2
			// 
			this.lblBlock2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.lblBlock2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlock2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblBlock2.Image = ((System.Drawing.Image)(resources.GetObject("lblBlock2.Image")));
			this.lblBlock2.Location = new System.Drawing.Point(391, 22);
			this.lblBlock2.Name = "lblBlock2";
			this.lblBlock2.Size = new System.Drawing.Size(433, 153);
			this.lblBlock2.TabIndex = 1;
			this.lblBlock2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBlock2_MouseMove);
			// 
			// lblBlock4
			// 
			this.lblBlock4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.lblBlock4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlock4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblBlock4.Image = ((System.Drawing.Image)(resources.GetObject("lblBlock4.Image")));
			this.lblBlock4.Location = new System.Drawing.Point(391, 177);
			this.lblBlock4.Name = "lblBlock4";
			this.lblBlock4.Size = new System.Drawing.Size(204, 266);
			this.lblBlock4.TabIndex = 3;
			this.lblBlock4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBlock4_MouseMove);
			// 
			// lblBlock3
			// 
			this.lblBlock3.BackColor = System.Drawing.Color.White;
			this.lblBlock3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlock3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblBlock3.Image = ((System.Drawing.Image)(resources.GetObject("lblBlock3.Image")));
			this.lblBlock3.Location = new System.Drawing.Point(185, 177);
			this.lblBlock3.Name = "lblBlock3";
			this.lblBlock3.Size = new System.Drawing.Size(204, 113);
			this.lblBlock3.TabIndex = 2;
			this.lblBlock3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBlock3_MouseMove);
			// 
			// lblBlock5
			// 
			this.lblBlock5.BackColor = System.Drawing.Color.White;
			this.lblBlock5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlock5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblBlock5.Image = ((System.Drawing.Image)(resources.GetObject("lblBlock5.Image")));
			this.lblBlock5.Location = new System.Drawing.Point(597, 177);
			this.lblBlock5.Name = "lblBlock5";
			this.lblBlock5.Size = new System.Drawing.Size(227, 113);
			this.lblBlock5.TabIndex = 4;
			this.lblBlock5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBlock5_MouseMove);
			// 
			// lblBlock6
			// 
			this.lblBlock6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlock6.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblBlock6.Image = ((System.Drawing.Image)(resources.GetObject("lblBlock6.Image")));
			this.lblBlock6.Location = new System.Drawing.Point(185, 292);
			this.lblBlock6.Name = "lblBlock6";
			this.lblBlock6.Size = new System.Drawing.Size(204, 235);
			this.lblBlock6.TabIndex = 5;
			this.lblBlock6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBlock6_MouseMove);
			// 
			// lblBlock7
			// 
			this.lblBlock7.BackColor = System.Drawing.Color.White;
			this.lblBlock7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlock7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblBlock7.Image = ((System.Drawing.Image)(resources.GetObject("lblBlock7.Image")));
			this.lblBlock7.Location = new System.Drawing.Point(391, 445);
			this.lblBlock7.Name = "lblBlock7";
			this.lblBlock7.Size = new System.Drawing.Size(433, 82);
			this.lblBlock7.TabIndex = 6;
			this.lblBlock7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBlock7_MouseMove);
			// 
			// lblBlock8
			// 
			this.lblBlock8.BackColor = System.Drawing.Color.White;
			this.lblBlock8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlock8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblBlock8.Image = ((System.Drawing.Image)(resources.GetObject("lblBlock8.Image")));
			this.lblBlock8.Location = new System.Drawing.Point(597, 292);
			this.lblBlock8.Name = "lblBlock8";
			this.lblBlock8.Size = new System.Drawing.Size(227, 151);
			this.lblBlock8.TabIndex = 7;
			this.lblBlock8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBlock8_MouseMove);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(12, 429);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(156, 95);
			this.pictureBox1.TabIndex = 8;
			this.pictureBox1.TabStop = false;
			// 
			// MstFrontPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.GhostWhite;
			this.ClientSize = new System.Drawing.Size(836, 536);
			this.ControlBox = false;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblBlock8);
			this.Controls.Add(this.lblBlock7);
			this.Controls.Add(this.lblBlock6);
			this.Controls.Add(this.lblBlock5);
			this.Controls.Add(this.lblBlock4);
			this.Controls.Add(this.lblBlock3);
			this.Controls.Add(this.lblBlock2);
			this.Controls.Add(this.lblBlock1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MstQuickLinks";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MstFrontPage_Load);
			this.lblBlock1.Click += new System.EventHandler(this.lblBlock1_Click);
			this.lblBlock2.Click += new System.EventHandler(this.lblBlock2_Click);
			this.lblBlock3.Click += new System.EventHandler(this.lblBlock3_Click);
			this.lblBlock4.Click += new System.EventHandler(this.lblBlock4_Click);
			this.lblBlock5.Click += new System.EventHandler(this.lblBlock5_Click);
			this.lblBlock6.Click += new System.EventHandler(this.lblBlock6_Click);
			this.lblBlock7.Click += new System.EventHandler(this.lblBlock7_Click);
			this.lblBlock8.Click += new System.EventHandler(this.lblBlock8_Click);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region "Form Ctrl events"
		#endregion

		/// <summary>
		/// Runs once when the form loads, before any hover, so every later SetToolTip call uses
		/// these colours, icon and fading.
		/// </summary>
		private void MstFrontPage_Load(object sender, System.EventArgs e)
		{
			#region .."Assigning tooltip parameters"
			this.ToolTip.BackColor = System.Drawing.Color.Lavender;
			this.ToolTip.ForeColor = System.Drawing.Color.Blue;
			this.ToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.ToolTip.UseFading = true;
			#endregion

			

		}

		/// <summary>
		/// Runs on every mouse move over the tile and sets the same text each time, so the tip is
		/// ready whenever the pointer rests there.
		/// </summary>
		private void lblBlock1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ToolTip.SetToolTip(this.lblBlock1,"Create Account");
		}

		private void lblBlock2_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ToolTip.SetToolTip(this.lblBlock2,"Change Cheque Format");
		}

		private void lblBlock3_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ToolTip.SetToolTip(this.lblBlock3,"Create Cheque Book");
		}

		private void lblBlock4_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ToolTip.SetToolTip(this.lblBlock4,"Bulk Cheque Printing");
		}

		private void lblBlock5_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ToolTip.SetToolTip(this.lblBlock5,"Create Manual Cheque");
		}

		private void lblBlock6_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ToolTip.SetToolTip(this.lblBlock6,"Change Configurations");
		}

		private void lblBlock7_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ToolTip.SetToolTip(this.lblBlock7,"Cancel Cheque");
		}

		private void lblBlock8_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ToolTip.SetToolTip(this.lblBlock8,"Print Cheque");
		}

		

		#region Tile clicks

		/// <summary>
		/// Each string must equal the Name of an item in the main window's menu; a name that
		/// matches none makes the tile do nothing.
		/// </summary>
		private void lblBlock1_Click(object sender, System.EventArgs e)
		{
			// Create Account
			OpenModule("mnuAccountSetupNew");
		}

		private void lblBlock2_Click(object sender, System.EventArgs e)
		{
			// Change Cheque Format
			OpenModule("mnuChequeDesign");
		}

		private void lblBlock3_Click(object sender, System.EventArgs e)
		{
			// Create Cheque Book
			OpenModule("mnuChequeBookEntry");
		}

		private void lblBlock4_Click(object sender, System.EventArgs e)
		{
			// Bulk Cheque Printing
			OpenModule("mnuChequeBulkPrinting");
		}

		private void lblBlock5_Click(object sender, System.EventArgs e)
		{
			// Create Manual Cheque
			OpenModule("mnuManualCheque");
		}

		private void lblBlock6_Click(object sender, System.EventArgs e)
		{
			// Change Configurations
			OpenModule("mnuSettings");
		}

		private void lblBlock7_Click(object sender, System.EventArgs e)
		{
			// Cancel Cheque
			OpenModule("mnuCancellationOfCheque");
		}

		private void lblBlock8_Click(object sender, System.EventArgs e)
		{
			// Print Cheque
			OpenModule("mnuPrintCheque");
		}

		/// <summary>
		/// Runs the main window's menu item of that name, so a tile passes the same checks as the
		/// menu (module already open, cheque book present, print job left over). A menu item the
		/// main window has hidden or switched off for this edition or user opens nothing.
		/// </summary>
		private void OpenModule(string strMenuName)
		{
			// A form that is not an MDI child, or whose parent has no main menu, ignores tile
			// clicks without any message.
			if (this.MdiParent == null || this.MdiParent.MainMenuStrip == null) return;

			ToolStripItem mnuItem = FindMenuItem(this.MdiParent.MainMenuStrip.Items, strMenuName);
			// Available is false for a hidden item, so hidden and disabled items are both skipped
			// rather than clicked.
			if (mnuItem != null && mnuItem.Available && mnuItem.Enabled)
				mnuItem.PerformClick();
		}

		/// <summary>
		/// The menu item of that name at any depth of the menu (Mono's Items.Find does not look into
		/// drop-down items); null when there is none.
		/// </summary>
		private ToolStripItem FindMenuItem(ToolStripItemCollection mnuItems, string strMenuName)
		{
			// Searches depth-first in menu order, so when two items share a name the first one
			// reached wins.
			foreach (ToolStripItem mnuItem in mnuItems)
			{
				if (mnuItem.Name == strMenuName)
					return mnuItem;

				// Only ToolStripMenuItem entries have drop-down lists to search; other item kinds
				// are checked by name alone.
				ToolStripMenuItem mnuParent = mnuItem as ToolStripMenuItem;
				if (mnuParent != null)
				{
					ToolStripItem mnuFound = FindMenuItem(mnuParent.DropDownItems, strMenuName);
					if (mnuFound != null)
						return mnuFound;
				}
			}
			return null;
		}

		#endregion

		private bool LoadFormReport(string FormReportType, string FormReportModule, string FormReportTitle)
		{
			try
			{
				// The type code is compared upper-cased, so "e" and "E" both open a form. Any
				// other value is treated as a report. A null type code throws and is caught,
				// giving false.
				if (FormReportType.ToUpper() == "E")
				{
					object childFormFilter = new object();
					
					System.Type childFormType;
					// Needs the namespace-qualified type name from this assembly. When no type
					// matches, nothing opens, yet the method still returns true.
					childFormType = System.Reflection.Assembly.GetExecutingAssembly().GetType(FormReportModule);
					if ((childFormType != null))
					{
						// The instance is cast to Form. A type that is not a Form throws and is
						// caught, so the method returns false.
						childFormFilter = System.Activator.CreateInstance(childFormType);
						((Form) childFormFilter).MdiParent = System.Windows.Forms.Form.ActiveForm;
						((Form) childFormFilter).WindowState = FormWindowState.Maximized;
						((Form) childFormFilter).Text = FormReportTitle;
						((Form) childFormFilter).Show();
					}
				}
				else
				{
					ChequePrinting.FormRpt.RptDialog Viewer = new ChequePrinting.FormRpt.RptDialog();
					Viewer.WindowState = FormWindowState.Maximized;
					// The parent is whichever window is active at the moment of the call.
					Viewer.MdiParent = System.Windows.Forms.Form.ActiveForm;
					// Enum.Parse here is case-sensitive. A module string that names no J_Reports
					// member throws, and the catch returns false.
					Viewer.SetRptDialogOptions(((J_Reports)Enum.Parse(typeof(J_Reports), FormReportModule)), FormReportTitle);
					Viewer.Show();
				}
				return true;
			}
			catch
			{
				// Any exception from the steps above ends here, so callers only see false and
				// never the error itself.
				return false;
			}
		}
	}
}
