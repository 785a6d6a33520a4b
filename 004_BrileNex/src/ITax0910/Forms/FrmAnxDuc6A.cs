/*
 * A Windows Forms editor for a client's Chapter VI-A deductions, relief rows under sections 89 and
 * 90/91, and an annexure note. The constructor builds and styles the controls, and the Shown event
 * loads one D6aInfo from the data manager and binds it. Rows are bound to two parameter controls,
 * two grids and the notes text box. Every edit funnels into the ControlsChanged flag, which
 * enables Save. DoSave drops rows whose two amounts are both zero, packs everything into a fresh
 * D6aInfo, sends it to D6aSave and then runs the report. Closing with unsaved edits offers to save
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using tattva2.forms;

using BrileNex.Apps0910;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using log4net;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// The grids and parameter controls edit the loaded row lists directly, and save time reads the
    /// rows back from those same lists and controls.
    /// </summary>
    internal class FrmAnxDuc6A : Form
    {
        /// <summary>
        /// Dirty flag read by DoSave and FrmClosing; set it through ControlsChanged so the Save
        /// button is enabled too.
        /// </summary>
        private bool mControlsChanged = false;
        /// <summary>
        /// Set only when RetrieveData fails, so ShownFrmAnxD6a closes the form right after the load
        /// attempt.
        /// </summary>
        private bool mCloseThisForm = false;

        private iClientInterface mClientInterface = null;

        /// <summary>
        /// Taken from the client interface in the constructor and used for retrieve, the finalised
        /// check and save.
        /// </summary>
        private iGuiITax mDataMngr = null;
        /// <summary>
        /// Parameter set for npc6a, loaded by RetrieveParams with key "062"; Clear uses it to reset
        /// that control's amounts.
        /// </summary>
        private Parameter[] mParams = null;
        /// <summary>
        /// Parameter set for npc80C, loaded with key "061"; Clear uses it the same way.
        /// </summary>
        private Parameter[] mParams80C = null;

        private List<Anx_D6a_Mn> m80cData = new List<Anx_D6a_Mn>();
        private List<Anx_D6a_Mn> mD6aData = new List<Anx_D6a_Mn>();

        /// <summary>
        /// Backing list for the section 89 grid; mblRlf89 wraps it, so rows added or edited in the
        /// grid land here and DoSave reads them from here.
        /// </summary>
        private List<Anx_D6a_Mn> mRlf89 = new List<Anx_D6a_Mn>();
        private BindingList<Anx_D6a_Mn> mblRlf89 = null;

        /// <summary>
        /// Same pairing as mRlf89, for the section 90/91 grid.
        /// </summary>
        private List<Anx_D6a_Mn> mRlf90 = new List<Anx_D6a_Mn>();
        private BindingList<Anx_D6a_Mn> mblRlf90 = null;
        
        private FormBinding<Anx_Notes> mFormAnxNotes = null;
        /// <summary>
        /// Never null after a successful load; DoSave copies the text box into its Anx_Note before
        /// saving.
        /// </summary>
        private Anx_Notes mAnxNotes = null; 

        /// <summary>
        /// Used only for the debug dump of rows in npc6a_ValidateData.
        /// </summary>
        private ILog sLogger = LogManager.GetLogger(typeof(FrmAnxDuc6A));

        //------------------------------------------------------------------------------
        public FrmAnxDuc6A(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;

            // InitializeComponent must run first, because CustomInitialize configures the controls
            // it creates.
            InitializeComponent();
            CustomInitialize();
        }

        /// <summary>
        /// Handles ValidateData for both parameter controls, since npc80C and npc6a are both wired
        /// to npc6a_ValidateData.
        /// </summary>
        private NpcDucHelper npch_6a = new NpcDucHelper();

        //--------------------------------------------------------
        private void CustomInitialize()
        {
            SuspendLayout();

            mFormAnxNotes = new FormBinding<Anx_Notes>(this);

            // With auto-generation off, each grid shows only its designer columns, bound through
            // DataPropertyName D_Desc1 and D_Amt1.
            dgv89.AutoGenerateColumns = false;
            dgv90.AutoGenerateColumns = false; 

            npc80C.ParamDescCol.Width = 330;
            npc80C.Splitter.SplitterDistance = 180;

            npc6a.ParamDescCol.Width = 330;
            npc6a.Splitter.SplitterDistance = 210; 
           
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);

            Utils_Gui.SetButtonProperties(btnSave,
                    Messages.Gui_ToolTip_BtnSave, false,
                    ConstBttn.KlrSave, "btnSave", Cursors.Hand);

            Utils_Gui.SetButtonProperties(btnClear,
                    Messages.Gui_ToolTip_BtnClear, false,
                    ConstBttn.KlrClear, "btnClear", Cursors.Hand);

            Utils_Gui.SetButtonProperties(btn8aAnxNotes,
                   Messages.Gui_ToolTip_BtnPickAnxNotes, false,
                   ConstBttn.KlrAnxNList, "btnAxNotes", Cursors.Hand);

            Utils_Gui.SetButtonProperties(btnReport,
                  Messages.Gui_ToolTip_BtnReport, false,
                  ConstBttn.KlrReport, "btnReport", Cursors.Hand);

            Utils_Gui.SetButtonProperties(btnFaImport,
                 Messages.FrmAnxIfos_TTipLoadFa, false,
                 ConstBttn.KlrLoadFa, "btnLoad", Cursors.Hand);

            //------------------------------------
            Utils_Gui.SetTabPgKlr(new TabPage[] { tp80C, tpNewParam, tpSec89, tpSec90, tp6aAnxNote }, ConstantsGui.KlrScrn_DE, "");
            // The VIII A note page is taken out of the tab control, so only the VI A note page is
            // shown; it is also left out of the colour call above.
            tabControl.Controls.Remove(tp8aAnxNote);
            //------------------------------------------------------------------
            mFormAnxNotes.Changed += ControlsChangedHandler;

            // Parameter sets are loaded here, before any data, so Clear has them ready.
            RetrieveParams();

            npc80C.NpcChanged += ControlsChangedHandler; 
            npc6a.NpcChanged += ControlsChangedHandler;

            ResumeLayout(false);
        }

        //---------------------------------------------------------------------------
        private void RetrieveParams()
        {
            mParams80C = MasterParams.Instance["061", 5];
            
            mParams = MasterParams.Instance["062", 5];
        }

        //----------------------------------------
        private void RetrieveData()
        {
            try
            {
                // A single round trip returns all sections, the master particulars, the master
                // annexure notes and the saved note.
                D6aInfo lInfo = mDataMngr.D6aRetrieve(new D6aInfo());

                // The same particulars strings feed both parameter controls.
                string[] lParticStrgs = Mst_Partic.GetStringArray(lInfo.MasterParticNotes);
                npc6a.ParticItems.AddRange(lParticStrgs);
                npc80C.ParticItems.AddRange(lParticStrgs);

                m80cData.AddRange(lInfo.D80cMn);
                mD6aData.AddRange(lInfo.D6aMn);

                mRlf89.AddRange(lInfo.Rlf89); 
                mRlf90.AddRange(lInfo.Rlf90);

                // Master notes fill the picker list; a double-click adds the chosen note to the
                // text box.
                lbxAnnexList.DataSource = lInfo.MasterAnxNotes;
                lbxAnnexList.DisplayMember = "Anx_Note";
                lbxAnnexList.ValueMember = "Anx_Note"; 

                BindD6a(lInfo); 

                mAnxNotes = lInfo.AnxNotes;
                // A client with no saved note gets an empty one, so DoSave can always set
                // Anx_Note.
                if (mAnxNotes == null)
                {
                    mAnxNotes = new Anx_Notes();
                }

                mFormAnxNotes.Bind(mAnxNotes);
 
                // Binding can raise change events, so the flag is cleared. The button is also
                // disabled explicitly, because the ControlsChanged setter only ever enables it.
                ControlsChanged = false;
                btnSave.Enabled = false;
            }
            catch (Exception e)
            {
                // The exception is shown and the form is marked to close; ShownFrmAnxD6a does the
                // closing.
                mClientInterface.DisplayException(e);
                mCloseThisForm = true;
            }
        }

        //--------------------------------------------------------------
        private void BindD6a(D6aInfo pInfo)
        {
            // The BindingList wraps mRlf89 rather than copying it, so grid edits and Clear act on
            // mRlf89.
            mblRlf89 = new BindingList<Anx_D6a_Mn>(mRlf89);
            dgv89.DataSource = mblRlf89;
            Utils_Gui.KeepDgvNewRow(dgv89, mblRlf89);

            mblRlf90 = new BindingList<Anx_D6a_Mn>(mRlf90);
            dgv90.DataSource = mblRlf90;
            Utils_Gui.KeepDgvNewRow(dgv90, mblRlf90);

            // Each control gets the row array from the loaded info plus a fresh lookup of the same
            // parameter key used in RetrieveParams.
            npc80C.Bind<Anx_D6a_Mn>(mClientInterface, pInfo.D80cMn, MasterParams.Instance["061", 5]);
            npc6a.Bind<Anx_D6a_Mn>(mClientInterface, pInfo.D6aMn, MasterParams.Instance["062", 5]); 

            // The change handlers are attached after the data sources are set, so filling the
            // grids does not count as an edit.
            dgv89.CellValueChanged += ControlsChangedHandler;
            dgv90.CellValueChanged += ControlsChangedHandler;

            ControlsChanged = false;
        }
         
        //--------------------------------------------------------------------------------------
        private void ShownFrmAnxD6a(object sender, EventArgs e)
        {
            Utils_Gui.CycleThroughTabPages(tabControl);  
            RetrieveData();
            if (mCloseThisForm)
            {
                Close();
            }
            ControlsChanged = false;
        }      

        //----------------------------------------------------------------
        // Annexure Methods 
        //------------------------------------------------------------
        private void ClickBtnAnnexList(object sender, EventArgs e)
        {
            // The list and its heading toggle together; entering the text box hides both again.
            lbxAnnexList.Visible = !lbxAnnexList.Visible;
            lblAnnexList.Visible = !lblAnnexList.Visible;
        }

        //--------------------------------------------------------------------------
        private void EnterTbAnnexNotes(object sender, EventArgs e)
        {
            lbxAnnexList.Visible = false;
            lblAnnexList.Visible = false;
        }

        //---------------------------------------------------------------
        private void DblClickLbxAnnexList(object sender, EventArgs e)
        {
            // The helper's result replaces the whole text box contents.
            tbAnx_Note.Text = Utils_Gui.AddAnexNotes(tbAnx_Note, lbxAnnexList);
        }

        //--------------
        // Event Handlers
        //--------------------------------------------
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            // The setter only turns Save on. Clearing the flag, for example after a save, leaves
            // the button enabled.
            set { mControlsChanged = value; if (value) { btnSave.Enabled = value; } }
        }

        //--------------------------------------------------------------------
        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            // Shared by the parameter controls' NpcChanged, the grids' CellValueChanged and the
            // notes binding's Changed.
            ControlsChanged = true;
        }

        //---------------------------------------------------------------
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Bad grid input, such as text in an Amount cell formatted N0, is passed to the shared
            // error routine instead of the default dialog.
            UtilsErrors.DgvDataErrorEvent(sender as DataGridView, e);
        }

        //--------------------------------------------------------------------------------
        // Save Methods
        //--------------------------------------------------------------
        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        //--------------------------------------------------------------
        private bool DoSave()
        {
            // With nothing changed this returns true, so a close proceeds without saving.
            bool lResult = true;           
            if(ControlsChanged)
            {
                try
                {
                    // Runs first, so if it throws, the catch shows the error and nothing is saved.
                    mDataMngr.CheckReturnFinalised(true);
                    mAnxNotes.Anx_Note = tbAnx_Note.Text;

                    D6aInfo lInfo = new D6aInfo();
                    lInfo.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;

                    // Zero-amount rows are dropped from each section before saving.
                    lInfo.D80cMn = FilterBadDataBeforeSaveMn(npc80C.Data<Anx_D6a_Mn>());
                    lInfo.D6aMn = FilterBadDataBeforeSaveMn(npc6a.Data<Anx_D6a_Mn>());

                    // The filter shortens mRlf89 and mRlf90 themselves. ResetBindings below
                    // refreshes both grids so the dropped rows disappear on screen too.
                    lInfo.Rlf89 = FilterBadDataBeforeSaveMn(mRlf89);
                    lInfo.Rlf90 = FilterBadDataBeforeSaveMn(mRlf90);
                    lInfo.AnxNotes = mAnxNotes;

                    lInfo.SetCustId_Ctr(mClientInterface.ITax.CurrentClient.Cust_Id, 1);

                    mblRlf89.ResetBindings();
                    mblRlf90.ResetBindings(); 
                    
                    mDataMngr.D6aSave(lInfo);

                    string lCdSv = mClientInterface.ITax.CurrentClient.Cust_Cd;
                    MessageBox.Show("Duc VI-A Module for Client  '" + lCdSv + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation);

                    // Cleared only after D6aSave and the message have succeeded; a failure leaves
                    // the form dirty.
                    ControlsChanged = false;

                    tabControl.SelectedIndex = 0; 
                    // The report is refreshed with false after saving, while the Report button
                    // passes true.
                    mClientInterface.RepManager.Duc6a(false); 
                }
                catch (Exception ex)
                {
                    // A false result makes FrmClosing cancel the close.
                    lResult = false;
                    mClientInterface.DisplayException(ex);
                }
            }
            return lResult;
        }

        //--------------------------------------------------------------------
        private Anx_D6a_Mn[] FilterBadDataBeforeSaveMn(List<Anx_D6a_Mn> pList)
        {
            // Removal is done in two passes. Removing from pList inside its own foreach would
            // throw InvalidOperationException.
            List<Anx_D6a_Mn> lMre = new List<Anx_D6a_Mn>();
            Anx_D6a_Mn lData;

            foreach (Anx_D6a_Mn item in pList)
            {
                lData = item as Anx_D6a_Mn;
                // A row is dropped only when both amounts are zero, whatever its description says.
                // For example, D_Amt1 0 with D_Amt2 500 is kept.
                if (lData.D_Amt1 == 0 && lData.D_Amt2 == 0)
                {
                    lMre.Add(lData);
                }
            }

            foreach (Anx_D6a_Mn item in lMre)
            {
                lData = item as Anx_D6a_Mn;
                pList.Remove(lData);
            }

            // The passed list has already been shortened in place; the array is a snapshot of what
            // remains.
            return pList.ToArray();
        }

        //--------------------------------
        private void ClickBtnClear(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter does not clear anything.
            DialogResult lResult = MessageBox.Show(Messages.Gen_MsgClear_Start,
                    Messages.Gen_HdgClearStartFresh, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (lResult == DialogResult.Yes)
            {
                // Parameter amounts are reset against their parameter sets. The grids are emptied
                // through their binding lists, which also empties mRlf89 and mRlf90.
                npc80C.ClearParamAmounts(mParams80C);
                npc6a.ClearParamAmounts(mParams); 
                mblRlf89.Clear();
                mblRlf90.Clear();
                // Marked dirty so a save writes out the cleared state.
                ControlsChanged = true;
            }
        }

        //--------------------------------------------------------------
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            // Without pending edits the form closes with no prompt.
            if (ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (lResult.Equals(DialogResult.Yes))
                {
                    // A failed save cancels the close, so the user keeps the unsaved edits.
                    e.Cancel = !DoSave();
                }
                else
                {
                    // Answering No disposes the form and discards the edits.
                    Dispose(true); 
                }
            }
        }

        //---------------------------------------------------------------------
        // Others
        //------
        private void ClickBtnReport(object sender, EventArgs e)
        {
            mClientInterface.RepManager.Duc6a(true);
        }

        //------------------------------------------------------------------------------
        private void npc6a_ValidateData(NewPrmCtrlEventArgs pEvent)
        {
            // Each current row is logged at debug level before the helper handles the event.
            foreach (Anx_D6a_Mn item in pEvent.CurrData<Anx_D6a_Mn>())
            {
                sLogger.Debug("D6A:" + item.Cust_Id + ":" + item.P_Fix_Cd + ":" + item.D_Ctr + ":" + item.D_Amt1);
            }

            npch_6a.HandleValidateDataEvent(pEvent); 
        }

        //--------------------------------------------------------------------------------
        private void dgv89_UDlgR(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Deleting a row counts as an edit; dgv90 uses this same handler.
            ControlsChanged = true; 
        }        

        //--------------------------------------------------------------------------------
        // Designer
        //--------------------------------------------------------------
        private IContainer components = null;

        private TabControl tabControl;
        private Button btnSave;
        private TabPage tp80C;
        private Button btnReport;
        private Button btnAnnexList;
        private TabPage tpSec89;
        private TabPage tp6aAnxNote;
        private TabPage tp8aAnxNote;
        private Button btnClear;
        private TextBox tb8aAnxNote;
        private Button btnFaImport;
        private DataGridView dgv89;
        private Label lbl89;
        private Label lblAnnexList;
        private ListBox lbxAnnexList;
        private TextBox tbAnx_Note;
        private Button btn8aAnxNotes;
        private Label lbl80c;
        private TabPage tpNewParam;
        /// <summary>
        /// Both parameter controls share the same ValidateData handler and the NpcChanged wiring
        /// made in CustomInitialize.
        /// </summary>
        private NewPrmCtrl npc6a;
        private NewPrmCtrl npc80C;
        private Label lblDuc6a;
        private TabPage tpSec90;
        private Label lbl90;
        private DataGridView dgv90;
        private DataGridViewTextBoxColumn dgvcD_Desc1;
        private DataGridViewTextBoxColumn dgvcD_Amt1;
        private DataGridViewTextBoxColumn dgvc90D_Desc1;
        private DataGridViewTextBoxColumn dgvc90D_Amt1;

        //--------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, if any, before the base form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------------
        private void InitializeComponent()
        {
            DataGridViewCellStyle lStyleDesc89 = new DataGridViewCellStyle();
            DataGridViewCellStyle lStyleAmt89 = new DataGridViewCellStyle();
            DataGridViewCellStyle lStyleDesc90 = new DataGridViewCellStyle();
            DataGridViewCellStyle lStyleAmt90 = new DataGridViewCellStyle();

            btnFaImport = new Button();
            tb8aAnxNote = new TextBox();
            btnClear = new Button();
            tp8aAnxNote = new TabPage();
            tp6aAnxNote = new TabPage();
            btn8aAnxNotes = new Button();
            lbxAnnexList = new ListBox();
            lblAnnexList = new Label();
            tbAnx_Note = new TextBox();
            btnAnnexList = new Button();
            tpSec89 = new TabPage();
            lbl89 = new Label();
            dgv89 = new DataGridView();
            btnReport = new Button();
            tp80C = new TabPage();
            npc80C = new NewPrmCtrl();
            lbl80c = new Label();
            btnSave = new Button();
            tabControl = new TabControl();
            tpNewParam = new TabPage();
            lblDuc6a = new Label();
            npc6a = new NewPrmCtrl();
            tpSec90 = new TabPage();
            lbl90 = new Label();
            dgv90 = new DataGridView();
            dgvcD_Desc1 = new DataGridViewTextBoxColumn();
            dgvcD_Amt1 = new DataGridViewTextBoxColumn();
            dgvc90D_Desc1 = new DataGridViewTextBoxColumn();
            dgvc90D_Amt1 = new DataGridViewTextBoxColumn();

            tp8aAnxNote.SuspendLayout();
            tp6aAnxNote.SuspendLayout();
            tpSec89.SuspendLayout();
            ((ISupportInitialize)dgv89).BeginInit();
            tp80C.SuspendLayout();
            tabControl.SuspendLayout();
            tpNewParam.SuspendLayout();
            tpSec90.SuspendLayout();
            ((ISupportInitialize)dgv90).BeginInit();
            SuspendLayout();

            // btnFaImport
            btnFaImport.FlatStyle = FlatStyle.Flat;
            btnFaImport.Location = new Point(10, 401);
            btnFaImport.Name = "btnFaImport";
            btnFaImport.Size = new Size(96, 26);
            btnFaImport.TabIndex = 8;
            btnFaImport.Text = "FA Import";

            // tb8aAnxNote
            tb8aAnxNote.Font = new Font("Andale Mono", 9F);
            tb8aAnxNote.Location = new Point(8, 6);
            tb8aAnxNote.Multiline = true;
            tb8aAnxNote.Name = "tb8aAnxNote";
            tb8aAnxNote.ScrollBars = ScrollBars.Both;
            tb8aAnxNote.Size = new Size(615, 354);
            tb8aAnxNote.TabIndex = 4;

            // btnClear
            btnClear.Location = new Point(496, 401);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(75, 26);
            btnClear.TabIndex = 5;
            btnClear.Text = "Clear";
            btnClear.Click += new EventHandler(ClickBtnClear);

            // tp8aAnxNote
            tp8aAnxNote.Controls.Add(tb8aAnxNote);
            tp8aAnxNote.Location = new Point(4, 25);
            tp8aAnxNote.Name = "tp8aAnxNote";
            tp8aAnxNote.Size = new Size(765, 366);
            tp8aAnxNote.TabIndex = 4;
            tp8aAnxNote.Text = "Annexure Notes (VIII A)";
            tp8aAnxNote.ToolTipText = "Notes which gets Printed below Chapter VIII A Annexure";
            tp8aAnxNote.UseVisualStyleBackColor = true;

            // tp6aAnxNote
            tp6aAnxNote.Controls.Add(btn8aAnxNotes);
            tp6aAnxNote.Controls.Add(lbxAnnexList);
            tp6aAnxNote.Controls.Add(lblAnnexList);
            tp6aAnxNote.Controls.Add(tbAnx_Note);
            tp6aAnxNote.Controls.Add(btnAnnexList);
            tp6aAnxNote.Location = new Point(4, 25);
            tp6aAnxNote.Name = "tp6aAnxNote";
            tp6aAnxNote.Size = new Size(765, 366);
            tp6aAnxNote.TabIndex = 3;
            tp6aAnxNote.Text = "Annexure Notes (VI A)";
            tp6aAnxNote.ToolTipText = "Notes which gets Printed below Chapter VI A Annexure";
            tp6aAnxNote.UseVisualStyleBackColor = true;

            // btn8aAnxNotes
            btn8aAnxNotes.Font = new Font("Verdana", 8F);
            btn8aAnxNotes.Location = new Point(646, 329);
            btn8aAnxNotes.Name = "btn8aAnxNotes";
            btn8aAnxNotes.Size = new Size(112, 29);
            btn8aAnxNotes.TabIndex = 6;
            btn8aAnxNotes.Text = "Select  Anex  Notes ";
            btn8aAnxNotes.Click += new EventHandler(ClickBtnAnnexList);

            // lbxAnnexList
            lbxAnnexList.BackColor = Color.Silver;
            lbxAnnexList.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbxAnnexList.HorizontalScrollbar = true;
            lbxAnnexList.Location = new Point(177, 21);
            lbxAnnexList.Name = "lbxAnnexList";
            lbxAnnexList.Size = new Size(581, 303);
            lbxAnnexList.TabIndex = 5;
            lbxAnnexList.Visible = false;
            lbxAnnexList.DoubleClick += new EventHandler(DblClickLbxAnnexList);

            // lblAnnexList
            lblAnnexList.BackColor = Color.Silver;
            lblAnnexList.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblAnnexList.Location = new Point(448, 8);
            lblAnnexList.Name = "lblAnnexList";
            lblAnnexList.Size = new Size(235, 15);
            lblAnnexList.TabIndex = 4;
            lblAnnexList.Text = "A n n e x u r e     N o t e s     L i s t ";
            lblAnnexList.TextAlign = ContentAlignment.MiddleCenter;
            lblAnnexList.Visible = false;

            // tbAnx_Note
            tbAnx_Note.Font = new Font("Andale Mono", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbAnx_Note.Location = new Point(8, 6);
            tbAnx_Note.Multiline = true;
            tbAnx_Note.Name = "tbAnx_Note";
            tbAnx_Note.ScrollBars = ScrollBars.Both;
            tbAnx_Note.Size = new Size(615, 354);
            tbAnx_Note.TabIndex = 0;
            tbAnx_Note.Enter += new EventHandler(EnterTbAnnexNotes);

            // btnAnnexList
            btnAnnexList.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAnnexList.Location = new Point(621, 364);
            btnAnnexList.Name = "btnAnnexList";
            btnAnnexList.Size = new Size(112, 29);
            btnAnnexList.TabIndex = 2;
            btnAnnexList.Text = "Select  Anex  Notes ";
            btnAnnexList.Click += new EventHandler(ClickBtnAnnexList);

            // tpSec89
            tpSec89.Controls.Add(lbl89);
            tpSec89.Controls.Add(dgv89);
            tpSec89.Location = new Point(4, 25);
            tpSec89.Name = "tpSec89";
            tpSec89.Size = new Size(765, 366);
            tpSec89.TabIndex = 2;
            tpSec89.Text = "Relief U/s 89";
            tpSec89.ToolTipText = "Relief to be Claimed u/s 89";
            tpSec89.UseVisualStyleBackColor = true;

            // lbl89
            lbl89.BackColor = Color.Tan;
            lbl89.Location = new Point(160, 19);
            lbl89.Name = "lbl89";
            lbl89.Size = new Size(464, 15);
            lbl89.TabIndex = 2;
            lbl89.Text = "Relief  U/s  89";
            lbl89.TextAlign = ContentAlignment.MiddleCenter;

            // dgv89
            dgv89.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv89.Columns.AddRange(new DataGridViewColumn[] { dgvcD_Desc1, dgvcD_Amt1 });
            dgv89.Location = new Point(161, 35);
            dgv89.Name = "dgv89";
            dgv89.Size = new Size(463, 213);
            dgv89.TabIndex = 1;
            dgv89.UserDeletingRow += new DataGridViewRowCancelEventHandler(dgv89_UDlgR);
            dgv89.DataError += new DataGridViewDataErrorEventHandler(DataErrDgv);

            // btnReport
            btnReport.Location = new Point(692, 401);
            btnReport.Name = "btnReport";
            btnReport.Size = new Size(75, 26);
            btnReport.TabIndex = 4;
            btnReport.Text = "Report";
            btnReport.Click += new EventHandler(ClickBtnReport);

            // tp80C
            tp80C.BorderStyle = BorderStyle.Fixed3D;
            tp80C.Controls.Add(npc80C);
            tp80C.Controls.Add(lbl80c);
            tp80C.Location = new Point(4, 25);
            tp80C.Name = "tp80C";
            tp80C.Size = new Size(765, 366);
            tp80C.TabIndex = 1;
            tp80C.Text = "VIA  [80 C]";
            tp80C.ToolTipText = "Deductions under Chapter VIII A";
            tp80C.UseVisualStyleBackColor = true;

            // npc80C
            npc80C.Location = new Point(108, 20);
            npc80C.Margin = new Padding(4, 3, 4, 3);
            npc80C.MinimumSize = new Size(400, 200);
            npc80C.Name = "npc80C";
            npc80C.ParticConfig = 1;
            npc80C.SectionsColumnVisible = true;
            npc80C.Size = new Size(528, 334);
            npc80C.TabIndex = 11;
            npc80C.ValidateData += new NewPrmCtrlEventHandler(npc6a_ValidateData);

            // lbl80c
            lbl80c.BackColor = Color.Tan;
            lbl80c.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl80c.Location = new Point(111, 4);
            lbl80c.Name = "lbl80c";
            lbl80c.Size = new Size(521, 16);
            lbl80c.TabIndex = 10;
            lbl80c.Text = "Deductions  under  Chapter  VI-A   [ 80C ]";
            lbl80c.TextAlign = ContentAlignment.MiddleCenter;

            // btnSave
            btnSave.Location = new Point(594, 401);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 26);
            btnSave.TabIndex = 2;
            btnSave.TabStop = false;
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(ClickBtnSave);

            // tabControl
            tabControl.Appearance = TabAppearance.Buttons;
            tabControl.Controls.Add(tp80C);
            tabControl.Controls.Add(tpNewParam);
            tabControl.Controls.Add(tpSec89);
            tabControl.Controls.Add(tpSec90);
            tabControl.Controls.Add(tp6aAnxNote);
            tabControl.Controls.Add(tp8aAnxNote);
            tabControl.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tabControl.HotTrack = true;
            tabControl.Location = new Point(3, 3);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.ShowToolTips = true;
            tabControl.Size = new Size(773, 395);
            tabControl.TabIndex = 0;
            tabControl.TabStop = false;

            // tpNewParam
            tpNewParam.Controls.Add(lblDuc6a);
            tpNewParam.Controls.Add(npc6a);
            tpNewParam.Location = new Point(4, 25);
            tpNewParam.Name = "tpNewParam";
            tpNewParam.Padding = new Padding(3);
            tpNewParam.Size = new Size(765, 366);
            tpNewParam.TabIndex = 5;
            tpNewParam.Text = "VIA  [Others]";
            tpNewParam.UseVisualStyleBackColor = true;

            // lblDuc6a
            lblDuc6a.BackColor = Color.Tan;
            lblDuc6a.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDuc6a.Location = new Point(110, 4);
            lblDuc6a.Name = "lblDuc6a";
            lblDuc6a.Size = new Size(521, 17);
            lblDuc6a.TabIndex = 11;
            lblDuc6a.Text = "Deductions  under  Chapter  VI-A   [ Others ]";
            lblDuc6a.TextAlign = ContentAlignment.MiddleCenter;

            // npc6a
            npc6a.Location = new Point(106, 21);
            npc6a.Margin = new Padding(4, 3, 4, 3);
            npc6a.MinimumSize = new Size(400, 200);
            npc6a.Name = "npc6a";
            npc6a.ParticConfig = 1;
            npc6a.SectionsColumnVisible = true;
            npc6a.Size = new Size(528, 334);
            npc6a.TabIndex = 0;
            npc6a.ValidateData += new NewPrmCtrlEventHandler(npc6a_ValidateData);

            // tpSec90
            tpSec90.Controls.Add(lbl90);
            tpSec90.Controls.Add(dgv90);
            tpSec90.Location = new Point(4, 25);
            tpSec90.Name = "tpSec90";
            tpSec90.Size = new Size(765, 366);
            tpSec90.TabIndex = 6;
            tpSec90.Text = "Relief U/s 90/91";
            tpSec90.ToolTipText = "Relief to be Claimed u/s 90/91";
            tpSec90.UseVisualStyleBackColor = true;

            // lbl90
            lbl90.BackColor = Color.Tan;
            lbl90.Location = new Point(160, 19);
            lbl90.Name = "lbl90";
            lbl90.Size = new Size(464, 15);
            lbl90.TabIndex = 4;
            lbl90.Text = "Relief  U/s  90/91";
            lbl90.TextAlign = ContentAlignment.MiddleCenter;

            // dgv90
            dgv90.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv90.Columns.AddRange(new DataGridViewColumn[] { dgvc90D_Desc1, dgvc90D_Amt1 });
            dgv90.Location = new Point(161, 35);
            dgv90.Name = "dgv90";
            dgv90.Size = new Size(463, 213);
            dgv90.TabIndex = 3;
            dgv90.UserDeletingRow += new DataGridViewRowCancelEventHandler(dgv89_UDlgR);
            dgv90.DataError += new DataGridViewDataErrorEventHandler(DataErrDgv);

            // dgvcD_Desc1
            dgvcD_Desc1.DataPropertyName = "D_Desc1";
            lStyleDesc89.Font = new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dgvcD_Desc1.DefaultCellStyle = lStyleDesc89;
            dgvcD_Desc1.HeaderText = "P a r t i c u l a r s";
            dgvcD_Desc1.MaxInputLength = 50;
            dgvcD_Desc1.Name = "dgvcD_Desc1";
            dgvcD_Desc1.Width = 300;

            // dgvcD_Amt1
            dgvcD_Amt1.DataPropertyName = "D_Amt1";
            lStyleAmt89.Alignment = DataGridViewContentAlignment.MiddleRight;
            lStyleAmt89.Font = new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lStyleAmt89.Format = "N0";
            lStyleAmt89.NullValue = null;
            dgvcD_Amt1.DefaultCellStyle = lStyleAmt89;
            dgvcD_Amt1.HeaderText = "Amount";
            dgvcD_Amt1.MaxInputLength = 10;
            dgvcD_Amt1.Name = "dgvcD_Amt1";
            dgvcD_Amt1.SortMode = DataGridViewColumnSortMode.NotSortable;

            // dgvc90D_Desc1
            dgvc90D_Desc1.DataPropertyName = "D_Desc1";
            lStyleDesc90.Font = new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dgvc90D_Desc1.DefaultCellStyle = lStyleDesc90;
            dgvc90D_Desc1.HeaderText = "P a r t i c u l a r s";
            dgvc90D_Desc1.MaxInputLength = 50;
            dgvc90D_Desc1.Name = "dgvc90D_Desc1";
            dgvc90D_Desc1.Width = 300;

            // dgvc90D_Amt1
            dgvc90D_Amt1.DataPropertyName = "D_Amt1";
            lStyleAmt90.Alignment = DataGridViewContentAlignment.MiddleRight;
            lStyleAmt90.Font = new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lStyleAmt90.Format = "N0";
            lStyleAmt90.NullValue = null;
            dgvc90D_Amt1.DefaultCellStyle = lStyleAmt90;
            dgvc90D_Amt1.HeaderText = "Amount";
            dgvc90D_Amt1.MaxInputLength = 10;
            dgvc90D_Amt1.Name = "dgvc90D_Amt1";
            dgvc90D_Amt1.SortMode = DataGridViewColumnSortMode.NotSortable;

            // FrmAnxDuc6A
            AutoScaleDimensions = new SizeF(7F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(779, 434);
            Controls.Add(btnFaImport);
            Controls.Add(btnClear);
            Controls.Add(btnSave);
            Controls.Add(tabControl);
            Controls.Add(btnReport);
            Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            HelpButton = true;
            MaximizeBox = false;
            MaximumSize = new Size(787, 468);
            MinimizeBox = false;
            MinimumSize = new Size(787, 468);
            Name = "FrmAnxDuc6A";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Deductions  U/c  VI-A  &  VIII-A";
            Shown += new EventHandler(ShownFrmAnxD6a);
            FormClosing += new FormClosingEventHandler(FrmClosing);

            tp8aAnxNote.ResumeLayout(false);
            tp8aAnxNote.PerformLayout();
            tp6aAnxNote.ResumeLayout(false);
            tp6aAnxNote.PerformLayout();
            tpSec89.ResumeLayout(false);
            ((ISupportInitialize)dgv89).EndInit();
            tp80C.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tpNewParam.ResumeLayout(false);
            tpSec90.ResumeLayout(false);
            ((ISupportInitialize)dgv90).EndInit();
            ResumeLayout(false);
        }
    }
}
