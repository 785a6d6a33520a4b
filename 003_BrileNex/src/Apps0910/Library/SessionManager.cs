using System;
using System.Collections.Generic;
using System.Threading;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// The manager is itself the list of live sessions, one LoginInfo per session. Every lookup
	/// scans the list, by session key or by customer id.
	/// </summary>
	[Serializable]
	internal class SessionManager : List<LoginInfo>
	{
		private iSrvAccessMgmt mSsnService;
		public SessionManager(iSrvAccessMgmt pSsnService)
		{
			mSsnService = pSsnService;
		}

		#region Session

		/// <summary>
		/// Create a new session and record the login into the session log.
		/// </summary>
		public LoginInfo NewSession(Mst_Staff pStaff)
		{
			LoginInfo lss = new LoginInfo(pStaff);
			Add(lss);
			// The login is forced so it is logged even when no tick has passed. LastCommand is not
			// advanced, because update is false.
			RecordUserAction(lss, "0 Login", /* Force */ true, false);
			return lss;
		}
		#endregion

		#region Information for customers currently opened

		/// <summary>
		/// Check to see if a tax file is currently opened, which is the case when any session holds the customer.
		/// </summary>
		public Boolean isFileOpened(long pCustId)
		{
			bool isOpen = false;

			foreach (LoginInfo lss in this)
			{
				// A customer counts as open while any session still holds it. UnlockModule sets
				// CustId to -1, so a released session no longer matches.
				if (lss.CustId == pCustId)
				{
					isOpen = true;
					break;
				}
			}
			return isOpen;
		}

		#endregion Information for customers currently opened

		/// <summary>
		/// retrieve the session with the specified session key; returns null if none found
		/// </summary>
		public LoginInfo this[long sk]
		{
			get
			{
				LoginInfo rls=null;
				foreach (LoginInfo lss in this)
				{
					if (lss.SessionKey == sk)
					{
						rls = lss;
						break;
					}
				}
				return rls;
			}
		}

		/// <summary>
		/// Kill the Application Session associated with the current AccessKey/Staff
		/// </summary>
		public void KillSessionBySessionKey(long sessionKey)
		{
			DropSession(sessionKey, "Session Killed");
		}

		/// <summary>
		/// Kill the Application Session associated with the staff associated with the session
		/// </summary>
		public void KillExtraUserSessions(long pSsnKey)
		{
			// pSsnKey must name a live session; an unknown key leaves lss null and the comparison
			// below throws.
			LoginInfo lss = this[pSsnKey];

			// Iterate a snapshot, because killing a session removes it from this list. Removing
			// during a foreach over the list itself throws InvalidOperationException.
			foreach (LoginInfo tls in ToArray())
			{
				if (tls.Staff.Staff_Id == lss.Staff.Staff_Id && tls.SessionKey != lss.SessionKey)
				{
					KillSessionBySessionKey(tls.SessionKey);
				}
			}
		}

		/// <summary>
		/// Kill the Application Sessions associated with a given staff
		/// </summary>
		public void KillSessionByStaffId(long pStaffId)
		{
			// Matches are collected first and killed in a second pass, since killing removes items
			// from the list being enumerated.
			List<LoginInfo> lsess = new List<LoginInfo>();
			LoginInfo lss;

			foreach (LoginInfo tls in this)
			{
				lss = tls;

				if (lss.Staff.Staff_Id == pStaffId)
				{
					lsess.Add(lss);
				}
			}

			foreach (LoginInfo tls in lsess)
			{
				lss = tls;
				KillSessionBySessionKey(lss.SessionKey);
			}
		}

		/// <summary>
		/// Kill all application sessions except the Administrator session
		/// </summary>
		public void KillAllSessionsExceptAdmin()
		{
			List<LoginInfo> lsess = new List<LoginInfo>();
			LoginInfo lss;

			foreach (LoginInfo tls in this)
			{
				lss = tls;

				// Sessions whose staff id is 1 are kept; every other session is dropped.
				if (lss.Staff.Staff_Id != 1)
				{
					lsess.Add(lss);
				}
			}

			foreach (LoginInfo tls in lsess)
			{
				lss = tls;
				DropSession(lss, "KILL ALL SESSIONS");
			}
		}

		/// <summary>
		/// terminate a session given the session key
		/// </summary>
		public void DropSession(long sessionKey, string action)
		{
			LoginInfo lss = this[sessionKey];
			if (lss != null)
				DropSession(lss, action);
		}

		/// <summary>
		/// terminate a session given the session itself
		/// </summary>
		private void DropSession(LoginInfo pLoginInfo, string pAction)
		{
			RecordUserAction(pLoginInfo, pAction, true, true);
			Remove(pLoginInfo);
		}

		/// <summary>
		/// Find whether session key is valid.
		/// <param name="sessionKey"> session key </param>
		/// <returns> returns true or false </returns>
		/// </summary>
		public Boolean isSessionValid(long sessionKey)
		{
			return (this[sessionKey] != null);
		}

		/// <summary>
		/// Locks the given modules of a customer for the specified session; throws if another session holds one of them
		/// </summary>
		public void LockModule(long sessionKey, long pCustId, eModules[] mod)
		{
			bool isLocked = false;
			LoginInfo lss = null;

			String dbg = "SESSION HAS EXPIRED ERROR WILL OCCUR";
			dbg += "\nArg: " + sessionKey;

			// The caller's own session is not skipped. A module it already holds for the same
			// customer therefore also counts as locked.
			foreach (LoginInfo tls in this)
			{
				dbg = dbg + "\n" + tls.Staff.Staff_Cd + ": " + tls.SessionKey;

				if (tls.SessionKey == sessionKey) lss = tls;

				foreach (eModules imod in mod)
				{
					if (tls.CustId == pCustId && !IsSharedModule(imod))
						foreach (eModules locked in tls.LockedModules)
							if (locked.Equals(imod)) isLocked = true;
				}
			}

			// Conflicts are checked before the session key. An unknown key that also hits a
			// conflict reports ModuleLockedException, not InvalidSessionException.
			if (isLocked)
				throw new ModuleLockedException();

			if (lss == null)
				throw new InvalidSessionException();

			// The new set replaces any modules and customer held before, so earlier locks are
			// released without a separate record.
			lss.LockedModules = mod;
			lss.CustId = pCustId;

			RecordUserAction(lss, "0 Module Locked", true, true);
		}

		/// <summary>
		/// Checks to see if a module is a shared module.
		/// </summary>
		/// <param name="mod"> module to be checked</param>
		/// <returns> a boolean variable indicating whether the module is a shared module or not</returns>

		private bool IsSharedModule(eModules mod)
		{
			bool isShared = false;

			// Shared modules never cause a conflict, so several sessions on one customer may hold
			// them at once.
			switch (mod)
			{
				case eModules.CSEIUnihq:
				case eModules.Company:
				case eModules.Province:
				case eModules.FormInstanceDecl:
					isShared = true; break;
			}
			return isShared;
		}

		/// <summary>
		/// Releases the modules locked by the specified session
		/// </summary>
		public void UnlockModule(long sessionKey)
		{
			LoginInfo lss = this[sessionKey];

			if (lss != null)
			{
				lss.LockedModules = new eModules[0];
				lss.CustId = -1;

				RecordUserAction(lss, "0 Module Released", true, true);
			}
		}

		/// <summary>
		/// Record a user action for a given session, given the session key
		/// </summary>
		public void RecordUserAction(long sessionKey, string action)
		{
			// Not forced and advances LastCommand, so an action in the same tick as the previous
			// one is dropped. An unknown key gives a null session, which fails on first use.
			RecordUserAction(this[sessionKey], action, false, true);
		}

		/// <summary>
		/// Record a user action for a given session, given the session key
		/// </summary>
		public void RecordUserAction(long sessionKey, string action, bool force)
		{
			// Forced but does not advance LastCommand, so the record carries the previous command
			// time.
			RecordUserAction(this[sessionKey], action, force, false);
		}

		/// <summary>
		/// Record a user action for a given session
		/// </summary>
		private void RecordUserAction(LoginInfo us, String action, bool force, bool update)
		{
			// We added this so we would not lose any actions in sessions with a large volume of actions!

			long tymeenow = System.DateTime.Now.Ticks;

			// Ticks are 100 ns units. For example, 15 ms since the last command gives 150000.
			TimeSpan ttl = new TimeSpan(tymeenow - us.LastCommand);

			// On a forced action, or when no tick has passed, wait and read the clock again. This
			// makes a later timestamp than the last command more likely.
			if (force || ttl.Ticks == 0)
			{
				Thread.Sleep(1);
				tymeenow = System.DateTime.Now.Ticks;
				ttl = new TimeSpan(tymeenow - us.LastCommand);
			}

			// An unforced action with no elapsed time is dropped. Without update, LastCommand
			// keeps its old value and the record's Tyme is that older time.
			if (ttl.Ticks > 0 || force)
			{
				if (update)
					us.LastCommand = tymeenow;

				Session ss = new Session();
				LoadSession(us, ss, action);
				mSsnService.SessionSave(ss);
			}
		}

		/// <summary>
		/// loads a given Session object with default values from session info
		/// </summary>
		private static void LoadSession(LoginInfo us, Session ss, String action)
		{
			ss.Ssn_Key = us.SessionKey;
			// Tyme comes from LastCommand, not from the current clock.
			ss.Tyme = us.LastCommand;
			ss.Staff_Id = us.Staff.Staff_Id;
			ss.Cust_Id = us.CustId;
			ss.Module = us.LockedModulesString;
			ss.Action = action;
		}

		/// <summary>
		/// returns a list of sessions currently logged against a given customer
		/// </summary>
		public LoginInfo[] CustSessions(long pCustId)
		{
			List<LoginInfo> mls = new List<LoginInfo>();

			foreach (LoginInfo loginInfo in this)
				if (loginInfo.CustId == pCustId)
					mls.Add(loginInfo);

			// A new array is returned each call; it is empty when no session holds the customer.
			return mls.ToArray();
		}
	}
}
