/*
 * Shows the bills of one chosen company in a grid and edits one bill below it. When the form is
 * shown, RetrieveData loads all bills, the companies and the standard items. FilterBills then
 * copies the chosen company's bills into the list behind the grid, and NewBill binds a blank bill
 * through BindBill. Edits to the bound controls or to the item grid set ControlsChanged, which
 * enables Save and makes BindBill and closing ask before unsaved work is dropped. Save checks the
 * entries, writes them into the current bill, totals its lines with SetTotals, stores the bill and
 * reloads everything. Delete works on the picked bill and Print on the ticked rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using tattva2.forms;

namespace BrileNex.Billg0910.Forms
{
    /// <summary>
    /// Bill entry screen: a grid of the bills of the chosen company above an editor for one bill,
    /// either a new bill or one picked by double-clicking a row. The bill's lines are the standard
    /// billing items (master), each with its amount; ticked bills are printed.
    /// </summary>
    internal class FrmBillg : Form
    {
        #region Variables
        private Label lblCo_Ctr;
        private ComboBox cmbCo_Ctr;
        private DataGridView dgvBylMains;
        private DataGridViewCheckBoxColumn dgvcPrintItem;
        private DataGridViewTextBoxColumn dgvcSrl_BillNo;
        private DataGridViewTextBoxColumn dgvcBl_Fin_Yr_Str;
        private DataGridViewTextBoxColumn dgvcBl_Dt_Str;
        private DataGridViewTextBoxColumn dgvcCust_Cd;
        private DataGridViewTextBoxColumn dgvcCust_Nm;
        private DataGridViewTextBoxColumn dgvcTot_Net;
        private GroupBox gbxBill;
        private TextBox tbBl_Fin_Yr;
        private TextBox tbBl_Srl;
        private TextBox tbBl_No;
        private Button btnMaxBillNo;
        private TextBox tbBl_Dt_Str;
        private TextBox tbCust_Cd;
        private TextBox tbSTx_Pc;
        private TextBox tbEduCs_Pc;
        private TextBox tbEduCs_Pc2;
        private TextBox tbNetAmt;
        private DataGridView dgvBylOthr;
        private DataGridViewTextBoxColumn dgvcBl_Desc;
        private DataGridViewTextBoxColumn dgvcCateg;
        private DataGridViewComboBoxColumn dgvcBl_STx_Yn;
        private DataGridViewTextBoxColumn dgvcBl_Amt;
        private Button btnNew;
        private Button btnSave;
        private Button btnDelete;
        private Button btnPrint;
        private IContainer components = null;

        /// <summary>
        /// Set when loading fails or a master list is empty; ShownFrmBillg closes the form after
        /// RetrieveData returns.
        /// </summary>
        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        /// <summary>
        /// Decides several things for the current bill: whether its key fields are editable,
        /// whether Delete acts, whether the duplicate-number check runs and whether Save stamps the
        /// chosen company.
        /// </summary>
        private bool mIsNewBill = true;
        private iClientInterface mClientInterface = null;
        private iGuiBylg mBylDataMngr = null;
        private iBylgReportManager mBylRepoMngr = null;
        /// <summary>
        /// Created once on first load and reused. It is indexed by file code to find a client,
        /// which both validation and saving rely on.
        /// </summary>
        private FrmFileNoList mFrmFileNoList = null;
        private Mst_Byl_Partic[] mParticulars = new Mst_Byl_Partic[0];
        /// <summary>
        /// Every loaded bill of every company; mBills holds only the chosen company's, and it is
        /// the list wrapped by mblBills for the grid.
        /// </summary>
        private List<Bill_Mn> mAllBills = new List<Bill_Mn>();
        private List<Bill_Mn> mBills = new List<Bill_Mn>();
        private BindingList<Bill_Mn> mblBills = null;
        /// <summary>
        /// The lines of the bill on screen, one per standard item. Amounts are typed straight into
        /// these objects through mblItems.
        /// </summary>
        private List<Bill_Othr> mItems = new List<Bill_Othr>();
        private BindingList<Bill_Othr> mblItems = null;
        private FormBinding<Bill_Mn> mFormBill = null;
        private Bill_Mn mCurrentBill = null;
        #endregion Variables

        #region Constructor
        public FrmBillg(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mBylDataMngr = mClientInterface.Bylg;
            mBylRepoMngr = mClientInterface.BylgRepManager;
            mblBills = new BindingList<Bill_Mn>(mBills);
            mblItems = new BindingList<Bill_Othr>(mItems);
            // The item grid offers no add or delete, so the set of lines always stays the one
            // built from the standard items.
            mblItems.AllowNew = false;
            mblItems.AllowRemove = false;
            // InitializeComponent must run first because CustomInitialize binds and styles the
            // controls it creates.
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            SuspendLayout();
            // FormBinding ties the bill's properties to this form's controls; its Changed event is
            // what marks edits.
            mFormBill = new FormBinding<Bill_Mn>(this);
            mFormBill.SetDataAttributes();
            dgvBylMains.AutoGenerateColumns = false;
            dgvBylMains.DataSource = mblBills;
            dgvBylOthr.AutoGenerateColumns = false;
            dgvBylOthr.DataSource = mblItems;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnNew, Messages.Gui_ToolTip_BtnNew, true, ConstBttn.KlrClear, "btnClear", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnDelete, Messages.Gui_ToolTip_BtnDel, true, ConstBttn.KlrDelete, "btnDelete", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnPrint, "Print all the Selected Bills . . .", true, ConstBttn.KlrPrint, "btnPrint", Cursors.Hand);
            gbxBill.BackColor = ConstantsGui.KlrScrn_DE;
            // The blank choice (0) is the state of a line whose master item has none.
            ListControlItem.AssignListToDgvcCombo(dgvcBl_STx_Yn, UtilsApp.YesNoList(true));
            ResumeLayout(false);
        }
        #endregion Constructor

        #region Data
        private void ShownFrmBillg(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm) Close();
        }

        /// <summary>
        /// Loads the bills of all companies with the companies and the standard items. The form
        /// closes when there is no company or no item to bill.
        /// </summary>
        private void RetrieveData()
        {
            try
            {
                if (mFrmFileNoList == null) mFrmFileNoList = new FrmFileNoList(mClientInterface, false);
                // Detached while the company list may be (re)bound, so filling the combo does not
                // run FilterBills and NewBill early; it is reattached at the end of a successful
                // load.
                cmbCo_Ctr.SelectedIndexChanged -= SicCmbCo_Ctr;
                BillInfo lInfo = mBylDataMngr.BillRetrieve(new BillInfo());
                mParticulars = mBylDataMngr.MstBylParticRetrieve(new MstBParticInfo()).MstParticMn;
                // Either empty master stops the form. The message names the company master when
                // there are no companies, otherwise the item master.
                if (lInfo.MasterBillCo.Length == 0 || mParticulars.Length == 0)
                {
                    MessageBox.Show("Create at least One " + (lInfo.MasterBillCo.Length == 0 ? "COMPANY in Master - Companies" : "ITEM in Master - Bill Items") +
                        "  &  come Back . . .", "Empty Billing Master !!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    mCloseThisForm = true;
                    return;
                }
                mAllBills.Clear();
                mAllBills.AddRange(lInfo.BylMn);
                // Fills each loaded bill's client details from the file list, so the grid's File #
                // and name columns have values.
                Mst_Cly_Off.AssignCustDetails(mFrmFileNoList.DicClients, lInfo.BylMn);
                // The combo is bound only on the first load, so a reload after Save or Delete
                // keeps the company the user had chosen.
                if (cmbCo_Ctr.DataSource == null)
                {
                    cmbCo_Ctr.DataSource = lInfo.MasterBillCo;
                    cmbCo_Ctr.DisplayMember = "Co_Name";
                    cmbCo_Ctr.ValueMember = "Co_Ctr";
                }
                FilterBills();
                // Cleared before NewBill so that BindBill does not ask about unsaved changes after
                // a save, delete or first load.
                ControlsChanged = false;
                NewBill();
                cmbCo_Ctr.SelectedIndexChanged += SicCmbCo_Ctr;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                mCloseThisForm = true;
            }
        }

        private long GetSelectedCoCtr()
        {
            // SelectedValue holds Co_Ctr because ValueMember is Co_Ctr; with nothing selected the
            // key is -1.
            return cmbCo_Ctr.SelectedIndex == -1 ? -1L : (long)cmbCo_Ctr.SelectedValue;
        }

        /// <summary>The grid shows the bills of the chosen company.</summary>
        private void FilterBills()
        {
            mBills.Clear();
            mBills.AddRange(mAllBills.FindAll(b => b.Co_Ctr == GetSelectedCoCtr()));
            // mBills was changed underneath the BindingList, so the grid is told to rebuild its
            // rows; this also clears the grid's print ticks.
            mblBills.ResetBindings();
        }

        /// <summary>
        /// Binds the bill and its lines (one per standard item). With unsaved edits the user is
        /// asked first; on "No" the bill on screen stays.
        /// </summary>
        private void BindBill(Bill_Mn pBill, bool pIsNew)
        {
            if (ControlsChanged && MessageBox.Show(Messages.Gen_DataNotSaved, Messages.Gen_HdgWarningUnSaved,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // Detached while values are loaded into the controls, so that programmatic setting is
            // not taken as a user edit.
            mFormBill.Changed -= ControlsChangedHandler;
            mCurrentBill = pBill;
            mIsNewBill = pIsNew;
            mItems.Clear();
            // The stored lines of the bill are laid over the full list of standard items to make
            // the grid rows.
            mItems.AddRange(Bill_Othr.ConstructGridDisplayData(pBill.OtherItems, mParticulars));
            mblItems.ResetBindings();
            mFormBill.Bind(mCurrentBill);
            // A stored bill keeps its number: changing the key would make another bill.
            tbBl_Fin_Yr.ReadOnly = tbBl_Srl.ReadOnly = tbBl_No.ReadOnly = !pIsNew;
            btnMaxBillNo.Enabled = pIsNew;
            // Refreshes the net amount for the newly bound bill.
            ShowNetAmount();
            mFormBill.Changed += ControlsChangedHandler;
            ControlsChanged = false;
            tbCust_Cd.Focus();
        }

        /// <summary>
        /// A new bill of the chosen company takes the year, series and rates of its last bill; the
        /// company's first bill is of the financial year the registers open with (ConstantsYears.SYr).
        /// </summary>
        private void NewBill()
        {
            Bill_Mn lNew = new Bill_Mn();
            lNew.Co_Ctr = GetSelectedCoCtr();
            lNew.Bl_Fin_Yr = ConstantsYears.SYr;
            // The last bill in the list, in the order the data manager returned them, is the
            // template; with no bills only the starting year is set.
            if (mBills.Count > 0)
            {
                Bill_Mn lLast = mBills[mBills.Count - 1];
                lNew.Bl_Fin_Yr = lLast.Bl_Fin_Yr;
                lNew.Bl_Srl = lLast.Bl_Srl;
                lNew.STx_Pc = lLast.STx_Pc;
                lNew.EduCs_Pc = lLast.EduCs_Pc;
                lNew.EduCs_Pc2 = lLast.EduCs_Pc2;
            }
            // The date is always blank, so every new bill needs one entered before it can pass
            // validation.
            lNew.Bl_Dt_Str = string.Empty;
            BindBill(lNew, true);
        }

        /// <summary>
        /// Totals of the bill from its lines: the fees (Tot_Bl), the part liable to service tax
        /// (Tot_STx), and the service tax as the base of both cesses.
        /// </summary>
        private static void SetTotals(Bill_Mn pBill, List<Bill_Othr> pItems)
        {
            double lTotal = 0, lTaxable = 0;
            foreach (Bill_Othr lItem in pItems)
            {
                // Lines with zero or a negative amount are skipped, so they neither add to nor
                // reduce a total.
                if (lItem.Bl_Amt <= 0) continue;
                lTotal += lItem.Bl_Amt;
                // Only lines whose Srvc.Tax choice is 2 count as taxable. For example, lines of
                // 1000 with choice 2 and 500 with another choice give Tot_Bl 1500 and Tot_STx
                // 1000.
                if (lItem.Bl_STx_Yn == 2) lTaxable += lItem.Bl_Amt;
            }
            pBill.Tot_Bl = lTotal;
            pBill.Tot_STx = lTaxable;
            // Both cess bases take the bill's ServiceTax value, which is worked out by Bill_Mn
            // itself.
            pBill.Tot_EduCs = pBill.Tot_EduCs2 = pBill.ServiceTax;
        }

        /// <summary>The bill's net amount as entered so far (a copy of the entries is totalled).</summary>
        private void ShowNetAmount()
        {
            // Totalling a fresh copy leaves the bound bill unchanged until Save writes into it.
            Bill_Mn lCopy = new Bill_Mn();
            mFormBill.WriteValue(lCopy);
            SetTotals(lCopy, mItems);
            tbNetAmt.Text = FormatHelper.Num2Pic(lCopy.Tot_Net, 2);
        }
        #endregion Data

        #region EventHandlers
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            // Save is enabled exactly while there are unsaved edits.
            set { mControlsChanged = value; btnSave.Enabled = value; }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }

        private void CllVlChngdDgvBylOthr(object sender, DataGridViewCellEventArgs e)
        {
            // A change in any item cell counts as an edit and retotals the net amount straight
            // away.
            ControlsChanged = true;
            ShowNetAmount();
        }

        /// <summary>
        /// Runs after a rate field is validated, so a changed percentage shows up in the net
        /// amount.
        /// </summary>
        private void VldtdRate(object sender, EventArgs e)
        {
            ShowNetAmount();
        }

        private void SicCmbCo_Ctr(object sender, EventArgs e)
        {
            // Changing company refilters the grid and starts a new bill for it; BindBill still
            // asks first if there are unsaved edits.
            FilterBills();
            NewBill();
        }

        private void DblClckDgvBylMains(object sender, EventArgs e)
        {
            // The check guards against a double-click that lands on no bound row, such as the
            // header area.
            if (dgvBylMains.CurrentRow != null && dgvBylMains.CurrentRow.DataBoundItem != null)
                BindBill((Bill_Mn)dgvBylMains.CurrentRow.DataBoundItem, false);
        }

        private void ClickBtnNew(object sender, EventArgs e)
        {
            NewBill();
        }

        private void EnterDate(object sender, EventArgs e)
        {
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

        /// <summary>
        /// A file number typed that is not a client's opens the file picker (as does a double-click
        /// on the field); an empty field is left for the save to refuse.
        /// </summary>
        private void VldtgCustCd(object sender, CancelEventArgs e)
        {
            // The picker opens only when something was typed; PickClient then writes back the
            // chosen file code, or blanks the field if none was chosen.
            if (tbCust_Cd.Text.Length > 0) PickClient();
        }

        private void DblClickCustCd(object sender, EventArgs e)
        {
            PickClient();
        }

        private void PickClient()
        {
            // The typed text is passed to the picker. The field then takes the selected client's
            // code, or becomes empty if nothing is selected.
            mFrmFileNoList.ShowDialog(tbCust_Cd.Text);
            tbCust_Cd.Text = mFrmFileNoList.SelectedClient != null ? mFrmFileNoList.SelectedClient.Cust_Cd : string.Empty;
        }

        /// <summary>The next number is the last of the company, year and series plus one.</summary>
        private void ClickBtnMaxBillNo(object sender, EventArgs e)
        {
            try
            {
                // The year, series and company from the screen form the key. For example, if
                // BillMaxNo returns 41, the field shows 42.
                int lYear = FormatHelper.GiveInt(tbBl_Fin_Yr.Text);
                tbBl_No.Text = (mBylDataMngr.BillMaxNo(new MaxBillNoOpts(GetSelectedCoCtr(), lYear, tbBl_Srl.Text.Trim().ToUpper())) + 1).ToString();
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
            }
        }

        /// <summary>
        /// Checks, in order: file, year (2000 on), series, number (0 = next; a new bill's not in use), date inside the financial year,
        /// and an amount on some line. The first failure is shown and its field selected.
        /// </summary>
        private bool IsDataEntryValid()
        {
            string lMsg = null;
            Control lField = null;
            int lYear = FormatHelper.GiveInt(tbBl_Fin_Yr.Text);
            DateTime lDate = UtilsDate.StringToDate(tbBl_Dt_Str.Text);
            // The file list's indexer returns null for a code that is not a client's, and that
            // includes an empty field.
            if (mFrmFileNoList[tbCust_Cd.Text] == null) { lMsg = "File # Not Selected ??"; lField = tbCust_Cd; }
            else if (lYear < 2000) { lMsg = "BILL Year should be >= 2000 !!"; lField = tbBl_Fin_Yr; }
            else if (!UtilsString.HasContent(tbBl_Srl.Text.Trim())) { lMsg = "Bill must have a Series (e.g. A) !!"; lField = tbBl_Srl; }
            else if (FormatHelper.GiveInt(tbBl_No.Text) < 0) { lMsg = "Bill must have a Valid Number !!"; lField = tbBl_No; }
            else if (mIsNewBill && mAllBills.Exists(b => b.Co_Ctr == GetSelectedCoCtr() && b.Bl_Fin_Yr == lYear
                     && b.Bl_Srl == tbBl_Srl.Text.Trim().ToUpper() && b.Bl_No == FormatHelper.GiveInt(tbBl_No.Text)))
            {
                lMsg = "This Bill # is already used !!  (leave it 0 for the next one)";
                lField = tbBl_No;
            }
            else if (lDate < new DateTime(lYear, 4, 1) || lDate > new DateTime(lYear + 1, 3, 31))
            {
                lMsg = "Bill Date should be between  (01/04/" + lYear + "  &  31/03/" + (lYear + 1) + ")";
                lField = tbBl_Dt_Str;
            }
            else if (!mItems.Exists(i => i.Bl_Amt > 0)) { lMsg = "Zero Bill !!  Enter the Amount of an Item ??"; lField = dgvBylOthr; }
            if (lMsg != null)
            {
                MessageBox.Show(lMsg, "Please Correct . . .", MessageBoxButtons.OK, MessageBoxIcon.Question);
                // Selecting the failing field puts the user straight back at the entry to fix.
                lField.Select();
            }
            return lMsg == null;
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        private bool DoSave()
        {
            // Commits the item cell still being edited, so its amount counts in both validation
            // and the totals.
            dgvBylOthr.EndEdit();
            if (!IsDataEntryValid()) return false;
            try
            {
                mFormBill.WriteValue(mCurrentBill);
                // Only a new bill takes the chosen company; a stored bill keeps the company it was
                // saved under.
                if (mIsNewBill) mCurrentBill.Co_Ctr = GetSelectedCoCtr();
                mCurrentBill.Bl_Srl = mCurrentBill.Bl_Srl.Trim().ToUpper();
                // Validation has already proved that this file code names a client, so the lookup
                // returns one.
                mCurrentBill.Cust_Id = mFrmFileNoList[tbCust_Cd.Text].Cust_Id;
                // Only lines with an amount are stored. Empty standard items come back on the next
                // load through ConstructGridDisplayData.
                mCurrentBill.OtherItems = mItems.FindAll(i => i.Bl_Amt > 0).ToArray();
                SetTotals(mCurrentBill, mItems);
                BillInfo lInfo = new BillInfo();
                lInfo.BylMn = new Bill_Mn[] { mCurrentBill };
                lInfo = mBylDataMngr.BillSave(lInfo);
                // The number is read from the bill the data manager returns, so the message shows
                // the number as it was stored.
                MessageBox.Show("BILL  # " + lInfo.BylMn[0].Srl_BillNo + "  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ControlsChanged = false;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                return false;
            }
            // Reloading happens outside the try, only after a successful save. It refreshes the
            // grid and starts a new bill without a prompt because ControlsChanged is already
            // false.
            RetrieveData();
            // FrmClosing uses this result to cancel the close when saving fails.
            return true;
        }

        private void ClickBtnDelete(object sender, EventArgs e)
        {
            // A new bill has never been stored, so there is nothing to delete.
            if (mIsNewBill) return;
            if (MessageBox.Show("BILL  # " + mCurrentBill.Srl_BillNo + "  and its Adjustments will be Deleted.\n\nContinue ?", Messages.Gen_HdgWarning,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            try
            {
                BillInfo lInfo = new BillInfo();
                lInfo.BylMn = new Bill_Mn[] { mCurrentBill };
                mBylDataMngr.BillDelete(lInfo);
                ControlsChanged = false;
                RetrieveData();
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
            }
        }

        private void ClickBtnPrint(object sender, EventArgs e)
        {
            // Commits a tick still being edited, so the row the user last clicked is included.
            dgvBylMains.EndEdit();
            List<Bill_Mn> lPrint = new List<Bill_Mn>();
            foreach (DataGridViewRow lRow in dgvBylMains.Rows)
            {
                // The print column has no DataPropertyName, so ticks live only in the grid cells;
                // a cell never ticked holds null rather than false, which the type test allows
                // for.
                object lTick = lRow.Cells[dgvcPrintItem.Name].Value;
                if (lTick is bool && (bool)lTick) lPrint.Add((Bill_Mn)lRow.DataBoundItem);
            }
            if (lPrint.Count > 0)
                mBylRepoMngr.Bill(true, lPrint.ToArray());
            else
                MessageBox.Show("No BILLS Selected For Printing !!!", BylMessages.Gui_HdgInValidSelection, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Grid data errors, such as text typed into Amount, go to the shared handler instead
            // of the grid's default dialog.
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Choosing Yes saves first, and the form stays open if the save fails.
                if (lResult == DialogResult.Yes) e.Cancel = !DoSave();
                else Dispose(true);
            }
        }
        #endregion EventHandlers

        protected override void Dispose(bool disposing)
        {
            // Frees the components container when disposing; the controls themselves belong to the
            // form's Controls collection.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component_Designer_Generated_Code
        /// <summary>A caption above its field, in the bill box.</summary>
        private void AddField(string pCaption, Control pField, int pX, int pWidth)
        {
            // The caption sits at y 16 and its field at y 33, both the same width.
            Label lLabel = new Label();
            lLabel.Location = new Point(pX, 16);
            lLabel.Size = new Size(pWidth, 15);
            lLabel.Text = pCaption;
            pField.Location = new Point(pX, 33);
            pField.Size = new Size(pWidth, 21);
            // The tab index is the number of controls already in the box. Each call adds two, so
            // the fields get 0, 2, 4 and so on, and tab order follows the order of the calls.
            pField.TabIndex = gbxBill.Controls.Count;
            gbxBill.Controls.Add(lLabel);
            gbxBill.Controls.Add(pField);
        }

        private static DataGridViewTextBoxColumn Column(string pProperty, string pHeader, int pWidth, bool pReadOnly)
        {
            DataGridViewTextBoxColumn lColumn = new DataGridViewTextBoxColumn();
            lColumn.DataPropertyName = pProperty;
            lColumn.HeaderText = pHeader;
            // The column name is "dgvc" plus the property, for example "dgvcBl_Amt"; ClickBtnPrint
            // finds the print column by its Name in the same way.
            lColumn.Name = "dgvc" + pProperty;
            lColumn.Width = pWidth;
            lColumn.ReadOnly = pReadOnly;
            return lColumn;
        }

        private void InitializeComponent()
        {
            this.lblCo_Ctr = new Label();
            this.cmbCo_Ctr = new ComboBox();
            this.dgvBylMains = new DataGridView();
            this.dgvcPrintItem = new DataGridViewCheckBoxColumn();
            this.dgvcSrl_BillNo = Column("Srl_BillNo", "Bill #", 70, true);
            this.dgvcBl_Fin_Yr_Str = Column("Bl_Fin_Yr_Str", "F-Year", 70, true);
            this.dgvcBl_Dt_Str = Column("Bl_Dt_Str", "Bill Date", 85, true);
            this.dgvcCust_Cd = Column("Cust_Cd", "File #", 60, true);
            this.dgvcCust_Nm = Column("Cust_Nm", "Client's Name", 280, true);
            this.dgvcTot_Net = Column("Tot_Net", "Bill Amount", 100, true);
            this.gbxBill = new GroupBox();
            this.tbBl_Fin_Yr = new TextBox();
            this.tbBl_Srl = new TextBox();
            this.tbBl_No = new TextBox();
            this.btnMaxBillNo = new Button();
            this.tbBl_Dt_Str = new TextBox();
            this.tbCust_Cd = new TextBox();
            this.tbSTx_Pc = new TextBox();
            this.tbEduCs_Pc = new TextBox();
            this.tbEduCs_Pc2 = new TextBox();
            this.tbNetAmt = new TextBox();
            this.dgvBylOthr = new DataGridView();
            this.dgvcBl_Desc = Column("Bl_Desc", "I t e m s", 440, false);
            this.dgvcCateg = Column("Categ", "Category", 80, true);
            this.dgvcBl_STx_Yn = new DataGridViewComboBoxColumn();
            this.dgvcBl_Amt = Column("Bl_Amt", "Amount", 100, false);
            this.btnNew = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.btnPrint = new Button();
            ((ISupportInitialize)(this.dgvBylMains)).BeginInit();
            ((ISupportInitialize)(this.dgvBylOthr)).BeginInit();
            this.gbxBill.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCo_Ctr, cmbCo_Ctr
            // 
            this.lblCo_Ctr.Location = new Point(12, 12);
            this.lblCo_Ctr.Name = "lblCo_Ctr";
            this.lblCo_Ctr.Size = new Size(80, 15);
            this.lblCo_Ctr.Text = "Company";
            this.cmbCo_Ctr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCo_Ctr.Location = new Point(95, 9);
            this.cmbCo_Ctr.Name = "cmbCo_Ctr";
            this.cmbCo_Ctr.Size = new Size(400, 21);
            this.cmbCo_Ctr.TabIndex = 0;
            // 
            // dgvBylMains
            // 
            this.dgvBylMains.AllowUserToAddRows = false;
            this.dgvBylMains.AllowUserToDeleteRows = false;
            this.dgvBylMains.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvcPrintItem.HeaderText = "Print";
            this.dgvcPrintItem.Name = "dgvcPrintItem";
            this.dgvcPrintItem.Width = 40;
            this.dgvBylMains.Columns.AddRange(new DataGridViewColumn[] { this.dgvcPrintItem, this.dgvcSrl_BillNo, this.dgvcBl_Fin_Yr_Str,
                this.dgvcBl_Dt_Str, this.dgvcCust_Cd, this.dgvcCust_Nm, this.dgvcTot_Net });
            this.dgvBylMains.Location = new Point(12, 36);
            this.dgvBylMains.Name = "dgvBylMains";
            this.dgvBylMains.Size = new Size(780, 170);
            this.dgvBylMains.TabIndex = 30;
            this.dgvBylMains.DoubleClick += new EventHandler(this.DblClckDgvBylMains);
            // 
            // gbxBill
            // 
            this.gbxBill.Location = new Point(12, 210);
            this.gbxBill.Name = "gbxBill";
            this.gbxBill.Size = new Size(780, 62);
            this.gbxBill.TabIndex = 1;
            this.gbxBill.TabStop = false;
            this.gbxBill.Text = "Bill";
            this.tbBl_Fin_Yr.Name = "tbBl_Fin_Yr";
            this.tbBl_Srl.Name = "tbBl_Srl";
            this.tbBl_Srl.MaxLength = 1;
            this.tbBl_Srl.CharacterCasing = CharacterCasing.Upper;
            this.tbBl_No.Name = "tbBl_No";
            this.btnMaxBillNo.Name = "btnMaxBillNo";
            this.btnMaxBillNo.Text = "+";
            this.btnMaxBillNo.Click += new EventHandler(this.ClickBtnMaxBillNo);
            this.tbBl_Dt_Str.Name = "tbBl_Dt_Str";
            this.tbBl_Dt_Str.Enter += new EventHandler(this.EnterDate);
            this.tbBl_Dt_Str.Leave += new EventHandler(this.LeaveDate);
            this.tbBl_Dt_Str.Validating += new CancelEventHandler(this.VldtngDate);
            this.tbCust_Cd.Name = "tbCust_Cd";
            this.tbCust_Cd.Validating += new CancelEventHandler(this.VldtgCustCd);
            this.tbCust_Cd.DoubleClick += new EventHandler(this.DblClickCustCd);
            this.tbSTx_Pc.Name = "tbSTx_Pc";
            this.tbSTx_Pc.Validated += new EventHandler(this.VldtdRate);
            this.tbEduCs_Pc.Name = "tbEduCs_Pc";
            this.tbEduCs_Pc.Validated += new EventHandler(this.VldtdRate);
            this.tbEduCs_Pc2.Name = "tbEduCs_Pc2";
            this.tbEduCs_Pc2.Validated += new EventHandler(this.VldtdRate);
            this.tbNetAmt.Name = "tbNetAmt";
            this.tbNetAmt.ReadOnly = true;
            this.tbNetAmt.TextAlign = HorizontalAlignment.Right;
            AddField("F-Year", this.tbBl_Fin_Yr, 8, 50);
            AddField("Series", this.tbBl_Srl, 64, 50);
            AddField("Bill #", this.tbBl_No, 120, 60);
            AddField("", this.btnMaxBillNo, 182, 22);
            AddField("Bill Date", this.tbBl_Dt_Str, 210, 90);
            AddField("File #", this.tbCust_Cd, 306, 80);
            AddField("S.Tax %", this.tbSTx_Pc, 392, 70);
            AddField("Ed.Cess %", this.tbEduCs_Pc, 468, 70);
            AddField("S&H Cess %", this.tbEduCs_Pc2, 544, 80);
            AddField("Net Bill Amount", this.tbNetAmt, 630, 140);
            // 
            // dgvBylOthr
            // 
            this.dgvBylOthr.AllowUserToAddRows = false;
            this.dgvBylOthr.AllowUserToDeleteRows = false;
            this.dgvBylOthr.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvcBl_STx_Yn.DataPropertyName = "Bl_STx_Yn";
            this.dgvcBl_STx_Yn.HeaderText = "Srvc.Tax";
            this.dgvcBl_STx_Yn.Name = "dgvcBl_STx_Yn";
            this.dgvcBl_STx_Yn.Width = 70;
            this.dgvcBl_Amt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvBylOthr.Columns.AddRange(new DataGridViewColumn[] { this.dgvcBl_Desc, this.dgvcCateg, this.dgvcBl_STx_Yn, this.dgvcBl_Amt });
            this.dgvBylOthr.Location = new Point(12, 278);
            this.dgvBylOthr.Name = "dgvBylOthr";
            this.dgvBylOthr.Size = new Size(780, 200);
            this.dgvBylOthr.TabIndex = 2;
            this.dgvBylOthr.CellValueChanged += new DataGridViewCellEventHandler(this.CllVlChngdDgvBylOthr);
            this.dgvBylOthr.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // buttons
            // 
            this.btnNew.Location = new Point(474, 486);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(75, 26);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "New";
            this.btnNew.Click += new EventHandler(this.ClickBtnNew);
            this.btnSave.Location = new Point(555, 486);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 26);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.ClickBtnSave);
            this.btnDelete.Location = new Point(636, 486);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 26);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.ClickBtnDelete);
            this.btnPrint.Location = new Point(717, 486);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(75, 26);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new EventHandler(this.ClickBtnPrint);
            // 
            // FrmBillg
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(804, 522);
            this.Controls.AddRange(new Control[] { this.lblCo_Ctr, this.cmbCo_Ctr, this.dgvBylMains, this.gbxBill, this.dgvBylOthr,
                this.btnNew, this.btnSave, this.btnDelete, this.btnPrint });
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBillg";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Professional  Bills";
            this.Shown += new EventHandler(this.ShownFrmBillg);
            this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
            ((ISupportInitialize)(this.dgvBylMains)).EndInit();
            ((ISupportInitialize)(this.dgvBylOthr)).EndInit();
            this.gbxBill.ResumeLayout(false);
            this.gbxBill.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Component_Designer_Generated_Code
    }
}
