using System;
using System.Drawing;
using System.Windows.Forms;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Forms {
    //  ..................................................................  FrmDdctees

    internal partial class FrmTds_ChllnDdctees : Form {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //  ..............................................................  setting

        private void InitializeComponent() {
            dgvDdctees = new DataGridView();
            btnImportCsv = new Button();
            ofdCsvImport = new OpenFileDialog();
            gbxDetls = new GroupBox();
            tbDdctee_Othrs = new TextBox();
            tbChlln_Othrs = new TextBox();
            lblOthrsTot = new Label();
            lblSurchrg = new Label();
            lblTax = new Label();
            lblDdctee = new Label();
            tbDdctee_Tax = new TextBox();
            lblChlln = new Label();
            tbDdctee_Surchrg = new TextBox();
            tbChlln_ECss = new TextBox();
            lblECss = new Label();
            tbChlln_Surchrg = new TextBox();
            tbDdctee_ECss = new TextBox();
            tbChlln_Tax = new TextBox();
            dgvcDdee_Cd = new DataGridViewTextBoxColumn();
            dgvcDe_Name = new DataGridViewTextBoxColumn();
            dgvcChln_SrlNo_Csv = new DataGridViewTextBoxColumn();
            dgvcCr_Pay_Date_Str = new DataGridViewTextBoxColumn();
            dgvcDdctn_Date_Str = new DataGridViewTextBoxColumn();
            dgvcCr_Pay_Amt = new DataGridViewTextBoxColumn();
            dgvcAmt_Tds = new DataGridViewTextBoxColumn();
            dgvcAmt_Surchrg = new DataGridViewTextBoxColumn();
            dgvcAmt_ECss = new DataGridViewTextBoxColumn();
            dgvcTot_FnlTax_Ddctd = new DataGridViewTextBoxColumn();
            dgvcPc_TotTds = new DataGridViewTextBoxColumn();
            dgvcLowr_Dedn_Reason = new DataGridViewComboBoxColumn();
            dgvcTcs_TotPurchase = new DataGridViewTextBoxColumn();
            dgvcCrtfct_No = new DataGridViewTextBoxColumn();
            dgvcCrtfct_FrnshgDt_Str = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(dgvDdctees)).BeginInit();
            gbxDetls.SuspendLayout();
            SuspendLayout();
            //             
            //   dgvDdctees
            //             
            dgvDdctees.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            dgvDdctees.BackgroundColor = SystemColors.Info;
            dgvDdctees.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDdctees.Columns.AddRange(new DataGridViewColumn[] {
            dgvcDdee_Cd,
            dgvcDe_Name,
            dgvcChln_SrlNo_Csv,
            dgvcCr_Pay_Date_Str,
            dgvcDdctn_Date_Str,
            dgvcCr_Pay_Amt,
            dgvcAmt_Tds,
            dgvcAmt_Surchrg,
            dgvcAmt_ECss,
            dgvcTot_FnlTax_Ddctd,
            dgvcPc_TotTds,
            dgvcLowr_Dedn_Reason,
            dgvcTcs_TotPurchase,
            dgvcCrtfct_No,
            dgvcCrtfct_FrnshgDt_Str});
            dgvDdctees.Location = new Point(7, 6);
            dgvDdctees.Name = "dgvDdctees";
            dgvDdctees.RowHeadersWidth = 25;
            dgvDdctees.RowsDefaultCellStyle = new DataGridViewCellStyle {Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0)};
            dgvDdctees.Size = new Size(765, 347);
            dgvDdctees.TabIndex = 14;
            dgvDdctees.UserDeletingRow += new DataGridViewRowCancelEventHandler(UsrDeletgRowDgv);
            dgvDdctees.KeyDown += new KeyEventHandler(dgv_KeyDown);
            dgvDdctees.CellValidating += new DataGridViewCellValidatingEventHandler(CllVldtg_Dgv);
            dgvDdctees.CurrentCellDirtyStateChanged += new EventHandler(CCDSC_dgvDdctees);
            dgvDdctees.CellValueChanged += new DataGridViewCellEventHandler(dgvChllnRaw_CVC);
            dgvDdctees.DataError += new DataGridViewDataErrorEventHandler(DataErrDgv);
            dgvDdctees.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dgvDdcteesRaw_RowsRemoved);
            //             
            //   btnImportCsv
            //             
            btnImportCsv.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnImportCsv.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnImportCsv.Location = new Point(45, 381);
            btnImportCsv.Name = "btnImportCsv";
            btnImportCsv.Size = new Size(155, 39);
            btnImportCsv.TabIndex = 19;
            btnImportCsv.Text = "Import  \'.csv\'  (Deductees)";
            btnImportCsv.TextAlign = ContentAlignment.MiddleRight;
            btnImportCsv.Click += new EventHandler(ClickBtnImport);
            //             
            //   ofdCsvImport
            //             
            ofdCsvImport.Filter = "CSV Files|*.csv";
            ofdCsvImport.Title = "Import CSV File";
            //             
            //   gbxDetls
            //             
            gbxDetls.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            gbxDetls.BackColor = Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            gbxDetls.Controls.Add(tbDdctee_Othrs);
            gbxDetls.Controls.Add(tbChlln_Othrs);
            gbxDetls.Controls.Add(lblOthrsTot);
            gbxDetls.Controls.Add(lblSurchrg);
            gbxDetls.Controls.Add(lblTax);
            gbxDetls.Controls.Add(lblDdctee);
            gbxDetls.Controls.Add(tbDdctee_Tax);
            gbxDetls.Controls.Add(lblChlln);
            gbxDetls.Controls.Add(tbDdctee_Surchrg);
            gbxDetls.Controls.Add(tbChlln_ECss);
            gbxDetls.Controls.Add(lblECss);
            gbxDetls.Controls.Add(tbChlln_Surchrg);
            gbxDetls.Controls.Add(tbDdctee_ECss);
            gbxDetls.Controls.Add(tbChlln_Tax);
            gbxDetls.Location = new Point(250, 359);
            gbxDetls.Name = "gbxDetls";
            gbxDetls.Size = new Size(522, 79);
            gbxDetls.TabIndex = 35;
            gbxDetls.TabStop = false;
            //             
            //   tbDdctee_Othrs
            //             
            tbDdctee_Othrs.BackColor = SystemColors.Info;
            tbDdctee_Othrs.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbDdctee_Othrs.Location = new Point(409, 54);
            tbDdctee_Othrs.Name = "tbDdctee_Othrs";
            tbDdctee_Othrs.ReadOnly = true;
            tbDdctee_Othrs.Size = new Size(108, 21);
            tbDdctee_Othrs.TabIndex = 35;
            tbDdctee_Othrs.Text = "0";
            tbDdctee_Othrs.TextAlign = HorizontalAlignment.Right;
            //             
            //   tbChlln_Othrs
            //             
            tbChlln_Othrs.BackColor = SystemColors.Control;
            tbChlln_Othrs.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbChlln_Othrs.Location = new Point(409, 29);
            tbChlln_Othrs.Name = "tbChlln_Othrs";
            tbChlln_Othrs.ReadOnly = true;
            tbChlln_Othrs.Size = new Size(108, 21);
            tbChlln_Othrs.TabIndex = 34;
            tbChlln_Othrs.Text = "0";
            tbChlln_Othrs.TextAlign = HorizontalAlignment.Right;
            //             
            //   lblOthrsTot
            //             
            lblOthrsTot.BackColor = Color.Transparent;
            lblOthrsTot.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblOthrsTot.Location = new Point(411, 12);
            lblOthrsTot.Name = "lblOthrsTot";
            lblOthrsTot.Size = new Size(104, 13);
            lblOthrsTot.TabIndex = 33;
            lblOthrsTot.Text = "Total Int.+Others";
            //             
            //   lblSurchrg
            //             
            lblSurchrg.BackColor = Color.Transparent;
            lblSurchrg.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSurchrg.Location = new Point(182, 13);
            lblSurchrg.Name = "lblSurchrg";
            lblSurchrg.Size = new Size(103, 13);
            lblSurchrg.TabIndex = 23;
            lblSurchrg.Text = "Total  Surcharge";
            lblSurchrg.TextAlign = ContentAlignment.MiddleCenter;
            //             
            //   lblTax
            //             
            lblTax.BackColor = Color.Transparent;
            lblTax.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTax.Location = new Point(97, 13);
            lblTax.Name = "lblTax";
            lblTax.Size = new Size(61, 13);
            lblTax.TabIndex = 21;
            lblTax.Text = "Total Tax";
            //             
            //   lblDdctee
            //             
            lblDdctee.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDdctee.ImageAlign = ContentAlignment.MiddleRight;
            lblDdctee.Location = new Point(3, 59);
            lblDdctee.Name = "lblDdctee";
            lblDdctee.Size = new Size(62, 13);
            lblDdctee.TabIndex = 32;
            lblDdctee.Text = "Deductee";
            //             
            //   tbDdctee_Tax
            //             
            tbDdctee_Tax.BackColor = SystemColors.Info;
            tbDdctee_Tax.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbDdctee_Tax.Location = new Point(66, 54);
            tbDdctee_Tax.Name = "tbDdctee_Tax";
            tbDdctee_Tax.ReadOnly = true;
            tbDdctee_Tax.Size = new Size(108, 21);
            tbDdctee_Tax.TabIndex = 22;
            tbDdctee_Tax.Text = "0";
            tbDdctee_Tax.TextAlign = HorizontalAlignment.Right;
            //             
            //   lblChlln
            //             
            lblChlln.AutoSize = true;
            lblChlln.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblChlln.ImageAlign = ContentAlignment.MiddleRight;
            lblChlln.Location = new Point(15, 36);
            lblChlln.Name = "lblChlln";
            lblChlln.Size = new Size(49, 13);
            lblChlln.TabIndex = 31;
            lblChlln.Text = "Challan";
            //             
            //   tbDdctee_Surchrg
            //             
            tbDdctee_Surchrg.BackColor = SystemColors.Info;
            tbDdctee_Surchrg.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbDdctee_Surchrg.Location = new Point(180, 54);
            tbDdctee_Surchrg.Name = "tbDdctee_Surchrg";
            tbDdctee_Surchrg.ReadOnly = true;
            tbDdctee_Surchrg.Size = new Size(108, 21);
            tbDdctee_Surchrg.TabIndex = 24;
            tbDdctee_Surchrg.Text = "0";
            tbDdctee_Surchrg.TextAlign = HorizontalAlignment.Right;
            //             
            //   tbChlln_ECss
            //             
            tbChlln_ECss.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbChlln_ECss.Location = new Point(294, 29);
            tbChlln_ECss.Name = "tbChlln_ECss";
            tbChlln_ECss.ReadOnly = true;
            tbChlln_ECss.Size = new Size(108, 21);
            tbChlln_ECss.TabIndex = 30;
            tbChlln_ECss.Text = "0";
            tbChlln_ECss.TextAlign = HorizontalAlignment.Right;
            //             
            //   lblECss
            //             
            lblECss.BackColor = Color.Transparent;
            lblECss.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblECss.Location = new Point(309, 13);
            lblECss.Name = "lblECss";
            lblECss.Size = new Size(79, 15);
            lblECss.TabIndex = 25;
            lblECss.Text = "Total  Ecess";
            //             
            //   tbChlln_Surchrg
            //             
            tbChlln_Surchrg.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbChlln_Surchrg.Location = new Point(180, 29);
            tbChlln_Surchrg.Name = "tbChlln_Surchrg";
            tbChlln_Surchrg.ReadOnly = true;
            tbChlln_Surchrg.Size = new Size(108, 21);
            tbChlln_Surchrg.TabIndex = 29;
            tbChlln_Surchrg.Text = "0";
            tbChlln_Surchrg.TextAlign = HorizontalAlignment.Right;
            //             
            //   tbDdctee_ECss
            //             
            tbDdctee_ECss.BackColor = SystemColors.Info;
            tbDdctee_ECss.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbDdctee_ECss.Location = new Point(294, 54);
            tbDdctee_ECss.Name = "tbDdctee_ECss";
            tbDdctee_ECss.ReadOnly = true;
            tbDdctee_ECss.Size = new Size(108, 20);
            tbDdctee_ECss.TabIndex = 26;
            tbDdctee_ECss.Text = "0";
            tbDdctee_ECss.TextAlign = HorizontalAlignment.Right;
            //             
            //   tbChlln_Tax
            //             
            tbChlln_Tax.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbChlln_Tax.Location = new Point(66, 29);
            tbChlln_Tax.Name = "tbChlln_Tax";
            tbChlln_Tax.ReadOnly = true;
            tbChlln_Tax.Size = new Size(108, 21);
            tbChlln_Tax.TabIndex = 28;
            tbChlln_Tax.Text = "0";
            tbChlln_Tax.TextAlign = HorizontalAlignment.Right;
            //             
            //   dgvcDdee_Cd
            //             
            dgvcDdee_Cd.DataPropertyName = "Ddee_Cd";
            dgvcDdee_Cd.Frozen = true;
            dgvcDdee_Cd.HeaderText = "Deductee Code";
            dgvcDdee_Cd.MaxInputLength = 7;
            dgvcDdee_Cd.Name = "dgvcDdee_Cd";
            dgvcDdee_Cd.Width = 70;
            //             
            //   dgvcDe_Name
            //             
            dgvcDe_Name.DataPropertyName = "De_Name";
            dgvcDe_Name.DefaultCellStyle = new DataGridViewCellStyle {BackColor = SystemColors.Info};
            dgvcDe_Name.Frozen = true;
            dgvcDe_Name.HeaderText = "Deductee  Name";
            dgvcDe_Name.Name = "dgvcDe_Name";
            dgvcDe_Name.ReadOnly = true;
            dgvcDe_Name.Width = 210;
            //             
            //   dgvcChln_SrlNo_Csv
            //             
            dgvcChln_SrlNo_Csv.DataPropertyName = "Chln_SrlNo_Csv";
            dgvcChln_SrlNo_Csv.DefaultCellStyle = new DataGridViewCellStyle {BackColor = SystemColors.Info};
            dgvcChln_SrlNo_Csv.Frozen = true;
            dgvcChln_SrlNo_Csv.HeaderText = "Challan Serial No.";
            dgvcChln_SrlNo_Csv.MaxInputLength = 10;
            dgvcChln_SrlNo_Csv.Name = "dgvcChln_SrlNo_Csv";
            dgvcChln_SrlNo_Csv.ReadOnly = true;
            //             
            //   dgvcCr_Pay_Date_Str
            //             
            dgvcCr_Pay_Date_Str.DataPropertyName = "Cr_Pay_Date_Str";
            dgvcCr_Pay_Date_Str.DefaultCellStyle = new DataGridViewCellStyle {Alignment = DataGridViewContentAlignment.MiddleCenter, Font = new Font("Andale Mono", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0), Format = "d", NullValue = "dd/mm/yyyy"};
            dgvcCr_Pay_Date_Str.Frozen = true;
            dgvcCr_Pay_Date_Str.HeaderText = "Cr/Py\u00A0Date";
            dgvcCr_Pay_Date_Str.MaxInputLength = 10;
            dgvcCr_Pay_Date_Str.Name = "dgvcCr_Pay_Date_Str";
            dgvcCr_Pay_Date_Str.Width = 90;
            //             
            //   dgvcDdctn_Date_Str
            //             
            dgvcDdctn_Date_Str.DataPropertyName = "Ddctn_Date_Str";
            dgvcDdctn_Date_Str.DefaultCellStyle = new DataGridViewCellStyle {Format = "d", NullValue = "dd/mm/yyyy"};
            dgvcDdctn_Date_Str.HeaderText = "Deduction Date";
            dgvcDdctn_Date_Str.Name = "dgvcDdctn_Date_Str";
            dgvcDdctn_Date_Str.Width = 90;
            //             
            //   dgvcCr_Pay_Amt
            //             
            dgvcCr_Pay_Amt.DataPropertyName = "Cr_Pay_Amt";
            dgvcCr_Pay_Amt.DefaultCellStyle = new DataGridViewCellStyle {Alignment = DataGridViewContentAlignment.MiddleRight, Font = new Font("Andale Mono", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0), Format = "N0", NullValue = null};
            dgvcCr_Pay_Amt.HeaderText = "Cr/Pay\u00A0Amt";
            dgvcCr_Pay_Amt.MaxInputLength = 10;
            dgvcCr_Pay_Amt.Name = "dgvcCr_Pay_Amt";
            dgvcCr_Pay_Amt.Width = 90;
            //             
            //   dgvcAmt_Tds
            //             
            dgvcAmt_Tds.DataPropertyName = "Amt_Tds";
            dgvcAmt_Tds.DefaultCellStyle = new DataGridViewCellStyle {Alignment = DataGridViewContentAlignment.MiddleRight, Font = new Font("Andale Mono", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0), Format = "N0"};
            dgvcAmt_Tds.HeaderText = "Tax";
            dgvcAmt_Tds.MaxInputLength = 12;
            dgvcAmt_Tds.Name = "dgvcAmt_Tds";
            dgvcAmt_Tds.Width = 85;
            //             
            //   dgvcAmt_Surchrg
            //             
            dgvcAmt_Surchrg.DataPropertyName = "Amt_Surchrg";
            dgvcAmt_Surchrg.DefaultCellStyle = new DataGridViewCellStyle {Alignment = DataGridViewContentAlignment.MiddleRight, Font = new Font("Andale Mono", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0), Format = "N0"};
            dgvcAmt_Surchrg.HeaderText = "Surcharge";
            dgvcAmt_Surchrg.MaxInputLength = 12;
            dgvcAmt_Surchrg.Name = "dgvcAmt_Surchrg";
            dgvcAmt_Surchrg.Width = 70;
            //             
            //   dgvcAmt_ECss
            //             
            dgvcAmt_ECss.DataPropertyName = "Amt_ECss";
            dgvcAmt_ECss.DefaultCellStyle = new DataGridViewCellStyle {Alignment = DataGridViewContentAlignment.MiddleRight, Font = new Font("Andale Mono", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0), Format = "N0"};
            dgvcAmt_ECss.HeaderText = "Edu.Cess";
            dgvcAmt_ECss.MaxInputLength = 12;
            dgvcAmt_ECss.Name = "dgvcAmt_ECss";
            dgvcAmt_ECss.Width = 70;
            //             
            //   dgvcTot_FnlTax_Ddctd
            //             
            dgvcTot_FnlTax_Ddctd.DataPropertyName = "Tot_FnlTax_Ddctd";
            dgvcTot_FnlTax_Ddctd.DefaultCellStyle = new DataGridViewCellStyle {Alignment = DataGridViewContentAlignment.MiddleRight, BackColor = SystemColors.Info};
            dgvcTot_FnlTax_Ddctd.HeaderText = "Total Tax";
            dgvcTot_FnlTax_Ddctd.Name = "dgvcTot_FnlTax_Ddctd";
            dgvcTot_FnlTax_Ddctd.ReadOnly = true;
            dgvcTot_FnlTax_Ddctd.Width = 95;
            //             
            //   dgvcPc_TotTds
            //             
            dgvcPc_TotTds.DataPropertyName = "Pc_TotTds";
            dgvcPc_TotTds.DefaultCellStyle = new DataGridViewCellStyle {Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N4"};
            dgvcPc_TotTds.HeaderText = "Total Rate\u00A0%";
            dgvcPc_TotTds.MaxInputLength = 8;
            dgvcPc_TotTds.Name = "dgvcPc_TotTds";
            dgvcPc_TotTds.Width = 70;
            //             
            //   dgvcLowr_Dedn_Reason
            //             
            dgvcLowr_Dedn_Reason.DataPropertyName = "Lowr_Dedn_Reason";
            dgvcLowr_Dedn_Reason.DisplayStyleForCurrentCellOnly = true;
            dgvcLowr_Dedn_Reason.HeaderText = "Lowr.Reason";
            dgvcLowr_Dedn_Reason.Name = "dgvcLowr_Dedn_Reason";
            dgvcLowr_Dedn_Reason.Width = 90;
            //             
            //   dgvcTcs_TotPurchase
            //             
            dgvcTcs_TotPurchase.DataPropertyName = "Tcs_TotPurchase";
            dgvcTcs_TotPurchase.DefaultCellStyle = new DataGridViewCellStyle {Alignment = DataGridViewContentAlignment.MiddleRight, Font = new Font("Andale Mono", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0), Format = "N0", NullValue = null};
            dgvcTcs_TotPurchase.HeaderText = "Purchase Value";
            dgvcTcs_TotPurchase.MaxInputLength = 12;
            dgvcTcs_TotPurchase.Name = "dgvcTcs_TotPurchase";
            dgvcTcs_TotPurchase.Width = 90;
            //             
            //   dgvcCrtfct_No
            //             
            dgvcCrtfct_No.DataPropertyName = "Crtfct_No";
            dgvcCrtfct_No.HeaderText = "Certificate #";
            dgvcCrtfct_No.MaxInputLength = 10;
            dgvcCrtfct_No.Name = "dgvcCrtfct_No";
            dgvcCrtfct_No.Resizable = DataGridViewTriState.True;
            dgvcCrtfct_No.SortMode = DataGridViewColumnSortMode.NotSortable;
            //             
            //   dgvcCrtfct_FrnshgDt_Str
            //             
            dgvcCrtfct_FrnshgDt_Str.DataPropertyName = "Crtfct_FrnshgDt_Str";
            dgvcCrtfct_FrnshgDt_Str.HeaderText = "Certificate\u00A0Dt.";
            dgvcCrtfct_FrnshgDt_Str.MaxInputLength = 12;
            dgvcCrtfct_FrnshgDt_Str.Name = "dgvcCrtfct_FrnshgDt_Str";
            //             
            //   FrmTds_ChllnDdctees
            //             
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(777, 439);
            Controls.Add(gbxDetls);
            Controls.Add(btnImportCsv);
            Controls.Add(dgvDdctees);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MinimumSize = new Size(787, 475);
            Name = "FrmTds_ChllnDdctees";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += new FormClosingEventHandler(FrmClsgFrm_RawDdctees);
            ((System.ComponentModel.ISupportInitialize)(dgvDdctees)).EndInit();
            gbxDetls.ResumeLayout(false);
            gbxDetls.PerformLayout();
            ResumeLayout(false);
        }
        //  ..............................................................  Controls  Decl
        //
        private DataGridView dgvDdctees;
        private Button btnImportCsv;
        private OpenFileDialog ofdCsvImport;
        private GroupBox gbxDetls;
        private TextBox tbDdctee_Othrs;
        private TextBox tbChlln_Othrs;
        private Label lblOthrsTot;
        private Label lblSurchrg;
        private Label lblTax;
        private Label lblDdctee;
        private TextBox tbDdctee_Tax;
        private Label lblChlln;
        private TextBox tbDdctee_Surchrg;
        private TextBox tbChlln_ECss;
        private Label lblECss;
        private TextBox tbChlln_Surchrg;
        private TextBox tbDdctee_ECss;
        private TextBox tbChlln_Tax;
        private DataGridViewTextBoxColumn dgvcDdee_Cd;
        private DataGridViewTextBoxColumn dgvcDe_Name;
        private DataGridViewTextBoxColumn dgvcChln_SrlNo_Csv;
        private DataGridViewTextBoxColumn dgvcCr_Pay_Date_Str;
        private DataGridViewTextBoxColumn dgvcDdctn_Date_Str;
        private DataGridViewTextBoxColumn dgvcCr_Pay_Amt;
        private DataGridViewTextBoxColumn dgvcAmt_Tds;
        private DataGridViewTextBoxColumn dgvcAmt_Surchrg;
        private DataGridViewTextBoxColumn dgvcAmt_ECss;
        private DataGridViewTextBoxColumn dgvcTot_FnlTax_Ddctd;
        private DataGridViewTextBoxColumn dgvcPc_TotTds;
        private DataGridViewComboBoxColumn dgvcLowr_Dedn_Reason;
        private DataGridViewTextBoxColumn dgvcTcs_TotPurchase;
        private DataGridViewTextBoxColumn dgvcCrtfct_No;
        private DataGridViewTextBoxColumn dgvcCrtfct_FrnshgDt_Str;
    }

}
