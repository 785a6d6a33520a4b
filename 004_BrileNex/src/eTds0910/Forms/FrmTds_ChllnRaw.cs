/*
 * Lets the user enter, import, check and save challan entries for one form number and quarter. A
 * second tab holds deductee entries for every challan of the quarter, and a third tab holds salary
 * details but exists only for 24Q in quarter 4. When the form is shown, RetrieveData loads
 * challans, banks and salary rows into List fields; BindingLists wrap those lists, so the grids
 * edit the same objects. Any edit sets ControlsChanged, which enables the save buttons. DoSave and
 * DoSaveALL validate first, strip empty rows, hand everything to the data manager and reload. Bank
 * codes and deductee codes/PANs are kept in lookup collections that the validation, import and
 * cell-edit handlers share.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Forms;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Reports;
using csv = tattva2.csv;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Constructor arguments for form number, quarter, challan mode and deductee mode decide the
    /// window title, which columns stay and which tab pages exist. Every grid binds to a
    /// BindingList that wraps a private List field. Code that changes the List directly must call
    /// ResetBindings, or build a new BindingList, before the grid shows the change.
    /// </summary>
    internal class FrmTds_ChllnRaw : Form
    {
        private DataGridView dgvTdsChallan;
        private Button btnPrint;
        private Button btnSave;
        private TabControl tabControl;
        private TabPage tpQ1;
        private OpenFileDialog ofdCsvImport;
        private Button btnImportCsv;
        /// <summary>
        /// Set by RetrieveData when the user aborts a revision, when the masters are empty or when
        /// loading throws. ShownFrmEtdsChlln reads it and closes the form.
        /// </summary>
        private bool mCloseThisForm = false;
        /// <summary>
        /// Backing field of ControlsChanged. FrmClosing reads it to decide whether to offer a save.
        /// </summary>
        private bool mControlsChanged = false;
        /// <summary>
        /// Set when the user chooses to continue over revised entries. DoSave passes it to the data
        /// manager and then deletes the stored Fvu data for this form and quarter.
        /// </summary>
        private bool mDeleteRvsdEntry = false;
        private int mFormNo = 4;
        private int mQrtrNo = 1;
        /// <summary>
        /// Holds one more than the last challan counter returned by the data manager. DoSave passes
        /// it to SetCustId_Ctr.
        /// </summary>
        private int mLastChllnCtr = 0;
        /// <summary>
        /// Holds the next deductee counter. RetrieveData stores last+1. RetrieveDataALL stores the
        /// raw last value, and DoSaveALL adds 1 when it saves.
        /// </summary>
        private int mLastDeCtr = 0;
        /// <summary>
        /// Compared against the TdsChllnMode values to choose the title, the section handling for
        /// 24Q and the column headers.
        /// </summary>
        private int mChllnMode = TdsChllnMode.Raw26Q;
        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        private iGuiTds mTdsDataMngr = null;
        private iTdsReportManager mTdsRepoMngr = null;
        private Tds_MstDdctr mMstDedctr = new Tds_MstDdctr();
        private int mDeMode = 2;
        /// <summary>
        /// Filled by RetrieveData and sent back unchanged on the next DoSave.
        /// </summary>
        private Tds_DataNtry[] mTdsNrty2Delete = new Tds_DataNtry[0];
        private DataGridViewComboBoxColumn dgvcTds_Sectn;
        private DataGridViewTextBoxColumn dgvcBnk_BSR_Cd;
        private DataGridViewTextBoxColumn dgvcChln_SrlNo;
        private DataGridViewTextBoxColumn dgvcTaxPd_toCG_Dt_Str;
        private DataGridViewTextBoxColumn dgvcAmt_Tax;
        private DataGridViewTextBoxColumn dgvcAmt_Surchrg;
        private DataGridViewTextBoxColumn dgvcAmt_ECss;
        private DataGridViewTextBoxColumn dgvcAmt_Int;
        private DataGridViewTextBoxColumn dgvcAmt_Penalty;
        private DataGridViewTextBoxColumn dgvcAmt_Others;
        private DataGridViewComboBoxColumn dgvcBuk_Ntry;
        private DataGridViewComboBoxColumn dgvcCo_NonCo;
        private DataGridViewTextBoxColumn dgvcChqDD_No;
        private DataGridViewTextBoxColumn dgvcChqDD_Dt_Str;
        private DataGridViewTextBoxColumn dgvcChln_Dt_Str;
        private DataGridViewButtonColumn dgvcBtnDdctees;
        private DataGridViewTextBoxColumn dgvcDrawn_On;
        private DataGridViewTextBoxColumn dgvcRcvg_Bank;
        private DataGridViewTextBoxColumn dgvcRcvg_Branch;
        /// <summary>
        /// Deductee picker, created once and reused. NewDdctee replaces it after a quick add so
        /// that the new entry appears in its list.
        /// </summary>
        private FrmTds_DdcteeList mFrmFileNoList = null;
        /// <summary>
        /// Keyed by Ddee_Cd. StoreDedcteeCds replaces it on each call. GetDdctee, RefineData_ALL
        /// and IsValidDataALL read it.
        /// </summary>
        private Dictionary<string, Tds_MstDdctee> mDicMstDdcteeCds = new Dictionary<string, Tds_MstDdctee>();
        /// <summary>
        /// Keyed by De_PAN. StoreDedcteeCds adds to it but never replaces it, so PANs from earlier
        /// loads stay. RefineData_SD reads it.
        /// </summary>
        private Dictionary<string, Tds_MstDdctee> mDicMstDdcteePan = new Dictionary<string, Tds_MstDdctee>();
        private FrmTds_BankList mFrmBankList = null;
        /// <summary>
        /// BSR codes of the bank master. dgv_CVC uses them to decide whether a typed code is new.
        /// </summary>
        private List<string> mLstMstBnkCds = new List<string>();
        /// <summary>
        /// The last bank master array that was loaded. CheckQrtr builds its code lookup from it, so
        /// it must be loaded before validation runs.
        /// </summary>
        private Tds_MstBank[] mRtrvdBnks = null;
        private tattva2.forms.FormBinding<Tds_Challan> mFormChlln = null;
        /// <summary>
        /// Challans of the selected quarter. The challan grid and the all-deductee import and
        /// validation all use this same list; RetrieveDataALL refills it.
        /// </summary>
        private List<Tds_Challan> mLstChllnItemsQ1 = new List<Tds_Challan>();
        private BindingList<Tds_Challan> mblChllnItemsQ1 = null;
        private TabPage tpSalary;
        private List<Tds_Sal_Mn> mLstWrkgSal = new List<Tds_Sal_Mn>();
        private BindingList<Tds_Sal_Mn> mblWrkgSal = null;
        private DataGridView dgvSal;
        private TabPage tpAllDdctee;
        private List<Tds_DataNtry> mWrkgNtrys = new List<Tds_DataNtry>();
        private BindingList<Tds_DataNtry> mblWrkgNtrys = null;
        private Button btnImportCsvALL;
        private DataGridView dgvDdctees;
        private Button btnSaveALL;
        private DataGridViewTextBoxColumn dgvcD_Ddee_Cd;
        private DataGridViewTextBoxColumn dgvcD_De_Name;
        private DataGridViewTextBoxColumn dgvcD_Chln_SrlNo_Csv;
        private DataGridViewTextBoxColumn dgvcD_Cr_Pay_Date_Str;
        private DataGridViewTextBoxColumn dgvcD_Ddctn_Date_Str;
        private DataGridViewTextBoxColumn dgvcD_Cr_Pay_Amt;
        private DataGridViewTextBoxColumn dgvcD_Amt_Tds;
        private DataGridViewTextBoxColumn dgvcD_Amt_Surchrg;
        private DataGridViewTextBoxColumn dgvcD_Amt_ECss;
        private DataGridViewTextBoxColumn dgvcD_Tot_FnlTax_Ddctd;
        private DataGridViewTextBoxColumn dgvcD_Pc_TotTds;
        private DataGridViewComboBoxColumn dgvcD_Lowr_Dedn_Reason;
        private DataGridViewTextBoxColumn dgvcD_Tcs_TotPurchase;
        private DataGridViewTextBoxColumn dgvcD_Crtfct_No;
        private DataGridViewTextBoxColumn dgvcD_Crtfct_FrnshgDt_Str;
        private IContainer components = null;
        private Button btnImportSD;
        private DataGridViewTextBoxColumn dgvcSCtr;
        private DataGridViewTextBoxColumn dgvcSDdee_Cd;
        private DataGridViewTextBoxColumn dgvcSDe_Name;
        private DataGridViewTextBoxColumn dgvcSSal_Amt;
        private DataGridViewTextBoxColumn dgvcSSal_Perqst;
        private DataGridViewTextBoxColumn dgvcSSal_Profit;
        private DataGridViewTextBoxColumn dgvcSSal_10Allwc;
        private DataGridViewTextBoxColumn dgvcSSal_EAll;
        private DataGridViewTextBoxColumn dgvcSSal_PTx;
        private DataGridViewTextBoxColumn dgvcSIncm_Othrs;
        private DataGridViewButtonColumn dgvcSBtn_6A;
        private DataGridViewTextBoxColumn dgvcSAmt_TaxOnTI;
        private DataGridViewTextBoxColumn dgvcSAmt_Surchrg;
        private DataGridViewTextBoxColumn dgvcSAmt_ECss;
        private DataGridViewTextBoxColumn dgvcSAmt_ECssSH;
        private DataGridViewTextBoxColumn dgvcSAmt_Rlf89;
        private DataGridViewTextBoxColumn dgvcSAmt_Tds;
        private DataGridViewTextBoxColumn dgvcSAmt_TxPdEmplyr;

        /// <summary>
        /// The data managers come from the client interface. Both picker forms are built here once.
        /// InitializeComponent must run before CustomInitialize, because the latter adjusts
        /// controls that the former creates.
        /// </summary>
        public FrmTds_ChllnRaw(iClientInterface pClientInterface, int pFormNo, int pQrtrNo, int pChllnMode, int pDeMode)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            mTdsDataMngr = mClientInterface.Tds;
            mFormNo = pFormNo;
            mQrtrNo = pQrtrNo;
            mChllnMode = pChllnMode;
            mDeMode = pDeMode;
            mFrmBankList = new FrmTds_BankList(mClientInterface);
            mTdsRepoMngr = mClientInterface.TdsRepManager;
            // For 24Q the picker lists salary deductees (Sal); for every other form it lists Tds
            // deductees.
            mFrmFileNoList = new FrmTds_DdcteeList(pClientInterface, mFormNo == TdsFormNo.F24Q ? TdsDdctee_Of.Sal : TdsDdctee_Of.Tds, false);
            // This condition matches the one CustomInitialize uses to keep the salary tab. It lets
            // dgvSal get a data source before RetrieveData replaces it in BindChlln.
            if (mFormNo == TdsFormNo.F24Q && mQrtrNo == TdsQuarter.Q4)
            {
                mblWrkgSal = new BindingList<Tds_Sal_Mn>(mLstWrkgSal);
            }
            InitializeComponent();
            CustomInitialize();
        }

        /// <summary>
        /// Layout is suspended while columns are removed, headers renamed and combos filled, so the
        /// form lays out once at ResumeLayout.
        /// </summary>
        private void CustomInitialize()
        {
            SuspendLayout();
            mFormChlln = new tattva2.forms.FormBinding<Tds_Challan>(this);
            // With auto-generation off, only the columns built in InitializeComponent are shown,
            // even though the bound objects have more properties.
            dgvTdsChallan.AutoGenerateColumns = false;
            dgvcTds_Sectn.DropDownWidth = 300;
            dgvDdctees.AutoGenerateColumns = false;
            // mblWrkgNtrys is still null here, so the deductee grid stays empty until
            // RetrieveDataALL binds it when that tab is opened.
            dgvDdctees.DataSource = mblWrkgNtrys;
            dgvSal.AutoGenerateColumns = false;
            dgvSal.DataSource = mblWrkgSal;
            BrileNex.Apps0910.Library.Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(btnSaveALL, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(btnPrint, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(btnImportCsv, "Pick a File  (Excel *.csv) of CHALLAN Entries  . . .", false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(btnImportCsvALL, "Pick a File  (Excel *.csv) of DEDUCTEE Entries for ALL CHALLANS in a QUARTER  . . .", false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(btnImportSD, "Pick a File  (Excel *.csv) of SALARY Details for the 4th QUARTER  . . .", false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            BrileNex.Apps0910.Library.Utils_Gui.SetTabPgKlr(new TabPage[] { tpQ1, tpAllDdctee, tpSalary }, ConstantsGui.KlrScrn_DE, "");
            // Only one branch runs. A challan mode outside these five keeps the title set in
            // InitializeComponent and keeps every column.
            if (mChllnMode == TdsChllnMode.Raw26Q)
            {
                Text = "  TDS  Challan  Entries   (26Q - Raw Data)";
            }
            else if (mChllnMode == TdsChllnMode.Raw24Q)
            {
                Text = "  TDS  Challan  Entries  for Salary (24Q - Raw Data)";
                // The section column is dropped for 24Q. FilterBadDataBeforeSave and CccDgvChlln
                // set Tds_SectnCd from the deductor type instead.
                dgvTdsChallan.Columns.Remove(dgvcTds_Sectn);
                dgvcD_Ddee_Cd.HeaderText = "Employee Code";
                dgvcD_De_Name.HeaderText = "Employee  Name";
                dgvcD_Cr_Pay_Amt.HeaderText = "Taxable Amount";
                // The rate column is removed for 24Q. RefineData_ALL and IsValidDataALL also skip
                // the zero-rate check for that form.
                dgvDdctees.Columns.Remove(dgvcD_Pc_TotTds);
            }
            else if (mChllnMode == TdsChllnMode.Raw27EQ)
            {
                Text = "  TCS  Challan  Entries   (27EQ - Raw Data)";
                dgvcTds_Sectn.HeaderText = "Tcs\u00A0Sectn";
                dgvcD_Cr_Pay_Date_Str.HeaderText = "Paid/Dr. Date";
                dgvcD_Cr_Pay_Amt.HeaderText = "Amount Paid/Dr.";
                dgvcD_Amt_Tds.HeaderText = "Tcs";
                dgvcD_Tot_FnlTax_Ddctd.HeaderText = "Total\u00A0Tcs";
            }
            else if (mChllnMode == TdsChllnMode.Raw27Q)
            {
                Text = "  TDS  Challan  Entries   (27Q - Raw Data)";
            }
            else if (mChllnMode == TdsChllnMode.Adv27EQ)
            {
                Text = "  TCS  Challan  Entries   (27EQ - Advance  Payment)";
                dgvcTds_Sectn.HeaderText = "Tcs\u00A0Sectn";
            }
            // The salary page is removed unless the form is 24Q and the quarter is 4, so
            // sicTabControl can reach tpSalary only in that case.
            if (mFormNo != TdsFormNo.F24Q || mQrtrNo != TdsQuarter.Q4)
            {
                tabControl.Controls.Remove(tpSalary);
            }
            // The purchase-value column survives only in deductee mode Raw27EQ.
            if (mDeMode != TdsDeMode.Raw27EQ)
            {
                dgvDdctees.Columns.Remove(dgvcD_Tcs_TotPurchase);
            }
            // Appends the quarter number to the designer text "Quarter # ", giving "Quarter # 3"
            // for quarter 3.
            tpQ1.Text += mQrtrNo;
            // The section choices depend on the form number, so a section code not listed for this
            // form cannot be picked in the grid.
            ListControlItem.AssignListToDgvcCombo(dgvcTds_Sectn, BrileNex.eTds0910.Library.TdsUtils.MasterSectionsCmbAssign(mFormNo));
            ListControlItem.AssignListToDgvcCombo(dgvcBuk_Ntry, UtilsApp.YesNoList(false));
            // RefineData later forces imported Co_NonCo values into 1 or 2, so imported rows match
            // one of these choices.
            ListControlItem.AssignListToDgvcCombo(dgvcCo_NonCo, UtilsApp.StringPairs(TdsChllnType.sDesc, TdsChllnType.iValue, false));
            // This handler is attached here rather than in InitializeComponent. It turns on
            // upper-case typing in the deductee code column.
            dgvDdctees.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvDdctees_EditingControlShowing);
            ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the code list from scratch, so codes removed from the master no longer count as
        /// known.
        /// </summary>
        private void StoreBankCds(Tds_MstBank[] pBanks)
        {
            mLstMstBnkCds.Clear();
            foreach (Tds_MstBank bnk in pBanks)
            {
                mLstMstBnkCds.Add(bnk.Bnk_BSR_Cd);
            }
        }

        /// <summary>
        /// First asks for the data status of this form and quarter. A value of MaxRawRtCtr above 1
        /// means revised entries exist, and the user must choose between continuing and aborting.
        /// When continuing, it clears and reloads the challans, deductees to delete, banks and
        /// salary rows, then rebinds the grids. It never throws: failures are shown and mark the
        /// form for closing.
        /// </summary>
        private void RetrieveData()
        {
            try
            {
                Tds_DataStatusInfo aInfo = new Tds_DataStatusInfo();
                aInfo.Chln_Qrtr = mQrtrNo;
                aInfo.FormNo = mFormNo;
                Tds_DataStatusInfo result = mTdsDataMngr.TdsDataStatus(aInfo);
                // Example: MaxRawRtCtr 2 shows the prompt; 0 or 1 skips it and loads directly.
                if (result.MaxRawRtCtr > 1)
                {
                    string mesg = "REVISION in progress, REVISED Entries Found   ! ! !"
                        + Environment.NewLine
                        + Environment.NewLine
                        + "Choose <YES> to Continue working with existing RAW Entries . . ."
                        + Environment.NewLine
                        + "          ( Earlier .Txt  &  Fvu  will be treated as Invalid )"
                        + Environment.NewLine + Environment.NewLine
                        + "                           OR"
                        + Environment.NewLine + Environment.NewLine
                        + "Choose <NO> to Abort this Job  ?";
                    DialogResult dr = MessageBox.Show(mesg, "REVISED Return Enties Found  !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Choosing No only sets the close flag. The loading block below is then
                    // skipped, and the caller closes the form.
                    mCloseThisForm = dr == DialogResult.No;
                    if (!mCloseThisForm)
                    {
                        mDeleteRvsdEntry = true;
                    }
                }
                if (!mCloseThisForm)
                {
                    // Both lists are cleared before AddRange. RetrieveData runs again after each
                    // save and each tab switch, and without the clear rows would pile up.
                    mLstChllnItemsQ1.Clear();
                    mLstWrkgSal.Clear();
                    Tds_ChllnDeInfo argInfo = new Tds_ChllnDeInfo();
                    argInfo.CustId = mDataMngr.CurrentClient.Cust_Id;
                    argInfo.FormNo = mFormNo;
                    argInfo.Chln_Qrtr = mQrtrNo;
                    argInfo.Chln_Module = mChllnMode;
                    argInfo.De_Module = mDeMode;
                    // Ddctee_Of is set only for 24Q; other forms keep whatever default
                    // Tds_ChllnDeInfo has.
                    if (mFormNo == TdsFormNo.F24Q)
                    {
                        argInfo.Ddctee_Of = TdsDdctee_Of.Sal;
                    }
                    argInfo = mTdsDataMngr.TdsChllnsDeRetrieve(argInfo);
                    // A null MstDedctr is the only signal the shown code uses for missing masters.
                    // The rest of the result is then ignored.
                    if (argInfo.MstDedctr != null)
                    {
                        mMstDedctr = argInfo.MstDedctr;
                        // Example: a returned LastChllnCtr of 7 is stored as 8 and reaches the
                        // data manager through SetCustId_Ctr on the next save.
                        mLastChllnCtr = argInfo.LastChllnCtr + 1;
                        mLastDeCtr = argInfo.LastDeCtr + 1;
                        mLstChllnItemsQ1.AddRange(argInfo.TdsChlns_Qrtr);
                        mTdsNrty2Delete = argInfo.TdsNtrys2Delete;
                        mRtrvdBnks = argInfo.TdsBanks;
                        StoreBankCds(argInfo.TdsBanks);
                        mLstWrkgSal.AddRange(argInfo.TdsSalNtrys);
                        BindChlln();
                        // The flag is reset after binding so that loaded data does not count as an
                        // edit. The ControlsChanged setter never disables buttons, so btnSave is
                        // switched off explicitly.
                        ControlsChanged = false;
                        btnSave.Enabled = false;
                    }
                    else
                    {
                        MessageBox.Show("DEDUCTOR & DEDUCTEE Masters are Empty  !!\n\nFillup both the MASTERs & come Back  . . .", "Empty DEDUCTOR / DEDUCTEE Masters  ? ? ?", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        mCloseThisForm = true;
                    }
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                mCloseThisForm = true;
            }
        }

        /// <summary>
        /// Wraps the freshly filled lists in new BindingLists and rebinds both grids. KeepDgvNewRow
        /// is applied to each. The change handler is hooked only after binding, so loading does not
        /// mark the form dirty.
        /// </summary>
        private void BindChlln()
        {
            mblChllnItemsQ1 = new BindingList<Tds_Challan>(mLstChllnItemsQ1);
            dgvTdsChallan.DataSource = mblChllnItemsQ1;
            Utils_Gui.KeepDgvNewRow(dgvTdsChallan, mblChllnItemsQ1);
            mblWrkgSal = new BindingList<Tds_Sal_Mn>(mLstWrkgSal);
            dgvSal.DataSource = mblWrkgSal;
            Utils_Gui.KeepDgvNewRow(dgvSal, mblWrkgSal);
            ControlsChanged = false;
            dgvTdsChallan.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
            dgvSal.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
        }

        /// <summary>
        /// Loads every challan and deductee entry of the quarter for the all-deductee tab, together
        /// with the deductee master. The challan list is reloaded too, because import and
        /// validation match entries to challans by serial number.
        /// </summary>
        private void RetrieveDataALL()
        {
            try
            {
                // Removing the handler first keeps one subscription when the tab is opened again.
                // Removing an equal delegate works even when none is attached.
                dgvDdctees.CellValueChanged -= new DataGridViewCellEventHandler(ControlsChangedHandler);
                mLstChllnItemsQ1.Clear();
                mWrkgNtrys.Clear();
                Tds_AllDdcteeInfo anInfo = new Tds_AllDdcteeInfo();
                anInfo.CustId = mDataMngr.CurrentClient.Cust_Id;
                anInfo.Chln_Module = mChllnMode;
                anInfo.QuarterNo = mQrtrNo;
                anInfo.DE_Module = mDeMode;
                // This matches the picker choice in the constructor: Sal for 24Q, Tds otherwise.
                anInfo.Ddctee_Of = mFormNo == TdsFormNo.F24Q ? TdsDdctee_Of.Sal : TdsDdctee_Of.Tds;
                Tds_AllDdcteeInfo result = mTdsDataMngr.TdsAllDataRetrieve(anInfo);
                if (result.MstDedctr != null)
                {
                    mLstChllnItemsQ1.AddRange(result.TdsChlns);
                    mWrkgNtrys.AddRange(result.TdsNtrys);
                    // The counter is kept as returned, not plus one. DoSaveALL adds 1; for
                    // example, 40 here is saved as 41.
                    mLastDeCtr = result.LastDe_Ctr;
                    // Fills the code and PAN lookups that GetDdctee, RefineData_ALL and
                    // IsValidDataALL read.
                    StoreDedcteeCds(result.Mst_Ddctees);
                    mblWrkgNtrys = new BindingList<Tds_DataNtry>(mWrkgNtrys);
                    dgvDdctees.DataSource = mblWrkgNtrys;
                    Utils_Gui.KeepDgvNewRow(dgvDdctees, mblWrkgNtrys);
                    dgvDdctees.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
                }
                else
                {
                    MessageBox.Show("DEDUCTOR Master is Empty  !!\n\nFillup DEDUCTOR MASTER & come Back  . . .", "Empty DEDUCTOR Master !!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    mCloseThisForm = true;
                }
                // This runs on both branches, so after a load, or after the empty-master message,
                // nothing counts as changed and the tab's save button is off.
                ControlsChanged = false;
                btnSaveALL.Enabled = false;
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                mCloseThisForm = true;
            }
        }

        /// <summary>
        /// Rewraps mWrkgNtrys and hooks the change handler. Unlike RetrieveDataALL, it does not
        /// remove an earlier subscription first.
        /// </summary>
        private void BindChllnALL()
        {
            mblWrkgNtrys = new BindingList<Tds_DataNtry>(mWrkgNtrys);
            dgvDdctees.DataSource = mblWrkgNtrys;
            ControlsChanged = false;
            dgvDdctees.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
        }

        /// <summary>
        /// Loading waits for the Shown event so that the revision and empty-master prompts come up
        /// after the window is on screen, and Close can end it there.
        /// </summary>
        private void ShownFrmEtdsChlln(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm)
            {
                Close();
            }
            ControlsChanged = false;
        }

        /// <summary>
        /// Setting true enables both save buttons. Setting false only clears the flag, so callers
        /// disable the buttons themselves.
        /// </summary>
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set
            {
                mControlsChanged = value;
                if (value)
                {
                    btnSave.Enabled = true;
                    btnSaveALL.Enabled = true;
                }
            }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }

        /// <summary>
        /// Runs before a challan cell commits. Setting e.Cancel keeps the user in the cell. Only
        /// the challan date and deposit date columns are checked. Text that UtilsDate cannot parse
        /// comes back as DateBad and passes, and any exception is swallowed, which also lets the
        /// value through.
        /// </summary>
        private void CllVldtgDgv(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string str = Convert.ToString(e.FormattedValue);
            DataGridViewRow dgvr = dgvTdsChallan.Rows[e.RowIndex];
            DataGridViewColumn dgvc = dgvTdsChallan.Columns[e.ColumnIndex];
            if ((dgvr != null) && (dgvr.DataBoundItem != null))
            {
                Tds_Challan dato = (Tds_Challan)dgvr.DataBoundItem;
                bool okData = true;
                string msg = string.Empty;
                if (dgvc == dgvcChln_Dt_Str)
                {
                    try
                    {
                        DateTime date = UtilsDate.StringToDate(str);
                        // This cutoff is one day later than the one in CheckChllnDate, and the
                        // test here is strict, so both checks reject exactly the same days.
                        DateTime range = new DateTime(2009, 4, 1);
                        if (date != UtilsDate.DateBad && date < range)
                        {
                            msg = "Wrong Challan Date !!\n\nShould be After " + range.ToString("dd/MM/yyyy") + "  . . .";
                            okData = false;
                        }
                        if (!okData)
                        {
                            MessageBox.Show(msg, Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                    }
                    catch { }
                }
                else if (dgvc == dgvcTaxPd_toCG_Dt_Str)
                {
                    e.Cancel = !CheckChllnDate(e);
                }
            }
        }

        /// <summary>
        /// Returns false, after telling the user, when the deposit date parses to a day on or
        /// before the fixed cutoff. Unparsed text and exceptions leave the result true.
        /// </summary>
        private bool CheckChllnDate(DataGridViewCellValidatingEventArgs e)
        {
            bool okData = true;
            try
            {
                DateTime date = UtilsDate.StringToDate((string)e.FormattedValue);
                DateTime range = new DateTime(2009, 3, 31);
                if (date != UtilsDate.DateBad && date <= range)
                {
                    MessageBox.Show("DEPOSIT DATE is not in Range !!\n\nShould be After " + range.ToString("dd/MM/yyyy") + " . . .", Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    okData = false;
                }
            }
            catch { }
            return okData;
        }

        /// <summary>
        /// Only the Cr/Pay date column of the deductee grid is validated while typing. All other
        /// checks wait for IsValidDataALL at save.
        /// </summary>
        private void CllVldtg_DgvALL(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string str = Convert.ToString(e.FormattedValue);
            DataGridView dgv = (DataGridView)sender;
            DataGridViewRow dgvr = dgv.Rows[e.RowIndex];
            DataGridViewColumn dgvc = dgv.Columns[e.ColumnIndex];
            if ((dgvr != null) && (dgvr.DataBoundItem != null))
            {
                if (dgvc == dgvcD_Cr_Pay_Date_Str)
                {
                    e.Cancel = !CheckCrPayDate(e);
                }
            }
        }

        /// <summary>
        /// The range is the selected quarter from eUtils, inclusive at both ends. A date equal to
        /// rngTo passes; one day after it is rejected and the edit is cancelled.
        /// </summary>
        private bool CheckCrPayDate(DataGridViewCellValidatingEventArgs e)
        {
            bool okData = true;
            try
            {
                DateTime rngFrom = eUtils.SetQrtrFrom(mQrtrNo);
                DateTime rngTo = eUtils.SetQrtrTo(mQrtrNo);
                DateTime date = UtilsDate.StringToDate((string)e.FormattedValue);
                if (date != UtilsDate.DateBad && !(date >= rngFrom && date <= rngTo))
                {
                    MessageBox.Show("\nBILL / PAYMENT DATE is not in Range  !!\n\nAs per Selected QUARTER, DATE should be between  [ " + rngFrom.ToString("dd/MM/yyyy")
                        + " - " + rngTo.ToString("dd/MM/yyyy") + " ]", Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    okData = false;
                }
            }
            catch { }
            return okData;
        }

        /// <summary>
        /// Shared by all three grids, so conversion errors are reported the same way everywhere.
        /// </summary>
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        /// <summary>
        /// Rows with no bound object, such as the empty new row, are deleted without a prompt.
        /// Confirmed deletes mark the form changed; a No answer cancels the delete.
        /// </summary>
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            bool okData = false;
            DataGridViewRow dgvr = e.Row;
            if ((dgvr != null) && (dgvr.DataBoundItem != null))
            {
                Tds_Challan dato = (Tds_Challan)e.Row.DataBoundItem;
                DialogResult dr = MessageBox.Show("By Deleting this CHALLAN Entry, All DEDUCTEES for this Challan \nwill also be DELETED.\n\nContinue with DELETION  ? ? ?", 
                    " DELETE CHALLAN along with DEDUCTEES ???", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (dr.Equals(DialogResult.Yes))
                {
                    okData = true;
                }
                else
                {
                    e.Cancel = true;
                }
                if (okData)
                {
                    ControlsChanged = true;
                }
            }
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// Validation runs first; nothing is sent when it fails. The filters then remove blank
        /// challan and salary rows from the bound lists themselves, so those rows also vanish from
        /// the grids. After the data manager saves, revised Fvu data is dropped when needed, and
        /// RetrieveData reloads everything, repeating its status check. The return value lets
        /// FrmClosing cancel closing when the save fails.
        /// </summary>
        private bool DoSave()
        {
            bool okData = false;
            if (IsValidData())
            {
                try
                {
                    Tds_ChllnDeInfo args = new Tds_ChllnDeInfo();
                    args.CustId = mDataMngr.CurrentClient.Cust_Id;
                    args.FormNo = mFormNo;
                    args.Chln_Qrtr = mQrtrNo;
                    args.Chln_Module = mChllnMode;
                    args.De_Module = mDeMode;
                    args.DeleteRvsdEntry = mDeleteRvsdEntry;
                    args.TdsChlns_Qrtr = FilterBadDataBeforeSave(mLstChllnItemsQ1);
                    args.TdsSalNtrys = FilterBadDataBeforeSave_Sal(mLstWrkgSal);
                    // The customer id is passed again here, together with the counters prepared by
                    // RetrieveData.
                    args.SetCustId_Ctr(mClientInterface.ITax.CurrentClient.Cust_Id, mChllnMode, mQrtrNo, mLastChllnCtr, mLastDeCtr, mDeMode);
                    args.TdsNtrys2Delete = mTdsNrty2Delete;
                    mTdsDataMngr.TdsChllnsDeSave(args);
                    // Runs only after TdsChllnsDeSave returned without throwing. A failed save
                    // skips it, because the exception jumps to the catch.
                    if (mDeleteRvsdEntry)
                    {
                        Tds_FvuInfo argf = new Tds_FvuInfo();
                        argf.CustId = mDataMngr.CurrentClient.Cust_Id;
                        argf.FormNo = mFormNo;
                        argf.QuarterNo = mQrtrNo;
                        mTdsDataMngr.TdsFvuDelete(argf);
                    }
                    string cltCd = mClientInterface.ITax.CurrentClient.Cust_Cd;
                    MessageBox.Show("TDS CHALLAN Module for DEDUCTOR  '" + cltCd + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RetrieveData();
                    ControlsChanged = false;
                    btnSave.Enabled = false;
                    okData = true;
                }
                catch (Exception ex)
                {
                    okData = false;
                    mClientInterface.DisplayException(ex);
                }
            }
            return okData;
        }

        /// <summary>
        /// For 24Q every row first gets its section from the deductor type. A row is dropped only
        /// when it has no deposit date and its total deposited is zero or less. A row with a date
        /// but a zero total is kept, and so is a row with an amount but no date. Removal happens in
        /// a second loop because changing a List inside its own foreach throws.
        /// </summary>
        private Tds_Challan[] FilterBadDataBeforeSave(List<Tds_Challan> pList)
        {
            List<Tds_Challan> lstBad = new List<Tds_Challan>();
            Tds_Challan chln;
            foreach (Tds_Challan oChln in pList)
            {
                chln = oChln;
                if (mChllnMode == TdsChllnMode.Raw24Q)
                {
                    chln.Tds_SectnCd = DdctrType.GetSectn24Q(mMstDedctr.Ddctr_Type);
                }
                if (!UtilsDate.HasDate(chln.TaxPd_toCG_Dt) && chln.Tot_TaxDepostd <= 0)
                {
                    lstBad.Add(chln);
                }
                UtilsGeneral.Logger.Debug("srl:" + chln.Chln_SrlNo + ", ddcte sz:" + chln.Ddctees.Length);
            }
            foreach (Tds_Challan oChln in lstBad)
            {
                chln = oChln;
                pList.Remove(chln);
            }
            // Rows were removed from the underlying List directly, so the grid has to be told to
            // refresh.
            mblChllnItemsQ1.ResetBindings();
            return pList.ToArray();
        }

        /// <summary>
        /// Sends only the challan in the current row to the report manager. The new row, or no
        /// selection, prints nothing.
        /// </summary>
        private void ClickBtnPrint(object sender, EventArgs e)
        {
            if (dgvTdsChallan.CurrentRow != null)
            {
                Tds_Challan aChln = (Tds_Challan)dgvTdsChallan.CurrentRow.DataBoundItem;
                if (aChln != null)
                {
                    mTdsRepoMngr.TdsChallan(aChln);
                }
            }
        }

        /// <summary>
        /// Asks only when something changed. Yes saves the data of the visible tab; if that save
        /// fails, closing is cancelled so the user can correct the data.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult dr = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr.Equals(DialogResult.Yes))
                {
                    if (tabControl.SelectedTab == tpAllDdctee)
                    {
                        e.Cancel = !DoSaveALL();
                    }
                    else
                    {
                        e.Cancel = !DoSave();
                    }
                }
                else
                {
                    Dispose(true);
                }
            }
        }

        /// <summary>
        /// Runs after a challan cell commits, but acts only on the BSR code column. A code that is
        /// not in the master and has a valid format leads to a choice: Yes opens a quick bank add,
        /// and No opens the bank list. Known codes, and codes with an invalid format, go straight
        /// to the bank list. The chosen bank fills code, bank name and branch. Cancelling the list
        /// clears all three.
        /// </summary>
        private void dgv_CVC(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            int rwInd = e.RowIndex;
            int clInd = e.ColumnIndex;
            // Header cells report index -1, and the index is checked against the row count, so
            // clicks outside the data rows are ignored.
            if ((rwInd >= 0 && clInd >= 0) && (rwInd < dgv.Rows.Count))
            {
                DataGridViewRow dgvr = dgv.Rows[rwInd];
                Tds_Challan dato = (Tds_Challan)dgvr.DataBoundItem;
                DataGridViewColumn dgvc = dgvTdsChallan.Columns[e.ColumnIndex];
                // An empty code skips the lookup, so clearing the cell leaves the bank name and
                // branch as they were.
                if (dgvc == dgvcBnk_BSR_Cd && UtilsString.HasContent(dato.Bnk_BSR_Cd))
                {
                    bool openBankData = false;
                    if (!mLstMstBnkCds.Contains(dato.Bnk_BSR_Cd) && UtilsValidation.IsBsrCdValid(dato.Bnk_BSR_Cd))
                    {
                        DialogResult dr = MessageBox.Show(
                            "BSR Code Not Found in Master !!!\n\nClick <YES> for NEW Addition, <NO> for Master HELP"
                            , "New BSR Code  ??", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        openBankData = dr == DialogResult.Yes;
                    }
                    // else -> Bank Msr Form showing
                    if (openBankData)
                    {
                        Tds_MstBank bnk = NewBank(dato.Bnk_BSR_Cd);
                        dato.Bnk_BSR_Cd = bnk.Bnk_BSR_Cd;
                        dato.Rcvg_Bank = bnk.Bnk_Name;
                        dato.Rcvg_Branch = bnk.Bnk_Branch;
                    }
                    else
                    {
                        mFrmBankList.ShowDialog(dato.Bnk_BSR_Cd);
                        if (mFrmBankList.SelectedBank != null)
                        {
                            dato.Bnk_BSR_Cd = mFrmBankList.SelectedBank.Bnk_BSR_Cd;
                            dato.Rcvg_Bank = mFrmBankList.SelectedBank.Bnk_Name;
                            dato.Rcvg_Branch = mFrmBankList.SelectedBank.Bnk_Branch;
                        }
                        else
                        {
                            dato.Bnk_BSR_Cd = string.Empty;
                            dato.Rcvg_Bank = string.Empty;
                            dato.Rcvg_Branch = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a saved quick add, the bank master is reloaded, the code list is refreshed and the
        /// new code is looked up again. The bank list form is also rebuilt so it shows the new
        /// bank. If the form was not saved, or the code is not found, a new empty Tds_MstBank is
        /// returned, and its values overwrite the row.
        /// </summary>
        private Tds_MstBank NewBank(string pBsrCd)
        {
            Tds_MstBank bnkUsrSlctd = new Tds_MstBank();
            FrmTds_MstBnkQuick frmNew = new FrmTds_MstBnkQuick(mClientInterface, pBsrCd);
            frmNew.ShowDialog();
            if (frmNew.SavedAndClosed)
            {
                Tds_MstBankInfo oinfo = new Tds_MstBankInfo();
                oinfo = mTdsDataMngr.TdsMstBankRetrieve(oinfo);
                mRtrvdBnks = oinfo.MstBnk_Data;
                StoreBankCds(mRtrvdBnks);
                foreach (Tds_MstBank bnkTst in mRtrvdBnks)
                {
                    if (bnkTst.Bnk_BSR_Cd.Equals(pBsrCd))
                    {
                        bnkUsrSlctd = bnkTst;
                        break;
                    }
                }
                // reload form fro further
                mFrmBankList = new FrmTds_BankList(mClientInterface);
            }
            return bnkUsrSlctd;
        }

        /// <summary>
        /// Ctrl+Alt+R copies the current challan with its counter and every amount set to zero, so
        /// only the bank and date details are carried over. The copy is added only when its Quartr
        /// equals TdsQuarter.Q1; otherwise the key press changes nothing.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Handled)
            {
                if (e.Alt && e.Control && e.KeyCode == Keys.R)
                {
                    DataGridView dgv = (DataGridView)sender;
                    DataGridViewRow dgvr = dgv.CurrentRow;
                    if (dgvr != null)
                    {
                        Tds_Challan dato = (Tds_Challan)dgvr.DataBoundItem;

                        if (dato != null)
                        {
                            Tds_Challan datc = (Tds_Challan)dato.Clone();

                            datc.Ctr = 0;
                            datc.Amt_Tax = 0;
                            datc.Amt_Surchrg = 0;
                            datc.Amt_ECss = 0;
                            datc.Amt_ECssSH = 0;
                            datc.Amt_Int = 0;
                            datc.Amt_Penalty = 0;
                            datc.Amt_Others = 0;
                            if (datc.Quartr == TdsQuarter.Q1)
                            {
                                mblChllnItemsQ1.Add(datc);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the chosen CSV into challans and shows how many were found. It then normalises the
        /// rows and appends them to the quarter list only while the challan tab is selected.
        /// RefineData keeps every row, so the rejection message appears only for a file with no
        /// rows.
        /// </summary>
        private void ClickBtnImport(object sender, EventArgs e)
        {
            if (DialogResult.OK == ofdCsvImport.ShowDialog())
            {
                FileStream strm = null;
                try
                {
                    // FileShare.ReadWrite lets the file open even while another program holds it
                    // open for writing.
                    strm = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    csv.CsvSerializer<Tds_Challan> oCsvS = new csv.CsvSerializer<Tds_Challan>();
                    Tds_Challan[] ardatoCsv = oCsvS.DeSerialize(strm);
                    int totRows = ardatoCsv.Length;
                    MessageBox.Show("FOUND Entries : " + totRows, "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Tds_Challan[] refinedData = RefineData(ardatoCsv);
                    if (refinedData.Length > 0)
                    {
                        // The form is marked changed before the rows are added, which enables
                        // Save.
                        ControlsChangedHandler(sender, e);
                        if (tabControl.SelectedTab == tpQ1)
                        {
                            mLstChllnItemsQ1.AddRange(refinedData);
                            mblChllnItemsQ1.ResetBindings();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Recheck ALL .csv File Entries . . .  [Entries Rejected # " + totRows + "]", "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    mClientInterface.DisplayException(ex);
                }
                finally
                {
                    if (strm != null)
                    {
                        try { strm.Close(); }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Buk_Ntry becomes 1 unless it is 2, and Co_NonCo becomes 2 unless it is 1; for example, 0
        /// becomes 1 and 3 becomes 2. A section code not found in the master for this form number
        /// is blanked, and CheckQrtr later reports the blank for forms other than 24Q. No row is
        /// dropped.
        /// </summary>
        private Tds_Challan[] RefineData(Tds_Challan[] pImportedRows)
        {
            List<Tds_Challan> lstPass = new List<Tds_Challan>();
            Tds_Challan dato;
            foreach (Tds_Challan oDato in pImportedRows)
            {
                dato = oDato;
                if (dato.Buk_Ntry != 2)
                {
                    dato.Buk_Ntry = 1;
                }
                if (dato.Co_NonCo != 1)
                {
                    dato.Co_NonCo = 2;
                }
                Tds_MstSectn mstSec = new Tds_MstSectn().GetBySectnCdFormNo(dato.Tds_SectnCd, mFormNo);
                if (mstSec == null)
                {
                    dato.Tds_SectnCd = "";
                }
                lstPass.Add(dato);
            }
            return lstPass.ToArray();
        }

        private bool IsValidData()
        {
            bool okData = CheckQrtr(mQrtrNo, mLstChllnItemsQ1);
            return okData;
        }

        /// <summary>
        /// Gathers every error into one message instead of stopping at the first. For each challan
        /// it checks that the section is filled (except for 24Q) and that the BSR code exists in
        /// the bank master; a found bank also fills in the bank name and branch. Deductee totals
        /// per challan are checked next. For 24Q quarter 4, salary rows without an employee code
        /// are reported as well.
        /// </summary>
        private bool CheckQrtr(int pQrtr, List<Tds_Challan> pImportedRows)
        {
            bool okData = true;
            StringBuilder sbMsg = new StringBuilder("Validation Errors : Quarter [#" + pQrtr + "]\n\n");
            Dictionary<string, Tds_MstBank> dicBanks = new Dictionary<string, Tds_MstBank>();
            foreach (Tds_MstBank bnk in mRtrvdBnks)
            {
                // Indexer assignment means that when two master banks share a BSR code, the later
                // one wins.
                dicBanks[bnk.Bnk_BSR_Cd] = bnk;
            }
            Tds_MstBank bnkOnApp;
            foreach (Tds_Challan dato in pImportedRows)
            {
                if (mFormNo != TdsFormNo.F24Q)
                {
                    if (dato.Tds_SectnCd.Equals(""))
                    {
                        sbMsg.Append("Empty TDS SECTION Found for Deposit Date  [" + dato.TaxPd_toCG_Dt_Str + "]" + "\n");
                        okData = false;
                    }
                }
                bnkOnApp = null;
                if (dicBanks.TryGetValue(dato.Bnk_BSR_Cd, out bnkOnApp))
                {
                    dato.Rcvg_Bank = bnkOnApp.Bnk_Name;
                    dato.Rcvg_Branch = bnkOnApp.Bnk_Branch;
                }
                else
                {
                    sbMsg.Append("BSR CODE NOT FOUND in Bank Master with Code [" + dato.Bnk_BSR_Cd + "] in Q" + mQrtrNo + "  !!!\n");
                    okData = false;
                }
            }
            // An empty result means every challan covers its deductees. Any text adds the excess
            // details and fails validation.
            StringBuilder sbMsg1 = ChlnDdctee_TotalOk();
            if (sbMsg1.ToString() != string.Empty)
            {
                sbMsg.Append(sbMsg1.ToString());
                okData = false;
            }
            if (mFormNo == TdsFormNo.F24Q && mQrtrNo == TdsQuarter.Q4)
            {
                foreach (Tds_Sal_Mn wrkg in mLstWrkgSal)
                {
                    if (!UtilsString.HasContent(wrkg.Ddee_Cd))
                    {
                        sbMsg.Append("Salary Details : BLANK Employee CODE FOUND in Entries  [Salary=" + wrkg.Sal_Amt + "]"+"  !!!\n");
                        okData = false;
                    }
                }
            }
            if (!okData)
            {
                sbMsg.Append("\n\nPlease CORRECT the ERRORS & come back . . .");
                MessageBox.Show(sbMsg.ToString(), "Data Entry Errors !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return okData;
        }

        /// <summary>
        /// Handles the Feed button of a challan row. For 24Q the section is set first from the
        /// deductor type: "92A" for types 1 and 2, "92B" otherwise. The deductees are copied into a
        /// list for the child form to edit. Afterwards they are sorted and written back as the
        /// challan's array.
        /// </summary>
        private void CccDgvChlln(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = dgvTdsChallan;
            if (Utils_Gui.IsValidDgvColumnIndex(dgv, e.ColumnIndex))
            {
                DataGridViewColumn dgvc = dgv.Columns[e.ColumnIndex];
                if (Utils_Gui.IsValidDgvRowIndex(dgv, e.RowIndex))
                {
                    DataGridViewRow dgvr = dgv.Rows[e.RowIndex];
                    if (dgvr != null && dgvr.DataBoundItem != null)
                    {
                        Tds_Challan dato = (Tds_Challan)dgvr.DataBoundItem;
                        if (dgvc == dgvcBtnDdctees)
                        {
                            if (mChllnMode == TdsChllnMode.Raw24Q)
                            {
                                dato.Tds_SectnCd = (mMstDedctr.Ddctr_Type == 1 || mMstDedctr.Ddctr_Type == 2) ? "92A" : "92B";
                            }
                            List<Tds_DataNtry> datcDdctees = new List<Tds_DataNtry>(dato.Ddctees);
                            FrmTds_ChllnDdctees frmDdctees = new FrmTds_ChllnDdctees(mClientInterface, dato, datcDdctees, mDeMode, mQrtrNo, mFormNo);                            
                            frmDdctees.ShowDialog();
                            // OR keeps an earlier change, so closing the child form without edits
                            // does not clear a pending save.
                            ControlsChanged = frmDdctees.mControlsChanged || ControlsChanged;
                            // Example: entries dated the 10th (id 2), the 3rd (id 7) and the 3rd
                            // (id 4) end up ordered 3rd/4, 3rd/7, 10th/2.
                            datcDdctees.Sort(SortByDate);
                            dato.Ddctees = datcDdctees.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Orders by Cr_Pay_Date, then by Ddee_Id when the dates are equal.
        /// </summary>
        private int SortByDate(Tds_DataNtry lOne, Tds_DataNtry lTwo)
        {
            int res = lOne.Cr_Pay_Date.CompareTo(lTwo.Cr_Pay_Date);
            if (res == 0)
            {
                res = lOne.Ddee_Id.CompareTo(lTwo.Ddee_Id);
            }
            return res;
        }

        /// <summary>
        /// Detaching the data source while rows are removed keeps the grid from reading a list that
        /// is changing. The same BindingList object is attached again afterwards. A row is dropped
        /// only when both TotSalAftr10Allwc and Incm_Othrs are zero; one non-zero value keeps it.
        /// </summary>
        private Tds_Sal_Mn[] FilterBadDataBeforeSave_Sal(List<Tds_Sal_Mn> pList)
        {
            object dsSrc = dgvSal.DataSource;
            dgvSal.DataSource = null;
            List<Tds_Sal_Mn> lstBad = new List<Tds_Sal_Mn>();
            Tds_Sal_Mn sal;
            foreach (Tds_Sal_Mn oSal in pList)
            {
                sal = oSal;
                if (sal.TotSalAftr10Allwc == 0 && sal.Incm_Othrs == 0)
                {
                    lstBad.Add(sal);
                }
            }
            foreach (Tds_Sal_Mn oSal in lstBad)
            {
                sal = oSal;
                pList.Remove(sal);
            }
            dgvSal.DataSource = dsSrc;
            return pList.ToArray();
        }

        /// <summary>
        /// Handles the 6A Feed button. The row's Individual_6A entries are copied into a list for
        /// the child form, which is given ControlsChangedHandler so its edits mark this form
        /// changed. Afterwards entries with a zero amount are removed and the rest are written
        /// back.
        /// </summary>
        private void dgvSal_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Utils_Gui.IsValidDgvColumnIndex(dgvSal, e.ColumnIndex))
            {
                DataGridViewColumn dgvc = dgvSal.Columns[e.ColumnIndex];
                if (Utils_Gui.IsValidDgvRowIndex(dgvSal, e.RowIndex))
                {
                    DataGridViewRow dgvr = dgvSal.Rows[e.RowIndex];
                    if (dgvr != null && dgvr.DataBoundItem != null)
                    {
                        Tds_Sal_Mn dato = (Tds_Sal_Mn)dgvr.DataBoundItem;
                        if (dgvc == dgvcSBtn_6A)
                        {
                            List<Tds_Sal_Othr> lstWrkg = new List<Tds_Sal_Othr>(dato.Individual_6A);
                            BindingList<Tds_Sal_Othr> blst = new BindingList<Tds_Sal_Othr>(lstWrkg);
                            FrmTds_Sal_6A frmSal_6A = new FrmTds_Sal_6A(dato, blst, new EventHandler(ControlsChangedHandler));
                            frmSal_6A.ShowDialog();
                            dato.Individual_6A = FilterBadDataBeforeSaveOthr(lstWrkg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: amounts 5000, 0 and 1500 leave two entries. Removal is done in a separate loop,
        /// for the same reason as in FilterBadDataBeforeSave.
        /// </summary>
        private Tds_Sal_Othr[] FilterBadDataBeforeSaveOthr(List<Tds_Sal_Othr> pList)
        {
            List<Tds_Sal_Othr> lstBad = new List<Tds_Sal_Othr>();
            Tds_Sal_Othr othr;
            foreach (Tds_Sal_Othr oOthr in pList)
            {
                othr = oOthr;
                if (othr.O_Amt == 0)
                {
                    lstBad.Add(othr);
                }
            }
            foreach (Tds_Sal_Othr oOthr in lstBad)
            {
                othr = oOthr;
                pList.Remove(othr);
            }
            return pList.ToArray();
        }

        /// <summary>
        /// An edit to an employee code goes through GetDdctee. The id, code and name are then
        /// overwritten with the picked entry. When nothing is picked, the empty entry blanks them.
        /// </summary>
        private void dgvSal_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int rwInd = e.RowIndex;
            int clInd = e.ColumnIndex;
            if ((rwInd >= 0 && clInd >= 0) && (rwInd < dgvSal.Rows.Count))
            {
                DataGridViewRow dgvr = dgvSal.Rows[rwInd];
                Tds_Sal_Mn dato = (Tds_Sal_Mn)dgvr.DataBoundItem;
                DataGridViewColumn dgvc = dgvSal.Columns[e.ColumnIndex];
                if (dgvc == dgvcSDdee_Cd)
                {
                    Tds_MstDdctee ddctee = GetDdctee(dato.Ddee_Cd);
                    dato.Ddee_Id = ddctee.Ddee_Id;
                    dato.Ddee_Cd = ddctee.Ddee_Cd;
                    dato.De_Name = ddctee.De_Name;
                }
            }
        }

        /// <summary>
        /// A non-empty code missing from mDicMstDdcteeCds brings up a choice between a quick add
        /// and the list. Known codes and empty codes open the list directly, filtered by the
        /// upper-cased code (null counts as empty). That dictionary is filled only through
        /// RetrieveDataALL or RetrieveMstDdctee. Until one of them has run, every non-empty code
        /// takes the prompt path.
        /// </summary>
        private Tds_MstDdctee GetDdctee(string pDdcteeCd)
        {
            Tds_MstDdctee selctdPrty = new Tds_MstDdctee();
            bool shwFrmDdctee = false;
            if (UtilsString.HasContent(pDdcteeCd) && !mDicMstDdcteeCds.ContainsKey(pDdcteeCd))
            {
                DialogResult dr = MessageBox.Show(
                    "EMPLOYEE Code Not Found in Master !!!\n\nClick <YES> for NEW Addition, <NO> for Master HELP"
                    , "New DEDUCTEE  ??", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                shwFrmDdctee = dr == DialogResult.Yes;
            }
            // else -> Party Master Form showing
            if (shwFrmDdctee)
            {
                selctdPrty = NewDdctee(pDdcteeCd);
            }
            else
            {
                mFrmFileNoList.ShowDialog((pDdcteeCd ?? "").ToUpper());
                if (mFrmFileNoList.SelectedParty != null)
                {
                    selctdPrty = mFrmFileNoList.SelectedParty;
                }
            }
            return selctdPrty;
        }

        /// <summary>
        /// Opens the quick form for the typed code (employees for 24Q, deductees otherwise). After a
        /// save it reloads the master, looks the code up again and rebuilds the list form so it
        /// shows the new entry. If the form was not saved, an empty entry is returned.
        /// </summary>
        private Tds_MstDdctee NewDdctee(string pDdcteeCd)
        {
            Tds_MstDdctee ddctQuickSlctd = new Tds_MstDdctee();
            FrmTds_MstEmplyee frmNew = new FrmTds_MstEmplyee(mClientInterface, false, pDdcteeCd, mFormNo == TdsFormNo.F24Q ? TdsDdctee_Of.Sal : TdsDdctee_Of.Tds);
            frmNew.ShowDialog();
            if (frmNew.SavedAndClosed)
            {
                Tds_MstDdctee[] ardatTryNew = RetrieveMstDdctee();
                foreach (Tds_MstDdctee datTry in ardatTryNew)
                {
                    // The lookup uses exact, case-sensitive equality with the code as passed in.
                    if (datTry.Ddee_Cd.Equals(pDdcteeCd))
                    {
                        ddctQuickSlctd = datTry;
                        break;
                    }
                }
                // reload form fro further
                mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface, mFormNo == TdsFormNo.F24Q ? TdsDdctee_Of.Sal : TdsDdctee_Of.Tds, false);
            }
            return ddctQuickSlctd;
        }

        /// <summary>
        /// Loads the deductee master of the current client, as Sal for 24Q and Tds otherwise. It
        /// refreshes both lookups before returning the array.
        /// </summary>
        private Tds_MstDdctee[] RetrieveMstDdctee()
        {
            Tds_MstDdcteesInfo oinfo = new Tds_MstDdcteesInfo();
            oinfo.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;
            oinfo.Dedctee_Of = mFormNo == TdsFormNo.F24Q ? TdsDdctee_Of.Sal : TdsDdctee_Of.Tds;
            Tds_MstDdctee[] ardatTryNew = mClientInterface.Tds.TdsMstDdcteesRetrieve(oinfo);
            StoreDedcteeCds(ardatTryNew);
            return ardatTryNew;
        }

        /// <summary>
        /// Salary rows are deleted without confirmation; the deletion only marks the form changed.
        /// </summary>
        private void UsrDeletgRowDgvSal(object sender, DataGridViewRowCancelEventArgs e)
        {
            ControlsChanged = true;
        }

        /// <summary>
        /// The code lookup is rebuilt, while the PAN lookup only receives new or overwritten keys.
        /// When two entries share a code or PAN, the later one wins.
        /// </summary>
        private void StoreDedcteeCds(Tds_MstDdctee[] pDdctee)
        {
            mDicMstDdcteeCds = new Dictionary<string, Tds_MstDdctee>();
            foreach (Tds_MstDdctee ddct in pDdctee)
            {
                mDicMstDdcteeCds[ddct.Ddee_Cd] = ddct;
                mDicMstDdcteePan[ddct.De_PAN] = ddct;
            }
        }

        /// <summary>
        /// Same flow as the challan import, but for salary rows; they are appended to mLstWrkgSal
        /// whichever tab is selected. RefineData_SD returns every row, so the rejection message
        /// appears only for an empty file.
        /// </summary>
        private void ClickBtnImport_SD(object sender, EventArgs e)
        {
            if (DialogResult.OK == ofdCsvImport.ShowDialog())
            {
                FileStream strm = null;
                try
                {
                    strm = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    csv.CsvSerializer<Tds_Sal_Mn> oCsvS = new csv.CsvSerializer<Tds_Sal_Mn>();
                    Tds_Sal_Mn[] ardatoCsv = oCsvS.DeSerialize(strm);
                    int totRows = ardatoCsv.Length;
                    MessageBox.Show("FOUND Entries : " + totRows, "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Tds_Sal_Mn[] refinedData = RefineData_SD(ardatoCsv);
                    if (refinedData.Length > 0)
                    {
                        ControlsChangedHandler(sender, e);
                        mLstWrkgSal.AddRange(refinedData);
                        mblWrkgSal.ResetBindings();
                    }
                    else
                    {
                        MessageBox.Show("Please Recheck ALL .csv File Entries . . .  [Entries Rejected # " + totRows + "]", "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    mClientInterface.DisplayException(ex);
                }
                finally
                {
                    if (strm != null)
                    {
                        try { strm.Close(); }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the deductee master so that employees added elsewhere are found. It then matches
        /// each imported row by De_PAN. Rows are numbered from 1 in file order. Matched rows take
        /// the id, code and name from the master. Unmatched rows are kept too, with only Ctr set,
        /// so at save CheckQrtr checks the code they brought from the file. Example: three rows
        /// whose second PAN is unknown come back as Ctr 1, 2 and 3, all three returned.
        /// </summary>
        private Tds_Sal_Mn[] RefineData_SD(Tds_Sal_Mn[] pImportedRows)
        {
            /*
             * now no more panCd is valid use PAN
             */
            bool okData = true;
            StringBuilder sbMsg = new StringBuilder("Validation Errors :\n\n");
            RetrieveMstDdctee();
            Dictionary<string, Tds_MstDdctee> dicPan = new Dictionary<string, Tds_MstDdctee>();
            // The PAN keys are rebuilt from each entry's own De_PAN, so the local lookup is keyed
            // by that value.
            foreach (string cd in mDicMstDdcteePan.Keys)
            {
                Tds_MstDdctee prty = mDicMstDdcteePan[cd];
                dicPan[prty.De_PAN] = prty;
            }
            int ctrKolams = 1;
            List<Tds_Sal_Mn> lstPass = new List<Tds_Sal_Mn>();
            Tds_MstDdctee ddctOnApp;
            foreach (Tds_Sal_Mn dato in pImportedRows)
            {
                ddctOnApp = null;
                if (dicPan.TryGetValue(dato.De_PAN, out ddctOnApp))
                {
                    dato.Ctr = ctrKolams++;
                    dato.Ddee_Id = ddctOnApp.Ddee_Id;
                    dato.Ddee_Cd = ddctOnApp.Ddee_Cd;
                    dato.De_Name = ddctOnApp.De_Name;
                    lstPass.Add(dato);
                }
                else
                {
                    sbMsg.Append("EMPLOYEE NOT FOUND in Master with PAN # [" + dato.De_PAN + "]" + "\n");
                    okData = false;
                    dato.Ctr = ctrKolams++;
                    lstPass.Add(dato);
                }
            }
            if (lstPass.Count > 0)
            {
                // The form is marked changed whenever any row comes back, including unmatched
                // ones.
                ControlsChanged = true;
            }
            return lstPass.ToArray();
        }

        /// <summary>
        /// Hides every button, then shows only those for the selected page, moving some to shared
        /// positions. The page's data is reloaded on every switch. Rows of that page that were not
        /// saved are therefore replaced by the stored ones.
        /// </summary>
        private void sicTabControl(object sender, EventArgs e)
        {
            btnPrint.Visible = false;
            btnImportCsv.Visible = false;
            btnImportCsvALL.Visible = false;
            btnSave.Visible = false;
            btnSaveALL.Visible = false;
            btnImportSD.Visible = false;
            if (tabControl.SelectedTab == tpQ1)
            {
                btnSave.Visible = true;
                btnPrint.Visible = true;
                btnImportCsv.Visible = true;
                RetrieveData();
            }
            else if (tabControl.SelectedTab == tpAllDdctee)
            {
                btnImportCsvALL.Visible = true;
                // The designer places these buttons elsewhere; they are moved into the left and
                // right slots that the challan tab's own buttons use.
                btnImportCsvALL.Location = new System.Drawing.Point(7, 399);
                btnSaveALL.Visible = true;
                btnSaveALL.Location = new System.Drawing.Point(681, 399);
                RetrieveDataALL();
            }
            else if (tabControl.SelectedTab == tpSalary)
            {
                btnImportSD.Visible = true;
                btnImportSD.Location = new System.Drawing.Point(7, 399);
                // The salary page shares btnSave, so DoSave sends the salary rows together with
                // the challans.
                btnSave.Visible = true;
                RetrieveData();
            }
        }

        private void ClickBtnSaveALL(object sender, EventArgs e)
        {
            DoSaveALL();
        }

        /// <summary>
        /// IsValidDataALL runs first and also links each passing entry to its challan. The entries
        /// are sorted in place by challan serial and then date, which reorders the bound list as
        /// well. After saving, selecting page 0 triggers sicTabControl, which reloads the challans.
        /// The flag is cleared before that switch.
        /// </summary>
        private bool DoSaveALL()
        {
            bool okData = false;
            if (IsValidDataALL())
            {
                try
                {
                    Tds_AllDdcteeInfo args = new Tds_AllDdcteeInfo();
                    args.CustId = mDataMngr.CurrentClient.Cust_Id;
                    args.QuarterNo = mQrtrNo;
                    args.DE_Module = mDeMode;

                    List<Tds_DataNtry> ardatWrks = mWrkgNtrys;
                    ardatWrks.Sort(SortByDateALL);
                    args.TdsNtrys = ardatWrks.ToArray();
                    // Example: mLastDeCtr 40 gives a starting counter of 41.
                    args.SetIdCtrModu_ALL(mDataMngr.CurrentClient.Cust_Id, mDeMode, mLastDeCtr + 1);

                    mTdsDataMngr.TdsAllDataSave(args);
                    string cltCd = mClientInterface.ITax.CurrentClient.Cust_Cd;
                    MessageBox.Show("DEDUCTEE Entries for DEDUCTOR  '" + cltCd + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ControlsChanged = false;
                    tabControl.SelectedIndex = 0; // bypass ControlChanged
                    okData = true;
                }
                catch (Exception ex)
                {
                    okData = false;
                    mClientInterface.DisplayException(ex);
                }
            }
            return okData;
        }

        /// <summary>
        /// Chln_SrlNo_Csv is compared as a string, so "10" sorts before "9". Equal serials fall
        /// back to Cr_Pay_Date.
        /// </summary>
        private int SortByDateALL(Tds_DataNtry lOne, Tds_DataNtry lTwo)
        {
            int res = lOne.Chln_SrlNo_Csv.CompareTo(lTwo.Chln_SrlNo_Csv);
            if (res == 0)
            {
                res = lOne.Cr_Pay_Date.CompareTo(lTwo.Cr_Pay_Date);
            }
            return res;
        }

        /// <summary>
        /// The file must have a header row. The deserializer gets a layout name, "CSV-SRaw" for 24Q
        /// and "CSV-Raw" otherwise. Rows are checked against the quarter's challans and appended
        /// only when the whole file passes. Unlike the other imports, RefineData_ALL marks the form
        /// changed itself.
        /// </summary>
        private void ClickBtnImport_ALL(object sender, EventArgs e)
        {
            if (DialogResult.OK == ofdCsvImport.ShowDialog())
            {
                csv.CsvConfig oConfig = new csv.CsvConfig();
                oConfig.HeaderRow = true;
                FileStream strm = null;
                try
                {
                    strm = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    csv.CsvSerializer<Tds_DataNtry> oCsvS = new csv.CsvSerializer<Tds_DataNtry>(oConfig);
                    Tds_DataNtry[] ardatoCsv = null;
                    if (mFormNo == TdsFormNo.F24Q)
                    {
                        ardatoCsv = oCsvS.DeSerialize(strm, "CSV-SRaw");
                    }
                    else
                    {
                        ardatoCsv = oCsvS.DeSerialize(strm, "CSV-Raw");
                    }
                    int totRows = ardatoCsv.Length;
                    MessageBox.Show("FOUND Entries : " + totRows, "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Tds_DataNtry[] refinedData = RefineData_ALL(ardatoCsv, mLstChllnItemsQ1.ToArray());
                    if (refinedData.Length > 0)
                    {
                        mWrkgNtrys.AddRange(refinedData);
                        mblWrkgNtrys.ResetBindings();
                    }
                    else
                    {
                        MessageBox.Show(Messages.Csv_Msg_NoData + "  [Entries Rejected # " + totRows + "]", "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    mClientInterface.DisplayException(ex);
                }
                finally
                {
                    if (strm != null)
                    {
                        try { strm.Close(); }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Matches each row by PAN in the code-keyed master, then by challan serial, then checks
        /// the date range of the quarter. Matched rows take the deductee id, code and name, and add
        /// their tax, surcharge and cess to the challan's CSV totals. Every challan is then checked
        /// for any component exceeding its own amount. A single error clears the whole result, so a
        /// file is imported completely or not at all. Only rows from this file are summed; entries
        /// already in the grid are left to IsValidDataALL.
        /// </summary>
        private Tds_DataNtry[] RefineData_ALL(Tds_DataNtry[] pImportedRows, Tds_Challan[] pChllns)
        {
            /*
             * 
             * now PAN is the Key   ..   no more PanCd
             * No check on Ddctn / Cr-Py date ... but must b between Qrtr dates
             * 
             *  pick up chln cd  if faslobe, increament Amt_Tax_Csv with Amt_Tds
             * 
             */
            bool okData = true;
            StringBuilder sbMsg = new StringBuilder("Validation Errors :\n\n");
            Dictionary<string, Tds_Challan> dicChlns = new Dictionary<string, Tds_Challan>();
            foreach (Tds_Challan chln in pChllns)
            {
                // The CSV totals are reset because the challan objects are shared and still hold
                // sums from earlier imports or validations.
                chln.Amt_Tax_Csv = 0;
                chln.Amt_Surchrg_Csv = 0;
                chln.Amt_Ecss_Csv = 0;
                dicChlns[chln.Chln_SrlNo] = chln;
            }
            Dictionary<string, Tds_MstDdctee> dicPan = new Dictionary<string, Tds_MstDdctee>();
            foreach (string cd in mDicMstDdcteeCds.Keys)
            {
                Tds_MstDdctee prty = mDicMstDdcteeCds[cd];
                dicPan[prty.De_PAN] = prty;
            }
            List<Tds_DataNtry> lstWrkg = new List<Tds_DataNtry>();
            Tds_MstDdctee prtyUsed;
            object[] ardObjsMsg;
            foreach (Tds_DataNtry dtaNtry in pImportedRows)
            {
                prtyUsed = null;
                if (dicPan.TryGetValue(dtaNtry.De_PAN, out prtyUsed))
                {
                    Tds_Challan chlnOld = null;
                    if (dicChlns.TryGetValue(dtaNtry.Chln_SrlNo_Csv, out chlnOld))
                    {
                        DateTime rngFrom = eUtils.SetQrtrFrom(mQrtrNo);
                        DateTime rngTo = eUtils.SetQrtrTo(mQrtrNo);
                        if (dtaNtry.Cr_Pay_Date >= rngFrom && dtaNtry.Cr_Pay_Date <= rngTo)
                        {
                            dtaNtry.Ddee_Id = prtyUsed.Ddee_Id;
                            dtaNtry.Ddee_Cd = prtyUsed.Ddee_Cd;
                            dtaNtry.De_Name = prtyUsed.De_Name;

                            Tds_Challan chlnNew = dicChlns[dtaNtry.Chln_SrlNo_Csv];
                            chlnNew.Amt_Tax_Csv += dtaNtry.Amt_Tds;
                            chlnNew.Amt_Surchrg_Csv += dtaNtry.Amt_Surchrg;
                            chlnNew.Amt_Ecss_Csv += dtaNtry.Amt_ECss;
                            dicChlns[dtaNtry.Chln_SrlNo_Csv] = chlnNew;

                            lstWrkg.Add(dtaNtry);
                        }
                        else
                        {
                            if (dtaNtry.Cr_Pay_Date < rngFrom || dtaNtry.Cr_Pay_Date > rngTo)
                            {
                                ardObjsMsg = new object[] { "Wrong Cr/Pay Date for Quarter # ", mQrtrNo, "  [", dtaNtry.Cr_Pay_Date_Str, ", Amt:", dtaNtry.Cr_Pay_Amt, "]\n" };
                                sbMsg.Append(string.Concat(ardObjsMsg));
                            }
                            okData = false;
                        }
                        // This rate check runs whether or not the date check passed, so one row
                        // can add two error lines.
                        if (mFormNo != TdsFormNo.F24Q && dtaNtry.Pc_TotTds == 0 && dtaNtry.Lowr_Dedn_Reason == 0)
                        {
                            ardObjsMsg = new object[]
                                { "Entries Found with ZERO TAX % & Reason as Blank  !! [Cr/Py Dt:", dtaNtry.Cr_Pay_Date_Str, ", Amt:", dtaNtry.Cr_Pay_Amt, "]\n" };
                            sbMsg.Append(string.Concat(ardObjsMsg));
                            okData = false;
                        }
                    }
                    else
                    {
                        ardObjsMsg = new object[] { "Deductee Challan Serial NOT FOUND in CHALLAN Entries  # [", dtaNtry.Chln_SrlNo_Csv, ", Cr/Py Dt:", dtaNtry.Cr_Pay_Date_Str, ", Amt:", dtaNtry.Cr_Pay_Amt, "]\n" };
                        sbMsg.Append(string.Concat(ardObjsMsg));
                        okData = false;
                    }
                }
                else
                {
                    ardObjsMsg = new object[] { "DEDUCTEE NOT FOUND in Master with PAN # [", dtaNtry.De_PAN, ", Cr/Py Dt:", dtaNtry.Cr_Pay_Date_Str, ", Amt:", dtaNtry.Cr_Pay_Amt, "]\n" };
                    sbMsg.Append(string.Concat(ardObjsMsg));
                    okData = false;
                }
            }
            string strCd;
            Tds_Challan chln1;
            double tstAmt;
            foreach (string cd in dicChlns.Keys)
            {
                strCd = cd;
                chln1 = dicChlns[strCd];
                tstAmt = chln1.Amt_Tax_Csv + chln1.Amt_Surchrg_Csv + chln1.Amt_Ecss_Csv;
                // Example: a challan with tax 1000, surcharge 0, cess 30 and total 1030 receives
                // rows with tax 600 and 500. The tax sum of 1100 exceeds 1000, so the challan is
                // reported and the import rejected.
                if (chln1.Tot_TaxDepostd < tstAmt ||  chln1.Amt_Tax < chln1.Amt_Tax_Csv || chln1.Amt_Surchrg < chln1.Amt_Surchrg_Csv || chln1.Amt_ECss < chln1.Amt_Ecss_Csv)
                {
                    sbMsg.Append("\nEXCESS DEDUCTEE Tax for Challan Serial # [" + chln1.Chln_SrlNo + "]");
                    sbMsg.Append("\n  (Challan - Tax : " + chln1.Amt_Tax + ", Surchrg : " + chln1.Amt_Surchrg + ", Ecss : " + chln1.Amt_ECss + ", Other : " + (chln1.Amt_Int + chln1.Amt_Others) + ")");
                    sbMsg.Append("\n  (Deductee - Tax : " + chln1.Amt_Tax_Csv + ", Surchrg : " + chln1.Amt_Surchrg_Csv + ", Ecss : " + chln1.Amt_Ecss_Csv + ", Other : 0)");
                    okData = false;
                }
            }
            // The entries are dropped only after all rows were checked, so the message lists every
            // problem in the file at once.
            if (!okData)
            {
                sbMsg.Append("\n\nPlease CORRECT the CSV File & come back ...\n");
                lstWrkg.Clear();
                MessageBox.Show(sbMsg.ToString(), "IMPORT : Data Entry Errors !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (okData && lstWrkg.Count > 0)
            {
                ControlsChanged = true;
            }
            return lstWrkg.ToArray();
        }

        /// <summary>
        /// Adds up the tax, surcharge and cess of the deductees attached to each challan and
        /// compares each sum with the challan's own amount. Only challans with an excess are
        /// listed; an empty builder means none.
        /// </summary>
        private StringBuilder ChlnDdctee_TotalOk()
        {
            StringBuilder sbMsg = new StringBuilder();
            double dblChlnTot;
            double dblChlnAmt_Tax;
            double dblChlnAmt_Surchrg;
            double dblChlnAmt_Ecss;
            foreach (Tds_Challan chln1 in mLstChllnItemsQ1)
            {
                dblChlnTot = 0;
                dblChlnAmt_Tax = 0;
                dblChlnAmt_Surchrg = 0;
                dblChlnAmt_Ecss = 0;

                foreach (Tds_DataNtry dde in chln1.Ddctees)
                {
                    dblChlnAmt_Tax += dde.Amt_Tds;
                    dblChlnAmt_Surchrg += dde.Amt_Surchrg;
                    dblChlnAmt_Ecss += dde.Amt_ECss;
                }
                // Example: challan cess 30 against deductee cess 20 + 15 = 35 is reported, even
                // when the tax and surcharge sums fit.
                if (chln1.Tot_TaxDepostd < dblChlnTot || chln1.Amt_Tax < dblChlnAmt_Tax || chln1.Amt_Surchrg < dblChlnAmt_Surchrg || chln1.Amt_ECss < dblChlnAmt_Ecss)
                {
                    sbMsg.Append("\nEXCESS DEDUCTEE Tax for Challan Serial # [" + chln1.Chln_SrlNo + "]");
                    sbMsg.Append("\n  (Challan - Tax : " + chln1.Amt_Tax + ", Surchrg : " + chln1.Amt_Surchrg + ", Ecss : " + chln1.Amt_ECss + ", Other : " + (chln1.Amt_Int + chln1.Amt_Others) + ")");
                    sbMsg.Append("\n  (Deductee - Tax : " + dblChlnAmt_Tax + ", Surchrg : " + dblChlnAmt_Surchrg + ", Ecss : " + dblChlnAmt_Ecss + ", Other : 0)");
                }
            }
            return sbMsg;
        }

        /// <summary>
        /// Applies the RefineData_ALL checks to every entry in the grid rather than to one file.
        /// Entries that pass are also linked to their challan by section and counter, just before
        /// DoSaveALL sends them. These updates stay on the entries even when another entry fails.
        /// </summary>
        private bool IsValidDataALL()
        {
            bool okData = true;
            StringBuilder sbMsg = new StringBuilder("Validation Errors :\n\n");
            Dictionary<string, Tds_Challan> dicChlns = new Dictionary<string, Tds_Challan>();
            foreach (Tds_Challan chln in mLstChllnItemsQ1)
            {
                chln.Amt_Tax_Csv = 0;
                chln.Amt_Surchrg_Csv = 0;
                chln.Amt_Ecss_Csv = 0;
                dicChlns[chln.Chln_SrlNo] = chln;
            }
            Dictionary<string, Tds_MstDdctee> dicPan = new Dictionary<string, Tds_MstDdctee>();
            foreach (string cd in mDicMstDdcteeCds.Keys)
            {
                Tds_MstDdctee prty = mDicMstDdcteeCds[cd];
                dicPan[prty.De_PAN] = prty;
            }
            Tds_MstDdctee prtyUsed;
            object[] ardObjsMsg;
            foreach (Tds_DataNtry dtaNtry in mWrkgNtrys)
            {
                prtyUsed = null;
                if (dicPan.TryGetValue(dtaNtry.De_PAN, out prtyUsed))
                {
                    Tds_Challan chlnOld = null;
                    if (dicChlns.TryGetValue(dtaNtry.Chln_SrlNo_Csv, out chlnOld))
                    {
                        DateTime rngFrom = eUtils.SetQrtrFrom(mQrtrNo);
                        DateTime rngTo = eUtils.SetQrtrTo(mQrtrNo);
                        if (dtaNtry.Cr_Pay_Date >= rngFrom && dtaNtry.Cr_Pay_Date <= rngTo)
                        {
                            dtaNtry.Ddee_Id = prtyUsed.Ddee_Id;
                            dtaNtry.Ddee_Cd = prtyUsed.Ddee_Cd;
                            dtaNtry.De_Name = prtyUsed.De_Name;
                            // redundancy cleared
                            dtaNtry.Tds_SectnCd = chlnOld.Tds_SectnCd;
                            // The challan's Ctr becomes the entry's link; a challan that has no
                            // stored counter yet passes whatever Ctr it holds.
                            dtaNtry.Chlln_Link = chlnOld.Ctr;

                            Tds_Challan chlnNew = dicChlns[dtaNtry.Chln_SrlNo_Csv];
                            chlnNew.Amt_Tax_Csv += dtaNtry.Amt_Tds;
                            chlnNew.Amt_Surchrg_Csv += dtaNtry.Amt_Surchrg;
                            chlnNew.Amt_Ecss_Csv += dtaNtry.Amt_ECss;
                            dicChlns[dtaNtry.Chln_SrlNo_Csv] = chlnNew;
                        }
                        else
                        {
                            if (dtaNtry.Cr_Pay_Date < rngFrom || dtaNtry.Cr_Pay_Date > rngTo)
                            {
                                ardObjsMsg = new object[] { "Wrong Cr/Pay Date for Quarter # ", mQrtrNo, "  [", dtaNtry.Cr_Pay_Date_Str, ", Amt:", dtaNtry.Cr_Pay_Amt, "]\n" };
                                sbMsg.Append(string.Concat(ardObjsMsg));
                            }
                            okData = false;
                        }
                        if (mFormNo != TdsFormNo.F24Q && dtaNtry.Pc_TotTds == 0 && dtaNtry.Lowr_Dedn_Reason == 0)
                        {
                            ardObjsMsg = new object[]
                                { "Entries Found with ZERO TAX % & Reason as Blank  !! [, Cr/Py Dt:", dtaNtry.Cr_Pay_Date_Str, ", Amt:", dtaNtry.Cr_Pay_Amt, "]\n" };
                            sbMsg.Append(string.Concat(ardObjsMsg));
                            okData = false;
                        }
                    }
                    else
                    {
                        ardObjsMsg = new object[] { "Deductee Challan Serial NOT FOUND in CHALLAN Entries  # [", dtaNtry.Chln_SrlNo_Csv, ", Cr/Py Dt:", dtaNtry.Cr_Pay_Date_Str, ", Amt:", dtaNtry.Cr_Pay_Amt, "]\n" };
                        sbMsg.Append(string.Concat(ardObjsMsg));
                        okData = false;
                    }
                }
                else
                {
                    ardObjsMsg = new object[] { "DEDUCTEE NOT FOUND in Master with PAN # [", dtaNtry.De_PAN, ", Cr/Py Dt:", dtaNtry.Cr_Pay_Date_Str, ", Amt:", dtaNtry.Cr_Pay_Amt, "]\n" };
                    sbMsg.Append(string.Concat(ardObjsMsg));
                    okData = false;
                }
            }
            string strCd;
            Tds_Challan chln1;
            double tstAmt;
            foreach (string cd in dicChlns.Keys)
            {
                strCd = cd;
                chln1 = dicChlns[strCd];
                tstAmt = chln1.Amt_Tax_Csv + chln1.Amt_Surchrg_Csv + chln1.Amt_Ecss_Csv;
                if (chln1.Tot_TaxDepostd < tstAmt || chln1.Amt_Tax < chln1.Amt_Tax_Csv || chln1.Amt_Surchrg < chln1.Amt_Surchrg_Csv || chln1.Amt_ECss < chln1.Amt_Ecss_Csv)
                {
                    sbMsg.Append("\nEXCESS DEDUCTEE Tax for Challan Serial # [" + chln1.Chln_SrlNo + "]");
                    sbMsg.Append("\n  (Challan - Tax : " + chln1.Amt_Tax + ", Surchrg : " + chln1.Amt_Surchrg + ", Ecss : " + chln1.Amt_ECss + ", Other : " + (chln1.Amt_Int + chln1.Amt_Others) + ")");
                    sbMsg.Append("\n  (Deductee - Tax : " + chln1.Amt_Tax_Csv + ", Surchrg : " + chln1.Amt_Surchrg_Csv + ", Ecss : " + chln1.Amt_Ecss_Csv + ", Other : 0)");
                    okData = false;
                }
            }
            if (!okData)
            {
                sbMsg.Append("\n\nPlease CORRECT the CSV File & come back ...\n");
                MessageBox.Show(sbMsg.ToString(), "IMPORT : Data Entry Errors !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return okData;
        }

        private void UsrDeletgRowDgvALL(object sender, DataGridViewRowCancelEventArgs e)
        {
            ControlsChanged = true;
        }

        /// <summary>
        /// Ctrl+Alt+R copies the current deductee entry with its counter and amounts set to zero,
        /// and adds the copy to the bound list. Unlike the challan grid, there is no quarter check.
        /// </summary>
        private void dgv_KeyDownALL(object sender, KeyEventArgs e)
        {
            if (!e.Handled)
            {
                if (e.Alt && e.Control && e.KeyCode == Keys.R)
                {
                    DataGridViewRow dgvr = dgvDdctees.CurrentRow;
                    if (dgvr != null)
                    {
                        Tds_DataNtry dato = (Tds_DataNtry)dgvr.DataBoundItem;

                        if (dato != null)
                        {
                            Tds_DataNtry datc = (Tds_DataNtry)dato.Clone();
                            datc.Ctr = 0;
                            datc.Cr_Pay_Amt = 0;
                            datc.Amt_Tds = 0;
                            datc.Amt_Surchrg = 0;
                            datc.Amt_ECss = 0;
                            datc.Amt_Int = 0;
                            datc.Amt_Othrs = 0;
                            mblWrkgNtrys.Add(datc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The code column is a text box column, so the cast holds there. Upper-case typing makes
        /// the code match master codes that are stored in upper case.
        /// </summary>
        private void dgvDdctees_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvDdctees.CurrentCell != null)
            {
                if (dgvDdctees.Columns[dgvDdctees.CurrentCell.ColumnIndex] == dgvcD_Ddee_Cd)
                {
                    DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
                    tb.CharacterCasing = CharacterCasing.Upper;
                }
            }
        }

        /// <summary>
        /// An edit to a code in the deductee grid runs the same lookup as the salary grid. It also
        /// copies De_PAN, which RefineData_ALL and IsValidDataALL use to match entries.
        /// </summary>
        private void dgvCVC_All(object sender, DataGridViewCellEventArgs e)
        {
            int rwInd = e.RowIndex;
            int clInd = e.ColumnIndex;
            DataGridView dgv = dgvDdctees;
            if ((rwInd >= 0 && clInd >= 0) && (rwInd < dgv.Rows.Count))
            {
                DataGridViewRow dgvr = dgv.Rows[rwInd];
                Tds_DataNtry dato = (Tds_DataNtry)dgvr.DataBoundItem;

                DataGridViewColumn dgvc = dgv.Columns[e.ColumnIndex];
                if (dgvc == dgvcD_Ddee_Cd)
                {
                    Tds_MstDdctee ddctee = GetDdctee(dato.Ddee_Cd);
                    dato.Ddee_Id = ddctee.Ddee_Id;
                    dato.Ddee_Cd = ddctee.Ddee_Cd;
                    dato.De_Name = ddctee.De_Name;
                    dato.De_PAN = ddctee.De_PAN;
                }
            }
        }

        /// <summary>
        /// Disposes the component container only when disposing is true and the container exists,
        /// then lets the base form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three grids with their bound columns, the buttons and the tab pages. It wires
        /// the grid events, the Shown load and the close check. The deductee-tab buttons and the
        /// salary import start hidden, and sicTabControl shows them when their page is selected.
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
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
        	this.dgvTdsChallan = new System.Windows.Forms.DataGridView();
        	this.dgvcTds_Sectn = new System.Windows.Forms.DataGridViewComboBoxColumn();
        	this.dgvcBnk_BSR_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcChln_SrlNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcTaxPd_toCG_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcAmt_Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcAmt_Surchrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcAmt_ECss = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcAmt_Int = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcAmt_Penalty = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcAmt_Others = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcBuk_Ntry = new System.Windows.Forms.DataGridViewComboBoxColumn();
        	this.dgvcCo_NonCo = new System.Windows.Forms.DataGridViewComboBoxColumn();
        	this.dgvcChqDD_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcChqDD_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcChln_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcBtnDdctees = new System.Windows.Forms.DataGridViewButtonColumn();
        	this.dgvcDrawn_On = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcRcvg_Bank = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcRcvg_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.btnPrint = new System.Windows.Forms.Button();
        	this.btnSave = new System.Windows.Forms.Button();
        	this.tabControl = new System.Windows.Forms.TabControl();
        	this.tpQ1 = new System.Windows.Forms.TabPage();
        	this.tpAllDdctee = new System.Windows.Forms.TabPage();
        	this.dgvDdctees = new System.Windows.Forms.DataGridView();
        	this.dgvcD_Ddee_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_De_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Chln_SrlNo_Csv = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Cr_Pay_Date_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Ddctn_Date_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Cr_Pay_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Amt_Tds = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Amt_Surchrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Amt_ECss = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Tot_FnlTax_Ddctd = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Pc_TotTds = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Lowr_Dedn_Reason = new System.Windows.Forms.DataGridViewComboBoxColumn();
        	this.dgvcD_Tcs_TotPurchase = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Crtfct_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcD_Crtfct_FrnshgDt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.tpSalary = new System.Windows.Forms.TabPage();
        	this.dgvSal = new System.Windows.Forms.DataGridView();
        	this.dgvcSCtr = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSDdee_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSDe_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSSal_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSSal_Perqst = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSSal_Profit = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSSal_10Allwc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSSal_EAll = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSSal_PTx = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSIncm_Othrs = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSBtn_6A = new System.Windows.Forms.DataGridViewButtonColumn();
        	this.dgvcSAmt_TaxOnTI = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSAmt_Surchrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSAmt_ECss = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSAmt_ECssSH = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSAmt_Rlf89 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSAmt_Tds = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.dgvcSAmt_TxPdEmplyr = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.ofdCsvImport = new System.Windows.Forms.OpenFileDialog();
        	this.btnImportCsv = new System.Windows.Forms.Button();
        	this.btnImportCsvALL = new System.Windows.Forms.Button();
        	this.btnSaveALL = new System.Windows.Forms.Button();
        	this.btnImportSD = new System.Windows.Forms.Button();
        	((System.ComponentModel.ISupportInitialize)(this.dgvTdsChallan)).BeginInit();
        	this.tabControl.SuspendLayout();
        	this.tpQ1.SuspendLayout();
        	this.tpAllDdctee.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.dgvDdctees)).BeginInit();
        	this.tpSalary.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.dgvSal)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// dgvTdsChallan
        	// 
        	this.dgvTdsChallan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        	            | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.dgvTdsChallan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        	this.dgvTdsChallan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        	        	        	this.dgvcTds_Sectn,
        	        	        	this.dgvcBnk_BSR_Cd,
        	        	        	this.dgvcChln_SrlNo,
        	        	        	this.dgvcTaxPd_toCG_Dt_Str,
        	        	        	this.dgvcAmt_Tax,
        	        	        	this.dgvcAmt_Surchrg,
        	        	        	this.dgvcAmt_ECss,
        	        	        	this.dgvcAmt_Int,
        	        	        	this.dgvcAmt_Penalty,
        	        	        	this.dgvcAmt_Others,
        	        	        	this.dgvcBuk_Ntry,
        	        	        	this.dgvcCo_NonCo,
        	        	        	this.dgvcChqDD_No,
        	        	        	this.dgvcChqDD_Dt_Str,
        	        	        	this.dgvcChln_Dt_Str,
        	        	        	this.dgvcBtnDdctees,
        	        	        	this.dgvcDrawn_On,
        	        	        	this.dgvcRcvg_Bank,
        	        	        	this.dgvcRcvg_Branch});
        	this.dgvTdsChallan.Location = new System.Drawing.Point(6, 6);
        	this.dgvTdsChallan.Name = "dgvTdsChallan";
        	this.dgvTdsChallan.RowHeadersWidth = 25;
        	this.dgvTdsChallan.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dgvTdsChallan.Size = new System.Drawing.Size(753, 348);
        	this.dgvTdsChallan.TabIndex = 13;
        	this.dgvTdsChallan.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CVC);
        	this.dgvTdsChallan.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
        	this.dgvTdsChallan.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVldtgDgv);
        	this.dgvTdsChallan.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
        	this.dgvTdsChallan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
        	this.dgvTdsChallan.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CccDgvChlln);
        	// 
        	// dgvcTds_Sectn
        	// 
        	this.dgvcTds_Sectn.DataPropertyName = "Tds_SectnCd";
        	this.dgvcTds_Sectn.DisplayStyleForCurrentCellOnly = true;
        	this.dgvcTds_Sectn.Frozen = true;
        	this.dgvcTds_Sectn.HeaderText = "Tds\u00A0Sectn";
        	this.dgvcTds_Sectn.Name = "dgvcTds_Sectn";
        	this.dgvcTds_Sectn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        	this.dgvcTds_Sectn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        	this.dgvcTds_Sectn.Width = 80;
        	// 
        	// dgvcBnk_BSR_Cd
        	// 
        	this.dgvcBnk_BSR_Cd.DataPropertyName = "Bnk_BSR_Cd";
        	this.dgvcBnk_BSR_Cd.Frozen = true;
        	this.dgvcBnk_BSR_Cd.HeaderText = "BSR-Code";
        	this.dgvcBnk_BSR_Cd.MaxInputLength = 7;
        	this.dgvcBnk_BSR_Cd.Name = "dgvcBnk_BSR_Cd";
        	this.dgvcBnk_BSR_Cd.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        	this.dgvcBnk_BSR_Cd.Width = 80;
        	// 
        	// dgvcChln_SrlNo
        	// 
        	this.dgvcChln_SrlNo.DataPropertyName = "Chln_SrlNo";
        	this.dgvcChln_SrlNo.Frozen = true;
        	this.dgvcChln_SrlNo.HeaderText = "Chln.Srl.#";
        	this.dgvcChln_SrlNo.MaxInputLength = 5;
        	this.dgvcChln_SrlNo.Name = "dgvcChln_SrlNo";
        	this.dgvcChln_SrlNo.Width = 75;
        	// 
        	// dgvcTaxPd_toCG_Dt_Str
        	// 
        	this.dgvcTaxPd_toCG_Dt_Str.DataPropertyName = "TaxPd_toCG_Dt_Str";
        	dataGridViewCellStyle1.Format = "dd/mm/yyyy";
        	this.dgvcTaxPd_toCG_Dt_Str.DefaultCellStyle = dataGridViewCellStyle1;
        	this.dgvcTaxPd_toCG_Dt_Str.ToolTipText = "Date on which the CHALLAN was depoited in the BANK  . . .";
        	this.dgvcTaxPd_toCG_Dt_Str.Frozen = true;
        	this.dgvcTaxPd_toCG_Dt_Str.HeaderText = "Deposit\u00A0Date";
        	this.dgvcTaxPd_toCG_Dt_Str.MaxInputLength = 11;
        	this.dgvcTaxPd_toCG_Dt_Str.Name = "dgvcTaxPd_toCG_Dt_Str";
        	this.dgvcTaxPd_toCG_Dt_Str.Width = 90;
        	// 
        	// dgvcAmt_Tax
        	// 
        	this.dgvcAmt_Tax.DataPropertyName = "Amt_Tax";
        	dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle2.Format = "N0";
        	dataGridViewCellStyle2.NullValue = null;
        	this.dgvcAmt_Tax.DefaultCellStyle = dataGridViewCellStyle2;
        	this.dgvcAmt_Tax.HeaderText = "T a x";
        	this.dgvcAmt_Tax.MaxInputLength = 12;
        	this.dgvcAmt_Tax.Name = "dgvcAmt_Tax";
        	this.dgvcAmt_Tax.Width = 80;
        	// 
        	// dgvcAmt_Surchrg
        	// 
        	this.dgvcAmt_Surchrg.DataPropertyName = "Amt_Surchrg";
        	dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle3.Format = "N0";
        	dataGridViewCellStyle3.NullValue = null;
        	this.dgvcAmt_Surchrg.DefaultCellStyle = dataGridViewCellStyle3;
        	this.dgvcAmt_Surchrg.HeaderText = "Surcharge";
        	this.dgvcAmt_Surchrg.MaxInputLength = 9;
        	this.dgvcAmt_Surchrg.Name = "dgvcAmt_Surchrg";
        	this.dgvcAmt_Surchrg.Width = 80;
        	// 
        	// dgvcAmt_ECss
        	// 
        	this.dgvcAmt_ECss.DataPropertyName = "Amt_ECss";
        	dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle4.Format = "N0";
        	dataGridViewCellStyle4.NullValue = null;
        	this.dgvcAmt_ECss.DefaultCellStyle = dataGridViewCellStyle4;
        	this.dgvcAmt_ECss.HeaderText = "Educ.Cess";
        	this.dgvcAmt_ECss.MaxInputLength = 9;
        	this.dgvcAmt_ECss.Name = "dgvcAmt_ECss";
        	this.dgvcAmt_ECss.Width = 80;
        	// 
        	// dgvcAmt_Int
        	// 
        	this.dgvcAmt_Int.DataPropertyName = "Amt_Int";
        	dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle5.Format = "N0";
        	dataGridViewCellStyle5.NullValue = null;
        	this.dgvcAmt_Int.DefaultCellStyle = dataGridViewCellStyle5;
        	this.dgvcAmt_Int.HeaderText = "Interest";
        	this.dgvcAmt_Int.MaxInputLength = 9;
        	this.dgvcAmt_Int.Name = "dgvcAmt_Int";
        	this.dgvcAmt_Int.Width = 65;
        	// 
        	// dgvcAmt_Penalty
        	// 
        	this.dgvcAmt_Penalty.DataPropertyName = "Amt_Penalty";
        	dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle6.Format = "N0";
        	dataGridViewCellStyle6.NullValue = null;
        	this.dgvcAmt_Penalty.DefaultCellStyle = dataGridViewCellStyle6;
        	this.dgvcAmt_Penalty.HeaderText = "Penalty";
        	this.dgvcAmt_Penalty.MaxInputLength = 9;
        	this.dgvcAmt_Penalty.Name = "dgvcAmt_Penalty";
        	this.dgvcAmt_Penalty.Width = 65;
        	// 
        	// dgvcAmt_Others
        	// 
        	this.dgvcAmt_Others.DataPropertyName = "Amt_Others";
        	dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle7.Format = "N0";
        	dataGridViewCellStyle7.NullValue = null;
        	this.dgvcAmt_Others.DefaultCellStyle = dataGridViewCellStyle7;
        	this.dgvcAmt_Others.HeaderText = "Others";
        	this.dgvcAmt_Others.MaxInputLength = 9;
        	this.dgvcAmt_Others.Name = "dgvcAmt_Others";
        	this.dgvcAmt_Others.Width = 65;
        	// 
        	// dgvcBuk_Ntry
        	// 
        	this.dgvcBuk_Ntry.DataPropertyName = "Buk_Ntry";
        	this.dgvcBuk_Ntry.DisplayStyleForCurrentCellOnly = true;
        	this.dgvcBuk_Ntry.HeaderText = "Book Entry";
        	this.dgvcBuk_Ntry.Name = "dgvcBuk_Ntry";
        	// 
        	// dgvcCo_NonCo
        	// 
        	this.dgvcCo_NonCo.DataPropertyName = "Co_NonCo";
        	this.dgvcCo_NonCo.DisplayStyleForCurrentCellOnly = true;
        	this.dgvcCo_NonCo.HeaderText = "For";
        	this.dgvcCo_NonCo.Name = "dgvcCo_NonCo";
        	this.dgvcCo_NonCo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        	this.dgvcCo_NonCo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        	// 
        	// dgvcChqDD_No
        	// 
        	this.dgvcChqDD_No.DataPropertyName = "ChqDD_No";
        	this.dgvcChqDD_No.HeaderText = "Cheque.#";
        	this.dgvcChqDD_No.MaxInputLength = 7;
        	this.dgvcChqDD_No.Name = "dgvcChqDD_No";
        	this.dgvcChqDD_No.Width = 75;
        	// 
        	// dgvcChqDD_Dt_Str
        	// 
        	this.dgvcChqDD_Dt_Str.DataPropertyName = "ChqDD_Dt_Str";
        	dataGridViewCellStyle8.Format = "dd/mm/yyyy";
        	this.dgvcChqDD_Dt_Str.DefaultCellStyle = dataGridViewCellStyle8;
        	this.dgvcChqDD_Dt_Str.HeaderText = "Chq.Date";
        	this.dgvcChqDD_Dt_Str.MaxInputLength = 11;
        	this.dgvcChqDD_Dt_Str.Name = "dgvcChqDD_Dt_Str";
        	this.dgvcChqDD_Dt_Str.Width = 85;
        	// 
        	// dgvcChln_Dt_Str
        	// 
        	this.dgvcChln_Dt_Str.DataPropertyName = "Chln_Dt_Str";
        	this.dgvcChln_Dt_Str.HeaderText = "Challan Date";
        	this.dgvcChln_Dt_Str.MaxInputLength = 11;
        	this.dgvcChln_Dt_Str.Name = "dgvcChln_Dt_Str";
        	this.dgvcChln_Dt_Str.ToolTipText = "Feed this DATE,  if the CHALLAN is to be printed  . . .";
        	this.dgvcChln_Dt_Str.Width = 85;
        	// 
        	// dgvcBtnDdctees
        	// 
        	this.dgvcBtnDdctees.HeaderText = "Deductees";
        	this.dgvcBtnDdctees.Name = "dgvcBtnDdctees";
        	this.dgvcBtnDdctees.Text = "Feed";
        	this.dgvcBtnDdctees.ToolTipText = "Click here to Feed Deductees for the selected Challan   . . .";
        	this.dgvcBtnDdctees.UseColumnTextForButtonValue = true;
        	this.dgvcBtnDdctees.Width = 80;
        	// 
        	// dgvcDrawn_On
        	// 
        	this.dgvcDrawn_On.DataPropertyName = "Drawn_On";
        	this.dgvcDrawn_On.HeaderText = "Name of Bank & Branch (Drawn On)";
        	this.dgvcDrawn_On.MaxInputLength = 50;
        	this.dgvcDrawn_On.Name = "dgvcDrawn_On";
        	this.dgvcDrawn_On.ToolTipText = "Feed this,  if the CHALLAN is to be printed  . . .";
        	this.dgvcDrawn_On.Width = 200;
        	// 
        	// dgvcRcvg_Bank
        	// 
        	this.dgvcRcvg_Bank.DataPropertyName = "Rcvg_Bank";
        	this.dgvcRcvg_Bank.HeaderText = "Payment Receiving Bank";
        	this.dgvcRcvg_Bank.MaxInputLength = 25;
        	this.dgvcRcvg_Bank.Name = "dgvcRcvg_Bank";
        	this.dgvcRcvg_Bank.ToolTipText = "Bank Name where Challan Amount is paid . . .";
        	this.dgvcRcvg_Bank.Width = 150;
        	// 
        	// dgvcRcvg_Branch
        	// 
        	this.dgvcRcvg_Branch.DataPropertyName = "Rcvg_Branch";
        	this.dgvcRcvg_Branch.HeaderText = "Payment Receiving Branch";
        	this.dgvcRcvg_Branch.MaxInputLength = 25;
        	this.dgvcRcvg_Branch.Name = "dgvcRcvg_Branch";
        	this.dgvcRcvg_Branch.ToolTipText = "Branch Name where Challan Amount is paid . . .";
        	this.dgvcRcvg_Branch.Width = 150;
        	// 
        	// btnPrint
        	// 
        	this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        	this.btnPrint.Location = new System.Drawing.Point(573, 399);
        	this.btnPrint.Name = "btnPrint";
        	this.btnPrint.Size = new System.Drawing.Size(87, 26);
        	this.btnPrint.TabIndex = 16;
        	this.btnPrint.Text = "Print";
        	this.btnPrint.Click += new System.EventHandler(this.ClickBtnPrint);
        	// 
        	// btnSave
        	// 
        	this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        	this.btnSave.Location = new System.Drawing.Point(681, 399);
        	this.btnSave.Name = "btnSave";
        	this.btnSave.Size = new System.Drawing.Size(87, 26);
        	this.btnSave.TabIndex = 15;
        	this.btnSave.Text = "Save";
        	this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
        	// 
        	// tabControl
        	// 
        	this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        	            | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
        	this.tabControl.Controls.Add(this.tpQ1);
        	this.tabControl.Controls.Add(this.tpAllDdctee);
        	this.tabControl.Controls.Add(this.tpSalary);
        	this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.tabControl.HotTrack = true;
        	this.tabControl.Location = new System.Drawing.Point(3, 3);
        	this.tabControl.Name = "tabControl";
        	this.tabControl.SelectedIndex = 0;
        	this.tabControl.Size = new System.Drawing.Size(772, 390);
        	this.tabControl.TabIndex = 17;
        	this.tabControl.SelectedIndexChanged += new System.EventHandler(this.sicTabControl);
        	// 
        	// tpQ1
        	// 
        	this.tpQ1.Controls.Add(this.dgvTdsChallan);
        	this.tpQ1.Location = new System.Drawing.Point(4, 25);
        	this.tpQ1.Name = "tpQ1";
        	this.tpQ1.Padding = new System.Windows.Forms.Padding(3);
        	this.tpQ1.Size = new System.Drawing.Size(764, 361);
        	this.tpQ1.TabIndex = 0;
        	this.tpQ1.Text = "Quarter # ";
        	this.tpQ1.UseVisualStyleBackColor = true;
        	// 
        	// tpAllDdctee
        	// 
        	this.tpAllDdctee.Controls.Add(this.dgvDdctees);
        	this.tpAllDdctee.Location = new System.Drawing.Point(4, 25);
        	this.tpAllDdctee.Name = "tpAllDdctee";
        	this.tpAllDdctee.Size = new System.Drawing.Size(764, 361);
        	this.tpAllDdctee.TabIndex = 2;
        	this.tpAllDdctee.Text = "All Deductee  CSV";
        	this.tpAllDdctee.UseVisualStyleBackColor = true;
        	// 
        	// dgvDdctees
        	// 
        	this.dgvDdctees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        	            | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.dgvDdctees.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        	this.dgvDdctees.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        	        	        	this.dgvcD_Ddee_Cd,
        	        	        	this.dgvcD_De_Name,
        	        	        	this.dgvcD_Chln_SrlNo_Csv,
        	        	        	this.dgvcD_Cr_Pay_Date_Str,
        	        	        	this.dgvcD_Ddctn_Date_Str,
        	        	        	this.dgvcD_Cr_Pay_Amt,
        	        	        	this.dgvcD_Amt_Tds,
        	        	        	this.dgvcD_Amt_Surchrg,
        	        	        	this.dgvcD_Amt_ECss,
        	        	        	this.dgvcD_Tot_FnlTax_Ddctd,
        	        	        	this.dgvcD_Pc_TotTds,
        	        	        	this.dgvcD_Lowr_Dedn_Reason,
        	        	        	this.dgvcD_Tcs_TotPurchase,
        	        	        	this.dgvcD_Crtfct_No,
        	        	        	this.dgvcD_Crtfct_FrnshgDt_Str});
        	this.dgvDdctees.Location = new System.Drawing.Point(6, 6);
        	this.dgvDdctees.Name = "dgvDdctees";
        	this.dgvDdctees.RowHeadersWidth = 25;
        	dataGridViewCellStyle9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dgvDdctees.RowsDefaultCellStyle = dataGridViewCellStyle9;
        	this.dgvDdctees.Size = new System.Drawing.Size(753, 348);
        	this.dgvDdctees.TabIndex = 15;
        	this.dgvDdctees.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCVC_All);
        	this.dgvDdctees.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgvALL);
        	this.dgvDdctees.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVldtg_DgvALL);
        	this.dgvDdctees.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
        	this.dgvDdctees.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDownALL);
        	// 
        	// dgvcD_Ddee_Cd
        	// 
        	this.dgvcD_Ddee_Cd.DataPropertyName = "Ddee_Cd";
        	this.dgvcD_Ddee_Cd.Frozen = true;
        	this.dgvcD_Ddee_Cd.HeaderText = "Deductee Code";
        	this.dgvcD_Ddee_Cd.MaxInputLength = 7;
        	this.dgvcD_Ddee_Cd.Name = "dgvcD_Ddee_Cd";
        	this.dgvcD_Ddee_Cd.Width = 70;
        	// 
        	// dgvcD_De_Name
        	// 
        	this.dgvcD_De_Name.DataPropertyName = "De_Name";
        	dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Info;
        	this.dgvcD_De_Name.DefaultCellStyle = dataGridViewCellStyle10;
        	this.dgvcD_De_Name.Frozen = true;
        	this.dgvcD_De_Name.HeaderText = "Deductee  Name";
        	this.dgvcD_De_Name.Name = "dgvcD_De_Name";
        	this.dgvcD_De_Name.ReadOnly = true;
        	this.dgvcD_De_Name.Width = 210;
        	// 
        	// dgvcD_Chln_SrlNo_Csv
        	// 
        	this.dgvcD_Chln_SrlNo_Csv.DataPropertyName = "Chln_SrlNo_Csv";
        	this.dgvcD_Chln_SrlNo_Csv.Frozen = true;
        	this.dgvcD_Chln_SrlNo_Csv.HeaderText = "Challan Serial No.";
        	this.dgvcD_Chln_SrlNo_Csv.MaxInputLength = 10;
        	this.dgvcD_Chln_SrlNo_Csv.Name = "dgvcD_Chln_SrlNo_Csv";
        	// 
        	// dgvcD_Cr_Pay_Date_Str
        	// 
        	this.dgvcD_Cr_Pay_Date_Str.DataPropertyName = "Cr_Pay_Date_Str";
        	dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        	dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle11.Format = "d";
        	dataGridViewCellStyle11.NullValue = "dd/mm/yyyy";
        	this.dgvcD_Cr_Pay_Date_Str.DefaultCellStyle = dataGridViewCellStyle11;
        	this.dgvcD_Cr_Pay_Date_Str.Frozen = true;
        	this.dgvcD_Cr_Pay_Date_Str.HeaderText = "Cr/Py\u00A0Date";
        	this.dgvcD_Cr_Pay_Date_Str.MaxInputLength = 10;
        	this.dgvcD_Cr_Pay_Date_Str.Name = "dgvcD_Cr_Pay_Date_Str";
        	this.dgvcD_Cr_Pay_Date_Str.Width = 90;
        	// 
        	// dgvcD_Ddctn_Date_Str
        	// 
        	this.dgvcD_Ddctn_Date_Str.DataPropertyName = "Ddctn_Date_Str";
        	dataGridViewCellStyle12.Format = "d";
        	dataGridViewCellStyle12.NullValue = "dd/mm/yyyy";
        	this.dgvcD_Ddctn_Date_Str.DefaultCellStyle = dataGridViewCellStyle12;
        	this.dgvcD_Ddctn_Date_Str.HeaderText = "Deduction Date";
        	this.dgvcD_Ddctn_Date_Str.Name = "dgvcD_Ddctn_Date_Str";
        	this.dgvcD_Ddctn_Date_Str.Width = 90;
        	// 
        	// dgvcD_Cr_Pay_Amt
        	// 
        	this.dgvcD_Cr_Pay_Amt.DataPropertyName = "Cr_Pay_Amt";
        	dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle13.Format = "N0";
        	dataGridViewCellStyle13.NullValue = null;
        	this.dgvcD_Cr_Pay_Amt.DefaultCellStyle = dataGridViewCellStyle13;
        	this.dgvcD_Cr_Pay_Amt.HeaderText = "Cr/Pay\u00A0Amt";
        	this.dgvcD_Cr_Pay_Amt.MaxInputLength = 10;
        	this.dgvcD_Cr_Pay_Amt.Name = "dgvcD_Cr_Pay_Amt";
        	this.dgvcD_Cr_Pay_Amt.Width = 90;
        	// 
        	// dgvcD_Amt_Tds
        	// 
        	this.dgvcD_Amt_Tds.DataPropertyName = "Amt_Tds";
        	dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle14.Format = "N0";
        	this.dgvcD_Amt_Tds.DefaultCellStyle = dataGridViewCellStyle14;
        	this.dgvcD_Amt_Tds.HeaderText = "Tax";
        	this.dgvcD_Amt_Tds.MaxInputLength = 12;
        	this.dgvcD_Amt_Tds.Name = "dgvcD_Amt_Tds";
        	this.dgvcD_Amt_Tds.Width = 85;
        	// 
        	// dgvcD_Amt_Surchrg
        	// 
        	this.dgvcD_Amt_Surchrg.DataPropertyName = "Amt_Surchrg";
        	dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle15.Format = "N0";
        	this.dgvcD_Amt_Surchrg.DefaultCellStyle = dataGridViewCellStyle15;
        	this.dgvcD_Amt_Surchrg.HeaderText = "Surcharge";
        	this.dgvcD_Amt_Surchrg.MaxInputLength = 12;
        	this.dgvcD_Amt_Surchrg.Name = "dgvcD_Amt_Surchrg";
        	this.dgvcD_Amt_Surchrg.Width = 70;
        	// 
        	// dgvcD_Amt_ECss
        	// 
        	this.dgvcD_Amt_ECss.DataPropertyName = "Amt_ECss";
        	dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle16.Format = "N0";
        	this.dgvcD_Amt_ECss.DefaultCellStyle = dataGridViewCellStyle16;
        	this.dgvcD_Amt_ECss.HeaderText = "Edu.Cess";
        	this.dgvcD_Amt_ECss.MaxInputLength = 12;
        	this.dgvcD_Amt_ECss.Name = "dgvcD_Amt_ECss";
        	this.dgvcD_Amt_ECss.Width = 70;
        	// 
        	// dgvcD_Tot_FnlTax_Ddctd
        	// 
        	this.dgvcD_Tot_FnlTax_Ddctd.DataPropertyName = "Tot_FnlTax_Ddctd";
        	dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Info;
        	this.dgvcD_Tot_FnlTax_Ddctd.DefaultCellStyle = dataGridViewCellStyle17;
        	this.dgvcD_Tot_FnlTax_Ddctd.HeaderText = "Total Tax";
        	this.dgvcD_Tot_FnlTax_Ddctd.Name = "dgvcD_Tot_FnlTax_Ddctd";
        	this.dgvcD_Tot_FnlTax_Ddctd.ReadOnly = true;
        	this.dgvcD_Tot_FnlTax_Ddctd.Width = 95;
        	// 
        	// dgvcD_Pc_TotTds
        	// 
        	this.dgvcD_Pc_TotTds.DataPropertyName = "Pc_TotTds";
        	dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle18.Format = "N4";
        	this.dgvcD_Pc_TotTds.DefaultCellStyle = dataGridViewCellStyle18;
        	this.dgvcD_Pc_TotTds.HeaderText = "Total Rate\u00A0%";
        	this.dgvcD_Pc_TotTds.MaxInputLength = 8;
        	this.dgvcD_Pc_TotTds.Name = "dgvcD_Pc_TotTds";
        	this.dgvcD_Pc_TotTds.Width = 70;
        	// 
        	// dgvcD_Lowr_Dedn_Reason
        	// 
        	this.dgvcD_Lowr_Dedn_Reason.DataPropertyName = "Lowr_Dedn_Reason";
        	this.dgvcD_Lowr_Dedn_Reason.DisplayStyleForCurrentCellOnly = true;
        	this.dgvcD_Lowr_Dedn_Reason.HeaderText = "Lowr.Reason";
        	this.dgvcD_Lowr_Dedn_Reason.Name = "dgvcD_Lowr_Dedn_Reason";
        	this.dgvcD_Lowr_Dedn_Reason.Width = 90;
        	// 
        	// dgvcD_Tcs_TotPurchase
        	// 
        	this.dgvcD_Tcs_TotPurchase.DataPropertyName = "Tcs_TotPurchase";
        	dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle19.Format = "N0";
        	dataGridViewCellStyle19.NullValue = null;
        	this.dgvcD_Tcs_TotPurchase.DefaultCellStyle = dataGridViewCellStyle19;
        	this.dgvcD_Tcs_TotPurchase.HeaderText = "Purchase Value";
        	this.dgvcD_Tcs_TotPurchase.MaxInputLength = 12;
        	this.dgvcD_Tcs_TotPurchase.Name = "dgvcD_Tcs_TotPurchase";
        	this.dgvcD_Tcs_TotPurchase.Width = 90;
        	// 
        	// dgvcD_Crtfct_No
        	// 
        	this.dgvcD_Crtfct_No.DataPropertyName = "Crtfct_No";
        	this.dgvcD_Crtfct_No.HeaderText = "Certificate #";
        	this.dgvcD_Crtfct_No.MaxInputLength = 10;
        	this.dgvcD_Crtfct_No.Name = "dgvcD_Crtfct_No";
        	this.dgvcD_Crtfct_No.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        	this.dgvcD_Crtfct_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        	// 
        	// dgvcD_Crtfct_FrnshgDt_Str
        	// 
        	this.dgvcD_Crtfct_FrnshgDt_Str.DataPropertyName = "Crtfct_FrnshgDt_Str";
        	this.dgvcD_Crtfct_FrnshgDt_Str.HeaderText = "Certificate\u00A0Dt.";
        	this.dgvcD_Crtfct_FrnshgDt_Str.MaxInputLength = 12;
        	this.dgvcD_Crtfct_FrnshgDt_Str.Name = "dgvcD_Crtfct_FrnshgDt_Str";
        	// 
        	// tpSalary
        	// 
        	this.tpSalary.Controls.Add(this.dgvSal);
        	this.tpSalary.Location = new System.Drawing.Point(4, 25);
        	this.tpSalary.Name = "tpSalary";
        	this.tpSalary.Size = new System.Drawing.Size(764, 361);
        	this.tpSalary.TabIndex = 1;
        	this.tpSalary.Text = "Salary Details";
        	this.tpSalary.UseVisualStyleBackColor = true;
        	// 
        	// dgvSal
        	// 
        	this.dgvSal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        	            | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.dgvSal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        	this.dgvSal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        	        	        	this.dgvcSCtr,
        	        	        	this.dgvcSDdee_Cd,
        	        	        	this.dgvcSDe_Name,
        	        	        	this.dgvcSSal_Amt,
        	        	        	this.dgvcSSal_Perqst,
        	        	        	this.dgvcSSal_Profit,
        	        	        	this.dgvcSSal_10Allwc,
        	        	        	this.dgvcSSal_EAll,
        	        	        	this.dgvcSSal_PTx,
        	        	        	this.dgvcSIncm_Othrs,
        	        	        	this.dgvcSBtn_6A,
        	        	        	this.dgvcSAmt_TaxOnTI,
        	        	        	this.dgvcSAmt_Surchrg,
        	        	        	this.dgvcSAmt_ECss,
        	        	        	this.dgvcSAmt_ECssSH,
        	        	        	this.dgvcSAmt_Rlf89,
        	        	        	this.dgvcSAmt_Tds,
        	        	        	this.dgvcSAmt_TxPdEmplyr});
        	this.dgvSal.Location = new System.Drawing.Point(7, 6);
        	this.dgvSal.Name = "dgvSal";
        	this.dgvSal.RowHeadersWidth = 25;
        	this.dgvSal.Size = new System.Drawing.Size(750, 348);
        	this.dgvSal.TabIndex = 7;
        	this.dgvSal.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSal_CellValueChanged);
        	this.dgvSal.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgvSal);
        	this.dgvSal.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
        	this.dgvSal.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSal_CellContentClick);
        	// 
        	// dgvcSCtr
        	// 
        	this.dgvcSCtr.DataPropertyName = "Ctr";
        	this.dgvcSCtr.Frozen = true;
        	this.dgvcSCtr.HeaderText = "Srl #";
        	this.dgvcSCtr.MaxInputLength = 4;
        	this.dgvcSCtr.Name = "dgvcSCtr";
        	this.dgvcSCtr.Width = 45;
        	// 
        	// dgvcSDdee_Cd
        	// 
        	this.dgvcSDdee_Cd.DataPropertyName = "Ddee_Cd";
        	this.dgvcSDdee_Cd.Frozen = true;
        	this.dgvcSDdee_Cd.HeaderText = "Employee Code";
        	this.dgvcSDdee_Cd.MaxInputLength = 7;
        	this.dgvcSDdee_Cd.Name = "dgvcSDdee_Cd";
        	this.dgvcSDdee_Cd.Width = 75;
        	// 
        	// dgvcSDe_Name
        	// 
        	this.dgvcSDe_Name.DataPropertyName = "De_Name";
        	dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Info;
        	this.dgvcSDe_Name.DefaultCellStyle = dataGridViewCellStyle20;
        	this.dgvcSDe_Name.Frozen = true;
        	this.dgvcSDe_Name.HeaderText = "Employee  Name";
        	this.dgvcSDe_Name.Name = "dgvcSDe_Name";
        	this.dgvcSDe_Name.ReadOnly = true;
        	this.dgvcSDe_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        	this.dgvcSDe_Name.Width = 150;
        	// 
        	// dgvcSSal_Amt
        	// 
        	this.dgvcSSal_Amt.DataPropertyName = "Sal_Amt";
        	dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle21.Format = "N0";
        	dataGridViewCellStyle21.NullValue = null;
        	this.dgvcSSal_Amt.DefaultCellStyle = dataGridViewCellStyle21;
        	this.dgvcSSal_Amt.HeaderText = "Salary Amount";
        	this.dgvcSSal_Amt.MaxInputLength = 11;
        	this.dgvcSSal_Amt.Name = "dgvcSSal_Amt";
        	// 
        	// dgvcSSal_Perqst
        	// 
        	this.dgvcSSal_Perqst.DataPropertyName = "Sal_Perqst";
        	dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle22.Format = "N0";
        	this.dgvcSSal_Perqst.DefaultCellStyle = dataGridViewCellStyle22;
        	this.dgvcSSal_Perqst.HeaderText = "Perquisite u/s 17(2)";
        	this.dgvcSSal_Perqst.MaxInputLength = 11;
        	this.dgvcSSal_Perqst.Name = "dgvcSSal_Perqst";
        	// 
        	// dgvcSSal_Profit
        	// 
        	this.dgvcSSal_Profit.DataPropertyName = "Sal_Profit";
        	dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle23.Format = "N0";
        	this.dgvcSSal_Profit.DefaultCellStyle = dataGridViewCellStyle23;
        	this.dgvcSSal_Profit.HeaderText = "Profit u/s\u00A017(3)";
        	this.dgvcSSal_Profit.MaxInputLength = 11;
        	this.dgvcSSal_Profit.Name = "dgvcSSal_Profit";
        	// 
        	// dgvcSSal_10Allwc
        	// 
        	this.dgvcSSal_10Allwc.DataPropertyName = "Sal_10Allwc";
        	dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle24.Format = "N0";
        	this.dgvcSSal_10Allwc.DefaultCellStyle = dataGridViewCellStyle24;
        	this.dgvcSSal_10Allwc.HeaderText = "Exempt\u00A0u/s\u00A010";
        	this.dgvcSSal_10Allwc.MaxInputLength = 11;
        	this.dgvcSSal_10Allwc.Name = "dgvcSSal_10Allwc";
        	this.dgvcSSal_10Allwc.Width = 110;
        	// 
        	// dgvcSSal_EAll
        	// 
        	this.dgvcSSal_EAll.DataPropertyName = "Sal_EAll";
        	dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle25.Format = "N0";
        	this.dgvcSSal_EAll.DefaultCellStyle = dataGridViewCellStyle25;
        	this.dgvcSSal_EAll.HeaderText = "Entertainment Allowance";
        	this.dgvcSSal_EAll.MaxInputLength = 11;
        	this.dgvcSSal_EAll.Name = "dgvcSSal_EAll";
        	this.dgvcSSal_EAll.Width = 110;
        	// 
        	// dgvcSSal_PTx
        	// 
        	this.dgvcSSal_PTx.DataPropertyName = "Sal_PTx";
        	dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle26.Format = "N0";
        	this.dgvcSSal_PTx.DefaultCellStyle = dataGridViewCellStyle26;
        	this.dgvcSSal_PTx.HeaderText = "Profession Tax";
        	this.dgvcSSal_PTx.MaxInputLength = 11;
        	this.dgvcSSal_PTx.Name = "dgvcSSal_PTx";
        	// 
        	// dgvcSIncm_Othrs
        	// 
        	this.dgvcSIncm_Othrs.DataPropertyName = "Incm_Othrs";
        	dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle27.Format = "N0";
        	this.dgvcSIncm_Othrs.DefaultCellStyle = dataGridViewCellStyle27;
        	this.dgvcSIncm_Othrs.HeaderText = "Other Income";
        	this.dgvcSIncm_Othrs.MaxInputLength = 11;
        	this.dgvcSIncm_Othrs.Name = "dgvcSIncm_Othrs";
        	// 
        	// dgvcSBtn_6A
        	// 
        	this.dgvcSBtn_6A.HeaderText = "Deduction u/c\u00A06A";
        	this.dgvcSBtn_6A.Name = "dgvcSBtn_6A";
        	this.dgvcSBtn_6A.Text = "Feed";
        	this.dgvcSBtn_6A.ToolTipText = "Click here to Feed Deduction under Chapter VIA Entries  . . .";
        	this.dgvcSBtn_6A.UseColumnTextForButtonValue = true;
        	this.dgvcSBtn_6A.Width = 80;
        	// 
        	// dgvcSAmt_TaxOnTI
        	// 
        	this.dgvcSAmt_TaxOnTI.DataPropertyName = "Amt_TaxOnTI";
        	dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle28.Format = "N0";
        	this.dgvcSAmt_TaxOnTI.DefaultCellStyle = dataGridViewCellStyle28;
        	this.dgvcSAmt_TaxOnTI.HeaderText = "Tax on Total Income";
        	this.dgvcSAmt_TaxOnTI.MaxInputLength = 11;
        	this.dgvcSAmt_TaxOnTI.Name = "dgvcSAmt_TaxOnTI";
        	// 
        	// dgvcSAmt_Surchrg
        	// 
        	this.dgvcSAmt_Surchrg.DataPropertyName = "Amt_Surchrg";
        	dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle29.Format = "N0";
        	this.dgvcSAmt_Surchrg.DefaultCellStyle = dataGridViewCellStyle29;
        	this.dgvcSAmt_Surchrg.HeaderText = "Surcharge";
        	this.dgvcSAmt_Surchrg.MaxInputLength = 11;
        	this.dgvcSAmt_Surchrg.Name = "dgvcSAmt_Surchrg";
        	// 
        	// dgvcSAmt_ECss
        	// 
        	this.dgvcSAmt_ECss.DataPropertyName = "Amt_ECss";
        	dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle30.Format = "N0";
        	this.dgvcSAmt_ECss.DefaultCellStyle = dataGridViewCellStyle30;
        	this.dgvcSAmt_ECss.HeaderText = "Education cess";
        	this.dgvcSAmt_ECss.MaxInputLength = 10;
        	this.dgvcSAmt_ECss.Name = "dgvcSAmt_ECss";
        	// 
        	// dgvcSAmt_ECssSH
        	// 
        	this.dgvcSAmt_ECssSH.DataPropertyName = "Amt_ECssSH";
        	dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle31.Format = "N0";
        	this.dgvcSAmt_ECssSH.DefaultCellStyle = dataGridViewCellStyle31;
        	this.dgvcSAmt_ECssSH.HeaderText = "H & S Education cess";
        	this.dgvcSAmt_ECssSH.MaxInputLength = 10;
        	this.dgvcSAmt_ECssSH.Name = "dgvcSAmt_ECssSH";
        	// 
        	// dgvcSAmt_Rlf89
        	// 
        	this.dgvcSAmt_Rlf89.DataPropertyName = "Amt_Rlf89";
        	dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle32.Format = "N0";
        	this.dgvcSAmt_Rlf89.DefaultCellStyle = dataGridViewCellStyle32;
        	this.dgvcSAmt_Rlf89.HeaderText = "Relief u/s 89";
        	this.dgvcSAmt_Rlf89.MaxInputLength = 11;
        	this.dgvcSAmt_Rlf89.Name = "dgvcSAmt_Rlf89";
        	this.dgvcSAmt_Rlf89.Width = 120;
        	// 
        	// dgvcSAmt_Tds
        	// 
        	this.dgvcSAmt_Tds.DataPropertyName = "Amt_Tds";
        	dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle33.Format = "N0";
        	this.dgvcSAmt_Tds.DefaultCellStyle = dataGridViewCellStyle33;
        	this.dgvcSAmt_Tds.HeaderText = "Tax Deducted";
        	this.dgvcSAmt_Tds.MaxInputLength = 11;
        	this.dgvcSAmt_Tds.Name = "dgvcSAmt_Tds";
        	this.dgvcSAmt_Tds.Width = 110;
        	// 
        	// dgvcSAmt_TxPdEmplyr
        	// 
        	this.dgvcSAmt_TxPdEmplyr.DataPropertyName = "Amt_TxPdEmplyr";
        	dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        	dataGridViewCellStyle34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle34.Format = "N0";
        	this.dgvcSAmt_TxPdEmplyr.DefaultCellStyle = dataGridViewCellStyle34;
        	this.dgvcSAmt_TxPdEmplyr.HeaderText = "Tax paid by Employer";
        	this.dgvcSAmt_TxPdEmplyr.MaxInputLength = 9;
        	this.dgvcSAmt_TxPdEmplyr.Name = "dgvcSAmt_TxPdEmplyr";
        	// 
        	// ofdCsvImport
        	// 
        	this.ofdCsvImport.Filter = "CSV Files|*.csv";
        	this.ofdCsvImport.Title = "Import CSV File";
        	// 
        	// btnImportCsv
        	// 
        	this.btnImportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        	this.btnImportCsv.Location = new System.Drawing.Point(7, 399);
        	this.btnImportCsv.Name = "btnImportCsv";
        	this.btnImportCsv.Size = new System.Drawing.Size(120, 26);
        	this.btnImportCsv.TabIndex = 18;
        	this.btnImportCsv.Text = "Import  \'*.csv\'";
        	this.btnImportCsv.Click += new System.EventHandler(this.ClickBtnImport);
        	// 
        	// btnImportCsvALL
        	// 
        	this.btnImportCsvALL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        	this.btnImportCsvALL.Location = new System.Drawing.Point(157, 399);
        	this.btnImportCsvALL.Name = "btnImportCsvALL";
        	this.btnImportCsvALL.Size = new System.Drawing.Size(120, 26);
        	this.btnImportCsvALL.TabIndex = 19;
        	this.btnImportCsvALL.Text = "Import  \'*.csv\'";
        	this.btnImportCsvALL.Visible = false;
        	this.btnImportCsvALL.Click += new System.EventHandler(this.ClickBtnImport_ALL);
        	// 
        	// btnSaveALL
        	// 
        	this.btnSaveALL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        	this.btnSaveALL.Location = new System.Drawing.Point(456, 399);
        	this.btnSaveALL.Name = "btnSaveALL";
        	this.btnSaveALL.Size = new System.Drawing.Size(87, 26);
        	this.btnSaveALL.TabIndex = 20;
        	this.btnSaveALL.Text = "Save";
        	this.btnSaveALL.Visible = false;
        	this.btnSaveALL.Click += new System.EventHandler(this.ClickBtnSaveALL);
        	// 
        	// btnImportSD
        	// 
        	this.btnImportSD.Location = new System.Drawing.Point(306, 399);
        	this.btnImportSD.Name = "btnImportSD";
        	this.btnImportSD.Size = new System.Drawing.Size(120, 28);
        	this.btnImportSD.TabIndex = 33;
        	this.btnImportSD.Text = "Import  \'*.csv\'";
        	this.btnImportSD.UseVisualStyleBackColor = true;
        	this.btnImportSD.Visible = false;
        	this.btnImportSD.Click += new System.EventHandler(this.ClickBtnImport_SD);
        	// 
        	// FrmTds_ChllnRaw
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.ClientSize = new System.Drawing.Size(779, 434);
        	this.Controls.Add(this.btnImportSD);
        	this.Controls.Add(this.btnSaveALL);
        	this.Controls.Add(this.btnImportCsvALL);
        	this.Controls.Add(this.btnImportCsv);
        	this.Controls.Add(this.tabControl);
        	this.Controls.Add(this.btnPrint);
        	this.Controls.Add(this.btnSave);
        	this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.MinimumSize = new System.Drawing.Size(787, 468);
        	this.Name = "FrmTds_ChllnRaw";
        	this.ShowIcon = false;
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        	this.Text = "  TDS  Challan  Entries   (Advance  Payment)";
        	this.Shown += new System.EventHandler(this.ShownFrmEtdsChlln);
        	this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
        	((System.ComponentModel.ISupportInitialize)(this.dgvTdsChallan)).EndInit();
        	this.tabControl.ResumeLayout(false);
        	this.tpQ1.ResumeLayout(false);
        	this.tpAllDdctee.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.dgvDdctees)).EndInit();
        	this.tpSalary.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.dgvSal)).EndInit();
        	this.ResumeLayout(false);
        }
    }
}
