/*
 * Sec115 computes interest on a shortfall in fringe benefit tax, entirely inside its constructor,
 * and exposes the results as public fields. WrkgSec115Wj5 charges monthly interest on a running
 * balance that is reduced by each dated challan, totalling into d234Bamt. WrkgSec115Wj then picks
 * a company or non-company schedule by status and charges interest per instalment date where
 * cumulative advance payments fall short, filling d234cAmt and s234cWrkg. Readable working strings
 * are collected in alWrkg_Wj5 and alWrkg alongside the amounts.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Plugin;
using BrileNex.Apps0910.GenericForms;

using BrileNex.ITax0910.Data;



namespace BrileNex.ITax0910.Library
{
    class Sec115
    {
        #region privates
        /// <summary>
        /// These initial years are overwritten in the constructor from mYear_CN. They set the years
        /// used to build the instalment dates.
        /// </summary>
        int iStartYr = ConstantsYears.PYr;
        int iEndYr = 2009;

        Dictionary<string, double> mDicCurrFnlVals;
        Dictionary<string, ParamSlab> mDicParamSlabs;
        FbtInfo mFbtInfo;
        string mYear_CN;
        string mStatus;
        /// <summary>
        /// dCalIntOn is the base for every percentage instalment. dRsAftrAdvTx is the running
        /// balance that WrkgSec115Wj5 lowers by each challan and raises by interest charged.
        /// </summary>
        double dCalIntOn = 0;
        double dRsAftrAdvTx = 0;
        DateTime mDtOfIncorprn;
        #endregion

        #region publics
        public double d234Bamt;
        public double dWjNetTot;
        public double dWjTot;

        /// <summary>
        /// One slot per instalment date. The non-company path fills only indexes 0 to 2, so slot 3
        /// stays 0 there.
        /// </summary>
        public double[] d234cAmt;
        public ArrayList alWrkg_Wj5;
        public ArrayList alWrkg;
        public string[] s234cWrkg;
        #endregion

        public Sec115(Dictionary<string, ParamSlab> pSlabs,
                   Dictionary<string, double> pCurrFnlVals, FbtInfo pFbtInfo,
                   string pYear_CN, string pStatus, DateTime pDtOfIncorprn)
        {

            mDicParamSlabs = pSlabs;
            mDicCurrFnlVals = pCurrFnlVals;
            mFbtInfo = pFbtInfo;
            mYear_CN = pYear_CN;
            mStatus = pStatus;
            mDtOfIncorprn = pDtOfIncorprn;

            // "N" selects 2009 to ConstantsYears.EYr; any other value selects ConstantsYears.PYr
            // to 2009.
            iStartYr = mYear_CN == "N" ? 2009 : ConstantsYears.PYr;
            iEndYr = mYear_CN == "N" ? ConstantsYears.EYr : 2009;

            d234Bamt = 0;
            d234cAmt = new double[4];

            alWrkg_Wj5 = new ArrayList();
            alWrkg = new ArrayList();
            s234cWrkg = new string[4] { "", "", "", "" };

            dWjTot = 0;
            dWjNetTot = 0;

            // Keys carry the mYear_CN suffix, so one dictionary can hold values for either year
            // choice.
            dCalIntOn = TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FBT_TaxPyblB4AdvTx" + mYear_CN);
            dRsAftrAdvTx = TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FBT_TaxPyblB4Int" + mYear_CN);

            WrkgSec115Wj5();
            WrkgSec115Wj();
            // Both calculations must finish first. dWjTot sums the four instalment slots, and
            // dWjNetTot adds d234Bamt.
            dWjTot = (d234cAmt[0] + d234cAmt[1] + d234cAmt[2] + d234cAmt[3]);
            dWjNetTot = (dWjTot + d234Bamt);
        }

        #region Wj 5..........
        void WrkgSec115Wj5()
        {
            Fbt_Return_Filed pFldInfo = mFbtInfo.FbtReturnDtls;
            DateTime x1 = pFldInfo.Dt_115WJ;

            // April 2009 is month 1 of the month counts below. iApr15Mn and iApr15Yr come from
            // Dt_115WJ.
            int iApr15Mn = x1.Month; int iApr15Yr = x1.Year; int iApr15StartYr = 2009;
            int iExpCount = 0;
            int iChlnCount = 1;
            int count;

            double advancetaxpaid = TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FBT_TotAdvTxPd" + mYear_CN);
            double interest = 0;
            bool hasadvPd = false;

            double _Pc1 = mDicParamSlabs["Fbt_Sec115Wj5Pc1"].DblValue;
            double Pc2 = mDicParamSlabs["Fbt_Sec115Wj5Pc2"].DblValue;

            interest = Pc2 / 100 * dCalIntOn;

            // Returns with d234Bamt still 0 when advance tax paid is at least Pc2 percent of
            // dCalIntOn.
            if (!(advancetaxpaid < interest)) return;

            // Months from April 2009 to the Dt_115WJ month inclusive, e.g. July 2010 gives (1 ×
            // 12) + (7 − 4) + 1 = 16.
            int YrMat = ((iApr15Yr - iApr15StartYr) * 12) + (iApr15Mn - 4) + 1;

            foreach (Anx_Tax_Pd_Ast pTx in mFbtInfo.FbtChln_Sa)
            {
                // Once the balance is no longer positive, later challans add no interest.
                if (dRsAftrAdvTx <= 0) continue;

                if (!UtilsDate.HasDate(pTx.Chln_Dt)) continue;
                hasadvPd = true;
                int cddyear = pTx.Chln_Dt.Year; int cddMn = pTx.Chln_Dt.Month;
                // Each challan is charged only for the months since the previous one. For example,
                // challans in June and September 2009 give 3 then 6 − 3 = 3, leaving iExpCount at
                // 6.
                count = ((cddyear - iApr15StartYr) * 12) + (cddMn - 4) + 1;
                count = count - iExpCount;
                iExpCount = iExpCount + count;
                // Interest is balance × months × Pc1 percent, e.g. 10000 × 3 × 1% = 300.
                double dTaxPyblB4Int = dRsAftrAdvTx * count * (_Pc1 / 100);

                string s1 = "(" + _Pc1 + "% x " + dRsAftrAdvTx + " x " + count + ")/100)";
                alWrkg_Wj5.Add(s1);

                d234Bamt = d234Bamt + dTaxPyblB4Int;
                // Interest just charged is added back to the balance, so later periods accrue on
                // it.
                dRsAftrAdvTx = dRsAftrAdvTx - pTx.Tot_Amt;
                dRsAftrAdvTx = dRsAftrAdvTx + dTaxPyblB4Int;
                iChlnCount++;
            }

            // The remaining months run to YrMat after the last charged month. With no dated
            // challan, all of YrMat is charged.
            count = YrMat - (hasadvPd == true ? iExpCount : 0);

            if (dRsAftrAdvTx > 0 && count > 0)
            {
                d234Bamt = d234Bamt + (dRsAftrAdvTx * count * (_Pc1 / 100));
                string s1 = "(" + _Pc1 + "% x " + dRsAftrAdvTx + " x " + count + ")/100)";
                alWrkg_Wj5.Add(s1);
            }

            // Rounded to whole units and floored at zero.
            d234Bamt = FormatHelper.Rounding((d234Bamt), 0);
            d234Bamt = d234Bamt < 0 ? 0 : d234Bamt;
        }
        #endregion

        #region Wj 3/4.................
        void WrkgSec115Wj()
        {
            double dThr = mDicParamSlabs["Fbt_Sec115WjSlb1"].DblValue;

            // Status "LTO" takes the company schedule with four instalments; any other status
            // takes the three-instalment schedule.
            if (Status.IsStatusTrue(mStatus, "LTO"))
                WrkgSec115Wj3_Co();
            else
                WrkgSec115Wj4_NonCo();
        }

        void WrkgSec115Wj3_Co()
        {
            double x1 = 0, x2 = 0, Int, AmtB4Int, amt1;

            // Due dates are 15 June, 15 September and 15 December of iStartYr, then 15 March of
            // iEndYr. The loop reads indexes 0 to 3.
            DateTime[] dtant = { new DateTime(iStartYr, 6, 15), new DateTime(iStartYr, 9, 15), new DateTime(iStartYr, 12, 15),
					             new DateTime(iEndYr, 3, 15), new DateTime(iEndYr, 3, 31)
					            };

            // dGvnInt[k] is the percentage of dCalIntOn due by date k. dInMul[k] is the rate
            // applied to any shortfall.
            double[] dGvnInt = { mDicParamSlabs["Fbt_Wj3_Co_Pc1"].DblValue, mDicParamSlabs["Fbt_Wj3_Co_Pc2"].DblValue,
							      mDicParamSlabs["Fbt_Wj3_Co_Pc3"].DblValue, mDicParamSlabs["Fbt_Wj3_Co_Pc4"].DblValue };

            double[] dInMul = { mDicParamSlabs["Fbt_Wj3_Co_Pc5"].DblValue, mDicParamSlabs["Fbt_Wj3_Co_Pc6"].DblValue,
							     mDicParamSlabs["Fbt_Wj3_Co_Pc7"].DblValue, mDicParamSlabs["Fbt_Wj3_Co_Pc8"].DblValue };


            double dCapOnPrftMin = mDicParamSlabs["Fbt_Wj3_Co_Pc9"].DblValue;

            // Cumulative: entry k is the sum of quarters 1 to k + 1.
            double[] dAdvTxAmt = { TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ1" + mYear_CN),
                                    TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ1" + mYear_CN)
                                    + TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ2" + mYear_CN),
									TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ1" + mYear_CN)
                                    + TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ2" + mYear_CN)
                                    + TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ3" + mYear_CN),
                                    TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ1" + mYear_CN)
                                    + TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ2" + mYear_CN)
                                    + TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ3" + mYear_CN)
                                    + TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ4" + mYear_CN)
                                    };

            DateTime x11;

            for (int k = 0; k < 4; k++)
            {
                x11 = dtant[k];
                // Dates before incorporation are skipped, leaving that slot at zero.
                if (mDtOfIncorprn <= x11)
                {
                    TimeSpan tD1 = x11.Subtract(mDtOfIncorprn.Date);

                    int tM1 = 3;
                    // When incorporation is under 62 days before one of the first three dates, the
                    // rate becomes a month count. In the same year it is the months inclusive (10
                    // May to 15 June gives 2); otherwise it is 2.
                    if (tD1.Days < 62 && k < 3)
                    {
                        if (x11.Year == mDtOfIncorprn.Year)
                            tM1 = (x11.Month - mDtOfIncorprn.Month) + 1;
                        else
                            tM1 = 2;

                        dInMul[k] = tM1;
                    }

                    Int = 0;

                    AmtB4Int = dGvnInt[k] / 100 * dCalIntOn;
                    AmtB4Int = AmtB4Int < 0 ? 0 : FormatHelper.Rounding(AmtB4Int, 0);

                    string s = dGvnInt[k] + "% of " + dCalIntOn + "/- = " + AmtB4Int;
                    alWrkg.Add(s);

                    Int = AmtB4Int;

                    // Charged only when cumulative payments fall short. Required 30000, paid 20000
                    // and rate 3 give 3 × (30000 − 20000) / 100 = 300, with x1 = 30000.
                    if (dAdvTxAmt[k] < Int)
                    {
                        x1 = TaxUtils.Round100(AmtB4Int);
                        x2 = TaxUtils.Round100(dCalIntOn);
                        x1 = Math.Min(x1, x2);

                        amt1 = 0;
                        amt1 = dInMul[k] * (x1 - dAdvTxAmt[k]) / 100;
                        d234cAmt[k] = amt1 < 0 ? 0 : amt1;
                        s234cWrkg[k] = "(" + dInMul[k] + "% x (" + (x1) + " - " + dAdvTxAmt[k] + "))";
                    }
                }
            }
        }

        void WrkgSec115Wj4_NonCo()
        {
            double x1 = 0, x2 = 0, Int;

            // Due dates are 15 September and 15 December of iStartYr, then 15 March of iEndYr; the
            // loop reads indexes 0 to 2.
            DateTime[] dtant = { new DateTime(iStartYr, 9, 15), new DateTime(iStartYr, 12, 15), new DateTime(iEndYr, 3, 15), 
                                new DateTime(iEndYr, 3, 31) };

            double[] dGvnInt = { mDicParamSlabs["Fbt_Wj4_O_Pc1"].DblValue, mDicParamSlabs["Fbt_Wj4_O_Pc2"].DblValue,
							     mDicParamSlabs["Fbt_Wj4_O_Pc3"].DblValue };

            double[] dInMul = { mDicParamSlabs["Fbt_Wj4_O_Pc4"].DblValue, mDicParamSlabs["Fbt_Wj4_O_Pc5"].DblValue,
							     mDicParamSlabs["Fbt_Wj4_O_Pc6"].DblValue };

            double[] dAdvTxAmt = new double[3];
            double tmp1 = TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ1" + mYear_CN);
            double tmp2 = TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ2" + mYear_CN);
            // The first date is compared against quarters 1 and 2 combined; later entries add
            // quarters 3 and 4.
            dAdvTxAmt[0] = tmp1 + tmp2;
            dAdvTxAmt[1] = dAdvTxAmt[0] + TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ3" + mYear_CN);
            dAdvTxAmt[2] = dAdvTxAmt[1] + TaxUtils.Pick1StoredFnlValue(mDicCurrFnlVals, "FbtAdvQ4" + mYear_CN);

            DateTime x11;

            for (int i = 0; i < 3; i++)
            {
                x11 = dtant[i];
                if (mDtOfIncorprn <= x11)
                {
                    // Unlike the company path, the rate is never adjusted for a recent
                    // incorporation.
                    Int = dGvnInt[i] / 100 * dCalIntOn;
                    Int = Int < 0 ? 0 : FormatHelper.Rounding(Int, 0);

                    string s = dGvnInt[i] + "% of " + dCalIntOn + "/- = " + Int + "/-  (Simple 234='Yes)";
                    alWrkg.Add(s);

                    // The same shortfall formula as the company path, floored at zero.
                    if (dAdvTxAmt[i] < Int)
                    {
                        x1 = TaxUtils.Round100(Int);
                        x2 = TaxUtils.Round100(dCalIntOn);
                        x1 = Math.Min(x1, x2);

                        tmp1 = dInMul[i] * (x1 - dAdvTxAmt[i]) / 100;
                        d234cAmt[i] = tmp1 < 0 ? 0 : tmp1;
                        s234cWrkg[i] = "(" + dInMul[i] + "% x (" + (x1) + " - " + dAdvTxAmt[i] + "))";
                    }
                }
            }
        }
        #endregion
    }
}
