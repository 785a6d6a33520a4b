using System;
using System.Globalization;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// Small checks and conversions of text.
	/// </summary>
	internal static class UtilsString
	{
		/// <summary>True when the text holds more than white space</summary>
		public static bool HasContent(this string pText)
		{
			return pText != null && pText.Trim().Length > 0;
		}

		/// <summary>True when the text is a date</summary>
		public static bool HasDate(string pDate)
		{
			return UtilsDate.HasDate(UtilsDate.StringToDate(pDate));
		}

		public static bool IsDouble(string pText)
		{
			double lRes;
			return pText != null && double.TryParse(pText.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out lRes);
		}

		/// <summary>Line ends of any kind made into Windows line ends, for message boxes and text boxes</summary>
		public static string CorrectNewLineChars(string pText)
		{
			if (pText == null)
				return "";
			return pText.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", "\r\n");
		}

		/// <summary>pValue + pSuffix when pValue has content, else an empty string</summary>
		public static string GiveNewStrIfValue(string pValue, string pSuffix)
		{
			return HasContent(pValue) ? pValue + pSuffix : "";
		}

		/// <summary>A DOS style pattern (* and ?) made into an SQL LIKE pattern (% and _)</summary>
		public static string ReplaceDosWithSqlWildCardChars(string pPattern)
		{
			if (pPattern == null)
				return "";
			return pPattern.Replace('*', '%').Replace('?', '_');
		}
	}
}
