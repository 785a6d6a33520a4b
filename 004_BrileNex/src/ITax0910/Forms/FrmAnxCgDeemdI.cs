/*
 * Edits one client's deemed-income rows and an annexure note in a WinForms dialog. When the form
 * is shown, RetrieveData loads a CgDiInfo from the ITax data manager. It binds the rows to the
 * grid through a BindingList wrapped around mDiData, and binds the notes through FormBinding.
 * Editing a grid cell, deleting a row or changing a bound note sets ControlsChanged, which enables
 * Save. DoSave drops invalid rows, sends everything to CgDiSave and refreshes the report. Closing
 * with unsaved changes offers to save, and the form stays open if that save fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using tattva2.forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
  ///<summary>Summary description for FrmAnxCgDeemdI </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1035:ICollectionImplementationsHaveStronglyTypedMembers")]
  internal class FrmAnxCgDeemdI : System.Windows.Forms.Form
  {
    #region Private Member Variable
    private System.Windows.Forms.TabPage tpAnxNote;
    private System.Windows.Forms.ListBox lbxAnnexList;
    private System.Windows.Forms.TabPage tpDeemdIncm;
    private System.Windows.Forms.Button btnReport;
    private System.Windows.Forms.TextBox tbAnx_Note;
    private System.Windows.Forms.Button btnAnnexList;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Label lblAnnexList;
    private System.Windows.Forms.Button btnReLoad;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.DataGridView dgvDeemdIncm;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDi_Desc;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDi_SV_Amt;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDi_WDV_Amt;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDi_Purchase;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDi_Expense;
    private bool mControlsChanged = false;
    private bool mCloseThisForm = false;
    private iClientInterface mClientInterface = null;
    private iGuiITax mDataMngr = null;
    /// <summary>
    /// Backing list for the grid; mblDiData wraps it, so direct changes to this list must be
    /// followed by ResetBindings on mblDiData for the grid to show them.
    /// </summary>
    private List<Anx_CG_Deem> mDiData = new List<Anx_CG_Deem>();
    private BindingList<Anx_CG_Deem> mblDiData = null;
    private FormBinding<Anx_Notes> mFormAnxNotes = null;
    private Anx_Notes mAnxNotes = null;
    private List<string> mParticList = new List<string>();
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Constructor & custom initialization
    public FrmAnxCgDeemdI(iClientInterface pClientInterface)
    { mClientInterface = pClientInterface;
      mDataMngr = mClientInterface.ITax;
      InitializeComponent();
      CustomInitialize();
    }
    private void CustomInitialize()
    {
      SuspendLayout();
      // Created here but only bound in RetrieveData; its Changed event is hooked below so edits to
      // bound note controls mark the form dirty.
      mFormAnxNotes = new FormBinding<Anx_Notes>(this);
      dgvDeemdIncm.AutoGenerateColumns = false;
      Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);
      Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", System.Windows.Forms.Cursors.Hand);
      Utils_Gui.SetButtonProperties(btnAnnexList, Messages.Gui_ToolTip_BtnPickAnxNotes, false, ConstBttn.KlrAnxNList, "btnAxNotes", Cursors.Hand);
      Utils_Gui.SetButtonProperties(btnReport, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
      // The reload button gets a plain tooltip here because the helper is not used for it; the
      // designer keeps it hidden.
      ToolTip lTip = new System.Windows.Forms.ToolTip(); lTip.SetToolTip(btnReLoad, "Pick up All unpicked DATA from Depreciation Module");
      Utils_Gui.SetTabPgKlr(new TabPage[] { tpDeemdIncm, tpAnxNote }, ConstantsGui.KlrScrn_DE, "");
      mFormAnxNotes.Changed += new EventHandler(ControlsChangedHandler);
      ResumeLayout(false);
    }
    private void RetrieveData()
    {  try
      { CgDiInfo lCgDiInfo = mDataMngr.CgDiRetrieve();
        // AddRange appends to mDiData, which is still empty because Shown fires once per form.
        mDiData.AddRange(lCgDiInfo.DiMn);
        BindCgDi();
        lbxAnnexList.DataSource = lCgDiInfo.MasterAnxNotes;
        lbxAnnexList.DisplayMember = "Anx_Note";
        lbxAnnexList.ValueMember = "Anx_Note";
        mAnxNotes = lCgDiInfo.AnxNotes;
        // A missing notes record is replaced by a new one so DoSave can assign Anx_Note without a
        // null check.
        if (mAnxNotes == null) { mAnxNotes = new Anx_Notes(); }
        mFormAnxNotes.Bind(mAnxNotes);
        ControlsChanged = false;
        btnSave.Enabled = false;     
      }
      catch (Exception exp)
      { mClientInterface.DisplayException(exp);
        // The form cannot close from inside this load step, so the flag is checked by
        // ShownFrmAnxDi after RetrieveData returns.
        mCloseThisForm = true;
      }
    }
    private void BindCgDi()
    { mblDiData = new BindingList<Anx_CG_Deem>(mDiData);
      dgvDeemdIncm.DataSource = mblDiData;
      Utils_Gui.KeepDgvNewRow(dgvDeemdIncm, mblDiData);
      ControlsChanged = false;
      tabControl.SelectedTab = tpDeemdIncm;
      // Subscribed after the DataSource is set; from then on any cell edit marks the form dirty.
      dgvDeemdIncm.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
    }
    #endregion

    #region Event Handling- Control
    private void ShownFrmAnxDi(object sender, System.EventArgs e)
    { Utils_Gui.CycleThroughTabPages(tabControl); 
      RetrieveData();
      if (mCloseThisForm) { Close(); }
      // Clears any dirty flag raised by binding events during the load, so opening the form alone
      // does not prompt on close.
      ControlsChanged = false;
    } 
    private void ClickBtnAnnexList(object sender, System.EventArgs e)
    { lbxAnnexList.Visible = lblAnnexList.Visible = !lbxAnnexList.Visible;
    }
    private void EnterTbAnnexNotes(object sender, System.EventArgs e)
    { lbxAnnexList.Visible = lblAnnexList.Visible = false;
    }
    private void DblClickLbxAnnexList(object sender, System.EventArgs e)
    { tbAnx_Note.Text = Utils_Gui.AddAnexNotes(tbAnx_Note, lbxAnnexList);
    }
    #endregion

    #region Property Block
    ///<summary>Whenever a control anywhere changes, this property should be set to true</summary>

    private bool ControlsChanged
    { get { return mControlsChanged; }
      // The setter only ever enables Save; disabling is done explicitly, as in RetrieveData, so
      // after a save the button stays enabled.
      set { mControlsChanged = value; if (value) { btnSave.Enabled = true; } }
    }
    #endregion

    #region Helper Methods

    private void ControlsChangedHandler(object pSender, EventArgs pEvent)
    {
      ControlsChanged = true;
    }
    private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
    { UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
    }
    private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
    { ControlsChanged = true;
    }
    private void ClickBtnSave(object sender, System.EventArgs e)
    { DoSave();
    }
    private bool DoSave()
    { bool lSaved = true;
      // With nothing changed the method returns true without calling the data manager, so
      // FrmClosing lets the form close.
      if (ControlsChanged)
      { try
        { mDataMngr.CheckReturnFinalised(true);                                      // Manage if Return FINALISED  
          mAnxNotes.Anx_Note = tbAnx_Note.Text;
          CgDiInfo lCgDiInfo = new CgDiInfo();
          lCgDiInfo.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;
          // Invalid rows are removed from mDiData itself, so they also disappear from the grid,
          // not just from what is saved.
          lCgDiInfo.DiMn = FilterBadDataBeforeSave(mDiData);      // Add only valid entries
          lCgDiInfo.AnxNotes = mAnxNotes;
          lCgDiInfo.SetCustId_Ctr(mClientInterface.ITax.CurrentClient.Cust_Id);
          mDataMngr.CgDiSave(lCgDiInfo);
          string lCd = mClientInterface.ITax.CurrentClient.Cust_Cd;
          MessageBox.Show("DEEMED INCOME Module for Client  '" + lCd + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          ControlsChanged = false;
          tabControl.SelectedIndex = 0;
          // Refreshes the report with false after the save; the Reports button calls the same
          // method with true.
          mClientInterface.RepManager.CgDeemIncm(false);
        }
        catch (Exception exp)
        { lSaved = false;
          mClientInterface.DisplayException(exp);
        }
      }
      return lSaved;
    }
    private Anx_CG_Deem[] FilterBadDataBeforeSave(List<Anx_CG_Deem> pList)
    { List<Anx_CG_Deem> lTemp = new List<Anx_CG_Deem>();
      // Invalid rows are collected first and removed in a second pass because removing from a List
      // while enumerating it throws. Example: rows A (valid), B (invalid), C (valid) give lTemp =
      // {B}, pList becomes {A, C} and a two-element array is returned.
      foreach (Anx_CG_Deem lCgDi in pList)           // some of the data - BAD, can be in the BINDING LIST
      { if (!lCgDi.IsValidEntry) { lTemp.Add(lCgDi); }
      }
      foreach (Anx_CG_Deem lCgDi in lTemp) { pList.Remove(lCgDi); }
      mblDiData.ResetBindings();
      return pList.ToArray();
    }
    private void FrmClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    { if (ControlsChanged)
      { DialogResult lDr = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        // Yes sets e.Cancel to the inverse of DoSave's result, keeping the form open when the save
        // fails; No disposes the form and lets the close go ahead without saving.
        if (lDr.Equals(DialogResult.Yes)) { e.Cancel = !DoSave(); } else { Dispose(true); }
      }
    }
    private void ClickBtnReport(object sender, System.EventArgs e)
    { mClientInterface.RepManager.CgDeemIncm(true);
    }
    private void ClickBtnReloadDprctn(object sender, EventArgs e)
    { MessageBox.Show("Tomas - To Implement");
    }
    #endregion

    #region Windows Form Designer generated code
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tpDeemdIncm = new System.Windows.Forms.TabPage();
      this.btnReLoad = new System.Windows.Forms.Button();
      this.dgvDeemdIncm = new System.Windows.Forms.DataGridView();
      this.tpAnxNote = new System.Windows.Forms.TabPage();
      this.lblAnnexList = new System.Windows.Forms.Label();
      this.btnAnnexList = new System.Windows.Forms.Button();
      this.lbxAnnexList = new System.Windows.Forms.ListBox();
      this.tbAnx_Note = new System.Windows.Forms.TextBox();
      this.btnSave = new System.Windows.Forms.Button();
      this.btnReport = new System.Windows.Forms.Button();
      this.dgvcDi_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcDi_SV_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcDi_WDV_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcDi_Purchase = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcDi_Expense = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tabControl.SuspendLayout();
      this.tpDeemdIncm.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDeemdIncm)).BeginInit();
      this.tpAnxNote.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl
      // 
      this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
      this.tabControl.Controls.Add(this.tpDeemdIncm);
      this.tabControl.Controls.Add(this.tpAnxNote);
      this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabControl.HotTrack = true;
      this.tabControl.Location = new System.Drawing.Point(3, 3);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.ShowToolTips = true;
      this.tabControl.Size = new System.Drawing.Size(773, 395);
      this.tabControl.TabIndex = 0;
      this.tabControl.TabStop = false;
      // 
      // tpDeemdIncm
      // 
      this.tpDeemdIncm.Controls.Add(this.btnReLoad);
      this.tpDeemdIncm.Controls.Add(this.dgvDeemdIncm);
      this.tpDeemdIncm.Cursor = System.Windows.Forms.Cursors.Default;
      this.tpDeemdIncm.Location = new System.Drawing.Point(4, 25);
      this.tpDeemdIncm.Name = "tpDeemdIncm";
      this.tpDeemdIncm.Size = new System.Drawing.Size(765, 366);
      this.tpDeemdIncm.TabIndex = 0;
      this.tpDeemdIncm.Text = "Deemed Income";
      // 
      // btnReLoad
      // 
      this.btnReLoad.BackColor = System.Drawing.Color.LightSkyBlue;
      this.btnReLoad.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnReLoad.Location = new System.Drawing.Point(134, 288);
      this.btnReLoad.Name = "btnReLoad";
      this.btnReLoad.Size = new System.Drawing.Size(152, 34);
      this.btnReLoad.TabIndex = 1;
      this.btnReLoad.Text = "ReLoad Depreciation Values";
      this.btnReLoad.UseVisualStyleBackColor = false;
      this.btnReLoad.Visible = false;
      this.btnReLoad.Click += new System.EventHandler(this.ClickBtnReloadDprctn);
      // 
      // dgvDeemdIncm
      // 
      this.dgvDeemdIncm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvDeemdIncm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcDi_Desc,
            this.dgvcDi_SV_Amt,
            this.dgvcDi_WDV_Amt,
            this.dgvcDi_Purchase,
            this.dgvcDi_Expense});
      this.dgvDeemdIncm.Location = new System.Drawing.Point(29, 32);
      this.dgvDeemdIncm.Name = "dgvDeemdIncm";
      this.dgvDeemdIncm.Size = new System.Drawing.Size(709, 239);
      this.dgvDeemdIncm.TabIndex = 2;
      this.dgvDeemdIncm.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
      this.dgvDeemdIncm.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
      // 
      // tpAnxNote
      // 
      this.tpAnxNote.Controls.Add(this.lblAnnexList);
      this.tpAnxNote.Controls.Add(this.btnAnnexList);
      this.tpAnxNote.Controls.Add(this.lbxAnnexList);
      this.tpAnxNote.Controls.Add(this.tbAnx_Note);
      this.tpAnxNote.Location = new System.Drawing.Point(4, 25);
      this.tpAnxNote.Name = "tpAnxNote";
      this.tpAnxNote.Size = new System.Drawing.Size(765, 366);
      this.tpAnxNote.TabIndex = 2;
      this.tpAnxNote.Text = "Annexure Notes";
      this.tpAnxNote.ToolTipText = "Notes for this Module";
      // 
      // lblAnnexList
      // 
      this.lblAnnexList.BackColor = System.Drawing.Color.Silver;
      this.lblAnnexList.Location = new System.Drawing.Point(328, 5);
      this.lblAnnexList.Name = "lblAnnexList";
      this.lblAnnexList.Size = new System.Drawing.Size(304, 16);
      this.lblAnnexList.TabIndex = 3;
      this.lblAnnexList.Text = "A n n e x u r e     N o t e s     L i s t";
      this.lblAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblAnnexList.Visible = false;
      // 
      // btnAnnexList
      // 
      this.btnAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnAnnexList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnAnnexList.Location = new System.Drawing.Point(645, 328);
      this.btnAnnexList.Name = "btnAnnexList";
      this.btnAnnexList.Size = new System.Drawing.Size(112, 34);
      this.btnAnnexList.TabIndex = 2;
      this.btnAnnexList.Text = "Select  Anex  Notes ";
      this.btnAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnnexList.Click += new System.EventHandler(this.ClickBtnAnnexList);
      // 
      // lbxAnnexList
      // 
      this.lbxAnnexList.BackColor = System.Drawing.Color.Silver;
      this.lbxAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbxAnnexList.HorizontalScrollbar = true;
      this.lbxAnnexList.Location = new System.Drawing.Point(177, 21);
      this.lbxAnnexList.Name = "lbxAnnexList";
      this.lbxAnnexList.Size = new System.Drawing.Size(581, 303);
      this.lbxAnnexList.TabIndex = 1;
      this.lbxAnnexList.Visible = false;
      this.lbxAnnexList.DoubleClick += new System.EventHandler(this.DblClickLbxAnnexList);
      // 
      // tbAnx_Note
      // 
      this.tbAnx_Note.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbAnx_Note.Location = new System.Drawing.Point(8, 6);
      this.tbAnx_Note.Multiline = true;
      this.tbAnx_Note.Name = "tbAnx_Note";
      this.tbAnx_Note.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.tbAnx_Note.Size = new System.Drawing.Size(623, 355);
      this.tbAnx_Note.TabIndex = 0;
      this.tbAnx_Note.Enter += new System.EventHandler(this.EnterTbAnnexNotes);
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(605, 402);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 26);
      this.btnSave.TabIndex = 2;
      this.btnSave.Text = "Save ";
      this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
      // 
      // btnReport
      // 
      this.btnReport.Location = new System.Drawing.Point(697, 402);
      this.btnReport.Name = "btnReport";
      this.btnReport.Size = new System.Drawing.Size(75, 26);
      this.btnReport.TabIndex = 4;
      this.btnReport.Text = "Reports";
      this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
      // 
      // dgvcDi_Desc
      // 
      this.dgvcDi_Desc.DataPropertyName = "Di_Desc";
      this.dgvcDi_Desc.HeaderText = "P a r t i c u l a r s";
      this.dgvcDi_Desc.MaxInputLength = 50;
      this.dgvcDi_Desc.Name = "dgvcDi_Desc";
      this.dgvcDi_Desc.Width = 250;
      // 
      // dgvcDi_SV_Amt
      // 
      this.dgvcDi_SV_Amt.DataPropertyName = "Di_SV_Amt";
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.Format = "N0";
      dataGridViewCellStyle1.NullValue = null;
      this.dgvcDi_SV_Amt.DefaultCellStyle = dataGridViewCellStyle1;
      this.dgvcDi_SV_Amt.HeaderText = "Sale-Amount";
      this.dgvcDi_SV_Amt.MaxInputLength = 10;
      this.dgvcDi_SV_Amt.Name = "dgvcDi_SV_Amt";
      // 
      // dgvcDi_WDV_Amt
      // 
      this.dgvcDi_WDV_Amt.DataPropertyName = "Di_WDV_Amt";
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.Format = "N0";
      dataGridViewCellStyle2.NullValue = null;
      this.dgvcDi_WDV_Amt.DefaultCellStyle = dataGridViewCellStyle2;
      this.dgvcDi_WDV_Amt.HeaderText = "WDV-Amount";
      this.dgvcDi_WDV_Amt.MaxInputLength = 10;
      this.dgvcDi_WDV_Amt.Name = "dgvcDi_WDV_Amt";
      // 
      // dgvcDi_Purchase
      // 
      this.dgvcDi_Purchase.DataPropertyName = "Di_Purchase";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle3.Format = "N0";
      this.dgvcDi_Purchase.DefaultCellStyle = dataGridViewCellStyle3;
      this.dgvcDi_Purchase.HeaderText = "Purchase";
      this.dgvcDi_Purchase.MaxInputLength = 10;
      this.dgvcDi_Purchase.Name = "dgvcDi_Purchase";
      // 
      // dgvcDi_Expense
      // 
      this.dgvcDi_Expense.DataPropertyName = "Di_Expense";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle4.Format = "N0";
      this.dgvcDi_Expense.DefaultCellStyle = dataGridViewCellStyle4;
      this.dgvcDi_Expense.HeaderText = "Expenses";
      this.dgvcDi_Expense.MaxInputLength = 10;
      this.dgvcDi_Expense.Name = "dgvcDi_Expense";
      // 
      // FrmAnxCgDeemdI
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Gray;
      this.ClientSize = new System.Drawing.Size(779, 434);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.tabControl);
      this.Controls.Add(this.btnReport);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(787, 468);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(787, 468);
      this.Name = "FrmAnxCgDeemdI";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Deemed  Income  u/s  50";
      this.Shown += new System.EventHandler(this.ShownFrmAnxDi);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
      this.tabControl.ResumeLayout(false);
      this.tpDeemdIncm.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvDeemdIncm)).EndInit();
      this.tpAnxNote.ResumeLayout(false);
      this.tpAnxNote.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
