/*
 * Shows the deductee entries of one challan in an editable grid for a revision. Each entry carries
 * a revision state, and its row is colored to match that state. The constructor binds the caller's
 * entry list through a BindingList and loads the deductee master into a dictionary keyed by code.
 * The Shown event re-evaluates verified rows, and later grid events update states, totals and
 * master lookups as the user edits, deletes or imports a CSV. Deleting an existing entry only
 * marks it: the entry stays in the list with a delete state and its row turns read-only. On
 * closing, Validate checks the entries against the challan amounts and, if they pass, rewrites the
 * caller's list in place; otherwise the form stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

using tattva2.csv;

namespace BrileNex.eTds0910.Forms
{
  internal class FrmTds_ChllnDdcteesRev : Form
  {
    /// <summary>
    /// Set by any cell value change, by deleting an added row and by accepting CSV entries. Nothing
    /// here clears it, so once true it stays true. It is public, so the caller can still read it
    /// after the dialog closes.
    /// </summary>
    public bool mControlsChanged = false;

    #region Colors to Mark Different Revision States
    /// <summary>
    /// Yellow marks hand edits (VfMn, ATMn), blue marks automatic or PAN changes (VfAt, VfPE),
    /// coral marks deleted entries and green marks entries added in this session.
    /// </summary>
    private static readonly Color Klr_ModifyManl = Color.LightYellow;
    private static readonly Color Klr_ModifyAuto = Color.LightBlue;
    private static readonly Color Klr_Delete = Color.LightCoral;
    private static readonly Color Klr_Add = Color.LightGreen;

    #endregion

    private iClientInterface mClientInterface = null;

    private Tds_Challan mMnChlln = null;
    /// <summary>
    /// This is the caller's own list, not a copy. Imports append to it and a successful Validate
    /// clears and refills it, so the caller sees the final entries once the form closes.
    /// </summary>
    private List<Tds_DataNtry> mWrkgNtrys = null;
    /// <summary>
    /// Wraps mWrkgNtrys for the grid. Changes made straight to mWrkgNtrys, such as AddRange or
    /// Clear, only reach the grid after ResetBindings.
    /// </summary>
    private BindingList<Tds_DataNtry> mblWrkgNtrys = null;

    /// <summary>
    /// mDeMode picks column headers and removed columns, mQrtrNo sets the allowed date range, and
    /// mFormNo picks the master side, the zero-rate rule and the CSV layout.
    /// </summary>
    private int mDeMode = TdsDeMode.Raw26Q;
    private int mQrtrNo = 0;
    private int mFormNo = 0;

    /// <summary>
    /// Deductee picker reused by GetDdctee. NewDdctee rebuilds it after a new master entry is
    /// saved, so the picker lists that entry.
    /// </summary>
    private FrmTds_DdcteeList mFrmFileNoList = null;
    /// <summary>
    /// Keyed by deductee code and refilled by RetrieveMstDdctee. GetDdctee uses it for the
    /// not-found check, and RefineData re-keys its values by PAN for CSV import.
    /// </summary>
    private Dictionary<string, Tds_MstDdctee> mDicMstDdcteeCds = new Dictionary<string, Tds_MstDdctee>();

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Form CONSTRUCTOR
    /// </summary>
    public FrmTds_ChllnDdcteesRev(iClientInterface pClientInterface, Tds_Challan pMain, List<Tds_DataNtry> pOthr, int pDeMode, int pQrtrNo, int pFormNo)
    {
      mClientInterface = pClientInterface;

      mMnChlln = pMain;
      mWrkgNtrys = pOthr;
      // The grid and the code share this wrapper, so rows added in the grid land in mWrkgNtrys as
      // well.
      mblWrkgNtrys = new BindingList<Tds_DataNtry>(mWrkgNtrys);

      mDeMode = pDeMode;
      mQrtrNo = pQrtrNo;
      mFormNo = pFormNo;
      // Form number 1 uses deductee-of value 2 and every other form uses 1. RetrieveMstDdctee and
      // NewDdctee use the same mapping, so the picker and the code dictionary draw from the same
      // master side.
      if (mFormNo == 1)
        mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface, 2, false);
      else
        mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface, 1, false);

      // InitializeComponent must run first, because CustomInitialize reads the grid columns and
      // text boxes it creates.
      InitializeComponent();

      CustomInitialize();

      // this will determine if ANY of the controls are changed
      dgvDdctees.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
    }

    /// <summary>
    /// CUSTOM INITIALIZE
    /// </summary>
    private void CustomInitialize()
    {
      SuspendLayout();
      // Appends the challan's BSR code and serial to the designer title, so the user can see which
      // challan is open.
      Text += (" ( BSR Code :" + mMnChlln.Bnk_BSR_Cd + ",  Challan Srl.# " + mMnChlln.Chln_SrlNo + " )");

      #region Form Setup
      // Columns come only from the designer, where each one binds a Tds_DataNtry property through
      // its DataPropertyName.
      dgvDdctees.AutoGenerateColumns = false;
      dgvDdctees.DataSource = mblWrkgNtrys;
      Utils_Gui.KeepDgvNewRow(dgvDdctees, mblWrkgNtrys);

      // Challan figures sit in the upper row of text boxes. Interest and others are shown as one
      // sum, matching how deductee amounts are summed in ShowTxtBoxTotals and Validate.
      tbChlln_Tax.Text = mMnChlln.Amt_Tax.ToString();
      tbChlln_Surchrg.Text = mMnChlln.Amt_Surchrg.ToString();
      tbChlln_ECss.Text = mMnChlln.Amt_ECss.ToString();
      tbChlln_Othrs.Text = (mMnChlln.Amt_Int + mMnChlln.Amt_Others).ToString();

      // set all VISUAL & FUNCTIONAL Properties of Form, Buttons and Dgv
      Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
      Utils_Gui.SetButtonProperties(btnImportCsv, "Pick a File  (Excel *.csv) of DEDUCTEE Entries for the Selected CHALLAN  . . .", false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
      Utils_Gui.SetButtonProperties(btnImportCsv, Messages.Tds_FrmImportCsv, false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);

      // tds LOWER DEDUCTION REASON List
      ListControlItem.AssignListToDgvcCombo(dgvcLowr_Dedn_Reason, UtilsApp.StringPairs(TdsLowrReason.sDesc, TdsLowrReason.iValue, false));

      // 27EQ (collection) only relabels headers. 24Q (salaries) relabels code and amount and
      // removes the rate column, so that property cannot be edited in the grid.
      if (mDeMode == TdsDeMode.Raw27EQ)
      {
        dgvcCr_Pay_Date_Str.HeaderText = "Paid/Dr. Date";
        dgvcCr_Pay_Amt.HeaderText = "Amount Paid/Dr.";
        dgvcAmt_Tds.HeaderText = "Tcs";
        dgvcTot_FnlTax_Ddctd.HeaderText = "Total\u00A0Tcs";
      }
      else if (mDeMode == TdsDeMode.Raw24Q)
      {
        dgvcDdee_Cd.HeaderText = "Employee Code";
        dgvcDe_Name.HeaderText = "Employee  Name";
        dgvcCr_Pay_Amt.HeaderText = "Taxable Amount";
        // we dont have TARIFF% for Salaries Sheet
        dgvDdctees.Columns.Remove(dgvcPc_TotTds);
      }

      // hide TCS only columns of PURCHASE VALUE in TDS
      if (mDeMode != TdsDeMode.Raw27EQ)
        dgvDdctees.Columns.Remove(dgvcTcs_TotPurchase);
      #endregion

      // Fills the deductee total boxes from the entries as loaded, before any edit.
      ShowTxtBoxTotals();

      // Fills the code dictionary. The ListChanged handler is attached after this point, so
      // entries already in the list are never marked as added.
      RetrieveMstDdctee();

      // dgv Value Changed, RowAdded : To Mark DIFFERENCE in REVISION and NEW ADDITIONS
      mblWrkgNtrys.ListChanged += new ListChangedEventHandler(mblWrkgNtrys_ListChanged);
      // dgv EDITING CONTROL SHOWING only to UPPER the DDctees Code
      dgvDdctees.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvDdctees_EditingControlShowing);

      ResumeLayout(false);
    }

    /// <summary>
    /// MARK REVISION STATES & COLORS OF THE LIST LOADED INTO GRID AT START
    /// </summary>
    private void ShowCurrList()
    {
      DataGridViewRow mRow;
      Tds_DataNtry mDataNtry;
      // Covers every grid row, including the trailing new row, whose DataBoundItem is null.
      for (int intLoop = 0; intLoop < dgvDdctees.Rows.Count; intLoop++)
      {
        mRow = dgvDdctees.Rows[intLoop];
        mDataNtry = (Tds_DataNtry)mRow.DataBoundItem;

        // could be empty 
        if (mDataNtry == null)
          continue;

        // check all RevisionStates
        switch (mDataNtry.RevisionState)
        {
          // Only verified entries are re-evaluated, and a PAN change wins over other automatic
          // changes. Manual changes are not checked here; dgvDdctees_CVC picks them up on the
          // first edit.
          case Tds_DataNtry.RvsnSt_Verfd:
            // check for change in PAN
            if (mDataNtry.HasChanged_PAN())
            {
              mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_VfPE;
              mRow.DefaultCellStyle.BackColor = Klr_ModifyAuto;
            }
            // check for AUTO_EDITS in All Values
            else if (mDataNtry.HasChangedAuto(mFormNo))
            {
              mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_VfAt;
              mRow.DefaultCellStyle.BackColor = Klr_ModifyAuto;
            }
            break;
          case Tds_DataNtry.RvsnSt_Add:
            mRow.DefaultCellStyle.BackColor = Klr_Add;
            break;
          case Tds_DataNtry.RvsnSt_VfDl:
          case Tds_DataNtry.RvsnSt_ATDl:
          case Tds_DataNtry.RvsnSt_MnDl:
            // Deleted rows are read-only, so they can't be edited until Shift+Delete restores them
            // in dgv_KeyDown.
            mRow.ReadOnly = true;
            mRow.DefaultCellStyle.BackColor = Klr_Delete;
            break;
          case Tds_DataNtry.RvsnSt_VfAt:
          case Tds_DataNtry.RvsnSt_VfPE:
            mRow.DefaultCellStyle.BackColor = Klr_ModifyAuto;
            break;
          case Tds_DataNtry.RvsnSt_ATMn:
          case Tds_DataNtry.RvsnSt_VfMn:
            mRow.DefaultCellStyle.BackColor = Klr_ModifyManl;
            break;
          default:
            break;
        }
      }
    }

    #region EVENTS

    private void mblWrkgNtrys_ListChanged(object sender, ListChangedEventArgs e)
    {
      // ItemAdded fires when the grid commits its new row and for the Ctrl+Alt+R copy. AddRange
      // followed by ResetBindings raises Reset instead, so CSV-imported entries are not handled
      // here.
      switch (e.ListChangedType)
      {
        case ListChangedType.ItemAdded:
          {
            Tds_DataNtry mAddedRow = mblWrkgNtrys[e.NewIndex];
            if (mAddedRow != null)
            {
              // Stamps the open challan's serial so that Validate's serial check passes for rows
              // added by hand.
              mAddedRow.Chln_SrlNo_Csv = mMnChlln.Chln_SrlNo;
              // ** Automatically adds rows to the end of the DataGridView.
              // adding a NEW ROW : Set REVision Sat to ADD and BackClr
              mAddedRow.RevisionState = Tds_DataNtry.RvsnSt_Add;
              dgvDdctees.Rows[e.NewIndex].DefaultCellStyle.BackColor = Klr_Add;
            }
          }
          break;
        case ListChangedType.ItemDeleted:
          // Clears the color left at the index of the removed item.
          dgvDdctees.Rows[e.NewIndex].DefaultCellStyle.BackColor = Color.Empty;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Setting DEDUCTEE CODE field TO AUTO-UPPERCASE
    /// </summary>
    private void dgvDdctees_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      // Only the deductee code column gets this; its editing control is a text box, so the cast
      // holds there.
      if ((dgvDdctees.CurrentCell != null) && dgvDdctees.Columns[dgvDdctees.CurrentCell.ColumnIndex] == dgvcDdee_Cd)
      {
        DataGridViewTextBoxEditingControl mDgvTBoxEditCntrl = (DataGridViewTextBoxEditingControl)e.Control;
        mDgvTBoxEditCntrl.CharacterCasing = CharacterCasing.Upper;
      }
    }

    /// <summary>
    /// STORE Deductee Master KEY with OBJECT
    /// </summary>
    private void StoreDedcteeCds(Tds_MstDdctee[] pDdctee)
    {
      // Builds a fresh dictionary on every call. If two master entries share a code, the later one
      // wins.
      mDicMstDdcteeCds = new Dictionary<string, Tds_MstDdctee>();
      foreach (Tds_MstDdctee mDedctee in pDdctee)
      {
        mDicMstDdcteeCds[mDedctee.Ddee_Cd] = mDedctee;
      }
    }
    #endregion

    /// <summary>
    /// SET TO TRUE  WHEN  ANY CONTROL CHANGED IN THIS FORM
    /// </summary>
    private bool ControlsChanged
    {
      get { return mControlsChanged; }
      set { mControlsChanged = value; }
    }

    /// <summary>
    /// GENERIC - HANDLES : CONTROLS CHANGED EVENTS
    /// </summary>
    private void ControlsChangedHandler(object pSender, EventArgs pEvent)
    {
      // Raised by every CellValueChanged on the grid, including values set by code inside
      // dgvDdctees_CVC.
      ControlsChanged = true;
    }

    #region DGV Events

    /// <summary>
    /// On user DELETING a ROW - Modify Delete State Accordingly
    /// </summary>
    private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
    {
      // Only removing an added row sets ControlsChanged here. The other deletions change the
      // revision state but leave the flag as it was.
      bool mControlsGotChanged = false;

      DataGridViewRow mRow = e.Row;
      // Skips the grid's empty new row, which has no bound entry.
      if (mRow != null && mRow.DataBoundItem != null && mRow.DataBoundItem is Tds_DataNtry)
      {
        Tds_DataNtry mDataNtry = (Tds_DataNtry)(e.Row.DataBoundItem);

        // NOTE: READ-ONLY should be set ONLY in case of VERFD-OThrwse AT-STATUS
        //  otherwize CaNNot be reveritbale !!
        switch (mDataNtry.RevisionState)
        {
          // Removal of an added row is not cancelled, so the entry really leaves the list and
          // RowsRemoved refreshes the totals.
          case Tds_DataNtry.RvsnSt_Add:
            mControlsGotChanged = true;
            break;
          case Tds_DataNtry.RvsnSt_Verfd:
          case Tds_DataNtry.RvsnSt_VfDl:
            // Cancelling keeps the entry in the list, so it reaches Validate and is saved with a
            // delete state. Verified entries become VfDl, and deleting a VfDl row again leaves it
            // unchanged.
            e.Cancel = true;
            mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_VfDl;
            mRow.ReadOnly = true;
            mRow.DefaultCellStyle.BackColor = Klr_Delete;
            break;
          case Tds_DataNtry.RvsnSt_VfAt:
          case Tds_DataNtry.RvsnSt_VfPE:
          case Tds_DataNtry.RvsnSt_ATDl:
            e.Cancel = true;
            // Entries with automatic or PAN changes become ATDl. Shift+Delete restores ATDl to
            // VfAt, so a VfPE entry comes back as VfAt.
            mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_ATDl;
            mRow.ReadOnly = true;
            mRow.DefaultCellStyle.BackColor = Klr_Delete;
            break;
          case Tds_DataNtry.RvsnSt_ATMn:
          case Tds_DataNtry.RvsnSt_VfMn:
          case Tds_DataNtry.RvsnSt_MnDl:
            e.Cancel = true;
            // Entries with manual changes become MnDl, and Shift+Delete restores MnDl to VfMn; an
            // ATMn entry therefore returns as VfMn.
            mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_MnDl;
            mRow.ReadOnly = true;
            mRow.DefaultCellStyle.BackColor = Klr_Delete;
            break;
          default:
            break;
        }

        if (mControlsGotChanged)
          ControlsChanged = true;
      }
    }

    /// <summary>
    /// SHOWING TOTAL BOX VALUES FROM DGV - TAX, %, & other AMOUNT 
    /// </summary>
    private void ShowTxtBoxTotals()
    {
      // Sums only entries that are not in a delete state. Example: Amt_Tds values of 100 and 50,
      // with the 50 entry in MnDl, show 100.
      double mAmt_Tds = 0.0;
      double mAmt_Surchrg = 0.0;
      double mAmt_ECss = 0.0;
      double mAmt_Othrs = 0;
      foreach (Tds_DataNtry mDtNtry in mblWrkgNtrys)
      {
        // show only NON-DELETED Values
        if (mDtNtry.RevisionState != Tds_DataNtry.RvsnSt_VfDl &&
            mDtNtry.RevisionState != Tds_DataNtry.RvsnSt_ATDl &&
            mDtNtry.RevisionState != Tds_DataNtry.RvsnSt_MnDl)
        {
          mAmt_Tds += mDtNtry.Amt_Tds;
          mAmt_Surchrg += mDtNtry.Amt_Surchrg;
          mAmt_ECss += mDtNtry.Amt_ECss;
          mAmt_Othrs += mDtNtry.Amt_Int + mDtNtry.Amt_Othrs;
        }
      }
      // Plain double ToString, with no number format, unlike the N0 format of the grid cells.
      tbDdctee_Tax.Text = mAmt_Tds.ToString();
      tbDdctee_Surchrg.Text = mAmt_Surchrg.ToString();
      tbDdctee_ECss.Text = mAmt_ECss.ToString();
      tbDdctee_Othrs.Text = mAmt_Othrs.ToString();
    }

    #endregion

    #region CHECK USER INPUT VALUES : VALIDATION

    /// <summary>
    /// DATA SHOULD be VALIDATED IN FORM-CONTROLS_CHANGED EVENT
    /// </summary>
    private void FrmClsgFrm_RawDdctees(object sender, FormClosingEventArgs e)
    {
      // Commits the cell being edited, so the value still being typed is included in validation.
      dgvDdctees.CommitEdit(DataGridViewDataErrorContexts.LeaveControl);
      // A false result keeps the form open; Validate has already shown its messages. Every close
      // request goes through this check.
      e.Cancel = !Validate(mWrkgNtrys.ToArray());
    }

    private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
    {
      // Grid conversion errors, such as text in an amount cell, are handed to the shared error
      // handler instead of the grid's default dialog.
      UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
    }

    /// <summary>
    /// `CTRL-ALT-R` to add a copy of the row with zero amounts, `SHIFT-DEL` to return a deleted row's state
    /// *** using `e.Handled` to prevent failure to capture in dgv_KeyDown..??!!
    /// </summary>
    private void dgv_KeyDown(object sender, KeyEventArgs e)
    {
      // Leaves keys already handled by another handler alone.
      if (e.Handled)
        return;

      DataGridView mDgv = (DataGridView)sender;
      DataGridViewRow mRow = mDgv.CurrentRow;
      if (mRow == null)
        return;

      // The new row has no bound entry, so neither key combination works there.
      Tds_DataNtry mDataNtry = (Tds_DataNtry)(mRow.DataBoundItem);
      if (mDataNtry == null) // Empty ROw
        return;

      // code to add a copy of the ROW with ZERO amounts
      if (e.Alt && e.Control && e.KeyCode == Keys.R)
      {
        // Copies the current entry and zeroes its counter and every amount. Adding it raises
        // ItemAdded, which marks the copy as added, colors it green and stamps the challan serial.
        // At close, FilterBadDataBeforeSaveDdctees drops the copy unless a positive Cr/Pay amount
        // is entered.
        Tds_DataNtry mNtry = (Tds_DataNtry)mDataNtry.Clone();
        mNtry.Ctr = 0;
        mNtry.Cr_Pay_Amt = 0.0F;
        mNtry.Amt_Tds = 0.0F;
        mNtry.Amt_Surchrg = 0.0F;
        mNtry.Amt_ECss = 0.0F;
        mNtry.Amt_Int = 0.0F;
        mNtry.Amt_Othrs = 0.0F;
        mblWrkgNtrys.Add(mNtry);
      }
      // code to reduce the ROW TO ORIGIN state from DELETE state
      else if (e.Shift && e.KeyCode == Keys.Delete)
      {
        // Each delete state goes back to the state its deletion came from, with the matching
        // color, and the row becomes editable again. Other states are left as they are, and the
        // key is not suppressed for them.
        switch (mDataNtry.RevisionState)
        {
          case Tds_DataNtry.RvsnSt_VfDl:
            mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_Verfd;
            mRow.DefaultCellStyle.BackColor = Color.Empty;
            mRow.ReadOnly = false;
            // Suppressing the key marks it handled, so the grid takes no further action on it.
            e.SuppressKeyPress = true;
            break;
          case Tds_DataNtry.RvsnSt_MnDl:
            mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_VfMn;
            mRow.DefaultCellStyle.BackColor = Klr_ModifyManl;
            mRow.ReadOnly = false;
            e.SuppressKeyPress = true;
            break;
          case Tds_DataNtry.RvsnSt_ATDl:
            mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_VfAt;
            mRow.DefaultCellStyle.BackColor = Klr_ModifyAuto;
            mRow.ReadOnly = false;
            e.SuppressKeyPress = true;
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Row Column VALIDATING - ONLY DATES is checked similar to PASTE location of clipboard.paste
    /// </summary>
    private void dgv_CllVldtg(object sender, DataGridViewCellValidatingEventArgs e)
    {
      String mT_Input = Convert.ToString(e.FormattedValue);
      DataGridView mDgv = (DataGridView)sender;
      DataGridViewRow mRw = mDgv.Rows[e.RowIndex];
      DataGridViewColumn mClm = mDgv.Columns[e.ColumnIndex];

      // Only bound rows in the credit/payment date column are checked. Cancel keeps focus in the
      // cell until the date is fixed.
      if (mRw != null && mRw.DataBoundItem != null)
      {
        if (mClm == dgvcCr_Pay_Date_Str)
        {
          e.Cancel = !CheckCrPayDate(e);
        }
      }
    }

    /// <summary>
    /// VALIDATE CREDIT DATES - 
    /// </summary>
    private bool CheckCrPayDate(DataGridViewCellValidatingEventArgs e)
    {
      // Starts as true, so a date that doesn't parse (DateBad) or any exception inside the try
      // accepts the value here. Blank dates are caught later by Validate.
      bool mRetVal = true;

      try
      {
        // Both quarter bounds are inclusive: a date equal to mQDtFrm or mQDtTo passes, and only
        // one outside them shows the message.
        DateTime mQDtFrm = eUtils.SetQrtrFrom(mQrtrNo);
        DateTime mQDtTo = eUtils.SetQrtrTo(mQrtrNo);
        DateTime mDdt = UtilsDate.StringToDate((string)e.FormattedValue);

        // if DATE is valid AND FALLS OUTSIDE the RANGE OF THIS QRTR
        if (
          mDdt != UtilsDate.DateBad
          &&
          (
            mDdt < mQDtFrm
            ||
            mDdt > mQDtTo
          )
        )
        {
          MessageBox.Show(
            "\nBILL / PAYMENT DATE is not in Range  !!\n\n" +
            "As per Selected QUARTER, DATE should be between  [ " + mQDtFrm.ToString("dd/MM/yyyy") +
            " - " + mQDtTo.ToString("dd/MM/yyyy") +
            " ]",
            Messages.Gen_HdgInvalidDate,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error
          );

          mRetVal = false;
        }
      }
      catch
      {
      }
      return mRetVal;
    }
    #endregion

    #region DGV EVENTS

    #region dgvDdctees Functions

    /// <summary>
    /// !!!!CURRENTCELLCHANGED Didnt work on COMBOX's - BUT CV-Changed works !!!
    /// § Calculation & all
    /// </summary>
    private void dgvDdctees_CVC(object sender, DataGridViewCellEventArgs e)
    {
      #region Calculation Section of AMT_TDS, AMT_SRCHRG, ADT_ECSS, DEDCTEE CODE, PCENTAGE

      #region TotalTds, TotalEcss, TotalSurcharge, in Bottom Controls are Calculated in This Method

      // Header cells raise the event with -1 indices, which this check skips.
      int rwInd = e.RowIndex;
      int clmInd = e.ColumnIndex;

      DataGridView dgv = dgvDdctees;

      if (rwInd >= 0 && clmInd >= 0 && rwInd < dgv.Rows.Count)
      {
        DataGridViewRow mRow = dgv.Rows[rwInd];
        Tds_DataNtry mDataNtry = (Tds_DataNtry)mRow.DataBoundItem;

        DataGridViewColumn mClmn = dgv.Columns[e.ColumnIndex];

        // Amount edits refresh the totals and commit at once, so the bound entry gets the new
        // amount.
        if (mClmn == dgvcAmt_Tds || mClmn == dgvcAmt_Surchrg || mClmn == dgvcAmt_ECss)
        {
          ShowTxtBoxTotals();
          // Mono's grid has stored the value already, and its CommitEdit would raise this again
          if (!Utils_Gui.OnMono) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit); //so that , DATAACCEESING calcs Total !!
          // Redraws the row so the read-only Total Tax column, bound to Tot_FnlTax_Ddctd, shows
          // the updated value.
          dgv.InvalidateRow(e.RowIndex);
        }
        else if (mClmn == dgvcDdee_Cd) // fetch Values of Deductee Master on Chnging Code Manually
        {
          // GetDdctee may show a prompt and the picker. If nothing is chosen it returns a fresh
          // Tds_MstDdctee, and the four fields are copied from that blank object.
          Tds_MstDdctee tmp_MstDdctees = GetDdctee(mDataNtry.Ddee_Cd);

          mDataNtry.Ddee_Id = tmp_MstDdctees.Ddee_Id;
          mDataNtry.Ddee_Cd = tmp_MstDdctees.Ddee_Cd;
          mDataNtry.De_Name = tmp_MstDdctees.De_Name;
          mDataNtry.De_PAN = tmp_MstDdctees.De_PAN;
        }

        #endregion

        // ASSIGN REVISION STATUS & COLOR !!!!!!!!
        if (mDataNtry.RevisionState != Tds_DataNtry.RvsnSt_Add)
        {
          // Examples: only an automatic change gives VfAt in blue; automatic plus manual gives
          // VfMn in yellow; PAN plus manual gives ATMn with the yellow color. If every edit is
          // undone, the entry returns to Verfd with no color.
          bool mPanChng = false;
          bool mOtherChng = false;

          // CHANGEd ***with PAN *** FIELD Affected !!
          if (mDataNtry.HasChanged_PAN())
          {
            mPanChng = true;
            mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_VfPE;
            mRow.DefaultCellStyle.BackColor = Klr_ModifyAuto;
          }

          // check IF ANY OF THE Field VALUES VALUES ARE CHANGED IN CID !!  AUTO !!
          if (mDataNtry.HasChangedAuto(mFormNo))
          {
            mOtherChng = true;
            mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_VfAt;
            mRow.DefaultCellStyle.BackColor = Klr_ModifyAuto;
          }

          // check IF ANY OF THE Field VALUES VALUES ARE CHANGED **Manually** IN CID !!  Manual !!
          if (mDataNtry.HasChangedManual())
          {
            mOtherChng = true;
            mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_VfMn;
            mRow.DefaultCellStyle.BackColor = Klr_ModifyManl;
          }

          // Only when no check matched does the entry fall back to verified.
          bool mNone = !mPanChng && !mOtherChng;
          if (mNone)
          {
            mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_Verfd;
            mRow.DefaultCellStyle.BackColor = Color.Empty;
          }

          // A PAN change plus any other change gives ATMn, whichever check set the state last,
          // while the row keeps the color of that last check.
          if (mPanChng && mOtherChng)
            mDataNtry.RevisionState = Tds_DataNtry.RvsnSt_ATMn;
        }
      }
      #endregion
    }

    private void dgvDdcteesRaw_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
      // Runs after an added row is really removed, so the totals drop its amounts.
      ShowTxtBoxTotals();
    }

    /// <summary>
    /// CommitCurrent Edit on Changing (occasionally) for Automatic Row Calculation
    ///  § 
    /// </summary>
    private void CCDSC_dgvDdctees(object sender, EventArgs e)
    {
      // CurrentCellDirtyStateChanged fires as soon as a cell becomes dirty. Committing amount
      // cells at once raises CellValueChanged while the cell still has focus, so the totals track
      // typing.
      DataGridViewCell mCell = dgvDdctees.CurrentCell;

      // TAX,SURCHRG, ECss
      if ((mCell.ColumnIndex == dgvcAmt_Tds.Index || mCell.ColumnIndex == dgvcAmt_Surchrg.Index || mCell.ColumnIndex == dgvcAmt_ECss.Index))
      {
        if (dgvDdctees.IsCurrentCellDirty)
        {
          dgvDdctees.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
      }
    }

    #endregion

    #endregion

    /// <summary>
    /// Fetches Deductee details from Master on the given CODE. 
    /// if not FOUND in Master, offers a NEW addition, otherwise shows the Master list for selection
    /// </summary>
    /// <param name="pDdcteeCd">DEDUCTEE CODE TO SEARCH</param>
    private Tds_MstDdctee GetDdctee(string pDdcteeCd)
    {
      // Returned unchanged when the user picks nothing in the picker or the new-entry form isn't
      // saved.
      Tds_MstDdctee oDdctee = new Tds_MstDdctee();

      bool mCreateNew = false;
      // The prompt appears only for a non-empty code that is missing from the dictionary. An empty
      // code or a known code goes straight to the picker.
      if (UtilsString.HasContent(pDdcteeCd) && !mDicMstDdcteeCds.ContainsKey(pDdcteeCd))
      {
        DialogResult mResult = MessageBox.Show(
          "DEDUCTEE Code Not Found in Master !!!\n\n" +
          "Click <YES> for NEW Addition, <NO> for Master HELP",
          "New DEDUCTEE  ??",
          MessageBoxButtons.YesNo,
          MessageBoxIcon.Warning,
          MessageBoxDefaultButton.Button2
        );

        // The default button is No, so pressing Enter opens the picker instead of the new-entry
        // form.
        mCreateNew = mResult == DialogResult.Yes;
      }

      if (mCreateNew)
        oDdctee = NewDdctee(pDdcteeCd);
      // SHOWS THE MASTER LIST TO SELECT THE DEDUCTEE
      else
      {
        // The picker is opened with the code in upper case, and a null code is passed as an empty
        // string.
        mFrmFileNoList.ShowDialog((pDdcteeCd ?? string.Empty).ToUpper());

        // selected Deductee FOUND ???!!
        if (mFrmFileNoList.SelectedParty != null)
        {
          oDdctee = mFrmFileNoList.SelectedParty;
        }
      }
      return oDdctee;
    }

    /// <summary>
    /// RETRIEVE Deductee MASTER for the current Client and STORE their Codes
    /// </summary>
    private Tds_MstDdctee[] RetrieveMstDdctee()
    {
      // Asks for the current client's master on the side chosen by mFormNo (value 2 for form 1,
      // otherwise 1).
      Tds_MstDdcteesInfo mDdcteesInfo = new Tds_MstDdcteesInfo();
      mDdcteesInfo.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;
      mDdcteesInfo.Dedctee_Of = mFormNo == 1 ? 2 : 1;
      Tds_MstDdctee[] mDdctees = mClientInterface.Tds.TdsMstDdcteesRetrieve(mDdcteesInfo);
      // Every retrieval replaces the code dictionary, so later lookups see newly saved entries.
      StoreDedcteeCds(mDdctees);
      return mDdctees;
    }

    /// <summary>
    /// GIVES POPUP FORM for NEW DDCTEE NTRY. 
    /// ON Submit, RETRIEVE Ddctee From MASTER,
    /// then STORE/USE the newly ADDED Ddctee
    /// </summary>
    /// <returns></returns>
    private Tds_MstDdctee NewDdctee(string pDdcteeCd)
    {
      Tds_MstDdctee oDdctee = new Tds_MstDdctee();
      // Opens the master entry form with the code filled in.
      FrmTds_MstDdctee mFrmDdctee = new FrmTds_MstDdctee(mClientInterface, false, pDdcteeCd, 1);
      mFrmDdctee.ShowDialog();

      // after saving, (ain't `SingleMode`, so, its not) ---- so, manually fetch the same item 
      // in list RETRIEVED FROM DTABASE jus now !!!
      if (mFrmDdctee.SavedAndClosed)
      {
        // Re-reads the master, which also refreshes the code dictionary, and takes the first entry
        // whose code equals pDdcteeCd exactly, case included. If none matches, the blank object is
        // returned.
        Tds_MstDdctee[] mDdctees = RetrieveMstDdctee();
        foreach (Tds_MstDdctee mDdctee in mDdctees)
        {
          if (mDdctee.Ddee_Cd.Equals(pDdcteeCd))
          {
            oDdctee = mDdctee;
            break;
          }
        }
        // RE-ORDER THE LOCAL FILTERED LIST , alphabetical order
        mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface, mFormNo == 1 ? 2 : 1, false);
      }
      return oDdctee;
    }

    #region FILE ACTIONS

    /// <summary>
    /// VALIDATES the DEDUCTEE Entries against the CHALLAN; on success replaces the working list
    /// </summary>
    /// <param name="pData">Deductee Entries to validate</param>
    private bool Validate(Tds_DataNtry[] pData)
    {
      // ------------ EACH ITEM -------------------      
      bool mRetValue = true;

      // Flags gather problems across all entries, so each of these messages is shown once, however
      // many entries fail.
      bool mDdteeIdM1 = false;
      bool mBlankCrPayDt = false;
      bool mDiffChlnSerial = false;

      double mTot_Tax = 0.00F;
      double mTot_Surchrg = 0.00F;
      double mTot_ECss = 0.00F;
      double mTot_Ints = 0.00F;

      // clean and correct GRID DATA, For WITHOUT ANY SORT of empty rows and others
      Tds_DataNtry[] mCorrctdNtrys = FilterBadDataBeforeSaveDdctees(pData);
      foreach (Tds_DataNtry mNtry in mCorrctdNtrys)
      {
        // One last check for EDIT modifitions in Other feilds.. bcoz of Not having event on COLUMN.COlumnChanged
        if (mNtry.RevisionState == Tds_DataNtry.RvsnSt_Verfd)
        {
          if (mNtry.HasChangedAuto(mFormNo))
            mNtry.RevisionState = Tds_DataNtry.RvsnSt_VfAt;
          else if (mNtry.HasChanged_PAN())
            mNtry.RevisionState = Tds_DataNtry.RvsnSt_VfPE;
        }

        // only NON-DELETED Ntrys are totalled
        if (mNtry.RevisionState != Tds_DataNtry.RvsnSt_VfDl &&
            mNtry.RevisionState != Tds_DataNtry.RvsnSt_ATDl &&
            mNtry.RevisionState != Tds_DataNtry.RvsnSt_MnDl)
        {
          mTot_Tax += mNtry.Amt_Tds;
          mTot_Surchrg += mNtry.Amt_Surchrg;
          mTot_ECss += mNtry.Amt_ECss;
          mTot_Ints += mNtry.Amt_Int + mNtry.Amt_Othrs;
        }

        // 1. check for Mandatory INPUTS error
        if (mNtry.Ddee_Id == -1)
        {
          mDdteeIdM1 = true;
        }

        // credit/payment dt
        if (!UtilsDate.HasDate(mNtry.Cr_Pay_Date))
        {
          mBlankCrPayDt = true;
        }

        // compared CHLN HADNT BEEN changed
        if (mNtry.Chln_SrlNo_Csv != mMnChlln.Chln_SrlNo)
        {
          mDiffChlnSerial = true;
        }

        // Zero rate with no lower-deduction reason is rejected except on form 27Q and on rows with
        // no deductee. The message is shown inside the loop, once for each such entry.
        if (mNtry.Ddee_Id != -1 && mFormNo != TdsFormNo.F27Q
            && mNtry.Pc_TotTds == 0.0 && mNtry.Lowr_Dedn_Reason == 0)
        {
          MessageBox.Show(
            "\nEntries FOUND with ZERO TAX % & Reason as Blank  !!\n\n" +
            "Please Select the LOWER DEDUCTION REASON and Come Back . . .",
            "Blank TAX RATE % !!!",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error
          );
          mRetValue = false;
        }
      }

      #region ERROR CHECKs

      if (mDdteeIdM1)
      {
        MessageBox.Show(
          "\nEntries FOUND with Blank DEDUCTEES  !!\n\n" +
          "Please Correct and Come Back . . .",
          "Blank DEDUCTEE  !!!",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );
        mRetValue = false;
      }

      if (mBlankCrPayDt)
      {
        MessageBox.Show(
        "\nEntries FOUND with Blank BILL / PAYMENT DATES  !!\n\n" +
          "Please correct and Come Back . . .",
          " Blank Cr/Pay DATES  !!!",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );
        mRetValue = false;
      }

      if (mDiffChlnSerial)
      {
        MessageBox.Show(
          "\nDeductee Entries FOUND with Different CHALLAN NUMBER  !!\n\n" +
          "Please correct the Deductee CHALLAN SERIAL # and come Back . . .",
          "WRONG Challan Serial Number  !!!",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );
        mRetValue = false;
      }

      // The check is strictly greater, so equal totals pass. Example: with challan tax 1000,
      // entries of 600 and 500 total 1100 and are rejected, while 600 and 400 pass.
      if (mTot_Tax > mMnChlln.Amt_Tax)
      {
        MessageBox.Show(
          "DEDUCTEE TAX cannot be more than CHALLAN TAX  !!\n" +
          "   (Challan Tax : " + mMnChlln.Amt_Tax +
          ",  Deductees Tax : " + mTot_Tax +
          ")" +
          "\n\nPlease correct and Come Back . . .",
          "EXCESS Tax Selection  !!!",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );
        mRetValue = false;
      }

      if (mTot_Surchrg > mMnChlln.Amt_Surchrg)
      {
        MessageBox.Show(
          "DEDUCTEE SURCHARGE cannot be more than CHALLAN SURCHARGE  !!\n" +
          "   (Challan Surcharge : " + mMnChlln.Amt_Surchrg +
          ",  Deductees Surcharge : " + mTot_Surchrg +
          ")" +
          "\n\nPlease correct and Come Back . . .",
          "EXCESS Surcharge Selection  !!!",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );
        mRetValue = false;
      }
      if (mTot_ECss > mMnChlln.Amt_ECss)
      {
        MessageBox.Show(
          "DEDUCTEE EDUCATION CESS cannot be more than CHALLAN EDUCATION CESS  !!\n" +
          "   (Challan Edu.Cess : " + mMnChlln.Amt_ECss +
          ",  Deductees Edu.Cess : " + mTot_ECss +
          ")" +
          "\n\nPlease correct and Come Back . . .",
          "EXCESS Education Cess Selection  !!!",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );
        mRetValue = false;
      }
      // Deductee interest plus others is compared with the challan's interest plus others, the
      // same pairing used in the text boxes.
      Double mChlln_OthrAmtTotal = mMnChlln.Amt_Int + mMnChlln.Amt_Others;
      if (mTot_Ints > mChlln_OthrAmtTotal)
      {
        MessageBox.Show(
          "DEDUCTEE OTHER Amount cannot be more than CHALLAN OTHER Amount  !!\n" +
          "   (Challan Amount : " + mChlln_OthrAmtTotal +
          ",  Deductees Amount : " + mTot_Ints +
          ")" +
          "\n\nPlease correct and Come Back . . .",
          "EXCESS OTHERS amount Selection  !!!",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );
        mRetValue = false;
      }
      #endregion

      // Every check has run and shown its message before this point. The list changes only when
      // all of them passed.
      if (mRetValue)
      {
        // Clear Original list and ADD UPDATED VALUES
        mWrkgNtrys.Clear();
        // Refills the caller's list with the filtered entries after stamping them, and
        // ResetBindings rebuilds the grid from it.
        mWrkgNtrys.AddRange(
          SetIdModuSctnLnk(mClientInterface.ITax.CurrentClient.Cust_Id, mDeMode, mMnChlln, mCorrctdNtrys)
        );
        mblWrkgNtrys.ResetBindings();
      }
      return mRetValue;
    }

    /// <summary>
    /// FILTERS & Removes EMPTY MESSED up rows before SAVING into Files or DB
    /// </summary>
    private Tds_DataNtry[] FilterBadDataBeforeSaveDdctees(Tds_DataNtry[] pList)
    {
      List<Tds_DataNtry> mFiltrd = new List<Tds_DataNtry>();
      // Example: an added entry with Cr_Pay_Amt 0 is dropped, while an added one with 500 is kept.
      // Entries in any other state are kept whatever their amounts.
      foreach (Tds_DataNtry mDataNtry in pList)
      {
        // a NEW row (`_Add` REVISION STATE) is kept only with a POSITIVE Cr/Pay Amount
        if
        (
          (mDataNtry.Cr_Pay_Amt > 0.0 && mDataNtry.RevisionState == Tds_DataNtry.RvsnSt_Add)
          || mDataNtry.RevisionState != Tds_DataNtry.RvsnSt_Add
        )
          mFiltrd.Add(mDataNtry);
      }
      return mFiltrd.ToArray();
    }

    /// <summary>
    /// SET Customer Id, Module, Section Code & Quarter to each DEDUCTEE Entry
    /// </summary>
    /// <returns>the same Deductee Entries</returns>
    public Tds_DataNtry[] SetIdModuSctnLnk(long pCustId, int pDeMode, Tds_Challan pChlln, Tds_DataNtry[] pDdctees)
    {
      // Changes the entries in place and returns the same array. The quarter comes from the form's
      // field, not from a parameter.
      foreach (Tds_DataNtry mDdctee in pDdctees)
      {
        mDdctee.Cust_Id = pCustId;
        mDdctee.DE_Module = pDeMode;
        mDdctee.Tds_SectnCd = pChlln.Tds_SectnCd;
        mDdctee.Quartr = mQrtrNo;
      }

      return pDdctees;
    }
    #endregion

    #region CSV IMPORTS
    private void ClickBtnImport(object sender, EventArgs e)
    {
      // CHOOSE FILE FOR IMPORT
      if (DialogResult.OK == ofdCsvImport.ShowDialog())
      {
        // The first CSV line is treated as column headers.
        CsvConfig mCsvConfg = new CsvConfig();
        mCsvConfg.HeaderRow = true;

        FileStream mFilStrm = null;
        try
        {
          // FileShare.ReadWrite lets the file be read while another program still has it open for
          // writing.
          mFilStrm = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
          CsvSerializer<Tds_DataNtry> mCsvSr =
            new CsvSerializer<Tds_DataNtry>(mCsvConfg);
          Tds_DataNtry[] mCsvDetls = null;
          // Form 27Q reads the "CSV-SRaw" layout and every other form reads "CSV-Raw".
          if (mFormNo == TdsFormNo.F27Q)
            mCsvDetls = mCsvSr.DeSerialize(mFilStrm, "CSV-SRaw");
          else
            mCsvDetls = mCsvSr.DeSerialize(mFilStrm, "CSV-Raw");
          int mImprtd = mCsvDetls.Length;

          // This count is taken before RefineData filters the rows, so it includes entries that
          // are rejected later.
          MessageBox.Show("FOUND Entries : " + mImprtd,
           "Imported Entries . . .",
           MessageBoxButtons.OK,
           MessageBoxIcon.Information
         );

          // Only the open challan is passed in, so an imported row must carry that challan's
          // serial.
          Tds_DataNtry[] mRfnd_Ntrrs = RefineData(mCsvDetls, new Tds_Challan[] { mMnChlln });
          // Accepted entries keep the revision state they were read with. ResetBindings raises
          // Reset, not ItemAdded, so they are not marked as added.
          if (mRfnd_Ntrrs.Length > 0)
          {
            mWrkgNtrys.AddRange(mRfnd_Ntrrs);
            mblWrkgNtrys.ResetBindings();
          }
          else
          {
            // Shown when nothing is accepted, including a file with no rows.
            MessageBox.Show(
            Messages.Csv_Msg_NoData + "  [Entries Rejected # " + mImprtd + "]",
            "Imported Entries . . .",
            MessageBoxButtons.OK,
            MessageBoxIcon.Information
          );
          }
        }
        catch (Exception mExcptn)
        {
          // Open, read and refine errors are all reported through the client interface, and the
          // list is left as it was.
          mClientInterface.DisplayException(mExcptn);
        }
        finally
        {
          // The stream is closed on every path, and any failure while closing is ignored.
          if (mFilStrm != null)
          {
            //close the file
            try
            {
              mFilStrm.Close();
            }
            catch { }
          }
        }
      }
    }

    /// <summary>
    /// PICKS UP ENTRIES WHICH FALL THE IN SELECTED QUARTER!
    /// Other Filters : DepCode & SrlNo. of CHALLAN ARE CHECKED AGAINST Challan OF OPENED Challan PROPERLY !!
    /// </summary>
    private Tds_DataNtry[] RefineData(Tds_DataNtry[] pImportedRows, Tds_Challan[] pChllns)
    {
      int mRjctdCrPyDt = 0;
      bool mValidity = true;
      StringBuilder mErrMsg = new StringBuilder("Validation Errors :\n\n");

      #region CHALLAN
      // 1. Making a dicionary for CHALLANS
      Dictionary<String, Tds_Challan> mDictionaryChllnSrls = new Dictionary<string, Tds_Challan>();
      // With one challan passed in, the dictionary has a single key.
      foreach (Tds_Challan mChlln in pChllns)
      {
        mDictionaryChllnSrls[mChlln.Chln_SrlNo] = mChlln;
      }
      #endregion

      #region DDCTEE
      // make dictionary of DEDUCTEES
      Dictionary<string, Tds_MstDdctee> mDitcDdteesPan = new Dictionary<string, Tds_MstDdctee>();
      // Re-keys the master entries by PAN. If two entries share a PAN, the later one wins.
      foreach (String ddContrlKy in mDicMstDdcteeCds.Keys)
      {
        Tds_MstDdctee mMstDdctee = this.mDicMstDdcteeCds[ddContrlKy];
        mDitcDdteesPan[mMstDdctee.De_PAN] = mMstDdctee;
      }
      #endregion

      #region CHECK EACH ENTRY
      List<Tds_DataNtry> mRetVal = new List<Tds_DataNtry>();
      foreach (Tds_DataNtry mEntry in pImportedRows)
      {
        // DEDUCTEE PAN CAN VERIFIED VIA MasterList + Control KEYS [M-NOW PAN is derived from Master]
        Tds_MstDdctee mMstDdctee = null;
        // A row is accepted only if its PAN is in the master, its challan serial is known and its
        // Cr/Pay date falls inside the quarter. A row that fails any of these adds a message line
        // or counts toward the date rejections.
        if (mDitcDdteesPan.TryGetValue(mEntry.De_PAN, out mMstDdctee))
        {
          // CHECK CHALLAN OF IMPORTED ROW
          Tds_Challan mImptdChallan = null;
          if (mDictionaryChllnSrls.TryGetValue(mEntry.Chln_SrlNo_Csv, out mImptdChallan))
          {
            // NOTE : DATE CHECK .. for Verifying QUARTERLY LIST -  BEFORE ACCEPTING COMPLETE LIST !!
            DateTime mQrtrDtFrm = eUtils.SetQrtrFrom(mQrtrNo);
            DateTime mQrtrDtTo = eUtils.SetQrtrTo(mQrtrNo);
            if (mEntry.Cr_Pay_Date >= mQrtrDtFrm && mEntry.Cr_Pay_Date <= mQrtrDtTo)
            {
              // Master id, code and name overwrite the CSV values; the PAN that matched is kept.
              mEntry.Ddee_Id = mMstDdctee.Ddee_Id;
              mEntry.Ddee_Cd = mMstDdctee.Ddee_Cd;
              mEntry.De_Name = mMstDdctee.De_Name;
              mRetVal.Add(mEntry);
            }
            else
            {
              if (mEntry.Cr_Pay_Date < mQrtrDtFrm || mEntry.Cr_Pay_Date > mQrtrDtTo)
              {
                ++mRjctdCrPyDt;
              }
              mValidity = false;
            }
          }
          else
          {
            mErrMsg.Append(
              "Deductee Challan Serial NOT FOUND in CHALLAN Entries  # [" +
              mEntry.Chln_SrlNo_Csv + "]\n"
            );
            mValidity = false;
          }
        }
        else
        {
          mErrMsg.Append("DEDUCTEE NOT FOUND in Master with PAN # [" + mEntry.De_PAN + "]\n");
          mValidity = false;
        }
      }
      // Date rejections are reported once as a count, not row by row.
      if (mRjctdCrPyDt > 0)
        mErrMsg.Append("Entries Found & Rejected which doesn't fall in selected QUARTER (" +
          mQrtrNo + ")  !!!  [# " + mRjctdCrPyDt + "]\n\n" +
          "Please CORRECT the CSV File & comeback ...\n"
        );
      #endregion

      // The error list is shown, yet the accepted entries are still returned and added.
      if (!mValidity)
      {
        MessageBox.Show(
          mErrMsg.ToString(),
          "IMPORT : Data Entry Errors !!",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );
      }

      // if any entries were imported, mark the form as changed
      if (mRetVal.Count > 0)
        ControlsChanged = true;

      return mRetVal.ToArray();
    }
    #endregion

    private void FrmTds_ChllnDdcteesRev_Shown(object sender, EventArgs e)
    {
      // Runs after the grid has rows for the bound list, so row colors and read-only flags can be
      // set on them.
      ShowCurrList();
    }

    #region Dispose RELATED

    /// <summary>
    /// Clean up any resources
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container when it exists, then lets the base form dispose its
      // controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region DESIGNER CODE
    /// <summary>
    /// DESIGNED CODE OF THE FORM
    /// </summary>
    private void InitializeComponent()
    {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvDdctees = new System.Windows.Forms.DataGridView();
            this.dgvcDdee_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDe_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcChln_SrlNo_Csv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCr_Pay_Date_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDdctn_Date_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCr_Pay_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAmt_Tds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAmt_Surchrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAmt_ECss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTot_FnlTax_Ddctd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPc_TotTds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLowr_Dedn_Reason = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcTcs_TotPurchase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCrtfct_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCrtfct_FrnshgDt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnImportCsv = new System.Windows.Forms.Button();
            this.ofdCsvImport = new System.Windows.Forms.OpenFileDialog();
            this.gbxDetls = new System.Windows.Forms.GroupBox();
            this.tbDdctee_Othrs = new System.Windows.Forms.TextBox();
            this.tbChlln_Othrs = new System.Windows.Forms.TextBox();
            this.lblOthrsTot = new System.Windows.Forms.Label();
            this.lblSurchrg = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblDdctee = new System.Windows.Forms.Label();
            this.tbDdctee_Tax = new System.Windows.Forms.TextBox();
            this.lblChlln = new System.Windows.Forms.Label();
            this.tbDdctee_Surchrg = new System.Windows.Forms.TextBox();
            this.tbChlln_ECss = new System.Windows.Forms.TextBox();
            this.lblECss = new System.Windows.Forms.Label();
            this.tbChlln_Surchrg = new System.Windows.Forms.TextBox();
            this.tbDdctee_ECss = new System.Windows.Forms.TextBox();
            this.tbChlln_Tax = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDdctees)).BeginInit();
            this.gbxDetls.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvDdctees
            // 
            this.dgvDdctees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDdctees.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvDdctees.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDdctees.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcDdee_Cd,
            this.dgvcDe_Name,
            this.dgvcChln_SrlNo_Csv,
            this.dgvcCr_Pay_Date_Str,
            this.dgvcDdctn_Date_Str,
            this.dgvcCr_Pay_Amt,
            this.dgvcAmt_Tds,
            this.dgvcAmt_Surchrg,
            this.dgvcAmt_ECss,
            this.dgvcTot_FnlTax_Ddctd,
            this.dgvcPc_TotTds,
            this.dgvcLowr_Dedn_Reason,
            this.dgvcTcs_TotPurchase,
            this.dgvcCrtfct_No,
            this.dgvcCrtfct_FrnshgDt_Str});
            this.dgvDdctees.Location = new System.Drawing.Point(7, 6);
            this.dgvDdctees.Name = "dgvDdctees";
            this.dgvDdctees.RowHeadersWidth = 25;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvDdctees.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvDdctees.Size = new System.Drawing.Size(765, 347);
            this.dgvDdctees.TabIndex = 14;
            this.dgvDdctees.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDdctees_CVC);
            this.dgvDdctees.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvDdctees.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv_CllVldtg);
            this.dgvDdctees.CurrentCellDirtyStateChanged += new System.EventHandler(this.CCDSC_dgvDdctees);
            this.dgvDdctees.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvDdctees.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            this.dgvDdctees.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvDdcteesRaw_RowsRemoved);
            // 
            // dgvcDdee_Cd
            // 
            this.dgvcDdee_Cd.DataPropertyName = "Ddee_Cd";
            this.dgvcDdee_Cd.Frozen = true;
            this.dgvcDdee_Cd.HeaderText = "Deductee Code";
            this.dgvcDdee_Cd.MaxInputLength = 7;
            this.dgvcDdee_Cd.Name = "dgvcDdee_Cd";
            this.dgvcDdee_Cd.Width = 70;
            // 
            // dgvcDe_Name
            // 
            this.dgvcDe_Name.DataPropertyName = "De_Name";
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Info;
            this.dgvcDe_Name.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgvcDe_Name.Frozen = true;
            this.dgvcDe_Name.HeaderText = "Deductee  Name";
            this.dgvcDe_Name.Name = "dgvcDe_Name";
            this.dgvcDe_Name.ReadOnly = true;
            this.dgvcDe_Name.Width = 210;
            // 
            // dgvcChln_SrlNo_Csv
            // 
            this.dgvcChln_SrlNo_Csv.DataPropertyName = "Chln_SrlNo_Csv";
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Info;
            this.dgvcChln_SrlNo_Csv.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgvcChln_SrlNo_Csv.Frozen = true;
            this.dgvcChln_SrlNo_Csv.HeaderText = "Challan Serial No.";
            this.dgvcChln_SrlNo_Csv.MaxInputLength = 10;
            this.dgvcChln_SrlNo_Csv.Name = "dgvcChln_SrlNo_Csv";
            this.dgvcChln_SrlNo_Csv.ReadOnly = true;
            // 
            // dgvcCr_Pay_Date_Str
            // 
            this.dgvcCr_Pay_Date_Str.DataPropertyName = "Cr_Pay_Date_Str";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.Format = "d";
            dataGridViewCellStyle19.NullValue = "dd/mm/yyyy";
            this.dgvcCr_Pay_Date_Str.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgvcCr_Pay_Date_Str.Frozen = true;
            this.dgvcCr_Pay_Date_Str.HeaderText = "Cr/Py\u00A0Date";
            this.dgvcCr_Pay_Date_Str.MaxInputLength = 10;
            this.dgvcCr_Pay_Date_Str.Name = "dgvcCr_Pay_Date_Str";
            this.dgvcCr_Pay_Date_Str.Width = 90;
            // 
            // dgvcDdctn_Date_Str
            // 
            this.dgvcDdctn_Date_Str.DataPropertyName = "Ddctn_Date_Str";
            dataGridViewCellStyle20.Format = "d";
            dataGridViewCellStyle20.NullValue = "dd/mm/yyyy";
            this.dgvcDdctn_Date_Str.DefaultCellStyle = dataGridViewCellStyle20;
            this.dgvcDdctn_Date_Str.HeaderText = "Deduction Date";
            this.dgvcDdctn_Date_Str.Name = "dgvcDdctn_Date_Str";
            this.dgvcDdctn_Date_Str.Width = 90;
            // 
            // dgvcCr_Pay_Amt
            // 
            this.dgvcCr_Pay_Amt.DataPropertyName = "Cr_Pay_Amt";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.Format = "N0";
            dataGridViewCellStyle21.NullValue = null;
            this.dgvcCr_Pay_Amt.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgvcCr_Pay_Amt.HeaderText = "Cr/Pay\u00A0Amt";
            this.dgvcCr_Pay_Amt.MaxInputLength = 10;
            this.dgvcCr_Pay_Amt.Name = "dgvcCr_Pay_Amt";
            this.dgvcCr_Pay_Amt.Width = 90;
            // 
            // dgvcAmt_Tds
            // 
            this.dgvcAmt_Tds.DataPropertyName = "Amt_Tds";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.Format = "N0";
            this.dgvcAmt_Tds.DefaultCellStyle = dataGridViewCellStyle22;
            this.dgvcAmt_Tds.HeaderText = "Tax";
            this.dgvcAmt_Tds.MaxInputLength = 12;
            this.dgvcAmt_Tds.Name = "dgvcAmt_Tds";
            this.dgvcAmt_Tds.Width = 85;
            // 
            // dgvcAmt_Surchrg
            // 
            this.dgvcAmt_Surchrg.DataPropertyName = "Amt_Surchrg";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.Format = "N0";
            this.dgvcAmt_Surchrg.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgvcAmt_Surchrg.HeaderText = "Surcharge";
            this.dgvcAmt_Surchrg.MaxInputLength = 12;
            this.dgvcAmt_Surchrg.Name = "dgvcAmt_Surchrg";
            this.dgvcAmt_Surchrg.Width = 70;
            // 
            // dgvcAmt_ECss
            // 
            this.dgvcAmt_ECss.DataPropertyName = "Amt_ECss";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.Format = "N0";
            this.dgvcAmt_ECss.DefaultCellStyle = dataGridViewCellStyle24;
            this.dgvcAmt_ECss.HeaderText = "Edu.Cess";
            this.dgvcAmt_ECss.MaxInputLength = 12;
            this.dgvcAmt_ECss.Name = "dgvcAmt_ECss";
            this.dgvcAmt_ECss.Width = 70;
            // 
            // dgvcTot_FnlTax_Ddctd
            // 
            this.dgvcTot_FnlTax_Ddctd.DataPropertyName = "Tot_FnlTax_Ddctd";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Info;
            this.dgvcTot_FnlTax_Ddctd.DefaultCellStyle = dataGridViewCellStyle25;
            this.dgvcTot_FnlTax_Ddctd.HeaderText = "Total Tax";
            this.dgvcTot_FnlTax_Ddctd.Name = "dgvcTot_FnlTax_Ddctd";
            this.dgvcTot_FnlTax_Ddctd.ReadOnly = true;
            this.dgvcTot_FnlTax_Ddctd.Width = 95;
            // 
            // dgvcPc_TotTds
            // 
            this.dgvcPc_TotTds.DataPropertyName = "Pc_TotTds";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "N4";
            this.dgvcPc_TotTds.DefaultCellStyle = dataGridViewCellStyle26;
            this.dgvcPc_TotTds.HeaderText = "Total Rate\u00A0%";
            this.dgvcPc_TotTds.MaxInputLength = 8;
            this.dgvcPc_TotTds.Name = "dgvcPc_TotTds";
            this.dgvcPc_TotTds.Width = 70;
            // 
            // dgvcLowr_Dedn_Reason
            // 
            this.dgvcLowr_Dedn_Reason.DataPropertyName = "Lowr_Dedn_Reason";
            this.dgvcLowr_Dedn_Reason.DisplayStyleForCurrentCellOnly = true;
            this.dgvcLowr_Dedn_Reason.HeaderText = "Lowr.Reason";
            this.dgvcLowr_Dedn_Reason.Name = "dgvcLowr_Dedn_Reason";
            this.dgvcLowr_Dedn_Reason.Width = 90;
            // 
            // dgvcTcs_TotPurchase
            // 
            this.dgvcTcs_TotPurchase.DataPropertyName = "Tcs_TotPurchase";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.Format = "N0";
            dataGridViewCellStyle27.NullValue = null;
            this.dgvcTcs_TotPurchase.DefaultCellStyle = dataGridViewCellStyle27;
            this.dgvcTcs_TotPurchase.HeaderText = "Purchase Value";
            this.dgvcTcs_TotPurchase.MaxInputLength = 12;
            this.dgvcTcs_TotPurchase.Name = "dgvcTcs_TotPurchase";
            this.dgvcTcs_TotPurchase.Width = 90;
            // 
            // dgvcCrtfct_No
            // 
            this.dgvcCrtfct_No.DataPropertyName = "Crtfct_No";
            this.dgvcCrtfct_No.HeaderText = "Certificate #";
            this.dgvcCrtfct_No.MaxInputLength = 10;
            this.dgvcCrtfct_No.Name = "dgvcCrtfct_No";
            this.dgvcCrtfct_No.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcCrtfct_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvcCrtfct_FrnshgDt_Str
            // 
            this.dgvcCrtfct_FrnshgDt_Str.DataPropertyName = "Crtfct_FrnshgDt_Str";
            this.dgvcCrtfct_FrnshgDt_Str.HeaderText = "Certificate\u00A0Dt.";
            this.dgvcCrtfct_FrnshgDt_Str.MaxInputLength = 12;
            this.dgvcCrtfct_FrnshgDt_Str.Name = "dgvcCrtfct_FrnshgDt_Str";
            // 
            // btnImportCsv
            // 
            this.btnImportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportCsv.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportCsv.Location = new System.Drawing.Point(45, 381);
            this.btnImportCsv.Name = "btnImportCsv";
            this.btnImportCsv.Size = new System.Drawing.Size(155, 39);
            this.btnImportCsv.TabIndex = 19;
            this.btnImportCsv.Text = "Import  \'.csv\'  (Deductees)";
            this.btnImportCsv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportCsv.Click += new System.EventHandler(this.ClickBtnImport);
            // 
            // ofdCsvImport
            // 
            this.ofdCsvImport.Filter = "CSV Files|*.csv";
            this.ofdCsvImport.Title = "Import CSV File";
            // 
            // gbxDetls
            // 
            this.gbxDetls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxDetls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gbxDetls.Controls.Add(this.tbDdctee_Othrs);
            this.gbxDetls.Controls.Add(this.tbChlln_Othrs);
            this.gbxDetls.Controls.Add(this.lblOthrsTot);
            this.gbxDetls.Controls.Add(this.lblSurchrg);
            this.gbxDetls.Controls.Add(this.lblTax);
            this.gbxDetls.Controls.Add(this.lblDdctee);
            this.gbxDetls.Controls.Add(this.tbDdctee_Tax);
            this.gbxDetls.Controls.Add(this.lblChlln);
            this.gbxDetls.Controls.Add(this.tbDdctee_Surchrg);
            this.gbxDetls.Controls.Add(this.tbChlln_ECss);
            this.gbxDetls.Controls.Add(this.lblECss);
            this.gbxDetls.Controls.Add(this.tbChlln_Surchrg);
            this.gbxDetls.Controls.Add(this.tbDdctee_ECss);
            this.gbxDetls.Controls.Add(this.tbChlln_Tax);
            this.gbxDetls.Location = new System.Drawing.Point(250, 359);
            this.gbxDetls.Name = "gbxDetls";
            this.gbxDetls.Size = new System.Drawing.Size(522, 79);
            this.gbxDetls.TabIndex = 35;
            this.gbxDetls.TabStop = false;
            // 
            // tbDdctee_Othrs
            // 
            this.tbDdctee_Othrs.BackColor = System.Drawing.SystemColors.Info;
            this.tbDdctee_Othrs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDdctee_Othrs.Location = new System.Drawing.Point(409, 54);
            this.tbDdctee_Othrs.Name = "tbDdctee_Othrs";
            this.tbDdctee_Othrs.ReadOnly = true;
            this.tbDdctee_Othrs.Size = new System.Drawing.Size(108, 21);
            this.tbDdctee_Othrs.TabIndex = 35;
            this.tbDdctee_Othrs.Text = "0";
            this.tbDdctee_Othrs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbChlln_Othrs
            // 
            this.tbChlln_Othrs.BackColor = System.Drawing.SystemColors.Control;
            this.tbChlln_Othrs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChlln_Othrs.Location = new System.Drawing.Point(409, 29);
            this.tbChlln_Othrs.Name = "tbChlln_Othrs";
            this.tbChlln_Othrs.ReadOnly = true;
            this.tbChlln_Othrs.Size = new System.Drawing.Size(108, 21);
            this.tbChlln_Othrs.TabIndex = 34;
            this.tbChlln_Othrs.Text = "0";
            this.tbChlln_Othrs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOthrsTot
            // 
            this.lblOthrsTot.BackColor = System.Drawing.Color.Transparent;
            this.lblOthrsTot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOthrsTot.Location = new System.Drawing.Point(411, 12);
            this.lblOthrsTot.Name = "lblOthrsTot";
            this.lblOthrsTot.Size = new System.Drawing.Size(104, 13);
            this.lblOthrsTot.TabIndex = 33;
            this.lblOthrsTot.Text = "Total Int.+Others";
            // 
            // lblSurchrg
            // 
            this.lblSurchrg.BackColor = System.Drawing.Color.Transparent;
            this.lblSurchrg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSurchrg.Location = new System.Drawing.Point(182, 13);
            this.lblSurchrg.Name = "lblSurchrg";
            this.lblSurchrg.Size = new System.Drawing.Size(103, 13);
            this.lblSurchrg.TabIndex = 23;
            this.lblSurchrg.Text = "Total  Surcharge";
            this.lblSurchrg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTax
            // 
            this.lblTax.BackColor = System.Drawing.Color.Transparent;
            this.lblTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(97, 13);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(61, 13);
            this.lblTax.TabIndex = 21;
            this.lblTax.Text = "Total Tax";
            // 
            // lblDdctee
            // 
            this.lblDdctee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDdctee.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDdctee.Location = new System.Drawing.Point(3, 59);
            this.lblDdctee.Name = "lblDdctee";
            this.lblDdctee.Size = new System.Drawing.Size(62, 13);
            this.lblDdctee.TabIndex = 32;
            this.lblDdctee.Text = "Deductee";
            // 
            // tbDdctee_Tax
            // 
            this.tbDdctee_Tax.BackColor = System.Drawing.SystemColors.Info;
            this.tbDdctee_Tax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDdctee_Tax.Location = new System.Drawing.Point(66, 54);
            this.tbDdctee_Tax.Name = "tbDdctee_Tax";
            this.tbDdctee_Tax.ReadOnly = true;
            this.tbDdctee_Tax.Size = new System.Drawing.Size(108, 21);
            this.tbDdctee_Tax.TabIndex = 22;
            this.tbDdctee_Tax.Text = "0";
            this.tbDdctee_Tax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblChlln
            // 
            this.lblChlln.AutoSize = true;
            this.lblChlln.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChlln.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblChlln.Location = new System.Drawing.Point(15, 36);
            this.lblChlln.Name = "lblChlln";
            this.lblChlln.Size = new System.Drawing.Size(49, 13);
            this.lblChlln.TabIndex = 31;
            this.lblChlln.Text = "Challan";
            // 
            // tbDdctee_Surchrg
            // 
            this.tbDdctee_Surchrg.BackColor = System.Drawing.SystemColors.Info;
            this.tbDdctee_Surchrg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDdctee_Surchrg.Location = new System.Drawing.Point(180, 54);
            this.tbDdctee_Surchrg.Name = "tbDdctee_Surchrg";
            this.tbDdctee_Surchrg.ReadOnly = true;
            this.tbDdctee_Surchrg.Size = new System.Drawing.Size(108, 21);
            this.tbDdctee_Surchrg.TabIndex = 24;
            this.tbDdctee_Surchrg.Text = "0";
            this.tbDdctee_Surchrg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbChlln_ECss
            // 
            this.tbChlln_ECss.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChlln_ECss.Location = new System.Drawing.Point(294, 29);
            this.tbChlln_ECss.Name = "tbChlln_ECss";
            this.tbChlln_ECss.ReadOnly = true;
            this.tbChlln_ECss.Size = new System.Drawing.Size(108, 21);
            this.tbChlln_ECss.TabIndex = 30;
            this.tbChlln_ECss.Text = "0";
            this.tbChlln_ECss.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblECss
            // 
            this.lblECss.BackColor = System.Drawing.Color.Transparent;
            this.lblECss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblECss.Location = new System.Drawing.Point(309, 13);
            this.lblECss.Name = "lblECss";
            this.lblECss.Size = new System.Drawing.Size(79, 15);
            this.lblECss.TabIndex = 25;
            this.lblECss.Text = "Total  Ecess";
            // 
            // tbChlln_Surchrg
            // 
            this.tbChlln_Surchrg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChlln_Surchrg.Location = new System.Drawing.Point(180, 29);
            this.tbChlln_Surchrg.Name = "tbChlln_Surchrg";
            this.tbChlln_Surchrg.ReadOnly = true;
            this.tbChlln_Surchrg.Size = new System.Drawing.Size(108, 21);
            this.tbChlln_Surchrg.TabIndex = 29;
            this.tbChlln_Surchrg.Text = "0";
            this.tbChlln_Surchrg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbDdctee_ECss
            // 
            this.tbDdctee_ECss.BackColor = System.Drawing.SystemColors.Info;
            this.tbDdctee_ECss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDdctee_ECss.Location = new System.Drawing.Point(294, 54);
            this.tbDdctee_ECss.Name = "tbDdctee_ECss";
            this.tbDdctee_ECss.ReadOnly = true;
            this.tbDdctee_ECss.Size = new System.Drawing.Size(108, 20);
            this.tbDdctee_ECss.TabIndex = 26;
            this.tbDdctee_ECss.Text = "0";
            this.tbDdctee_ECss.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbChlln_Tax
            // 
            this.tbChlln_Tax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChlln_Tax.Location = new System.Drawing.Point(66, 29);
            this.tbChlln_Tax.Name = "tbChlln_Tax";
            this.tbChlln_Tax.ReadOnly = true;
            this.tbChlln_Tax.Size = new System.Drawing.Size(108, 21);
            this.tbChlln_Tax.TabIndex = 28;
            this.tbChlln_Tax.Text = "0";
            this.tbChlln_Tax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // FrmTds_ChllnDdcteesRev
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 439);
            this.Controls.Add(this.gbxDetls);
            this.Controls.Add(this.btnImportCsv);
            this.Controls.Add(this.dgvDdctees);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MinimumSize = new System.Drawing.Size(787, 475);
            this.Name = "FrmTds_ChllnDdcteesRev";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.FrmTds_ChllnDdcteesRev_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClsgFrm_RawDdctees);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDdctees)).EndInit();
            this.gbxDetls.ResumeLayout(false);
            this.gbxDetls.PerformLayout();
            this.ResumeLayout(false);

    }
    #endregion

    #region DATA-GRID-VIEW

    /// <summary>
    /// Designer-created controls, assigned in InitializeComponent.
    /// </summary>
    private DataGridView dgvDdctees;
    private Button btnImportCsv;
    private OpenFileDialog ofdCsvImport;
    #endregion

    #region BIND VALUES AT BOTTOM : RECORD PER DDCTEE ENTRY :  Tax | Surchrg | Ecss | Total_Ddctn/Chllln
    private GroupBox gbxDetls;
    private TextBox tbDdctee_Othrs;
    private TextBox tbChlln_Othrs;
    private Label lblOthrsTot;
    private Label lblSurchrg;
    private Label lblTax;
    private Label lblDdctee;
    private TextBox tbDdctee_Tax;
    private Label lblChlln;
    private TextBox tbDdctee_Surchrg;
    private TextBox tbChlln_ECss;
    private Label lblECss;
    private TextBox tbChlln_Surchrg;
    private TextBox tbDdctee_ECss;
    private TextBox tbChlln_Tax;
    /// <summary>
    /// Handlers compare columns by reference to these fields. Columns removed in CustomInitialize
    /// still exist as fields but are no longer part of the grid.
    /// </summary>
    private DataGridViewTextBoxColumn dgvcDdee_Cd;
    private DataGridViewTextBoxColumn dgvcDe_Name;
    private DataGridViewTextBoxColumn dgvcChln_SrlNo_Csv;
    private DataGridViewTextBoxColumn dgvcCr_Pay_Date_Str;
    private DataGridViewTextBoxColumn dgvcDdctn_Date_Str;
    private DataGridViewTextBoxColumn dgvcCr_Pay_Amt;
    private DataGridViewTextBoxColumn dgvcAmt_Tds;
    private DataGridViewTextBoxColumn dgvcAmt_Surchrg;
    private DataGridViewTextBoxColumn dgvcAmt_ECss;
    private DataGridViewTextBoxColumn dgvcTot_FnlTax_Ddctd;
    private DataGridViewTextBoxColumn dgvcPc_TotTds;
    private DataGridViewComboBoxColumn dgvcLowr_Dedn_Reason;
    private DataGridViewTextBoxColumn dgvcTcs_TotPurchase;
    private DataGridViewTextBoxColumn dgvcCrtfct_No;
    private DataGridViewTextBoxColumn dgvcCrtfct_FrnshgDt_Str;
    #endregion
  }
}
