/*
 * Computes surcharge amounts and their heading text from the slab and rate entries in
 * mDicParamSlabs. SurChargeCal picks slab, rate and marginal-limit keys by status and personal
 * details. It then applies either a marginal formula based on mGti288A or a flat percentage of
 * mSurchrgOnTax. SurChargeCal_FBT applies a single flat percentage to mSurchrgOnRs. Both classes
 * do all their work in the constructor and leave dSurChrg at 0 with empty headings when no branch
 * applies.
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Library
{
    internal class SurChargeCal
    {
        #region private variables
        double mGti288A;
        double mSurchrgOnTax;
        Dictionary<string, ParamSlab> mDicParamSlabs;
        string mStatus;
        Mst_Cly_Off mClyAll;
        int mCurrNxtYr;
        #endregion
        #region public variables
        public double dSurChrg;
        public string sAxHd1;
        public string sAxHd2;
        #endregion
        public SurChargeCal(double pGti288A, double pSurchrgOnTax, Dictionary<string, ParamSlab> pDicParamSlabs, Mst_Cly_Off pClyAll, int pCurrNxtYr)
        {
            mGti288A = pGti288A;
            mSurchrgOnTax = pSurchrgOnTax;
            mDicParamSlabs = pDicParamSlabs;
            mClyAll = pClyAll;
            mCurrNxtYr = pCurrNxtYr;
            mStatus = mClyAll.Status;
            dSurChrg = 0;
            sAxHd1 = string.Empty;
            sAxHd2 = string.Empty;
            FindSurcharge();
        }
        private void FindSurcharge()
        {
            double fSlb1 = 0;
            double Pc = 0;
            double fSlb2Mrgl = 0;
            bool Status_LtOBP = Status.IsStatusTrue(mStatus, "LTOBP");
            string sSlb2Key = string.Empty;
            // An mCurrNxtYr of 2 selects ConstantsYears.EYr as the key prefix; any other value
            // uses 2009.
            string sCurrNxtYear = (mCurrNxtYr == 2) ? ConstantsYears.EYr.ToString() : (2009).ToString();
            if (Status_LtOBP)
            {
                fSlb1 = mDicParamSlabs[sCurrNxtYear + "SurChg_Slb1Co"].DblValue;
                // Within this branch, a status matching O takes SurChg_Pc2Co, and any other status
                // takes SurChg_Pc1Co.
                Pc = (Status.IsStatusTrue(mStatus, "O")) ? mDicParamSlabs[sCurrNxtYear + "SurChg_Pc2Co"].DblValue : mDicParamSlabs[sCurrNxtYear + "SurChg_Pc1Co"].DblValue;
                sSlb2Key = sCurrNxtYear + "SurChg_Slb2MrglCo";
            }
            else if (!Status.IsStatusTrue(mStatus, "C"))
            {
                fSlb1 = mDicParamSlabs[sCurrNxtYear + "SurChg_Slb1Idvl"].DblValue;
                Pc = mDicParamSlabs[sCurrNxtYear + "SurChg_Pc1Idvl"].DblValue;
                sSlb2Key = sCurrNxtYear + "SurChg_Slb2MrglIdvl";

                if (mClyAll.IsSeniorCtzn(Convert.ToInt16(sCurrNxtYear)))
                {
                    sSlb2Key = sCurrNxtYear + "SurChg_Slb2MrglSnr";
                }
                else if (mClyAll.Status == "I" && mClyAll.ClyPersonal.Sex == 2 && mClyAll.Res_Status == 1)
                {
                    sSlb2Key = sCurrNxtYear + "SurChg_Slb2MrglWmn";
                }
            }
            // When the status matches C, fSlb2Mrgl stays 0, so the marginal branch cannot be
            // chosen. A C status outside LTOBP also leaves fSlb1 and Pc at 0, so no surcharge is
            // set at all.
            if (!Status.IsStatusTrue(mStatus, "C"))
            {
                fSlb2Mrgl = mDicParamSlabs[sSlb2Key].DblValue;
            }
            double fDiff;
            double PcMrg;
            // The marginal case is tested first and applies only strictly between the two slabs.
            // Pc must still be positive, even though this formula does not use it. For example,
            // fSlb1 1000000, fSlb2Mrgl 1100000, mGti288A 1050000 and SurChg_PcMrgl 70 give 70% of
            // 50000, which is 35000.
            if (mGti288A > fSlb1 && mGti288A < fSlb2Mrgl && mSurchrgOnTax > 0 && Pc > 0)
            {
                sAxHd1 = "Add  :- Surcharge as per Marginal Relief";
                fDiff = mGti288A - fSlb1;
                PcMrg = mDicParamSlabs[sCurrNxtYear + "SurChg_PcMrgl"].DblValue;
                dSurChrg = FormatHelper.Rounding((PcMrg * fDiff) / 100, 0);
                sAxHd2 = "(" + PcMrg + "% of [" + mGti288A + " - " + fSlb1 + "])";
            }
            else if (mGti288A > fSlb1 && mSurchrgOnTax > 0 && Pc > 0)
            {
                dSurChrg = (Pc * mSurchrgOnTax) / 100;
                dSurChrg = FormatHelper.Rounding(dSurChrg, 0);
                sAxHd1 = "Add  :- Surcharge @ " + Pc + "%";
            }
        }
    }
    internal class SurChargeCal_FBT
    {
        #region private variables
        double mSurchrgOnRs;
        double mTxblFbt;
        Dictionary<string, ParamSlab> mDicParamSlabs;
        Mst_Cly_Off mClyAll;
        #endregion
        public double dSurChrg;
        public string sAxHd1;
        public string sAxHd2;
        string mCurrNxtYr;
        public SurChargeCal_FBT(double pSurchrgOnRs, double pTxblFbt, string pCurrNxtYr, Dictionary<string, ParamSlab> pDicParamSlabs, Mst_Cly_Off pClyAll)
        {
            mSurchrgOnRs = pSurchrgOnRs;
            mTxblFbt = pTxblFbt;
            mCurrNxtYr = pCurrNxtYr;
            mDicParamSlabs = pDicParamSlabs;
            mClyAll = pClyAll;

            dSurChrg = 0;
            sAxHd1 = string.Empty;
            sAxHd2 = string.Empty;
            FindSurcharge();
        }
        private void FindSurcharge()
        {
            bool Status_LtOBP = Status.IsStatusTrue(mClyAll.Status, "LTOBP");
            // fSlb1 is fixed at 0, so the only thresholds are a positive mSurchrgOnRs, mTxblFbt
            // and Pc.
            double fSlb1 = 0;
            // A status matching O picks FbtSurChrgPc2, and any other status picks FbtSurChrgPc.
            // Both keys use mCurrNxtYr exactly as passed in.
            double Pc = Status.IsStatusTrue(mClyAll.Status, "O") ? mDicParamSlabs[mCurrNxtYr + "FbtSurChrgPc2"].DblValue : mDicParamSlabs[mCurrNxtYr + "FbtSurChrgPc"].DblValue;
            if (mSurchrgOnRs > fSlb1 && mTxblFbt > 0 && Pc > 0)
            {
                // For example, mSurchrgOnRs 20000 at a rate of 10 gives 2000. sAxHd2 is never
                // filled in this class.
                dSurChrg = (Pc * mSurchrgOnRs) / 100;
                dSurChrg = FormatHelper.Rounding(dSurChrg, 0);
                sAxHd1 = "Add : Surcharge @ " + Pc + "%";
            }
        }
    }
}
