using System;
using System.Collections.Generic;
using System.Linq;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;


namespace BrileNex.ITax0910.Library {
    /// <summary>
    /// This Class has all the methods for Calculating n Getting Tax for paying through 
    /// Advance Tax.
    /// </summary>
    class TaxAdvCal {
        // Fields internally set and initialized
        public double[] mdQTxScEc;
        public double[] mdQAdvTx2Pay;
        public double[] mdQEstIncm;
        public double[] mdQTaxes; // Qtrwise Total Taxes

        // Member Variables to Parameters TxSlabYr
        private Dictionary<string, ParamSlab> mDicPrmSlabs;
        private Mst_Cly_Off mClyAll;
        private AdvTxCalInfo mAtcInfo;

        // Private member variables
        private double[] mdQTotSal = new double[4];
        private double[] mdQTotHp = new double[4];
        private double[] mdQTotBp = new double[4];
        private double[] mdQTotOs = new double[4];
        private double[] mdQTotStN = new double[4];
        private double[] mdQTotSt10 = new double[4];
        private double[] mdQTotLt10 = new double[4];
        private double[] mdQTotLt20 = new double[4];
        private double[] mdQTot6a = new double[4];
        private double[] mdQTotTds = new double[4];
        private double[] mdQSurChrg = new double[4];
        private double[] mdQEduCess = new double[4];
        private double[] mdQSEduCess = new double[4];
        private double[] mdTaxOthr = new double[4];
        private double[] mdTaxSt10 = new double[4];
        private double[] mdTaxLt20 = new double[4];
        private double[] mdTaxLt10 = new double[4];
        private double[] mdBalBasic = new double[4];

        private double[] dTax_LtG10 = new double[4];
        private double[] dTax_LtG20 = new double[4];
        private double[] dTax_St10 = new double[4];
        private double[] dTax_BalIncm = new double[4];
        private double[] dTax_Lotry = new double[4];
        private double[] dTax_AnonyDontn = new double[4];
        private double[] dTax_BukProf = new double[4];

        private double dIncm4Tax_Bal = 0;
        private double dIncm4Tax_St10 = 0;
        private double dNetIb4_6a = 0;
        private double dNetIaf_6a = 0;
        private double dBasicBal = 0;
        private double dBalBasic4ST = 0;
        private double dBalBasic4LT = 0;
        private double dNetLtGn = 0;
        private double dNetCg = 0;
        private double dStNetGn = 0;
        private double dStNorm = 0;
        private double dSt111a = 0;
        private double dStOrgnl = 0;
        private double dAgrIncm = 0;
        private double dLottryAmt = 0;
        private double dAnonyDontn = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaxAdvCal"/> class.
        /// </summary>
        /// <param name="pSlabs">The p slabs.</param>
        /// <param name="pClyAll">The p cly all.</param>
        /// <param name="pAtcInfo">The p atc info.</param>
        public TaxAdvCal(Dictionary<string, ParamSlab> pSlabs, Mst_Cly_Off pClyAll,
            AdvTxCalInfo pAtcInfo) {
            // All work runs in the constructor. Afterwards the public quarter arrays hold the
            // results, and the scratch fields hold the last quarter processed.
            mDicPrmSlabs = pSlabs;
            mClyAll = pClyAll;
            mAtcInfo = pAtcInfo;
            this.mdQTaxes = new double[4];
            this.mdQTxScEc = new double[4];
            this.mdQAdvTx2Pay = new double[4];
            this.mdQEstIncm = new double[4];
            this.dTax_Lotry = new double[4];
            this.dTax_AnonyDontn = new double[4];
            this.dTax_St10=new double[4];
            this.dTax_LtG20=new double[4];
            this.dTax_LtG10=new double[4];
            this.dTax_BalIncm=new double[4];
            this.dTax_BukProf = new double[4];
            //
            // 1. Get Total of Q1-Q4 Amounts of all ATC-Heads
            // For each quarter
            // 2. Calc Net Income                      (Cal_)
            // 3. Get Tax on Lottery, Anonymous Donations, LTG, STCG and Balance Income (Get_Tax)
            // 4. Calc SurCharge, EduCess, SEduCess    (Get_)
            // 5. Advance Tax to Pay Q1,Q2,Q3,Q4
            Get_AtcTotals();

            // Quarter index 0 is computed only for statuses passing "LTOBPC"; for others every
            // array entry at index 0 stays zero.
            int i = Status.IsStatusTrue(mClyAll.Status, "LTOBPC") ? 0 : 1;
            for (; i < 4; i++) {
                // These fields are shared by all quarters, and some are set only under conditions
                // (dSt111a only when the special short-term amount is positive). They must be
                // cleared here, or the previous quarter's values leak in.
                dNetLtGn = 0;
                dNetCg = 0;
                dStNetGn = 0;
                dStNorm = 0;
                dSt111a = 0;
                dStOrgnl = 0;
                dAgrIncm = 0;
                dLottryAmt = 0;
                dAnonyDontn = 0;
                dBasicBal = 0;
                dBalBasic4ST = 0;
                dBalBasic4LT = 0;
                dNetIb4_6a = 0;
                dNetIaf_6a = 0;
                dIncm4Tax_Bal = 0;
                dIncm4Tax_St10 = 0;

                // Order matters: Cal_BasicBal reads dNetIaf_6a, dStNorm, dSt111a and dNetLtGn set
                // by the calls before it, and Get_TaxSt111a needs the dBalBasic4ST it sets.
                Cal_NetIncmWoCg(i);
                Cal_NetIncm_Lt(i);
                Cal_NetIncm_St(i);
                Cal_NetIncm_Cg();
                Cal_BasicBal();

                Get_TaxLottery(i);
                Get_TaxAnonyDontn(i);
                Get_TaxLt10(i);
                Get_TaxLt20(i);
                Get_TaxSt111a(i);
                Get_TaxOnBalIncm(i);

                // Each Get_Tax call has already added its income to mdQEstIncm[i], which
                // Get_SurC_EduC compares with the surcharge threshold. Get_Qrtr2Pay then needs the
                // mdQTxScEc that Get_SurC_EduC fills.
                mdQTaxes[i] = dTax_Lotry[i] + dTax_AnonyDontn[i] + dTax_St10[i] + dTax_LtG10[i] + dTax_LtG20[i]
                    + dTax_BalIncm[i];
                Get_SurC_EduC(i);
                Get_Qrtr2Pay(i);
            }
        }

        /// <summary>
        /// Gets the q1 to q4 Totals of each Types as stored in the clys' ATCS.
        /// </summary>
        void Get_AtcTotals() {
            // Adds every row into running totals that are not cleared here, so this runs once per
            // instance. Rows with an unlisted fix code are ignored.
            string sFixCd;
            double dAmt;
            foreach (Anx_AdvTx_Cal rAtc in mAtcInfo.AtcMn) {
                sFixCd = rAtc.P_Fix_Cd;
                for (int q = 1; q < 5; q++) {
                    // Quarter q (1-4) goes to array index q - 1.
                    if (q == 1) dAmt = rAtc.C_Q1Amt;
                    else if (q == 2) dAmt = rAtc.C_Q2Amt;
                    else if (q == 3) dAmt = rAtc.C_Q3Amt;
                    else dAmt = rAtc.C_Q4Amt;
                    switch (sFixCd) {
                        case "ATC_SAL": // Salary
                            mdQTotSal[q - 1] = mdQTotSal[q - 1] + dAmt;
                            break;
                        case "ATC_HP": // House Property
                            mdQTotHp[q - 1] = mdQTotHp[q - 1] + dAmt;
                            break;
                        case "ATC_BP": // Business + Profession
                            mdQTotBp[q - 1] = mdQTotBp[q - 1] + dAmt;
                            break;
                        case "ATC_OS": // Other Sources
                            mdQTotOs[q - 1] = mdQTotOs[q - 1] + dAmt;
                            break;
                        case "ATC_ST_Nrml": // Short Term
                            mdQTotStN[q - 1] = mdQTotStN[q - 1] + dAmt;
                            break;
                        case "ATC_ST_Spcl": // Short Term
                            mdQTotSt10[q - 1] = mdQTotSt10[q - 1] + dAmt;
                            break;
                        case "ATC_LT10": // Long Term
                            mdQTotLt10[q - 1] = mdQTotLt10[q - 1] + dAmt;
                            break;
                        case "ATC_LT20": // Long Term
                            mdQTotLt20[q - 1] = mdQTotLt20[q - 1] + dAmt;
                            break;
                        // All ten 6A codes pool into one total, later taken off net income as a
                        // deduction.
                        case "ATC_6A1":
                        case "ATC_6A2":
                        case "ATC_6A3":
                        case "ATC_6A4":
                        case "ATC_6A5":
                        case "ATC_6A6":
                        case "ATC_6A7":
                        case "ATC_6A8":
                        case "ATC_6A9":
                        case "ATC_6A10":
                            mdQTot6a[q - 1] = mdQTot6a[q - 1] + dAmt;
                            break;
                        case "ATC_TDS":
                            mdQTotTds[q - 1] = mdQTotTds[q - 1] + dAmt;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the tax on Lottery DrawnAmount; The Income Amount to be filed is 100% in all cases and no
        /// deductions under Chapter-VIA are allowable against this income. No exemption limit.
        /// </summary>
        private void Get_TaxLottery(int pQtr) {
            // The rate comes from the year-keyed slab; a missing key throws KeyNotFoundException.
            // E.g. 50,000 at a rate of 10 gives 5,000.
            double dPc = mDicPrmSlabs[ConstantsYears.EYr + "TaxPc_Lotry"].DblValue;
            dTax_Lotry[pQtr] = this.dLottryAmt * dPc / 100;
            this.mdQEstIncm[pQtr] += dLottryAmt;
        }

        /// <summary>
        /// Gets the tax Anonymous Donations ; The Income Amount to be filed is 100% in all cases and no
        /// deductions under Chapter-VIA are allowable against this income. No exemption limit.
        /// </summary>
        private void Get_TaxAnonyDontn(int pQtr) {
            // Taxed only for statuses passing "GDEW"; otherwise the quarter's entry stays zero and
            // nothing is added to estimated income.
            if (Status.IsStatusTrue(mClyAll.Status, "GDEW")) {
                double dPc = mDicPrmSlabs[ConstantsYears.EYr + "TaxPc_AnonyDontn"].DblValue;
                dTax_AnonyDontn[pQtr] = this.dAnonyDontn * dPc / 100;
                this.mdQEstIncm[pQtr] += dAnonyDontn;
            }
        }

        /// <summary>
        /// Gets the tax on 'Long Term Capital Gains' taxable at 10%.
        /// </summary>
        private void Get_TaxLt10(int pQtr) {
            // The rate is fixed at 10 rather than read from the slabs, and no basic exemption is
            // set against it. E.g. 200,000 gives 20,000.
            double dLt10 = this.mdQTotLt10[pQtr];
            double dItem = dLt10, dPc = 10;
            this.dTax_LtG10[pQtr] = dItem * dPc / 100;
            this.mdQEstIncm[pQtr] += dLt10;
        }

        /// <summary>
        /// Gets the tax on 'Long Term Capital Gains' taxable at 20%.
        /// </summary>
        private void Get_TaxLt20(int pQtr) {
            // The rate is fixed at 20, after any leftover basic exemption is set off.
            // E.g. 200,000 with no leftover exemption gives 40,000.
            double dLt20 = this.mdQTotLt20[pQtr];
            double dItem = dLt20 - Math.Min(dBalBasic4LT, Math.Max(dLt20, 0)), dPc = 20;
            this.dTax_LtG20[pQtr] = dItem * dPc / 100;
            this.mdQEstIncm[pQtr] += dLt20;
        }

        /// <summary>
        /// Public Method - The 'Sec 111A' STCG is taxed at a flat rate.
        /// </summary>
        public void Get_TaxSt111a(int pQtr) {
            // Relies on dSt111a and dBalBasic4ST set in the constructor loop, so a direct call
            // uses the values left by the last quarter processed.
            double dItem = this.dSt111a;
            double Pc = mDicPrmSlabs[ConstantsYears.EYr + "TaxPc_St"].DblValue;
            // Unused basic exemption is set off before the flat rate, but the full 111A amount
            // still counts toward estimated income. E.g. 150,000 with 40,000 unused exemption
            // taxes 110,000 and adds 150,000.
            dItem = dItem - dBalBasic4ST;
            if (dItem > 0) {
                this.dIncm4Tax_St10 = dItem;
                this.dTax_St10[pQtr] = dItem * Pc / 100;
                this.mdQEstIncm[pQtr] += dItem + this.dBalBasic4ST;
            }
        }

        /// <summary>
        /// Get tax for Balance Income(STCG,LTCG,BasicBalance Income) under all Heads.
        /// </summary>
        /// <param name="pQtr">The p qtr.</param>
        private void Get_TaxOnBalIncm(int pQtr) {
            // The test uses dCg, which includes capital gains. dInc leaves out lottery and
            // anonymous donations, and also the 111A and long-term gains, since those are taxed
            // separately above.
            double dCg =  this.dNetIaf_6a + dNetCg ;
            double dInc = dNetIaf_6a + dStNorm;
            dInc += dAgrIncm;
            dInc -= dLottryAmt + dAnonyDontn;
            double dDedu =0;
            dInc -= dDedu;
            if (dCg > 0) {
                // The marginal-rate flag is "Y" only when Mrgnl_Rate is 2.
                string sMgr = this.mClyAll.ClyReturn.Mrgnl_Rate == 2 ? "Y" : "N";
                this.dIncm4Tax_Bal = dInc;
                this.dTax_BalIncm[pQtr] = TaxUtils.FindTax(dInc, ConstantsYears.EYr, mClyAll.Status,
                    mDicPrmSlabs, sMgr, this.mClyAll);
                this.mdQEstIncm[pQtr] += dInc;
            }
        }

        /// <summary>
        /// Calculates Net Income & Tax on Balance Net Income.(Except LT & ST).
        /// </summary>
        /// <param name="pQtr">The p qtr.</param>
        private void Cal_NetIncmWoCg(int pQtr) {
            // Sets dNetIb4_6a (net income before 6A) and dNetIaf_6a (after 6A).
            Double dIbSal, dIbHp, dIbBp, dIbOs, dIbCgBc, dva;
            double dIbCgOt = 0;
            dIbSal = this.mdQTotSal[pQtr];
            dIbHp = this.mdQTotHp[pQtr];
            dIbBp = this.mdQTotBp[pQtr];
            dIbOs = this.mdQTotOs[pQtr];
            dIbCgBc = this.mdQTot6a[pQtr];

            // With salary and a business loss, house-property and other-source losses go against
            // salary first, up to the salary. The business loss is set only against positive
            // house-property and other-source income, and any shortfall is dropped rather than cut
            // from salary. E.g. salary 300,000, HP -50,000, BP -80,000, OS 20,000: salary falls to
            // 250,000, 20,000 - 80,000 floors at 0, net 250,000.
            if (dIbSal > 0 && dIbBp < 0) {
                dva = (dIbHp < 0 ? 0 : dIbHp) + (dIbOs < 0 ? 0 : dIbOs);

                var dLoss = (dIbHp < 0 ? Math.Abs(dIbHp) : 0) + (dIbOs < 0 ? Math.Abs(dIbOs) : 0);

                var dJug = Math.Min(dIbSal, dLoss);

                dLoss = dLoss - dJug;
                dIbSal = dIbSal - dJug;
                Double dPgl = dva + dIbBp - dLoss;
                this.dNetIb4_6a = (dPgl <= 0 ? 0 : dPgl) + dIbSal;
            } else {
                // Otherwise all heads are summed and a net loss floors at 0.
                this.dNetIb4_6a = dIbSal + dIbHp + dIbBp + dIbOs + dIbCgOt;
                this.dNetIb4_6a = dNetIb4_6a < 0 ? 0 : dNetIb4_6a;
            }
            // The 6A total is taken off after flooring, so a 6A total above net income makes this
            // negative.
            this.dNetIaf_6a = dNetIb4_6a - dIbCgBc;
        }

        /// <summary>
        /// Calculates Net Income under 'LongTerm' category.
        /// </summary>
        /// <param name="pQtr">The p qtr.</param>
        private void Cal_NetIncm_Lt(int pQtr) {
            double dLt10 = this.mdQTotLt10[pQtr];
            double dLt20 = this.mdQTotLt20[pQtr];
            // A loss in one long-term class offsets a gain in the other, and a net loss floors at
            // 0. E.g. 50,000 and -70,000 give 0.
            dNetLtGn = (dLt10 + dLt20) > 0 ? dLt10 + dLt20 : 0;
        }

        /// <summary>
        /// Calculates Net Income under 'Short Term' category.
        /// </summary>
        /// <param name="pQtr">The p qtr.</param>
        private void Cal_NetIncm_St(int pQtr) {
            double dStn = this.mdQTotStN[pQtr];
            double dSt10 = this.mdQTotSt10[pQtr];
            // dStOrgnl keeps the raw sum even when negative, so a short-term loss can reduce
            // long-term gains in Cal_NetIncm_Cg.
            double dItem, dStOrig = dStn + dSt10;
            this.dStOrgnl = dStOrig;
            if (dStOrig > 0) {
                dStNetGn = dStOrig;
                dStNorm = dStn > 0 ? dStOrig : 0;
                // A normal short-term loss comes out of the 111A part. E.g. normal -30,000 and
                // special 100,000 give dStNorm 0 and dSt111a 70,000. With a special loss, dSt111a
                // stays 0 and the whole positive sum is normal.
                if (dSt10 > 0) {
                    dItem = dStOrig - dSt10;
                    this.dStNorm = dItem <= 0 ? 0 : dItem;
                    this.dSt111a = Math.Min(dStOrig, dSt10);
                }
            }
        }

        /// <summary>
        /// Calculates Net Income with 'LT + ST'.
        /// </summary>
        private void Cal_NetIncm_Cg() {
            // dNetLtGn is already floored but dStOrgnl may be negative; the sum floors at 0.
            double dCg = dNetLtGn + dStOrgnl;
            dNetCg = dCg > 0 ? dCg : 0;
        }

        /// <summary>
        /// This Method Calls for Long Term,Short Term Capital gains and basic Balance 
        /// </summary>
        private void Cal_BasicBal() {
            // Runs only for statuses not passing "LTOBP"; otherwise all basic-balance fields stay
            // 0 and no exemption reaches the capital gains.
            String sStat = mClyAll.Status, sfxYr = ConstantsYears.EYr.ToString();
            double dInc, dstn, dPjInc, dLimit, dLmt = 0;
            string sSlb;
            if (!Status.IsStatusTrue(sStat, "LTOBP")) {// for Individual & HUF only
                dInc = dNetIaf_6a;
                dstn = dStNorm;
                dPjInc = dInc + dstn + dAgrIncm - (dLottryAmt + dAnonyDontn);
                // The slab key is "_C" only for status "C" and "_I" otherwise. "_I" is replaced by
                // "Snr" for a senior citizen, or else by "Wmn" when IsWomenAsse holds.
                sSlb = sfxYr + "TxSlab1_C";
                if (sStat != "C") {
                    sSlb = sfxYr + "TxSlab1_I";
                    if (mClyAll.IsSeniorCtzn(Convert.ToInt32(sfxYr)))
                        sSlb = sfxYr + "TxSlab1Snr";
                    else if (SofIUtils.IsWomenAsse(sStat, mClyAll.ClyPersonal.Sex, mClyAll.Res_Status))
                        sSlb = sfxYr + "TxSlab1Wmn";
                }
                
                dLimit = mDicPrmSlabs[sSlb].DblValue;
                dLmt = 0;
                // Ordinary income uses its projected amount capped at the limit, or 0 when the
                // projection is not positive.
                if (dPjInc > 0 && dPjInc < dLimit)
                    dBasicBal = dPjInc;
                else if (dPjInc > 0 && dPjInc >= dLimit)
                    dBasicBal = dLimit;
                // Leftover exemption goes to 111A gains first, then all that remains to long-term
                // gains. E.g. limit 100,000, projected 60,000, dSt111a 25,000: dBasicBal 60,000,
                // dBalBasic4ST 25,000, dBalBasic4LT 15,000.
                dLmt = dLimit - dBasicBal;
                if (dLmt > 0 && dSt111a > 0)
                    dBalBasic4ST = Math.Min(dSt111a, dLmt);
                dLmt = dLimit - (dBasicBal + dBalBasic4ST);
                if (dLmt > 0 && dNetLtGn > 0)
                    dBalBasic4LT = dLmt;
            }
        }

        /// <summary>
        /// Gets three columns of Tax calculations of Surcharge, EduCess & SEduCess.
        /// </summary>
        private void Get_SurC_EduC(int pQtr) {
            string sSlb, sPc;
            string EduCssPcSlbNm = ConstantsYears.EYr + "EduCss_Pc1";
            string SEduCssPcSlbNm = ConstantsYears.EYr + "SEduCss_Pc1";

            bool bLtoBPC = Status.IsStatusTrue(mClyAll.Status, "LTOBPC");
            if (bLtoBPC) {

                // Status "O" within "LTOBPC" takes the second company surcharge rate.
                sPc = ConstantsYears.EYr + (Status.IsStatusTrue(mClyAll.Status, "O") ?
                    "SurChg_Pc2Co" : "SurChg_Pc1Co");
                sSlb = ConstantsYears.EYr + "SurChg_Slb1Co";
            } else {
                sPc = ConstantsYears.EYr + "SurChg_Pc1Idvl";
                sSlb = ConstantsYears.EYr + "SurChg_Slb1Idvl";
            }

            double dSurChgPc = mDicPrmSlabs[sPc].DblValue;
            double dEduCssPc = mDicPrmSlabs[EduCssPcSlbNm].DblValue;
            double dSEduCssPc = mDicPrmSlabs[SEduCssPcSlbNm].DblValue;
            double dItem = mDicPrmSlabs[sSlb].DblValue;
            // Surcharge applies only when the quarter's estimated income exceeds the threshold,
            // and it is rounded to whole units. Cess is charged on tax plus surcharge and is not
            // rounded. E.g. tax 100,000 at surcharge 10 gives 10,000; cess 2 on 110,000 gives
            // 2,200.
            if (mdQEstIncm[pQtr] > dItem)
                mdQSurChrg[pQtr] = FormatHelper.Rounding(dSurChgPc * mdQTaxes[pQtr] / 100, 0);
           
            mdQEduCess[pQtr] = (mdQTaxes[pQtr] + mdQSurChrg[pQtr]) * (dEduCssPc / 100);
            mdQSEduCess[pQtr] = (mdQTaxes[pQtr] + mdQSurChrg[pQtr]) * (dSEduCssPc / 100);
            mdQTxScEc[pQtr] = mdQTaxes[pQtr] + mdQSurChrg[pQtr] + mdQEduCess[pQtr] + mdQSEduCess[pQtr];
        }

        /// <summary>
        /// Gets quarter-wise(over 4 quarters) tax to be paid.
        /// </summary>
        /// <param name="pQtr">The p qtr.</param>
        private void Get_Qrtr2Pay(int pQtr) {
            string sPc;
            // Quarters not set below stay at 0%.
            double[] dPcs = new double[4] { 0, 0, 0, 0 };
            double dItem;

            // "LTO" statuses read four company percentages. Others read three, placed at indexes
            // 1-3, so quarter 0 gets 0%.
            bool bLtoBPC = Status.IsStatusTrue(mClyAll.Status, "LTO");

            if (bLtoBPC) {
                sPc = ConstantsYears.EYr + "AdvTxCo_Pc";
                dPcs[0] = mDicPrmSlabs[sPc + "1"].DblValue;
                dPcs[1] = mDicPrmSlabs[sPc + "2"].DblValue;
                dPcs[2] = mDicPrmSlabs[sPc + "3"].DblValue;
                dPcs[3] = mDicPrmSlabs[sPc + "4"].DblValue;
            } else {
                sPc = ConstantsYears.EYr + "AdvTxOth_Pc";
                dPcs[1] = mDicPrmSlabs[sPc + "1"].DblValue;
                dPcs[2] = mDicPrmSlabs[sPc + "2"].DblValue;
                dPcs[3] = mDicPrmSlabs[sPc + "3"].DblValue;
            }

            double[] dPcAll = dPcs;
            // TDS is taken off the total; when it covers the tax nothing is written and the
            // instalment stays 0. E.g. total 120,000, TDS 20,000, 30%: 30,000.
            dItem = mdQTxScEc[pQtr] - mdQTotTds[pQtr];
            if (dItem > 0)
                mdQAdvTx2Pay[pQtr] = FormatHelper.Rounding((dPcAll[pQtr] * dItem) / 100, 0);
        }
    }
}
