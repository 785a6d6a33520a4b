/*
 * Edits the master accounts in a grid bound to a BindingList that wraps mAccs, so typed, added and
 * removed rows all land in that list. Loading runs on Shown, and one retrieve brings back both the
 * accounts and the master groups; the groups become the choices of the Group column. Removing a
 * stored row queues it in mDeleted. Save first deletes the queued rows, then sends every row with
 * a name and a real group, then reloads so new codes show. One flag, ControlsChanged, enables Save
 * and makes closing ask whether to save.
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
    /// Master (template) accounts: name, master group, type (AccountTypes), profit share and
    /// income-tax code in a grid. A client's books take their accounts from these (FrmFaClyAcc).
    /// </summary>
    internal class FrmFaMstAccs : Form
    {
        #region Variables
        private Label lblMstAcc;
        private DataGridView dgvMstAcc;
        private DataGridViewTextBoxColumn dgvcAcc_Name;
        private DataGridViewComboBoxColumn dgvcFa_Grp_Id;
        private DataGridViewComboBoxColumn dgvcAcc_Type;
        private DataGridViewTextBoxColumn dgvcProfit_Ratio;
        private DataGridViewTextBoxColumn dgvcP_Fix_Cd;
        private Button btnSave;
        private IContainer components = null;
        /// <summary>
        /// Set when loading fails, so Shown closes the form instead of leaving an empty grid open.
        /// </summary>
        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiFa mFaDataMngr = null;
        /// <summary>
        /// Replaced on every load. The grid edits it through mblAccs, and DoSave reads it directly.
        /// </summary>
        private List<Fa_Mst_Acc> mAccs = new List<Fa_Mst_Acc>();
        /// <summary>
        /// Holds stored accounts removed since the last load. It is cleared on each load, and a
        /// load also follows every successful save.
        /// </summary>
        private List<Fa_Mst_Acc> mDeleted = new List<Fa_Mst_Acc>();
        private BindingList<Fa_Mst_Acc> mblAccs = null;
        #endregion Variables

        #region Constructor
        public FrmFaMstAccs(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mFaDataMngr = mClientInterface.Fa;
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            SuspendLayout();
            dgvMstAcc.AutoGenerateColumns = false;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            ListControlItem.AssignListToDgvcCombo(dgvcAcc_Type, UtilsApp.StringPairs(AccountTypes.AccTypeDesc, AccountTypes.AccTypeVal, false));
            ResumeLayout(false);
        }
        #endregion Constructor

        #region EventHandlers
        /// <summary>
        /// Loading here rather than in the constructor lets an error message appear over a form
        /// that is already shown. Clearing the flag afterwards leaves Save disabled until the first
        /// edit.
        /// </summary>
        private void ShownFrmMstAcc(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm) Close();
            ControlsChanged = false;
        }

        /// <summary>
        /// The lFirst check hooks CellValueChanged only once for the life of the form, so a reload
        /// after a save does not add a second handler.
        /// </summary>
        private void RetrieveData()
        {
            try
            {
                FaMstAccInfo lInfo = mFaDataMngr.FaMstAccRetrieve();
                mDeleted.Clear();
                mAccs = new List<Fa_Mst_Acc>(lInfo.MstAccMn);
                // The group choices come before the rows, so each stored group id finds its item;
                // "--" (-1) is the group of a new row until one is chosen.
                List<ListControlItem> lGroups = new List<ListControlItem>();
                lGroups.Add(new ListControlItem("--", -1L));
                foreach (Fa_Mst_Group lGrp in lInfo.MstGrpMn)
                {
                    lGroups.Add(new ListControlItem(lGrp.Grp_Name, lGrp.Fa_Grp_Id));
                }
                // Unbinding first keeps the old rows from being checked against the Group items
                // while those items are replaced.
                dgvMstAcc.DataSource = null;
                ListControlItem.AssignListToDgvcCombo(dgvcFa_Grp_Id, lGroups);
                // A fresh list each load: the grid's pending new row belongs to the old one.
                bool lFirst = mblAccs == null;
                mblAccs = new BindingList<Fa_Mst_Acc>(mAccs);
                dgvMstAcc.DataSource = mblAccs;
                // Hooked after the first binding, so loading the rows is not an edit.
                if (lFirst) dgvMstAcc.CellValueChanged += ControlsChangedHandler;
                Utils_Gui.KeepDgvNewRow(dgvMstAcc, mblAccs);
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                mCloseThisForm = true;
            }
        }

        /// <summary>
        /// Setting the flag also enables or disables Save, so the button always matches it.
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

        /// <summary>A stored account taken out of the grid is deleted on save.</summary>
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            Fa_Mst_Acc lAcc = e.Row.DataBoundItem as Fa_Mst_Acc;
            // A row with no code yet was never stored, so dropping it from the list is enough. The
            // BindingList removes the row from mAccs in either case.
            if (lAcc != null && lAcc.Acc_Code > 0) mDeleted.Add(lAcc);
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

        /// <summary>Deletes the accounts taken out, then saves those with a name and a group (new ones get their codes).</summary>
        private bool DoSave()
        {
            // Having nothing to write counts as success, which lets FrmClosing go on closing.
            if (!ControlsChanged) return true;
            try
            {
                // Deletes go first, before the remaining rows are written.
                if (mDeleted.Count > 0)
                {
                    FaMstAccInfo lDel = new FaMstAccInfo();
                    lDel.MstAccMn = mDeleted.ToArray();
                    mFaDataMngr.FaMstAccDelete(lDel);
                }
                FaMstAccInfo lInfo = new FaMstAccInfo();
                // Worked example: a new row named Rent whose group is still "--" has Fa_Grp_Id -1.
                // It fails the filter, is not sent, and is gone after the reload.
                lInfo.MstAccMn = mAccs.FindAll(a => UtilsString.HasContent(a.Acc_Name) && a.Fa_Grp_Id > 0).ToArray();
                mFaDataMngr.FaMstAccSave(lInfo);
                MessageBox.Show("ACCOUNT  MASTER Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ControlsChanged = false;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                // Returning false makes FrmClosing cancel the close, so the grid and its edits
                // stay on screen.
                return false;
            }
            // The reload brings back the codes given to new accounts and clears mDeleted.
            RetrieveData();
            return true;
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // On Yes, the close goes ahead only if DoSave returns true.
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
        /// Columns bind by DataPropertyName to Fa_Mst_Acc properties. The Group and Type items are
        /// filled later, and CellValueChanged is hooked in RetrieveData rather than here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMstAcc = new Label();
            this.dgvMstAcc = new DataGridView();
            this.dgvcAcc_Name = new DataGridViewTextBoxColumn();
            this.dgvcFa_Grp_Id = new DataGridViewComboBoxColumn();
            this.dgvcAcc_Type = new DataGridViewComboBoxColumn();
            this.dgvcProfit_Ratio = new DataGridViewTextBoxColumn();
            this.dgvcP_Fix_Cd = new DataGridViewTextBoxColumn();
            this.btnSave = new Button();
            ((ISupportInitialize)(this.dgvMstAcc)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMstAcc
            // 
            this.lblMstAcc.BackColor = Color.Tan;
            this.lblMstAcc.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMstAcc.Location = new Point(10, 13);
            this.lblMstAcc.Name = "lblMstAcc";
            this.lblMstAcc.Size = new Size(668, 15);
            this.lblMstAcc.Text = "Master  Accounts";
            this.lblMstAcc.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvMstAcc
            // 
            this.dgvMstAcc.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMstAcc.Columns.AddRange(new DataGridViewColumn[] { this.dgvcAcc_Name, this.dgvcFa_Grp_Id, this.dgvcAcc_Type,
                this.dgvcProfit_Ratio, this.dgvcP_Fix_Cd });
            this.dgvMstAcc.Location = new Point(10, 30);
            this.dgvMstAcc.Name = "dgvMstAcc";
            this.dgvMstAcc.Size = new Size(668, 390);
            this.dgvMstAcc.TabIndex = 0;
            this.dgvMstAcc.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvMstAcc.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvcAcc_Name.DataPropertyName = "Acc_Name";
            this.dgvcAcc_Name.HeaderText = "Account Name";
            this.dgvcAcc_Name.MaxInputLength = 100;
            this.dgvcAcc_Name.Name = "dgvcAcc_Name";
            this.dgvcAcc_Name.Width = 220;
            this.dgvcFa_Grp_Id.DataPropertyName = "Fa_Grp_Id";
            this.dgvcFa_Grp_Id.DropDownWidth = 250;
            this.dgvcFa_Grp_Id.HeaderText = "Group";
            this.dgvcFa_Grp_Id.Name = "dgvcFa_Grp_Id";
            this.dgvcFa_Grp_Id.Width = 150;
            this.dgvcAcc_Type.DataPropertyName = "Acc_Type";
            this.dgvcAcc_Type.DropDownWidth = 200;
            this.dgvcAcc_Type.HeaderText = "Account Type";
            this.dgvcAcc_Type.Name = "dgvcAcc_Type";
            this.dgvcAcc_Type.Width = 130;
            this.dgvcProfit_Ratio.DataPropertyName = "Profit_Ratio";
            this.dgvcProfit_Ratio.HeaderText = "Profit %";
            this.dgvcProfit_Ratio.Name = "dgvcProfit_Ratio";
            this.dgvcProfit_Ratio.Width = 60;
            this.dgvcP_Fix_Cd.DataPropertyName = "P_Fix_Cd";
            this.dgvcP_Fix_Cd.HeaderText = "I.Tax Code";
            this.dgvcP_Fix_Cd.MaxInputLength = 20;
            this.dgvcP_Fix_Cd.Name = "dgvcP_Fix_Cd";
            this.dgvcP_Fix_Cd.Width = 90;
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
            // FrmFaMstAccs
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(779, 434);
            this.Controls.AddRange(new Control[] { this.lblMstAcc, this.dgvMstAcc, this.btnSave });
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFaMstAccs";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Account  Master  Maintenance";
            this.Shown += new EventHandler(this.ShownFrmMstAcc);
            this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
            ((ISupportInitialize)(this.dgvMstAcc)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Component_Designer_Generated_Code
    }
}
