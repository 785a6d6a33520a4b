/*
 * Fixes product constants and file-system locations. ConstCs gives data file names built from the
 * fiscal-year short form plus fixed help and contact values. ConstantsPath composes each folder
 * path once from the application's base directory, with the Tds folders nested under Tds and Fvu,
 * and it builds temporary file paths inside Temp. The class attribute asserts unrestricted file IO
 * permission for its code.
 */
using System;
using System.IO;


namespace BrileNex.Apps0910.Library
{
	internal static class ConstCs
	{
		public const string CsVersion = "9.0.10.5";

		/// <summary>
		/// With YearShort "0910" this is "cs0910.sdf" and the next one is "lic0910.sdf". These are
		/// the same base names as the fixed CsDbName and LicDbName below, which do not follow
		/// YearShort.
		/// </summary>
		public static readonly string SqlCeDbFileName = 
			"cs" + ConstantsYears.YearShort + ".sdf";
		public static readonly string SqlCeLicFileName = 
			"lic" + ConstantsYears.YearShort + ".sdf";
		public static readonly string SqlCeDbPassword = "<SQLCE_DB_PASSWORD>";

		public const string CsBakGImgSrvr = "csBgImgS";
		public const string CsBakGImgCly = "csBgImgC";
		public const string CsLogo = "csLogo";

		public const string CsName = "SAMPLE SOFTWARE HOUSE";

		public const string CsMailAcc = "mail@vendor.example";
		public const string CsErrAcc = "error@vendor.example";
		public const string CsLcnsAcc = "license@vendor.example";

		public const string CsWebSite = "www.vendor.example";
		
		public const string CsTele1 = "(000) 00000000";
		
		public const string CsAddrs = 
			"1, Sample House,\n" +
			"Sample Street,\n" + 
			"Sample City - 000 000.";

		public const int DemoCount = 15;

		/// <summary>
		/// This fixed text equals ConstantsPath.FileHelpChm only while YearShort is "0910", since
		/// that one is built from YearShort.
		/// </summary>
		public const string CsHelpFile = "csHelp0910.chm";

		public const string CsDbName = "cs0910";
		public const string LicDbName = "lic0910";
	}

	/// <summary>
	/// Paths & Folders.
	/// </summary>
	[System.Security.Permissions.FileIOPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Unrestricted=true)]
	internal static class ConstantsPath 
	{
		#region Folder & File Names

		/// <summary>
		/// Each folder name is a single path segment joined to PathAppHome below.
		/// </summary>
		public const string FolderTemp = "Temp";
		public const string FolderReports = "Reports";
		public const string FolderXml = "Xml";
		public const string FolderBackup = "Backup";//						-Folder
		public const string FolderData = "SdfData";	//						-Folder
		public const string FolderTemplates = "Templates";

		public static readonly string FileHelpChm = "csHelp"+ ConstantsYears.YearShort + ".chm";

		public const string CsTdsFvuBat = "CsTdsFvu.bat";//					- File
		public const string FolderTds = "Tds";		//							-Folder
			public const string FolderTdsFvu = "Fvu";//							-Folder
			public const string FolderTds24Q = "24Q";//							-Folder
			public const string FolderTds26Q = "26Q";//							-Folder
			public const string FolderTds27Q = "27Q";//							-Folder
			public const string FolderTds27EQ = "27EQ";//							-Folder

		#endregion
	
		#region Paths & Construction

		/// <summary>
		/// The trailing separator is trimmed because every path below appends its own, so a base of
		/// C:\App\ gives C:\App\Backup rather than C:\App\\Backup.
		/// </summary>
		public static readonly string PathAppHome = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
		/// <summary>
		/// Parent of the application folder: the trimmed C:\App gives C:\. Without the trim,
		/// GetParent on C:\App\ would return C:\App itself.
		/// </summary>
		public static readonly string PathBase = 
			System.IO.Directory.GetParent(PathAppHome).FullName;
		public static readonly string PathBackup = PathAppHome + Path.DirectorySeparatorChar + FolderBackup;
		public static readonly string PathTemp = PathAppHome + Path.DirectorySeparatorChar + FolderTemp;
		public static readonly string PathReports = PathAppHome + Path.DirectorySeparatorChar + FolderReports;
		public static readonly string PathTemplates = PathAppHome + Path.DirectorySeparatorChar + FolderTemplates;
		public static readonly string PathXml = PathAppHome + Path.DirectorySeparatorChar + FolderXml;
		public static readonly string PathHelp = PathAppHome + Path.DirectorySeparatorChar + FileHelpChm;
		public static readonly string PathDb = PathAppHome + Path.DirectorySeparatorChar + FolderData;


		public static readonly string PathTds = PathAppHome + Path.DirectorySeparatorChar + FolderTds;
		/// <summary>
		/// Fvu sits under Tds, and the batch file sits under Fvu: PathAppHome\Tds\Fvu\CsTdsFvu.bat.
		/// </summary>
		public static readonly string PathTdsFvu = PathAppHome + Path.DirectorySeparatorChar + FolderTds + Path.DirectorySeparatorChar + FolderTdsFvu;
		public static readonly string PathTdsFvuBat = PathAppHome + Path.DirectorySeparatorChar + FolderTds + Path.DirectorySeparatorChar + FolderTdsFvu + Path.DirectorySeparatorChar + CsTdsFvuBat;

		/// <summary>
		/// Each of these folders sits directly under Tds, for example PathAppHome\Tds\24Q.
		/// </summary>
		public static readonly string PathTds24Q = PathAppHome + Path.DirectorySeparatorChar + FolderTds + Path.DirectorySeparatorChar + FolderTds24Q;
		public static readonly string PathTds26Q = PathAppHome + Path.DirectorySeparatorChar + FolderTds + Path.DirectorySeparatorChar + FolderTds26Q;
		public static readonly string PathTds27EQ = PathAppHome + Path.DirectorySeparatorChar + FolderTds + Path.DirectorySeparatorChar + FolderTds27EQ;
		public static readonly string PathTds27Q = PathAppHome + Path.DirectorySeparatorChar + FolderTds + Path.DirectorySeparatorChar + FolderTds27Q;
		#endregion

		#region Operations on Paths
		/// <summary>
		/// NOT Serializable.
		/// </summary>
		/// <returns></returns>
		public static string GenerateTempFilePath()
		{
			// Only builds the name: "R" plus the current DateTime tick count, with no extension,
			// in the Temp folder. No file or folder is created here.
			return PathTemp+Path.DirectorySeparatorChar+"R"+DateTime.Now.Ticks.ToString(); 
		}
		#endregion
	}
}
