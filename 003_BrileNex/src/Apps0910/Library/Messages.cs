/*
 * Holds, as constants, the texts the screens show in message boxes, captions and tool tips,
 * grouped into general texts, screen-specific texts and those of the service manager. Names with
 * Hdg mark short headings and names with Msg mark the longer bodies; the blank line inside many
 * texts separates a first line from its detail.
 */
namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// Texts of the messages, captions and tool tips shown by the screens.
	/// </summary>
	internal static class Messages
	{
		#region General
		public const string Err_Caption_Gen = "Error !!";
		/// <summary>
		/// Ends with a blank line so the error detail can be appended right after it.
		/// </summary>
		public const string Err_Prefix_Gen = "An Error has Occured . . .\n\n";
		/// <summary>
		/// Gen_DataNotSaved and Gui_MsgSaveChanges ask the same question in different words; they
		/// are separate constants, so editing one leaves the other unchanged.
		/// </summary>
		public const string Gen_DataNotSaved = "The Changes made have NOT been Saved !!\n\nWould you like to SAVE them now ??";
		public const string Gen_HdgClearStartFresh = "Clear & Start Fresh ??";
		public const string Gen_HdgInvalidDate = "Invalid Date !!";
		public const string Gen_HdgInvalidSelection = "Invalid Selection !!";
		public const string Gen_InvalidSelection = "The Selection is not Valid . . .\n\nPlease Select Correctly & Proceed.";
		public const string Gen_HdgModuleSaved = "Module Saved . . .";
		public const string Gen_HdgWarning = "Warning !!";
		public const string Gen_HdgWarningUnSaved = "Unsaved Changes !!";
		public const string Gen_MsgClear_Start = "All the Entries on this screen will be Cleared . . .\n\nClear & Start Fresh ??";
		public const string Gen_Msg_CodeIsEmpty = "The CODE can not be Empty !!";
		public const string Gen_Msg_NameIsEmpty = "The NAME can not be Empty !!";
		public const string Csv_Msg_NoData = "No valid Entries found to Import . . .";
		/// <summary>
		/// These three texts describe the expected format to the user; nothing in this class checks
		/// it.
		/// </summary>
		public const string Wrong_PanNo = "Invalid PAN !!\n\n[ 5 Letters, 4 Digits & 1 Letter, e.g. ABCDE1234F ]";
		public const string Wrong_TanNo = "Invalid TAN !!\n\n[ 4 Letters, 5 Digits & 1 Letter, e.g. ABCD12345E ]";
		public const string Wrong_PinCd = "Invalid PIN Code !!\n\n[ 6 Digits, not starting with 0 ]";
		#endregion

		#region Screens
		/// <summary>
		/// The Gui_ texts serve the common buttons of the entry screens, while texts named after a
		/// form belong to that one screen.
		/// </summary>
		public const string Gui_HdgSaveChanges = "Save Changes ??";
		public const string Gui_MsgSaveChanges = "The Changes made have NOT been Saved . . .\n\nSave them now ??";
		public const string Gui_HdgValidationError = "Validation Error !!";
		public const string Gui_ToolTip_BtnClear = "Clear the Entries & Start Fresh . . .";
		public const string Gui_ToolTip_BtnDel = "Delete the Selected Entry . . .";
		public const string Gui_ToolTip_BtnNew = "Add a New Entry . . .";
		public const string Gui_ToolTip_BtnPickAnxNotes = "Pick from the Annexure Notes . . .";
		public const string Gui_ToolTip_BtnReport = "Prepare, View & Print the Report . . .";
		public const string Gui_ToolTip_BtnSave = "Save the Changes . . .";
		public const string FrmMstStaff_HdgCdDelete = "Delete Staff ??";
		public const string FrmMstStaff_MsgCdDelete = "The Selected STAFF will be Deleted . . .\n\nAre you Sure ??";
		public const string FrmAnxAst_TTipBtnPickFile = "Pick the File to Import . . .";
		public const string FrmAnxCg_DivStrpErr = "Dividend Stripping: the Dates of Purchase & Sale, and the Record Date are needed !!";
		public const string FrmAnxCg_TTipErrImportXcelFile = "Import Capital Gain Entries from an Excel (CSV) File . . .";
		public const string FrmAnxCg_TTipLoadFa = "Load the Entries from the Financial Accounts . . .";
		public const string FrmAnxFbt_TTipErrImportXcelFile = "Import Fringe Benefit Entries from an Excel (CSV) File . . .";
		/// <summary>
		/// Same text as FrmAnxAst_TTipBtnPickFile, but a separate constant, so changing one does
		/// not change the other.
		/// </summary>
		public const string FrmAnxIfosBtnPickFile = "Pick the File to Import . . .";
		public const string FrmAnxIfos_TTipLoadFa = "Load the Entries from the Financial Accounts . . .";
		public const string FrmAnxTaxPdAst_TTip234A = "Interest u/s 234A . . .";
		public const string FrmAnxTaxPdAst_TTip234B = "Interest u/s 234B . . .";
		public const string FrmAnxTaxPdAst_TTipPrint = "Print the Challan . . .";
		public const string FrmAnxTaxPdAst_TTipReloadTds = "Reload the TDS Entries . . .";
		public const string FrmAnxMinor_TTipDelete = "Delete the Selected Minor . . .";
		public const string FrmAnxMinor_TTipSaveMinor = "Save the Minor's Details . . .";
		public const string FrmAnxSal_UnsavedInfo = "The Details entered have NOT been Saved !!\n\nSave them now ??";
		public const string FrmAnxTdsS_TTipErrImportXcelFile = "Import TDS Entries from an Excel (CSV) File . . .";
		public const string Tds_FrmImportCsv = "Import the Entries from a CSV File . . .";
		#endregion

		#region Service Manager
		/// <summary>
		/// Started and Stopped report success, NotStarted and NotStopped report a plain failure,
		/// and the Err_ texts head a failure with its cause.
		/// </summary>
		public const string Srvc_Gen_Started = "The Service has Started . . .";
		public const string Srvc_Gen_Stopped = "The Service has Stopped . . .";
		public const string Srvc_Gen_NotStarted = "The Service has not Started.";
		public const string Srvc_Gen_NotStopped = "The Service has not Stopped.";
		public const string Srvc_Err_CantStart = "The Service can not be Started !!";
		public const string Srvc_Err_CantStop = "The Service can not be Stopped !!";
		/// <summary>
		/// Ends in a colon and a blank line so the underlying error message can follow directly.
		/// </summary>
		public const string Srvc_Err_NotStarted = "Error while Starting the Service:\n\n";
		public const string Srvc_Err_NotStopped = "Error while Stopping the Service:\n\n";
		#endregion
	}
}
