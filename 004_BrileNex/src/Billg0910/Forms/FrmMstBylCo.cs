/*
 * Maintains the billing companies: a read-only grid lists them and an editor below shows one. When
 * the form is shown, RetrieveData loads every company and NewCompany binds a blank one. A
 * double-click on the grid rebinds the editor through BindCompany, which asks first if there are
 * unsaved edits. The file number field is not bound to the company; it is translated to and from
 * Cust_Id through FrmFileNoList, both when binding and when saving. Save and Delete send a
 * one-company MstBylCoInfo to the data manager and then reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using tattva2.forms;

namespace BrileNex.Billg0910.Forms
{
    /// <summary>
    /// Master of the billing companies (the firms that issue bills and receipts): a list of the
    /// companies above an editor for one company, either a new one or one picked from the list.
    /// The file number names the client file whose books (FA) take the company's bills.
    /// </summary>
    internal class FrmMstBylCo : Form
    {
        #region Variables
        private Label lblMstBylCo;
        private DataGridView dgvMstCo;
        private DataGridViewTextBoxColumn dgvcCo_Name;
        private DataGridViewTextBoxColumn dgvcProfession;
        private GroupBox gbxCo;
        private TextBox tbCo_Name;
        private TextBox tbProfession;
        private TextBox tbCo_Addr;
        private TextBox tbCo_Tel;
        private TextBox tbPan_No;
        private TextBox tbSrvc_Tax_No;
        private TextBox tbSrvc_Tax_Code;
        private TextBox tbCategory;
        private TextBox tbByl_Head;
        private TextBox tbSign_Head;
        private TextBox tbRem_Subj;
        private TextBox tbPrefix;
        private TextBox tbSufix;
        private ComboBox cmbCash_Merc;
        private TextBox tbFa_Cust_Cd;
        private Button btnNew;
        private Button btnSave;
        private Button btnDelete;
        private IContainer components = null;

        /// <summary>
        /// Set when loading fails; ShownFrmMstBylCo closes the form after RetrieveData returns.
        /// </summary>
        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiBylg mBylDataMngr = null;
        /// <summary>
        /// Created once on first load. It is indexed by client id when binding and by file code
        /// when saving.
        /// </summary>
        private FrmFileNoList mFrmFileNoList = null;
        private List<Mst_Byl_Co> mCompanies = new List<Mst_Byl_Co>();
        /// <summary>
        /// Wraps mCompanies. After the list is refilled, ResetBindings makes the grid show the new
        /// contents.
        /// </summary>
        private BindingList<Mst_Byl_Co> mblCompanies = null;
        private FormBinding<Mst_Byl_Co> mFormCo = null;
        private Mst_Byl_Co mCurrentCo = null;
        #endregion Variables

        #region Constructor
        public FrmMstBylCo(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mBylDataMngr = mClientInterface.Bylg;
            mblCompanies = new BindingList<Mst_Byl_Co>(mCompanies);
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            SuspendLayout();
            mFormCo = new FormBinding<Mst_Byl_Co>(this);
            mFormCo.SetDataAttributes();
            dgvMstCo.AutoGenerateColumns = false;
            dgvMstCo.DataSource = mblCompanies;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnNew, Messages.Gui_ToolTip_BtnNew, true, ConstBttn.KlrClear, "btnClear", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnDelete, Messages.Gui_ToolTip_BtnDel, true, ConstBttn.KlrDelete, "btnDelete", Cursors.Hand);
            gbxCo.BackColor = ConstantsGui.KlrScrn_DE;
            // The Accounting choices are built from the paired AccgSystem names and values.
            ListControlItem.AssignListToListControl(cmbCash_Merc, UtilsApp.StringPairs(AccgSystem.sAccgSystem, AccgSystem.iAccgSystem, false));
            ResumeLayout(false);
        }
        #endregion Constructor

        #region Data
        private void ShownFrmMstBylCo(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm) Close();
        }

        private void RetrieveData()
        {
            try
            {
                if (mFrmFileNoList == null) mFrmFileNoList = new FrmFileNoList(mClientInterface, false);
                MstBylCoInfo lInfo = mBylDataMngr.MstBylCoRetrieve(new MstBylCoInfo());
                mCompanies.Clear();
                mCompanies.AddRange(lInfo.MstCo);
                // The list was refilled underneath the BindingList, so the grid has to be told to
                // rebuild.
                mblCompanies.ResetBindings();
                NewCompany();
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                mCloseThisForm = true;
            }
        }

        /// <summary>
        /// Binds the company to the editor. With unsaved edits the user is asked first; on "No"
        /// the company on screen stays.
        /// </summary>
        private void BindCompany(Mst_Byl_Co pCo)
        {
            if (ControlsChanged && MessageBox.Show(Messages.Gen_DataNotSaved, Messages.Gen_HdgWarningUnSaved,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // Detached while values are loaded, so that binding is not taken as a user edit.
            mFormCo.Changed -= ControlsChangedHandler;
            mCurrentCo = pCo;
            mFormCo.Bind(mCurrentCo);
            // Cust_Id is looked up in the file list; when no client has that id, the file field is
            // left empty.
            Mst_Cly_Off lBooks = mFrmFileNoList[mCurrentCo.Cust_Id];
            tbFa_Cust_Cd.Text = lBooks == null ? string.Empty : lBooks.Cust_Cd;
            mFormCo.Changed += ControlsChangedHandler;
            // Cleared again after the programmatic text change to the file field.
            ControlsChanged = false;
            tbCo_Name.Focus();
        }

        private void NewCompany()
        {
            // Cleared first so that BindCompany does not ask about unsaved changes after a load,
            // save or delete.
            ControlsChanged = false;
            BindCompany(new Mst_Byl_Co());
        }
        #endregion Data

        #region EventHandlers
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set { mControlsChanged = value; btnSave.Enabled = value; }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }

        /// <summary>A double-click on the file number opens the file picker.</summary>
        private void DblClickFaCustCd(object sender, EventArgs e)
        {
            mFrmFileNoList.ShowDialog(tbFa_Cust_Cd.Text);
            // The field takes the picked client's code, or becomes empty if nothing was picked.
            tbFa_Cust_Cd.Text = mFrmFileNoList.SelectedClient != null ? mFrmFileNoList.SelectedClient.Cust_Cd : string.Empty;
        }

        /// <summary>Typing a file number is an edit too.</summary>
        private void TxtChngdFaCustCd(object sender, EventArgs e)
        {
            // Only text changed while the field has focus counts as an edit, so text set by
            // BindCompany does not.
            if (tbFa_Cust_Cd.Focused) ControlsChanged = true;
        }

        private void DblClckDgvMstCo(object sender, EventArgs e)
        {
            if (dgvMstCo.CurrentRow != null && dgvMstCo.CurrentRow.DataBoundItem != null)
                BindCompany((Mst_Byl_Co)dgvMstCo.CurrentRow.DataBoundItem);
        }

        private void ClickBtnNew(object sender, EventArgs e)
        {
            // Unlike NewCompany, this keeps ControlsChanged, so BindCompany asks before pending
            // edits are dropped.
            BindCompany(new Mst_Byl_Co());
        }

        /// <summary>A file number typed that is not a client's opens the file picker; an empty number means no books.</summary>
        private void VldtgFaCustCd(object sender, CancelEventArgs e)
        {
            // An empty field is accepted and means the company has no books file.
            if (tbFa_Cust_Cd.Text.Length == 0) return;
            string lOld = tbFa_Cust_Cd.Text;
            mFrmFileNoList.ShowDialog(tbFa_Cust_Cd.Text);
            tbFa_Cust_Cd.Text = mFrmFileNoList.SelectedClient != null ? mFrmFileNoList.SelectedClient.Cust_Cd : string.Empty;
            // An edit is marked only when the picker changed the code, so simply leaving the field
            // with a valid code changes nothing.
            if (tbFa_Cust_Cd.Text != lOld) ControlsChanged = true;
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        private bool DoSave()
        {
            // The name is the only required entry; a name of blanks is refused as well.
            if (!UtilsString.HasContent(tbCo_Name.Text.Trim()))
            {
                MessageBox.Show(Messages.Gen_Msg_NameIsEmpty, Messages.Gui_HdgValidationError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbCo_Name.Select();
                return false;
            }
            try
            {
                mFormCo.WriteValue(mCurrentCo);
                // An empty or unknown code gives no client. For example, a blank field stores
                // Cust_Id -1, and BindCompany then finds no client for it and shows an empty
                // field.
                Mst_Cly_Off lBooks = tbFa_Cust_Cd.Text.Length == 0 ? null : mFrmFileNoList[tbFa_Cust_Cd.Text];
                mCurrentCo.Cust_Id = lBooks == null ? -1L : lBooks.Cust_Id;
                MstBylCoInfo lInfo = new MstBylCoInfo();
                lInfo.MstCo = new Mst_Byl_Co[] { mCurrentCo };
                mBylDataMngr.MstBylCoSave(lInfo);
                MessageBox.Show("BILLING  COMPANY  MASTER Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ControlsChanged = false;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                return false;
            }
            // Reloading happens only after a successful save, and it leaves a new blank company
            // bound.
            RetrieveData();
            // FrmClosing uses this result to cancel the close when saving fails.
            return true;
        }

        private void ClickBtnDelete(object sender, EventArgs e)
        {
            // A new company is not stored yet, so there is nothing to delete.
            if (mCurrentCo == null || mCurrentCo.Co_Ctr <= 0) return;
            if (MessageBox.Show("The Company  '" + mCurrentCo.Co_Name + "'  will be Deleted.\n\nContinue ?", Messages.Gen_HdgWarning,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            try
            {
                MstBylCoInfo lInfo = new MstBylCoInfo();
                lInfo.MstCo = new Mst_Byl_Co[] { mCurrentCo };
                mBylDataMngr.MstBylCoDelete(lInfo);
                ControlsChanged = false;
                // Reloads the list and binds a new company once the delete has gone through.
                RetrieveData();
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
            }
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Choosing Yes saves first, and the form stays open if the save fails.
                if (lResult == DialogResult.Yes) e.Cancel = !DoSave();
                else Dispose(true);
            }
        }
        #endregion EventHandlers

        protected override void Dispose(bool disposing)
        {
            // Frees the components container when disposing; the controls belong to the form's
            // Controls collection.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component_Designer_Generated_Code
        /// <summary>A caption to the left of its field, in the company box.</summary>
        private void AddField(string pCaption, Control pField, int pX, int pY, int pWidth, int pHeight)
        {
            Label lLabel = new Label();
            // The caption is 120 wide at the given x and 3 lower than the field, so its text lines
            // up with the text inside the field.
            lLabel.Location = new Point(pX, pY + 3);
            lLabel.Size = new Size(120, 15);
            lLabel.Text = pCaption;
            pField.Location = new Point(pX + 122, pY);
            pField.Size = new Size(pWidth, pHeight);
            // The tab index is the count of controls already in the box. It rises by two per call,
            // so tab order follows the order of the AddField calls.
            pField.TabIndex = gbxCo.Controls.Count;
            gbxCo.Controls.Add(lLabel);
            gbxCo.Controls.Add(pField);
        }

        private void InitializeComponent()
        {
            this.lblMstBylCo = new Label();
            this.dgvMstCo = new DataGridView();
            this.dgvcCo_Name = new DataGridViewTextBoxColumn();
            this.dgvcProfession = new DataGridViewTextBoxColumn();
            this.gbxCo = new GroupBox();
            this.tbCo_Name = new TextBox();
            this.tbProfession = new TextBox();
            this.tbCo_Addr = new TextBox();
            this.tbCo_Tel = new TextBox();
            this.tbPan_No = new TextBox();
            this.tbSrvc_Tax_No = new TextBox();
            this.tbSrvc_Tax_Code = new TextBox();
            this.tbCategory = new TextBox();
            this.tbByl_Head = new TextBox();
            this.tbSign_Head = new TextBox();
            this.tbRem_Subj = new TextBox();
            this.tbPrefix = new TextBox();
            this.tbSufix = new TextBox();
            this.cmbCash_Merc = new ComboBox();
            this.tbFa_Cust_Cd = new TextBox();
            this.btnNew = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            ((ISupportInitialize)(this.dgvMstCo)).BeginInit();
            this.gbxCo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMstBylCo
            // 
            this.lblMstBylCo.BackColor = Color.Tan;
            this.lblMstBylCo.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMstBylCo.Location = new Point(12, 9);
            this.lblMstBylCo.Name = "lblMstBylCo";
            this.lblMstBylCo.Size = new Size(755, 15);
            this.lblMstBylCo.Text = "Billing  Companies";
            this.lblMstBylCo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvMstCo
            // 
            this.dgvMstCo.AllowUserToAddRows = false;
            this.dgvMstCo.AllowUserToDeleteRows = false;
            this.dgvMstCo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMstCo.Columns.AddRange(new DataGridViewColumn[] { this.dgvcCo_Name, this.dgvcProfession });
            this.dgvMstCo.Location = new Point(12, 26);
            this.dgvMstCo.Name = "dgvMstCo";
            this.dgvMstCo.ReadOnly = true;
            this.dgvMstCo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMstCo.Size = new Size(755, 110);
            this.dgvMstCo.TabIndex = 20;
            this.dgvMstCo.DoubleClick += new EventHandler(this.DblClckDgvMstCo);
            this.dgvcCo_Name.DataPropertyName = "Co_Name";
            this.dgvcCo_Name.HeaderText = "Company Name";
            this.dgvcCo_Name.Name = "dgvcCo_Name";
            this.dgvcCo_Name.Width = 400;
            this.dgvcProfession.DataPropertyName = "Profession";
            this.dgvcProfession.HeaderText = "Profession";
            this.dgvcProfession.Name = "dgvcProfession";
            this.dgvcProfession.Width = 300;
            // 
            // gbxCo
            // 
            this.gbxCo.Location = new Point(12, 140);
            this.gbxCo.Name = "gbxCo";
            this.gbxCo.Size = new Size(755, 318);
            this.gbxCo.TabIndex = 0;
            this.gbxCo.TabStop = false;
            this.tbCo_Name.Name = "tbCo_Name";
            this.tbProfession.Name = "tbProfession";
            this.tbCo_Addr.Name = "tbCo_Addr";
            this.tbCo_Addr.Multiline = true;
            this.tbCo_Tel.Name = "tbCo_Tel";
            this.tbPan_No.Name = "tbPan_No";
            this.tbPan_No.CharacterCasing = CharacterCasing.Upper;
            this.tbSrvc_Tax_No.Name = "tbSrvc_Tax_No";
            this.tbSrvc_Tax_Code.Name = "tbSrvc_Tax_Code";
            this.tbCategory.Name = "tbCategory";
            this.tbByl_Head.Name = "tbByl_Head";
            this.tbSign_Head.Name = "tbSign_Head";
            this.tbRem_Subj.Name = "tbRem_Subj";
            this.tbRem_Subj.Multiline = true;
            this.tbPrefix.Name = "tbPrefix";
            this.tbSufix.Name = "tbSufix";
            this.cmbCash_Merc.Name = "cmbCash_Merc";
            this.cmbCash_Merc.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tbFa_Cust_Cd.Name = "tbFa_Cust_Cd";
            this.tbFa_Cust_Cd.Validating += new CancelEventHandler(this.VldtgFaCustCd);
            this.tbFa_Cust_Cd.TextChanged += new EventHandler(this.TxtChngdFaCustCd);
            this.tbFa_Cust_Cd.DoubleClick += new EventHandler(this.DblClickFaCustCd);
            AddField("Company Name", this.tbCo_Name, 8, 18, 560, 21);
            AddField("Profession", this.tbProfession, 8, 44, 560, 21);
            AddField("Address", this.tbCo_Addr, 8, 70, 560, 48);
            AddField("Telephone", this.tbCo_Tel, 8, 123, 200, 21);
            AddField("PAN", this.tbPan_No, 380, 123, 120, 21);
            AddField("Srvc.Tax Regn.#", this.tbSrvc_Tax_No, 8, 149, 200, 21);
            AddField("Srvc.Tax Code", this.tbSrvc_Tax_Code, 380, 149, 200, 21);
            AddField("Category", this.tbCategory, 8, 175, 200, 21);
            AddField("Accounting", this.cmbCash_Merc, 380, 175, 200, 21);
            AddField("Bill Heading", this.tbByl_Head, 8, 201, 560, 21);
            AddField("Signatory", this.tbSign_Head, 8, 227, 560, 21);
            AddField("Reminder Subject", this.tbRem_Subj, 8, 253, 560, 34);
            AddField("Bill # Prefix", this.tbPrefix, 8, 292, 80, 21);
            AddField("Suffix", this.tbSufix, 210, 292, 80, 21);
            AddField("File # of Books", this.tbFa_Cust_Cd, 420, 292, 80, 21);
            // 
            // btnNew, btnSave, btnDelete
            // 
            this.btnNew.Location = new Point(531, 466);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(75, 26);
            this.btnNew.TabIndex = 21;
            this.btnNew.Text = "New";
            this.btnNew.Click += new EventHandler(this.ClickBtnNew);
            this.btnSave.Location = new Point(612, 466);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 26);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.ClickBtnSave);
            this.btnDelete.Location = new Point(693, 466);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 26);
            this.btnDelete.TabIndex = 23;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.ClickBtnDelete);
            // 
            // FrmMstBylCo
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(779, 502);
            this.Controls.AddRange(new Control[] { this.lblMstBylCo, this.dgvMstCo, this.gbxCo, this.btnNew, this.btnSave, this.btnDelete });
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMstBylCo";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Master  Maintenance  of  Billing  Companies";
            this.Shown += new EventHandler(this.ShownFrmMstBylCo);
            this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
            ((ISupportInitialize)(this.dgvMstCo)).EndInit();
            this.gbxCo.ResumeLayout(false);
            this.gbxCo.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Component_Designer_Generated_Code
    }
}
