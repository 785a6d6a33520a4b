/*
 * Edits a client's special-rate income rows (particulars, section, income, rate) in a grid, plus
 * one free-text annex note, and saves both through mDataMngr. When the form is first shown,
 * RetrieveData fills mlSpclIncm and wraps it in a BindingList for the grid. It also loads the
 * master notes into the list box and binds the client's note. Grid edits, row deletions and
 * note-binding change events all set ControlsChanged, which enables Save. DoSave removes rows with
 * zero income or zero rate from the shared list before sending it, then asks the report manager to
 * refresh. Closing with unsaved changes prompts the user, and answering Yes keeps the form open if
 * the save fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;
using tattva2.forms;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Forms {
    // Displays the Form to handle Annex data for Incomes at Special Rates for the current Client.
    internal partial class FrmAnxSpclIncm : Form {
        // action flags
        private bool mControlsChanged = false;
        /// <summary>
        /// Set when retrieval throws, so the Shown handler closes the form instead of showing an
        /// empty editor.
        /// </summary>
        private bool mCloseThisForm = false;
        // standard references
        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        // local fields
        private List<Anx_Misc_Prm> mlSpclIncm = new List<Anx_Misc_Prm>();
        /// <summary>
        /// Wraps mlSpclIncm rather than copying it, so grid adds, edits and deletes land in the
        /// same list that DoSave filters and sends. It stays null until BindData runs.
        /// </summary>
        private BindingList<Anx_Misc_Prm> mblSpclIncm = null;
        // Anex. Notes
        private FormBinding<Anx_Notes> mFormAnxNotes = null;
        /// <summary>
        /// Never null after RetrieveData succeeds, because a missing note is replaced with a new
        /// one. This lets DoSave assign Anx_Note without a check.
        /// </summary>
        private Anx_Notes mAnxNotes = null;
        // FORM constructor
        public FrmAnxSpclIncm(iClientInterface pClientInterface) {
            this.mClientInterface = pClientInterface;
            // The constructor dereferences pClientInterface at once, so it must not be null.
            mDataMngr = mClientInterface.ITax;
            InitializeComponent();
            CustomInitialize();
        }
        // Add Customised Initialisation
        private void CustomInitialize() {
            this.SuspendLayout();
            // bindings for Anex. Notes
            mFormAnxNotes = new FormBinding<Anx_Notes>(this);
            // dgv bindings will be executed in [RetrieveData]
            dgvSpclIncm.AutoGenerateColumns = false;
            // execute commonly occuring GUI initialisations 
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            // Buttons
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnAnnexList, Messages.Gui_ToolTip_BtnPickAnxNotes, false, ConstBttn.KlrAnxNList, "btnAxNotes",
                Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnReport, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
            // Tabs
            TabPage[] mTabs = { tpSpclIncm, tpAnxNote };
            Utils_Gui.SetTabPgKlr(mTabs, ConstantsGui.KlrScrn_DE, "");
            // exec
            mFormAnxNotes.Changed += new EventHandler(ControlsChangedHandler);
            this.ResumeLayout(false);
        }
        // methods
        // retrieves values from Server side data store
        private void RetrieveData() {
            try {
                // we always get the master for the min, req. for add, edit and delete
                SpecialIncmInfo mResult = mDataMngr.SpclIncmRetrieve(new SpecialIncmInfo());
                mlSpclIncm.AddRange(mResult.SpclIncmMn);
                BindData();
                // notes refresh
                lbxAnnexList.DataSource = mResult.MasterAnxNotes;
                lbxAnnexList.DisplayMember = "Anx_Note";
                lbxAnnexList.ValueMember = "Anx_Note";
                mAnxNotes = mResult.AnxNotes;
                if (mAnxNotes == null) mAnxNotes = new Anx_Notes();
                mFormAnxNotes.Bind(mAnxNotes);
                // Binding can raise change events, so the flag is cleared afterwards. Save is
                // disabled explicitly because the ControlsChanged setter only ever enables it.
                ControlsChanged = false;
                btnSave.Enabled = false;
            } catch (Exception ex) {
                mClientInterface.DisplayException(ex);
                // The form is not closed here; the Shown handler checks this flag right after
                // retrieval.
                mCloseThisForm = true;
            }
        }
        // binds retireved data to GUI controls
        private void BindData() {
            mblSpclIncm = new BindingList<Anx_Misc_Prm>(mlSpclIncm);
            dgvSpclIncm.DataSource = mblSpclIncm;
            Utils_Gui.KeepDgvNewRow(dgvSpclIncm, mblSpclIncm);
            ControlsChanged = false;
            tabControl.SelectedTab = tpSpclIncm;
            // The handler is attached only after the DataSource is set, so filling the grid does
            // not count as an edit.
            dgvSpclIncm.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
        }
        #region GUI Events
        // FORM
        private void ShownFrmAnxDi(object sender, EventArgs e) {
            Utils_Gui.CycleThroughTabPages(tabControl);
            RetrieveData();
            if (mCloseThisForm) Close();
            // Cleared again so nothing raised during tab cycling or binding counts as an unsaved
            // change.
            ControlsChanged = false;
        }
        // Buttons for ListBox etc.
        // shift focus to Notes or ListBox
        private void ClickBtnAnnexList(object sender, EventArgs e) {
            // Both controls start hidden and toggle together, so the list and its caption always
            // share the same visibility.
            lbxAnnexList.Visible = !lbxAnnexList.Visible;
            lblAnnexList.Visible = !lblAnnexList.Visible;
        }
        // ListBox for Anex. Notes
        private void EnterTbAnnexNotes(object sender, EventArgs e) {
            lbxAnnexList.Visible = false;
            lblAnnexList.Visible = false;
        }
        private void DblClickLbxAnnexList(object sender, EventArgs e) {
            // The helper returns the complete new note text, which replaces the text box contents.
            tbAnx_Note.Text = Utils_Gui.AddAnexNotes(tbAnx_Note, lbxAnnexList);
        }
        // true or false values to Save btn.
        private bool ControlsChanged {
            get { return mControlsChanged; }
            set {
                mControlsChanged = value;
                // Setting false leaves the button as it is. After a save, Save stays enabled but
                // does nothing until the next edit.
                if (value) btnSave.Enabled = true;
            }
        }
        // Control Changed Events for Save btn
        private void ControlsChangedHandler(object pSender, EventArgs pEvent) {
            ControlsChanged = true;
        }
        // DGV - Data error event and process
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e) {
            UtilsErrors.DgvDataErrorEvent(((DataGridView)sender), e);
        }
        // DGV - User Delete Row event
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e) {
            // Removing a row raises no CellValueChanged, so deletion must mark the change itself.
            ControlsChanged = true;
        }
        // save button click
        private void ClickBtnSave(object sender, EventArgs e) {
            DoSave();
        }
        // Backend save command and response
        private bool DoSave() {
            // Returns true when nothing changed, so a close with no edits proceeds without saving.
            bool result = true;
            if (ControlsChanged) {
                try {
                    // If this check throws, the catch reports it and returns false before anything
                    // is sent.
                    mDataMngr.CheckReturnFinalised(true);
                    mAnxNotes.Anx_Note = tbAnx_Note.Text;
                    SpecialIncmInfo mIn = new SpecialIncmInfo();
                    mIn.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;
                    // The filter removes rows from mlSpclIncm itself, so dropped rows also vanish
                    // from the grid.
                    mIn.SpclIncmMn = FilterBadDataBeforeSave(mlSpclIncm);
                    mIn.AnxNotes = mAnxNotes;
                    mIn.SetCustIdModuleCtr(mClientInterface.ITax.CurrentClient.Cust_Id);
                    mDataMngr.SpclIncmSave(mIn);
                    string index = mClientInterface.ITax.CurrentClient.Cust_Cd;
                    MessageBox.Show("SPECIAL RATE INCOME Module for Client  '" + index + "'  Saved . . .",
                        Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ControlsChanged = false;
                    tabControl.SelectedIndex = 0;
                    // changes may have affected the report strongly
                    mClientInterface.RepManager.SpclRateIncm(false);
                } catch (Exception ex) {
                    // A false result makes FrmClosing cancel the close, keeping the user's edits
                    // on screen.
                    result = false;
                    mClientInterface.DisplayException(ex);
                }
            }
            return result;
        }
        // filter rows with zero income or zero rate
        private Anx_Misc_Prm[] FilterBadDataBeforeSave(List<Anx_Misc_Prm> pList) {
            List<Anx_Misc_Prm> mTmpLst = new List<Anx_Misc_Prm>();
            foreach (Anx_Misc_Prm mItem in pList) {
                Anx_Misc_Prm mTmpData = mItem;
                // Income 5000 with rate 0 is dropped, income 0 with rate 10 is dropped, and only
                // income 5000 with rate 10 is kept. Bad rows are collected first because removing
                // from a list while iterating it with foreach throws.
                if (mTmpData.M_Amt1 == (double)0 || mTmpData.M_Amt2 == (double)0) mTmpLst.Add(mTmpData);
            }
            foreach (Anx_Misc_Prm mBadItem in mTmpLst) {
                Anx_Misc_Prm mTmpData = mBadItem;
                pList.Remove(mTmpData);
            }
            // The rows were removed from the underlying list, not through the BindingList, so the
            // grid is told to reload.
            mblSpclIncm.ResetBindings();
            return pList.ToArray();
        }
        // when quitting forms - saves changes, discards changes or cancel
        private void FrmClosing(object sender, FormClosingEventArgs e) {
            if (ControlsChanged) {
                DialogResult mResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Yes saves and cancels the close only when the save fails. No disposes the form
                // and lets it close, discarding the changes.
                if (mResult.Equals(DialogResult.Yes)) e.Cancel = !DoSave(); else Dispose(true);
            }
        }

        private void ClickBtnReport(object sender, EventArgs e) {
            // Passes true here, whereas DoSave passes false after saving.
            mClientInterface.RepManager.SpclRateIncm(true);
        }
        #endregion
    }
}
