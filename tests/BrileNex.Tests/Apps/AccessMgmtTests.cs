/*
 * Tests the login limit, the demonstration starts and the module locks against a new SQL Server
 * Compact file for each test. AppsTestDb builds the schema once in its constructor. After that,
 * every GetExe call opens a separate connection to the same file, so whatever one service stores
 * is seen by the next service and by the direct row queries the tests make. Callers own each
 * executor and dispose it with using.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using tattva2.sql;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.License0910.Data;

namespace BrileNex.Tests.Apps
{
	/// <summary>A new database in a temporary file, with the staff and session tables made by the schema integrity.</summary>
	internal class AppsTestDb : SrvPersistence
	{
		/// <summary>
		/// A random name under the temp folder, so each test gets its own file: xUnit makes a new
		/// class instance, and with it a new AppsTestDb, for every test.
		/// </summary>
		private readonly string mFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sdf");

		public AppsTestDb()
		{
			using (iExecutor exe = GetExe())
			{
				// The schema is made and committed before any service is built on this database.
				exe.SchemaMgr.Integrity<UserMgmt>(null);
				exe.Commit();
			}
		}

		public void Setup() { }

		public iExecutor GetExe()
		{
			// A new connection on every call. Nothing pools or closes it here, so the executor
			// that wraps it must be disposed by the caller.
			SqlCeConnection lConn = new SqlCeConnection("Data Source='" + mFile + "'");
			lConn.Open();
			return ExecutorFactory.GetExecutor(Databases.SqlServerCe, lConn);
		}
	}

	public class AccessMgmtTests
	{
		private readonly AppsTestDb mDb = new AppsTestDb();

		[Fact]
		public void EachStartSpendsOneDemonstrationStart()
		{
			// Each new SrvDbLicense spends one start, and the count is kept in the file. The first
			// read gives DemoCount - 1 and the second gives DemoCount - 2.
			Assert.Equal(ConstCs.DemoCount - 1, new SrvDbLicense(mDb).InvalidLicCount);
			Assert.Equal(ConstCs.DemoCount - 2, new SrvDbLicense(mDb).InvalidLicCount);
		}

		[Fact]
		public void SecondLoginPastTheClientCountIsRefused()
		{
			DbSrvAccessMgmt lSrv = new DbSrvAccessMgmt(mDb, new SrvDbLicense(mDb));
			LoginInfo lFirst = lSrv.Login(new ReqUserMgmt("ADMIN", "admin")).Info;

			// While the first session is still open, the same user's second login is refused.
			// After the logout frees its place, the same login succeeds.
			Assert.Throws<ClientCountExceededException>(() => lSrv.Login(new ReqUserMgmt("ADMIN", "admin")));

			lSrv.Logout(new ReqSsnKey(lFirst.SessionKey));
			Assert.NotNull(lSrv.Login(new ReqUserMgmt("ADMIN", "admin")).Info);
		}

		[Fact]
		public void AModuleHeldForAFileIsLockedForOtherSessions()
		{
			SessionManager lMgr = new DbSrvAccessMgmt(mDb, new SrvDbLicense(mDb)).SessionManager;
			Mst_Staff lStaff = new Mst_Staff();
			LoginInfo lOne = lMgr.NewSession(lStaff), lTwo = lMgr.NewSession(lStaff);

			// Session one holds Salary and Company for file 5. Session two's calls show that
			// Salary is exclusive per file and Company is shared.
			lMgr.LockModule(lOne.SessionKey, 5, new eModules[] { eModules.Salary, eModules.Company });

			Assert.Throws<ModuleLockedException>(() => lMgr.LockModule(lTwo.SessionKey, 5, new eModules[] { eModules.Salary }));
			lMgr.LockModule(lTwo.SessionKey, 5, new eModules[] { eModules.Company });	// shared module
			lMgr.LockModule(lTwo.SessionKey, 6, new eModules[] { eModules.Salary });	// another file
			// Only Salary shows in session two's string, although that session also holds the
			// shared Company lock on file 5.
			Assert.Equal("Salary", lTwo.LockedModulesString);
			// A session key that was never issued is refused before any lock is taken.
			Assert.Throws<InvalidSessionException>(() => lMgr.LockModule(-5, 7, new eModules[] { eModules.Salary }));
			// Three rows: one per successful LockModule call. The two-module call by session one
			// counts once, and the refused calls add none.
			using (iExecutor exe = mDb.GetExe())
				Assert.Equal(3, exe.RowMgr.Select<Session>().Count(s => s.Action == "0 Module Locked"));
		}
	}
}
