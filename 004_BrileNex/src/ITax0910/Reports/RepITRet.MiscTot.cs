/*
 * Builds the placeholder text for the return report's tax totals, income totals and loss set-off
 * section from the stored final values, and records fallback text for placeholders that stay
 * unset. MiscTot reads each figure from mRepOptions.FnlValsInfo.DicFnlVals. It writes formatted
 * text into mDicReplacements when a figure is nonzero, and otherwise leaves a fallback in
 * mDicZeroVals. IsRetrnFiledInTime decides which loss balances MiscTot shows. ZeroVals writes
 * fallbacks straight into mDicReplacements for figures that have no stored entry. Zero2Dic and
 * Zero2DicXml only see the fallbacks recorded so far, so if they are called before MiscTot, its
 * fallbacks are never applied.
 */
using System;
using System.Collections.Generic;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

using BrileNex.Apps0910.IO;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Reports;
using abstraction.reporting;

namespace BrileNex.ITax0910.Reports
{
    partial class RepITRet : iTaxRLogic
    {
        /// <summary>
        /// Fills the totals and loss placeholders for one report. Several printed figures are
        /// written only when nonzero, and each of those is paired with a mDicZeroVals fallback. Two
        /// figures are added into the class field dGTI2Print.
        /// </summary>
        void MiscTot()
        {
            Dictionary<string, Anx_Fnl_Vals> mCalValsDic = mRepOptions.FnlValsInfo.DicFnlVals;
            mDicReplacements["PRINT_FILE_NO"] = "FILE # " + mRepOptions.ClientAllData.Cust_Cd;
            // TotTaxRlf is the sum of the two relief figures and is written even when that sum is
            // zero; e.g. 1,200 and 300 give 1,500.
            double dTotTax = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "FnlCal_Rlf89");
            double dSurch = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "FnlCal_Rlf90");
            uITR.ParseReplValueByType(mDicReplacements, "TotTaxRlf", dTotTax + dSurch);

            double dAggTaxAfRlf = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "SI_TaxAfRlf");
            double dAggTaxInterest = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "SI_234Tot");
            // The aggregate of tax after relief plus the SI_234Tot figure is written only when
            // nonzero. Otherwise the AggrgtTaxLiab fallback recorded further down fills the slot
            // once Zero2Dic runs.
            if ((dAggTaxAfRlf + dAggTaxInterest) != 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "AggrgtTaxLiab", dAggTaxAfRlf + dAggTaxInterest);
            }

            double dOrgAdvTx = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "FnlOrg_AdvTx");
            double dOrgTds = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "FnlOrg_Tds");
            double dOrgTcs = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "FnlOrg_Tcs");
            double dSaTaxTot = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "SaTax_Tot");
            double dTaxB4Intrst = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "SI_TaxB4S234");
            // Tax_SaWoInt is tax before interest minus SaTax_Tot, e.g. 50,000 − 10,000 = 40,000.
            // It goes negative when SaTax_Tot is the larger of the two.
            uITR.ParseReplDbl_2(mDicReplacements, "Tax_SaWoInt", dTaxB4Intrst - dSaTaxTot);
            uITR.ParseReplDbl_2(mDicReplacements, "Tot_TdsTcs", dOrgTds + dOrgTcs);
            // This total adds the FnlOrg_AdvTx, FnlOrg_Tds, FnlOrg_Tcs and SaTax_Tot figures.
            // TotTaxPd and the NaMsg_TdsTcs message are set together, and only when the total is
            // nonzero.
            double dTotZFTaxLiab = dOrgAdvTx + dOrgTds + dOrgTcs + dSaTaxTot;
            if (dTotZFTaxLiab != 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "TotTaxPd", dTotZFTaxLiab);
                mDicReplacements["NaMsg_TdsTcs"] = sAsPerAnx;
            }

            // dGTI2Print is a field, not a local, and is never reset in this method, so any amount
            // it already holds is carried into Print_GTincome. The salary figure here, s71_CI_Hp_I
            // next and s71_CI_Bp_I below are added to it.
            double dOrgSal = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "FnlOrg_Sal"); dGTI2Print += dOrgSal;
            double dOrgIfosInc = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_CI_Hp_I"); dGTI2Print += dOrgIfosInc;
            double dOrgBp = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "BpGT_AftrRule7");
            // A negative business figure is still printed under Print_BP. Only an exact zero falls
            // back to mFillZero.
            if (dOrgBp != 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "Print_BP", dOrgBp);
            }
            else
            {
                mDicZeroVals["Print_BP"] = mFillZero;
            }

            // Negative amounts are clamped to 0 for the combined figure only. For example, dOrgBp
            // −5,000 and dOrgSI 2,000 give Print_BpSpc = 0 + 2,000 = 2,000, while Print_BP still
            // shows −5,000.
            double dBPGTInc = dOrgBp > 0 ? dOrgBp : 0;
            double dOrgSI = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "FnlOrg_SI");
            double dSPGTInc = dOrgSI > 0 ? dOrgSI : 0;
            if (dSPGTInc != 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "Print_Spc", dSPGTInc);
            }
            else
            {
                mDicZeroVals["Print_Spc"] = mFillZero;
            }

            uITR.ParseReplValueByType(mDicReplacements, "Print_BpSpc", dBPGTInc + dSPGTInc);
            double dOrgBpIfosInc = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_CI_Bp_I");
            dGTI2Print += dOrgBpIfosInc;
            double dSIHpLoss = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_CL_Hp_Tot");
            double dSIBpLoss = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_CL_Bp_Tot");
            double dSIOsLoss = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_CL_Os_Tot");
            double dSISTLoss = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_CL_St_Tot");
            double dSIRemCurLoss = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "SI_Cur_TotLoss");
            // dSITotLoss is the sum of the four s71_CL_*_Tot set-off amounts. BalAftrCurLoss
            // subtracts it from dGTI2Print, e.g. 300,000 − 20,000 = 280,000.
            double dSITotLoss = dSIHpLoss + dSIBpLoss + dSIOsLoss + dSISTLoss;
            uITR.ParseReplDbl_2(mDicReplacements, "Print_GTincome", dGTI2Print);
            uITR.ParseReplDbl_2(mDicReplacements, "Print_CL_HpBpOs", dSITotLoss);
            uITR.ParseReplDbl_2(mDicReplacements, "Print_CL_Rmng", dSIRemCurLoss);
            uITR.ParseReplDbl_2(mDicReplacements, "BalAftrCurLoss", (dGTI2Print - dSITotLoss));

            // These placeholders are produced only for the ITR1Main module. Other modules leave
            // them unset here.
            if (mRepOptions.ReportModule == eModules.ITR1Main)
            {
                double dOrgGTI_11Di = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "FnlOrg_GTI_woX11");
                double dDmndPgI_11Di = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "FnlOrg_Xmpt11_DmdI");
                // GTIwth_11Di is always written in this module. NaMsg_11Di is added only when the
                // FnlOrg_Xmpt11_DmdI part is nonzero.
                uITR.ParseReplDbl_2(mDicReplacements, "GTIwth_11Di", dOrgGTI_11Di + dDmndPgI_11Di);
                if (dDmndPgI_11Di != 0)
                {
                    mDicReplacements["NaMsg_11Di"] = sAsPerAnx;
                }

                double dOrgCT_11Xi = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "FnlOrg_Xmpt11_CT");
                if (dOrgCT_11Xi != 0)
                {
                    mDicReplacements["NaMsg_11Xi"] = sAsPerAnx;
                }

                double dTotIncm288A = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "SI_TotIncm288A");
                // The amount in words is produced only for a positive total, so zero or negative
                // leaves TotIncm_Words unset.
                if (dTotIncm288A > 0)
                {
                    mDicReplacements["TotIncm_Words"] = NumberInWordsChlln.Figures2WordsIndian(dTotIncm288A).ToString();
                }
            }

            // The remaining business loss uses up to three rules, applied in order, and the last
            // rule that matches wins.
            bool bReturnfiledInTime = IsRetrnFiledInTime();
            double dCfd = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "SI_Cur_DprCfd");
            double dCurBPLoss = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_Org_CL_Bp");
            double dTotDsplyBPLossRmg = 0;
            // CYLA_BpLossDprctn is the current business loss plus SI_Cur_DprCfd and is written
            // unconditionally.
            double dTotDBPLoss = dCurBPLoss + dCfd;
            // The default remaining balance is current loss minus the amount set off plus
            // SI_Cur_DprCfd, e.g. 10,000 − 4,000 + 3,000 = 9,000.
            double dBalTmp = dCurBPLoss - dSIBpLoss;
            dBalTmp += dCfd;
            uITR.ParseReplValueByType(mDicReplacements, "CYLA_BpLossDprctn", dTotDBPLoss);
            // When the business figure is negative and Cfd_CurLoss_Bp equals 1, the remaining
            // balance becomes its magnitude, e.g. −7,500 becomes 7,500.
            if ((dOrgBp < 0) && (mRepOptions.ClientAllData.ClyReturn.Cfd_CurLoss_Bp == 1))
            {
                dBalTmp = Math.Abs(dOrgBp);
            }
            // Late filing is checked last, so it overrides both rules above and leaves only
            // SI_Cur_DprCfd, e.g. 3,000.
            if (bReturnfiledInTime == false)
            {
                dBalTmp = dCfd;
            }
            // dTotDsplyBPLossRmg keeps the printed amount for Print_BalCYL. It stays 0 when
            // nothing is printed.
            if (dBalTmp != 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "CYLA_BpLossRmng", dBalTmp);
                dTotDsplyBPLossRmg = dBalTmp;
            }

            double dCurHPLoss = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_Org_CL_Hp");
            double dTotDsplyHPLossRmg = 0;
            // The remaining house-property loss is current loss minus the amount set off. Unlike
            // the business and other-sources balances, filing time does not affect it.
            dBalTmp = dCurHPLoss - dSIHpLoss;
            if (dBalTmp != 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "CYLA_HpLossRmng", dCurHPLoss - dSIHpLoss);
                dTotDsplyHPLossRmg = dCurHPLoss - dSIHpLoss;
            }

            double dCurOsLoss = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_Org_CL_Os");
            dBalTmp = dCurOsLoss - dSIOsLoss;
            // The other-sources balance is printed only when nonzero and the return was filed in
            // time. A late return leaves CYLA_OsLossRmng to its fallback.
            if ((dBalTmp != 0) && (bReturnfiledInTime == true))
            {
                uITR.ParseReplValueByType(mDicReplacements, "CYLA_OsLossRmng", dCurOsLoss - dSIOsLoss);
            }
            // Fallbacks for the loss table and related totals. Zero2Dic copies them only into keys
            // that mDicReplacements lacks, so values written above are kept.
            mDicZeroVals["CYLA_HpLossRmng"] = mFillZero;
            mDicZeroVals["CYLA_BpLossDprctn"] = mFillZero;
            mDicZeroVals["CYLA_BpLossRmng"] = mFillZero;
            mDicZeroVals["CYLA_OsLossRmng"] = mFillZero;
            mDicZeroVals["CI_BpWthSpec"] = mFillZero;
            mDicZeroVals["LossBfd_BpSpec"] = mFillZero;
            mDicZeroVals["Fv.s71_Dpr_Bfd_Bp"] = mFillZero;
            mDicZeroVals["Fv.s71_A35_Bfd_Bp"] = mFillZero;
            mDicZeroVals["Fv.FnlCal71_Sal"] = mFillZero;
            mDicZeroVals["Fv.FnlCal71_HP"] = mFillZero;
            mDicZeroVals["Fv.FnlCal71_BP"] = mFillZero;
            mDicZeroVals["Fv.FnlCal71_ST"] = mFillZero;
            mDicZeroVals["Fv.FnlCal71_LT"] = mFillZero;
            mDicZeroVals["Fv.FnlCal71_OS"] = mFillZero;
            mDicZeroVals["Fv.FnlCal71_Tot"] = mFillZero;
            mDicZeroVals["Fv.s71_CI_Sal_I"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Hp_Sal"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Os_Sal"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Bp_Hp"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Os_Hp"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Hp_Bp"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Os_Bp"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Hp_St"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Bp_St"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Os_St"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Hp_Lt"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Bp_Lt"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Os_Lt"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Hp_Os"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Bp_Os"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Hp_Tot"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Bp_Tot"] = mFillZero;
            mDicZeroVals["Fv.s71_CL_Os_Tot"] = mFillZero;
            mDicZeroVals["Fv.s71_Dpr_Bfd_Hp"] = mFillZero;
            mDicZeroVals["Fv.s71_Dpr_Bfd_Bp"] = mFillZero;
            mDicZeroVals["Fv.s71_Dpr_Bfd_St"] = mFillZero;
            mDicZeroVals["Fv.s71_Dpr_Bfd_Lt"] = mFillZero;
            mDicZeroVals["Fv.s71_Dpr_Bfd_Os"] = mFillZero;
            mDicZeroVals["TL_Bfd_Setoff"] = mFillZero;
            mDicZeroVals["TL_BfdDpr_Setoff"] = mFillZero;
            mDicZeroVals["TL_Bfd35_Setoff"] = mFillZero;
            mDicZeroVals["Fv.s71_A35_Bfd_Hp"] = mFillZero;
            mDicZeroVals["Fv.s71_A35_Bfd_Bp"] = mFillZero;
            mDicZeroVals["Fv.s71_A35_Bfd_St"] = mFillZero;
            mDicZeroVals["Fv.s71_A35_Bfd_Lt"] = mFillZero;
            mDicZeroVals["Fv.s71_A35_Bfd_Os"] = mFillZero;
            mDicZeroVals["Fv.s71_TL_Bfd_Spec"] = mFillZero;
            mDicZeroVals["Fv.s71_TL_Bfd_Rh"] = mFillZero;
            mDicZeroVals["Fv.SI_CurLoss_Spc"] = mFillZero;
            mDicZeroVals["Fv.s71_CurLoss_St"] = mFillZero;
            mDicZeroVals["Fv.s71_CurLoss_Lt"] = mFillZero;
            mDicZeroVals["Fv.Os_HorseLoss"] = mFillZero;
            // The UL.* keys repeat one group of eight per suffix, from 8 down to 1. The
            // filing-date string in each group falls back to empty text, not mFillZero.
            mDicZeroVals["UL.Rtrn_Filed_Dt_Str.8"] = "";
            mDicZeroVals["UL.Hp_L.8"] = mFillZero;
            mDicZeroVals["UL.Busns_L.8"] = mFillZero;
            mDicZeroVals["UL.Spec_L.8"] = mFillZero;
            mDicZeroVals["UL.S_Term_L.8"] = mFillZero;
            mDicZeroVals["UL.L_Term_L.8"] = mFillZero;
            mDicZeroVals["UL.Ifos_L.8"] = mFillZero;
            mDicZeroVals["UL.R_Horse_L.8"] = mFillZero;
            mDicZeroVals["UL.Rtrn_Filed_Dt_Str.7"] = "";
            mDicZeroVals["UL.Hp_L.7"] = mFillZero;
            mDicZeroVals["UL.Busns_L.7"] = mFillZero;
            mDicZeroVals["UL.Spec_L.7"] = mFillZero;
            mDicZeroVals["UL.S_Term_L.7"] = mFillZero;
            mDicZeroVals["UL.L_Term_L.7"] = mFillZero;
            mDicZeroVals["UL.Ifos_L.7"] = mFillZero;
            mDicZeroVals["UL.R_Horse_L.7"] = mFillZero;
            mDicZeroVals["UL.Rtrn_Filed_Dt_Str.6"] = "";
            mDicZeroVals["UL.Hp_L.6"] = mFillZero;
            mDicZeroVals["UL.Busns_L.6"] = mFillZero;
            mDicZeroVals["UL.Spec_L.6"] = mFillZero;
            mDicZeroVals["UL.S_Term_L.6"] = mFillZero;
            mDicZeroVals["UL.L_Term_L.6"] = mFillZero;
            mDicZeroVals["UL.Ifos_L.6"] = mFillZero;
            mDicZeroVals["UL.R_Horse_L.6"] = mFillZero;
            mDicZeroVals["UL.Rtrn_Filed_Dt_Str.5"] = "";
            mDicZeroVals["UL.Hp_L.5"] = mFillZero;
            mDicZeroVals["UL.Busns_L.5"] = mFillZero;
            mDicZeroVals["UL.Spec_L.5"] = mFillZero;
            mDicZeroVals["UL.S_Term_L.5"] = mFillZero;
            mDicZeroVals["UL.L_Term_L.5"] = mFillZero;
            mDicZeroVals["UL.Ifos_L.5"] = mFillZero;
            mDicZeroVals["UL.R_Horse_L.5"] = mFillZero;
            mDicZeroVals["UL.Rtrn_Filed_Dt_Str.4"] = "";
            mDicZeroVals["UL.Hp_L.4"] = mFillZero;
            mDicZeroVals["UL.Busns_L.4"] = mFillZero;
            mDicZeroVals["UL.Spec_L.4"] = mFillZero;
            mDicZeroVals["UL.S_Term_L.4"] = mFillZero;
            mDicZeroVals["UL.L_Term_L.4"] = mFillZero;
            mDicZeroVals["UL.Ifos_L.4"] = mFillZero;
            mDicZeroVals["UL.R_Horse_L.4"] = mFillZero;
            mDicZeroVals["UL.Rtrn_Filed_Dt_Str.3"] = "";
            mDicZeroVals["UL.Hp_L.3"] = mFillZero;
            mDicZeroVals["UL.Busns_L.3"] = mFillZero;
            mDicZeroVals["UL.Spec_L.3"] = mFillZero;
            mDicZeroVals["UL.S_Term_L.3"] = mFillZero;
            mDicZeroVals["UL.L_Term_L.3"] = mFillZero;
            mDicZeroVals["UL.Ifos_L.3"] = mFillZero;
            mDicZeroVals["UL.R_Horse_L.3"] = mFillZero;
            mDicZeroVals["UL.Rtrn_Filed_Dt_Str.2"] = "";
            mDicZeroVals["UL.Hp_L.2"] = mFillZero;
            mDicZeroVals["UL.Busns_L.2"] = mFillZero;
            mDicZeroVals["UL.Spec_L.2"] = mFillZero;
            mDicZeroVals["UL.S_Term_L.2"] = mFillZero;
            mDicZeroVals["UL.L_Term_L.2"] = mFillZero;
            mDicZeroVals["UL.Ifos_L.2"] = mFillZero;
            mDicZeroVals["UL.R_Horse_L.2"] = mFillZero;
            mDicZeroVals["UL.Rtrn_Filed_Dt_Str.1"] = "";
            mDicZeroVals["UL.Hp_L.1"] = mFillZero;
            mDicZeroVals["UL.Busns_L.1"] = mFillZero;
            mDicZeroVals["UL.Spec_L.1"] = mFillZero;
            mDicZeroVals["UL.S_Term_L.1"] = mFillZero;
            mDicZeroVals["UL.L_Term_L.1"] = mFillZero;
            mDicZeroVals["UL.Ifos_L.1"] = mFillZero;
            mDicZeroVals["UL.R_Horse_L.1"] = mFillZero;

            mDicZeroVals["Fv.FnlCal_GTI"] = mFillZero;
            mDicZeroVals["Fv.SI_TaxAfRlf"] = mFillZero;
            mDicZeroVals["Fv.SI_234Tot"] = mFillZero;
            mDicZeroVals["AggrgtTaxLiab"] = mFillZero;
            mDicZeroVals["TotTaxPd"] = mFillZero;
            mDicZeroVals["Fv.SI_FnlTaxPybl"] = mFillZero;
            mDicZeroVals["Fv.SI_FnlTaxRfndbl"] = mFillZero;

            // ksZeroValsXA refers to the same list object as ksZeroValsAll, so the AddRange below
            // fills ksZeroValsAll.
            List<string> ksZeroValsAll = new List<String>();
            List<string> ksZeroVals = new List<String>();
            List<string> ksZeroValsXA = ksZeroValsAll;
            ksZeroValsXA.AddRange(new String[] { "FnlCal_D6A", "FnlOrg_AdvTx", "FnlOrg_Tds", "FnlOrg_Tcs", "SaTax_Tot", "FnlCal_88E",
                                        "SI_SurCharge", "FnlCal_Rlf89", "FnlCal_Rlf90", "FnlCal_Rlf91", "SI_234A", "SI_234B", "SI_234C",

                                        "FnlOrg_Sal", "s71_CI_Hp_I", "s71_CI_Bp_I", "s71_CI_St_I",  "s71_CI_Os_I",

                                        "s71_TL_Bfd_Hp", "s71_TL_Bfd_Bp", "s71_TL_Bfd_St", "s71_TL_Bfd_Lt", "s71_TL_Bfd_Os",

                                        "s71_CI_Sal", "s71_CI_Hp", "s71_CI_Bp", "s71_CI_St", "s71_CI_Lt", "s71_CI_Os"});

            // ITR1Main adds more keys: those added to ksZeroValsAll get the "Fv." prefix, and
            // those added to ksZeroVals are used bare.
            if (mRepOptions.ReportModule == eModules.ITR1Main)
            {
                ksZeroValsAll.Add("Bp_SecTranIncm");
                ksZeroValsAll.Add("ST_10pcTot");
                ksZeroValsAll.Add("s71_CI_Lt_I");
                ksZeroValsAll.Add("FnlOrg_Xmpt11_CT");
                ksZeroValsAll.Add("SI_TaxAnonyDontn");
                ksZeroValsAll.Add("SI_TaxMatOrgl");
                ksZeroValsAll.Add("SI_Tax_Avg88E");
                ksZeroValsAll.Add("88E_Bp_SpecI");
                ksZeroValsAll.Add("BpTotBukP");
                ksZeroValsAll.Add("FnlOrg_BpBukProf");
                ksZeroValsAll.Add("SI_TaxMatOrgl");
                ksZeroValsAll.Add("FnlOrg_AgrI");
                ksZeroValsAll.Add("Os_AnonyDontn");

                ksZeroVals.Add("St_Wo111A");
                ksZeroVals.Add("Bp_BukP_TxCr115JAA");
                ksZeroVals.Add("Bp_BukP_TaxAftrCr");
                ksZeroVals.Add("Bp_BukP_AddDed");
                ksZeroVals.Add("Bp_BukP_PrvTx115");
                ksZeroVals.Add("Bp_BukP_PrvTxNrml");
                ksZeroVals.Add("Bp_BukP_PrvMatLblty");
                ksZeroVals.Add("Bp_BukP_CurAvlbl");
            }
            // Only keys with no stored final value receive mFillZero. Keys that have an entry,
            // even one equal to zero, are left as they are.
            ZeroVals(ksZeroValsAll.ToArray(), "Fv.");
            ZeroVals(ksZeroVals.ToArray(), "");
            double dRlfAllwd = 0;

            double dCurSGTIcly = 0;
            double dCurLtGTIcly = 0;
            double dCurOsGTIcly = 0;
            double dCurRhGTIcly = 0;
            dRlfAllwd = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "SI_CurLoss_Spc");
            dCurSGTIcly = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_CurLoss_St");
            dCurLtGTIcly = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_CurLoss_Lt");
            dCurOsGTIcly = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "s71_CurLoss_Os");
            dCurRhGTIcly = TaxUtils.Pick1StoredFnlValue(mCalValsDic, "Os_HorseLoss");

            // Print_BalCYL adds the displayed house-property and business balances to five stored
            // current-loss figures, e.g. 2,000 + 9,000 + 0 + 500 + 0 + 0 + 0 = 11,500. A zero
            // total falls back to mFillZero.
            double dCur60GTI = dTotDsplyHPLossRmg + dTotDsplyBPLossRmg + dRlfAllwd + dCurSGTIcly + dCurLtGTIcly + dCurOsGTIcly + dCurRhGTIcly;
            if (dCur60GTI != 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "Print_BalCYL", dCur60GTI);
            }
            else
            {
                mDicZeroVals["Print_BalCYL"] = mFillZero;
            }
        }

        /// <summary>
        /// Compares the payment date against the return's due date. It defaults to true, and only a
        /// strictly later date marks the return as late.
        /// </summary>
        bool IsRetrnFiledInTime()
        {
            bool ITRFiledInTime = true;
            DateTime dtActDueDate = mRepOptions.ClientAllData.ClyReturn.A_DueDt;
            // Without a usable cheque date, the comparison date is the 1st of April of
            // ConstantsYears.EYr.
            DateTime dtBuffrDueDate = new DateTime(ConstantsYears.EYr, 4, 1);
            // UtilsDate.DateBad marks an unset cheque date. Any other value replaces the default
            // comparison date.
            if (!mRepOptions.AstPdInfo.TxSec234_AB.Chq_Dt.Equals(UtilsDate.DateBad))
            {
                dtBuffrDueDate = mRepOptions.AstPdInfo.TxSec234_AB.Chq_Dt;
            }

            // A date equal to the due date still counts as in time. One day past it returns false.
            if (dtBuffrDueDate > dtActDueDate)
            {
                ITRFiledInTime = false;
            }
            return ITRFiledInTime;
        }

        /// <summary>
        /// Writes mFillZero under pPreFix + key for each key that has no stored final value, e.g.
        /// "Fv." + "FnlCal_D6A". The indexer replaces any text already held under that key.
        /// </summary>
        void ZeroVals(string[] pKyZeroVals, string pPreFix)
        {
            Dictionary<string, Anx_Fnl_Vals> mCalValsDic = mRepOptions.FnlValsInfo.DicFnlVals;
            object val;
            for (int i = 0; i < pKyZeroVals.Length; i++)
            {
                // A null result means the key has no entry in the final-values dictionary. A
                // stored zero is not null and is skipped.
                val = TaxUtils.PickIfStoredFnlValue(mCalValsDic, pKyZeroVals[i]);
                if (val == null)
                {
                    mDicReplacements[pPreFix + pKyZeroVals[i]] = mFillZero;
                }
            }
        }

        /// <summary>
        /// Copies each mDicZeroVals fallback into mDicReplacements only where that key is still
        /// absent, so text already produced always takes precedence.
        /// </summary>
        void Zero2Dic()
        {
            String sValTmp;
            foreach (string sKeyZero in mDicZeroVals.Keys)
            {
                sValTmp = null;
                if (mDicReplacements.TryGetValue(sKeyZero, out sValTmp))
                {
                }
                else
                {
                    mDicReplacements[sKeyZero] = mDicZeroVals[sKeyZero];
                }
            }
        }

        /// <summary>
        /// Uses only the keys of mDicZeroVals, not their fallback text. It appends ".0" to each
        /// key, e.g. "Print_BP" becomes "Print_BP.0", and writes the literal "0" where that key is
        /// absent.
        /// </summary>
        void Zero2DicXml()
        {
            String sValTmp;
            foreach (string sKeyZero in mDicZeroVals.Keys)
            {
                sValTmp = null;
                String sTmp = sKeyZero + ".0";
                if (mDicReplacements.TryGetValue(sTmp, out sValTmp))
                {
                }
                else
                {
                    mDicReplacements[sTmp] = "0";
                }
            }
        }
    }
}
