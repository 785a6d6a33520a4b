/*
 * Shows the receipts of one company and financial year in a grid and edits one receipt at a time
 * in the boxes below it. The user can save that receipt through the billing data manager and print
 * the receipts ticked in the grid. The Shown event calls RetrieveData, which loads and filters the
 * receipts, fills in customer and group details and then binds a new blank receipt. Every change
 * of receipt goes through CurrentRcpt, which rebinds FormBinding and resets the unsaved-changes
 * flag. That flag is set again by the binding's Changed event, and when it is set Save is enabled.
 * DoSave validates the boxes, writes them back into the receipt, saves it and reloads the form.
 * Changing the company or year combo also reloads the form; RetrieveData unhooks those handlers
 * while it rebuilds the lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrileNex.Billg0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Forms;
using BrileNex.Apps0910.Forms;
using BrileNex.License0910.Data;
using BrileNex.Apps0910.Relations;
using tattva2.forms;
using System.Linq;
using tattva2;
using BrileNex.ITax0910.Data;
using BrileNex.Billg0910.Reports;

namespace BrileNex.Billg0910.Forms 
{
    /// <summary>
    /// Keeps one Rcpt_Mn under edit in mCurrentRcpt, separate from the grid's list. That object is
    /// either a new receipt or a grid row picked by double-click.
    /// </summary>
    internal class FrmReceipt : Form 
	{
        private System.Windows.Forms.Label lblChq_No;
        private System.Windows.Forms.Label lblCo_Ctr;
        private System.Windows.Forms.TextBox tbChq_No;
        private System.Windows.Forms.GroupBox gbxRcptInfo;
        private System.Windows.Forms.ComboBox cmbBnk_Cd;
        private System.Windows.Forms.TextBox tbRcpt_No;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblRcpt_No;
        private System.Windows.Forms.Label lblBnk_Cd;
        private System.Windows.Forms.Label lblRcpt_Amt;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.TextBox tbRcpt_Dt_Str;
        private System.Windows.Forms.TextBox tbCust_Cd;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox cbxPayModeChq;
        private System.Windows.Forms.TextBox tbRFin_Yr;
        private System.Windows.Forms.ComboBox cmbCo_Ctr;
        private System.Windows.Forms.TextBox tbBnk_Nm;
        private System.Windows.Forms.TextBox tbRcpt_Amt;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Label lblRFinYear;
        private System.Windows.Forms.Label lblRFin_Yr;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ComboBox cmbRFin_Yr;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TextBox tbRemarks;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label lblBnk_Nm;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Label lblCust_Cd;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Label lblRcpt_Dt_Str;
        private System.Windows.Forms.DataGridView dgvRcptMains;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvcPrintItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCo_Ctr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcRFin_Yr_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcRcpt_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcRcpt_Dt_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcRcpt_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCust_Cd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCust_Nm;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcGroup_Cd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcGroup_Nm;
        private System.Windows.Forms.TextBox tbChq_Dt_Str;
        private System.Windows.Forms.Label lblChq_Dt_Str;
        private System.Windows.Forms.Button btnMaxRcptlNo;

        /// <summary>
        /// Set only when RetrieveData fails. ShownFrmAnxRcpt then closes the form.
        /// </summary>
        private bool mCloseThisForm = false;
        /// <summary>
        /// Set by ControlsChangedHandler whenever a bound box changes. It is cleared on each bind,
        /// load and successful save. It is checked before switching receipts and before closing.
        /// </summary>
        private bool mControlsChanged = false;
		private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        private iGuiBylg mBylDataMngr = null;
        private iBylgReportManager mBylRepoMngr = null;
        /// <summary>
        /// Created in RetrieveData on first use and then reused. It supplies the File # picker
        /// dialog, the client and group dictionaries, and lookups of an office by code or by id.
        /// </summary>
        private FrmFileNoList mFrmFileNoList = null;
        private Rcpt_Mn mCurrentRcpt = null;
        private List<Rcpt_Mn> mRcptAllMains = new List<Rcpt_Mn>();
        /// <summary>
        /// Backing list of mblRcptMains, which the grid binds to. RetrieveData refills this list in
        /// place and then calls ResetBindings so the grid redraws.
        /// </summary>
        private List<Rcpt_Mn> mFilteredRcptMains = new List<Rcpt_Mn>();
        private BindingList<Rcpt_Mn> mblRcptMains = null;
        private FormBinding<Rcpt_Mn> mFormRcpt = null;
        /// <summary>
        /// Starts with one default entry added in the constructor. RetrieveData then adds the year
        /// of each retrieved receipt through FinYears.Add.
        /// </summary>
        private List<FinYears> mFinYears = new List<FinYears>();
        private BindingList<FinYears> mblFinYears = null;
        private System.ComponentModel.IContainer components = null;
		
		public FrmReceipt(iClientInterface pClientInterface) 
		{
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            mBylDataMngr = mClientInterface.Bylg;
            mBylRepoMngr = mClientInterface.BylgRepManager;
            // The BindingList wraps the same list object, so edits to mFilteredRcptMains reach the
            // grid once ResetBindings is called.
            mblRcptMains = new BindingList<Rcpt_Mn>(mFilteredRcptMains);
            mFinYears.Add(new FinYears());
            mblFinYears = new BindingList<FinYears>(mFinYears);
			// InitializeComponent must run first, because CustomInitialize sets properties on the
			// controls it creates.
			this.InitializeComponent();
			this.CustomInitialize();
		}

        /// <summary>
        /// The setter does nothing when it is given the receipt that is already current. If there
        /// are unsaved changes, the user is asked first; answering No keeps the old receipt bound
        /// and untouched.
        /// </summary>
        private Rcpt_Mn CurrentRcpt
        {
            get { return mCurrentRcpt; }
            set 
            {
                // Defaults to true, so without unsaved changes the switch goes ahead with no
                // prompt.
                bool lChanged = true;
                if (!object.ReferenceEquals(mCurrentRcpt, value))
                {
                    if (ControlsChanged)
                    {
                        DialogResult lRes = MessageBox.Show(Messages.Gen_DataNotSaved, Messages.Gen_HdgWarningUnSaved,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        lChanged = lRes == DialogResult.Yes;
                    }
                    if (lChanged)
                    {
                        // Changed is unhooked during Bind so that the binding's own writes into
                        // the boxes do not count as user edits. It is hooked again once the flag
                        // has been cleared.
                        mFormRcpt.Changed -= new EventHandler(ControlsChangedHandler);
                        mCurrentRcpt = value;
                        mFormRcpt.Bind(mCurrentRcpt);
                        // Rebuilds the bank list for the year now in tbRFin_Yr before the
                        // receipt's bank code is selected.
                        SetupBankAccounts();
                        cmbBnk_Cd.SelectedValue = CurrentRcpt.Bnk_Cd;
                        // A bank code that is not in the list leaves the selection at -1. In that
                        // case the "--" item, whose value is -1, is selected instead.
                        if (cmbBnk_Cd.SelectedIndex == -1) 
						{
                            cmbBnk_Cd.SelectedValue = -1L;
                        }
                        mControlsChanged = false;
                        mFormRcpt.Changed += new EventHandler(ControlsChangedHandler);
                        this.tbRFin_Yr.Focus();
                    }
                }
            }
        }

		private void CustomInitialize() 
		{
			this.SuspendLayout();
            // Must exist before the first CurrentRcpt assignment, which happens in NewReceipt
            // during RetrieveData.
            mFormRcpt = new FormBinding<Rcpt_Mn>(this);
            // With auto-generation off, the grid shows only the designer columns, each filled
            // through its DataPropertyName.
            this.dgvRcptMains.AutoGenerateColumns = false;
            this.dgvRcptMains.DataSource = mblRcptMains;

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(this.btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnNew, Messages.Gui_ToolTip_BtnNew, false, ConstBttn.KlrClear, "btnClear", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnPrint, "Print all the Selected Receipts . . .", false, ConstBttn.KlrPrint, "btnPrint", Cursors.Hand);

            // GetSelectedFinYear casts SelectedValue to int, so the Year property must be an int.
            cmbRFin_Yr.DisplayMember = "YearStr";
            cmbRFin_Yr.ValueMember = "Year";
            this.cmbRFin_Yr.DataSource = mblFinYears;
            // The bank label and combo are hidden in the designer and shown only when this module
            // is licensed.
            if (mClientInterface.AccessMgmt.Info.License.IsModuleLicensed(LicenseModule.P5_Bylg_BankAcs)) 
			{
                this.lblBnk_Cd.Visible = true;
                this.cmbBnk_Cd.Visible = true;
            }
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Reloads everything for the selected company and year, then starts a blank receipt. Any
		/// failure is shown to the user and marks the form for closing.
		/// </summary>
		private void RetrieveData()
		{
			try 
			{
                if (mFrmFileNoList == null)
                {
                    mFrmFileNoList = new FrmFileNoList(mClientInterface, false);
                }
                // Filling the year list and setting the company DataSource can raise
                // SelectedIndexChanged. That event calls RetrieveData again, so both handlers are
                // detached until the end.
                cmbRFin_Yr.SelectedIndexChanged -= new EventHandler(SicCmbFin_Yr);
                cmbCo_Ctr.SelectedIndexChanged -= new EventHandler(cmbCoCtr_Sic);
                mFilteredRcptMains.Clear();
                RcptInfo lInfo = new RcptInfo();
                lInfo.CoCtr = this.GetSelectedCoCtr();
                lInfo.RcptYr = this.GetSelectedFinYear();
                // The server answer replaces lInfo, so lInfo.RcptMn and lInfo.MasterBillCo below
                // come from the retrieval.
                lInfo = mBylDataMngr.RcptRetrieve(lInfo);
                int lFinYear = this.GetSelectedFinYear();
                foreach (Rcpt_Mn lRcptMn in lInfo.RcptMn)
                {
                    FinYears.Add(mblFinYears, mFinYears, lRcptMn.RFin_Yr);
                    // A selected year of 0 keeps every receipt. For example, with 2010 selected
                    // only receipts whose RFin_Yr is 2010 are listed, but the years of all
                    // receipts still go into the year list.
                    if (lFinYear == 0 || lRcptMn.RFin_Yr.Equals(lFinYear))
                    {
                        mFilteredRcptMains.Add(lRcptMn);
                    }
                }
                mblRcptMains.ResetBindings();
                // The company combo is filled only on the first load. With exactly one company,
                // the label, combo and grid column are hidden.
                if (cmbCo_Ctr.DataSource == null)
                {
                    cmbCo_Ctr.DataSource = lInfo.MasterBillCo;
                    cmbCo_Ctr.DisplayMember = "Co_Name";
                    cmbCo_Ctr.ValueMember = "Co_Ctr";
                    if (lInfo.MasterBillCo.Length == 1)
                    {
                        lblCo_Ctr.Visible = false;
                        cmbCo_Ctr.Visible = false;
                        dgvcCo_Ctr.Visible = false;
                    }
                }
                // Resets the bank combo to a single "--" entry with value -1. NewReceipt below
                // rebinds and rebuilds it for the year.
                string[] lArr1 = new String[]{"--"};
                int[] lArr2 = new int[]{-1};
                ListControlItem.AssignListToListControl(cmbBnk_Cd, UtilsApp.StringPairs(lArr1, lArr2, false));
                Dictionary<long, Mst_Cly_Off> lDicClients = mFrmFileNoList.DicClients;
                // The arrays hold the same Rcpt_Mn objects as the list, so the customer and group
                // details are set on the rows the grid shows.
                Mst_Cly_Off.AssignCustDetails(lDicClients, mFilteredRcptMains.ToArray());
                Mst_Cly_Group.AssignCustDetails(mFrmFileNoList.DicGroups, lDicClients, mFilteredRcptMains.ToArray());
                // NewReceipt clears the changed flag before binding, so this reload never asks
                // about unsaved edits.
                this.NewReceipt();
                this.ControlsChanged = false;
                // Save stays disabled until a bound box changes.
                this.btnSave.Enabled = false;
                cmbRFin_Yr.SelectedIndexChanged += new EventHandler(SicCmbFin_Yr);
                cmbCo_Ctr.SelectedIndexChanged += new EventHandler(cmbCoCtr_Sic);
            }
			catch(Exception _exc)
			{
                // The combo handlers stay detached on this path; the form is closed by
                // ShownFrmAnxRcpt.
                mClientInterface.DisplayException(_exc);
                mCloseThisForm = true;
			}
		}

        /// <summary>
        /// Loading happens after the form is shown, so errors appear over a visible window. If
        /// loading failed, the form closes.
        /// </summary>
        private void ShownFrmAnxRcpt(object sender, EventArgs e)
		{
            this.RetrieveData();
            if (mCloseThisForm) this.Close();
            this.mControlsChanged = false;
        }
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set { mControlsChanged = value; }
        }

        /// <summary>
        /// Hooked to mFormRcpt.Changed only while a receipt is bound, as done in the CurrentRcpt
        /// setter.
        /// </summary>
        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
		{
			mControlsChanged = true;
            this.btnSave.Enabled = true;
        }

        private void EnterDate(object sender, EventArgs e)
        {
            BrileNex.Apps0910.Library.UtilsDate.EnterDate(sender, e);
        }
        private void LeaveDate(object sender, EventArgs e)
        {
            BrileNex.Apps0910.Library.UtilsDate.LeaveDate(sender, e);
        }
        /// <summary>
        /// After the shared date check passes, the receipt date must fall within the financial year
        /// typed in tbRFin_Yr. That year runs from 1 April of that year to 31 March of the next.
        /// With 2010, 01/04/2010 to 31/03/2011 is accepted, while 15/04/2011 shows a message and
        /// cancels, keeping focus in the box.
        /// </summary>
        private void VldtngDate(object sender, CancelEventArgs e)
        {
            BrileNex.Apps0910.Library.UtilsDate.ValidatingDate(sender, e);
            if (!e.Cancel)
            {
                string lRes = ((TextBox)sender).Text;
                // The "dd/mm/yyyy" placeholder means no date was entered, and an empty year gives no
                // range, so the range check is skipped here. IsDataEntryValid rejects both at save time.
                if (!lRes.Equals("dd/mm/yyyy") && UtilsString.HasContent(tbRFin_Yr.Text))
                {
                    int lYear = int.Parse(tbRFin_Yr.Text);
                    System.DateTime lStDt = new System.DateTime(lYear, 4, 1);
                    System.DateTime lEnDt = new System.DateTime((lYear + 1), 3, 31);
                    System.DateTime lCurDt = System.DateTime.Parse(lRes);
                    if (lCurDt < lStDt || lCurDt > lEnDt)
                    {
                        MessageBox.Show("Receipt Date should be between  (" + lStDt.ToString("dd/MM/yyyy") +
                            "  &  " + lEnDt.ToString("dd/MM/yyyy") + ")", "Invalid Date . . . ", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        e.Cancel = true;
                    }
                }
            }
        }
		/// <summary>
		/// The cheque date gets only the shared date-format check, with no financial-year range.
		/// </summary>
		private void VldtngDateNtry(object sender, CancelEventArgs e)
        {
            BrileNex.Apps0910.Library.UtilsDate.ValidatingDate(sender, e);
        }
        /// <summary>
        /// Cancels, and so keeps focus in the box, when the text is not accepted by
        /// CommonLib.ValidatingNumeric.
        /// </summary>
        private void VldtngNumeric(object sender, CancelEventArgs e)
        {
            e.Cancel = !BrileNex.Apps0910.Library.CommonLib.ValidatingNumeric(((Control)sender).Text);
        }
        /// <summary>
        /// An empty year passes here; IsDataEntryValid rejects it at save. A non-numeric year or
        /// one below 2000 cancels. A valid year rebuilds the bank list: 2009 passes code 2 and
        /// ConstantsYears.PYr passes code 1, while any other year gives only the placeholder. 2009
        /// is tested first, so it wins if both match.
        /// </summary>
        private void VldtngFinYear(object sender, CancelEventArgs e)
        {
            if (FormatHelper.hasContent(this.tbRFin_Yr.Text))
            {
                e.Cancel = !BrileNex.Apps0910.Library.CommonLib.ValidatingNumeric(this.tbRFin_Yr.Text);
                if (!e.Cancel)
                {
                    int lYear = int.Parse(tbRFin_Yr.Text);
                    if (lYear < 2000)
                    {
                        e.Cancel = true;
                        MessageBox.Show("RECEIPT Year should be >= 2000 !!", "Invalid Receipt Financial Year . . .", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        this.tbRFin_Yr.Select();
                    }
                    else
                    {
                        if (lYear == 2009)
                        {
                            SetupBankAccounts(2);
                        }
                        else if (lYear == Apps0910.Library.ConstantsYears.PYr)
                        {
                            SetupBankAccounts(1);
                        }
                        else
                        {
                            SetupBlankBankAccounts();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaves the bank combo with only the "--" entry, whose value is -1.
        /// </summary>
        private void SetupBlankBankAccounts()
        {
            List<ListControlItem> pBankAccs = new List<ListControlItem>();
            pBankAccs.Add(new ListControlItem("--", -1L));
            ListControlItem.AssignListToListControl(cmbBnk_Cd, pBankAccs);
        }

        /// <summary>
        /// Uses the same year mapping as VldtngFinYear but reads tbRFin_Yr directly. Any parse
        /// failure, for example an empty box, falls back to the placeholder-only list.
        /// </summary>
        private void SetupBankAccounts()
        {
            int lYear;
            try
            {
                lYear = int.Parse(tbRFin_Yr.Text);
                if (lYear == 2009)
                {
                    this.SetupBankAccounts(2);
                }
                else if (lYear == Apps0910.Library.ConstantsYears.PYr)
                {
                    this.SetupBankAccounts(1);
                }
                else
                {
                    this.SetupBlankBankAccounts();
                }
            }
            catch
            {
                this.SetupBlankBankAccounts();
            }
        }

        /// <summary>
        /// Loads bank accounts for the given year code and the selected company. Any error is
        /// logged and discards every partly read row. The finally block always puts "--" (value -1)
        /// at index 0, which ChkChngdCbxCheque relies on, and then selects the current receipt's
        /// bank code.
        /// </summary>
        private void SetupBankAccounts(int pYearCN)
        {
            List<ListControlItem> pBankAccs = new List<ListControlItem>();
            ListControlItem pItem = new ListControlItem("--", -1L);
            try
            {
                DataTable pDtAccCodes = mBylDataMngr.BankAccounts(pYearCN, GetSelectedCoCtr());
                foreach (DataRow pDr in pDtAccCodes.Rows)
                {
                    // Acc_Name must be a string and Acc_Code a long. Any other column type throws,
                    // which leaves only the placeholder.
                    ListControlItem pLCItem = new ListControlItem((string)pDr["Acc_Name"], (long)pDr["Acc_Code"]);
                    pBankAccs.Add(pLCItem);
                }
            }
            catch(Exception _exc)
            {
                Utils_Gui.WARNLOGGER.Debug("exc in bank accs", _exc);
                pBankAccs.Clear();
            }
            finally
            {
                pBankAccs.Insert(0, pItem);
                ListControlItem.AssignListToListControl(this.cmbBnk_Cd, pBankAccs);
                cmbBnk_Cd.SelectedValue = CurrentRcpt.Bnk_Cd;
            }
        }

        private void VldtgCustCd(object sender, CancelEventArgs e)
        {
            // Opens the File # picker every time the box is validated, seeded with the typed text.
            // No selection clears the box, which the first save check then rejects.
            mFrmFileNoList.ShowDialog(this.tbCust_Cd.Text);
            if (mFrmFileNoList.SelectedClient != null) 
			{
                this.tbCust_Cd.Text = mFrmFileNoList.SelectedClient.Cust_Cd;
            }
            else 
			{
                this.tbCust_Cd.Text = string.Empty;
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure. That check shows its
        /// message and puts focus on its box. The order is: File #, year, receipt number of at
        /// least 1, date not the placeholder, date within the financial year, amount above zero.
        /// </summary>
        private bool IsDataEntryValid()
        {
            bool lValid = true;
            if (this.tbCust_Cd.Text.Length == 0)
            {
                MessageBox.Show("File # Not Selected ??", "Please Select a File . . .", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lValid = false;
                this.tbCust_Cd.Select();
            }

            if (lValid && this.tbRFin_Yr.Text.Equals(string.Empty))
            {
                MessageBox.Show("Receipt must have a Valid Year !!", "Invalid F-Year . . .", MessageBoxButtons.OK, MessageBoxIcon.Question);
                lValid = false;
                this.tbRFin_Yr.Select();
            }

            if (lValid)
            {
                try
                {
                    // A non-integer receipt number or one below 1 fails. So the 0 set by
                    // NewReceipt must be replaced, for example by the Next Receipt # button.
                    if (int.Parse(tbRcpt_No.Text) < 1) 
					{ 
						lValid = false; 
					}
                }
                catch { lValid = false; }

                if (!lValid)
                {
                    MessageBox.Show("Receipt must have a Valid Number !!", "Invalid RECEIPT # . . .", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    this.tbRcpt_No.Select();
                }
            }

			if (lValid && tbRcpt_Dt_Str.Text.Equals("dd/mm/yyyy")) 
			{
				lValid = false;
				MessageBox.Show("Receipt must have a Valid Date !!", "Invalid / Empty Date . . .", 
					MessageBoxButtons.OK, MessageBoxIcon.Question);			
				tbRcpt_Dt_Str.Select();
			}
			
            // Repeats the range check from VldtngDate, because the date box may never have been
            // validated, for example when it was never focused.
            if (lValid && UtilsString.HasContent(this.tbRFin_Yr.Text)) 
			{
                int lYear = int.Parse(tbRFin_Yr.Text);
                System.DateTime lStDt = new System.DateTime(lYear , 4, 1);
                System.DateTime lEnDt = new System.DateTime((lYear + 1), 3, 31);
                System.DateTime lCurDt = System.DateTime.Parse(tbRcpt_Dt_Str.Text);
                if (lCurDt < lStDt || lCurDt > lEnDt)
                {
                    MessageBox.Show("Receipt Date should be between  (" + lStDt.ToString("dd/MM/yyyy") +
                        "  &  " + lEnDt.ToString("dd/MM/yyyy") + ")", "Invalid Date . . . ", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    lValid = false;
                    tbRcpt_Dt_Str.Select();
                }
            }
            // An empty amount, or one that converts to zero or less, fails.
            if (lValid && (tbRcpt_Amt.Text.Equals(string.Empty) || Convert.ToDouble(tbRcpt_Amt.Text) <= 0))
            {
                lValid = false;
                MessageBox.Show("Zero Receipt !!  Invalid Receipt Amount ??", "Please Correct . . .", MessageBoxButtons.OK, MessageBoxIcon.Question);
                this.tbRcpt_Amt.Select();
            }
            return lValid;
        }

        /// <summary>
        /// The cheque fields can be edited only while the box is ticked. Unticking clears the bank
        /// name and cheque number and selects the "--" entry at index 0.
        /// </summary>
        private void ChkChngdCbxCheque(object sender, EventArgs e)
        {
            this.tbBnk_Nm.ReadOnly = !this.cbxPayModeChq.Checked;
            this.tbChq_No.ReadOnly = !this.cbxPayModeChq.Checked;
            this.tbChq_Dt_Str.ReadOnly = !this.cbxPayModeChq.Checked;
            this.cmbBnk_Cd.Enabled = this.cbxPayModeChq.Checked;
            if (!cbxPayModeChq.Checked)
            {
                tbBnk_Nm.Clear();
                tbChq_No.Clear();
                cmbBnk_Cd.SelectedIndex = 0;
            }
        }
        private void ClickBtnSave(object sender, EventArgs e)
        {
            this.DoSave();
        }

        /// <summary>
        /// Returns true only when validation and the server save both succeed. FrmClosing uses the
        /// result to cancel the close. A successful save reloads the form, which replaces the bound
        /// receipt with a new blank one.
        /// </summary>
        private bool DoSave()
        {
            bool lValid = this.IsDataEntryValid();
            if (lValid)
            {
                try
                {
                    // If the lookup yields no office, the exception from the next line is caught
                    // below, and the save reports failure.
                    Mst_Cly_Off lNewOffice = mFrmFileNoList[tbCust_Cd.Text];
                    this.CurrentRcpt.Cust_Id = lNewOffice.Cust_Id;
                    // Pay_Mode is taken from the checkbox rather than from a bound box.
                    this.CurrentRcpt.Pay_Mode = (int)(cbxPayModeChq.Checked ? Rcpt_Mn.RcptPayModes.ByChq : Rcpt_Mn.RcptPayModes.ByCash);
                    mFormRcpt.WriteValue(CurrentRcpt);
                    RcptInfo lInfo = new RcptInfo();
                    lInfo.RcptMn = new[] { CurrentRcpt };
                    mBylDataMngr.RcptSave(lInfo);
                    // The confirmation reads "Saved" only while the Save button's text is exactly
                    // "Save"; any other text gives "Updated".
                    string pWhatsDone = this.btnSave.Text.Equals("Save") ? "Saved . . ." : "Updated . . .";
                    MessageBox.Show("RECEIPT Module " + pWhatsDone, Messages.Gen_HdgModuleSaved,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.ControlsChanged = false;
                }
                catch (Exception _exc)
                {
                    lValid = false;
                    mClientInterface.DisplayException(_exc);
                }
                if(lValid)
                {
                    this.RetrieveData();
                }
            }
            return lValid;
        }

        private void ClickBtnNew(object sender, EventArgs e)
        {
            this.NewReceipt();
        }

        /// <summary>
        /// Binds a blank receipt for the selected company and year. The company combo must already
        /// be filled, since its SelectedValue is cast to long. Receipt number 0 must be replaced
        /// before IsDataEntryValid accepts it.
        /// </summary>
        private void NewReceipt()
        {
            Rcpt_Mn lRcptNew = new Rcpt_Mn();
            lRcptNew.Co_Ctr = (long)cmbCo_Ctr.SelectedValue;
            lRcptNew.Rcpt_No = 0;
            lRcptNew.RFin_Yr = this.GetSelectedFinYear();
            // The flag is cleared before binding, so the New button drops unsaved edits without
            // the prompt in CurrentRcpt.
            this.ControlsChanged = false;
            this.CurrentRcpt = lRcptNew;
        }

        /// <summary>
        /// Refreshes the File # of the clicked row from the file list by Cust_Id. An unknown id
        /// leaves an empty code and Cust_Id -1, which the File # check rejects at save. The row
        /// then becomes current, through the unsaved-changes prompt.
        /// </summary>
        private void DblClckDgvRcptMn(object sender, EventArgs e)
        {
            Rcpt_Mn lSelected = (Rcpt_Mn)dgvRcptMains.CurrentRow.DataBoundItem;
            Mst_Cly_Off lOff = mFrmFileNoList[lSelected.Cust_Id];
            if (lOff != null)
            {
                lSelected.Cust_Cd = lOff.Cust_Cd;
            }
            else
            {
                lSelected.Cust_Cd = string.Empty;
                lSelected.Cust_Id = -1L;
            }
            this.CurrentRcpt = lSelected;
        }

        /// <summary>
        /// Only unsaved changes stop the close. Yes saves and cancels the close if the save fails;
        /// No disposes the form.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(
                    Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (lResult.Equals(DialogResult.Yes))
                {
                    e.Cancel = !this.DoSave();
                }
                else
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Mono validates every box of the screen as it closes, before FormClosing; .NET only the one
        /// with the focus. Under Mono the boxes are checked as they are left and at save, so the close
        /// neither opens the File # list nor is refused for the date of a receipt never typed.
        /// </summary>
        public override bool ValidateChildren()
        {
            return Utils_Gui.OnMono || base.ValidateChildren();
        }

        /// <summary>
        /// Collects each row whose Print cell holds true; empty or unticked cells are skipped. The
        /// Print column has no DataPropertyName, so ticks live only in the grid cells. The receipts
        /// go to the report manager together with the selected company.
        /// </summary>
        private void ClickBtnPrint(object sender, EventArgs e)
        {
            List<Rcpt_Mn> lPrintList = new List<Rcpt_Mn>();
            foreach (DataGridViewRow lRow in dgvRcptMains.Rows)
            {
                DataGridViewCell lPrintCell = lRow.Cells[dgvcPrintItem.Name];
                bool lCanPrint = lPrintCell != null && lPrintCell.Value != null && (bool)lPrintCell.Value;
                if (lCanPrint)
                {
                    lPrintList.Add((Rcpt_Mn)lRow.DataBoundItem);
                }
            }
            if (lPrintList.Count > 0)
            {
                mBylRepoMngr.Receipt(true, lPrintList.ToArray(), (long)cmbCo_Ctr.SelectedValue);
            }
            else
            {
                MessageBox.Show("No RECEIPTS Selected For Printing !!!",
                    BylMessages.Gui_HdgInValidSelection, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Returns 0 when nothing is selected or the selected value is 0; RetrieveData reads 0 as
        /// no year filter. Otherwise returns the selected Year as an int.
        /// </summary>
        private int GetSelectedFinYear()
        {
            int lCoCtr = 0;
            if (!cmbRFin_Yr.SelectedIndex.Equals(-1))
            {
                if (!cmbRFin_Yr.SelectedValue.Equals(0))
                {
                    lCoCtr = (int)cmbRFin_Yr.SelectedValue;
                }
            }
            return lCoCtr;
        }

        /// <summary>
        /// Returns 1 when no company is selected, otherwise the selected Co_Ctr value.
        /// </summary>
        private long GetSelectedCoCtr()
        {
            long lCoCtr = 1L;
            if (!cmbCo_Ctr.SelectedIndex.Equals(-1))
            {
                lCoCtr = (long)cmbCo_Ctr.SelectedValue;
            }
            return lCoCtr;
        }

        /// <summary>
        /// Reloads for the new year. This handler is detached while RetrieveData runs, so
        /// RetrieveData's own changes do not reload again.
        /// </summary>
        private void SicCmbFin_Yr(object sender, EventArgs e)
        {
            RetrieveData();
        }

        /// <summary>
        /// Reloads for the new company. This handler is detached while RetrieveData runs.
        /// </summary>
        private void cmbCoCtr_Sic(object sender, EventArgs e)
        {
            RetrieveData();
        }

        /// <summary>
        /// GetMaxRcptNo already shows server errors, so this only logs anything else it throws.
        /// </summary>
        private void btnMaxRcptNo_Click(object sender, EventArgs e)
        {
            try
            {
                this.GetMaxRcptNo();
            }
            catch (Exception err)
            {
                Utils_Gui.WARNLOGGER.Error("... Error Retrieving next Receipt No", err);
            }
        }

        /// <summary>
        /// Uses the year in tbRFin_Yr, or 2009 when it does not parse. It asks for the highest
        /// receipt number for that company and year and writes the next one. For example, a maximum
        /// of 57 gives 58.
        /// </summary>
        private void GetMaxRcptNo()
        {
            int pSelFinYear = 2009;
            try
            {
                pSelFinYear = int.Parse(tbRFin_Yr.Text); 
            }
            catch 
            { 
                pSelFinYear = 2009; 
            }
            try 
            {
                tbRcpt_No.Text = (mBylDataMngr.RcptMaxNo(new MaxRcptNoOpts(this.GetSelectedCoCtr(), pSelFinYear)) + 1).ToString();
            }
            catch (Exception err) 
            {
                mClientInterface.DisplayException(err);
            }
        }

        /// <summary>
        /// Disposes the designer components container, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. Shown loads the data and
        /// FormClosing guards unsaved edits. Validating events check the year, File #, receipt date
        /// and amount. Both combos' SelectedIndexChanged handlers are attached here first, which
        /// RetrieveData's detach and reattach relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRcpt_Dt_Str = new System.Windows.Forms.Label();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.lblCust_Cd = new System.Windows.Forms.Label();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.lblBnk_Nm = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.tbRemarks = new System.Windows.Forms.TextBox();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.cmbRFin_Yr = new System.Windows.Forms.ComboBox();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblRFin_Yr = new System.Windows.Forms.Label();
            this.lblRFinYear = new System.Windows.Forms.Label();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.tbRcpt_Amt = new System.Windows.Forms.TextBox();
            this.tbBnk_Nm = new System.Windows.Forms.TextBox();
            this.cmbCo_Ctr = new System.Windows.Forms.ComboBox();
            this.tbRFin_Yr = new System.Windows.Forms.TextBox();
            this.cbxPayModeChq = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbCust_Cd = new System.Windows.Forms.TextBox();
            this.tbRcpt_Dt_Str = new System.Windows.Forms.TextBox();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.lblRcpt_Amt = new System.Windows.Forms.Label();
            this.lblBnk_Cd = new System.Windows.Forms.Label();
            this.lblRcpt_No = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.tbRcpt_No = new System.Windows.Forms.TextBox();
            this.cmbBnk_Cd = new System.Windows.Forms.ComboBox();
            this.gbxRcptInfo = new System.Windows.Forms.GroupBox();
            this.tbChq_Dt_Str = new System.Windows.Forms.TextBox();
            this.lblChq_Dt_Str = new System.Windows.Forms.Label();
            this.tbChq_No = new System.Windows.Forms.TextBox();
            this.lblChq_No = new System.Windows.Forms.Label();
            this.lblCo_Ctr = new System.Windows.Forms.Label();
            this.dgvRcptMains = new System.Windows.Forms.DataGridView();
            this.dgvcPrintItem = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvcCo_Ctr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRFin_Yr_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRcpt_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRcpt_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRcpt_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCust_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCust_Nm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcGroup_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcGroup_Nm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMaxRcptlNo = new System.Windows.Forms.Button();
            this.gbxRcptInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRcptMains)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRcpt_Dt_Str
            // 
            this.lblRcpt_Dt_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRcpt_Dt_Str.ForeColor = System.Drawing.Color.Blue;
            this.lblRcpt_Dt_Str.Location = new System.Drawing.Point(8, 98);
            this.lblRcpt_Dt_Str.Name = "lblRcpt_Dt_Str";
            this.lblRcpt_Dt_Str.Size = new System.Drawing.Size(90, 15);
            this.lblRcpt_Dt_Str.TabIndex = 30;
            this.lblRcpt_Dt_Str.Text = "Receipt Date";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "File #";
            this.columnHeader5.Width = 50;
            // 
            // lblCust_Cd
            // 
            this.lblCust_Cd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCust_Cd.ForeColor = System.Drawing.Color.Blue;
            this.lblCust_Cd.Location = new System.Drawing.Point(8, 73);
            this.lblCust_Cd.Name = "lblCust_Cd";
            this.lblCust_Cd.Size = new System.Drawing.Size(86, 13);
            this.lblCust_Cd.TabIndex = 28;
            this.lblCust_Cd.Text = "File Number";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Group Name";
            this.columnHeader9.Width = 75;
            // 
            // lblBnk_Nm
            // 
            this.lblBnk_Nm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBnk_Nm.ForeColor = System.Drawing.Color.Blue;
            this.lblBnk_Nm.Location = new System.Drawing.Point(8, 171);
            this.lblBnk_Nm.Name = "lblBnk_Nm";
            this.lblBnk_Nm.Size = new System.Drawing.Size(80, 15);
            this.lblBnk_Nm.TabIndex = 39;
            this.lblBnk_Nm.Text = "Bank Name";
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Location = new System.Drawing.Point(501, 152);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(80, 26);
            this.btnNew.TabIndex = 24;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.ClickBtnNew);
            // 
            // tbRemarks
            // 
            this.tbRemarks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRemarks.Location = new System.Drawing.Point(330, 31);
            this.tbRemarks.MaxLength = 140;
            this.tbRemarks.Multiline = true;
            this.tbRemarks.Name = "tbRemarks";
            this.tbRemarks.Size = new System.Drawing.Size(253, 68);
            this.tbRemarks.TabIndex = 44;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Bill #";
            this.columnHeader3.Width = 45;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Srl";
            this.columnHeader2.Width = 25;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Name";
            this.columnHeader7.Width = 125;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Total";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 90;
            // 
            // cmbRFin_Yr
            // 
            this.cmbRFin_Yr.BackColor = System.Drawing.SystemColors.Info;
            this.cmbRFin_Yr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbRFin_Yr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRFin_Yr.Location = new System.Drawing.Point(77, 55);
            this.cmbRFin_Yr.Name = "cmbRFin_Yr";
            this.cmbRFin_Yr.Size = new System.Drawing.Size(88, 21);
            this.cmbRFin_Yr.TabIndex = 3;
            this.cmbRFin_Yr.SelectedIndexChanged += new System.EventHandler(this.SicCmbFin_Yr);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Date";
            this.columnHeader4.Width = 80;
            // 
            // lblRemarks
            // 
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemarks.ForeColor = System.Drawing.Color.Blue;
            this.lblRemarks.Location = new System.Drawing.Point(328, 16);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(64, 14);
            this.lblRemarks.TabIndex = 43;
            this.lblRemarks.Text = "Remarks";
            // 
            // lblRFin_Yr
            // 
            this.lblRFin_Yr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRFin_Yr.ForeColor = System.Drawing.Color.Blue;
            this.lblRFin_Yr.Location = new System.Drawing.Point(8, 21);
            this.lblRFin_Yr.Name = "lblRFin_Yr";
            this.lblRFin_Yr.Size = new System.Drawing.Size(100, 15);
            this.lblRFin_Yr.TabIndex = 24;
            this.lblRFin_Yr.Text = "Financial Year";
            // 
            // lblRFinYear
            // 
            this.lblRFinYear.BackColor = System.Drawing.Color.Transparent;
            this.lblRFinYear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRFinYear.Location = new System.Drawing.Point(7, 54);
            this.lblRFinYear.Name = "lblRFinYear";
            this.lblRFinYear.Size = new System.Drawing.Size(66, 26);
            this.lblRFinYear.TabIndex = 2;
            this.lblRFinYear.Text = "Financial Year";
            this.lblRFinYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Group";
            this.columnHeader8.Width = 50;
            // 
            // tbRcpt_Amt
            // 
            this.tbRcpt_Amt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRcpt_Amt.Location = new System.Drawing.Point(123, 118);
            this.tbRcpt_Amt.MaxLength = 10;
            this.tbRcpt_Amt.Name = "tbRcpt_Amt";
            this.tbRcpt_Amt.Size = new System.Drawing.Size(100, 21);
            this.tbRcpt_Amt.TabIndex = 33;
            this.tbRcpt_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRcpt_Amt.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngNumeric);
            // 
            // tbBnk_Nm
            // 
            this.tbBnk_Nm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBnk_Nm.Location = new System.Drawing.Point(123, 168);
            this.tbBnk_Nm.MaxLength = 40;
            this.tbBnk_Nm.Name = "tbBnk_Nm";
            this.tbBnk_Nm.ReadOnly = true;
            this.tbBnk_Nm.Size = new System.Drawing.Size(224, 21);
            this.tbBnk_Nm.TabIndex = 40;
            // 
            // cmbCo_Ctr
            // 
            this.cmbCo_Ctr.BackColor = System.Drawing.SystemColors.Info;
            this.cmbCo_Ctr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbCo_Ctr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCo_Ctr.Location = new System.Drawing.Point(78, 14);
            this.cmbCo_Ctr.Name = "cmbCo_Ctr";
            this.cmbCo_Ctr.Size = new System.Drawing.Size(88, 21);
            this.cmbCo_Ctr.TabIndex = 1;
            this.cmbCo_Ctr.SelectedIndexChanged += new System.EventHandler(this.cmbCoCtr_Sic);
            // 
            // tbRFin_Yr
            // 
            this.tbRFin_Yr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRFin_Yr.Location = new System.Drawing.Point(123, 18);
            this.tbRFin_Yr.MaxLength = 4;
            this.tbRFin_Yr.Name = "tbRFin_Yr";
            this.tbRFin_Yr.Size = new System.Drawing.Size(100, 21);
            this.tbRFin_Yr.TabIndex = 25;
            this.tbRFin_Yr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRFin_Yr.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngFinYear);
            // 
            // cbxPayModeChq
            // 
            this.cbxPayModeChq.AutoSize = true;
            this.cbxPayModeChq.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxPayModeChq.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxPayModeChq.ForeColor = System.Drawing.Color.Blue;
            this.cbxPayModeChq.Location = new System.Drawing.Point(239, 121);
            this.cbxPayModeChq.Name = "cbxPayModeChq";
            this.cbxPayModeChq.Size = new System.Drawing.Size(110, 17);
            this.cbxPayModeChq.TabIndex = 34;
            this.cbxPayModeChq.Text = "By  Cheque   ";
            this.cbxPayModeChq.CheckedChanged += new System.EventHandler(this.ChkChngdCbxCheque);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(502, 188);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // tbCust_Cd
            // 
            this.tbCust_Cd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbCust_Cd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCust_Cd.Location = new System.Drawing.Point(123, 68);
            this.tbCust_Cd.MaxLength = 7;
            this.tbCust_Cd.Name = "tbCust_Cd";
            this.tbCust_Cd.Size = new System.Drawing.Size(100, 21);
            this.tbCust_Cd.TabIndex = 29;
            this.tbCust_Cd.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // tbRcpt_Dt_Str
            // 
            this.tbRcpt_Dt_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRcpt_Dt_Str.Location = new System.Drawing.Point(123, 93);
            this.tbRcpt_Dt_Str.MaxLength = 10;
            this.tbRcpt_Dt_Str.Name = "tbRcpt_Dt_Str";
            this.tbRcpt_Dt_Str.Size = new System.Drawing.Size(100, 21);
            this.tbRcpt_Dt_Str.TabIndex = 31;
            this.tbRcpt_Dt_Str.Text = "dd/mm/yyyy";
            this.tbRcpt_Dt_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbRcpt_Dt_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbRcpt_Dt_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDate);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "Year";
            this.columnHeader.Width = 40;
            // 
            // lblRcpt_Amt
            // 
            this.lblRcpt_Amt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRcpt_Amt.ForeColor = System.Drawing.Color.Blue;
            this.lblRcpt_Amt.Location = new System.Drawing.Point(8, 121);
            this.lblRcpt_Amt.Name = "lblRcpt_Amt";
            this.lblRcpt_Amt.Size = new System.Drawing.Size(109, 15);
            this.lblRcpt_Amt.TabIndex = 32;
            this.lblRcpt_Amt.Text = "Receipt Amount";
            // 
            // lblBnk_Cd
            // 
            this.lblBnk_Cd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBnk_Cd.ForeColor = System.Drawing.Color.Blue;
            this.lblBnk_Cd.Location = new System.Drawing.Point(8, 197);
            this.lblBnk_Cd.Name = "lblBnk_Cd";
            this.lblBnk_Cd.Size = new System.Drawing.Size(97, 15);
            this.lblBnk_Cd.TabIndex = 41;
            this.lblBnk_Cd.Text = "Bank for A/cs";
            this.lblBnk_Cd.Visible = false;
            // 
            // lblRcpt_No
            // 
            this.lblRcpt_No.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRcpt_No.ForeColor = System.Drawing.Color.Blue;
            this.lblRcpt_No.Location = new System.Drawing.Point(8, 47);
            this.lblRcpt_No.Name = "lblRcpt_No";
            this.lblRcpt_No.Size = new System.Drawing.Size(111, 14);
            this.lblRcpt_No.TabIndex = 26;
            this.lblRcpt_No.Text = "Receipt Number";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(43, 104);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(123, 26);
            this.btnPrint.TabIndex = 54;
            this.btnPrint.Text = "Print  Receipts";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.Click += new System.EventHandler(this.ClickBtnPrint);
            // 
            // tbRcpt_No
            // 
            this.tbRcpt_No.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRcpt_No.Location = new System.Drawing.Point(123, 43);
            this.tbRcpt_No.MaxLength = 11;
            this.tbRcpt_No.Name = "tbRcpt_No";
            this.tbRcpt_No.Size = new System.Drawing.Size(100, 21);
            this.tbRcpt_No.TabIndex = 27;
            this.tbRcpt_No.TabStop = false;
            // 
            // cmbBnk_Cd
            // 
            this.cmbBnk_Cd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBnk_Cd.Enabled = false;
            this.cmbBnk_Cd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBnk_Cd.Location = new System.Drawing.Point(123, 193);
            this.cmbBnk_Cd.Name = "cmbBnk_Cd";
            this.cmbBnk_Cd.Size = new System.Drawing.Size(224, 22);
            this.cmbBnk_Cd.TabIndex = 43;
            this.cmbBnk_Cd.Visible = false;
            // 
            // gbxRcptInfo
            // 
            this.gbxRcptInfo.BackColor = System.Drawing.Color.Beige;
            this.gbxRcptInfo.Controls.Add(this.btnMaxRcptlNo);
            this.gbxRcptInfo.Controls.Add(this.tbChq_Dt_Str);
            this.gbxRcptInfo.Controls.Add(this.lblChq_Dt_Str);
            this.gbxRcptInfo.Controls.Add(this.lblBnk_Cd);
            this.gbxRcptInfo.Controls.Add(this.cmbBnk_Cd);
            this.gbxRcptInfo.Controls.Add(this.lblRFin_Yr);
            this.gbxRcptInfo.Controls.Add(this.tbRemarks);
            this.gbxRcptInfo.Controls.Add(this.lblRemarks);
            this.gbxRcptInfo.Controls.Add(this.tbBnk_Nm);
            this.gbxRcptInfo.Controls.Add(this.lblBnk_Nm);
            this.gbxRcptInfo.Controls.Add(this.tbRcpt_Amt);
            this.gbxRcptInfo.Controls.Add(this.lblRcpt_Amt);
            this.gbxRcptInfo.Controls.Add(this.tbRcpt_Dt_Str);
            this.gbxRcptInfo.Controls.Add(this.lblRcpt_Dt_Str);
            this.gbxRcptInfo.Controls.Add(this.tbCust_Cd);
            this.gbxRcptInfo.Controls.Add(this.lblCust_Cd);
            this.gbxRcptInfo.Controls.Add(this.tbRcpt_No);
            this.gbxRcptInfo.Controls.Add(this.lblRcpt_No);
            this.gbxRcptInfo.Controls.Add(this.tbChq_No);
            this.gbxRcptInfo.Controls.Add(this.lblChq_No);
            this.gbxRcptInfo.Controls.Add(this.tbRFin_Yr);
            this.gbxRcptInfo.Controls.Add(this.cbxPayModeChq);
            this.gbxRcptInfo.Controls.Add(this.btnNew);
            this.gbxRcptInfo.Controls.Add(this.btnSave);
            this.gbxRcptInfo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxRcptInfo.ForeColor = System.Drawing.Color.SaddleBrown;
            this.gbxRcptInfo.Location = new System.Drawing.Point(176, 210);
            this.gbxRcptInfo.Name = "gbxRcptInfo";
            this.gbxRcptInfo.Size = new System.Drawing.Size(600, 218);
            this.gbxRcptInfo.TabIndex = 55;
            this.gbxRcptInfo.TabStop = false;
            this.gbxRcptInfo.Text = "Selected  Receipt's  Informations";
            // 
            // tbChq_Dt_Str
            // 
            this.tbChq_Dt_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChq_Dt_Str.Location = new System.Drawing.Point(331, 142);
            this.tbChq_Dt_Str.MaxLength = 10;
            this.tbChq_Dt_Str.Name = "tbChq_Dt_Str";
            this.tbChq_Dt_Str.ReadOnly = true;
            this.tbChq_Dt_Str.Size = new System.Drawing.Size(100, 21);
            this.tbChq_Dt_Str.TabIndex = 38;
            this.tbChq_Dt_Str.Text = "dd/mm/yyyy";
            this.tbChq_Dt_Str.Enter += new System.EventHandler(this.EnterDate);
            this.tbChq_Dt_Str.Leave += new System.EventHandler(this.LeaveDate);
            this.tbChq_Dt_Str.Validating += new System.ComponentModel.CancelEventHandler(this.VldtngDateNtry);
            // 
            // lblChq_Dt_Str
            // 
            this.lblChq_Dt_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChq_Dt_Str.ForeColor = System.Drawing.Color.Blue;
            this.lblChq_Dt_Str.Location = new System.Drawing.Point(239, 145);
            this.lblChq_Dt_Str.Name = "lblChq_Dt_Str";
            this.lblChq_Dt_Str.Size = new System.Drawing.Size(90, 15);
            this.lblChq_Dt_Str.TabIndex = 37;
            this.lblChq_Dt_Str.Text = "Cheque Date";
            // 
            // tbChq_No
            // 
            this.tbChq_No.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChq_No.Location = new System.Drawing.Point(123, 143);
            this.tbChq_No.MaxLength = 8;
            this.tbChq_No.Name = "tbChq_No";
            this.tbChq_No.ReadOnly = true;
            this.tbChq_No.Size = new System.Drawing.Size(100, 21);
            this.tbChq_No.TabIndex = 36;
            // 
            // lblChq_No
            // 
            this.lblChq_No.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChq_No.ForeColor = System.Drawing.Color.Blue;
            this.lblChq_No.Location = new System.Drawing.Point(8, 146);
            this.lblChq_No.Name = "lblChq_No";
            this.lblChq_No.Size = new System.Drawing.Size(72, 13);
            this.lblChq_No.TabIndex = 35;
            this.lblChq_No.Text = "Cheque #";
            // 
            // lblCo_Ctr
            // 
            this.lblCo_Ctr.BackColor = System.Drawing.Color.Transparent;
            this.lblCo_Ctr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCo_Ctr.Location = new System.Drawing.Point(7, 16);
            this.lblCo_Ctr.Name = "lblCo_Ctr";
            this.lblCo_Ctr.Size = new System.Drawing.Size(67, 16);
            this.lblCo_Ctr.TabIndex = 0;
            this.lblCo_Ctr.Text = "Company";
            this.lblCo_Ctr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvRcptMains
            // 
            this.dgvRcptMains.AllowUserToAddRows = false;
            this.dgvRcptMains.AllowUserToDeleteRows = false;
            this.dgvRcptMains.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvRcptMains.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRcptMains.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgvcPrintItem,
                this.dgvcCo_Ctr,
                this.dgvcRFin_Yr_Str,
                this.dgvcRcpt_No,
                this.dgvcRcpt_Dt_Str,
                this.dgvcRcpt_Amt,
                this.dgvcCust_Cd,
                this.dgvcCust_Nm,
                this.dgvcGroup_Cd,
                this.dgvcGroup_Nm});
            this.dgvRcptMains.Location = new System.Drawing.Point(176, 8);
            this.dgvRcptMains.Name = "dgvRcptMains";
            this.dgvRcptMains.RowHeadersVisible = false;
            this.dgvRcptMains.Size = new System.Drawing.Size(594, 195);
            this.dgvRcptMains.TabIndex = 56;
            this.dgvRcptMains.DoubleClick += new System.EventHandler(this.DblClckDgvRcptMn);
            // 
            // dgvcPrintItem
            // 
            this.dgvcPrintItem.Frozen = true;
            this.dgvcPrintItem.HeaderText = "Print";
            this.dgvcPrintItem.Name = "dgvcPrintItem";
            this.dgvcPrintItem.Width = 40;
            // 
            // dgvcCo_Ctr
            // 
            this.dgvcCo_Ctr.DataPropertyName = "Co_Ctr";
            this.dgvcCo_Ctr.Frozen = true;
            this.dgvcCo_Ctr.HeaderText = "Co.";
            this.dgvcCo_Ctr.Name = "dgvcCo_Ctr";
            this.dgvcCo_Ctr.Width = 30;
            // 
            // dgvcRFin_Yr_Str
            // 
            this.dgvcRFin_Yr_Str.DataPropertyName = "RFin_Yr_Str";
            this.dgvcRFin_Yr_Str.Frozen = true;
            this.dgvcRFin_Yr_Str.HeaderText = "Fin-Year";
            this.dgvcRFin_Yr_Str.Name = "dgvcRFin_Yr_Str";
            this.dgvcRFin_Yr_Str.Width = 70;
            // 
            // dgvcRcpt_No
            // 
            this.dgvcRcpt_No.DataPropertyName = "Rcpt_No";
            this.dgvcRcpt_No.Frozen = true;
            this.dgvcRcpt_No.HeaderText = "Receipt\u00A0#";
            this.dgvcRcpt_No.Name = "dgvcRcpt_No";
            this.dgvcRcpt_No.Width = 50;
            // 
            // dgvcRcpt_Dt_Str
            // 
            this.dgvcRcpt_Dt_Str.DataPropertyName = "Rcpt_Dt_Str";
            this.dgvcRcpt_Dt_Str.Frozen = true;
            this.dgvcRcpt_Dt_Str.HeaderText = "Date";
            this.dgvcRcpt_Dt_Str.Name = "dgvcRcpt_Dt_Str";
            this.dgvcRcpt_Dt_Str.Width = 80;
            // 
            // dgvcRcpt_Amt
            // 
            this.dgvcRcpt_Amt.DataPropertyName = "Rcpt_Amt";
            this.dgvcRcpt_Amt.Frozen = true;
            this.dgvcRcpt_Amt.HeaderText = "Receipt-Amt";
            this.dgvcRcpt_Amt.Name = "dgvcRcpt_Amt";
            this.dgvcRcpt_Amt.Width = 80;
            // 
            // dgvcCust_Cd
            // 
            this.dgvcCust_Cd.DataPropertyName = "Cust_Cd";
            this.dgvcCust_Cd.Frozen = true;
            this.dgvcCust_Cd.HeaderText = "File\u00A0#";
            this.dgvcCust_Cd.Name = "dgvcCust_Cd";
            this.dgvcCust_Cd.Width = 60;
            // 
            // dgvcCust_Nm
            // 
            this.dgvcCust_Nm.DataPropertyName = "Cust_Nm";
            this.dgvcCust_Nm.HeaderText = "File Name";
            this.dgvcCust_Nm.Name = "dgvcCust_Nm";
            this.dgvcCust_Nm.Width = 200;
            // 
            // dgvcGroup_Cd
            // 
            this.dgvcGroup_Cd.DataPropertyName = "Grp_Code";
            this.dgvcGroup_Cd.HeaderText = "Group";
            this.dgvcGroup_Cd.Name = "dgvcGroup_Cd";
            this.dgvcGroup_Cd.Width = 60;
            // 
            // dgvcGroup_Nm
            // 
            this.dgvcGroup_Nm.DataPropertyName = "Grp_Name";
            this.dgvcGroup_Nm.HeaderText = "Group Name";
            this.dgvcGroup_Nm.Name = "dgvcGroup_Nm";
            this.dgvcGroup_Nm.Width = 200;
            // 
            // btnMaxRcptlNo
            // 
            this.btnMaxRcptlNo.BackColor = System.Drawing.SystemColors.Info;
            this.btnMaxRcptlNo.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.btnMaxRcptlNo.Location = new System.Drawing.Point(231, 37);
            this.btnMaxRcptlNo.Name = "btnMaxRcptlNo";
            this.btnMaxRcptlNo.Size = new System.Drawing.Size(77, 35);
            this.btnMaxRcptlNo.TabIndex = 60;
            this.btnMaxRcptlNo.Text = "Next Receipt #";
            this.btnMaxRcptlNo.UseVisualStyleBackColor = false;
            this.btnMaxRcptlNo.Click += new System.EventHandler(this.btnMaxRcptNo_Click);
            // 
            // FrmReceipt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Cyan;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.dgvRcptMains);
            this.Controls.Add(this.gbxRcptInfo);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblCo_Ctr);
            this.Controls.Add(this.lblRFinYear);
            this.Controls.Add(this.cmbCo_Ctr);
            this.Controls.Add(this.cmbRFin_Yr);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmReceipt";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Receipts";
            this.Shown += new System.EventHandler(this.ShownFrmAnxRcpt);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.gbxRcptInfo.ResumeLayout(false);
            this.gbxRcptInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRcptMains)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
