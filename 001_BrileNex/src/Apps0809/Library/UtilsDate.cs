using System;
using System.Globalization;

namespace BrileNex.Apps0809.Library
{
	/// <summary>
	/// Dates as the forms show them (dd/MM/yyyy); DateBad stands for a date not given.
	/// </summary>
	public static class UtilsDate
	{
		public static readonly DateTime DateBad = DateTime.MinValue;
		private static readonly string[] sFormats = new string[] { "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-M-yyyy", "dd.MM.yyyy", "ddMMyyyy" };

		/// <summary>dd/MM/yyyy, or "" for DateBad</summary>
		public static string DateToString(DateTime pDate)
		{
			return pDate.Equals(DateBad) ? "" : pDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
		}

		/// <summary>The date of a dd/MM/yyyy text; DateBad for an empty or wrong one</summary>
		public static DateTime StringToDate(string pDate)
		{
			DateTime lDate;
			if (pDate != null && DateTime.TryParseExact(pDate.Trim(), sFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out lDate))
			{
				return lDate;
			}
			return DateBad;
		}
	}
}
