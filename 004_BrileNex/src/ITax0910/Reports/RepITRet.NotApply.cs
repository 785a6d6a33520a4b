/*
 * Fills two shared instance dictionaries for the income-tax return report: mDicReplacements, which
 * maps placeholder keys to text or formatted numbers, and mDicZeroVals, which maps field keys to
 * mFillZero. NotApplyMssg takes the stored final values from mRepOptions.FnlValsInfo and goes
 * through each schedule in turn. When a schedule's keys are absent, it writes a not-applicable
 * message and sometimes a "No_XML" marker; when they are present, it registers that schedule's
 * fields for zero filling. Sch_Bp10 groups business "other" records by fixed code into numbered
 * row keys and per-code totals. Neither method returns a value; both act only by writing into
 * these dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.UI.Controls;
using ICSharpCode.SharpZipLib.Zip;
using TXTextControl;

using BrileNex.Abstraction.Reporting;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports
{
    partial class RepITRet : iTaxRLogic
    {
        /// <summary>
        /// Decides each schedule's status mostly from which keys exist in the final-values
        /// dictionary. Salary is the exception: it uses a null result from PickIfStoredFnlValue.
        /// Presence is tested with ContainsKey, so a key stored with a zero value still counts as
        /// applicable. The depreciation and tax checks near the end are different: they test stored
        /// amounts, not keys.
        /// </summary>
        private void NotApplyMssg()
        {
            // Local alias for the final-values dictionary; every lookup below reads from it, and
            // nothing here modifies it.
            var dicFnlVals = mRepOptions.FnlValsInfo.DicFnlVals;

            // A null from PickIfStoredFnlValue is the only signal used here for treating salary as
            // absent.
            object val1 = TaxUtils.PickIfStoredFnlValue(dicFnlVals, "FnlOrg_Sal");
            if (val1 == null)
            {
                // Absent salary sets both the message placeholder and the XML marker. The OS, XI
                // and 6A schedules follow the same pattern further down.
                mDicReplacements["NaMsg_SAL"] = sNotAplcbl;
                mDicReplacements["XML_Sal"] = "No_XML";
            }
            else
            {
                // Salary is present, so its four field keys are added to mDicZeroVals with
                // mFillZero; no not-applicable message is written in this branch.
                mDicZeroVals["Fv.Sal_WoAllce"] = mFillZero;
                mDicZeroVals["Fv.Sal_Allce10"] = mFillZero;
                mDicZeroVals["Fv.Sal_AllceNotXmpt"] = mFillZero;
                mDicZeroVals["Fv.Sal_Prqs"] = mFillZero;
            }

            // House property counts as applicable if either of the two keys is present.
            bool bHPApply = dicFnlVals.ContainsKey("FnlOrg_HpS")
                || dicFnlVals.ContainsKey("FnlOrg_HpO");
            // The default value is written first and may then be overwritten. In the replacement
            // module, an applicable case gets sAsPerAnx instead of sBlank, while a non-applicable
            // case stays sNotAplcbl.
            mDicReplacements["NaMsg_HP"] = bHPApply ? sBlank : sNotAplcbl;
            if (mRepOptions.ReportModule == eModules.nmReplacement)
            {
                mDicReplacements["NaMsg_HP"] = bHPApply ? sAsPerAnx : sNotAplcbl;
            }

            // Business counts as applicable if any one of four keys exists, including the
            // FnlOrg_SI key that is also zero-filled at the end of this branch.
            bool bBPApply = dicFnlVals.ContainsKey("FnlOrg_BP")
                                || dicFnlVals.ContainsKey("FnlOrg_BpSPF")
                                || dicFnlVals.ContainsKey("FnlOrg_BpPI")
                                || dicFnlVals.ContainsKey("FnlOrg_SI");
            if (!bBPApply)
            {
                mDicReplacements["NaMsg_BP"] = sNotAplcbl;
            }
            else
            {
                // Registers every business-profit field for zero filling; only the applicable
                // branch reaches these lines, and they carry no message.
                mDicZeroVals["Fv.BpGT_NetSI"] = mFillZero;//Net profit/gain -> Inc FnlOrg_SI
                mDicZeroVals["Fv.BpGT_Ics"] = mFillZero;//Prft chargble to Incm TaxIntst
                mDicZeroVals["Fv.BpGT_PlIncm44"] = mFillZero;
                mDicZeroVals["BpPlXmpt_FirmI"] = mFillZero;
                mDicZeroVals["BpPlXmpt_AopBoi"] = mFillZero;
                mDicZeroVals["BpPlXmpt_OthrI"] = mFillZero;
                mDicZeroVals["Fv.BpGT_XmptI"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Bal6"] = mFillZero;
                mDicZeroVals["Fv.BpGT_ExpDrPlOhi"] = mFillZero;
                mDicZeroVals["Fv.BpGT_ExpDrPlXi"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Tot9"] = mFillZero;
                mDicZeroVals["Fv.BpGT_AdjPL10"] = mFillZero;
                mDicZeroVals["Fv.BpGT_DprcnPL"] = mFillZero;
                mDicZeroVals["Fv.DprTot_TDpr"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Dprcn32_1i"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Dprcn12c"] = mFillZero;
                mDicZeroVals["Fv.BpGT_PlAftrDpr"] = mFillZero;
                mDicZeroVals["Fv.BpGT_DisaPl36"] = mFillZero;
                mDicZeroVals["Fv.BpGT_DisaPl37"] = mFillZero;
                mDicZeroVals["Fv.BpGT_DisaPl40"] = mFillZero;
                mDicZeroVals["Fv.BpGT_DisaPl40A"] = mFillZero;
                mDicZeroVals["Fv.BpGT_DrPl43B"] = mFillZero;
                mDicZeroVals["Fv.BpGT_23Meda"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Di41"] = mFillZero;
                mDicZeroVals["Fv.BpGT_DiBal"] = mFillZero;
                mDicZeroVals["Fv.BpGT_28_44Da"] = mFillZero;
                mDicZeroVals["Fv.BpGT_NonPL"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Tot24"] = mFillZero;
                mDicZeroVals["Fv.BpGT_32_1iii"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Ded35"] = mFillZero;
                mDicZeroVals["Fv.BpGT_40PrvsYr"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Disa43B"] = mFillZero;
                mDicZeroVals["Fv.BpGT_35ACa"] = mFillZero;
                mDicZeroVals["Fv.BpGT_35ACb"] = mFillZero;
                mDicZeroVals["Fv.BpGT_35ACc"] = mFillZero;
                mDicZeroVals["Fv.BpGT_OthrDed"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Tot31"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Incm32"] = mFillZero; //PlAftrDed31
                //Optional plain
                mDicZeroVals["BpGn_44AD"] = mFillZero;
                mDicZeroVals["BpGn_44AE"] = mFillZero;
                mDicZeroVals["BpGn_44AF"] = mFillZero;
                mDicZeroVals["BpGn_44B"] = mFillZero;
                mDicZeroVals["BpGn_44BB"] = mFillZero;
                mDicZeroVals["BpGn_44BBA"] = mFillZero;
                mDicZeroVals["BpGn_44BBB"] = mFillZero;
                mDicZeroVals["BpGn_44D"] = mFillZero;
                mDicZeroVals["BpGn_44DA"] = mFillZero;
                mDicZeroVals["BpGn_44XiiG"] = mFillZero;
                mDicZeroVals["BpGn_44_1st"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Gain44"] = mFillZero;
                mDicZeroVals["Fv.BpGT_PlB4Ded"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Ded10A"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Ded10AA"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Ded10B"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Ded10BA"] = mFillZero;
                mDicZeroVals["Fv.BpGT_Ded_10"] = mFillZero;
                mDicZeroVals["Fv.BpGT_NetBP36"] = mFillZero;
                mDicZeroVals["Fv.BpGT_AftrRule7"] = mFillZero;
                //Rule 7
                mDicZeroVals["Fv.SpcI_NetPL"] = mFillZero;
                mDicZeroVals["Fv.SpcI_Addn"] = mFillZero;
                mDicZeroVals["Fv.SpcI_Dedn"] = mFillZero;
                mDicZeroVals["Fv.FnlOrg_SI"] = mFillZero;
            }
            // bBPApply is reused here and now reflects only the FnlOrg_BpSPF key, so the combined
            // four-key result above is no longer available after this line.
            bBPApply = dicFnlVals.ContainsKey("FnlOrg_BpSPF");
            mDicReplacements["NaMsg_SPF"] = bBPApply ? sBlank : sNotAplcbl;
            if (mRepOptions.ReportModule == eModules.nmReplacement)
            {
                mDicReplacements["NaMsg_SPF"] = bBPApply ? sAsPerAnx : sNotAplcbl;
            }
            //-ve will be printed in credit so, substitution format enforced here..
            double dPrint_BpSpf = TaxUtils.Pick1StoredFnlValue(dicFnlVals, "FnlOrg_BpSPF");
            // Negative values are clamped to zero before formatting. For example, -5000 becomes 0
            // and 7000 stays 7000, so Print_BpSpf never receives a negative amount.
            dPrint_BpSpf = dPrint_BpSpf < 0 ? 0 : dPrint_BpSpf;
            // Writes the clamped amount under "Print_BpSpf" through the uITR helper, with both
            // flags passed as false.
            uITR.ParseReplDbl_2(mDicReplacements, "Print_BpSpf", dPrint_BpSpf, false, false);

            // Short-term gains count as applicable when either the main key or the deemed-income
            // key is present.
            bool bSTApply = dicFnlVals.ContainsKey("FnlOrg_ST")
                            || dicFnlVals.ContainsKey("FnlOrg_STDeemI");
            if (!bSTApply)
            {
                mDicReplacements["NaMsg_ST"] = sNotAplcbl;
            }
            else
            {
                // Registers the short-term capital gain fields for zero filling. bSTApply is kept
                // for the combined capital-gains message further down.
                mDicZeroVals["Fv.ST_SsTotSale"] = mFillZero;
                mDicZeroVals["Fv.ST_SsNetW"] = mFillZero;
                mDicZeroVals["ST_SsGain"] = mFillZero;
                mDicZeroVals["Fv.ST_SsDed"] = mFillZero;
                mDicZeroVals["ST_SsNetGn"] = mFillZero;
                mDicZeroVals["ST_NRI"] = mFillZero;
                mDicZeroVals["Fv.ST_TotSale"] = mFillZero;
                mDicZeroVals["Fv.ST_TotCost"] = mFillZero;
                mDicZeroVals["Fv.ST_TotImprvmtCost"] = mFillZero;
                mDicZeroVals["Fv.ST_TotExpnse"] = mFillZero;
                mDicZeroVals["StTotDed48"] = mFillZero;
                mDicZeroVals["StBalAftr_Ded"] = mFillZero;
                mDicZeroVals["ST_LossIgnrd"] = mFillZero;
                mDicZeroVals["Fv.ST_TotDedctn"] = mFillZero;
                mDicZeroVals["StGnAftrXmptn"] = mFillZero;
                mDicZeroVals["Fv.FnlOrg_STDeemI"] = mFillZero;
                mDicZeroVals["Fv.ST_TotDmdIncm"] = mFillZero;
                mDicZeroVals["StBalAftr_DmdI"] = mFillZero;
                mDicZeroVals["Fv.ST_10pcTot"] = mFillZero;
                mDicZeroVals["St_Wo111A"] = mFillZero;
            }
            // Long-term gains depend on a single key only.
            bool bLTApply = dicFnlVals.ContainsKey("FnlOrg_LTIndxGn");
            if (!bLTApply)
            {
                mDicReplacements["NaMsg_LT"] = sNotAplcbl;
            }
            else
            {
                // Registers the long-term fields for zero filling, including the s71 and CGST/CGLT
                // quarter fields.
                mDicZeroVals["Fv.LT_SsTotSale"] = mFillZero;
                mDicZeroVals["Fv.LT_SsNetW"] = mFillZero;
                mDicZeroVals["LT_SsGain"] = mFillZero;
                mDicZeroVals["Fv.LT_SsDed"] = mFillZero;
                mDicZeroVals["LT_SsNetGn"] = mFillZero;
                mDicZeroVals["LT_NRI"] = mFillZero;
                mDicZeroVals["Fv.LT_PrprtyTotSale"] = mFillZero;
                mDicZeroVals["Fv.LT_PrprtyTotICost"] = mFillZero;
                mDicZeroVals["Fv.LT_PrprtyTotImprvmt"] = mFillZero;
                mDicZeroVals["Fv.LT_PrprtyTotExpnse"] = mFillZero;
                mDicZeroVals["LtPTotDed48"] = mFillZero;
                mDicZeroVals["LtPBalAftrDed"] = mFillZero;
                mDicZeroVals["Fv.LT_PrprtyTotDed"] = mFillZero;
                mDicZeroVals["LtPNetBal"] = mFillZero;
                mDicZeroVals["Fv.LT_ShreTotSale"] = mFillZero;
                mDicZeroVals["Fv.LT_ShreTotICost"] = mFillZero;
                mDicZeroVals["Fv.LT_ShreTotImprvmt"] = mFillZero;
                mDicZeroVals["Fv.LT_ShreTotExpns"] = mFillZero;
                mDicZeroVals["LtSTotDed48"] = mFillZero;
                mDicZeroVals["LtSBalAftrDed"] = mFillZero;
                mDicZeroVals["Fv.LT_ShreTotDed"] = mFillZero;
                mDicZeroVals["LtSNetBal"] = mFillZero;
                mDicZeroVals["Fv.LT_TotDmdIncm"] = mFillZero;
                mDicZeroVals["Fv.s71_CI_Lt_I"] = mFillZero;
                mDicZeroVals["Fv.s71_Org_AllCG"] = mFillZero;
                mDicZeroVals["Fv.CGST_Q15S"] = mFillZero;
                mDicZeroVals["Fv.CGST_Q15D"] = mFillZero;
                mDicZeroVals["Fv.CGST_Q15M"] = mFillZero;
                mDicZeroVals["Fv.CGST_Q31M"] = mFillZero;
                mDicZeroVals["Fv.CGLT_Q15S"] = mFillZero;
                mDicZeroVals["Fv.CGLT_Q15D"] = mFillZero;
                mDicZeroVals["Fv.CGLT_Q15M"] = mFillZero;
                mDicZeroVals["Fv.CGLT_Q31M"] = mFillZero;
            }
            // NaMsg_CG is written only in the replacement module. For example, ST absent and LT
            // present gives sAsPerAnx; both absent gives sNotAplcbl.
            if (mRepOptions.ReportModule == eModules.nmReplacement)
            {
                mDicReplacements["NaMsg_CG"] = (bSTApply || bLTApply) ? sAsPerAnx : sNotAplcbl;
            }
            // Other sources are tested on one key; when it is absent, both the message and the XML
            // marker are set.
            bool bOSApply = dicFnlVals.ContainsKey("FnlOrg_OS");
            if (!bOSApply)
            {
                mDicReplacements["NaMsg_OS"] = sNotAplcbl;
                mDicReplacements["XML_OS"] = "No_XML";
            }
            else
            {
                mDicZeroVals["Fv.Os_DivNotXmptd"] = mFillZero;
                mDicZeroVals["Fv.Os_IntIncm"] = mFillZero;
                mDicZeroVals["Fv.Os_RentalIncm"] = mFillZero;
                mDicZeroVals["Fv.Os_OthrIncm"] = mFillZero;
                mDicZeroVals["Fv.Os_IncmWoHR_Ltry"] = mFillZero;
                mDicZeroVals["Fv.Os_Exp_Int"] = mFillZero;
                mDicZeroVals["Fv.Os_Dprctn"] = mFillZero;
                mDicZeroVals["Os_Dedn57"] = mFillZero;
                mDicZeroVals["Os_DedAftr57"] = mFillZero;
                mDicZeroVals["Fv.Os_LotryIncm"] = mFillZero;
                mDicZeroVals["Os_IncmWoHR"] = mFillZero;
                mDicZeroVals["Fv.051HRace"] = mFillZero;
                mDicZeroVals["Fv.052ExpHrace"] = mFillZero;
                mDicZeroVals["Fv.Os_HorseIncm"] = mFillZero;
            }
            // Exempt income is keyed on a FnlTot_ total rather than a FnlOrg_ value.
            bool bXIApply = dicFnlVals.ContainsKey("FnlTot_XmptIncm");
            if (!bXIApply)
            {
                mDicReplacements["NaMsg_XI"] = sNotAplcbl;
                mDicReplacements["XML_XI"] = "No_XML";
            }
            else
            {
                // When exempt income applies, NaMsg_XI is written only in the replacement module;
                // other modules leave it untouched here.
                if (mRepOptions.ReportModule == eModules.nmReplacement) 
                {
                    mDicReplacements["NaMsg_XI"] = sAsPerAnx;
                }
                // Registers the exempt-income fields for zero filling, including Fv.Bp_Spf_10_2A.
                mDicZeroVals["Fv.XI_TotInt"] = mFillZero;
                mDicZeroVals["Fv.XI_TotDiv"] = mFillZero;
                mDicZeroVals["Fv.FnlOrg_XLT"] = mFillZero;
                mDicZeroVals["Fv.FnlOrg_AgrI"] = mFillZero;
                mDicZeroVals["Fv.Bp_Spf_10_2A"] = mFillZero;
                mDicZeroVals["Fv.XI_TotOthrs"] = mFillZero;
                mDicZeroVals["Fv.XI_TotXiAgri"] = mFillZero;
            }
            // Chapter VI-A deductions: when FnlOrg_D6A is absent, the 80G, 80IA, 80IB and 80IC
            // messages are all set to not applicable together with the schedule itself.
            bool bSec6Apply = dicFnlVals.ContainsKey("FnlOrg_D6A");
            if (!bSec6Apply)
            {
                mDicReplacements["NaMsg_6A"] = sNotAplcbl;
                mDicReplacements["XML_6A"] = "No_XML";
                mDicReplacements["NaMsg_80G"] = sNotAplcbl;
                mDicReplacements["NaMsg_80IA"] = sNotAplcbl;
                mDicReplacements["NaMsg_80IB"] = sNotAplcbl;
                mDicReplacements["NaMsg_80IC"] = sNotAplcbl;
            }
            else
            {
                // The deduction is present, so its section fields are registered for zero filling;
                // 80G, 80IA, 80IB and 80IC are handled one by one below.
                mDicZeroVals["Fv.80C_Total"] = mFillZero;
                mDicZeroVals["Fv.062_80CCC"] = mFillZero;
                mDicZeroVals["Fv.062_80CCD"] = mFillZero;
                mDicZeroVals["Fv.062_80D"] = mFillZero;
                mDicZeroVals["Fv.062_80DD"] = mFillZero;
                mDicZeroVals["Fv.062_80DDB"] = mFillZero;
                mDicZeroVals["Fv.062_80E"] = mFillZero;
                mDicZeroVals["Fv.062_80GG"] = mFillZero;
                mDicZeroVals["Fv.062_80GGA"] = mFillZero;
                mDicZeroVals["Fv.062_80GGB"] = mFillZero;
                mDicZeroVals["Fv.062_80GGC"] = mFillZero;
                mDicZeroVals["Fv.062_80JJA"] = mFillZero;
                mDicZeroVals["Fv.062_80JJAA"] = mFillZero;
                mDicZeroVals["Fv.062_80LA"] = mFillZero;
                mDicZeroVals["Fv.062_80P"] = mFillZero;
                mDicZeroVals["Fv.062_80QQB"] = mFillZero;
                mDicZeroVals["Fv.062_80RRB"] = mFillZero;
                mDicZeroVals["Fv.062_80U"] = mFillZero;

                // bSec6Apply is reused for each sub-key check. The lookup uses the bare key, e.g.
                // "062_80G", while the zero-fill entry uses the "Fv."-prefixed form.
                bSec6Apply = dicFnlVals.ContainsKey("062_80G");
                if (!bSec6Apply)
                {
                    // In this branch, each of the four sub-section messages and its zero-fill
                    // entry is set only when that sub-key is absent.
                    mDicReplacements["NaMsg_80G"] = sNotAplcbl;
                    mDicZeroVals["Fv.062_80G"] = mFillZero;
                }
                bSec6Apply = dicFnlVals.ContainsKey("062_80IA");
                if (!bSec6Apply)
                {
                    mDicReplacements["NaMsg_80IA"] = sNotAplcbl;
                    mDicZeroVals["Fv.062_80IA"] = mFillZero;
                }
                bSec6Apply = dicFnlVals.ContainsKey("062_80IB");
                if (!bSec6Apply)
                {
                    mDicReplacements["NaMsg_80IB"] = sNotAplcbl;
                    mDicZeroVals["Fv.062_80IB"] = mFillZero;
                }
                bSec6Apply = dicFnlVals.ContainsKey("062_80IC");
                if (!bSec6Apply)
                {
                    mDicReplacements["NaMsg_80IC"] = sNotAplcbl;
                    mDicZeroVals["Fv.062_80IC"] = mFillZero;
                }
            }
            // NaMsg_ITAX is blank only when the two stored amounts sum to more than zero. For
            // example, 0 and 0 give sNotAplcbl, -100 and 50 give sNotAplcbl, and 0 and 20 give
            // sBlank.
            double dInterestMth = TaxUtils.Pick1StoredFnlValue(dicFnlVals, "FnlOrg_AdvTx");
            double dAddTax = TaxUtils.Pick1StoredFnlValue(dicFnlVals, "SaTax_Tot");
            mDicReplacements["NaMsg_ITAX"] = dInterestMth + dAddTax > 0 ? sBlank : sNotAplcbl;
            //SCH-DPR-FILL
            double dPM = TaxUtils.Pick1StoredFnlValue(dicFnlVals, "DprAny_PM");
            // The four depreciation amounts are compared with exactly zero below; a non-zero value
            // of either sign leaves the related placeholders unchanged.
            double dOthr = TaxUtils.Pick1StoredFnlValue(dicFnlVals, "DprAny_Othr");
            double dDprSmry = TaxUtils.Pick1StoredFnlValue(dicFnlVals, "DprAny_DprSmry");
            double dGL50 = TaxUtils.Pick1StoredFnlValue(dicFnlVals, "DprAny_GL50");
            //PM
            if (dPM == 0)
            {
                // With no plant-and-machinery amount, the three placeholder parts sNot2, sAplcbl2
                // and sAplcbl3 are spread across three consecutive machinery fields.
                mDicReplacements["Fv.Mchn.Ded2.3"] = sNot2;
                mDicReplacements["Fv.Mchn.Ded2.4"] = sAplcbl2;
                mDicReplacements["Fv.Mchn.Ded2.5"] = sAplcbl3;
            }
            //Othr
            if (dOthr == 0)
            {
                // The same three-part spread is applied for the "other" amount, across two
                // building fields and one furniture field.
                mDicReplacements["Fv.Bldg.Ded2.1"] = sNot2;
                mDicReplacements["Fv.Bldg.Ded2.2"] = sAplcbl2;
                mDicReplacements["Fv.Furn.Ded2.0"] = sAplcbl3;
            }
            //DprSmry
            if (dDprSmry == 0)
            {
                // A zero depreciation summary marks only the NaMsg_DEP message; no fields are
                // zero-filled for it.
                mDicReplacements["NaMsg_DEP"] = sNotAplcbl;
            }
            //GL50
            if (dGL50 == 0)
            {
                // A zero GL50 amount marks NaMsg_DCG as not applicable.
                mDicReplacements["NaMsg_DCG"] = sNotAplcbl;
            }
        }

        /// <summary>
        /// Reads mRepOptions.Bp_Info.BpOthrsFull, keeps only records whose P_Fix_Cd matches one of
        /// eight codes, and gives each matching record its own row key "code.N". N comes from a
        /// per-code counter that starts at 1. For example, three "0319_Ded_10aStp" records with
        /// amounts 100, 200 and 50 give keys "0319_Ded_10aStp.1"=100, ".2"=200 and ".3"=50, with
        /// arTot[0]=350. Records with any other code are ignored.
        /// </summary>
        private void Sch_Bp10()
        {
            // Created fresh on each call, so rows never carry over from an earlier run.
            var dDicBp10 = new Dictionary<string, double>();
            // One row counter per code. Each counter is post-incremented when its key is built, so
            // numbering per code is 1, 2, 3 and so on in list order.
            int iRow_10A = 1;
            int iRow_10Ahtp = 1;
            int iRow_10Aftz = 1;
            int iRow_10Aepz = 1;
            int iRow_10Asez = 1;
            int iRow_10A_ = 1;
            int iRow_10B = 1;
            int iRow_10B_ = 1; 
            double dBuff;
            // Running totals by position: indexes 0 to 4 are the five 10a variants (Stp, Ehtp,
            // Ftz, Epz, Sez), 5 is 10aa, 6 is 10b and 7 is 10ba.
            double[] arTot = new double[8];

            foreach (Anx_BP_Othr bp in mRepOptions.Bp_Info.BpOthrsFull)
            {
                switch (bp.P_Fix_Cd)
                {
                    case "0319_Ded_10aStp":
                        var sKey0 = String.Concat(bp.P_Fix_Cd, ".", iRow_10A++);
                        // The counter has already moved past any earlier key for this code, so the
                        // key is new and TryGetValue leaves dBuff at 0; the stored row value
                        // therefore equals O_Amt1.
                        dDicBp10.TryGetValue(sKey0, out dBuff);
                        dDicBp10[sKey0] = dBuff + bp.O_Amt1;
                        arTot[0] += bp.O_Amt1;
                        break;
                    case "0319_Ded_10aEhtp":
                        var sKey1 = String.Concat(bp.P_Fix_Cd, ".", iRow_10Ahtp++);
                        dDicBp10.TryGetValue(sKey1, out dBuff);
                        dDicBp10[sKey1] = dBuff + bp.O_Amt1;
                        arTot[1] += bp.O_Amt1;
                        break;
                    case "0319_Ded_10aFtz":
                        var sKey2 = String.Concat(bp.P_Fix_Cd, ".", iRow_10Aftz++);
                        dDicBp10.TryGetValue(sKey2, out dBuff);
                        dDicBp10[sKey2] = dBuff + bp.O_Amt1;
                        arTot[2] += bp.O_Amt1;
                        break;
                    case "0319_Ded_10aEpz":
                        var sKey3 = String.Concat(bp.P_Fix_Cd, ".", iRow_10Aepz++);
                        dDicBp10.TryGetValue(sKey3, out dBuff);
                        dDicBp10[sKey3] = dBuff + bp.O_Amt1;
                        arTot[3] += bp.O_Amt1;
                        break;
                    case "0319_Ded_10aSez":
                        var sKey4 = String.Concat(bp.P_Fix_Cd, ".", iRow_10Asez++);
                        dDicBp10.TryGetValue(sKey4, out dBuff);
                        dDicBp10[sKey4] = dBuff + bp.O_Amt1;
                        arTot[4] += bp.O_Amt1;
                        break;
                    case "0319_Ded_10aa":
                        var sKey5 = String.Concat(bp.P_Fix_Cd, ".", iRow_10A_++);
                        dDicBp10.TryGetValue(sKey5, out dBuff);
                        dDicBp10[sKey5] = dBuff + bp.O_Amt1;
                        arTot[5] += bp.O_Amt1;
                        break;
                    case "0319_Ded_10b":
                        var sKey6 = String.Concat(bp.P_Fix_Cd, ".", iRow_10B++);
                        dDicBp10.TryGetValue(sKey6, out dBuff);
                        dDicBp10[sKey6] = dBuff + bp.O_Amt1;
                        arTot[6] += bp.O_Amt1;
                        break;
                    case "0319_Ded_10ba":
                        var sKey7 = String.Concat(bp.P_Fix_Cd, ".", iRow_10B_++);
                        dDicBp10.TryGetValue(sKey7, out dBuff);
                        dDicBp10[sKey7] = dBuff + bp.O_Amt1;
                        arTot[7] += bp.O_Amt1;
                        break;
                }
            }

            //Totals
            bool bApply10;
            // bApply10 becomes true if any one of the five 10a totals is positive. A zero or
            // negative total writes no ".Tot" entry and does not count.
            bApply10 = false;
            if (arTot[0] > 0)
            {
                // Totals are written only when positive. For example, records summing to -100
                // produce no "0319_Ded_10aStp.Tot" entry at all.
                uITR.ParseReplValueByType(mDicReplacements, "0319_Ded_10aStp.Tot", arTot[0]);
                bApply10 = true;
            }
            if (arTot[1] > 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "0319_Ded_10aEhtp.Tot", arTot[1]);
                bApply10 = true;
            }
            if (arTot[2] > 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "0319_Ded_10aFtz.Tot", arTot[2]);
                bApply10 = true;
            }
            if (arTot[3] > 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "0319_Ded_10aEpz.Tot", arTot[3]);
                bApply10 = true;
            }
            if (arTot[4] > 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "0319_Ded_10aSez.Tot", arTot[4]);
                bApply10 = true;
            }
            
            // The 10A message covers all five 10a variants together. For example, totals 0, 0,
            // 300, 0, 0 give sBlank.
            mDicReplacements["NaMsg_10A"] = bApply10 ? sBlank : sNotAplcbl;

            // For 10aa, 10b and 10ba the totals decide only the message; no ".Tot" replacement is
            // written for indexes 5 to 7.
            mDicReplacements["NaMsg_10AA"] = arTot[5] > 0 ? sBlank : sNotAplcbl;
            mDicReplacements["NaMsg_10B"] = arTot[6] > 0 ? sBlank : sNotAplcbl;
            mDicReplacements["NaMsg_10BA"] = arTot[7] > 0 ? sBlank : sNotAplcbl;

            // Every row key is written, including rows with zero or negative amounts, whatever the
            // totals or messages say.
            foreach (var k in dDicBp10.Keys)
            {
                uITR.ParseReplValueByType(mDicReplacements, k, dDicBp10[k]);
            }
        }
    }
}
