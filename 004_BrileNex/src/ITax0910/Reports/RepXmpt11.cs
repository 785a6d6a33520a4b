/*
 * Renders the charitable-trust exemption annexure. RoXmpt11 carries the client record and an
 * Xmpt11Info to the report, and RepXmpt11 turns that data into two four-column tables: exempt
 * income first, then deemed income. Each table walks a master parameter group ("073" or "074") in
 * its stored order and takes the entries whose prefix code matches. It hands them to Others,
 * AmtSpentForCt or GenericContent, which add rows and return the amount to accumulate. Both totals
 * are saved as final values under fixed keys and printed as a closing row.
 */
namespace BrileNex.ITax0910.Reports
{
    #region Namespaces

    using abstraction.reporting;

    using BrileNex.Apps0910.Data;
    using BrileNex.Apps0910.Library;
    using BrileNex.Apps0910.Reports;
    using BrileNex.ITax0910.Data;
    #endregion

    #region Public Class RoXmpt11 - Report Options

    /// <summary>
    /// Options for the eModules.Xmpt11 module; on top of the base client data it holds the typed
    /// Xmpt11Info that RepXmpt11 reads.
    /// </summary>
    internal class RoXmpt11 : ReportOptionsBasic
    {
        //RoXmpt11

        #region Private Class Vairables
        private Xmpt11Info mInfo = null;       
        #endregion

        #region Constructors
        public RoXmpt11(Mst_Cly_Off pClientInfo, Xmpt11Info pInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.Xmpt11, pDisplayReport) {
            mInfo = pInfo;
        }
        #endregion

        #region Public Accessors
        /// <summary>
        /// Hides the base Info with the typed object passed to the constructor, so callers reach
        /// XmptMn, DmdIncm and AnxNotes without a cast.
        /// </summary>
        public new Xmpt11Info Info {
            get { return mInfo; }
        } 
        #endregion

    }
    #endregion

    internal class RepXmpt11 : iTaxRLogic
    {
        // Class RepXmpt11

        #region Private Class Variables
        private iRow rr;
        /// <summary>
        /// Scratch row values shared by every row-building method; each one refills it before every
        /// AddRowToTable call.
        /// </summary>
        private string[] rValues;
        private RoXmpt11 mRepoOptions = null;
        #endregion

        #region Constructor - Class RepXmpt11
        internal RepXmpt11(RoXmpt11 pOptions) : base(pOptions)
        {
            mRepoOptions = pOptions;
        }
        #endregion

        #region Logic

        #region Overridden Methods

        /// <summary>
        /// Writes in page order; when Info.HasData is false nothing is added at all, not even the
        /// header or title.
        /// </summary>
        public override void DefineLogic()
        {
            if (mRepoOptions.Info.HasData)
            {
                constructPageHeader();
                constructPageTitle("EXEMPT u/s 11 (CHARITABLE TRUST)");
                constructContent();
                AnxNotes();
            }
        }

        #endregion

        #region Constructs

        private void constructPageHeader()
        {
            ConstructAnxHeader(mRepoOptions.ClyOffInfo);
        }

        #endregion

        #region Specific Constructs for this Anx
        internal void AnxNotes()
        {
            base.AnxNotes(mRepoOptions.Info.AnxNotes);
        }
        #region Content

        internal void constructContent()
        {            
            #region Declaration
            // bAS_CT stops the spent/adjustment block from printing twice, since either of its two
            // codes triggers it; bAnyXi records whether any exempt item printed, which decides the
            // spacer row in Anx_DmdIncm.
            bool bAS_CT = false, bAnyXi = false;

            string FilterPfixCd;

            int iBCtr = 1;
            double dAllTotal = 0d;

            // Columns are serial, description, inner amount for itemised sub-rows, and outer
            // amount for item totals; Anx_DmdIncm uses the same layout.
            int[] iTblAttr = new int[] { 3, 0, 12, 14 };
            RHAlignment[] iTblAlign = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Right, RHAlignment.Right };

            Xmpt11Collection iColl, s_Sub = new Xmpt11Collection(mRepoOptions.Info.XmptMn);
            #endregion

            iTable iTbl = ConstructDefinedTable(report, iTblAttr, iTblAlign);
            #region Iteration & Last Row Setting            
            // Rows follow the parameter master's order for group "073", not the order of the
            // entered data; a code with no entries is skipped and uses no serial number.
            foreach (Parameter pm in MasterParams.Instance["073"])
            {
                FilterPfixCd = pm.P_Fix_Cd;                
                iColl = s_Sub[FilterPfixCd];
                if (iColl.Count > 0)
                {
                    bAnyXi = true;
                    switch (FilterPfixCd)
                    {
                        case "073_Othrs":
                            dAllTotal += Others(iTbl, iColl, FilterPfixCd, iBCtr++);
                            break;

                        case "073_AS_CT":
                        case "073_ADS_EYr":
                            // Whichever of the two codes comes first in the parameter order
                            // triggers AmtSpentForCt, which reads both codes itself; the flag
                            // turns the later one into a no-op.
                            if (!bAS_CT)
                            {
                                dAllTotal += AmtSpentForCt(iTbl, iBCtr++);
                                bAS_CT = true;
                            }
                            break;

                        default:
                            dAllTotal += GenericContent(iTbl, iColl, FilterPfixCd, iBCtr++);
                            break;
                    }
                }
            }

            // Runs whether or not anything printed, so FnlOrg_Xmpt11_CT is stored as 0 when the
            // table is empty.
            SaveAsFinalValue("FnlOrg_Xmpt11_CT", dAllTotal, false);
            //Last Row Amts
            rValues = new string[] { "", "Exempt Income u/s 11", "", FormatHelper.Num2Pic(dAllTotal, 2) };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[3].TotalCell = RTotals.Probable;
            #endregion

            Anx_DmdIncm(bAnyXi);
        }

        /// <summary>
        /// Renders Info.DmdIncm on a separate table with the same columns, walking parameter group
        /// "074" with serials restarting at 1. The heading appears only when entries exist, but the
        /// closing row and the FnlOrg_Xmpt11_DmdI value are written regardless, with 0 for an empty
        /// collection.
        /// </summary>
        internal void Anx_DmdIncm(bool pAnyXi)
        {
            int iBCtr = 1;
            double dAllTotal = 0d;

            int[] iTblAttr = new int[] { 3, 0, 12, 14 };
            RHAlignment[] iTblAlign = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Right, RHAlignment.Right };

            iTable iTbl;

            Xmpt11Collection iColl, dm_sub = new Xmpt11Collection(mRepoOptions.Info.DmdIncm);

            iTbl = ConstructDefinedTable(report, iTblAttr, iTblAlign);

            if (dm_sub.Count > 0)
            {
                // Separates this heading from the exempt table, but only when that table printed
                // any item.
                if (pAnyXi)
                {
                    this.AddRowToTable(iTbl, iTblAttr.Length);
                }
                rValues = new string[] { "DEEMED INCOME u/s 11 (CHARITABLE TRUST)", "", "", "" };
                rr = this.AddRowToTable(this.rValues, iTbl, 0, 4);
                rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Continuous, '-');
                rr[0].HAlign = RHAlignment.Center;
            }

            string FilterPfixCd;
            #region Iteration & Last Row Setting
            foreach (Parameter pm in MasterParams.Instance["074"])
            {
                FilterPfixCd = pm.P_Fix_Cd;                
                iColl = dm_sub[FilterPfixCd];
                if (iColl.Count > 0)
                {
                    switch (FilterPfixCd)
                    {
                        case "074_Others":
                            dAllTotal += Others(iTbl, iColl, FilterPfixCd, iBCtr++);
                            break;

                        default:
                            dAllTotal += GenericContent(iTbl, iColl, FilterPfixCd, iBCtr++);
                            break;
                    }
                }
            }

            SaveAsFinalValue("FnlOrg_Xmpt11_DmdI", dAllTotal, false);
            //Last Row Amts
            rValues = new string[] { "", "Deemed Income u/s 11", "", FormatHelper.Num2Pic(dAllTotal, 2) };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[3].TotalCell = RTotals.Probable;
            #endregion
        }

        /// <summary>
        /// Prints the amount spent for charitable purposes less the "073_ADS_EYr" adjustment and
        /// returns the net. It rebuilds its own collection from XmptMn and reads only the first
        /// entry of each code. For a code with no entries it falls back to a new Anx_Misc_Prm.
        /// </summary>
        internal double AmtSpentForCt(iTable iTbl, int iBCtr)
        {
            double dAmtSpentForCT = 0d;

            Xmpt11Collection i_Sub = new Xmpt11Collection(mRepoOptions.Info.XmptMn), iColl = i_Sub["073_AS_CT"], iCollADS = i_Sub["073_ADS_EYr"];

            bool bAS_CTPresent = iColl.Count > 0, bADS_EPYrPresent = iCollADS.Count > 0;

            Parameter lclParam = MasterParams.Instance.GetByPFixCd("073_AS_CT"), lclParamADS = MasterParams.Instance.GetByPFixCd("073_ADS_EYr");

            Anx_Misc_Prm
                subMP = (iColl.Count > 0) ? iColl[0] : new Anx_Misc_Prm(),
                subMPADS = (iCollADS.Count > 0) ? iCollADS[0] : new Anx_Misc_Prm();

            #region If Present - No Adj
            // No adjustment: the spent amount goes straight into the outer column as one row.
            if (bAS_CTPresent && !bADS_EPYrPresent)
            {
                dAmtSpentForCT = subMP.M_Amt1;
                rValues = new string[] { iBCtr++.ToString(), lclParam.P_Items, "", FormatHelper.Num2Pic(dAmtSpentForCT, 2) };
                rr = AddRowToTable(rValues, iTbl);
            }
            #endregion
            #region If Present - With Adj
            else
            {
                // Reached whenever an adjustment entry exists. Gross goes in the inner column, the
                // adjustment on an indented "Less :-" row, and the net in the outer column: spent
                // 50,000 less 20,000 prints 50,000, 20,000, then 30,000, and returns 30,000.
                dAmtSpentForCT = subMP.M_Amt1;
                rValues = new string[] { iBCtr++.ToString(), lclParam.P_Items, FormatHelper.Num2Pic(dAmtSpentForCT, 2), "" };
                rr = AddRowToTable(rValues, iTbl);

                rValues = new string[] { "", "Less :- " + lclParamADS.P_Items, FormatHelper.Num2Pic(subMPADS.M_Amt1, 2), "" };
                rr = AddRowToTable(rValues, iTbl);
                rr[1].Para.Texts[0].SetIndent(RIndent.FirstLine, 8);

                dAmtSpentForCT -= subMPADS.M_Amt1;

                rValues = new string[] { "", "", "", FormatHelper.Num2Pic(dAmtSpentForCT, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[2].TotalCell = RTotals.ItemCap;
            }
            #endregion

            return dAmtSpentForCT;
        }

        /// <summary>
        /// Prints one code's entries, sorted by SubCtr, and returns their sum. One entry, or
        /// several with no description at all, collapse to a single row labelled with the
        /// parameter's P_Items. When several entries exist and any has a description, it prints an
        /// underlined heading, numbered sub-rows with amounts in the inner column, and a Total row
        /// in the outer column. An empty collection adds nothing and returns 0.
        /// </summary>
        internal double GenericContent(iTable iTbl,  Xmpt11Collection pCollSub, string FilterPfixCd, int iBCtr)
        {
            #region Declarations
            Parameter lclParam = MasterParams.Instance.GetByPFixCd(FilterPfixCd);

            pCollSub.SortBySubCtr();

            double dRowTotal = 0d, dSubTotal = 0d;
            #endregion

            if (pCollSub.Count == 1)
            {
                Anx_Misc_Prm subMP = pCollSub[0];
                dRowTotal = subMP.M_Amt1;
                rValues = new string[] { iBCtr.ToString(), lclParam.P_Items, "", FormatHelper.Num2Pic(dRowTotal, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
            }
            else if (pCollSub.Count > 1)
            {
                bool bSubs = false;
                foreach (Anx_Misc_Prm subMP in pCollSub)
                {
                    // One non-empty description is enough to switch to the itemised layout;
                    // entries without one then print as just their number.
                    bSubs |= subMP.M_Desc.HasContent();
                    dRowTotal += subMP.M_Amt1;
                }
                if (!bSubs)
                {
                    rValues = new string[] { iBCtr.ToString(), lclParam.P_Items, "", FormatHelper.Num2Pic(dRowTotal, 2) };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);
                }
                else
                {
                    rValues = new string[] { iBCtr.ToString(), lclParam.P_Items, "", "" };
                    rr = AddRowToTable(rValues, iTbl);
                    if (pCollSub.Count > 0)
                    {
                        rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Continuous, '-');
                    }
                    int i = 0;
                    foreach (Anx_Misc_Prm subMP in pCollSub)
                    {
                        dSubTotal = subMP.M_Amt1;
                        // Sub-rows are numbered from 1 per item and padded to three characters,
                        // giving "  1. " before the description; the sum was already taken in the
                        // loop above.
                        rValues = new string[] { "", (++i).ToString().PadLeft(3) + ". " + subMP.M_Desc, FormatHelper.Num2Pic(dSubTotal, 1), "" };
                        rr = AddRowToTable(rValues, iTbl);
                        rr[1].Para.Texts[0].SetIndent(RIndent.FirstLine, 5);
                    }
                    rValues = new string[] { "", "   T o t a l", "", FormatHelper.Num2Pic(dRowTotal, 2) };
                    rr = AddRowToTable(rValues, iTbl);
                    rr[2].TotalCell = RTotals.ItemCap;
                }
            }

            return dRowTotal;
        }

        /// <summary>
        /// Prints each entry as its own numbered row labelled by its M_Desc instead of the
        /// parameter text, with the amount in the outer column, and returns their sum. Numbering
        /// starts at the passed serial and advances on the local copy.
        /// </summary>
        internal double Others(iTable iTbl, Xmpt11Collection pCollSub, string FilterPfixCd, int iBCtr)
        {
            #region Declarations
            pCollSub.SortBySubCtr();

            double dRowTotal = 0d, dSubTotal = 0d;
            #endregion
            #region Iteratiuon
            if (pCollSub.Count > 0)
            {
                foreach (Anx_Misc_Prm subMP in pCollSub)
                {
                    dSubTotal = subMP.M_Amt1;
                    dRowTotal += dSubTotal;
                    rValues = new string[] { (iBCtr++).ToString(), subMP.M_Desc, "", FormatHelper.Num2Pic(dSubTotal, 2) };
                    rr = AddRowToTable(rValues, iTbl);
                    rr[1].Para.Texts[0].SetIndent(RIndent.FirstLine, 2);
                }
            }
            #endregion

            return dRowTotal;
        }
        #endregion
        #endregion
        #endregion

    }
}
