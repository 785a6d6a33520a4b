/*
 * Computes net income totals and the interest amounts for sections 234A and 234B from stored final
 * values, parameter slabs and payment dates. Each class does all its work in its constructor and
 * exposes results only through public fields, so callers construct an instance and then read those
 * fields. GiveNetIncome sums the non-negative slots of a result array. Sec234A charges interest
 * for the months between a return month and a cheque date. Sec234B walks the dated payments,
 * charging monthly interest on a running balance, and records each step as a working string.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;


namespace BrileNex.ITax0910.Library
{
    #region Net Income[ITRFrm3]

    ///<summary>
    ///Netincome variable
    ///</summary>
	
    class GiveNetIncome
    {
        Dictionary<string, Anx_Fnl_Vals> htStoredFnlVals;
        double[] daFnlRslt;

        /// <summary>
        /// Sum of slots 0, 1, 2 and 5 of the result array; slot 3 is left out.
        /// </summary>
        public double dNetIwoLtSt;
        /// <summary>
        /// Same sum plus the part of slot 3 above the stored ST_10pcTot value.
        /// </summary>
        public double dNetIwoLtWthStN;

        public GiveNetIncome( Dictionary<string, Anx_Fnl_Vals> htStordFnlVal, double[] FnlRslt)
        {
            htStoredFnlVals = htStordFnlVal;
            daFnlRslt = FnlRslt;
            dNetIwoLtSt=0;dNetIwoLtWthStN=0;
            // Computing in the constructor makes both totals valid at once; the array needs at
            // least six elements (indexes 0 to 5).
            Cal_NetIncm();
        }

        void Cal_NetIncm()
        {
            double _10PcTot = TaxUtils.Pick1StoredFnlValue( htStoredFnlVals, "ST_10pcTot");

            double S, T, U, V, W, X, Y;
            double YstLess10PcIntrs = 0, _10pcStIntrs = 0;

            // Negative slots are clamped to zero, so a loss in one slot never lowers the totals.
            S = daFnlRslt[0] > 0 ? daFnlRslt[0] : 0;
            T = daFnlRslt[1] > 0 ? daFnlRslt[1] : 0;
            U = daFnlRslt[2] > 0 ? daFnlRslt[2] : 0;
            X = daFnlRslt[3] > 0 ? daFnlRslt[3] : 0;

            // Example: X=1000 and ST_10pcTot=300 gives 700; ST_10pcTot=1500 gives 0; when
            // ST_10pcTot is not positive, all of X is kept.
            if (X > 0)
            {
                YstLess10PcIntrs = X;
                if (_10PcTot > 0)
                {
                    Y = X - _10PcTot;
                    YstLess10PcIntrs = Y <= 0 ? 0 : Y;
                    _10pcStIntrs = Math.Min( X, _10PcTot);
                }
            }

            W = daFnlRslt[4] > 0 ? daFnlRslt[4] : 0;
            V = daFnlRslt[5] > 0 ? daFnlRslt[5] : 0;

            dNetIwoLtSt = S + T + U + V;
            dNetIwoLtWthStN = S + T + U + V + YstLess10PcIntrs;
        }
    }
    #endregion

    #region Sec 234A

    class Sec234A
    {
        Anx_Tax_Pd_Ast dvTAS;
        DateTime dTRetAppDt;
        double dIntOnRs;
        Dictionary<string, ParamSlab> htPslabs;

        public DateTime dTFylgDtA;
        public double d234Aamt;
        public string s234Awrkg;

        /// <summary>
        /// When Chq_Dt has no date, the fields keep their defaults: amount 0, empty working string
        /// and a default DateTime.
        /// </summary>
        public Sec234A(Anx_Tax_Pd_Ast pAst, DateTime RetAppDt, double IntOnRs, Dictionary<string, ParamSlab> pSlabs)
        {
            dvTAS = pAst;
            dTRetAppDt = RetAppDt;
            dIntOnRs = IntOnRs;
            htPslabs = pSlabs;

            dTFylgDtA = new DateTime();
            d234Aamt = 0; s234Awrkg = "";

            DateTime dTPvchqDt = dvTAS.Chq_Dt;

            if (dTPvchqDt.HasDate())
            {
                WrkgSec234A();
            }

        }

        void WrkgSec234A()
        {
            dTFylgDtA = dvTAS.Chq_Dt;
            int iFylgDtA_Y, iFylgDtA_M, iRetApp_Y, iRetApp_M;
            iFylgDtA_M = dTFylgDtA.Month;
            iRetApp_M = dTRetAppDt.Month;
            // The dictionary indexer throws KeyNotFoundException if "SI_Sec234APc" is absent.
            double dSecLmt = htPslabs["SI_Sec234APc"].DblValue;

            if (iFylgDtA_M > 0 && iRetApp_M > 0)
            {
                int iRetApp, iFylgDtA, iNoOfMonths;
                iFylgDtA_Y = dTFylgDtA.Year;
                iRetApp_Y = 2009;
                // Taken when the cheque falls after March of the year after the fixed year, or in
                // any later year. Example: cheque in July of the next year with return month 7 (so
                // prvY is the fixed year) gives 0 + 12 = 12 months.
                if ( ( iFylgDtA_Y > iRetApp_Y && iFylgDtA_M > 3 ) || (iFylgDtA_Y > iRetApp_Y+1) )
                {               //prevdate > retndt
                    int prvY = iRetApp_M < 4 ? ConstantsYears.EYr : iRetApp_Y; //prvYr: FY
                    iNoOfMonths = (iFylgDtA_M - iRetApp_M) + ((iFylgDtA_Y - prvY) * 12);
                }
                else
                {              //prevdate < retndt
                    // Months January to March become 13 to 15 so they count after December.
                    // Example: return month 7 and cheque month 2 give 14 - 7 = 7 months. A
                    // negative result becomes 0.
                    iRetApp = iRetApp_M < 4 ? 12 + iRetApp_M : iRetApp_M;
                    iFylgDtA = iFylgDtA_M < 4 ? 12 + iFylgDtA_M : iFylgDtA_M;
                    iNoOfMonths = iFylgDtA - iRetApp;
                    iNoOfMonths = iNoOfMonths < 0 ? 0 : iNoOfMonths;
                }

                // Example: 1% x 10000 x 3 months / 100 = 300.
                d234Aamt = dSecLmt * dIntOnRs * iNoOfMonths / 100;
                d234Aamt = d234Aamt < 0 ? 0 : d234Aamt;

                // Text form of the formula above, kept for display.
                s234Awrkg = "(" + dSecLmt + "% x " + dIntOnRs + " x " + iNoOfMonths + ")/100)";
                    
            }                
        }

    }

    #endregion Sec 234A

    #region Sec 234B

    class Sec234B
    {
        AstPdInfo InfoAstPd;
        DateTime dTRetAppDt;
        double dRsAftrAdvTx;
        double dRsAftrTds;
        double dRs234C;
        Dictionary<string, Anx_Fnl_Vals> mDicStoredFnlVals;
        Dictionary<string, ParamSlab> mDicParamSlabs;
        bool bCalculate;


        public double d234Bamt;
        public ArrayList al234Bwrkg;
        public ArrayList alSaWrkg;        

        public Sec234B( AstPdInfo pInfoAstPd, DateTime pRetAppDt, Dictionary<string, ParamSlab> pSlabs,
                Dictionary<string, Anx_Fnl_Vals> pDicStoredFnlVals, double pFnlAftrTds, double pFnlAftrAdvTx, double pRs234C, bool pCalculate )
        {
            InfoAstPd = pInfoAstPd;
            dTRetAppDt = pRetAppDt;
            mDicParamSlabs = pSlabs;
            mDicStoredFnlVals = pDicStoredFnlVals;            
            dRsAftrAdvTx = pFnlAftrAdvTx;
            dRsAftrTds = pFnlAftrTds;
            dRs234C = pRs234C;
            bCalculate = pCalculate;

            d234Bamt = 0;
            al234Bwrkg = new ArrayList();
            alSaWrkg = new ArrayList();

            // Interest is worked out only with a positive balance after advance tax, a dated
            // TxSec234_AB challan and the calculate flag set.
            if( dRsAftrAdvTx > 0 && InfoAstPd.TxSec234_AB != null && InfoAstPd.TxSec234_AB.Chln_Dt.HasDate() && bCalculate )
            {
                Wrkg_Sec234B();
            }
           

        }

        void Wrkg_Sec234B()
        {
            // When the TDS-reduced amount is not above the SI_Sec234BSlb1 slab, no interest is
            // charged.
            double dTotTaxSltB1 = mDicParamSlabs["SI_Sec234BSlb1"].DblValue;

            if ( InfoAstPd.TxSec234_AB == null || dRsAftrTds <= dTotTaxSltB1)
            {
                return; // Tax due No need to compute interst
            }

            DateTime dtChlnDt = InfoAstPd.TxSec234_AB.Chln_Dt;
            int ichlnDt_M = dtChlnDt.Month;
            int ichlnDt_Y = dtChlnDt.Year;
            int s_Yr = 2009;

            double yr;
            int iMnths;
            int BalMnth = 0;
            int o = 1;
            double Ptgot1Cpc1Yr = TaxUtils.Pick1StoredFnlValue( mDicStoredFnlVals , "FnlOrg_AdvTx");
            double dSecLmtPc1, dSecLmtPc2;
            double dRs234Bworkg = 0;
            string mStr;
            bool bStr = false;

            dSecLmtPc1 = mDicParamSlabs["SI_Sec234BPc1"].DblValue;
            dSecLmtPc2 = mDicParamSlabs["SI_Sec234BPc2"].DblValue;

            // Threshold: Pc2 percent of the TDS-reduced amount. Example: 90% of 100000 = 90000.
            // Interest applies only when FnlOrg_AdvTx is below it.
            dRs234Bworkg = (dSecLmtPc2 / 100) * dRsAftrTds;

            if (Ptgot1Cpc1Yr < dRs234Bworkg)
            {
                // Counts months from April of the fixed year through the challan month, inclusive.
                // April of that year gives 1, and July of the next year gives 12 + 4 = 16.
                iMnths = (ichlnDt_Y - s_Yr) * 12 + (ichlnDt_M - 4 + 1);
                int iSa_yr, iSa_M, iSa_Mnths;
                // BalMnth holds the months already charged, so each dated payment adds only the
                // months since the previous one. Example: payments at month counts 5 and 8 charge
                // 5 and then 3. Once the balance is no longer positive, later payments are
                // skipped.
                foreach (Anx_Tax_Pd_Ast dr in InfoAstPd.TxSa )
                {
                    if (dRsAftrAdvTx > 0)
                    {
                        if (dr.Chln_Dt.HasDate())
                        {
                            bStr = true;
                            iSa_yr = dr.Chln_Dt.Year;
                            iSa_M = dr.Chln_Dt.Month;
                            iSa_Mnths = (iSa_yr - s_Yr) * 12 + (iSa_M - 4 + 1);
                            mStr = "Sa-Year:" + iSa_yr + ", Sa-Month:" + iSa_M + ", Sa-CalcldMnth:" + iSa_Mnths + ", Bal Mnth:" + BalMnth;
                            alSaWrkg.Add(mStr);
                            iSa_Mnths = iSa_Mnths - BalMnth;
                            BalMnth = BalMnth + iSa_Mnths;

                            // The balance is rounded to a whole amount before each month's
                            // interest is charged.
                            dRsAftrAdvTx = FormatHelper.Rounding(dRsAftrAdvTx, 0);
                            yr = dRsAftrAdvTx * iSa_Mnths * (dSecLmtPc1 / 100);                            
                            mStr = "(" + dSecLmtPc1 + "% x " + dRsAftrAdvTx + " x " + iSa_Mnths + ")/100)";
                            al234Bwrkg.Add(mStr);

                            d234Bamt += yr;
                            // The new balance is the old balance minus the payment plus the
                            // interest just charged. dRs234C is added only after the first dated
                            // payment (o == 1).
                            dRsAftrAdvTx = dRsAftrAdvTx - dr.Tot_Amt;
                            dRsAftrAdvTx = dRsAftrAdvTx + yr;
                            dRsAftrAdvTx += o == 1 ? dRs234C : 0;
                            o++;
                        }
                    }
                }

                // Months still left after the last dated payment; with no dated payment the full
                // span from April stays.
                iMnths = iMnths - (bStr ? BalMnth : 0);
                if (dRsAftrAdvTx > 0 && iMnths > 0)
                {
                    d234Bamt += dRsAftrAdvTx * iMnths * (dSecLmtPc1 / 100);
                    mStr = "(" + dSecLmtPc1 + "% x " + dRsAftrAdvTx + " x " + iMnths + ")/100)";
                    al234Bwrkg.Add(mStr);
                }

                // The total is rounded to whole units and floored at zero.
                d234Bamt = FormatHelper.Rounding(d234Bamt, 0);
                d234Bamt = d234Bamt < 0 ? 0 : d234Bamt;
            }
        }
    }

    #endregion Sec 234B

}
