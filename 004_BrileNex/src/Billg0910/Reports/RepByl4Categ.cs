/*
 * Produces a category-wise billing summary. Bills are filtered to the date range and, optionally,
 * to one firm, then sorted by company. A control-break loop sums line-item amounts per category
 * code for each company. Each company prints as a block with its name, one row per known category
 * and a grand total. Category descriptions come from a dictionary built in the constructor.
 */
using System.Collections.Generic;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.Billg0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.ITax0910.Reports;
using tat = abstraction.reporting;

namespace BrileNex.Billg0910.Reports
{
	internal class RepByl4Categ : iTaxRLogic
	{

		private RoBill4Categ mRepOptions = null;
		tat.iRow rr;
		string[] rValues;
		private BillsColl mBillsColl = new BillsColl();
		Dictionary<string, Mst_Byl_Catgory> mDicCatg = new Dictionary<string, Mst_Byl_Catgory>();
		private Mst_Byl_Co mBylCo = null;
		private long mCoCtr = -1;

		internal RepByl4Categ(RoBill4Categ pOptions)
			: base(pOptions)
		{
			mRepOptions = pOptions;
			mBillsColl.AddRange(mRepOptions.BillInfo.BylMn);
			// When a category code appears twice, the later entry wins.
			foreach (Mst_Byl_Catgory s in mRepOptions.BylMCategInfo.MstCtgMn) mDicCatg[s.Catgory_Code] = s;
		}

		public override void DefineLogic()
		{
			// The page header uses the first company in the collection, which may differ from the
			// firm selected in B4C_FirmNo.
			mCoCtr = mRepOptions.BylCoColl.Get1stCo().Co_Ctr;
			mBylCo = mRepOptions.BylCoColl[mCoCtr];
			string coName = mBylCo.Co_Name;
			ConstructCommonHeader(coName, "CATEGORY wise Billing Summary");
			ConstructContent();
		}

		internal void ConstructContent()
		{
			int[] colWidths = new int[] { 10, 0, 14 };
			tat.RHAlignment[] colAlign = new tat.RHAlignment[] { tat.RHAlignment.Left, tat.RHAlignment.Left, tat.RHAlignment.Right };

			tat.iTable tbl = ConstructDefinedTable(report, colWidths, colAlign);
			BylCHdg(tbl);
			BillsColl bills = mBillsColl.FilterByFromToDate(mRepOptions.DateFrom, mRepOptions.DateTo);
			// A firm number of -1 keeps bills for all firms.
			if (mRepOptions.B4C_FirmNo != -1)
				bills = bills.FilterByCoCtr(mRepOptions.B4C_FirmNo);
			// The control-break loop below needs bills grouped by company. Unsorted input would
			// print a company's totals in several blocks.
			bills.SortByCoCtr();
			Dictionary<string, double> dicTots = new Dictionary<string, double>();
			// With no bills the key stays -1, so the final block is skipped.
			Bill_Mn group = bills.Count > 0 ? bills[0] : null;
			long key = group == null ? -1 : group.Co_Ctr;
			foreach (Bill_Mn b in bills)
			{
				if (b.Co_Ctr != key)
				{
					DisplayTots(tbl, dicTots, key);
					dicTots.Clear();
					key = b.Co_Ctr;
				}
				foreach (Bill_Othr i in b.OtherItems)
				{
					// Two items in category A of 100 and 50 accumulate to 150 under key A.
					dicTots[i.Categ] = dicTots.ContainsKey(i.Categ) ? dicTots[i.Categ] + i.Bl_Amt : i.Bl_Amt;
				}
			}
			if (key != -1)
			{
				DisplayTots(tbl, dicTots, key);
			}
		}

		private void DisplayTots(tat.iTable iTbl, Dictionary<string, double> pDic, long pCo)
		{
			// A company whose bills have no items prints nothing.
			if (pDic.Count > 0)
			{
				Mst_Byl_Co mbc = mRepOptions.BylCoColl[pCo];
				rValues = new string[] { mbc.Co_Name, "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				rr[0].Para.Texts[0].SetUnderlineProperties(tat.RUnderlineStyle.Continuous, '-');
				double grp = 0;
				foreach (string s in pDic.Keys)
				{
					Mst_Byl_Catgory cat = null;
					// Codes missing from the category master are neither printed nor added to the
					// grand total.
					if (mDicCatg.TryGetValue(s, out cat))
					{
						rValues = new string[] { s, cat.Catgory_Desc, FormatHelper.Num2Pic(pDic[s], 2) };
						rr = AddRowToTable(rValues, iTbl);
						grp += pDic[s];
					}
				}
				rValues = new string[] { "", "Grand Total --->", FormatHelper.Num2Pic(grp, 2) };
				rr = AddRowToTable(rValues, iTbl);
				rr[1].Para.SetIndent(tat.RIndent.First, 3);
				rr[2].TotalCell = tat.RTotals.Grand;
				// A blank row separates one company's block from the next.
				rr = AddRowToTable(iTbl, 3);
			}
		}

		private void BylCHdg(tat.iTable iTbl)
		{
			rValues = new string[] { "Code", "Category", "Billed Amount" };
			rr = AddRowToTable(rValues, iTbl);
			rr.Borders = tat.RBorders.All;
		}
	}
}
