using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// Lines of the session log, with the filters and sums of the session reports.
	/// </summary>
	[Serializable]
	internal class SessionColl : List<Session>
	{
		public SessionColl()
		{
		}

		public SessionColl(IEnumerable<Session> pSessions)
			: base(pSessions)
		{
		}

		/// <summary>The whole log these lines were filtered from, which holds each line's next one</summary>
		private SessionColl mLog;
		[NonSerialized]
		private Dictionary<Session, long> mNextTyme;

		#region Filters
		private SessionColl Where(Predicate<Session> pMatch)
		{
			SessionColl lColl = new SessionColl(FindAll(pMatch));
			lColl.mLog = mLog ?? this;
			return lColl;
		}

		/// <summary>The lines of the staff member and file, between two times (ticks)</summary>
		public SessionColl this[long pStaffId, long pCustId, long pFromTicks, long pToTicks]
		{
			get { return Where(delegate(Session s) { return s.Staff_Id == pStaffId && s.Cust_Id == pCustId && s.Tyme >= pFromTicks && s.Tyme <= pToTicks; }); }
		}

		/// <summary>The lines from the start of one day to the end of another</summary>
		public SessionColl Filter(DateTime pFrom, DateTime pTo)
		{
			long lFrom = pFrom.Date.Ticks;
			long lTo = pTo.Date.AddDays(1).Ticks - 1;
			return Where(delegate(Session s) { return s.Tyme >= lFrom && s.Tyme <= lTo; });
		}

		public SessionColl FilterByCustId(long pCustId)
		{
			return Where(delegate(Session s) { return s.Cust_Id == pCustId; });
		}

		public SessionColl FilterByStaffId(long pStaffId)
		{
			return Where(delegate(Session s) { return s.Staff_Id == pStaffId; });
		}

		public SessionColl FilterBySessionKey(long pSessionKey)
		{
			return Where(delegate(Session s) { return s.Ssn_Key == pSessionKey; });
		}

		public SessionColl FilterByModule(string pModule)
		{
			return Where(delegate(Session s) { return s.Module == pModule; });
		}
		#endregion

		#region Distinct values
		private T[] Distinct<T>(Converter<Session, T> pValue)
		{
			List<T> lList = new List<T>();
			foreach (Session s in this)
			{
				T lValue = pValue(s);
				if (!lList.Contains(lValue))
					lList.Add(lValue);
			}
			return lList.ToArray();
		}

		public long[] AllFiles
		{
			get { return Distinct<long>(delegate(Session s) { return s.Cust_Id; }); }
		}

		public long[] AllUsers
		{
			get { return Distinct<long>(delegate(Session s) { return s.Staff_Id; }); }
		}

		public long[] SessionKeys
		{
			get { return Distinct<long>(delegate(Session s) { return s.Ssn_Key; }); }
		}

		public string[] AllModules
		{
			get { return Distinct<string>(delegate(Session s) { return s.Module; }); }
		}
		#endregion

		/// <summary>
		/// Each line (a module held, or "-" when released) counts until the next line of its
		/// session in the whole log; the session's last line counts nothing.
		/// </summary>
		public TimeSpan TimeSpent
		{
			get
			{
				Dictionary<Session, long> lNextTyme = (mLog ?? this).NextTyme;
				long lTicks = 0, lNext;
				foreach (Session s in this)
				{
					if (lNextTyme.TryGetValue(s, out lNext))
						lTicks += lNext - s.Tyme;
				}
				return new TimeSpan(lTicks);
			}
		}

		/// <summary>The time of the next line of the same session, for each line that has one</summary>
		private Dictionary<Session, long> NextTyme
		{
			get
			{
				if (mNextTyme == null)
				{
					List<int> lOrder = new List<int>();
					for (int i = 0; i < Count; i++)
						lOrder.Add(i);
					lOrder.Sort(delegate(int a, int b)
					{
						int c = this[a].Ssn_Key.CompareTo(this[b].Ssn_Key);
						if (c == 0)
							c = this[a].Tyme.CompareTo(this[b].Tyme);
						return c != 0 ? c : a.CompareTo(b);
					});
					mNextTyme = new Dictionary<Session, long>();
					for (int i = 1; i < lOrder.Count; i++)
					{
						if (this[lOrder[i]].Ssn_Key == this[lOrder[i - 1]].Ssn_Key)
							mNextTyme[this[lOrder[i - 1]]] = this[lOrder[i]].Tyme;
					}
				}
				return mNextTyme;
			}
		}
	}
}
