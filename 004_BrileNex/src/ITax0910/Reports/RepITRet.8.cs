using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports
{
    #region Return Report

    /// <summary>
    /// The schedules of the business, speculation, capital gains and partner's share heads. Each
    /// prints the head's stored final figure under its Print_ key; a zero goes to the zero-value
    /// list and prints with the fill value. The gross total takes these heads from the set-off
    /// figures elsewhere, so nothing is added to it here.
    /// </summary>
    internal partial class RepITRet : iTaxRLogic
    {
        private void Sch_Bp()
        {
            PrintFnlVal("FnlOrg_BP", "Print_Bp");
        }

        private void Sch_BpSpf()
        {
            PrintFnlVal("FnlOrg_BpSPF", "Print_BpSpf");
        }

        private void Sch_CgSt()
        {
            PrintFnlVal("FnlOrg_ST", "Print_CgSt");
        }

        private void Sch_CgLt()
        {
            PrintFnlVal("FnlOrg_LTIndxGn", "Print_CgLt");
        }

        /// <summary>The partner's share of profit and his interest and salary from each firm.</summary>
        private void Sch_PtnrBenf()
        {
            int lCtr = 0;
            if (mRepOptions.PtnrB_Info != null)
            {
                foreach (Anx_Ptnr_Benf_Mn lPb in mRepOptions.PtnrB_Info.PbdMn)
                {
                    mDicReplacements["PtnrB.Pan." + lCtr] = lPb.Ptnr_Pan;
                    lCtr++;
                }
            }
            mDicReplacements["PtnrB_Sz"] = lCtr.ToString();
        }

        private void PrintFnlVal(string pFnlKey, string pReplKey)
        {
            double lAmt = TaxUtils.Pick1StoredFnlValue(mRepOptions.FnlValsInfo.DicFnlVals, pFnlKey);
            if (lAmt != 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, pReplKey, lAmt);
            }
            else
            {
                mDicZeroVals[pReplKey] = mFillZero;
            }
        }
    }

    #endregion
}
