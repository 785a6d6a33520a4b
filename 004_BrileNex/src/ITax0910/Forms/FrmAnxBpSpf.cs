/*
 * Edits one client's share of profit from firms on three tabs: a main grid of share rows, a
 * deductions grid and an annexure note. Nothing is loaded until the form is shown, when
 * RetrieveData fetches everything through SpfRetrieve into mSpfData and mDedn, and BindSpf wraps
 * those same lists in BindingLists for the two grids. Any edit sets ControlsChanged, which enables
 * Save. DoSave first strips blank rows from the lists in place, then sends them through SpfSave
 * and asks the report manager to refresh. CalculateProfitDedn keeps one deduction row, with fixed
 * code "03Spf_10_2A", equal to the sum of positive profits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using tattva2.forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Reports;

namespace BrileNex.ITax0910.Forms
{
    internal class FrmAnxBpSpf : Form
    {
        #region Fields

        /// <summary>
        /// Backing flag for ControlsChanged; true means there are edits not yet saved, which
        /// FrmClosing and DoSave both check.
        /// </summary>
        private bool mControlsChanged = false;
        /// <summary>
        /// Set only when RetrieveData fails, so that ShownFrmAnxSpf closes the form instead of
        /// leaving it half loaded.
        /// </summary>
        private bool mCloseThisForm = false;

        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        /// <summary>
        /// Built in RetrieveData and indexed by Cust_Id in ClickBtnLoad to supply each partner's
        /// full name and PAN; it is null until the form has been shown.
        /// </summary>
        private FrmFileNoList mFNoList = null;

        /// <summary>
        /// Rows of the main grid; mblSpf wraps this same list, so rows added straight to it appear
        /// only after the bindings are reset.
        /// </summary>
        private List<Anx_Spf_Urf_Mn> mSpfData = new List<Anx_Spf_Urf_Mn>();
        private BindingList<Anx_Spf_Urf_Mn> mblSpf = null;
        /// <summary>
        /// Rows of the deductions grid, wrapped by mblDedn in the same way as mSpfData by mblSpf.
        /// </summary>
        private List<Anx_Spf_Urf_Othr> mDedn = new List<Anx_Spf_Urf_Othr>();
        private BindingList<Anx_Spf_Urf_Othr> mblDedn = null;

        private FormBinding<Anx_Notes> mFormAnxNotes = null;
        private Anx_Notes mAnxNotes = null;
        /// <summary>
        /// Suggestions for the deduction description column, seeded from the master particulars on
        /// load and grown by CvcDgvDedn as new descriptions are typed.
        /// </summary>
        private List<string> mParticList = new List<string>();

        #endregion


        #region Constructor, Initialization

        /// <summary>
        /// Only takes the ITax data manager from the client interface and builds the controls; data
        /// is fetched later, in the Shown handler.
        /// </summary>
        public FrmAnxBpSpf(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;

            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.SuspendLayout();
            mFormAnxNotes = new FormBinding<Anx_Notes>(this);

            // 'AutoGenerateColumns' is set to False to prevent be
            //   'anomalous column' creation in 'DataGridView'
            dgvSpf.AutoGenerateColumns = false;
            // With auto generation off, only the designer columns are shown, each bound to its
            // item property through DataPropertyName.
            dgvSpfDed.AutoGenerateColumns = false;


            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);

            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnClear, Messages.Gui_ToolTip_BtnClear, false, ConstBttn.KlrClear, "btnClear", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnReport, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnLoadDbInfo, "Pick up All Data from Partner / Beneficiary Details",
                false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);

            TabPage[] mTabPages = { tpSpf, tpSpfDed, tpAnxNote };
            Utils_Gui.SetTabPgKlr(mTabPages, ConstantsGui.KlrScrn_DE);


            // Changes to the bound annexure note enable Save through the same handler the grids
            // use.
            mFormAnxNotes.Changed += new EventHandler(ControlsChangedHandler);
            
            this.ResumeLayout(false);
        }

        private void ShownFrmAnxSpf(object sender, EventArgs e)
        {
            Utils_Gui.CycleThroughTabPages(tabControl);
            // Runs after the tab pages have been cycled, and its failure flag is checked straight
            // afterwards so that a failed load closes the form at once.
            RetrieveData();
            if (mCloseThisForm)
                this.Close();
            // Cleared after loading so that events raised while binding are not taken as user
            // edits.
            ControlsChanged = false;
        }

        private void RetrieveData()
        {
            try
            {
                mFNoList = new FrmFileNoList(mClientInterface, false);

                // A single call returns the master particulars, master notes, main rows,
                // deductions and the client's saved note.
                SpfInfo mSpfInfo = mDataMngr.SpfRetrieve(new SpfInfo(eModules.Spf.ToString()));

                mParticList.AddRange(Mst_Partic.GetStringArray(mSpfInfo.MasterParticNotes));
                mSpfData.AddRange(mSpfInfo.SpfMn);
                mDedn.AddRange(mSpfInfo.SpfDedn);

                // Load Listbox data with Master Annex Notes
                lbxAnnexList.DataSource = mSpfInfo.MasterAnxNotes;
                lbxAnnexList.DisplayMember = "Anx_Note";
                lbxAnnexList.ValueMember = "Anx_Note";

                // Must run after the two lists are filled, because the BindingLists wrap the lists
                // as they stand at this point.
                BindSpf();

                mAnxNotes = mSpfInfo.AnxNotes;
                // A missing note is replaced by an empty one, so that DoSave can always assign
                // Anx_Note.
                if (mAnxNotes == null)
                    mAnxNotes = new Anx_Notes();

                // bind Anx_Notes to form
                mFormAnxNotes.Bind(mAnxNotes);

                // since we just loaded the data element the Changed Property must
                // be reset to 'false'
                ControlsChanged = false;
                // The ControlsChanged setter never disables Save, so the button is turned off
                // explicitly here.
                btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                mCloseThisForm = true;
            }
            
        }

        /// <summary>
        /// Wraps mSpfData and mDedn for the grids; the grids then edit those lists, which DoSave
        /// and CalculateProfitDedn read.
        /// </summary>
        private void BindSpf()
        {
            mblSpf = new BindingList<Anx_Spf_Urf_Mn>(mSpfData);
            dgvSpf.DataSource = mblSpf;
            Utils_Gui.KeepDgvNewRow(dgvSpf, mblSpf);

            mblDedn = new BindingList<Anx_Spf_Urf_Othr>(mDedn);
            dgvSpfDed.DataSource = mblDedn;
            Utils_Gui.KeepDgvNewRow(dgvSpfDed, mblDedn);

            ControlsChanged = false;
            dgvSpf.Focus();
            tabControl.SelectedTab = tpSpf;

            // The change handlers are attached only after binding, so loading the grids does not
            // mark the form as changed.
            dgvSpf.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
            dgvSpfDed.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
        }

        #endregion


        #region Event Handlers - Toggle Annex - Text Box

        private void ClickBtnAnnexList(object sender, EventArgs e)
        {
            // The list box and its label are toggled together, so they are always shown or hidden
            // as a pair.
            lbxAnnexList.Visible = !lbxAnnexList.Visible;
            lblAnnexList.Visible = !lblAnnexList.Visible;
        }

        private void EnterTbAnnexNotes(object sender, EventArgs e)
        {
            // Typing into the note text box hides the notes list so it does not cover the text.
            lbxAnnexList.Visible = false;
            lblAnnexList.Visible = false;
        }

        // copy 'SelectedValue' from Annex List Box to Annex Notes TextBox
        private void DblClickLbxAnnexList(object sender, EventArgs e)
        {
            // The text box is replaced with whatever AddAnexNotes returns from the current text
            // and the list box selection.
            tbAnx_Note.Text = Utils_Gui.AddAnexNotes(tbAnx_Note, lbxAnnexList);
        }

        #endregion


        #region Feature :IsFinal and GUI Changes

        // -- Handler Functions -- GUI Changes

        private bool ControlsChanged
        {
            set
            {
                // Setting true also enables Save; setting false only clears the flag and leaves
                // the button as it is.
                mControlsChanged = value;
                if (value == true)
                {
                    btnSave.Enabled = true;
                }
            }
            get
            {
                return mControlsChanged;
            }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }



        // -- Handler Functions -- GUI Changes

        private void EcsDgvDedn(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Gives the description editor of the deductions grid autocomplete entries from
            // mParticList.
            Utils_Gui.SetAutoCompleteItemsInTextBox(dgvcO_Desc, e, mParticList.ToArray(), true);
        }

        private void CvcDgvDedn(object sender, DataGridViewCellEventArgs e)
        {
            // Hands the changed cell and mParticList to AddAutoCompleteItem, so a description
            // typed here can join the suggestions.
            UtilsIT.AddAutoCompleteItem(mDataMngr, dgvSpfDed, e, dgvcO_Desc, mParticList, 4);
        }
        #endregion


        #region Button Clicking, Closing

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        private bool DoSave()
        {
            // Returns true when there is nothing to save or the save succeeds, and false only when
            // an exception is caught; FrmClosing uses the result to decide whether closing goes
            // ahead.
            bool mReturnValue = true;

            if (ControlsChanged == true)
            {
                try
                {
                    // Any exception raised here goes to the catch block, so nothing is sent and
                    // the flag stays set.
                    mDataMngr.CheckReturnFinalised(true);

                    mAnxNotes.Anx_Note = tbAnx_Note.Text;
                    SpfInfo mSave = new SpfInfo(eModules.Spf.ToString());
                    mSave.CustId = mDataMngr.CurrentClient.Cust_Id;
                    mSave.AnxNotes = mAnxNotes;
                    // Main rows are filtered first, because how deductions are filtered depends on
                    // whether any main rows remain.
                    mSave.SpfMn = FilterBadDataBeforeSaveMn(mSpfData);
                    mSave.SpfDedn = FilterBadDataBeforeSaveOthr(mSave.SpfMn, mDedn);
                    mSave.SetCustIdModule(mClientInterface.ITax.CurrentClient.Cust_Id);
                    mDataMngr.SpfSave(mSave);

                    string mClientCode = mClientInterface.ITax.CurrentClient.Cust_Cd;
                    MessageBox.Show("SP of Firm Module for Client  '" + mClientCode + "'  Saved . . ." +
                        "\n\nRUN  'B & P'  Report from Data Entry (Annexures) module for refreshing Final B&P Totals  !! ",
                        Messages.Gen_HdgModuleSaved,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


                    // now since we just saved the changes, ControlsChanged should be set to 'false'
                    // subsequent click of the 'btnSave' button shold then be refrained from further
                    // action
                    ControlsChanged = false;
                    tabControl.SelectedIndex = 0;

                    // After a successful save the B&P share-of-profit report is asked to refresh.
                    mClientInterface.RepManager.BpSpf(false);
                }
                catch (Exception ex)
                {
                    mReturnValue = false;
                    mClientInterface.DisplayException(ex);
                }
            }

            return mReturnValue;
        }

        /// <summary>
        /// Removes rows whose three amounts are all zero and whose description is empty, from pList
        /// itself, so mSpfData shrinks too. For example, (0, 0, 0, "") is dropped while (0, 0, 0,
        /// "Firm A") is kept. Removals are collected first, because removing during the foreach
        /// would throw.
        /// </summary>
        private Anx_Spf_Urf_Mn[] FilterBadDataBeforeSaveMn(List<Anx_Spf_Urf_Mn> pList)
        {
            List<Anx_Spf_Urf_Mn> deleteList = new List<Anx_Spf_Urf_Mn>();
            Anx_Spf_Urf_Mn mData;
            foreach (Anx_Spf_Urf_Mn item in pList)
            {
                mData = item;
                if (mData.Prof_Amt == 0 && mData.Int_Amt == 0 && mData.Sal_Rem_Amt == 0
                    && !mData.Descrptn.HasContent())
                {
                    deleteList.Add(mData);
                }
            }

            foreach (Anx_Spf_Urf_Mn item in deleteList)
            {
                mData = item;
                pList.Remove(mData);
            }

            // Lets the grid show the rows just removed from the list beneath it.
            mblSpf.ResetBindings();
            return pList.ToArray();
        }

        private Anx_Spf_Urf_Othr[] FilterBadDataBeforeSaveOthr(Anx_Spf_Urf_Mn[] pMains, List<Anx_Spf_Urf_Othr> pList)
        {
            // With main rows, only deductions whose amount is zero are dropped; with no main rows
            // left, every deduction is cleared. For example, deductions 0 and 8000 keep only 8000,
            // but none survive if all main rows were blank.
            if (pMains.Length > 0)
            {
                List<Anx_Spf_Urf_Othr> deleteList = new List<Anx_Spf_Urf_Othr>();
                Anx_Spf_Urf_Othr mData;
                foreach (Anx_Spf_Urf_Othr item in pList)
                {
                    mData = item;
                    if (mData.O_Amt == 0)
                    {
                        deleteList.Add(mData);
                    }
                }

                foreach (Anx_Spf_Urf_Othr item in deleteList)
                {
                    mData = item;
                    pList.Remove(mData);
                }
            }
            else
            {
                pList.Clear();
            }

            mblDedn.ResetBindings();
            return pList.ToArray();
        }

        private void ClickBtnClear(object sender, EventArgs e)
        {
            DialogResult mDialog = MessageBox.Show(
                Messages.Gen_MsgClear_Start,
                Messages.Gen_HdgClearStartFresh,
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2
                );
            if (mDialog == DialogResult.Yes)
            {
                // Clearing through the BindingLists empties mSpfData and mDedn and updates both
                // grids; marking the form changed lets the next save write the emptied data.
                mblSpf.Clear();
                mblDedn.Clear();
                ControlsChanged = true;
                tabControl.SelectedIndex = 0;
            }
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            // check if the controls in a form has been changed or modified.
            // ask appropriate question if changed 
            if (ControlsChanged == true)
            {
                DialogResult mDialog = MessageBox.Show(
                    Messages.Gui_MsgSaveChanges,
                    Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1
                );

                // Yes saves, and cancels the close if DoSave reports failure; No disposes the
                // form, discarding the edits.
                if (mDialog.Equals(DialogResult.Yes))
                    e.Cancel = !DoSave();
                else
                    this.Dispose(true);
            }

        }

        #endregion


        #region Event Handlers - These following functions are required by the Control ::: DataGridView

        private void ClickBtnReport(object sender, EventArgs e)
        {
            mClientInterface.RepManager.BpSpf(true);
        }

        private void ClickBtnLoad(object sender, EventArgs e)
        {
            // Fetches the current client's partner and beneficiary rows and appends one main row
            // per partner, leaving existing rows in place; name and PAN come from mFNoList, keyed
            // by the partner's Cust_Id.
            PtnrBInfo acct = mDataMngr.PbPartnerData(mClientInterface.ITax.CurrentClient.Cust_Id);
            if (acct.PbdMn.Length > 0)
            {
                Anx_Ptnr_Benf_Mn data;
                Anx_Spf_Urf_Mn mSpfmn;
                foreach (Anx_Ptnr_Benf_Mn item in acct.PbdMn)
                {
                    data = item;
                    mSpfmn = new Anx_Spf_Urf_Mn();

                    mSpfmn.Descrptn = mFNoList[data.Cust_Id].FullName;
                    mSpfmn.Prof_Amt = data.Prof_Amt;
                    mSpfmn.Int_Amt = data.Int_Amt;
                    mSpfmn.Sal_Rem_Amt = data.Sal_Rem_Amt;
                    mSpfmn.Prof_Pc = data.Prof_Pc;
                    mSpfmn.PAN = mFNoList[data.Cust_Id].Pan_No;
                    mSpfData.Add(mSpfmn);
                    Utils_Gui.ResetDgvBindings(dgvSpf, mblSpf.ResetBindings);
                    ControlsChanged = true;
                }
                // Runs once after all rows are added, so the exemption deduction reflects the
                // loaded profits.
                CalculateProfitDedn();
            }

        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            ControlsChanged = true;
        }

        /// <summary>
        /// Adds up only positive profits, for example 5000, -2000 and 3000 give 8000. If the total
        /// is zero or less nothing changes, and an existing exemption row keeps its old amount.
        /// </summary>
        private void CalculateProfitDedn()
        {
            double mProfit = 0;
            foreach (Anx_Spf_Urf_Mn item in mSpfData)
            {
                mProfit += item.Prof_Amt > 0 ? item.Prof_Amt : 0;
            }
            if (mProfit > 0)
            {
                Anx_Spf_Urf_Othr mOthr = null;
                foreach (Anx_Spf_Urf_Othr item in mDedn)
                {
                    // The first deduction carrying the fixed code is reused and overwritten;
                    // otherwise a new row with that code and description is created.
                    if (item.P_Fix_Cd == "03Spf_10_2A")
                    {
                        item.O_Amt = mProfit;
                        mOthr = item;
                        break;
                    }
                }
                if (mOthr == null)
                {
                    mOthr = new Anx_Spf_Urf_Othr();
                    mOthr.P_Fix_Cd = "03Spf_10_2A";
                    mOthr.O_Desc = "Exempt u/s 10(2A)";
                }
                mOthr.O_Amt = mProfit;
                // The Contains check keeps a reused row from being added a second time.
                if (!mDedn.Contains(mOthr))
                    mDedn.Add(mOthr);

                Utils_Gui.ResetDgvBindings(dgvSpfDed, mblDedn.ResetBindings);
            }
        }


        private void VldtdDgvSpfMn(object sender, EventArgs e)
        {
            // Fires when the whole main grid finishes validation, usually on leaving it, so the
            // exemption follows any profit edits.
            CalculateProfitDedn();
        }

        private void CllVldtdDgvDed(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow mRow = dgvSpfDed.Rows[e.RowIndex];
            DataGridViewColumn mColumn = dgvSpfDed.Columns[e.ColumnIndex];
            if (mRow != null && mRow.DataBoundItem != null)
            {
                Anx_Spf_Urf_Othr mData = (Anx_Spf_Urf_Othr)mRow.DataBoundItem;
                if (mColumn == dgvcO_Amt)
                {
                    // If the user zeroes the amount of the exemption row it is recalculated at
                    // once; amounts in other rows are left as typed.
                    if (mData.P_Fix_Cd == "03Spf_10_2A" && mData.O_Amt == 0)
                    {
                        CalculateProfitDedn();
                    }
                }
            }
        }

        private void CllVldtgDgvSpf(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string mFormattedValue = Convert.ToString(e.FormattedValue);

            DataGridView mDgv = (DataGridView)sender;
            DataGridViewRow mRow = mDgv.Rows[e.RowIndex];
            DataGridViewColumn mColumn = mDgv.Columns[e.ColumnIndex];
            if (mRow != null && mRow.DataBoundItem != null)
            {
                if (mColumn == dgvcPAN)
                {
                    // An empty PAN is allowed; a non-empty one that fails validation shows an
                    // error and cancels, keeping the user in the cell.
                    if (mFormattedValue.HasContent() && !UtilsValidation.IsPanNoValid(mFormattedValue))
                    {
                        MessageBox.Show(Messages.Wrong_PanNo, Messages.Gui_HdgValidationError,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion


        #region Constructor dispose, initialization

        /// <summary>
        /// Disposes the designer components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }







        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpSpf = new System.Windows.Forms.TabPage();
            this.lblSpf = new System.Windows.Forms.Label();
            this.dgvSpf = new System.Windows.Forms.DataGridView();
            this.dgvcDescrptn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcProf_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcInt_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSal_Rem_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcProf_Pc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCapital_Bal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnLoadDbInfo = new System.Windows.Forms.Button();
            this.tpSpfDed = new System.Windows.Forms.TabPage();
            this.dgvSpfDed = new System.Windows.Forms.DataGridView();
            this.dgvcO_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcO_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSpfDed = new System.Windows.Forms.Label();
            this.tpAnxNote = new System.Windows.Forms.TabPage();
            this.lbxAnnexList = new System.Windows.Forms.ListBox();
            this.btnAnnexList = new System.Windows.Forms.Button();
            this.lblAnnexList = new System.Windows.Forms.Label();
            this.tbAnx_Note = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tpSpf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpf)).BeginInit();
            this.tpSpfDed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpfDed)).BeginInit();
            this.tpAnxNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl.Controls.Add(this.tpSpf);
            this.tabControl.Controls.Add(this.tpSpfDed);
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
            // tpSpf
            // 
            this.tpSpf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpSpf.Controls.Add(this.lblSpf);
            this.tpSpf.Controls.Add(this.dgvSpf);
            this.tpSpf.Controls.Add(this.btnLoadDbInfo);
            this.tpSpf.Location = new System.Drawing.Point(4, 25);
            this.tpSpf.Name = "tpSpf";
            this.tpSpf.Size = new System.Drawing.Size(765, 366);
            this.tpSpf.TabIndex = 0;
            this.tpSpf.Text = "Share Profits";
            this.tpSpf.ToolTipText = "Share Received from Various Firms";
            this.tpSpf.UseVisualStyleBackColor = true;
            // 
            // lblSpf
            // 
            this.lblSpf.BackColor = System.Drawing.Color.Tan;
            this.lblSpf.Location = new System.Drawing.Point(20, 33);
            this.lblSpf.Name = "lblSpf";
            this.lblSpf.Size = new System.Drawing.Size(619, 17);
            this.lblSpf.TabIndex = 3;
            this.lblSpf.Text = "Share  Profit  of  Firms";
            this.lblSpf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvSpf
            // 
            this.dgvSpf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSpf.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcDescrptn,
            this.dgvcProf_Amt,
            this.dgvcInt_Amt,
            this.dgvcSal_Rem_Amt,
            this.dgvcProf_Pc,
            this.dgvcCapital_Bal,
            this.dgvcPAN});
            this.dgvSpf.Location = new System.Drawing.Point(20, 51);
            this.dgvSpf.Name = "dgvSpf";
            this.dgvSpf.RowHeadersWidth = 25;
            this.dgvSpf.Size = new System.Drawing.Size(619, 246);
            this.dgvSpf.TabIndex = 2;
            this.dgvSpf.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvSpf.Validated += new System.EventHandler(this.VldtdDgvSpfMn);
            this.dgvSpf.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVldtgDgvSpf);
            this.dgvSpf.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcDescrptn
            // 
            this.dgvcDescrptn.DataPropertyName = "Descrptn";
            this.dgvcDescrptn.HeaderText = "P a r t i c u l a r s";
            this.dgvcDescrptn.Name = "dgvcDescrptn";
            this.dgvcDescrptn.Width = 275;
            // 
            // dgvcProf_Amt
            // 
            this.dgvcProf_Amt.DataPropertyName = "Prof_Amt";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.Format = "N0";
            this.dgvcProf_Amt.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvcProf_Amt.HeaderText = "Profit";
            this.dgvcProf_Amt.MaxInputLength = 15;
            this.dgvcProf_Amt.Name = "dgvcProf_Amt";
            // 
            // dgvcInt_Amt
            // 
            this.dgvcInt_Amt.DataPropertyName = "Int_Amt";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.Format = "N0";
            this.dgvcInt_Amt.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcInt_Amt.HeaderText = "Interest";
            this.dgvcInt_Amt.MaxInputLength = 15;
            this.dgvcInt_Amt.Name = "dgvcInt_Amt";
            // 
            // dgvcSal_Rem_Amt
            // 
            this.dgvcSal_Rem_Amt.DataPropertyName = "Sal_Rem_Amt";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.Format = "N0";
            this.dgvcSal_Rem_Amt.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcSal_Rem_Amt.HeaderText = "Sal/Remnrtn.";
            this.dgvcSal_Rem_Amt.MaxInputLength = 15;
            this.dgvcSal_Rem_Amt.Name = "dgvcSal_Rem_Amt";
            // 
            // dgvcProf_Pc
            // 
            this.dgvcProf_Pc.DataPropertyName = "Prof_Pc";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.Format = "N2";
            this.dgvcProf_Pc.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvcProf_Pc.HeaderText = "Profit Share\u00A0%";
            this.dgvcProf_Pc.MaxInputLength = 6;
            this.dgvcProf_Pc.Name = "dgvcProf_Pc";
            // 
            // dgvcCapital_Bal
            // 
            this.dgvcCapital_Bal.DataPropertyName = "Capital_Bal";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.Format = "N0";
            this.dgvcCapital_Bal.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvcCapital_Bal.HeaderText = "Capital\u00A0Balance on 31st";
            this.dgvcCapital_Bal.MaxInputLength = 15;
            this.dgvcCapital_Bal.Name = "dgvcCapital_Bal";
            this.dgvcCapital_Bal.Width = 120;
            // 
            // dgvcPAN
            // 
            this.dgvcPAN.DataPropertyName = "PAN";
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.dgvcPAN.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvcPAN.HeaderText = "PAN #";
            this.dgvcPAN.MaxInputLength = 10;
            this.dgvcPAN.Name = "dgvcPAN";
            // 
            // btnLoadDbInfo
            // 
            this.btnLoadDbInfo.Location = new System.Drawing.Point(668, 262);
            this.btnLoadDbInfo.Name = "btnLoadDbInfo";
            this.btnLoadDbInfo.Size = new System.Drawing.Size(74, 35);
            this.btnLoadDbInfo.TabIndex = 1;
            this.btnLoadDbInfo.Text = "    Load Data";
            this.btnLoadDbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoadDbInfo.Click += new System.EventHandler(this.ClickBtnLoad);
            // 
            // tpSpfDed
            // 
            this.tpSpfDed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpSpfDed.Controls.Add(this.dgvSpfDed);
            this.tpSpfDed.Controls.Add(this.lblSpfDed);
            this.tpSpfDed.Location = new System.Drawing.Point(4, 25);
            this.tpSpfDed.Name = "tpSpfDed";
            this.tpSpfDed.Size = new System.Drawing.Size(765, 366);
            this.tpSpfDed.TabIndex = 1;
            this.tpSpfDed.Text = "Deductions";
            this.tpSpfDed.ToolTipText = "Deductions for this Module";
            this.tpSpfDed.UseVisualStyleBackColor = true;
            // 
            // dgvSpfDed
            // 
            this.dgvSpfDed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSpfDed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcO_Desc,
            this.dgvcO_Amt});
            this.dgvSpfDed.Location = new System.Drawing.Point(169, 47);
            this.dgvSpfDed.Name = "dgvSpfDed";
            this.dgvSpfDed.Size = new System.Drawing.Size(443, 225);
            this.dgvSpfDed.TabIndex = 3;
            this.dgvSpfDed.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvSpfDed.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgvDed);
            this.dgvSpfDed.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CvcDgvDedn);
            this.dgvSpfDed.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvSpfDed.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.EcsDgvDedn);
            // 
            // dgvcO_Desc
            // 
            this.dgvcO_Desc.DataPropertyName = "O_Desc";
            this.dgvcO_Desc.HeaderText = "P a r t i c u l a r s";
            this.dgvcO_Desc.Name = "dgvcO_Desc";
            this.dgvcO_Desc.Width = 300;
            // 
            // dgvcO_Amt
            // 
            this.dgvcO_Amt.DataPropertyName = "O_Amt";
            this.dgvcO_Amt.HeaderText = "Amount";
            this.dgvcO_Amt.Name = "dgvcO_Amt";
            // 
            // lblSpfDed
            // 
            this.lblSpfDed.BackColor = System.Drawing.Color.Tan;
            this.lblSpfDed.Location = new System.Drawing.Point(169, 28);
            this.lblSpfDed.Name = "lblSpfDed";
            this.lblSpfDed.Size = new System.Drawing.Size(444, 18);
            this.lblSpfDed.TabIndex = 2;
            this.lblSpfDed.Text = "Deductions";
            this.lblSpfDed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpAnxNote
            // 
            this.tpAnxNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAnxNote.Controls.Add(this.lbxAnnexList);
            this.tpAnxNote.Controls.Add(this.btnAnnexList);
            this.tpAnxNote.Controls.Add(this.lblAnnexList);
            this.tpAnxNote.Controls.Add(this.tbAnx_Note);
            this.tpAnxNote.Location = new System.Drawing.Point(4, 25);
            this.tpAnxNote.Name = "tpAnxNote";
            this.tpAnxNote.Size = new System.Drawing.Size(765, 366);
            this.tpAnxNote.TabIndex = 2;
            this.tpAnxNote.Text = "Annexure Notes";
            this.tpAnxNote.ToolTipText = "Notes FED in here  will be Printed bleow this Annexure";
            this.tpAnxNote.UseVisualStyleBackColor = true;
            // 
            // lbxAnnexList
            // 
            this.lbxAnnexList.BackColor = System.Drawing.Color.Silver;
            this.lbxAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbxAnnexList.HorizontalScrollbar = true;
            this.lbxAnnexList.Location = new System.Drawing.Point(182, 20);
            this.lbxAnnexList.Name = "lbxAnnexList";
            this.lbxAnnexList.Size = new System.Drawing.Size(571, 303);
            this.lbxAnnexList.TabIndex = 1;
            this.lbxAnnexList.Visible = false;
            this.lbxAnnexList.DoubleClick += new System.EventHandler(this.DblClickLbxAnnexList);
            // 
            // btnAnnexList
            // 
            this.btnAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnnexList.Location = new System.Drawing.Point(641, 328);
            this.btnAnnexList.Name = "btnAnnexList";
            this.btnAnnexList.Size = new System.Drawing.Size(112, 34);
            this.btnAnnexList.TabIndex = 2;
            this.btnAnnexList.Text = "Select  Anex  Notes ";
            this.btnAnnexList.Click += new System.EventHandler(this.ClickBtnAnnexList);
            // 
            // lblAnnexList
            // 
            this.lblAnnexList.BackColor = System.Drawing.Color.Silver;
            this.lblAnnexList.Location = new System.Drawing.Point(389, 4);
            this.lblAnnexList.Name = "lblAnnexList";
            this.lblAnnexList.Size = new System.Drawing.Size(229, 16);
            this.lblAnnexList.TabIndex = 3;
            this.lblAnnexList.Text = "A n n e x u r e     N o t e s     L i s t ";
            this.lblAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnnexList.Visible = false;
            // 
            // tbAnx_Note
            // 
            this.tbAnx_Note.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAnx_Note.Location = new System.Drawing.Point(8, 7);
            this.tbAnx_Note.Multiline = true;
            this.tbAnx_Note.Name = "tbAnx_Note";
            this.tbAnx_Note.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbAnx_Note.Size = new System.Drawing.Size(576, 352);
            this.tbAnx_Note.TabIndex = 2;
            this.tbAnx_Note.Enter += new System.EventHandler(this.EnterTbAnnexNotes);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(605, 402);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(698, 402);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(72, 26);
            this.btnReport.TabIndex = 4;
            this.btnReport.Text = "Report";
            this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(508, 402);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 26);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.ClickBtnClear);
            // 
            // FrmAnxBpSpf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmAnxBpSpf";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Share  Profit  Of  Firms     [ B & P ]";
            this.Shown += new System.EventHandler(this.ShownFrmAnxSpf);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.tabControl.ResumeLayout(false);
            this.tpSpf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpf)).EndInit();
            this.tpSpfDed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpfDed)).EndInit();
            this.tpAnxNote.ResumeLayout(false);
            this.tpAnxNote.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Variables declaration

        private System.Windows.Forms.TabPage tpAnxNote;
        private System.Windows.Forms.ListBox lbxAnnexList;
        private System.Windows.Forms.TabPage tpSpfDed;


        private System.Windows.Forms.Button btnLoadDbInfo;

        private System.Windows.Forms.Label lblAnnexList;
        private System.Windows.Forms.TextBox tbAnx_Note;
        private System.Windows.Forms.Button btnAnnexList;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.TabPage tpSpf;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Label lblSpf;
        private System.Windows.Forms.DataGridView dgvSpf;
        private System.Windows.Forms.DataGridView dgvSpfDed;
        private System.Windows.Forms.Label lblSpfDed;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Referenced by name in EcsDgvDedn for autocomplete; dgvcO_Amt below is compared against
        /// in CllVldtdDgvDed.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcO_Desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcO_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDescrptn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcProf_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcInt_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSal_Rem_Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcProf_Pc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCapital_Bal;
        /// <summary>
        /// Its cells are checked by CllVldtgDgvSpf, and ClickBtnLoad fills the bound PAN property.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPAN;


        #endregion
    }
}
