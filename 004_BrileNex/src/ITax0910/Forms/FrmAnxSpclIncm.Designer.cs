namespace BrileNex.ITax0910.Forms {
    partial class FrmAnxSpclIncm {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpSpclIncm = new System.Windows.Forms.TabPage();
            this.dgvSpclIncm = new System.Windows.Forms.DataGridView();
            this.dgvcM_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcP_Sections = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcM_Amt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcM_Amt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpAnxNote = new System.Windows.Forms.TabPage();
            this.lblAnnexList = new System.Windows.Forms.Label();
            this.btnAnnexList = new System.Windows.Forms.Button();
            this.lbxAnnexList = new System.Windows.Forms.ListBox();
            this.tbAnx_Note = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tpSpclIncm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpclIncm)).BeginInit();
            this.tpAnxNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl.Controls.Add(this.tpSpclIncm);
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
            // tpSpclIncm
            // 
            this.tpSpclIncm.Controls.Add(this.dgvSpclIncm);
            this.tpSpclIncm.Cursor = System.Windows.Forms.Cursors.Default;
            this.tpSpclIncm.Location = new System.Drawing.Point(4, 25);
            this.tpSpclIncm.Name = "tpSpclIncm";
            this.tpSpclIncm.Size = new System.Drawing.Size(765, 366);
            this.tpSpclIncm.TabIndex = 0;
            this.tpSpclIncm.Text = "Special Rate Incomes";
            this.tpSpclIncm.UseVisualStyleBackColor = true;
            // 
            // dgvSpclIncm
            // 
            this.dgvSpclIncm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSpclIncm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcM_Desc,
            this.dgvcP_Sections,
            this.dgvcM_Amt1,
            this.dgvcM_Amt2});
            this.dgvSpclIncm.Location = new System.Drawing.Point(37, 32);
            this.dgvSpclIncm.Name = "dgvSpclIncm";
            this.dgvSpclIncm.Size = new System.Drawing.Size(693, 294);
            this.dgvSpclIncm.TabIndex = 2;
            this.dgvSpclIncm.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvSpclIncm.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcM_Desc
            // 
            this.dgvcM_Desc.DataPropertyName = "M_Desc";
            this.dgvcM_Desc.HeaderText = "P a r t i c u l a r s";
            this.dgvcM_Desc.MaxInputLength = 50;
            this.dgvcM_Desc.Name = "dgvcM_Desc";
            this.dgvcM_Desc.Width = 350;
            // 
            // dgvcP_Sections
            // 
            this.dgvcP_Sections.DataPropertyName = "P_Sections";
            this.dgvcP_Sections.HeaderText = "Section";
            this.dgvcP_Sections.MaxInputLength = 10;
            this.dgvcP_Sections.Name = "dgvcP_Sections";
            // 
            // dgvcM_Amt1
            // 
            this.dgvcM_Amt1.DataPropertyName = "M_Amt1";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.dgvcM_Amt1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvcM_Amt1.HeaderText = "Income";
            this.dgvcM_Amt1.MaxInputLength = 10;
            this.dgvcM_Amt1.Name = "dgvcM_Amt1";
            // 
            // dgvcM_Amt2
            // 
            this.dgvcM_Amt2.DataPropertyName = "M_Amt2";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.dgvcM_Amt2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcM_Amt2.HeaderText = "Rate %";
            this.dgvcM_Amt2.MaxInputLength = 10;
            this.dgvcM_Amt2.Name = "dgvcM_Amt2";
            // 
            // tpAnxNote
            // 
            this.tpAnxNote.Controls.Add(this.lblAnnexList);
            this.tpAnxNote.Controls.Add(this.btnAnnexList);
            this.tpAnxNote.Controls.Add(this.lbxAnnexList);
            this.tpAnxNote.Controls.Add(this.tbAnx_Note);
            this.tpAnxNote.Location = new System.Drawing.Point(4, 25);
            this.tpAnxNote.Name = "tpAnxNote";
            this.tpAnxNote.Size = new System.Drawing.Size(765, 366);
            this.tpAnxNote.TabIndex = 2;
            this.tpAnxNote.Text = "Annexure Notes";
            this.tpAnxNote.ToolTipText = "Notes for this Module";
            this.tpAnxNote.UseVisualStyleBackColor = true;
            // 
            // lblAnnexList
            // 
            this.lblAnnexList.BackColor = System.Drawing.Color.Silver;
            this.lblAnnexList.Location = new System.Drawing.Point(328, 5);
            this.lblAnnexList.Name = "lblAnnexList";
            this.lblAnnexList.Size = new System.Drawing.Size(304, 16);
            this.lblAnnexList.TabIndex = 3;
            this.lblAnnexList.Text = "A n n e x u r e     N o t e s     L i s t";
            this.lblAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnnexList.Visible = false;
            // 
            // btnAnnexList
            // 
            this.btnAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnnexList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnnexList.Location = new System.Drawing.Point(645, 328);
            this.btnAnnexList.Name = "btnAnnexList";
            this.btnAnnexList.Size = new System.Drawing.Size(112, 34);
            this.btnAnnexList.TabIndex = 2;
            this.btnAnnexList.Text = "Select  Anex  Notes ";
            this.btnAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnnexList.Click += new System.EventHandler(this.ClickBtnAnnexList);
            // 
            // lbxAnnexList
            // 
            this.lbxAnnexList.BackColor = System.Drawing.Color.Silver;
            this.lbxAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbxAnnexList.HorizontalScrollbar = true;
            this.lbxAnnexList.Location = new System.Drawing.Point(177, 21);
            this.lbxAnnexList.Name = "lbxAnnexList";
            this.lbxAnnexList.Size = new System.Drawing.Size(581, 303);
            this.lbxAnnexList.TabIndex = 1;
            this.lbxAnnexList.Visible = false;
            this.lbxAnnexList.DoubleClick += new System.EventHandler(this.DblClickLbxAnnexList);
            // 
            // tbAnx_Note
            // 
            this.tbAnx_Note.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAnx_Note.Location = new System.Drawing.Point(8, 6);
            this.tbAnx_Note.Multiline = true;
            this.tbAnx_Note.Name = "tbAnx_Note";
            this.tbAnx_Note.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbAnx_Note.Size = new System.Drawing.Size(623, 355);
            this.tbAnx_Note.TabIndex = 0;
            this.tbAnx_Note.Enter += new System.EventHandler(this.EnterTbAnnexNotes);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(605, 402);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save ";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(697, 402);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(75, 26);
            this.btnReport.TabIndex = 4;
            this.btnReport.Text = "Reports";
            this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
            // 
            // FrmAnxSpclIncm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnReport);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmAnxSpclIncm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Income  at  Special  Rates";
            this.Shown += new System.EventHandler(this.ShownFrmAnxDi);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.tabControl.ResumeLayout(false);
            this.tpSpclIncm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpclIncm)).EndInit();
            this.tpAnxNote.ResumeLayout(false);
            this.tpAnxNote.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabPage tpAnxNote;
        private System.Windows.Forms.ListBox lbxAnnexList;
        private System.Windows.Forms.TabPage tpSpclIncm;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.TextBox tbAnx_Note;
        private System.Windows.Forms.Button btnAnnexList;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblAnnexList;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.DataGridView dgvSpclIncm;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcM_Desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcP_Sections;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcM_Amt1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcM_Amt2;
    }
}
