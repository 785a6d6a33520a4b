/*
 * Edits the revised TDS/TCS return for one quarter: the challans with their deductees and, for
 * form 1 quarter 4 only, the salary rows with their 6A entries. RetrieveData asks the Tds data
 * manager which return to revise and binds the result to two grids. Each row carries a
 * RevisionState that drives its colour and read-only state: 1 unchanged, 2 and 3 changed, 9 added
 * here, 6 to 8 marked deleted. Grid events recompute those states as cells change, as rows are
 * added, deleted or undeleted, and as the deductee and 6A dialogs return. Save validates the
 * challans, drops rows that have nothing to send, passes the rest to TdsRevDataSave and then
 * reloads. Bank and employee codes are checked against master lists cached in the form, with
 * dialogs to pick an entry or add a new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Forms;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Reports;

using tattva2.csv;
using tattva2.forms;

namespace BrileNex.eTds0910.Forms {
    // FrmTds_ChllnRev
    internal class FrmTds_ChllnRev : Form {
        /// <summary>
        /// Row colours shared by both grids and the legend boxes. Light yellow marks state 3, light
        /// blue state 2, light coral states 6 to 8, and light green added rows (state 9). State 1
        /// rows get Color.Empty or White.
        /// </summary>
        private static readonly Color Klr_ModifyManl = Color.LightYellow;
        private static readonly Color Klr_ModifyAuto = Color.LightBlue;
        private static readonly Color Klr_Delete = Color.LightCoral;
        private static readonly Color Klr_Add = Color.LightGreen;

        #region Controls

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dgvTdsChallan;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpQ1;
        private System.Windows.Forms.OpenFileDialog ofdCsvImport;
        private System.Windows.Forms.Button btnImportCsv;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcTds_Sectn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBnk_BSR_Cd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcChln_SrlNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTaxPd_toCG_Dt_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_Surchrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_ECss;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_Int;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_Penalty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_Others;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcBuk_Ntry;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcCo_NonCo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcChqDD_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcChqDD_Dt_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcChln_Dt_Str;
        private System.Windows.Forms.DataGridViewButtonColumn dgvcBtnDdctees;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDrawn_On;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcRcvg_Bank;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcRcvg_Branch;
        private System.Windows.Forms.TabPage tpSalary;
        private System.Windows.Forms.DataGridView dgvSal;
        private System.Windows.Forms.GroupBox gbxKolor;
        private System.Windows.Forms.TextBox tbMAuto;
        private System.Windows.Forms.TextBox tbMmanual;
        private System.Windows.Forms.Label lblMmanual;
        private System.Windows.Forms.Label lblMAuto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDelete;
        private System.Windows.Forms.Label lblAdd;
        private System.Windows.Forms.TextBox tbAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSCtr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSDdee_Cd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSDe_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSSal_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSSal_Perqst;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSSal_Profit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSSal_10Allwc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSSal_EAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSSal_PTx;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSIncm_Othrs;
        private System.Windows.Forms.DataGridViewButtonColumn dgvcSBtn_6A;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSAmt_TaxOnTI;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSAmt_Surchrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSAmt_ECss;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSAmt_ECssSH;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSAmt_Rlf89;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSAmt_Tds;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSAmt_TxPdEmplyr;

        #endregion Controls

        /// <summary>
        /// Set by RetrieveData when no return has been filed or loading throws. Only
        /// ShownFrmEtdsChlln reads it, so the form closes only when the first load fails.
        /// </summary>
        private bool mCloseThisForm = false;
        /// <summary>
        /// Backing field of ControlsChanged. While it is true, FrmClosing asks to save and
        /// sicTabControl skips its reload.
        /// </summary>
        private bool mControlsChanged = false;

        /// <summary>
        /// Both are replaced by the constructor arguments. Form 1 with quarter 4 is the only
        /// combination that keeps the salary tab and loads salary rows.
        /// </summary>
        private int mFormNo = 4;
        private int mQrtrNo = 1;

        /// <summary>
        /// Next free counters. RetrieveData stores the store's last counters plus one, so a last
        /// challan counter of 5 gives 6. DoSave passes the challan, deductee and main salary
        /// counters to SetValue4Revsn.
        /// </summary>
        private int mLastChllnCtr = 0;
        private int mLastDeCtr = 0;
        private int mLastSalMnCtr = 0;
        private int mLastSalOthrCtr = 0;

        /// <summary>
        /// Derived from the form number in the constructor. It selects the window title and whether
        /// the section column is shown; at 9 the section code is forced to 92A or 92B.
        /// </summary>
        private int mChllnMode = 3;
        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        private iGuiTds mTdsDataMngr = null;

        /// <summary>
        /// Used by ClickBtnPrint to print the current challan.
        /// </summary>
        private iTdsReportManager mTdsRepoMngr = null;

        #region Form Data

        // Ddctr Details
        private Tds_MstDdctr mMstDedctr = new Tds_MstDdctr();

        /// <summary>
        /// Derived from the form number. It is passed to the deductee dialog and to SetValue4Revsn.
        /// </summary>
        private int mDeMode = 2;

        // Deductee Details
        private FrmTds_DdcteeList mFrmFileNoList = null;

        // Deductee Codes Hash : for quick search
        private Dictionary<string, Tds_MstDdctee> mDicMstDdcteeCds = new Dictionary<string, Tds_MstDdctee>();

        // Bank Details
        private FrmTds_BankList mFrmBankList = null;

        // Bank Codes Hash : for quick search
        private List<string> mLstMstBnkCds = new List<string>();

        // Retrieved Banks
        private Tds_MstBank[] mRtrvdBnks = null;

        // Challan Curr Data
        private FormBinding<Tds_Challan> mFormChlln = null;

        /// <summary>
        /// Backing list of the challan grid. BindChlln refills it in place and the CSV import
        /// appends to it directly, and mblChllnItemsQ1 wraps this same list.
        /// </summary>
        private List<Tds_Challan> mLstChllnItemsQ1 = new List<Tds_Challan>();
        private BindingList<Tds_Challan> mblChllnItemsQ1 = null;

        // Salaries
        private List<Tds_Sal_Mn> mLstWrkgSal = new List<Tds_Sal_Mn>();
        /// <summary>
        /// Null unless the form is 24Q quarter 4 at construction. BindSalary replaces it with a new
        /// wrapper around mLstWrkgSal on each load.
        /// </summary>
        private BindingList<Tds_Sal_Mn> mblWrkgSal = null;

        #endregion Form Data

        #region To Reset with Bank

        /// <summary>
        /// Hands the CellValidating result for the BSR code column to CellValidated. It holds the
        /// bank chosen or added for the typed code, or null when none came back.
        /// </summary>
        private Tds_MstBank mResetWithBank = null;

        /// <summary>
        /// True when CellValidated must rewrite the BSR, bank and branch cells, which is when no
        /// bank came back or its code differs from the typed one. dgvChlln_CllVldtd clears it as
        /// soon as it acts.
        /// </summary>
        private bool mResetBindings = false;

        #endregion To Reset with Bank

        #region Constructor

        /// <summary>
        /// Takes the ITax and Tds data managers and the report manager from the client interface
        /// and derives the challan and deductee modes from the form number. It builds the bank and
        /// deductee help forms once; each is rebuilt only after a new master entry is saved. The
        /// deductee list gets 2 for form 1 and 1 otherwise, the same rule RetrieveMstDdctee uses.
        /// </summary>
        public FrmTds_ChllnRev(iClientInterface pClientInterface, int pFormNo, int pQrtrNo) {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            mTdsDataMngr = mClientInterface.Tds;

            mFormNo = pFormNo;
            mQrtrNo = pQrtrNo;
            mChllnMode = TdsUtils.GetRawChllnModeByFormNo(pFormNo);
            mDeMode = TdsUtils.GetDeModeByFormNo(pFormNo);

            mFrmBankList = new FrmTds_BankList(mClientInterface);

            mTdsRepoMngr = mClientInterface.TdsRepManager;

            mFrmFileNoList = new FrmTds_DdcteeList(pClientInterface, (mFormNo == 1) ? 2 : 1, false);

            if ((mFormNo == 1) && (mQrtrNo == 4)) {  // 24Q
                // For 24Q quarter 4 the salary binding list must exist before CustomInitialize, so
                // dgvSal is bound from the start. Otherwise dgvSal gets a null data source and its
                // tab is removed.
                mblWrkgSal = new BindingList<Tds_Sal_Mn>(mLstWrkgSal);
            }

            // CustomInitialize works on the designer controls, so it must run after
            // InitializeComponent.
            InitializeComponent();
            CustomInitialize();
        }//ctr

        /// <summary>
        /// Runs once from the constructor with layout suspended. It styles the form, buttons and
        /// legend, adapts the title and section column to the challan mode, removes the salary tab
        /// when not needed, and fills the three combo columns.
        /// </summary>
        private void CustomInitialize() {
            this.SuspendLayout();

            mFormChlln = new FormBinding<Tds_Challan>(this);  // no binding source . . .

            #region Initialize Challan

            // The designer supplies the columns with DataPropertyName set. Auto-generation would
            // add a column for every public property of the bound item.
            dgvTdsChallan.AutoGenerateColumns = false;

            // Section Combo
            dgvcTds_Sectn.DropDownWidth = 300;
            // the bank picked for a BSR code is written once Mono's grid has set the code typed
            Utils_Gui.HandleAfterCommitOnMono(dgvTdsChallan, dgvChlln_CllVldtd);

            #endregion Initialize Challan

            #region Initialize Salary

            dgvSal.AutoGenerateColumns = false;
            dgvSal.DataSource = mblWrkgSal;

            #endregion Initialize Salary
            
            #region Initialize Form & Controls

            // Form
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            
            // Buttons
            Utils_Gui.SetButtonProperties(
                  btnSave
                , Messages.Gui_ToolTip_BtnSave
                , false
                , ConstBttn.KlrSave
                , "btnSave"
                , Cursors.Hand
            );

            Utils_Gui.SetButtonProperties(
                  btnPrint
                , Messages.Gui_ToolTip_BtnReport
                , false
                , ConstBttn.KlrReport
                , "btnReport"
                , Cursors.Hand
            );

            // The import button is styled here; sicTabControl decides when it is visible.
            Utils_Gui.SetButtonProperties(
                  btnImportCsv
                , "Pick a File  (Excel *.csv) of CHALLAN Entries  . . ."
                , false
                , ConstBttn.KlrLoad
                , "btnLoad"
                , Cursors.Hand
            );

            // TabControl
            Utils_Gui.SetTabPgKlr(new TabPage[] { tpQ1, tpSalary }, ConstantsGui.KlrScrn_DE, string.Empty);

             // Legend
            tbMmanual.BackColor = FrmTds_ChllnRev.Klr_ModifyManl;
            tbMAuto.BackColor = FrmTds_ChllnRev.Klr_ModifyAuto;
            tbAdd.BackColor = FrmTds_ChllnRev.Klr_Add;
            tbDelete.BackColor = FrmTds_ChllnRev.Klr_Delete;

            #endregion Initialize Form & Controls

            #region Customized initialisation of Controls

            // Modes 6 and 4 keep the section column under a TCS header. Mode 9 removes it, because
            // the salary section is set in code from the deductor type.
            if (mChllnMode == 3) {  // TDS  Challan
                this.Text = "  TDS  Challan  Entries   (26Q - Raw Data)";
            }
            else if (mChllnMode == 9) {  // TDS  SALARY  Challan
                this.Text = "  TDS  Challan  Entries  for Salary (24Q - Raw Data)";
                dgvTdsChallan.Columns.Remove(this.dgvcTds_Sectn);
            }
            else if (mChllnMode == 6) {  // TCS  Challan
                this.Text = "  TCS  Challan  Entries   (27EQ - Raw Data)";
                this.dgvcTds_Sectn.HeaderText = "Tcs\u00A0Sectn";
            }
            else if (mChllnMode == 12) {  // Non-Resident  Challan
                this.Text = "  TDS  Challan  Entries   (27Q - Raw Data)";
            }
            else if (mChllnMode == 4) {  // eTcs Advance Payment
                this.Text = "  TCS  Challan  Entries   (27EQ - Advance  Payment)";
                this.dgvcTds_Sectn.HeaderText = "Tcs\u00A0Sectn";
            }  

            // Salary
            if ((mFormNo != 1) || (mQrtrNo != 4)) {
                tabControl.Controls.Remove(tpSalary);
            }

            // Appends the quarter to the designer text "Quarter # ", so quarter 3 shows "Quarter #
            // 3".
            tpQ1.Text = tpQ1.Text + (mQrtrNo).ToString ();

            #endregion Customized initialisation of Controls

            #region DataGridView Combo Data Assignment

            // Controls to be assigned with List Items
            ListControlItem.AssignListToDgvcCombo(dgvcTds_Sectn, TdsUtils.MasterSectionsCmbAssign(mFormNo));

            // RefineData later coerces imported Buk_Ntry and Co_NonCo values so that they fall
            // within these combo lists.
            ListControlItem.AssignListToDgvcCombo(dgvcBuk_Ntry, UtilsApp.YesNoList(false));
            ListControlItem.AssignListToDgvcCombo(dgvcCo_NonCo, UtilsApp.StringPairs(TdsChllnType.sDesc, TdsChllnType.iValue, false));
            #endregion DataGridView Combo Data Assignment

            this.ResumeLayout(false);
        }//CustomInitialize()

        /// <summary>
        /// Rebuilds the BSR code list that ChkBsrCode tests. Only membership is tested, so a
        /// duplicate code does no harm.
        /// </summary>
        private void StoreBankCds(Tds_MstBank[] pBanks) {  // for quick search
            mLstMstBnkCds.Clear();

            foreach (Tds_MstBank bnk in pBanks) {
                mLstMstBnkCds.Add(bnk.Bnk_BSR_Cd);
            }
        }//StoreBankCds()
        #endregion Constructor

        #region Retrieve & Bind Data


        // The MOST IMP FUNCTION . . . Loads(One) or Reloads(Many) Data in the Grid . . . 
        private void RetrieveData() {
            // Decides which return is revised, then loads and binds it. If no return has been
            // filed (MaxFvuRtCtr below 1), the form closes. With no raw data, the last raw return
            // counter is used. With raw data present, ReturnCtr 0 and NewReturn false are sent.
            // Runs on Shown, after each save and whenever the challan tab is selected with nothing
            // unsaved, and replaces whatever the grids held.
            try {
                // lRevisionCnds gathers ReturnCtr and NewReturn; RetrieveRevRetData copies them
                // into the actual request.
                Tds_ChllnRevInfo lRevisionCnds = new Tds_ChllnRevInfo();
                Tds_DataStatusInfo lChkInput = new Tds_DataStatusInfo();
                lChkInput.Chln_Qrtr = mQrtrNo;
                lChkInput.FormNo = mFormNo;        
                Tds_DataStatusInfo lChkOutput = mTdsDataMngr.TdsDataStatus(lChkInput);
                if (lChkOutput.MaxFvuRtCtr < 1) {  // Initial State ??  Impossible . . . Return Not yet Filed . . .
                    MessageBox.Show(
                    "RETURN Not yet Filed  ! ! !"
                    + "\n\nSo REVISED Return Not Possible . . ."
                    , "RETURN NOT FILED !!!"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error);

                    mCloseThisForm = true;
                }
                else {
                    #region Parent "Return Data" for Challan

                    if (!lChkOutput.IsRawDataPresent) {
                        lRevisionCnds.ReturnCtr = lChkOutput.MaxRawRtCtr;
                        // A MaxFvuRtCtr of exactly 1 means only one return has been filed, so the
                        // else branch always starts a new revision. At 2 or more the user's answer
                        // decides.
                        if (lChkOutput.MaxFvuRtCtr > 1) {  // Update Existing Revised Data ??
                            DialogResult lDlgRes = MessageBox.Show(
                                                      "Create New Revised Return (Choose YES)"
                                                    + Environment.NewLine
                                                    + "OR"
                                                    + Environment.NewLine
                                                    + "Modify Last Revised Return (Choose NO) ?"
                                                , "Create NEW Revised Return ?"
                                                , MessageBoxButtons.YesNo
                                                , MessageBoxIcon.Question);
                            
                            lRevisionCnds.NewReturn = (lDlgRes == DialogResult.Yes);  // Return NEW Revised             
                        }
                        else {  // Only Raw Data + (Surely) One eTds Data
                            lRevisionCnds.NewReturn = true;  // Return NEW Revised                         
                        }
                    }
                    else {
                        lRevisionCnds.ReturnCtr = 0;
                        lRevisionCnds.NewReturn = false;
                    }

                    #endregion Parent "Return Data" for Challan

                    Tds_ChllnRevInfo lRetrvdData = RetrieveRevRetData(lRevisionCnds);

                    mLastChllnCtr = lRetrvdData.LastChllnCtr + 1;
                    mLastDeCtr = lRetrvdData.LastDdcteeCtr + 1;
                    mLastSalMnCtr = lRetrvdData.LastSalMnCtr + 1;
                    mLastSalOthrCtr = lRetrvdData.LastSalOthrCtr + 1;
                    // The banks arrive with the return data. StoreBankCds refreshes the list that
                    // ChkBsrCode checks, and CheckQrtr validates against mRtrvdBnks itself.
                    mRtrvdBnks = lRetrvdData.Mst_TdsBanks;
                    StoreBankCds(mRtrvdBnks);
                    // A null deductor keeps the previous one. The 92A/92B rule reads its
                    // Ddctr_Type.
                    if (lRetrvdData.MstDedctr != null) { mMstDedctr = lRetrvdData.MstDedctr; }

                    #region Bind Data on Form

                    // Challans are bound first. For 24Q quarter 4 the deductee master is reloaded
                    // before the salary rows, so employee codes typed later are checked against a
                    // fresh dictionary.
                    BindChlln(lRetrvdData.OrganiseData(true, mFormNo));// CHALLANS

                    if ((mFormNo == 1) && (mQrtrNo == 4)) {  // SALARY
                        RetrieveMstDdctee();
                        BindSalary(lRetrvdData.OrganiseDataSal(true));
                    }

                    #endregion Bind Data on Form


                }
            }
            catch (Exception ex) {
                // Any failure is displayed and flags the form to close (see mCloseThisForm).
                mClientInterface.DisplayException(ex);
                mCloseThisForm = true;
            }
        }//RetrieveData()

        // To Retrive Previous revised data
        private Tds_ChllnRevInfo RetrieveRevRetData(Tds_ChllnRevInfo pRevCnds) {
            // Builds a fresh request, so only the form number, the quarter and the two revision
            // fields reach TdsRevChllnRetrieve.
            Tds_ChllnRevInfo lInp = new Tds_ChllnRevInfo();
            lInp.FormNo = mFormNo;
            lInp.Chln_Qrtr = mQrtrNo;
            lInp.NewReturn = pRevCnds.NewReturn;
            lInp.ReturnCtr = pRevCnds.ReturnCtr;

            return mTdsDataMngr.TdsRevChllnRetrieve(lInp);
        }//RetrieveRevRetData()

        #region Challan

        // Data Reading from DataBase . . . 
        private void BindChlln(Tds_Challan[] pChallans) {
            // Refills the existing list object instead of replacing it. The import's AddRange and
            // the save filter therefore work on the list the grid shows.
            mLstChllnItemsQ1.Clear();
            mLstChllnItemsQ1.AddRange(pChallans);

            // To Bind Lock purpose also
            mblChllnItemsQ1 = new BindingList<Tds_Challan>(mLstChllnItemsQ1);
            dgvTdsChallan.DataSource = mblChllnItemsQ1;
            // after the grid's own handler: Mono's grid has the row of an item added only then
            mblChllnItemsQ1.ListChanged += new ListChangedEventHandler(mblChllnItemsQ1_ListChanged);  // Row Add <- Only through dgvTdsChallan
            Utils_Gui.KeepDgvNewRow(dgvTdsChallan, mblChllnItemsQ1);

            // The flag is cleared before ShowCurrList. A state 1 challan that its deductees
            // promote to 2 during colouring therefore still marks the form changed.
            this.ControlsChanged = false;
            ShowCurrList();  // color-wise display

            // After this, any cell value change marks the form changed. Each BindChlln call adds
            // one more subscription of the same handler, and all of them only set the same flag.
            dgvTdsChallan.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
        }//BindChlln()

        /// <summary>
        /// Colours each bound challan row by RevisionState: 9 green, 6 to 8 coral and read-only, 2
        /// blue, 3 yellow. State 1 rows go to SetChallanRevStateByDeductees, which may promote them
        /// to 2. Any other state leaves the row as it is.
        /// </summary>
        private void ShowCurrList() {
            foreach (DataGridViewRow dgvr in dgvTdsChallan.Rows) {
                if (dgvr.DataBoundItem != null && dgvr.DataBoundItem is Tds_Challan) {
                    Tds_Challan lrev = (Tds_Challan)dgvr.DataBoundItem;
                    if (lrev.RevisionState != 1) {
                        switch (lrev.RevisionState) {
                            case 9: {
                                dgvr.DefaultCellStyle.BackColor = Klr_Add;
                                break;
                            }

                            case 6:
                            case 7:
                            case 8: {
                                dgvr.ReadOnly = true;
                                dgvr.DefaultCellStyle.BackColor = Klr_Delete;
                                break;
                            }

                            case 2: {
                                dgvr.DefaultCellStyle.BackColor = Klr_ModifyAuto;
                                break;
                            }

                            case 3: {
                                dgvr.DefaultCellStyle.BackColor = Klr_ModifyManl;
                                break;
                            }
                            
                            default: { break; }
                        }
                    }
                    else {  // Unchanged
                        SetChallanRevStateByDeductees(lrev, dgvr);
                    }
                }
            }
        }//ShowCurrList()

        #endregion Challan

        #region Salary

        // Data Reading from DataBase . . . 
        private void BindSalary(Tds_Sal_Mn[] pSals) {
            // Salary counterpart of BindChlln: the same in-place refill, new wrapper, subscription
            // order and flag handling, with ShowCurrSalList doing the colouring.
            mLstWrkgSal.Clear();
            mLstWrkgSal.AddRange(pSals);

            mblWrkgSal = new BindingList<Tds_Sal_Mn>(mLstWrkgSal);
            dgvSal.DataSource = mblWrkgSal;
            // after the grid's own handler: Mono's grid has the row of an item added only then
            mblWrkgSal.ListChanged += new ListChangedEventHandler(mblWrkgSal_ListChanged);
            Utils_Gui.KeepDgvNewRow(dgvSal, mblWrkgSal);

            this.ControlsChanged = false;
            ShowCurrSalList();  // color-wise display

            dgvSal.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
        }//BindSalary()

        /// <summary>
        /// Unlike the challan grid, every salary row except added ones (state 9) is made read-only.
        /// A state 1 row with a PAN or automatic change is promoted to 2 and coloured blue, and
        /// states 6 to 8 turn coral.
        /// </summary>
        private void ShowCurrSalList() {
            foreach (DataGridViewRow dgvr in dgvSal.Rows) {
                if (dgvr.DataBoundItem != null && dgvr.DataBoundItem is Tds_Sal_Mn) {
                    Tds_Sal_Mn lrevSal = (Tds_Sal_Mn)dgvr.DataBoundItem;
                    bool lReadOnlyAble = true;
                    switch (lrevSal.RevisionState) {
                        case 1: {  // Check by PAN & Name
                            if (lrevSal.HasChangedPan() || lrevSal.HasChangedAuto()) {
                                lrevSal.RevisionState = 2;
                                dgvr.DefaultCellStyle.BackColor = FrmTds_ChllnRev.Klr_ModifyAuto;
                            }

                            break;
                        }

                        case 9: {
                            
                            dgvr.DefaultCellStyle.BackColor = FrmTds_ChllnRev.Klr_Add;
                            lReadOnlyAble = false;
                            break;
                        }

                        case 6:
                        case 7:
                        case 8: {
                            dgvr.DefaultCellStyle.BackColor = FrmTds_ChllnRev.Klr_Delete;
                            break;
                        }

                        case 2: {
                            dgvr.DefaultCellStyle.BackColor = FrmTds_ChllnRev.Klr_ModifyAuto;
                            break;
                        }

                        case 3: {
                            dgvr.DefaultCellStyle.BackColor = FrmTds_ChllnRev.Klr_ModifyManl;
                            break;
                        }

                        default: { break; }
                    }

                    dgvr.ReadOnly = lReadOnlyAble;
                }
            }
        }//ShowCurrSalList()

        /// <summary>
        /// Re-derives a salary row's state after the 6A dialog from its PAN and automatic changes
        /// only. None gives 1 with no colour; any gives 2 in blue. Manual changes are not checked
        /// here, so a state 3 row ends up as 1 or 2, while added rows (9) are left alone.
        /// </summary>
        private void SetSalMnRevStateBySalOthr(Tds_Sal_Mn lRow, DataGridViewRow dgvr) {
            if (lRow.RevisionState != 9) {
                bool lIsSalMnChanged = lRow.HasChangedPan() || lRow.HasChangedAuto();

                if (!lIsSalMnChanged) {
                    lRow.RevisionState = 1;
                    dgvr.DefaultCellStyle.BackColor = Color.Empty;
                }
                else {
                    dgvr.DefaultCellStyle.BackColor = FrmTds_ChllnRev.Klr_ModifyAuto;
                    lRow.RevisionState = 2;

                }
            }
        }//SetSalMnRevStateBySalOthr()

        #endregion Salary

        #region List Manupulation

        /// <summary>
        /// Items added through the binding list become state 9 and green. This covers new-row
        /// entries and the Ctrl+Alt+R copy. The CSV import uses AddRange plus ResetBindings, which
        /// raises Reset rather than ItemAdded, so imported challans keep the state they were read
        /// with.
        /// </summary>
        private void mblChllnItemsQ1_ListChanged(object sender, ListChangedEventArgs e) {
            switch (e.ListChangedType) {
                case System.ComponentModel.ListChangedType.ItemAdded: {  // Grid Additn
                    Tds_Challan lRevChln = mblChllnItemsQ1[e.NewIndex];
                    lRevChln.RevisionState = 9;
                    dgvTdsChallan.Rows[e.NewIndex].DefaultCellStyle.BackColor = FrmTds_ChllnRev.Klr_Add; }

                    break;

                case System.ComponentModel.ListChangedType.ItemDeleted:  // Actual Grid Deletn
                    dgvTdsChallan.Rows[e.NewIndex].DefaultCellStyle.BackColor = Color.White; break;

                default: break;
            }
            
        }//mblChllnItemsQ1_ListChanged()

        /// <summary>
        /// Salary counterpart: each item added through dgvSal's binding list becomes state 9 and
        /// green.
        /// </summary>
        private void mblWrkgSal_ListChanged(object sender, ListChangedEventArgs e) {
            switch (e.ListChangedType) {
                case System.ComponentModel.ListChangedType.ItemAdded: {  // Grid Additn
                    Tds_Sal_Mn lRevSalMn = mblWrkgSal[e.NewIndex];
                    lRevSalMn.RevisionState = 9;
                    dgvSal.Rows[e.NewIndex].DefaultCellStyle.BackColor = FrmTds_ChllnRev.Klr_Add; }

                    break;

                case System.ComponentModel.ListChangedType.ItemDeleted:  // Actual Grid Deletn
                    dgvSal.Rows[e.NewIndex].DefaultCellStyle.BackColor = Color.White; break;

                default: break;
            }
        }//mblWrkgSal_ListChanged()

        #endregion List Manupulation

        #endregion Retrieve & Bind Data

        #region Event Handlers

        // Form Shown . . . . . 
        private void ShownFrmEtdsChlln(object sender, EventArgs e) {
            Utils_Gui.CycleThroughTabPages(tabControl);

            RetrieveData();
            // Only this caller acts on mCloseThisForm. A failed reload after a save or a tab
            // change leaves the form open.
            if (mCloseThisForm) {
                this.Close();
            }

            // Setting false leaves btnSave as it was. A Save button enabled by a promotion during
            // ShowCurrList therefore stays enabled.
            this.ControlsChanged = false;
        }//ShownFrmEtdsChlln()


        #region Data Modification Events

        /// <summary>
        /// Setting true enables btnSave. Setting false only clears the flag, which is why DoSave
        /// disables the button itself.
        /// </summary>
        private bool ControlsChanged {
            get { return mControlsChanged; }

            set {
                mControlsChanged = value;
                if (value) {
                    btnSave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Shared by both grids' CellValueChanged subscriptions and by the CSV import.
        /// </summary>
        private void ControlsChangedHandler(object pSender, EventArgs pEvent) {
            this.ControlsChanged = true;
        }

        #endregion Data Modification Events      

        #region Challan Events

        /// <summary>
        /// Checks a cell before its value is committed: the challan and deposit date ranges, the
        /// BSR code lookup through the master dialogs, and the serial number copy to deductees.
        /// Setting Cancel keeps the user in the cell.
        /// </summary>
        private void dgvChlln_CllVldtg(object sender, DataGridViewCellValidatingEventArgs e) {
            // FormattedValue is the typed text; the bound item still holds the old value.
            string lVal = Convert.ToString(e.FormattedValue);
            DataGridViewRow lCurrRow = dgvTdsChallan.Rows[e.RowIndex];
            DataGridViewColumn lDgvc = dgvTdsChallan.Columns[e.ColumnIndex];
            if (lCurrRow != null && lCurrRow.DataBoundItem != null) {
                Tds_Challan lCurr = (Tds_Challan)lCurrRow.DataBoundItem;
                #region Validation

                bool lValidtnPassed = true;
                string lErrorMsg = string.Empty;

                if (lDgvc == dgvcChln_Dt_Str) {
                    try {
                        // A result equal to DateBad is not compared with the limit, and any
                        // exception is swallowed, so both let the value through. For example,
                        // "31/03/2009" is refused and "01/04/2009" is accepted.
                        DateTime lDt = UtilsDate.StringToDate((string)e.FormattedValue);
                        DateTime lMinimumDate = new DateTime(2009, 4, 1);
                        if (lDt != UtilsDate.DateBad && lDt < lMinimumDate) {
                            lErrorMsg = "Wrong Challan Date !!"
                                     + "\n\nShould be After " + lMinimumDate.ToString("dd/MM/yyyy") + "  . . .";
                            lValidtnPassed = false;
                        }

                        if (!lValidtnPassed) {
                            MessageBox.Show(lErrorMsg, Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                    } catch {
                    }
                }
                else if (lDgvc == dgvcTaxPd_toCG_Dt_Str) {
                    // CheckChllnDate shows its own message and returns false for a deposit date on
                    // or before 31/03/2009.
                    e.Cancel = !CheckChllnDate(e);
                }
                else if (lDgvc == dgvcBnk_BSR_Cd && UtilsString.HasContent(lVal)) {
                    #region Reset with Master Bank

                    // For a non-empty code, ChkBsrCode opens either the quick-add form or the bank
                    // help list. The result is kept for dgvChlln_CllVldtd, which writes the cells
                    // once the edit ends.
                    mResetWithBank = ChkBsrCode(lVal);
                    // Example: typing 1234567 and picking a bank with that same code leaves the
                    // flag false. The typed code stays, and CheckQrtr fills bank and branch at
                    // save. Picking a different bank or none sets the flag, so CellValidated
                    // rewrites or blanks the cells.
                    mResetBindings = (mResetWithBank == null) || !string.Equals(mResetWithBank.Bnk_BSR_Cd, lVal);

                    #endregion Reset with Master Bank
                }
                else if (lDgvc == dgvcChln_SrlNo) {
                    // The bound challan still holds the previous serial number here, so the
                    // deductees receive the old value. dgvChlln_CllVldtd copies the committed
                    // value afterwards.
                    foreach (Tds_DataNtry lDdctee in lCurr.Ddctees) {
                        lDdctee.Chln_SrlNo_Csv = lCurr.Chln_SrlNo;
                    }
                }

                #endregion Validation
            }
        }//dgvChlln_CllVldtg()

        
        /// <summary>
        /// Runs once a cell's value is committed. It keeps each deductee's Chln_SrlNo_Csv in step
        /// with the challan serial number and applies the bank result stored by dgvChlln_CllVldtg.
        /// The flag is cleared before the writes, so a later CellValidated on the row does not
        /// repeat the reset.
        /// </summary>
        private void dgvChlln_CllVldtd(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvcChln_SrlNo.Index) {
                Tds_Challan lChln = dgvTdsChallan.Rows[e.RowIndex].DataBoundItem as Tds_Challan;
                if (lChln != null) {
                    foreach (Tds_DataNtry lDdctee in lChln.Ddctees) {
                        lDdctee.Chln_SrlNo_Csv = lChln.Chln_SrlNo;
                    }
                }
            }

            if (mResetBindings) {
                DataGridViewRow dgvr = dgvTdsChallan.Rows[e.RowIndex];
                mResetBindings = false;

                if (mResetWithBank != null) {  // Reset with HELP data
                    dgvr.Cells[dgvcBnk_BSR_Cd.Index].Value = mResetWithBank.Bnk_BSR_Cd;
                    dgvr.Cells[dgvcRcvg_Bank.Index].Value = mResetWithBank.Bnk_Name;
                    dgvr.Cells[dgvcRcvg_Branch.Index].Value = mResetWithBank.Bnk_Branch;
                }
                else {  // Blank Out
                    // Blank when neither dialog returned a bank.
                    dgvr.Cells[dgvcBnk_BSR_Cd.Index].Value = "";
                    dgvr.Cells[dgvcRcvg_Bank.Index].Value = "";
                    dgvr.Cells[dgvcRcvg_Branch.Index].Value = "";
                }
            }
        }//dgvChlln_CllVldtd()


        /// <summary>
        /// Accepts any deposit date after 31/03/2009; for that date or earlier it shows a message
        /// and returns false. A DateBad result or a parsing exception returns true.
        /// </summary>
        private bool CheckChllnDate(DataGridViewCellValidatingEventArgs e) {
            #region Validation

            bool lValidtnPassed = true;
            DateTime lMaxDate = new DateTime(2009, 3, 31);
            try { 
                DateTime lDt = UtilsDate.StringToDate((string)e.FormattedValue);
                if(lDt != UtilsDate.DateBad && lDt <= lMaxDate){
                    MessageBox.Show("DEPOSIT DATE is not in Range !!"
                              + "\n\nShould be After " + lMaxDate.ToString("dd/MM/yyyy") + " . . ."
                              , Messages.Gen_HdgInvalidDate
                              , MessageBoxButtons.OK
                              , MessageBoxIcon.Error);

                    lValidtnPassed = false;
                }
            }
            catch{
            }

            #endregion Validation

            return lValidtnPassed;
        }//CheckChllnDate()

        // Data Error
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e) {
            // Both grids route their DataError events here.
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        #region User Deleting Row

        /// <summary>
        /// Only challans added in this session (state 9) may be removed, and only after a
        /// confirmation. For any other bound challan the removal is cancelled. Removing the row
        /// takes the challan object, and its Ddctees array with it, out of the list.
        /// </summary>
        private void dgvChlln_UsrDeletgRow(object sender, DataGridViewRowCancelEventArgs e) {
            DataGridViewRow lCurrRow = e.Row;
            if (lCurrRow != null && lCurrRow.DataBoundItem != null && lCurrRow.DataBoundItem is Tds_Challan) {
                Tds_Challan lCurr = (Tds_Challan)e.Row.DataBoundItem;

                if (lCurr.RevisionState != 9) {
                    MessageBox.Show("CHALLAN Deletion is NOT Allowed in eTDS Revised Returns !!"
                              , "DELETION Not Possible . . ."
                              , MessageBoxButtons.OK
                              , MessageBoxIcon.Warning);

                    e.Cancel = true;
                }
                else {
                    DialogResult lRes =
                        MessageBox.Show("By Deleting this CHALLAN Entry, All DEDUCTEES for this Challan "
                                      + "\nwill also be DELETED.\n\nContinue with DELETION  ? ? ?", " DELETE CHALLAN along with DEDUCTEES ???"
                                      , MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    if (lRes.Equals(DialogResult.No)) {
                        e.Cancel = true;
                    }
                }
            }
        }//dgvChlln_UsrDeletgRow()

        #endregion User Deleting Row

        #region Save

        private void ClickBtnSave(object sender, EventArgs e) {
            DoSave();
        }

        /// <summary>
        /// Returns true only when validation passes and both the save and the reload succeed. A
        /// validation failure returns false after CheckQrtr's message; an exception returns false
        /// after DisplayException. FrmClosing uses the result to keep the form open.
        /// </summary>
        private bool DoSave() {
            bool lRes = false;
            if (IsValidData()) {
                try {
                    Tds_ChllnRevInfo lInp = new Tds_ChllnRevInfo();
                    lInp.CustId = mDataMngr.CurrentClient.Cust_Id;
                    lInp.FormNo = mFormNo;
                    lInp.Chln_Qrtr = mQrtrNo;
                    lInp.ReturnCtr = 2;

                    // Both filters rewrite child arrays on the bound objects themselves, so the
                    // grid items change before the save call is made.
                    lInp.RevisedReturn = FilterBadDataBeforeSave(mLstChllnItemsQ1);

                    lInp.RevisedReturn_Sal = FilterBadDataBeforeSave_Sal(mLstWrkgSal);

                    // Passes the next free challan, deductee and main salary counters taken at the
                    // last load.
                    lInp.SetValue4Revsn(mClientInterface.ITax.CurrentClient.Cust_Id, mChllnMode, mQrtrNo, mLastChllnCtr, mLastDeCtr, mLastSalMnCtr, mDeMode, 2);
                    mTdsDataMngr.TdsRevDataSave(lInp);

                    #region Confirm & Reload

                    string lDedcteeCd = mClientInterface.ITax.CurrentClient.Cust_Cd;
                    MessageBox.Show(
                              "REVISED TDS CHALLAN Module for DEDUCTOR  '" + lDedcteeCd + "'" + "  Saved . . .",
                              Messages.Gen_HdgModuleSaved,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Warning);

                    // The reload replaces both grids with the stored data. Clearing the flag
                    // afterwards overrides any promotion made while the reload coloured rows, and
                    // the button is disabled directly because the setter cannot disable it.
                    RetrieveData();
                    ControlsChanged = false;
                    btnSave.Enabled = false;

                    #endregion Confirm & Reload

                    lRes = true;
                }
                catch (Exception err) {
                    lRes = false;
                    mClientInterface.DisplayException(err);
                }
            }

            return lRes;
        }//DoSave()

        /// <summary>
        /// Returns the challans to send. It excludes those still in state 1 and added rows (state
        /// 9) that have no deposit date and a total deposited of zero or less. For example, a new
        /// row with an empty deposit date and 0 tax is dropped, while the same row with a date is
        /// kept. In mode 9, each challan's section is set first.
        /// </summary>
        private Tds_Challan[] FilterBadDataBeforeSave(List<Tds_Challan> pList) {
            List<Tds_Challan> lExFlchlns = new List<Tds_Challan>();
            List<Tds_Challan> lRcChlns = new List<Tds_Challan>();

            Tds_Challan lChln = null;
            foreach (Tds_Challan lMain in pList) {
                lChln = lMain;
                // Bad Challans
                if (mChllnMode == 9) {  // 24Q // As HLP does not show Section Code
                    // Deductor types 1 and 2 get 92A and every other type gets 92B.
                    // dgvChlln_CellContentClick applies the same rule before opening deductees.
                    lChln.Tds_SectnCd = ((mMstDedctr.Ddctr_Type == 1) || (mMstDedctr.Ddctr_Type == 2))
                                        ? "92A"
                                        : "92B";
                }
                if (((!UtilsDate.HasDate(lChln.TaxPd_toCG_Dt)) && (lChln.Tot_TaxDepostd <= 0) && (lChln.RevisionState == 9)) || (lChln.RevisionState == 1)) {
                    lExFlchlns.Add(lChln);
                }
                else {
                    lRcChlns.Add(lChln);
                }
            }

            // Clean Bad Deductees of good Challans
            foreach (Tds_Challan lMainC in pList) {
                lChln = lMainC;
                List<Tds_DataNtry> lDeductees = new List<Tds_DataNtry>();
                foreach (Tds_DataNtry lDdctee in lChln.Ddctees) {
                    if (lDdctee.RevisionState != 1) { lDeductees.Add(lDdctee); }
                }

                lChln.Ddctees = lDeductees.ToArray();
            }

            return lRcChlns.ToArray();
        }//FilterBadDataBeforeSave()

        #endregion Save

        #region Print

        // To Print a Challan . . .
        private void ClickBtnPrint(object sender, EventArgs e) {
            if (dgvTdsChallan.CurrentRow != null) {
                // The current row's item is cast directly; only a null item is skipped.
                Tds_Challan lTds_Chln = (Tds_Challan)dgvTdsChallan.CurrentRow.DataBoundItem;
                if (lTds_Chln != null) {
                    mTdsRepoMngr.TdsChallan(lTds_Chln);
                }
            }
        }//ClickBtnPrint()

        #endregion Print

        /// <summary>
        /// With unsaved changes, Yes saves and cancels the close when DoSave returns false, and No
        /// disposes the form. With no changes the close proceeds without asking.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e) {
            if (ControlsChanged) {
                DialogResult lRes = MessageBox.Show(Messages.Gui_MsgSaveChanges,
                                                    Messages.Gui_HdgSaveChanges,
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button1);
                if (lRes.Equals(DialogResult.Yes)) {
                    e.Cancel = !(DoSave());
                }
                else {
                    Dispose(true);
                }
            }
        }//FrmClosing()

        /// <summary>
        /// Asks only when the code is missing from mLstMstBnkCds and passes IsBsrCdValid; Yes goes
        /// to NewBank. Every other case, including a code already in the master, opens the help
        /// list seeded with the code. Returns the chosen or new bank, or null when the help list
        /// selects nothing.
        /// </summary>
        private Tds_MstBank ChkBsrCode(string pBsrCd) {
            Tds_MstBank lBnk = null;

            bool lShowNewBnk = false;

            if (!(mLstMstBnkCds.Contains(pBsrCd)) && UtilsValidation.IsBsrCdValid(pBsrCd)) {
                DialogResult lRes = System.Windows.Forms.MessageBox.Show("BSR Code Not Found in Master !!!" +
                                                                         "\n\nClick <YES> for NEW Addition, <NO> for Master HELP" +
                                                                         "",
                                                                         "New BSR Code  ??",
                                                                         System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                         System.Windows.Forms.MessageBoxIcon.Warning,
                                                                         System.Windows.Forms.MessageBoxDefaultButton.Button2);

                lShowNewBnk = (lRes == DialogResult.Yes);
            }

            if (lShowNewBnk) { lBnk = NewBank(pBsrCd); }
            else {
                mFrmBankList.ShowDialog(pBsrCd);
                if (mFrmBankList.SelectedBank != null) { lBnk = mFrmBankList.SelectedBank; }
            }
            return lBnk;

        }//ChkBsrCode()

        /// <summary>
        /// Opens the quick bank form for the code. After a save, it reloads all banks, refreshes
        /// mRtrvdBnks and the code list, and returns the entry with a matching code. It then
        /// rebuilds the help form so the new bank is listed. If the form was not saved or no code
        /// matches, it returns a newly constructed Tds_MstBank instead of null. When that object's
        /// code differs from the typed one, CellValidated writes its values rather than blanks.
        /// </summary>
        private Tds_MstBank NewBank(string pBsrCd) {
            Tds_MstBank lBnk = new Tds_MstBank();
            FrmTds_MstBnkQuick lFrmBnk = new FrmTds_MstBnkQuick(mClientInterface, pBsrCd);

            lFrmBnk.ShowDialog();

            if (lFrmBnk.SavedAndClosed) {
                #region Retrieve Banks Again
                Tds_MstBankInfo lInp = new Tds_MstBankInfo();
                lInp = mTdsDataMngr.TdsMstBankRetrieve(lInp);
                mRtrvdBnks = lInp.MstBnk_Data;
                StoreBankCds(mRtrvdBnks);
                foreach (Tds_MstBank lBank in mRtrvdBnks) {
                    if (lBank.Bnk_BSR_Cd.Equals(pBsrCd)) {
                        lBnk = lBank;
                        break;
                    }
                }

                // Recreate Bank Form with new banks
                mFrmBankList = new FrmTds_BankList(mClientInterface);
                #endregion Retrieve Banks Again
            }

            return lBnk;
            
        }//NewBank()

        /// <summary>
        /// Ctrl+Alt+R copies the current challan with its counter and all amounts zeroed, then adds
        /// the copy through the binding list so it becomes state 9. Shift+Delete undeletes: 6
        /// returns to 1, 8 to 3 and 7 to 2, with read-only cleared and the matching colour
        /// restored.
        /// </summary>
        private void dgvChlln_KeyDown(object sender, KeyEventArgs e) {
            if (!e.Handled) {
                DataGridView lDgv = (DataGridView)sender;
                DataGridViewRow lCurr = lDgv.CurrentRow;
                if (lCurr != null) {
                    Tds_Challan lChln = (Tds_Challan)lCurr.DataBoundItem;

                    if (lChln != null) {

                        #region Refill

                        if (e.Alt && e.Control && e.KeyCode == Keys.R) {
                            Tds_Challan lCh = (Tds_Challan)lChln.Clone();
                            lCh.Ctr = 0;
                            lCh.Amt_Tax = 0;
                            lCh.Amt_Surchrg = 0;
                            lCh.Amt_ECss = 0;
                            lCh.Amt_ECssSH = 0;
                            lCh.Amt_Int = 0;
                            lCh.Amt_Penalty = 0;
                            lCh.Amt_Others = 0;

                            // A copy whose Quartr is not 1 is discarded.
                            if (lCh.Quartr == 1) { mblChllnItemsQ1.Add(lCh); }
                        }

                        #endregion Refill

                        #region Undelete Chln

                        else if (e.Shift && e.KeyCode == Keys.Delete) {
                            if (lChln.RevisionState == 6) {
                                lChln.RevisionState = 1;
                                lCurr.DefaultCellStyle.BackColor = Color.White;
                                lCurr.ReadOnly = false;
                                e.SuppressKeyPress = true; // Prevent delete key display to Dgv
                            }
                            else if (lChln.RevisionState == 8) {
                                lChln.RevisionState = 3;
                                lCurr.DefaultCellStyle.BackColor = Klr_ModifyManl;
                                lCurr.ReadOnly = false;
                                e.SuppressKeyPress = true; // Prevent delete key display to Dgv
                            }
                            else if (lChln.RevisionState == 7) {
                                lChln.RevisionState = 2;
                                lCurr.DefaultCellStyle.BackColor = Klr_ModifyAuto;
                                lCurr.ReadOnly = false;
                                e.SuppressKeyPress = true; // Prevent delete key display to Dgv
                            }

                            // Set for any Shift+Delete on a bound challan, even when its state was
                            // not 6 to 8. In that case the key is not suppressed, so the grid goes
                            // on with its own delete handling and reaches dgvChlln_UsrDeletgRow.
                            ControlsChanged = true;
                        }

                        #endregion Undelete Chln

                    }
                }
            }
        }//dgvChlln_KeyDown

        /// <summary>
        /// Reads challans from a CSV file with CsvSerializer, reports the count and coerces the
        /// values through RefineData. It appends them to the challan list only when the challan tab
        /// is selected. The stream is opened with FileShare.ReadWrite, so a file another program
        /// holds open for writing can still be read, and it is closed in finally.
        /// </summary>
        private void ClickBtnImport(object sender, EventArgs e) {
            if (DialogResult.OK == ofdCsvImport.ShowDialog()) {  // .csv Type File is Im-Ported

                FileStream lStrm = null;
                try {
                    lStrm = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    CsvSerializer<Tds_Challan> lDsr = new CsvSerializer<Tds_Challan>();

                    Tds_Challan[] lRowsCsv = (Tds_Challan[])lDsr.DeSerialize(lStrm);
                    int lCntIm = lRowsCsv.Length;
                    MessageBox.Show("FOUND Entries : " + lCntIm, "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // RefineData never drops rows, so lRows has as many entries as the file. The
                    // rejection message below therefore appears only for a file with no entries.
                    Tds_Challan[] lRows = RefineData(lRowsCsv);
                    if (lRows.Length > 0) {
                        // Marks the form changed, which enables Save.
                        ControlsChangedHandler(sender, e);

                        #region Library
                        if (tabControl.SelectedTab == tpQ1) {
                            mLstChllnItemsQ1.AddRange(lRows);
                            // ResetBindings makes the grid show the appended rows. It raises
                            // Reset, not ItemAdded, so these rows are not set to state 9.
                            mblChllnItemsQ1.ResetBindings();
                        }
                        #endregion Library
                    }
                    else {
                        MessageBox.Show("Please Recheck ALL .csv File Entries . . .  [Entries Rejected # " + lCntIm + "]", "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
 
                }
                catch (Exception ex) {
                    mClientInterface.DisplayException(ex);
                }
                finally {
                    if (lStrm != null) {
                        try { lStrm.Close(); }
                        catch { }
                    }
                }
            }
        }

        // Abusive Data's removed/modified
        private Tds_Challan[] RefineData(Tds_Challan[] pImportedRows) {
            // Coerces each imported row in place and returns every row. Buk_Ntry other than 2
            // becomes 1, so 0 or 3 become 1. Co_NonCo other than Co becomes NonCo. A section code
            // unknown for the current form number is blanked, and CheckQrtr then reports it for
            // forms other than 1.
            List<Tds_Challan> lRows = new List<Tds_Challan>();
            foreach (Tds_Challan lRmew in pImportedRows) {
                if (lRmew.Buk_Ntry != 2) { lRmew.Buk_Ntry = 1; }
                if (lRmew.Co_NonCo != TdsChllnType.Co) { lRmew.Co_NonCo = TdsChllnType.NonCo; }

                #region Is Section Code Present

                Tds_MstSectn lSec = new Tds_MstSectn().GetBySectnCdFormNo(lRmew.Tds_SectnCd, mFormNo);
                if (lSec == null) {
                    lRmew.Tds_SectnCd = string.Empty;
                }

                #endregion Is Section Code Present

                lRows.Add(lRmew);
            }
            return lRows.ToArray();
        }//RefineData()

        /// <summary>
        /// Only the challan list is validated; salary rows go to the save without checks.
        /// </summary>
        private bool IsValidData() {
            bool lIsValid = CheckQrtr(mQrtrNo, mLstChllnItemsQ1);
            return lIsValid;
        }//IsValidData()

        // Check TDS Section is empty, Bank is Present
        private bool CheckQrtr(int pQrtr, List<Tds_Challan> pImportedRows) {
            // Collects every error for the quarter into one message instead of stopping at the
            // first. It reports empty section codes on forms other than 1, BSR codes missing from
            // mRtrvdBnks, and deductee totals above challan amounts. For codes found in the
            // master, it copies the receiving bank and branch from it, so those columns follow the
            // master at save.
            bool lIsValid = true;
            StringBuilder lSbuilder = new StringBuilder("Validation Errors : Quarter [#" + pQrtr + "]\n\n");

            // Hash via Dictionary
            Dictionary<string, Tds_MstBank> lDicMstBnks = new Dictionary<string, Tds_MstBank>();
            foreach (Tds_MstBank lBnk in mRtrvdBnks) {
                // The indexer assignment means a duplicate BSR code keeps the last bank listed.
                lDicMstBnks[lBnk.Bnk_BSR_Cd] = lBnk;
            }

            #region Validation

            Tds_MstBank lExBnk = null;
            foreach (Tds_Challan lRow in pImportedRows) {
                if (mFormNo != 1) {  // Q1 : (24Q)  //Q2 - Q4 : 26Q, 27Q, 27EQ = No Sec Cd available In HLP -- Tds_SectnCd couldn't be assigned
                    if (lRow.Tds_SectnCd.Equals(string.Empty)) {
                        lSbuilder.Append("Empty TDS SECTION Found for Deposit Date  "
                                       + "[" + lRow.TaxPd_toCG_Dt_Str + "]" + "\n");
                        lIsValid = false;
                    }
                }

                lExBnk = null;
                if (lDicMstBnks.TryGetValue(lRow.Bnk_BSR_Cd, out lExBnk)) {
                    lRow.Rcvg_Bank = lExBnk.Bnk_Name;
                    lRow.Rcvg_Branch = lExBnk.Bnk_Branch;
                }
                else {
                    lSbuilder.Append("BSR CODE NOT FOUND in Bank Master with Code " + "["
                                   + lRow.Bnk_BSR_Cd + "]" + " in Q" + mQrtrNo
                                   + "  !!!" + "\n");
                    lIsValid = false;
                }

            }//foreach

            #endregion Validation

            #region Challan & Deductees

            // Any non-empty text from ChlnDdctee_TotalOk fails validation and is appended to the
            // message.
            StringBuilder lSbTtl = ChlnDdctee_TotalOk();
            if (lSbTtl.ToString() != string.Empty) {
                lSbuilder.Append(lSbTtl.ToString());
                lIsValid = false;
            }

            #endregion Challan & Deductees

            if (!lIsValid) {
                lSbuilder.Append("\n\nPlease CORRECT the ERRORS & come back . . .");
                MessageBox.Show(lSbuilder.ToString(), "Data Entry Errors !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return lIsValid;

        }//CheckQrtr()

        /// <summary>
        /// Returns text for each challan whose tax, surcharge or cess is below the sum of that
        /// field over its deductees not in states 6 to 8; empty text means every challan passes.
        /// Example: Amt_Tax 1000 with active deductees of 600 and 500 (1100) is reported, but a
        /// deleted deductee of 500 would not count. lChlnTxTtl stays 0, so the Tot_TaxDepostd test
        /// is true only for a negative value.
        /// </summary>
        private StringBuilder ChlnDdctee_TotalOk() {
            StringBuilder lSbTtl = new StringBuilder();
            double lChlnTxTtl = 0, lDdcteeTxTtl = 0, lDdcteeSrChargeTtl = 0, lDdcteeEcssTtl = 0;
            foreach (Tds_Challan lRow in mLstChllnItemsQ1) {
                lChlnTxTtl = 0;
                lDdcteeTxTtl = 0; lDdcteeSrChargeTtl = 0; lDdcteeEcssTtl = 0;

                foreach (Tds_DataNtry lDdctee in lRow.Ddctees) {
                    if ((lDdctee.RevisionState != 6) && (lDdctee.RevisionState != 7) &&
                        (lDdctee.RevisionState != 8)) {
                        lDdcteeTxTtl = lDdcteeTxTtl + lDdctee.Amt_Tds;
                        lDdcteeSrChargeTtl = lDdcteeSrChargeTtl + lDdctee.Amt_Surchrg;
                        lDdcteeEcssTtl = lDdcteeEcssTtl + lDdctee.Amt_ECss;
                    }
                }

                if ((lRow.Tot_TaxDepostd < lChlnTxTtl) || (lRow.Amt_Tax < lDdcteeTxTtl) || (lRow.Amt_Surchrg < lDdcteeSrChargeTtl) || (lRow.Amt_ECss < lDdcteeEcssTtl)) {
                    lSbTtl.Append("\n" + "EXCESS DEDUCTEE Tax for Challan Serial # [" + lRow.Chln_SrlNo + "]");
                    lSbTtl.Append("\n" + "  (Challan - Tax : " + lRow.Amt_Tax + ", Surchrg : " + lRow.Amt_Surchrg + ", Ecss : " + lRow.Amt_ECss
                        + ", Other : " + (lRow.Amt_Int + lRow.Amt_Others) + ")");
                    lSbTtl.Append("\n" + "  (Deductee - Tax : " + lDdcteeTxTtl + ", Surchrg : " + lDdcteeSrChargeTtl + ", Ecss : " + lDdcteeEcssTtl
                        + ", Other : 0)");
                }
            }
            return lSbTtl;
        }//ChlnDdctee_TotalOk()

        /// <summary>
        /// Opens the deductee dialog when the Deductees button is clicked on a challan not in
        /// states 6 to 8. The dialog edits a list copy of the Ddctees array. Afterwards the list is
        /// sorted, stored back, and the challan state is re-derived from its deductees.
        /// </summary>
        private void dgvChlln_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            #region Deductee Entry

            DataGridView lDgvInv = this.dgvTdsChallan;
            if (Utils_Gui.IsValidDgvColumnIndex(lDgvInv, e.ColumnIndex)) {
                DataGridViewColumn lDgvc = lDgvInv.Columns[e.ColumnIndex];
                if (Utils_Gui.IsValidDgvRowIndex(lDgvInv, e.RowIndex)) {
                    DataGridViewRow lRow = lDgvInv.Rows[e.RowIndex];
                    if (lRow != null && lRow.DataBoundItem != null) {
                        Tds_Challan lMain = (Tds_Challan)lRow.DataBoundItem;
                        if (lDgvc == dgvcBtnDdctees && !(lMain.RevisionState == 6 || lMain.RevisionState == 7 || lMain.RevisionState == 8)) {
                            // For form 1(24Q) the section for Salary is to be 92A / 92B
                            if (mChllnMode == 9) {  // 24Q // HLP does not show Section Code
                                lMain.Tds_SectnCd = ((mMstDedctr.Ddctr_Type == 1) || (mMstDedctr.Ddctr_Type == 2))
                                                    ? "92A"
                                                    : "92B";
                            }

                            List<Tds_DataNtry> lSubDetails = new List<Tds_DataNtry>(lMain.Ddctees);
                            FrmTds_ChllnDdcteesRev lFrDdctees = new FrmTds_ChllnDdcteesRev(mClientInterface, lMain, lSubDetails, mDeMode, mQrtrNo, mFormNo);
                            lFrDdctees.ShowDialog();
                            // The OR keeps an earlier unsaved change from being cleared by a
                            // dialog that changed nothing.
                            this.ControlsChanged = lFrDdctees.mControlsChanged || this.ControlsChanged;

                            // SortByDate orders the deductees by payment date, then by Ddee_Id.
                            lSubDetails.Sort(SortByDate);
                            lMain.Ddctees = lSubDetails.ToArray();

                            SetChallanRevStateByDeductees(lMain, lRow);
                        }
                    }
                }
            }

            #endregion Deductee Entry
        }

        /// <summary>
        /// Keeps a challan's state in step with its deductees. From 1, any deductee not in state 1,
        /// or in state 1 with an automatic or PAN change, makes the challan 2, blue, and marks the
        /// form changed. From 2, it returns to 1 with no colour only when every deductee is in
        /// state 1; automatic and PAN changes are not checked on this path. States 3, 9 and 6 to 8
        /// are left unchanged.
        /// </summary>
        private void SetChallanRevStateByDeductees(Tds_Challan lMain, DataGridViewRow pRow)
        {
            #region Match Parent Revision State By Child

            if (lMain.RevisionState == 1)
            {
                foreach (Tds_DataNtry lDdctee in lMain.Ddctees)
                {
                    if ((lDdctee.RevisionState != 1) ||
                           ((lDdctee.RevisionState == 1) && (lDdctee.HasChangedAuto(mFormNo) || lDdctee.HasChanged_PAN())))
                    {
                        lMain.RevisionState = 2;
                        pRow.DefaultCellStyle.BackColor = Klr_ModifyAuto;
                        ControlsChanged = true;
                        break;
                    }
                }
            }
            else if (lMain.RevisionState == 2)
            {
                bool lChlnChngdAuto = false;
                foreach (Tds_DataNtry lDdctee in lMain.Ddctees)
                {
                    if (lDdctee.RevisionState != 1)
                    {
                        lChlnChngdAuto = true;
                        break;
                    }
                }

                if (!lChlnChngdAuto)
                {
                    lMain.RevisionState = 1;
                    pRow.DefaultCellStyle.BackColor = Color.Empty;
                }
            }

            #endregion Match Parent Revision State By Child
        }//Challan


        #region Sorting

        /// <summary>
        /// Orders by Cr_Pay_Date, then by Ddee_Id when the dates are equal. Two entries on the same
        /// date with Ddee_Id 7 and 3 sort with 3 first.
        /// </summary>
        private int SortByDate(Tds_DataNtry lOne, Tds_DataNtry lTwo) {
            int lRes = lOne.Cr_Pay_Date.CompareTo(lTwo.Cr_Pay_Date);
            if (lRes == 0) {
                lRes = lOne.Ddee_Id.CompareTo(lTwo.Ddee_Id);
            }
            return lRes;
        }//SortByDate()

        #endregion Sorting
        #endregion Challan Events

        #region Salary Events

        /// <summary>
        /// Salary counterpart of FilterBadDataBeforeSave. It drops rows in state 1 and added rows
        /// whose TotSalAftr10Allwc and Incm_Othrs are both 0. For kept rows only, it keeps the 6A
        /// entries that are not in state 1 and have O_Amt above 0. An empty list gives an empty
        /// array.
        /// </summary>
        private Tds_Sal_Mn[] FilterBadDataBeforeSave_Sal(List<Tds_Sal_Mn> pList) {
            // The grid is detached while the bound items are rewritten, then reattached to the
            // same source at the end.
            object lSrc = dgvSal.DataSource;
            dgvSal.DataSource = null;

            List<Tds_Sal_Mn> lExFlchlns = new List<Tds_Sal_Mn>();
            List<Tds_Sal_Mn> lRcChlns = new List<Tds_Sal_Mn>();

            Tds_Sal_Mn lChln = null;
            foreach (Tds_Sal_Mn lMain in pList) {
                lChln = lMain;
                // Bad Rows
                if (((lChln.TotSalAftr10Allwc == 0) && (lChln.Incm_Othrs == 0) && (lChln.RevisionState == 9)) || (lChln.RevisionState == 1)) {
                    lExFlchlns.Add(lChln);
                }
                else {
                    lRcChlns.Add(lChln);
                }
            }

            // Clean Bad 6A of good Rows
            foreach (Tds_Sal_Mn lMainC in lRcChlns) {
                lChln = lMainC;
                List<Tds_Sal_Othr> l_6Aentries = new List<Tds_Sal_Othr>();
                foreach (Tds_Sal_Othr lDdctee in lChln.Individual_6A) {
                    // A 6A entry with an amount of 0 is dropped even when it was added in this
                    // session.
                    if ((lDdctee.RevisionState != 1) && (lDdctee.O_Amt > 0)) { l_6Aentries.Add(lDdctee); }
                }

                lChln.Individual_6A = l_6Aentries.ToArray();
            }

            dgvSal.DataSource = lSrc; // Restore

            return lRcChlns.ToArray();
        }//FilterBadDataBeforeSave_Sal()

        #region Data Entry

        /// <summary>
        /// Opens the 6A dialog for a salary row not in states 6 to 8, on a list copy of
        /// Individual_6A. The edited list is stored back and the row state is re-derived by
        /// SetSalMnRevStateBySalOthr.
        /// </summary>
        private void dgvSal_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            #region 6A Entry

            DataGridView lDgvInv = this.dgvSal;
            if (Utils_Gui.IsValidDgvColumnIndex(lDgvInv, e.ColumnIndex)) {
                DataGridViewColumn lDgvc = lDgvInv.Columns[e.ColumnIndex];
                if (Utils_Gui.IsValidDgvRowIndex(lDgvInv, e.RowIndex)) {
                    DataGridViewRow lRow = lDgvInv.Rows[e.RowIndex];
                    if (lRow != null && lRow.DataBoundItem != null) {
                        Tds_Sal_Mn lMain = (Tds_Sal_Mn)lRow.DataBoundItem;
                        if (lDgvc == dgvcSBtn_6A && !(lMain.RevisionState == 6 || lMain.RevisionState == 7 || lMain.RevisionState == 8)) {

                            List<Tds_Sal_Othr> lSubDetails = new List<Tds_Sal_Othr>(lMain.Individual_6A);
                            FrmTds_Sal_6A_Rev lFrDdctees = new FrmTds_Sal_6A_Rev(mClientInterface, lMain, lSubDetails);
                            lFrDdctees.ShowDialog();
                            ControlsChanged = lFrDdctees.mControlsChanged || ControlsChanged;
                            lMain.Individual_6A = lSubDetails.ToArray();
                            SetSalMnRevStateBySalOthr(lMain, lRow);
                        }
                    }
                }
            }

            #endregion 6A Entry
        }

        // Salary Master data edit return data
        private void dgvSal_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Re-derives a salary row's state after any cell change, except for rows added in this
            // session. A manual change gives 3 in yellow; otherwise an automatic or PAN change
            // gives 2 in blue; otherwise the row returns to 1 with no colour. An edited employee
            // code is first resolved through GetDdctee.
            DataGridView lDgv = (DataGridView)sender;
            int lRw = e.RowIndex;
            int lClm = e.ColumnIndex;
            if (lRw >= 0 && lClm >= 0 && lRw < lDgv.Rows.Count) {
                DataGridViewRow lRow = lDgv.Rows[lRw];
                DataGridViewColumn lDgvc = lDgv.Columns[e.ColumnIndex];
                if (lRow.DataBoundItem != null && lRow.DataBoundItem is Tds_Sal_Mn) {
                    Tds_Sal_Mn lRev = (Tds_Sal_Mn)lRow.DataBoundItem;

                    if ((lDgvc == dgvcSDdee_Cd)) {
                        // When nothing is picked, GetDdctee returns a freshly constructed
                        // Tds_MstDdctee, and its fields overwrite the row's id, code and name.
                        Tds_MstDdctee lDdCee = GetDdctee(lRev.Ddee_Cd);
                        lRev.Ddee_Id = lDdCee.Ddee_Id;
                        lRev.Ddee_Cd = lDdCee.Ddee_Cd;
                        lRev.De_Name = lDdCee.De_Name;
                    }

                    if (lRev.RevisionState != 9) {
                        if (lRev.HasChangedManual()) {
                            lRev.RevisionState = 3;
                            lRow.DefaultCellStyle.BackColor = Klr_ModifyManl;
                        }
                        else if (lRev.HasChangedAuto() || lRev.HasChangedPan()) {
                            lRev.RevisionState = 2;
                            lRow.DefaultCellStyle.BackColor = Klr_ModifyAuto;
                        }
                        else {
                            lRev.RevisionState = 1;
                            lRow.DefaultCellStyle.BackColor = Color.Empty;
                        }
                    }
                }//if bound
            }//if index
        }//Salary

        /// <summary>
        /// Shift+Delete reverses dgvSal_UsrDeletgRow: 6 back to 1, 7 to 2, 8 to 3. Unlike the
        /// challan grid, this does not set the changed flag. For other states the key passes
        /// through to the grid's own delete handling.
        /// </summary>
        private void dgvSal_KeyDown(object sender, KeyEventArgs e) {
            if (!e.Handled) {
                DataGridView lDgv = (DataGridView)sender;
                DataGridViewRow lCurr = lDgv.CurrentRow;
                if (lCurr != null) {
                    Tds_Sal_Mn lChln = (Tds_Sal_Mn)lCurr.DataBoundItem;

                    if (lChln != null) {
                        #region Undelete

                        if (e.Shift && e.KeyCode == Keys.Delete) {
                            if (lChln.RevisionState == 6) {
                                lChln.RevisionState = 1;
                                lCurr.DefaultCellStyle.BackColor = Color.White;
                                lCurr.ReadOnly = false;
                                e.SuppressKeyPress = true; // Prevent delete key display to Dgv
                            }
                            else if (lChln.RevisionState == 8) {
                                lChln.RevisionState = 3;
                                lCurr.DefaultCellStyle.BackColor = Klr_ModifyManl;
                                lCurr.ReadOnly = false;
                                e.SuppressKeyPress = true; // Prevent delete key display to Dgv
                            }
                            else if (lChln.RevisionState == 7) {
                                lChln.RevisionState = 2;
                                lCurr.DefaultCellStyle.BackColor = Klr_ModifyAuto;
                                lCurr.ReadOnly = false;
                                e.SuppressKeyPress = true; // Prevent delete key display to Dgv
                            }
                        }
                        #endregion Undelete
                    }
                }
            }
        }//dgvSal_KeyDown

        /// <summary>
        /// Salary rows added in this session (9) are actually removed. Other bound rows stay in the
        /// list and are marked instead: 1 or 6 become 6, 2 or 7 become 7, 3 or 8 become 8, each
        /// read-only and coral. The changed flag is set for every bound row, including state 9.
        /// </summary>
        private void dgvSal_UsrDeletgRow(object sender, DataGridViewRowCancelEventArgs e) {
            DataGridViewRow lCurrRow = e.Row;
            if (lCurrRow != null && lCurrRow.DataBoundItem != null && lCurrRow.DataBoundItem is Tds_Sal_Mn) {
                Tds_Sal_Mn lCurr = (Tds_Sal_Mn)e.Row.DataBoundItem;

                switch (lCurr.RevisionState) {
                    case 9: {
                        break;
                    }

                    case 1:
                    case 6: {
                        e.Cancel = true;  // For Lock Purpose
                        lCurr.RevisionState = 6;
                        lCurrRow.ReadOnly = true;
                        lCurrRow.DefaultCellStyle.BackColor = Klr_Delete;
                        break;
                    }

                    case 2:
                    case 7: {
                        e.Cancel = true;  // For Lock Purpose
                        lCurr.RevisionState = 7;
                        lCurrRow.ReadOnly = true;
                        lCurrRow.DefaultCellStyle.BackColor = Klr_Delete;
                        break;
                    }

                    case 3:
                    case 8: {
                        e.Cancel = true;  // For Lock Purpose
                        lCurr.RevisionState = 8;
                        lCurrRow.ReadOnly = true;
                        lCurrRow.DefaultCellStyle.BackColor = Klr_Delete;
                        break;
                    }

                    default: { break; }
                }

                ControlsChanged = true;
            }
        }//dgvSal_UsrDeletgRow()

        // Tds_MstDdctee 
        private Tds_MstDdctee GetDdctee(string pDdcteeCd) {
            // Returns a new empty Tds_MstDdctee unless a deductee is chosen. A non-empty code
            // missing from mDicMstDdcteeCds prompts the user, and Yes goes to NewDdctee. No, an
            // empty code, or a code already in the dictionary open the help list, seeded with the
            // upper-cased code (null is treated as empty).
            Tds_MstDdctee lDdctee = new Tds_MstDdctee();

            bool lShowNewDr = false;

            if (UtilsString.HasContent(pDdcteeCd) &&
                  (!(mDicMstDdcteeCds.ContainsKey(pDdcteeCd)))) {  // Deductee Code NOT Found in Master

                DialogResult lRes = System.Windows.Forms.MessageBox.Show("EMPLOYEE Code Not Found in Master !!!" +
                                                                         "\n\nClick <YES> for NEW Addition, <NO> for Master HELP" +
                                                                         "",
                                                                         "New DEDUCTEE  ??",
                                                                         System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                         System.Windows.Forms.MessageBoxIcon.Warning,
                                                                         System.Windows.Forms.MessageBoxDefaultButton.Button2);

                lShowNewDr = (lRes == DialogResult.Yes);
            }

            if (lShowNewDr) { lDdctee = NewDdctee(pDdcteeCd); }
            else {
                mFrmFileNoList.ShowDialog((pDdcteeCd ?? "").ToUpper());
                if (mFrmFileNoList.SelectedParty != null) { lDdctee = mFrmFileNoList.SelectedParty; }
            }

            return lDdctee;
        }//GetDdctee()

        private Tds_MstDdctee NewDdctee(string pDdcteeCd) {
            // After the employee form saves, the deductee master is reloaded, which also refreshes
            // the code dictionary. The entry with the same code is returned and the help list is
            // rebuilt with 2. Otherwise an empty Tds_MstDdctee comes back. The code match uses
            // ordinal string Equals, so it is case-sensitive.
            Tds_MstDdctee lDdctee = new Tds_MstDdctee();
            FrmTds_MstEmplyee lFrEmp = new FrmTds_MstEmplyee(mClientInterface, false, pDdcteeCd, 2);
            lFrEmp.ShowDialog();

            if (lFrEmp.SavedAndClosed) {
                #region Retrieve Deductees Again

                Tds_MstDdctee[] lRtvd = RetrieveMstDdctee();
                foreach (Tds_MstDdctee lDded in lRtvd) {
                    if (lDded.Ddee_Cd.Equals(pDdcteeCd)) {
                        lDdctee = lDded;
                        break;
                    }
                }

                // Recreate Deductee Form with new deductees
                mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface, 2, false);

                #endregion Retrieve Deductees Again
            }

            return lDdctee;
        }//NewDdctee()

        // Retrive Masert Deductee
        private Tds_MstDdctee[] RetrieveMstDdctee() {
            // Also rebuilds mDicMstDdcteeCds. Dedctee_Of follows the same form-number rule as the
            // help list built in the constructor.
            Tds_MstDdcteesInfo lInp = new Tds_MstDdcteesInfo();
            lInp.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;

            lInp.Dedctee_Of = (mFormNo == 1) ? 2 : 1;
            Tds_MstDdctee[] lRtvddctees = mClientInterface.Tds.TdsMstDdcteesRetrieve(lInp);

            StoreDedcteeCds(lRtvddctees);

            return lRtvddctees;
        }//RetrieveMstDdctee()

        private void StoreDedcteeCds(Tds_MstDdctee[] pDdctee) {  // for quick search
            // A new dictionary each time; a duplicate code keeps the last deductee listed.
            mDicMstDdcteeCds = new Dictionary<string, Tds_MstDdctee>();
            foreach (Tds_MstDdctee ldductee in pDdctee) {
                mDicMstDdcteeCds[ldductee.Ddee_Cd] = ldductee;
            }
        }//StoreDedcteeCds()

        #endregion Data Entry
        /// <summary>
        /// Runs on every tab change. Selecting the salary tab never reloads anything.
        /// </summary>
        private void sicTabControl(object sender, EventArgs e) {
            // Save, Print and Import appear only on the challan tab, and the salary tab shows Save
            // only. Selecting the challan tab reloads from the store only when nothing is left
            // unsaved, so unsaved grid edits are kept.
            btnPrint.Visible = false;
            btnImportCsv.Visible = false;
            btnSave.Visible = false;
            if (tabControl.SelectedTab == tpQ1) {
                btnSave.Visible = true;
                btnPrint.Visible = true;
                btnImportCsv.Visible = true;
                if (!ControlsChanged) { RetrieveData(); }
            }
            else if (tabControl.SelectedTab == tpSalary) {
                btnSave.Visible = true;
            }
        }//sicTabControl()

        /// <summary>
        /// Challan counterpart of dgvSal_CellValueChanged for rows not in state 9. A manual change
        /// gives 3, an automatic change gives 2, and otherwise the row returns to 1. PAN changes
        /// are not checked, so a challan at 2 only because of its deductees drops back to 1 when
        /// its own fields show no change.
        /// </summary>
        private void dgvChlln_CllValChngd(object sender, DataGridViewCellEventArgs e) {
            DataGridView lDgv = (DataGridView)sender;
            int lRw = e.RowIndex;
            int lClm = e.ColumnIndex;
            if (lRw >= 0 && lClm >= 0 && lRw < lDgv.Rows.Count) {
                DataGridViewRow lRow = lDgv.Rows[lRw];
                if (lRow.DataBoundItem != null && lRow.DataBoundItem is Tds_Challan) {
                    Tds_Challan lRev = (Tds_Challan)lRow.DataBoundItem;
                    if (lRev.RevisionState != 9)  {
                        if (lRev.HasChangedManual()) {
                            lRev.RevisionState = 3;
                            lRow.DefaultCellStyle.BackColor = Klr_ModifyManl;
                        }
                        else if (lRev.HasChangedAuto()) {
                            lRev.RevisionState = 2;
                            lRow.DefaultCellStyle.BackColor = Klr_ModifyAuto;
                        }
                        else {
                            lRev.RevisionState = 1;
                            lRow.DefaultCellStyle.BackColor = Color.Empty;
                        }
                    }
                }//if bound
            }//if index
        }
        #endregion Salary Events
        #endregion Event Handlers

        #region Designer

        /// <summary>
        /// Disposes the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the grids' CellValueChanged, CellValidating,
        /// CellValidated, UserDeletingRow, KeyDown, DataError and CellContentClick events, plus the
        /// form's Shown and FormClosing. The handlers above run only through these subscriptions
        /// and the ones added in BindChlln and BindSalary. The first four challan columns are
        /// frozen.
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
            this.tpSalary = new System.Windows.Forms.TabPage();
            this.dgvSal = new System.Windows.Forms.DataGridView();
            this.ofdCsvImport = new System.Windows.Forms.OpenFileDialog();
            this.btnImportCsv = new System.Windows.Forms.Button();
            this.gbxKolor = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDelete = new System.Windows.Forms.TextBox();
            this.lblAdd = new System.Windows.Forms.Label();
            this.tbAdd = new System.Windows.Forms.TextBox();
            this.lblMAuto = new System.Windows.Forms.Label();
            this.tbMAuto = new System.Windows.Forms.TextBox();
            this.tbMmanual = new System.Windows.Forms.TextBox();
            this.lblMmanual = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvTdsChallan)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tpQ1.SuspendLayout();
            this.tpSalary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSal)).BeginInit();
            this.gbxKolor.SuspendLayout();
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
            this.dgvTdsChallan.MultiSelect = false;
            this.dgvTdsChallan.Name = "dgvTdsChallan";
            this.dgvTdsChallan.RowHeadersWidth = 25;
            this.dgvTdsChallan.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvTdsChallan.Size = new System.Drawing.Size(753, 333);
            this.dgvTdsChallan.TabIndex = 2;
            this.dgvTdsChallan.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChlln_CllValChngd);
            this.dgvTdsChallan.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvChlln_UsrDeletgRow);
            this.dgvTdsChallan.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChlln_CllVldtd);
            this.dgvTdsChallan.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvChlln_CllVldtg);
            this.dgvTdsChallan.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvTdsChallan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvChlln_KeyDown);
            this.dgvTdsChallan.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChlln_CellContentClick);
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
            this.dgvcTaxPd_toCG_Dt_Str.Frozen = true;
            this.dgvcTaxPd_toCG_Dt_Str.HeaderText = "Deposit\u00A0Date";
            this.dgvcTaxPd_toCG_Dt_Str.MaxInputLength = 11;
            this.dgvcTaxPd_toCG_Dt_Str.Name = "dgvcTaxPd_toCG_Dt_Str";
            this.dgvcTaxPd_toCG_Dt_Str.ToolTipText = "Date on which the CHALLAN was depoited in the BANK  . . .";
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
            this.btnPrint.Location = new System.Drawing.Point(573, 392);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(87, 26);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.ClickBtnPrint);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(681, 392);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 26);
            this.btnSave.TabIndex = 5;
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
            this.tabControl.Controls.Add(this.tpSalary);
            this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(772, 375);
            this.tabControl.TabIndex = 1;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.sicTabControl);
            // 
            // tpQ1
            // 
            this.tpQ1.Controls.Add(this.dgvTdsChallan);
            this.tpQ1.Location = new System.Drawing.Point(4, 25);
            this.tpQ1.Name = "tpQ1";
            this.tpQ1.Padding = new System.Windows.Forms.Padding(3);
            this.tpQ1.Size = new System.Drawing.Size(764, 346);
            this.tpQ1.TabIndex = 0;
            this.tpQ1.Text = "Quarter # ";
            this.tpQ1.UseVisualStyleBackColor = true;
            // 
            // tpSalary
            // 
            this.tpSalary.Controls.Add(this.dgvSal);
            this.tpSalary.Location = new System.Drawing.Point(4, 25);
            this.tpSalary.Name = "tpSalary";
            this.tpSalary.Size = new System.Drawing.Size(764, 346);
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
            this.dgvSal.Size = new System.Drawing.Size(750, 333);
            this.dgvSal.TabIndex = 7;
            this.dgvSal.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSal_CellValueChanged);
            this.dgvSal.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvSal_UsrDeletgRow);
            this.dgvSal.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvSal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSal_KeyDown);
            this.dgvSal.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSal_CellContentClick);
            // 
            // ofdCsvImport
            // 
            this.ofdCsvImport.Filter = "CSV Files|*.csv";
            this.ofdCsvImport.Title = "Import CSV File";
            // 
            // btnImportCsv
            // 
            this.btnImportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportCsv.Location = new System.Drawing.Point(7, 392);
            this.btnImportCsv.Name = "btnImportCsv";
            this.btnImportCsv.Size = new System.Drawing.Size(120, 26);
            this.btnImportCsv.TabIndex = 3;
            this.btnImportCsv.Text = "Import  '*.csv'";
            this.btnImportCsv.Click += new System.EventHandler(this.ClickBtnImport);
            // 
            // gbxKolor
            // 
            this.gbxKolor.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.gbxKolor.BackColor = System.Drawing.Color.White;
            this.gbxKolor.Controls.Add(this.label2);
            this.gbxKolor.Controls.Add(this.tbDelete);
            this.gbxKolor.Controls.Add(this.lblAdd);
            this.gbxKolor.Controls.Add(this.tbAdd);
            this.gbxKolor.Controls.Add(this.lblMAuto);
            this.gbxKolor.Controls.Add(this.tbMAuto);
            this.gbxKolor.Controls.Add(this.tbMmanual);
            this.gbxKolor.Controls.Add(this.lblMmanual);
            this.gbxKolor.Location = new System.Drawing.Point(220, 377);
            this.gbxKolor.Name = "gbxKolor";
            this.gbxKolor.Size = new System.Drawing.Size(267, 55);
            this.gbxKolor.TabIndex = 10;
            this.gbxKolor.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(207, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "Deleted";
            // 
            // tbDelete
            // 
            this.tbDelete.Enabled = false;
            this.tbDelete.Location = new System.Drawing.Point(171, 32);
            this.tbDelete.Name = "tbDelete";
            this.tbDelete.Size = new System.Drawing.Size(30, 21);
            this.tbDelete.TabIndex = 17;
            // 
            // lblAdd
            // 
            this.lblAdd.AutoSize = true;
            this.lblAdd.Location = new System.Drawing.Point(207, 13);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(43, 13);
            this.lblAdd.TabIndex = 16;
            this.lblAdd.Text = "Added";
            // 
            // tbAdd
            // 
            this.tbAdd.Enabled = false;
            this.tbAdd.Location = new System.Drawing.Point(171, 9);
            this.tbAdd.Name = "tbAdd";
            this.tbAdd.Size = new System.Drawing.Size(30, 21);
            this.tbAdd.TabIndex = 15;
            // 
            // lblMAuto
            // 
            this.lblMAuto.Location = new System.Drawing.Point(44, 36);
            this.lblMAuto.Name = "lblMAuto";
            this.lblMAuto.Size = new System.Drawing.Size(84, 12);
            this.lblMAuto.TabIndex = 14;
            this.lblMAuto.Text = "Modified Auto";
            // 
            // tbMAuto
            // 
            this.tbMAuto.Enabled = false;
            this.tbMAuto.Location = new System.Drawing.Point(10, 32);
            this.tbMAuto.Name = "tbMAuto";
            this.tbMAuto.Size = new System.Drawing.Size(30, 21);
            this.tbMAuto.TabIndex = 13;
            // 
            // tbMmanual
            // 
            this.tbMmanual.Enabled = false;
            this.tbMmanual.Location = new System.Drawing.Point(10, 9);
            this.tbMmanual.Name = "tbMmanual";
            this.tbMmanual.Size = new System.Drawing.Size(30, 21);
            this.tbMmanual.TabIndex = 11;
            // 
            // lblMmanual
            // 
            this.lblMmanual.AutoSize = true;
            this.lblMmanual.Location = new System.Drawing.Point(45, 13);
            this.lblMmanual.Name = "lblMmanual";
            this.lblMmanual.Size = new System.Drawing.Size(98, 13);
            this.lblMmanual.TabIndex = 12;
            this.lblMmanual.Text = "Modified Manual";
            // 
            // dgvcSCtr
            // 
            this.dgvcSCtr.DataPropertyName = "Ctr";
            this.dgvcSCtr.Frozen = true;
            this.dgvcSCtr.HeaderText = "Srl #";
            this.dgvcSCtr.MaxInputLength = 4;
            this.dgvcSCtr.Name = "dgvcSCtr";
            this.dgvcSCtr.ReadOnly = true;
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
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Info;
            this.dgvcSDe_Name.DefaultCellStyle = dataGridViewCellStyle9;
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
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = null;
            this.dgvcSSal_Amt.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvcSSal_Amt.HeaderText = "Salary Amount";
            this.dgvcSSal_Amt.MaxInputLength = 11;
            this.dgvcSSal_Amt.Name = "dgvcSSal_Amt";
            this.dgvcSSal_Amt.Width = 90;
            // 
            // dgvcSSal_Perqst
            // 
            this.dgvcSSal_Perqst.DataPropertyName = "Sal_Perqst";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.Format = "N0";
            this.dgvcSSal_Perqst.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvcSSal_Perqst.HeaderText = "Perquisite u/s 17(2)";
            this.dgvcSSal_Perqst.MaxInputLength = 11;
            this.dgvcSSal_Perqst.Name = "dgvcSSal_Perqst";
            // 
            // dgvcSSal_Profit
            // 
            this.dgvcSSal_Profit.DataPropertyName = "Sal_Profit";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.Format = "N0";
            this.dgvcSSal_Profit.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvcSSal_Profit.HeaderText = "Profit u/s\u00A017(3)";
            this.dgvcSSal_Profit.MaxInputLength = 11;
            this.dgvcSSal_Profit.Name = "dgvcSSal_Profit";
            // 
            // dgvcSSal_10Allwc
            // 
            this.dgvcSSal_10Allwc.DataPropertyName = "Sal_10Allwc";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.Format = "N0";
            this.dgvcSSal_10Allwc.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgvcSSal_10Allwc.HeaderText = "Exempt u/s 10";
            this.dgvcSSal_10Allwc.MaxInputLength = 11;
            this.dgvcSSal_10Allwc.Name = "dgvcSSal_10Allwc";
            // 
            // dgvcSSal_EAll
            // 
            this.dgvcSSal_EAll.DataPropertyName = "Sal_EAll";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.Format = "N0";
            this.dgvcSSal_EAll.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvcSSal_EAll.HeaderText = "Entertainment Allowance";
            this.dgvcSSal_EAll.MaxInputLength = 11;
            this.dgvcSSal_EAll.Name = "dgvcSSal_EAll";
            this.dgvcSSal_EAll.Width = 110;
            // 
            // dgvcSSal_PTx
            // 
            this.dgvcSSal_PTx.DataPropertyName = "Sal_PTx";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.Format = "N0";
            this.dgvcSSal_PTx.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvcSSal_PTx.HeaderText = "Profession Tax";
            this.dgvcSSal_PTx.MaxInputLength = 11;
            this.dgvcSSal_PTx.Name = "dgvcSSal_PTx";
            this.dgvcSSal_PTx.Width = 90;
            // 
            // dgvcSIncm_Othrs
            // 
            this.dgvcSIncm_Othrs.DataPropertyName = "Incm_Othrs";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.Format = "N0";
            this.dgvcSIncm_Othrs.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgvcSIncm_Othrs.HeaderText = "Other Income";
            this.dgvcSIncm_Othrs.MaxInputLength = 11;
            this.dgvcSIncm_Othrs.Name = "dgvcSIncm_Othrs";
            this.dgvcSIncm_Othrs.Width = 90;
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
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.Format = "N0";
            this.dgvcSAmt_TaxOnTI.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgvcSAmt_TaxOnTI.HeaderText = "Tax on Total Income";
            this.dgvcSAmt_TaxOnTI.MaxInputLength = 11;
            this.dgvcSAmt_TaxOnTI.Name = "dgvcSAmt_TaxOnTI";
            this.dgvcSAmt_TaxOnTI.Width = 90;
            // 
            // dgvcSAmt_Surchrg
            // 
            this.dgvcSAmt_Surchrg.DataPropertyName = "Amt_Surchrg";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.Format = "N0";
            this.dgvcSAmt_Surchrg.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgvcSAmt_Surchrg.HeaderText = "Surcharge";
            this.dgvcSAmt_Surchrg.MaxInputLength = 11;
            this.dgvcSAmt_Surchrg.Name = "dgvcSAmt_Surchrg";
            this.dgvcSAmt_Surchrg.Width = 90;
            // 
            // dgvcSAmt_ECss
            // 
            this.dgvcSAmt_ECss.DataPropertyName = "Amt_ECss";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.Format = "N0";
            this.dgvcSAmt_ECss.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgvcSAmt_ECss.HeaderText = "Education cess";
            this.dgvcSAmt_ECss.MaxInputLength = 10;
            this.dgvcSAmt_ECss.Name = "dgvcSAmt_ECss";
            // 
            // dgvcSAmt_ECssSH
            // 
            this.dgvcSAmt_ECssSH.DataPropertyName = "Amt_ECssSH";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.Format = "N0";
            this.dgvcSAmt_ECssSH.DefaultCellStyle = dataGridViewCellStyle20;
            this.dgvcSAmt_ECssSH.HeaderText = "H & S Education cess";
            this.dgvcSAmt_ECssSH.MaxInputLength = 10;
            this.dgvcSAmt_ECssSH.Name = "dgvcSAmt_ECssSH";
            // 
            // dgvcSAmt_Rlf89
            // 
            this.dgvcSAmt_Rlf89.DataPropertyName = "Amt_Rlf89";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.Format = "N0";
            this.dgvcSAmt_Rlf89.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgvcSAmt_Rlf89.HeaderText = "Relief u/s 89";
            this.dgvcSAmt_Rlf89.MaxInputLength = 11;
            this.dgvcSAmt_Rlf89.Name = "dgvcSAmt_Rlf89";
            // 
            // dgvcSAmt_Tds
            // 
            this.dgvcSAmt_Tds.DataPropertyName = "Amt_Tds";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.Format = "N0";
            this.dgvcSAmt_Tds.DefaultCellStyle = dataGridViewCellStyle22;
            this.dgvcSAmt_Tds.HeaderText = "Tax Deducted";
            this.dgvcSAmt_Tds.MaxInputLength = 11;
            this.dgvcSAmt_Tds.Name = "dgvcSAmt_Tds";
            this.dgvcSAmt_Tds.Width = 110;
            // 
            // dgvcSAmt_TxPdEmplyr
            // 
            this.dgvcSAmt_TxPdEmplyr.DataPropertyName = "Amt_TxPdEmplyr";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.Format = "N0";
            this.dgvcSAmt_TxPdEmplyr.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgvcSAmt_TxPdEmplyr.HeaderText = "Tax paid by Employer";
            this.dgvcSAmt_TxPdEmplyr.MaxInputLength = 9;
            this.dgvcSAmt_TxPdEmplyr.Name = "dgvcSAmt_TxPdEmplyr";
            // 
            // FrmTds_ChllnRev
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.gbxKolor);
            this.Controls.Add(this.btnImportCsv);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmTds_ChllnRev";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TDS  Challan  Entries   (Revised)";
            this.Shown += new System.EventHandler(this.ShownFrmEtdsChlln);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTdsChallan)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tpQ1.ResumeLayout(false);
            this.tpSalary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSal)).EndInit();
            this.gbxKolor.ResumeLayout(false);
            this.gbxKolor.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Designer

    }//FrmTds_ChllnRev
}//BrileNex.eTds0910.Forms
