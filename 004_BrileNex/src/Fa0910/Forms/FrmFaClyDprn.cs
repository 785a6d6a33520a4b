/*
 * A Windows Forms dialog for viewing, editing and saving a client's depreciation rows for either
 * the current or the next assessment year. The constructor takes the data, fixed-asset and report
 * managers from the client interface. When the form is shown, RetrieveData fills the account
 * dropdown and binds the rows to the grid. Grid edits set ControlsChanged, which enables Save.
 * DoSave drops invalid rows and sends the rest, with the chosen method, through FaDprnSave.
 * Closing the form or switching the year first offers to save pending edits, and GetYearCN decides
 * the year for every load and save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Reports;
using BrileNex.ITax0910.Forms;

namespace BrileNex.Fa0910.Forms
{
    internal class FrmFaClyDprn : Form
    {
        #region Definitions
        // texts
        private const string cBlankFaStr = "--";
        #endregion Definitions
        #region Variables
        private TabControl tabControl;
        private TabPage tpFixedAsset;
        private Label lblDprctn;
        private DataGridView dgvDprctn;
        private CheckBox cbxNextYear;
        private Button btnReport;
        private Button btnSave;
        /// <summary>
        /// Set by RetrieveData when loading fails or the account master is empty; its callers read
        /// it and then close the form.
        /// </summary>
        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        private iGuiFa mFaDataMngr = null;
        private iFaReportManager mFaRepoMngr = null;
        private Dictionary<long, Fa_Cly_Group> dicGroups = null;
        private List<ListControlItem> mAccList = new List<ListControlItem>();
        /// <summary>
        /// Backing list of rows. mblDprMn wraps this same list, so removing items here also changes
        /// what the grid is bound to.
        /// </summary>
        private List<Fa_Cly_DprMn> mDprMn = new List<Fa_Cly_DprMn>();
        private BindingList<Fa_Cly_DprMn> mblDprMn = null;
        private Label lblDprnMethod;
        private ComboBox cmbDprnMethod;
        private DataGridViewComboBoxColumn dgvcAcc_Code;
        private DataGridViewTextBoxColumn dgvcDpr_Rate;
        private DataGridViewTextBoxColumn dgvcDpr_Opng;
        private DataGridViewTextBoxColumn dgvcDpr_Add_B4S;
        private DataGridViewTextBoxColumn dgvcDpr_Add_AfS;
        private DataGridViewTextBoxColumn dgvcDpr_Dedtns;
        private DataGridViewTextBoxColumn dgvcDpr_UpTo31_3;
        private DataGridViewTextBoxColumn dgvcDpr_WrtnBakInYr;
        private DataGridViewTextBoxColumn dgvcNet_PrvsYr;
        private System.ComponentModel.IContainer components = null;
        #endregion Variables
        #region Constructors
        #region Constructor_Initialize
        public FrmFaClyDprn(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            mFaDataMngr = mClientInterface.Fa;
            mFaRepoMngr = mClientInterface.FaRepManager;

            InitializeComponent();
            // Runs after InitializeComponent because it configures controls that the designer code
            // creates.
            CustomInitialize();
        }
        #endregion Constructor_Initialize
        #endregion Constructors
        #region Methods
        #region Methods_Custom
        #region Methods_Custom_Initialize
        private void CustomInitialize()
        {
            SuspendLayout();
            // Only the designer columns appear, each bound to a row property through its
            // DataPropertyName.
            dgvDprctn.AutoGenerateColumns = false;
            dgvcAcc_Code.DropDownWidth = 300;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetTabPgKlr (new TabPage[] { tpFixedAsset }, ConstantsGui.KlrScrn_DE, "");
            Utils_Gui.SetButtonProperties(btnSave, FaMessages.FrmClyAcc_TipSaveAcc, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnReport, FaMessages.FrmClyTran_TipReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
            
            ToolTip lToolTip = new ToolTip();
            String lStr = "For working of Ass.Year (" + ConstantsYears.YearAssNext + ") . . .";
            lToolTip.SetToolTip(cbxNextYear, lStr);

            String[] lStrings = new String[] { "Straight Line", "Written Down Value" };
            // Stored method codes: 1 for the first text and 2 for the second. BindDpr and DoSave
            // move these values through SelectedValue.
            Int32[] lValues = new Int32[] { 1, 2 };
            ListControlItem.AssignListToListControl(cmbDprnMethod, UtilsApp.StringPairs(lStrings, lValues, false));

            // Any cell edit, added row or row deletion marks the form dirty and enables Save.
            dgvDprctn.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
            dgvDprctn.UserAddedRow += new DataGridViewRowEventHandler(ControlsChangedHandler);
            dgvDprctn.UserDeletingRow += new DataGridViewRowCancelEventHandler(ControlsChangedHandler);
            ResumeLayout(false);
        }
        #endregion Methods_Custom_Initialize
        #endregion Methods_Custom
        #region Methods_EventHandling
        private void ShownFrmClyDpr(object sender, EventArgs e)
        {
            // Data loads on Shown, not in the constructor, so a warning or error message appears
            // over a visible form that can then close itself.
            RetrieveData();
            if (mCloseThisForm)
            {
                Close();
            }
            // Clears the dirty flag after loading, because binding rows can raise
            // CellValueChanged.
            mControlsChanged = false;
            btnSave.Enabled = false;
        }
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lRslt;
                lRslt = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (lRslt.Equals(DialogResult.Yes))
                {
                    // A failed save cancels the close, so the user keeps the unsaved edits.
                    e.Cancel = !DoSave();
                }
                else
                {
                    Dispose(true);
                }
            }
        }

        private Int32 GetYearCN()
        {
            // 2 means the next assessment year (box ticked), 1 the current one. Both retrieval and
            // saving use this value.
            return cbxNextYear.Checked ? 2 : 1;
        }

        private void RetrieveData()
        {
            try
            {
                DprctnInfo lDpr = mFaDataMngr.FaDprnRetrieve(GetYearCN());
                if (lDpr.MstClyAcc != null && lDpr.MstClyAcc.Length > 0)
                {
                    mDprMn.Clear();
                    mDprMn.AddRange(lDpr.DprMns);
                    // Group lookup used to prefix each account's display name with its category.
                    dicGroups = Fa_Cly_Group.Dictionary(lDpr.MstClyGrp);

                    mAccList.Clear();
                    mAccList.Add(new ListControlItem(cBlankFaStr, -1L));
                    String lAcc;
                    foreach (Fa_Cly_Acc lCla in lDpr.MstClyAcc)
                    {
                        lAcc = lCla.GetCategPrefixWithName(dicGroups);
                        mAccList.Add(new ListControlItem(lAcc, lCla.Acc_Code));
                    }
                    // The placeholder is added before sorting, so where it ends up depends on
                    // ListControlItem's ordering.
                    mAccList.Sort();
                    // The combo column translates each row's Acc_Code into these display texts. A
                    // code that is not in this list is reported through DataErrDgv.
                    ListControlItem.AssignListToDgvcCombo(dgvcAcc_Code, mAccList);
                    
                    BindDpr();
                    ControlsChanged = false;
                    btnSave.Enabled = false;
                }
                else
                {
                    MessageBox.Show("A/c Master is Empty  !!\n\nCreate atleast One A/c in ACCOUNT MASTER & come Back . . .", "Empty Account Master !!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    mCloseThisForm = true;
                }
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                mCloseThisForm = true;
            }
        }
        
        #region EventHandling_Data_Operations
        private void BindDpr()
        {
            if (mDprMn != null && mDprMn.Count > 0)
            {
                // The form shows one method for all rows, taken from the first row. With no rows
                // the combo keeps its previous selection.
                cmbDprnMethod.SelectedValue = mDprMn[0].Dpr_Method;
            }
            mblDprMn = new BindingList<Fa_Cly_DprMn>(mDprMn);
            dgvDprctn.DataSource = mblDprMn;
            ControlsChanged = false;
            dgvDprctn.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
        }
        #endregion EventHandling_Data_Operations
        #region EventHandling_Gui
        private Boolean ControlsChanged
        {
            get { return mControlsChanged; }
            // Setting false does not disable Save, so callers that clear the flag also disable
            // btnSave themselves.
            set 
            { 
                mControlsChanged = value;
                if (value) 
                { 
                    btnSave.Enabled = true; 
                } 
            }
        }
        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
            btnSave.Enabled = true;
        }
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }
        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }
        #endregion EventHandling_Gui
        #endregion Methods_EventHandling
        #region Methods_Operations
        private bool DoSave()
        {
            // Stays true when nothing has changed or the save succeeds. Only an exception during
            // the save makes it false.
            bool lDone = true;
            if (ControlsChanged)
            {
                try
                {
                    DprctnInfo lInfo = new DprctnInfo(GetYearCN());
                    ((ReqSsnKey)lInfo).CustId = mDataMngr.CurrentClient.Cust_Id;              
                    // Removes invalid rows from mDprMn itself, so they also vanish from the grid
                    // once the bindings are reset on the next line.
                    lInfo.DprMns = FilterBadDataBeforeSaveMn(mDprMn);
                    mblDprMn.ResetBindings();
                    // The customer id, year and the selected method code (1 or 2) are passed to
                    // SetDefaults before the data is sent to the save call.
                    lInfo.SetDefaults(mClientInterface.ITax.CurrentClient.Cust_Id, GetYearCN(), (int)cmbDprnMethod.SelectedValue);
                    mFaDataMngr.FaDprnSave(lInfo);
                    String lCustCd = mClientInterface.ITax.CurrentClient.Cust_Cd;
                    MessageBox.Show("DEPRECIATION Module for Client  '" + lCustCd + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Only a save that completed without an exception clears the dirty state.
                    ControlsChanged = false;
                    btnSave.Enabled = false;
                }
                catch (Exception lEx)
                {
                    lDone = false;
                    mClientInterface.DisplayException(lEx);
                }
            }
            return lDone;
        }
        private Fa_Cly_DprMn[] FilterBadDataBeforeSaveMn(List<Fa_Cly_DprMn> pList)
        {
            // Invalid rows are collected first and removed in a second loop, because removing
            // items from pList while enumerating it would throw.
            List<Fa_Cly_DprMn> lRemove = new List<Fa_Cly_DprMn>();
            Fa_Cly_DprMn lMn;
            foreach (Fa_Cly_DprMn lMn1 in pList)
            {
                lMn = lMn1;
                if (!lMn.IsValidRow)
                {
                    lRemove.Add(lMn);
                }
            }
            foreach (Fa_Cly_DprMn lMn1 in lRemove)
            {
                lMn = lMn1;
                pList.Remove(lMn);
            }
            return pList.ToArray();
        }
        private void ClickBtnReport(object sender, EventArgs e)
        {
            // Opens the report without saving first, so unsaved grid edits are not part of it.
            mFaRepoMngr.DprctnReport();
        }
        private void ccCbxNextYr(object sender, EventArgs e)
        {
            // CheckedChanged fires after the box has already toggled, so the displayed rows belong
            // to the previous year. Example: the box is unticked (year 1) and the user ticks it;
            // the handler sets it back to unticked and saves for year 1. If the save succeeds, it
            // ticks the box again and loads year 2.
            if (ControlsChanged)
            {
                // Pending edits belong to the year shown, so the box is set back to that year while saving.
                cbxNextYear.CheckedChanged -= new EventHandler(ccCbxNextYr);
                cbxNextYear.Checked = !cbxNextYear.Checked;
                DialogResult lRslt = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // lKeep is true only when the user chose Yes and the save failed. The box then
                // stays on the old year and the edits are kept. Choosing No throws the edits away.
                bool lKeep = lRslt.Equals(DialogResult.Yes) && !DoSave();
                if (!lKeep)
                {
                    cbxNextYear.Checked = !cbxNextYear.Checked;
                }
                cbxNextYear.CheckedChanged += new EventHandler(ccCbxNextYr);
                if (lKeep)
                {
                    return;
                }
                ControlsChanged = false;
                btnSave.Enabled = false;
            }
            // Reached with no pending edits, after a successful save, or after the edits were
            // declined. It reloads the grid for the year now ticked.
            RetrieveData();
            if (mCloseThisForm)
            {
                Close();
            }
        }
        #endregion Methods_Operations
        #endregion Methods
        #region Methods_Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Methods_Dispose
        #region Component_Designer_Generated_Code
        /// <summary>
        /// Designer layout: it wires Shown, FormClosing, the year checkbox, the buttons and the
        /// grid's DataError event. Each column's DataPropertyName must match a row property: the
        /// rate uses two decimals (N2) and the amounts use whole numbers (N0).
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpFixedAsset = new System.Windows.Forms.TabPage();
            this.lblDprnMethod = new System.Windows.Forms.Label();
            this.cmbDprnMethod = new System.Windows.Forms.ComboBox();
            this.cbxNextYear = new System.Windows.Forms.CheckBox();
            this.lblDprctn = new System.Windows.Forms.Label();
            this.dgvDprctn = new System.Windows.Forms.DataGridView();
            this.dgvcAcc_Code = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcDpr_Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDpr_Opng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDpr_Add_B4S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDpr_Add_AfS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDpr_Dedtns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDpr_UpTo31_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDpr_WrtnBakInYr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcNet_PrvsYr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tpFixedAsset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDprctn)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl.Controls.Add(this.tpFixedAsset);
            this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(773, 395);
            this.tabControl.TabIndex = 0;
            // 
            // tpFixedAsset
            // 
            this.tpFixedAsset.Controls.Add(this.lblDprnMethod);
            this.tpFixedAsset.Controls.Add(this.cmbDprnMethod);
            this.tpFixedAsset.Controls.Add(this.cbxNextYear);
            this.tpFixedAsset.Controls.Add(this.lblDprctn);
            this.tpFixedAsset.Controls.Add(this.dgvDprctn);
            this.tpFixedAsset.Location = new System.Drawing.Point(4, 25);
            this.tpFixedAsset.Name = "tpFixedAsset";
            this.tpFixedAsset.Padding = new System.Windows.Forms.Padding(3);
            this.tpFixedAsset.Size = new System.Drawing.Size(765, 366);
            this.tpFixedAsset.TabIndex = 0;
            this.tpFixedAsset.Text = "Fixed Asset Entries";
            this.tpFixedAsset.UseVisualStyleBackColor = true;
            // 
            // lblDprnMethod
            // 
            this.lblDprnMethod.AutoSize = true;
            this.lblDprnMethod.Location = new System.Drawing.Point(8, 337);
            this.lblDprnMethod.Name = "lblDprnMethod";
            this.lblDprnMethod.Size = new System.Drawing.Size(141, 13);
            this.lblDprnMethod.TabIndex = 13;
            this.lblDprnMethod.Text = "Depreciation Method";
            // 
            // cmbDprnMethod
            // 
            this.cmbDprnMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDprnMethod.FormattingEnabled = true;
            this.cmbDprnMethod.Location = new System.Drawing.Point(155, 334);
            this.cmbDprnMethod.Name = "cmbDprnMethod";
            this.cmbDprnMethod.Size = new System.Drawing.Size(163, 21);
            this.cmbDprnMethod.TabIndex = 12;
            // 
            // cbxNextYear
            // 
            this.cbxNextYear.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.cbxNextYear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxNextYear.Location = new System.Drawing.Point(395, 336);
            this.cbxNextYear.Name = "cbxNextYear";
            this.cbxNextYear.Size = new System.Drawing.Size(256, 16);
            this.cbxNextYear.TabIndex = 11;
            this.cbxNextYear.Text = "Tick  here  for  Next  Ass.  Year";
            this.cbxNextYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbxNextYear.UseVisualStyleBackColor = false;
            this.cbxNextYear.CheckedChanged += new System.EventHandler(this.ccCbxNextYr);
            // 
            // lblDprctn
            // 
            this.lblDprctn.BackColor = System.Drawing.Color.Tan;
            this.lblDprctn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDprctn.Location = new System.Drawing.Point(11, 23);
            this.lblDprctn.Name = "lblDprctn";
            this.lblDprctn.Size = new System.Drawing.Size(743, 16);
            this.lblDprctn.TabIndex = 0;
            this.lblDprctn.Text = "Depreciation  Entries";
            this.lblDprctn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvDprctn
            // 
            this.dgvDprctn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDprctn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcAcc_Code,
            this.dgvcDpr_Rate,
            this.dgvcDpr_Opng,
            this.dgvcDpr_Add_B4S,
            this.dgvcDpr_Add_AfS,
            this.dgvcDpr_Dedtns,
            this.dgvcDpr_UpTo31_3,
            this.dgvcDpr_WrtnBakInYr,
            this.dgvcNet_PrvsYr});
            this.dgvDprctn.Location = new System.Drawing.Point(11, 40);
            this.dgvDprctn.Name = "dgvDprctn";
            this.dgvDprctn.RowHeadersWidth = 25;
            this.dgvDprctn.RowTemplate.Height = 18;
            this.dgvDprctn.Size = new System.Drawing.Size(743, 278);
            this.dgvDprctn.TabIndex = 1;
            this.dgvDprctn.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcAcc_Code
            // 
            this.dgvcAcc_Code.DataPropertyName = "Acc_Code";
            this.dgvcAcc_Code.DisplayStyleForCurrentCellOnly = true;
            this.dgvcAcc_Code.Frozen = true;
            this.dgvcAcc_Code.HeaderText = "P a r t i c u l a r s";
            this.dgvcAcc_Code.Name = "dgvcAcc_Code";
            this.dgvcAcc_Code.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcAcc_Code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvcAcc_Code.ToolTipText = "Please Select One Fixed Asset A/c  . . . ";
            this.dgvcAcc_Code.Width = 200;
            // 
            // dgvcDpr_Rate
            // 
            this.dgvcDpr_Rate.DataPropertyName = "Dpr_Rate";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.dgvcDpr_Rate.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvcDpr_Rate.Frozen = true;
            this.dgvcDpr_Rate.HeaderText = "Rate\u00A0(%)";
            this.dgvcDpr_Rate.MaxInputLength = 6;
            this.dgvcDpr_Rate.Name = "dgvcDpr_Rate";
            this.dgvcDpr_Rate.Width = 70;
            // 
            // dgvcDpr_Opng
            // 
            this.dgvcDpr_Opng.DataPropertyName = "Dpr_Opng";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.dgvcDpr_Opng.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcDpr_Opng.Frozen = true;
            this.dgvcDpr_Opng.HeaderText = "Opening Balance";
            this.dgvcDpr_Opng.MaxInputLength = 11;
            this.dgvcDpr_Opng.Name = "dgvcDpr_Opng";
            this.dgvcDpr_Opng.Width = 90;
            // 
            // dgvcDpr_Add_B4S
            // 
            this.dgvcDpr_Add_B4S.DataPropertyName = "Dpr_Add_B4S";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.dgvcDpr_Add_B4S.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcDpr_Add_B4S.HeaderText = "Additions Before\u00A0Sep.";
            this.dgvcDpr_Add_B4S.MaxInputLength = 12;
            this.dgvcDpr_Add_B4S.Name = "dgvcDpr_Add_B4S";
            this.dgvcDpr_Add_B4S.Width = 90;
            // 
            // dgvcDpr_Add_AfS
            // 
            this.dgvcDpr_Add_AfS.DataPropertyName = "Dpr_Add_AfS";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle4.Format = "N0";
            this.dgvcDpr_Add_AfS.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvcDpr_Add_AfS.HeaderText = "Additions After\u00A0Sep.";
            this.dgvcDpr_Add_AfS.MaxInputLength = 12;
            this.dgvcDpr_Add_AfS.Name = "dgvcDpr_Add_AfS";
            // 
            // dgvcDpr_Dedtns
            // 
            this.dgvcDpr_Dedtns.DataPropertyName = "Dpr_Dedtns";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.dgvcDpr_Dedtns.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvcDpr_Dedtns.HeaderText = "Deductions";
            this.dgvcDpr_Dedtns.MaxInputLength = 11;
            this.dgvcDpr_Dedtns.Name = "dgvcDpr_Dedtns";
            this.dgvcDpr_Dedtns.Width = 90;
            // 
            // dgvcDpr_UpTo31_3
            // 
            this.dgvcDpr_UpTo31_3.DataPropertyName = "Dpr_UpTo31_3";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.dgvcDpr_UpTo31_3.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvcDpr_UpTo31_3.HeaderText = "Depreciation upto 31_03";
            this.dgvcDpr_UpTo31_3.Name = "dgvcDpr_UpTo31_3";
            // 
            // dgvcDpr_WrtnBakInYr
            // 
            this.dgvcDpr_WrtnBakInYr.DataPropertyName = "Dpr_WrtnBakInYr";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle7.Format = "N0";
            this.dgvcDpr_WrtnBakInYr.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvcDpr_WrtnBakInYr.HeaderText = "Dpr.written back during the Year";
            this.dgvcDpr_WrtnBakInYr.Name = "dgvcDpr_WrtnBakInYr";
            // 
            // dgvcNet_PrvsYr
            // 
            this.dgvcNet_PrvsYr.DataPropertyName = "Net_PrvsYr";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Andale Mono", 8.25F);
            dataGridViewCellStyle8.Format = "N0";
            this.dgvcNet_PrvsYr.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvcNet_PrvsYr.HeaderText = "Net as per Previous Year";
            this.dgvcNet_PrvsYr.Name = "dgvcNet_PrvsYr";
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(697, 401);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(75, 26);
            this.btnReport.TabIndex = 13;
            this.btnReport.Text = "Reports";
            this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(603, 401);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // FrmFaClyDprn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmFaClyDprn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " D e p r e c i a t i o n";
            this.Shown += new System.EventHandler(this.ShownFrmClyDpr);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.tabControl.ResumeLayout(false);
            this.tpFixedAsset.ResumeLayout(false);
            this.tpFixedAsset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDprctn)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Compopnent_Designer_Generated_Code
    }
}
