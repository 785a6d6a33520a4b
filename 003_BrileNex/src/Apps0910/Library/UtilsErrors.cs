using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using log4net;

namespace BrileNex.Apps0910.Library
{
	internal static class UtilsErrors
	{
		#region Error Handling

		/// <summary>
		///  Display a Generic Message Box to Notify User of Error
		/// </summary>
		/// <param name="pErrMsg"> Message to Display to User </param>
		public static void DisplayErrorMessages(string pErrMsg)
		{
			DisplayErrorMessages(pErrMsg, Messages.Err_Caption_Gen);
		}

		/// <summary> Display a Generic Message Box to Notify User of Error 
		/// </summary>
		/// <param name="pErrMsg"> Message to Display to User </param>
		/// <param name="pCaption"> Message Box Title </param>
		public static void DisplayErrorMessages(string pErrMsg, string pCaption)
		{
			DisplayErrorMessages(pErrMsg, pCaption, null);
		}

		/// <summary>
		///  Display a Generic Message Box to Notify User of Error
		/// </summary>
		/// <param name="pExc"> Exception to Display to User </param>
		public static void DisplayErrorMessages(Exception pExc)
		{
			DisplayErrorMessages(Messages.Err_Prefix_Gen, Messages.Err_Caption_Gen, pExc);
		}

		/// <summary> Display a Generic Message Box to Notify User of Error 
		/// </summary>
		/// <param name="pPrefixMsg">Prefix Message to Include as Part of Error</param>
		/// <param name="pCaption">Message Box Title</param>
		/// <param name="pExc"> Exception Causing Error</param>
		public static void DisplayErrorMessages(string pPrefixMsg, string pCaption, Exception pExc)
		{
			StringBuilder bld = new StringBuilder();

			if (pPrefixMsg != null)
			{
				// The prefix ends with a bare '\n', while exception messages are joined with
				// Environment.NewLine. A null prefix is left out.
				bld.Append(pPrefixMsg + '\n');
			}

			if (pExc != null)
			{
				GetMessages(bld, pExc);
			}

			MessageBox.Show(bld.ToString(), pCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary> Get All Exception Messages as a String 
		/// </summary>
		/// <param name="pExc">Exception Causing Error</param>
		/// <returns>All Exception Messages as a Readable String</returns>
		public static string GetMessages(Exception pExc)
		{
			StringBuilder bld = new StringBuilder();
			GetMessages(bld, pExc);
			return bld.ToString();
		}

		/// <summary>
		/// Add Exception Messages to a Readable String Buffer
		/// </summary>
		/// <param name="pBuilder">String Buffer to Contain Error Messages</param>
		/// <param name="pExc">Exception Causing Error</param>
		public static void GetMessages(StringBuilder pBuilder, Exception pExc)
		{
			// Appends messages from the outermost exception inward, one per line. pExc must not be
			// null.
			pBuilder.Append(pExc.Message);

			// Get Inner Exceptions
			if (pExc.InnerException != null)
			{
				pBuilder.Append(Environment.NewLine);
				GetMessages(pBuilder, pExc.InnerException);
			}
		}

		/// <summary>
		/// Get All Exception Information as a String
		/// </summary>
		/// <param name="pExc">Exception Causing Error</param>
		/// <returns>All Exception Information as a Readable String</returns>
		public static string GetAllExceptionInfo(Exception pExc)
		{
			StringBuilder bld = new StringBuilder();
			// Only the outermost exception gets the header; inner exceptions follow with no
			// separator.
			GetAllExceptionInfo(bld, pExc, true);
			return bld.ToString();
		}

		/// <summary>
		/// Add Exception Information to a Readable String Buffer 
		/// </summary>
		/// <param name="pBuilder">String Buffer to Contain Error Information</param>
		/// <param name="pExc">Exception Causing Error</param>
		/// <param name="pHeader"> Date Time Flag to Put in Log File </param>
		public static void GetAllExceptionInfo(StringBuilder pBuilder, Exception pExc, bool pHeader)
		{
			if (pHeader)
			{
				pBuilder.Append("==========");
				// The header holds only the long date, no time of day.
				pBuilder.Append(DateTime.Now.ToLongDateString());
				pBuilder.Append(Environment.NewLine);
			}

			// Get Exception Information
			pBuilder.Append(pExc.GetType().FullName);
			pBuilder.Append('-');
			pBuilder.Append(pExc.Source);
			pBuilder.Append(Environment.NewLine);
			pBuilder.Append(pExc.Message);
			pBuilder.Append(Environment.NewLine);
			pBuilder.Append(pExc.StackTrace);
			pBuilder.Append(Environment.NewLine);

			// Get Inner Exception Information
			if (pExc.InnerException != null)
			{
				// Recursion depth equals the length of the inner-exception chain.
				GetAllExceptionInfo(pBuilder, pExc.InnerException, false);
			}
		}

		/// <summary>
		/// Log Exception Error Messages
		/// </summary>
		/// <param name="pExc">Exception Causing Error</param>
		public static void LogErrorMessages(Exception pExc)
		{
			// Log an Error Message
			sLogger.Error("Log an Error Message", pExc);
		}
		
		#endregion Error Handling
		
		public static void DgvDataErrorEvent(System.Windows.Forms.DataGridView dgv,
			System.Windows.Forms.DataGridViewDataErrorEventArgs e)
		{
			// This handling is ONLY for row/col indexes that are IN VIEW.
			if ( (e.ColumnIndex >= 0) && (e.ColumnIndex < dgv.Columns.Count)
			&&   (e.RowIndex    >= 0) 	&& (e.RowIndex    < dgv.Rows.Count  )   )
			{
				// The default for the cell's value type becomes the replacement value.
				DgvDataErrorEvent( dgv, e, UtilsApp.GetDefaultValueForType(dgv[e.ColumnIndex,e.RowIndex].ValueType) );
			}
		}
		
		public static void DgvDataErrorEvent(System.Windows.Forms.DataGridView dgv,
			System.Windows.Forms.DataGridViewDataErrorEventArgs e, object pDefaultValue)
		{
			//Error Handling Starts Here.
			System.Windows.Forms.DataGridViewColumn col = dgv.Columns[e.ColumnIndex];
			object val = dgv[e.ColumnIndex,e.RowIndex].Value; val = pDefaultValue;
			// A null default means no replacement exists. The edit is cancelled, keeping focus on
			// the cell, and the user is asked to correct it.
			if (val == null)
			{
				UtilsGeneral.Logger.Debug("  DgvDataErrorEvent - " + col.Name);
				e.Cancel = true;
				// Stops DataGridView from raising or showing its own exception for this error.
				e.ThrowException = false;
				System.Windows.Forms.MessageBox.Show("This Value is NOT Valid  !!  Correct it to Proceed . . .");
			}
			else
			{
				// With a default available, the bad value is replaced and the edit goes on.
				e.Cancel = false;
				e.ThrowException = false;
				dgv[e.ColumnIndex,e.RowIndex].Value = pDefaultValue;
			}
		}
		
		/// <summary>
		/// The logger is named after this class's full name, taken by reflection.
		/// </summary>
		public static log4net.ILog sLogger = 
			log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType.FullName);
	}
}
