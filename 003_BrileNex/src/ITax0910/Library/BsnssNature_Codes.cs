/*
 * Keeps a fixed table of four-digit business nature codes with their descriptions and offers two
 * views of it: Names turns every row into a list-control item, and GetValidCd checks a code
 * against the same rows. Both methods walk the table in row order and read column 0 as the code
 * and column 1 as the text. The first row is an empty pair, so the list starts with an entry whose
 * text is just " - " and an empty code passes validation unchanged.
 */
using System;
using System.Collections;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Library
{
	class BsnssNature_Codes
	{
		/// <summary>
		/// Column index of the code within each NaturList row.
		/// </summary>
		public const int iCode = 0;
		/// <summary>
		/// Column index of the description within each NaturList row.
		/// </summary>
		public const int iText = 1;

		/// <summary>
		/// Each row is {code, text}. Codes share a two-digit group prefix such as 01 or 07, and the
		/// text "Others" recurs under several groups, so only the code tells rows apart.
		/// </summary>
		public static string[,] NaturList = new string[,] {
			{"", ""}
		,	{"0101", "Agro-based industries" }
		,	{"0102", "Automobile and Auto parts" }
		,	{"0103", "Cement" }
		,	{"0104", "Diamond cutting" }
		,	{"0105", "Drugs and Pharmaceuticals" }
		,	{"0106", "Electronics including Computer Hardware" }
		,	{"0107", "Engineering goods" }
		,	{"0108", "Fertilizers, Chemicals, Paints" }
		,	{"0109", "Flour & Rice Mills" }
		,	{"0110", "Food Processing units" }
		,	{"0111", "Marble & Granite" }
		,	{"0112", "Paper" }
		,	{"0113", "Petroleum and Petrochemicals" }
		,	{"0114", "Power and energy" }
		,	{"0115", "Printing & Publishing" }
		,	{"0116", "Rubber" }
		,	{"0117", "Steel" }
		,	{"0118", "Sugar" }
		,	{"0119", "Tea, Coffee" }
		,	{"0120", "Textiles, handloom, Power looms" }
		,	{"0121", "Tobacco" }
		,	{"0122", "Tyre" }
		,	{"0123", "Vanaspati & Edible Oils" }
		,	{"0124", "Others" }
		,	{"0201", "Chain Stores" }
		,	{"0202", "Retailers" }
		,	{"0203", "Wholesalers" }
		,	{"0204", "Others" }
		,	{"0301", "General Commission Agents" }
		,	{"0401", "Builders" }
		,	{"0402", "Estate Agents" }
		,	{"0403", "Property Developers" }
		,	{"0404", "Others" }
		,	{"0501", "Civil Contractors" }
		,	{"0502", "Excise Contractors" }
		,	{"0503", "Forest Contractors" }
		,	{"0504", "Mining Contractors" }
		,	{"0505", "Others" }
		,	{"0601", "Chartered Accountants, Auditors, etc." }
		,	{"0602", "Fashion designers" }
		,	{"0603", "Legal professionals" }
		,	{"0604", "Medical professionals" }
		,	{"0605", "Nursing Homes" }
		,	{"0606", "Specialty hospitals" }
		,	{"0607", "Others" }
		,	{"0701", "Advertisement agencies" }
		,	{"0702", "Beauty Parlours" }
		,	{"0703", "Consultancy services" }
		,	{"0704", "Courier Agencies" }
		,	{"0705", "Computer training/educational and coaching institutes" }
		,	{"0706", "Forex Dealers" }
		,	{"0707", "Hospitality services" }
		,	{"0708", "Hotels" }
		,	{"0709", "I.T. enabled services, BPO service providers" }
		,	{"0710", "Security agencies" }
		,	{"0711", "Software development agencies" }
		,	{"0712", "Transporters" }
		,	{"0713", "Travel agents, tour operators" }
		,	{"0714", "Others" }
		,	{"0801", "Banking Companies" }
		,	{"0802", "Chit Funds" }
		,	{"0803", "Financial Institutions" }
		,	{"0804", "Financial service providers" }
		,	{"0805", "Leasing Companies" }
		,	{"0806", "Money Lenders" }
		,	{"0807", "Non-Banking Finance Companies" }
		,	{"0808", "Share Brokers, Sub-brokers, etc." }
		,	{"0809", "Others" }
		,	{"0901", "Cable T.V. productions" }
		,	{"0902", "Film distribution" }
		,	{"0903", "Film laboratories" }
		,	{"0904", "Motion Picture Producers" }
		,	{"0905", "Television Channels" }
		,	{"0906", "Others" }
		};

		/// <summary>
		/// Gets the Name/Value combos, ready to use for list control datasource 
		/// </summary>
		/// <returns>Array list</returns>
		public static ArrayList Names()
		{
			ArrayList list = new ArrayList();
			// GetLength(0) counts rows, the blank first row included, so the list gets one item
			// per row.
			for (int i = 0; i < NaturList.GetLength(0); i++)
			{
				// The row {"0103", "Cement"} yields the display text "0103 - Cement", while the
				// item's value stays "0103".
				string NameVal = NaturList[i, 0] + " - " + NaturList[i, 1];
				list.Add(new ListControlItem(NameVal, NaturList[i, 0]));
			}
			return list;
		}

		/// <summary>
		/// Validate a given code - return default, if given code is not available in code master
		/// </summary>
		/// <param name="pCode">Code to be validated for existence in code master</param>
		/// <returns>Given code or default code, which has been used here</returns>
		public static string GetValidCd(string pCode)
		{
			// Returned when no row matches, null included, since null equals no code string;
			// "0124" is the Others row of the first group.
			string lRet = "0124";           // default corresponds to "Others" type
			for (int i = 0; i < NaturList.GetLength(0); i++)
			{
				// Exact, case-sensitive string equality, so "103" or " 0103" do not match "0103"
				// and fall back to the default.
				if (pCode == NaturList[i, 0])
				{
					lRet = pCode; break;
				}
			}
			return lRet;
		}

	} // End Class BsnssNature_Codes
} // End Namespace BrileNex.ITax0910.Library
