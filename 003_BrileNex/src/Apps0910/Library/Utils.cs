using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// Checks of the numbers the tax department issues.
	/// </summary>
	internal static class UtilsValidation
	{
		private static readonly Regex sPan = new Regex("^[A-Z]{5}[0-9]{4}[A-Z]$");
		private static readonly Regex sTan = new Regex("^[A-Z]{4}[0-9]{5}[A-Z]$");
		private static readonly Regex sPin = new Regex("^[1-9][0-9]{5}$");
		private static readonly Regex sBsr = new Regex("^[0-9]{7}$");

		/// <summary>PAN: 5 letters, 4 digits, 1 letter</summary>
		public static bool IsPanNoValid(string pPan)
		{
			return pPan != null && sPan.IsMatch(pPan.Trim());
		}

		/// <summary>TAN: 4 letters, 5 digits, 1 letter</summary>
		public static bool IsTanNoValid(string pTan)
		{
			return pTan != null && sTan.IsMatch(pTan.Trim());
		}

		/// <summary>PIN code: 6 digits, not starting with 0</summary>
		public static bool IsPinCdValid(string pPin)
		{
			return pPin != null && sPin.IsMatch(pPin.Trim());
		}

		/// <summary>BSR code of a bank branch: 7 digits</summary>
		public static bool IsBsrCdValid(string pBsr)
		{
			return pBsr != null && sBsr.IsMatch(pBsr.Trim());
		}
	}

	/// <summary>
	/// Amounts compared to the paisa.
	/// </summary>
	internal static class UtilsDouble
	{
		/// <summary>Whether the amount is pValue to two decimals</summary>
		public static bool CheckExactValue(this double pAmount, decimal pValue)
		{
			return Math.Round((decimal)pAmount, 2, MidpointRounding.AwayFromZero) == Math.Round(pValue, 2, MidpointRounding.AwayFromZero);
		}

		public static bool CheckExactValue(this double pAmount)
		{
			return CheckExactValue(pAmount, 0m);
		}

		/// <summary>Whether the two amounts are equal to two decimals</summary>
		public static bool IsDiffZero(this double pFirst, double pSecond)
		{
			return CheckExactValue(pFirst - pSecond);
		}

		/// <summary>The number in a text; 0 when there is none</summary>
		public static double GiveDouble(string pText)
		{
			double lRes;
			return (pText != null && double.TryParse(pText.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out lRes)) ? lRes : 0;
		}
	}

	/// <summary>
	/// Checks of entered text.
	/// </summary>
	internal static class CommonLib
	{
		/// <summary>True when the text is empty or a number</summary>
		public static bool ValidatingNumeric(string pText)
		{
			double lRes;
			return pText == null || pText.Trim().Length == 0 ||
				double.TryParse(pText.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out lRes);
		}

		/// <summary>Refuses a control's text that is not a number</summary>
		public static void ValidatingNumeric(object sender, CancelEventArgs e)
		{
			Control lCtl = sender as Control;
			if (lCtl != null && !ValidatingNumeric(lCtl.Text))
			{
				e.Cancel = true;
				MessageBox.Show("Only a Number can be entered here !!", Messages.Gui_HdgValidationError,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}

	/// <summary>
	/// Constants of the income tax screens: challan modes, master parameter codes, years.
	/// </summary>
	internal static class ConstType
	{
		/// <summary>What a challan screen enters: the income tax (TDS / advance tax) or the FBT challans</summary>
		public enum Mode
		{
			ForTdsAdvanceTax = (int)eModules.IT_CHLLN,
			ForFbt = (int)eModules.IT_CHLLN_FBT
		}

		/// <summary>Codes of master parameters</summary>
		public static class ParamM
		{
			/// <summary>Prefix of the TDS codes (prefix + the 3 digit section)</summary>
			public const string TdsCd = "Tds";
		}

		/// <summary>Years of the income tax act, as DateInFinYearRange takes them</summary>
		public static class ItAct
		{
			/// <summary>The financial year in which the next year's advance tax is paid (Year_CN 2)</summary>
			public const int Income_IT = 2;
		}
	}
}
