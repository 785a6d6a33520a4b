/*
 * A Windows Forms dialog for keeping staff records and the access rights stored on each one. When
 * the form is shown, RetrieveData loads the records from the access-management service into a
 * binding list that feeds the selector combo. Picking an entry sets CurrentStaff, which rebinds
 * the text fields through FormBinding and ticks the permission checkboxes from the record's
 * Axes_Area bit mask. Any edit sets ControlsChanged, which enables Save and makes the form ask
 * before switching records or closing. Save writes the fields back, rebuilds the mask from the
 * ticked boxes, sends the record and reloads the list, and Delete sends the current record and
 * reloads.
 */
namespace BrileNex.Apps0910.Forms {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Data;
    using tattva2.forms;
    using Library;

    internal class FrmMstStaff : Form {

        /// <summary>
        /// Set only when loading fails, so that the Shown handler closes the form it could not
        /// fill.
        /// </summary>
        private bool mCloseThisForm = false;
        /// <summary>
        /// The unsaved-edits flag. Every load, rebind, save or delete clears it.
        /// </summary>
        private bool mControlsChanged = false;
        private iGuiAccessMgmt mAccessMgmt = null;
        private iClientInterface mClientMgr = null;

        private Mst_Staff mCurrStaff = null;

        /// <summary>
        /// The fetched records. This list is the combo's data source, and whether it contains the
        /// current record decides whether Delete is enabled.
        /// </summary>
        private BindingList<Mst_Staff> mblStaffs = new BindingList<Mst_Staff>();
        private FormBinding<Mst_Staff> mFormBindMstStaff = null;

        private System.ComponentModel.IContainer components = null;

        public FrmMstStaff(iClientInterface pClientMgr) {
            mClientMgr = pClientMgr;
            mAccessMgmt = mClientMgr.AccessMgmt;
            InitializeComponent();
            // Runs after InitializeComponent because it configures controls that
            // InitializeComponent creates.
            PostInit();
        }

        private void PostInit() {
            SuspendLayout();

            //create form binding
            mFormBindMstStaff = new FormBinding<Mst_Staff>(this);

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);

            //btnSave
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false,
                ConstBttn.KlrSave, "btnSave", Cursors.Hand);

            //btnDelete
            Utils_Gui.SetButtonProperties(btnDelete, Messages.Gui_ToolTip_BtnDel, false,
                ConstBttn.KlrDelete, "btnDelete", Cursors.Hand);

            //btnNew
            Utils_Gui.SetButtonProperties(btnNew, Messages.Gui_ToolTip_BtnNew, false,
                ConstBttn.KlrClear, "btnClear", Cursors.Hand);

            //access perms
            foreach (string PermName in Enum.GetNames(typeof(eAccessMngmnt))) {
                // Each checkbox must be named "cbx" plus the enum member name. Members without a
                // matching control (the names that stand for a box's right) are skipped here, on
                // load and on save.
                CheckBox CbxAccessPerms = (CheckBox)FormsUtils.FindControl("cbx" + PermName, this);
                if (CbxAccessPerms != null) {
                    // Checkbox changes are wired once here. Text edits reach the same handler
                    // through FormBinding's Changed event, which the CurrentStaff setter attaches.
                    CbxAccessPerms.CheckedChanged += ControlsChangedHandler;
                }
            }
            ResumeLayout(false);
        }

        private void RetrieveData() {
            try {
                // The combo is detached while the list is emptied and refilled. Reattaching it to
                // a non-empty list selects the first entry, which through SicCmbSelectUser makes
                // that record current.
                cmbSelectUsr.DataSource = null;
                mblStaffs.Clear();
                ResUserMgmt Res = mAccessMgmt.StaffRetrieve();
                foreach (Mst_Staff StaffNew in Res.Staffs) {
                    mblStaffs.Add(StaffNew);
                }
                //check
                if (mblStaffs.Count == 0) {
                    // With no records on file, a blank record is bound so the fields still have a
                    // target.
                    CurrentStaff = new Mst_Staff();
                }
                cmbSelectUsr.DataSource = mblStaffs;
                cmbSelectUsr.DisplayMember = "StaffCodeAndName";
                mFormBindMstStaff.SetDataAttributes();
                // Cleared after the reload so the freshly loaded record counts as unmodified.
                ControlsChanged = false;
                btnSave.Enabled = false;
            } catch (Exception exc) {
                mClientMgr.DisplayException(exc);
                mCloseThisForm = true;
            }
        }

        private void ShownFrmMstStaff(object sender, EventArgs e) {
            RetrieveData();
            // A failed load leaves nothing to edit, so the form closes straight after showing.
            if (mCloseThisForm) {
                Close();
            }
            // Cleared once more so the form opens with no pending edits.
            mControlsChanged = false;
        }

        private bool ControlsChanged {
            get {
                return mControlsChanged;
            }
            set {
                mControlsChanged = value;
            }
        }

        private void ControlsChangedHandler(Object pSender, EventArgs pEvent) {
            ControlsChanged = true;
            btnSave.Enabled = true;
        }

        private void ValidatingDate(object sender, CancelEventArgs e) {
            UtilsDate.ValidatingDate(sender, e);
        }

        private void EnterDate(object sender, EventArgs e) {
            UtilsDate.EnterDate(sender, e);
        }

        private void LeaveDate(object sender, EventArgs e) {
            UtilsDate.LeaveDate(sender, e);
        }

        /// <summary>
        /// Checks the code first, then the name, and reports only the first empty field. It focuses
        /// that box and returns false.
        /// </summary>
        private bool ValidateForm() {
            bool Ok = true;
            if (!FormatHelper.hasContent(tbStaff_Cd)) {
                Ok = false;
                MessageBox.Show(Messages.Gen_Msg_CodeIsEmpty, Messages.Gui_HdgValidationError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbStaff_Cd.Focus();
            }
            if (Ok && !FormatHelper.hasContent(tbStaff_Nm)) {
                Ok = false;
                MessageBox.Show(Messages.Gen_Msg_NameIsEmpty, Messages.Gui_HdgValidationError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbStaff_Nm.Focus();
            }
            return Ok;
        }

        private void ClickBtnNew(Object sender, EventArgs e) {
            // Clearing the selection is ignored by SicCmbSelectUser because the index is -1. The
            // assignment after it may still ask about unsaved edits.
            cmbSelectUsr.SelectedIndex = -1;
            CurrentStaff = new Mst_Staff();
            btnDelete.Enabled = false;
        }

        private void ClickBtnSave(Object sender, EventArgs e) {
            DoSave();
        }

        /// <summary>
        /// Returns true when nothing changed or the save succeeded. It returns false when
        /// validation fails or the service throws, and FrmClosing uses that result to keep the form
        /// open.
        /// </summary>
        private bool DoSave() {
            bool Ok = true;
            if (ControlsChanged) {
                try {
                    if (ValidateForm()) {
                        mFormBindMstStaff.WriteValue(CurrentStaff);
                        // Set after WriteValue, so the mask built from the checkboxes is the one
                        // sent with the record.
                        CurrentStaff.Axes_Area = GetAssignedPermissions();
                        ReqUserMgmt Req = new ReqUserMgmt();
                        Req.Staffs = new Mst_Staff[] { CurrentStaff };
                        mAccessMgmt.StaffSave(Req);
                        // Cleared before the reload so that the reselection RetrieveData triggers
                        // does not ask about unsaved data.
                        ControlsChanged = false;
                        btnSave.Enabled = false;
                        RetrieveData();
                    }else {
                        Ok = false;
                    }
                } catch (Exception exc) {
                    Ok = false;
                    mClientMgr.DisplayException(exc);
                }
            }
            return Ok;
        }

        /// <summary>
        /// Adds the value of every enum member whose checkbox is ticked. For example, ticked
        /// members worth 1 and 4 give 5. Adding matches a bitwise OR only while each member is a
        /// distinct single bit.
        /// </summary>
        private Int64 GetAssignedPermissions() {
            Int64 AssignedPerms = 0;
            foreach (string PermName in Enum.GetNames(typeof(eAccessMngmnt))) {
                eAccessMngmnt AccessPerm = (eAccessMngmnt)Enum.Parse(typeof(eAccessMngmnt), PermName);
                CheckBox CbxAccessPerms = (CheckBox)FormsUtils.FindControl("cbx" + PermName, this);
                if (CbxAccessPerms != null) {
                    if (CbxAccessPerms.Checked) {
                        AssignedPerms += (Int64)AccessPerm;
                    }
                }
            }
            return AssignedPerms;
        }

        private void ClickBtnDelete(Object sender, EventArgs e) {
            // The confirmation defaults to Yes. Only the current record is sent for deletion.
            DialogResult DlgRslt = MessageBox.Show(Messages.FrmMstStaff_MsgCdDelete,
                Messages.FrmMstStaff_HdgCdDelete, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (DlgRslt.Equals(DialogResult.Yes)) {
                try {
                    ReqUserMgmt Req = new ReqUserMgmt();
                    Req.Staffs = new Mst_Staff[] { CurrentStaff };
                    mAccessMgmt.StaffDelete(Req);
                    // Cleared first so the reload's reselection does not ask about unsaved data.
                    ControlsChanged = false;
                    RetrieveData();
                } catch (Exception exc) {
                    mClientMgr.DisplayException(exc);
                }
            }
        }

        /// <summary>
        /// Asks only when there are pending edits. On Yes, closing is cancelled if DoSave reports
        /// failure.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e) {
            if (ControlsChanged) {
                DialogResult Rslt = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (Rslt.Equals(DialogResult.Yes)) {
                    e.Cancel = !DoSave();
                } else {
                    Dispose(true);
                }
            }
        }

        public Mst_Staff CurrentStaff {
            get {
                return mCurrStaff;
            }
            set {
                // Assigning the record that is already current does nothing. Because of this,
                // ResetCmbStaffSelToCurrentCo's combo reset does not loop back through here.
                if (!ReferenceEquals(mCurrStaff, value)) {
                    bool Ok = true;
                    //check if data not changed
                    if (mCurrStaff != null && ControlsChanged) {
                        DialogResult DlgRslt = MessageBox.Show(Messages.Gen_DataNotSaved, Messages.Gen_HdgWarning, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        Ok = DlgRslt == DialogResult.Yes;
                    }
                    if (Ok) {
                        //detach
                        if (mCurrStaff != null) {
                            // The handler is detached while the new record is bound and its
                            // checkboxes are set. Otherwise it could be attached twice, and
                            // binding could mark the form as changed.
                            mFormBindMstStaff.Changed -= ControlsChangedHandler;
                        }
                        mCurrStaff = value;
                        mFormBindMstStaff.Bind(mCurrStaff);
                        // Setting the checkboxes raises CheckedChanged, which sets the flag and
                        // enables Save. The two resets below undo that, so they must stay after
                        // this call.
                        LoadCurrentStaffPerms();
                        //attach
                        mFormBindMstStaff.Changed += ControlsChangedHandler;
                        // A record created by New is not in the list, so it cannot be deleted
                        // until it has been saved and reloaded.
                        btnDelete.Enabled = mblStaffs.Contains(mCurrStaff);
                        btnSave.Enabled = false;
                        ControlsChanged = false;
                        tbStaff_Cd.Focus();
                    } else {
                        // When the user declines the switch, the combo moves back to the current
                        // record. A record not in the list gives index -1.
                        ResetCmbStaffSelToCurrentCo();
                    }
                }
            }
        }

        /// <summary>
        /// A box is ticked only when every bit of its member's value is set in the stored mask. For
        /// example, a member worth 6 against a mask of 4 stays unticked.
        /// </summary>
        private void LoadCurrentStaffPerms() {
            Int64 permsOfStaff = CurrentStaff.Axes_Area;
            foreach (string PermName in Enum.GetNames(typeof(eAccessMngmnt))) {
                eAccessMngmnt AccessPerm = (eAccessMngmnt)Enum.Parse(typeof(eAccessMngmnt), PermName);
                CheckBox CbxAccessPerms = (CheckBox)FormsUtils.FindControl("cbx" + PermName, this);
                if (CbxAccessPerms != null) {
                    Int64 PermVal = (Int64)AccessPerm;
                    CbxAccessPerms.Checked = (PermVal & permsOfStaff) == PermVal;
                }
            }
            // List is forced on whatever the stored mask says, and the designer disables its box.
            // If the enum has a member named List, its bit is therefore always part of a saved
            // mask.
            cbxList.Checked = true;//always set listing as 'true'
        }

        private void ResetCmbStaffSelToCurrentCo() {
            cmbSelectUsr.SelectedIndex = mblStaffs.IndexOf(CurrentStaff);
            tbStaff_Cd.Focus();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SicCmbSelectUser(object sender, EventArgs e) {
            // Index -1, which comes from New or from the reload's detach, selects nothing.
            if (cmbSelectUsr.SelectedIndex != -1) {
                Mst_Staff mstaff = (Mst_Staff)cmbSelectUsr.SelectedValue;
                CurrentStaff = mstaff;
            }
        }

        private void VlgTbStaffCd(object sender, CancelEventArgs e) {
            // Compares the typed code with every other record's code using case-sensitive Equals.
            // The code box upper-cases input. Cancelling keeps focus in the box until the code is
            // unique.
            foreach (Mst_Staff staff in mblStaffs) {
                if (!ReferenceEquals(staff, CurrentStaff) && staff.Staff_Cd.Equals(tbStaff_Cd.Text)) {
                    e.Cancel = true;
                    MessageBox.Show("DUPLICATE USER CODE");
                    break;
                }
            }
        }

        #region CONTROLS

        private GroupBox gbxUserInfo;
        private Button btnNew;
        private Button btnDelete;
        private Button btnSave;
        private ComboBox cmbSelectUsr;
        private Label lblSelectUsr;
        private TextBox tbPassword;
        private Label lblPassword;
        private TextBox tbRes_Tel2;
        private TextBox tbRes_Tel1;
        private Label lblRes_Tel;
        private TextBox tbRes_Addrs;
        private Label lblRes_Addrs;
        private TextBox tbEmail1;
        private Label lblEmail1;
        private TextBox tbQualfctn;
        private Label lblQualfctn;
        private TextBox tbDt_Birth_Str;
        private Label lblDt_Birth_Str;
        private TextBox tbDt_Joing_Str;
        private Label lblDt_Joing_Str;
        private TextBox tbStaff_Nm;
        private Label lblStaff_Nm;
        private TextBox tbStaff_Cd;
        private Label lblStaff_Cd;
        private GroupBox gbxAccessInfo;
        private CheckBox cbxFaRepo;
        private CheckBox cbxBylRcptRepo;
        private CheckBox cbxUserPara;
        private CheckBox cbxFaDataNtry;
        private CheckBox cbxChallan;
        private CheckBox cbxOPFileMnt;
        private CheckBox cbxAnnexReports;
        private CheckBox cbxMISReports;
        private Label lblReportsPerms;
        private CheckBox cbxOtherForms;
        private CheckBox cbxBillCoMst;
        private CheckBox cbxBilling;
        private Label lblAnnexPerms;
        private CheckBox cbxBasicAnx;
        private CheckBox cbxPartic;
        private CheckBox cbxGenInfo;
        private CheckBox cbxClient;
        private CheckBox cbxGroup;
        private Label labelModulePermissions;
        private CheckBox cbxDelete;
        private CheckBox cbxUpdate;
        private CheckBox cbxInsert;
        private Label labelDataPermissions;
        private CheckBox cbxList;
        private CheckBox cbxSrvcTax;
        private CheckBox cbxTdsDe;
        private CheckBox cbxTdsMst;
        private Label lblTdsPerms;
        private CheckBox cbxTdsRepo;

        /// <summary>
        /// Creates and lays out the controls and wires the handlers used above: Shown, FormClosing,
        /// combo selection, the code box's Validating, and Enter, Leave and Validating for both
        /// date boxes, which start with placeholder text.
        /// </summary>
        private void InitializeComponent() {
      this.gbxUserInfo = new System.Windows.Forms.GroupBox();
      this.btnNew = new System.Windows.Forms.Button();
      this.btnDelete = new System.Windows.Forms.Button();
      this.btnSave = new System.Windows.Forms.Button();
      this.cmbSelectUsr = new System.Windows.Forms.ComboBox();
      this.lblSelectUsr = new System.Windows.Forms.Label();
      this.tbPassword = new System.Windows.Forms.TextBox();
      this.lblPassword = new System.Windows.Forms.Label();
      this.tbRes_Tel2 = new System.Windows.Forms.TextBox();
      this.tbRes_Tel1 = new System.Windows.Forms.TextBox();
      this.lblRes_Tel = new System.Windows.Forms.Label();
      this.tbRes_Addrs = new System.Windows.Forms.TextBox();
      this.lblRes_Addrs = new System.Windows.Forms.Label();
      this.tbEmail1 = new System.Windows.Forms.TextBox();
      this.lblEmail1 = new System.Windows.Forms.Label();
      this.tbQualfctn = new System.Windows.Forms.TextBox();
      this.lblQualfctn = new System.Windows.Forms.Label();
      this.tbDt_Birth_Str = new System.Windows.Forms.TextBox();
      this.lblDt_Birth_Str = new System.Windows.Forms.Label();
      this.tbDt_Joing_Str = new System.Windows.Forms.TextBox();
      this.lblDt_Joing_Str = new System.Windows.Forms.Label();
      this.tbStaff_Nm = new System.Windows.Forms.TextBox();
      this.lblStaff_Nm = new System.Windows.Forms.Label();
      this.tbStaff_Cd = new System.Windows.Forms.TextBox();
      this.lblStaff_Cd = new System.Windows.Forms.Label();
      this.gbxAccessInfo = new System.Windows.Forms.GroupBox();
      this.cbxSrvcTax = new System.Windows.Forms.CheckBox();
      this.cbxFaRepo = new System.Windows.Forms.CheckBox();
      this.cbxBylRcptRepo = new System.Windows.Forms.CheckBox();
      this.cbxUserPara = new System.Windows.Forms.CheckBox();
      this.cbxFaDataNtry = new System.Windows.Forms.CheckBox();
      this.cbxChallan = new System.Windows.Forms.CheckBox();
      this.cbxOPFileMnt = new System.Windows.Forms.CheckBox();
      this.cbxAnnexReports = new System.Windows.Forms.CheckBox();
      this.cbxMISReports = new System.Windows.Forms.CheckBox();
      this.lblReportsPerms = new System.Windows.Forms.Label();
      this.cbxOtherForms = new System.Windows.Forms.CheckBox();
      this.cbxBillCoMst = new System.Windows.Forms.CheckBox();
      this.cbxBilling = new System.Windows.Forms.CheckBox();
      this.lblAnnexPerms = new System.Windows.Forms.Label();
      this.cbxBasicAnx = new System.Windows.Forms.CheckBox();
      this.cbxPartic = new System.Windows.Forms.CheckBox();
      this.cbxGenInfo = new System.Windows.Forms.CheckBox();
      this.cbxClient = new System.Windows.Forms.CheckBox();
      this.cbxGroup = new System.Windows.Forms.CheckBox();
      this.labelModulePermissions = new System.Windows.Forms.Label();
      this.cbxDelete = new System.Windows.Forms.CheckBox();
      this.cbxUpdate = new System.Windows.Forms.CheckBox();
      this.cbxInsert = new System.Windows.Forms.CheckBox();
      this.labelDataPermissions = new System.Windows.Forms.Label();
      this.cbxList = new System.Windows.Forms.CheckBox();
      this.lblTdsPerms = new System.Windows.Forms.Label();
      this.cbxTdsMst = new System.Windows.Forms.CheckBox();
      this.cbxTdsDe = new System.Windows.Forms.CheckBox();
      this.cbxTdsRepo = new System.Windows.Forms.CheckBox();
      this.gbxUserInfo.SuspendLayout();
      this.gbxAccessInfo.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbxUserInfo
      // 
      this.gbxUserInfo.BackColor = System.Drawing.Color.Aqua;
      this.gbxUserInfo.Controls.Add(this.btnNew);
      this.gbxUserInfo.Controls.Add(this.btnDelete);
      this.gbxUserInfo.Controls.Add(this.btnSave);
      this.gbxUserInfo.Controls.Add(this.cmbSelectUsr);
      this.gbxUserInfo.Controls.Add(this.lblSelectUsr);
      this.gbxUserInfo.Controls.Add(this.tbPassword);
      this.gbxUserInfo.Controls.Add(this.lblPassword);
      this.gbxUserInfo.Controls.Add(this.tbRes_Tel2);
      this.gbxUserInfo.Controls.Add(this.tbRes_Tel1);
      this.gbxUserInfo.Controls.Add(this.lblRes_Tel);
      this.gbxUserInfo.Controls.Add(this.tbRes_Addrs);
      this.gbxUserInfo.Controls.Add(this.lblRes_Addrs);
      this.gbxUserInfo.Controls.Add(this.tbEmail1);
      this.gbxUserInfo.Controls.Add(this.lblEmail1);
      this.gbxUserInfo.Controls.Add(this.tbQualfctn);
      this.gbxUserInfo.Controls.Add(this.lblQualfctn);
      this.gbxUserInfo.Controls.Add(this.tbDt_Birth_Str);
      this.gbxUserInfo.Controls.Add(this.lblDt_Birth_Str);
      this.gbxUserInfo.Controls.Add(this.tbDt_Joing_Str);
      this.gbxUserInfo.Controls.Add(this.lblDt_Joing_Str);
      this.gbxUserInfo.Controls.Add(this.tbStaff_Nm);
      this.gbxUserInfo.Controls.Add(this.lblStaff_Nm);
      this.gbxUserInfo.Controls.Add(this.tbStaff_Cd);
      this.gbxUserInfo.Controls.Add(this.lblStaff_Cd);
      this.gbxUserInfo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
      this.gbxUserInfo.ForeColor = System.Drawing.Color.Blue;
      this.gbxUserInfo.Location = new System.Drawing.Point(7, 8);
      this.gbxUserInfo.Name = "gbxUserInfo";
      this.gbxUserInfo.Size = new System.Drawing.Size(766, 186);
      this.gbxUserInfo.TabIndex = 31;
      this.gbxUserInfo.TabStop = false;
      this.gbxUserInfo.Text = "| User Informations |";
      // 
      // btnNew
      // 
      this.btnNew.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.btnNew.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnNew.Location = new System.Drawing.Point(676, 54);
      this.btnNew.Name = "btnNew";
      this.btnNew.Size = new System.Drawing.Size(75, 23);
      this.btnNew.TabIndex = 50;
      this.btnNew.Text = "New";
      this.btnNew.Click += new System.EventHandler(this.ClickBtnNew);
      // 
      // btnDelete
      // 
      this.btnDelete.Enabled = false;
      this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnDelete.Location = new System.Drawing.Point(676, 151);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(75, 23);
      this.btnDelete.TabIndex = 52;
      this.btnDelete.Text = "Delete";
      this.btnDelete.Click += new System.EventHandler(this.ClickBtnDelete);
      // 
      // btnSave
      // 
      this.btnSave.Enabled = false;
      this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnSave.Location = new System.Drawing.Point(676, 108);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 23);
      this.btnSave.TabIndex = 51;
      this.btnSave.Text = "Save";
      this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
      // 
      // cmbSelectUsr
      // 
      this.cmbSelectUsr.BackColor = System.Drawing.SystemColors.Info;
      this.cmbSelectUsr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSelectUsr.DropDownWidth = 200;
      this.cmbSelectUsr.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cmbSelectUsr.Location = new System.Drawing.Point(96, 25);
      this.cmbSelectUsr.Name = "cmbSelectUsr";
      this.cmbSelectUsr.Size = new System.Drawing.Size(100, 21);
      this.cmbSelectUsr.TabIndex = 1;
      this.cmbSelectUsr.SelectedIndexChanged += new System.EventHandler(this.SicCmbSelectUser);
      // 
      // lblSelectUsr
      // 
      this.lblSelectUsr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblSelectUsr.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblSelectUsr.Location = new System.Drawing.Point(8, 30);
      this.lblSelectUsr.Name = "lblSelectUsr";
      this.lblSelectUsr.Size = new System.Drawing.Size(81, 16);
      this.lblSelectUsr.TabIndex = 61;
      this.lblSelectUsr.Text = "Select User";
      // 
      // tbPassword
      // 
      this.tbPassword.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.tbPassword.Location = new System.Drawing.Point(96, 154);
      this.tbPassword.MaxLength = 10;
      this.tbPassword.Name = "tbPassword";
      this.tbPassword.PasswordChar = '*';
      this.tbPassword.Size = new System.Drawing.Size(100, 21);
      this.tbPassword.TabIndex = 11;
      // 
      // lblPassword
      // 
      this.lblPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblPassword.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblPassword.Location = new System.Drawing.Point(8, 158);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(69, 15);
      this.lblPassword.TabIndex = 69;
      this.lblPassword.Text = "Password";
      // 
      // tbRes_Tel2
      // 
      this.tbRes_Tel2.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.tbRes_Tel2.Location = new System.Drawing.Point(480, 128);
      this.tbRes_Tel2.MaxLength = 15;
      this.tbRes_Tel2.Name = "tbRes_Tel2";
      this.tbRes_Tel2.Size = new System.Drawing.Size(152, 21);
      this.tbRes_Tel2.TabIndex = 9;
      // 
      // tbRes_Tel1
      // 
      this.tbRes_Tel1.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.tbRes_Tel1.Location = new System.Drawing.Point(312, 128);
      this.tbRes_Tel1.MaxLength = 15;
      this.tbRes_Tel1.Name = "tbRes_Tel1";
      this.tbRes_Tel1.Size = new System.Drawing.Size(152, 21);
      this.tbRes_Tel1.TabIndex = 8;
      // 
      // lblRes_Tel
      // 
      this.lblRes_Tel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblRes_Tel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblRes_Tel.Location = new System.Drawing.Point(230, 133);
      this.lblRes_Tel.Name = "lblRes_Tel";
      this.lblRes_Tel.Size = new System.Drawing.Size(82, 15);
      this.lblRes_Tel.TabIndex = 68;
      this.lblRes_Tel.Text = "Telephones";
      // 
      // tbRes_Addrs
      // 
      this.tbRes_Addrs.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.tbRes_Addrs.Location = new System.Drawing.Point(312, 72);
      this.tbRes_Addrs.MaxLength = 140;
      this.tbRes_Addrs.Multiline = true;
      this.tbRes_Addrs.Name = "tbRes_Addrs";
      this.tbRes_Addrs.Size = new System.Drawing.Size(320, 52);
      this.tbRes_Addrs.TabIndex = 5;
      // 
      // lblRes_Addrs
      // 
      this.lblRes_Addrs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblRes_Addrs.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblRes_Addrs.Location = new System.Drawing.Point(230, 76);
      this.lblRes_Addrs.Name = "lblRes_Addrs";
      this.lblRes_Addrs.Size = new System.Drawing.Size(60, 14);
      this.lblRes_Addrs.TabIndex = 65;
      this.lblRes_Addrs.Text = "Address";
      // 
      // tbEmail1
      // 
      this.tbEmail1.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.tbEmail1.Location = new System.Drawing.Point(312, 153);
      this.tbEmail1.MaxLength = 50;
      this.tbEmail1.Name = "tbEmail1";
      this.tbEmail1.Size = new System.Drawing.Size(320, 21);
      this.tbEmail1.TabIndex = 10;
      // 
      // lblEmail1
      // 
      this.lblEmail1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblEmail1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblEmail1.Location = new System.Drawing.Point(230, 159);
      this.lblEmail1.Name = "lblEmail1";
      this.lblEmail1.Size = new System.Drawing.Size(56, 14);
      this.lblEmail1.TabIndex = 70;
      this.lblEmail1.Text = "e - Mail";
      // 
      // tbQualfctn
      // 
      this.tbQualfctn.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.tbQualfctn.Location = new System.Drawing.Point(96, 77);
      this.tbQualfctn.MaxLength = 20;
      this.tbQualfctn.Name = "tbQualfctn";
      this.tbQualfctn.Size = new System.Drawing.Size(100, 21);
      this.tbQualfctn.TabIndex = 4;
      // 
      // lblQualfctn
      // 
      this.lblQualfctn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblQualfctn.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblQualfctn.Location = new System.Drawing.Point(8, 81);
      this.lblQualfctn.Name = "lblQualfctn";
      this.lblQualfctn.Size = new System.Drawing.Size(89, 15);
      this.lblQualfctn.TabIndex = 64;
      this.lblQualfctn.Text = "Qualification";
      // 
      // tbDt_Birth_Str
      // 
      this.tbDt_Birth_Str.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.tbDt_Birth_Str.Location = new System.Drawing.Point(96, 128);
      this.tbDt_Birth_Str.MaxLength = 10;
      this.tbDt_Birth_Str.Name = "tbDt_Birth_Str";
      this.tbDt_Birth_Str.Size = new System.Drawing.Size(100, 21);
      this.tbDt_Birth_Str.TabIndex = 7;
      this.tbDt_Birth_Str.Text = "dd/mm/yyyy";
      this.tbDt_Birth_Str.Enter += new System.EventHandler(this.EnterDate);
      this.tbDt_Birth_Str.Leave += new System.EventHandler(this.LeaveDate);
      this.tbDt_Birth_Str.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingDate);
      // 
      // lblDt_Birth_Str
      // 
      this.lblDt_Birth_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblDt_Birth_Str.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblDt_Birth_Str.Location = new System.Drawing.Point(8, 133);
      this.lblDt_Birth_Str.Name = "lblDt_Birth_Str";
      this.lblDt_Birth_Str.Size = new System.Drawing.Size(72, 14);
      this.lblDt_Birth_Str.TabIndex = 67;
      this.lblDt_Birth_Str.Text = "Birth Date";
      // 
      // tbDt_Joing_Str
      // 
      this.tbDt_Joing_Str.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.tbDt_Joing_Str.Location = new System.Drawing.Point(96, 103);
      this.tbDt_Joing_Str.MaxLength = 10;
      this.tbDt_Joing_Str.Name = "tbDt_Joing_Str";
      this.tbDt_Joing_Str.Size = new System.Drawing.Size(100, 21);
      this.tbDt_Joing_Str.TabIndex = 6;
      this.tbDt_Joing_Str.Text = "dd/mm/yyyy";
      this.tbDt_Joing_Str.Enter += new System.EventHandler(this.EnterDate);
      this.tbDt_Joing_Str.Leave += new System.EventHandler(this.LeaveDate);
      this.tbDt_Joing_Str.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingDate);
      // 
      // lblDt_Joing_Str
      // 
      this.lblDt_Joing_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblDt_Joing_Str.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblDt_Joing_Str.Location = new System.Drawing.Point(8, 107);
      this.lblDt_Joing_Str.Name = "lblDt_Joing_Str";
      this.lblDt_Joing_Str.Size = new System.Drawing.Size(88, 14);
      this.lblDt_Joing_Str.TabIndex = 66;
      this.lblDt_Joing_Str.Text = "Joining Date";
      // 
      // tbStaff_Nm
      // 
      this.tbStaff_Nm.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.tbStaff_Nm.Location = new System.Drawing.Point(312, 46);
      this.tbStaff_Nm.MaxLength = 40;
      this.tbStaff_Nm.Name = "tbStaff_Nm";
      this.tbStaff_Nm.Size = new System.Drawing.Size(320, 21);
      this.tbStaff_Nm.TabIndex = 3;
      // 
      // lblStaff_Nm
      // 
      this.lblStaff_Nm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblStaff_Nm.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblStaff_Nm.Location = new System.Drawing.Point(230, 51);
      this.lblStaff_Nm.Name = "lblStaff_Nm";
      this.lblStaff_Nm.Size = new System.Drawing.Size(78, 13);
      this.lblStaff_Nm.TabIndex = 63;
      this.lblStaff_Nm.Text = "User Name";
      // 
      // tbStaff_Cd
      // 
      this.tbStaff_Cd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.tbStaff_Cd.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.tbStaff_Cd.Location = new System.Drawing.Point(96, 51);
      this.tbStaff_Cd.MaxLength = 7;
      this.tbStaff_Cd.Name = "tbStaff_Cd";
      this.tbStaff_Cd.Size = new System.Drawing.Size(100, 21);
      this.tbStaff_Cd.TabIndex = 2;
      this.tbStaff_Cd.Validating += new System.ComponentModel.CancelEventHandler(this.VlgTbStaffCd);
      // 
      // lblStaff_Cd
      // 
      this.lblStaff_Cd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblStaff_Cd.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblStaff_Cd.Location = new System.Drawing.Point(8, 55);
      this.lblStaff_Cd.Name = "lblStaff_Cd";
      this.lblStaff_Cd.Size = new System.Drawing.Size(73, 13);
      this.lblStaff_Cd.TabIndex = 62;
      this.lblStaff_Cd.Text = "User Code";
      // 
      // gbxAccessInfo
      // 
      this.gbxAccessInfo.BackColor = System.Drawing.SystemColors.Info;
      this.gbxAccessInfo.Controls.Add(this.cbxTdsRepo);
      this.gbxAccessInfo.Controls.Add(this.cbxTdsDe);
      this.gbxAccessInfo.Controls.Add(this.cbxTdsMst);
      this.gbxAccessInfo.Controls.Add(this.lblTdsPerms);
      this.gbxAccessInfo.Controls.Add(this.cbxSrvcTax);
      this.gbxAccessInfo.Controls.Add(this.cbxFaRepo);
      this.gbxAccessInfo.Controls.Add(this.cbxBylRcptRepo);
      this.gbxAccessInfo.Controls.Add(this.cbxUserPara);
      this.gbxAccessInfo.Controls.Add(this.cbxFaDataNtry);
      this.gbxAccessInfo.Controls.Add(this.cbxChallan);
      this.gbxAccessInfo.Controls.Add(this.cbxOPFileMnt);
      this.gbxAccessInfo.Controls.Add(this.cbxAnnexReports);
      this.gbxAccessInfo.Controls.Add(this.cbxMISReports);
      this.gbxAccessInfo.Controls.Add(this.lblReportsPerms);
      this.gbxAccessInfo.Controls.Add(this.cbxOtherForms);
      this.gbxAccessInfo.Controls.Add(this.cbxBillCoMst);
      this.gbxAccessInfo.Controls.Add(this.cbxBilling);
      this.gbxAccessInfo.Controls.Add(this.lblAnnexPerms);
      this.gbxAccessInfo.Controls.Add(this.cbxBasicAnx);
      this.gbxAccessInfo.Controls.Add(this.cbxPartic);
      this.gbxAccessInfo.Controls.Add(this.cbxGenInfo);
      this.gbxAccessInfo.Controls.Add(this.cbxClient);
      this.gbxAccessInfo.Controls.Add(this.cbxGroup);
      this.gbxAccessInfo.Controls.Add(this.labelModulePermissions);
      this.gbxAccessInfo.Controls.Add(this.cbxDelete);
      this.gbxAccessInfo.Controls.Add(this.cbxUpdate);
      this.gbxAccessInfo.Controls.Add(this.cbxInsert);
      this.gbxAccessInfo.Controls.Add(this.labelDataPermissions);
      this.gbxAccessInfo.Controls.Add(this.cbxList);
      this.gbxAccessInfo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
      this.gbxAccessInfo.Location = new System.Drawing.Point(7, 199);
      this.gbxAccessInfo.Name = "gbxAccessInfo";
      this.gbxAccessInfo.Size = new System.Drawing.Size(767, 235);
      this.gbxAccessInfo.TabIndex = 32;
      this.gbxAccessInfo.TabStop = false;
      this.gbxAccessInfo.Text = " Permissions  For  Selected  User ";
      // 
      // cbxSrvcTax
      // 
      this.cbxSrvcTax.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxSrvcTax.Location = new System.Drawing.Point(357, 114);
      this.cbxSrvcTax.Name = "cbxSrvcTax";
      this.cbxSrvcTax.Size = new System.Drawing.Size(125, 17);
      this.cbxSrvcTax.TabIndex = 35;
      this.cbxSrvcTax.Text = "Service Tax";
      // 
      // cbxFaRepo
      // 
      this.cbxFaRepo.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxFaRepo.Location = new System.Drawing.Point(557, 186);
      this.cbxFaRepo.Name = "cbxFaRepo";
      this.cbxFaRepo.Size = new System.Drawing.Size(180, 17);
      this.cbxFaRepo.TabIndex = 51;
      this.cbxFaRepo.Text = "Fa Reports";
      // 
      // cbxBylRcptRepo
      // 
      this.cbxBylRcptRepo.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxBylRcptRepo.Location = new System.Drawing.Point(557, 162);
      this.cbxBylRcptRepo.Name = "cbxBylRcptRepo";
      this.cbxBylRcptRepo.Size = new System.Drawing.Size(180, 17);
      this.cbxBylRcptRepo.TabIndex = 50;
      this.cbxBylRcptRepo.Text = "Billing && Receipt Registers";
      // 
      // cbxUserPara
      // 
      this.cbxUserPara.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxUserPara.Location = new System.Drawing.Point(149, 162);
      this.cbxUserPara.Name = "cbxUserPara";
      this.cbxUserPara.Size = new System.Drawing.Size(175, 17);
      this.cbxUserPara.TabIndex = 21;
      this.cbxUserPara.Text = "User Parameters";
      // 
      // cbxFaDataNtry
      // 
      this.cbxFaDataNtry.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxFaDataNtry.Location = new System.Drawing.Point(357, 90);
      this.cbxFaDataNtry.Name = "cbxFaDataNtry";
      this.cbxFaDataNtry.Size = new System.Drawing.Size(125, 17);
      this.cbxFaDataNtry.TabIndex = 34;
      this.cbxFaDataNtry.Text = "FA Data Entry";
      // 
      // cbxChallan
      // 
      this.cbxChallan.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxChallan.Location = new System.Drawing.Point(557, 114);
      this.cbxChallan.Name = "cbxChallan";
      this.cbxChallan.Size = new System.Drawing.Size(180, 17);
      this.cbxChallan.TabIndex = 48;
      this.cbxChallan.Text = "Challans";
      // 
      // cbxOPFileMnt
      // 
      this.cbxOPFileMnt.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxOPFileMnt.Location = new System.Drawing.Point(557, 138);
      this.cbxOPFileMnt.Name = "cbxOPFileMnt";
      this.cbxOPFileMnt.Size = new System.Drawing.Size(180, 17);
      this.cbxOPFileMnt.TabIndex = 49;
      this.cbxOPFileMnt.Text = "O/p File Maintenance";
      // 
      // cbxAnnexReports
      // 
      this.cbxAnnexReports.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxAnnexReports.Location = new System.Drawing.Point(557, 42);
      this.cbxAnnexReports.Name = "cbxAnnexReports";
      this.cbxAnnexReports.Size = new System.Drawing.Size(180, 17);
      this.cbxAnnexReports.TabIndex = 45;
      this.cbxAnnexReports.Text = "St. of Income && IT Returns";
      // 
      // cbxMISReports
      // 
      this.cbxMISReports.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxMISReports.Location = new System.Drawing.Point(557, 66);
      this.cbxMISReports.Name = "cbxMISReports";
      this.cbxMISReports.Size = new System.Drawing.Size(180, 17);
      this.cbxMISReports.TabIndex = 46;
      this.cbxMISReports.Text = "MIS Reports";
      // 
      // lblReportsPerms
      // 
      this.lblReportsPerms.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
      this.lblReportsPerms.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblReportsPerms.Location = new System.Drawing.Point(557, 21);
      this.lblReportsPerms.Name = "lblReportsPerms";
      this.lblReportsPerms.Size = new System.Drawing.Size(125, 13);
      this.lblReportsPerms.TabIndex = 49;
      this.lblReportsPerms.Text = "Reports / Printing";
      this.lblReportsPerms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cbxOtherForms
      // 
      this.cbxOtherForms.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxOtherForms.Location = new System.Drawing.Point(557, 90);
      this.cbxOtherForms.Name = "cbxOtherForms";
      this.cbxOtherForms.Size = new System.Drawing.Size(180, 17);
      this.cbxOtherForms.TabIndex = 47;
      this.cbxOtherForms.Text = "Other Forms";
      // 
      // cbxBillCoMst
      // 
      this.cbxBillCoMst.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxBillCoMst.Location = new System.Drawing.Point(149, 138);
      this.cbxBillCoMst.Name = "cbxBillCoMst";
      this.cbxBillCoMst.Size = new System.Drawing.Size(175, 17);
      this.cbxBillCoMst.TabIndex = 20;
      this.cbxBillCoMst.Text = "Billing Co. Master";
      // 
      // cbxBilling
      // 
      this.cbxBilling.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxBilling.Location = new System.Drawing.Point(357, 66);
      this.cbxBilling.Name = "cbxBilling";
      this.cbxBilling.Size = new System.Drawing.Size(125, 17);
      this.cbxBilling.TabIndex = 33;
      this.cbxBilling.Text = "Billing && Receipts";
      // 
      // lblAnnexPerms
      // 
      this.lblAnnexPerms.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
      this.lblAnnexPerms.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblAnnexPerms.Location = new System.Drawing.Point(357, 21);
      this.lblAnnexPerms.Name = "lblAnnexPerms";
      this.lblAnnexPerms.Size = new System.Drawing.Size(128, 14);
      this.lblAnnexPerms.TabIndex = 45;
      this.lblAnnexPerms.Text = "Annexure  Modules";
      this.lblAnnexPerms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cbxBasicAnx
      // 
      this.cbxBasicAnx.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxBasicAnx.Location = new System.Drawing.Point(357, 42);
      this.cbxBasicAnx.Name = "cbxBasicAnx";
      this.cbxBasicAnx.Size = new System.Drawing.Size(125, 17);
      this.cbxBasicAnx.TabIndex = 32;
      this.cbxBasicAnx.Text = "Basic Annexures";
      // 
      // cbxPartic
      // 
      this.cbxPartic.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxPartic.Location = new System.Drawing.Point(149, 114);
      this.cbxPartic.Name = "cbxPartic";
      this.cbxPartic.Size = new System.Drawing.Size(175, 17);
      this.cbxPartic.TabIndex = 19;
      this.cbxPartic.Text = "Particulars  &&  Anex.Notes";
      // 
      // cbxGenInfo
      // 
      this.cbxGenInfo.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxGenInfo.Location = new System.Drawing.Point(149, 90);
      this.cbxGenInfo.Name = "cbxGenInfo";
      this.cbxGenInfo.Size = new System.Drawing.Size(175, 17);
      this.cbxGenInfo.TabIndex = 18;
      this.cbxGenInfo.Text = "General Informations";
      // 
      // cbxClient
      // 
      this.cbxClient.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxClient.Location = new System.Drawing.Point(149, 66);
      this.cbxClient.Name = "cbxClient";
      this.cbxClient.Size = new System.Drawing.Size(175, 17);
      this.cbxClient.TabIndex = 17;
      this.cbxClient.Text = "Clients";
      // 
      // cbxGroup
      // 
      this.cbxGroup.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxGroup.Location = new System.Drawing.Point(149, 42);
      this.cbxGroup.Name = "cbxGroup";
      this.cbxGroup.Size = new System.Drawing.Size(175, 17);
      this.cbxGroup.TabIndex = 16;
      this.cbxGroup.Text = "Groups  &&  Categories";
      // 
      // labelModulePermissions
      // 
      this.labelModulePermissions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
      this.labelModulePermissions.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.labelModulePermissions.Location = new System.Drawing.Point(149, 21);
      this.labelModulePermissions.Name = "labelModulePermissions";
      this.labelModulePermissions.Size = new System.Drawing.Size(108, 14);
      this.labelModulePermissions.TabIndex = 39;
      this.labelModulePermissions.Text = "Master  Modules";
      this.labelModulePermissions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cbxDelete
      // 
      this.cbxDelete.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxDelete.Location = new System.Drawing.Point(29, 114);
      this.cbxDelete.Name = "cbxDelete";
      this.cbxDelete.Size = new System.Drawing.Size(72, 16);
      this.cbxDelete.TabIndex = 15;
      this.cbxDelete.Text = "Delete";
      // 
      // cbxUpdate
      // 
      this.cbxUpdate.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxUpdate.Location = new System.Drawing.Point(29, 90);
      this.cbxUpdate.Name = "cbxUpdate";
      this.cbxUpdate.Size = new System.Drawing.Size(72, 16);
      this.cbxUpdate.TabIndex = 14;
      this.cbxUpdate.Text = "Modify";
      // 
      // cbxInsert
      // 
      this.cbxInsert.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxInsert.Location = new System.Drawing.Point(29, 66);
      this.cbxInsert.Name = "cbxInsert";
      this.cbxInsert.Size = new System.Drawing.Size(72, 16);
      this.cbxInsert.TabIndex = 13;
      this.cbxInsert.Text = "Inserts";
      // 
      // labelDataPermissions
      // 
      this.labelDataPermissions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
      this.labelDataPermissions.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.labelDataPermissions.Location = new System.Drawing.Point(28, 21);
      this.labelDataPermissions.Name = "labelDataPermissions";
      this.labelDataPermissions.Size = new System.Drawing.Size(40, 14);
      this.labelDataPermissions.TabIndex = 35;
      this.labelDataPermissions.Text = "Data";
      // 
      // cbxList
      // 
      this.cbxList.Checked = true;
      this.cbxList.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbxList.Enabled = false;
      this.cbxList.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxList.Location = new System.Drawing.Point(29, 42);
      this.cbxList.Name = "cbxList";
      this.cbxList.Size = new System.Drawing.Size(72, 16);
      this.cbxList.TabIndex = 12;
      this.cbxList.Text = "List";
      // 
      // lblTdsPerms
      // 
      this.lblTdsPerms.AutoSize = true;
      this.lblTdsPerms.Location = new System.Drawing.Point(357, 138);
      this.lblTdsPerms.Name = "lblTdsPerms";
      this.lblTdsPerms.Size = new System.Drawing.Size(40, 13);
      this.lblTdsPerms.TabIndex = 52;
      this.lblTdsPerms.Text = "eTDS";
      // 
      // cbxTdsMst
      // 
      this.cbxTdsMst.AutoSize = true;
      this.cbxTdsMst.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxTdsMst.Location = new System.Drawing.Point(357, 162);
      this.cbxTdsMst.Name = "cbxTdsMst";
      this.cbxTdsMst.Size = new System.Drawing.Size(64, 17);
      this.cbxTdsMst.TabIndex = 53;
      this.cbxTdsMst.Text = "Master";
      this.cbxTdsMst.UseVisualStyleBackColor = true;
      // 
      // cbxTdsDe
      // 
      this.cbxTdsDe.AutoSize = true;
      this.cbxTdsDe.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxTdsDe.Location = new System.Drawing.Point(357, 184);
      this.cbxTdsDe.Name = "cbxTdsDe";
      this.cbxTdsDe.Size = new System.Drawing.Size(87, 17);
      this.cbxTdsDe.TabIndex = 54;
      this.cbxTdsDe.Text = "Data Entry";
      this.cbxTdsDe.UseVisualStyleBackColor = true;
      // 
      // cbxTdsRepo
      // 
      this.cbxTdsRepo.AutoSize = true;
      this.cbxTdsRepo.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.cbxTdsRepo.Location = new System.Drawing.Point(358, 206);
      this.cbxTdsRepo.Name = "cbxTdsRepo";
      this.cbxTdsRepo.Size = new System.Drawing.Size(70, 17);
      this.cbxTdsRepo.TabIndex = 55;
      this.cbxTdsRepo.Text = "Reports";
      this.cbxTdsRepo.UseVisualStyleBackColor = true;
      // 
      // FrmMstStaff
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(781, 436);
      this.Controls.Add(this.gbxAccessInfo);
      this.Controls.Add(this.gbxUserInfo);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmMstStaff";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Staff  Maintenance  &  Access  Management";
      this.Shown += new System.EventHandler(this.ShownFrmMstStaff);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
      this.gbxUserInfo.ResumeLayout(false);
      this.gbxUserInfo.PerformLayout();
      this.gbxAccessInfo.ResumeLayout(false);
      this.gbxAccessInfo.PerformLayout();
      this.ResumeLayout(false);

        }

        #endregion CONTROLS
    }
}
