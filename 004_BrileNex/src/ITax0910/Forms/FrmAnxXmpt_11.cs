/*
 * Edits two lists of parameter amounts (exempt and deemed income) plus the annexure note text for
 * the current client. The constructor takes the client interface and its ITax data manager, builds
 * the controls, then styles them, wires change events and caches the "073" parameters. Data is
 * loaded only when the form is shown: RetrieveData fills both NewPrmCtrl grids, the note picker
 * list and the notes binding, then clears the changed flag. Any later edit sets ControlsChanged
 * and enables Save. DoSave drops zero-amount rows, saves everything in one Xmpt11Info, and
 * FrmClosing offers to save unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using tattva2.forms;
using tattva2.library;
using tattva2.gui;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;

using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
    partial class FrmAnxXmpt_11 : Form
    {
		#region Data Member Variables . . .

		/// <summary>
		/// Set by ControlsChangedHandler and cleared after loading and after a successful save;
		/// while false, DoSave does nothing and FrmClosing does not prompt.
		/// </summary>
		private bool mControlsChanged = false;
        /// <summary>
        /// Set when RetrieveData fails, so ShownFrmAnxXmpt11 closes the form after the exception is
        /// displayed.
        /// </summary>
        private bool mCloseThisForm = false;

        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        /// <summary>
        /// Parameters for code "073", level 6; Clear reuses them for the first grid, while the
        /// "074" set for the second grid is looked up each time.
        /// </summary>
        private Parameter[] mParams = null;
        private List<Anx_Misc_Prm> mXmptData = new List<Anx_Misc_Prm>();
        private List<Anx_Misc_Prm> mXmptDmdI = new List<Anx_Misc_Prm>();
		private FormBinding<Anx_Notes> mFormAnxNotes = null;

		private Anx_Notes mAnxNotes = null;
        private List<string> mParticList = new List<string>();
        /// <summary>
        /// Both grids raise ValidateData into npc_ValidateData, so this one helper handles
        /// validation for both.
        /// </summary>
        NewPrmCtrlHelper<Anx_Misc_Prm> npch_Xi11 = new NewPrmCtrlHelper<Anx_Misc_Prm>();

        #endregion

		/***************************************************************************************/

        #region Constructors, Initialization, Retrieval & Destructors . . .

        public FrmAnxXmpt_11(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
			mDataMngr = mClientInterface.ITax;

            // CustomInitialize reads the grids and buttons, so it must run after
            // InitializeComponent has created them.
            InitializeComponent();

            CustomInitialize();
        }

        private void CustomInitialize()
        {
            SuspendLayout();

            mFormAnxNotes = new FormBinding<Anx_Notes>(this);

            npcXI_11.ParamDescCol.Width     = 365;
            npcXI_11.Splitter.SplitterDistance = 180;

            npcXI_DmdI.ParamDescCol.Width   = 370;
            npcXI_DmdI.Splitter.SplitterDistance = 110;

            //****************************************************
            // Gui_Utils Methods  . . .

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave,   Messages.Gui_ToolTip_BtnSave,
                false, ConstBttn.KlrSave,   "btnSave",  Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnClear,  Messages.Gui_ToolTip_BtnClear,
                false, ConstBttn.KlrClear,  "btnClear", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnAnnexList,  Messages.Gui_ToolTip_BtnPickAnxNotes,
                false, ConstBttn.KlrAnxNList,  "btnAxNotes", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnReport, Messages.Gui_ToolTip_BtnReport,
                false, ConstBttn.KlrReport, "btnReport",Cursors.Hand);
            Utils_Gui.SetTabPgKlr(new TabPage[] { tpXmptIncm, tpDmdIncm,  tpAnxNote },
                ConstantsGui.KlrScrn_DE, "");

            // The notes binding, both grids and the Clear button all report edits through
            // ControlsChangedHandler.
            mFormAnxNotes.Changed += new EventHandler(ControlsChangedHandler);

			//****************************************************
			// Load data from ParamZero Records . . .

			RetrievParams();

			//****************************************************
			// Associate Events with NewPrmCtrl-s . . .

			npcXI_11.NpcChanged           += new EventHandler(ControlsChangedHandler);
			npcXI_DmdI.NpcChanged         += new EventHandler(ControlsChangedHandler);

            ResumeLayout(false);
        }

		//************************************************

        private void RetrievParams()
        {
            // Indexed by code and level; this is the same "073" set that BindXmpt11 binds to the
            // first grid.
            mParams = MasterParams.Instance["073", 6];
        }

        //************************************************
        // Main Retrieval Routine . . .

        private void RetrieveData()
        {
            try
            {
                // create new to pass to business object . . .
                // two sub sets of data with one database parameter
                Xmpt11Info xInfo = new Xmpt11Info();

                // The retrieve call returns the filled info object, which replaces the empty one
                // passed in.
                xInfo = mDataMngr.Xmpt11Retrieve(xInfo);

                //*******************************************
                // retrieve master list of particulars . . .

                string [] strParticList = Mst_Partic.GetStringArray(xInfo.MasterParticNotes);
                // Only the first grid gets the master particulars list.
                npcXI_11.ParticItems.AddRange(strParticList);

                //*******************************************

                mXmptData.AddRange(xInfo.XmptMn);
                mXmptDmdI.AddRange(xInfo.DmdIncm);

                // Display and value are both the Anx_Note text of each master note.
                lbxAnnexList.DataSource      = xInfo.MasterAnxNotes;
                lbxAnnexList.DisplayMember   = "Anx_Note";
                lbxAnnexList.ValueMember     = "Anx_Note";

                BindXmpt11(xInfo);

				mAnxNotes = xInfo.AnxNotes;

				// With no saved notes, a new Anx_Notes is bound, so DoSave can always assign
				// Anx_Note.
				if (mAnxNotes == null)
				{
					mAnxNotes = new Anx_Notes();
				}

				mFormAnxNotes.Bind(mAnxNotes);

				// Cleared after binding so that loading alone does not count as an edit; Save
				// stays disabled until a change arrives.
				ControlsChanged = false;
				btnSave.Enabled = false;
			}
            catch (Exception x)
            {
                mClientInterface.DisplayException(x);

                mCloseThisForm = true;
            }
        }

        private void BindXmpt11(Xmpt11Info pInfo)
        {
            // Each grid gets its own rows and parameter set: "073" for exempt income, "074" for
            // deemed income.
            npcXI_11.Bind<Anx_Misc_Prm>(mClientInterface,
                pInfo.XmptMn, MasterParams.Instance["073", 6]);

            npcXI_DmdI.Bind<Anx_Misc_Prm>(mClientInterface,
                pInfo.DmdIncm, MasterParams.Instance["074", 6]);

            ControlsChanged = false;

            tabControl.SelectedTab = tpXmptIncm;
        }

		#endregion

		/***************************************************************************************/

		#region Form Level User Action Event Handlers . . .

        private void ShownFrmAnxXmpt11(object sender, EventArgs e)
        {
            // To display form / cycle through tabpgs in designer - Helper Method . . .
            Utils_Gui.CycleThroughTabPages(tabControl);
            
            // Retrieval runs here after the tab pages are cycled, not in the constructor, so data
            // loads only once the form is displayed.
            RetrieveData();

            // Close raises FormClosing, which prompts only if ControlsChanged is set.
            if (mCloseThisForm) Close();

            ControlsChanged = false;
        }

        private void npc_ValidateData(NewPrmCtrlEventArgs pEvent)
        {
            npch_Xi11.HandleValidateDataEvent(pEvent);
        }

        private void ClickBtnAnnexList(object sender, EventArgs e)
        {
            // Both are toggled together so the list and its heading are shown or hidden as a pair.
            lbxAnnexList.Visible    = !lbxAnnexList.Visible;
            lblAnnexList.Visible    = !lblAnnexList.Visible;
        }

        private void EnterTbAnnexNotes(object sender, EventArgs e)
        {
            // Entering the note text box hides the picker again.
            lbxAnnexList.Visible    = false;
            lblAnnexList.Visible    = false;
        }

        private void DblClickLbxAnnexList(object sender, EventArgs e)
        {
            AddAnexNotes();
        }

        private void AddAnexNotes()
        {
            // The helper builds the new text from the text box and the list box; its result
            // replaces the whole text.
            tbAnx_Note.Text = Utils_Gui.AddAnexNotes(tbAnx_Note, lbxAnnexList);
        }

        //************************************************

        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set { mControlsChanged = value; }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
            btnSave.Enabled = true;
        }

        #endregion

		#region Dialogue Control Handlers . . .

		// Save . . .

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// Returns true when nothing changed or the save succeeded, and false only when an
        /// exception was caught; FrmClosing uses this to cancel the close.
        /// </summary>
        private bool DoSave()
        {
            bool processStatus = true;

            if (ControlsChanged)
            {
                try
                {
                    // Called before anything is assembled; if it throws, nothing is saved and the
                    // exception is displayed.
                    mDataMngr.CheckReturnFinalised(true);

					// The note text is copied from the text box into mAnxNotes before it is
					// attached to the save payload.
					mAnxNotes.Anx_Note = tbAnx_Note.Text;

					Xmpt11Info xInfo    = new Xmpt11Info();
                    xInfo.CustId        = mDataMngr.CurrentClient.Cust_Id;
                    xInfo.AnxNotes      = mAnxNotes;
                    // Rows with a zero M_Amt1 are dropped from both grids before saving.
                    xInfo.XmptMn        = 
                        FilterBadDataBeforeSaveMn(npcXI_11.Data<Anx_Misc_Prm>());
                    xInfo.DmdIncm       = 
                        FilterBadDataBeforeSaveMn(npcXI_DmdI.Data<Anx_Misc_Prm>());

                    // set module specific info . . .
                    xInfo.SetCustIdModule(mClientInterface.ITax.CurrentClient.Cust_Id);

                    mDataMngr.Xmpt11Save(xInfo);

                    string custCd = mClientInterface.ITax.CurrentClient.Cust_Cd;
                    MessageBox.Show("Exempt Income  u/s 11 Module for Client  '" +
                        custCd + "'  Saved . . .", Messages.Gen_HdgModuleSaved, 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    // Reset so that closing after a save does not prompt again.
                    ControlsChanged = false;
                    tabControl.SelectedIndex = 0;

                    // After a save the report manager is called with false; the Report button
                    // passes true.
                    mClientInterface.RepManager.Xmpt_11(false);
                }
                catch (Exception x)
                {
                    processStatus = false;
                    
                    mClientInterface.DisplayException(x);
                }
            }

            return processStatus;
        }

        //***********************************************************************
        // this is to allow user to delete lines to exclude . . .

        private Anx_Misc_Prm[] FilterBadDataBeforeSaveMn(List<Anx_Misc_Prm> pList)
        {
            // Rows are gathered first and removed in a second loop, because removing from a List
            // inside its own foreach throws InvalidOperationException. For example, amounts 500,
            // 0, 200 give an array of the rows with 500 and 200.
            List<Anx_Misc_Prm> listToRemove = new List<Anx_Misc_Prm>();

            foreach (Anx_Misc_Prm aX in pList)
            {
                if (aX.M_Amt1 == 0)
                {
                    listToRemove.Add(aX);
                }
            }

            foreach (Anx_Misc_Prm aX in listToRemove)
            {
                pList.Remove(aX);
            }

            return pList.ToArray();
		}

		// Clear . . .

        private void ClickBtnClear(object sender, EventArgs e)
        {
            // Clearing counts as an edit, so the handler call below enables Save.
            npcXI_11.ClearParamAmounts(mParams);
            npcXI_DmdI.ClearParamAmounts(MasterParams.Instance["074", 6]);
            ControlsChangedHandler(sender, e);
        }

		#endregion

		/***************************************************************************************/

		#region Closing Event Handler . . .

        // When closing, check to see if controls changed, if so prompt user to save them . . .
        // Provide Cancel option to allow user to return to Form . . .

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            // With no changes, the form closes without a prompt.
            if (ControlsChanged)
            {
                DialogResult drs = MessageBox.Show(Messages.Gui_MsgSaveChanges,
                    Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (drs.Equals(DialogResult.Yes))
                {
                    // A failed save cancels the close so the user stays on the form; a successful
                    // save lets it continue.
                    e.Cancel = !(DoSave());
                }
                else
                {
                    // Answering No disposes the form and the close goes ahead without saving.
                    Dispose(true);
                }
            }
		}

		#endregion

        // Utils  
        private void ClickBtnReport(object sender, EventArgs e)
        {
            mClientInterface.RepManager.Xmpt_11(true);
        }

	}
}
