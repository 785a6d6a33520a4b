using System;
using System.Collections;
using System.Collections.Generic;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Library
{
    //---
    //Logic of this Class is to calculate the incomes of all heads,adjust the losses,
    //calculate scheduled incomes,calculate gross total income & place the values in the
    //hash table. The hash table is provided as Public,To be accessed by other classes for
    //value re-use.
    //---

    class FindGTI_71
    {
#pragma warning disable
        //---
        //some const decleration for array index
        //---
        const int mSL = 0;
        /// <summary>
        /// The m* indexes follow Sal, HP, BP, ST, LT, OS and apply once the arrays are reordered at
        /// the end of Cal_SchdlSec71CurYr.
        /// </summary>
        const int mHP = 1;
        const int mBP = 2;
        const int mST = 3;
        const int mLT = 4;
        const int mOS = 5;
        /// <summary>
        /// The ilo* indexes follow the dANov order Sal, HP, BP, OS, ST, LT. They apply before that
        /// reorder, and to dAOrgCurLoss throughout.
        /// </summary>
        const int iloSL = 0;
        const int iloHP = 1;
        const int iloBP = 2;
        const int iloST = 4;
        const int iloLT = 5;
        const int iloOS = 3;
#pragma warning restore

        //---
        //Variable decleration
        //---

        Mst_Cly_Ret mClyRet = null;
        Anx_Tax_Pd_Ast mS234A = null;
        Dictionary<string, Anx_Fnl_Vals> dicStoredFnlVals;

        bool bLT;
        /// <summary>
        /// Per head in m* order: a remaining current loss as a negative amount, otherwise the
        /// income left after the brought-forward set off.
        /// </summary>
        public double[] dAFnlHdIncm;
        public double[] dACurLoss;
        public double[] dAOrgCurLoss;
        /// <summary>
        /// Six double[5] rows in m* order once Cal_SchdlSec71CurYr returns.
        /// </summary>
        public ArrayList dACurIncmSch;
        public ArrayList dAFnlIncm_UL;
        private double[] dACurIncm;
        private double[] dClmdAnyCurLoss;
        public Dictionary<string, double> htGti71 = new Dictionary<string, double>();
        private double dGTI;
        private double dGtiActlTot;
        private double dTotClmdPLoss;
        private double dCurOLAdjInLt;
        private double dGtiWoXmpt11;
        private double dSal;
        private double dHP;
        private double dBP;
        private double dST;
        private double dLT;
        private double dStFromOrgLt;
        private double dCG;
        private double dOS;
        private double dAOP;
        private double dCalSpecI;
        private double dTot_StDmdIncm;
        private double dCurYrDpr;
        private double dClmdCYrDpr;
        private double dClmdHP;
        private double dClmdBP;
        private double dClmdSpecI;
        private double dClmdST;
        private double dClmdLT;
        private double dClmdOS;
        private double dClmdPYrDpr;
        private double dClmd35_4;
        private double dClmdTotFromSt;
        private double dClmdTotFromLt;
        private double dClmdTotBp;
        private double dClmdTotCg;
        private double dClmdTotHp;
        private double dClmdTotOs;

        private ArrayList dAL_CurLossAdjdInCurIncm;
        private ArrayList dAL_PrvLossAdjdInCurIncm;

        //---
        //constructor
        //---

        public FindGTI_71(Dictionary<string, Anx_Fnl_Vals> htStordFnlVal,
            bool bLTerm, Mst_Cly_Ret pClyRet, Anx_Tax_Pd_Ast pS234A)
        {
            // pClyRet and pS234A are dereferenced during construction, so both must be non-null.
            // All the work happens here, and the public arrays and htGti71 are complete once the
            // constructor returns.
            this.dicStoredFnlVals = htStordFnlVal;
            this.bLT = bLTerm; this.mClyRet = pClyRet; this.mS234A = pS234A;
            //---init some var
            dGTI = 0; dGtiActlTot = 0; dTotClmdPLoss = 0; dCurOLAdjInLt = 0;
            dGtiWoXmpt11 = 0;
            dSal = 0; dHP = 0; dBP = 0; dCalSpecI = 0;
            dST = 0; dTot_StDmdIncm = 0;
            dLT = 0; dStFromOrgLt = 0; dCG = 0; dOS = 0; dAOP = 0;
            dCurYrDpr = 0; dClmdCYrDpr = 0;
            dClmdHP = 0; dClmdBP = 0; dClmdSpecI = 0;
            dClmdST = 0; dClmdLT = 0; dClmdOS = 0; dClmdPYrDpr = 0; dClmd35_4 = 0;
            dClmdTotHp = 0; dClmdTotBp = 0; dClmdTotFromSt = 0; dClmdTotFromLt = 0;
            dClmdTotCg = 0; dClmdTotOs = 0;
            
            dACurIncm = new double[6];
            dACurLoss = new double[6];
            dAOrgCurLoss = new double[6];
            dAFnlHdIncm = new double[6];
            dClmdAnyCurLoss = new double[6];
            
            dACurIncmSch = new ArrayList();
            dAFnlIncm_UL = new ArrayList();

            dAL_CurLossAdjdInCurIncm = new ArrayList();
            dAL_PrvLossAdjdInCurIncm = new ArrayList();

            //---
            //calculate and setting
            //---

            Cal_IndvlHdTot();
            // The order matters. The schedule step needs the head totals and reorders the arrays
            // into the m* order that the brought-forward step reads, and PutValuesInHashTbl reads
            // the lists built by both.
            Cal_SchdlSec71CurYr();
            Cal_AdjPYrLoss();
            PutValuesInHashTbl();
        }

        //---
        //this function will read the values from the hashtable populated by other classes
        //and calculate the net income of each head i.e. people always can show loss
        //in place of profit in each head.
        //Attention : Auto Pick is not added in ind.head profit,only adjusted in Loss of Ind.profit
        //---

        private void Cal_IndvlHdTot()
        {
            double dIncomes;
            double dSalLesGrt = 0, dOSLoss = 0, dAutoPickUped = 0, dDprCanAdjst = 0;
            string sIsBP = "N";

            //---
            //Find Ind.Net income
            //---
            this.dSal = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "FnlOrg_Sal");
            this.dHP = TaxUtils.PickAllStoredFnlValue(dicStoredFnlVals, new string[] { "FnlOrg_HpS", "FnlOrg_HpO" });
            this.dBP = TaxUtils.PickAllStoredFnlValue(dicStoredFnlVals, new string[] { "FnlOrg_BP", "FnlOrg_BpSPF" });
            dAutoPickUped = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "Bp_SpfAutoPick");
            // The auto-picked amount only leaves BP and is never added back.
            this.dBP -= dAutoPickUped;
            this.dOS = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "FnlOrg_OS");
            this.dAOP = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "FnlOrg_AOP");

            //---
            //Spc. Income
            //---
            dSalLesGrt = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "FnlOrg_SI");
            // A negative SI counts as zero, so the block below runs only for a positive SI.
            dSalLesGrt = dSalLesGrt < 0 ? 0 : dSalLesGrt;
            if (dSalLesGrt > 0)
            {
                // Here dOSLoss holds the brought-forward special-income loss. A positive SI
                // absorbs it first, and only the rest is added to BP. Example: SI 500 and loss 200
                // give dClmdSpecI 200, BP +300 and dCalSpecI 300. With a loss of 700 the claim is
                // 500 and nothing is added.
                dOSLoss = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "UL_FnlOrg_Spec");
                double dSpecIAdjInOSL = 0;
                if (dOSLoss > 0)
                    dSpecIAdjInOSL = Math.Min(dSalLesGrt, dOSLoss);

                dSalLesGrt = dSalLesGrt - dSpecIAdjInOSL;
                dOSLoss = dOSLoss - dSpecIAdjInOSL;
                this.dClmdSpecI = dSpecIAdjInOSL;

                this.dBP = this.dBP + dSalLesGrt;
                this.dCalSpecI = dSalLesGrt;
            }

            //---
            //adjust the Ind.Net incomes against auto pick
            //---
            dDprCanAdjst = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "Bp_DprCanAdjst");
            // Only a positive Bp_DprCanAdjst changes BP. The same value is also subtracted from
            // the current-year depreciation further down.
            if (dDprCanAdjst > 0) this.dBP = this.dBP - dDprCanAdjst;

            //---
            //find Capital gain
            //---
            dIncomes = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "FnlOrg_ST");
            // dOSLoss is reused for the ST deemed income. Both ST and dTot_StDmdIncm start as ST
            // gain plus deemed income.
            dOSLoss = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "FnlOrg_STDeemI");
            this.dST = dIncomes + dOSLoss;
            this.dTot_StDmdIncm = dIncomes + dOSLoss;

            if (bLT)
            {
                //---
                //if Long term then deduct S.T loss from L.T income in IS ,but
                //here adjustment will be done in S.T only for the calculation 
                //purpose as the same in not recorded to be shown as adjusted born down.
                //---
                dLT = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "FnlOrg_LTIndxGn");

                // A negative LT is recorded as the original LT loss at its ilo index and then
                // treated as zero. A zero LT skips the ST set off.
                this.dAOrgCurLoss[iloLT] = (dLT < 0) ? Math.Abs(dLT) : 0;
                dLT = (dLT < 0) ? 0 : dLT;
                if (dLT > 0)
                {
                    if (dST < 0)
                    {
                        // The ST loss is set against LT. Example: LT 500 and ST −200 give LT 300,
                        // ST 0 and dStFromOrgLt 200. LT 150 and ST −200 give LT 0, ST −50 and
                        // dStFromOrgLt 150. dStFromOrgLt holds the amount absorbed and is added
                        // back later to show LT before this set off.
                        dSalLesGrt = dLT + dST;
                        if (dSalLesGrt > 0)
                        {
                            dLT = dSalLesGrt;
                            dStFromOrgLt = Math.Abs(dST);
                            dST = 0;
                        }
                        else
                        {
                            dStFromOrgLt = dLT;
                            dLT = 0;
                            dST = dSalLesGrt;
                        }
                    }
                }

            }
            // CG combines LT and ST and is floored at zero. When bLT is false, dLT stays 0, so CG
            // is just a positive ST.
            dCG = ((dLT + dST) < 0) ? 0 : (dLT + dST);

            //---
            //Find Depr eligibility : Current Year's SI[Deprciation will be claimed on SI born this year]
            //and Remove that from Ind.Net BP[As Depr is a Calculated I.Source ]
            //Auto pick removed from calculate Ind.Net BP so no need to remove again
            //---

            this.dCurYrDpr = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "FnlOrg_BpDpr");
            
            //---
            //Autopick adjst removed from calculate Ind.Net BP...
            //So Auto Pick should be adjusted with the Depreciation Amt
            //---
            this.dCurYrDpr = this.dCurYrDpr - dDprCanAdjst;

            // Only a positive remaining depreciation is claimed. If Bp_DprCanAdjst is at least
            // FnlOrg_BpDpr, nothing is claimed and this step leaves BP unchanged.
            if (this.dCurYrDpr > 0)
            {
                double dRstBp = 0;
                if (sIsBP == "Y")
                {
                    dRstBp = this.dBP;
                }
                else
                {
                    if (this.dSal > 0)
                    {
                        // With salary, the HP and OS losses are first set against salary, up to
                        // the salary amount. Only the leftover loss reduces the other heads.
                        // Example: salary 100, HP −150, OS 50, BP 200 and CG 0 give a loss of 150.
                        // Salary takes 100, leaving 50, so room = 50 + 0 + 200 − 50 = 200. The
                        // claim is the smaller of 200 and the depreciation.
                        double dpHPncg = (this.dHP < 0 ? 0 : this.dHP) + (this.dOS < 0 ? 0 : this.dOS);
                        double dpLossConsidrd = (this.dHP < 0 ? Math.Abs(this.dHP) :
                            0) + (this.dOS < 0 ? Math.Abs(this.dOS) : 0);
                        double dtot74 = Math.Min(this.dSal, dpLossConsidrd);
                        dpLossConsidrd = dpLossConsidrd - dtot74;

                        dSalLesGrt = dpHPncg + this.dCG + this.dBP - dpLossConsidrd;

                        if (dSalLesGrt <= 0)
                        { this.dClmdCYrDpr = 0; }
                        else
                        {
                            this.dClmdCYrDpr = Math.Min(dSalLesGrt, this.dCurYrDpr);
                        }
                    }
                    else
                    {
                        // Without salary, the room is the sum of all heads including AOP, floored
                        // at zero. Example: HP 100, BP −40 and depreciation 80 give room 60 and a
                        // claim of 60.
                        dSalLesGrt = this.dHP + this.dBP + this.dCG + this.dOS + this.dAOP;
                        dSalLesGrt = dSalLesGrt < 0 ? 0 : dSalLesGrt;
                        this.dClmdCYrDpr = Math.Min(this.dCurYrDpr, dSalLesGrt);
                    }
                }

                // The claimed depreciation comes out of BP, which can turn BP negative. That value
                // then drives the current-loss set off.
                this.dBP = this.dBP - this.dClmdCYrDpr;
            }
        }

        //---
        //This function place all the calculated values in hashtable.
        //---

        private void PutValuesInHashTbl()
        {
            double dTmp = 0;
            // This method reads the schedule lists by m* index, so Cal_SchdlSec71CurYr and
            // Cal_AdjPYrLoss must have run and each list must hold six rows. Otherwise the
            // indexing below throws.
            htGti71["FnlOrg_GTI"] = this.dGTI;
            htGti71["FnlOrg_GTI_woX11"] = this.dGtiWoXmpt11;
            // GTI less all brought-forward losses and depreciation claimed in Cal_AdjPYrLoss.
            htGti71["FnlCal_GTI"] = this.dGTI - this.dTotClmdPLoss;
            htGti71["Clmd_CurLoss_Dpr"] = this.dClmdCYrDpr;
            htGti71["SI_CurLoss_Dpr"] = this.dCurYrDpr;
            htGti71["s71_Org_AllHP"] = this.dHP;
            htGti71["s71_Org_AllHpLoss"] = (this.dHP < 0) ? Math.Abs(this.dHP) : 0;
            htGti71["s71_Org_AllBP"] = this.dBP;
            htGti71["s71_Org_AllBpLoss"] = (this.dBP < 0) ? Math.Abs(this.dBP) : 0;
            htGti71["s71_Org_AllST"] = this.dST;
            htGti71["s71_Org_StDmdIncm"] = dTot_StDmdIncm;
            htGti71["s71_Org_AllCG"] = this.dCG;
            // Adds back the ST loss set against LT, which gives CG before that set off. Example:
            // LT 500 and ST −200 give dCG 300 and this key 500.
            htGti71["s71_Org_AllCgB4Adj"] = this.dCG + dStFromOrgLt;
            htGti71["s71_Org_OsLoss"] = (this.dOS < 0) ? Math.Abs(this.dOS) : 0;

            // Column 4 of each schedule row is the head's income after current-year losses.
            htGti71["s71_CI_Sal"] = ((double[])this.dACurIncmSch[mSL])[4];
            htGti71["s71_CI_Hp"] = ((double[])this.dACurIncmSch[mHP])[4];
            htGti71["s71_CI_Bp"] = ((double[])this.dACurIncmSch[mBP])[4];
            htGti71["s71_CI_St"] = ((double[])this.dACurIncmSch[mST])[4];
            htGti71["s71_CI_Lt"] = ((double[])this.dACurIncmSch[mLT])[4];
            htGti71["s71_CI_Os"] = ((double[])this.dACurIncmSch[mOS])[4];
            htGti71["s71_CI_Tot_F"] = ((double[])this.dACurIncmSch[mSL])[4] +
                ((double[])this.dACurIncmSch[mHP])[4] + ((double[])this.dACurIncmSch[mBP])[4] +
                ((double[])this.dACurIncmSch[mST])[4] + ((double[])this.dACurIncmSch[mLT])[4] +
                ((double[])this.dACurIncmSch[mOS])[4];

            // Column 0 is the income before the set off. LT adds dStFromOrgLt back to show LT
            // before the ST set off.
            htGti71["s71_CI_Sal_I"] = ((double[])this.dACurIncmSch[mSL])[0];
            htGti71["s71_CI_Hp_I"] = ((double[])this.dACurIncmSch[mHP])[0];
            htGti71["s71_CI_Bp_I"] = ((double[])this.dACurIncmSch[mBP])[0];
            htGti71["s71_CI_St_I"] = ((double[])this.dACurIncmSch[mST])[0];
            htGti71["s71_CI_Lt_I"] = ((double[])this.dACurIncmSch[mLT])[0] + dStFromOrgLt;
            htGti71["s71_CI_Os_I"] = ((double[])this.dACurIncmSch[mOS])[0];

            // The CL_Hp keys read column 1 (the HP loss each head absorbed), the CL_Bp keys column
            // 2 and the CL_Os keys column 3. A head never absorbs its own loss, so its own cell is
            // left out of each total.
            htGti71["s71_CL_Hp_Sal"] = ((double[])this.dACurIncmSch[mSL])[1];
            htGti71["s71_CL_Hp_Bp"] = ((double[])this.dACurIncmSch[mBP])[1];
            htGti71["s71_CL_Hp_St"] = ((double[])this.dACurIncmSch[mST])[1];
            htGti71["s71_CL_Hp_Lt"] = ((double[])this.dACurIncmSch[mLT])[1];
            htGti71["s71_CL_Hp_Os"] = ((double[])this.dACurIncmSch[mOS])[1];

            dTmp = ((double[])this.dACurIncmSch[mSL])[1] + ((double[])this.dACurIncmSch[mBP])[1] +
                ((double[])this.dACurIncmSch[mST])[1] + ((double[])this.dACurIncmSch[mLT])[1] +
                ((double[])this.dACurIncmSch[mOS])[1];
            htGti71["s71_CL_Hp_Tot"] = dTmp;
            htGti71["s71_CL_Bp_Hp"] = ((double[])this.dACurIncmSch[mHP])[2];
            htGti71["s71_CL_Bp_St"] = ((double[])this.dACurIncmSch[mST])[2];
            htGti71["s71_CL_Bp_Lt"] = ((double[])this.dACurIncmSch[mLT])[2];
            htGti71["s71_CL_Bp_Os"] = ((double[])this.dACurIncmSch[mOS])[2];
            dTmp = ((double[])this.dACurIncmSch[mHP])[2] + ((double[])this.dACurIncmSch[mST])[2] +
                ((double[])this.dACurIncmSch[mLT])[2] + ((double[])this.dACurIncmSch[mOS])[2];
            htGti71["s71_CL_Bp_Tot"] = dTmp;
            htGti71["s71_CL_Os_Sal"] = ((double[])this.dACurIncmSch[mSL])[3];
            htGti71["s71_CL_Os_Hp"] = ((double[])this.dACurIncmSch[mHP])[3];
            htGti71["s71_CL_Os_Bp"] = ((double[])this.dACurIncmSch[mBP])[3];
            htGti71["s71_CL_Os_St"] = ((double[])this.dACurIncmSch[mST])[3];
            htGti71["s71_CL_Os_Lt"] = ((double[])this.dACurIncmSch[mLT])[3];
            dTmp = ((double[])this.dACurIncmSch[mSL])[3] + ((double[])this.dACurIncmSch[mHP])[3] +
                ((double[])this.dACurIncmSch[mBP])[3] + ((double[])this.dACurIncmSch[mST])[3] +
                ((double[])this.dACurIncmSch[mLT])[3];
            htGti71["s71_CL_Os_Tot"] = dTmp;

            //--
            //Add to St those loss thats already r set off
            //--
            htGti71["s71_CL_St_Tot"] = dStFromOrgLt;

            // dAOrgCurLoss is never reordered and stays in ilo* order (Sal, HP, BP, OS, ST, LT).
            // So mST reads the OS slot, mLT reads the ST slot and mOS reads the LT slot, and the
            // key names follow that slot mapping.
            htGti71["s71_Org_CL_Hp"] = this.dAOrgCurLoss[mHP];
            htGti71["s71_Org_CL_Bp"] = this.dAOrgCurLoss[mBP];
            htGti71["s71_Org_CL_Os"] = this.dAOrgCurLoss[mST];
            htGti71["s71_Org_CL_St"] = this.dAOrgCurLoss[mLT];
            htGti71["s71_Org_CL_Lt"] = this.dAOrgCurLoss[mOS];

            htGti71["s71_CurLoss_Hp"] = this.dACurLoss[mHP];
            htGti71["s71_CurLoss_Bp"] = this.dACurLoss[mBP];

            // When the return is filed late, the ST, LT and OS current-loss keys are not added at
            // all. Reading them with the indexer then throws KeyNotFoundException, so readers have
            // to allow for the missing keys.
            if (IsRetrnFiledInTime() == true)
            {
                htGti71["s71_CurLoss_St"] = this.dACurLoss[mST];
                htGti71["s71_CurLoss_Lt"] = this.dACurLoss[mLT];
                htGti71["s71_CurLoss_Os"] = this.dACurLoss[mOS];
            }

            //---
            //The carried forward values of the heads are kept at zero
            //---
            htGti71["s71_CFnl_Hp"] = 0;
            htGti71["s71_CFnl_Bp"] = 0;
            htGti71["s71_CFnl_St"] = 0;
            htGti71["s71_CFnl_Lt"] = 0;
            htGti71["s71_CFnl_Os"] = 0;

            htGti71["FnlCal_SI"] = this.dCalSpecI;
            htGti71["Clmd_CurLoss_FromSal"] = dClmdAnyCurLoss[mSL];
            htGti71["Clmd_CurLoss_FromHp"] = dClmdAnyCurLoss[mHP];
            htGti71["Clmd_CurLoss_FromBp"] = dClmdAnyCurLoss[mBP];
            htGti71["Clmd_CurLoss_FromSt"] = dClmdAnyCurLoss[mST];
            htGti71["Clmd_CurLoss_FromLt"] = dClmdAnyCurLoss[mLT];
            htGti71["Clmd_CurLoss_FromOs"] = dClmdAnyCurLoss[mOS];


            // Each income head's row holds the HP, BP and OS current losses it absorbed, in slots
            // 0, 1 and 2.
            htGti71["Clmd_FromSal_CurLoss_Hp"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mSL])[0];
            htGti71["Clmd_FromSal_CurLoss_Bp"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mSL])[1];
            htGti71["Clmd_FromSal_CurLoss_Os"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mSL])[2];
            htGti71["Clmd_FromHp_CurLoss_Bp"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mHP])[1];
            htGti71["Clmd_FromHp_CurLoss_Os"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mHP])[2];
            htGti71["Clmd_FromBp_CurLoss_Hp"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mBP])[0];
            htGti71["Clmd_FromBp_CurLoss_Os"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mBP])[2];
            htGti71["Clmd_FromSt_CurLoss_Hp"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mST])[0];
            htGti71["Clmd_FromSt_CurLoss_Bp"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mST])[1];
            htGti71["Clmd_FromSt_CurLoss_Os"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mST])[2];
            htGti71["Clmd_FromLt_CurLoss_Hp"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mLT])[0];
            htGti71["Clmd_FromLt_CurLoss_Bp"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mLT])[1];
            htGti71["Clmd_FromLt_CurLoss_Os"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mLT])[2];
            // The ST loss absorbed by LT is kept outside the schedule, in dStFromOrgLt.
            htGti71["Clmd_FromLt_CurLoss_St"] = dStFromOrgLt;
            htGti71["Clmd_FromOs_CurLoss_Hp"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mOS])[0];
            htGti71["Clmd_FromOs_CurLoss_Bp"] = ((double[])this.dAL_CurLossAdjdInCurIncm[mOS])[1];

            htGti71["FnlRslt_Sal"] = this.dAFnlHdIncm[mSL];
            htGti71["FnlRslt_Hp"] = this.dAFnlHdIncm[mHP];
            htGti71["FnlRslt_Bp"] = this.dAFnlHdIncm[mBP];

            //---
            //When the current BP loss is carried forward,
            //the full BP loss is shown as the result.
            //---
            if (mClyRet.Cfd_CurLoss_Bp == 1 && this.dBP < 0)
            {
                htGti71["FnlRslt_Bp"] = this.dBP;
            }

            htGti71["FnlRslt_St"] = this.dAFnlHdIncm[mST];
            htGti71["FnlRslt_Lt"] = this.dAFnlHdIncm[mLT];
            htGti71["FnlRslt_Os"] = this.dAFnlHdIncm[mOS];

            //---
            //calculate non adjusted loss from bp 
            //---
            double dFnlBpLoss = (this.dAFnlHdIncm[mBP] < 0 && this.dAFnlHdIncm[mSL] > 0) ? 0 : this.dAFnlHdIncm[mBP];
            //---
            //a negative LT is not considered in CG
            //---
            double dCg = ((this.dAFnlHdIncm[mLT] < 0) ? 0 : this.dAFnlHdIncm[mLT]) + this.dAFnlHdIncm[mST];
            dCg = (dCg < 0) ? 0 : dCg;
            htGti71["FnlRslt_Cg"] = dCg;

            // In this total, a negative final BP counts as zero when final salary is positive and
            // reduces the total otherwise. A negative LT is dropped and the ST plus LT sum is
            // floored at zero. Example: salary 100 and BP −30 give 100; salary 0 and BP −30 give
            // −30.
            dTmp = this.dAFnlHdIncm[mSL] + this.dAFnlHdIncm[mHP] + dFnlBpLoss + this.dAFnlHdIncm[mOS] + dCg;
            htGti71["FnlRslt_Gti"] = dTmp;
            htGti71["FnlRslt_GtiWoSal"] = dTmp - this.dAFnlHdIncm[mSL];

            //---
            //Schedule 71 rows as per site.
            //---
            htGti71["FnlCal71_Sal"] = ((double[])this.dAFnlIncm_UL[mSL])[4];
            htGti71["FnlCal71_HP"] = ((double[])this.dAFnlIncm_UL[mHP])[4];
            htGti71["FnlCal71_BP"] = ((double[])this.dAFnlIncm_UL[mBP])[4];
            htGti71["FnlCal71_ST"] = ((double[])this.dAFnlIncm_UL[mST])[4];
            htGti71["FnlCal71_LT"] = ((double[])this.dAFnlIncm_UL[mLT])[4];
            htGti71["FnlCal71_OS"] = ((double[])this.dAFnlIncm_UL[mOS])[4];
            htGti71["FnlCal_CG"] = dCG;
            htGti71["FnlCal71_Tot"] = ((double[])this.dAFnlIncm_UL[mSL])[4] + ((double[])this.dAFnlIncm_UL[mHP])[4] +
                ((double[])this.dAFnlIncm_UL[mBP])[4] + ((double[])this.dAFnlIncm_UL[mST])[4] +
                ((double[])this.dAFnlIncm_UL[mLT])[4] + ((double[])this.dAFnlIncm_UL[mOS])[4];

            htGti71["s71_CI_ACL_Sal"] = ((double[])this.dAFnlIncm_UL[mSL])[0];
            htGti71["s71_CI_ACL_Hp"] = ((double[])this.dAFnlIncm_UL[mHP])[0];
            htGti71["s71_CI_ACL_Bp"] = ((double[])this.dAFnlIncm_UL[mBP])[0];
            htGti71["s71_CI_ACL_St"] = ((double[])this.dAFnlIncm_UL[mST])[0];
            htGti71["s71_CI_ACL_Lt"] = ((double[])this.dAFnlIncm_UL[mLT])[0];
            htGti71["s71_CI_ACL_Os"] = ((double[])this.dAFnlIncm_UL[mOS])[0];

            htGti71["s71_TL_Bfd_Hp"] = ((double[])this.dAFnlIncm_UL[mHP])[1];
            htGti71["s71_TL_Bfd_Bp"] = ((double[])this.dAFnlIncm_UL[mBP])[1];
            htGti71["s71_TL_Bfd_St"] = ((double[])this.dAFnlIncm_UL[mST])[1];
            htGti71["s71_TL_Bfd_Lt"] = ((double[])this.dAFnlIncm_UL[mLT])[1];
            htGti71["s71_TL_Bfd_Os"] = ((double[])this.dAFnlIncm_UL[mOS])[1];

            htGti71["s71_Dpr_Bfd_Hp"] = ((double[])this.dAFnlIncm_UL[mHP])[2];
            htGti71["s71_Dpr_Bfd_Bp"] = ((double[])this.dAFnlIncm_UL[mBP])[2];
            htGti71["s71_Dpr_Bfd_St"] = ((double[])this.dAFnlIncm_UL[mST])[2];
            htGti71["s71_Dpr_Bfd_Lt"] = ((double[])this.dAFnlIncm_UL[mLT])[2];
            htGti71["s71_Dpr_Bfd_Os"] = ((double[])this.dAFnlIncm_UL[mOS])[2];

            htGti71["s71_A35_Bfd_Hp"] = ((double[])this.dAFnlIncm_UL[mHP])[3];
            htGti71["s71_A35_Bfd_Bp"] = ((double[])this.dAFnlIncm_UL[mBP])[3];
            htGti71["s71_A35_Bfd_St"] = ((double[])this.dAFnlIncm_UL[mST])[3];
            htGti71["s71_A35_Bfd_Lt"] = ((double[])this.dAFnlIncm_UL[mLT])[3];
            htGti71["s71_A35_Bfd_Os"] = ((double[])this.dAFnlIncm_UL[mOS])[3];

            htGti71["Clmd_FromHp_PrvLoss_Tot"] = dClmdTotHp;
            htGti71["Clmd_FromBp_PrvLoss_Tot"] = dClmdTotBp;
            htGti71["Clmd_FromSt_PrvLoss_Tot"] = dClmdTotFromSt;
            htGti71["Clmd_FromLt_PrvLoss_Tot"] = dClmdTotFromLt;
            htGti71["Clmd_FromOs_PrvLoss_Tot"] = dClmdTotOs;

            htGti71["Clmd_FromHp_PrvLoss_Hp"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mHP])[0];
            htGti71["Clmd_FromHp_PrvLoss_Dpr"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mHP])[1];
            htGti71["Clmd_FromBp_PrvLoss_Bp"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mBP])[0];
            htGti71["Clmd_FromBp_PrvLoss_Dpr"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mBP])[1];
            htGti71["Clmd_FromBp_PrvLoss_35_4"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mBP])[2];
            htGti71["Clmd_FromSt_PrvLoss_St"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mST])[0];
            htGti71["Clmd_FromSt_PrvLoss_Dpr"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mST])[1];
            htGti71["Clmd_FromLt_PrvLoss_Lt"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mLT])[0];
            htGti71["Clmd_FromLt_PrvLoss_St"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mLT])[1];
            htGti71["Clmd_FromLt_PrvLoss_Dpr"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mLT])[2];

            // The CG claim adds the ST row's ST loss and the LT row's LT and ST losses.
            // Depreciation absorbed by CG heads is not included.
            htGti71["Clmd_FromCg_PrvLoss_StLt"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mST])[0] +
                ((double[])this.dAL_PrvLossAdjdInCurIncm[mLT])[0] + ((double[])this.dAL_PrvLossAdjdInCurIncm[mLT])[1];

            htGti71["Clmd_FromOs_PrvLoss_Os"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mOS])[0];
            htGti71["Clmd_FromOs_PrvLoss_Dpr"] = ((double[])this.dAL_PrvLossAdjdInCurIncm[mOS])[1];

            // Depreciation sits in slot 1 of the HP, BP, ST and OS rows but in slot 2 of the LT
            // row, whose slot 1 holds the ST loss.
            htGti71["Clmd_PrvLoss_Dpr"] =
                ((double[])this.dAL_PrvLossAdjdInCurIncm[mHP])[1] + ((double[])this.dAL_PrvLossAdjdInCurIncm[mBP])[1] +
                ((double[])this.dAL_PrvLossAdjdInCurIncm[mST])[1] + ((double[])this.dAL_PrvLossAdjdInCurIncm[mLT])[2] +
                ((double[])this.dAL_PrvLossAdjdInCurIncm[mOS])[1];

            htGti71["Clmd_UL_Hp"] = this.dClmdHP;
            htGti71["Clmd_UL_Bp"] = this.dClmdBP;
            htGti71["Clmd_UL_St"] = this.dClmdST;
            htGti71["Clmd_UL_Lt"] = this.dClmdLT;
            htGti71["Clmd_UL_Os"] = this.dClmdOS;
            htGti71["Clmd_UL_Dpr"] = this.dClmdPYrDpr;
            htGti71["Clmd_UL_SpecI"] = this.dClmdSpecI;
            htGti71["Clmd_UL_35_4"] = this.dClmd35_4;
            htGti71["Clmd_CurOL_In_Lt"] = this.dCurOLAdjInLt;
            htGti71["Clmd_TotPrvLoss"] = this.dTotClmdPLoss;


        }

        //---
        //Find the current year net incomes from the class schedule which is a array of double[5]
        //Each schedule stored in seperate array. each index of the array is a field of the schedule
        //have the following meaning.
        //[0] :income of that head
        //[1] :HP loss adjustment
        //[2] :BP loss adjustment
        //[3] :Other Loss adjustment
        //[4] :current year net income of each head
        //The logic: for setting off the loss the schedule also keeps the loss adjusted
        //with each income. So not only the net income of the head is calculated,
        //but the adjusted losses together with the current year net income are forwarded
        //to the next step for the adjustment of the previous years' losses.
        //---

        private void Cal_SchdlSec71CurYr()
        {
            double[] dAHoldIncm;//to preserve the adjusted losses of the head temporarily
            double[] dALoss;//temporary array with all the losses of all heads.
            double[] dAdjAnyLossWtInc;//temporary array with the income and the losses to be
            //adjusted in the income of the head will be stored.

            double dBpCur = (this.mClyRet.Cfd_CurLoss_Bp == 1) && (this.dBP < 0) ? 0 : this.dBP;
            // dANov follows the ilo* order. When the current BP loss is to be carried forward
            // (Cfd_CurLoss_Bp == 1), dBpCur turns that loss into zero so it is not set against
            // other heads. PutValuesInHashTbl then reports the full BP loss instead.
            double[] dANov = new double[] { this.dSal, this.dHP, dBpCur, this.dOS, this.dST, this.dLT };

            //Used to Swap the Array Index Values in the Int. Net Income Schedule
            double dTmpA4;
            double[] dA5R2 = new double[5];
            double[] dA5R1 = new double[3];
            double dBalAmt;

            //---
            //segregate the incomes[positive] and losses[](<0)
            //---

            for (int iRw = 0; iRw <= dANov.Length - 1; iRw++)
            {
                // A zero head goes into neither array. A head holds either income or loss, never
                // both, so a head with income has a zero in its own loss slot.
                if (dANov[iRw] >= 0)
                {
                    dACurIncm[iRw] = dANov[iRw];
                }
                else
                {
                    dACurLoss[iRw] = Math.Abs(dANov[iRw]);
                    dAOrgCurLoss[iRw] = Math.Abs(dANov[iRw]);
                }
            }

            //---
            //Find sch 71 for each head 
            //---
            for (int iRw = 0; iRw <= dANov.Length - 1; iRw++)
            {

                dBalAmt = 0;

                dAdjAnyLossWtInc = new double[5];
                dAHoldIncm = new double[3];

                if (dACurIncm[iRw] > 0)
                {
                    if (iRw == 0)
                    {
                        // In the salary row the BP loss is not offered (slot 2 stays 0). In every
                        // row only the HP, BP and OS losses (slots 1 to 3) are offered, and slots
                        // 4 and 5 stay zero, so capital losses are never set against another head
                        // here. This also keeps iCol - 1 inside the three-slot dAHoldIncm.
                        dALoss = new double[6] { 0, dACurLoss[1], 0, dACurLoss[3], 0, 0 };

                        dAdjAnyLossWtInc = new double[5] { dACurIncm[iRw], dACurLoss[1], 0,	
                            dACurLoss[3], 0 };
                    }
                    else
                    {
                        dALoss = new double[6] { 0, dACurLoss[1], dACurLoss[2], dACurLoss[3],
							0, 0 };
                        dAdjAnyLossWtInc = new double[5] { dACurIncm[iRw], dACurLoss[1], dACurLoss[2],
                            dACurLoss[3], 0};
                    }
                }
                else
                {
                    // A head with no positive income gets an all-zero row; only slot 4 is written
                    // later, as zero.
                    dALoss = new double[6]; // { 0, 0, 0, 0, 0, 0 } default value
                }

                // Heads are visited in dANov order, and each one takes what is left of the losses,
                // so earlier heads absorb first. Example: with an HP loss of 100, salary 60 and BP
                // income 80, salary absorbs 60 and the remaining 40 goes against BP, leaving BP at
                // 40.
                for (int iCol = 1; iCol <= dANov.Length - 1; iCol++)
                {
                    if (dALoss[iCol] != 0)
                    {
                        if (dACurIncm[iRw] > 0)
                        {
                            dBalAmt = dACurIncm[iRw] - dALoss[iCol];
                            if (dBalAmt >= 0)
                            {
                                //loss can be adjusted fully with the income
                                //so adjust it & keep the remaining balance with income.
                                dACurIncm[iRw] = (dACurIncm[iRw] - dALoss[iCol]);
                                dClmdAnyCurLoss[iRw] += dALoss[iCol];
                                dAHoldIncm[iCol - 1] = dALoss[iCol];

                                if (iRw == iloLT)
                                {
                                    //---
                                    //Clmd Loss from S.T is adjusted with the L.T
                                    //so the same portion from S.T as well as from L.T will be 
                                    //is not usable for further adjustment, as it is adjusted.
                                    //so the same should be decucted from the amount to be 
                                    //claimed in the PYr Loss.
                                    //---
                                    dCurOLAdjInLt = dCurOLAdjInLt + dALoss[iCol];
                                }


                                dALoss[iCol] = 0;
                            }
                            else
                            {
                                //loss overruns the income,in this way in that head
                                //some loss will remain with block assessment.
                                dALoss[iCol] = dALoss[iCol] - dACurIncm[iRw];
                                dClmdAnyCurLoss[iRw] += dACurIncm[iRw];
                                dAHoldIncm[iCol - 1] = dACurIncm[iRw];
                                // The slot is overwritten with the absorbed amount only in the
                                // partial case. In the full case it keeps the loss it was built
                                // with, which equals what was absorbed.
                                dAdjAnyLossWtInc[iCol] = dACurIncm[iRw];

                                //---
                                //For dGtiWoXmpt11
                                //---
                                if (iRw == iloLT)
                                {
                                    //---
                                    //Clmd Loss from S.T is adjusted with the L.T
                                    //so the same portion from S.T as well as from L.T will be 
                                    //is not usable for further adjustment, as it is adjusted.
                                    //so the same should be decucted from the amount to be 
                                    //claimed in the PYr Loss.
                                    //---
                                    dCurOLAdjInLt = dCurOLAdjInLt + dACurIncm[iRw];
                                }

                                dACurIncm[iRw] = 0;
                            }
                            // The unabsorbed remainder is written back, so the next head only sees
                            // what is left. After the loop, dACurLoss holds the current losses
                            // still to be carried.
                            dACurLoss[iCol] = dALoss[iCol];
                        }
                        else
                        {
                            //---
                            //no loss to adjust
                            //---
                            dAdjAnyLossWtInc[iCol] = 0;
                        }
                    }
                    //---
                    //LT adjust with ST as per IT Act Sec 74
                    //not as per Site....
                    //for the -ve LT continue to the next steps also. so not mandatorily place this in else part 
                    //of above if cond to check all the incomes. 
                    //---
                    if (iRw == 5 && iCol == 5)
                    {
                        // Index 4 is still the ST loss here, before the reorder. In the LT row,
                        // after the HP, BP and OS losses, LT income absorbs any ST loss still
                        // left. This amount is not written to the schedule row or to
                        // dClmdAnyCurLoss.
                        if (dACurLoss[4] != 0)
                        {
                            if (dACurIncm[iRw] > 0)
                            {
                                dBalAmt = dACurIncm[iRw] - dACurLoss[4];
                                if (dBalAmt >= 0)
                                {
                                    dACurIncm[iRw] = (dACurIncm[iRw] - dACurLoss[4]);
                                    dACurLoss[4] = 0;
                                }
                                else
                                {
                                    dACurLoss[4] = dACurLoss[4] - dACurIncm[iRw];
                                    dACurIncm[iRw] = 0;
                                }
                            }
                        }
                    }
                }
                //hold the final net income in the temporary array of this loop, to be used in next calculation
                dAdjAnyLossWtInc[4] = dACurIncm[iRw];

                //---
                //Add the temparory array 'dAdjAnyLossWtInc' in the array 'dACurIncmSch' that will be the entire
                //data set of the complete calculation of current year net income.
                //---
                dACurIncmSch.Add(dAdjAnyLossWtInc);
                this.dAL_CurLossAdjdInCurIncm.Add(dAHoldIncm);

                // Keeps the OS row (ilo index 3) so it can be moved to the end after the loop.
                if (iRw == 3)
                    dA5R2 = dAdjAnyLossWtInc;
            }

            //---
            //CYLoss of 4,5,6 considered outside after adding to order 5,6,4
            //---
            dA5R1 = new double[3] { dACurIncm[3], dACurIncm[4], dACurIncm[5] };
            // dACurIncm, dACurLoss and dClmdAnyCurLoss were filled in dANov order (Sal, HP, BP,
            // OS, ST, LT, the ilo* indexes). These swaps move the last three slots into m* order
            // (ST, LT, OS). For example, incomes {S, H, B, 40, 10, 25} become {S, H, B, 10, 25,
            // 40}. Cal_AdjPYrLoss and PutValuesInHashTbl read these arrays with m* indexes, so the
            // swap must happen exactly once.
            this.dACurIncm[3] = dA5R1[1];
            this.dACurIncm[4] = dA5R1[2];
            this.dACurIncm[5] = dA5R1[0];
            dA5R1 = new double[3] { dACurLoss[3], dACurLoss[4], dACurLoss[5] };
            this.dACurLoss[3] = dA5R1[1];
            this.dACurLoss[4] = dA5R1[2];
            this.dACurLoss[5] = dA5R1[0];

            dA5R1 = new double[3] { dClmdAnyCurLoss[3], dClmdAnyCurLoss[4], dClmdAnyCurLoss[5] };
            this.dClmdAnyCurLoss[3] = dA5R1[1];
            // The LT slot also takes the ST loss that was set against LT in Cal_IndvlHdTot,
            // because that set off never passed through the schedule loop.
            this.dClmdAnyCurLoss[4] = dA5R1[2] + this.dStFromOrgLt;
            this.dClmdAnyCurLoss[5] = dA5R1[0];

            // Appending the OS row and then removing index 3 leaves the rows as Sal, HP, BP, ST,
            // LT, OS, which matches the m* indexes used when reading dACurIncmSch.
            this.dACurIncmSch.Add(dA5R2);
            this.dACurIncmSch.RemoveAt(3);

            // The list of absorbed losses gets the same reorder, so its rows line up with
            // dACurIncmSch.
            dAHoldIncm = (double[])this.dAL_CurLossAdjdInCurIncm[3];
            this.dAL_CurLossAdjdInCurIncm.Add(dAHoldIncm);
            this.dAL_CurLossAdjdInCurIncm.RemoveAt(3);

            //---
            //Find GTI from substituted data from IS like non-adjustment
            //---
            for (int iCnt = 0; iCnt <= dACurIncm.Length - 1; iCnt++)
            {
                dGTI = dGTI + dACurIncm[iCnt];
                dGtiActlTot = dGtiActlTot + dANov[iCnt];
            }

            // dGtiWoXmpt11 is taken before the two Xmpt11 figures are applied.
            dGtiWoXmpt11 = dGTI;
            //---
            //Find & Adjust Mam-deduction amount which will be considered in
            //X11 dedutions and so excluded in GTI calculation
            dBalAmt = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "FnlOrg_Xmpt11_DmdI");
            dGTI = dGTI + dBalAmt;
            dTmpA4 = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "FnlOrg_Xmpt11_CT");
            dGTI = dGTI - dTmpA4;
        }

        //---
        //The logic behind this section is to adjust the losses of the previous years and find out the remaining
        //incomes.Through this the final summary table can be finished as per site.
        //The scedule 71 on the left hand sides of the site sows the adjusted incomes with the losses
        //	Bfd = Brought Forward
        //	CI = Current Income
        //	Dpr = depreciation claimed previously
        //	A35 = adjustment of 35/4
        //Each head's row holds: [0] income, [1] loss bfd adjusted, [2] Dpr bfd adjusted,
        //[3] 35/4 adjusted, [4] income remaining after the adjustment.
        //The balance of the previous losses is carried to the next head.
        //---

        private void Cal_AdjPYrLoss()
        {
            double[] dRow_1;
            double[] dRow_2;        //schedule row of the head
            double[] dRow_3;        //previous losses claimed from the head
            double[] dARtrFldsSl;   //previous losses available to the head
            double[] dABalLoss;     //previous losses remaining after the adjustment
            double[] dAHoldIncm;    //previous losses adjusted in the income of the head

            //---
            //get the LT loss. In schedule-71 for prvs losses, loss claimed are netted off 
            //to reduce the bal. brought forward for lt loss so kind of done separately.
            //---
            double dtemp = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "FnlOrg_LTIndxGn");
            // The LT loss was zeroed in Cal_IndvlHdTot before the set off. This puts the raw loss
            // back in the LT slot so the LT result shows it as negative. A stored LT that is not
            // negative leaves the slot as it was.
            dACurLoss[mLT] = (dtemp < 0) ? Math.Abs(dtemp) : dACurLoss[mLT];

            double dHP_Previous_Loss = 0, dBP_Previous_Loss = 0, dDpr_Previous_Loss = 0, dSTG_Previous_Loss = 0;
            double dLTG_Previous_Loss = 0, dOS_Previous_Loss = 0, d35_4_Previous_Loss = 0;

            // Each brought-forward balance is passed from head to head and reduced by what each
            // head absorbs.
            dHP_Previous_Loss = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "UL_FnlOrg_HP");
            dBP_Previous_Loss = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "UL_FnlOrg_BP");
            dDpr_Previous_Loss = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "UL_FnlOrg_Dpr");
            dSTG_Previous_Loss = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "UL_FnlOrg_ST");
            dLTG_Previous_Loss = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "UL_FnlOrg_LT");
            dOS_Previous_Loss = TaxUtils.Pick1StoredFnlValue(dicStoredFnlVals, "UL_FnlOrg_OS");

            //---
            //1) Salary: no previous loss is adjusted
            //---
            dRow_1 = new double[5];
            dRow_1[4] = dACurIncm[mSL];
            // Salary adds a row to both lists, all zeros apart from its income, so each list stays
            // indexed by the m* constants.
            this.dAFnlIncm_UL.Add(dRow_1);

            //---
            //for add in internal returns
            //---
            dAL_PrvLossAdjdInCurIncm.Add(new double[3] { 0, 0, 0 });

            //'==========================================================
            //'2) HP: Loss adjusted with HP First, then with Dpr
            //'==========================================================
            dRow_2 = new double[5] { 0, 0, 0, 0, 0 };
            dRow_3 = new double[3] { 0, 0, 0 };

            // A head with no positive income adds an all-zero row and leaves every balance
            // unchanged for the next head.
            if (dACurIncm[mHP] > 0)
            {
                // The row is seeded with the full balances, and each cell is overwritten with what
                // was absorbed. Once income runs out in the loss column, the depreciation cell is
                // zeroed so it does not still show the full balance.
                dRow_2 = new double[5] { dACurIncm[mHP], dHP_Previous_Loss, dDpr_Previous_Loss, 0, 0 };
                dARtrFldsSl = new double[2] { dHP_Previous_Loss, dDpr_Previous_Loss };
                dABalLoss = new double[2] { dHP_Previous_Loss, dDpr_Previous_Loss };
                dAHoldIncm = new double[2];

                // HP takes its own brought-forward loss first, then depreciation. Example: HP 100,
                // HP loss 60 and depreciation 70 absorb the 60 loss in full and 40 of
                // depreciation. Income ends at 0, and 30 of depreciation goes on to BP.
                for (int iJano = 0; iJano <= dAHoldIncm.Length - 1; iJano++)
                {
                    if (dACurIncm[mHP] > 0 && dARtrFldsSl[iJano] > 0)
                    {
                        if (dACurIncm[mHP] - dARtrFldsSl[iJano] >= 0)
                        {
                            dAHoldIncm[iJano] = dARtrFldsSl[iJano];
                            dACurIncm[mHP] = dACurIncm[mHP] - dARtrFldsSl[iJano];
                            dRow_3[iJano] = dARtrFldsSl[iJano];
                            dRow_2[iJano + 1] = dARtrFldsSl[iJano];
                            dABalLoss[iJano] = 0;
                        }
                        else
                        {
                            dAHoldIncm[iJano] = dACurIncm[mHP];
                            dABalLoss[iJano] = dABalLoss[iJano] - dACurIncm[mHP];
                            dRow_3[iJano] = dACurIncm[mHP];
                            dRow_2[iJano + 1] = dACurIncm[mHP];

                            if (iJano == 0)
                            {
                                //'meaning: if HP loss is not adjusted fully, Dpr also should be 0.
                                dRow_2[2] = 0;
                            }
                            dACurIncm[mHP] = 0;
                        }
                    }
                }

                // The remaining balances carry on to the next head.
                dHP_Previous_Loss = dABalLoss[0];
                dDpr_Previous_Loss = dABalLoss[1];

                dClmdTotHp = dAHoldIncm[0] + dAHoldIncm[1];
                this.dClmdHP = dAHoldIncm[0];
                this.dClmdPYrDpr = this.dClmdPYrDpr + dAHoldIncm[1];
                dRow_2[4] = dACurIncm[mHP];
            }

            this.dAFnlIncm_UL.Add(dRow_2);
            this.dAL_PrvLossAdjdInCurIncm.Add(dRow_3);

            //'==========================================================
            //'3) BP: Loss adjusted with BP First,Second-Dpr then with @35/4
            //'==========================================================
            dRow_2 = new double[5] { 0, 0, 0, 0, 0 };
            dRow_3 = new double[3] { 0, 0, 0 };

            if (dACurIncm[mBP] > 0)
            {
                // BP order: its own loss, then depreciation, then 35/4. If the loss is only partly
                // absorbed, the depreciation and 35/4 cells are zeroed. If depreciation is only
                // partly absorbed, the 35/4 cell is zeroed.
                dRow_2 = new double[5] { dACurIncm[mBP], dBP_Previous_Loss, dDpr_Previous_Loss, d35_4_Previous_Loss, 0 };
                dARtrFldsSl = new double[3] { dBP_Previous_Loss, dDpr_Previous_Loss, d35_4_Previous_Loss };
                dABalLoss = new double[3] { dBP_Previous_Loss, dDpr_Previous_Loss, d35_4_Previous_Loss };
                dAHoldIncm = new double[3];

                for (int iJano = 0; iJano <= dAHoldIncm.Length - 1; iJano++)
                {
                    if (dACurIncm[mBP] > 0 && dARtrFldsSl[iJano] > 0)
                    {
                        if (dACurIncm[mBP] - dARtrFldsSl[iJano] >= 0)
                        {
                            dAHoldIncm[iJano] = dARtrFldsSl[iJano];
                            dACurIncm[mBP] = dACurIncm[mBP] - dARtrFldsSl[iJano];
                            dRow_3[iJano] = dARtrFldsSl[iJano];
                            dRow_2[iJano + 1] = dARtrFldsSl[iJano];
                            dABalLoss[iJano] = 0;
                        }
                        else
                        {
                            dAHoldIncm[iJano] = dACurIncm[mBP];
                            dABalLoss[iJano] = dABalLoss[iJano] - dACurIncm[mBP];
                            dRow_3[iJano] = dACurIncm[mBP];
                            dRow_2[iJano + 1] = dACurIncm[mBP];

                            if (iJano == 0)
                            {
                                //'meaning: Depr isnt calculated if BP loss not adjsuted
                                //'fully, 35/4 should also be 0.
                                dRow_2[2] = 0;
                                dRow_2[3] = 0;
                            }
                            else if (iJano == 1)
                            {
                                //'meaning: 35/4 isnt calculated if dpr claimed not adjsuted
                                //'fully.
                                dRow_2[3] = 0;
                            }
                            dACurIncm[mBP] = 0;
                        }
                    }
                }

                dClmdTotBp = dAHoldIncm[0] + dAHoldIncm[1] + dAHoldIncm[2];
                this.dClmdBP = dAHoldIncm[0];
                this.dClmdPYrDpr = this.dClmdPYrDpr + dAHoldIncm[1];
                this.dClmd35_4 = dAHoldIncm[2];

                dBP_Previous_Loss = dABalLoss[0];
                dDpr_Previous_Loss = dABalLoss[1];
                d35_4_Previous_Loss = dABalLoss[2];
                dRow_2[4] = dACurIncm[mBP];
            }

            this.dAFnlIncm_UL.Add(dRow_2);
            this.dAL_PrvLossAdjdInCurIncm.Add(dRow_3);

            //'==================================================
            //'4) ST: Loss adjusted with ST First, then with Dpr
            //'==================================================
            dRow_2 = new double[5] { 0, 0, 0, 0, 0 };
            dRow_3 = new double[3] { 0, 0, 0 };

            if (dACurIncm[mST] > 0)
            {
                dRow_2 = new double[5] { dACurIncm[mST], dSTG_Previous_Loss, dDpr_Previous_Loss, 0, 0 };
                dARtrFldsSl = new double[2] { dSTG_Previous_Loss, dDpr_Previous_Loss };
                dABalLoss = new double[2] { dSTG_Previous_Loss, dDpr_Previous_Loss };
                dAHoldIncm = new double[2];

                for (int iJano = 0; iJano <= dAHoldIncm.Length - 1; iJano++)
                {
                    if (dACurIncm[mST] > 0 && dARtrFldsSl[iJano] > 0)
                    {
                        if (dACurIncm[mST] - dARtrFldsSl[iJano] >= 0)
                        {
                            // dClmdTotFromSt, dClmdST and dClmdTotCg take both the ST loss and the
                            // depreciation absorbed here. dClmdPYrDpr takes only the depreciation.
                            dClmdTotFromSt += dARtrFldsSl[iJano];
                            dAHoldIncm[iJano] = dARtrFldsSl[iJano];
                            dACurIncm[mST] = dACurIncm[mST] - dARtrFldsSl[iJano];
                            dRow_3[iJano] = dARtrFldsSl[iJano];
                            dRow_2[iJano + 1] = dARtrFldsSl[iJano];
                            dABalLoss[iJano] = 0;

                            dClmdST = dClmdST + dARtrFldsSl[iJano];
                            this.dClmdPYrDpr = (iJano == 1) ? this.dClmdPYrDpr +
                                    dARtrFldsSl[iJano] : this.dClmdPYrDpr;
                            this.dClmdTotCg = this.dClmdTotCg + dARtrFldsSl[iJano];
                        }
                        else
                        {
                            dClmdTotFromSt += dACurIncm[mST];
                            dAHoldIncm[iJano] = dACurIncm[mST];
                            dABalLoss[iJano] = dABalLoss[iJano] - dACurIncm[mST];
                            dRow_3[iJano] = dACurIncm[mST];
                            dRow_2[iJano + 1] = dACurIncm[mST];

                            dClmdST = dClmdST + dACurIncm[mST];
                            this.dClmdTotCg = this.dClmdTotCg + dACurIncm[mST];
                            this.dClmdPYrDpr = (iJano == 1) ? this.dClmdPYrDpr +
                                dACurIncm[mST] : this.dClmdPYrDpr;

                            if (iJano == 0)
                            {
                                //'meaning: if ST loss is not adjusted fully, Dpr also should be 0.
                                dRow_2[2] = 0;
                            }
                            dACurIncm[mST] = 0;
                        }
                    }
                }

                dSTG_Previous_Loss = dABalLoss[0];
                dDpr_Previous_Loss = dABalLoss[1];
                dRow_2[4] = dACurIncm[mST];
            }

            this.dAFnlIncm_UL.Add(dRow_2);
            this.dAL_PrvLossAdjdInCurIncm.Add(dRow_3);

            //'==================================================
            //'5) LT: Loss adjusted with LT First, then with ST, then with Dpr
            //'==================================================
            dRow_2 = new double[5] { 0, 0, 0, 0, 0 };
            dRow_3 = new double[3] { 0, 0, 0 };

            if (dACurIncm[mLT] > 0)
            {
                // LT order: its own loss first, then the ST balance left after the ST head, then
                // depreciation. Slot 1 of the row offers both losses together. Unlike the other
                // heads, the row is not written by iJano + 1: only the depreciation cell (slot 2)
                // is set in the loop, and slot 1 is rebuilt after it.
                dRow_2 = new double[5] { dACurIncm[mLT], dLTG_Previous_Loss + dSTG_Previous_Loss, dDpr_Previous_Loss, 0, 0 };
                dARtrFldsSl = new double[3] { dLTG_Previous_Loss, dSTG_Previous_Loss, dDpr_Previous_Loss };
                dABalLoss = new double[3] { dLTG_Previous_Loss, dSTG_Previous_Loss, dDpr_Previous_Loss };
                dAHoldIncm = new double[3];

                for (int iJano = 0; iJano <= dAHoldIncm.Length - 1; iJano++)
                {
                    if (dACurIncm[mLT] > 0 && dARtrFldsSl[iJano] > 0)
                    {
                        if (dACurIncm[mLT] - dARtrFldsSl[iJano] >= 0)
                        {
                            dClmdTotFromLt += dARtrFldsSl[iJano];
                            dAHoldIncm[iJano] = dARtrFldsSl[iJano];
                            dACurIncm[mLT] = dACurIncm[mLT] - dARtrFldsSl[iJano];
                            this.dClmdLT = this.dClmdLT + dARtrFldsSl[iJano];
                            this.dClmdST = (iJano == 1) ? this.dClmdST + dARtrFldsSl[iJano] : this.dClmdST;
                            this.dClmdPYrDpr = (iJano == 2) ? this.dClmdPYrDpr + dARtrFldsSl[iJano] : this.dClmdPYrDpr;
                            dRow_3[iJano] = dARtrFldsSl[iJano];
                            if (iJano == 2)
                            {
                                dRow_2[iJano] = dARtrFldsSl[iJano];
                            }
                            dABalLoss[iJano] = 0;
                            this.dClmdTotCg = this.dClmdTotCg + dARtrFldsSl[iJano];
                        }
                        else
                        {
                            dClmdTotFromLt += dACurIncm[mLT];
                            dAHoldIncm[iJano] = dACurIncm[mLT];
                            dABalLoss[iJano] = dABalLoss[iJano] - dACurIncm[mLT];
                            this.dClmdLT = this.dClmdLT + dACurIncm[mLT];
                            this.dClmdTotCg = this.dClmdTotCg + dACurIncm[mLT];
                            this.dClmdST = (iJano == 1) ? this.dClmdST + dACurIncm[mLT] : this.dClmdST;
                            this.dClmdPYrDpr = (iJano == 2) ? this.dClmdPYrDpr + dACurIncm[mLT] : this.dClmdPYrDpr;
                            dRow_3[iJano] = dACurIncm[mLT];
                            if (iJano == 2)
                            {
                                dRow_2[iJano] = dACurIncm[mLT];
                            }
                            if (iJano == 0 || iJano == 1)
                            {
                                //'meaning: if LT or ST loss is not adjusted fully, Dpr also should be 0.
                                dRow_2[2] = 0;
                            }
                            dACurIncm[mLT] = 0;
                        }
                    }
                }

                dLTG_Previous_Loss = dABalLoss[0];
                dSTG_Previous_Loss = dABalLoss[1];
                dDpr_Previous_Loss = dABalLoss[2];

                // Slot 1 becomes the LT plus ST losses absorbed. Example: LT 100, LT loss 30, ST
                // loss 50 and depreciation 40 absorb 30 and 50, then 20 of the depreciation. The
                // row is {100, 80, 20, 0, 0}, and 20 of depreciation is left for OS.
                dRow_2[1] = dRow_3[0] + dRow_3[1];
                dRow_2[4] = dACurIncm[mLT];
            }
                        
            this.dAFnlIncm_UL.Add(dRow_2);
            this.dAL_PrvLossAdjdInCurIncm.Add(dRow_3);

            //'==================================================
            //'6) Others Source: Loss adjusted with OS First, then with Dpr
            //==================================================
            dRow_2 = new double[5] { 0, 0, 0, 0, 0 };
            dRow_3 = new double[3] { 0, 0, 0 };

            if (dACurIncm[mOS] > 0)
            {
                // OS takes its own loss first, then depreciation. Any depreciation left after OS
                // is not used further in this method.
                dRow_2 = new double[5] { dACurIncm[mOS], dOS_Previous_Loss, dDpr_Previous_Loss, 0, 0 };
                dARtrFldsSl = new double[2] { dOS_Previous_Loss, dDpr_Previous_Loss };
                dABalLoss = new double[2] { dOS_Previous_Loss, dDpr_Previous_Loss };
                dAHoldIncm = new double[2];

                for (int iJano = 0; iJano <= dAHoldIncm.Length - 1; iJano++)
                {
                    if (dACurIncm[mOS] > 0 && dARtrFldsSl[iJano] > 0)
                    {
                        if (dACurIncm[mOS] - dARtrFldsSl[iJano] >= 0)
                        {
                            dAHoldIncm[iJano] = dARtrFldsSl[iJano];
                            dACurIncm[mOS] = dACurIncm[mOS] - dARtrFldsSl[iJano];
                            dRow_3[iJano] = dARtrFldsSl[iJano];
                            dRow_2[iJano + 1] = dARtrFldsSl[iJano];
                            dABalLoss[iJano] = 0;
                        }
                        else
                        {
                            dAHoldIncm[iJano] = dACurIncm[mOS];
                            dABalLoss[iJano] = dABalLoss[iJano] - dACurIncm[mOS];
                            dRow_3[iJano] = dACurIncm[mOS];
                            dRow_2[iJano + 1] = dACurIncm[mOS];

                            if (iJano == 0)
                            {
                                //'meaning: if OS loss is not adjusted fully, Dpr also should be 0.
                                dRow_2[2] = 0;
                            }
                            dACurIncm[mOS] = 0;
                        }
                    }
                }

                dOS_Previous_Loss = dABalLoss[0];
                dDpr_Previous_Loss = dABalLoss[1];

                dClmdTotOs = dAHoldIncm[0] + dAHoldIncm[1];
                this.dClmdOS = dAHoldIncm[0];
                this.dClmdPYrDpr = this.dClmdPYrDpr + dAHoldIncm[1];
                dRow_2[4] = dACurIncm[mOS];
            }

            this.dAFnlIncm_UL.Add(dRow_2);
            // The rows now line up with m*. In the per-head result, a head still holding a current
            // loss shows that loss as a negative amount; otherwise it shows the income left after
            // the brought-forward set off.
            this.dAL_PrvLossAdjdInCurIncm.Add(dRow_3);

            //---
            //Use This For C.F.O To I.S
            //---

            this.dAFnlHdIncm = new double[6] {((double[])this.dAFnlIncm_UL[mSL])[4] , (dACurLoss[mHP] > 0) ?
                (-1 * dACurLoss[mHP]) : ((double[])this.dAFnlIncm_UL[mHP])[4], (dACurLoss[mBP] > 0) ?
                (-1 * dACurLoss[mBP]) : ((double[])this.dAFnlIncm_UL[mBP])[4] , (dACurLoss[mST] > 0) ?
                (-1 * dACurLoss[mST]) : ((double[])this.dAFnlIncm_UL[mST])[4] , (dACurLoss[mLT] > 0) ?
                (-1 * dACurLoss[mLT]) : ((double[])this.dAFnlIncm_UL[mLT])[4] , (dACurLoss[mOS] > 0) ?
                (-1 * dACurLoss[mOS]) : ((double[])this.dAFnlIncm_UL[mOS])[4]};

            // dClmdTotCg covers both the ST and LT heads, including the depreciation they
            // absorbed.
            this.dTotClmdPLoss = dClmdTotHp + dClmdTotBp + dClmdTotCg + dClmdTotOs;
        }

        /// <summary>
        /// This function will detemine whether the return has been filed within time or not
        /// </summary>
        /// <returns>flag of whether the return has been filed within time or not</returns>
        private bool IsRetrnFiledInTime()
        {
            bool bFilingRslt = true;

            DateTime dtDueDate = mClyRet.A_DueDt;
            // With no cheque date (DateBad), the filing date falls back to 1 April of
            // ConstantsYears.EYr.
            DateTime dtFiled = new DateTime(ConstantsYears.EYr, 4, 1);
            if (!(mS234A.Chq_Dt.Equals(UtilsDate.DateBad)))
            {
                dtFiled = mS234A.Chq_Dt;
            }
            // A return filed on the due date counts as in time; only a strictly later date fails.
            if (dtFiled > dtDueDate)
            {
                bFilingRslt = false;
            }

            return bFilingRslt;
        }

        #region Properties
        public Dictionary<string, Anx_Fnl_Vals> dicGti71
        {
            get
            {
                // Each read builds a new dictionary from htGti71, so changing the result does not
                // change htGti71.
                Dictionary<string, Anx_Fnl_Vals> dictTemp = new Dictionary<string, Anx_Fnl_Vals>();
                
                foreach (string v in htGti71.Keys)
                {

                    dictTemp[v] = new Anx_Fnl_Vals(-1L, eModules.C71.ToString(), v, htGti71[v]);

                }
                return dictTemp;
            }
        }
        #endregion
    }
}
