/*
 * Edits the client's businesses for profits and gains. mlBpMn holds the businesses in order, and
 * mOthr maps each one to its computation rows. Only mCurrBp is shown in the controls: KeepBusiness
 * copies the bound fields, the NewPrmCtrl rows and the depreciation grid back into it, and it must
 * run before another business is shown or the data is saved. ShowBusiness rebinds all three to the
 * selected business while mShowing is set. SaveData renumbers the businesses and saves everything
 * together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;

using tattva2.forms;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// Profits and gains of business or profession: the businesses of the client (list on the
    /// left), for each its book profit, TDS and section 44 basis (bound to tb/cmb + property), the
    /// computation items (master parameters "03..." in a NewPrmCtrl: items of the P &amp; L, inadmissible
    /// and admissible amounts, section 44 data ...) and its depreciation schedule, with the
    /// additions of each asset in the sub-form FrmAnxBpDprAddn.
    /// </summary>
    internal class FrmAnxBp : FrmAnxBase
    {
        #region Fields

        private List<Anx_BP_Mn> mlBpMn = new List<Anx_BP_Mn>();
        /// <summary>The computation rows of each business, as the NewPrmCtrl edits them.</summary>
        private Dictionary<Anx_BP_Mn, List<Anx_BP_Othr>> mOthr = new Dictionary<Anx_BP_Mn, List<Anx_BP_Othr>>();
        /// <summary>
        /// The business whose values are currently in the controls; null when the list is empty.
        /// </summary>
        private Anx_BP_Mn mCurrBp = null;
        /// <summary>
        /// A working copy of the shown business's DprMn. The grid edits it through mblDpr, which
        /// wraps this list, and KeepBusiness filters it back into DprMn.
        /// </summary>
        private List<Anx_Bp_Dpr_Mn> mlDpr = null;
        private BindingList<Anx_Bp_Dpr_Mn> mblDpr = null;
        private Parameter[] mPrmBp = null;
        private NpcBpHelper mNpcHelper = new NpcBpHelper();
        private FormBinding<Anx_BP_Mn> mFormBp = null;
        /// <summary>
        /// Set while lists and bindings are rebuilt, so change events from that rebuilding neither
        /// mark the screen changed nor re-enter the selection handler.
        /// </summary>
        private bool mShowing = false;

        private ListBox lbxBp;
        private Button btnNewBp;
        private Button btnDelBp;
        private TextBox tbCo_Name;
        private TextBox tbOthr_Hdg;
        private ComboBox cmbSecn44;
        private TextBox tbBuk_Profit;
        private TextBox tbTDS;
        private NewPrmCtrl npcBp;
        private DataGridView dgvDpr;
        private DataGridViewButtonColumn dgvcBtnAddn;

        #endregion

        public FrmAnxBp(iClientInterface pClientInterface)
            : base(pClientInterface, "Business & Profession")
        {
            mPrmBp = MasterParams.Instance["03", 4];
            InitializeComponent();
            mFormBp = new FormBinding<Anx_BP_Mn>(this);
            mFormBp.Changed += new EventHandler(BpChanged);
        }

        #region Steps

        protected override void RetrieveData()
        {
            BpInfo lInfo = mDataMngr.BpRetrieve(new BpInfo());
            npcBp.ParticItems.AddRange(Mst_Partic.GetStringArray(lInfo.MasterParticNotes));
            foreach (Anx_BP_Mn lBp in lInfo.BpsMn)
            {
                mlBpMn.Add(lBp);
                // Rows are grouped by Co_Ctr: a business with Co_Ctr 2 gets exactly the
                // BpOthrsFull rows whose Co_Ctr is 2.
                mOthr[lBp] = new List<Anx_BP_Othr>(Array.FindAll(lInfo.BpOthrsFull, x => x.Co_Ctr == lBp.Co_Ctr));
            }
            BindNotes(lInfo);
            // With no businesses, index 0 is not below a count of 0, so the selection becomes -1
            // and the tabs are disabled.
            ListBusinesses(0);
        }

        protected override void SaveData()
        {
            // Unsaved edits of the shown business must go into it before the lists are read.
            KeepBusiness();
            BpInfo lInfo = new BpInfo();
            List<Anx_BP_Othr> lOthr = new List<Anx_BP_Othr>();
            for (int i = 0; i < mlBpMn.Count; i++)
            {
                // Renumbers from 1 in list order; after a deletion, businesses with Co_Ctr 1 and 3
                // become 1 and 2, and their rows are renumbered with them, keeping the pairing
                // that RetrieveData relies on.
                mlBpMn[i].Co_Ctr = i + 1;
                foreach (Anx_BP_Othr o in mOthr[mlBpMn[i]]) { o.Co_Ctr = i + 1; lOthr.Add(o); }
            }
            lInfo.BpsMn = mlBpMn.ToArray();
            lInfo.AddBpOthers(lOthr.ToArray());
            lInfo.AnxNotes = AnxNotes;
            lInfo.SetNumbering(mDataMngr.CurrentClient.Cust_Id);
            mDataMngr.BpSave(lInfo);
        }

        protected override void RunReport(bool pDisplay)
        {
            mClientInterface.RepManager.Bp(pDisplay);
        }

        protected override void ClearData()
        {
            // Cleared first, so nothing from the old business is written back.
            mCurrBp = null;
            mlBpMn.Clear();
            mOthr.Clear();
            ListBusinesses(-1);
        }

        #endregion

        #region Helpers

        /// <summary>Lists the businesses and shows the one at pIndex.</summary>
        private void ListBusinesses(int pIndex)
        {
            mShowing = true;
            // The DataSource is set to null first, so the list rebinds to the new array even
            // though it has the same contents.
            lbxBp.DataSource = null;
            lbxBp.DataSource = mlBpMn.ToArray();
            lbxBp.DisplayMember = "Co_Name";
            // The index is clamped to the list; after deleting the third of three businesses
            // (index 2) the count is 2, so index 1 is shown.
            lbxBp.SelectedIndex = pIndex < mlBpMn.Count ? pIndex : mlBpMn.Count - 1;
            mShowing = false;
            ShowBusiness();
        }

        /// <summary>What was typed for the business shown goes back into it.</summary>
        private void KeepBusiness()
        {
            if (mCurrBp == null) return;
            mFormBp.WriteValue(mCurrBp);
            // The business's row list is replaced by the rows the control now holds.
            mOthr[mCurrBp] = npcBp.Data<Anx_BP_Othr>();
            // Commits the cell being edited, so its value is counted by the filter below.
            dgvDpr.EndEdit();
            // Rows with no opening value, no additions and a blank asset are dropped, such as a
            // new row that was left empty.
            mCurrBp.DprMn = mlDpr.FindAll(x => x.Opng_Wdv != 0 || x.IndvdlDprAddtns.Length > 0 || x.Itm_Desc.Trim().Length > 0).ToArray();
        }

        /// <summary>Shows the business selected in the list.</summary>
        private void ShowBusiness()
        {
            mCurrBp = lbxBp.SelectedItem as Anx_BP_Mn;
            bool lAny = mCurrBp != null;
            mShowing = true;
            foreach (TabPage lPage in tabControl.TabPages) if (lPage != tpAnxNote) lPage.Enabled = lAny;
            // With no selection, an empty business is bound so the fields are cleared; it is
            // discarded at the next show.
            mFormBp.Bind(lAny ? mCurrBp : new Anx_BP_Mn());
            npcBp.Bind<Anx_BP_Othr>(mClientInterface, lAny ? mOthr[mCurrBp] : new List<Anx_BP_Othr>(), mPrmBp);
            mlDpr = new List<Anx_Bp_Dpr_Mn>(lAny ? mCurrBp.DprMn : new Anx_Bp_Dpr_Mn[0]);
            mblDpr = new BindingList<Anx_Bp_Dpr_Mn>(mlDpr);
            // The binding list is new for each business shown, so this handler is attached again
            // every time.
            mblDpr.AddingNew += delegate(object s, AddingNewEventArgs e) { e.NewObject = new Anx_Bp_Dpr_Mn { Block_No = DprctnCateg.Machinery, Dpr_Rate = 15 }; };
            dgvDpr.DataSource = mblDpr;
            Apps0910.Library.Utils_Gui.KeepDgvNewRow(dgvDpr, mblDpr);
            mShowing = false;
        }

        #endregion

        #region Events

        /// <summary>Edits mark the screen changed; showing another business does not.</summary>
        private void BpChanged(object sender, EventArgs e)
        {
            if (!mShowing) ControlsChanged = true;
        }

        private void SicLbxBp(object sender, EventArgs e)
        {
            // Ignores selection changes made during a rebuild, and a re-selection of the same
            // business, which would otherwise write it back onto itself.
            if (mShowing || lbxBp.SelectedItem == mCurrBp) return;
            KeepBusiness();
            ShowBusiness();
        }

        private void ClickBtnNewBp(object sender, EventArgs e)
        {
            KeepBusiness();
            Anx_BP_Mn lBp = new Anx_BP_Mn();
            // With two businesses already listed, the new one is named "Business 3".
            lBp.Co_Name = "Business " + (mlBpMn.Count + 1);
            mlBpMn.Add(lBp);
            mOthr[lBp] = new List<Anx_BP_Othr>();
            mCurrBp = null;
            ListBusinesses(mlBpMn.Count - 1);
            ControlsChanged = true;
            tbCo_Name.Focus();
        }

        private void ClickBtnDelBp(object sender, EventArgs e)
        {
            if (mCurrBp == null || MessageBox.Show("Delete the Business  '" + mCurrBp.Co_Name + "'  with all its Entries ??",
                "Delete Business . . .", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            // The index is taken before removal, so the business that moves into that position is
            // shown next; deleting index 1 of 3 shows the former index 2.
            int lIndex = mlBpMn.IndexOf(mCurrBp);
            mlBpMn.Remove(mCurrBp);
            mOthr.Remove(mCurrBp);
            mCurrBp = null;
            ListBusinesses(lIndex);
            ControlsChanged = true;
        }

        /// <summary>The Additions button of an asset opens its additions; they are kept when it closes.</summary>
        private void CccDgvDpr(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores the header row (index -1) and clicks in every column other than Additions.
            if (e.RowIndex < 0 || dgvDpr.Columns[e.ColumnIndex] != dgvcBtnAddn) return;
            Anx_Bp_Dpr_Mn lDpr = dgvDpr.Rows[e.RowIndex].DataBoundItem as Anx_Bp_Dpr_Mn;
            if (lDpr == null) return;
            // The sub-form edits a copy; the asset itself changes only on the line after the
            // dialog closes.
            List<Anx_Bp_Dpr_Othr> lAddns = new List<Anx_Bp_Dpr_Othr>(lDpr.IndvdlDprAddtns);
            FrmAnxBpDprAddn lFrm = new FrmAnxBpDprAddn(lDpr, lAddns, mCurrBp.Co_Name + " - " + DprctnCateg.GetDesc(lDpr.Block_No) + " " + lDpr.Itm_Desc
                + " : Additions", mClientInterface, new DataGridViewCellEventHandler(ControlsChangedHandler));
            lFrm.ShowDialog();
            // Only additions with an amount above zero are kept, however the dialog was closed.
            lDpr.IndvdlDprAddtns = lAddns.FindAll(x => x.Addn_Amt > 0).ToArray();
        }

        private void npcBp_ValidateData(NewPrmCtrlEventArgs pEvent)
        {
            mNpcHelper.HandleValidateDataEvent(pEvent);
        }

        #endregion

        #region Layout

        /// <summary>
        /// Builds the business list with New and Delete on the left, then three tabs: the business
        /// fields, named "tb" or "cmb" followed by their property name, the computation control,
        /// and the depreciation grid with its Additions button column.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Panel pnlBp = new Panel();
            pnlBp.Dock = DockStyle.Left;
            pnlBp.Width = 170;
            lbxBp = new ListBox();
            lbxBp.Name = "lbxBp";
            lbxBp.Dock = DockStyle.Fill;
            lbxBp.SelectedIndexChanged += new EventHandler(SicLbxBp);
            FlowLayoutPanel pnlBpBtns = new FlowLayoutPanel();
            pnlBpBtns.Dock = DockStyle.Bottom;
            pnlBpBtns.Height = 32;
            btnNewBp = new Button();
            btnNewBp.Text = "New";
            btnNewBp.Click += new EventHandler(ClickBtnNewBp);
            btnDelBp = new Button();
            btnDelBp.Text = "Delete";
            btnDelBp.Click += new EventHandler(ClickBtnDelBp);
            pnlBpBtns.Controls.AddRange(new Control[] { btnNewBp, btnDelBp });
            pnlBp.Controls.Add(lbxBp);
            pnlBp.Controls.Add(pnlBpBtns);
            this.Controls.Add(pnlBp);

            TabPage tpBpMn = AddTabPage("Business");
            tbCo_Name = new TextBox();
            tbOthr_Hdg = new TextBox();
            cmbSecn44 = new ComboBox();
            cmbSecn44.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSecn44.DataSource = ListItems(new object[,] { { (int)CbsEnumBus.c044.NONE, "Books of Account" },
                { (int)CbsEnumBus.c044.ESTIMATE, "Estimated Income (Sec.44)" }, { (int)CbsEnumBus.c044.TURNOVER, "% of Turnover (Sec.44)" } });
            cmbSecn44.DisplayMember = "ListDisplay";
            cmbSecn44.ValueMember = "ListValue";
            tbBuk_Profit = new TextBox();
            tbTDS = new TextBox();
            Control[] lFields = { tbCo_Name, tbOthr_Hdg, cmbSecn44, tbBuk_Profit, tbTDS };
            string[] lNames = { "Co_Name", "Othr_Hdg", "Secn44", "Buk_Profit", "TDS" };
            string[] lTexts = { "Name of Business", "Other Heading", "Income Computed on", "Profit as per Books", "T D S" };
            for (int i = 0; i < lFields.Length; i++)
            {
                Label lLbl = new Label();
                lLbl.Text = lTexts[i];
                lLbl.SetBounds(15, 20 + i * 34, 150, 20);
                lFields[i].Name = (lFields[i] is ComboBox ? "cmb" : "tb") + lNames[i];
                lFields[i].SetBounds(170, 18 + i * 34, i < 2 ? 330 : 200, 22);
                tpBpMn.Controls.Add(lLbl);
                tpBpMn.Controls.Add(lFields[i]);
            }

            TabPage tpBpOthr = AddTabPage("Computation");
            npcBp = new NewPrmCtrl();
            npcBp.Name = "npcBp";
            npcBp.Dock = DockStyle.Fill;
            npcBp.SectionsColumnVisible = false;
            npcBp.ValidateData += new NewPrmCtrlEventHandler(this.npcBp_ValidateData);
            npcBp.NpcChanged += new EventHandler(BpChanged);
            tpBpOthr.Controls.Add(npcBp);

            TabPage tpDpr = AddTabPage("Depreciation");
            dgvDpr = NewGrid(DockStyle.Fill);
            dgvDpr.Name = "dgvDpr";
            ListControlItem[] lBlocks = new ListControlItem[DprctnCateg.iValue.Length];
            for (int i = 0; i < lBlocks.Length; i++) lBlocks[i] = new ListControlItem(DprctnCateg.sDesc[i], DprctnCateg.iValue[i]);
            dgvDpr.Columns.Add(ComboColumn("Block_No", "Block", 120, lBlocks));
            dgvDpr.Columns.Add(TextColumn("Dpr_Rate", "Rate %", 50, "N0"));
            dgvDpr.Columns.Add(TextColumn("Itm_Desc", "Asset", 140, null));
            dgvDpr.Columns.Add(TextColumn("Opng_Wdv", "Opening W.D.V.", 90, "N0"));
            dgvDpr.Columns.Add(TextColumn("Ded_B4", "Sold before 1-Oct", 85, "N0"));
            dgvDpr.Columns.Add(TextColumn("Ded_Aftr", "Sold from 1-Oct", 85, "N0"));
            dgvDpr.Columns.Add(TextColumn("Expr_Amt", "Transfer Exp.", 80, "N0"));
            dgvcBtnAddn = new DataGridViewButtonColumn();
            dgvcBtnAddn.HeaderText = "Additions";
            dgvcBtnAddn.Text = "Add . .";
            dgvcBtnAddn.UseColumnTextForButtonValue = true;
            dgvcBtnAddn.Width = 65;
            dgvDpr.Columns.Add(dgvcBtnAddn);
            dgvDpr.CellContentClick += new DataGridViewCellEventHandler(CccDgvDpr);
            tpDpr.Controls.Add(dgvDpr);

            tabControl.SelectedTab = tpBpMn;
            this.ClientSize = new Size(949, 470);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
