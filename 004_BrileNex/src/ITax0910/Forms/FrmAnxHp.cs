/*
 * Edits house properties of one kind, fixed once by mSop, which picks the retrieve, save and
 * report calls, the columns shown and the interest code. The upper grid binds mlHpMn. The lower
 * grid edits a copy of the current property's deductions, and KeepDedn writes that copy back into
 * the property whenever ShowDedn switches property and before a save. SaveData then prunes zero
 * deductions and empty properties before sending the rest.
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
    /// Income from house property, one screen for both menus: the self-occupied properties
    /// (eModules.SOP, HpSop_Retrieve/Save) or the let-out ones (OHP, HpOhp_Retrieve/Save). Each
    /// property carries its interest on borrowed capital u/s 24(b) and other deductions.
    /// </summary>
    internal class FrmAnxHp : FrmAnxBase
    {
        private readonly bool mSop;
        private readonly string mDednCd;
        private List<Anx_Hp_Mn> mlHpMn = new List<Anx_Hp_Mn>();
        private BindingList<Anx_Hp_Mn> mblHpMn = null;
        private Anx_Hp_Mn mCurrHp = null;
        /// <summary>
        /// This is an editable copy of mCurrHp.OthersDedn; the property's own array changes only
        /// when KeepDedn runs.
        /// </summary>
        private BindingList<Anx_Hp_Othr> mblDedn = null;

        private DataGridView dgvHpMn;
        private DataGridView dgvHpDedn;

        public FrmAnxHp(iClientInterface pClientInterface, eModules pModule)
            : base(pClientInterface, pModule == eModules.SOP ? "House Property - Self Occupied" : "House Property - Let Out / Other")
        {
            mSop = pModule == eModules.SOP;
            // The interest code the returns read (uITR) for this kind of property.
            mDednCd = mSop ? "02S1_IntBC" : "02O1_IntBC";
            InitializeComponent();
        }

        #region Steps

        protected override void RetrieveData()
        {
            // The number given to HpInfo follows the same property kind, as it does in SaveData.
            HpInfo lInfo = mSop ? mDataMngr.HpSop_Retrieve(new HpInfo(1)) : mDataMngr.HpOhp_Retrieve(new HpInfo(2));
            mlHpMn.AddRange(lInfo.HpsMn);
            mblHpMn = new BindingList<Anx_Hp_Mn>(mlHpMn);
            dgvHpMn.DataSource = mblHpMn;
            Apps0910.Library.Utils_Gui.KeepDgvNewRow(dgvHpMn, mblHpMn);
            BindNotes(lInfo);
            ShowDedn();
        }

        protected override void SaveData()
        {
            // This must come first, or deductions typed for the selected property would be lost on
            // save.
            KeepDedn();
            dgvHpMn.EndEdit();
            HpInfo lInfo = new HpInfo(mSop ? 1 : 2);
            List<Anx_Hp_Mn> lRows = new List<Anx_Hp_Mn>();
            foreach (Anx_Hp_Mn lHp in mlHpMn)
            {
                // Zero-amount deductions are removed first, so a property whose only deductions
                // were zero can then be dropped by HasContent.
                lHp.OthersDedn = Array.FindAll(lHp.OthersDedn, x => x.O_Amt1 != 0);
                // Rows that already carry a code keep it; blank ones get the code of this property
                // kind.
                foreach (Anx_Hp_Othr lDedn in lHp.OthersDedn) if (lDedn.P_Fix_Cd.Length == 0) lDedn.P_Fix_Cd = mDednCd;
                if (HasContent(lHp)) lRows.Add(lHp);
            }
            lInfo.HpsMn = lRows.ToArray();
            lInfo.AnxNotes = AnxNotes;
            lInfo.SetNumbering(mDataMngr.CurrentClient.Cust_Id);
            if (mSop) mDataMngr.HpSop_Save(lInfo); else mDataMngr.HpOhp_Save(lInfo);
        }

        protected override void RunReport(bool pDisplay)
        {
            mClientInterface.RepManager.Hp(pDisplay, mSop ? eModules.IT_RetHp_Sold : eModules.OHP);
        }

        protected override void ClearData()
        {
            mlHpMn.Clear();
            mblHpMn.ResetBindings();
            ShowDedn();
        }

        #endregion

        #region Helpers

        /// <summary>A property with no address and no amounts is not kept.</summary>
        private static bool HasContent(Anx_Hp_Mn pHp)
        {
            return pHp.Hp_Addrs.Trim().Length > 0 || pHp.Hp_NRV != 0 || pHp.Annual_Val != 0 || pHp.OthersDedn.Length > 0;
        }

        /// <summary>The deductions typed for the property being left go back into it.</summary>
        private void KeepDedn()
        {
            dgvHpDedn.EndEdit();
            if (mCurrHp != null && mblDedn != null) mCurrHp.OthersDedn = new List<Anx_Hp_Othr>(mblDedn).ToArray();
        }

        /// <summary>Shows the deductions of the current property.</summary>
        private void ShowDedn()
        {
            KeepDedn();
            // The current row is read only after KeepDedn has written to the previous property.
            // With no current row, the deductions grid is emptied and disabled.
            mCurrHp = dgvHpMn.CurrentRow == null ? null : dgvHpMn.CurrentRow.DataBoundItem as Anx_Hp_Mn;
            mblDedn = null;
            if (mCurrHp != null)
            {
                mblDedn = new BindingList<Anx_Hp_Othr>(new List<Anx_Hp_Othr>(mCurrHp.OthersDedn));
                // New deduction rows default to interest on borrowed capital, with the matching
                // code.
                mblDedn.AddingNew += delegate(object s, AddingNewEventArgs e) { e.NewObject = new Anx_Hp_Othr { P_Fix_Cd = mDednCd, O_Desc = "Interest on Borrowed Capital u/s 24(b)" }; };
            }
            dgvHpDedn.DataSource = mblDedn;
            if (mblDedn != null) Apps0910.Library.Utils_Gui.KeepDgvNewRow(dgvHpDedn, mblDedn);
            dgvHpDedn.Enabled = mCurrHp != null;
        }

        /// <summary>Annual value: the gross annual value less municipal taxes and unrealised rent.</summary>
        private void CvcDgvHpMn(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            Anx_Hp_Mn lHp = dgvHpMn.Rows[e.RowIndex].DataBoundItem as Anx_Hp_Mn;
            if (lHp == null || mSop) return;
            // A gross annual value of 240,000 less 12,000 municipal taxes and 18,000 unrealised
            // rent gives 210,000. An edit to any column runs this.
            double lAnnual = lHp.Hp_NRV - lHp.Hp_MuncplTax - lHp.Rent_UnRealised;
            // The row is redrawn only when the value actually changed.
            if (lHp.Annual_Val != lAnnual)
            {
                lHp.Annual_Val = lAnnual;
                dgvHpMn.InvalidateRow(e.RowIndex);
            }
        }

        #endregion

        #region Layout

        private void InitializeComponent()
        {
            TabPage tpHp = AddTabPage(mSop ? "Self Occupied Properties" : "Let Out Properties");
            Label lblDedn = new Label();
            dgvHpMn = NewGrid(DockStyle.Fill);
            dgvHpMn.Name = "dgvHpMn";
            dgvHpDedn = NewGrid(DockStyle.Bottom);
            dgvHpDedn.Name = "dgvHpDedn";
            dgvHpDedn.Height = 120;
            lblDedn.Dock = DockStyle.Bottom;
            lblDedn.Text = "Deductions of the selected property (Interest on borrowed capital u/s 24(b) . . .)";

            dgvHpMn.Columns.Add(TextColumn("Hp_Addrs", "Address", 200, null));
            dgvHpMn.Columns.Add(TextColumn("Hp_City", "City", 90, null));
            dgvHpMn.Columns.Add(ComboColumn("Hp_State", "State", 110, Apps0910.Library.States.Names()));
            dgvHpMn.Columns.Add(TextColumn("Hp_Pin", "Pin", 60, null));
            if (!mSop)
            {
                dgvHpMn.Columns.Add(TextColumn("Tenant_Nm", "Tenant", 120, null));
                dgvHpMn.Columns.Add(TextColumn("Tenant_PAN", "Tenant PAN", 90, null));
                dgvHpMn.Columns.Add(TextColumn("Hp_NRV", "Gross Annual Value", 100, "N0"));
                dgvHpMn.Columns.Add(TextColumn("Hp_MuncplTax", "Municipal Taxes", 90, "N0"));
                dgvHpMn.Columns.Add(TextColumn("Rent_UnRealised", "Unrealised Rent", 90, "N0"));
                DataGridViewTextBoxColumn lAnnual = TextColumn("Annual_Val", "Annual Value", 100, "N0");
                lAnnual.ReadOnly = true;
                dgvHpMn.Columns.Add(lAnnual);
                DataGridViewCheckBoxColumn lRepairs = new DataGridViewCheckBoxColumn();
                lRepairs.DataPropertyName = "Hp_Repairs_Chk";
                lRepairs.HeaderText = "30% Repairs";
                lRepairs.Width = 60;
                dgvHpMn.Columns.Add(lRepairs);
                dgvHpMn.Columns.Add(TextColumn("Hp_Arr_25A", "Arrears u/s 25A", 90, "N0"));
                dgvHpMn.Columns.Add(TextColumn("Hp_Arr_25B", "Arrears u/s 25B", 90, "N0"));
                dgvHpMn.Columns.Add(TextColumn("Tds", "T D S", 80, "N0"));
                dgvHpMn.CellValueChanged += new DataGridViewCellEventHandler(CvcDgvHpMn);
            }
            dgvHpMn.CurrentCellChanged += delegate { if (dgvHpMn.CurrentRow == null || dgvHpMn.CurrentRow.DataBoundItem != mCurrHp) ShowDedn(); };

            dgvHpDedn.Columns.Add(TextColumn("O_Desc", "P a r t i c u l a r s", 400, null));
            dgvHpDedn.Columns.Add(TextColumn("O_Amt1", "A m o u n t", 110, "N0"));

            tpHp.Controls.Add(dgvHpMn);
            tpHp.Controls.Add(lblDedn);
            tpHp.Controls.Add(dgvHpDedn);
            tabControl.SelectedTab = tpHp;
        }

        #endregion
    }
}
