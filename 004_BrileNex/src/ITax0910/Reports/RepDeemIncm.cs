/*
 * Builds a six-column annexure table of deemed-income items and saves the net result as a final
 * value. DefineLogic runs the steps in order (header, title, table, notes) and only when the info
 * reports data. The table has a boxed heading row, one row per item with its sale value, cost
 * value, purchase plus expense and income or loss, and a totals row.
 */
using BrileNex.Apps0910;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
	/// <summary>
	/// Annexure report for deemed income u/s 50.
	/// </summary>
	internal class RepDeemIncm : iTaxRLogic
	{
		RoDeemIncm mRepoOptions = null;

		internal RepDeemIncm(RoDeemIncm pOptions)
			: base(pOptions)
		{
			mRepoOptions = pOptions as RoDeemIncm;
		}

		abstraction.reporting.iRow rr;
		string[] rValues;
		public override void DefineLogic()
		{
			if (mRepoOptions.Info.HasData)
			{			
				constructPageHeader();
				constructPageTitle("DEEMED INCOME u/s 50");
				constructContent();
				AnxNotes();
			}
		}
		private void constructPageHeader()
		{
			base.ConstructAnxHeader(mRepoOptions.ClyOffInfo);
		}
		internal void AnxNotes()
		{
			base.AnxNotes(mRepoOptions.Info.AnxNotes);
		}
		internal void constructContent()
		{
			// These running sums collect every item and feed both the totals row and the saved
			// final value.
			double dcGain = 0.0;
			double dsWDV = 0.0;
			double dsPrc = 0.0;
			int cwFmt = 2;
			int crl = 1;
			int[] colWidths = new int[] { 2, 0, 12,12,12,12 };
			abstraction.reporting.RHAlignment[] cJstf = new abstraction.reporting.RHAlignment[]{
																					abstraction.reporting.RHAlignment.Left,
																					abstraction.reporting.RHAlignment.Left,
																					abstraction.reporting.RHAlignment.Right,
																					abstraction.reporting.RHAlignment.Right,
																					abstraction.reporting.RHAlignment.Right,
																					abstraction.reporting.RHAlignment.Right,									
			};
			abstraction.reporting.iTable tbl = iTaxRLogic.ConstructDefinedTable(report,colWidths,cJstf);			
			rValues = new string[] { "#", "Particulars", "Sale Value", "Cost Value", "Purchase+ Expense", "Income/Loss" };
			rr = AddRowToTable(rValues, tbl);
			rr.Borders = abstraction.reporting.RBorders.Box;
			foreach (Anx_CG_Deem itm in mRepoOptions.Info.DiMn)
			{
				double saleV = itm.Di_SV_Amt;
				double wdvEP = itm.Di_WDV_Amt;
				double expPr = itm.Di_Expense + itm.Di_Purchase;
				// For example, a sale value of 100, a cost of 60 and purchase plus expense of 25
				// give 15; a negative result is shown as a loss in the same column.
				double capG = saleV - wdvEP - expPr;
				dcGain += saleV;
				dsWDV += wdvEP;
				dsPrc += expPr;
				// The post-increment numbers the rows 1, 2, 3 and so on.
				rValues = new string[] { (crl++).ToString(), itm.Di_Desc, FormatHelper.Num2Pic(saleV, cwFmt), FormatHelper.Num2Pic(wdvEP, cwFmt), FormatHelper.Num2Pic(expPr, cwFmt), FormatHelper.Num2Pic(capG, cwFmt) };
				rr = AddRowToTable(rValues, tbl);
				// The description cell is indented by 2 so it sits inside the particulars column.
				rr[1].Para.Texts[0].SetIndent(abstraction.reporting.RIndent.Left, 2);
			}
			// With no items this row shows zeros, because the sums start at 0.0.
			rValues = new string[] { "","",FormatHelper.Num2Pic(dcGain, cwFmt), FormatHelper.Num2Pic(dsWDV, cwFmt), FormatHelper.Num2Pic(dsPrc, cwFmt), FormatHelper.Num2Pic((dcGain - dsWDV - dsPrc), cwFmt) };
			rr = AddRowToTable(rValues, tbl);
			rr[2].TotalCell = abstraction.reporting.RTotals.Total;
			rr[3].TotalCell = abstraction.reporting.RTotals.Total;
			rr[4].TotalCell = abstraction.reporting.RTotals.Total;
			rr[5].TotalCell = abstraction.reporting.RTotals.Total;
			// Same figure as the last cell of the totals row, stored under a fixed key.
			double netCGShort = dcGain - dsWDV-dsPrc;
			SaveAsFinalValue("FnlOrg_STDeemI", netCGShort, false);

		}


	}
}
