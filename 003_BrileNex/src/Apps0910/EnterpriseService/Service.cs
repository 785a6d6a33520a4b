/*
 * Hosts the server as a Windows service. The service object holds the shared Server instance and
 * starts it on a worker thread when the service starts. On stop or system shutdown it removes the
 * server's remoting channel and then takes a backup without reports.
 */
using System.ServiceProcess;

using log4net;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.EnterpriseService
{
	internal class Service : ServiceBase
	{
		#region Designer

		private Server mServer = Server.Instance;

		/// <summary>
		/// InitializeComponent sets a fixed ServiceName, and PostInitialisation then overwrites it
		/// with sServiceName. The year-tagged name is therefore the one in effect, and it matches
		/// the installer.
		/// </summary>
		public Service()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			PostInitialisation();			
		}
		
		/// <summary>
		/// Post Ctor initializations.
		/// </summary>
		private void PostInitialisation()
		{
			ServiceName = sServiceName;
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			CanShutdown = true;
			ServiceName = "compuTax.EnterpriseService";
		}
		#endregion
		
		public static readonly string sServiceName = "COMPUTAX ENTERPRISE SERVICE " + ConstantsYears.YearShort;
		private static ILog sLogger = LogManager.GetLogger(typeof(Service));


		#region Service Operations

		/// <summary>
		/// Start runs on its own thread so OnStart returns to the service control manager at once.
		/// An exception rethrown by Start is not caught on that thread.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			sLogger.Debug("Service::OnStart");
			
			System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(StartServer));
			t.Start();
		}

		private void StartServer()
		{
			sLogger.Debug("Service::OnStart::Thread");

			// Start Server
			mServer.Start();
		}

		/// <summary>
		/// The channel is removed before the backup runs, and a RemoteServerException from Backup
		/// propagates out of OnStop.
		/// </summary>
		protected override void OnStop()
		{
			sLogger.Debug("Service::OnStop");
			
			// Stop Server
			mServer.Stop();

			DailyBackup();
		}

		private void DailyBackup()
		{
			BackupOptions opts = new BackupOptions();
			opts.Reports = false;

			mServer.Backup(opts);
		}

		/// <summary>
		/// Called on system shutdown because CanShutdown is set in InitializeComponent. It does the
		/// same two steps as OnStop.
		/// </summary>
		protected override void OnShutdown()
		{
			// Stop Server
			mServer.Stop();

			DailyBackup();
		}
		#endregion
	}
}
