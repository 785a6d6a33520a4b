/*
 * Builds the income-claimed-exempt annexure as one four-column table. It first reads two stored
 * final values, Bp_Spf_10_2A and FnlOrg_XLT, taken from the options' FnlVals; when positive, each
 * becomes a synthetic entry that prints alongside the entered items. constructContent walks
 * parameter group "072" plus the two synthetic codes and sends each code's entries to
 * GenericContent or Others. It sorts the returned amounts into interest, dividend and other
 * buckets. A single serial counter shared by both helpers numbers rows across the whole table. The
 * overall figures are saved without the synthetic amounts.
 */
namespace BrileNex.ITax0910.Reports
{
    #region Namespaces
    using System.Collections.Generic;

    using abstraction.reporting;

    using BrileNex.Apps0910.Library;
    using BrileNex.Apps0910.Reports;
    using BrileNex.ITax0910.Data;
    #endregion

    internal class RepXmptIncm : iTaxRLogic
    {
        // Class RepXmptIncm

        #region Private Class Variables
        private iRow rr;
        private string[] rValues;
        private RoXmptIncm mRepoOptions = null;

        /// <summary>
        /// Serial for the next printed item; starts at 1 and is advanced by GenericContent and
        /// Others, so numbering runs across all codes in print order.
        /// </summary>
        private int mSrl = 1;
        /// <summary>
        /// Filled in constructContent from stored final values and kept so the saved totals can
        /// exclude them after they are printed.
        /// </summary>
        private double mdRs10_2A = 0.0d, mdRs10_38 = 0.0d;
        #endregion

        #region Constructor - Class RepXmptIncm
        /// <summary>
        /// Loads slab table "072" into the base mDicParamSlabs and indexes the passed final values
        /// by Kiy into mRetrievedFinalValues, which constructContent reads by key.
        /// </summary>
        internal RepXmptIncm(RoXmptIncm pOptions) : base(pOptions)
        {
            mRepoOptions = pOptions;
            mDicParamSlabs = ParamSlabMaster.Instance.GetSlabTable("072");
            foreach (Anx_Fnl_Vals fval in pOptions.FnlVals)
            {
                mRetrievedFinalValues[fval.Kiy] = fval;
            }
        }
        #endregion

        #region Logic

        #region Overridden Methods

        public override void DefineLogic()
        {
            if (mRepoOptions.Info.HasData)
            {
                constructPageHeader();
                constructPageTitle("INCOME CLAIMED EXEMPT");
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
        #region Product Content

        internal void constructContent()
        {
            #region Declaration
            string FilterPfixCd;

            double aXpIntAmt = 0d, aXpDivAmt = 0d, aXpOthrAmt = 0d, dAllTotal = 0d;

            XmptIncmCollection p_Sub = new XmptIncmCollection(mRepoOptions.Info.XmptIMn);

            int[] iTblAttr = new int[] {3, 0, 12, 14 };
            RHAlignment[] iTblAlign = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Right, RHAlignment.Right };

            ParamColl lclParams;

            XmptIncmCollection iColl;

            Anx_Misc_Prm amp_Spf_10_2A = null;
            #endregion

            #region Find Spcl Items
            // Zero or negative stored values are clamped to 0, so no synthetic entry is added and
            // nothing is later subtracted.
            mdRs10_2A = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "Bp_Spf_10_2A");
            mdRs10_2A = (mdRs10_2A > 0) ? mdRs10_2A : 0d;
            amp_Spf_10_2A = null;
            if (mdRs10_2A > 0)
            {
                // The synthetic entry uses code "03Spf_10_2A", which is appended to the parameter
                // list below so it prints after the group "072" items.
                amp_Spf_10_2A = new Anx_Misc_Prm();
                amp_Spf_10_2A.M_Desc = "Exempt u/s 10(2A)";
                amp_Spf_10_2A.P_Fix_Cd = "03Spf_10_2A";
                amp_Spf_10_2A.M_Amt1 = mdRs10_2A;
                p_Sub.Add(amp_Spf_10_2A);
            }

            mdRs10_38 = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_XLT");
            mdRs10_38 = (mdRs10_38 > 0) ? mdRs10_38 : 0d;
            if (mdRs10_38 > 0)
            {
                // The variable is reused for a second, separate entry; the first was already added
                // to p_Sub.
                amp_Spf_10_2A = new Anx_Misc_Prm();
                amp_Spf_10_2A.M_Desc = "Exempt u/s 10(36) / 10(38)";
                amp_Spf_10_2A.P_Fix_Cd = "04LTCG_Xmpt";
                amp_Spf_10_2A.M_Amt1 = mdRs10_38;
                p_Sub.Add(amp_Spf_10_2A);
            }
            #endregion

            #region Iteratiuon
            iTable iTbl = ConstructDefinedTable(report, iTblAttr, iTblAlign);

            // Group "072" comes first and the two synthetic codes last, which fixes the print
            // order of the rows.
            lclParams = new ParamColl();
            lclParams.AddRange(MasterParams.Instance["072"]);
            lclParams.Add(MasterParams.Instance.GetByPFixCd("03Spf_10_2A"));
            lclParams.Add(MasterParams.Instance.GetByPFixCd("04LTCG_Xmpt"));
            foreach (Parameter pm in lclParams)
            {
                FilterPfixCd = pm.P_Fix_Cd;
                iColl = p_Sub[FilterPfixCd];
                iColl.SortBySubCtr();
                if (iColl.Count > 0)
                {

                    double dPartAmount;
                    switch (FilterPfixCd)
                    {
                        #region Stuff other than Int, Div
                        case "Xi19Others":
                            dPartAmount = Others(iTbl, iColl, FilterPfixCd);
                            dAllTotal += dPartAmount;
                            aXpOthrAmt += dPartAmount;
                            break;

                        // Synthetic items count toward the printed total but none of the buckets,
                        // and are subtracted again before the overall totals are saved.
                        case "03Spf_10_2A":
                        case "04LTCG_Xmpt":
                            dAllTotal += Others(iTbl, iColl, FilterPfixCd);
                            break;
                        #endregion

                        #region Int
                        case "Xi01PPFInt":
                        case "XiOthrInt":
                            dPartAmount = GenericContent(iTbl, iColl, pm);
                            dAllTotal += dPartAmount;
                            aXpIntAmt += dPartAmount;
                            break;
                        #endregion

                        #region Div
                        case "Xi02DivIncm":
                        case "Xi03UtiIncm":
                        case "Xi04MFIncm":
                             dPartAmount = GenericContent(iTbl, iColl, pm);
                            dAllTotal += dPartAmount;
                            aXpDivAmt += dPartAmount;
                             break;
                        #endregion

                        #region Everythigng else
                        // Any other code in group "072" counts as other exempt income.
                        default:
                            dPartAmount = GenericContent(iTbl, iColl, pm);
                            dAllTotal += dPartAmount;
                            aXpOthrAmt += dPartAmount;
                            break;
                        #endregion
                    }
                }
            }
            #endregion

            #region Finals
            //Final Values
            SaveAsFinalValue("FnlOrg_XmptIncm", dAllTotal - mdRs10_2A - mdRs10_38, false);
            // This and the FnlOrg_XmptIncm value above leave out both synthetic amounts, while the
            // closing row prints dAllTotal with them. For example, items of 10,000 plus 5,000
            // under 10(2A) and 3,000 under 10(38) print 18,000 but save 10,000.
            SaveAsFinalValue("Encl_7oth01_XIncm", dAllTotal - mdRs10_2A - mdRs10_38);
            // The three bucket totals are saved as accumulated; the synthetic amounts never
            // entered them.
            SaveAsFinalValue("XI_TotInt", aXpIntAmt);
            SaveAsFinalValue("XI_TotDiv", aXpDivAmt);
            SaveAsFinalValue("XI_TotOthrs", aXpOthrAmt);

            //Last Row Amts
            rValues = new string[] { "", "TOTAL Income Claimed Exempt", "", FormatHelper.Num2Pic(dAllTotal, 2)};
            rr = this.AddRowToTable(this.rValues, iTbl, 1, 2);
            rr[3].TotalCell = RTotals.Probable;
            #endregion
        }

        /// <summary>
        /// Prints one code's entries, sorted by SubCtr, and returns their sum. A single entry
        /// without a description becomes one row labelled with the P_Items of the parameter looked
        /// up again by pParam's P_Fix_Cd. Several entries with no descriptions also collapse to one
        /// row, using the collection's TotalAmount. As soon as any entry has a description, even a
        /// lone one, it prints an underlined heading, numbered sub-rows in the inner column and a
        /// Total row in the outer column.
        /// </summary>
        internal double GenericContent(iTable iTbl,  XmptIncmCollection pSubColl, Parameter pParam)
        {
            #region Declarations
            string FilterPfixCd = pParam.P_Fix_Cd;
            Parameter lclParam = MasterParams.Instance.GetByPFixCd(FilterPfixCd);

            pSubColl.SortBySubCtr();

            double dRowTotal = 0d, dSubTotal = 0d;
            #endregion

            #region 1-Line or Null
            if ( pSubColl.Count == 1 && !(pSubColl[0].M_Desc.HasContent()))
            {
                Anx_Misc_Prm subMP = pSubColl[0];
                dRowTotal = subMP.M_Amt1;
                rValues = new string[] { (mSrl++) + ".", (subMP.M_Desc.HasContent()) ? subMP.M_Desc : lclParam.P_Items, "", FormatHelper.Num2Pic(dRowTotal, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
            }
            #endregion
            #region 1 Line with Description
            else 
            {
                bool bSubs = false;
                foreach (Anx_Misc_Prm subMP in pSubColl)
                {
                    bSubs |= subMP.M_Desc.HasContent();
                }
                if (!bSubs)
                {
                    dRowTotal = pSubColl.TotalAmount;
                    rValues = new string[] { (mSrl++) + ".", lclParam.P_Items, "", FormatHelper.Num2Pic(dRowTotal, 2) };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);
                }
                else
                {
                    // The heading takes the next shared serial; sub-rows are numbered from 1
                    // locally and leave mSrl untouched.
                    rValues = new string[] { (mSrl++) + ".", lclParam.P_Items, "", "" };
                    rr = AddRowToTable(rValues, iTbl);
                    if (pSubColl.Count > 0)
                    {
                        rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Continuous, '-');
                    }
                    int i = 0;
                    foreach (Anx_Misc_Prm subMP in pSubColl)
                    {
                        dSubTotal = subMP.M_Amt1;
                        dRowTotal += dSubTotal;
                        rValues = new string[] { "", (++i).ToString().PadLeft(3) + ". " + subMP.M_Desc, FormatHelper.Num2Pic(dSubTotal, 1), "" };
                        rr = AddRowToTable(rValues, iTbl);
                        rr[1].Para.Texts[0].SetIndent(RIndent.FirstLine, 5);
                    }
                    rValues = new string[] { "", "T o t a l", "", FormatHelper.Num2Pic(dRowTotal, 2) };
                    rr = AddRowToTable(rValues, iTbl);
                    rr[1].Para.SetIndent(RIndent.Right, 3);
                    rr[2].TotalCell = RTotals.ItemCap;
                }
            }
            #endregion
            return dRowTotal;
        }

        /// <summary>
        /// Prints each entry as its own row labelled by M_Desc, amount in the outer column, and
        /// returns their sum; every row consumes one mSrl value. For the synthetic entries the
        /// label is the description set in constructContent.
        /// </summary>
        internal double Others(iTable iTbl, XmptIncmCollection pSubColl, string FilterPfixCd)
        {
            #region Declarations
            pSubColl.SortBySubCtr();

            double dRowTotal = 0d, dSubTotal = 0d;
            #endregion
            #region Iteratiuon
            if (pSubColl.Count > 0)
            {
                foreach (Anx_Misc_Prm subMP in pSubColl)
                {
                    dSubTotal = subMP.M_Amt1;
                    dRowTotal += dSubTotal;
                    
                    rValues = new string[]{ (mSrl++) + ".", subMP.M_Desc, "", FormatHelper.Num2Pic(dSubTotal, 2)};
                    rr = AddRowToTable(rValues, iTbl, 1, 2);

                    rr[1].Para.SetIndent(RIndent.FirstLine, 2, 0);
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
