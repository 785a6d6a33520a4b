/*
 * Edits a client's account list for the current or the next year through the client interface's Fa
 * data manager. When the form is shown, RetrieveData loads the accounts and groups, rebuilds the
 * group choices and binds the grid to a fresh BindingList wrapping mAccs. From then on,
 * ControlsChanged tracks edits and enables Save. Save sends the named, grouped rows for the
 * selected year and reloads. Ticking Next Year offers to save the year being left before loading
 * the other, and closing offers to save and cancels the close if that save fails.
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
using BrileNex.ITax0910.Data;

namespace BrileNex.Fa0910.Forms
{
    /// <summary>
    /// Accounts of the current client's books for the year (current, or next with the tick): name,
    /// group, type (AccountTypes), place in the group, profit share, PAN and income-tax code in a
    /// grid. Books with no accounts can take them (with the heading and groups) from the masters, or
    /// next year's from the current year's (Template). Opening balances are kept in FrmFaClyMisc.
    /// </summary>
    internal class FrmFaClyAcc : Form
    {
        #region Variables
        private Label lblClyAcc;
        private DataGridView dgvClyAcc;
        private DataGridViewTextBoxColumn dgvcAcc_Name;
        private DataGridViewComboBoxColumn dgvcFa_Grp_Id;
        private DataGridViewComboBoxColumn dgvcAcc_Type;
        private DataGridViewTextBoxColumn dgvcAcc_Order;
        private DataGridViewTextBoxColumn dgvcProfit_Ratio;
        private DataGridViewTextBoxColumn dgvcAcc_Pan;
        private DataGridViewTextBoxColumn dgvcP_Fix_Cd;
        private Button btnSave;
        private Button btnTemplate;
        private CheckBox cbxNextYear;
        private IContainer components = null;
        /// <summary>
        /// Set when a load fails; only ShownFrmClyAcc reads it, to close the form after the first
        /// load.
        /// </summary>
        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiFa mFaDataMngr = null;
        /// <summary>
        /// The list the BindingList wraps, so rows added, edited or deleted in the grid land here
        /// and DoSave reads them from it.
        /// </summary>
        private List<Fa_Cly_Acc> mAccs = new List<Fa_Cly_Acc>();
        private BindingList<Fa_Cly_Acc> mblAccs = null;
        #endregion Variables

        #region Constructor
        public FrmFaClyAcc(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mFaDataMngr = mClientInterface.Fa;
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            SuspendLayout();
            // Only the designer columns, bound by DataPropertyName, are shown.
            dgvClyAcc.AutoGenerateColumns = false;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnTemplate, "Take the Groups & Accounts from the Masters (next year: from the current year) . . .", true, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            new ToolTip().SetToolTip(cbxNextYear, "To work for Ass.Year (" + ConstantsYears.YearAssNext + ") . . .");
            Text = " FA Accounts For  :  " + mClientInterface.ITax.CurrentClient.FullName;
            // Account type choices come from AccountTypes' descriptions and values.
            ListControlItem.AssignListToDgvcCombo(dgvcAcc_Type, UtilsApp.StringPairs(AccountTypes.AccTypeDesc, AccountTypes.AccTypeVal, false));
            ResumeLayout(false);
        }
        #endregion Constructor

        #region EventHandlers
        private void ShownFrmClyAcc(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm) Close();
            // Loading the rows is not an edit, so Save starts disabled.
            ControlsChanged = false;
        }

        private void RetrieveData()
        {
            try
            {
                // GetYearCN picks 1 for the current year or 2 for the next.
                FaClyAccInfo lInfo = mFaDataMngr.FaClyAccRetrieve(GetYearCN());
                mAccs = new List<Fa_Cly_Acc>(lInfo.MstClyAccMn);
                // The group choices come before the rows, so each stored group id finds its item;
                // "--" (-1) is the group of a new row until one is chosen.
                List<ListControlItem> lGroups = new List<ListControlItem>();
                lGroups.Add(new ListControlItem("--", -1L));
                foreach (Fa_Cly_Group lGrp in lInfo.MstClyGrp)
                {
                    lGroups.Add(new ListControlItem(lGrp.Grp_Name, lGrp.Fa_Grp_Id));
                }
                // The grid is unbound while its group combo items are replaced, then rebound to
                // the new list.
                dgvClyAcc.DataSource = null;
                ListControlItem.AssignListToDgvcCombo(dgvcFa_Grp_Id, lGroups);
                // A fresh list each load: the grid's pending new row belongs to the old one.
                bool lFirst = mblAccs == null;
                mblAccs = new BindingList<Fa_Cly_Acc>(mAccs);
                dgvClyAcc.DataSource = mblAccs;
                // Hooked after the first binding, so loading the rows is not an edit.
                if (lFirst) dgvClyAcc.CellValueChanged += ControlsChangedHandler;
                Utils_Gui.KeepDgvNewRow(dgvClyAcc, mblAccs);
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                // A failed reload after the form is shown leaves the form open; only the first
                // load closes it.
                mCloseThisForm = true;
            }
        }

        /// <summary>1 the current year, 2 the next.</summary>
        private int GetYearCN()
        {
            // Passed as the year to retrieve and save, and cast to eFaCyYr for the template.
            return cbxNextYear.Checked ? 2 : 1;
        }

        /// <summary>Switching years saves or drops the edits first, then reloads.</summary>
        private void ChkChngNextYear(object sender, EventArgs e)
        {
            // CheckedChanged runs after the tick has changed, so the year being left is the
            // opposite one: ticking (now 2) saves year 1, unticking saves year 2.
            if (ControlsChanged && MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                DoSave(GetYearCN() == 2 ? 1 : 2);
            // Reloads for the new year whatever the answer; edits not saved are lost here.
            RetrieveData();
            ControlsChanged = false;
        }

        /// <summary>The books as the server makes them: heading, groups and accounts, each when there are none yet.</summary>
        private void ClickBtnTemplate(object sender, EventArgs e)
        {
            try
            {
                Mst_Cly_Off lClient = mClientInterface.ITax.CurrentClient;
                // The last argument is true only when working on the next year.
                mFaDataMngr.FaClyAccTemplate(FaClyAccOptions.OptionsForFaAccTemplate(lClient.Cust_Id, lClient.FullName,
                    (eFaCyYr)GetYearCN(), GetYearCN() == 2));
                RetrieveData();
                ControlsChanged = false;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
            }
        }

        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            // The Save button is enabled exactly while there are unsaved edits.
            set { mControlsChanged = value; btnSave.Enabled = value; }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }

        /// <summary>An account taken out of the grid is deleted on save.</summary>
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The grid removes the row from mAccs through the binding; the flag makes the change
            // savable.
            ControlsChanged = true;
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave(GetYearCN());
        }

        /// <summary>
        /// The accounts with a name and a group become the books' accounts of the year (new ones get
        /// their codes); the server deletes those taken out of the grid.
        /// </summary>
        private bool DoSave(int pYearCN)
        {
            // With nothing changed it reports success, so closing or switching years goes ahead.
            if (!ControlsChanged) return true;
            try
            {
                FaClyAccInfo lInfo = new FaClyAccInfo(pYearCN);
                lInfo.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;
                // Rows with an empty name, or with group "--" (-1) or any id not above zero, are
                // not sent; e.g. a new row named but left on "--" is dropped.
                lInfo.MstClyAccMn = mAccs.FindAll(a => UtilsString.HasContent(a.Acc_Name) && a.Fa_Grp_Id > 0).ToArray();
                mFaDataMngr.FaClyAccSave(lInfo);
                MessageBox.Show("CLIENT  ACCOUNTS Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ControlsChanged = false;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                // On failure the flag stays set, and FrmClosing uses this false to cancel the
                // close.
                return false;
            }
            // Reloads after a successful save so the grid shows the accounts as stored.
            RetrieveData();
            return true;
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Yes keeps the form open if the save fails.
                if (lResult == DialogResult.Yes) e.Cancel = !DoSave(GetYearCN());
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
        /// CellValueChanged is not wired here; RetrieveData hooks it after the first binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblClyAcc = new Label();
            this.dgvClyAcc = new DataGridView();
            this.dgvcAcc_Name = new DataGridViewTextBoxColumn();
            this.dgvcFa_Grp_Id = new DataGridViewComboBoxColumn();
            this.dgvcAcc_Type = new DataGridViewComboBoxColumn();
            this.dgvcAcc_Order = new DataGridViewTextBoxColumn();
            this.dgvcProfit_Ratio = new DataGridViewTextBoxColumn();
            this.dgvcAcc_Pan = new DataGridViewTextBoxColumn();
            this.dgvcP_Fix_Cd = new DataGridViewTextBoxColumn();
            this.btnSave = new Button();
            this.btnTemplate = new Button();
            this.cbxNextYear = new CheckBox();
            ((ISupportInitialize)(this.dgvClyAcc)).BeginInit();
            this.SuspendLayout();
            // 
            // lblClyAcc
            // 
            this.lblClyAcc.BackColor = Color.Tan;
            this.lblClyAcc.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblClyAcc.Location = new Point(4, 13);
            this.lblClyAcc.Name = "lblClyAcc";
            this.lblClyAcc.Size = new Size(654, 15);
            this.lblClyAcc.Text = "Accounts";
            this.lblClyAcc.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvClyAcc
            // 
            this.dgvClyAcc.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClyAcc.Columns.AddRange(new DataGridViewColumn[] { this.dgvcAcc_Name, this.dgvcFa_Grp_Id, this.dgvcAcc_Type,
                this.dgvcAcc_Order, this.dgvcProfit_Ratio, this.dgvcAcc_Pan, this.dgvcP_Fix_Cd });
            this.dgvClyAcc.Location = new Point(4, 30);
            this.dgvClyAcc.Name = "dgvClyAcc";
            this.dgvClyAcc.Size = new Size(654, 390);
            this.dgvClyAcc.TabIndex = 0;
            this.dgvClyAcc.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvClyAcc.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvcAcc_Name.DataPropertyName = "Acc_Name";
            this.dgvcAcc_Name.HeaderText = "Account Name";
            this.dgvcAcc_Name.MaxInputLength = 100;
            this.dgvcAcc_Name.Name = "dgvcAcc_Name";
            this.dgvcAcc_Name.Width = 180;
            this.dgvcFa_Grp_Id.DataPropertyName = "Fa_Grp_Id";
            this.dgvcFa_Grp_Id.DropDownWidth = 250;
            this.dgvcFa_Grp_Id.HeaderText = "Group";
            this.dgvcFa_Grp_Id.Name = "dgvcFa_Grp_Id";
            this.dgvcFa_Grp_Id.Width = 120;
            this.dgvcAcc_Type.DataPropertyName = "Acc_Type";
            this.dgvcAcc_Type.DropDownWidth = 200;
            this.dgvcAcc_Type.HeaderText = "Account Type";
            this.dgvcAcc_Type.Name = "dgvcAcc_Type";
            this.dgvcAcc_Type.Width = 110;
            this.dgvcAcc_Order.DataPropertyName = "Acc_Order";
            this.dgvcAcc_Order.HeaderText = "Order";
            this.dgvcAcc_Order.Name = "dgvcAcc_Order";
            this.dgvcAcc_Order.Width = 45;
            this.dgvcProfit_Ratio.DataPropertyName = "Profit_Ratio";
            this.dgvcProfit_Ratio.HeaderText = "Profit %";
            this.dgvcProfit_Ratio.Name = "dgvcProfit_Ratio";
            this.dgvcProfit_Ratio.Width = 55;
            this.dgvcAcc_Pan.DataPropertyName = "Acc_Pan";
            this.dgvcAcc_Pan.HeaderText = "PAN";
            this.dgvcAcc_Pan.MaxInputLength = 10;
            this.dgvcAcc_Pan.Name = "dgvcAcc_Pan";
            this.dgvcAcc_Pan.Width = 80;
            this.dgvcP_Fix_Cd.DataPropertyName = "P_Fix_Cd";
            this.dgvcP_Fix_Cd.HeaderText = "I.Tax Code";
            this.dgvcP_Fix_Cd.MaxInputLength = 20;
            this.dgvcP_Fix_Cd.Name = "dgvcP_Fix_Cd";
            this.dgvcP_Fix_Cd.Width = 70;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(684, 395);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(70, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.ClickBtnSave);
            this.btnTemplate.Location = new Point(664, 30);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new Size(90, 26);
            this.btnTemplate.TabIndex = 2;
            this.btnTemplate.Text = "Template";
            this.btnTemplate.Click += new EventHandler(this.ClickBtnTemplate);
            this.cbxNextYear.Location = new Point(664, 70);
            this.cbxNextYear.Name = "cbxNextYear";
            this.cbxNextYear.Size = new Size(100, 17);
            this.cbxNextYear.TabIndex = 3;
            this.cbxNextYear.Text = "Next Year";
            this.cbxNextYear.CheckedChanged += new EventHandler(this.ChkChngNextYear);
            // 
            // FrmFaClyAcc
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(779, 434);
            this.Controls.AddRange(new Control[] { this.lblClyAcc, this.dgvClyAcc, this.btnSave, this.btnTemplate, this.cbxNextYear });
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFaClyAcc";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FA  Accounts";
            this.Shown += new EventHandler(this.ShownFrmClyAcc);
            this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
            ((ISupportInitialize)(this.dgvClyAcc)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Component_Designer_Generated_Code
    }
}
