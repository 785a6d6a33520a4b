/*
 * Lets the user edit the deductee entries of one challan in a grid bound to a BindingList that
 * wraps the caller's own list, so every edit, addition and removal lands directly in the caller's
 * List<Tds_DataNtry>. The constructor stores the challan, entries, mode, quarter and form number,
 * then builds the controls before CustomInitialize binds the grid, relabels columns for the mode
 * and loads the master deductee lookup. Cell events keep deductee totals beside the challan totals
 * and resolve typed codes against the master through dialogs. Closing runs Validate, which cancels
 * the close on any failed check and otherwise refills the caller's list with the filtered, stamped
 * rows. CSV import appends only rows whose PAN, challan serial and date all match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;
using tattva2.csv;

namespace BrileNex.eTds0910.Forms {
    //  ..................................................................  FrmDdctees

    internal partial class FrmTds_ChllnDdctees : Form {
        //  ..............................................................  Constr

        public FrmTds_ChllnDdctees(BrileNex.Apps0910.Forms.iClientInterface pClientInterface,
            Tds_Challan pMain, List<Tds_DataNtry> pOthr,
            int pDeMode, int pQrtrNo, int pFormNo) {
            //
            mClientInterface = pClientInterface;
            // The caller's list, kept so Validate and the import can clear, refill or append to
            // it; the BindingList on the next line wraps this same list rather than copying it.
            mMnChlln = pMain;
            mWrkgNtrys = pOthr;
            mblWrkgNtrys = new BindingList<Tds_DataNtry>(mWrkgNtrys);
            mDeMode = pDeMode;
            mQrtrNo = pQrtrNo;
            mFormNo = pFormNo;
            // The picker dialog is built once and reused by GetDdctee; form 1 uses list type 2,
            // every other form type 1, matching the Dedctee_Of choice in RetrieveMstDdctee.
            if (mFormNo == 1) mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface, 2, false);
            else mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface, 1, false);
            //
            InitializeComponent();
            // Must follow InitializeComponent, since it sets properties on the grid, columns and
            // text boxes created there.
            CustomInitialize();
            // A second CellValueChanged subscriber, added after the designer's dgvChllnRaw_CVC, so
            // any committed cell change also flags the form as changed.
            dgvDdctees.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
        }

        //  ..............................................................  control vars

        public bool mControlsChanged = false;
        //
        private BrileNex.Apps0910.Forms.iClientInterface  mClientInterface = null;

        /// <summary>
        /// The challan whose serial number is stamped on new rows and whose tax, surcharge, cess
        /// and interest+others amounts cap the deductee sums in Validate.
        /// </summary>
        Tds_Challan mMnChlln = null;
        /// <summary>
        /// Shared with the caller; Validate clears and refills it and the import appends to it.
        /// </summary>
        List<Tds_DataNtry> mWrkgNtrys = null;
        BindingList<Tds_DataNtry> mblWrkgNtrys = null;
        /// <summary>
        /// Mode 6 and mode 12 change column headers and which columns are kept; any other value
        /// keeps the designer layout minus the purchase value column.
        /// </summary>
        int mDeMode = 2;
        /// <summary>
        /// Quarter number passed to eUtils to get the date range that Cr/Pay dates must fall in,
        /// both in the grid and on import.
        /// </summary>
        int mQrtrNo = 0;
        /// <summary>
        /// Form 1 switches the master lookup, the picker type and the add dialog to the employee
        /// variants, and skips the zero-rate check in Validate.
        /// </summary>
        int mFormNo = 0;

        /// <summary>
        /// Replaced after a successful master addition so the picker reflects the new entry.
        /// </summary>
        FrmTds_DdcteeList mFrmFileNoList = null;
        //  ............................................................  local vars

        private Dictionary<string, Tds_MstDdctee> mDicMstDdcteeCds = new Dictionary<string, Tds_MstDdctee>();

        //
        #region  Controls Changed

        //  ..............................................................  setting

        private void CustomInitialize() {
            // Paired with ResumeLayout at the end so the column changes below lay out once.
            SuspendLayout();
            //
            Text = this.Text + " ( BSR Code :" + mMnChlln.Bnk_BSR_Cd +
                ", Challan Srl.# " + mMnChlln.Chln_SrlNo + " )";
            //
            dgvDdctees.AutoGenerateColumns = false;
            //
            dgvDdctees.DataSource = mblWrkgNtrys;
            Utils_Gui.KeepDgvNewRow(dgvDdctees, mblWrkgNtrys);
            //
            tbChlln_Tax.Text = mMnChlln.Amt_Tax.ToString();
            tbChlln_Surchrg.Text = mMnChlln.Amt_Surchrg.ToString();
            tbChlln_ECss.Text = mMnChlln.Amt_ECss.ToString();
            // Interest and others are shown as one figure so this box lines up with the Othrs sum
            // that ShowTxtBoxTotals writes for the deductees.
            tbChlln_Othrs.Text = (mMnChlln.Amt_Int + mMnChlln.Amt_Others).ToString();
            //            
            Utils_Gui.SetFormProperties(this, BrileNex.Apps0910.Forms.ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnImportCsv, "Pick a File  (Excel *.csv) of DEDUCTEE Entries for the Selected CHALLAN  . . .", false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnImportCsv, BrileNex.Apps0910.Library.Messages.Tds_FrmImportCsv, false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);

            // Fills the reason combo from the TdsLowrReason description and value pairs; Validate
            // treats a stored reason of 0 as blank.
            ListControlItem.AssignListToDgvcCombo(dgvcLowr_Dedn_Reason,
                UtilsApp.StringPairs(TdsLowrReason.sDesc, TdsLowrReason.iValue, false));
            //
            if (mDeMode == 6) {
                // Mode 6 relabels the date, amount and tax columns with paid/debit and Tcs
                // headings.
                dgvcCr_Pay_Date_Str.HeaderText = "Paid/Dr. Date";
                dgvcCr_Pay_Amt.HeaderText = "Amount Paid/Dr.";
                dgvcAmt_Tds.HeaderText = "Tcs";
                dgvcTot_FnlTax_Ddctd.HeaderText = "Total\u00A0Tcs";
            } else if (mDeMode == 12) {
                // Mode 12 relabels the code, name and amount columns for employees and drops the
                // rate column altogether.
                dgvcDdee_Cd.HeaderText = "Employee Code";
                dgvcDe_Name.HeaderText = "Employee  Name";
                dgvcCr_Pay_Amt.HeaderText = "Taxable Amount";
                dgvDdctees.Columns.Remove(dgvcPc_TotTds);
            }
            // The purchase value column survives only in mode 6.
            if (mDeMode != 6) dgvDdctees.Columns.Remove(dgvcTcs_TotPurchase); 
            //
            ShowTxtBoxTotals();
            // Loads the master lookup that GetDdctee and the CSV import both depend on.
            RetrieveMstDdctee();
            //
            mblWrkgNtrys.ListChanged += new ListChangedEventHandler(mblWrkgNtrys_ListChanged);
            dgvDdctees.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvDdctees_EditingControlShowing);
            //
            ResumeLayout(false);
        }

        /// <summary>
        /// Handles rows added through the binding list, such as the grid's new row or the
        /// Ctrl+Alt+R copy, by giving them this challan's serial number so Validate's serial check
        /// passes. ResetBindings raises a reset, not ItemAdded, so rows appended by the import keep
        /// the serial read from the CSV.
        /// </summary>
        private void mblWrkgNtrys_ListChanged(object sender, ListChangedEventArgs e) {
            if (e.ListChangedType == ListChangedType.ItemAdded) {
                Tds_DataNtry itm = mblWrkgNtrys[e.NewIndex];
                if (itm != null) itm.Chln_SrlNo_Csv = mMnChlln.Chln_SrlNo;
            }
        }

        private void dgvDdctees_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {            
            if (dgvDdctees.CurrentCell != null){
                // Only the deductee code editor is forced to upper case, matching the upper-cased
                // text handed to the picker; the master dictionary is keyed by code with the
                // default case-sensitive comparer.
                if (dgvDdctees.Columns[dgvDdctees.CurrentCell.ColumnIndex] == dgvcDdee_Cd) {
                    (e.Control as DataGridViewTextBoxEditingControl).CharacterCasing = CharacterCasing.Upper;
                }
            }
        }

        //  ..................................................................  StoreDedcteeCds

        private void StoreDedcteeCds(Tds_MstDdctee[] pDdctee) {
            // Replaces the lookup instead of merging into it, so codes gone from the master
            // disappear; with a duplicate code the later entry wins.
            mDicMstDdcteeCds = new Dictionary<string, Tds_MstDdctee>();
            foreach (Tds_MstDdctee itm in pDdctee) mDicMstDdcteeCds[itm.Ddee_Cd] = itm;
        }

        //  ............................................................  ControlsChanged

        private bool ControlsChanged { get { return mControlsChanged; } set { mControlsChanged = value; } }
        //
        private void ControlsChangedHandler(object pSender, EventArgs pEvent) {
            // Any committed cell value counts as a change, including values set by code in
            // dgvChllnRaw_CVC.
            ControlsChanged = true;
        }

        //  .............................................................  UsrDeletgRowDgv

        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e) {
            // Flags the change when the user starts deleting a row; the totals are refreshed
            // separately in dgvDdcteesRaw_RowsRemoved.
            ControlsChanged = true;
        }

        #endregion

        //  .....................................................  ShowTxtBoxTotals

        private void ShowTxtBoxTotals() {
            // Sums every bound row, including rows Validate would later drop for a zero amount;
            // for example, rows with tax 100 and 250 show 350 in the deductee tax box.
            double amt = 0, amt_s = 0, amt_e = 0, amt_o = 0;
            foreach (Tds_DataNtry itm in mblWrkgNtrys) {
                amt += itm.Amt_Tds;
                amt_s += itm.Amt_Surchrg;
                amt_e += itm.Amt_ECss;
                amt_o += itm.Amt_Int + itm.Amt_Othrs;
            }
            tbDdctee_Tax.Text = amt.ToString();
            tbDdctee_Surchrg.Text = amt_s.ToString();
            tbDdctee_ECss.Text = amt_e.ToString();
            tbDdctee_Othrs.Text = amt_o.ToString();
        }

        //  ................................................................  FrmClsgFrm_RawDdctees

        private void FrmClsgFrm_RawDdctees(object sender, FormClosingEventArgs e) {
            // Commit a pending cell edit first so its value is part of the check. A failed check
            // cancels the close and leaves the rows as entered. (Mono's grid would parse a cell not
            // in edit, whose shown "60,000" it cannot read.)
            if (dgvDdctees.IsCurrentCellInEditMode) dgvDdctees.CommitEdit(DataGridViewDataErrorContexts.LeaveControl);
            // Validate both checks and, on success, rewrites the caller's list, so the grid's rows
            // are replaced only when the form is actually allowed to close.
            e.Cancel = !Validate(mWrkgNtrys.ToArray());
        }

        //  ....................................................................  DATA Error Handling

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e) {
            // Grid data errors, such as text that cannot convert to a bound property, go to the
            // shared error routine instead of the grid's default dialog.
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        //  ...................................................................  dgv_KeyDown

        private void dgv_KeyDown(object sender, KeyEventArgs e) {
            // Ctrl+Alt+R appends a copy of the current row.
            if ((e.Handled == false) && e.Alt && e.Control && e.KeyCode == Keys.R) {
                DataGridViewRow dgvr = dgvDdctees.CurrentRow;
                if (dgvr != null) {
                    // The grid's new row has no bound item, so nothing is copied from it.
                    Tds_DataNtry dcne = (Tds_DataNtry)(dgvr.DataBoundItem);
                    if (dcne != null) {
                        Tds_DataNtry dcnn = (Tds_DataNtry)dcne.Clone();
                        // Ctr and the six amount fields are zeroed so the copy keeps the deductee,
                        // dates, rate and reason but none of the money; until an amount is
                        // entered, Validate's filter will drop it.
                        dcnn.Ctr = 0;
                        dcnn.Cr_Pay_Amt = 0;
                        dcnn.Amt_Tds = 0;
                        dcnn.Amt_Surchrg = 0;
                        dcnn.Amt_ECss = 0;
                        dcnn.Amt_Int = 0;
                        dcnn.Amt_Othrs = 0;
                        // Adding through the binding list raises ItemAdded, which stamps the
                        // challan serial on the copy.
                        mblWrkgNtrys.Add(dcnn);
                    }
                }
            }
        }

        //  ..................................................................  CllVldtg_Dgv

        private void CllVldtg_Dgv(object sender, DataGridViewCellValidatingEventArgs e) {
            // FormattedValue is the text being committed, read before it reaches the bound item.
            string val = Convert.ToString(e.FormattedValue);
            //
            DataGridView dgv = (DataGridView)sender;
            DataGridViewRow dgvr = dgv.Rows[e.RowIndex];
            DataGridViewColumn dgvc = dgv.Columns[e.ColumnIndex];

            // The new row has no bound item yet, so its cells pass unchecked.
            if (dgvr != null && dgvr.DataBoundItem != null) {
                if (dgvc == dgvcCr_Pay_Date_Str) {
                    e.Cancel = ! CheckCrPayDate(e);
                }

            }
        }
        /// <summary>
        /// Returns false only for a parsable date outside the quarter; the caller then cancels
        /// validation and keeps the cell in edit.
        /// </summary>
        private bool CheckCrPayDate(DataGridViewCellValidatingEventArgs e){
            bool ret=true;
            try {
                //
                DateTime dtFrom = eUtils.SetQrtrFrom(mQrtrNo);
                DateTime dtTo = eUtils.SetQrtrTo(mQrtrNo);
                // A string that cannot be parsed gives DateBad and passes here, leaving it to the
                // grid's data error handling and to Validate's blank-date check.
                DateTime dtDt = UtilsDate.StringToDate((String)e.FormattedValue);
                //
                if (dtDt != UtilsDate.DateBad && (dtDt < dtFrom || dtDt > dtTo)) {
                    MessageBox.Show("\n"+
                    "BILL / PAYMENT DATE is not in Range  !!"+"\n"+"\n"+
                    "As per Selected QUARTER, DATE should be between  [ "+
                    dtFrom.ToString("dd/MM/yyyy") +" - " +dtTo.ToString("dd/MM/yyyy")+" ]",
                    BrileNex.Apps0910.Library.Messages.Gen_HdgInvalidDate , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ret=false;                    
                }
            }
            catch { }
            // Any exception from the quarter or date helpers leaves ret true, so the cell is
            // accepted.
            return ret;
        }

        //  ....................................................................  dgvChllnRaw_CVC

        private void dgvChllnRaw_CVC(object sender, DataGridViewCellEventArgs e) {
            int rowx = e.RowIndex;
            int colx = e.ColumnIndex;
            //
            DataGridView dgv = dgvDdctees;
            // Header cells report negative indices, so the handler works only on real data cells.
            if (rowx >= 0 && colx >= 0 && rowx < dgv.Rows.Count) {
                DataGridViewRow dgvr = dgv.Rows[rowx];
                Tds_DataNtry dcne = (Tds_DataNtry)dgvr.DataBoundItem;
                //
                DataGridViewColumn dgvc = dgv.Columns[e.ColumnIndex];
                //
                if (dgvc == dgvcAmt_Tds || dgvc == dgvcAmt_Surchrg || dgvc == dgvcAmt_ECss) {
                    // Amount edits refresh the deductee totals at once.
                    ShowTxtBoxTotals();
                    // Mono's grid has stored the value already, and its CommitEdit would raise this again
                    if (!BrileNex.Apps0910.Library.Utils_Gui.OnMono) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    // Repaints the edited row so it shows the committed values.
                    dgv.InvalidateRow(e.RowIndex);
                } else if (dgvc == dgvcDdee_Cd) {
                    // Whatever GetDdctee returns overwrites the row's id, code and name, including
                    // the blank result it gives when neither dialog yields a deductee.
                    Tds_MstDdctee ddctee = GetDdctee(dcne.Ddee_Cd);
                    dcne.Ddee_Id = ddctee.Ddee_Id;
                    dcne.Ddee_Cd = ddctee.Ddee_Cd;
                    dcne.De_Name = ddctee.De_Name;
                }
            }
        }

        private void dgvDdcteesRaw_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
            // Deleting rows changes the sums, so the totals are recomputed over the remaining
            // bound rows.
            ShowTxtBoxTotals();
        }
        //  ..................................................................  DdcteesCCDSC

        private void CCDSC_dgvDdctees(object sender, EventArgs e) {
            DataGridViewCell dgvc = dgvDdctees.CurrentCell;
            // Committing a dirty amount cell right away raises CellValueChanged, so the totals
            // follow typing without the user having to leave the cell.
            if ((dgvc.ColumnIndex == dgvcAmt_Tds.Index
                || dgvc.ColumnIndex == dgvcAmt_Surchrg.Index
                || dgvc.ColumnIndex == dgvcAmt_ECss.Index)
                && dgvDdctees.IsCurrentCellDirty) {
                dgvDdctees.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        //  ..................................................................  GetDdctee

        private Tds_MstDdctee GetDdctee(string pDdcteeCd) {
            // Starts as a blank deductee, which is returned when neither dialog produces one.
            Tds_MstDdctee ret = new Tds_MstDdctee();
            bool bDoNew = false;
            // The prompt appears only for a non-empty code missing from the master; No is the
            // default button.
            if (UtilsString.HasContent(pDdcteeCd) && (!mDicMstDdcteeCds.ContainsKey(pDdcteeCd))) {
                DialogResult drs = MessageBox.Show("DEDUCTEE Code Not Found in Master !!!\n\nClick <YES> for NEW Addition, <NO> for Master HELP",
                    "New DEDUCTEE  ??", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                bDoNew = (drs == DialogResult.Yes);
            }
            if (bDoNew) {
                // Yes opens the add dialog, the employee one for form 1.
                if (mFormNo == 1) ret = NewEmployee(pDdcteeCd);
                else ret = NewDdctee(pDdcteeCd);
            } else {
                // No, a known code or an empty code all open the picker, seeded with the
                // upper-cased code (null becomes an empty string).
                mFrmFileNoList.ShowDialog((pDdcteeCd ?? "").ToUpper());
                // When the picker closes without a selection, the blank result is kept.
                if (mFrmFileNoList.SelectedParty != null) ret = mFrmFileNoList.SelectedParty;
            }
            return ret;
        }

        //  ................................................................  RetrieveMstDdctee

        private Tds_MstDdctee[] RetrieveMstDdctee() {
            Tds_MstDdcteesInfo dti = new Tds_MstDdcteesInfo();
            dti.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;
            // Form 1 asks for master entries of type 2, every other form type 1.
            dti.Dedctee_Of = mFormNo == 1 ? 2 : 1;
            Tds_MstDdctee[] dds = mClientInterface.Tds.TdsMstDdcteesRetrieve(dti);
            
            // Refreshes the code lookup as a side effect, so every retrieval also updates what
            // GetDdctee and the import see.
            StoreDedcteeCds(dds);
            return dds;
        }

        //  ....................................................................  NewDdctee

        private Tds_MstDdctee NewDdctee(string pDdcteeCd) {
            Tds_MstDdctee ret = new Tds_MstDdctee();
            //
            FrmTds_MstDdctee frmAdd = new FrmTds_MstDdctee(mClientInterface, false, pDdcteeCd, 1);
            frmAdd.ShowDialog();
            // Only a save reloads the master; the new entry is then found by an exact,
            // case-sensitive code match, so if it was saved under a different code the blank
            // result is returned.
            if (frmAdd.SavedAndClosed) {
                Tds_MstDdctee[] dds = RetrieveMstDdctee();
                foreach (Tds_MstDdctee itm in dds) {
                    if (itm.Ddee_Cd.Equals(pDdcteeCd)) {
                        ret = itm;
                        break;
                    }
                }
                // The picker is rebuilt so its list includes the entry just added.
                mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface, 1, false);  //  recreate with current list
            }
            return ret;
        }

        //  ....................................................................  NewEmployee

        private Tds_MstDdctee NewEmployee(string pDdcteeCd) {
            Tds_MstDdctee ret = new Tds_MstDdctee();
            //
            FrmTds_MstEmplyee frmAdd = new FrmTds_MstEmplyee(mClientInterface, false, pDdcteeCd, 2);
            frmAdd.ShowDialog();
            if (frmAdd.SavedAndClosed) {
                Tds_MstDdctee[] dds = RetrieveMstDdctee();
                foreach (Tds_MstDdctee itm in dds) {
                    if (itm.Ddee_Cd.Equals(pDdcteeCd)) {
                        ret = itm;
                        break;
                    }
                }
                mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface, 2, false);  //  recreate with current list
            }
            return ret;
        }

        //  ..............................................................  Validate

        private bool Validate(Tds_DataNtry[] pData) {
            bool ret = true;
            bool bFndBlnkDdee = false;
            bool bFndBlnkCsDt = false;
            bool bFndWrgSrlNo = false;
            //
            double amtTDS = 0, amtSur = 0, amtEss = 0, amtOth = 0;
            //
            Tds_DataNtry[] filtered = FilterBadDataBeforeSaveDdctees(pData);
            //
            foreach (Tds_DataNtry itm in filtered) {
                // Sums and checks run only over rows with a positive Cr/Pay amount; the other rows
                // are left out of the sums and are dropped from the list on success.
                amtTDS += itm.Amt_Tds;
                amtSur += itm.Amt_Surchrg;
                amtEss += itm.Amt_ECss;
                amtOth += itm.Amt_Int + itm.Amt_Othrs;
                // An id of -1 marks a row with no deductee chosen.
                if (itm.Ddee_Id == -1) {
                    bFndBlnkDdee = true;
                }
                if (!UtilsDate.HasDate(itm.Cr_Pay_Date)) {
                    bFndBlnkCsDt = true;
                }
                // Compares against the challan's serial, so an imported row whose serial was
                // changed in the grid is caught here.
                if (itm.Chln_SrlNo_Csv != mMnChlln.Chln_SrlNo) {
                    bFndWrgSrlNo = true;
                }
                // Runs inside the loop, so every row with a deductee, zero rate and no reason
                // shows its own message box; forms numbered 1 skip this check.
                if(itm.Ddee_Id!=-1 && mFormNo!=1 && itm.Pc_TotTds==0 && itm.Lowr_Dedn_Reason == 0){
                    MessageBox.Show("\n"+
                    "Entries FOUND with ZERO TAX % & Reason as Blank  !!"+"\n"+"\n"+
                    "Please Select the LOWER DEDUCTION REASON and Come Back . . .",
                    "Blank TAX RATE % !!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ret = false;
                }
            }
            if (bFndBlnkDdee) {                
                MessageBox.Show("\n"+
                "Entries FOUND with Blank DEDUCTEES  !!"+"\n"+"\n"+
                "Please Correct and Come Back . . .",
                "Blank DEDUCTEE  !!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = false;
            }
            if (bFndBlnkCsDt) {
                MessageBox.Show("\n"+
                "Entries FOUND with Blank BILL / PAYMENT DATES  !!"+"\n"+"\n"+
                "Please correct and Come Back . . .",
                " Blank Cr/Pay DATES  !!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = false;
            }
            if (bFndWrgSrlNo) {                
                MessageBox.Show("\n"+
                "Deductee Entries FOUND with Different CHALLAN NUMBER  !!"+"\n"+"\n"+
                "Please correct the Deductee CHALLAN SERIAL # and come Back . . .",
                "WRONG Challan Serial Number  !!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = false;
            }
            // Each total may equal but not exceed the challan figure; for example, challan tax
            // 5000 with rows of 3000 and 2500 gives 5500 and fails, while 3000 and 2000 passes.
            if (amtTDS > mMnChlln.Amt_Tax) {
                MessageBox.Show("DEDUCTEE TAX cannot be more than CHALLAN TAX  !!" + "\n" +
                "   (Challan Tax : " + mMnChlln.Amt_Tax + ",  Deductees Tax : " + amtTDS + ")" + "\n" + "\n" +
                "Please correct and Come Back . . .",
                    "EXCESS Tax Selection  !!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = false;
            }
            if (amtSur > mMnChlln.Amt_Surchrg) {
                MessageBox.Show("DEDUCTEE SURCHARGE cannot be more than CHALLAN SURCHARGE  !!" + "\n" +
                "   (Challan Surcharge : " + mMnChlln.Amt_Surchrg + ",  Deductees Surcharge : " + amtSur + ")" + "\n" + "\n" +
                "Please correct and Come Back . . .",
                    "EXCESS Surcharge Selection  !!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = false;
            }
            if (amtEss > mMnChlln.Amt_ECss) {
                MessageBox.Show("DEDUCTEE EDUCATION CESS cannot be more than CHALLAN EDUCATION CESS  !!" + "\n" +
                "   (Challan Edu.Cess : " + mMnChlln.Amt_ECss + ",  Deductees Edu.Cess : " + amtEss + ")" + "\n" + "\n" +
                "Please correct and Come Back . . .",
                    "EXCESS Education Cess Selection  !!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = false;
            }
            // Interest and others are compared as one combined sum on both sides.
            double amtOthChln = mMnChlln.Amt_Int + mMnChlln.Amt_Others;
            if (amtOth > amtOthChln) {
                MessageBox.Show("DEDUCTEE OTHER Amount cannot be more than CHALLAN OTHER Amount  !!" + "\n" +
                "   (Challan Amount : " + amtOthChln + ",  Deductees Amount : " + amtOth + ")" + "\n" + "\n" +
                "Please correct and Come Back . . .",
                    "EXCESS OTHERS amount Selection  !!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = false;
            }
            //
            if (ret) {
                // Only when every check passes is the caller's list replaced by the filtered rows,
                // each stamped with customer, mode, section and challan link; ResetBindings then
                // makes the grid reload from the refilled list.
                mWrkgNtrys.Clear();
                mWrkgNtrys.AddRange(SetIdModuSctnLnk(mClientInterface.ITax.CurrentClient.Cust_Id, mDeMode, mMnChlln, filtered));
                mblWrkgNtrys.ResetBindings();
            }
            return ret;
        }

        /// <summary>
        /// Keeps rows whose Cr/Pay amount is above zero; zero or negative amounts are dropped, and
        /// an empty input gives an empty array.
        /// </summary>
        private Tds_DataNtry[] FilterBadDataBeforeSaveDdctees(Tds_DataNtry[] pList) {
            List<Tds_DataNtry> goodies = new List<Tds_DataNtry>();
            foreach (Tds_DataNtry itm in pList) {
                if (itm.Cr_Pay_Amt > 0) goodies.Add(itm);
            }
            return goodies.ToArray();
        }

        /// <summary>
        /// Stamps the rows in place and returns the same array it was given.
        /// </summary>
        public Tds_DataNtry[] SetIdModuSctnLnk(long pCustId, int pDeMode, Tds_Challan pChlln, Tds_DataNtry[] pDdctees) {
            foreach (Tds_DataNtry itm in pDdctees) {
                itm.Cust_Id = pCustId;
                itm.DE_Module = pDeMode;
                itm.Tds_SectnCd = pChlln.Tds_SectnCd;
                itm.Chlln_Link = pChlln.Ctr;
            }
            return pDdctees;
        }

        //  ................................................................  ClickBtnImport

        private void ClickBtnImport(object sender, EventArgs e) {
            //
            if (DialogResult.OK == ofdCsvImport.ShowDialog()) {
                CsvConfig cfg = new CsvConfig();
                // The first line of the file is read as a header, not as data.
                cfg.HeaderRow = true;
                //
                System.IO.FileStream stream = null;
                try {
                    //
                    stream = new System.IO.FileStream(ofdCsvImport.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                    CsvSerializer<Tds_DataNtry> csvSz = new CsvSerializer<Tds_DataNtry>(cfg);
                    Tds_DataNtry[] data=null;
                    // Form 1 reads the file with the "CSV-SRaw" layout, every other form with
                    // "CSV-Raw".
                    if (mFormNo == 1) { data = csvSz.DeSerialize(stream, "CSV-SRaw"); }
                    else data = csvSz.DeSerialize(stream, "CSV-Raw");
                    //
                    int iNbrRcs = data.Length;
                    // Reports the count read from the file, before any row is rejected.
                    MessageBox.Show("FOUND Entries : " + iNbrRcs, "Imported Entries . . .",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    //
                    Tds_DataNtry[] dds = RefineData(data, new Tds_Challan[] { mMnChlln });
                    if (dds.Length > 0) {
                        // Accepted rows are appended to the caller's list; ResetBindings shows
                        // them, and because no ItemAdded is raised they keep the serial from the
                        // file.
                        mWrkgNtrys.AddRange(dds);
                        mblWrkgNtrys.ResetBindings();
                    }else{
                        // Shown when every row was rejected, with the count read from the file.
                        MessageBox.Show(BrileNex.Apps0910.Library.Messages.Csv_Msg_NoData+
                            "  [Entries Rejected # " + iNbrRcs + "]",
                            "Imported Entries . . .",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }                                                            
                }
                catch (Exception xcp) { mClientInterface.DisplayException(xcp); }
                finally {
                    // Closing is attempted whether or not parsing succeeded, and any error from
                    // the close itself is ignored.
                    if (stream != null) {
                        try { stream.Close(); } catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts an imported row only when its PAN is in the master, its challan serial is among
        /// pChllns and its Cr/Pay date lies in the quarter; accepted rows take their id, code and
        /// name from the master.
        /// </summary>
        private Tds_DataNtry[] RefineData(Tds_DataNtry[] pImportedRows, Tds_Challan[] pChllns) {
            //
            int iNbrOtrQrtr = 0;
            bool bValid = true;
            StringBuilder sb = new StringBuilder("Validation Errors :\n\n");
            //
            Dictionary<string, Tds_Challan> dicChlln = new Dictionary<string, Tds_Challan>();
            // Challans are keyed by serial number; with duplicate serials the later challan wins.
            foreach (Tds_Challan itm in pChllns) dicChlln[itm.Chln_SrlNo] = itm;
            //
            Dictionary<string, Tds_MstDdctee> dicDdctee = new Dictionary<string, Tds_MstDdctee>();
            // Re-keys the master by PAN, since CSV rows carry a PAN and not a code; with a
            // duplicate PAN the later entry wins.
            foreach (string ccde in mDicMstDdcteeCds.Keys) {
                Tds_MstDdctee ddctee = mDicMstDdcteeCds[ccde];
                dicDdctee[ddctee.De_PAN] = ddctee;
            }
            //
            List<Tds_DataNtry> goodies = new List<Tds_DataNtry>();
            foreach (Tds_DataNtry itm in pImportedRows) {
                Tds_MstDdctee ddctee = null;
                //
                if (dicDdctee.TryGetValue(itm.De_PAN, out ddctee)) {
                    Tds_Challan chlln = null;
                    if (dicChlln.TryGetValue(itm.Chln_SrlNo_Csv, out chlln)) {
                        DateTime dtFrom = eUtils.SetQrtrFrom(mQrtrNo);
                        DateTime dtTo = eUtils.SetQrtrTo(mQrtrNo);
                        // Both ends are inclusive, so dates on the first or last day of the
                        // quarter are accepted.
                        if (itm.Cr_Pay_Date >= dtFrom && itm.Cr_Pay_Date <= dtTo) {
                            itm.Ddee_Id = ddctee.Ddee_Id;
                            itm.Ddee_Cd = ddctee.Ddee_Cd;
                            itm.De_Name = ddctee.De_Name;
                            goodies.Add(itm);
                        } else {
                            if (itm.Cr_Pay_Date < dtFrom || itm.Cr_Pay_Date > dtTo) {
                                iNbrOtrQrtr++;
                            }
                            // Out-of-quarter rows are only counted, not listed one by one like the
                            // other rejections.
                            bValid = false;
                        }
                    } else {
                        sb.Append("Deductee Challan Serial NOT FOUND in CHALLAN Entries  # [" + itm.Chln_SrlNo_Csv + "]\n");
                        bValid = false;
                    }
                } else {
                    sb.Append("DEDUCTEE NOT FOUND in Master with PAN # [" + itm.De_PAN + "]\n");
                    bValid = false;
                }
            }
            if (iNbrOtrQrtr > 0) sb.Append("Entries Found & Rejected which doesn't fall in selected QUARTER (" + mQrtrNo + ")  !!!" +
                    "  [# " + iNbrOtrQrtr + "]\n\nPlease CORRECT the CSV File & comeback ...\n");
            // All rejections are reported together in a single message after the loop.
            if (!bValid) MessageBox.Show(sb.ToString(), "IMPORT : Data Entry Errors !!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // The form is marked changed only when at least one row was accepted.
            if (goodies.Count > 0) ControlsChanged = true;
            return goodies.ToArray();
        }

    }
}
