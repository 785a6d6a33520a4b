/*
 * Lets the user enter, save and print advance challans for the one challan module that follows
 * from the form number. On Shown, RetrieveData loads that module's challans, the last challan
 * counter and the banks, and binds the challans to a grid whose new row creates a challan through
 * AnChllns. Every edit or deleted row sets mControlsChanged, which FormClosing asks about. Save
 * checks every row, copies each payment date into the tax-paid date, sends the whole list in one
 * call and then reloads, so the counter and the changed flag start again from what was saved.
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
    /// Challan payment in advance: challans paid before the bills / payments are entered, by
    /// quarter, section and company / non-company; they are later adjusted against the entries
    /// on FrmTds_BpChllnAdj, and can be printed.
    /// </summary>
    internal class FrmTds_ChllnAdv : Form
    {
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(FrmTds_ChllnAdv).FullName);

        private iClientInterface mClientInterface = null;
        private iGuiTds mTdsDataMngr = null;
        private int mFormNo = TdsFormNo.F26Q;
        private int mChllnMode = TdsChllnMode.Adv26Q;
        /// <summary>
        /// AnChllns adds one to this before handing it out, so with 12 loaded the next two new rows
        /// get 13 and 14. A row added and then deleted before saving still uses up its number until
        /// RetrieveData reloads the counter.
        /// </summary>
        private int mLastChllnCtr = 0;
        private bool mControlsChanged = false;

        private BindingList<Tds_Challan> mblChllns = new BindingList<Tds_Challan>();
        private TdsBankLookup mBanks = null;
        private DataGridView dgvChllns;

        /// <param name="pChllnMode">the advance challan module of the full client's 26Q menu (1); the
        /// other menus pass a form code here, so the module is taken from pFormNo</param>
        /// <param name="pFormNo">4 for 26Q, 8 for 27EQ</param>
        public FrmTds_ChllnAdv(iClientInterface pClientInterface, int pChllnMode, int pFormNo)
        {
            mClientInterface = pClientInterface;
            mTdsDataMngr = mClientInterface.Tds;
            // pChllnMode is never read: the module always comes from the normalised form number.
            mFormNo = TdsFrmUtils.FormOf(pFormNo);
            mChllnMode = TdsFrmUtils.AdvChllnMode(mFormNo);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            dgvChllns = TdsFrmUtils.Grid(this, "dgvChllns");
            dgvChllns.AllowUserToAddRows = true;
            TdsFrmUtils.AddCol(dgvChllns, "Ctr", "#", 40, true);
            TdsFrmUtils.AddCmbCol(dgvChllns, "Quartr", "Quarter", 90, UtilsApp.StringPairs(TdsQuarter.sDesc, TdsQuarter.iValue, false));
            TdsFrmUtils.AddCmbCol(dgvChllns, "Tds_SectnCd", "Section", 150, TdsUtils.MasterSectionsCmbAssign(mFormNo));
            TdsFrmUtils.AddCmbCol(dgvChllns, "Co_NonCo", "Co / Non Co", 85, UtilsApp.StringPairs(TdsChllnType.sDesc, TdsChllnType.iValue, false));
            TdsFrmUtils.AddCol(dgvChllns, "Amt_Tax", "Tax", 80, false);
            TdsFrmUtils.AddCol(dgvChllns, "Amt_Surchrg", "Surcharge", 70, false);
            TdsFrmUtils.AddCol(dgvChllns, "Amt_ECss", "Cess", 60, false);
            TdsFrmUtils.AddCol(dgvChllns, "Amt_ECssSH", "SH Cess", 60, false);
            TdsFrmUtils.AddCol(dgvChllns, "Amt_Int", "Interest", 70, false);
            TdsFrmUtils.AddCol(dgvChllns, "Amt_Others", "Others", 70, false);
            TdsFrmUtils.AddCol(dgvChllns, "Bnk_BSR_Cd", "BSR Code", 70, false).MaxInputLength = 7;
            TdsFrmUtils.AddCol(dgvChllns, "Rcvg_Bank", "Bank", 120, true);
            TdsFrmUtils.AddCol(dgvChllns, "Chln_Dt_Str", "Paid On", 80, false);
            TdsFrmUtils.AddCol(dgvChllns, "Chln_SrlNo", "Challan Srl #", 80, false).MaxInputLength = 5;
            TdsFrmUtils.AddCol(dgvChllns, "ChqDD_No", "Chq / DD #", 80, false);
            dgvChllns.CellValueChanged += new DataGridViewCellEventHandler(CvDgvChllns);
            dgvChllns.CellValueChanged += delegate { mControlsChanged = true; };
            dgvChllns.UserDeletingRow += delegate { mControlsChanged = true; };
            TdsFrmUtils.Buttons(this,
                TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                TdsFrmUtils.Btn("btnPrint", "&Print Challan", ClickBtnPrint),
                TdsFrmUtils.Btn("btnSave", "&Save", ClickBtnSave));
            TdsFrmUtils.SetForm(this, " C h a l l a n   P a y m e n t   [ A d v a n c e ]" + TdsFrmUtils.Title(mFormNo), 1200, 520);
            this.Shown += new EventHandler(ShownFrm);
            this.FormClosing += delegate(object s, FormClosingEventArgs e) { e.Cancel = !TdsFrmUtils.ConfirmDiscard(mControlsChanged); };
            this.ResumeLayout(false);
        }

        private void ShownFrm(object sender, EventArgs e)
        {
            try
            {
                // Loading waits for Shown so that a failure can be shown and the form closed,
                // rather than failing inside the constructor.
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
            Tds_ChllnInfo lInfo = new Tds_ChllnInfo();
            lInfo.Chln_Module = mChllnMode;
            lInfo = mTdsDataMngr.TdsChllnsRetrieve(lInfo);
            mLastChllnCtr = lInfo.LastChllnCtr;
            mBanks = new TdsBankLookup(mClientInterface, lInfo.TdsBanks);
            // The returned challans are copied into a List first: a BindingList over an array has
            // a fixed size, and adding the grid's new row to it would throw.
            mblChllns = new BindingList<Tds_Challan>(new List<Tds_Challan>(lInfo.TdsChlnsAll4Modu));
            mblChllns.AllowNew = true;
            // The handler goes on each new list, because every reload replaces the list.
            mblChllns.AddingNew += new AddingNewEventHandler(AnChllns);
            dgvChllns.DataSource = mblChllns;
            Utils_Gui.KeepDgvNewRow(dgvChllns, mblChllns);
            // The flag is cleared last, so both the first load and the reload after a save leave
            // the form unchanged.
            mControlsChanged = false;
        }

        private void AnChllns(object sender, AddingNewEventArgs e)
        {
            Tds_Challan lChln = new Tds_Challan();
            lChln.Cust_Id = TdsFrmUtils.CustId(mClientInterface);
            lChln.Chln_Module = mChllnMode;
            lChln.DE_Module = TdsFrmUtils.DataDeMode(mFormNo);
            // Numbers the challan from the shared counter; the quarter defaults to Q1 until the
            // user picks another.
            lChln.Ctr = ++mLastChllnCtr;
            lChln.Quartr = TdsQuarter.Q1;
            e.NewObject = lChln;
        }

        /// <summary>A BSR code typed in fills the bank (once the code is in the row: Mono's grid raises
        /// CellValidated before it stores the value).</summary>
        private void CvDgvChllns(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the BSR column count, and a header row (index -1) is ignored.
            if (e.RowIndex < 0 || dgvChllns.Columns[e.ColumnIndex].DataPropertyName != "Bnk_BSR_Cd") return;
            Tds_Challan lChln = dgvChllns.Rows[e.RowIndex].DataBoundItem as Tds_Challan;
            if (lChln == null) return;
            mBanks.Apply(lChln);
            // The bank is set on the object rather than through the grid, so the row is redrawn to
            // show it.
            dgvChllns.InvalidateRow(e.RowIndex);
        }

        /// <summary>Each challan needs its section, a payment and the bank and date it was paid.</summary>
        private string Validate(Tds_Challan pChln)
        {
            string lAt = " (challan " + pChln.Ctr + ")";
            if (!UtilsString.HasContent(pChln.Tds_SectnCd)) return "Select the section" + lAt;
            // Zero or a negative total counts as nothing paid.
            if (pChln.Tot_TaxDepostd <= 0) return "Enter the amount paid" + lAt;
            if (!UtilsString.HasContent(pChln.Bnk_BSR_Cd)) return "Enter the BSR code of the bank" + lAt;
            if (pChln.Chln_Dt == UtilsDate.DateBad) return "Enter the date of payment" + lAt;
            return null;
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            // Commits the cell being edited, so its value is in the list before the list is
            // copied.
            dgvChllns.EndEdit();
            List<Tds_Challan> lChllns = new List<Tds_Challan>(mblChllns);
            foreach (Tds_Challan lChln in lChllns)
            {
                string lErr = Validate(lChln);
                if (lErr != null)
                {
                    // The first row that fails stops the whole save and nothing is sent, though
                    // rows before it already have their tax-paid date copied.
                    MessageBox.Show(lErr + "  . . .", " Advance Challans", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                lChln.TaxPd_toCG_Dt = lChln.Chln_Dt;
            }
            try
            {
                Tds_ChllnInfo lInfo = new Tds_ChllnInfo();
                lInfo.Chln_Module = mChllnMode;
                lInfo.TdsChlnsAll4Modu = lChllns.ToArray();
                lInfo.SplitModules(lInfo.TdsChlnsAll4Modu);
                lInfo.SetCustId(TdsFrmUtils.CustId(mClientInterface));
                mTdsDataMngr.TdsChllnsSave(lInfo);
                sLogger.Debug("advance challans saved: " + lChllns.Count);
                // Reloads from the saved state, which also resets the counter and the changed
                // flag.
                RetrieveData();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }

        private void ClickBtnPrint(object sender, EventArgs e)
        {
            // Prints only the current row, and nothing when that is the grid's new row with no
            // challan bound yet.
            if (dgvChllns.CurrentRow != null && dgvChllns.CurrentRow.DataBoundItem is Tds_Challan)
            {
                mClientInterface.TdsRepManager.TdsChallan((Tds_Challan)dgvChllns.CurrentRow.DataBoundItem);
            }
        }
    }
}
