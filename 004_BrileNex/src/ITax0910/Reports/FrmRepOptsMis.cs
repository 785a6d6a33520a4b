/*
 * Shows a modal options dialog for one of several miscellaneous reports, picked by the eModules
 * value given to the constructor, and writes the user's choices back into the ReportOptionsBasic
 * object it was handed. The constructor stores the module and options and, when a client interface
 * is given, builds a client picker. CustomInitialize then keeps only that module's tab page, fills
 * its combo boxes from a ClientGroupHelper, tags radio groups with enum values and binds the
 * options through FormBinding<T>. While the dialog is open, CheckedChanged and
 * SelectedIndexChanged handlers show, place and enable the matching filter control, and some
 * handlers copy combo values straight into the options. On Ok, DataEntryValid checks the module's
 * required entries, then ClickBtnOk reads the radio groups, writes bound values and the output
 * format, and closes with DialogResult.OK.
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
using tattva2.forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;

namespace BrileNex.ITax0910.Reports
{
    /// <summary>
    /// Generic only so FormBinding&lt;T&gt; can bind and write the options; mRepOptions is cast to
    /// T in CustomInitialize and ClickBtnOk, so the options object passed in must actually be a T
    /// or those casts throw InvalidCastException.
    /// </summary>
    class FrmRepOptsMis<T> : Form where T : ReportOptionsBasic
    {
        /// <summary>
        /// Designer controls, one set per report page, grouped by a name prefix such as RFR_, IRL_
        /// or FRF_; the prefix strings passed to FormsUtils.AssignRadioTags and
        /// GetCheckedRadioValue follow the same naming, so keep control names and those strings in
        /// step when renaming.
        /// </summary>
        private System.Windows.Forms.TextBox tbIO_ToDt;
        private System.Windows.Forms.Label lblRBL_ToDt;
        private System.Windows.Forms.Label lblNoOptions;
        private System.Windows.Forms.GroupBox gbxIRL_Order;
        private System.Windows.Forms.GroupBox gbxMailLblAddr;
        private System.Windows.Forms.RadioButton rbRFR_RDateD31_7;
        private System.Windows.Forms.RadioButton rbIRL_OrderStatus;
        private System.Windows.Forms.RadioButton rbIO_3PndgE;
        private System.Windows.Forms.RadioButton rbRFR_OrderAoCode;
        private System.Windows.Forms.GroupBox gbxRFR_RDate;
        private System.Windows.Forms.TabPage tpTimeSheet;
        private System.Windows.Forms.TextBox tbMLG_MailDate_Str;
        private System.Windows.Forms.TabPage tpRepInOut;
        private System.Windows.Forms.RadioButton rbResi;
        private System.Windows.Forms.GroupBox gbxTSR_Order;
        private System.Windows.Forms.RadioButton rbRFR_OrderWard;
        private System.Windows.Forms.RadioButton rbTSR_OrderFileNo;
        private System.Windows.Forms.RadioButton rbTSR_2All;
        private System.Windows.Forms.TabPage tpRefndLst;
        private System.Windows.Forms.RadioButton rbRFR_OrderFileNo;
        private System.Windows.Forms.Label lblLetterPad;
        private System.Windows.Forms.RadioButton rbIRL_ClyGrpAll;
        private System.Windows.Forms.RadioButton rbIRL_OrderWard;
        private System.Windows.Forms.GroupBox gbxIO_ClyGrp;
        private System.Windows.Forms.TextBox tbIO_FromDt;
        private System.Windows.Forms.RadioButton rbRFR_ClyGrpAll;
        private System.Windows.Forms.ComboBox cmbTSR_Usr;
        private System.Windows.Forms.GroupBox gbxTSR_ClyUsr;
        private System.Windows.Forms.RadioButton rbBL_ForAll;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.GroupBox gbxIRL_Entry;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rbIRL_ClyGrpPartic;
        private System.Windows.Forms.TabPage tpDefault;
        private System.Windows.Forms.TabPage tpTeleDir;
        private System.Windows.Forms.RadioButton rbTSR_2Partic;
        private System.Windows.Forms.GroupBox gbxFI_NdxOrder;
        private System.Windows.Forms.RadioButton rbIO_1In;
        private System.Windows.Forms.RadioButton rbRFR_FieldGir;
        private System.Windows.Forms.TextBox tbIRL_CustCd;
        private System.Windows.Forms.RadioButton rbRFR_EntryAll;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.TextBox tbBL_ToDt_Str;
        private System.Windows.Forms.GroupBox gbxTDL_NdxOrder;
        private System.Windows.Forms.RadioButton rbIRL_OrderGroup;
        private System.Windows.Forms.TextBox tbTSR_ToDt;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.RadioButton rbTDL_NdxOrderGroup;
        private System.Windows.Forms.TextBox tbTSR_FileNo;
        private System.Windows.Forms.RadioButton rbRFR_RDateAll;
        private System.Windows.Forms.RadioButton rbFI_NdxOrderGroup;
        private System.Windows.Forms.RadioButton rbRFR_EntryFiled;
        private System.Windows.Forms.GroupBox gbxIO_PndgAll;
        private System.Windows.Forms.Label lblRBL_FromDt;
        private System.Windows.Forms.GroupBox gbxMailing;
        private System.Windows.Forms.ComboBox cmbRFR_Grp;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.RadioButton rbOff;
        private System.Windows.Forms.RadioButton rbIRL_EntryAll;
        private System.Windows.Forms.RadioButton rbIO_2Grp;
        private System.Windows.Forms.RadioButton rbIO_1Both;
        private System.Windows.Forms.RadioButton rbRFR_FieldPan;
        private System.Windows.Forms.GroupBox gbxRFR_Entry;
        private System.Windows.Forms.RadioButton rbIRL_EntryPending;
        private System.Windows.Forms.RadioButton rbRFR_EntryPending;
        private System.Windows.Forms.RadioButton rbIRL_OrderAoCode;
        private System.Windows.Forms.GroupBox gbxBL_For;
        private System.Windows.Forms.GroupBox gbxRFR_Order;
        private System.Windows.Forms.RadioButton rbRFR_RDateD30_09;
        private System.Windows.Forms.RadioButton rbTSR_OrderStaff;
        private System.Windows.Forms.RadioButton rbRFR_OrderGroup;
        private System.Windows.Forms.RadioButton rbIO_3AllE;
        /// <summary>
        /// InitializeComponent caps this spinner at 20.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudChlnLines;
        private System.Windows.Forms.TabPage tpMLB;
        private System.Windows.Forms.ComboBox cmbIO_Grp;
        private System.Windows.Forms.RadioButton rbBill;
        private System.Windows.Forms.Label lblTSR_ToDt;
        private System.Windows.Forms.ComboBox cmbIRL_Grp;
        private System.Windows.Forms.RadioButton rbBL_ForDate;
        private System.Windows.Forms.RadioButton rbCorr;
        private System.Windows.Forms.GroupBox gbxLabelling;
        private System.Windows.Forms.TabPage tpRetFylgRep;
        private System.Windows.Forms.RadioButton rbIO_1Out;
        private System.Windows.Forms.RadioButton rbBL_ForMonth;
        private System.Windows.Forms.TabPage tpFileIndx;
        private System.Windows.Forms.GroupBox gbx_IO;
        private System.Windows.Forms.TextBox tbTSR_FromDt;
        private System.Windows.Forms.RadioButton rbTDL_NdxOrderFileNm;
        private System.Windows.Forms.RadioButton rbRFR_OrderStatus;
        private System.Windows.Forms.RadioButton rbFI_NdxOrderFileNm;
        private System.Windows.Forms.TabPage tpChallan;
        /// <summary>
        /// InitializeComponent caps this spinner at 15.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudLetterPad;
        private System.Windows.Forms.RadioButton rbFI_NdxOrderFileNo;
        private System.Windows.Forms.RadioButton rbRFR_ClyGrpPartic;
        private System.Windows.Forms.RadioButton rbTDL_NdxOrderFileNo;
        private System.Windows.Forms.Label lblTSR_FromDt;
        private System.Windows.Forms.GroupBox gbxRFR_ClyGrp;
        private System.Windows.Forms.RadioButton rbIRL_OrderFileNo;
        private System.Windows.Forms.TextBox tbBL_FromDt_Str;
        private System.Windows.Forms.GroupBox gbxRFR_Field;
        private System.Windows.Forms.RadioButton rbIO_2Cly;
        private System.Windows.Forms.GroupBox gbxIRL_ClyGrp;
        private System.Windows.Forms.TextBox tbIO_FileNo;
        private System.Windows.Forms.Label lblMailingDate;
        private System.Windows.Forms.TabPage tpBdayList;
        private System.Windows.Forms.CheckBox cbxEnvelope;
        private System.Windows.Forms.TextBox tbRFR_CustCd;
        private System.Windows.Forms.ComboBox cmbRFR_Stat;
        private System.Windows.Forms.ComboBox cmbRFR_AoCd;
        private System.Windows.Forms.ComboBox cmbRFR_Ward;
        private System.Windows.Forms.ComboBox cmbIRL_Stat;
        private System.Windows.Forms.ComboBox cmbIRL_Ward;
        private System.Windows.Forms.ComboBox cmbIRL_AoCd;
        private System.Windows.Forms.GroupBox gbxOutputFormat;
        private System.Windows.Forms.RadioButton rbOutputFormatExcel_Csv;
        private System.Windows.Forms.RadioButton rbOutputFormatText;
        private System.Windows.Forms.RadioButton rbOutputFormatTX;
        /// <summary>
        /// Starts checked; EnableDocument disables it whenever Document is forced on and enables it
        /// when Document is disabled.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxPrintSpecialCharacters;
        #region CRASH LOG ID4 Category Listing
        private System.Windows.Forms.TabPage tpCatgory;
        private System.Windows.Forms.GroupBox gbxRCL_Catgry;
        private System.Windows.Forms.ComboBox cmbRCL_Catgry;
        #endregion CRASH LOG ID4 Category Listing
        #region CRASH LOG ID8 Challan Register
        private System.Windows.Forms.TabPage tpChllnReg;
        private System.Windows.Forms.GroupBox gbxRChR_Chlln;
        private System.Windows.Forms.ComboBox cmbRChR_Chlln;
        #endregion CRASH LOG ID8 Challan Register
        #region FBT
        private System.Windows.Forms.TabPage tpFbtRetFylg;
        private System.Windows.Forms.GroupBox gbxFRF_Order;
        private System.Windows.Forms.RadioButton rbFRF_OrderStatus;
        private System.Windows.Forms.RadioButton rbFRF_OrderAoCode;
        private System.Windows.Forms.RadioButton rbFRF_OrderWard;
        private System.Windows.Forms.RadioButton rbFRF_OrderGroup;
        private System.Windows.Forms.RadioButton rbFRF_OrderFileNo;
        private System.Windows.Forms.GroupBox gbxFRF_ClyGrp;
        private System.Windows.Forms.ComboBox cmbFRF_Stat;
        private System.Windows.Forms.ComboBox cmbFRF_AoCd;
        private System.Windows.Forms.ComboBox cmbFRF_Ward;
        private System.Windows.Forms.ComboBox cmbFRF_Grp;
        private System.Windows.Forms.TextBox tbFRF_CustCd;
        private System.Windows.Forms.RadioButton rbFRF_ClyGrpPartic;
        private System.Windows.Forms.RadioButton rbFRF_ClyGrpAll;
        private System.Windows.Forms.GroupBox gbxFRF_Field;
        private System.Windows.Forms.RadioButton rbFRF_FieldGir;
        private System.Windows.Forms.RadioButton rbFRF_FieldPan;
        private System.Windows.Forms.GroupBox gbxFRF_Entry;
        private System.Windows.Forms.RadioButton rbFRF_EntryAll;
        private System.Windows.Forms.RadioButton rbFRF_EntryFiled;
        private System.Windows.Forms.RadioButton rbFRF_EntryPending;
        #endregion FBT
        #region CRASH LOG ID8 Challan Register
        private System.Windows.Forms.GroupBox gbxRChR_ChllnInstlmt;
        private System.Windows.Forms.ComboBox cmbRChR_ChllnInstlmt;
        private System.Windows.Forms.GroupBox gbxRChR_ChllnGrp;
        private System.Windows.Forms.ComboBox cmbRChR_ChllnGrp;
        /// <summary>
        /// Hidden in the designer; if checked, ccRFR_Order forces the All choice and disables
        /// Specific, so this order never carries a client or group filter.
        /// </summary>
        private RadioButton rbRFR_OrderDateRF;
        #endregion CRASH LOG ID8 Challan Register

        #region <IVariables> . . .
        /// <summary>
        /// Stays null when the two-argument constructor is used, and then mDataMngr and
        /// mFrmFileNoList stay null as well.
        /// </summary>
        iClientInterface mClientInterface = null;
        /// <summary>
        /// Taken from the interface's ITax only when a client interface is supplied.
        /// </summary>
        iGuiITax mDataMngr = null;
        /// <summary>
        /// Chooses the page in CustomInitialize and the branches in ClickBtnOk, DataEntryValid and
        /// SicCmbOther; VldtgCustCd switches on mRepOptions.ReportModule instead.
        /// </summary>
        eModules mModule = eModules.NotDefined;
        /// <summary>
        /// The caller's options object, filled in place, so the instance passed to the constructor
        /// holds the choices once the dialog closes with OK.
        /// </summary>
        ReportOptionsBasic mRepOptions = null;
        /// <summary>
        /// Created in CustomInitialize; Bind and SetDataAttributes run there, WriteValue runs on
        /// Ok.
        /// </summary>
        FormBinding<T> mBindingForm = null;
        /// <summary>
        /// Client picker shared by every code box; its Clients and Groups seed each module's
        /// ClientGroupHelper, so modules that build a helper need the constructor that takes a
        /// client interface.
        /// </summary>
        FrmFileNoList mFrmFileNoList = null;
        private System.ComponentModel.IContainer components = null;
        #endregion </IVariables> . . .


        /// <summary>
        /// Overload without a client interface; mFrmFileNoList stays null, so it only suits modules
        /// whose CustomInitialize branch does not read it (the two mailing modules, time sheet,
        /// in/out register, or any module that gets the default page).
        /// </summary>
        public FrmRepOptsMis(eModules pModule, ReportOptionsBasic pOptions)
            : this(pModule, pOptions, null)
        {
            
        }

        /// <summary>
        /// Fields are set before InitializeComponent, and CustomInitialize must run after it
        /// because it uses the created controls as well as mModule and mRepOptions.
        /// </summary>
        public FrmRepOptsMis(eModules pModule, ReportOptionsBasic pOptions, iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            if (mClientInterface != null) mDataMngr = mClientInterface.ITax;
            mModule = pModule;
            mRepOptions = pOptions;
            // ShowBtnSofI is turned on for every module outside these ten, such as the mailing
            // modules and InOutReg; for the ten listed it keeps whatever value the options object
            // already had.
            if (mModule != eModules.OsMis_FileNoIndx && mModule != eModules.OsMis_TeleList && mModule != eModules.OsMis_BdayList
                 && mModule != eModules.OsMis_RetFylgReg && mModule != eModules.OsMis_RefndLst && mModule != eModules.OsMis_TimeSheet
                 && mModule != eModules.OsMis_CatgryList && mModule != eModules.OsMis_RentFylgReg && mModule != eModules.OsMis_ChallanReg
                 && mModule != eModules.OsMis_FbtRetFylg)
                mRepOptions.ShowBtnSofI = true;
            #region CRASH LOG ID4 Category Listing
            // Built only when a client interface exists; VldtgCustCd later shows it as a dialog,
            // and its Clients and Groups seed the ClientGroupHelpers below.
            if (pClientInterface != null) this.mFrmFileNoList = new FrmFileNoList(pClientInterface, false);
            #endregion CRASH LOG ID4 Category Listing
            // Set before anything else so that closing the window by any route other than Ok
            // reports Cancel; only ClickBtnOk switches it to OK.
            DialogResult = DialogResult.Cancel;
            InitializeComponent();
            CustomInitialize();
        }

        /// <summary>
        /// Picks one tab page per module, prepares that page's lists and radio tags, then leaves it
        /// as the only page so the user sees just the options for this report.
        /// </summary>
        private void CustomInitialize()
        {
            mBindingForm = new FormBinding<T>(this);

            // Modules not named in the switch, and InOutReg whose case sets nothing, keep this
            // default page, which only says no more options exist.
            TabPage tp = tpDefault;
            switch (mModule)
            {
                case eModules.OsMis_FileNoIndx:
                    tp = tpFileIndx;
                    // The cast throws InvalidCastException when the options object is not the
                    // class this module expects, so each module must be paired with its own
                    // options class.
                    RoFileNdx ndx = (RoFileNdx)(object)mRepOptions;
                    ndx.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);
                    // Tags the FI_NdxOrder radio buttons with eMisFileNdxOrder values, paired
                    // through the enum names passed alongside; ClickBtnOk reads the checked one
                    // back with the same prefix and names.
                    FormsUtils.AssignRadioTags(this, "FI_NdxOrder", Enum.GetNames(typeof(eMisFileNdxOrder)), (eMisFileNdxOrder[])Enum.GetValues(typeof(eMisFileNdxOrder)));
                    break;
                case eModules.OsMis_TeleList:
                    tp = tpTeleDir;
                    RoTeleList tdl = (RoTeleList)(object)mRepOptions;
                    tdl.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);
                    FormsUtils.AssignRadioTags(this, "TDL_NdxOrder", Enum.GetNames(typeof(eMisFileNdxOrder)), (eMisFileNdxOrder[])Enum.GetValues(typeof(eMisFileNdxOrder)));
                    break;
                case eModules.OsMis_BdayList:
                    tp = tpBdayList;
                    RoBDayList blst = (RoBDayList)(object)mRepOptions;
                    blst.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);
                    FormsUtils.AssignRadioTags(this, "BL_For", Enum.GetNames(typeof(eMisBDayOptn)), (eMisBDayOptn[])Enum.GetValues(typeof(eMisBDayOptn)));
                    break;
                case eModules.OsMis_RetFylgReg:
                    tp = tpRetFylgRep;
                    RoRetFylgReg RFR = (RoRetFylgReg)(object)mRepOptions;
                    RFR.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);
                    // The group list starts with an All Groups entry valued -1, followed by each
                    // group's Grp_Id.
                    AssignGroupsToCmb(RFR.ClientGroupHelper.Groups, cmbRFR_Grp, true);
                    // Ward and AO code lists are bound as plain string arrays with no value
                    // member, so SelectedValue is the string itself, which DataEntryValid and
                    // SicCmbOther cast to string.
                    cmbRFR_Ward.DataSource = RFR.ClientGroupHelper.WardNos.ToArray();
                    cmbRFR_AoCd.DataSource = RFR.ClientGroupHelper.AoCodes.ToArray();
                    // Status choices come as ListControlItem pairs, so SelectedValue is the item's
                    // value rather than its text.
                    ListControlItem.AssignListToListControl(cmbRFR_Stat, Library.Status.GetListControlItems());
                    FormsUtils.AssignRadioTags(this, "RFR_Order", Enum.GetNames(typeof(eMisMainOrder)), (eMisMainOrder[])Enum.GetValues(typeof(eMisMainOrder)));
                    FormsUtils.AssignRadioTags(this, "RFR_ClyGrp", Enum.GetNames(typeof(eMisAllPartic)), (eMisAllPartic[])Enum.GetValues(typeof(eMisAllPartic)));
                    FormsUtils.AssignRadioTags(this, "RFR_Field", Enum.GetNames(typeof(eMisRetDateField)), (eMisRetDateField[])Enum.GetValues(typeof(eMisRetDateField)));
                    FormsUtils.AssignRadioTags(this, "RFR_RDate", Enum.GetNames(typeof(eMisRetDate)), (eMisRetDate[])Enum.GetValues(typeof(eMisRetDate)));
                    FormsUtils.AssignRadioTags(this, "RFR_Entry", Enum.GetNames(typeof(eMisRetEntries)), (eMisRetEntries[])Enum.GetValues(typeof(eMisRetEntries)));
                    break;
                case eModules.OsMis_RefndLst:
                    tp = tpRefndLst;
                    RoRefundList rlst = (RoRefundList)(object)mRepOptions;
                    rlst.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);
                    AssignGroupsToCmb(rlst.ClientGroupHelper.Groups, cmbIRL_Grp, true);
                    cmbIRL_Ward.DataSource = rlst.ClientGroupHelper.WardNos.ToArray();
                    cmbIRL_AoCd.DataSource = rlst.ClientGroupHelper.AoCodes.ToArray();
                    ListControlItem.AssignListToListControl(cmbIRL_Stat, Library.Status.GetListControlItems());
                    FormsUtils.AssignRadioTags(this, "IRL_Order", Enum.GetNames(typeof(eMisMainOrder)), (eMisMainOrder[])Enum.GetValues(typeof(eMisMainOrder)));
                    FormsUtils.AssignRadioTags(this, "IRL_ClyGrp", Enum.GetNames(typeof(eMisAllPartic)), (eMisAllPartic[])Enum.GetValues(typeof(eMisAllPartic)));
                    FormsUtils.AssignRadioTags(this, "IRL_Entry", Enum.GetNames(typeof(eMisRefundEntries)), (eMisRefundEntries[])Enum.GetValues(typeof(eMisRefundEntries)));
                    break;
                case eModules.OsMis_MlRefBill:
                    tp = tpMLB;
                    // Only the cast happens for the mailing modules, which fails early on a
                    // mismatched options class; tpMLB needs no lists filled.
                    RoMailing mlrb = (RoMailing)(object)mRepOptions;
                    break;
                case eModules.OsMis_MlTdsCertf:
                    // Both mailing modules share this one page; they differ in options class and
                    // in DataEntryValid, which checks the mailing date only for OsMis_MlRefBill.
                    tp = tpMLB;
                    RoLabelg mltc = (RoLabelg)(object)mRepOptions;
                    break;
                #region CRASH LOG ID4 Category Listing
                case eModules.OsMis_CatgryList:
                    tp = tpCatgory;
                    RoCatgryList RCL = (RoCatgryList)(object)mRepOptions;
                    RCL.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);
                    // The category combo is filled with the client groups, including the All
                    // Groups entry valued -1, and SicCmbOther copies the choice into CtgryGroupId.
                    AssignGroupsToCmb(RCL.ClientGroupHelper.Groups, cmbRCL_Catgry, true);
                    break;
                #endregion CRASH LOG ID4 Category Listing
                #region # OsMis_TimeSheet #
                case eModules.OsMis_TimeSheet:
                    tp = tpTimeSheet;
                    // Only the order radios need tags; the user filter and date boxes on this page
                    // stay hidden as set in the designer.
                    RoSessionReg SR = (RoSessionReg)(object)mRepOptions;
                    FormsUtils.AssignRadioTags(this, "TSR_Order", Enum.GetNames(typeof(eFileUsrOrder)), (eFileUsrOrder[])Enum.GetValues(typeof(eFileUsrOrder)));
                    break;
                #endregion # OsMis_TimeSheet #
                #region CRASH LOG ID8 Challan Register
                case eModules.OsMis_ChallanReg:
                    tp = tpChllnReg;
                    RoChllnReg RChR = (RoChllnReg)(object)mRepOptions;
                    RChR.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);
                    // Instalment choices are built as pairs from AdvTaxDates' description and
                    // value lists.
                    ListControlItem.AssignListToListControl(cmbRChR_ChllnInstlmt, UtilsApp.StringPairs(AdvTaxDates.sDesc, AdvTaxDates.iValue, false));
                    AssignChllnTypesToCmb(cmbRChR_Chlln);
                    // Groups for the challan register; SicCmbOther stores the chosen id in
                    // ChallanGrp, -1 for All Groups.
                    AssignGroupsToCmb(RChR.ClientGroupHelper.Groups, cmbRChR_ChllnGrp, true);
                    break;
                #endregion CRASH LOG ID8 Challan Register
                #region NOT DEVELOPED YET
                // Leaves tp as the default page.
                case eModules.OsMis_InOutReg:
                    break;
                #endregion NOT DEVELOPED YET
                case eModules.OsMis_FbtRetFylg:
                    tp = tpFbtRetFylg;
                    RoFbtRetFylgReg FRF = (RoFbtRetFylgReg)(object)mRepOptions;
                    FRF.ClientGroupHelper = new ClientGroupHelper(mFrmFileNoList.Clients, mFrmFileNoList.Groups);
                    AssignGroupsToCmb(FRF.ClientGroupHelper.Groups, cmbFRF_Grp, true);
                    cmbFRF_Ward.DataSource = FRF.ClientGroupHelper.WardNos.ToArray();
                    cmbFRF_AoCd.DataSource = FRF.ClientGroupHelper.AoCodes.ToArray();
                    ListControlItem.AssignListToListControl(cmbFRF_Stat, Library.Status.GetListControlItems());
                    FormsUtils.AssignRadioTags(this, "FRF_Order", Enum.GetNames(typeof(eMisMainOrder)), (eMisMainOrder[])Enum.GetValues(typeof(eMisMainOrder)));
                    FormsUtils.AssignRadioTags(this, "FRF_ClyGrp", Enum.GetNames(typeof(eMisAllPartic)), (eMisAllPartic[])Enum.GetValues(typeof(eMisAllPartic)));
                    FormsUtils.AssignRadioTags(this, "FRF_Field", Enum.GetNames(typeof(eMisRetDateField)), (eMisRetDateField[])Enum.GetValues(typeof(eMisRetDateField)));
                    FormsUtils.AssignRadioTags(this, "FRF_Entry", Enum.GetNames(typeof(eMisRetEntries)), (eMisRetEntries[])Enum.GetValues(typeof(eMisRetEntries)));
                    break;
            }

            // Clearing and re-adding only tp hides every other module's page; those controls still
            // exist, so handlers that touch them keep working.
            this.tabControl.TabPages.Clear();
            this.tabControl.TabPages.Add(tp);
            // Applies the data-entry screen colour to the one page shown.
            Utils_Gui.SetTabPgKlr(new TabPage[] { tp }, ConstantsGui.KlrScrn_DE, "");
            Utils_Gui.SetButtonProperties(this.btnOk, "Proceed for Reporting with the Selected Options . . .", false, ConstBttn.KlrOk, "btnLoad", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnCancel, "Cancel Reporting . . .", false, ConstBttn.KlrCancel, this.btnCancel.Name, Cursors.Hand);
            // Output format radios are tagged for every module, because ClickBtnOk reads them
            // whichever module is active.
            FormsUtils.AssignRadioTags(this, "OutputFormat", Enum.GetNames(typeof(eReportOutputFormat)), (eReportOutputFormat[])Enum.GetValues(typeof(eReportOutputFormat)));

            // Bind runs after the module branch, so the combo boxes already hold their items when
            // values are bound.
            mBindingForm.Bind((T)mRepOptions);
            mBindingForm.SetDataAttributes();
            // Text is set as the starting format after binding, whatever binding put there;
            // callers can then switch with DisableDocument or DisableText.
            this.rbOutputFormatText.Checked = true;
        }

        /// <summary>
        /// Makes Document unavailable while leaving Text, Excel and the formatting checkbox usable.
        /// </summary>
        public void DisableDocument()
        {
            this.EnableDocument(false);
        }

        /// <summary>
        /// Forces Document as the only format: it is checked and enabled while Text, Excel and the
        /// formatting checkbox are disabled.
        /// </summary>
        public void DisableText()
        {
            this.EnableDocument(true);
        }

        /// <summary>
        /// true checks and enables Document and disables the rest; false unchecks and disables
        /// Document and enables the rest.
        /// </summary>
        private void EnableDocument(bool pEnable)
        {
            this.rbOutputFormatTX.Checked = pEnable;
            this.rbOutputFormatTX.Enabled = pEnable;
            this.cbxPrintSpecialCharacters.Enabled = !pEnable;
            // Chained assignment gives both radios the same enabled state.
            this.rbOutputFormatExcel_Csv.Enabled = this.rbOutputFormatText.Enabled = !pEnable;
        }

        /// <summary>
        /// Does nothing when DataEntryValid fails, so the dialog stays open for correction after
        /// the error box.
        /// </summary>
        private void ClickBtnOk(object sender, EventArgs e)
        {
            if (this.DataEntryValid())
            {
                // Each case copies that module's tagged radio groups into typed option properties;
                // GetCheckedRadioValue maps the checked radio back to its enum value.
                switch (mModule)
                {
                    case eModules.OsMis_FileNoIndx:
                        RoFileNdx ndx = (RoFileNdx)(object)mRepOptions;
                        ndx.FileNdxOrder = FormsUtils.GetCheckedRadioValue<eMisFileNdxOrder>(this, "FI_NdxOrder", Enum.GetNames(typeof(eMisFileNdxOrder)));
                        break;
                    case eModules.OsMis_TeleList:
                        RoTeleList tele = (RoTeleList)(object)mRepOptions;
                        tele.TDL_NdxOrder = FormsUtils.GetCheckedRadioValue<eMisFileNdxOrder>(this, "TDL_NdxOrder", Enum.GetNames(typeof(eMisFileNdxOrder)));
                        break;
                    case eModules.OsMis_BdayList:
                        RoBDayList blst = (RoBDayList)(object)mRepOptions;
                        blst.BL_For = FormsUtils.GetCheckedRadioValue<eMisBDayOptn>(this, "BL_For", Enum.GetNames(typeof(eMisBDayOptn)));
                        break;
                    case eModules.OsMis_RetFylgReg:
                        RoRetFylgReg RFR = (RoRetFylgReg)(object)mRepOptions;
                        // The return filing report reads five groups: order, All/Specific, field,
                        // return date and entries.
                        RFR.RFR_Order = FormsUtils.GetCheckedRadioValue<eMisMainOrder>(this, "RFR_Order", Enum.GetNames(typeof(eMisMainOrder)));
                        RFR.RFR_ClyGrp = FormsUtils.GetCheckedRadioValue<eMisAllPartic>(this, "RFR_ClyGrp", Enum.GetNames(typeof(eMisAllPartic)));
                        RFR.RFR_Field = FormsUtils.GetCheckedRadioValue<eMisRetDateField>(this, "RFR_Field", Enum.GetNames(typeof(eMisRetDateField)));
                        RFR.RFR_RDate = FormsUtils.GetCheckedRadioValue<eMisRetDate>(this, "RFR_RDate", Enum.GetNames(typeof(eMisRetDate)));
                        RFR.RFR_Entry = FormsUtils.GetCheckedRadioValue<eMisRetEntries>(this, "RFR_Entry", Enum.GetNames(typeof(eMisRetEntries)));
                        // In the designer only the group combo of this page is wired to
                        // SicCmbOther, so status is read here directly; a null SelectedValue
                        // becomes a null RFR_Stat.
                        RFR.RFR_Stat = (string) this.cmbRFR_Stat.SelectedValue;
                        break;
                    case eModules.OsMis_RefndLst:
                        RoRefundList rlst = (RoRefundList)(object)mRepOptions;
                        // The refund list has no field or return-date groups, so three groups are
                        // read.
                        rlst.IRL_Order = FormsUtils.GetCheckedRadioValue<eMisMainOrder>(this, "IRL_Order", Enum.GetNames(typeof(eMisMainOrder)));
                        rlst.IRL_ClyGrp = FormsUtils.GetCheckedRadioValue<eMisAllPartic>(this, "IRL_ClyGrp", Enum.GetNames(typeof(eMisAllPartic)));
                        rlst.IRL_Entry = FormsUtils.GetCheckedRadioValue<eMisRefundEntries>(this, "IRL_Entry", Enum.GetNames(typeof(eMisRefundEntries)));
                        break;
                    case eModules.OsMis_TimeSheet:
                        RoSessionReg SR = (RoSessionReg)(object)mRepOptions;
                        SR.TSR_Order = FormsUtils.GetCheckedRadioValue<eFileUsrOrder>(this, "TSR_Order", Enum.GetNames(typeof(eFileUsrOrder)));
                        break;
                    #region CRASH LOG ID3 FBT - Return Filing Report
                    case eModules.OsMis_FbtRetFylg:
                        RoFbtRetFylgReg FRF = (RoFbtRetFylgReg)(object)mRepOptions;
                        // The FBT report reads four groups; it has no return-date group.
                        FRF.FRF_Order = FormsUtils.GetCheckedRadioValue<eMisMainOrder>(this, "FRF_Order", Enum.GetNames(typeof(eMisMainOrder)));
                        FRF.FRF_ClyGrp = FormsUtils.GetCheckedRadioValue<eMisAllPartic>(this, "FRF_ClyGrp", Enum.GetNames(typeof(eMisAllPartic)));
                        FRF.FRF_Field = FormsUtils.GetCheckedRadioValue<eMisRetDateField>(this, "FRF_Field", Enum.GetNames(typeof(eMisRetDateField)));
                        FRF.FRF_Entry = FormsUtils.GetCheckedRadioValue<eMisRetEntries>(this, "FRF_Entry", Enum.GetNames(typeof(eMisRetEntries)));
                        break;
                    #endregion CRASH LOG ID3 FBT - Return Filing Report
                    #region CRASH LOG ID4 Category Listing
                    // Category and challan choices are already stored by SicCmbOther and
                    // SicCmbChlln as the combos change, so there is nothing to read here.
                    case eModules.OsMis_CatgryList:
                        break;
                    #endregion CRASH LOG ID4 Category Listing
                    case eModules.OsMis_InOutReg:
                        break;
                    #region CRASH LOG ID8 Challan Register
                    case eModules.OsMis_ChallanReg:
                        break;
                    #endregion CRASH LOG ID8 Challan Register
                }

                // Runs after the explicit assignments, so for any property that is both bound and
                // set above, the value written here is the one that remains.
                mBindingForm.WriteValue((T)mRepOptions);
                // The output format is read last and applies to every module.
                mRepOptions.OutputFormat = FormsUtils.GetCheckedRadioValue<eReportOutputFormat>(this, "OutputFormat", Enum.GetNames(typeof(eReportOutputFormat)));
                // Setting DialogResult before Close makes ShowDialog return OK to the caller.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Builds a combo list: when blank is true, an All Groups entry valued -1L comes first,
        /// then one entry per group with CodeName as text and Grp_Id as value. Example: blank true
        /// and two groups give three items, the first valued -1; an empty array gives only the All
        /// entry, or an empty list when blank is false.
        /// </summary>
        private void AssignGroupsToCmb(Mst_Cly_Group[] pGroups, ListControl pControl, bool blank)
        {
            List<ListControlItem> list = new List<ListControlItem>();
            if (blank)
            {
                // DataEntryValid rejects only a group value of 0, so All Groups (-1) passes
                // validation under Specific.
                list.Add(new ListControlItem("All Groups", -1L));
            }
            foreach (Mst_Cly_Group grp in pGroups)
            {
                list.Add(new ListControlItem(grp.CodeName, grp.Grp_Id));
            }
            ListControlItem.AssignListToListControl(pControl, list);
        }

        /// <summary>
        /// Fills the challan combo with a fixed list: All Challans first, then twelve challan types
        /// whose string codes SicCmbChlln copies into ChallanType.
        /// </summary>
        private void AssignChllnTypesToCmb(ListControl pControl)
        {
            List<ListControlItem> list = new List<ListControlItem>();
            list.Add(new ListControlItem("All Challans", ""));
            list.Add(new ListControlItem("It Adv.Tax (Curr)", "082_AdvTax"));
            list.Add(new ListControlItem("It Adv.Tax (Next)", "009Chln_AdvNxt"));
            list.Add(new ListControlItem("It Self Ass.", "083_SaTax"));
            list.Add(new ListControlItem("Tax on Reg.Ass", "009Chln_TaxOnRA"));
            list.Add(new ListControlItem("Tds  (Curr)", "009Chln_TdsCur"));
            list.Add(new ListControlItem("Tds  (Next)", "009Chln_TdsNxt"));
            list.Add(new ListControlItem("Fbt Adv.Tax (Curr)", "FbtChln_FbtCur"));
            list.Add(new ListControlItem("Fbt Adv.Tax (Next)", "FbtChln_FbtNxt"));
            list.Add(new ListControlItem("Fbt Self Ass.", "FbtChln_FbtSa"));
            list.Add(new ListControlItem("Stt  (Curr)", "009Chln_SttCur"));
            list.Add(new ListControlItem("Wealth Tax (Curr)", "009Chln_WltxTxCur"));
            list.Add(new ListControlItem("Wealth Tax (Next)", "009Chln_WltxTxNxt"));
            ListControlItem.AssignListToListControl(pControl, list);
        }

        /// <summary>
        /// Returns false after an error box for the first rule the current module breaks; modules
        /// without a case always pass. A date box counts as empty while it still holds the
        /// dd/mm/yyyy placeholder text.
        /// </summary>
        private bool DataEntryValid()
        {
            bool ok = true;
            switch (mModule)
            {
                case eModules.OsMis_BdayList:
                    // Month needs only the From date: Month checked with From still dd/mm/yyyy
                    // fails, and the To box is not looked at.
                    if (this.rbBL_ForMonth.Checked && this.tbBL_FromDt_Str.Text == "dd/mm/yyyy")
                    {
                        MessageBox.Show("From Date cannot be Empty !!", "Empty Date . . . [Month Option Selected]",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = false;
                    }
                    else if (this.rbBL_ForDate.Checked)
                    {
                        // Between needs both dates; either one still showing the placeholder
                        // fails.
                        if (this.tbBL_FromDt_Str.Text == "dd/mm/yyyy" || this.tbBL_ToDt_Str.Text == "dd/mm/yyyy")
                        {
                            MessageBox.Show("From / To B'day DATES cannot be Empty !!", "Empty Date . . . [Between Option Selected]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ok = false;
                        }
                    }
                    break;
                case eModules.OsMis_RetFylgReg:
                    // With All any order passes. With Specific the value must match the checked
                    // order: a client code for Client, a group id other than 0 for Group, a
                    // non-empty string for AO code, ward or status. Example: Specific with Group
                    // checked and group id 5 passes; Specific with Ward checked and an empty ward
                    // fails.
                    if (this.rbRFR_ClyGrpPartic.Checked)
                    {
                        // && short-circuits, so each combo's SelectedValue is cast only when its
                        // own order radio is checked.
                        if (!((rbRFR_OrderFileNo.Checked && UtilsString.HasContent(this.tbRFR_CustCd.Text)) ||
                            (rbRFR_OrderGroup.Checked && (long)this.cmbRFR_Grp.SelectedValue != 0L) ||
                            (rbRFR_OrderAoCode.Checked && (string)this.cmbRFR_AoCd.SelectedValue != "") ||
                            (rbRFR_OrderWard.Checked && (string)this.cmbRFR_Ward.SelectedValue != "") ||
                            (rbRFR_OrderStatus.Checked && (string)this.cmbRFR_Stat.SelectedValue != "")))
                        {
                            MessageBox.Show("Specific option Selected, But No Value Specified !!", "Value Not Found  . . .",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ok = false;
                        }
                    }
                    break;
                case eModules.OsMis_RefndLst:
                    if (this.rbIRL_ClyGrpPartic.Checked)
                    {
                        // Same rule as the return filing page, applied to the IRL_ controls.
                        if (!((rbIRL_OrderFileNo.Checked && UtilsString.HasContent(this.tbIRL_CustCd.Text)) ||
                            (rbIRL_OrderGroup.Checked && (long)this.cmbIRL_Grp.SelectedValue != 0L) ||
                            (rbIRL_OrderAoCode.Checked && (string)this.cmbIRL_AoCd.SelectedValue != "") ||
                            (rbIRL_OrderWard.Checked && (string)this.cmbIRL_Ward.SelectedValue != "") ||
                            (rbIRL_OrderStatus.Checked && (string)this.cmbIRL_Stat.SelectedValue != "")))
                        {
                            MessageBox.Show("Specific option Selected, But No Value Specified !!", "Value Not Found  . . .",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ok = false;
                        }
                    }
                    break;
                case eModules.OsMis_MlRefBill:
                    // Only the bill mailing module checks the mailing date; the TDS certificate
                    // module shares the page without this check.
                    if (this.tbMLG_MailDate_Str.Text == "dd/mm/yyyy")
                    {
                        MessageBox.Show("Mailing Date cannot be Empty !!", "Empty Date . . .",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = false;
                    }
                    break;
                #region CRASH LOG ID3 FBT - Return Filing Report
                case eModules.OsMis_FbtRetFylg:
                    {
                        if (this.rbFRF_ClyGrpPartic.Checked)
                        {
                            // Same rule as the return filing page, applied to the FRF_ controls.
                            if (!((rbFRF_OrderFileNo.Checked && UtilsString.HasContent(this.tbFRF_CustCd.Text)) ||
                                (rbFRF_OrderGroup.Checked && (long)this.cmbFRF_Grp.SelectedValue != 0L) ||
                                (rbFRF_OrderAoCode.Checked && (string)this.cmbFRF_AoCd.SelectedValue != "") ||
                                (rbFRF_OrderWard.Checked && (string)this.cmbFRF_Ward.SelectedValue != "") ||
                                (rbFRF_OrderStatus.Checked && (string)this.cmbFRF_Stat.SelectedValue != "")))
                            {
                                MessageBox.Show("Specific option Selected, But No Value Specified !!", "Value Not Found  . . .",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ok = false;
                            }
                        }
                        break;
                    }
                #endregion CRASH LOG ID3 FBT - Return Filing Report
            }
            return ok;
        }

        /// <summary>
        /// Wired to the birthday date boxes' Validating event; all checking lives in UtilsDate.
        /// </summary>
        private void VldtngDate(object sender, CancelEventArgs e)
        {
            UtilsDate.ValidatingDate(sender, e);
        }

        /// <summary>
        /// Wired to the birthday date boxes' Enter event and handed straight to UtilsDate.
        /// </summary>
        private void EnterDate(object sender, EventArgs e)
        { UtilsDate.EnterDate(sender, e); }

        /// <summary>
        /// Wired to the birthday date boxes' Leave event and handed straight to UtilsDate.
        /// </summary>
        private void LeaveDate(object sender, EventArgs e)
        { UtilsDate.LeaveDate(sender, e); }

        /// <summary>
        /// Runs as a code box loses focus: shows the client picker seeded with the typed text, then
        /// puts the chosen client's code in the box and the client id in the options; if no client
        /// is chosen the box is cleared. e.Cancel is never set, so focus always moves on.
        /// </summary>
        private void VldtgCustCd(object sender, CancelEventArgs e)
        {
            // Mono validates every box of the form as it closes, disabled ones too (.NET never
            // validates a disabled box), so a disabled code box shows no list.
            if (sender is TextBox && ((TextBox)sender).Enabled)
            {
                TextBox tb = (TextBox)sender;
                // ShowDialog blocks until the picker closes; SelectedClient is read right after.
                mFrmFileNoList.ShowDialog(tb.Text);
                if (mFrmFileNoList.SelectedClient != null)
                {
                    tb.Text = mFrmFileNoList.SelectedClient.Cust_Cd;
                    // Switches on the options object's ReportModule rather than mModule; for
                    // category and time-sheet modules only the text box changes.
                    switch (this.mRepOptions.ReportModule)
                    {
                        case eModules.OsMis_RetFylgReg:
                            ((RoRetFylgReg)(object)this.mRepOptions).ValClientId = mFrmFileNoList.SelectedClient.Cust_Id;
                            break;
                        case eModules.OsMis_RefndLst:
                            ((RoRefundList)(object)this.mRepOptions).ValClientId = mFrmFileNoList.SelectedClient.Cust_Id;
                            break;
                        case eModules.OsMis_FbtRetFylg:
                            ((RoFbtRetFylgReg)(object)this.mRepOptions).ValClientId = mFrmFileNoList.SelectedClient.Cust_Id;
                            break;
                        case eModules.OsMis_CatgryList:
                            break;
                    }
                }
                else
                {
                    tb.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Shared by the three birthday radios: All disables both dates, Month enables only From,
        /// Between enables both. Example: Month checked gives From enabled (All unchecked) and To
        /// disabled (Between unchecked).
        /// </summary>
        private void ccBL_For(object sender, EventArgs e)
        {
            this.tbBL_FromDt_Str.Enabled = !this.rbBL_ForAll.Checked;
            this.tbBL_ToDt_Str.Enabled = this.rbBL_ForDate.Checked;
        }

        /// <summary>
        /// Runs for the radio losing the check as well as the one gaining it; because every call
        /// first hides all five filter controls and re-enables Specific, what stays visible is
        /// whatever the later of the two calls shows.
        /// </summary>
        private void ccRFR_Order(object sender, EventArgs e)
        {
            this.tbRFR_CustCd.Visible = false;
            this.cmbRFR_Grp.Visible = false;
            this.cmbRFR_Stat.Visible = false;
            this.cmbRFR_AoCd.Visible = false;
            this.cmbRFR_Ward.Visible = false;
            this.rbRFR_ClyGrpPartic.Enabled = true;
            RadioButton rb = (RadioButton)sender;
            if (rb.Equals(this.rbRFR_OrderFileNo))
            {
                // The code box shows only when Client is the checked order, and accepts input only
                // when Specific is chosen too.
                this.tbRFR_CustCd.Visible = rbRFR_OrderFileNo.Checked;
                this.tbRFR_CustCd.Enabled = rbRFR_OrderFileNo.Checked && rbRFR_ClyGrpPartic.Checked;
            }
            else
            {
                #region CRASH LOG ID6 Return Filing Report: OrderUpdate
                if (rb.Equals(this.rbRFR_OrderDateRF))
                {
                    // Ret Filed Date ordering is offered only for All: it checks All and disables
                    // Specific, and the next call for another order radio re-enables Specific at
                    // the top.
                    this.rbRFR_ClyGrpAll.Checked = true;
                    this.rbRFR_ClyGrpPartic.Enabled = false;
                }
                else
                {
                    ComboBox cmb = null;
                    if (rb.Equals(this.rbRFR_OrderGroup))
                    {
                        cmb = this.cmbRFR_Grp;
                    }
                    else if (rb.Equals(this.rbRFR_OrderStatus))
                    {
                        cmb = this.cmbRFR_Stat;
                    }
                    else if (rb.Equals(this.rbRFR_OrderAoCode))
                    {
                        cmb = this.cmbRFR_AoCd;
                    }
                    else if (rb.Equals(this.rbRFR_OrderWard))
                    {
                        cmb = this.cmbRFR_Ward;
                    }
                    // Each combo is moved to the code box's spot and widened from its designer
                    // width of about 18 to 20 pixels to 100, so whichever filter is active sits in
                    // the same place.
                    cmb.Location = new Point(5, 73);
                    cmb.Size = new Size(100, 22);
                    cmb.Visible = true;
                    // Input is allowed only while the sender is checked and Specific is chosen;
                    // ccRFR_Combo recomputes this when All/Specific changes.
                    cmb.Enabled = rb.Checked && rbRFR_ClyGrpPartic.Checked;
                }
                #endregion CRASH LOG ID6 Return Filing Report: OrderUpdate
            }
        }

        /// <summary>
        /// Wired to the All and Specific radios; recomputes which filter control accepts input
        /// without touching visibility, so only the control for the checked order is enabled, and
        /// none when All is checked.
        /// </summary>
        private void ccRFR_Combo(object sender, EventArgs e)
        {
            this.tbRFR_CustCd.Enabled = rbRFR_OrderFileNo.Checked && rbRFR_ClyGrpPartic.Checked;
            this.cmbRFR_Grp.Enabled = rbRFR_OrderGroup.Checked && rbRFR_ClyGrpPartic.Checked;
            this.cmbRFR_AoCd.Enabled = rbRFR_OrderAoCode.Checked && rbRFR_ClyGrpPartic.Checked;
            this.cmbRFR_Stat.Enabled = rbRFR_OrderStatus.Checked && rbRFR_ClyGrpPartic.Checked;
            this.cmbRFR_Ward.Enabled = rbRFR_OrderWard.Checked && rbRFR_ClyGrpPartic.Checked;
        }

        /// <summary>
        /// Same hide-then-show scheme as ccRFR_Order for the refund list, without the Ret Filed
        /// Date case; combos get a width of 139 to match tbIRL_CustCd.
        /// </summary>
        private void ccIRL_Order(object sender, EventArgs e)
        {
            this.tbIRL_CustCd.Visible = false;
            this.cmbIRL_Grp.Visible = false;
            this.cmbIRL_Stat.Visible = false;
            this.cmbIRL_AoCd.Visible = false;
            this.cmbIRL_Ward.Visible = false;
            RadioButton rb = (RadioButton)sender;
            if (rb.Equals(this.rbIRL_OrderFileNo))
            {
                this.tbIRL_CustCd.Visible = rbIRL_OrderFileNo.Checked;
                this.tbIRL_CustCd.Enabled = rbIRL_OrderFileNo.Checked && rbIRL_ClyGrpPartic.Checked;
            }
            else
            {
                ComboBox cmb = null;
                if (rb.Equals(this.rbIRL_OrderGroup))
                {
                    cmb = this.cmbIRL_Grp;
                }
                else if (rb.Equals(this.rbIRL_OrderStatus))
                {
                    cmb = this.cmbIRL_Stat;
                }
                else if (rb.Equals(this.rbIRL_OrderAoCode))
                {
                    cmb = this.cmbIRL_AoCd;
                }
                else if (rb.Equals(this.rbIRL_OrderWard))
                {
                    cmb = this.cmbIRL_Ward;
                }
                cmb.Location = new Point(5, 73);
                cmb.Size = new Size(139, 22);
                cmb.Visible = true;
                cmb.Enabled = rb.Checked && rbIRL_ClyGrpPartic.Checked;
            }
        }

        /// <summary>
        /// Enable state for the refund filters, recomputed whenever All or Specific changes.
        /// </summary>
        private void ccIRL_Combo(object sender, EventArgs e)
        {
            this.tbIRL_CustCd.Enabled = rbIRL_OrderFileNo.Checked && rbIRL_ClyGrpPartic.Checked;
            this.cmbIRL_Grp.Enabled = rbIRL_OrderGroup.Checked && rbIRL_ClyGrpPartic.Checked;
            this.cmbIRL_AoCd.Enabled = rbIRL_OrderAoCode.Checked && rbIRL_ClyGrpPartic.Checked;
            this.cmbIRL_Stat.Enabled = rbIRL_OrderStatus.Checked && rbIRL_ClyGrpPartic.Checked;
            this.cmbIRL_Ward.Enabled = rbIRL_OrderWard.Checked && rbIRL_ClyGrpPartic.Checked;
        }


        #region CRASH LOG ID3 FBT - Return Filing Report
        /// <summary>
        /// Same scheme for the FBT return filing page; combos are sized 100 wide like tbFRF_CustCd.
        /// </summary>
        private void ccFRF_Order(object sender, EventArgs e)
        {
            this.tbFRF_CustCd.Visible = false;
            this.cmbFRF_Grp.Visible = false;
            this.cmbFRF_Stat.Visible = false;
            this.cmbFRF_AoCd.Visible = false;
            this.cmbFRF_Ward.Visible = false;
            RadioButton rb = (RadioButton)sender;
            if (rb.Equals(this.rbFRF_OrderFileNo))
            {
                this.tbFRF_CustCd.Visible = rbFRF_OrderFileNo.Checked;
                this.tbFRF_CustCd.Enabled = rbFRF_OrderFileNo.Checked && rbFRF_ClyGrpPartic.Checked;
            }
            else
            {
                ComboBox cmb = null;
                if (rb.Equals(this.rbFRF_OrderGroup))
                {
                    cmb = this.cmbFRF_Grp;
                }
                else if (rb.Equals(this.rbFRF_OrderStatus))
                {
                    cmb = this.cmbFRF_Stat;
                }
                else if (rb.Equals(this.rbFRF_OrderAoCode))
                {
                    cmb = this.cmbFRF_AoCd;
                }
                else if (rb.Equals(this.rbFRF_OrderWard))
                {
                    cmb = this.cmbFRF_Ward;
                }
                cmb.Location = new Point(5, 73);
                cmb.Size = new Size(100, 22);
                cmb.Visible = true;
                cmb.Enabled = rb.Checked && rbFRF_ClyGrpPartic.Checked;
            }
        }

        /// <summary>
        /// Enable state for the FBT filters, recomputed whenever All or Specific changes.
        /// </summary>
        private void ccFRF_Combo(object sender, EventArgs e)
        {
            this.tbFRF_CustCd.Enabled = rbFRF_OrderFileNo.Checked && rbFRF_ClyGrpPartic.Checked;
            this.cmbFRF_Grp.Enabled = rbFRF_OrderGroup.Checked && rbFRF_ClyGrpPartic.Checked;
            this.cmbFRF_AoCd.Enabled = rbFRF_OrderAoCode.Checked && rbFRF_ClyGrpPartic.Checked;
            this.cmbFRF_Stat.Enabled = rbFRF_OrderStatus.Checked && rbFRF_ClyGrpPartic.Checked;
            this.cmbFRF_Ward.Enabled = rbFRF_OrderWard.Checked && rbFRF_ClyGrpPartic.Checked;
        }
        #endregion CRASH LOG ID3 FBT - Return Filing Report

        #region CRASH LOG ID4 Category Listing
        /// <summary>
        /// Copies a combo selection into the options as it changes, choosing the target by module
        /// and, for the three filter pages, by which order radio is checked. In the designer it is
        /// wired to the group combos of those pages (the FBT one through SelectedValueChanged), the
        /// category combo and the challan group combo.
        /// </summary>
        private void SicCmbOther(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox cmb = (ComboBox)sender;
                long id = 0L;
                string cd = null;
                switch (this.mModule)
                {
                    case eModules.OsMis_RetFylgReg:
                        if (this.rbRFR_OrderGroup.Checked)
                        {
                            // The cast unboxes, so it succeeds only when the selected value is a
                            // boxed long, as the -1L All Groups entry is.
                            id = (long)cmb.SelectedValue;
                            ((RoRetFylgReg)(object)this.mRepOptions).ValGroupId = id;
                        }
                        else if (this.rbRFR_OrderAoCode.Checked)
                        {
                            cd = (string)cmb.SelectedValue;
                            ((RoRetFylgReg)(object)this.mRepOptions).RFR_AoCd = cd;
                        }
                        else if (this.rbRFR_OrderWard.Checked)
                        {
                            cd = (string)cmb.SelectedValue;
                            ((RoRetFylgReg)(object)this.mRepOptions).RFR_Ward = cd;
                        }
                        else if (this.rbRFR_OrderStatus.Checked)
                        {
                            cd = (string)cmb.SelectedValue;
                            ((RoRetFylgReg)(object)this.mRepOptions).RFR_Stat = cd;
                        }
                        break;
                    case eModules.OsMis_RefndLst:
                        if (this.rbIRL_OrderGroup.Checked)
                        {
                            id = (long)cmb.SelectedValue;
                            ((RoRefundList)(object)this.mRepOptions).ValGroupId = id;
                        }
                        else if (this.rbIRL_OrderAoCode.Checked)
                        {
                            cd = (string)cmb.SelectedValue;
                            ((RoRefundList)(object)this.mRepOptions).ValAoCd = cd;
                        }
                        else if (this.rbIRL_OrderWard.Checked)
                        {
                            cd = (string)cmb.SelectedValue;
                            ((RoRefundList)(object)this.mRepOptions).ValWard = cd;
                        }
                        else if (this.rbIRL_OrderStatus.Checked)
                        {
                            cd = (string)cmb.SelectedValue;
                            ((RoRefundList)(object)this.mRepOptions).ValStatus = cd;
                        }
                        break;
                    #region CRASH LOG ID3 FBT - Return Filing Report
                    case eModules.OsMis_FbtRetFylg:
                        if (this.rbFRF_OrderGroup.Checked)
                        {
                            id = (long)cmb.SelectedValue;
                            ((RoFbtRetFylgReg)(object)this.mRepOptions).ValGroupId = id;
                        }
                        else if (this.rbFRF_OrderAoCode.Checked)
                        {
                            cd = (string)cmb.SelectedValue;
                            ((RoFbtRetFylgReg)(object)this.mRepOptions).ValAoCd = cd;
                        }
                        else if (this.rbFRF_OrderWard.Checked)
                        {
                            cd = (string)cmb.SelectedValue;
                            ((RoFbtRetFylgReg)(object)this.mRepOptions).ValWard = cd;
                        }
                        else if (this.rbFRF_OrderStatus.Checked)
                        {
                            cd = (string)cmb.SelectedValue;
                            ((RoFbtRetFylgReg)(object)this.mRepOptions).ValStatus = cd;
                        }
                        break;
                    #endregion CRASH LOG ID3 FBT - Return Filing Report
                    #region CRASH LOG ID4 Category Listing
                    case eModules.OsMis_CatgryList:
                        // Reads cmbRCL_Catgry directly rather than the sender; it is the only
                        // combo of this page wired to the handler.
                        id = (long)this.cmbRCL_Catgry.SelectedValue;
                        ((RoCatgryList)(object)this.mRepOptions).CtgryGroupId = id;
                        break;
                    #endregion CRASH LOG ID4 Category Listing
                    #region CRASH LOG ID8 Challan Register
                    case eModules.OsMis_ChallanReg:
                        // ChallanGrp gets the chosen group id, -1 when All Groups is selected.
                        id = (long)cmb.SelectedValue;
                        ((RoChllnReg)(object)this.mRepOptions).ChallanGrp = id;
                        break;
                    #endregion CRASH LOG ID8 Challan Register
                }
            }
        }
        #endregion CRASH LOG ID4 Category Listing

        #region CRASH LOG ID8 Challan Register
        /// <summary>
        /// Copies the chosen challan code into ChallanType on every selection change; All Challans
        /// stores its empty string value.
        /// </summary>
        private void SicCmbChlln(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox cmb = (ComboBox)sender;
                string chk = (string)cmb.SelectedValue;
                ((RoChllnReg)(object)this.mRepOptions).ChallanType = chk;
            }
        }
        #endregion CRASH LOG ID8 Challan Register

        /// <summary>
        /// Disposes the designer components only on an explicit Dispose, not from a finalizer, then
        /// lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every module's page and controls, suspends layout while setting positions,
        /// fonts, defaults and event wiring, and adds all pages to tabControl before
        /// CustomInitialize trims them to one. Defaults set here, such as the All, Client, Pending
        /// and PAN radios being checked and date boxes holding dd/mm/yyyy, are the starting state
        /// the handlers and DataEntryValid work from.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbRFR_CustCd = new System.Windows.Forms.TextBox();
            this.cbxEnvelope = new System.Windows.Forms.CheckBox();
            this.tpBdayList = new System.Windows.Forms.TabPage();
            this.tbBL_ToDt_Str = new System.Windows.Forms.TextBox();
            this.lblRBL_ToDt = new System.Windows.Forms.Label();
            this.tbBL_FromDt_Str = new System.Windows.Forms.TextBox();
            this.lblRBL_FromDt = new System.Windows.Forms.Label();
            this.gbxBL_For = new System.Windows.Forms.GroupBox();
            this.rbBL_ForDate = new System.Windows.Forms.RadioButton();
            this.rbBL_ForMonth = new System.Windows.Forms.RadioButton();
            this.rbBL_ForAll = new System.Windows.Forms.RadioButton();
            this.lblMailingDate = new System.Windows.Forms.Label();
            this.tbIO_FileNo = new System.Windows.Forms.TextBox();
            this.gbxIRL_ClyGrp = new System.Windows.Forms.GroupBox();
            this.cmbIRL_Stat = new System.Windows.Forms.ComboBox();
            this.cmbIRL_Ward = new System.Windows.Forms.ComboBox();
            this.cmbIRL_AoCd = new System.Windows.Forms.ComboBox();
            this.cmbIRL_Grp = new System.Windows.Forms.ComboBox();
            this.tbIRL_CustCd = new System.Windows.Forms.TextBox();
            this.rbIRL_ClyGrpPartic = new System.Windows.Forms.RadioButton();
            this.rbIRL_ClyGrpAll = new System.Windows.Forms.RadioButton();
            this.rbIO_2Cly = new System.Windows.Forms.RadioButton();
            this.gbxRFR_Field = new System.Windows.Forms.GroupBox();
            this.rbRFR_FieldGir = new System.Windows.Forms.RadioButton();
            this.rbRFR_FieldPan = new System.Windows.Forms.RadioButton();
            this.rbIRL_OrderFileNo = new System.Windows.Forms.RadioButton();
            this.gbxRFR_ClyGrp = new System.Windows.Forms.GroupBox();
            this.cmbRFR_Stat = new System.Windows.Forms.ComboBox();
            this.cmbRFR_AoCd = new System.Windows.Forms.ComboBox();
            this.cmbRFR_Ward = new System.Windows.Forms.ComboBox();
            this.cmbRFR_Grp = new System.Windows.Forms.ComboBox();
            this.rbRFR_ClyGrpPartic = new System.Windows.Forms.RadioButton();
            this.rbRFR_ClyGrpAll = new System.Windows.Forms.RadioButton();
            this.lblTSR_FromDt = new System.Windows.Forms.Label();
            this.rbTDL_NdxOrderFileNo = new System.Windows.Forms.RadioButton();
            this.rbFI_NdxOrderFileNo = new System.Windows.Forms.RadioButton();
            this.nudLetterPad = new System.Windows.Forms.NumericUpDown();
            this.tpChallan = new System.Windows.Forms.TabPage();
            this.nudChlnLines = new System.Windows.Forms.NumericUpDown();
            this.rbFI_NdxOrderFileNm = new System.Windows.Forms.RadioButton();
            this.rbRFR_OrderStatus = new System.Windows.Forms.RadioButton();
            this.rbTDL_NdxOrderFileNm = new System.Windows.Forms.RadioButton();
            this.tbTSR_FromDt = new System.Windows.Forms.TextBox();
            this.gbx_IO = new System.Windows.Forms.GroupBox();
            this.rbIO_1Both = new System.Windows.Forms.RadioButton();
            this.rbIO_1Out = new System.Windows.Forms.RadioButton();
            this.rbIO_1In = new System.Windows.Forms.RadioButton();
            this.tpFileIndx = new System.Windows.Forms.TabPage();
            this.gbxFI_NdxOrder = new System.Windows.Forms.GroupBox();
            this.rbFI_NdxOrderGroup = new System.Windows.Forms.RadioButton();
            this.tpRetFylgRep = new System.Windows.Forms.TabPage();
            this.gbxRFR_Entry = new System.Windows.Forms.GroupBox();
            this.rbRFR_EntryAll = new System.Windows.Forms.RadioButton();
            this.rbRFR_EntryFiled = new System.Windows.Forms.RadioButton();
            this.rbRFR_EntryPending = new System.Windows.Forms.RadioButton();
            this.gbxRFR_RDate = new System.Windows.Forms.GroupBox();
            this.rbRFR_RDateAll = new System.Windows.Forms.RadioButton();
            this.rbRFR_RDateD30_09 = new System.Windows.Forms.RadioButton();
            this.rbRFR_RDateD31_7 = new System.Windows.Forms.RadioButton();
            this.gbxRFR_Order = new System.Windows.Forms.GroupBox();
            this.rbRFR_OrderDateRF = new System.Windows.Forms.RadioButton();
            this.rbRFR_OrderAoCode = new System.Windows.Forms.RadioButton();
            this.rbRFR_OrderWard = new System.Windows.Forms.RadioButton();
            this.rbRFR_OrderGroup = new System.Windows.Forms.RadioButton();
            this.rbRFR_OrderFileNo = new System.Windows.Forms.RadioButton();
            this.gbxLabelling = new System.Windows.Forms.GroupBox();
            this.rbCorr = new System.Windows.Forms.RadioButton();
            this.lblTSR_ToDt = new System.Windows.Forms.Label();
            this.rbBill = new System.Windows.Forms.RadioButton();
            this.cmbIO_Grp = new System.Windows.Forms.ComboBox();
            this.tpMLB = new System.Windows.Forms.TabPage();
            this.gbxMailing = new System.Windows.Forms.GroupBox();
            this.lblLetterPad = new System.Windows.Forms.Label();
            this.tbMLG_MailDate_Str = new System.Windows.Forms.TextBox();
            this.gbxMailLblAddr = new System.Windows.Forms.GroupBox();
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.rbResi = new System.Windows.Forms.RadioButton();
            this.rbIO_3AllE = new System.Windows.Forms.RadioButton();
            this.rbTSR_OrderStaff = new System.Windows.Forms.RadioButton();
            this.rbIRL_OrderAoCode = new System.Windows.Forms.RadioButton();
            this.rbIRL_EntryPending = new System.Windows.Forms.RadioButton();
            this.rbIO_2Grp = new System.Windows.Forms.RadioButton();
            this.rbIRL_EntryAll = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.gbxIO_PndgAll = new System.Windows.Forms.GroupBox();
            this.rbIO_3PndgE = new System.Windows.Forms.RadioButton();
            this.tbTSR_FileNo = new System.Windows.Forms.TextBox();
            this.rbTDL_NdxOrderGroup = new System.Windows.Forms.RadioButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpDefault = new System.Windows.Forms.TabPage();
            this.lblNoOptions = new System.Windows.Forms.Label();
            this.tpTeleDir = new System.Windows.Forms.TabPage();
            this.gbxTDL_NdxOrder = new System.Windows.Forms.GroupBox();
            this.tpTimeSheet = new System.Windows.Forms.TabPage();
            this.tbTSR_ToDt = new System.Windows.Forms.TextBox();
            this.gbxTSR_ClyUsr = new System.Windows.Forms.GroupBox();
            this.cmbTSR_Usr = new System.Windows.Forms.ComboBox();
            this.rbTSR_2Partic = new System.Windows.Forms.RadioButton();
            this.rbTSR_2All = new System.Windows.Forms.RadioButton();
            this.gbxTSR_Order = new System.Windows.Forms.GroupBox();
            this.rbTSR_OrderFileNo = new System.Windows.Forms.RadioButton();
            this.tpRefndLst = new System.Windows.Forms.TabPage();
            this.gbxIRL_Entry = new System.Windows.Forms.GroupBox();
            this.gbxIRL_Order = new System.Windows.Forms.GroupBox();
            this.rbIRL_OrderStatus = new System.Windows.Forms.RadioButton();
            this.rbIRL_OrderWard = new System.Windows.Forms.RadioButton();
            this.rbIRL_OrderGroup = new System.Windows.Forms.RadioButton();
            this.tpCatgory = new System.Windows.Forms.TabPage();
            this.gbxRCL_Catgry = new System.Windows.Forms.GroupBox();
            this.cmbRCL_Catgry = new System.Windows.Forms.ComboBox();
            this.tpFbtRetFylg = new System.Windows.Forms.TabPage();
            this.gbxFRF_Entry = new System.Windows.Forms.GroupBox();
            this.rbFRF_EntryAll = new System.Windows.Forms.RadioButton();
            this.rbFRF_EntryFiled = new System.Windows.Forms.RadioButton();
            this.rbFRF_EntryPending = new System.Windows.Forms.RadioButton();
            this.gbxFRF_Field = new System.Windows.Forms.GroupBox();
            this.rbFRF_FieldGir = new System.Windows.Forms.RadioButton();
            this.rbFRF_FieldPan = new System.Windows.Forms.RadioButton();
            this.gbxFRF_ClyGrp = new System.Windows.Forms.GroupBox();
            this.cmbFRF_Stat = new System.Windows.Forms.ComboBox();
            this.cmbFRF_AoCd = new System.Windows.Forms.ComboBox();
            this.cmbFRF_Ward = new System.Windows.Forms.ComboBox();
            this.cmbFRF_Grp = new System.Windows.Forms.ComboBox();
            this.tbFRF_CustCd = new System.Windows.Forms.TextBox();
            this.rbFRF_ClyGrpPartic = new System.Windows.Forms.RadioButton();
            this.rbFRF_ClyGrpAll = new System.Windows.Forms.RadioButton();
            this.gbxFRF_Order = new System.Windows.Forms.GroupBox();
            this.rbFRF_OrderStatus = new System.Windows.Forms.RadioButton();
            this.rbFRF_OrderAoCode = new System.Windows.Forms.RadioButton();
            this.rbFRF_OrderWard = new System.Windows.Forms.RadioButton();
            this.rbFRF_OrderGroup = new System.Windows.Forms.RadioButton();
            this.rbFRF_OrderFileNo = new System.Windows.Forms.RadioButton();
            this.tpRepInOut = new System.Windows.Forms.TabPage();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.tbIO_ToDt = new System.Windows.Forms.TextBox();
            this.tbIO_FromDt = new System.Windows.Forms.TextBox();
            this.gbxIO_ClyGrp = new System.Windows.Forms.GroupBox();
            this.tpChllnReg = new System.Windows.Forms.TabPage();
            this.gbxRChR_ChllnGrp = new System.Windows.Forms.GroupBox();
            this.cmbRChR_ChllnGrp = new System.Windows.Forms.ComboBox();
            this.gbxRChR_ChllnInstlmt = new System.Windows.Forms.GroupBox();
            this.cmbRChR_ChllnInstlmt = new System.Windows.Forms.ComboBox();
            this.gbxRChR_Chlln = new System.Windows.Forms.GroupBox();
            this.cmbRChR_Chlln = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxOutputFormat = new System.Windows.Forms.GroupBox();
            this.rbOutputFormatExcel_Csv = new System.Windows.Forms.RadioButton();
            this.rbOutputFormatText = new System.Windows.Forms.RadioButton();
            this.rbOutputFormatTX = new System.Windows.Forms.RadioButton();
            this.cbxPrintSpecialCharacters = new System.Windows.Forms.CheckBox();
            this.tpBdayList.SuspendLayout();
            this.gbxBL_For.SuspendLayout();
            this.gbxIRL_ClyGrp.SuspendLayout();
            this.gbxRFR_Field.SuspendLayout();
            this.gbxRFR_ClyGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLetterPad)).BeginInit();
            this.tpChallan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChlnLines)).BeginInit();
            this.gbx_IO.SuspendLayout();
            this.tpFileIndx.SuspendLayout();
            this.gbxFI_NdxOrder.SuspendLayout();
            this.tpRetFylgRep.SuspendLayout();
            this.gbxRFR_Entry.SuspendLayout();
            this.gbxRFR_RDate.SuspendLayout();
            this.gbxRFR_Order.SuspendLayout();
            this.gbxLabelling.SuspendLayout();
            this.tpMLB.SuspendLayout();
            this.gbxMailing.SuspendLayout();
            this.gbxMailLblAddr.SuspendLayout();
            this.gbxIO_PndgAll.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpDefault.SuspendLayout();
            this.tpTeleDir.SuspendLayout();
            this.gbxTDL_NdxOrder.SuspendLayout();
            this.tpTimeSheet.SuspendLayout();
            this.gbxTSR_ClyUsr.SuspendLayout();
            this.gbxTSR_Order.SuspendLayout();
            this.tpRefndLst.SuspendLayout();
            this.gbxIRL_Entry.SuspendLayout();
            this.gbxIRL_Order.SuspendLayout();
            this.tpCatgory.SuspendLayout();
            this.gbxRCL_Catgry.SuspendLayout();
            this.tpFbtRetFylg.SuspendLayout();
            this.gbxFRF_Entry.SuspendLayout();
            this.gbxFRF_Field.SuspendLayout();
            this.gbxFRF_ClyGrp.SuspendLayout();
            this.gbxFRF_Order.SuspendLayout();
            this.tpRepInOut.SuspendLayout();
            this.gbxIO_ClyGrp.SuspendLayout();
            this.tpChllnReg.SuspendLayout();
            this.gbxRChR_ChllnGrp.SuspendLayout();
            this.gbxRChR_ChllnInstlmt.SuspendLayout();
            this.gbxRChR_Chlln.SuspendLayout();
            this.gbxOutputFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbRFR_CustCd
            // 
            this.tbRFR_CustCd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbRFR_CustCd.Enabled = false;
            this.tbRFR_CustCd.Font = new System.Drawing.Font("Verdana", 8.5F);
            this.tbRFR_CustCd.Location = new System.Drawing.Point(5, 73);
            this.tbRFR_CustCd.MaxLength = 100;
            this.tbRFR_CustCd.Name = "tbRFR_CustCd";
            this.tbRFR_CustCd.Size = new System.Drawing.Size(100, 21);
            this.tbRFR_CustCd.TabIndex = 2;
            this.tbRFR_CustCd.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // cbxEnvelope
            // 
            this.cbxEnvelope.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxEnvelope.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbxEnvelope.Location = new System.Drawing.Point(16, 50);
            this.cbxEnvelope.Name = "cbxEnvelope";
            this.cbxEnvelope.Size = new System.Drawing.Size(88, 17);
            this.cbxEnvelope.TabIndex = 0;
            this.cbxEnvelope.Text = "Envelope";
            // 
            // tpBdayList
            // 
            this.tpBdayList.Controls.Add(this.tbBL_ToDt_Str);
            this.tpBdayList.Controls.Add(this.lblRBL_ToDt);
            this.tpBdayList.Controls.Add(this.tbBL_FromDt_Str);
            this.tpBdayList.Controls.Add(this.lblRBL_FromDt);
            this.tpBdayList.Controls.Add(this.gbxBL_For);
            this.tpBdayList.Location = new System.Drawing.Point(4, 22);
            this.tpBdayList.Name = "tpBdayList";
            this.tpBdayList.Size = new System.Drawing.Size(390, 282);
            this.tpBdayList.TabIndex = 22;
            this.tpBdayList.Text = "Birthday Listing";
            this.tpBdayList.UseVisualStyleBackColor = true;
            // 
            // tbBL_ToDt_Str
            // 
            this.tbBL_ToDt_Str.Enabled = false;
            this.tbBL_ToDt_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBL_ToDt_Str.Location = new System.Drawing.Point(176, 216);
            this.tbBL_ToDt_Str.Name = "tbBL_ToDt_Str";
            this.tbBL_ToDt_Str.Size = new System.Drawing.Size(88, 21);
            this.tbBL_ToDt_Str.TabIndex = 34;
            this.tbBL_ToDt_Str.Text = "dd/mm/yyyy";
            this.tbBL_ToDt_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBL_ToDt_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBL_ToDt_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // lblRBL_ToDt
            // 
            this.lblRBL_ToDt.Location = new System.Drawing.Point(96, 219);
            this.lblRBL_ToDt.Name = "lblRBL_ToDt";
            this.lblRBL_ToDt.Size = new System.Drawing.Size(63, 14);
            this.lblRBL_ToDt.TabIndex = 33;
            this.lblRBL_ToDt.Text = "Date  To";
            this.lblRBL_ToDt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbBL_FromDt_Str
            // 
            this.tbBL_FromDt_Str.Enabled = false;
            this.tbBL_FromDt_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBL_FromDt_Str.Location = new System.Drawing.Point(176, 184);
            this.tbBL_FromDt_Str.Name = "tbBL_FromDt_Str";
            this.tbBL_FromDt_Str.Size = new System.Drawing.Size(88, 21);
            this.tbBL_FromDt_Str.TabIndex = 32;
            this.tbBL_FromDt_Str.Text = "dd/mm/yyyy";
            this.tbBL_FromDt_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbBL_FromDt_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbBL_FromDt_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // lblRBL_FromDt
            // 
            this.lblRBL_FromDt.Location = new System.Drawing.Point(96, 187);
            this.lblRBL_FromDt.Name = "lblRBL_FromDt";
            this.lblRBL_FromDt.Size = new System.Drawing.Size(75, 16);
            this.lblRBL_FromDt.TabIndex = 31;
            this.lblRBL_FromDt.Text = "Date From";
            this.lblRBL_FromDt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxBL_For
            // 
            this.gbxBL_For.BackColor = System.Drawing.SystemColors.Info;
            this.gbxBL_For.Controls.Add(this.rbBL_ForDate);
            this.gbxBL_For.Controls.Add(this.rbBL_ForMonth);
            this.gbxBL_For.Controls.Add(this.rbBL_ForAll);
            this.gbxBL_For.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
            | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxBL_For.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxBL_For.Location = new System.Drawing.Point(112, 24);
            this.gbxBL_For.Name = "gbxBL_For";
            this.gbxBL_For.Size = new System.Drawing.Size(144, 128);
            this.gbxBL_For.TabIndex = 1;
            this.gbxBL_For.TabStop = false;
            this.gbxBL_For.Text = "For  ?";
            // 
            // rbBL_ForDate
            // 
            this.rbBL_ForDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBL_ForDate.ForeColor = System.Drawing.SystemColors.InfoText;
            this.rbBL_ForDate.Location = new System.Drawing.Point(11, 99);
            this.rbBL_ForDate.Name = "rbBL_ForDate";
            this.rbBL_ForDate.Size = new System.Drawing.Size(117, 17);
            this.rbBL_ForDate.TabIndex = 2;
            this.rbBL_ForDate.Text = "Between Date";
            this.rbBL_ForDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBL_ForDate.CheckedChanged += new System.EventHandler(this.ccBL_For);
            // 
            // rbBL_ForMonth
            // 
            this.rbBL_ForMonth.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBL_ForMonth.ForeColor = System.Drawing.SystemColors.InfoText;
            this.rbBL_ForMonth.Location = new System.Drawing.Point(11, 72);
            this.rbBL_ForMonth.Name = "rbBL_ForMonth";
            this.rbBL_ForMonth.Size = new System.Drawing.Size(112, 16);
            this.rbBL_ForMonth.TabIndex = 1;
            this.rbBL_ForMonth.Text = "For  a  Month";
            this.rbBL_ForMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBL_ForMonth.CheckedChanged += new System.EventHandler(this.ccBL_For);
            // 
            // rbBL_ForAll
            // 
            this.rbBL_ForAll.Checked = true;
            this.rbBL_ForAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbBL_ForAll.ForeColor = System.Drawing.SystemColors.InfoText;
            this.rbBL_ForAll.Location = new System.Drawing.Point(11, 40);
            this.rbBL_ForAll.Name = "rbBL_ForAll";
            this.rbBL_ForAll.Size = new System.Drawing.Size(52, 15);
            this.rbBL_ForAll.TabIndex = 0;
            this.rbBL_ForAll.TabStop = true;
            this.rbBL_ForAll.Text = "A l l";
            this.rbBL_ForAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbBL_ForAll.CheckedChanged += new System.EventHandler(this.ccBL_For);
            // 
            // lblMailingDate
            // 
            this.lblMailingDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailingDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMailingDate.Location = new System.Drawing.Point(16, 65);
            this.lblMailingDate.Name = "lblMailingDate";
            this.lblMailingDate.Size = new System.Drawing.Size(87, 15);
            this.lblMailingDate.TabIndex = 20;
            this.lblMailingDate.Text = "Mailing Date";
            // 
            // tbIO_FileNo
            // 
            this.tbIO_FileNo.BackColor = System.Drawing.SystemColors.Info;
            this.tbIO_FileNo.Location = new System.Drawing.Point(8, 81);
            this.tbIO_FileNo.Name = "tbIO_FileNo";
            this.tbIO_FileNo.Size = new System.Drawing.Size(129, 22);
            this.tbIO_FileNo.TabIndex = 2;
            // 
            // gbxIRL_ClyGrp
            // 
            this.gbxIRL_ClyGrp.BackColor = System.Drawing.SystemColors.Info;
            this.gbxIRL_ClyGrp.Controls.Add(this.cmbIRL_Stat);
            this.gbxIRL_ClyGrp.Controls.Add(this.cmbIRL_Ward);
            this.gbxIRL_ClyGrp.Controls.Add(this.cmbIRL_AoCd);
            this.gbxIRL_ClyGrp.Controls.Add(this.cmbIRL_Grp);
            this.gbxIRL_ClyGrp.Controls.Add(this.tbIRL_CustCd);
            this.gbxIRL_ClyGrp.Controls.Add(this.rbIRL_ClyGrpPartic);
            this.gbxIRL_ClyGrp.Controls.Add(this.rbIRL_ClyGrpAll);
            this.gbxIRL_ClyGrp.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
            | System.Drawing.FontStyle.Underline))));
            this.gbxIRL_ClyGrp.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxIRL_ClyGrp.Location = new System.Drawing.Point(16, 172);
            this.gbxIRL_ClyGrp.Name = "gbxIRL_ClyGrp";
            this.gbxIRL_ClyGrp.Size = new System.Drawing.Size(151, 100);
            this.gbxIRL_ClyGrp.TabIndex = 3;
            this.gbxIRL_ClyGrp.TabStop = false;
            this.gbxIRL_ClyGrp.Text = "Which Order ?";
            // 
            // cmbIRL_Stat
            // 
            this.cmbIRL_Stat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIRL_Stat.DropDownWidth = 250;
            this.cmbIRL_Stat.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIRL_Stat.Location = new System.Drawing.Point(116, 46);
            this.cmbIRL_Stat.Name = "cmbIRL_Stat";
            this.cmbIRL_Stat.Size = new System.Drawing.Size(22, 23);
            this.cmbIRL_Stat.TabIndex = 6;
            this.cmbIRL_Stat.Visible = false;
            // 
            // cmbIRL_Ward
            // 
            this.cmbIRL_Ward.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIRL_Ward.DropDownWidth = 250;
            this.cmbIRL_Ward.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIRL_Ward.Location = new System.Drawing.Point(116, 19);
            this.cmbIRL_Ward.Name = "cmbIRL_Ward";
            this.cmbIRL_Ward.Size = new System.Drawing.Size(22, 23);
            this.cmbIRL_Ward.TabIndex = 5;
            this.cmbIRL_Ward.Visible = false;
            // 
            // cmbIRL_AoCd
            // 
            this.cmbIRL_AoCd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIRL_AoCd.DropDownWidth = 250;
            this.cmbIRL_AoCd.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIRL_AoCd.Location = new System.Drawing.Point(88, 19);
            this.cmbIRL_AoCd.Name = "cmbIRL_AoCd";
            this.cmbIRL_AoCd.Size = new System.Drawing.Size(22, 23);
            this.cmbIRL_AoCd.TabIndex = 4;
            this.cmbIRL_AoCd.Visible = false;
            // 
            // cmbIRL_Grp
            // 
            this.cmbIRL_Grp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIRL_Grp.DropDownWidth = 250;
            this.cmbIRL_Grp.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIRL_Grp.Location = new System.Drawing.Point(62, 19);
            this.cmbIRL_Grp.Name = "cmbIRL_Grp";
            this.cmbIRL_Grp.Size = new System.Drawing.Size(22, 23);
            this.cmbIRL_Grp.TabIndex = 3;
            this.cmbIRL_Grp.Visible = false;
            this.cmbIRL_Grp.SelectedIndexChanged += new System.EventHandler(this.SicCmbOther);
            // 
            // tbIRL_CustCd
            // 
            this.tbIRL_CustCd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbIRL_CustCd.Enabled = false;
            this.tbIRL_CustCd.Font = new System.Drawing.Font("Verdana", 9F);
            this.tbIRL_CustCd.Location = new System.Drawing.Point(5, 73);
            this.tbIRL_CustCd.Name = "tbIRL_CustCd";
            this.tbIRL_CustCd.Size = new System.Drawing.Size(139, 22);
            this.tbIRL_CustCd.TabIndex = 2;
            this.tbIRL_CustCd.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // rbIRL_ClyGrpPartic
            // 
            this.rbIRL_ClyGrpPartic.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIRL_ClyGrpPartic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbIRL_ClyGrpPartic.Location = new System.Drawing.Point(9, 48);
            this.rbIRL_ClyGrpPartic.Name = "rbIRL_ClyGrpPartic";
            this.rbIRL_ClyGrpPartic.Size = new System.Drawing.Size(78, 17);
            this.rbIRL_ClyGrpPartic.TabIndex = 1;
            this.rbIRL_ClyGrpPartic.Text = "Specific";
            this.rbIRL_ClyGrpPartic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIRL_ClyGrpPartic.CheckedChanged += new System.EventHandler(this.ccIRL_Combo);
            // 
            // rbIRL_ClyGrpAll
            // 
            this.rbIRL_ClyGrpAll.Checked = true;
            this.rbIRL_ClyGrpAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbIRL_ClyGrpAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIRL_ClyGrpAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbIRL_ClyGrpAll.Location = new System.Drawing.Point(9, 25);
            this.rbIRL_ClyGrpAll.Name = "rbIRL_ClyGrpAll";
            this.rbIRL_ClyGrpAll.Size = new System.Drawing.Size(47, 13);
            this.rbIRL_ClyGrpAll.TabIndex = 0;
            this.rbIRL_ClyGrpAll.TabStop = true;
            this.rbIRL_ClyGrpAll.Text = "A l l";
            this.rbIRL_ClyGrpAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIRL_ClyGrpAll.CheckedChanged += new System.EventHandler(this.ccIRL_Combo);
            // 
            // rbIO_2Cly
            // 
            this.rbIO_2Cly.Checked = true;
            this.rbIO_2Cly.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIO_2Cly.Location = new System.Drawing.Point(8, 32);
            this.rbIO_2Cly.Name = "rbIO_2Cly";
            this.rbIO_2Cly.Size = new System.Drawing.Size(64, 16);
            this.rbIO_2Cly.TabIndex = 0;
            this.rbIO_2Cly.TabStop = true;
            this.rbIO_2Cly.Text = "Client";
            // 
            // gbxRFR_Field
            // 
            this.gbxRFR_Field.BackColor = System.Drawing.SystemColors.Info;
            this.gbxRFR_Field.Controls.Add(this.rbRFR_FieldGir);
            this.gbxRFR_Field.Controls.Add(this.rbRFR_FieldPan);
            this.gbxRFR_Field.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxRFR_Field.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxRFR_Field.Location = new System.Drawing.Point(272, 9);
            this.gbxRFR_Field.Name = "gbxRFR_Field";
            this.gbxRFR_Field.Size = new System.Drawing.Size(105, 120);
            this.gbxRFR_Field.TabIndex = 5;
            this.gbxRFR_Field.TabStop = false;
            this.gbxRFR_Field.Text = "Info ?";
            // 
            // rbRFR_FieldGir
            // 
            this.rbRFR_FieldGir.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_FieldGir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_FieldGir.Location = new System.Drawing.Point(9, 73);
            this.rbRFR_FieldGir.Name = "rbRFR_FieldGir";
            this.rbRFR_FieldGir.Size = new System.Drawing.Size(63, 18);
            this.rbRFR_FieldGir.TabIndex = 1;
            this.rbRFR_FieldGir.Text = "GIR #";
            this.rbRFR_FieldGir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbRFR_FieldPan
            // 
            this.rbRFR_FieldPan.Checked = true;
            this.rbRFR_FieldPan.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_FieldPan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_FieldPan.Location = new System.Drawing.Point(9, 46);
            this.rbRFR_FieldPan.Name = "rbRFR_FieldPan";
            this.rbRFR_FieldPan.Size = new System.Drawing.Size(66, 16);
            this.rbRFR_FieldPan.TabIndex = 0;
            this.rbRFR_FieldPan.TabStop = true;
            this.rbRFR_FieldPan.Text = "PAN #";
            this.rbRFR_FieldPan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbIRL_OrderFileNo
            // 
            this.rbIRL_OrderFileNo.Checked = true;
            this.rbIRL_OrderFileNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIRL_OrderFileNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbIRL_OrderFileNo.Location = new System.Drawing.Point(9, 27);
            this.rbIRL_OrderFileNo.Name = "rbIRL_OrderFileNo";
            this.rbIRL_OrderFileNo.Size = new System.Drawing.Size(64, 16);
            this.rbIRL_OrderFileNo.TabIndex = 0;
            this.rbIRL_OrderFileNo.TabStop = true;
            this.rbIRL_OrderFileNo.Text = "Client";
            this.rbIRL_OrderFileNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIRL_OrderFileNo.CheckedChanged += new System.EventHandler(this.ccIRL_Order);
            // 
            // gbxRFR_ClyGrp
            // 
            this.gbxRFR_ClyGrp.BackColor = System.Drawing.SystemColors.Info;
            this.gbxRFR_ClyGrp.Controls.Add(this.cmbRFR_Stat);
            this.gbxRFR_ClyGrp.Controls.Add(this.cmbRFR_AoCd);
            this.gbxRFR_ClyGrp.Controls.Add(this.cmbRFR_Ward);
            this.gbxRFR_ClyGrp.Controls.Add(this.cmbRFR_Grp);
            this.gbxRFR_ClyGrp.Controls.Add(this.tbRFR_CustCd);
            this.gbxRFR_ClyGrp.Controls.Add(this.rbRFR_ClyGrpPartic);
            this.gbxRFR_ClyGrp.Controls.Add(this.rbRFR_ClyGrpAll);
            this.gbxRFR_ClyGrp.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxRFR_ClyGrp.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxRFR_ClyGrp.Location = new System.Drawing.Point(9, 173);
            this.gbxRFR_ClyGrp.Name = "gbxRFR_ClyGrp";
            this.gbxRFR_ClyGrp.Size = new System.Drawing.Size(127, 100);
            this.gbxRFR_ClyGrp.TabIndex = 2;
            this.gbxRFR_ClyGrp.TabStop = false;
            this.gbxRFR_ClyGrp.Text = "Which Order ?";
            // 
            // cmbRFR_Stat
            // 
            this.cmbRFR_Stat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRFR_Stat.DropDownWidth = 250;
            this.cmbRFR_Stat.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRFR_Stat.Location = new System.Drawing.Point(104, 45);
            this.cmbRFR_Stat.Name = "cmbRFR_Stat";
            this.cmbRFR_Stat.Size = new System.Drawing.Size(18, 23);
            this.cmbRFR_Stat.TabIndex = 6;
            this.cmbRFR_Stat.Visible = false;
            // 
            // cmbRFR_AoCd
            // 
            this.cmbRFR_AoCd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRFR_AoCd.DropDownWidth = 250;
            this.cmbRFR_AoCd.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRFR_AoCd.Location = new System.Drawing.Point(61, 17);
            this.cmbRFR_AoCd.Name = "cmbRFR_AoCd";
            this.cmbRFR_AoCd.Size = new System.Drawing.Size(18, 23);
            this.cmbRFR_AoCd.TabIndex = 5;
            this.cmbRFR_AoCd.Visible = false;
            // 
            // cmbRFR_Ward
            // 
            this.cmbRFR_Ward.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRFR_Ward.DropDownWidth = 250;
            this.cmbRFR_Ward.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRFR_Ward.Location = new System.Drawing.Point(104, 17);
            this.cmbRFR_Ward.Name = "cmbRFR_Ward";
            this.cmbRFR_Ward.Size = new System.Drawing.Size(19, 23);
            this.cmbRFR_Ward.TabIndex = 4;
            this.cmbRFR_Ward.Visible = false;
            // 
            // cmbRFR_Grp
            // 
            this.cmbRFR_Grp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRFR_Grp.DropDownWidth = 250;
            this.cmbRFR_Grp.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRFR_Grp.Location = new System.Drawing.Point(81, 17);
            this.cmbRFR_Grp.Name = "cmbRFR_Grp";
            this.cmbRFR_Grp.Size = new System.Drawing.Size(20, 23);
            this.cmbRFR_Grp.TabIndex = 3;
            this.cmbRFR_Grp.Visible = false;
            this.cmbRFR_Grp.SelectedIndexChanged += new System.EventHandler(this.SicCmbOther);
            // 
            // rbRFR_ClyGrpPartic
            // 
            this.rbRFR_ClyGrpPartic.AutoSize = true;
            this.rbRFR_ClyGrpPartic.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_ClyGrpPartic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_ClyGrpPartic.Location = new System.Drawing.Point(9, 48);
            this.rbRFR_ClyGrpPartic.Name = "rbRFR_ClyGrpPartic";
            this.rbRFR_ClyGrpPartic.Size = new System.Drawing.Size(76, 17);
            this.rbRFR_ClyGrpPartic.TabIndex = 1;
            this.rbRFR_ClyGrpPartic.Text = "Specific";
            this.rbRFR_ClyGrpPartic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbRFR_ClyGrpPartic.CheckedChanged += new System.EventHandler(this.ccRFR_Combo);
            // 
            // rbRFR_ClyGrpAll
            // 
            this.rbRFR_ClyGrpAll.Checked = true;
            this.rbRFR_ClyGrpAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_ClyGrpAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_ClyGrpAll.Location = new System.Drawing.Point(9, 25);
            this.rbRFR_ClyGrpAll.Name = "rbRFR_ClyGrpAll";
            this.rbRFR_ClyGrpAll.Size = new System.Drawing.Size(51, 15);
            this.rbRFR_ClyGrpAll.TabIndex = 0;
            this.rbRFR_ClyGrpAll.TabStop = true;
            this.rbRFR_ClyGrpAll.Text = "A l l";
            this.rbRFR_ClyGrpAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbRFR_ClyGrpAll.CheckedChanged += new System.EventHandler(this.ccRFR_Combo);
            // 
            // lblTSR_FromDt
            // 
            this.lblTSR_FromDt.Location = new System.Drawing.Point(154, 149);
            this.lblTSR_FromDt.Name = "lblTSR_FromDt";
            this.lblTSR_FromDt.Size = new System.Drawing.Size(71, 13);
            this.lblTSR_FromDt.TabIndex = 6;
            this.lblTSR_FromDt.Text = "Date From";
            this.lblTSR_FromDt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTSR_FromDt.Visible = false;
            // 
            // rbTDL_NdxOrderFileNo
            // 
            this.rbTDL_NdxOrderFileNo.Checked = true;
            this.rbTDL_NdxOrderFileNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbTDL_NdxOrderFileNo.ForeColor = System.Drawing.SystemColors.InfoText;
            this.rbTDL_NdxOrderFileNo.Location = new System.Drawing.Point(11, 40);
            this.rbTDL_NdxOrderFileNo.Name = "rbTDL_NdxOrderFileNo";
            this.rbTDL_NdxOrderFileNo.Size = new System.Drawing.Size(106, 18);
            this.rbTDL_NdxOrderFileNo.TabIndex = 0;
            this.rbTDL_NdxOrderFileNo.TabStop = true;
            this.rbTDL_NdxOrderFileNo.Text = "File Number";
            this.rbTDL_NdxOrderFileNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbFI_NdxOrderFileNo
            // 
            this.rbFI_NdxOrderFileNo.Checked = true;
            this.rbFI_NdxOrderFileNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFI_NdxOrderFileNo.ForeColor = System.Drawing.SystemColors.InfoText;
            this.rbFI_NdxOrderFileNo.Location = new System.Drawing.Point(11, 40);
            this.rbFI_NdxOrderFileNo.Name = "rbFI_NdxOrderFileNo";
            this.rbFI_NdxOrderFileNo.Size = new System.Drawing.Size(105, 17);
            this.rbFI_NdxOrderFileNo.TabIndex = 0;
            this.rbFI_NdxOrderFileNo.TabStop = true;
            this.rbFI_NdxOrderFileNo.Text = "File Number";
            this.rbFI_NdxOrderFileNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudLetterPad
            // 
            this.nudLetterPad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudLetterPad.Location = new System.Drawing.Point(16, 27);
            this.nudLetterPad.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudLetterPad.Name = "nudLetterPad";
            this.nudLetterPad.Size = new System.Drawing.Size(40, 21);
            this.nudLetterPad.TabIndex = 1;
            this.nudLetterPad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tpChallan
            // 
            this.tpChallan.Controls.Add(this.nudChlnLines);
            this.tpChallan.Location = new System.Drawing.Point(4, 22);
            this.tpChallan.Name = "tpChallan";
            this.tpChallan.Size = new System.Drawing.Size(390, 282);
            this.tpChallan.TabIndex = 30;
            this.tpChallan.Text = "Challans";
            this.tpChallan.UseVisualStyleBackColor = true;
            // 
            // nudChlnLines
            // 
            this.nudChlnLines.Location = new System.Drawing.Point(176, 88);
            this.nudChlnLines.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudChlnLines.Name = "nudChlnLines";
            this.nudChlnLines.Size = new System.Drawing.Size(40, 21);
            this.nudChlnLines.TabIndex = 0;
            // 
            // rbFI_NdxOrderFileNm
            // 
            this.rbFI_NdxOrderFileNm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFI_NdxOrderFileNm.ForeColor = System.Drawing.SystemColors.InfoText;
            this.rbFI_NdxOrderFileNm.Location = new System.Drawing.Point(11, 72);
            this.rbFI_NdxOrderFileNm.Name = "rbFI_NdxOrderFileNm";
            this.rbFI_NdxOrderFileNm.Size = new System.Drawing.Size(91, 17);
            this.rbFI_NdxOrderFileNm.TabIndex = 1;
            this.rbFI_NdxOrderFileNm.Text = "File Name";
            this.rbFI_NdxOrderFileNm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbRFR_OrderStatus
            // 
            this.rbRFR_OrderStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_OrderStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_OrderStatus.Location = new System.Drawing.Point(9, 108);
            this.rbRFR_OrderStatus.Name = "rbRFR_OrderStatus";
            this.rbRFR_OrderStatus.Size = new System.Drawing.Size(68, 17);
            this.rbRFR_OrderStatus.TabIndex = 4;
            this.rbRFR_OrderStatus.Text = "Status";
            this.rbRFR_OrderStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbRFR_OrderStatus.CheckedChanged += new System.EventHandler(this.ccRFR_Order);
            // 
            // rbTDL_NdxOrderFileNm
            // 
            this.rbTDL_NdxOrderFileNm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbTDL_NdxOrderFileNm.ForeColor = System.Drawing.SystemColors.InfoText;
            this.rbTDL_NdxOrderFileNm.Location = new System.Drawing.Point(11, 72);
            this.rbTDL_NdxOrderFileNm.Name = "rbTDL_NdxOrderFileNm";
            this.rbTDL_NdxOrderFileNm.Size = new System.Drawing.Size(92, 17);
            this.rbTDL_NdxOrderFileNm.TabIndex = 1;
            this.rbTDL_NdxOrderFileNm.Text = "File Name";
            this.rbTDL_NdxOrderFileNm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbTSR_FromDt
            // 
            this.tbTSR_FromDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTSR_FromDt.Location = new System.Drawing.Point(232, 144);
            this.tbTSR_FromDt.Name = "tbTSR_FromDt";
            this.tbTSR_FromDt.Size = new System.Drawing.Size(100, 21);
            this.tbTSR_FromDt.TabIndex = 8;
            this.tbTSR_FromDt.Text = "dd/mm/yyyy";
            this.tbTSR_FromDt.Visible = false;
            // 
            // gbx_IO
            // 
            this.gbx_IO.BackColor = System.Drawing.Color.Wheat;
            this.gbx_IO.Controls.Add(this.rbIO_1Both);
            this.gbx_IO.Controls.Add(this.rbIO_1Out);
            this.gbx_IO.Controls.Add(this.rbIO_1In);
            this.gbx_IO.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbx_IO.Location = new System.Drawing.Point(16, 24);
            this.gbx_IO.Name = "gbx_IO";
            this.gbx_IO.Size = new System.Drawing.Size(149, 109);
            this.gbx_IO.TabIndex = 0;
            this.gbx_IO.TabStop = false;
            this.gbx_IO.Text = "Which  One ?";
            // 
            // rbIO_1Both
            // 
            this.rbIO_1Both.Checked = true;
            this.rbIO_1Both.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIO_1Both.Location = new System.Drawing.Point(8, 87);
            this.rbIO_1Both.Name = "rbIO_1Both";
            this.rbIO_1Both.Size = new System.Drawing.Size(106, 16);
            this.rbIO_1Both.TabIndex = 2;
            this.rbIO_1Both.TabStop = true;
            this.rbIO_1Both.Text = "Both Entries";
            // 
            // rbIO_1Out
            // 
            this.rbIO_1Out.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIO_1Out.Location = new System.Drawing.Point(8, 62);
            this.rbIO_1Out.Name = "rbIO_1Out";
            this.rbIO_1Out.Size = new System.Drawing.Size(131, 17);
            this.rbIO_1Out.TabIndex = 1;
            this.rbIO_1Out.Text = "Outward Entries";
            // 
            // rbIO_1In
            // 
            this.rbIO_1In.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIO_1In.Location = new System.Drawing.Point(8, 35);
            this.rbIO_1In.Name = "rbIO_1In";
            this.rbIO_1In.Size = new System.Drawing.Size(123, 17);
            this.rbIO_1In.TabIndex = 0;
            this.rbIO_1In.Text = "Inward Entries";
            // 
            // tpFileIndx
            // 
            this.tpFileIndx.Controls.Add(this.gbxFI_NdxOrder);
            this.tpFileIndx.Location = new System.Drawing.Point(4, 22);
            this.tpFileIndx.Name = "tpFileIndx";
            this.tpFileIndx.Size = new System.Drawing.Size(390, 282);
            this.tpFileIndx.TabIndex = 25;
            this.tpFileIndx.Text = "File Index";
            this.tpFileIndx.UseVisualStyleBackColor = true;
            // 
            // gbxFI_NdxOrder
            // 
            this.gbxFI_NdxOrder.BackColor = System.Drawing.SystemColors.Info;
            this.gbxFI_NdxOrder.Controls.Add(this.rbFI_NdxOrderGroup);
            this.gbxFI_NdxOrder.Controls.Add(this.rbFI_NdxOrderFileNm);
            this.gbxFI_NdxOrder.Controls.Add(this.rbFI_NdxOrderFileNo);
            this.gbxFI_NdxOrder.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
            | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxFI_NdxOrder.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxFI_NdxOrder.Location = new System.Drawing.Point(112, 64);
            this.gbxFI_NdxOrder.Name = "gbxFI_NdxOrder";
            this.gbxFI_NdxOrder.Size = new System.Drawing.Size(128, 128);
            this.gbxFI_NdxOrder.TabIndex = 0;
            this.gbxFI_NdxOrder.TabStop = false;
            this.gbxFI_NdxOrder.Text = "Order-wise ?";
            // 
            // rbFI_NdxOrderGroup
            // 
            this.rbFI_NdxOrderGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFI_NdxOrderGroup.ForeColor = System.Drawing.SystemColors.InfoText;
            this.rbFI_NdxOrderGroup.Location = new System.Drawing.Point(11, 99);
            this.rbFI_NdxOrderGroup.Name = "rbFI_NdxOrderGroup";
            this.rbFI_NdxOrderGroup.Size = new System.Drawing.Size(66, 17);
            this.rbFI_NdxOrderGroup.TabIndex = 2;
            this.rbFI_NdxOrderGroup.Text = "Group";
            this.rbFI_NdxOrderGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpRetFylgRep
            // 
            this.tpRetFylgRep.Controls.Add(this.gbxRFR_Field);
            this.tpRetFylgRep.Controls.Add(this.gbxRFR_Entry);
            this.tpRetFylgRep.Controls.Add(this.gbxRFR_RDate);
            this.tpRetFylgRep.Controls.Add(this.gbxRFR_ClyGrp);
            this.tpRetFylgRep.Controls.Add(this.gbxRFR_Order);
            this.tpRetFylgRep.Location = new System.Drawing.Point(4, 22);
            this.tpRetFylgRep.Name = "tpRetFylgRep";
            this.tpRetFylgRep.Size = new System.Drawing.Size(390, 282);
            this.tpRetFylgRep.TabIndex = 26;
            this.tpRetFylgRep.Text = "Return Filing Report";
            this.tpRetFylgRep.UseVisualStyleBackColor = true;
            // 
            // gbxRFR_Entry
            // 
            this.gbxRFR_Entry.BackColor = System.Drawing.SystemColors.Info;
            this.gbxRFR_Entry.Controls.Add(this.rbRFR_EntryAll);
            this.gbxRFR_Entry.Controls.Add(this.rbRFR_EntryFiled);
            this.gbxRFR_Entry.Controls.Add(this.rbRFR_EntryPending);
            this.gbxRFR_Entry.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxRFR_Entry.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxRFR_Entry.Location = new System.Drawing.Point(214, 171);
            this.gbxRFR_Entry.Name = "gbxRFR_Entry";
            this.gbxRFR_Entry.Size = new System.Drawing.Size(105, 100);
            this.gbxRFR_Entry.TabIndex = 4;
            this.gbxRFR_Entry.TabStop = false;
            this.gbxRFR_Entry.Text = "Entries ?";
            // 
            // rbRFR_EntryAll
            // 
            this.rbRFR_EntryAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_EntryAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_EntryAll.Location = new System.Drawing.Point(9, 76);
            this.rbRFR_EntryAll.Name = "rbRFR_EntryAll";
            this.rbRFR_EntryAll.Size = new System.Drawing.Size(44, 15);
            this.rbRFR_EntryAll.TabIndex = 2;
            this.rbRFR_EntryAll.Text = "All";
            this.rbRFR_EntryAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbRFR_EntryFiled
            // 
            this.rbRFR_EntryFiled.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_EntryFiled.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_EntryFiled.Location = new System.Drawing.Point(9, 52);
            this.rbRFR_EntryFiled.Name = "rbRFR_EntryFiled";
            this.rbRFR_EntryFiled.Size = new System.Drawing.Size(59, 17);
            this.rbRFR_EntryFiled.TabIndex = 1;
            this.rbRFR_EntryFiled.Text = "Filed";
            this.rbRFR_EntryFiled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbRFR_EntryPending
            // 
            this.rbRFR_EntryPending.Checked = true;
            this.rbRFR_EntryPending.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_EntryPending.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_EntryPending.Location = new System.Drawing.Point(9, 25);
            this.rbRFR_EntryPending.Name = "rbRFR_EntryPending";
            this.rbRFR_EntryPending.Size = new System.Drawing.Size(79, 18);
            this.rbRFR_EntryPending.TabIndex = 0;
            this.rbRFR_EntryPending.TabStop = true;
            this.rbRFR_EntryPending.Text = "Pending";
            this.rbRFR_EntryPending.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxRFR_RDate
            // 
            this.gbxRFR_RDate.BackColor = System.Drawing.SystemColors.Info;
            this.gbxRFR_RDate.Controls.Add(this.rbRFR_RDateAll);
            this.gbxRFR_RDate.Controls.Add(this.rbRFR_RDateD30_09);
            this.gbxRFR_RDate.Controls.Add(this.rbRFR_RDateD31_7);
            this.gbxRFR_RDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxRFR_RDate.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxRFR_RDate.Location = new System.Drawing.Point(153, 10);
            this.gbxRFR_RDate.Name = "gbxRFR_RDate";
            this.gbxRFR_RDate.Size = new System.Drawing.Size(105, 120);
            this.gbxRFR_RDate.TabIndex = 3;
            this.gbxRFR_RDate.TabStop = false;
            this.gbxRFR_RDate.Text = "Return Date";
            // 
            // rbRFR_RDateAll
            // 
            this.rbRFR_RDateAll.Checked = true;
            this.rbRFR_RDateAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_RDateAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_RDateAll.Location = new System.Drawing.Point(9, 90);
            this.rbRFR_RDateAll.Name = "rbRFR_RDateAll";
            this.rbRFR_RDateAll.Size = new System.Drawing.Size(44, 15);
            this.rbRFR_RDateAll.TabIndex = 2;
            this.rbRFR_RDateAll.TabStop = true;
            this.rbRFR_RDateAll.Text = "All";
            this.rbRFR_RDateAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbRFR_RDateD30_09
            // 
            this.rbRFR_RDateD30_09.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_RDateD30_09.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_RDateD30_09.Location = new System.Drawing.Point(9, 63);
            this.rbRFR_RDateD30_09.Name = "rbRFR_RDateD30_09";
            this.rbRFR_RDateD30_09.Size = new System.Drawing.Size(67, 16);
            this.rbRFR_RDateD30_09.TabIndex = 1;
            this.rbRFR_RDateD30_09.Text = "30/09";
            this.rbRFR_RDateD30_09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbRFR_RDateD31_7
            // 
            this.rbRFR_RDateD31_7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_RDateD31_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_RDateD31_7.Location = new System.Drawing.Point(9, 34);
            this.rbRFR_RDateD31_7.Name = "rbRFR_RDateD31_7";
            this.rbRFR_RDateD31_7.Size = new System.Drawing.Size(67, 17);
            this.rbRFR_RDateD31_7.TabIndex = 0;
            this.rbRFR_RDateD31_7.Text = "31/07";
            this.rbRFR_RDateD31_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxRFR_Order
            // 
            this.gbxRFR_Order.BackColor = System.Drawing.SystemColors.Info;
            this.gbxRFR_Order.Controls.Add(this.rbRFR_OrderDateRF);
            this.gbxRFR_Order.Controls.Add(this.rbRFR_OrderStatus);
            this.gbxRFR_Order.Controls.Add(this.rbRFR_OrderAoCode);
            this.gbxRFR_Order.Controls.Add(this.rbRFR_OrderWard);
            this.gbxRFR_Order.Controls.Add(this.rbRFR_OrderGroup);
            this.gbxRFR_Order.Controls.Add(this.rbRFR_OrderFileNo);
            this.gbxRFR_Order.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxRFR_Order.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxRFR_Order.Location = new System.Drawing.Point(9, 10);
            this.gbxRFR_Order.Name = "gbxRFR_Order";
            this.gbxRFR_Order.Size = new System.Drawing.Size(130, 148);
            this.gbxRFR_Order.TabIndex = 1;
            this.gbxRFR_Order.TabStop = false;
            this.gbxRFR_Order.Text = "Order-wise ?";
            // 
            // rbRFR_OrderDateRF
            // 
            this.rbRFR_OrderDateRF.AutoSize = true;
            this.rbRFR_OrderDateRF.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.rbRFR_OrderDateRF.Location = new System.Drawing.Point(9, 129);
            this.rbRFR_OrderDateRF.Name = "rbRFR_OrderDateRF";
            this.rbRFR_OrderDateRF.Size = new System.Drawing.Size(118, 18);
            this.rbRFR_OrderDateRF.TabIndex = 5;
            this.rbRFR_OrderDateRF.TabStop = true;
            this.rbRFR_OrderDateRF.Text = "Ret Filed Date";
            this.rbRFR_OrderDateRF.UseVisualStyleBackColor = true;
            this.rbRFR_OrderDateRF.Visible = false;
            this.rbRFR_OrderDateRF.CheckedChanged += new System.EventHandler(this.ccRFR_Order);
            // 
            // rbRFR_OrderAoCode
            // 
            this.rbRFR_OrderAoCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_OrderAoCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_OrderAoCode.Location = new System.Drawing.Point(9, 87);
            this.rbRFR_OrderAoCode.Name = "rbRFR_OrderAoCode";
            this.rbRFR_OrderAoCode.Size = new System.Drawing.Size(81, 16);
            this.rbRFR_OrderAoCode.TabIndex = 3;
            this.rbRFR_OrderAoCode.Text = "AO Code";
            this.rbRFR_OrderAoCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbRFR_OrderAoCode.CheckedChanged += new System.EventHandler(this.ccRFR_Order);
            // 
            // rbRFR_OrderWard
            // 
            this.rbRFR_OrderWard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_OrderWard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_OrderWard.Location = new System.Drawing.Point(9, 66);
            this.rbRFR_OrderWard.Name = "rbRFR_OrderWard";
            this.rbRFR_OrderWard.Size = new System.Drawing.Size(61, 16);
            this.rbRFR_OrderWard.TabIndex = 2;
            this.rbRFR_OrderWard.Text = "Ward";
            this.rbRFR_OrderWard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbRFR_OrderWard.CheckedChanged += new System.EventHandler(this.ccRFR_Order);
            // 
            // rbRFR_OrderGroup
            // 
            this.rbRFR_OrderGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_OrderGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_OrderGroup.Location = new System.Drawing.Point(9, 45);
            this.rbRFR_OrderGroup.Name = "rbRFR_OrderGroup";
            this.rbRFR_OrderGroup.Size = new System.Drawing.Size(66, 17);
            this.rbRFR_OrderGroup.TabIndex = 1;
            this.rbRFR_OrderGroup.Text = "Group";
            this.rbRFR_OrderGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbRFR_OrderGroup.CheckedChanged += new System.EventHandler(this.ccRFR_Order);
            // 
            // rbRFR_OrderFileNo
            // 
            this.rbRFR_OrderFileNo.Checked = true;
            this.rbRFR_OrderFileNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbRFR_OrderFileNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRFR_OrderFileNo.Location = new System.Drawing.Point(9, 24);
            this.rbRFR_OrderFileNo.Name = "rbRFR_OrderFileNo";
            this.rbRFR_OrderFileNo.Size = new System.Drawing.Size(64, 17);
            this.rbRFR_OrderFileNo.TabIndex = 0;
            this.rbRFR_OrderFileNo.TabStop = true;
            this.rbRFR_OrderFileNo.Text = "Client";
            this.rbRFR_OrderFileNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbRFR_OrderFileNo.CheckedChanged += new System.EventHandler(this.ccRFR_Order);
            // 
            // gbxLabelling
            // 
            this.gbxLabelling.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.gbxLabelling.Controls.Add(this.cbxEnvelope);
            this.gbxLabelling.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
            | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxLabelling.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxLabelling.Location = new System.Drawing.Point(223, 89);
            this.gbxLabelling.Name = "gbxLabelling";
            this.gbxLabelling.Size = new System.Drawing.Size(136, 112);
            this.gbxLabelling.TabIndex = 22;
            this.gbxLabelling.TabStop = false;
            this.gbxLabelling.Text = "Labelling";
            // 
            // rbCorr
            // 
            this.rbCorr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCorr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCorr.Location = new System.Drawing.Point(67, 15);
            this.rbCorr.Name = "rbCorr";
            this.rbCorr.Size = new System.Drawing.Size(133, 18);
            this.rbCorr.TabIndex = 12;
            this.rbCorr.Text = "Correspondence";
            // 
            // lblTSR_ToDt
            // 
            this.lblTSR_ToDt.Location = new System.Drawing.Point(171, 179);
            this.lblTSR_ToDt.Name = "lblTSR_ToDt";
            this.lblTSR_ToDt.Size = new System.Drawing.Size(54, 14);
            this.lblTSR_ToDt.TabIndex = 7;
            this.lblTSR_ToDt.Text = "Date To";
            this.lblTSR_ToDt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTSR_ToDt.Visible = false;
            // 
            // rbBill
            // 
            this.rbBill.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBill.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbBill.Location = new System.Drawing.Point(8, 44);
            this.rbBill.Name = "rbBill";
            this.rbBill.Size = new System.Drawing.Size(67, 18);
            this.rbBill.TabIndex = 11;
            this.rbBill.Text = "Billing";
            // 
            // cmbIO_Grp
            // 
            this.cmbIO_Grp.BackColor = System.Drawing.SystemColors.Info;
            this.cmbIO_Grp.Font = new System.Drawing.Font("Courier New", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIO_Grp.Location = new System.Drawing.Point(80, 32);
            this.cmbIO_Grp.Name = "cmbIO_Grp";
            this.cmbIO_Grp.Size = new System.Drawing.Size(56, 23);
            this.cmbIO_Grp.TabIndex = 3;
            this.cmbIO_Grp.Visible = false;
            // 
            // tpMLB
            // 
            this.tpMLB.BackColor = System.Drawing.SystemColors.Info;
            this.tpMLB.Controls.Add(this.gbxLabelling);
            this.tpMLB.Controls.Add(this.gbxMailing);
            this.tpMLB.Controls.Add(this.gbxMailLblAddr);
            this.tpMLB.Location = new System.Drawing.Point(4, 22);
            this.tpMLB.Name = "tpMLB";
            this.tpMLB.Size = new System.Drawing.Size(390, 282);
            this.tpMLB.TabIndex = 29;
            this.tpMLB.Text = "Mailing & Labelling";
            this.tpMLB.UseVisualStyleBackColor = true;
            // 
            // gbxMailing
            // 
            this.gbxMailing.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.gbxMailing.Controls.Add(this.lblLetterPad);
            this.gbxMailing.Controls.Add(this.tbMLG_MailDate_Str);
            this.gbxMailing.Controls.Add(this.lblMailingDate);
            this.gbxMailing.Controls.Add(this.nudLetterPad);
            this.gbxMailing.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxMailing.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxMailing.Location = new System.Drawing.Point(29, 89);
            this.gbxMailing.Name = "gbxMailing";
            this.gbxMailing.Size = new System.Drawing.Size(152, 112);
            this.gbxMailing.TabIndex = 21;
            this.gbxMailing.TabStop = false;
            this.gbxMailing.Text = "Mailing";
            // 
            // lblLetterPad
            // 
            this.lblLetterPad.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.lblLetterPad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLetterPad.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLetterPad.Location = new System.Drawing.Point(64, 24);
            this.lblLetterPad.Name = "lblLetterPad";
            this.lblLetterPad.Size = new System.Drawing.Size(77, 29);
            this.lblLetterPad.TabIndex = 22;
            this.lblLetterPad.Text = "Letter Pad Spacing";
            // 
            // tbMLG_MailDate_Str
            // 
            this.tbMLG_MailDate_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMLG_MailDate_Str.Location = new System.Drawing.Point(16, 80);
            this.tbMLG_MailDate_Str.MaxLength = 16;
            this.tbMLG_MailDate_Str.Name = "tbMLG_MailDate_Str";
            this.tbMLG_MailDate_Str.Size = new System.Drawing.Size(100, 21);
            this.tbMLG_MailDate_Str.TabIndex = 21;
            // 
            // gbxMailLblAddr
            // 
            this.gbxMailLblAddr.BackColor = System.Drawing.Color.NavajoWhite;
            this.gbxMailLblAddr.Controls.Add(this.rbOff);
            this.gbxMailLblAddr.Controls.Add(this.rbResi);
            this.gbxMailLblAddr.Controls.Add(this.rbBill);
            this.gbxMailLblAddr.Controls.Add(this.rbCorr);
            this.gbxMailLblAddr.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
            | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxMailLblAddr.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxMailLblAddr.Location = new System.Drawing.Point(24, 16);
            this.gbxMailLblAddr.Name = "gbxMailLblAddr";
            this.gbxMailLblAddr.Size = new System.Drawing.Size(210, 59);
            this.gbxMailLblAddr.TabIndex = 18;
            this.gbxMailLblAddr.TabStop = false;
            this.gbxMailLblAddr.Text = "Mailing / Labelling Address";
            this.gbxMailLblAddr.Visible = false;
            // 
            // rbOff
            // 
            this.rbOff.Checked = true;
            this.rbOff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbOff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbOff.Location = new System.Drawing.Point(8, 21);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new System.Drawing.Size(64, 17);
            this.rbOff.TabIndex = 8;
            this.rbOff.TabStop = true;
            this.rbOff.Text = "Office";
            // 
            // rbResi
            // 
            this.rbResi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbResi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbResi.Location = new System.Drawing.Point(81, 41);
            this.rbResi.Name = "rbResi";
            this.rbResi.Size = new System.Drawing.Size(93, 17);
            this.rbResi.TabIndex = 10;
            this.rbResi.Text = "Residence";
            // 
            // rbIO_3AllE
            // 
            this.rbIO_3AllE.Checked = true;
            this.rbIO_3AllE.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIO_3AllE.Location = new System.Drawing.Point(8, 39);
            this.rbIO_3AllE.Name = "rbIO_3AllE";
            this.rbIO_3AllE.Size = new System.Drawing.Size(89, 14);
            this.rbIO_3AllE.TabIndex = 0;
            this.rbIO_3AllE.TabStop = true;
            this.rbIO_3AllE.Text = "All Entries";
            // 
            // rbTSR_OrderStaff
            // 
            this.rbTSR_OrderStaff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbTSR_OrderStaff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbTSR_OrderStaff.Location = new System.Drawing.Point(9, 51);
            this.rbTSR_OrderStaff.Name = "rbTSR_OrderStaff";
            this.rbTSR_OrderStaff.Size = new System.Drawing.Size(60, 16);
            this.rbTSR_OrderStaff.TabIndex = 1;
            this.rbTSR_OrderStaff.Text = "User";
            this.rbTSR_OrderStaff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbIRL_OrderAoCode
            // 
            this.rbIRL_OrderAoCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIRL_OrderAoCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbIRL_OrderAoCode.Location = new System.Drawing.Point(9, 97);
            this.rbIRL_OrderAoCode.Name = "rbIRL_OrderAoCode";
            this.rbIRL_OrderAoCode.Size = new System.Drawing.Size(81, 16);
            this.rbIRL_OrderAoCode.TabIndex = 3;
            this.rbIRL_OrderAoCode.Text = "AO Code";
            this.rbIRL_OrderAoCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIRL_OrderAoCode.CheckedChanged += new System.EventHandler(this.ccIRL_Order);
            // 
            // rbIRL_EntryPending
            // 
            this.rbIRL_EntryPending.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIRL_EntryPending.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbIRL_EntryPending.Location = new System.Drawing.Point(9, 60);
            this.rbIRL_EntryPending.Name = "rbIRL_EntryPending";
            this.rbIRL_EntryPending.Size = new System.Drawing.Size(129, 18);
            this.rbIRL_EntryPending.TabIndex = 1;
            this.rbIRL_EntryPending.Text = "Pending Entries";
            this.rbIRL_EntryPending.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbIO_2Grp
            // 
            this.rbIO_2Grp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIO_2Grp.Location = new System.Drawing.Point(8, 58);
            this.rbIO_2Grp.Name = "rbIO_2Grp";
            this.rbIO_2Grp.Size = new System.Drawing.Size(66, 17);
            this.rbIO_2Grp.TabIndex = 1;
            this.rbIO_2Grp.Text = "Group";
            // 
            // rbIRL_EntryAll
            // 
            this.rbIRL_EntryAll.Checked = true;
            this.rbIRL_EntryAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIRL_EntryAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbIRL_EntryAll.Location = new System.Drawing.Point(9, 33);
            this.rbIRL_EntryAll.Name = "rbIRL_EntryAll";
            this.rbIRL_EntryAll.Size = new System.Drawing.Size(94, 16);
            this.rbIRL_EntryAll.TabIndex = 2;
            this.rbIRL_EntryAll.TabStop = true;
            this.rbIRL_EntryAll.Text = "All Entries";
            this.rbIRL_EntryAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(437, 208);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(78, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.ClickBtnOk);
            // 
            // gbxIO_PndgAll
            // 
            this.gbxIO_PndgAll.BackColor = System.Drawing.SystemColors.Info;
            this.gbxIO_PndgAll.Controls.Add(this.rbIO_3PndgE);
            this.gbxIO_PndgAll.Controls.Add(this.rbIO_3AllE);
            this.gbxIO_PndgAll.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxIO_PndgAll.Location = new System.Drawing.Point(16, 158);
            this.gbxIO_PndgAll.Name = "gbxIO_PndgAll";
            this.gbxIO_PndgAll.Size = new System.Drawing.Size(149, 96);
            this.gbxIO_PndgAll.TabIndex = 2;
            this.gbxIO_PndgAll.TabStop = false;
            this.gbxIO_PndgAll.Text = "Which  Entry ?";
            // 
            // rbIO_3PndgE
            // 
            this.rbIO_3PndgE.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIO_3PndgE.Location = new System.Drawing.Point(8, 68);
            this.rbIO_3PndgE.Name = "rbIO_3PndgE";
            this.rbIO_3PndgE.Size = new System.Drawing.Size(126, 16);
            this.rbIO_3PndgE.TabIndex = 1;
            this.rbIO_3PndgE.Text = "Pending Entries";
            // 
            // tbTSR_FileNo
            // 
            this.tbTSR_FileNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbTSR_FileNo.Enabled = false;
            this.tbTSR_FileNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.tbTSR_FileNo.Location = new System.Drawing.Point(5, 73);
            this.tbTSR_FileNo.Name = "tbTSR_FileNo";
            this.tbTSR_FileNo.Size = new System.Drawing.Size(100, 22);
            this.tbTSR_FileNo.TabIndex = 2;
            this.tbTSR_FileNo.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // rbTDL_NdxOrderGroup
            // 
            this.rbTDL_NdxOrderGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbTDL_NdxOrderGroup.ForeColor = System.Drawing.SystemColors.InfoText;
            this.rbTDL_NdxOrderGroup.Location = new System.Drawing.Point(11, 99);
            this.rbTDL_NdxOrderGroup.Name = "rbTDL_NdxOrderGroup";
            this.rbTDL_NdxOrderGroup.Size = new System.Drawing.Size(66, 17);
            this.rbTDL_NdxOrderGroup.TabIndex = 2;
            this.rbTDL_NdxOrderGroup.Text = "Group";
            this.rbTDL_NdxOrderGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpDefault);
            this.tabControl.Controls.Add(this.tpFileIndx);
            this.tabControl.Controls.Add(this.tpTeleDir);
            this.tabControl.Controls.Add(this.tpBdayList);
            this.tabControl.Controls.Add(this.tpTimeSheet);
            this.tabControl.Controls.Add(this.tpRefndLst);
            this.tabControl.Controls.Add(this.tpCatgory);
            this.tabControl.Controls.Add(this.tpRetFylgRep);
            this.tabControl.Controls.Add(this.tpFbtRetFylg);
            this.tabControl.Controls.Add(this.tpChallan);
            this.tabControl.Controls.Add(this.tpMLB);
            this.tabControl.Controls.Add(this.tpRepInOut);
            this.tabControl.Controls.Add(this.tpChllnReg);
            this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new System.Drawing.Point(7, 5);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new System.Drawing.Size(398, 308);
            this.tabControl.TabIndex = 2;
            // 
            // tpDefault
            // 
            this.tpDefault.AutoScroll = true;
            this.tpDefault.Controls.Add(this.lblNoOptions);
            this.tpDefault.Location = new System.Drawing.Point(4, 22);
            this.tpDefault.Name = "tpDefault";
            this.tpDefault.Size = new System.Drawing.Size(390, 282);
            this.tpDefault.TabIndex = 23;
            this.tpDefault.UseVisualStyleBackColor = true;
            // 
            // lblNoOptions
            // 
            this.lblNoOptions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoOptions.Location = new System.Drawing.Point(96, 216);
            this.lblNoOptions.Name = "lblNoOptions";
            this.lblNoOptions.Size = new System.Drawing.Size(168, 29);
            this.lblNoOptions.TabIndex = 0;
            this.lblNoOptions.Text = "No more Options available for this Report";
            this.lblNoOptions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpTeleDir
            // 
            this.tpTeleDir.Controls.Add(this.gbxTDL_NdxOrder);
            this.tpTeleDir.Location = new System.Drawing.Point(4, 22);
            this.tpTeleDir.Name = "tpTeleDir";
            this.tpTeleDir.Size = new System.Drawing.Size(390, 282);
            this.tpTeleDir.TabIndex = 24;
            this.tpTeleDir.Text = "Telephone Directory";
            this.tpTeleDir.UseVisualStyleBackColor = true;
            // 
            // gbxTDL_NdxOrder
            // 
            this.gbxTDL_NdxOrder.BackColor = System.Drawing.SystemColors.Info;
            this.gbxTDL_NdxOrder.Controls.Add(this.rbTDL_NdxOrderGroup);
            this.gbxTDL_NdxOrder.Controls.Add(this.rbTDL_NdxOrderFileNm);
            this.gbxTDL_NdxOrder.Controls.Add(this.rbTDL_NdxOrderFileNo);
            this.gbxTDL_NdxOrder.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
            | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxTDL_NdxOrder.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxTDL_NdxOrder.Location = new System.Drawing.Point(135, 76);
            this.gbxTDL_NdxOrder.Name = "gbxTDL_NdxOrder";
            this.gbxTDL_NdxOrder.Size = new System.Drawing.Size(128, 128);
            this.gbxTDL_NdxOrder.TabIndex = 1;
            this.gbxTDL_NdxOrder.TabStop = false;
            this.gbxTDL_NdxOrder.Text = "Order-wise ?";
            // 
            // tpTimeSheet
            // 
            this.tpTimeSheet.BackColor = System.Drawing.Color.LightCyan;
            this.tpTimeSheet.Controls.Add(this.tbTSR_ToDt);
            this.tpTimeSheet.Controls.Add(this.tbTSR_FromDt);
            this.tpTimeSheet.Controls.Add(this.lblTSR_ToDt);
            this.tpTimeSheet.Controls.Add(this.lblTSR_FromDt);
            this.tpTimeSheet.Controls.Add(this.gbxTSR_ClyUsr);
            this.tpTimeSheet.Controls.Add(this.gbxTSR_Order);
            this.tpTimeSheet.Location = new System.Drawing.Point(4, 22);
            this.tpTimeSheet.Name = "tpTimeSheet";
            this.tpTimeSheet.Size = new System.Drawing.Size(390, 282);
            this.tpTimeSheet.TabIndex = 31;
            this.tpTimeSheet.Text = "Time  Sheet";
            this.tpTimeSheet.UseVisualStyleBackColor = true;
            // 
            // tbTSR_ToDt
            // 
            this.tbTSR_ToDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTSR_ToDt.Location = new System.Drawing.Point(232, 176);
            this.tbTSR_ToDt.Name = "tbTSR_ToDt";
            this.tbTSR_ToDt.Size = new System.Drawing.Size(100, 21);
            this.tbTSR_ToDt.TabIndex = 9;
            this.tbTSR_ToDt.Text = "dd/mm/yyyy";
            this.tbTSR_ToDt.Visible = false;
            // 
            // gbxTSR_ClyUsr
            // 
            this.gbxTSR_ClyUsr.BackColor = System.Drawing.SystemColors.Info;
            this.gbxTSR_ClyUsr.Controls.Add(this.cmbTSR_Usr);
            this.gbxTSR_ClyUsr.Controls.Add(this.tbTSR_FileNo);
            this.gbxTSR_ClyUsr.Controls.Add(this.rbTSR_2Partic);
            this.gbxTSR_ClyUsr.Controls.Add(this.rbTSR_2All);
            this.gbxTSR_ClyUsr.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxTSR_ClyUsr.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxTSR_ClyUsr.Location = new System.Drawing.Point(24, 128);
            this.gbxTSR_ClyUsr.Name = "gbxTSR_ClyUsr";
            this.gbxTSR_ClyUsr.Size = new System.Drawing.Size(111, 100);
            this.gbxTSR_ClyUsr.TabIndex = 2;
            this.gbxTSR_ClyUsr.TabStop = false;
            this.gbxTSR_ClyUsr.Text = "Entries ?";
            this.gbxTSR_ClyUsr.Visible = false;
            // 
            // cmbTSR_Usr
            // 
            this.cmbTSR_Usr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTSR_Usr.DropDownWidth = 250;
            this.cmbTSR_Usr.Font = new System.Drawing.Font("Verdana", 9F);
            this.cmbTSR_Usr.Location = new System.Drawing.Point(64, 17);
            this.cmbTSR_Usr.Name = "cmbTSR_Usr";
            this.cmbTSR_Usr.Size = new System.Drawing.Size(35, 22);
            this.cmbTSR_Usr.TabIndex = 3;
            this.cmbTSR_Usr.Visible = false;
            // 
            // rbTSR_2Partic
            // 
            this.rbTSR_2Partic.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbTSR_2Partic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbTSR_2Partic.Location = new System.Drawing.Point(9, 48);
            this.rbTSR_2Partic.Name = "rbTSR_2Partic";
            this.rbTSR_2Partic.Size = new System.Drawing.Size(92, 17);
            this.rbTSR_2Partic.TabIndex = 1;
            this.rbTSR_2Partic.Text = "Particular";
            this.rbTSR_2Partic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbTSR_2All
            // 
            this.rbTSR_2All.Checked = true;
            this.rbTSR_2All.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbTSR_2All.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbTSR_2All.Location = new System.Drawing.Point(9, 25);
            this.rbTSR_2All.Name = "rbTSR_2All";
            this.rbTSR_2All.Size = new System.Drawing.Size(51, 15);
            this.rbTSR_2All.TabIndex = 0;
            this.rbTSR_2All.TabStop = true;
            this.rbTSR_2All.Text = "A l l";
            this.rbTSR_2All.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxTSR_Order
            // 
            this.gbxTSR_Order.BackColor = System.Drawing.SystemColors.Info;
            this.gbxTSR_Order.Controls.Add(this.rbTSR_OrderStaff);
            this.gbxTSR_Order.Controls.Add(this.rbTSR_OrderFileNo);
            this.gbxTSR_Order.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxTSR_Order.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxTSR_Order.Location = new System.Drawing.Point(24, 24);
            this.gbxTSR_Order.Name = "gbxTSR_Order";
            this.gbxTSR_Order.Size = new System.Drawing.Size(111, 80);
            this.gbxTSR_Order.TabIndex = 1;
            this.gbxTSR_Order.TabStop = false;
            this.gbxTSR_Order.Text = "Order-wise ?";
            // 
            // rbTSR_OrderFileNo
            // 
            this.rbTSR_OrderFileNo.Checked = true;
            this.rbTSR_OrderFileNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbTSR_OrderFileNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbTSR_OrderFileNo.Location = new System.Drawing.Point(9, 28);
            this.rbTSR_OrderFileNo.Name = "rbTSR_OrderFileNo";
            this.rbTSR_OrderFileNo.Size = new System.Drawing.Size(66, 17);
            this.rbTSR_OrderFileNo.TabIndex = 0;
            this.rbTSR_OrderFileNo.TabStop = true;
            this.rbTSR_OrderFileNo.Text = "Client";
            this.rbTSR_OrderFileNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpRefndLst
            // 
            this.tpRefndLst.Controls.Add(this.gbxIRL_Entry);
            this.tpRefndLst.Controls.Add(this.gbxIRL_ClyGrp);
            this.tpRefndLst.Controls.Add(this.gbxIRL_Order);
            this.tpRefndLst.Location = new System.Drawing.Point(4, 22);
            this.tpRefndLst.Name = "tpRefndLst";
            this.tpRefndLst.Size = new System.Drawing.Size(390, 282);
            this.tpRefndLst.TabIndex = 27;
            this.tpRefndLst.Text = "Refund List";
            this.tpRefndLst.UseVisualStyleBackColor = true;
            // 
            // gbxIRL_Entry
            // 
            this.gbxIRL_Entry.BackColor = System.Drawing.SystemColors.Info;
            this.gbxIRL_Entry.Controls.Add(this.rbIRL_EntryAll);
            this.gbxIRL_Entry.Controls.Add(this.rbIRL_EntryPending);
            this.gbxIRL_Entry.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxIRL_Entry.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxIRL_Entry.Location = new System.Drawing.Point(208, 10);
            this.gbxIRL_Entry.Name = "gbxIRL_Entry";
            this.gbxIRL_Entry.Size = new System.Drawing.Size(151, 86);
            this.gbxIRL_Entry.TabIndex = 4;
            this.gbxIRL_Entry.TabStop = false;
            this.gbxIRL_Entry.Text = "List  Of ?";
            // 
            // gbxIRL_Order
            // 
            this.gbxIRL_Order.BackColor = System.Drawing.SystemColors.Info;
            this.gbxIRL_Order.Controls.Add(this.rbIRL_OrderStatus);
            this.gbxIRL_Order.Controls.Add(this.rbIRL_OrderAoCode);
            this.gbxIRL_Order.Controls.Add(this.rbIRL_OrderWard);
            this.gbxIRL_Order.Controls.Add(this.rbIRL_OrderGroup);
            this.gbxIRL_Order.Controls.Add(this.rbIRL_OrderFileNo);
            this.gbxIRL_Order.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxIRL_Order.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxIRL_Order.Location = new System.Drawing.Point(16, 10);
            this.gbxIRL_Order.Name = "gbxIRL_Order";
            this.gbxIRL_Order.Size = new System.Drawing.Size(151, 142);
            this.gbxIRL_Order.TabIndex = 2;
            this.gbxIRL_Order.TabStop = false;
            this.gbxIRL_Order.Text = "Order-wise ?";
            // 
            // rbIRL_OrderStatus
            // 
            this.rbIRL_OrderStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIRL_OrderStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbIRL_OrderStatus.Location = new System.Drawing.Point(9, 119);
            this.rbIRL_OrderStatus.Name = "rbIRL_OrderStatus";
            this.rbIRL_OrderStatus.Size = new System.Drawing.Size(68, 16);
            this.rbIRL_OrderStatus.TabIndex = 4;
            this.rbIRL_OrderStatus.Text = "Status";
            this.rbIRL_OrderStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIRL_OrderStatus.CheckedChanged += new System.EventHandler(this.ccIRL_Order);
            // 
            // rbIRL_OrderWard
            // 
            this.rbIRL_OrderWard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIRL_OrderWard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbIRL_OrderWard.Location = new System.Drawing.Point(9, 74);
            this.rbIRL_OrderWard.Name = "rbIRL_OrderWard";
            this.rbIRL_OrderWard.Size = new System.Drawing.Size(61, 17);
            this.rbIRL_OrderWard.TabIndex = 2;
            this.rbIRL_OrderWard.Text = "Ward";
            this.rbIRL_OrderWard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIRL_OrderWard.CheckedChanged += new System.EventHandler(this.ccIRL_Order);
            // 
            // rbIRL_OrderGroup
            // 
            this.rbIRL_OrderGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbIRL_OrderGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbIRL_OrderGroup.Location = new System.Drawing.Point(9, 50);
            this.rbIRL_OrderGroup.Name = "rbIRL_OrderGroup";
            this.rbIRL_OrderGroup.Size = new System.Drawing.Size(66, 17);
            this.rbIRL_OrderGroup.TabIndex = 1;
            this.rbIRL_OrderGroup.Text = "Group";
            this.rbIRL_OrderGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIRL_OrderGroup.CheckedChanged += new System.EventHandler(this.ccIRL_Order);
            // 
            // tpCatgory
            // 
            this.tpCatgory.Controls.Add(this.gbxRCL_Catgry);
            this.tpCatgory.Location = new System.Drawing.Point(4, 22);
            this.tpCatgory.Name = "tpCatgory";
            this.tpCatgory.Size = new System.Drawing.Size(390, 282);
            this.tpCatgory.TabIndex = 32;
            this.tpCatgory.Text = "Category Listing";
            this.tpCatgory.UseVisualStyleBackColor = true;
            // 
            // gbxRCL_Catgry
            // 
            this.gbxRCL_Catgry.BackColor = System.Drawing.SystemColors.Info;
            this.gbxRCL_Catgry.Controls.Add(this.cmbRCL_Catgry);
            this.gbxRCL_Catgry.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxRCL_Catgry.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxRCL_Catgry.Location = new System.Drawing.Point(98, 82);
            this.gbxRCL_Catgry.Name = "gbxRCL_Catgry";
            this.gbxRCL_Catgry.Size = new System.Drawing.Size(202, 100);
            this.gbxRCL_Catgry.TabIndex = 3;
            this.gbxRCL_Catgry.TabStop = false;
            this.gbxRCL_Catgry.Text = "Select Category   ?";
            // 
            // cmbRCL_Catgry
            // 
            this.cmbRCL_Catgry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRCL_Catgry.DropDownWidth = 250;
            this.cmbRCL_Catgry.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRCL_Catgry.Location = new System.Drawing.Point(6, 42);
            this.cmbRCL_Catgry.Name = "cmbRCL_Catgry";
            this.cmbRCL_Catgry.Size = new System.Drawing.Size(190, 23);
            this.cmbRCL_Catgry.TabIndex = 5;
            this.cmbRCL_Catgry.SelectedIndexChanged += new System.EventHandler(this.SicCmbOther);
            // 
            // tpFbtRetFylg
            // 
            this.tpFbtRetFylg.Controls.Add(this.gbxFRF_Entry);
            this.tpFbtRetFylg.Controls.Add(this.gbxFRF_Field);
            this.tpFbtRetFylg.Controls.Add(this.gbxFRF_ClyGrp);
            this.tpFbtRetFylg.Controls.Add(this.gbxFRF_Order);
            this.tpFbtRetFylg.Location = new System.Drawing.Point(4, 22);
            this.tpFbtRetFylg.Name = "tpFbtRetFylg";
            this.tpFbtRetFylg.Size = new System.Drawing.Size(390, 282);
            this.tpFbtRetFylg.TabIndex = 34;
            this.tpFbtRetFylg.Text = "FBT Return Filing Report";
            this.tpFbtRetFylg.UseVisualStyleBackColor = true;
            // 
            // gbxFRF_Entry
            // 
            this.gbxFRF_Entry.BackColor = System.Drawing.SystemColors.Info;
            this.gbxFRF_Entry.Controls.Add(this.rbFRF_EntryAll);
            this.gbxFRF_Entry.Controls.Add(this.rbFRF_EntryFiled);
            this.gbxFRF_Entry.Controls.Add(this.rbFRF_EntryPending);
            this.gbxFRF_Entry.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxFRF_Entry.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxFRF_Entry.Location = new System.Drawing.Point(225, 174);
            this.gbxFRF_Entry.Name = "gbxFRF_Entry";
            this.gbxFRF_Entry.Size = new System.Drawing.Size(105, 100);
            this.gbxFRF_Entry.TabIndex = 11;
            this.gbxFRF_Entry.TabStop = false;
            this.gbxFRF_Entry.Text = "Entries ?";
            // 
            // rbFRF_EntryAll
            // 
            this.rbFRF_EntryAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_EntryAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_EntryAll.Location = new System.Drawing.Point(9, 76);
            this.rbFRF_EntryAll.Name = "rbFRF_EntryAll";
            this.rbFRF_EntryAll.Size = new System.Drawing.Size(44, 15);
            this.rbFRF_EntryAll.TabIndex = 2;
            this.rbFRF_EntryAll.Text = "All";
            this.rbFRF_EntryAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbFRF_EntryFiled
            // 
            this.rbFRF_EntryFiled.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_EntryFiled.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_EntryFiled.Location = new System.Drawing.Point(9, 52);
            this.rbFRF_EntryFiled.Name = "rbFRF_EntryFiled";
            this.rbFRF_EntryFiled.Size = new System.Drawing.Size(59, 17);
            this.rbFRF_EntryFiled.TabIndex = 1;
            this.rbFRF_EntryFiled.Text = "Filed";
            this.rbFRF_EntryFiled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbFRF_EntryPending
            // 
            this.rbFRF_EntryPending.Checked = true;
            this.rbFRF_EntryPending.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_EntryPending.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_EntryPending.Location = new System.Drawing.Point(9, 25);
            this.rbFRF_EntryPending.Name = "rbFRF_EntryPending";
            this.rbFRF_EntryPending.Size = new System.Drawing.Size(79, 18);
            this.rbFRF_EntryPending.TabIndex = 0;
            this.rbFRF_EntryPending.TabStop = true;
            this.rbFRF_EntryPending.Text = "Pending";
            this.rbFRF_EntryPending.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxFRF_Field
            // 
            this.gbxFRF_Field.BackColor = System.Drawing.SystemColors.Info;
            this.gbxFRF_Field.Controls.Add(this.rbFRF_FieldGir);
            this.gbxFRF_Field.Controls.Add(this.rbFRF_FieldPan);
            this.gbxFRF_Field.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxFRF_Field.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxFRF_Field.Location = new System.Drawing.Point(225, 12);
            this.gbxFRF_Field.Name = "gbxFRF_Field";
            this.gbxFRF_Field.Size = new System.Drawing.Size(105, 120);
            this.gbxFRF_Field.TabIndex = 10;
            this.gbxFRF_Field.TabStop = false;
            this.gbxFRF_Field.Text = "Info ?";
            // 
            // rbFRF_FieldGir
            // 
            this.rbFRF_FieldGir.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_FieldGir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_FieldGir.Location = new System.Drawing.Point(9, 73);
            this.rbFRF_FieldGir.Name = "rbFRF_FieldGir";
            this.rbFRF_FieldGir.Size = new System.Drawing.Size(63, 18);
            this.rbFRF_FieldGir.TabIndex = 1;
            this.rbFRF_FieldGir.Text = "GIR #";
            this.rbFRF_FieldGir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbFRF_FieldPan
            // 
            this.rbFRF_FieldPan.Checked = true;
            this.rbFRF_FieldPan.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_FieldPan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_FieldPan.Location = new System.Drawing.Point(9, 46);
            this.rbFRF_FieldPan.Name = "rbFRF_FieldPan";
            this.rbFRF_FieldPan.Size = new System.Drawing.Size(66, 16);
            this.rbFRF_FieldPan.TabIndex = 0;
            this.rbFRF_FieldPan.TabStop = true;
            this.rbFRF_FieldPan.Text = "PAN #";
            this.rbFRF_FieldPan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxFRF_ClyGrp
            // 
            this.gbxFRF_ClyGrp.BackColor = System.Drawing.SystemColors.Info;
            this.gbxFRF_ClyGrp.Controls.Add(this.cmbFRF_Stat);
            this.gbxFRF_ClyGrp.Controls.Add(this.cmbFRF_AoCd);
            this.gbxFRF_ClyGrp.Controls.Add(this.cmbFRF_Ward);
            this.gbxFRF_ClyGrp.Controls.Add(this.cmbFRF_Grp);
            this.gbxFRF_ClyGrp.Controls.Add(this.tbFRF_CustCd);
            this.gbxFRF_ClyGrp.Controls.Add(this.rbFRF_ClyGrpPartic);
            this.gbxFRF_ClyGrp.Controls.Add(this.rbFRF_ClyGrpAll);
            this.gbxFRF_ClyGrp.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxFRF_ClyGrp.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxFRF_ClyGrp.Location = new System.Drawing.Point(30, 174);
            this.gbxFRF_ClyGrp.Name = "gbxFRF_ClyGrp";
            this.gbxFRF_ClyGrp.Size = new System.Drawing.Size(127, 100);
            this.gbxFRF_ClyGrp.TabIndex = 9;
            this.gbxFRF_ClyGrp.TabStop = false;
            this.gbxFRF_ClyGrp.Text = "Which Order ?";
            // 
            // cmbFRF_Stat
            // 
            this.cmbFRF_Stat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFRF_Stat.DropDownWidth = 250;
            this.cmbFRF_Stat.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFRF_Stat.Location = new System.Drawing.Point(104, 45);
            this.cmbFRF_Stat.Name = "cmbFRF_Stat";
            this.cmbFRF_Stat.Size = new System.Drawing.Size(18, 23);
            this.cmbFRF_Stat.TabIndex = 6;
            this.cmbFRF_Stat.Visible = false;
            // 
            // cmbFRF_AoCd
            // 
            this.cmbFRF_AoCd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFRF_AoCd.DropDownWidth = 250;
            this.cmbFRF_AoCd.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFRF_AoCd.Location = new System.Drawing.Point(61, 17);
            this.cmbFRF_AoCd.Name = "cmbFRF_AoCd";
            this.cmbFRF_AoCd.Size = new System.Drawing.Size(18, 23);
            this.cmbFRF_AoCd.TabIndex = 5;
            this.cmbFRF_AoCd.Visible = false;
            // 
            // cmbFRF_Ward
            // 
            this.cmbFRF_Ward.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFRF_Ward.DropDownWidth = 250;
            this.cmbFRF_Ward.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFRF_Ward.Location = new System.Drawing.Point(104, 17);
            this.cmbFRF_Ward.Name = "cmbFRF_Ward";
            this.cmbFRF_Ward.Size = new System.Drawing.Size(19, 23);
            this.cmbFRF_Ward.TabIndex = 4;
            this.cmbFRF_Ward.Visible = false;
            // 
            // cmbFRF_Grp
            // 
            this.cmbFRF_Grp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFRF_Grp.DropDownWidth = 250;
            this.cmbFRF_Grp.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFRF_Grp.Location = new System.Drawing.Point(81, 17);
            this.cmbFRF_Grp.Name = "cmbFRF_Grp";
            this.cmbFRF_Grp.Size = new System.Drawing.Size(20, 23);
            this.cmbFRF_Grp.TabIndex = 3;
            this.cmbFRF_Grp.Visible = false;
            this.cmbFRF_Grp.SelectedValueChanged += new System.EventHandler(this.SicCmbOther);
            // 
            // tbFRF_CustCd
            // 
            this.tbFRF_CustCd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbFRF_CustCd.Enabled = false;
            this.tbFRF_CustCd.Font = new System.Drawing.Font("Verdana", 8.5F);
            this.tbFRF_CustCd.Location = new System.Drawing.Point(5, 73);
            this.tbFRF_CustCd.MaxLength = 100;
            this.tbFRF_CustCd.Name = "tbFRF_CustCd";
            this.tbFRF_CustCd.Size = new System.Drawing.Size(100, 21);
            this.tbFRF_CustCd.TabIndex = 2;
            this.tbFRF_CustCd.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // rbFRF_ClyGrpPartic
            // 
            this.rbFRF_ClyGrpPartic.AutoSize = true;
            this.rbFRF_ClyGrpPartic.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_ClyGrpPartic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_ClyGrpPartic.Location = new System.Drawing.Point(9, 48);
            this.rbFRF_ClyGrpPartic.Name = "rbFRF_ClyGrpPartic";
            this.rbFRF_ClyGrpPartic.Size = new System.Drawing.Size(76, 17);
            this.rbFRF_ClyGrpPartic.TabIndex = 1;
            this.rbFRF_ClyGrpPartic.Text = "Specific";
            this.rbFRF_ClyGrpPartic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbFRF_ClyGrpPartic.CheckedChanged += new System.EventHandler(this.ccFRF_Combo);
            // 
            // rbFRF_ClyGrpAll
            // 
            this.rbFRF_ClyGrpAll.Checked = true;
            this.rbFRF_ClyGrpAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_ClyGrpAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_ClyGrpAll.Location = new System.Drawing.Point(9, 25);
            this.rbFRF_ClyGrpAll.Name = "rbFRF_ClyGrpAll";
            this.rbFRF_ClyGrpAll.Size = new System.Drawing.Size(51, 15);
            this.rbFRF_ClyGrpAll.TabIndex = 0;
            this.rbFRF_ClyGrpAll.TabStop = true;
            this.rbFRF_ClyGrpAll.Text = "A l l";
            this.rbFRF_ClyGrpAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbFRF_ClyGrpAll.CheckedChanged += new System.EventHandler(this.ccFRF_Combo);
            // 
            // gbxFRF_Order
            // 
            this.gbxFRF_Order.BackColor = System.Drawing.SystemColors.Info;
            this.gbxFRF_Order.Controls.Add(this.rbFRF_OrderStatus);
            this.gbxFRF_Order.Controls.Add(this.rbFRF_OrderAoCode);
            this.gbxFRF_Order.Controls.Add(this.rbFRF_OrderWard);
            this.gbxFRF_Order.Controls.Add(this.rbFRF_OrderGroup);
            this.gbxFRF_Order.Controls.Add(this.rbFRF_OrderFileNo);
            this.gbxFRF_Order.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxFRF_Order.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxFRF_Order.Location = new System.Drawing.Point(30, 12);
            this.gbxFRF_Order.Name = "gbxFRF_Order";
            this.gbxFRF_Order.Size = new System.Drawing.Size(127, 142);
            this.gbxFRF_Order.TabIndex = 3;
            this.gbxFRF_Order.TabStop = false;
            this.gbxFRF_Order.Text = "Order-wise ?";
            // 
            // rbFRF_OrderStatus
            // 
            this.rbFRF_OrderStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_OrderStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_OrderStatus.Location = new System.Drawing.Point(9, 119);
            this.rbFRF_OrderStatus.Name = "rbFRF_OrderStatus";
            this.rbFRF_OrderStatus.Size = new System.Drawing.Size(68, 17);
            this.rbFRF_OrderStatus.TabIndex = 4;
            this.rbFRF_OrderStatus.Text = "Status";
            this.rbFRF_OrderStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbFRF_OrderStatus.CheckedChanged += new System.EventHandler(this.ccFRF_Order);
            // 
            // rbFRF_OrderAoCode
            // 
            this.rbFRF_OrderAoCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_OrderAoCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_OrderAoCode.Location = new System.Drawing.Point(9, 97);
            this.rbFRF_OrderAoCode.Name = "rbFRF_OrderAoCode";
            this.rbFRF_OrderAoCode.Size = new System.Drawing.Size(81, 16);
            this.rbFRF_OrderAoCode.TabIndex = 3;
            this.rbFRF_OrderAoCode.Text = "AO Code";
            this.rbFRF_OrderAoCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbFRF_OrderAoCode.CheckedChanged += new System.EventHandler(this.ccFRF_Order);
            // 
            // rbFRF_OrderWard
            // 
            this.rbFRF_OrderWard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_OrderWard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_OrderWard.Location = new System.Drawing.Point(9, 74);
            this.rbFRF_OrderWard.Name = "rbFRF_OrderWard";
            this.rbFRF_OrderWard.Size = new System.Drawing.Size(61, 16);
            this.rbFRF_OrderWard.TabIndex = 2;
            this.rbFRF_OrderWard.Text = "Ward";
            this.rbFRF_OrderWard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbFRF_OrderWard.CheckedChanged += new System.EventHandler(this.ccFRF_Order);
            // 
            // rbFRF_OrderGroup
            // 
            this.rbFRF_OrderGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_OrderGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_OrderGroup.Location = new System.Drawing.Point(9, 50);
            this.rbFRF_OrderGroup.Name = "rbFRF_OrderGroup";
            this.rbFRF_OrderGroup.Size = new System.Drawing.Size(66, 17);
            this.rbFRF_OrderGroup.TabIndex = 1;
            this.rbFRF_OrderGroup.Text = "Group";
            this.rbFRF_OrderGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbFRF_OrderGroup.CheckedChanged += new System.EventHandler(this.ccFRF_Order);
            // 
            // rbFRF_OrderFileNo
            // 
            this.rbFRF_OrderFileNo.Checked = true;
            this.rbFRF_OrderFileNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbFRF_OrderFileNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbFRF_OrderFileNo.Location = new System.Drawing.Point(9, 27);
            this.rbFRF_OrderFileNo.Name = "rbFRF_OrderFileNo";
            this.rbFRF_OrderFileNo.Size = new System.Drawing.Size(64, 17);
            this.rbFRF_OrderFileNo.TabIndex = 0;
            this.rbFRF_OrderFileNo.TabStop = true;
            this.rbFRF_OrderFileNo.Text = "Client";
            this.rbFRF_OrderFileNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbFRF_OrderFileNo.CheckedChanged += new System.EventHandler(this.ccFRF_Order);
            // 
            // tpRepInOut
            // 
            this.tpRepInOut.BackColor = System.Drawing.Color.LightCyan;
            this.tpRepInOut.Controls.Add(this.lblTo);
            this.tpRepInOut.Controls.Add(this.lblFrom);
            this.tpRepInOut.Controls.Add(this.tbIO_ToDt);
            this.tpRepInOut.Controls.Add(this.tbIO_FromDt);
            this.tpRepInOut.Controls.Add(this.gbxIO_PndgAll);
            this.tpRepInOut.Controls.Add(this.gbxIO_ClyGrp);
            this.tpRepInOut.Controls.Add(this.gbx_IO);
            this.tpRepInOut.Location = new System.Drawing.Point(4, 22);
            this.tpRepInOut.Name = "tpRepInOut";
            this.tpRepInOut.Size = new System.Drawing.Size(390, 282);
            this.tpRepInOut.TabIndex = 28;
            this.tpRepInOut.Text = "Inward / Outward";
            this.tpRepInOut.UseVisualStyleBackColor = true;
            // 
            // lblTo
            // 
            this.lblTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTo.Location = new System.Drawing.Point(210, 218);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 14);
            this.lblTo.TabIndex = 6;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFrom
            // 
            this.lblFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFrom.Location = new System.Drawing.Point(213, 181);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(41, 13);
            this.lblFrom.TabIndex = 5;
            this.lblFrom.Text = "From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbIO_ToDt
            // 
            this.tbIO_ToDt.BackColor = System.Drawing.SystemColors.Info;
            this.tbIO_ToDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIO_ToDt.Location = new System.Drawing.Point(261, 216);
            this.tbIO_ToDt.Name = "tbIO_ToDt";
            this.tbIO_ToDt.Size = new System.Drawing.Size(96, 21);
            this.tbIO_ToDt.TabIndex = 4;
            this.tbIO_ToDt.Text = "dd/mm/yyyy";
            // 
            // tbIO_FromDt
            // 
            this.tbIO_FromDt.BackColor = System.Drawing.SystemColors.Info;
            this.tbIO_FromDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIO_FromDt.Location = new System.Drawing.Point(261, 176);
            this.tbIO_FromDt.Name = "tbIO_FromDt";
            this.tbIO_FromDt.Size = new System.Drawing.Size(97, 21);
            this.tbIO_FromDt.TabIndex = 3;
            this.tbIO_FromDt.Text = "dd/mm/yyyy";
            // 
            // gbxIO_ClyGrp
            // 
            this.gbxIO_ClyGrp.BackColor = System.Drawing.Color.Linen;
            this.gbxIO_ClyGrp.Controls.Add(this.cmbIO_Grp);
            this.gbxIO_ClyGrp.Controls.Add(this.tbIO_FileNo);
            this.gbxIO_ClyGrp.Controls.Add(this.rbIO_2Grp);
            this.gbxIO_ClyGrp.Controls.Add(this.rbIO_2Cly);
            this.gbxIO_ClyGrp.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxIO_ClyGrp.Location = new System.Drawing.Point(215, 24);
            this.gbxIO_ClyGrp.Name = "gbxIO_ClyGrp";
            this.gbxIO_ClyGrp.Size = new System.Drawing.Size(144, 109);
            this.gbxIO_ClyGrp.TabIndex = 1;
            this.gbxIO_ClyGrp.TabStop = false;
            this.gbxIO_ClyGrp.Text = "For ?";
            // 
            // tpChllnReg
            // 
            this.tpChllnReg.Controls.Add(this.gbxRChR_ChllnGrp);
            this.tpChllnReg.Controls.Add(this.gbxRChR_ChllnInstlmt);
            this.tpChllnReg.Controls.Add(this.gbxRChR_Chlln);
            this.tpChllnReg.Location = new System.Drawing.Point(4, 22);
            this.tpChllnReg.Name = "tpChllnReg";
            this.tpChllnReg.Size = new System.Drawing.Size(390, 282);
            this.tpChllnReg.TabIndex = 33;
            this.tpChllnReg.Text = "Challan Register";
            this.tpChllnReg.UseVisualStyleBackColor = true;
            // 
            // gbxRChR_ChllnGrp
            // 
            this.gbxRChR_ChllnGrp.BackColor = System.Drawing.SystemColors.Info;
            this.gbxRChR_ChllnGrp.Controls.Add(this.cmbRChR_ChllnGrp);
            this.gbxRChR_ChllnGrp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxRChR_ChllnGrp.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxRChR_ChllnGrp.Location = new System.Drawing.Point(16, 140);
            this.gbxRChR_ChllnGrp.Name = "gbxRChR_ChllnGrp";
            this.gbxRChR_ChllnGrp.Size = new System.Drawing.Size(165, 76);
            this.gbxRChR_ChllnGrp.TabIndex = 7;
            this.gbxRChR_ChllnGrp.TabStop = false;
            this.gbxRChR_ChllnGrp.Text = "Select  Group ?";
            // 
            // cmbRChR_ChllnGrp
            // 
            this.cmbRChR_ChllnGrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRChR_ChllnGrp.DropDownWidth = 300;
            this.cmbRChR_ChllnGrp.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRChR_ChllnGrp.Location = new System.Drawing.Point(7, 40);
            this.cmbRChR_ChllnGrp.Name = "cmbRChR_ChllnGrp";
            this.cmbRChR_ChllnGrp.Size = new System.Drawing.Size(152, 23);
            this.cmbRChR_ChllnGrp.TabIndex = 3;
            this.cmbRChR_ChllnGrp.SelectedIndexChanged += new System.EventHandler(this.SicCmbOther);
            // 
            // gbxRChR_ChllnInstlmt
            // 
            this.gbxRChR_ChllnInstlmt.BackColor = System.Drawing.SystemColors.Info;
            this.gbxRChR_ChllnInstlmt.Controls.Add(this.cmbRChR_ChllnInstlmt);
            this.gbxRChR_ChllnInstlmt.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxRChR_ChllnInstlmt.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxRChR_ChllnInstlmt.Location = new System.Drawing.Point(207, 140);
            this.gbxRChR_ChllnInstlmt.Name = "gbxRChR_ChllnInstlmt";
            this.gbxRChR_ChllnInstlmt.Size = new System.Drawing.Size(165, 76);
            this.gbxRChR_ChllnInstlmt.TabIndex = 6;
            this.gbxRChR_ChllnInstlmt.TabStop = false;
            this.gbxRChR_ChllnInstlmt.Text = "Select  Instalment  ?";
            // 
            // cmbRChR_ChllnInstlmt
            // 
            this.cmbRChR_ChllnInstlmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRChR_ChllnInstlmt.DropDownWidth = 150;
            this.cmbRChR_ChllnInstlmt.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRChR_ChllnInstlmt.Location = new System.Drawing.Point(6, 40);
            this.cmbRChR_ChllnInstlmt.Name = "cmbRChR_ChllnInstlmt";
            this.cmbRChR_ChllnInstlmt.Size = new System.Drawing.Size(152, 23);
            this.cmbRChR_ChllnInstlmt.TabIndex = 5;
            // 
            // gbxRChR_Chlln
            // 
            this.gbxRChR_Chlln.BackColor = System.Drawing.SystemColors.Info;
            this.gbxRChR_Chlln.Controls.Add(this.cmbRChR_Chlln);
            this.gbxRChR_Chlln.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.gbxRChR_Chlln.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxRChR_Chlln.Location = new System.Drawing.Point(84, 16);
            this.gbxRChR_Chlln.Name = "gbxRChR_Chlln";
            this.gbxRChR_Chlln.Size = new System.Drawing.Size(233, 100);
            this.gbxRChR_Chlln.TabIndex = 4;
            this.gbxRChR_Chlln.TabStop = false;
            this.gbxRChR_Chlln.Text = "Select  Challan  ?";
            // 
            // cmbRChR_Chlln
            // 
            this.cmbRChR_Chlln.DropDownHeight = 136;
            this.cmbRChR_Chlln.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRChR_Chlln.DropDownWidth = 175;
            this.cmbRChR_Chlln.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRChR_Chlln.IntegralHeight = false;
            this.cmbRChR_Chlln.Location = new System.Drawing.Point(6, 42);
            this.cmbRChR_Chlln.Name = "cmbRChR_Chlln";
            this.cmbRChR_Chlln.Size = new System.Drawing.Size(221, 23);
            this.cmbRChR_Chlln.TabIndex = 5;
            this.cmbRChR_Chlln.SelectedIndexChanged += new System.EventHandler(this.SicCmbChlln);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(437, 248);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // gbxOutputFormat
            // 
            this.gbxOutputFormat.BackColor = System.Drawing.Color.Aqua;
            this.gbxOutputFormat.Controls.Add(this.rbOutputFormatExcel_Csv);
            this.gbxOutputFormat.Controls.Add(this.rbOutputFormatText);
            this.gbxOutputFormat.Controls.Add(this.rbOutputFormatTX);
            this.gbxOutputFormat.Controls.Add(this.cbxPrintSpecialCharacters);
            this.gbxOutputFormat.Font = new System.Drawing.Font("Verdana", 9.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
            | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxOutputFormat.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxOutputFormat.Location = new System.Drawing.Point(411, 26);
            this.gbxOutputFormat.Name = "gbxOutputFormat";
            this.gbxOutputFormat.Size = new System.Drawing.Size(126, 153);
            this.gbxOutputFormat.TabIndex = 15;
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
            this.cbxPrintSpecialCharacters.Font = new System.Drawing.Font("Verdana", 7.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxPrintSpecialCharacters.Location = new System.Drawing.Point(5, 106);
            this.cbxPrintSpecialCharacters.Name = "cbxPrintSpecialCharacters";
            this.cbxPrintSpecialCharacters.Size = new System.Drawing.Size(115, 42);
            this.cbxPrintSpecialCharacters.TabIndex = 7;
            this.cbxPrintSpecialCharacters.Text = "Print  Text Formatting Characters";
            this.cbxPrintSpecialCharacters.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbxPrintSpecialCharacters.UseVisualStyleBackColor = false;
            // 
            // FrmRepOptsMis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.ClientSize = new System.Drawing.Size(545, 318);
            this.Controls.Add(this.gbxOutputFormat);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRepOptsMis";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tpBdayList.ResumeLayout(false);
            this.tpBdayList.PerformLayout();
            this.gbxBL_For.ResumeLayout(false);
            this.gbxIRL_ClyGrp.ResumeLayout(false);
            this.gbxIRL_ClyGrp.PerformLayout();
            this.gbxRFR_Field.ResumeLayout(false);
            this.gbxRFR_ClyGrp.ResumeLayout(false);
            this.gbxRFR_ClyGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLetterPad)).EndInit();
            this.tpChallan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudChlnLines)).EndInit();
            this.gbx_IO.ResumeLayout(false);
            this.tpFileIndx.ResumeLayout(false);
            this.gbxFI_NdxOrder.ResumeLayout(false);
            this.tpRetFylgRep.ResumeLayout(false);
            this.gbxRFR_Entry.ResumeLayout(false);
            this.gbxRFR_RDate.ResumeLayout(false);
            this.gbxRFR_Order.ResumeLayout(false);
            this.gbxRFR_Order.PerformLayout();
            this.gbxLabelling.ResumeLayout(false);
            this.tpMLB.ResumeLayout(false);
            this.gbxMailing.ResumeLayout(false);
            this.gbxMailing.PerformLayout();
            this.gbxMailLblAddr.ResumeLayout(false);
            this.gbxIO_PndgAll.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpDefault.ResumeLayout(false);
            this.tpTeleDir.ResumeLayout(false);
            this.gbxTDL_NdxOrder.ResumeLayout(false);
            this.tpTimeSheet.ResumeLayout(false);
            this.tpTimeSheet.PerformLayout();
            this.gbxTSR_ClyUsr.ResumeLayout(false);
            this.gbxTSR_ClyUsr.PerformLayout();
            this.gbxTSR_Order.ResumeLayout(false);
            this.tpRefndLst.ResumeLayout(false);
            this.gbxIRL_Entry.ResumeLayout(false);
            this.gbxIRL_Order.ResumeLayout(false);
            this.tpCatgory.ResumeLayout(false);
            this.gbxRCL_Catgry.ResumeLayout(false);
            this.tpFbtRetFylg.ResumeLayout(false);
            this.gbxFRF_Entry.ResumeLayout(false);
            this.gbxFRF_Field.ResumeLayout(false);
            this.gbxFRF_ClyGrp.ResumeLayout(false);
            this.gbxFRF_ClyGrp.PerformLayout();
            this.gbxFRF_Order.ResumeLayout(false);
            this.tpRepInOut.ResumeLayout(false);
            this.tpRepInOut.PerformLayout();
            this.gbxIO_ClyGrp.ResumeLayout(false);
            this.gbxIO_ClyGrp.PerformLayout();
            this.tpChllnReg.ResumeLayout(false);
            this.gbxRChR_ChllnGrp.ResumeLayout(false);
            this.gbxRChR_ChllnInstlmt.ResumeLayout(false);
            this.gbxRChR_Chlln.ResumeLayout(false);
            this.gbxOutputFormat.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
