/*
 * Edits the current client's exempt income rows and an annexure note, loading them when the form
 * is first shown and saving them through the client interface's ITax data manager. The constructor
 * sets up layout, button styles and change events. The Shown handler then fetches the data and
 * binds it into the parameter control and the note binding. Any later edit goes through
 * ControlsChangedHandler, which sets the dirty flag and enables Save. DoSave drops rows whose
 * first amount is zero and writes the rest; closing with unsaved changes offers to save and keeps
 * the form open if saving fails.
 */
namespace BrileNex.ITax0910.Forms {

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;
using d = System.Drawing;

internal class FrmAnxXmptIncm : Form {
	#region              Class Constructor  &  Class Initializer
	/// <summary>
	/// This class constructor is used to create the object for this 
	/// Exempt Income Form.
	/// </summary>
	/// <param name="pClientInterface">
	/// <see cref="BrileNex.Apps0910.Forms.iClientInterface"/>
	/// </param> 
	public FrmAnxXmptIncm(iClientInterface pClientInterface) {
		mClientInterface = pClientInterface;
		// The data manager is taken from the client interface before any control exists, so every
		// later load and save goes through this one object.
		mDataMngr = mClientInterface.ITax;
		InitializeComponent();
		CustomInitialize();
		return;
	}

	/// <summary>
	/// Both change events are subscribed here, before any data is loaded, so the binding done later
	/// in RetrieveData also fires them; RetrieveData therefore resets the dirty flag and Save
	/// button afterwards.
	/// </summary>
	private void CustomInitialize() {
		this.SuspendLayout();
		mFormAnxNotes = new tattva2.forms.FormBinding<Anx_Notes>(this);
		npcXmptIncm.ParamDescCol.Width = 300;
		npcXmptIncm.Splitter.SplitterDistance = 135;

		Utils_Gui.SetFormProperties(this as Form, ConstantsGui.KlrForm, null, null);
		Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
		Utils_Gui.SetButtonProperties(btnClear, Messages.Gui_ToolTip_BtnClear, false, ConstBttn.KlrClear, "btnClear", Cursors.Hand);
		Utils_Gui.SetButtonProperties(btnAnnexList, Messages.Gui_ToolTip_BtnPickAnxNotes, false, ConstBttn.KlrAnxNList, "btnAxNotes", Cursors.Hand);
		Utils_Gui.SetButtonProperties(btnReport, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
		Utils_Gui.SetTabPgKlr(new TabPage[] { tpXmptIncm, tpAnxNote }, ConstantsGui.KlrScrn_DE, "");
		mFormAnxNotes.Changed += new EventHandler(ControlsChangedHandler);
		RetrieveParams();
		npcXmptIncm.NpcChanged += new EventHandler(ControlsChangedHandler);
		this.ResumeLayout(false);
		return;
	}
	#endregion

	#region              Private Data Control
	private void RetrieveParams() {
		// Uses the same master parameter key as BindXmptIncm; this copy is what the Clear button
		// resets against.
		mParams = MasterParams.Instance["072", 5];
		return;
	}

	/// <summary>
	/// If any step throws, the error is shown and mCloseThisForm is set, and the Shown handler then
	/// closes the form.
	/// </summary>
	private void RetrieveData() {
		XmptIncmInfo lInfo = null;
		try {
			lInfo = mDataMngr.XmptIncmRetrieve(new XmptIncmInfo());
			string[] lParticList = Mst_Partic.GetStringArray(lInfo.MasterParticNotes);
			npcXmptIncm.ParticItems.AddRange(lParticList);
			mXmptIData.AddRange(lInfo.XmptIMn);
			lbxAnnexList.DataSource = lInfo.MasterAnxNotes;
			lbxAnnexList.DisplayMember = "Anx_Note";
			lbxAnnexList.ValueMember = "Anx_Note";
			BindXmptIncm(lInfo);
			mAnxNotes = lInfo.AnxNotes;
			// A client with no stored note gets an empty one, so DoSave can always assign the note
			// text without a null check.
			if (mAnxNotes == null) { mAnxNotes = new Anx_Notes(); }
			mFormAnxNotes.Bind(mAnxNotes);
			// Binding above raised the change handlers, so the flag and Save button are reset only
			// after all binding is done.
			ControlsChanged = false;
			btnSave.Enabled = false;
		} catch (Exception lErr) {
			mClientInterface.DisplayException(lErr);
			mCloseThisForm = true;
		}
		return;
	}

	private void BindXmptIncm(XmptIncmInfo pInfo) {
		// Reads the master parameters again instead of reusing mParams, though the key is the
		// same.
		npcXmptIncm.Bind<Anx_Misc_Prm>(mClientInterface, pInfo.XmptIMn, MasterParams.Instance["072", 5]);
		ControlsChanged = false;
		tabControl.SelectedTab = tpXmptIncm;
		return;
	}
	#endregion

	#region              Private Event Handlers
	private void ShownFrmAnxXmptIncm(object sender, EventArgs e) {
		Utils_Gui.CycleThroughTabPages(tabControl);
		RetrieveData();
		// Closes at once when loading failed, before the user can edit a partly bound form.
		if (mCloseThisForm == true) { this.Close(); }
		ControlsChanged = false;
		return;
	}

	private void npc_ValidateData(NewPrmCtrlEventArgs pEvent) {
		npch_Xi.HandleValidateDataEvent(pEvent);
		return;
	}

	private void ClickBtnAnnexList(object sender, EventArgs e) {
		// List and caption start hidden and are toggled together, so they always share one
		// visibility.
		lbxAnnexList.Visible = !(lbxAnnexList.Visible);
		lblAnnexList.Visible = !(lblAnnexList.Visible);
		return;
	}

	/// <summary>
	/// Moving into the note text box hides the pick list again.
	/// </summary>
	private void EnterTbAnnexNotes(object sender, EventArgs e) {
		lbxAnnexList.Visible = false;
		lblAnnexList.Visible = false;
		return;
	}

	private void DblClickLbxAnnexList(object sender, EventArgs e) {
		AddAnexNotes();
		return;
	}

	private void AddAnexNotes() {
		// The helper's returned string replaces the whole note text.
		tbAnx_Note.Text = Utils_Gui.AddAnexNotes(tbAnx_Note, lbxAnnexList);
		return;
	}
	#endregion

	#region              Private Functions
	private bool ControlsChanged {
		get { return mControlsChanged; }
		set { mControlsChanged = value; }
	}	//	property: ControlsChanged

	private void ControlsChangedHandler(object pSender, EventArgs pEvent) {
		this.ControlsChanged = true;
		btnSave.Enabled = true;
		return;
	}	//	ControlsChangedHandler

	private void ClickBtnSave(object sender, EventArgs e) {
		DoSave();
		return;
	}	//	ClickBtnSave

	/// <summary>
	/// Returns true when nothing changed or the save completed, and false only when a step threw;
	/// on failure ControlsChanged stays set so closing asks again.
	/// </summary>
	private bool DoSave() {
		bool lReturnValue = true;
		if (ControlsChanged == true) {
			try {
				mDataMngr.CheckReturnFinalised(true);
				// The note text is copied into the bound note object before it is placed in the
				// info object that is saved.
				mAnxNotes.Anx_Note = tbAnx_Note.Text;
				XmptIncmInfo lXmptIncmInfo = new XmptIncmInfo();
				lXmptIncmInfo.CustId = mDataMngr.CurrentClient.Cust_Id;
				lXmptIncmInfo.AnxNotes = mAnxNotes;
				lXmptIncmInfo.XmptIMn = FilterBadDataBeforeSaveMn(npcXmptIncm.Data<Anx_Misc_Prm>());
				lXmptIncmInfo.SetCustIdModule(mClientInterface.ITax.CurrentClient.Cust_Id);
				mDataMngr.XmptIncmSave(lXmptIncmInfo);
				string lCustCd = mClientInterface.ITax.CurrentClient.Cust_Cd;
				MessageBox.Show("Exempt Income Module for Client  '" + lCustCd + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				ControlsChanged = false;
				// After a good save the form returns to the first tab and calls the report manager
				// with false, while the Report button passes true.
				tabControl.SelectedIndex = 0;
				mClientInterface.RepManager.XmptIncm(false);
			} catch (Exception lErr) {
				lReturnValue = false;
				mClientInterface.DisplayException(lErr);
			}
		}
		return lReturnValue;
	}

	/// <summary>
	/// Removes rows from the passed list itself and returns them as an array; doomed rows are
	/// gathered first because removing inside the foreach would throw. Example: amounts 500, 0 and
	/// 120 give back two rows. The test is an exact match with 0.0.
	/// </summary>
	private Anx_Misc_Prm[] FilterBadDataBeforeSaveMn(List<Anx_Misc_Prm> pList) {
		List<Anx_Misc_Prm> lDelList = new List<Anx_Misc_Prm>();
		foreach(Anx_Misc_Prm lOb in pList) {
			if (lOb.M_Amt1 == 0.0) { lDelList.Add(lOb); }
		}
		foreach(Anx_Misc_Prm lOb in lDelList) { pList.Remove(lOb); }
		return pList.ToArray();
	}

	/// <summary>
	/// Marks the form changed even when every amount was already zero.
	/// </summary>
	private void ClickBtnClear(object sender, EventArgs e) {
		npcXmptIncm.ClearParamAmounts(mParams);
		ControlsChangedHandler(sender, e);
		return;
	}	//	method: ClickBtnClear

	private void FrmClosing(object sender, FormClosingEventArgs e) {
		if (ControlsChanged == true) {
			DialogResult lDialogResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, 
			MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			// Yes saves and cancels the close if the save fails; No disposes the form directly and
			// discards the edits.
			if (lDialogResult.Equals(DialogResult.Yes)) { e.Cancel = !(DoSave()); } else { Dispose(true); }
		}
		return;
	}

	private void ClickBtnReport(object sender, EventArgs e) {
		mClientInterface.RepManager.XmptIncm(true);
		return;
	}
	#endregion

	#region              GUI Generated Events
	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region áVisual Studio Code Generated
	/// <summary>
	/// This method is used by the Visual Studio GUI generating tools to get this class's GUI set.
	/// </summary>
	private void InitializeComponent() {
		this.tabControl = new System.Windows.Forms.TabControl();
		this.tpXmptIncm = new System.Windows.Forms.TabPage();
		this.npcXmptIncm = new BrileNex.ITax0910.Forms.NewPrmCtrl();
		this.lblXmptIncm = new System.Windows.Forms.Label();
		this.tpAnxNote = new System.Windows.Forms.TabPage();
		this.lblAnnexList = new System.Windows.Forms.Label();
		this.btnAnnexList = new System.Windows.Forms.Button();
		this.lbxAnnexList = new System.Windows.Forms.ListBox();
		this.tbAnx_Note = new System.Windows.Forms.TextBox();
		this.btnSave = new System.Windows.Forms.Button();
		this.btnClear = new System.Windows.Forms.Button();
		this.btnReport = new System.Windows.Forms.Button();
		this.tabControl.SuspendLayout();
		this.tpXmptIncm.SuspendLayout();
		this.tpAnxNote.SuspendLayout();
		this.SuspendLayout();
		// 
		// tabControl
		// 
		this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
		this.tabControl.Controls.Add(this.tpXmptIncm);
		this.tabControl.Controls.Add(this.tpAnxNote);
		this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.tabControl.HotTrack = true;
		this.tabControl.Location = new System.Drawing.Point(3, 3);
		this.tabControl.Name = "tabControl";
		this.tabControl.SelectedIndex = 0;
		this.tabControl.ShowToolTips = true;
		this.tabControl.Size = new System.Drawing.Size(773, 395);
		this.tabControl.TabIndex = 0;
		this.tabControl.TabStop = false;
		// 
		// tpXmptIncm
		// 
		this.tpXmptIncm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tpXmptIncm.Controls.Add(this.npcXmptIncm);
		this.tpXmptIncm.Controls.Add(this.lblXmptIncm);
		this.tpXmptIncm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.tpXmptIncm.Location = new System.Drawing.Point(4, 25);
		this.tpXmptIncm.Name = "tpXmptIncm";
		this.tpXmptIncm.Size = new System.Drawing.Size(765, 366);
		this.tpXmptIncm.TabIndex = 0;
		this.tpXmptIncm.Text = "Exempt Income";
		this.tpXmptIncm.ToolTipText = "All the Incomes Claimed as Exempt";
		// 
		// npcXmptIncm
		// 
		this.npcXmptIncm.Location = new System.Drawing.Point(149, 8);
		this.npcXmptIncm.MinimumSize = new System.Drawing.Size(350, 200);
		this.npcXmptIncm.Name = "npcXmptIncm";
		this.npcXmptIncm.ParticConfig = 1;
		this.npcXmptIncm.SectionsColumnVisible = true;
		this.npcXmptIncm.Size = new System.Drawing.Size(482, 344);
		this.npcXmptIncm.TabIndex = 5;
		this.npcXmptIncm.ValidateData += new BrileNex.ITax0910.Forms.NewPrmCtrlEventHandler(this.npc_ValidateData);
		// 
		// lblXmptIncm
		// 
		this.lblXmptIncm.BackColor = System.Drawing.Color.Tan;
		this.lblXmptIncm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblXmptIncm.Location = new System.Drawing.Point(8, 6);
		this.lblXmptIncm.Name = "lblXmptIncm";
		this.lblXmptIncm.Size = new System.Drawing.Size(532, 0);
		this.lblXmptIncm.TabIndex = 4;
		this.lblXmptIncm.Text = "Income  Claimed  To  Be  Exempt ";
		this.lblXmptIncm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// tpAnxNote
		// 
		this.tpAnxNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tpAnxNote.Controls.Add(this.lblAnnexList);
		this.tpAnxNote.Controls.Add(this.btnAnnexList);
		this.tpAnxNote.Controls.Add(this.lbxAnnexList);
		this.tpAnxNote.Controls.Add(this.tbAnx_Note);
		this.tpAnxNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.tpAnxNote.Location = new System.Drawing.Point(4, 25);
		this.tpAnxNote.Name = "tpAnxNote";
		this.tpAnxNote.Size = new System.Drawing.Size(765, 366);
		this.tpAnxNote.TabIndex = 1;
		this.tpAnxNote.Text = "Annexure Notes";
		this.tpAnxNote.ToolTipText = "Notes FED in here will be Printed below this Annexure";
		// 
		// lblAnnexList
		// 
		this.lblAnnexList.BackColor = System.Drawing.Color.Silver;
		this.lblAnnexList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblAnnexList.Location = new System.Drawing.Point(349, 4);
		this.lblAnnexList.Name = "lblAnnexList";
		this.lblAnnexList.Size = new System.Drawing.Size(265, 16);
		this.lblAnnexList.TabIndex = 3;
		this.lblAnnexList.Text = "A n n e x u r e     N o t e s     L i s t ";
		this.lblAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblAnnexList.Visible = false;
		// 
		// btnAnnexList
		// 
		this.btnAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.btnAnnexList.Location = new System.Drawing.Point(644, 327);
		this.btnAnnexList.Name = "btnAnnexList";
		this.btnAnnexList.Size = new System.Drawing.Size(112, 34);
		this.btnAnnexList.TabIndex = 2;
		this.btnAnnexList.Text = "Select         Anex  Notes";
		this.btnAnnexList.Click += new System.EventHandler(this.ClickBtnAnnexList);
		// 
		// lbxAnnexList
		// 
		this.lbxAnnexList.BackColor = System.Drawing.Color.Silver;
		this.lbxAnnexList.HorizontalScrollbar = true;
		this.lbxAnnexList.Location = new System.Drawing.Point(177, 20);
		this.lbxAnnexList.Name = "lbxAnnexList";
		this.lbxAnnexList.Size = new System.Drawing.Size(578, 303);
		this.lbxAnnexList.TabIndex = 1;
		this.lbxAnnexList.Visible = false;
		this.lbxAnnexList.DoubleClick += new System.EventHandler(this.DblClickLbxAnnexList);
		// 
		// tbAnx_Note
		// 
		this.tbAnx_Note.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.tbAnx_Note.Location = new System.Drawing.Point(7, 6);
		this.tbAnx_Note.Multiline = true;
		this.tbAnx_Note.Name = "tbAnx_Note";
		this.tbAnx_Note.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.tbAnx_Note.Size = new System.Drawing.Size(606, 353);
		this.tbAnx_Note.TabIndex = 0;
		this.tbAnx_Note.Enter += new System.EventHandler(this.EnterTbAnnexNotes);
		// 
		// btnSave
		// 
		this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnSave.Location = new System.Drawing.Point(588, 402);
		this.btnSave.Name = "btnSave";
		this.btnSave.Size = new System.Drawing.Size(75, 26);
		this.btnSave.TabIndex = 4;
		this.btnSave.Text = "Save";
		this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
		// 
		// btnClear
		// 
		this.btnClear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnClear.Location = new System.Drawing.Point(484, 402);
		this.btnClear.Name = "btnClear";
		this.btnClear.Size = new System.Drawing.Size(75, 26);
		this.btnClear.TabIndex = 3;
		this.btnClear.Text = "Clear";
		this.btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnClear.Click += new System.EventHandler(this.ClickBtnClear);
		// 
		// btnReport
		// 
		this.btnReport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.btnReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnReport.Location = new System.Drawing.Point(693, 402);
		this.btnReport.Name = "btnReport";
		this.btnReport.Size = new System.Drawing.Size(75, 26);
		this.btnReport.TabIndex = 2;
		this.btnReport.Text = "Report";
		this.btnReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
		// 
		// FrmAnxXmptIncm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(779, 434);
		this.Controls.Add(this.tabControl);
		this.Controls.Add(this.btnReport);
		this.Controls.Add(this.btnClear);
		this.Controls.Add(this.btnSave);
		this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.HelpButton = true;
		this.MaximizeBox = false;
		this.MaximumSize = new System.Drawing.Size(787, 468);
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(787, 468);
		this.Name = "FrmAnxXmptIncm";
		this.ShowIcon = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Income  Claimed  Exempt  U/s 10";
		this.Shown += new System.EventHandler(this.ShownFrmAnxXmptIncm);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
		this.tabControl.ResumeLayout(false);
		this.tpXmptIncm.ResumeLayout(false);
		this.tpAnxNote.ResumeLayout(false);
		this.tpAnxNote.PerformLayout();
		this.ResumeLayout(false);
	}
	#endregion
	#endregion

	#region              Private Data Members
	/// <summary>
	/// Dirty flag read by DoSave and FrmClosing.
	/// </summary>
	private bool mControlsChanged = false;
	/// <summary>
	/// Set only when RetrieveData fails.
	/// </summary>
	private bool mCloseThisForm = false;
	private iClientInterface mClientInterface = null; 
	private iGuiITax mDataMngr = null;
	private Parameter[] mParams = null;
	/// <summary>
	/// Receives the loaded exempt income rows.
	/// </summary>
	private List<Anx_Misc_Prm> mXmptIData = new List<Anx_Misc_Prm>();
	private tattva2.forms.FormBinding<Anx_Notes> mFormAnxNotes = null;
	private Anx_Notes mAnxNotes = null;
	private List<string> mParticList = new List<string>();

	/// <summary>
	/// Handles the parameter control's validation events passed on by npc_ValidateData.
	/// </summary>
	private NewPrmCtrlHelper<Anx_Misc_Prm> npch_Xi = new NewPrmCtrlHelper<Anx_Misc_Prm>();
#region GUI Generated Controls
	private System.Windows.Forms.TabPage tpAnxNote;
	private System.Windows.Forms.ListBox lbxAnnexList;
	private System.Windows.Forms.Button btnReport;
	private System.Windows.Forms.TextBox tbAnx_Note;
	private System.Windows.Forms.TabPage tpXmptIncm;
	private System.Windows.Forms.Button btnAnnexList;
	private System.Windows.Forms.Button btnClear;
	private System.Windows.Forms.Label lblAnnexList;
	private System.Windows.Forms.Button btnSave;
	private System.Windows.Forms.TabControl tabControl;
	private System.Windows.Forms.Label lblXmptIncm;

		private BrileNex.ITax0910.Forms.NewPrmCtrl npcXmptIncm;

		private System.ComponentModel.IContainer components = null;
#endregion
	#endregion
}	//	class: FrmAnxXmptIncm
}	//	namespace: BrileNex.ITax0910.Forms
