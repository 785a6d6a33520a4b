using System.Collections.Generic;

using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports
{
    #region Return Report

    /// <summary>
    /// The schedules of the business and capital gains heads: the lines the return works out from
    /// the stored final values, under the keys Schedule BP, ESR and CG read without the "Fv."
    /// prefix. A zero is left to the placeholder.
    /// </summary>
    internal partial class RepITRet : iTaxRLogic
    {
        private void Sch_Bp()
        {
            Dictionary<string, Anx_Fnl_Vals> loFnlVals = mRepOptions.FnlValsInfo.DicFnlVals;
            Sch_Bp10();

            // The business rows totalled by code, as RepBp totals the exempt income and the
            // deemed profits.
            var dDicBp = new Dictionary<string, double>();
            double dBuff;
            foreach (Anx_BP_Othr bp in mRepOptions.Bp_Info.BpOthrsFull)
            {
                dDicBp.TryGetValue(bp.P_Fix_Cd, out dBuff);
                dDicBp[bp.P_Fix_Cd] = dBuff + bp.O_Amt1;
            }
            dDicBp.TryGetValue("0301_XmptFirmIncm", out dBuff);
            uITR.ParseReplDbl_2(mDicReplacements, "BpPlXmpt_FirmI", dBuff, true);
            dDicBp.TryGetValue("0301_XmptAopBoi", out dBuff);
            uITR.ParseReplDbl_2(mDicReplacements, "BpPlXmpt_AopBoi", dBuff, true);
            dDicBp.TryGetValue("0301_XmptOthrIncm", out dBuff);
            uITR.ParseReplDbl_2(mDicReplacements, "BpPlXmpt_OthrI", dBuff, true);

            // RepBp adds the stored presumptive income only in memory, where no row of its code
            // was entered.
            foreach (string sSec in new[] { "44AD", "44AE", "44AF" })
            {
                if (!dDicBp.TryGetValue("0316_" + sSec, out dBuff))
                {
                    dBuff = TaxUtils.Pick1StoredFnlValue(loFnlVals, "BpPi_" + sSec);
                }
                uITR.ParseReplDbl_2(mDicReplacements, "BpGn_" + sSec, dBuff, true);
            }

            // The income chargeable under the head, as Part B-TI's Print_BpSpc: business after
            // rule 7 plus speculation, a loss counted as nil.
            double dBp = TaxUtils.Pick1StoredFnlValue(loFnlVals, "BpGT_AftrRule7");
            double dSpc = TaxUtils.Pick1StoredFnlValue(loFnlVals, "FnlOrg_SI");
            uITR.ParseReplDbl_2(mDicReplacements, "BP_Fnl2Prynt", (dBp > 0 ? dBp : 0) + (dSpc > 0 ? dSpc : 0), true);
        }

        /// <summary>Nothing reads a key of the partner's share schedule: it has nothing to fill.</summary>
        private void Sch_BpSpf()
        {
        }

        private void Sch_CgSt()
        {
            Dictionary<string, Anx_Fnl_Vals> loFnlVals = mRepOptions.FnlValsInfo.DicFnlVals;

            double dTotDed48 = TaxUtils.PickAllStoredFnlValue(loFnlVals, "ST_TotCost", "ST_TotImprvmtCost", "ST_TotExpnse");
            double dBalAftrDed = TaxUtils.Pick1StoredFnlValue(loFnlVals, "ST_TotSale") - dTotDed48;
            double dLossIgnrd = TaxUtils.Pick1StoredFnlValue(loFnlVals, "ST_TLossIgnrd");
            double dGnAftrXmptn = dBalAftrDed + dLossIgnrd - TaxUtils.Pick1StoredFnlValue(loFnlVals, "ST_TotDedctn");
            double dSsGain = TaxUtils.Pick1StoredFnlValue(loFnlVals, "ST_SsTotSale") - TaxUtils.Pick1StoredFnlValue(loFnlVals, "ST_SsNetW");
            double dSsNetGn = dSsGain - TaxUtils.Pick1StoredFnlValue(loFnlVals, "ST_SsDed");
            double dBalAftrDmdI = dSsNetGn + dGnAftrXmptn + TaxUtils.PickAllStoredFnlValue(loFnlVals, "FnlOrg_STDeemI", "ST_TotDmdIncm");

            uITR.ParseReplDbl_2(mDicReplacements, "StTotDed48", dTotDed48, true);
            uITR.ParseReplDbl_2(mDicReplacements, "StBalAftr_Ded", dBalAftrDed, true);
            uITR.ParseReplDbl_2(mDicReplacements, "ST_LossIgnrd", dLossIgnrd, true);
            uITR.ParseReplDbl_2(mDicReplacements, "StGnAftrXmptn", dGnAftrXmptn, true);
            uITR.ParseReplDbl_2(mDicReplacements, "ST_SsGain", dSsGain, true);
            uITR.ParseReplDbl_2(mDicReplacements, "ST_SsNetGn", dSsNetGn, true);
            uITR.ParseReplDbl_2(mDicReplacements, "StBalAftr_DmdI", dBalAftrDmdI, true);
            // The total less its 111A share.
            uITR.ParseReplDbl_2(mDicReplacements, "St_Wo111A", dBalAftrDmdI - TaxUtils.Pick1StoredFnlValue(loFnlVals, "ST_10pcTot"), true);
        }

        private void Sch_CgLt()
        {
            Dictionary<string, Anx_Fnl_Vals> loFnlVals = mRepOptions.FnlValsInfo.DicFnlVals;

            double dPTotDed48 = TaxUtils.PickAllStoredFnlValue(loFnlVals, "LT_PrprtyTotICost", "LT_PrprtyTotImprvmt", "LT_PrprtyTotExpnse");
            double dPBalAftrDed = TaxUtils.Pick1StoredFnlValue(loFnlVals, "LT_PrprtyTotSale") - dPTotDed48;
            double dPNetBal = dPBalAftrDed - TaxUtils.Pick1StoredFnlValue(loFnlVals, "LT_PrprtyTotDed");
            double dSTotDed48 = TaxUtils.PickAllStoredFnlValue(loFnlVals, "LT_ShreTotICost", "LT_ShreTotImprvmt", "LT_ShreTotExpns");
            double dSBalAftrDed = TaxUtils.Pick1StoredFnlValue(loFnlVals, "LT_ShreTotSale") - dSTotDed48;
            double dSNetBal = dSBalAftrDed - TaxUtils.Pick1StoredFnlValue(loFnlVals, "LT_ShreTotDed");
            double dSsGain = TaxUtils.Pick1StoredFnlValue(loFnlVals, "LT_SsTotSale") - TaxUtils.Pick1StoredFnlValue(loFnlVals, "LT_SsNetW");
            double dSsNetGn = dSsGain - TaxUtils.Pick1StoredFnlValue(loFnlVals, "LT_SsDed");

            uITR.ParseReplDbl_2(mDicReplacements, "LtPTotDed48", dPTotDed48, true);
            uITR.ParseReplDbl_2(mDicReplacements, "LtPBalAftrDed", dPBalAftrDed, true);
            uITR.ParseReplDbl_2(mDicReplacements, "LtPNetBal", dPNetBal, true);
            uITR.ParseReplDbl_2(mDicReplacements, "LtSTotDed48", dSTotDed48, true);
            uITR.ParseReplDbl_2(mDicReplacements, "LtSBalAftrDed", dSBalAftrDed, true);
            uITR.ParseReplDbl_2(mDicReplacements, "LtSNetBal", dSNetBal, true);
            uITR.ParseReplDbl_2(mDicReplacements, "LT_SsGain", dSsGain, true);
            uITR.ParseReplDbl_2(mDicReplacements, "LT_SsNetGn", dSsNetGn, true);
            uITR.ParseReplDbl_2(mDicReplacements, "LtBalAftr_DmdI",
                dSsNetGn + dPNetBal + dSNetBal + TaxUtils.Pick1StoredFnlValue(loFnlVals, "LT_TotDmdIncm"), true);
        }

        /// <summary>Nothing reads a key of the partners' schedule: it has nothing to fill.</summary>
        private void Sch_PtnrBenf()
        {
        }
    }

    #endregion
}
