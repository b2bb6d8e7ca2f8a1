namespace ChequePrinting.FormSys
{
    partial class SysSetPrint
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysSetPrint));
            this.grpPrint = new System.Windows.Forms.GroupBox();
            this.btnTestPrint = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbnRightBottom = new System.Windows.Forms.RadioButton();
            this.rbnLeftBottom = new System.Windows.Forms.RadioButton();
            this.rbnRightCentre = new System.Windows.Forms.RadioButton();
            this.rbnLeftCentre = new System.Windows.Forms.RadioButton();
            this.rbnRightTop = new System.Windows.Forms.RadioButton();
            this.rbnLeftTop = new System.Windows.Forms.RadioButton();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.grpPrint.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(928, 15);
            this.BtnCancel.Size = new System.Drawing.Size(22, 23);
            this.BtnCancel.Text = "";
            this.BtnCancel.Visible = false;
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(418, 16);
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(45, 15);
            this.BtnEdit.Size = new System.Drawing.Size(27, 23);
            this.BtnEdit.Visible = false;
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(17, 15);
            this.BtnAdd.Size = new System.Drawing.Size(27, 23);
            this.BtnAdd.Visible = false;
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(503, 16);
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(17, 15);
            this.BtnRefresh.Size = new System.Drawing.Size(22, 23);
            this.BtnRefresh.Text = "&Restore Default";
            this.BtnRefresh.Visible = false;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(78, 15);
            this.BtnDelete.Size = new System.Drawing.Size(26, 23);
            this.BtnDelete.Visible = false;
            // 
            // pnlControls
            // 
            this.pnlControls.AutoScroll = true;
            this.pnlControls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlControls.Controls.Add(this.grpOptions);
            this.pnlControls.Controls.Add(this.grpPrint);
            this.pnlControls.TabIndex = 0;
            this.pnlControls.Controls.SetChildIndex(this.pnlBorder, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpPrint, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpOptions, 0);
            // 
            // ViewGrid
            // 
            this.ViewGrid.Location = new System.Drawing.Point(9, 588);
            this.ViewGrid.Size = new System.Drawing.Size(1003, 10);
            this.ViewGrid.Visible = false;
            // 
            // grpSearchAll
            // 
            this.grpSearchAll.Size = new System.Drawing.Size(10, 12);
            this.grpSearchAll.Visible = false;
            // 
            // txtSearchAll
            // 
            this.txtSearchAll.ForeColor = System.Drawing.Color.Blue;
            this.txtSearchAll.Text = "";
            // 
            // pnlBorder
            // 
            this.pnlBorder.Size = new System.Drawing.Size(6, 2);
            this.pnlBorder.Visible = false;
            // 
            // grpPrint
            // 
            this.grpPrint.Controls.Add(this.btnTestPrint);
            this.grpPrint.Controls.Add(this.label6);
            this.grpPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPrint.Location = new System.Drawing.Point(174, 8);
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.Size = new System.Drawing.Size(655, 64);
            this.grpPrint.TabIndex = 1;
            this.grpPrint.TabStop = false;
            this.grpPrint.Text = "Step 1 : Take a Print";
            // 
            // btnTestPrint
            // 
            this.btnTestPrint.BackColor = System.Drawing.Color.White;
            this.btnTestPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnTestPrint.Image")));
            this.btnTestPrint.Location = new System.Drawing.Point(512, 17);
            this.btnTestPrint.Name = "btnTestPrint";
            this.btnTestPrint.Size = new System.Drawing.Size(38, 34);
            this.btnTestPrint.TabIndex = 5;
            this.btnTestPrint.UseVisualStyleBackColor = false;
            this.btnTestPrint.Click += new System.EventHandler(this.btnTestPrint_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(105, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(400, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = "Click on the button alongside && take a print on A4 size paper. ";
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.label8);
            this.grpOptions.Controls.Add(this.label9);
            this.grpOptions.Controls.Add(this.label5);
            this.grpOptions.Controls.Add(this.label7);
            this.grpOptions.Controls.Add(this.label4);
            this.grpOptions.Controls.Add(this.label3);
            this.grpOptions.Controls.Add(this.label2);
            this.grpOptions.Controls.Add(this.rbnRightBottom);
            this.grpOptions.Controls.Add(this.rbnLeftBottom);
            this.grpOptions.Controls.Add(this.rbnRightCentre);
            this.grpOptions.Controls.Add(this.rbnLeftCentre);
            this.grpOptions.Controls.Add(this.rbnRightTop);
            this.grpOptions.Controls.Add(this.rbnLeftTop);
            this.grpOptions.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOptions.Location = new System.Drawing.Point(174, 82);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(655, 446);
            this.grpOptions.TabIndex = 2;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Step 2 : Choose an Option";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(339, 334);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 18);
            this.label8.TabIndex = 12;
            this.label8.Text = "6";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(121, 334);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 18);
            this.label9.TabIndex = 11;
            this.label9.Text = "5";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(339, 216);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 18);
            this.label5.TabIndex = 10;
            this.label5.Text = "4";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(339, 97);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 18);
            this.label7.TabIndex = 9;
            this.label7.Text = "2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(121, 216);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(121, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 18);
            this.label3.TabIndex = 7;
            this.label3.Text = "1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(158, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(338, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Select from the options below based on the Printout";
            // 
            // rbnRightBottom
            // 
            this.rbnRightBottom.BackColor = System.Drawing.Color.White;
            this.rbnRightBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbnRightBottom.BackgroundImage")));
            this.rbnRightBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rbnRightBottom.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnRightBottom.Image = ((System.Drawing.Image)(resources.GetObject("rbnRightBottom.Image")));
            this.rbnRightBottom.Location = new System.Drawing.Point(336, 314);
            this.rbnRightBottom.Name = "rbnRightBottom";
            this.rbnRightBottom.Size = new System.Drawing.Size(201, 108);
            this.rbnRightBottom.TabIndex = 5;
            this.rbnRightBottom.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnRightBottom.UseVisualStyleBackColor = false;
            // 
            // rbnLeftBottom
            // 
            this.rbnLeftBottom.BackColor = System.Drawing.Color.White;
            this.rbnLeftBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rbnLeftBottom.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnLeftBottom.Image = ((System.Drawing.Image)(resources.GetObject("rbnLeftBottom.Image")));
            this.rbnLeftBottom.Location = new System.Drawing.Point(118, 314);
            this.rbnLeftBottom.Name = "rbnLeftBottom";
            this.rbnLeftBottom.Size = new System.Drawing.Size(201, 108);
            this.rbnLeftBottom.TabIndex = 4;
            this.rbnLeftBottom.TabStop = true;
            this.rbnLeftBottom.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnLeftBottom.UseVisualStyleBackColor = false;
            // 
            // rbnRightCentre
            // 
            this.rbnRightCentre.BackColor = System.Drawing.Color.White;
            this.rbnRightCentre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbnRightCentre.BackgroundImage")));
            this.rbnRightCentre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rbnRightCentre.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnRightCentre.Checked = true;
            this.rbnRightCentre.Image = ((System.Drawing.Image)(resources.GetObject("rbnRightCentre.Image")));
            this.rbnRightCentre.Location = new System.Drawing.Point(336, 195);
            this.rbnRightCentre.Name = "rbnRightCentre";
            this.rbnRightCentre.Size = new System.Drawing.Size(201, 108);
            this.rbnRightCentre.TabIndex = 3;
            this.rbnRightCentre.TabStop = true;
            this.rbnRightCentre.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnRightCentre.UseVisualStyleBackColor = false;
            // 
            // rbnLeftCentre
            // 
            this.rbnLeftCentre.BackColor = System.Drawing.Color.White;
            this.rbnLeftCentre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rbnLeftCentre.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnLeftCentre.Image = ((System.Drawing.Image)(resources.GetObject("rbnLeftCentre.Image")));
            this.rbnLeftCentre.Location = new System.Drawing.Point(118, 195);
            this.rbnLeftCentre.Name = "rbnLeftCentre";
            this.rbnLeftCentre.Size = new System.Drawing.Size(201, 108);
            this.rbnLeftCentre.TabIndex = 2;
            this.rbnLeftCentre.TabStop = true;
            this.rbnLeftCentre.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnLeftCentre.UseVisualStyleBackColor = false;
            // 
            // rbnRightTop
            // 
            this.rbnRightTop.BackColor = System.Drawing.Color.White;
            this.rbnRightTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rbnRightTop.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnRightTop.Image = ((System.Drawing.Image)(resources.GetObject("rbnRightTop.Image")));
            this.rbnRightTop.Location = new System.Drawing.Point(336, 78);
            this.rbnRightTop.Name = "rbnRightTop";
            this.rbnRightTop.Size = new System.Drawing.Size(201, 108);
            this.rbnRightTop.TabIndex = 1;
            this.rbnRightTop.TabStop = true;
            this.rbnRightTop.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnRightTop.UseVisualStyleBackColor = false;
            // 
            // rbnLeftTop
            // 
            this.rbnLeftTop.BackColor = System.Drawing.Color.White;
            this.rbnLeftTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rbnLeftTop.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnLeftTop.Image = ((System.Drawing.Image)(resources.GetObject("rbnLeftTop.Image")));
            this.rbnLeftTop.Location = new System.Drawing.Point(118, 78);
            this.rbnLeftTop.Name = "rbnLeftTop";
            this.rbnLeftTop.Size = new System.Drawing.Size(201, 108);
            this.rbnLeftTop.TabIndex = 0;
            this.rbnLeftTop.TabStop = true;
            this.rbnLeftTop.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbnLeftTop.UseVisualStyleBackColor = false;
            // 
            // SysSetPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SysSetPrint";
            this.Load += new System.EventHandler(this.SysSettings_Load);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            this.grpPrint.ResumeLayout(false);
            this.grpPrint.PerformLayout();
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPrint;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnTestPrint;
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.RadioButton rbnLeftTop;
        private System.Windows.Forms.RadioButton rbnRightTop;
        private System.Windows.Forms.RadioButton rbnRightBottom;
        private System.Windows.Forms.RadioButton rbnLeftBottom;
        private System.Windows.Forms.RadioButton rbnRightCentre;
        private System.Windows.Forms.RadioButton rbnLeftCentre;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;




    }
}
