/*
 * Shows live logins and a filterable session history in two grids, and lets the user report on or
 * delete the history by the last applied filter. The Shown event loads a SessionInfo through
 * AccessMgmt, and Bind fills the grids and the user and client lists from it. Filtering copies the
 * loaded sessions, narrows the copy and shows it. It then stores the criteria that both the report
 * and the delete use, so those act on the last filter applied, not on the controls' current state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;

namespace BrileNex.Apps0910.Forms
{
	internal class FrmAdminMonitor : Form
	{
		/// <summary>
		/// Set when loading fails; only ShownFrmMonitor reads it, to close the form.
		/// </summary>
		private bool mCloseThisForm;
		private iClientInterface mClientInterface;
		private iGuiITax mDataMngr;

		private SessionInfo mSsnInfo;
		/// <summary>
		/// The collection the history grid is bound to, so it always matches what is on screen.
		/// </summary>
		private SessionColl mCurrentHistory;

		/// <summary>
		/// Starts as an empty range, MaxValue to MinValue, until StoreFilteringCriteria recomputes
		/// it from the shown sessions.
		/// </summary>
		private long mFilterFromDate;
		private long mFilterToDate;
		private long[] mFilterUsers;
		private long[] mFilterFiles;

		public FrmAdminMonitor(iClientInterface pClientInterface)
		{

			mCloseThisForm = false;
			mClientInterface = null;
			mDataMngr = null;
			mSsnInfo = null;
			mCurrentHistory = null;
			mFilterFromDate = DateTime.MaxValue.Ticks;
			mFilterToDate = DateTime.MinValue.Ticks;
			mFilterUsers = new long[0];
			mFilterFiles = new long[0];

			mClientInterface = pClientInterface;
			mDataMngr = mClientInterface.ITax;

			this.InitializeComponent();
			this.CustomInitialize();
		}

		private void CustomInitialize()
		{
			this.SuspendLayout();

			// Without this the grids would add a column for every public property instead of only
			// the designer columns.
			dgvActiveSessions.AutoGenerateColumns = false;
			dgvSessionHistory.AutoGenerateColumns = false;

			// Runs after InitializeComponent, so it replaces the designer's start date.
			dtpSsnFrom.Value = new DateTime(2009, 4, 1);
			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
			Utils_Gui.SetButtonProperties(btnSsnReport, Messages.Gui_ToolTip_BtnReport,
				false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);

			this.ResumeLayout(false);
		}
		private void ShownFrmMonitor(object sender, EventArgs e)
		{
			this.RetrieveData();

			// Closing waits until the form is shown, after RetrieveData has already reported the
			// error.
			if (mCloseThisForm)
			{
				this.Close();
			}
		}

		private void RetrieveData()
		{
			try
			{
				mSsnInfo = mClientInterface.AccessMgmt.SessionRetrieve(new SessionInfo());
				Bind();
			}
			catch (Exception ex)
			{
				mClientInterface.DisplayException(ex);
				mCloseThisForm = true;
			}
		}

		private void Bind()
		{
			// Keyed by id for SetNames; a repeated id keeps the last entry.
			Dictionary<long, BrileNex.Apps0910.Data.Mst_Staff> mStfNamesDict = new Dictionary<long, Mst_Staff>();
			List<ListControlItem> mStaffList = new List<ListControlItem>();
			List<ListControlItem> mCustList = new List<ListControlItem>();

			foreach (Mst_Staff lStaff in mSsnInfo.Staffs)
			{
				mStaffList.Add(new ListControlItem(lStaff.StaffCodeAndName, lStaff.Staff_Id));
				mStfNamesDict[lStaff.Staff_Id] = lStaff;
			}

			Dictionary<long, Mst_Cly_Off> mCustNamesDict = new Dictionary<long, Mst_Cly_Off>();

			foreach (Mst_Cly_Off lCust in mSsnInfo.Clients)
			{
				mCustList.Add(new ListControlItem(lCust.CodeName, lCust.Cust_Id));
				mCustNamesDict[lCust.Cust_Id] = lCust;
			}

			LoginInfo[] lLogins = mSsnInfo.LoginInfos;
			BrileNex.ITax0910.Data.Mst_Cly_Off lCustInfo = null;
			foreach (LoginInfo lLogin in lLogins)
			{
				// A login whose client id is not loaded keeps the CustNm it already had.
				if (mCustNamesDict.TryGetValue(lLogin.CustId, out lCustInfo))
				{
					lLogin.CustNm = lCustInfo.Cust_Nm;
				}
			}
			// Copies the array into a new list so the grid binds to a list of its own; edits, adds
			// and removals are all blocked.
			BindingList<LoginInfo> mBindingLogins = new BindingList<LoginInfo>(new List<LoginInfo>(lLogins));
			mBindingLogins.AllowEdit = false;
			mBindingLogins.AllowNew = false;
			mBindingLogins.AllowRemove = false;
			dgvActiveSessions.DataSource = mBindingLogins;

			foreach (Session lSession in mSsnInfo.Sessions)
			{
				// Names must be set before the history is bound, or the name columns would show
				// them empty.
				lSession.SetNames(mStfNamesDict, mCustNamesDict);
			}
			this.ResetSessionHistory();

			ListControlItem.AssignListToListControl(lbxUsers, mStaffList);
			// Clearing both selections makes StoreFilteringCriteria store empty user and client
			// arrays, with a range covering every loaded session.
			lbxUsers.SelectedIndex = -1;

			ListControlItem.AssignListToListControl(lbxFiles, mCustList);
			lbxFiles.SelectedIndex = -1;

			this.StoreFilteringCriteria();
		}
		/// <summary>
		/// The date range comes from the sessions now shown, not from the pickers. Sessions with
		/// Tyme 100, 300 and 200 give From 100 and To 300. When no session is shown, the range is
		/// left empty, from DateTime.MaxValue to DateTime.MinValue.
		/// </summary>
		private void StoreFilteringCriteria()
		{
			if (mCurrentHistory != null && mCurrentHistory.Count > 0)
			{
				mFilterFromDate = DateTime.MaxValue.Ticks;
				mFilterToDate = DateTime.MinValue.Ticks;
				foreach (Session lSession in mCurrentHistory)
				{
					mFilterFromDate = Math.Min(lSession.Tyme, mFilterFromDate);
					mFilterToDate = Math.Max(lSession.Tyme, mFilterToDate);
				}
			}
			else
			{
				mFilterFromDate = DateTime.MaxValue.Ticks;
				mFilterToDate = DateTime.MinValue.Ticks;
			}

			this.mFilterFiles = GetListBoxSelection(lbxFiles);
			this.mFilterUsers = GetListBoxSelection(lbxUsers);
		}
		private long[] GetListBoxSelection(ListBox lbx)
		{
			long[] lFilterItems = new long[lbx.SelectedItems.Count];
			for (int lC = 0; lC < lFilterItems.Length; lC++)
			{
				// The cast needs ListValue to hold a boxed long, as Bind supplies; any other type
				// throws InvalidCastException. No selection gives an empty array.
				lFilterItems[lC] = (long)((ListControlItem)lbx.SelectedItems[lC]).ListValue;
			}
			return lFilterItems;
		}
		private void ResetSessionHistory()
		{
			var lColl = new SessionColl();
			lColl.AddRange(mSsnInfo.Sessions);
			this.ResetSessionHistory(lColl);
		}
		private void ResetSessionHistory(SessionColl lColl)
		{
			// Detaching first makes the grid drop the old list before it takes the new one.
			dgvSessionHistory.DataSource = null;
			BindingList<Session> mBindingSsns = new BindingList<Session>(lColl);
			mBindingSsns.AllowEdit = false;
			mBindingSsns.AllowNew = false;
			mBindingSsns.AllowRemove = false;
			mCurrentHistory = lColl;
			dgvSessionHistory.DataSource = mBindingSsns;
		}

		private void btnFilter_Click(object sender, EventArgs e)
		{
			// Works on a copy, so removing lines never touches mSsnInfo.Sessions and a later
			// filter starts from the full load again.
			SessionColl lColl = new SessionColl();
			lColl.AddRange(mSsnInfo.Sessions);

			lColl = lColl.Filter(dtpSsnFrom.Value, dtpSsnTo.Value);

			// The lines of any selected file and of any selected user are kept. Removing the others
			// keeps the filtered lines tied to the whole log, whose next lines time them.
			if (this.lbxFiles.SelectedItems.Count > 0)
			{
				long[] lFiles = GetListBoxSelection(lbxFiles);
				lColl.RemoveAll(delegate(Session s) { return Array.IndexOf(lFiles, s.Cust_Id) < 0; });
			}

			if (this.lbxUsers.SelectedItems.Count > 0)
			{
				long[] lUsers = GetListBoxSelection(lbxUsers);
				// Both removals run in turn, so a session must match a selected client and a
				// selected user. With client 5 and user 2 selected, a session for client 5 and
				// staff 3 is dropped.
				lColl.RemoveAll(delegate(Session s) { return Array.IndexOf(lUsers, s.Staff_Id) < 0; });
			}
			this.ResetSessionHistory(lColl);
			// The history must be reset first, since the stored date range is read from
			// mCurrentHistory.
			this.StoreFilteringCriteria();
		}

		private void ClickBtnSsnReport(object sender, EventArgs e)
		{
			// Reports on the sessions now shown and on the criteria of the last Bind or filter.
			mClientInterface.RepManager.SessionRepo(mSsnInfo, mCurrentHistory,
				this.CreateFilteringCriteria());
		}

		private void btnDelSession_Click(object sender, EventArgs e)
		{
			// Uses the stored criteria, so changing the pickers or lists without pressing Filter
			// does not change what is deleted.
			SsnDelOptions lDelOpts = this.CreateFilteringCriteria();
			mClientInterface.AccessMgmt.SessionDelete(lDelOpts);
			// Reloading resets the lists and criteria; if it fails, the error is shown and the
			// form stays open.
			RetrieveData();
		}

		private SsnDelOptions CreateFilteringCriteria()
		{
			SsnDelOptions lDelOpts = new SsnDelOptions();
			// The arrays are passed by reference, not copied.
			lDelOpts.mFilterFiles = mFilterFiles;
			lDelOpts.mFilterUsers = mFilterUsers;
			lDelOpts.mFilterFromDate = mFilterFromDate;
			lDelOpts.mFilterToDate = mFilterToDate;
			return lDelOpts;
		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		#region InitializeComponent
		/// <summary>
		/// The Hours column has no DataPropertyName, so binding alone leaves it empty.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lblSsnUsers = new System.Windows.Forms.Label();
			this.btnSsnReport = new System.Windows.Forms.Button();
			this.lblSsnTo = new System.Windows.Forms.Label();
			this.lbxUsers = new System.Windows.Forms.ListBox();
			this.btnSsnFilter = new System.Windows.Forms.Button();
			this.lblSsnFiles = new System.Windows.Forms.Label();
			this.btnDelSession = new System.Windows.Forms.Button();
			this.lblSsnFrom = new System.Windows.Forms.Label();
			this.dtpSsnFrom = new System.Windows.Forms.DateTimePicker();
			this.lbxFiles = new System.Windows.Forms.ListBox();
			this.dtpSsnTo = new System.Windows.Forms.DateTimePicker();
			this.gbxSssnHstry = new System.Windows.Forms.GroupBox();
			this.dgvSessionHistory = new System.Windows.Forms.DataGridView();
			this.dgvActiveSessions = new System.Windows.Forms.DataGridView();
			this.dgvcStaff_Nm = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcCust_Nm = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcTymeStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcModuleStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcSsnStaff_Nm = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcSsnCust_Nm = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcSsnTimeStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcSsnHours = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvcSsnModuleStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gbxSssnHstry.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvSessionHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvActiveSessions)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSsnUsers
			// 
			this.lblSsnUsers.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSsnUsers.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSsnUsers.Location = new System.Drawing.Point(536, 83);
			this.lblSsnUsers.Name = "lblSsnUsers";
			this.lblSsnUsers.Size = new System.Drawing.Size(45, 14);
			this.lblSsnUsers.TabIndex = 26;
			this.lblSsnUsers.Text = "Users";
			// 
			// btnSsnReport
			// 
			this.btnSsnReport.BackColor = System.Drawing.Color.Tan;
			this.btnSsnReport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSsnReport.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSsnReport.Location = new System.Drawing.Point(8, 259);
			this.btnSsnReport.Name = "btnSsnReport";
			this.btnSsnReport.Size = new System.Drawing.Size(84, 26);
			this.btnSsnReport.TabIndex = 28;
			this.btnSsnReport.Text = "Report";
			this.btnSsnReport.UseVisualStyleBackColor = false;
			this.btnSsnReport.Click += new System.EventHandler(this.ClickBtnSsnReport);
			// 
			// lblSsnTo
			// 
			this.lblSsnTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSsnTo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSsnTo.Location = new System.Drawing.Point(536, 51);
			this.lblSsnTo.Name = "lblSsnTo";
			this.lblSsnTo.Size = new System.Drawing.Size(25, 15);
			this.lblSsnTo.TabIndex = 21;
			this.lblSsnTo.Text = "To";
			this.lblSsnTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbxUsers
			// 
			this.lbxUsers.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbxUsers.Location = new System.Drawing.Point(585, 81);
			this.lbxUsers.Name = "lbxUsers";
			this.lbxUsers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbxUsers.Size = new System.Drawing.Size(171, 69);
			this.lbxUsers.Sorted = true;
			this.lbxUsers.TabIndex = 24;
			// 
			// btnSsnFilter
			// 
			this.btnSsnFilter.BackColor = System.Drawing.Color.Tan;
			this.btnSsnFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSsnFilter.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSsnFilter.Location = new System.Drawing.Point(585, 258);
			this.btnSsnFilter.Name = "btnSsnFilter";
			this.btnSsnFilter.Size = new System.Drawing.Size(56, 26);
			this.btnSsnFilter.TabIndex = 23;
			this.btnSsnFilter.Text = "Filter";
			this.btnSsnFilter.UseVisualStyleBackColor = false;
			this.btnSsnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// lblSsnFiles
			// 
			this.lblSsnFiles.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSsnFiles.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSsnFiles.Location = new System.Drawing.Point(534, 159);
			this.lblSsnFiles.Name = "lblSsnFiles";
			this.lblSsnFiles.Size = new System.Drawing.Size(51, 15);
			this.lblSsnFiles.TabIndex = 27;
			this.lblSsnFiles.Text = "Clients";
			// 
			// btnDelSession
			// 
			this.btnDelSession.BackColor = System.Drawing.Color.Tan;
			this.btnDelSession.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDelSession.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDelSession.Location = new System.Drawing.Point(652, 258);
			this.btnDelSession.Name = "btnDelSession";
			this.btnDelSession.Size = new System.Drawing.Size(104, 26);
			this.btnDelSession.TabIndex = 30;
			this.btnDelSession.Text = "Delete Range";
			this.btnDelSession.UseVisualStyleBackColor = false;
			this.btnDelSession.Click += new System.EventHandler(this.btnDelSession_Click);
			// 
			// lblSsnFrom
			// 
			this.lblSsnFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSsnFrom.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSsnFrom.Location = new System.Drawing.Point(536, 24);
			this.lblSsnFrom.Name = "lblSsnFrom";
			this.lblSsnFrom.Size = new System.Drawing.Size(43, 13);
			this.lblSsnFrom.TabIndex = 20;
			this.lblSsnFrom.Text = "From";
			this.lblSsnFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dtpSsnFrom
			// 
			this.dtpSsnFrom.CustomFormat = "dd MMM yy, hh:mm tt";
			this.dtpSsnFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpSsnFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpSsnFrom.Location = new System.Drawing.Point(585, 20);
			this.dtpSsnFrom.Name = "dtpSsnFrom";
			this.dtpSsnFrom.Size = new System.Drawing.Size(171, 21);
			this.dtpSsnFrom.TabIndex = 19;
			this.dtpSsnFrom.Value = new System.DateTime(2003, 3, 1, 0, 0, 0, 0);
			// 
			// lbxFiles
			// 
			this.lbxFiles.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbxFiles.Location = new System.Drawing.Point(585, 156);
			this.lbxFiles.Name = "lbxFiles";
			this.lbxFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbxFiles.Size = new System.Drawing.Size(171, 95);
			this.lbxFiles.Sorted = true;
			this.lbxFiles.TabIndex = 25;
			// 
			// dtpSsnTo
			// 
			this.dtpSsnTo.CustomFormat = "dd MMM yy, hh:mm tt";
			this.dtpSsnTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpSsnTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpSsnTo.Location = new System.Drawing.Point(585, 48);
			this.dtpSsnTo.Name = "dtpSsnTo";
			this.dtpSsnTo.Size = new System.Drawing.Size(171, 21);
			this.dtpSsnTo.TabIndex = 22;
			// 
			// gbxSssnHstry
			// 
			this.gbxSssnHstry.BackColor = System.Drawing.Color.PeachPuff;
			this.gbxSssnHstry.Controls.Add(this.dgvSessionHistory);
			this.gbxSssnHstry.Controls.Add(this.dtpSsnFrom);
			this.gbxSssnHstry.Controls.Add(this.lblSsnFiles);
			this.gbxSssnHstry.Controls.Add(this.lbxFiles);
			this.gbxSssnHstry.Controls.Add(this.lblSsnTo);
			this.gbxSssnHstry.Controls.Add(this.dtpSsnTo);
			this.gbxSssnHstry.Controls.Add(this.btnDelSession);
			this.gbxSssnHstry.Controls.Add(this.btnSsnReport);
			this.gbxSssnHstry.Controls.Add(this.lblSsnFrom);
			this.gbxSssnHstry.Controls.Add(this.btnSsnFilter);
			this.gbxSssnHstry.Controls.Add(this.lbxUsers);
			this.gbxSssnHstry.Controls.Add(this.lblSsnUsers);
			this.gbxSssnHstry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxSssnHstry.ForeColor = System.Drawing.Color.Blue;
			this.gbxSssnHstry.Location = new System.Drawing.Point(9, 143);
			this.gbxSssnHstry.Name = "gbxSssnHstry";
			this.gbxSssnHstry.Size = new System.Drawing.Size(762, 286);
			this.gbxSssnHstry.TabIndex = 32;
			this.gbxSssnHstry.TabStop = false;
			this.gbxSssnHstry.Text = " Sessions  History ";
			// 
			// dgvSessionHistory
			// 
			this.dgvSessionHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSessionHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcSsnStaff_Nm,
            this.dgvcSsnCust_Nm,
            this.dgvcSsnTimeStart,
            this.dgvcSsnHours,
            this.dgvcSsnModuleStr});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvSessionHistory.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvSessionHistory.Location = new System.Drawing.Point(5, 20);
			this.dgvSessionHistory.Name = "dgvSessionHistory";
			this.dgvSessionHistory.RowHeadersWidth = 25;
			this.dgvSessionHistory.Size = new System.Drawing.Size(527, 233);
			this.dgvSessionHistory.TabIndex = 31;
			// 
			// dgvActiveSessions
			// 
			this.dgvActiveSessions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvActiveSessions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcStaff_Nm,
            this.dgvcCust_Nm,
            this.dgvcTymeStr,
            this.dgvcModuleStr});
			this.dgvActiveSessions.Location = new System.Drawing.Point(11, 8);
			this.dgvActiveSessions.Name = "dgvActiveSessions";
			this.dgvActiveSessions.RowHeadersWidth = 25;
			this.dgvActiveSessions.Size = new System.Drawing.Size(644, 129);
			this.dgvActiveSessions.TabIndex = 33;
			// 
			// dgvcStaff_Nm
			// 
			this.dgvcStaff_Nm.DataPropertyName = "Staff_Name";
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvcStaff_Nm.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvcStaff_Nm.HeaderText = "User Name";
			this.dgvcStaff_Nm.Name = "dgvcStaff_Nm";
			this.dgvcStaff_Nm.Width = 150;
			// 
			// dgvcCust_Nm
			// 
			this.dgvcCust_Nm.DataPropertyName = "CustNm";
			this.dgvcCust_Nm.HeaderText = "Client\'s Name  in  Use";
			this.dgvcCust_Nm.Name = "dgvcCust_Nm";
			this.dgvcCust_Nm.Width = 200;
			// 
			// dgvcTymeStr
			// 
			this.dgvcTymeStr.DataPropertyName = "TymeStr";
			this.dgvcTymeStr.HeaderText = "Time\u00A0Started";
			this.dgvcTymeStr.Name = "dgvcTymeStr";
			// 
			// dgvcModuleStr
			// 
			this.dgvcModuleStr.DataPropertyName = "ModuleStr";
			this.dgvcModuleStr.HeaderText = "Module";
			this.dgvcModuleStr.Name = "dgvcModuleStr";
			this.dgvcModuleStr.Width = 150;
			// 
			// dgvcSsnStaff_Nm
			// 
			this.dgvcSsnStaff_Nm.DataPropertyName = "Staff_Nm";
			this.dgvcSsnStaff_Nm.HeaderText = "User\u00A0Name";
			this.dgvcSsnStaff_Nm.Name = "dgvcSsnStaff_Nm";
			// 
			// dgvcSsnCust_Nm
			// 
			this.dgvcSsnCust_Nm.DataPropertyName = "Cust_Nm";
			this.dgvcSsnCust_Nm.HeaderText = "Client\'s Name";
			this.dgvcSsnCust_Nm.Name = "dgvcSsnCust_Nm";
			this.dgvcSsnCust_Nm.Width = 140;
			// 
			// dgvcSsnTimeStart
			// 
			this.dgvcSsnTimeStart.DataPropertyName = "TymeStr";
			this.dgvcSsnTimeStart.HeaderText = "Time\u00A0Started";
			this.dgvcSsnTimeStart.Name = "dgvcSsnTimeStart";
			// 
			// dgvcSsnHours
			// 
			this.dgvcSsnHours.HeaderText = "Hours";
			this.dgvcSsnHours.Name = "dgvcSsnHours";
			this.dgvcSsnHours.Width = 60;
			// 
			// dgvcSsnModuleStr
			// 
			this.dgvcSsnModuleStr.DataPropertyName = "ModuleStr";
			this.dgvcSsnModuleStr.HeaderText = "Module";
			this.dgvcSsnModuleStr.Name = "dgvcSsnModuleStr";
			// 
			// FrmAdminMonitor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.ClientSize = new System.Drawing.Size(779, 434);
			this.Controls.Add(this.dgvActiveSessions);
			this.Controls.Add(this.gbxSssnHstry);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAdminMonitor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Session Monitoring";
			this.Shown += new System.EventHandler(this.ShownFrmMonitor);
			this.gbxSssnHstry.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvSessionHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvActiveSessions)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
		private DateTimePicker dtpSsnTo;
		private ListBox lbxFiles;
		private DateTimePicker dtpSsnFrom;
		private Label lblSsnFrom;
		private Button btnDelSession;
		private Label lblSsnFiles;
		private Button btnSsnFilter;
		private ListBox lbxUsers;
		private Label lblSsnTo;
		private Button btnSsnReport;
		private Label lblSsnUsers;
		private GroupBox gbxSssnHstry;
		private DataGridView dgvSessionHistory;
		private DataGridView dgvActiveSessions;
		private DataGridViewTextBoxColumn dgvcStaff_Nm;
		private DataGridViewTextBoxColumn dgvcCust_Nm;
		private DataGridViewTextBoxColumn dgvcTymeStr;
		private DataGridViewTextBoxColumn dgvcModuleStr;
		private DataGridViewTextBoxColumn dgvcSsnStaff_Nm;
		private DataGridViewTextBoxColumn dgvcSsnCust_Nm;
		private DataGridViewTextBoxColumn dgvcSsnTimeStart;
		private DataGridViewTextBoxColumn dgvcSsnHours;
		private DataGridViewTextBoxColumn dgvcSsnModuleStr;

		#endregion

	}
}
