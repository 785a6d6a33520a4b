/*
 * Builds the share-of-profit annexure page: when there is main or minor data it adds a header, a
 * title, the content table and the notes. The content table lists each main entry's profit,
 * interest and salary/remuneration with column totals. It then switches the same table to four
 * columns for the grand total, any deductions and the net figure. Three final values are saved at
 * the end for use outside this report.
 */
using System;
using Msg = BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using abstraction.reporting;

namespace BrileNex.ITax0910.Reports
{
	/// <summary>
	/// Summary description for RepBpSpf.
	/// </summary>
	internal class RepBpSpf : iTaxRLogic
	{
		//create row for table.
		iRow rr;

		private String[] rValues;

		private RoSpf mRepoOptions = null;

		/// <summary>
		/// Keeps the options typed as RoSpf so the report logic can reach Info and MinorInfo.
		/// </summary>
		internal RepBpSpf(RoSpf pOptions) : base(pOptions)
		{
			mRepoOptions = pOptions;
		}
		
		public override void DefineLogic()
		{
			// Nothing is added to the report unless the main info has data or the minor info holds
			// entries under "071_SP".
			if(mRepoOptions.Info.HasData || mRepoOptions.MinorInfo.HasData("071_SP"))
			{
				// header
				constructPageHeader();

				//title.
				constructPageTitle("SHARE PROFIT OF FIRMS");

				constructContent();

				AnxNotes();
			}
		}

		private void constructPageHeader() { ConstructAnxHeader(mRepoOptions.ClyOffInfo); }

		#region Annexure_Notes
		internal void AnxNotes() { AnxNotes(mRepoOptions.Info.AnxNotes); }
		#endregion

		internal void constructContent()
		{
			// Running totals for the three amount columns; they feed the totals row and the grand
			// total.
			double dMPftTot = 0;
			double dMIntTot = 0;
			double dMSalTot = 0;

			// Holds the amount of the deduction coded "03Spf_10_2A". It stays 0 when no such
			// deduction exists, and the last match wins if there are several.
			double d = 0;
			double dDed = 0;
			double dPfttot = 0;

			int SlNo = 1;

			iColumn[] cols;

			// mpft1-int 
			int[] iKSzM = new int[5]{2,0,12,12,12};
			RHAlignment[] lrcM = new RHAlignment[5]{RHAlignment.Left,RHAlignment.Left,RHAlignment.Right,RHAlignment.Right,RHAlignment.Right};
			// dedns
			int[] iKSzD = new int[4]{2,0, 12,14};
			RHAlignment[] lrcD = new RHAlignment[4]{RHAlignment.Left,RHAlignment.Left,RHAlignment.Right,RHAlignment.Right};

			iTable Report;
			Report = ConstructDefinedTable(report,iKSzM,lrcM);
			rr = AddRowToTable(rValues = new String[]{ "#","Particulars","Profit","Interest","Sal/Remunrtn"}, Report);
			rr.Borders = RBorders.AutoType3;

			foreach(Anx_Spf_Urf_Mn spf in mRepoOptions.Info.SpfMn)
			{
				double dMPT = spf.Prof_Amt;
				double dMINT = spf.Int_Amt;
				double dMSAL = spf.Sal_Rem_Amt;

				// Only positive profits count toward the profit total, while interest and salary
				// are added with their sign. For profits of -500 and 1000 the rows show both, but
				// the total is 1000.
				dMPftTot += dMPT > 0 ? dMPT : 0;
				dMIntTot += dMINT;
				dMSalTot += dMSAL;
				
				rr = AddRowToTable(rValues = new String[]{(SlNo++).ToString(),spf.Descrptn,Msg.FormatHelper.Num2Pic(dMPT,1),
														 Msg.FormatHelper.Num2Pic(dMINT,1),Msg.FormatHelper.Num2Pic(dMSAL,1)}, Report);
				if(Msg.UtilsString.HasContent(spf.Descrptn)) rr[1].Para.Texts[0].SetIndent(RIndent.Hanging,2);
			}
			// For a profit total of 1000, interest of 200 and salary of 300, the grand total is
			// 1500.
			dPfttot = dMPftTot + dMIntTot + dMSalTot;

			rr = AddRowToTable(rValues = new String[]{"","",Msg.FormatHelper.Num2Pic(dMPftTot,1), Msg.FormatHelper.Num2Pic(dMIntTot,1),
													 Msg.FormatHelper.Num2Pic(dMSalTot,1)}, Report);
			rr[2].TotalCell = RTotals.Hrznt;
			rr[3].TotalCell = RTotals.Hrznt;
			rr[4].TotalCell = RTotals.Hrznt;

			// Rows added after this use the four-column deduction layout.
			cols = Report.ConstructColumns(iKSzD, lrcD);

			#region Deductions
			Anx_Spf_Urf_Othr[] dednArray = mRepoOptions.Info.SpfDedn;
			// With deductions, the rows are the total, the listed deductions, their sum and the
			// net amount. Without them, only the grand total is added and it is marked as the
			// final total.
			if(dednArray.Length > 0)
			{
				rr = AddRowToTable(rValues = new string[] {"","T o t a l","",Msg.FormatHelper.Num2Pic(dPfttot,2)}, Report);
				rr = AddRowToTable(rValues = new string[] {"","Less :- Deductions Allowed","",""}, Report, 0, 3);
				rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.AsFollows,'-');

				SlNo = 1;
				foreach(Anx_Spf_Urf_Othr dedn in dednArray)
				{
					double dPF = dedn.O_Amt;
					dDed = dDed + dPF;

					rr = AddRowToTable(rValues = new String[]{(SlNo++).ToString(),dedn.O_Desc,Msg.FormatHelper.Num2Pic(dPF,1),""}, Report);
					rr[1].Para.SetIndent(RIndent.Hanging,2);

					if(dedn.P_Fix_Cd == "03Spf_10_2A")
						d = dPF;
				}
				rr = AddRowToTable(rValues = new String[]{"","","",Msg.FormatHelper.Num2Pic(dDed,2)}, Report, 0, 2);
				rr[2].TotalCell = RTotals.AbvITotal;

				rr = AddRowToTable(rValues = new String[]{"","","",Msg.FormatHelper.Num2Pic(dPfttot - dDed,2)}, Report, 0, 2);
				rr[3].TotalCell = RTotals.Hrznt;
			}
			else
			{
				rr = AddRowToTable(rValues = new string[] {"","","",Msg.FormatHelper.Num2Pic(dPfttot,2)}, Report, 0, 2);
				rr[3].TotalCell = RTotals.Final;
			}
			#endregion
		
			SaveAsFinalValue("FnlOrg_BpSPF",dPfttot-dDed,false);
			// Excludes the separately saved "03Spf_10_2A" amount. For deductions of 3000, of which
			// 1000 carry that code, the saved value is 2000.
			SaveAsFinalValue("Bp_Spf_Dedn",dDed - d);
			SaveAsFinalValue("Bp_Spf_10_2A",d);
		}
	}
}
