/*
 * Fills the report's placeholder dictionary, mDicReplacements, for several return schedules:
 * other-sources income, three groups of donation rows, carried-forward losses, special-rate income
 * and minors' income. Each method reads stored final values from
 * mRepOptions.FnlValsInfo.DicFnlVals through TaxUtils.Pick1StoredFnlValue, or walks a row list in
 * mRepOptions. It then writes amounts through the uITR helpers or as plain strings. Repeating rows
 * use keys that end in a 0-based index, and a count key tells the template how many rows were
 * filled. Validation problems go into mDicErrMssg under the shared counter mErrCtr, and Sch_Ifos
 * also adds to the shared total dGTI2Print.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports
{
    #region Return Report

    internal partial class RepITRet : iTaxRLogic
    {
        /// <summary>
        /// Builds the other-sources lines as a chain: deductions, then the net amount after
        /// deductions, then that net plus lottery income, then the taxable figure. Most lines are
        /// written only when nonzero. Because this adds to dGTI2Print with +=, calling it twice for
        /// one report would count the amount twice.
        /// </summary>
        private void Sch_Ifos()
        {
            Dictionary<string, Anx_Fnl_Vals> loFnlVals = mRepOptions.FnlValsInfo.DicFnlVals;

            // The amount stored under Os_IncmWoHR_Ltry is the gross figure that the deductions
            // below are subtracted from.
            double IntrstBef57 = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Os_IncmWoHR_Ltry.ToString());
            double CostOfCrrnt = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Os_Exp_Int.ToString());
            double Dprctn = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Os_Dprctn.ToString());

            // Example: cost 1,000 plus depreciation 500 gives a deduction of 1,500, written under
            // Os_Dedn57.
            double DednForCrrnt = CostOfCrrnt + Dprctn;
            if (DednForCrrnt != 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, e_morrs.Os_Dedn57.ToString(), DednForCrrnt);
            }

            // Example: gross 1,200 minus deduction 1,500 gives -300, which is clamped to 0.
            // Nothing is then written under Os_DedAftr57, and the shortfall does not reduce the
            // lottery income added next.
            double IntrstAfter57 = IntrstBef57 - DednForCrrnt;
            IntrstAfter57 = IntrstAfter57 > 0 ? IntrstAfter57 : 0;
            if (IntrstAfter57 > 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, e_morrs.Os_DedAftr57.ToString(), IntrstAfter57);
            }

            double LtryIncm = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Os_LotryIncm.ToString());

            // IntrstAfter57 is already at least zero here, so this sum can be negative only if the
            // stored lottery value is negative. Example: 0 + 2,000 gives 2,000.
            double IncmBfrLtry = IntrstAfter57 + LtryIncm;
            if (IncmBfrLtry != 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, e_morrs.Os_IncmWoHR.ToString(), IncmBfrLtry);
            }

            // The clamp matters only in the negative-lottery case described above.
            double TaxableIncm = IncmBfrLtry > 0 ? IncmBfrLtry : 0;
            if (TaxableIncm != 0)
            {
                uITR.ParseReplValueByType(mDicReplacements, e_forms9_1011.Print_OSOthr.ToString(), TaxableIncm);
            }
            else
            {
                // A zero taxable amount is recorded in mDicZeroVals with mFillZero instead of
                // being written to the replacements.
                mDicZeroVals[e_forms9_1011.Print_OSOthr.ToString()] = mFillZero;
            }

            double OthSrcThnLtryDue = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_CI_Os_I.ToString());

            // IncmBfrLtry is reused to hold the FnlOrg_OS value, because its earlier value is no
            // longer needed. When that value is negative, its "Fv."-prefixed key is forced to "0".
            // When it is positive, the key is left as it was.
            IncmBfrLtry = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.FnlOrg_OS.ToString());
            if (IncmBfrLtry < 0)
            {
                mDicReplacements["Fv." + e_FnlVars.FnlOrg_OS.ToString()] = "0";
            }

            // dGTI2Print is a field, so this amount is added to whatever other schedule methods
            // have already accumulated.
            dGTI2Print += OthSrcThnLtryDue;
        }

        /// <summary>
        /// Walks the donation rows and uses P_Fix_Cd to send each row to one of three groups. Each
        /// group has its own key prefix (Qwth, Qwo, Qful), row counter and running total. Rows with
        /// any other code are skipped.
        /// </summary>
        private void Sch_D6a()
        {
            Dictionary<string, Anx_Fnl_Vals> loFnlVals = mRepOptions.FnlValsInfo.DicFnlVals;
            
            double Adj80GC = 0, Adj80GB = 0, Adj80GA = 0;
            int iLstQ80GC = 0, iLstQ80GB = 0, iLstQ80GA = 0;

            // In each case, the keys use the counter before it is incremented (0-based) and the
            // error messages use it after (1-based). Example: the first 062_80G1 row fills
            // Qwth.Nm.0 and is reported as "Row # 1".
            foreach (Anx_D6a_Mn loD6a in mRepOptions.D6a_Info.D6aMn)
            {
                switch (loD6a.P_Fix_Cd)
                {
                    case "062_80G1":
                        mDicReplacements["Qwth.Nm." + iLstQ80GC] = loD6a.D_Desc1;
                        // The address source depends on the output format: CanvasPro09 takes
                        // D_Addrs, and every other format takes FullAddrs.
                        mDicReplacements["Qwth.Addrs." + iLstQ80GC] = mRepOptions.OutputFormat == eReportOutputFormat.CanvasPro09 ? loD6a.D_Addrs : loD6a.FullAddrs;
                        mDicReplacements["Qwth.City." + iLstQ80GC] = loD6a.D_City;
                        mDicReplacements["Qwth.State." + iLstQ80GC] = loD6a.D_State.ToString();
                        mDicReplacements["Qwth.Pin." + iLstQ80GC] = loD6a.D_Pin;
                        mDicReplacements["Qwth.Pan." + iLstQ80GC] = loD6a.D_Pan;

                        uITR.ParseReplDbl_2(mDicReplacements, "Qwth.Amt." + iLstQ80GC, loD6a.D_Amt1);

                        ++iLstQ80GC;
                        PutErrMssg(loD6a.D_City, "80G/C - Blank CITY, in Row # " + iLstQ80GC);
                        PutErrMssgPinCd(loD6a.D_Pin, "80G/C, in Row #" + iLstQ80GC);
                        // Among the three groups, only 062_80G1 rows write a PAN key and have
                        // their PAN checked.
                        PutErrMssgPanNo(loD6a.D_Pan, "80G/C, in Row #" + iLstQ80GC);
                        // A D_State of 0 counts as a blank state. The message is stored directly
                        // under the next mErrCtr key, the same way the helper methods store
                        // theirs.
                        if (loD6a.D_State == 0)
                        {
                            mDicErrMssg[((mErrCtr++).ToString())] = "80G/C - Blank STATE Code, in Row # " + iLstQ80GC;
                        }

                        Adj80GC += loD6a.D_Amt1;
                        break;
                    case "062_80G2":
                        mDicReplacements["Qwo.Nm." + iLstQ80GB] = loD6a.D_Desc1;
                        mDicReplacements["Qwo.Addrs." + iLstQ80GB] = mRepOptions.OutputFormat == eReportOutputFormat.CanvasPro09 ? loD6a.D_Addrs : loD6a.FullAddrs;
                        mDicReplacements["Qwo.City." + iLstQ80GB] = loD6a.D_City;
                        mDicReplacements["Qwo.State." + iLstQ80GB] = loD6a.D_State.ToString();
                        mDicReplacements["Qwo.Pin." + iLstQ80GB] = loD6a.D_Pin;

                        uITR.ParseReplDbl_2(mDicReplacements, "Qwo.Amt." + iLstQ80GB, loD6a.D_Amt1);
                        ++iLstQ80GB;

                        PutErrMssg(loD6a.D_City, "80G/B - Blank CITY, in Row # " + iLstQ80GB);
                        PutErrMssgPinCd(loD6a.D_Pin, "80G/B, in Row # " + iLstQ80GB);
                        if (loD6a.D_State == 0)
                        {
                            mDicErrMssg[((mErrCtr++).ToString())] = "80G/B - Blank STATE Code, in Row # " + iLstQ80GB;
                        }
                        Adj80GB += loD6a.D_Amt1;
                        break;
                    case "062_80G3":
                        mDicReplacements["Qful.Nm." + iLstQ80GA] = loD6a.D_Desc1;
                        mDicReplacements["Qful.Addrs." + iLstQ80GA] = mRepOptions.OutputFormat == eReportOutputFormat.CanvasPro09 ? loD6a.D_Addrs : loD6a.FullAddrs;
                        mDicReplacements["Qful.City." + iLstQ80GA] = loD6a.D_City;
                        mDicReplacements["Qful.State." + iLstQ80GA] = loD6a.D_State.ToString();
                        mDicReplacements["Qful.Pin." + iLstQ80GA] = loD6a.D_Pin;

                        uITR.ParseReplDbl_2(mDicReplacements, "Qful.Amt." + iLstQ80GA, loD6a.D_Amt1);

                        ++iLstQ80GA;
                        PutErrMssg(loD6a.D_City, "80G/A - Blank CITY, in Row # " + iLstQ80GA);
                        PutErrMssgPinCd(loD6a.D_Pin, "80G/A, in Row # " + iLstQ80GA);
                        if (loD6a.D_State == 0)
                        {
                            mDicErrMssg[((mErrCtr++).ToString())] = "80G/A - Blank STATE Code, in Row # " + iLstQ80GA;
                        }

                        Adj80GA += loD6a.D_Amt1;
                        break;
                }
            }
            // The three totals are written even when a group had no rows, in which case they are
            // 0.
            uITR.ParseReplDbl_2(mDicReplacements, "062_G1Tot", Adj80GC);
            uITR.ParseReplDbl_2(mDicReplacements, "062_G2Tot", Adj80GB);
            uITR.ParseReplDbl_2(mDicReplacements, "062_G3Tot", Adj80GA);

            // Two final values are read by literal key and printed as one sum. Example: 3,000 +
            // 2,000 gives 5,000 under 80GG_80GGA.
            double CyFnlVal80GG = TaxUtils.Pick1StoredFnlValue(mRepOptions.FnlValsInfo.DicFnlVals, "062_80GG");
            double CyFnlVal80GA = TaxUtils.Pick1StoredFnlValue(mRepOptions.FnlValsInfo.DicFnlVals, "062_80GGA");
            uITR.ParseReplDbl_2(mDicReplacements, "80GG_80GGA", (CyFnlVal80GG + CyFnlVal80GA));

            // These counts equal the number of indexed rows written for each prefix, and are 0 for
            // a group with no rows.
            mDicReplacements["G80_W"] = iLstQ80GC.ToString();
            mDicReplacements["G80_Wo"] = iLstQ80GB.ToString();
            mDicReplacements["G80_F"] = iLstQ80GA.ToString();
        }
        
        /// <summary>
        /// Each helper stores its message under the current mErrCtr value and then increments it,
        /// so successive messages get distinct, ascending numeric keys. This one adds a message
        /// only when UtilsString.HasContent rejects the value.
        /// </summary>
        private void PutErrMssg(string pVal, string pMssg)
        {
            if (!UtilsString.HasContent(pVal))
                mDicErrMssg[((mErrCtr++).ToString())] = pMssg;
        }
        /// <summary>
        /// Validity is decided by UtilsValidation.IsPinCdValid. The offending value is put in
        /// brackets, and a null value shows as "[]" because C# concatenates null as empty.
        /// </summary>
        private void PutErrMssgPinCd(string pVal, string pMssg)
        {
            if (!UtilsValidation.IsPinCdValid(pVal))
                mDicErrMssg[((mErrCtr++).ToString())] = pMssg + " - Blank OR Wrong Pincode [" + pVal + "]";
        }
        /// <summary>
        /// Works the same way as the pincode check, but uses UtilsValidation.IsPanNoValid.
        /// </summary>
        private void PutErrMssgPanNo(string pVal, string pMssg)
        {
            if (!UtilsValidation.IsPanNoValid(pVal))
                mDicErrMssg[((mErrCtr++).ToString())] = pMssg + " - Blank OR Wrong PAN # [" + pVal + "]";
        }
        
        /// <summary>
        /// Fills two nine-slot arrays: dUalArray for current-year losses and dClmdArray for
        /// brought-forward amounts claimed. It passes both, with the UAL rows, to
        /// uITR.CreateReplForUnabLoss, then uses the grand total of both arrays to set XML_CFL. It
        /// also writes the total of brought-forward set-offs and the total of depreciation
        /// set-offs.
        /// </summary>
        private void Sch_UnabsLoss()
        {
            Dictionary<string, Anx_Fnl_Vals> loFnlVals = mRepOptions.FnlValsInfo.DicFnlVals;

            double[] dUalArray = new double[9];

            // Orig_CL_Hp - Unabs Loss UTILISED FOR CURR YR
            double ActLftUnabLossHp = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_Org_CL_Hp.ToString())
                                    - TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_CL_Hp_Tot.ToString());
            // Slot 0 is the original house-property loss minus the amount set off. Example: 50,000
            // - 20,000 leaves 30,000.
            dUalArray[0] = ActLftUnabLossHp;

            // UL_SpecI
            dUalArray[1] = IsRetrnFiledInTime() ? TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.SI_CurLoss_Spc.ToString()) : 0;

            // Slots 1 and 5 to 8 are filled only when IsRetrnFiledInTime() is true, and otherwise
            // stay 0. Slot 2 always keeps this depreciation amount, whichever way the check goes.
            double PrvYrDpr = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.SI_Cur_DprCfd.ToString());
            double LossBpNormal = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_Org_CL_Bp.ToString());
            double LossBpAftrUsed = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_CL_Bp_Tot.ToString());
            double BpGTAftrRule7 = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.BpGT_AftrRule7.ToString());

            // When the post-Rule-7 business figure is negative and Cfd_CurLoss_Bp is 1, its
            // absolute value is used. Example: -40,000 becomes 40,000. Otherwise the original
            // business loss minus the amount used is taken.
            if (BpGTAftrRule7 < 0 && mRepOptions.ClientAllData.ClyReturn.Cfd_CurLoss_Bp == 1)
            {
                dUalArray[2] = Math.Abs(BpGTAftrRule7);
            }
            else
            {
                dUalArray[2] = LossBpNormal - LossBpAftrUsed;
            }
            // Example: depreciation 10,000 and loss 40,000 give 50,000 when the return is filed in
            // time, and 10,000 when it is late.
            dUalArray[2] = PrvYrDpr + (IsRetrnFiledInTime() ? dUalArray[2] : 0);

            // CURR_LOSS_ST
            if (IsRetrnFiledInTime()) dUalArray[5] = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_CurLoss_St.ToString());

            // CURR_LOSS_LT
            double s71_Org_CL_Lt = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_Org_CL_Lt.ToString());
            
            // Slot 6 takes the original long-term loss as it is, unlike slots 0, 2 and 7, which
            // subtract the amount set off.
            if (IsRetrnFiledInTime()) dUalArray[6] = s71_Org_CL_Lt;


            // CURR_LOSS_OS
            double s71_Org_CL_Os = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_Org_CL_Os.ToString());
            double s71_CL_Os_Tot = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_CL_Os_Tot.ToString());
            if (IsRetrnFiledInTime())
            {
                // Example: an original other-sources loss of 8,000 with 3,000 set off leaves 5,000
                // in slot 7.
                dUalArray[7] = s71_Org_CL_Os - s71_CL_Os_Tot;

                dUalArray[8] = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.SI_CurLoss_Hr.ToString());
            }

            // Only slots 0 to 3 and 5 to 7 are assigned below. Slot 2 may be raised later by the
            // total depreciation set off.
            double[] dClmdArray = new double[9];

            dClmdArray[0] = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Clmd_FromHp_PrvLoss_Hp.ToString());
            dClmdArray[1] = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Clmd_UL_SpecI.ToString());
            dClmdArray[2] = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Clmd_FromBp_PrvLoss_Bp.ToString());
            dClmdArray[3] = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Clmd_PrvLoss_Dpr.ToString());

            dClmdArray[5] = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Clmd_FromSt_PrvLoss_St.ToString());

            dClmdArray[6] = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Clmd_FromLt_PrvLoss_Lt.ToString());
                            
            dClmdArray[7] = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Clmd_FromOs_PrvLoss_Os.ToString());


            double TlBfdHp = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_TL_Bfd_Hp.ToString());
            double TlBfdBp = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_TL_Bfd_Bp.ToString());
            // This reads Clmd_UL_SpecI, which is the same value already placed in dClmdArray[1],
            // not an s71_TL_Bfd key.
            double TlBfdSpc = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Clmd_UL_SpecI.ToString());
            double TlBfdSt = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_TL_Bfd_St.ToString());
            double TlBfdLt = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_TL_Bfd_Lt.ToString());
            double TlBfdOS = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_TL_Bfd_Os.ToString());
            double TlBfdTotal = TlBfdHp + TlBfdBp + TlBfdSt + TlBfdLt + TlBfdOS + TlBfdSpc;

            // The set-off total is written only when it is positive.
            if (TlBfdTotal > 0d)
            {
                uITR.ParseReplValueByType(mDicReplacements, e_SchCFL.TL_Bfd_Setoff.ToString(), TlBfdTotal);
            }

            double PrvYrDprHp = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_Dpr_Bfd_Hp.ToString());
            double PrvYrDprBp = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_Dpr_Bfd_Bp.ToString());
            double PrvYrDprSt = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_Dpr_Bfd_St.ToString());
            double PrvYrDprLt = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_Dpr_Bfd_Lt.ToString());
            double PrvYrDprOS = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_Dpr_Bfd_Os.ToString());
            double PrvYrDprTotal = PrvYrDprHp + PrvYrDprBp + PrvYrDprSt + PrvYrDprLt + PrvYrDprOS;
            // When positive, the depreciation set off across all five heads is written and also
            // added to claimed slot 2. Example: 5,000 for business plus 1,000 for other sources
            // adds 6,000.
            if (PrvYrDprTotal > 0d)
            {
                uITR.ParseReplValueByType(mDicReplacements, e_SchCFL.TL_BfdDpr_Setoff.ToString(), PrvYrDprTotal);

                dClmdArray[2] += PrvYrDprTotal;
            }

            ////// Getting CurrentYrLossTotal
            uITR.CreateReplForUnabLoss(mDicReplacements, mRepOptions.UAL_Info.UalMn, dClmdArray, dUalArray, loFnlVals, mDicErrMssg);
            // The sum of both arrays after the helper call decides only the XML_CFL flag. Entries
            // of opposite sign can cancel out and give No_XML.
            double AllLossTotal = 0;
            for (int i = 0; i < dUalArray.Length; i++) AllLossTotal += dUalArray[i];
            for (int i = 0; i < dClmdArray.Length; i++) AllLossTotal += dClmdArray[i];

            string Val;
            // If a CFL_Sz entry already exists and equals "1", the total is forced to 1. This
            // makes the flag Yes even when the array sums are zero or negative.
            if (mDicReplacements.TryGetValue(e_SchCFL.CFL_Sz.ToString(), out Val)) AllLossTotal = Val == "1" ? 1 : AllLossTotal;
            mDicReplacements["XML_CFL"] = AllLossTotal > 0 ? e_Yes_No.Yes_XML.ToString() : e_Yes_No.No_XML.ToString();

            // This combined figure is written whatever its sign.
            uITR.ParseReplValueByType(mDicReplacements, "TLBfd_OthrDpr_Setof", TlBfdTotal + PrvYrDprTotal);

            // This reads the s71_TL_Bfd_Bp value again (the same value as TlBfdBp) and adds the
            // depreciation total from all heads.
            double LossBpAftrUsedNumber = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.s71_TL_Bfd_Bp.ToString());
            uITR.ParseReplValueByType(mDicReplacements, "CFL_AdjstdBpDpr", LossBpAftrUsedNumber + PrvYrDprTotal);
        }

        /// <summary>
        /// Builds the special-rate income table. There are up to four fixed rows from stored
        /// values, each included only when its tax is positive, then one row for each SpclIncmMn
        /// entry. iSpclIncmSz keeps the row indices contiguous from 0, so the skipped rows leave no
        /// gaps.
        /// </summary>
        private void Sch_SpclTax()
        {
            Dictionary<string, Anx_Fnl_Vals> loFnlVals = mRepOptions.FnlValsInfo.DicFnlVals;
            int iSpclIncmSz = 0;

            double Taxlotry = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.SI_TaxLotry.ToString());
            if (Taxlotry > 0)
            {
                double dOsLotryIncm = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.Os_LotryIncm.ToString());
                // The section and rate for this row are literal strings, and the income shown is
                // the lottery income. SpclI_Tck gets the same fixed character for every row.
                mDicReplacements["SpclI_Secn." + iSpclIncmSz] = "5BB";
                mDicReplacements["SpclI_Rate." + iSpclIncmSz] = "30";
                mDicReplacements["SpclI_Tck." + iSpclIncmSz] = "\uF0FC";
                uITR.ParseReplValueByType(mDicReplacements, "SpclI_Incm." + iSpclIncmSz, dOsLotryIncm);
                uITR.ParseReplValueByType(mDicReplacements, "SpclI_Tax." + iSpclIncmSz, Taxlotry);
                ++iSpclIncmSz;
            }

            double TaxLt10 = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.SI_TaxLt10.ToString());
            if (TaxLt10 > 0)
            {
                double Lt10Amt = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.SI_Lt10Amt.ToString());
                mDicReplacements["SpclI_Secn." + iSpclIncmSz] = "22";
                mDicReplacements["SpclI_Rate." + iSpclIncmSz] = "10";
                mDicReplacements["SpclI_Tck." + iSpclIncmSz] = "\uF0FC";
                uITR.ParseReplValueByType(mDicReplacements, "SpclI_Incm." + iSpclIncmSz, Lt10Amt);
                uITR.ParseReplValueByType(mDicReplacements, "SpclI_Tax." + iSpclIncmSz, TaxLt10);
                ++iSpclIncmSz;
            }

            double TaxLt20 = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.SI_TaxLt20.ToString());
            if (TaxLt20 > 0)
            {
                double Lt20Amt = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.SI_Lt20Amt.ToString());
                mDicReplacements["SpclI_Secn." + iSpclIncmSz] = "21";
                mDicReplacements["SpclI_Rate." + iSpclIncmSz] = "20";
                mDicReplacements["SpclI_Tck." + iSpclIncmSz] = "\uF0FC";
                uITR.ParseReplValueByType(mDicReplacements, "SpclI_Incm." + iSpclIncmSz, Lt20Amt);
                uITR.ParseReplValueByType(mDicReplacements, "SpclI_Tax." + iSpclIncmSz, TaxLt20);
                ++iSpclIncmSz;
            }

            double Taxst10 = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.SI_TaxSt10.ToString());
            if (Taxst10 > 0)
            {
                double Stat10Amt = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.SI_St10Amt.ToString());
                mDicReplacements["SpclI_Secn." + iSpclIncmSz] = "1A";
                mDicReplacements["SpclI_Rate." + iSpclIncmSz] = "15";
                mDicReplacements["SpclI_Tck." + iSpclIncmSz] = "\uF0FC";
                uITR.ParseReplValueByType(mDicReplacements, "SpclI_Incm." + iSpclIncmSz, Stat10Amt);
                uITR.ParseReplValueByType(mDicReplacements, "SpclI_Tax." + iSpclIncmSz, Taxst10);
                ++iSpclIncmSz;
            }

            foreach (Anx_Misc_Prm loIncmPm in mRepOptions.SpclIncmInfo.SpclIncmMn)
            {
                // The tax is the amount times the rate as a percentage. Example: 100,000 at 15
                // gives 15,000. The rate text comes from double.ToString, so its format follows
                // the current culture.
                double TaxRate = (loIncmPm.M_Amt1 * loIncmPm.M_Amt2) / 100;
                mDicReplacements["SpclI_Secn." + iSpclIncmSz] = loIncmPm.P_Sections;
                mDicReplacements["SpclI_Rate." + iSpclIncmSz] = loIncmPm.M_Amt2.ToString();
                mDicReplacements["SpclI_Tck." + iSpclIncmSz] = "\uF0FC";
                uITR.ParseReplValueByType(mDicReplacements, "SpclI_Incm." + iSpclIncmSz, loIncmPm.M_Amt1);
                uITR.ParseReplValueByType(mDicReplacements, "SpclI_Tax." + iSpclIncmSz, TaxRate);
                ++iSpclIncmSz;
            }

            // When there are no rows, only NaMsg_SI is set and SpclIncmSz is not written.
            // Otherwise the printed total is the stored SI_TaxSpcl value, not the sum of the row
            // taxes.
            if (iSpclIncmSz == 0)
            {
                mDicReplacements["NaMsg_SI"] = sNotAplcbl;
            }
            else
            {
                double TaxSpcl = TaxUtils.Pick1StoredFnlValue(loFnlVals, e_FnlVars.SI_TaxSpcl.ToString());
                uITR.ParseReplValueByType(mDicReplacements, "SpclI_Tax_Tot", TaxSpcl);
                mDicReplacements["SpclIncmSz"] = iSpclIncmSz.ToString();
            }
        }

        #region MNR & Spouse Incm() CY-19
        /// <summary>
        /// Lists one row for each minor child whose net income is nonzero, taking the name,
        /// relation and PAN from the Cal_MinorIncm details. NaMsg_MNR is set only when
        /// Cal_MinorIncm reports no data.
        /// </summary>
        private void Sch_MnrSpouse()
        {
            // These field codes are passed to Cal_MinorIncm.
            string[] sMnrIncmField = { "071_SOP", "071_OHP", 
                        "071_BP", "071_SP", "071_SI", 
                            "071_STG10", "071_STG", "071_IFOS" 
                                    };
            int iMnr = 0;
            Cal_MinorIncm oCal_Mnr = new Cal_MinorIncm(mRepOptions.Minor_Info, sMnrIncmField);
            if (oCal_Mnr.bHasData)
            {
                Dictionary<string, Anx_Fnl_Vals> loFnlVals = mRepOptions.FnlValsInfo.DicFnlVals;
                // iRec advances for every child and indexes alMnr_Details, so that list has to
                // follow the same order as Children. iMnr advances only for listed children, which
                // keeps the output keys contiguous.
                int iRec = 0;
                foreach (MinorChild loChld in mRepOptions.Minor_Info.Children)
                {
                    double MnrTotInCy = 0d;
                    foreach (Anx_Misc_Prm loInc in loChld.Incomes)
                    {
                        // Incomes coded 071_LTG10 or 071_LTG20 are excluded. Every other income
                        // adds M_Amt1 - M_Amt2; for example, 10,000 and 2,000 add 8,000.
                        if (loInc.P_Fix_Cd != "071_LTG10" && loInc.P_Fix_Cd != "071_LTG20")
                        {
                            MnrTotInCy += (loInc.M_Amt1 - loInc.M_Amt2);
                        }
                    }
                    if (MnrTotInCy != 0d)
                    {
                        // The serial shown is 1-based, while the key index is 0-based.
                        mDicReplacements["Mnr.Srl." + iMnr] = (iMnr + 1).ToString();
                        mDicReplacements["Mnr.Nme." + iMnr] = oCal_Mnr.alMnr_Details[iRec][0];
                        mDicReplacements["Mnr.Rltn." + iMnr] = oCal_Mnr.alMnr_Details[iRec][1];
                        mDicReplacements["Mnr.Pan." + iMnr] = oCal_Mnr.alMnr_Details[iRec][2];
                        mDicReplacements["Mnr.Ntre." + iMnr] = "Taxable Income";
                        uITR.ParseReplDbl_2(mDicReplacements, "Mnr.Amt." + iMnr, MnrTotInCy);
                        ++iMnr;
                    }
                    iRec += 1;
                }
            }
            else
            {
                mDicReplacements["NaMsg_MNR"] = sNotAplcbl;
            }
            // MnrSz is written on both paths. It is 0 when there is no data or when every child
            // nets to zero.
            mDicReplacements["MnrSz"] = iMnr.ToString();
        }

        #endregion MNR & Spouse Incm() CY-19
    }

    #endregion Return Report
}
