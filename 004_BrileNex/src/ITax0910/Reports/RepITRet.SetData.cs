/*
 * Builds the shared replacement dictionary mDicReplacements for the return chosen in
 * mRepOptions.ReportModule, with problems logged into mDicErrMssg along the way. SetData works in
 * three stages. It first lays down placeholders and stored final values. It then runs only the
 * schedule methods that belong to that return, each adding or overwriting entries in the same
 * dictionary. XML output also gets TDS and TCS detail blocks chosen by module. ProcessFnlValsMisc
 * derives a few totals from the stored final values and is called from SetData for returns 2, 3,
 * 4, 5 and 7.
 */
#region namespace
using System.Collections.Generic;
using System;
using Abstraction.Reporting;
using BrileNex.Apps0910.Data;
using BrileNex.EnterpriseData0809;
using BrileNex.ITax0910.Data;
using BrileNex.EnterpriseData0910;
using BrileNex.ITax0910.Library;
#endregion

namespace BrileNex.ITax0910.Reports
{
    partial class RepITRet : iTaxRLogic
    {
        #region Pick Repl Data
        /// <summary>
        /// Fills mDicReplacements for the selected module, in order: create every placeholder,
        /// overlay stored final values, run the module's schedules, then MiscTot last so it sees
        /// everything written before it.
        /// </summary>
        internal void SetData()
        {
            // _mDicFnlVals is read only by the return 1 branch below, where both amounts are taken
            // from it rather than from mDicReplacements.
            Dictionary<string, Anx_Fnl_Vals> _mDicFnlVals = mRepOptions.FnlValsInfo.DicFnlVals;

            //At initial stage-create entire Replacement Place Holders in Collection
            uITR.CreateReplForItAdvSa(mDicReplacements, mRepOptions.AstPdInfo, mDicErrMssg, mRepOptions.ReportModule);
            // AnyDeprctn runs before the stored final values are laid over the collection. Printed
            // output of return 6 never calls it.
            if (mRepOptions.ReportModule == eModules.IT_RetForm_6 && mRepOptions.OutputFormat == eReportOutputFormat.Xml)
            {
                AnyDeprctn();
            }
            // Runs after the placeholders are created, so stored final values land in the
            // collection that already holds them.
            uITR.CreateReplFromFnlVals(mDicReplacements, mRepOptions.FnlValsInfo.FinalValues);
            // Sch_TdsTcs and NotApplyMssg run for every module and every output format, ahead of
            // all module-specific work.
            Sch_TdsTcs();
            NotApplyMssg();
            //For XML Report
            if (mRepOptions.OutputFormat == eReportOutputFormat.Xml)
            {
                // The TDS XML block is written for every module whenever the output is XML. Only
                // the salary and TCS blocks below are narrowed by module.
                uITR.CreateReplForTds_Xml(mDicReplacements, mRepOptions.AstPdInfo, mRepOptions.Ifos_Info, mRepOptions.ReportModule, mDicErrMssg);
                // Salary TDS XML details are skipped for returns 5, 6 and 8.
                if (mRepOptions.ReportModule != eModules.IT_RetForm_5
                    && mRepOptions.ReportModule != eModules.IT_RetForm_6
                    && mRepOptions.ReportModule != eModules.IT_RetForm_8)
                {
                    uITR.CreateReplForTdsSalary_Xml(mDicReplacements, mRepOptions.AstPdInfo, mDicErrMssg);
                }
                // TCS XML details are written only for returns 4, 5 and 6.
                if (mRepOptions.ReportModule == eModules.IT_RetForm_4 || mRepOptions.ReportModule == eModules.IT_RetForm_5 || mRepOptions.ReportModule == eModules.IT_RetForm_6)
                {
                    uITR.CreateReplForTcs_Xml(mDicReplacements, mRepOptions.AstPdInfo, mRepOptions.ReportModule, mDicErrMssg);
                }
            }
            // Returns 1 and 8 carry no special-rate tax schedule.
            if (mRepOptions.ReportModule != eModules.IT_RetForm_1 && mRepOptions.ReportModule != eModules.IT_RetForm_8)
            {
                Sch_SpclTax();
            }
            // The module tests are separate ifs, but ReportModule holds a single value, so at most
            // one of these blocks runs for a given report.
            if (mRepOptions.ReportModule == eModules.IT_RetForm_1)
            {
                Sch_Salary();
                Sch_TdsSalary();
                // Both amounts come from the stored final values, and the difference is written
                // under OsWoFlyPnsn.
                Double OS = TaxUtils.Pick1StoredFnlValue(_mDicFnlVals, "s71_CI_Os_I");
                Double FP = TaxUtils.Pick1StoredFnlValue(_mDicFnlVals, "Os_FmlyPnsn");
                // Other-sources income less family pension, e.g. 50000 - 12000 = 38000.
                uITR.ParseReplValueByType(mDicReplacements, "OsWoFlyPnsn", (OS - FP));
            }
            if (mRepOptions.ReportModule == eModules.IT_RetForm_2)
            {
                Sch_Salary();
                Sch_Hp();
                Sch_CgSt();
                Sch_CgLt();
                Sch_Ifos();
                Sch_UnabsLoss();
                Sch_TdsSalary();
                Sch_MnrSpouse();
                ProcessFnlValsMisc();
            }
            if (mRepOptions.ReportModule == eModules.IT_RetForm_3)
            {
                Sch_Salary();
                Sch_Hp();
                Sch_BpSpf();
                Sch_CgSt();
                Sch_CgLt();
                Sch_Ifos();
                Sch_UnabsLoss();
                Sch_TdsSalary();
                Sch_MnrSpouse();
                ProcessFnlValsMisc();
            }
            if (mRepOptions.ReportModule == eModules.IT_RetForm_4)
            {
                // Returns 4, 5 and 6 all call Sch_BsPlOi first but pass eModules.Salary,
                // eModules.Firm and eModules.BsPlOi respectively.
                Sch_BsPlOi(eModules.Salary);
                Sch_Salary();
                Sch_Hp();
                Sch_Bp();
                Sch_BpSpf();
                Sch_CgSt();
                Sch_CgLt();
                Sch_Ifos();
                Sch_D6a();
                Sch_UnabsLoss();
                Sch_TdsSalary();
                Sch_MnrSpouse();
                ProcessFnlValsMisc();
            }
            if (mRepOptions.ReportModule == eModules.IT_RetForm_5)
            {
                Sch_BsPlOi(eModules.Firm);
                Sch_Hp();
                Sch_Bp();

                // Return 5 runs neither Sch_Salary nor Sch_TdsSalary and calls Sch_PtnrBenf
                // instead.
                Sch_PtnrBenf();
                Sch_CgSt();
                Sch_CgLt();
                Sch_Ifos();
                Sch_D6a();
                Sch_UnabsLoss();

                FbtModule();
                ProcessFnlValsMisc();
            }
            if (mRepOptions.ReportModule == eModules.IT_RetForm_6)
            {
                Sch_BsPlOi(eModules.BsPlOi);
                Sch_Hp();
                Sch_Bp();
                Sch_CgSt();
                Sch_CgLt();
                Sch_Ifos();
                Sch_D6a();
                Sch_UnabsLoss();

                FbtModule();
                // These two calls come before the reads of Tot_DP_TxPd.0 and Tot_CoDpTax115.0
                // below, so they must keep that position.
                uITR.CreateReplForCoDdtPd(mDicReplacements, mRepOptions.TxDP_Info.TxChln, mDicErrMssg);
                uITR.CreateReplForCoDdt(mDicReplacements, mRepOptions.CoDP_Info.TxDP, mDicErrMssg);
                string strRepl = "";
                mDicReplacements.TryGetValue("Tot_DP_TxPd.0", out strRepl);
                double DdtPaid = Convert.ToDouble(strRepl);
                strRepl = "";
                mDicReplacements.TryGetValue("Tot_CoDpTax115.0", out strRepl);
                double DdtPayable = Convert.ToDouble(strRepl);
                // Payable minus paid, e.g. 1500 - 1000 = 500; the result is negative when more was
                // paid than is payable.
                uITR.ParseReplDbl_2(mDicReplacements, "Tot_CoDpTaxPyblRfnd", DdtPayable - DdtPaid, false, false);
            }
            if (mRepOptions.ReportModule == eModules.IT_RetForm_7)
            {
                Sch_Bp();
                Sch_Ifos();
                Sch_DocsNo();
                FbtModule();
                ProcessFnlValsMisc();
            }
            if (mRepOptions.ReportModule == eModules.IT_RetForm_8)
            {
                FbtModule();
            }

            MiscTot();
        }
        /// <summary>
        /// Writes three derived entries into mDicReplacements from stored final values: XI_LtXmptI,
        /// Tot_SpclTax and Tot_RatePurpos. Each value is computed from Pick1StoredFnlValue results
        /// alone, so the order of the three steps does not matter.
        /// </summary>
        internal void ProcessFnlValsMisc()
        {
            Dictionary<string, Anx_Fnl_Vals> _mDicFnlVals = mRepOptions.FnlValsInfo.DicFnlVals;

            double ILtX = TaxUtils.Pick1StoredFnlValue(_mDicFnlVals, "FnlOrg_XLT");
            // Written only when positive; zero or a negative value leaves the placeholder as it
            // was created.
            if (ILtX > 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, "XI_LtXmptI", ILtX);
            }

            //TotSpclTax
            double SLtPrc = TaxUtils.Pick1StoredFnlValue(_mDicFnlVals, "SI_TaxLotry"); //Tax payable u/s.115BB
            double SLtEqt10 = TaxUtils.Pick1StoredFnlValue(_mDicFnlVals, "SI_TaxLt10"); //Tax payable u/s.115AD(1)(b)(A)
            double SLtEqt20 = TaxUtils.Pick1StoredFnlValue(_mDicFnlVals, "SI_TaxLt20"); //Tax payable u/s.115AD(2)(a)
            double SStEqt10 = TaxUtils.Pick1StoredFnlValue(_mDicFnlVals, "SI_TaxSt10");//Tax Payable Tax Payable u/s.115AD
            // Sum of the four special-rate tax amounts, e.g. 300 + 0 + 200 + 100 = 600.
            uITR.ParseReplValueByType(mDicReplacements, "Tot_SpclTax", (SLtPrc + SLtEqt10 + SLtEqt20 + SStEqt10));


            double AgrI = TaxUtils.Pick1StoredFnlValue(_mDicFnlVals, "FnlOrg_AgrI");
            double NonAgrOI = TaxUtils.Pick1StoredFnlValue(_mDicFnlVals, "FnlOrg_ChptrVII");
            // Agricultural plus non-agricultural income for rate purposes, e.g. 20000 + 5000 =
            // 25000.
            uITR.ParseReplValueByType(mDicReplacements, "Tot_RatePurpos", (AgrI + NonAgrOI));

        }

        #endregion
    }
}
