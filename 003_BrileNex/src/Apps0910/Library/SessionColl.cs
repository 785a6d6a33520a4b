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

		#region Filters
		private SessionColl Where(Predicate<Session> pMatch)
		{
			return new SessionColl(FindAll(pMatch));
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

		/// <summary>Time from the first to the last line of each session, added up</summary>
		public TimeSpan TimeSpent
		{
			get
			{
				long lTicks = 0;
				foreach (long lKey in SessionKeys)
				{
					long lMin = long.MaxValue, lMax = long.MinValue;
					foreach (Session s in this)
					{
						if (s.Ssn_Key != lKey)
							continue;
						lMin = Math.Min(lMin, s.Tyme);
						lMax = Math.Max(lMax, s.Tyme);
					}
					lTicks += lMax - lMin;
				}
				return new TimeSpan(lTicks);
			}
		}
	}
}
