using System;

namespace BrileNex.Apps0809.Data
{
	/// <summary>
	/// A request made in a session and, where it concerns one, for a client.
	/// </summary>
	[Serializable]
	public class ReqSsnKey
	{
		private long mSessionKey = -1L;
		private long mCustId = -1L;

		/// <summary>Key of the session the request is made in</summary>
		public long SessionKey
		{
			get { return mSessionKey; }
			set { mSessionKey = value; }
		}

		/// <summary>Client the request concerns (-1 when none)</summary>
		public long CustId
		{
			get { return mCustId; }
			set { mCustId = value; }
		}
	}

	/// <summary>
	/// Base of the responses that tell how many rows they changed.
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
