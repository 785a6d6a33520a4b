/*
 * Loads one module's entries and the deductee master, sorts the entries by deductee, section and
 * date, and shows their rates and amounts. Compute fills in missing rates and groups the entries
 * not yet in a challan by deductee and section. Each group goes with the chosen month to TdsCalcu,
 * whose results are read back from those same entry objects before the grid is redrawn and the
 * unlinked total recomputed. Save sends all rows and reloads; Report runs only once any unsaved
 * changes are confirmed for discard.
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
    /// TDS (TCS) computation: works out, up to the end of the month chosen, the tax on the bills /
    /// payments not yet paid through a challan (TdsCalcu, by deductee and section, at the
    /// section's rate or the deductee's lower rate), stores it, and prints the computation.
    /// </summary>
    internal class FrmTds_Calcu : Form
    {
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(FrmTds_Calcu).FullName);

        private iClientInterface mClientInterface = null;
        private iGuiTds mTdsDataMngr = null;
        private int mFormNo = TdsFormNo.F26Q;
        private int mDeMode = TdsDeMode.Data26Q;
        private bool mControlsChanged = false;

        /// <summary>
        /// Deductees by id, used by SetRates to find a lower-rate certificate.
        /// </summary>
        private Dictionary<long, Tds_MstDdctee> mDicDdctees = new Dictionary<long, Tds_MstDdctee>();
        private BindingList<Tds_DataNtry> mblNtrys = new BindingList<Tds_DataNtry>();
        private DataGridView dgvNtrys;
        private ComboBox cmbSelctdMnth;
        private Label lblTotal;

        /// <param name="pFormNo">1 or 4 for 26Q, ETCS_27EQ (7) or 8 for 27EQ</param>
        public FrmTds_Calcu(iClientInterface pClientInterface, int pFormNo)
        {
            mClientInterface = pClientInterface;
            mTdsDataMngr = mClientInterface.Tds;
            mFormNo = TdsFrmUtils.FormOf(pFormNo);
            mDeMode = TdsFrmUtils.DataDeMode(mFormNo);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            bool lTcs = TdsFrmUtils.IsTcs(mFormNo);
            dgvNtrys = TdsFrmUtils.Grid(this, "dgvNtrys");
            TdsFrmUtils.AddCol(dgvNtrys, "Ddee_Cd", "Code", 70, true);
            TdsFrmUtils.AddCol(dgvNtrys, "De_Name", "N a m e", 170, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Tds_SectnCd", "Section", 60, true);
            TdsFrmUtils.AddCmbCol(dgvNtrys, "Ntry_Type", "Type", 80,
                UtilsApp.StringPairs(lTcs ? TdsNtryType.sDescTcs : TdsNtryType.sDesc, TdsNtryType.iValue, false)).ReadOnly = true;
            TdsFrmUtils.AddCol(dgvNtrys, "Cr_Pay_Date_Str", "Date", 80, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Cr_Pay_Amt", "Amount", 95, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Pc_Tds", "Rate %", 60, false);
            TdsFrmUtils.AddCol(dgvNtrys, "Pc_Surchrg", "Surch %", 60, false);
            TdsFrmUtils.AddCol(dgvNtrys, "Pc_ECss", "Cess %", 55, false);
            TdsFrmUtils.AddCol(dgvNtrys, "Pc_ECssSH", "SH Cess %", 55, false);
            TdsFrmUtils.AddCol(dgvNtrys, "Amt_Tds", lTcs ? "TCS" : "TDS", 80, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Amt_Surchrg", "Surcharge", 70, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Amt_ECss", "Cess", 60, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Amt_ECssSH", "SH Cess", 60, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Chlln_Link", "Challan", 55, true);
            dgvNtrys.CellValueChanged += delegate { mControlsChanged = true; };
            FlowLayoutPanel lBar = TdsFrmUtils.TopBar(this);
            cmbSelctdMnth = TdsFrmUtils.Choice(lBar, "cmbSelctdMnth", "Compute upto the end of", UtilsApp.StringPairs(Months.sDesc, Months.iValue, false));
            lblTotal = new Label();
            lblTotal.Name = "lblTotal";
            lblTotal.AutoSize = true;
            lblTotal.Margin = new Padding(20, 8, 3, 3);
            lBar.Controls.Add(lblTotal);
            TdsFrmUtils.Buttons(this,
                TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                TdsFrmUtils.Btn("btnReport", "&Report", ClickBtnReport),
                TdsFrmUtils.Btn("btnSave", "&Save", ClickBtnSave),
                TdsFrmUtils.Btn("btnCompute", "C&ompute", ClickBtnCompute));
            TdsFrmUtils.SetForm(this, (lTcs ? " T C S   C o m p u t a t i o n" : " T D S   C o m p u t a t i o n") + TdsFrmUtils.Title(mFormNo), 1200, 560);
            this.Shown += new EventHandler(ShownFrm);
            this.FormClosing += delegate(object s, FormClosingEventArgs e) { e.Cancel = !TdsFrmUtils.ConfirmDiscard(mControlsChanged); };
            this.ResumeLayout(false);
        }

        private void ShownFrm(object sender, EventArgs e)
        {
            try
            {
                // Defaults the month choice to the current month number, so 7 in July, before
                // loading.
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
            lInfo.Chln_Module = TdsFrmUtils.CalcuChllnMode(mFormNo);
            lInfo = mTdsDataMngr.TdsDataNtryRetrieve(lInfo);
            mDicDdctees.Clear();
            foreach (Tds_MstDdctee lDdctee in lInfo.Mst_Ddctees) mDicDdctees[lDdctee.Ddee_Id] = lDdctee;
            List<Tds_DataNtry> lNtrys = new List<Tds_DataNtry>(lInfo.TdsNtrys);
            lNtrys.Sort(delegate(Tds_DataNtry a, Tds_DataNtry b)
            {
                // Ordered by deductee id, then section code (ordinal), then date, so the entries
                // of each deductee and section sit together as Compute groups them.
                int lCmp = a.Ddee_Id.CompareTo(b.Ddee_Id);
                if (lCmp == 0) lCmp = string.Compare(a.Tds_SectnCd, b.Tds_SectnCd, StringComparison.Ordinal);
                return lCmp != 0 ? lCmp : a.Cr_Pay_Date.CompareTo(b.Cr_Pay_Date);
            });
            mblNtrys = new BindingList<Tds_DataNtry>(lNtrys);
            mblNtrys.AllowNew = mblNtrys.AllowRemove = false;
            dgvNtrys.DataSource = mblNtrys;
            ShowTotal();
            mControlsChanged = false;
        }

        private void ShowTotal()
        {
            double lTot = 0;
            // Only entries with no challan count, since linked entries are already paid.
            foreach (Tds_DataNtry lNtry in mblNtrys) if (lNtry.Chlln_Link == 0) lTot += lNtry.Tot_TaxSurEcss_Ddctd;
            lblTotal.Text = "Tax not yet in a challan :  " + lTot.ToString("0.00");
        }

        /// <summary>
        /// The rate of an entry with none: the deductee's lower rate (certificate u/s 197 / 197A)
        /// for a date within its period, else the section's rate.
        /// </summary>
        private void SetRates(Tds_DataNtry pNtry)
        {
            // A positive rate is kept, whether typed in or set by an earlier compute; only 0 or
            // less is replaced.
            if (pNtry.Pc_Tds > 0) return;
            Tds_MstDdctee lDdctee = null;
            // A certificate applies when a reason is set, its rate is positive, and the date is on
            // or after its start and on or before its end, where an end of DateBad means no end.
            if (mDicDdctees.TryGetValue(pNtry.Ddee_Id, out lDdctee) && lDdctee.Lowr_Dedn_Reason != TdsLowrReason.Blank
                && lDdctee.Redusd_PcTds > 0 && pNtry.Cr_Pay_Date >= lDdctee.Redusd_Dt_From
                && (lDdctee.Redusd_Dt_To == UtilsDate.DateBad || pNtry.Cr_Pay_Date <= lDdctee.Redusd_Dt_To))
            {
                // All four certificate rates replace the entry's, and the reason is copied with
                // them.
                pNtry.Pc_Tds = lDdctee.Redusd_PcTds;
                pNtry.Pc_Surchrg = lDdctee.Redusd_PcSurchg;
                pNtry.Pc_ECss = lDdctee.Redusd_PcEcess1;
                pNtry.Pc_ECssSH = lDdctee.Redusd_PcEcess2;
                pNtry.Lowr_Dedn_Reason = lDdctee.Lowr_Dedn_Reason;
            }
            else
            {
                // Only Pc_Tds comes from the section master for this form, and an unknown section
                // gives 0; surcharge and cess rates stay as they were.
                Tds_MstSectn lSectn = new Tds_MstSectn().GetBySectnCdFormNo(pNtry.Tds_SectnCd, mFormNo);
                pNtry.Pc_Tds = lSectn != null ? lSectn.Pc_Tds : 0;
            }
        }

        /// <summary>Computes each deductee's entries of a section together, up to the month's end.</summary>
        private void ClickBtnCompute(object sender, EventArgs e)
        {
            dgvNtrys.EndEdit();
            // Nothing is computed until a month is chosen.
            if (cmbSelctdMnth.SelectedIndex < 0) return;
            int lMnth = (int)cmbSelctdMnth.SelectedValue;
            Dictionary<string, List<Tds_DataNtry>> lGroups = new Dictionary<string, List<Tds_DataNtry>>();
            List<string> lOrder = new List<string>();
            foreach (Tds_DataNtry lNtry in mblNtrys)
            {
                // Entries already in a challan are skipped and keep their amounts.
                if (lNtry.Chlln_Link != 0) continue;
                SetRates(lNtry);
                // The total rate is the four percentages added, so 10 + 0 + 2 + 1 gives 13. The
                // amounts are zeroed so that TdsCalcu starts from nothing.
                lNtry.Pc_TotTds = lNtry.Pc_Tds + lNtry.Pc_Surchrg + lNtry.Pc_ECss + lNtry.Pc_ECssSH;
                lNtry.Amt_Tds = lNtry.Amt_Surchrg = lNtry.Amt_ECss = lNtry.Amt_ECssSH = 0;
                // The key joins id and section with '|', so id 42 and section X give '42|X';
                // lOrder keeps the first-seen order, which follows the sort.
                string lKey = lNtry.Ddee_Id + "|" + lNtry.Tds_SectnCd;
                if (!lGroups.ContainsKey(lKey)) { lGroups[lKey] = new List<Tds_DataNtry>(); lOrder.Add(lKey); }
                lGroups[lKey].Add(lNtry);
            }
            double lTot = 0;
            foreach (string lKey in lOrder)
            {
                // Each group is computed on its own with the month; the total and the processed
                // entries are read back from the TdsCalcu object.
                TdsCalcu lCalcu = new TdsCalcu(lGroups[lKey].ToArray(), lMnth);
                lTot += lCalcu.dTotTxDdctd;
                foreach (Tds_DataNtry lNtry in lCalcu.mProcessedTdsDatas)
                {
                    // Only entries that ended up with tax get their deduction dates set to their
                    // payment date.
                    if (lNtry.Tot_TaxSurEcss_Ddctd > 0)
                    {
                        lNtry.Ddctn_Date = lNtry.Cr_Pay_Date;
                        lNtry.Tax_Ddctd_Date = lNtry.Cr_Pay_Date;
                    }
                }
            }
            sLogger.Debug("computed upto month " + lMnth + ": " + lTot);
            mControlsChanged = true;
            // The entries were changed in place, so a refresh is enough without rebinding.
            dgvNtrys.Refresh();
            ShowTotal();
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            dgvNtrys.EndEdit();
            try
            {
                Tds_DataNtryInfo lInfo = new Tds_DataNtryInfo();
                lInfo.CustId = TdsFrmUtils.CustId(mClientInterface);
                lInfo.DE_Module = mDeMode;
                // All rows go in one update call, computed or not.
                lInfo.TdsNtrys = new List<Tds_DataNtry>(mblNtrys).ToArray();
                mTdsDataMngr.TdsDataNtryUpdate(lInfo);
                RetrieveData();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }

        private void ClickBtnReport(object sender, EventArgs e)
        {
            // Runs only with no unsaved changes or after the user agrees to discard them; the
            // form's own rows are not passed to the report.
            if (!TdsFrmUtils.ConfirmDiscard(mControlsChanged)) return;
            if (TdsFrmUtils.IsTcs(mFormNo)) mClientInterface.TdsRepManager.TcsCalcu();
            else mClientInterface.TdsRepManager.TdsCalcu();
        }
    }
}
