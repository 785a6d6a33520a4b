using System;

namespace BrileNex.Apps0910.Data
{
	/// <summary>
	/// A request that names the session it is made in and, where it concerns one, the customer.
	/// </summary>
	[Serializable]
	public class ReqSsnKey
	{
		private long mSessionKey = -1L;
		private long mCustId = -1L;

		public ReqSsnKey()
		{
		}

		public ReqSsnKey(long pSessionKey)
		{
			mSessionKey = pSessionKey;
		}

		/// <summary>Key of the session the request is made in</summary>
		public long SessionKey
		{
			get { return mSessionKey; }
			set { mSessionKey = value; }
		}

		/// <summary>Customer the request concerns (-1 when none)</summary>
		public long CustId
		{
			get { return mCustId; }
			set { mCustId = value; }
		}
	}

	/// <summary>
	/// A request in a session that carries one object.
	/// </summary>
	[Serializable]
	public class ReqSsnObj<T> : ReqSsnKey
	{
		private T mMember;

		public ReqSsnObj()
		{
		}

		public ReqSsnObj(long pSessionKey, T pMember)
			: base(pSessionKey)
		{
			mMember = pMember;
		}

		/// <summary>The object carried</summary>
		public T Member
		{
			get { return mMember; }
			set { mMember = value; }
		}
	}

	/// <summary>
	/// Base of the responses that report how many rows they changed.
	/// </summary>
	[Serializable]
	public class ResBase
	{
		private int mRowsAffected = 0;

		public int RowsAffected
		{
			get { return mRowsAffected; }
			set { mRowsAffected = value; }
		}
	}
}
