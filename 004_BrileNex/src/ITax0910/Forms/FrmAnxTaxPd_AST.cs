/*
 * Windows Forms data-entry screen for one client's tax-paid annexure, with five grids (TDS,
 * advance tax, self-assessment, TCS and TDS on salary) over lists of Anx_Tax_Pd_Ast, plus one
 * Section 234 record and a Prepared By box. On Shown, RetrieveData loads an AstPdInfo through
 * mDataMngr and copies its rows into the five local lists. BindAst wraps each list in a
 * BindingList for its grid, and FetchTds then adds or fills TDS rows summed from salary,
 * house-property and other-source data. Edits, CSV imports and row deletions set ControlsChanged,
 * which enables Save. DoSave drops rows without amounts, writes the bound fields back, sends a new
 * AstPdInfo to AstPdSave and closes the form; closing with unsaved changes first asks whether to
 * save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using tattva2.csv;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// Implementation of the Annexure - Tax Payment (TDS, Advance Tax, Self Assessment)
    /// </summary>
    internal class FrmAnxTaxPd_AST : Form
    {
        #region log4net Logger
        /// <summary>
        /// Logger keyed to this form's type; DataErrDgv writes grid data errors to it together with
        /// the failing column's name.
        /// </summary>
        private static ILog sLogger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion

        #region Instance Fields
        /// <summary>
        /// Set by RetrieveData when loading throws; ShownFrmAnxTaxPdAst then closes the form
        /// instead of leaving an empty screen open.
        /// </summary>
        private bool mCloseThisForm = false;
        /// <summary>
        /// Backing field of ControlsChanged; DoSave and FrmClosing read it to decide whether there
        /// is anything to save or ask about.
        /// </summary>
        private bool mControlsChanged = false;
        /// <summary>
        /// Host interface given to the constructor; it supplies the ITax data manager, exception
        /// display, and the report manager used after saving and for printing.
        /// </summary>
        private iClientInterface mClientInterface = null;
        /// <summary>
        /// Same object as mClientInterface.ITax, taken once in the constructor; every retrieve and
        /// save call on this screen goes through it.
        /// </summary>
        private iGuiITax mDataMngr = null;

        /// <summary>
        /// Binds the form's own controls to the single Section 234 record; its Changed event marks
        /// the screen dirty, and DoSave calls WriteValue on it to copy control values into mSec234.
        /// </summary>
        private FormBinding<Anx_Tax_Pd_Ast> mFormAstPd = null;

        /// <summary>
        /// Rows of the TDS grid. The binding list below wraps this same list, so adding through
        /// either one changes both, and FilterBadDataBeforeSave removes rows from it directly.
        /// </summary>
        private List<Anx_Tax_Pd_Ast> mCurrTds = new List<Anx_Tax_Pd_Ast>();
        /// <summary>
        /// Data source of dgvTds, created in BindAst over mCurrTds; ResetBindings on it makes the
        /// grid show changes made straight to the list.
        /// </summary>
        private BindingList<Anx_Tax_Pd_Ast> mCurrTdsBindList = null;

        /// <summary>
        /// Advance-tax rows, shown in dgvAdvTax through mCurrAdvBindList.
        /// </summary>
        private List<Anx_Tax_Pd_Ast> mCurrAdv = new List<Anx_Tax_Pd_Ast>();
        private BindingList<Anx_Tax_Pd_Ast> mCurrAdvBindList = null;

        /// <summary>
        /// Self-assessment rows shown in dgvSaTax; ClickBtnPrint prints a challan for the current
        /// one.
        /// </summary>
        private List<Anx_Tax_Pd_Ast> mCurrSa = new List<Anx_Tax_Pd_Ast>();
        private BindingList<Anx_Tax_Pd_Ast> mCurrSaBindList = null;

        /// <summary>
        /// TCS rows; FilterBadDataBeforeSave checks them with the extra Tot_TdsTcs test, and the
        /// TCS import tags new ones "086_Tcs".
        /// </summary>
        private List<Anx_Tax_Pd_Ast> mCurrTcs = new List<Anx_Tax_Pd_Ast>();
        private BindingList<Anx_Tax_Pd_Ast> mCurrTcsBindList = null;

        /// <summary>
        /// TDS-on-salary rows, shown in dgvTdsS through mblCurrTdsS.
        /// </summary>
        private List<Anx_Tax_Pd_Ast> mCurrTdsS = new List<Anx_Tax_Pd_Ast>();
        private BindingList<Anx_Tax_Pd_Ast> mblCurrTdsS = null;

        /// <summary>
        /// The single Section 234 record from the server; the same object is bound through
        /// mFormAstPd, and DoSave sends it only when some of its fields are filled.
        /// </summary>
        private Anx_Tax_Pd_Ast mSec234 = null;
        /// <summary>
        /// Record whose Drawn_On property holds the Prepared By text; it is bound one way to
        /// tbPreprdBy and written back only by the explicit WriteValue in DoSave.
        /// </summary>
        private Anx_Tax_Pd_Ast mPrepBy = null;

        /// <summary>
        /// Particulars offered as autocomplete in the bank-name columns of the advance-tax and
        /// self-assessment grids; filled from the server in RetrieveData and extended by CvcDgv.
        /// </summary>
        private List<string> mParticList = new List<string>();
        #endregion Instance Fields

    #region Ctor, CustInit, RetrieveData, BindAst

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="pClientInterface">A reference to the iClientInterface</param>
        public FrmAnxTaxPd_AST(iClientInterface pClientInterface)
        {
            // ITax is read here, before InitializeComponent, because CustomInitialize already
            // needs mDataMngr.CurrentClient.
            this.mClientInterface = pClientInterface;
            this.mDataMngr = mClientInterface.ITax;

            // Controls must exist before CustomInitialize styles them; data is not loaded here but
            // only when the form is shown.
            this.InitializeComponent();
            this.CustomInitialize();
        }
        /// <summary>
        /// Custom Initialization
        /// </summary>
        private void CustomInitialize()
        {
            // Layout is suspended while buttons, tooltips and grid settings change, then resumed
            // at the end without forcing an immediate layout pass.
            SuspendLayout();

            // Created before the Changed subscription at the end of this method; RetrieveData
            // later calls Bind on it with the loaded record.
            this.mFormAstPd = new FormBinding<Anx_Tax_Pd_Ast>(this);

            /// Set common properties of the form
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            /// Set properties of the FORM's Buttons
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave,
                false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            // Same styling call as for Save: tooltip, image key, name and hand cursor for each
            // button.
            Utils_Gui.SetButtonProperties(btnClear, Messages.Gui_ToolTip_BtnClear,
                false, ConstBttn.KlrClear, "btnClear", Cursors.Hand);
            // This button reruns FetchTds on the TDS grid, the same call RetrieveData makes after
            // loading.
            Utils_Gui.SetButtonProperties(btnReloadTds, Messages.FrmAnxTaxPdAst_TTipReloadTds,
                false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnPrint, Messages.FrmAnxTaxPdAst_TTipPrint,
                false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnImportCsvTds, Messages.FrmAnxAst_TTipBtnPickFile,
                false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnImportCsvTcs, Messages.FrmAnxAst_TTipBtnPickFile,
                false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            // The salary import button takes its tooltip from a different message than the other
            // two import buttons.
            Utils_Gui.SetButtonProperties(btnImportCsvTdsS, Messages.FrmAnxTdsS_TTipErrImportXcelFile,
                false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);

            /// Set Common Tool tips
            ToolTip tt = new ToolTip();
            // tbChq_Dt_Str carries the 234 (A) tip and sits beside lbl234ADt, while tbChln_Dt_Str
            // carries the 234 (B) tip, so the box names do not follow the section letters.
            tt.SetToolTip(tbChq_Dt_Str, Messages.FrmAnxTaxPdAst_TTip234A);
            tt.SetToolTip(lbl234ADt, Messages.FrmAnxTaxPdAst_TTip234A);
            tt.SetToolTip(tbChln_Dt_Str, Messages.FrmAnxTaxPdAst_TTip234B);
            tt.SetToolTip(lbl234BDt, Messages.FrmAnxTaxPdAst_TTip234B);

            /// Set ToolTips for User-Feeds
            tt.SetToolTip(gbxInt234C, "Feed your own calculated 234C Interest, if required . . .");
            // The same hint goes on the group box, each quarter label and each of the four amount
            // boxes, so hovering anywhere in the 234C area shows it.
            tt.SetToolTip(lbl234C_Jun, "Feed your own calculated 234C Interest, if required . . .");
            tt.SetToolTip(lbl234C_Sep, "Feed your own calculated 234C Interest, if required . . .");
            tt.SetToolTip(lbl234C_Dec, "Feed your own calculated 234C Interest, if required . . .");
            tt.SetToolTip(lbl234C_Mar, "Feed your own calculated 234C Interest, if required . . .");
            tt.SetToolTip(tbRs_Tax, "Feed your own calculated 234C Interest, if required . . .");
            tt.SetToolTip(tbRs_EduCss, "Feed your own calculated 234C Interest, if required . . .");
            tt.SetToolTip(tbRs_SurC, "Feed your own calculated 234C Interest, if required . . .");
            tt.SetToolTip(tbRs_Int, "Feed your own calculated 234C Interest, if required . . .");

            /// Assign the States List to the Combo present in Data-Grid Views
            ListControlItem.AssignListToDgvcCombo(dgvcTds_Dedctr_State, States.Names());
            // The three address-bearing grids get the same state names in their State combo
            // columns; values outside that list raise the grid's DataError event, which DataErrDgv
            // handles.
            ListControlItem.AssignListToDgvcCombo(dgvcDedctr_State, States.Names());
            ListControlItem.AssignListToDgvcCombo(dgvcTdsS_Dedctr_State, States.Names());

            // Both combos are filled from YesNoList(true); DoSave casts their SelectedValue to int
            // and treats 2 as the value to store.
            ListControlItem.AssignListToListControl(cmbCopy_Rcvd_YN, UtilsApp.YesNoList(true));
            ListControlItem.AssignListToListControl(cmbCombo1, UtilsApp.YesNoList(true));

            // The two MAT combos and their labels stay visible only when the client's Status
            // occurs inside "LTO": a status "T" gives index 1 and keeps them, while a status "I"
            // gives -1 and hides them.
            if ("LTO".IndexOf(mDataMngr.CurrentClient.Status) == -1)
            {
                lblCopy_Rcvd_YN.Visible = false;
                cmbCopy_Rcvd_YN.Visible = false;
                lblCombo1.Visible = false;
                cmbCombo1.Visible = false;
            }

            /// Set the KlrScrn property of the tabpages
            Utils_Gui.SetTabPgKlr(new TabPage[] { tpTds, tpAdvTax, tpSa, tpTcs, tpSal },
                ConstantsGui.KlrScrn_DE, "");

            // With automatic columns off, each grid shows only its designer columns, which find
            // their values through DataPropertyName.
            dgvTds.AutoGenerateColumns = false;
            dgvAdvTax.AutoGenerateColumns = false;
            dgvSaTax.AutoGenerateColumns = false;
            dgvTcs.AutoGenerateColumns = false;
            dgvTdsS.AutoGenerateColumns = false;

            // Any change reported by the Section 234 binding enables Save through the shared
            // handler.
            mFormAstPd.Changed += new EventHandler(ControlsChangedHandler);

            ResumeLayout(false);
        }
        /// <summary>
        /// Retrieves the data from the Server and Populates the same on Gui
        /// </summary>
        private void RetrieveData()
        {
            try
            {
                // One server call returns all five row sets, the Section 234 record, the Prepared
                // By record and the master particulars.
                AstPdInfo lAstPdInfo = mDataMngr.AstPdRetrieve();
                this.mParticList.AddRange(Mst_Partic.GetStringArray(lAstPdInfo.MasterParticNotes));

                /// Let local lists for AST & SEC-234 get a copy of Server data
                this.mCurrTds.AddRange(lAstPdInfo.TxTds);
                // The local lists receive the same row objects as the server arrays, so grid edits
                // change those objects in place.
                this.mCurrAdv.AddRange(lAstPdInfo.TxAdv);
                this.mCurrSa.AddRange(lAstPdInfo.TxSa);
                this.mCurrTcs.AddRange(lAstPdInfo.TxTcs);
                this.mCurrTdsS.AddRange(lAstPdInfo.TxTdsS);
                this.mSec234 = lAstPdInfo.TxSec234_AB;
                // mSec234 and the object bound here are the same instance, which lets DoSave read
                // the typed amounts from mSec234 after WriteValue.
                mFormAstPd.Bind(lAstPdInfo.TxSec234_AB);

                this.mPrepBy = lAstPdInfo.PreprdBy;
                // One-way binding: the box shows Drawn_On, but with update mode Never, typing
                // never writes back on its own.
                Binding lBind_PrepBy = new Binding("Text", mPrepBy, "Drawn_On");
                lBind_PrepBy.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                tbPreprdBy.DataBindings.Add(lBind_PrepBy);
                // Typing in the Prepared By box marks the screen dirty through the shared handler.
                tbPreprdBy.TextChanged += new System.EventHandler(ControlsChangedHandler);

                /// Bind Data for TDS & AST
                BindAst();

                // Binding may already have raised change events. Both lines reset the dirty state,
                // and the button is disabled here explicitly because setting ControlsChanged to
                // false never disables it.
                btnSave.Enabled = false;
                ControlsChanged = false;

                /// Get Current TDS Data & put same on the Data-Grid-View
                Utils_Gui.ResetDgvBindings(dgvTds, FetchTds);
            }
            catch (Exception excp)
            {
                mClientInterface.DisplayException(excp);
                // Any loading failure is shown to the user, and the form closes as soon as Shown
                // finishes.
                this.mCloseThisForm = true;
            }
        }

        private void BindAst()
        {
            // Each BindingList wraps its List instead of copying it, so the list and its grid stay
            // one collection.
            this.mCurrTdsBindList = new BindingList<Anx_Tax_Pd_Ast>(mCurrTds);
            dgvTds.DataSource = mCurrTdsBindList;
            Utils_Gui.KeepDgvNewRow(dgvTds, mCurrTdsBindList);
     
            this.mCurrAdvBindList = new BindingList<Anx_Tax_Pd_Ast>(mCurrAdv);
            dgvAdvTax.DataSource = mCurrAdvBindList;
            Utils_Gui.KeepDgvNewRow(dgvAdvTax, mCurrAdvBindList);

            this.mCurrSaBindList = new BindingList<Anx_Tax_Pd_Ast>(mCurrSa);
            dgvSaTax.DataSource = mCurrSaBindList;
            Utils_Gui.KeepDgvNewRow(dgvSaTax, mCurrSaBindList);

            this.mCurrTcsBindList = new BindingList<Anx_Tax_Pd_Ast>(mCurrTcs);
            dgvTcs.DataSource = mCurrTcsBindList;
            Utils_Gui.KeepDgvNewRow(dgvTcs, mCurrTcsBindList);

            this.mblCurrTdsS = new BindingList<Anx_Tax_Pd_Ast>(mCurrTdsS);
            dgvTdsS.DataSource = mblCurrTdsS;
            Utils_Gui.KeepDgvNewRow(dgvTdsS, mblCurrTdsS);

            // Clears the dirty flag without disabling Save; RetrieveData disables the button
            // itself.
            ControlsChanged = false;
            this.tabControl.SelectedTab = tpTds;

            // The change handlers are attached only after all data sources are set, so the initial
            // binding happens before they listen. dgvAdvTax and dgvSaTax also keep their
            // designer-wired CvcDgv handler.
            dgvTds.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(ControlsChangedHandler);
            dgvAdvTax.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(ControlsChangedHandler);
            dgvSaTax.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(ControlsChangedHandler);
            dgvTcs.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(ControlsChangedHandler);
            dgvTdsS.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(ControlsChangedHandler);
        }

        private void ShownFrmAnxTaxPdAst(object sender, EventArgs e)
        {
            Utils_Gui.CycleThroughTabPages(tabControl);
            // Loading runs here rather than in the constructor; when it fails, the flag set by
            // RetrieveData closes the form right after it was shown.
            RetrieveData();
            if (this.mCloseThisForm) { this.Close(); }
        }

    #endregion Ctor, CustInit, RetrieveData, BindAst

        #region Property

        /// <summary>
        /// Sets the Save Button screen and indirectly notes that something has changed
        /// </summary>
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set
            {
                mControlsChanged = value;
                // Setting true enables Save; setting false only clears the flag and leaves the
                // button as it is.
                if (value) { this.btnSave.Enabled = true; }
            }
        }
        #endregion Property

        #region Event Handlers

        /// <summary>
        /// Shared by the Section 234 binding, the Prepared By box, each grid's CellValueChanged and
        /// the import handlers; any of them enables Save.
        /// </summary>
        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }
        /// <summary>
        /// Event that is raised when an Editing Control is showing.
        /// </summary>
        private void EcsDgvAdvTx(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // When a bank-name or payment-bank cell starts editing, its text box gets mParticList
            // as suggestions; the list is copied to an array each time, so entries added later
            // appear on the next edit.
            Utils_Gui.SetAutoCompleteItemsInTextBox(new DataGridViewColumn[]
            { dgvcAtDrawn_On, dgvcAtPymnt_Rcvd_Bnk }, e, mParticList.ToArray(), true);
        }
        /// <summary>
        /// Event that is raised when an Editing Control is showing.
        /// </summary>
        private void EcsDgvSaTx(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Same as for advance tax, applied to the two matching self-assessment columns.
            Utils_Gui.SetAutoCompleteItemsInTextBox(new DataGridViewColumn[]
            { dgvcSaDrawn_On, dgvcSaPymnt_Rcvd_Bnk }, e, mParticList.ToArray(), true);
        }
        /// <summary>
        /// Event that is raised when the Cell value has been changed.
        /// </summary>
        private void CvcDgv(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is chosen by the selected tab rather than by sender; on any other tab
            // nothing happens.
            if (tabControl.SelectedTab == tpAdvTax)
            {
                // The new value of each watched column is handed to UtilsIT.AddAutoCompleteItem
                // together with mDataMngr, mParticList and the number 8.
                UtilsIT.AddAutoCompleteItem(mDataMngr, dgvAdvTax, e, dgvcAtDrawn_On, mParticList, 8);
                UtilsIT.AddAutoCompleteItem(mDataMngr, dgvAdvTax, e, dgvcAtPymnt_Rcvd_Bnk, mParticList, 8);
            }
            else if (tabControl.SelectedTab == tpSa)
            {
                UtilsIT.AddAutoCompleteItem(mDataMngr, dgvSaTax, e, dgvcSaDrawn_On, mParticList, 8);
                UtilsIT.AddAutoCompleteItem(mDataMngr, dgvSaTax, e, dgvcSaPymnt_Rcvd_Bnk, mParticList, 8);
            }
        }

        /// <summary>
        /// Handles the Form Closing event
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            // The user is asked only when unsaved changes exist; a clean form closes without a
            // prompt.
            if (ControlsChanged)
            {
                DialogResult lDlgResult = MessageBox.Show(Messages.Gui_MsgSaveChanges,
                    Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1);

                // Yes saves, and a failed DoSave cancels the close so the edits stay on screen;
                // this path calls DoSave without ValidateData first. No disposes the form and lets
                // the close continue, discarding the edits.
                if (lDlgResult.Equals(DialogResult.Yes)) { e.Cancel = !DoSave(); }
                else { this.Dispose(true); }
            }
        }
        /// <summary>
        /// Handles the User Deleting Row event
        /// </summary>
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Raised before the row goes, so the form is marked changed while the deletion itself
            // proceeds on the bound list.
            ControlsChanged = true;
        }
        /// <summary>
        /// Handles the Validating event
        /// </summary>
        private void ValidatingDate234(object sender, CancelEventArgs e)
        {
            const string errMssg = "Wrong Date for Section 234 A/B  !!\n\nShould be After  ";
            // Fixed lower limit: any parsed date earlier than dtLimit is rejected.
            DateTime dtLimit = new DateTime(2009, 4, 1);

            // The general date check runs first, and the range check below runs only if that one
            // did not cancel.
            UtilsDate.ValidatingDate(sender, e);

            if (!e.Cancel)
            {
                TextBox tb = (TextBox)sender;
                string txt = tb.Text;
                // The placeholder text (or an empty box) skips the range check, so the box may be
                // left without a date.
                if (!txt.Equals("dd/mm/yyyy") && txt.Length > 0)
                {
                    DateTime dt = UtilsDate.StringToDate(txt);
                    // Text that does not parse yields DateBad and skips the range check here.
                    if (dt != UtilsDate.DateBad && dt < dtLimit)
                    {
                        // The message shows the day after CurrFinEnd, formatted dd/MM/yyyy, as the
                        // earliest allowed date.
                        string mssg = errMssg + (UtilsDate.CurrFinEnd.AddDays(1)).ToString("dd/MM/yyyy") + "  . . .";
                        MessageBox.Show(mssg, Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// Event that is raised when the input focus enters the Date Control
        /// </summary>
        private void EnterDate234(object sender, EventArgs e)
        {
            // Both 234 date boxes share these Enter and Leave handlers, which pass straight to
            // UtilsDate.
            UtilsDate.EnterDate(sender, e);
        }
            /// <summary>
        /// Event that is raised when the input focus leaves the Date Control
        /// </summary>
        private void LeaveDate234(object sender, EventArgs e)
        {
            UtilsDate.LeaveDate(sender, e);
        }

        
        /// <summary>
        /// Handles the Cell Validating event of the Advance Tax Grid
        /// </summary>
        private void CllVlgDgvAdv(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewRow lDgvRow = dgvAdvTax.Rows[e.RowIndex];
            DataGridViewColumn lDgvCol = dgvAdvTax.Columns[e.ColumnIndex];

            // Rows without a bound item are not checked.
            if (lDgvRow.DataBoundItem != null)
            {
                Anx_Tax_Pd_Ast lAnx_Tax_Pd_Ast = (Anx_Tax_Pd_Ast)lDgvRow.DataBoundItem;
                if (lDgvCol == dgvcAtChln_Dt)
                {
                    // Only the challan date column is validated; a false result keeps the user in
                    // the cell.
                    e.Cancel = !(CheckAdvTxDate(e));
                }
            }
        }

        private bool CheckAdvTxDate(DataGridViewCellValidatingEventArgs e)
        {
            // Returns true unless a parsed date fails DateInFinYearRange(dt, 1).
            const string errMssg = "Wrong Advance Tax Date !!\n\nShould be between  ";
            bool rsltOk = true;
            try
            {
                DateTime dt = UtilsDate.StringToDate((string)e.FormattedValue);
                // Unparsed text (DateBad) is accepted here.
                if (dt != UtilsDate.DateBad)
                {
                    if (!UtilsDate.DateInFinYearRange(dt, 1))
                    {
                        // The message names CurrFinStart and CurrFinEnd as the allowed range.
                        string mssg = errMssg + "[" + UtilsDate.CurrFinStart.ToString("dd/MM/yyyy") + "  &  " +
                            UtilsDate.CurrFinEnd.ToString("dd/MM/yyyy") + "]  . . .";
                        MessageBox.Show(mssg, Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        rsltOk = false;
                    }
                }
            }
            catch { }
            // Any exception, such as a formatted value that is not a string, is swallowed and
            // leaves the result true, so the cell is accepted.
            return rsltOk;
        }

        private void CllVlgDgvTds(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewRow lDgvRow = dgvTds.Rows[e.RowIndex];
            DataGridViewColumn lDgvCol = dgvTds.Columns[e.ColumnIndex];
            string errMssg;

            if (lDgvRow.DataBoundItem != null)
            {
                Anx_Tax_Pd_Ast lAnx_Tax_Pd_Ast = (Anx_Tax_Pd_Ast)lDgvRow.DataBoundItem;
                // Checks three columns of the TDS grid: payment date, TAN and PIN.
                if (lDgvCol == dgvcTds_Pymnt_Date_Str)
                {
                    try
                    {
                        DateTime dt = UtilsDate.StringToDate((string)e.FormattedValue);
                        if (dt != UtilsDate.DateBad)
                        {
                            // A TDS payment date later than CurrFinEnd is refused; any earlier
                            // date, however old, is accepted.
                            if (dt > UtilsDate.CurrFinEnd)
                            {
                                errMssg = "Wrong TDS Payment/Credit Date !!\n\nShould be before  " +
                                    UtilsDate.CurrFinEnd.ToString("dd/MM/yyyy") + "  . . .";
                                MessageBox.Show(errMssg, Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                            }
                        }
                    }
                    catch { }
                }
                else if (lDgvCol == dgvcTds_Tds_Acc_No)
                {
                    string lTanNo = (string)e.FormattedValue;
                    // A blank TAN passes; only filled text must satisfy IsTanNoValid.
                    if (UtilsString.HasContent(lTanNo) && !UtilsValidation.IsTanNoValid(lTanNo))
                    {
                        Utils_Gui.WrongMssg(Messages.Wrong_TanNo);
                        e.Cancel = true;
                    }
                }
                else if (lDgvCol == dgvcTds_Dedctr_Pin)
                {
                    string lPinCd = (String)e.FormattedValue;
                    // The PIN is checked the same way: blank passes, filled text must satisfy
                    // IsPinCdValid.
                    if (UtilsString.HasContent(lPinCd) && !UtilsValidation.IsPinCdValid(lPinCd))
                    {
                        Utils_Gui.WrongMssg(Messages.Wrong_PinCd);
                        e.Cancel = true;
                    }
                }
            }
        }

        private void CllVlgDgvTcs(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewRow lDgvRow = dgvTcs.Rows[e.RowIndex];
            DataGridViewColumn lDgvCol = dgvTcs.Columns[e.ColumnIndex];
            string errMssg;

            if (lDgvRow.DataBoundItem != null)
            {
                Anx_Tax_Pd_Ast lAnx_Tax_Pd_Ast = (Anx_Tax_Pd_Ast)lDgvRow.DataBoundItem;
                if (lDgvCol == dgvcPymnt_Date_Str)
                {
                    try
                    {
                        DateTime dt = UtilsDate.StringToDate((string)e.FormattedValue);
                        if(dt != UtilsDate.DateBad)
                        {
                            // Unlike the TDS grid, which has only an upper bound, the TCS date
                            // must pass DateInFinYearRange(dt, 1).
                            if (!UtilsDate.DateInFinYearRange(dt, 1))
                            {
                                errMssg = "Wrong TCS Payment/Credit Date !!\n\nShould be between  [" +
                                    UtilsDate.CurrFinStart.ToString("dd/MM/yyyy") + "  &  " +
                                    UtilsDate.CurrFinEnd.ToString("dd/MM/yyyy") + "]  . . .";
                                MessageBox.Show(errMssg, Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                            }
                        }
                    }
                    catch { }
                }
                else if (lDgvCol == dgvcTds_Acc_No)
                {
                    // Same TAN rule as the TDS grid, applied to the TCS grid's own column object.
                    string lTanNo = (string)e.FormattedValue;
                    if (UtilsString.HasContent(lTanNo) && !UtilsValidation.IsTanNoValid(lTanNo))
                    {
                        Utils_Gui.WrongMssg(Messages.Wrong_TanNo);
                        e.Cancel = true;
                    }
                }
                else if (lDgvCol == dgvcDedctr_Pin)
                {
                    string lPinCd = (String)e.FormattedValue;
                    if (UtilsString.HasContent(lPinCd) && !UtilsValidation.IsPinCdValid(lPinCd))
                    {
                        Utils_Gui.WrongMssg(Messages.Wrong_PinCd);
                        e.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// Handles the Cell Validating event of the Self Assessment Grid
        /// </summary>
        private void CllVlgDgvSa(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewRow lDgvRow = dgvSaTax.Rows[e.RowIndex];
            DataGridViewColumn lDgvCol = dgvSaTax.Columns[e.ColumnIndex];

            if (lDgvRow.DataBoundItem != null)
            {
                Anx_Tax_Pd_Ast lAnx_Tax_Pd_Ast = (Anx_Tax_Pd_Ast)lDgvRow.DataBoundItem;
                if (lDgvCol == dgvcSaChln_Dt)
                {
                    // Only the self-assessment challan date is checked, through CheckDate_Sa.
                    e.Cancel = !(CheckDate_Sa(e));
                }
            }
        }

        private void CllVldtgDgvSal(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The grid comes from sender, and Convert.ToString turns a null formatted value into a
            // string so the HasContent test can run.
            string fmtVal = Convert.ToString(e.FormattedValue);
            DataGridView lDgv = (DataGridView)sender;
            DataGridViewRow lDgvRow = lDgv.Rows[e.RowIndex];
            DataGridViewColumn lDgvCol = lDgv.Columns[e.ColumnIndex];
            if (lDgvRow != null && lDgvRow.DataBoundItem != null)
            {
                // The TAN rule is the same as in the other grids.
                if (lDgvCol == dgvcTdsS_Tds_Acc_No)
                {
                    if (UtilsString.HasContent(fmtVal) && !UtilsValidation.IsTanNoValid(fmtVal))
                    {
                        Utils_Gui.WrongMssg(Messages.Wrong_TanNo);
                        e.Cancel = true;
                    }
                }
                else if (lDgvCol == dgvcTdsS_Dedctr_Pin)
                {
                    String lPinCd = (String)e.FormattedValue;
                    // The content test uses fmtVal while the PIN check uses the cast value; both
                    // come from the same FormattedValue.
                    if (UtilsString.HasContent(fmtVal) && !UtilsValidation.IsPinCdValid(lPinCd))
                    {
                        Utils_Gui.WrongMssg(Messages.Wrong_PinCd);
                        e.Cancel = true;
                    }
                }
            }
        }

        private bool CheckDate_Sa(DataGridViewCellValidatingEventArgs e)
        {
            bool rsltOk = true;
            try
            {
                DateTime dt = UtilsDate.StringToDate((string)e.FormattedValue);
                if (dt != UtilsDate.DateBad)
                {
                    // Dates on or after NextFinStart pass; a date exactly equal to NextFinStart
                    // passes because the test is strictly less-than.
                    if (dt < UtilsDate.NextFinStart)
                    {
                        string errMssg = "Wrong SA Tax Date !!\n\nShould be after  [" +
                            UtilsDate.NextFinStart.ToString("dd/MM/yyyy") + "]  . . .";
                        MessageBox.Show(errMssg, Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        rsltOk = false;
                    }
                }
            }
            catch { }
            // Exceptions leave rsltOk true, so the cell is accepted.
            return rsltOk;
        }

        /// <summary>
        /// Handles the Data Error event of the Data Grid View
        /// </summary>
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Logs the failing column's name with the exception before the shared handler deals
            // with the event.
            sLogger.Error("error: " + ((DataGridView)sender).Columns[e.ColumnIndex].Name, e.Exception);
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        private void VldtgAmt(object sender, CancelEventArgs e)
        {
            // Valid_Amt returns true for a bad value, which is exactly what Cancel needs, so the
            // user cannot leave the box.
            e.Cancel = Valid_Amt((TextBox)sender);
        }

        private bool Valid_Amt(TextBox tbx)
        {
            bool rsltBad = false;
            // A blank or spaces-only box is rewritten to "0" before checking, so clearing an
            // amount counts as zero rather than an error.
            tbx.Text = tbx.Text.Trim().Equals(string.Empty) ? "0" : tbx.Text;
            try
            {
                // Text the numeric check rejects is bad; accepted text is parsed and must not be
                // negative, so "250" passes while "-5" shows a prompt and is refused.
                if (CommonLib.ValidatingNumeric(tbx.Text))
                {
                    Double val = Double.Parse(tbx.Text);
                    if (val < 0.0)
                    {
                        MessageBox.Show("Sure !!  Interest Amount i < 0  ??", " Please Correct . . ."
                            , MessageBoxButtons.OK, MessageBoxIcon.Question);
                        rsltBad = true;
                    }
                }
                else { rsltBad = true; }
            }
            catch { rsltBad = true; }
            // A parse exception also counts as bad.
            return rsltBad;
        }

        #endregion Event Handlers
        #region Button Handlers
        /// <summary>
        /// Event Handler to Save the data entered on the Gui
        /// </summary>
        private void ClickBtnSave(object sender, EventArgs e)
        {
            // Save runs DoSave only when ValidateData finds no invalid TAN.
            if (ValidateData()) { this.DoSave(); }            
        }
        /// <summary>
        /// Do the Saving
        /// </summary>
        private bool DoSave()
        {
            // The result is true when nothing changed or the save succeeded, and false only when
            // an exception occurred.
            bool rslt = true;
            if (ControlsChanged)
            {
                try
                {
                    // Runs before anything is built; if it throws, the catch below reports it and
                    // nothing is sent.
                    this.mDataMngr.CheckReturnFinalised(true);
                    AstPdInfo lAstPdInfo = new AstPdInfo();

                    lAstPdInfo.CustId = this.mDataMngr.CurrentClient.Cust_Id;
                    // Each list is filtered in place before becoming an array, so dropped rows
                    // also vanish from the grid; only the TCS list uses the extra test.
                    lAstPdInfo.TxTds = FilterBadDataBeforeSave(mCurrTds, dgvTds, false);
                    lAstPdInfo.TxAdv = FilterBadDataBeforeSave(mCurrAdv, dgvAdvTax, false);
                    lAstPdInfo.TxSa = FilterBadDataBeforeSave(mCurrSa, dgvSaTax, false);
                    lAstPdInfo.TxTcs = FilterBadDataBeforeSave(mCurrTcs, dgvTcs, true);
                    lAstPdInfo.TxTdsS = FilterBadDataBeforeSave(mCurrTdsS, dgvTdsS, false);


                    /// First need to WRITE the just changed values for the Fields bound to
                    /// the Fields entered in the Form on the UI/GUI; to WRITE the same to the Object
                    /// To Be Saved Back To The Server.
                    mFormAstPd.WriteValue(mSec234);

                    // The Prepared By binding never updates by itself, so this explicit write is
                    // the only way the typed text reaches mPrepBy.Drawn_On.
                    tbPreprdBy.DataBindings[0].WriteValue();
                    // The default is to send no Section 234 record.
                    lAstPdInfo.TxSec234_AB = null;
                    // The record is sent if either date box holds a date, the four 234C amounts
                    // add up to more than zero, or either MAT combo is 2. Example: both boxes
                    // still "dd/mm/yyyy", amounts 0+0+0+0 and neither combo at 2 leave it null.
                    if (UtilsString.HasDate(tbChln_Dt_Str.Text) || UtilsString.HasDate(tbChq_Dt_Str.Text) ||
                        (mSec234.Rs_Tax + mSec234.Rs_EduCss + mSec234.Rs_SurC + mSec234.Rs_Int) > 0.0 ||
                        (int)cmbCopy_Rcvd_YN.SelectedValue == 2 || (int)cmbCombo1.SelectedValue == 2)
                    {
                        // Only the value 2 is copied from each combo into the record; other
                        // selections leave those fields as they were.
                        if ((int)cmbCopy_Rcvd_YN.SelectedValue == 2) { mSec234.Copy_Rcvd_YN = 2; }
                        if ((int)cmbCombo1.SelectedValue == 2) { mSec234.Combo1 = 2; }
                        lAstPdInfo.TxSec234_AB = mSec234;
                    }

                    lAstPdInfo.PreprdBy = null;
                    // Prepared By is sent only when the box has text.
                    if (UtilsString.HasContent(tbPreprdBy.Text)) { lAstPdInfo.PreprdBy = mPrepBy; }

                    // The customer id is set once more through SetCustId_Ctr after every part of
                    // lAstPdInfo is assigned.
                    lAstPdInfo.SetCustId_Ctr(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    this.mDataMngr.AstPdSave(lAstPdInfo);

                    /// Some values of the changed objects ('New' & 'Edited') might have been
                    /// changed during the storage on the server.
                    /// Call for ResetBindings to get those Values Back to the Gui.
                    this.mCurrTdsBindList.ResetBindings();
                    this.mCurrAdvBindList.ResetBindings();
                    this.mCurrSaBindList.ResetBindings();
                    this.mCurrTcsBindList.ResetBindings();
                    this.mblCurrTdsS.ResetBindings();

                    string lCcdName = this.mClientInterface.ITax.CurrentClient.Cust_Cd;
                    MessageBox.Show("TAX PAID Module for Client  '" + lCcdName +"'  Saved . . .",
                        Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // After a successful save, the report manager's Tds is called with false.
                    this.mClientInterface.RepManager.Tds(false);
                    // The flag is cleared before Close so FrmClosing does not ask to save again.
                    ControlsChanged = false;
                    Close();
                }
                catch (Exception excp)
                {
                    // On failure the form stays open with its dirty flag still set.
                    rslt = false;
                    this.mClientInterface.DisplayException(excp);
                }
            }
            else { MessageBox.Show("No more changes to Save . . ."); }
            return rslt;
        }

        /// <summary>
        /// Runs three independent scans over TDS, TCS and salary TDS rows. Each stops at its first
        /// row with a filled but invalid TAN and shows one message naming it, so up to three
        /// messages can appear.
        /// </summary>
        private bool ValidateData()
        {
            bool rsltTds = true;
            bool rsltSa = true;
            bool rsltTcs = true;

            string mssg = "";
            Anx_Tax_Pd_Ast lRow;

            foreach (Anx_Tax_Pd_Ast row in mCurrTds)
            {
                lRow = row;
                if (UtilsString.HasContent(lRow.Tds_Acc_No) && !UtilsValidation.IsTanNoValid(lRow.Tds_Acc_No))
                {
                    // Example: a row with Rs_Tax 5000 and Drawn_On "Interest" gives "TDS Amt.5000,
                    // Partic.Interest".
                    mssg = "TDS Amt." + lRow.Rs_Tax.ToString() + ", Partic." + lRow.Drawn_On;
                    rsltTds = false;
                    break;
                }
            }
            if(!rsltTds)
            { MessageBox.Show("\nTDS Entries Found with INVALID TAN #  !!!\n    [" + mssg + "]\n\nPlease correct & Come Back  . . .",
                "Invalid TAN # . . .", MessageBoxButtons.OK, MessageBoxIcon.Error); }


            foreach (Anx_Tax_Pd_Ast row in mCurrTcs)
            {
                lRow = row;
                if (UtilsString.HasContent(lRow.Tds_Acc_No) && !UtilsValidation.IsTanNoValid(lRow.Tds_Acc_No))
                {
                    mssg = "TCS Amt." + lRow.Amt_Pd_Rcvd.ToString() + ", Person." + lRow.Dedctr_Name;
                    // The TCS scan records its result in rsltSa.
                    rsltSa = false;
                    break;
                }
            }

            if (!rsltSa)
            { MessageBox.Show("\nTCS Entries Found with INVALID TAN #  !!!\n    [" + mssg + "]\n\nPlease correct & Come Back  . . .",
                "Invalid TAN # . . .", MessageBoxButtons.OK, MessageBoxIcon.Error); }

            foreach (Anx_Tax_Pd_Ast row in mCurrTdsS)
            {
                lRow = row;
                if (UtilsString.HasContent(lRow.Tds_Acc_No) && !UtilsValidation.IsTanNoValid(lRow.Tds_Acc_No))
                {
                    // For salary rows the message shows Rs_Int, which the salary grid heads
                    // "Salary".
                    mssg = "Salary Amt." + lRow.Rs_Int.ToString() + ", Deductor : " + lRow.Dedctr_Name;
                    // The salary scan records its result in rsltTcs.
                    rsltTcs = false;
                    break;
                }
            }
            if (!rsltTcs)
            { MessageBox.Show("\nTDS Salary Entries Found with INVALID TAN #  !!!\n    [" + mssg + "]\n\nPlease correct & Come Back  . . .",
                "Invalid TAN # . . .", MessageBoxButtons.OK, MessageBoxIcon.Error); }

            // Save proceeds only when all three scans pass.
            return (rsltTds && rsltSa && rsltTcs);
        }

        /// <summary>
        /// Removes rows that carry no amount and changes the passed list itself. A non-TCS row goes
        /// when Tot_Amt and Amt_Allwd_Cr are both zero or less, so Tot_Amt 0 with Amt_Allwd_Cr 500
        /// stays. A TCS row goes only when Tot_TdsTcs is also zero or less.
        /// </summary>
        private Anx_Tax_Pd_Ast[] FilterBadDataBeforeSave(List<Anx_Tax_Pd_Ast> pList, DataGridView dgv, bool pChkTcs)
        {
            List<Anx_Tax_Pd_Ast> killList = new List<Anx_Tax_Pd_Ast>();
            foreach (Anx_Tax_Pd_Ast r in pList)
            {
                if ((r.Tot_Amt <= 0.0 && r.Amt_Allwd_Cr <= 0.0 && !pChkTcs) ||
                    (pChkTcs && (r.Tot_Amt <= 0.0 && r.Tot_TdsTcs <= 0.0 && r.Amt_Allwd_Cr <= 0.0)))
                {
                    killList.Add(r);
                }
            }
            // Rows are removed only after the scan, because a List cannot change while foreach
            // walks it.
            foreach (Anx_Tax_Pd_Ast r in killList) { pList.Remove(r); }
            // Redraws the grid over the shortened list.
            dgv.Refresh();
            return pList.ToArray();
        }
        /// <summary>
        /// Event to Clear the Screen fields
        /// </summary>
        private void ClickBtnClear(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter keeps the data.
            DialogResult lDlgResult = MessageBox.Show(Messages.Gen_MsgClear_Start,
                Messages.Gen_HdgClearStartFresh, MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2);

            if (lDlgResult == DialogResult.Yes)
            {
                // Clearing the binding lists also empties the wrapped lists; nothing reaches the
                // server until Save.
                this.mCurrTdsBindList.Clear();
                this.mCurrAdvBindList.Clear();
                this.mCurrSaBindList.Clear();
                this.mCurrTcsBindList.Clear();
                this.mblCurrTdsS.Clear();
                // The two 234 date boxes go back to the placeholder text; the 234C amounts and
                // Prepared By are not touched here.
                this.tbChln_Dt_Str.Text = "dd/mm/yyyy";
                this.tbChq_Dt_Str.Text = "dd/mm/yyyy";
                this.tabControl.SelectedIndex = 0;
                // Marks the cleared screen as changed so that it can be saved.
                ControlsChanged = true;
            }
        }

        private void ClickBtnPrint(object sender, EventArgs e)
        {
            // Prints a challan for the current self-assessment row whichever tab is open; nothing
            // happens without a current bound row.
            if (dgvSaTax.CurrentRow != null)
            {
                Anx_Tax_Pd_Ast row = (Anx_Tax_Pd_Ast)dgvSaTax.CurrentRow.DataBoundItem;
                if (row != null)
                {
                    mClientInterface.RepManager.Challan(row);
                }
            }
        }

        private void ClickBtnReloadTds(object sender, EventArgs e)
        {
            Utils_Gui.ResetDgvBindings(dgvTds, FetchTds);
        }

        /// <summary>
        /// Builds TDS rows from three other data sets. Monthly salary TDS is summed for
        /// "081_Salary" (e.g. 1000 + 1500 = 2500). House-property Tds is summed for "081_HPO".
        /// Other sources give one row per selected parameter except "051Lic".
        /// </summary>
        private void FetchTds()
        {
            // The count before and after decides whether the grid needs a reset.
            int iCt_OldCount = mCurrTds.Count;

            SalaryInfo lSalary = mDataMngr.SalaryRetrieve(new SalaryInfo());
            double lTds = 0;
            foreach (Anx_Sal_Mn sal in lSalary.SalariesMn) { lTds += sal.TDS; }
            AddTdsRow(MasterParams.Instance.GetByPFixCd("081_Salary"), lTds);

            HpInfo lHpInfo = mDataMngr.HpOhp_Retrieve(new HpInfo(2));
            double lTds1 = 0;
            foreach (Anx_Hp_Mn hps in lHpInfo.HpsMn) { lTds1 += hps.Tds; }
            AddTdsRow(MasterParams.Instance.GetByPFixCd("081_HPO"), lTds1);

            IfosInfo lIfosInfo = mDataMngr.IfosRetrieve();
            IfosCollection lIfosCol = new IfosCollection(lIfosInfo.IfosMn);

            // Parameters come from MasterParams with "051" and the number 5 ("051".Length + 2);
            // each parameter's total TDS comes from the IfosCollection indexed by its P_Fix_Cd.
            foreach (Parameter param in MasterParams.Instance["051", "051".Length + 2])
            {
                if (param.P_Fix_Cd != "051Lic")/// Omit Income From Life Insurance
                {
                    IfosCollection ifos = lIfosCol[param.P_Fix_Cd];
                    AddTdsRow(param, ifos.TotalTds);
                }
            }
            // ResetBindings runs only when rows were added; a changed Rs_Tax on an existing row
            // alone does not reset the grid.
            if (iCt_OldCount != mCurrTds.Count) { mCurrTdsBindList.ResetBindings(); }
        }

        /// <summary>
        /// Zero or negative totals add nothing. Otherwise the first row with the same P_Fix_Cd is
        /// reused, or a new one is added with Drawn_On and P_Fix_Cd from the parameter. Rs_Tax is
        /// filled only while it is 0, so a user-entered 3000 is kept when the fetched total is
        /// 2500.
        /// </summary>
        private void AddTdsRow(Parameter pParam, double pTds)
        {
            if (pTds > 0.0)
            {
                Anx_Tax_Pd_Ast Ast = null;
                foreach (Anx_Tax_Pd_Ast ast in mCurrTds)
                {
                    if (ast.P_Fix_Cd.Equals(pParam.P_Fix_Cd)) { Ast = ast; break; }
                }
                if (Ast == null)
                {
                    // AddNew both appends to mCurrTds and returns the new row, so the count check
                    // in FetchTds sees it.
                    Ast = mCurrTdsBindList.AddNew();
                    Ast.Drawn_On = pParam.P_Items;
                    Ast.P_Fix_Cd = pParam.P_Fix_Cd;
                    ControlsChanged = true;
                }
                if (Ast.Rs_Tax == 0.0) { Ast.Rs_Tax = pTds; ControlsChanged = true; }
            }
        }

        /// <summary>
        /// Reads a CSV with a header row and trimmed fields through the "CSV-Tcs" mapping and keeps
        /// rows with a non-zero Amt_Pd_Rcvd. Those rows are tagged "086_Tcs", appended to mCurrTcs,
        /// and dgvTcs is refreshed.
        /// </summary>
        private void ClickBtnImportTcs(object sender, EventArgs e)
        {
            FileStream stream = null;
            if (DialogResult.OK == this.ofdCsvImport.ShowDialog())
            {
                CsvConfig interpreter = new CsvConfig();
                interpreter.HeaderRow = true;
                interpreter.Trimming = Trimming.Both;
                try
                {
                    // The file is opened read-only while other programs may keep writing to it.
                    stream = new FileStream(this.ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    CsvSerializer<Anx_Tax_Pd_Ast> csvData = new CsvSerializer<Anx_Tax_Pd_Ast>(interpreter);
                    Anx_Tax_Pd_Ast[] tcs = csvData.DeSerialize(stream,"CSV-Tcs");
                    // The count is shown before filtering, so it can exceed the number of rows
                    // added.
                    MessageBox.Show("FOUND Entries : " + tcs.Length, "Imported Entries . . .",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Anx_Tax_Pd_Ast[] arrRefined = RefineData(tcs);
                    if (arrRefined.Length > 0)
                    {
                        foreach (Anx_Tax_Pd_Ast ast in arrRefined) { ast.P_Fix_Cd = "086_Tcs"; }
                        // Called before the rows are added, only to set ControlsChanged.
                        ControlsChangedHandler(sender,e);/// To Get the Enable Flag for SAVE Button
                        // Adding to the plain list raises no change notice, so ResetBindings is
                        // passed along to refresh dgvTcs.
                        this.mCurrTcs.AddRange(arrRefined);
                        Utils_Gui.ResetDgvBindings(dgvTcs, this.mCurrTcsBindList.ResetBindings);
                    }
                    else
                    {
                        MessageBox.Show(Messages.Csv_Msg_NoData, "Imported Entries . . .",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch(Exception exc) { mClientInterface.DisplayException(exc); }
                finally { if (stream != null) { try { stream.Close(); } catch { } } }
            }
        }

        /// <summary>
        /// Works like the TCS import with the "CSV-Tds" mapping, tagging rows "081_Others" and
        /// appending them to mCurrTds without checking existing rows, so importing a file twice
        /// adds its rows twice.
        /// </summary>
        private void ClickBtnImportTds(object sender, EventArgs e)
        {
            FileStream stream = null;
            if (DialogResult.OK == this.ofdCsvImport.ShowDialog())
            {
                CsvConfig interpreter = new CsvConfig();
                interpreter.HeaderRow = true;
                interpreter.Trimming = Trimming.Both;
                try
                {
                    stream = new FileStream(this.ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    CsvSerializer<Anx_Tax_Pd_Ast> csvData = new CsvSerializer<Anx_Tax_Pd_Ast>(interpreter);
                    Anx_Tax_Pd_Ast[] tds = csvData.DeSerialize(stream, "CSV-Tds");
                    MessageBox.Show("FOUND Entries : " + tds.Length, "Imported Entries . . .",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Anx_Tax_Pd_Ast[] astRefined = RefineData(tds);
                    if (astRefined.Length > 0)
                    {
                        foreach (Anx_Tax_Pd_Ast ast in astRefined) { ast.P_Fix_Cd = "081_Others"; }
                        ControlsChangedHandler(sender, e);/// To Get the Enable Flag for SAVE Button
                        this.mCurrTds.AddRange(astRefined);
                        Utils_Gui.ResetDgvBindings(dgvTds, this.mCurrTdsBindList.ResetBindings);
                    }
                    else
                    {
                        MessageBox.Show(Messages.Csv_Msg_NoData, "Imported Entries . . .",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception exc) { mClientInterface.DisplayException(exc); }
                finally { if (stream != null) { try { stream.Close(); } catch { } } }
            }
        }

        private void ClickBtnImportTdsSal(object sender, EventArgs e)
        {
            FileStream stream = null;
            if (DialogResult.OK == this.ofdCsvImport.ShowDialog())
            {
                try
                {
                    stream = new FileStream(this.ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    // This serializer gets no CsvConfig, so header and trimming follow its
                    // defaults; the "CSV-TdsSal" mapping is used.
                    CsvSerializer<Anx_Tax_Pd_Ast> csvData = new CsvSerializer<Anx_Tax_Pd_Ast>();
                    Anx_Tax_Pd_Ast[] tdsS = csvData.DeSerialize(stream, "CSV-TdsSal");
                    MessageBox.Show("FOUND Entries : " + tdsS.Length, "Imported Entries . . .",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Anx_Tax_Pd_Ast[] astRefined = RefineData(tdsS);
                    if (astRefined.Length > 0)
                    {
                        // Salary rows get the same "081_Others" tag as the TDS import.
                        foreach (Anx_Tax_Pd_Ast ast in astRefined) { ast.P_Fix_Cd = "081_Others"; }
                        ControlsChangedHandler(sender, e);/// To Get the Enable Flag for SAVE Button
                        this.mCurrTdsS.AddRange(astRefined);
                        Utils_Gui.ResetDgvBindings(dgvTdsS, this.mblCurrTdsS.ResetBindings);
                    }
                    else
                    {
                        MessageBox.Show(Messages.Csv_Msg_NoData, "Imported Entries . . .",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception exc) { mClientInterface.DisplayException(exc); }
                finally { if (stream != null) { try { stream.Close(); } catch { } } }
            }
        }

        /// <summary>
        /// Keeps rows whose Amt_Pd_Rcvd is non-zero, negatives included: amounts 0, 1200 and -50
        /// yield two rows.
        /// </summary>
        private Anx_Tax_Pd_Ast[] RefineData(Anx_Tax_Pd_Ast[] pImportedRows)
        {
            List<Anx_Tax_Pd_Ast> lstTemp = new List<Anx_Tax_Pd_Ast>();
            foreach (Anx_Tax_Pd_Ast ast in pImportedRows)
            {
                if (ast.Amt_Pd_Rcvd != 0.0) { lstTemp.Add(ast); }
            }
            return lstTemp.ToArray();
        }
        #endregion Button Handlers

        /// <summary>
        /// Ctrl+Alt+R duplicates the current row through ICloneable and appends the copy to the
        /// binding list matched by grid name; dgvSaTax has no KeyDown handler, so it has no such
        /// shortcut.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys already handled elsewhere are left alone.
            if (!e.Handled)
            {
                if (e.Alt && e.Control && e.KeyCode == Keys.R)
                {
                    try
                    {
                        DataGridView lGrid = (DataGridView)sender;
                        DataGridViewRow lCurrRow = lGrid.CurrentRow;
                        if (lCurrRow != null)
                        {
                            object oData = lCurrRow.DataBoundItem;
                            // Rows without a bound item, or whose item is not ICloneable, are
                            // skipped.
                            if (oData != null && oData is ICloneable)
                            {
                                object oNew = ((ICloneable)oData).Clone();

                                // Adding through the binding list updates the grid at once; this
                                // path does not set ControlsChanged.
                                if (lGrid.Name.Equals("dgvTds")) { this.mCurrTdsBindList.Add((Anx_Tax_Pd_Ast)oNew); }
                                else if (lGrid.Name.Equals("dgvAdvTax")) { this.mCurrAdvBindList.Add((Anx_Tax_Pd_Ast)oNew); }
                                else if (lGrid.Name.Equals("dgvTcs")) { this.mCurrTcsBindList.Add((Anx_Tax_Pd_Ast)oNew); }
                                else if (lGrid.Name.Equals("dgvTdsS")) { this.mblCurrTdsS.Add((Anx_Tax_Pd_Ast)oNew); }
                            }
                        }
                    }
                    catch (Exception excp) { mClientInterface.DisplayException(excp); }
                }
            }
        }

        #region To Handle Dispose
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal, then the base form
            // cleans up.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbl234ADt = new System.Windows.Forms.Label();
            this.tpAdvTax = new System.Windows.Forms.TabPage();
            this.dgvAdvTax = new System.Windows.Forms.DataGridView();
            this.dgvcAtChln_Dt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtRs_Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtDrawn_On = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtBnk_BSR_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtChln_SrlNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtPymnt_Rcvd_Bnk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtPymnt_Rcvd_BnkBr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtRs_EduCss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtRs_SurC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtRs_Int = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtRs_Pnlty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtRs_Othrs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtChq_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAtChq_Dt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblAdvTax = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tpTds = new System.Windows.Forms.TabPage();
            this.btnImportCsvTds = new System.Windows.Forms.Button();
            this.dgvTds = new System.Windows.Forms.DataGridView();
            this.dgvcTds_Ctr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Dedctr_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Dedctr_Addrs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Dedctr_City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Dedctr_State = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcTds_Dedctr_Pin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Tds_Acc_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_UTN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Pymnt_Date_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Amt_Pd_Rcvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Surc_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_ECss_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Amt_Allwd_Cr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTds = new System.Windows.Forms.Label();
            this.btnReloadTds = new System.Windows.Forms.Button();
            this.tpSa = new System.Windows.Forms.TabPage();
            this.cmbCombo1 = new System.Windows.Forms.ComboBox();
            this.lblCombo1 = new System.Windows.Forms.Label();
            this.cmbCopy_Rcvd_YN = new System.Windows.Forms.ComboBox();
            this.lblCopy_Rcvd_YN = new System.Windows.Forms.Label();
            this.gbxInt234C = new System.Windows.Forms.GroupBox();
            this.tbRs_Int = new System.Windows.Forms.TextBox();
            this.tbRs_SurC = new System.Windows.Forms.TextBox();
            this.tbRs_EduCss = new System.Windows.Forms.TextBox();
            this.tbRs_Tax = new System.Windows.Forms.TextBox();
            this.lbl234C_Mar = new System.Windows.Forms.Label();
            this.lbl234C_Dec = new System.Windows.Forms.Label();
            this.lbl234C_Sep = new System.Windows.Forms.Label();
            this.lbl234C_Jun = new System.Windows.Forms.Label();
            this.tbPreprdBy = new System.Windows.Forms.TextBox();
            this.lblPreprdBy = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblSaTax = new System.Windows.Forms.Label();
            this.dgvSaTax = new System.Windows.Forms.DataGridView();
            this.dgvcSaChln_Dt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaRs_Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaDrawn_On = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaBnk_BSR_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaChln_SrlNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaPymnt_Rcvd_Bnk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaPymnt_Rcvd_BnkBr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaRs_EduCss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaRs_SurC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaRs_Int = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaRs_Pnlty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaRs_Othrs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaChq_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSaChq_Dt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbChln_Dt_Str = new System.Windows.Forms.TextBox();
            this.lbl234BDt = new System.Windows.Forms.Label();
            this.tbChq_Dt_Str = new System.Windows.Forms.TextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpTcs = new System.Windows.Forms.TabPage();
            this.btnImportCsvTcs = new System.Windows.Forms.Button();
            this.dgvTcs = new System.Windows.Forms.DataGridView();
            this.dgvcCtr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDedctr_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDedctr_Addrs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDedctr_City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDedctr_State = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcDedctr_Pin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Acc_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcUTN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPymnt_Date_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAmt_Pd_Rcvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRs_Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSurc_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcECss_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAmt_Allwd_Cr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTcs = new System.Windows.Forms.Label();
            this.tpSal = new System.Windows.Forms.TabPage();
            this.dgvTdsS = new System.Windows.Forms.DataGridView();
            this.dgvcTdsS_Ctr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTdsS_Dedctr_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTdsS_Dedctr_Addrs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTdsS_Dedctr_City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTdsS_Dedctr_State = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcTdsS_Dedctr_Pin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTdsS_Tds_Acc_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTdsS_UTN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTdsS_Rs_Int = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTdsS_Tax_Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTdsS_Rs_SurC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTdsS_Amt_Pd_Rcvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTdsS_Amt_Allwd_Cr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTdsSal = new System.Windows.Forms.Label();
            this.btnImportCsvTdsS = new System.Windows.Forms.Button();
            this.ofdCsvImport = new System.Windows.Forms.OpenFileDialog();
            this.tpAdvTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdvTax)).BeginInit();
            this.tpTds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTds)).BeginInit();
            this.tpSa.SuspendLayout();
            this.gbxInt234C.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaTax)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tpTcs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTcs)).BeginInit();
            this.tpSal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTdsS)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl234ADt
            // 
            this.lbl234ADt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl234ADt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl234ADt.Location = new System.Drawing.Point(16, 242);
            this.lbl234ADt.Name = "lbl234ADt";
            this.lbl234ADt.Size = new System.Drawing.Size(200, 16);
            this.lbl234ADt.TabIndex = 10;
            this.lbl234ADt.Text = "Return Filed Date For 234 (A)";
            this.lbl234ADt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpAdvTax
            // 
            this.tpAdvTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAdvTax.Controls.Add(this.dgvAdvTax);
            this.tpAdvTax.Controls.Add(this.lblAdvTax);
            this.tpAdvTax.Location = new System.Drawing.Point(4, 25);
            this.tpAdvTax.Name = "tpAdvTax";
            this.tpAdvTax.Size = new System.Drawing.Size(765, 366);
            this.tpAdvTax.TabIndex = 1;
            this.tpAdvTax.Text = "Advance Tax";
            this.tpAdvTax.ToolTipText = "Entries for Advance Tax Paid";
            this.tpAdvTax.UseVisualStyleBackColor = true;
            // 
            // dgvAdvTax
            // 
            this.dgvAdvTax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAdvTax.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAdvTax.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcAtChln_Dt,
            this.dgvcAtRs_Tax,
            this.dgvcAtDrawn_On,
            this.dgvcAtBnk_BSR_Cd,
            this.dgvcAtChln_SrlNo,
            this.dgvcAtPymnt_Rcvd_Bnk,
            this.dgvcAtPymnt_Rcvd_BnkBr,
            this.dgvcAtRs_EduCss,
            this.dgvcAtRs_SurC,
            this.dgvcAtRs_Int,
            this.dgvcAtRs_Pnlty,
            this.dgvcAtRs_Othrs,
            this.dgvcAtChq_No,
            this.dgvcAtChq_Dt});
            this.dgvAdvTax.Location = new System.Drawing.Point(6, 33);
            this.dgvAdvTax.Name = "dgvAdvTax";
            this.dgvAdvTax.RowHeadersWidth = 30;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            this.dgvAdvTax.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAdvTax.RowTemplate.Height = 18;
            this.dgvAdvTax.Size = new System.Drawing.Size(751, 290);
            this.dgvAdvTax.TabIndex = 11;
            this.dgvAdvTax.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CvcDgv);
            this.dgvAdvTax.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvAdvTax.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVlgDgvAdv);
            this.dgvAdvTax.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.EcsDgvAdvTx);
            this.dgvAdvTax.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvAdvTax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvcAtChln_Dt
            // 
            this.dgvcAtChln_Dt.DataPropertyName = "Chln_Dt_Str";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = "dd/mm/yyyy";
            this.dgvcAtChln_Dt.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcAtChln_Dt.Frozen = true;
            this.dgvcAtChln_Dt.HeaderText = "Date";
            this.dgvcAtChln_Dt.MaxInputLength = 11;
            this.dgvcAtChln_Dt.Name = "dgvcAtChln_Dt";
            this.dgvcAtChln_Dt.Width = 80;
            // 
            // dgvcAtRs_Tax
            // 
            this.dgvcAtRs_Tax.DataPropertyName = "Rs_Tax";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.dgvcAtRs_Tax.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcAtRs_Tax.Frozen = true;
            this.dgvcAtRs_Tax.HeaderText = "T a x";
            this.dgvcAtRs_Tax.MaxInputLength = 12;
            this.dgvcAtRs_Tax.Name = "dgvcAtRs_Tax";
            this.dgvcAtRs_Tax.Width = 80;
            // 
            // dgvcAtDrawn_On
            // 
            this.dgvcAtDrawn_On.DataPropertyName = "Drawn_On";
            this.dgvcAtDrawn_On.Frozen = true;
            this.dgvcAtDrawn_On.HeaderText = "Name of Bank & Branch";
            this.dgvcAtDrawn_On.MaxInputLength = 50;
            this.dgvcAtDrawn_On.Name = "dgvcAtDrawn_On";
            this.dgvcAtDrawn_On.Width = 200;
            // 
            // dgvcAtBnk_BSR_Cd
            // 
            this.dgvcAtBnk_BSR_Cd.DataPropertyName = "Bnk_BSR_Cd";
            this.dgvcAtBnk_BSR_Cd.HeaderText = "BSR-Code";
            this.dgvcAtBnk_BSR_Cd.MaxInputLength = 7;
            this.dgvcAtBnk_BSR_Cd.Name = "dgvcAtBnk_BSR_Cd";
            this.dgvcAtBnk_BSR_Cd.Width = 80;
            // 
            // dgvcAtChln_SrlNo
            // 
            this.dgvcAtChln_SrlNo.DataPropertyName = "Chln_SrlNo";
            this.dgvcAtChln_SrlNo.HeaderText = "Chln.Srl.#";
            this.dgvcAtChln_SrlNo.MaxInputLength = 12;
            this.dgvcAtChln_SrlNo.Name = "dgvcAtChln_SrlNo";
            this.dgvcAtChln_SrlNo.Width = 80;
            // 
            // dgvcAtPymnt_Rcvd_Bnk
            // 
            this.dgvcAtPymnt_Rcvd_Bnk.DataPropertyName = "Pymnt_Rcvd_Bnk";
            this.dgvcAtPymnt_Rcvd_Bnk.HeaderText = "Payment Receiving Bank";
            this.dgvcAtPymnt_Rcvd_Bnk.MaxInputLength = 25;
            this.dgvcAtPymnt_Rcvd_Bnk.Name = "dgvcAtPymnt_Rcvd_Bnk";
            this.dgvcAtPymnt_Rcvd_Bnk.ToolTipText = "Bank Name where Challan Payment is paid . . .";
            this.dgvcAtPymnt_Rcvd_Bnk.Width = 150;
            // 
            // dgvcAtPymnt_Rcvd_BnkBr
            // 
            this.dgvcAtPymnt_Rcvd_BnkBr.DataPropertyName = "Pymnt_Rcvd_BnkBr";
            this.dgvcAtPymnt_Rcvd_BnkBr.HeaderText = "Payment Receiving Branch";
            this.dgvcAtPymnt_Rcvd_BnkBr.MaxInputLength = 25;
            this.dgvcAtPymnt_Rcvd_BnkBr.Name = "dgvcAtPymnt_Rcvd_BnkBr";
            this.dgvcAtPymnt_Rcvd_BnkBr.ToolTipText = "Bank Branch where Challan Payment is paid . . .";
            this.dgvcAtPymnt_Rcvd_BnkBr.Width = 150;
            // 
            // dgvcAtRs_EduCss
            // 
            this.dgvcAtRs_EduCss.DataPropertyName = "Rs_EduCss";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.dgvcAtRs_EduCss.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvcAtRs_EduCss.HeaderText = "Educ.Cess";
            this.dgvcAtRs_EduCss.MaxInputLength = 9;
            this.dgvcAtRs_EduCss.Name = "dgvcAtRs_EduCss";
            this.dgvcAtRs_EduCss.Width = 80;
            // 
            // dgvcAtRs_SurC
            // 
            this.dgvcAtRs_SurC.DataPropertyName = "Rs_SurC";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.dgvcAtRs_SurC.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvcAtRs_SurC.HeaderText = "Surcharge";
            this.dgvcAtRs_SurC.MaxInputLength = 9;
            this.dgvcAtRs_SurC.Name = "dgvcAtRs_SurC";
            this.dgvcAtRs_SurC.Width = 80;
            // 
            // dgvcAtRs_Int
            // 
            this.dgvcAtRs_Int.DataPropertyName = "Rs_Int";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.dgvcAtRs_Int.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvcAtRs_Int.HeaderText = "Interest";
            this.dgvcAtRs_Int.MaxInputLength = 9;
            this.dgvcAtRs_Int.Name = "dgvcAtRs_Int";
            this.dgvcAtRs_Int.Width = 70;
            // 
            // dgvcAtRs_Pnlty
            // 
            this.dgvcAtRs_Pnlty.DataPropertyName = "Rs_Pnlty";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.dgvcAtRs_Pnlty.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvcAtRs_Pnlty.HeaderText = "Penalty";
            this.dgvcAtRs_Pnlty.MaxInputLength = 9;
            this.dgvcAtRs_Pnlty.Name = "dgvcAtRs_Pnlty";
            this.dgvcAtRs_Pnlty.Width = 70;
            // 
            // dgvcAtRs_Othrs
            // 
            this.dgvcAtRs_Othrs.DataPropertyName = "Rs_Othrs";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            this.dgvcAtRs_Othrs.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvcAtRs_Othrs.HeaderText = "Others";
            this.dgvcAtRs_Othrs.MaxInputLength = 9;
            this.dgvcAtRs_Othrs.Name = "dgvcAtRs_Othrs";
            this.dgvcAtRs_Othrs.Width = 70;
            // 
            // dgvcAtChq_No
            // 
            this.dgvcAtChq_No.DataPropertyName = "Chq_No";
            this.dgvcAtChq_No.HeaderText = "Cheque.#";
            this.dgvcAtChq_No.MaxInputLength = 7;
            this.dgvcAtChq_No.Name = "dgvcAtChq_No";
            this.dgvcAtChq_No.Width = 80;
            // 
            // dgvcAtChq_Dt
            // 
            this.dgvcAtChq_Dt.DataPropertyName = "Chq_Dt_Str";
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle9.Format = "d";
            dataGridViewCellStyle9.NullValue = "dd/mm/yyyy";
            this.dgvcAtChq_Dt.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvcAtChq_Dt.HeaderText = "Chq.Date";
            this.dgvcAtChq_Dt.MaxInputLength = 11;
            this.dgvcAtChq_Dt.Name = "dgvcAtChq_Dt";
            this.dgvcAtChq_Dt.Width = 80;
            // 
            // lblAdvTax
            // 
            this.lblAdvTax.AllowDrop = true;
            this.lblAdvTax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAdvTax.BackColor = System.Drawing.Color.Tan;
            this.lblAdvTax.Location = new System.Drawing.Point(6, 16);
            this.lblAdvTax.Name = "lblAdvTax";
            this.lblAdvTax.Size = new System.Drawing.Size(751, 15);
            this.lblAdvTax.TabIndex = 3;
            this.lblAdvTax.Text = "Advance  Tax  Paid";
            this.lblAdvTax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(587, 401);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 26);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.ClickBtnClear);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(689, 400);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // tpTds
            // 
            this.tpTds.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpTds.Controls.Add(this.btnImportCsvTds);
            this.tpTds.Controls.Add(this.dgvTds);
            this.tpTds.Controls.Add(this.lblTds);
            this.tpTds.Controls.Add(this.btnReloadTds);
            this.tpTds.Location = new System.Drawing.Point(4, 25);
            this.tpTds.Name = "tpTds";
            this.tpTds.Size = new System.Drawing.Size(765, 366);
            this.tpTds.TabIndex = 0;
            this.tpTds.Text = "TDS";
            this.tpTds.ToolTipText = "Tax Deducted at Source";
            this.tpTds.UseVisualStyleBackColor = true;
            // 
            // btnImportCsvTds
            // 
            this.btnImportCsvTds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportCsvTds.Location = new System.Drawing.Point(11, 333);
            this.btnImportCsvTds.Name = "btnImportCsvTds";
            this.btnImportCsvTds.Size = new System.Drawing.Size(120, 26);
            this.btnImportCsvTds.TabIndex = 16;
            this.btnImportCsvTds.Text = "Import  \'*.csv\'";
            this.btnImportCsvTds.Click += new System.EventHandler(this.ClickBtnImportTds);
            // 
            // dgvTds
            // 
            this.dgvTds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcTds_Ctr,
            this.dgvcTds_Desc,
            this.dgvcTds_Amt,
            this.dgvcTds_Dedctr_Name,
            this.dgvcTds_Dedctr_Addrs,
            this.dgvcTds_Dedctr_City,
            this.dgvcTds_Dedctr_State,
            this.dgvcTds_Dedctr_Pin,
            this.dgvcTds_Tds_Acc_No,
            this.dgvcTds_UTN,
            this.dgvcTds_Pymnt_Date_Str,
            this.dgvcTds_Amt_Pd_Rcvd,
            this.dgvcTds_Surc_Amt,
            this.dgvcTds_ECss_Amt,
            this.dgvcTds_Amt_Allwd_Cr});
            this.dgvTds.Location = new System.Drawing.Point(11, 33);
            this.dgvTds.Name = "dgvTds";
            this.dgvTds.RowHeadersWidth = 30;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            this.dgvTds.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvTds.RowTemplate.Height = 18;
            this.dgvTds.Size = new System.Drawing.Size(743, 290);
            this.dgvTds.TabIndex = 15;
            this.dgvTds.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvTds.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVlgDgvTds);
            this.dgvTds.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvTds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvcTds_Ctr
            // 
            this.dgvcTds_Ctr.DataPropertyName = "Ctr";
            this.dgvcTds_Ctr.HeaderText = "Srl";
            this.dgvcTds_Ctr.Name = "dgvcTds_Ctr";
            this.dgvcTds_Ctr.ReadOnly = true;
            this.dgvcTds_Ctr.Width = 35;
            // 
            // dgvcTds_Desc
            // 
            this.dgvcTds_Desc.DataPropertyName = "Drawn_On";
            this.dgvcTds_Desc.HeaderText = "P a r t i c u l a r s";
            this.dgvcTds_Desc.MaxInputLength = 50;
            this.dgvcTds_Desc.Name = "dgvcTds_Desc";
            this.dgvcTds_Desc.Width = 300;
            // 
            // dgvcTds_Amt
            // 
            this.dgvcTds_Amt.DataPropertyName = "Rs_Tax";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle11.Format = "N0";
            this.dgvcTds_Amt.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvcTds_Amt.HeaderText = "Tds\u00A0Amount";
            this.dgvcTds_Amt.MaxInputLength = 15;
            this.dgvcTds_Amt.Name = "dgvcTds_Amt";
            this.dgvcTds_Amt.Width = 110;
            // 
            // dgvcTds_Dedctr_Name
            // 
            this.dgvcTds_Dedctr_Name.DataPropertyName = "Dedctr_Name";
            this.dgvcTds_Dedctr_Name.HeaderText = "Name of Person who Deducted Tax";
            this.dgvcTds_Dedctr_Name.MaxInputLength = 50;
            this.dgvcTds_Dedctr_Name.Name = "dgvcTds_Dedctr_Name";
            this.dgvcTds_Dedctr_Name.Width = 150;
            // 
            // dgvcTds_Dedctr_Addrs
            // 
            this.dgvcTds_Dedctr_Addrs.DataPropertyName = "Dedctr_Addrs";
            this.dgvcTds_Dedctr_Addrs.HeaderText = "Address\u00A0of\u00A0Person who\u00A0Deducted Tax";
            this.dgvcTds_Dedctr_Addrs.MaxInputLength = 100;
            this.dgvcTds_Dedctr_Addrs.Name = "dgvcTds_Dedctr_Addrs";
            this.dgvcTds_Dedctr_Addrs.Width = 150;
            // 
            // dgvcTds_Dedctr_City
            // 
            this.dgvcTds_Dedctr_City.DataPropertyName = "Dedctr_City";
            this.dgvcTds_Dedctr_City.HeaderText = "City";
            this.dgvcTds_Dedctr_City.MaxInputLength = 25;
            this.dgvcTds_Dedctr_City.Name = "dgvcTds_Dedctr_City";
            this.dgvcTds_Dedctr_City.Width = 90;
            // 
            // dgvcTds_Dedctr_State
            // 
            this.dgvcTds_Dedctr_State.DataPropertyName = "Dedctr_State";
            this.dgvcTds_Dedctr_State.DisplayStyleForCurrentCellOnly = true;
            this.dgvcTds_Dedctr_State.HeaderText = "State";
            this.dgvcTds_Dedctr_State.Name = "dgvcTds_Dedctr_State";
            this.dgvcTds_Dedctr_State.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcTds_Dedctr_State.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvcTds_Dedctr_Pin
            // 
            this.dgvcTds_Dedctr_Pin.DataPropertyName = "Dedctr_Pin";
            this.dgvcTds_Dedctr_Pin.HeaderText = "Pin";
            this.dgvcTds_Dedctr_Pin.MaxInputLength = 6;
            this.dgvcTds_Dedctr_Pin.Name = "dgvcTds_Dedctr_Pin";
            this.dgvcTds_Dedctr_Pin.Width = 80;
            // 
            // dgvcTds_Tds_Acc_No
            // 
            this.dgvcTds_Tds_Acc_No.DataPropertyName = "Tds_Acc_No";
            this.dgvcTds_Tds_Acc_No.HeaderText = "Tax Deduction A/c No.";
            this.dgvcTds_Tds_Acc_No.MaxInputLength = 10;
            this.dgvcTds_Tds_Acc_No.Name = "dgvcTds_Tds_Acc_No";
            this.dgvcTds_Tds_Acc_No.ToolTipText = "Bank Name where Challan Payment is paid . . .";
            this.dgvcTds_Tds_Acc_No.Width = 130;
            // 
            // dgvcTds_UTN
            // 
            this.dgvcTds_UTN.DataPropertyName = "UTN";
            this.dgvcTds_UTN.HeaderText = "U T N";
            this.dgvcTds_UTN.MaxInputLength = 10;
            this.dgvcTds_UTN.Name = "dgvcTds_UTN";
            // 
            // dgvcTds_Pymnt_Date_Str
            // 
            this.dgvcTds_Pymnt_Date_Str.DataPropertyName = "Pymnt_Date_Str";
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle12.Format = "d";
            dataGridViewCellStyle12.NullValue = "dd/mm/yyyy";
            this.dgvcTds_Pymnt_Date_Str.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvcTds_Pymnt_Date_Str.HeaderText = "Date-Pymnt. /Credit";
            this.dgvcTds_Pymnt_Date_Str.MaxInputLength = 10;
            this.dgvcTds_Pymnt_Date_Str.Name = "dgvcTds_Pymnt_Date_Str";
            this.dgvcTds_Pymnt_Date_Str.Width = 90;
            // 
            // dgvcTds_Amt_Pd_Rcvd
            // 
            this.dgvcTds_Amt_Pd_Rcvd.DataPropertyName = "Amt_Pd_Rcvd";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle13.Format = "N0";
            dataGridViewCellStyle13.NullValue = null;
            this.dgvcTds_Amt_Pd_Rcvd.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgvcTds_Amt_Pd_Rcvd.HeaderText = "Amount Paid/Cr";
            this.dgvcTds_Amt_Pd_Rcvd.MaxInputLength = 12;
            this.dgvcTds_Amt_Pd_Rcvd.Name = "dgvcTds_Amt_Pd_Rcvd";
            this.dgvcTds_Amt_Pd_Rcvd.Width = 80;
            // 
            // dgvcTds_Surc_Amt
            // 
            this.dgvcTds_Surc_Amt.DataPropertyName = "Surc_Amt";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle14.Format = "N0";
            dataGridViewCellStyle14.NullValue = null;
            this.dgvcTds_Surc_Amt.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvcTds_Surc_Amt.HeaderText = "Surcharge";
            this.dgvcTds_Surc_Amt.MaxInputLength = 10;
            this.dgvcTds_Surc_Amt.Name = "dgvcTds_Surc_Amt";
            this.dgvcTds_Surc_Amt.Width = 80;
            // 
            // dgvcTds_ECss_Amt
            // 
            this.dgvcTds_ECss_Amt.DataPropertyName = "ECss_Amt";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle15.Format = "N0";
            dataGridViewCellStyle15.NullValue = null;
            this.dgvcTds_ECss_Amt.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvcTds_ECss_Amt.HeaderText = "Edu.Cess";
            this.dgvcTds_ECss_Amt.MaxInputLength = 9;
            this.dgvcTds_ECss_Amt.Name = "dgvcTds_ECss_Amt";
            this.dgvcTds_ECss_Amt.Width = 70;
            // 
            // dgvcTds_Amt_Allwd_Cr
            // 
            this.dgvcTds_Amt_Allwd_Cr.DataPropertyName = "Amt_Allwd_Cr";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle16.Format = "N0";
            dataGridViewCellStyle16.NullValue = null;
            this.dgvcTds_Amt_Allwd_Cr.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgvcTds_Amt_Allwd_Cr.HeaderText = "Cr.Amount Allowed";
            this.dgvcTds_Amt_Allwd_Cr.MaxInputLength = 12;
            this.dgvcTds_Amt_Allwd_Cr.Name = "dgvcTds_Amt_Allwd_Cr";
            this.dgvcTds_Amt_Allwd_Cr.Width = 75;
            // 
            // lblTds
            // 
            this.lblTds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTds.BackColor = System.Drawing.Color.Tan;
            this.lblTds.Location = new System.Drawing.Point(10, 17);
            this.lblTds.Name = "lblTds";
            this.lblTds.Size = new System.Drawing.Size(744, 15);
            this.lblTds.TabIndex = 3;
            this.lblTds.Text = "Tax  Deducted  at  Source";
            this.lblTds.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnReloadTds
            // 
            this.btnReloadTds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReloadTds.BackColor = System.Drawing.Color.Tan;
            this.btnReloadTds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReloadTds.Location = new System.Drawing.Point(578, 333);
            this.btnReloadTds.Name = "btnReloadTds";
            this.btnReloadTds.Size = new System.Drawing.Size(179, 26);
            this.btnReloadTds.TabIndex = 1;
            this.btnReloadTds.Text = "      Reload  TDS    Values";
            this.btnReloadTds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReloadTds.UseVisualStyleBackColor = false;
            this.btnReloadTds.Click += new System.EventHandler(this.ClickBtnReloadTds);
            // 
            // tpSa
            // 
            this.tpSa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpSa.Controls.Add(this.cmbCombo1);
            this.tpSa.Controls.Add(this.lblCombo1);
            this.tpSa.Controls.Add(this.cmbCopy_Rcvd_YN);
            this.tpSa.Controls.Add(this.lblCopy_Rcvd_YN);
            this.tpSa.Controls.Add(this.gbxInt234C);
            this.tpSa.Controls.Add(this.tbPreprdBy);
            this.tpSa.Controls.Add(this.lblPreprdBy);
            this.tpSa.Controls.Add(this.btnPrint);
            this.tpSa.Controls.Add(this.lblSaTax);
            this.tpSa.Controls.Add(this.dgvSaTax);
            this.tpSa.Controls.Add(this.tbChln_Dt_Str);
            this.tpSa.Controls.Add(this.lbl234BDt);
            this.tpSa.Controls.Add(this.tbChq_Dt_Str);
            this.tpSa.Controls.Add(this.lbl234ADt);
            this.tpSa.Location = new System.Drawing.Point(4, 25);
            this.tpSa.Name = "tpSa";
            this.tpSa.Size = new System.Drawing.Size(765, 366);
            this.tpSa.TabIndex = 2;
            this.tpSa.Text = "Self Assessment";
            this.tpSa.ToolTipText = "Entries for Self-Assessment Tax paid";
            this.tpSa.UseVisualStyleBackColor = true;
            // 
            // cmbCombo1
            // 
            this.cmbCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCombo1.FormattingEnabled = true;
            this.cmbCombo1.Location = new System.Drawing.Point(698, 302);
            this.cmbCombo1.Name = "cmbCombo1";
            this.cmbCombo1.Size = new System.Drawing.Size(62, 21);
            this.cmbCombo1.TabIndex = 29;
            // 
            // lblCombo1
            // 
            this.lblCombo1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCombo1.Location = new System.Drawing.Point(506, 302);
            this.lblCombo1.Name = "lblCombo1";
            this.lblCombo1.Size = new System.Drawing.Size(168, 28);
            this.lblCombo1.TabIndex = 28;
            this.lblCombo1.Text = "If MAT, C/fd Credit with Surcharge+Ed.Cess  ?";
            this.lblCombo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbCopy_Rcvd_YN
            // 
            this.cmbCopy_Rcvd_YN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopy_Rcvd_YN.FormattingEnabled = true;
            this.cmbCopy_Rcvd_YN.Location = new System.Drawing.Point(698, 331);
            this.cmbCopy_Rcvd_YN.Name = "cmbCopy_Rcvd_YN";
            this.cmbCopy_Rcvd_YN.Size = new System.Drawing.Size(62, 21);
            this.cmbCopy_Rcvd_YN.TabIndex = 27;
            // 
            // lblCopy_Rcvd_YN
            // 
            this.lblCopy_Rcvd_YN.AutoSize = true;
            this.lblCopy_Rcvd_YN.Location = new System.Drawing.Point(508, 336);
            this.lblCopy_Rcvd_YN.Name = "lblCopy_Rcvd_YN";
            this.lblCopy_Rcvd_YN.Size = new System.Drawing.Size(189, 13);
            this.lblCopy_Rcvd_YN.TabIndex = 26;
            this.lblCopy_Rcvd_YN.Text = "If MAT, calculate 234B && C ?";
            // 
            // gbxInt234C
            // 
            this.gbxInt234C.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbxInt234C.Controls.Add(this.tbRs_Int);
            this.gbxInt234C.Controls.Add(this.tbRs_SurC);
            this.gbxInt234C.Controls.Add(this.tbRs_EduCss);
            this.gbxInt234C.Controls.Add(this.tbRs_Tax);
            this.gbxInt234C.Controls.Add(this.lbl234C_Mar);
            this.gbxInt234C.Controls.Add(this.lbl234C_Dec);
            this.gbxInt234C.Controls.Add(this.lbl234C_Sep);
            this.gbxInt234C.Controls.Add(this.lbl234C_Jun);
            this.gbxInt234C.Location = new System.Drawing.Point(327, 230);
            this.gbxInt234C.Name = "gbxInt234C";
            this.gbxInt234C.Size = new System.Drawing.Size(175, 129);
            this.gbxInt234C.TabIndex = 16;
            this.gbxInt234C.TabStop = false;
            this.gbxInt234C.Text = "Interest  u/s  234C";
            // 
            // tbRs_Int
            // 
            this.tbRs_Int.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.tbRs_Int.Location = new System.Drawing.Point(70, 102);
            this.tbRs_Int.Name = "tbRs_Int";
            this.tbRs_Int.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbRs_Int.Size = new System.Drawing.Size(100, 21);
            this.tbRs_Int.TabIndex = 24;
            this.tbRs_Int.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRs_Int.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgAmt);
            // 
            // tbRs_SurC
            // 
            this.tbRs_SurC.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.tbRs_SurC.Location = new System.Drawing.Point(70, 74);
            this.tbRs_SurC.Name = "tbRs_SurC";
            this.tbRs_SurC.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbRs_SurC.Size = new System.Drawing.Size(100, 21);
            this.tbRs_SurC.TabIndex = 22;
            this.tbRs_SurC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRs_SurC.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgAmt);
            // 
            // tbRs_EduCss
            // 
            this.tbRs_EduCss.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.tbRs_EduCss.Location = new System.Drawing.Point(70, 46);
            this.tbRs_EduCss.Name = "tbRs_EduCss";
            this.tbRs_EduCss.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbRs_EduCss.Size = new System.Drawing.Size(100, 21);
            this.tbRs_EduCss.TabIndex = 20;
            this.tbRs_EduCss.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRs_EduCss.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgAmt);
            // 
            // tbRs_Tax
            // 
            this.tbRs_Tax.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.tbRs_Tax.Location = new System.Drawing.Point(70, 18);
            this.tbRs_Tax.Name = "tbRs_Tax";
            this.tbRs_Tax.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbRs_Tax.Size = new System.Drawing.Size(100, 21);
            this.tbRs_Tax.TabIndex = 18;
            this.tbRs_Tax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRs_Tax.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgAmt);
            // 
            // lbl234C_Mar
            // 
            this.lbl234C_Mar.AutoSize = true;
            this.lbl234C_Mar.Location = new System.Drawing.Point(5, 106);
            this.lbl234C_Mar.Name = "lbl234C_Mar";
            this.lbl234C_Mar.Size = new System.Drawing.Size(64, 13);
            this.lbl234C_Mar.TabIndex = 23;
            this.lbl234C_Mar.Text = "15th Mar";
            // 
            // lbl234C_Dec
            // 
            this.lbl234C_Dec.AutoSize = true;
            this.lbl234C_Dec.Location = new System.Drawing.Point(4, 77);
            this.lbl234C_Dec.Name = "lbl234C_Dec";
            this.lbl234C_Dec.Size = new System.Drawing.Size(64, 13);
            this.lbl234C_Dec.TabIndex = 21;
            this.lbl234C_Dec.Text = "15th Dec";
            // 
            // lbl234C_Sep
            // 
            this.lbl234C_Sep.AutoSize = true;
            this.lbl234C_Sep.Location = new System.Drawing.Point(4, 50);
            this.lbl234C_Sep.Name = "lbl234C_Sep";
            this.lbl234C_Sep.Size = new System.Drawing.Size(64, 13);
            this.lbl234C_Sep.TabIndex = 19;
            this.lbl234C_Sep.Text = "15th Sep";
            // 
            // lbl234C_Jun
            // 
            this.lbl234C_Jun.AutoSize = true;
            this.lbl234C_Jun.Location = new System.Drawing.Point(3, 23);
            this.lbl234C_Jun.Name = "lbl234C_Jun";
            this.lbl234C_Jun.Size = new System.Drawing.Size(62, 13);
            this.lbl234C_Jun.TabIndex = 17;
            this.lbl234C_Jun.Text = "15th Jun";
            // 
            // tbPreprdBy
            // 
            this.tbPreprdBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbPreprdBy.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.tbPreprdBy.Location = new System.Drawing.Point(118, 333);
            this.tbPreprdBy.MaxLength = 25;
            this.tbPreprdBy.Name = "tbPreprdBy";
            this.tbPreprdBy.Size = new System.Drawing.Size(193, 21);
            this.tbPreprdBy.TabIndex = 15;
            // 
            // lblPreprdBy
            // 
            this.lblPreprdBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPreprdBy.AutoSize = true;
            this.lblPreprdBy.Location = new System.Drawing.Point(17, 336);
            this.lblPreprdBy.Name = "lblPreprdBy";
            this.lblPreprdBy.Size = new System.Drawing.Size(91, 13);
            this.lblPreprdBy.TabIndex = 14;
            this.lblPreprdBy.Text = "Prepared  By";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(668, 230);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(89, 37);
            this.btnPrint.TabIndex = 25;
            this.btnPrint.Text = "Print  SA Challan";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.ClickBtnPrint);
            // 
            // lblSaTax
            // 
            this.lblSaTax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaTax.BackColor = System.Drawing.Color.Tan;
            this.lblSaTax.Location = new System.Drawing.Point(6, 16);
            this.lblSaTax.Name = "lblSaTax";
            this.lblSaTax.Size = new System.Drawing.Size(751, 16);
            this.lblSaTax.TabIndex = 10;
            this.lblSaTax.Text = "Self-Assessment  Tax  Paid";
            this.lblSaTax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvSaTax
            // 
            this.dgvSaTax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSaTax.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSaTax.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcSaChln_Dt,
            this.dgvcSaRs_Tax,
            this.dgvcSaDrawn_On,
            this.dgvcSaBnk_BSR_Cd,
            this.dgvcSaChln_SrlNo,
            this.dgvcSaPymnt_Rcvd_Bnk,
            this.dgvcSaPymnt_Rcvd_BnkBr,
            this.dgvcSaRs_EduCss,
            this.dgvcSaRs_SurC,
            this.dgvcSaRs_Int,
            this.dgvcSaRs_Pnlty,
            this.dgvcSaRs_Othrs,
            this.dgvcSaChq_No,
            this.dgvcSaChq_Dt});
            this.dgvSaTax.Location = new System.Drawing.Point(6, 33);
            this.dgvSaTax.Name = "dgvSaTax";
            this.dgvSaTax.RowHeadersWidth = 30;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            this.dgvSaTax.RowsDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvSaTax.RowTemplate.Height = 18;
            this.dgvSaTax.Size = new System.Drawing.Size(751, 186);
            this.dgvSaTax.TabIndex = 9;
            this.dgvSaTax.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CvcDgv);
            this.dgvSaTax.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvSaTax.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVlgDgvSa);
            this.dgvSaTax.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.EcsDgvSaTx);
            this.dgvSaTax.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcSaChln_Dt
            // 
            this.dgvcSaChln_Dt.DataPropertyName = "Chln_Dt_Str";
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle18.Format = "d";
            dataGridViewCellStyle18.NullValue = "dd/mm/yyyy";
            this.dgvcSaChln_Dt.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgvcSaChln_Dt.Frozen = true;
            this.dgvcSaChln_Dt.HeaderText = "Date";
            this.dgvcSaChln_Dt.MaxInputLength = 11;
            this.dgvcSaChln_Dt.Name = "dgvcSaChln_Dt";
            this.dgvcSaChln_Dt.Width = 80;
            // 
            // dgvcSaRs_Tax
            // 
            this.dgvcSaRs_Tax.DataPropertyName = "Rs_Tax";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle19.Format = "N0";
            dataGridViewCellStyle19.NullValue = null;
            this.dgvcSaRs_Tax.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgvcSaRs_Tax.Frozen = true;
            this.dgvcSaRs_Tax.HeaderText = "T a x";
            this.dgvcSaRs_Tax.MaxInputLength = 12;
            this.dgvcSaRs_Tax.Name = "dgvcSaRs_Tax";
            this.dgvcSaRs_Tax.Width = 80;
            // 
            // dgvcSaDrawn_On
            // 
            this.dgvcSaDrawn_On.DataPropertyName = "Drawn_On";
            this.dgvcSaDrawn_On.Frozen = true;
            this.dgvcSaDrawn_On.HeaderText = "Name of Bank & Branch";
            this.dgvcSaDrawn_On.MaxInputLength = 50;
            this.dgvcSaDrawn_On.Name = "dgvcSaDrawn_On";
            this.dgvcSaDrawn_On.Width = 200;
            // 
            // dgvcSaBnk_BSR_Cd
            // 
            this.dgvcSaBnk_BSR_Cd.DataPropertyName = "Bnk_BSR_Cd";
            this.dgvcSaBnk_BSR_Cd.HeaderText = "BSR-Code";
            this.dgvcSaBnk_BSR_Cd.MaxInputLength = 7;
            this.dgvcSaBnk_BSR_Cd.Name = "dgvcSaBnk_BSR_Cd";
            this.dgvcSaBnk_BSR_Cd.Width = 80;
            // 
            // dgvcSaChln_SrlNo
            // 
            this.dgvcSaChln_SrlNo.DataPropertyName = "Chln_SrlNo";
            this.dgvcSaChln_SrlNo.HeaderText = "Chln.Srl.#";
            this.dgvcSaChln_SrlNo.MaxInputLength = 12;
            this.dgvcSaChln_SrlNo.Name = "dgvcSaChln_SrlNo";
            this.dgvcSaChln_SrlNo.Width = 80;
            // 
            // dgvcSaPymnt_Rcvd_Bnk
            // 
            this.dgvcSaPymnt_Rcvd_Bnk.DataPropertyName = "Pymnt_Rcvd_Bnk";
            this.dgvcSaPymnt_Rcvd_Bnk.HeaderText = "Payment Receiving Bank";
            this.dgvcSaPymnt_Rcvd_Bnk.MaxInputLength = 25;
            this.dgvcSaPymnt_Rcvd_Bnk.Name = "dgvcSaPymnt_Rcvd_Bnk";
            this.dgvcSaPymnt_Rcvd_Bnk.ToolTipText = "Bank Name where Challan Payment is paid . . .";
            this.dgvcSaPymnt_Rcvd_Bnk.Width = 150;
            // 
            // dgvcSaPymnt_Rcvd_BnkBr
            // 
            this.dgvcSaPymnt_Rcvd_BnkBr.DataPropertyName = "Pymnt_Rcvd_BnkBr";
            this.dgvcSaPymnt_Rcvd_BnkBr.HeaderText = "Payment Receiving Branch";
            this.dgvcSaPymnt_Rcvd_BnkBr.MaxInputLength = 25;
            this.dgvcSaPymnt_Rcvd_BnkBr.Name = "dgvcSaPymnt_Rcvd_BnkBr";
            this.dgvcSaPymnt_Rcvd_BnkBr.ToolTipText = "Bank Branch where Challan Payment is paid . . .";
            this.dgvcSaPymnt_Rcvd_BnkBr.Width = 150;
            // 
            // dgvcSaRs_EduCss
            // 
            this.dgvcSaRs_EduCss.DataPropertyName = "Rs_EduCss";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle20.Format = "N0";
            dataGridViewCellStyle20.NullValue = null;
            this.dgvcSaRs_EduCss.DefaultCellStyle = dataGridViewCellStyle20;
            this.dgvcSaRs_EduCss.HeaderText = "Educ.Cess";
            this.dgvcSaRs_EduCss.MaxInputLength = 9;
            this.dgvcSaRs_EduCss.Name = "dgvcSaRs_EduCss";
            this.dgvcSaRs_EduCss.Width = 80;
            // 
            // dgvcSaRs_SurC
            // 
            this.dgvcSaRs_SurC.DataPropertyName = "Rs_SurC";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle21.Format = "N0";
            dataGridViewCellStyle21.NullValue = null;
            this.dgvcSaRs_SurC.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgvcSaRs_SurC.HeaderText = "Surcharge";
            this.dgvcSaRs_SurC.MaxInputLength = 9;
            this.dgvcSaRs_SurC.Name = "dgvcSaRs_SurC";
            this.dgvcSaRs_SurC.Width = 80;
            // 
            // dgvcSaRs_Int
            // 
            this.dgvcSaRs_Int.DataPropertyName = "Rs_Int";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle22.Format = "N0";
            dataGridViewCellStyle22.NullValue = null;
            this.dgvcSaRs_Int.DefaultCellStyle = dataGridViewCellStyle22;
            this.dgvcSaRs_Int.HeaderText = "Interest";
            this.dgvcSaRs_Int.MaxInputLength = 9;
            this.dgvcSaRs_Int.Name = "dgvcSaRs_Int";
            this.dgvcSaRs_Int.Width = 70;
            // 
            // dgvcSaRs_Pnlty
            // 
            this.dgvcSaRs_Pnlty.DataPropertyName = "Rs_Pnlty";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle23.Format = "N0";
            dataGridViewCellStyle23.NullValue = null;
            this.dgvcSaRs_Pnlty.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgvcSaRs_Pnlty.HeaderText = "Penalty";
            this.dgvcSaRs_Pnlty.MaxInputLength = 9;
            this.dgvcSaRs_Pnlty.Name = "dgvcSaRs_Pnlty";
            this.dgvcSaRs_Pnlty.Width = 70;
            // 
            // dgvcSaRs_Othrs
            // 
            this.dgvcSaRs_Othrs.DataPropertyName = "Rs_Othrs";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle24.Format = "N0";
            dataGridViewCellStyle24.NullValue = null;
            this.dgvcSaRs_Othrs.DefaultCellStyle = dataGridViewCellStyle24;
            this.dgvcSaRs_Othrs.HeaderText = "Others";
            this.dgvcSaRs_Othrs.MaxInputLength = 9;
            this.dgvcSaRs_Othrs.Name = "dgvcSaRs_Othrs";
            this.dgvcSaRs_Othrs.Width = 70;
            // 
            // dgvcSaChq_No
            // 
            this.dgvcSaChq_No.DataPropertyName = "Chq_No";
            this.dgvcSaChq_No.HeaderText = "Cheque.#";
            this.dgvcSaChq_No.MaxInputLength = 7;
            this.dgvcSaChq_No.Name = "dgvcSaChq_No";
            this.dgvcSaChq_No.Width = 80;
            // 
            // dgvcSaChq_Dt
            // 
            this.dgvcSaChq_Dt.DataPropertyName = "Chq_Dt_Str";
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle25.Format = "d";
            dataGridViewCellStyle25.NullValue = "dd/mm/yyyy";
            this.dgvcSaChq_Dt.DefaultCellStyle = dataGridViewCellStyle25;
            this.dgvcSaChq_Dt.HeaderText = "Chq.Date";
            this.dgvcSaChq_Dt.MaxInputLength = 11;
            this.dgvcSaChq_Dt.Name = "dgvcSaChq_Dt";
            this.dgvcSaChq_Dt.Width = 80;
            // 
            // tbChln_Dt_Str
            // 
            this.tbChln_Dt_Str.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbChln_Dt_Str.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.tbChln_Dt_Str.Location = new System.Drawing.Point(218, 277);
            this.tbChln_Dt_Str.Name = "tbChln_Dt_Str";
            this.tbChln_Dt_Str.Size = new System.Drawing.Size(94, 21);
            this.tbChln_Dt_Str.TabIndex = 13;
            this.tbChln_Dt_Str.Text = "dd/mm/yyyy";
            this.tbChln_Dt_Str.Leave += new System.EventHandler(this.LeaveDate234);
            this.tbChln_Dt_Str.Enter += new System.EventHandler(this.EnterDate234);
            this.tbChln_Dt_Str.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingDate234);
            // 
            // lbl234BDt
            // 
            this.lbl234BDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl234BDt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl234BDt.Location = new System.Drawing.Point(17, 279);
            this.lbl234BDt.Name = "lbl234BDt";
            this.lbl234BDt.Size = new System.Drawing.Size(199, 16);
            this.lbl234BDt.TabIndex = 12;
            this.lbl234BDt.Text = "Return Filed Date For 234 (B)";
            this.lbl234BDt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbChq_Dt_Str
            // 
            this.tbChq_Dt_Str.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbChq_Dt_Str.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.tbChq_Dt_Str.Location = new System.Drawing.Point(217, 240);
            this.tbChq_Dt_Str.Name = "tbChq_Dt_Str";
            this.tbChq_Dt_Str.Size = new System.Drawing.Size(94, 21);
            this.tbChq_Dt_Str.TabIndex = 11;
            this.tbChq_Dt_Str.Text = "dd/mm/yyyy";
            this.tbChq_Dt_Str.Leave += new System.EventHandler(this.LeaveDate234);
            this.tbChq_Dt_Str.Enter += new System.EventHandler(this.EnterDate234);
            this.tbChq_Dt_Str.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingDate234);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            // Sized before its pages are added: under Mono, sizing it shrinks the pages it holds
            // to its old display area, and their anchored controls lie outside them once they grow.
            this.tabControl.Size = new System.Drawing.Size(773, 395);
            this.tabControl.Controls.Add(this.tpTds);
            this.tabControl.Controls.Add(this.tpAdvTax);
            this.tabControl.Controls.Add(this.tpSa);
            this.tabControl.Controls.Add(this.tpTcs);
            this.tabControl.Controls.Add(this.tpSal);
            this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.TabIndex = 0;
            this.tabControl.TabStop = false;
            // 
            // tpTcs
            // 
            this.tpTcs.Controls.Add(this.btnImportCsvTcs);
            this.tpTcs.Controls.Add(this.dgvTcs);
            this.tpTcs.Controls.Add(this.lblTcs);
            this.tpTcs.Location = new System.Drawing.Point(4, 25);
            this.tpTcs.Name = "tpTcs";
            this.tpTcs.Size = new System.Drawing.Size(765, 366);
            this.tpTcs.TabIndex = 3;
            this.tpTcs.Text = "TCS";
            this.tpTcs.UseVisualStyleBackColor = true;
            // 
            // btnImportCsvTcs
            // 
            this.btnImportCsvTcs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportCsvTcs.Location = new System.Drawing.Point(11, 333);
            this.btnImportCsvTcs.Name = "btnImportCsvTcs";
            this.btnImportCsvTcs.Size = new System.Drawing.Size(120, 26);
            this.btnImportCsvTcs.TabIndex = 17;
            this.btnImportCsvTcs.Text = "Import  \'*.csv\'";
            this.btnImportCsvTcs.Click += new System.EventHandler(this.ClickBtnImportTcs);
            // 
            // dgvTcs
            // 
            this.dgvTcs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTcs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTcs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcCtr,
            this.dgvcDedctr_Name,
            this.dgvcDedctr_Addrs,
            this.dgvcDedctr_City,
            this.dgvcDedctr_State,
            this.dgvcDedctr_Pin,
            this.dgvcTds_Acc_No,
            this.dgvcUTN,
            this.dgvcPymnt_Date_Str,
            this.dgvcAmt_Pd_Rcvd,
            this.dgvcRs_Tax,
            this.dgvcSurc_Amt,
            this.dgvcECss_Amt,
            this.dgvcAmt_Allwd_Cr});
            this.dgvTcs.Location = new System.Drawing.Point(7, 32);
            this.dgvTcs.Name = "dgvTcs";
            this.dgvTcs.RowHeadersWidth = 30;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            this.dgvTcs.RowsDefaultCellStyle = dataGridViewCellStyle26;
            this.dgvTcs.RowTemplate.Height = 18;
            this.dgvTcs.Size = new System.Drawing.Size(751, 280);
            this.dgvTcs.TabIndex = 13;
            this.dgvTcs.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvTcs.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVlgDgvTcs);
            this.dgvTcs.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvTcs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvcCtr
            // 
            this.dgvcCtr.HeaderText = "Srl";
            this.dgvcCtr.Name = "dgvcCtr";
            this.dgvcCtr.ReadOnly = true;
            this.dgvcCtr.Width = 35;
            // 
            // dgvcDedctr_Name
            // 
            this.dgvcDedctr_Name.DataPropertyName = "Dedctr_Name";
            this.dgvcDedctr_Name.HeaderText = "Name of Person who Collected Tax";
            this.dgvcDedctr_Name.MaxInputLength = 50;
            this.dgvcDedctr_Name.Name = "dgvcDedctr_Name";
            this.dgvcDedctr_Name.Width = 150;
            // 
            // dgvcDedctr_Addrs
            // 
            this.dgvcDedctr_Addrs.DataPropertyName = "Dedctr_Addrs";
            this.dgvcDedctr_Addrs.HeaderText = "Address\u00A0of\u00A0Person who\u00A0Collected Tax";
            this.dgvcDedctr_Addrs.MaxInputLength = 100;
            this.dgvcDedctr_Addrs.Name = "dgvcDedctr_Addrs";
            this.dgvcDedctr_Addrs.Width = 150;
            // 
            // dgvcDedctr_City
            // 
            this.dgvcDedctr_City.DataPropertyName = "Dedctr_City";
            this.dgvcDedctr_City.HeaderText = "City";
            this.dgvcDedctr_City.MaxInputLength = 20;
            this.dgvcDedctr_City.Name = "dgvcDedctr_City";
            // 
            // dgvcDedctr_State
            // 
            this.dgvcDedctr_State.DataPropertyName = "Dedctr_State";
            this.dgvcDedctr_State.DisplayStyleForCurrentCellOnly = true;
            this.dgvcDedctr_State.HeaderText = "State";
            this.dgvcDedctr_State.Name = "dgvcDedctr_State";
            // 
            // dgvcDedctr_Pin
            // 
            this.dgvcDedctr_Pin.DataPropertyName = "Dedctr_Pin";
            this.dgvcDedctr_Pin.HeaderText = "Pincode";
            this.dgvcDedctr_Pin.MaxInputLength = 6;
            this.dgvcDedctr_Pin.Name = "dgvcDedctr_Pin";
            this.dgvcDedctr_Pin.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcDedctr_Pin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvcTds_Acc_No
            // 
            this.dgvcTds_Acc_No.DataPropertyName = "Tds_Acc_No";
            this.dgvcTds_Acc_No.HeaderText = "Tax Deduction A/c No.";
            this.dgvcTds_Acc_No.MaxInputLength = 10;
            this.dgvcTds_Acc_No.Name = "dgvcTds_Acc_No";
            this.dgvcTds_Acc_No.ToolTipText = "Bank Name where Challan Payment is paid . . .";
            this.dgvcTds_Acc_No.Width = 150;
            // 
            // dgvcUTN
            // 
            this.dgvcUTN.DataPropertyName = "UTN";
            this.dgvcUTN.HeaderText = "U T N";
            this.dgvcUTN.MaxInputLength = 10;
            this.dgvcUTN.Name = "dgvcUTN";
            // 
            // dgvcPymnt_Date_Str
            // 
            this.dgvcPymnt_Date_Str.DataPropertyName = "Pymnt_Date_Str";
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle27.Format = "d";
            dataGridViewCellStyle27.NullValue = "dd/mm/yyyy";
            this.dgvcPymnt_Date_Str.DefaultCellStyle = dataGridViewCellStyle27;
            this.dgvcPymnt_Date_Str.HeaderText = "Date-Rcpt. /Debit";
            this.dgvcPymnt_Date_Str.MaxInputLength = 10;
            this.dgvcPymnt_Date_Str.Name = "dgvcPymnt_Date_Str";
            this.dgvcPymnt_Date_Str.Width = 80;
            // 
            // dgvcAmt_Pd_Rcvd
            // 
            this.dgvcAmt_Pd_Rcvd.DataPropertyName = "Amt_Pd_Rcvd";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle28.Format = "N0";
            dataGridViewCellStyle28.NullValue = null;
            this.dgvcAmt_Pd_Rcvd.DefaultCellStyle = dataGridViewCellStyle28;
            this.dgvcAmt_Pd_Rcvd.HeaderText = "Amount Received";
            this.dgvcAmt_Pd_Rcvd.MaxInputLength = 12;
            this.dgvcAmt_Pd_Rcvd.Name = "dgvcAmt_Pd_Rcvd";
            this.dgvcAmt_Pd_Rcvd.Width = 80;
            // 
            // dgvcRs_Tax
            // 
            this.dgvcRs_Tax.DataPropertyName = "Rs_Tax";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle29.Format = "N0";
            dataGridViewCellStyle29.NullValue = null;
            this.dgvcRs_Tax.DefaultCellStyle = dataGridViewCellStyle29;
            this.dgvcRs_Tax.HeaderText = "Tax Collected";
            this.dgvcRs_Tax.MaxInputLength = 12;
            this.dgvcRs_Tax.Name = "dgvcRs_Tax";
            this.dgvcRs_Tax.Width = 70;
            // 
            // dgvcSurc_Amt
            // 
            this.dgvcSurc_Amt.DataPropertyName = "Surc_Amt";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle30.Format = "N0";
            dataGridViewCellStyle30.NullValue = null;
            this.dgvcSurc_Amt.DefaultCellStyle = dataGridViewCellStyle30;
            this.dgvcSurc_Amt.HeaderText = "Surcharge";
            this.dgvcSurc_Amt.MaxInputLength = 10;
            this.dgvcSurc_Amt.Name = "dgvcSurc_Amt";
            this.dgvcSurc_Amt.Width = 80;
            // 
            // dgvcECss_Amt
            // 
            this.dgvcECss_Amt.DataPropertyName = "ECss_Amt";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle31.Format = "N0";
            dataGridViewCellStyle31.NullValue = null;
            this.dgvcECss_Amt.DefaultCellStyle = dataGridViewCellStyle31;
            this.dgvcECss_Amt.HeaderText = "Edu.Cess";
            this.dgvcECss_Amt.MaxInputLength = 9;
            this.dgvcECss_Amt.Name = "dgvcECss_Amt";
            this.dgvcECss_Amt.Width = 70;
            // 
            // dgvcAmt_Allwd_Cr
            // 
            this.dgvcAmt_Allwd_Cr.DataPropertyName = "Amt_Allwd_Cr";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle32.Format = "N0";
            dataGridViewCellStyle32.NullValue = null;
            this.dgvcAmt_Allwd_Cr.DefaultCellStyle = dataGridViewCellStyle32;
            this.dgvcAmt_Allwd_Cr.HeaderText = "Cr.Amount Allowed";
            this.dgvcAmt_Allwd_Cr.MaxInputLength = 12;
            this.dgvcAmt_Allwd_Cr.Name = "dgvcAmt_Allwd_Cr";
            this.dgvcAmt_Allwd_Cr.Width = 75;
            // 
            // lblTcs
            // 
            this.lblTcs.AllowDrop = true;
            this.lblTcs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTcs.BackColor = System.Drawing.Color.Tan;
            this.lblTcs.Location = new System.Drawing.Point(7, 15);
            this.lblTcs.Name = "lblTcs";
            this.lblTcs.Size = new System.Drawing.Size(751, 15);
            this.lblTcs.TabIndex = 12;
            this.lblTcs.Text = "Tax  Collected  At  Source";
            this.lblTcs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpSal
            // 
            this.tpSal.Controls.Add(this.dgvTdsS);
            this.tpSal.Controls.Add(this.lblTdsSal);
            this.tpSal.Controls.Add(this.btnImportCsvTdsS);
            this.tpSal.Location = new System.Drawing.Point(4, 25);
            this.tpSal.Name = "tpSal";
            this.tpSal.Size = new System.Drawing.Size(765, 366);
            this.tpSal.TabIndex = 4;
            this.tpSal.Text = "Tds Salary";
            this.tpSal.UseVisualStyleBackColor = true;
            // 
            // dgvTdsS
            // 
            this.dgvTdsS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTdsS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTdsS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcTdsS_Ctr,
            this.dgvcTdsS_Dedctr_Name,
            this.dgvcTdsS_Dedctr_Addrs,
            this.dgvcTdsS_Dedctr_City,
            this.dgvcTdsS_Dedctr_State,
            this.dgvcTdsS_Dedctr_Pin,
            this.dgvcTdsS_Tds_Acc_No,
            this.dgvcTdsS_UTN,
            this.dgvcTdsS_Rs_Int,
            this.dgvcTdsS_Tax_Rate,
            this.dgvcTdsS_Rs_SurC,
            this.dgvcTdsS_Amt_Pd_Rcvd,
            this.dgvcTdsS_Amt_Allwd_Cr});
            this.dgvTdsS.Location = new System.Drawing.Point(7, 32);
            this.dgvTdsS.Name = "dgvTdsS";
            this.dgvTdsS.RowHeadersWidth = 30;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            this.dgvTdsS.RowsDefaultCellStyle = dataGridViewCellStyle33;
            this.dgvTdsS.RowTemplate.Height = 18;
            this.dgvTdsS.Size = new System.Drawing.Size(751, 280);
            this.dgvTdsS.TabIndex = 15;
            this.dgvTdsS.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvTdsS.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVldtgDgvSal);
            this.dgvTdsS.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvTdsS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvcTdsS_Ctr
            // 
            this.dgvcTdsS_Ctr.HeaderText = "Srl";
            this.dgvcTdsS_Ctr.Name = "dgvcTdsS_Ctr";
            this.dgvcTdsS_Ctr.ReadOnly = true;
            this.dgvcTdsS_Ctr.Width = 35;
            // 
            // dgvcTdsS_Dedctr_Name
            // 
            this.dgvcTdsS_Dedctr_Name.DataPropertyName = "Dedctr_Name";
            this.dgvcTdsS_Dedctr_Name.HeaderText = "Employer Name";
            this.dgvcTdsS_Dedctr_Name.MaxInputLength = 50;
            this.dgvcTdsS_Dedctr_Name.Name = "dgvcTdsS_Dedctr_Name";
            this.dgvcTdsS_Dedctr_Name.Width = 150;
            // 
            // dgvcTdsS_Dedctr_Addrs
            // 
            this.dgvcTdsS_Dedctr_Addrs.DataPropertyName = "Dedctr_Addrs";
            this.dgvcTdsS_Dedctr_Addrs.HeaderText = "Employer\'s\u00A0Address";
            this.dgvcTdsS_Dedctr_Addrs.MaxInputLength = 100;
            this.dgvcTdsS_Dedctr_Addrs.Name = "dgvcTdsS_Dedctr_Addrs";
            this.dgvcTdsS_Dedctr_Addrs.Width = 150;
            // 
            // dgvcTdsS_Dedctr_City
            // 
            this.dgvcTdsS_Dedctr_City.DataPropertyName = "Dedctr_City";
            this.dgvcTdsS_Dedctr_City.HeaderText = "City";
            this.dgvcTdsS_Dedctr_City.MaxInputLength = 25;
            this.dgvcTdsS_Dedctr_City.Name = "dgvcTdsS_Dedctr_City";
            // 
            // dgvcTdsS_Dedctr_State
            // 
            this.dgvcTdsS_Dedctr_State.DataPropertyName = "Dedctr_State";
            this.dgvcTdsS_Dedctr_State.DisplayStyleForCurrentCellOnly = true;
            this.dgvcTdsS_Dedctr_State.HeaderText = "State";
            this.dgvcTdsS_Dedctr_State.Name = "dgvcTdsS_Dedctr_State";
            // 
            // dgvcTdsS_Dedctr_Pin
            // 
            this.dgvcTdsS_Dedctr_Pin.DataPropertyName = "Dedctr_Pin";
            this.dgvcTdsS_Dedctr_Pin.HeaderText = "Pin";
            this.dgvcTdsS_Dedctr_Pin.MaxInputLength = 6;
            this.dgvcTdsS_Dedctr_Pin.Name = "dgvcTdsS_Dedctr_Pin";
            this.dgvcTdsS_Dedctr_Pin.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcTdsS_Dedctr_Pin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvcTdsS_Tds_Acc_No
            // 
            this.dgvcTdsS_Tds_Acc_No.DataPropertyName = "Tds_Acc_No";
            this.dgvcTdsS_Tds_Acc_No.HeaderText = "TDS\u00A0A/c\u00A0No.";
            this.dgvcTdsS_Tds_Acc_No.MaxInputLength = 10;
            this.dgvcTdsS_Tds_Acc_No.Name = "dgvcTdsS_Tds_Acc_No";
            // 
            // dgvcTdsS_UTN
            // 
            this.dgvcTdsS_UTN.DataPropertyName = "UTN";
            this.dgvcTdsS_UTN.HeaderText = "U T N";
            this.dgvcTdsS_UTN.MaxInputLength = 10;
            this.dgvcTdsS_UTN.Name = "dgvcTdsS_UTN";
            // 
            // dgvcTdsS_Rs_Int
            // 
            this.dgvcTdsS_Rs_Int.DataPropertyName = "Rs_Int";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle34.Format = "N0";
            dataGridViewCellStyle34.NullValue = null;
            this.dgvcTdsS_Rs_Int.DefaultCellStyle = dataGridViewCellStyle34;
            this.dgvcTdsS_Rs_Int.HeaderText = "Salary";
            this.dgvcTdsS_Rs_Int.MaxInputLength = 12;
            this.dgvcTdsS_Rs_Int.Name = "dgvcTdsS_Rs_Int";
            this.dgvcTdsS_Rs_Int.Width = 80;
            // 
            // dgvcTdsS_Tax_Rate
            // 
            this.dgvcTdsS_Tax_Rate.DataPropertyName = "Tax_Rate";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle35.Format = "N0";
            dataGridViewCellStyle35.NullValue = null;
            this.dgvcTdsS_Tax_Rate.DefaultCellStyle = dataGridViewCellStyle35;
            this.dgvcTdsS_Tax_Rate.HeaderText = "Dedn. u/VI-A";
            this.dgvcTdsS_Tax_Rate.MaxInputLength = 12;
            this.dgvcTdsS_Tax_Rate.Name = "dgvcTdsS_Tax_Rate";
            this.dgvcTdsS_Tax_Rate.Width = 70;
            // 
            // dgvcTdsS_Rs_SurC
            // 
            this.dgvcTdsS_Rs_SurC.DataPropertyName = "Rs_SurC";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle36.Format = "N0";
            dataGridViewCellStyle36.NullValue = null;
            this.dgvcTdsS_Rs_SurC.DefaultCellStyle = dataGridViewCellStyle36;
            this.dgvcTdsS_Rs_SurC.HeaderText = "Tax Payable";
            this.dgvcTdsS_Rs_SurC.MaxInputLength = 12;
            this.dgvcTdsS_Rs_SurC.Name = "dgvcTdsS_Rs_SurC";
            this.dgvcTdsS_Rs_SurC.Width = 70;
            // 
            // dgvcTdsS_Amt_Pd_Rcvd
            // 
            this.dgvcTdsS_Amt_Pd_Rcvd.DataPropertyName = "Amt_Pd_Rcvd";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle37.Format = "N0";
            dataGridViewCellStyle37.NullValue = null;
            this.dgvcTdsS_Amt_Pd_Rcvd.DefaultCellStyle = dataGridViewCellStyle37;
            this.dgvcTdsS_Amt_Pd_Rcvd.HeaderText = "Tax Deposited";
            this.dgvcTdsS_Amt_Pd_Rcvd.MaxInputLength = 12;
            this.dgvcTdsS_Amt_Pd_Rcvd.Name = "dgvcTdsS_Amt_Pd_Rcvd";
            this.dgvcTdsS_Amt_Pd_Rcvd.Width = 80;
            // 
            // dgvcTdsS_Amt_Allwd_Cr
            // 
            this.dgvcTdsS_Amt_Allwd_Cr.DataPropertyName = "Amt_Allwd_Cr";
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle38.Format = "N0";
            this.dgvcTdsS_Amt_Allwd_Cr.DefaultCellStyle = dataGridViewCellStyle38;
            this.dgvcTdsS_Amt_Allwd_Cr.HeaderText = "Tax Pybl/Rfndbl";
            this.dgvcTdsS_Amt_Allwd_Cr.MaxInputLength = 12;
            this.dgvcTdsS_Amt_Allwd_Cr.Name = "dgvcTdsS_Amt_Allwd_Cr";
            // 
            // lblTdsSal
            // 
            this.lblTdsSal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTdsSal.BackColor = System.Drawing.Color.Tan;
            this.lblTdsSal.Location = new System.Drawing.Point(6, 15);
            this.lblTdsSal.Name = "lblTdsSal";
            this.lblTdsSal.Size = new System.Drawing.Size(752, 15);
            this.lblTdsSal.TabIndex = 21;
            this.lblTdsSal.Text = "TDS  Salary Details   (Only for ITR purpose - Sch. TDS1)";
            this.lblTdsSal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnImportCsvTdsS
            // 
            this.btnImportCsvTdsS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportCsvTdsS.Location = new System.Drawing.Point(11, 333);
            this.btnImportCsvTdsS.Name = "btnImportCsvTdsS";
            this.btnImportCsvTdsS.Size = new System.Drawing.Size(120, 26);
            this.btnImportCsvTdsS.TabIndex = 19;
            this.btnImportCsvTdsS.Text = "Import  \'*.csv\'";
            this.btnImportCsvTdsS.Click += new System.EventHandler(this.ClickBtnImportTdsSal);
            // 
            // ofdCsvImport
            // 
            this.ofdCsvImport.Filter = "CSV Files|*.csv";
            this.ofdCsvImport.Title = "Import CSV File";
            // 
            // FrmAnxTaxPd_AST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.HelpButton = true;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmAnxTaxPd_AST";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data  Entry  For  Tds,  Advance Tax,  Self Assessment Tax, Tcs";
            this.Shown += new System.EventHandler(this.ShownFrmAnxTaxPdAst);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.tpAdvTax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdvTax)).EndInit();
            this.tpTds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTds)).EndInit();
            this.tpSa.ResumeLayout(false);
            this.tpSa.PerformLayout();
            this.gbxInt234C.ResumeLayout(false);
            this.gbxInt234C.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaTax)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tpTcs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTcs)).EndInit();
            this.tpSal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTdsS)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds the five pages; ClickBtnClear returns to index 0, and CvcDgv branches on the
        /// selected page.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Label lbl234BDt;
        /// <summary>
        /// Labelled for 234 (A) and carries that tooltip; DoSave tests its text with HasDate.
        /// </summary>
        private System.Windows.Forms.TextBox tbChq_Dt_Str;
        private System.Windows.Forms.Button btnReloadTds;
        /// <summary>
        /// Labelled for 234 (B); both date boxes start with "dd/mm/yyyy" and share the Enter, Leave
        /// and Validating handlers.
        /// </summary>
        private System.Windows.Forms.TextBox tbChln_Dt_Str;
        private System.Windows.Forms.TabPage tpSa;
        private System.Windows.Forms.TabPage tpTds;
        /// <summary>
        /// Enabled by ControlsChanged and disabled after loading in RetrieveData.
        /// </summary>
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TabPage tpAdvTax;
        private System.Windows.Forms.Label lbl234ADt;
        private System.Windows.Forms.Label lblTds;
        private System.Windows.Forms.Label lblAdvTax;
        private System.Windows.Forms.Label lblSaTax;
        private System.Windows.Forms.DataGridView dgvSaTax;
        private System.Windows.Forms.DataGridView dgvAdvTax;
        /// <summary>
        /// Prints only for the current self-assessment row.
        /// </summary>
        private System.Windows.Forms.Button btnPrint;
        /// <summary>
        /// Limited to 25 characters; its text reaches mPrepBy.Drawn_On only when DoSave writes the
        /// binding.
        /// </summary>
        private System.Windows.Forms.TextBox tbPreprdBy;
        private System.Windows.Forms.Label lblPreprdBy;
        /// <summary>
        /// Groups the four 234C quarter amounts and their labels.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxInt234C;
        private System.Windows.Forms.Label lbl234C_Mar;
        private System.Windows.Forms.Label lbl234C_Dec;
        private System.Windows.Forms.Label lbl234C_Sep;
        private System.Windows.Forms.Label lbl234C_Jun;
        /// <summary>
        /// Sits beside the 15th Mar label; all four amount boxes share VldtgAmt.
        /// </summary>
        private System.Windows.Forms.TextBox tbRs_Int;
        /// <summary>
        /// Sits beside the 15th Dec label.
        /// </summary>
        private System.Windows.Forms.TextBox tbRs_SurC;
        /// <summary>
        /// Sits beside the 15th Sep label.
        /// </summary>
        private System.Windows.Forms.TextBox tbRs_EduCss;
        /// <summary>
        /// Sits beside the 15th Jun label; DoSave adds mSec234.Rs_Tax, Rs_EduCss, Rs_SurC and
        /// Rs_Int to decide whether to send the record.
        /// </summary>
        private System.Windows.Forms.TextBox tbRs_Tax;
        private System.Windows.Forms.TabPage tpTcs;
        private System.Windows.Forms.DataGridView dgvTcs;
        private System.Windows.Forms.Label lblTcs;
        private System.Windows.Forms.DataGridView dgvTds;
        private System.Windows.Forms.Button btnImportCsvTds;
        /// <summary>
        /// Shared by the three import handlers and filtered to *.csv files.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofdCsvImport;
        private System.Windows.Forms.Button btnImportCsvTcs;
        /// <summary>
        /// Frozen first column bound to Chln_Dt_Str; the only column CllVlgDgvAdv checks.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtChln_Dt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtRs_Tax;
        /// <summary>
        /// Bound to Drawn_On and given autocomplete from mParticList.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtDrawn_On;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtBnk_BSR_Cd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtChln_SrlNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtPymnt_Rcvd_Bnk;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtPymnt_Rcvd_BnkBr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtRs_EduCss;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtRs_SurC;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtRs_Int;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtRs_Pnlty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtRs_Othrs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtChq_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAtChq_Dt;
        /// <summary>
        /// Self-assessment challan date, checked by CheckDate_Sa.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaChln_Dt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaRs_Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaDrawn_On;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaBnk_BSR_Cd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaChln_SrlNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaPymnt_Rcvd_Bnk;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaPymnt_Rcvd_BnkBr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaRs_EduCss;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaRs_SurC;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaRs_Int;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaRs_Pnlty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaRs_Othrs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaChq_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSaChq_Dt;
        private System.Windows.Forms.TabPage tpSal;
        private System.Windows.Forms.DataGridView dgvTdsS;
        private System.Windows.Forms.Button btnImportCsvTdsS;
        private System.Windows.Forms.Label lblTdsSal;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Ctr;
        /// <summary>
        /// Bound to Drawn_On; AddTdsRow puts the parameter's P_Items here.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Desc;
        /// <summary>
        /// Bound to Rs_Tax; FetchTds fills it only while it is 0.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Dedctr_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Dedctr_Addrs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Dedctr_City;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcTds_Dedctr_State;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Dedctr_Pin;
        /// <summary>
        /// TAN column, limited to 10 characters and checked by IsTanNoValid when filled.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Tds_Acc_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_UTN;
        /// <summary>
        /// TDS payment date, which must not be after CurrFinEnd.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Pymnt_Date_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Amt_Pd_Rcvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Surc_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_ECss_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Amt_Allwd_Cr;
        /// <summary>
        /// This Srl column has no DataPropertyName, unlike dgvcTds_Ctr in the TDS grid.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCtr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDedctr_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDedctr_Addrs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDedctr_City;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcDedctr_State;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDedctr_Pin;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTds_Acc_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcUTN;
        /// <summary>
        /// TCS receipt date, checked with DateInFinYearRange.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPymnt_Date_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_Pd_Rcvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcRs_Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSurc_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcECss_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_Allwd_Cr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_Ctr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_Dedctr_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_Dedctr_Addrs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_Dedctr_City;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcTdsS_Dedctr_State;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_Dedctr_Pin;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_Tds_Acc_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_UTN;
        /// <summary>
        /// Bound to Rs_Int but headed "Salary"; ValidateData quotes this value in its message.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_Rs_Int;
        /// <summary>
        /// Bound to Tax_Rate and headed "Dedn. u/VI-A".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_Tax_Rate;
        /// <summary>
        /// Bound to Rs_SurC and headed "Tax Payable".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_Rs_SurC;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_Amt_Pd_Rcvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTdsS_Amt_Allwd_Cr;
        /// <summary>
        /// Labelled "If MAT, calculate 234B &amp;&amp; C ?"; hidden unless the client status occurs
        /// in "LTO".
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCopy_Rcvd_YN;
        private System.Windows.Forms.Label lblCopy_Rcvd_YN;
        private System.Windows.Forms.Label lblCombo1;
        /// <summary>
        /// Labelled for MAT carry-forward credit; the value 2 is copied to mSec234.Combo1 on save.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCombo1;
        #endregion Windows Form Designer generated code
        #endregion
    }
}
