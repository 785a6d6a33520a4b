/*
 * Builds the long-term capital gains annex of a report and stores its figures as final values. The
 * constructor loads the slab table, the main items for the report module and an index-cost
 * parameter. DefineLogic then runs the header, title, content and notes, but only when there are
 * main items or deemed long-term gains. constructContent drives everything else in order:
 * CG_MainTbl prints one row per gain item with its expense and exemption detail, DeemedGain adds
 * deemed amounts, a total row is printed, QrtrTotal_PryntSave splits the gains by sale-date
 * quarter, and a loop saves every collected figure. The running totals are instance fields that
 * start at zero once per instance and are filled by CG_MainTbl before any later step reads them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
namespace BrileNex.ITax0910.Reports
{
    /// <summary>
    /// Report logic for the long-term capital gains annex; the options object is passed to the base
    /// class and also kept here as mRepOptions.
    /// </summary>
    class RepCgLt : iTaxRLogic
    {
        #region Initialise
        /// <summary>
        /// rr and rValues are shared scratch fields reused by every row-building method below. Each
        /// call overwrites them, so they hold no meaning between calls.
        /// </summary>
        abstraction.reporting.iRow rr;
        string[] rValues;
        RoCGain mRepOptions = null;
        
        public CgMainColl mCgMainColl = null;
        public CGainColl cgc = null;

        /// <summary>
        /// Column widths for the five-column detail table and for the final total table. They pair
        /// index by index with lrcD, and both arrays have five entries to match the five values in
        /// each row.
        /// </summary>
        int[] iKSzD = new[] { 3, 0, 12, 12, 14 };
        abstraction.reporting.RHAlignment[] lrcD =
            new[] {(abstraction.reporting.RHAlignment)0,(abstraction.reporting.RHAlignment)0
                ,(abstraction.reporting.RHAlignment)1, (abstraction.reporting.RHAlignment)1,(abstraction.reporting.RHAlignment)1 };

        /// <summary>
        /// Page width used with iKSzD; the main item table is built 120 wide instead.
        /// </summary>
        int iPgWdth = 76;

        /// <summary>
        /// Figures to be saved, keyed by element name plus the mStrYr_CN suffix. Writing the same
        /// key twice keeps the later value. Everything here is written out at the end of
        /// constructContent.
        /// </summary>
        public Dictionary<string, double> mDic2Save = new Dictionary<string, double>();
        /// <summary>
        /// Set in CG_MainTbl when at least one item falls in the property branch or the share
        /// branch. They decide whether the enclosure flags are saved.
        /// </summary>
        bool mAnyProprty = false;
        bool mAnyShr = false;

        /// <summary>
        /// Quarter buckets by sale date: 15J holds up to 15 June, 15S up to 15 September, 15D up to
        /// 15 December, 15M up to 15 March of the next year, and 31M up to 31 March. dTot15J also
        /// receives the deemed income.
        /// </summary>
        double dTot15J = 0, dTot15S = 0, dTot15D = 0, dTot15M = 0, dTot31M = 0;
        /// <summary>
        /// Grand totals of items in the property branch of CG_MainTbl; the next line holds the same
        /// totals for the share branch.
        /// </summary>
        double mGt_PrprtySale = 0, mGt_PrprtyICost = 0, mGt_PrprtyExpns = 0, mGt_PrprtyImprvmt = 0, mGt_PrprtyDedn = 0;
        double mGt_ShreSale = 0, mGt_ShreICost = 0, mGt_ShreExpns = 0, mGt_ShreImprvmt = 0, mGt_ShreDedn = 0;
        /// <summary>
        /// Read once in the constructor and passed to every CGainColl built from the main items.
        /// </summary>
        double mLtCofI_N = 0;

        /// <summary>
        /// Stays empty unless Year_CN is 2, where it becomes "N". Every saved key gets this suffix,
        /// so the two year cases save under different names.
        /// </summary>
        string mStrYr_CN = string.Empty;
        internal RepCgLt(RoCGain pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;

            // Slab table "04" is loaded once and handed to each CGainColl built later.
            mDicParamSlabs = ParamSlabMaster.Instance.GetSlabTable("04");
            // Indexing the new CgMainColl by ReportModule selects the items for this report's
            // module.
            mCgMainColl = new CgMainColl(mRepOptions.Info.MainItems)
                [mRepOptions.ReportModule];

            mLtCofI_N = Convert.ToDouble(mRepOptions.UserParams.GetValueByPFixCd("UpMc_IndexCost"));
        }
        #endregion

        #region iReportLogic Members
        override public void DefineLogic()
        {
            // When both checks fail, nothing is added to the report and no value is saved.
            if (mCgMainColl.Count > 0 || mRepOptions.Info.DmdGainLT.Length > 0)
            {
                constructPageHeader();

                string sTitle = "LONG TERM CAPITAL GAINS";
                // The suffix must be set here, before constructContent builds the keys. For
                // Year_CN 2 the title also gets the assessment-year range from ConstantsYears.
                if (mRepOptions.Info.Year_CN == 2)
                {
                    mStrYr_CN = "N";
                    sTitle += " (ASS.YEAR " + ConstantsYears.EYr + "-" + ConstantsYears.NYr + ")";
                }
                constructPageTitle(sTitle);

                constructContent();

                AnxNotes();
            }
        }
        #endregion

        #region Header
        private void constructPageHeader()
        {
            ConstructAnxHeader(mRepOptions.ClyOffInfo);
        }

        /// <summary>
        /// Passes the long-term notes from the options to the base overload.
        /// </summary>
        internal void AnxNotes()
        {
            AnxNotes(mRepOptions.Info.AnxNotesLt);
        }

        #endregion

        #region construct page content
        /// <summary>
        /// Controls the order of the whole annex body. The main table, deemed gains, total row,
        /// quarter table and the final save loop follow one another because each later step reads
        /// totals filled by an earlier one.
        /// </summary>
        internal void constructContent()
        {
            // Nine column widths and alignments, one for each of the nine values in each
            // main-table row built in CG_MainTbl.
            int[] ikSz = new[] { 4, 0, 8, 10, 13, 13, 12, 13, 13 };
            abstraction.reporting.RHAlignment[] lrc =
                new[] {(abstraction.reporting.RHAlignment)0,(abstraction.reporting.RHAlignment)0
                ,(abstraction.reporting.RHAlignment)1, (abstraction.reporting.RHAlignment)2,(abstraction.reporting.RHAlignment)1
                ,(abstraction.reporting.RHAlignment)1,(abstraction.reporting.RHAlignment)1,(abstraction.reporting.RHAlignment)1,(abstraction.reporting.RHAlignment)1 };

            double curTot = 0;
            double deemdIncm = 0;
            string totLbl;

            bool hasIndvlExp = false;
            bool hasMinr = false;

            // Built only to read cDeemdIncmLt for DeemedGain. CG_MainTbl builds its own collection
            // from the same arguments.
            CGainColl cgColl = new CGainColl(mCgMainColl, mRepOptions.Info,
                mLtCofI_N, mRepOptions.ReportModule, mDicParamSlabs);            

            // The main and detail tables are both created before any rows are added, so the item
            // rows and their detail blocks fill two separate tables.
            abstraction.reporting.iTable iTbl = ConstructDefinedTable(report, 120, ikSz, lrc);
            abstraction.reporting.iTable iTblED = ConstructDefinedTable(report, iPgWdth, iKSzD, lrcD);

            // With no main items, curTot stays 0 and only the deemed amount reaches the total.
            if (mCgMainColl.Count > 0)
            {
                curTot = CG_MainTbl(iTbl, iTblED, ref hasIndvlExp);
            }

            // The deemed amount is added to the running total. For example, with curTot 50000 and
            // a deemed amount of 10000, the total becomes 60000.
            deemdIncm = DeemedGain(iTblED, curTot, cgColl.cDeemdIncmLt, hasMinr);
            curTot += deemdIncm;

            // Deemed income is counted in the first quarter bucket, before QrtrTotal_PryntSave
            // reads the buckets.
            dTot15J += deemdIncm;
            mDic2Save["LT_TotDmdIncm" + mStrYr_CN] = deemdIncm;

            // iTbl is replaced by a fresh five-column table that holds only the final total row;
            // the main table is already complete.
            iTbl = ConstructDefinedTable(report, iPgWdth, iKSzD, lrcD);

            // The combined total, including deemed income, is stored here. The property and share
            // grand totals from CG_MainTbl are stored next.
            mDic2Save["FnlOrg_LTIndxGn" + mStrYr_CN] = curTot;
            mDic2Save["LT_PrprtyTotSale" + mStrYr_CN] = mGt_PrprtySale;
            mDic2Save["LT_PrprtyTotICost" + mStrYr_CN] = mGt_PrprtyICost;
            mDic2Save["LT_PrprtyTotExpnse" + mStrYr_CN] = mGt_PrprtyExpns;
            mDic2Save["LT_PrprtyTotImprvmt" + mStrYr_CN] = mGt_PrprtyImprvmt;
            mDic2Save["LT_PrprtyTotDed" + mStrYr_CN] = mGt_PrprtyDedn;

            mDic2Save["LT_ShreTotSale" + mStrYr_CN] = mGt_ShreSale;
            mDic2Save["LT_ShreTotICost" + mStrYr_CN] = mGt_ShreICost;
            mDic2Save["LT_ShreTotExpns" + mStrYr_CN] = mGt_ShreExpns;
            mDic2Save["LT_ShreTotImprvmt" + mStrYr_CN] = mGt_ShreImprvmt;
            mDic2Save["LT_ShreTotDed" + mStrYr_CN] = mGt_ShreDedn;

            // A total of zero or more reads GAINS; for example, -2000 reads LOSS.
            totLbl = "TOTAL NET CAPITAL " + ((curTot >= 0) ? "GAINS" : "LOSS");
            rValues = new[] { totLbl, "", "", "", curTot.Num2Pic(2, eZeroStyle.Nil) };
            rr = AddRowToTable(rValues, iTbl, 0, 2);
            rr[0].TextStyle = (abstraction.reporting.RTextStyle)1;
            rr[4].TotalCell = (hasMinr) ? (abstraction.reporting.RTotals)3: (abstraction.reporting.RTotals)4;
            rr[4].TextStyle = (abstraction.reporting.RTextStyle)1;

            // Must run after the deemed amount is added to dTot15J, because it prints the buckets
            // and writes them into mDic2Save.
            QrtrTotal_PryntSave();

            if (mAnyProprty)
            {
                mDic2Save["Encl_4cg03_SaleAgrtLT" + mStrYr_CN] = 1;
            }

            if (mAnyShr)
            {
                mDic2Save["Encl_4cg01_BrokrBylLT" + mStrYr_CN] = 1;
            }

            // Keys found in this list are saved with the third argument false, and all other keys
            // with true. The match is an exact string comparison.
            ArrayList alDbl = new ArrayList();
            alDbl.Add("FnlOrg_LTIndxGn");

            bool xmlSvUpdt = false;
            // Each stored value is saved once, converted through GiveDbl.
            foreach (string xmlElmnt in mDic2Save.Keys)
            {
                xmlSvUpdt = !alDbl.Contains(xmlElmnt);
                SaveAsFinalValue(xmlElmnt, mDic2Save[xmlElmnt].GiveDbl(), xmlSvUpdt);
            }
        }

        /// <summary>
        /// Prints one main-table row per gain item and its detail blocks, while adding to the field
        /// totals and the quarter buckets. It returns the index gain total minus the expenses,
        /// improvement costs and deductions of both branches. For example, an index gain of 100000
        /// less 5000 of expenses and 20000 of deductions returns 75000.
        /// </summary>
        private double CG_MainTbl(abstraction.reporting.iTable iTbl, abstraction.reporting.iTable iTblED, ref bool bHasIndvlExp)
        {
            #region declare and initialise variables
            int iSrl = 1;
            double dCostVal = 0;
            double dSaleVal = 0;
            double bukGn = 0;
            double indxGn = 0;
            double dummy;
            
            #endregion

            // cgc is a public field that stays null until this runs.
            cgc = new CGainColl(mCgMainColl, mRepOptions.Info,
                mLtCofI_N, mRepOptions.ReportModule, mDicParamSlabs);

            CGTblHdg(iTbl);
            iTbl.Borders = (abstraction.reporting.RBorders)44;

            foreach (CGainItem cgi in cgc)
            {
                // An item goes to the property branch when iSPD is 2, or when iSPD is 1 with
                // bIsLt20pc; every other item goes to the share branch. The property branch sums
                // dInxdCost, while the share branch sums dICostVal.
                if (cgi.iSPD.Equals(2) || (cgi.iSPD == 1 && cgi.bIsLt20pc))
                {
                    mGt_PrprtySale += cgi.dSaleVal;
                    mGt_PrprtyICost += cgi.dInxdCost;
                    mGt_PrprtyExpns += cgi.cIndvExp.dCollTot;
                    mGt_PrprtyImprvmt += cgi.dImprvmtCost;
                    mGt_PrprtyDedn += cgi.cIndvDed_Lt.dIDedCalTot;

                    mAnyProprty = true;
                }
                else
                {
                    mGt_ShreSale += cgi.dSaleVal;
                    mGt_ShreICost += cgi.dICostVal;
                    mGt_ShreExpns += cgi.cIndvExp.dCollTot;
                    mGt_ShreImprvmt += cgi.dImprvmtCost;
                    mGt_ShreDedn += cgi.cIndvDed_Lt.dIDedCalTot;

                    mAnyShr = true;
                }

                // Column totals over all items, printed in the totals row after the loop.
                dCostVal += cgi.dCostVal;
                dSaleVal += cgi.dSaleVal;
                bukGn += cgi.dBukGn;
                indxGn += cgi.dIndxGn;

                // Each item's detail goes to iTblED in this order: expenses, improvement cost,
                // exemptions. Each block prints only when its own amount is positive.
                IndvdlExpense(iTblED, cgi);
                CostOfImprvmt(iTblED, cgi);
                DednOfSecn(iTblED, cgi);

                // A bad sale date is replaced by 15 April of PYr. With Year_CN 1, that date falls
                // in the first bucket.
                DateTime dtSale = (cgi.odTSaleDt.Equals(UtilsDate.DateBad)) ? 
                    new DateTime(ConstantsYears.PYr, 4, 15) : (DateTime)cgi.odTSaleDt;

                // The post-increment numbers the rows from 1 upward.
                rValues = new[] { (iSrl++).ToString(), cgi.sAssetNm, cgi.dQty.Num2Pic(1, eZeroStyle.Blank), cgi.sSaleDt,
                    cgi.dSaleVal.Num2Pic(1), cgi.dCostVal.Num2Pic(1), cgi.dInxdCost.Num2Pic(1), cgi.dIndxGn.Num2Pic(1), 
                    cgi.dBukGn.Num2Pic(1)};
                rr = AddRowToTable(rValues, iTbl);
                // Cells 3 and 6 receive more text after the row is added, matching the Cost-Date
                // and Index texts that the heading adds to the same cells.
                rr[3].Text = cgi.sCostDt;
                rr[6].Text = cgi.dIndx1.ToString() + "/" + cgi.dIndx2.ToString();                

                // Guards against a cell with no text before setting its indent.
                if (rr[1].Para.Texts.Count > 0)
                {
                    rr[1].Para.Texts[0].SetIndent((abstraction.reporting.RIndent)2, 2);
                }

                // Per-item gain for the quarter buckets: 80000 of index gain less 2000 of
                // expenses, 30000 of deductions and 5000 of improvement cost gives 43000.
                double cgTot = cgi.dIndxGn - (cgi.cIndvExp.dCollTot + cgi.cIndvDed_Lt.dIDedCalTot + cgi.dImprvmtCost);

                // With Year_CN 1 the window runs from PYr to 2009; otherwise it runs from 2009 to
                // EYr. The first upper bound the sale date meets picks the bucket. For example,
                // with Year_CN 1 a sale on 10 October of PYr is past 15 September but not past 15
                // December, so it goes to dTot15D.
                int iFYr = (mRepOptions.Info.Year_CN == 1) ? ConstantsYears.PYr : 2009;
                int iLYr = (mRepOptions.Info.Year_CN == 1) ? 2009 : ConstantsYears.EYr;

                if (dtSale <= new DateTime(iFYr, 6, 15)) 
                { 
                    dTot15J += cgTot; 
                }
                else if (dtSale <= new DateTime(iFYr, 9, 15)) 
                { 
                    dTot15S += cgTot; 
                }
                else if (dtSale <= new DateTime(iFYr, 12, 15)) 
                { 
                    dTot15D += cgTot;
                }
                else if (dtSale <= new DateTime(iLYr, 3, 15)) 
                { 
                    dTot15M += cgTot; 
                }
                else if (dtSale <= new DateTime(iLYr, 3, 31)) 
                { 
                    dTot31M += cgTot; 
                }
                else 
                { 
                    // A date after 31 March of iLYr puts the item's gain in no bucket, but it
                    // still counts in the column totals and in the return value.
                    System.Windows.Forms.MessageBox.Show("Quarter Totals Not Added. \nWrong Sale Date : " + dtSale);
                }
            }

            // The totals row is blank under the serial, particulars, quantity, date and index-cost
            // columns.
            rValues = new[] { "", "", "", "", dSaleVal.Num2Pic(1), dCostVal.Num2Pic(1), "", indxGn.Num2Pic(1), bukGn.Num2Pic(1) };
            rr = AddRowToTable(rValues, iTbl);

            rr.Borders = (abstraction.reporting.RBorders)15;
            rr[4].TotalCell = (abstraction.reporting.RTotals)3;
            rr[5].TotalCell = (abstraction.reporting.RTotals)3;
            rr[7].TotalCell = (abstraction.reporting.RTotals)3;
            rr[8].TotalCell = (abstraction.reporting.RTotals)3;

            iTbl.TextSize = (abstraction.reporting.RTextSize)0;

            dummy = indxGn;

            // These are the field totals, so the result covers every item added to them so far.
            double dd = mGt_PrprtyExpns + mGt_PrprtyImprvmt + mGt_PrprtyDedn + mGt_ShreExpns + mGt_ShreImprvmt + mGt_ShreDedn;
            return dummy - dd;
        }


        /// <summary>
        /// Writes the nine-column heading row; cells 0, 3 and 6 get a second text after the row is
        /// added.
        /// </summary>
        private void CGTblHdg(abstraction.reporting.iTable iTbl)
        {
            rValues = new[] { "Srl.", "Particulars", "Quantity",  "Sale-Date", "Sale-Value", 
                                                "Cost-Value", "Index-Cost", "Index Gain", "Book-Gain"};
            rr = AddRowToTable(rValues, iTbl);
            rr[0].Text = "No.";
            rr[3].Text = "Cost-Date"; rr[6].Text = "Index";
            rr[0].Para.Texts[0].HyphenSplit = false;
            rr.Borders = (abstraction.reporting.RBorders)63;
        }

        /// <summary>
        /// Prints the five quarter buckets in equal-width columns, then saves them.
        /// </summary>
        private void QrtrTotal_PryntSave()
        {
            int[] ikSz = new[] { 14, 14, 14, 14, 14 };
            abstraction.reporting.RHAlignment[] lrc =
                new[] {(abstraction.reporting.RHAlignment)1,(abstraction.reporting.RHAlignment)1
                ,(abstraction.reporting.RHAlignment)1,(abstraction.reporting.RHAlignment)1,(abstraction.reporting.RHAlignment)1 };
            abstraction.reporting.iTable iTbl = ConstructDefinedTable(report, ikSz, lrc);

            rValues = new[] { "Quarter-wise Totals", "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 0, 5);
            rr[0].Para.Texts[0].HAlign = (abstraction.reporting.RHAlignment)2;
            rr[0].Para.Texts[0].SetUnderlineProperties((abstraction.reporting.RUnderlineStyle)0, '~');

            rValues = new[] { "UpTo - 15/06", "16/06 - 15/09", "16/09 - 15/12", "16/12 - 15/03", "16/03 - 31/03" };
            rr = AddRowToTable(rValues, iTbl);

            rValues = new[] { dTot15J.Num2Pic(2), dTot15S.Num2Pic(2), dTot15D.Num2Pic(2), dTot15M.Num2Pic(2), dTot31M.Num2Pic(2) };
            rr = AddRowToTable(rValues, iTbl);

            rr[0].TotalCell = rr[1].TotalCell = rr[2].TotalCell = rr[3].TotalCell = rr[4].TotalCell = (abstraction.reporting.RTotals)3;

            // When the status lacks "LTO", the first bucket is merged into the second only for
            // saving, after the printed row already shows them apart. For example, J 10000 and S
            // 5000 are saved as J 0 and S 15000.
            if (!Status.IsStatusTrue(mRepOptions.ClyOffInfo.Status, "LTO"))
            {
                dTot15S += dTot15J; 
                dTot15J = 0;
            }

            mDic2Save["CGLT_Q15J" + mStrYr_CN] = dTot15J;
            mDic2Save["CGLT_Q15S" + mStrYr_CN] = dTot15S;
            mDic2Save["CGLT_Q15D" + mStrYr_CN] = dTot15D;
            mDic2Save["CGLT_Q15M" + mStrYr_CN] = dTot15M;
            mDic2Save["CGLT_Q31M" + mStrYr_CN] = dTot31M;
        }

        /// <summary>
        /// Prints only when the item has positive expenses. The block opens with the item counter,
        /// name and dAmt4IExp.
        /// </summary>
        private void IndvdlExpense(abstraction.reporting.iTable iTblED, CGainItem cgi)
        {
            if (cgi.cIndvExp.dCollTot > 0)
            {
                rValues = new[] { cgi.iAssetCtr.ToString(), cgi.sAssetNm, "", "", cgi.dAmt4IExp.Num2Pic(2)};
                rr = AddRowToTable(rValues, iTblED);

                rValues = new[] { "", "Less :- Expenses Incurred", "", "", "" };
                rr = AddRowToTable(rValues, iTblED);

                // With separate entries, each expense is listed with a subtotal row; otherwise the
                // total goes into cell 4 of the "Less" row.
                if (cgi.cIndvExp.bHasNdvlNtry)
                {
                    rr[1].Para.Texts[0].SetUnderlineProperties((abstraction.reporting.RUnderlineStyle)0, '-');

                    foreach (Cg_IndvdlExps expsnr in cgi.cIndvExp)
                    {
                        rValues = new[] { "", expsnr.sExpNm, "", expsnr.dExpAmt.Num2Pic(1), "" };
                        rr = AddRowToTable(rValues, iTblED, 2, 2);
                    }
                    rValues = new[] { "", "", "", "", cgi.cIndvExp.dCollTot.Num2Pic(1) };
                    rr = AddRowToTable(rValues, iTblED);
                    rr[3].TotalCell = (abstraction.reporting.RTotals)2;
                }
                else { rr[4].SetText(cgi.cIndvExp.dCollTot.Num2Pic(1)); }

                // Net gain after expenses: for example, 100000 less 8000 gives 92000.
                rValues = new[] { "", "Net Capital Gains", "", "", (cgi.dAmt4IExp - cgi.cIndvExp.dCollTot).Num2Pic(2) };
                rr = AddRowToTable(rValues, iTblED);

                // The total cell style depends on whether both the exemption total and the
                // improvement cost are zero.
                if (cgi.cIndvDed_Lt.dIDedActlTot == 0 && cgi.dImprvmtCost == 0)
                {
                    rr[4].TotalCell = (abstraction.reporting.RTotals)3;
                }
                else
                {
                    rr[4].TotalCell = (abstraction.reporting.RTotals)1;
                }
            }
        }

        /// <summary>
        /// Prints only for a positive improvement cost. The net row subtracts both the expenses and
        /// the improvement cost from dAmt4IExp, so it carries on from the expense block.
        /// </summary>
        private void CostOfImprvmt(abstraction.reporting.iTable iTblED, CGainItem cgi)
        {
            if (cgi.dImprvmtCost > 0)
            {
                rValues = new[] { cgi.iAssetCtr.ToString(), cgi.sAssetNm, "", "", cgi.dAmt4IExp.Num2Pic(2) };
                rr = AddRowToTable(rValues, iTblED);

                rValues = new[] { "", "Less :- Cost of Improvement", "", "", cgi.dImprvmtCost.Num2Pic(1) };
                rr = AddRowToTable(rValues, iTblED);

                rValues = new[] { "", "Net Capital Gains", "", "", (cgi.dAmt4IExp - cgi.cIndvExp.dCollTot - cgi.dImprvmtCost).Num2Pic(2) };
                rr = AddRowToTable(rValues, iTblED);

                // The style depends on whether the item has any actual exemption total.
                if (cgi.cIndvDed_Lt.dIDedActlTot.Equals(0))
                { rr[4].TotalCell = (abstraction.reporting.RTotals)3; }
                else { rr[4].TotalCell = (abstraction.reporting.RTotals)1; }
            }
        }

        /// <summary>
        /// Prints the exemption block when the actual exemption total is positive, and returns the
        /// calculated exemption total. cgFr, the index gain less expenses, is passed to each
        /// handler as the gain.
        /// </summary>
        private double DednOfSecn(abstraction.reporting.iTable iTblED, CGainItem cgi)
        {
            double cgFr = cgi.dIndxGn - cgi.cIndvExp.dCollTot;
            double cgTot = cgi.cIndvDed_Lt.dIDedCalTot;

            double invstd, depstd;
            double saleVal = cgi.dSaleVal;
            double cgTo = 0;
            string adjd = "";
            string sFixCd;

            int curCtr = 0;

            if (cgi.cIndvDed_Lt.dIDedActlTot > 0)
            {
                // When the expense total is zero, the expense block printed no item header row, so
                // one is added here.
                if (cgi.cIndvExp.dCollTot.Equals(0))
                {
                    rValues = new[] { cgi.iAssetCtr.ToString(), cgi.sAssetNm, "", "", cgi.dAmt4IExp.Num2Pic(2) };
                    rr = AddRowToTable(rValues, iTblED);
                }

                rValues = new[] { "", "Less :- Amount Exempt under Sections", "", "", "" };
                rr = AddRowToTable(rValues, iTblED, 1, 2);
                rr[1].Para.Texts[0].SetUnderlineProperties((abstraction.reporting.RUnderlineStyle)0, '-');                

                foreach (Cg_IndvdlDedn ded in cgi.cIndvDed_Lt)
                {
                    invstd = ded.dActlInv;

                    // Entries with no actual investment are skipped and are not counted in curCtr.
                    if (invstd == 0)
                    {
                        continue;
                    }
                    curCtr++;
                    sFixCd = ded.sFixCd;
                    depstd = ded.dWrkdAmt;

                    // Known codes go to their own layout; any other code prints its heading with
                    // the invested amount.
                    switch (sFixCd)
                    {
                        case "LT_54":
                        case "LT_54B":
                        case "LT_54G":
                        case "LT_54GA":
                            Ded54_B_G(iTblED, cgi, sFixCd, invstd, cgFr, depstd);
                            break;
                        case "LT_54D":
                            Ded54D(iTblED, cgi, sFixCd, invstd, cgFr, depstd);
                            break;
                        case "LT_54EC":
                        case "LT_54ED":
                            Ded54EC_ED(iTblED, cgi, sFixCd, invstd, cgFr, depstd, saleVal);
                            break;
                        case "LT_54F":
                            Ded54F(iTblED, cgi, invstd, cgFr, depstd, saleVal, cgi.cIndvExp.dCollTot);
                            break;

                        case "LT_11_1A":
                            Ded11_1A(iTblED, cgi, invstd, cgFr, depstd, saleVal, cgi.cIndvExp.dCollTot);
                            break;
                        default:
                            rValues = new[] { "", ded.saDedHds, "", invstd.Num2Pic(1), "" };
                            rr = AddRowToTable(rValues, iTblED);
                            break;
                    }
                    // Adds a blank spacer row while curCtr is still below the collection count.
                    if (curCtr < cgi.cIndvDed_Lt.Count)
                    {
                        rValues = new[] { "", "", "", "", "" };
                        rr = AddRowToTable(rValues, iTblED);
                    }
                }
                // A positive amount is capped at the actual exemption total: 92000 against 120000
                // of exemptions gives 92000. A zero or negative amount is printed as it is,
                // without the extent text.
                cgTo = cgi.dAmt4IExp - cgi.cIndvExp.dCollTot;                
                if (cgTo > 0)
                {
                    cgTo = Math.Min(cgTo, cgi.cIndvDed_Lt.dIDedActlTot);
                    adjd = " to the extent availble Rs." + cgi.cIndvDed_Lt.dIDedActlTot.Num2Pic(1) + "/-";
                }

                rr = AddRowToTable(iTblED, 5);
                rr[3].TotalCell = (abstraction.reporting.RTotals)2;

                rValues = new[] { "", "Total Exemptions" + adjd, "", "", cgTo.Num2Pic(2) };
                rr = AddRowToTable(rValues, iTblED, 1, 3);
                rr[3].TotalCell = (abstraction.reporting.RTotals)2;

                // The closing row shows the item's final index gain as held on the item.
                rValues = new[] { "", "", "", "", cgi.dFnlIndxGn.Num2Pic(2) };
                rr = AddRowToTable(rValues, iTblED);
                rr[4].TotalCell = (abstraction.reporting.RTotals)3;
            }
            return cgTot;
        }

        /// <summary>
        /// Label set for the four codes routed here. The investment and the gain go in column 2 and
        /// the worked amount in column 3; the lesser amount itself comes from dWrkdAmt and is not
        /// computed here.
        /// </summary>
        private void Ded54_B_G(abstraction.reporting.iTable iTbl, CGainItem cgi, string sCurCd, double dActlInv, double dIndxGn, double dWrkdAmt)
        {
            string ucLbl = "";

            if (sCurCd == "LT_54") { ucLbl = "54   Profit on sale of Property used for Residence"; }
            else if (sCurCd == "LT_54B") { ucLbl = "54B  Transfer of Land used for Agricultural purpose"; }
            else if (sCurCd == "LT_54G") { ucLbl = "54G  Capital Gains on shifting IU from Urban Areas"; }
            else if (sCurCd == "LT_54GA") { ucLbl = "54GA Capital Gains on shifting IU to SEZ"; }

            rValues = new[] { "", ucLbl, "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 3);

            // Only LT_54 uses the purchased or constructed wording.
            ucLbl = (sCurCd == "LT_54") ? "Purchased/Constructed/Invested" : "Actual Investment";
            rValues = new[] { "", ucLbl, dActlInv.Num2Pic(1), "", "" };
            rr = AddRowToTable(rValues, iTbl);

            rValues = new[] { "", "Net Capital Gain", dIndxGn.Num2Pic(1), "", "" };
            rr = AddRowToTable(rValues, iTbl);

            rValues = new[] { "", "Least of the above Two", "", dWrkdAmt.Num2Pic(1), "" };
            rr = AddRowToTable(rValues, iTbl);
            rr[2].TotalCell = (abstraction.reporting.RTotals)2;
        }

        /// <summary>
        /// Same layout as Ded54_B_G with a fixed label and the wording Actual Amount.
        /// </summary>
        private void Ded54D(abstraction.reporting.iTable iTbl, CGainItem cgi, string sCurCd, double dActlInv, double dIndxGn, double dWrkdAmt)
        {
            string ucLbl = "54D  Compulsory Acqsn.of Lands & Bldgs - owning IU";
            rValues = new[] { "", ucLbl, "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 4);

            rValues = new[] { "", "Actual Amount", dActlInv.Num2Pic(1), "", "" };
            rr = AddRowToTable(rValues, iTbl);

            rValues = new[] { "", "Capital Gain", dIndxGn.Num2Pic(1), "", "" };
            rr = AddRowToTable(rValues, iTbl);

            rValues = new[] { "", "Least of the above Two", "", dWrkdAmt.Num2Pic(1), "" };
            rr = AddRowToTable(rValues, iTbl);
            rr[2].TotalCell = (abstraction.reporting.RTotals)2;
        }

        /// <summary>
        /// Formula lines appear only when the gain is positive and the investment is below the sale
        /// value. The text uses the raw double values: a gain of 50000 and an investment of 30000
        /// give "50000 x 30000 / 50000". The printed amount is still dWrkdAmt.
        /// </summary>
        private void Ded54EC_ED(abstraction.reporting.iTable iTbl, CGainItem cgi, string sCurCd, double dActlInv, double dIndxGn, double dWrkdAmt, double dSaleVal)
        {
            string ucLbl = "";
            string ucLbl1 = "";
            string ucFr54EC_ED = "";

            if (dIndxGn > 0)
            {
                if (dActlInv < dSaleVal)
                {
                    ucLbl1 = "Capital Gain x Investment / Capital Gain";
                    ucFr54EC_ED = dIndxGn + " x " + dActlInv + " / " + dIndxGn;
                }
            }

            if (sCurCd == "LT_54EC") { ucLbl = "54EC CG-Investment in certain Bonds"; }
            else if (sCurCd == "LT_54ED") { ucLbl = "54ED Transfer of Listed Securities/Bonds"; }


            rValues = new[] { "", ucLbl, "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 4);

            rValues = new[] { "", "Actual Investment", dActlInv.Num2Pic(1), "", "" };
            rr = AddRowToTable(rValues, iTbl);

            if (ucLbl1 != "")
            {
                rValues = new[] { "", ucLbl1, "", "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 4);

                rValues = new[] { "", ucFr54EC_ED, "", "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 4);
            }

            rValues = new[] { "", "Fully Exempted upto", "", dWrkdAmt.Num2Pic(1), "" };
            rr = AddRowToTable(rValues, iTbl);
        }

        /// <summary>
        /// Like Ded54EC_ED, but the divisor is the sale value less expenses. A sale of 200000,
        /// expenses of 10000, a gain of 60000 and an investment of 100000 give "60000 x 100000 /
        /// 190000".
        /// </summary>
        private void Ded54F(abstraction.reporting.iTable iTbl, CGainItem cgi, double dActlInv, double dIndxGn, double dWrkdAmt, double dSaleVal, double dIndvlExp)
        {
            string ucLbl1 = "";
            string ucLbl = "54F  Investment in Residential House";
            string ucFr54F = "";

            if (dIndxGn > 0)
            {
                if (dActlInv < dSaleVal)
                {
                    ucLbl1 = "Capital Gain x Investment / Net Sale Consdrtn";
                    ucFr54F = dIndxGn + " x " + dActlInv + " / " + (dSaleVal - dIndvlExp);
                }
            }

            rValues = new[] { "", ucLbl, "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 4);

            rValues = new[] { "", "Actual Investment", dActlInv.Num2Pic(1), "", "" };
            rr = AddRowToTable(rValues, iTbl);

            if (ucLbl1 != "")
            {
                rValues = new[] { "", ucLbl1, "", "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 4);

                rValues = new[] { "", ucFr54F, "", "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 4);
            }

            rValues = new[] { "", "Fully Exempted upto", "", dWrkdAmt.Num2Pic(1), "" };
            rr = AddRowToTable(rValues, iTbl);
        }

        /// <summary>
        /// Same layout and formula as Ded54F, under its own label.
        /// </summary>
        private void Ded11_1A(abstraction.reporting.iTable iTbl, CGainItem cgi, double dActlInv, double dIndxGn, double dWrkdAmt, double dSaleVal, double dIndvlExp)
        {
            string ucLbl1 = "";
            string ucLbl = "11-1A Investment in Residential House";
            string ucFr11_1A = "";

            if (dIndxGn > 0)
            {
                if (dActlInv < dSaleVal)
                {
                    ucLbl1 = "Capital Gain x Investment / Net Sale Consdrtn";
                    ucFr11_1A = dIndxGn + " x " + dActlInv + " / " + (dSaleVal - dIndvlExp);
                }
            }

            rValues = new[] { "", ucLbl, "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 4);

            rValues = new[] { "", "Actual Investment", dActlInv.Num2Pic(1), "", "" };
            rr = AddRowToTable(rValues, iTbl);

            if (ucLbl1 != "")
            {
                rValues = new[] { "", ucLbl1, "", "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 4);

                rValues = new[] { "", ucFr11_1A, "", "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 4);
            }

            rValues = new[] { "", "Fully Exempted upto", "", dWrkdAmt.Num2Pic(1), "" };
            rr = AddRowToTable(rValues, iTbl);
        }

        /// <summary>
        /// Prints rows only when the deemed total is positive, but always returns that total, so
        /// the caller adds it even when it is zero or negative.
        /// </summary>
        private double DeemedGain(abstraction.reporting.iTable iTblED, double curTot, CgIndvExpColl cDmdIncmLt, bool bHasMnr)
        {
            int curSrl = 1;
            double exes = cDmdIncmLt.dCollTot;

            if (exes > 0)
            {
                rValues = new[] { "Total Capital Gains", "", "", "", curTot.Num2Pic(2) };
                rr = AddRowToTable(rValues, iTblED, 0, 2);

                rValues = new[] { "Add :- Amount deemed to be capital gains", "", "", "", "" };
                rr = AddRowToTable(rValues, iTblED, 0, 4);

                // Separate entries are numbered from curSrl with a subtotal; otherwise the total
                // goes into cell 4 of the "Add" row.
                if (cDmdIncmLt.bHasNdvlNtry)
                {
                    rr[0].Para.Texts[0].SetUnderlineProperties((abstraction.reporting.RUnderlineStyle)0, '-');

                    foreach (Cg_IndvdlExps xists in cDmdIncmLt)
                    {
                        rValues = new[] { (curSrl++).ToString(), xists.sExpNm, "", xists.dExpAmt.Num2Pic(1), "" };
                        rr = AddRowToTable(rValues, iTblED);
                    }

                    rValues = new[] { "", "", "", "", exes.Num2Pic(2) };
                    rr = AddRowToTable(rValues, iTblED);
                    rr[3].TotalCell = (abstraction.reporting.RTotals)2;
                }
                else { rr[4].SetText(exes.Num2Pic(1)); }

                // The closing row shows the earlier total plus the deemed amount, for example
                // 50000 plus 10000 gives 60000.
                rValues = new[] { "", "", "", "", (curTot + exes).Num2Pic(1) };
                rr = AddRowToTable(rValues, iTblED);
                rr[4].TotalCell = (bHasMnr) ? (abstraction.reporting.RTotals)1 : (abstraction.reporting.RTotals)3; 
            }
            return exes;
        }
        #endregion
    }
}
