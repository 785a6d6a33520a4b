using System;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;

namespace BrileNex.Tests.ServerProgram
{
	/// <summary>
	/// The server of a new install, in the AppDomain whose base is the install's folder (so
	/// ConstantsPath puts the server's files there); driven from the test's domain.
	/// </summary>
	public class InstallDomain : MarshalByRefObject
	{
		/// <summary>Server.Start as the service's thread runs it; the demonstration starts left</summary>
		public int Start()
		{
			Server.Instance.Start();
			return Server.Instance.License.InvalidLicCount;
		}

		/// <summary>The service's stop as mono-service calls it on SIGTERM (pAsService), or only the server's</summary>
		public void Stop(bool pAsService)
		{
			if (pAsService)
				typeof(Service).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Service(), null);
			else
				Server.Instance.Stop();
		}
	}

	/// <summary>
	/// The server program started in a temporary folder and called over Remoting (TCP, 127.0.0.1),
	/// and its stop. The collection's server in this domain gives up the port meanwhile.
	/// </summary>
	[Collection("Server")]
	public class ServerTests : IDisposable
	{
		private readonly ServerJobsTests.NewInstall mInstall = new ServerJobsTests.NewInstall(false);
		private readonly InstallDomain mServer;

		public ServerTests()
		{
			mServer = mInstall.InDomain<InstallDomain>();
		}

		public void Dispose()
		{
			mInstall.Dispose();
		}

		private string InDir(params string[] pParts)
		{
			return Path.Combine(mInstall.Dir, Path.Combine(pParts));
		}

		[Fact]
		public void NewInstallStartsAndAnswersTheClientOverTcp()
		{
			Assert.Equal(ConstCs.DemoCount - 1, mServer.Start());
			Assert.True(Directory.Exists(InDir(ConstantsPath.FolderTds, ConstantsPath.FolderTds26Q)));
			using (DbConnection lConn = new SqlCeConnection("Data Source='" + InDir(ConstantsPath.FolderData, ConstCs.SqlCeDbFileName) + "'"))
			{
				lConn.Open();
				DbCommand lCmd = lConn.CreateCommand();
				lCmd.CommandText = "select count(*) from Fa_Mst_Acc";
				Assert.True(Convert.ToInt32(lCmd.ExecuteScalar()) > 0);
			}

			SrvConnectivity lConnection = new SrvConnectivity();
			Assert.Equal(ConstantsApp.LocalHostAddr, lConnection.IpAddress);
			lConnection.ConnectToServer();
			Assert.Throws<VersionMismatchException>(() => lConnection.RemoteObject.RegisterEnterpriseClient(UtilsApp.CsVersionPrv));

			iSrvAccessMgmt lAccess = (iSrvAccessMgmt)lConnection.RemoteObject;
			LoginInfo lInfo = lAccess.Login(new ReqUserMgmt("ADMIN", "admin")).Info;
			Assert.Equal(1L, lInfo.Staff.Staff_Id);
			Assert.False(lInfo.License.Valid);
			Assert.Equal(ConstCs.DemoCount - 1, lInfo.PendingCount);
			Assert.Throws<AuthenticationException>(() => lAccess.Login(new ReqUserMgmt("ADMIN", "wrong")));
		}

		[Fact]
		public void ServiceStopEndsRemotingAndBacksUpTheDatabaseOnly()
		{
			mServer.Start();
			File.WriteAllText(InDir(ConstantsPath.FolderReports, "R1.txt"), "a report");

			mServer.Stop(true);

			Assert.Throws<ServerConnectionFailureException>(() => new SrvConnectivity().ConnectToServer());
			string lZip = Assert.Single(Directory.GetFiles(InDir(ConstantsPath.FolderBackup), "Backup_*.zip"));
			using (ZipFile lZipFile = new ZipFile(lZip))
			{
				lZipFile.Password = ZipBackup.cBackupPwd;
				ZipEntry lDb = lZipFile.GetEntry(ConstCs.SqlCeDbFileName);
				Assert.Equal(new FileInfo(InDir(ConstantsPath.FolderData, ConstCs.SqlCeDbFileName)).Length, lDb.Size);
				Assert.Equal("SQLite format 3", new StreamReader(lZipFile.GetInputStream(lDb)).ReadLine().Substring(0, 15));
				Assert.Null(lZipFile.GetEntry(ZipBackup.ZipReports));
			}
		}
	}
}
