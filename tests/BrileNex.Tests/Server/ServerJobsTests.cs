using System;
using System.IO;
using System.Linq;
using System.Reflection;
using tattva2.sql;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using BrileNex.Tests.Apps;

namespace BrileNex.Tests.ServerProgram
{
	/// <summary>
	/// The server's calls that no screen makes: passwords and sessions (on a new database), and the
	/// migration service, this year's server as next year's product reads it and the bulk migration
	/// from last year's server (its stand-in), both on a new install.
	/// </summary>
	[Collection("Server")]
	public class ServerJobsTests
	{
		/// <summary>
		/// A new install in its own domain whose base is the install's folder, as ServerTests makes it:
		/// its server started (or not) and reached over TCP; this domain's server gives up the port meanwhile.
		/// </summary>
		internal sealed class NewInstall : IDisposable
		{
			private readonly string mDir = Path.Combine(Path.GetTempPath(), "srv" + Path.GetRandomFileName());
			/// <summary>The install's folder</summary>
			public string Dir { get { return mDir; } }
			private readonly bool mOursUp = Server.Instance.State == ServerState.Started;
			private readonly AppDomain mDomain;
			private readonly InstallDomain mServer;
			public readonly iSrvITax ITax;
			/// <summary>The server's object as next year's product reaches it (its migration calls are on no interface of this year)</summary>
			public readonly RemoteServer NextYear;

			public NewInstall(bool pStart = true)
			{
				Directory.CreateDirectory(mDir);
				foreach (string lFile in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith(".dll") || f.EndsWith("EnterpriseServiceMgr.exe")))
					File.Copy(lFile, Path.Combine(mDir, Path.GetFileName(lFile)));
				string lConfig = Path.Combine(mDir, "EnterpriseService.exe.config");
				File.WriteAllText(lConfig, "<configuration><system.runtime.remoting><customErrors mode=\"off\" /></system.runtime.remoting></configuration>");
				mDomain = AppDomain.CreateDomain("NewInstall", null, new AppDomainSetup { ApplicationBase = mDir, ConfigurationFile = lConfig });
				mServer = InDomain<InstallDomain>();
				if (mOursUp)
					Server.Instance.Stop();
				if (!pStart)
					return;
				mServer.Start();
				SrvConnectivity lConn = new SrvConnectivity();
				lConn.ConnectToServer();
				ITax = (iSrvITax)lConn.RemoteObject;
				NextYear = (RemoteServer)Activator.GetObject(typeof(RemoteServer), lConn.Url);
			}

			/// <summary>An object of this assembly made in the install's domain</summary>
			public T InDomain<T>() where T : MarshalByRefObject
			{
				return (T)mDomain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
			}

			public void Dispose()
			{
				mServer.Stop(false);
				AppDomain.Unload(mDomain);
				if (mOursUp)
					typeof(Server).GetMethod("GetRemotingChannel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Server.Instance, null);
				Directory.Delete(mDir, true);
			}
		}

		private readonly AppsTestDb mDb = new AppsTestDb();

		private DbSrvAccessMgmt NewUser(string pCd, string pPwd)
		{
			DbSrvAccessMgmt lSrv = new DbSrvAccessMgmt(mDb, new SrvDbLicense(mDb));
			ReqUserMgmt lReq = new ReqUserMgmt();
			lReq.Staffs = new Mst_Staff[] { new Mst_Staff { Staff_Cd = pCd, Staff_Nm = "Ravi", Password = pPwd } };
			lSrv.StaffSave(lReq);
			return lSrv;
		}

		[Fact]
		public void UserChangesHisPasswordAndLogsInWithTheNewOne()
		{
			DbSrvAccessMgmt lSrv = NewUser("RK", "rk");

			Assert.False(lSrv.UpdatePassword(new ReqUserMgmt("RK", "wrong", "new", false)).Success);
			// the wrong old password changed nothing: "rk" is still his password
			Assert.True(lSrv.UpdatePassword(new ReqUserMgmt("RK", "rk", "new", false)).Success);
			Assert.Throws<AuthenticationException>(() => lSrv.Login(new ReqUserMgmt("RK", "rk")));
			Assert.Equal("RK", lSrv.Login(new ReqUserMgmt("RK", "new")).Info.Staff.Staff_Cd);
		}

		[Fact]
		public void ResetAdminPwdGivesTheAdministratorAdminAgain()
		{
			DbSrvAccessMgmt lSrv = new DbSrvAccessMgmt(mDb, new SrvDbLicense(mDb));
			Assert.True(lSrv.UpdatePassword(new ReqUserMgmt("ADMIN", "admin", "forgotten", false)).Success);
			Assert.Throws<AuthenticationException>(() => lSrv.Login(new ReqUserMgmt("ADMIN", "admin")));

			lSrv.ResetAdminPwd();

			Assert.Equal(1L, lSrv.Login(new ReqUserMgmt("ADMIN", "admin")).Info.Staff.Staff_Id);
		}

		[Fact]
		public void AdministratorEndsEveryOtherSessionAndItsOpenFile()
		{
			DbSrvAccessMgmt lSrv = NewUser("RK", "rk");
			LoginInfo lAdmin = lSrv.Login(new ReqUserMgmt("ADMIN", "admin")).Info;
			// a second node, as a licence for more clients allows
			LoginInfo lUser = lSrv.SessionManager.NewSession(Assert.Single(lSrv.StaffRetrieve(new ReqUserMgmt()).Staffs));
			lSrv.LockModule(lUser.SessionKey, 7, new eModules[] { eModules.Salary });
			Assert.True(lSrv.CustSessions(7));
			Assert.False(lSrv.CustSessions(8));

			lSrv.KillAllSessionsExceptAdmin();

			Assert.False(lSrv.IsSessionValid(lUser.SessionKey));
			Assert.True(lSrv.IsSessionValid(lAdmin.SessionKey));
			Assert.False(lSrv.CustSessions(7));
		}

		[Fact]
		public void NextYearsProductReadsThisYearsClientsFromTheServer()
		{
			using (NewInstall lSrv = new NewInstall())
			{
				LastYrInfo lLastYr = lSrv.NextYear.LastYrRetrieve(new LastYrInfo { CustCd_Old = "TST" });
				Assert.Equal("Wd-10(1)", lLastYr.ClyM_Data.Ward_No);
				Assert.Equal("TST", lLastYr.ClyM_Grp.Grp_Code);

				MigrationItCmmnInfo lCmmn = lSrv.NextYear.MigrationItCmmnRetrieve(new MigrationItCmmnInfo());
				Mst_Cly_Off lTst = Assert.Single(lCmmn.Clients);
				Assert.Contains(lCmmn.ClyM_Grp, g => g.Grp_Code == "TST");
				Assert.NotEmpty(lCmmn.Fa_MstAcc);

				MigrationItInfo lIt = Assert.Single(lSrv.NextYear.MigrationItRetrieve(new MigrationItInfo[] { new MigrationItInfo { CustId_Old = lTst.Cust_Id, CustCd_Old = "TST" } }));
				Assert.Equal("AAAAA1234A", lIt.ClyM_Data.Pan_No);
				Assert.Equal("TST", lIt.ClyM_Grp.Grp_Code);
			}
		}

		[Fact]
		public void MigrateAllBringsLastYearsClientsGroupsAndBillsIntoThisYear()
		{
			using (NewInstall lSrv = new NewInstall())
			using (new LastYear.LastYearTests.Server0809(exe =>
			{
				// last year's sample client (TST, Cust_Id 1) billed once by the office's concern
				long lCo = exe.RowMgr.InsertAutoIncr(new Billg0809.Data.Mst_Byl_Co { Co_Name = "SHAH & CO" });
				exe.RowMgr.Insert(new Billg0809.Data.Bill_Mn[] { new Billg0809.Data.Bill_Mn { Co_Ctr = lCo, Bl_Fin_Yr = 2008, Bl_Srl = "A", Bl_No = 7, Cust_Id = 1, Bl_Dt = new DateTime(2008, 6, 1), Tot_Bl = 5000 } });
			}))
			{
				new MigrationJob("127.0.0.1", "127.0.0.1").MigrateAll();

				Mst_Cly_Off lTst = Assert.Single(lSrv.ITax.ClientsRetrieve());
				Assert.Equal("SAMPLE CLIENT (TEST-INDIVIDUAL)", lTst.Cust_Nm);
				Assert.Contains((Mst_Cly_Group[])lSrv.NextYear.RetrieveAllData(typeof(Mst_Cly_Group)), g => g.Grp_Code == "TST" && g.Grp_Id == lTst.Grp_Id);
				Billg0910.Data.Bill_Mn lBill = Assert.Single((Billg0910.Data.Bill_Mn[])lSrv.NextYear.RetrieveAllData(typeof(Billg0910.Data.Bill_Mn)));
				Assert.Equal(lTst.Cust_Id, lBill.Cust_Id);
				Assert.Equal(5000, lBill.Tot_Bl);
				Assert.Equal("SHAH & CO", ((Billg0910.Data.Mst_Byl_Co[])lSrv.NextYear.RetrieveAllData(typeof(Billg0910.Data.Mst_Byl_Co))).Single(c => c.Co_Ctr == lBill.Co_Ctr).Co_Name);
			}
		}
	}
}
