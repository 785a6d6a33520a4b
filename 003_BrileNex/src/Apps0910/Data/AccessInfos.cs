using System;
using System.Collections.Generic;
using BrileNex.ITax0910.Data;
using BrileNex.License0910.Data;

namespace BrileNex.Apps0910.Data
{
	/// <summary>
	/// A live session: who is logged in, the licence the server runs under, and the customer and
	/// modules the session holds.
	/// </summary>
	[Serializable]
	public class LoginInfo
	{
		private static long sLastKey = 0;
		private static readonly object sKeyLock = new object();

		private long mSessionKey;
		private Mst_Staff mStaff;
		private LicensedClient mLicense = null;
		private int mPendingCount = 0;
		private long mCustId = -1;
		private string mCustNm = "";
		private eModules[] mLockedModules = new eModules[0];
		private long mLastCommand = 0;

		public LoginInfo(Mst_Staff pStaff)
		{
			mStaff = pStaff;
			// the key is the login time in ticks, one more than the last key where two logins share a tick
			lock (sKeyLock)
			{
				sLastKey = Math.Max(DateTime.Now.Ticks, sLastKey + 1);
				mSessionKey = sLastKey;
			}
			mLastCommand = mSessionKey;
		}

		public long SessionKey
		{
			get { return mSessionKey; }
		}

		public Mst_Staff Staff
		{
			get { return mStaff; }
		}

		/// <summary>The licence the server runs under</summary>
		public LicensedClient License
		{
			get { return mLicense; }
			set { mLicense = value; }
		}

		/// <summary>Starts the demonstration copy has left (negative: none)</summary>
		public int PendingCount
		{
			get { return mPendingCount; }
			set { mPendingCount = value; }
		}

		/// <summary>Customer whose modules are held (-1: none)</summary>
		public long CustId
		{
			get { return mCustId; }
			set { mCustId = value; }
		}

		public string CustNm
		{
			get { return mCustNm; }
			set { mCustNm = value; }
		}

		public eModules[] LockedModules
		{
			get { return mLockedModules; }
			set { mLockedModules = (value == null) ? new eModules[0] : value; }
		}

		public string LockedModulesString
		{
			get { return String.Join(",", Array.ConvertAll<eModules, string>(mLockedModules, delegate(eModules m) { return m.ToString(); })); }
		}

		/// <summary>The name, login time and modules as the session monitor shows them</summary>
		public string Staff_Name
		{
			get { return mStaff.Staff_Nm; }
		}

		public string TymeStr
		{
			get { return new DateTime(mSessionKey).ToString("dd/MM/yyyy HH:mm"); }
		}

		public string ModuleStr
		{
			get { return mLockedModules.Length > 0 ? LockedModulesString.Replace(",", ", ") : "-"; }
		}

		/// <summary>Time (ticks) of the last recorded action</summary>
		public long LastCommand
		{
			get { return mLastCommand; }
			set { mLastCommand = value; }
		}
	}

	/// <summary>
	/// The session log, the names it refers to and the live sessions, for the administrator.
	/// </summary>
	[Serializable]
	public class SessionInfo : ReqSsnKey
	{
		public Session[] Sessions = new Session[0];
		public Mst_Staff[] Staffs = new Mst_Staff[0];
		public Mst_Cly_Off[] Clients = new Mst_Cly_Off[0];
		public LoginInfo[] LoginInfos = new LoginInfo[0];
	}

	/// <summary>
	/// Which part of the session log to delete: a time range (ticks), and where given only these
	/// files and staff.
	/// </summary>
	[Serializable]
	public class SsnDelOptions : ReqSsnKey
	{
		public long mFilterFromDate = DateTime.MinValue.Ticks;
		public long mFilterToDate = DateTime.MaxValue.Ticks;
		public long[] mFilterFiles = new long[0];
		public long[] mFilterUsers = new long[0];
	}

	/// <summary>
	/// A request about staff: the login (user, password, new password), or the staff to save or delete.
	/// </summary>
	[Serializable]
	public class ReqUserMgmt : ReqSsnKey
	{
		private string mUsr = "";
		private string mPwd = "";
		private string mNewPwd = "";
		private bool mReset = false;
		private Mst_Staff[] mStaffs = new Mst_Staff[0];

		public ReqUserMgmt()
		{
		}

		public ReqUserMgmt(long pSessionKey)
			: base(pSessionKey)
		{
		}

		public ReqUserMgmt(string pUsr, string pPwd)
		{
			mUsr = pUsr;
			mPwd = pPwd;
		}

		/// <summary>A password change; with pReset the old password is not checked</summary>
		public ReqUserMgmt(string pUsr, string pPwd, string pNewPwd, bool pReset)
			: this(pUsr, pPwd)
		{
			mNewPwd = pNewPwd;
			mReset = pReset;
		}

		public string Usr { get { return mUsr; } }
		public string Pwd { get { return mPwd; } }
		public string NewPwd { get { return mNewPwd; } }
		public bool Reset { get { return mReset; } }

		public Mst_Staff[] Staffs
		{
			get { return mStaffs; }
			set { mStaffs = value; }
		}
	}

	/// <summary>
	/// The answer to a staff request: the session made at login, the staff, or success.
	/// </summary>
	[Serializable]
	public class ResUserMgmt
	{
		public LoginInfo Info = null;
		public bool Success = false;
		public Mst_Staff[] Staffs = new Mst_Staff[0];
	}
}
