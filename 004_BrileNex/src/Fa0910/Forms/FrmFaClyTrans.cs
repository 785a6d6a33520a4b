/*
 * A Windows Forms editor for one client's FA vouchers in one assessment year: the upper grid lists
 * the saved vouchers, and the lower grid edits the items of the voucher held in CurrentTran.
 * RetrieveData loads vouchers, groups and accounts through the Fa data manager for the year picked
 * by cbxNextYear, fills the account combo lists and starts a new voucher. It runs when the form is
 * first shown and again after each save, delete or renumber. Any edit sets ControlsChanged, which
 * enables Save and makes switching vouchers or closing the form ask first. DoSave checks the
 * voucher with IsTranValid and then sends only its non-blank items.
 */
namespace BrileNex.Fa0910.Forms
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Text;
	using System.Windows.Forms;
	using BrileNex.Apps0910.Data;
	using BrileNex.Apps0910.Forms;
	using BrileNex.Apps0910.Library;
	using BrileNex.Fa0910.Data;
	using BrileNex.Fa0910.Library;
	using BrileNex.Fa0910.Reports;
	using BrileNex.ITax0910.Data;
	using BrileNex.ITax0910.Forms;
	using tattva2.forms;

	internal class FrmFaClyTrans : Form
	{
		/// <summary>
		/// Text of the first entry in both account combo lists, paired with code -1. IsTranValid
		/// treats -1 as "no account", and VlgAccCell turns this text back into an empty name.
		/// </summary>
		private const string cBlankFaStr = "--";

		/// <summary>
		/// Set by RetrieveData when the load fails or there are no accounts; ShownFrmAnxTran reads
		/// it to close the form.
		/// </summary>
		private bool mCloseThisForm = false;
		private bool mControlsChanged = false;
		/// <summary>
		/// Only DblClickTran reads this flag; while it is true, double-clicking the voucher list
		/// does nothing.
		/// </summary>
		private bool mSuspendCccDgvTranListEventHandler = false;

		private iClientInterface mClientInterface = null;
		private iGuiITax mDataMngr = null;
		private iGuiFa mFaDataMngr = null;
		private iFaReportManager mFaRepoMngr = null;

		private FaHelper mFaHelper = null;

		private FaClyAccColl mAccColl = new FaClyAccColl();
		private Fa_Cly_Group[] mGroups = new Fa_Cly_Group[0];
		private Dictionary<long, Fa_Cly_Group> dicGroups = null;

		private TextBox tbVchr_Date_Str;
		private TextBox tbVchr_No;
		private Button btnRenumber;
		private Label lblVchr_No;
		private Label lblVchr_Nrrtn;
		private TextBox tbVchr_Nrrtn;
		private Label lblVchr_Date_Str;
		private Label lblVchr_Total;
		private Button btnDeleteAll;
		internal CheckBox cbxNextYear;
		private Button btnReport;
		private CheckBox cbxRepeatAccs;
		private Button btnNew;
		private TextBox tbVchr_Total;
		private Button btnDelete;
		private DataGridView dgvTranOthr;
		private Label lblFaClyTranO;
		private DataGridView dgvTranMn;
		private Button btnSave;
		private GroupBox gbxTrans;

		DataGridViewTextBoxColumn dgvcVchr_No;
		DataGridViewTextBoxColumn dgvcVchr_Date_Str;
		DataGridViewTextBoxColumn dgvcVchr_Total;
		DataGridViewTextBoxColumn dgvcVchr_Nrrtn;
		DataGridViewComboBoxColumn dgvcDr_Cr;
		DataGridViewTextBoxColumn dgvcAmount;
		DataGridViewComboBoxColumn dgvcAcc_Code;
		DataGridViewComboBoxColumn dgvcSmry_Code;
		DataGridViewTextBoxColumn dgvcAcc_Notes;
		DataGridViewTextBoxColumn dgvcIt_Notes;
		DataGridViewTextBoxColumn dgvcCurr_Bal;

		private Fa_Cly_Tran_Mn mCurrentTran = null;

		private Fa_Cly_Tran_Mn CurrentTran
		{
			get
			{
				return this.mCurrentTran;
			}

			set
			{
				// Stays true unless the user declines to discard unsaved edits; declining keeps
				// the old voucher and all of its rows.
				bool go = true;

				if (mCurrentTran != value)
				{
					if (ControlsChanged)
					{
						DialogResult yn = MessageBox.Show(
							Messages.Gen_DataNotSaved,
							Messages.Gen_HdgWarningUnSaved,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning,
							MessageBoxDefaultButton.Button2);

						go = (yn == DialogResult.Yes);
					}

					if (go)
					{
						// The change handler is detached while the voucher is bound, so loading
						// its values does not count as a user edit.
						mFormCurrTran.Changed -= ControlsChangedHandler;
						mTransOthrColl.Clear();

						mCurrentTran = value;

						// Current Transaction
						foreach (Fa_Cly_Tran_Othr to in mCurrentTran.OtherItems)
						{
							Fa_Cly_Acc fa_cly_acc = null;
							mFaHelper.DicAccounts.TryGetValue(to.Acc_Code, out fa_cly_acc);
							to.Curr_Bal = (fa_cly_acc != null ? fa_cly_acc.ClosingBalance : 0);
						}

						mTransOthrColl.AddRange(mCurrentTran.OtherItems);
						// Items are sorted before the blank rows are added, so the blank rows
						// always come after the real ones.
						mTransOthrColl.SortByDrCr();

						// Pads the grid to 10 rows. With 0 items, 10 blank rows are added and the
						// second one (index 1) gets Dr_Cr 1. With 1 item, the first blank row is
						// index 1 and gets Dr_Cr 1. With 3 items, 7 plain blank rows are added.
						// With 10 or more items, no rows are added.
						for (int iLoop = mCurrentTran.OtherItems.Length; iLoop < 10; iLoop++)
						{
							if (iLoop == 1)
							{
								Fa_Cly_Tran_Othr tran_other = new Fa_Cly_Tran_Othr();
								tran_other.Dr_Cr = 1;
								mTransOthrColl.Add(tran_other);
							}
							else
							{
								mTransOthrColl.Add(new Fa_Cly_Tran_Othr());
							}
						}

						mFormCurrTran.Bind(mCurrentTran);
						mFormCurrTran.Changed += ControlsChangedHandler;

						// Refresh Grid containing Transaction Items
						mblTransOthrColl.ResetBindings();
						// Cleared only after ResetBindings, because the grid refresh can raise
						// CellValueChanged, which is wired to ControlsChangedHandler.
						ControlsChanged = false;

						// Moves focus to the voucher number box. That box is read-only, so it only
						// holds the number of the voucher loaded here.
						tbVchr_No.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Copies the voucher header fields to and from the form's text boxes. Its Changed event is
		/// what marks header edits as unsaved.
		/// </summary>
		private FormBinding<Fa_Cly_Tran_Mn> mFormCurrTran = null;
		private FaClyTransColl mTransColl = new FaClyTransColl();
		private BindingList<Fa_Cly_Tran_Mn> mblTransColl = null;

		private FaClyTransOthrColl mTransOthrColl = new FaClyTransOthrColl();
		private BindingList<Fa_Cly_Tran_Othr> mblTransOthrColl = null;

		/// <summary>
		/// The account found or created by VlgAccCell during CellValidating. CllVldDgvTranOthr
		/// writes its code into the cell during the CellValidated event that follows.
		/// </summary>
		private Fa_Cly_Acc mVlgFaClyAcc = null;
		/// <summary>
		/// Inclusive date range that a voucher date must fall in. ChkChngNextYear switches it
		/// between the current and next financial year.
		/// </summary>
		private DateTime mdtFromDt = UtilsDate.CurrFinStart;
		private DateTime mdtToDt = UtilsDate.CurrFinEnd;

		/// <summary>
		/// Display texts and codes for the account and cost-centre combo columns. They are rebuilt
		/// on every load and extended when VlgAccCell creates an account.
		/// </summary>
		private List<ListControlItem> mAccList = new List<ListControlItem>();
		private List<ListControlItem> mSmyList = new List<ListControlItem>();

		/// <summary>
		/// Autocomplete texts for the item notes columns. They are filled only on the first
		/// successful load and then grow as the user types new notes.
		/// </summary>
		private List<string> mParticList = null;
		private List<string> mNrrtnList = null;

		private System.ComponentModel.IContainer components = null;

		public FrmFaClyTrans(iClientInterface pClientInterface)
		{
			this.mClientInterface = pClientInterface;
			this.mDataMngr = this.mClientInterface.ITax;
			this.mFaDataMngr = this.mClientInterface.Fa;
			this.mFaRepoMngr = this.mClientInterface.FaRepManager;

			this.InitializeComponent();
			// Runs after InitializeComponent, because it configures the controls that
			// InitializeComponent creates.
			this.CustomInitialize();
		}

		private void CustomInitialize()
		{
			this.SuspendLayout();

			this.mFormCurrTran = new FormBinding<Fa_Cly_Tran_Mn>(this);
			this.Text = " FA Vouchers For  :  " + this.mClientInterface.ITax.CurrentClient.FullName;
			// A second handler on this event, besides CvcDgvTran from InitializeComponent, so any
			// item cell edit marks the voucher as unsaved.
			this.dgvTranOthr.CellValueChanged += ControlsChangedHandler;

			this.dgvTranMn.AutoGenerateColumns = false;
			this.dgvTranOthr.AutoGenerateColumns = false;

			this.dgvcAcc_Code.DropDownWidth =
			this.dgvcSmry_Code.DropDownWidth = 300;

			this.mblTransColl = new BindingList<Fa_Cly_Tran_Mn>(this.mTransColl);
			// The voucher list is display-only; vouchers are changed through the editor and the
			// data manager, not in this grid.
			this.mblTransColl.AllowEdit = false;
			this.mblTransColl.AllowNew = false;
			this.mblTransColl.AllowRemove = false;
			this.dgvTranMn.DataSource = this.mblTransColl;

			this.mblTransOthrColl = new BindingList<Fa_Cly_Tran_Othr>(this.mTransOthrColl);
			// With AllowNew false, the grid cannot add rows itself; KeyUp_DgvTranOthr adds them on
			// Ctrl+Alt+A.
			this.mblTransOthrColl.AllowNew = false;
			this.dgvTranOthr.DataSource = this.mblTransOthrColl;

			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);

			Utils_Gui.SetButtonProperties(this.btnSave, FaMessages.FrmClyTran_TipSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
			Utils_Gui.SetButtonProperties(this.btnDelete, FaMessages.FrmClyTran_TipDelete, false, ConstBttn.KlrDelete, "btnDelete", Cursors.Hand);
			Utils_Gui.SetButtonProperties(this.btnNew, FaMessages.FrmClyTran_TipNew, false, ConstBttn.KlrClear, "btnClear", Cursors.Hand);
			Utils_Gui.SetButtonProperties(this.btnReport, FaMessages.FrmClyTran_TipReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
			Utils_Gui.SetButtonProperties(this.btnRenumber, FaMessages.FrmClyTran_TipRenumber, false, ConstBttn.KlrOk, "btnLoad", Cursors.Hand);
			Utils_Gui.SetButtonProperties(this.btnDeleteAll, FaMessages.FrmClyTran_TipDeleteAll, false, ConstBttn.KlrLoad, "btnClear", Cursors.Hand);

			var tt = new ToolTip();
			string strOtherYear =
				"To work for Ass.Year (" + ConstantsYears.YearAssNext + ") . . .";

			tt.SetToolTip(this.cbxNextYear, strOtherYear);
			tt.SetToolTip(this.dgvTranMn, FaMessages.FrmClyTran_TipSelect);

			this.gbxTrans.BackColor = ConstantsGui.KlrScrn_DE;

			ListControlItem.AssignListToDgvcCombo(
				this.dgvcDr_Cr,
				UtilsApp.StringPairs(DrCr.sDrCr, DrCr.iCDrCr, false));

			this.ResumeLayout(false);
		}

		/// <summary>
		/// Reloads everything for the year from GetYearCN and resets the editor to a new voucher.
		/// Errors and an empty account master set mCloseThisForm instead of throwing.
		/// </summary>
		private void RetrieveData()
		{
			try
			{
				this.mTransColl.Clear();
				this.mAccColl.Clear();

				// Year code 1 is the current year and 2 is the next one. The same code goes into
				// every TranInfo this form sends.
				TranInfo fatran = this.mFaDataMngr.FaTranRetrieve(this.GetYearCN());

				// Without at least one account, no voucher item can be valid, so the form asks the
				// user to create one and then closes.
				if ((fatran.MstClyAcc != null)
					&& (fatran.MstClyAcc.Length > 0))
				{
					this.mFaHelper = new FaHelper(
						this.mDataMngr.CurrentClient,
						this.GetYearCN(),
						fatran);

					// mblTransColl wraps mTransColl, so ResetBindings below is what makes the
					// voucher grid show the new contents.
					this.mTransColl.AddRange(fatran.TranMns);

					if (this.mParticList == null)
					{
						this.mParticList = new List<string>();
						string[] strs = Mst_Partic.GetStringArray(fatran.MasterParticNotes);

						this.mParticList.AddRange(strs);
					}

					if (this.mNrrtnList == null)
					{
						this.mNrrtnList = new List<string>();
						string[] strs = Fa_Mst_Nrrtn.GetStringArray(fatran.MstNrrtn);

						this.mNrrtnList.AddRange(strs);
					}

					this.mblTransColl.ResetBindings();

					this.mGroups = fatran.MstClyGrp;
					this.dicGroups = Fa_Cly_Group.Dictionary(this.mGroups);

					this.mAccColl.AddRange(fatran.MstClyAcc);

					this.mAccList.Clear();
					this.mSmyList.Clear();

					// The "--" entry goes in before sorting, so its place in the list depends on
					// how ListControlItem compares items.
					this.mAccList.Add(new ListControlItem(cBlankFaStr, -1L));
					this.mSmyList.Add(new ListControlItem(cBlankFaStr, -1L));

					foreach (Fa_Cly_Acc fcla in fatran.MstClyAcc)
					{
						string strCatPrefix = fcla.GetCategPrefixWithName(this.dicGroups);

						this.mAccList.Add(new ListControlItem(strCatPrefix, fcla.Acc_Code));
						this.mSmyList.Add(new ListControlItem(strCatPrefix, fcla.Acc_Code));
					}

					this.mAccList.Sort();
					this.mSmyList.Sort();

					ListControlItem.AssignListToDgvcCombo(this.dgvcAcc_Code, mAccList);
					ListControlItem.AssignListToDgvcCombo(this.dgvcSmry_Code, mSmyList);

					// Initial Transaction
					this.SetNewTran();
					this.ControlsChanged = false;
					// Cleared after SetNewTran, because padding and binding the new voucher can
					// raise change events.
					this.btnSave.Enabled = false;
				}
				else
				{
					MessageBox.Show(
						"A/c Master is Empty  !!\n\nCreate atleast " +
						"One A/c in ACCOUNT MASTER & come Back . . .",
						"Empty Account Master !!",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);

					this.mCloseThisForm = true;
				}
			}
			catch (Exception xc)
			{
				this.mClientInterface.DisplayException(xc);
				this.mCloseThisForm = true;
			}
		}

		/// <summary>
		/// Returns 2 when the next-year box is ticked and 1 otherwise.
		/// </summary>
		private int GetYearCN()
		{
			return this.cbxNextYear.Checked ?
				2 :
				1;
		}

		/// <summary>
		/// Data loads on Shown rather than in the constructor, so a failed load can close a form
		/// that already exists.
		/// </summary>
		private void ShownFrmAnxTran(object sender, EventArgs e)
		{
			this.RetrieveData();

			if (this.mCloseThisForm)
			{
				this.Close();
			}

			this.ControlsChanged = false;
		}

		/// <summary>
		/// Keeps the Save button's Enabled state tied to this flag. Every place that sets the flag
		/// therefore also shows or hides Save.
		/// </summary>
		private bool ControlsChanged
		{
			get
			{
				return this.mControlsChanged;
			}

			set
			{
				this.mControlsChanged = value;
				this.btnSave.Enabled = value;
			}
		}

		private void ControlsChangedHandler(object pSender, EventArgs pEvent)
		{
			this.ControlsChanged = true;
		}

		/// <summary>
		/// Adds note texts typed into the two notes columns to their autocomplete lists.
		/// </summary>
		private void CvcDgvTran(object sender, DataGridViewCellEventArgs e)
		{
			UtilsIT.AddAutoCompleteItem(this.mDataMngr, this.dgvTranOthr, e, this.dgvcAcc_Notes, this.mNrrtnList, 1);
			UtilsIT.AddAutoCompleteItem(this.mDataMngr, this.dgvTranOthr, e, this.dgvcIt_Notes, this.mParticList, 1);
		}

		/// <summary>
		/// Changing the year moves the allowed date range and reloads. RetrieveData calls
		/// SetNewTran, so unsaved edits get the usual discard prompt.
		/// </summary>
		private void ChkChngNextYear(object sender, EventArgs e)
		{
			if (this.cbxNextYear.Checked)
			{
				this.mdtFromDt = UtilsDate.NextFinStart;
				this.mdtToDt = UtilsDate.NextFinEnd;
			}
			else
			{
				this.mdtFromDt = UtilsDate.CurrFinStart;
				this.mdtToDt = UtilsDate.CurrFinEnd;
			}

			this.RetrieveData();
		}

		private void EnterDate(object sender, EventArgs e)
		{
			UtilsDate.EnterDate(sender, e);
		}

		private void LeaveDate(object sender, EventArgs e)
		{
			UtilsDate.LeaveDate(sender, e);
		}

		/// <summary>
		/// The "dd/mm/yyyy" placeholder and an empty box pass here; IsTranValid rejects them later
		/// when it parses the date. Any other text must first pass the general date check and then
		/// fall inside mdtFromDt..mdtToDt, both ends included.
		/// </summary>
		private void ValidatingDate(object sender, CancelEventArgs e)
		{
			if (!this.tbVchr_Date_Str.Text.Equals("dd/mm/yyyy")
				&& !this.tbVchr_Date_Str.Text.Equals(string.Empty))
			{
				UtilsDate.ValidatingDate(sender, e);

				if (e.Cancel == false)
				{
					string str = ((TextBox)sender).Text;

					DateTime dt = DateTime.Parse(str);
					if (dt < this.mdtFromDt
						|| dt > this.mdtToDt)
					{
						MessageBox.Show(
							"Voucher Date should be between  (" +
							this.mdtFromDt.ToString("dd/MM/yyyy") +
							"  &  " + this.mdtToDt.ToString("dd/MM/yyyy") + ")",
							"Invalid Date . . . ",
							MessageBoxButtons.OK,
							MessageBoxIcon.Question);

						e.Cancel = true;
					}
				}
			}
		}

		private void VldtngNumeric(object sender, CancelEventArgs e)
		{
			CommonLib.ValidatingNumeric(sender, e);
		}

		/// <summary>
		/// Builds one message from every failed check and shows it once. On success it updates the
		/// total and renumbers the items. It returns false when any check fails.
		/// </summary>
		private bool IsTranValid()
		{
			// Test Validation
			bool ok = true;
			string sName = null;
			Fa_Cly_Acc fa_cly_acc = null;

			var sb = new StringBuilder();
			sb.Append("Validation Failure(s) :\n\n");

			if (this.mTransOthrColl.Count == 0)
			{
				sb.Append("No Items present in Transaction . . .\n");
				ok = false;
			}

			Fa_Cly_Tran_Othr tran;

			foreach (Fa_Cly_Tran_Othr item in this.mTransOthrColl)
			{
				tran = item;

				// Only the first non-blank item with no account or a zero amount is reported; the
				// loop stops there.
				if (!tran.IsBlank)
				{
					if (tran.Acc_Code == -1L)
					{
						sb.Append("Account Name Not Specified in (at least) one Item\n");
						ok = false;
						break;
					}

					if (tran.Amount == 0)
					{
						sb.Append("An item is recorded with Amount 0\n");
						ok = false;
						break;
					}
				}
			}

			int iErrOffset = 1;

			// Validation check for A/c repetation in the same Vch
			if (this.cbxRepeatAccs.Checked)
			{
				var dicAccNo = new Dictionary<long, double>();

				foreach (Fa_Cly_Tran_Othr item in this.mTransOthrColl)
				{
					tran = item;

					if (tran.IsBlank)
					{
						continue;
					}

					if (dicAccNo.ContainsKey(tran.Acc_Code))
					{
						if (iErrOffset == 1)
						{
							sb.Append("Account Names Repeated in the same Voucher !!\n");
							iErrOffset++;
						}

						ok = false;
					}
					else
					{
						dicAccNo[tran.Acc_Code] = (double)tran.Acc_Code;
					}
				}
			}

			// Runs only when all earlier checks passed, so every non-blank item has an account
			// code to look up in DicAccounts.
			if (ok)
			{
				// Checking Test Repetation in Cr. + Dr. within the same Vch.
				var dicDrNames = new Dictionary<long, string>();
				var dicCrNames = new Dictionary<long, string>();

				foreach (Fa_Cly_Tran_Othr item in this.mTransOthrColl)
				{
					tran = item;

					if (!tran.IsBlank)
					{
						fa_cly_acc = this.mFaHelper.DicAccounts[tran.Acc_Code];
						sName = fa_cly_acc.Acc_Name;

						if (tran.Dr_Cr == 0)
						{
							dicDrNames[tran.Acc_Code] = sName;
						}
						else if (tran.Dr_Cr == 1)
						{
							dicCrNames[tran.Acc_Code] = sName;
						}
					}
				}

				iErrOffset = 1;

				// An account with both a debit (Dr_Cr 0) and a credit (Dr_Cr 1) item is listed by
				// name, for example "  A/c : Rent".
				foreach (long acc_code in dicDrNames.Keys)
				{
					if (dicCrNames.ContainsKey(acc_code))
					{
						if (iErrOffset == 1)
						{
							sb.Append("Account Names Repeated in Dr. & Cr. of the same Voucher !!\n");
							iErrOffset++;
						}

						sb.Append("  A/c : " + dicDrNames[acc_code] + "\n");
						ok = false;
					}
				}
			}

			// Validation for Amount
			double iDrAmt = 0;
			double iCrAmt = 0;
			// The tally uses a decimal running difference. Debits 0.1 and 0.2 against a credit of
			// 0.3 net to exactly 0 in decimal, while the double sums give 0.30000000000000004
			// against 0.3.
			decimal cDrCr = 0;

			foreach (Fa_Cly_Tran_Othr item in this.mTransOthrColl)
			{
				tran = item;

				if (tran.Dr_Cr.Equals(0))
				{
					cDrCr += Convert.ToDecimal(tran.Amount);
					iDrAmt += tran.Amount;
				}
				else
				{
					cDrCr -= Convert.ToDecimal(tran.Amount);
					iCrAmt += tran.Amount;
				}
			}

			if (cDrCr != 0)
			{
				ok = false;
				sb.Append(
					"Debit & Credit Totals did not Tally . . .(" + cDrCr +
					")\n\tDebit : " + iDrAmt + " | Credit : " + iCrAmt + "\n");
			}
			else
			if (iDrAmt == 0)
			{
				ok = false;
				sb.Append("Amount can not be Zero . . .\n");
			}

			// Validation for Date
			try
			{
				DateTime dt = DateTime.Parse(this.tbVchr_Date_Str.Text);

				if (dt < this.mdtFromDt
					|| dt > this.mdtToDt)
				{
					ok = false;
					sb.Append("Voucher Date is Incorrect . . .\n");
				}
			}
			catch
			{
				ok = false;
				sb.Append("Voucher Date is Incorrect . . .\n");
			}

			// Yes VALID
			if (!ok)
			{
				MessageBox.Show(
					sb.ToString(),
					"Voucher  Validation  Errors  . . .",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
			else
			{
				// REFRESH items
				this.tbVchr_Total.Text = iDrAmt.ToString("#.00");

				int iVchrCtr = 0;

				// Ctr numbers every row, blank rows included, from 0 in grid order. An item with
				// no cost centre (-1) gets its own account as its cost centre.
				foreach (Fa_Cly_Tran_Othr items in this.mTransOthrColl)
				{
					tran = items;
					tran.Ctr = iVchrCtr++;
					tran.Smry_Code = tran.Smry_Code.Equals(-1L) ? tran.Acc_Code : tran.Smry_Code;
				}
			}

			return ok;
		}

		private void ClickBtnNew(object sender, EventArgs e)
		{
			this.SetNewTran();
		}

		/// <summary>
		/// ControlsChanged is cleared first, so the CurrentTran setter does not ask about unsaved
		/// edits. The caller must have handled them already. A new voucher is numbered one above
		/// the highest loaded number.
		/// </summary>
		private void SetNewTran()
		{
			this.ControlsChanged = false;

			var fatran = new Fa_Cly_Tran_Mn();

			fatran.Vchr_No = this.mTransColl.MaxVoucherNo + 1;
			this.CurrentTran = fatran;

			this.btnDelete.Enabled = false;
			this.btnSave.Text = "Save";
		}

		/// <summary>
		/// Deletes the voucher in the editor and reloads. Delete is enabled only after a voucher is
		/// picked from the list.
		/// </summary>
		private void ClickBtnDelete(object sender, EventArgs e)
		{
			DialogResult yn = MessageBox.Show(
				FaMessages.FrmClyTran_MsgDelete,
				Messages.Gen_HdgWarning,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);

			if (Object.Equals(yn, DialogResult.Yes) == true)
			{
				try
				{
					TranInfo tranInfo = new TranInfo(this.GetYearCN());
					tranInfo.TranMns = new Fa_Cly_Tran_Mn[] { this.CurrentTran };

					this.mFaDataMngr.FaTranDelete(tranInfo);
					MessageBox.Show(
						"Transaction Deleted Successfully !!",
						"Voucher  Deleted . . .",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);

					this.RetrieveData();
				}
				catch (Exception ex)
				{
					this.mClientInterface.DisplayException(ex);
				}
			}
		}

		private void ClickBtnSave(object sender, EventArgs e)
		{
			this.DoSave();
		}

		/// <summary>
		/// Returns true when there was nothing to save or the save succeeded, and false when
		/// validation or the server call failed. FrmClosing uses this result to decide whether to
		/// cancel closing.
		/// </summary>
		private bool DoSave()
		{
			bool ok = true;

			if (this.ControlsChanged)
			{
				if (this.IsTranValid())
				{
					try
					{
						// Copies the header text boxes into the voucher before its items are
						// replaced by the non-blank rows.
						this.mFormCurrTran.WriteValue(this.CurrentTran);

						var tranOthrAry = new List<Fa_Cly_Tran_Othr>();

						foreach (Fa_Cly_Tran_Othr to in this.mTransOthrColl)
						{
							if (!to.IsBlank)
							{
								tranOthrAry.Add(to);
							}
						}

						this.CurrentTran.OtherItems = tranOthrAry.ToArray();

						TranInfo fatran = new TranInfo(this.GetYearCN());

						fatran.CustId = this.mDataMngr.CurrentClient.Cust_Id;
						fatran.TranMns = new Fa_Cly_Tran_Mn[] { this.CurrentTran };

						fatran.SetDefaults(
							this.mClientInterface.ITax.CurrentClient.Cust_Id,
							this.GetYearCN());

						this.mFaDataMngr.FaTranSave(fatran);
						string str = (this.btnSave.Text == "Save" ? " - Saved . . ." : " - Updated . . .");

						MessageBox.Show(
							"VOUCHER # " + this.CurrentTran.Vchr_No + str,
							Messages.Gen_HdgModuleSaved,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);

						// Reloading starts a new voucher; the flags are cleared after that, so a
						// saved voucher leaves nothing marked unsaved.
						this.RetrieveData();
						this.ControlsChanged = false;
						this.btnSave.Enabled = false;
					}
					catch (Exception ec)
					{
						ok = false;
						this.mClientInterface.DisplayException(ec);
					}
				}
				else
				{
					ok = false;
				}
			}

			return ok;
		}

		/// <summary>
		/// Answering Yes saves the voucher and cancels closing if the save fails. Answering No
		/// closes without saving.
		/// </summary>
		private void FrmClosing(object sender, FormClosingEventArgs e)
		{
			if (this.ControlsChanged == true)
			{
				DialogResult yn = MessageBox.Show(
					Messages.Gui_MsgSaveChanges,
					Messages.Gui_HdgSaveChanges,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1);

				if (Object.Equals(yn, DialogResult.Yes))
				{
					e.Cancel = !this.DoSave();
				}
				else
				{
					this.Dispose(true);
				}
			}
		}

		private void ClickBtnReport(object sender, EventArgs e)
		{
			this.mFaRepoMngr.VchrRegister();
		}

		/// <summary>
		/// Sends every voucher loaded for the chosen year in one delete request. Reloading in
		/// finally refreshes the lists even when the delete throws.
		/// </summary>
		private void ClickBtnDeleteAll(object sender, EventArgs e)
		{
			string sAsYr = " [" +
				(this.cbxNextYear.Checked ?
					ConstantsYears.YearAssNext + "]" : ConstantsYears.YearAss + "] ");

			DialogResult yn = MessageBox.Show(
				"All FA Vouchers of Ass.Year " + sAsYr + " are about to get DELETED ! ! !" +
				"\n\nSure  ?   Want to Continue with DELETION ? ?",
				"Delete  All  FA-Vouchers  ! ! !",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Stop,
				MessageBoxDefaultButton.Button2);

			if (yn == DialogResult.Yes)
			{
				try
				{
					TranInfo tranInfo = new TranInfo(this.GetYearCN());
					tranInfo.TranMns = this.mTransColl.ToArray();

					this.mFaDataMngr.FaTranDelete(tranInfo);
					MessageBox.Show(
						"All FA Vouchers of Ass.Year " + sAsYr + " successfully Deleted !!",
						"Successful  Deletion . . .",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);

					this.RetrieveData();
				}
				catch (Exception ex)
				{
					this.mClientInterface.DisplayException(ex);
				}
				finally
				{
					this.RetrieveData();
				}
			}
		}

		/// <summary>
		/// Renumbering runs entirely in the data manager, which gets only the year. The form then
		/// reloads to show the new numbers.
		/// </summary>
		private void ClickBtnRenumber(object sender, EventArgs e)
		{
			string sAsYr = " [" +
				(this.cbxNextYear.Checked ?
					ConstantsYears.YearAssNext + "]" : ConstantsYears.YearAss + "] ");

			DialogResult yn = MessageBox.Show(
				"All FA Vouchers of Ass.Year " + sAsYr + " are about " +
				"to get ReNumbered Date-wise ! ! !\n\nSure  ?   Want to Continue" +
				" with ReNumbering  ? ?",
				"Renumber  FA  Vouchers  . . .",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning,
				MessageBoxDefaultButton.Button2);

			if (yn == DialogResult.Yes)
			{
				try
				{
					TranInfo tranInfo = new TranInfo(this.GetYearCN());
					this.mFaDataMngr.FaTranRenumber(tranInfo);
					MessageBox.Show("Renumbering Done . . .");
				}
				catch (Exception ex)
				{
					this.mClientInterface.DisplayException(ex);
				}
				finally
				{
					this.RetrieveData();
				}
			}
		}

		/// <summary>
		/// Loads the double-clicked voucher into the editor. The setter may refuse if the user
		/// keeps unsaved edits, but Delete is still enabled.
		/// </summary>
		private void DblClickTran(object sender, EventArgs e)
		{
			if (!this.mSuspendCccDgvTranListEventHandler)
			{
				if (this.dgvTranMn.CurrentRow != null)
				{
					this.CurrentTran = (Fa_Cly_Tran_Mn)this.dgvTranMn.CurrentRow.DataBoundItem;
					this.btnDelete.Enabled = true;
				}
			}
		}

		/// <summary>
		/// The account combos switch to the editable DropDown style, so a user can type a name that
		/// is not in the list. VlgAccCell then resolves that name.
		/// </summary>
		private void ecsDgvTranOthr(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			DataGridView dg = this.dgvTranOthr;

			if ((dg != null)
				&& (dg.CurrentCell != null))
			{
				DataGridViewColumn dgvCol = dg.Columns[dg.CurrentCell.ColumnIndex];

				if (dgvCol == dgvcAcc_Code
					|| dgvCol == dgvcSmry_Code)
				{
					DataGridViewComboBoxEditingControl cb =
						e.Control as DataGridViewComboBoxEditingControl;

					cb.DropDownStyle = ComboBoxStyle.DropDown;
					// Mono's edit begun by a key selects nothing, and the name typed would go before the
					// blank entry's "--": the text is selected, as .NET selects it.
					if (Utils_Gui.OnMono)
					{
						cb.SelectAll();
					}
				}
			}

			// Both notes columns get autocomplete from the current text lists, copied to arrays
			// each time an editor is shown.
			Utils_Gui.SetAutoCompleteItemsInTextBox(
				dgvcAcc_Notes, e, this.mNrrtnList.ToArray(), true);

			Utils_Gui.SetAutoCompleteItemsInTextBox(
				dgvcIt_Notes, e, this.mParticList.ToArray(), true);
		}

		/// <summary>
		/// Errors in the account columns go to the error helper with -1. Other columns go to it
		/// with default handling.
		/// </summary>
		private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
		{
			DataGridView dg = (DataGridView)sender;
			DataGridViewColumn dgvCol = dg.Columns[e.ColumnIndex];

			if (dgvCol == this.dgvcAcc_Code || this.dgvcSmry_Code == dgvCol)
			{
				UtilsErrors.DgvDataErrorEvent(dg, e, -1);
				// Mono parses a typed name before CellValidating (which looks it up, or makes its
				// account) and fails on a name not in the list: here the name is looked up and set.
				if (Utils_Gui.OnMono && dg.IsCurrentCellInEditMode)
				{
					DataGridViewCellEventArgs lCell = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
					this.VlgAccCell(lCell);
					dg.CancelEdit();
					// The order matters: the name is resolved first, then the edit is dropped,
					// then the resolved code (or -1) is written as CellValidated would write it.
					this.CllVldDgvTranOthr(dg, lCell);
				}
			}
			else
			{
				UtilsErrors.DgvDataErrorEvent(dg, e);
			}
		}

		private void UsrDeletdRowDgv(object sender, DataGridViewRowEventArgs e)
		{
			this.ControlsChanged = true;
		}

		/// <summary>
		/// Runs before CllVldDgvTranOthr for the same cell. It leaves its result in mVlgFaClyAcc.
		/// </summary>
		private void CllVlgDgvTranOthr(object sender, DataGridViewCellValidatingEventArgs e)
		{
			this.VlgAccCell(new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
		}

		/// <summary>
		/// Looks up the account of the name in an account or cost-centre cell, offering to create it
		/// when there is none.
		/// </summary>
		private void VlgAccCell(DataGridViewCellEventArgs e)
		{
			DataGridViewColumn dgvCol = this.dgvTranOthr.Columns[e.ColumnIndex];

			if (dgvCol == this.dgvcAcc_Code || dgvCol == this.dgvcSmry_Code)
			{
				if ((e.RowIndex >= 0)
					|| (e.RowIndex < this.dgvTranOthr.Rows.Count))
				{
					if (this.dgvTranOthr.Rows[e.RowIndex].DataBoundItem != null)
					{
						DataGridViewCell cell = this.dgvTranOthr[e.ColumnIndex, e.RowIndex];
						// The text in the cell (Mono hands the value parsed from it as FormattedValue).
						string sValue = (string)(cell.EditedFormattedValue);

						if (!sValue.Equals(cBlankFaStr))
						{
							// A trailing " - " followed by two word characters is removed before
							// the name lookup, so "Rent - XY" is looked up as "Rent".
							if (System.Text.RegularExpressions.Regex.Match(sValue, ".*\\s-\\s\\w\\w$").Success)
							{
								sValue = sValue.Substring(0, sValue.Length - 5);
							}
						}
						else
						{
							sValue = string.Empty;
						}

						// A null result means no account has that name. For the "--" entry the
						// name is empty, so no dialog is offered and CellValidated writes -1.
						this.mVlgFaClyAcc = this.mAccColl[sValue, false];

						// Check if Value exists in Acc Master, If Not, Then Create Account in Account Master
						if (this.mVlgFaClyAcc == null)
						{
							if (!sValue.Equals(string.Empty))
							{
								FrmFaMstAccQuick DlgForm =
									new FrmFaMstAccQuick(sValue, this.mClientInterface, this.mGroups, this.GetYearCN());

								// If the quick dialog is cancelled, mVlgFaClyAcc stays null and
								// the cell gets -1. On OK, the new account is added to both combo
								// lists, mAccColl and FaHelper's group and account dictionaries.
								// That way later lookups, such as IsTranValid's DicAccounts index
								// and the balance shown in CllVldDgvTranOthr, can find it.
								if (DlgForm.ShowDialog() == DialogResult.OK)
								{
									Fa_Cly_Acc newAc = DlgForm.NewFaClyAcc;
									string sCatPrefix = newAc.GetCategPrefixWithName(this.dicGroups);

									this.mAccList.Add(new ListControlItem(sCatPrefix, newAc.Acc_Code));
									this.mAccList.Sort();

									this.mSmyList.Add(new ListControlItem(sCatPrefix, newAc.Acc_Code));
									this.mSmyList.Sort();

									ListControlItem.AssignListToDgvcCombo(this.dgvcAcc_Code, this.mAccList);
									ListControlItem.AssignListToDgvcCombo(this.dgvcSmry_Code, this.mSmyList);

									this.mAccColl.Add(newAc);
									this.mVlgFaClyAcc = newAc;

									this.mFaHelper.DicGroups[newAc.Fa_Grp_Id].FaClyAccColl.Add(newAc);
									this.mFaHelper.DicAccounts[newAc.Acc_Code] = newAc;
								}
							}
						}
						else
						{
							cell.Value = this.mVlgFaClyAcc.Acc_Code;
						}
					}
				}
			}
		}

		/// <summary>
		/// The only way to add item rows beyond the 10 padded rows. The new blank row is appended
		/// and the grid is refreshed.
		/// </summary>
		private void KeyUp_DgvTranOthr(object sender, KeyEventArgs e)
		{
			// Add New Line for Alt-Ctrl-A
			if (e.Alt && e.Control && (e.KeyCode == Keys.A))
			{
				var fa_cly_tran_othr = new Fa_Cly_Tran_Othr();
				this.mTransOthrColl.Add(fa_cly_tran_othr);

				this.mblTransOthrColl.ResetBindings();
			}
		}

		/// <summary>
		/// Writes the code resolved in CellValidating into the cell. For the account column, it
		/// also refreshes that item's current balance, or shows 0 when the code is unknown.
		/// </summary>
		private void CllVldDgvTranOthr(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewColumn dgvCol = this.dgvTranOthr.Columns[e.ColumnIndex];

			if (dgvCol == this.dgvcAcc_Code || dgvCol == this.dgvcSmry_Code)
			{
				if ((e.RowIndex >= 0)
					|| (e.RowIndex < this.dgvTranOthr.Rows.Count))
				{
					DataGridViewCell cell = this.dgvTranOthr[e.ColumnIndex, e.RowIndex];

					cell.Value = this.mVlgFaClyAcc != null ? this.mVlgFaClyAcc.Acc_Code : -1L;

					if (dgvCol == dgvcAcc_Code)
					{
						var tran = (Fa_Cly_Tran_Othr)this.dgvTranOthr.Rows[e.RowIndex].DataBoundItem;

						Fa_Cly_Acc fa_cly_acc = null;
						this.mFaHelper.DicAccounts.TryGetValue(tran.Acc_Code, out fa_cly_acc);

						tran.Curr_Bal = (fa_cly_acc != null ? fa_cly_acc.ClosingBalance : 0);
					}
				}
			}
		}

		/// <summary>
		/// Disposes the designer container, if there is one, before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires the events. The item grid's CellValidating goes to
		/// CllVlgDgvTranOthr and its CellValidated goes to CllVldDgvTranOthr, which together
		/// resolve account names. The voucher number box is read-only, so numbers come only from
		/// SetNewTran or a loaded voucher.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.btnSave = new Button();
			this.btnDelete = new Button();
			this.tbVchr_Total = new TextBox();
			this.btnNew = new Button();
			this.cbxRepeatAccs = new CheckBox();
			this.btnReport = new Button();
			this.cbxNextYear = new CheckBox();
			this.btnDeleteAll = new Button();
			this.lblVchr_Total = new Label();
			this.lblVchr_Date_Str = new Label();
			this.tbVchr_Nrrtn = new TextBox();
			this.lblVchr_Nrrtn = new Label();
			this.lblVchr_No = new Label();
			this.btnRenumber = new Button();
			this.tbVchr_No = new TextBox();
			this.tbVchr_Date_Str = new TextBox();
			this.gbxTrans = new GroupBox();
			this.dgvTranMn = new DataGridView();
			this.dgvcVchr_No = new DataGridViewTextBoxColumn();
			this.dgvcVchr_Date_Str = new DataGridViewTextBoxColumn();
			this.dgvcVchr_Total = new DataGridViewTextBoxColumn();
			this.dgvcVchr_Nrrtn = new DataGridViewTextBoxColumn();
			this.lblFaClyTranO = new Label();
			this.dgvTranOthr = new DataGridView();
			this.dgvcDr_Cr = new DataGridViewComboBoxColumn();
			this.dgvcAmount = new DataGridViewTextBoxColumn();
			this.dgvcAcc_Code = new DataGridViewComboBoxColumn();
			this.dgvcSmry_Code = new DataGridViewComboBoxColumn();
			this.dgvcAcc_Notes = new DataGridViewTextBoxColumn();
			this.dgvcIt_Notes = new DataGridViewTextBoxColumn();
			this.dgvcCurr_Bal = new DataGridViewTextBoxColumn();
			this.gbxTrans.SuspendLayout();
			((ISupportInitialize)(this.dgvTranMn)).BeginInit();
			((ISupportInitialize)(this.dgvTranOthr)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnSave.Location = new System.Drawing.Point(406, 405);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 26);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new EventHandler(this.ClickBtnSave);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnDelete.Location = new System.Drawing.Point(598, 405);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 26);
			this.btnDelete.TabIndex = 13;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new EventHandler(this.ClickBtnDelete);
			// 
			// tbVchr_Total
			// 
			this.tbVchr_Total.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.tbVchr_Total.Location = new System.Drawing.Point(320, 177);
			this.tbVchr_Total.MaxLength = 15;
			this.tbVchr_Total.Name = "tbVchr_Total";
			this.tbVchr_Total.Size = new System.Drawing.Size(116, 21);
			this.tbVchr_Total.TabIndex = 8;
			this.tbVchr_Total.TextAlign = HorizontalAlignment.Right;
			this.tbVchr_Total.Validating += new CancelEventHandler(this.VldtngNumeric);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnNew.Location = new System.Drawing.Point(502, 405);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 26);
			this.btnNew.TabIndex = 12;
			this.btnNew.Text = "New";
			this.btnNew.Click += new EventHandler(this.ClickBtnNew);
			// 
			// cbxRepeatAccs
			// 
			this.cbxRepeatAccs.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cbxRepeatAccs.BackColor = System.Drawing.SystemColors.Info;
			this.cbxRepeatAccs.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbxRepeatAccs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbxRepeatAccs.Location = new System.Drawing.Point(563, 20);
			this.cbxRepeatAccs.Name = "cbxRepeatAccs";
			this.cbxRepeatAccs.Size = new System.Drawing.Size(196, 18);
			this.cbxRepeatAccs.TabIndex = 2;
			this.cbxRepeatAccs.Text = "Check  A/c Repeatation ?";
			this.cbxRepeatAccs.UseVisualStyleBackColor = false;
			// 
			// btnReport
			// 
			this.btnReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnReport.Location = new System.Drawing.Point(692, 405);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(75, 26);
			this.btnReport.TabIndex = 14;
			this.btnReport.Text = "Report";
			this.btnReport.Click += new EventHandler(this.ClickBtnReport);
			// 
			// cbxNextYear
			// 
			this.cbxNextYear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cbxNextYear.BackColor = System.Drawing.Color.CornflowerBlue;
			this.cbxNextYear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbxNextYear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbxNextYear.Location = new System.Drawing.Point(317, 20);
			this.cbxNextYear.Name = "cbxNextYear";
			this.cbxNextYear.Size = new System.Drawing.Size(229, 18);
			this.cbxNextYear.TabIndex = 1;
			this.cbxNextYear.Text = "Tick  here  for  Next  Ass.  Year";
			this.cbxNextYear.UseVisualStyleBackColor = false;
			this.cbxNextYear.CheckedChanged += new EventHandler(this.ChkChngNextYear);
			// 
			// btnDeleteAll
			// 
			this.btnDeleteAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnDeleteAll.FlatStyle = FlatStyle.Popup;
			this.btnDeleteAll.Location = new System.Drawing.Point(8, 405);
			this.btnDeleteAll.Name = "btnDeleteAll";
			this.btnDeleteAll.Size = new System.Drawing.Size(95, 26);
			this.btnDeleteAll.TabIndex = 17;
			this.btnDeleteAll.Text = "Delete All";
			this.btnDeleteAll.Click += new EventHandler(this.ClickBtnDeleteAll);
			// 
			// lblVchr_Total
			// 
			this.lblVchr_Total.BackColor = System.Drawing.Color.Tan;
			this.lblVchr_Total.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVchr_Total.Location = new System.Drawing.Point(320, 161);
			this.lblVchr_Total.Name = "lblVchr_Total";
			this.lblVchr_Total.Size = new System.Drawing.Size(116, 15);
			this.lblVchr_Total.TabIndex = 7;
			this.lblVchr_Total.Text = "Voucher Amount";
			this.lblVchr_Total.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVchr_Date_Str
			// 
			this.lblVchr_Date_Str.BackColor = System.Drawing.Color.Tan;
			this.lblVchr_Date_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVchr_Date_Str.Location = new System.Drawing.Point(320, 110);
			this.lblVchr_Date_Str.Name = "lblVchr_Date_Str";
			this.lblVchr_Date_Str.Size = new System.Drawing.Size(116, 15);
			this.lblVchr_Date_Str.TabIndex = 4;
			this.lblVchr_Date_Str.Text = "Voucher  Date";
			this.lblVchr_Date_Str.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbVchr_Nrrtn
			// 
			this.tbVchr_Nrrtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.tbVchr_Nrrtn.Location = new System.Drawing.Point(476, 75);
			this.tbVchr_Nrrtn.MaxLength = 250;
			this.tbVchr_Nrrtn.Multiline = true;
			this.tbVchr_Nrrtn.Name = "tbVchr_Nrrtn";
			this.tbVchr_Nrrtn.Size = new System.Drawing.Size(248, 72);
			this.tbVchr_Nrrtn.TabIndex = 10;
			// 
			// lblVchr_Nrrtn
			// 
			this.lblVchr_Nrrtn.BackColor = System.Drawing.Color.Tan;
			this.lblVchr_Nrrtn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVchr_Nrrtn.Location = new System.Drawing.Point(476, 59);
			this.lblVchr_Nrrtn.Name = "lblVchr_Nrrtn";
			this.lblVchr_Nrrtn.Size = new System.Drawing.Size(248, 15);
			this.lblVchr_Nrrtn.TabIndex = 9;
			this.lblVchr_Nrrtn.Text = "N a r r a t i o n";
			this.lblVchr_Nrrtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVchr_No
			// 
			this.lblVchr_No.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lblVchr_No.BackColor = System.Drawing.Color.Tan;
			this.lblVchr_No.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVchr_No.Location = new System.Drawing.Point(320, 59);
			this.lblVchr_No.Name = "lblVchr_No";
			this.lblVchr_No.Size = new System.Drawing.Size(117, 15);
			this.lblVchr_No.TabIndex = 3;
			this.lblVchr_No.Text = "Voucher  #";
			this.lblVchr_No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRenumber
			// 
			this.btnRenumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnRenumber.FlatStyle = FlatStyle.Flat;
			this.btnRenumber.Location = new System.Drawing.Point(120, 405);
			this.btnRenumber.Name = "btnRenumber";
			this.btnRenumber.Size = new System.Drawing.Size(95, 26);
			this.btnRenumber.TabIndex = 18;
			this.btnRenumber.Text = "Renumber";
			this.btnRenumber.Click += new EventHandler(this.ClickBtnRenumber);
			// 
			// tbVchr_No
			// 
			this.tbVchr_No.Location = new System.Drawing.Point(320, 75);
			this.tbVchr_No.MaxLength = 5;
			this.tbVchr_No.Name = "tbVchr_No";
			this.tbVchr_No.ReadOnly = true;
			this.tbVchr_No.Size = new System.Drawing.Size(116, 21);
			this.tbVchr_No.TabIndex = 4;
			// 
			// tbVchr_Date_Str
			// 
			this.tbVchr_Date_Str.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.tbVchr_Date_Str.Location = new System.Drawing.Point(320, 126);
			this.tbVchr_Date_Str.MaxLength = 10;
			this.tbVchr_Date_Str.Name = "tbVchr_Date_Str";
			this.tbVchr_Date_Str.Size = new System.Drawing.Size(116, 21);
			this.tbVchr_Date_Str.TabIndex = 5;
			this.tbVchr_Date_Str.Text = "dd/mm/yyyy";
			this.tbVchr_Date_Str.Enter += new EventHandler(this.EnterDate);
			this.tbVchr_Date_Str.Leave += new EventHandler(this.LeaveDate);
			this.tbVchr_Date_Str.Validating += new CancelEventHandler(this.ValidatingDate);
			// 
			// gbxTrans
			// 
			this.gbxTrans.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.gbxTrans.Controls.Add(this.dgvTranMn);
			this.gbxTrans.Controls.Add(this.lblFaClyTranO);
			this.gbxTrans.Controls.Add(this.dgvTranOthr);
			this.gbxTrans.Controls.Add(this.cbxRepeatAccs);
			this.gbxTrans.Controls.Add(this.cbxNextYear);
			this.gbxTrans.Controls.Add(this.tbVchr_No);
			this.gbxTrans.Controls.Add(this.tbVchr_Total);
			this.gbxTrans.Controls.Add(this.tbVchr_Nrrtn);
			this.gbxTrans.Controls.Add(this.tbVchr_Date_Str);
			this.gbxTrans.Controls.Add(this.lblVchr_No);
			this.gbxTrans.Controls.Add(this.lblVchr_Total);
			this.gbxTrans.Controls.Add(this.lblVchr_Date_Str);
			this.gbxTrans.Controls.Add(this.lblVchr_Nrrtn);
			this.gbxTrans.Location = new System.Drawing.Point(6, 1);
			this.gbxTrans.Name = "gbxTrans";
			this.gbxTrans.Size = new System.Drawing.Size(765, 401);
			this.gbxTrans.TabIndex = 28;
			this.gbxTrans.TabStop = false;
			// 
			// dgvTranMn
			// 
			this.dgvTranMn.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dgvTranMn.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTranMn.Columns.AddRange(new DataGridViewColumn[] {
				this.dgvcVchr_No,
				this.dgvcVchr_Date_Str,
				this.dgvcVchr_Total,
				this.dgvcVchr_Nrrtn});
			this.dgvTranMn.Location = new System.Drawing.Point(6, 13);
			this.dgvTranMn.Name = "dgvTranMn";
			this.dgvTranMn.RowHeadersVisible = false;
			this.dgvTranMn.RowTemplate.Height = 18;
			this.dgvTranMn.Size = new System.Drawing.Size(305, 190);
			this.dgvTranMn.StandardTab = true;
			this.dgvTranMn.TabIndex = 0;
			this.dgvTranMn.DoubleClick += new EventHandler(this.DblClickTran);
			// 
			// dgvcVchr_No
			// 
			this.dgvcVchr_No.DataPropertyName = "Vchr_No";
			this.dgvcVchr_No.HeaderText = "V\u00A0#";
			this.dgvcVchr_No.Name = "dgvcVchr_No";
			this.dgvcVchr_No.Width = 40;
			// 
			// dgvcVchr_Date_Str
			// 
			this.dgvcVchr_Date_Str.DataPropertyName = "Vchr_Date_Str";
			this.dgvcVchr_Date_Str.HeaderText = "V\u00A0Date";
			this.dgvcVchr_Date_Str.Name = "dgvcVchr_Date_Str";
			this.dgvcVchr_Date_Str.Width = 90;
			// 
			// dgvcVchr_Total
			// 
			this.dgvcVchr_Total.DataPropertyName = "Vchr_Total";
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.Format = "N2";
			dataGridViewCellStyle1.NullValue = null;
			this.dgvcVchr_Total.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvcVchr_Total.HeaderText = "Amount";
			this.dgvcVchr_Total.Name = "dgvcVchr_Total";
			this.dgvcVchr_Total.Width = 90;
			// 
			// dgvcVchr_Nrrtn
			// 
			this.dgvcVchr_Nrrtn.DataPropertyName = "Vchr_Nrrtn";
			this.dgvcVchr_Nrrtn.HeaderText = "Narration";
			this.dgvcVchr_Nrrtn.Name = "dgvcVchr_Nrrtn";
			this.dgvcVchr_Nrrtn.Width = 200;
			// 
			// lblFaClyTranO
			// 
			this.lblFaClyTranO.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblFaClyTranO.BackColor = System.Drawing.Color.Tan;
			this.lblFaClyTranO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFaClyTranO.Location = new System.Drawing.Point(5, 206);
			this.lblFaClyTranO.Name = "lblFaClyTranO";
			this.lblFaClyTranO.Size = new System.Drawing.Size(757, 15);
			this.lblFaClyTranO.TabIndex = 11;
			this.lblFaClyTranO.Text = "Items  of  Voucher # ";
			this.lblFaClyTranO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dgvTranOthr
			// 
			this.dgvTranOthr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dgvTranOthr.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTranOthr.Columns.AddRange(new DataGridViewColumn[] {
				this.dgvcDr_Cr,
				this.dgvcAmount,
				this.dgvcAcc_Code,
				this.dgvcSmry_Code,
				this.dgvcAcc_Notes,
				this.dgvcIt_Notes,
				this.dgvcCurr_Bal});
			this.dgvTranOthr.Location = new System.Drawing.Point(5, 222);
			this.dgvTranOthr.Name = "dgvTranOthr";
			this.dgvTranOthr.RowHeadersWidth = 24;
			this.dgvTranOthr.RowTemplate.Height = 18;
			this.dgvTranOthr.Size = new System.Drawing.Size(756, 175);
			this.dgvTranOthr.TabIndex = 12;
			this.dgvTranOthr.CellValidated += new DataGridViewCellEventHandler(this.CllVldDgvTranOthr);
			this.dgvTranOthr.CellValidating += new DataGridViewCellValidatingEventHandler(this.CllVlgDgvTranOthr);
			this.dgvTranOthr.CellValueChanged += new DataGridViewCellEventHandler(this.CvcDgvTran);
			this.dgvTranOthr.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
			this.dgvTranOthr.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.ecsDgvTranOthr);
			this.dgvTranOthr.KeyUp += new KeyEventHandler(this.KeyUp_DgvTranOthr);
			// 
			// dgvcDr_Cr
			// 
			this.dgvcDr_Cr.DataPropertyName = "Dr_Cr";
			this.dgvcDr_Cr.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			this.dgvcDr_Cr.Frozen = true;
			this.dgvcDr_Cr.HeaderText = "Dr/Cr";
			this.dgvcDr_Cr.Name = "dgvcDr_Cr";
			this.dgvcDr_Cr.Width = 50;
			// 
			// dgvcAmount
			// 
			this.dgvcAmount.DataPropertyName = "Amount";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.Format = "N2";
			dataGridViewCellStyle2.NullValue = null;
			this.dgvcAmount.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvcAmount.Frozen = true;
			this.dgvcAmount.HeaderText = "Amount";
			this.dgvcAmount.Name = "dgvcAmount";
			this.dgvcAmount.Width = 80;
			// 
			// dgvcAcc_Code
			// 
			this.dgvcAcc_Code.DataPropertyName = "Acc_Code";
			this.dgvcAcc_Code.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			this.dgvcAcc_Code.Frozen = true;
			this.dgvcAcc_Code.HeaderText = "Account Name";
			this.dgvcAcc_Code.Name = "dgvcAcc_Code";
			this.dgvcAcc_Code.Resizable = DataGridViewTriState.True;
			this.dgvcAcc_Code.Width = 175;
			// 
			// dgvcSmry_Code
			// 
			this.dgvcSmry_Code.DataPropertyName = "Smry_Code";
			this.dgvcSmry_Code.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			this.dgvcSmry_Code.HeaderText = "Cost\u00A0Centre\u00A0Name";
			this.dgvcSmry_Code.Name = "dgvcSmry_Code";
			this.dgvcSmry_Code.Resizable = DataGridViewTriState.True;
			this.dgvcSmry_Code.Width = 125;
			// 
			// dgvcAcc_Notes
			// 
			this.dgvcAcc_Notes.DataPropertyName = "Acc_Notes";
			this.dgvcAcc_Notes.HeaderText = "Narration";
			this.dgvcAcc_Notes.Name = "dgvcAcc_Notes";
			// 
			// dgvcIt_Notes
			// 
			this.dgvcIt_Notes.DataPropertyName = "It_Notes";
			this.dgvcIt_Notes.HeaderText = "IT Notes";
			this.dgvcIt_Notes.Name = "dgvcIt_Notes";
			this.dgvcIt_Notes.Width = 95;
			// 
			// dgvcCurr_Bal
			// 
			this.dgvcCurr_Bal.DataPropertyName = "Curr_Bal";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.Format = "N2";
			dataGridViewCellStyle3.NullValue = null;
			this.dgvcCurr_Bal.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvcCurr_Bal.HeaderText = "Curr.\u00A0Bal.";
			this.dgvcCurr_Bal.MaxInputLength = 15;
			this.dgvcCurr_Bal.Name = "dgvcCurr_Bal";
			this.dgvcCurr_Bal.ReadOnly = true;
			this.dgvcCurr_Bal.Width = 88;
			// 
			// FrmFaClyTrans
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(779, 434);
			this.Controls.Add(this.gbxTrans);
			this.Controls.Add(this.btnRenumber);
			this.Controls.Add(this.btnDeleteAll);
			this.Controls.Add(this.btnReport);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnSave);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton = true;
			this.MinimumSize = new System.Drawing.Size(787, 468);
			this.Name = "FrmFaClyTrans";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Fa Transactions :";
			this.Shown += new EventHandler(this.ShownFrmAnxTran);
			this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
			this.gbxTrans.ResumeLayout(false);
			this.gbxTrans.PerformLayout();
			((ISupportInitialize)(this.dgvTranMn)).EndInit();
			((ISupportInitialize)(this.dgvTranOthr)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
