/*
 * After each execution, writes one Session row with the stored message and customer id, zero
 * session key and staff id, and an empty module, then commits it through the same executor; Before
 * does nothing.
 */
using System;
using tattva2.sql;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.Library
{
	internal class MigrSsnExnCallback : iExecutionCallback
	{
		private string mMessage = null;
		private long mCustId = -1;
		private LoginInfo mLoginInfo = null;

		public MigrSsnExnCallback(string pMessage, long pCustId, LoginInfo pLoginInfo)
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
			ss.Module = string.Empty;
			ss.Ssn_Key = 0;
			ss.Staff_Id = 0;
			ss.Tyme = System.DateTime.Now.Ticks;

			exe.RowMgr.Insert(new Session[] {ss});
			// Any commit failure is caught and dropped, so it never reaches the caller.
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
		}
	}
}
