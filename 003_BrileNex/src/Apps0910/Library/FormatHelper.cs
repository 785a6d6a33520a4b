using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BrileNex.Apps0910.Library
{
	/// <summary>How a zero amount is shown in a report</summary>
	[Serializable]
	internal enum eZeroStyle
	{
		Blank = 0,
		Zero = 1,
		Dash,
		Nil
	}

	/// <summary>How a negative amount is shown in a report: a leading minus, or in brackets</summary>
	[Serializable]
	internal enum eNegativeStyle
	{
		Dash = 0,
		Bracket
	}

	/// <summary>
	/// Formatting of amounts for reports and of values for and from queries.
	/// </summary>
	internal static class FormatHelper
	{
		public const string alphaLower = "abcdefghijklmnopqrstuvwxyz";
		public const string alphaUpper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

		/// <summary>A file number (customer code): letters A-Z and digits only</summary>
		public static readonly Regex rgxCustCd = new Regex("^[A-Z0-9]+$");

		#region Num2Pic
		/// <summary>
		/// An amount as report text. pStyle 0 writes the plain number; any other style groups the
		/// digits the Indian way (12,34,567). pDecimals is the number of decimals (default: none for
		/// styles 0 and 2, two otherwise).
		/// </summary>
		public static string Num2Pic(this double pValue, int pStyle, int pDecimals, eZeroStyle pZero, eNegativeStyle pNegative)
		{
			double lValue = Rounding(pValue, pDecimals);
			if (lValue == 0)
			{
				switch (pZero)
				{
					case eZeroStyle.Blank: return "";
					case eZeroStyle.Dash: return "-";
					case eZeroStyle.Nil: return "Nil";
				}
				lValue = 0;		// no "-0"
			}
			string lNum = Math.Abs(lValue).ToString("F" + pDecimals, CultureInfo.InvariantCulture);
			if (pStyle != 0)
				lNum = GroupIndian(lNum);
			if (lValue < 0)
				lNum = (pNegative == eNegativeStyle.Bracket) ? "(" + lNum + ")" : "-" + lNum;
			return lNum;
		}

		public static string Num2Pic(this double pValue, int pStyle, int pDecimals, eZeroStyle pZero)
		{
			return Num2Pic(pValue, pStyle, pDecimals, pZero, eNegativeStyle.Dash);
		}

		public static string Num2Pic(this double pValue, int pStyle, int pDecimals)
		{
			return Num2Pic(pValue, pStyle, pDecimals, eZeroStyle.Zero, eNegativeStyle.Dash);
		}

		public static string Num2Pic(this double pValue, int pStyle, eZeroStyle pZero, eNegativeStyle pNegative)
		{
			return Num2Pic(pValue, pStyle, DefaultDecimals(pStyle), pZero, pNegative);
		}

		public static string Num2Pic(this double pValue, int pStyle, eZeroStyle pZero)
		{
			return Num2Pic(pValue, pStyle, DefaultDecimals(pStyle), pZero, eNegativeStyle.Dash);
		}

		public static string Num2Pic(this double pValue, int pStyle)
		{
			return Num2Pic(pValue, pStyle, DefaultDecimals(pStyle), eZeroStyle.Zero, eNegativeStyle.Dash);
		}

		public static string Num2Pic(this double pValue)
		{
			return Num2Pic(pValue, 2);
		}

		/// <summary>A value read untyped (a number of any kind), as Num2Pic shows it</summary>
		public static string Num2Pic(this object pValue, int pStyle, eZeroStyle pZero)
		{
			return Num2Pic(Convert.ToDouble(pValue, CultureInfo.InvariantCulture), pStyle, pZero);
		}

		public static string Num2Pic(this object pValue, int pStyle)
		{
			return Num2Pic(Convert.ToDouble(pValue, CultureInfo.InvariantCulture), pStyle);
		}

		public static string Num2Pic(this object pValue)
		{
			return Num2Pic(Convert.ToDouble(pValue, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// An amount in Indian digit grouping with pDecimals decimals; pZeroStyle is the eZeroStyle
		/// of a zero amount.
		/// </summary>
		public static string inIndianKrncy(this double pValue, int pZeroStyle, int pDecimals)
		{
			return Num2Pic(pValue, 2, pDecimals, (eZeroStyle)pZeroStyle);
		}

		private static int DefaultDecimals(int pStyle)
		{
			return (pStyle == 0 || pStyle == 2) ? 0 : 2;
		}

		/// <summary>Groups the integer part as 12,34,567 (last three digits, then pairs)</summary>
		private static string GroupIndian(string pNum)
		{
			int lDot = pNum.IndexOf('.');
			string lInt = lDot < 0 ? pNum : pNum.Substring(0, lDot);
			string lFrac = lDot < 0 ? "" : pNum.Substring(lDot);
			if (lInt.Length <= 3)
				return pNum;
			StringBuilder lSb = new StringBuilder(lInt.Substring(lInt.Length - 3));
			int lPos = lInt.Length - 3;
			while (lPos > 0)
			{
				int lLen = Math.Min(2, lPos);
				lSb.Insert(0, lInt.Substring(lPos - lLen, lLen) + ",");
				lPos -= lLen;
			}
			return lSb.ToString() + lFrac;
		}
		#endregion

		#region Numbers
		/// <summary>Rounds half away from zero to pDecimals places</summary>
		public static double Rounding(double pValue, int pDecimals)
		{
			if (pDecimals < 0)		// -1: to tens (sec. 288A), -2: to hundreds ...
			{
				double lUnit = Math.Pow(10, -pDecimals);
				return Math.Round(pValue / lUnit, MidpointRounding.AwayFromZero) * lUnit;
			}
			return Math.Round(pValue, pDecimals, MidpointRounding.AwayFromZero);
		}

		public static double Rounding(double pValue)
		{
			return Rounding(pValue, 0);
		}

		/// <summary>A value (text, number or database field) as a double; 0 when it is none</summary>
		public static double GiveDbl(this object pValue)
		{
			if (pValue == null || pValue is DBNull)
				return 0;
			double lRes;
			return double.TryParse(Convert.ToString(pValue, CultureInfo.InvariantCulture), NumberStyles.Any,
				CultureInfo.InvariantCulture, out lRes) ? lRes : 0;
		}

		/// <summary>The whole number in a text (decimals dropped); 0 when it is none</summary>
		public static int GiveInt(string pValue)
		{
			return (int)Math.Truncate(GiveDbl(pValue));
		}

		/// <summary>The text with anything after the decimal point removed</summary>
		public static string GiveIntAsStr(string pValue)
		{
			return GiveInt(pValue).ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		#region Text
		public static bool hasContent(this string pText)
		{
			return pText != null && pText.Trim().Length > 0;
		}

		public static bool hasContent(Control pControl)
		{
			return pControl != null && hasContent(pControl.Text);
		}

		/// <summary>The lines of a multi-line text</summary>
		public static string[] ArrayOfLines(string pText)
		{
			if (pText == null)
				return new string[0];
			return pText.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
		}
		#endregion

		#region Query values
		/// <summary>
		/// A date as an SQL literal. Dates are stored as text 'yyyy-MM-dd HH:mm:ss', which compares
		/// in date order.
		/// </summary>
		public static string convertForQuerySql(DateTime pDate)
		{
			return "'" + pDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
		}

		/// <summary>A value read by a query, as the text a report shows</summary>
		public static string convertFromQuerySql(object pValue, Type pType)
		{
			if (pValue == null || pValue is DBNull)
				return "";
			if (pValue is DateTime)
				return UtilsDate.DateToString((DateTime)pValue);
			if (pType == typeof(DateTime))
				return UtilsDate.DateToString(ParseStoredDate(Convert.ToString(pValue, CultureInfo.InvariantCulture)));
			if (pValue is double || pValue is decimal || pValue is float)
				return Convert.ToDouble(pValue).ToString(CultureInfo.InvariantCulture);
			return Convert.ToString(pValue, CultureInfo.InvariantCulture);
		}

		private static DateTime ParseStoredDate(string pText)
		{
			DateTime lDate;
			return DateTime.TryParse(pText, CultureInfo.InvariantCulture, DateTimeStyles.None, out lDate) ? lDate : UtilsDate.DateBad;
		}
		#endregion
	}
}
