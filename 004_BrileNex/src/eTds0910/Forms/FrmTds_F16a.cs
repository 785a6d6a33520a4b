/*
 * Lets the user pick deducted-tax entries that are linked to a challan and print a Form 16A
 * certificate for them, or a Form 27D when the form number is 8. On first show, and whenever the
 * section, month or deductee filter changes, RetrieveData reloads every entry for the form. It
 * keeps those that match the filters, collapses revised-return rows onto the lines they replace,
 * sorts them and rebinds the grid. The user then ticks rows in the Print column, directly or
 * through the Select button. Generate gathers the ticked rows with the loaded challan and master
 * data, saves them and passes them to the report manager. All handlers share mLstFilteredBps,
 * which is the list behind the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using log4net;

using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Frm used to generate Form16A for provided Period and Section
    /// </summary>
    internal partial class FrmTds_F16a : Form
    {
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(FrmTds_F16a).FullName);
        private bool mControlsChanged = false;
        private bool mCloseThisForm = false;
        iClientInterface mClientInterface = null;
        iGuiITax mDataMngr = null;
        iGuiTds mTdsDataMngr = null;
        /// <summary>
        /// Form number; 8 switches captions and the report to Form 27D, and any other value gives
        /// Form 16A.
        /// </summary>
        private int mForm = 0;

        /// <summary>
        /// Deductee filter; -1 means all deductees, otherwise only entries whose Ddee_Id equals
        /// this value are loaded.
        /// </summary>
        private long mDdcteeId = -1;
        /// <summary>
        /// Last full retrieval; Generate reads its challans and master records, so RetrieveData
        /// must have succeeded before Generate is used.
        /// </summary>
        Tds_TxtFvuInfo mTdsInfo = null;
        private double[] mTxTotDdctd = new double[5];
        private double[] mTxTotSlctd = new double[5];
        /// <summary>
        /// Lookup dialog built once in the constructor and reused by every deductee validation.
        /// </summary>
        FrmTds_DdcteeList mFrmFileNoList = null;
        /// <summary>
        /// Backing list of the grid; cleared and refilled by each RetrieveData, and the only source
        /// Generate reads ticked rows from.
        /// </summary>
        List<Tds_DataNtry> mLstFilteredBps = new List<Tds_DataNtry>();
        BindingList<Tds_DataNtry> mblWrkgNtrys = null;

        /// <summary>
        /// Constructor for 16A form
        /// </summary>
        /// <param name="pForm">8 for Form 27D</param>
        public FrmTds_F16a(iClientInterface pClientInterface, int pForm)
        {
            // Built before InitializeComponent because the dialog does not depend on this form's
            // controls.
            mFrmFileNoList = new FrmTds_DdcteeList(pClientInterface, 1, false);
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            mTdsDataMngr = mClientInterface.Tds;
            mForm = pForm;
            // The binding list must exist before CustomInitialize, which sets its flags and binds
            // it to the grid.
            mblWrkgNtrys = new BindingList<Tds_DataNtry>(mLstFilteredBps);
            InitializeComponent();
            CustomInitialize();
        }
        private void CustomInitialize()
        {
            this.SuspendLayout();
            dgv16a.AutoGenerateColumns = false;
            // The grid shows a fixed set from RetrieveData, so rows cannot be added or removed
            // through the binding list.
            mblWrkgNtrys.AllowRemove = mblWrkgNtrys.AllowNew = mblWrkgNtrys.AllowEdit = false;
            dgv16a.DataSource = mblWrkgNtrys;
            // Explicit true/false values let the check box column write a bool into the bound
            // ToPay property.
            dgvcPay.TrueValue = true;
            dgvcPay.FalseValue = false;
            dgvcPay.DefaultCellStyle.NullValue = false;

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm,
                                        null, null);

            Utils_Gui.SetButtonProperties(btnGenerate16a, Messages.Gui_ToolTip_BtnReport,
                                         false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);

            ToolTip tip = new ToolTip();
            tip.SetToolTip(btnTickSelect, "MARK the selected Multiple Rows . . .");

            ListControlItem.AssignListToDgvcCombo(dgvcNtry_Type,
                                                  UtilsApp.StringPairs(TdsNtryType.sDesc, TdsNtryType.iValue, false));
            if (mForm == 8)
            {
                dgvcCr_Pay_Date_Str.HeaderText = "Bill/Rcpt Date";
                dgvcCr_Pay_Amt.HeaderText = "Bill/Rcpt Amt";
                btnGenerate16a.Text = "Generate  27D";
                this.Text = "Select  Challan  Paid  entries  for  Form 27D";
            }
            ListControlItem.AssignListToListControl(cmbSelctdSectn, 
                                                    TdsUtils.MasterSectionsCmbAssign(mForm));
            // Removing the designer-attached handler stops the list assignment and index change
            // below from running RetrieveData before the form is shown; a new EventHandler on the
            // same method compares equal, so the removal works.
            cmbSelctdMnth.SelectedIndexChanged -= new EventHandler(sic_Mnth);
            ListControlItem.AssignListToListControl(cmbSelctdMnth,
                                                    UtilsApp.StringPairs(Months.sDesc, Months.iValue, true));
            // Starts on the current month; for example, in March the index is 2.
            cmbSelctdMnth.SelectedIndex = DateTime.Now.Month - 1;
            cmbSelctdMnth.SelectedIndexChanged += new EventHandler(sic_Mnth);
            dgv16a.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dgv16a.SelectionChanged += new EventHandler(dgv16a_SelectionChanged);
            this.ResumeLayout(false);
        }
        private void dgv16a_SelectionChanged(object sender, EventArgs e)
        {
            btnTickSelect.Enabled = dgv16a.SelectedRows.Count > 0;
        }
        /// <summary>
        /// Rebuilds the grid from a fresh retrieval for the current filters; on any exception it
        /// shows the error and sets mCloseThisForm so ShownFrm closes the form.
        /// </summary>
        private void RetrieveData()
        {
            try
            {
                mTxTotDdctd = new double[5];
                // Combo handlers are removed while reloading so that nothing re-enters
                // RetrieveData, and they are added back only after a successful load.
                cmbSelctdSectn.SelectedIndexChanged -= new EventHandler(sic_Sectn);
                cmbSelctdMnth.SelectedIndexChanged -= new EventHandler(sic_Mnth);

                mLstFilteredBps.Clear();
                Tds_TxtFvuInfo lTdsInfo = new Tds_TxtFvuInfo();
                lTdsInfo.FormNo = mForm;
                lTdsInfo = mTdsDataMngr.Tds_TxtFvuRetrieve(lTdsInfo);
                mTdsInfo = lTdsInfo;
                if (cmbSelctdSectn.SelectedIndex != -1 && cmbSelctdMnth.SelectedIndex != -1)
                {
                    int lMnth = (int)cmbSelctdMnth.SelectedValue;
                    // A month value below 1 turns off month filtering; the replacement on the next
                    // line then has no effect on which entries match.
                    bool lMnthNull = lMnth < 1;
                    lMnth = (lMnth < 1) ? DateTime.Now.Month : lMnth;
                    bool lFiledReturnFound = false;
                    foreach (Tds_DataNtry lBp in lTdsInfo.TdsNtrys)
                    {
                        Tds_MstDdctee lMstDdctee = Tds_MstDdctee.GetDedctee(lTdsInfo.Mst_Ddctees, lBp.Ddee_Id);
                        // Set when any loaded entry, in any section, has a return number other
                        // than 1, which means revision rows must be merged onto their original
                        // lines.
                        lFiledReturnFound = (lBp.RetFiled_No != 1) ? true : lFiledReturnFound;
                        // An entry is kept only if its section matches, its month matches (or no
                        // month is chosen), its deductee matches (or none is chosen), it has a
                        // challan link and its total deducted tax is above zero.
                        if (cmbSelctdSectn.SelectedValue.Equals(lBp.Tds_SectnCd) &&
                            (lMnthNull || (!lMnthNull && lBp.Cr_Pay_Date.Month == lMnth)) &&
                            (mDdcteeId == -1 || (mDdcteeId != -1 && lBp.Ddee_Id == mDdcteeId))
                            && lBp.Chlln_Link > 0
                            && (lBp.Tot_TaxSurEcss_Ddctd > 0))
                        {
                            // Kept rows start ticked, so Generate prints them unless the user
                            // unticks them.
                            lBp.ToPay = true;
                            mLstFilteredBps.Add(lBp);
                        }
                    }
                    if (lFiledReturnFound)
                    {
                        List<Tds_DataNtry> lBpResult = new List<Tds_DataNtry>();
                        // Runs the merge for quarters 1 to 4 separately; an entry whose date falls
                        // outside all four ranges is not carried over.
                        lBpResult.AddRange(FilterNtries(1, mLstFilteredBps.ToArray()));
                        lBpResult.AddRange(FilterNtries(2, mLstFilteredBps.ToArray()));
                        lBpResult.AddRange(FilterNtries(3, mLstFilteredBps.ToArray()));
                        lBpResult.AddRange(FilterNtries(4, mLstFilteredBps.ToArray()));
                        mLstFilteredBps.Clear();
                        mLstFilteredBps.AddRange(lBpResult);
                    }

                    // The merge output is grouped by quarter, so it is sorted again by date and
                    // serial number.
                    mLstFilteredBps.Sort(SortByDate);
                }
                mblWrkgNtrys.ResetBindings();
                BindBpNtries();
                btnTickSelect.Enabled = false;
                ControlsChanged = false;
                cmbSelctdSectn.SelectedIndexChanged += new EventHandler(sic_Sectn);
                cmbSelctdMnth.SelectedIndexChanged += new EventHandler(sic_Mnth);
            }
            catch (Exception e)
            {
                mClientInterface.DisplayException(e);
                mCloseThisForm = true;
            }
        }
        private Tds_DataNtry[] FilterNtries(int pQrtr, Tds_DataNtry[] pData)
        {
            DateTime[] lQtrFromTo = uTds.GiveQtrFromTo((eTdsQrtr)pQrtr);
            SortedList<int, Tds_DataNtry> lLst = new SortedList<int, Tds_DataNtry>();
            List<Tds_DataNtry> lNtries = new List<Tds_DataNtry>();
            foreach (Tds_DataNtry lNtry in pData)
            {
                Tds_DataNtry lTdsNtry = lNtry;
                // Both bounds are inclusive; index 0 is the start and index 1 is the end used for
                // the quarter.
                if (lTdsNtry.Cr_Pay_Date >= lQtrFromTo[0] & lTdsNtry.Cr_Pay_Date <= lQtrFromTo[1])
                {
                    if (lTdsNtry.RetFiled_No > 1)
                    {
                        lNtries.Add(lTdsNtry);
                    }
                    else
                    {
                        // SortedList.Add throws on a repeated line number; the exception reaches
                        // RetrieveData's catch.
                        lLst.Add(lTdsNtry.Fvu_LineNo, lTdsNtry);
                    }
                }
            }
            List<Tds_DataNtry> lNtriesRevised = new List<Tds_DataNtry>();
            foreach (Tds_DataNtry lNtry in lNtries)
            {
                Tds_DataNtry lTds = lNtry;
                switch (lTds.RevisionState)
                {
                    case TdsRevisionState.Normal:
                    case TdsRevisionState.New:
                        break;
                    case TdsRevisionState.Deleted:
                    case TdsRevisionState.DeletedModifyAuto:
                    case TdsRevisionState.DeletedModifyManual:
                        {
                            // Removing a key that is absent does nothing, so a deletion whose
                            // original falls in another quarter is simply dropped.
                            lLst.Remove(lTds.PrevFvu_LineNo);
                            lNtriesRevised.Add(lTds);
                            break;
                        }
                    case TdsRevisionState.Modified_Auto:
                    case TdsRevisionState.Modified_Manual:
                    case TdsRevisionState.Modified_PAN:
                    case TdsRevisionState.Modified_Ddctee_PanOthr:
                        {
                            // The indexer overwrites the original line, or adds the key if no
                            // original with that line number is in this quarter.
                            lLst[lTds.PrevFvu_LineNo] = lTds;
                            lNtriesRevised.Add(lTds);
                            break;
                        }
                }
            }
            // Rows already merged into the line map are taken out so they are not output twice;
            // only Normal and New revision rows stay.
            foreach (Tds_DataNtry lTds in lNtriesRevised)
            {
                lNtries.Remove(lTds);
            }
            List<Tds_DataNtry> lLstOut = new List<Tds_DataNtry>();
            lLstOut.AddRange(lNtries.ToArray());
            lLstOut.AddRange(lLst.Values);
            return lLstOut.ToArray();
        }
        /// <summary>
        /// Sort order is by credit or payment date ascending, and entries on the same date are
        /// ordered by the Ctr serial.
        /// </summary>
        private int SortByDate(Tds_DataNtry lOne, Tds_DataNtry lTwo)
        {
            int lReturn = lOne.Cr_Pay_Date.CompareTo(lTwo.Cr_Pay_Date);
            if (lReturn == 0)
            {
                lReturn = lOne.Ctr.CompareTo(lTwo.Ctr);
            }
            return lReturn;
        }

        private void BindBpNtries()
        {
            // A new binding list is made each time so the grid picks up the refilled backing list.
            mblWrkgNtrys = new BindingList<Tds_DataNtry>(mLstFilteredBps);
            dgv16a.DataSource = mblWrkgNtrys;
            ControlsChanged = false;
        }

        /// <summary>
        /// Loading is done on Shown rather than in the constructor so that a failed load can close
        /// a form that already exists.
        /// </summary>
        private void ShownFrm(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm)
            {
                this.Close();
            }
            ControlsChanged = false;
        }
        private bool ControlsChanged
        {
            get
            {
                return mControlsChanged;
            }
            set
            {
                mControlsChanged = value;
            }
        }
        private void ControlsChangedHandler(Object pSender, System.EventArgs pEvent)
        {
            ControlsChanged = true;
        }
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            Dispose(true);
        }

        private void sic_Sectn(object sender, EventArgs e)
        {
            RetrieveData();
        }

        private void sic_Mnth(object sender, EventArgs e)
        {
            RetrieveData();
        }

        /// <summary>
        /// A check box edit stays pending until it is committed, so committing on the dirty event
        /// writes ToPay to the row at once, before Generate reads it.
        /// </summary>
        private void CCDSC_dgv16a(object sender, EventArgs e)
        {
            DataGridViewCell lCell = dgv16a.CurrentCell;
            if (lCell.ColumnIndex == dgvcPay.Index && dgv16a.IsCurrentCellDirty)
            {
               dgv16a.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void ClickBtnGenerateF16a(object sender, EventArgs e)
        {
            string lForm = "16A";
            if (mForm == 8)
            {
                lForm = "27D";
            }
            // The month value -1 is turned into 0, which here means all months.
            int lMnth = ((int)cmbSelctdMnth.SelectedValue == -1) ? 0 : (int)cmbSelctdMnth.SelectedValue;
            List<Tds_DataNtry> lNtriesFilterd = new List<Tds_DataNtry>();
            List<long> lLstDdctee = new List<long>();
            foreach (Tds_DataNtry lBp in mLstFilteredBps)
            {
                if (lBp.ToPay)
                {
                    lNtriesFilterd.Add(lBp);
                    // Every ticked row is printed, but only deductees with entries in the chosen
                    // month, or in any month when the month is 0, are listed in DdcteeLst.
                    if ((lMnth > 0 && lBp.Cr_Pay_Date.Month == lMnth) || lMnth == 0)
                    {
                        if (!lLstDdctee.Contains(lBp.Ddee_Id))
                        {
                            lLstDdctee.Add(lBp.Ddee_Id);
                        }
                    }
                }
            }

            if (lNtriesFilterd.Count == 0)
            {
                MessageBox.Show("No Entries selected for Form " + lForm + "  ! ! !\n\n" +
                    "Please Select the Deductees & come back . . .",
                    "Entries Not Selected  !!!",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                Tds_DataNtryInfo lNtries = new Tds_DataNtryInfo();
                lNtries.TdsNtrys = lNtriesFilterd.ToArray();
                lNtries.TdsChlns = mTdsInfo.TdsChlns;
                lNtries.MstDedctr = mTdsInfo.MstDedctr;
                lNtries.Mst_Ddctees = mTdsInfo.Mst_Ddctees;
                lNtries.TdsMonth = lMnth;
                lNtries.DdcteeLst = lLstDdctee;
                lNtries.PrintRRRno = cbxPrintRRRno.Checked;
                // The deductee list can be empty even when rows are ticked, for example when no
                // ticked row falls in the chosen month.
                if (lLstDdctee.Count == 0)
                {
                    MessageBox.Show("No Form " + lForm + " Entries available for the specified period  ! ! !\n\n" +
                        "Please Recheck & come back  . . .",
                        "Entries Not Available  !!!",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    try
                    {
                        // Saves the ticked rows, including any edited certificate number or date;
                        // a failure is shown to the user and the report is still generated.
                        mTdsDataMngr.TdsDataNtryUpdate(lNtries);
                    }
                    catch (Exception ex)
                    {
                        mClientInterface.DisplayException(ex);
                    }
                    if (mForm == 8)
                    {
                        mClientInterface.TdsRepManager.TdsF27d(lNtries);
                    }
                    else
                    {
                        mClientInterface.TdsRepManager.TdsF16a(lNtries);
                    }
                }
            }
        }
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)(sender), e);
        }
        private void btnTickSelection_Click(object sender, EventArgs e)
        {
            // Flips the Print tick on every selected row; an empty cell counts as unticked, so it
            // becomes ticked.
            foreach (DataGridViewRow lRow in dgv16a.SelectedRows)
            {
                DataGridViewCell lCell = lRow.Cells[dgvcPay.Name];
                bool lNewValue = (lCell != null && lCell.Value != null && (bool)lCell.Value);
                if (lCell != null)
                {
                    lCell.Value = !lNewValue;
                }
            }
        }
        /// <summary>
        /// Runs when the deductee code box loses focus, and reloads the grid every time. Empty text
        /// clears the filter. Otherwise the lookup dialog opens with the text: a chosen party sets
        /// the code and the id filter, while a cancelled lookup clears the box and leaves all
        /// deductees shown.
        /// </summary>
        private void VldtgDdcteeCd(object sender, CancelEventArgs e)
        {
            mDdcteeId = -1;
            if (UtilsString.HasContent(tbDdcteeCd.Text))
            {
                mFrmFileNoList.ShowDialog(tbDdcteeCd.Text);
                if (mFrmFileNoList.SelectedParty != null)
                {
                    tbDdcteeCd.Text = mFrmFileNoList.SelectedParty.Ddee_Cd;
                    mDdcteeId = mFrmFileNoList.SelectedParty.Ddee_Id;
                }
                else
                {
                    tbDdcteeCd.Text = String.Empty;
                }
            }
            RetrieveData();
        }
    }
}
