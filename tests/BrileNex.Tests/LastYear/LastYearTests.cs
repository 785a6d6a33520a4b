using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using Prv = BrileNex.ITax0809.Data;
using static BrileNex.Tests.ITax.ITaxClient;

namespace BrileNex.Tests.LastYear
{
	/// <summary>
	/// The jobs that read last year's server: its stand-in (Server0809.exe) runs on a new database
	/// while a test needs it; this year's server runs in this process, logged in to as ADMIN.
	/// </summary>
	[Collection("Server")]
	public class LastYearTests : IDisposable
	{
		/// <summary>The stand-in for last year's server on a new database, stopped on Dispose.</summary>
		internal sealed class Server0809 : IDisposable
		{
			private readonly string mDb = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sdf");
			private readonly Process mProc;

			/// <param name="pSeed">writes last year's data into the new database before the server starts</param>
			public Server0809(Action<tattva2.sql.iExecutor> pSeed = null)
			{
				if (pSeed != null)
				{
					System.Data.SqlServerCe.SqlCeConnection lConn = new System.Data.SqlServerCe.SqlCeConnection("Data Source='" + mDb + "'");
					lConn.Open();
					using (tattva2.sql.iExecutor exe = tattva2.sql.ExecutorFactory.GetExecutor(tattva2.sql.Databases.SqlServerCe, lConn))
					{
						exe.SchemaMgr.Integrity<Prv.IT0809>(null);
						pSeed(exe);
						exe.Commit();
					}
				}
				string lExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server0809.exe");
				mProc = Process.Start(new ProcessStartInfo("mono", "\"" + lExe + "\" \"" + mDb + "\"") { UseShellExecute = false });
				for (int i = 0; !PortAnswers(); i++)
				{
					if (mProc.HasExited || i == 600) { Dispose(); throw new InvalidOperationException("Server0809 did not start"); }
					Thread.Sleep(100);
				}
			}

			private static bool PortAnswers()
			{
				try { using (new TcpClient("127.0.0.1", BrileNex.Apps0809.Data.SrvConnectivity.PORTNO_REMOTING)) return true; }
				catch (SocketException) { return false; }
			}

			public void Dispose()
			{
				if (!mProc.HasExited) { mProc.Kill(); mProc.WaitForExit(); }
				mProc.Dispose();
				File.Delete(mDb);
			}
		}

		private readonly GuiAccessMgmt mAccess;
		private readonly GuiITax mITax;

		public LastYearTests()
		{
			if (Server.Instance.State != ServerState.Started)
			{
				if (Directory.Exists(ConstantsPath.PathDb))
					Directory.Delete(ConstantsPath.PathDb, true);
				Server.Instance.Start();
			}
			// the client side GuiITax and GuiAccessMgmt see: the connection, the login, the ITax gateway
			SrvConnectivity lConn = new SrvConnectivity();
			iClientInterface lServices = eTds.Fake.Of<iClientInterface>(c => c.MethodName == "get_Connection" ? lConn : c.MethodName == "get_AccessMgmt" ? mAccess
				: c.MethodName == "get_ITax" ? (object)mITax : throw new NotSupportedException(c.MethodName));
			mITax = new GuiITax(lServices);
			mAccess = new GuiAccessMgmt(lServices);
			mAccess.Login("ADMIN", "admin");

			// The Statement of Income prints last year's details, read from 127.0.0.1.
			UserParamInfo lPrms = mITax.UserParamRetrieve(new UserParamInfo());
			foreach (UserParam p in lPrms.UserPrm)
			{
				if (p.P_Fix_Cd == "UpSi_PryntLastYrDtl") p.U_Value = "Y";
				if (p.P_Fix_Cd == "UpMc_LastYrIpAddr") p.U_Value = "127.0.0.1";
			}
			mITax.UserParamSave(lPrms);
		}

		public void Dispose()
		{
			mAccess.Logout();
		}

		[Fact]
		public void PickUpAClientBringsLastYearsClientIntoThisYear()
		{
			Prv.Mst_Cly_Off lTst;
			using (new Server0809())
			{
				// As Utilities > Pick up a Client does, replacing a client of that file number.
				MigrationJob lJob = new MigrationJob("127.0.0.1", "127.0.0.1");
				lTst = Assert.Single(lJob.GetLastYearCommonDetails().Clients, c => c.Cust_Cd == "TST");
				Mst_Cly_Off lOld = mITax.ClientRetrieve("TST");
				if (lOld != null) mITax.ClientDelete(lOld);
				Assert.Null(mITax.ClientRetrieve("TST"));
				lJob.MigrateSingle(lTst, mITax.GroupsRetrieve().Groups);
			}

			Mst_Cly_Off lNew = Assert.Single(mITax.ClientsRetrieve(), c => c.Cust_Cd == "TST");
			mITax.CurrentClient = lNew;
			Assert.Equal(lTst.Cust_Nm, lNew.Cust_Nm);
			Assert.Equal(lTst.Pan_No, mITax.ClientRetrieve(lNew.Cust_Id).Pan_No);
			Assert.NotNull(mITax.GenInfoRetrieve(new GiClyInfo()));
		}

		[Fact]
		public void PickUpIsMadeReadyWhenNoServerAnswers()
		{
			// No server answers at an address that does not resolve: the job is made all the same, its connections unconnected.
			MigrationJob lJob = new MigrationJob("nohost.invalid", "nohost.invalid");
			Assert.False(((BrileNex.Apps0809.Data.CurrYearConn)Field(lJob, "PrevConn")).Conn.ServerIsConnected);
			Assert.False(((CurrYearConn)Field(lJob, "CurrConn")).Conn.ServerIsConnected);
		}

		[Fact]
		public void StatementOfIncomeReadsTheClientsLastYear()
		{
			mITax.CurrentClient = new Mst_Cly_Off { Cust_Cd = "TST" };
			using (new Server0809())
			{
				Prv.LastYrInfo lLastYr = mITax.GetLastYearDetails();
				Assert.Equal("Wd-10(1)", lLastYr.ClyM_Data.Ward_No);
			}
			// With last year's server not running the column is left blank.
			Assert.Null(mITax.GetLastYearDetails());
		}
	}
}
