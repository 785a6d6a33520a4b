namespace BrileNex.Billg0910.Reports
{
    internal partial class FrmRepOptsBillg<T>
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gbxBlPR_Order = new System.Windows.Forms.GroupBox();
            this.rbBlPR_OrderGroup = new System.Windows.Forms.RadioButton();
            this.rbBlPR_OrderClient = new System.Windows.Forms.RadioButton();
            this.rbBYR_OrderGroup = new System.Windows.Forms.RadioButton();
            this.rbBlFRL_PagePlainPaper = new System.Windows.Forms.RadioButton();
            this.cmbBYR_SrlCode = new System.Windows.Forms.ComboBox();
            this.tbBlRR_DtTo_Str = new System.Windows.Forms.TextBox();
            this.lblAdj_Srl = new System.Windows.Forms.Label();
            this.cmbBlPR_Srl = new System.Windows.Forms.ComboBox();
            this.cmbBlRR_CoCtr = new System.Windows.Forms.ComboBox();
            this.rbBlPR_SrlAll = new System.Windows.Forms.RadioButton();
            this.cmbBlFRL_GrpCd = new System.Windows.Forms.ComboBox();
            this.rbBlNBL_RetFiledStatBoth = new System.Windows.Forms.RadioButton();
            this.lblBYR_ToDt = new System.Windows.Forms.Label();
            this.tpBylClyNotByld = new System.Windows.Forms.TabPage();
            this.gbxBlNBL_RetFiledStat = new System.Windows.Forms.GroupBox();
            this.rbBlNBL_RetFiledStatNotFiled = new System.Windows.Forms.RadioButton();
            this.rbBlNBL_RetFiledStatFiled = new System.Windows.Forms.RadioButton();
            this.gbxBlNBL_Order = new System.Windows.Forms.GroupBox();
            this.cmbBlNBL_GrpCd = new System.Windows.Forms.ComboBox();
            this.rbBlNBL_OrderGroup = new System.Windows.Forms.RadioButton();
            this.rbBlNBL_OrderClient = new System.Windows.Forms.RadioButton();
            this.rbBYR_SrlPartic = new System.Windows.Forms.RadioButton();
            this.tpBylRcptReg = new System.Windows.Forms.TabPage();
            this.gbxBlRR_Order = new System.Windows.Forms.GroupBox();
            this.rbBlRR_OrderClient = new System.Windows.Forms.RadioButton();
            this.cmbBlRR_GrpCd = new System.Windows.Forms.ComboBox();
            this.rbBlRR_OrderGroup = new System.Windows.Forms.RadioButton();
            this.rbBlRR_OrderAll = new System.Windows.Forms.RadioButton();
            this.tbBlRR_CustCd = new System.Windows.Forms.TextBox();
            this.lblBlRR_CoCtr = new System.Windows.Forms.Label();
            this.tbBlRR_DtFrom_Str = new System.Windows.Forms.TextBox();
            this.lblBlRR_DtTo_Str = new System.Windows.Forms.Label();
            this.lblBlRR_DtFrom_Str = new System.Windows.Forms.Label();
            this.lblBlFRL_LetterPadLines = new System.Windows.Forms.Label();
            this.rbBlPR_SrlPartic = new System.Windows.Forms.RadioButton();
            this.cbxBillDues = new System.Windows.Forms.CheckBox();
            this.lblAdj_DtTo_Str = new System.Windows.Forms.Label();
            this.gbxBlPR_ClyGrp = new System.Windows.Forms.GroupBox();
            this.cmbBlPR_GroupId = new System.Windows.Forms.ComboBox();
            this.tbBlPR_CustCd = new System.Windows.Forms.TextBox();
            this.rbBlPR_ClyGrpPartic = new System.Windows.Forms.RadioButton();
            this.rbBlPR_ClyGrpAll = new System.Windows.Forms.RadioButton();
            this.cmbAdj_CoCtr = new System.Windows.Forms.ComboBox();
            this.rbBYR_OrderBillNo = new System.Windows.Forms.RadioButton();
            this.tbBlSTR_DtFrom_Str = new System.Windows.Forms.TextBox();
            this.cmbBYR_FirmNo = new System.Windows.Forms.ComboBox();
            this.tpBylReg = new System.Windows.Forms.TabPage();
            this.cbxBYR_BylDtls = new System.Windows.Forms.CheckBox();
            this.gbxBYR_Srl = new System.Windows.Forms.GroupBox();
            this.lblBYR_Srl = new System.Windows.Forms.Label();
            this.rbBYR_SrlAll = new System.Windows.Forms.RadioButton();
            this.lblBYR_FirmNo = new System.Windows.Forms.Label();
            this.tbBYR_DtTo_Str = new System.Windows.Forms.TextBox();
            this.tbBYR_DtFrom_Str = new System.Windows.Forms.TextBox();
            this.lblBYR_FromDt = new System.Windows.Forms.Label();
            this.gbxBYR_ClyGrp = new System.Windows.Forms.GroupBox();
            this.cmbBYR_GroupId = new System.Windows.Forms.ComboBox();
            this.tbBlBR_CustCd = new System.Windows.Forms.TextBox();
            this.rbBYR_ClyGrpPartic = new System.Windows.Forms.RadioButton();
            this.rbBYR_ClyGrpAll = new System.Windows.Forms.RadioButton();
            this.gbxBYR_Order = new System.Windows.Forms.GroupBox();
            this.rbBYR_OrderBillDt = new System.Windows.Forms.RadioButton();
            this.rbBYR_OrderClient = new System.Windows.Forms.RadioButton();
            this.tbBlSTB_DtTo_Str = new System.Windows.Forms.TextBox();
            this.gbxBlFRL_Page = new System.Windows.Forms.GroupBox();
            this.tbBlFRL_LetterPadLines = new System.Windows.Forms.TextBox();
            this.rbBlFRL_PageLetterPad = new System.Windows.Forms.RadioButton();
            this.nudBlFRL_2 = new System.Windows.Forms.NumericUpDown();
            this.tbBlSTR_DtTo_Str = new System.Windows.Forms.TextBox();
            this.cmbBlPR_CoCtr = new System.Windows.Forms.ComboBox();
            this.rbAdj_SrlPartic = new System.Windows.Forms.RadioButton();
            this.lblBlPR_FromDt = new System.Windows.Forms.Label();
            this.lblBlSTR_DtTo_Str = new System.Windows.Forms.Label();
            this.tbBlFRL_CustCd = new System.Windows.Forms.TextBox();
            this.lblBlSTR_DtFrom_Str = new System.Windows.Forms.Label();
            this.lblAdj_DtFrom_Str = new System.Windows.Forms.Label();
            this.gbxBlFRL_Order = new System.Windows.Forms.GroupBox();
            this.rbBlFRL_OrderGroup = new System.Windows.Forms.RadioButton();
            this.rbBlFRL_OrderClient = new System.Windows.Forms.RadioButton();
            this.cmbBlFRL_CoCtr = new System.Windows.Forms.ComboBox();
            this.cmbBlSTB_CoCtr = new System.Windows.Forms.ComboBox();
            this.cmbAdj_Srl = new System.Windows.Forms.ComboBox();
            this.gbxBlPR_Srl = new System.Windows.Forms.GroupBox();
            this.lblBlPR_Srl = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.tbBlSTB_DtFrom_Str = new System.Windows.Forms.TextBox();
            this.lblBlSTR_CoCtr = new System.Windows.Forms.Label();
            this.tbBlPR_DtTo_Str = new System.Windows.Forms.TextBox();
            this.lblBlPR_CoCtr = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpDefault = new System.Windows.Forms.TabPage();
            this.lblNoOptions = new System.Windows.Forms.Label();
            this.tpBYLRCT = new System.Windows.Forms.TabPage();
            this.cbxBillYrPrint = new System.Windows.Forms.CheckBox();
            this.tbLetterPadLines = new System.Windows.Forms.TextBox();
            this.lblBylLetterPad = new System.Windows.Forms.Label();
            this.cbxHalfPage = new System.Windows.Forms.CheckBox();
            this.tpBylPndgReg = new System.Windows.Forms.TabPage();
            this.tbBlPR_DtFrom_Str = new System.Windows.Forms.TextBox();
            this.lblBlPR_ToDt = new System.Windows.Forms.Label();
            this.tpBylRctAdj = new System.Windows.Forms.TabPage();
            this.tbAdj_DtTo_Str = new System.Windows.Forms.TextBox();
            this.tbAdj_DtFrom_Str = new System.Windows.Forms.TextBox();
            this.lblAdj_CoCtr = new System.Windows.Forms.Label();
            this.gbxAdj_Srl = new System.Windows.Forms.GroupBox();
            this.rbAdj_SrlAll = new System.Windows.Forms.RadioButton();
            this.tpBylSTxChrgd = new System.Windows.Forms.TabPage();
            this.lblBlSTB_CoCtr = new System.Windows.Forms.Label();
            this.lblBlSTB_DtTo_Str = new System.Windows.Forms.Label();
            this.lblBlSTB_DtFrom_Str = new System.Windows.Forms.Label();
            this.tpBylFeesRmndr = new System.Windows.Forms.TabPage();
            this.lblBlFRL_CoCtr = new System.Windows.Forms.Label();
            this.lblBlFRL_RmndrDt_Str = new System.Windows.Forms.Label();
            this.tbBlFRL_RmndrDt_Str = new System.Windows.Forms.TextBox();
            this.tpBylSTxColld = new System.Windows.Forms.TabPage();
            this.cmbBlSTR_CoCtr = new System.Windows.Forms.ComboBox();
            this.tpByldCatgry = new System.Windows.Forms.TabPage();
            this.lblB4C_FirmNo = new System.Windows.Forms.Label();
            this.cmbB4C_FirmNo = new System.Windows.Forms.ComboBox();
            this.tbB4C_DtTo_Str = new System.Windows.Forms.TextBox();
            this.tbB4C_DtFrom_Str = new System.Windows.Forms.TextBox();
            this.lblB4C_DtTo_Str = new System.Windows.Forms.Label();
            this.lblB4C_DtFrom_Str = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxOutputFormat = new System.Windows.Forms.GroupBox();
            this.rbOutputFormatExcel_Csv = new System.Windows.Forms.RadioButton();
            this.rbOutputFormatText = new System.Windows.Forms.RadioButton();
            this.rbOutputFormatTX = new System.Windows.Forms.RadioButton();
            this.cbxPrintSpecialCharacters = new System.Windows.Forms.CheckBox();
            this.tbBlFRL_BylUptoDt_Str = new System.Windows.Forms.TextBox();
            this.lblBlFRL_BylUptoDt_Str = new System.Windows.Forms.Label();
            this.gbxBlPR_Order.SuspendLayout();
            this.tpBylClyNotByld.SuspendLayout();
            this.gbxBlNBL_RetFiledStat.SuspendLayout();
            this.gbxBlNBL_Order.SuspendLayout();
            this.tpBylRcptReg.SuspendLayout();
            this.gbxBlRR_Order.SuspendLayout();
            this.gbxBlPR_ClyGrp.SuspendLayout();
            this.tpBylReg.SuspendLayout();
            this.gbxBYR_Srl.SuspendLayout();
            this.gbxBYR_ClyGrp.SuspendLayout();
            this.gbxBYR_Order.SuspendLayout();
            this.gbxBlFRL_Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlFRL_2)).BeginInit();
            this.gbxBlFRL_Order.SuspendLayout();
            this.gbxBlPR_Srl.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpDefault.SuspendLayout();
            this.tpBYLRCT.SuspendLayout();
            this.tpBylPndgReg.SuspendLayout();
            this.tpBylRctAdj.SuspendLayout();
            this.gbxAdj_Srl.SuspendLayout();
            this.tpBylSTxChrgd.SuspendLayout();
            this.tpBylFeesRmndr.SuspendLayout();
            this.tpBylSTxColld.SuspendLayout();
            this.tpByldCatgry.SuspendLayout();
            this.gbxOutputFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxBlPR_Order
            // 
            this.gbxBlPR_Order.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBlPR_Order.Controls.Add(this.rbBlPR_OrderGroup);
            this.gbxBlPR_Order.Controls.Add(this.rbBlPR_OrderClient);
            this.gbxBlPR_Order.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxBlPR_Order.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxBlPR_Order.Location = new System.Drawing.Point(17, 17);
            this.gbxBlPR_Order.Name = "gbxBlPR_Order";
            this.gbxBlPR_Order.Size = new System.Drawing.Size(121, 104);
            this.gbxBlPR_Order.TabIndex = 1;
            this.gbxBlPR_Order.TabStop = false;
            this.gbxBlPR_Order.Text = "Order-wise ?";
            // 
            // rbBlPR_OrderGroup
            // 
            this.rbBlPR_OrderGroup.AutoSize = true;
            this.rbBlPR_OrderGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlPR_OrderGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlPR_OrderGroup.Location = new System.Drawing.Point(9, 74);
            this.rbBlPR_OrderGroup.Name = "rbBlPR_OrderGroup";
            this.rbBlPR_OrderGroup.Size = new System.Drawing.Size(64, 17);
            this.rbBlPR_OrderGroup.TabIndex = 1;
            this.rbBlPR_OrderGroup.Text = "Group";
            this.rbBlPR_OrderGroup.CheckedChanged += new System.EventHandler(this.ChkChngd_BlPR_Order);
            // 
            // rbBlPR_OrderClient
            // 
            this.rbBlPR_OrderClient.AutoSize = true;
            this.rbBlPR_OrderClient.Checked = true;
            this.rbBlPR_OrderClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlPR_OrderClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlPR_OrderClient.Location = new System.Drawing.Point(9, 49);
            this.rbBlPR_OrderClient.Name = "rbBlPR_OrderClient";
            this.rbBlPR_OrderClient.Size = new System.Drawing.Size(62, 17);
            this.rbBlPR_OrderClient.TabIndex = 0;
            this.rbBlPR_OrderClient.TabStop = true;
            this.rbBlPR_OrderClient.Text = "Client";
            this.rbBlPR_OrderClient.CheckedChanged += new System.EventHandler(this.ChkChngd_BlPR_Order);
            // 
            // rbBYR_OrderGroup
            // 
            this.rbBYR_OrderGroup.AutoSize = true;
            this.rbBYR_OrderGroup.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.rbBYR_OrderGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBYR_OrderGroup.Location = new System.Drawing.Point(9, 51);
            this.rbBYR_OrderGroup.Name = "rbBYR_OrderGroup";
            this.rbBYR_OrderGroup.Size = new System.Drawing.Size(65, 18);
            this.rbBYR_OrderGroup.TabIndex = 1;
            this.rbBYR_OrderGroup.Text = "Group";
            this.rbBYR_OrderGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBYR_OrderGroup.CheckedChanged += new System.EventHandler(this.ccBYR_Order_ClyGrpBNoBDt);
            // 
            // rbBlFRL_PagePlainPaper
            // 
            this.rbBlFRL_PagePlainPaper.AutoSize = true;
            this.rbBlFRL_PagePlainPaper.Checked = true;
            this.rbBlFRL_PagePlainPaper.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlFRL_PagePlainPaper.Location = new System.Drawing.Point(9, 53);
            this.rbBlFRL_PagePlainPaper.Name = "rbBlFRL_PagePlainPaper";
            this.rbBlFRL_PagePlainPaper.Size = new System.Drawing.Size(99, 17);
            this.rbBlFRL_PagePlainPaper.TabIndex = 1;
            this.rbBlFRL_PagePlainPaper.TabStop = true;
            this.rbBlFRL_PagePlainPaper.Text = "Plain Paper";
            this.rbBlFRL_PagePlainPaper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBlFRL_PagePlainPaper.CheckedChanged += new System.EventHandler(this.ChkChngd_BlFRL_Page);
            // 
            // cmbBYR_SrlCode
            // 
            this.cmbBYR_SrlCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBYR_SrlCode.Font = new System.Drawing.Font("Verdana", 9F);
            this.cmbBYR_SrlCode.Location = new System.Drawing.Point(70, 90);
            this.cmbBYR_SrlCode.Name = "cmbBYR_SrlCode";
            this.cmbBYR_SrlCode.Size = new System.Drawing.Size(43, 22);
            this.cmbBYR_SrlCode.TabIndex = 4;
            // 
            // tbBlRR_DtTo_Str
            // 
            this.tbBlRR_DtTo_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlRR_DtTo_Str.Location = new System.Drawing.Point(208, 234);
            this.tbBlRR_DtTo_Str.Name = "tbBlRR_DtTo_Str";
            this.tbBlRR_DtTo_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBlRR_DtTo_Str.TabIndex = 19;
            this.tbBlRR_DtTo_Str.Text = "dd/mm/yyyy";
            this.tbBlRR_DtTo_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBlRR_DtTo_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBlRR_DtTo_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // lblAdj_Srl
            // 
            this.lblAdj_Srl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAdj_Srl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAdj_Srl.Location = new System.Drawing.Point(8, 92);
            this.lblAdj_Srl.Name = "lblAdj_Srl";
            this.lblAdj_Srl.Size = new System.Drawing.Size(58, 13);
            this.lblAdj_Srl.TabIndex = 3;
            this.lblAdj_Srl.Text = "Serial #";
            // 
            // cmbBlPR_Srl
            // 
            this.cmbBlPR_Srl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlPR_Srl.Font = new System.Drawing.Font("Verdana", 9F);
            this.cmbBlPR_Srl.Location = new System.Drawing.Point(70, 72);
            this.cmbBlPR_Srl.Name = "cmbBlPR_Srl";
            this.cmbBlPR_Srl.Size = new System.Drawing.Size(43, 22);
            this.cmbBlPR_Srl.TabIndex = 4;
            this.cmbBlPR_Srl.SelectedIndexChanged += new System.EventHandler(this.SicCmbSrl);
            // 
            // cmbBlRR_CoCtr
            // 
            this.cmbBlRR_CoCtr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlRR_CoCtr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBlRR_CoCtr.Location = new System.Drawing.Point(135, 146);
            this.cmbBlRR_CoCtr.Name = "cmbBlRR_CoCtr";
            this.cmbBlRR_CoCtr.Size = new System.Drawing.Size(174, 21);
            this.cmbBlRR_CoCtr.TabIndex = 20;
            // 
            // rbBlPR_SrlAll
            // 
            this.rbBlPR_SrlAll.AutoSize = true;
            this.rbBlPR_SrlAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlPR_SrlAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlPR_SrlAll.Location = new System.Drawing.Point(9, 26);
            this.rbBlPR_SrlAll.Name = "rbBlPR_SrlAll";
            this.rbBlPR_SrlAll.Size = new System.Drawing.Size(42, 17);
            this.rbBlPR_SrlAll.TabIndex = 0;
            this.rbBlPR_SrlAll.Text = "All";
            this.rbBlPR_SrlAll.CheckedChanged += new System.EventHandler(this.ChkChngdBlPR_SrlNo);
            // 
            // cmbBlFRL_GrpCd
            // 
            this.cmbBlFRL_GrpCd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlFRL_GrpCd.DropDownWidth = 250;
            this.cmbBlFRL_GrpCd.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBlFRL_GrpCd.Location = new System.Drawing.Point(84, 56);
            this.cmbBlFRL_GrpCd.Name = "cmbBlFRL_GrpCd";
            this.cmbBlFRL_GrpCd.Size = new System.Drawing.Size(56, 23);
            this.cmbBlFRL_GrpCd.TabIndex = 3;
            this.cmbBlFRL_GrpCd.Visible = false;
            this.cmbBlFRL_GrpCd.SelectedIndexChanged += new System.EventHandler(this.SicCmbGroup);
            // 
            // rbBlNBL_RetFiledStatBoth
            // 
            this.rbBlNBL_RetFiledStatBoth.AutoSize = true;
            this.rbBlNBL_RetFiledStatBoth.Checked = true;
            this.rbBlNBL_RetFiledStatBoth.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlNBL_RetFiledStatBoth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlNBL_RetFiledStatBoth.Location = new System.Drawing.Point(9, 83);
            this.rbBlNBL_RetFiledStatBoth.Name = "rbBlNBL_RetFiledStatBoth";
            this.rbBlNBL_RetFiledStatBoth.Size = new System.Drawing.Size(66, 17);
            this.rbBlNBL_RetFiledStatBoth.TabIndex = 4;
            this.rbBlNBL_RetFiledStatBoth.TabStop = true;
            this.rbBlNBL_RetFiledStatBoth.Text = "B o t h";
            this.rbBlNBL_RetFiledStatBoth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBYR_ToDt
            // 
            this.lblBYR_ToDt.AutoSize = true;
            this.lblBYR_ToDt.Location = new System.Drawing.Point(164, 229);
            this.lblBYR_ToDt.Name = "lblBYR_ToDt";
            this.lblBYR_ToDt.Size = new System.Drawing.Size(81, 13);
            this.lblBYR_ToDt.TabIndex = 3;
            this.lblBYR_ToDt.Text = "Bill Date To";
            this.lblBYR_ToDt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpBylClyNotByld
            // 
            this.tpBylClyNotByld.Controls.Add(this.gbxBlNBL_RetFiledStat);
            this.tpBylClyNotByld.Controls.Add(this.gbxBlNBL_Order);
            this.tpBylClyNotByld.Location = new System.Drawing.Point(4, 22);
            this.tpBylClyNotByld.Name = "tpBylClyNotByld";
            this.tpBylClyNotByld.Size = new System.Drawing.Size(389, 282);
            this.tpBylClyNotByld.TabIndex = 17;
            this.tpBylClyNotByld.Text = "Clients Not Billed";
            this.tpBylClyNotByld.UseVisualStyleBackColor = true;
            // 
            // gbxBlNBL_RetFiledStat
            // 
            this.gbxBlNBL_RetFiledStat.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBlNBL_RetFiledStat.Controls.Add(this.rbBlNBL_RetFiledStatNotFiled);
            this.gbxBlNBL_RetFiledStat.Controls.Add(this.rbBlNBL_RetFiledStatFiled);
            this.gbxBlNBL_RetFiledStat.Controls.Add(this.rbBlNBL_RetFiledStatBoth);
            this.gbxBlNBL_RetFiledStat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxBlNBL_RetFiledStat.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxBlNBL_RetFiledStat.Location = new System.Drawing.Point(111, 153);
            this.gbxBlNBL_RetFiledStat.Name = "gbxBlNBL_RetFiledStat";
            this.gbxBlNBL_RetFiledStat.Size = new System.Drawing.Size(188, 110);
            this.gbxBlNBL_RetFiledStat.TabIndex = 3;
            this.gbxBlNBL_RetFiledStat.TabStop = false;
            this.gbxBlNBL_RetFiledStat.Text = "Status ?";
            // 
            // rbBlNBL_RetFiledStatNotFiled
            // 
            this.rbBlNBL_RetFiledStatNotFiled.AutoSize = true;
            this.rbBlNBL_RetFiledStatNotFiled.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlNBL_RetFiledStatNotFiled.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlNBL_RetFiledStatNotFiled.Location = new System.Drawing.Point(9, 57);
            this.rbBlNBL_RetFiledStatNotFiled.Name = "rbBlNBL_RetFiledStatNotFiled";
            this.rbBlNBL_RetFiledStatNotFiled.Size = new System.Drawing.Size(161, 17);
            this.rbBlNBL_RetFiledStatNotFiled.TabIndex = 1;
            this.rbBlNBL_RetFiledStatNotFiled.Text = "IT-Returns Not Filed ";
            this.rbBlNBL_RetFiledStatNotFiled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbBlNBL_RetFiledStatFiled
            // 
            this.rbBlNBL_RetFiledStatFiled.AutoSize = true;
            this.rbBlNBL_RetFiledStatFiled.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlNBL_RetFiledStatFiled.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlNBL_RetFiledStatFiled.Location = new System.Drawing.Point(9, 31);
            this.rbBlNBL_RetFiledStatFiled.Name = "rbBlNBL_RetFiledStatFiled";
            this.rbBlNBL_RetFiledStatFiled.Size = new System.Drawing.Size(131, 17);
            this.rbBlNBL_RetFiledStatFiled.TabIndex = 0;
            this.rbBlNBL_RetFiledStatFiled.Text = "IT-Returns Filed";
            this.rbBlNBL_RetFiledStatFiled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxBlNBL_Order
            // 
            this.gbxBlNBL_Order.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBlNBL_Order.Controls.Add(this.cmbBlNBL_GrpCd);
            this.gbxBlNBL_Order.Controls.Add(this.rbBlNBL_OrderGroup);
            this.gbxBlNBL_Order.Controls.Add(this.rbBlNBL_OrderClient);
            this.gbxBlNBL_Order.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxBlNBL_Order.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxBlNBL_Order.Location = new System.Drawing.Point(111, 19);
            this.gbxBlNBL_Order.Name = "gbxBlNBL_Order";
            this.gbxBlNBL_Order.Size = new System.Drawing.Size(188, 110);
            this.gbxBlNBL_Order.TabIndex = 2;
            this.gbxBlNBL_Order.TabStop = false;
            this.gbxBlNBL_Order.Text = "Entries ?";
            // 
            // cmbBlNBL_GrpCd
            // 
            this.cmbBlNBL_GrpCd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlNBL_GrpCd.DropDownWidth = 250;
            this.cmbBlNBL_GrpCd.Enabled = false;
            this.cmbBlNBL_GrpCd.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBlNBL_GrpCd.Location = new System.Drawing.Point(8, 76);
            this.cmbBlNBL_GrpCd.Name = "cmbBlNBL_GrpCd";
            this.cmbBlNBL_GrpCd.Size = new System.Drawing.Size(160, 23);
            this.cmbBlNBL_GrpCd.TabIndex = 3;
            this.cmbBlNBL_GrpCd.SelectedIndexChanged += new System.EventHandler(this.SicCmbGroup);
            // 
            // rbBlNBL_OrderGroup
            // 
            this.rbBlNBL_OrderGroup.AutoSize = true;
            this.rbBlNBL_OrderGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlNBL_OrderGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlNBL_OrderGroup.Location = new System.Drawing.Point(9, 48);
            this.rbBlNBL_OrderGroup.Name = "rbBlNBL_OrderGroup";
            this.rbBlNBL_OrderGroup.Size = new System.Drawing.Size(64, 17);
            this.rbBlNBL_OrderGroup.TabIndex = 1;
            this.rbBlNBL_OrderGroup.Text = "Group";
            this.rbBlNBL_OrderGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBlNBL_OrderGroup.CheckedChanged += new System.EventHandler(this.ChkChngd_BlNBL_Order);
            // 
            // rbBlNBL_OrderClient
            // 
            this.rbBlNBL_OrderClient.AutoSize = true;
            this.rbBlNBL_OrderClient.Checked = true;
            this.rbBlNBL_OrderClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlNBL_OrderClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlNBL_OrderClient.Location = new System.Drawing.Point(9, 25);
            this.rbBlNBL_OrderClient.Name = "rbBlNBL_OrderClient";
            this.rbBlNBL_OrderClient.Size = new System.Drawing.Size(90, 17);
            this.rbBlNBL_OrderClient.TabIndex = 0;
            this.rbBlNBL_OrderClient.TabStop = true;
            this.rbBlNBL_OrderClient.Text = "All Clients";
            this.rbBlNBL_OrderClient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBlNBL_OrderClient.CheckedChanged += new System.EventHandler(this.ChkChngd_BlNBL_Order);
            // 
            // rbBYR_SrlPartic
            // 
            this.rbBYR_SrlPartic.AutoSize = true;
            this.rbBYR_SrlPartic.Checked = true;
            this.rbBYR_SrlPartic.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.rbBYR_SrlPartic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBYR_SrlPartic.Location = new System.Drawing.Point(9, 51);
            this.rbBYR_SrlPartic.Name = "rbBYR_SrlPartic";
            this.rbBYR_SrlPartic.Size = new System.Drawing.Size(90, 18);
            this.rbBYR_SrlPartic.TabIndex = 1;
            this.rbBYR_SrlPartic.TabStop = true;
            this.rbBYR_SrlPartic.Text = "Particular";
            this.rbBYR_SrlPartic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBYR_SrlPartic.CheckedChanged += new System.EventHandler(this.ccBYR_SrlNo);
            // 
            // tpBylRcptReg
            // 
            this.tpBylRcptReg.Controls.Add(this.gbxBlRR_Order);
            this.tpBylRcptReg.Controls.Add(this.lblBlRR_CoCtr);
            this.tpBylRcptReg.Controls.Add(this.cmbBlRR_CoCtr);
            this.tpBylRcptReg.Controls.Add(this.tbBlRR_DtTo_Str);
            this.tpBylRcptReg.Controls.Add(this.tbBlRR_DtFrom_Str);
            this.tpBylRcptReg.Controls.Add(this.lblBlRR_DtTo_Str);
            this.tpBylRcptReg.Controls.Add(this.lblBlRR_DtFrom_Str);
            this.tpBylRcptReg.Location = new System.Drawing.Point(4, 22);
            this.tpBylRcptReg.Name = "tpBylRcptReg";
            this.tpBylRcptReg.Size = new System.Drawing.Size(389, 282);
            this.tpBylRcptReg.TabIndex = 18;
            this.tpBylRcptReg.Text = "Receipt Register";
            this.tpBylRcptReg.UseVisualStyleBackColor = true;
            // 
            // gbxBlRR_Order
            // 
            this.gbxBlRR_Order.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBlRR_Order.Controls.Add(this.rbBlRR_OrderClient);
            this.gbxBlRR_Order.Controls.Add(this.cmbBlRR_GrpCd);
            this.gbxBlRR_Order.Controls.Add(this.rbBlRR_OrderGroup);
            this.gbxBlRR_Order.Controls.Add(this.rbBlRR_OrderAll);
            this.gbxBlRR_Order.Controls.Add(this.tbBlRR_CustCd);
            this.gbxBlRR_Order.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxBlRR_Order.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxBlRR_Order.Location = new System.Drawing.Point(43, 20);
            this.gbxBlRR_Order.Name = "gbxBlRR_Order";
            this.gbxBlRR_Order.Size = new System.Drawing.Size(309, 88);
            this.gbxBlRR_Order.TabIndex = 22;
            this.gbxBlRR_Order.TabStop = false;
            this.gbxBlRR_Order.Text = "Entries ?";
            // 
            // rbBlRR_OrderClient
            // 
            this.rbBlRR_OrderClient.AutoSize = true;
            this.rbBlRR_OrderClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlRR_OrderClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlRR_OrderClient.Location = new System.Drawing.Point(72, 58);
            this.rbBlRR_OrderClient.Name = "rbBlRR_OrderClient";
            this.rbBlRR_OrderClient.Size = new System.Drawing.Size(62, 17);
            this.rbBlRR_OrderClient.TabIndex = 4;
            this.rbBlRR_OrderClient.Text = "Client";
            this.rbBlRR_OrderClient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBlRR_OrderClient.CheckedChanged += new System.EventHandler(this.ChkChngd_BlRR_Order);
            // 
            // cmbBlRR_GrpCd
            // 
            this.cmbBlRR_GrpCd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlRR_GrpCd.DropDownWidth = 250;
            this.cmbBlRR_GrpCd.Enabled = false;
            this.cmbBlRR_GrpCd.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBlRR_GrpCd.Location = new System.Drawing.Point(136, 23);
            this.cmbBlRR_GrpCd.Name = "cmbBlRR_GrpCd";
            this.cmbBlRR_GrpCd.Size = new System.Drawing.Size(160, 23);
            this.cmbBlRR_GrpCd.TabIndex = 3;
            this.cmbBlRR_GrpCd.SelectedIndexChanged += new System.EventHandler(this.SicCmbGroup);
            // 
            // rbBlRR_OrderGroup
            // 
            this.rbBlRR_OrderGroup.AutoSize = true;
            this.rbBlRR_OrderGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlRR_OrderGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlRR_OrderGroup.Location = new System.Drawing.Point(72, 25);
            this.rbBlRR_OrderGroup.Name = "rbBlRR_OrderGroup";
            this.rbBlRR_OrderGroup.Size = new System.Drawing.Size(64, 17);
            this.rbBlRR_OrderGroup.TabIndex = 1;
            this.rbBlRR_OrderGroup.Text = "Group";
            this.rbBlRR_OrderGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBlRR_OrderGroup.CheckedChanged += new System.EventHandler(this.ChkChngd_BlRR_Order);
            // 
            // rbBlRR_OrderAll
            // 
            this.rbBlRR_OrderAll.AutoSize = true;
            this.rbBlRR_OrderAll.Checked = true;
            this.rbBlRR_OrderAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlRR_OrderAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlRR_OrderAll.Location = new System.Drawing.Point(8, 48);
            this.rbBlRR_OrderAll.Name = "rbBlRR_OrderAll";
            this.rbBlRR_OrderAll.Size = new System.Drawing.Size(50, 17);
            this.rbBlRR_OrderAll.TabIndex = 0;
            this.rbBlRR_OrderAll.TabStop = true;
            this.rbBlRR_OrderAll.Text = "A l l";
            this.rbBlRR_OrderAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBlRR_OrderAll.CheckedChanged += new System.EventHandler(this.ChkChngd_BlRR_Order);
            // 
            // tbBlRR_CustCd
            // 
            this.tbBlRR_CustCd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbBlRR_CustCd.Enabled = false;
            this.tbBlRR_CustCd.Font = new System.Drawing.Font("Verdana", 9F);
            this.tbBlRR_CustCd.Location = new System.Drawing.Point(136, 56);
            this.tbBlRR_CustCd.Name = "tbBlRR_CustCd";
            this.tbBlRR_CustCd.Size = new System.Drawing.Size(159, 22);
            this.tbBlRR_CustCd.TabIndex = 23;
            this.tbBlRR_CustCd.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // lblBlRR_CoCtr
            // 
            this.lblBlRR_CoCtr.AutoSize = true;
            this.lblBlRR_CoCtr.Location = new System.Drawing.Point(79, 151);
            this.lblBlRR_CoCtr.Name = "lblBlRR_CoCtr";
            this.lblBlRR_CoCtr.Size = new System.Drawing.Size(48, 13);
            this.lblBlRR_CoCtr.TabIndex = 21;
            this.lblBlRR_CoCtr.Text = "Firm ?";
            this.lblBlRR_CoCtr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbBlRR_DtFrom_Str
            // 
            this.tbBlRR_DtFrom_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlRR_DtFrom_Str.Location = new System.Drawing.Point(208, 194);
            this.tbBlRR_DtFrom_Str.Name = "tbBlRR_DtFrom_Str";
            this.tbBlRR_DtFrom_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBlRR_DtFrom_Str.TabIndex = 18;
            this.tbBlRR_DtFrom_Str.Text = "dd/mm/yyyy";
            this.tbBlRR_DtFrom_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBlRR_DtFrom_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBlRR_DtFrom_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // lblBlRR_DtTo_Str
            // 
            this.lblBlRR_DtTo_Str.AutoSize = true;
            this.lblBlRR_DtTo_Str.Location = new System.Drawing.Point(77, 237);
            this.lblBlRR_DtTo_Str.Name = "lblBlRR_DtTo_Str";
            this.lblBlRR_DtTo_Str.Size = new System.Drawing.Size(109, 13);
            this.lblBlRR_DtTo_Str.TabIndex = 17;
            this.lblBlRR_DtTo_Str.Text = "Receipt Date To";
            this.lblBlRR_DtTo_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlRR_DtFrom_Str
            // 
            this.lblBlRR_DtFrom_Str.AutoSize = true;
            this.lblBlRR_DtFrom_Str.Location = new System.Drawing.Point(76, 198);
            this.lblBlRR_DtFrom_Str.Name = "lblBlRR_DtFrom_Str";
            this.lblBlRR_DtFrom_Str.Size = new System.Drawing.Size(127, 13);
            this.lblBlRR_DtFrom_Str.TabIndex = 16;
            this.lblBlRR_DtFrom_Str.Text = "Receipt Date From";
            this.lblBlRR_DtFrom_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlFRL_LetterPadLines
            // 
            this.lblBlFRL_LetterPadLines.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblBlFRL_LetterPadLines.Location = new System.Drawing.Point(41, 85);
            this.lblBlFRL_LetterPadLines.Name = "lblBlFRL_LetterPadLines";
            this.lblBlFRL_LetterPadLines.Size = new System.Drawing.Size(90, 13);
            this.lblBlFRL_LetterPadLines.TabIndex = 3;
            this.lblBlFRL_LetterPadLines.Text = "Starting Line";
            this.lblBlFRL_LetterPadLines.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbBlPR_SrlPartic
            // 
            this.rbBlPR_SrlPartic.AutoSize = true;
            this.rbBlPR_SrlPartic.Checked = true;
            this.rbBlPR_SrlPartic.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlPR_SrlPartic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlPR_SrlPartic.Location = new System.Drawing.Point(9, 49);
            this.rbBlPR_SrlPartic.Name = "rbBlPR_SrlPartic";
            this.rbBlPR_SrlPartic.Size = new System.Drawing.Size(89, 17);
            this.rbBlPR_SrlPartic.TabIndex = 1;
            this.rbBlPR_SrlPartic.TabStop = true;
            this.rbBlPR_SrlPartic.Text = "Particular";
            this.rbBlPR_SrlPartic.CheckedChanged += new System.EventHandler(this.ChkChngdBlPR_SrlNo);
            // 
            // cbxBillDues
            // 
            this.cbxBillDues.Location = new System.Drawing.Point(99, 207);
            this.cbxBillDues.Name = "cbxBillDues";
            this.cbxBillDues.Size = new System.Drawing.Size(238, 16);
            this.cbxBillDues.TabIndex = 3;
            this.cbxBillDues.Text = "Print BILL Dues as on Bill Date  ?";
            // 
            // lblAdj_DtTo_Str
            // 
            this.lblAdj_DtTo_Str.AutoSize = true;
            this.lblAdj_DtTo_Str.Location = new System.Drawing.Point(18, 227);
            this.lblAdj_DtTo_Str.Name = "lblAdj_DtTo_Str";
            this.lblAdj_DtTo_Str.Size = new System.Drawing.Size(109, 13);
            this.lblAdj_DtTo_Str.TabIndex = 13;
            this.lblAdj_DtTo_Str.Text = "Receipt Date To";
            this.lblAdj_DtTo_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxBlPR_ClyGrp
            // 
            this.gbxBlPR_ClyGrp.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBlPR_ClyGrp.Controls.Add(this.cmbBlPR_GroupId);
            this.gbxBlPR_ClyGrp.Controls.Add(this.tbBlPR_CustCd);
            this.gbxBlPR_ClyGrp.Controls.Add(this.rbBlPR_ClyGrpPartic);
            this.gbxBlPR_ClyGrp.Controls.Add(this.rbBlPR_ClyGrpAll);
            this.gbxBlPR_ClyGrp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxBlPR_ClyGrp.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxBlPR_ClyGrp.Location = new System.Drawing.Point(16, 159);
            this.gbxBlPR_ClyGrp.Name = "gbxBlPR_ClyGrp";
            this.gbxBlPR_ClyGrp.Size = new System.Drawing.Size(121, 100);
            this.gbxBlPR_ClyGrp.TabIndex = 2;
            this.gbxBlPR_ClyGrp.TabStop = false;
            this.gbxBlPR_ClyGrp.Text = "Entries ?";
            // 
            // cmbBlPR_GroupId
            // 
            this.cmbBlPR_GroupId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlPR_GroupId.DropDownWidth = 250;
            this.cmbBlPR_GroupId.Enabled = false;
            this.cmbBlPR_GroupId.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBlPR_GroupId.Location = new System.Drawing.Point(64, 22);
            this.cmbBlPR_GroupId.Name = "cmbBlPR_GroupId";
            this.cmbBlPR_GroupId.Size = new System.Drawing.Size(35, 23);
            this.cmbBlPR_GroupId.TabIndex = 3;
            this.cmbBlPR_GroupId.Visible = false;
            this.cmbBlPR_GroupId.SelectedIndexChanged += new System.EventHandler(this.SicCmbGroup);
            // 
            // tbBlPR_CustCd
            // 
            this.tbBlPR_CustCd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbBlPR_CustCd.Enabled = false;
            this.tbBlPR_CustCd.Font = new System.Drawing.Font("Verdana", 9F);
            this.tbBlPR_CustCd.Location = new System.Drawing.Point(5, 73);
            this.tbBlPR_CustCd.Name = "tbBlPR_CustCd";
            this.tbBlPR_CustCd.Size = new System.Drawing.Size(110, 22);
            this.tbBlPR_CustCd.TabIndex = 2;
            this.tbBlPR_CustCd.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // rbBlPR_ClyGrpPartic
            // 
            this.rbBlPR_ClyGrpPartic.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlPR_ClyGrpPartic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlPR_ClyGrpPartic.Location = new System.Drawing.Point(9, 48);
            this.rbBlPR_ClyGrpPartic.Name = "rbBlPR_ClyGrpPartic";
            this.rbBlPR_ClyGrpPartic.Size = new System.Drawing.Size(91, 16);
            this.rbBlPR_ClyGrpPartic.TabIndex = 1;
            this.rbBlPR_ClyGrpPartic.Text = "Particular";
            this.rbBlPR_ClyGrpPartic.CheckedChanged += new System.EventHandler(this.ChkChngd_BlPR_ClyGrp);
            // 
            // rbBlPR_ClyGrpAll
            // 
            this.rbBlPR_ClyGrpAll.Checked = true;
            this.rbBlPR_ClyGrpAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlPR_ClyGrpAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBlPR_ClyGrpAll.Location = new System.Drawing.Point(9, 25);
            this.rbBlPR_ClyGrpAll.Name = "rbBlPR_ClyGrpAll";
            this.rbBlPR_ClyGrpAll.Size = new System.Drawing.Size(51, 15);
            this.rbBlPR_ClyGrpAll.TabIndex = 0;
            this.rbBlPR_ClyGrpAll.TabStop = true;
            this.rbBlPR_ClyGrpAll.Text = "A l l";
            this.rbBlPR_ClyGrpAll.CheckedChanged += new System.EventHandler(this.ChkChngd_BlPR_ClyGrp);
            // 
            // cmbAdj_CoCtr
            // 
            this.cmbAdj_CoCtr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdj_CoCtr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdj_CoCtr.Location = new System.Drawing.Point(167, 62);
            this.cmbAdj_CoCtr.Name = "cmbAdj_CoCtr";
            this.cmbAdj_CoCtr.Size = new System.Drawing.Size(200, 21);
            this.cmbAdj_CoCtr.TabIndex = 10;
            // 
            // rbBYR_OrderBillNo
            // 
            this.rbBYR_OrderBillNo.AutoSize = true;
            this.rbBYR_OrderBillNo.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.rbBYR_OrderBillNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBYR_OrderBillNo.Location = new System.Drawing.Point(9, 75);
            this.rbBYR_OrderBillNo.Name = "rbBYR_OrderBillNo";
            this.rbBYR_OrderBillNo.Size = new System.Drawing.Size(60, 18);
            this.rbBYR_OrderBillNo.TabIndex = 2;
            this.rbBYR_OrderBillNo.Text = "Bill #";
            this.rbBYR_OrderBillNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBYR_OrderBillNo.CheckedChanged += new System.EventHandler(this.ccBYR_Order_ClyGrpBNoBDt);
            // 
            // tbBlSTR_DtFrom_Str
            // 
            this.tbBlSTR_DtFrom_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlSTR_DtFrom_Str.Location = new System.Drawing.Point(189, 125);
            this.tbBlSTR_DtFrom_Str.Name = "tbBlSTR_DtFrom_Str";
            this.tbBlSTR_DtFrom_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBlSTR_DtFrom_Str.TabIndex = 24;
            this.tbBlSTR_DtFrom_Str.Text = "dd/mm/yyyy";
            // 
            // cmbBYR_FirmNo
            // 
            this.cmbBYR_FirmNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBYR_FirmNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBYR_FirmNo.Location = new System.Drawing.Point(213, 134);
            this.cmbBYR_FirmNo.Name = "cmbBYR_FirmNo";
            this.cmbBYR_FirmNo.Size = new System.Drawing.Size(161, 21);
            this.cmbBYR_FirmNo.TabIndex = 6;
            // 
            // tpBylReg
            // 
            this.tpBylReg.Controls.Add(this.cbxBYR_BylDtls);
            this.tpBylReg.Controls.Add(this.gbxBYR_Srl);
            this.tpBylReg.Controls.Add(this.lblBYR_FirmNo);
            this.tpBylReg.Controls.Add(this.cmbBYR_FirmNo);
            this.tpBylReg.Controls.Add(this.tbBYR_DtTo_Str);
            this.tpBylReg.Controls.Add(this.tbBYR_DtFrom_Str);
            this.tpBylReg.Controls.Add(this.lblBYR_ToDt);
            this.tpBylReg.Controls.Add(this.lblBYR_FromDt);
            this.tpBylReg.Controls.Add(this.gbxBYR_ClyGrp);
            this.tpBylReg.Controls.Add(this.gbxBYR_Order);
            this.tpBylReg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpBylReg.Location = new System.Drawing.Point(4, 22);
            this.tpBylReg.Name = "tpBylReg";
            this.tpBylReg.Size = new System.Drawing.Size(389, 282);
            this.tpBylReg.TabIndex = 23;
            this.tpBylReg.Text = "Bill Register";
            this.tpBylReg.UseVisualStyleBackColor = true;
            // 
            // cbxBYR_BylDtls
            // 
            this.cbxBYR_BylDtls.AutoSize = true;
            this.cbxBYR_BylDtls.Location = new System.Drawing.Point(166, 171);
            this.cbxBYR_BylDtls.Name = "cbxBYR_BylDtls";
            this.cbxBYR_BylDtls.Size = new System.Drawing.Size(161, 17);
            this.cbxBYR_BylDtls.TabIndex = 9;
            this.cbxBYR_BylDtls.Text = "with Billing Details  ?";
            this.cbxBYR_BylDtls.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxBYR_Srl
            // 
            this.gbxBYR_Srl.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBYR_Srl.Controls.Add(this.cmbBYR_SrlCode);
            this.gbxBYR_Srl.Controls.Add(this.lblBYR_Srl);
            this.gbxBYR_Srl.Controls.Add(this.rbBYR_SrlPartic);
            this.gbxBYR_Srl.Controls.Add(this.rbBYR_SrlAll);
            this.gbxBYR_Srl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxBYR_Srl.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxBYR_Srl.Location = new System.Drawing.Point(214, 7);
            this.gbxBYR_Srl.Name = "gbxBYR_Srl";
            this.gbxBYR_Srl.Size = new System.Drawing.Size(122, 118);
            this.gbxBYR_Srl.TabIndex = 8;
            this.gbxBYR_Srl.TabStop = false;
            this.gbxBYR_Srl.Text = "Serial # ?";
            // 
            // lblBYR_Srl
            // 
            this.lblBYR_Srl.AutoSize = true;
            this.lblBYR_Srl.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblBYR_Srl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBYR_Srl.Location = new System.Drawing.Point(6, 94);
            this.lblBYR_Srl.Name = "lblBYR_Srl";
            this.lblBYR_Srl.Size = new System.Drawing.Size(60, 14);
            this.lblBYR_Srl.TabIndex = 3;
            this.lblBYR_Srl.Text = "Serial #";
            // 
            // rbBYR_SrlAll
            // 
            this.rbBYR_SrlAll.AutoSize = true;
            this.rbBYR_SrlAll.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.rbBYR_SrlAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBYR_SrlAll.Location = new System.Drawing.Point(9, 26);
            this.rbBYR_SrlAll.Name = "rbBYR_SrlAll";
            this.rbBYR_SrlAll.Size = new System.Drawing.Size(42, 18);
            this.rbBYR_SrlAll.TabIndex = 0;
            this.rbBYR_SrlAll.Text = "All";
            this.rbBYR_SrlAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBYR_SrlAll.CheckedChanged += new System.EventHandler(this.ccBYR_SrlNo);
            // 
            // lblBYR_FirmNo
            // 
            this.lblBYR_FirmNo.AutoSize = true;
            this.lblBYR_FirmNo.Location = new System.Drawing.Point(163, 138);
            this.lblBYR_FirmNo.Name = "lblBYR_FirmNo";
            this.lblBYR_FirmNo.Size = new System.Drawing.Size(48, 13);
            this.lblBYR_FirmNo.TabIndex = 7;
            this.lblBYR_FirmNo.Text = "Firm ?";
            // 
            // tbBYR_DtTo_Str
            // 
            this.tbBYR_DtTo_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBYR_DtTo_Str.Location = new System.Drawing.Point(273, 226);
            this.tbBYR_DtTo_Str.Name = "tbBYR_DtTo_Str";
            this.tbBYR_DtTo_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBYR_DtTo_Str.TabIndex = 5;
            this.tbBYR_DtTo_Str.Text = "dd/mm/yyyy";
            this.tbBYR_DtTo_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBYR_DtTo_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBYR_DtTo_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // tbBYR_DtFrom_Str
            // 
            this.tbBYR_DtFrom_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBYR_DtFrom_Str.Location = new System.Drawing.Point(273, 194);
            this.tbBYR_DtFrom_Str.Name = "tbBYR_DtFrom_Str";
            this.tbBYR_DtFrom_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBYR_DtFrom_Str.TabIndex = 4;
            this.tbBYR_DtFrom_Str.Text = "dd/mm/yyyy";
            this.tbBYR_DtFrom_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBYR_DtFrom_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBYR_DtFrom_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // lblBYR_FromDt
            // 
            this.lblBYR_FromDt.AutoSize = true;
            this.lblBYR_FromDt.Location = new System.Drawing.Point(164, 198);
            this.lblBYR_FromDt.Name = "lblBYR_FromDt";
            this.lblBYR_FromDt.Size = new System.Drawing.Size(99, 13);
            this.lblBYR_FromDt.TabIndex = 2;
            this.lblBYR_FromDt.Text = "Bill Date From";
            this.lblBYR_FromDt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxBYR_ClyGrp
            // 
            this.gbxBYR_ClyGrp.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBYR_ClyGrp.Controls.Add(this.cmbBYR_GroupId);
            this.gbxBYR_ClyGrp.Controls.Add(this.tbBlBR_CustCd);
            this.gbxBYR_ClyGrp.Controls.Add(this.rbBYR_ClyGrpPartic);
            this.gbxBYR_ClyGrp.Controls.Add(this.rbBYR_ClyGrpAll);
            this.gbxBYR_ClyGrp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxBYR_ClyGrp.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxBYR_ClyGrp.Location = new System.Drawing.Point(8, 152);
            this.gbxBYR_ClyGrp.Name = "gbxBYR_ClyGrp";
            this.gbxBYR_ClyGrp.Size = new System.Drawing.Size(122, 100);
            this.gbxBYR_ClyGrp.TabIndex = 1;
            this.gbxBYR_ClyGrp.TabStop = false;
            this.gbxBYR_ClyGrp.Text = "Entries ?";
            // 
            // cmbBYR_GroupId
            // 
            this.cmbBYR_GroupId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBYR_GroupId.DropDownWidth = 250;
            this.cmbBYR_GroupId.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBYR_GroupId.Location = new System.Drawing.Point(68, 17);
            this.cmbBYR_GroupId.Name = "cmbBYR_GroupId";
            this.cmbBYR_GroupId.Size = new System.Drawing.Size(35, 23);
            this.cmbBYR_GroupId.TabIndex = 3;
            this.cmbBYR_GroupId.Visible = false;
            this.cmbBYR_GroupId.SelectedIndexChanged += new System.EventHandler(this.SicCmbGroup);
            // 
            // tbBlBR_CustCd
            // 
            this.tbBlBR_CustCd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbBlBR_CustCd.Enabled = false;
            this.tbBlBR_CustCd.Font = new System.Drawing.Font("Verdana", 9F);
            this.tbBlBR_CustCd.Location = new System.Drawing.Point(5, 73);
            this.tbBlBR_CustCd.Name = "tbBlBR_CustCd";
            this.tbBlBR_CustCd.Size = new System.Drawing.Size(110, 22);
            this.tbBlBR_CustCd.TabIndex = 2;
            this.tbBlBR_CustCd.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // rbBYR_ClyGrpPartic
            // 
            this.rbBYR_ClyGrpPartic.AutoSize = true;
            this.rbBYR_ClyGrpPartic.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBYR_ClyGrpPartic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBYR_ClyGrpPartic.Location = new System.Drawing.Point(9, 48);
            this.rbBYR_ClyGrpPartic.Name = "rbBYR_ClyGrpPartic";
            this.rbBYR_ClyGrpPartic.Size = new System.Drawing.Size(89, 17);
            this.rbBYR_ClyGrpPartic.TabIndex = 1;
            this.rbBYR_ClyGrpPartic.Text = "Particular";
            this.rbBYR_ClyGrpPartic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBYR_ClyGrpPartic.CheckedChanged += new System.EventHandler(this.ccBYR_ClyGrp);
            // 
            // rbBYR_ClyGrpAll
            // 
            this.rbBYR_ClyGrpAll.AutoSize = true;
            this.rbBYR_ClyGrpAll.Checked = true;
            this.rbBYR_ClyGrpAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBYR_ClyGrpAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBYR_ClyGrpAll.Location = new System.Drawing.Point(9, 25);
            this.rbBYR_ClyGrpAll.Name = "rbBYR_ClyGrpAll";
            this.rbBYR_ClyGrpAll.Size = new System.Drawing.Size(50, 17);
            this.rbBYR_ClyGrpAll.TabIndex = 0;
            this.rbBYR_ClyGrpAll.TabStop = true;
            this.rbBYR_ClyGrpAll.Text = "A l l";
            this.rbBYR_ClyGrpAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBYR_ClyGrpAll.CheckedChanged += new System.EventHandler(this.ccBYR_ClyGrp);
            // 
            // gbxBYR_Order
            // 
            this.gbxBYR_Order.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBYR_Order.Controls.Add(this.rbBYR_OrderBillDt);
            this.gbxBYR_Order.Controls.Add(this.rbBYR_OrderBillNo);
            this.gbxBYR_Order.Controls.Add(this.rbBYR_OrderGroup);
            this.gbxBYR_Order.Controls.Add(this.rbBYR_OrderClient);
            this.gbxBYR_Order.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxBYR_Order.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxBYR_Order.Location = new System.Drawing.Point(8, 7);
            this.gbxBYR_Order.Name = "gbxBYR_Order";
            this.gbxBYR_Order.Size = new System.Drawing.Size(122, 120);
            this.gbxBYR_Order.TabIndex = 0;
            this.gbxBYR_Order.TabStop = false;
            this.gbxBYR_Order.Text = "Order-wise ?";
            // 
            // rbBYR_OrderBillDt
            // 
            this.rbBYR_OrderBillDt.AutoSize = true;
            this.rbBYR_OrderBillDt.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.rbBYR_OrderBillDt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBYR_OrderBillDt.Location = new System.Drawing.Point(9, 99);
            this.rbBYR_OrderBillDt.Name = "rbBYR_OrderBillDt";
            this.rbBYR_OrderBillDt.Size = new System.Drawing.Size(85, 18);
            this.rbBYR_OrderBillDt.TabIndex = 3;
            this.rbBYR_OrderBillDt.Text = "Bill  Date";
            this.rbBYR_OrderBillDt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBYR_OrderBillDt.CheckedChanged += new System.EventHandler(this.ccBYR_Order_ClyGrpBNoBDt);
            // 
            // rbBYR_OrderClient
            // 
            this.rbBYR_OrderClient.AutoSize = true;
            this.rbBYR_OrderClient.Checked = true;
            this.rbBYR_OrderClient.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.rbBYR_OrderClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBYR_OrderClient.Location = new System.Drawing.Point(9, 28);
            this.rbBYR_OrderClient.Name = "rbBYR_OrderClient";
            this.rbBYR_OrderClient.Size = new System.Drawing.Size(63, 18);
            this.rbBYR_OrderClient.TabIndex = 0;
            this.rbBYR_OrderClient.TabStop = true;
            this.rbBYR_OrderClient.Text = "Client";
            this.rbBYR_OrderClient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBYR_OrderClient.CheckedChanged += new System.EventHandler(this.ccBYR_Order_ClyGrpBNoBDt);
            // 
            // tbBlSTB_DtTo_Str
            // 
            this.tbBlSTB_DtTo_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlSTB_DtTo_Str.Location = new System.Drawing.Point(172, 179);
            this.tbBlSTB_DtTo_Str.Name = "tbBlSTB_DtTo_Str";
            this.tbBlSTB_DtTo_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBlSTB_DtTo_Str.TabIndex = 31;
            this.tbBlSTB_DtTo_Str.Text = "dd/mm/yyyy";
            this.tbBlSTB_DtTo_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBlSTB_DtTo_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBlSTB_DtTo_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // gbxBlFRL_Page
            // 
            this.gbxBlFRL_Page.AutoSize = true;
            this.gbxBlFRL_Page.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBlFRL_Page.Controls.Add(this.tbBlFRL_LetterPadLines);
            this.gbxBlFRL_Page.Controls.Add(this.lblBlFRL_LetterPadLines);
            this.gbxBlFRL_Page.Controls.Add(this.rbBlFRL_PagePlainPaper);
            this.gbxBlFRL_Page.Controls.Add(this.rbBlFRL_PageLetterPad);
            this.gbxBlFRL_Page.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.gbxBlFRL_Page.Location = new System.Drawing.Point(19, 155);
            this.gbxBlFRL_Page.Name = "gbxBlFRL_Page";
            this.gbxBlFRL_Page.Size = new System.Drawing.Size(150, 123);
            this.gbxBlFRL_Page.TabIndex = 3;
            this.gbxBlFRL_Page.TabStop = false;
            this.gbxBlFRL_Page.Text = "Page ?";
            // 
            // tbBlFRL_LetterPadLines
            // 
            this.tbBlFRL_LetterPadLines.Location = new System.Drawing.Point(10, 80);
            this.tbBlFRL_LetterPadLines.Name = "tbBlFRL_LetterPadLines";
            this.tbBlFRL_LetterPadLines.Size = new System.Drawing.Size(26, 22);
            this.tbBlFRL_LetterPadLines.TabIndex = 5;
            this.tbBlFRL_LetterPadLines.Text = "0";
            this.tbBlFRL_LetterPadLines.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rbBlFRL_PageLetterPad
            // 
            this.rbBlFRL_PageLetterPad.AutoSize = true;
            this.rbBlFRL_PageLetterPad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlFRL_PageLetterPad.Location = new System.Drawing.Point(9, 29);
            this.rbBlFRL_PageLetterPad.Name = "rbBlFRL_PageLetterPad";
            this.rbBlFRL_PageLetterPad.Size = new System.Drawing.Size(92, 17);
            this.rbBlFRL_PageLetterPad.TabIndex = 0;
            this.rbBlFRL_PageLetterPad.Text = "Letter Pad";
            this.rbBlFRL_PageLetterPad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBlFRL_PageLetterPad.CheckedChanged += new System.EventHandler(this.ChkChngd_BlFRL_Page);
            // 
            // nudBlFRL_2
            // 
            this.nudBlFRL_2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.nudBlFRL_2.Location = new System.Drawing.Point(255, 240);
            this.nudBlFRL_2.Name = "nudBlFRL_2";
            this.nudBlFRL_2.Size = new System.Drawing.Size(36, 21);
            this.nudBlFRL_2.TabIndex = 2;
            this.nudBlFRL_2.Visible = false;
            // 
            // tbBlSTR_DtTo_Str
            // 
            this.tbBlSTR_DtTo_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlSTR_DtTo_Str.Location = new System.Drawing.Point(189, 181);
            this.tbBlSTR_DtTo_Str.Name = "tbBlSTR_DtTo_Str";
            this.tbBlSTR_DtTo_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBlSTR_DtTo_Str.TabIndex = 25;
            this.tbBlSTR_DtTo_Str.Text = "dd/mm/yyyy";
            // 
            // cmbBlPR_CoCtr
            // 
            this.cmbBlPR_CoCtr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlPR_CoCtr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBlPR_CoCtr.Location = new System.Drawing.Point(205, 159);
            this.cmbBlPR_CoCtr.Name = "cmbBlPR_CoCtr";
            this.cmbBlPR_CoCtr.Size = new System.Drawing.Size(159, 21);
            this.cmbBlPR_CoCtr.TabIndex = 14;
            // 
            // rbAdj_SrlPartic
            // 
            this.rbAdj_SrlPartic.AutoSize = true;
            this.rbAdj_SrlPartic.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbAdj_SrlPartic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbAdj_SrlPartic.Location = new System.Drawing.Point(9, 51);
            this.rbAdj_SrlPartic.Name = "rbAdj_SrlPartic";
            this.rbAdj_SrlPartic.Size = new System.Drawing.Size(89, 17);
            this.rbAdj_SrlPartic.TabIndex = 1;
            this.rbAdj_SrlPartic.Text = "Particular";
            this.rbAdj_SrlPartic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbAdj_SrlPartic.CheckedChanged += new System.EventHandler(this.ChkChngd_Adj_SrlNo);
            // 
            // lblBlPR_FromDt
            // 
            this.lblBlPR_FromDt.AutoSize = true;
            this.lblBlPR_FromDt.Location = new System.Drawing.Point(156, 203);
            this.lblBlPR_FromDt.Name = "lblBlPR_FromDt";
            this.lblBlPR_FromDt.Size = new System.Drawing.Size(99, 13);
            this.lblBlPR_FromDt.TabIndex = 10;
            this.lblBlPR_FromDt.Text = "Bill Date From";
            this.lblBlPR_FromDt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlSTR_DtTo_Str
            // 
            this.lblBlSTR_DtTo_Str.AutoSize = true;
            this.lblBlSTR_DtTo_Str.Location = new System.Drawing.Point(60, 185);
            this.lblBlSTR_DtTo_Str.Name = "lblBlSTR_DtTo_Str";
            this.lblBlSTR_DtTo_Str.Size = new System.Drawing.Size(109, 13);
            this.lblBlSTR_DtTo_Str.TabIndex = 23;
            this.lblBlSTR_DtTo_Str.Text = "Receipt Date To";
            this.lblBlSTR_DtTo_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbBlFRL_CustCd
            // 
            this.tbBlFRL_CustCd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbBlFRL_CustCd.Font = new System.Drawing.Font("Verdana", 9F);
            this.tbBlFRL_CustCd.Location = new System.Drawing.Point(9, 88);
            this.tbBlFRL_CustCd.Name = "tbBlFRL_CustCd";
            this.tbBlFRL_CustCd.Size = new System.Drawing.Size(131, 22);
            this.tbBlFRL_CustCd.TabIndex = 2;
            this.tbBlFRL_CustCd.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // lblBlSTR_DtFrom_Str
            // 
            this.lblBlSTR_DtFrom_Str.AutoSize = true;
            this.lblBlSTR_DtFrom_Str.Location = new System.Drawing.Point(59, 130);
            this.lblBlSTR_DtFrom_Str.Name = "lblBlSTR_DtFrom_Str";
            this.lblBlSTR_DtFrom_Str.Size = new System.Drawing.Size(127, 13);
            this.lblBlSTR_DtFrom_Str.TabIndex = 22;
            this.lblBlSTR_DtFrom_Str.Text = "Receipt Date From";
            this.lblBlSTR_DtFrom_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdj_DtFrom_Str
            // 
            this.lblAdj_DtFrom_Str.AutoSize = true;
            this.lblAdj_DtFrom_Str.Location = new System.Drawing.Point(18, 185);
            this.lblAdj_DtFrom_Str.Name = "lblAdj_DtFrom_Str";
            this.lblAdj_DtFrom_Str.Size = new System.Drawing.Size(127, 13);
            this.lblAdj_DtFrom_Str.TabIndex = 12;
            this.lblAdj_DtFrom_Str.Text = "Receipt Date From";
            this.lblAdj_DtFrom_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxBlFRL_Order
            // 
            this.gbxBlFRL_Order.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBlFRL_Order.Controls.Add(this.cmbBlFRL_GrpCd);
            this.gbxBlFRL_Order.Controls.Add(this.tbBlFRL_CustCd);
            this.gbxBlFRL_Order.Controls.Add(this.rbBlFRL_OrderGroup);
            this.gbxBlFRL_Order.Controls.Add(this.rbBlFRL_OrderClient);
            this.gbxBlFRL_Order.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.gbxBlFRL_Order.Location = new System.Drawing.Point(18, 11);
            this.gbxBlFRL_Order.Name = "gbxBlFRL_Order";
            this.gbxBlFRL_Order.Size = new System.Drawing.Size(152, 120);
            this.gbxBlFRL_Order.TabIndex = 0;
            this.gbxBlFRL_Order.TabStop = false;
            this.gbxBlFRL_Order.Text = "Order-wise ?";
            // 
            // rbBlFRL_OrderGroup
            // 
            this.rbBlFRL_OrderGroup.AutoSize = true;
            this.rbBlFRL_OrderGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlFRL_OrderGroup.Location = new System.Drawing.Point(9, 57);
            this.rbBlFRL_OrderGroup.Name = "rbBlFRL_OrderGroup";
            this.rbBlFRL_OrderGroup.Size = new System.Drawing.Size(64, 17);
            this.rbBlFRL_OrderGroup.TabIndex = 1;
            this.rbBlFRL_OrderGroup.Text = "Group";
            this.rbBlFRL_OrderGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBlFRL_OrderGroup.CheckedChanged += new System.EventHandler(this.ChkChngd_BlFRL_Order);
            // 
            // rbBlFRL_OrderClient
            // 
            this.rbBlFRL_OrderClient.AutoSize = true;
            this.rbBlFRL_OrderClient.Checked = true;
            this.rbBlFRL_OrderClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBlFRL_OrderClient.Location = new System.Drawing.Point(9, 32);
            this.rbBlFRL_OrderClient.Name = "rbBlFRL_OrderClient";
            this.rbBlFRL_OrderClient.Size = new System.Drawing.Size(62, 17);
            this.rbBlFRL_OrderClient.TabIndex = 0;
            this.rbBlFRL_OrderClient.TabStop = true;
            this.rbBlFRL_OrderClient.Text = "Client";
            this.rbBlFRL_OrderClient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBlFRL_OrderClient.CheckedChanged += new System.EventHandler(this.ChkChngd_BlFRL_Order);
            // 
            // cmbBlFRL_CoCtr
            // 
            this.cmbBlFRL_CoCtr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlFRL_CoCtr.DropDownWidth = 250;
            this.cmbBlFRL_CoCtr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBlFRL_CoCtr.Location = new System.Drawing.Point(221, 199);
            this.cmbBlFRL_CoCtr.Name = "cmbBlFRL_CoCtr";
            this.cmbBlFRL_CoCtr.Size = new System.Drawing.Size(121, 21);
            this.cmbBlFRL_CoCtr.TabIndex = 4;
            // 
            // cmbBlSTB_CoCtr
            // 
            this.cmbBlSTB_CoCtr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlSTB_CoCtr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBlSTB_CoCtr.Location = new System.Drawing.Point(119, 69);
            this.cmbBlSTB_CoCtr.Name = "cmbBlSTB_CoCtr";
            this.cmbBlSTB_CoCtr.Size = new System.Drawing.Size(196, 21);
            this.cmbBlSTB_CoCtr.TabIndex = 32;
            // 
            // cmbAdj_Srl
            // 
            this.cmbAdj_Srl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdj_Srl.Enabled = false;
            this.cmbAdj_Srl.Font = new System.Drawing.Font("Verdana", 9F);
            this.cmbAdj_Srl.Location = new System.Drawing.Point(71, 88);
            this.cmbAdj_Srl.Name = "cmbAdj_Srl";
            this.cmbAdj_Srl.Size = new System.Drawing.Size(43, 22);
            this.cmbAdj_Srl.TabIndex = 4;
            // 
            // gbxBlPR_Srl
            // 
            this.gbxBlPR_Srl.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBlPR_Srl.Controls.Add(this.cmbBlPR_Srl);
            this.gbxBlPR_Srl.Controls.Add(this.lblBlPR_Srl);
            this.gbxBlPR_Srl.Controls.Add(this.rbBlPR_SrlPartic);
            this.gbxBlPR_Srl.Controls.Add(this.rbBlPR_SrlAll);
            this.gbxBlPR_Srl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxBlPR_Srl.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxBlPR_Srl.Location = new System.Drawing.Point(243, 17);
            this.gbxBlPR_Srl.Name = "gbxBlPR_Srl";
            this.gbxBlPR_Srl.Size = new System.Drawing.Size(121, 104);
            this.gbxBlPR_Srl.TabIndex = 9;
            this.gbxBlPR_Srl.TabStop = false;
            this.gbxBlPR_Srl.Text = "Serial # ?";
            // 
            // lblBlPR_Srl
            // 
            this.lblBlPR_Srl.AutoSize = true;
            this.lblBlPR_Srl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBlPR_Srl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBlPR_Srl.Location = new System.Drawing.Point(7, 76);
            this.lblBlPR_Srl.Name = "lblBlPR_Srl";
            this.lblBlPR_Srl.Size = new System.Drawing.Size(58, 13);
            this.lblBlPR_Srl.TabIndex = 3;
            this.lblBlPR_Srl.Text = "Serial #";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(440, 208);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(78, 26);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.ClickBtnOk);
            // 
            // tbBlSTB_DtFrom_Str
            // 
            this.tbBlSTB_DtFrom_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlSTB_DtFrom_Str.Location = new System.Drawing.Point(172, 127);
            this.tbBlSTB_DtFrom_Str.Name = "tbBlSTB_DtFrom_Str";
            this.tbBlSTB_DtFrom_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBlSTB_DtFrom_Str.TabIndex = 30;
            this.tbBlSTB_DtFrom_Str.Text = "dd/mm/yyyy";
            this.tbBlSTB_DtFrom_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBlSTB_DtFrom_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBlSTB_DtFrom_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // lblBlSTR_CoCtr
            // 
            this.lblBlSTR_CoCtr.AutoSize = true;
            this.lblBlSTR_CoCtr.Location = new System.Drawing.Point(62, 72);
            this.lblBlSTR_CoCtr.Name = "lblBlSTR_CoCtr";
            this.lblBlSTR_CoCtr.Size = new System.Drawing.Size(48, 13);
            this.lblBlSTR_CoCtr.TabIndex = 27;
            this.lblBlSTR_CoCtr.Text = "Firm ?";
            // 
            // tbBlPR_DtTo_Str
            // 
            this.tbBlPR_DtTo_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlPR_DtTo_Str.Location = new System.Drawing.Point(264, 231);
            this.tbBlPR_DtTo_Str.Name = "tbBlPR_DtTo_Str";
            this.tbBlPR_DtTo_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBlPR_DtTo_Str.TabIndex = 13;
            this.tbBlPR_DtTo_Str.Text = "dd/mm/yyyy";
            this.tbBlPR_DtTo_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBlPR_DtTo_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBlPR_DtTo_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // lblBlPR_CoCtr
            // 
            this.lblBlPR_CoCtr.AutoSize = true;
            this.lblBlPR_CoCtr.Location = new System.Drawing.Point(156, 163);
            this.lblBlPR_CoCtr.Name = "lblBlPR_CoCtr";
            this.lblBlPR_CoCtr.Size = new System.Drawing.Size(48, 13);
            this.lblBlPR_CoCtr.TabIndex = 15;
            this.lblBlPR_CoCtr.Text = "Firm ?";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpDefault);
            this.tabControl.Controls.Add(this.tpBYLRCT);
            this.tabControl.Controls.Add(this.tpBylReg);
            this.tabControl.Controls.Add(this.tpBylPndgReg);
            this.tabControl.Controls.Add(this.tpBylRctAdj);
            this.tabControl.Controls.Add(this.tpBylClyNotByld);
            this.tabControl.Controls.Add(this.tpBylRcptReg);
            this.tabControl.Controls.Add(this.tpBylSTxChrgd);
            this.tabControl.Controls.Add(this.tpBylFeesRmndr);
            this.tabControl.Controls.Add(this.tpBylSTxColld);
            this.tabControl.Controls.Add(this.tpByldCatgry);
            this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new System.Drawing.Point(7, 6);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new System.Drawing.Size(397, 308);
            this.tabControl.TabIndex = 0;
            // 
            // tpDefault
            // 
            this.tpDefault.AutoScroll = true;
            this.tpDefault.Controls.Add(this.lblNoOptions);
            this.tpDefault.Location = new System.Drawing.Point(4, 22);
            this.tpDefault.Name = "tpDefault";
            this.tpDefault.Size = new System.Drawing.Size(389, 282);
            this.tpDefault.TabIndex = 1;
            this.tpDefault.UseVisualStyleBackColor = true;
            // 
            // lblNoOptions
            // 
            this.lblNoOptions.Location = new System.Drawing.Point(96, 216);
            this.lblNoOptions.Name = "lblNoOptions";
            this.lblNoOptions.Size = new System.Drawing.Size(168, 29);
            this.lblNoOptions.TabIndex = 0;
            this.lblNoOptions.Text = "No more Options available for this Report";
            this.lblNoOptions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpBYLRCT
            // 
            this.tpBYLRCT.BackColor = System.Drawing.Color.PaleTurquoise;
            this.tpBYLRCT.Controls.Add(this.cbxBillYrPrint);
            this.tpBYLRCT.Controls.Add(this.tbLetterPadLines);
            this.tpBYLRCT.Controls.Add(this.cbxBillDues);
            this.tpBYLRCT.Controls.Add(this.lblBylLetterPad);
            this.tpBYLRCT.Controls.Add(this.cbxHalfPage);
            this.tpBYLRCT.Location = new System.Drawing.Point(4, 22);
            this.tpBYLRCT.Name = "tpBYLRCT";
            this.tpBYLRCT.Size = new System.Drawing.Size(389, 282);
            this.tpBYLRCT.TabIndex = 21;
            this.tpBYLRCT.Text = "Billing & Receipts";
            this.tpBYLRCT.UseVisualStyleBackColor = true;
            // 
            // cbxBillYrPrint
            // 
            this.cbxBillYrPrint.Location = new System.Drawing.Point(99, 157);
            this.cbxBillYrPrint.Name = "cbxBillYrPrint";
            this.cbxBillYrPrint.Size = new System.Drawing.Size(159, 16);
            this.cbxBillYrPrint.TabIndex = 5;
            this.cbxBillYrPrint.Text = "Print YEAR on BILL ?";
            // 
            // tbLetterPadLines
            // 
            this.tbLetterPadLines.Location = new System.Drawing.Point(86, 104);
            this.tbLetterPadLines.Name = "tbLetterPadLines";
            this.tbLetterPadLines.Size = new System.Drawing.Size(26, 21);
            this.tbLetterPadLines.TabIndex = 4;
            this.tbLetterPadLines.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBylLetterPad
            // 
            this.lblBylLetterPad.Location = new System.Drawing.Point(113, 107);
            this.lblBylLetterPad.Name = "lblBylLetterPad";
            this.lblBylLetterPad.Size = new System.Drawing.Size(139, 15);
            this.lblBylLetterPad.TabIndex = 2;
            this.lblBylLetterPad.Text = " Letter Pad Spacing";
            this.lblBylLetterPad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxHalfPage
            // 
            this.cbxHalfPage.Location = new System.Drawing.Point(99, 57);
            this.cbxHalfPage.Name = "cbxHalfPage";
            this.cbxHalfPage.Size = new System.Drawing.Size(109, 18);
            this.cbxHalfPage.TabIndex = 0;
            this.cbxHalfPage.Text = "Half  Page  ?";
            // 
            // tpBylPndgReg
            // 
            this.tpBylPndgReg.Controls.Add(this.lblBlPR_CoCtr);
            this.tpBylPndgReg.Controls.Add(this.cmbBlPR_CoCtr);
            this.tpBylPndgReg.Controls.Add(this.tbBlPR_DtTo_Str);
            this.tpBylPndgReg.Controls.Add(this.tbBlPR_DtFrom_Str);
            this.tpBylPndgReg.Controls.Add(this.lblBlPR_ToDt);
            this.tpBylPndgReg.Controls.Add(this.lblBlPR_FromDt);
            this.tpBylPndgReg.Controls.Add(this.gbxBlPR_Srl);
            this.tpBylPndgReg.Controls.Add(this.gbxBlPR_ClyGrp);
            this.tpBylPndgReg.Controls.Add(this.gbxBlPR_Order);
            this.tpBylPndgReg.Location = new System.Drawing.Point(4, 22);
            this.tpBylPndgReg.Name = "tpBylPndgReg";
            this.tpBylPndgReg.Size = new System.Drawing.Size(389, 282);
            this.tpBylPndgReg.TabIndex = 19;
            this.tpBylPndgReg.Text = "Pending Register";
            this.tpBylPndgReg.UseVisualStyleBackColor = true;
            // 
            // tbBlPR_DtFrom_Str
            // 
            this.tbBlPR_DtFrom_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlPR_DtFrom_Str.Location = new System.Drawing.Point(264, 199);
            this.tbBlPR_DtFrom_Str.Name = "tbBlPR_DtFrom_Str";
            this.tbBlPR_DtFrom_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBlPR_DtFrom_Str.TabIndex = 12;
            this.tbBlPR_DtFrom_Str.Text = "dd/mm/yyyy";
            this.tbBlPR_DtFrom_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBlPR_DtFrom_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBlPR_DtFrom_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // lblBlPR_ToDt
            // 
            this.lblBlPR_ToDt.AutoSize = true;
            this.lblBlPR_ToDt.Location = new System.Drawing.Point(156, 233);
            this.lblBlPR_ToDt.Name = "lblBlPR_ToDt";
            this.lblBlPR_ToDt.Size = new System.Drawing.Size(81, 13);
            this.lblBlPR_ToDt.TabIndex = 11;
            this.lblBlPR_ToDt.Text = "Bill Date To";
            this.lblBlPR_ToDt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpBylRctAdj
            // 
            this.tpBylRctAdj.Controls.Add(this.tbAdj_DtTo_Str);
            this.tpBylRctAdj.Controls.Add(this.tbAdj_DtFrom_Str);
            this.tpBylRctAdj.Controls.Add(this.lblAdj_DtTo_Str);
            this.tpBylRctAdj.Controls.Add(this.lblAdj_DtFrom_Str);
            this.tpBylRctAdj.Controls.Add(this.lblAdj_CoCtr);
            this.tpBylRctAdj.Controls.Add(this.cmbAdj_CoCtr);
            this.tpBylRctAdj.Controls.Add(this.gbxAdj_Srl);
            this.tpBylRctAdj.Location = new System.Drawing.Point(4, 22);
            this.tpBylRctAdj.Name = "tpBylRctAdj";
            this.tpBylRctAdj.Size = new System.Drawing.Size(389, 282);
            this.tpBylRctAdj.TabIndex = 22;
            this.tpBylRctAdj.Text = "Bill Receipt Adjustments";
            this.tpBylRctAdj.UseVisualStyleBackColor = true;
            // 
            // tbAdj_DtTo_Str
            // 
            this.tbAdj_DtTo_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAdj_DtTo_Str.Location = new System.Drawing.Point(161, 225);
            this.tbAdj_DtTo_Str.Name = "tbAdj_DtTo_Str";
            this.tbAdj_DtTo_Str.Size = new System.Drawing.Size(100, 21);
            this.tbAdj_DtTo_Str.TabIndex = 15;
            this.tbAdj_DtTo_Str.Text = "dd/mm/yyyy";
            this.tbAdj_DtTo_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbAdj_DtTo_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbAdj_DtTo_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // tbAdj_DtFrom_Str
            // 
            this.tbAdj_DtFrom_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAdj_DtFrom_Str.Location = new System.Drawing.Point(160, 181);
            this.tbAdj_DtFrom_Str.Name = "tbAdj_DtFrom_Str";
            this.tbAdj_DtFrom_Str.Size = new System.Drawing.Size(100, 21);
            this.tbAdj_DtFrom_Str.TabIndex = 14;
            this.tbAdj_DtFrom_Str.Text = "dd/mm/yyyy";
            this.tbAdj_DtFrom_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbAdj_DtFrom_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbAdj_DtFrom_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // lblAdj_CoCtr
            // 
            this.lblAdj_CoCtr.Location = new System.Drawing.Point(249, 41);
            this.lblAdj_CoCtr.Name = "lblAdj_CoCtr";
            this.lblAdj_CoCtr.Size = new System.Drawing.Size(49, 14);
            this.lblAdj_CoCtr.TabIndex = 11;
            this.lblAdj_CoCtr.Text = "Firm ?";
            // 
            // gbxAdj_Srl
            // 
            this.gbxAdj_Srl.BackColor = System.Drawing.SystemColors.Info;
            this.gbxAdj_Srl.Controls.Add(this.cmbAdj_Srl);
            this.gbxAdj_Srl.Controls.Add(this.lblAdj_Srl);
            this.gbxAdj_Srl.Controls.Add(this.rbAdj_SrlPartic);
            this.gbxAdj_Srl.Controls.Add(this.rbAdj_SrlAll);
            this.gbxAdj_Srl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxAdj_Srl.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxAdj_Srl.Location = new System.Drawing.Point(17, 19);
            this.gbxAdj_Srl.Name = "gbxAdj_Srl";
            this.gbxAdj_Srl.Size = new System.Drawing.Size(128, 118);
            this.gbxAdj_Srl.TabIndex = 9;
            this.gbxAdj_Srl.TabStop = false;
            this.gbxAdj_Srl.Text = "Serial # ?";
            // 
            // rbAdj_SrlAll
            // 
            this.rbAdj_SrlAll.AutoSize = true;
            this.rbAdj_SrlAll.Checked = true;
            this.rbAdj_SrlAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbAdj_SrlAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbAdj_SrlAll.Location = new System.Drawing.Point(9, 26);
            this.rbAdj_SrlAll.Name = "rbAdj_SrlAll";
            this.rbAdj_SrlAll.Size = new System.Drawing.Size(42, 17);
            this.rbAdj_SrlAll.TabIndex = 0;
            this.rbAdj_SrlAll.TabStop = true;
            this.rbAdj_SrlAll.Text = "All";
            this.rbAdj_SrlAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbAdj_SrlAll.CheckedChanged += new System.EventHandler(this.ChkChngd_Adj_SrlNo);
            // 
            // tpBylSTxChrgd
            // 
            this.tpBylSTxChrgd.Controls.Add(this.lblBlSTB_CoCtr);
            this.tpBylSTxChrgd.Controls.Add(this.cmbBlSTB_CoCtr);
            this.tpBylSTxChrgd.Controls.Add(this.tbBlSTB_DtTo_Str);
            this.tpBylSTxChrgd.Controls.Add(this.tbBlSTB_DtFrom_Str);
            this.tpBylSTxChrgd.Controls.Add(this.lblBlSTB_DtTo_Str);
            this.tpBylSTxChrgd.Controls.Add(this.lblBlSTB_DtFrom_Str);
            this.tpBylSTxChrgd.Location = new System.Drawing.Point(4, 22);
            this.tpBylSTxChrgd.Name = "tpBylSTxChrgd";
            this.tpBylSTxChrgd.Size = new System.Drawing.Size(389, 282);
            this.tpBylSTxChrgd.TabIndex = 25;
            this.tpBylSTxChrgd.Text = "Service Tax Charged";
            this.tpBylSTxChrgd.UseVisualStyleBackColor = true;
            // 
            // lblBlSTB_CoCtr
            // 
            this.lblBlSTB_CoCtr.AutoSize = true;
            this.lblBlSTB_CoCtr.Location = new System.Drawing.Point(65, 73);
            this.lblBlSTB_CoCtr.Name = "lblBlSTB_CoCtr";
            this.lblBlSTB_CoCtr.Size = new System.Drawing.Size(48, 13);
            this.lblBlSTB_CoCtr.TabIndex = 33;
            this.lblBlSTB_CoCtr.Text = "Firm ?";
            // 
            // lblBlSTB_DtTo_Str
            // 
            this.lblBlSTB_DtTo_Str.AutoSize = true;
            this.lblBlSTB_DtTo_Str.Location = new System.Drawing.Point(65, 183);
            this.lblBlSTB_DtTo_Str.Name = "lblBlSTB_DtTo_Str";
            this.lblBlSTB_DtTo_Str.Size = new System.Drawing.Size(81, 13);
            this.lblBlSTB_DtTo_Str.TabIndex = 29;
            this.lblBlSTB_DtTo_Str.Text = "Bill Date To";
            this.lblBlSTB_DtTo_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlSTB_DtFrom_Str
            // 
            this.lblBlSTB_DtFrom_Str.AutoSize = true;
            this.lblBlSTB_DtFrom_Str.Location = new System.Drawing.Point(65, 130);
            this.lblBlSTB_DtFrom_Str.Name = "lblBlSTB_DtFrom_Str";
            this.lblBlSTB_DtFrom_Str.Size = new System.Drawing.Size(99, 13);
            this.lblBlSTB_DtFrom_Str.TabIndex = 28;
            this.lblBlSTB_DtFrom_Str.Text = "Bill Date From";
            this.lblBlSTB_DtFrom_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpBylFeesRmndr
            // 
            this.tpBylFeesRmndr.Controls.Add(this.tbBlFRL_BylUptoDt_Str);
            this.tpBylFeesRmndr.Controls.Add(this.lblBlFRL_BylUptoDt_Str);
            this.tpBylFeesRmndr.Controls.Add(this.lblBlFRL_CoCtr);
            this.tpBylFeesRmndr.Controls.Add(this.nudBlFRL_2);
            this.tpBylFeesRmndr.Controls.Add(this.cmbBlFRL_CoCtr);
            this.tpBylFeesRmndr.Controls.Add(this.gbxBlFRL_Page);
            this.tpBylFeesRmndr.Controls.Add(this.lblBlFRL_RmndrDt_Str);
            this.tpBylFeesRmndr.Controls.Add(this.tbBlFRL_RmndrDt_Str);
            this.tpBylFeesRmndr.Controls.Add(this.gbxBlFRL_Order);
            this.tpBylFeesRmndr.Location = new System.Drawing.Point(4, 22);
            this.tpBylFeesRmndr.Name = "tpBylFeesRmndr";
            this.tpBylFeesRmndr.Size = new System.Drawing.Size(389, 282);
            this.tpBylFeesRmndr.TabIndex = 24;
            this.tpBylFeesRmndr.Text = "Fees Reminder";
            this.tpBylFeesRmndr.UseVisualStyleBackColor = true;
            // 
            // lblBlFRL_CoCtr
            // 
            this.lblBlFRL_CoCtr.AutoSize = true;
            this.lblBlFRL_CoCtr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBlFRL_CoCtr.Location = new System.Drawing.Point(224, 179);
            this.lblBlFRL_CoCtr.Name = "lblBlFRL_CoCtr";
            this.lblBlFRL_CoCtr.Size = new System.Drawing.Size(115, 13);
            this.lblBlFRL_CoCtr.TabIndex = 5;
            this.lblBlFRL_CoCtr.Text = "For which Firm ?";
            this.lblBlFRL_CoCtr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblBlFRL_RmndrDt_Str
            // 
            this.lblBlFRL_RmndrDt_Str.AutoSize = true;
            this.lblBlFRL_RmndrDt_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBlFRL_RmndrDt_Str.Location = new System.Drawing.Point(246, 32);
            this.lblBlFRL_RmndrDt_Str.Name = "lblBlFRL_RmndrDt_Str";
            this.lblBlFRL_RmndrDt_Str.Size = new System.Drawing.Size(80, 13);
            this.lblBlFRL_RmndrDt_Str.TabIndex = 2;
            this.lblBlFRL_RmndrDt_Str.Text = "Letter Date";
            this.lblBlFRL_RmndrDt_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbBlFRL_RmndrDt_Str
            // 
            this.tbBlFRL_RmndrDt_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlFRL_RmndrDt_Str.Location = new System.Drawing.Point(237, 50);
            this.tbBlFRL_RmndrDt_Str.Name = "tbBlFRL_RmndrDt_Str";
            this.tbBlFRL_RmndrDt_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBlFRL_RmndrDt_Str.TabIndex = 1;
            this.tbBlFRL_RmndrDt_Str.Text = "dd/mm/yyyy";
            this.tbBlFRL_RmndrDt_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBlFRL_RmndrDt_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBlFRL_RmndrDt_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // tpBylSTxColld
            // 
            this.tpBylSTxColld.Controls.Add(this.lblBlSTR_CoCtr);
            this.tpBylSTxColld.Controls.Add(this.cmbBlSTR_CoCtr);
            this.tpBylSTxColld.Controls.Add(this.tbBlSTR_DtTo_Str);
            this.tpBylSTxColld.Controls.Add(this.tbBlSTR_DtFrom_Str);
            this.tpBylSTxColld.Controls.Add(this.lblBlSTR_DtTo_Str);
            this.tpBylSTxColld.Controls.Add(this.lblBlSTR_DtFrom_Str);
            this.tpBylSTxColld.Location = new System.Drawing.Point(4, 22);
            this.tpBylSTxColld.Name = "tpBylSTxColld";
            this.tpBylSTxColld.Size = new System.Drawing.Size(389, 282);
            this.tpBylSTxColld.TabIndex = 20;
            this.tpBylSTxColld.Text = "Service Tax Collected";
            this.tpBylSTxColld.UseVisualStyleBackColor = true;
            // 
            // cmbBlSTR_CoCtr
            // 
            this.cmbBlSTR_CoCtr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlSTR_CoCtr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBlSTR_CoCtr.Location = new System.Drawing.Point(115, 69);
            this.cmbBlSTR_CoCtr.Name = "cmbBlSTR_CoCtr";
            this.cmbBlSTR_CoCtr.Size = new System.Drawing.Size(175, 21);
            this.cmbBlSTR_CoCtr.TabIndex = 26;
            // 
            // tpByldCatgry
            // 
            this.tpByldCatgry.Controls.Add(this.lblB4C_FirmNo);
            this.tpByldCatgry.Controls.Add(this.cmbB4C_FirmNo);
            this.tpByldCatgry.Controls.Add(this.tbB4C_DtTo_Str);
            this.tpByldCatgry.Controls.Add(this.tbB4C_DtFrom_Str);
            this.tpByldCatgry.Controls.Add(this.lblB4C_DtTo_Str);
            this.tpByldCatgry.Controls.Add(this.lblB4C_DtFrom_Str);
            this.tpByldCatgry.Location = new System.Drawing.Point(4, 22);
            this.tpByldCatgry.Name = "tpByldCatgry";
            this.tpByldCatgry.Size = new System.Drawing.Size(389, 282);
            this.tpByldCatgry.TabIndex = 26;
            this.tpByldCatgry.Text = "Category-wise Billing";
            this.tpByldCatgry.UseVisualStyleBackColor = true;
            // 
            // lblB4C_FirmNo
            // 
            this.lblB4C_FirmNo.AutoSize = true;
            this.lblB4C_FirmNo.Location = new System.Drawing.Point(89, 48);
            this.lblB4C_FirmNo.Name = "lblB4C_FirmNo";
            this.lblB4C_FirmNo.Size = new System.Drawing.Size(48, 13);
            this.lblB4C_FirmNo.TabIndex = 13;
            this.lblB4C_FirmNo.Text = "Firm ?";
            // 
            // cmbB4C_FirmNo
            // 
            this.cmbB4C_FirmNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbB4C_FirmNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbB4C_FirmNo.Location = new System.Drawing.Point(139, 44);
            this.cmbB4C_FirmNo.Name = "cmbB4C_FirmNo";
            this.cmbB4C_FirmNo.Size = new System.Drawing.Size(161, 21);
            this.cmbB4C_FirmNo.TabIndex = 12;
            // 
            // tbB4C_DtTo_Str
            // 
            this.tbB4C_DtTo_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbB4C_DtTo_Str.Location = new System.Drawing.Point(199, 136);
            this.tbB4C_DtTo_Str.Name = "tbB4C_DtTo_Str";
            this.tbB4C_DtTo_Str.Size = new System.Drawing.Size(100, 21);
            this.tbB4C_DtTo_Str.TabIndex = 11;
            this.tbB4C_DtTo_Str.Text = "dd/mm/yyyy";
            this.tbB4C_DtTo_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbB4C_DtTo_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbB4C_DtTo_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // tbB4C_DtFrom_Str
            // 
            this.tbB4C_DtFrom_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbB4C_DtFrom_Str.Location = new System.Drawing.Point(199, 104);
            this.tbB4C_DtFrom_Str.Name = "tbB4C_DtFrom_Str";
            this.tbB4C_DtFrom_Str.Size = new System.Drawing.Size(100, 21);
            this.tbB4C_DtFrom_Str.TabIndex = 10;
            this.tbB4C_DtFrom_Str.Text = "dd/mm/yyyy";
            this.tbB4C_DtFrom_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbB4C_DtFrom_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbB4C_DtFrom_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // lblB4C_DtTo_Str
            // 
            this.lblB4C_DtTo_Str.AutoSize = true;
            this.lblB4C_DtTo_Str.Location = new System.Drawing.Point(90, 139);
            this.lblB4C_DtTo_Str.Name = "lblB4C_DtTo_Str";
            this.lblB4C_DtTo_Str.Size = new System.Drawing.Size(81, 13);
            this.lblB4C_DtTo_Str.TabIndex = 9;
            this.lblB4C_DtTo_Str.Text = "Bill Date To";
            this.lblB4C_DtTo_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblB4C_DtFrom_Str
            // 
            this.lblB4C_DtFrom_Str.AutoSize = true;
            this.lblB4C_DtFrom_Str.Location = new System.Drawing.Point(90, 108);
            this.lblB4C_DtFrom_Str.Name = "lblB4C_DtFrom_Str";
            this.lblB4C_DtFrom_Str.Size = new System.Drawing.Size(99, 13);
            this.lblB4C_DtFrom_Str.TabIndex = 8;
            this.lblB4C_DtFrom_Str.Text = "Bill Date From";
            this.lblB4C_DtFrom_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(440, 248);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 26);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            // 
            // gbxOutputFormat
            // 
            this.gbxOutputFormat.BackColor = System.Drawing.Color.Aqua;
            this.gbxOutputFormat.Controls.Add(this.rbOutputFormatExcel_Csv);
            this.gbxOutputFormat.Controls.Add(this.rbOutputFormatText);
            this.gbxOutputFormat.Controls.Add(this.rbOutputFormatTX);
            this.gbxOutputFormat.Controls.Add(this.cbxPrintSpecialCharacters);
            this.gbxOutputFormat.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxOutputFormat.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxOutputFormat.Location = new System.Drawing.Point(411, 26);
            this.gbxOutputFormat.Name = "gbxOutputFormat";
            this.gbxOutputFormat.Size = new System.Drawing.Size(126, 153);
            this.gbxOutputFormat.TabIndex = 16;
            this.gbxOutputFormat.TabStop = false;
            this.gbxOutputFormat.Text = "Report Type";
            // 
            // rbOutputFormatExcel_Csv
            // 
            this.rbOutputFormatExcel_Csv.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.rbOutputFormatExcel_Csv.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbOutputFormatExcel_Csv.Location = new System.Drawing.Point(8, 58);
            this.rbOutputFormatExcel_Csv.Name = "rbOutputFormatExcel_Csv";
            this.rbOutputFormatExcel_Csv.Size = new System.Drawing.Size(116, 18);
            this.rbOutputFormatExcel_Csv.TabIndex = 8;
            this.rbOutputFormatExcel_Csv.Text = "Excel  (Csv)";
            // 
            // rbOutputFormatText
            // 
            this.rbOutputFormatText.Checked = true;
            this.rbOutputFormatText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.rbOutputFormatText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbOutputFormatText.Location = new System.Drawing.Point(8, 84);
            this.rbOutputFormatText.Name = "rbOutputFormatText";
            this.rbOutputFormatText.Size = new System.Drawing.Size(57, 17);
            this.rbOutputFormatText.TabIndex = 1;
            this.rbOutputFormatText.TabStop = true;
            this.rbOutputFormatText.Text = "Text";
            // 
            // rbOutputFormatTX
            // 
            this.rbOutputFormatTX.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.rbOutputFormatTX.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbOutputFormatTX.Location = new System.Drawing.Point(8, 33);
            this.rbOutputFormatTX.Name = "rbOutputFormatTX";
            this.rbOutputFormatTX.Size = new System.Drawing.Size(94, 17);
            this.rbOutputFormatTX.TabIndex = 0;
            this.rbOutputFormatTX.Text = "Document";
            // 
            // cbxPrintSpecialCharacters
            // 
            this.cbxPrintSpecialCharacters.BackColor = System.Drawing.Color.LightBlue;
            this.cbxPrintSpecialCharacters.Checked = true;
            this.cbxPrintSpecialCharacters.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxPrintSpecialCharacters.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbxPrintSpecialCharacters.Font = new System.Drawing.Font("Verdana", 7.5F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxPrintSpecialCharacters.Location = new System.Drawing.Point(5, 106);
            this.cbxPrintSpecialCharacters.Name = "cbxPrintSpecialCharacters";
            this.cbxPrintSpecialCharacters.Size = new System.Drawing.Size(115, 42);
            this.cbxPrintSpecialCharacters.TabIndex = 7;
            this.cbxPrintSpecialCharacters.Text = "Print  Text Formatting Characters";
            this.cbxPrintSpecialCharacters.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbxPrintSpecialCharacters.UseVisualStyleBackColor = false;
            // 
            // tbBlFRL_BylUptoDt_Str
            // 
            this.tbBlFRL_BylUptoDt_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlFRL_BylUptoDt_Str.Location = new System.Drawing.Point(237, 119);
            this.tbBlFRL_BylUptoDt_Str.Name = "tbBlFRL_BylUptoDt_Str";
            this.tbBlFRL_BylUptoDt_Str.Size = new System.Drawing.Size(100, 21);
            this.tbBlFRL_BylUptoDt_Str.TabIndex = 33;
            this.tbBlFRL_BylUptoDt_Str.Text = "dd/mm/yyyy";
            this.tbBlFRL_BylUptoDt_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBlFRL_BylUptoDt_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBlFRL_BylUptoDt_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // lblBlFRL_BylUptoDt_Str
            // 
            this.lblBlFRL_BylUptoDt_Str.AutoSize = true;
            this.lblBlFRL_BylUptoDt_Str.Location = new System.Drawing.Point(232, 103);
            this.lblBlFRL_BylUptoDt_Str.Name = "lblBlFRL_BylUptoDt_Str";
            this.lblBlFRL_BylUptoDt_Str.Size = new System.Drawing.Size(111, 13);
            this.lblBlFRL_BylUptoDt_Str.TabIndex = 32;
            this.lblBlFRL_BylUptoDt_Str.Text = "Date - Bills upto";
            this.lblBlFRL_BylUptoDt_Str.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmRepOptsBillg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.ClientSize = new System.Drawing.Size(545, 318);
            this.Controls.Add(this.gbxOutputFormat);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRepOptsBillg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Report  Options";
            this.Shown += new System.EventHandler(this.FrmRepOptsBillg_Shown);
            this.gbxBlPR_Order.ResumeLayout(false);
            this.gbxBlPR_Order.PerformLayout();
            this.tpBylClyNotByld.ResumeLayout(false);
            this.gbxBlNBL_RetFiledStat.ResumeLayout(false);
            this.gbxBlNBL_RetFiledStat.PerformLayout();
            this.gbxBlNBL_Order.ResumeLayout(false);
            this.gbxBlNBL_Order.PerformLayout();
            this.tpBylRcptReg.ResumeLayout(false);
            this.tpBylRcptReg.PerformLayout();
            this.gbxBlRR_Order.ResumeLayout(false);
            this.gbxBlRR_Order.PerformLayout();
            this.gbxBlPR_ClyGrp.ResumeLayout(false);
            this.gbxBlPR_ClyGrp.PerformLayout();
            this.tpBylReg.ResumeLayout(false);
            this.tpBylReg.PerformLayout();
            this.gbxBYR_Srl.ResumeLayout(false);
            this.gbxBYR_Srl.PerformLayout();
            this.gbxBYR_ClyGrp.ResumeLayout(false);
            this.gbxBYR_ClyGrp.PerformLayout();
            this.gbxBYR_Order.ResumeLayout(false);
            this.gbxBYR_Order.PerformLayout();
            this.gbxBlFRL_Page.ResumeLayout(false);
            this.gbxBlFRL_Page.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlFRL_2)).EndInit();
            this.gbxBlFRL_Order.ResumeLayout(false);
            this.gbxBlFRL_Order.PerformLayout();
            this.gbxBlPR_Srl.ResumeLayout(false);
            this.gbxBlPR_Srl.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tpDefault.ResumeLayout(false);
            this.tpBYLRCT.ResumeLayout(false);
            this.tpBYLRCT.PerformLayout();
            this.tpBylPndgReg.ResumeLayout(false);
            this.tpBylPndgReg.PerformLayout();
            this.tpBylRctAdj.ResumeLayout(false);
            this.tpBylRctAdj.PerformLayout();
            this.gbxAdj_Srl.ResumeLayout(false);
            this.gbxAdj_Srl.PerformLayout();
            this.tpBylSTxChrgd.ResumeLayout(false);
            this.tpBylSTxChrgd.PerformLayout();
            this.tpBylFeesRmndr.ResumeLayout(false);
            this.tpBylFeesRmndr.PerformLayout();
            this.tpBylSTxColld.ResumeLayout(false);
            this.tpBylSTxColld.PerformLayout();
            this.tpByldCatgry.ResumeLayout(false);
            this.tpByldCatgry.PerformLayout();
            this.gbxOutputFormat.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblBlSTB_CoCtr;
        private System.Windows.Forms.Label lblNoOptions;
        private System.Windows.Forms.TextBox tbAdj_DtFrom_Str;
        private System.Windows.Forms.RadioButton rbBlPR_ClyGrpAll;
        private System.Windows.Forms.RadioButton rbBlNBL_RetFiledStatFiled;
        private System.Windows.Forms.TextBox tbBYR_DtTo_Str;
        private System.Windows.Forms.RadioButton rbBYR_OrderBillDt;
        private System.Windows.Forms.Label lblBlSTB_DtTo_Str;
        private System.Windows.Forms.RadioButton rbAdj_SrlAll;
        private System.Windows.Forms.ComboBox cmbBlSTR_CoCtr;
        private System.Windows.Forms.TextBox tbBlPR_CustCd;
        private System.Windows.Forms.TabPage tpBylSTxChrgd;
        private System.Windows.Forms.ComboBox cmbBlNBL_GrpCd;
        private System.Windows.Forms.Label lblBlRR_DtTo_Str;
        private System.Windows.Forms.RadioButton rbBYR_SrlAll;
        private System.Windows.Forms.Label lblBlFRL_CoCtr;
        private System.Windows.Forms.Label lblAdj_CoCtr;
        private System.Windows.Forms.GroupBox gbxBYR_Srl;
        private System.Windows.Forms.Label lblBylLetterPad;
        private System.Windows.Forms.RadioButton rbBlFRL_PageLetterPad;
        private System.Windows.Forms.Label lblBlPR_Srl;
        private System.Windows.Forms.RadioButton rbBlPR_OrderGroup;
        private System.Windows.Forms.RadioButton rbBlNBL_RetFiledStatNotFiled;
        private System.Windows.Forms.TabPage tpBylSTxColld;
        private System.Windows.Forms.RadioButton rbBlRR_OrderGroup;
        private System.Windows.Forms.TabPage tpBylFeesRmndr;
        private System.Windows.Forms.GroupBox gbxAdj_Srl;
        private System.Windows.Forms.Label lblBYR_FirmNo;
        private System.Windows.Forms.Label lblBlFRL_RmndrDt_Str;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rbBYR_ClyGrpPartic;
        private System.Windows.Forms.TabPage tpDefault;
        private System.Windows.Forms.TextBox tbBlPR_DtFrom_Str;
        private System.Windows.Forms.CheckBox cbxBYR_BylDtls;
        private System.Windows.Forms.GroupBox gbxBYR_Order;
        private System.Windows.Forms.Label lblBlSTB_DtFrom_Str;
        private System.Windows.Forms.TextBox tbBlFRL_RmndrDt_Str;
        private System.Windows.Forms.ComboBox cmbBlPR_GroupId;
        private System.Windows.Forms.TabPage tpBYLRCT;
        private System.Windows.Forms.TextBox tbBlBR_CustCd;
        private System.Windows.Forms.ComboBox cmbBYR_GroupId;
        private System.Windows.Forms.TextBox tbBlRR_DtFrom_Str;
        private System.Windows.Forms.Label lblBYR_Srl;
        private System.Windows.Forms.RadioButton rbBlRR_OrderClient;
        private System.Windows.Forms.TextBox tbBYR_DtFrom_Str;
        private System.Windows.Forms.TabPage tpBylRctAdj;
        private System.Windows.Forms.CheckBox cbxHalfPage;
        private System.Windows.Forms.TabPage tpBylPndgReg;
        private System.Windows.Forms.RadioButton rbBlFRL_OrderClient;
        private System.Windows.Forms.Label lblBlPR_ToDt;
        private System.Windows.Forms.RadioButton rbBlPR_OrderClient;
        private System.Windows.Forms.TextBox tbAdj_DtTo_Str;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Label lblBlPR_CoCtr;
        private System.Windows.Forms.RadioButton rbBYR_ClyGrpAll;
        private System.Windows.Forms.TextBox tbBlPR_DtTo_Str;
        private System.Windows.Forms.Label lblBlSTR_CoCtr;
        private System.Windows.Forms.GroupBox gbxBlNBL_RetFiledStat;
        private System.Windows.Forms.RadioButton rbBlFRL_OrderGroup;
        private System.Windows.Forms.TextBox tbBlSTB_DtFrom_Str;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox gbxBlPR_Srl;
        private System.Windows.Forms.ComboBox cmbAdj_Srl;
        private System.Windows.Forms.Label lblBlRR_CoCtr;
        private System.Windows.Forms.RadioButton rbBlNBL_OrderGroup;
        private System.Windows.Forms.ComboBox cmbBlSTB_CoCtr;
        private System.Windows.Forms.RadioButton rbBYR_OrderClient;
        private System.Windows.Forms.ComboBox cmbBlRR_GrpCd;
        private System.Windows.Forms.ComboBox cmbBlFRL_CoCtr;
        private System.Windows.Forms.GroupBox gbxBlFRL_Order;
        private System.Windows.Forms.Label lblAdj_DtFrom_Str;
        private System.Windows.Forms.Label lblBlSTR_DtFrom_Str;
        private System.Windows.Forms.TextBox tbBlFRL_CustCd;
        private System.Windows.Forms.GroupBox gbxBlNBL_Order;
        private System.Windows.Forms.RadioButton rbBlRR_OrderAll;
        private System.Windows.Forms.GroupBox gbxBlRR_Order;
        private System.Windows.Forms.Label lblBlSTR_DtTo_Str;
        private System.Windows.Forms.Label lblBlPR_FromDt;
        private System.Windows.Forms.RadioButton rbAdj_SrlPartic;
        private System.Windows.Forms.ComboBox cmbBlPR_CoCtr;
        private System.Windows.Forms.TextBox tbBlSTR_DtTo_Str;
        private System.Windows.Forms.TextBox tbBlRR_CustCd;
        private System.Windows.Forms.Label lblBYR_FromDt;
        private System.Windows.Forms.Label lblBlRR_DtFrom_Str;
        private System.Windows.Forms.NumericUpDown nudBlFRL_2;
        private System.Windows.Forms.GroupBox gbxBYR_ClyGrp;
        private System.Windows.Forms.GroupBox gbxBlFRL_Page;
        private System.Windows.Forms.TextBox tbBlSTB_DtTo_Str;
        private System.Windows.Forms.TabPage tpBylReg;
        private System.Windows.Forms.ComboBox cmbBYR_FirmNo;
        private System.Windows.Forms.TextBox tbBlSTR_DtFrom_Str;
        private System.Windows.Forms.RadioButton rbBYR_OrderBillNo;
        private System.Windows.Forms.RadioButton rbBlPR_ClyGrpPartic;
        private System.Windows.Forms.ComboBox cmbAdj_CoCtr;
        private System.Windows.Forms.RadioButton rbBlNBL_OrderClient;
        private System.Windows.Forms.GroupBox gbxBlPR_ClyGrp;
        private System.Windows.Forms.Label lblAdj_DtTo_Str;
        private System.Windows.Forms.CheckBox cbxBillDues;
        private System.Windows.Forms.RadioButton rbBlPR_SrlPartic;
        private System.Windows.Forms.Label lblBlFRL_LetterPadLines;
        private System.Windows.Forms.TabPage tpBylRcptReg;
        private System.Windows.Forms.RadioButton rbBYR_SrlPartic;
        private System.Windows.Forms.TabPage tpBylClyNotByld;
        private System.Windows.Forms.Label lblBYR_ToDt;
        private System.Windows.Forms.RadioButton rbBlNBL_RetFiledStatBoth;
        private System.Windows.Forms.ComboBox cmbBlFRL_GrpCd;
        private System.Windows.Forms.RadioButton rbBlPR_SrlAll;
        private System.Windows.Forms.ComboBox cmbBlRR_CoCtr;
        private System.Windows.Forms.ComboBox cmbBlPR_Srl;
        private System.Windows.Forms.Label lblAdj_Srl;
        private System.Windows.Forms.TextBox tbBlRR_DtTo_Str;
        private System.Windows.Forms.ComboBox cmbBYR_SrlCode;
        private System.Windows.Forms.RadioButton rbBlFRL_PagePlainPaper;
        private System.Windows.Forms.RadioButton rbBYR_OrderGroup;
        private System.Windows.Forms.GroupBox gbxBlPR_Order;
        private System.Windows.Forms.TextBox tbLetterPadLines;
        private System.Windows.Forms.TextBox tbBlFRL_LetterPadLines;
        private System.Windows.Forms.GroupBox gbxOutputFormat;
        private System.Windows.Forms.RadioButton rbOutputFormatExcel_Csv;
        private System.Windows.Forms.RadioButton rbOutputFormatText;
        private System.Windows.Forms.RadioButton rbOutputFormatTX;
        private System.Windows.Forms.CheckBox cbxPrintSpecialCharacters;
        private System.Windows.Forms.TabPage tpByldCatgry;
        private System.Windows.Forms.Label lblB4C_FirmNo;
        private System.Windows.Forms.ComboBox cmbB4C_FirmNo;
        private System.Windows.Forms.TextBox tbB4C_DtTo_Str;
        private System.Windows.Forms.TextBox tbB4C_DtFrom_Str;
        private System.Windows.Forms.Label lblB4C_DtTo_Str;
        private System.Windows.Forms.Label lblB4C_DtFrom_Str;
        private System.Windows.Forms.CheckBox cbxBillYrPrint;
        private System.Windows.Forms.TextBox tbBlFRL_BylUptoDt_Str;
        private System.Windows.Forms.Label lblBlFRL_BylUptoDt_Str;
    }
}
