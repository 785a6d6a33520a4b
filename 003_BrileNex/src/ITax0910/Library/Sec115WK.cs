/*
 * Works out an interest charge for a filed return and a text showing how it was worked out,
 * storing both in public fields. The constructor does the work: if the return's Dt_115WK has a
 * date, it runs the calculation at once; otherwise the amount stays 0 and the text stays empty.
 */
using System;
using System.Collections.Generic;
using BrileNex.ITax0910.Data;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.DAL;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Library
{
    class Sec115WK
    {
        private Fbt_Return_Filed mFbtRetDtls;
        private DateTime mRetApplcblDate;
        private double mIntOnRs;

        private Dictionary<string, ParamSlab> mDicParamSlabs;
        private int mYear;
               
        private string SlabYr;

        public double d115WkAmt;
        public string s115WkWrkg;

        public Sec115WK(double pIntOnRs, Fbt_Return_Filed pAst, DateTime pRetAppDt,
            Dictionary<string, ParamSlab> pSlabs, int pYear)
        {
            mFbtRetDtls = pAst;
            mRetApplcblDate = pRetAppDt;
            mIntOnRs = pIntOnRs;
            mDicParamSlabs = pSlabs;
            mYear = pYear;

            // When mYear is 1, slab keys are prefixed with 2009; any other value uses
            // ConstantsYears.NYr.
            SlabYr = mYear == 1 ? 2009.ToString() : ConstantsYears.NYr.ToString();

            d115WkAmt = 0;
            s115WkWrkg = "";

            DateTime sTo = mFbtRetDtls.Dt_115WK;

            if (UtilsDate.HasDate(sTo))
            {
                WrkgSec115WK();
            }
        }

        private void WrkgSec115WK()
        {
            double PC = mDicParamSlabs[SlabYr + "Fbt_Sec115WK_Pc1"].DblValue;
            // The month count runs from the applicable date to Dt_115WK. Zero or negative counts
            // leave both results unset.
            int iMths = SofIUtils.GiveMonths(mRetApplcblDate, mFbtRetDtls.Dt_115WK, 0);
            mIntOnRs = TaxUtils.Round100(mIntOnRs);
            if (iMths > 0)
            {
                // For example, PC 1, a rounded base of 10000 and 3 months gives 1 x 10000 x 3 /
                // 100 = 300.
                d115WkAmt = PC * mIntOnRs * iMths / 100;
                d115WkAmt = d115WkAmt > 0 ? FormatHelper.Rounding(d115WkAmt, 0) : 0;
                s115WkWrkg = "(" + PC + "% x " + mIntOnRs + " x " + iMths + ")/100)";
            }
        }
    }
}
