/*
 * Registers the service with Windows at install time. One process installer runs it under
 * LocalSystem, and one service installer sets it to start automatically, with its names taken from
 * Service.sServiceName.
 */
using System.Configuration.Install;
using System.ServiceProcess;

namespace BrileNex.Apps0910.EnterpriseService
{
	/// <summary>
	/// Summary description for ServiceInstaller.
	/// </summary>
	[System.ComponentModel.RunInstaller(true)]
	public class ServiceInstaller : System.Configuration.Install.Installer
	{
		#region Designer
		protected ServiceProcessInstaller spiEntService;
		protected System.ServiceProcess.ServiceInstaller siEntService;
	
		public ServiceInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();
			
			// These overwrite the designer's fixed names, so the installed service has the same
			// name that Service sets at run time.
			siEntService.ServiceName = Service.sServiceName;
			siEntService.DisplayName = Service.sServiceName;
			siEntService.Description = Service.sServiceName;
		}

		private void InitializeComponent()
		{
			// 
			// spiEntService
			// 
			this.spiEntService = new ServiceProcessInstaller();
			this.siEntService = new System.ServiceProcess.ServiceInstaller();

			// 
			// EntServiceProcessInstaller1
			// 
			this.spiEntService.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.spiEntService.Password = null;
			this.spiEntService.Username = null;
			// 
			// EntServiceInstaller1
			// 
			this.siEntService.Description = "CompuTax Enterprise Service";
			this.siEntService.DisplayName = "CompuTax Enterprise Service";
			this.siEntService.ServiceName = "CompuTax Enterprise Service";
			this.siEntService.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			this.Installers.AddRange(new System.Configuration.Install.Installer[] {this.spiEntService,
																						  this.siEntService});
		}
		#endregion
	}
}
