using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;

using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
    class FrmUtlAppntmt : Form
    {
        private TextBox tbTo;
        private Button btnFilter;
        private Button btnSave;
        private Label lblTo;
        private TextBox tbFrom;
        private Label lblFrom;
        private DataGridView dgvAppntmnt;
        private DataGridViewTextBoxColumn dgvcA_Date_Str;
        private DataGridViewTextBoxColumn dgvcA_Time;
        private DataGridViewComboBoxColumn dgvcStaff_Nm;
        private DataGridViewTextBoxColumn dgvcCust_Cd;
        private DataGridViewTextBoxColumn dgvcA_With;
        private DataGridViewTextBoxColumn dgvcA_Purpose;
        private DataGridViewTextBoxColumn dgvcTime_Devoted;
        private DataGridViewTextBoxColumn dgvcRemarks;
        private DataGridViewTextBoxColumn dgvcCust_Nm;

        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;

        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        private FrmFileNoList mFrmFileNoList = null;

        private List<Misc_Appntmnt> mAppData = new List<Misc_Appntmnt>();
        private BindingList<Misc_Appntmnt> mblAppData = null;

        private System.ComponentModel.IContainer components = null;

        public FrmUtlAppntmt(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            InitializeComponent();
            this.CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.SuspendLayout();

            dgvAppntmnt.AutoGenerateColumns = false;

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);

            if (mClientInterface.AccessMgmt.Info.Staff.Staff_Cd.Equals("ADMIN"))
            {
                this.Text = "Appointments for All Users";
            }
            else
            {
                dgvcStaff_Nm.Visible = false;
            }

            this.ResumeLayout(false);
        }

        private void RetrieveData()
        {
            try
            {
                // Create FileNoList Dlg
                mFrmFileNoList = new FrmFileNoList(mClientInterface, false);

                AppntmtInfo lMnInfo = mDataMngr.AppntmtRetrieve(mClientInterface.AccessMgmt.Info.Staff.Staff_Id);

                Mst_Cly_Off.AssignCustDetails<Misc_Appntmnt>(mFrmFileNoList.DicClients, lMnInfo.AppMn);

                mAppData.AddRange(lMnInfo.AppMn);

                mblAppData = new BindingList<Misc_Appntmnt>(mAppData);

                dgvAppntmnt.DataSource = mblAppData;

                Utils_Gui.KeepDgvNewRow(dgvAppntmnt, mblAppData);

                ArrayList lStLst = new ArrayList(); lStLst.Add(new ListControlItem("--", -1L));

                foreach (Mst_Staff lStaff in lMnInfo.Staffs)
                {
                    lStLst.Add(new ListControlItem(lStaff.Staff_Nm, lStaff.Staff_Id));
                }

                ListControlItem.AssignListToDgvcCombo(dgvcStaff_Nm, lStLst);

                dgvAppntmnt.CellValueChanged += new DataGridViewCellEventHandler(this.ControlsChangedHandler);
                dgvAppntmnt.UserDeletedRow += new DataGridViewRowEventHandler(this.ControlsChangedHandler);

                this.ControlsChanged = false;

                btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                mCloseThisForm = true;
            }
        }

        private void ShownFrmAnxApp(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm) { Close(); }
            mControlsChanged = false;
        }

        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set { mControlsChanged = value; }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            this.ControlsChanged = true;

            btnSave.Enabled = true;
        }

        private void ValidatingDate(object sender, CancelEventArgs e)
        {
            TextBox lTbDate = (TextBox)sender;

            DateTime lDt = UtilsDate.StringToDate(lTbDate.Text);

            UtilsDate.ValidatingDate(sender, e);

            if (!lDt.Equals(UtilsDate.DateBad))
            {
                if (!UtilsDate.DateInFinYearRange(lDt, 1))
                {
                    String lRangeStr = UtilsDate.CurrFinStartStr + " - " + UtilsDate.CurrFinEndStr;
                    MessageBox.Show("APPOINTMENT DATE is not in Range !!"
                                                    + "\n\nShould be between  [ " + lRangeStr + " ]",
                                               Messages.Gen_HdgInvalidDate,
                                               MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                }
            }
        }

        private void EnterDate(object sender, EventArgs e)
        {
            UtilsDate.EnterDate(sender, e);
        }

        private void LeaveDate(object sender, EventArgs e)
        {
            UtilsDate.LeaveDate(sender, e);
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (dgvAppntmnt.Columns[e.ColumnIndex].Equals(dgvcA_Time))
            {
                UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e, default(DateTime));
            }
            else
            {
                UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
            }
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        private bool DoSave()
        {
            bool rslt = true;

            if (ControlsChanged)
            {
                try
                {
                    long lUserId = mClientInterface.AccessMgmt.Info.Staff.Staff_Id;

                    AppntmtInfo lAppInfo = new AppntmtInfo(lUserId);

                    lAppInfo.AppMn = FilterBadDataBeforeSaveMn(mAppData);

                    if (lUserId != 1L)
                    {
                        lAppInfo.SetStaffIdCtr(lUserId);
                    }

                    mDataMngr.AppntmtSave(lAppInfo);

                    string lStaffNm = mClientInterface.AccessMgmt.Info.Staff.Staff_Nm;

                    MessageBox.Show("APPOINTMENT Module for User  '" + lStaffNm + "'  Saved . . .",
                                                Messages.Gen_HdgModuleSaved,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation);

                    ControlsChanged = false;

                    Close();
                }
                catch (Exception ex)
                {
                    rslt = false;
                    mClientInterface.DisplayException(ex);
                }
            }
            return rslt;
        }

        /// <summary>
        /// NOTE that we are modifying/ filtering the List<> we receive as parameter.
        /// </summary>
        /// <param name="pList">Filter this list</param>
        /// <returns>A filtered list of results for sending</returns>
        private Misc_Appntmnt[] FilterBadDataBeforeSaveMn(List<Misc_Appntmnt> pList)
        {
            List<Misc_Appntmnt> lDelLst = new List<Misc_Appntmnt>();

            foreach (Misc_Appntmnt lMn in pList)
            {
                if (lMn.Cust_Id == -1L || !UtilsDate.HasDate(lMn.A_Date))
                {
                    lDelLst.Add(lMn);
                }
            }

            foreach (Misc_Appntmnt lMn in lDelLst)
            {
                pList.Remove(lMn);
            }

            mblAppData.ResetBindings();

            return pList.ToArray();
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lChoice = MessageBox.Show(Messages.Gui_MsgSaveChanges,
                    Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (lChoice.Equals(DialogResult.Yes))
                {
                    e.Cancel = (!this.DoSave());
                }
                else
                {
                    this.Dispose(true);
                }
            }
        }

        private void ClickBtnFilter(object sender, EventArgs e)
        {
            // Shows the rows of the dates From - To (a box without a date leaves that end open);
            // with both boxes empty, every row again. Save sends every row either way.
            DateTime lFrom = UtilsDate.StringToDate(tbFrom.Text), lTo = UtilsDate.StringToDate(tbTo.Text);

            if (!UtilsDate.HasDate(lFrom) && !UtilsDate.HasDate(lTo))
            {
                dgvAppntmnt.DataSource = mblAppData;
                return;
            }

            BindingList<Misc_Appntmnt> lShown = new BindingList<Misc_Appntmnt>(mAppData.FindAll(delegate(Misc_Appntmnt a)
            {
                return (!UtilsDate.HasDate(lFrom) || a.A_Date >= lFrom) && (!UtilsDate.HasDate(lTo) || a.A_Date <= lTo);
            }));

            // New rows are typed into the whole list only.
            lShown.AllowNew = false;

            dgvAppntmnt.DataSource = lShown;
        }

        private void CvcDgvAppntmt(object sender, DataGridViewCellEventArgs e)
        {
            int lR = e.RowIndex, lC = e.ColumnIndex;

            if (lR >= 0 && lC >= 0)
            {
                DataGridViewColumn dgvc = dgvAppntmnt.Columns[lC];

                if (dgvc.Equals(dgvcCust_Cd))
                {
                    if (lR < dgvAppntmnt.Rows.Count)
                    {
                        DataGridViewRow lRw = dgvAppntmnt.Rows[lR];

                        Misc_Appntmnt lMn = (Misc_Appntmnt)lRw.DataBoundItem;

                        mFrmFileNoList.ShowDialog((lMn.Cust_Cd ?? String.Empty).ToUpper());

                        if (mFrmFileNoList.SelectedClient != null)
                        {
                            lMn.Cust_Id = mFrmFileNoList.SelectedClient.Cust_Id;
                            lMn.Cust_Cd = mFrmFileNoList.SelectedClient.Cust_Cd;
                            lMn.Cust_Nm = mFrmFileNoList.SelectedClient.FullName;
                        }

                        mblAppData.ResetItem(lR);
                    }
                }
            }
        }

        private void CllVldtdDgvAppntmt(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow lRw = dgvAppntmnt.Rows[e.RowIndex];
            DataGridViewColumn lColVald = dgvAppntmnt.Columns[e.ColumnIndex];

            if (lRw != null && lRw.DataBoundItem != null)
            {
                Misc_Appntmnt lMn = (Misc_Appntmnt)lRw.DataBoundItem;

                if (lColVald.Equals(dgvcCust_Cd))
                {
                }
            }
        }

        private void ClickBtnReport(object sender, EventArgs e)
        {
            MessageBox.Show("To Implement . . .");
        }

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblFrom = new System.Windows.Forms.Label();
            this.tbFrom = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();

            this.tbTo = new System.Windows.Forms.TextBox();

            this.dgvAppntmnt = new System.Windows.Forms.DataGridView();
            this.dgvcA_Date_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcA_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcStaff_Nm = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcCust_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcA_With = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcA_Purpose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTime_Devoted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCust_Nm = new System.Windows.Forms.DataGridViewTextBoxColumn();

            ((System.ComponentModel.ISupportInitialize)(this.dgvAppntmnt)).BeginInit();
            this.SuspendLayout();

            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(11, 399);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(43, 15);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbFrom
            //
            this.tbFrom.Location = new System.Drawing.Point(56, 397);
            this.tbFrom.Name = "tbFrom";
            this.tbFrom.Size = new System.Drawing.Size(88, 21);
            this.tbFrom.TabIndex = 3;
            this.tbFrom.Text = "dd/mm/yyyy";
            this.tbFrom.Enter += new System.EventHandler(this.EnterDate);
            this.tbFrom.Leave += new System.EventHandler(this.LeaveDate);
            this.tbFrom.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingDate);
            //
            // lblTo
            //
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(157, 399);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 15);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btnSave
            //
            this.btnSave.Location = new System.Drawing.Point(641, 396);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            //
            // btnFilter
            //
            this.btnFilter.BackColor = System.Drawing.Color.Orange;
            this.btnFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFilter.Location = new System.Drawing.Point(288, 396);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(75, 23);
            this.btnFilter.TabIndex = 6;
            this.btnFilter.Text = "F i l t e r";
            this.btnFilter.UseVisualStyleBackColor = false;
            this.btnFilter.Click += new System.EventHandler(this.ClickBtnFilter);
            //
            // tbTo
            //
            this.tbTo.Location = new System.Drawing.Point(186, 397);
            this.tbTo.Name = "tbTo";
            this.tbTo.Size = new System.Drawing.Size(83, 21);
            this.tbTo.TabIndex = 5;
            this.tbTo.Text = "dd/mm/yyyy";
            this.tbTo.Enter += new System.EventHandler(this.EnterDate);
            this.tbTo.Leave += new System.EventHandler(this.LeaveDate);
            this.tbTo.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingDate);
            //
            // dgvAppntmnt
            //
            this.dgvAppntmnt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAppntmnt.Columns.AddRange(
                new System.Windows.Forms.DataGridViewColumn[]
                    {
                        this.dgvcA_Date_Str,
                        this.dgvcA_Time,
                        this.dgvcStaff_Nm,
                        this.dgvcCust_Cd,
                        this.dgvcA_With,
                        this.dgvcA_Purpose,
                        this.dgvcTime_Devoted,
                        this.dgvcRemarks,
                        this.dgvcCust_Nm
                    });

            this.dgvAppntmnt.Location = new System.Drawing.Point(10, 12);
            this.dgvAppntmnt.Name = "dgvAppntmnt";
            this.dgvAppntmnt.Size = new System.Drawing.Size(757, 378);
            this.dgvAppntmnt.TabIndex = 1;
            this.dgvAppntmnt.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgvAppntmt);
            this.dgvAppntmnt.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CvcDgvAppntmt);
            this.dgvAppntmnt.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            //
            // dgvcA_Date_Str
            //
            this.dgvcA_Date_Str.DataPropertyName = "A_Date_Str";
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = "dd/mm/yyyy";
            this.dgvcA_Date_Str.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvcA_Date_Str.HeaderText = "App.Date";
            this.dgvcA_Date_Str.MaxInputLength = 10;
            this.dgvcA_Date_Str.Name = "dgvcA_Date_Str";
            //
            // dgvcA_Time
            //
            this.dgvcA_Time.DataPropertyName = "A_Time";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.Format = "t";
            dataGridViewCellStyle2.NullValue = "hh:mm";
            this.dgvcA_Time.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcA_Time.HeaderText = "App.Time";
            this.dgvcA_Time.MaxInputLength = 5;
            this.dgvcA_Time.Name = "dgvcA_Time";
            //
            // dgvcStaff_Nm
            //
            this.dgvcStaff_Nm.DataPropertyName = "Staff_Id";
            this.dgvcStaff_Nm.HeaderText = "Staff";
            this.dgvcStaff_Nm.Name = "dgvcStaff_Nm";
            this.dgvcStaff_Nm.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcStaff_Nm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            //
            // dgvcCust_Cd
            //
            this.dgvcCust_Cd.DataPropertyName = "Cust_Cd";
            this.dgvcCust_Cd.HeaderText = "File #";
            this.dgvcCust_Cd.MaxInputLength = 7;
            this.dgvcCust_Cd.Name = "dgvcCust_Cd";
            //
            // dgvcA_With
            //
            this.dgvcA_With.DataPropertyName = "A_With";
            this.dgvcA_With.HeaderText = "App-With";
            this.dgvcA_With.Name = "dgvcA_With";
            //
            // dgvcA_Purpose
            //
            this.dgvcA_Purpose.DataPropertyName = "A_Purpose";
            this.dgvcA_Purpose.HeaderText = "Purpose";
            this.dgvcA_Purpose.Name = "dgvcA_Purpose";
            //
            // dgvcTime_Devoted
            //
            this.dgvcTime_Devoted.DataPropertyName = "Time_Devoted";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.dgvcTime_Devoted.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcTime_Devoted.HeaderText = "Time-Devoted";
            this.dgvcTime_Devoted.MaxInputLength = 5;
            this.dgvcTime_Devoted.Name = "dgvcTime_Devoted";
            //
            // dgvcRemarks
            //
            this.dgvcRemarks.DataPropertyName = "Remarks";
            this.dgvcRemarks.HeaderText = "Remarks";
            this.dgvcRemarks.Name = "dgvcRemarks";
            //
            // dgvcCust_Nm
            //
            this.dgvcCust_Nm.DataPropertyName = "Cust_Nm";
            this.dgvcCust_Nm.HeaderText = "File Name";
            this.dgvcCust_Nm.Name = "dgvcCust_Nm";
            this.dgvcCust_Nm.ReadOnly = true;
            this.dgvcCust_Nm.Width = 250;
            //
            // FrmUtlAppntmt
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.dgvAppntmnt);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.tbTo);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.tbFrom);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmUtlAppntmt";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Appointments of Logged-in User";
            this.Shown += new System.EventHandler(this.ShownFrmAnxApp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppntmnt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
