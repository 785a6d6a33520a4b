/*
 * Builds a printed annex of income deductions for one return and collects the computed figures so
 * they can be stored as final values. DefineLogic writes a page header and then calls
 * constructContent, which runs the main deduction section and then the two relief sections. Each
 * section adds rows to a six-column table and returns an allowed amount. Each section method reads
 * limits from the slab table loaded in the constructor and writes results into mDic2Save, whose
 * entries are saved at the end of constructContent. The fields rr, rValues and bulletCtr act as
 * scratch state shared by the row-building methods, so these methods are meant to run one after
 * another on one instance.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using abstraction.reporting;
using log4net;

using BrileNex.Apps0910;
using BrileNex.Apps0910.Library;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports
{
    #region class RepDuc6a --- Annex. Deduction Sec.6-A

    /// <summary>
    /// Report logic for the deduction annex. Each section method prints its working rows into the
    /// shared table and returns the allowed amount to Chapter6A, which keeps the running totals.
    /// </summary>
    internal class RepDuc6a : iTaxRLogic
    {
        /// <summary>
        /// Report options passed to the constructor. They supply the deduction items (Info), the
        /// assessee and return details (ClyOffInfo), minor-income data and previously stored final
        /// values.
        /// </summary>
        private RoD6a mRepOptions = null;
        /// <summary>
        /// Created fresh on each DefineLogic call. At the end of constructContent it receives every
        /// element the report holds at that point.
        /// </summary>
        internal IElementCollection iecCh6aItems;

        /// <summary>
        /// Holds the row most recently added to the table. Methods set it and then style cells of
        /// that row (indent, underline, total markers), so a row must be styled right after it is
        /// added.
        /// </summary>
        private iRow rr;
        /// <summary>
        /// Scratch buffer for the six cells of the next row. Index 0 holds the section, 1 the
        /// bullet, 2 the text and 3 to 5 the amount columns.
        /// </summary>
        private string[] rValues;
        /// <summary>
        /// Position in FormatHelper.alphaLower used to label each top-level item. Each labelled
        /// item takes the next position, and Chapter6A resets it to zero.
        /// </summary>
        private int bulletCtr;

        /// <summary>
        /// Key/value pairs collected during the build. A later write to the same key replaces the
        /// earlier one. constructContent saves every entry as a final value.
        /// </summary>
        public Dictionary<string, double> mDic2Save = new Dictionary<string, double>();
        /// <summary>
        /// Set when a "062_80G1" item is present. That item is computed after all other items
        /// because it needs their total.
        /// </summary>
        private bool mAny80G1 = false;
        /// <summary>
        /// Set when a "062_80GG" item is present. Like 80G1, its calculation is deferred until the
        /// other deductions are totalled.
        /// </summary>
        private bool mAny80GG = false;
        /// <summary>
        /// Running amount used so far by the 80C group and the 80CCC item. MinmOf2 and D80_CCD
        /// reduce their caps by it, so both only see what was added before them in parameter order.
        /// </summary>
        private double mdC_Ccc = 0;
        /// <summary>
        /// Grand total of the section: the summed items plus 80G1, 80GG and any minor-income share.
        /// </summary>
        private double mdTot6A = 0;
        /// <summary>
        /// Total printed for the "065_Rlf89" relief items. It is saved as FnlOrg_Rlf89.
        /// </summary>
        private double mdTot89 = 0;
        /// <summary>
        /// Allowed 80C total after the cap from D80_C. It is saved as 80C_Total.
        /// </summary>
        private double mdCtot = 0;
        /// <summary>
        /// Total printed for the "066_Rlf90" relief items. It is saved as FnlOrg_Rlf90.
        /// </summary>
        private double mdTot90 = 0;

        /// <summary>
        /// Table width handed to ConstructDefinedTable for every table in this annex.
        /// </summary>
        private int iPgWdth = 76;

        internal RepDuc6a(RoD6a pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
            // Loads the slab table for key "06". Every limit and percentage below is read from it
            // by code such as "061_80C1", so a missing code fails at the point of lookup.
            mDicParamSlabs = ParamSlabMaster.Instance.GetSlabTable("06");

            // Indexes the stored final values by key. If two share a key, the later one wins.
            // D80_CCD, D80_G1 and D80_GG read salary and income figures from this map.
            foreach (var fVal in pOptions.FnlVals)
                mRetrievedFinalValues[fVal.Kiy] = fVal;
        }
        /// <summary>
        /// Builds the report only when the options report data. Otherwise the report is left with
        /// no content apart from the new element collection.
        /// </summary>
        public override void DefineLogic()
        {
            iecCh6aItems = new IElementCollection(Report);

            // The header must be added before the content, because content rows are appended to
            // the report in call order.
            if (mRepOptions.Info.HasData)
            {
                bulletCtr = 0;
                constructPageHeader();
                constructContent();
            }
        }
        private void constructPageHeader()
        {
            ConstructAnxHeader(mRepOptions.ClyOffInfo);
        }
        /// <summary>
        /// Adds the notes from the options. Chapter6A makes the same call itself after its total
        /// row.
        /// </summary>
        internal void AnxNotes()
        {
            AnxNotes(mRepOptions.Info.AnxNotes);
        }

        /// <summary>
        /// Lays out the sections in order: the main deduction section, the 89 relief items, then
        /// the 90 relief items. It then saves every collected figure.
        /// </summary>
        internal void constructContent()
        {
            iTable iTbl = null;
            // Six entries, one for each of the six cells every row in this file fills. The same
            // values are used for each table so the columns line up across sections.
            int[] ia = new int[] { 7, 2, 0, 11,11,14};
            RHAlignment[] lrc = new RHAlignment[] {RHAlignment.Left , RHAlignment.Left , RHAlignment.Left , 
                RHAlignment.Right , RHAlignment.Right, RHAlignment.Right };

            // The main section runs only when either list of items is non-empty. When it does not
            // run, each relief section prints its own heading instead.
            if (mRepOptions.Info.D6aMn.Length > 0 || mRepOptions.Info.D80cMn.Length > 0)
                Chapter6A(iTbl, ia, lrc);

            // Each relief section checks its own list. Calling it when the list is empty adds
            // nothing.
            Chapter8A_89(iTbl, ia, lrc);
            Chapter8A_90(iTbl, ia, lrc);

            iecCh6aItems.AddRange(Report.Elements);
            int numItems = iecCh6aItems.Count;

            ArrayList arlUniqs = new ArrayList();
            bool newVal;
            // Saves each collected value through FormatHelper.GiveDbl. This happens after all
            // sections, so a value written twice is saved only in its last form.
            foreach (string cd in mDic2Save.Keys)
            {
                newVal = !arlUniqs.Contains(cd);
                SaveAsFinalValue(cd, FormatHelper.GiveDbl(mDic2Save[cd]), newVal);
            }
        }
        /// <summary>
        /// Walks the "061" parameters and then the "062" parameters in master order. For each code
        /// it finds the matching items, computes the allowed amount and prints the working. It then
        /// adds the deferred 80G1 and 80GG items and the minor-income share, and prints the grand
        /// total.
        /// </summary>
        private void Chapter6A(iTable iTbl, int[] ia, RHAlignment[] lrc)
        {
            #region ...Variables
            double f = 0,
                d = 0,
                dGG = 0,
                mDednTot = 0,
                dED = 0;
            double dTot = 0;
            bulletCtr = 0;
            string t,
                s;
            bool startG = false,
                startIcc = false,
                startIIB = false,
                startIIA = false;
            // Merges both item lists so each parameter code can be looked up in one collection.
            D6aCollection stFull = new D6aCollection(mRepOptions.Info.D6aMn);
            stFull.AddRange(mRepOptions.Info.D80cMn);
            D6aCollection stPrt = null;
            Parameter oPrm;
            #endregion
            #region ...Headline
            t = "DEDUCTION UNDER CHAPTER VI-A";
            iText oTxt = report.AddText(t);
            oTxt.TextStyle = RTextStyle.T4;
            oTxt.HAlign = RHAlignment.Center;
            // Moves the heading to a new page unless about 10 lines fit. This stops the heading
            // from being stranded at the foot of a page.
            oTxt.PageBreakUnlessMinLines = 10;
            #endregion

            iTbl = ConstructDefinedTable(report, iPgWdth, ia, lrc);
            rr = AddRowToTable(iTbl, 6);


            // The "061" entries are added first. This guarantees the 80C group is totalled into
            // mdC_Ccc before any "062" item such as 80CCC or 80CCD is capped against it.
            ParamColl mrkHead = new ParamColl();
            mrkHead.AddRange(MasterParams.Instance["061"]);
            mrkHead.AddRange(MasterParams.Instance["062"]);

            foreach (Parameter mrkBml in mrkHead)
            {
                s = mrkBml.P_Fix_Cd;
                // Skips null codes and any code whose group has already been printed. D80_C prints
                // every "061" item in one go, and each 80IA, 80IB or 80IC group is printed once
                // across all codes sharing that prefix.
                if (s == null || startG && s.Substring(0, 3) == "061" || startIIA && s.StartsWith("062_80IA")
                    || startIIB && s.StartsWith("062_80IB") || startIcc && s.StartsWith("062_80IC")) continue;

                // The prefixed 80IA, 80IB and 80IC codes use the two-argument indexer. All other
                // codes use the single-argument one.
                if (s.StartsWith("062_80IA") || s.StartsWith("062_80IB") || s.StartsWith("062_80IC"))
                    stPrt = stFull[s, false];
                else
                    stPrt = stFull[s];

                // Codes with no matching items print nothing and leave no entry in mDic2Save.
                if (stPrt.Count > 0)
                {
                    if (s.Substring(0, 3) == "061")
                    {
                        startG = true;
                        // Prints the whole 80C group from the 80C list alone. The result counts
                        // toward both the section total and the mdC_Ccc usage.
                        mdCtot = D80_C(iTbl, bulletCtr++, new D6aCollection(mRepOptions.Info.D80cMn));
                        dTot += mdCtot;
                        mdC_Ccc += mdCtot;
                    }
                    else if (s.StartsWith("062_80IA"))
                    {
                        startIIA = true;
                        // The group's allowed amount is saved under the group prefix. D80_IA_IB_IC
                        // also saves each sub-item under its own code.
                        dED = D80_IA_IB_IC(iTbl, stPrt.ToArray(), bulletCtr++,
                            MasterParams.Instance.GetByPFixCd("062_80IA"), "the Amount");
                        dTot += dED;
                        mDic2Save["062_80IA"] = dED;
                    }
                    else if (s.StartsWith("062_80IB"))
                    {
                        startIIB = true;
                        dED = D80_IA_IB_IC(iTbl, stPrt.ToArray(), bulletCtr++,
                            MasterParams.Instance.GetByPFixCd("062_80IB"), "the Amount");
                        dTot += dED;
                        mDic2Save["062_80IB"] = dED;
                    }
                    else if (s.StartsWith("062_80IC"))
                    {
                        startIcc = true;
                        dED = D80_IA_IB_IC(iTbl, stPrt.ToArray(), bulletCtr++,
                            MasterParams.Instance.GetByPFixCd("062_80IC"), "Profits/Gains");
                        dTot += dED;
                        mDic2Save["062_80IC"] = dED;
                    }


                    // Reset here so that codes handled above, or with no case below, record zero
                    // under their own key at the end of the loop.
                    dED = 0;
                    switch (s)
                    {
                        // For 80CCC the slab key is the code plus "1". MinmOf2 also caps it by
                        // what remains after 80C, and the result is added to mdC_Ccc so that a
                        // later 80CCD sees it.
                        case "062_80CCC":
                            dED = MinmOf2(iTbl, stPrt[0], mrkBml, bulletCtr++, s + "1");
                            mdC_Ccc += s == "062_80CCC" ? dED : 0;
                            dTot += dED;
                            break;
                        // Same least-of-two calculation as 80CCC. For these codes the conditional
                        // adds nothing to mdC_Ccc.
                        case "062_80QQB":
                        case "062_80RRB":
                            dED = MinmOf2(iTbl, stPrt[0], mrkBml, bulletCtr++, s + "1");
                            mdC_Ccc += s == "062_80CCC" ? dED : 0;
                            dTot += dED;
                            break;
                        // 80CCD is passed the 80C plus 80CCC usage gathered so far, which D80_CCD
                        // subtracts from its combined ceiling.
                        case "062_80CCD":
                            dED = D80_CCD(iTbl, stPrt[0], mrkBml, bulletCtr++, s, mdC_Ccc);
                            dTot += dED;
                            break;
                        // Only the 80D result gets an extra enclosure key. 80DDB is saved under
                        // its own code only.
                        case "062_80D":
                        case "062_80DDB":
                            dED = D80_D_DDB(iTbl, stPrt[0], mrkBml, bulletCtr++, s);
                            dTot += dED;
                            if (s == "062_80D")
                            {
                                mDic2Save["Encl_66a01_80D"] = dED;
                            }
                            break;
                        case "062_80DD":
                            dED = D80_DD(iTbl, stPrt[0], mrkBml, bulletCtr++, s);
                            dTot += dED;
                            break;
                        // Only noted here. It is computed after the loop against the total of the
                        // other deductions.
                        case "062_80G1":
                            mAny80G1 = true;
                            break;
                        // Both are summed into mDednTot as well as dTot. That way they can be
                        // taken back out when the base for 80G1 and 80GG is formed.
                        case "062_80G2":
                        case "062_80G3":
                            dED = ManyItem(iTbl, stPrt.ToArray(), mrkBml, bulletCtr++, s, 5, true);
                            mDednTot += dED;
                            dTot += dED;
                            break;
                        // Deferred like 80G1, because its limits depend on the other deductions.
                        case "062_80GG":
                            mAny80GG = true;
                            break;
                        // AmtPCent applies the code's "1" slab as a percentage. The final text
                        // argument only changes the printed label.
                        case "062_80GGA":
                            dED = AmtPCent(iTbl, stPrt[0], mrkBml, bulletCtr++, s, "Profits/Gains");
                            dTot += dED;
                            break;
                        case "062_80E":
                        case "062_80GGB":
                        case "062_80GGC":
                            dED = AmtPCent(iTbl, stPrt[0], mrkBml, bulletCtr++, s, "Donation/Contribution");
                            dTot += dED;
                            break;
                        case "062_80ID":
                        case "062_80IE":
                            dED = AmtPCent(iTbl, stPrt[0], mrkBml, bulletCtr++, s, "Profits/Gains");
                            dTot += dED;
                            break;
                        case "062_80JJAA":
                            dED = AmtPCent(iTbl, stPrt[0], mrkBml, bulletCtr++, s, "additional Wages");
                            dTot += dED;
                            mDic2Save["Encl_66a05_80JJAA"] = dED;
                            break;
                        case "062_80JJA":
                            dED = AmtPCent(iTbl, stPrt[0], mrkBml, bulletCtr++, s, "the Amount");
                            dTot += dED;
                            break;
                        case "062_80LA":
                            dED = AmtPCent(iTbl, stPrt[0], mrkBml, bulletCtr++, s, "Actual Income");
                            dTot += dED;
                            break;
                        case "062_80P":
                            dED = D80_P(iTbl, stPrt[0], mrkBml, bulletCtr++, s);
                            dTot += dED;
                            break;
                        case "062_80U":
                            dED = D80_U(iTbl, stPrt[0], mrkBml, bulletCtr++, s);
                            dTot += dED;
                            break;
                        // Stores the two amounts and their sum but adds nothing to dTot and prints
                        // no row. dED stays zero, so zero is saved under "062_88E".
                        case "062_88E":
                            f = stPrt[0].D_Amt1 + stPrt[0].D_Amt2;
                            mDic2Save["88E_Bp_SpecI"] = f;
                            mDic2Save["88E_Bp"] = stPrt[0].D_Amt1;
                            mDic2Save["88E_Spec"] = stPrt[0].D_Amt2;
                            break;
                        // A single free-text line: its description and amount are printed as is,
                        // with no limit, and counted in full.
                        case "NIL":
                            dED = stPrt[0].D_Amt1;
                            dTot += dED;
                            rValues = new string[] { FormatHelper.alphaLower.Substring(bulletCtr++, 1), 
                                stPrt[0].D_Desc1, "", FormatHelper.Num2Pic(dED, 1), "", "" };
                            rr = AddRowToTable(rValues, iTbl, 1, 2);
                            break;
                        // The "061" codes and the 80IA, 80IB and 80IC prefixes were handled before
                        // the switch. Any other code without a case shows a message box and adds
                        // nothing.
                        default:
                            if (s.Substring(0, 3) != "061" && !s.StartsWith("062_80IA") && !s.StartsWith("062_80IB")
                                && !s.StartsWith("062_80IC"))
                            {
                                MessageBox.Show("Ravi to Implement: " + stPrt[0].P_Fix_Cd);
                            }
                            break;
                    }

                    // Exact 80IA, 80IB and 80IC group keys already hold their group total from
                    // above, so they are not overwritten with dED.
                    if (!s.Equals("062_80IA") && !s.Equals("062_80IB") && !s.Equals("062_80IC"))
                        mDic2Save[s] = dED;
                }
            }

            // Base for 80G1 and 80GG: all deductions so far minus the 80G2/80G3 amounts. For
            // example, dTot 90000 with 10000 from 80G2 gives d = 80000.
            d = dTot - mDednTot;
            f = 0;

            // f stays zero unless 80G1 items exist. The combined 80G figure below is therefore
            // just the 80G2/80G3 sum when no 80G1 items exist.
            if (mAny80G1)
            {
                stPrt = stFull["062_80G1"];
                oPrm = MasterParams.Instance.GetByPFixCd("062_80G1");
                f = D80_G1(iTbl, stPrt.ToArray(), oPrm, bulletCtr++, "062_80G1", d);
            }
            // Both keys get the same combined 80G amount: the 80G2/80G3 sum plus the 80G1 result.
            mDic2Save["Encl_66a02_80G"] = mDednTot + f;
            mDic2Save["062_80G"] = mDednTot + f;

            // 80GG is given the same base d. That base does not include the 80G1 result just
            // computed.
            if (mAny80GG)
            {
                stPrt = stFull["062_80GG"];
                oPrm = MasterParams.Instance.GetByPFixCd("062_80GG");
                dGG = D80_GG(iTbl, stPrt[0], oPrm, bulletCtr++, "062_80GG", d);
                mDic2Save["Encl_66a03_80GG"] = dGG;
                mDic2Save["062_80GG"] = dGG;
            }

            // f here is still the 80G1 result, reused before it is overwritten with the
            // minor-income share below.
            mdTot6A = dTot + f + dGG;
            MinorInfo oMnrInfo = mRepOptions.MinorInfo;
            // The minor-income calculator is built for the "071_VIA" key. Print_MnrIncm prints its
            // rows against the section total so far.
            Cal_MinorIncm oMnr = new Cal_MinorIncm(oMnrInfo, new string[] { "071_VIA" });

            Print_MnrIncm(iTbl, oMnr, 1, 4, mdTot6A, true, false, "Mn");
            f = oMnr.dMnrFnl;

            // The minor-income share is added after 80G and 80GG, so it does not affect their
            // bases.
            mdTot6A += f;

            // Breakdown values are saved only when the share is non-zero, under keys
            // "MnrFnl_6A.0", "MnrFnl_6A.1" and so on.
            if (f != 0)
            {
                mDic2Save["MnrFnl_6A"] = f;
                double[] dMnrVals = oMnr.Wrkg_Tot2Save(oMnr);
                for (int mIdx = 0; mIdx < dMnrVals.Length; mIdx++) mDic2Save["MnrFnl_6A." + mIdx] = dMnrVals[mIdx];
            }

            mDic2Save["80C_Total"] = mdCtot;
            // The section total is saved as FnlOrg_D6A only when the assessee is not flagged as a
            // minor.
            if (!mRepOptions.ClyOffInfo.IsMinorAssee)
                mDic2Save["FnlOrg_D6A"] = mdTot6A;

            #region Deductions Under Chapter VI-A Heading
            t = "TOTAL Deductions Under Chapter VI-A";
            rValues = new string[] { "", t, "", "", "", FormatHelper.Num2Pic(mdTot6A, 2) };

            rr = AddRowToTable(rValues, iTbl, 1, 3);
            // Marks the last cell as the grand total of the table.
            rr[5].TotalCell = RTotals.GrandTotal;
            #endregion

            AnxNotes(mRepOptions.Info.AnxNotes);
        }
        /// <summary>
        /// Prints the 89 relief items, as one total or a list with a total, and saves that total.
        /// </summary>
        private void Chapter8A_89(iTable iTbl, int[] ia, RHAlignment[] lrc)
        {
            if (mRepOptions.Info.Rlf89.Length > 0)
            {
                // Prints the section heading here only when the main section did not run and
                // therefore printed no heading.
                if (mRepOptions.Info.D6aMn.Length == 0 && mRepOptions.Info.D80cMn.Length == 0)
                {
                    iText oTxt = report.AddText("DEDUCTION UNDER CHAPTER VI-A");
                    oTxt.TextStyle = RTextStyle.T4;
                    oTxt.HAlign = RHAlignment.Center;
                    oTxt.PageBreakUnlessMinLines = 10;
                }

                iTbl = ConstructDefinedTable(report, iPgWdth, ia, lrc);

                Parameter oParam = MasterParams.Instance.GetByPFixCd("065_Rlf89");
                // Passing 999 as the bullet position prints no letter. ManyItem then marks the
                // amount cell as a final total for this code.
                mdTot89 = ManyItem(iTbl, mRepOptions.Info.Rlf89, oParam, 999, oParam.P_Fix_Cd, 5, true);

                mDic2Save["FnlOrg_Rlf89"] = mdTot89;
            }
        }
        /// <summary>
        /// Same layout as Chapter8A_89, for the 90 relief list and its own parameter code.
        /// </summary>
        private void Chapter8A_90(iTable iTbl, int[] ia, RHAlignment[] lrc)
        {
            if (mRepOptions.Info.Rlf90.Length > 0)
            {
                if (mRepOptions.Info.D6aMn.Length == 0 && mRepOptions.Info.D80cMn.Length == 0)
                {
                    iText oTxt = report.AddText("DEDUCTION UNDER CHAPTER VI-A");
                    oTxt.TextStyle = RTextStyle.T4;
                    oTxt.HAlign = RHAlignment.Center;
                    oTxt.PageBreakUnlessMinLines = 10;
                }

                iTbl = ConstructDefinedTable(report, iPgWdth, ia, lrc);
                Parameter oParam = MasterParams.Instance.GetByPFixCd("066_Rlf90");
                mdTot90 = ManyItem(iTbl, mRepOptions.Info.Rlf90, oParam, 999, oParam.P_Fix_Cd, 5, true);

                mDic2Save["FnlOrg_Rlf90"] = mdTot90;
            }
        }
        #region ...6-A Items

        #region 80-C Minimum of 2
        /// <summary>
        /// Allows the lesser of the actual amount and the slab named by pParaSlabCd. For 80CCC,
        /// when 80C has been used, it also caps the result at what is left of the 80C ceiling.
        /// Example: amount 60000, slab 150000, ceiling 150000 and 100000 used gives min(60000,
        /// 150000) = 60000, then min(60000, 50000) = 50000.
        /// </summary>
        private double MinmOf2(iTable iTbl, Anx_D6a_Mn pMnItem, Parameter pPrmItem, int a2z
            , string pParaSlabCd)
        {
            double dbAmt = pMnItem.D_Amt1,
                dbMinAmt = 0,
                dbSlabAmt = 0,
                dbSlabAmt2 = mDicParamSlabs["061_80C1"].DblValue - mdC_Ccc;
            string hdr = pPrmItem.P_Items;

            rValues = new string[] { pMnItem.P_Sections, FormatHelper.alphaLower.Substring(a2z, 1), hdr,
            "", FormatHelper.Num2Pic(dbAmt, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 2, 2);
            rr[2].Para.SetIndent(RIndent.Extra, 3, 0);

            dbSlabAmt = mDicParamSlabs[pParaSlabCd].DblValue;
            dbMinAmt = Math.Min(dbAmt, dbSlabAmt);
            hdr = "Least of Rs." + dbSlabAmt.ToString() + "/- & Actual Amt.";

            // When no 80C amount has been used, the extra row and cap are skipped and the least-of
            // row becomes the final one.
            if (pPrmItem.P_Fix_Cd == "062_80CCC" && mdC_Ccc > 0)
            {
                rValues = new string[] { "", "", hdr, "", FormatHelper.Num2Pic(dbMinAmt, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 2, 2);

                hdr = "To the extent available after 80C";
                dbMinAmt = Math.Min(dbMinAmt, dbSlabAmt2);
            }

            rValues = new string[] { "", "", hdr, "", "", FormatHelper.Num2Pic(dbMinAmt, 2) };
            rr = AddRowToTable(rValues, iTbl, 2, 2);
            return dbMinAmt;
        }
        #endregion 80-C Minimum of 2
        #region 80CCD - The Lesser Of Two
        /// <summary>
        /// Allows the least of the actual amount and a percentage of salary (the "1" slab applied
        /// to FnlOrg_Sal). When 80C or 80CCC has been used, it also caps the result at the "2"
        /// ceiling minus that usage. Example: salary 500000 at 10 gives 50000; with amount 60000
        /// the result is 50000. With usage 120000 and a ceiling of 150000 it becomes min(50000,
        /// 30000) = 30000.
        /// </summary>
        private double D80_CCD(iTable iTbl, Anx_D6a_Mn pMnItem, Parameter pPrmItem, int a2z
            , string pParaSlabCd, double pdC_Ccc)
        {
            double dbAmt = pMnItem.D_Amt1,
                dbslab1 = mDicParamSlabs[pParaSlabCd + "1"].DblValue,
                dbslab2 = mDicParamSlabs[pParaSlabCd + "2"].DblValue,
                dbSal = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_Sal"),
                dbPrc = (dbslab1 / 100) * dbSal,
                dbMinAmt = Math.Min(dbPrc, dbAmt);
            string hdr = pPrmItem.P_Items;

            double dbAmt2 = 0;

            rValues = new string[] { pMnItem.P_Sections, FormatHelper.alphaLower.Substring(a2z, 1),
                hdr,"", FormatHelper.Num2Pic(dbAmt, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 2, 2);
            rr[2].Para.SetIndent(RIndent.Extra, 3, 0);

            // With no prior usage the combined ceiling is not applied at all, and only the salary
            // percentage limits the result.
            if (pdC_Ccc > 0)
            {
                rValues = new string[] { "", "", "10% of Salary=", "", FormatHelper.Num2Pic(dbPrc, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 2, 2);

                // When 80C/80CCC have been used, the cap becomes the combined ceiling less that
                // usage (not below zero), and the least of it, the salary percentage and the
                // actual amount is allowed.
                dbAmt2 = Math.Max(dbslab2 - pdC_Ccc, 0);
                dbMinAmt = Math.Min(dbMinAmt, dbAmt2);

                rValues = new string[] { "", "", "To the extent available after 80C+80CCC"
                    , "", "", FormatHelper.Num2Pic(dbMinAmt, 2) };
                rr = AddRowToTable(rValues, iTbl, 2, 2);
                rr[2].Para.SetIndent(RIndent.Extra, 3, 0);
            }
            else
            {
                // The printed label contains the raw salary percentage. The amount cell holds the
                // lesser figure.
                rValues = new string[] { "", "", "10% of Salary=" + dbPrc.ToString() + " or Actual Amt. whichever less", "", 
                FormatHelper.Num2Pic(dbMinAmt, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 2, 2);
            }
            return dbMinAmt;
        }
        #endregion The Lesser Of Two

        #region 80D & 80DDB

        /// <summary>
        /// Builds the allowed amount from up to two parts. The first is the main amount, where a
        /// senior citizen share can lift the "1" limit by the "2" slab. The second is an optional
        /// parent contribution capped by the "3" slab, or by the "4" slab when D_Amt4 is 2.
        /// </summary>
        private double D80_D_DDB(iTable iTbl, Anx_D6a_Mn pMnItem, Parameter pPrmItem, int a2z, string pParaSlabCd)
        {
            double Amt = pMnItem.D_Amt1,
                sr_amt = pMnItem.D_Amt2,
                self_amt = pMnItem.D_Amt3,
                dbInitD80 = 0,
                slab1 = 0,
                slab2 = 0,
                upperslab = 0,
                addD80 = 0;
            slab1 = mDicParamSlabs[pParaSlabCd + "1"].DblValue;
            slab2 = mDicParamSlabs[pParaSlabCd + "2"].DblValue;
            string hdr = pPrmItem.P_Items;

            rValues = new string[] { pMnItem.P_Sections, FormatHelper.alphaLower.Substring(a2z, 1),
                    hdr,"", FormatHelper.Num2Pic(Amt, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 2, 2);
            rr[2].Para.SetIndent(RIndent.Extra, 3, 0);


            // The senior branch splits the amount into the non-senior part, capped at slab1, and
            // the senior share.
            if (sr_amt > 0)
            {
                hdr = "SENIOR CITIZEN's share in above Amt.";
                rValues = new string[] { "", "", hdr, "", FormatHelper.Num2Pic(sr_amt, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 2, 2);

                rr = AddRowToTable(iTbl, 6);
                rr[4].SetLineSepMode('.');

                // Example: amount 40000, senior share 15000, slab1 25000 gives min(25000, 25000) =
                // 25000.
                dbInitD80 = Math.Min((Amt - sr_amt), slab1);

                bool needAdd = false;

                if (dbInitD80 > 0)
                {
                    rValues = new string[] { "", "", "Initial Deduction Allowed", "", FormatHelper.Num2Pic(dbInitD80, 1), "" };
                    rr = AddRowToTable(rValues, iTbl, 2, 2);
                    needAdd = true;
                }

                // The senior share may use slab2 plus any unused slab1. Continuing the example
                // with slab2 5000: min(5000 + 0, 15000) = 5000, for a total of 30000.
                addD80 = Math.Min((slab2 + (slab1 - dbInitD80)), sr_amt);
                dbInitD80 += addD80;

                // When the initial part is not positive, the additional amount is still added but
                // no row for it is printed.
                if (needAdd)
                {
                    rValues = new string[] { "", "", "Additional Deduction Allowed", "", FormatHelper.Num2Pic(addD80, 1), "" };
                    rr = AddRowToTable(rValues, iTbl, 2, 2);
                }
            }
            else
            {
                // Without a senior share the amount is simply capped at slab1, and the row shows
                // the cap, not the result.
                dbInitD80 = Math.Min(Amt, slab1);
                rValues = new string[] { "", "", "Maximum available", "", FormatHelper.Num2Pic(slab1, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 2, 2);
            }

            // slab1 and slab2 are reused here for the "3" and "4" slabs. The parent contribution
            // row is only added when D_Amt3 is positive.
            if (self_amt > 0)
            {
                rr = AddRowToTable(iTbl, 6);
                rr[4].SetLineSepMode('.');

                slab1 = mDicParamSlabs[pParaSlabCd + "3"].DblValue;
                slab2 = mDicParamSlabs[pParaSlabCd + "4"].DblValue;
                // D_Amt4 equal to 2 selects the higher senior slab. Any other value uses the "3"
                // slab.
                upperslab = pMnItem.D_Amt4 == 2 ? slab2 : slab1;
                hdr = "Contribution to PARENT's policy " + (pMnItem.D_Amt4 == 2 ? "(SENIOR CITIZEN)" : "");

                rValues = new string[] { "", "", hdr, "", FormatHelper.Num2Pic(self_amt, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 2, 2);

                addD80 = Math.Min(self_amt, upperslab);
                hdr = "Least of Rs." + upperslab.ToString() + "/- or actual Amt.";

                rValues = new string[] { "", "", hdr, "", FormatHelper.Num2Pic(addD80, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 2, 2);

                dbInitD80 += addD80;
            }

            rValues = new string[] { "", "", "Allowable Deduction ", "", "", FormatHelper.Num2Pic(dbInitD80, 2) };
            rr = AddRowToTable(rValues, iTbl, 2, 2);

            return dbInitD80;
        }

        #endregion 80D & 80DDB

        #region ..Many Sections
        /// <summary>
        /// Prints a parameter with one or more sub-items and returns their total. pKol chooses the
        /// amount column, 4 or 5. For 80G2 and 80G3 it then applies the code's "1" slab percentage;
        /// for the relief codes it marks the last row as a final total.
        /// </summary>
        private double ManyItem(iTable iTbl, Anx_D6a_Mn[] pSubItems, Parameter pPrmItem,
            int a2z, string pParaSlabCd, int pKol, bool pSectn)
        {
            double dSb, dTot = 0, dbAmt = 0;
            string hdr = "";
            // Position 999 means no bullet letter. It is used by the relief sections.
            string alfa = a2z == 999 ? "" : FormatHelper.alphaLower.Substring(a2z, 1);
            bool hasDesc = false;
            bool hasTotal = false;

            rValues = new string[] { pSectn ? pPrmItem.P_Sections : "", alfa, pPrmItem.P_Items, "", "", "" };

            // Sums the amounts and notes whether any item has a description. hdr ends holding the
            // last item's description, which the single-item case prints.
            foreach (Anx_D6a_Mn mData0 in pSubItems)
            {
                hasDesc = (UtilsString.HasContent(mData0.D_Desc1) ? true : hasDesc);
                hdr = mData0.D_Desc1;
                dTot += mData0.D_Amt1;
            }

            // With several items, it prints the heading, one numbered row per item through
            // AllEntry, and a total row. An empty list falls to the single-item branch and yields
            // zero.
            if (pSubItems.Length > 1)
            {
                rr = AddRowToTable(rValues, iTbl, 2, 4);
                rr[2].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                dbAmt = AllEntry(iTbl, pSubItems);

                // The 80IA, 80IB and 80IC groups show the total without the "T o t a l" label.
                hdr = "T o t a l";
                if (pPrmItem.P_Fix_Cd.StartsWith("062_80IA")
                    || pPrmItem.P_Fix_Cd.StartsWith("062_80IB")
                    || pPrmItem.P_Fix_Cd.StartsWith("062_80IC"))
                {
                    hdr = string.Empty;
                }

                rValues = new string[] { "", "", hdr, "", "", "" };
                rValues[pKol] = FormatHelper.Num2Pic(dbAmt, pKol - 1);
                hasTotal = true;

            }
            else
            {
                dbAmt = dTot;
                // A single item with a description gets the parameter heading on its own row and
                // the description as the amount row. Otherwise the heading row itself carries the
                // amount.
                if (hasDesc)
                {
                    rr = AddRowToTable(rValues, iTbl, 2, 3);
                    rr[2].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                    rValues = new string[] { "", "", hdr, "", "", "" };
                }

                rValues[pKol] = FormatHelper.Num2Pic(dbAmt, pKol - 1);
            }

            // Adds the total or single-amount row prepared above.
            rr = AddRowToTable(rValues, iTbl);
            rr[2].Para.SetIndent(RIndent.Extra, 3, 0);

            // When column 3 is empty, text cells are merged from column 2. Three cells are merged
            // when the amount sits in column 5, and two otherwise.
            if (!FormatHelper.hasContent(rValues[3]))
            {
                rr.MergeMany(2, pKol == 5 ? 3 : 2);
            }

            // Only a multi-item total is marked as a subtotal.
            if (hasTotal) rr[4].TotalCell = RTotals.SubTotal;

            // Example for 80G2 with a "1" slab of 50: a total of 20000 becomes 10000, and that
            // reduced figure is returned.
            switch (pParaSlabCd)// ---WITH LIMIT
            {
                case "062_80G2":
                case "062_80G3":
                    dSb = mDicParamSlabs[pParaSlabCd + "1"].DblValue;
                    hdr = dSb.ToString() + "% of the Amount";
                    dbAmt = (dbAmt * dSb) / 100;
                    rValues = new string[] { "", "", hdr, "", "", FormatHelper.Num2Pic(dbAmt, 2) };
                    rr = AddRowToTable(rValues, iTbl);
                    break;
                // These cases keep the amount unchanged and only flag cell 5 as the final total,
                // so the amount must be in column 5 (pKol 5).
                case "065_Rlf89":
                case "066_Rlf90":
                    rr[5].TotalCell = RTotals.FinalTotal;
                    break;
            }

            return dbAmt;
        }
        /// <summary>
        /// Prints one row per item, numbered from 1 before its description, and returns the sum of
        /// their first amounts.
        /// </summary>
        private double AllEntry(iTable iTbl, Anx_D6a_Mn[] pSubItems)
        {
            int dSb = 1;
            double dbSubAmt = 0, dbAmt = 0;
            string hdr;

            foreach (Anx_D6a_Mn mData in pSubItems)
            {
                dbSubAmt = mData.D_Amt1;
                hdr = dSb++ + " " + mData.D_Desc1;

                rValues = new string[] { "", "", hdr, "", FormatHelper.Num2Pic(dbSubAmt, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 2, 2);
                rr[2].Para.SetIndent(RIndent.Extra, 3, 0);

                dbAmt += dbSubAmt;
            }
            return dbAmt;
        }

        #endregion ...Many Sections

        #region 80DD
        /// <summary>
        /// Allows a fixed slab amount: the "2" slab when D_Amt2 is 2 and the "1" slab otherwise.
        /// The actual amount entered is shown but does not change the result.
        /// </summary>
        private double D80_DD(iTable iTbl, Anx_D6a_Mn pMnItem, Parameter pPrmItem, int a2z, string pParaSlabCd)
        {
            double amt = pMnItem.D_Amt1,
                dbAmt = 0;
            string sSeriousDis;
            bool boolCheck = (pMnItem.D_Amt2 == 2);
            if (boolCheck)
            {
                dbAmt = mDicParamSlabs[pParaSlabCd + "2"].DblValue;
            }
            else
            {
                dbAmt = mDicParamSlabs[pParaSlabCd + "1"].DblValue;
            }
            string strHdr = pPrmItem.P_Items;

            rValues = new string[] { pMnItem.P_Sections, FormatHelper.alphaLower.Substring(a2z, 1), strHdr,"", FormatHelper.Num2Pic(amt, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 2, 2);
            rr[2].Para.SetIndent(RIndent.Extra, 3, 0);

            sSeriousDis = "Fully Exempted Upto" + (boolCheck ? " (Severe Disability)" : "");
            rValues = new string[] { "", "", sSeriousDis, "", "", FormatHelper.Num2Pic(dbAmt, 2) };
            rr = AddRowToTable(rValues, iTbl, 2, 3);

            return dbAmt;
        }

        #endregion 80DD

        #region 80-A-B-C
        /// <summary>
        /// Allows a slab percentage of the first amount. For example, amount 100000 at a "1" slab
        /// of 50 gives 50000. sHdg only names what the percentage is of in the printed line.
        /// </summary>
        private double AmtPCent(iTable iTbl, Anx_D6a_Mn pMnItem, Parameter pPrmItem, int a2z, string pParaSlabCd, string sHdg)
        {
            double amt = pMnItem.D_Amt1,
                dbSl = 0,
                octoa = 0;
            dbSl = mDicParamSlabs[pParaSlabCd + "1"].DblValue;
            string hdr = pPrmItem.P_Items;

            rValues = new string[] { pPrmItem.P_Sections, FormatHelper.alphaLower.Substring(a2z, 1),
                    hdr,"", FormatHelper.Num2Pic(amt, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 2, 2);
            rr[2].Para.SetIndent(RIndent.Extra, 3, 0);
            hdr = dbSl.ToString() + "% of " + sHdg;

            octoa = (amt * dbSl) / 100;
            rValues = new string[] { "", "", hdr, "", "", FormatHelper.Num2Pic(octoa, 2) };
            rr = AddRowToTable(rValues, iTbl, 2, 3);

            return octoa;
        }
        /// <summary>
        /// Prints the group with ManyItem in column 4 and applies a percentage to its total. For
        /// 80IC the percentage comes from the "1" slab; for 80IA and 80IB it comes from D_Amt2 of
        /// the first sub-item, so a non-empty list is required there.
        /// </summary>
        private double D80_IA_IB_IC(iTable iTbl, Anx_D6a_Mn[] pSubItems, int a2z
            , Parameter pPrmItem, string pFnlHdg)
        {
            double f80 = 0;
            double dbGrTot = ManyItem(iTbl, pSubItems, pPrmItem, a2z,
                pPrmItem.P_Fix_Cd, 4, true);

            double dbPar2Calc, slab1;
            if (pPrmItem.P_Fix_Cd.StartsWith("062_80IC"))
                dbPar2Calc = mDicParamSlabs[pPrmItem.P_Fix_Cd + "1"].DblValue;
            else
                dbPar2Calc = pSubItems[0].D_Amt2;

            // Example: total 200000 at 30 gives 60000. A negative result is reported as zero.
            slab1 = (dbPar2Calc * dbGrTot) / 100;
            f80 = slab1 > 0 ? slab1 : 0;

            // Also saves each sub-item's own share, using the same percentage, under that item's
            // code.
            foreach (Anx_D6a_Mn md6a in pSubItems)
            {
                mDic2Save[md6a.P_Fix_Cd] = (md6a.D_Amt1 * dbPar2Calc) / 100;
            }

            string hdr = dbPar2Calc.ToString() + "% of " + pFnlHdg;
            rValues = new string[] { "", "", hdr, "", "", FormatHelper.Num2Pic(f80, 2) };
            rr = AddRowToTable(rValues, iTbl, 2, 3);

            return f80;
        }
        #endregion 80-A-B-C

        #region 80-U
        /// <summary>
        /// Allows a fixed slab amount chosen like D80_DD: the "2" slab when D_Amt2 is 2, otherwise
        /// "1". No actual amount is printed.
        /// </summary>
        private double D80_U(iTable iTbl, Anx_D6a_Mn pMnItem, Parameter pPrmItem, int a2z, string pParaSlabCd)
        {
            double dbAmt = 0;
            string sSeriousDis = "";
            bool boolCheck = pMnItem.D_Amt2 == 2;
            if (boolCheck)
            {
                dbAmt = mDicParamSlabs[pParaSlabCd + "2"].DblValue;
            }
            else
            {
                dbAmt = mDicParamSlabs[pParaSlabCd + "1"].DblValue;
            }

            rValues = new string[] { pMnItem.P_Sections, FormatHelper.alphaLower.Substring(a2z, 1), 
                    pPrmItem.P_Items,"", "", "" };
            rr = AddRowToTable(rValues, iTbl, 2, 3);

            sSeriousDis = "Fully Exempted Upto" + (boolCheck ? " (Severe Disability)" : "");

            rValues = new string[] { "", "", sSeriousDis, "", "", FormatHelper.Num2Pic(dbAmt, 2) };
            rr = AddRowToTable(rValues, iTbl, 2, 3);

            return dbAmt;
        }
        #endregion 80-U

        #region 80-P

        /// <summary>
        /// Counts the first amount in full. The second amount is capped by a slab chosen by society
        /// type: the "1" slab when Socty_Type is 2, otherwise the "2" slab. With both amounts
        /// present, their sum is printed as a subtotal.
        /// </summary>
        private double D80_P(iTable iTbl, Anx_D6a_Mn pMnItem, Parameter pPrmItem, int a2z, string pParaSlabCd)
        {
            double d_amt = pMnItem.D_Amt1,
                d_amt2 = pMnItem.D_Amt2,
                x = 0,
                l = 0;
            string sDesc;
            bool bool80P = mRepOptions.ClyOffInfo.ClyReturn.Socty_Type == 2;
            // When only one amount is present it goes straight to column 5. When both are present
            // they sit in column 4 and the sum goes to column 5.
            int iKol = (d_amt == 0 || d_amt2 == 0) ? 5 : 4;

            if (bool80P)
            {
                x = mDicParamSlabs[pParaSlabCd + "1"].DblValue;
            }
            else
            {
                x = mDicParamSlabs[pParaSlabCd + "2"].DblValue;
            }

            string strHdr = pMnItem.P_Sections;
            string alfa = FormatHelper.alphaLower.Substring(a2z, 1);

            rValues = new string[] { strHdr, alfa, pPrmItem.P_Items,
                    "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 2, 2);

            // The first amount is written into the heading row as well as into its own exemption
            // row.
            if (d_amt != 0)
            {
                rr[iKol].SetText(FormatHelper.Num2Pic(d_amt, iKol - 1));

                sDesc = "Fully exempted U/s 80 P(2)";

                rValues = new string[] { "", "", sDesc, "", "", "" };
                rValues[iKol] = FormatHelper.Num2Pic(d_amt, iKol - 1);
                rr = AddRowToTable(rValues, iTbl, 2, 2);

                l = d_amt;
            }

            // Example: cap 50000 with other income 80000 allows 50000 for this part.
            if (d_amt2 != 0)
            {
                double eighty_P_2 = Math.Min(x, d_amt2);

                if (d_amt != 0)
                {
                    rValues = new string[] { "", "", "Other Income", FormatHelper.Num2Pic(d_amt2, 1),
                            "", "" };
                    rr = AddRowToTable(rValues, iTbl);
                }

                rValues = new string[] { "", "", "Exempted U/s 80 P(2)(c) Upto","", "", "" };
                rValues[iKol] = FormatHelper.Num2Pic(eighty_P_2, iKol - 1);
                rr = AddRowToTable(rValues, iTbl, 2, 2);
                l += eighty_P_2;
            }

            // If both amounts are zero the method returns zero after printing only the heading.
            if (d_amt != 0 && d_amt2 != 0)
            {
                rValues = new string[] { "", "", "", "", "", FormatHelper.Num2Pic(l, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[4].TotalCell = RTotals.SubTotal;
            }
            return l;
        }
        #endregion 80-P

        #region 80G1
        /// <summary>
        /// Allows the "2" slab percentage of the lesser of two figures: the donations total, and
        /// the "1" slab percentage of net income plus the relief items minus the other deductions.
        /// Example: base 400000 at 10 gives 40000; donations 60000 leave 40000; at 50 the result is
        /// 20000.
        /// </summary>
        private double D80_G1(iTable iTbl, Anx_D6a_Mn[] pSubItems, Parameter pPrmItem
            , int a2z, string pParaSlabCd, double d6AWoG)
        {
            string hdr = "";
            double dbHlfGti = 0, dbSum = 0, dbRes = 0
                , dbSl1, dbSl2;

            // Net income is obtained from FindGTI_71 and GiveNetIncome using the stored final
            // values. The same steps appear in D80_GG.
            FindGTI_71 oGTI = new FindGTI_71(mRetrievedFinalValues,
                false, mRepOptions.ClyOffInfo.ClyReturn, new Anx_Tax_Pd_Ast());
            GiveNetIncome oGI = new GiveNetIncome(mRetrievedFinalValues, oGTI.dAFnlHdIncm);
            dbHlfGti = oGI.dNetIwoLtWthStN;
            dbSum = ManyItem(iTbl, pSubItems, pPrmItem, a2z, pParaSlabCd, 4, true);


            dbSl1 = mDicParamSlabs[pParaSlabCd + "1"].DblValue;
            dbSl2 = mDicParamSlabs[pParaSlabCd + "2"].DblValue;

            // Both relief lists are added back before the other deductions are subtracted.
            double dbNetInc = dbHlfGti + SumAmt1(mRepOptions.Info.Rlf89) + SumAmt1(mRepOptions.Info.Rlf90) - d6AWoG;
            dbRes = (dbSl1 * (dbNetInc)) / 100;
            // A negative base gives zero, so the result is zero too.
            dbRes = dbRes > 0 ? dbRes : 0;

            hdr = dbSl1.ToString() + "% of (Tot.Amt.- Dedns.except 80-G)";
            rValues = new string[] { "", "", hdr, "",
                         FormatHelper.Num2Pic(dbRes, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 2, 2);

            dbRes = Math.Min(dbSum, dbRes);

            dbSum = (dbSl2 * dbRes) / 100;
            hdr = dbSl2.ToString() + "% of the above two least Amount";
            rValues = new string[] { "", "", hdr, "", "", FormatHelper.Num2Pic(dbSum, 2) };
            rr = AddRowToTable(rValues, iTbl, 2, 3);

            return dbSum;
        }
        /// <summary>
        /// Sums the first amount of each item. An empty array gives zero.
        /// </summary>
        private double SumAmt1(Anx_D6a_Mn[] pItems)
        {
            double dSum = 0;
            foreach (Anx_D6a_Mn m in pItems) dSum += m.D_Amt1;
            return dSum;
        }


        #endregion 80G1

        #region 80GG
        /// <summary>
        /// Allows the least of three figures. The first is rent paid minus the "1" slab percentage
        /// of net income less other deductions. The second is the "2" slab percentage of that same
        /// income. The third is the "3" slab times the months in D_Amt2.
        /// </summary>
        private double D80_GG(iTable iTbl, Anx_D6a_Mn pMnItem, Parameter pPrmItem, int a2z, string pParaSlabCd, double d6AWoG)
        {
            string hdr = "";
            double dbRnt = 0, dbIns = 0, dbHlfGti = 0, dbRes = 0, dbResEd = 0, dbResAbs = 0, dbNetInc;

            dbRnt = pMnItem.D_Amt1;
            dbIns = pMnItem.D_Amt2;
            double dbSl1 = mDicParamSlabs[pParaSlabCd + "1"].DblValue,
                dbSl2 = mDicParamSlabs[pParaSlabCd + "2"].DblValue,
                dbSl3 = mDicParamSlabs[pParaSlabCd + "3"].DblValue;

            FindGTI_71 oGTI = new FindGTI_71(mRetrievedFinalValues,
                false, mRepOptions.ClyOffInfo.ClyReturn, new Anx_Tax_Pd_Ast());
            GiveNetIncome oGI = new GiveNetIncome(mRetrievedFinalValues, oGTI.dAFnlHdIncm);
            dbHlfGti = oGI.dNetIwoLtWthStN;

            rValues = new string[] { pMnItem.P_Sections, FormatHelper.alphaLower.Substring(a2z, 1), pPrmItem.P_Items, "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 2, 2);

            hdr = "Actual Rent Paid";
            rValues = new string[] { "", "", hdr, "", FormatHelper.Num2Pic(dbRnt, 1), "" };
            rr = AddRowToTable(rValues, iTbl);

            // Income less the other deductions is floored at zero for the first limit only.
            dbNetInc = dbHlfGti - d6AWoG;
            dbNetInc = dbNetInc > 0 ? dbNetInc : 0;

            dbRes = (dbSl1 * dbNetInc) / 100;
            dbRes = dbRes > 0 ? dbRes : 0;

            hdr = "Less:" + dbSl1.ToString() + "% of (Tot.Income - Dedn.except 80-G,GG)";
            rValues = new string[] { "", "", hdr, "", FormatHelper.Num2Pic(dbRes, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 2, 2);
            rr[2].Para.SetIndent(RIndent.Extra, 3, 0);

            // Example: income 300000 at 10 gives 30000; rent 90000 leaves 60000 in excess.
            dbResEd = dbRnt - dbRes;
            dbResEd = dbResEd > 0 ? dbResEd : 0;

            hdr = "1. Rent paid in excess";
            rValues = new string[] { "", "", hdr, "", FormatHelper.Num2Pic(dbResEd, 1), "" };
            rr = AddRowToTable(rValues, iTbl);
            rr[4].TotalCell = RTotals.Total;

            // The second limit uses the unfloored difference and clamps only the percentage
            // result. With the example income at 25 it is 75000.
            dbRes = dbHlfGti - d6AWoG;
            dbRes = (dbSl2 * dbRes) / 100;
            dbRes = (dbRes > 0 ? dbRes : 0);

            hdr = "2. " + dbSl2.ToString() + "% of (Tot.Amt.- Dedn.except 80GG)";
            rValues = new string[] { "", "", hdr, "", FormatHelper.Num2Pic(dbRes, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 2, 2);
            rr[2].Para.SetIndent(RIndent.Extra, 6, 0);

            // Example: 2000 per month for 12 months gives 24000. With the figures above, the least
            // of the three is 24000.
            dbResAbs = dbSl3 * dbIns;
            hdr = "3. Ceiling Rs." + dbSl3.ToString() + " x " + dbIns + " months";
            rValues = new string[] { "", "", hdr, "", FormatHelper.Num2Pic(dbResAbs, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 2, 2);

            dbNetInc = Math.Min(dbResEd, dbRes);
            dbNetInc = Math.Min(dbNetInc, dbResAbs);

            hdr = "Least of the above 3";
            rValues = new string[] { "", "", hdr, "", "", FormatHelper.Num2Pic(dbNetInc, 2) };
            rr = AddRowToTable(rValues, iTbl);
            rr[4].TotalCell = RTotals.SubTotal;

            return dbNetInc;
        }

        #endregion 80GG

        #region 80C - ALL INVESTMENTS
        /// <summary>
        /// Prints every "061" parameter that has items, with numbered sub-lines, and totals them.
        /// The total is capped at the "061_80C1" slab. An empty collection returns zero before any
        /// row is printed.
        /// </summary>
        private double D80_C(iTable iTbl, int pA2z, D6aCollection p80cColl)
        {
            double f = 0;
            if (p80cColl.Count == 0) return f;
            double d;
            D6aCollection stSubItems = null;
            string s;
            int bul = 1;

            rValues = new string[] { "80C", FormatHelper.alphaLower.Substring(pA2z, 1),
                        "Payments made to LIC,PF etc.","","","" };
            rr = AddRowToTable(rValues, iTbl, 2, 3);
            rr[2].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

            // Walks the master "061" list rather than the items, so lines print in master order,
            // not entry order.
            Parameter[] all80c = MasterParams.Instance["061"];

            Anx_D6a_Mn mRw;
            foreach (Parameter mPr in all80c)
            {
                s = mPr.P_Fix_Cd;
                if (s == null) continue;

                // Each code is looked up in the collection passed in. Codes with no items are
                // skipped.
                stSubItems = p80cColl[s];

                if (stSubItems.Count > 0)
                {
                    mRw = stSubItems[0];
                    switch (s)
                    {
                        case "061_80cLIP":
                            f += LICPrem(iTbl, stSubItems.ToArray(), bul++, s);
                            break;
                        case "061_80cPPF":
                            f += PPF_80c(iTbl, mRw, bul++, s);
                            break;
                        case "061_80cISB":
                            f += ManyItem(iTbl, stSubItems.ToArray(), mPr, bul++, s, 5, false);
                            break;
                        case "061_80cOTHRS":
                            f += OtherItems(iTbl, stSubItems.ToArray(), bul++);
                            break;
                        // Other codes use only the first item's amount, without any cap.
                        default:
                            d = mRw.D_Amt1;
                            f += d;

                            rValues = new string[] { "", (bul++).ToString(), mPr.P_Items,
                            "", "", FormatHelper.Num2Pic(d, 2) };
                            rr = AddRowToTable(rValues, iTbl, 2, 3);
                            break;
                    }
                }
            }
            // Example: items totalling 170000 against a ceiling of 150000 print a "Restricted
            // Upto" row, and 150000 is returned.
            double s80c = mDicParamSlabs["061_80C1"].DblValue;
            rValues = new string[] { "", "", "Total", 
                    "", "", FormatHelper.Num2Pic(f, 2) };
            rr = AddRowToTable(rValues, iTbl, 2, 3);
            rr[5].TotalCell = RTotals.Total;

            if (f > s80c)
            {
                rValues = new string[] { "", "", "Restricted Upto", 
                    "", "", FormatHelper.Num2Pic(s80c, 2) };
                rr = AddRowToTable(rValues, iTbl, 2, 3);
                f = s80c;
            }
            return f;
        }
        /// <summary>
        /// Prints one numbered row per item, starting from the number passed in, and returns their
        /// sum.
        /// </summary>
        private double OtherItems(iTable iTbl, Anx_D6a_Mn[] pSubItems, int pA2z)
        {
            double dTot = 0d;
            double d;
            foreach (Anx_D6a_Mn mData in pSubItems)
            {
                d = mData.D_Amt1;
                rValues = new string[] { "", (pA2z++).ToString(), mData.D_Desc1,
                             "", "", FormatHelper.Num2Pic(d, 2) };
                rr = AddRowToTable(rValues, iTbl, 2, 2);
                dTot += d;
            }

            return dTot;
        }
        /// <summary>
        /// Caps the amount at the "061_80cPpf" slab. When the cap applies, it prints the actual
        /// amount and then the restricted figure.
        /// </summary>
        private double PPF_80c(iTable iTbl, Anx_D6a_Mn pRow, int pA2z, string pFixCd)
        {
            Parameter oPrm = MasterParams.Instance.GetByPFixCd(pFixCd);
            double dbSlab = mDicParamSlabs["061_80cPpf"].DblValue;
            double d = pRow.D_Amt1;

            if (d > dbSlab)
            {
                rValues = new string[] { "", pA2z.ToString(), oPrm.P_Items, "",
                            FormatHelper.Num2Pic(d, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 2, 2);
                rr[2].Para.SetIndent(RIndent.Extra, 3, 0);

                d = dbSlab;
                rValues = new string[] { "", "", "Restricted Upto Rs.", "", "", FormatHelper.Num2Pic(d, 2) };
                rr = AddRowToTable(rValues, iTbl, 2, 2);
            }
            else
            {
                rValues = new string[] { "", pA2z.ToString(), oPrm.P_Items, "", "", FormatHelper.Num2Pic(d, 2) };
                rr = AddRowToTable(rValues, iTbl, 2, 3);
            }
            return d;
        }
        /// <summary>
        /// Totals premiums. Any policy with a sum assured has its premium limited to the
        /// "061_80cLIP1" slab percentage of that sum. An empty array returns zero and prints
        /// nothing.
        /// </summary>
        private double LICPrem(iTable iTbl, Anx_D6a_Mn[] pRowsOthr, int pA2z, string pFixCd)
        {
            Parameter oPrm = MasterParams.Instance.GetByPFixCd(pFixCd);
            bool hasHdr = false;
            double dbSlab = mDicParamSlabs["061_80cLIP1"].DblValue;
            double d = 0, d1, d_amt, d_amt2;
            string hdr;
            Anx_D6a_Mn m6a = null;

            // Prepared heading row. It is only printed in the multi-item branch or when the single
            // item has a description.
            rValues = new string[] { "", pA2z.ToString(), oPrm.P_Items, "", "", "" };

            // Notes whether any item has a description, and keeps the last item for the
            // single-item case.
            foreach (Anx_D6a_Mn mData in pRowsOthr)
            {
                hasHdr = (UtilsString.HasContent(mData.D_Desc1) ? true : hasHdr);
                m6a = mData;
            }

            // With several policies, each gets its own row, plus a sum-assured row if D_Amt2 is
            // positive. The subtotal goes to column 5.
            if (pRowsOthr.Length > 1)
            {
                rr = AddRowToTable(rValues, iTbl, 2, 2);
                rr[2].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                foreach (Anx_D6a_Mn m in pRowsOthr)
                {
                    hdr = m.D_Desc1;
                    d_amt = m.D_Amt1;
                    d_amt2 = m.D_Amt2;

                    rValues = new string[] { "", "", hdr, "", FormatHelper.Num2Pic(d_amt, 1), "" };
                    rr = AddRowToTable(rValues, iTbl);

                    if (d_amt2 > 0)
                    {
                        d1 = (d_amt2 * dbSlab) / 100;
                        // The capped premium replaces the amount in column 3 of the premium row.
                        // The original premium stays in column 4.
                        d_amt = Math.Min(d_amt, d1);
                        rr[3].SetText(FormatHelper.Num2Pic(d_amt, 1));

                        rValues = new string[] { "", "", "(Sum Assured)", 
                            FormatHelper.Num2Pic(d_amt2, 1), "", "" };
                        rr = AddRowToTable(rValues, iTbl);
                        rr[2].Para.SetIndent(RIndent.Half, 3);
                    }
                    d += d_amt;
                }
                rValues = new string[] { "", "", "", 
                    "", "", FormatHelper.Num2Pic(d, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[4].TotalCell = RTotals.SubTotal;
            }
            else if (pRowsOthr.Length == 1)
            {
                // The description row replaces the heading row as the row that will carry the
                // amount.
                if (hasHdr)
                {
                    rr = AddRowToTable(rValues, iTbl, 2, 2);
                    rr[2].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                    rValues = new string[] { "", "", m6a.D_Desc1, "", "", "" };
                }

                // Example: premium 30000, sum assured 200000, slab 10 gives min(20000, 30000) =
                // 20000.
                if (m6a.D_Amt2 > 0)
                {
                    rValues[4] = FormatHelper.Num2Pic(m6a.D_Amt1, 1);
                    rr = AddRowToTable(rValues, iTbl);

                    rValues = new string[] { "", "", "Amount of Sum Assured", "", FormatHelper.Num2Pic(m6a.D_Amt2, 1), "" };
                    rr = AddRowToTable(rValues, iTbl);

                    d = (dbSlab / 100) * m6a.D_Amt2;
                    d = Math.Min(d, m6a.D_Amt1);
                    hdr = "Least of Premium & " + dbSlab + "% of Sum Assured";
                    rValues = new string[] { "", "", hdr, "", "", FormatHelper.Num2Pic(d, 2) };
                }
                else
                {
                    d = m6a.D_Amt1;
                    rValues[5] = FormatHelper.Num2Pic(d, 1);
                }
                // Adds the final row of the single-item case: either the least-of row or the row
                // with the premium in column 5.
                rr = AddRowToTable(rValues, iTbl, 2, 3);
            }
            return d;
        }
        #endregion 80C - ALL INVESTMENTS
        #endregion ...6-A Items
    }
    #endregion class RepDuc6a --- Annex. Deduction Sec.6-A
}
