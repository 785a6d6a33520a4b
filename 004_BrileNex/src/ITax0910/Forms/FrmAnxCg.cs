/*
 * Lets the user enter one client's capital gain rows for one year in a grid, together with deemed
 * short and long term gains and annexure notes per module, and saves them as one CgInfo.
 * Construction only sets up the controls. The data loads when the form is first shown, and the
 * grid change handlers are attached after loading so the initial binding does not count as an
 * edit. Rows reach the main list by typing, CSV import, fixed-asset import or Ctrl+Alt+R, and each
 * added row takes the next serial counter. Saving first runs the same entry checks as the tracer
 * button, then filters, optionally sorts, numbers and stores the data.
 */
#region << Using >>
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

using log4net;

using tattva2.csv;
using tattva2.forms;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;

using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;
using BrileNex.Fa0910.Forms;

using BrileNex.ITax0910.Data;
#endregion

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// Capital gain entries: short term, long term and exempt income.
    /// </summary>
    internal partial class FrmAnxCg : Form
    {
        #region << Alias >>
        /// <summary>
        /// One logger shared by all instances. It records CSV records the serializer rejects.
        /// </summary>
        private static ILog sLogger = LogManager.GetLogger(typeof(FrmAnxCg).FullName);
        #endregion

        #region << Variables >>

        /// <summary>
        /// Set when loading fails in RetrieveData. The Shown handler then closes the form instead
        /// of leaving an empty, unbound screen.
        /// </summary>
        private bool mCloseThisForm = false;

        /// <summary>
        /// Backing field for ControlsChanged. The Shown handler writes it directly to clear the
        /// flag without touching the Save button.
        /// </summary>
        private bool mControlsChanged = false;
        /// <summary>
        /// Year selector passed to the data manager, date range checks and the report. In the code
        /// shown it is 1 or 2, and 2 changes the title, the sale date range, the cost date cutoff
        /// and removes the notes tab.
        /// </summary>
        private int mYear_CN = 1;
        /// <summary>
        /// Highest serial counter handed out so far. It starts at the number of loaded rows, and
        /// every added row takes ++ of it. For example, with 5 loaded rows the next typed or
        /// imported row gets 6.
        /// </summary>
        private int mDgvCgMainRowCount = 0;
        /// <summary>
        /// Carries the dividend-stripped decision from CllVldtgDgvCgMain to CllVldtdDgvCgMain. The
        /// validating event can only accept or cancel, so the change to the row is made once the
        /// value is committed.
        /// </summary>
        private bool mCellFlagDivStrpd = false;

        // - - -

        private iClientInterface mClientInterface = null;
        /// <summary>
        /// Income tax data manager taken from the client interface. It loads and saves CgInfo,
        /// checks finalisation and supplies the current client.
        /// </summary>
        private iGuiITax mDataMngr = null;

        /// <summary>
        /// Fixed-asset data manager. It is used only by the FA import to reach its service.
        /// </summary>
        private iGuiFa mFaDataMngr = null;

        // - - -

        private CgMainColl mCgMain = new CgMainColl();
        /// <summary>
        /// Binding wrapper around mCgMain that feeds dgvCgMain. Code that adds straight to mCgMain
        /// bypasses its ListChanged event, so it must number rows itself and reset bindings so the
        /// grid shows them.
        /// </summary>
        private BindingList<Anx_Cg_Mn> mblCgMain = null;

        /// <summary>
        /// Common expense rows bound to dgvComnExp. That grid's tab is removed from the tab control
        /// during initialisation.
        /// </summary>
        private List<Anx_Cg_Othr> mCgCmnExps = new List<Anx_Cg_Othr>();
        private BindingList<Anx_Cg_Othr> mblCgCmnExps = null;

        /// <summary>
        /// Short term deemed gain rows, built at load from the stored values and a fixed list of
        /// codes, so the grid shows one row per code.
        /// </summary>
        private List<Anx_Cg_Othr> mStDmdGn = new List<Anx_Cg_Othr>();
        private BindingList<Anx_Cg_Othr> mblStDmdGn = null;

        /// <summary>
        /// Long term counterpart of mStDmdGn, built the same way with its own codes.
        /// </summary>
        private List<Anx_Cg_Othr> mLtDmdGn = new List<Anx_Cg_Othr>();
        private BindingList<Anx_Cg_Othr> mblLtDmdGn = null;

        /// <summary>
        /// Created in CustomInitialize with its Changed event routed to ControlsChangedHandler.
        /// </summary>
        private FormBinding<Anx_Notes> mFormAnxNotes = null;
        /// <summary>
        /// Notes for the short term, long term and exempt modules. RetrieveData replaces any null
        /// one with an empty Anx_Notes so the combo box and note text box always have an object to
        /// bind to.
        /// </summary>
        private Anx_Notes mAnxNotesSt = null;
        private Anx_Notes mAnxNotesLt = null;
        private Anx_Notes mAnxNotesXi = null;

        /// <summary>
        /// Auto-complete entries for the asset name cell. Filled from the master list at load and
        /// extended as names are entered.
        /// </summary>
        private List<String> mParticList = new List<String>();

        /// <summary>
        /// Set by the serializer's bad-record handler during one import. It is reset before each
        /// import and only changes the summary message.
        /// </summary>
        private bool mCsvImportError = false;
        #endregion

        #region << CTOR >>
        /// <summary>
        /// 
        /// </summary>
        public FrmAnxCg(iClientInterface pClientInterface, int pYear_CN)
        {
            // Stored before InitializeComponent runs because CustomInitialize reads it to set the
            // title and drop the notes tab.
            mYear_CN = pYear_CN;

            mClientInterface = pClientInterface;
            // Both managers must be taken from the client interface before any handler runs. Every
            // load, save and import goes through them.
            mDataMngr = mClientInterface.ITax;
            mFaDataMngr = mClientInterface.Fa;

            InitializeComponent();
            // Must follow InitializeComponent, because it configures controls created there.
            CustomInitialize();
        }
        /// <summary>
        /// 
        /// </summary>
        private void CustomInitialize()
        {
            // Layout is suspended while tabs are removed and lists and colours are assigned. This
            // avoids repeated relayout, and it is resumed at the end.
            this.SuspendLayout();

            // Bound to this form and hooked to ControlsChangedHandler at the end of this method.
            mFormAnxNotes = new FormBinding<Anx_Notes>(this);

            // Columns come only from the designer with their DataPropertyName. Auto generation
            // would add a column for every public property of the bound item type.
            dgvCgMain.AutoGenerateColumns = false;
            dgvComnExp.AutoGenerateColumns = false;
            dgvDmdGainST.AutoGenerateColumns = false;
            dgvDmdGainLT.AutoGenerateColumns = false;
            // Attaches CllVldtdDgvCgMain through a helper for Mono so the rate and value
            // arithmetic also runs once the edit is committed there. The designer already wires
            // CellValidated.
            Utils_Gui.HandleAfterCommitOnMono(dgvCgMain, CllVldtdDgvCgMain);

            // - - -

            if (mYear_CN == 2)
            {
                // Year 2 shows the next assessment year in the title. It has no annexure notes
                // page, so DoSave and RetrieveData still use the combo box and text box even
                // though the user cannot see them.
                this.Text = "Capital  Gain  Entries    [ Short Term / Long Term / Exempt Income ]     Ass.Year  [" + ConstantsYears.YearAssNext + "]";

                // Removing the page keeps its controls alive, so bindings set later on tbAnx_Note
                // and cmbAnxNoteModule still work.
                tabControl.Controls.Remove(tpAnxNote);
            }

            // - - -

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);

            // Each button gets its tooltip, colour, image name and hand cursor through one helper.
            // The false argument is the same for all of them.
            Utils_Gui.SetButtonProperties(this.btnSave,
                Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnClear,
                Messages.Gui_ToolTip_BtnClear, false, ConstBttn.KlrClear, "btnClear", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnAnnexList,
                Messages.Gui_ToolTip_BtnPickAnxNotes, false, ConstBttn.KlrAnxNList, "btnAxNotes", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnReport,
                Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnFaImport,
                Messages.FrmAnxCg_TTipLoadFa, false, ConstBttn.KlrLoadFa, "btnLoad", Cursors.Hand);

            // Both buttons on the main tab reuse the same tooltip message.
            Utils_Gui.SetButtonProperties(this.btnImportCsv,
                Messages.FrmAnxCg_TTipErrImportXcelFile, false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnTracer,
                Messages.FrmAnxCg_TTipErrImportXcelFile, false, ConstBttn.KlrFind, "btnFind", Cursors.Hand);

            // The tooltip is created here rather than in the designer and lives as long as the
            // form.
            ToolTip ttSort = new ToolTip();
            ttSort.SetToolTip(cbxSort, "SORT entries Alphabetically while SAVING & Refresh Data Entry  . . . ");

            // - - -

            TabPage[] fTbPgs = { tpCgMain, tpComnExp, tpDmdGain, tpAnxNote };
            // All four pages are coloured even if a page was removed from the tab control above.
            Utils_Gui.SetTabPgKlr(fTbPgs, ConstantsGui.KlrScrn_DE);

            // - - -

            ListControlItem.AssignListToDgvcCombo(
                dgvcCg_Module,
                UtilsApp.StringPairs(iCGMode.sCgModes, iCGMode.iCgModes, false)
                );
            // Both yes/no columns share one list from UtilsApp. The values stored in them are what
            // RwVldtgDgvCgMain compares with 2.
            ListControlItem.AssignListToDgvcCombo(dgvcLstd_Yn, UtilsApp.YesNoList(false));
            ListControlItem.AssignListToDgvcCombo(dgvcStt_Pd_Yn, UtilsApp.YesNoList(false));

            // Asset type choices for the grid. RwVldtgDgvCgMain and AssignModule treat type 2 as
            // property and use a three-year holding period for it.
            ListControlItem.AssignListToDgvcCombo(
                dgvcCg_Spd,
                UtilsApp.StringPairs(iCgSpdType.sCgSpdTypes, iCgSpdType.iCgSpdTypes, false)
                );

            // Gives the combo box module items, but RetrieveData later replaces its data source
            // with the three notes objects.
            ListControlItem.AssignListToListControl(cmbAnxNoteModule,
                 UtilsApp.StringPairs(iCGMode.sCgModes, iCGMode.iCgModes, false)
                 );

            // - - - 

            tabControl.Controls.Remove(tpComnExp);

            // - - - - - 

            mFormAnxNotes.Changed += ControlsChangedHandler;
            // - - - - - 

            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 
        /// </summary>
        private void RetrieveData()
        {
            // Any failure while loading shows the exception and flags the form for closing, so a
            // half-bound form is never left open.
            try
            {
                // The whole data set for this client and year comes back in one CgInfo. The
                // customer id is then set on it.
                CgInfo fCgInfo = mDataMngr.CgRetrieve(mYear_CN);
                fCgInfo.CustId = mDataMngr.CurrentClient.Cust_Id;

                // Seeds the asset name auto-complete with master particulars before the grid can
                // be edited.
                mParticList.AddRange(Mst_Partic.GetStringArray(fCgInfo.MasterParticNotes));

                // The list box shows master annexure notes that can be double-clicked into the
                // note text. It uses Anx_Note for both display and value.
                lbxAnnexList.DataSource = fCgInfo.MasterAnxNotes;
                lbxAnnexList.DisplayMember = "Anx_Note";
                lbxAnnexList.ValueMember = "Anx_Note";

                // Rows are sorted by serial counter before binding, so the grid shows them in
                // entry order. The row count then seeds mDgvCgMainRowCount, so later rows continue
                // the sequence.
                mCgMain.AddRange(fCgInfo.MainItems);
                mCgMain.SortByCounter();
                mDgvCgMainRowCount = fCgInfo.MainItems.Length;

                // The binding list wraps mCgMain itself, so changes made through either are seen
                // by both. Only changes made through the binding list raise ListChanged.
                mblCgMain = new BindingList<Anx_Cg_Mn>(mCgMain);
                mblCgMain.ListChanged += new ListChangedEventHandler(mCgMainBindList_ListChanged);
                dgvCgMain.DataSource = mblCgMain;
                // Helper call for the grid's new-row behaviour, passed both the grid and its
                // binding list.
                Utils_Gui.KeepDgvNewRow(dgvCgMain, mblCgMain);

                // - - -

                mCgCmnExps.AddRange(fCgInfo.CommonExp);
                // Same wrapping as the main grid, without counter numbering.
                mblCgCmnExps = new BindingList<Anx_Cg_Othr>(mCgCmnExps);
                dgvComnExp.DataSource = mblCgCmnExps;
                Utils_Gui.KeepDgvNewRow(dgvComnExp, mblCgCmnExps);

                // - - -
                String[] fCg_Cs = {"", "04STDg_50B", "04STDg_54", "04STDg_54B", "04STDg_54D", "04STDg_54EC", "04STDg_54ED", "04STDg_54F", "04STDg_54G", "04STDg_54GA"};
                // Turns the stored short term deemed gains into display rows using the prefix and
                // the code list. The grid does not let users add or delete rows, so only the
                // amounts can change.
                Anx_Cg_Othr[] fStDmdGn = 
                    Anx_Cg_Othr.ConstructGridDisplayData(fCgInfo.DmdGainST, "04STDg", fCg_Cs);
                mStDmdGn.AddRange(fStDmdGn);
                mblStDmdGn = new BindingList<Anx_Cg_Othr>(mStDmdGn);
                dgvDmdGainST.DataSource = mblStDmdGn;
                // - - -
                fCg_Cs = new string[] { "", "04LTDg_50B", "04LTDg_54", "04LTDg_54B", "04LTDg_54D", "04LTDg_54EC", "04LTDg_54ED", "04LTDg_54F", "04LTDg_54G", "04LTDg_54GA" };
                // Same construction for long term deemed gains, with their own prefix and codes.
                Anx_Cg_Othr[] fLtDmdGn =
                    Anx_Cg_Othr.ConstructGridDisplayData(
                        fCgInfo.DmdGainLT,
                        "04LTDg",
                        fCg_Cs
                        );
                mLtDmdGn.AddRange(fLtDmdGn);
                mblLtDmdGn = new BindingList<Anx_Cg_Othr>(mLtDmdGn);
                dgvDmdGainLT.DataSource = mblLtDmdGn;

                // - - -

                dgvCgMain.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
                dgvComnExp.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
                dgvDmdGainST.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
                dgvDmdGainLT.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);

                // - - -

                mAnxNotesSt = fCgInfo.AnxNotesSt;
                mAnxNotesLt = fCgInfo.AnxNotesLt;
                mAnxNotesXi = fCgInfo.AnxNotesXi;

                // The store may return no notes for a module. An empty object is put in its place
                // so the binding and the save always have an object to use.
                if (mAnxNotesSt == null)
                {
                    mAnxNotesSt = new Anx_Notes();
                }
                if (mAnxNotesLt == null)
                {
                    mAnxNotesLt = new Anx_Notes();
                }
                if (mAnxNotesXi == null)
                {
                    mAnxNotesXi = new Anx_Notes();
                }

                // The order is fixed. DoSave reads index 0, 1 and 2 as short term, long term and
                // exempt notes.
                List<Apps0910.Data.ListControlItem> fAnxNotesList = new List<ListControlItem>();
                fAnxNotesList.Add(new ListControlItem("Short Term", mAnxNotesSt));
                fAnxNotesList.Add(new ListControlItem("Long Term", mAnxNotesLt));
                fAnxNotesList.Add(new ListControlItem("Exempt Income", mAnxNotesXi));

                // The combo box and the text box bind to the same list object, so they share a
                // currency manager. Picking a module in the combo box moves the position, and the
                // text box then shows and edits that module's Anx_Note.
                cmbAnxNoteModule.DataSource = fAnxNotesList;
                cmbAnxNoteModule.DisplayMember = "ListDisplay";
                tbAnx_Note.DataBindings.Add("Text", fAnxNotesList, "ListValue.Anx_Note");

                // - - -

                ControlsChanged = false;
                btnSave.Enabled = false;
            }
            catch (Exception fEx)
            {
                // Errors are shown through the client interface, and the Shown handler closes the
                // form once this returns.
                mClientInterface.DisplayException(fEx);
                mCloseThisForm = true;
            }
        }

        #region << El: Form Events >>

        /// <summary>
        /// 
        /// </summary>
        private void ShownFrmAnxCg(object sender, EventArgs e)
        {
            // Runs before RetrieveData, so every tab page is visited before its grid receives
            // data.
            Utils_Gui.CycleThroughTabPages(this.tabControl);
            // Loading happens on Shown rather than in the constructor, so exceptions are shown
            // over a visible form and the form can close itself.
            RetrieveData();
            if (mCloseThisForm)
            {
                // After Close is called, execution still continues to the reset below.
                Close();
            }
            // - - - - - 
            mControlsChanged = false;
        }

        /// <summary>
        /// 
        /// </summary>
        private void ClickBtnAnnexList(object sender, EventArgs e)
        {
            // Toggles the master notes list and its heading together so they are always visible or
            // hidden as a pair.
            lbxAnnexList.Visible = !lbxAnnexList.Visible;
            lblAnnexList.Visible = !lblAnnexList.Visible;

        }
        /// <summary>
        /// 
        /// </summary>
        private void EnterTbAnnexNotes(object sender, EventArgs e)
        {
            // Entering the note text box hides the master notes list so it does not cover the
            // text.
            lbxAnnexList.Visible = false;
            lblAnnexList.Visible = false;
        }
        /// <summary>
        /// 
        /// </summary>
        private void DblClickLbxAnnexList(object sender, EventArgs e)
        {
            // The helper builds the new note text from the current text and the list box, and the
            // result is written back. Because the text box is bound, the current module's note is
            // updated.
            tbAnx_Note.Text = Utils_Gui.AddAnexNotes(tbAnx_Note, lbxAnnexList);
        }
        #endregion

        #region << El: Controls Change >>
        /// <summary>
        /// 
        /// </summary>
        private bool ControlsChanged
        {
            // Checked by DoSave and FrmClosing. When it is false, saving does nothing and closing
            // does not prompt.
            get
            {
                return mControlsChanged;
            }
            set
            {
                mControlsChanged = value;
                // Only a true value touches the button. Setting false leaves Save enabled, so
                // callers that need it disabled do that themselves.
                if (value)
                {
                    btnSave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            // Shared by the grids, the notes binding, the import paths and the expense dialog. It
            // works with any sender and event args.
            ControlsChanged = true;
        }
        #endregion

        #region << Dgv Events >>
        /// <summary>
        /// 
        /// </summary>
        private void EcsDgvCgMn(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches the auto-complete names to the text box the grid opens for editing.
            Utils_Gui.SetAutoCompleteItemsInTextBox(dgvcCg_Name, e, mParticList.ToArray(), true);
        }
        /// <summary>
        /// 
        /// </summary>
        private void CvcDgvCgMn(object sender, DataGridViewCellEventArgs e)
        {
            // After a value change, the helper may add the entered name to mParticList so it
            // appears in later suggestions.
            UtilsIT.AddAutoCompleteItem(mDataMngr, dgvCgMain, e, dgvcCg_Name, mParticList, 5);
        }
        /// <summary>
        /// 
        /// </summary>
        private void ClickBtnSave(object sender, EventArgs e)
        {
            // Saving runs only when every main row passes EntryIsValid. Otherwise Tracer has
            // already shown the error and selected the row.
            if (Tracer()) DoSave();
        }
        /// <summary>
        /// Returns false only when the save threw. When nothing has changed it returns true without
        /// saving, which lets FrmClosing close the form.
        /// </summary>
        private bool DoSave()
        {
            bool fSaved = true;

            if (ControlsChanged)
            {
                try
                {
                    // Checked first, so a finalised return stops the save before any list is
                    // changed.
                    mDataMngr.CheckReturnFinalised(true);

                    // The text box binding normally writes on validation. Forcing it here makes
                    // the note being typed part of the save.
                    tbAnx_Note.DataBindings["Text"].WriteValue(); // Force write of targets value into anx notes

                    List<ListControlItem> fAnxNotesList = (List<ListControlItem>)cmbAnxNoteModule.DataSource;

                    // - - -
                    // unbind before saving
                    dgvCgMain.DataSource = null;

                    CgInfo fCgInfo = new CgInfo(mYear_CN);
                    fCgInfo.CustId = mDataMngr.CurrentClient.Cust_Id;

                    // This filter removes rows from mCgMain itself, so dropped rows also disappear
                    // from the grid. Deemed gains use the copying filter instead, so their zero
                    // rows stay visible for entry.
                    fCgInfo.MainItems = FilterBadDataBeforeSaveMn(mCgMain);
                    fCgInfo.DmdGainST = FilterBadDataBeforeSaveOthr2(mStDmdGn);
                    fCgInfo.DmdGainLT = FilterBadDataBeforeSaveOthr2(mLtDmdGn);

                    fCgInfo.AnxNotesSt = (Anx_Notes)fAnxNotesList[0].ListValue;
                    fCgInfo.AnxNotesLt = (Anx_Notes)fAnxNotesList[1].ListValue;
                    fCgInfo.AnxNotesXi = (Anx_Notes)fAnxNotesList[2].ListValue;

                    // Sorting is done on a copy of the array, so the grid keeps its order until
                    // the save succeeds.
                    if (cbxSort.Checked)
                    {
                        List<Anx_Cg_Mn> fListCgMain = new List<Anx_Cg_Mn>(fCgInfo.MainItems);
                        fListCgMain.Sort(SortCgItemsByName);
                        fCgInfo.MainItems = fListCgMain.ToArray();
                    }

                    // Numbering is applied to the final, possibly sorted, rows just before
                    // storing.
                    fCgInfo.SetNumbering(mDataMngr.CurrentClient.Cust_Id);

                    // - - -
                    // refresh list
                    mblCgMain.ResetBindings();
                    dgvCgMain.DataSource = mblCgMain;
                    //
                    mblCgCmnExps.ResetBindings();
                    mblStDmdGn.ResetBindings();
                    mblLtDmdGn.ResetBindings();

                    // - - -

                    mDataMngr.CgSave(fCgInfo); string fCustCd = mDataMngr.CurrentClient.Cust_Cd;
                    MessageBox.Show(
                        "CG Module for Client  '" + fCustCd + "'  Saved . . .",
                        Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Only after a successful save is the main list replaced with the sorted rows,
                    // so the grid shows the stored order.
                    if (cbxSort.Checked)
                    {
                        mCgMain.Clear();
                        mCgMain.AddRange(fCgInfo.MainItems);
                        mblCgMain.ResetBindings();
                    }

                    // - - -

                    ControlsChanged = false;
                    // Returns the user to the main tab and then refreshes the report with false,
                    // where the Report button passes true.
                    tabControl.SelectedIndex = 0;

                    // - - -

                    mClientInterface.RepManager.Cg(false, mYear_CN);
                }
                catch (Exception fEx)
                {
                    // A failed save keeps the changed flag, so closing the form prompts again.
                    fSaved = false;
                    mClientInterface.DisplayException(fEx);
                }
            }

            return fSaved;
        }
        /// <summary>
        /// Orders rows by module, then by asset name, then by sale date. For example, two module 1
        /// rows named alike are ordered by which was sold first.
        /// </summary>
        private int SortCgItemsByName(Anx_Cg_Mn lOne, Anx_Cg_Mn lTwo)
        {
            // Called only from DoSave, after blank-named rows have been filtered out.
            int fRet = lOne.Cg_Module.CompareTo(lTwo.Cg_Module);
            if (fRet == 0)
            {
                fRet = lOne.Cg_Name.CompareTo(lTwo.Cg_Name);
                if (fRet == 0)
                {
                    fRet = lOne.Sale_Date.CompareTo(lTwo.Sale_Date);
                }
            }
            return fRet;
        }

        /// <summary>
        /// Removes rows whose name is blank, or whose cost, sale and net values are all zero, from
        /// the list passed in. A row with only Qty and rates but all three values zero is dropped.
        /// </summary>
        private Anx_Cg_Mn[] FilterBadDataBeforeSaveMn(List<Anx_Cg_Mn> pList)
        {
            // The grid is detached while rows are removed, then given back its previous source.
            object fDataSrc = dgvCgMain.DataSource;
            dgvCgMain.DataSource = null;
            List<Anx_Cg_Mn> fToRemove = new List<Anx_Cg_Mn>();

            Anx_Cg_Mn lOne;

            foreach (Anx_Cg_Mn fItem in pList)
            {
                lOne = fItem;
                // if Cg_Name is blank OR ALL values are ZERO
                if (
                    !UtilsString.HasContent(lOne.Cg_Name) ||
                    (lOne.Cost_Value == 0D && lOne.Sale_Value == 0D && lOne.Cg_Net == 0D)
                    )
                {
                    fToRemove.Add(lOne);
                }
            }
            // Removal happens in a second pass because removing from a list during foreach would
            // throw.
            foreach (Anx_Cg_Mn fItem2 in fToRemove)
            {
                lOne = fItem2;
                pList.Remove(lOne);
            }
            // - - -
            dgvCgMain.DataSource = fDataSrc;
            // - - -
            return pList.ToArray();
        }

        /// <summary>
        /// Drops zero-amount rows from the given list in place and returns what remains. The
        /// expense and deduction dialogs rely on it to replace the row's arrays.
        /// </summary>
        private Anx_Cg_Othr[] FilterBadDataBeforeSaveOthr(List<Anx_Cg_Othr> pList)
        {
            List<Anx_Cg_Othr> fToRemove = new List<Anx_Cg_Othr>();

            Anx_Cg_Othr lOne;

            foreach (Anx_Cg_Othr fItem in pList)
            {
                lOne = (Anx_Cg_Othr)fItem;

                if (lOne.Cg_Amt == 0d)
                {
                    fToRemove.Add(lOne);
                }
            }
            foreach (Anx_Cg_Othr fItem in fToRemove)
            {
                lOne = (Anx_Cg_Othr)fItem;
                pList.Remove(lOne);
            }

            return pList.ToArray();
        }

        /// <summary>
        /// Same zero-amount rule, but it works on a copy, so the caller's list keeps its zero rows
        /// for the grid.
        /// </summary>
        private Anx_Cg_Othr[] FilterBadDataBeforeSaveOthr2(List<Anx_Cg_Othr> pOrgnlList)
        {
            List<Anx_Cg_Othr> fList = new List<Anx_Cg_Othr>(pOrgnlList);
            List<Anx_Cg_Othr> fToRemove = new List<Anx_Cg_Othr>();

            Anx_Cg_Othr lOne;

            foreach (Anx_Cg_Othr fItem in fList)
            {
                lOne = (Anx_Cg_Othr)fItem;

                if (lOne.Cg_Amt == 0d)
                {
                    fToRemove.Add(lOne);
                }
            }
            foreach (Anx_Cg_Othr fItem in fToRemove)
            {
                lOne = (Anx_Cg_Othr)fItem;
                fList.Remove(lOne);
            }

            return fList.ToArray();
        }

        /// <summary>
        /// 
        /// </summary>
        private void mCgMainBindList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only additions through the binding list reach this handler. The new row takes the
            // next counter, so a grid showing 7 rows numbers a typed row 8.
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                mblCgMain[e.NewIndex].Cg_Ctr = ++mDgvCgMainRowCount;
            }
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        private void ClickBtnClear(object sender, EventArgs e)
        {
            // Button2 is the default, so pressing Enter keeps the data.
            if (MessageBox.Show(
                Messages.Gen_MsgClear_Start,
                Messages.Gen_HdgClearStartFresh,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2
                ) ==
                DialogResult.Yes)
            {
                // Clearing through the binding lists empties the underlying lists and grids.
                // Nothing is stored until Save is pressed.
                mblCgMain.Clear();
                mblCgCmnExps.Clear();
                mblStDmdGn.Clear();
                mblLtDmdGn.Clear();
                // Marks the form changed so a save stores the now empty module.
                ControlsChanged = true;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            // With no changes, the form closes without prompting.
            if (ControlsChanged)
            {
                DialogResult fResult = MessageBox.Show(
                    Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1
                    );
                if (fResult.Equals(DialogResult.Yes))
                {
                    // Closing is cancelled only when the save fails, so the user can correct the
                    // problem and retry. On No, the form disposes straight away.
                    e.Cancel = !DoSave();
                }
                else Dispose(true);
            }
        }

        #region << El: Dgv Events >>

        /// <summary>
        /// Analyse the data just entered.
        /// </summary>
        private void CllVldtgDgvCgMain(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // CELL VALIDATE AND DISPLAY.
            String fNewCellContent = Convert.ToString(e.FormattedValue);

            // Row and column are read before the bound item check because the grid's new row has
            // no bound item and is skipped.
            DataGridViewRow fChangedRow = dgvCgMain.Rows[e.RowIndex];
            DataGridViewColumn fChangedCol = dgvCgMain.Columns[e.ColumnIndex];

            if (fChangedRow != null && fChangedRow.DataBoundItem != null)
            {
                Anx_Cg_Mn fCgItem = (Anx_Cg_Mn)fChangedRow.DataBoundItem;

                if
                    (dgvcSale_Date == fChangedCol)
                {
                    // Each date or year column has its own check. Cancelling keeps the cell in
                    // edit mode until a valid value is entered.
                    e.Cancel = !CheckSaleDate(e);
                }
                else if
                    (dgvcCost_Date == fChangedCol)
                {
                    e.Cancel = !CheckCostDate(e, fCgItem);
                }
                else if
                    (dgvcCost_Year == fChangedCol)
                {
                    e.Cancel = !CheckCostYear(e);
                }
                else if (dgvcDiv_Strpd == fChangedCol)
                {
                    // Non-numeric text is left for the grid's own parsing and DataError. For a
                    // zero or non-numeric value the flag keeps its previous value.
                    if (UtilsString.IsDouble(fNewCellContent))
                    {
                        double fDivStrpd = Convert.ToDouble(e.FormattedValue);
                        // Dividend stripping applies to short term entries only
                        if (fCgItem.Cg_Module != 1 && fDivStrpd != 0D)
                        {
                            // For a non-short-term row, the user chooses Yes to keep the amount,
                            // which CllVldtdDgvCgMain turns into module 1. No clears the amount
                            // instead.
                            DialogResult dr = MessageBox.Show
                                (Messages.FrmAnxCg_DivStrpErr, Messages.Gui_HdgValidationError,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                            mCellFlagDivStrpd = dr == DialogResult.Yes;
                        }
                        else if(fCgItem.Cg_Module == 1 && fDivStrpd != 0D)
                        {
                            mCellFlagDivStrpd = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Analyse the data just entered.
        /// </summary>
        private void CllVldtdDgvCgMain(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after a cell has been validated, using the committed values on the bound
            // Anx_Cg_Mn.
            DataGridViewRow fChangedRow = dgvCgMain.Rows[e.RowIndex];
            DataGridViewColumn fChangedCol = dgvCgMain.Columns[e.ColumnIndex];

            if (fChangedRow != null && fChangedRow.DataBoundItem != null)
            {
                Anx_Cg_Mn fCgItem = (Anx_Cg_Mn)fChangedRow.DataBoundItem;

                if
                    (dgvcQty == fChangedCol ||
                    dgvcSale_Rate == fChangedCol ||
                    dgvcSale_Value == fChangedCol ||
                    dgvcCost_Rate == fChangedCol ||
                    dgvcCost_Value == fChangedCol
                    )
                {
                    // A value is derived only while it is zero, so an entered value is never
                    // overwritten. For example, Qty 100 and Sale_Rate 25.50 give Sale_Value 2550,
                    // and later rate changes leave it as is until it is zeroed.
                    if (fCgItem.Sale_Value == 0)
                    {
                        fCgItem.Sale_Value = fCgItem.Qty * fCgItem.Sale_Rate;
                    }
                    if (fCgItem.Cost_Value == 0)
                    {
                        fCgItem.Cost_Value = fCgItem.Qty * fCgItem.Cost_Rate;
                    }
                }
                else if (dgvcDiv_Strpd == fChangedCol)
                {
                    // Applies the decision made during validation. Keeping a dividend-stripped
                    // amount forces the row to module 1. Otherwise the amount is reset to zero.
                    if (mCellFlagDivStrpd)
                    {
                        fCgItem.Cg_Module = 1;
                    }
                    else
                    {
                        fCgItem.Div_Strpd = 0D;
                    }
                    // refresh values so the changes are shown
                    try
                    {
                        // The binding is reset so the grid shows the module or amount changed in
                        // code. Any error from the reset is ignored so leaving the cell is not
                        // blocked.
                        Utils_Gui.ResetDgvBindings(dgvCgMain, mblCgMain.ResetBindings);
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion


        #region << Cell >>
        /// <summary>
        /// 
        /// </summary>
        private bool CheckSaleDate(DataGridViewCellValidatingEventArgs e)
        {
            // Returns true when the date is acceptable. A blank or unparsable value comes back as
            // DateBad and is accepted, as is any value whose parsing throws.
            bool fValue = true;
            try
            {
                DateTime fDate = UtilsDate.StringToDate((String)e.FormattedValue);

                // Only a real date outside the financial year selected by mYear_CN is rejected.
                // The message shows the current or next year's range to match.
                if (fDate != UtilsDate.DateBad && !UtilsDate.DateInFinYearRange(fDate, mYear_CN))
                {
                    String fRangeStr = UtilsDate.CurrFinStartStr + " - " + UtilsDate.CurrFinEndStr;
                    if (mYear_CN == 2)
                    {
                        fRangeStr = UtilsDate.NextFinStartStr + " - " + UtilsDate.NextFinEndStr;
                    }
                    MessageBox.Show(
                        "SALE DATE is not in Range !!\n\n" + "Should be between  [ " + fRangeStr + " ]",
                        Messages.Gen_HdgInvalidDate,
                        MessageBoxButtons.OK, MessageBoxIcon.Error
                        );
                    fValue = false;
                }
            }
            catch (Exception)
            {
            }

            return fValue;
        }
        /// <summary>
        /// 
        /// </summary>
        private bool CheckCostDate(DataGridViewCellValidatingEventArgs e, Anx_Cg_Mn pMain)
        {
            // The cost date must not be after the row's sale date, nor after 31 March of the
            // cutoff year. For year 1 that is 31/03/2009, so 15/04/2009 is rejected.
            bool fValue = true;
            try
            {
                DateTime fDate = UtilsDate.StringToDate((String)e.FormattedValue);

                // Year 1 uses a fixed 2009 cutoff, while year 2 takes the end year from
                // ConstantsYears.
                int fFYr5 = mYear_CN == 1 ? 2009 : ConstantsYears.EYr;

                DateTime fFYr5Date = new DateTime(fFYr5, 3, 31);

                // The sale date comparison is checked first, so its message wins when both limits
                // are exceeded.
                if (fDate != UtilsDate.DateBad && pMain.Sale_Date != UtilsDate.DateBad && fDate > pMain.Sale_Date)
                {
                    MessageBox.Show(
                        "COST DATE is not in Range !!\n\n" + "Should be On OR Before " + pMain.Sale_Date_Str + " . . .",
                        Messages.Gen_HdgInvalidDate,
                        MessageBoxButtons.OK, MessageBoxIcon.Error
                        );
                    fValue = false;
                }
                else if (fDate != UtilsDate.DateBad && fDate > fFYr5Date)
                {
                    MessageBox.Show(
                        "COST DATE is not in Range !!\n\n" + "Should be On OR Before " + fFYr5Date.ToString("dd/MM/yyyy") + " . . .",
                        Messages.Gen_HdgInvalidDate,
                        MessageBoxButtons.OK, MessageBoxIcon.Error
                        );
                    fValue = false;
                }
            }
            catch (Exception)
            {
            }

            return fValue;
        }
        private bool CheckCostYear(DataGridViewCellValidatingEventArgs e)
        {
            // Zero means no year and is accepted. Any other value below 1980, for example 1975, is
            // rejected. Text that fails conversion throws, is caught and is accepted.
            bool fValue = true;
            // allowed from 1980
            double fCostYearMin = 1980;
            try
            {
                double fCostYear = Convert.ToDouble(e.FormattedValue);
                if (fCostYear > 0 && fCostYear < fCostYearMin)
                {
                    MessageBox.Show(
                        "COST YEAR is not in Range !!\n\n" + "Should be On OR After " + fCostYearMin,
                        Messages.Gui_HdgValidationError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error
                        );
                    fValue = false;
                }
            }
            catch (Exception)
            {
            }

            return fValue;
        }
        #endregion

        #region << Dgv >>
        /// <summary>
        /// 
        /// </summary>
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            // All four grids send data errors to one shared handler, which receives the grid that
            // raised the error.
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }
        /// <summary>
        /// 
        /// </summary>
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Row deletions in the main and common expense grids do not change any cell value, so
            // the form is marked changed here.
            ControlsChanged = true;
        }
        /// <summary>
        /// 
        /// </summary>
        private void RwVldtgDgvCgMain(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Runs when leaving a row and checks the chosen module against the holding period and
            // flags. A failure keeps the focus on the row.
            DataGridViewRow fChangedRow = dgvCgMain.Rows[e.RowIndex];

            if
                (fChangedRow != null && fChangedRow.DataBoundItem != null)
            {
                Anx_Cg_Mn fCgItem = (Anx_Cg_Mn)fChangedRow.DataBoundItem;

                bool fRwValid = true;
                String fMessage = String.Empty;

                // holding periods counted back from the sale date:
                // 36 months for property, 12 months for other assets
                DateTime fHoldPeriodPrp = UtilsDate.DateBad;
                // Both limits stay DateBad when there is no sale date. Each period check also
                // requires a sale date.
                DateTime fHoldPeriod = UtilsDate.DateBad;
                if (fCgItem.Sale_Date != UtilsDate.DateBad)
                {
                    // For example, a sale on 10/10/2009 gives 10/10/2006 for property and
                    // 10/10/2008 for other assets.
                    fHoldPeriodPrp = fCgItem.Sale_Date.AddYears(-3);
                    fHoldPeriod = fCgItem.Sale_Date.AddYears(-1);
                }

                // Module 3 is not allowed for property (Cg_Spd 2), whatever the dates.
                if (fCgItem.Cg_Module == 3 && fCgItem.Cg_Spd == 2)
                {
                    fRwValid = false;
                    fMessage = "Property Income !!\n\nEntry seems to be ST / LT,  Please Recheck . . .";
                }

                // Each check overwrites fMessage, so when several fail only the last message is
                // shown. Here a long term property bought after the three-year limit is flagged as
                // short term.
                if (fCgItem.Cg_Module == 2 && fCgItem.Cg_Spd == 2 &&
                    UtilsDate.HasDate(fCgItem.Sale_Date) && fCgItem.Cost_Date > fHoldPeriodPrp)
                {
                    fRwValid = false;
                    fMessage = "Property Income !!\n\nEntry seems to be SHORT TERM,  Please Recheck . . .";
                }

                if (fCgItem.Cg_Module == 2 && fCgItem.Cg_Spd != 2 &&
                    UtilsDate.HasDate(fCgItem.Sale_Date) && fCgItem.Cost_Date > fHoldPeriod)
                {
                    fRwValid = false;
                    fMessage = "Entry seems to be SHORT TERM,  Please Recheck . . .";
                }

                // The reverse case. A short term property held at least three years, for example
                // bought on 10/10/2006 and sold on 10/10/2009, is flagged as long term.
                if (fCgItem.Cg_Module == 1 && fCgItem.Cg_Spd == 2 &&
                    UtilsDate.HasDate(fCgItem.Sale_Date) && fCgItem.Cost_Date <= fHoldPeriodPrp)
                {
                    fRwValid = false;
                    fMessage = "Property Income !!\n\nEntry seems to be LONG TERM,  Please Recheck . . .";
                }

                // Unlike the other checks, this one also requires a cost date, so a short term
                // non-property row with only a cost year is never flagged here.
                if (fCgItem.Cg_Module == 1 && fCgItem.Cg_Spd != 2 &&
                    UtilsDate.HasDate(fCgItem.Cost_Date) && UtilsDate.HasDate(fCgItem.Sale_Date) &&
                    fCgItem.Cost_Date <= fHoldPeriod)
                {
                    fRwValid = false;
                    fMessage = "Entry seems to be LONG TERM,  Please Recheck . . .";
                }

                if (fCgItem.Cg_Module == 3 &&
                    UtilsDate.HasDate(fCgItem.Sale_Date) && fCgItem.Cost_Date > fHoldPeriod)
                {
                    fRwValid = false;
                    fMessage = "Entry seems to be SHORT TERM,  Please Recheck . . .";
                }

                // A long term non-property row with both Lstd_Yn and Stt_Pd_Yn set to 2 is flagged
                // as exempt, regardless of dates.
                if (fCgItem.Cg_Module == 2 && fCgItem.Cg_Spd != 2 &&
                    fCgItem.Lstd_Yn == 2 && fCgItem.Stt_Pd_Yn == 2
                    )
                {
                    fRwValid = false;
                    fMessage = "Entry seems to be EXEMPT INCOME,  Please Recheck . . .";
                }

                // - - -

                if (!fRwValid)
                {
                    MessageBox.Show(
                        fMessage,
                        Messages.Gui_HdgValidationError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error
                        );
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// clicking Expenses in Dgv of Cg Main
        /// </summary>
        private void CccDgvCgMain(object sender, DataGridViewCellEventArgs e)
        {
            // Both indexes are checked, since header clicks and the new row also raise
            // CellContentClick.
            if (Utils_Gui.IsValidDgvColumnIndex(dgvCgMain, e.ColumnIndex))
            {
                DataGridViewColumn fColumn = dgvCgMain.Columns[e.ColumnIndex];

                if (Utils_Gui.IsValidDgvRowIndex(dgvCgMain, e.RowIndex))
                {
                    DataGridViewRow fRow = dgvCgMain.Rows[e.RowIndex];

                    if (fRow != null && fRow.DataBoundItem != null)
                    {
                        Anx_Cg_Mn fData = (Anx_Cg_Mn)fRow.DataBoundItem;

                        // The dialog edits a copy of the row's expenses. Afterwards the row gets
                        // the list with zero-amount entries removed, whether the dialog was
                        // confirmed or not.
                        if (fColumn == dgvcBtnInvdlExp)
                        {
                            List<Anx_Cg_Othr> fIndvExpsList =
                                new List<Anx_Cg_Othr>(fData.IndividualExpenses);
                            BindingList<Anx_Cg_Othr> fIndvExpsBList =
                                new BindingList<Anx_Cg_Othr>(fIndvExpsList);

                            FrmAnxCGainsDedExp fFrmAnxCgInvdl = new FrmAnxCGainsDedExp(
                                fData, fIndvExpsBList, ControlsChangedHandler
                                );
                            fFrmAnxCgInvdl.ShowSectionsColumn = false;

                            // - - -
                            fFrmAnxCgInvdl.ShowDialog();
                            // - - -

                            fData.IndividualExpenses = FilterBadDataBeforeSaveOthr(fIndvExpsList);
                        }
                        else if (fColumn == dgvcBtnDedn)
                        {
                            // Deductions exist only for modules 1 and 2. Long term rows edit
                            // Deduction_LT, short term rows edit Deduction_ST.
                            if (fData.Cg_Module == 2 ||
                                fData.Cg_Module == 1)
                            {
                                Anx_Cg_Othr[] fArrCgDedns = new Anx_Cg_Othr[0];
                                if (fData.Cg_Module == 2)
                                {
                                    // IndivDdns builds display rows from the stored deductions and
                                    // the prefix, so a fixed set of rows is shown.
                                    fArrCgDedns = Anx_Cg_Othr.IndivDdns(fData.Deduction_LT, "04LtD");
                                }
                                else
                                {
                                    fArrCgDedns = Anx_Cg_Othr.IndivDdns(fData.Deduction_ST, "04StD");
                                }
                                List<Anx_Cg_Othr> fIndvExpsList =
                                    new List<Anx_Cg_Othr>(fArrCgDedns);
                                BindingList<Anx_Cg_Othr> fIndvExpsBList =
                                    new BindingList<Anx_Cg_Othr>(fIndvExpsList);
                                // Users can edit only amounts. Rows cannot be added or removed, so
                                // the set built above stays intact.
                                fIndvExpsBList.AllowNew = false;
                                fIndvExpsBList.AllowRemove = false;

                                FrmAnxCGainsDedExp fFrmAnxCgInvdl = new FrmAnxCGainsDedExp(fData,
                                    fIndvExpsBList, ControlsChangedHandler
                                    );

                                // - - -
                                fFrmAnxCgInvdl.ShowDialog();
                                // - - -

                                if (fData.Cg_Module == 2)
                                {
                                    fData.Deduction_LT = FilterBadDataBeforeSaveOthr(fIndvExpsList);
                                }
                                else
                                {
                                    fData.Deduction_ST = FilterBadDataBeforeSaveOthr(fIndvExpsList);
                                }
                            }
                            else
                            {
                                // For any other module, clicking Deductions empties both deduction
                                // arrays.
                                fData.Deduction_LT = new Anx_Cg_Othr[] { };
                                fData.Deduction_ST = new Anx_Cg_Othr[] { };
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handler for header click
        /// </summary>
        private void DgvColHdrClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left click on the asset name header of the main grid sorts. The sort is done
            // on mCgMain and the binding is then reset, so other headers keep the grid's own
            // behaviour.
            if (e.Button == MouseButtons.Left)
            {
                DataGridView fDgv = (DataGridView)sender;

                if (fDgv == dgvCgMain)
                {
                    if (e.ColumnIndex >= 0 && e.ColumnIndex < fDgv.Columns.Count)
                    {
                        DataGridViewColumn fColumn = fDgv.Columns[e.ColumnIndex];

                        if (fColumn == dgvcCg_Name)
                        {
                            mCgMain.SortByName();
                            mblCgMain.ResetBindings();
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        private void ClickBtnReport(object sender, EventArgs e)
        {
            // true asks the report manager for the report. DoSave passes false after storing.
            mClientInterface.RepManager.Cg(true, mYear_CN);
        }
        /// <summary>
        /// 
        /// </summary>
        private void ClickBtnImport(object sender, EventArgs e)
        {
            // Nothing happens if the dialog is cancelled.
            if (DialogResult.OK == ofdCsvImport.ShowDialog())
            {
                // - - - Set up and load
                CsvConfig fCsvConfig = new CsvConfig();
                // The first line is a header, and both ends of each field are trimmed before
                // mapping to Anx_Cg_Mn.
                fCsvConfig.HeaderRow = true;
                fCsvConfig.Trimming = Trimming.Both;

                // Reset for each import so the message below reflects only this file.
                mCsvImportError = false;

                FileStream fFileStrm = null;
                try
                {
                    // - - - Load and serialize
                    fFileStrm = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    CsvSerializer<Anx_Cg_Mn> fCsvSrlzr = new CsvSerializer<Anx_Cg_Mn>(fCsvConfig);
                    // Records that fail to map are logged and flagged by csvSrlzr_BadRecord rather
                    // than stopping the import.
                    fCsvSrlzr.BadRecord += new CsvSerializer<Anx_Cg_Mn>.BadRecordHandler(csvSrlzr_BadRecord);
                    Anx_Cg_Mn[] fImportedRows = fCsvSrlzr.DeSerialize(fFileStrm);

                    // The count covers every row deserialized, including rows that later fail
                    // EntryIsValid.
                    String fTxt = mCsvImportError ?
                        Environment.NewLine + "  Some Records were NOT Imported because of Errors" :
                        String.Empty;
                    MessageBox.Show(
                        "FOUND Entries : " + fImportedRows.Length + fTxt,
                        "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information
                        );

                    // - - -

                    Anx_Cg_Mn[] fRows2add = RefineData(fImportedRows, false);
                    if (fRows2add.Length>0)
                    {
                        foreach (Anx_Cg_Mn fRow in fRows2add)
                        {
                            // Rows added straight to mCgMain bypass the ListChanged numbering, so
                            // counters are assigned here.
                            fRow.Cg_Ctr = ++mDgvCgMainRowCount;
                        }
                        // - - -

                        // import and refresh data persistent
                        ControlsChangedHandler(sender, e);
                        mCgMain.AddRange(fRows2add);
                        // Resetting bindings makes the grid show rows added behind the binding
                        // list.
                        Utils_Gui.ResetDgvBindings(dgvCgMain, mblCgMain.ResetBindings);
                    }
                    else
                    {
                        MessageBox.Show(
                        Messages.Csv_Msg_NoData,
                        "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information
                        );
                    }
                }
                catch (Exception fEx)
                {
                    mClientInterface.DisplayException(fEx);
                }
                finally
                {
                    // The stream is closed even after an error, and any error from closing is
                    // ignored.
                    if (fFileStrm != null)
                    {
                        try
                        {
                            fFileStrm.Close();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        private void csvSrlzr_BadRecord(object pSender, CsvBadRecordArgs<Anx_Cg_Mn> pArgs)
        {
            // Only sets the flag and logs the fields that did map, with the serializer's error
            // attached.
            mCsvImportError = true;
            Anx_Cg_Mn fObj = pArgs.BadObject;
            sLogger.Error(
                "Bad Record: "
                + "Name[" + fObj.Cg_Name + "] "
                + "SPD[" + fObj.SPD_Str + "] "
                + "SlVal[" + fObj.Sale_Value + "] "
                + "SlDt[" + fObj.Sale_Date + "] "
                + "CtVal[" + fObj.Cost_Value + "] "
                + "CtDt[" + fObj.Cost_Date + "] "
                + "CtYr[" + fObj.Cost_Year + "] "
                + "Qty[" + fObj.Qty + "]"
                , pArgs.Error
                );
        }

        /// <summary>
        /// Returns all imported rows, in order, whether valid or not. A row that passes
        /// EntryIsValid gets its module derived from its dates.
        /// </summary>
        private Anx_Cg_Mn[] RefineData(Anx_Cg_Mn[] pImportedRows, bool pShowErr)
        {
            List<Anx_Cg_Mn> fList = new List<Anx_Cg_Mn>();
            foreach (Anx_Cg_Mn fRow in pImportedRows)
            {
                if (EntryIsValid(fRow, pShowErr))
                {
                    fRow.Cg_Module = AssignModule(fRow);
                }
                fList.Add(fRow);
            }
            return fList.ToArray();
        }
        private int AssignModule(Anx_Cg_Mn pMnRow)
        {
            // Starts at module 1. Property moves to 2 and other assets to 3 when the acquisition
            // date is before the limit.
            int fModule = 1;

            DateTime fAcqDate = UtilsDate.DateBad;
            DateTime fAcqDateNY = UtilsDate.DateBad;
            DateTime fAcqd = pMnRow.Cost_Date;
            // A missing sale date is treated as 1/4/2009.
            DateTime fSldd = UtilsDate.HasDate(pMnRow.Sale_Date) ?
                pMnRow.Sale_Date : new DateTime(2009, 4, 1);

            // Without a cost date, 1 April of the cost year is used, and years before 1981 become
            // 1981. A cost year of 1975 gives 01/04/1981.
            if (!UtilsDate.HasDate(pMnRow.Cost_Date))
            {
                fAcqd = new DateTime(
                    pMnRow.Cost_Year < 1981 ? 1981 : pMnRow.Cost_Year,
                    4, 1
                    );
            }

            if (!UtilsDate.DateBad.Equals(pMnRow.Sale_Date))
            {
                fAcqDate = pMnRow.Sale_Date.AddYears(-3);
                fAcqDateNY = pMnRow.Sale_Date.AddYears(-1);
            }
            // We assume a fictitious date of 1.Apr.2009
            else
            {
                // With no sale date the limits are 01/04/2006 for property and 01/04/2008 for
                // other assets.
                fAcqDate = new DateTime(2009, 4, 1);
                fAcqDateNY = new DateTime(2009, 4, 1);
                fAcqDate = fAcqDate.AddYears(-3);
                fAcqDateNY = fAcqDateNY.AddYears(-1);
            }

            // For example, property sold on 15/06/2009 and bought on 01/05/2007 is not before
            // 15/06/2006, so it stays module 1. A share sold on the same date and bought on
            // 01/05/2008 is before 15/06/2008, so it becomes module 3.
            if (pMnRow.Cg_Spd == 2)
            {
                fModule = fAcqd < fAcqDate ? 2 : 1;
            }
            else
            {
                fModule = fAcqd < fAcqDateNY ? 3 : 1;
            }

            return fModule;
        }


        /// <summary>
        /// Shared by the import and the tracer. All failures for one row are collected into one
        /// message, and the dialog is shown only when bShowError is true.
        /// </summary>
        private bool EntryIsValid(Anx_Cg_Mn pMnRow, bool bShowError)
        {
            StringBuilder fMessage = new StringBuilder("Validation Errors : (" + pMnRow.Cg_Ctr + ")" + pMnRow.Cg_Name + "\n\n");
            bool fValue = true;

            if (UtilsDate.HasDate(pMnRow.Sale_Date))
            {
                // The message always quotes the current year's range, even when mYear_CN is 2.
                if (!UtilsDate.DateInFinYearRange(pMnRow.Sale_Date, mYear_CN))
                {
                    String fReqRang = UtilsDate.CurrFinStartStr + " - " + UtilsDate.CurrFinEndStr;
                    fMessage.Append("Sale Date not in Range. Should be within " + fReqRang + "\n");
                    fValue = false;
                }
            }
            // neither a cost date nor a cost year
            if (!UtilsDate.HasDate(pMnRow.Cost_Date) && pMnRow.Cost_Year == 0)
            {
                fMessage.Append("Cost Date is Blank.\n");
                fValue = false;
            }

            if (UtilsDate.HasDate(pMnRow.Cost_Date) && UtilsDate.HasDate(pMnRow.Sale_Date))
            {
                if (pMnRow.Cost_Date > pMnRow.Sale_Date)
                {
                    fMessage.Append("Cost Date > Sale Date " + pMnRow.Cost_Date_Str + " / " + pMnRow.Sale_Date_Str + "\n");
                    fValue = false;
                }
            }

            // The single & evaluates both sides, which gives the same result here as &&.
            if (!fValue & bShowError)
            {
                MessageBox.Show(
                    fMessage.ToString(), "Import : Data Entry Errors !!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
            }

            return fValue;
        }
        /// <summary>
        /// 
        /// </summary>
        private void ClickBtnTracer(object sender, EventArgs e)
        {
            // The success message is shown only when every row passed. A failing row has already
            // had its own dialog.
            if (Tracer())
            {
                MessageBox.Show("Error Tracer Complete");
            }
        }
        private bool Tracer()
        {
            // The check stops at the first invalid row and moves the grid's current cell to it, so
            // the user lands on the row to fix.
            bool pValue = true;
            int fCount = 0;
            try
            {
                for (fCount = 0; fCount < mCgMain.Count; fCount++)
                {
                    // Under Mono the grid's new row, once entered, stays an empty item: the save
                    // drops it unchecked.
                    if (Utils_Gui.OnMono && !UtilsString.HasContent(mCgMain[fCount].Cg_Name)) continue;
                    if (!EntryIsValid(mCgMain[fCount], true))
                    {
                        // Row index and list index match because the grid is bound to mCgMain in
                        // order.
                        dgvCgMain.CurrentCell = dgvCgMain[0, fCount];
                        dgvCgMain.CurrentRow.Selected = true;

                        pValue = false;
                        break;
                    }
                }
            }
            catch (Exception fEx)
            {
                mClientInterface.DisplayException(fEx);
            }
            return pValue;
        }
        /// <summary>
        /// 
        /// </summary>
        private void dgvCgMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+R adds a new row copying the current row's name and cost date. Adding
            // through the binding list fires ItemAdded, so the counter is assigned there.
            if (!e.Handled && e.Alt && e.Control && e.KeyCode == Keys.R)
            {
                DataGridViewRow fRow = dgvCgMain.CurrentRow;
                if (fRow != null)
                {
                    Anx_Cg_Mn fCrntRow = (Anx_Cg_Mn)fRow.DataBoundItem;
                    if (fCrntRow != null)
                    {
                        Anx_Cg_Mn fNewRow = new Anx_Cg_Mn();
                        fNewRow.Cg_Name = fCrntRow.Cg_Name;
                        fNewRow.Cost_Date = fCrntRow.Cost_Date;
                        mblCgMain.Add(fNewRow);
                    }
                }
            }
        }
        #region << FA >>

        private void ClickBtnFaImport(object sender, EventArgs e)
        {
            try
            {
                // Builds the fixed-asset helper for the current client and asks it for items to
                // import under the given code.
                FaHelper fAssHelper = new FaHelper(mDataMngr.CurrentClient, mFaDataMngr.SrvFa);
                FaClyAccColl fCAs = new FaClyAccColl(fAssHelper.FaClyAccs);
                List<FaItItem> fFaImport = fCAs.ImportIntoITax("04");

                // The count includes items that the switch skips, and items that AddNewRow
                // ignores.
                MessageBox.Show("import count: " + fFaImport.Count);

                foreach (FaItItem fItItem in fFaImport)
                {
                    // Each prefix code maps to module 1, 2 or 3. Items with any other code are
                    // skipped.
                    switch (fItItem.PFixCd)
                    {
                        case "04STCG":
                            AddNewRow(fItItem, mCgMain, 1, sender, e);
                            break;
                        case "04LTCG":
                            AddNewRow(fItItem, mCgMain, 2, sender, e);
                            break;
                        case "04LTCG_Xmpt":
                            AddNewRow(fItItem, mCgMain, 3, sender, e);
                            break;
                    }
                }
            }
            catch (Exception fEx)
            {
                mClientInterface.DisplayException(fEx);
            }
            finally
            {
                try
                {
                    // Runs even after an error, so rows added before a failure still appear in the
                    // grid.
                    Utils_Gui.ResetDgvBindings(dgvCgMain, mblCgMain.ResetBindings);
                }
                catch
                {
                }
            }
        }

        private void AddNewRow(FaItItem pItaxItem, List<Anx_Cg_Mn> pDataMn, int pModu, object pSender, EventArgs pEvent)
        {
            // Only items with Dr_Cr equal to 1 become rows. The item's amount becomes the sale
            // value, and the next counter is assigned by hand because the row goes straight into
            // the list.
            if (pItaxItem.Dr_Cr == 1)
            {
                Anx_Cg_Mn fNewRow = pItaxItem.Export<Anx_Cg_Mn>();
                fNewRow.Cg_Name = pItaxItem.Desc;
                fNewRow.Cg_Ctr = ++mDgvCgMainRowCount;

                fNewRow.Cg_Module = pModu;
                fNewRow.Sale_Value = pItaxItem.Amount;

                pDataMn.Add(fNewRow);

                ControlsChangedHandler(pSender, pEvent);
            }
        }

        #endregion

    }
}
