/*
 * Edits employers in an upper grid bound to mlSalMn. A second tab shows the current employer's
 * allowances, perquisites and deductions in one NewPrmCtrl. ShowOthr joins the employer's three
 * arrays for display, and KeepOthr splits them back by the prefix of each row's code. KeepOthr
 * runs before the employer changes and before a save, and is skipped after a clear. SaveData also
 * totals the TDS of the kept employers and asks whether the TDS module should take it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// Income from salaries: the employers of the current year with salary, profession tax and
    /// TDS, and for each employer its allowances, perquisites and deductions (master parameters
    /// "01_Mn"/"01Al", "01Prk", "01Ddn") in a NewPrmCtrl.
    /// </summary>
    internal class FrmAnxSalary : FrmAnxBase
    {
        private List<Anx_Sal_Mn> mlSalMn = new List<Anx_Sal_Mn>();
        private BindingList<Anx_Sal_Mn> mblSalMn = null;
        private Anx_Sal_Mn mCurrSal = null;
        /// <summary>
        /// Holds parameters of the three kinds, in the same order in which ShowOthr joins the rows.
        /// </summary>
        private Parameter[] mPrmOthr = null;
        private NpcSalaryHelper mNpcHelper = new NpcSalaryHelper();

        private DataGridView dgvSalMn;
        private NewPrmCtrl npcSalOthr;
        private Label lblEmplyr;
        private TabPage tpSalOthr;

        public FrmAnxSalary(iClientInterface pClientInterface)
            : base(pClientInterface, "Income From Salaries")
        {
            // The allowances "01_Mn..." are found by their heading codes "01Al.." (as RepSalary reads them).
            List<Parameter> lPrms = new List<Parameter>(MasterParams.Instance["01Al", 6]);
            lPrms.AddRange(MasterParams.Instance[Anx_Sal_Othr.PfxPerq, 5]);
            lPrms.AddRange(MasterParams.Instance[Anx_Sal_Othr.PfxDedn, 5]);
            mPrmOthr = lPrms.ToArray();
            InitializeComponent();
        }

        #region Steps

        protected override void RetrieveData()
        {
            SalaryInfo lInfo = mDataMngr.SalaryRetrieve(new SalaryInfo());
            npcSalOthr.ParticItems.AddRange(Mst_Partic.GetStringArray(lInfo.MasterParticNotes));
            mlSalMn.AddRange(lInfo.SalariesMn);
            mblSalMn = new BindingList<Anx_Sal_Mn>(mlSalMn);
            dgvSalMn.DataSource = mblSalMn;
            Apps0910.Library.Utils_Gui.KeepDgvNewRow(dgvSalMn, mblSalMn);
            BindNotes(lInfo);
            ShowOthr();
        }

        protected override void SaveData()
        {
            KeepOthr();
            dgvSalMn.EndEdit();
            SalaryInfo lInfo = new SalaryInfo();
            // Employers with neither a name nor a salary are left out, and only the kept employers
            // count toward the TDS total.
            lInfo.SalariesMn = mlSalMn.FindAll(x => x.Co_Name.Trim().Length > 0 || x.Sal_Amt != 0).ToArray();
            lInfo.AnxNotes = AnxNotes;
            foreach (Anx_Sal_Mn lSal in lInfo.SalariesMn) lInfo.Tds += lSal.TDS;
            // Two employers with 12,000 and 8,000 TDS add 20,000 and bring up the prompt. When the
            // sum is zero, no question is asked and UpdateInTds keeps its default.
            if (lInfo.Tds != 0)
            {
                lInfo.UpdateInTds = MessageBox.Show("Would you like to UPDATE the TDS amount Found here with TDS Module . . .",
                    " Found TDS Amount ! ! !", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }
            lInfo.SetNumbering(mDataMngr.CurrentClient.Cust_Id, 1);
            mDataMngr.SalarySave(lInfo);
        }

        protected override void RunReport(bool pDisplay)
        {
            mClientInterface.RepManager.Salary(pDisplay);
            // After a save the TDS final value follows the TDS module, as the Other Sources save does.
            if (!pDisplay) mClientInterface.RepManager.Tds(false);
        }

        protected override void ClearData()
        {
            mlSalMn.Clear();
            mblSalMn.ResetBindings();
            // This is cleared before ShowOthr, so KeepOthr does not write the grid back into an
            // employer no longer in the list.
            mCurrSal = null;
            ShowOthr();
        }

        #endregion

        #region Helpers

        /// <summary>The rows typed for the employer being left go back into it, by kind.</summary>
        private void KeepOthr()
        {
            // With no employer selected, there is nowhere to keep the rows.
            if (mCurrSal == null) return;
            // Rows whose four amounts are all zero are dropped.
            List<Anx_Sal_Othr> lRows = npcSalOthr.Data<Anx_Sal_Othr>().FindAll(x => x.P_Amount != 0 || x.Amt2 != 0 || x.Amt3 != 0 || x.Amt4 != 0);
            mCurrSal.OthersPrqs = lRows.FindAll(x => x.P_Fix_Cd.StartsWith(Anx_Sal_Othr.PfxPerq)).ToArray();
            mCurrSal.OthersDedn = lRows.FindAll(x => x.P_Fix_Cd.StartsWith(Anx_Sal_Othr.PfxDedn)).ToArray();
            // A row with neither prefix counts as an allowance, so each row's code decides which
            // array it returns to.
            mCurrSal.OthersAllc = lRows.FindAll(x => !x.P_Fix_Cd.StartsWith(Anx_Sal_Othr.PfxPerq) && !x.P_Fix_Cd.StartsWith(Anx_Sal_Othr.PfxDedn)).ToArray();
        }

        /// <summary>Shows the allowances, perquisites and deductions of the current employer.</summary>
        private void ShowOthr()
        {
            // The leaving employer's rows must be kept before mCurrSal moves on.
            KeepOthr();
            mCurrSal = dgvSalMn.CurrentRow == null ? null : dgvSalMn.CurrentRow.DataBoundItem as Anx_Sal_Mn;
            List<Anx_Sal_Othr> lRows = new List<Anx_Sal_Othr>();
            if (mCurrSal != null)
            {
                lRows.AddRange(mCurrSal.OthersAllc);
                lRows.AddRange(mCurrSal.OthersPrqs);
                lRows.AddRange(mCurrSal.OthersDedn);
            }
            npcSalOthr.Bind<Anx_Sal_Othr>(mClientInterface, lRows, mPrmOthr);
            npcSalOthr.Enabled = mCurrSal != null;
            // The name is read only here, so a renamed employer shows on this label at the next
            // selection.
            lblEmplyr.Text = mCurrSal == null ? "Select an Employer on the first page . . ." : "Employer : " + mCurrSal.Co_Name;
        }

        private void npcSal_ValidateData(NewPrmCtrlEventArgs pEvent)
        {
            mNpcHelper.HandleValidateDataEvent(pEvent);
        }

        #endregion

        #region Layout

        private void InitializeComponent()
        {
            TabPage tpSalMn = AddTabPage("Employers");
            tpSalOthr = AddTabPage("Allowances / Perquisites / Deductions");
            dgvSalMn = NewGrid(DockStyle.Fill);
            dgvSalMn.Name = "dgvSalMn";
            dgvSalMn.Columns.Add(TextColumn("Co_Name", "Employer", 180, null));
            dgvSalMn.Columns.Add(TextColumn("Emplyr_PAN", "PAN / TAN", 85, null));
            dgvSalMn.Columns.Add(TextColumn("Co_City", "City", 90, null));
            dgvSalMn.Columns.Add(ComboColumn("Co_State", "State", 110, Apps0910.Library.States.Names()));
            dgvSalMn.Columns.Add(ComboColumn("Catgory", "Category", 100, ListItems(new object[,] {
                { (int)Wrkr_Category.GOVT, "Government" }, { (int)Wrkr_Category.PSU, "PSU" },
                { (int)Wrkr_Category.OTHERS, "Others" }, { (int)Wrkr_Category.PENSIONERS, "Pensioners" } })));
            dgvSalMn.Columns.Add(TextColumn("Mnths_Wrkd", "Months", 50, "N0"));
            dgvSalMn.Columns.Add(TextColumn("Sal_Amt", "Salary", 100, "N0"));
            dgvSalMn.Columns.Add(TextColumn("Prof_Tax", "Prof. Tax", 80, "N0"));
            dgvSalMn.Columns.Add(TextColumn("TDS", "T D S", 80, "N0"));
            dgvSalMn.CurrentCellChanged += delegate { if (dgvSalMn.CurrentRow == null || dgvSalMn.CurrentRow.DataBoundItem != mCurrSal) ShowOthr(); };
            tpSalMn.Controls.Add(dgvSalMn);

            npcSalOthr = new NewPrmCtrl();
            npcSalOthr.Name = "npcSalOthr";
            npcSalOthr.Dock = DockStyle.Fill;
            npcSalOthr.SectionsColumnVisible = false;
            npcSalOthr.ValidateData += new NewPrmCtrlEventHandler(this.npcSal_ValidateData);
            npcSalOthr.NpcChanged += new EventHandler(ControlsChangedHandler);
            lblEmplyr = new Label();
            lblEmplyr.Dock = DockStyle.Top;
            tpSalOthr.Controls.Add(npcSalOthr);
            tpSalOthr.Controls.Add(lblEmplyr);
            tabControl.SelectedTab = tpSalMn;
        }

        #endregion
    }
}
