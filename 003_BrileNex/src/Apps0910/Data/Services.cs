using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.Apps0910.Data
{
	#region Service interfaces (implemented by RemoteServer)
	/// <summary>
	/// The server's general services: registering a client, the files kept with the server,
	/// queries, backups and the migration from last year.
	/// </summary>
	public interface iService
	{
		void RegisterEnterpriseClient(string pVersion);

		byte[] GetFileFromServer(string pServerFilename);
		byte[] GetTdsFileFromServer(int pForm, string pFilename);
		void SaveFileWithServer(string pFilename, byte[] pFileData, bool pOverwrite);
		void SaveXmlFileWithServer(string pFilename, byte[] pFileData, bool pOverwrite);
		void SaveTdsTxtFileWithServer(string pFilename, eModules pModu, byte[] pFileData, bool pOverwrite);
		void SaveTdsTxtFileWithServer(int pFormNo, string pFilename, byte[] pFileData, bool pOverwrite);
		void DeleteFileFromServer(ReqSsnObj<string> pInfo);
		ServerFileInfo[] FilesSavedWithServer();
		ServerFileInfo[] TdsFilesSavedWithServer(int pTdsModule);

		DataTable Query(ReqSsnObj<string> pReqSsnObj);

		byte[] Backup(BackupOptions pOptions);
		void Restore(RestoreOptions pOptions, byte[] pFileBytes);
		byte[] FileBackup(long pSessionKey, long pCustId);
		void FileRestore(long pSessionKey, FileRestoreOptions pOptions);
		bool FileRevise(long pSessionKey, FileRestoreOptions pOptions);

		MigrationItCmmnInfo MigrateCommonSave(BrileNex.ITax0809.Data.MigrationItCmmnInfo pInfo);
		void MigrateBylDataSave(ReqSsnObjs<BrileNex.ITax0809.Data.MigrationBylClyInfo, Dictionary<long, long>> pInfo);
	}

	/// <summary>
	/// Login and sessions, module locks and the staff master.
	/// </summary>
	public interface iSrvAccessMgmt
	{
		ResUserMgmt Login(ReqUserMgmt pReq);
		void Logout(ReqSsnKey pSessionKey);
		void LockModule(long pSessionKey, long pCustId, eModules[] pModules);
		void UnlockModules(long pSessionKey);
		void KillMySessions(long pSsnKey);
		ResUserMgmt StaffRetrieve(ReqUserMgmt pReq);
		void StaffSave(ReqUserMgmt pReq);
		void StaffDelete(ReqUserMgmt pReq);
		SessionInfo SessionRetrieve(SessionInfo pInfo);
		SessionInfo SessionDelete(SsnDelOptions pOptions);
		void SessionSave(Session pSession);
	}

	/// <summary>
	/// Carries the clients of last year into this year.
	/// </summary>
	internal interface IMigrationJob
	{
		BrileNex.ITax0809.Data.MigrationItCmmnInfo GetLastYearCommonDetails();
		void MigrateSingle(BrileNex.ITax0809.Data.Mst_Cly_Off pPrevYrClient, Mst_Cly_Group[] pNewGroups);
	}
	#endregion

	#region Client connection
	/// <summary>
	/// The client's connection to the server.
	/// </summary>
	internal interface iSrvConnectivity
	{
		/// <summary>Raised each time a connection is made</summary>
		event EventHandler Connected;
		string IpAddress { get; set; }
		bool ServerIsConnected { get; }
		iService RemoteObject { get; }
		void ConnectToServer();
		void DisconnectFromServer();
	}

	/// <summary>
	/// Connects the client to the RemoteServer at
	/// tcp://IpAddress:PORTNO_REMOTING/EnterpriseService_RemotingName and registers it with its version.
	/// </summary>
	internal class SrvConnectivity : iSrvConnectivity
	{
		private static readonly object sChannelLock = new object();
		private static bool sChannelRegistered = false;

		private string mIpAddress = ConstantsApp.LocalHostAddr;
		private iService mRemoteObject = null;
		private bool mConnected = false;

		public event EventHandler Connected;

		public string IpAddress
		{
			get { return mIpAddress; }
			set { mIpAddress = value; }
		}

		public bool ServerIsConnected
		{
			get { return mConnected; }
		}

		public iService RemoteObject
		{
			get { return mRemoteObject; }
		}

		public string Url
		{
			get { return "tcp://" + mIpAddress + ":" + ConstantsApp.PORTNO_REMOTING + "/" + ConstantsApp.EnterpriseService_RemotingName; }
		}

		/// <summary>
		/// Connects and registers the client; a server that cannot be reached gives a
		/// ServerConnectionFailureException, one of another version a VersionMismatchException.
		/// </summary>
		public void ConnectToServer()
		{
			lock (sChannelLock)
			{
				if (!sChannelRegistered)
				{
					ChannelServices.RegisterChannel(new TcpClientChannel(), false);
					sChannelRegistered = true;
				}
			}
			iService lRemote = (iService)Activator.GetObject(typeof(iService), Url);
			try
			{
				lRemote.RegisterEnterpriseClient(UtilsApp.AssemblyVersion);
			}
			catch (VersionMismatchException)
			{
				throw;
			}
			catch (Exception e)
			{
				mConnected = false;
				throw new ServerConnectionFailureException(e);
			}
			mRemoteObject = lRemote;
			mConnected = true;
			if (Connected != null)
				Connected(this, EventArgs.Empty);
		}

		public void DisconnectFromServer()
		{
			mConnected = false;
			mRemoteObject = null;
		}
	}

	/// <summary>
	/// A connection to this year's server, for the migration. A server not reached leaves it
	/// unconnected (Conn.ServerIsConnected false) rather than failing.
	/// </summary>
	internal class CurrYearConn
	{
		private SrvConnectivity mConn = new SrvConnectivity();

		public CurrYearConn(string pIpAddress)
		{
			mConn.IpAddress = pIpAddress;
			try
			{
				mConn.ConnectToServer();
			}
			catch (ServerConnectionFailureException)
			{
				// the migration logs the state of the connection and goes on
			}
		}

		public SrvConnectivity Conn
		{
			get { return mConn; }
		}

		public iSrvITax ITax
		{
			get { return (iSrvITax)mConn.RemoteObject; }
		}
	}

	/// <summary>
	/// The client's settings, kept in ClientProps.xml beside the program: the server addresses
	/// (the first is used), the window size and whether Escape closes a screen.
	/// </summary>
	[Serializable]
	public class ClientProps
	{
		private string[] mIpAddresses = new string[0];
		private Size mLastFormSize = Size.Empty;
		private bool mEscapeKey = false;
		private int mRepoZoomPc = 100;
		private string mRepoFont = "Courier New";

		public string[] IpAddresses
		{
			get { return mIpAddresses; }
			set { mIpAddresses = value; }
		}

		public Size LastFormSize
		{
			get { return mLastFormSize; }
			set { mLastFormSize = value; }
		}

		public bool EscapeKey
		{
			get { return mEscapeKey; }
			set { mEscapeKey = value; }
		}

		/// <summary>Zoom (per cent) the reports are shown at</summary>
		public int RepoZoomPc
		{
			get { return mRepoZoomPc; }
			set { mRepoZoomPc = value; }
		}

		/// <summary>Font of the reports</summary>
		public string RepoFont
		{
			get { return mRepoFont; }
			set { mRepoFont = value; }
		}
	}
	#endregion
}
