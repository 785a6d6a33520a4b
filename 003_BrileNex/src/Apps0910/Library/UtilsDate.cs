using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// Dates as the program shows and enters them (dd/MM/yyyy), the financial years of this
	/// assessment year, and the handlers of the date text boxes. A date that is missing or cannot be
	/// read is DateBad.
	/// </summary>
	internal static class UtilsDate
	{
		private const string cFormat = "dd/MM/yyyy";
		private static readonly string[] sInputFormats = new string[] {
			"dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-M-yyyy", "dd.MM.yyyy", "d.M.yyyy", "ddMMyyyy",
			"dd/MM/yy", "d/M/yy", "dd-MM-yy", "d-M-yy", "ddMMyy", "yyyy-MM-dd" };

		/// <summary>The value of a missing or unreadable date</summary>
		public static readonly DateTime DateBad = DateTime.MinValue;

		#region Financial years
		/// <summary>Current financial year (Year_CN 1): 1 April PYr to 31 March SYr</summary>
		public static readonly DateTime CurrFinStart = new DateTime(ConstantsYears.PYr, 4, 1);
		public static readonly DateTime CurrFinEnd = new DateTime(ConstantsYears.SYr, 3, 31);
		/// <summary>Next financial year (Year_CN 2): 1 April SYr to 31 March EYr</summary>
		public static readonly DateTime NextFinStart = new DateTime(ConstantsYears.SYr, 4, 1);
		public static readonly DateTime NextFinEnd = new DateTime(ConstantsYears.EYr, 3, 31);

		public static readonly string CurrFinStartStr = DateToString(CurrFinStart);
		public static readonly string CurrFinEndStr = DateToString(CurrFinEnd);
		public static readonly string NextFinStartStr = DateToString(NextFinStart);
		public static readonly string NextFinEndStr = DateToString(NextFinEnd);

		/// <summary>
		/// NSCs run six years, so only those bought in the six years before the current financial
		/// year still accrue interest.
		/// </summary>
		public static readonly DateTime NscMinDate = CurrFinStart.AddYears(-6);

		/// <summary>
		/// Whether the date falls in a financial year: 1 the current, 2 the next; any larger value
		/// is the year in which the financial year ends (31 March).
		/// </summary>
		public static bool DateInFinYearRange(DateTime pDate, int pYear)
		{
			DateTime lStart, lEnd;
			if (pYear == 1) { lStart = CurrFinStart; lEnd = CurrFinEnd; }
			else if (pYear == 2) { lStart = NextFinStart; lEnd = NextFinEnd; }
			else { lStart = new DateTime(pYear - 1, 4, 1); lEnd = new DateTime(pYear, 3, 31); }
			return pDate.Date >= lStart && pDate.Date <= lEnd;
		}
		#endregion

		#region Conversions
		/// <summary>Text as dd/MM/yyyy; DateBad gives an empty string</summary>
		public static string DateToString(this DateTime pDate)
		{
			return HasDate(pDate) ? pDate.ToString(cFormat, CultureInfo.InvariantCulture) : "";
		}

		public static string DateToString(this DateTime pDate, string pFormat)
		{
			return HasDate(pDate) ? pDate.ToString(pFormat, CultureInfo.InvariantCulture) : "";
		}

		/// <summary>Reads a date as entered (dd/MM/yyyy and its usual variants); DateBad if it cannot</summary>
		public static DateTime StringToDate(string pDate)
		{
			DateTime lDate;
			if (pDate != null && DateTime.TryParseExact(pDate.Trim(), sInputFormats, CultureInfo.InvariantCulture,
				DateTimeStyles.None, out lDate))
			{
				return lDate;
			}
			return DateBad;
		}

		public static bool HasDate(this DateTime pDate)
		{
			return pDate != DateBad;
		}

		/// <summary>The date text normalised to dd/MM/yyyy, or empty when it is no date</summary>
		public static string ValidStringDate(this string pDate)
		{
			return DateToString(StringToDate(pDate));
		}

		/// <summary>ddmmyyyy, as the TDS return files want it; pBlankIfNone leaves a missing date empty</summary>
		public static string DateTo_ddmmyyyy(DateTime pDate, bool pBlankIfNone)
		{
			if (!HasDate(pDate))
				return pBlankIfNone ? "" : "00000000";
			return pDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
		}

		public static string DateTo_ddmmyyyy(DateTime pDate)
		{
			return DateTo_ddmmyyyy(pDate, true);
		}

		/// <summary>yyyy-MM-dd, as the XML returns want it</summary>
		public static string DateToXml(DateTime pDate, bool pBlankIfNone)
		{
			if (!HasDate(pDate) && pBlankIfNone)
				return "";
			return pDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		public static string DateToXml(DateTime pDate)
		{
			return DateToXml(pDate, false);
		}

		public static DateTime EndOfMonth(int pYear, int pMonth)
		{
			return new DateTime(pYear, pMonth, DateTime.DaysInMonth(pYear, pMonth));
		}

		/// <summary>
		/// The date brought into [pMin, pMax]; with pKeepNone a missing date stays missing.
		/// </summary>
		public static DateTime SetDateInGivenRange(DateTime pMin, DateTime pMax, DateTime pDate, bool pKeepNone)
		{
			if (pKeepNone && !HasDate(pDate))
				return pDate;
			if (pDate < pMin)
				return pMin;
			if (pDate > pMax)
				return pMax;
			return pDate;
		}
		#endregion

		#region Date text boxes
		/// <summary>Refuses text that is neither empty nor a date</summary>
		public static void ValidatingDate(object sender, CancelEventArgs e)
		{
			Control lCtl = sender as Control;
			if (lCtl == null || lCtl.Text.Trim().Length == 0 || lCtl.Text.Trim().ToLower() == "dd/mm/yyyy")
				return;
			if (!HasDate(StringToDate(lCtl.Text)))
			{
				e.Cancel = true;
				MessageBox.Show("Invalid Date  [" + lCtl.Text + "]\n\nEnter the date as DD/MM/YYYY . . .",
					Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>Selects the whole date for retyping</summary>
		public static void EnterDate(object sender, EventArgs e)
		{
			TextBox lTbx = sender as TextBox;
			if (lTbx != null)
				lTbx.SelectAll();
		}

		/// <summary>Shows a readable date as dd/MM/yyyy</summary>
		public static void LeaveDate(object sender, EventArgs e)
		{
			Control lCtl = sender as Control;
			if (lCtl == null)
				return;
			DateTime lDate = StringToDate(lCtl.Text);
			if (HasDate(lDate))
				lCtl.Text = DateToString(lDate);
		}
		#endregion
	}
}
