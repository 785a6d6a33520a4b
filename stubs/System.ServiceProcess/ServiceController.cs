// Stands in for System.ServiceProcess.ServiceController (the Windows service control manager's client),
// compiled into the service manager only, where it takes the place of Mono's class: under Mono on Linux
// that class hands every call to UnixServiceController, whose members throw NotImplementedException
// (setting ServiceName too, so the window could not open). Here no service control manager exists:
// the named service is never found, and Status, Start and Stop say so as Windows does for a service
// that is not installed (InvalidOperationException). mono-service hosts the server instead (README).
using System.ComponentModel;

namespace System.ServiceProcess
{
	public class ServiceController : Component
	{
		private string mServiceName = String.Empty;

		/// <summary>Name of the service the other members address</summary>
		public string ServiceName
		{
			get { return mServiceName; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				mServiceName = value;
			}
		}

		/// <summary>Nothing is cached here, so there is nothing to refresh</summary>
		public void Refresh()
		{
		}

		public ServiceControllerStatus Status
		{
			get { throw NotFound(); }
		}

		public void Start()
		{
			throw NotFound();
		}

		public void Stop()
		{
			throw NotFound();
		}

		private InvalidOperationException NotFound()
		{
			return new InvalidOperationException("Cannot open service '" + mServiceName + "' on computer '" + Environment.MachineName + "'.",
				new Win32Exception(1060, "No Windows service control manager is here; the server runs under mono-service."));
		}
	}
}
