/*
 * Screens hold the client's manager through this interface, since MdiManager is passed wherever an
 * iClientInterface is expected. Each screen uses only the members it needs. FrmRestore sends
 * through Connection.RemoteObject, and FrmBillRcptAdj reads ITax.CurrentClient and calls Bylg.
 * Both report caught failures through DisplayException.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Billg0910.Forms;
using BrileNex.Billg0910.Reports;
using BrileNex.eTds0910.Forms;
using BrileNex.eTds0910.Reports;
using BrileNex.Fa0910.Forms;
using BrileNex.Fa0910.Reports;
using BrileNex.ITax0910.Forms;
using BrileNex.ITax0910.Reports;

namespace BrileNex.Apps0910.Forms
{
	/// <summary>
	/// What the screens get from the client's manager (MdiManager): the connection, the module
	/// interfaces, the report managers, the child form handling and the files kept with the server.
	/// </summary>
	internal interface iClientInterface
	{
		#region Connection & access
		iSrvConnectivity Connection { get; }
		ClientProps Props { get; set; }
		iGuiAccessMgmt AccessMgmt { get; }
		ePermission Permit(eAccessMngmnt acm);
		void Login();
		void Logout();
		void LoginFailure();
		#endregion

		#region Modules
		iGuiITax ITax { get; }
		iGuiBylg Bylg { get; }
		iGuiFa Fa { get; }
		iGuiTds Tds { get; }
		IMigrationJob GetMigrationService();
		#endregion

		#region Reports
		iClientReportManager RepManager { get; }
		iBylgReportManager BylgRepManager { get; }
		iFaReportManager FaRepManager { get; }
		iTdsReportManager TdsRepManager { get; }
		#endregion

		#region Child forms & errors
		/// <summary>
		/// LoadAForm receives the child forms, and DisplayException is what the forms here call
		/// from their catch blocks.
		/// </summary>
		void LoadAForm(Form pForm);
		bool CloseForms();
		void DisplayException(Exception exc);
		#endregion

		#region Files with the server
		void SaveFileWithServer(string pFilename, string pLocalFilePath, bool oHistoryFile);
		void SaveXmlFileWithServer(string pFilename, string pLocalFilePath, bool pOverwrite);
		/// <summary>
		/// Two overloads save a TDS text file: one keyed by form number with a FileInfo, the other
		/// by module with a local path.
		/// </summary>
		void SaveTdsTxtFileWithServer(int pFormNo, string pFilename, FileInfo pLocalFile, bool pOverwrite);
		void SaveTdsTxtFileWithServer(string pFilename, eModules pModu, string pLocalFilePath, bool pOverwrite);
		FileInfo GetFileFromServer(string filename);
		ServerFileInfo[] GetFilesSavedWithServer();
		void DeleteOpFileFromServer(string sFileNm);
		#endregion
	}
}
