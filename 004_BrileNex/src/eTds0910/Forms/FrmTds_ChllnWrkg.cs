/*
 * Gathers the tax of one chosen month that is still unpaid and unlinked into new challans, one for
 * each section and company or non-company deductee, and links each entry to its challan through
 * the challan counter. The links and the new challans exist only in memory (mNtrys and mblChllns)
 * until Save sends the challans and all the entries together in one call, and then reloads.
 * Deleting a challan row clears the links that point to it. On Shown, the month box is set to the
 * current month, and the entries, the deductees (indexed by id), the banks and the existing
 * challans are loaded. The grid has no new row, so challans are only ever made by Generate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using log4net;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Challan generation: the tax computed on the bills / payments of a month and not yet paid
    /// is gathered into one challan per section and company / non-company deductee, and the
    /// entries are linked to it; the payment details (bank, date, serial no.) are then entered on
    /// the challans, which can be printed.
    /// </summary>
    internal class FrmTds_ChllnWrkg : Form
    {
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(FrmTds_ChllnWrkg).FullName);

        private iClientInterface mClientInterface = null;
        private iGuiTds mTdsDataMngr = null;
        private int mFormNo = TdsFormNo.F26Q;
        private int mDeMode = TdsDeMode.Data26Q;
        private int mChllnMode = TdsChllnMode.Calcu26Q;
        /// <summary>
        /// ClickBtnGenerate adds one to this for each challan it makes, so a save's reload resets
        /// it.
        /// </summary>
        private int mLastChllnCtr = 0;
        private bool mControlsChanged = false;

        /// <summary>
        /// Held across Generate, delete and Save; each entry's Chlln_Link holds the Ctr of its
        /// challan, and 0 means it is not linked.
        /// </summary>
        private Tds_DataNtry[] mNtrys = new Tds_DataNtry[0];
        /// <summary>
        /// Looked up by the entry's Ddee_Id to decide company or non-company.
        /// </summary>
        private Dictionary<long, Tds_MstDdctee> mDicDdctees = new Dictionary<long, Tds_MstDdctee>();
        private BindingList<Tds_Challan> mblChllns = new BindingList<Tds_Challan>();
        private TdsBankLookup mBanks = null;
        private DataGridView dgvChllns;
        private ComboBox cmbSelctdMnth;

        /// <param name="pFormNo">1 or 4 for 26Q, ETCS_27EQ (7) or 8 for 27EQ</param>
        public FrmTds_ChllnWrkg(iClientInterface pClientInterface, int pFormNo)
        {
            mClientInterface = pClientInterface;
            mTdsDataMngr = mClientInterface.Tds;
            mFormNo = TdsFrmUtils.FormOf(pFormNo);
            mDeMode = TdsFrmUtils.DataDeMode(mFormNo);
            mChllnMode = TdsFrmUtils.CalcuChllnMode(mFormNo);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            dgvChllns = TdsFrmUtils.Grid(this, "dgvChllns");
            AddChllnCols(dgvChllns);
            dgvChllns.CellValueChanged += new DataGridViewCellEventHandler(CvDgvChllns);
            dgvChllns.CellValueChanged += delegate { mControlsChanged = true; };
            dgvChllns.UserDeletingRow += new DataGridViewRowCancelEventHandler(UdrChllns);
            FlowLayoutPanel lBar = TdsFrmUtils.TopBar(this);
            cmbSelctdMnth = TdsFrmUtils.Choice(lBar, "cmbSelctdMnth", "Tax deducted in", UtilsApp.StringPairs(Months.sDesc, Months.iValue, false));
            lBar.Controls.Add(TdsFrmUtils.Btn("btnGenerate", "&Generate", ClickBtnGenerate));
            TdsFrmUtils.Buttons(this,
                TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                TdsFrmUtils.Btn("btnPrint", "&Print Challan", ClickBtnPrint),
                TdsFrmUtils.Btn("btnSave", "&Save", ClickBtnSave));
            TdsFrmUtils.SetForm(this, " C h a l l a n   G e n e r a t i o n" + TdsFrmUtils.Title(mFormNo), 1200, 520);
            this.Shown += new EventHandler(ShownFrm);
            this.FormClosing += delegate(object s, FormClosingEventArgs e) { e.Cancel = !TdsFrmUtils.ConfirmDiscard(mControlsChanged); };
            this.ResumeLayout(false);
        }

        /// <summary>Columns of a challan grid: its amounts as generated and its payment details.</summary>
        internal static void AddChllnCols(DataGridView pDgv)
        {
            // The generated amounts stay read-only; interest, others and the payment details are
            // left for the user to enter.
            TdsFrmUtils.AddCol(pDgv, "Ctr", "#", 40, true);
            TdsFrmUtils.AddCol(pDgv, "Quartr", "Qtr", 35, true);
            TdsFrmUtils.AddCol(pDgv, "Tds_SectnCd", "Section", 60, true);
            TdsFrmUtils.AddCmbCol(pDgv, "Co_NonCo", "Co / Non Co", 85, UtilsApp.StringPairs(TdsChllnType.sDesc, TdsChllnType.iValue, false)).ReadOnly = true;
            TdsFrmUtils.AddCol(pDgv, "Amt_Tax", "Tax", 80, true);
            TdsFrmUtils.AddCol(pDgv, "Amt_Surchrg", "Surcharge", 70, true);
            TdsFrmUtils.AddCol(pDgv, "Amt_ECss", "Cess", 60, true);
            TdsFrmUtils.AddCol(pDgv, "Amt_ECssSH", "SH Cess", 60, true);
            TdsFrmUtils.AddCol(pDgv, "Amt_Int", "Interest", 70, false);
            TdsFrmUtils.AddCol(pDgv, "Amt_Others", "Others", 70, false);
            TdsFrmUtils.AddCol(pDgv, "Tot_TaxDepostd", "Total", 85, true);
            TdsFrmUtils.AddCol(pDgv, "Bnk_BSR_Cd", "BSR Code", 70, false).MaxInputLength = 7;
            TdsFrmUtils.AddCol(pDgv, "Rcvg_Bank", "Bank", 120, true);
            TdsFrmUtils.AddCol(pDgv, "Chln_Dt_Str", "Paid On", 80, false);
            TdsFrmUtils.AddCol(pDgv, "Chln_SrlNo", "Challan Srl #", 80, false).MaxInputLength = 5;
            TdsFrmUtils.AddCol(pDgv, "ChqDD_No", "Chq / DD #", 80, false);
        }

        private void ShownFrm(object sender, EventArgs e)
        {
            try
            {
                // The month is set before loading, so Generate has a month ready even when the
                // load fails and the form closes.
                cmbSelctdMnth.SelectedValue = DateTime.Now.Month;
                RetrieveData();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                Close();
            }
        }

        private void RetrieveData()
        {
            Tds_DataNtryInfo lInfo = new Tds_DataNtryInfo();
            lInfo.DE_Module = mDeMode;
            lInfo.Ddctee_Of = TdsDdctee_Of.Tds;
            lInfo.Chln_Module = mChllnMode;
            lInfo = mTdsDataMngr.TdsDataNtryRetrieve(lInfo);
            mNtrys = lInfo.TdsNtrys;
            mLastChllnCtr = lInfo.LastChln_Ctr;
            mDicDdctees.Clear();
            // When two deductees share an id, the later one wins.
            foreach (Tds_MstDdctee lDdctee in lInfo.Mst_Ddctees) mDicDdctees[lDdctee.Ddee_Id] = lDdctee;
            mBanks = new TdsBankLookup(mClientInterface, lInfo.TdsBanks);
            mblChllns = new BindingList<Tds_Challan>(new List<Tds_Challan>(lInfo.TdsChlns));
            // Rows can't be added by hand: challans only come from Generate.
            mblChllns.AllowNew = false;
            dgvChllns.DataSource = mblChllns;
            mControlsChanged = false;
        }

        /// <summary>One challan per section and company / non-company for the month's unpaid tax.</summary>
        private void ClickBtnGenerate(object sender, EventArgs e)
        {
            if (cmbSelctdMnth.SelectedIndex < 0) return;
            int lMnth = (int)cmbSelctdMnth.SelectedValue;
            Dictionary<string, Tds_Challan> lNew = new Dictionary<string, Tds_Challan>();
            foreach (Tds_DataNtry lNtry in mNtrys)
            {
                // Entries that are already linked are skipped, so clicking Generate again for the
                // same month adds nothing for them, even before a save.
                if (lNtry.Chlln_Link != 0 || lNtry.Tot_TaxSurEcss_Ddctd <= 0) continue;
                // When the deduction date is unset, the credit or payment date is used instead.
                DateTime lDt = lNtry.Ddctn_Date != UtilsDate.DateBad ? lNtry.Ddctn_Date : lNtry.Cr_Pay_Date;
                // Only the month number is compared, not the year.
                if (lDt.Month != lMnth) continue;
                Tds_MstDdctee lDdctee = null;
                // A deductee not found in the index, or one that is not a company, goes on a
                // non-company challan.
                int lCoNonCo = mDicDdctees.TryGetValue(lNtry.Ddee_Id, out lDdctee) && lDdctee.De_Type == DdcteeType.Co
                               ? TdsChllnType.Co : TdsChllnType.NonCo;
                // Entries of one section for two non-company deductees with tax of 100 and 250
                // share a key, so they give a single challan with Amt_Tax 350. A company entry in
                // the same section gets a challan of its own.
                string lKey = lNtry.Tds_SectnCd + "|" + lCoNonCo;
                Tds_Challan lChln = null;
                // lNew is local to this method, so challans from an earlier Generate are never
                // added to: each click makes new challans.
                if (!lNew.TryGetValue(lKey, out lChln))
                {
                    lChln = new Tds_Challan();
                    lChln.Cust_Id = TdsFrmUtils.CustId(mClientInterface);
                    lChln.Chln_Module = mChllnMode;
                    lChln.DE_Module = mDeMode;
                    lChln.Ctr = ++mLastChllnCtr;
                    // The quarter comes from the date of the first entry in the group.
                    lChln.Quartr = TdsInfoUtils.QrtrOf(lDt);
                    lChln.Tds_SectnCd = lNtry.Tds_SectnCd;
                    lChln.Co_NonCo = lCoNonCo;
                    lNew[lKey] = lChln;
                    // The challan is added to the grid list at once, and its amounts keep growing
                    // after that.
                    mblChllns.Add(lChln);
                }
                // Only the four tax parts are summed; interest and others are left at what the new
                // challan holds, for the user to fill in.
                lChln.Amt_Tax += lNtry.Amt_Tds;
                lChln.Amt_Surchrg += lNtry.Amt_Surchrg;
                lChln.Amt_ECss += lNtry.Amt_ECss;
                lChln.Amt_ECssSH += lNtry.Amt_ECssSH;
                lNtry.Chlln_Link = lChln.Ctr;
            }
            // With no matching entry, nothing is linked and the counter is not moved.
            if (lNew.Count == 0)
            {
                MessageBox.Show("No computed tax of " + cmbSelctdMnth.Text + " is left to be paid  . . .", " Challans",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            mControlsChanged = true;
            // The totals changed after the rows were added, so the grid is redrawn.
            dgvChllns.Refresh();
        }

        /// <summary>A challan deleted frees its entries for another challan.</summary>
        private void UdrChllns(object sender, DataGridViewRowCancelEventArgs e)
        {
            Tds_Challan lChln = e.Row.DataBoundItem as Tds_Challan;
            if (lChln == null) return;
            // The links are cleared in memory only and are stored on the next Save; the delete
            // itself goes ahead.
            foreach (Tds_DataNtry lNtry in mNtrys) if (lNtry.Chlln_Link == lChln.Ctr) lNtry.Chlln_Link = 0;
            mControlsChanged = true;
        }

        /// <summary>A BSR code typed in fills the bank (once the code is in the row: Mono's grid raises
        /// CellValidated before it stores the value).</summary>
        private void CvDgvChllns(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgvChllns.Columns[e.ColumnIndex].DataPropertyName != "Bnk_BSR_Cd") return;
            Tds_Challan lChln = dgvChllns.Rows[e.RowIndex].DataBoundItem as Tds_Challan;
            if (lChln == null) return;
            mBanks.Apply(lChln);
            dgvChllns.InvalidateRow(e.RowIndex);
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            // Commits the cell being edited before the challans are read.
            dgvChllns.EndEdit();
            foreach (Tds_Challan lChln in mblChllns)
            {
                // A challan with a serial number counts as paid and needs a date and a BSR code;
                // one with no serial number is saved as still unpaid.
                if (UtilsString.HasContent(lChln.Chln_SrlNo) && (lChln.Chln_Dt == UtilsDate.DateBad || !UtilsString.HasContent(lChln.Bnk_BSR_Cd)))
                {
                    MessageBox.Show("Challan " + lChln.Ctr + " : enter the bank and the date of payment  . . .", " Challans",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                lChln.TaxPd_toCG_Dt = lChln.Chln_Dt;
            }
            try
            {
                Tds_DataNtryInfo lInfo = new Tds_DataNtryInfo();
                lInfo.CustId = TdsFrmUtils.CustId(mClientInterface);
                lInfo.Chln_Module = mChllnMode;
                lInfo.TdsChlns = new List<Tds_Challan>(mblChllns).ToArray();
                // The entries go along with the challans, so their links are stored in the same
                // call.
                lInfo.TdsNtrys = mNtrys;
                mTdsDataMngr.TdsNtryChllnUpdate(lInfo);
                sLogger.Debug("challans saved: " + lInfo.TdsChlns.Length);
                // Reloading throws away any state that was only in memory and resets the counter
                // and the changed flag.
                RetrieveData();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }

        private void ClickBtnPrint(object sender, EventArgs e)
        {
            // Prints only the current row's challan.
            if (dgvChllns.CurrentRow != null && dgvChllns.CurrentRow.DataBoundItem is Tds_Challan)
            {
                mClientInterface.TdsRepManager.TdsChallan((Tds_Challan)dgvChllns.CurrentRow.DataBoundItem);
            }
        }
    }
}
