/*
 * Shows and edits the current client's partner or beneficiary rows in one grid and writes them
 * back through the data manager. When the form is first shown, the rows are fetched and placed in
 * mPbdData, which a BindingList wraps for the grid, so grid edits land directly in that list.
 * Typing a file code opens the mFrmFileNoList lookup dialog, which fills in name, PAN and address.
 * The ControlsChanged flag ties edits to the Save button and to the prompt on closing. DoSave
 * checks that profit shares add up to 100, validates PANs, drops rows that are not valid entries
 * and turns file codes into client ids before saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
	//	---------------------------------------------------------------------------------------------
	//	[BrileNex.ITax0910.Forms.] Class-Definition for  -->  Partner  Details
	//	---------------------------------------------------------------------------------------------
	//
	/// <summary>
	/// Form to Maintain Partner Names. . .
	/// </summary>
	//
	//	For Internal Use of the Class/Module . . .
	//
	internal class FrmAnxBpPtnrBenf: Form
	{
		#region Declarations . . .

		/// <summary>
		/// Backing field for ControlsChanged. Grid cell edits and row deletions set it to true; a
		/// load or a successful save sets it back to false.
		/// </summary>
		private bool							mControlsChanged						= false;
		/// <summary>
		/// Set only when RetrieveData fails; ShownFrmAnxPB checks it right after loading and closes
		/// the form.
		/// </summary>
		private bool							mCloseThisForm							= false;
		private iClientInterface				mClientInterface						= null;
		private iGuiITax						mDataMngr								= null;
		/// <summary>
		/// Used both as a lookup dialog and as an indexer that returns the matching Mst_Cly_Off or
		/// null, by id when loading and by file code when saving.
		/// </summary>
		private FrmFileNoList					mFrmFileNoList							= null;
		/// <summary>
		/// The single source of rows: mblPbdData wraps this same list, so grid edits, added rows
		/// and removals in FilterBadDataBeforeSave all act on it.
		/// </summary>
		private	List<Anx_Ptnr_Benf_Mn>			mPbdData 								= new List<Anx_Ptnr_Benf_Mn>();
		private BindingList<Anx_Ptnr_Benf_Mn>	mblPbdData								= null;
		private IContainer						components								= null;

		private Button btnSave;
		private DataGridView dgvPDetails;
		private DataGridViewTextBoxColumn dgvcPCtr;
		private DataGridViewTextBoxColumn dgvcPCust_Cd;
		private DataGridViewTextBoxColumn dgvcPName;
		private DataGridViewTextBoxColumn dgvcProf_Pc;
		private DataGridViewTextBoxColumn dgvcProf_Amt;
		private DataGridViewTextBoxColumn dgvcInt_Pc;
		private DataGridViewTextBoxColumn dgvcInt_Amt;
		private DataGridViewTextBoxColumn dgvcSal_Rem_Pc;
		private DataGridViewTextBoxColumn dgvcSal_Rem_Amt;
		private DataGridViewTextBoxColumn dgvcPtnr_Addrs;
		private DataGridViewTextBoxColumn dgvcPtnr_City;
		private DataGridViewComboBoxColumn dgvcPtnr_State;
		private DataGridViewTextBoxColumn dgvcPtnr_Pin;
		private DataGridViewTextBoxColumn dgvcPtnr_Pan;

		#endregion

		//
		//	------------------------------------------ Form Constructor
		//
		/// <summary>
		/// Form Constructor . . .
		/// </summary>
		public FrmAnxBpPtnrBenf(iClientInterface pClientInterface)
		{
			//	------------------------------------------ Constructor
			//
			mFrmFileNoList				= new FrmFileNoList(pClientInterface, false);

			mClientInterface			= pClientInterface;
			// The data manager supplies CurrentClient, which is read for the status check, the ids
			// and the code shown after saving.
			mDataMngr					= mClientInterface.ITax;
			//
			//	------------------------------------------ Load Controls
			//
			this.InitializeComponent();
			//
			//	------------------------------------------ Additional Code...
			//
			CustomInitialize();
		}

		#region Private Methods . . .

		//
		//	------------------------------------------ [FrmAnxBpPtnrBenf] Form Methods . . .
		//
		//
		//	------------------------------------------ Setup up Initialisations . . .
		//
		/// <summary>
		/// Custom Initialization . . .
		/// </summary>
		private void CustomInitialize()
		{
			// Layout stays suspended while columns, sizes and titles change, and resumes at the
			// end of the method.
			SuspendLayout();

			// Only the designer columns are shown; each one binds to a row property through its
			// DataPropertyName.
			dgvPDetails.AutoGenerateColumns							= false;
			Utils_Gui.HandleAfterCommitOnMono(dgvPDetails, CvcDgvPartDetails);

            //
			//	------------------------------------------ Property Settings . . .
			//
			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);

			Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
			//
			//	------------------------------------------ Setting up the Grid...
			//
			//	-------------------------------------- Setting up the Grid for State
			//
			ListControlItem.AssignListToDgvcCombo(dgvcPtnr_State, States.Names());

            // True when the client's Status occurs within "DEW". In that case the form becomes a
            // beneficiary form with only share columns.
            if (!("DEW".IndexOf(mDataMngr.CurrentClient.Status) == -1))
            {
                this.Text = "Beneficiary  Details";

                dgvcInt_Amt.Visible = false;
                dgvcInt_Pc.Visible = false;
                dgvcSal_Rem_Amt.Visible = false;
                dgvcSal_Rem_Pc.Visible = false;

                // With four columns hidden, the grid is narrowed and moved right: it spans x 95 to
                // 688 instead of 11 to 768.
                dgvPDetails.Location = new Point(95, 56);
                dgvPDetails.Size = new Size(593, 277);
                
                dgvcPCtr.Width = 75;
                dgvcPCust_Cd.Width = 75;
                dgvcPName.HeaderText = "Beneficiary Name";

                dgvcProf_Pc.Width = 90;
                dgvcProf_Pc.HeaderText = "Share %";
                
                dgvcProf_Amt.HeaderText = "Share Amount";
                dgvcProf_Amt.Width = 125;
				
            }

			ResumeLayout(false);
		}
		//
		//	------------------------------------------ Form Events . . .
		//
		/// <summary>
		/// This method Retrieves & populates Partner data . . .
		/// </summary>
		private void RetrieveData()
		{
			try
			{
                // Fetches all rows, starting from an empty PtnrBInfo. Rows are linked to the
                // master by PCust_Id, but the grid shows PCust_Cd, so the code is filled from the
                // id lookup. A row whose id has no match keeps the code it was returned with.
                PtnrBInfo gPtnrBInfo = mDataMngr.PtnrBRetrieve(new PtnrBInfo());
                
                foreach (Anx_Ptnr_Benf_Mn lAnxPbdMn in gPtnrBInfo.PbdMn)
                {
                    Mst_Cly_Off lMstCly = mFrmFileNoList[lAnxPbdMn.PCust_Id];
                    if (lMstCly != null)
                    {
                        lAnxPbdMn.PCust_Cd = lMstCly.Cust_Cd;
                    }
                }
				
                mPbdData.AddRange(gPtnrBInfo.PbdMn);
				BindPbd();
                
                // Loading counts as no edit, so Save starts disabled. The ControlsChanged setter
                // never disables the button by itself.
                ControlsChanged = false;
				btnSave.Enabled = false;
			}
			catch (Exception gExcptn)
			{
				// After a failed load the form is flagged so that the Shown handler closes it
				// instead of showing an empty grid.
				mClientInterface.DisplayException(gExcptn);
				mCloseThisForm = true;
			}
		}
        /// <summary>
        /// This method Binds the Partner Data Details BindingList &lt; T &gt; to the Datagridview . . .
        /// </summary>
        private void BindPbd()
        {
            // A new BindingList wraps mPbdData, so rows the user adds or deletes in the grid
            // change mPbdData too.
            mblPbdData = new BindingList<Anx_Ptnr_Benf_Mn>(mPbdData);
            //
            dgvPDetails.DataSource = mblPbdData;
            Utils_Gui.KeepDgvNewRow(dgvPDetails, mblPbdData);
            ControlsChanged = false;
            //
            dgvPDetails.CellValueChanged +=
                new DataGridViewCellEventHandler(this.ControlsChangedHandler);
        }

		/// <summary>
		/// ShownFrmAnxPB --> Shown of [BrileNex.ITax0910.]FrmAnxBpPtnrBenf . . .
		/// </summary>
		private void ShownFrmAnxPB(object sender, EventArgs e)
		{
			// Loading waits for Shown, so an error can close a form that is already visible.
			RetrieveData();

			if (mCloseThisForm)
			{
				// Close raises FrmClosing. ControlsChanged is still false after a failed load, so
				// no save prompt appears.
				this.Close();
			}

			ControlsChanged = false;
		}
		//
		//	------------------------------------------ Controls Changed . . .
		//
		/// <summary>
		/// Property ControlsChanged . . .
		/// </summary>
		private bool ControlsChanged
		{
			get														{ return mControlsChanged;			}
			set
			{
				// Setting true enables Save; setting false leaves the button as it is.
				mControlsChanged							= value;
				
				if (value)
				{
					btnSave.Enabled							= true;
				}
			}
		}
		/// <summary>
		/// Method ControlsChangedHandler . . .
		/// </summary>
		private void ControlsChangedHandler(object pSender, EventArgs pEvent)
		{
			ControlsChanged								= true;
		}
		//
		//	------------------------------------------ Save Events . . .
		//
		/// <summary>
		/// ClickBtnSave --> Save Button Click . . .
		/// </summary>
		private void ClickBtnSave(object sender, EventArgs e)
		{
			DoSave();
		}
		/// <summary>
		/// Writes the Partner Details and associated information to the database . . .
		/// </summary>
		private bool DoSave()
		{
			bool lRet = true;

            // The sum covers every row, including rows that FilterBadDataBeforeSave will drop
            // later.
            double lProfitPercent = CalProfitPercent(mPbdData);
            // Defaults to Cancel, so the save goes on when no prompt is shown; choosing Cancel in
            // the prompt also goes on.
            DialogResult buttonClicked = DialogResult.Cancel;

            // The sum is rounded to two places before the check. For example, 33.33 + 33.33 +
            // 33.34 gives 100.00 and passes, while three rows of 33.33 give 99.99 and prompt. An
            // empty grid gives 0 and always prompts.
            if (Math.Round(lProfitPercent, 2) != 100.00)
            {
                buttonClicked = MessageBox.Show("Profit Sharing Percentage is Not 100% !!" +
                                    "\n\nClick Cancel to Ignore . . .",
                                    "Profit Sharing Ratio = " + lProfitPercent + "%  !!",
                                        MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation	);
            }

            // Retry returns focus to the grid and returns false, which keeps the form open when
            // the save came from FrmClosing.
            if (buttonClicked.Equals(DialogResult.Retry))
            {
                dgvPDetails.Select();
                lRet = false;
            }
            else
            {
                // With no changes, nothing is saved and true is returned, so closing goes ahead.
                if (ControlsChanged)
                {
                    try
                    {
                        if (ValidateForm(mPbdData))
                        {
                            // Runs before any data is built. If it throws, the catch below shows
                            // the error and the save returns false.
                            mDataMngr.CheckReturnFinalised(true);
                            PtnrBInfo gPtnrBToBeSaved = new PtnrBInfo();
                            //
                            gPtnrBToBeSaved.CustId = mDataMngr.CurrentClient.Cust_Id;
                            // Removes rows from mPbdData itself, and with it from the grid, and
                            // sets PCust_Id on the rows that stay.
                            gPtnrBToBeSaved.PbdMn = FilterBadDataBeforeSave(mPbdData);

                            gPtnrBToBeSaved.SetCustId_Ctr(mClientInterface.ITax.CurrentClient.Cust_Id);

                            mDataMngr.PtnrBSave(gPtnrBToBeSaved);

                            string cCust_cd = mClientInterface.ITax.CurrentClient.Cust_Cd;
                            MessageBox.Show("Partner/Beneficiary Details Module for Client  '" + cCust_cd +
                                            "'  Saved . . .", Messages.Gen_HdgModuleSaved,
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            // Cleared only after a successful save, so FrmClosing will not ask
                            // again.
                            ControlsChanged = false;
                        }
                        else
                        {
                            lRet = false;
                        }
                    }
                    catch (Exception gExcptn)
                    {
                        // A failed save keeps ControlsChanged true, so the user can retry or is
                        // prompted again on closing.
                        lRet = false;
                        mClientInterface.DisplayException(gExcptn);
                    }
                }
            }
            return lRet;
		}

		/// <summary>
		/// ValidateForm() &lt; T &gt; --> Validate Form . . .
		/// </summary>
		private bool ValidateForm(List<Anx_Ptnr_Benf_Mn> pList)
		{
			bool lRetval										= true;
			//
			//	logic to determine whether the PAN Details are valid . . .
			//
			foreach(Anx_Ptnr_Benf_Mn lPmn in pList)
			{
				// A blank PAN is allowed; only a PAN that has content must pass IsPanNoValid.
				if (UtilsString.HasContent(lPmn.Ptnr_Pan))
				{
					if (!UtilsValidation.IsPanNoValid(lPmn.Ptnr_Pan))
					{
						lRetval										= false;
					}
				}
			}
			// Every row is checked, but any number of bad PANs produces one message.
			if (!lRetval)
			{
				MessageBox.Show(Messages.Wrong_PanNo,
													Messages.Gui_HdgValidationError,
													MessageBoxButtons.OK,
													MessageBoxIcon.Error);
			}
			return lRetval;
		}

        /// <summary>
        /// FilterBadDataBeforeSave() --> Deleting all Invalid data  . . .
        /// </summary>
        private Anx_Ptnr_Benf_Mn[] FilterBadDataBeforeSave(List<Anx_Ptnr_Benf_Mn> pList)
        {
            // Rows to drop are first gathered in a separate list because removing from pList
            // inside its own foreach would throw.
            List<Anx_Ptnr_Benf_Mn> lListPmn = new List<Anx_Ptnr_Benf_Mn>();

            Anx_Ptnr_Benf_Mn lAnxPBD;
            foreach (Anx_Ptnr_Benf_Mn lPmn in pList)
            {
                lAnxPBD = lPmn;
                // Rows whose IsValidEntry is false are dropped. Each remaining row gets PCust_Id
                // from its file code: the master's Cust_Id when found, otherwise -1, as for a
                // partner whose name was typed in directly.
                if (!lAnxPBD.IsValidEntry)
                {
                    lListPmn.Add(lAnxPBD);
                }
                else
                {
                    Mst_Cly_Off lMstCly = mFrmFileNoList[lAnxPBD.PCust_Cd];

                    if (lMstCly != null)
                    {
                        lAnxPBD.PCust_Id = lMstCly.Cust_Id;
                    }
                    else
                    {
                        lAnxPBD.PCust_Id = -1;
                    }
                }
            }

            foreach (Anx_Ptnr_Benf_Mn lPmnToDelete in lListPmn)
            {
                lAnxPBD = lPmnToDelete;
                pList.Remove(lAnxPBD);
            }
            // The grid must be told that the wrapped list shrank outside the BindingList, or it
            // would keep showing removed rows.
            mblPbdData.ResetBindings();

            // Returns an array copy of the rows that remain; mPbdData itself stays bound.
            return pList.ToArray();
        }

        /// <summary>
        /// CalProftPercent --> Get Profit Percentage from the List . . .
        /// </summary>
        private double CalProfitPercent(List<Anx_Ptnr_Benf_Mn> pList)
        {
            // Plain sum of Prof_Pc, with no rounding; DoSave rounds it. An empty list gives 0.
            double lTotSharePC = 0;

            foreach (Anx_Ptnr_Benf_Mn lPmn in pList)
            {
                lTotSharePC += lPmn.Prof_Pc;
            }

            return lTotSharePC;
        }
		//
		//	-------------------------------------------- Events pertaining to form functionalities . . .
		//
		/// <summary>
		/// Form Closing Event . . .
		/// </summary>
		private void FrmClosing(object sender, FormClosingEventArgs e)
		{
			// Without changes the form closes without a prompt.
			if (ControlsChanged)
			{
				DialogResult lRes							= MessageBox.Show(Messages.Gui_MsgSaveChanges,
																Messages.Gui_HdgSaveChanges,
																MessageBoxButtons.YesNo,
																MessageBoxIcon.Question,
																MessageBoxDefaultButton.Button1);

				if (lRes.Equals(DialogResult.Yes))
				{
					// The form stays open when the save fails, validation rejects it or the user
					// picks Retry.
					e.Cancel								= !DoSave();
				}
				else
				{
					this.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Method CvcDgvPartDetails --> Cell Value Changed of the Partner Grid . . .
		/// </summary>
		private void CvcDgvPartDetails(object sender, DataGridViewCellEventArgs e)
		{
			int i														= e.RowIndex;
			int j														= e.ColumnIndex;

            // Header cells report an index of -1 and are skipped.
            if (i >= 0 && j >= 0)
            {
                DataGridViewColumn lCol = dgvPDetails.Columns[j];

                // Only edits to the file-code column start the lookup; the other columns need no
                // follow-up.
                if (lCol == dgvcPCust_Cd)
                {
                    if (i < dgvPDetails.Rows.Count)
                    {
                        DataGridViewRow lRow                    = dgvPDetails.Rows[i];
                        // The bound Anx_Ptnr_Benf_Mn is changed directly, so the grid needs a
                        // reset to show the new values.
                        Anx_Ptnr_Benf_Mn lAnxPBD                = (Anx_Ptnr_Benf_Mn)lRow.DataBoundItem;

                        if (UtilsString.HasContent(lAnxPBD.PCust_Cd))
                        {
                            // The lookup opens with the typed code in upper case, and its result
                            // is read from SelectedClient.
                            mFrmFileNoList.ShowDialog
                                (lAnxPBD.PCust_Cd.ToUpper());

                            if (mFrmFileNoList.SelectedClient != null)
                            {
                                lAnxPBD.PCust_Cd		        = mFrmFileNoList.SelectedClient.Cust_Cd;
                                lAnxPBD.PName			        = mFrmFileNoList.SelectedClient.FullName;
                                lAnxPBD.Ptnr_Pan		        = mFrmFileNoList.SelectedClient.Pan_No;

                                // A Corr_Addrs of 2 takes the residential address, city, state and
                                // pin. Any other value, such as 1, takes the office fields.
                                int lCorrAddrs = mFrmFileNoList.SelectedClient.ClyPersonal.Corr_Addrs;

                                lAnxPBD.Ptnr_Addrs              = lCorrAddrs == 2 ?
                                                                  mFrmFileNoList.SelectedClient.ClyPersonal.Res_Addrs :
                                                                  mFrmFileNoList.SelectedClient.Off_Addrs;

                                lAnxPBD.Ptnr_City               = lCorrAddrs == 2 ?
                                                                  mFrmFileNoList.SelectedClient.ClyPersonal.Res_City :
                                                                  mFrmFileNoList.SelectedClient.Off_City;

                                lAnxPBD.Ptnr_State              = lCorrAddrs == 2 ?
                                                                  mFrmFileNoList.SelectedClient.ClyPersonal.Res_State :
                                                                  mFrmFileNoList.SelectedClient.Off_State;

                                lAnxPBD.Ptnr_Pin                = lCorrAddrs == 2 ?
                                                                  mFrmFileNoList.SelectedClient.ClyPersonal.Res_Pin :
                                                                  mFrmFileNoList.SelectedClient.Off_Pin;
                            }
                            else
                            {
                                // When no client is chosen, the code is cleared so that no
                                // unmatched code stays in the row.
                                lAnxPBD.PCust_Cd				= string.Empty;
                            }
                            // Refreshes the grid from mblPbdData so the values set on the object
                            // appear in the cells.
                            Utils_Gui.ResetDgvBindings(dgvPDetails, mblPbdData.ResetBindings);
                        }
                    }
                }
            }
        }
		/// <summary>
		/// Method DataErrDgvPtnrDtl --> Data Error of the Partner Grid . . .
		/// </summary>
		private void DataErrDgvPtnrDtl(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Grid conversion errors, such as text in a numeric cell, go to the shared handler
			// instead of the default dialog.
			UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
		}
		/// <summary>
		/// UsrDeletgRowDgv() --> Deleting Row from the List . . .
		/// </summary>
		private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
		{
			// Deleting a row counts as a change, so Save becomes available and closing will
			// prompt.
			ControlsChanged = true;
		}

		#endregion

		#region Windows Form Designer generated code . . .

		/// <summary>
		/// Clean up any resources being used . . .
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container when called with disposing true, then runs the base
			// Form cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support . . .
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle lStylePCust_Cd	= new DataGridViewCellStyle();
			DataGridViewCellStyle lStyleProf_Pc		= new DataGridViewCellStyle();
			DataGridViewCellStyle lStyleProf_Amt	= new DataGridViewCellStyle();
			DataGridViewCellStyle lStyleInt_Pc		= new DataGridViewCellStyle();
			DataGridViewCellStyle lStyleInt_Amt		= new DataGridViewCellStyle();
			DataGridViewCellStyle lStyleSal_Rem_Pc	= new DataGridViewCellStyle();
			DataGridViewCellStyle lStyleSal_Rem_Amt	= new DataGridViewCellStyle();
			this.btnSave			= new Button();
			this.dgvPDetails		= new DataGridView();
			this.dgvcPCtr			= new DataGridViewTextBoxColumn();
			this.dgvcPCust_Cd		= new DataGridViewTextBoxColumn();
			this.dgvcPName			= new DataGridViewTextBoxColumn();
			this.dgvcProf_Pc		= new DataGridViewTextBoxColumn();
			this.dgvcProf_Amt		= new DataGridViewTextBoxColumn();
			this.dgvcInt_Pc			= new DataGridViewTextBoxColumn();
			this.dgvcInt_Amt		= new DataGridViewTextBoxColumn();
			this.dgvcSal_Rem_Pc		= new DataGridViewTextBoxColumn();
			this.dgvcSal_Rem_Amt	= new DataGridViewTextBoxColumn();
			this.dgvcPtnr_Addrs		= new DataGridViewTextBoxColumn();
			this.dgvcPtnr_City		= new DataGridViewTextBoxColumn();
			this.dgvcPtnr_State		= new DataGridViewComboBoxColumn();
			this.dgvcPtnr_Pin		= new DataGridViewTextBoxColumn();
			this.dgvcPtnr_Pan		= new DataGridViewTextBoxColumn();
			((ISupportInitialize)(this.dgvPDetails)).BeginInit();
			this.SuspendLayout();
			//
			// btnSave
			//
			this.btnSave.Location	= new Point(598, 368);
			this.btnSave.Name		= "btnSave";
			this.btnSave.Size		= new Size(76, 26);
			this.btnSave.TabIndex	= 2;
			this.btnSave.Text		= "Save";
			this.btnSave.Click		+= new EventHandler(this.ClickBtnSave);
			//
			// dgvPDetails
			//
			this.dgvPDetails.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPDetails.Columns.AddRange(new DataGridViewColumn[] {
				this.dgvcPCtr,
				this.dgvcPCust_Cd,
				this.dgvcPName,
				this.dgvcProf_Pc,
				this.dgvcProf_Amt,
				this.dgvcInt_Pc,
				this.dgvcInt_Amt,
				this.dgvcSal_Rem_Pc,
				this.dgvcSal_Rem_Amt,
				this.dgvcPtnr_Addrs,
				this.dgvcPtnr_City,
				this.dgvcPtnr_State,
				this.dgvcPtnr_Pin,
				this.dgvcPtnr_Pan});
			this.dgvPDetails.Location			= new Point(11, 56);
			this.dgvPDetails.Name				= "dgvPDetails";
			this.dgvPDetails.RowHeadersWidth	= 25;
			this.dgvPDetails.Size				= new Size(757, 277);
			this.dgvPDetails.TabIndex			= 3;
			this.dgvPDetails.UserDeletingRow	+= new DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
			this.dgvPDetails.CellValueChanged	+= new DataGridViewCellEventHandler(this.CvcDgvPartDetails);
			this.dgvPDetails.DataError			+= new DataGridViewDataErrorEventHandler(this.DataErrDgvPtnrDtl);
			//
			// dgvcPCtr
			//
			this.dgvcPCtr.DataPropertyName		= "PCtr";
			this.dgvcPCtr.HeaderText			= "Srl No.";
			this.dgvcPCtr.MaxInputLength		= 2;
			this.dgvcPCtr.Name					= "dgvcPCtr";
			this.dgvcPCtr.Width					= 35;
			//
			// dgvcPCust_Cd
			//
			this.dgvcPCust_Cd.DataPropertyName	= "PCust_Cd";
			lStylePCust_Cd.Font					= new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			lStylePCust_Cd.NullValue			= null;
			this.dgvcPCust_Cd.DefaultCellStyle	= lStylePCust_Cd;
			this.dgvcPCust_Cd.HeaderText		= "File #";
			this.dgvcPCust_Cd.MaxInputLength	= 7;
			this.dgvcPCust_Cd.Name				= "dgvcPCust_Cd";
			this.dgvcPCust_Cd.ToolTipText		= "Feed / Select File #, if available in Master, else directly Feed the Partner Name . . .";
			this.dgvcPCust_Cd.Width				= 50;
			//
			// dgvcPName
			//
			this.dgvcPName.DataPropertyName		= "PName";
			this.dgvcPName.HeaderText			= "Partner Name";
			this.dgvcPName.MaxInputLength		= 50;
			this.dgvcPName.Name					= "dgvcPName";
			this.dgvcPName.Width				= 200;
			//
			// dgvcProf_Pc
			//
			this.dgvcProf_Pc.DataPropertyName	= "Prof_Pc";
			lStyleProf_Pc.Alignment				= DataGridViewContentAlignment.MiddleRight;
			lStyleProf_Pc.Font					= new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			lStyleProf_Pc.Format				= "N2";
			lStyleProf_Pc.NullValue				= null;
			this.dgvcProf_Pc.DefaultCellStyle	= lStyleProf_Pc;
			this.dgvcProf_Pc.HeaderText			= "Profit %";
			this.dgvcProf_Pc.MaxInputLength		= 6;
			this.dgvcProf_Pc.Name				= "dgvcProf_Pc";
			this.dgvcProf_Pc.Width				= 50;
			//
			// dgvcProf_Amt
			//
			this.dgvcProf_Amt.DataPropertyName	= "Prof_Amt";
			lStyleProf_Amt.Alignment			= DataGridViewContentAlignment.MiddleRight;
			lStyleProf_Amt.Font					= new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			lStyleProf_Amt.Format				= "N0";
			lStyleProf_Amt.NullValue			= null;
			this.dgvcProf_Amt.DefaultCellStyle	= lStyleProf_Amt;
			this.dgvcProf_Amt.HeaderText		= "Profit Amount";
			this.dgvcProf_Amt.MaxInputLength	= 10;
			this.dgvcProf_Amt.Name				= "dgvcProf_Amt";
			//
			// dgvcInt_Pc
			//
			this.dgvcInt_Pc.DataPropertyName	= "Int_Pc";
			lStyleInt_Pc.Alignment				= DataGridViewContentAlignment.MiddleRight;
			lStyleInt_Pc.Font					= new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			lStyleInt_Pc.Format					= "N2";
			lStyleInt_Pc.NullValue				= null;
			this.dgvcInt_Pc.DefaultCellStyle	= lStyleInt_Pc;
			this.dgvcInt_Pc.HeaderText			= "Int. %";
			this.dgvcInt_Pc.MaxInputLength		= 6;
			this.dgvcInt_Pc.Name				= "dgvcInt_Pc";
			this.dgvcInt_Pc.Width				= 50;
			//
			// dgvcInt_Amt
			//
			this.dgvcInt_Amt.DataPropertyName	= "Int_Amt";
			lStyleInt_Amt.Alignment				= DataGridViewContentAlignment.MiddleRight;
			lStyleInt_Amt.Font					= new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			lStyleInt_Amt.Format				= "N0";
			lStyleInt_Amt.NullValue				= null;
			this.dgvcInt_Amt.DefaultCellStyle	= lStyleInt_Amt;
			this.dgvcInt_Amt.HeaderText			= "Interest Amount";
			this.dgvcInt_Amt.MaxInputLength		= 10;
			this.dgvcInt_Amt.Name				= "dgvcInt_Amt";
			this.dgvcInt_Amt.Width				= 90;
			//
			// dgvcSal_Rem_Pc
			//
			this.dgvcSal_Rem_Pc.DataPropertyName	= "Sal_Rem_Pc";
			lStyleSal_Rem_Pc.Alignment				= DataGridViewContentAlignment.MiddleRight;
			lStyleSal_Rem_Pc.Font					= new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			lStyleSal_Rem_Pc.Format					= "N2";
			lStyleSal_Rem_Pc.NullValue				= null;
			this.dgvcSal_Rem_Pc.DefaultCellStyle	= lStyleSal_Rem_Pc;
			this.dgvcSal_Rem_Pc.HeaderText			= "Sal/Rem %";
			this.dgvcSal_Rem_Pc.MaxInputLength		= 6;
			this.dgvcSal_Rem_Pc.Name				= "dgvcSal_Rem_Pc";
			this.dgvcSal_Rem_Pc.Width				= 65;
			//
			// dgvcSal_Rem_Amt
			//
			this.dgvcSal_Rem_Amt.DataPropertyName	= "Sal_Rem_Amt";
			lStyleSal_Rem_Amt.Alignment				= DataGridViewContentAlignment.MiddleRight;
			lStyleSal_Rem_Amt.Font					= new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			lStyleSal_Rem_Amt.Format				= "N0";
			lStyleSal_Rem_Amt.NullValue				= null;
			this.dgvcSal_Rem_Amt.DefaultCellStyle	= lStyleSal_Rem_Amt;
			this.dgvcSal_Rem_Amt.HeaderText			= "Sal/Rem Amount";
			this.dgvcSal_Rem_Amt.MaxInputLength		= 10;
			this.dgvcSal_Rem_Amt.Name				= "dgvcSal_Rem_Amt";
			this.dgvcSal_Rem_Amt.Width				= 90;
			//
			// dgvcPtnr_Addrs
			//
			this.dgvcPtnr_Addrs.DataPropertyName	= "Ptnr_Addrs";
			this.dgvcPtnr_Addrs.FillWeight			= 200F;
			this.dgvcPtnr_Addrs.HeaderText			= "Partner Address";
			this.dgvcPtnr_Addrs.MaxInputLength		= 75;
			this.dgvcPtnr_Addrs.Name				= "dgvcPtnr_Addrs";
			this.dgvcPtnr_Addrs.Width				= 175;
			//
			// dgvcPtnr_City
			//
			this.dgvcPtnr_City.DataPropertyName		= "Ptnr_City";
			this.dgvcPtnr_City.HeaderText			= "City";
			this.dgvcPtnr_City.MaxInputLength		= 20;
			this.dgvcPtnr_City.Name					= "dgvcPtnr_City";
			//
			// dgvcPtnr_State
			//
			this.dgvcPtnr_State.DataPropertyName	= "Ptnr_State";
			this.dgvcPtnr_State.HeaderText			= "State";
			this.dgvcPtnr_State.Name				= "dgvcPtnr_State";
			//
			// dgvcPtnr_Pin
			//
			this.dgvcPtnr_Pin.DataPropertyName		= "Ptnr_Pin";
			this.dgvcPtnr_Pin.HeaderText			= "Pin Code";
			this.dgvcPtnr_Pin.MaxInputLength		= 6;
			this.dgvcPtnr_Pin.Name					= "dgvcPtnr_Pin";
			this.dgvcPtnr_Pin.Resizable				= DataGridViewTriState.True;
			this.dgvcPtnr_Pin.SortMode				= DataGridViewColumnSortMode.NotSortable;
			//
			// dgvcPtnr_Pan
			//
			this.dgvcPtnr_Pan.DataPropertyName		= "Ptnr_Pan";
			this.dgvcPtnr_Pan.HeaderText			= "Partner PAN #";
			this.dgvcPtnr_Pan.MaxInputLength		= 10;
			this.dgvcPtnr_Pan.Name					= "dgvcPtnr_Pan";
			//
			// FrmAnxBpPtnrBenf
			//
			this.AutoScaleDimensions	= new SizeF(8F, 13F);
			this.AutoScaleMode			= AutoScaleMode.Font;
			this.ClientSize				= new Size(779, 434);
			this.Controls.Add(this.dgvPDetails);
			this.Controls.Add(this.btnSave);
			this.Font					= new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton				= true;
			this.MaximizeBox			= false;
			this.MaximumSize			= new Size(787, 468);
			this.MinimizeBox			= false;
			this.MinimumSize			= new Size(787, 468);
			this.Name					= "FrmAnxBpPtnrBenf";
			this.ShowIcon				= false;
			this.StartPosition			= FormStartPosition.CenterScreen;
			this.Text					= "Partner  Details";
			this.Shown					+= new EventHandler(this.ShownFrmAnxPB);
			this.FormClosing			+= new FormClosingEventHandler(this.FrmClosing);
			((ISupportInitialize)(this.dgvPDetails)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}
}
