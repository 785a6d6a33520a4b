/*
 * Works out capital gains for each asset row and, across the whole set, sets losses off against
 * those gains and totals the resulting tax at 10% and at 20%. The CGainColl constructor builds one
 * CGainItem per main row. Each item computes its book gain, its indexed gain (CostOfIndx reads
 * index values from the parameter dictionary), its expense and deduction collections and its final
 * figures for the chosen mode. Each deduction row works out its allowed amount from its fixed
 * code. Cal_S112_SofI runs after construction: it re-sorts the items, writes their loss-adjustment
 * and tax fields, and adds into the collection's totals.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using BrileNex.Apps0910.Library;
using System.Collections.Generic;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Reports;

namespace BrileNex.ITax0910.Reports
{
	#region Collections

	#region	Class CGainColl

	/// <summary>
	/// Holds one CGainItem per main capital gain row, plus the set-off results that Cal_S112_SofI
	/// writes into the public fields.
	/// </summary>
	public class CGainColl : CollectionBase
	{
        public CgIndvExpColl cCmnExps, cDeemdIncmLt, cDeemdIncmSt;
        /// <summary>
        /// Five loss slots in the order Cal_S112_SofI builds them: item losses, current ST loss,
        /// GTI loss, basic balance deduction, claimed unabsorbed LT loss. The array is replaced on
        /// each call.
        /// </summary>
        public double[] daLossRs = new double[5];
        public bool bBalLtGain, bAnyDivStrpd;
        /// <summary>
        /// These totals are only ever added to by Cal_S112_SofI, and only the first constructor
        /// zeroes them, so they accumulate if the method runs more than once.
        /// </summary>
        public double dTot10NdxGn, dTot10BukGn, dTot20NdxGn;
        public double dTax_Lt10pc, dTax_Lt20pc, dBscBalAftrLt;

        private double LtCofI;

        //----------------------------------------------------------
        // Compute CG Normal. Refer Sec 112 Explanation of Sub.Loss
        //----------------------------------------------------------
        public CGainColl(CgMainColl pCgMnItems,CgInfo pCgInfo,
                         double pLtCofI, eModules pCgMode,
                         Dictionary<string, ParamSlab> pDicParamSlabs)
        {
            // Passed to every item; in MainHead mode CostOfIndx uses it in place of the sale-year
            // index value.
            LtCofI = pLtCofI;

            bBalLtGain = false; bAnyDivStrpd = false;

            foreach (Anx_Cg_Mn cr in pCgMnItems)
            {
                // Each CGainItem computes all of its gains inside its own constructor, so the
                // items are complete as soon as they are added.
                InnerList.Add(new CGainItem(cr, LtCofI, pDicParamSlabs, pCgMode));
            }
            // The common expenses and the deemed LT and ST income rows are each summed into their
            // collection's dCollTot.
            cCmnExps = new CgIndvExpColl(pCgInfo.CommonExp);
            cDeemdIncmLt = new CgIndvExpColl(pCgInfo.DmdGainLT);
            cDeemdIncmSt = new CgIndvExpColl(pCgInfo.DmdGainST);
            // Zeroes the totals that Cal_S112_SofI adds to.
            dTax_Lt10pc = 0.0;
            dTot10BukGn = 0.0;
            dTot10NdxGn = 0.0;
            dTax_Lt20pc = 0.0;
            dTot20NdxGn = 0.0;
            dBscBalAftrLt = 0.0;
        }

        /// <summary>
        /// Builds only the items and common expenses. The deemed-income collections stay null and
        /// the totals keep the default 0.
        /// </summary>
        public CGainColl(CgMainColl pCgMnItems,
                         Anx_Cg_Othr[] pCmnExps,
                         double pLtCofI,eModules pCgMode,Dictionary<string, ParamSlab> pDicParamSlabs)
        {
            LtCofI = pLtCofI;
            foreach (Anx_Cg_Mn cr in pCgMnItems)
            {
                InnerList.Add(new CGainItem(cr, LtCofI, pDicParamSlabs, pCgMode));
            }
            cCmnExps = new CgIndvExpColl(pCmnExps);
        }

        public CGainItem this[int index]
        { get { return (CGainItem)InnerList[index]; } }

        /// <summary>
        /// Exchange sort, ascending by dPc2I_B. For example, keys 30, 10, 20 end as 10, 20, 30.
        /// This makes the loss passes in Cal_S112_SofI reach low-percentage items first.
        /// </summary>
        public void SortCGItemsOnPercent()
        {
            CGainItem[] An = (CGainItem[])(InnerList.ToArray(typeof(CGainItem)));
            CGainItem cItm = null;

            for (int i = 0; i < An.Length - 1; i++)
            {
                for (int j = i + 1; j < An.Length; j++)
                {
                    if (An[i].dPc2I_B > An[j].dPc2I_B)
                    {
                        cItm = An[i];
                        An[i] = An[j];
                        An[j] = cItm;
                        cItm = null;
                    }
                }
            }
            // Refills the list from the sorted array so that later foreach loops over InnerList
            // see the new order.
            InnerList.Clear();
            InnerList.AddRange(An);
        }

        /* Sub cal S112(SofI).Refer explanation of sub_loss
         * calculate common loss and Individual loss*/
        public void Cal_S112_SofI(double dGtiLoss, double dCurrStLoss, double dBasicBalDed, double dClmdUaLossLt, bool bJignes)
        {
            // Runs in stages. It first sums item gains and losses, then spends a growing loss pool
            // slot by slot across the items. Next it charges the amount spent back against the
            // slot values in order, recomputes each item's 10% and 20% figures, and finally adds
            // each item into the 10% or 20% totals.
            double dnow, dVal, AdjAmt10 = 0.0, AdjAmt20, AdjVal20, AdjBukVal = 0.0, AdjTotLosVal, AdjTotAmt;
            double dFnl10Val, dFnl20Val;
            //  03.07.2012 -for bukgains calculation in tp301 and tp302 
            // values should be taken from individual gain items based on prefferal
            // these variables are declared new.
            double dTotBukGnsLt = 0.0, dTotBukGnsSTLs = 0.0;
            double dTotIngnLosLt = 0.0,dTotIngnLosSt=0.0;

            
            // Splits each final indexed gain by preference "2" versus any other value, and by
            // sign; a zero gain matches no branch. For example, items +100 (pref 2), -30 (pref 1)
            // and +50 (pref 3) give LT gains 100, ST losses 30 and ST gains 50. AdjAmt10 ends as
            // the sum of positive gains, 150.
            foreach (CGainItem cGn in InnerList)
            {
                AdjTotAmt = cGn.dFnlIndxGn;
                if (cGn.sPref=="2" && AdjTotAmt<0.0)
                {
                    dTotIngnLosLt = dTotIngnLosLt + Math.Abs(AdjTotAmt);
                }
                else if (cGn.sPref == "2" && AdjTotAmt > 0.0)
                {
                    dTotBukGnsLt = dTotBukGnsLt+AdjTotAmt;
                }
                else if (AdjTotAmt < 0.0)
                {
                    dTotIngnLosSt = dTotIngnLosSt + Math.Abs(AdjTotAmt);
                }
                else if (AdjTotAmt > 0.0)
                {
                    dTotBukGnsSTLs = dTotBukGnsSTLs + AdjTotAmt;
                }
                AdjAmt10 = dTotBukGnsLt + dTotBukGnsSTLs;
                                
            }
     

            // Slot 0 takes all item losses together. daLossRs0 keeps a working copy that is
            // reduced later by what was used.
            daLossRs = new double[5]{(dTotIngnLosLt + dTotIngnLosSt), dCurrStLoss, dGtiLoss, dBasicBalDed, dClmdUaLossLt};
            double[] daLossRs0 = new double[daLossRs.Length];
            daLossRs.CopyTo(daLossRs0, 0);

            // Total of all five slots. It is used after the loop to find how much of the pool was
            // spent.
            AdjTotLosVal = daLossRs[0] + daLossRs[1] + daLossRs[2] + daLossRs[3] + daLossRs[4];
            // For Pushing Gains
            SortCGItemsOnPercent();

            // Each slot is added to the running pool, which is then spent in three passes: listed
            // items whose 20% figure does not exceed the 10% figure, then unlisted items, then
            // listed items whose 20% figure is higher. Whatever is unspent carries into the next
            // slot.
            for (int i = 0; i < daLossRs.Length; i++)
            {
                AdjBukVal += daLossRs[i];
                if (AdjAmt10 > 0.0 && AdjBukVal > 0)
                {
                    foreach (CGainItem cGn in InnerList)
                    {
                        // Any excess of the 20% figure over the 10% figure, floored at zero. Zero
                        // selects the items for this first pass.
                        dnow = cGn.dFnl20Rs - cGn.dFnl10Rs;
                        dnow = dnow < 0.0 ? 0.0 : dnow;
                        if (dnow == 0 && cGn.dFnlIndxGn > 0.0 && AdjBukVal > 0.0 && cGn.bListdYes && cGn.dLoss2AdjI != cGn.dFnlIndxGn)
                        {
                            // Only the unadjusted part of the gain can take loss. For example,
                            // with gain 100, 40 already adjusted and a pool of 70: dVal is 60, 60
                            // is spent, the pool keeps 10 and dLoss2AdjI becomes 100.
                            dVal = cGn.dFnlIndxGn - cGn.dLoss2AdjI;
                            dnow = AdjBukVal >= dVal ? dVal : AdjBukVal;
                            AdjBukVal -= dnow;
                            AdjAmt10 -= dnow;
                            cGn.dLoss2AdjI = dnow + cGn.dLoss2AdjI;
                        }//End Closs i.e. Fnl20-Fnl10=0
                    }//End of foreach cGn

                }
                if (AdjAmt10 > 0.0 && AdjBukVal > 0)
                {
                    foreach (CGainItem cGn in InnerList)
                    {
                        // Second pass: unlisted items with unadjusted positive gain, whatever the
                        // gap between their tax figures.
                        if (!cGn.bListdYes && cGn.dFnlIndxGn > 0.0 && AdjBukVal > 0.0 && cGn.dLoss2AdjI != cGn.dFnlIndxGn)//Unlistdfnl20
                        {
                            dVal = cGn.dFnlIndxGn - cGn.dLoss2AdjI;
                            dnow = AdjBukVal >= dVal ? dVal : AdjBukVal;
                            AdjBukVal -= dnow;
                            AdjAmt10 -= dnow;
                            cGn.dLoss2AdjI = dnow + cGn.dLoss2AdjI;
                        }
                    }//End of foreach cGx
                }
                if (AdjAmt10 > 0.0 && AdjBukVal > 0)
                {
                    foreach (CGainItem cGn in InnerList)
                    {
                        /*calculate pc to income due to remaining Datedbefor2001 & listd sec */
                        dnow = cGn.dFnl20Rs - cGn.dFnl10Rs;
                        dnow = dnow < 0.0 ? 0.0 : dnow;
                        //Listed securities etc.--Just like that open next loop
                        if (dnow > 0.0 && cGn.dFnlIndxGn > 0.0 && AdjBukVal > 0.0 && cGn.bListdYes && cGn.dLoss2AdjI != cGn.dFnlIndxGn)
                        {
                            dVal = cGn.dFnlIndxGn - cGn.dLoss2AdjI;
                            dnow = AdjBukVal >= dVal ? dVal : AdjBukVal;
                            AdjBukVal -= dnow;
                            AdjAmt10 -= dnow;
                            cGn.dLoss2AdjI = dnow + cGn.dLoss2AdjI;
                        }
                    }//End of foreach cGn
                }

            }//End of for loop Position
            /*Store the adjusted amount in AdjBukVal and
             take it off the losses in order.*/
            AdjBukVal = AdjTotLosVal - AdjBukVal;
            // AdjBukVal now holds the pool actually spent, and it is taken from the original slots
            // in order. For example, slots [30,20,0,50,0] with 40 unspent means 60 spent: slot 0
            // becomes 0, slot 1 becomes 0 and slot 3 becomes 40.
            for (int j = 0; j < daLossRs.Length; j++)
            {
                if (daLossRs0[j] > 0 && AdjBukVal > 0.0)
                {
                    dVal = Math.Min(daLossRs0[j], AdjBukVal);
                    daLossRs0[j] = daLossRs0[j] - dVal;
                    AdjBukVal -= dVal;
                }//End if

            }// end for j
            // Holds what is left unused in slot 3 after the set-off.
            dBscBalAftrLt = daLossRs0[3];
            /*If G.T.I dedn more then basic dedn then after
            * assignment the that remaining amt. */
            foreach (CGainItem cGn in InnerList)
            {
                // The book-side adjustment equals the indexed one unless bJignes is set. Then the
                // book gain is scaled by the unadjusted share of the indexed gain. For example,
                // book 80, indexed 100 and adjusted 40 give round(0.8×60)=48 kept and 32 adjusted.
                // AdjVal20 is positive only for items that the passes reached, and those have a
                // positive dFnlIndxGn, so the division has a non-zero divisor.
                AdjAmt20 = cGn.dLoss2AdjI;//total 117 Adj till now(Pushing+Individually-Brought Forward Losses)
                AdjVal20 = cGn.dLoss2AdjI;

                if (AdjVal20 > 0 && bJignes)
                {
                    /* Round 0 bcoz it must not exceed bukgain */
                    AdjBukVal = FormatHelper.Rounding((cGn.dFnlBukGn / cGn.dFnlIndxGn) * (cGn.dFnlIndxGn - AdjAmt20), 0);
                    AdjVal20 = cGn.dFnlBukGn - AdjBukVal;
                }//End if
               
                cGn.dLoss2AdjB = AdjVal20;

                // Recomputed without rounding on what is left. Continuing the example:
                // (80-32)/100*10 = 4.8 and (100-40)/100*20 = 12.
                cGn.dFnl10Rs = (cGn.dFnlBukGn - AdjVal20) / 100 * 10;
                cGn.dFnl20Rs = (cGn.dFnlIndxGn - AdjAmt20) / 100 * 20;

                // Negative figures become 0. The second line also zeroes the 10% figure whenever
                // the 20% figure is negative.
                cGn.dFnl10Rs = cGn.dFnl10Rs < 0.0 ? 0.0 : cGn.dFnl10Rs;
                cGn.dFnl10Rs = cGn.dFnl20Rs < 0.0 ? 0.0 : cGn.dFnl10Rs;
                cGn.dFnl20Rs = cGn.dFnl20Rs < 0.0 ? 0.0 : cGn.dFnl20Rs;
                
            }//End of foreach cGn


            /* CalculateTotal Tax at 10% & 20% on LT GAin & Total Bal GainLT*/

            bBalLtGain = AdjAmt10 > 0.0 ? true : false;

            // Unlisted items, and items with iSPD 2, always go to the 20% bucket (dnow -1), and
            // only if their 20% figure is positive. Other listed items go to 10% when the 20%
            // figure is higher, to 20% when it is lower, and to neither when the two are equal.
            foreach (CGainItem cGn in InnerList)
            {
                dFnl10Val = cGn.dFnl10Rs;
                dFnl20Val = cGn.dFnl20Rs;
                //For 20% and case of ST Preffered already then Zero  ST
                if (!cGn.bListdYes || cGn.iSPD.Equals(2))
                {
                    dFnl10Val = 0.0;
                    dnow = -1.00;
                }
                else
                {
                    dnow = dFnl20Val - dFnl10Val;
                }

                if (dnow > 0.0)
                {
                    dTax_Lt10pc = dTax_Lt10pc + cGn.dFnl10Rs;
                    dTot10BukGn = dTot10BukGn + (cGn.dFnlBukGn - cGn.dLoss2AdjB);
                    dTot10NdxGn = dTot10NdxGn + (cGn.dFnlIndxGn - cGn.dLoss2AdjI);
                    
                }//dnow Fnl20-Fnl10 > 0
                else if (dnow < 0.0 && (cGn.dFnl20Rs > 0.0))
                {
                    dTax_Lt20pc = dTax_Lt20pc + cGn.dFnl20Rs;
                    dTot20NdxGn = dTot20NdxGn + (cGn.dFnlIndxGn - cGn.dLoss2AdjI);
                }
                /*Round it bcoz ded.should not be paisa */
                dTax_Lt10pc = FormatHelper.Rounding(dTax_Lt10pc, 0);
                dTax_Lt20pc = FormatHelper.Rounding(dTax_Lt20pc, 0);

            }//End of foreach cGn

        }//End of Cal_S112_SofI()

	}//End of Class CGainColl

	#endregion

	#region Class CGainItem

	/// <summary>
	/// One asset row. The constructor computes every derived figure, so the fields are read-only
	/// results from then on.
	/// </summary>
	public class CGainItem
	{
        public Dictionary<string, ParamSlab> mDicParamSlabs;
        public CgIndvExpColl cIndvExp;
        public CgIndvDedColl cIndvDed_Lt, cIndvDed_St;
        public eModules mCgMode;

        public int iAssetCtr, iCostYr;
        /// <summary>
        /// sPref is filled with "1", "2" or "3" only by CgItemWrkg112; in other modes it stays
        /// empty.
        /// </summary>
        public string sAssetNm, sCostDt, sSaleDt, sPref;
        public int iSPD;
        public object odTCostDt, odTSaleDt;

        public double dNetVal, dCostVal, dSaleVal;
        public double dAmt4IExp, dQty, dBukGn, dIndx1, dIndx2, dInxdCost;
        public double dICostVal, dIndxGn, dDivStrip, dImprvmtCost;
        /// <summary>
        /// dFnlBukGn and dFnlIndxGn are the book and indexed gains after expenses, deductions and
        /// improvement cost. dFnl10Rs and dFnl20Rs are the 10% and 20% figures. dPc2I_B is the sort
        /// key used by SortCGItemsOnPercent.
        /// </summary>
        public double dFnlBukGn, dFnl10Rs, dFnlIndxGn, dFnl20Rs, dPc2I_B;
		/// <summary>
		/// dLoss2AdjI and dLoss2AdjB are the losses set against the indexed and book gains by
		/// Cal_S112_SofI. dLoss2Ignr is the part of a loss cancelled by dividend stripping.
		/// </summary>
		public double dLoss2AdjI, dLoss2AdjB, dLoss2Ignr;

        public bool bCurDivStrpd, bListdYes, bSttPd, bIsLt20pc;

        private double LtCofI;
		#region	Constructor - Calc_Normal

        public CGainItem(Anx_Cg_Mn pMnItm,double pLtCofI,Dictionary<string, ParamSlab> pDicParamSlabs,
            eModules pCgMode)
		{
            mDicParamSlabs = pDicParamSlabs;
            mCgMode = pCgMode;
            LtCofI = pLtCofI;

			iAssetCtr = pMnItm.Cg_Ctr;
            iSPD =  pMnItm.Cg_Spd;
            // These flags are true only when the stored value equals 2.
            bListdYes = pMnItm.Lstd_Yn.Equals(2);
            bSttPd = pMnItm.Stt_Pd_Yn.Equals(2);
			sAssetNm = pMnItm.Cg_Name;
			odTCostDt = pMnItm.Cost_Date;
            odTSaleDt = pMnItm.Sale_Date;
			iCostYr = pMnItm.Cost_Year;
			dQty = pMnItm.Qty;
			dNetVal = pMnItm.Cg_Net;
			dCostVal = pMnItm.Cost_Value;
			dSaleVal = pMnItm.Sale_Value;
            // A non-zero net value takes precedence; otherwise the gain is sale minus cost. For
            // example, sale 500, cost 300 and net 0 give 200.
            dBukGn = (dNetVal != 0.00) ? dNetVal : dSaleVal - dCostVal;
			dDivStrip = pMnItm.Div_Strpd;
			dImprvmtCost = pMnItm.Cost_Imprvmnt;

			//Nz
            bCurDivStrpd = false;
			bIsLt20pc = false;
			dIndx1 = 0; dIndx2 = 0;
            dInxdCost = 0; dICostVal = 0; dIndxGn = 0;
            dAmt4IExp = 0; dLoss2Ignr = 0;
            sPref = "";
			dFnlBukGn = 0; dFnl10Rs = 0;
			dFnlIndxGn = 0; dFnl20Rs = 0; dPc2I_B = 0;
			dLoss2AdjI = 0; dLoss2AdjB = 0;
			// The order matters: CgItemWrkg sets dBukGn and dIndxGn, and the expense total is
			// needed before the deduction collections are built from these values.
			CgItemWrkg();
            cIndvExp = new CgIndvExpColl(pMnItm.IndividualExpenses);
            cIndvDed_Lt = new CgIndvDedColl(pMnItm.Deduction_LT,dSaleVal,dIndxGn,cIndvExp.dCollTot,dBukGn,mCgMode,mDicParamSlabs);
            cIndvDed_St = new CgIndvDedColl(pMnItm.Deduction_ST, dSaleVal, dIndxGn, cIndvExp.dCollTot, dBukGn, mCgMode, mDicParamSlabs);
            // All modes other than CGain_112 take the short-term working, which uses cIndvDed_St.
            if (mCgMode == eModules.CGain_112)
            {
                CgItemWrkg112();
            }
            else
            {
                CgItemWrkg_ST();
            }
		}//End of constructor CGainItem()

        #endregion

		#region	Method - CgItemWrkg

		/// <summary>
		/// Handles dividend stripping, builds the display dates and, in two modes, the indexation.
		/// </summary>
		private void CgItemWrkg()
		{
			/*Adjust Divi Stripped with loss if cg loss.*/
            if (((mCgMode == eModules.CGainDTAA_23) && dBukGn < 0.0 && dDivStrip > 0.0)
              || ((mCgMode==eModules.CGain_24)
                   && (dBukGn < 0.0 && dDivStrip > 0.0)))
			{
				// Only the part of the loss up to the stripped amount is ignored. Book -100 with
				// 30 stripped gives book -70 and 30 ignored. Book -100 with 150 stripped gives
				// book 0 and 100 ignored.
				double dTempVal = dBukGn + dDivStrip;
				dLoss2Ignr = Math.Min(Math.Abs(dBukGn), dDivStrip);
				dBukGn = (dTempVal > 0.0) ? 0.0 : dTempVal;
				bCurDivStrpd = true;
			}
			//End for Div Stripped
			/* Convert & assign cost_date to DD/MM/YYYY for
			 * display purpose only. */
            string csh = iCostYr == 0 ? "" : iCostYr.ToString() + "-" + (iCostYr + 1).ToString();
            // When the cost date is DateBad, the cost year is shown as a year range, for example
            // 1995 gives "1995-1996". A zero year shows an empty string.
            sCostDt = odTCostDt.Equals(UtilsDate.DateBad) ? csh : ((DateTime)odTCostDt).ToString("dd/MM/yyyy");
            sSaleDt = odTSaleDt.Equals(UtilsDate.DateBad) ? ConstantsYears.PYr.ToString() + "-" + (2009).ToString()
                : ((DateTime)odTSaleDt).ToString("dd/MM/yyyy");
			/*CS 112： In case cost Date prior to 2001: then Indexed Gain is
			 * computed as follows:
			 * 1.If holding period is more than 12 months ( i.e. >1-4-01)
			 *   a.)By default, index the cost of acquiring the asset before
			 *       computing capital gains.
			 * 2.If holding period is less than 12 months (i.e.<1-4-01)
			 *    a.) Book Gain will be taken as Indexed Gain.(means
			 *        no indexation shall be calculated.)*/
            //Calc_Normal( CS_112 Only)
            if (mCgMode == eModules.CGain_112 || mCgMode == eModules.MainHead)
            {
                // Indexation runs only in CGain_112 and MainHead modes. In other modes dIndxGn
                // stays 0, which is why dAmt4IExp falls back to the book gain there.
                CostOfIndx();
            }

            //All Modules
            dAmt4IExp = (mCgMode == eModules.CGain_112 || mCgMode == eModules.MainHead) ? dIndxGn : dBukGn;
            
		}//End of CgItemWrkg()

		#endregion

		#region	Method - CgItemWrkg112

		/// <summary>
		/// Final long-term figures, the preferred rate flag, the sort key and the preference code.
		/// </summary>
		private void CgItemWrkg112()
		{
			// The most imp: Cost of Indx. already calculated in Management sec.
			double dgt = dIndxGn - cIndvExp.dCollTot - dImprvmtCost;
			// Deductions are capped at the indexed gain left after expenses and improvement cost,
			// and are 0 if nothing is left. For example, indexed 1000, expenses 100, improvement
			// 50 and actual deductions 900 give 850.
			cIndvDed_Lt.dIDedCalTot = (dgt > 0.0) ?
                Math.Min(dgt, cIndvDed_Lt.dIDedActlTot) : 0.0;

			dFnlBukGn = dBukGn - (cIndvExp.dCollTot + cIndvDed_Lt.dIDedCalTot + dImprvmtCost);
			dFnl10Rs = (dFnlBukGn * 10 / 100);
            // The 10% figure is 0 for unlisted items or a negative result.
            dFnl10Rs = (dFnl10Rs < 0.0 || !bListdYes) ? 0.0 : dFnl10Rs;
			dFnl10Rs = FormatHelper.Rounding(dFnl10Rs, 0);//round it
            dFnlIndxGn = dIndxGn - (cIndvExp.dCollTot + cIndvDed_Lt.dIDedCalTot + dImprvmtCost);
			dFnl20Rs = (dFnlIndxGn * 20 / 100);
            dFnl20Rs = dFnl20Rs < 0.0 ? 0 : dFnl20Rs;
			dFnl20Rs = FormatHelper.Rounding(dFnl20Rs, 0);
            // bIsLt20pc ends true for unlisted items, for iSPD 2, when the 20% figure is not
            // positive, or when the 20% figure is below the 10% figure.
            if (!bListdYes || iSPD.Equals(2)) //Unlistd + All listd case
            {
                bIsLt20pc = true;
            }
            else
            {
                if (dFnl20Rs > 0.0)
                {

                    bIsLt20pc = !(dFnl20Rs >= dFnl10Rs) ? true : false;
                }
                else
                {
                    bIsLt20pc = true;
                }
            }
		
			// The lower tax figure as a percent of the final indexed gain. For example, 40 and 60
			// on 300 give 13.33. A negative result is stored as 0.
			dgt = Math.Min(dFnl10Rs, dFnl20Rs);//Round it bcoz
			double d = (dgt / dFnlIndxGn) * 100;
			dPc2I_B = (d < 0.0) ? 0.0 : d;//indexation cost only
			/* If case of deemed and values are nagitive then these
			 *  losses remain o/s for SOI; SO checl int it
			 */
            if (iSPD.Equals(2) || (!bListdYes && iSPD.Equals(1)) || iSPD.Equals(3))
            {
				sPref = "1";
            }
            else 
            {
                dgt = dFnl20Rs - dFnl10Rs;
                sPref = dgt < 0.0 ? "3" : "2";
                
            }
		}//End of CgItemWrkg112

		#endregion

        #region Method - CCgItemWrkg_ST

        /// <summary>
        /// Short-term working: deductions are capped at the book gain after expenses, and there are
        /// no tax figures or preference code.
        /// </summary>
        private void CgItemWrkg_ST()
        {
            double dgt = dBukGn - cIndvExp.dCollTot;
            cIndvDed_St.dIDedCalTot = (dgt > 0.0) ?
                Math.Min(dgt, cIndvDed_St.dIDedActlTot) : 0.0;

            dFnlBukGn = dBukGn - (cIndvExp.dCollTot + cIndvDed_St.dIDedCalTot);
        }

        #endregion

		#region	Method - CostOfIndx

		private void CostOfIndx()
		{
			string sRtHd;
            int iYr;
			// Uses the cost year when it is non-zero and not after 2009; otherwise it uses 1981.
			// This only matters when the cost date is DateBad.
			int x = ((iCostYr != 0) && (iCostYr <= 2009)) ? iCostYr : 1981;
            int iEyr = 0;
            if (mCgMode == eModules.CGain_112 || mCgMode==eModules.CGainDTAA_23
                || mCgMode == eModules.PT_DTAA)
            {
                iEyr = mCgMode==eModules.CGain_112 ? ConstantsYears.PYr : 2009; 
            }
            else
            {
                iEyr = mCgMode == eModules.MainHead ? 2009 : ConstantsYears.EYr;
            }

            double[] daRt = new double[2] { 0.0, 0.0 };
			DateTime dt1Out3 = new DateTime(1981, 4, 1);
            // A DateBad sale date is replaced by 1 April of iEyr. The cost date is raised to the
            // floor date dt1Out3 if it falls earlier.
            DateTime dt0Out3 = odTSaleDt.Equals(UtilsDate.DateBad) ? new DateTime(iEyr, 4, 1) : (DateTime)odTSaleDt;
            DateTime dt2Out3 = odTCostDt.Equals(UtilsDate.DateBad) ? new DateTime(x, 4, 1) : (DateTime)odTCostDt;
			dt2Out3 = (dt2Out3 <= dt1Out3) ? dt1Out3 : dt2Out3;

            // Index values are read only for iSPD 1 or 2. Otherwise dInxdCost stays 0 and the
            // plain cost is used.
            if (iSPD.Equals(1) || iSPD.Equals(2))/* ProcLstOrNrmPrfRt*/
			{
                for (int i = 0; i < 2; i++)
				{
					// Pass 0 reads the sale-side index and pass 1 the cost-side index. Each key
					// uses the year whose 1 April the date has reached, so a date before 1 April
					// uses the previous year. A missing key makes the dictionary indexer throw
					// KeyNotFoundException.
					DateTime d = (i == 0) ? dt0Out3 : dt2Out3;
					iYr = d.Year;

                    DateTime dt_FYr = new DateTime(iYr, 4, 1);
                    if (d >= dt_FYr)
					{
						sRtHd = "CG_NdxC"+iYr.ToString();
					}
					else
					{
						sRtHd = "CG_NdxC"+(iYr-1).ToString();
					}
					daRt[i] = mDicParamSlabs[sRtHd].DblValue;
                    // In MainHead mode the sale-side index is replaced by LtCofI.
                    if (mCgMode == eModules.MainHead && i == 0)
                    {
                        daRt[i] = LtCofI;
                    }
				}
				dIndx1 = daRt[0];
				dIndx2 = daRt[1];
				// Cost scaled by sale index over cost index, then rounded. For example, 600/300 ×
				// 1000 gives 2000.
				dInxdCost = FormatHelper.Rounding((dIndx1 / dIndx2) * dCostVal, 0);

			}
			// A zero indexed cost falls back to cost. As with the book gain, a non-zero net value
			// overrides the computed gain.
			dICostVal = (dInxdCost == 0.0) ? dCostVal : dInxdCost;
            dIndxGn = (dNetVal != 0.0) ? dNetVal : dSaleVal - dICostVal;

		}//End of CostOfIndx()

		#endregion

		//End of Methods for Calc_Normal

	}//End of Class CGainItem

	#endregion
    #region Class CgIndvExpColl - Collection assigning

    /// <summary>
    /// Sums expense rows into dCollTot. bHasNdvlNtry is false only when the collection holds
    /// exactly one row whose name is String.Empty; zero or several rows give true.
    /// </summary>
    public class CgIndvExpColl : CollectionBase
    {
        public bool bHasNdvlNtry;
        public double dCollTot;

        public CgIndvExpColl(Anx_Cg_Othr[] pOthrItems)
        {
           
            dCollTot = 0.00;
            Cg_IndvdlExps cTemp;
            
            foreach (Anx_Cg_Othr cr in pOthrItems)
            {
                cTemp = new Cg_IndvdlExps(cr);
                dCollTot += cTemp.dExpAmt;
                InnerList.Add(cTemp);
            }
            bHasNdvlNtry = !((this.InnerList.Count == 1) &&
                             (this[0].sExpNm.Equals(String.Empty)));
        }

        public Cg_IndvdlExps this[int index]
        { get { return (Cg_IndvdlExps)InnerList[index]; } }
    }
    #endregion
    #region Class Cg_IndvdlExps - Item assigning

    public class Cg_IndvdlExps
    {
        public string sExpNm;
        public double dExpAmt;

        public Cg_IndvdlExps(Anx_Cg_Othr pRowOthr)
        {
            sExpNm = pRowOthr.Cg_Desc;
            dExpAmt = pRowOthr.Cg_Amt;
           
        }//End of constructor Cg_IndvdlExps()        
    }//End of Class Cg_IndvdlExps

    #endregion

	#region Class CgIndvDedColl - Collection assigning

	/// <summary>
	/// dIDedActlTot is the sum of worked amounts. dIDedCalTot stays 0 here and is set by the item's
	/// long- or short-term working.
	/// </summary>
	public class CgIndvDedColl : CollectionBase
	{
		public double dIDedActlTot = 0.00, dIDedCalTot = 0.00;

        public Dictionary<string, ParamSlab> mDicParamSlabs;

        public CgIndvDedColl(Anx_Cg_Othr[] pIndvlExps,double dSaleVal,
                            double pIndxGn,double IndvlExp,double pBukGn, eModules pModule,
                            Dictionary<string, ParamSlab> pDicParamSlabs)
		{
			dIDedActlTot = 0; dIDedCalTot = 0;

            mDicParamSlabs = pDicParamSlabs;
            Cg_IndvdlDedn cTemp;

            foreach (Anx_Cg_Othr cr in pIndvlExps)
			{
                // Each row works out its own allowed amount in its constructor, from the item's
                // sale value, gains and expense total.
                cTemp = new Cg_IndvdlDedn(cr,dSaleVal,pIndxGn,IndvlExp,pBukGn, pModule, mDicParamSlabs);
                dIDedActlTot += cTemp.dWrkdAmt;
                InnerList.Add(cTemp);

			}//End of foreach cr

		}//End of constructor CgIndvDedColl
 
		public Cg_IndvdlDedn this[int index]
		{ get { return (Cg_IndvdlDedn)InnerList[index]; } }

	}//End of Class CgIndvDedColl

	#endregion 

	#region Class Cg_IndvdlDedn - Collection assigning

	/// <summary>
	/// One deduction row. Its allowed amount depends on sFixCd and the module.
	/// </summary>
	public class Cg_IndvdlDedn
	{
		public string sFixCd, saDedHds, saSectn;
		public double dActlInv, dWrkdAmt;

        public Dictionary<string, ParamSlab> mDicParamSlabs;

        public Cg_IndvdlDedn(Anx_Cg_Othr pIndvlDed, double dSaleVal, double pIndxGn,
                            double IndvlExp, double pBukGn, eModules pModule,
                            Dictionary<string, ParamSlab> pDicParamSlabs)
		{
            saDedHds = pIndvlDed.Cg_Desc;
            saSectn = pIndvlDed.Cg_Sectn;
            sFixCd = pIndvlDed.P_Fix_Cd;
            dActlInv = pIndvlDed.Cg_Amt;
            mDicParamSlabs = pDicParamSlabs;
            // Long-term working applies to CGain_112 and MainHead, short-term to CGainDTAA_23 and
            // CGain_24. Any other module leaves dWrkdAmt at its default of 0.
            if (pModule == eModules.CGain_112 || pModule == eModules.MainHead)
            {
                Cg_NdvlDednWrkg_LT(dSaleVal, pIndxGn, IndvlExp);
            }
            else if (pModule == eModules.CGainDTAA_23 || pModule == eModules.CGain_24)
            {
                Cg_NdvlDednWrkg_ST(dSaleVal, pBukGn, IndvlExp);
            }
              
		}//End of Class Cg_IndvdlDedn constructor

		//copy of gen.res Cal_cr_ind_cg_dedn
        public void Cg_NdvlDednWrkg_LT(double dSaleVal,double IndxGn,double IndvlExp)
		{
            // dgt is the indexed gain after expenses; each case keeps the invested amount k at or
            // under it.
            double dVal, dPlc;
			double dgt = IndxGn - IndvlExp;
			double k = dActlInv;
			dWrkdAmt = 0.00;
			switch (sFixCd)
			{
				// The allowed amount is the smaller of the amount invested and dgt, floored at 0.
				// For example, k 500 and dgt 300 give 300.
				case "LT_54":
				case "LT_54B":
				case "LT_54D":
                case "LT_54G":
                    {
                        dVal = Math.Min(k, dgt);
                        if (dVal > 0.00)
                        {
                            dPlc = dVal; ;

                        }
                        else dPlc = 0.0;
                        dWrkdAmt = dPlc;
                        break;
                    }
				case "LT_54EC":
				case "LT_54ED":
                    // Nothing is allowed unless dgt is positive. When the investment covers the
                    // sale value, all of dgt is allowed, or min(k, dgt) when the sale value is 0.
                    // The LT_54EC result is then capped by the CG_Lt54EC1 parameter.
                    if (dgt > 0.00)
                    {
                        if (k >= dSaleVal)
                        {
                            if (dSaleVal != 0.00)
                                dVal = dgt;
                            else
                                dVal = Math.Min(k, dgt);
                            dVal = dVal <= 0.00 ? 0.0 : dVal;
                        }
                        else
                        {
                            dVal = dgt * k / dgt; // Dummy
                            if (dVal > dgt)
                                dVal = dgt;
                        }

                        if (sFixCd.Equals("LT_54EC"))
                        {
                            double dLt54EC1 = mDicParamSlabs["CG_Lt54EC1"].DblValue;
                            dVal = Math.Min(dVal, dLt54EC1);//LT_Lt54EC1
                            dVal = FormatHelper.Rounding(dVal, 0);
                        }
                        else
                            dVal = FormatHelper.Rounding(dVal, 0);
                        dWrkdAmt = dVal;
                    }//End if dgt > 0.00
                    break;
                // When the investment is below the sale value, the allowance is dgt in proportion
                // to k over sale less expenses, capped at dgt. For example, dgt 400, k 300, sale
                // 1000 and expenses 100 give 133.33, rounded to 133.
                case "LT_54F":
                case "LT_11_1A":
                    if (dgt > 0.00)
                    {
                        if (k >= dSaleVal)
                        {
                            if (dSaleVal != 0.00)
                                dVal = dgt;
                            else
                                dVal = Math.Min(k, dgt);
                                dVal = dVal <= 0.00 ? 0.0 : dVal;
                        }
                        else
                        {
                            dPlc = dSaleVal - IndvlExp;
                            dVal = dgt * k / dPlc;//Dummy
                            if (dVal > dgt)
                                dVal = dgt;
                        }
                        dPlc = FormatHelper.Rounding(dVal, 0);
                        dWrkdAmt = dPlc;
                    }//End if dgt > 0.00
                    break;
				// Any other code allows the full invested amount, uncapped and unrounded.
				default:
					dWrkdAmt = k;
					break;
			}//End of Switch the sFixCd
			//End of Cal_cr_ind_cg_dedn
		}//End of Cg_NdvlDednWrkg()
        /// <summary>
        /// Short-term counterpart: dgt comes from the book gain, and the ST_54EC cap is read from
        /// CG_St54EC1.
        /// </summary>
        public void Cg_NdvlDednWrkg_ST(double dSaleVal, double pBukGn, double IndvlExp)
        {
            double dVal, dPlc;
            double dgt = pBukGn - IndvlExp;
            double k = dActlInv;
            dWrkdAmt = 0.00;
            switch (sFixCd)
            {
                case "ST_54":
                case "ST_54B":
                case "ST_54D":
                case "ST_54G":
                    {
                        dVal = Math.Min(k, dgt);
                        if (dVal > 0.00)
                        {
                            dPlc = dVal; ;

                        }
                        else dPlc = 0.0;
                        dWrkdAmt = dPlc;
                        break;
                    }
                case "ST_54EC":
                case "ST_54ED":
                    if (dgt > 0.00)
                    {
                        if (k >= dSaleVal)
                        {
                            if (dSaleVal != 0.00)
                                dVal = dgt;
                            else
                                dVal = Math.Min(k, dgt);
                            dVal = dVal <= 0.00 ? 0.0 : dVal;
                        }
                        else
                        {
                            dVal = dgt * k / dgt; // Dummy
                            if (dVal > dgt)
                                dVal = dgt;
                        }

                        if (sFixCd.Equals("ST_54EC"))
                        {
                            double dLt54EC1 = mDicParamSlabs["CG_St54EC1"].DblValue;
                            dVal = Math.Min(dVal, dLt54EC1);//CG_St54EC1
                            dVal = FormatHelper.Rounding(dVal, 0);
                        }
                        else
                            dVal = FormatHelper.Rounding(dVal, 0);
                        dWrkdAmt = dVal;
                    }//End if dgt > 0.00
                    break;
                case "ST_54F":
                    if (dgt > 0.00)
                    {
                        if (k >= dSaleVal)
                        {
                            if (dSaleVal != 0.00)
                                dVal = dgt;
                            else
                                dVal = Math.Min(k, dgt);
                            dVal = dVal <= 0.00 ? 0.0 : dVal;
                        }
                        else
                        {
                            dPlc = dSaleVal - IndvlExp;
                            dVal = dgt * k / dPlc;//Dummy
                            if (dVal > dgt)
                                dVal = dgt;
                        }
                        dPlc = FormatHelper.Rounding(dVal, 0);
                        dWrkdAmt = dPlc;
                    }//End if dgt > 0.00
                    break;
                default:
                    dWrkdAmt = k;
                    break;
            }//End of Switch the sFixCd
        }//End of Cg_NdvlDednWrkg_ST()
	}//End of Class Cg_IndvdlDedn 
    #endregion
	#endregion Collections

}//End of namespace BrileNex.ITax0910.Reports
