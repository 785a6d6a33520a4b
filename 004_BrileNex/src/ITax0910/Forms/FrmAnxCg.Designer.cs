namespace BrileNex.ITax0910.Forms
{
    partial class FrmAnxCg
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnImportCsv = new System.Windows.Forms.Button();
            this.tpCgMain = new System.Windows.Forms.TabPage();
            this.btnTracer = new System.Windows.Forms.Button();
            this.lblCgMain = new System.Windows.Forms.Label();
            this.dgvCgMain = new System.Windows.Forms.DataGridView();
            this.dgvcCg_Ctr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCg_Module = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcCg_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCg_Spd = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcLstd_Yn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcStt_Pd_Yn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSale_Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSale_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSale_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCost_Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCost_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCost_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCost_Year = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCg_Net = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCost_Imprvmnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDiv_Strpd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBtnInvdlExp = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgvcBtnDedn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnFaImport = new System.Windows.Forms.Button();
            this.tpAnxNote = new System.Windows.Forms.TabPage();
            this.lblAnxNoteModule = new System.Windows.Forms.Label();
            this.cmbAnxNoteModule = new System.Windows.Forms.ComboBox();
            this.btnAnnexList = new System.Windows.Forms.Button();
            this.lblAnnexList = new System.Windows.Forms.Label();
            this.lbxAnnexList = new System.Windows.Forms.ListBox();
            this.tbAnx_Note = new System.Windows.Forms.TextBox();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpComnExp = new System.Windows.Forms.TabPage();
            this.dgvComnExp = new System.Windows.Forms.DataGridView();
            this.dgvcComn_CgModule = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcComn_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcComn_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblComnExp = new System.Windows.Forms.Label();
            this.tpDmdGain = new System.Windows.Forms.TabPage();
            this.lblDmdGainLT = new System.Windows.Forms.Label();
            this.dgvDmdGainLT = new System.Windows.Forms.DataGridView();
            this.dgvcLtCg_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLtCg_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDmdGainST = new System.Windows.Forms.Label();
            this.dgvDmdGainST = new System.Windows.Forms.DataGridView();
            this.dgvcStCg_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcStCg_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ofdCsvImport = new System.Windows.Forms.OpenFileDialog();
            this.cbxSort = new System.Windows.Forms.CheckBox();
            this.tpCgMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCgMain)).BeginInit();
            this.tpAnxNote.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpComnExp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComnExp)).BeginInit();
            this.tpDmdGain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDmdGainLT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDmdGainST)).BeginInit();
            this.SuspendLayout();
            // 
            // btnImportCsv
            // 
            this.btnImportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportCsv.Location = new System.Drawing.Point(8, 331);
            this.btnImportCsv.Name = "btnImportCsv";
            this.btnImportCsv.Size = new System.Drawing.Size(120, 26);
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
            this.tpCgMain.Size = new System.Drawing.Size(765, 362);
            this.tpCgMain.TabIndex = 0;
            this.tpCgMain.Text = "Capital Gains";
            this.tpCgMain.ToolTipText = "Details of Shares, Properties, Debentures etc.";
            this.tpCgMain.UseVisualStyleBackColor = true;
            // 
            // btnTracer
            // 
            this.btnTracer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTracer.Location = new System.Drawing.Point(637, 331);
            this.btnTracer.Name = "btnTracer";
            this.btnTracer.Size = new System.Drawing.Size(120, 26);
            this.btnTracer.TabIndex = 6;
            this.btnTracer.Text = "Error  Tracer";
            this.btnTracer.Click += new System.EventHandler(this.ClickBtnTracer);
            // 
            // lblCgMain
            // 
            this.lblCgMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCgMain.BackColor = System.Drawing.Color.Tan;
            this.lblCgMain.Location = new System.Drawing.Point(8, 5);
            this.lblCgMain.Name = "lblCgMain";
            this.lblCgMain.Size = new System.Drawing.Size(750, 15);
            this.lblCgMain.TabIndex = 4;
            this.lblCgMain.Text = "Details  of  All  Capital  Assets";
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
            this.dgvcCg_Module,
            this.dgvcCg_Name,
            this.dgvcCg_Spd,
            this.dgvcLstd_Yn,
            this.dgvcStt_Pd_Yn,
            this.dgvcQty,
            this.dgvcSale_Rate,
            this.dgvcSale_Value,
            this.dgvcSale_Date,
            this.dgvcCost_Rate,
            this.dgvcCost_Value,
            this.dgvcCost_Date,
            this.dgvcCost_Year,
            this.dgvcCg_Net,
            this.dgvcCost_Imprvmnt,
            this.dgvcDiv_Strpd,
            this.dgvcBtnInvdlExp,
            this.dgvcBtnDedn});
            this.dgvCgMain.Location = new System.Drawing.Point(9, 21);
            this.dgvCgMain.Name = "dgvCgMain";
            this.dgvCgMain.RowHeadersWidth = 25;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.NullValue = null;
            this.dgvCgMain.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCgMain.RowTemplate.Height = 18;
            this.dgvCgMain.Size = new System.Drawing.Size(748, 306);
            this.dgvCgMain.TabIndex = 3;
            this.dgvCgMain.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvCgMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCgMain_KeyDown);
            this.dgvCgMain.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.RwVldtgDgvCgMain);
            this.dgvCgMain.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvColHdrClick);
            this.dgvCgMain.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgvCgMain);
            this.dgvCgMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVldtgDgvCgMain);
            this.dgvCgMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CvcDgvCgMn);
            this.dgvCgMain.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvCgMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.EcsDgvCgMn);
            this.dgvCgMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CccDgvCgMain);
            // 
            // dgvcCg_Ctr
            // 
            this.dgvcCg_Ctr.DataPropertyName = "Cg_Ctr";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.dgvcCg_Ctr.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcCg_Ctr.Frozen = true;
            this.dgvcCg_Ctr.HeaderText = "Srl.#";
            this.dgvcCg_Ctr.MaxInputLength = 5;
            this.dgvcCg_Ctr.Name = "dgvcCg_Ctr";
            this.dgvcCg_Ctr.ReadOnly = true;
            this.dgvcCg_Ctr.Width = 40;
            // 
            // dgvcCg_Module
            // 
            this.dgvcCg_Module.DataPropertyName = "Cg_Module";
            this.dgvcCg_Module.DisplayStyleForCurrentCellOnly = true;
            this.dgvcCg_Module.DropDownWidth = 100;
            this.dgvcCg_Module.Frozen = true;
            this.dgvcCg_Module.HeaderText = "Module";
            this.dgvcCg_Module.Name = "dgvcCg_Module";
            this.dgvcCg_Module.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcCg_Module.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvcCg_Module.ToolTipText = "Select whether the Asset is Short Term / Long Term / Exempt . . .";
            this.dgvcCg_Module.Width = 90;
            // 
            // dgvcCg_Name
            // 
            this.dgvcCg_Name.DataPropertyName = "Cg_Name";
            this.dgvcCg_Name.Frozen = true;
            this.dgvcCg_Name.HeaderText = "Asset Name";
            this.dgvcCg_Name.Name = "dgvcCg_Name";
            this.dgvcCg_Name.Width = 200;
            // 
            // dgvcCg_Spd
            // 
            this.dgvcCg_Spd.DataPropertyName = "Cg_Spd";
            this.dgvcCg_Spd.DisplayStyleForCurrentCellOnly = true;
            this.dgvcCg_Spd.HeaderText = "Type";
            this.dgvcCg_Spd.Name = "dgvcCg_Spd";
            this.dgvcCg_Spd.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcCg_Spd.ToolTipText = "Specify whether the Asset is Property / Share / Debenture etc.  . . .";
            this.dgvcCg_Spd.Width = 90;
            // 
            // dgvcLstd_Yn
            // 
            this.dgvcLstd_Yn.DataPropertyName = "Lstd_Yn";
            this.dgvcLstd_Yn.DisplayStyleForCurrentCellOnly = true;
            this.dgvcLstd_Yn.HeaderText = "Listed";
            this.dgvcLstd_Yn.Name = "dgvcLstd_Yn";
            this.dgvcLstd_Yn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcLstd_Yn.Width = 50;
            // 
            // dgvcStt_Pd_Yn
            // 
            this.dgvcStt_Pd_Yn.DataPropertyName = "Stt_Pd_Yn";
            this.dgvcStt_Pd_Yn.DisplayStyleForCurrentCellOnly = true;
            this.dgvcStt_Pd_Yn.HeaderText = "STT.Pd";
            this.dgvcStt_Pd_Yn.Name = "dgvcStt_Pd_Yn";
            this.dgvcStt_Pd_Yn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcStt_Pd_Yn.Width = 55;
            // 
            // dgvcQty
            // 
            this.dgvcQty.DataPropertyName = "Qty";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.dgvcQty.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcQty.HeaderText = "Quantity";
            this.dgvcQty.Name = "dgvcQty";
            this.dgvcQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvcQty.Width = 70;
            // 
            // dgvcSale_Rate
            // 
            this.dgvcSale_Rate.DataPropertyName = "Sale_Rate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.dgvcSale_Rate.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvcSale_Rate.HeaderText = "Sale Rate";
            this.dgvcSale_Rate.MaxInputLength = 15;
            this.dgvcSale_Rate.Name = "dgvcSale_Rate";
            this.dgvcSale_Rate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvcSale_Value
            // 
            this.dgvcSale_Value.DataPropertyName = "Sale_Value";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.dgvcSale_Value.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvcSale_Value.HeaderText = "Sale Value";
            this.dgvcSale_Value.MaxInputLength = 15;
            this.dgvcSale_Value.Name = "dgvcSale_Value";
            this.dgvcSale_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvcSale_Date
            // 
            this.dgvcSale_Date.DataPropertyName = "Sale_Date_Str";
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.Format = "d";
            dataGridViewCellStyle6.NullValue = "dd/mm/yyyy";
            this.dgvcSale_Date.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvcSale_Date.HeaderText = "Sale Date";
            this.dgvcSale_Date.Name = "dgvcSale_Date";
            // 
            // dgvcCost_Rate
            // 
            this.dgvcCost_Rate.DataPropertyName = "Cost_Rate";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.dgvcCost_Rate.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvcCost_Rate.HeaderText = "Cost Rate";
            this.dgvcCost_Rate.MaxInputLength = 15;
            this.dgvcCost_Rate.Name = "dgvcCost_Rate";
            this.dgvcCost_Rate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvcCost_Value
            // 
            this.dgvcCost_Value.DataPropertyName = "Cost_Value";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            this.dgvcCost_Value.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvcCost_Value.HeaderText = "Cost Value";
            this.dgvcCost_Value.MaxInputLength = 15;
            this.dgvcCost_Value.Name = "dgvcCost_Value";
            this.dgvcCost_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvcCost_Date
            // 
            this.dgvcCost_Date.DataPropertyName = "Cost_Date_Str";
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.Format = "d";
            dataGridViewCellStyle9.NullValue = null;
            this.dgvcCost_Date.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvcCost_Date.HeaderText = "Cost Date";
            this.dgvcCost_Date.Name = "dgvcCost_Date";
            // 
            // dgvcCost_Year
            // 
            this.dgvcCost_Year.DataPropertyName = "Cost_Year";
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.Format = "#";
            dataGridViewCellStyle10.NullValue = null;
            this.dgvcCost_Year.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvcCost_Year.HeaderText = "Cost Year";
            this.dgvcCost_Year.MaxInputLength = 4;
            this.dgvcCost_Year.Name = "dgvcCost_Year";
            this.dgvcCost_Year.ToolTipText = "Cost Year is to be Fed only if Cost Date is not Available . . .  (Eg : 1995, 200" +
                "0, 2004 etc.) ie. only the Year";
            // 
            // dgvcCg_Net
            // 
            this.dgvcCg_Net.DataPropertyName = "Cg_Net";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.Format = "N0";
            dataGridViewCellStyle11.NullValue = null;
            this.dgvcCg_Net.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvcCg_Net.HeaderText = "Net Gain";
            this.dgvcCg_Net.MaxInputLength = 15;
            this.dgvcCg_Net.Name = "dgvcCg_Net";
            this.dgvcCg_Net.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvcCg_Net.ToolTipText = "Feed NET GAIN only if Details of Sale & Cost are not Available . . .";
            // 
            // dgvcCost_Imprvmnt
            // 
            this.dgvcCost_Imprvmnt.DataPropertyName = "Cost_Imprvmnt";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.Format = "N0";
            this.dgvcCost_Imprvmnt.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvcCost_Imprvmnt.HeaderText = "Cost of Imprvmnt.";
            this.dgvcCost_Imprvmnt.Name = "dgvcCost_Imprvmnt";
            // 
            // dgvcDiv_Strpd
            // 
            this.dgvcDiv_Strpd.DataPropertyName = "Div_Strpd";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.Format = "N0";
            dataGridViewCellStyle13.NullValue = null;
            this.dgvcDiv_Strpd.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgvcDiv_Strpd.HeaderText = "Div.Strpd.Amt.";
            this.dgvcDiv_Strpd.MaxInputLength = 15;
            this.dgvcDiv_Strpd.Name = "dgvcDiv_Strpd";
            this.dgvcDiv_Strpd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvcDiv_Strpd.ToolTipText = "Any Amount from Dividend stripped in case of a Short Term Entry . . .";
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
            // dgvcBtnDedn
            // 
            this.dgvcBtnDedn.HeaderText = "Deductions";
            this.dgvcBtnDedn.Name = "dgvcBtnDedn";
            this.dgvcBtnDedn.Text = "Feed";
            this.dgvcBtnDedn.ToolTipText = "Click here to Feed Deductions  for LT & ST . . .";
            this.dgvcBtnDedn.UseColumnTextForButtonValue = true;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(493, 396);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 34);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.ClickBtnClear);
            // 
            // btnFaImport
            // 
            this.btnFaImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFaImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFaImport.Location = new System.Drawing.Point(11, 399);
            this.btnFaImport.Name = "btnFaImport";
            this.btnFaImport.Size = new System.Drawing.Size(120, 30);
            this.btnFaImport.TabIndex = 8;
            this.btnFaImport.Text = "FA Import";
            this.btnFaImport.Click += new System.EventHandler(this.ClickBtnFaImport);
            // 
            // tpAnxNote
            // 
            this.tpAnxNote.Controls.Add(this.lblAnxNoteModule);
            this.tpAnxNote.Controls.Add(this.cmbAnxNoteModule);
            this.tpAnxNote.Controls.Add(this.btnAnnexList);
            this.tpAnxNote.Controls.Add(this.lblAnnexList);
            this.tpAnxNote.Controls.Add(this.lbxAnnexList);
            this.tpAnxNote.Controls.Add(this.tbAnx_Note);
            this.tpAnxNote.Location = new System.Drawing.Point(4, 25);
            this.tpAnxNote.Margin = new System.Windows.Forms.Padding(1);
            this.tpAnxNote.Name = "tpAnxNote";
            this.tpAnxNote.Size = new System.Drawing.Size(765, 362);
            this.tpAnxNote.TabIndex = 2;
            this.tpAnxNote.Text = "Annexure Notes";
            this.tpAnxNote.ToolTipText = "All the Notes FED here will be printed below the Annexure";
            this.tpAnxNote.UseVisualStyleBackColor = true;
            // 
            // lblAnxNoteModule
            // 
            this.lblAnxNoteModule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAnxNoteModule.BackColor = System.Drawing.Color.Tan;
            this.lblAnxNoteModule.Location = new System.Drawing.Point(9, 342);
            this.lblAnxNoteModule.Name = "lblAnxNoteModule";
            this.lblAnxNoteModule.Size = new System.Drawing.Size(99, 17);
            this.lblAnxNoteModule.TabIndex = 6;
            this.lblAnxNoteModule.Text = "Select Module";
            this.lblAnxNoteModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAnxNoteModule
            // 
            this.cmbAnxNoteModule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbAnxNoteModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnxNoteModule.FormattingEnabled = true;
            this.cmbAnxNoteModule.Location = new System.Drawing.Point(110, 340);
            this.cmbAnxNoteModule.Name = "cmbAnxNoteModule";
            this.cmbAnxNoteModule.Size = new System.Drawing.Size(171, 21);
            this.cmbAnxNoteModule.TabIndex = 5;
            // 
            // btnAnnexList
            // 
            this.btnAnnexList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnnexList.Location = new System.Drawing.Point(645, 328);
            this.btnAnnexList.Name = "btnAnnexList";
            this.btnAnnexList.Size = new System.Drawing.Size(112, 34);
            this.btnAnnexList.TabIndex = 4;
            this.btnAnnexList.Text = "Select  Anex  Notes ";
            this.btnAnnexList.Click += new System.EventHandler(this.ClickBtnAnnexList);
            // 
            // lblAnnexList
            // 
            this.lblAnnexList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnnexList.BackColor = System.Drawing.Color.Silver;
            this.lblAnnexList.Location = new System.Drawing.Point(380, 7);
            this.lblAnnexList.Name = "lblAnnexList";
            this.lblAnnexList.Size = new System.Drawing.Size(234, 16);
            this.lblAnnexList.TabIndex = 2;
            this.lblAnnexList.Text = "A n n e x u r e     N o t e s     L i s t ";
            this.lblAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnnexList.Visible = false;
            // 
            // lbxAnnexList
            // 
            this.lbxAnnexList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxAnnexList.BackColor = System.Drawing.Color.Silver;
            this.lbxAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbxAnnexList.HorizontalScrollbar = true;
            this.lbxAnnexList.Location = new System.Drawing.Point(177, 23);
            this.lbxAnnexList.Name = "lbxAnnexList";
            this.lbxAnnexList.Size = new System.Drawing.Size(580, 303);
            this.lbxAnnexList.TabIndex = 0;
            this.lbxAnnexList.Visible = false;
            this.lbxAnnexList.DoubleClick += new System.EventHandler(this.DblClickLbxAnnexList);
            // 
            // tbAnx_Note
            // 
            this.tbAnx_Note.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAnx_Note.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAnx_Note.Location = new System.Drawing.Point(9, 8);
            this.tbAnx_Note.Multiline = true;
            this.tbAnx_Note.Name = "tbAnx_Note";
            this.tbAnx_Note.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbAnx_Note.Size = new System.Drawing.Size(605, 328);
            this.tbAnx_Note.TabIndex = 1;
            this.tbAnx_Note.Enter += new System.EventHandler(this.EnterTbAnnexNotes);
            // 
            // btnReport
            // 
            this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReport.Location = new System.Drawing.Point(689, 396);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(75, 34);
            this.btnReport.TabIndex = 4;
            this.btnReport.Text = "Report";
            this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(592, 396);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 34);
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
            this.tabControl.Size = new System.Drawing.Size(773, 391);
            this.tabControl.Controls.Add(this.tpCgMain);
            this.tabControl.Controls.Add(this.tpComnExp);
            this.tabControl.Controls.Add(this.tpDmdGain);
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
            this.tpComnExp.Size = new System.Drawing.Size(765, 362);
            this.tpComnExp.TabIndex = 1;
            this.tpComnExp.Text = "Common Expenses";
            this.tpComnExp.ToolTipText = "All Expenses to be deducted from the Total Gains";
            this.tpComnExp.UseVisualStyleBackColor = true;
            // 
            // dgvComnExp
            // 
            this.dgvComnExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.dgvComnExp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvComnExp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcComn_CgModule,
            this.dgvcComn_Desc,
            this.dgvcComn_Amt});
            this.dgvComnExp.Location = new System.Drawing.Point(106, 41);
            this.dgvComnExp.Name = "dgvComnExp";
            this.dgvComnExp.RowHeadersWidth = 25;
            this.dgvComnExp.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvComnExp.Size = new System.Drawing.Size(558, 193);
            this.dgvComnExp.TabIndex = 6;
            this.dgvComnExp.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvComnExp.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcComn_CgModule
            // 
            this.dgvcComn_CgModule.DataPropertyName = "Cg_Module";
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvcComn_CgModule.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvcComn_CgModule.HeaderText = "Module";
            this.dgvcComn_CgModule.Name = "dgvcComn_CgModule";
            this.dgvcComn_CgModule.Width = 120;
            // 
            // dgvcComn_Desc
            // 
            this.dgvcComn_Desc.DataPropertyName = "Cg_Desc";
            this.dgvcComn_Desc.HeaderText = "P a r t i c u l a r s";
            this.dgvcComn_Desc.MaxInputLength = 50;
            this.dgvcComn_Desc.Name = "dgvcComn_Desc";
            this.dgvcComn_Desc.Width = 320;
            // 
            // dgvcComn_Amt
            // 
            this.dgvcComn_Amt.DataPropertyName = "Cg_Amt";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.Format = "N0";
            dataGridViewCellStyle15.NullValue = null;
            this.dgvcComn_Amt.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvcComn_Amt.HeaderText = "Amount";
            this.dgvcComn_Amt.MaxInputLength = 15;
            this.dgvcComn_Amt.Name = "dgvcComn_Amt";
            this.dgvcComn_Amt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvcComn_Amt.Width = 90;
            // 
            // lblComnExp
            // 
            this.lblComnExp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblComnExp.BackColor = System.Drawing.Color.Tan;
            this.lblComnExp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblComnExp.Location = new System.Drawing.Point(106, 24);
            this.lblComnExp.Name = "lblComnExp";
            this.lblComnExp.Size = new System.Drawing.Size(558, 16);
            this.lblComnExp.TabIndex = 2;
            this.lblComnExp.Text = "Common  Expenses";
            this.lblComnExp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpDmdGain
            // 
            this.tpDmdGain.Controls.Add(this.lblDmdGainLT);
            this.tpDmdGain.Controls.Add(this.dgvDmdGainLT);
            this.tpDmdGain.Controls.Add(this.lblDmdGainST);
            this.tpDmdGain.Controls.Add(this.dgvDmdGainST);
            this.tpDmdGain.Location = new System.Drawing.Point(4, 25);
            this.tpDmdGain.Name = "tpDmdGain";
            this.tpDmdGain.Size = new System.Drawing.Size(765, 362);
            this.tpDmdGain.TabIndex = 3;
            this.tpDmdGain.Text = "Deemed Gains";
            this.tpDmdGain.ToolTipText = "Amount Deemed to be Capital Gains u/s 50B/54D/54EC/54ED/54G/54GA . . .";
            this.tpDmdGain.UseVisualStyleBackColor = true;
            // 
            // lblDmdGainLT
            // 
            this.lblDmdGainLT.BackColor = System.Drawing.Color.Tan;
            this.lblDmdGainLT.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDmdGainLT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDmdGainLT.Location = new System.Drawing.Point(388, 65);
            this.lblDmdGainLT.Name = "lblDmdGainLT";
            this.lblDmdGainLT.Size = new System.Drawing.Size(359, 16);
            this.lblDmdGainLT.TabIndex = 22;
            this.lblDmdGainLT.Text = "Long  Term  Deemed  Gains";
            this.lblDmdGainLT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvDmdGainLT
            // 
            this.dgvDmdGainLT.AllowUserToAddRows = false;
            this.dgvDmdGainLT.AllowUserToDeleteRows = false;
            this.dgvDmdGainLT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDmdGainLT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcLtCg_Desc,
            this.dgvcLtCg_Amt});
            this.dgvDmdGainLT.Location = new System.Drawing.Point(388, 83);
            this.dgvDmdGainLT.Name = "dgvDmdGainLT";
            this.dgvDmdGainLT.RowHeadersWidth = 25;
            this.dgvDmdGainLT.Size = new System.Drawing.Size(359, 223);
            this.dgvDmdGainLT.TabIndex = 21;
            this.dgvDmdGainLT.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcLtCg_Desc
            // 
            this.dgvcLtCg_Desc.DataPropertyName = "Cg_Desc";
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvcLtCg_Desc.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgvcLtCg_Desc.HeaderText = "P a r t i c u l a r s";
            this.dgvcLtCg_Desc.MaxInputLength = 40;
            this.dgvcLtCg_Desc.Name = "dgvcLtCg_Desc";
            this.dgvcLtCg_Desc.ReadOnly = true;
            this.dgvcLtCg_Desc.Width = 230;
            // 
            // dgvcLtCg_Amt
            // 
            this.dgvcLtCg_Amt.DataPropertyName = "Cg_Amt";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.Format = "N0";
            this.dgvcLtCg_Amt.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgvcLtCg_Amt.HeaderText = "A m o u n t";
            this.dgvcLtCg_Amt.MaxInputLength = 12;
            this.dgvcLtCg_Amt.Name = "dgvcLtCg_Amt";
            // 
            // lblDmdGainST
            // 
            this.lblDmdGainST.BackColor = System.Drawing.Color.Tan;
            this.lblDmdGainST.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDmdGainST.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDmdGainST.Location = new System.Drawing.Point(13, 65);
            this.lblDmdGainST.Name = "lblDmdGainST";
            this.lblDmdGainST.Size = new System.Drawing.Size(359, 16);
            this.lblDmdGainST.TabIndex = 18;
            this.lblDmdGainST.Text = "Short  Term  Deemed  Gains";
            this.lblDmdGainST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvDmdGainST
            // 
            this.dgvDmdGainST.AllowUserToAddRows = false;
            this.dgvDmdGainST.AllowUserToDeleteRows = false;
            this.dgvDmdGainST.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDmdGainST.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcStCg_Desc,
            this.dgvcStCg_Amt});
            this.dgvDmdGainST.Location = new System.Drawing.Point(13, 83);
            this.dgvDmdGainST.Name = "dgvDmdGainST";
            this.dgvDmdGainST.RowHeadersWidth = 25;
            this.dgvDmdGainST.Size = new System.Drawing.Size(359, 223);
            this.dgvDmdGainST.TabIndex = 17;
            this.dgvDmdGainST.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcStCg_Desc
            // 
            this.dgvcStCg_Desc.DataPropertyName = "Cg_Desc";
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvcStCg_Desc.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgvcStCg_Desc.HeaderText = "P a r t i c u l a r s";
            this.dgvcStCg_Desc.MaxInputLength = 40;
            this.dgvcStCg_Desc.Name = "dgvcStCg_Desc";
            this.dgvcStCg_Desc.ReadOnly = true;
            this.dgvcStCg_Desc.Width = 230;
            // 
            // dgvcStCg_Amt
            // 
            this.dgvcStCg_Amt.DataPropertyName = "Cg_Amt";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.Format = "N0";
            this.dgvcStCg_Amt.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgvcStCg_Amt.HeaderText = "A m o u n t";
            this.dgvcStCg_Amt.MaxInputLength = 12;
            this.dgvcStCg_Amt.Name = "dgvcStCg_Amt";
            // 
            // ofdCsvImport
            // 
            this.ofdCsvImport.Filter = "CSV Files|*.csv";
            this.ofdCsvImport.Title = "Select  \'.csv\'  File to be Imported . . .";
            // 
            // cbxSort
            // 
            this.cbxSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSort.BackColor = System.Drawing.SystemColors.Info;
            this.cbxSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbxSort.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSort.Location = new System.Drawing.Point(326, 406);
            this.cbxSort.Name = "cbxSort";
            this.cbxSort.Size = new System.Drawing.Size(154, 17);
            this.cbxSort.TabIndex = 9;
            this.cbxSort.Text = "Sort  Alphabetically";
            this.cbxSort.UseVisualStyleBackColor = false;
            // 
            // FrmAnxCg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.cbxSort);
            this.Controls.Add(this.btnFaImport);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnReport);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmAnxCg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Capital  Gain  Entries    [ Short Term / Long Term / Exempt Income ]";
            this.Shown += new System.EventHandler(this.ShownFrmAnxCg);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.tpCgMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCgMain)).EndInit();
            this.tpAnxNote.ResumeLayout(false);
            this.tpAnxNote.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tpComnExp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvComnExp)).EndInit();
            this.tpDmdGain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDmdGainLT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDmdGainST)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblAnnexList;
        private System.Windows.Forms.TabPage tpComnExp;
        private System.Windows.Forms.ListBox lbxAnnexList;
        private System.Windows.Forms.Button btnTracer;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Button btnAnnexList;
        private System.Windows.Forms.TextBox tbAnx_Note;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.TabPage tpAnxNote;
        private System.Windows.Forms.Button btnFaImport;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TabPage tpCgMain;
        private System.Windows.Forms.Button btnImportCsv;
        private System.Windows.Forms.Label lblComnExp;
        private System.Windows.Forms.DataGridView dgvCgMain;
        private System.Windows.Forms.Label lblCgMain;
        private System.Windows.Forms.DataGridView dgvComnExp;
        private System.Windows.Forms.ComboBox cmbAnxNoteModule;
        private System.Windows.Forms.Label lblAnxNoteModule;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcComn_CgModule;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcComn_Desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcComn_Amt;
        private System.Windows.Forms.OpenFileDialog ofdCsvImport;
        private System.Windows.Forms.TabPage tpDmdGain;
        private System.Windows.Forms.Label lblDmdGainST;
        private System.Windows.Forms.DataGridView dgvDmdGainST;
        private System.Windows.Forms.Label lblDmdGainLT;
        private System.Windows.Forms.DataGridView dgvDmdGainLT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLtCg_Desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLtCg_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcStCg_Desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcStCg_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCg_Ctr;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcCg_Module;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCg_Name;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcCg_Spd;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcLstd_Yn;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcStt_Pd_Yn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSale_Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSale_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSale_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCost_Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCost_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCost_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCost_Year;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCg_Net;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCost_Imprvmnt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDiv_Strpd;
        private System.Windows.Forms.DataGridViewButtonColumn dgvcBtnInvdlExp;
        private System.Windows.Forms.DataGridViewButtonColumn dgvcBtnDedn;
        private System.Windows.Forms.CheckBox cbxSort;

    }
}
