/*
 * Builds the speculation income annexure from the main items of the report's module and from minor
 * income entries under "071_SI". CG_MainTbl lists each item, adds its gains to fields bucketed by
 * sale date, lists its individual expenses in a separate table and returns the net gain.
 * CommonExps and Print_MnrIncm then reduce that gain by the common expenses and add the minor
 * income. The result is written into mDic2Save. All keys in mDic2Save are saved at the end, so
 * every value must be placed there before that final loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Msg = BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using abstraction.reporting;

namespace BrileNex.ITax0910.Reports
{
	/// <summary>
	/// Report.
	/// </summary>
	internal class RepSpecI : iTaxRLogic
	{
		//create Column for table.
		iColumn[] cols;

		//create row for table.
		iRow rr;
		
		private String[] rValues;

		private RoSpecI mRepOptions = null;
		private CgMainColl mCgMainColl = null; // these rows are of this module.
		/// <summary>
		/// Widths for the five-column summary table, which is built with the page width iPgWdth.
		/// </summary>
		private int[] iKSzD = new int[5]{3,0,12,12,14};

		private abstraction.reporting.RHAlignment[] lrcD = new abstraction.reporting.RHAlignment[5]
		{RHAlignment.Left,RHAlignment.Left,RHAlignment.Right,RHAlignment.Right,RHAlignment.Right};

		private int iPgWdth = 76;
		/// <summary>
		/// Collects every value to be saved, by key. Repeated keys overwrite, and every entry is
		/// saved once at the end of constructContent.
		/// </summary>
		public Dictionary<string,double> mDic2Save = new Dictionary<string, double>();

		private bool mAnyProprty = false;
		private bool mAnyShr = false;

		#region quarter_total
		/// <summary>
		/// Net gains per sale-date bucket, filled by CG_MainTbl. Each item lands in at most one
		/// bucket.
		/// </summary>
		private Double dTot15J = 0;
		private Double dTot15S = 0;
		private Double dTot15D = 0;
		private Double dTot15M = 0;
		private Double dTot31M = 0;
		#endregion

		internal RepSpecI(RoSpecI pOptions) : base(pOptions)
		{
			mRepOptions = pOptions;

			// Loads the slab table under key "04"; it is later handed to the CGainColl built in
			// constructContent.
			mDicParamSlabs = ((ParamSlabCollection)ParamSlabMaster.Instance).GetSlabTable("04");

			// Keeps only the main-item rows that belong to this report's module.
			mCgMainColl = new CgMainColl(mRepOptions.Info.MainItems)[mRepOptions.ReportModule];
		}
		
		public override void DefineLogic()
		{
			// The page is built when the module has rows, or when Year_CN is 1 and the minor info
			// holds "071_SI" entries.
			if(mCgMainColl.Count > 0 || (mRepOptions.Info.Year_CN == 1 && mRepOptions.MinorInfo.HasData("071_SI")))
			{
				constructPageHeader();
				String TheTitle = "SPECULATION INCOME";
				// When Year_CN is 2, the title also carries the assessment-year range.
				if(mRepOptions.Info.Year_CN == 2)
					TheTitle = TheTitle + "(ASS-YEAR " + Msg.ConstantsYears.EYr + "-" + Msg.ConstantsYears.NYr + ")";
				constructPageTitle(TheTitle);
				
				this.constructContent();

				AnxNotes();
			}
		}

		private void constructPageHeader() { ConstructAnxHeader(mRepOptions.ClyOffInfo); }

		#region Annexure_Notes
		internal void AnxNotes() { AnxNotes(mRepOptions.Info.AnxNotes); }
		#endregion

		#region Factured_Table
		internal void constructContent()
		{
			iTable table = null;

			CGainColl cgc = new CGainColl(mCgMainColl, mRepOptions.Info.CommonExp,
				0,
				mRepOptions.ReportModule, mDicParamSlabs);
			
			Double dCgTot = 0;
			Double dIDedTot = 0;
			Double dFnlTot = 0;

			String TheTitle;

			Cal_MinorIncm cMIncm;

			int[] iSzWlKW = new int[8]{4,0,8,10,13,10,13,13};
			RHAlignment[] lrcWlKW = new RHAlignment[8]{RHAlignment.Left,RHAlignment.Left,
														  RHAlignment.Right,RHAlignment.Center,RHAlignment.Right,
														  RHAlignment.Center,RHAlignment.Right,RHAlignment.Right};
			table = ConstructDefinedTable(report,120,iSzWlKW,lrcWlKW);
			iTable i_CgTbl2 = ConstructDefinedTable(report,120,iSzWlKW,lrcWlKW);
			iTable tbl3 = ConstructDefinedTable(report,iPgWdth,iKSzD,lrcD); // standard.

			bool bHasIndvlExp = false;
			dCgTot = CG_MainTbl(table, i_CgTbl2, tbl3, ref bHasIndvlExp, cgc);

			bool bHasMnr = false;
			cMIncm = new Cal_MinorIncm(mRepOptions.MinorInfo, new string[]{"071_SI"});
			bHasMnr = cMIncm.bHasData;
			
			// From here on, table refers to a new standard-width table for totals, common expenses
			// and minor income.
			table = ConstructDefinedTable(report,iPgWdth,iKSzD,lrcD);

			// The "Total Gains" row appears only when no item had individual expenses and there
			// are common expenses or minor income to subtract or add.
			if(!bHasIndvlExp)
			{
				if(cgc.cCmnExps.dCollTot > 0 || bHasMnr)
					rr = AddRowToTable(rValues = new string[]{"T o t a l    G a i n s ---->", 
														 "","","",
														 Msg.FormatHelper.Num2Pic(dCgTot,2)},
									  table, 0, 2);
			}

			Double ExpCs = CommonExps(table, dCgTot, cgc.cCmnExps, bHasMnr);
			// For gains of 10000 and common expenses of 1500 this gives 8500. Adding minor income
			// of 500 makes it 9000, and that figure is saved as FnlOrg_SI.
			dIDedTot = dCgTot - ExpCs;

			Print_MnrIncm(table, cMIncm,0, 4, dIDedTot, false, false, "Mn");

			Double MIncm = cMIncm.dMnrFnl;
			cols = table.ConstructColumns(iKSzD, lrcD);

			dIDedTot += MIncm;

			if(MIncm != 0)
			{
				// Minor income is saved only when it is nonzero. Its working totals are saved
				// under indexed keys: "MnrFnl_SI.0", "MnrFnl_SI.1" and so on.
				mDic2Save["MnrFnl_SI"] = MIncm;

				#region save_minors_to_Enclosures.
				Double[] MnrAmts = cMIncm.Wrkg_Tot2Save(cMIncm);
				for(int i = 0;i<MnrAmts.Length;i++)
					mDic2Save["MnrFnl_SI."+i] = MnrAmts[i];
				#endregion
			}

			// With the same numbers, SpcI_NetPL is 10500 (gains plus minor income) and SpcI_Dedn
			// is 1500.
			mDic2Save["SpcI_NetPL"] = dCgTot + MIncm;
			mDic2Save["SpcI_Dedn"] = ExpCs; // after deducting common exps.

			mDic2Save["FnlOrg_SI"] = dIDedTot; // going to transfer it to Summary.
			
			cols = table.ConstructColumns(iKSzD, lrcD);
			// A negative result changes the title to LOSS.
			TheTitle = "TOTAL SPECULATION "+((dIDedTot >= 0)?"INCOME":"LOSS");
			rr = AddRowToTable(rValues = new string[]{TheTitle, "","","",
													 Msg.FormatHelper.Num2Pic(dIDedTot,2,Msg.eZeroStyle.Nil)},
							  table, 0,2);
			rr[0].TextStyle = RTextStyle.Bold;

			// With minor income present this is a horizontal total; otherwise it is the final
			// total.
			rr[4].TotalCell = bHasMnr ? RTotals.Hrznt : RTotals.Final;
			rr[4].TextStyle = RTextStyle.Bold;

			// Flags are saved as 1 only when CG_MainTbl saw at least one matching item.
			if(mAnyProprty)
				mDic2Save["Encl_4cg03_SaleAgrtSI"] = 1;

			if(mAnyShr)
				mDic2Save["Encl_4cg01_BrokrBylSI"] = 1;

			// Keys in this list are saved with false as the third argument, and all other keys
			// with true; only FnlOrg_SI is listed.
			System.Collections.ArrayList tcAl = new System.Collections.ArrayList();
			tcAl.Add("FnlOrg_SI");

			foreach(string key in mDic2Save.Keys)
				SaveAsFinalValue(key,Msg.FormatHelper.GiveDbl(mDic2Save[key]),!tcAl.Contains(key));
		}
		
		#region CGMain_Table
		private double CG_MainTbl(iTable iTbl, iTable iTbl2, iTable iTblED, ref bool bHasIndvlExp, CGainColl pCgColl)
		{
			int SlNo1 = 1;
			double dPC_Cst = 0;
			double dPC_Sale = 0;
			double dPC_Gnl = 0;
			double dPC_IndxGnl = 0;
			double dIExp = 0;

			double dIDedCal = 0;

			// The heading row is added only when there are items, so an empty collection leaves
			// this table without rows.
			if(pCgColl.Count > 0)
			{
				CGTblHdg(iTbl);
				iTbl.Borders = RBorders.AutoType1;
			}

			foreach(CGainItem CGI in pCgColl)
			{
				dPC_Cst += CGI.dCostVal;
				dPC_Sale += CGI.dSaleVal;
				dPC_Gnl += CGI.dBukGn;
				dPC_IndxGnl += CGI.dIndxGn;
				dIExp += CGI.cIndvExp.dCollTot;
				dIDedCal += CGI.cIndvDed_Lt.dIDedCalTot;
				bHasIndvlExp = bHasIndvlExp || (CGI.cIndvExp.dCollTot > 0);

				// mAnyProprty turns true if any item has iSPD 2, and mAnyShr if any item has
				// another iSPD. Both can be true together.
				mAnyProprty = mAnyProprty || CGI.iSPD.Equals(2);
				mAnyShr = mAnyShr || (CGI.iSPD != 2);

				IndvdlExpense(iTblED, CGI);

				// An item with no valid sale date is treated as sold on 15 April of PYr, which
				// places it in the first bucket.
				DateTime SaleDtTt = !CGI.odTSaleDt.Equals(Msg.UtilsDate.DateBad) ? (DateTime)CGI.odTSaleDt : new DateTime(Msg.ConstantsYears.PYr, 4, 15);
				String asset = (CGI.bCurDivStrpd?"* ":"") + CGI.sAssetNm;
				rr = AddRowToTable(rValues = new String[]{(SlNo1++).ToString(),(asset),
														 Msg.FormatHelper.Num2Pic(CGI.dQty,0,Msg.eZeroStyle.Blank),CGI.sSaleDt,Msg.FormatHelper.Num2Pic(CGI.dSaleVal,1),
														 CGI.sCostDt, Msg.FormatHelper.Num2Pic(CGI.dCostVal,1),Msg.FormatHelper.Num2Pic(CGI.dBukGn,1)}, iTbl);

				double dNetCGn = CGI.dBukGn - CGI.cIndvExp.dCollTot;

				if(rr[1].Para.Texts.Count > 0) rr[1].Para.Texts[0].SetIndent(RIndent.Hanging,2);
				
				// Buckets close on 15 June, 15 September and 15 December of PYr, then on 15 March
				// and 31 March 2009. A sale on 20 November falls in dTot15D. A later date is only
				// reported by a message and is left out of every bucket.
				if(SaleDtTt <= new DateTime(Msg.ConstantsYears.PYr,6,15))
				{
					dTot15J += dNetCGn;
				}
				else if(SaleDtTt <= new DateTime(Msg.ConstantsYears.PYr,9,15))
				{
					dTot15S += dNetCGn;
				}
				else if(SaleDtTt <= new DateTime(Msg.ConstantsYears.PYr,12,15))
				{
					dTot15D += dNetCGn;
				}
				else if(SaleDtTt <= new DateTime(2009,3,15))
				{
					dTot15M += dNetCGn;
				}
				else if(SaleDtTt <= new DateTime(2009,3,31))
				{
					dTot31M += dNetCGn;
				}
				else
				{
					MessageBox.Show("Quarter Totals Not Added. \nWrong Sale Date : "+SaleDtTt);
				}
			}

			// The second table passed in is marked not to print.
			iTbl2.Print = false;

			if(pCgColl.Count > 0)
			{
				rr = AddRowToTable(rValues = new string[]{"","","","",Msg.FormatHelper.Num2Pic(dPC_Sale,1),
														 "",Msg.FormatHelper.Num2Pic(dPC_Cst,1),
														 Msg.FormatHelper.Num2Pic(dPC_Gnl,1)}, iTbl);
				rr.Borders = RBorders.Frame;
			
				rr[4].TotalCell = RTotals.Hrznt;
				rr[6].TotalCell = RTotals.Hrznt;
				rr[7].TotalCell = RTotals.Hrznt;

				iTbl.TextSize = RTextSize.Basic;
			}

			Double dCGn;
			dCGn = dPC_Gnl;
			// The return value is the summed book gain less the summed individual expenses. For
			// book gains of 8000 and 4000 with expenses of 1000, it returns 11000.
			double dNetCGnAll = dCGn - dIExp;

			return dNetCGnAll;
		}
		#endregion
	
		#region Indivi_Expenses
		//header.
		private void CGTblHdg(iTable iTbl)
		{
			rr = AddRowToTable(rValues = new String[]{"Sl.#","Particulars","Quantity","Sale-Date","Sale-Value",
													 "Cost-Date","Cost-Value","Book-Gain"}, iTbl);
			rr[0].Para.Texts[0].HyphenSplit = false;
			rr.Borders = RBorders.AutoType3;
		}
		
		//columns.
		private void IndvdlExpense(iTable iTblED, CGainItem cgi)
		{
			// Adds rows only for items with individual expenses above zero.
			if(cgi.cIndvExp.dCollTot > 0)
			{
				rr = AddRowToTable(rValues = new String[]{cgi.iAssetCtr.ToString(),cgi.sAssetNm,"","",Msg.FormatHelper.Num2Pic(cgi.dAmt4IExp,2)}, iTblED);
				rr = AddRowToTable(rValues = new String[]{"","Less :- Expenses Incurred","","",""}, iTblED);
				// Without individual entries, the expense total goes straight into the fifth cell
				// of the "Less" row instead of into listed rows plus a sum row.
				if(cgi.cIndvExp.bHasNdvlNtry)
				{
					rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.AsFollows,'-');
					foreach(Cg_IndvdlExps cie in cgi.cIndvExp)
					{
						rr = AddRowToTable(rValues = new String[]{"", cie.sExpNm,"",Msg.FormatHelper.Num2Pic(cie.dExpAmt,1),""}, iTblED,2,2);
					}
					rr = AddRowToTable(rValues = new String[]{"","","","",Msg.FormatHelper.Num2Pic(cgi.cIndvExp.dCollTot,1)}, iTblED);
					rr[3].TotalCell = RTotals.AbvITotal;
				}	
				else
				{
					rr[4].SetText(Msg.FormatHelper.Num2Pic(cgi.cIndvExp.dCollTot,1));
				}

				rr = AddRowToTable(rValues = new String[]{"", "Net Capital Gains","","",Msg.FormatHelper.Num2Pic(cgi.dAmt4IExp-cgi.cIndvExp.dCollTot,2)}, iTblED);
				// The net row becomes a horizontal total when the actual deductions total is 0;
				// otherwise it is marked AbvNTotal.
				if(cgi.cIndvDed_Lt.dIDedActlTot.Equals(0))
					rr[4].TotalCell = RTotals.Hrznt;
				else
					rr[4].TotalCell = RTotals.AbvNTotal;
			}
		}
		#endregion
		#endregion

		#region common_expenses
		private double CommonExps(iTable iTblED, double pCurTot, CgIndvExpColl cComnExp, bool bHasMnr)
		{
			int iSN = 1;
			Double dComnExp = cComnExp.dCollTot;
			// Adds no rows and returns 0 when there are no common expenses, so the caller's
			// deducted total equals the gains.
			if(dComnExp > 0)
			{
				// develop table.
				rr = AddRowToTable(rValues = new String[]{"Less :- Expenses Incurred","","","",""}, iTblED, 0,2);
				if(cComnExp.bHasNdvlNtry)
				{
					rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.AsFollows,'-');
					foreach(Cg_IndvdlExps cei in cComnExp)
					{
						rr = AddRowToTable(rValues = new String[]{ (iSN++).ToString(), cei.sExpNm,"",Msg.FormatHelper.Num2Pic(cei.dExpAmt,1),""}, iTblED);
					}
					rr = AddRowToTable(rValues = new String[]{"","","","",Msg.FormatHelper.Num2Pic(dComnExp,1)}, iTblED);
					rr[3].TotalCell = RTotals.AbvITotal;
				}		
				else
				{
					rr[4].SetText(Msg.FormatHelper.Num2Pic(dComnExp,1));
				}
				rr = AddRowToTable(rValues = new String[]{"","","","",Msg.FormatHelper.Num2Pic(pCurTot-dComnExp,1)}, iTblED);
				// Marked AbvNTotal when minor income follows; otherwise it is a horizontal total.
				rr[4].TotalCell = bHasMnr ? RTotals.AbvNTotal : RTotals.Hrznt;
			}
			return dComnExp;
		}
		#endregion
	}
}
