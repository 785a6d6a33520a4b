/*
 * Builds the short-term capital gains annexure of a tax report and records the computed figures as
 * final values. DefineLogic decides whether anything is printed, and constructContent then does
 * the work. CG_MainTbl lists each gain item and fills a per-item expense and exemption table
 * through IndvdlExpense and DednOfSecn. CommonExps, DeemedGain and the minor-income printer then
 * adjust the running gain. Quarter buckets, section splits and flags are instance fields that
 * CG_MainTbl and constructContent fill before QrtrTotal_PryntSave prints and saves them. Every
 * figure is collected in mDic2Save and written out with SaveAsFinalValue only at the end of
 * constructContent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using abstraction.reporting;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports
{
	/// <summary>
	/// All running totals and flags below start at zero or false when the object is built and are
	/// never reset, so each instance is meant to build its report once.
	/// </summary>
	internal class RepCgSt : iTaxRLogic
	{
		/// <summary>
		/// rValues holds the cells for the next row, and rr holds the row last returned by
		/// AddRowToTable. Most methods refill these two shared fields and then style the new row
		/// through rr.
		/// </summary>
		private iColumn[] cols;
		private iRow rr;
		private string[] rValues;

		private RoCGain mRepOptions = null;

		private CgMainColl mCgMainColl = null;
        /// <summary>
        /// Five-column layout shared by the per-item detail table and the totals table; widths and
        /// alignments are matched by index with lrcD.
        /// </summary>
        private int[] iKSzD = new int[] { 3, 0, 12, 12, 14 };
        private RHAlignment[] lrcD = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left,
		              RHAlignment.Right, RHAlignment.Right, RHAlignment.Right };
		private int iPgWdth = 76;

		/// <summary>
		/// Collects every figure to be stored, keyed by name plus mStrYr_CN. It is flushed to
		/// SaveAsFinalValue at the end of constructContent, so a key set twice keeps only its last
		/// value.
		/// </summary>
		public Dictionary<string, double> mDic2Save = new Dictionary<string, double>();

		/// <summary>
		/// Sticky flags set by CG_MainTbl. Once an item trips one, it stays true for the rest of
		/// the run, and constructContent then adds the dividend-strip row or the enclosure keys.
		/// </summary>
		private bool mAnyDivStrp = false;
		private bool mAnyProprty = false;
		private bool mAnyShr = false;

		/// <summary>
		/// Net gain per sale-date bucket: up to 15 Jun, 16 Jun to 15 Sep, 16 Sep to 15 Dec, 16 Dec
		/// to 15 Mar, and 16 Mar to 31 Mar.
		/// </summary>
		private double dTot15J = 0;
		private double dTot15S = 0;
		private double dTot15D = 0;
		private double dTot15M = 0;
		private double dTot31M = 0;

		/// <summary>
		/// The same buckets split in two: items whose iSPD is SoldSttPd with bSttPd set go to the
		/// 111A set, and all others go to the Othr set.
		/// </summary>
		private double mTot15J_111A = 0;
		private double mTot15S_111A = 0;
		private double mTot15D_111A = 0;
		private double mTot15M_111A = 0;
		private double mTot31M_111A = 0;

		private double mTot15J_Othr = 0;
		private double mTot15S_Othr = 0;
		private double mTot15D_Othr = 0;
		private double mTot15M_Othr = 0;
		private double mTot31M_Othr = 0;

		/// <summary>
		/// Whole-run totals for the two report lines, other than 111A and u/s 111A. Items and minor
		/// incomes both add to these.
		/// </summary>
		private double dTotStNorm = 0;
		private double dTotSt10pc = 0;

		private double mTotExpns = 0;
		private double mLossIgnrd = 0;

		/// <summary>
		/// Stays empty unless Year_CN is 2, when it becomes "N". It is appended to every saved key,
		/// so the two years get separate keys, for example ST_TotSale and ST_TotSaleN.
		/// </summary>
		private string mStrYr_CN = String.Empty;

		#region Constructor
		internal RepCgSt(RoCGain pOptions)
			: base(pOptions)
		{
			mRepOptions = pOptions;

			// The slab table is stored on the base class and later handed to CGainColl inside
			// constructContent.
			this.mDicParamSlabs = ParamSlabMaster.Instance.GetSlabTable("04");

			foreach (Anx_Fnl_Vals val in pOptions.FnlVals)
			{
				// Indexed by Kiy, so if two stored values share a key the later one wins. DeemI is
				// read back from this dictionary in constructContent.
				this.mRetrievedFinalValues[val.Kiy] = val;
			}

			// Builds the collection from all main items and keeps only the entry selected by
			// ReportModule.
			mCgMainColl = new CgMainColl(mRepOptions.Info.MainItems)[mRepOptions.ReportModule];

		}
		#endregion

        public override void DefineLogic()
        {
            // The report is produced only if there are main items, or Year_CN is 1 and minor info
            // holds 071_STG10 or 071_STG data, or DmdGainST is non-empty. Otherwise nothing is
            // printed and nothing is saved.
            if (mCgMainColl.Count > 0 || ((mRepOptions.Info.Year_CN == 1
                                            && mRepOptions.MinorInfo.HasData("071_STG10")
                                            || (mRepOptions.Info.Year_CN == 1
                                                && mRepOptions.MinorInfo.HasData("071_STG"))))
                                            || mRepOptions.Info.DmdGainST.Length > 0)
            {
                constructPageHeader();

                string sTitle = "SHORT TERM CAPITAL GAINS";
                // Only the second year gets the year range in its title and the "N" key suffix.
                if (mRepOptions.Info.Year_CN == 2)
                {
                    mStrYr_CN = "N";
                    sTitle = sTitle + "(ASS-YEAR " +
                             ConstantsYears.EYr + "-" + ConstantsYears.NYr + ")";
                }
                constructPageTitle(sTitle);

                constructContent();
                AnxNotes();
            }

        }

		private void constructPageHeader()
		{
			this.ConstructAnxHeader(mRepOptions.ClyOffInfo);
		}
		internal void AnxNotes()
		{
			AnxNotes(mRepOptions.Info.AnxNotesSt);
		}

		internal void constructContent()
		{
			iTable iTbl;
			iTable iTbl2;
			iTable iTblED;
			// Built before the tables so that CG_MainTbl and the later expense and deemed-gain
			// steps all read the same item, common-expense and deemed-income collections.
			CGainColl cCgColl = new CGainColl(mCgMainColl, mRepOptions.Info, 0,
										mRepOptions.ReportModule, this.mDicParamSlabs);
			int[] iKSzE = new int[] { 4, 0, 8, 10, 13, 10, 13, 13 };
			RHAlignment[] lrcE = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left,
				RHAlignment.Right, RHAlignment.Center, RHAlignment.Right, RHAlignment.Center, 
				RHAlignment.Right, RHAlignment.Right };
			// iTbl receives the ordinary item rows and iTbl2 the rows routed apart in CG_MainTbl;
			// both use the wide 8-column layout. iTblED holds the per-item expense and exemption
			// working in the narrow layout.
			iTbl = ConstructDefinedTable(this.report, 120, iKSzE, lrcE);
			iTbl2 = ConstructDefinedTable(this.report, 120, iKSzE, lrcE);
			iTblED = ConstructDefinedTable(this.report, iPgWdth, iKSzD, lrcD);
           

            #region MnrIncm
            #region Calculate Minor Incomes
            double dMnrIncm = 0;
			double dMnrIncm10 = 0;
			bool bHasMnrIncm = false;

			Cal_MinorIncm mClsMnrIncm = new Cal_MinorIncm(
										mRepOptions.MinorInfo,
										"071_STG", "071_STG10");
			bHasMnrIncm = mClsMnrIncm.bHasData;

			if (mClsMnrIncm.alMnr_Amt.Count > 0)
			{
				// alMnr_pFxCds and alMnr_Amt are read as parallel lists on the same index. Amounts
				// coded 071_STG add to dMnrIncm and those coded 071_STG10 add to dMnrIncm10.
				for (int i = 0; i < mClsMnrIncm.alMnr_Amt.Count; i++)
				{
					dMnrIncm += (mClsMnrIncm.alMnr_pFxCds[i] == "071_STG") ?
											mClsMnrIncm.alMnr_Amt[i] : 0;
					dMnrIncm10 += (mClsMnrIncm.alMnr_pFxCds[i] == "071_STG10") ?
									mClsMnrIncm.alMnr_Amt[i] : 0;
				}
			}

			#endregion
			#endregion

			double dBukGn = 0;
			bool bHasIndvlExp = false;
			if (mCgMainColl.Count > 0)
			{
				// The combined minor total is passed only so it can be added into the saved
				// ST_TotSale figure; it does not enter the returned gain.
				dBukGn = CG_MainTbl(iTbl, iTbl2, iTblED, ref bHasIndvlExp,
						cCgColl, (dMnrIncm + dMnrIncm10));
			}

			#region Totals etc
			// iTbl is reassigned to a new narrow table for the totals block. The item table filled
			// above is no longer used by this method.
			iTbl = ConstructDefinedTable(this.report, iPgWdth, iKSzD, lrcD);
			// A plain "Total Gains" line is shown only when no item had individual expenses and
			// there is either a common expense or minor data to subtract or add.
			if (!bHasIndvlExp)
			{
				if (cCgColl.cCmnExps.dCollTot > 0 || bHasMnrIncm)
				{
					rValues = new string[] { "T o t a l    G a i n s ---->",
												"", "", "",
												FormatHelper.Num2Pic(dBukGn,2) };
					rr = AddRowToTable(this.rValues, iTbl, 0, 2);
				}
			}

			// dBukGn moves in steps: net item gain, less common expenses, plus deemed gain, plus
			// minor final, then rounded. For example, 50000 - 2000 + 1000 + 3000 gives 52000,
			// saved under FnlOrg_ST.
			double dCmnExps = CommonExps(iTbl, dBukGn, cCgColl.cCmnExps, bHasMnrIncm);
			dBukGn -= dCmnExps;
			this.mTotExpns += dCmnExps;
			this.mDic2Save["ST_TotExpnse" + mStrYr_CN] = this.mTotExpns;
			double dDmnGn = DeemedGain(iTblED, dBukGn, cCgColl.cDeemdIncmSt,
										bHasMnrIncm);
			dBukGn += dDmnGn;
			// Deemed gain is put into the first quarter bucket only, not into the 111A or Othr
			// split. It must be added before QrtrTotal_PryntSave runs to be included there.
			dTot15J += dDmnGn;
			this.mDic2Save["ST_TotDmdIncm" + mStrYr_CN] = dDmnGn;
			Print_MnrIncm(iTbl, mClsMnrIncm, 0, 4,
										dBukGn, false, false, "Mn");
			// Minor incomes reach the two section totals but not the quarter buckets.
			if (mClsMnrIncm.alMnr_Amt.Count > 0)
			{
				this.dTotStNorm += dMnrIncm;
				this.dTotSt10pc += dMnrIncm10;
			}
			dBukGn += mClsMnrIncm.dMnrFnl;
            if (mClsMnrIncm.dMnrFnl != 0)
            {
                mDic2Save["MnrFnl_ST" + this.mStrYr_CN] = mClsMnrIncm.dMnrFnl;

                // Each element of the returned array is saved under an indexed key, for example
                // MnrFnl_STN.0 and MnrFnl_STN.1 for the second year.
                double[] aResult=mClsMnrIncm.Wrkg_Tot2SaveSt(mClsMnrIncm);

                for (int x = 0; x < aResult.Length; x++)
                {
                    mDic2Save["MnrFnl_ST" + mStrYr_CN + "."+x] = aResult[x];
                }
            }
			this.cols = iTbl.ConstructColumns(iKSzD, lrcD);

			// Rounded to whole units before saving and printing, so every later row and saved key
			// uses the rounded figure.
			dBukGn = FormatHelper.Rounding(dBukGn, 0);

			this.mDic2Save["FnlOrg_ST" + this.mStrYr_CN] = dBukGn;
			this.mDic2Save["ST_NrmlTot" + this.mStrYr_CN] = this.dTotStNorm;
			this.mDic2Save["ST_10pcTot" + this.mStrYr_CN] = this.dTotSt10pc;

			if (this.mAnyDivStrp)
			{
			    rValues = new string[] { "* Scripts of Dividend stripped U/s.94(7)",
												"", "", FormatHelper.Num2Pic(mLossIgnrd,1), "" };
				rr = AddRowToTable(this.rValues, iTbl, 0, 3);
			}

			if (this.dTotStNorm != 0)
			{
				string s= "ST Gain / Loss other than Secn.111A";
                rValues = new string[] { s,
												"", "", FormatHelper.Num2Pic(dTotStNorm,1), "" };
				rr = AddRowToTable(this.rValues, iTbl, 0, 3);
			}
			if (this.dTotSt10pc != 0)
			{
			    string s="ST Gain / Loss u/s 111A";
                rValues = new string[] { s,
												"", "", FormatHelper.Num2Pic(dTotSt10pc,1), "" };
				rr = AddRowToTable(this.rValues, iTbl, 0, 3);
			}

			// The label follows the sign: zero or more reads GAINS and a negative figure reads
			// LOSS. The amount uses the Nil zero style.
			string ss = "TOTAL NET CAPITAL " +
					(dBukGn >= 0 ? "GAINS" : "LOSS");
			rValues = new string[] { ss,
											"", "", "", 
											FormatHelper.Num2Pic(dBukGn,2,eZeroStyle.Nil) };
			rr = AddRowToTable(this.rValues, iTbl, 0, 2);
			rr[0].TextStyle = RTextStyle.Bold;
			// The closing total is marked Budget when minor incomes were present and GrandTotal
			// otherwise.
			rr[4].TotalCell = (bHasMnrIncm) ?
					RTotals.Budget : RTotals.GrandTotal;
			rr[4].TextStyle = RTextStyle.Bold;

			// Reads a value stored as a final value and loaded in the constructor. When it is
			// non-zero, two extra rows are added and the sum is saved, for example 52000 + 4000 =
			// 56000.
			double dWdrwl = TaxUtils.Pick1StoredFnlValue(
				this.mRetrievedFinalValues, "FnlOrg_STDeemI");
			if (dWdrwl != 0)
			{
				rValues = new string[] { "Deemed ST-Gain on Depreciable Assets",
											"", "", "", 
											FormatHelper.Num2Pic(dWdrwl,2) };
				rr = AddRowToTable(this.rValues, iTbl, 0, 2);

				rValues = new string[] { "Total Short Term", "", "", "", 
											FormatHelper.Num2Pic(dBukGn + dWdrwl,2) };
				rr = AddRowToTable(this.rValues, iTbl, 0, 2);
				rr[4].TotalCell = RTotals.Budget;
				mDic2Save["FnlOrg_ST_WthDeemI"+this.mStrYr_CN]=dBukGn + dWdrwl;
			}

			// Runs after all quarter buckets, including the deemed gain, have been filled.
			QrtrTotal_PryntSave();

			if (this.mAnyProprty)
			{
				mDic2Save["Encl_4cg03_SaleAgrtST" + this.mStrYr_CN] = 1;
			}
			if (this.mAnyShr)
			{
				mDic2Save["Encl_4cg01_BrokrBylST" + this.mStrYr_CN] = 1;
			}

			// Every key is saved with true as the third argument except the exact key FnlOrg_ST,
			// which gets false. FnlOrg_STN for the second year does not match and so gets true.
			ArrayList al = new ArrayList();
			al.Add("FnlOrg_ST");
			foreach (string sKey in this.mDic2Save.Keys)
			{
				bool iOverWrte = (!al.Contains(sKey));
				SaveAsFinalValue(sKey,
				   FormatHelper.GiveDbl( this.mDic2Save[sKey]), iOverWrte);
			}

			#endregion

		}

		#region STG_Main_Table

		/// <summary>
		/// Prints one row per gain item and fills the quarter buckets, section totals and flags. It
		/// returns the summed net gain, which equals the total of each item's dNprft. bHasIndvlExp
		/// is passed by ref and comes back true if any item had individual expenses.
		/// </summary>
		private double CG_MainTbl(iTable iTbl, iTable iTbl2, iTable iTblED,
								ref bool bHasIndvlExp, CGainColl pCgColl,
								double pMnrTot)
		{
			// i numbers the rows in iTbl and j numbers the rows in iTbl2; both start at 1.
			int i = 1;
			int j = 1;
			double dSale = 0;
			double dSaleTot = 0;
			double dBookGn = 0;
			double dIndvlExp = 0;

			double dImprvmtCost = 0;

			double dDedctnTot = 0;

			if (pCgColl.Count > 0)
			{
				CGTblHdg(iTbl);
				iTbl.Borders = RBorders.HeadingBottom | RBorders.LeftAndRight;
			}
			foreach (CGainItem cgi in pCgColl)
			{
				// Despite the names, dSale sums cost values and dSaleTot sums sale values. The
				// summary row and saved keys follow this: dSaleTot goes to the Sale-Value column
				// and ST_TotSale, and dSale goes to Cost-Value and ST_TotCost.
				dSale += cgi.dCostVal;
				dSaleTot += cgi.dSaleVal;
				dBookGn += cgi.dBukGn;
				dDedctnTot += cgi.cIndvDed_St.dIDedCalTot;
				dIndvlExp += cgi.cIndvExp.dCollTot;
				dImprvmtCost += cgi.dImprvmtCost;

				bHasIndvlExp = (bHasIndvlExp) ? true
									: (cgi.cIndvExp.dCollTot > 0);

				// mAnyProprty turns true once an item with iSPD Others appears. mAnyShr turns true
				// once an item with any other iSPD appears.
				mAnyProprty = (!cgi.iSPD.Equals(CgSPDCode.Others)) ?
										mAnyProprty : true;
				mAnyShr = (cgi.iSPD == CgSPDCode.Others) ? mAnyShr : true;

				IndvdlExpense(iTblED, cgi);
				DednOfSecn(iTblED, cgi);

				// An item with the bad-date marker is treated as sold on 15 April of PYr. With
				// Year_CN 1 that date falls in the up-to-15/06 bucket.
				DateTime odSaleDt = ((cgi.odTSaleDt.Equals(UtilsDate.DateBad)) ?
							new DateTime(ConstantsYears.PYr, 4, 15)
							: (DateTime)cgi.odTSaleDt);

				mAnyDivStrp = (!cgi.bCurDivStrpd) ? mAnyDivStrp : true;

				string sSs = (!cgi.bCurDivStrpd) ? "" : "* ";
				string sAsst = sSs + cgi.sAssetNm;
                mLossIgnrd += cgi.dLoss2Ignr;
				rValues = new string[] { (i++).ToString(),
					sAsst, (FormatHelper.Num2Pic(cgi.dQty,0,
								  eZeroStyle.Blank)), cgi.sSaleDt, 
					FormatHelper.Num2Pic(cgi.dSaleVal,1), cgi.sCostDt,
					FormatHelper.Num2Pic(cgi.dCostVal,1), FormatHelper.Num2Pic(cgi.dBukGn,1) };
                // Items with bSttPd whose iSPD is not Shares go to iTbl2 with their own serial j.
                // i is stepped back to undo the i++ already spent building rValues, so iTbl keeps
                // gapless numbers.
                if (cgi.bSttPd && !cgi.iSPD.Equals(CgSPDCode.Shares))
				{
					rValues[0] = (j++).ToString();
					rr = AddRowToTable(this.rValues, iTbl2);
					i--;
				}
				else
				{
					rr = AddRowToTable(this.rValues, iTbl);
				}

				// Worked example of the item's net profit: book gain 10000, less expenses 500,
				// less deductions 2000, less improvement cost 1000, gives 6500.
				double dNprft = cgi.dBukGn - cgi.cIndvExp.dCollTot
                    - cgi.cIndvDed_St.dIDedCalTot - cgi.dImprvmtCost;

				if (rr[1].Para.Texts.Count > 0)
				{
					rr[1].Para.Texts[0].SetIndent(RIndent.Hanging, 2);
				}

				// The bucket boundaries fall in y1 for the first three cut-offs and y2 for the
				// last two. Year_CN 1 uses PYr to 2009, and any other value uses 2009 to EYr.
				int y1 = (this.mRepOptions.Info.Year_CN == 1) ?
					ConstantsYears.PYr : 2009;
				int y2 = (this.mRepOptions.Info.Year_CN == 1) ?
					2009 : ConstantsYears.EYr;
				bool bSpl15J = ((cgi.iSPD.Equals(CgSPDCode.SoldSttPd))
											? cgi.bSttPd : false);

				// The first branch whose cut-off is on or after the sale date wins. For example, a
				// sale on 1 August of y1 passes 15 June, stops at 15 September, and goes to the
				// 15S bucket.
				if (odSaleDt <= new DateTime(y1, 06, 15))
				{
					dTot15J += dNprft;
					this.mTot15J_111A += ((!bSpl15J) ? 0 : dNprft);
					this.mTot15J_Othr += ((bSpl15J) ? 0 : dNprft);
				}
				else if (odSaleDt <= new DateTime(y1, 09, 15))
				{
					dTot15S += dNprft;
					this.mTot15S_111A += ((!bSpl15J) ? 0 : dNprft);
					this.mTot15S_Othr += ((bSpl15J) ? 0 : dNprft);
				}
				else if (odSaleDt <= new DateTime(y1, 12, 15))
				{
					dTot15D += dNprft;
					this.mTot15D_111A += ((!bSpl15J) ? 0 : dNprft);
					this.mTot15D_Othr += ((bSpl15J) ? 0 : dNprft);
				}
				else if (odSaleDt <= new DateTime(y2, 03, 15))
				{
					dTot15M += dNprft;
					this.mTot15M_111A += ((!bSpl15J) ? 0 : dNprft);
					this.mTot15M_Othr += ((bSpl15J) ? 0 : dNprft);
				}
				else if (odSaleDt <= new DateTime(y2, 03, 31))
				{
					dTot31M += dNprft;
					this.mTot31M_111A += ((!bSpl15J) ? 0 : dNprft);
					this.mTot31M_Othr += ((bSpl15J) ? 0 : dNprft);
				}
				else
				{
					// A sale after 31 March of y2 is reported by a message box and left out of
					// every quarter bucket. It is still added to one of the section totals below.
					MessageBox.Show("Quarter Totals Not Added. \nWrong Sale Date : " +
									  odSaleDt);
				}

				// This split uses the same SoldSttPd-plus-bSttPd test as bSpl15J, which differs
				// from the test that routed the row to iTbl2.
				if (cgi.iSPD.Equals(CgSPDCode.SoldSttPd)
					&& cgi.bSttPd)
				{
					this.dTotSt10pc += dNprft;
				}
				else
				{
					this.dTotStNorm += dNprft;
				}
			} //Ends CGain

			// iTbl2's rows are carried into iTbl instead of being printed on their own. A
			// separator line goes in first only when iTbl already holds at least one item row.
			iTbl2.Print = false;

			if (iTbl2.Rows.Count > 0)
			{
				if (i > 1)
				{
					rr = AddRowToTable(iTbl, 8);
					rr[1].SetText(
						"--------- Short Term u/s 111A ----------");
				}
				iTbl.ImportRows(iTbl2);
			} //To Print 1st table first, while
			//The records may come mixed with both the 
			//Secn 111A & Other types - u/s rarely

			if (pCgColl.Count > 0)
			{
				rValues = new string[] { "", "", "", "", 
						FormatHelper.Num2Pic(dSaleTot,1), "", 
						FormatHelper.Num2Pic(dSale,1), 
						FormatHelper.Num2Pic(dBookGn,1) };
				rr = AddRowToTable(this.rValues, iTbl);
				rr.Borders = RBorders.Header;
				rr[4].TotalCell = RTotals.Budget;
				rr[6].TotalCell = RTotals.Budget;
				rr[7].TotalCell = RTotals.Budget;
				iTbl.TextSize = RTextSize.Normal;
			}


			double dTotCgainNet = dBookGn;

			this.mTotExpns += dIndvlExp;
			this.mDic2Save["ST_TotSale" + this.mStrYr_CN] =
					dSaleTot + pMnrTot;
			this.mDic2Save["ST_TotCost" + this.mStrYr_CN] = dSale;
			this.mDic2Save["ST_TotImprvmtCost" + this.mStrYr_CN] =
					dImprvmtCost;
			this.mDic2Save["ST_TotDedctn" + this.mStrYr_CN] = dDedctnTot;
			this.mDic2Save["ST_TLossIgnrd" + this.mStrYr_CN] = this.mLossIgnrd;
			// Subtracting the summed expenses, deductions and improvement costs from the summed
			// book gain gives the same result as adding each item's dNprft.
			double dBukGn = dTotCgainNet - dIndvlExp
				- dDedctnTot - dImprvmtCost;
			return dBukGn;
		}

		/// <summary>
		/// The first cell's hyphen split is turned off so "Sl.#" is not broken across lines.
		/// </summary>
		private void CGTblHdg(iTable iTbl)
		{
			rValues = new string[] { "Sl.#", "Particulars", "Quantity", "Sale-Date", 
					"Sale-Value", "Cost-Date", "Cost-Value", "Book-Gain" };
			rr = AddRowToTable(this.rValues, iTbl);
			rr[0].Para.Texts[0].HyphenSplit = false;
			rr.Borders = RBorders.HeadingTopBtm;
		}

		#endregion

		#region Q15J...Q31M
		/// <summary>
		/// Prints the five quarter totals, then saves them with their Nrml and 111A splits.
		/// </summary>
		private void QrtrTotal_PryntSave()
		{
			int[] iksz = new int[] { 14, 14, 14, 14, 14 };
			RHAlignment[] lrc = new RHAlignment[] { RHAlignment.Right,
					RHAlignment.Right, RHAlignment.Right,
					RHAlignment.Right, RHAlignment.Right };
			iTable iTbl = ConstructDefinedTable(report, iksz, lrc);
			rValues = new string[] { "Quarter-wise Totals", "", "", "", "" };
			rr = AddRowToTable(this.rValues, iTbl, 0, 5);
			rr[0].Para.Texts[0].HAlign = RHAlignment.Center;
			rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.None, '~');
			rValues = new string[] { "UpTo - 15/06","16/06 - 15/09","16/09 - 15/12",
		               "16/12 - 15/03", "16/03 - 31/03"};
			rr = AddRowToTable(this.rValues, iTbl);
			rValues = new string[] {FormatHelper.Num2Pic(dTot15J, 2),
						FormatHelper.Num2Pic(dTot15S, 2),
						FormatHelper.Num2Pic(dTot15D, 2),
						FormatHelper.Num2Pic(dTot15M, 2),
						FormatHelper.Num2Pic(dTot31M, 2) };
			rr = AddRowToTable(this.rValues, iTbl);
			for (int i = 0; i < 5; i++)
			{
				rr[i].TotalCell = RTotals.Budget;
			}
			// This fold happens after printing, so the printed first bucket can differ from the
			// saved one. Without LTO status, first-bucket values move into the second: printed
			// 5000 and 3000 are saved as Q15J 0 and Q15S 8000. The Nrml and 111A pairs move the
			// same way.
			if (!Status.IsStatusTrue(this.mRepOptions.ClyOffInfo.Status, "LTO"))
			{
				this.dTot15S += dTot15J; dTot15J = 0;
				mTot15S_Othr += mTot15J_Othr; mTot15J_Othr = 0;
				mTot15S_111A += mTot15J_111A; mTot15J_111A = 0;
			}
			this.mDic2Save["CGST_Q15J" + this.mStrYr_CN] = dTot15J;
			this.mDic2Save["CGST_Q15S" + this.mStrYr_CN] = dTot15S;
			this.mDic2Save["CGST_Q15D" + this.mStrYr_CN] = dTot15D;
			this.mDic2Save["CGST_Q15M" + this.mStrYr_CN] = dTot15M;
			this.mDic2Save["CGST_Q31M" + this.mStrYr_CN] = dTot31M;

			this.mDic2Save["CGST_Q15J_Nrml" + this.mStrYr_CN] = mTot15J_Othr;
			this.mDic2Save["CGST_Q15S_Nrml" + this.mStrYr_CN] = mTot15S_Othr;
			this.mDic2Save["CGST_Q15D_Nrml" + this.mStrYr_CN] = mTot15D_Othr;
			this.mDic2Save["CGST_Q15M_Nrml" + this.mStrYr_CN] = mTot15M_Othr;
			this.mDic2Save["CGST_Q31M_Nrml" + this.mStrYr_CN] = mTot31M_Othr;

			this.mDic2Save["CGST_Q15J_111A" + this.mStrYr_CN] = mTot15J_111A;
			this.mDic2Save["CGST_Q15S_111A" + this.mStrYr_CN] = mTot15S_111A;
			this.mDic2Save["CGST_Q15D_111A" + this.mStrYr_CN] = mTot15D_111A;
			this.mDic2Save["CGST_Q15M_111A" + this.mStrYr_CN] = mTot15M_111A;
			this.mDic2Save["CGST_Q31M_111A" + this.mStrYr_CN] = mTot31M_111A;
		}
		#endregion

		/// <summary>
		/// Adds nothing unless the item's individual expenses total more than zero.
		/// </summary>
		private void IndvdlExpense(iTable iTblED, CGainItem cgi)
		{
			if (cgi.cIndvExp.dCollTot > 0)
			{
				rValues = new string[] { cgi.iAssetCtr.ToString(),
								cgi.sAssetNm, "", "", 
								FormatHelper.Num2Pic(cgi.dAmt4IExp,2) };
				rr = AddRowToTable(this.rValues, iTblED);
				rValues = new string[] { "", "Less :- Expenses Incurred", 
								"", "", "" };
				rr = AddRowToTable(this.rValues, iTblED);
				// With itemised entries, each expense gets its own indented row followed by a
				// subtotal row. Otherwise the total is written straight into the last cell of the
				// "Less" row.
				if (cgi.cIndvExp.bHasNdvlNtry)
				{
					rr[1].Para.Texts[0].SetUnderlineProperties(
						RUnderlineStyle.None, '-');

					foreach (Cg_IndvdlExps val in cgi.cIndvExp)
					{
						rValues = new string[] { "", val.sExpNm, "",
											FormatHelper.Num2Pic(val.dExpAmt,1), "" };
						rr = AddRowToTable(this.rValues, iTblED, 2, 2);
					}

					rValues = new string[] { "", "", "", "", 
						FormatHelper.Num2Pic(cgi.cIndvExp.dCollTot,1) };
					rr = AddRowToTable(this.rValues, iTblED);
					rr[3].TotalCell = RTotals.TBdgt_L;
				}
				else
				{
					rr[4].SetText(FormatHelper.Num2Pic(cgi.cIndvExp.dCollTot, 1));
				}

				// The net shown is dAmt4IExp less the expense total. It is marked TotBudget when
				// exemption rows from DednOfSecn will follow, and Budget when there are none.
				rValues = new string[] { "", "Net Capital Gains", "", "", 
					FormatHelper.Num2Pic((cgi.dAmt4IExp - cgi.cIndvExp.dCollTot),2) };
				rr = AddRowToTable(this.rValues, iTblED);
				rr[4].TotalCell = (cgi.cIndvDed_St.dIDedActlTot.Equals(0d)) ? 
								RTotals.Budget : RTotals.TotBudget;
			}
		}

		/// <summary>
		/// Prints the common-expense block in the same shape as IndvdlExpense, ending with curTot
		/// less the expenses. The expense total is returned even when it is zero or less and
		/// nothing was printed.
		/// </summary>
		private double CommonExps(iTable iTbl, double curTot,
					CgIndvExpColl cComnExp, bool bHasMnr)
		{
			int i = 1;
			double dCmnExps = cComnExp.dCollTot;
			if (dCmnExps > 0)
			{
				rValues = new string[] { "Less :- Expenses Incurred", 
								"", "", "", "" };
				rr = AddRowToTable(this.rValues, iTbl, 0, 2);
				if (cComnExp.bHasNdvlNtry)
				{
					rr[0].Para.Texts[0].SetUnderlineProperties(
						RUnderlineStyle.None, '-');

					foreach (Cg_IndvdlExps val in cComnExp)
					{
						rValues = new string[] { (i++).ToString(), val.sExpNm, "",
											FormatHelper.Num2Pic(val.dExpAmt,1), "" };
						rr = AddRowToTable(this.rValues, iTbl);
					}

					rValues = new string[] { "", "", "", "", 
						FormatHelper.Num2Pic(dCmnExps,1) };
					rr = AddRowToTable(this.rValues, iTbl);
					rr[3].TotalCell = RTotals.TBdgt_L;
				}
				else
				{
					rr[4].SetText(FormatHelper.Num2Pic(dCmnExps, 1));
				}

				rValues = new string[] { "", "", "", "", 
					FormatHelper.Num2Pic((curTot - dCmnExps),1) };
				rr = AddRowToTable(this.rValues, iTbl);
				rr[4].TotalCell = (bHasMnr) ? 
								RTotals.TotBudget : RTotals.Budget;
			}
			return dCmnExps;
		}

		/// <summary>
		/// Prints the exemption working for one item when its actual deduction total is positive.
		/// It returns the calculated deduction total.
		/// </summary>
		private double DednOfSecn(iTable iTblED, CGainItem cgi)
		{
			// The gain after individual expenses is what each section printer shows as the capital
			// gain to compare with the investment.
			double dForExp = cgi.dBukGn - cgi.cIndvExp.dCollTot;
			double dDedActlTot = cgi.cIndvDed_St.dIDedCalTot;
			double dDedWrkd = 0;
			double dSaleVal = cgi.dSaleVal;
			double dActlInvt = 0;
			string sRem = "";
			if (cgi.cIndvDed_St.dIDedActlTot > 0)
			{
				string sDedCur = "";
				// The item heading is printed here only when IndvdlExpense did not already print
				// it, which happens when the item had no individual expenses.
				if ((cgi.cIndvExp.dCollTot.Equals(0)))
				{
					rValues = new string[] { cgi.iAssetCtr.ToString(),
									cgi.sAssetNm, "", "", 
									FormatHelper.Num2Pic(cgi.dAmt4IExp,2) };
					rr = AddRowToTable(this.rValues, iTblED);
				}
				rValues = new string[] { "", "Less :- Amount Exempt under Sections", 
										"", "", "" };
				rr = AddRowToTable(this.rValues, iTblED, 1, 2);
				rr[1].Para.Texts[0].SetUnderlineProperties(
						RUnderlineStyle.None, '-');

				foreach (Cg_IndvdlDedn ddcn in cgi.cIndvDed_St)
				{
					dActlInvt = ddcn.dActlInv;
					// Deductions with no actual investment are skipped entirely and print no row.
					if (dActlInvt == 0)
					{
						continue;
					}
					sDedCur = ddcn.sFixCd;
					dDedWrkd = ddcn.dWrkdAmt;

					switch (sDedCur)
					{
						case "ST_54":
						case "ST_54B":
						case "ST_54G":
							Ded54_B_G(iTblED, cgi, sDedCur, dActlInvt, 
										dForExp, dDedWrkd);
							break;
						case "ST_54D":
							Ded54D(iTblED, cgi, sDedCur, dActlInvt, dForExp, 
												dDedWrkd);
							break;
						case "ST_54EC":
						case "ST_54ED":
							Ded54EC_ED(iTblED, cgi, sDedCur, dActlInvt,
										 dForExp, dDedWrkd, dSaleVal);
							break;
						case "ST_54F":
							Ded54F(iTblED, cgi, dActlInvt, dForExp, 
										dDedWrkd, dSaleVal, 
										cgi.cIndvExp.dCollTot);
							break;
						default:
							rValues = new string[] { "", ddcn.saDedHds, "",
										  FormatHelper.Num2Pic(dActlInvt,1),
										  "" };
							rr = AddRowToTable(this.rValues, iTblED);
							break;
					}
				}

				// A positive gain is capped at the actual exemption total and the remark names
				// that total. For example, a gain of 8000 with exemptions of 10000 shows 8000 "to
				// the extent availble Rs.10000". A zero or negative gain is shown as it is, with
				// no remark.
				double dFnlCgan = cgi.dAmt4IExp - cgi.cIndvExp.dCollTot;
				if (dFnlCgan > 0)
				{
					dFnlCgan = Math.Min(dFnlCgan, cgi.cIndvDed_St.dIDedActlTot);
					sRem = " to the extent availble Rs." + 
							FormatHelper.Num2Pic(
								cgi.cIndvDed_St.dIDedActlTot,1) + "/-";
				}

				rr = AddRowToTable(iTblED, 5);
				rr[3].TotalCell = RTotals.TBdgt_L;

				rValues = new string[] { "", "Total Exemptions" + sRem, "", "",
						FormatHelper.Num2Pic(dFnlCgan,2) };
				rr = AddRowToTable(this.rValues, iTblED, 1, 3);
				rr[3].TotalCell = RTotals.TBdgt_L;

				// The closing figure is the item's dFnlBukGn as supplied by the item; it is not
				// worked out from the rows above.
				rValues = new string[] { "", "", "", "", 
											FormatHelper.Num2Pic(cgi.dFnlBukGn,2) };
				rr = AddRowToTable(this.rValues, iTblED);
				rr[4].TotalCell = RTotals.Budget;
			}
			return dDedActlTot;
		}

		/// <summary>
		/// Shared printer for ST_54, ST_54B and ST_54G; only the heading and the first label change
		/// with the code.
		/// </summary>
		private void Ded54_B_G(iTable iTbl, CGainItem cgi,
								string sCurCd, double dActlInv, 
								double pBukGn, double dWrkdAmt)
		{
			string sDedHd = "";
			if (sCurCd == "ST_54")
			{
				sDedHd = "54   Profit on sale of Property used for Residence";
			}
			else if (sCurCd == "ST_54B")
			{
				sDedHd = "54B  Transfer of Land used for Agricultural purpose";
			}
			else if (sCurCd == "ST_54G")
			{
				sDedHd = "54G  Capital Gains on shifting IU from Urban Areas";
			}
			rValues = new string[] { "", sDedHd, "", "", "" };
			rr = AddRowToTable(this.rValues, iTbl, 1, 3);

			sDedHd = (sCurCd == "ST_54")
				? "Purchased/Constructed/Invested" : "Actual Investment";
			rValues = new string[] { "", sDedHd, FormatHelper.Num2Pic(dActlInv,1), "", "" };
			rr = AddRowToTable(this.rValues, iTbl);
			rValues = new string[] { "", "Net Capital Gain", FormatHelper.Num2Pic(pBukGn,1), "", "" };
			rr = AddRowToTable(rValues, iTbl);
			// The "least" value is dWrkdAmt as passed in; this method prints it but does not
			// compare the two figures.
			rValues = new string[] { "", "Least of the above Two", 
				"", FormatHelper.Num2Pic(dWrkdAmt,1), "" };
			rr = AddRowToTable(this.rValues, iTbl);
			rr[2].TotalCell = RTotals.TBdgt_L;
		}
		private void Ded54D(iTable iTbl, CGainItem cgi, 
					string sCurCd, double dActlInv, 
					double pBukGn, double dWrkdAmt)
		{
			string sDedHd = "54D  Compulsory Acqsn.of Lands & Bldgs - owning IU";
			rValues = new string[] { "", sDedHd, "", "", "" };
			rr = AddRowToTable(this.rValues, iTbl, 1, 4);

			rValues = new string[] { "", "Actual Amount",
					FormatHelper.Num2Pic(dActlInv,1), "", "" };
			rr = AddRowToTable(this.rValues, iTbl);
			rValues = new string[] { "", "Capital Gain",
					FormatHelper.Num2Pic(pBukGn,1), "", "" };
			rr = AddRowToTable(this.rValues, iTbl);
			rValues = new string[] { "", "Least of the above Two", 
					"", FormatHelper.Num2Pic(dWrkdAmt,1), "" };
			rr = AddRowToTable(this.rValues, iTbl);
			rr[2].TotalCell = RTotals.TBdgt_L;
		}

		private void Ded54EC_ED(iTable iTbl, CGainItem cgi,
					string sCurCd, double dActlInv,
					double pBukGn, double dWrkdAmt, double dSaleVal)
		{
			string sDedHd = "";
			string sFrmla1 = "";
			string sFrmla2 = "";

			// Formula lines appear only when the gain is positive and the investment is below the
			// sale value. The figures use plain number text, for example "6000 x 2000 / 6000".
			if (pBukGn > 0)
			{
			    if (dActlInv < dSaleVal)
				{
					sFrmla1 = "Capital Gain x Investment / Capital Gain";
					sFrmla2 = pBukGn + " x " + dActlInv + " / " + pBukGn;
				}
			}

			if (sCurCd == "ST_54EC")
			{
				sDedHd = "54EC CG-Investment in certain Bonds";
			}
			else if (sCurCd == "ST_54ED")
			{
				sDedHd = "54ED Transfer of Listed Securities/Bonds";
			}

			rValues = new string[] { "", sDedHd, "", "", "" };
			rr = AddRowToTable(this.rValues, iTbl, 1, 4);

			rValues = new string[] { "", "Actual Investment",
					FormatHelper.Num2Pic(dActlInv,1), "", "" };
			rr = AddRowToTable(this.rValues, iTbl);
			if (sFrmla1 != "")
			{
				rValues = new string[] { "", sFrmla1, "", "", "" };
				rr = AddRowToTable(this.rValues, iTbl, 1, 4);
				rValues = new string[] { "", sFrmla2, "", "", "" };
				rr = AddRowToTable(this.rValues, iTbl, 1, 4);
			}
			rValues = new string[] { "", "Fully Exempted upto", "",
							FormatHelper.Num2Pic(dWrkdAmt,1), "" };
			rr = AddRowToTable(this.rValues, iTbl);
		}

		private void Ded54F(iTable iTbl, CGainItem cgi,
					double dActlInv, double pBukGn,
					double dWrkdAmt, double dSaleVal, 
					double dIndvlExp)
		{
			string sFrmla1 = "";
			string sFrmla2 = "";
			const string sDedHd = "54F  Investment in Residential House";

			// Same rule as Ded54EC_ED, but the divisor is sale value less individual expenses. For
			// example, a sale of 100000 with 5000 expenses gives "6000 x 2000 / 95000".
			if (pBukGn > 0)
			{
				if (dActlInv < dSaleVal)
				{
					sFrmla1 = "Capital Gain x Investment / Net Sale Consdrtn";
					sFrmla2 = pBukGn + " x " + dActlInv + " / " + (dSaleVal - dIndvlExp);
				}
			}

			rValues = new string[] { "", sDedHd, "", "", "" };
			rr = AddRowToTable(this.rValues, iTbl, 1, 4);

			rValues = new string[] { "", "Actual Investment",
					FormatHelper.Num2Pic(dActlInv,1), "", "" };
			rr = AddRowToTable(this.rValues, iTbl);
			if (sFrmla1 != "")
			{
				rValues = new string[] { "", sFrmla1, "", "", "" };
				rr = AddRowToTable(this.rValues, iTbl, 1, 4);
				rValues = new string[] { "", sFrmla2, "", "", "" };
				rr = AddRowToTable(this.rValues, iTbl, 1, 4);
			}
			rValues = new string[] { "", "Fully Exempted upto", "",
							FormatHelper.Num2Pic(dWrkdAmt,1), "" };
			rr = AddRowToTable(rValues, iTbl);
		}


		/// <summary>
		/// Prints the deemed-gain block only when its total is positive, ending with curTot plus
		/// the deemed amount. The total is returned even when nothing was printed.
		/// </summary>
		private double DeemedGain(iTable iTbl, double curTot,
							CgIndvExpColl cDmdIncmLt, bool bHasMnr)
		{
			int i = 1;
			double dDmdIncmLt = cDmdIncmLt.dCollTot;
			if (dDmdIncmLt > 0)
			{
				rValues = new string[] { "Total Capital Gains", "", "", "",
					FormatHelper.Num2Pic(curTot,2)};
				rr = AddRowToTable(this.rValues, iTbl, 0, 2);
				rValues = new string[] { 
					"Add :- Amount deemed to be capital gains", "", "", "", "" };
				rr = AddRowToTable(this.rValues, iTbl, 0, 4);
				if (cDmdIncmLt.bHasNdvlNtry)
				{
					rr[0].Para.Texts[0].SetUnderlineProperties(
						RUnderlineStyle.None, '-');

					foreach (Cg_IndvdlExps val in cDmdIncmLt)
					{
						rValues = new string[] { (i++).ToString(), val.sExpNm, "",
							FormatHelper.Num2Pic(val.dExpAmt,1), "" };
						rr = AddRowToTable(this.rValues, iTbl);
					}

					rValues = new string[] { "", "", "", "", 
						FormatHelper.Num2Pic(dDmdIncmLt,2) };
					rr = AddRowToTable(this.rValues, iTbl);
					rr[3].TotalCell = RTotals.TBdgt_L;
				}
				else
				{
					rr[4].SetText(FormatHelper.Num2Pic(dDmdIncmLt, 1));
				}

				rValues = new string[] { "", "", "", "", 
					FormatHelper.Num2Pic((curTot + dDmdIncmLt),1) };
				rr = AddRowToTable(this.rValues, iTbl);
				// As in CommonExps, the closing cell is TotBudget when minor incomes are present,
				// so their rows can follow, and Budget otherwise.
				rr[4].TotalCell = (bHasMnr) ? 
								RTotals.TotBudget : RTotals.Budget;
			}
			return dDmdIncmLt;
		}
	}
}
