/*
 * Shows a report-options dialog for billing reports, set up for one module. Construction keeps
 * only that module's tab page, fills its firm, group and serial lists, and tags its radio buttons
 * with enum values. It then binds the options object and selects default entries. While the dialog
 * is open, radio and combo handlers enable, show or move the matching inputs, and copy chosen
 * group, serial or client ids straight into the shared options object. On Ok, the module's dates
 * and client/group choices are checked, choices are read back into the options, the binding writes
 * the other control values and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;

using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Library;
using BrileNex.eTds0910.Library;

using tattva2.forms;

namespace BrileNex.Billg0910.Reports
{
    internal partial class FrmRepOptsBillg<T> : Form where T : ReportOptionsBasic
    {
        #region Private Variables
        /// <summary>
        /// Chooses which tab page is shown, which lists are filled, which checks run on Ok and
        /// which concrete options type mRepOptions is cast to; every switch in the class keys on
        /// it.
        /// </summary>
        private eModules mModule;
        /// <summary>
        /// Options object shared by every handler. Each module case casts it to its own report type
        /// (RoBillReg, RoPndgReg and so on), so the caller must pass the type that matches mModule
        /// or the cast throws.
        /// </summary>
        private ReportOptionsBasic mRepOptions = null;
        /// <summary>
        /// Binds controls to properties of T; created in CustomInitialize before any Bind,
        /// SetDataAttributes or WriteValue call.
        /// </summary>
        private FormBinding<T> mBindingForm = null;
        private iClientInterface mClientInterface = null;
        /// <summary>
        /// Client lookup dialog, created only when a client interface is given. The customer-code
        /// validator reads it, and so does the ClientGroupHelper set-up for the bill register,
        /// pending, reminder, not-billed, receipt and adjustment modules; those modules therefore
        /// need the three-argument constructor with a non-null interface.
        /// </summary>
        private FrmFileNoList mFrmFileNoList = null; 
        #endregion

        #region Constructor & Initialize
        /// <summary>
        /// Constructor without a client interface, suited to modules whose set-up never touches the
        /// lookup list, such as the bill, bill dues, service tax and category reports.
        /// </summary>
        public FrmRepOptsBillg(eModules pModule, ReportOptionsBasic pOptions)
            : this(pModule, pOptions, null)
        { }

        public FrmRepOptsBillg(eModules pModule, ReportOptionsBasic pOptions, iClientInterface pClientInterface)
        {
            mModule = pModule;
            mRepOptions = pOptions;

            if (pClientInterface != null)
            {
                // The lookup form is built once here and reused by every customer-code box on the
                // page.
                mFrmFileNoList = new FrmFileNoList(pClientInterface, false);
                mClientInterface = pClientInterface;
            }

            // The result starts as Cancel and only ClickBtnOk sets OK, so any other way of closing
            // reports Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
            // InitializeComponent must run first, because CustomInitialize fills, hides and binds
            // the controls it creates.
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            // Created before the pre-binding step so it exists for the Bind and SetDataAttributes
            // calls below.
            mBindingForm = new FormBinding<T>(this);

            ToolTip tp = new ToolTip(); //set radiobutton tooltip
            tp.SetToolTip(rbOutputFormatText, "Prepares the REPORT in TEXT format  &  is suitable for Dot-Matrix Printers . . .");
            tp.SetToolTip(cbxPrintSpecialCharacters, "Keeping this Ticked, will take care of PAGE alignments like Condensed, Semicondensed etc. in TEXT Printing . . .");
            tp.SetToolTip(rbOutputFormatExcel_Csv, "Prepares the REPORT in 'csv' format  &  is suitable for EXCEL like Spreadsheets . . .");
            tp.SetToolTip(rbOutputFormatTX, "Prepares the REPORT in DOCUMENT format  &  is suitable for LASER / INKJET Printers . . .");

            // Tab pages are recoloured only when a client interface was given; with the
            // two-argument constructor they keep their designer colours.
            if (mClientInterface != null)
                Utils_Gui.SetTabPgKlr(new TabPage[] { tpDefault,
                                                      tpBYLRCT,
                                                      tpBylClyNotByld,
                                                      tpByldCatgry,
                                                      tpBylFeesRmndr,
                                                      tpBylPndgReg,
                                                      tpBylRcptReg,
                                                      tpBylRctAdj,
                                                      tpBylReg,
                                                      tpBylSTxChrgd,
                                                      tpBylSTxColld},
                                                      ConstantsGui.KlrScrn_DE,
                                                      "");

            // Order matters. Lists and radio tags are filled before Bind, so the binding works on
            // populated controls. Default selections are applied after Bind and SetDataAttributes,
            // so they take effect over whatever the binding placed in those controls.
            PreBindingCustomInit();
            // Casts the stored options to T; an options object that is not a T throws
            // InvalidCastException here.
            mBindingForm.Bind((T) mRepOptions);
            mBindingForm.SetDataAttributes();
            PostBindingCustomInit();
        }

        private void cmbBYR_SrlCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Diagnostics.StackTrace st11 = new System.Diagnostics.StackTrace(true);
            MessageBox.Show(st11.ToString());
        }

        /// <summary>
        /// Sets the starting choices: Text output, the first serial entry for the bill register,
        /// and the firm combo of the active module. With the "All Companies" item at index 0, index
        /// 1 picks the first real firm. For example, firms A and B give the items All Companies, A,
        /// B, and index 1 selects A. The adjustment list has no blank item, so index 0 is already
        /// its first firm. Either index needs at least one firm in the list, otherwise setting it
        /// throws.
        /// </summary>
        private void PostBindingCustomInit()
        {
            rbOutputFormatText.Checked = true;

            // Modules without a case here keep the selections left by the designer and the
            // binding.
            switch (mModule)
            {
                case eModules.MN_BILL_REG:
                    if (cmbBYR_SrlCode.Items.Count > 0)
                    {
                        // Index 0 is the "All" item that AssignSerialsToCmb always puts first.
                        cmbBYR_SrlCode.SelectedIndex = 0;
                    }
                    cmbBYR_FirmNo.SelectedIndex = 1;
                    break;
                case eModules.MN_PENDING_REG:
                    cmbBlPR_CoCtr.SelectedIndex = 1;
                    break;
                case eModules.MN_RMNDR_LTTR:
                    cmbBlFRL_CoCtr.SelectedIndex = 1;
                    break;
                case eModules.MST_BYL_STX_CHRGD:
                    cmbBlSTB_CoCtr.SelectedIndex = 1;
                    break;
                case eModules.MN_BILL_4_CATEGS:
                    cmbB4C_FirmNo.SelectedIndex = 1;
                    break;
                case eModules.MN_RCPT_REG:
                    cmbBlRR_CoCtr.SelectedIndex = 1;
                    break;
                case eModules.MST_BYL_STX_COLLD:
                    cmbBlSTR_CoCtr.SelectedIndex = 1;
                    break;
                case eModules.MN_BYL_RCP_ADJ:
                    cmbAdj_CoCtr.SelectedIndex = 0;
                    break;

            }
        }

        /// <summary>
        /// Picks the single tab page for mModule, fills its lists from the options object, hides
        /// firm pickers when there is only one firm, and tags radio groups with enum names and
        /// values. Modules with no case show the default page with its note that no more options
        /// exist.
        /// </summary>
        private void PreBindingCustomInit()
        {
            TabPage loBase = tpDefault;

            switch (mModule)
            {
                case eModules.MN_BILL_DUE:
                case eModules.MN_BILL:
                    loBase = tpBYLRCT;
                    // MN_BILL hides the dues and year check boxes. MN_BILL_DUE keeps them and
                    // seeds HalfPage and BillYrPrint from user parameters: an "H" in UpBl_Pg_FH
                    // means half page, and a "Y" in UpBl_FinYrOnBill prints the year.
                    if (mModule.Equals(eModules.MN_BILL))
                    {
                        cbxBillDues.Visible = false;
                        cbxBillYrPrint.Visible = false;
                    }
                    else
                    {
                        RoBill loReport = (RoBill) mRepOptions;
                        loReport.HalfPage = mRepOptions.UserParams["UpBl_Pg_FH"].U_Value.Equals("H");
                        loReport.BillYrPrint = mRepOptions.UserParams.GetValueByPFixCd("UpBl_FinYrOnBill").Equals("Y");
                    }
                    break;
                case eModules.MN_BILL_REG:
                    loBase = tpBylReg;
                    RoBillReg objBillReg = (RoBillReg)mRepOptions;
                    // The helper takes the client and group lists of the lookup form, so
                    // mFrmFileNoList must exist when this module is chosen.
                    objBillReg.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);

                    // Passing true adds the "All Companies" item with value -1 ahead of the firms.
                    AssignCoCtrToCmb(objBillReg.BylCoColl.ToArray(), cmbBYR_FirmNo, true);
                    // With one firm there is nothing to choose, so the label and combo are hidden.
                    // The combo still holds "All Companies" and that firm, and
                    // PostBindingCustomInit selects the firm at index 1.
                    if (objBillReg.BylCoColl.Count == 1)
                    {
                        lblBYR_FirmNo.Visible = false;
                        cmbBYR_FirmNo.Visible = false;
                    }

                    AssignGroupsToCmb(objBillReg.ClientGroupHelper.Groups, cmbBYR_GroupId, true);
                    AssignSerialsToCmb(objBillReg.BillInfo.BylMn, cmbBYR_SrlCode);
                    // The prefix and enum name array used here must match the ones ClickBtnOk
                    // passes to GetCheckedRadioValue, or the chosen value cannot be read back.
                    FormsUtils.AssignRadioTags(this, "BYR_Order",  Enum.GetNames(typeof(eRepBillOrder)), Enum.GetValues(typeof(eRepBillOrder)));
                    FormsUtils.AssignRadioTags(this, "BYR_ClyGrp", Enum.GetNames(typeof(eRepAllPartic)), Enum.GetValues(typeof(eRepAllPartic)));
                    FormsUtils.AssignRadioTags(this, "BYR_Srl",    Enum.GetNames(typeof(eRepAllPartic)), Enum.GetValues(typeof(eRepAllPartic)));
                    break;
                case eModules.MN_PENDING_REG:
                    loBase = tpBylPndgReg;
                    RoPndgReg objPndgReg = (RoPndgReg)mRepOptions;
                    objPndgReg.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);

                    AssignCoCtrToCmb(objPndgReg.BylCoColl.ToArray(), cmbBlPR_CoCtr, true);
                    if (objPndgReg.BylCoColl.Count == 1)
                    {
                        lblBlPR_CoCtr.Visible = false;
                        cmbBlPR_CoCtr.Visible = false;
                    }

                    AssignGroupsToCmb(objPndgReg.ClientGroupHelper.Groups, cmbBlPR_GroupId, true);
                    AssignSerialsToCmb(objPndgReg.BillInfo.BylMn, cmbBlPR_Srl);
                    FormsUtils.AssignRadioTags(this, "BlPR_Order",  Enum.GetNames(typeof(eRepBillOrder)), Enum.GetValues(typeof(eRepBillOrder)));
                    FormsUtils.AssignRadioTags(this, "BlPR_ClyGrp", Enum.GetNames(typeof(eRepAllPartic)), Enum.GetValues(typeof(eRepAllPartic)));
                    FormsUtils.AssignRadioTags(this, "BlPR_Srl",    Enum.GetNames(typeof(eRepAllPartic)), Enum.GetValues(typeof(eRepAllPartic)));
                    break;
                case eModules.MN_RMNDR_LTTR:
                    loBase = tpBylFeesRmndr;
                    RoRmndrLttr objRmndrLttr = (RoRmndrLttr)mRepOptions;
                    objRmndrLttr.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);

                    // When the options already carry a client, its code is pre-filled and its id
                    // stored, so the reminder can run for that client without a lookup.
                    if (mRepOptions.ClyOffInfo != null)
                    {
                        tbBlFRL_CustCd.Text = mRepOptions.ClyOffInfo.Cust_Cd;
                        objRmndrLttr.ClientId = mRepOptions.ClyOffInfo.Cust_Id;
                    }

                    AssignCoCtrToCmb(objRmndrLttr.BylCoColl.ToArray(), cmbBlFRL_CoCtr, true);
                    if (objRmndrLttr.BylCoColl.Count == 1)
                    {
                        lblBlFRL_CoCtr.Visible = false;
                        cmbBlFRL_CoCtr.Visible = false;
                    }

                    AssignGroupsToCmb(objRmndrLttr.ClientGroupHelper.Groups, cmbBlFRL_GrpCd, true);
                    FormsUtils.AssignRadioTags(this, "BlFRL_Order", Enum.GetNames(typeof(eRepBillOrder)), Enum.GetValues(typeof(eRepBillOrder)));
                    FormsUtils.AssignRadioTags(this, "BlFRL_Page",  Enum.GetNames(typeof(eRepPage)), Enum.GetValues(typeof(eRepPage)));
                    break;
                case eModules.MN_BYL_RCP_CLY_NTBYLD:
                    loBase = tpBylClyNotByld;
                    RoClyNotByld objClyNtByld = (RoClyNotByld) mRepOptions;
                    objClyNtByld.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);

                    AssignGroupsToCmb(objClyNtByld.ClientGroupHelper.Groups, cmbBlNBL_GrpCd, true);
                    FormsUtils.AssignRadioTags(this, "BlNBL_Order",     Enum.GetNames(typeof(eRepBillOrder)), Enum.GetValues(typeof(eRepBillOrder)));
                    FormsUtils.AssignRadioTags(this, "BlNBL_RetFiledStat", Enum.GetNames(typeof(eRepBillRetFiledStat)), Enum.GetValues(typeof(eRepBillRetFiledStat)));
                    break;
                case eModules.MST_BYL_STX_CHRGD:
                    loBase = tpBylSTxChrgd;
                    RoSrvcTxChgd objSrvcTxChgdReg = (RoSrvcTxChgd)mRepOptions;
                    AssignCoCtrToCmb(objSrvcTxChgdReg.BylCoColl.ToArray(), cmbBlSTB_CoCtr, true);

                    if (objSrvcTxChgdReg.BylCoColl.Count == 1)
                    {
                        lblBlSTB_CoCtr.Visible = false;
                        cmbBlSTB_CoCtr.Visible = false;
                    }
                    break;
                case eModules.MN_BILL_4_CATEGS:
                    loBase = tpByldCatgry;
                    RoBill4Categ objBill4CategReg = (RoBill4Categ)mRepOptions;

                    AssignCoCtrToCmb(objBill4CategReg.BylCoColl.ToArray(), cmbB4C_FirmNo, true);
                    if (objBill4CategReg.BylCoColl.Count == 1)
                    {
                        lblB4C_FirmNo.Visible = false;
                        cmbB4C_FirmNo.Visible = false;
                    }
                    break;
                case eModules.MN_RCPT_REG:
                    loBase = tpBylRcptReg;
                    RoRcptReg objRcptReg = (RoRcptReg)mRepOptions;
                    objRcptReg.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);

                    AssignCoCtrToCmb(objRcptReg.BylCoColl.ToArray(), cmbBlRR_CoCtr, true);
                    if (objRcptReg.BylCoColl.Count == 1)
                    {
                        lblBlRR_CoCtr.Visible = false;
                        cmbBlRR_CoCtr.Visible = false;
                    }

                    AssignGroupsToCmb(objRcptReg.ClientGroupHelper.Groups, cmbBlRR_GrpCd, true);
                    FormsUtils.AssignRadioTags(this, "BlRR_Order", Enum.GetNames(typeof(eRepBillOrder)), Enum.GetValues(typeof(eRepBillOrder)));
                    break;
                case eModules.MST_BYL_STX_COLLD:
                    loBase = tpBylSTxColld;
                    RoSrvcTxColld objSrvcTxCollReg = (RoSrvcTxColld)mRepOptions;
                    AssignCoCtrToCmb(objSrvcTxCollReg.BylCoColl.ToArray(), cmbBlSTR_CoCtr, true);

                    if (objSrvcTxCollReg.BylCoColl.Count == 1)
                    {
                        lblBlSTR_CoCtr.Visible = false;
                        cmbBlSTR_CoCtr.Visible = false;
                    }
                    break;
                case eModules.MN_BYL_RCP_ADJ:
                    loBase = tpBylRctAdj;
                    RoBylRcptAdj objBylRctAdj = (RoBylRcptAdj) mRepOptions;
                    objBylRctAdj.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);

                    // Unlike the other modules, no "All Companies" item is added here, so a
                    // specific firm is always chosen; PostBindingCustomInit selects index 0 to
                    // match.
                    AssignCoCtrToCmb(objBylRctAdj.BylCoColl.ToArray(), cmbAdj_CoCtr, false);
                    if (objBylRctAdj.BylCoColl.Count == 1)
                    {
                        lblAdj_CoCtr.Visible = false;
                        cmbAdj_CoCtr.Visible = false;
                    }

                    AssignSerialsToCmb(objBylRctAdj.BillInfo.BylMn, cmbAdj_Srl);
                    FormsUtils.AssignRadioTags(this, "Adj_Srl",  Enum.GetNames(typeof(eRepAllPartic)), Enum.GetValues(typeof(eRepAllPartic)));
                    break;
            }

            // All designer tab pages are removed and only the chosen one is added back, so the
            // dialog shows a single page.
            tabControl.TabPages.Clear();
            tabControl.TabPages.Add(loBase);
            // The output-format radios are tagged for every module, because ClickBtnOk reads them
            // for all modules.
            FormsUtils.AssignRadioTags(this, "OutputFormat", Enum.GetNames(typeof(eReportOutputFormat)), Enum.GetValues(typeof(eReportOutputFormat)));
        }

        /// <summary>
        /// Builds the firm list as (Co_Name, Co_Ctr) items. When blank is true, a leading "All
        /// Companies" item is added; its -1 is cast to long so the (long) SelectedValue casts in
        /// ClickBtnOk also work when that item is chosen.
        /// </summary>
        private void AssignCoCtrToCmb(Mst_Byl_Co[] lCompanies, ListControl lControl, bool blank)
        {
            List<ListControlItem> loList = new List<ListControlItem>();

            if (blank)
            {
                loList.Add(new ListControlItem("All Companies", (long) -1));
            }

            foreach (Mst_Byl_Co lc in lCompanies)
            {
                loList.Add(new ListControlItem(lc.Co_Name, lc.Co_Ctr));
            }
            ListControlItem.AssignListToListControl(lControl, loList);
        }

        /// <summary>
        /// Builds the group list as (CodeName, Grp_Id) items. When blank is true, a leading "All
        /// Groups" item with value -1L is added; SicCmbGroup stores that -1 like any other long
        /// group value.
        /// </summary>
        private void AssignGroupsToCmb(Mst_Cly_Group[] pGroups, ListControl pControl, bool blank)
        {
            List<ListControlItem> loList = new List<ListControlItem>();

            if (blank)
            {
                loList.Add(new ListControlItem("All Groups", (long)-1));
            }

            foreach (Mst_Cly_Group grp in pGroups)
            {
                loList.Add(new ListControlItem(grp.CodeName, grp.Grp_Id));
            }
            ListControlItem.AssignListToListControl(pControl, loList);
        }

        /// <summary>
        /// Builds the serial list from bills. Each Bl_Srl is used as a dictionary key, so duplicate
        /// serials collapse to one entry. The entries are sorted by the items' own comparison when
        /// there are two or more, and "All" is then put first. For example, bills with serials B,
        /// A, B give two unique items, sorted, behind "All" for three items in total. With no bills
        /// the list holds only "All".
        /// </summary>
        private void AssignSerialsToCmb(Bill_Mn[] pSrls, ListControl pControl)
        {
            Dictionary<string, string> loUniqueSrls = new Dictionary<string, string>();

            foreach (Bill_Mn bm in pSrls)
            {
                loUniqueSrls[bm.Bl_Srl] = bm.Bl_Srl;
            }

            List<ListControlItem> loList = new List<ListControlItem>();
            foreach (string strSrl in loUniqueSrls.Keys)
            {
                loList.Add(new ListControlItem(strSrl, strSrl));
            }
            if (loList.Count > 1)
            {
                loList.Sort();
            }
            // Inserted after the sort so that "All" stays at index 0 whatever its text compares
            // to. Its empty-string value reaches Srl_Code through SicCmbSrl when it is chosen on
            // the pending register.
            loList.Insert(0, new ListControlItem("All", String.Empty));
            ListControlItem.AssignListToListControl(pControl, loList);
        }
        #endregion

        #region Button Click Methods
        /// <summary>
        /// Runs only when DataEntryValid passes; otherwise the dialog stays open after the error
        /// message. For valid input it reads the module's radio choices and firm into the options
        /// object, sets the output format, marks the result OK, lets the binding write the
        /// remaining control values and closes.
        /// </summary>
        private void ClickBtnOk(object sender, EventArgs e)
        {
            if (DataEntryValid())
            {
                switch (mModule)
                {
                    case eModules.MN_BILL_REG:
                        RoBillReg objBillReg = (RoBillReg)mRepOptions;
                        objBillReg.BYR_Order  = FormsUtils.GetCheckedRadioValue<eRepBillOrder>(this, "BYR_Order", Enum.GetNames(typeof(eRepBillOrder)));
                        objBillReg.BYR_ClyGrp = FormsUtils.GetCheckedRadioValue<eRepAllPartic>(this, "BYR_ClyGrp", Enum.GetNames(typeof(eRepAllPartic)));
                        objBillReg.BYR_Srl    = FormsUtils.GetCheckedRadioValue<eRepAllPartic>(this, "BYR_Srl",    Enum.GetNames(typeof(eRepAllPartic)));
                        // Choosing "All Companies" yields -1 here, as with the other firm combos
                        // below.
                        objBillReg.BYR_FirmNo = (long) cmbBYR_FirmNo.SelectedValue;
                        break;
                    case eModules.MN_PENDING_REG:
                        RoPndgReg objPndgReg = (RoPndgReg)mRepOptions;
                        objPndgReg.BlPR_Order  = FormsUtils.GetCheckedRadioValue<eRepBillOrder>(this, "BlPR_Order", Enum.GetNames(typeof(eRepBillOrder)));
                        objPndgReg.BlPR_ClyGrp = FormsUtils.GetCheckedRadioValue<eRepAllPartic>(this, "BlPR_ClyGrp", Enum.GetNames(typeof(eRepAllPartic)));
                        objPndgReg.BlPR_Srl    = FormsUtils.GetCheckedRadioValue<eRepAllPartic>(this, "BlPR_Srl",    Enum.GetNames(typeof(eRepAllPartic)));
                        objPndgReg.BlPR_CoCtr  = (long) cmbBlPR_CoCtr.SelectedValue;
                        break;
                    case eModules.MN_RMNDR_LTTR:
                        RoRmndrLttr objRmndrLttr = (RoRmndrLttr)mRepOptions;
                        objRmndrLttr.BlFRL_Order  = FormsUtils.GetCheckedRadioValue<eRepBillOrder>(this, "BlFRL_Order", Enum.GetNames(typeof(eRepBillOrder)));
                        objRmndrLttr.BlFRL_CoCtr  = (long) cmbBlFRL_CoCtr.SelectedValue;
                        objRmndrLttr.BlFRL_Page   = FormsUtils.GetCheckedRadioValue<eRepPage>(this, "BlFRL_Page", Enum.GetNames(typeof(eRepPage)));
                        // Reads the starting line for letter-pad printing from the text box, whose
                        // designer default is "0".
                        objRmndrLttr.LetterPadLines = FormatHelper.GiveInt(tbBlFRL_LetterPadLines.Text);
                        break;
                    case eModules.MN_RCPT_REG:
                        RoRcptReg objRcptReg = (RoRcptReg)mRepOptions;
                        objRcptReg.BlRR_CoCtr = (long) cmbBlRR_CoCtr.SelectedValue;
                        break;
                    case eModules.MST_BYL_STX_COLLD:
                        RoSrvcTxColld objSrvcTxCollReg = (RoSrvcTxColld)mRepOptions;
                        objSrvcTxCollReg.BlSTR_CoCtr = (long) cmbBlSTR_CoCtr.SelectedValue;
                        break;
                    case eModules.MST_BYL_STX_CHRGD:
                        RoSrvcTxChgd objSrvcTxChgdReg = (RoSrvcTxChgd)mRepOptions;
                        objSrvcTxChgdReg.BlSTB_CoCtr = (long) cmbBlSTB_CoCtr.SelectedValue;
                        break;
                    case eModules.MN_BYL_RCP_ADJ:
                        RoBylRcptAdj objBylRctAdj = (RoBylRcptAdj)mRepOptions;
                        objBylRctAdj.Adj_CoCtr = (long)cmbAdj_CoCtr.SelectedValue;
                        break;
                    case eModules.MN_BYL_RCP_CLY_NTBYLD:
                        RoClyNotByld objClyNtByld = (RoClyNotByld)mRepOptions;
                        objClyNtByld.BlNBL_Order     = FormsUtils.GetCheckedRadioValue<eRepBillOrder>(this, "BlNBL_Order", Enum.GetNames(typeof(eRepBillOrder)));
                        objClyNtByld.BlNBL_RetFiledStat = FormsUtils.GetCheckedRadioValue<eRepBillRetFiledStat>(this, "BlNBL_RetFiledStat", Enum.GetNames(typeof(eRepBillRetFiledStat)));
                        break;
                }
                // Read for every module, including those with no case above, since every module's
                // radios were tagged in PreBindingCustomInit.
                mRepOptions.OutputFormat = FormsUtils.GetCheckedRadioValue<eReportOutputFormat>(this, "OutputFormat", Enum.GetNames(typeof(eReportOutputFormat)));

                // OK is set before WriteValue and Close, so the caller sees OK once the options
                // hold their final values.
                this.DialogResult = DialogResult.OK;
                mBindingForm.WriteValue((T)mRepOptions);
                this.Close();
            }
        }

        /// <summary>
        /// Mono validates every box of the dialog as Ok closes it; .NET none. Under Mono the closing
        /// Ok does not open the File # list of the (hidden) File # box.
        /// </summary>
        public override bool ValidateChildren()
        {
            return Utils_Gui.OnMono || base.ValidateChildren();
        }

        /// <summary>
        /// Checks the active module's entries and shows an error box for each problem. Modules
        /// without a case (bill, bill dues, receipt register, category) always pass. In the
        /// register modules, the client/group check still runs after a failed date check, so two
        /// messages can appear. Focus returns to the From date box whatever the result.
        /// </summary>
        private bool DataEntryValid()
        {
            bool llValidEntry = true;

            switch (mModule)
            {
                case eModules.MN_BILL_REG:
                    llValidEntry = ValidFromToDates(tbBYR_DtFrom_Str.Text, tbBYR_DtTo_Str.Text);
                    tbBYR_DtFrom_Str.Focus();
                    // The code or group is demanded only under Particular with client or group
                    // order. For example, Particular with group order and a group value of 0
                    // fails, while bill number or bill date order skips the check.
                    if (rbBYR_ClyGrpPartic.Checked)
                    {
                        if((rbBYR_OrderClient.Checked && !UtilsString.HasContent(tbBlBR_CustCd.Text)) ||
                           (rbBYR_OrderGroup.Checked  && ((long) cmbBYR_GroupId.SelectedValue) == 0))
                        {
                            MessageBox.Show("Client / Group - Codes cannot be Empty !!", "Empty Client / Group . . .", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            llValidEntry = false;
                        }
                    }
                    break;
                case eModules.MN_PENDING_REG:
                    llValidEntry = ValidFromToDates(tbBlPR_DtFrom_Str.Text, tbBlPR_DtTo_Str.Text);
                    tbBlPR_DtFrom_Str.Focus();
                    if (rbBlPR_ClyGrpPartic.Checked)
                    {
                        if ((rbBlPR_OrderClient.Checked && !UtilsString.HasContent(tbBlPR_CustCd.Text)) ||
                           (rbBlPR_OrderGroup.Checked && ((long) cmbBlPR_GroupId.SelectedValue) == 0))
                        {
                            MessageBox.Show("Client / Group - Codes cannot be Empty !!", "Empty Client / Group . . .", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            llValidEntry = false;
                        }
                    }
                    break;
                case eModules.MN_RMNDR_LTTR:
                    // The check runs only when an order radio is checked. Client order needs a
                    // non-empty code, and group order needs a non-zero group value.
                    if (rbBlFRL_OrderClient.Checked || rbBlFRL_OrderGroup.Checked)
                    {
                        if ((rbBlFRL_OrderClient.Checked && !UtilsString.HasContent(tbBlFRL_CustCd.Text)) ||
                           (rbBlFRL_OrderGroup.Checked  && ((long) cmbBlFRL_GrpCd.SelectedValue) == 0))
                        {
                            MessageBox.Show("Client / Group - Codes cannot be Empty !!", "Empty Client / Group . . .", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            llValidEntry = false;
                        }
                    }
                    break;
                case eModules.MN_BYL_RCP_CLY_NTBYLD:
                    // Only group order is checked here, since the client order of this report
                    // covers all clients and has no code box.
                    if ((rbBlNBL_OrderGroup.Checked  && ((long) cmbBlNBL_GrpCd.SelectedValue) == 0))
                    {
                        MessageBox.Show("GROUP Not Selected  !!", "Empty Group . . .", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        llValidEntry = false;
                    }
                    break;
                case eModules.MST_BYL_STX_CHRGD:
                    llValidEntry = ValidFromToDates(tbBlSTB_DtFrom_Str.Text, tbBlSTB_DtTo_Str.Text);
                    tbBlSTB_DtFrom_Str.Focus();
                    break;
                case eModules.MST_BYL_STX_COLLD:
                    llValidEntry = ValidFromToDates(tbBlSTR_DtFrom_Str.Text, tbBlSTR_DtTo_Str.Text);
                    tbBlSTR_DtFrom_Str.Focus();
                    break;
                case eModules.MN_BYL_RCP_ADJ:
                    llValidEntry = ValidFromToDates(tbAdj_DtFrom_Str.Text, tbAdj_DtTo_Str.Text);
                    tbAdj_DtFrom_Str.Focus();
                    break;
            }
            return llValidEntry;
        }

        /// <summary>
        /// Treats the untouched "dd/mm/yyyy" placeholder in either box as empty. Otherwise it
        /// parses both with UtilsDate.StringToDate and rejects a To date earlier than the From
        /// date. Equal dates pass, and a To date one day before From fails.
        /// </summary>
        private bool ValidFromToDates(string sFrom, string sTo)
        {
            bool llValidEntry = true;
            if (sFrom.Equals("dd/mm/yyyy") || sTo.Equals("dd/mm/yyyy"))
            {
                MessageBox.Show("From / To - Dates cannot be Empty !!", "Empty Dates . . .", MessageBoxButtons.OK, MessageBoxIcon.Error);
                llValidEntry = false;
            }
            else
            {
                if (UtilsDate.StringToDate(sTo) < UtilsDate.StringToDate(sFrom))
                {
                    MessageBox.Show("To Date should be >= From Date !!\n\nPlease correct & Proceed . . .", "Invalid Date . . .", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    llValidEntry = false;
                }
            }
            return llValidEntry;
        }
        #endregion

        #region Key Validation & Focus Events
        /// <summary>
        /// The three date handlers are shared by every wired date box and pass straight to
        /// UtilsDate, so the date entry and parsing rules live there.
        /// </summary>
        private void VldtngDate(object sender, CancelEventArgs e)
        {
            UtilsDate.ValidatingDate(sender, e);
        }

        private void EnterDate(object sender, EventArgs e)
        {
            UtilsDate.EnterDate(sender, e);
        }

        private void LeaveDate(object sender, EventArgs e)
        {
            UtilsDate.LeaveDate(sender, e);
        }

        /// <summary>
        /// Shared Validating handler for the customer-code boxes. It opens the client lookup with
        /// the typed text, then writes back the chosen client's code, or clears the box when
        /// nothing was chosen. The lookup opens each time the box validates, even when the text is
        /// unchanged.
        /// </summary>
        private void VldtgCustCd(object sender, CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox tbSender = (TextBox)sender;
                mFrmFileNoList.ShowDialog(tbSender.Text);

                Mst_Cly_Information loClyInfo = mFrmFileNoList.SelectedClient;
                if (loClyInfo != null)
                {
                    // The box gets the canonical code from the lookup, not the typed text.
                    tbSender.Text = loClyInfo.Cust_Cd;

                    // Modules not listed keep only the code text and get no ClientId.
                    switch (mModule)
                    {
                        case eModules.MN_BILL_REG:
                            ((RoBillReg)mRepOptions).ClientId = loClyInfo.Cust_Id;
                            break;
                        case eModules.MN_PENDING_REG:
                            ((RoPndgReg)mRepOptions).ClientId = loClyInfo.Cust_Id;
                            break;
                        case eModules.MN_RCPT_REG:
                            ((RoRcptReg)mRepOptions).ClientId = loClyInfo.Cust_Id;
                            break;
                        case eModules.MN_RMNDR_LTTR:
                            ((RoRmndrLttr)mRepOptions).ClientId = loClyInfo.Cust_Id;
                            break;
                    }
                }
                else
                {
                    // With no client chosen, the text is cleared so DataEntryValid reports the
                    // empty code on Ok; any ClientId stored by an earlier pick stays in the
                    // options.
                    tbSender.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Handles all four bill-register order radios. The Entries box is usable only for client
        /// or group order; for bill number or bill date order it is disabled and its inputs keep
        /// their last state. For client order, the code box shows and is editable only under
        /// Particular. For group order, the group combo replaces the code box at the same spot and
        /// size (5,73 and 110x22), so the two swap in place.
        /// </summary>
        private void ccBYR_Order_ClyGrpBNoBDt(object sender, EventArgs e)
        {
            Control chgdControl = (Control)sender;
            gbxBYR_ClyGrp.Enabled = rbBYR_OrderClient.Checked || rbBYR_OrderGroup.Checked;
            if (rbBYR_OrderClient.Checked)
            {
                tbBlBR_CustCd.Visible = true;
                tbBlBR_CustCd.Enabled = rbBYR_ClyGrpPartic.Checked;
                cmbBYR_GroupId.Visible = false;
            }
            else if (rbBYR_OrderGroup.Checked)
            {
                tbBlBR_CustCd.Visible = false;
                cmbBYR_GroupId.Visible = true;
                cmbBYR_GroupId.Enabled = rbBYR_ClyGrpPartic.Checked;
                cmbBYR_GroupId.Location = new Point(5, 73);
                cmbBYR_GroupId.Size = new Size(110, 22);
            }
        }

        private void ccBYR_ClyGrp(object sender, EventArgs e)
        {
            // Re-evaluated on every All/Particular change, so only the input that matches the
            // current order is enabled.
            tbBlBR_CustCd.Enabled = rbBYR_ClyGrpPartic.Checked && rbBYR_OrderClient.Checked;
            cmbBYR_GroupId.Enabled = rbBYR_ClyGrpPartic.Checked && rbBYR_OrderGroup.Checked;
        }

        private void ccBYR_SrlNo(object sender, EventArgs e)
        {
            // The serial combo is usable only under Particular.
            cmbBYR_SrlCode.Enabled = rbBYR_SrlPartic.Checked;
        }

        /// <summary>
        /// Each switch raises CheckedChanged on both the radio being cleared and the one being set,
        /// so the handler acts by sender. The code box follows the client radio. The group combo is
        /// shown, enabled and moved over the code box's position when group order is set, and
        /// hidden when it is cleared.
        /// </summary>
        private void ChkChngd_BlPR_Order(object sender, EventArgs e)
        {
            Control chgdControl = (Control) sender;
            if (chgdControl.Equals(rbBlPR_OrderClient))
            {
                tbBlPR_CustCd.Visible = rbBlPR_OrderClient.Checked;
            }
            else if (chgdControl.Equals(rbBlPR_OrderGroup))
            {
                if (rbBlPR_OrderGroup.Checked)
                {
                    cmbBlPR_GroupId.Visible = true;
                    cmbBlPR_GroupId.Enabled = true;
                    cmbBlPR_GroupId.Location = new Point(5, 73);
                    cmbBlPR_GroupId.Size = new Size(110, 22);
                }
                else
                {
                    cmbBlPR_GroupId.Visible = false;
                }
            }
        }

        private void ChkChngd_BlPR_ClyGrp(object sender, EventArgs e)
        {
            // Same rule as the bill register: an input is enabled only under Particular and only
            // for its own order.
            tbBlPR_CustCd.Enabled = rbBlPR_ClyGrpPartic.Checked && rbBlPR_OrderClient.Checked;
            cmbBlPR_GroupId.Enabled = rbBlPR_ClyGrpPartic.Checked && rbBlPR_OrderGroup.Checked;
        }

        private void ChkChngdBlPR_SrlNo(object sender, EventArgs e)
        {
            cmbBlPR_Srl.Enabled = rbBlPR_SrlPartic.Checked;
        }

        private void ChkChngd_BlFRL_Order(object sender, EventArgs e)
        {
            Control chgdControl = (Control)sender;
            // Code box visibility is recomputed on every call, whichever radio raised it.
            tbBlFRL_CustCd.Visible = rbBlFRL_OrderClient.Checked;
            if (chgdControl.Equals(rbBlFRL_OrderGroup))
            {
                if (rbBlFRL_OrderGroup.Checked)
                {
                    cmbBlFRL_GrpCd.Visible = true;
                    // Moves the group combo onto the code box's own position and size (9,88 and
                    // 131x22), so the two swap in place.
                    cmbBlFRL_GrpCd.Location = new Point(9, 88);
                    cmbBlFRL_GrpCd.Size = new Size(131, 22);
                }
                else
                {
                    cmbBlFRL_GrpCd.Visible = false;
                }
            }
        }

        private void ChkChngd_BlFRL_Page(object sender, EventArgs e)
        {
        }


        private void ChkChngd_BlNBL_Order(object sender, EventArgs e)
        {
            // On the not-billed page, the group combo is usable only for group order; for all
            // clients it is disabled.
            cmbBlNBL_GrpCd.Enabled = rbBlNBL_OrderGroup.Checked;
        }

        private void ChkChngd_BlRR_Order(object sender, EventArgs e)
        {
            // With All checked, both the code box and the group combo are disabled.
            tbBlRR_CustCd.Enabled = rbBlRR_OrderClient.Checked;
            cmbBlRR_GrpCd.Enabled = rbBlRR_OrderGroup.Checked;
        }

        private void ChkChngd_Adj_SrlNo(object sender, EventArgs e)
        {
            // The adjustment serial combo is usable only under Particular.
            cmbAdj_Srl.Enabled = rbAdj_SrlPartic.Checked;
        }

        /// <summary>
        /// Stores the chosen group id straight into the options as soon as the selection changes,
        /// by module; a null or non-long value is ignored. Choosing "All Groups" stores -1. Modules
        /// without a case keep their group id unchanged.
        /// </summary>
        private void SicCmbGroup(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox cmbLocal = (ComboBox)sender;
                if (cmbLocal.SelectedValue is long)
                {
                    long lnSelectedGrp = (long)cmbLocal.SelectedValue;

                    switch (mModule)
                    {
                        case eModules.MN_BILL_REG:
                            ((RoBillReg)mRepOptions).BYR_GroupId = lnSelectedGrp;
                            break;
                        case eModules.MN_PENDING_REG:
                            ((RoPndgReg)mRepOptions).BlPR_GroupId = lnSelectedGrp;
                            break;
                        case eModules.MN_BYL_RCP_CLY_NTBYLD:
                            ((RoClyNotByld)mRepOptions).GroupId = lnSelectedGrp;
                            break;
                        case eModules.MN_RCPT_REG:
                            ((RoRcptReg)mRepOptions).GroupId = lnSelectedGrp;
                            break;
                        case eModules.MN_RMNDR_LTTR:
                            ((RoRmndrLttr)mRepOptions).GroupId = lnSelectedGrp;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Only the pending register stores the serial here; choosing "All" stores an empty string
        /// as Srl_Code, and a null or non-string value is ignored.
        /// </summary>
        private void SicCmbSrl(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox cmbLocal = (ComboBox)sender;
                if (cmbLocal.SelectedValue is string)
                {
                    string lcSelectedSrl = (string)cmbLocal.SelectedValue;
                    switch (mModule)
                    {
                        case eModules.MN_PENDING_REG:
                            ((RoPndgReg)mRepOptions).Srl_Code = lcSelectedSrl;
                            break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Applies the default selections again once the form is first displayed, so Text output
        /// and the module's default firm are what the user first sees, over anything set between
        /// construction and display.
        /// </summary>
        private void FrmRepOptsBillg_Shown(object sender, EventArgs e)
        {
            PostBindingCustomInit();
        }
    }
}
