/*
 * Shows the clients in a fixed-size dialog, lets the user filter rows by the leading text of a
 * chosen column, sort by clicking a column header, and pick one client by double-click or Enter. A
 * constructor loads either current clients and groups from the ITax data manager or
 * previous-version arrays passed in, and builds one ListViewItem per client into mAllLviItems, the
 * master list that filtering and reset rebuild the view from. Picking a row routes it by its Tag
 * type to SelectedClient or SelectedPrevClient, which ask for the file password when RVak is
 * non-empty and keep null if it is refused. The caller reads the selected client after the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using log4net;

using BrileNex.Apps0910.Data;
using PrevData = BrileNex.ITax0809.Data;
using BrileNex.ITax0910.Data;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;

using BrileNex.ITax0809.Reporting;

namespace BrileNex.ITax0910.Forms
{
	internal class FrmFileNoList : Form	
	{
		#region Controls ..

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ColumnHeader chStatus;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chFileNo;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.TextBox tbFilter;
		private System.Windows.Forms.ColumnHeader chGName;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.Label lblFilterVal;
		private System.Windows.Forms.ColumnHeader chGroup;
		private System.Windows.Forms.ComboBox cmbFilter;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnResetFilter;

		#endregion

		#region Entities ..

		/// <summary>
		/// Source of the ITax data manager; the SelectedClient setter also writes CurrentClient
		/// through it.
		/// </summary>
		private iClientInterface mClientInterface = null;
		private iGuiITax mDataMngr			= null;
		/// <summary>
		/// When true, selection asks for the file password and, for current-version clients, makes
		/// the accepted client ITax's CurrentClient; when false, any value is stored with no
		/// prompt.
		/// </summary>
		private bool mSetClient				= true;
		private Mst_Cly_Off mSelectedClient = null;
		/// <summary>
		/// Stays empty when the previous-version constructor is used, so the indexers, DicClients,
		/// AoCodes and WardNos then find nothing.
		/// </summary>
		private Mst_Cly_Off[] mClients		= new Mst_Cly_Off[]{ };
		private Mst_Cly_Group[] mGroups		= new Mst_Cly_Group[] { };
		private List<string> lstAoCodes		= new List<string>();
		private List<string> lstWardNos		= new List<string>();
		/// <summary>
		/// Filled once at load and never reordered, so filtering and reset show rows in load order,
		/// not in the last sorted order.
		/// </summary>
		private List<ListViewItem> mAllLviItems = new List<ListViewItem>();
		/// <summary>
		/// Starts at -1 so the first sort on any column, including column 0 at load, is ascending
		/// rather than a reversal.
		/// </summary>
		private int mLastSortedCol			= -1;

		private PrevData.Mst_Cly_Off mSelectedPrevClient = null;

		#endregion

		/// <summary>
		/// Creates the list; a selected client becomes the current client.
		/// <param name="pClientInterface">Client Interface to access the methods</param>
		/// </summary>
		public FrmFileNoList(iClientInterface pClientInterface)
			: this(pClientInterface, true)
		{ 
		}

		/// <summary>
		/// Creates the list of the clients of the current version.
		/// </summary>
		/// <param name="pClientInterface"></param>
		/// <param name="pSetClient">'True' to set Client as SelectedClient</param>
		public FrmFileNoList(iClientInterface  pClientInterface,
			bool pSetClient)
		{
			mClientInterface = pClientInterface;
			mDataMngr = mClientInterface.ITax;
			mSetClient = pSetClient;
			// InitializeComponent must run first because SetupFiltering reads listView's columns
			// and RetrieveData fills listView.
			InitializeComponent();
			CustomInitialize();
			RetrieveData();
		}

		#region Previous Client Selection ..

		#region Constructor : CASE 2529

		/// <summary>
		/// Creates the list of the clients and groups of the previous
		///		version of the data.
		/// </summary>
		/// <param name="pClientInterface"></param>
		/// <param name="pSetClient"></param>
		/// <param name="pPrvsClients"></param>
		/// <param name="pPrvsGroups"></param>
		public FrmFileNoList(iClientInterface  pClientInterface,
					bool pSetClient, PrevData.Mst_Cly_Off[] pPrvsClients, 
					PrevData.Mst_Cly_Group[] pPrvsGroups)

		{
			mSetClient = pSetClient;
			mClientInterface = pClientInterface;
			mDataMngr = mClientInterface.ITax;
			InitializeComponent();
			CustomInitialize();

			// Only the list rows are built from the previous-version data; mClients and mGroups
			// keep their empty arrays.
			RetrieveData(pPrvsClients, pPrvsGroups);

		}
		#endregion

		public PrevData.Mst_Cly_Off SelectedPrevClient
		{ 
			get { return mSelectedPrevClient; }
			// The password is asked only when mSetClient is true and RVak is non-empty; a wrong
			// entry or a null Input stores null. Unlike SelectedClient, this setter never changes
			// ITax's CurrentClient.
			set
			{
				if (value != null)
				{
					bool zAccepted = true;
					if (mSetClient)
					{
						if (value.RVak.Length > 0)
						{
							tattva2.forms.InputForm zFrmInput = new tattva2.forms.InputForm();
							zFrmInput.Text = "Enter File Password";
							zFrmInput.TextBox.PasswordChar = '*';
							zFrmInput.ShowDialog();
							zAccepted = zFrmInput.Input != null && zFrmInput.Input.Equals(value.RVak);
						}
					}
					mSelectedPrevClient = zAccepted ? value : null;
				}
				else
				{
					mSelectedPrevClient = null;
				}
			}
		}

		#endregion


		/// <summary>
		/// Linear scan of mClients returning the first client whose Cust_Cd matches, or null when
		/// none does.
		/// </summary>
		public Mst_Cly_Off this[string pCustCd]
		{
			get
			{
				Mst_Cly_Off zMcoff = null;
				foreach (Mst_Cly_Off _Item in mClients)
				{
					if (_Item.Cust_Cd.Equals(pCustCd))
					{
						zMcoff = _Item;
						break;
					}
				}
				return zMcoff;
			}
		}
		/// <summary>
		/// Same first-match linear scan as the code indexer, keyed on Cust_Id.
		/// </summary>
		public Mst_Cly_Off this[long pCustId]
		{
			get
			{
				Mst_Cly_Off zMcoff = null;
				foreach (Mst_Cly_Off _Item in mClients)
				{
					if (_Item.Cust_Id == pCustId)
					{
						zMcoff = _Item;
						break;
					}
				}
				return zMcoff;
			}
		}
		public Mst_Cly_Off SelectedClient
		{ 
			
			get { return mSelectedClient; }
			
			// The value is stored first and cleared again on a refused password, so a reader sees
			// either the accepted client or null. For example, a client with RVak "" is accepted
			// without a prompt, while one with a non-empty RVak needs that exact text.
			private set
			{
				mSelectedClient = value;
				if (mSetClient && value != null)
				{
					bool zAccepted = value.RVak.Length == 0;
					if (!zAccepted)
					{
						tattva2.forms.InputForm zFrmInput = new tattva2.forms.InputForm();
						zFrmInput.Text = "Enter File Password";
						zFrmInput.TextBox.PasswordChar = '*';
						zFrmInput.ShowDialog();
						zAccepted = zFrmInput.Input != null && zFrmInput.Input.Equals(value.RVak);
					}
					if (zAccepted)
					{
						// This is the only place in the dialog that changes the data manager's
						// current client.
						mClientInterface.ITax.CurrentClient = value;
					}
					else
					{
						mSelectedClient = null;
					}
				}
			}
		}
		public Mst_Cly_Off[] Clients
		{ 
			get { return mClients; } 
		}
		public Mst_Cly_Group[] Groups { get { return mGroups; } }

		#region Custom Initialize
		
		
		private void CustomInitialize()
		{
			SuspendLayout();

			// btnCancel lies inside listView's bounds and is pushed behind it, so it stays hidden
			// while still acting as the form's CancelButton for Escape.
			btnCancel.SendToBack();

			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);
			SetupFiltering();
			ResumeLayout(false);
		}


		#region SetUp Filtering by column header ..

		/// <summary>
		/// Each column header becomes a combo entry with its text shown and the ColumnHeader object
		/// as its value, which TxtChFilter casts back to find the column index.
		/// </summary>
		private void SetupFiltering()
		{
			List<ListControlItem> zLci = new List<ListControlItem>();

			foreach (ColumnHeader _ch in listView.Columns)
			{
				zLci.Add(new ListControlItem(_ch.Text, _ch));
			}

			ListControlItem.AssignListToListControl(cmbFilter, zLci);
		}
		#endregion
		#endregion

 
		#region RetrieveData
		
		
		/// <summary>
		/// Groups are indexed by Grp_Id so each client's Lvi can fill its group columns; the
		/// closing sort is ascending on the file number column.
		/// </summary>
		private void RetrieveData()
		{
			Dictionary<long, Mst_Cly_Group> zGrps = new Dictionary<long,Mst_Cly_Group>();

			mClients = mDataMngr.ClientsRetrieve();
			mGroups = mDataMngr.GroupsRetrieve().Groups;

			zGrps = DicGroups;
			foreach (Mst_Cly_Off _Mco in mClients)
			{
				mAllLviItems.Add(_Mco.Lvi(zGrps));
			}
			listView.Items.AddRange(mAllLviItems.ToArray());
			SortLviByColumnHeader(0);
		}

		/// <summary>
		/// This Retrieve Data procedure lists the data of the old version of
		///		the software.
		/// </summary>
		/// <param name="pPrvsClients"></param>
		/// <param name="pPrvsGroups"></param>
		private void RetrieveData(PrevData.Mst_Cly_Off[] pPrvsClients,
			PrevData.Mst_Cly_Group[] pPrvsGroups)
		{
			Dictionary<long, PrevData.Mst_Cly_Group> zGrps = new Dictionary<long, PrevData.Mst_Cly_Group>();

			foreach (PrevData.Mst_Cly_Group _Pmcg in pPrvsGroups)
			{
				// Indexer assignment keeps the last group for a duplicate Grp_Id instead of
				// throwing.
				zGrps[_Pmcg.Grp_Id] = _Pmcg;
			}
			
			foreach (PrevData.Mst_Cly_Off _Pmco in pPrvsClients)
			{
				mAllLviItems.Add(_Pmco.Lvi(zGrps));
			}
			listView.Items.AddRange(mAllLviItems.ToArray());
			SortLviByColumnHeader(0);
		}
		#endregion
 

		#region Getter Properties
		
		
		/// <summary>
		/// Rebuilt from mGroups on every read; a duplicate Grp_Id keeps the last group.
		/// </summary>
		public Dictionary<long, Mst_Cly_Group> DicGroups
		{
			get
			{
				Dictionary<long, Mst_Cly_Group> zGrps = new Dictionary<long, Mst_Cly_Group>();
				foreach (Mst_Cly_Group _Mcg in mGroups)
				{
					zGrps[_Mcg.Grp_Id] = _Mcg;
				}
				return zGrps;
			}
		}
		/// <summary>
		/// Returns the Dictionary of Client List
		/// </summary>
		public Dictionary<long, Mst_Cly_Off> DicClients
		{
			get
			{
				Dictionary<long, Mst_Cly_Off> zCustIdMco = new Dictionary<long, Mst_Cly_Off> { };
				foreach (Mst_Cly_Off _Mco in mClients)
				{
					zCustIdMco[_Mco.Cust_Id] = _Mco;
				}
				return zCustIdMco;
			}
		}
		/// <summary>
		/// The dictionary keys collect distinct codes, which are then sorted; for example, codes B,
		/// A, B give A, B. WardNos works the same way.
		/// </summary>
		public List<string> AoCodes
		{
			get
			{
				Dictionary<string, string> zList = new Dictionary<string, string>();
				foreach (Mst_Cly_Off _Mco in mClients)
				{
					string zCode = _Mco.Ao_Code;
					if (!zList.ContainsKey(zCode))
					{
						zList[zCode] = zCode;
					}
				}
				List<string> zLLst = new List<string>(zList.Keys);
				zLLst.Sort();
				return zLLst;
			}
		}
		public List<string> WardNos
		{
			get
			{
				Dictionary<string, string> zList = new Dictionary<string, string>();
				foreach (Mst_Cly_Off _Mco in mClients)
				{
					string zCode = _Mco.Ward_No;
					if (!zList.ContainsKey(zCode))
					{
						zList[zCode] = zCode;
					}
				}
				List<string> zLLst = new List<string>(zList.Keys);
				zLLst.Sort();
				return zLLst;
			}
		}
		#endregion


		#region Clicks
		#region DblClicks
		
		
		/// <summary>
		/// Double Click Handler for ListView
		/// </summary>
		private void DblClickListView(object sender, EventArgs e)
		{
			SelectFileNo();
		}
		/// <summary>
		/// KeyUp Handler for ListView
		/// </summary>
		private void KeyUpListView(object sender, KeyEventArgs e)
		{
			// Only a bare Enter selects; marking it handled keeps the key from further processing.
			if ((e.KeyCode == Keys.Return) && (e.Modifiers == Keys.None))
			{
				SelectFileNo();
				e.Handled = true;
			}
		}
		#endregion

		/// <summary>
		/// Selects the client of the selected row; rows of the previous
		///		version of the data select the previous client.
		/// </summary>
		private void SelectFileNo()
		{
			// MultiSelect is off, so the count is 0 or 1; with no row selected the message is
			// shown and the form stays open.
			if (listView.SelectedItems.Count == 1)
			{
				object zCustDetails = listView.SelectedItems[0].Tag;
				try
				{
					//----------------------------------------------
					// Type Casting the value to the previous type
					//	such that the methodology of selecting the 
					//	client is not effected ...
					//----------------------------------------------
					if (zCustDetails.GetType().Equals(typeof(PrevData.Mst_Cly_Off)))
					{
						SelectedPrevClient = (PrevData.Mst_Cly_Off)listView.SelectedItems[0].Tag;
					} 
					else
					{
						SelectedClient = (Mst_Cly_Off)listView.SelectedItems[0].Tag;
					}
				}
				catch(InvalidCastException _Ico)
				{
					MessageBox.Show(_Ico.StackTrace);
				}
				// The form closes after any single-row choice, even when the password was refused,
				// so the caller then sees a null selection.
				Close();
			}
			else
			{
				MessageBox.Show("Please Select a FILE # to work with  . . .",
					" Invalid FILE Selection !!",
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Selects the client with the given code, or shows the list
		///		when there is no such client.
		/// </summary>
		/// <param name="pCustCd"></param>
		public void ShowDialog(string pCustCd)
		{
			// A matching code is set through SelectedClient, so the password prompt still applies;
			// the list is shown only when no client matches or the password is refused.
			Mst_Cly_Off zMco = null;
			if ((pCustCd != null) && (mClients != null) && (mClients.Length > 0))
			{
				foreach (Mst_Cly_Off _Mco in mClients)
				{
					if (_Mco.Cust_Cd.Equals(pCustCd))
					{
						zMco = _Mco;
						break;
					}
				}
			}

			SelectedClient = zMco;
			if (SelectedClient == null)
			{
				this.ShowDialog();
			}

		}
		/// <summary>
		/// Click Handler for btnCancel.
		/// </summary>
		private void ClickBtnCancel(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Standard Filtering Mechanism for the FileNo
		/// </summary>
		private void TxtChFilter(object sender, EventArgs e)
		{
			// Nothing is filtered until a column is chosen in the combo.
			if (cmbFilter.SelectedIndex != -1)
			{
				string zSearchOn = tbFilter.Text;
				if (zSearchOn.Length > 0)
				{
					ColumnHeader zCh = (ColumnHeader)cmbFilter.SelectedValue;
					int zColIndex = listView.Columns.IndexOf(zCh);
					List<ListViewItem> zFilteredLvi = new List<ListViewItem>();
					foreach (ListViewItem _Lvi in mAllLviItems)
					{
						// Matching is a case-sensitive prefix test, and tbFilter upper-cases what
						// is typed, so "AB" matches "ABC1" but not "abc1".
						if (_Lvi.SubItems[zColIndex].Text.StartsWith(zSearchOn))
						{
							zFilteredLvi.Add(_Lvi);
						}
					}
					listView.Items.Clear();
					listView.Items.AddRange(zFilteredLvi.ToArray());
				}
				else
				{
					ResetFilter();
				}
			}
		}
		/// <summary>
		/// Standard Filter Reset Mechanism
		/// </summary>
		private void ClickBtnResetFilter(object sender, EventArgs e)
		{
			ResetFilter();
		}
		/// <summary>
		/// Sets to the last LVI items added
		/// </summary>
		private void ResetFilter()
		{
			// When the box held text, clearing it raises TextChanged, which re-enters TxtChFilter
			// and resets once more before this call goes on; the list ends up the same.
			tbFilter.Text = string.Empty;
			listView.Items.Clear();
			listView.Items.AddRange(mAllLviItems.ToArray());
		}
		/// <summary>
		/// Sorts the LVI's as per column head
		/// </summary>
		private void ClickLviCh(object sender, ColumnClickEventArgs e)
		{
			SortLviByColumnHeader(e.Column);
		}
		/// <summary>
		/// Sorts the LVI List as per the column; the same column again
		///		reverses the order
		/// </summary>
		private void SortLviByColumnHeader(int lColIndex)
		{
			List<ListViewItem> lstLvi = new List<ListViewItem>();

			if (lColIndex != mLastSortedCol)
			{
				while (lstLvi.Count < listView.Items.Count)
				{
					// i starts at the last sorted row and moves left until it finds a row the new
					// text exceeds; the new row goes just after it, so equal texts keep their
					// current order.
					int i = lstLvi.Count - 1;
					ListViewItem zLvi = listView.Items[lstLvi.Count];
					while (i >= 0)
					{
						if (zLvi.SubItems[lColIndex].Text.CompareTo(lstLvi[i].SubItems[lColIndex].Text) > 0)
						{
							break;
						}
						i--;
					}
					lstLvi.Insert(i + 1, zLvi);
				}
				mLastSortedCol = lColIndex;
			}
			else
			{
				foreach (ListViewItem _Lvi in listView.Items)
				{
					lstLvi.Insert(0, _Lvi);
				}
			}

			listView.Items.Clear();
			listView.Items.AddRange(lstLvi.ToArray());
		}
		#endregion

		#region Designer

		/// <summary>
		/// components is never assigned by InitializeComponent, so only the base disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column order File #, Name, Status, Group, Group Name fixes the subitem indexes used
		/// for sorting, filtering and the filter combo; minimum and maximum size are equal, so the
		/// dialog cannot be resized.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbFilter = new System.Windows.Forms.ComboBox();
			this.chGroup = new System.Windows.Forms.ColumnHeader();
			this.lblFilterVal = new System.Windows.Forms.Label();
			this.listView = new System.Windows.Forms.ListView();
			this.chFileNo = new System.Windows.Forms.ColumnHeader();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chStatus = new System.Windows.Forms.ColumnHeader();
			this.chGName = new System.Windows.Forms.ColumnHeader();
			this.tbFilter = new System.Windows.Forms.TextBox();
			this.lblFilter = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnResetFilter = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cmbFilter
			// 
			this.cmbFilter.BackColor = System.Drawing.SystemColors.Info;
			this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFilter.Location = new System.Drawing.Point(101, 407);
			this.cmbFilter.Name = "cmbFilter";
			this.cmbFilter.Size = new System.Drawing.Size(121, 21);
			this.cmbFilter.TabIndex = 4;
			// 
			// chGroup
			// 
			this.chGroup.Text = "Group";
			this.chGroup.Width = 70;
			// 
			// lblFilterVal
			// 
			this.lblFilterVal.AutoSize = true;
			this.lblFilterVal.BackColor = System.Drawing.Color.Transparent;
			this.lblFilterVal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFilterVal.Location = new System.Drawing.Point(267, 410);
			this.lblFilterVal.Name = "lblFilterVal";
			this.lblFilterVal.Size = new System.Drawing.Size(90, 13);
			this.lblFilterVal.TabIndex = 7;
			this.lblFilterVal.Text = "Filter Value :";
			this.lblFilterVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listView
			// 
			this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listView.BackColor = System.Drawing.SystemColors.Info;
			this.listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						this.chFileNo,
						this.chName,
						this.chStatus,
						this.chGroup,
						this.chGName});
			this.listView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HideSelection = false;
			this.listView.Location = new System.Drawing.Point(15, 12);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(750, 386);
			this.listView.TabIndex = 1;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.DoubleClick += new System.EventHandler(this.DblClickListView);
			this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ClickLviCh);
			this.listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyUpListView);
			// 
			// chFileNo
			// 
			this.chFileNo.Text = "File #";
			this.chFileNo.Width = 66;
			// 
			// chName
			// 
			this.chName.Text = "N a m e";
			this.chName.Width = 225;
			// 
			// chStatus
			// 
			this.chStatus.Text = "Status";
			this.chStatus.Width = 172;
			// 
			// chGName
			// 
			this.chGName.Text = "Group Name";
			this.chGName.Width = 198;
			// 
			// tbFilter
			// 
			this.tbFilter.BackColor = System.Drawing.Color.White;
			this.tbFilter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbFilter.Location = new System.Drawing.Point(364, 407);
			this.tbFilter.Name = "tbFilter";
			this.tbFilter.Size = new System.Drawing.Size(128, 21);
			this.tbFilter.TabIndex = 5;
			this.tbFilter.TextChanged += new System.EventHandler(this.TxtChFilter);
			// 
			// lblFilter
			// 
			this.lblFilter.BackColor = System.Drawing.Color.Transparent;
			this.lblFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFilter.Location = new System.Drawing.Point(12, 410);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(84, 14);
			this.lblFilter.TabIndex = 6;
			this.lblFilter.Text = "Search On ?";
			this.lblFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(680, 367);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "ESCAPE";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.ClickBtnCancel);
			// 
			// btnResetFilter
			// 
			this.btnResetFilter.BackColor = System.Drawing.Color.Tan;
			this.btnResetFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnResetFilter.Location = new System.Drawing.Point(512, 406);
			this.btnResetFilter.Name = "btnResetFilter";
			this.btnResetFilter.Size = new System.Drawing.Size(96, 23);
			this.btnResetFilter.TabIndex = 9;
			this.btnResetFilter.Text = "Reset Filter";
			this.btnResetFilter.UseVisualStyleBackColor = false;
			this.btnResetFilter.Click += new System.EventHandler(this.ClickBtnResetFilter);
			// 
			// FrmFileNoList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(781, 436);
			this.Controls.Add(this.btnResetFilter);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblFilterVal);
			this.Controls.Add(this.lblFilter);
			this.Controls.Add(this.tbFilter);
			this.Controls.Add(this.cmbFilter);
			this.Controls.Add(this.listView);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(787, 468);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(787, 468);
			this.Name = "FrmFileNoList";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " L i s t     F r o m     C l i e n t s     M a s t e r";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
