/*
 * Keeps one presumptive-income row per business, each tagged with section 44AD, 44AE or 44AF,
 * which decides how its deemed income is worked out. RetrieveData binds mlPiMn through mblPiMn, so
 * grid edits land in the list that SaveData later filters. Editing a row recomputes its deemed
 * income in CvcDgvPiMn. The two button columns open FrmAnxBpPiAddnDedn on a copy of the row's
 * additions or deductions, and the non-zero rows are written back when the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// Presumptive income of businesses u/s 44AD (8 % of gross receipts), 44AE (per goods
    /// carriage and month: heavy and other carriages) and 44AF (5 % of turnover), each with its
    /// own additions and deductions (sub-form FrmAnxBpPiAddnDedn).
    /// </summary>
    internal class FrmAnxBpPi : FrmAnxBase
    {
        private const double cRate44AD = 0.08, cRate44AF = 0.05;

        private List<Anx_Bp_Pi_Mn> mlPiMn = new List<Anx_Bp_Pi_Mn>();
        private BindingList<Anx_Bp_Pi_Mn> mblPiMn = null;
        private List<string> mParticList = new List<string>();

        private DataGridView dgvPiMn;
        private DataGridViewButtonColumn dgvcBtnAddn;
        private DataGridViewButtonColumn dgvcBtnDedn;

        public FrmAnxBpPi(iClientInterface pClientInterface)
            : base(pClientInterface, "Presumptive Income")
        {
            InitializeComponent();
        }

        #region Steps

        protected override void RetrieveData()
        {
            PiInfo lInfo = mDataMngr.PiRetrieve(new PiInfo());
            mParticList.AddRange(Mst_Partic.GetStringArray(lInfo.MasterParticNotes));
            mlPiMn.AddRange(lInfo.PiMn);
            mblPiMn = new BindingList<Anx_Bp_Pi_Mn>(mlPiMn);
            // New rows start as 44AD, so an added row already has a section and can pass the
            // PI_Modu > 0 test in SaveData.
            mblPiMn.AddingNew += delegate(object s, AddingNewEventArgs e) { e.NewObject = new Anx_Bp_Pi_Mn { PI_Modu = Anx_Bp_Pi_Mn.Modu44AD }; };
            dgvPiMn.DataSource = mblPiMn;
            Apps0910.Library.Utils_Gui.KeepDgvNewRow(dgvPiMn, mblPiMn);
            BindNotes(lInfo);
        }

        protected override void SaveData()
        {
            dgvPiMn.EndEdit();
            PiInfo lInfo = new PiInfo();
            // Rows with no section, or with both net value and gross amount zero, are not saved.
            lInfo.SetAD_AE_AF(mlPiMn.FindAll(x => x.PI_Modu > 0 && (x.NetValue != 0 || x.Gross_Amt != 0)).ToArray());
            lInfo.AnxNotes = AnxNotes;
            lInfo.SetCustIdCtr(mDataMngr.CurrentClient.Cust_Id);
            mDataMngr.PiSave(lInfo);
        }

        protected override void RunReport(bool pDisplay)
        {
            mClientInterface.RepManager.BpPi(pDisplay);
        }

        protected override void ClearData()
        {
            mlPiMn.Clear();
            // The binding list must be told to refresh, because mlPiMn was cleared beneath it.
            mblPiMn.ResetBindings();
        }

        #endregion

        #region Events

        /// <summary>A change of section, gross amount or months works out the deemed income again.</summary>
        private void CvcDgvPiMn(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            Anx_Bp_Pi_Mn lPi = dgvPiMn.Rows[e.RowIndex].DataBoundItem as Anx_Bp_Pi_Mn;
            string lProp = dgvPiMn.Columns[e.ColumnIndex].DataPropertyName;
            // The deemed-income columns are skipped, so a figure typed there by hand stays until
            // the section, an amount or the months change again.
            if (lPi == null || lProp == "Co_Name" || lProp.StartsWith("Deemd_Incm")) return;
            switch (lPi.PI_Modu)
            {
                case Anx_Bp_Pi_Mn.Modu44AD:
                    // 8 % of gross receipts: 1,250,000 gives 100,000. The second deemed figure
                    // applies only to 44AE, so it is zeroed here.
                    lPi.Deemd_Incm = (int)Math.Round(lPi.Gross_Amt * cRate44AD, 0); lPi.Deemd_Incm2 = 0;
                    break;
                case Anx_Bp_Pi_Mn.Modu44AF:
                    lPi.Deemd_Incm = (int)Math.Round(lPi.Gross_Amt * cRate44AF, 0); lPi.Deemd_Incm2 = 0;
                    break;
                case Anx_Bp_Pi_Mn.Modu44AE:
                    // For 44AE the gross columns hold a rate per vehicle-month: 7,500 over 24
                    // heavy months gives 180,000, and 5,000 over 12 other months gives 60,000 in
                    // Deemd_Incm2.
                    lPi.Deemd_Incm = (int)Math.Round(lPi.Gross_Amt * lPi.No_Month, 0);
                    lPi.Deemd_Incm2 = (int)Math.Round(lPi.Gross_Amt2 * lPi.No_Month2, 0);
                    break;
            }
            dgvPiMn.InvalidateRow(e.RowIndex);
        }

        /// <summary>The Additions / Deductions buttons open the sub-form on a copy, kept when it closes.</summary>
        private void CccDgvPiMn(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewColumn lCol = dgvPiMn.Columns[e.ColumnIndex];
            Anx_Bp_Pi_Mn lPi = dgvPiMn.Rows[e.RowIndex].DataBoundItem as Anx_Bp_Pi_Mn;
            if (lPi == null || (lCol != dgvcBtnAddn && lCol != dgvcBtnDedn)) return;
            bool lAddn = lCol == dgvcBtnAddn;
            // Only the list is new; its rows are the same objects as in lPi. An amount changed on
            // an existing row reaches lPi at once, while added or removed rows count only through
            // the assignment below.
            BindingList<Anx_Bp_Pi_Othr> lOthr = new BindingList<Anx_Bp_Pi_Othr>(new List<Anx_Bp_Pi_Othr>(lAddn ? lPi.IndividualAddns : lPi.IndividualDedns));
            FrmAnxBpPiAddnDedn lFrm = new FrmAnxBpPiAddnDedn(lPi, lOthr, lAddn ? "Additions" : "Deductions", mClientInterface, mParticList,
                new DataGridViewCellEventHandler(ControlsChangedHandler));
            lFrm.ShowDialog();
            // This runs whatever the dialog result. Zero-amount rows are dropped, and the rest are
            // tagged 1 for additions or 2 for deductions.
            Anx_Bp_Pi_Othr[] lKept = new List<Anx_Bp_Pi_Othr>(lOthr).FindAll(x => x.O_Amt != 0).ToArray();
            foreach (Anx_Bp_Pi_Othr o in lKept) o.O_Type = lAddn ? 1 : 2;
            if (lAddn) lPi.IndividualAddns = lKept; else lPi.IndividualDedns = lKept;
            dgvPiMn.InvalidateRow(e.RowIndex);
        }

        #endregion

        #region Layout

        private void InitializeComponent()
        {
            TabPage tpPi = AddTabPage("Presumptive Income");
            dgvPiMn = NewGrid(DockStyle.Fill);
            dgvPiMn.Name = "dgvPiMn";
            dgvPiMn.Columns.Add(ComboColumn("PI_Modu", "Section", 70, ListItems(new object[,] {
                { Anx_Bp_Pi_Mn.Modu44AD, "44AD" }, { Anx_Bp_Pi_Mn.Modu44AE, "44AE" }, { Anx_Bp_Pi_Mn.Modu44AF, "44AF" } })));
            dgvPiMn.Columns.Add(TextColumn("Co_Name", "Business", 150, null));
            dgvPiMn.Columns.Add(TextColumn("Gross_Amt", "Gross / Rate Heavy", 95, "N0"));
            dgvPiMn.Columns.Add(TextColumn("No_Month", "Veh.Months Heavy", 65, "N0"));
            dgvPiMn.Columns.Add(TextColumn("Gross_Amt2", "Rate Other", 75, "N0"));
            dgvPiMn.Columns.Add(TextColumn("No_Month2", "Veh.Months Other", 65, "N0"));
            dgvPiMn.Columns.Add(TextColumn("Deemd_Incm", "Deemed Income", 90, "N0"));
            dgvPiMn.Columns.Add(TextColumn("Deemd_Incm2", "Deemed Income (Other)", 90, "N0"));
            dgvcBtnAddn = new DataGridViewButtonColumn();
            dgvcBtnAddn.HeaderText = "Additions";
            dgvcBtnAddn.Text = "Add . .";
            dgvcBtnAddn.UseColumnTextForButtonValue = true;
            dgvcBtnAddn.Width = 65;
            dgvcBtnDedn = new DataGridViewButtonColumn();
            dgvcBtnDedn.HeaderText = "Deductions";
            dgvcBtnDedn.Text = "Less . .";
            dgvcBtnDedn.UseColumnTextForButtonValue = true;
            dgvcBtnDedn.Width = 65;
            dgvPiMn.Columns.Add(dgvcBtnAddn);
            dgvPiMn.Columns.Add(dgvcBtnDedn);
            DataGridViewTextBoxColumn lNet = TextColumn("NetValue", "Net Income", 90, "N0");
            lNet.ReadOnly = true;
            dgvPiMn.Columns.Add(lNet);
            dgvPiMn.CellValueChanged += new DataGridViewCellEventHandler(CvcDgvPiMn);
            dgvPiMn.CellContentClick += new DataGridViewCellEventHandler(CccDgvPiMn);
            tpPi.Controls.Add(dgvPiMn);
            tabControl.SelectedTab = tpPi;
        }

        #endregion
    }
}
