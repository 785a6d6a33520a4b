using System;

namespace BrileNex.Apps0809.Library
{
	public static class UtilsString
	{
		/// <summary>True when the text holds more than blanks</summary>
		public static bool HasContent(string pStr)
		{
			return pStr != null && pStr.Trim().Length > 0;
		}

		/// <summary>The text followed by pSuffix, or "" when it has no content</summary>
		public static string GiveNewStrIfValue(string pStr, string pSuffix)
		{
			return HasContent(pStr) ? pStr + pSuffix : "";
		}
	}

	public static class FormatHelper
	{
		/// <summary>The amount rounded half away from zero to pDecimals places</summary>
		public static double Rounding(double pAmount, int pDecimals)
		{
			return Math.Round(pAmount, pDecimals, MidpointRounding.AwayFromZero);
		}
	}

	/// <summary>
	/// The states of India by code; the list is the one of BrileNex.Apps0910.Library.States.
	/// </summary>
	public static class States
	{
		public static string GetName(int pCd, bool pBlankSpace)
		{
			return BrileNex.Apps0910.Library.States.GetName(pCd, pBlankSpace);
		}
	}

	/// <summary>
	/// An error of the program itself (not of the system).
	/// </summary>
	[Serializable]
	public class BrileNexBaseException : Exception
	{
		public BrileNexBaseException(string pMessage) : base(pMessage) { }
	}
}
