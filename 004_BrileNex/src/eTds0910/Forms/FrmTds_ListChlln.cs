/*
 * Shows a caller's challans read-only and reports the one picked by double-click or Select. It
 * does this by reordering that same list in place, so the caller reads index 0 once ChallanSelectd
 * is true. Cancel leaves the list order untouched.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BrileNex.Apps0910.Forms;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Pick one challan of a list: the challan chosen is moved to the head of the list passed in,
    /// and ChallanSelectd tells whether one was chosen.
    /// </summary>
    internal class FrmTds_ListChlln : Form
    {
        private BindingList<Tds_Challan> mblChllns = null;
        private bool mChallanSelectd = false;
        private DataGridView dgvChllns;

        public FrmTds_ListChlln(BindingList<Tds_Challan> pChllns, iClientInterface pClientInterface)
        {
            mblChllns = pChllns;
            InitializeComponent();
        }

        public bool ChallanSelectd { get { return mChallanSelectd; } }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            dgvChllns = TdsFrmUtils.Grid(this, "dgvChllns");
            dgvChllns.ReadOnly = true;
            dgvChllns.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvChllns.MultiSelect = false;
            FrmTds_ChllnWrkg.AddChllnCols(dgvChllns);
            dgvChllns.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) SelectChlln(); };
            TdsFrmUtils.Buttons(this,
                TdsFrmUtils.Btn("btnCancel", "&Cancel", delegate { Close(); }),
                TdsFrmUtils.Btn("btnSelect", "&Select", delegate { SelectChlln(); }));
            TdsFrmUtils.SetForm(this, " S e l e c t   C h a l l a n", 1000, 400);
            this.Shown += delegate
            {
                mblChllns.AllowNew = mblChllns.AllowEdit = mblChllns.AllowRemove = false;
                dgvChllns.DataSource = mblChllns;
            };
            this.ResumeLayout(false);
        }

        private void SelectChlln()
        {
            if (dgvChllns.CurrentRow == null) return;
            Tds_Challan lChln = dgvChllns.CurrentRow.DataBoundItem as Tds_Challan;
            if (lChln == null) return;
            // The grid is detached before the reorder. Removing is allowed again because a
            // BindingList refuses Remove while AllowRemove is false.
            dgvChllns.DataSource = null;
            mblChllns.AllowRemove = mblChllns.AllowNew = true;
            mblChllns.Remove(lChln);
            mblChllns.Insert(0, lChln);
            mChallanSelectd = true;
            Close();
        }
    }
}
