using System.Drawing;
using System.Windows.Forms;

namespace BrileNex.ITax0910.Forms
{
	partial class FrmAnxBpSpecI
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
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
			this.lbxParticMst = new System.Windows.Forms.ListBox();
			this.btnImportCsv = new System.Windows.Forms.Button();
			this.tpCgMain = new System.Windows.Forms.TabPage();
			this.btnTracer = new System.Windows.Forms.Button();
			this.lblCgMain = new System.Windows.Forms.Label();
			this.dgvCgMain = new System.Windows.Forms.DataGridView();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnFaImport = new System.Windows.Forms.Button();
			this.tpAnxNote = new System.Windows.Forms.TabPage();
			this.btnAnnexList = new System.Windows.Forms.Button();
			this.lblAnnexList = new System.Windows.Forms.Label();
			this.lbxAnnexList = new System.Windows.Forms.ListBox();
			this.tbAnx_Note = new System.Windows.Forms.TextBox();
			this.btnReport = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tpComnExp = new System.Windows.Forms.TabPage();
			this.dgvComnExp = new System.Windows.Forms.DataGridView();
			this.dgvcComn_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcComn_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblComnExp = new System.Windows.Forms.Label();
			this.ofdCsvImport = new System.Windows.Forms.OpenFileDialog();
			this.dgvcCg_Ctr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcCg_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcSale_Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcSale_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcSale_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcCost_Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcCost_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcCost_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcCost_Year = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcCg_Net = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcBtnInvdlExp = new System.Windows.Forms.DataGridViewButtonColumn();
			this.tpCgMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvCgMain)).BeginInit();
			this.tpAnxNote.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tpComnExp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvComnExp)).BeginInit();
			this.SuspendLayout();
			// 
			// lbxParticMst
			// 
			this.lbxParticMst.BackColor = System.Drawing.SystemColors.Info;
			this.lbxParticMst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbxParticMst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbxParticMst.Location = new System.Drawing.Point(516, 104);
			this.lbxParticMst.Name = "lbxParticMst";
			this.lbxParticMst.Size = new System.Drawing.Size(240, 275);
			this.lbxParticMst.TabIndex = 1;
			// 
			// btnImportCsv
			// 
			this.btnImportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnImportCsv.Location = new System.Drawing.Point(8, 334);
			this.btnImportCsv.Name = "btnImportCsv";
			this.btnImportCsv.Size = new System.Drawing.Size(128, 26);
			this.btnImportCsv.TabIndex = 5;
			this.btnImportCsv.Text = "Import  \'*.csv\'";
			this.btnImportCsv.Click += new System.EventHandler(this.ClickBtnImport);
			// 
			// tpCgMain
			// 
			this.tpCgMain.Controls.Add(this.btnImportCsv);
			this.tpCgMain.Controls.Add(this.btnTracer);
			this.tpCgMain.Controls.Add(this.lblCgMain);
			this.tpCgMain.Controls.Add(this.dgvCgMain);
			this.tpCgMain.Location = new System.Drawing.Point(4, 25);
			this.tpCgMain.Name = "tpCgMain";
			this.tpCgMain.Size = new System.Drawing.Size(765, 366);
			this.tpCgMain.TabIndex = 0;
			this.tpCgMain.Text = "Incomes";
			this.tpCgMain.ToolTipText = "Details of Shares, Properties, Debentures etc.";
			this.tpCgMain.UseVisualStyleBackColor = true;
			// 
			// btnTracer
			// 
			this.btnTracer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTracer.Location = new System.Drawing.Point(629, 334);
			this.btnTracer.Name = "btnTracer";
			this.btnTracer.Size = new System.Drawing.Size(128, 26);
			this.btnTracer.TabIndex = 6;
			this.btnTracer.Text = "Error  Tracer";
			this.btnTracer.Visible = false;
			// 
			// lblCgMain
			// 
			this.lblCgMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCgMain.BackColor = System.Drawing.Color.Tan;
			this.lblCgMain.Location = new System.Drawing.Point(8, 5);
			this.lblCgMain.Name = "lblCgMain";
			this.lblCgMain.Size = new System.Drawing.Size(748, 15);
			this.lblCgMain.TabIndex = 4;
			this.lblCgMain.Text = "Details  of  All  Speculation  Income  Entries";
			this.lblCgMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dgvCgMain
			// 
			this.dgvCgMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvCgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcCg_Ctr,
            this.dgvcCg_Name,
            this.dgvcQty,
            this.dgvcSale_Rate,
            this.dgvcSale_Value,
            this.dgvcSale_Date,
            this.dgvcCost_Rate,
            this.dgvcCost_Value,
            this.dgvcCost_Date,
            this.dgvcCost_Year,
            this.dgvcCg_Net,
            this.dgvcBtnInvdlExp});
			this.dgvCgMain.Location = new System.Drawing.Point(8, 21);
			this.dgvCgMain.Name = "dgvCgMain";
			this.dgvCgMain.RowHeadersWidth = 25;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.NullValue = null;
			this.dgvCgMain.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvCgMain.Size = new System.Drawing.Size(748, 307);
			this.dgvCgMain.TabIndex = 3;
			this.dgvCgMain.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
			this.dgvCgMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCgMain_KeyDown);
			this.dgvCgMain.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.RwVlgDgvCgMain);
			this.dgvCgMain.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgvCgMain);
			this.dgvCgMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVldtgDgvCgMain);
			this.dgvCgMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CvcDgvCgMn);
			this.dgvCgMain.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgvCgMain);
			this.dgvCgMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.EcsDgvCgMn);
			this.dgvCgMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CccDgvCgMain);
			// 
			// btnClear
			// 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClear.Location = new System.Drawing.Point(492, 402);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(75, 25);
			this.btnClear.TabIndex = 3;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.ClickBtnClear);
			// 
			// btnFaImport
			// 
			this.btnFaImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnFaImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFaImport.Location = new System.Drawing.Point(16, 403);
			this.btnFaImport.Name = "btnFaImport";
			this.btnFaImport.Size = new System.Drawing.Size(128, 23);
			this.btnFaImport.TabIndex = 8;
			this.btnFaImport.Text = "FA Import";
			// 
			// tpAnxNote
			// 
			this.tpAnxNote.Controls.Add(this.btnAnnexList);
			this.tpAnxNote.Controls.Add(this.lblAnnexList);
			this.tpAnxNote.Controls.Add(this.lbxAnnexList);
			this.tpAnxNote.Controls.Add(this.tbAnx_Note);
			this.tpAnxNote.Location = new System.Drawing.Point(4, 25);
			this.tpAnxNote.Margin = new System.Windows.Forms.Padding(1);
			this.tpAnxNote.Name = "tpAnxNote";
			this.tpAnxNote.Size = new System.Drawing.Size(765, 366);
			this.tpAnxNote.TabIndex = 2;
			this.tpAnxNote.Text = "Annexure Notes";
			this.tpAnxNote.ToolTipText = "All the Notes FED here will be printed below the Annexure";
			this.tpAnxNote.UseVisualStyleBackColor = true;
			// 
			// btnAnnexList
			// 
			this.btnAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAnnexList.Location = new System.Drawing.Point(639, 329);
			this.btnAnnexList.Name = "btnAnnexList";
			this.btnAnnexList.Size = new System.Drawing.Size(112, 34);
			this.btnAnnexList.TabIndex = 4;
			this.btnAnnexList.Text = "Select  Anex  Notes ";
			this.btnAnnexList.Click += new System.EventHandler(this.ClickBtnAnnexList);
			// 
			// lblAnnexList
			// 
			this.lblAnnexList.BackColor = System.Drawing.Color.Silver;
			this.lblAnnexList.Location = new System.Drawing.Point(384, 6);
			this.lblAnnexList.Name = "lblAnnexList";
			this.lblAnnexList.Size = new System.Drawing.Size(227, 16);
			this.lblAnnexList.TabIndex = 2;
			this.lblAnnexList.Text = "A n n e x u r e     N o t e s     L i s t ";
			this.lblAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblAnnexList.Visible = false;
			// 
			// lbxAnnexList
			// 
			this.lbxAnnexList.BackColor = System.Drawing.Color.Silver;
			this.lbxAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbxAnnexList.HorizontalScrollbar = true;
			this.lbxAnnexList.Location = new System.Drawing.Point(177, 22);
			this.lbxAnnexList.Name = "lbxAnnexList";
			this.lbxAnnexList.Size = new System.Drawing.Size(572, 303);
			this.lbxAnnexList.TabIndex = 0;
			this.lbxAnnexList.Visible = false;
			this.lbxAnnexList.DoubleClick += new System.EventHandler(this.DblClickLbxAnnexList);
			// 
			// tbAnx_Note
			// 
			this.tbAnx_Note.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbAnx_Note.Location = new System.Drawing.Point(9, 9);
			this.tbAnx_Note.Multiline = true;
			this.tbAnx_Note.Name = "tbAnx_Note";
			this.tbAnx_Note.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbAnx_Note.Size = new System.Drawing.Size(598, 351);
			this.tbAnx_Note.TabIndex = 1;
			this.tbAnx_Note.Enter += new System.EventHandler(this.EnterTbAnnexNotes);
			// 
			// btnReport
			// 
			this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnReport.Location = new System.Drawing.Point(690, 402);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(75, 25);
			this.btnReport.TabIndex = 4;
			this.btnReport.Text = "Report";
			this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(593, 402);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 25);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			// Sized before its pages are added: under Mono, sizing it shrinks the pages it holds
			// to its old display area, and their anchored controls lie outside them once they grow.
			this.tabControl.Size = new System.Drawing.Size(773, 395);
			this.tabControl.Controls.Add(this.tpCgMain);
			this.tabControl.Controls.Add(this.tpComnExp);
			this.tabControl.Controls.Add(this.tpAnxNote);
			this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl.HotTrack = true;
			this.tabControl.Location = new System.Drawing.Point(3, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.ShowToolTips = true;
			this.tabControl.TabIndex = 0;
			this.tabControl.TabStop = false;
			// 
			// tpComnExp
			// 
			this.tpComnExp.Controls.Add(this.dgvComnExp);
			this.tpComnExp.Controls.Add(this.lblComnExp);
			this.tpComnExp.Location = new System.Drawing.Point(4, 25);
			this.tpComnExp.Name = "tpComnExp";
			this.tpComnExp.Size = new System.Drawing.Size(765, 366);
			this.tpComnExp.TabIndex = 1;
			this.tpComnExp.Text = "Common Expenses";
			this.tpComnExp.ToolTipText = "All Expenses to be deducted from the Total Gains";
			this.tpComnExp.UseVisualStyleBackColor = true;
			// 
			// dgvComnExp
			// 
			this.dgvComnExp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvComnExp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcComn_Desc,
            this.dgvcComn_Amt});
			this.dgvComnExp.Location = new System.Drawing.Point(151, 41);
			this.dgvComnExp.Name = "dgvComnExp";
			this.dgvComnExp.RowHeadersWidth = 25;
			this.dgvComnExp.Size = new System.Drawing.Size(456, 193);
			this.dgvComnExp.TabIndex = 6;
			this.dgvComnExp.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
			this.dgvComnExp.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgvCgMain);
			// 
			// dgvcComn_Desc
			// 
			this.dgvcComn_Desc.DataPropertyName = "Cg_Desc";
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvcComn_Desc.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvcComn_Desc.HeaderText = "P a r t i c u l a r s";
			this.dgvcComn_Desc.MaxInputLength = 50;
			this.dgvcComn_Desc.Name = "dgvcComn_Desc";
			this.dgvcComn_Desc.Width = 320;
			// 
			// dgvcComn_Amt
			// 
			this.dgvcComn_Amt.DataPropertyName = "Cg_Amt";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle5.Format = "N0";
			dataGridViewCellStyle5.NullValue = null;
			this.dgvcComn_Amt.DefaultCellStyle = dataGridViewCellStyle5;
			this.dgvcComn_Amt.HeaderText = "Amount";
			this.dgvcComn_Amt.MaxInputLength = 15;
			this.dgvcComn_Amt.Name = "dgvcComn_Amt";
			this.dgvcComn_Amt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgvcComn_Amt.Width = 90;
			// 
			// lblComnExp
			// 
			this.lblComnExp.BackColor = System.Drawing.Color.Tan;
			this.lblComnExp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblComnExp.Location = new System.Drawing.Point(151, 24);
			this.lblComnExp.Name = "lblComnExp";
			this.lblComnExp.Size = new System.Drawing.Size(456, 16);
			this.lblComnExp.TabIndex = 2;
			this.lblComnExp.Text = "Common  Expenses";
			this.lblComnExp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ofdCsvImport
			// 
			this.ofdCsvImport.Filter = "CSV Files|*.csv";
			this.ofdCsvImport.Title = "Import CSV File";
			// 
			// dgvcCg_Ctr
			// 
			this.dgvcCg_Ctr.DataPropertyName = "Cg_Ctr";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle7.Format = "N0";
			dataGridViewCellStyle7.NullValue = null;
			this.dgvcCg_Ctr.DefaultCellStyle = dataGridViewCellStyle7;
			this.dgvcCg_Ctr.Frozen = true;
			this.dgvcCg_Ctr.HeaderText = "Srl.#";
			this.dgvcCg_Ctr.MaxInputLength = 5;
			this.dgvcCg_Ctr.Name = "dgvcCg_Ctr";
			this.dgvcCg_Ctr.ReadOnly = true;
			this.dgvcCg_Ctr.Width = 40;
			// 
			// dgvcCg_Name
			// 
			this.dgvcCg_Name.DataPropertyName = "Cg_Name";
			this.dgvcCg_Name.Frozen = true;
			this.dgvcCg_Name.HeaderText = "Asset Name";
			this.dgvcCg_Name.Name = "dgvcCg_Name";
			this.dgvcCg_Name.Width = 200;
			// 
			// dgvcQty
			// 
			this.dgvcQty.DataPropertyName = "Qty";
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle9.Format = "N2";
			dataGridViewCellStyle9.NullValue = null;
			this.dgvcQty.DefaultCellStyle = dataGridViewCellStyle9;
			this.dgvcQty.HeaderText = "Quantity";
			this.dgvcQty.Name = "dgvcQty";
			this.dgvcQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgvcQty.Width = 70;
			// 
			// dgvcSale_Rate
			// 
			this.dgvcSale_Rate.DataPropertyName = "Sale_Rate";
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle11.Format = "N2";
			dataGridViewCellStyle11.NullValue = null;
			this.dgvcSale_Rate.DefaultCellStyle = dataGridViewCellStyle11;
			this.dgvcSale_Rate.HeaderText = "Sale Rate";
			this.dgvcSale_Rate.MaxInputLength = 15;
			this.dgvcSale_Rate.Name = "dgvcSale_Rate";
			this.dgvcSale_Rate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvcSale_Value
			// 
			this.dgvcSale_Value.DataPropertyName = "Sale_Value";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle13.Format = "N0";
			dataGridViewCellStyle13.NullValue = null;
			this.dgvcSale_Value.DefaultCellStyle = dataGridViewCellStyle13;
			this.dgvcSale_Value.HeaderText = "Sale Value";
			this.dgvcSale_Value.MaxInputLength = 15;
			this.dgvcSale_Value.Name = "dgvcSale_Value";
			this.dgvcSale_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvcSale_Date
			// 
			this.dgvcSale_Date.DataPropertyName = "Sale_Date_Str";
			dataGridViewCellStyle15.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle15.NullValue = null;
			this.dgvcSale_Date.DefaultCellStyle = dataGridViewCellStyle15;
			this.dgvcSale_Date.HeaderText = "Sale Date";
			this.dgvcSale_Date.Name = "dgvcSale_Date";
			// 
			// dgvcCost_Rate
			// 
			this.dgvcCost_Rate.DataPropertyName = "Cost_Rate";
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle17.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle17.Format = "N2";
			dataGridViewCellStyle17.NullValue = null;
			this.dgvcCost_Rate.DefaultCellStyle = dataGridViewCellStyle17;
			this.dgvcCost_Rate.HeaderText = "Cost Rate";
			this.dgvcCost_Rate.MaxInputLength = 15;
			this.dgvcCost_Rate.Name = "dgvcCost_Rate";
			this.dgvcCost_Rate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvcCost_Value
			// 
			this.dgvcCost_Value.DataPropertyName = "Cost_Value";
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle19.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle19.Format = "N0";
			dataGridViewCellStyle19.NullValue = null;
			this.dgvcCost_Value.DefaultCellStyle = dataGridViewCellStyle19;
			this.dgvcCost_Value.HeaderText = "Cost Value";
			this.dgvcCost_Value.MaxInputLength = 15;
			this.dgvcCost_Value.Name = "dgvcCost_Value";
			this.dgvcCost_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvcCost_Date
			// 
			this.dgvcCost_Date.DataPropertyName = "Cost_Date_Str";
			dataGridViewCellStyle21.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle21.Format = "d";
			dataGridViewCellStyle21.NullValue = null;
			this.dgvcCost_Date.DefaultCellStyle = dataGridViewCellStyle21;
			this.dgvcCost_Date.HeaderText = "Cost Date";
			this.dgvcCost_Date.Name = "dgvcCost_Date";
			// 
			// dgvcCost_Year
			// 
			this.dgvcCost_Year.DataPropertyName = "Cost_Year";
			dataGridViewCellStyle23.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle23.Format = "#";
			dataGridViewCellStyle23.NullValue = null;
			this.dgvcCost_Year.DefaultCellStyle = dataGridViewCellStyle23;
			this.dgvcCost_Year.HeaderText = "Cost Year";
			this.dgvcCost_Year.MaxInputLength = 4;
			this.dgvcCost_Year.Name = "dgvcCost_Year";
			this.dgvcCost_Year.ToolTipText = "Cost Year is to be Fed in,  Only if  COST DATE  is not Available . . .";
			// 
			// dgvcCg_Net
			// 
			this.dgvcCg_Net.DataPropertyName = "Cg_Net";
			dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle24.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle24.Format = "N0";
			dataGridViewCellStyle24.NullValue = null;
			this.dgvcCg_Net.DefaultCellStyle = dataGridViewCellStyle24;
			this.dgvcCg_Net.HeaderText = "Net Gain";
			this.dgvcCg_Net.MaxInputLength = 15;
			this.dgvcCg_Net.Name = "dgvcCg_Net";
			this.dgvcCg_Net.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgvcCg_Net.ToolTipText = "Feed NET GAIN only if Details of Sale & Cost are not Available . . .";
			// 
			// dgvcBtnInvdlExp
			// 
			this.dgvcBtnInvdlExp.HeaderText = "Expenses";
			this.dgvcBtnInvdlExp.Name = "dgvcBtnInvdlExp";
			this.dgvcBtnInvdlExp.Text = "Feed";
			this.dgvcBtnInvdlExp.ToolTipText = "Click here to Feed Individual Expenses  . . .";
			this.dgvcBtnInvdlExp.UseColumnTextForButtonValue = true;
			this.dgvcBtnInvdlExp.Width = 70;
			// 
			// FrmAnxBpSpecI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(779, 434);
			this.Controls.Add(this.btnFaImport);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.lbxParticMst);
			this.Controls.Add(this.btnReport);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(787, 468);
			this.Name = "FrmAnxBpSpecI";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Speculation  Income  Entries";
			this.Shown += new System.EventHandler(this.ShownFrmAnxSi);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
			this.tpCgMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvCgMain)).EndInit();
			this.tpAnxNote.ResumeLayout(false);
			this.tpAnxNote.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tpComnExp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvComnExp)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
