/*
 * Declares the user-management tables: Mst_Staff, which seeds one administrator row and holds
 * staff details and access rights, and Session, the log of staff actions on client files. Both
 * name the empty UserMgmt class in their Table attributes, which groups them as one schema.
 * Session rows store only ids, so a caller must pass dictionaries of staff and clients to SetNames
 * before the display names built from Staff_Nm and Cust_Nm show anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.Apps0910.Library;

namespace BrileNex.Apps0910.Data
{
	/// <summary>
	/// Schema marker of the user management tables (staff and session log).
	/// </summary>
	public class UserMgmt
	{
	}

	/// <summary>
	/// A staff member who logs in: code and password, and the access rights (Axes_Area, a sum of
	/// eAccessMngmnt bits).
	/// </summary>
	[Serializable, Table(typeof(UserMgmt), Name = "Mst_Staff")]
	[Migration(typeof(BrileNex.Apps0809.Data.Mst_Staff))]
	public class Mst_Staff
	{
		#region Initial Data
		/// <summary>
		/// Starts empty and is replaced by the static constructor, which runs after this
		/// initializer and before the class is first used.
		/// </summary>
		private static Mst_Staff[] sMstInitialData = new Mst_Staff[0];
		static Mst_Staff()
		{
			// Builds the seed rows once per process; writing the private fields directly is
			// allowed inside the class and bypasses the property setters.
			List<Mst_Staff> lItems = new List<Mst_Staff>();
			// The administrator: staff id 1, all rights; its password is reset to "admin" by ResetAdminPwd.
			Mst_Staff lRecord = new Mst_Staff();
			// The id is fixed at 1 even though the column is AutoIncrement, so the seeded
			// administrator always has id 1.
			lRecord.mStaff_Id = 1;
			lRecord.mStaff_Cd = "ADMIN";
			lRecord.mStaff_Nm = "Administrator";
			lRecord.mPassword = "admin";
			lRecord.mAxes_Area = ConstantsApp.AdminAxesArea;
			lItems.Add(lRecord);
			sMstInitialData = lItems.ToArray();
		}

		/// <summary>
		/// Exposed under the InitialData attribute; the getter returns the same array every time,
		/// so a caller that changes an element changes the seed for every later reader.
		/// </summary>
		[InitialData]
		public static Mst_Staff[] InitialMstData
		{
			get { return sMstInitialData; }
		}
		#endregion

		#region Members
		private long mStaff_Id = -1L;
		private string mStaff_Cd = "";
		private string mStaff_Nm = "";
		private string mPassword = "";
		private string mRes_Addrs = "";
		private string mRes_Tel1 = "";
		private string mRes_Tel2 = "";
		private string mEmail1 = "";
		private string mQualfctn = "";
		private DateTime mDt_Birth = UtilsDate.DateBad;
		private DateTime mDt_Joing = UtilsDate.DateBad;
		private long mAxes_Area = 0;

		public Mst_Staff()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Marked MigrationIgnore, unlike the other columns, while the class-level Migration
		/// attribute names the Apps0809 Mst_Staff type.
		/// </summary>
		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true, AutoIncrement = true)]
		[MigrationIgnore]
		public long Staff_Id
		{
			get { return mStaff_Id; }
			set { mStaff_Id = value; }
		}

		[Data(10, NullValue = ""), Column(NotNull = true, Unique = true), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Staff_Cd
		{
			get { return mStaff_Cd; }
			set { mStaff_Cd = value; }
		}

		[Data(50, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Staff_Nm
		{
			get { return mStaff_Nm; }
			set { mStaff_Nm = value; }
		}

		[Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Password
		{
			get { return mPassword; }
			set { mPassword = value; }
		}

		[Data(140, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Res_Addrs
		{
			get { return mRes_Addrs; }
			set { mRes_Addrs = value; }
		}

		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Res_Tel1
		{
			get { return mRes_Tel1; }
			set { mRes_Tel1 = value; }
		}

		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Res_Tel2
		{
			get { return mRes_Tel2; }
			set { mRes_Tel2 = value; }
		}

		[Data(50, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Email1
		{
			get { return mEmail1; }
			set { mEmail1 = value; }
		}

		[Data(50, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Qualfctn
		{
			get { return mQualfctn; }
			set { mQualfctn = value; }
		}

		[Data, Column(NotNull = false)]
		public DateTime Dt_Birth
		{
			get { return mDt_Birth; }
			set { mDt_Birth = value; }
		}

		/// <summary>String view of Dt_Birth for the form</summary>
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Dt_Birth_Str
		{
			// Formats and parses through UtilsDate, so an unset birth date shows whatever text
			// UtilsDate makes of DateBad.
			get { return UtilsDate.DateToString(mDt_Birth); }
			set { mDt_Birth = UtilsDate.StringToDate(value); }
		}

		[Data, Column(NotNull = false)]
		public DateTime Dt_Joing
		{
			get { return mDt_Joing; }
			set { mDt_Joing = value; }
		}

		/// <summary>String view of Dt_Joing for the form</summary>
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Dt_Joing_Str
		{
			get { return UtilsDate.DateToString(mDt_Joing); }
			set { mDt_Joing = UtilsDate.StringToDate(value); }
		}

		[Data(20, NullValue = 0L), Column(NotNull = true)]
		public long Axes_Area
		{
			get { return mAxes_Area; }
			set { mAxes_Area = value; }
		}

		/// <summary>
		/// Code and name joined by " - ": "ADMIN" and "Administrator" give "ADMIN - Administrator".
		/// </summary>
		public string StaffCodeAndName
		{
			get { return mStaff_Cd + " - " + mStaff_Nm; }
		}
		#endregion

		/// <summary>
		/// Returning StaffCodeAndName lets a list or combo box with no DisplayMember show each
		/// staff member as code and name.
		/// </summary>
		public override string ToString()
		{
			return StaffCodeAndName;
		}
	}

	/// <summary>
	/// One line of the session log: who did what on which file, and when (Tyme, in ticks).
	/// </summary>
	[Serializable, Table(typeof(UserMgmt), Name = "Session")]
	public class Session
	{
		private long mSsn_Key = -1L;
		private long mTyme = 0L;
		private long mStaff_Id = -1L;
		private long mCust_Id = -1L;
		private string mModule = "";
		private string mAction = "";
		private string mStaff_Nm = "";
		private string mCust_Nm = "";

		/// <summary>
		/// NotNull but not marked Key, so several log lines may share one session key.
		/// </summary>
		[Data(20, NullValue = -1L), Column(NotNull = true)]
		public long Ssn_Key
		{
			get { return mSsn_Key; }
			set { mSsn_Key = value; }
		}

		[Data(20, NullValue = 0L), Column(NotNull = true)]
		public long Tyme
		{
			get { return mTyme; }
			set { mTyme = value; }
		}

		[Data(20, NullValue = -1L), Column(NotNull = false)]
		public long Staff_Id
		{
			get { return mStaff_Id; }
			set { mStaff_Id = value; }
		}

		[Data(20, NullValue = -1L), Column(NotNull = false)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		[Data(255, NullValue = ""), Column(NotNull = false)]
		public string Module
		{
			get { return mModule; }
			set { mModule = value; }
		}

		[Data(255, NullValue = ""), Column(NotNull = false)]
		public string Action
		{
			get { return mAction; }
			set { mAction = value; }
		}

		/// <summary>
		/// Staff_Nm and Cust_Nm have no Data or Column attribute and no setter, so they are not
		/// stored and stay empty until SetNames fills them.
		/// </summary>
		public string Staff_Nm
		{
			get { return mStaff_Nm; }
		}

		/// <summary>The time of the action, as the session monitor shows it</summary>
		public string TymeStr
		{
			// Rebuilds a DateTime from the stored ticks and formats it as day/month/year with
			// 24-hour time; the slash is the current culture's date separator.
			get { return new DateTime(mTyme).ToString("dd/MM/yyyy HH:mm"); }
		}

		/// <summary>The modules held, as shown in the reports</summary>
		public string ModuleStr
		{
			// Puts a space after each comma of a comma-joined module list, so "Salary,HP" becomes
			// "Salary, HP", and shows "-" when the list is empty.
			get { return mModule.Length > 0 ? mModule.Replace(",", ", ") : "-"; }
		}

		public string Cust_Nm
		{
			get { return mCust_Nm; }
		}

		/// <summary>
		/// Fills the staff and file names from the given lists; ids not found leave the name empty.
		/// </summary>
		public void SetNames(Dictionary<long, Mst_Staff> pStaffs, Dictionary<long, BrileNex.ITax0910.Data.Mst_Cly_Off> pCusts)
		{
			Mst_Staff lStaff;
			BrileNex.ITax0910.Data.Mst_Cly_Off lCust;
			// An id missing from a dictionary, such as the -1 default, leaves that name empty
			// instead of throwing.
			mStaff_Nm = pStaffs.TryGetValue(mStaff_Id, out lStaff) ? lStaff.Staff_Nm : "";
			// The client name is code and name joined by one space: Cust_Cd "C01" and Cust_Nm "X"
			// give "C01 X".
			mCust_Nm = pCusts.TryGetValue(mCust_Id, out lCust) ? lCust.Cust_Cd + " " + lCust.Cust_Nm : "";
		}
	}
}
