/*
 * Edits the client groups in a grid and, on a second tab, which clients a chosen group holds as a
 * category. RetrieveData loads the groups and the clients, binds the grid through a BindingList
 * over mlGroups, and fills the category checklist in the same order as mClients, so a checked
 * index maps straight to a client. mLoading silences the change events while code fills controls.
 * Group edits are tracked by ControlsChanged and saved all together; category ticks are tracked by
 * mCategChanged and saved one group at a time with their own button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// Masters &gt; Groups: the client groups (code, name, address) and, for a group taken as a
    /// category, the clients that belong to it (Mst_Cly_Category).
    /// </summary>
    internal class FrmMstGroup : Form
    {
        #region Fields

        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        /// <summary>
        /// The list the grid edits through mblGroups, so rows added or removed in the grid change
        /// it; every save is built from it.
        /// </summary>
        private List<Mst_Cly_Group> mlGroups = new List<Mst_Cly_Group>();
        private BindingList<Mst_Cly_Group> mblGroups = null;
        /// <summary>
        /// Same order as the checklist items; ShowCateg and ClickBtnSaveCateg turn item indices
        /// into clients through it.
        /// </summary>
        private Mst_Cly_Off[] mClients = new Mst_Cly_Off[0];
        private bool mControlsChanged = false;
        private bool mCategChanged = false;
        /// <summary>
        /// While true, grid, combo and checklist events neither mark changes nor reload the
        /// category.
        /// </summary>
        private bool mLoading = false;

        private TabControl tabControl;
        private DataGridView dgvGroups;
        private ComboBox cmbCategGrp;
        private CheckedListBox clbCategClients;
        private Button btnSave;
        private Button btnDelete;
        private Button btnSaveCateg;

        #endregion

        public FrmMstGroup(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            InitializeComponent();
        }

        #region Data

        private void RetrieveData()
        {
            mLoading = true;
            mlGroups.Clear();
            mlGroups.AddRange(mDataMngr.GroupsRetrieve().Groups);
            // A new BindingList is made on each load, so the grid and KeepDgvNewRow work on the
            // fresh list.
            mblGroups = new BindingList<Mst_Cly_Group>(mlGroups);
            dgvGroups.DataSource = mblGroups;
            Utils_Gui.KeepDgvNewRow(dgvGroups, mblGroups);
            mClients = mDataMngr.ClientsRetrieve();
            clbCategClients.Items.Clear();
            foreach (Mst_Cly_Off lCly in mClients) clbCategClients.Items.Add(lCly.CodeName);
            // Only stored groups, those with Grp_Id not -1, can be categories, since a category
            // row needs the group's id.
            cmbCategGrp.DataSource = mlGroups.FindAll(x => x.Grp_Id != -1).ToArray();
            mLoading = false;
            // Shows the ticks for the combo's selected group; both change flags end cleared.
            ShowCateg();
            ControlsChanged = false;
        }

        /// <summary>Ticks the clients of the group chosen as category.</summary>
        private void ShowCateg()
        {
            Mst_Cly_Group lGrp = cmbCategGrp.SelectedItem as Mst_Cly_Group;
            mLoading = true;
            // All ticks are cleared first, so a group with no category rows shows none.
            for (int i = 0; i < clbCategClients.Items.Count; i++) clbCategClients.SetItemChecked(i, false);
            if (lGrp != null)
            {
                foreach (Mst_Cly_Category lCat in mDataMngr.ClyCategoryRetrieveByGroup(lGrp.Grp_Id))
                {
                    // A category row whose client is not in mClients is skipped.
                    int lIndex = Array.FindIndex(mClients, x => x.Cust_Id == lCat.Cust_Id);
                    if (lIndex >= 0) clbCategClients.SetItemChecked(lIndex, true);
                }
            }
            mLoading = false;
            mCategChanged = false;
            btnSaveCateg.Enabled = false;
        }

        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set { mControlsChanged = value; btnSave.Enabled = value; }
        }

        /// <summary>Every group needs a code; the codes must differ.</summary>
        private bool ValidateGroups()
        {
            // The comparer ignores case, so "ab" and "AB" count as repeats.
            Dictionary<string, bool> lCodes = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            foreach (Mst_Cly_Group lGrp in mlGroups)
            {
                string lCd = lGrp.Grp_Code.Trim();
                if (lCd.Length == 0 || lCodes.ContainsKey(lCd))
                {
                    MessageBox.Show("Group Code  '" + lCd + "'  is Blank OR Repeated !!", "Invalid Group Code . . .",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                lCodes[lCd] = true;
                // Codes are stored trimmed and upper case.
                lGrp.Grp_Code = lCd.ToUpper();
            }
            return true;
        }

        private bool DoSave()
        {
            if (!ControlsChanged) return true;
            try
            {
                // Commits a cell still being edited, so its value is in mlGroups before
                // validation.
                dgvGroups.EndEdit();
                // Mono's grid makes an item of its new row once the row is entered: one left untyped
                // is no group (the grid leaves it first, or it would go into a new row again)
                if (Utils_Gui.OnMono)
                {
                    dgvGroups.CurrentCell = null;
                    // A row counts as untyped when code, name and address together have no
                    // content; stored rows are kept whatever they hold.
                    foreach (Mst_Cly_Group lGrp in mlGroups.FindAll(x => x.Grp_Id == -1 && !UtilsString.HasContent(x.Grp_Code + x.Grp_Name + x.Grp_Addrs)))
                        mblGroups.Remove(lGrp);
                }
                if (!ValidateGroups()) return false;
                ReqGroup lReq = new ReqGroup();
                // All groups go in one request, new ones with Grp_Id -1 beside the edited ones.
                lReq.Groups = mlGroups.ToArray();
                mDataMngr.GroupSave(lReq);
                MessageBox.Show("GROUPS Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Reloading picks up the ids of new groups and refreshes the category combo and
                // checklist.
                RetrieveData();
                return true;
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                return false;
            }
        }

        #endregion

        #region Events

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

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// A group is deleted only when no client belongs to it, as deleting it would delete its
        /// clients too (the client master refers to its group with cascading delete).
        /// </summary>
        private void ClickBtnDelete(object sender, EventArgs e)
        {
            // Nothing happens without a current row bound to a group.
            Mst_Cly_Group lGrp = dgvGroups.CurrentRow == null ? null : dgvGroups.CurrentRow.DataBoundItem as Mst_Cly_Group;
            if (lGrp == null) return;
            try
            {
                // A group never stored is only taken off the grid; a stored one is deleted at
                // once, not at the next Save.
                if (lGrp.Grp_Id != -1)
                {
                    // The clients are fetched fresh here instead of using mClients.
                    if (Array.Exists(mDataMngr.ClientsRetrieve(), x => x.Grp_Id == lGrp.Grp_Id))
                    {
                        MessageBox.Show("Clients belong to the Group  '" + lGrp.CodeName + "'  !!\n\nMove them to another Group first . . .",
                            "Group in Use . . .", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (MessageBox.Show("Delete the Group  '" + lGrp.CodeName + "'  ??", "Delete Group . . .", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
                    ReqGroup lReq = new ReqGroup();
                    lReq.Groups = new Mst_Cly_Group[] { lGrp };
                    mDataMngr.GroupDelete(lReq);
                }
                bool lChanged = ControlsChanged;
                // Mono's grid losing its current last row takes its new row for a group
                if (Utils_Gui.OnMono) dgvGroups.CurrentCell = null;
                mblGroups.Remove(lGrp);
                // The dirty flag is put back as it was, so removing a row alone does not ask for a
                // Save.
                ControlsChanged = lChanged;
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }

        private void ClickBtnSaveCateg(object sender, EventArgs e)
        {
            Mst_Cly_Group lGrp = cmbCategGrp.SelectedItem as Mst_Cly_Group;
            if (lGrp == null) return;
            try
            {
                List<Mst_Cly_Category> lCategs = new List<Mst_Cly_Category>();
                // Checked indices map to mClients by position; e.g. ticks at 0 and 3 save the
                // first and fourth clients under this group.
                foreach (int i in clbCategClients.CheckedIndices) lCategs.Add(new Mst_Cly_Category(mClients[i].Cust_Id, lGrp.Grp_Id));
                // The request carries the group id and every ticked client; unticked clients are
                // simply absent from it.
                mDataMngr.ClyCategorySave(new ReqGroup(lGrp.Grp_Id, lCategs.ToArray()));
                MessageBox.Show("CATEGORY  '" + lGrp.CodeName + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                mCategChanged = false;
                btnSaveCateg.Enabled = false;
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            // Yes closes only if DoSave succeeds; No closes without saving.
            if ((ControlsChanged || mCategChanged) && MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                e.Cancel = !DoSave();
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Grid columns are not generated: the three text columns bind Grp_Code, Grp_Name and
        /// Grp_Addrs, with input capped at 10, 75 and 200 characters. Deleting rows in the grid is
        /// off, so deletion goes only through ClickBtnDelete and its checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            tabControl = new TabControl();
            tabControl.Dock = DockStyle.Fill;
            TabPage tpGroups = new TabPage("Groups");
            TabPage tpCateg = new TabPage("Category : Clients of a Group");

            dgvGroups = new DataGridView();
            dgvGroups.Name = "dgvGroups";
            dgvGroups.Dock = DockStyle.Fill;
            dgvGroups.AutoGenerateColumns = false;
            dgvGroups.AllowUserToDeleteRows = false;
            string[] lProps = { "Grp_Code", "Grp_Name", "Grp_Addrs" };
            string[] lHdgs = { "Code", "Group Name", "Address" };
            int[] lWidths = { 70, 250, 300 };
            int[] lLengths = { 10, 75, 200 };
            for (int i = 0; i < lProps.Length; i++)
            {
                DataGridViewTextBoxColumn lCol = new DataGridViewTextBoxColumn();
                lCol.DataPropertyName = lProps[i];
                lCol.Name = "dgvc" + lProps[i];
                lCol.HeaderText = lHdgs[i];
                lCol.Width = lWidths[i];
                lCol.MaxInputLength = lLengths[i];
                dgvGroups.Columns.Add(lCol);
            }
            dgvGroups.CellValueChanged += delegate { if (!mLoading) ControlsChanged = true; };
            dgvGroups.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { UtilsErrors.DgvDataErrorEvent((DataGridView)s, e); };
            FlowLayoutPanel pnlGrpBtns = new FlowLayoutPanel();
            pnlGrpBtns.Dock = DockStyle.Bottom;
            pnlGrpBtns.Height = 34;
            pnlGrpBtns.FlowDirection = FlowDirection.RightToLeft;
            btnSave = new Button();
            btnSave.Name = "btnSave";
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(ClickBtnSave);
            btnDelete = new Button();
            btnDelete.Name = "btnDelete";
            btnDelete.Text = "Delete";
            btnDelete.Click += new EventHandler(ClickBtnDelete);
            pnlGrpBtns.Controls.AddRange(new Control[] { btnSave, btnDelete });
            tpGroups.Controls.Add(dgvGroups);
            tpGroups.Controls.Add(pnlGrpBtns);

            cmbCategGrp = new ComboBox();
            cmbCategGrp.Name = "cmbCategGrp";
            cmbCategGrp.Dock = DockStyle.Top;
            cmbCategGrp.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCategGrp.DisplayMember = "CodeName";
            cmbCategGrp.SelectedIndexChanged += delegate { if (!mLoading) ShowCateg(); };
            clbCategClients = new CheckedListBox();
            clbCategClients.Name = "clbCategClients";
            clbCategClients.Dock = DockStyle.Fill;
            clbCategClients.CheckOnClick = true;
            clbCategClients.ItemCheck += delegate { if (!mLoading) { mCategChanged = true; btnSaveCateg.Enabled = true; } };
            btnSaveCateg = new Button();
            btnSaveCateg.Name = "btnSaveCateg";
            btnSaveCateg.Text = "Save Category";
            btnSaveCateg.Dock = DockStyle.Bottom;
            btnSaveCateg.Click += new EventHandler(ClickBtnSaveCateg);
            tpCateg.Controls.Add(clbCategClients);
            tpCateg.Controls.Add(cmbCategGrp);
            tpCateg.Controls.Add(btnSaveCateg);

            tabControl.TabPages.AddRange(new TabPage[] { tpGroups, tpCateg });
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);
            Utils_Gui.SetTabPgKlr(new TabPage[] { tpGroups, tpCateg }, ConstantsGui.KlrScrn_DE);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnDelete, "Delete the selected Group . . .", true, ConstBttn.KlrDelete, "btnDelete", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnSaveCateg, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            this.Controls.Add(tabControl);
            this.Font = new Font("Verdana", 8.25F);
            this.ClientSize = new Size(680, 420);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FrmMstGroup";
            this.Text = "Groups";
            this.Shown += new EventHandler(ShownFrm);
            this.FormClosing += new FormClosingEventHandler(FrmClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
