namespace BrileNex.ITax0910.Reports
{
	partial class FrmRepClyInfo
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{	if( disposing && ( components != null ) )
			{	components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.rbBdayList = new System.Windows.Forms.RadioButton();
			this.btnIsrUp = new System.Windows.Forms.Button();
			this.cbxGrpCd = new System.Windows.Forms.CheckBox();
			this.pnlConditions = new System.Windows.Forms.Panel();
			this.cbxAndOr = new System.Windows.Forms.CheckBox();
			this.cmbCommonValues = new System.Windows.Forms.ComboBox();
			this.lblCondition = new System.Windows.Forms.Label();
			this.lblConditions = new System.Windows.Forms.Label();
			this.btnAddCondtn = new System.Windows.Forms.Button();
			this.tbCondition = new System.Windows.Forms.TextBox();
			this.cmbCndtns = new System.Windows.Forms.ComboBox();
			this.lblCndtns = new System.Windows.Forms.Label();
			this.lbxCndtns = new System.Windows.Forms.ListBox();
			this.chSelectedIncItems = new System.Windows.Forms.ColumnHeader();
			this.btnRepoTotIncm = new System.Windows.Forms.Button();
			this.chItems = new System.Windows.Forms.ColumnHeader();
			this.lblGrpCdFilter = new System.Windows.Forms.Label();
			this.rbCatgryList = new System.Windows.Forms.RadioButton();
			this.btnIsrFirst = new System.Windows.Forms.Button();
			this.btnOrderUp = new System.Windows.Forms.Button();
			this.tpPreDefRep = new System.Windows.Forms.TabPage();
			this.gbxPreDefRep = new System.Windows.Forms.GroupBox();
			this.rbChllnReg = new System.Windows.Forms.RadioButton();
			this.rbTelDir = new System.Windows.Forms.RadioButton();
			this.rbFileIndx = new System.Windows.Forms.RadioButton();
			this.rbRefundLst = new System.Windows.Forms.RadioButton();
			this.rbRetFylgRep = new System.Windows.Forms.RadioButton();
			this.tpTotIncm = new System.Windows.Forms.TabPage();
			this.trvIncItems = new System.Windows.Forms.TreeView();
			this.cbxFileNo = new System.Windows.Forms.CheckBox();
			this.cmbFileNo = new System.Windows.Forms.ComboBox();
			this.cmbGroup = new System.Windows.Forms.ComboBox();
			this.lvSelIncItems = new System.Windows.Forms.ListView();
			this.lblSelectedItems = new System.Windows.Forms.Label();
			this.btnIsrLast = new System.Windows.Forms.Button();
			this.btnIsrDown = new System.Windows.Forms.Button();
			this.btnIsrClearSelctd = new System.Windows.Forms.Button();
			this.lblFileNoFilter = new System.Windows.Forms.Label();
			this.lblIncItems = new System.Windows.Forms.Label();
			this.btnRepoClyInfo = new System.Windows.Forms.Button();
			this.lblOrders = new System.Windows.Forms.Label();
			this.btnOrderClear = new System.Windows.Forms.Button();
			this.btnOrderLast = new System.Windows.Forms.Button();
			this.btnOrderDown = new System.Windows.Forms.Button();
			this.btnOrderFirst = new System.Windows.Forms.Button();
			this.lvOrders = new System.Windows.Forms.ListView();
			this.lblSelects = new System.Windows.Forms.Label();
			this.tpClyInfo = new System.Windows.Forms.TabPage();
			this.trvSelects = new System.Windows.Forms.TreeView();
			this.btnRepoPreDefined = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.cbxPAN = new System.Windows.Forms.CheckBox();
			this.cbxBirthDt = new System.Windows.Forms.CheckBox();
			this.pnlConditions.SuspendLayout();
			this.tpPreDefRep.SuspendLayout();
			this.gbxPreDefRep.SuspendLayout();
			this.tpTotIncm.SuspendLayout();
			this.tpClyInfo.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// rbBdayList
			// 
			this.rbBdayList.AutoSize = true;
			this.rbBdayList.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
			this.rbBdayList.Location = new System.Drawing.Point(16, 104);
			this.rbBdayList.Name = "rbBdayList";
			this.rbBdayList.Size = new System.Drawing.Size(154, 18);
			this.rbBdayList.TabIndex = 3;
			this.rbBdayList.Text = "3.  Birthday  Listing";
			// 
			// btnIsrUp
			// 
			this.btnIsrUp.Location = new System.Drawing.Point(474, 232);
			this.btnIsrUp.Name = "btnIsrUp";
			this.btnIsrUp.Size = new System.Drawing.Size(54, 24);
			this.btnIsrUp.TabIndex = 11;
			this.btnIsrUp.Text = "Up";
			this.btnIsrUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnIsrUp.Click += new System.EventHandler(this.TotalInc_SelCols_Navigate);
			// 
			// cbxGrpCd
			// 
			this.cbxGrpCd.Location = new System.Drawing.Point(591, 298);
			this.cbxGrpCd.Name = "cbxGrpCd";
			this.cbxGrpCd.Size = new System.Drawing.Size(132, 17);
			this.cbxGrpCd.TabIndex = 21;
			this.cbxGrpCd.Text = "Print Group Code";
			// 
			// pnlConditions
			// 
			this.pnlConditions.BackColor = System.Drawing.Color.Transparent;
			this.pnlConditions.Controls.Add(this.cbxAndOr);
			this.pnlConditions.Controls.Add(this.cmbCommonValues);
			this.pnlConditions.Controls.Add(this.lblCondition);
			this.pnlConditions.Controls.Add(this.lblConditions);
			this.pnlConditions.Controls.Add(this.btnAddCondtn);
			this.pnlConditions.Controls.Add(this.tbCondition);
			this.pnlConditions.Controls.Add(this.cmbCndtns);
			this.pnlConditions.Controls.Add(this.lblCndtns);
			this.pnlConditions.Controls.Add(this.lbxCndtns);
			this.pnlConditions.Location = new System.Drawing.Point(5, 189);
			this.pnlConditions.Name = "pnlConditions";
			this.pnlConditions.Size = new System.Drawing.Size(328, 175);
			this.pnlConditions.TabIndex = 17;
			// 
			// cbxAndOr
			// 
			this.cbxAndOr.Checked = true;
			this.cbxAndOr.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxAndOr.Location = new System.Drawing.Point(7, 8);
			this.cbxAndOr.Name = "cbxAndOr";
			this.cbxAndOr.Size = new System.Drawing.Size(115, 17);
			this.cbxAndOr.TabIndex = 19;
			this.cbxAndOr.Text = "All Conditions";
			this.cbxAndOr.UseVisualStyleBackColor = true;
			// 
			// cmbCommonValues
			// 
			this.cmbCommonValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCommonValues.FormattingEnabled = true;
			this.cmbCommonValues.Location = new System.Drawing.Point(11, 113);
			this.cmbCommonValues.Name = "cmbCommonValues";
			this.cmbCommonValues.Size = new System.Drawing.Size(88, 21);
			this.cmbCommonValues.TabIndex = 18;
			// 
			// lblCondition
			// 
			this.lblCondition.Location = new System.Drawing.Point(8, 73);
			this.lblCondition.Name = "lblCondition";
			this.lblCondition.Size = new System.Drawing.Size(85, 12);
			this.lblCondition.TabIndex = 17;
			this.lblCondition.Text = "Values";
			// 
			// lblConditions
			// 
			this.lblConditions.Location = new System.Drawing.Point(8, 35);
			this.lblConditions.Name = "lblConditions";
			this.lblConditions.Size = new System.Drawing.Size(88, 13);
			this.lblConditions.TabIndex = 11;
			this.lblConditions.Text = "Conditions";
			// 
			// btnAddCondtn
			// 
			this.btnAddCondtn.Location = new System.Drawing.Point(11, 141);
			this.btnAddCondtn.Name = "btnAddCondtn";
			this.btnAddCondtn.Size = new System.Drawing.Size(88, 21);
			this.btnAddCondtn.TabIndex = 14;
			this.btnAddCondtn.Text = "Add";
			this.btnAddCondtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAddCondtn.Click += new System.EventHandler(this.BtnAddCondtn_Click);
			// 
			// tbCondition
			// 
			this.tbCondition.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbCondition.Location = new System.Drawing.Point(11, 87);
			this.tbCondition.Name = "tbCondition";
			this.tbCondition.Size = new System.Drawing.Size(88, 21);
			this.tbCondition.TabIndex = 13;
			// 
			// cmbCndtns
			// 
			this.cmbCndtns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCndtns.DropDownWidth = 150;
			this.cmbCndtns.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbCndtns.Location = new System.Drawing.Point(11, 50);
			this.cmbCndtns.Name = "cmbCndtns";
			this.cmbCndtns.Size = new System.Drawing.Size(88, 21);
			this.cmbCndtns.TabIndex = 12;
			// 
			// lblCndtns
			// 
			this.lblCndtns.BackColor = System.Drawing.Color.Tan;
			this.lblCndtns.Location = new System.Drawing.Point(122, 7);
			this.lblCndtns.Name = "lblCndtns";
			this.lblCndtns.Size = new System.Drawing.Size(194, 15);
			this.lblCndtns.TabIndex = 16;
			this.lblCndtns.Text = " Selected  Conditions";
			// 
			// lbxCndtns
			// 
			this.lbxCndtns.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbxCndtns.Location = new System.Drawing.Point(124, 23);
			this.lbxCndtns.Name = "lbxCndtns";
			this.lbxCndtns.Size = new System.Drawing.Size(192, 147);
			this.lbxCndtns.TabIndex = 15;
			this.lbxCndtns.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbxCndtns_KeyUp);
			// 
			// chSelectedIncItems
			// 
			this.chSelectedIncItems.Text = "Selected Items";
			this.chSelectedIncItems.Width = 278;
			// 
			// btnRepoTotIncm
			// 
			this.btnRepoTotIncm.Location = new System.Drawing.Point(464, 402);
			this.btnRepoTotIncm.Name = "btnRepoTotIncm";
			this.btnRepoTotIncm.Size = new System.Drawing.Size(75, 26);
			this.btnRepoTotIncm.TabIndex = 2;
			this.btnRepoTotIncm.Text = "Report Isr";
			this.btnRepoTotIncm.Visible = false;
			this.btnRepoTotIncm.Click += new System.EventHandler(this.btnRepoTotIncm_Click);
			// 
			// chItems
			// 
			this.chItems.Text = "Selected Columns";
			this.chItems.Width = 305;
			// 
			// lblGrpCdFilter
			// 
			this.lblGrpCdFilter.BackColor = System.Drawing.SystemColors.Info;
			this.lblGrpCdFilter.Location = new System.Drawing.Point(415, 322);
			this.lblGrpCdFilter.Name = "lblGrpCdFilter";
			this.lblGrpCdFilter.Size = new System.Drawing.Size(127, 15);
			this.lblGrpCdFilter.TabIndex = 5;
			this.lblGrpCdFilter.Text = " Filter Group Code";
			this.lblGrpCdFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rbCatgryList
			// 
			this.rbCatgryList.AutoSize = true;
			this.rbCatgryList.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
			this.rbCatgryList.Location = new System.Drawing.Point(16, 200);
			this.rbCatgryList.Name = "rbCatgryList";
			this.rbCatgryList.Size = new System.Drawing.Size(154, 18);
			this.rbCatgryList.TabIndex = 5;
			this.rbCatgryList.Text = "6.  Category Listing";
			// 
			// btnIsrFirst
			// 
			this.btnIsrFirst.Location = new System.Drawing.Point(414, 232);
			this.btnIsrFirst.Name = "btnIsrFirst";
			this.btnIsrFirst.Size = new System.Drawing.Size(54, 24);
			this.btnIsrFirst.TabIndex = 10;
			this.btnIsrFirst.Text = "1st";
			this.btnIsrFirst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnIsrFirst.Click += new System.EventHandler(this.TotalInc_SelCols_Navigate);
			// 
			// btnOrderUp
			// 
			this.btnOrderUp.Location = new System.Drawing.Point(424, 341);
			this.btnOrderUp.Name = "btnOrderUp";
			this.btnOrderUp.Size = new System.Drawing.Size(54, 23);
			this.btnOrderUp.TabIndex = 6;
			this.btnOrderUp.Text = "Up";
			this.btnOrderUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOrderUp.Click += new System.EventHandler(this.ClickSlctdCols_Navigation);
			// 
			// tpPreDefRep
			// 
			this.tpPreDefRep.Controls.Add(this.gbxPreDefRep);
			this.tpPreDefRep.Location = new System.Drawing.Point(4, 22);
			this.tpPreDefRep.Name = "tpPreDefRep";
			this.tpPreDefRep.Size = new System.Drawing.Size(765, 369);
			this.tpPreDefRep.TabIndex = 2;
			this.tpPreDefRep.Text = "Pre-Defined Reports";
			this.tpPreDefRep.ToolTipText = "Generate various Pre-defined Reports  ! ! !";
			// 
			// gbxPreDefRep
			// 
			this.gbxPreDefRep.BackColor = System.Drawing.SystemColors.Info;
			this.gbxPreDefRep.Controls.Add(this.rbChllnReg);
			this.gbxPreDefRep.Controls.Add(this.rbCatgryList);
			this.gbxPreDefRep.Controls.Add(this.rbTelDir);
			this.gbxPreDefRep.Controls.Add(this.rbBdayList);
			this.gbxPreDefRep.Controls.Add(this.rbFileIndx);
			this.gbxPreDefRep.Controls.Add(this.rbRefundLst);
			this.gbxPreDefRep.Controls.Add(this.rbRetFylgRep);
			this.gbxPreDefRep.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold);
			this.gbxPreDefRep.Location = new System.Drawing.Point(232, 43);
			this.gbxPreDefRep.Name = "gbxPreDefRep";
			this.gbxPreDefRep.Size = new System.Drawing.Size(232, 269);
			this.gbxPreDefRep.TabIndex = 2;
			this.gbxPreDefRep.TabStop = false;
			this.gbxPreDefRep.Text = "Your  Choice  ?";
			// 
			// rbChllnReg
			// 
			this.rbChllnReg.AutoSize = true;
			this.rbChllnReg.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
			this.rbChllnReg.Location = new System.Drawing.Point(16, 235);
			this.rbChllnReg.Name = "rbChllnReg";
			this.rbChllnReg.Size = new System.Drawing.Size(154, 18);
			this.rbChllnReg.TabIndex = 6;
			this.rbChllnReg.Text = "7.  Challan Register";
			// 
			// rbTelDir
			// 
			this.rbTelDir.AutoSize = true;
			this.rbTelDir.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
			this.rbTelDir.Location = new System.Drawing.Point(16, 72);
			this.rbTelDir.Name = "rbTelDir";
			this.rbTelDir.Size = new System.Drawing.Size(180, 18);
			this.rbTelDir.TabIndex = 4;
			this.rbTelDir.Text = "2.  Telephone Directory";
			// 
			// rbFileIndx
			// 
			this.rbFileIndx.AutoSize = true;
			this.rbFileIndx.Checked = true;
			this.rbFileIndx.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
			this.rbFileIndx.Location = new System.Drawing.Point(16, 40);
			this.rbFileIndx.Name = "rbFileIndx";
			this.rbFileIndx.Size = new System.Drawing.Size(116, 18);
			this.rbFileIndx.TabIndex = 2;
			this.rbFileIndx.TabStop = true;
			this.rbFileIndx.Text = "1.  File  Index";
			// 
			// rbRefundLst
			// 
			this.rbRefundLst.AutoSize = true;
			this.rbRefundLst.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
			this.rbRefundLst.Location = new System.Drawing.Point(16, 168);
			this.rbRefundLst.Name = "rbRefundLst";
			this.rbRefundLst.Size = new System.Drawing.Size(120, 18);
			this.rbRefundLst.TabIndex = 1;
			this.rbRefundLst.Text = "5.  Refund List";
			// 
			// rbRetFylgRep
			// 
			this.rbRetFylgRep.AutoSize = true;
			this.rbRetFylgRep.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
			this.rbRetFylgRep.Location = new System.Drawing.Point(16, 136);
			this.rbRetFylgRep.Name = "rbRetFylgRep";
			this.rbRetFylgRep.Size = new System.Drawing.Size(178, 18);
			this.rbRetFylgRep.TabIndex = 0;
			this.rbRetFylgRep.Text = "4.  Return Filing Report";
			// 
			// tpTotIncm
			// 
			this.tpTotIncm.Controls.Add(this.cbxBirthDt);
			this.tpTotIncm.Controls.Add(this.cbxPAN);
			this.tpTotIncm.Controls.Add(this.trvIncItems);
			this.tpTotIncm.Controls.Add(this.cbxGrpCd);
			this.tpTotIncm.Controls.Add(this.cbxFileNo);
			this.tpTotIncm.Controls.Add(this.cmbFileNo);
			this.tpTotIncm.Controls.Add(this.cmbGroup);
			this.tpTotIncm.Controls.Add(this.lvSelIncItems);
			this.tpTotIncm.Controls.Add(this.lblSelectedItems);
			this.tpTotIncm.Controls.Add(this.btnIsrFirst);
			this.tpTotIncm.Controls.Add(this.btnIsrUp);
			this.tpTotIncm.Controls.Add(this.btnIsrLast);
			this.tpTotIncm.Controls.Add(this.btnIsrDown);
			this.tpTotIncm.Controls.Add(this.btnIsrClearSelctd);
			this.tpTotIncm.Controls.Add(this.lblGrpCdFilter);
			this.tpTotIncm.Controls.Add(this.lblFileNoFilter);
			this.tpTotIncm.Controls.Add(this.lblIncItems);
			this.tpTotIncm.Location = new System.Drawing.Point(4, 22);
			this.tpTotIncm.Name = "tpTotIncm";
			this.tpTotIncm.Size = new System.Drawing.Size(765, 369);
			this.tpTotIncm.TabIndex = 1;
			this.tpTotIncm.Text = "Total Income Summary";
			this.tpTotIncm.ToolTipText = "Create your own Total Income Summary Report with all Statement of Income Figures ! ! !";
			// 
			// trvIncItems
			// 
			this.trvIncItems.CheckBoxes = true;
			this.trvIncItems.Location = new System.Drawing.Point(19, 36);
			this.trvIncItems.Name = "trvIncItems";
			this.trvIncItems.Size = new System.Drawing.Size(304, 151);
			this.trvIncItems.TabIndex = 22;
			this.trvIncItems.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvIncItems_AfterCheck);
			// 
			// cbxFileNo
			// 
			this.cbxFileNo.Checked = true;
			this.cbxFileNo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxFileNo.Location = new System.Drawing.Point(591, 276);
			this.cbxFileNo.Name = "cbxFileNo";
			this.cbxFileNo.Size = new System.Drawing.Size(104, 17);
			this.cbxFileNo.TabIndex = 20;
			this.cbxFileNo.Text = "Print File #";
			// 
			// cmbFileNo
			// 
			this.cmbFileNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFileNo.DropDownWidth = 200;
			this.cmbFileNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbFileNo.Location = new System.Drawing.Point(415, 282);
			this.cmbFileNo.Name = "cmbFileNo";
			this.cmbFileNo.Size = new System.Drawing.Size(128, 21);
			this.cmbFileNo.TabIndex = 19;
			// 
			// cmbGroup
			// 
			this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroup.DropDownWidth = 200;
			this.cmbGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbGroup.Location = new System.Drawing.Point(415, 338);
			this.cmbGroup.Name = "cmbGroup";
			this.cmbGroup.Size = new System.Drawing.Size(128, 21);
			this.cmbGroup.TabIndex = 18;
			// 
			// lvSelIncItems
			// 
			this.lvSelIncItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chSelectedIncItems});
			this.lvSelIncItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvSelIncItems.FullRowSelect = true;
			this.lvSelIncItems.HideSelection = false;
			this.lvSelIncItems.Location = new System.Drawing.Point(414, 40);
			this.lvSelIncItems.Name = "lvSelIncItems";
			this.lvSelIncItems.Size = new System.Drawing.Size(303, 176);
			this.lvSelIncItems.TabIndex = 17;
			this.lvSelIncItems.UseCompatibleStateImageBehavior = false;
			this.lvSelIncItems.View = System.Windows.Forms.View.Details;
			// 
			// lblSelectedItems
			// 
			this.lblSelectedItems.BackColor = System.Drawing.Color.Tan;
			this.lblSelectedItems.Location = new System.Drawing.Point(414, 23);
			this.lblSelectedItems.Name = "lblSelectedItems";
			this.lblSelectedItems.Size = new System.Drawing.Size(303, 16);
			this.lblSelectedItems.TabIndex = 15;
			this.lblSelectedItems.Text = " Items  For  Reporting";
			// 
			// btnIsrLast
			// 
			this.btnIsrLast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnIsrLast.Location = new System.Drawing.Point(593, 232);
			this.btnIsrLast.Name = "btnIsrLast";
			this.btnIsrLast.Size = new System.Drawing.Size(54, 24);
			this.btnIsrLast.TabIndex = 12;
			this.btnIsrLast.Text = "Last";
			this.btnIsrLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnIsrLast.Click += new System.EventHandler(this.TotalInc_SelCols_Navigate);
			// 
			// btnIsrDown
			// 
			this.btnIsrDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnIsrDown.Location = new System.Drawing.Point(533, 232);
			this.btnIsrDown.Name = "btnIsrDown";
			this.btnIsrDown.Size = new System.Drawing.Size(54, 24);
			this.btnIsrDown.TabIndex = 13;
			this.btnIsrDown.Text = "Dn";
			this.btnIsrDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnIsrDown.Click += new System.EventHandler(this.TotalInc_SelCols_Navigate);
			// 
			// btnIsrClearSelctd
			// 
			this.btnIsrClearSelctd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnIsrClearSelctd.Location = new System.Drawing.Point(656, 232);
			this.btnIsrClearSelctd.Name = "btnIsrClearSelctd";
			this.btnIsrClearSelctd.Size = new System.Drawing.Size(63, 24);
			this.btnIsrClearSelctd.TabIndex = 14;
			this.btnIsrClearSelctd.Text = "Clear";
			this.btnIsrClearSelctd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnIsrClearSelctd.Click += new System.EventHandler(this.TotalInc_SelCols_Navigate);
			// 
			// lblFileNoFilter
			// 
			this.lblFileNoFilter.BackColor = System.Drawing.SystemColors.Info;
			this.lblFileNoFilter.Location = new System.Drawing.Point(415, 266);
			this.lblFileNoFilter.Name = "lblFileNoFilter";
			this.lblFileNoFilter.Size = new System.Drawing.Size(127, 14);
			this.lblFileNoFilter.TabIndex = 3;
			this.lblFileNoFilter.Text = " Filter File #";
			this.lblFileNoFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblIncItems
			// 
			this.lblIncItems.BackColor = System.Drawing.Color.Tan;
			this.lblIncItems.Location = new System.Drawing.Point(19, 19);
			this.lblIncItems.Name = "lblIncItems";
			this.lblIncItems.Size = new System.Drawing.Size(304, 16);
			this.lblIncItems.TabIndex = 1;
			this.lblIncItems.Text = " Income Summary Items";
			// 
			// btnRepoClyInfo
			// 
			this.btnRepoClyInfo.Location = new System.Drawing.Point(368, 402);
			this.btnRepoClyInfo.Name = "btnRepoClyInfo";
			this.btnRepoClyInfo.Size = new System.Drawing.Size(75, 26);
			this.btnRepoClyInfo.TabIndex = 16;
			this.btnRepoClyInfo.Text = "Report";
			this.btnRepoClyInfo.Click += new System.EventHandler(this.btnRepoClyInfo_Click);
			// 
			// lblOrders
			// 
			this.lblOrders.BackColor = System.Drawing.Color.Tan;
			this.lblOrders.Location = new System.Drawing.Point(360, 16);
			this.lblOrders.Name = "lblOrders";
			this.lblOrders.Size = new System.Drawing.Size(328, 17);
			this.lblOrders.TabIndex = 10;
			this.lblOrders.Text = " Columns To Display   [Tick for Sorting]";
			// 
			// btnOrderClear
			// 
			this.btnOrderClear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOrderClear.Location = new System.Drawing.Point(623, 341);
			this.btnOrderClear.Name = "btnOrderClear";
			this.btnOrderClear.Size = new System.Drawing.Size(65, 23);
			this.btnOrderClear.TabIndex = 9;
			this.btnOrderClear.Text = "Clear";
			this.btnOrderClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOrderClear.Click += new System.EventHandler(this.ClickSlctdCols_Navigation);
			// 
			// btnOrderLast
			// 
			this.btnOrderLast.Location = new System.Drawing.Point(552, 341);
			this.btnOrderLast.Name = "btnOrderLast";
			this.btnOrderLast.Size = new System.Drawing.Size(54, 23);
			this.btnOrderLast.TabIndex = 7;
			this.btnOrderLast.Text = "Last";
			this.btnOrderLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOrderLast.Click += new System.EventHandler(this.ClickSlctdCols_Navigation);
			// 
			// btnOrderDown
			// 
			this.btnOrderDown.Location = new System.Drawing.Point(488, 341);
			this.btnOrderDown.Name = "btnOrderDown";
			this.btnOrderDown.Size = new System.Drawing.Size(54, 23);
			this.btnOrderDown.TabIndex = 8;
			this.btnOrderDown.Text = "Dn";
			this.btnOrderDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOrderDown.Click += new System.EventHandler(this.ClickSlctdCols_Navigation);
			// 
			// btnOrderFirst
			// 
			this.btnOrderFirst.Location = new System.Drawing.Point(360, 341);
			this.btnOrderFirst.Name = "btnOrderFirst";
			this.btnOrderFirst.Size = new System.Drawing.Size(54, 23);
			this.btnOrderFirst.TabIndex = 4;
			this.btnOrderFirst.Text = "1st";
			this.btnOrderFirst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOrderFirst.Click += new System.EventHandler(this.ClickSlctdCols_Navigation);
			// 
			// lvOrders
			// 
			this.lvOrders.CheckBoxes = true;
			this.lvOrders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chItems});
			this.lvOrders.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvOrders.FullRowSelect = true;
			this.lvOrders.HideSelection = false;
			this.lvOrders.Location = new System.Drawing.Point(360, 34);
			this.lvOrders.MultiSelect = false;
			this.lvOrders.Name = "lvOrders";
			this.lvOrders.Size = new System.Drawing.Size(328, 302);
			this.lvOrders.TabIndex = 5;
			this.lvOrders.UseCompatibleStateImageBehavior = false;
			this.lvOrders.View = System.Windows.Forms.View.Details;
			// 
			// lblSelects
			// 
			this.lblSelects.BackColor = System.Drawing.Color.Tan;
			this.lblSelects.Location = new System.Drawing.Point(16, 15);
			this.lblSelects.Name = "lblSelects";
			this.lblSelects.Size = new System.Drawing.Size(305, 16);
			this.lblSelects.TabIndex = 1;
			this.lblSelects.Text = " Columns Available For Display";
			// 
			// tpClyInfo
			// 
			this.tpClyInfo.Controls.Add(this.pnlConditions);
			this.tpClyInfo.Controls.Add(this.lblSelects);
			this.tpClyInfo.Controls.Add(this.trvSelects);
			this.tpClyInfo.Controls.Add(this.lblOrders);
			this.tpClyInfo.Controls.Add(this.btnOrderFirst);
			this.tpClyInfo.Controls.Add(this.lvOrders);
			this.tpClyInfo.Controls.Add(this.btnOrderUp);
			this.tpClyInfo.Controls.Add(this.btnOrderLast);
			this.tpClyInfo.Controls.Add(this.btnOrderDown);
			this.tpClyInfo.Controls.Add(this.btnOrderClear);
			this.tpClyInfo.Location = new System.Drawing.Point(4, 22);
			this.tpClyInfo.Name = "tpClyInfo";
			this.tpClyInfo.Size = new System.Drawing.Size(765, 369);
			this.tpClyInfo.TabIndex = 0;
			this.tpClyInfo.Text = "Client Informations";
			this.tpClyInfo.ToolTipText = "Create your own Report with the Master Informations  ! ! !";
			// 
			// trvSelects
			// 
			this.trvSelects.CheckBoxes = true;
			this.trvSelects.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.trvSelects.FullRowSelect = true;
			this.trvSelects.HideSelection = false;
			this.trvSelects.Location = new System.Drawing.Point(16, 32);
			this.trvSelects.Name = "trvSelects";
			this.trvSelects.Size = new System.Drawing.Size(304, 151);
			this.trvSelects.TabIndex = 2;
			this.trvSelects.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TrvSelects_AfterCheck);
			// 
			// btnRepoPreDefined
			// 
			this.btnRepoPreDefined.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.btnRepoPreDefined.Location = new System.Drawing.Point(695, 402);
			this.btnRepoPreDefined.Name = "btnRepoPreDefined";
			this.btnRepoPreDefined.Size = new System.Drawing.Size(75, 26);
			this.btnRepoPreDefined.TabIndex = 1;
			this.btnRepoPreDefined.Text = "Report Predefined";
			this.btnRepoPreDefined.Visible = false;
			this.btnRepoPreDefined.Click += new System.EventHandler(this.ClickRepoPreDefined);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tpClyInfo);
			this.tabControl.Controls.Add(this.tpTotIncm);
			this.tabControl.Controls.Add(this.tpPreDefRep);
			this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl.HotTrack = true;
			this.tabControl.Location = new System.Drawing.Point(3, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.ShowToolTips = true;
			this.tabControl.Size = new System.Drawing.Size(773, 395);
			this.tabControl.TabIndex = 17;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.sicTabPage);
			// 
			// cbxPAN
			// 
			this.cbxPAN.AutoSize = true;
			this.cbxPAN.Location = new System.Drawing.Point(591, 320);
			this.cbxPAN.Name = "cbxPAN";
			this.cbxPAN.Size = new System.Drawing.Size(100, 17);
			this.cbxPAN.TabIndex = 23;
			this.cbxPAN.Text = "Print PAN #";
			this.cbxPAN.UseVisualStyleBackColor = true;
			// 
			// cbxBirthDt
			// 
			this.cbxBirthDt.AutoSize = true;
			this.cbxBirthDt.Location = new System.Drawing.Point(591, 343);
			this.cbxBirthDt.Name = "cbxBirthDt";
			this.cbxBirthDt.Size = new System.Drawing.Size(110, 17);
			this.cbxBirthDt.TabIndex = 24;
			this.cbxBirthDt.Text = "Print DOB/ID";
			this.cbxBirthDt.UseVisualStyleBackColor = true;
			// 
			// FrmRepClyInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(779, 434);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.btnRepoPreDefined);
			this.Controls.Add(this.btnRepoClyInfo);
			this.Controls.Add(this.btnRepoTotIncm);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(787, 468);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(787, 468);
			this.Name = "FrmRepClyInfo";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Cliental  Reports";
			this.Shown += new System.EventHandler(this.ShownClyMis);
			this.pnlConditions.ResumeLayout(false);
			this.pnlConditions.PerformLayout();
			this.tpPreDefRep.ResumeLayout(false);
			this.gbxPreDefRep.ResumeLayout(false);
			this.gbxPreDefRep.PerformLayout();
			this.tpTotIncm.ResumeLayout(false);
			this.tpTotIncm.PerformLayout();
			this.tpClyInfo.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TreeView trvSelects;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.Button btnIsrDown;
		private System.Windows.Forms.Button btnRepoPreDefined;
		private System.Windows.Forms.RadioButton rbRefundLst;
		private System.Windows.Forms.TabPage tpClyInfo;
		private System.Windows.Forms.Label lblSelects;
		private System.Windows.Forms.Label lblSelectedItems;
		private System.Windows.Forms.ListView lvSelIncItems;
		private System.Windows.Forms.Label lblConditions;
		private System.Windows.Forms.Button btnAddCondtn;
		private System.Windows.Forms.RadioButton rbRetFylgRep;
		private System.Windows.Forms.ListView lvOrders;
		private System.Windows.Forms.Button btnOrderFirst;
		private System.Windows.Forms.RadioButton rbFileIndx;
		private System.Windows.Forms.CheckBox cbxFileNo;
		private System.Windows.Forms.Button btnIsrClearSelctd;
		private System.Windows.Forms.GroupBox gbxPreDefRep;
		private System.Windows.Forms.Button btnOrderDown;
		private System.Windows.Forms.RadioButton rbTelDir;
		private System.Windows.Forms.ListBox lbxCndtns;
		private System.Windows.Forms.Button btnOrderLast;
		private System.Windows.Forms.Label lblIncItems;
		private System.Windows.Forms.Label lblFileNoFilter;
		private System.Windows.Forms.Button btnIsrLast;
		private System.Windows.Forms.Button btnOrderClear;
		private System.Windows.Forms.ComboBox cmbFileNo;
		private System.Windows.Forms.ComboBox cmbGroup;
		private System.Windows.Forms.Label lblCondition;
		private System.Windows.Forms.Label lblCndtns;
		private System.Windows.Forms.Label lblOrders;
		private System.Windows.Forms.TextBox tbCondition;
		private System.Windows.Forms.Button btnRepoClyInfo;
		private System.Windows.Forms.TabPage tpTotIncm;
		private System.Windows.Forms.TabPage tpPreDefRep;
		private System.Windows.Forms.Button btnOrderUp;
		private System.Windows.Forms.ComboBox cmbCndtns;
		private System.Windows.Forms.Button btnIsrFirst;
		private System.Windows.Forms.RadioButton rbCatgryList;
		private System.Windows.Forms.Label lblGrpCdFilter;
		private System.Windows.Forms.ColumnHeader chItems;
		private System.Windows.Forms.Button btnRepoTotIncm;
		private System.Windows.Forms.ColumnHeader chSelectedIncItems;
		private System.Windows.Forms.Panel pnlConditions;
		private System.Windows.Forms.CheckBox cbxGrpCd;
		private System.Windows.Forms.Button btnIsrUp;
		private System.Windows.Forms.RadioButton rbBdayList;
		private System.Windows.Forms.TreeView trvIncItems;
		private System.Windows.Forms.ComboBox cmbCommonValues;
		private System.Windows.Forms.RadioButton rbChllnReg;
		private System.Windows.Forms.CheckBox cbxAndOr;
		private System.Windows.Forms.CheckBox cbxBirthDt;
		private System.Windows.Forms.CheckBox cbxPAN;
	}
}
