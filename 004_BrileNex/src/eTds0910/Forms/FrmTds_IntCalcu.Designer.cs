namespace BrileNex.eTds0910.Forms
{
    partial class FrmTds_IntCalcu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvIntNtry;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnImportCsv;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.OpenFileDialog ofdCsvImport;
        private System.Windows.Forms.TextBox tbDdcteeCd;
        private System.Windows.Forms.Label lblDdcteeCd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCtr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCr_Pay_Date_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDdee_Cd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDe_Name;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcNtry_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCr_Pay_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcNrrtn;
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvIntNtry = new System.Windows.Forms.DataGridView();
            this.dgvcCtr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCr_Pay_Date_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDdee_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDe_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcNtry_Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcCr_Pay_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcNrrtn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnImportCsv = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.ofdCsvImport = new System.Windows.Forms.OpenFileDialog();
            this.tbDdcteeCd = new System.Windows.Forms.TextBox();
            this.lblDdcteeCd = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIntNtry)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvIntNtry
            // 
            this.dgvIntNtry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvIntNtry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIntNtry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcCtr,
            this.dgvcCr_Pay_Date_Str,
            this.dgvcDdee_Cd,
            this.dgvcDe_Name,
            this.dgvcNtry_Type,
            this.dgvcCr_Pay_Amt,
            this.dgvcNrrtn});
            this.dgvIntNtry.Location = new System.Drawing.Point(10, 8);
            this.dgvIntNtry.Name = "dgvIntNtry";
            this.dgvIntNtry.RowHeadersWidth = 25;
            this.dgvIntNtry.Size = new System.Drawing.Size(759, 381);
            this.dgvIntNtry.TabIndex = 5;
            this.dgvIntNtry.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvIntNtry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvInt_KeyDown);
            this.dgvIntNtry.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVldtgDgvBp);
            this.dgvIntNtry.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CvcDgv);
            this.dgvIntNtry.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcCtr
            // 
            this.dgvcCtr.DataPropertyName = "Ctr";
            this.dgvcCtr.Frozen = true;
            this.dgvcCtr.HeaderText = "Srl #";
            this.dgvcCtr.MaxInputLength = 4;
            this.dgvcCtr.Name = "dgvcCtr";
            this.dgvcCtr.ReadOnly = true;
            this.dgvcCtr.Width = 45;
            // 
            // dgvcCr_Pay_Date_Str
            // 
            this.dgvcCr_Pay_Date_Str.DataPropertyName = "Cr_Pay_Date_Str";
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle.Format = "d";
            dataGridViewCellStyle.NullValue = "dd/mm/yyyy";
            this.dgvcCr_Pay_Date_Str.DefaultCellStyle = dataGridViewCellStyle;
            this.dgvcCr_Pay_Date_Str.Frozen = true;
            this.dgvcCr_Pay_Date_Str.HeaderText = "Bill/Py\u00a0Date";
            this.dgvcCr_Pay_Date_Str.MaxInputLength = 10;
            this.dgvcCr_Pay_Date_Str.Name = "dgvcCr_Pay_Date_Str";
            this.dgvcCr_Pay_Date_Str.Width = 90;
            // 
            // dgvcDdee_Cd
            // 
            this.dgvcDdee_Cd.DataPropertyName = "Ddee_Cd";
            this.dgvcDdee_Cd.HeaderText = "Ddctee.Cd.";
            this.dgvcDdee_Cd.Frozen = true;
            this.dgvcDdee_Cd.MaxInputLength = 7;
            this.dgvcDdee_Cd.Name = "dgvcDdee_Cd";
            this.dgvcDdee_Cd.Width = 75;
            // 
            // dgvcDe_Name
            // 
            this.dgvcDe_Name.DataPropertyName = "De_Name";
            this.dgvcDe_Name.Frozen = true;
            this.dgvcDe_Name.HeaderText = "Deductee  Name";
            this.dgvcDe_Name.Name = "dgvcDe_Name";
            this.dgvcDe_Name.ReadOnly = true;
            this.dgvcDe_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcDe_Name.Width = 150;
            // 
            // dgvcNtry_Type
            // 
            this.dgvcNtry_Type.DataPropertyName = "Ntry_Type";
            this.dgvcNtry_Type.DisplayStyleForCurrentCellOnly = true;
            this.dgvcNtry_Type.HeaderText = "Type";
            this.dgvcNtry_Type.Name = "dgvcNtry_Type";
            this.dgvcNtry_Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcNtry_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvcNtry_Type.Width = 75;
            // 
            // dgvcCr_Pay_Amt
            // 
            this.dgvcCr_Pay_Amt.DataPropertyName = "Cr_Pay_Amt";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.dgvcCr_Pay_Amt.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvcCr_Pay_Amt.HeaderText = "Bill/Pay\u00a0Amt";
            this.dgvcCr_Pay_Amt.MaxInputLength = 10;
            this.dgvcCr_Pay_Amt.Name = "dgvcCr_Pay_Amt";
            this.dgvcCr_Pay_Amt.Width = 90;
            // 
            // dgvcNrrtn
            // 
            this.dgvcNrrtn.DataPropertyName = "Nrrtn";
            this.dgvcNrrtn.HeaderText = "Narration";
            this.dgvcNrrtn.MaxInputLength = 50;
            this.dgvcNrrtn.Name = "dgvcNrrtn";
            this.dgvcNrrtn.Width = 205;
            // 
            // btnReport
            // 
            this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReport.Location = new System.Drawing.Point(693, 399);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(76, 26);
            this.btnReport.TabIndex = 23;
            this.btnReport.Text = "Report";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
            // 
            // btnImportCsv
            // 
            this.btnImportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportCsv.Location = new System.Drawing.Point(471, 399);
            this.btnImportCsv.Name = "btnImportCsv";
            this.btnImportCsv.Size = new System.Drawing.Size(119, 26);
            this.btnImportCsv.TabIndex = 21;
            this.btnImportCsv.Text = "Import  \'*.csv\'";
            this.btnImportCsv.Click += new System.EventHandler(this.ClickBtnImport);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(609, 399);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 26);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // ofdCsvImport
            // 
            this.ofdCsvImport.Filter = "CSV Files|*.csv";
            this.ofdCsvImport.Title = "Import CSV File";
            // 
            // tbDdcteeCd
            // 
            this.tbDdcteeCd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbDdcteeCd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbDdcteeCd.Location = new System.Drawing.Point(12, 409);
            this.tbDdcteeCd.Name = "tbDdcteeCd";
            this.tbDdcteeCd.Size = new System.Drawing.Size(100, 21);
            this.tbDdcteeCd.TabIndex = 25;
            this.tbDdcteeCd.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgDdcteeCd);
            // 
            // lblDdcteeCd
            // 
            this.lblDdcteeCd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDdcteeCd.AutoSize = true;
            this.lblDdcteeCd.BackColor = System.Drawing.Color.Transparent;
            this.lblDdcteeCd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDdcteeCd.Location = new System.Drawing.Point(13, 394);
            this.lblDdcteeCd.Name = "lblDdcteeCd";
            this.lblDdcteeCd.Size = new System.Drawing.Size(99, 13);
            this.lblDdcteeCd.TabIndex = 24;
            this.lblDdcteeCd.Text = "Csv  Deductee";
            // 
            // FrmTds_IntCalcu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.tbDdcteeCd);
            this.Controls.Add(this.lblDdcteeCd);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.btnImportCsv);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvIntNtry);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmTds_IntCalcu";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Interest  Calculation";
            this.Shown += new System.EventHandler(this.ShownFrm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIntNtry)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
