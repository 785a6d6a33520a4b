/*
 * Handles login, logout, password changes, session queries and staff records against the database.
 * Each public method passes its request to a same-named overload that takes an iExecutor, through
 * the base CallRetPrm or CallPrm helpers. The in-memory SessionManager is shared by all callers,
 * and most session operations run under a lock on it. The license object caps how many sessions
 * Login may open at once.
 */
using System;
using System.Collections.Generic;

using log4net;

using tattva2.sql;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.Apps0910.Services {
	internal class DbSrvAccessMgmt : BaseDbService, iSrvAccessMgmt {
		private static ILog sLogger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName);

		/// <summary>
		/// Holds the live sessions, and is also the object every session operation locks on.
		/// </summary>
		private SessionManager	        mSsnMgr		= null;
		private SrvLicense				mLicense	= null;

		public DbSrvAccessMgmt(SrvPersistence pDb, SrvLicense pLicense) : base(pDb) {
			mLicense = pLicense;
			// The session manager is given this service instance when it is created.
			this.mSsnMgr = new SessionManager(this);
		}

		public SessionManager SessionManager {
			get { return this.mSsnMgr; }
		}

		#region iSrvAccessMgmt Members

		public ResUserMgmt Login(ReqUserMgmt pReq) {
			sLogger.Debug("::Login Usr[" + pReq.Usr + "]");

			// The base helper supplies the executor and calls the overload below with this
			// request.
			return base.CallRetPrm<ResUserMgmt, ReqUserMgmt>(pReq, Login);
		}

		protected internal ResUserMgmt Login(iExecutor exe, ReqUserMgmt pReq) {
			ResUserMgmt rRes = new ResUserMgmt();

			iTable tbl = exe.TableMgr.Table<Mst_Staff>();
			iSelect selectStaff = exe.RowMgr.Selector<Mst_Staff>();

			// The query matches staff code and password together.
			UtilsExecutor.AddCondition(selectStaff.Where, tbl, "Staff_Cd", Compare.Eq, pReq.Usr);
			UtilsExecutor.AddCondition(selectStaff.Where, tbl, "Password", Compare.Eq, pReq.Pwd);

			Mst_Staff[] staffs = exe.RowMgr.Select<Mst_Staff>(selectStaff);
			// Login succeeds only when exactly one row matches. No rows or several rows both throw
			// AuthenticationException.
			if (staffs == null || staffs.Length != 1) {
				if (sLogger.IsDebugEnabled)
					sLogger.Debug("::Login Failure");

				throw new AuthenticationException();
			}

			sLogger.Debug("::Login Successful");

			// The count check and session creation share one lock, so two logins racing for the
			// last free slot cannot both pass. For example, with ClientCount 5 and 4 open
			// sessions, the next login succeeds and the one after it throws
			// ClientCountExceededException. Only the first license key's ClientCount is used.
			lock (this.mSsnMgr) {
				if (mSsnMgr.Count < this.mLicense.License.Keys[0].ClientCount) {
					rRes.Info = mSsnMgr.NewSession(staffs[0]);
					// The license's invalid-start count and the license itself travel back with
					// the new session info.
					rRes.Info.PendingCount = this.mLicense.InvalidLicCount;
					rRes.Info.License = this.mLicense.License;
				} else {
					throw new ClientCountExceededException();
				}
			}
			sLogger.Debug("session created");
			return rRes;
		}

		public void Logout(ReqSsnKey pSessionKey) {
			lock (this.mSsnMgr) {
				mSsnMgr.DropSession(pSessionKey.SessionKey, "logout");
			}
		}

		public ResUserMgmt UpdatePassword(ReqUserMgmt pReq) {
			if (sLogger.IsDebugEnabled)
				sLogger.Debug("::UpdatePassword");

			return base.CallRetPrm<ResUserMgmt, ReqUserMgmt>(pReq, UpdatePassword);
		}

		private ResUserMgmt UpdatePassword(iExecutor exe, ReqUserMgmt pReq) {
			iUpdate updStaff = exe.RowMgr.Updater<Mst_Staff>();
			updStaff.Set.Add(updStaff.Table.TableColumns["Password"], new Literal(pReq.NewPwd));

			UtilsExecutor.AddCondition(updStaff.Conditions, updStaff.Table, "Staff_Cd", Compare.Eq, pReq.Usr);
			// With Reset set, the update is keyed on Staff_Cd alone, so the current password is
			// not needed.
			if (!pReq.Reset) {
				UtilsExecutor.AddCondition(updStaff.Conditions, updStaff.Table, "Password", Compare.Eq, pReq.Pwd);
			}
			int cnt = exe.ExecuteNonQuery(updStaff);
			ResUserMgmt rRes = new ResUserMgmt();
			// One updated row sets Success to true. Zero rows (no such staff, or a wrong current
			// password) sets it to false. More than one row rolls back and leaves Success at its
			// default.
			switch (cnt) {
				case 1:
					rRes.Success = true;
					break;
				case 0:
					rRes.Success = false;
					break;
				default:
					exe.Rollback();
					break;
			}

			return rRes;
		}

		public void ResetAdminPwd() {
			if (sLogger.IsDebugEnabled)
				sLogger.Debug("::ResetAdminPwd");

			// Runs the password update with Reset set to true, through ReturnExecutionParam
			// directly instead of the base helper.
			ReqUserMgmt schema = new ReqUserMgmt("ADMIN", "admin", "admin", true);
			ReturnExecutionParam<ResUserMgmt, ReqUserMgmt> execParam =
				new ReturnExecutionParam<ResUserMgmt, ReqUserMgmt>(schema, UpdatePassword, mPersistence);
			execParam.Execute();
		}

		public void KillAllSessionsExceptAdmin() {
			lock (mSsnMgr) {
				mSsnMgr.KillAllSessionsExceptAdmin();
			}
		}

		public void KillMySessions(long pSsnKey) {
			lock (mSsnMgr) {
				mSsnMgr.KillExtraUserSessions(pSsnKey);
			}
		}

		public Boolean CustSessions(long pCustId) {
			Boolean open = false;

			lock (mSsnMgr) {
				LoginInfo[] info = mSsnMgr.CustSessions(pCustId);
				// Returns true when the manager holds at least one session for the customer.
				open = (info.Length > 0);
			}

			return open;
		}

		public Boolean IsSessionValid(long pSsnKey) {
			Boolean rVal = false;

			lock (mSsnMgr) {
				rVal = mSsnMgr[pSsnKey] != null;
			}
			return rVal;
		}

		public SessionInfo SessionRetrieve(SessionInfo pInfo) {
			return base.CallRetPrm<SessionInfo, SessionInfo>(pInfo, SessionRetrieve);
		}

		protected SessionInfo SessionRetrieve(iExecutor exe, SessionInfo pInfo) {
			SessionInfo rRes = new SessionInfo();

			iTable tbl_ssn = exe.TableMgr.Table<Session>();

			iSelect select = exe.RowMgr.Selector<Session>();
			Conditions conds = new Conditions();
			// Keeps only Session rows whose Action substring, taken with arguments 0 and 1, is
			// Like "0".
			conds.Add(new Condition( exe.RowMgr.FnSubstring(tbl_ssn.TableColumns["Action"],0,1), Compare.Like, "0") );
			select.Where.Add(conds);

			rRes.Sessions = exe.RowMgr.Select<Session>(select);
			rRes.Staffs = exe.RowMgr.Select<Mst_Staff>();
			rRes.Clients = exe.RowMgr.Select<Mst_Cly_Off>();
			lock (mSsnMgr) {
				// The live login info is copied into an array while the lock is held, so the
				// result is a snapshot.
				rRes.LoginInfos = mSsnMgr.ToArray();
			}

			return rRes;
		}

		public SessionInfo SessionDelete(SsnDelOptions pOptions) {
			return base.CallRetPrm<SessionInfo, SsnDelOptions>(pOptions, SessionDelete);
		}

		protected SessionInfo SessionDelete(iExecutor exe, SsnDelOptions pOptions) {
			SessionInfo rRes = new SessionInfo();

			iTable tbl_ssn = exe.TableMgr.Table<Session>();
			iDelete delEvnts = exe.RowMgr.Deletor<Session>();

			// Deletes Session rows whose Tyme lies between the from and to dates, both inclusive.
			delEvnts.Where.Add(new Condition(delEvnts.From.TableColumns["Tyme"], Compare.GtEq, pOptions.mFilterFromDate));
			delEvnts.Where.Add(new Condition(delEvnts.From.TableColumns["Tyme"], Compare.LtEq, pOptions.mFilterToDate));

			// The customer and staff filters are added only when their lists are non-empty. An
			// empty list therefore leaves that column unfiltered instead of matching nothing.
			if (pOptions.mFilterFiles.Length > 0) {
				AddInCondition(tbl_ssn, delEvnts.Where, pOptions.mFilterFiles, "Cust_Id", -1L);
			}
			if (pOptions.mFilterUsers.Length > 0) {
				AddInCondition(tbl_ssn, delEvnts.Where, pOptions.mFilterUsers, "Staff_Id", -1L);
			}

			exe.ExecuteNonQuery(delEvnts);

			return rRes;
		}

		public void SessionSave(Session pSession) {
			base.CallPrm<Session>(pSession, SessionSave);
		}

		protected void SessionSave(iExecutor exe, Session pSession) {
			exe.RowMgr.Insert(new Session[] { pSession });
		}

		#endregion

		#region Users Management

		public ResUserMgmt StaffRetrieve(ReqUserMgmt pSsn) {
			sLogger.Debug("::StaffRetrieve");

			return base.CallRetPrm<ResUserMgmt, ReqUserMgmt>(pSsn, StaffRetrieve);
		}

		protected internal ResUserMgmt StaffRetrieve(iExecutor exe, ReqUserMgmt pReq) {
			ResUserMgmt rRes = new ResUserMgmt();

			iSelect selectUser = exe.RowMgr.Selector<Mst_Staff>();
			iTable tbl = exe.TableMgr.Table<Mst_Staff>();

			// Lists every staff member except ADMIN, ordered by Staff_Cd ascending.
			UtilsExecutor.AddCondition(selectUser.Where, tbl, "Staff_Cd", Compare.NotEq, "ADMIN");
			selectUser.OrderBy.Add(tbl.TableColumns["Staff_Cd"], SortOrder.Ascending);
			rRes.Staffs = exe.RowMgr.Select<Mst_Staff>(selectUser);

			return rRes;
		}

		public void StaffSave(ReqUserMgmt pReq) {
			if (pReq.Staffs != null && pReq.Staffs.Length > 0) {
				if (sLogger.IsDebugEnabled)
					sLogger.Debug("::StaffSave");
				
				base.CallPrm<ReqUserMgmt>(pReq, StaffSave);
			} else {
				sLogger.Warn("::StaffSave - No Staffs to Save");
			}
		}

		protected internal void StaffSave(iExecutor exe, ReqUserMgmt req) {
			List<Mst_Staff> update = new List<Mst_Staff>();
			List<Mst_Staff> insert = new List<Mst_Staff>();

			foreach (Mst_Staff staff in req.Staffs) {
				// A Staff_Id of -1 marks a new record to insert. Any other id is updated in place.
				if (staff.Staff_Id == -1L) {
					insert.Add(staff);
				} else {
					update.Add(staff);
				}
			}

			// Both calls always run, even when one of the arrays is empty.
			exe.RowMgr.Insert<Mst_Staff>(insert.ToArray());
			exe.RowMgr.Update<Mst_Staff>(update.ToArray());
		}

		public void StaffDelete(ReqUserMgmt pReq) {
			if (pReq.Staffs != null && pReq.Staffs.Length > 0) {
				if (sLogger.IsDebugEnabled)
					sLogger.Debug("::StaffDelete");

				base.CallPrm<ReqUserMgmt>(pReq, StaffDelete);
			} else {
				sLogger.Warn("::StaffDelete - No Staffs to Delete");
			}
		}

		protected internal void StaffDelete(iExecutor exe, ReqUserMgmt req) {
			exe.RowMgr.Delete<Mst_Staff>(req.Staffs);
		}

		protected internal void StaffDeleteUsers(iExecutor exe) {
			iTable tbl = exe.TableMgr.Table<Mst_Staff>();
			iDelete delStaffs = exe.RowMgr.Deletor<Mst_Staff>();

			// Deletes every staff row whose Staff_Cd is neither ADMIN nor GK.
			delStaffs.Where.Add(new InCondition(tbl.TableColumns["Staff_Cd"], new String[] {"ADMIN", "GK"} ){NotIn = true});

			exe.ExecuteNonQuery(delStaffs);
		}

		#endregion

		#region iSrvUsrMgmt Members

		public void LockModule(long pSessionKey, long pCustId, eModules[] pModules) {
			mSsnMgr.LockModule(pSessionKey, pCustId, pModules);
		}

		public void UnlockModules(long pSessionKey) {
			LoginInfo info;

			lock (mSsnMgr) {
				// The unlock runs only when the session key is still known to the manager.
				info = mSsnMgr[pSessionKey];
				if (info != null) {
					mSsnMgr.UnlockModule(pSessionKey);
				}
			}
		}

		#endregion
	}
}
