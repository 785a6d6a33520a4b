/*
 * Adjusts computed entries against challans. The upper grid lists the challans, and the lower grid
 * shows the entries of the selected challan's section that are free or already linked to it, each
 * with a tick. A tick sets an entry's Chlln_Link to the challan's counter and an untick sets it to
 * 0, while a label compares the linked tax with the challan's tax. mNtrys keeps every entry across
 * selections, so links made under one challan stay when another is chosen. Save warns about
 * over-adjusted challans, sends everything in one call and reloads.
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
    /// Bill / Payment (Bill / Receipt) adjustments: the computed entries are adjusted against the
    /// challans paid (advance or generated) of their section by ticking them under the challan
    /// chosen; unticking frees an entry for another challan.
    /// </summary>
    internal class FrmTds_BpChllnAdj : Form
    {
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(FrmTds_BpChllnAdj).FullName);

        private iClientInterface mClientInterface = null;
        private iGuiTds mTdsDataMngr = null;
        private int mFormNo = TdsFormNo.F26Q;
        private int mDeMode = TdsDeMode.Data26Q;
        private bool mControlsChanged = false;
        /// <summary>
        /// True while ShowNtrys rebinds the entry grid, so value changes raised then are not taken
        /// as user ticks.
        /// </summary>
        private bool mFilling = false;

        /// <summary>
        /// Starts empty, so Save before any load loops over nothing.
        /// </summary>
        private Tds_Challan[] mChllns = new Tds_Challan[0];
        /// <summary>
        /// The same entry objects that the lower grid shows a subset of, so ticks made through the
        /// grid land here and are all sent on save.
        /// </summary>
        private List<Tds_DataNtry> mNtrys = new List<Tds_DataNtry>();
        /// <summary>
        /// Null when no challan row is current; the entry grid is then empty and the label blank.
        /// </summary>
        private Tds_Challan mCurSelctdChlln = null;
        private DataGridView dgvChllns;
        private DataGridView dgvNtrys;
        private Label lblAdjstd;

        /// <param name="pFormNo">1 or 4 for 26Q, ETCS_27EQ (7) or 8 for 27EQ</param>
        public FrmTds_BpChllnAdj(iClientInterface pClientInterface, int pFormNo)
        {
            mClientInterface = pClientInterface;
            mTdsDataMngr = mClientInterface.Tds;
            mFormNo = TdsFrmUtils.FormOf(pFormNo);
            mDeMode = TdsFrmUtils.DataDeMode(mFormNo);
            InitializeComponent();
        }

        /// <summary>
        /// Challans go in the upper panel of a horizontal split, with one whole row selectable;
        /// entries go below, with the Adjust checkbox bound to ToPay.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            SplitContainer lSplit = new SplitContainer();
            lSplit.Dock = DockStyle.Fill;
            lSplit.Orientation = Orientation.Horizontal;
            lSplit.SplitterDistance = 200;
            this.Controls.Add(lSplit);
            dgvChllns = TdsFrmUtils.Grid(lSplit.Panel1, "dgvChllns");
            dgvChllns.ReadOnly = true;
            dgvChllns.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvChllns.MultiSelect = false;
            TdsFrmUtils.AddCol(dgvChllns, "Ctr", "#", 40, true);
            TdsFrmUtils.AddCol(dgvChllns, "Quartr", "Qtr", 35, true);
            TdsFrmUtils.AddCol(dgvChllns, "Tds_SectnCd", "Section", 60, true);
            TdsFrmUtils.AddCol(dgvChllns, "Tot_TaxDepostd", "Total Paid", 90, true);
            TdsFrmUtils.AddCol(dgvChllns, "Chln_Dt_Str", "Paid On", 80, true);
            TdsFrmUtils.AddCol(dgvChllns, "Bnk_BSR_Cd", "BSR Code", 70, true);
            TdsFrmUtils.AddCol(dgvChllns, "Chln_SrlNo", "Challan Srl #", 80, true);
            TdsFrmUtils.AddCol(dgvChllns, "Rcvg_Bank", "Bank", 160, true);
            dgvChllns.SelectionChanged += new EventHandler(ScDgvChllns);
            dgvNtrys = TdsFrmUtils.Grid(lSplit.Panel2, "dgvNtrys");
            DataGridViewCheckBoxColumn lPay = new DataGridViewCheckBoxColumn();
            lPay.Name = "dgvcToPay";
            lPay.DataPropertyName = "ToPay";
            lPay.HeaderText = "Adjust";
            lPay.Width = 50;
            dgvNtrys.Columns.Add(lPay);
            TdsFrmUtils.AddCol(dgvNtrys, "Ddee_Cd", "Code", 70, true);
            TdsFrmUtils.AddCol(dgvNtrys, "De_Name", "N a m e", 200, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Cr_Pay_Date_Str", "Date", 80, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Cr_Pay_Amt", "Amount", 95, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Tot_TaxSurEcss_Ddctd", TdsFrmUtils.IsTcs(mFormNo) ? "TCS" : "TDS", 90, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Chlln_Link", "Challan", 60, true);
            dgvNtrys.CurrentCellDirtyStateChanged += delegate { if (dgvNtrys.IsCurrentCellDirty) dgvNtrys.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            dgvNtrys.CellValueChanged += new DataGridViewCellEventHandler(CvcDgvNtrys);
            lblAdjstd = new Label();
            lblAdjstd.Name = "lblAdjstd";
            lblAdjstd.AutoSize = true;
            lblAdjstd.Margin = new Padding(3, 8, 20, 3);
            FlowLayoutPanel lBtns = TdsFrmUtils.Buttons(this,
                TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                TdsFrmUtils.Btn("btnSave", "&Save", ClickBtnSave));
            lBtns.Controls.Add(lblAdjstd);
            TdsFrmUtils.SetForm(this, (TdsFrmUtils.IsTcs(mFormNo) ? " B i l l  /  R e c e i p t" : " B i l l  /  P a y m e n t")
                                      + "   A d j u s t m e n t s" + TdsFrmUtils.Title(mFormNo), 900, 600);
            this.Shown += new EventHandler(ShownFrm);
            this.FormClosing += delegate(object s, FormClosingEventArgs e) { e.Cancel = !TdsFrmUtils.ConfirmDiscard(mControlsChanged); };
            this.ResumeLayout(false);
        }

        private void ShownFrm(object sender, EventArgs e)
        {
            try
            {
                RetrieveData();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                Close();
            }
        }

        /// <summary>The advance and generated challans of the return, and every entry of the client.</summary>
        private void RetrieveData()
        {
            bool lTcs = TdsFrmUtils.IsTcs(mFormNo);
            Tds_ChllnInfo lInfo = new Tds_ChllnInfo();
            lInfo.CalAdv_Raw = lTcs ? 3 : 1;
            lInfo.Chln_Module = lTcs ? TdsChllnMode.Calcu27EQ : TdsChllnMode.Calcu26Q;
            // The reply replaces the request and carries both the challans and the entries.
            lInfo = mTdsDataMngr.TdsChllnsRetrieve(lInfo);
            mChllns = lInfo.TdsChlnsAll4Modu;
            Dictionary<long, Tds_MstDdctee> lDdctees = new Dictionary<long, Tds_MstDdctee>();
            Tds_MstDdcteesInfo lDdInfo = new Tds_MstDdcteesInfo();
            lDdInfo.CustId = TdsFrmUtils.CustId(mClientInterface);
            lDdInfo.Dedctee_Of = TdsDdctee_Of.Tds;
            // Master keyed by id, used to put the current code and name on each entry; an id
            // missing from the master leaves the entry's own values.
            foreach (Tds_MstDdctee lDdctee in mTdsDataMngr.TdsMstDdcteesRetrieve(lDdInfo)) lDdctees[lDdctee.Ddee_Id] = lDdctee;
            mNtrys.Clear();
            foreach (Tds_DataNtry lNtry in lInfo.Ntrys)
            {
                // Entries of other modules and entries with no tax (zero or less) are dropped, so
                // they can never be ticked and are not sent on save.
                if (lNtry.DE_Module != mDeMode || lNtry.Tot_TaxSurEcss_Ddctd <= 0) continue;
                Tds_MstDdctee lDdctee = null;
                if (lDdctees.TryGetValue(lNtry.Ddee_Id, out lDdctee))
                {
                    lNtry.Ddee_Cd = lDdctee.Ddee_Cd;
                    lNtry.De_Name = lDdctee.De_Name;
                }
                mNtrys.Add(lNtry);
            }
            mCurSelctdChlln = null;
            dgvChllns.DataSource = new BindingList<Tds_Challan>(new List<Tds_Challan>(mChllns));
            ShowNtrys();
            mControlsChanged = false;
        }

        private void ScDgvChllns(object sender, EventArgs e)
        {
            // ScDgvChllns resets the selection from the current row whenever the challan grid's
            // selection changes.
            mCurSelctdChlln = dgvChllns.CurrentRow != null ? dgvChllns.CurrentRow.DataBoundItem as Tds_Challan : null;
            ShowNtrys();
        }

        /// <summary>The entries of the challan's section that are free or adjusted against it.</summary>
        private void ShowNtrys()
        {
            mFilling = true;
            List<Tds_DataNtry> lShown = new List<Tds_DataNtry>();
            if (mCurSelctdChlln != null)
            {
                foreach (Tds_DataNtry lNtry in mNtrys)
                {
                    // Section codes are compared as exact strings, case included.
                    if (lNtry.Tds_SectnCd != mCurSelctdChlln.Tds_SectnCd) continue;
                    // An entry linked to another challan is hidden, so an entry is adjusted
                    // against one challan at a time.
                    if (lNtry.Chlln_Link != 0 && lNtry.Chlln_Link != mCurSelctdChlln.Ctr) continue;
                    // The tick is derived from the link on every show: under challan 5, an entry
                    // linked to 5 is ticked and one linked to 0 is not.
                    lNtry.ToPay = lNtry.Chlln_Link == mCurSelctdChlln.Ctr;
                    lShown.Add(lNtry);
                }
            }
            BindingList<Tds_DataNtry> lbl = new BindingList<Tds_DataNtry>(lShown);
            // Rows can't be added or removed here; only the ticks change.
            lbl.AllowNew = lbl.AllowRemove = false;
            dgvNtrys.DataSource = lbl;
            mFilling = false;
            ShowAdjstd();
        }

        /// <summary>
        /// Sums the tax of all loaded entries linked to the challan, whether they are shown or not.
        /// </summary>
        private double Adjstd(Tds_Challan pChln)
        {
            double lTot = 0;
            foreach (Tds_DataNtry lNtry in mNtrys) if (lNtry.Chlln_Link == pChln.Ctr) lTot += lNtry.Tot_TaxSurEcss_Ddctd;
            return lTot;
        }

        private void ShowAdjstd()
        {
            // The challan's tax is the sum of tax, surcharge and both cesses; entries of 1000
            // against 800 + 0 + 16 + 8 read 'Adjusted 1000.00 of 824.00'.
            lblAdjstd.Text = mCurSelctdChlln == null ? string.Empty
                : "Adjusted " + Adjstd(mCurSelctdChlln).ToString("0.00") + "  of  " + (mCurSelctdChlln.Amt_Tax + mCurSelctdChlln.Amt_Surchrg
                  + mCurSelctdChlln.Amt_ECss + mCurSelctdChlln.Amt_ECssSH).ToString("0.00");
        }

        private void CvcDgvNtrys(object sender, DataGridViewCellEventArgs e)
        {
            // Only a tick in the Adjust column while a challan is selected counts; rebinds and
            // other columns are ignored.
            if (mFilling || e.RowIndex < 0 || mCurSelctdChlln == null || dgvNtrys.Columns[e.ColumnIndex].Name != "dgvcToPay") return;
            Tds_DataNtry lNtry = dgvNtrys.Rows[e.RowIndex].DataBoundItem as Tds_DataNtry;
            if (lNtry == null) return;
            // Ticked links the entry to the current challan; unticked frees it (0), so other
            // challans of its section will show it.
            lNtry.Chlln_Link = lNtry.ToPay ? mCurSelctdChlln.Ctr : 0;
            mControlsChanged = true;
            dgvNtrys.InvalidateRow(e.RowIndex);
            ShowAdjstd();
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            dgvNtrys.EndEdit();
            foreach (Tds_Challan lChln in mChllns)
            {
                double lTax = lChln.Amt_Tax + lChln.Amt_Surchrg + lChln.Amt_ECss + lChln.Amt_ECssSH;
                // A challan over its tax by more than 0.5 needs confirmation, with No as the
                // default. Declining any one stops the whole save with nothing sent; with a tax of
                // 824.00, 824.40 passes silently and 824.60 asks.
                if (Adjstd(lChln) > lTax + 0.5 && MessageBox.Show("Entries adjusted against challan " + lChln.Ctr + " exceed its tax. Save anyway ?",
                        " Adjustments", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            }
            try
            {
                Tds_ChllnInfo lInfo = new Tds_ChllnInfo();
                lInfo.CustId = TdsFrmUtils.CustId(mClientInterface);
                lInfo.TdsChlnsAll4Modu = mChllns;
                // Every challan and every loaded entry is sent, not only the changed ones.
                lInfo.Ntrys = mNtrys.ToArray();
                mTdsDataMngr.TdsChllnsBpUpdate(lInfo);
                sLogger.Debug("entries adjusted: " + mNtrys.Count);
                RetrieveData();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }
    }
}
