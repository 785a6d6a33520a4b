/*
 * Drives the service manager's window through reflection. Manager shows FrmEntSrvrMgr, clicks
 * private buttons or calls private handlers, and a 50 ms timer closes every modal box after
 * keeping its text in Messages. Manager derives from MarshalByRefObject, so a NewInstall can make
 * one in its own application domain and the test calls it across. The tests that need their own
 * server do that; the others use a Manager of this domain, created for each test and disposed
 * after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.EnterpriseServiceMgr;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;

namespace BrileNex.Tests.ServerProgram
{
	/// <summary>
	/// The service manager's window (FrmEntSrvrMgr) shown as Program.Main shows it, in the domain it
	/// is made in. Buttons are clicked, the hidden ones (BACKUP, Start Manually) through their
	/// handlers; a timer closes the message boxes, keeping their text.
	/// </summary>
	public sealed class Manager : MarshalByRefObject, IDisposable
	{
		/// <summary>
		/// Filled by the timer; read across domains through Messages, which hands out a copy.
		/// </summary>
		private readonly List<string> mMessages = new List<string>();
		private readonly Timer mTimer = new Timer { Interval = 50 };
		private readonly FrmEntSrvrMgr mFrm = new FrmEntSrvrMgr();

		public Manager()
		{
			mTimer.Tick += delegate
			{
				// Only modal forms are closed, so the manager window, shown modeless, stays open.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal).ToArray())
				{
					// The message is the first non-public string field that is set and differs
					// from the caption; a box with no such field adds null.
					mMessages.Add(f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string))
						.Select(x => (string)x.GetValue(f)).FirstOrDefault(s => s != null && s != f.Text));
					f.Close();
				}
			};
			mTimer.Start();
			// Show followed by DoEvents lets the window load before any button is clicked.
			mFrm.Show();
			Application.DoEvents();
		}

		public string[] Messages { get { return mMessages.ToArray(); } }

		/// <summary>
		/// Read in the domain the Manager lives in, so a Manager from InDomain reports that
		/// domain's server.
		/// </summary>
		public ServerState ServerState { get { return Server.Instance.State; } }

		public void Click(string pButton)
		{
			((Button)typeof(FrmEntSrvrMgr).GetField(pButton, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mFrm)).PerformClick();
		}

		public void Handler(string pName)
		{
			// The handler gets the form as sender, as a click would give it, which reaches buttons
			// that are not shown.
			typeof(FrmEntSrvrMgr).GetMethod(pName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mFrm, new object[] { mFrm, EventArgs.Empty });
		}

		public void Dispose()
		{
			mTimer.Dispose();
			mFrm.Dispose();
		}
	}

	/// <summary>The service manager's jobs (section 2 of the jobs list) that run here.</summary>
	[Collection("Server")]
	public class ServiceManagerTests : IDisposable
	{
		private readonly Manager mMgr = new Manager();

		public void Dispose()
		{
			mMgr.Dispose();
		}

		[Fact]
		public void ClientPropertiesFileNamesThisHostsAddresses()
		{
			// Deleted first so the message comes from creating a new file, and deleted again in
			// the finally.
			File.Delete(UtilsApp.ClientPropsFile);
			try
			{
				mMgr.Click("btnIpAddresses");

				// Exactly one box must show, and the file's addresses must equal this host's
				// addresses in the same order.
				Assert.StartsWith("Properties File Created", Assert.Single(mMgr.Messages));
				Assert.Equal(Dns.GetHostAddresses(Dns.GetHostName()).Select(a => a.ToString()), UtilsApp.CpDeserialize().IpAddresses);
			}
			finally
			{
				File.Delete(UtilsApp.ClientPropsFile);
			}
		}

		[Fact]
		public void DesktopShortcutRunsTheManager()
		{
			string lDesktop = Path.Combine(Path.GetTempPath(), "desk" + Path.GetRandomFileName());
			string lWas = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
			// The desktop folder is pointed at a temporary one and restored afterwards, so no real
			// desktop gets the file.
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", lDesktop);
			try
			{
				mMgr.Click("btnCreateIcon");

				// The shortcut's name carries the short year; its Exec line runs the executable
				// under mono.
				string lLink = File.ReadAllText(Path.Combine(lDesktop, "csServer " + ConstantsYears.YearShort + ".desktop"));
				Assert.Contains("Exec=mono \"" + Application.ExecutablePath + "\"", lLink);
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", lWas);
				if (Directory.Exists(lDesktop)) Directory.Delete(lDesktop, true);
			}
		}

		[Fact]
		public void StartManuallyRunsTheServerInTheManager()
		{
			// a new install's manager, so that this domain's server keeps its state
			using (ServerJobsTests.NewInstall lInstall = new ServerJobsTests.NewInstall(false))
			using (Manager lMgr = lInstall.InDomain<Manager>())
			{
				lMgr.Handler("ClickBtnStartManually");

				Assert.Equal("STARTED", Assert.Single(lMgr.Messages));
				Assert.Equal(ServerState.Started, lMgr.ServerState);
				// A connection made in this domain must reach the server started in the other one.
				SrvConnectivity lConn = new SrvConnectivity();
				lConn.ConnectToServer();
				Assert.True(lConn.ServerIsConnected);
			}
		}

		[Fact]
		public void BackupZipsTheDatabaseAndTheReports()
		{
			// the manager beside a running server
			using (ServerJobsTests.NewInstall lInstall = new ServerJobsTests.NewInstall())
			using (Manager lMgr = lInstall.InDomain<Manager>())
			{
				// A file put in the reports folder must come back inside the backup.
				File.WriteAllText(Path.Combine(lInstall.Dir, ConstantsPath.FolderReports, "R1.txt"), "a report");

				lMgr.Handler("ClickBtnBackup");

				// Exactly one backup zip is expected in the backup folder.
				string lZip = Assert.Single(Directory.GetFiles(Path.Combine(lInstall.Dir, ConstantsPath.FolderBackup), "Backup_*.zip"));
				using (ZipFile lZipFile = new ZipFile(lZip))
				{
					lZipFile.Password = ZipBackup.cBackupPwd;
					// The database entry's size must equal the database file's length.
					Assert.Equal(new FileInfo(Path.Combine(lInstall.Dir, ConstantsPath.FolderData, ConstCs.SqlCeDbFileName)).Length, lZipFile.GetEntry(ConstCs.SqlCeDbFileName).Size);
					MemoryStream lReports = new MemoryStream();
					// The reports entry is itself a zip. It is copied into memory and opened to
					// find R1.txt.
					lZipFile.GetInputStream(lZipFile.GetEntry(ZipBackup.ZipReports)).CopyTo(lReports);
					using (ZipFile lInner = new ZipFile(lReports))
						Assert.NotNull(lInner.GetEntry("R1.txt"));
				}
			}
		}
	}
}
