using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using log4net;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// What the programs need from their install: folders and settings beside the program, its
	/// version, images, desktop links, the single instance check, and lists for combo boxes.
	/// </summary>
	internal static class UtilsApp
	{
		private static readonly ILog sLogger = LogManager.GetLogger(typeof(UtilsApp));

		/// <summary>File of the client's settings, beside the program</summary>
		public static readonly string ClientPropsFile = ConstantsPath.PathAppHome + Path.DirectorySeparatorChar + "ClientProps.xml";

		/// <summary>Folder of the program's images, beside the program</summary>
		public static readonly string PathImages = ConstantsPath.PathAppHome + Path.DirectorySeparatorChar + "Images";

		#region Versions
		/// <summary>Version of this program; client and server must have the same</summary>
		public static string AssemblyVersion
		{
			get { return typeof(UtilsApp).Assembly.GetName().Version.ToString(); }
		}

		/// <summary>Version of last year's program (2008-09), whose server the migration reads</summary>
		public const string CsVersionPrv = "8.0.9.5";
		#endregion

		#region Install
		/// <summary>Creates the server's folders beside the program</summary>
		public static void CreatePathsServer()
		{
			foreach (string lPath in new string[] { ConstantsPath.PathTemp, ConstantsPath.PathReports, ConstantsPath.PathXml,
				ConstantsPath.PathBackup, ConstantsPath.PathDb, ConstantsPath.PathTemplates, ConstantsPath.PathTdsFvu,
				ConstantsPath.PathTds24Q, ConstantsPath.PathTds26Q, ConstantsPath.PathTds27Q, ConstantsPath.PathTds27EQ })
			{
				Directory.CreateDirectory(lPath);
			}
		}

		/// <summary>Creates the client's folders beside the program (those it writes to)</summary>
		public static void CreatePathsClient()
		{
			foreach (string lPath in new string[] { ConstantsPath.PathTemp, ConstantsPath.PathReports, ConstantsPath.PathXml })
			{
				Directory.CreateDirectory(lPath);
			}
		}

		/// <summary>
		/// The database layer (tattva2) logs through log4net: makes sure log4net writes somewhere
		/// when the program's configuration gave it nothing.
		/// </summary>
		public static void InitTattvaLogging()
		{
			if (!LogManager.GetRepository(typeof(UtilsApp).Assembly).Configured)
				log4net.Config.BasicConfigurator.Configure(LogManager.GetRepository(typeof(UtilsApp).Assembly));
			sLogger.Info("Logging started, version " + AssemblyVersion);
		}

		/// <summary>Writes the client's settings (ClientProps.xml beside the program)</summary>
		public static void CpSerialize(ClientProps pProps)
		{
			using (StreamWriter lWriter = new StreamWriter(ClientPropsFile, false))
			{
				new XmlSerializer(typeof(ClientProps)).Serialize(lWriter, pProps);
			}
		}

		/// <summary>Reads the client's settings; null when there are none</summary>
		public static ClientProps CpDeserialize()
		{
			if (!File.Exists(ClientPropsFile))
				return null;
			using (StreamReader lReader = new StreamReader(ClientPropsFile))
			{
				return (ClientProps)new XmlSerializer(typeof(ClientProps)).Deserialize(lReader);
			}
		}

		/// <summary>
		/// A link on the user's desktop that opens pTarget (a program is run with mono, any other
		/// file with its viewer): a .desktop file.
		/// </summary>
		public static void CreateDesktopLink(string pTarget, string pName)
		{
			string lDesktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			if (String.IsNullOrEmpty(lDesktop))
				lDesktop = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Desktop");
			Directory.CreateDirectory(lDesktop);
			string lExec = pTarget.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)
				? "mono \"" + pTarget + "\"" : "xdg-open \"" + pTarget + "\"";
			string lFile = Path.Combine(lDesktop, pName + ".desktop");
			File.WriteAllText(lFile, "[Desktop Entry]\nType=Application\nName=" + pName + "\nExec=" + lExec +
				"\nPath=" + Path.GetDirectoryName(Path.GetFullPath(pTarget)) + "\nTerminal=false\n");
		}
		#endregion

		#region Instances
		/// <summary>Whether this program runs already in another process, which is given</summary>
		public static bool MultiInstance(out Process pRunning)
		{
			pRunning = null;
			Process lMe = Process.GetCurrentProcess();
			string lExe = Path.GetFileName(Assembly.GetEntryAssembly() != null ? Assembly.GetEntryAssembly().Location : "");
			foreach (Process lProc in Process.GetProcessesByName(lMe.ProcessName))
			{
				if (lProc.Id == lMe.Id || !RunsProgram(lProc, lExe))
					continue;
				pRunning = lProc;
				return true;
			}
			return false;
		}

		/// <summary>Under mono every program is "mono": the command line tells which it runs</summary>
		private static bool RunsProgram(Process pProc, string pExe)
		{
			string lCmdLine = "/proc/" + pProc.Id + "/cmdline";
			if (!File.Exists(lCmdLine) || pExe.Length == 0)
				return true;
			try
			{
				return File.ReadAllText(lCmdLine).Contains(pExe);
			}
			catch (IOException)
			{
				return false;
			}
		}

		/// <summary>Brings the window of the other instance to the front (xdotool where present)</summary>
		public static void BringWindowToFront(Process pProcess)
		{
			if (pProcess == null)
				return;
			try
			{
				Process.Start(new ProcessStartInfo("xdotool", "search --pid " + pProcess.Id + " windowactivate") { UseShellExecute = false });
			}
			catch (Exception ex)
			{
				sLogger.Warn("Could not bring process " + pProcess.Id + " to the front", ex);
			}
		}
		#endregion

		#region Images
		/// <summary>The image of the given name from the Images folder; a blank one when it is missing</summary>
		public static Image GetBitmap(string pName)
		{
			foreach (string lExt in new string[] { ".png", ".bmp", ".jpg", ".gif" })
			{
				string lFile = Path.Combine(PathImages, pName + lExt);
				if (File.Exists(lFile))
					return Image.FromFile(lFile);
			}
			return new Bitmap(16, 16);
		}

		/// <summary>The icon of the given name as an image; a blank one when it is missing</summary>
		public static Image GetIconAsImage(string pName)
		{
			string lFile = Path.Combine(PathImages, pName + ".ico");
			if (File.Exists(lFile))
			{
				using (Icon lIcon = new Icon(lFile))
					return lIcon.ToBitmap();
			}
			return GetBitmap(pName);
		}
		#endregion

		#region Lists
		/// <summary>
		/// Display texts and values paired into list items, added to pList (or a new list), sorted by
		/// text when pSort is set (with pComparer, or by the items' own order).
		/// </summary>
		public static IList StringPairs(string[] pDescs, Array pValues, bool pSort, IComparer pComparer, IList pList)
		{
			ArrayList lItems = new ArrayList();
			for (int i = 0; i < pDescs.Length && i < pValues.Length; i++)
				lItems.Add(new ListControlItem(pDescs[i], pValues.GetValue(i)));
			if (pSort)
				lItems.Sort(pComparer);
			IList lList = (pList == null) ? new ArrayList() : pList;
			foreach (object lItem in lItems)
				lList.Add(lItem);
			return lList;
		}

		public static IList StringPairs(string[] pDescs, Array pValues, bool pSort)
		{
			return StringPairs(pDescs, pValues, pSort, null, null);
		}

		/// <summary>No / Yes (values 1 / 2), with pBlank first a blank one (0)</summary>
		public static IList YesNoList(bool pBlank)
		{
			ArrayList lList = new ArrayList();
			if (pBlank)
				lList.Add(new ListControlItem("", 0));
			return StringPairs(iYesNo.sNoYes, iYesNo.iNoYes, false, null, lList);
		}

		public static IList YesNoList()
		{
			return YesNoList(false);
		}
		#endregion

		/// <summary>The value a field of the type has when nothing is entered</summary>
		public static object GetDefaultValueForType(Type pType)
		{
			if (pType == null)
				return null;
			if (pType == typeof(string))
				return String.Empty;
			return pType.IsValueType ? Activator.CreateInstance(pType) : null;
		}
	}
}
