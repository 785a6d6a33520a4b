/// <summary>
/// Summary description for FrmAnxDocsXmptList.
/// </summary>
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using tattva2.forms;
                  
namespace BrileNex.ITax0910.Forms {
  /// <summary>
  /// Loads a set of document counts and three annexure-note texts for the current client from the
  /// data manager, shows them on four tabs, and saves them back. The constructor builds the
  /// controls, then CustomInitialize styles them and wires the change handler. When the form is
  /// first shown, RetrieveData fills the controls and clears the changed flag. Any later edit sets
  /// mControlsChanged and enables Save, and that flag decides whether DoSave does any work and
  /// whether closing asks about saving. A pick list of master notes can be toggled over the tabs,
  /// and double-clicking an entry adds it to the note box of the selected tab.
  /// </summary>
  internal class FrmAnxDocsXmptList : Form {
    #region Private Instance Variables

    private TextBox tbForm_10;
    private Label lblAudit_44AB;
    private TabPage tpDocsAttchd;
    private Label lblSecn_11;
    private TextBox tbAnx_NoteDoc;
    private TextBox tbSecn_11;
    private TextBox tbAudit_10BB;
    private TextBox tbTds_Crtfct;
    private Label lblAudit_10BB;
    private TabPage tpNoOfDocs;
    private Button button2;
    private TextBox tbAudit_10B;
    private TextBox tbAudit_44AB;
    private TextBox tbAnx_NoteXmpt;
    private Label lblTds_Crtfct;
    private Label lblForm_10;
    private TextBox tbOthers;
    private Button btnSave;
    private Label lblAudit_10B;
    private TabPage tpXmptList;
    private Label lblOthers;
    private TabControl tabControl;
    private TabPage tpSofI;
    private Label lblAnnexList;
    private Button btnAnnexList;
    private ListBox lbxAnnexList;
    private TextBox tbAnx_NoteSi;
    private TextBox tbForm_10DB;
    private Label lblForm_10DB;
    private TextBox tbIe_Bs;
    private Label lblIe_Bs;    

    /// <summary>
    /// Set only when RetrieveData fails; ShownFrmAnxDocs then closes the form.
    /// </summary>
    private bool mCloseThisForm = false;
    private bool mControlsChanged = false;

    private iClientInterface mClientInterface = null;	// Client Interface
    private iGuiITax mDataMngr = null; // Data Source

    /// <summary>
    /// Bound to mDocNos in RetrieveData; DoSave calls WriteValue on mDocNos before packing it for
    /// saving, and its Changed event marks the form as edited.
    /// </summary>
    private FormBinding<Anx_Doc_Nos> mFormDocNo = null;

    private Anx_Doc_Nos mDocNos = null;
    private Anx_Notes mAnxNoteDoc = null;
    private Anx_Notes mAnxNoteXmpt = null;
    private Anx_Notes mAnxNoteSi = null;

    private System.ComponentModel.IContainer components = null;

    #endregion

    #region Construction / Destruction

    public FrmAnxDocsXmptList(iClientInterface pClientInterface) {
      mClientInterface = pClientInterface;
      mDataMngr = mClientInterface.ITax;
      // InitializeComponent must run before CustomInitialize, which styles and subscribes to the
      // controls it creates; reversing them would dereference null fields.
      InitializeComponent();
      CustomInitialize();
    }

    #endregion

    #region Custom  Methods

    /// <summary>
    /// CustomInitialize
    /// </summary>
    private void CustomInitialize() {
      SuspendLayout();
      mFormDocNo = new FormBinding<Anx_Doc_Nos>(this);

      Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
      Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
      Utils_Gui.SetTabPgKlr(new TabPage[] { tpDocsAttchd, tpNoOfDocs, tpXmptList, tpSofI }, ConstantsGui.KlrScrn_DE, "");
      Utils_Gui.SetButtonProperties(btnAnnexList, Messages.Gui_ToolTip_BtnPickAnxNotes, false, ConstBttn.KlrAnxNList, "btnAxNotes", Cursors.Hand);

      // These subscriptions exist before RetrieveData runs, so filling the boxes during loading
      // raises ControlsChangedHandler as well.
      mFormDocNo.Changed += new EventHandler(ControlsChangedHandler);
      this.tbAnx_NoteDoc.TextChanged += new EventHandler(ControlsChangedHandler);
      this.tbAnx_NoteXmpt.TextChanged += new EventHandler(ControlsChangedHandler);
      this.tbAnx_NoteSi.TextChanged += new EventHandler(ControlsChangedHandler);
      ResumeLayout(false);
    }

    /// <summary>
    /// RetrieveData
    /// </summary>
    private void RetrieveData() {
      try {
        // A new, empty DocsInfo is passed as the request, and the notes and counts are taken from
        // the returned object.
        DocsInfo qDocsInfo = mDataMngr.DocsRetrieve(new DocsInfo());
        mDocNos = qDocsInfo.DocNos;
        mAnxNoteDoc = qDocsInfo.AnxNoteDoc;
        mAnxNoteXmpt = qDocsInfo.AnxNoteXmpt;
        mAnxNoteSi = qDocsInfo.AnxNoteSi;

        // Missing notes are replaced with empty Anx_Notes so the text assignments below and the
        // writes in DoSave have an object to use.
        if (mAnxNoteDoc == null) mAnxNoteDoc = new Anx_Notes();
        if (mAnxNoteXmpt == null) mAnxNoteXmpt = new Anx_Notes();
        if (mAnxNoteSi == null) mAnxNoteSi = new Anx_Notes();

        this.tbAnx_NoteDoc.Text = mAnxNoteDoc.Anx_Note;
        this.tbAnx_NoteXmpt.Text = mAnxNoteXmpt.Anx_Note;
        this.tbAnx_NoteSi.Text = mAnxNoteSi.Anx_Note;

        mFormDocNo.Bind(mDocNos);
        // DisplayMember and ValueMember both use Anx_Note, so the list shows and yields the note
        // text itself.
        this.lbxAnnexList.DataSource = qDocsInfo.MasterAnxNotes;
        this.lbxAnnexList.DisplayMember = "Anx_Note";
        this.lbxAnnexList.ValueMember = "Anx_Note";
        // Filling the controls above has already set the flag and enabled Save through the change
        // handler; resetting both here leaves a freshly loaded form clean.
        ControlsChanged = false;
        this.btnSave.Enabled = false;
      } catch (Exception qExcp) {
        // The form cannot be used without data, so it is flagged and ShownFrmAnxDocs closes it
        // right after this call returns.
        mClientInterface.DisplayException(qExcp);
        mCloseThisForm = true;
      }
    }
    #endregion

    #region Event Handling

    /// <summary>
    /// ShownFrmAnxDocs
    /// </summary>
    private void ShownFrmAnxDocs(object sender, EventArgs e) {
      Utils_Gui.CycleThroughTabPages(this.tabControl);
      this.RetrieveData();
      if (mCloseThisForm) this.Close();
      ControlsChanged = false;
    }

    /// <summary>
    /// ClickBtnAnnexList
    /// </summary>
    private void ClickBtnAnnexList(object sender, System.EventArgs e) {
      // Every click moves the list and its label from their designer spot below the tabs (248,403)
      // to a larger area over the tab page. It then flips visibility, so the first click shows
      // them and the next one hides them.
      this.lbxAnnexList.Location = new System.Drawing.Point(190, 47);
      this.lbxAnnexList.Size = new System.Drawing.Size(572, 304);

      this.lblAnnexList.Location = new System.Drawing.Point(390, 32);
      this.lblAnnexList.Size = new System.Drawing.Size(237, 16);

      this.lbxAnnexList.Visible = !this.lbxAnnexList.Visible;
      this.lblAnnexList.Visible = !this.lblAnnexList.Visible;
    }

    /// <summary>
    /// EnterTbAnnexNote
    /// </summary>
    private void EnterTbAnnexNote(object sender, EventArgs e) {
      // Wired to the Enter event of all three note boxes, so clicking into a note dismisses the
      // pick list.
      this.lbxAnnexList.Visible = false;
      this.lblAnnexList.Visible = false;
    }

    /// <summary>
    /// DblClickLbxAnnexList
    /// </summary>
    private void DblClickLbxAnnexList(object sender, EventArgs e) {
      // Also raised by double-clicking the list's label. The result of AddAnexNotes replaces the
      // whole text of the box. On the No. of Docs tab nothing happens.
      if (tabControl.SelectedTab == tpDocsAttchd) {
        tbAnx_NoteDoc.Text = Utils_Gui.AddAnexNotes(tbAnx_NoteDoc, lbxAnnexList);
      } else if (tabControl.SelectedTab == tpXmptList) {
        tbAnx_NoteXmpt.Text = Utils_Gui.AddAnexNotes(tbAnx_NoteXmpt, lbxAnnexList);
      } else if (tabControl.SelectedTab == tpSofI) {
        tbAnx_NoteSi.Text = Utils_Gui.AddAnexNotes(tbAnx_NoteSi, lbxAnnexList);
      }
    }


    #endregion

    #region Properties

    private bool ControlsChanged {
      get { return mControlsChanged; }
      set { mControlsChanged = value; }
    }

    #endregion
    #region Visual Event Handling
    /// <summary>
    /// Shared by the binding's Changed event and the TextChanged event of the three note boxes.
    /// </summary>
    private void ControlsChangedHandler(object pSender, EventArgs pEvent) {
      ControlsChanged = true;
      this.btnSave.Enabled = true;
    }
    /// <summary>
    /// ValidtgInteger
    /// </summary>
    private void ValidtgInteger(object sender, CancelEventArgs e) {
      // Attached to the Validating event of every two-character count box. Non-numeric text
      // cancels validation, so focus stays in the box. Numeric text is rewritten in the form that
      // FormatHelper.GiveIntAsStr gives.
      Control lTbx = (Control)sender;
      if (!CommonLib.ValidatingNumeric(lTbx.Text)) {
        e.Cancel = true;
      } else {
        lTbx.Text = FormatHelper.GiveIntAsStr(lTbx.Text);
      }
    }

    #region Button Actions

    /// <summary>
    /// ClickBtnSave
    /// </summary>
    private void ClickBtnSave(object sender, EventArgs e) {
      this.DoSave();
    }

    /// <summary>
    /// DoSave
    /// </summary>
    private bool DoSave() {
      // Returns true when nothing changed or the save succeeded, and false only when an exception
      // was caught. FrmClosing relies on this to cancel the close.
      bool result = true;
      if (ControlsChanged) {
        try {
          // Runs before any value is copied. An exception here or in any later step skips to the
          // catch, leaving the flag set and the form open.
          mDataMngr.CheckReturnFinalised(true);

          mAnxNoteDoc.Anx_Note = tbAnx_NoteDoc.Text;
          mAnxNoteXmpt.Anx_Note = tbAnx_NoteXmpt.Text;
          mAnxNoteSi.Anx_Note = tbAnx_NoteSi.Text;

          DocsInfo qDomsInfo = new DocsInfo();
          ((ReqSsnKey)qDomsInfo).CustId = mDataMngr.CurrentClient.Cust_Id;

          // Values in the bound controls are copied into mDocNos before it is attached to the
          // request.
          mFormDocNo.WriteValue(mDocNos);

          qDomsInfo.DocNos = mDocNos;
          qDomsInfo.AnxNoteDoc = mAnxNoteDoc;
          qDomsInfo.AnxNoteXmpt = mAnxNoteXmpt;
          qDomsInfo.AnxNoteSi = mAnxNoteSi;

          qDomsInfo.SetCustId_Module(mClientInterface.ITax.CurrentClient.Cust_Id);
          mDataMngr.DocsSave(qDomsInfo);
          String lSelectedClient = mClientInterface.ITax.CurrentClient.Cust_Cd;
          MessageBox.Show("Module for Client  '" + lSelectedClient + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          // Cleared before Close so that FrmClosing does not ask to save a second time.
          mControlsChanged = false;
          this.Close();
        } catch (Exception qExcp) {
          result = false;
          mClientInterface.DisplayException(qExcp);
        }
      }
      return result;
    }
    #endregion

    /// <summary>
    /// FrmClosing
    /// </summary>
    private void FrmClosing(object sender, FormClosingEventArgs e) {
      // Only an edited form asks. If the user answers Yes and the save fails, the close is
      // cancelled. If the user answers No, the form is disposed without saving.
      if (ControlsChanged) {
        DialogResult resYesNo = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        if (resYesNo.Equals(DialogResult.Yes)) {
          e.Cancel = !DoSave();
        } else {
          Dispose(true);
        }
      }
    }

    /// <summary>
    /// sicTabControl
    /// </summary>
    private void sicTabControl(object sender, EventArgs e) {
      // The pick-list controls are hidden on the count tab. On the other tabs the button is moved
      // to (649,356) and shown, while the list keeps whatever visibility it had.
      if (this.tabControl.SelectedTab == this.tpNoOfDocs) {
        this.btnAnnexList.Visible = false;
        this.lbxAnnexList.Visible = false;
        this.lblAnnexList.Visible = false;
      } else {
        this.btnAnnexList.Location = new Point(649, 356);
        this.btnAnnexList.Visible = true;
      }
    }

    #endregion

    #region Dispose & InitializeComponent

    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds four tabs. The count boxes use ValidtgInteger and the note boxes use
    /// EnterTbAnnexNote. The pick list, its label and its button start hidden, and minimum and
    /// maximum size fix the form at 787x468.
    /// </summary>
    private void InitializeComponent() {
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tpNoOfDocs = new System.Windows.Forms.TabPage();
      this.tbIe_Bs = new System.Windows.Forms.TextBox();
      this.lblIe_Bs = new System.Windows.Forms.Label();
      this.tbForm_10DB = new System.Windows.Forms.TextBox();
      this.lblForm_10DB = new System.Windows.Forms.Label();
      this.tbSecn_11 = new System.Windows.Forms.TextBox();
      this.lblSecn_11 = new System.Windows.Forms.Label();
      this.tbAudit_44AB = new System.Windows.Forms.TextBox();
      this.lblAudit_44AB = new System.Windows.Forms.Label();
      this.tbOthers = new System.Windows.Forms.TextBox();
      this.lblOthers = new System.Windows.Forms.Label();
      this.tbTds_Crtfct = new System.Windows.Forms.TextBox();
      this.lblTds_Crtfct = new System.Windows.Forms.Label();
      this.tbAudit_10BB = new System.Windows.Forms.TextBox();
      this.lblAudit_10BB = new System.Windows.Forms.Label();
      this.tbAudit_10B = new System.Windows.Forms.TextBox();
      this.lblAudit_10B = new System.Windows.Forms.Label();
      this.tbForm_10 = new System.Windows.Forms.TextBox();
      this.lblForm_10 = new System.Windows.Forms.Label();
      this.tpDocsAttchd = new System.Windows.Forms.TabPage();
      this.tbAnx_NoteDoc = new System.Windows.Forms.TextBox();
      this.tpXmptList = new System.Windows.Forms.TabPage();
      this.tbAnx_NoteXmpt = new System.Windows.Forms.TextBox();
      this.tpSofI = new System.Windows.Forms.TabPage();
      this.tbAnx_NoteSi = new System.Windows.Forms.TextBox();
      this.lblAnnexList = new System.Windows.Forms.Label();
      this.btnAnnexList = new System.Windows.Forms.Button();
      this.lbxAnnexList = new System.Windows.Forms.ListBox();
      this.btnSave = new System.Windows.Forms.Button();
      this.button2 = new System.Windows.Forms.Button();
      this.tabControl.SuspendLayout();
      this.tpNoOfDocs.SuspendLayout();
      this.tpDocsAttchd.SuspendLayout();
      this.tpXmptList.SuspendLayout();
      this.tpSofI.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl
      // 
      this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
      this.tabControl.Controls.Add(this.tpNoOfDocs);
      this.tabControl.Controls.Add(this.tpDocsAttchd);
      this.tabControl.Controls.Add(this.tpXmptList);
      this.tabControl.Controls.Add(this.tpSofI);
      this.tabControl.Cursor = System.Windows.Forms.Cursors.Hand;
      this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabControl.HotTrack = true;
      this.tabControl.Location = new System.Drawing.Point(3, 3);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.ShowToolTips = true;
      this.tabControl.Size = new System.Drawing.Size(773, 395);
      this.tabControl.TabIndex = 0;
      this.tabControl.TabStop = false;
      this.tabControl.SelectedIndexChanged += new System.EventHandler(this.sicTabControl);
      // 
      // tpNoOfDocs
      // 
      this.tpNoOfDocs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tpNoOfDocs.Controls.Add(this.tbIe_Bs);
      this.tpNoOfDocs.Controls.Add(this.lblIe_Bs);
      this.tpNoOfDocs.Controls.Add(this.tbForm_10DB);
      this.tpNoOfDocs.Controls.Add(this.lblForm_10DB);
      this.tpNoOfDocs.Controls.Add(this.tbSecn_11);
      this.tpNoOfDocs.Controls.Add(this.lblSecn_11);
      this.tpNoOfDocs.Controls.Add(this.tbAudit_44AB);
      this.tpNoOfDocs.Controls.Add(this.lblAudit_44AB);
      this.tpNoOfDocs.Controls.Add(this.tbOthers);
      this.tpNoOfDocs.Controls.Add(this.lblOthers);
      this.tpNoOfDocs.Controls.Add(this.tbTds_Crtfct);
      this.tpNoOfDocs.Controls.Add(this.lblTds_Crtfct);
      this.tpNoOfDocs.Controls.Add(this.tbAudit_10BB);
      this.tpNoOfDocs.Controls.Add(this.lblAudit_10BB);
      this.tpNoOfDocs.Controls.Add(this.tbAudit_10B);
      this.tpNoOfDocs.Controls.Add(this.lblAudit_10B);
      this.tpNoOfDocs.Controls.Add(this.tbForm_10);
      this.tpNoOfDocs.Controls.Add(this.lblForm_10);
      this.tpNoOfDocs.Location = new System.Drawing.Point(4, 25);
      this.tpNoOfDocs.Name = "tpNoOfDocs";
      this.tpNoOfDocs.Size = new System.Drawing.Size(765, 366);
      this.tpNoOfDocs.TabIndex = 2;
      this.tpNoOfDocs.Text = "No. of Docs";
      this.tpNoOfDocs.ToolTipText = "To get Printed these Details in RETURN Forms";
      this.tpNoOfDocs.UseVisualStyleBackColor = true;
      // 
      // tbIe_Bs
      // 
      this.tbIe_Bs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbIe_Bs.Location = new System.Drawing.Point(394, 273);
      this.tbIe_Bs.MaxLength = 2;
      this.tbIe_Bs.Name = "tbIe_Bs";
      this.tbIe_Bs.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.tbIe_Bs.Size = new System.Drawing.Size(40, 21);
      this.tbIe_Bs.TabIndex = 16;
      this.tbIe_Bs.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
      // 
      // lblIe_Bs
      // 
      this.lblIe_Bs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblIe_Bs.Location = new System.Drawing.Point(183, 276);
      this.lblIe_Bs.Name = "lblIe_Bs";
      this.lblIe_Bs.Size = new System.Drawing.Size(207, 16);
      this.lblIe_Bs.TabIndex = 15;
      this.lblIe_Bs.Text = "Income Expenditure / B-Sheet";
      this.lblIe_Bs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tbForm_10DB
      // 
      this.tbForm_10DB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbForm_10DB.Location = new System.Drawing.Point(394, 238);
      this.tbForm_10DB.MaxLength = 2;
      this.tbForm_10DB.Name = "tbForm_10DB";
      this.tbForm_10DB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.tbForm_10DB.Size = new System.Drawing.Size(40, 21);
      this.tbForm_10DB.TabIndex = 14;
      this.tbForm_10DB.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
      // 
      // lblForm_10DB
      // 
      this.lblForm_10DB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblForm_10DB.Location = new System.Drawing.Point(298, 240);
      this.lblForm_10DB.Name = "lblForm_10DB";
      this.lblForm_10DB.Size = new System.Drawing.Size(92, 16);
      this.lblForm_10DB.TabIndex = 13;
      this.lblForm_10DB.Text = "Form # 10DB";
      this.lblForm_10DB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tbSecn_11
      // 
      this.tbSecn_11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbSecn_11.Location = new System.Drawing.Point(394, 203);
      this.tbSecn_11.MaxLength = 2;
      this.tbSecn_11.Name = "tbSecn_11";
      this.tbSecn_11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.tbSecn_11.Size = new System.Drawing.Size(40, 21);
      this.tbSecn_11.TabIndex = 12;
      this.tbSecn_11.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
      // 
      // lblSecn_11
      // 
      this.lblSecn_11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSecn_11.Location = new System.Drawing.Point(243, 206);
      this.lblSecn_11.Name = "lblSecn_11";
      this.lblSecn_11.Size = new System.Drawing.Size(148, 17);
      this.lblSecn_11.TabIndex = 11;
      this.lblSecn_11.Text = "Application u/s 11(1)";
      this.lblSecn_11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tbAudit_44AB
      // 
      this.tbAudit_44AB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbAudit_44AB.Location = new System.Drawing.Point(394, 133);
      this.tbAudit_44AB.MaxLength = 2;
      this.tbAudit_44AB.Name = "tbAudit_44AB";
      this.tbAudit_44AB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.tbAudit_44AB.Size = new System.Drawing.Size(40, 21);
      this.tbAudit_44AB.TabIndex = 8;
      this.tbAudit_44AB.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
      // 
      // lblAudit_44AB
      // 
      this.lblAudit_44AB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAudit_44AB.Location = new System.Drawing.Point(236, 136);
      this.lblAudit_44AB.Name = "lblAudit_44AB";
      this.lblAudit_44AB.Size = new System.Drawing.Size(153, 16);
      this.lblAudit_44AB.TabIndex = 7;
      this.lblAudit_44AB.Text = "Audit Report u/s 44AB";
      this.lblAudit_44AB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tbOthers
      // 
      this.tbOthers.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbOthers.Location = new System.Drawing.Point(394, 308);
      this.tbOthers.MaxLength = 2;
      this.tbOthers.Name = "tbOthers";
      this.tbOthers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.tbOthers.Size = new System.Drawing.Size(40, 21);
      this.tbOthers.TabIndex = 18;
      this.tbOthers.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
      // 
      // lblOthers
      // 
      this.lblOthers.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblOthers.Location = new System.Drawing.Point(341, 310);
      this.lblOthers.Name = "lblOthers";
      this.lblOthers.Size = new System.Drawing.Size(51, 16);
      this.lblOthers.TabIndex = 17;
      this.lblOthers.Text = "Others";
      this.lblOthers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tbTds_Crtfct
      // 
      this.tbTds_Crtfct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbTds_Crtfct.Location = new System.Drawing.Point(394, 28);
      this.tbTds_Crtfct.MaxLength = 2;
      this.tbTds_Crtfct.Name = "tbTds_Crtfct";
      this.tbTds_Crtfct.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.tbTds_Crtfct.Size = new System.Drawing.Size(40, 21);
      this.tbTds_Crtfct.TabIndex = 2;
      this.tbTds_Crtfct.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
      // 
      // lblTds_Crtfct
      // 
      this.lblTds_Crtfct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTds_Crtfct.Location = new System.Drawing.Point(278, 31);
      this.lblTds_Crtfct.Name = "lblTds_Crtfct";
      this.lblTds_Crtfct.Size = new System.Drawing.Size(112, 15);
      this.lblTds_Crtfct.TabIndex = 1;
      this.lblTds_Crtfct.Text = "TDS Certificates";
      this.lblTds_Crtfct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tbAudit_10BB
      // 
      this.tbAudit_10BB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbAudit_10BB.Location = new System.Drawing.Point(394, 98);
      this.tbAudit_10BB.MaxLength = 2;
      this.tbAudit_10BB.Name = "tbAudit_10BB";
      this.tbAudit_10BB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.tbAudit_10BB.Size = new System.Drawing.Size(40, 21);
      this.tbAudit_10BB.TabIndex = 6;
      this.tbAudit_10BB.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
      // 
      // lblAudit_10BB
      // 
      this.lblAudit_10BB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAudit_10BB.Location = new System.Drawing.Point(203, 104);
      this.lblAudit_10BB.Name = "lblAudit_10BB";
      this.lblAudit_10BB.Size = new System.Drawing.Size(186, 13);
      this.lblAudit_10BB.TabIndex = 5;
      this.lblAudit_10BB.Text = "Audit Report - Form # 10BB";
      this.lblAudit_10BB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tbAudit_10B
      // 
      this.tbAudit_10B.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbAudit_10B.Location = new System.Drawing.Point(394, 63);
      this.tbAudit_10B.MaxLength = 2;
      this.tbAudit_10B.Name = "tbAudit_10B";
      this.tbAudit_10B.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.tbAudit_10B.Size = new System.Drawing.Size(40, 21);
      this.tbAudit_10B.TabIndex = 4;
      this.tbAudit_10B.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
      // 
      // lblAudit_10B
      // 
      this.lblAudit_10B.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAudit_10B.Location = new System.Drawing.Point(211, 66);
      this.lblAudit_10B.Name = "lblAudit_10B";
      this.lblAudit_10B.Size = new System.Drawing.Size(179, 16);
      this.lblAudit_10B.TabIndex = 3;
      this.lblAudit_10B.Text = "Audit Report - Form # 10B ";
      this.lblAudit_10B.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tbForm_10
      // 
      this.tbForm_10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbForm_10.Location = new System.Drawing.Point(394, 168);
      this.tbForm_10.MaxLength = 2;
      this.tbForm_10.Name = "tbForm_10";
      this.tbForm_10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.tbForm_10.Size = new System.Drawing.Size(40, 21);
      this.tbForm_10.TabIndex = 10;
      this.tbForm_10.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
      // 
      // lblForm_10
      // 
      this.lblForm_10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblForm_10.Location = new System.Drawing.Point(249, 170);
      this.lblForm_10.Name = "lblForm_10";
      this.lblForm_10.Size = new System.Drawing.Size(142, 16);
      this.lblForm_10.TabIndex = 9;
      this.lblForm_10.Text = "Form # 10 u/s 11(2)";
      this.lblForm_10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tpDocsAttchd
      // 
      this.tpDocsAttchd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tpDocsAttchd.Controls.Add(this.tbAnx_NoteDoc);
      this.tpDocsAttchd.Location = new System.Drawing.Point(4, 25);
      this.tpDocsAttchd.Name = "tpDocsAttchd";
      this.tpDocsAttchd.Size = new System.Drawing.Size(765, 366);
      this.tpDocsAttchd.TabIndex = 0;
      this.tpDocsAttchd.Text = "Documents Attached";
      this.tpDocsAttchd.ToolTipText = "Documents Attached  to get Printed in RETURN Forms";
      this.tpDocsAttchd.UseVisualStyleBackColor = true;
      // 
      // tbAnx_NoteDoc
      // 
      this.tbAnx_NoteDoc.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbAnx_NoteDoc.Location = new System.Drawing.Point(8, 8);
      this.tbAnx_NoteDoc.Multiline = true;
      this.tbAnx_NoteDoc.Name = "tbAnx_NoteDoc";
      this.tbAnx_NoteDoc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.tbAnx_NoteDoc.Size = new System.Drawing.Size(610, 352);
      this.tbAnx_NoteDoc.TabIndex = 0;
      this.tbAnx_NoteDoc.Enter += new System.EventHandler(this.EnterTbAnnexNote);
      // 
      // tpXmptList
      // 
      this.tpXmptList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tpXmptList.Controls.Add(this.tbAnx_NoteXmpt);
      this.tpXmptList.Location = new System.Drawing.Point(4, 25);
      this.tpXmptList.Name = "tpXmptList";
      this.tpXmptList.Size = new System.Drawing.Size(765, 366);
      this.tpXmptList.TabIndex = 1;
      this.tpXmptList.Text = "Exempt Income List";
      this.tpXmptList.ToolTipText = "Exempt Income List to get Printed in RETURN Forms";
      this.tpXmptList.UseVisualStyleBackColor = true;
      // 
      // tbAnx_NoteXmpt
      // 
      this.tbAnx_NoteXmpt.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbAnx_NoteXmpt.Location = new System.Drawing.Point(8, 8);
      this.tbAnx_NoteXmpt.Multiline = true;
      this.tbAnx_NoteXmpt.Name = "tbAnx_NoteXmpt";
      this.tbAnx_NoteXmpt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.tbAnx_NoteXmpt.Size = new System.Drawing.Size(610, 352);
      this.tbAnx_NoteXmpt.TabIndex = 0;
      this.tbAnx_NoteXmpt.Enter += new System.EventHandler(this.EnterTbAnnexNote);
      // 
      // tpSofI
      // 
      this.tpSofI.Controls.Add(this.tbAnx_NoteSi);
      this.tpSofI.Location = new System.Drawing.Point(4, 25);
      this.tpSofI.Name = "tpSofI";
      this.tpSofI.Size = new System.Drawing.Size(765, 366);
      this.tpSofI.TabIndex = 3;
      this.tpSofI.Text = "S of I Notes";
      this.tpSofI.UseVisualStyleBackColor = true;
      // 
      // tbAnx_NoteSi
      // 
      this.tbAnx_NoteSi.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbAnx_NoteSi.Location = new System.Drawing.Point(8, 8);
      this.tbAnx_NoteSi.Multiline = true;
      this.tbAnx_NoteSi.Name = "tbAnx_NoteSi";
      this.tbAnx_NoteSi.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.tbAnx_NoteSi.Size = new System.Drawing.Size(610, 352);
      this.tbAnx_NoteSi.TabIndex = 4;
      this.tbAnx_NoteSi.Enter += new System.EventHandler(this.EnterTbAnnexNote);
      // 
      // lblAnnexList
      // 
      this.lblAnnexList.BackColor = System.Drawing.Color.Silver;
      this.lblAnnexList.Location = new System.Drawing.Point(4, 408);
      this.lblAnnexList.Name = "lblAnnexList";
      this.lblAnnexList.Size = new System.Drawing.Size(237, 16);
      this.lblAnnexList.TabIndex = 7;
      this.lblAnnexList.Text = "A n n e x u r e     N o t e s     L i s t ";
      this.lblAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblAnnexList.Visible = false;
      this.lblAnnexList.DoubleClick += new System.EventHandler(this.DblClickLbxAnnexList);
      // 
      // btnAnnexList
      // 
      this.btnAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnAnnexList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnAnnexList.Location = new System.Drawing.Point(576, 401);
      this.btnAnnexList.Name = "btnAnnexList";
      this.btnAnnexList.Size = new System.Drawing.Size(115, 34);
      this.btnAnnexList.TabIndex = 6;
      this.btnAnnexList.Text = "        Select Anex Notes";
      this.btnAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnnexList.Visible = false;
      this.btnAnnexList.Click += new System.EventHandler(this.ClickBtnAnnexList);
      // 
      // lbxAnnexList
      // 
      this.lbxAnnexList.BackColor = System.Drawing.Color.Silver;
      this.lbxAnnexList.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbxAnnexList.HorizontalScrollbar = true;
      this.lbxAnnexList.ItemHeight = 12;
      this.lbxAnnexList.Location = new System.Drawing.Point(248, 403);
      this.lbxAnnexList.Name = "lbxAnnexList";
      this.lbxAnnexList.Size = new System.Drawing.Size(140, 28);
      this.lbxAnnexList.TabIndex = 5;
      this.lbxAnnexList.Visible = false;
      this.lbxAnnexList.DoubleClick += new System.EventHandler(this.DblClickLbxAnnexList);
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(697, 402);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 26);
      this.btnSave.TabIndex = 2;
      this.btnSave.Text = "Save";
      this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
      // 
      // button2
      // 
      this.button2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.button2.Location = new System.Drawing.Point(625, 362);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(112, 29);
      this.button2.TabIndex = 2;
      this.button2.Text = "        Select From List";
      this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // FrmAnxDocsXmptList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Gray;
      this.ClientSize = new System.Drawing.Size(779, 434);
      this.Controls.Add(this.lbxAnnexList);
      this.Controls.Add(this.lblAnnexList);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.btnAnnexList);
      this.Controls.Add(this.tabControl);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(787, 468);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(787, 468);
      this.Name = "FrmAnxDocsXmptList";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "M i s c e l l a n e o u s";
      this.Shown += new System.EventHandler(this.ShownFrmAnxDocs);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
      this.tabControl.ResumeLayout(false);
      this.tpNoOfDocs.ResumeLayout(false);
      this.tpNoOfDocs.PerformLayout();
      this.tpDocsAttchd.ResumeLayout(false);
      this.tpDocsAttchd.PerformLayout();
      this.tpXmptList.ResumeLayout(false);
      this.tpXmptList.PerformLayout();
      this.tpSofI.ResumeLayout(false);
      this.tpSofI.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
