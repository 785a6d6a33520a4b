// Stands in for the previous year's (2008-09) server, a host that is not here: it serves
// BrileNex.ITax0809.Data.iSrvITax over .NET Remoting at the port and name the 0809 connection
// classes (BrileNex.Apps0809.Data.SrvConnectivity) use, from its own database of the 0809 data
// classes, kept through tattva2.sql on the SQL Server CE stand-in as this year's server keeps its own.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using BrileNex.Apps0809.Data;

namespace Server0809
{
	static class Program
	{
		/// <summary>
		/// Server0809 [database file]: opens (or makes, with the initial data of the 0809 tables)
		/// the database, default cs0809.sdf beside the exe, and serves until stopped.
		/// </summary>
		static void Main(string[] args)
		{
			string lDbFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cs0809.sdf");
			Db0809 lDb = new Db0809(lDbFile);
			lDb.Setup();
			RemoteServer0809.Persistence = lDb;

			BinaryServerFormatterSinkProvider lProvider = new BinaryServerFormatterSinkProvider();
			lProvider.TypeFilterLevel = TypeFilterLevel.Low;
			IDictionary lProps = new Hashtable();
			lProps["name"] = "tcp0809server";
			lProps["port"] = SrvConnectivity.PORTNO_REMOTING;
			ChannelServices.RegisterChannel(new TcpServerChannel(lProps, lProvider), false);
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteServer0809), SrvConnectivity.RemotingName, WellKnownObjectMode.Singleton);

			Console.WriteLine("2008-09 server on port " + SrvConnectivity.PORTNO_REMOTING + ", database " + lDbFile);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
