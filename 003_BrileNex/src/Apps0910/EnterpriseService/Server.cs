/*
 * Runs the enterprise server as one shared instance. Start drives Init, which creates the server
 * folders, sets up the database persistence, builds the license from that persistence, publishes
 * RemoteServer over a TCP remoting channel and then checks the database schema. The persistence
 * object is shared state used by the license, the schema check, its initial-data handler and
 * callers of the Persistence property. Stop only removes the TCP channel. Backup and Restore run
 * zip archive helpers and rethrow their failures wrapped in library exception types.
 */
using System;
using System.Net.Sockets;

using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using System.Runtime.Serialization.Formatters.Binary;

using log4net;


using tattva2.sql;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Services;

using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Services;

using BrileNex.ITax0910.Data;



namespace BrileNex.Apps0910.EnterpriseService
{
	/// <summary>
	/// Summary description for Server.
	/// </summary>
	internal class Server : BrileNex.Apps0910.Library.iServer
	{
		private const bool cRemotingEnsureSecurity = false;

		private ILog sLogger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

		#region Instance Code

		/// <summary>
		/// Every caller gets the same object, including Service and the initial-data handler below.
		/// The nested class creates it in its static field initializer.
		/// </summary>
		internal static Server Instance
		{
			get
			{
				return ServerSingleton.Server;
			}
		}

		internal static class ServerSingleton
		{
			internal static Server Server = new Server();
		}

		/// <summary>
		/// Built once from the fiscal-year short form, so with YearShort "0910" the name ends in
		/// ".0910". GetRemotingChannel registers under this name and UnregisterRemotingChannel
		/// looks it up by the same name, so the two always agree.
		/// </summary>
		private static readonly string sRemotingTcpServerChannelName = "CompuTax.EnterpriseService.TcpServerChannel." + BrileNex.Apps0910.Library.ConstantsYears.YearShort;


		#endregion
		
		#region Main

		/// <summary>
		/// If Init throws, the exception is logged and rethrown and State stays Starting, since
		/// Started is only set after Init returns.
		/// </summary>
		public virtual void Start()
		{
			sLogger.Info("Starting server");
			try
			{
				mServerState = ServerState.Starting;

				Init();

				mServerState = ServerState.Started;
				sLogger.Info("===>  SERVER IS UP !!! !!!");
			}
			catch(Exception e)
			{
				sLogger.Error(e, e);
				throw;
			}
		}

		/// <summary>
		/// The order matters: persistence must exist before SrvDbLicense is built from it, and the
		/// license must exist before InitRemoting reads InvalidLicCount. The schema check runs only
		/// after the remoting endpoint is registered.
		/// </summary>
		protected virtual void Init()
		{
			mServerState = ServerState.Starting;

			//Create Folders if not exits.
			UtilsApp.CreatePathsServer();
			
			InitDatabase();

			mLicense = new SrvDbLicense(mPersistence);

			//Going Live.
			InitRemoting();
			
			Integrity();
			
			mServerState = ServerState.Started;
		}

		/// <summary>
		/// Checks the UserMgmt schema first, then IT0910, on one executor with the initial-data
		/// handler attached. A SqlException is logged and a rollback is tried without failing
		/// start-up. Commit is tried on every path, and an InvalidOperationException from it is
		/// only logged. Any other exception reaches the outer catch, is logged as fatal and
		/// rethrown, which makes Start fail.
		/// </summary>
		protected virtual void Integrity()
		{
			try
			{
				using(iExecutor exe = mPersistence.GetExe())
				{
					try
					{
						//Check whether all tables exists.
						IntegrityEvents events = new IntegrityEvents();
						events.InitialDataBefore += new IntegrityCancelEventHandler(Integrity_InitialDataBefore);

						exe.SchemaMgr.Integrity<UserMgmt>(events);

						exe.SchemaMgr.Integrity<IT0910>(events);
					}
					catch(SqlException e)
					{
						sLogger.Error("Error - Sql Exception in Setting up Database", e);
						try{exe.Rollback();}catch{}
					}
					finally
					{
						try
						{
							exe.Commit();
						}
						catch(InvalidOperationException e)
						{
							sLogger.Warn("Error Committing", e);
						}
					}
				}
			}
			catch(Exception e)
			{
				sLogger.Fatal("... Error setting up Database", e);
				throw;
			}			
		}

		/// <summary>
		/// Cancels the default initial data for Fa_Mst_Group and Fa_Mst_Acc. The group table gets
		/// nothing on its own event. When the account table's event fires, FaMstGrpAcc_InitialData
		/// fills data on pArgs.Exe, the executor of the running check, so it is part of that same
		/// commit. Other tables keep their default data.
		/// </summary>
		private void Integrity_InitialDataBefore(IntegrityCancelEventArgs pArgs)
		{
			Type type = pArgs.Table.Type;

			if (type.Equals(typeof(Fa_Mst_Group)))
			{
				pArgs.Cancel = true;
			}
			else if (type.Equals(typeof(Fa_Mst_Acc)))
			{
				pArgs.Cancel = true;

				SrvcFaDb srvc = new SrvcFaDb(Instance.Persistence);
				srvc.FaMstGrpAcc_InitialData(pArgs.Exe);
			}
		}

		

		protected virtual void InitDatabase()
		{
			// Persistence is null until this runs, and the license and schema steps depend on it.
			mPersistence = new SrvSqlServerCe();
			mPersistence.Setup();
		}

		/// <summary>
		/// Only the channel is removed: State is left unchanged and the persistence and license
		/// objects are kept.
		/// </summary>
		public void Stop()
		{
			UnregisterRemotingChannel();
		}

		protected virtual void InitRemoting()
		{
			// A negative InvalidLicCount skips remoting with no exception, so Init still goes on
			// to the schema check and reports Started.
			if (mLicense.InvalidLicCount < 0)
			{
				return;
			}

			try
			{
				RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;

				// If this is a service, it needs to be ensured that the full path to the
				// EXE gets passed as the second parameter in the call.
				// Otherwise the configuration file of the executing assembly gets used
				// that usually resides in system32.
				// Giving the full path ensures that the assemblys configuration file is being used.
				RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, false);

				GetRemotingChannel();

				// The object URI is the same text as ConstantsApp.EnterpriseService_RemotingName,
				// and a change to one leaves the other as it is. Singleton mode makes one
				// RemoteServer object serve all calls.
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(RemoteServer),
					"COMPUTAX_ENTERPRISE_SERVICE",
					WellKnownObjectMode.Singleton);
			}
			catch(Exception e)
			{
				sLogger.Error("... Error while setting up Remoting", e);
				throw;
			}
		}

		protected virtual void GetRemotingChannel()
		{
			// Removing any earlier channel of the same name first keeps a repeated call from
			// failing, since ChannelServices refuses a second channel under a name already
			// registered.
			UnregisterRemotingChannel();

			// Incoming calls are decoded by the binary formatter with its type filter at Low. The
			// channel listens on ConstantsApp.PORTNO_REMOTING, which is 30039.
			BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
			
			serverProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;
			
			// Register channel
			IChannel serverChannel = new 
				TcpServerChannel(sRemotingTcpServerChannelName, 
				ConstantsApp.PORTNO_REMOTING, serverProvider);

			ChannelServices.RegisterChannel(serverChannel, false);
		}

		protected void UnregisterRemotingChannel()
		{
			// GetChannel gives null when no channel has this name, so calling Stop before Start
			// does nothing. Unregister errors are logged and swallowed, so they never leave this
			// method.
			IChannel channel = ChannelServices.GetChannel(sRemotingTcpServerChannelName);

			if (channel != null)
			{
				try
				{
					// Deregister and stop previous given channel
					ChannelServices.UnregisterChannel(channel);
				}
				catch(Exception e)
				{
					sLogger.Error("... Error while getting Remoting Channel", e);
				}
			}
		}

		#endregion

		#region Properties
		
		private ServerState mServerState = ServerState.Unknown;
		public ServerState State
		{
			get{return mServerState;}
		}
		
		/// <summary>
		/// Null until Init runs InitDatabase, so reading Persistence before start gives null.
		/// </summary>
		private SrvPersistence mPersistence = null;
		public SrvPersistence Persistence
		{
			get{return mPersistence;}
		}

		private BrileNex.Apps0910.Library.SrvLicense mLicense = null;
		public BrileNex.Apps0910.Library.SrvLicense License
		{
			get{return mLicense;}
		}

		#endregion
	
		#region Backup
		public string Backup(BackupOptions pOptions)
		{
			// Only BackupAll is inside the try. A failure there is logged and rethrown as
			// RemoteServerException with the original as inner exception, while an exception from
			// the ZipBackup constructor passes through unwrapped. On success the file name from
			// BkFilename is returned.
			ZipBackup zb = new ZipBackup(pOptions);
			try
			{
				zb.BackupAll();
			}
			catch(Exception e)
			{
				sLogger.Error("error while backup",e);
				throw new RemoteServerException("Could Not take a Backup !!", e);
			}

			return zb.BkFilename;
		}

		#endregion

		#region Restore
		/// <summary>
		/// Restore Backup.
		/// </summary>
		/// <param name="pData"></param>
		public void Restore(byte[] pData, RestoreOptions pOptions)
		{
			// pData carries the archive bytes handed to ZipRestore. As in Backup, only the Restore
			// call is guarded. Its failure is logged with the message and rethrown as
			// BrileNexBaseException wrapping the original.
			ZipRestore zb = new ZipRestore(pOptions, pData);

			try
			{
				zb.Restore();
			}
			catch(Exception e)
			{
				sLogger.Error("Error in Restore: " + e.Message, e);
				BrileNexBaseException be = new BrileNexBaseException("Error In Restore", e);
				throw be;
			}
		}
		#endregion
	}
}
