/*
 * Builds the separate tax figures for one assessee from the stored final values in DicCurrFnlVals
 * and the rates and slabs in DicParamSlabs. MyTaxes reads dAgrIncm and dAopIncm, builds a
 * Give_BasicBal, and taxes dLottryAmt at a flat rate. For GDEW status it also taxes mAnonyDontn at
 * a flat rate, then taxes the remaining balance through TaxUtils.FindTax, all inside the
 * constructor. Give_NetIncmWo_LtSt and Give_NetIncm_Cg each rebuild their totals from the same
 * dictionary when constructed and are created fresh wherever needed. Get_TaxSt10pc and
 * Get_TaxOnMatCr are left to the caller, and Get_TaxOnMatCr only sees dTax_St10Pc if Get_TaxSt10pc
 * ran first.
 */
using System;
using System.Collections.Generic;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Library
{
    internal class MyTaxes
    {
        private Dictionary<string, Anx_Fnl_Vals> DicCurrFnlVals;
        private Dictionary<string, ParamSlab> DicParamSlabs;
        private string sStatus;
        private string sRStatus;
        private string sMargnl;
        private double dTi288A;
        private double dLottryAmt;
        private double mAnonyDontn;
        private Mst_Cly_Off mClyAll;
        #region public variables
        public Give_BasicBal cBalBsc;
        public double dAgrIncm;
        public double dAopIncm;
        public double dTax_Lotry;
        public double dTax_St10Pc;
        public double dTax_BalIncm;
        public double dTax_AnonyDontn;
        /// <summary>
        /// dTax_LtG20 and dTax_LtG10 are not assigned anywhere in this class. Get_TaxOnMatCr reads
        /// them as they stand, so they only count if outside code sets them.
        /// </summary>
        public double dTax_LtG20;
        public double dTax_LtG10;
        public double dFnlSt;
        public double dSt10;
        public double dSt10onAmt;
        public double dStNorm;
        public double dMrgnlDffce;
        public double dBukProfit;
        public double dBukPAfAgrI;
        public double dBukPpc;
        public double dBukProfTax;
        public double dMatSurEdu;
        public double dFnlBalIncm;
        /// <summary>
        /// dIncm_Spcl adds up the amounts taxed at flat rates: dLottryAmt, mAnonyDontn when GDEW
        /// applies, and dSt10onAmt once Get_TaxSt10pc finds a positive remainder.
        /// </summary>
        public double dIncm_Spcl;
        public string sHdLotry;
        public string sHdAnonyDontn;
        public bool bMatApplcbl;
        #endregion
        public MyTaxes(Dictionary<string, ParamSlab> pSlabs, Dictionary<string, Anx_Fnl_Vals> curVals, double dGti288A, double dLotryAmt, string sStat, string sRStat, string sMrgnl, Mst_Cly_Off pClyAll, double pAnonyDontn)
        {
            DicParamSlabs = pSlabs;
            DicCurrFnlVals = curVals;
            dTi288A = dGti288A;
            dLottryAmt = dLotryAmt;
            sStatus = sStat;
            sRStatus = sRStat;
            sMargnl = sMrgnl;
            mClyAll = pClyAll;
            mAnonyDontn = pAnonyDontn;
            
            dAgrIncm = 0;
            dAopIncm = 0;
            dTax_Lotry = 0;
            sHdLotry = string.Empty;
            dTax_AnonyDontn = 0;
            sHdAnonyDontn = string.Empty;
            dTax_St10Pc = 0;
            dFnlSt = 0;
            dSt10 = 0;
            dStNorm = 0;
            dSt10onAmt = 0;
            dFnlBalIncm = 0;
            dIncm_Spcl = 0;
            dTax_LtG20 = 0;
            dTax_LtG10 = 0;
            dTax_BalIncm = 0;
            dMrgnlDffce = 0;
            dBukProfit = 0;
            dBukPAfAgrI = 0;
            dBukPpc = 0;
            dBukProfTax = 0;
            dMatSurEdu = 0;
            bMatApplcbl = false;

            // Get_AgriAopIncm must run before Get_TaxOnBalIncm, which adds dAgrIncm and dAopIncm
            // to the balance it taxes.
            Get_AgriAopIncm();
            Get_BasicBal(pClyAll);
            Get_TaxLottery();
            Get_TaxAnonyDontn();
            Get_TaxOnBalIncm();
        }
        private void Get_AgriAopIncm()
        {
            // Agri income
            object oFnlVal = TaxUtils.PickIfStoredFnlValue(DicCurrFnlVals, "FnlOrg_AgrI");
            // A missing key gives null and so 0. A stored value is unboxed as double, so a boxed
            // value of any other type would fail the cast.
            dAgrIncm = (oFnlVal == null) ? 0 : (double)oFnlVal;
            // AOP income
            oFnlVal = TaxUtils.PickIfStoredFnlValue(DicCurrFnlVals, "FnlOrg_AOP");
            dAopIncm = (oFnlVal == null) ? 0 : (double)oFnlVal;
        }
        private void Get_BasicBal(Mst_Cly_Off pClyAll)
        {
            cBalBsc = new Give_BasicBal(DicCurrFnlVals, DicParamSlabs, pClyAll, dLottryAmt, mAnonyDontn, sRStatus);
        }
        private void Get_TaxLottery()
        {
            double Pc = DicParamSlabs[(int)2009 + "TaxPc_Lotry"].DblValue;
            // This is a flat percentage of dLottryAmt: 10000 at a rate of 30 gives 3000. The
            // heading text embeds the rate exactly as double.ToString formats it.
            dTax_Lotry = (dLottryAmt * Pc) / 100;
            sHdLotry = "Tax @ " + Pc + "% on LOTTERY/HR Incm.Rs.";
            dIncm_Spcl += dLottryAmt;
        }
        private void Get_TaxAnonyDontn()
        {
            // Only a GDEW status is taxed here. For any other status, dTax_AnonyDontn stays 0 and
            // mAnonyDontn is not added to dIncm_Spcl, yet Get_TaxOnBalIncm still subtracts it.
            if (Status.IsStatusTrue(sStatus, "GDEW"))
            {
                double Pc = DicParamSlabs[(int)2009 + "TaxPc_AnonyDontn"].DblValue;
                dTax_AnonyDontn = (mAnonyDontn * Pc) / 100;
                sHdAnonyDontn = "Tax @ " + Pc + "% on Anonymous Dontn.Rs.";
                dIncm_Spcl += mAnonyDontn;
            }
        }
        /// <summary>
        /// The flat rate applies only to the part of Give_NetIncm_Cg.dSt10 that is left after
        /// pBalBscSt. For example, dSt10 80000 with pBalBscSt 20000 taxes 60000; if pBalBscSt
        /// covers all of dSt10, nothing is set. Each call adds to dIncm_Spcl again.
        /// </summary>
        public void Get_TaxSt10pc(double pBalBscSt)
        {
            double Pc = DicParamSlabs[(int)2009 + "TaxPc_St111A"].DblValue;
            Give_NetIncm_Cg netIcg = new Give_NetIncm_Cg(DicCurrFnlVals);
            double fSt = netIcg.dSt10;
            fSt -= pBalBscSt;
            if (fSt > 0)
            {
                dSt10onAmt = fSt;
                dTax_St10Pc = (fSt * Pc) / 100;
                dIncm_Spcl += dSt10onAmt;
            }
        }
        private void Get_TaxOnBalIncm()
        {
            Give_NetIncmWo_LtSt netiOthr = new Give_NetIncmWo_LtSt(DicCurrFnlVals);
            Give_NetIncm_Cg netIcg = new Give_NetIncm_Cg(DicCurrFnlVals);
            // Two figures are built here. dNetI4Slab includes all of dNetCg and only decides
            // whether any tax is due. dNetI includes only dStNorm and is the amount actually
            // taxed, so dNetLtI and dSt10 stay out of the slab tax.
            double dNetI4Slab = netiOthr.dNetIaf_6a + netIcg.dNetCg;
            double dNetI = netiOthr.dNetIaf_6a + netIcg.dStNorm;
            dNetI += dAgrIncm + dAopIncm;
            // The flat-rate amounts are taken out because Get_TaxLottery and Get_TaxAnonyDontn tax
            // them separately.
            dNetI -= dLottryAmt + mAnonyDontn;
            double Xmpt11Val = TaxUtils.Pick1StoredFnlValue(DicCurrFnlVals, "FnlOrg_Xmpt11_DmdI");
            double Xmpt11Cmps = TaxUtils.Pick1StoredFnlValue(DicCurrFnlVals, "FnlOrg_Xmpt11_CT");
            double SpclRtIncm = TaxUtils.Pick1StoredFnlValue(DicCurrFnlVals, "FnlOrg_SpclRtIncm");
            // Worked example: dNetIaf_6a 400000, dStNorm 20000, dLottryAmt 10000, Xmpt11Val 5000,
            // Xmpt11Cmps 2000 and SpclRtIncm 3000, with all other amounts 0, give dNetI 410000.
            dNetI += Xmpt11Val - Xmpt11Cmps - SpclRtIncm;
            // When dNetI4Slab is 0 or below, dFnlBalIncm and dTax_BalIncm keep the 0 set in the
            // constructor.
            if (dNetI4Slab > 0)
            {
                dFnlBalIncm = dNetI;
                dTax_BalIncm = TaxUtils.FindTax(dNetI, 2009, sStatus, DicParamSlabs, sMargnl, mClyAll);
            }
        }
        public void Get_TaxOnMatCr()
        {
            // fTaxApl totals the taxes computed so far. dTax_St10Pc is 0 unless Get_TaxSt10pc has
            // already run.
            double fTaxApl = dTax_Lotry + dTax_St10Pc + dTax_LtG10 + dTax_LtG20 + dTax_BalIncm;
            dBukProfit = TaxUtils.Pick1StoredFnlValue(DicCurrFnlVals, "FnlOrg_BpBukProf");
            dBukPAfAgrI = dBukProfit - dAgrIncm;
            // A negative remainder is floored at 0. For example, dBukProfit 500000 and dAgrIncm
            // 100000 leave 400000; at a rate of 10, that gives 40000 before FormatHelper.Rounding.
            dBukPAfAgrI = dBukPAfAgrI <= 0 ? 0 : dBukPAfAgrI;
            dBukPpc = DicParamSlabs[(int)2009 + "TaxPc_BukProf"].DblValue;
            dBukProfTax = FormatHelper.Rounding(dBukPAfAgrI * (dBukPpc / 100), -1);
            // bMatApplcbl is only ever set to true here, so a later call with lower figures does
            // not clear it.
            if (dBukProfTax > fTaxApl) { bMatApplcbl = true; }
        }
    }
    /// <summary>
    /// Divides the first-slab amount in a fixed order: ordinary net income first, then dNetLtI,
    /// then dSt10. Each later amount only gets what the earlier ones left. For statuses matching
    /// LTOBP nothing is computed, and all three figures stay 0.
    /// </summary>
    internal class Give_BasicBal
    {
        #region private variables
        private Dictionary<string, Anx_Fnl_Vals> mDicStoredFnlVals;
        private Dictionary<string, ParamSlab> mDicParamSlabs;
        private Give_NetIncmWo_LtSt cNetI_Othr;
        private Give_NetIncm_Cg cNetI_Cg;
        private Mst_Cly_Off mClyAll;
        private double mAnonyDontn;
        private string ResStatus;
        #endregion
        #region public variables
        public double dBasicBal;
        public double dBalBasic4LT;
        public double dBalBasic4ST;
        public double mLottryAmt;
        #endregion
        public Give_BasicBal(Dictionary<string, Anx_Fnl_Vals> pDicStordFnlVal, Dictionary<string, ParamSlab> htPslab, Mst_Cly_Off pClyAll, double pLottryAmt, double pAnonyDontn, string pResStatus)
        {
            mDicStoredFnlVals = pDicStordFnlVal;
            mDicParamSlabs = htPslab;
            mClyAll = pClyAll;
            mLottryAmt = pLottryAmt;
            mAnonyDontn = pAnonyDontn;
            ResStatus = pResStatus;
            dBasicBal = 0;
            dBalBasic4LT = 0;
            dBalBasic4ST = 0;
            cNetI_Othr = new Give_NetIncmWo_LtSt(mDicStoredFnlVals);
            cNetI_Cg = new Give_NetIncm_Cg(mDicStoredFnlVals);
            Cal_BasicBal();
        }
        private void Cal_BasicBal()
        {
            string sStatus = mClyAll.Status;
            int ResStatus = mClyAll.Res_Status;
            string sCurrNxtYear = (2009).ToString();
            if (!Status.IsStatusTrue(sStatus, "LTOBP"))
            {

                double dAgrIncm = TaxUtils.Pick1StoredFnlValue(mDicStoredFnlVals, "FnlOrg_AgrI");
                double dNetIaf_6a = cNetI_Othr.dNetIaf_6a;
                double dStNrm = cNetI_Cg.dStNorm;
                double dNetI = dNetIaf_6a + dStNrm - (mLottryAmt + mAnonyDontn);
                // C uses the _C slab key. Any other status defaults to _I, which becomes Snr for a
                // senior, or else Wmn when SofIUtils.IsWomenAsse agrees.
                string sKeySlab1 = sCurrNxtYear + "TxSlab1_C";
                if (sStatus != "C")
                {
                    sKeySlab1 = sCurrNxtYear + "TxSlab1_I";
                    if (mClyAll.IsSeniorCtzn(Convert.ToInt32(sCurrNxtYear)))
                    {
                        sKeySlab1 = sCurrNxtYear + "TxSlab1Snr";
                    }
                    else if (SofIUtils.IsWomenAsse(sStatus, mClyAll.ClyPersonal.Sex, mClyAll.Res_Status))
                    {
                        sKeySlab1 = sCurrNxtYear + "TxSlab1Wmn";
                    }
                }
                double fSlb1 = mDicParamSlabs[sKeySlab1].DblValue;
                double fSlbAmt = 0;
                // For example, with fSlb1 150000 and dNetI 100000, dBasicBal is 100000 and 50000
                // stays in fSlbAmt. A dNetI of 200000 takes all 150000. A dNetI of 0 or below
                // leaves dBasicBal at 0, so the whole slab stays free.
                if (dNetI > 0 && dNetI < fSlb1)
                {
                    dBasicBal = dNetI;
                }
                else if (dNetI > 0 && dNetI >= fSlb1)
                {
                    dBasicBal = fSlb1;
                }
                fSlbAmt = fSlb1 - dBasicBal;
                // The local ResStatus is mClyAll.Res_Status, and a value of 2 keeps both shares at
                // 0. Continuing the example above, dNetLtI 30000 takes 30000 and leaves 20000.
                // Then dSt10 40000 gets only the remaining 20000.
                if (fSlbAmt > 0 && cNetI_Cg.dNetLtI > 0 && ResStatus != 2)
                {
                    dBalBasic4LT = Math.Min(cNetI_Cg.dNetLtI, fSlbAmt);
                    fSlbAmt -= dBalBasic4LT;
                }
                if (fSlbAmt > 0 && cNetI_Cg.dSt10 > 0 && ResStatus != 2)
                {
                    dBalBasic4ST = Math.Min(cNetI_Cg.dSt10, fSlbAmt);
                    fSlbAmt -= dBalBasic4ST;
                }
            }
        }
    }
    internal class Give_NetIncmWo_LtSt
    {
        #region private variables
        private Dictionary<string, Anx_Fnl_Vals> mDicStoredFinalVals;
        public double dNetIaf_6a;
        public double dNetIb4_6A;
        #endregion
        public Give_NetIncmWo_LtSt(Dictionary<string, Anx_Fnl_Vals> pDicStoredFinalVals)
        {
            mDicStoredFinalVals = pDicStoredFinalVals;
            dNetIb4_6A = 0;
            dNetIaf_6a = 0;
            Cal_NetIncm();
        }
        private void Cal_NetIncm()
        {
            double dSal = TaxUtils.Pick1StoredFnlValue(mDicStoredFinalVals, "FnlRslt_Sal");
            double dHP = TaxUtils.Pick1StoredFnlValue(mDicStoredFinalVals, "FnlRslt_Hp");
            double dBp = TaxUtils.Pick1StoredFnlValue(mDicStoredFinalVals, "FnlRslt_Bp");
            double dOs = TaxUtils.Pick1StoredFnlValue(mDicStoredFinalVals, "FnlRslt_Os");
            double dD6A = TaxUtils.Pick1StoredFnlValue(mDicStoredFinalVals, "FnlCal_D6A");
            // dSal is added as stored, even when negative, while dHP, dBp and dOs count only when
            // positive. For example, 300000, -20000, 50000 and 0 give 350000, and subtracting a
            // FnlCal_D6A of 40000 leaves dNetIaf_6a at 310000.
            dNetIb4_6A = dSal + (dHP > 0 ? dHP : 0) + (dBp > 0 ? dBp : 0) + (dOs > 0 ? dOs : 0);
            dNetIaf_6a = dNetIb4_6A - dD6A;
        }
    }
    internal class Give_NetIncm_Cg
    {
        #region private variables
        private Dictionary<string, Anx_Fnl_Vals> DicStoredFnlVals;
        #endregion
        #region public variables
        public double dNetCg;
        public double dNetLtI;
        public double dStActl;
        public double dNetStI;
        public double dStNorm;
        public double dSt10;
        #endregion
        public Give_NetIncm_Cg(Dictionary<string, Anx_Fnl_Vals> htStordFnlVal)
        {
            DicStoredFnlVals = htStordFnlVal;
            dNetCg = 0;
            dNetLtI = 0;
            dNetStI = 0;
            dStActl = 0;
            dStNorm = 0;
            dSt10 = 0;
            // Cal_NetIncm_Cg must run last, because it combines the dNetLtI and dStActl set by the
            // two calls before it.
            Cal_NetIncm_Lt();
            Cal_NetIncm_St();
            Cal_NetIncm_Cg();
        }
        private void Cal_NetIncm_Lt()
        {
            double dLTotl = TaxUtils.Pick1StoredFnlValue(DicStoredFnlVals, "FnlRslt_Lt");
            dNetLtI = dLTotl > 0 ? dLTotl : 0;
        }
        private void Cal_NetIncm_St()
        {
            double dSttl = TaxUtils.Pick1StoredFnlValue(DicStoredFnlVals, "FnlRslt_St");
            double dStptl = TaxUtils.Pick1StoredFnlValue(DicStoredFnlVals, "ST_10pcTot");
            dStActl = dSttl;
            // dStActl keeps the raw figure, even when negative, while the other three stay 0
            // unless FnlRslt_St is positive. For example, 100000 with ST_10pcTot 60000 gives
            // dStNorm 40000 and dSt10 60000. With ST_10pcTot 150000, the same figure gives dStNorm
            // 0 and dSt10 100000.
            if (dSttl > 0)
            {
                dNetStI = dSttl;
                dStNorm = dSttl;
                if (dStptl > 0)
                {
                    double dDiff = dSttl - dStptl;
                    dStNorm = dDiff <= 0 ? 0 : dDiff;
                    dSt10 = Math.Min(dSttl, dStptl);
                }
            }
        }
        private void Cal_NetIncm_Cg()
        {
            // This uses the raw dStActl, so a negative short-term figure reduces dNetLtI. The
            // total is floored at 0: 50000 and -70000 give 0.
            double dNetCg = dNetLtI + dStActl;
            this.dNetCg = dNetCg > 0 ? dNetCg : 0;
        }
    }
}
