/*
 * Lets the user pick one row of a master from a details ListView. A subclass sets the columns in
 * the constructor, fills the rows with SetItems and then calls ShowPick with a typed code.
 * ShowPick first looks for a case-insensitive match on the whole first column, and when it finds
 * one it returns without showing anything. Otherwise it seeds the filter box with the code and
 * shows the form modally. mAllLviItems holds every row, and ApplyFilter rebuilds the visible list
 * from it. Enter, a double click or SELECT stores the chosen item's Tag, while ESCAPE leaves
 * Picked null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Master help shared by the deductee and bank pickers: a list of the master's rows (each
    /// ListViewItem's Tag is the row), filtered by the start of the first column. Enter or a
    /// double click picks the row; Escape closes with nothing picked.
    /// </summary>
    internal class FrmTds_PickList : Form
    {
        #region Controls ..
        protected ListView listView;
        private Label lblFilter;
        private TextBox tbFilter;
        private Button btnOk;
        private Button btnCancel;
        #endregion

        /// <summary>
        /// This is the full set, kept apart from listView.Items because ApplyFilter clears the view
        /// and re-adds from here.
        /// </summary>
        private List<ListViewItem> mAllLviItems = new List<ListViewItem>();
        private object mPicked = null;

        protected FrmTds_PickList(string pTitle, string[] pHeads, int[] pWidths)
        {
            InitializeComponent();
            this.Text = pTitle;
            for (int i = 0; i < pHeads.Length; i++)
            {
                // pWidths[i] is read for each header, so pWidths needs at least as many entries as
                // pHeads.
                listView.Columns.Add(pHeads[i], pWidths[i]);
            }
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
        }

        /// <summary>
        /// Row picked by the last ShowPick, null when none.
        /// </summary>
        protected object Picked { get { return mPicked; } }

        /// <summary>
        /// Fills the list with the rows of the master.
        /// </summary>
        protected void SetItems(IEnumerable<ListViewItem> pItems)
        {
            mAllLviItems = new List<ListViewItem>(pItems);
            // The sort is ordinal and ignores case, so "B10" sorts before "b2" because '1' is
            // below '2'.
            mAllLviItems.Sort(delegate(ListViewItem a, ListViewItem b) { return string.Compare(a.Text, b.Text, StringComparison.OrdinalIgnoreCase); });
            ApplyFilter();
        }

        /// <summary>
        /// Picks the row whose first column equals pCode; when there is none the list is shown,
        /// filtered on pCode, for the user to pick from.
        /// </summary>
        protected void ShowPick(string pCode)
        {
            // The pick is reset first, so a pick from an earlier call never survives into this
            // one.
            mPicked = null;
            pCode = (pCode ?? string.Empty).Trim();
            if (pCode.Length > 0)
            {
                foreach (ListViewItem lLvi in mAllLviItems)
                {
                    if (lLvi.Text.Equals(pCode, StringComparison.OrdinalIgnoreCase))
                    {
                        mPicked = lLvi.Tag;
                        return;
                    }
                }
            }
            tbFilter.Text = pCode;
            ApplyFilter();
            // a code matching nothing leaves the full list to pick from
            if (listView.Items.Count == 0) { tbFilter.Text = string.Empty; }
            if (listView.Items.Count > 0) { listView.Items[0].Selected = true; }
            ActiveControl = listView;
            base.ShowDialog();
        }

        private void ApplyFilter()
        {
            string lFilter = tbFilter.Text.Trim();
            listView.BeginUpdate();
            listView.Items.Clear();
            foreach (ListViewItem lLvi in mAllLviItems)
            {
                // Each item needs a second column, because SubItems[1] is read whenever the filter
                // is not empty and the code does not match. For example, the filter "AB" keeps the
                // code "ABC" and also the name "ABBOTT".
                if (lFilter.Length == 0 || lLvi.Text.StartsWith(lFilter, StringComparison.OrdinalIgnoreCase)
                    || lLvi.SubItems[1].Text.StartsWith(lFilter, StringComparison.OrdinalIgnoreCase))
                {
                    // The same item objects go back in. This works only because Clear has taken
                    // them out, since a ListView refuses an item that is still in a list.
                    listView.Items.Add(lLvi);
                }
            }
            listView.EndUpdate();
        }

        private void PickSelected()
        {
            if (listView.SelectedItems.Count == 1)
            {
                mPicked = listView.SelectedItems[0].Tag;
                Close();
            }
            else
            {
                MessageBox.Show("Please Select an entry from the list  . . .", " Invalid Selection !!",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region Events
        private void TxtChFilter(object sender, EventArgs e) { ApplyFilter(); }
        private void DblClickListView(object sender, EventArgs e) { PickSelected(); }
        private void ClickBtnOk(object sender, EventArgs e) { PickSelected(); }
        /// <summary>
        /// btnCancel is the form's CancelButton, so Escape runs this too.
        /// </summary>
        private void ClickBtnCancel(object sender, EventArgs e) { mPicked = null; Close(); }
        private void KeyUpListView(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && e.Modifiers == Keys.None)
            {
                PickSelected();
                e.Handled = true;
            }
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.listView = new ListView();
            this.lblFilter = new Label();
            this.tbFilter = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView.BackColor = System.Drawing.SystemColors.Info;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.MultiSelect = false;
            this.listView.View = View.Details;
            this.listView.Location = new System.Drawing.Point(12, 12);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(660, 380);
            this.listView.TabIndex = 0;
            this.listView.DoubleClick += new EventHandler(this.DblClickListView);
            this.listView.KeyUp += new KeyEventHandler(this.KeyUpListView);
            this.lblFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFilter.Location = new System.Drawing.Point(12, 404);
            this.lblFilter.Size = new System.Drawing.Size(90, 20);
            this.lblFilter.Text = "Search On ?";
            this.tbFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbFilter.CharacterCasing = CharacterCasing.Upper;
            this.tbFilter.Location = new System.Drawing.Point(104, 401);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(160, 21);
            this.tbFilter.TabIndex = 1;
            this.tbFilter.TextChanged += new EventHandler(this.TxtChFilter);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(516, 400);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "SELECT";
            this.btnOk.Click += new EventHandler(this.ClickBtnOk);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(597, 400);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "ESCAPE";
            this.btnCancel.Click += new EventHandler(this.ClickBtnCancel);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 432);
            this.Controls.AddRange(new Control[] { this.listView, this.lblFilter, this.tbFilter, this.btnOk, this.btnCancel });
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
