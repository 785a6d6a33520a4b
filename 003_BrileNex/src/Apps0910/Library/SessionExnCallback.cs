/*
 * After each execution, logs one Session row filled from the stored login (its locked-module
 * string, session key and staff id) plus the message and customer id. Before throws
 * InvalidSessionException on a null login, so After can read it.
 */
using System;
using tattva2.sql;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.Library
{
	internal class SessionExnCallback : iExecutionCallback
	{
		private string mMessage = null;
		private long mCustId = -1;
		private LoginInfo mLoginInfo = null;

		public SessionExnCallback(string pMessage, long pCustId, LoginInfo pLoginInfo)
		{
			mMessage = pMessage;
			mCustId = pCustId;
			mLoginInfo = pLoginInfo;
		}

		public void After(iExecutor exe, Execution exn)
		{
			Session ss = new Session();
			ss.Action = mMessage;
			ss.Cust_Id = mCustId;
			ss.Module = mLoginInfo.LockedModulesString;
			ss.Ssn_Key = mLoginInfo.SessionKey;
			ss.Staff_Id = mLoginInfo.Staff.Staff_Id;
			// Tyme holds DateTime ticks, in 100-nanosecond units.
			ss.Tyme = System.DateTime.Now.Ticks;
			
			exe.RowMgr.Insert(new Session[] {ss});
			// Commit failures are caught and dropped.
			try
			{
				exe.Commit();
			}
			catch(Exception)
			{
			}
		}
		
		public void Before(iExecutor exe, Execution exn)
		{
			if (mLoginInfo == null) {
				throw new InvalidSessionException();
			}
		}
	}
}
