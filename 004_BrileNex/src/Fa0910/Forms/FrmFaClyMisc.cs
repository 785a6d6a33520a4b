/*
 * Edits, for the current client and the current or next year, the heading and signature fields of
 * the final accounts through a FormBinding over one Fa_Cly_Misc, and the accounts' opening and
 * previous-year balances in a grid. The grid is bound once to mblAccs, a binding list over mAccs;
 * each load refills mAccs in place and resets the bindings, and rows can be neither added nor
 * removed. Heading edits reach ControlsChanged through the binding's Changed event and grid edits
 * through CellValueChanged; the flag drives Save and the prompts on switching years and closing.
 * Year End Update fills next year's balances from a FaHelper built on the current year's
 * transactions, and Delete removes the year's heading and vouchers.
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
using tattva2.forms;

namespace BrileNex.Fa0910.Forms
{
    /// <summary>
    /// The current client's books for the year (current, or next with the tick): the heading and
    /// signatures of the final accounts (Fa_Cly_Misc), and the accounts' opening balances and
    /// previous-year figures. Year End Update brings the next year's balances from the current
    /// year's closing balances.
    /// </summary>
    internal class FrmFaClyMisc : Form
    {
        #region Variables
        private GroupBox gbxMisc;
        private TextBox tbCo_Name;
        private TextBox tbCo_Dsgntn;
        private ComboBox cmbPL_Headg;
        private ComboBox cmbNote_Line_YN;
        private TextBox tbCA_Name;
        private TextBox tbCA_Dsgntn;
        private TextBox tbCA_MmbrShip_No;
        private TextBox tbSign_Person;
        private TextBox tbSign_Place;
        private TextBox tbSign_Date_Str;
        private DataGridView dgvOpngBal;
        private DataGridViewTextBoxColumn dgvcAcc_Name;
        private DataGridViewComboBoxColumn dgvcFa_Grp_Id;
        private DataGridViewTextBoxColumn dgvcOpng_Bal;
        private DataGridViewTextBoxColumn dgvcPrvs_Bal;
        private CheckBox cbxNextYear;
        private Button btnYearEnd;
        private Button btnDelete;
        private Button btnSave;
        private IContainer components = null;

        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiFa mFaDataMngr = null;
        /// <summary>
        /// Ties the heading controls to a Fa_Cly_Misc: Bind shows one, WriteValue copies the
        /// controls back, and Changed reports edits.
        /// </summary>
        private FormBinding<Fa_Cly_Misc> mFormMisc = null;
        /// <summary>
        /// The heading being edited; DoSave sends it as the year's only heading.
        /// </summary>
        private Fa_Cly_Misc mMisc = null;
        private List<Fa_Cly_Acc> mAccs = new List<Fa_Cly_Acc>();
        private BindingList<Fa_Cly_Acc> mblAccs = null;
        /// <summary>
        /// The year's groups keyed by group id, used to put the accounts in group order.
        /// </summary>
        private Dictionary<long, Fa_Cly_Group> mGroups = new Dictionary<long, Fa_Cly_Group>();
        #endregion Variables

        #region Constructor
        public FrmFaClyMisc(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mFaDataMngr = mClientInterface.Fa;
            mblAccs = new BindingList<Fa_Cly_Acc>(mAccs);
            // With AllowRemove off here and the grid's own add and delete switched off, the rows
            // are always those the server sent.
            mblAccs.AllowNew = false;
            mblAccs.AllowRemove = false;
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            SuspendLayout();
            mFormMisc = new FormBinding<Fa_Cly_Misc>(this);
            mFormMisc.SetDataAttributes();
            dgvOpngBal.AutoGenerateColumns = false;
            // Bound once here; later loads keep this same list object, so the grid never needs
            // rebinding.
            dgvOpngBal.DataSource = mblAccs;
            Text = " FA Books For  :  " + mClientInterface.ITax.CurrentClient.FullName;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnDelete, "Delete the Heading & all the Vouchers of the year . . .", true, ConstBttn.KlrDelete, "btnDelete", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnYearEnd, "Bring the Balances from the Closing Balances of the current year . . .", false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            new ToolTip().SetToolTip(cbxNextYear, "To work for Ass.Year (" + ConstantsYears.YearAssNext + ") . . .");
            gbxMisc.BackColor = ConstantsGui.KlrScrn_DE;
            ListControlItem.AssignListToListControl(cmbPL_Headg, UtilsApp.StringPairs(PL_Hdg.sPL_Hdg, PL_Hdg.iPL_Hdg, false));
            ListControlItem.AssignListToListControl(cmbNote_Line_YN, UtilsApp.YesNoList());
            ResumeLayout(false);
        }
        #endregion Constructor

        #region Data
        private void ShownFrmClyMisc(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm) Close();
        }

        /// <summary>1 the current year, 2 the next.</summary>
        private int GetYearCN()
        {
            return cbxNextYear.Checked ? 2 : 1;
        }

        /// <summary>The heading of the year (a new one named after the client when there is none) and the accounts.</summary>
        private void RetrieveData()
        {
            try
            {
                FaMiscInfo lMisc = mFaDataMngr.FaMiscRetrieve(GetYearCN());
                FaClyAccInfo lAccs = mFaDataMngr.FaClyAccRetrieve(GetYearCN());
                // Unhooked while the heading is bound so the loaded values do not count as edits;
                // hooked again once the grid is loaded.
                mFormMisc.Changed -= ControlsChangedHandler;
                if (lMisc.FaClyMisc.Length > 0)
                {
                    // Only the first heading of the year is used.
                    mMisc = lMisc.FaClyMisc[0];
                }
                else
                {
                    mMisc = new Fa_Cly_Misc();
                    // A year with no heading starts with a new one named after the client; it is
                    // stored only when saved.
                    mMisc.Co_Name = mClientInterface.ITax.CurrentClient.FullName;
                }
                mFormMisc.Bind(mMisc);
                mGroups = Fa_Cly_Group.Dictionary(lAccs.MstClyGrp);
                List<ListControlItem> lGroups = new List<ListControlItem>();
                foreach (Fa_Cly_Group lGrp in lAccs.MstClyGrp)
                {
                    lGroups.Add(new ListControlItem(lGrp.Grp_Name, lGrp.Fa_Grp_Id));
                }
                // The combo maps each account's Fa_Grp_Id to its group name for display; the
                // column is read-only.
                ListControlItem.AssignListToDgvcCombo(dgvcFa_Grp_Id, lGroups);
                FaClyAccColl lSorted = new FaClyAccColl(lAccs.MstClyAccMn);
                lSorted.SortByGroups(mGroups);
                mAccs.Clear();
                mAccs.AddRange(lSorted);
                // mAccs is refilled in place rather than replaced, so the grid's binding list
                // still wraps it and only needs a reset.
                mblAccs.ResetBindings();
                mFormMisc.Changed += ControlsChangedHandler;
                // Cleared after the reset, so any change events the reload raises still leave Save
                // disabled.
                ControlsChanged = false;
                // Year End Update fills next year from the current one, so it is enabled only for
                // year 2 with accounts loaded.
                btnYearEnd.Enabled = GetYearCN() == 2 && mAccs.Count > 0;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                mCloseThisForm = true;
            }
        }

        /// <summary>
        /// Next year's accounts take, by name, the current year's closing balances: as the previous
        /// year's figure, and as the opening balance when they stand in the balance sheet (a capital
        /// account without its share of the year's profit, which the balance sheet adds).
        /// </summary>
        private void ClickBtnYearEnd(object sender, EventArgs e)
        {
            try
            {
                // The current year (1) is rebuilt from its transactions to get its closing
                // balances, groups and profit.
                FaHelper lCurr = new FaHelper(mClientInterface.ITax.CurrentClient, 1, mFaDataMngr.FaTranRetrieve(1));
                FaClyAccColl lCurrAccs = new FaClyAccColl(lCurr.DicAccounts.Values);
                foreach (Fa_Cly_Acc lAcc in mAccs)
                {
                    Fa_Cly_Acc lOld = lCurrAccs[lAcc.Acc_Name, false];
                    // An account with no match by name in the current year keeps its figures.
                    if (lOld == null) continue;
                    lAcc.Prvs_Bal = lOld.ClosingBalance;
                    int lCateg = lCurr.DicGroups[lOld.Fa_Grp_Id].Grp_Catgory;
                    if (lCateg == GroupTypes.BL || lCateg == GroupTypes.BA)
                    {
                        lAcc.Opng_Bal = lOld.ClosingBalance;
                        // The capital account's share of the year's profit is rounded to 2
                        // decimals and taken off: ClosingBalance 10,000, CurrYrProfit 4,000 and
                        // Profit_Ratio 25 give a share of 1,000 and an opening balance of 9,000.
                        if (lOld.Acc_Type == AccountTypes.CAP) lAcc.Opng_Bal -= FormatHelper.Rounding(lCurr.CurrYrProfit * lOld.Profit_Ratio / 100, 2);
                    }
                }
                mblAccs.ResetBindings();
                // Only the rows change; nothing is stored until Save.
                ControlsChanged = true;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
            }
        }
        #endregion Data

        #region EventHandlers
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set { mControlsChanged = value; btnSave.Enabled = value; }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }

        /// <summary>Switching years saves or drops the edits first, then reloads.</summary>
        private void ChkChngNextYear(object sender, EventArgs e)
        {
            if (ControlsChanged && MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                DoSave(GetYearCN() == 2 ? 1 : 2);
            // RetrieveData clears ControlsChanged, so edits the user chose not to save are dropped
            // here.
            RetrieveData();
        }

        private void EnterDate(object sender, EventArgs e)
        {
            // The signing-date field's Enter, Leave and Validating events all go to UtilsDate.
            UtilsDate.EnterDate(sender, e);
        }

        private void LeaveDate(object sender, EventArgs e)
        {
            UtilsDate.LeaveDate(sender, e);
        }

        private void VldtngDate(object sender, CancelEventArgs e)
        {
            UtilsDate.ValidatingDate(sender, e);
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave(GetYearCN());
        }

        /// <summary>Saves the heading, then the accounts with their balances.</summary>
        private bool DoSave(int pYearCN)
        {
            // Commits a cell still being edited, so its value is in mAccs before the accounts are
            // sent.
            dgvOpngBal.EndEdit();
            try
            {
                long lCustId = mClientInterface.ITax.CurrentClient.Cust_Id;
                // Copies the heading controls into mMisc before it is sent.
                mFormMisc.WriteValue(mMisc);
                FaMiscInfo lMisc = new FaMiscInfo(pYearCN);
                lMisc.CustId = lCustId;
                lMisc.FaClyMisc = new Fa_Cly_Misc[] { mMisc };
                mFaDataMngr.FaMiscSave(lMisc);
                // The heading call comes first; the accounts call follows only when there are
                // accounts, and if it throws, the heading call has already returned.
                if (mAccs.Count > 0)
                {
                    FaClyAccInfo lAccs = new FaClyAccInfo(pYearCN);
                    lAccs.CustId = lCustId;
                    lAccs.MstClyAccMn = mAccs.ToArray();
                    mFaDataMngr.FaClyAccSave(lAccs);
                }
                MessageBox.Show("FA  HEADING  &  OPENING  BALANCES Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ControlsChanged = false;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                return false;
            }
            return true;
        }

        private void ClickBtnDelete(object sender, EventArgs e)
        {
            // The default answer is No, the second button.
            if (MessageBox.Show("The Heading and ALL the Vouchers of the year will be Deleted.\n\nContinue ?", Messages.Gen_HdgWarning,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            try
            {
                FaMiscInfo lMisc = new FaMiscInfo(GetYearCN());
                lMisc.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;
                mFaDataMngr.FaMiscDelete(lMisc);
                // The reload then shows whatever the server holds for the year.
                ControlsChanged = false;
                RetrieveData();
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
            }
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // A failed save cancels the close, so the edits stay on screen.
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
        /// <summary>A caption to the left of its field, in the heading box.</summary>
        private void AddField(string pCaption, Control pField, int pX, int pY, int pWidth)
        {
            // The label sits 3 pixels lower to line up with the field's text; the field starts 117
            // pixels to the right, just past the 115-wide label.
            Label lLabel = new Label();
            lLabel.Location = new Point(pX, pY + 3);
            lLabel.Size = new Size(115, 15);
            lLabel.Text = pCaption;
            pField.Location = new Point(pX + 117, pY);
            pField.Size = new Size(pWidth, 21);
            // Taken before the two controls are added, so the tab order follows the order of
            // AddField calls: the first field gets 0, the second 2, then 4 and so on.
            pField.TabIndex = gbxMisc.Controls.Count;
            gbxMisc.Controls.Add(lLabel);
            gbxMisc.Controls.Add(pField);
        }

        /// <summary>
        /// The balances grid lets users neither add nor delete rows, and only the signing-date
        /// field gets the date handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxMisc = new GroupBox();
            this.tbCo_Name = new TextBox();
            this.tbCo_Dsgntn = new TextBox();
            this.cmbPL_Headg = new ComboBox();
            this.cmbNote_Line_YN = new ComboBox();
            this.tbCA_Name = new TextBox();
            this.tbCA_Dsgntn = new TextBox();
            this.tbCA_MmbrShip_No = new TextBox();
            this.tbSign_Person = new TextBox();
            this.tbSign_Place = new TextBox();
            this.tbSign_Date_Str = new TextBox();
            this.dgvOpngBal = new DataGridView();
            this.dgvcAcc_Name = new DataGridViewTextBoxColumn();
            this.dgvcFa_Grp_Id = new DataGridViewComboBoxColumn();
            this.dgvcOpng_Bal = new DataGridViewTextBoxColumn();
            this.dgvcPrvs_Bal = new DataGridViewTextBoxColumn();
            this.cbxNextYear = new CheckBox();
            this.btnYearEnd = new Button();
            this.btnDelete = new Button();
            this.btnSave = new Button();
            ((ISupportInitialize)(this.dgvOpngBal)).BeginInit();
            this.gbxMisc.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxMisc
            // 
            this.gbxMisc.Location = new Point(12, 6);
            this.gbxMisc.Name = "gbxMisc";
            this.gbxMisc.Size = new Size(755, 150);
            this.gbxMisc.TabIndex = 0;
            this.gbxMisc.TabStop = false;
            this.gbxMisc.Text = "Heading  &&  Signatures  of  the  Accounts";
            this.tbCo_Name.Name = "tbCo_Name";
            this.tbCo_Dsgntn.Name = "tbCo_Dsgntn";
            this.cmbPL_Headg.Name = "cmbPL_Headg";
            this.cmbPL_Headg.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNote_Line_YN.Name = "cmbNote_Line_YN";
            this.cmbNote_Line_YN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tbCA_Name.Name = "tbCA_Name";
            this.tbCA_Dsgntn.Name = "tbCA_Dsgntn";
            this.tbCA_MmbrShip_No.Name = "tbCA_MmbrShip_No";
            this.tbSign_Person.Name = "tbSign_Person";
            this.tbSign_Place.Name = "tbSign_Place";
            this.tbSign_Date_Str.Name = "tbSign_Date_Str";
            this.tbSign_Date_Str.Enter += new EventHandler(this.EnterDate);
            this.tbSign_Date_Str.Leave += new EventHandler(this.LeaveDate);
            this.tbSign_Date_Str.Validating += new CancelEventHandler(this.VldtngDate);
            AddField("Name in Accounts", this.tbCo_Name, 8, 18, 250);
            AddField("Designation", this.tbCo_Dsgntn, 380, 18, 250);
            AddField("P && L Heading", this.cmbPL_Headg, 8, 44, 250);
            AddField("Notes Line", this.cmbNote_Line_YN, 380, 44, 80);
            AddField("C.A. (Firm)", this.tbCA_Name, 8, 70, 250);
            AddField("C.A. Designation", this.tbCA_Dsgntn, 380, 70, 250);
            AddField("Membership #", this.tbCA_MmbrShip_No, 8, 96, 120);
            AddField("Signed by", this.tbSign_Person, 380, 96, 250);
            AddField("Place", this.tbSign_Place, 8, 122, 180);
            AddField("Date", this.tbSign_Date_Str, 380, 122, 100);
            // 
            // dgvOpngBal
            // 
            this.dgvOpngBal.AllowUserToAddRows = false;
            this.dgvOpngBal.AllowUserToDeleteRows = false;
            this.dgvOpngBal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOpngBal.Columns.AddRange(new DataGridViewColumn[] { this.dgvcAcc_Name, this.dgvcFa_Grp_Id, this.dgvcOpng_Bal, this.dgvcPrvs_Bal });
            this.dgvOpngBal.Location = new Point(12, 162);
            this.dgvOpngBal.Name = "dgvOpngBal";
            this.dgvOpngBal.Size = new Size(640, 262);
            this.dgvOpngBal.TabIndex = 1;
            this.dgvOpngBal.CellValueChanged += new DataGridViewCellEventHandler(this.ControlsChangedHandler);
            this.dgvOpngBal.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvcAcc_Name.DataPropertyName = "Acc_Name";
            this.dgvcAcc_Name.HeaderText = "Account";
            this.dgvcAcc_Name.Name = "dgvcAcc_Name";
            this.dgvcAcc_Name.ReadOnly = true;
            this.dgvcAcc_Name.Width = 200;
            this.dgvcFa_Grp_Id.DataPropertyName = "Fa_Grp_Id";
            this.dgvcFa_Grp_Id.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgvcFa_Grp_Id.HeaderText = "Group";
            this.dgvcFa_Grp_Id.Name = "dgvcFa_Grp_Id";
            this.dgvcFa_Grp_Id.ReadOnly = true;
            this.dgvcFa_Grp_Id.Width = 160;
            this.dgvcOpng_Bal.DataPropertyName = "Opng_Bal";
            this.dgvcOpng_Bal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvcOpng_Bal.DefaultCellStyle.Format = "N2";
            this.dgvcOpng_Bal.HeaderText = "Opening Bal. (Dr +, Cr -)";
            this.dgvcOpng_Bal.Name = "dgvcOpng_Bal";
            this.dgvcOpng_Bal.Width = 120;
            this.dgvcPrvs_Bal.DataPropertyName = "Prvs_Bal";
            this.dgvcPrvs_Bal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvcPrvs_Bal.DefaultCellStyle.Format = "N2";
            this.dgvcPrvs_Bal.HeaderText = "Previous Year";
            this.dgvcPrvs_Bal.Name = "dgvcPrvs_Bal";
            this.dgvcPrvs_Bal.Width = 100;
            // 
            // cbxNextYear, buttons
            // 
            this.cbxNextYear.Location = new Point(664, 166);
            this.cbxNextYear.Name = "cbxNextYear";
            this.cbxNextYear.Size = new Size(100, 17);
            this.cbxNextYear.TabIndex = 2;
            this.cbxNextYear.Text = "Next Year";
            this.cbxNextYear.CheckedChanged += new EventHandler(this.ChkChngNextYear);
            this.btnYearEnd.Location = new Point(664, 192);
            this.btnYearEnd.Name = "btnYearEnd";
            this.btnYearEnd.Size = new Size(103, 40);
            this.btnYearEnd.TabIndex = 3;
            this.btnYearEnd.Text = "Year End Update";
            this.btnYearEnd.Click += new EventHandler(this.ClickBtnYearEnd);
            this.btnDelete.Location = new Point(664, 360);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(103, 26);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.ClickBtnDelete);
            this.btnSave.Location = new Point(664, 398);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(103, 26);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.ClickBtnSave);
            // 
            // FrmFaClyMisc
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(779, 434);
            this.Controls.AddRange(new Control[] { this.gbxMisc, this.dgvOpngBal, this.cbxNextYear, this.btnYearEnd, this.btnDelete, this.btnSave });
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFaClyMisc";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.ShownFrmClyMisc);
            this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
            ((ISupportInitialize)(this.dgvOpngBal)).EndInit();
            this.gbxMisc.ResumeLayout(false);
            this.gbxMisc.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Component_Designer_Generated_Code
    }
}
