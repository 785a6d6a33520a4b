/*
 * Lets the user view, edit, import and save interest entries (Tds_Data_Int rows) for the current
 * client in a grid. When the form is shown, RetrieveData loads the entries and the deductee master
 * through the Tds data manager, wraps the entries in a BindingList bound to the grid, and hooks
 * change tracking. Edits, row deletes and imports set ControlsChanged, which enables Save. Saving
 * validates dates and deductees, drops zero-amount rows, sends the rest to TdsIntNtrySave and
 * reloads. CSV import keeps rows inside the date window, maps each row's PJ code to an entry type
 * and amount, and gives every row the deductee chosen in the text box. mLstIntNtry is the one list
 * shared by the grid, the import and the save, and mDgvRowCount supplies the next serial number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;
using tattva2.csv;

namespace BrileNex.eTds0910.Forms
{
    internal partial class FrmTds_IntCalcu : Form
    {
        #region Private Vars
        /// <summary>
        /// Backing field for ControlsChanged. Edits, deletes and imports set it to true, and it is
        /// cleared after a load or a save.
        /// </summary>
        private Boolean mControlsChanged = false;
        /// <summary>
        /// Set by RetrieveData when loading throws or the deductor master is empty; ShownFrm then
        /// closes the form.
        /// </summary>
        private Boolean mCloseThisForm = false;
        private iClientInterface mClientInterface = null;
        private iGuiTds mTdsDataMngr = null;

        /// <summary>
        /// Last serial number handed out. It is reset to the loaded row count on each retrieve and
        /// pre-incremented for every added or imported row, so numbering continues from there.
        /// Example: with 5 rows loaded, two imported rows get Ctr 6 and 7.
        /// </summary>
        private int mDgvRowCount = 0;
        /// <summary>
        /// Passed to the lookup dialog, the master form and the master retrieval, so all of them
        /// work on the same kind of deductee.
        /// </summary>
        private int mMstDdeeOf = TdsDdctee_Of.Tds;
        /// <summary>
        /// Id of the deductee picked through tbDdcteeCd, where -1 means none picked. RefineData
        /// copies it onto every imported row.
        /// </summary>
        private Int64 mDdcteeId = -1;
        /// <summary>
        /// Codes from the deductee master. CvcDgv uses them to tell a known code from a new one,
        /// and StoreDedcteeCds refills them.
        /// </summary>
        private List<string> mLstMstDdcteeCds = new List<string>();

        /// <summary>
        /// Result of the last successful retrieve, and null before one. RefineData reads its master
        /// deductees, and NewDdctee replaces them.
        /// </summary>
        private Tds_DataIntInfo mRtrvd_DeInfo = null;
        /// <summary>
        /// Lookup dialog shared by the grid and the text box. It is rebuilt after a new deductee is
        /// added so that it lists the refreshed master.
        /// </summary>
        private FrmTds_DdcteeList mFrmFileNoList = null;

        /// <summary>
        /// List underneath mblIntNtry. Import adds to it and save removes from it directly, and
        /// each of these is followed by ResetBindings so the grid redraws.
        /// </summary>
        private List<Tds_Data_Int> mLstIntNtry = new List<Tds_Data_Int>();
        private BindingList<Tds_Data_Int> mblIntNtry = null;
        #endregion

        #region Constructor & Custom Initialize
        /// <summary>
        /// Only stores the interface and builds the lookup dialog; data is loaded later, when the
        /// form is shown.
        /// </summary>
        public FrmTds_IntCalcu(iClientInterface pClientInterface)
        {
            this.mClientInterface = pClientInterface;
            this.mTdsDataMngr = this.mClientInterface.Tds;
            this.mFrmFileNoList = new FrmTds_DdcteeList(this.mClientInterface, this.mMstDdeeOf, false);

            InitializeComponent();
            CustomInitialize();
        }

        /// <summary>
        /// AutoGenerateColumns is turned off so that only the designer columns appear, bound
        /// through their DataPropertyName. The type combo gets TdsNtryType description/value pairs,
        /// so its cells display descriptions but store the values.
        /// </summary>
        private void CustomInitialize()
        {
            this.SuspendLayout();
            this.dgvIntNtry.AutoGenerateColumns = false;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(this.btnSave, Messages.Gui_ToolTip_BtnSave, false,
                                          ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnReport, Messages.Gui_ToolTip_BtnReport, false,
                                          ConstBttn.KlrReport, "btnReport", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnImportCsv, Messages.Tds_FrmImportCsv, false,
                                         ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            ListControlItem.AssignListToDgvcCombo(this.dgvcNtry_Type,
                                            (System.Collections.IList)UtilsApp.StringPairs(TdsNtryType.sDesc, TdsNtryType.iValue, false));
            this.dgvIntNtry.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvIntNtry_EditingControlShowing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Forces upper case while the deductee code cell is being edited, which matches the
        /// upper-cased text box and the ToUpper passed to the lookup.
        /// </summary>
        void dgvIntNtry_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if ( ( this.dgvIntNtry.CurrentCell != null ) && ( this.dgvIntNtry.Columns[this.dgvIntNtry.CurrentCell.ColumnIndex] == this.dgvcDdee_Cd ) )
            {
                ((DataGridViewTextBoxEditingControl)e.Control).CharacterCasing = CharacterCasing.Upper;
            }
        }
        #endregion

        #region Class Support Functions
        /// <summary>
        /// The change handler is detached before rebinding and reattached afterwards. Removing it
        /// first also keeps it from being attached twice, since this method runs again after every
        /// save.
        /// </summary>
        private void RetrieveData()
        {
            try
            {
                this.dgvIntNtry.CellValueChanged -= this.ControlsChangedHandler;

                this.mLstIntNtry.Clear();

                Tds_DataIntInfo lDataEntry = new Tds_DataIntInfo();
                lDataEntry.CustId = this.mClientInterface.ITax.CurrentClient.Cust_Id;

                lDataEntry = this.mTdsDataMngr.TdsIntNtryRetrieve(lDataEntry);
                // A null MstDedctr is treated as an empty deductor master: the grid is left
                // unbound and the form is marked to close.
                if (lDataEntry.MstDedctr != null)
                {
                    this.mLstIntNtry.AddRange(lDataEntry.Tds_IntNtrys);
                    // The loaded row count seeds the serial numbers for rows added later.
                    this.mDgvRowCount = lDataEntry.Tds_IntNtrys.Length;
                    this.mRtrvd_DeInfo = lDataEntry;
                    StoreDedcteeCds(lDataEntry.Mst_Ddctees);

                    // A new BindingList is built on each load, and its ListChanged event numbers
                    // rows added through the grid.
                    this.mblIntNtry = new BindingList<Tds_Data_Int>(this.mLstIntNtry);
                    this.mblIntNtry.ListChanged += mBpBindList_ListChanged;
                    this.dgvIntNtry.DataSource = this.mblIntNtry;
                    Utils_Gui.KeepDgvNewRow(this.dgvIntNtry, this.mblIntNtry);
                    this.dgvIntNtry.CellValueChanged += this.ControlsChangedHandler;

                    // Save has to be disabled explicitly here because the ControlsChanged setter
                    // only ever enables it.
                    this.ControlsChanged = false;
                    this.btnSave.Enabled = false;
                }
                else
                {
                    MessageBox.Show("DEDUCTOR Master is Empty  !!\n\nFillup DEDUCTOR MASTER & come Back  . . .",
                      "Empty DEDUCTOR Master !!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.mCloseThisForm = true;
                }
            }
            catch (Exception lExcep)
            {
                this.mClientInterface.DisplayException(lExcep);
                this.mCloseThisForm = true;
            }
        }

        /// <summary>
        /// Replaces the cached codes with the codes in the array. Duplicate codes are kept, since
        /// Contains only tests whether a code is present.
        /// </summary>
        private void StoreDedcteeCds(Tds_MstDdctee[] pDdctee)
        {
            this.mLstMstDdcteeCds.Clear();
            foreach (Tds_MstDdctee lDdctee in pDdctee)
            {
                this.mLstMstDdcteeCds.Add(lDdctee.Ddee_Cd);
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Loads the data once the form is visible and closes the form if RetrieveData flagged a
        /// failure. The flag is then cleared so that the load itself does not count as an unsaved
        /// change.
        /// </summary>
        private void ShownFrm(object sender, EventArgs e)
        {
            RetrieveData();

            if (mCloseThisForm)
            {
                this.Close();
            }

            this.ControlsChanged = false;
        }

        /// <summary>
        /// Prompts only when there are unsaved changes. Yes saves and cancels the close if the save
        /// fails; No disposes the form and lets the close go on.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ControlsChanged)
            {
                DialogResult lDialogResult = MessageBox.Show(Messages.Gui_MsgSaveChanges,
                  Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (lDialogResult.Equals(DialogResult.Yes))
                {
                    // The close is cancelled only when DoSave returns false, which happens when
                    // validation fails or saving throws.
                    e.Cancel = !DoSave();
                }
                else
                {
                    this.Dispose(true);
                }
            }
        }

        #region Data Control Changed & Handler
        // Flag to check if any Controls Value has been Changed	
        private bool ControlsChanged
        {
            get { return this.mControlsChanged; }

            // Setting true enables Save, but setting false leaves the button as it is, so any
            // caller that clears the flag must disable btnSave itself.
            set
            {
                this.mControlsChanged = value;
                if (value)
                {
                    this.btnSave.Enabled = true;
                }
            }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            this.ControlsChanged = true;
        }

        /// <summary>
        /// Each row added through the BindingList (a new grid row or an Alt+Ctrl+R copy) gets the
        /// next serial. Imported rows go into mLstIntNtry directly, raise no ItemAdded, and are
        /// numbered in ClickBtnImport instead.
        /// </summary>
        void mBpBindList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if ( e.ListChangedType == ListChangedType.ItemAdded )
            {
                this.mblIntNtry[e.NewIndex].Ctr = ++this.mDgvRowCount;
            }
        }
        #endregion

        #region Handlers for btnSave Click Event
        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// Returns true when nothing has changed or the save succeeded, and false when validation
        /// fails or an exception is caught. After a successful save it clears the CSV deductee box
        /// and reloads from the data manager, so the grid shows what was stored.
        /// </summary>
        private bool DoSave()
        {
            Boolean lRtrn = true;

            if (ControlsChanged)
            {
                try
                {
                    lRtrn = ValidateForm(this.mLstIntNtry);
                    if (lRtrn)
                    {
                        Tds_DataIntInfo lDataEntry = new Tds_DataIntInfo();
                        lDataEntry.CustId = this.mClientInterface.ITax.CurrentClient.Cust_Id;

                        // This removes zero-amount rows from mLstIntNtry itself, so they disappear
                        // from the grid even before the reload.
                        lDataEntry.Tds_IntNtrys = FilterBadDataBeforeSave(this.mLstIntNtry);
                        lDataEntry.SetIdCtr(this.mClientInterface.ITax.CurrentClient.Cust_Id);

                        this.mTdsDataMngr.TdsIntNtrySave(lDataEntry);

                        String lDeductorCd = this.mClientInterface.ITax.CurrentClient.Cust_Cd;
                        MessageBox.Show("INTEREST Entries for Deductor  '" + lDeductorCd + "'  Saved . . .",
                          Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        this.tbDdcteeCd.Text = string.Empty;
                        this.ControlsChanged = false;
                        RetrieveData();
                    }
                }
                catch (Exception lExcep)
                {
                    lRtrn = false;
                    mClientInterface.DisplayException(lExcep);
                }
            }

            return lRtrn;
        }
        #endregion

        /// <summary>
        /// Checks every row and gathers all the errors into one message instead of stopping at the
        /// first. Payment dates are checked only against lMinDate, while credit dates must lie
        /// between lMinDate and lMaxDate. Payment amounts are made positive in place even if the
        /// save is then refused, so -500 becomes 500.
        /// </summary>
        private Boolean ValidateForm(List<Tds_Data_Int> pList)
        {
            Boolean lRtrn = true;
            Boolean lMiscFound = false;
            StringBuilder lSbErrors = new StringBuilder("Validation Errors : \n\n");

            foreach (Tds_Data_Int lDataEntry in pList)
            {
                DateTime lMinDate = new DateTime(2009, 4, 1);
                DateTime lMaxDate = new DateTime(ConstantsYears.EYr, 3, 31);

                if ( lDataEntry.Ntry_Type == TdsNtryType.Payment )
                {
                    if ( lDataEntry.Cr_Pay_Date < lMinDate )
                    {
                        lSbErrors.Append("Payment Entry DATE not in Range, should be after " + lMinDate.ToString("dd/MM/yyyy") + "  [#"
                                         + lDataEntry.Ctr + ", " + lDataEntry.Cr_Pay_Date_Str + "]\n");
                        lRtrn = false;
                    }

                    lDataEntry.Cr_Pay_Amt = Math.Abs(lDataEntry.Cr_Pay_Amt);
                }
                
                if ( lDataEntry.Ntry_Type == TdsNtryType.Credit )
                {
                    if (lDataEntry.Cr_Pay_Date < lMinDate || lDataEntry.Cr_Pay_Date > lMaxDate)
                    {
                        lSbErrors.Append("Credit Entry DATE not in Range, should be within " + lMinDate.ToString("dd/MM/yyyy") + " - " + 
                                         lMaxDate.ToString("dd/MM/yyyy") + "  [#" + lDataEntry.Ctr + ", " + lDataEntry.Cr_Pay_Date_Str + "]\n");
                        lRtrn = false;
                    }
                }
                
                // A row with no deductee (-1) is an error only when it has a date; rows with no
                // date pass this check.
                if (lDataEntry.Ddee_Id == -1 && UtilsDate.HasDate(lDataEntry.Cr_Pay_Date) )
                {
                    String lErrMsg = "Blank DEDUCTEE Not Allowed, Feed it.";
                    lSbErrors.Append(lErrMsg + " [" + lDataEntry.Ctr + "]\n");
                    lRtrn = false;
                }

             }

            if ( !lRtrn )
            {
                MessageBox.Show(lSbErrors.ToString(), "Data Entry Errors !!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            if ( lRtrn && lMiscFound )
            {
                DialogResult dRes = MessageBox.Show("MISCELLANEOUS / JOURNAL Entries Found  . . .\n\nClick <OK> to continue,  <Cancel> to Modify . . .",
                     "MISCELLANEOUS Entries Found  !!!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dRes.Equals(DialogResult.Cancel))
                {
                    lRtrn = false;
                }
            }

            return lRtrn;
        }

        /// <summary>
        /// Rows are collected first and removed afterwards, because removing inside a foreach over
        /// the same list would throw. Only amounts exactly equal to 0 are removed, so 0.004 stays.
        /// The caller's list is changed, and the rows left in it are returned as an array.
        /// </summary>
        private Tds_Data_Int[] FilterBadDataBeforeSave(List<Tds_Data_Int> pList)
        {
            List<Tds_Data_Int> lFilteredEntries = new List<Tds_Data_Int>();

            foreach (Tds_Data_Int lEntry in pList)
            {
                Tds_Data_Int lDataEntry = lEntry;
                if (lDataEntry.Cr_Pay_Amt == 0.00d)
                {
                    lFilteredEntries.Add(lDataEntry);
                }

            }

            foreach (Tds_Data_Int lDataEntry in lFilteredEntries)
            {
                Tds_Data_Int lRemVal = lDataEntry;
                pList.Remove(lRemVal);
            }

            this.mblIntNtry.ResetBindings();

            return pList.ToArray();
        }
        #endregion

        #region Miscell Event
        private void ValidatingDate(object sender, CancelEventArgs e)
        {
            DateTime lMinDate = new DateTime(2009, 4, 1);
            DateTime lMaxDate = new DateTime(ConstantsYears.EYr, 3, 31);

            UtilsDate.ValidatingDate(sender, e);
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
        /// Runs only when the box has text. The lookup opens with the typed text, and the chosen
        /// party's code and Id are kept, or both are cleared when nothing is chosen. An empty box
        /// leaves the previous mDdcteeId unchanged.
        /// </summary>
        private void VldtgDdcteeCd(object sender, CancelEventArgs e)
        {
            String lCandidate = tbDdcteeCd.Text;

            if (lCandidate.HasContent())
            {
                mFrmFileNoList.ShowDialog(lCandidate);

                if (mFrmFileNoList.SelectedParty != null)
                {
                    tbDdcteeCd.Text = mFrmFileNoList.SelectedParty.Ddee_Cd;
                    mDdcteeId = mFrmFileNoList.SelectedParty.Ddee_Id;
                }
                else
                {
                    tbDdcteeCd.Text = String.Empty;
                    mDdcteeId = -1;
                }
            }
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        /// <summary>
        /// A delete only marks the form as changed; the binding removes the row itself.
        /// </summary>
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            this.ControlsChanged = true;
        }
        #endregion

        #region CSV Importing from Tally
        /// <summary>
        /// FileShare.ReadWrite lets the file be read while another program holds it open for
        /// writing. The finally block closes the stream and swallows any close error, so that error
        /// cannot replace one already shown.
        /// </summary>
        private void ClickBtnImport(object sender, EventArgs e)
        {
            if (DialogResult.OK == ofdCsvImport.ShowDialog())
            {
                FileStream lFs = null;
                try
                {
                    lFs = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    CsvSerializer<Tds_Data_Int> lCsvImporter = new CsvSerializer<Tds_Data_Int>();
                    Tds_Data_Int[] lImported = lCsvImporter.DeSerialize(lFs);
                    Int32 lFoundEntries = lImported.Length;

                    MessageBox.Show("FOUND Entries : " + lFoundEntries, "Imported Entries . . .", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Getting List of Accepted Entries
                    // And greeping the Rejected Entries separate
                    Tds_Data_Int[] lAccepted = RefineData(lImported);
                    if (lAccepted.Length > 0)
                    {
                        // Serials are assigned here because AddRange on the underlying list
                        // bypasses the BindingList's ListChanged numbering.
                        foreach (Tds_Data_Int lAddedData in lAccepted)
                        {
                            lAddedData.Ctr = ++mDgvRowCount;
                        }

                        this.ControlsChangedHandler(sender, e);
                        this.mLstIntNtry.AddRange(lAccepted);
                        this.mblIntNtry.ResetBindings();
                    }
                    else
                    {
                        // This branch runs only when nothing was accepted, so every row found
                        // counts as rejected, including the case of a file with no rows.
                        MessageBox.Show(Messages.Csv_Msg_NoData + "  [Entries Rejected # " + lFoundEntries + "]",
                                        "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception lExcep)
                {
                    mClientInterface.DisplayException(lExcep);
                }
                finally
                {
                    if (lFs != null)
                    {
                        try
                        {
                            lFs.Close();
                        }
                        catch
                        {}
                    }
                }

            }
        }

        /// <summary>
        /// Verify if any entry is not falling in Financial Year
        /// Match the dedctee from Dedctee Master
        /// </summary>
        private Tds_Data_Int[] RefineData(Tds_Data_Int[] pImportedRows)
        {
            // Works in two passes. The first keeps rows dated from lMinDate to lMaxDate, gives
            // them mDdcteeId and sets the type from PJ: Pymt/Sale → Payment, Rcpt/Purc → Credit,
            // Jrnl → Credit when Amt_Cr > 0 else MiscDr, and anything else → MiscDr when Amt_Pay <
            // 0 else MiscCr. In every case the amount is Amt_Pay + Amt_Cr. Rows outside the window
            // are dropped and counted.
            int lFoundRej = 0;
            bool lNoRejected = true;
            DateTime lMinDateY = new DateTime(2009, 4, 1);
            DateTime lMaxDateY = new DateTime(ConstantsYears.EYr, 3, 31);

            DateTime lMinDate = lMinDateY;
            DateTime lMaxDate = lMaxDateY;

            List<Tds_Data_Int> llLstAccepted = new List<Tds_Data_Int>();
            foreach (Tds_Data_Int lInRow in pImportedRows)
            {
                if (lInRow.Cr_Pay_Date >= lMinDate && lInRow.Cr_Pay_Date <= lMaxDate)
                {
                    lInRow.Ddee_Id = this.mDdcteeId;

                    if (lInRow.PJ == "Pymt" || lInRow.PJ == "Sale")
                    {
                        lInRow.Ntry_Type = TdsNtryType.Payment;
                        lInRow.Cr_Pay_Amt = lInRow.Amt_Pay + lInRow.Amt_Cr;
                    }
                    else if (lInRow.PJ == "Rcpt" || lInRow.PJ == "Purc")
                    {
                        lInRow.Ntry_Type = TdsNtryType.Credit;
                        lInRow.Cr_Pay_Amt = lInRow.Amt_Cr + lInRow.Amt_Pay;
                    }
                    else if (lInRow.PJ == "Jrnl")
                    {
                        lInRow.Ntry_Type = lInRow.Amt_Cr > 0 ? TdsNtryType.Credit : TdsNtryType.MiscDr;
                        lInRow.Cr_Pay_Amt = lInRow.Amt_Cr + lInRow.Amt_Pay;
                    }
                    else
                    {
                        lInRow.Ntry_Type = lInRow.Amt_Pay < 0 ? TdsNtryType.MiscDr : TdsNtryType.MiscCr;
                        lInRow.Cr_Pay_Amt = lInRow.Amt_Cr + lInRow.Amt_Pay;
                    }

                    llLstAccepted.Add(lInRow);
                }
                else
                {
                    // This repeats the outer test with the same bounds, so every dropped row is
                    // counted.
                    if ( lInRow.Cr_Pay_Date < lMinDateY || lInRow.Cr_Pay_Date > lMaxDateY )
                    {
                        lFoundRej++;
                    }
                    lNoRejected = false;
                }
            }

            StringBuilder lSb = new StringBuilder("Validation Errors :\n\n");
            if ( lFoundRej > 0 )
            {
                lSb.Append("Entries Found & Rejected which doesn't fall in FINANCIAL Year !!!\n\nPlease Correct CSV File & comeback ... [Total #" + lFoundRej + "]\n");
            }

            // The second pass fills each row's code and name from the master. With an Id of -1,
            // both come from a blank Tds_MstDdctee. Every accepted row is returned; continue only
            // skips the checks that remain for that row.
            Tds_Data_Int[] lAccepted = llLstAccepted.ToArray();
            Tds_MstDdcteeInfo lMstInfo = new Tds_MstDdcteeInfo();
            // Depends on mRtrvd_DeInfo having been set by an earlier successful retrieve.
            lMstInfo.MstDedcteeAll = this.mRtrvd_DeInfo.Mst_Ddctees;
            foreach (Tds_Data_Int lInRow in lAccepted)
            {
                Tds_MstDdctee lDdctee = new Tds_MstDdctee();
                if ( lInRow.Ddee_Id != -1 )
                {
                    lDdctee = lMstInfo.GetDedctee(lMstInfo.MstDedcteeAll, lInRow.Ddee_Id);
                }
                lInRow.Ddee_Cd  	= lDdctee.Ddee_Cd    ;
                lInRow.De_Name  	= lDdctee.De_Name    ;

                // Example: a Pymt row with Amt_Pay -1200 and Amt_Cr 0 becomes 1200, with PJ
                // cleared and both amounts zeroed. A positive Pymt amount keeps its PJ and
                // amounts.
                if (lInRow.PJ == "Pymt")
                {
                    if (lInRow.Cr_Pay_Amt <= 0)
                    {
                        lInRow.Cr_Pay_Amt = Math.Abs(lInRow.Cr_Pay_Amt);
                        lInRow.PJ = String.Empty;
                        lInRow.Amt_Pay = 0;
                        lInRow.Amt_Cr = 0;
                        continue;
                    }
                }
                if (lInRow.PJ == "Sale")
                {
                    if (lInRow.Cr_Pay_Amt <= 0)
                    {
                        lInRow.Cr_Pay_Amt = Math.Abs(lInRow.Cr_Pay_Amt);
                        lInRow.PJ = String.Empty;
                        lInRow.Amt_Pay = 0;
                        lInRow.Amt_Cr = 0;
                        continue;
                    }
                }
                // Purc, Rcpt and Jrnl work the other way round: a negative amount is kept as it is
                // with its PJ, while zero or positive clears PJ and both amounts.
                if (lInRow.PJ == "Purc")
                {
                    if (lInRow.Cr_Pay_Amt < 0)
                    {
                        continue;
                    }
                    else
                    {
                        lInRow.PJ = String.Empty;
                        lInRow.Amt_Pay = 0;
                        lInRow.Amt_Cr = 0;
                    }
                }
                if (lInRow.PJ == "Rcpt")
                {
                    if (lInRow.Cr_Pay_Amt < 0)
                    {
                        continue;
                    }
                    else
                    {
                        lInRow.PJ = String.Empty;
                        lInRow.Amt_Pay = 0;
                        lInRow.Amt_Cr = 0;
                    }
                }
                if (lInRow.PJ == "Jrnl")
                {
                    if (lInRow.Cr_Pay_Amt < 0)
                    {
                        continue;
                    }
                    else
                    {
                        lInRow.PJ = String.Empty;
                        lInRow.Amt_Pay = 0;
                        lInRow.Amt_Cr = 0;
                    }
                }
            }

            // Shown whenever any row was dropped, in addition to the accepted rows being returned.
            if ( !lNoRejected )
            {
                MessageBox.Show(lSb.ToString(), "Import : Data Entry Errors !!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return  lAccepted;
        }
        #endregion

        #region Report Events
        /// <summary>
        /// Delegates to TdsRepManager; nothing on the form is saved or passed along first.
        /// </summary>
        private void ClickBtnReport(object sender, EventArgs e)
        {
            mClientInterface.TdsRepManager.Tds_IntCalcu();
        }
        #endregion

        #region Switching Fy
        /// <summary>
        /// Acts only on edits to the deductee code cell. For an unknown code the user is asked
        /// whether to add it: Yes goes through NewDdctee, while No (the default) or a known code
        /// opens the lookup with the code upper-cased. A chosen party fills the Id, code and name;
        /// a cancel resets them to -1 and empty strings.
        /// </summary>
        private void CvcDgv(object sender, DataGridViewCellEventArgs e)
        {
            int lRowIdx = e.RowIndex;
            int lColIdx = e.ColumnIndex;
            // Header cells report -1 indexes, so they are filtered out here.
            if ( lRowIdx >= 0 && lColIdx >= 0 && lRowIdx < this.dgvIntNtry.Rows.Count )
            {
                DataGridViewRow lCurrRow = this.dgvIntNtry.Rows[lRowIdx];
                Tds_Data_Int lCurrEntry = (Tds_Data_Int)lCurrRow.DataBoundItem;

                DataGridViewColumn lCurrColumn = this.dgvIntNtry.Columns[lColIdx];

	            if(  lCurrColumn == this.dgvcDdee_Cd  &&  lCurrEntry.Ddee_Cd.HasContent() )
	            {
                    Boolean lIsNewAdd = false;
		            if ( ! this.mLstMstDdcteeCds.Contains(lCurrEntry.Ddee_Cd))
		            {
			            DialogResult lAnsrQry = MessageBox.Show("DEDUCTEE Code Not Found in Master !!!\n\n" 
                                 + "Click <YES> for NEW Addition, <NO> for Master HELP", "New DEDUCTEE  ??",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
			            lIsNewAdd = lAnsrQry == DialogResult.Yes;
		            }

		            if ( lIsNewAdd )
		            {
			            Tds_MstDdctee lNewAdd = NewDdctee(lCurrEntry.Ddee_Cd);
			            lCurrEntry.Ddee_Id = lNewAdd.Ddee_Id;
			            lCurrEntry.Ddee_Cd = lNewAdd.Ddee_Cd;
			            lCurrEntry.De_Name = lNewAdd.De_Name;
		            }
		            else
		            {
			            this.mFrmFileNoList.ShowDialog(lCurrEntry.Ddee_Cd.ToUpper());

			            if (this.mFrmFileNoList.SelectedParty != null)
			            {
				                lCurrEntry.Ddee_Id = this.mFrmFileNoList.SelectedParty.Ddee_Id;
				                lCurrEntry.Ddee_Cd = this.mFrmFileNoList.SelectedParty.Ddee_Cd;
				                lCurrEntry.De_Name = this.mFrmFileNoList.SelectedParty.De_Name;
			            }
			            else
			            {
				            lCurrEntry.Ddee_Id = -1;
				            lCurrEntry.Ddee_Cd = String.Empty;
				            lCurrEntry.De_Name = String.Empty;
			            }
		            }
	            }
            }
        }

        /// <summary>
        /// Only the date column is checked, and setting Cancel keeps the editor open when a date is
        /// out of range.
        /// </summary>
        private void CllVldtgDgvBp(object sender, DataGridViewCellValidatingEventArgs e)
        {
            String lFrmtDataVal = Convert.ToString(e.FormattedValue);

            DataGridViewRow lCurrRow = this.dgvIntNtry.Rows[e.RowIndex];
            DataGridViewColumn lCurrColumn = this.dgvIntNtry.Columns[e.ColumnIndex];

            if (lCurrRow != null && lCurrRow.DataBoundItem != null)
            {
                Tds_Data_Int lCurrEntry = (Tds_Data_Int)lCurrRow.DataBoundItem;

                if (lCurrColumn == this.dgvcCr_Pay_Date_Str)
                {
                    e.Cancel = ! CheckDate(e);
                }
            }
        }

        /// <summary>
        /// Rejects only text that parses to a date (not DateBad) lying outside the financial year
        /// for EYr. Text that does not parse, or that makes the parse throw, passes this check.
        /// </summary>
        private Boolean CheckDate(DataGridViewCellValidatingEventArgs e)
        {
            Boolean lRtrnVal = true;
            try
            {
            	DateTime lDt = UtilsDate.StringToDate((string)e.FormattedValue);
                if ( lDt != UtilsDate.DateBad && ! UtilsDate.DateInFinYearRange(lDt, ConstantsYears.EYr) )
                {
                    String lYrRange = UtilsDate.NextFinStartStr + " - " + UtilsDate.NextFinEndStr;
                   MessageBox.Show("DATE is not in Range !!\n\nShould be between  [ " + lYrRange + " ]", 
                                Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                   lRtrnVal = false;
                }
            }
            catch { }

            return lRtrnVal;
        }

        /// <summary>
        /// Opens the master form prefilled with the code. If it was saved, the method reloads the
        /// master for this client and deductee kind, refreshes the cached codes, picks the entry
        /// whose code matches exactly (a case-sensitive Equals) and rebuilds the lookup dialog.
        /// Otherwise, or when no code matches, it returns a blank Tds_MstDdctee whose fields go
        /// onto the row.
        /// </summary>
        private Tds_MstDdctee NewDdctee(String pDdcteeCd)
        {
            Tds_MstDdctee lDeductee = new Tds_MstDdctee();
            FrmTds_MstDdctee lFoDedctee = new FrmTds_MstDdctee(this.mClientInterface, false,
		                                                 pDdcteeCd, this.mMstDdeeOf);
            lFoDedctee.ShowDialog();

            if (lFoDedctee.SavedAndClosed)
            {
		        Tds_MstDdcteesInfo lMstData = new Tds_MstDdcteesInfo();
		        lMstData.CustId = this.mClientInterface.ITax.CurrentClient.Cust_Id;
		        lMstData.Dedctee_Of	= this.mMstDdeeOf;

		        this.mRtrvd_DeInfo.Mst_Ddctees = this.mTdsDataMngr.TdsMstDdcteesRetrieve(lMstData);
		        StoreDedcteeCds(this.mRtrvd_DeInfo.Mst_Ddctees);

		        foreach (Tds_MstDdctee lDdctee in this.mRtrvd_DeInfo.Mst_Ddctees)
		        {

			        if (lDdctee.Ddee_Cd.Equals(pDdcteeCd))
			        {
				        lDeductee = lDdctee;
				        break;
			        }
		        }

		        this.mFrmFileNoList = new FrmTds_DdcteeList(this.mClientInterface, this.mMstDdeeOf,false);
	        }

	        return lDeductee;
        }
        #endregion

        #region Capturing Alt Ctr and Make a copy
        /// <summary>
        /// Alt+Ctrl+R duplicates the current row. The clone's Ctr and amount are zeroed and it is
        /// added through the BindingList, so ListChanged gives it the next serial. If the amount is
        /// left at zero, the copy is dropped at save.
        /// </summary>
        private void dgvInt_KeyDown(object sender, KeyEventArgs e)
        {
	        if (!e.Handled && e.Alt && e.Control && e.KeyCode == Keys.R )
	        {
		        DataGridViewRow lCurr = this.dgvIntNtry.CurrentRow;
		        if (lCurr != null)
		        {
			        Tds_Data_Int lBaseRow = (Tds_Data_Int)lCurr.DataBoundItem;

			        if (lBaseRow != null)
			        {
				        Tds_Data_Int lCopy = (Tds_Data_Int)lBaseRow.Clone();

				        lCopy.Ctr = 0;
                        lCopy.Cr_Pay_Amt = 0;
                        mblIntNtry.Add(lCopy);
			        }
		        }
	        }
        }
        #endregion
    }
}
