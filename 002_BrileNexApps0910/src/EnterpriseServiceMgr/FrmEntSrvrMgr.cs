/*
 * Manages the Windows service from a setup form: it installs and uninstalls the service executable
 * by running InstallUtil.exe, then decides success by searching the install log for fixed text.
 * Start and stop go through the serviceController field, whose ServiceName is set in
 * PostInitialisation, so that field is only valid after the constructor finishes. Other buttons
 * write a client properties file holding this host's IP addresses, run the server in-process,
 * request a backup or create a desktop shortcut. The install, uninstall and IP handlers all block
 * the UI thread until their work ends.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Runtime.Remoting;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.Library;

namespace BrileNex.Apps0910.EnterpriseServiceMgr
{
	public partial class FrmEntSrvrMgr : Form
	{
		/// <summary>
		/// Relative to the parent of the system folder, so with the system folder at
		/// Windows\System32 this resolves under the Windows directory.
		/// </summary>
		private const String cInstallUtilRelativePath = @"Microsoft.NET\Framework\v2.0.50727\InstallUtil.exe";
		/// <summary>
		/// Depends on ConstantsYears.YearShort; the file must sit in the same folder as this
		/// manager's executable, or install and uninstall refuse to run.
		/// </summary>
		private static readonly String cEnterpriseServiceExeName = "CompuTax.Service." + ConstantsYears.YearShort + ".exe";
		/// <summary>
		/// Name of the log InstallUtil writes beside the service executable; both verification
		/// methods read it from this form's own folder.
		/// </summary>
		private static readonly String cEnterpriseServiceInstLog = "CompuTax.Service." + ConstantsYears.YearShort + ".InstallLog";
		/// <summary>
		/// Both strings must match InstallUtil's log text exactly; any difference makes
		/// verification report failure even when the operation succeeded.
		/// </summary>
		private static readonly String cEnterpriseServiceInstallSuccess = "Service " + Service.sServiceName + " has been successfully installed.";
		private static readonly String cEnterpriseServiceUninstallSuccess = "Service " + Service.sServiceName + " was successfully removed from the system.";
		/// <summary>
		/// Looked up under HKEY_LOCAL_MACHINE; its presence is taken as proof that SQL Server
		/// Compact is installed.
		/// </summary>
		private static readonly String cSqlCeRegistryPath = @"SOFTWARE\Microsoft\Microsoft SQL Server Compact Edition\v3.1";

		private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(FrmEntSrvrMgr));

		public FrmEntSrvrMgr()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because PostInitialisation writes to controls that
			// InitializeComponent creates.
			PostInitialisation();
		}

		/// <summary>
		/// Puts the assessment year in the title and binds serviceController to
		/// Service.sServiceName, so the start and stop buttons act on that service. It then calls
		/// SetupIpAddresses with null to fill the IP label.
		/// </summary>
		private void PostInitialisation()
		{
			Text = " COMPUTAX  Setup  Software   |   Ass-Yr. " + ConstantsYears.YearAss;

			ToolTip lToolTip = new ToolTip();
			lToolTip.SetToolTip(btnIpAddresses, "Creates a File with Server Configurataion Required & Used by the Client . . .");
			lToolTip.SetToolTip(btnMySql, "Sets MySql Folder selected by the User . . .");
			lToolTip.SetToolTip(btnCreateIcon, "Creates a Desktop Shortcut for CompuTax Server . . .");

			serviceController.ServiceName = Service.sServiceName;
			lblVersion.Text = "Server Version : 9.0.10.5";
			SetupIpAddresses(null);
		}

		/// <summary>
		/// With null, fills the label: two host addresses a and b give "In Use :\n  a\n  b".
		/// Otherwise it fills pProps.IpAddresses, one string per address. A host with no addresses
		/// gives just "In Use :" or an empty array.
		/// </summary>
		private void SetupIpAddresses(ClientProps pProps)
		{
			IPAddress[] lIpAddresses = Dns.GetHostAddresses(Dns.GetHostName());
			if (pProps == null)
			{
				StringBuilder lSb = new StringBuilder("In Use :");
				foreach (IPAddress lIpAddr in lIpAddresses)
				{
					lSb.Append("\n  " + lIpAddr);
				}
				lblIpAddresses.Text = lSb.ToString();
			}
			else
			{
				pProps.IpAddresses = new String[lIpAddresses.Length];
				for (Int32 i = 0; i < lIpAddresses.Length; i++)
				{
					pProps.IpAddresses[i] = lIpAddresses[i].ToString();
				}
			}
		}


		// // // // // // // // // // // // // // // // // //

		private void ClickBtnSrvcInstall(Object sender, EventArgs e)
		{
			InstallCompuTaxService();
		}

		/// <summary>
		/// Returns true only when both files exist and the log contains the success text; if either
		/// file is missing it shows both paths and returns false without running anything.
		/// </summary>
		private Boolean InstallCompuTaxService()
		{
			Boolean lSuccess = false;
			DirectoryInfo lWinDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.System));
			DirectoryInfo lTempDirInfo = lWinDir.Parent;
			FileInfo lInstallUtilFileInfo = new FileInfo(lTempDirInfo.FullName + Path.DirectorySeparatorChar + cInstallUtilRelativePath);

			FileInfo lSelfExeInfo = new FileInfo(Application.ExecutablePath);
			DirectoryInfo lSelfDirInfo = lSelfExeInfo.Directory;

			FileInfo lExeServiceFileInfo = new FileInfo(lSelfDirInfo.FullName + Path.DirectorySeparatorChar + cEnterpriseServiceExeName);
			if (lInstallUtilFileInfo.Exists && lExeServiceFileInfo.Exists)
			{
				// The argument is quoted so a path with spaces reaches InstallUtil as one
				// argument; RunProcess waits for exit, so the log is complete before it is read.
				RunProcess(lSelfDirInfo.FullName, lInstallUtilFileInfo.FullName, "\"" + lExeServiceFileInfo.FullName + "\"");

				lSuccess = VerifyServiceInstallation(lSelfDirInfo);
			}
			else
			{
				MessageBox.Show("One of the following files not found:\n" + lInstallUtilFileInfo.FullName + "\n" + lExeServiceFileInfo.FullName + "\n\nContact Helix Softworks");
			}
			return lSuccess;
		}

		/// <summary>
		/// OpenRead throws if the log file is absent, and nothing here catches that. Success is a
		/// plain substring match on the whole log text.
		/// </summary>
		private Boolean VerifyServiceInstallation(DirectoryInfo pBaseDir)
		{
			Boolean lSuccess = false;

			FileInfo lInstallLogFile = new FileInfo(pBaseDir.FullName + Path.DirectorySeparatorChar + cEnterpriseServiceInstLog);
			StreamReader lStreamReader = new StreamReader(lInstallLogFile.OpenRead());
			String lContents = lStreamReader.ReadToEnd();
			lStreamReader.Close();

			if (lContents.IndexOf(cEnterpriseServiceInstallSuccess) > -1)
			{
				MessageBox.Show("Successfully Completed . . ", "Verify Service Installation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				lSuccess = true;
			}
			else
			{
				MessageBox.Show("SUCCESS COULD NOT BE VERIFIED :\nSearch for : " + cEnterpriseServiceInstallSuccess + "\n" + lContents);
			}
			return lSuccess;
		}
		// // // // // // // // // // // // // // // // // //

		private void ClickBtnSrvcStart(Object sender, EventArgs e)
		{
			StartCompuTaxService();
		}

		private void StartCompuTaxService()
		{
			if (StartServiceValidation())
			{
				try
				{
					// Refresh is needed because ServiceController caches Status; without it the
					// check could use a state from before a start or stop made elsewhere.
					serviceController.Refresh();
					if (serviceController.Status == ServiceControllerStatus.Stopped)
					{
						// Start only requests the start and does not wait for Running, so the
						// message that follows means the request was accepted.
						serviceController.Start();
						MessageBox.Show(Messages.Srvc_Gen_Started);
					}
					else
					{
						MessageBox.Show(Messages.Srvc_Err_CantStart + '\n' + Messages.Srvc_Gen_NotStopped);
					}
				}
				catch (InvalidOperationException ex)
				{
					MessageBox.Show(Messages.Srvc_Err_NotStarted + UtilsErrors.GetMessages(ex));
				}
				catch (Win32Exception exWin32)
				{
					MessageBox.Show(Messages.Srvc_Err_NotStarted + UtilsErrors.GetMessages(exWin32));
				}
			}
		}

		/// <summary>
		/// Passes when either the registry key exists or sqlcecompact30.dll is in
		/// ConstantsPath.PathAppHome; only when both are missing does it show a stop dialog and
		/// return false.
		/// </summary>
		private Boolean StartServiceValidation()
		{
			Boolean lValid = true;
			// check SQLCE installed or NOT ...
			if (lValid)
			{
				lValid = (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(cSqlCeRegistryPath, false) != null);
				if (!lValid)
				{
					lValid = File.Exists(ConstantsPath.PathAppHome + Path.DirectorySeparatorChar + "sqlcecompact30.dll");
					sLogger.Debug("File: Validity: " + lValid + ": " + ConstantsPath.PathAppHome + Path.DirectorySeparatorChar + "sqlcecompact30.dll");
				}

				if (!lValid)
				{
					MessageBox.Show("SQL Server Compact Edition may NOT be Installed", "DATABASE Not Installed ??", MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
				}
			}
			return lValid;
		}


		private void ClickBtnSrvcStop(Object sender, EventArgs e)
		{
			StopService();
		}

		/// <summary>
		/// Stops only a Running service; any other state, including pending ones, only shows a
		/// message. Stop does not wait for Stopped.
		/// </summary>
		private void StopService()
		{
			try
			{
				serviceController.Refresh();
				if (serviceController.Status == ServiceControllerStatus.Running)
				{
					serviceController.Stop();
					MessageBox.Show(Messages.Srvc_Gen_Stopped);
				}
				else
				{
					MessageBox.Show(Messages.Srvc_Err_CantStop + '\n' + Messages.Srvc_Gen_NotStarted);
				}
			}
			catch (InvalidOperationException ex)
			{
				MessageBox.Show(Messages.Srvc_Err_NotStopped + UtilsErrors.GetMessages(ex));
			}
			catch (Win32Exception exWin32)
			{
				MessageBox.Show(Messages.Srvc_Err_NotStopped + UtilsErrors.GetMessages(exWin32));
			}
		}

		private void ClickBtnSrvcUninstall(Object sender, EventArgs e)
		{
			DirectoryInfo lWinDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.System));
			DirectoryInfo lTempDirInfo = lWinDir.Parent;
			FileInfo lInstallUtilFileInfo = new FileInfo(lTempDirInfo.FullName + Path.DirectorySeparatorChar + cInstallUtilRelativePath);

			FileInfo lSelfExeInfo = new FileInfo(Application.ExecutablePath);
			DirectoryInfo lSelfDirInfo = lSelfExeInfo.Directory;

			FileInfo lExeServiceFileInfo = new FileInfo(lSelfDirInfo.FullName + Path.DirectorySeparatorChar + cEnterpriseServiceExeName);
			if (lInstallUtilFileInfo.Exists && lExeServiceFileInfo.Exists)
			{
				// Uses the /u switch with the same quoting as install, and runs with no window.
				System.Diagnostics.ProcessStartInfo lProcessInfo = new System.Diagnostics.ProcessStartInfo(lInstallUtilFileInfo.FullName, "/u \"" + lExeServiceFileInfo.FullName
					+ "\"");
				lProcessInfo.CreateNoWindow = true;
				lProcessInfo.UseShellExecute = false;
				System.Diagnostics.Process lProcess = System.Diagnostics.Process.Start(lProcessInfo);
				// Polls every 3 seconds on the UI thread, so the form is frozen until InstallUtil
				// exits.
				while (!lProcess.HasExited)
				{
					System.Threading.Thread.Sleep(3000);
				}

				VerifyServiceUninstallation(lSelfDirInfo);
			}
			else
			{
				MessageBox.Show("One of the following files not found:\n" + lInstallUtilFileInfo.FullName + "\n" + lExeServiceFileInfo.FullName + "\n\nContact Helix Softworks");
			}
		}

		/// <summary>
		/// Same log and same substring test as install, but with the removal text; it returns
		/// nothing, so the caller cannot tell the result apart.
		/// </summary>
		private void VerifyServiceUninstallation(DirectoryInfo pBaseDir)
		{
			FileInfo lInstallLogFile = new FileInfo(pBaseDir.FullName + Path.DirectorySeparatorChar + cEnterpriseServiceInstLog);
			StreamReader lStreamReader = new StreamReader(lInstallLogFile.OpenRead());
			String lContents = lStreamReader.ReadToEnd();
			lStreamReader.Close();

			if (lContents.IndexOf(cEnterpriseServiceUninstallSuccess) > -1)
			{
				MessageBox.Show("Successfully Uninstalled . . ", "Verify Service UnInstallation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show("SUCCESS COULD NOT BE VERIFIED :\n" + lContents);
			}
		}

		private void ClickBtnStartManually(Object sender, EventArgs e)
		{
			// Runs the server through its singleton inside this process, without the Windows
			// service.
			Server.Instance.Start();
			MessageBox.Show("STARTED");
		}

		private void ClickBtnBackup(Object sender, EventArgs e)
		{
			Server.Instance.Backup(new BackupOptions());
		}

		/// <summary>
		/// Any exception from filling or serialising the properties shows one generic message; the
		/// exception's details are dropped.
		/// </summary>
		private void ClickBtnIpAddresses(Object sender, EventArgs e)
		{
			try
			{
				ClientProps lProps = new ClientProps();
				SetupIpAddresses(lProps);
				UtilsApp.CpSerialize(lProps);
				MessageBox.Show("Properties File Created . . .\n\nThis File 'ClientProps.xml' is to be copied in the folder '?:\\csITax\\I0708' of all Nodes . . ."
					, "File Successfully Created !!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch
			{
				MessageBox.Show("Could not create Property File !!\n\nPlease Retry . . .", "File Creation Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// lValid becomes true whenever no exception occurs, including when the service was not
		/// Stopped and nothing was started.
		/// </summary>
		private Boolean StartMysqlService()
		{
			Boolean lValid = false;
			try
			{
				srvcMysql.Refresh();
				if (srvcMysql.Status == ServiceControllerStatus.Stopped)
				{
					srvcMysql.Start();
					MessageBox.Show("MySql Service Started  !!");
				}
				else
				{
					MessageBox.Show("Could NOT Start MySql Service  !!");
				}
				lValid = true;
			}
			catch (InvalidOperationException ex)
			{
				MessageBox.Show(Messages.Srvc_Err_NotStarted + UtilsErrors.GetMessages(ex));
			}
			catch (Win32Exception exWin32)
			{
				MessageBox.Show(Messages.Srvc_Err_NotStarted + UtilsErrors.GetMessages(exWin32));
			}
			return lValid;
		}

		private static Int32 RunProcess(String pWorkingDir, String pExeFile, String pParams)
		{
			System.Diagnostics.Process lProcess = new System.Diagnostics.Process();

			System.Diagnostics.ProcessStartInfo lProcessStartInfo = lProcess.StartInfo;
			lProcessStartInfo.FileName = pExeFile;
			lProcessStartInfo.Arguments = pParams;
			lProcessStartInfo.UseShellExecute = false;
			lProcessStartInfo.WorkingDirectory = pWorkingDir;

			// Start is called while the log message is being built, so the process starts even
			// when debug logging is off; moving this call must keep it.
			sLogger.Debug("Running: " + pExeFile + ": " + lProcess.Start());
			// Blocks the caller until the process exits; the exit code is read before Close
			// releases the process.
			lProcess.WaitForExit();
			Int32 lExitCode = lProcess.ExitCode;
			lProcess.Close();

			sLogger.Debug("EXIT CODE: " + lExitCode);
			return lExitCode;
		}

		private static void lProcess_ErrorDataReceived(Object sender, System.Diagnostics.DataReceivedEventArgs e)
		{
			sLogger.Debug("Error:" + e.Data);
		}

		private static void lProcess_OutputDataReceived(Object sender, System.Diagnostics.DataReceivedEventArgs e)
		{
			sLogger.Debug("Output:" + e.Data);
		}

		private void ClickBtnCreateLink(Object sender, EventArgs e)
		{
			// The shortcut targets this manager's own executable, and its name carries the short
			// year.
			UtilsApp.CreateDesktopLink(Application.ExecutablePath, "csServer " + ConstantsYears.YearShort);
		}
	}
}
