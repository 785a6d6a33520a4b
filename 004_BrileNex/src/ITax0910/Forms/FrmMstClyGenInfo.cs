/*
 * Lets the user edit a client's general-information rows, grouped by general-info code, in a grid.
 * On Shown, the stored rows are loaded into mRetrievedGiList and the list box is filled with
 * master entries. Picking an entry sets CurrentGenInfo. That first folds the grid rows of the
 * previous code back into mRetrievedGiList through UpdateGenInfo, then rebuilds columns and rows
 * for the new code through LoadCurrentGi. Save folds in pending edits, sends the whole retrieved
 * list for the current client, and closes the form. Closing with unsaved changes asks whether to
 * save first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using System.ComponentModel;



namespace BrileNex.ITax0910.Forms
{
    internal class FrmMstClyGenInfo : Form
    {
        #region INSTANCE FIELDS

        /// <summary>
        /// Supplies the ITax data manager, the current client and exception display.
        /// </summary>
        private iClientInterface mClientInterface;

        private Button btnSave;
        private Button btnClear;
        private Label lblMstGi;
        private ListBox lbxMstGi;
        private DataGridView dgvClyGi;

        /// <summary>
        /// Marks edits the closing prompt must ask about. DoSave skips everything while it is
        /// false.
        /// </summary>
        private bool mFormChanged = false;
        /// <summary>
        /// Set when retrieval fails, so the Shown handler closes the form straight away.
        /// </summary>
        private bool mCloseThisForm = false;
        /// <summary>
        /// Marks grid edits that have not yet been folded into mRetrievedGiList.
        /// </summary>
        private bool mControlsChanged = false;

        /// <summary>
        /// Holds rows for every code and is the list that save sends.
        /// </summary>
        MstClyGiColl mRetrievedGiList = new MstClyGiColl();
        /// <summary>
        /// Holds only the rows of the selected code. The grid edits it through mblClientGiList.
        /// </summary>
        MstClyGiColl mCurrentGiList = new MstClyGiColl();
        /// <summary>
        /// Wraps mCurrentGiList, so rows added through it land there. Direct changes to
        /// mCurrentGiList need ResetBindings before the grid shows them.
        /// </summary>
        BindingList<Mst_Cly_Gi> mblClientGiList = null;

        iGuiITax mDataMngr = null;
        Mst_Gen_Info mCurrentGenInfo = null;

        private IContainer components = null;

        #endregion


        #region CONSTRUCTOR - FrmMstClyGenInfo

        /// <summary>
        /// mDataMngr is set before the controls are built. CustomInitialize must run after
        /// InitializeComponent because it configures those controls.
        /// </summary>
        public FrmMstClyGenInfo(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            InitializeComponent();
            CustomInitialize();
        }

        #endregion

        #region CUSTOM INTIALIZATION

        private void CustomInitialize()
        {
            this.SuspendLayout();
            lblMstGi.Text = "General Informations For  :  " + mClientInterface.ITax.CurrentClient.FullName;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnClear, Messages.Gui_ToolTip_BtnClear, false, ConstBttn.KlrClear, "btnClear", Cursors.Hand);

            mblClientGiList = new BindingList<Mst_Cly_Gi>(mCurrentGiList);
            Utils_Gui.KeepDgvNewRow(dgvClyGi, mblClientGiList);

            dgvClyGi.AutoGenerateColumns = false;
            // Any cell edit marks both change flags and enables Save.
            dgvClyGi.CellValueChanged += ControlsChangedHandler;

            this.ResumeLayout(false);
        }

        #endregion


        #region EVENT HANDLER - Shown

        /// <summary>
        /// Clears mControlsChanged so the form starts with no pending grid edits after loading.
        /// </summary>
        private void ShownFrmAnxClyGi(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm)
                this.Close();
            mControlsChanged = false;
        }

        #region HELPER METHOD - RetrieveData

        private void RetrieveData()
        {
            try
            {
                GiClyInfo lcGiResult = mDataMngr.GenInfoRetrieve(new GiClyInfo());
                mRetrievedGiList.AddRange(lcGiResult.GiMn);

                // The handler ignores index -1, so clearing the selection below loads no grid.
                lbxMstGi.SelectedIndexChanged += SicLbxMstGi;
                List<ListControlItem> lcLstMstGi = new List<ListControlItem>();
                // Each master entry is listed by its Gi_Desc, with the entry itself as the item
                // value.
                foreach (Mst_Gen_Info lcGivalue in Mst_Gen_Info.MasterData)
                {
                    lcLstMstGi.Add(new ListControlItem(lcGivalue.Gi_Desc, lcGivalue));
                }
                ListControlItem.AssignListToListControl(lbxMstGi, lcLstMstGi);

                lbxMstGi.SelectedIndex = -1;
            }
            catch (Exception lcE)
            {
                mClientInterface.DisplayException(lcE);
                mCloseThisForm = true;
            }
        }

        #endregion

        #endregion

        #region CONTROLS CHANGED - Property, Event and Handler

        /// <summary>
        /// The setter only enables Save on true. Setting false leaves the button as it is.
        /// </summary>
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set
            {
                mControlsChanged = value;
                if (value) btnSave.Enabled = true;
            }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            FormChanged = true;
            ControlsChanged = true;
            btnSave.Enabled = true;
        }

        #endregion

        #region FORM CHANGED - Property and Handler

        private bool FormChanged
        {
            get { return mFormChanged; }
            set { mFormChanged = value; }
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }
        /// <summary>
        /// Returns true when nothing has changed, and false only when the service call or message
        /// throws. If grid edits are pending, they are folded into mRetrievedGiList and the same
        /// code is reloaded before sending.
        /// </summary>
        private bool DoSave()
        {
            bool lcSaveSuccess = true;
            if (mFormChanged)
            {
                bool lcFormValid = true;

                if (ControlsChanged)
                {
                    lcFormValid = UpdateGenInfo(CurrentGenInfo.Gi_Code, mCurrentGiList);
                    LoadCurrentGi(true);
                }
                if (lcFormValid)
                {
                    try
                    {
                        GiClyInfo lcGiClyInfo = new GiClyInfo();
                        lcGiClyInfo.CustId = mDataMngr.CurrentClient.Cust_Id;
                        // Rows of every code are sent, not just those of the selected code.
                        lcGiClyInfo.GiMn = mRetrievedGiList.ToArray();
                        mDataMngr.GenInfoSave(lcGiClyInfo);
                        string lcSavedCust = mClientInterface.ITax.CurrentClient.Cust_Cd;
                        MessageBox.Show("GENERAL INFORMATION Module for Client  '" + lcSavedCust + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        // Flags are cleared before Close so FrmClosing does not prompt a second
                        // time.
                        ControlsChanged = false;
                        FormChanged = false;
                        this.Close();
                    }
                    catch (Exception lcE)
                    {
                        // A false result makes FrmClosing cancel the close, keeping the unsaved
                        // edits on screen.
                        lcSaveSuccess = false;
                        mClientInterface.DisplayException(lcE);
                    }
                }
            }
            return lcSaveSuccess;
        }

        /// <summary>
        /// Empties the selected code's rows and columns, then rebuilds the grid without re-adding
        /// retrieved rows. The old rows stay in mRetrievedGiList until the next UpdateGenInfo
        /// removes them.
        /// </summary>
        private void ClickBtnClear(object sender, EventArgs e)
        {
            if (MessageBox.Show(Messages.Gen_MsgClear_Start, Messages.Gen_HdgClearStartFresh, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                mCurrentGiList.Clear();
                dgvClyGi.Columns.Clear();
                LoadCurrentGi(false);
                ControlsChanged = true;
                FormChanged = true;
            }
        }

        /// <summary>
        /// Yes saves and cancels the close if saving fails. No disposes the form and discards the
        /// edits.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (FormChanged)
            {
                DialogResult lcResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (lcResult.Equals(DialogResult.Yes))
                {
                    e.Cancel = !DoSave();
                }
                else
                {
                    this.Dispose(true);
                }
            }

        }

        #endregion

        #region PRIVATE

        #region Method - SetDefaultVals   (BK)

        /// <summary>
        /// Example for BK: a row with Str1 and Str4 filled but Str3 and Str5 empty gets "1" in
        /// both, which LoadCurrentGi's BK dropdowns show as "Savings" and "No".
        /// </summary>
        private void SetDefaultVals(List<Mst_Cly_Gi> pList)
        {
            switch (CurrentGenInfo.Gi_Code)
            {
                case "BK":
                    foreach (Mst_Cly_Gi lcValue in pList)
                    {
                        if (lcValue.Str1.HasContent() && lcValue.Str4.HasContent())
                        {
                            if (!lcValue.Str3.HasContent()) lcValue.Str3 = "1";
                            if (!lcValue.Str5.HasContent()) lcValue.Str5 = "1";
                        }
                    }
                    break;
            }
        }

        #endregion

        #region HELPER METHOD - UpdateGenInfo

        /// <summary>
        /// Detaches the grid and removes every retrieved row under the current code. It then
        /// validates the working rows and re-adds the valid ones, stamped with client, code and
        /// counter. Codes not listed in the switch leave lcValidRows empty, so their rows are
        /// dropped. Always returns true.
        /// </summary>
        private bool UpdateGenInfo(string pGiCode, MstClyGiColl pCurrentGiList)
        {
            dgvClyGi.DataSource = null;
            foreach (Mst_Cly_Gi lcValue in mRetrievedGiList[CurrentGenInfo.Gi_Code])
            {
                mRetrievedGiList.Remove(lcValue);
            }

            Mst_Cly_Gi[] lcValidRows = new Mst_Cly_Gi[0];
            SetDefaultVals(pCurrentGiList);

            switch (pGiCode)
            {

                case "BK":
                case "NA":
                case "MA":
                case "PMD":
                case "PBO":
                case "ACC":
                case "PE":
                case "AIR":
                case "TX10":
                    // The two groups of codes differ only in the flag passed to the validator.
                    lcValidRows = FormsUtils.ValidateGridViewData<Mst_Cly_Gi>(pCurrentGiList, pGiCode, true);
                    break;
                case "MBP":
                case "ON":
                case "BRO":
                case "RRA":
                case "TRP":
                case "CinP":
                case "44AB":
                case "NCO":
                case "HS":
                    lcValidRows = FormsUtils.ValidateGridViewData<Mst_Cly_Gi>(pCurrentGiList, pGiCode, false);
                    break;


            }

            int lcCtr = 0;
            foreach (Mst_Cly_Gi lcValue in lcValidRows)
            {
                lcValue.Cust_Id = mDataMngr.CurrentClient.Cust_Id;
                lcValue.Gi_Code = CurrentGenInfo.Gi_Code;
                // Counters restart per code, so three valid rows get 1, 2 and 3.
                lcValue.Ctr = ++lcCtr;
                mRetrievedGiList.Add(lcValue);
            }
            // Leaves the grid with no rows or columns. LoadCurrentGi must follow to rebuild it, as
            // DoSave and the CurrentGenInfo setter do.
            pCurrentGiList.Clear();
            dgvClyGi.Columns.Clear();
            mblClientGiList.ResetBindings();

            return true;
        }

        #endregion

        #region HELPER METHOD - LoadCurrentGi

        /// <summary>
        /// Builds dropdown sources keyed by row property name, creates the code's columns, and
        /// copies in the retrieved rows when asked. It then pads the grid with blank rows.
        /// </summary>
        private void LoadCurrentGi(bool pFillRtrvdItems)
        {

            Dictionary<string, object> lcPropertyNameDataSource = new Dictionary<string, object>();

            switch (CurrentGenInfo.Gi_Code)
            {

                case "AIR":
                    lcPropertyNameDataSource["Str1"] = AIR_Codes.Names();
                    break;
                case "CinP":
                    lcPropertyNameDataSource["Str1"] = iYesNo.ListYesNo(true);
                    break;
                case "HS":
                    // HS shows four choices stored as the values "1" to "4".
                    lcPropertyNameDataSource["Str1"] = UtilsApp.StringPairs(new string[] { "Holding", "Subsidiary", "Both", "Neither" }, new string[] { "1", "2", "3", "4" }, false);
                    break;
                case "MBP":
                    lcPropertyNameDataSource["Str1"] = BsnssNature_Codes.Names();
                    break;
                case "BK":
                    lcPropertyNameDataSource["Str3"] = UtilsApp.StringPairs(new string[] { "Savings", "Current" }, new string[] { "1", "2" }, false);
                    lcPropertyNameDataSource["Str5"] = UtilsApp.StringPairs(new string[] { "No", "Yes" }, new string[] { "1", "2" }, false);
                    break;
                case "NA":
                    lcPropertyNameDataSource["Str3"] = UtilsApp.StringPairs(new string[] { "Residence", "Office" }, new string[] { "1", "2" }, false);
                    break;
                case "NCO":
                    lcPropertyNameDataSource["Str1"] = iYesNo.ListYesNo(true);
                    lcPropertyNameDataSource["Str2"] = iYesNo.ListYesNo(true);
                    lcPropertyNameDataSource["Str3"] = iYesNo.ListYesNo(true);
                    lcPropertyNameDataSource["Str4"] = iYesNo.ListYesNo(true);
                    lcPropertyNameDataSource["Str5"] = iYesNo.ListYesNo(true);
                    lcPropertyNameDataSource["Str6"] = iYesNo.ListYesNo(true);
                    lcPropertyNameDataSource["Str7"] = iYesNo.ListYesNo(true);
                    break;
            }

            // Every code gets a state dropdown on Gi_State, whatever the switch chose.
            lcPropertyNameDataSource["Gi_State"] = States.Names();

            // Dropdown items are read through their ListDisplay and ListValue members.
            dgvClyGi.Columns.AddRange(FormsUtils.CreateGridViewColumns(typeof(Mst_Cly_Gi), CurrentGenInfo.Gi_Code, lcPropertyNameDataSource, "ListDisplay", "ListValue"));
            if (pFillRtrvdItems)
            {
                mCurrentGiList.AddRange(mRetrievedGiList[CurrentGenInfo.Gi_Code]);
            }
            int lcExistingRows = mCurrentGiList.Count;
            // Example: with MaxRowCount 3 and one existing row, two blank rows are added and the
            // user cannot add more. Existing rows beyond the maximum are not removed. Zero means
            // unlimited, so the grid keeps its new-row line.
            if (CurrentGenInfo.MaxRowCount != 0)
            {
                while (lcExistingRows < CurrentGenInfo.MaxRowCount)
                {
                    mblClientGiList.AddNew();
                    lcExistingRows++;
                }
                dgvClyGi.AllowUserToAddRows = false;
            }
            else
            {
                dgvClyGi.AllowUserToAddRows = true;
            }

            // The binding is reattached only after padding, since UpdateGenInfo cleared
            // DataSource.
            dgvClyGi.DataSource = mblClientGiList;

            mblClientGiList.ResetBindings();
        }

        #endregion

        #region PROPERTY - CurrentGenInfo  (gi_code)
        /// <summary>
        /// The old code's rows must be folded in before the field changes, because UpdateGenInfo
        /// reads CurrentGenInfo.Gi_Code for removal and stamping.
        /// </summary>
        private Mst_Gen_Info CurrentGenInfo
        {
            get { return mCurrentGenInfo; }
            set
            {
                if (mCurrentGenInfo != null)
                {
                    UpdateGenInfo(CurrentGenInfo.Gi_Code, mCurrentGiList);
                }

                mCurrentGenInfo = value;

                if (mCurrentGenInfo != null)
                {
                    LoadCurrentGi(true);
                }
            }
        }

        #endregion

        #region EVENT HANDLER - SicLbxMstGi

        /// <summary>
        /// An InvalidCastException is swallowed, so a selected value that is not an Mst_Gen_Info
        /// leaves the current code as it is.
        /// </summary>
        private void SicLbxMstGi(object sender, EventArgs e)
        {
            if (lbxMstGi.SelectedIndex != -1)
            {
                try
                {
                    CurrentGenInfo = (Mst_Gen_Info)lbxMstGi.SelectedValue;
                }
                catch (InvalidCastException)
                {
                }
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Grid data errors go to the shared handler instead of the grid's default error dialog.
        /// </summary>
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Save starts disabled, and the Shown and FormClosing handlers are wired here. Equal
        /// minimum and maximum sizes keep the window at a fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbxMstGi = new System.Windows.Forms.ListBox();
            this.lblMstGi = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvClyGi = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClyGi)).BeginInit();
            this.SuspendLayout();
            // 
            // lbxMstGi
            // 
            this.lbxMstGi.BackColor = System.Drawing.SystemColors.Info;
            this.lbxMstGi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbxMstGi.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbxMstGi.ItemHeight = 14;
            this.lbxMstGi.Location = new System.Drawing.Point(24, 25);
            this.lbxMstGi.Name = "lbxMstGi";
            this.lbxMstGi.Size = new System.Drawing.Size(728, 158);
            this.lbxMstGi.TabIndex = 0;
            // 
            // lblMstGi
            // 
            this.lblMstGi.BackColor = System.Drawing.Color.Tan;
            this.lblMstGi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMstGi.Location = new System.Drawing.Point(24, 9);
            this.lblMstGi.Name = "lblMstGi";
            this.lblMstGi.Size = new System.Drawing.Size(728, 15);
            this.lblMstGi.TabIndex = 1;
            this.lblMstGi.Text = "General Informations For :";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(674, 405);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 26);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.ClickBtnClear);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(564, 405);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // dgvClyGi
            // 
            this.dgvClyGi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClyGi.Location = new System.Drawing.Point(25, 189);
            this.dgvClyGi.Name = "dgvClyGi";
            this.dgvClyGi.RowHeadersWidth = 25;
            this.dgvClyGi.Size = new System.Drawing.Size(728, 212);
            this.dgvClyGi.TabIndex = 5;
            this.dgvClyGi.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // FrmMstClyGenInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.dgvClyGi);
            this.Controls.Add(this.lbxMstGi);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblMstGi);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmMstClyGenInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Genereal  Informations";
            this.Shown += new System.EventHandler(this.ShownFrmAnxClyGi);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvClyGi)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
