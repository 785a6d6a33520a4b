/*
 * Builds the fringe benefit tax statement for one client and year. DefineLogic runs the header,
 * the title and then constructContent, which prints a table of expense categories with quarterly
 * gross amounts, then a second table carrying the taxable total through tax, surcharge, education
 * cess, advance payments, interest, self-assessment rounding and self-assessment payments.
 * Print_115WJ and FbtHdg add rows to those tables, and every method shares the rr and rValues
 * fields. Each intermediate figure is stored in mdicCurFnlVals under a key with a year suffix, and
 * the figures are saved as final values only for the current year.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Library.CnfData;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Reports;
using BrileNex.ITax0910.Library;
using abstraction.reporting;
#endregion
namespace BrileNex.ITax0910.Reports
{
	internal class RepFBTax : iTaxRLogic
	{
		#region Mandatory Fields
		/// <summary>
		/// Options for this report; Info supplies the expense rows and challans, and ClientAllData
		/// supplies status and return details.
		/// </summary>
		private RoFBTax mRepOptions = null;

		/// <summary>
		/// Last row added to a table. It is shared across methods, so after Print_115WJ returns it
		/// points at that method's final row, which constructContent then relabels.
		/// </summary>
		private abstraction.reporting.iRow rr;
		/// <summary>
		/// Scratch cell array, rebuilt before every AddRowToTable call.
		/// </summary>
		private string[] rValues;
		/// <summary>
		/// Computed figures keyed by name plus mStrYr_CN. Sec115 is handed this same dictionary as
		/// it stands at that point.
		/// </summary>
		private Dictionary<string, double> mdicCurFnlVals  = new System.Collections.Generic.Dictionary<string, double>();
		/// <summary>
		/// 1 selects the current-year page header and saving of final values; any other value
		/// selects the next-year header and the other advance-tax date range.
		/// </summary>
		private int mYear_CN = 1;
		/// <summary>
		/// Key suffix: empty for the current year, "N" when Info.Year_CN is 2.
		/// </summary>
		private string mStrYr_CN = string.Empty;

		/// <summary>
		/// Prefix joined to slab names such as "FbtTaxPc" to look up rates in mDicParamSlabs.
		/// </summary>
		private string mSlabYr = string.Empty;
		#endregion

		#region Constructor
		internal RepFBTax(RoFBTax pOptions, int pYear_CN)
			: base((ReportOptionsBasic)pOptions)   // calling base Class's constructor
		{
			mRepOptions = pOptions;
			// Loads the "Fbt" slab table that supplies the tax, cess and surcharge parameters used
			// in constructContent.
			this.mDicParamSlabs = ParamSlabMaster.Instance.GetSlabTable("Fbt");
			mYear_CN = pYear_CN;
			mSlabYr = 2009.ToString();
		}
		#endregion

		public override void DefineLogic()
		{
			if (this.mRepOptions.Info.HasData)
			{
				constructPageHeader();
				string strTitle1 = "STATEMENT OF FRINGE BENEFIT TAX";
				// For Year_CN 2 the key suffix, the slab prefix and the title all change before
				// constructContent runs. That order matters, because every dictionary key and rate
				// lookup in constructContent reads these two fields.
				if (this.mRepOptions.Info.Year_CN == 2)
				{
					mStrYr_CN = "N";
					this.mSlabYr = BrileNex.Apps0910.Library.ConstantsYears.EYr.ToString();
					strTitle1 = strTitle1 + "(ASS-YEAR " + BrileNex.Apps0910.Library.ConstantsYears.EYr + "-" +
						BrileNex.Apps0910.Library.ConstantsYears.NYr + ")";
				}
				constructPageTitle(strTitle1);
				constructContent();
			}
		}
		/// <summary>
		/// This will construct the PageHeader part for the current or the next assessment year.
		/// </summary>
		private void constructPageHeader()
		{

			// Chooses the annexure header overload from mYear_CN, set in the constructor, rather
			// than from Info.Year_CN.
			if (mYear_CN == 1)
			{
				base.ConstructAnxHeader(this.mRepOptions.ClyOffInfo);
			}
			else
			{
				base.ConstructAnxHeader(this.mRepOptions.ClyOffInfo, BrileNex.Apps0910.Library.ConstantsYears.YearAssNext);
			}
		}

		internal void constructContent()
		{
			// Nine widths, one for each heading cell written by FbtHdg and each cell of the data
			// rows below.
			int[] intWidth1 = { 03, 00, 11, 11, 11, 11, 06, 11, 11};
			RHAlignment[] RHorz5ColsList1 = { default(RHAlignment), default(RHAlignment),  RHAlignment.Right, RHAlignment.Right,
					RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right };

			// main table
			abstraction.reporting.iTable mainTable = iTaxRLogic.ConstructDefinedTable(this.report, 120, intWidth1, RHorz5ColsList1);
			FbtHdg(mainTable);

			// fill data into table
			int rowNo = 1;
			double totAmt = 0;
			double dSurChrg = 0; double dEdCess = 0;
			double dTotTax = 0;
			double[] qTotGross = { 0, 0, 0, 0, 0 };
			double[] qGTot = { 0, 0, 0, 0 };
			double[] qAdvTot = { 0, 0, 0, 0, 0 };
			double[] q3cmsTot = { 0, 0, 0, 0, 0, 0 };

			// Each expense row prints its quarterly gross amounts, its percentage, its total gross
			// and its taxable amount. The loop adds to totAmt, to the percentage-weighted
			// quarterly totals and, for most parameter codes, to the 3CD totals.
			foreach (Fbt_Anex row in this.mRepOptions.Info.FbtMn)
			{
				// Quarter value is gross times percentage over 100. For example, a Q1 gross of
				// 10000 at 20% adds 2000 to qGTot[0].
				qGTot[0] = qGTot[0] + (row.F_TotQ1Gross * row.F_PerCent / 100);
				qGTot[1] = qGTot[1] + ((row.F_TotQ2Gross * row.F_PerCent) / 100);
				qGTot[2] = qGTot[2] + ((row.F_TotQ3Gross * row.F_PerCent) / 100);
				qGTot[3] = qGTot[3] + ((row.F_TotQ4Gross * row.F_PerCent) / 100);
				Parameter rowPar = MasterParams.Instance.GetByPFixCd(row.P_Fix_Cd);
				rValues = new string[] { rowNo++.ToString(), rowPar.P_Items ,
					FormatHelper.Num2Pic(row.F_TotQ1Gross,1),FormatHelper.Num2Pic(row.F_TotQ2Gross,1),
					FormatHelper.Num2Pic(row.F_TotQ3Gross,1),FormatHelper.Num2Pic(row.F_TotQ4Gross,1),
					FormatHelper.Num2Pic(row.F_PerCent,0), FormatHelper.Num2Pic(row.F_TotGross,2),
					FormatHelper.Num2Pic(row.F_TaxblAmt,2) };
				rr = base.AddRowToTable(rValues, mainTable);
				totAmt += row.F_TaxblAmt;

				qTotGross[0] = qTotGross[0] + row.F_TotQ1Gross;
				qTotGross[1] = qTotGross[1] + row.F_TotQ2Gross;
				qTotGross[2] = qTotGross[2] + row.F_TotQ3Gross;
				qTotGross[3] = qTotGross[3] + row.F_TotQ4Gross;
				qTotGross[4] = qTotGross[4] + row.F_TotGross;
				// Rows with these parameter codes still appear in the table and in totAmt and
				// qTotGross, but are left out of the 3CD totals.
				if (row.P_Fix_Cd != "FbtHspHotl" && row.P_Fix_Cd != "FbtHspArcrft"
						&& row.P_Fix_Cd != "FbtHspShip"
					&& row.P_Fix_Cd != "FbtCnvyCnstrctn" && row.P_Fix_Cd != "FbtCnvyPharma"
						&& row.P_Fix_Cd != "FbtCnvySoftwr"
					&& row.P_Fix_Cd != "FbtHtlPharma" && row.P_Fix_Cd != "FbtHtlSoftwr"
						&& row.P_Fix_Cd != "FbtHtlArcrft" && row.P_Fix_Cd != "FbtHtlShip"
					&& row.P_Fix_Cd != "FbtRprPsngr")
				{
					q3cmsTot[0] += row.F_Tot_PL;
					q3cmsTot[1] += row.F_Tot_BS;
					q3cmsTot[2] += row.F_Tot_RI;
					q3cmsTot[3] += row.F_Tot_OHd;
					q3cmsTot[4] += row.F_Tot_Ded;
					q3cmsTot[5] += row.F_TaxblAmt;
				}
			}
			// With an empty suffix the key is "FBT_ValTot". For the next year it becomes
			// "FBT_ValTotN".
			mdicCurFnlVals["FBT_ValTot" + mStrYr_CN] = totAmt;
			mdicCurFnlVals["FBT_ValQ1" + mStrYr_CN] = qGTot[0];
			mdicCurFnlVals["FBT_ValQ2" + mStrYr_CN] = qGTot[1];
			mdicCurFnlVals["FBT_ValQ3" + mStrYr_CN] = qGTot[2];
			mdicCurFnlVals["FBT_ValQ4" + mStrYr_CN] = qGTot[3];
			mdicCurFnlVals["FBT_3CDTot_PL" + mStrYr_CN] = q3cmsTot[0];
			mdicCurFnlVals["FBT_3CDTot_BS" + mStrYr_CN] = q3cmsTot[1];
			mdicCurFnlVals["FBT_3CDTot_RI" + mStrYr_CN] = q3cmsTot[2];
			mdicCurFnlVals["FBT_3CDTot_OH" + mStrYr_CN] = q3cmsTot[3];
			// Additions are PL, BS, RI and OHd; net is additions minus deductions. For example,
			// 100 + 50 + 0 + 30 with 20 deducted gives Add 180 and Net 160.
			double add3CmsAmt = q3cmsTot[0] + q3cmsTot[1] + q3cmsTot[2] + q3cmsTot[3];
			mdicCurFnlVals["FBT_3CDTot_Add" + mStrYr_CN] = add3CmsAmt;
			mdicCurFnlVals["FBT_3CDTot_Ded" + mStrYr_CN] = q3cmsTot[4];
			mdicCurFnlVals["FBT_3CDTot_Net" + mStrYr_CN] = add3CmsAmt - q3cmsTot[4];
			mdicCurFnlVals["FBT_3CDTot_Fbt" + mStrYr_CN] = q3cmsTot[5];
			rValues = new string[] { string.Empty, "T o t a l -->" , FormatHelper.Num2Pic(qTotGross[0] ,1),
				 FormatHelper.Num2Pic(qTotGross[1] ,1), FormatHelper.Num2Pic(qTotGross[2] ,1),
				 FormatHelper.Num2Pic(qTotGross[3] ,1), string.Empty, FormatHelper.Num2Pic(qTotGross[4],2),
				FormatHelper.Num2Pic(totAmt,2) };
			rr = base.AddRowToTable(rValues, mainTable);
			// Double-underlines every numeric total; the percentage column (index 6) has no total.
			rr[2].TotalCell = RTotals.DoubleCell;
			rr[3].TotalCell = RTotals.DoubleCell;
			rr[4].TotalCell = RTotals.DoubleCell;
			rr[5].TotalCell = RTotals.DoubleCell;
			rr[7].TotalCell = RTotals.DoubleCell;
			rr[8].TotalCell = RTotals.DoubleCell;
			mainTable.TextSize = RTextSize.Smaller;
			rr.PageBreakUnlessMinLines = 8;

			// second table
			intWidth1 = new int[] { 03, 00, 6, 13, 11 };
			RHorz5ColsList1 = new RHAlignment[] { default(RHAlignment), default(RHAlignment),  RHAlignment.Right, RHAlignment.Right, RHAlignment.Right };
			iColumn[] Tblcolms = mainTable.ConstructColumns(intWidth1, RHorz5ColsList1);
			// A fresh five-column table holds the tax computation; column 4 carries running
			// amounts and column 3 holds individual payments.
			mainTable = iTaxRLogic.ConstructDefinedTable(this.report, intWidth1, RHorz5ColsList1);
			rValues = new string[] { string.Empty, "Total Amount on which Tax is calculated", 
										string.Empty, string.Empty,  FormatHelper.Num2Pic(totAmt,2) };
			rr = base.AddRowToTable(rValues, mainTable, 1, 2);

			rr[4].TotalCell = RTotals.RowGross;
			rr[1].TextStyle = RTextStyle.Bold;
			rr[4].TextStyle = RTextStyle.Bold;

			// Rates are read from the slab table using the year prefix, for example
			// "2009FbtTaxPc".
			double pTaxPer = mDicParamSlabs[mSlabYr + "FbtTaxPc"].DblValue;
			double pEdCessPer = mDicParamSlabs[mSlabYr + "FbtEdCessPc"].DblValue;

			// compute FBT tax
			// Round it to Rupee
			dTotTax = pTaxPer * totAmt / 100;
			dTotTax = FormatHelper.Rounding(dTotTax, 0);
			mdicCurFnlVals["FBT_OrgTaxPybl" + mStrYr_CN] = dTotTax;

			// curTotFbtTax only feeds the surcharge calculation. For status "A" with a taxable
			// total at or below the slab, surcharge is computed on zero, while the printed tax
			// still shows dTotTax.
			double curTotFbtTax = dTotTax;
			if (Status.IsStatusTrue(this.mRepOptions.ClientAllData.Status, "A"))
			{
				double pSurChrgSlbAop = mDicParamSlabs[mSlabYr + "FbtSurChrg_SlbAop"].DblValue;
				if (totAmt <= pSurChrgSlbAop)
					curTotFbtTax = 0;
			}
			rValues = new string[] { string.Empty, "FBT @ " + pTaxPer + "%", string.Empty, 
							 string.Empty, FormatHelper.Num2Pic(dTotTax,2 ) };
			rr = base.AddRowToTable(rValues, mainTable);
			// for surcharge
			SurChargeCal_FBT mSurCharge = new SurChargeCal_FBT(curTotFbtTax, totAmt, mSlabYr, mDicParamSlabs, this.mRepOptions.ClientAllData);
			dSurChrg = mSurCharge.dSurChrg;
			dTotTax = dTotTax + dSurChrg;
			if (dSurChrg > 0)
			{
				rValues = new string[] { string.Empty,
						mSurCharge.sAxHd1, 
						string.Empty, string.Empty, 
						FormatHelper.Num2Pic(dSurChrg,2 ) };


				rr = base.AddRowToTable(rValues, mainTable);
				if (UtilsString.HasContent(mSurCharge.sAxHd2))
				{
					rValues = new string[] { string.Empty,
						mSurCharge.sAxHd2, 
						string.Empty, string.Empty, 
						string.Empty };


					rr = base.AddRowToTable(rValues, mainTable);
				}
				rValues = new string[] { string.Empty, "FBT after Surcharge", 
						string.Empty, string.Empty, 
						 FormatHelper.Num2Pic(dTotTax,2) };


				rr = base.AddRowToTable(rValues, mainTable);
				rr[4].TotalCell = RTotals.RowAbove;
			}
			mdicCurFnlVals["FBT_SurChrg" + mStrYr_CN] = dSurChrg;
			// add edu cess
			dEdCess = pEdCessPer * dTotTax / 100;
			dEdCess = FormatHelper.Rounding(dEdCess, 0);
			if (dEdCess > 0)
			{
				dEdCess = FormatHelper.Rounding(dEdCess, 0);
				rValues = new string[] { string.Empty,
					"Add : Education Cess @ " + pEdCessPer + "%", 
					string.Empty, string.Empty, 
					FormatHelper.Num2Pic(dEdCess,2 ) };


				rr = base.AddRowToTable(rValues, mainTable);
			}
			mdicCurFnlVals["FBT_EduCess" + mStrYr_CN] = dEdCess;
			dTotTax += dEdCess;
			rValues = new string[] { string.Empty, 
					"Total Tax payable under FBT", 
						 string.Empty, string.Empty, 
						 FormatHelper.Num2Pic(dTotTax,2 ) };
			rr = base.AddRowToTable(rValues, mainTable, 1, 2);
			rr[4].TotalCell = RTotals.RowAbove;

			mdicCurFnlVals["FBT_TaxPyblB4AdvTx" + mStrYr_CN] = dTotTax;
			double totAdvPaid = 0;
			// Advance challans are listed one per row with the amount in column 3, followed by
			// their total and the tax net of advances. They are also grouped into installment
			// buckets by date.
			if (this.mRepOptions.Info.FbtChln_AdvCur.Length > 0)
			{
				rValues = new string[] { string.Empty, "Less :- Advance FBT Tax paid",
					string.Empty,
					string.Empty,
					string.Empty,
				};
				rr = base.AddRowToTable(rValues, mainTable);
				rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Normal, '-');

				foreach (Anx_Tax_Pd_Ast chlnDtls in this.mRepOptions.Info.FbtChln_AdvCur)
				{
					Anx_Tax_Pd_Ast pChln = chlnDtls as Anx_Tax_Pd_Ast;
					// Builds the description from the date, the bank and the optional branch, BSR
					// code and serial number. A comma precedes only the parts that have content.
					rValues = new String[] { pChln.Chln_Dt_Str,
					 " " ,
					 pChln.Pymnt_Rcvd_Bnk,
					 (UtilsString.HasContent(pChln.Pymnt_Rcvd_BnkBr) ? ", " + pChln.Pymnt_Rcvd_BnkBr : ""),
					 (UtilsString.HasContent(pChln.Bnk_BSR_Cd) ? ", " + pChln.Bnk_BSR_Cd : ""),
					(UtilsString.HasContent(pChln.Chln_SrlNo) ? ", " + pChln.Chln_SrlNo : "")
					};
					string strMsg = string.Concat(rValues);
					rValues = new string[] { string.Empty, strMsg,
					 string.Empty,
					 FormatHelper.Num2Pic(pChln.Tot_Amt,2),
					 string.Empty,
				};
					rr = base.AddRowToTable(rValues, mainTable, 1, 2);
					totAdvPaid += pChln.Tot_Amt;
					// The current year uses PYr to 2009; otherwise the range is 2009 to EYr. The
					// cut-offs are 15 Jun, 15 Sep and 15 Dec of the start year, then 15 Mar and 31
					// Mar of the end year.
					int yrStrt = (mYear_CN == 1 ? BrileNex.Apps0910.Library.ConstantsYears.PYr : 2009);
					int yrEnd = (mYear_CN == 1 ? 2009 : BrileNex.Apps0910.Library.ConstantsYears.EYr);
					if (UtilsDate.HasDate(pChln.Chln_Dt))
					{
						// For example, a challan dated 10 Sep of yrStrt misses the 15 Jun cut-off
						// and lands in qAdvTot[1]. A date after 31 Mar of yrEnd falls into no
						// bucket, though it still counts in totAdvPaid.
						if (pChln.Chln_Dt <= new DateTime(yrStrt, 6, 15))
						{
							qAdvTot[0] += pChln.Tot_Amt;
						}
						else if (pChln.Chln_Dt <= new DateTime(yrStrt, 9, 15))
						{
							qAdvTot[1] += pChln.Tot_Amt;
						}
						else if (pChln.Chln_Dt <= new DateTime(yrStrt, 12, 15))
						{
							qAdvTot[2] += pChln.Tot_Amt;
						}
						else if (pChln.Chln_Dt <= new DateTime(yrEnd, 3, 15))
						{
							qAdvTot[3] += pChln.Tot_Amt;
						}
						else if (pChln.Chln_Dt <= new DateTime(yrEnd, 3, 31))
						{
							qAdvTot[4] += pChln.Tot_Amt;
						}
					}
					else
					{
						// A challan without a date is counted in the fourth bucket.
						qAdvTot[3] += pChln.Tot_Amt;
					}

				}
				rValues = new string[] { string.Empty, string.Empty, 
					string.Empty,
					string.Empty,
					FormatHelper.Num2Pic(totAdvPaid,2)
				};
				rr = base.AddRowToTable(rValues, mainTable);
				rr[3].TotalCell = RTotals.SameColAbove;
				// The remaining balance can go negative, and it then flows into the interest and
				// refund steps.
				dTotTax -= totAdvPaid;
				mdicCurFnlVals["FBT_TotAdvTxPd" + mStrYr_CN] = totAdvPaid;
				mdicCurFnlVals["FbtAdvQ1" + mStrYr_CN] = qAdvTot[0];
				mdicCurFnlVals["FbtAdvQ2" + mStrYr_CN] = qAdvTot[1];
				mdicCurFnlVals["FbtAdvQ3" + mStrYr_CN] = qAdvTot[2];
				mdicCurFnlVals["FbtAdvQ4" + mStrYr_CN] = qAdvTot[3];
				mdicCurFnlVals["FbtAdvQ5" + mStrYr_CN] = qAdvTot[4];
				rValues = new String[] { string.Empty,
				         string.Empty,
				         string.Empty,
				         string.Empty,
				         FormatHelper.Num2Pic(dTotTax,2)
				    };
				rr = base.AddRowToTable(rValues, mainTable, 1, 2);
				rr[4].TotalCell = RTotals.RowAbove;
			}
			mdicCurFnlVals["FBT_TaxPyblB4Int" + mStrYr_CN] = dTotTax;
			// Sec115 works out 115WJ interest from the slab table, the dictionary as filled so
			// far, the report data, the year suffix, status and date of birth. Sec115WK works out
			// 115WK interest from the balance, the return details and the due date.
			Sec115 s115 = new Sec115(mDicParamSlabs, mdicCurFnlVals, this.mRepOptions.Info, mStrYr_CN,
				this.mRepOptions.ClientAllData.Status, this.mRepOptions.ClientAllData.Dt_Brth_Inco);
			mdicCurFnlVals["FBT_115WJ" + mStrYr_CN] = s115.dWjNetTot;
			Sec115WK s115Wk = new Sec115WK(dTotTax, this.mRepOptions.Info.FbtReturnDtls,
				this.mRepOptions.ClientAllData.ClyReturn.Fbt_A_DueDt, mDicParamSlabs, mYear_CN);
			mdicCurFnlVals["FBT_115WK" + mStrYr_CN] = s115Wk.d115WkAmt;
			mdicCurFnlVals["FBT_TotInt115" + mStrYr_CN] = s115.dWjNetTot + s115Wk.d115WkAmt;
			// Interest rows are printed and added only when either interest amount is positive.
			// Print_115WJ receives the balance before interest so that it can print the total that
			// includes interest.
			if (s115.dWjNetTot > 0 || s115Wk.d115WkAmt > 0)
			{
				Print_115WJ(mainTable, s115Wk, s115, dTotTax);
				dTotTax += (s115.dWjNetTot + s115Wk.d115WkAmt);
			}
			mdicCurFnlVals["FBT_TaxPyblB4Sa" + mStrYr_CN] = dTotTax;
			// Relabels whichever row was added last: the total tax row, the row net of advances or
			// the interest total row.
			rr[1].SetText("SELF ASSESSMENT TAX PAYABLE");
			// A zero or negative balance is not rounded. A positive one gets an extra rounded row
			// only when rounding changes the value.
			if (dTotTax > 0)
			{
				double dSaTaxRnd = FormatHelper.Rounding(dTotTax, -1);
				if (dSaTaxRnd != dTotTax)
				{
					rValues = new String[] { string.Empty,
					  "SA TAX Payable Rounded U/s 288B", 
					  string.Empty,
					 string.Empty,
					 FormatHelper.Num2Pic(dSaTaxRnd,2)
					};
					rr = base.AddRowToTable(rValues, mainTable);
				}
				dTotTax = dSaTaxRnd;
			}
			double totSaPaid = 0;
			// Self-assessment payments are listed only when Year_CN is 1, in the same layout as
			// advance challans. The row above is marked RowAbove first, so its amount is ruled off
			// before the deduction.
			if (this.mRepOptions.Info.FbtChln_Sa.Length > 0 && this.mRepOptions.Info.Year_CN == 1)
			{
				rr[4].TotalCell = RTotals.RowAbove;

				rValues = new string[] { string.Empty, "Less :- SA Tax paid",
					string.Empty,
					string.Empty,
					string.Empty
				};
				rr = base.AddRowToTable(rValues, mainTable);
				rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Normal, '-');
				foreach (Anx_Tax_Pd_Ast saDtls in this.mRepOptions.Info.FbtChln_Sa)
				{
					Anx_Tax_Pd_Ast pSa = saDtls as Anx_Tax_Pd_Ast;
					rValues = new String[] { pSa.Chln_Dt_Str,
					 " " ,
					 pSa.Pymnt_Rcvd_Bnk,
					 (UtilsString.HasContent(pSa.Pymnt_Rcvd_BnkBr) ? ", " + pSa.Pymnt_Rcvd_BnkBr : ""),
					 (UtilsString.HasContent(pSa.Bnk_BSR_Cd) ? ", " + pSa.Bnk_BSR_Cd : ""),
					(UtilsString.HasContent(pSa.Chln_SrlNo) ? ", " + pSa.Chln_SrlNo : "")
					};
					string strMsg = string.Concat(rValues);
					rValues = new string[] { string.Empty, strMsg,
					 string.Empty,
					 FormatHelper.Num2Pic(pSa.Tot_Amt,2),
					 string.Empty,
				};
					rr = base.AddRowToTable(rValues, mainTable, 1, 2);
					totSaPaid += pSa.Tot_Amt;
				}
				rValues = new string[] { string.Empty, string.Empty,
					string.Empty,
					string.Empty,
					FormatHelper.Num2Pic(totSaPaid,2)
				};
				rr = base.AddRowToTable(rValues, mainTable);
				rr[3].TotalCell = RTotals.SameColAbove;
				dTotTax -= totSaPaid;
				rValues = new string[] { string.Empty, string.Empty,
					string.Empty,
					string.Empty,
					FormatHelper.Num2Pic(dTotTax,2, eZeroStyle.Nil),
				};
				// A negative balance after self-assessment payments is labelled as a refund on
				// that row.
				rValues[1] = (dTotTax < 0 ? "REFUNDABLE AMOUNT Rs." : "");
				rr = base.AddRowToTable(rValues, mainTable);
			}
			mdicCurFnlVals["FBT_TotSaTxPd" + mStrYr_CN] = totSaPaid;
			mdicCurFnlVals["FBT_TotAdvSa" + mStrYr_CN] = totAdvPaid + totSaPaid;
			// rr is now the last row printed, whichever branch produced it, and its amount is
			// double-underlined as the final figure.
			rr[4].TotalCell = RTotals.DoubleCell;
			// Only one of the payable or refundable keys is set, while FBT_FnlTaxPyRfnd is always
			// set and keeps the sign.
			if (dTotTax >= 0)
				mdicCurFnlVals["FBT_FnlTaxPybl" + mStrYr_CN] = dTotTax;
			else
			{
				rr[1].SetText("REFUNDABLE AMOUNT Rs.");
				mdicCurFnlVals["FBT_FnlTaxRfndbl" + mStrYr_CN] = dTotTax;
			}
			mdicCurFnlVals["FBT_FnlTaxPyRfnd" + mStrYr_CN] = dTotTax;
			// Only current-year figures are saved; for the other year the computed values stay in
			// the dictionary.
			if (mYear_CN == 1)
			{
				foreach (string sKey in mdicCurFnlVals.Keys)
					base.SaveAsFinalValue(sKey, mdicCurFnlVals[sKey]);
			}
		}
		/// <summary>
		/// Prints the interest breakdown, made of up to three blocks: 115WJ(5), the 115WJ
		/// sub-sections and 115WK, each with its working text. An amount goes in column 3 at one
		/// decimal when it will be summed with others, or in column 4 at two decimals when it
		/// stands alone. It ends with a row of interest plus pFnlTax.
		/// </summary>
		internal void Print_115WJ(abstraction.reporting.iTable iTbl,
					  Sec115WK s115Wk, Sec115 pS115, double pFnlTax)
		{
			int colPos = 0;
			int prnt234Arr = 0;
			string s234a;
			// The section number in the sub-section labels is "3" for status "LTO" and "4"
			// otherwise.
			string strWrk_Wj = (Status.IsStatusTrue(this.mRepOptions.ClientAllData.Status, "LTO") ? "3" : "4");
			rValues = new String[] { String.Empty,
						"Add  :- Interest U/s 115WJ/115WK",
						string.Empty,
						string.Empty,
						String.Empty};
			rr = base.AddRowToTable(rValues, iTbl, 1, 2);
			rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Normal, '-');


			if (pS115.d234Bamt > 0)
			{
				// If sub-section interest follows, this amount is a component in column 3;
				// otherwise it sits in column 4.
				colPos = pS115.dWjTot > 0 ? 3 : 4;
				rValues = new String[] { String.Empty,
					"U/s 115WJ(5)",
						string.Empty,
						String.Empty,
						String.Empty};
				rValues[colPos] = FormatHelper.Num2Pic(pS115.d234Bamt, colPos == 4 ? 2 : 1);
				rr = base.AddRowToTable(rValues, iTbl, 1, 2);
				rValues = new String[] { String.Empty,
					((string)pS115.alWrkg_Wj5[0]),
						string.Empty,
						String.Empty,
						String.Empty};
				rr = base.AddRowToTable(rValues, iTbl, 1, 2);
				rr[1].Para.SetIndent(RIndent.FirstLine, 2);

				// When this is the only interest block, the underline goes on column 3 of the
				// working row.
				if (s115Wk.d115WkAmt + pS115.dWjTot == 0)
					rr[3].TotalCell = RTotals.SameColAbove;
				prnt234Arr++;
			}
			if (pS115.dWjTot > 0)
			{

				int iCnt234 = 0;
				// Counts the positive sub-section amounts. With two or more, each amount goes in
				// column 2 and a subtotal row follows; with one, the amount goes straight into
				// column 3.
				for (int p = 0; p < pS115.d234cAmt.Length; p++)
				{
					iCnt234 += pS115.d234cAmt[p] > 0 ? 1 : 0;
				}
				colPos = iCnt234 > 1 ? 2 : 3;
				for (int i = 0; i < pS115.d234cAmt.Length; i++)
				{
					if (pS115.d234cAmt[i] > 0)
					{
						// For example, d234cAmt {0, 150, 200} with status other than "LTO" prints
						// "U/s 115WJ(4)(2)" and "U/s 115WJ(4)(3)" in column 2, then dWjTot as a
						// subtotal.
						s234a = "U/s 115WJ(" + strWrk_Wj + ")(" + (i + 1) + ")";
						rValues = new String[] { String.Empty,
						s234a,
						string.Empty,
						string.Empty,
						string.Empty
						};
						rValues[colPos] = (FormatHelper.Num2Pic(pS115.d234cAmt[i], 1));
						rr = base.AddRowToTable(rValues, iTbl);
						rValues = new String[] { String.Empty,
						pS115.s234cWrkg[i],
						string.Empty,
						string.Empty,
						String.Empty};
						rr = base.AddRowToTable(rValues, iTbl, 1, 3);
						rr[1].Para.SetIndent(RIndent.FirstLine, 2);
					}
				}
				if (iCnt234 > 1)
				{
					rValues = new String[] { String.Empty,
					String.Empty,
						string.Empty,
						string.Empty,
						String.Empty
					};
					// The subtotal goes in column 3 when 115WJ(5) or 115WK amounts will also be
					// summed; otherwise it is final in column 4.
					colPos = pS115.d234Bamt + s115Wk.d115WkAmt > 0 ? 3 : 4;
					rValues[colPos] = FormatHelper.Num2Pic(pS115.dWjTot, colPos == 3 ? 1 : 2);
					rr = base.AddRowToTable(rValues, iTbl);
					rr[2].TotalCell = RTotals.SameColAbove;
				}
				prnt234Arr++;
			}
			if (s115Wk.d115WkAmt > 0)
			{
				colPos = pS115.dWjTot > 0 ? 3 : 4;
				rValues = new string[] { String.Empty, "U/s 115WK",
						string.Empty,
						string.Empty,
						string.Empty,
				};
				rValues[colPos] = (FormatHelper.Num2Pic(s115Wk.d115WkAmt, colPos == 4 ? 2 : 1));
				rr = base.AddRowToTable(rValues, iTbl, 1, 2);
				rValues = new string[]{string.Empty, 
					s115Wk.s115WkWrkg,
						string.Empty,
						string.Empty,
						string.Empty
				};
				rr = base.AddRowToTable(rValues, iTbl, 1, 2);
				rr[1].Para.SetIndent(RIndent.FirstLine, 2);
				prnt234Arr++;
			}
			// The combined interest uses dWjNetTot, which is the same value constructContent adds
			// to the tax.
			double addWj = pS115.dWjNetTot + s115Wk.d115WkAmt;
			// prnt234Arr counts the blocks printed. A summed interest row appears only when more
			// than one block printed, since a single block already shows its amount in column 4.
			if (prnt234Arr > 1)
			{
				rValues = new String[] { String.Empty,
						string.Empty,
						string.Empty,
						string.Empty,
						FormatHelper.Num2Pic(addWj,2)};
				rr = base.AddRowToTable(rValues, iTbl, 1, 2);
				rr[3].TotalCell = RTotals.SameColAbove;
			}
			// The closing row gives tax plus interest and becomes the rr that constructContent
			// relabels as self-assessment tax payable.
			rValues = new String[] { String.Empty,
						string.Empty,
						string.Empty,
						string.Empty,
						FormatHelper.Num2Pic(addWj+pFnlTax,2)};
			rr = base.AddRowToTable(rValues, iTbl, 1, 2);
			rr[4].TotalCell = RTotals.RowAbove;


		}
		/// <summary>
		/// Writes the nine-column heading row of the expense table, with top and bottom borders;
		/// its order matches the data rows built in constructContent.
		/// </summary>
		private void FbtHdg(abstraction.reporting.iTable iTbl)
		{
			rValues = new String[] { "Srl No.",
						"Particulars",
						"Quarter-1 Gross Amt.",
						"Quarter-2 Gross Amt.",
						"Quarter-3 Gross Amt.",
						"Quarter-4 Gross Amt.",
						"FB Tax % age",
						"Gross Amt. of Expenses",
						"Amt. of FBT leviable"};
			rr = base.AddRowToTable(rValues, iTbl);
			rr.Borders = RBorders.Top | RBorders.Bottom;
		}
	}
}
