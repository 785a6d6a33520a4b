namespace BrileNex.ITax0910.Forms
{
    partial class FrmAnxXmpt_11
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
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tpXmptIncm = new System.Windows.Forms.TabPage();
			this.npcXI_11 = new BrileNex.ITax0910.Forms.NewPrmCtrl();
			this.lblXI_11 = new System.Windows.Forms.Label();
			this.tpDmdIncm = new System.Windows.Forms.TabPage();
			this.lblXI_DmdI = new System.Windows.Forms.Label();
			this.npcXI_DmdI = new BrileNex.ITax0910.Forms.NewPrmCtrl();
			this.tpAnxNote = new System.Windows.Forms.TabPage();
			this.lblAnnexList = new System.Windows.Forms.Label();
			this.lbxAnnexList = new System.Windows.Forms.ListBox();
			this.btnAnnexList = new System.Windows.Forms.Button();
			this.tbAnx_Note = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnReport = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.tpXmptIncm.SuspendLayout();
			this.tpDmdIncm.SuspendLayout();
			this.tpAnxNote.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			this.tabControl.Controls.Add(this.tpXmptIncm);
			this.tabControl.Controls.Add(this.tpDmdIncm);
			this.tabControl.Controls.Add(this.tpAnxNote);
			this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl.HotTrack = true;
			this.tabControl.Location = new System.Drawing.Point(3, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.ShowToolTips = true;
			this.tabControl.Size = new System.Drawing.Size(773, 395);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabStop = false;
			// 
			// tpXmptIncm
			// 
			this.tpXmptIncm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tpXmptIncm.Controls.Add(this.npcXI_11);
			this.tpXmptIncm.Controls.Add(this.lblXI_11);
			this.tpXmptIncm.Location = new System.Drawing.Point(4, 25);
			this.tpXmptIncm.Name = "tpXmptIncm";
			this.tpXmptIncm.Size = new System.Drawing.Size(765, 366);
			this.tpXmptIncm.TabIndex = 0;
			this.tpXmptIncm.Text = "Exempt u/s 11";
			this.tpXmptIncm.UseVisualStyleBackColor = true;
			// 
			// npcXI_11
			// 
			this.npcXI_11.Location = new System.Drawing.Point(134, 32);
			this.npcXI_11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.npcXI_11.MinimumSize = new System.Drawing.Size(400, 200);
			this.npcXI_11.Name = "npcXI_11";
			this.npcXI_11.ParticConfig = 1;
			this.npcXI_11.SectionsColumnVisible = false;
			this.npcXI_11.Size = new System.Drawing.Size(495, 316);
			this.npcXI_11.TabIndex = 3;
			this.npcXI_11.ValidateData += new BrileNex.ITax0910.Forms.NewPrmCtrlEventHandler(this.npc_ValidateData);
			// 
			// lblXI_11
			// 
			this.lblXI_11.BackColor = System.Drawing.Color.Tan;
			this.lblXI_11.Location = new System.Drawing.Point(138, 15);
			this.lblXI_11.Name = "lblXI_11";
			this.lblXI_11.Size = new System.Drawing.Size(487, 17);
			this.lblXI_11.TabIndex = 2;
			this.lblXI_11.Text = "Exempt  Claimed  u/s  11";
			this.lblXI_11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tpDmdIncm
			// 
			this.tpDmdIncm.Controls.Add(this.lblXI_DmdI);
			this.tpDmdIncm.Controls.Add(this.npcXI_DmdI);
			this.tpDmdIncm.Location = new System.Drawing.Point(4, 25);
			this.tpDmdIncm.Name = "tpDmdIncm";
			this.tpDmdIncm.Size = new System.Drawing.Size(765, 366);
			this.tpDmdIncm.TabIndex = 2;
			this.tpDmdIncm.Text = "Deemed Income u/s 11";
			this.tpDmdIncm.UseVisualStyleBackColor = true;
			// 
			// lblXI_DmdI
			// 
			this.lblXI_DmdI.BackColor = System.Drawing.Color.Tan;
			this.lblXI_DmdI.Location = new System.Drawing.Point(145, 15);
			this.lblXI_DmdI.Name = "lblXI_DmdI";
			this.lblXI_DmdI.Size = new System.Drawing.Size(475, 17);
			this.lblXI_DmdI.TabIndex = 3;
			this.lblXI_DmdI.Text = "Deemed Income  u/s  11";
			this.lblXI_DmdI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// npcXI_DmdI
			// 
			this.npcXI_DmdI.Location = new System.Drawing.Point(142, 31);
			this.npcXI_DmdI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.npcXI_DmdI.MinimumSize = new System.Drawing.Size(400, 200);
			this.npcXI_DmdI.Name = "npcXI_DmdI";
			this.npcXI_DmdI.ParticConfig = 1;
			this.npcXI_DmdI.SectionsColumnVisible = false;
			this.npcXI_DmdI.Size = new System.Drawing.Size(482, 316);
			this.npcXI_DmdI.TabIndex = 0;
			this.npcXI_DmdI.ValidateData += new BrileNex.ITax0910.Forms.NewPrmCtrlEventHandler(this.npc_ValidateData);
			// 
			// tpAnxNote
			// 
			this.tpAnxNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tpAnxNote.Controls.Add(this.lblAnnexList);
			this.tpAnxNote.Controls.Add(this.lbxAnnexList);
			this.tpAnxNote.Controls.Add(this.btnAnnexList);
			this.tpAnxNote.Controls.Add(this.tbAnx_Note);
			this.tpAnxNote.Location = new System.Drawing.Point(4, 25);
			this.tpAnxNote.Name = "tpAnxNote";
			this.tpAnxNote.Size = new System.Drawing.Size(765, 366);
			this.tpAnxNote.TabIndex = 1;
			this.tpAnxNote.Text = "Annexure Notes";
			this.tpAnxNote.ToolTipText = "Notes for this Annexure";
			this.tpAnxNote.UseVisualStyleBackColor = true;
			// 
			// lblAnnexList
			// 
			this.lblAnnexList.BackColor = System.Drawing.Color.Silver;
			this.lblAnnexList.Location = new System.Drawing.Point(336, 4);
			this.lblAnnexList.Name = "lblAnnexList";
			this.lblAnnexList.Size = new System.Drawing.Size(280, 16);
			this.lblAnnexList.TabIndex = 3;
			this.lblAnnexList.Text = "A n n e x u r e     N o t e s     L i s t";
			this.lblAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblAnnexList.Visible = false;
			// 
			// lbxAnnexList
			// 
			this.lbxAnnexList.BackColor = System.Drawing.Color.Silver;
			this.lbxAnnexList.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbxAnnexList.HorizontalScrollbar = true;
			this.lbxAnnexList.ItemHeight = 12;
			this.lbxAnnexList.Location = new System.Drawing.Point(177, 20);
			this.lbxAnnexList.Name = "lbxAnnexList";
			this.lbxAnnexList.Size = new System.Drawing.Size(575, 304);
			this.lbxAnnexList.TabIndex = 1;
			this.lbxAnnexList.Visible = false;
			this.lbxAnnexList.DoubleClick += new System.EventHandler(this.DblClickLbxAnnexList);
			// 
			// btnAnnexList
			// 
			this.btnAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAnnexList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAnnexList.Location = new System.Drawing.Point(641, 328);
			this.btnAnnexList.Name = "btnAnnexList";
			this.btnAnnexList.Size = new System.Drawing.Size(112, 34);
			this.btnAnnexList.TabIndex = 2;
			this.btnAnnexList.Text = "Select  Anex  Notes ";
			this.btnAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnnexList.Click += new System.EventHandler(this.ClickBtnAnnexList);
			// 
			// tbAnx_Note
			// 
			this.tbAnx_Note.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbAnx_Note.Location = new System.Drawing.Point(7, 6);
			this.tbAnx_Note.Multiline = true;
			this.tbAnx_Note.Name = "tbAnx_Note";
			this.tbAnx_Note.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbAnx_Note.Size = new System.Drawing.Size(609, 354);
			this.tbAnx_Note.TabIndex = 0;
			this.tbAnx_Note.Enter += new System.EventHandler(this.EnterTbAnnexNotes);
			// 
			// btnSave
			// 
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(606, 403);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 26);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
			// 
			// btnClear
			// 
			this.btnClear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClear.Location = new System.Drawing.Point(515, 403);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(75, 26);
			this.btnClear.TabIndex = 3;
			this.btnClear.Text = "Clear";
			this.btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClear.Click += new System.EventHandler(this.ClickBtnClear);
			// 
			// btnReport
			// 
			this.btnReport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnReport.Location = new System.Drawing.Point(699, 403);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(75, 26);
			this.btnReport.TabIndex = 2;
			this.btnReport.Text = "Report";
			this.btnReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
			// 
			// FrmAnxXmpt_11
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gray;
			this.ClientSize = new System.Drawing.Size(779, 434);
			this.Controls.Add(this.btnReport);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(787, 468);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(787, 468);
			this.Name = "FrmAnxXmpt_11";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Exempt  Claimed  U/s  11   [Charitable Trust]";
			this.Shown += new System.EventHandler(this.ShownFrmAnxXmpt11);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
			this.tabControl.ResumeLayout(false);
			this.tpXmptIncm.ResumeLayout(false);
			this.tpDmdIncm.ResumeLayout(false);
			this.tpAnxNote.ResumeLayout(false);
			this.tpAnxNote.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tpAnxNote;
        private System.Windows.Forms.ListBox lbxAnnexList;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.TextBox tbAnx_Note;
        private System.Windows.Forms.TabPage tpXmptIncm;
        private System.Windows.Forms.Button btnAnnexList;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblAnnexList;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Label lblXI_11;
        private NewPrmCtrl npcXI_11;
        private System.Windows.Forms.TabPage tpDmdIncm;
        private NewPrmCtrl npcXI_DmdI;
        private System.Windows.Forms.Label lblXI_DmdI;
    }
}
