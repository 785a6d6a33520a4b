/*
 * Provides a Windows Forms editor for a client's list of service tax master records, each a
 * SrvcTax_Mst and called a premise here. When the form is first shown, the records are fetched
 * through the ITax data manager into a collection that feeds the premise combo box. The selected
 * record is bound to the text boxes through a FormBinding. Switching records writes edits back
 * only when the bound record has changed, and removed records with a nonzero Premise_Ctr are set
 * aside. Save sends the whole collection plus that removed list in one call, and closing with
 * unsaved edits asks whether to save first.
 */
#region  UsingClauses

using System;
using System.Windows.Forms;
using System.ComponentModel;
using tattva2.forms;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;

#endregion

namespace BrileNex.ITax0910.Forms
  {
    class FrmSrvcTxMst : Form
      {

        private Label lblAssee_CodeNo;
        private Label lblRange;
        private TabControl tabControl;
        private TextBox tbBank_Name;
        private TextBox tbAssee_Tel1;
        private TextBox tbDvsn_CodeNo;
        private Label lblDvsn_CodeNo;
        private Label lblAssee_Name;
        private Label lblAccg_CodeNo;
        private Label lblAssee_Tel1;
        private TextBox tbAssee_Addrs;
        private Label lblCmmssnerate;
        private TextBox tbBank_Branch;
        private Label lblRange_CodeNo;
        private Button btnSave;
        private TextBox tbAccg_Collctrte;
        private TextBox tbRange;
        private TextBox tbCmmssnerate;
        private TextBox tbBank_CodeNo;
        private Label lblBank_CodeNo;
        private Label lblAssee_Addrs;
        private TextBox tbAssee_CodeNo;
        private TextBox tbAccg_CodeNo;
        private Label lblDivision;
        private TextBox tbRange_CodeNo;
        private Label lblAccg_Collctrte;
        private TabPage tpMstSTxDtls;
        private Label lblBank_Name;
        private TextBox tbAssee_Name;
        private Label lblBank_Branch;
        private TextBox tbDivision;
        private Label lblRegNo_Premise;
        private TextBox tbRegNo_Premise;
        private Button btnNew;
        private ComboBox cmbPremise_Ctr;
        private Label lblPremise_Ctr;
        private Button btnDelete;
        private TextBox tbAssee_Pin;
        private Label lblAssee_Pin;
        private TextBox tbCmmssnerate_Cd;
        private Label lblCmmssnerate_Cd;
        private TextBox tbSTC_No;
        private Label lblSTC_No;

        #region  DataMembers & Properties

        /// <summary>
        /// Set when retrieval fails, so the Shown handler closes the form instead of leaving it
        /// empty.
        /// </summary>
        private Boolean mCloseThisForm = false;
        /// <summary>
        /// Form-wide flag for unsaved edits; it drives the save prompt in FrmClosing and decides
        /// whether DoSave does anything.
        /// </summary>
        private Boolean mControlsChanged = false;
        /// <summary>
        /// Tracks edits to the currently bound premise only; it is cleared on unbind and by
        /// NewPremise, so an untouched blank premise never joins the collection.
        /// </summary>
        private Boolean mPremiseChanged = false;

        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        private FormBinding<SrvcTax_Mst> mFormSTxMst = null;

        /// <summary>
        /// Working set of premises that is sent whole on save; the combo reads it through
        /// mblPremiseColl.
        /// </summary>
        private SrvcTaxPremiseColl mPremiseColl = new SrvcTaxPremiseColl();
        private BindingList<SrvcTax_Mst> mblPremiseColl = null;
        /// <summary>
        /// Premises removed by Delete that carry a nonzero Premise_Ctr; they are sent separately on
        /// save.
        /// </summary>
        private SrvcTaxPremiseColl mDeletedPremises = new SrvcTaxPremiseColl();
        private SrvcTax_Mst mCurrentPremise = null;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// The data manager is taken from the client interface before the controls are built,
        /// because everything later reads mDataMngr.
        /// </summary>
        public FrmSrvcTxMst(iClientInterface pClientInterface)
          {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;

            InitializeComponent();
            CustomInitialize();
          }

        // Used to Initilize Objects and Data Members
        private void CustomInitialize()
          {
            SuspendLayout();

            mFormSTxMst = new FormBinding<SrvcTax_Mst>(this);

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);

            Utils_Gui.SetTabPgKlr(new TabPage[] { tpMstSTxDtls }, ConstantsGui.KlrScrn_DE, "");

            Utils_Gui.SetButtonProperties(this.btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnDelete, Messages.Gui_ToolTip_BtnDel, false, ConstBttn.KlrDelete, "btnDelete", Cursors.Hand);
            Utils_Gui.SetButtonProperties(this.btnNew, Messages.Gui_ToolTip_BtnNew, false, ConstBttn.KlrClear, "btnClear", Cursors.Hand);

            System.Windows.Forms.ToolTip tt = new System.Windows.Forms.ToolTip();
            tt.SetToolTip(this.cmbPremise_Ctr, "Select the Premises to work with . . .");

            // The BindingList wraps mPremiseColl, so premises added to the collection appear in
            // the combo once ResetBindings runs in NewPremise.
            mblPremiseColl = new BindingList<SrvcTax_Mst>(mPremiseColl);

            ResumeLayout(false);
          }
        #endregion

        #region Retrieval of Data

        /// <summary>
        /// Loads the client's premises and binds the first one, or a new blank premise when none
        /// exist. Any failure is reported and flags the form to close.
        /// </summary>
        private void RetrieveData()
          {
            try
              {
                STaxMstInfo tSTxMstInfo = mDataMngr.STaxMstRetrieve(new STaxMstInfo());

                mPremiseColl.AddRange(tSTxMstInfo.STxMstMn);

                cmbPremise_Ctr.DataSource = mblPremiseColl;
                cmbPremise_Ctr.DisplayMember = "Assee_Name";

                // SelectionChangeCommitted is raised only by a user's choice, so assigning
                // DataSource and SelectedIndex here does not re-enter SccCmbPremise.
                cmbPremise_Ctr.SelectionChangeCommitted += new EventHandler(SccCmbPremise);

                if (tSTxMstInfo.STxMstMn.Length == 0)
                  {
                    NewPremise();
                  }
                else
                  {
                    cmbPremise_Ctr.SelectedIndex = 0;
                    CurrentPremise = (SrvcTax_Mst)cmbPremise_Ctr.SelectedValue;
                  }

                // Binding the first premise can raise Changed, so both flags are cleared after
                // binding so the form opens clean.
                ControlsChanged = false;
                btnSave.Enabled = false;
              }
            catch (Exception ex)
              {
                this.mClientInterface.DisplayException(ex);
                mCloseThisForm = true;
              }
          }

        private void SccCmbPremise(object sender, EventArgs e)
          {
            // The index is -1 after NewPremise clears the selection, and then there is no record
            // to cast.
            if (!(cmbPremise_Ctr.SelectedIndex == -1))
              {
                CurrentPremise = (SrvcTax_Mst)cmbPremise_Ctr.SelectedValue;
              }
          }

        // Handler for Shown event
        private void ShownFrmStMst(object sender, EventArgs e)
          {
            Utils_Gui.CycleThroughTabPages(this.tabControl);

            // Retrieval runs on Shown rather than in the constructor, so errors are displayed over
            // a visible form and Close can be called.
            RetrieveData();

            if (mCloseThisForm)
              Close();

            ControlsChanged = false;
          }

        #endregion

        #region Combo and Method(s) Setting the CurrentPremise Property

        // The CurrentPremise property sets and retrieves the premise to view and manipulate.
        public SrvcTax_Mst CurrentPremise
          {
            get
              {
                return mCurrentPremise;
              }
            set
              {
                // The old premise is unbound first so its pending edits are written into it before
                // the field points at the new one.
                UnbindPremise();
                mCurrentPremise = value;
                BindPremise();
              }
          }

        private void BindPremise()
          {
            if (CurrentPremise != null)
              {
                mFormSTxMst.Bind(CurrentPremise);
                // Any edit in a bound control marks both flags and enables Save through
                // ControlsChangedHandler.
                mFormSTxMst.Changed += new EventHandler(ControlsChangedHandler);
              }
          }

        private void UnbindPremise()
          {
            // Control values are written back, and a new premise joins the collection, only when
            // the current premise has changed.
            if ((CurrentPremise != null) && mPremiseChanged)
              {
                mFormSTxMst.WriteValue(CurrentPremise);

                // A premise made by NewPremise joins the collection only here, after its first
                // edit; the Contains check keeps an existing premise from being added twice.
                if (!(mPremiseColl.Contains(CurrentPremise)))
                  mPremiseColl.Add(CurrentPremise);

                mFormSTxMst.Changed -= new EventHandler(ControlsChangedHandler);
                mFormSTxMst.Unbind();
                mPremiseChanged = false;
              }
          }

        // Flag indicating the Present State of Controls ( Changed or Unchanged )
        private Boolean ControlsChanged
          {
            get
              {
                return mControlsChanged;
              }
            set
              {
                mControlsChanged = value;
              }
          }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
          {
            ControlsChanged = true;
            mPremiseChanged = true;
            btnSave.Enabled = true;
          }

        #endregion

        #region  Event Handlers for Save and Close, Save

        // Click event Handler for btnSave 
        private void ClickBtnSave(object sender, EventArgs e)
          {
            // Close runs even if the save fails; ControlsChanged then stays true, so FrmClosing
            // asks again.
            DoSave();
            Close();
          }

        /// <summary>
        /// Returns true when there was nothing to save or the save succeeded, and false only when
        /// an exception was caught.
        /// </summary>
        private Boolean DoSave()
          {
            Boolean rRetVal = true;

            if (ControlsChanged)
              {
                try
                  {
                    // Setting null runs UnbindPremise, so edits still sitting in the controls
                    // reach the collection before it is copied to arrays.
                    CurrentPremise = null;  ////    Unbind all Premises so far created in the Work Area

                    STaxMstInfo tInfo = new STaxMstInfo();
                    tInfo.CustId = mDataMngr.CurrentClient.Cust_Id;
                    // Both lists travel in one request: the current premises to store and the
                    // removed ones to delete.
                    tInfo.STxMstMn = mPremiseColl.ToArray();
                    tInfo.DelStxMstMn = mDeletedPremises.ToArray();

                    tInfo.SetCustId(mClientInterface.ITax.CurrentClient.Cust_Id);

                    mDataMngr.STaxMstSave(tInfo);

                    String tsCustSrlNo = mClientInterface.ITax.CurrentClient.Cust_Cd;

                    System.Windows.Forms.MessageBox.Show(
                        "SERVICE TAX MASTER Module for Client  '" + tsCustSrlNo + "'  Saved . . .",
                        BrileNex.Apps0910.Library.Messages.Gen_HdgModuleSaved,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);

                    ControlsChanged = false;

                  }
                catch (Exception ex)
                  {
                    rRetVal = false;
                    this.mClientInterface.DisplayException(ex);
                  }
              }
            
            return rRetVal;
          }

        // Closing event Handler for Form 
        private void FrmClosing(object sender, FormClosingEventArgs e)
          {
            // Yes saves and cancels the close only when the save fails; No disposes the form and
            // throws the edits away.
            if (ControlsChanged)
              {
                DialogResult tResult = MessageBox.Show(
                     Messages.Gui_MsgSaveChanges,
                     Messages.Gui_HdgSaveChanges,
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question,
                     MessageBoxDefaultButton.Button1);


                if (tResult.Equals(DialogResult.Yes))
                  e.Cancel = !DoSave();
                else
                  Dispose(true);
              }
          }

        #endregion

        #region  Event Handler(s) for Add, Delete premise from Collection

        // Click event Handler for btnDelete 
        private void ClickBtnDelete(System.Object sender, System.EventArgs e)
          {
            // A premise with Premise_Ctr 0 is simply dropped. A nonzero one is queued for deletion
            // and marks the form changed, which enables Save.
            if (CurrentPremise != null)
              {
                mPremiseColl.Remove(CurrentPremise);

                if (CurrentPremise.Premise_Ctr != 0)
                  {
                    mDeletedPremises.Add(CurrentPremise);
                    ControlsChangedHandler(sender, e);
                  }

                // The removed premise is unbound without writing it back, so it is not added again.
                mFormSTxMst.Changed -= new EventHandler(ControlsChangedHandler);
                mFormSTxMst.Unbind();
                // The field is cleared directly instead of through CurrentPremise, so
                // UnbindPremise does not write the removed premise back into the collection.
                mCurrentPremise = null;

                NewPremise();
              }
          }

        // Click event Handler for btnNew 
        private void ClickBtnNew(System.Object sender, System.EventArgs e)
          {
            NewPremise();
          }

        /// <summary>
        /// Refreshes the combo so newly added premises show, clears its selection, and binds a
        /// fresh SrvcTax_Mst. The flag reset keeps the blank record out of the collection until it
        /// is edited.
        /// </summary>
        private void NewPremise()
          {
            mblPremiseColl.ResetBindings();
            cmbPremise_Ctr.SelectedIndex = -1;

            CurrentPremise = new SrvcTax_Mst();
            mPremiseChanged = false;
          }

        #endregion

        #region  Dispose and Designer Code

        protected override void Dispose(bool disposing)
          {
            // components is only non-null when designer-managed components were created; the base
            // call releases the form's controls.
            if (disposing && (components != null))
              {
                components.Dispose();
              }
            base.Dispose(disposing);
          }

        /// <summary>
        /// Builds and places all controls and wires the Save, New and Delete click handlers plus
        /// the Shown and FormClosing handlers that drive the flow above.
        /// </summary>
        private void InitializeComponent()
          {
            this.tbDivision = new System.Windows.Forms.TextBox();
            this.lblBank_Branch = new System.Windows.Forms.Label();
            this.tbAssee_Name = new System.Windows.Forms.TextBox();
            this.lblBank_Name = new System.Windows.Forms.Label();
            this.tpMstSTxDtls = new System.Windows.Forms.TabPage();
            this.tbSTC_No = new System.Windows.Forms.TextBox();
            this.lblSTC_No = new System.Windows.Forms.Label();
            this.tbCmmssnerate_Cd = new System.Windows.Forms.TextBox();
            this.lblCmmssnerate_Cd = new System.Windows.Forms.Label();
            this.tbAssee_Pin = new System.Windows.Forms.TextBox();
            this.lblAssee_Pin = new System.Windows.Forms.Label();
            this.lblRegNo_Premise = new System.Windows.Forms.Label();
            this.tbRegNo_Premise = new System.Windows.Forms.TextBox();
            this.lblBank_CodeNo = new System.Windows.Forms.Label();
            this.tbBank_CodeNo = new System.Windows.Forms.TextBox();
            this.tbBank_Branch = new System.Windows.Forms.TextBox();
            this.tbBank_Name = new System.Windows.Forms.TextBox();
            this.lblAccg_CodeNo = new System.Windows.Forms.Label();
            this.tbAccg_CodeNo = new System.Windows.Forms.TextBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.tbRange = new System.Windows.Forms.TextBox();
            this.lblDvsn_CodeNo = new System.Windows.Forms.Label();
            this.tbDvsn_CodeNo = new System.Windows.Forms.TextBox();
            this.lblDivision = new System.Windows.Forms.Label();
            this.lblRange_CodeNo = new System.Windows.Forms.Label();
            this.tbRange_CodeNo = new System.Windows.Forms.TextBox();
            this.lblAccg_Collctrte = new System.Windows.Forms.Label();
            this.tbAccg_Collctrte = new System.Windows.Forms.TextBox();
            this.lblCmmssnerate = new System.Windows.Forms.Label();
            this.tbCmmssnerate = new System.Windows.Forms.TextBox();
            this.lblAssee_CodeNo = new System.Windows.Forms.Label();
            this.tbAssee_CodeNo = new System.Windows.Forms.TextBox();
            this.lblAssee_Tel1 = new System.Windows.Forms.Label();
            this.tbAssee_Tel1 = new System.Windows.Forms.TextBox();
            this.lblAssee_Name = new System.Windows.Forms.Label();
            this.lblAssee_Addrs = new System.Windows.Forms.Label();
            this.tbAssee_Addrs = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.btnNew = new System.Windows.Forms.Button();
            this.cmbPremise_Ctr = new System.Windows.Forms.ComboBox();
            this.lblPremise_Ctr = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tpMstSTxDtls.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbDivision
            // 
            this.tbDivision.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbDivision.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDivision.Location = new System.Drawing.Point(129, 301);
            this.tbDivision.MaxLength = 20;
            this.tbDivision.Name = "tbDivision";
            this.tbDivision.Size = new System.Drawing.Size(184, 21);
            this.tbDivision.TabIndex = 29;
            // 
            // lblBank_Branch
            // 
            this.lblBank_Branch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBank_Branch.Location = new System.Drawing.Point(402, 82);
            this.lblBank_Branch.Name = "lblBank_Branch";
            this.lblBank_Branch.Size = new System.Drawing.Size(88, 13);
            this.lblBank_Branch.TabIndex = 12;
            this.lblBank_Branch.Text = "Bank Branch";
            this.lblBank_Branch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAssee_Name
            // 
            this.tbAssee_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAssee_Name.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAssee_Name.Location = new System.Drawing.Point(82, 12);
            this.tbAssee_Name.MaxLength = 40;
            this.tbAssee_Name.Name = "tbAssee_Name";
            this.tbAssee_Name.Size = new System.Drawing.Size(232, 21);
            this.tbAssee_Name.TabIndex = 1;
            // 
            // lblBank_Name
            // 
            this.lblBank_Name.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBank_Name.Location = new System.Drawing.Point(406, 51);
            this.lblBank_Name.Name = "lblBank_Name";
            this.lblBank_Name.Size = new System.Drawing.Size(82, 13);
            this.lblBank_Name.TabIndex = 10;
            this.lblBank_Name.Text = "Bank Name";
            this.lblBank_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpMstSTxDtls
            // 
            this.tpMstSTxDtls.Controls.Add(this.tbSTC_No);
            this.tpMstSTxDtls.Controls.Add(this.lblSTC_No);
            this.tpMstSTxDtls.Controls.Add(this.tbCmmssnerate_Cd);
            this.tpMstSTxDtls.Controls.Add(this.lblCmmssnerate_Cd);
            this.tpMstSTxDtls.Controls.Add(this.tbAssee_Pin);
            this.tpMstSTxDtls.Controls.Add(this.lblAssee_Pin);
            this.tpMstSTxDtls.Controls.Add(this.lblRegNo_Premise);
            this.tpMstSTxDtls.Controls.Add(this.tbRegNo_Premise);
            this.tpMstSTxDtls.Controls.Add(this.lblBank_CodeNo);
            this.tpMstSTxDtls.Controls.Add(this.tbBank_CodeNo);
            this.tpMstSTxDtls.Controls.Add(this.lblBank_Branch);
            this.tpMstSTxDtls.Controls.Add(this.tbBank_Branch);
            this.tpMstSTxDtls.Controls.Add(this.lblBank_Name);
            this.tpMstSTxDtls.Controls.Add(this.tbBank_Name);
            this.tpMstSTxDtls.Controls.Add(this.lblAccg_CodeNo);
            this.tpMstSTxDtls.Controls.Add(this.tbAccg_CodeNo);
            this.tpMstSTxDtls.Controls.Add(this.lblRange);
            this.tpMstSTxDtls.Controls.Add(this.tbRange);
            this.tpMstSTxDtls.Controls.Add(this.lblDvsn_CodeNo);
            this.tpMstSTxDtls.Controls.Add(this.tbDvsn_CodeNo);
            this.tpMstSTxDtls.Controls.Add(this.lblDivision);
            this.tpMstSTxDtls.Controls.Add(this.tbDivision);
            this.tpMstSTxDtls.Controls.Add(this.lblRange_CodeNo);
            this.tpMstSTxDtls.Controls.Add(this.tbRange_CodeNo);
            this.tpMstSTxDtls.Controls.Add(this.lblAccg_Collctrte);
            this.tpMstSTxDtls.Controls.Add(this.tbAccg_Collctrte);
            this.tpMstSTxDtls.Controls.Add(this.lblCmmssnerate);
            this.tpMstSTxDtls.Controls.Add(this.tbCmmssnerate);
            this.tpMstSTxDtls.Controls.Add(this.lblAssee_CodeNo);
            this.tpMstSTxDtls.Controls.Add(this.tbAssee_CodeNo);
            this.tpMstSTxDtls.Controls.Add(this.lblAssee_Tel1);
            this.tpMstSTxDtls.Controls.Add(this.tbAssee_Tel1);
            this.tpMstSTxDtls.Controls.Add(this.tbAssee_Name);
            this.tpMstSTxDtls.Controls.Add(this.lblAssee_Name);
            this.tpMstSTxDtls.Controls.Add(this.lblAssee_Addrs);
            this.tpMstSTxDtls.Controls.Add(this.tbAssee_Addrs);
            this.tpMstSTxDtls.Location = new System.Drawing.Point(4, 25);
            this.tpMstSTxDtls.Name = "tpMstSTxDtls";
            this.tpMstSTxDtls.Size = new System.Drawing.Size(765, 366);
            this.tpMstSTxDtls.TabIndex = 0;
            this.tpMstSTxDtls.Text = "Master  Details";
            this.tpMstSTxDtls.ToolTipText = "Feed All Permanent Details appearing in Challans, Returns etc.";
            // 
            // tbSTC_No
            // 
            this.tbSTC_No.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSTC_No.Location = new System.Drawing.Point(498, 203);
            this.tbSTC_No.MaxLength = 15;
            this.tbSTC_No.Name = "tbSTC_No";
            this.tbSTC_No.Size = new System.Drawing.Size(232, 21);
            this.tbSTC_No.TabIndex = 19;
            // 
            // lblSTC_No
            // 
            this.lblSTC_No.Location = new System.Drawing.Point(436, 207);
            this.lblSTC_No.Name = "lblSTC_No";
            this.lblSTC_No.Size = new System.Drawing.Size(57, 14);
            this.lblSTC_No.TabIndex = 18;
            this.lblSTC_No.Text = "S T C  #";
            // 
            // tbCmmssnerate_Cd
            // 
            this.tbCmmssnerate_Cd.Location = new System.Drawing.Point(497, 237);
            this.tbCmmssnerate_Cd.Name = "tbCmmssnerate_Cd";
            this.tbCmmssnerate_Cd.Size = new System.Drawing.Size(232, 21);
            this.tbCmmssnerate_Cd.TabIndex = 23;
            // 
            // lblCmmssnerate_Cd
            // 
            this.lblCmmssnerate_Cd.Location = new System.Drawing.Point(370, 234);
            this.lblCmmssnerate_Cd.Name = "lblCmmssnerate_Cd";
            this.lblCmmssnerate_Cd.Size = new System.Drawing.Size(121, 27);
            this.lblCmmssnerate_Cd.TabIndex = 22;
            this.lblCmmssnerate_Cd.Text = "Commissionerate Code";
            this.lblCmmssnerate_Cd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAssee_Pin
            // 
            this.tbAssee_Pin.Location = new System.Drawing.Point(129, 138);
            this.tbAssee_Pin.Name = "tbAssee_Pin";
            this.tbAssee_Pin.Size = new System.Drawing.Size(184, 21);
            this.tbAssee_Pin.TabIndex = 7;
            // 
            // lblAssee_Pin
            // 
            this.lblAssee_Pin.Location = new System.Drawing.Point(11, 143);
            this.lblAssee_Pin.Name = "lblAssee_Pin";
            this.lblAssee_Pin.Size = new System.Drawing.Size(69, 14);
            this.lblAssee_Pin.TabIndex = 6;
            this.lblAssee_Pin.Text = "PIN Code";
            // 
            // lblRegNo_Premise
            // 
            this.lblRegNo_Premise.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegNo_Premise.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblRegNo_Premise.Location = new System.Drawing.Point(331, 17);
            this.lblRegNo_Premise.Name = "lblRegNo_Premise";
            this.lblRegNo_Premise.Size = new System.Drawing.Size(158, 13);
            this.lblRegNo_Premise.TabIndex = 2;
            this.lblRegNo_Premise.Text = "Premise Registration #";
            this.lblRegNo_Premise.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRegNo_Premise
            // 
            this.tbRegNo_Premise.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbRegNo_Premise.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRegNo_Premise.Location = new System.Drawing.Point(496, 12);
            this.tbRegNo_Premise.MaxLength = 25;
            this.tbRegNo_Premise.Name = "tbRegNo_Premise";
            this.tbRegNo_Premise.Size = new System.Drawing.Size(232, 21);
            this.tbRegNo_Premise.TabIndex = 3;
            // 
            // lblBank_CodeNo
            // 
            this.lblBank_CodeNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBank_CodeNo.Location = new System.Drawing.Point(402, 114);
            this.lblBank_CodeNo.Name = "lblBank_CodeNo";
            this.lblBank_CodeNo.Size = new System.Drawing.Size(88, 13);
            this.lblBank_CodeNo.TabIndex = 14;
            this.lblBank_CodeNo.Text = "Bank Code #";
            this.lblBank_CodeNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBank_CodeNo
            // 
            this.tbBank_CodeNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbBank_CodeNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBank_CodeNo.Location = new System.Drawing.Point(496, 110);
            this.tbBank_CodeNo.MaxLength = 20;
            this.tbBank_CodeNo.Name = "tbBank_CodeNo";
            this.tbBank_CodeNo.Size = new System.Drawing.Size(232, 21);
            this.tbBank_CodeNo.TabIndex = 15;
            // 
            // tbBank_Branch
            // 
            this.tbBank_Branch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbBank_Branch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBank_Branch.Location = new System.Drawing.Point(496, 78);
            this.tbBank_Branch.MaxLength = 30;
            this.tbBank_Branch.Name = "tbBank_Branch";
            this.tbBank_Branch.Size = new System.Drawing.Size(232, 21);
            this.tbBank_Branch.TabIndex = 13;
            // 
            // tbBank_Name
            // 
            this.tbBank_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbBank_Name.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBank_Name.Location = new System.Drawing.Point(496, 46);
            this.tbBank_Name.MaxLength = 40;
            this.tbBank_Name.Name = "tbBank_Name";
            this.tbBank_Name.Size = new System.Drawing.Size(232, 21);
            this.tbBank_Name.TabIndex = 11;
            // 
            // lblAccg_CodeNo
            // 
            this.lblAccg_CodeNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccg_CodeNo.Location = new System.Drawing.Point(360, 275);
            this.lblAccg_CodeNo.Name = "lblAccg_CodeNo";
            this.lblAccg_CodeNo.Size = new System.Drawing.Size(132, 13);
            this.lblAccg_CodeNo.TabIndex = 26;
            this.lblAccg_CodeNo.Text = "Accounting  Code #";
            this.lblAccg_CodeNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAccg_CodeNo
            // 
            this.tbAccg_CodeNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAccg_CodeNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAccg_CodeNo.Location = new System.Drawing.Point(497, 269);
            this.tbAccg_CodeNo.MaxLength = 20;
            this.tbAccg_CodeNo.Name = "tbAccg_CodeNo";
            this.tbAccg_CodeNo.Size = new System.Drawing.Size(232, 21);
            this.tbAccg_CodeNo.TabIndex = 27;
            // 
            // lblRange
            // 
            this.lblRange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRange.Location = new System.Drawing.Point(9, 338);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(50, 15);
            this.lblRange.TabIndex = 32;
            this.lblRange.Text = "Range";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRange
            // 
            this.tbRange.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbRange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRange.Location = new System.Drawing.Point(129, 333);
            this.tbRange.MaxLength = 20;
            this.tbRange.Name = "tbRange";
            this.tbRange.Size = new System.Drawing.Size(184, 21);
            this.tbRange.TabIndex = 33;
            // 
            // lblDvsn_CodeNo
            // 
            this.lblDvsn_CodeNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDvsn_CodeNo.Location = new System.Drawing.Point(384, 307);
            this.lblDvsn_CodeNo.Name = "lblDvsn_CodeNo";
            this.lblDvsn_CodeNo.Size = new System.Drawing.Size(109, 13);
            this.lblDvsn_CodeNo.TabIndex = 30;
            this.lblDvsn_CodeNo.Text = "Division Code #";
            this.lblDvsn_CodeNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDvsn_CodeNo
            // 
            this.tbDvsn_CodeNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbDvsn_CodeNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDvsn_CodeNo.Location = new System.Drawing.Point(497, 301);
            this.tbDvsn_CodeNo.MaxLength = 20;
            this.tbDvsn_CodeNo.Name = "tbDvsn_CodeNo";
            this.tbDvsn_CodeNo.Size = new System.Drawing.Size(232, 21);
            this.tbDvsn_CodeNo.TabIndex = 31;
            // 
            // lblDivision
            // 
            this.lblDivision.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDivision.Location = new System.Drawing.Point(9, 308);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Size = new System.Drawing.Size(62, 13);
            this.lblDivision.TabIndex = 28;
            this.lblDivision.Text = "Division";
            this.lblDivision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRange_CodeNo
            // 
            this.lblRange_CodeNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRange_CodeNo.Location = new System.Drawing.Point(396, 336);
            this.lblRange_CodeNo.Name = "lblRange_CodeNo";
            this.lblRange_CodeNo.Size = new System.Drawing.Size(97, 13);
            this.lblRange_CodeNo.TabIndex = 34;
            this.lblRange_CodeNo.Text = "Range Code #";
            this.lblRange_CodeNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRange_CodeNo
            // 
            this.tbRange_CodeNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbRange_CodeNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRange_CodeNo.Location = new System.Drawing.Point(497, 333);
            this.tbRange_CodeNo.MaxLength = 20;
            this.tbRange_CodeNo.Name = "tbRange_CodeNo";
            this.tbRange_CodeNo.Size = new System.Drawing.Size(232, 21);
            this.tbRange_CodeNo.TabIndex = 35;
            // 
            // lblAccg_Collctrte
            // 
            this.lblAccg_Collctrte.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccg_Collctrte.Location = new System.Drawing.Point(9, 268);
            this.lblAccg_Collctrte.Name = "lblAccg_Collctrte";
            this.lblAccg_Collctrte.Size = new System.Drawing.Size(89, 28);
            this.lblAccg_Collctrte.TabIndex = 24;
            this.lblAccg_Collctrte.Text = "Accounting Collectorate";
            this.lblAccg_Collctrte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAccg_Collctrte
            // 
            this.tbAccg_Collctrte.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAccg_Collctrte.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAccg_Collctrte.Location = new System.Drawing.Point(129, 269);
            this.tbAccg_Collctrte.MaxLength = 20;
            this.tbAccg_Collctrte.Name = "tbAccg_Collctrte";
            this.tbAccg_Collctrte.Size = new System.Drawing.Size(184, 21);
            this.tbAccg_Collctrte.TabIndex = 25;
            // 
            // lblCmmssnerate
            // 
            this.lblCmmssnerate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCmmssnerate.Location = new System.Drawing.Point(6, 234);
            this.lblCmmssnerate.Name = "lblCmmssnerate";
            this.lblCmmssnerate.Size = new System.Drawing.Size(120, 28);
            this.lblCmmssnerate.TabIndex = 20;
            this.lblCmmssnerate.Text = "Commissionerate Name";
            this.lblCmmssnerate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCmmssnerate
            // 
            this.tbCmmssnerate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbCmmssnerate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCmmssnerate.Location = new System.Drawing.Point(129, 237);
            this.tbCmmssnerate.MaxLength = 25;
            this.tbCmmssnerate.Name = "tbCmmssnerate";
            this.tbCmmssnerate.Size = new System.Drawing.Size(184, 21);
            this.tbCmmssnerate.TabIndex = 21;
            // 
            // lblAssee_CodeNo
            // 
            this.lblAssee_CodeNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssee_CodeNo.Location = new System.Drawing.Point(7, 206);
            this.lblAssee_CodeNo.Name = "lblAssee_CodeNo";
            this.lblAssee_CodeNo.Size = new System.Drawing.Size(118, 14);
            this.lblAssee_CodeNo.TabIndex = 16;
            this.lblAssee_CodeNo.Text = "Assessee Code #";
            this.lblAssee_CodeNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAssee_CodeNo
            // 
            this.tbAssee_CodeNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAssee_CodeNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAssee_CodeNo.Location = new System.Drawing.Point(129, 203);
            this.tbAssee_CodeNo.MaxLength = 15;
            this.tbAssee_CodeNo.Name = "tbAssee_CodeNo";
            this.tbAssee_CodeNo.Size = new System.Drawing.Size(184, 21);
            this.tbAssee_CodeNo.TabIndex = 17;
            // 
            // lblAssee_Tel1
            // 
            this.lblAssee_Tel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssee_Tel1.Location = new System.Drawing.Point(9, 175);
            this.lblAssee_Tel1.Name = "lblAssee_Tel1";
            this.lblAssee_Tel1.Size = new System.Drawing.Size(90, 14);
            this.lblAssee_Tel1.TabIndex = 8;
            this.lblAssee_Tel1.Text = "Telephone #";
            this.lblAssee_Tel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAssee_Tel1
            // 
            this.tbAssee_Tel1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAssee_Tel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAssee_Tel1.Location = new System.Drawing.Point(129, 171);
            this.tbAssee_Tel1.MaxLength = 15;
            this.tbAssee_Tel1.Name = "tbAssee_Tel1";
            this.tbAssee_Tel1.Size = new System.Drawing.Size(184, 21);
            this.tbAssee_Tel1.TabIndex = 9;
            // 
            // lblAssee_Name
            // 
            this.lblAssee_Name.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssee_Name.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblAssee_Name.Location = new System.Drawing.Point(9, 9);
            this.lblAssee_Name.Name = "lblAssee_Name";
            this.lblAssee_Name.Size = new System.Drawing.Size(69, 26);
            this.lblAssee_Name.TabIndex = 0;
            this.lblAssee_Name.Text = "Assessee  Name";
            this.lblAssee_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAssee_Addrs
            // 
            this.lblAssee_Addrs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssee_Addrs.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAssee_Addrs.Location = new System.Drawing.Point(17, 51);
            this.lblAssee_Addrs.Name = "lblAssee_Addrs";
            this.lblAssee_Addrs.Size = new System.Drawing.Size(60, 26);
            this.lblAssee_Addrs.TabIndex = 4;
            this.lblAssee_Addrs.Text = "Office Address";
            this.lblAssee_Addrs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAssee_Addrs
            // 
            this.tbAssee_Addrs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAssee_Addrs.Location = new System.Drawing.Point(82, 46);
            this.tbAssee_Addrs.MaxLength = 140;
            this.tbAssee_Addrs.Multiline = true;
            this.tbAssee_Addrs.Name = "tbAssee_Addrs";
            this.tbAssee_Addrs.Size = new System.Drawing.Size(232, 80);
            this.tbAssee_Addrs.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(505, 403);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 36;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl.Controls.Add(this.tpMstSTxDtls);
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
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(603, 403);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 26);
            this.btnNew.TabIndex = 37;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.ClickBtnNew);
            // 
            // cmbPremise_Ctr
            // 
            this.cmbPremise_Ctr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPremise_Ctr.FormattingEnabled = true;
            this.cmbPremise_Ctr.Location = new System.Drawing.Point(136, 402);
            this.cmbPremise_Ctr.Name = "cmbPremise_Ctr";
            this.cmbPremise_Ctr.Size = new System.Drawing.Size(184, 21);
            this.cmbPremise_Ctr.TabIndex = 40;
            // 
            // lblPremise_Ctr
            // 
            this.lblPremise_Ctr.BackColor = System.Drawing.Color.Transparent;
            this.lblPremise_Ctr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPremise_Ctr.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblPremise_Ctr.Location = new System.Drawing.Point(7, 404);
            this.lblPremise_Ctr.Name = "lblPremise_Ctr";
            this.lblPremise_Ctr.Size = new System.Drawing.Size(117, 19);
            this.lblPremise_Ctr.TabIndex = 39;
            this.lblPremise_Ctr.Text = "Select  Premises";
            this.lblPremise_Ctr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(699, 403);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 38;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.ClickBtnDelete);
            // 
            // FrmSrvcTxMst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblPremise_Ctr);
            this.Controls.Add(this.cmbPremise_Ctr);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmSrvcTxMst";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Master Details For Service Tax";
            this.Shown += new System.EventHandler(this.ShownFrmStMst);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.tpMstSTxDtls.ResumeLayout(false);
            this.tpMstSTxDtls.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
          }

        #endregion

      }
  }
