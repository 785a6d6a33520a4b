/*
 * Shows the current client's service tax challans in an editable grid, and lets the user save them
 * or print the selected one. When the form is shown, it fetches the challan rows and the "Drawn
 * On" suggestions through the ITax data manager. The rows are wrapped in a BindingList that feeds
 * the grid. Cell edits and row deletions set ControlsChanged, which enables Save. Saving first
 * removes rows whose Tot_Amt is not positive from the shared list, then sends the rest. Closing
 * with unsaved changes offers to save, and the close is cancelled if that save fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using tattva2.forms;

namespace BrileNex.ITax0910.Forms {
    /// <summary> Custom Form for FrmStX_Chlln </summary>
    internal partial class FrmSrvcTxChlln : Form {
        #region Properties
        /// <summary>
        /// mCloseThisForm is set only when retrieval fails, so the Shown handler can close the
        /// form; mControlsChanged backs the ControlsChanged property.
        /// </summary>
        private bool mCloseThisForm = false, mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        private FormBinding<SrvcTax_Chlln> mFormAstPd = null;
        /// <summary>
        /// This is the one list of challan rows used by the grid, the save filter and the
        /// BindingList, so edits in the grid and removals before save both change it.
        /// </summary>
        private List<SrvcTax_Chlln> mChllnItems = new List<SrvcTax_Chlln>();
        private BindingList<SrvcTax_Chlln> mblChllnItems = null;
        /// <summary>
        /// Autocomplete source for the Drawn On column. It is filled from the master notes on load
        /// and grows as new values are typed.
        /// </summary>
        private List<String> mParticList = new List<String>();
        #endregion Properties

        #region Constructor, Form Load, Custom Initialize, Show Form
        public FrmSrvcTxChlln(iClientInterface pClientInterface) {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            InitializeComponent();
            CustomInitialize();
        }//Constructor
        private void CustomInitialize() {
            this.SuspendLayout();
            //
            mFormAstPd = new FormBinding<SrvcTax_Chlln>(this);
            // Only the designer columns, matched by DataPropertyName, appear in the grid.
            dgvChallan.AutoGenerateColumns = false;
            dgvcAcc_Srl.DropDownWidth = 350;
            //
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnPrint, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
            Utils_Gui.SetTabPgKlr(new TabPage[] { tpChlnDtls }, ConstantsGui.KlrScrn_DE, "");
            //
            ListControlItem.AssignListToDgvcCombo(dgvcPay_Mode, UtilsApp.StringPairs(PayMode.sDesc, PayMode.iValue, false));
            // Display texts and codes are kept in two lists at matching indexes, and the first
            // pair is a " -- " placeholder with an empty code.
            List<String> lCmbListSt = new List<String>(), lCmbListSt_Fix_Cd = new List<String>();
            lCmbListSt.Add(" -- "); lCmbListSt_Fix_Cd.Add("");
            string sKey = "STxCd";
            // The parameters are looked up with the key and the number 8, which is sKey.Length 5
            // plus 3.
            foreach (Parameter parm in MasterParams.Instance[sKey, (sKey.Length + 3)]) {
                lCmbListSt.Add(parm.P_Items); lCmbListSt_Fix_Cd.Add(parm.P_Fix_Cd);
            }
            ListControlItem.AssignListToDgvcCombo(dgvcAcc_Srl, UtilsApp.StringPairs(lCmbListSt.ToArray(), lCmbListSt_Fix_Cd.ToArray(), false));
            //
            this.ResumeLayout(false);
        }//CustomInitialize

        private void RetrieveData() {
            try {
                // An empty info object is sent as the request, and the reply supplies both the
                // notes and the challan rows.
                STaxChllnInfo lSTaxChllnInfo = this.mDataMngr.STaxChllnRetrieve(new STaxChllnInfo());
                this.mParticList.AddRange(Mst_Partic.GetStringArray(lSTaxChllnInfo.MasterParticNotes));
                //
                this.mChllnItems.AddRange(lSTaxChllnInfo.STxChln);
                // The list must be filled before binding, because the BindingList wraps the list
                // as it stands at this point.
                BindChlln();
                this.ControlsChanged = false;
                this.btnSave.Enabled = false;
            } catch (Exception ex) {
                this.mClientInterface.DisplayException(ex);
                this.mCloseThisForm = true;
            }//
        }//RetrieveData
        private void BindChlln() {
            this.mblChllnItems = new BindingList<SrvcTax_Chlln>(this.mChllnItems);
            this.dgvChallan.DataSource = this.mblChllnItems;
            this.ControlsChanged = false;
            // After this point, any cell edit marks the form as changed and enables Save.
            this.dgvChallan.CellValueChanged += new DataGridViewCellEventHandler(this.ControlsChangedHandler);
            Utils_Gui.KeepDgvNewRow(this.dgvChallan, this.mblChllnItems);
        }//BindChlln

        private void ShownFrmSTxChlln(object sender, EventArgs e) {
            RetrieveData();
            // If RetrieveData failed, the form closes before the user can edit.
            if (this.mCloseThisForm) { Close(); }//if
            this.ControlsChanged = false;
        }//Showne
        #endregion  Constructor, Form Load, Custom Initialize, Show Form

        #region  Properties Changed, Validations
        private bool ControlsChanged {
            get { return this.mControlsChanged; }
            // Setting the flag to true enables Save, but setting it to false leaves the button as
            // it is; only RetrieveData disables it.
            set {
                this.mControlsChanged = value;
                if (value) { this.btnSave.Enabled = true; }//if
            }//set
        }//Controla
        private void ControlsChangedHandler(object pSender, EventArgs pEvent) { this.ControlsChanged = true; }
        #endregion Properties Changed, Validations

        #region Event Handlers
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e) {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }
        /// <summary>
        /// Marks the form as changed; the row itself leaves mChllnItems through the binding.
        /// </summary>
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e) { this.ControlsChanged = true; }
        private void EcsDgvChlln(object sender, DataGridViewEditingControlShowingEventArgs e) {
            Utils_Gui.SetAutoCompleteItemsInTextBox(this.dgvcDrawn_On, e, this.mParticList.ToArray(), true);
        }
        private void CvcDgvChlln(object sender, DataGridViewCellEventArgs e) {
            // A Drawn On value that is not yet known is added to mParticList for later
            // suggestions.
            UtilsIT.AddAutoCompleteItem(mDataMngr, this.dgvChallan, e, this.dgvcDrawn_On, this.mParticList, 8);
        }
        #endregion Event Handlers

        #region Save
        private void ClickBtnSave(object sender, EventArgs e) { DoSave(); }
        /// <summary>
        /// Returns false when an exception is caught, so FrmClosing can keep the form open.
        /// </summary>
        private bool DoSave() {
            bool iSuccess = true;
            try {
                STaxChllnInfo lSTaxChllnInfo = new STaxChllnInfo();
                lSTaxChllnInfo.CustId = mDataMngr.CurrentClient.Cust_Id;
                // The filter removes rows from mChllnItems itself, so the grid loses them as well.
                lSTaxChllnInfo.STxChln = this.FilterBadDataBeforeSave(this.mChllnItems);
                // mDataMngr is mClientInterface.ITax, so this uses the same client id as CustId.
                lSTaxChllnInfo.SetCustId_Ctr(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                this.mDataMngr.STaxChllnSave(lSTaxChllnInfo);

                String lCustCd = this.mClientInterface.ITax.CurrentClient.Cust_Cd;
                MessageBox.Show("SERVICE TAX CHALLAN Module for Client  '" + lCustCd + "'  Saved . . .",
                    Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl.SelectedIndex = 0;
                this.ControlsChanged = false;
            } catch (Exception ex) {
                iSuccess = false;
                this.mClientInterface.DisplayException(ex);
            }// try-catch
            return iSuccess;
        }//DoSave
        /// <summary>
        /// Rows with Tot_Amt of 0 or less are dropped; for example, amounts 500, 0 and -10 leave
        /// only the 500 row. Removal is done in a second loop because changing pList while
        /// iterating over it would throw.
        /// </summary>
        private SrvcTax_Chlln[] FilterBadDataBeforeSave(List<SrvcTax_Chlln> pList) {
            List<SrvcTax_Chlln> lDeletable = new List<SrvcTax_Chlln>();
            foreach (SrvcTax_Chlln chll in pList) {
                if (chll.Tot_Amt <= 0) { lDeletable.Add(chll); }//if
            }
            foreach (SrvcTax_Chlln chll in lDeletable) { pList.Remove(chll); }
            // Refreshes the grid after rows were removed from the wrapped list.
            this.mblChllnItems.ResetBindings();
            return pList.ToArray();
        }//FilterBadDataBeforeSave
        #endregion Save

        #region Reports
        private void ClickBtnPrint(object sender, EventArgs e) {
            // Prints only the current row. The empty new-row line has no bound item, which is why
            // the null check is needed.
            if (this.dgvChallan.CurrentRow != null) {
                SrvcTax_Chlln lSrvcTax_Chlln = (SrvcTax_Chlln)this.dgvChallan.CurrentRow.DataBoundItem;
                if (lSrvcTax_Chlln != null) { this.mClientInterface.RepManager.STxChallan(lSrvcTax_Chlln); }
            }//if
        }//ClickBtnPrint
        #endregion Reports

        #region Exit
        private void FrmClosing(object sender, FormClosingEventArgs e) {
            if (this.ControlsChanged) {
                DialogResult lResp = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Answering Yes keeps the form open if the save fails. Answering No disposes the
                // form directly without saving.
                if (lResp.Equals(DialogResult.Yes)) { e.Cancel = !this.DoSave(); } else { this.Dispose(true); }//if
            }//if
        }//FrmClosing
        #endregion Exit
    }//Cls
}//Nmsp
