/*
 * Builds a balance sheet report from the categorised ledger groups in the options' FaHelper, in
 * one of three layouts chosen by BS_PryntStyle: detailed side by side, summarised with a schedule
 * letter per group, or an annexure listing each group's accounts with a group total. DefineLogic
 * is the entry point; it writes the common header, sets the previous-year flag that the builders
 * read, then calls one builder. The detailed and summarised builders first fill separate
 * liabilities and assets tables (plus a loss table in the detailed layout), accumulating four
 * running totals in fields. They then copy row i of each side into one combined row, turn off
 * printing of the side tables, and append a totals row and any difference row. Partner capital
 * accounts and the company profit and loss account get the year's profit folded in, and a debit
 * result is shown on the asset side.
 */
using System;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Reports;
using abstraction.reporting;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;

namespace BrileNex.Fa0910.Reports
{
    class Rep_FaBS : iTaxRLogic
    {
        /// <summary>
        /// Running totals of the liabilities and assets sides for the current (C) and previous (P)
        /// year. Get_iTables_LA and Get_iTablesS_LA zero them, they and the two Adj methods add to
        /// them, and the content builders read them for the totals and difference rows.
        /// </summary>
        double mdTotLiabC = 0.0;
        double mdTotAsstC = 0.0;
        double mdTotLiabP = 0.0;
        double mdTotAsstP = 0.0;

        /// <summary>
        /// Scratch row and value array shared by every method; each assignment replaces the last,
        /// so neither holds meaning between calls.
        /// </summary>
        iRow rr;
        string[] rValues;

        RoBalSheet mRepOptions = null;
        /// <summary>
        /// Copied from BS_PrvYrDtls in DefineLogic before any builder runs; the filters in the
        /// builders and Adj methods read this field to keep accounts whose only non-zero amount is
        /// the previous-year balance.
        /// </summary>
        bool mbPrintPrvsYrDtls = false;
        bool mbIsCompany = false;

        internal Rep_FaBS(RoBalSheet pOptions)
            : base(pOptions)
        {
            // IndexOf tests whether Status occurs inside the string "LTO", so a single-letter
            // status L, T or O, or a run such as "LT", counts as a company; any other status gives
            // false and turns on the partner capital handling instead.
            mRepOptions = pOptions;
            // IsCompany true if types are LTO
            mbIsCompany = !("LTO".IndexOf(mRepOptions.ClyOffInfo.Status) == -1);
        }

        /// <summary>
        /// Does nothing unless HasData. Styles 1 (details) and 2 (summarised) pick their
        /// with-previous-year variant when BS_PrvYrDtls is set and can append the signature block;
        /// style 3 (annexure) handles the previous-year column itself and never gets the block. Any
        /// other style value leaves only the common header.
        /// </summary>
        override public void DefineLogic()
        {
            if (mRepOptions.HasData)
            {
                string sCompany = mRepOptions.FaHelper.FaClyMisc.Co_Name;
                // Falls back to the office's full name when the company name in FaClyMisc has no
                // content.
                sCompany = UtilsString.HasContent(sCompany) ? sCompany : mRepOptions.ClyOffInfo.FullName;

                string stGrpHdr = "Balance Sheet As On ";
                if (mRepOptions.BS_PryntStyle == 3) {
                    stGrpHdr = "Balance Sheet Annexures As On ";
                }
                stGrpHdr += mRepOptions.DateTo.ToString("dd/MM/yyyy");

                ConstructCommonHeader(sCompany, stGrpHdr);
                // Must be set here, before any builder runs: the row filters in every builder read
                // this field, not the options.
                mbPrintPrvsYrDtls = mRepOptions.BS_PrvYrDtls;

                if (mRepOptions.BS_PryntStyle == 1)
                {
                    if (mbPrintPrvsYrDtls)
                    {
                        ConstructContentD_P();
                    }
                    else
                    {
                        ConstructContentD();
                    }
                    if (mRepOptions.BS_Notes)
                    {
                        BS_Bottom();
                    }
                }
                else if (mRepOptions.BS_PryntStyle == 2)
                {
                    if (mbPrintPrvsYrDtls)
                    {
                        ConstructContentS_P();
                    }
                    else
                    {
                        ConstructContentS();
                    }
                    if (mRepOptions.BS_Notes)
                    {
                        BS_Bottom();
                    }
                }
                else if (mRepOptions.BS_PryntStyle == 3)
                {
                    ConstructContentA();
                }
            }
        }

        #region Routines common to all logics

        /// <summary>
        /// Adds a group heading to iTbl: first a row left empty as a spacer, then a row with sGNm
        /// in its first cell. For TXTextControl output the name is bolded; otherwise one more row
        /// draws a '-' line as long as the name but capped at the cell width, so a 40-character
        /// name in a 26-wide cell gets 26 dashes. A heading thus takes two or three rows, which
        /// affects how liability and asset rows pair up in the combined table.
        /// </summary>
        internal void SetHeader(ref iTable iTbl, string sGNm)
        {
            iTbl.NewRow();
            rValues = new string[] { sGNm, "", "" };
            rr = AddRowToTable(rValues, iTbl);
            if (mRepOptions.OutputFormat == eReportOutputFormat.TXTextControl)
            {
                ((iContent)(rr[0].Para.Texts[0])).TextStyle = RTextStyle.Bold;
            }
            else
            {
                rr = iTbl.NewRow();
                rr.Cells[0].SetLineSepMode('-', Math.Min(sGNm.Length, rr.Cells[0].Width));
            }
        }

        /// <summary>
        /// Folds a partner's profit share into the capital balance and puts the account on the side
        /// where the net lands. The share is subtracted from the balance: closing -50,000 with a
        /// share of 10,000 gives -60,000, printed as 60,000.00 in iTblLiab and added to mdTotLiabC;
        /// closing 5,000 with a share of 2,000 gives 3,000, printed in iTblLoss and added to
        /// mdTotAsstC. Returns whether iTblLiab has this group's heading, so the caller does not
        /// add it twice.
        /// </summary>
        internal bool AdjProfitLossInCapital(double pdShareCur, double pdSharePrv,
                                        double dClsgCur, double dClsgPrv,
                                        ref iTable iTblLoss, ref iTable iTblLiab, string sGNme, string sANme,
                                        bool bGrpHdrCurrAdded)
        {
            double dCur = (-pdShareCur);
            double dPrv = (-pdSharePrv);
            double dPrvs;

            bool bGrpHdrAdded = bGrpHdrCurrAdded;
            // The loss table is shared by all groups, so a heading is written only while it is
            // still empty; every later loss row, from any group, sits under that first group's
            // name.
            bool bItemHdrAdded = (iTblLoss.Rows.Count == 0) ? false : true;

            string stGrpNme = sGNme;

            dCur += dClsgCur;
            dPrv += dClsgPrv;
            // Negative net current balance: the account stays on the liabilities side.
            if (dCur < 0)
            {
                if (!bGrpHdrAdded)
                {
                    SetHeader(ref iTblLiab, stGrpNme);
                    bGrpHdrAdded = true;
                }
                // The previous-year figure beside it is kept only when the previous net is also
                // negative; otherwise that cell carries zero and a debit previous net goes to the
                // loss table just below when previous-year details are on.
                dPrvs = (dPrv < 0) ? Math.Abs(dPrv) : 0;
                if (dPrvs >= 0)
                {
                    rValues = new string[] { sANme, FormatHelper.Num2Pic(Math.Abs(dCur), 2, 2), FormatHelper.Num2Pic(Math.Abs(dPrvs), 2, 2) };
                    rr = AddRowToTable(rValues, iTblLiab);
                }

                // Previous year ended in debit, so it is listed as a loss row with a blank
                // current-year cell.
                if (dPrv > 0 && mbPrintPrvsYrDtls)
                {     //CR TAX - 146
                    if (!bItemHdrAdded)
                    {
                        SetHeader(ref iTblLoss, stGrpNme);
                        bItemHdrAdded = true;
                    }
                    rValues = new string[] { sANme, "", FormatHelper.Num2Pic(dPrv, 2, 2) };
                    rr = AddRowToTable(rValues, iTblLoss);
                }
                mdTotLiabC += Math.Abs(dCur);
                mdTotLiabP += dPrvs;
            }
            else
            {
                // Zero or positive net current balance lands here, so even a net of exactly zero
                // produces a loss row. A credit previous year is first shown on the liability side
                // with a blank current cell when previous-year details are on.
                if (dPrv < 0 && mbPrintPrvsYrDtls)
                {     //CR TAX - 145
                    if (!bGrpHdrAdded)
                    {
                        SetHeader(ref iTblLiab, stGrpNme);
                        bGrpHdrAdded = true;
                    }
                    rValues = new string[] { sANme, "", FormatHelper.Num2Pic(Math.Abs(dPrv), 2, 2) };
                    rr = AddRowToTable(rValues, iTblLiab);
                }
                if (!bItemHdrAdded)
                {
                    SetHeader(ref iTblLoss, stGrpNme);
                    bItemHdrAdded = true;
                }
                // A negative previous net is zeroed here because it belongs to the liability side
                // shown above.
                dPrvs = (dPrv < 0) ? 0 : dPrv;
                rValues = new string[] { sANme, FormatHelper.Num2Pic(dCur, 2, 2), FormatHelper.Num2Pic(dPrvs, 2, 2) };
                rr = AddRowToTable(rValues, iTblLoss);
                mdTotAsstC += dCur;
                mdTotAsstP += dPrvs;
            }
            return bGrpHdrAdded;
        }

        /// <summary>
        /// Same netting as AdjProfitLossInCapital, applied to the company's profit and loss account
        /// with the whole year's profit as the share; rows use the fixed label "Profit &amp; Loss
        /// A/c" and the loss-table heading "PROFIT &amp; LOSS A/C" rather than the group name.
        /// Closing -20,000 with profit 30,000 nets to -50,000, so 50,000.00 goes to the
        /// liabilities; the same closing with profit -30,000 nets to 10,000 and becomes a loss row.
        /// </summary>
        internal bool AdjProfitLossOfCo(double pdShareCur, double pdSharePrv,
                                        double dClsgCur, double dClsgPrv,
                                        ref iTable iTblLoss, ref iTable iTblLiab, string sGNme,
                                        bool bGrpHdrCurrAdded)
        {
            double dCur = (-pdShareCur);
            double dPrv = (-pdSharePrv);
            double dPrvs;

            bool bGrpHdrAdded = bGrpHdrCurrAdded;
            bool bItemHdrAdded = (iTblLoss.Rows.Count == 0) ? false : true;

            string stGrpNme = sGNme;
            string sANme = "Profit & Loss A/c";

            dCur += dClsgCur;
            dPrv += dClsgPrv;
            if (dCur < 0)
            {
                if (!bGrpHdrAdded)
                {
                    SetHeader(ref iTblLiab, stGrpNme);
                    bGrpHdrAdded = true;
                }
                dPrvs = (dPrv < 0) ? Math.Abs(dPrv) : 0;
                if (dPrvs >= 0)
                {
                    rValues = new string[] { sANme, FormatHelper.Num2Pic(Math.Abs(dCur), 2, 2), FormatHelper.Num2Pic(Math.Abs(dPrvs), 2, 2) };
                    rr = AddRowToTable(rValues, iTblLiab);
                }

                if (dPrv > 0 && mbPrintPrvsYrDtls)
                {     //CR TAX - 146
                    if (!bItemHdrAdded)
                    {
                        SetHeader(ref iTblLoss, "PROFIT & LOSS A/C");
                        bItemHdrAdded = true;
                    }
                    rValues = new string[] { sANme, "", FormatHelper.Num2Pic(dPrv, 2, 2) };
                    rr = AddRowToTable(rValues, iTblLoss);
                }
                mdTotLiabC += Math.Abs(dCur);
                mdTotLiabP += dPrvs;
            }
            else
            {
                if (dPrv < 0 && mbPrintPrvsYrDtls)
                {     //CR TAX - 145
                    if (!bGrpHdrAdded)
                    {
                        SetHeader(ref iTblLiab, stGrpNme);
                        bGrpHdrAdded = true;
                    }
                    rValues = new string[] { sANme, "", FormatHelper.Num2Pic(Math.Abs(dPrv), 2, 2) };
                    rr = AddRowToTable(rValues, iTblLiab);
                }
                if (!bItemHdrAdded)
                {
                    SetHeader(ref iTblLoss, "PROFIT & LOSS A/C");
                    bItemHdrAdded = true;
                }
                dPrvs = (dPrv < 0) ? 0 : dPrv;
                rValues = new string[] { sANme, FormatHelper.Num2Pic(dCur, 2, 2), FormatHelper.Num2Pic(dPrvs, 2, 2) };
                rr = AddRowToTable(rValues, iTblLoss);
                mdTotAsstC += dCur;
                mdTotAsstP += dPrvs;
            }
            return bGrpHdrAdded;
        }

        /// <summary>
        /// Fills three tables of account name, current amount and previous amount for the detailed
        /// layouts: iTblLiab and iTblAsst from the first two categorised groups, and iTblLoss for
        /// partner or profit and loss accounts whose net is a debit. The four totals are reset
        /// first, so it must run before the caller's totals row is built. iKolWdth supplies the
        /// three column widths; each table is 60 wide.
        /// </summary>
        internal void Get_iTables_LA(ref iTable iTblLiab, ref iTable iTblAsst, ref iTable iTblLoss, int[] iKolWdth)
        {
            var iKolWths = iKolWdth;
            var Align = new RHAlignment[] { RHAlignment.Left, RHAlignment.Right, RHAlignment.Right };
            bool bItemHdrAdded = false;

            double dProftPrc = 0.0;
            double dCurProft = 0.0;
            double dPrvProft = 0.0;

            mdTotLiabC = 0.0;
            mdTotAsstC = 0.0;
            mdTotLiabP = 0.0;
            mdTotAsstP = 0.0;

            // Tables are built on the report itself; the callers set Print to false after copying
            // their rows so they are not printed a second time.
            iTblLiab = ConstructDefinedTable(report, 60, iKolWths, Align);
            iTblAsst = ConstructDefinedTable(report, 60, iKolWths, Align);
            iTblLoss = ConstructDefinedTable(report, 60, iKolWths, Align);

            FaHelper fh = mRepOptions.FaHelper;
            if (mRepOptions.BS_AccAlfabetically)
            {
                fh.SortByName();
            }

            // Only indices 0 and 1 (liabilities and assets) are used; further categories are
            // skipped.
            for (int i = 0; i < fh.CategorisedGroups.Length; i++)
            {
                int k = i + 1;
                if (k == 1 || k == 2)
                {        // 1,2 - Liabities, Assets (categrory as per Tally)
                    FaClyGroupColl fcGRp = fh.CategorisedGroups[i];
                    foreach (Fa_Cly_Group fcg in fcGRp)
                    {
                        // The heading flag is per group, so each group gets its own heading the
                        // first time one of its accounts prints.
                        bItemHdrAdded = false;
                        foreach (Fa_Cly_Acc fca in fcg.FaClyAccColl)
                        {
                            // An account goes on if its current balance is non-zero, or if
                            // previous-year details are on and its previous balance is non-zero.
                            bool bProceed = (!fca.ClosingBalanceAbs.CheckExactValue(0.0M)) ||
                                            (mbPrintPrvsYrDtls && !fca.Prvs_Bal.CheckExactValue(0.0M));
                            if (!mbIsCompany && fca.Acc_Type == 1)
                            {        //1 Partner
                                // The share is a percentage of the year's profit: a ratio of 25 on
                                // profit 80,000 gives 20,000. A non-zero share in either year
                                // forces the account through even when both balances are zero.
                                dProftPrc = fca.Profit_Ratio;
                                dCurProft = (dProftPrc * mRepOptions.FaHelper.CurrYrProfit) / 100;
                                dPrvProft = (dProftPrc * mRepOptions.FaHelper.PrevYrProfit) / 100;
                                bProceed = (dCurProft.CheckExactValue(0.0M) && dPrvProft.CheckExactValue(0.0M)) ? bProceed : true;
                            }
                            else if (mbIsCompany && fca.Acc_Type == 11)
                            {   //11 - Profit & Loss A/c
                                // The company's profit and loss account takes the whole profit of
                                // each year as its share.
                                dCurProft = mRepOptions.FaHelper.CurrYrProfit;
                                dPrvProft = mRepOptions.FaHelper.PrevYrProfit;
                                bProceed = (dCurProft.CheckExactValue(0.0M) && dPrvProft.CheckExactValue(0.0M)) ? bProceed : true;
                            }

                            if (bProceed)
                            {
                                if (k == 1)
                                {
                                    // Liability balances are negated before being shown and
                                    // totalled.
                                    double dValuesCurr = (-fca.ClosingBalance);
                                    double dValuesPrev = (-fca.Prvs_Bal);

                                    if (!mbIsCompany && fca.Acc_Type == 1)
                                    {
                                        // Its return value replaces bItemHdrAdded, so a heading
                                        // the Adj method wrote is not written again for later
                                        // accounts in the same group.
                                        bItemHdrAdded = AdjProfitLossInCapital(dCurProft, dPrvProft, fca.ClosingBalance, fca.Prvs_Bal, ref iTblLoss, ref iTblLiab, fcg.Grp_Name, fca.Acc_Name, bItemHdrAdded);
                                    }
                                    else if (mbIsCompany && fca.Acc_Type == 11)
                                    {
                                        bItemHdrAdded = AdjProfitLossOfCo(dCurProft, dPrvProft, fca.ClosingBalance, fca.Prvs_Bal, ref iTblLoss, ref iTblLiab, fcg.Grp_Name, bItemHdrAdded);
                                    }
                                    else
                                    {
                                        // Plain liability account: heading once per group, then a
                                        // row indented by 2 with both years' negated balances.
                                        if (!dValuesCurr.CheckExactValue(0.0M) ||
                                            (mbPrintPrvsYrDtls && !dValuesPrev.CheckExactValue(0.0M)))
                                        {
                                            if (!bItemHdrAdded)
                                            {
                                                SetHeader(ref iTblLiab, fcg.Grp_Name);
                                                bItemHdrAdded = true;
                                            }
                                            rValues = new string[] { fca.Acc_Name, FormatHelper.Num2Pic(dValuesCurr, 2, 2), FormatHelper.Num2Pic(dValuesPrev, 2, 2) };
                                            rr = AddRowToTable(rValues, iTblLiab);
                                            rr[0].Para.SetIndent(RIndent.Left, 2);
                                            mdTotLiabC += dValuesCurr;
                                            mdTotLiabP += dValuesPrev;
                                        }
                                    }
                                }
                                else if (k == 2)
                                {
                                    // Asset balances are shown and totalled with the sign they
                                    // hold.
                                    double dValuesCurr = fca.ClosingBalance;
                                    double dValuesPrev = fca.Prvs_Bal;
                                    if (!dValuesCurr.CheckExactValue(0.0M) ||
                                        (mbPrintPrvsYrDtls && !dValuesPrev.CheckExactValue(0.0M)))
                                    {
                                        if (!bItemHdrAdded)
                                        {
                                            SetHeader(ref iTblAsst, fcg.Grp_Name);
                                            bItemHdrAdded = true;
                                        }
                                        rValues = new string[] { fca.Acc_Name, FormatHelper.Num2Pic(dValuesCurr, 2, 2), FormatHelper.Num2Pic(dValuesPrev, 2, 2) };
                                        rr = AddRowToTable(rValues, iTblAsst);
                                        rr[0].Para.SetIndent(RIndent.Left, 2);
                                        mdTotAsstC += dValuesCurr;
                                        mdTotAsstP += dValuesPrev;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 'DETAILS' balance sheet

        /// <summary>
        /// Detailed sheet without the previous year: a 90-wide table whose columns are liability
        /// name and amount, a zero-width centre column, then asset name and amount. Row i of each
        /// side table goes into the same combined row, so with 7 liability rows and 5 asset rows
        /// the last two combined rows have an empty asset side; headings on the two sides are not
        /// aligned with each other.
        /// </summary>
        internal void ConstructContentD()
        {
            int[] iKolWth = new int[] { 26, 15, 0, 26, 15 };
            var Align = new RHAlignment[] { RHAlignment.Left, RHAlignment.Right, RHAlignment.Center, RHAlignment.Left, RHAlignment.Right };
            iTable iTblLiab = null;
            iTable iTblAsst = null;
            iTable iTblLoss = null;
            // The side tables have a previous-year column, but only the first two cells of each
            // row are copied below.
            Get_iTables_LA(ref iTblLiab, ref iTblAsst, ref iTblLoss, new int[] { 26, 15, 15 });      //asset + liab category, loss
            iTable iTbl = ConstructDefinedTable(report, 90, iKolWth, Align);     //tax - 182
            BS_Hdg_D(iTbl);     // Set headers of left and right table

            int i1_Max = Math.Max(iTblLiab.Rows.Count, iTblAsst.Rows.Count);
            for (int i1_Min = 0; i1_Min < i1_Max; i1_Min++)
            {
                rr = iTbl.NewRow();
                iRow rLiab = null;
                iRow rAsst = null;
                if (i1_Min < iTblLiab.Rows.Count)
                {
                    rLiab = iTblLiab.Rows[i1_Min];
                }
                if (i1_Min < iTblAsst.Rows.Count)
                {
                    rAsst = iTblAsst.Rows[i1_Min];
                }
                if (rLiab != null)
                {
                    rr.ImportCells(rLiab, 0, 0, 2);
                }
                if (rAsst != null)
                {
                    rr.ImportCells(rAsst, 0, 3, 2);
                }
            }

            #region Loss
            // Loss rows are appended after all paired rows, on the asset side only.
            if (iTblLoss.Rows.Count > 0)
            {
                for (int i2_Min = 0; i2_Min < iTblLoss.Rows.Count; i2_Min++)
                {
                    rr = iTbl.NewRow();
                    iRow rLoss = iTblLoss.Rows[i2_Min];
                    rr.ImportCells(rLoss, 0, 3, 2);
                }
            }

            iTblLiab.Print = false;
            iTblAsst.Print = false;
            iTblLoss.Print = false;
            #endregion

            // Totals row; only the two amount columns are marked as totals.
            rValues = new string[] { "", FormatHelper.Num2Pic(mdTotLiabC, 2, 2), "", "", FormatHelper.Num2Pic(mdTotAsstC, 2, 2) };
            rr = AddRowToTable(rValues, iTbl);
            rr[1].TotalCell = RTotals.Total;
            rr[4].TotalCell = RTotals.Total;

            string DiffLabel = "";
            double DiffValue = 0.0;
            string ItemName = "";
            double Amount = 0.0;
            // The difference goes on the smaller side so both columns balance: assets 100,500
            // against liabilities 100,000 gives 500.00 under liabilities, and the Blank zero style
            // leaves the other side empty.
            double dDiff = mdTotAsstC - mdTotLiabC;
            if (dDiff > 0)
            {
                DiffLabel = "D i f f e r e n c e";
                DiffValue = dDiff;
            }
            else if (dDiff < 0)
            {
                ItemName = "D i f f e r e n c e";
                Amount = Math.Abs(dDiff);
            }
            // The row is added only when IsDiffZero reports the two current totals as different.
            if (!mdTotAsstC.IsDiffZero(mdTotLiabC))
            {
                rValues = new string[] { DiffLabel, FormatHelper.Num2Pic(DiffValue, 2, 2, eZeroStyle.Blank), "", ItemName, FormatHelper.Num2Pic(Amount, 2, 2, eZeroStyle.Blank) };
                rr = AddRowToTable(rValues, iTbl);
            }
            iTbl.TextSize = RTextSize.Normal;
        }

        /// <summary>
        /// Bordered heading row whose five cells line up with the combined columns.
        /// </summary>
        private void BS_Hdg_D(iTable iTbl)
        {
            rValues = new string[] { "L i a b i l i t i e s", "Amount", "", "A s s e t s",
                                 "Amount" };
            rr = AddRowToTable(rValues, iTbl);
            rr.Borders = RBorders.All;
        }

        #endregion

        #region 'DETAILS WITH PREVIOUS YEAR DETAILS' balance sheet

        /// <summary>
        /// Same pairing as ConstructContentD but with previous-year figures: each side of the
        /// 111-wide table runs previous amount, name, current amount. ImportCells puts the side
        /// table's third cell (previous year) in that side's first column and its name and current
        /// cells after it, matching BS_Hdg_DP.
        /// </summary>
        internal void ConstructContentD_P()
        {
            var iKolWth = new[] { 15, 22, 15, 15, 22, 15 };
            var Align = new[] { RHAlignment.Right, RHAlignment.Left, RHAlignment.Right, RHAlignment.Right, RHAlignment.Left, RHAlignment.Right };
            iTable iTblLiab = null;
            iTable iTblAsst = null;
            iTable iTblLoss = null;
            Get_iTables_LA(ref iTblLiab, ref iTblAsst, ref iTblLoss, new[] { 22, 15, 15 });      //asset + liab category, loss
            var iTbl = ConstructDefinedTable(report, 111, iKolWth, Align);     //tax - 182
            BS_Hdg_DP(iTbl);     // Set headers of left and right table

            int i1_Max = Math.Max(iTblLiab.Rows.Count, iTblAsst.Rows.Count);
            for (int i1_Min = 0; i1_Min < i1_Max; i1_Min++)
            {
                rr = iTbl.NewRow();
                iRow rLiab = null;
                iRow rAsst = null;
                if (i1_Min < iTblLiab.Rows.Count)
                {
                    rLiab = iTblLiab.Rows[i1_Min];
                }
                if (i1_Min < iTblAsst.Rows.Count)
                {
                    rAsst = iTblAsst.Rows[i1_Min];
                }
                if (rLiab != null)
                {
                    rr.ImportCells(rLiab, 2, 0, 1);
                    rr.ImportCells(rLiab, 0, 1, 2);
                }
                if (rAsst != null)
                {
                    rr.ImportCells(rAsst, 2, 3, 1);
                    rr.ImportCells(rAsst, 0, 4, 2);
                }
            }

            // Loss rows fill the asset side's three columns after all paired rows, in the same
            // order as above.
            if (iTblLoss.Rows.Count > 0)
            {
                for (int i2_Min = 0; i2_Min < iTblLoss.Rows.Count; i2_Min++)
                {
                    rr = iTbl.NewRow();
                    iRow rLoss = iTblLoss.Rows[i2_Min];
                    rr.ImportCells(rLoss, 2, 3, 1);
                    rr.ImportCells(rLoss, 0, 4, 2);
                }
            }

            iTblLiab.Print = false;
            iTblAsst.Print = false;
            iTblLoss.Print = false;

            // Totals row with previous and current totals of both sides in the heading's column
            // order.
            rValues = new[] { FormatHelper.Num2Pic(mdTotLiabP, 2, 2), "", FormatHelper.Num2Pic(mdTotLiabC, 2, 2),
                              FormatHelper.Num2Pic(mdTotAsstP, 2, 2), "", FormatHelper.Num2Pic(mdTotAsstC, 2, 2)};
            rr = AddRowToTable(rValues, iTbl);
            rr[0].TotalCell = RTotals.Total;
            rr[2].TotalCell = RTotals.Total;
            rr[3].TotalCell = RTotals.Total;
            rr[5].TotalCell = RTotals.Total;

            string DiffLabel = "";
            double DiffValue = 0.0;
            double DiffValueP = 0.0;
            string ItemName = "";
            double Amount = 0.0;
            double AmountP = 0.0;
            // Current-year difference goes to the smaller side, in that side's current amount
            // column: liabilities 80,000 against assets 79,250 puts 750.00 under assets.
            double dDiff = mdTotAsstC - mdTotLiabC;
            if (dDiff > 0)
            {
                DiffLabel = "D i f f e r e n c e";
                DiffValue = dDiff;
            }
            else if (dDiff < 0)
            {
                ItemName = "D i f f e r e n c e";
                Amount = Math.Abs(dDiff);
            }
            if (!dDiff.CheckExactValue(0.0M))
            {
                rValues = new[] { "", DiffLabel, FormatHelper.Num2Pic(DiffValue, 2, 2, eZeroStyle.Blank), "", ItemName, FormatHelper.Num2Pic(Amount, 2, 2, eZeroStyle.Blank) };
                rr = AddRowToTable(rValues, iTbl);
            }

            // The previous-year difference is computed on its own and, when non-zero, gets a
            // separate row with the amount in the previous-year column of the smaller side.
            double dDiffPvs = mdTotAsstP - mdTotLiabP;
            if (dDiffPvs > 0)
            {
                DiffLabel = "Difference";
                DiffValueP = dDiffPvs;
            }
            else if (dDiffPvs < 0)
            {
                ItemName = "Difference";
                AmountP = Math.Abs(dDiffPvs);
            }

            if (!dDiffPvs.CheckExactValue(0.0M))
            {
                rValues = new[] { FormatHelper.Num2Pic(DiffValueP, 2, 2, eZeroStyle.Blank), DiffLabel, "", FormatHelper.Num2Pic(AmountP, 2, 2, eZeroStyle.Blank), ItemName, "" };
                rr = AddRowToTable(rValues, iTbl);
            }

            iTbl.TextSize = RTextSize.Small;
        }

        /// <summary>
        /// Builds the heading with "A m o u n t" in each amount cell, then assigns each one a Text
        /// naming its year: previous then current on each side.
        /// </summary>
        private void BS_Hdg_DP(iTable iTbl)
        {
            rValues = new[] { "A m o u n t", "Liabilities", "A m o u n t",
                                 "A m o u n t", "Assets", "A m o u n t" };
            rr = AddRowToTable(rValues, iTbl);
            rr[0].Text = "Previous Year";
            rr[2].Text = "Current Year";
            rr[3].Text = "Previous Year";
            rr[5].Text = "Current Year";
            rr.Borders = RBorders.All;
        }

        #endregion

        #region 'Annexure' balance sheet

        /// <summary>
        /// Annexure layout: one section per liabilities or assets group listing its accounts with
        /// the current amount, the previous amount when BS_PrvYrDtls is set, and a group total row.
        /// Groups with no printable account get neither heading nor total. It does not touch the
        /// running totals and does not check mbIsCompany, so every account with Acc_Type 1 gets the
        /// partner treatment.
        /// </summary>
        internal void ConstructContentA()
        {
            int iSrA_TrCount = 0;
            int[] iKolWth = new int[] { 0, 15, 15 };
            var Align = new RHAlignment[] { RHAlignment.Left, RHAlignment.Right, RHAlignment.Right };
            iTable iTbl = ConstructDefinedTable(report, iKolWth, Align);     //tax - 182

            BSA_Hdg(iTbl);

            double dCurProft = 0.0;
            double dPrvProft = 0.0;

            double dProftPrc = 0.0;
            double dAmtC = 0.0;
            double dAmtP = 0.0;

            bool bPrintPrevAmt = mRepOptions.BS_PrvYrDtls;
            bool bPartner = false;

            FaHelper fh = mRepOptions.FaHelper;
            if (mRepOptions.BS_AccAlfabetically)
            {
                fh.SortByName();
            }

            for (int i = 0; i < fh.CategorisedGroups.Length; i++)
            {
                int k = i + 1;
                if (k == 1 || k == 2)
                {        // 1,2 - Liabities, Assets (categrory as per Tally)
                    FaClyGroupColl fcGRp = fh.CategorisedGroups[i];
                    foreach (Fa_Cly_Group fcg in fcGRp)
                    {
                        dAmtC = 0;
                        dAmtP = 0;
                        bool bGrpHdrAdded = false;
                        foreach (Fa_Cly_Acc fca in fcg.FaClyAccColl)
                        {
                            bPartner = false;
                            if (fca.Acc_Type == 1)
                            {        //1 -- Partner
                                bPartner = true;
                                dProftPrc = fca.Profit_Ratio;
                                dCurProft = (dProftPrc * mRepOptions.FaHelper.CurrYrProfit) / 100;
                                dPrvProft = (dProftPrc * mRepOptions.FaHelper.PrevYrProfit) / 100;
                            }
                            // Same print test as the detailed layout; a partner profit share on
                            // its own does not make an account print here.
                            if (!fca.ClosingBalanceAbs.CheckExactValue(0.0M) ||
                                (mbPrintPrvsYrDtls && !fca.Prvs_Bal.CheckExactValue(0.0M)))
                            {
                                if (!bGrpHdrAdded)
                                {
                                    // Group letters come from FormatHelper.alphaUpper in the order
                                    // groups first print, so the third printed group gets its
                                    // third character; more printed groups than alphaUpper has
                                    // characters makes Substring throw
                                    // ArgumentOutOfRangeException.
                                    string stGrpHdr = fcg.Grp_Name + " - '" + FormatHelper.alphaUpper.Substring(iSrA_TrCount++, 1) + "'";
                                    rValues = new[] { stGrpHdr, "", "" };
                                    rr = AddRowToTable(rValues, iTbl);
                                    ((iContent)(rr[0].Para.Texts[0])).SetUnderlineProperties(RUnderlineStyle.Single, '-');
                                    bGrpHdrAdded = true;
                                }
                                string stAccName = fca.Acc_Name;
                                double dValC;
                                double dValP;
                                if (bPartner)
                                {
                                    // Only a positive share (profit) is added; a loss share is
                                    // ignored. Closing -40,000 with a share of 10,000 prints
                                    // 50,000; closing 15,000 with the same share prints -5,000.
                                    double dShareC = dCurProft > 0 ? dCurProft : 0.0;
                                    double dShareP = dPrvProft > 0 ? dPrvProft : 0.0;
                                    if (fca.ClosingBalance < 0)
                                    {
                                        dValC = Math.Abs(fca.ClosingBalance) + dShareC;
                                    }
                                    else
                                    {
                                        dValC = -(fca.ClosingBalance - dShareC);
                                    }
                                    if (fca.Prvs_Bal < 0)
                                    {
                                        dValP = Math.Abs(fca.Prvs_Bal) + dShareP;
                                    }
                                    else
                                    {
                                        dValP = -(fca.Prvs_Bal - dShareP);
                                    }
                                }
                                else
                                {
                                    // Other accounts print the size of the balance whatever its
                                    // sign, so debit and credit balances both add positively to
                                    // the group total.
                                    dValC = Math.Abs(fca.ClosingBalance);
                                    dValP = Math.Abs(fca.Prvs_Bal);
                                }
                                rValues = new[] { stAccName, FormatHelper.Num2Pic(dValC, 2), "" };
                                rr = AddRowToTable(rValues, iTbl);
                                // The previous-year cell stays blank unless previous-year details
                                // are on, though dValP still goes into the group's previous total.
                                if (bPrintPrevAmt)
                                {
                                    rr[2].SetText(FormatHelper.Num2Pic(dValP, 2));
                                }
                                dAmtC += dValC;
                                dAmtP += dValP;
                            }
                        }// inner for

                        // The total row appears only for groups that printed something; its
                        // previous-year cell follows the same rule as the account rows.
                        if (bGrpHdrAdded)
                        {
                            rValues = new[] { "T o t a l   - - - >", FormatHelper.Num2Pic(dAmtC, 2), "" };
                            rr = AddRowToTable(rValues, iTbl);
                            rr[0].Para.SetIndent(RIndent.Right, 2);
                            rr[1].TotalCell = RTotals.Total;
                            if (bPrintPrevAmt)
                            {
                                rr[2].SetText(FormatHelper.Num2Pic(dAmtP, 2));
                                rr[2].TotalCell = RTotals.Total;
                            }
                        }
                    } // outer for
                }       //end of block if
            }     //end of block for

            rValues = new[] { "*--- End ---*", "", "" };
            rr = AddRowToTable(rValues, iTbl);
            rr.PageBreakUnlessMinLines = 2;
        }

        /// <summary>
        /// Bordered heading row with the particulars cell centred.
        /// </summary>
        private void BSA_Hdg(iTable iTbl)
        {
            rValues = new[] { "P a r t i c u l a r s", "Current Year", "Previous Year" };
            rr = AddRowToTable(rValues, iTbl);
            rr[1].Text = "A m o u n t";
            rr[2].Text = "A m o u n t";
            ((iContent)(rr[0])).HAlign = RHAlignment.Center;
            rr.Borders = RBorders.All;
        }

        #endregion

        #region 'SUMMARIESED' balance sheet with -- previous year details

        /// <summary>
        /// Builds the side tables for the summarised layouts: one row per group with name, schedule
        /// letter, current total and previous total, in a 65-wide table with widths from iKolWdth.
        /// Group sums add each account's closing and previous balances with any partner or profit
        /// and loss share folded in, while losses from those shares are pooled into one row at the
        /// end of iTblAsst. The four running totals are reset first.
        /// </summary>
        internal void Get_iTablesS_LA(ref iTable iTblLiab, ref iTable iTblAsst, int[] iKolWdth, bool bPrvs)
        {
            int iSrS_TrCount = 0;
            var iKolWths = iKolWdth;
            var Align = new[] { RHAlignment.Left, RHAlignment.Center, RHAlignment.Right, RHAlignment.Right };
            bool bItemHdrAdded = false;

            bool bCreateLoss = false;
            mdTotLiabC = 0.0;
            mdTotAsstC = 0.0;
            mdTotLiabP = 0.0;
            mdTotAsstP = 0.0;
            double dProftPrc = 0.0;
            double dCurProft = 0.0;
            double dPrvProft = 0.0;
            double dLossC = 0.0;
            double dLossP = 0.0;

            iTblLiab = ConstructDefinedTable(report, 65, iKolWths, Align);
            iTblAsst = ConstructDefinedTable(report, 65, iKolWths, Align);

            FaHelper fh = mRepOptions.FaHelper;
            if (mRepOptions.BS_AccAlfabetically)
            {
                fh.SortByName();
            }

            for (int i = 0; i < fh.CategorisedGroups.Length; i++)
            {
                int k = i + 1;
                if (k == 1 || k == 2)
                {        // 1,2 - Liabities, Assets (categrory as per Tally)
                    var fcGRp = fh.CategorisedGroups[i];
                    foreach (Fa_Cly_Group fcg in fcGRp)
                    {
                        bItemHdrAdded = false;
                        string stAgNm_Liab = "";
                        double dLclAmntC = 0;
                        double dLclAmntP = 0;
                        double dGrpLossC = 0;
                        double dGrpLossP = 0;
                        foreach (Fa_Cly_Acc fca in fcg.FaClyAccColl)
                        {
                            // A positive share (profit) is subtracted from the group sum; a
                            // negative share (loss) is kept as a positive figure in dGrpLoss
                            // instead. A ratio of 25 on a loss of -40,000 gives -10,000, so
                            // dGrpLossC grows by 10,000 and the sum is unchanged.
                            if (!mbIsCompany && fca.Acc_Type == 1)
                            {        //1 Partner
                                dProftPrc = fca.Profit_Ratio;
                                bCreateLoss = true;
                                dCurProft = (dProftPrc * mRepOptions.FaHelper.CurrYrProfit) / 100;
                                dPrvProft = (dProftPrc * mRepOptions.FaHelper.PrevYrProfit) / 100;
                                dLclAmntC += dCurProft > 0 ? -dCurProft : 0.0;
                                dLclAmntP += dPrvProft > 0 ? -dPrvProft : 0.0;
                                dGrpLossC += dCurProft < 0 ? -dCurProft : 0.0;
                                dGrpLossP += dPrvProft < 0 ? -dPrvProft : 0.0;
                            }
                            else if (mbIsCompany && fca.Acc_Type == 11)
                            {   //11 - Profit & Loss A/c
                                bCreateLoss = true;
                                dCurProft = mRepOptions.FaHelper.CurrYrProfit;
                                dPrvProft = mRepOptions.FaHelper.PrevYrProfit;
                                dLclAmntC += dCurProft > 0 ? -dCurProft : 0.0;
                                dLclAmntP += dPrvProft > 0 ? -dPrvProft : 0.0;
                                dGrpLossC += dCurProft < 0 ? -dCurProft : 0.0;
                                dGrpLossP += dPrvProft < 0 ? -dPrvProft : 0.0;
                            }
                            if (i == 0)
                            {        //i = 0, k = 1 - Liabilities  -- Nagative Amounts show in this table are reversed that is why we use (-)
                                // Here the flag marks the group as a liabilities group and picks
                                // the branch below; it writes no heading.
                                bItemHdrAdded = true;
                                stAgNm_Liab = fcg.Grp_Name;
                                dLclAmntC += fca.ClosingBalance;
                                dLclAmntP += fca.Prvs_Bal;
                            }
                            else if (i == 1)
                            {   //i = 1, k = 2 - Assets
                                stAgNm_Liab = fcg.Grp_Name;
                                dLclAmntC += fca.ClosingBalance;
                                dLclAmntP += fca.Prvs_Bal;
                            }
                        }// inner foreach
                        // Built from the raw sums; for liability groups the amount cells are
                        // replaced after the sign flip below.
                        rValues = new[] { stAgNm_Liab, "", FormatHelper.Num2Pic(dLclAmntC, 2, 2), FormatHelper.Num2Pic(dLclAmntP, 2, 2) };
                        if (bItemHdrAdded)
                        {
                            // Both arms give the negation, so a raw -120,000 prints as 120,000 and
                            // a raw 3,000 as -3,000.
                            dLclAmntC = (dLclAmntC < 0) ? Math.Abs(dLclAmntC) : (-dLclAmntC);
                            dLclAmntP = (dLclAmntP < 0) ? Math.Abs(dLclAmntP) : (-dLclAmntP);
                            // The losses from the group's shares are added to the asset totals
                            // now, but its row prints only after all asset groups.
                            if (bCreateLoss)
                            {
                                bCreateLoss = false;
                                if (dGrpLossC > 0)
                                {
                                    dLossC += dGrpLossC;
                                    mdTotAsstC += dGrpLossC;
                                }
                                if (dGrpLossP > 0)
                                {
                                    dLossP += dGrpLossP;
                                    mdTotAsstP += dGrpLossP;
                                }
                            }
                            mdTotLiabC += dLclAmntC;
                            mdTotLiabP += dLclAmntP;
                            rValues[2] = FormatHelper.Num2Pic(dLclAmntC, 2, 2);
                            rValues[3] = FormatHelper.Num2Pic(dLclAmntP, 2, 2);
                            // A group row prints only when its current total is non-zero or, with
                            // previous-year details on, its previous total is; groups left out
                            // still count toward the totals.
                            if (!dLclAmntC.CheckExactValue(0.0M) ||
                                (mbPrintPrvsYrDtls && !dLclAmntP.CheckExactValue(0.0M)))
                            {
                                // A blank row separates each group row from the one before.
                                if (iTblLiab.Rows.Count > 0)
                                {
                                    iTblLiab.NewRow();
                                }
                                // One letter counter serves both sides, so asset groups continue
                                // the sequence after the liability groups; it advances only for
                                // printed rows.
                                rValues[1] = FormatHelper.alphaUpper.Substring(iSrS_TrCount++, 1);
                                rr = AddRowToTable(rValues, iTblLiab);
                            }
                        }
                        else
                        {
                            // Asset groups add their sums with the sign unchanged.
                            mdTotAsstC += dLclAmntC;
                            mdTotAsstP += dLclAmntP;
                            if (!dLclAmntC.CheckExactValue(0.0M) ||
                                (mbPrintPrvsYrDtls && !dLclAmntP.CheckExactValue(0.0M)))
                            {
                                if (iTblAsst.Rows.Count > 0)
                                {
                                    iTblAsst.NewRow();
                                }
                                rValues[1] = FormatHelper.alphaUpper.Substring(iSrS_TrCount++, 1);
                                rr = AddRowToTable(rValues, iTblAsst);
                            }
                        }
                    }       //          outer foreach
                }           //  end of block if
            }    // end of block for - categories

            // Pooled share losses become one asset-side row, labelled for a company or for
            // partners; a year whose pooled loss is zero gets a blank cell. These amounts were
            // already added to the asset totals above.
            if (dLossC > 0.0 || dLossP > 0.0)
            {
                string ProfLossHdr = mbIsCompany ? "PROFIT & LOSS A/c" : "CAPITAL A/c";
                iTblAsst.NewRow();
                rValues = new[] { ProfLossHdr, "", "", "" };
                if (dLossC > 0.0)
                {
                    rValues[2] = FormatHelper.Num2Pic(dLossC, 2, 2);
                }
                if (dLossP > 0.0)
                {
                    rValues[3] = FormatHelper.Num2Pic(dLossP, 2, 2);
                }
                rr = AddRowToTable(rValues, iTblAsst);
            }           //  end of block if
        }               //  end of fn

        /// <summary>
        /// Summarised sheet without the previous year: copies name, letter and current amount from
        /// row i of each side table into the 91-wide combined table, then adds totals and any
        /// difference row.
        /// </summary>
        internal void ConstructContentS()
        {
            int[] iKolWth = new int[] { 24, 3, 15, 0, 3, 15 };  //total 60 
            var Align = new[] { RHAlignment.Left, RHAlignment.Center, RHAlignment.Right, RHAlignment.Left, RHAlignment.Center, RHAlignment.Right };
            iTable iTblLiab = null;
            iTable iTblAsst = null;
            Get_iTablesS_LA(ref iTblLiab, ref iTblAsst, new[] { 24, 3, 15, 15 }, false);
            iTable iTbl = ConstructDefinedTable(report, 91, iKolWth, Align);
            BS_Hdg_S(iTbl);

            int i1_Max = Math.Max(iTblLiab.Rows.Count, iTblAsst.Rows.Count);
            for (int i1_Min = 0; i1_Min < i1_Max; i1_Min++)
            {
                rr = iTbl.NewRow();
                iRow rLiab = null;
                iRow rAsst = null;
                if (i1_Min < iTblLiab.Rows.Count)
                {
                    rLiab = iTblLiab.Rows[i1_Min];
                }
                if (i1_Min < iTblAsst.Rows.Count)
                {
                    rAsst = iTblAsst.Rows[i1_Min];
                }
                if (rLiab != null)
                {
                    rr.ImportCells(rLiab, 0, 0, 3);
                }
                if (rAsst != null)
                {
                    rr.ImportCells(rAsst, 0, 3, 3);
                }
            }

            iTblLiab.Print = false;
            iTblAsst.Print = false;

            rValues = new[] { "", "", FormatHelper.Num2Pic(mdTotLiabC, 2, 2), "", "", FormatHelper.Num2Pic(mdTotAsstC, 2, 2) };
            rr = AddRowToTable(rValues, iTbl);
            rr[2].TotalCell = RTotals.Total;
            rr[5].TotalCell = RTotals.Total;

            string DiffLabel = "";
            double DiffValue = 0.0;
            string ItemName = "";
            double Amount = 0.0;
            // The sign picks the side: liabilities 250,000 against assets 249,000 gives -1,000,
            // shown as 1,000.00 under assets.
            double dDiff = mdTotAsstC - mdTotLiabC;
            if (dDiff > 0 && !dDiff.CheckExactValue(0.0M))
            {
                DiffLabel = "D i f f e r e n c e";
                DiffValue = dDiff;
            }
            else if (dDiff < 0 && !dDiff.CheckExactValue(0.0M))
            {
                ItemName = "D i f f e r e n c e";
                Amount = Math.Abs(dDiff);
            }
            if (!dDiff.CheckExactValue(0.0M))
            {
                rValues = new[] { DiffLabel, "", FormatHelper.Num2Pic(DiffValue, 2, 2, eZeroStyle.Blank), ItemName, "", FormatHelper.Num2Pic(Amount, 2, 2, eZeroStyle.Blank) };
                rr = AddRowToTable(rValues, iTbl);
            }
            iTbl.TextSize = RTextSize.Small;
        }

        /// <summary>
        /// Six-column heading; each side has name, schedule letter and amount.
        /// </summary>
        private void BS_Hdg_S(iTable iTbl)
        {
            rValues = new[] { "Liabilities", "Sch", "A m o u n t", "Assets", "Sch", "A m o u n t" };
            rr = AddRowToTable(rValues, iTbl);
            rr.Borders = RBorders.All;
        }

        #endregion

        #region 'SUMMARIESED WITH PREVIOUS YEAR DETAILS' balance sheet
        /// <summary>
        /// Summarised sheet with the previous year: 8 columns, 115 wide, each side running previous
        /// amount, name, letter, current amount. The side table's fourth cell (previous total) is
        /// copied first, then its name, letter and current cells.
        /// </summary>
        internal void ConstructContentS_P()
        {
            int[] iKolWth = new int[] { 15, 20, 3, 15, 15, 0, 3, 15 };
            var Align = new[] { RHAlignment.Right, RHAlignment.Left, RHAlignment.Center, RHAlignment.Right, RHAlignment.Right,
                            RHAlignment.Left,  RHAlignment.Center, RHAlignment.Right };
            iTable iTblLiab = null;
            iTable iTblAsst = null;
            Get_iTablesS_LA(ref iTblLiab, ref iTblAsst, new[] { 20, 3, 15, 15 }, true);
            iTable iTbl = ConstructDefinedTable(report, 115, iKolWth, Align);
            BS_Hdg_SP(iTbl);
            int i1_Max = Math.Max(iTblLiab.Rows.Count, iTblAsst.Rows.Count);
            for (int i1_Min = 0; i1_Min < i1_Max; i1_Min++)
            {
                rr = iTbl.NewRow();
                iRow rLiab = null;
                iRow rAsst = null;
                if (i1_Min < iTblLiab.Rows.Count)
                {
                    rLiab = iTblLiab.Rows[i1_Min];
                }
                if (i1_Min < iTblAsst.Rows.Count)
                {
                    rAsst = iTblAsst.Rows[i1_Min];
                }
                if (rLiab != null)
                {
                    rr.ImportCells(rLiab, 3, 0, 1);
                    rr.ImportCells(rLiab, 0, 1, 3);
                }
                if (rAsst != null)
                {
                    rr.ImportCells(rAsst, 3, 4, 1);
                    rr.ImportCells(rAsst, 0, 5, 3);
                }
            }

            iTblLiab.Print = false;
            iTblAsst.Print = false;

            // Totals in the previous and current columns of both sides, in BS_Hdg_SP's order.
            rValues = new[] { FormatHelper.Num2Pic(mdTotLiabP, 2, 2), "", "", FormatHelper.Num2Pic(mdTotLiabC, 2, 2),
                              FormatHelper.Num2Pic(mdTotAsstP, 2, 2), "", "", FormatHelper.Num2Pic(mdTotAsstC, 2, 2)};
            rr = AddRowToTable(rValues, iTbl);
            rr[0].TotalCell = RTotals.Total;
            rr[3].TotalCell = RTotals.Total;
            rr[4].TotalCell = RTotals.Total;
            rr[7].TotalCell = RTotals.Total;

            string DiffLabel = "";
            double DiffValue = 0.0;
            double DiffValueP = 0.0;
            string ItemName = "";
            double Amount = 0.0;
            double AmountP = 0.0;
            double dDiffC = mdTotAsstC - mdTotLiabC;
            if (dDiffC > 0)
            {
                DiffLabel = "D i f f e r e n c e";
                DiffValue = dDiffC;
            }
            else if (dDiffC < 0)
            {
                ItemName = "D i f f e r e n c e";
                Amount = Math.Abs(dDiffC);
            }
            if (!dDiffC.CheckExactValue(0.0M))
            {
                rValues = new[] { "", DiffLabel, "", FormatHelper.Num2Pic(DiffValue, 2, 2, eZeroStyle.Blank), "", ItemName, "", FormatHelper.Num2Pic(Amount, 2, 2, eZeroStyle.Blank) };
                rr = AddRowToTable(rValues, iTbl);
            }

            // The previous-year difference gets its own row, with the amount in the previous-year
            // column of the smaller side.
            double dDiffP = mdTotAsstP - mdTotLiabP;
            if (dDiffP > 0)
            {
                DiffLabel = "Difference";
                DiffValueP = dDiffP;
            }
            else if (dDiffP < 0)
            {
                ItemName = "Difference";
                AmountP = Math.Abs(dDiffP);
            }
            if (!dDiffP.CheckExactValue(0.0M))
            {
                rValues = new[] { FormatHelper.Num2Pic(DiffValueP, 2, 2, eZeroStyle.Blank), DiffLabel, "", "", FormatHelper.Num2Pic(AmountP, 2, 2, eZeroStyle.Blank), ItemName, "", "" };
                rr = AddRowToTable(rValues, iTbl);
            }
            iTbl.TextSize = RTextSize.Small;
        }

        private void BS_Hdg_SP(iTable iTbl)
        {
            rValues = new[] { "A m o u n t", "Liabilities", "Sch", "A m o u n t", "A m o u n t", "Assets", "Sch", "A m o u n t" };
            rr = AddRowToTable(rValues, iTbl);
            rr[0].Text = "Previous Year";
            rr[3].Text = "Current Year";
            rr[4].Text = "Previous Year";
            rr[7].Text = "Current Year";
            rr.Borders = RBorders.All;
        }

        #endregion

        /// <summary>
        /// Signature block after the balance sheet: an optional notes line when Note_Line_YN is 2,
        /// a separator line across both columns, the report reference line, then two columns, the
        /// accountants on the left and the company on the right, with signer, designations,
        /// membership number, place and date from FaClyMisc.
        /// </summary>
        private void BS_Bottom()
        {
            int[] iKolWth = new int[] { 35, 0 };
            var Align = new RHAlignment[] { RHAlignment.Left, RHAlignment.Right };
            iTable iTbl = ConstructDefinedTable(report, iKolWth, Align);

            // Rows added with just a cell count carry no text and serve as spacing here and below.
            rr = AddRowToTable(iTbl, 2);
            if (mRepOptions.FaHelper.FaClyMisc.Note_Line_YN == 2)
            {
                rValues = new[] { "Notes forming part of Accounts attached.", "" };
                rr = AddRowToTable(rValues, iTbl, 0, 2);
            }
            // This spacer is merged across both columns and turned into a separator line.
            rr = AddRowToTable(iTbl, 2);
            rr.MergeMany(0, 2);
            rr[0].SetLineSepMode();     //tax - 147
            rValues = new[] { "As per our Report of even date attached.", "" };
            rr = AddRowToTable(rValues, iTbl, 0, 2);
            rr = AddRowToTable(iTbl, 2);
            string stFora = "For " + mRepOptions.FaHelper.FaClyMisc.CA_Name;
            string stForb = "For " + mRepOptions.FaHelper.FaClyMisc.Co_Name;
            rValues = new[] { stFora, stForb };
            rr = AddRowToTable(rValues, iTbl);
            rValues = new[] { "CHARTERED ACCOUNTANTS", "" };
            rr = AddRowToTable(rValues, iTbl);
            // Three empty rows leave room for signatures above the signer's name.
            rr = AddRowToTable(iTbl, 2);
            rr = AddRowToTable(iTbl, 2);
            rr = AddRowToTable(iTbl, 2);
            rValues = new[] { mRepOptions.FaHelper.FaClyMisc.Sign_Person, "" };
            rr = AddRowToTable(rValues, iTbl);
            stFora = "( " + mRepOptions.FaHelper.FaClyMisc.CA_Dsgntn + " )";
            // The company designation is wrapped in parentheses only when it has content;
            // otherwise the right cell stays empty.
            stForb = UtilsString.HasContent(mRepOptions.FaHelper.FaClyMisc.Co_Dsgntn) ?
                                "( " + mRepOptions.FaHelper.FaClyMisc.Co_Dsgntn + " )" : "";
            rValues = new[] { stFora, stForb };
            rr = AddRowToTable(rValues, iTbl);
            stFora = "MEMBERSHIP # " + mRepOptions.FaHelper.FaClyMisc.CA_MmbrShip_No;
            rValues = new[] { stFora, "" };
            rr = AddRowToTable(rValues, iTbl);
            rr = AddRowToTable(iTbl, 2);
            // Sign_Date_Str is passed through UtilsDate.ValidStringDate before printing.
            stFora = "Place : " + mRepOptions.FaHelper.FaClyMisc.Sign_Place +
                "   Dated : " + UtilsDate.ValidStringDate(mRepOptions.FaHelper.FaClyMisc.Sign_Date_Str);
            rValues = new[] { stFora, "" };
            rr = AddRowToTable(rValues, iTbl);
        }

    }       // class
}
