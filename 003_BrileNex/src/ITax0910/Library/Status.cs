using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Library
{
	/// <summary>
	/// The status of a client (Mst_Cly_Off.Status, one letter) with its description and the codes the
	/// return forms use. Groups of statuses are tested with a string of letters: "LTO" companies,
	/// "BP" firms.
	/// </summary>
	internal static class Status
	{
		static readonly string[,] sStatus = new string[,] {
			{ "I", "Individual" },
			{ "H", "Hindu Undivided Family" },
			{ "B", "Firm" },
			{ "P", "Firm (Professional)" },
			{ "A", "Association of Persons" },
			{ "N", "Body of Individuals" },
			{ "L", "Domestic Company (Public)" },
			{ "T", "Domestic Company (Private)" },
			{ "O", "Foreign Company" },
			{ "C", "Co-operative Society" },
			{ "D", "Co-operative Bank" },
			{ "G", "Local Authority" },
			{ "R", "Artificial Juridical Person" },
			{ "E", "Trust / Institution (Charitable)" },
			{ "W", "Trust / Institution (Religious)" },
			{ "F", "Foreign Institutional Investor" },
		};

		/// <summary>True when the status is one of the letters in pStatuses (an empty status never is).</summary>
		public static bool IsStatusTrue(this string pStatus, string pStatuses)
		{
			return !string.IsNullOrEmpty(pStatus) && pStatuses != null && pStatuses.IndexOf(pStatus, StringComparison.Ordinal) >= 0;
		}

		/// <summary>The description of the status ("" when unknown).</summary>
		public static string GetStatusTxt(string pStatus)
		{
			for (int i = 0; i < sStatus.GetLength(0); i++) if (sStatus[i, 0] == pStatus) return sStatus[i, 1];
			return "";
		}

		/// <summary>"code - description", e.g. "I - Individual".</summary>
		public static string GetStatusCdTxt(string pStatus)
		{
			string lTxt = GetStatusTxt(pStatus);
			return lTxt.Length == 0 ? (pStatus ?? "") : pStatus + " - " + lTxt;
		}

		/// <summary>The statuses as list items (description, code).</summary>
		public static List<ListControlItem> GetListControlItems()
		{
			List<ListControlItem> lst = new List<ListControlItem>();
			for (int i = 0; i < sStatus.GetLength(0); i++) lst.Add(new ListControlItem(GetStatusCdTxt(sStatus[i, 0]), sStatus[i, 0]));
			return lst;
		}

		/// <summary>Status code of form ITR-5: 1 firm, 2 AOP, 3 BOI, 4 others.</summary>
		public static string GetStatusCd_F5(string pStatus)
		{
			if (IsStatusTrue(pStatus, "BP")) return "1";
			if (IsStatusTrue(pStatus, "A")) return "2";
			if (IsStatusTrue(pStatus, "N")) return "3";
			return "4";
		}

		/// <summary>Status code of form ITR-6: 1 domestic company, 2 foreign company.</summary>
		public static string GetStatusCd_F6(string pStatus)
		{
			return IsStatusTrue(pStatus, "O") ? "2" : "1";
		}

		/// <summary>Status code of form ITR-7: 1 charitable, 2 religious, 3 others.</summary>
		public static string GetStatusCd(string pStatus)
		{
			if (IsStatusTrue(pStatus, "E")) return "1";
			if (IsStatusTrue(pStatus, "W")) return "2";
			return "3";
		}

		/// <summary>Company code of the FBT return: 1 public, 2 private, 3 foreign.</summary>
		public static string GetStatusFbtCoCd(string pStatus)
		{
			if (IsStatusTrue(pStatus, "L")) return "1";
			if (IsStatusTrue(pStatus, "T")) return "2";
			return "3";
		}
	}
}
