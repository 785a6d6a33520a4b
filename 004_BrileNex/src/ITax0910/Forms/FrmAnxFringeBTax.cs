/*
 * Provides a Windows Forms dialog for entering fringe benefit tax figures for one client and year:
 * quarterly amounts per item in one grid, miscellaneous values in a second grid, and return-filed
 * details bound through a FormBinding. Data loads when the form is first shown. Only after that
 * are change handlers attached, so any later edit marks the form dirty and enables Save. Saving
 * copies the rows that hold values into an FbtInfo and sends it to the ITax data manager,
 * attaching return details only when some return field is filled in. A CSV import overwrites the
 * quarterly amounts of matching rows, and closing with unsaved changes asks whether to save.
 */
namespace BrileNex.ITax0910.Forms {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;

	using BrileNex.Apps0910.Library;
	using BrileNex.Apps0910.Forms;
	using BrileNex.Apps0910.Data;
	using BrileNex.ITax0910.Data;

	using tattva2.forms;
	using tattva2.csv;


	internal class FrmAnxFringeBTax : Form {
		private TabControl tabControl;
		private TabPage tpFbt;
		private Label lblAdvTxCal;
		private DataGridView dgvFbt;
		private Button btnReport;
		private Button btnSave;
		private TabPage tpMisc;
		private Label lblMisc;
		private DataGridView dgvMisc;
		private TextBox tbDt_115WK_Str;
		private Label lblDt_115WK_Str;
		private Label lblFRet_Rcpt_No;
		private TextBox tbFRet_Rcpt_Dt_Str;
		private Label lblFRet_Rcpt_Dt_Str;
		private TextBox tbFRet_Rcpt_No;
		private Label lblFRet_Filed_Ward;
		private TextBox tbFRet_Filed_Ward;
		private GroupBox gbxRetDtls;
		private Label lblFRet_Sectn;
		private ComboBox cmbFRet_Sectn;

		private DataGridViewTextBoxColumn dgvcF_Desc;
		private DataGridViewTextBoxColumn dgvcF_PerCent;
		private DataGridViewTextBoxColumn dgvcF_TaxblAmt;
		private DataGridViewTextBoxColumn dgvcF_GrossAmt;
		private DataGridViewTextBoxColumn dgvcF_GrossQ2;
		private DataGridViewTextBoxColumn dgvcF_GrossQ3;
		private DataGridViewTextBoxColumn dgvcF_GrossQ4;
		private DataGridViewTextBoxColumn dgvcF_BSQ1;
		private DataGridViewTextBoxColumn dgvcF_BSQ2;
		private DataGridViewTextBoxColumn dgvcF_BSQ3;
		private DataGridViewTextBoxColumn dgvcF_BSQ4;
		private DataGridViewTextBoxColumn dgvcF_ReimbQ1;
		private DataGridViewTextBoxColumn dgvcF_ReimbQ2;
		private DataGridViewTextBoxColumn dgvcF_ReimbQ3;
		private DataGridViewTextBoxColumn dgvcF_ReimbQ4;
		private DataGridViewTextBoxColumn dgvcF_OHdQ1;
		private DataGridViewTextBoxColumn dgvcF_OHdQ2;
		private DataGridViewTextBoxColumn dgvcF_OHdQ3;
		private DataGridViewTextBoxColumn dgvcF_OHdQ4;
		private DataGridViewTextBoxColumn dgvcF_DedQ1;
		private DataGridViewTextBoxColumn dgvcF_DedQ2;
		private DataGridViewTextBoxColumn dgvcF_DedQ3;
		private DataGridViewTextBoxColumn dgvcF_DedQ4;
		private Button btnImportCsv;
		private OpenFileDialog ofdCsvImport;
		private DataGridViewTextBoxColumn dgvcMF_Desc;
		private DataGridViewTextBoxColumn dgvcMF_TaxblAmt;
		private TextBox tbDt_115WJ_Str;
		private Label lblDt_115WJ_Str;

		/// <summary>
		/// Set when RetrieveData fails; ShownFrmAnxFbt checks it after loading and closes the form.
		/// </summary>
		private bool mCloseThisForm = false;

		private System.ComponentModel.IContainer components = null;


		#region Constructor - InitializeComponent - CustomInitialize

		/// <summary>
		/// The year flag must be stored before CustomInitialize runs, because that method reads it
		/// to decide whether the Miscellaneous tab is kept.
		/// </summary>
		public FrmAnxFringeBTax( iClientInterface pClientInterface, int pYear_CN ) {
			mClientInterface = pClientInterface;
			mDataMngr = mClientInterface.ITax;
			mYear_CN = pYear_CN;

			InitializeComponent();
			CustomInitialize();
		}


		protected override void Dispose( bool disposing ) {
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Builds the layout. In the main grid, the description and taxable-amount columns are
		/// read-only, and the column named dgvcF_GrossAmt binds to F_GrossQ1. All three date boxes
		/// share the Enter, Leave and Validating handlers, and each starts with the placeholder
		/// text that the date validation ignores.
		/// </summary>
		private void InitializeComponent() {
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tpFbt = new System.Windows.Forms.TabPage();
			this.lblAdvTxCal = new System.Windows.Forms.Label();
			this.dgvFbt = new System.Windows.Forms.DataGridView();
			this.dgvcF_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_PerCent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_TaxblAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_GrossAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_GrossQ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_GrossQ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_GrossQ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_BSQ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_BSQ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_BSQ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_BSQ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_ReimbQ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_ReimbQ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_ReimbQ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_ReimbQ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_OHdQ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_OHdQ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_OHdQ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_OHdQ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_DedQ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_DedQ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_DedQ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcF_DedQ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tpMisc = new System.Windows.Forms.TabPage();
			this.tbDt_115WJ_Str = new System.Windows.Forms.TextBox();
			this.lblDt_115WJ_Str = new System.Windows.Forms.Label();
			this.gbxRetDtls = new System.Windows.Forms.GroupBox();
			this.cmbFRet_Sectn = new System.Windows.Forms.ComboBox();
			this.lblFRet_Sectn = new System.Windows.Forms.Label();
			this.tbFRet_Rcpt_No = new System.Windows.Forms.TextBox();
			this.tbFRet_Filed_Ward = new System.Windows.Forms.TextBox();
			this.lblFRet_Rcpt_No = new System.Windows.Forms.Label();
			this.lblFRet_Filed_Ward = new System.Windows.Forms.Label();
			this.tbFRet_Rcpt_Dt_Str = new System.Windows.Forms.TextBox();
			this.lblFRet_Rcpt_Dt_Str = new System.Windows.Forms.Label();
			this.tbDt_115WK_Str = new System.Windows.Forms.TextBox();
			this.lblDt_115WK_Str = new System.Windows.Forms.Label();
			this.dgvMisc = new System.Windows.Forms.DataGridView();
			this.dgvcMF_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcMF_TaxblAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblMisc = new System.Windows.Forms.Label();
			this.btnReport = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnImportCsv = new System.Windows.Forms.Button();
			this.ofdCsvImport = new System.Windows.Forms.OpenFileDialog();
			this.tabControl.SuspendLayout();
			this.tpFbt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvFbt)).BeginInit();
			this.tpMisc.SuspendLayout();
			this.gbxRetDtls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMisc)).BeginInit();
			this.SuspendLayout();
			//
			// tabControl
			//
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			this.tabControl.Controls.Add(this.tpFbt);
			this.tabControl.Controls.Add(this.tpMisc);
			this.tabControl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl.HotTrack = true;
			this.tabControl.Location = new System.Drawing.Point(3, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.ShowToolTips = true;
			this.tabControl.Size = new System.Drawing.Size(773, 395);
			this.tabControl.TabIndex = 1;
			this.tabControl.TabStop = false;
			//
			// tpFbt
			//
			this.tpFbt.Controls.Add(this.lblAdvTxCal);
			this.tpFbt.Controls.Add(this.dgvFbt);
			this.tpFbt.Location = new System.Drawing.Point(4, 25);
			this.tpFbt.Name = "tpFbt";
			this.tpFbt.Size = new System.Drawing.Size(765, 366);
			this.tpFbt.TabIndex = 0;
			this.tpFbt.Text = "Fbt Entries";
			this.tpFbt.ToolTipText = "Enter All Incomes for Calculating Advance Tax";
			this.tpFbt.UseVisualStyleBackColor = true;
			//
			// lblAdvTxCal
			//
			this.lblAdvTxCal.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.lblAdvTxCal.BackColor = System.Drawing.Color.Tan;
			this.lblAdvTxCal.Location = new System.Drawing.Point(8, 10);
			this.lblAdvTxCal.Name = "lblAdvTxCal";
			this.lblAdvTxCal.Size = new System.Drawing.Size(750, 16);
			this.lblAdvTxCal.TabIndex = 3;
			this.lblAdvTxCal.Text = "Items  For  Fringe  Benefit  Tax  Calculation";
			this.lblAdvTxCal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// dgvFbt
			//
			this.dgvFbt.AllowUserToAddRows = false;
			this.dgvFbt.AllowUserToDeleteRows = false;
			this.dgvFbt.AllowUserToResizeColumns = false;
			this.dgvFbt.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.dgvFbt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFbt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.dgvcF_Desc,
									this.dgvcF_PerCent,
									this.dgvcF_TaxblAmt,
									this.dgvcF_GrossAmt,
									this.dgvcF_GrossQ2,
									this.dgvcF_GrossQ3,
									this.dgvcF_GrossQ4,
									this.dgvcF_BSQ1,
									this.dgvcF_BSQ2,
									this.dgvcF_BSQ3,
									this.dgvcF_BSQ4,
									this.dgvcF_ReimbQ1,
									this.dgvcF_ReimbQ2,
									this.dgvcF_ReimbQ3,
									this.dgvcF_ReimbQ4,
									this.dgvcF_OHdQ1,
									this.dgvcF_OHdQ2,
									this.dgvcF_OHdQ3,
									this.dgvcF_OHdQ4,
									this.dgvcF_DedQ1,
									this.dgvcF_DedQ2,
									this.dgvcF_DedQ3,
									this.dgvcF_DedQ4});
			this.dgvFbt.Location = new System.Drawing.Point(8, 27);
			this.dgvFbt.Name = "dgvFbt";
			this.dgvFbt.RowHeadersVisible = false;
			this.dgvFbt.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			this.dgvFbt.RowTemplate.Height = 18;
			this.dgvFbt.Size = new System.Drawing.Size(749, 331);
			this.dgvFbt.TabIndex = 2;
			this.dgvFbt.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler( this.CllVldtdDgvFbt );
			this.dgvFbt.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler( this.DataErrDgv );
			//
			// dgvcF_Desc
			//
			this.dgvcF_Desc.DataPropertyName = "F_Desc";
			this.dgvcF_Desc.Frozen = true;
			this.dgvcF_Desc.HeaderText = "P a r t i c u l a r s";
			this.dgvcF_Desc.Name = "dgvcF_Desc";
			this.dgvcF_Desc.ReadOnly = true;
			this.dgvcF_Desc.Width = 275;
			//
			// dgvcF_PerCent
			//
			this.dgvcF_PerCent.DataPropertyName = "F_PerCent";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle1.Format = "N2";
			dataGridViewCellStyle1.NullValue = null;
			this.dgvcF_PerCent.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvcF_PerCent.Frozen = true;
			this.dgvcF_PerCent.HeaderText = "%\u00A0age";
			this.dgvcF_PerCent.MaxInputLength = 10;
			this.dgvcF_PerCent.Name = "dgvcF_PerCent";
			this.dgvcF_PerCent.Width = 50;
			//
			// dgvcF_TaxblAmt
			//
			this.dgvcF_TaxblAmt.DataPropertyName = "F_TaxblAmt";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle2.Format = "N0";
			dataGridViewCellStyle2.NullValue = null;
			this.dgvcF_TaxblAmt.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvcF_TaxblAmt.Frozen = true;
			this.dgvcF_TaxblAmt.HeaderText = "Taxable\u00A0Amt";
			this.dgvcF_TaxblAmt.MaxInputLength = 10;
			this.dgvcF_TaxblAmt.Name = "dgvcF_TaxblAmt";
			this.dgvcF_TaxblAmt.ReadOnly = true;
			//
			// dgvcF_GrossAmt
			//
			this.dgvcF_GrossAmt.DataPropertyName = "F_GrossQ1";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle3.Format = "N0";
			dataGridViewCellStyle3.NullValue = null;
			this.dgvcF_GrossAmt.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvcF_GrossAmt.HeaderText = "Q1\u00A0P\u00A0&\u00A0L";
			this.dgvcF_GrossAmt.MaxInputLength = 10;
			this.dgvcF_GrossAmt.Name = "dgvcF_GrossAmt";
			//
			// dgvcF_GrossQ2
			//
			this.dgvcF_GrossQ2.DataPropertyName = "F_GrossQ2";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle4.Format = "N0";
			this.dgvcF_GrossQ2.DefaultCellStyle = dataGridViewCellStyle4;
			this.dgvcF_GrossQ2.HeaderText = "Q2\u00A0P\u00A0&\u00A0L";
			this.dgvcF_GrossQ2.MaxInputLength = 10;
			this.dgvcF_GrossQ2.Name = "dgvcF_GrossQ2";
			//
			// dgvcF_GrossQ3
			//
			this.dgvcF_GrossQ3.DataPropertyName = "F_GrossQ3";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle5.Format = "N0";
			this.dgvcF_GrossQ3.DefaultCellStyle = dataGridViewCellStyle5;
			this.dgvcF_GrossQ3.HeaderText = "Q3\u00A0P\u00A0&\u00A0L";
			this.dgvcF_GrossQ3.MaxInputLength = 10;
			this.dgvcF_GrossQ3.Name = "dgvcF_GrossQ3";
			//
			// dgvcF_GrossQ4
			//
			this.dgvcF_GrossQ4.DataPropertyName = "F_GrossQ4";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle6.Format = "N0";
			this.dgvcF_GrossQ4.DefaultCellStyle = dataGridViewCellStyle6;
			this.dgvcF_GrossQ4.HeaderText = "Q4\u00A0P\u00A0&\u00A0L";
			this.dgvcF_GrossQ4.MaxInputLength = 10;
			this.dgvcF_GrossQ4.Name = "dgvcF_GrossQ4";
			//
			// dgvcF_BSQ1
			//
			this.dgvcF_BSQ1.DataPropertyName = "F_BSQ1";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle7.Format = "N0";
			this.dgvcF_BSQ1.DefaultCellStyle = dataGridViewCellStyle7;
			this.dgvcF_BSQ1.HeaderText = "Q1\u00A0B.Sheet";
			this.dgvcF_BSQ1.MaxInputLength = 10;
			this.dgvcF_BSQ1.Name = "dgvcF_BSQ1";
			//
			// dgvcF_BSQ2
			//
			this.dgvcF_BSQ2.DataPropertyName = "F_BSQ2";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle8.Format = "N0";
			this.dgvcF_BSQ2.DefaultCellStyle = dataGridViewCellStyle8;
			this.dgvcF_BSQ2.HeaderText = "Q2\u00A0B.Sheet";
			this.dgvcF_BSQ2.MaxInputLength = 10;
			this.dgvcF_BSQ2.Name = "dgvcF_BSQ2";
			//
			// dgvcF_BSQ3
			//
			this.dgvcF_BSQ3.DataPropertyName = "F_BSQ3";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle9.Format = "N0";
			this.dgvcF_BSQ3.DefaultCellStyle = dataGridViewCellStyle9;
			this.dgvcF_BSQ3.HeaderText = "Q3\u00A0B.Sheet";
			this.dgvcF_BSQ3.MaxInputLength = 10;
			this.dgvcF_BSQ3.Name = "dgvcF_BSQ3";
			//
			// dgvcF_BSQ4
			//
			this.dgvcF_BSQ4.DataPropertyName = "F_BSQ4";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle10.Format = "N0";
			this.dgvcF_BSQ4.DefaultCellStyle = dataGridViewCellStyle10;
			this.dgvcF_BSQ4.HeaderText = "Q4\u00A0B.Sheet";
			this.dgvcF_BSQ4.MaxInputLength = 10;
			this.dgvcF_BSQ4.Name = "dgvcF_BSQ4";
			//
			// dgvcF_ReimbQ1
			//
			this.dgvcF_ReimbQ1.DataPropertyName = "F_ReimbQ1";
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle11.Format = "N0";
			this.dgvcF_ReimbQ1.DefaultCellStyle = dataGridViewCellStyle11;
			this.dgvcF_ReimbQ1.HeaderText = "Q1\u00A0Reimbrsmt.";
			this.dgvcF_ReimbQ1.MaxInputLength = 10;
			this.dgvcF_ReimbQ1.Name = "dgvcF_ReimbQ1";
			//
			// dgvcF_ReimbQ2
			//
			this.dgvcF_ReimbQ2.DataPropertyName = "F_ReimbQ2";
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle12.Format = "N0";
			this.dgvcF_ReimbQ2.DefaultCellStyle = dataGridViewCellStyle12;
			this.dgvcF_ReimbQ2.HeaderText = "Q2\u00A0Reimbrsmt.";
			this.dgvcF_ReimbQ2.MaxInputLength = 10;
			this.dgvcF_ReimbQ2.Name = "dgvcF_ReimbQ2";
			//
			// dgvcF_ReimbQ3
			//
			this.dgvcF_ReimbQ3.DataPropertyName = "F_ReimbQ3";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle13.Format = "N0";
			this.dgvcF_ReimbQ3.DefaultCellStyle = dataGridViewCellStyle13;
			this.dgvcF_ReimbQ3.HeaderText = "Q3\u00A0Reimbrsmt.";
			this.dgvcF_ReimbQ3.MaxInputLength = 10;
			this.dgvcF_ReimbQ3.Name = "dgvcF_ReimbQ3";
			//
			// dgvcF_ReimbQ4
			//
			this.dgvcF_ReimbQ4.DataPropertyName = "F_ReimbQ4";
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle14.Format = "N0";
			this.dgvcF_ReimbQ4.DefaultCellStyle = dataGridViewCellStyle14;
			this.dgvcF_ReimbQ4.HeaderText = "Q4\u00A0Reimbrsmt.";
			this.dgvcF_ReimbQ4.MaxInputLength = 10;
			this.dgvcF_ReimbQ4.Name = "dgvcF_ReimbQ4";
			//
			// dgvcF_OHdQ1
			//
			this.dgvcF_OHdQ1.DataPropertyName = "F_OHdQ1";
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle15.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle15.Format = "N0";
			this.dgvcF_OHdQ1.DefaultCellStyle = dataGridViewCellStyle15;
			this.dgvcF_OHdQ1.HeaderText = "Q1\u00A0Othr.Hd.";
			this.dgvcF_OHdQ1.MaxInputLength = 10;
			this.dgvcF_OHdQ1.Name = "dgvcF_OHdQ1";
			//
			// dgvcF_OHdQ2
			//
			this.dgvcF_OHdQ2.DataPropertyName = "F_OHdQ2";
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle16.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle16.Format = "N0";
			this.dgvcF_OHdQ2.DefaultCellStyle = dataGridViewCellStyle16;
			this.dgvcF_OHdQ2.HeaderText = "Q2\u00A0Othr.Hd.";
			this.dgvcF_OHdQ2.MaxInputLength = 10;
			this.dgvcF_OHdQ2.Name = "dgvcF_OHdQ2";
			//
			// dgvcF_OHdQ3
			//
			this.dgvcF_OHdQ3.DataPropertyName = "F_OHdQ3";
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle17.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle17.Format = "N0";
			this.dgvcF_OHdQ3.DefaultCellStyle = dataGridViewCellStyle17;
			this.dgvcF_OHdQ3.HeaderText = "Q3\u00A0Othr.Hd.";
			this.dgvcF_OHdQ3.MaxInputLength = 10;
			this.dgvcF_OHdQ3.Name = "dgvcF_OHdQ3";
			//
			// dgvcF_OHdQ4
			//
			this.dgvcF_OHdQ4.DataPropertyName = "F_OHdQ4";
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle18.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle18.Format = "N0";
			this.dgvcF_OHdQ4.DefaultCellStyle = dataGridViewCellStyle18;
			this.dgvcF_OHdQ4.HeaderText = "Q4\u00A0Othr.Hd.";
			this.dgvcF_OHdQ4.MaxInputLength = 10;
			this.dgvcF_OHdQ4.Name = "dgvcF_OHdQ4";
			//
			// dgvcF_DedQ1
			//
			this.dgvcF_DedQ1.DataPropertyName = "F_DedQ1";
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle19.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle19.Format = "N0";
			dataGridViewCellStyle19.NullValue = null;
			this.dgvcF_DedQ1.DefaultCellStyle = dataGridViewCellStyle19;
			this.dgvcF_DedQ1.HeaderText = "Q1 Dedn.";
			this.dgvcF_DedQ1.MaxInputLength = 10;
			this.dgvcF_DedQ1.Name = "dgvcF_DedQ1";
			//
			// dgvcF_DedQ2
			//
			this.dgvcF_DedQ2.DataPropertyName = "F_DedQ2";
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle20.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle20.Format = "N0";
			this.dgvcF_DedQ2.DefaultCellStyle = dataGridViewCellStyle20;
			this.dgvcF_DedQ2.HeaderText = "Q2 Dedn.";
			this.dgvcF_DedQ2.MaxInputLength = 10;
			this.dgvcF_DedQ2.Name = "dgvcF_DedQ2";
			//
			// dgvcF_DedQ3
			//
			this.dgvcF_DedQ3.DataPropertyName = "F_DedQ3";
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle21.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle21.Format = "N0";
			this.dgvcF_DedQ3.DefaultCellStyle = dataGridViewCellStyle21;
			this.dgvcF_DedQ3.HeaderText = "Q3 Dedn.";
			this.dgvcF_DedQ3.MaxInputLength = 10;
			this.dgvcF_DedQ3.Name = "dgvcF_DedQ3";
			//
			// dgvcF_DedQ4
			//
			this.dgvcF_DedQ4.DataPropertyName = "F_DedQ4";
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle22.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle22.Format = "N0";
			this.dgvcF_DedQ4.DefaultCellStyle = dataGridViewCellStyle22;
			this.dgvcF_DedQ4.HeaderText = "Q4 Dedn.";
			this.dgvcF_DedQ4.MaxInputLength = 10;
			this.dgvcF_DedQ4.Name = "dgvcF_DedQ4";
			//
			// tpMisc
			//
			this.tpMisc.Controls.Add(this.tbDt_115WJ_Str);
			this.tpMisc.Controls.Add(this.lblDt_115WJ_Str);
			this.tpMisc.Controls.Add(this.gbxRetDtls);
			this.tpMisc.Controls.Add(this.tbDt_115WK_Str);
			this.tpMisc.Controls.Add(this.lblDt_115WK_Str);
			this.tpMisc.Controls.Add(this.dgvMisc);
			this.tpMisc.Controls.Add(this.lblMisc);
			this.tpMisc.Location = new System.Drawing.Point(4, 25);
			this.tpMisc.Name = "tpMisc";
			this.tpMisc.Size = new System.Drawing.Size(765, 366);
			this.tpMisc.TabIndex = 1;
			this.tpMisc.Text = "Miscellaneous";
			this.tpMisc.UseVisualStyleBackColor = true;
			//
			// tbDt_115WJ_Str
			//
			this.tbDt_115WJ_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbDt_115WJ_Str.Location = new System.Drawing.Point(231, 253);
			this.tbDt_115WJ_Str.Name = "tbDt_115WJ_Str";
			this.tbDt_115WJ_Str.Size = new System.Drawing.Size(94, 21);
			this.tbDt_115WJ_Str.TabIndex = 7;
			this.tbDt_115WJ_Str.Text = "dd/mm/yyyy";
			this.tbDt_115WJ_Str.Leave += new System.EventHandler( this.LeaveDateFbt );
			this.tbDt_115WJ_Str.Enter += new System.EventHandler( this.EnterDateFbt );
			this.tbDt_115WJ_Str.Validating += new System.ComponentModel.CancelEventHandler( this.ValidatingDateFbt );
			//
			// lblDt_115WJ_Str
			//
			this.lblDt_115WJ_Str.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDt_115WJ_Str.Location = new System.Drawing.Point(26, 256);
			this.lblDt_115WJ_Str.Name = "lblDt_115WJ_Str";
			this.lblDt_115WJ_Str.Size = new System.Drawing.Size(200, 16);
			this.lblDt_115WJ_Str.TabIndex = 6;
			this.lblDt_115WJ_Str.Text = "SA  payment  Date For 115WJ";
			this.lblDt_115WJ_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// gbxRetDtls
			//
			this.gbxRetDtls.Controls.Add(this.cmbFRet_Sectn);
			this.gbxRetDtls.Controls.Add(this.lblFRet_Sectn);
			this.gbxRetDtls.Controls.Add(this.tbFRet_Rcpt_No);
			this.gbxRetDtls.Controls.Add(this.tbFRet_Filed_Ward);
			this.gbxRetDtls.Controls.Add(this.lblFRet_Rcpt_No);
			this.gbxRetDtls.Controls.Add(this.lblFRet_Filed_Ward);
			this.gbxRetDtls.Controls.Add(this.tbFRet_Rcpt_Dt_Str);
			this.gbxRetDtls.Controls.Add(this.lblFRet_Rcpt_Dt_Str);
			this.gbxRetDtls.Location = new System.Drawing.Point(482, 236);
			this.gbxRetDtls.Name = "gbxRetDtls";
			this.gbxRetDtls.Size = new System.Drawing.Size(252, 124);
			this.gbxRetDtls.TabIndex = 10;
			this.gbxRetDtls.TabStop = false;
			this.gbxRetDtls.Text = "Return  Filed  Details";
			//
			// cmbFRet_Sectn
			//
			this.cmbFRet_Sectn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFRet_Sectn.DropDownWidth = 150;
			this.cmbFRet_Sectn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbFRet_Sectn.FormattingEnabled = true;
			this.cmbFRet_Sectn.Location = new System.Drawing.Point(122, 98);
			this.cmbFRet_Sectn.Name = "cmbFRet_Sectn";
			this.cmbFRet_Sectn.Size = new System.Drawing.Size(100, 21);
			this.cmbFRet_Sectn.TabIndex = 18;
			//
			// lblFRet_Sectn
			//
			this.lblFRet_Sectn.AutoSize = true;
			this.lblFRet_Sectn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblFRet_Sectn.Location = new System.Drawing.Point(27, 102);
			this.lblFRet_Sectn.Name = "lblFRet_Sectn";
			this.lblFRet_Sectn.Size = new System.Drawing.Size(90, 13);
			this.lblFRet_Sectn.TabIndex = 15;
			this.lblFRet_Sectn.Text = "Filed section";
			this.lblFRet_Sectn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// tbFRet_Rcpt_No
			//
			this.tbFRet_Rcpt_No.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbFRet_Rcpt_No.Location = new System.Drawing.Point(122, 19);
			this.tbFRet_Rcpt_No.Name = "tbFRet_Rcpt_No";
			this.tbFRet_Rcpt_No.Size = new System.Drawing.Size(100, 21);
			this.tbFRet_Rcpt_No.TabIndex = 12;
			//
			// tbFRet_Filed_Ward
			//
			this.tbFRet_Filed_Ward.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbFRet_Filed_Ward.Location = new System.Drawing.Point(122, 72);
			this.tbFRet_Filed_Ward.Name = "tbFRet_Filed_Ward";
			this.tbFRet_Filed_Ward.Size = new System.Drawing.Size(100, 21);
			this.tbFRet_Filed_Ward.TabIndex = 17;
			//
			// lblFRet_Rcpt_No
			//
			this.lblFRet_Rcpt_No.AutoSize = true;
			this.lblFRet_Rcpt_No.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblFRet_Rcpt_No.Location = new System.Drawing.Point(27, 23);
			this.lblFRet_Rcpt_No.Name = "lblFRet_Rcpt_No";
			this.lblFRet_Rcpt_No.Size = new System.Drawing.Size(80, 13);
			this.lblFRet_Rcpt_No.TabIndex = 11;
			this.lblFRet_Rcpt_No.Text = "Receipt No.";
			this.lblFRet_Rcpt_No.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// lblFRet_Filed_Ward
			//
			this.lblFRet_Filed_Ward.AutoSize = true;
			this.lblFRet_Filed_Ward.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblFRet_Filed_Ward.Location = new System.Drawing.Point(27, 76);
			this.lblFRet_Filed_Ward.Name = "lblFRet_Filed_Ward";
			this.lblFRet_Filed_Ward.Size = new System.Drawing.Size(90, 13);
			this.lblFRet_Filed_Ward.TabIndex = 15;
			this.lblFRet_Filed_Ward.Text = "Filed Ward #";
			this.lblFRet_Filed_Ward.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// tbFRet_Rcpt_Dt_Str
			//
			this.tbFRet_Rcpt_Dt_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbFRet_Rcpt_Dt_Str.Location = new System.Drawing.Point(122, 45);
			this.tbFRet_Rcpt_Dt_Str.Name = "tbFRet_Rcpt_Dt_Str";
			this.tbFRet_Rcpt_Dt_Str.Size = new System.Drawing.Size(100, 21);
			this.tbFRet_Rcpt_Dt_Str.TabIndex = 14;
			this.tbFRet_Rcpt_Dt_Str.Text = "dd/mm/yyyy";
			this.tbFRet_Rcpt_Dt_Str.Leave += new System.EventHandler( this.LeaveDateFbt );
			this.tbFRet_Rcpt_Dt_Str.Enter += new System.EventHandler( this.EnterDateFbt );
			this.tbFRet_Rcpt_Dt_Str.Validating += new System.ComponentModel.CancelEventHandler( this.ValidatingDateFbt );
			//
			// lblFRet_Rcpt_Dt_Str
			//
			this.lblFRet_Rcpt_Dt_Str.AutoSize = true;
			this.lblFRet_Rcpt_Dt_Str.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblFRet_Rcpt_Dt_Str.Location = new System.Drawing.Point(27, 49);
			this.lblFRet_Rcpt_Dt_Str.Name = "lblFRet_Rcpt_Dt_Str";
			this.lblFRet_Rcpt_Dt_Str.Size = new System.Drawing.Size(89, 13);
			this.lblFRet_Rcpt_Dt_Str.TabIndex = 13;
			this.lblFRet_Rcpt_Dt_Str.Text = "Receipt Date";
			this.lblFRet_Rcpt_Dt_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// tbDt_115WK_Str
			//
			this.tbDt_115WK_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbDt_115WK_Str.Location = new System.Drawing.Point(231, 286);
			this.tbDt_115WK_Str.Name = "tbDt_115WK_Str";
			this.tbDt_115WK_Str.Size = new System.Drawing.Size(94, 21);
			this.tbDt_115WK_Str.TabIndex = 9;
			this.tbDt_115WK_Str.Text = "dd/mm/yyyy";
			this.tbDt_115WK_Str.Leave += new System.EventHandler( this.LeaveDateFbt );
			this.tbDt_115WK_Str.Enter += new System.EventHandler( this.EnterDateFbt );
			this.tbDt_115WK_Str.Validating += new System.ComponentModel.CancelEventHandler( this.ValidatingDateFbt );
			//
			// lblDt_115WK_Str
			//
			this.lblDt_115WK_Str.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDt_115WK_Str.Location = new System.Drawing.Point(28, 288);
			this.lblDt_115WK_Str.Name = "lblDt_115WK_Str";
			this.lblDt_115WK_Str.Size = new System.Drawing.Size(200, 16);
			this.lblDt_115WK_Str.TabIndex = 8;
			this.lblDt_115WK_Str.Text = "Return Filing Date For 115WK";
			this.lblDt_115WK_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// dgvMisc
			//
			this.dgvMisc.AllowUserToAddRows = false;
			this.dgvMisc.AllowUserToDeleteRows = false;
			this.dgvMisc.AllowUserToResizeColumns = false;
			this.dgvMisc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMisc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.dgvcMF_Desc,
									this.dgvcMF_TaxblAmt});
			this.dgvMisc.Location = new System.Drawing.Point(29, 43);
			this.dgvMisc.Name = "dgvMisc";
			this.dgvMisc.RowHeadersVisible = false;
			this.dgvMisc.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			this.dgvMisc.RowTemplate.Height = 18;
			this.dgvMisc.Size = new System.Drawing.Size(705, 187);
			this.dgvMisc.TabIndex = 5;
			this.dgvMisc.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler( this.RwEntDgvFbtMisc );
			this.dgvMisc.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler( this.DataErrDgv );
			//
			// dgvcMF_Desc
			//
			this.dgvcMF_Desc.DataPropertyName = "F_Desc";
			this.dgvcMF_Desc.Frozen = true;
			this.dgvcMF_Desc.HeaderText = "P a r t i c u l a r s";
			this.dgvcMF_Desc.Name = "dgvcMF_Desc";
			this.dgvcMF_Desc.ReadOnly = true;
			this.dgvcMF_Desc.Width = 550;
			//
			// dgvcMF_TaxblAmt
			//
			this.dgvcMF_TaxblAmt.DataPropertyName = "F_TaxblAmt";
			dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle23.Font = new System.Drawing.Font("Andale Mono", 8.25F);
			dataGridViewCellStyle23.Format = "N0";
			dataGridViewCellStyle23.NullValue = null;
			this.dgvcMF_TaxblAmt.DefaultCellStyle = dataGridViewCellStyle23;
			this.dgvcMF_TaxblAmt.HeaderText = "Value";
			this.dgvcMF_TaxblAmt.MaxInputLength = 15;
			this.dgvcMF_TaxblAmt.Name = "dgvcMF_TaxblAmt";
			this.dgvcMF_TaxblAmt.Width = 150;
			//
			// lblMisc
			//
			this.lblMisc.BackColor = System.Drawing.Color.Tan;
			this.lblMisc.Location = new System.Drawing.Point(28, 26);
			this.lblMisc.Name = "lblMisc";
			this.lblMisc.Size = new System.Drawing.Size(706, 16);
			this.lblMisc.TabIndex = 4;
			this.lblMisc.Text = "Miscellaneous Items  For  Fringe  Benefit  Tax  Return";
			this.lblMisc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// btnReport
			//
			this.btnReport.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnReport.Location = new System.Drawing.Point(694, 401);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(75, 26);
			this.btnReport.TabIndex = 8;
			this.btnReport.Text = "Report";
			this.btnReport.Click += new System.EventHandler( this.ClickBtnReport );
			//
			// btnSave
			//
			this.btnSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(591, 401);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 26);
			this.btnSave.TabIndex = 7;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.Click += new System.EventHandler( this.ClickBtnSave );
			//
			// btnImportCsv
			//
			this.btnImportCsv.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnImportCsv.Location = new System.Drawing.Point(7, 400);
			this.btnImportCsv.Name = "btnImportCsv";
			this.btnImportCsv.Size = new System.Drawing.Size(120, 26);
			this.btnImportCsv.TabIndex = 9;
			this.btnImportCsv.Text = "Import  '*.csv'";
			this.btnImportCsv.Click += new System.EventHandler( this.ClickBtnImport );
			//
			// ofdCsvImport
			//
			this.ofdCsvImport.Filter = "CSV Files|*.csv";
			this.ofdCsvImport.Title = "Import CSV File";
			//
			// FrmAnxFringeBTax
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(779, 434);
			this.Controls.Add(this.btnImportCsv);
			this.Controls.Add(this.btnReport);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton = true;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(787, 461);
			this.Name = "FrmAnxFringeBTax";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Fringe Benefit Tax";
			this.Shown += new System.EventHandler( this.ShownFrmAnxFbt );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FrmClosing );
			this.tabControl.ResumeLayout(false);
			this.tpFbt.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvFbt)).EndInit();
			this.tpMisc.ResumeLayout(false);
			this.tpMisc.PerformLayout();
			this.gbxRetDtls.ResumeLayout(false);
			this.gbxRetDtls.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMisc)).EndInit();
			this.ResumeLayout(false);
		}


		private void CustomInitialize() {
			this.SuspendLayout();
			mFormFbtRet = new FormBinding<Fbt_Return_Filed>( this );

			// For year 2 the Miscellaneous tab is removed, so the misc grid, the date boxes and
			// the return-filed group are never shown for that year.
			if ( mYear_CN == 2 ) {
				lblAdvTxCal.Text = "Items  For  Fringe  Benefit  Tax  Calculation   [" + ConstantsYears.YearAssNext + "]";
				tabControl.Controls.Remove( tpMisc );
			}

			dgvFbt.AutoGenerateColumns = false;
			dgvMisc.AutoGenerateColumns = false;
			Utils_Gui.HandleAfterCommitOnMono( dgvFbt, CllVldtdDgvFbt );

			Utils_Gui.SetFormProperties( this, ConstantsGui.KlrForm, null, null );
			Utils_Gui.SetButtonProperties( btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnReport, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnImportCsv, Messages.FrmAnxFbt_TTipErrImportXcelFile, false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand );
			Utils_Gui.SetTabPgKlr( new TabPage[] { tpFbt, tpMisc }, ConstantsGui.KlrScrn_DE, "" );

			// Fills the section list from the parallel sDesc/sValue arrays. DropDownList style
			// limits the choice to those values.
			ListControlItem.AssignListToListControl( cmbFRet_Sectn, UtilsApp.StringPairs( Data.RetFilingSec_FBT.sDesc, Data.RetFilingSec_FBT.sValue, false ) );

			this.ResumeLayout( false );
		}

		#endregion


		/// <summary>
		/// Intended to run once, since AddRange appends to the backing lists. Each BindingList
		/// wraps its List, so grid edits change the same Fbt_Anex objects that DoSave later
		/// filters.
		/// </summary>
		private void RetrieveData() {
			try {
				FbtInfo xFbtInfo = mDataMngr.FbtRetrieve( mYear_CN );
				Fbt_Anex[] xFbtData = Fbt_Anex.ConstructGridDisplayData( xFbtInfo.FbtMn );
				mFbtData.AddRange( xFbtData );
				mblFbtData = new BindingList<Fbt_Anex>( mFbtData );
				dgvFbt.DataSource = mblFbtData;

				Fbt_Anex[] xFbtMisc = Fbt_Anex.ConstructGridDisplayMisc( xFbtInfo.FbtMisc );
				mFbtMisc.AddRange( xFbtMisc );
				mblFbtMisc = new BindingList<Fbt_Anex>( mFbtMisc );
				dgvMisc.DataSource = mblFbtMisc;

				mFbtRet = xFbtInfo.FbtReturnDtls;
				mFormFbtRet.Bind( xFbtInfo.FbtReturnDtls );
				// For year 1, an empty stored section is shown as the second entry of sValue,
				// which is the same default DoSave applies.
				if ( mYear_CN == 1 ) {
					cmbFRet_Sectn.SelectedValue = ( mFbtRet.FRet_Sectn == "" ) ? Data.RetFilingSec_FBT.sValue[1] : mFbtRet.FRet_Sectn;
				}

				// Handlers are hooked only after the grids and bindings are filled, so loading
				// itself does not mark the form changed. The flag is then cleared and Save
				// disabled.
				dgvFbt.CellValueChanged += new DataGridViewCellEventHandler( ControlsChangedHandler );
				dgvMisc.CellValueChanged += new DataGridViewCellEventHandler( ControlsChangedHandler );
				mFormFbtRet.Changed += new EventHandler( ControlsChangedHandler );
				cmbFRet_Sectn.SelectedIndexChanged += new EventHandler( ControlsChangedHandler );
				ControlsChanged = false;
				btnSave.Enabled = false;

			} catch ( Exception xEx ) {
				mClientInterface.DisplayException( xEx );
				mCloseThisForm = true;
			}
		}


		private void ShownFrmAnxFbt(object sender, EventArgs e) {
			Utils_Gui.CycleThroughTabPages( tabControl );

			RetrieveData();

			if (mCloseThisForm) {
				this.Close();
			}
			// Clears the dirty flag once more after loading finishes.
			mControlsChanged = false;
		}


		#region Variables

		private iClientInterface mClientInterface = null;
		private iGuiITax mDataMngr = null;

		/// <summary>
		/// Only values 1 and 2 select special behaviour. Year 2 hides the Miscellaneous tab, and
		/// year 1 applies the default section when loading.
		/// </summary>
		private int mYear_CN = 1;

		private List<Fbt_Anex> mFbtData = new List<Fbt_Anex>();
		private BindingList<Fbt_Anex> mblFbtData = null;

		private List<Fbt_Anex> mFbtMisc = new List<Fbt_Anex>();
		private BindingList<Fbt_Anex> mblFbtMisc = null;

		/// <summary>
		/// Ties the return-filed controls to an Fbt_Return_Filed. WriteValue copies the control
		/// values back into mFbtRet before a save.
		/// </summary>
		private FormBinding<Fbt_Return_Filed> mFormFbtRet = null;
		private Fbt_Return_Filed mFbtRet = null;

		private bool mControlsChanged = false;
		private bool ControlsChanged {
			get { return ( mControlsChanged ); }
			set { mControlsChanged = value; }
		}

		/// <summary>
		/// Shared by every grid, binding and combo change event, and also called directly by the
		/// CSV import.
		/// </summary>
		private void ControlsChangedHandler(object pSender, EventArgs pEvent) {
			ControlsChanged = true;
			btnSave.Enabled = true;
		}

		#endregion


		#region Buttons

		private void ClickBtnSave(object sender, EventArgs e) {
			DoSave();
		}


		/// <summary>
		/// Returns true when nothing changed or the save succeeded, and false only when an
		/// exception was caught. FrmClosing uses this result to cancel the close.
		/// </summary>
		private bool DoSave() {
			Boolean xRetVal = true;
			if (true == ControlsChanged) {
				try {
					// This check runs before anything is written, so an exception from it skips
					// the save and is reported by the catch below.
					mDataMngr.CheckReturnFinalised( true );

					mFormFbtRet.WriteValue( mFbtRet );
					FbtInfo xFbtInfo = new FbtInfo( mYear_CN );
					xFbtInfo.CustId = mDataMngr.CurrentClient.Cust_Id;
					xFbtInfo.FbtMn = FilterBadDataBeforeSaveMn( mFbtData );
					xFbtInfo.FbtMisc = FilterBadDataBeforeSaveMn( mFbtMisc );
					xFbtInfo.FbtReturnDtls = null;
					// Return details are sent only if a date box holds a date, a receipt number is
					// entered or a section is set. Otherwise FbtReturnDtls stays null.
					if ( UtilsString.HasDate( tbFRet_Rcpt_Dt_Str.Text )
							|| UtilsString.HasDate( tbDt_115WJ_Str.Text )
							|| UtilsString.HasDate( tbDt_115WK_Str.Text )
							|| UtilsString.HasContent( tbFRet_Rcpt_No.Text )
							|| UtilsString.HasContent( mFbtRet.FRet_Sectn ) ) {
						// An empty section defaults to the second sValue entry, and the combo is
						// moved to index 1 to show it.
						if ( mFbtRet.FRet_Sectn == "" ) {
							mFbtRet.FRet_Sectn = Data.RetFilingSec_FBT.sValue[1];
							cmbFRet_Sectn.SelectedIndex = 1;
						}
						xFbtInfo.FbtReturnDtls = mFbtRet;
					}

					xFbtInfo.SetDefaults( mClientInterface.ITax.CurrentClient.Cust_Id );
					mDataMngr.FbtSave( xFbtInfo );
					mblFbtData.ResetBindings();
                    string xCustCode = mClientInterface.ITax.CurrentClient.Cust_Cd;

                    MessageBox.Show("FRINGE BENEFIT TAX Module for Client  '" + xCustCode + "'  Saved . . ."
							, Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );

					// The dirty flag is cleared only after a successful save. The report manager
					// is then called with false and the year.
					ControlsChanged = false;
					tabControl.SelectedIndex = 0;
					mClientInterface.RepManager.FBTax( false, mYear_CN );

				} catch ( Exception xEx ) {
					xRetVal = false;
					mClientInterface.DisplayException( xEx );
				}
			}
			return ( xRetVal );
		}


		// Eliminate any null rows from the rows that the user has entered.
		private Fbt_Anex[] FilterBadDataBeforeSaveMn(List<Fbt_Anex> pList) {
			// Keeps only rows whose RowHasValue is true, in their original order. An empty list
			// gives an empty array.
			List<Fbt_Anex> xFbtList = new List<Fbt_Anex>();
			foreach (Fbt_Anex xRow in pList) {
				if (true == xRow.RowHasValue) {
					xFbtList.Add( xRow );
				}
			}
			return ( xFbtList.ToArray() );
		}


		/// <summary>
		/// With no pending changes the form closes without a prompt. Yes saves and cancels the
		/// close if the save failed. No disposes the form, discarding the edits.
		/// </summary>
		void FrmClosing(object sender, FormClosingEventArgs e) {
			if (true == ControlsChanged) {
				DialogResult xDlgRslt = MessageBox.Show( Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges
							, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 );
				if (xDlgRslt.Equals( DialogResult.Yes )) {
					e.Cancel = !DoSave();
				} else {
					this.Dispose( true );
				}
			}
		}


		private void ClickBtnReport(object sender, EventArgs e) {
			mClientInterface.RepManager.FBTax( true, mYear_CN );
		}


		/// <summary>
		/// xFixCd maps each CSV record's F_Ctr to a row's P_Fix_Cd. Entry 0 is empty, leaving 31
		/// codes, so valid counters run from 1 to 31.
		/// </summary>
		private void ClickBtnImport(object sender, EventArgs e) {
			String[] xFixCd = {
					"",
					"FbtFreeTckt", "FbtAsf", "FbtEntrtnmt"
					, "FbtHspOthr", "FbtHspHotl", "FbtHspArcrft"
					, "FbtHspShip", "FbtConfrnc", "FbtSlPrmtn"
					, "FbtEyeWlfr", "FbtCnvy", "FbtCnvyCnstrctn"
					, "FbtCnvyPharma", "FbtCnvySoftwr", "FbtHtlOthr"
					, "FbtHtlPharma", "FbtHtlSoftwr", "FbtHtlArcrft"
					, "FbtHtlShip", "FbtRprOthr", "FbtRprPsngr"
					, "FbtArcrft", "FbtTele", "FbtGustHs"
					, "FbtFstvl", "FbtClubHlth", "FbtClubOthr"
					, "FbtGift", "FbtSchlrshp", "FbtTour"
					, "FbtSwtEqty"
				};

			Int32 xFCtrMaxVal = xFixCd.Length;

			if (DialogResult.OK == ofdCsvImport.ShowDialog()) {
				FileStream xFS = null;
				try {
					// ReadWrite sharing lets the file be read even while another program holds it
					// open for writing.
					xFS = new FileStream( ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite );
					CsvSerializer<Fbt_Anex> xCsv = new CsvSerializer<Fbt_Anex>();
					Fbt_Anex[] xStreamRecs = xCsv.DeSerialize( xFS );
					MessageBox.Show( "FOUND Entries : " + xStreamRecs.Length, "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

					// The file must yield exactly 31 records (array length 32 minus one). Any
					// other count shows an error, and the grid is left unchanged.
					if (xStreamRecs.Length == xFCtrMaxVal - 1) {
						// Marks the form dirty before any copying, even if no record ends up
						// matching a row.
						this.ControlsChangedHandler( sender, e );
						foreach ( Fbt_Anex xStreamTrf in xStreamRecs ) {
							// Records with a counter outside 1..31 are skipped. Only the first
							// grid row with the matching code is updated, and description and
							// percentage are not imported.
							if ( xStreamTrf.F_Ctr > 0 && xStreamTrf.F_Ctr < xFCtrMaxVal ) {
								foreach ( Fbt_Anex xCurrTrf in mblFbtData ) {
									if ( xCurrTrf.P_Fix_Cd == xFixCd[xStreamTrf.F_Ctr] ) {
										xCurrTrf.F_GrossQ1 = xStreamTrf.F_GrossQ1;
										xCurrTrf.F_GrossQ2 = xStreamTrf.F_GrossQ2;
										xCurrTrf.F_GrossQ3 = xStreamTrf.F_GrossQ3;
										xCurrTrf.F_GrossQ4 = xStreamTrf.F_GrossQ4;
										xCurrTrf.F_BSQ1 = xStreamTrf.F_BSQ1;
										xCurrTrf.F_BSQ2 = xStreamTrf.F_BSQ2;
										xCurrTrf.F_BSQ3 = xStreamTrf.F_BSQ3;
										xCurrTrf.F_BSQ4 = xStreamTrf.F_BSQ4;
										xCurrTrf.F_ReimbQ1 = xStreamTrf.F_ReimbQ1;
										xCurrTrf.F_ReimbQ2 = xStreamTrf.F_ReimbQ2;
										xCurrTrf.F_ReimbQ3 = xStreamTrf.F_ReimbQ3;
										xCurrTrf.F_ReimbQ4 = xStreamTrf.F_ReimbQ4;
										xCurrTrf.F_OHdQ1 = xStreamTrf.F_OHdQ1;
										xCurrTrf.F_OHdQ2 = xStreamTrf.F_OHdQ2;
										xCurrTrf.F_OHdQ3 = xStreamTrf.F_OHdQ3;
										xCurrTrf.F_OHdQ4 = xStreamTrf.F_OHdQ4;
										xCurrTrf.F_DedQ1 = xStreamTrf.F_DedQ1;
										xCurrTrf.F_DedQ2 = xStreamTrf.F_DedQ2;
										xCurrTrf.F_DedQ3 = xStreamTrf.F_DedQ3;
										xCurrTrf.F_DedQ4 = xStreamTrf.F_DedQ4;
										// Recomputed with the same formula as cell validation,
										// e.g. a total gross of 200,000 at 50.00 % gives 100,000.
										xCurrTrf.F_TaxblAmt = xCurrTrf.F_TotGross * xCurrTrf.F_PerCent / 100D;
										break;
									}
								}
							}
						}
						mblFbtData.ResetBindings();
					} else {
						MessageBox.Show( "Imported Rows Does NOT Tally with CYRAVEL's required Rows (Hdr+" + ( xFCtrMaxVal - 1 ) + ")  !!"
								+ "\n\nPlease Recheck all '.csv' File Entries  . . ."
								, "ERROR in Importing Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
					}
				} catch ( Exception xEx ) {
					mClientInterface.DisplayException( xEx );
				} finally {
					// The stream is closed whatever happened, and any error while closing is
					// ignored.
					if ( xFS != null ) {
						try {
							xFS.Close();
						} catch { }
					}
				}
			}
		}

		#endregion


		#region cvlt_dgv

		void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e) {
			UtilsErrors.DgvDataErrorEvent( sender as DataGridView, e );
		}


		/// <summary>
		/// Any validated cell other than the description or taxable amount recomputes taxable
		/// amount as F_TotGross × F_PerCent / 100. Rows with no bound item are ignored.
		/// </summary>
		private void CllVldtdDgvFbt(object sender, DataGridViewCellEventArgs e) {
			DataGridViewRow xRow = dgvFbt.Rows[e.RowIndex];
			DataGridViewColumn xColumn = dgvFbt.Columns[e.ColumnIndex];

			if (null != xRow && null != xRow.DataBoundItem) {
				Fbt_Anex xCurrMnRow = (Fbt_Anex) xRow.DataBoundItem;
				if (xColumn != dgvcF_Desc && xColumn != dgvcF_TaxblAmt ) {
					xCurrMnRow.F_TaxblAmt = xCurrMnRow.F_TotGross * xCurrMnRow.F_PerCent / 100d;
					Utils_Gui.ResetDgvBindings( dgvFbt, mblFbtData.ResetBindings );
				}
			}
		}


		private void RwEntDgvFbtMisc(object sender, DataGridViewCellEventArgs e) {
			if (Utils_Gui.IsValidDgvColumnIndex( dgvMisc, e.ColumnIndex ) && Utils_Gui.IsValidDgvRowIndex( dgvMisc, e.RowIndex )) {
				Fbt_Anex xCurrMnRow = ( Fbt_Anex ) dgvMisc.Rows[e.RowIndex].DataBoundItem;
			}
		}

		#endregion


		#region cvlt_dte

		/// <summary>
		/// Shared by the three date boxes. The general date check runs first. If it passes, a real
		/// date earlier than 1 April 2009 is rejected, so 31/03/2009 fails and 01/04/2009 passes.
		/// </summary>
		private void ValidatingDateFbt(object sender, CancelEventArgs e) {
			DateTime xNewFbtDateEnd = new DateTime( 2009, 4, 1 );

			UtilsDate.ValidatingDate( sender, e );
			if ( !e.Cancel ) {
				String xNewTxtBxFbtTxt = ( ( TextBox ) sender ).Text;
				// The placeholder text (or none) counts as no date and is not parsed.
				if ( !xNewTxtBxFbtTxt.Equals( "dd/mm/yyyy" ) && UtilsString.HasContent( xNewTxtBxFbtTxt ) ) {
					DateTime xParsedTxtBxFbtDate = UtilsDate.StringToDate( xNewTxtBxFbtTxt );
					if ( xParsedTxtBxFbtDate < xNewFbtDateEnd ) {
						String xMessageTxt = "Wrong Date  !!\n\nShould be After  "
								+ UtilsDate.CurrFinEnd.AddDays( 1 ).ToString( "dd/MM/yyyy" ) + "  . . .";
						MessageBox.Show( xMessageTxt, Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error );
						e.Cancel = true;
					}
				}
			}
		}


		private void EnterDateFbt(object sender, EventArgs e) {
			UtilsDate.EnterDate( sender, e );
		}


		private void LeaveDateFbt(object sender, EventArgs e) {
			UtilsDate.LeaveDate( sender, e );
		}

		#endregion
	}
}
