/*
 * A Windows Forms dialog that edits three whole-number amounts for the current client:
 * agriculture, AOP and Chapter VII income. When the form is shown it retrieves an AgrAopInfo and
 * binds each textbox's Text to the M_Amt1 of its Anx_Misc_Prm. Editing any box marks the form
 * changed and enables Save. DoSave writes the bindings back, saves only the non-zero amounts, runs
 * the report and closes. Closing with unsaved edits offers to save, and the close is cancelled if
 * that save fails.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using BrileNex.Apps0910;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms {

   #region --  FrmAgriAop  --

   internal class FrmAnxAopAgri : Form {

      #region --  Constructor . . CustomInitialize  --

      /// <summary>
      /// mDataMngr is taken before InitializeComponent, and CustomInitialize runs after it because
      /// it configures controls that InitializeComponent creates.
      /// </summary>
      public FrmAnxAopAgri(iClientInterface pClientInterface) {
         mClientInterface = pClientInterface;
         mDataMngr = mClientInterface.ITax;
         InitializeComponent();
         CustomInitialize();
      }


      private void CustomInitialize() {
         SuspendLayout();
         Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);

         Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
         Utils_Gui.SetTabPgKlr(new TabPage[] { tpAgrAop }, ConstantsGui.KlrScrn_DE);

         // These handlers are hooked before RetrieveData adds the bindings, so filling the boxes
         // from data can already mark the form changed.
         tbAgrIncm.TextChanged += ControlsChangedHandler;
         tbAopIncm.TextChanged += ControlsChangedHandler;
         tbChp7Incm.TextChanged += ControlsChangedHandler;
         ResumeLayout(false);
      }
      #endregion

      private void RetrieveData() {
         try {
            // An empty AgrAopInfo is passed in and the retrieved one comes back.
            AgrAopInfo lAgrAop = mDataMngr.AgrAopRetrieve(new AgrAopInfo());
            mAgrIncm = lAgrAop.AgrIncm;
            mAopIncm = lAgrAop.AopIncm;
            mChp7Incm = lAgrAop.Chp7Incm;

            tbAopIncm.DataBindings.Add("Text", mAopIncm, "M_Amt1");
            tbAgrIncm.DataBindings.Add("Text", mAgrIncm, "M_Amt1");
            tbChp7Incm.DataBindings.Add("Text", mChp7Incm, "M_Amt1");

            // Reset after binding, because loading values into the boxes fires
            // ControlsChangedHandler and would otherwise leave Save enabled.
            ControlsChanged = false;
            btnSave.Enabled = false;
         } catch (Exception lException) {
            mClientInterface.DisplayException(lException);
            // The close is left to ShownFrmAnxAgriAop, which checks this flag once RetrieveData
            // returns.
            mCloseThisForm = true;
         }
      }

      private void ShownFrmAnxAgriAop(object sender, EventArgs e) {
         RetrieveData();
         if (mCloseThisForm) { Close(); }                    // Exception thrown in Retrieve
         mControlsChanged = false;
      }


      #region --  ControlsChanged  --
      private bool ControlsChanged {
         get { return mControlsChanged; }
         set { mControlsChanged = value; }
      }

      private void ControlsChangedHandler(object pSender, EventArgs pEvent) {
         ControlsChanged = true;
         btnSave.Enabled = true;
      }
      #endregion


      private void FrmClosing(object sender, FormClosingEventArgs e) {
         if (ControlsChanged) {
            DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            // Choosing Yes keeps the form open only when DoSave reports failure. Choosing No
            // discards the edits.
            if (lResult.Equals(DialogResult.Yes)) { e.Cancel = !DoSave(); }
            else { Dispose(true); }
         }
      }


      /// <summary>
      /// This Validating handler is shared by all three amount boxes. Non-numeric text cancels
      /// validation so focus stays in the box. Numeric text is cut to its integer part.
      /// </summary>
      private void ValidtgInteger(object sender, CancelEventArgs e) {
         Control lControl = (Control)sender;
         if (!CommonLib.ValidatingNumeric(lControl.Text)) {
            e.Cancel = true;
         } else {
            lControl.Text = FormatHelper.GiveIntAsStr(lControl.Text);          // Remove anything after the Decimal Point
         }
      }


      #region --  DoSave . . Save Button Click  --
      private void ClickBtnSave(object sender, EventArgs e) {
         DoSave();
      }

      /// <summary>
      /// Returns true when nothing changed or the save succeeded, and false only when an exception
      /// was caught.
      /// </summary>
      private bool DoSave() {
         bool lReturnValue = true;
         if (ControlsChanged) {
            try {
               // Any exception from this check skips straight to the catch, so nothing is written
               // or saved.
               mDataMngr.CheckReturnFinalised(true);
               // WriteValue pushes each box's text into its M_Amt1 now, so a value still being
               // typed is included.
               foreach (object lBoundObj in new object[] { mAopIncm, mAgrIncm, mChp7Incm }) {
                  foreach (Binding lBinding in this.BindingContext[lBoundObj].Bindings) { lBinding.WriteValue(); }
               }
               AgrAopInfo lXmlMain = new AgrAopInfo();
               lXmlMain.CustId = mDataMngr.CurrentClient.Cust_Id;
               // Zero amounts are left unset on the new object. For example, agriculture 0 and AOP
               // 5000 save only AopIncm.
               if (mAgrIncm.M_Amt1 != 0)
                  lXmlMain.AgrIncm = mAgrIncm;
               
               if (mAopIncm.M_Amt1 != 0)
                  lXmlMain.AopIncm = mAopIncm;
               
               if (mChp7Incm.M_Amt1 != 0)
               lXmlMain.Chp7Incm = mChp7Incm;
               
               lXmlMain.SetCustIdModule(mClientInterface.ITax.CurrentClient.Cust_Id);
               mDataMngr.AgrAopSave(lXmlMain);
               string lCustCd = mClientInterface.ITax.CurrentClient.Cust_Cd;
               MessageBox.Show("Module for Client  '" + lCustCd + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
               // Cleared before Close so FrmClosing does not prompt to save again.
               ControlsChanged = false;
               mClientInterface.RepManager.AgrIncm(false);                   // Agr Income Report
               Close();
            } catch (Exception lException) {
               lReturnValue = false;
               mClientInterface.DisplayException(lException);
            }
         }
         return lReturnValue;
      }
      #endregion

      #region --  Dispose . . InitializeComponent  --
      /// <summary> Clean up any resources being used. </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) { components.Dispose(); }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.tpAgrAop = new System.Windows.Forms.TabPage();
         this.tbChp7Incm = new System.Windows.Forms.TextBox();
         this.lblChp7Incm = new System.Windows.Forms.Label();
         this.tbAopIncm = new System.Windows.Forms.TextBox();
         this.lblAopIncm = new System.Windows.Forms.Label();
         this.tbAgrIncm = new System.Windows.Forms.TextBox();
         this.lblAgrIncm = new System.Windows.Forms.Label();
         this.tabControl = new System.Windows.Forms.TabControl();
         this.btnSave = new System.Windows.Forms.Button();
         this.tpAgrAop.SuspendLayout();
         this.tabControl.SuspendLayout();
         this.SuspendLayout();
         // 
         // tpAgrAop
         // 
         this.tpAgrAop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.tpAgrAop.Controls.Add(this.tbChp7Incm);
         this.tpAgrAop.Controls.Add(this.lblChp7Incm);
         this.tpAgrAop.Controls.Add(this.tbAopIncm);
         this.tpAgrAop.Controls.Add(this.lblAopIncm);
         this.tpAgrAop.Controls.Add(this.tbAgrIncm);
         this.tpAgrAop.Controls.Add(this.lblAgrIncm);
         this.tpAgrAop.Cursor = System.Windows.Forms.Cursors.Default;
         this.tpAgrAop.Location = new System.Drawing.Point(4, 25);
         this.tpAgrAop.Name = "tpAgrAop";
         this.tpAgrAop.Size = new System.Drawing.Size(765, 366);
         this.tpAgrAop.TabIndex = 0;
         this.tpAgrAop.Text = "Miscellaneous";
         this.tpAgrAop.ToolTipText = "Agriculture Income  &   AOP Income";
         this.tpAgrAop.UseVisualStyleBackColor = true;
         // 
         // tbChp7Incm
         // 
         this.tbChp7Incm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.tbChp7Incm.Location = new System.Drawing.Point(402, 249);
         this.tbChp7Incm.MaxLength = 15;
         this.tbChp7Incm.Name = "tbChp7Incm";
         this.tbChp7Incm.Size = new System.Drawing.Size(100, 21);
         this.tbChp7Incm.TabIndex = 5;
         this.tbChp7Incm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.tbChp7Incm.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
          // 
         // lblChp7Incm
         // 
         this.lblChp7Incm.Location = new System.Drawing.Point(213, 252);
         this.lblChp7Incm.Name = "lblChp7Incm";
         this.lblChp7Incm.Size = new System.Drawing.Size(185, 13);
         this.lblChp7Incm.TabIndex = 4;
         this.lblChp7Incm.Text = "Any  Chapter VII  Income";
         this.lblChp7Incm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tbAopIncm
         // 
         this.tbAopIncm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.tbAopIncm.Location = new System.Drawing.Point(402, 192);
         this.tbAopIncm.MaxLength = 15;
         this.tbAopIncm.Name = "tbAopIncm";
         this.tbAopIncm.Size = new System.Drawing.Size(100, 21);
         this.tbAopIncm.TabIndex = 3;
         this.tbAopIncm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.tbAopIncm.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
         // 
         // lblAopIncm
         // 
         this.lblAopIncm.Location = new System.Drawing.Point(296, 195);
         this.lblAopIncm.Name = "lblAopIncm";
         this.lblAopIncm.Size = new System.Drawing.Size(102, 13);
         this.lblAopIncm.TabIndex = 2;
         this.lblAopIncm.Text = "A O P   Income";
         this.lblAopIncm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tbAgrIncm
         // 
         this.tbAgrIncm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.tbAgrIncm.Location = new System.Drawing.Point(402, 136);
         this.tbAgrIncm.MaxLength = 15;
         this.tbAgrIncm.Name = "tbAgrIncm";
         this.tbAgrIncm.Size = new System.Drawing.Size(100, 21);
         this.tbAgrIncm.TabIndex = 1;
         this.tbAgrIncm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.tbAgrIncm.Validating += new System.ComponentModel.CancelEventHandler(this.ValidtgInteger);
         // 
         // lblAgrIncm
         // 
         this.lblAgrIncm.Location = new System.Drawing.Point(261, 139);
         this.lblAgrIncm.Name = "lblAgrIncm";
         this.lblAgrIncm.Size = new System.Drawing.Size(137, 14);
         this.lblAgrIncm.TabIndex = 0;
         this.lblAgrIncm.Text = "Agriculture  Income";
         this.lblAgrIncm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tabControl
         // 
         this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
         this.tabControl.Controls.Add(this.tpAgrAop);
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
         // btnSave
         // 
         this.btnSave.Location = new System.Drawing.Point(695, 402);
         this.btnSave.Name = "btnSave";
         this.btnSave.Size = new System.Drawing.Size(75, 26);
         this.btnSave.TabIndex = 2;
         this.btnSave.Text = "Save";
         this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
         // 
         // FrmAnxAopAgri
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.Gray;
         this.ClientSize = new System.Drawing.Size(779, 434);
         this.Controls.Add(this.btnSave);
         this.Controls.Add(this.tabControl);
         this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.HelpButton = true;
         this.MaximizeBox = false;
         this.MaximumSize = new System.Drawing.Size(787, 468);
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(787, 468);
         this.Name = "FrmAnxAopAgri";
         this.ShowIcon = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = " Agriculture ,  AOP   &  Chapter VII Income";
         this.Shown += new System.EventHandler(this.ShownFrmAnxAgriAop);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
         this.tpAgrAop.ResumeLayout(false);
         this.tpAgrAop.PerformLayout();
         this.tabControl.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      private System.Windows.Forms.Button btnSave;
      private System.Windows.Forms.TextBox tbAopIncm;
      private System.Windows.Forms.TextBox tbAgrIncm;
      private System.Windows.Forms.TabControl tabControl;
      private System.Windows.Forms.Label lblAgrIncm;
      private System.Windows.Forms.Label lblAopIncm;
      private System.Windows.Forms.TabPage tpAgrAop;
      private System.Windows.Forms.TextBox tbChp7Incm;
      private System.Windows.Forms.Label lblChp7Incm;

      #region --  CLASS Data and Variables  --

      /// <summary>
      /// Set only when RetrieveData throws.
      /// </summary>
      bool mCloseThisForm = false;
      bool mControlsChanged = false;

      iClientInterface mClientInterface = null;
      iGuiITax mDataMngr = null;

      /// <summary>
      /// These objects serve as both the binding sources and the values saved. They stay null until
      /// RetrieveData succeeds.
      /// </summary>
      Anx_Misc_Prm mAgrIncm = null;
      Anx_Misc_Prm mAopIncm = null;
      Anx_Misc_Prm mChp7Incm = null;

      /// <summary> Required designer variable. </summary>
      private System.ComponentModel.IContainer components = null;

      #endregion

   }
   #endregion

}
