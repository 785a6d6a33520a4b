/*
 * A Windows Forms dialog for viewing and editing the current client's inward and outward document
 * entries, shown in two grids on separate tabs and saved back through the ITax data manager. When
 * the form is shown, it asks the data manager for both lists and wraps each in a BindingList bound
 * to its grid; if that fails, the form closes itself. Cell edits and row deletions raise the
 * ControlsChanged flag, which enables Save. DoSave removes rows whose Doc_Dt equals DateBad from
 * the shared backing lists, then sends both arrays for the client in one InOutSave call.
 * Document-date cells are checked against the financial-year range while they are validated, and
 * closing with unsaved changes asks whether to save first.
 */
namespace BrileNex.ITax0910.Forms {
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Library = BrileNex.Apps0910.Library;

	using Forms      = BrileNex.Apps0910.Forms;
	using AppData    = BrileNex.ITax0910.Data;

	/// <summary>
	/// The constructor only wires up the client interface and builds the controls; no entry data is
	/// loaded until the Shown event.
	/// </summary>
	internal class FrmUtlInOut : Form {
		#region " Class Variables . . . "
		private Button 			btnReport;

		private Button          btnSave;
		private TabControl      tabControl;
		private TabPage         tpIn, tpOut;
		private DataGridView    dgvInw;
		private DataGridView    dgvOutw;

		private DataGridViewTextBoxColumn         dgvcIRef_No;
		private DataGridViewTextBoxColumn         dgvcIDoc_Type;
		private DataGridViewTextBoxColumn         dgvcIDoc_Dt_Str;
		private DataGridViewTextBoxColumn         dgvcIDoc_Source;
		private DataGridViewTextBoxColumn         dgvcIDue_Dt_Str;
		private DataGridViewComboBoxColumn        dgvcIRsponded_YN;
		private DataGridViewTextBoxColumn         dgvcIRsponded_Dt_Str;
		private DataGridViewTextBoxColumn         dgvcIRcv_Dspch_By;
		private DataGridViewTextBoxColumn         dgvcIRemark;

		private DataGridViewTextBoxColumn         dgvcORef_No;
		private DataGridViewTextBoxColumn         dgvcODoc_Type;
		private DataGridViewTextBoxColumn         dgvcODoc_Dt_Str;
		private DataGridViewTextBoxColumn         dgvcODoc_Source;
		private DataGridViewTextBoxColumn         dgvcODue_Dt_Str;
		private DataGridViewComboBoxColumn        dgvcORsponded_YN;
		private DataGridViewTextBoxColumn         dgvcORsponded_Dt_Str;
		private DataGridViewTextBoxColumn         dgvcORcv_Dspch_By;
		private DataGridViewTextBoxColumn         dgvcORemark;

		/// <summary>
		/// Set only when RetrieveData catches an exception; ShownFrmAnxInOut reads it straight
		/// afterwards and closes the form.
		/// </summary>
		private bool                              mCloseThisForm      = false;
		/// <summary>
		/// Backing field for ControlsChanged; assign through the property so the Save button is
		/// enabled when it turns true.
		/// </summary>
		private bool                              mControlsChanged    = false;

		/// <summary>
		/// Source of the data manager (ITax), exception display, the current client and RepManager.
		/// </summary>
		private Forms.iClientInterface            mClientInterface    = null;
		private iGuiITax                          mDataMngr           = null;

        /// <summary>
        /// Backing list for the inward grid; mblInData wraps this same list rather than a copy, so
        /// grid adds and deletes land here and FilterBadDataBeforeSaveMn removes rows from what the
        /// grid shows.
        /// </summary>
        private List<AppData.Anx_InOut>           mInData        = new List<AppData.Anx_InOut>();
        /// <summary>
        /// Null until RetrieveData runs; DoSave calls ResetBindings on it after the backing list is
        /// filtered.
        /// </summary>
        private BindingList<AppData.Anx_InOut>    mblInData      = null;
        /// <summary>
        /// Outward counterpart of mInData, wrapped by mblOutData in the same way.
        /// </summary>
        private List<AppData.Anx_InOut>           mOutData       = new List<AppData.Anx_InOut>();
        private BindingList<AppData.Anx_InOut>    mblOutData     = null;

		/// <summary>
		/// Disposed in Dispose when non-null.
		/// </summary>
		private System.ComponentModel.IContainer  components     = null;
		#endregion

		#region " Constructor, Initialize, Retreive . . . "
		/// <summary>
		/// mDataMngr must be taken before InitializeComponent, and CustomInitialize must run after
		/// it because it configures controls created there.
		/// </summary>
		public FrmUtlInOut (Forms.iClientInterface pClientInterface) {
			mClientInterface = pClientInterface;
			mDataMngr        = mClientInterface.ITax;

			InitializeComponent();
			CustomInitialize();
		}

		private void CustomInitialize() {
			SuspendLayout();
            // Without this, binding to Anx_InOut would add a column per public property next to
            // the designer's nine bound columns.
            dgvInw.AutoGenerateColumns   = false;
            dgvOutw.AutoGenerateColumns  = false;
            Library.Utils_Gui.SetFormProperties(this, Forms.ConstantsGui.KlrForm, null, null);
			// Shared styling for both buttons; Save's enabled state is then managed through
			// ControlsChanged and RetrieveData.
			Library.Utils_Gui.SetButtonProperties(btnSave,   Library.Messages.Gui_ToolTip_BtnSave,   false, Library.ConstBttn.KlrSave,   "btnSave",   Cursors.Hand);
            Library.Utils_Gui.SetButtonProperties(btnReport, Library.Messages.Gui_ToolTip_BtnReport, false, Library.ConstBttn.KlrReport, "btnReport", Cursors.Hand);
							   
			// Colours both tab pages in the data-entry screen colour.
			Library.Utils_Gui.SetTabPgKlr(new TabPage[] {tpIn, tpOut}, Forms.ConstantsGui.KlrScrn_DE, "");
            // The Attended combo columns need an item list so bound Rsponded_YN values can be
            // shown; a value with no matching item makes the grid raise DataError, which
            // DataErrDgv handles.
            BrileNex.Apps0910.Data.ListControlItem.AssignListToDgvcCombo(dgvcIRsponded_YN,  Library.UtilsApp.YesNoList(false));
            BrileNex.Apps0910.Data.ListControlItem.AssignListToDgvcCombo(dgvcORsponded_YN,  Library.UtilsApp.YesNoList(false));
			ResumeLayout(false);
		}


		/// <summary>
		/// Passes an empty InOutInfo to InOutRetrieve and reads InMn and OutMn from the result.
		/// AddRange appends, so the lists are expected to be empty; this runs once, from the Shown
		/// handler.
		/// </summary>
		private void RetrieveData() {
			try {
                AppData.InOutInfo   info       = mDataMngr.InOutRetrieve(new AppData.InOutInfo());

                mInData.AddRange(   info.InMn);
                mblInData            = new BindingList<AppData.Anx_InOut> (mInData);
                dgvInw.DataSource    = mblInData;
                Library.Utils_Gui.KeepDgvNewRow(dgvInw, mblInData);

                mOutData.AddRange(  info.OutMn);
                mblOutData           = new BindingList<AppData.Anx_InOut>(mOutData);
                dgvOutw.DataSource   = mblOutData;
                Library.Utils_Gui.KeepDgvNewRow(dgvOutw, mblOutData);

                // Subscribed only after both grids are bound, so only later cell edits reach
                // ControlsChangedHandler.
                dgvInw.CellValueChanged   += new DataGridViewCellEventHandler(ControlsChangedHandler);
                dgvOutw.CellValueChanged  += new DataGridViewCellEventHandler(ControlsChangedHandler);

				// Setting the property to false never disables the button, so Save is disabled
				// explicitly here.
				ControlsChanged     = false;
				btnSave.Enabled     = false;

			} catch(Exception excp) {
				// On failure the error is shown and the form is flagged; Close is not called here
				// but by the Shown handler once this method returns.
				mClientInterface.DisplayException(excp);
				mCloseThisForm = true;
			}
		} 
		#endregion

		#region " Closing Events . . . "
		/// <summary>
		/// Order matters: tab pages are cycled before data is bound, the form closes if retrieval
		/// failed, and the flag is cleared last so nothing raised during loading counts as an edit.
		/// </summary>
		private void ShownFrmAnxInOut (object sender, EventArgs e) {
			Library.Utils_Gui.CycleThroughTabPages(tabControl);
			RetrieveData();
			if (mCloseThisForm) {Close();}
			ControlsChanged = false;
		}

		/// <summary>
		/// The setter only ever enables btnSave; assigning false clears the flag but leaves the
		/// button as it is.
		/// </summary>
		private bool ControlsChanged {
			get{return mControlsChanged;}
			set {
				mControlsChanged  = value;
				if (value) {btnSave.Enabled  = true;}
			}
		}

		/// <summary>
		/// Shared by the CellValueChanged events of both grids.
		/// </summary>
		private void ControlsChangedHandler(object pSender, EventArgs pEvent) {
			ControlsChanged = true;
		}

		#endregion

		#region " Form Events . . . "
		/// <summary>
		/// The result of DoSave is ignored here; any failure has already been shown to the user.
		/// </summary>
		private void ClickBtnSave(object sender, EventArgs e) {
			DoSave();
		}


		/// <summary>
		/// Returns true when there is nothing to save or the save succeeded, and false only when an
		/// exception was caught. The flag stays true after a failure, so closing prompts again.
		/// </summary>
		private bool DoSave() {
			bool	ok = true;
			if (ControlsChanged) {
				try {
                    AppData.InOutInfo    infoSave = new BrileNex.ITax0910.Data.InOutInfo();
                        infoSave.CustId    = mDataMngr.CurrentClient.Cust_Id;

                        // Filtering edits mInData and mOutData in place, so the dropped rows also
                        // leave the grids, and they are not put back if InOutSave then throws.
                        infoSave.InMn      = FilterBadDataBeforeSaveMn(mInData);
                        infoSave.OutMn     = FilterBadDataBeforeSaveMn(mOutData);

                        // Makes both grids re-read their lists after rows were removed underneath
                        // the BindingLists.
                        mblInData.ResetBindings();
                        mblOutData.ResetBindings();
                        infoSave.SetCustId_Ctr(mClientInterface.ITax.CurrentClient.Cust_Id);
                    mDataMngr.InOutSave(infoSave);

					string  clientCode   = mClientInterface.ITax.CurrentClient.Cust_Cd;
                    MessageBox.Show("INWARD / OUTWARD Module for Client  '" + clientCode + "'  Saved . . .", Library.Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					// Clears the pending-change state and returns to the Inward tab after a
					// successful save.
					ControlsChanged = false;
					tabControl.SelectedIndex    = 0;

					mClientInterface.RepManager.Ifos(false);
				} catch(Exception excp) {
					// A failed save leaves ControlsChanged true, so FrmClosing can cancel the
					// close.
					ok = false;
					mClientInterface.DisplayException(excp);
				}
			}
            return ok;
		}

        /// <summary>
        /// Uses two passes because removing from a List while a foreach runs over it throws.
        /// Example: [A, B with Doc_Dt = DateBad, C] collects [B], leaves pList as [A, C] and
        /// returns a two-element array; an empty list returns an empty array.
        /// </summary>
        private AppData.Anx_InOut[] FilterBadDataBeforeSaveMn(List<AppData.Anx_InOut> pList) {
            List<AppData.Anx_InOut>   filters    = new List<AppData.Anx_InOut>();
            foreach (AppData.Anx_InOut data in pList) {
                if (data.Doc_Dt == Library.UtilsDate.DateBad)
                    {filters.Add(data);}
            }
            foreach (AppData.Anx_InOut data in filters)
                {pList.Remove(data);}

            return pList.ToArray();
        }

		/// <summary>
		/// Prompts only when there are unsaved changes. Yes saves and cancels the close if the save
		/// fails, so the edits stay on screen; No disposes the form and the edits are discarded.
		/// </summary>
		private void FrmClosing(object sender, FormClosingEventArgs e) {
			if (ControlsChanged) {
				DialogResult  ok = MessageBox.Show(Library.Messages.Gui_MsgSaveChanges, Library.Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (ok.Equals(DialogResult.Yes)) {e.Cancel  = ! DoSave();}
				else {Dispose(true);}
			}
		}

		private void ClickBtnReport(object sender, EventArgs e) {
            MessageBox.Show("To Implement");
		}


		/// <summary>
		/// Checks only the inward Rcvd.Date column, and only on rows that have a bound Anx_InOut;
		/// setting e.Cancel keeps the user in the cell until the date is accepted.
		/// </summary>
		private void CllVldtgDgvInDate(object sender, DataGridViewCellValidatingEventArgs e) {
			string                        valStr        = Convert.ToString(e.FormattedValue);
			
			DataGridViewRow               row           = dgvInw.Rows[e.RowIndex];			
			DataGridViewColumn            col           = dgvInw.Columns[e.ColumnIndex];  
			if (row != null && row.DataBoundItem != null) {
                AppData.Anx_InOut           data        = (AppData.Anx_InOut)row.DataBoundItem;
				if (col == dgvcIDoc_Dt_Str)  {e.Cancel    = !CheckDocDate(e);}
			}
		}

		/// <summary>
		/// Outward counterpart of CllVldtgDgvInDate; each grid has its own handler because the
		/// column is compared with that grid's own column field.
		/// </summary>
		private void CllVldtgDgvOutDate(object sender, DataGridViewCellValidatingEventArgs e) {
			string                        valStr        = Convert.ToString(e.FormattedValue);
			
			DataGridViewRow               row           = dgvOutw.Rows[e.RowIndex];			
			DataGridViewColumn            col           = dgvOutw.Columns[e.ColumnIndex];  
			if (row != null && row.DataBoundItem != null) {
                AppData.Anx_InOut           data        = (AppData.Anx_InOut)row.DataBoundItem;
				if (col == dgvcODoc_Dt_Str)  {e.Cancel    = !CheckDocDate(e);}
			}
		}

		/// <summary>
		/// Rejects a date only when it parses to something other than DateBad and fails
		/// DateInFinYearRange. Text that parses to DateBad, and any exception from the cast or
		/// parse, leaves ok true, so those values are accepted here. The error message shows the
		/// CurrFinStartStr - CurrFinEndStr range.
		/// </summary>
		private bool CheckDocDate(DataGridViewCellValidatingEventArgs e) {
			bool	ok	= true;
			try{
				DateTime	gridDate	= Library.UtilsDate.StringToDate((string) e.FormattedValue);
				if (gridDate != Library.UtilsDate.DateBad && !Library.UtilsDate.DateInFinYearRange(gridDate, 1)) {
					string                    range            =  Library.UtilsDate.CurrFinStartStr + " - " + Library.UtilsDate.CurrFinEndStr;
					MessageBox.Show("DOCUMENT DATE is not in Range !!\n\nShould be between  [ " + range + " ]", Library.Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
					ok	= false;
				}
			} catch {}
			return ok;
		}


		/// <summary>
		/// Both grids send binding and format errors to the shared library handler, which receives
		/// the grid that raised them.
		/// </summary>
		private void DataErrDgv (object sender, DataGridViewDataErrorEventArgs e) {
			Library.UtilsErrors.DgvDataErrorEvent((DataGridView) sender, e);
		}

		/// <summary>
		/// Marks the form as changed while the deletion is still pending; the deletion itself is
		/// never cancelled.
		/// </summary>
		private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e) {
			ControlsChanged = true;
		}

		/// <summary>
		/// Also called by FrmClosing when the user declines to save.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {components.Dispose();}
			base.Dispose(disposing);
		}
    #endregion


		/// <summary>
		/// Designer layout: one tab control holds two pages, each with a grid of nine columns bound
		/// by DataPropertyName to Anx_InOut. The style variables are named after other columns than
		/// the ones they are assigned to; go by the assignments.
		/// </summary>
		private void InitializeComponent () {
            System.Windows.Forms.DataGridViewCellStyle   dgvcIDoc_Type_Style        = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle   dgvcIDoc_Dt_Str_Style      = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle   dgvcIDue_Dt_Str_Style      = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle   dgvcIRsponded_Dt_Str_Style = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle   dgvcORsponded_YN_Style     = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle   dgvcIDoc_Dt_Style1         = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle   dgvcIDue_Dt_Style1         = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle   dgvcORsponded_Dt_Str_Style1= new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpIn = new System.Windows.Forms.TabPage();
            this.dgvInw = new System.Windows.Forms.DataGridView();
            this.dgvcIRef_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcIDoc_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcIDoc_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcIDoc_Source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcIDue_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcIRsponded_YN = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcIRsponded_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcIRcv_Dspch_By = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcIRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpOut = new System.Windows.Forms.TabPage();
            this.dgvOutw = new System.Windows.Forms.DataGridView();
            this.dgvcORef_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcODoc_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcODoc_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcODoc_Source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcODue_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcORsponded_YN = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcORsponded_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcORcv_Dspch_By = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcORemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            // Layout is suspended and grid initialisation begun here; both are ended in the
            // matching calls at the bottom.
            this.tabControl.SuspendLayout();
            this.tpIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInw)).BeginInit();
            this.tpOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutw)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl.Controls.Add(this.tpIn);
            this.tabControl.Controls.Add(this.tpOut);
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
            // tpIn
            // 
            this.tpIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpIn.Controls.Add(this.dgvInw);
            this.tpIn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpIn.Location = new System.Drawing.Point(4, 25);
            this.tpIn.Name = "tpIn";
            this.tpIn.Size = new System.Drawing.Size(765, 366);
            this.tpIn.TabIndex = 0;
            this.tpIn.Text = "Inward Entries";
            this.tpIn.ToolTipText = "All Inward Entries for the Selected FILE #";
            this.tpIn.UseVisualStyleBackColor = true;
            // 
            // dgvInw
            // 
            this.dgvInw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Column order here is the display order; each DataPropertyName must match an
            // Anx_InOut property name exactly.
            this.dgvInw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcIRef_No,
            this.dgvcIDoc_Type,
            this.dgvcIDoc_Dt_Str,
            this.dgvcIDoc_Source,
            this.dgvcIDue_Dt_Str,
            this.dgvcIRsponded_YN,
            this.dgvcIRsponded_Dt_Str,
            this.dgvcIRcv_Dspch_By,
            this.dgvcIRemark});
            this.dgvInw.Location = new System.Drawing.Point(13, 11);
            this.dgvInw.Name = "dgvInw";
            this.dgvInw.RowTemplate.Height = 18;
            this.dgvInw.Size = new System.Drawing.Size(737, 343);
            this.dgvInw.TabIndex = 1;
            // Deletion and data-error handlers are shared with dgvOutw; the validating handler is
            // specific to this grid.
            this.dgvInw.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvInw.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVldtgDgvInDate);
            this.dgvInw.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcIRef_No
            // 
            this.dgvcIRef_No.DataPropertyName = "Ref_No";
            // The first four columns (Ref_No through Doc_Source) are frozen, so they stay visible
            // when the grid scrolls sideways.
            this.dgvcIRef_No.Frozen = true;
            this.dgvcIRef_No.HeaderText = "Reference.#";
            this.dgvcIRef_No.MaxInputLength = 15;
            this.dgvcIRef_No.Name = "dgvcIRef_No";
            this.dgvcIRef_No.ToolTipText = "Reference #,  If Any ?";
            // 
            // dgvcIDoc_Type
            // 
            this.dgvcIDoc_Type.DataPropertyName = "Doc_Type";
            dgvcIDoc_Type_Style.Format = "d";
            dgvcIDoc_Type_Style.NullValue = null;
            this.dgvcIDoc_Type.DefaultCellStyle = dgvcIDoc_Type_Style;
            this.dgvcIDoc_Type.Frozen = true;
            this.dgvcIDoc_Type.HeaderText = "Document-Type";
            this.dgvcIDoc_Type.MaxInputLength = 15;
            this.dgvcIDoc_Type.Name = "dgvcIDoc_Type";
            this.dgvcIDoc_Type.ToolTipText = "Whether this is a Letter / Notice etc.";
            // 
            // dgvcIDoc_Dt_Str
            // 
            this.dgvcIDoc_Dt_Str.DataPropertyName = "Doc_Dt_Str";
            dgvcIDoc_Dt_Str_Style.Format = "d";
            // A null date string shows this placeholder text in the cell.
            dgvcIDoc_Dt_Str_Style.NullValue = "dd/mm/yyyy";
            this.dgvcIDoc_Dt_Str.DefaultCellStyle = dgvcIDoc_Dt_Str_Style;
            this.dgvcIDoc_Dt_Str.Frozen = true;
            this.dgvcIDoc_Dt_Str.HeaderText = "Rcvd.Date";
            // Ten characters is exactly the length of a dd/mm/yyyy date.
            this.dgvcIDoc_Dt_Str.MaxInputLength = 10;
            this.dgvcIDoc_Dt_Str.Name = "dgvcIDoc_Dt_Str";
            // 
            // dgvcIDoc_Source
            // 
            this.dgvcIDoc_Source.DataPropertyName = "Doc_Source";
            this.dgvcIDoc_Source.Frozen = true;
            this.dgvcIDoc_Source.HeaderText = "Doc.Source";
            this.dgvcIDoc_Source.MaxInputLength = 15;
            this.dgvcIDoc_Source.Name = "dgvcIDoc_Source";
            this.dgvcIDoc_Source.ToolTipText = "Whether this was received from Department / Client\'s Office / Home etc.";
            // 
            // dgvcIDue_Dt_Str
            // 
            this.dgvcIDue_Dt_Str.DataPropertyName = "Due_Dt_Str";
            dgvcIDue_Dt_Str_Style.Format = "d";
            dgvcIDue_Dt_Str_Style.NullValue = "dd/mm/yyyy";
            this.dgvcIDue_Dt_Str.DefaultCellStyle = dgvcIDue_Dt_Str_Style;
            this.dgvcIDue_Dt_Str.HeaderText = "Doc-Due-Date";
            this.dgvcIDue_Dt_Str.MaxInputLength = 10;
            this.dgvcIDue_Dt_Str.Name = "dgvcIDue_Dt_Str";
            this.dgvcIDue_Dt_Str.ToolTipText = "The Date on which this Entry to be attended . . .";
            // 
            // dgvcIRsponded_YN
            // 
            this.dgvcIRsponded_YN.DataPropertyName = "Rsponded_YN";
            this.dgvcIRsponded_YN.HeaderText = "Attended ?";
            this.dgvcIRsponded_YN.Name = "dgvcIRsponded_YN";
            // 
            // dgvcIRsponded_Dt_Str
            // 
            this.dgvcIRsponded_Dt_Str.DataPropertyName = "Rsponded_Dt_Str";
            dgvcIRsponded_Dt_Str_Style.Format = "d";
            dgvcIRsponded_Dt_Str_Style.NullValue = "dd/mm/yyyy";
            this.dgvcIRsponded_Dt_Str.DefaultCellStyle = dgvcIRsponded_Dt_Str_Style;
            this.dgvcIRsponded_Dt_Str.HeaderText = "Attended-Dt";
            this.dgvcIRsponded_Dt_Str.MaxInputLength = 10;
            this.dgvcIRsponded_Dt_Str.Name = "dgvcIRsponded_Dt_Str";
            this.dgvcIRsponded_Dt_Str.ToolTipText = "The Date on which this Entry was attended . . .";
            // 
            // dgvcIRcv_Dspch_By
            // 
            this.dgvcIRcv_Dspch_By.DataPropertyName = "Rcv_Dspch_By";
            this.dgvcIRcv_Dspch_By.HeaderText = "Received-By";
            this.dgvcIRcv_Dspch_By.MaxInputLength = 15;
            this.dgvcIRcv_Dspch_By.Name = "dgvcIRcv_Dspch_By";
            this.dgvcIRcv_Dspch_By.ToolTipText = "Name of the person who Received / Despatched this Entry . . .";
            // 
            // dgvcIRemark
            // 
            this.dgvcIRemark.DataPropertyName = "Remark";
            this.dgvcIRemark.HeaderText = "Remarks";
            // The remarks column accepts up to 200 characters and is the widest column.
            this.dgvcIRemark.MaxInputLength = 200;
            this.dgvcIRemark.Name = "dgvcIRemark";
            this.dgvcIRemark.Width = 250;
            // 
            // tpOut
            // 
            this.tpOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpOut.Controls.Add(this.dgvOutw);
            this.tpOut.Location = new System.Drawing.Point(4, 25);
            this.tpOut.Name = "tpOut";
            this.tpOut.Size = new System.Drawing.Size(765, 366);
            this.tpOut.TabIndex = 1;
            this.tpOut.Text = "Outward Entries";
            this.tpOut.ToolTipText = "All Outward Entries for the Selected FILE #";
            this.tpOut.UseVisualStyleBackColor = true;
            // 
            // dgvOutw
            // 
            this.dgvOutw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Same nine columns, in the same order and with the same bindings, as the inward grid.
            this.dgvOutw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcORef_No,
            this.dgvcODoc_Type,
            this.dgvcODoc_Dt_Str,
            this.dgvcODoc_Source,
            this.dgvcODue_Dt_Str,
            this.dgvcORsponded_YN,
            this.dgvcORsponded_Dt_Str,
            this.dgvcORcv_Dspch_By,
            this.dgvcORemark});
            this.dgvOutw.Location = new System.Drawing.Point(13, 11);
            this.dgvOutw.Name = "dgvOutw";
            this.dgvOutw.RowTemplate.Height = 18;
            this.dgvOutw.Size = new System.Drawing.Size(737, 343);
            this.dgvOutw.TabIndex = 3;
            this.dgvOutw.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            // Wired to the outward-specific validator, which checks dgvcODoc_Dt_Str.
            this.dgvOutw.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVldtgDgvOutDate);
            this.dgvOutw.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcORef_No
            // 
            this.dgvcORef_No.DataPropertyName = "Ref_No";
            this.dgvcORef_No.Frozen = true;
            this.dgvcORef_No.HeaderText = "Reference.#";
            this.dgvcORef_No.MaxInputLength = 15;
            this.dgvcORef_No.Name = "dgvcORef_No";
            this.dgvcORef_No.ToolTipText = "Reference #,  If Any ?";
            // 
            // dgvcODoc_Type
            // 
            this.dgvcODoc_Type.DataPropertyName = "Doc_Type";
            dgvcIDoc_Dt_Style1.Format = "d";
            dgvcIDoc_Dt_Style1.NullValue = null;
            this.dgvcODoc_Type.DefaultCellStyle = dgvcIDoc_Dt_Style1;
            this.dgvcODoc_Type.Frozen = true;
            this.dgvcODoc_Type.HeaderText = "Document-Type";
            this.dgvcODoc_Type.MaxInputLength = 15;
            this.dgvcODoc_Type.Name = "dgvcODoc_Type";
            this.dgvcODoc_Type.ToolTipText = "Whether this is a Letter / Notice etc.";
            // 
            // dgvcODoc_Dt_Str
            // 
            this.dgvcODoc_Dt_Str.DataPropertyName = "Doc_Dt_Str";
            dgvcORsponded_YN_Style.Format = "d";
            dgvcORsponded_YN_Style.NullValue = "dd/mm/yyyy";
            this.dgvcODoc_Dt_Str.DefaultCellStyle = dgvcORsponded_YN_Style;
            this.dgvcODoc_Dt_Str.Frozen = true;
            // The header uses a non-breaking space between its two words.
            this.dgvcODoc_Dt_Str.HeaderText = "Given\u00a0Date";
            this.dgvcODoc_Dt_Str.MaxInputLength = 10;
            this.dgvcODoc_Dt_Str.Name = "dgvcODoc_Dt_Str";
            // 
            // dgvcODoc_Source
            // 
            this.dgvcODoc_Source.DataPropertyName = "Doc_Source";
            this.dgvcODoc_Source.Frozen = true;
            this.dgvcODoc_Source.HeaderText = "Doc.Source";
            this.dgvcODoc_Source.MaxInputLength = 15;
            this.dgvcODoc_Source.Name = "dgvcODoc_Source";
            this.dgvcODoc_Source.ToolTipText = "Whether this was received from Department / Client\'s Office / Home etc.";
            // 
            // dgvcODue_Dt_Str
            // 
            this.dgvcODue_Dt_Str.DataPropertyName = "Due_Dt_Str";
            dgvcIDue_Dt_Style1.Format = "d";
            dgvcIDue_Dt_Style1.NullValue = "dd/mm/yyyy";
            this.dgvcODue_Dt_Str.DefaultCellStyle = dgvcIDue_Dt_Style1;
            this.dgvcODue_Dt_Str.HeaderText = "Doc-Due-Date";
            this.dgvcODue_Dt_Str.MaxInputLength = 10;
            this.dgvcODue_Dt_Str.Name = "dgvcODue_Dt_Str";
            this.dgvcODue_Dt_Str.ToolTipText = "The Date on which this Entry to be attended . . .";
            // 
            // dgvcORsponded_YN
            // 
            this.dgvcORsponded_YN.DataPropertyName = "Rsponded_YN";
            this.dgvcORsponded_YN.HeaderText = "Attended ?";
            this.dgvcORsponded_YN.Name = "dgvcORsponded_YN";
            // 
            // dgvcORsponded_Dt_Str
            // 
            this.dgvcORsponded_Dt_Str.DataPropertyName = "Rsponded_Dt_Str";
            dgvcORsponded_Dt_Str_Style1.Format = "d";
            dgvcORsponded_Dt_Str_Style1.NullValue = "dd/mm/yyyy";
            this.dgvcORsponded_Dt_Str.DefaultCellStyle = dgvcORsponded_Dt_Str_Style1;
            this.dgvcORsponded_Dt_Str.HeaderText = "Attended-Dt";
            this.dgvcORsponded_Dt_Str.MaxInputLength = 10;
            this.dgvcORsponded_Dt_Str.Name = "dgvcORsponded_Dt_Str";
            this.dgvcORsponded_Dt_Str.ToolTipText = "The Date on which this Entry was attended . . .";
            // 
            // dgvcORcv_Dspch_By
            // 
            this.dgvcORcv_Dspch_By.DataPropertyName = "Rcv_Dspch_By";
            this.dgvcORcv_Dspch_By.HeaderText = "Received-By";
            this.dgvcORcv_Dspch_By.MaxInputLength = 15;
            this.dgvcORcv_Dspch_By.Name = "dgvcORcv_Dspch_By";
            this.dgvcORcv_Dspch_By.ToolTipText = "Name of the person who Received / Despatched this Entry . . .";
            // 
            // dgvcORemark
            // 
            this.dgvcORemark.DataPropertyName = "Remark";
            this.dgvcORemark.HeaderText = "Remarks";
            this.dgvcORemark.MaxInputLength = 200;
            this.dgvcORemark.Name = "dgvcORemark";
            this.dgvcORemark.Width = 250;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(590, 402);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            // Each button has its own Click handler.
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(692, 402);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(75, 26);
            this.btnReport.TabIndex = 3;
            this.btnReport.Text = "Report";
            this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
            // 
            // FrmUtlInOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // With MinimumSize equal to MaximumSize, the form cannot be resized.
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmUtlInOut";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Inward  &  Outward  Entries";
            // Shown starts data loading and FormClosing handles the save prompt; these two events
            // drive the form's life cycle.
            this.Shown += new System.EventHandler(this.ShownFrmAnxInOut);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.tabControl.ResumeLayout(false);
            this.tpIn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInw)).EndInit();
            this.tpOut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutw)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
