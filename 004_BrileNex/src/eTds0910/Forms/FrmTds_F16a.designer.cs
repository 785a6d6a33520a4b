namespace BrileNex.eTds0910.Forms
{
    partial class FrmTds_F16a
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv16a = new System.Windows.Forms.DataGridView();
            this.dgvcPay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvcCtr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCr_Pay_Date_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCr_Pay_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCrtfct_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCrtfct_FrnshgDt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTax_Ddctd_Tot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAmt_Tds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAmt_Surchrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAmt_ECss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcNtry_Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcDe_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbSelctdMnth = new System.Windows.Forms.ComboBox();
            this.lblSelctMnth = new System.Windows.Forms.Label();
            this.cmbSelctdSectn = new System.Windows.Forms.ComboBox();
            this.lblSelctSectn = new System.Windows.Forms.Label();
            this.btnTickSelect = new System.Windows.Forms.Button();
            this.btnGenerate16a = new System.Windows.Forms.Button();
            this.tbDdcteeCd = new System.Windows.Forms.TextBox();
            this.lblDdcteeCd = new System.Windows.Forms.Label();
            this.cbxPrintRRRno = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv16a)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv16a
            // 
            this.dgv16a.AllowUserToAddRows = false;
            this.dgv16a.AllowUserToDeleteRows = false;
            this.dgv16a.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv16a.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv16a.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcPay,
            this.dgvcCtr,
            this.dgvcCr_Pay_Date_Str,
            this.dgvcCr_Pay_Amt,
            this.dgvcCrtfct_No,
            this.dgvcCrtfct_FrnshgDt_Str,
            this.dgvcTax_Ddctd_Tot,
            this.dgvcAmt_Tds,
            this.dgvcAmt_Surchrg,
            this.dgvcAmt_ECss,
            this.dgvcNtry_Type,
            this.dgvcDe_Name});
            this.dgv16a.Location = new System.Drawing.Point(9, 6);
            this.dgv16a.Name = "dgv16a";
            this.dgv16a.RowHeadersWidth = 25;
            this.dgv16a.Size = new System.Drawing.Size(762, 373);
            this.dgv16a.TabIndex = 1;
            this.dgv16a.CurrentCellDirtyStateChanged += new System.EventHandler(this.CCDSC_dgv16a);
            this.dgv16a.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcPay
            // 
            this.dgvcPay.DataPropertyName = "ToPay";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle3.NullValue = false;
            this.dgvcPay.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcPay.Frozen = true;
            this.dgvcPay.HeaderText = "Print";
            this.dgvcPay.Name = "dgvcPay";
            this.dgvcPay.Width = 40;
            // 
            // dgvcCtr
            // 
            this.dgvcCtr.DataPropertyName = "Ctr";
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Info;
            this.dgvcCtr.DefaultCellStyle = dataGridViewCellStyle4;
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
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = "dd/mm/yyyy";
            this.dgvcCr_Pay_Date_Str.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvcCr_Pay_Date_Str.Frozen = true;
            this.dgvcCr_Pay_Date_Str.HeaderText = "Cr/Py\u00A0Date";
            this.dgvcCr_Pay_Date_Str.MaxInputLength = 10;
            this.dgvcCr_Pay_Date_Str.Name = "dgvcCr_Pay_Date_Str";
            this.dgvcCr_Pay_Date_Str.ReadOnly = true;
            this.dgvcCr_Pay_Date_Str.Width = 90;
            // 
            // dgvcCr_Pay_Amt
            // 
            this.dgvcCr_Pay_Amt.DataPropertyName = "Cr_Pay_Amt";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.dgvcCr_Pay_Amt.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvcCr_Pay_Amt.Frozen = true;
            this.dgvcCr_Pay_Amt.HeaderText = "Cr/Pay\u00A0Amt";
            this.dgvcCr_Pay_Amt.MaxInputLength = 10;
            this.dgvcCr_Pay_Amt.Name = "dgvcCr_Pay_Amt";
            this.dgvcCr_Pay_Amt.ReadOnly = true;
            this.dgvcCr_Pay_Amt.Width = 90;
            // 
            // dgvcCrtfct_No
            // 
            this.dgvcCrtfct_No.DataPropertyName = "Crtfct_No";
            this.dgvcCrtfct_No.Frozen = true;
            this.dgvcCrtfct_No.HeaderText = "Certificate\u00A0#";
            this.dgvcCrtfct_No.MaxInputLength = 10;
            this.dgvcCrtfct_No.Name = "dgvcCrtfct_No";
            // 
            // dgvcCrtfct_FrnshgDt_Str
            // 
            this.dgvcCrtfct_FrnshgDt_Str.DataPropertyName = "Crtfct_FrnshgDt_Str";
            dataGridViewCellStyle7.Format = "d";
            dataGridViewCellStyle7.NullValue = "dd/mm/yyyy";
            this.dgvcCrtfct_FrnshgDt_Str.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvcCrtfct_FrnshgDt_Str.HeaderText = "Certificate Date";
            this.dgvcCrtfct_FrnshgDt_Str.MaxInputLength = 10;
            this.dgvcCrtfct_FrnshgDt_Str.Name = "dgvcCrtfct_FrnshgDt_Str";
            // 
            // dgvcTax_Ddctd_Tot
            // 
            this.dgvcTax_Ddctd_Tot.DataPropertyName = "Tot_TaxSurEcss_Ddctd";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.Format = "N0";
            this.dgvcTax_Ddctd_Tot.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvcTax_Ddctd_Tot.HeaderText = "Total\u00A0Tax";
            this.dgvcTax_Ddctd_Tot.MaxInputLength = 12;
            this.dgvcTax_Ddctd_Tot.Name = "dgvcTax_Ddctd_Tot";
            this.dgvcTax_Ddctd_Tot.ReadOnly = true;
            this.dgvcTax_Ddctd_Tot.Width = 90;
            // 
            // dgvcAmt_Tds
            // 
            this.dgvcAmt_Tds.DataPropertyName = "Amt_Tds";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.Format = "N0";
            this.dgvcAmt_Tds.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvcAmt_Tds.HeaderText = "Tax";
            this.dgvcAmt_Tds.MaxInputLength = 12;
            this.dgvcAmt_Tds.Name = "dgvcAmt_Tds";
            this.dgvcAmt_Tds.ReadOnly = true;
            this.dgvcAmt_Tds.Width = 80;
            // 
            // dgvcAmt_Surchrg
            // 
            this.dgvcAmt_Surchrg.DataPropertyName = "Amt_Surchrg";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.Format = "N0";
            this.dgvcAmt_Surchrg.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvcAmt_Surchrg.HeaderText = "Surcharge";
            this.dgvcAmt_Surchrg.MaxInputLength = 12;
            this.dgvcAmt_Surchrg.Name = "dgvcAmt_Surchrg";
            this.dgvcAmt_Surchrg.ReadOnly = true;
            this.dgvcAmt_Surchrg.Width = 80;
            // 
            // dgvcAmt_ECss
            // 
            this.dgvcAmt_ECss.DataPropertyName = "Amt_ECss";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.Format = "N0";
            this.dgvcAmt_ECss.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvcAmt_ECss.HeaderText = "Edu.Cess";
            this.dgvcAmt_ECss.MaxInputLength = 12;
            this.dgvcAmt_ECss.Name = "dgvcAmt_ECss";
            this.dgvcAmt_ECss.ReadOnly = true;
            this.dgvcAmt_ECss.Width = 80;
            // 
            // dgvcNtry_Type
            // 
            this.dgvcNtry_Type.DataPropertyName = "Ntry_Type";
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Info;
            this.dgvcNtry_Type.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvcNtry_Type.DisplayStyleForCurrentCellOnly = true;
            this.dgvcNtry_Type.HeaderText = "Type";
            this.dgvcNtry_Type.Name = "dgvcNtry_Type";
            this.dgvcNtry_Type.ReadOnly = true;
            this.dgvcNtry_Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcNtry_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvcNtry_Type.Width = 70;
            // 
            // dgvcDe_Name
            // 
            this.dgvcDe_Name.DataPropertyName = "De_Name";
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Info;
            this.dgvcDe_Name.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgvcDe_Name.HeaderText = "Deductee  Name";
            this.dgvcDe_Name.MaxInputLength = 50;
            this.dgvcDe_Name.Name = "dgvcDe_Name";
            this.dgvcDe_Name.ReadOnly = true;
            this.dgvcDe_Name.Width = 200;
            // 
            // cmbSelctdMnth
            // 
            this.cmbSelctdMnth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbSelctdMnth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelctdMnth.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSelctdMnth.FormattingEnabled = true;
            this.cmbSelctdMnth.Location = new System.Drawing.Point(236, 407);
            this.cmbSelctdMnth.Name = "cmbSelctdMnth";
            this.cmbSelctdMnth.Size = new System.Drawing.Size(100, 21);
            this.cmbSelctdMnth.TabIndex = 13;
            this.cmbSelctdMnth.SelectedIndexChanged += new System.EventHandler(this.sic_Mnth);
            // 
            // lblSelctMnth
            // 
            this.lblSelctMnth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelctMnth.AutoSize = true;
            this.lblSelctMnth.BackColor = System.Drawing.Color.Transparent;
            this.lblSelctMnth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelctMnth.Location = new System.Drawing.Point(245, 389);
            this.lblSelctMnth.Name = "lblSelctMnth";
            this.lblSelctMnth.Size = new System.Drawing.Size(82, 13);
            this.lblSelctMnth.TabIndex = 12;
            this.lblSelctMnth.Text = "Select Month";
            // 
            // cmbSelctdSectn
            // 
            this.cmbSelctdSectn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbSelctdSectn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelctdSectn.DropDownWidth = 300;
            this.cmbSelctdSectn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSelctdSectn.FormattingEnabled = true;
            this.cmbSelctdSectn.Location = new System.Drawing.Point(104, 407);
            this.cmbSelctdSectn.Name = "cmbSelctdSectn";
            this.cmbSelctdSectn.Size = new System.Drawing.Size(100, 21);
            this.cmbSelctdSectn.TabIndex = 11;
            this.cmbSelctdSectn.SelectedIndexChanged += new System.EventHandler(this.sic_Sectn);
            // 
            // lblSelctSectn
            // 
            this.lblSelctSectn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelctSectn.AutoSize = true;
            this.lblSelctSectn.BackColor = System.Drawing.Color.Transparent;
            this.lblSelctSectn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelctSectn.Location = new System.Drawing.Point(110, 389);
            this.lblSelctSectn.Name = "lblSelctSectn";
            this.lblSelctSectn.Size = new System.Drawing.Size(90, 13);
            this.lblSelctSectn.TabIndex = 10;
            this.lblSelctSectn.Text = "Select Section";
            // 
            // btnTickSelect
            // 
            this.btnTickSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTickSelect.BackColor = System.Drawing.SystemColors.Info;
            this.btnTickSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTickSelect.Location = new System.Drawing.Point(14, 396);
            this.btnTickSelect.Name = "btnTickSelect";
            this.btnTickSelect.Size = new System.Drawing.Size(75, 26);
            this.btnTickSelect.TabIndex = 20;
            this.btnTickSelect.Text = "Select";
            this.btnTickSelect.UseVisualStyleBackColor = false;
            this.btnTickSelect.Click += new System.EventHandler(this.btnTickSelection_Click);
            // 
            // btnGenerate16a
            // 
            this.btnGenerate16a.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerate16a.BackColor = System.Drawing.SystemColors.Info;
            this.btnGenerate16a.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate16a.Location = new System.Drawing.Point(614, 396);
            this.btnGenerate16a.Name = "btnGenerate16a";
            this.btnGenerate16a.Size = new System.Drawing.Size(150, 26);
            this.btnGenerate16a.TabIndex = 16;
            this.btnGenerate16a.Text = "Generate  16A";
            this.btnGenerate16a.UseVisualStyleBackColor = false;
            this.btnGenerate16a.Click += new System.EventHandler(this.ClickBtnGenerateF16a);
            // 
            // tbDdcteeCd
            // 
            this.tbDdcteeCd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbDdcteeCd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbDdcteeCd.Location = new System.Drawing.Point(371, 407);
            this.tbDdcteeCd.Name = "tbDdcteeCd";
            this.tbDdcteeCd.Size = new System.Drawing.Size(100, 21);
            this.tbDdcteeCd.TabIndex = 15;
            this.tbDdcteeCd.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgDdcteeCd);
            // 
            // lblDdcteeCd
            // 
            this.lblDdcteeCd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDdcteeCd.BackColor = System.Drawing.Color.Transparent;
            this.lblDdcteeCd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDdcteeCd.Location = new System.Drawing.Point(369, 389);
            this.lblDdcteeCd.Name = "lblDdcteeCd";
            this.lblDdcteeCd.Size = new System.Drawing.Size(109, 13);
            this.lblDdcteeCd.TabIndex = 14;
            this.lblDdcteeCd.Text = "Select  Deductee";
            // 
            // cbxPrintRRRno
            // 
            this.cbxPrintRRRno.AutoSize = true;
            this.cbxPrintRRRno.Checked = true;
            this.cbxPrintRRRno.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxPrintRRRno.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxPrintRRRno.Location = new System.Drawing.Point(493, 407);
            this.cbxPrintRRRno.Name = "cbxPrintRRRno";
            this.cbxPrintRRRno.Size = new System.Drawing.Size(109, 17);
            this.cbxPrintRRRno.TabIndex = 21;
            this.cbxPrintRRRno.Text = "Print RRR # ?";
            this.cbxPrintRRRno.UseVisualStyleBackColor = true;
            // 
            // FrmTds_F16a
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.cbxPrintRRRno);
            this.Controls.Add(this.tbDdcteeCd);
            this.Controls.Add(this.lblDdcteeCd);
            this.Controls.Add(this.btnGenerate16a);
            this.Controls.Add(this.btnTickSelect);
            this.Controls.Add(this.cmbSelctdMnth);
            this.Controls.Add(this.lblSelctMnth);
            this.Controls.Add(this.cmbSelctdSectn);
            this.Controls.Add(this.lblSelctSectn);
            this.Controls.Add(this.dgv16a);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmTds_F16a";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select  Challan  Paid  entries  for  Form 16A";
            this.Shown += new System.EventHandler(this.ShownFrm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv16a)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv16a;
        private System.Windows.Forms.ComboBox cmbSelctdMnth;
        private System.Windows.Forms.Label lblSelctMnth;
        private System.Windows.Forms.ComboBox cmbSelctdSectn;
        private System.Windows.Forms.Label lblSelctSectn;
        private System.Windows.Forms.Button btnTickSelect;
        private System.Windows.Forms.Button btnGenerate16a;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvcPay;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCtr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCr_Pay_Date_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCr_Pay_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCrtfct_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCrtfct_FrnshgDt_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTax_Ddctd_Tot;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_Tds;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_Surchrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_ECss;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcNtry_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDe_Name;
        private System.Windows.Forms.TextBox tbDdcteeCd;
        private System.Windows.Forms.Label lblDdcteeCd;
        private System.Windows.Forms.CheckBox cbxPrintRRRno;
    }
}
