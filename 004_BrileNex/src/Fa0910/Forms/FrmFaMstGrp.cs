/*
 * Edits the master groups in a grid bound to a BindingList that wraps mGroups, so typed, added and
 * removed rows land in that list. The Category column's items come from GroupTypes once at start,
 * and the rows load on Shown. Removing a stored row queues it in mDeleted. Save deletes those rows
 * before sending every named group, then reloads so new rows get their ids. The Fa_Grp_Id values
 * kept here are the ones the master accounts pick in their Group column, and ControlsChanged
 * enables Save and makes closing ask whether to save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;

namespace BrileNex.Fa0910.Forms
{
    /// <summary>
    /// Master (template) groups of accounts: name and category (GroupTypes) in a grid. A client's
    /// books take their groups from these (FrmFaClyGrp).
    /// </summary>
    internal class FrmFaMstGrp : Form
    {
        #region Variables
        private Label lblMstGrp;
        private DataGridView dgvMstGrp;
        private DataGridViewTextBoxColumn dgvcGrp_Name;
        private DataGridViewComboBoxColumn dgvcGrp_Catgory;
        private Button btnSave;
        private IContainer components = null;
        /// <summary>
        /// Set when loading fails, so Shown closes the form at once.
        /// </summary>
        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiFa mFaDataMngr = null;
        private List<Fa_Mst_Group> mGroups = new List<Fa_Mst_Group>();
        /// <summary>
        /// Holds stored groups removed since the last load. Each load clears it, including the
        /// reload after a successful save.
        /// </summary>
        private List<Fa_Mst_Group> mDeleted = new List<Fa_Mst_Group>();
        private BindingList<Fa_Mst_Group> mblGroups = null;
        #endregion Variables

        #region Constructor
        public FrmFaMstGrp(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mFaDataMngr = mClientInterface.Fa;
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            SuspendLayout();
            dgvMstGrp.AutoGenerateColumns = false;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            ListControlItem.AssignListToDgvcCombo(dgvcGrp_Catgory, UtilsApp.StringPairs(GroupTypes.GrpTypeDesc, GroupTypes.GrpTypeVal, false));
            ResumeLayout(false);
        }
        #endregion Constructor

        #region EventHandlers
        /// <summary>
        /// Rows load only once the form is visible, so a load error shows over it. Resetting the
        /// flag afterwards keeps Save disabled until something is edited.
        /// </summary>
        private void ShownFrmMstGrp(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm) Close();
            ControlsChanged = false;
        }

        /// <summary>
        /// Only the rows are reloaded here, because the Category items were set once in
        /// CustomInitialize and do not change.
        /// </summary>
        private void RetrieveData()
        {
            try
            {
                mDeleted.Clear();
                mGroups = new List<Fa_Mst_Group>(mFaDataMngr.FaMstGrpRetrieve().MstGrpMn);
                // A fresh list each load: the grid's pending new row belongs to the old one.
                bool lFirst = mblGroups == null;
                mblGroups = new BindingList<Fa_Mst_Group>(mGroups);
                dgvMstGrp.DataSource = mblGroups;
                // Hooked after the first binding, so loading the rows is not an edit.
                if (lFirst) dgvMstGrp.CellValueChanged += ControlsChangedHandler;
                // The lFirst check above means the edit handler is attached once, however many
                // times a save reloads the grid.
                Utils_Gui.KeepDgvNewRow(dgvMstGrp, mblGroups);
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                mCloseThisForm = true;
            }
        }

        /// <summary>
        /// Setting the flag also sets whether Save can be clicked, so the button state and the flag
        /// never differ.
        /// </summary>
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set { mControlsChanged = value; btnSave.Enabled = value; }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }

        /// <summary>A stored group taken out of the grid is deleted on save.</summary>
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            Fa_Mst_Group lGrp = e.Row.DataBoundItem as Fa_Mst_Group;
            // A group with no id yet was never stored and needs no delete. Removing the row from
            // the BindingList also removes it from mGroups.
            if (lGrp != null && lGrp.Fa_Grp_Id > 0) mDeleted.Add(lGrp);
            ControlsChanged = true;
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>Deletes the groups taken out, then saves the named ones (new ones get their ids).</summary>
        private bool DoSave()
        {
            // With no edits, returning true lets the form close without a server call.
            if (!ControlsChanged) return true;
            try
            {
                if (mDeleted.Count > 0)
                {
                    FaMstGrpInfo lDel = new FaMstGrpInfo();
                    lDel.MstGrpMn = mDeleted.ToArray();
                    mFaDataMngr.FaMstGrpDelete(lDel);
                }
                FaMstGrpInfo lInfo = new FaMstGrpInfo();
                // Worked example: a new row with a category chosen but no name fails HasContent,
                // so it is not sent and disappears after the reload.
                lInfo.MstGrpMn = mGroups.FindAll(g => UtilsString.HasContent(g.Grp_Name)).ToArray();
                mFaDataMngr.FaMstGrpSave(lInfo);
                MessageBox.Show("GROUP  MASTER Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ControlsChanged = false;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                // On failure the edits stay in the grid, and a close in progress is cancelled.
                return false;
            }
            // Reloading shows the ids given to new groups and empties mDeleted.
            RetrieveData();
            return true;
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // A Yes answer closes the form only when the save succeeds.
                if (lResult == DialogResult.Yes) e.Cancel = !DoSave();
                else Dispose(true);
            }
        }
        #endregion EventHandlers

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component_Designer_Generated_Code
        /// <summary>
        /// Columns bind by DataPropertyName to Fa_Mst_Group properties. The Category items and the
        /// CellValueChanged hook are added outside this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMstGrp = new Label();
            this.dgvMstGrp = new DataGridView();
            this.dgvcGrp_Name = new DataGridViewTextBoxColumn();
            this.dgvcGrp_Catgory = new DataGridViewComboBoxColumn();
            this.btnSave = new Button();
            ((ISupportInitialize)(this.dgvMstGrp)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMstGrp
            // 
            this.lblMstGrp.BackColor = Color.Tan;
            this.lblMstGrp.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMstGrp.Location = new Point(60, 13);
            this.lblMstGrp.Name = "lblMstGrp";
            this.lblMstGrp.Size = new Size(580, 15);
            this.lblMstGrp.Text = "Master  Groups  of  Accounts";
            this.lblMstGrp.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvMstGrp
            // 
            this.dgvMstGrp.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMstGrp.Columns.AddRange(new DataGridViewColumn[] { this.dgvcGrp_Name, this.dgvcGrp_Catgory });
            this.dgvMstGrp.Location = new Point(60, 30);
            this.dgvMstGrp.Name = "dgvMstGrp";
            this.dgvMstGrp.Size = new Size(580, 390);
            this.dgvMstGrp.TabIndex = 0;
            this.dgvMstGrp.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvMstGrp.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvcGrp_Name.DataPropertyName = "Grp_Name";
            this.dgvcGrp_Name.HeaderText = "Group Name";
            this.dgvcGrp_Name.MaxInputLength = 50;
            this.dgvcGrp_Name.Name = "dgvcGrp_Name";
            this.dgvcGrp_Name.Width = 280;
            this.dgvcGrp_Catgory.DataPropertyName = "Grp_Catgory";
            this.dgvcGrp_Catgory.HeaderText = "Category";
            this.dgvcGrp_Catgory.Name = "dgvcGrp_Catgory";
            this.dgvcGrp_Catgory.Width = 240;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(684, 395);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(70, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.ClickBtnSave);
            // 
            // FrmFaMstGrp
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(779, 434);
            this.Controls.AddRange(new Control[] { this.lblMstGrp, this.dgvMstGrp, this.btnSave });
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFaMstGrp";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Group  Master  Maintenance";
            this.Shown += new EventHandler(this.ShownFrmMstGrp);
            this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
            ((ISupportInitialize)(this.dgvMstGrp)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Component_Designer_Generated_Code
    }
}
