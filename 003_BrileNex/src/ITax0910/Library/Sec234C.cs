/*
 * Works out a per-instalment charge for advance tax paid short of the required portion, and keeps
 * text lines showing how each figure was reached. The constructor stores its inputs and does all
 * the work at once; after that the object only holds results. WrkgSec234C goes on only when
 * dFnlAftrTds is above a threshold slab, then picks the four-instalment company path or the
 * three-instalment non-company path. Each path finds the required amount per instalment, either as
 * a flat percentage of dFnlAftrTds or by rebuilding tax from income through GvGti4_234C and
 * QtrTx_SL. It then compares that amount with the cumulative advance tax paid and writes the
 * charge into d234cAmt. QtrTx_SL hands its working text back through the shared fields sHd1 and
 * sHd2, so callers must read them right after each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Library
{
    internal class Sec234C {

        /// <summary>
        /// Stored final values keyed by name; apart from the constructor arguments, every amount
        /// used here is read from this through the TaxUtils pick helpers.
        /// </summary>
        private Dictionary<string, Anx_Fnl_Vals> mCurrFinalVals;
        /// <summary>
        /// Parameter table read with the dictionary indexer, so any key it lacks throws
        /// KeyNotFoundException and stops construction.
        /// </summary>
        private Dictionary<string, ParamSlab> mDicParamSlabs;

        /// <summary>
        /// dFnlAftrTds gates the whole computation, is the base in simple mode, and caps the
        /// required amount when the charge is worked out.
        /// </summary>
        private double dFnlAftrTds, dTxOnLotry, dRebAgr, dRebAOP, dReb8A,mTxOnAnonyDontn;
        /// <summary>
        /// When true, the required instalment is a flat percentage of dFnlAftrTds and is not
        /// rebuilt from quarterly income and gains.
        /// </summary>
        private bool bSimple234;
        private string msStatus;

        /// <summary>
        /// Sum of the four d234cAmt entries, set once at the end of the constructor.
        /// </summary>
        public double d234CTot;
        /// <summary>
        /// Charge per instalment; the non-company path fills only the first three, so the fourth
        /// stays 0 there.
        /// </summary>
        public double[] d234cAmt = new double[4];
        /// <summary>
        /// Working text per instalment; it stays empty when there is no shortfall or when the
        /// amount comes from mAst.
        /// </summary>
        public string[] s234cWrkg = new string[] { "", "", "", "" };
        /// <summary>
        /// sHd1 and sHd2 are overwritten by every QtrTx_SL call and appended to alWrkg by the
        /// caller straight afterwards.
        /// </summary>
        private string sHd1 = "", sHd2 = "",sHdSurCMrgl="",sMargnl;
        /// <summary>
        /// Working lines pile up here across all instalments in calculation order; nothing clears
        /// them.
        /// </summary>
        public ArrayList alWrkg = new ArrayList();
        private Mst_Cly_Off mClyAll;
        private MyTaxes mMyTax;
        /// <summary>
        /// The TxSec234_AB part of the AstPdInfo argument; a positive amount in it replaces the
        /// computed charge, and Copy_Rcvd_YN gates the company path when MAT applies.
        /// </summary>
        private Anx_Tax_Pd_Ast mAst;

        /// <summary>
        /// Instalments due before this date are skipped, and instalments due soon after it get a
        /// shorter month multiplier.
        /// </summary>
        private DateTime mDtOfIncorprn;

        /// <summary>
        /// pClyAll and pAst are dereferenced here, so both must be non-null; the result fields are
        /// ready as soon as construction returns.
        /// </summary>
        public Sec234C(Dictionary<string, ParamSlab> pSlabs,
            Dictionary<string, Anx_Fnl_Vals> htStoredFnlVal,
            double FnlAftrTds, double TxOnLotry, double RebAgr, double RebAOP, double Reb8A,
            bool Simple234, string sStat, string sMrgnl,
            Mst_Cly_Off pClyAll, MyTaxes pMyTax, AstPdInfo pAst, double pTxOnAnonyDontn) {

                mDicParamSlabs = pSlabs;
                mCurrFinalVals = htStoredFnlVal;

            dFnlAftrTds = FnlAftrTds;
            dTxOnLotry = TxOnLotry;
            dRebAgr=RebAgr;
            dRebAOP=RebAOP;
            dReb8A=Reb8A;
            bSimple234 = Simple234;
            msStatus=sStat;
            sMargnl=sMrgnl;
            mClyAll = pClyAll;
            mMyTax = pMyTax;
            mAst = pAst.TxSec234_AB;
            mTxOnAnonyDontn = pTxOnAnonyDontn;

            mDtOfIncorprn = pClyAll.Dt_Brth_Inco;
            
            // This must run before the sum below; if the gate in WrkgSec234C fails, d234cAmt stays
            // all zeros and the total is 0.
            WrkgSec234C();
            d234CTot=d234cAmt[0]+d234cAmt[1]+d234cAmt[2]+d234cAmt[3];
        }

        /// <summary>
        /// The comparison is strict, so a dFnlAftrTds equal to the SI_Sec234CSlb1 value gives no
        /// charge at all.
        /// </summary>
        private void WrkgSec234C(){
            if (dFnlAftrTds> mDicParamSlabs["SI_Sec234CSlb1"].DblValue){
                if (Status.IsStatusTrue(msStatus, "LTO")){
                    // A company with MAT applicable gets a charge only when the mAst copy-received
                    // flag is Y; otherwise every amount stays 0.
                    if (mMyTax.bMatApplcbl==false || (mMyTax.bMatApplcbl && mAst.Copy_Rcvd_YN==eYN.Y))
                        WrkgSec234C_Co();                        
                } else {
                    WrkgSec234C_NonCo();
                }
            }
        }

        /// <summary>
        /// Company version over four instalments, each measured against the cumulative totals for
        /// that instalment.
        /// </summary>
        private void WrkgSec234C_Co() {
            
            // dStD collects the CGST quarterly values and goes to QtrTx_SL as its short-term
            // argument; dStQ collects the CGLT values and goes as the long-term argument.
            double[] dStQ = new double[4];
            double[] dStD = new double[4];
            double[] dQtrTaxStUL= new double[4];
            // hlpPc holds the required cumulative percentage per instalment; hlpQtr holds the rate
            // multiplier per instalment, which may be replaced by a month count below.
            double[] hlpPc = new double[4];
            double[] hlpQtr = new double[4];
            // Position i of dAst overrides the computed charge for instalment i when it is
            // positive.
            double[] dAst = new double[4] { mAst.Rs_Tax, mAst.Rs_EduCss, mAst.Rs_SurC , mAst.Rs_Int };

            double dtQTot = 0,dNetIncm=0,dAddlAdv=0;

            hlpPc[0] = mDicParamSlabs["SI_Sec234C_Co_Pc1"].DblValue;
            hlpPc[1] = mDicParamSlabs["SI_Sec234C_Co_Pc2"].DblValue;
            hlpPc[2] = mDicParamSlabs["SI_Sec234C_Co_Pc3"].DblValue;
            hlpPc[3] = mDicParamSlabs["SI_Sec234C_Co_Pc4"].DblValue;

            hlpQtr[0] = mDicParamSlabs["SI_Sec234C_Co_Pc5"].DblValue;
            hlpQtr[1] = mDicParamSlabs["SI_Sec234C_Co_Pc6"].DblValue;
            hlpQtr[2] = mDicParamSlabs["SI_Sec234C_Co_Pc7"].DblValue;
            hlpQtr[3] = mDicParamSlabs["SI_Sec234C_Co_Pc8"].DblValue;

            // Applied only to the first two instalments when testing for a shortfall.
            double dHalflyPc = mDicParamSlabs["SI_Sec234C_Co_Pc9"].DblValue;
            // get variables from stored final calc ----------start
            double dTds=TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"FnlOrg_Tds");
            double dTcs=TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"FnlOrg_Tcs");
            double dMat =TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"Clmd_UL_Mat");

            // Running totals: entry i is everything paid up to instalment i, e.g. payments 10, 20,
            // 30, 40 give 10, 30, 60, 100.
            dQtrTaxStUL[0] = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"AdvTaxB15_6");
            dQtrTaxStUL[1] = dQtrTaxStUL[0] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "AdvTaxB15_9"); 
            dQtrTaxStUL[2] = dQtrTaxStUL[1] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "AdvTaxB15_12");
            dQtrTaxStUL[3] = dQtrTaxStUL[2] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "AdvTaxB15_3");

            double dUlFrmStL_Q = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"Clmd_FromSt_PrvLoss_Tot");
            double dUlFrmLtL_Q = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"Clmd_FromLt_PrvLoss_Tot");
            double dUlFrmHp_Q = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"Clmd_FromHp_PrvLoss_Tot");
            double dUlFrmBp_Q = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"Clmd_FromBp_PrvLoss_Tot");
            double dUlFrmOs_Q = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"Clmd_FromOs_PrvLoss_Tot");

            double dDpr_UL = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"Clmd_UL_Dpr");
            double dSI_UL = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"Clmd_UL_SpecI");
            
            // The quarterly gains are only loaded when at least one of the two flags is false;
            // when both are set, the arrays stay at zero.
            if (bSimple234==false || mMyTax.bMatApplcbl == false) {
                dStQ[0] = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"CGLT_Q15J");
                dStQ[1] = dStQ[0] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"CGLT_Q15S");
                dStQ[2] = dStQ[1] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"CGLT_Q15D");
                dStQ[3] = dStQ[2] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"CGLT_Q15M");

                dStD[0] = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"CGST_Q15J");
                dStD[1] = dStD[0] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"CGST_Q15S");
                dStD[2] = dStD[1] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"CGST_Q15D");
                dStD[3] = dStD[2] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"CGST_Q15M");

                // Deemed short-term income is added only to the last running total, so it affects
                // only the final instalment.
                double dToDp = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals,"FnlOrg_STDeemI");
                if (dToDp > 0)
                    dStD[3] = dStD[3] + dToDp;
            }
            // get variables from stored final calc ----------end

            DateTime[] dtQtrEnd = new DateTime[] {
                new DateTime(ConstantsYears.PYr, 6, 15),
                new DateTime(ConstantsYears.PYr, 9, 15),
                new DateTime(ConstantsYears.PYr, 12, 15),
                new DateTime(2009, 3, 15),
                new DateTime(2009, 3, 31)};
            
            double dAadv, dQ4, dMin234_3,dSLstAdv,dNetDue2,dSChrg=0; int qtrDays;
            for (int iQtr = 0; iQtr < 4; iQtr++) {
                dMin234_3 = 0;dAadv = 0;dQ4=0;dSLstAdv=0;dSChrg = 0; 

                // The default multiplier is 3 for the first three instalments and 1 for the last.
                // It shrinks only when incorporation falls less than 62 days before the due date.
                // In the same year, a due month of 9 and an incorporation month of 8 give 9 - 8 +
                // 1 = 2; across a year boundary it is fixed at 2.
                if (mDtOfIncorprn <=dtQtrEnd[iQtr]) {
                    qtrDays = iQtr < 3 ? 3 : 1;
                    TimeSpan ts = dtQtrEnd[iQtr].Subtract(mDtOfIncorprn.Date);
                    if (ts.Days < 62 && iQtr < 3) {
                        if (dtQtrEnd[iQtr].Year == mDtOfIncorprn.Year) {
                            qtrDays = dtQtrEnd[iQtr].Month - mDtOfIncorprn.Month + 1;
                        }else {
                            qtrDays = 2;
                        }
                        hlpQtr[iQtr] = qtrDays;
                    }   
                }
                    
                string sHd;
            
                // Flat mode: for example 15% of 100000 is 15000. If incorporation is after the due
                // date, neither branch runs and dAadv stays 0, so no shortfall is found.
                if (mDtOfIncorprn <= dtQtrEnd[iQtr] && (bSimple234 || mMyTax.bMatApplcbl)) {
                    dAadv = hlpPc[iQtr] / 100 * dFnlAftrTds;
                    dAadv = dAadv < 0 ? 0 : FormatHelper.Rounding(dAadv,0);
                    dQ4 = dAadv;
                    sHd = hlpPc[iQtr] + "% of " + dFnlAftrTds + "/- = " + dAadv + (bSimple234?"/-  (Simple 234='Yes)":"");
                    alWrkg.Add(sHd);
                }else if (mDtOfIncorprn <=dtQtrEnd[iQtr]){
                    // Income for the rebuild is current income less the unabsorbed house,
                    // business, other-source, depreciation and SpecI losses.
                    dNetIncm=GvGti4_234C();
                    dNetIncm=dNetIncm-(dUlFrmHp_Q + dUlFrmBp_Q + dUlFrmOs_Q + dDpr_UL+dSI_UL);
                    dtQTot=dRebAgr+dRebAOP+dReb8A;
                    // QtrTx_SL sets sHd1 and sHd2 as a side effect, so the two Add calls must come
                    // after it.
                    double[] retTax=QtrTx_SL(iQtr, dStD[iQtr], dStQ[iQtr], dUlFrmStL_Q, dUlFrmLtL_Q, dNetIncm, dtQTot);
                    double dTaxSt = retTax[0] + dTxOnLotry + mTxOnAnonyDontn;
                    double dTaxLt = retTax[1];
                    double dSurTax = retTax[2];
                    dSChrg = retTax[3];
                    alWrkg.Add(sHd1);
                    alWrkg.Add(sHd2);
                    // Net due is the ordinary tax (with lottery and anonymous-donation tax), the
                    // long-term tax and the flat short-term tax, minus the rebates.
                    dNetDue2 = dTaxSt + dTaxLt + dSChrg - dtQTot;
                    double db, ds;
                    db = 2;
                    ds = 1;
                    // An extra 2% plus 1% of net due plus surcharge is added, e.g. 100000 gives
                    // 2000 + 1000 = 3000.
                    dMin234_3 = dNetDue2 + dSurTax;
                    if (dMin234_3 > 0) {
                        dSLstAdv = FormatHelper.Rounding(db * dMin234_3 / 100, 0);
                        dAadv = FormatHelper.Rounding(ds * dMin234_3 / 100, 0);
                        dAddlAdv = dSLstAdv + dAadv;
                    }
                    // TDS, TCS and the MAT credit are taken off, and the result is floored at zero
                    // and rounded.
                    dQ4= dNetDue2 + dSurTax+dAddlAdv - (dTds + dTcs + dMat);
                    dQ4 = dQ4 < 0 ? 0 : FormatHelper.Rounding(dQ4,0);
                    sHd = "  b) (-)Reb: Agr+Aop+8A+88E=" + (dRebAgr + dRebAOP + dReb8A)
                        + ", (+)SurC=" + dSurTax
                        + ", (-)Tds+Mat=" + (dTds + dTcs) + "+" + dMat;
                    alWrkg.Add(sHd);
                    dAadv = hlpPc[iQtr] / 100 * dQ4;
                    dAadv = dAadv < 0 ? 0 : FormatHelper.Rounding(dAadv, 0);
                    if (hlpPc[iQtr].Equals(100))
                        sHd = "  c) Minm." + hlpPc[iQtr] + "% of " + dQ4 + " (a&b) = " + dAadv + "/-" + "  & Rs." + dFnlAftrTds + "/-";
                    else
                        sHd = "  c) " + hlpPc[iQtr] + "% of " + dQ4 + " (a&b) = " + dAadv + "/-";
                    alWrkg.Add(sHd);
                }
                // For example, with dAadv 30000 and dHalflyPc 40, the first two instalments are
                // tested against 12000, while later ones are tested against the full 30000.
                if (iQtr < 2)
                    dMin234_3 = dAadv * dHalflyPc / 100;
                else
                    dMin234_3 = dAadv;
                // The charge is the multiplier times the gap between the required amount and the
                // amount paid, with the required amount first rounded by Round100 and capped by
                // the rounded dFnlAftrTds. For example, required 30000, paid 10000 and multiplier
                // 3 give 3 x 20000 / 100 = 600.
                if (dQtrTaxStUL[iQtr] < dMin234_3) {
                    double lDum = TaxUtils.Round100(dAadv), lDum2 = TaxUtils.Round100(dFnlAftrTds);
                    lDum = Math.Min(lDum, lDum2);
                    lDum2 = hlpQtr[iQtr] * (lDum- dQtrTaxStUL[iQtr]) / 100;
                    // A positive assessed amount replaces the computed one and leaves the working
                    // text empty.
                    if(dAst[iQtr]>0) {
                        d234cAmt[iQtr] = dAst[iQtr];
                    } else {
                        d234cAmt[iQtr] = lDum2 < 0 ? 0 : lDum2;
                        s234cWrkg[iQtr] = "(" + hlpQtr[iQtr] + "% x (" + lDum + " - " + dQtrTaxStUL[iQtr] + "))";
                    }
                }
            }
        }

        /// <summary>
        /// Non-company version over three instalments; it subtracts no MAT credit but adds
        /// education cess.
        /// </summary>
        private void WrkgSec234C_NonCo() {

            double[] dStQ = new double[4];
            double[] dStD = new double[4];
            double[] dQtrTaxStUL = new double[4];
            double[] hlpPc = new double[4];
            double[] hlpQtr = new double[4];

            // Cess percentages are looked up under this prefix joined to the parameter name.
            string sPrefix = "2009";
            string sEduCss = sPrefix + "EduCss_Pc1";
            string sSEduCss = sPrefix + "SEduCss_Pc1";
            
            double dEduCssPc = mDicParamSlabs[sEduCss].DblValue;
            double dSEduCssPc = mDicParamSlabs[sSEduCss].DblValue;

            // Position i overrides instalment i, so the three entries line up with the three
            // instalments.
            double[] dAst = new double[3] { mAst.Rs_EduCss, mAst.Rs_SurC , mAst.Rs_Int };

            double dtQTot = 0, dNetIncm = 0;

            double dNetDue2 = 0, dSChrg = 0;
            // A status with "BP" turns on the incorporation-date checks; without it, every
            // instalment is computed whatever the date.
            bool bDone = Status.IsStatusTrue(msStatus, "BP");

            hlpPc[0] = mDicParamSlabs["SI_Sec234C_O_Pc1"].DblValue;
            hlpPc[1] = mDicParamSlabs["SI_Sec234C_O_Pc2"].DblValue;
            hlpPc[2] = mDicParamSlabs["SI_Sec234C_O_Pc3"].DblValue;

            hlpQtr[0] = mDicParamSlabs["SI_Sec234C_O_Pc4"].DblValue;
            hlpQtr[1] = mDicParamSlabs["SI_Sec234C_O_Pc5"].DblValue;
            hlpQtr[2] = mDicParamSlabs["SI_Sec234C_O_Pc6"].DblValue;

            // get variables from stored final calc ----------start
            dQtrTaxStUL[0] = TaxUtils.PickAllStoredFnlValue(mCurrFinalVals, "AdvTaxB15_6", "AdvTaxB15_9");
            dQtrTaxStUL[1] = dQtrTaxStUL[0] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "AdvTaxB15_12");
            dQtrTaxStUL[2] = dQtrTaxStUL[1] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "AdvTaxB15_3");

            double dUlFrmStL_Q = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "Clmd_UL_St");
            double dUlFrmLtL_Q = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "Clmd_UL_Lt");
            double dUlFrmHp_Q = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "Clmd_UL_Hp");
            double dUlFrmBp_Q = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "Clmd_UL_Bp");
            double dUlFrmOs_Q = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "Clmd_UL_Os");

            double dDpr_UL = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "Clmd_UL_Dpr");
            double dSI_UL = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "Clmd_UL_SpecI");
            
            double dTds = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_Tds");
            double dTcs = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_Tcs");

            // Gains are loaded only when not in simple mode; in simple mode they stay at zero.
            if (bSimple234 == false) {
                dStQ[0] = TaxUtils.PickAllStoredFnlValue(mCurrFinalVals, "CGLT_Q15J", "CGLT_Q15S");
                dStQ[1] = dStQ[0] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "CGLT_Q15D");
                dStQ[2] = dStQ[1] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "CGLT_Q15M");

                dStD[0] = TaxUtils.PickAllStoredFnlValue(mCurrFinalVals, "CGST_Q15J", "CGST_Q15S");
                dStD[1] = dStD[0] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "CGST_Q15D");
                dStD[2] = dStD[1] + TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "CGST_Q15M");

                double dToDp = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_STDeemI");
                // As in the company path, deemed short-term income goes only into the last running
                // total.
                if (dToDp > 0)
                    dStD[2] = dStD[2] + dToDp;
            }

            // get variables from stored final calc ----------end

            DateTime[] dtQtrEnd = new DateTime[] {
                new DateTime(ConstantsYears.PYr, 9, 15),
                new DateTime(ConstantsYears.PYr, 12, 15),
                new DateTime(2009,3,15),
                new DateTime(2009,03,31)};
            
            double dAadv, dQ4, dMin234_3; int qtrDays;
            for (int iQtr = 0; iQtr < 3; iQtr++)
            {
                dMin234_3 = 0;
                dAadv = 0;
                dQ4 = 0;
                dSChrg = 0;

                if (bDone && mDtOfIncorprn<=dtQtrEnd[iQtr]) {
                    qtrDays = iQtr < 3 ? 3 : 1;
                    TimeSpan ts = dtQtrEnd[iQtr].Subtract(mDtOfIncorprn.Date);
                    if (ts.Days < 62 && iQtr < 3) {
                        if (dtQtrEnd[iQtr].Year == mDtOfIncorprn.Year) {
                            qtrDays = dtQtrEnd[iQtr].Month - mDtOfIncorprn.Month + 1;
                        } else {
                            qtrDays = 2;
                        }
                        hlpQtr[iQtr] = qtrDays;
                    }
                }

                string sHd;
                // Flat mode applies to every instalment when "BP" is absent, and only to
                // instalments due on or after incorporation when it is present.
                if (bSimple234 && ((bDone && mDtOfIncorprn <=dtQtrEnd[iQtr]) || !bDone))
                {
                    dAadv = hlpPc[iQtr] / 100 * dFnlAftrTds;
                    dAadv = dAadv < 0 ? 0 : FormatHelper.Rounding(dAadv,0);
                    dQ4 = dAadv;
                    sHd = hlpPc[iQtr] + "% of " + dFnlAftrTds + "/- = " + dAadv + "/-" + "  (Simple 234='Yes)";
                    alWrkg.Add(sHd);
                }
                else if((bDone && mDtOfIncorprn <=dtQtrEnd[iQtr]) || !bDone)
                {
                    // Same rebuild as the company path, using this path's unabsorbed-loss keys.
                    dNetIncm = GvGti4_234C();
                    dNetIncm = dNetIncm - (dUlFrmHp_Q + dUlFrmBp_Q + dUlFrmOs_Q + dDpr_UL + dSI_UL);
                    dtQTot = dRebAgr + dRebAOP + dReb8A;
                    double[] retTax = QtrTx_SL(iQtr, dStD[iQtr], dStQ[iQtr], dUlFrmStL_Q, dUlFrmLtL_Q, dNetIncm, dtQTot);
                    double dTaxSt = retTax[0] + dTxOnLotry + mTxOnAnonyDontn;
                    double dTaxLt = retTax[1];
                    double dSurTax = retTax[2];
                    dSChrg = retTax[3];
                    alWrkg.Add(sHd1);
                    alWrkg.Add(sHd2);

                    dNetDue2 = dTaxSt + dTaxLt + dSChrg - dtQTot;

                    dMin234_3 = dNetDue2 + dSurTax;
                    // Both cess amounts are worked on net due plus surcharge, e.g. 50000 at 2% and
                    // 1% gives 1000 + 500.
                    double dEduCss = FormatHelper.Rounding(dEduCssPc * dMin234_3 / 100, 0);
                    double dSEduCss = FormatHelper.Rounding(dSEduCssPc * dMin234_3 / 100, 0);
                    double dTtl_EduCss = dEduCss + dSEduCss;

                    // Only TDS and TCS are taken off here, and the result is floored at zero.
                    dQ4 = dMin234_3 + dTtl_EduCss - dTds - dTcs;
                    dQ4 = dQ4 < 0 ? 0 : FormatHelper.Rounding(dQ4, 0);

                    sHd = "b) (-)Reb: Agr+Aop+8A=" + (dRebAgr + dRebAOP + dReb8A)
                        + ", (+)SurC=" + dSurTax + ", (+)EduCss=" + dTtl_EduCss
                        + ", (-)Tds=" + (dTds + dTcs);
                    alWrkg.Add(sHd);

                    // This line is added only when sHdSurCMrgl has content.
                    if (FormatHelper.hasContent(sHdSurCMrgl))
                        alWrkg.Add(sHdSurCMrgl);

                    dAadv = hlpPc[iQtr] / 100 * dQ4;
                    dAadv = dAadv < 0 ? 0 : FormatHelper.Rounding(dAadv, 0);
                    
                    if (hlpPc[iQtr].Equals(100))
                        sHd = "c) Minm." + hlpPc[iQtr] + "% of " + dQ4 + " (a&b) = " + dAadv + "/-" + "  & Rs." + dFnlAftrTds + "/-";
                    else
                        sHd = "c) " + hlpPc[iQtr] + "% of " + dQ4 + " (a&b) = " + dAadv + "/-";
                    alWrkg.Add(sHd);
                }

                // There is no half-yearly reduction here; each instalment is tested against its
                // full required amount.
                dMin234_3 = dAadv;
                
                if (dQtrTaxStUL[iQtr] < dMin234_3)
                {
                    double lDum = TaxUtils.Round100(dAadv), lDum2 = TaxUtils.Round100(dFnlAftrTds);
                    lDum = Math.Min(lDum, lDum2);
                    lDum2 = hlpQtr[iQtr] * (lDum - dQtrTaxStUL[iQtr]) / 100;
                    if (dAst[iQtr] > 0)
                    {
                        d234cAmt[iQtr] = dAst[iQtr];
                    }
                    else
                    {
                        d234cAmt[iQtr] = lDum2 < 0 ? 0 : lDum2;
                        s234cWrkg[iQtr] = "(" + hlpQtr[iQtr] + "% x (" + lDum + " - " + dQtrTaxStUL[iQtr] + "))";
                    }
                }
            }
        }

        /// <summary>
        /// Adds up the income heads from stored values and floors house, business and other sources
        /// at zero (salary is not floored). It adds AOP tax, agricultural income and the DmdI
        /// exemption. It then takes off current-year losses set off, the CT exemption and the
        /// deemed 6A amount, and floors the total at zero.
        /// </summary>
        private double GvGti4_234C(){
            double dNetIncm = 0;
            double dLtCgOth;
            double dSalary = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_Sal");
            double dHp = TaxUtils.PickAllStoredFnlValue(mCurrFinalVals, "FnlOrg_HpS", "FnlOrg_HpO");
            double dBp_F_I = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_BpSPF");
            double dBp = TaxUtils.PickAllStoredFnlValue(mCurrFinalVals, "FnlOrg_BP");
            
            // When PickIfStoredFnlValue yields null for "FnlOrg_BP", business income falls back to
            // the FnlOrg_BpSPF value.
            var objBp = TaxUtils.PickIfStoredFnlValue(mCurrFinalVals, "FnlOrg_BP");
            if (objBp == null) { dBp = dBp_F_I;}    

            double dOs = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_OS");
            double dLtry = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "Os_LotryIncm");
            double dDeem6A = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlCal_D6A");
            double dTaxOnAop = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_AOP");
            double dAgrIncm = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_AgrI");
            double dCT11Xmpt = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_Xmpt11_CT"),
                    dDI11Xmpt = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_Xmpt11_DmdI");
            
            // A positive FnlOrg_SI amount is added to business income; a negative one is treated
            // as zero.
            double dLtCg = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_SI");
            dLtCg = dLtCg < 0 ? 0 : dLtCg;
            if (dLtCg > 0) {
                double dSpec = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "UL_FnlOrg_Spec");
                dLtCgOth = 0.0;
                if (dSpec > 0)
                {
                    dLtCgOth = Math.Min(dLtCg, dSpec);
                }
                dBp += dLtCg;
            }

            double dClmdUL = TaxUtils.PickAllStoredFnlValue(mCurrFinalVals, "Clmd_CurLoss_FromSal", 
                "Clmd_CurLoss_FromHp", "Clmd_CurLoss_FromBp", "Clmd_CurLoss_FromOs");
            
            dHp = dHp > 0 ? dHp : 0;
            dBp = dBp > 0 ? dBp : 0;
            dOs = dOs > 0 ? dOs : 0;
            dNetIncm = dSalary + dHp + dBp + dOs 
                + dTaxOnAop + dAgrIncm  + dDI11Xmpt
                - (dClmdUL  + dCT11Xmpt 
                + dDeem6A);
            dNetIncm = dNetIncm < 0 ? 0 : dNetIncm;
            return dNetIncm;
        }

        /// <summary>
        /// Returns the deemed short-term income, plus dStQ for company instalments 0 and 1 or
        /// non-company instalment 0. The &amp;&amp; checks bind before the ||. The second element
        /// is always 0.
        /// </summary>
        private double[] GvSt4_234C(int iQtr, string sCo_Non, double dStQ)
        {
            double dStno, dStD;
            dStD = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "FnlOrg_STDeemI");
            dStno = 0;
            if (sCo_Non == "C" && iQtr < 2 || sCo_Non == "N" && iQtr == 0)
                dStD = dStD + dStQ;
            dStD = dStD < 0 ? 0 : dStD;
            dStno = dStno < 0 ? 0 : dStno;
            return new double[] { dStD, dStno };
        }

        /// <summary>
        /// Returns, in this order, the ordinary slab tax, the long-term tax, the surcharge and the
        /// flat 10% short-term tax, and fills sHd1 and sHd2. The outcome depends on which of the
        /// short-term and long-term quarterly amounts are positive.
        /// </summary>
        private double[] QtrTx_SL(int iQtr, double dQtrST, double dQtrLT, double dClmdUL_St, double dClmdUL_Lt, double dOthrIncm, double dTotReb) {
            
            Give_NetIncm_Cg cGh = new Give_NetIncm_Cg(mCurrFinalVals);
                        
            // The long-term rate is 20 when the stored 20% long-term tax is positive, otherwise
            // 10.
            double dLtG=mMyTax.dTax_LtG20 >0? 20 : 10 ;
            double dTaxLt=0,dTaxSt=0; 
            double dNetIncm = dOthrIncm,dStUnLNorm=0,dStUnL10=0;
            double dLtUnL=0,dTStUnL=0,dTaxStUnl=0,dStUnLNorm_Tx=0;
            double dLotry = TaxUtils.Pick1StoredFnlValue(mCurrFinalVals, "Os_LotryIncm");
            string strLtxtStr = dTxOnLotry > 0 ? "+LotryTx=" + dTxOnLotry : "";
            string strAno = mTxOnAnonyDontn > 0 ? "+AnonymousDontnTx=" + mTxOnAnonyDontn : "";

            // Lottery income is removed from slab income because callers add its tax separately
            // through dTxOnLotry.
            double dOrgI = dOthrIncm - dLotry;
            dTaxStUnl=TaxUtils.FindTax(dOrgI, 2009, msStatus, mDicParamSlabs,sMargnl, mClyAll);
            
            // These defaults stand when neither gain is positive; in that case dNetIncm stays
            // dOthrIncm.
            sHd1="ST-UnL="+0+", LT-UnL="+0+", OI="+dOrgI;
            sHd2="a) Tax : LT="+dTaxLt+" @"+dLtG+"%, OI="+dTaxStUnl+", Tot="+(dTaxLt+dTaxStUnl)+strLtxtStr+strAno;
            // Short-term gain is reduced by its claimed loss. When cGh.dStNorm is not positive, it
            // is taxed at a flat 10% and kept out of slab income, e.g. 50000 less 10000 gives
            // 40000 and a tax of 4000.
            if (dQtrST>0 && dQtrLT>0 ) {
                dStUnLNorm=dQtrST-dClmdUL_St;
                dStUnLNorm=dStUnLNorm<=0 ? 0 : dStUnLNorm;
                if(cGh.dStNorm<=0) {
                    dStUnL10=dStUnLNorm;dStUnLNorm=0;
                    dStUnLNorm_Tx=10;
                    dTStUnL = FormatHelper.Rounding(dStUnL10 * dStUnLNorm_Tx/100, 0);    
                }     
                
                dTaxStUnl=TaxUtils.FindTax(dOrgI+dStUnLNorm, 2009, msStatus, mDicParamSlabs,sMargnl, mClyAll);
                dLtUnL=dQtrLT-dClmdUL_Lt; dLtUnL=dLtUnL<=0 ? 0 : dLtUnL;                    
                dTaxLt = FormatHelper.Rounding(dLtUnL * dLtG/100, 0);
                
                sHd1="ST-UnL="+dStUnLNorm+", LT-UnL="+dLtUnL+", OI="+dOrgI;
                sHd2="a) Tax : LT="+dTaxLt+" @"+dLtG+"%, ST 10%="+dTStUnL+", OI="+dTaxStUnl+", Tot="+(dTaxLt+dTStUnL+dTaxStUnl)+strLtxtStr+strAno;
                dNetIncm = dOrgI + dStUnLNorm + dStUnL10 + dLtUnL;
            }else if (dQtrST>0 && dQtrLT<=0 ){
                dStUnLNorm=dQtrST-dClmdUL_St;
                dStUnLNorm=dStUnLNorm<=0 ? 0 : dStUnLNorm;
                if(cGh.dStNorm<=0) {
                    dStUnL10=dStUnLNorm;dStUnLNorm=0;
                    dStUnLNorm_Tx=10;
                    dTStUnL = FormatHelper.Rounding(dStUnL10 * dStUnLNorm_Tx/100, 0);    
                }  
                
                dTaxStUnl=TaxUtils.FindTax(dOrgI+dStUnLNorm, 2009, msStatus, mDicParamSlabs,sMargnl, mClyAll);
                
                sHd1="ST-UnL="+dStUnLNorm+", LT-UnL="+0+", OI="+dOrgI;
                sHd2="a) Tax : LT="+0+" @0%, ST 10%="+dTStUnL+", OI="+dTaxStUnl+", Tot="+(dTaxLt+dTStUnL+dTaxStUnl)+strLtxtStr+strAno;
                dNetIncm = dOrgI + dStUnLNorm + dStUnL10;
            }else if (dQtrST<=0 && dQtrLT>0 ){
                // When only long-term gain is positive, the non-positive short-term amount and
                // both claimed losses are netted against it. For example, 80000 - 5000 - 10000
                // gives 65000, which is 13000 at 20%.
                dLtUnL=dQtrLT+dQtrST-(dClmdUL_Lt+dClmdUL_St);dLtUnL=dLtUnL<=0 ? 0 : dLtUnL;
                dTaxLt = FormatHelper.Rounding(dLtUnL * dLtG/100, 0);
                sHd1="ST-UnL="+0+", LT-UnL="+dLtUnL+", OI="+dOrgI;   
                sHd2="a) Tax : LT="+dTaxLt+" @"+dLtG+"%, OI="+dTaxStUnl+", Tot="+(dTaxLt+dTaxStUnl)+strLtxtStr+strAno;
                dNetIncm = dOrgI + dLtUnL;
            }
            sHd1="Qrtr # "+(iQtr+1)+" : "+sHd1;
            
            // Surcharge is based on total income including gains and on net due after rebates; the
            // fifth argument is passed as 1.
            double dNetDue2 =dTaxStUnl+dTaxLt+dTStUnL-dTotReb;
            
            SurChargeCal cTx_SurC=new SurChargeCal(dNetIncm,dNetDue2,mDicParamSlabs,mClyAll,1);
            // Callers read this array by position, so the order must not change.
            double [] dToRet={dTaxStUnl,dTaxLt,cTx_SurC.dSurChrg,dTStUnL};
            return dToRet;
        }
    }
}
