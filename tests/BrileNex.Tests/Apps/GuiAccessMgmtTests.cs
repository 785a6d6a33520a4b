using System;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;

namespace BrileNex.Tests.Apps
{
	/// <summary>
	/// The client's login through GuiAccessMgmt, against the server started in this process as the
	/// service starts it (a new install beside the tests: its database is made afresh).
	/// </summary>
	[Collection("Server")]
	public class GuiAccessMgmtTests
	{
		/// <summary>The client side the GuiAccessMgmt sees: only the connection is given.</summary>
		private class ClientOnlyConnected : RealProxy
		{
			private readonly SrvConnectivity mConnection = new SrvConnectivity();

			public ClientOnlyConnected() : base(typeof(iClientInterface)) { }

			public override IMessage Invoke(IMessage pMsg)
			{
				IMethodCallMessage lCall = (IMethodCallMessage)pMsg;
				if (lCall.MethodName == "get_Connection")
					return new ReturnMessage(mConnection, null, 0, lCall.LogicalCallContext, lCall);
				return new ReturnMessage(new NotSupportedException(lCall.MethodName), lCall);
			}
		}

		private static readonly object sServerLock = new object();

		private static void StartServer()
		{
			lock (sServerLock)
			{
				if (Server.Instance.State == ServerState.Started)
					return;
				if (Directory.Exists(ConstantsPath.PathDb))
					Directory.Delete(ConstantsPath.PathDb, true);
				Server.Instance.Start();
			}
		}

		[Fact]
		public void AdminLogsInAndOutThroughTheServer()
		{
			StartServer();
			GuiAccessMgmt lAccess = new GuiAccessMgmt((iClientInterface)new ClientOnlyConnected().GetTransparentProxy());
			bool lRaised = false;
			lAccess.LoginSuccess += delegate { lRaised = true; };

			lAccess.Login("ADMIN", "admin");

			Assert.True(lAccess.IsLoggedIn);
			Assert.True(lRaised);
			Assert.Equal("ADMIN", lAccess.Info.Staff.Staff_Cd);
			Assert.False(lAccess.Info.License.Valid);
			Assert.Equal(Server.Instance.License.InvalidLicCount, lAccess.Info.PendingCount);
			Assert.InRange(lAccess.Info.PendingCount, 0, ConstCs.DemoCount - 1);

			GuiAccessMgmt lOther = new GuiAccessMgmt((iClientInterface)new ClientOnlyConnected().GetTransparentProxy());
			Assert.Throws<ClientCountExceededException>(() => lOther.Login("ADMIN", "admin"));

			lAccess.Logout();
			Assert.False(lAccess.IsLoggedIn);
			Assert.Throws<AuthenticationException>(() => lOther.Login("ADMIN", "wrong"));
		}
	}
}
