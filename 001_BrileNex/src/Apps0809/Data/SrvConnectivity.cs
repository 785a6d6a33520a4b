using System;
using System.Collections;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace BrileNex.Apps0809.Data
{
	/// <summary>
	/// The connection to a server of the 2008-09 program.
	/// </summary>
	public interface iSrvConnectivity
	{
		string IpAddress { get; set; }
		object RemoteObject { get; }
		bool ServerIsConnected { get; }
		void ConnectToServer();
		void DisconnectFromServer();
	}

	/// <summary>
	/// Reaches the 2008-09 server over .NET Remoting (TCP) at IpAddress, port PORTNO_REMOTING.
	/// </summary>
	public class SrvConnectivity : iSrvConnectivity
	{
		/// <summary>Port the 2008-09 server listens on (the port base, 30030, + 8).</summary>
		public const int PORTNO_REMOTING = 30038;
		public const string RemotingName = "COMPUTAX_ENTERPRISE_SERVICE";
		private const string sChannelName = "tcp0809";
		private static readonly object sLock = new object();

		private string mVersion;
		private string mIpAddress = "127.0.0.1";
		private object mRemoteObject = null;
		private bool mConnected = false;

		/// <param name="pVersion">version of the 2008-09 program this connection is made for</param>
		public SrvConnectivity(string pVersion)
		{
			mVersion = pVersion;
		}

		public string IpAddress
		{
			get { return mIpAddress; }
			set { mIpAddress = value; }
		}

		public object RemoteObject { get { return mRemoteObject; } }

		public bool ServerIsConnected { get { return mConnected; } }

		private string Url
		{
			get { return "tcp://" + mIpAddress + ":" + PORTNO_REMOTING + "/" + RemotingName; }
		}

		/// <summary>
		/// Makes the proxy of the server's object; the server counts as connected when its port answers.
		/// </summary>
		public void ConnectToServer()
		{
			lock (sLock)
			{
				if (ChannelServices.GetChannel(sChannelName) == null)
				{
					IDictionary lProps = new Hashtable();
					lProps["name"] = sChannelName;
					ChannelServices.RegisterChannel(new TcpClientChannel(lProps, new BinaryClientFormatterSinkProvider()), false);
				}
			}
			mRemoteObject = Activator.GetObject(typeof(MarshalByRefObject), Url);
			mConnected = PortAnswers();
		}

		public void DisconnectFromServer()
		{
			mRemoteObject = null;
			mConnected = false;
		}

		private bool PortAnswers()
		{
			try
			{
				using (TcpClient lClient = new TcpClient())
				{
					IAsyncResult lRes = lClient.BeginConnect(mIpAddress, PORTNO_REMOTING, null, null);
					bool lOk = lRes.AsyncWaitHandle.WaitOne(3000) && lClient.Connected;
					if (lOk) lClient.EndConnect(lRes);
					return lOk;
				}
			}
			catch (Exception)
			{
				// a wrong or empty address counts as a server not reached
				return false;
			}
		}
	}

	/// <summary>
	/// An open connection to the 2008-09 server and its income-tax service, as the migration uses it.
	/// </summary>
	public class CurrYearConn
	{
		private SrvConnectivity mConn;
		private BrileNex.ITax0809.Data.iSrvITax mITax;

		public CurrYearConn(string pIpAddress, string pVersion)
		{
			mConn = new SrvConnectivity(pVersion);
			mConn.IpAddress = pIpAddress;
			mConn.ConnectToServer();
			mITax = (BrileNex.ITax0809.Data.iSrvITax)mConn.RemoteObject;
		}

		public iSrvConnectivity Conn { get { return mConn; } }

		public BrileNex.ITax0809.Data.iSrvITax ITax { get { return mITax; } }
	}
}
