using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BrileNex.Billg0910.Data
{
	/// <summary>Order of the bill registers.</summary>
	public enum eRepBillOrder
	{
		All,
		BillDt,
		BillNo,
		Client,
		Group
	}

	/// <summary>Which clients the "not billed" list shows, by the state of their return.</summary>
	public enum eRepBillRetFiledStat
	{
		Both,
		Filed,
		NotFiled
	}

	/// <summary>Messages of the billing screens.</summary>
	internal static class BylMessages
	{
		public const string Gui_HdgInValidSelection = "Invalid Selection . . .";
	}

	/// <summary>A financial year in the year list of the receipts screen; Year 0 stands for all years.</summary>
	[Serializable]
	public class FinYears
	{
		private int mYear = 0;
		public FinYears() { }
		public FinYears(int pYear) { mYear = pYear; }

		public int Year { get { return mYear; } }
		/// <summary>"2008-09", or "All" for year 0</summary>
		public string YearStr { get { return mYear == 0 ? "All" : mYear + "-" + ((mYear + 1) % 100).ToString("00"); } }

		/// <summary>Adds the year to the list (and its binding list) unless it is there.</summary>
		public static void Add(BindingList<FinYears> pBound, List<FinYears> pList, int pYear)
		{
			if (!pList.Exists(y => y.Year == pYear)) pBound.Add(new FinYears(pYear));
		}
	}
}
