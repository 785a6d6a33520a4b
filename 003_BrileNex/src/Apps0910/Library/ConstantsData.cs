/*
 * Defines fiscal-year strings derived from one starting year, placeholder values for empty data, a
 * state table with lookups between numeric codes and names, and month constants with parallel name
 * and number arrays. All values are set once at type initialization. The state lookups scan the
 * table in order and return an empty string when nothing matches.
 */
using System;
using System.Collections;
using System.Resources;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// Summary description for ConstantsData.
	/// </summary>
	[Serializable]
	internal static class ConstantsYears
	{
		//sYr y-1 = Previous Financial Year etc Eg for 0506 sYr = 0405
		//sYr = Current Financial Year Eg for 0506 sYr =
		//eYr = Current Financial Year + 1 Eg for 0506 eYr = 0607
		//nYr = Current Financial Year + 2 Eg for 0506 eYr = 0708

		public const int SYr = 2009;
		/// <summary>
		/// All years derive from SYr, so changing SYr alone moves every string below.
		/// Substring(2,2) assumes four-digit years.
		/// </summary>
		public static readonly int EYr = ConstantsYears.SYr + 1;
		public static readonly int NYr = ConstantsYears.SYr + 2;
		public static readonly int PYr = ConstantsYears.SYr - 1;

		/// <summary>
		/// Joins the last two digits of SYr and EYr: 2009 and 2010 give "0910".
		/// </summary>
		public static readonly string YearShort = ConstantsYears.SYr.ToString().Substring(2,2) + ConstantsYears.EYr.ToString().Substring(2,2);

		/// <summary>
		/// With SYr 2009 this is "2009-10" and YearAss2 is "200910". YearFin uses the previous
		/// year, giving "2008-09" and "200809".
		/// </summary>
		public static readonly string YearAss = ConstantsYears.SYr.ToString() + "-" + ConstantsYears.EYr.ToString().Substring(2,2);
		public static readonly string YearAss2 = ConstantsYears.SYr.ToString() + ConstantsYears.EYr.ToString().Substring(2,2);
		public static readonly string YearFin = ConstantsYears.PYr.ToString() + "-" + ConstantsYears.SYr.ToString().Substring(2,2);
		public static readonly string YearFin2 = ConstantsYears.PYr.ToString() + ConstantsYears.SYr.ToString().Substring(2,2);

		/// <summary>
		/// One year ahead, giving "2010-11" and "201011". YearFinNext and YearFinNext2 produce the
		/// same text as YearAss and YearAss2.
		/// </summary>
		public static readonly string YearAssNext = ConstantsYears.EYr.ToString() + "-" + ConstantsYears.NYr.ToString().Substring(2,2);
		public static readonly string YearAssNext2 = ConstantsYears.EYr.ToString() + ConstantsYears.NYr.ToString().Substring(2,2);
		public static readonly string YearFinNext = ConstantsYears.SYr.ToString() + "-" + ConstantsYears.EYr.ToString().Substring(2,2);
		public static readonly string YearFinNext2 = ConstantsYears.SYr.ToString() + ConstantsYears.EYr.ToString().Substring(2,2);
	}

	/// <summary>
	/// Data Store related Constants.
	/// </summary>
	internal static class ConstantsData
	{
		public const string EmptyStr = "";
		public const string EmptyDate = "";
		
		public const int EmptyInt = 0;
		public const long EmptyLong = 0;
		/// <summary>
		/// Minus one, unlike the zero used for the other empty numbers.
		/// </summary>
		public const long EmptyId = (-1);
		public const double EmptyDbl = 0;
		public static readonly decimal EmptyDcml = Decimal.Zero;

		public const char NewLineChar = '\n';

		public const int PFixCdSz = 20;
		public const int CtrStartValue = 1;
		public const int DefoltBylgCoCtr = 1;
		public const int Tds_SectnCdSz = 5;
	}

	/// <summary>
	/// All Constants related to States.
	/// </summary>
	internal static class States
	{
		/// <summary>
		/// Column iCode holds the code text and iText holds the name. Row 0 is a "--" placeholder
		/// with code "0". The remaining rows are in name order, not code order, and code 99 matches
		/// the Other constant.
		/// </summary>
		public static string[,] state = new string[,]
			{
				{"0","--"},
				{"01","Andaman & Nicobar Islands"},
				{"02","Andhra Pradesh"},
				{"03","Arunachal Pradesh"},
				{"04","Assam"},
				{"05","Bihar"},
				{"06","Chandigarh"},
				{"33","Chhatishgarh"},
				{"07","Dadra & Nagar Haveli"},
				{"08","Daman & Diu"},
				{"09","Delhi"},
				{"10","Goa"},
				{"11","Gujarat"},
				{"12","Haryana"},
				{"13","Himachal Pradesh"},
				{"14","Jammu & Kashmir"},
				{"35","Jharkhand"},
				{"15","Karnataka"},
				{"16","Kerala"},
				{"17","Lakhswadeep"},
				{"18","Madhya Pradesh"},
				{"19","Maharashtra"},
				{"20","Manipur"},
				{"21","Meghalaya"},
				{"22","Mizoram"},
				{"23","Nagaland"},
				{"24","Orissa"},
				{"25","Pondicherry"},
				{"26","Punjab"},
				{"27","Rajasthan"},
				{"28","Sikkim"},
				{"29","Tamilnadu"},
				{"30","Tripura"},
				{"34","Uttaranchal"},
				{"31","Uttar Pradesh"},
				{"32","West Bengal"},
				{"99","Other"}
			};

		public const int iCode = 0;
		public const int iText = 1;
		public const int Other = 99;

		/// <summary>
		/// Returns every row, placeholder included, in table order. Each becomes a ListControlItem
		/// with the name as text and int.Parse of the code as value, so "05" becomes 5.
		/// </summary>
		public static ArrayList Names()
		{
			ArrayList a = new ArrayList();

			for (int i = 0; i < state.GetLength(0); i++)
			{
				string s = state[i, iText];
				a.Add(new Data.ListControlItem(s, int.Parse(state[i, iCode])));
			}

			return a;			
		}

		/// <summary>
		/// Given the State Cd this function will return
		/// the corresponding Name
		/// </summary>
		/// <param name="pCd"></param>
		public static string GetName(int pCd, bool pBlankSpace)
		{
			// Starts at row 1, so code 0 finds no match. On a match the name is returned, with one
			// trailing space when pBlankSpace is true. An unknown code gives an empty string
			// without the space.
			string str = "";
			for (int i = 1; i < state.GetLength(0); i++)
			{
				short cds = Convert.ToInt16(state[i, iCode]);

				if (pCd == cds)
				{
					str = state[i, iText] + (pBlankSpace?" ":"");
					break;
				}
			}

			return str;
		}

		/// <summary>
		/// When UtilsString.HasContent is false the result is empty. Otherwise the text is
		/// converted to short, so "5" becomes 5 and GetXmlCd returns "05". Non-numeric text throws
		/// FormatException, and values beyond the short range throw OverflowException.
		/// </summary>
		public static string GetXml_Cd(string pStringCd)
		{
			string str = "";
			if ( UtilsString.HasContent(pStringCd) )
			{
				int cds = Convert.ToInt16(pStringCd);
				str = GetXmlCd(cds);
			}

			return str;
		}		

		/// <summary>
		/// Given the State Cd this function will return the XmLCd
		/// </summary>
		/// <param name="pCd"></param>
		public static string GetXmlCd(int pCd)
		{
			// Returns the table's own code text, so the two-digit form comes from the table: 9
			// returns "09". Row 0 is skipped, and unknown codes return an empty string.
			string str = "";
			for (int i = 1; i < state.GetLength(0); i++)
			{
				short cd = Convert.ToInt16(state[i, iCode]);

				if (pCd == cd)
				{
					str = state[i, iCode];
					break;
				}
			}			

			return str;
		}
	}

	internal static class Months
	{
		public const int Jan = 01;
		public const int Feb = 02;
		public const int Mar = 03;
		public const int Apr = 04;
		public const int May = 05;
		public const int Jun = 06;
		public const int Jul = 07;
		public const int Aug = 08;
		public const int Sep = 09;
		public const int Oct = 10;
		public const int Nov = 11;
		public const int Dec = 12;

		/// <summary>
		/// Indexed from zero, so a month's name is sDesc[month - 1]; for example, sDesc[Months.Mar
		/// - 1] is "March". iValue is parallel and holds the month number at the same index.
		/// </summary>
		public static string[] sDesc = new string[]{"January", 
													   "February",
													   "March",
													   "April",
													   "May",
													   "June",
													   "July",
													   "August",
													   "September",
													   "October",
													   "November",
													   "December"};

		public static int[] iValue = new int[]{1,
												  2,
												  3,
												  4,
												  5,
												  6,
												  7,
												  8,
												  9,
												  10,
												  11,
												  12};
	}

	internal static class ConstXml
	{
		/// <summary>
		/// The starting year as text, "2009".
		/// </summary>
		public static readonly string AssYr = ConstantsYears.SYr.ToString();
	}
}
