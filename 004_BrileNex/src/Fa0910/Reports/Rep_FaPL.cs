/*
 * Builds a Profit & Loss style statement from ledger balances and lays it out as a two-sided
 * report table: expenses on the left and incomes on the right. DefineLogic writes the header, then
 * picks a current-year layout or a layout that adds previous-year columns. Each layout runs three
 * sections in turn, for category pairs 3/4, 5/6 and 7/8 of the categorised groups. For each
 * section, Get_iTables_EI fills hidden side tables and Add2FnlTbl merges them row by row into the
 * final table. Totals then balances the section, and its profit or loss is carried into the next
 * section as a "B/f" row. The last section's result is saved as a final value, and an optional
 * signature block follows.
 */
using System;

using abstraction.reporting;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;
using BrileNex.ITax0910.Reports;

namespace BrileNex.Fa0910.Reports
{
    /// <summary>
    /// The helpers called without a qualifier (ConstructDefinedTable, AddRowToTable,
    /// SaveAsFinalValue, report) come from the iTaxRLogic base.
    /// </summary>
    internal class Rep_FaPL : iTaxRLogic
    {
        #region Variables

        /// <summary>
        /// rr and rValues are scratch state shared by every method. Each method assigns them before
        /// reading, so no value is meant to carry from one call to another.
        /// </summary>
        iRow rr;
        string[] rValues;
        /// <summary>
        /// Supplies the balances through FaHelper, the company and signatory details, and the flags
        /// PL_PrvYrDtls, PL_GrpHdg, PL_Notes and OutputFormat.
        /// </summary>
        RoProfitLoss mRepOptions = null;

        #endregion Variables

        #region Constructor

        internal Rep_FaPL(RoProfitLoss pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
        }

        #endregion Constructor

        public override void DefineLogic()
        {
            // When there is no data, nothing is rendered: no header, no table and no saved final
            // value.
            if (mRepOptions.HasData)
            {
                string sRepTitle = "Profit & Loss A/c for the Year Ended ";
                string sIEHead;
                sIEHead = mRepOptions.FaHelper.FaClyMisc.Co_Name;
                // Falls back to the office's full name when the configured company name has no
                // content.
                sIEHead = UtilsString.HasContent(sIEHead) ? sIEHead : mRepOptions.ClyOffInfo.FullName;
                // PL_Headg picks the title: 1 gives the Trading title, 3 gives Income &
                // Expenditure, and any other value keeps the plain Profit & Loss title. The end
                // date follows in dd/MM/yyyy form.
                if (mRepOptions.FaHelper.FaClyMisc.PL_Headg == 1)
                    sRepTitle = "Trading & Profit & Loss A/c for the Year Ended ";
                else if (mRepOptions.FaHelper.FaClyMisc.PL_Headg == 3)
                    sRepTitle = "Income & Expenditure A/c for the Year Ended ";
                string sHead2 = sRepTitle + mRepOptions.DateTo.ToString("dd/MM/yyyy");
                ConstructCommonHeader(sIEHead, sHead2);
                // With PL_PrvYrDtls, the six-column two-year layout is used; otherwise the
                // five-column current-year layout.
                if (mRepOptions.PL_PrvYrDtls) ConstructContent_P();
                else ConstructContent();
            }
        }

        /// <summary>
        /// Balances one section. dTots must be {expense, income, previous expense, previous
        /// income}, the order Get_iTables_EI returns. A profit is added to the expense side and a
        /// loss to the income side, so both printed totals match. The method returns the unadjusted
        /// differences {current, previous}: positive means profit and negative means loss. Callers
        /// carry these into the next section.
        /// </summary>
        internal Double[] Totals(Boolean bCurr, Double[] dTots, String sE, String sI, iTable iTblF)
        {
            String sEInc = "", sIExp = "";
            Double dExp = dTots[0], dInc = dTots[1];
            Double dPrvExp = dTots[2], dPrvInc = dTots[3];
            Double dProf = 0, dLoss = 0;
            Double dPrvProf = 0, dPrvLoss = 0;
            Double dDiff;

            // For example, income 1000 and expense 800 give a difference of 200. The profit of 200
            // is printed in the expense column and dExp becomes 1000, equal to dInc. With expense
            // 1200 instead, the difference is -200, and a loss of 200 raises dInc to 1200.
            dDiff = dInc - dExp;
            Boolean bPrtEI;
            // The label is printed only when CheckExactValue does not treat the difference as
            // zero.
            bPrtEI = !UtilsDouble.CheckExactValue(dDiff, 0);
            if (dDiff > 0)
            {
                sEInc = bPrtEI ? sE : String.Empty;
                dProf = dDiff;
                dExp += dProf;
            }
            else if (dDiff < 0)
            {
                sIExp = bPrtEI ? sI : String.Empty;
                dLoss = System.Math.Abs(dDiff);
                dInc += dLoss;
            }
            // The previous year sets the same labels whenever it shows a profit or loss. One
            // labelled row then carries both years' figures.
            Double dPrvDiff = dPrvInc - dPrvExp;
            if (dPrvDiff > 0)
            {
                sEInc = sE;
                dPrvProf = dPrvDiff;
                dPrvExp += dPrvProf;
            }
            else if (dPrvDiff < 0)
            {
                sIExp = sI;
                dPrvLoss = System.Math.Abs(dPrvDiff);
                dPrvInc += dPrvLoss;
            }

            if (bCurr)
            {
                // Five-column row: the profit label and amount go in columns 0-1 and the loss
                // label and amount in 3-4, with column 2 as the gap. eZeroStyle.Blank leaves the
                // zero amount empty, so only one side shows a figure.
                rValues = new String[] { sEInc, FormatHelper.Num2Pic(dProf, 2, 2, eZeroStyle.Blank), "", sIExp, FormatHelper.Num2Pic(dLoss, 2, 2, eZeroStyle.Blank) };
                rr = AddRowToTable(rValues, iTblF);
                if (FormatHelper.hasContent(sEInc))
                    rr.Cells[0].Para.Texts[0].SetIndent(RIndent.Hanging, 2);
                if (FormatHelper.hasContent(sIExp))
                    rr.Cells[3].Para.Texts[0].SetIndent(RIndent.Hanging, 2);

                // The balanced totals row, marked with a single total rule on both amount columns.
                rValues = new String[] { "", FormatHelper.Num2Pic(dExp, 2, 2), "", "", FormatHelper.Num2Pic(dInc, 2, 2) };
                rr = AddRowToTable(rValues, iTblF);
                rr.Cells[1].TotalCell = RTotals.TotalSingle;
                rr.Cells[4].TotalCell = RTotals.TotalSingle;
            }
            else
            {
                // Six-column row: previous amount, label, current amount on each side, matching
                // the PL_Hdg_P header.
                rValues = new String[] { FormatHelper.Num2Pic(dPrvProf, 2, 2, eZeroStyle.Blank), sEInc, FormatHelper.Num2Pic(dProf, 2, 2, eZeroStyle.Blank), FormatHelper.Num2Pic(dPrvLoss, 2, 2, eZeroStyle.Blank), sIExp, FormatHelper.Num2Pic(dLoss, 2, 2, eZeroStyle.Blank) };
                rr = AddRowToTable(rValues, iTblF);
                if (FormatHelper.hasContent(sEInc))
                    rr.Cells[1].Para.Texts[0].SetIndent(RIndent.Hanging, 3);
                if (FormatHelper.hasContent(sIExp))
                    rr.Cells[4].Para.Texts[0].SetIndent(RIndent.Hanging, 3);

                rValues = new String[] { FormatHelper.Num2Pic(dPrvExp, 2, 2), "", FormatHelper.Num2Pic(dExp, 2, 2), FormatHelper.Num2Pic(dPrvInc, 2, 2), "", FormatHelper.Num2Pic(dInc, 2, 2) };
                rr = AddRowToTable(rValues, iTblF);
                rr.Cells[0].TotalCell = RTotals.TotalSingle;
                rr.Cells[2].TotalCell = RTotals.TotalSingle;
                rr.Cells[3].TotalCell = RTotals.TotalSingle;
                rr.Cells[5].TotalCell = RTotals.TotalSingle;
            }
            // Returns the raw differences, not the balanced totals drawn above.
            Double[] dRetTots = new Double[] { dDiff, dPrvDiff };
            return dRetTots;
        }

        /// <summary>
        /// Current-year layout. Each of the three sections is drawn only when one of its side
        /// tables has rows. The result of the last section drawn becomes the input to the next
        /// section's B/f row.
        /// </summary>
        internal void ConstructContent()
        {
            // The zero-width middle column separates the expense side from the income side.
            Int32[] iKolWdth = new Int32[] { 26, 15, 0, 26, 15 };
            RHAlignment[] eAlign = new RHAlignment[] { RHAlignment.DecJustify, RHAlignment.RightJustify, RHAlignment.CenterJustify, RHAlignment.DecJustify, RHAlignment.RightJustify };

            iTable iExpTbl, iIncTbl, iGExpTbl, iGIncTbl, iNgExpTbl, iNgIncTbl;
            String sExp, sInc;
            Double[] dExpTots, dIncTots, dGrsTots, dNetTots;
            iTable iTblF;

            iExpTbl = iIncTbl = null;
            iGExpTbl = iGIncTbl = null;
            iNgExpTbl = iNgIncTbl = null;
            dGrsTots = new Double[2];
            dExpTots = new Double[4];
            dNetTots = new Double[4];
            dIncTots = new Double[4];

            iTblF = ConstructDefinedTable(report, 90, iKolWdth, eAlign);
            Hdg_PL(iTblF);

            // Whatever their names, dExpTots, dNetTots and dIncTots hold the {exp, inc, prvExp,
            // prvInc} totals of the first, second and third section.
            dExpTots = Get_iTables_EI(ref iExpTbl, ref iIncTbl, new Int32[] { 26, 15, 15 }, 3, 4);
            dNetTots = Get_iTables_EI(ref iGExpTbl, ref iGIncTbl, new Int32[] { 26, 15, 15 }, 5, 6);
            dIncTots = Get_iTables_EI(ref iNgExpTbl, ref iNgIncTbl, new Int32[] { 26, 15, 15 }, 7, 8);

            // If this section is empty, dGrsTots stays {0, 0}, so the next section gets no B/f
            // row.
            if (iExpTbl.Rows.Count > 0 || iIncTbl.Rows.Count > 0)
            {
                Add2FnlTbl(iExpTbl, iIncTbl, iTblF, 0, 3, false);
                dGrsTots = Totals(true, dExpTots, "Gross Profit C/d", "Gross Loss C/d", iTblF);
            }

            if (iGExpTbl.Rows.Count > 0 || iGIncTbl.Rows.Count > 0)
            {
                // A gross profit is brought forward on the income side and added to dNetTots[1]. A
                // gross loss goes on the expense side and is added to dNetTots[0]. Zero adds
                // nothing.
                if (dGrsTots[0] > 0)
                {
                    // The row added here is left empty, which separates the B/f line from the
                    // section above.
                    iTblF.NewRow();
                    rValues = new String[] { "", "", "", "Gross Profit B/f", FormatHelper.Num2Pic(dGrsTots[0], 2, 2) };
                    rr = AddRowToTable(rValues, iTblF);
                    dNetTots[1] += dGrsTots[0];
                }
                else if (dGrsTots[0] < 0)
                {
                    iTblF.NewRow();
                    rValues = new String[] { "Gross Loss B/f", FormatHelper.Num2Pic(System.Math.Abs(dGrsTots[0]), 2, 2), "", "", "" };
                    rr = AddRowToTable(rValues, iTblF);
                    dNetTots[0] += System.Math.Abs(dGrsTots[0]);
                }
                Add2FnlTbl(iGExpTbl, iGIncTbl, iTblF, 0, 3, false);
                // The carried-down labels are used only when a third section follows. Otherwise
                // this section's result is the net figure transferred to capital.
                sExp = iNgExpTbl.Rows.Count > 0 || iNgIncTbl.Rows.Count > 0 ? "Profit C/d" : "NET PROFIT TRANSFERRED TO CAPITAL A/c";
                sInc = iNgExpTbl.Rows.Count > 0 || iNgIncTbl.Rows.Count > 0 ? "Loss C/d" : "NET LOSS TRANSFERRED TO CAPITAL A/c";
                dGrsTots = Totals(true, dNetTots, sExp, sInc, iTblF);
            }

            if (iNgExpTbl.Rows.Count > 0 || iNgIncTbl.Rows.Count > 0)
            {
                // dGrsTots holds the result of the second section if it was drawn, else that of
                // the first. A gross profit of 150 with an empty second section therefore appears
                // here as Profit B/f 150.
                if (dGrsTots[0] > 0)
                {
                    rValues = new String[] { "", "", "", "Profit B/f", FormatHelper.Num2Pic(dGrsTots[0], 2, 2) };
                    rr = AddRowToTable(rValues, iTblF);
                    dIncTots[1] += dGrsTots[0];
                }
                else if (dGrsTots[0] < 0)
                {
                    rValues = new String[] { "Loss B/f", FormatHelper.Num2Pic(System.Math.Abs(dGrsTots[0]), 2, 2), "", "", "" };
                    rr = AddRowToTable(rValues, iTblF);
                    dIncTots[0] += System.Math.Abs(dGrsTots[0]);
                }
                Add2FnlTbl(iNgExpTbl, iNgIncTbl, iTblF, 0, 3, false);
                sExp = "NET PROFIT TRANSFERRED TO CAPITAL A/c";
                sInc = "NET LOSS TRANSFERRED TO CAPITAL A/c";
                dGrsTots = Totals(true, dIncTots, sExp, sInc, iTblF);
            }
            // Saves the current difference of the last section drawn; this is 0 when no section
            // had rows.
            SaveAsFinalValue("Fa_Cur_ProfLoss", dGrsTots[0]);
            iTblF.TextSize = RTextSize.Smaller;
            if (mRepOptions.PL_Notes)
                PL_Bottom();
        }

        /// <summary>
        /// Bordered heading row matching the five-column layout.
        /// </summary>
        private void Hdg_PL(iTable iTbl)
        {
            rValues = new String[] { "E x p e n s e s", "Amount", "", "I n c o m e s", "Amount" };
            rr = AddRowToTable(rValues, iTbl);
            rr.Borders = RBorders.All;
        }

        /// <summary>
        /// Same three-section flow as ConstructContent, but with previous-year amount columns. It
        /// calls Totals in its two-year mode and saves final values for both years.
        /// </summary>
        internal void ConstructContent_P()
        {
            Int32[] iKolWdth = new Int32[] { 15, 22, 15, 15, 22, 15 };
            RHAlignment[] eAlign = new RHAlignment[] { RHAlignment.RightJustify, RHAlignment.DecJustify, RHAlignment.RightJustify, RHAlignment.RightJustify, RHAlignment.DecJustify, RHAlignment.RightJustify };

            iTable iExpTbl, iIncTbl, iGExpTbl, iGIncTbl, iNgExpTbl, iNgIncTbl;
            String sExp, sInc;
            Double[] dExpTots, dIncTots, dGrsTots, dNetTots;
            iTable iTblF;

            iExpTbl = iIncTbl = null;
            iGExpTbl = iGIncTbl = null;
            iNgExpTbl = iNgIncTbl = null;
            dGrsTots = new Double[2];
            dExpTots = new Double[4];
            dNetTots = new Double[4];
            dIncTots = new Double[4];

            iTblF = ConstructDefinedTable(report, 111, iKolWdth, eAlign);
            PL_Hdg_P(iTblF);

            dExpTots = Get_iTables_EI(ref iExpTbl, ref iIncTbl, new Int32[] { 22, 15, 15 }, 3, 4);
            dNetTots = Get_iTables_EI(ref iGExpTbl, ref iGIncTbl, new Int32[] { 22, 15, 15 }, 5, 6);
            dIncTots = Get_iTables_EI(ref iNgExpTbl, ref iNgIncTbl, new Int32[] { 22, 15, 15 }, 7, 8);

            if (iExpTbl.Rows.Count > 0 || iIncTbl.Rows.Count > 0)
            {
                // With starts 1 and 4, name and current amount land in columns 1-2 and 4-5. The
                // previous amount lands in columns 0 and 3.
                Add2FnlTbl(iExpTbl, iIncTbl, iTblF, 1, 4, true);
                dGrsTots = Totals(false, dExpTots, "Gross Profit C/d", "Gross Loss C/d", iTblF);
            }

            if (iGExpTbl.Rows.Count > 0 || iGIncTbl.Rows.Count > 0)
            {
                // Profits of both years share one brought-forward row and losses another. Each
                // year's figure is filled in only when that year shows a profit, or a loss below.
                if (dGrsTots[0] > 0 || dGrsTots[1] > 0)
                {
                    iTblF.NewRow();
                    rValues = new String[] { "", "", "", "", "Gross Profit B/f", "" };
                    rValues[3] = dGrsTots[1] > 0 ? FormatHelper.Num2Pic(dGrsTots[1], 2, 2) : "";
                    rValues[5] = dGrsTots[0] > 0 ? FormatHelper.Num2Pic(dGrsTots[0], 2, 2) : "";
                    rr = AddRowToTable(rValues, iTblF);
                    // Take a current profit of 300 and a previous loss of 100. The profit row
                    // shows 300 in column 5 only and adds 300 to dNetTots[1]. The loss row shows
                    // 100 in column 0 and adds 100 to dNetTots[2].
                    dNetTots[1] += dGrsTots[0] > 0 ? dGrsTots[0] : 0;
                    dNetTots[3] += dGrsTots[1] > 0 ? dGrsTots[1] : 0;
                }
                if (dGrsTots[0] < 0 || dGrsTots[1] < 0)
                {
                    iTblF.NewRow();
                    rValues = new String[] { "", "Gross Loss B/f", "", "", "", "" };
                    rValues[0] = dGrsTots[1] < 0 ? FormatHelper.Num2Pic(System.Math.Abs(dGrsTots[1]), 2, 2) : "";
                    rValues[2] = dGrsTots[0] < 0 ? FormatHelper.Num2Pic(System.Math.Abs(dGrsTots[0]), 2, 2) : "";
                    rr = AddRowToTable(rValues, iTblF);
                    dNetTots[0] += dGrsTots[0] < 0 ? System.Math.Abs(dGrsTots[0]) : 0;
                    dNetTots[2] += dGrsTots[1] < 0 ? System.Math.Abs(dGrsTots[1]) : 0;
                }
                Add2FnlTbl(iGExpTbl, iGIncTbl, iTblF, 1, 4, true);
                sExp = iNgExpTbl.Rows.Count > 0 || iNgIncTbl.Rows.Count > 0 ? "Profit C/d" : "NET PROFIT TRANSFERRED TO CAPITAL A/c";
                sInc = iNgExpTbl.Rows.Count > 0 || iNgIncTbl.Rows.Count > 0 ? "Loss C/d" : "NET LOSS TRANSFERRED TO CAPITAL A/c";
                dGrsTots = Totals(false, dNetTots, sExp, sInc, iTblF);
            }

            if (iNgExpTbl.Rows.Count > 0 || iNgIncTbl.Rows.Count > 0)
            {
                // Same split for the third section: profits are added to dIncTots[1] and [3],
                // losses to dIncTots[0] and [2].
                if (dGrsTots[0] > 0 || dGrsTots[1] > 0)
                {
                    rValues = new String[] { "", "", "", "", "Profit B/f", "" };
                    rValues[3] = dGrsTots[1] > 0 ? FormatHelper.Num2Pic(dGrsTots[1], 2, 2) : "";
                    rValues[5] = dGrsTots[0] > 0 ? FormatHelper.Num2Pic(dGrsTots[0], 2, 2) : "";
                    rr = AddRowToTable(rValues, iTblF);
                    dIncTots[1] += dGrsTots[0] > 0 ? dGrsTots[0] : 0;
                    dIncTots[3] += dGrsTots[1] > 0 ? dGrsTots[1] : 0;
                }
                if (dGrsTots[0] < 0 || dGrsTots[1] < 0)
                {
                    iTblF.NewRow();
                    rValues = new String[] { "", "Loss B/f", "", "", "", "" };
                    rValues[0] = dGrsTots[1] < 0 ? FormatHelper.Num2Pic(System.Math.Abs(dGrsTots[1]), 2, 2) : "";
                    rValues[2] = dGrsTots[0] < 0 ? FormatHelper.Num2Pic(System.Math.Abs(dGrsTots[0]), 2, 2) : "";
                    rr = AddRowToTable(rValues, iTblF);
                    dIncTots[0] += dGrsTots[0] < 0 ? System.Math.Abs(dGrsTots[0]) : 0;
                    dIncTots[2] += dGrsTots[1] < 0 ? System.Math.Abs(dGrsTots[1]) : 0;
                }
                Add2FnlTbl(iNgExpTbl, iNgIncTbl, iTblF, 1, 4, true);
                sExp = "NET PROFIT TRANSFERRED TO CAPITAL A/c";
                sInc = "NET LOSS TRANSFERRED TO CAPITAL A/c";
                dGrsTots = Totals(false, dIncTots, sExp, sInc, iTblF);
            }
            // Index 0 is the current-year difference and index 1 the previous-year difference from
            // the last section drawn. Each is 0 when no section had rows.
            SaveAsFinalValue("Fa_Cur_ProfLoss", dGrsTots[0]);
            SaveAsFinalValue("Fa_Prv_ProfLoss", dGrsTots[1]);
            iTblF.TextSize = RTextSize.Smaller;
            if (mRepOptions.PL_Notes)
                PL_Bottom();
        }

        private void PL_Hdg_P(iTable iTbl)
        {
            rValues = new String[] { "A m o u n t", "E x p e n s e s", "A m o u n t", "A m o u n t", "I n c o m e s", "A m o u n t" };
            rr = AddRowToTable(rValues, iTbl);
            // Labels the amount columns by year: previous at 0 and 3, current at 2 and 5, where
            // Add2FnlTbl and Totals place those figures.
            rr.Cells[0].Text = "Previous Year";
            rr.Cells[2].Text = "Current Year";
            rr.Cells[3].Text = "Previous Year";
            rr.Cells[5].Text = "Current Year";
            rr.Borders = RBorders.All;
        }
        /// <summary>
        /// Builds the expense side table for category iE and the income side table for category iI.
        /// Categories are numbered from 1. It returns {expense, income, previous expense, previous
        /// income} totals of the accounts shown. The tables are created here and handed back
        /// through the ref parameters, so callers may pass null.
        /// </summary>
        internal Double[] Get_iTables_EI(ref iTable iTblExp, ref iTable iTblInc, Int32[] iKolWdth, Int32 iE, Int32 iI)
        {
            RHAlignment[] eAlign = new RHAlignment[] { RHAlignment.DecJustify, RHAlignment.RightJustify, RHAlignment.RightJustify };

            Boolean bHdg_Printed;
            Double dLedgTot_Exp, dLedgTot_Inc, dLedgTot_PrvExp, dLedgTot_PrvInc;
            dLedgTot_Exp = dLedgTot_Inc = dLedgTot_PrvExp = dLedgTot_PrvInc = 0;

            // Each side table has three columns: account name, current balance and previous
            // balance.
            iTblExp = ConstructDefinedTable(report, 60, iKolWdth, eAlign);
            iTblInc = ConstructDefinedTable(report, 60, iKolWdth, eAlign);

            FaHelper fh = mRepOptions.FaHelper;
            for (Int32 gc = 0; gc < fh.CategorisedGroups.Length; gc++)
            {
                // gc indexes CategorisedGroups from 0, while iE and iI count from 1.
                Int32 igc = gc + 1;
                if (igc == iE || igc == iI)
                {
                    foreach (Fa_Cly_Group fcg in fh.CategorisedGroups[gc])
                    {
                        // The heading flag is reset for each group and set at the group's first
                        // account that is not skipped. A group whose accounts are all skipped gets
                        // no heading.
                        bHdg_Printed = false;
                        foreach (Fa_Cly_Acc fca in fcg.FaClyAccColl)
                        {
                            // An account is skipped when its closing balance is exactly zero and
                            // either previous years are not shown or its previous balance is also
                            // zero. For example, closing 0 with previous 50 appears only in the
                            // two-year layout.
                            if (UtilsDouble.CheckExactValue(fca.ClosingBalance, 0) && (!mRepOptions.PL_PrvYrDtls || UtilsDouble.CheckExactValue(fca.Prvs_Bal, 0))) { }
                            else if (igc == iE)
                            {
                                if (!bHdg_Printed && mRepOptions.PL_GrpHdg)
                                {
                                    iTblExp.NewRow();
                                    rValues = new String[] { fcg.Grp_Name, "", "" };
                                    rr = AddRowToTable(rValues, iTblExp);
                                    // PDF output underlines the group name. Other formats add a
                                    // following row of dashes as long as the name, capped at the
                                    // cell's width.
                                    if (mRepOptions.OutputFormat==eReportOutputFormat.PDF)
                                        rr.Cells[0].Para.Texts[0].TextStyle = RTextStyle.Underline;
                                    else
                                    {
                                        rr = iTblExp.NewRow();
                                        rr.Cells[0].SetLineSepMode('-', Math.Min(fcg.Grp_Name.Length, rr.Cells[0].Width));
                                    }
                                    bHdg_Printed = true;
                                }
                                // The previous-balance column is filled even in the current-year
                                // layout, but Add2FnlTbl copies it only when bPrv is true.
                                rValues = new String[] { fca.Acc_Name, FormatHelper.Num2Pic(fca.ClosingBalance, 2, 2), FormatHelper.Num2Pic(fca.Prvs_Bal, 2, 2) };
                                rr = AddRowToTable(rValues, iTblExp);
                                rr.Cells[0].Para.Texts[0].SetIndent(RIndent.Hanging, 3);
                                // Expense totals add the balances as they are, so they include
                                // only the rows drawn.
                                dLedgTot_Exp += fca.ClosingBalance;
                                dLedgTot_PrvExp += fca.Prvs_Bal;
                            }
                            else if (igc == iI)
                            {
                                if (!bHdg_Printed && mRepOptions.PL_GrpHdg)
                                {
                                    iTblInc.NewRow();
                                    rValues = new String[] { fcg.Grp_Name, "", "" };
                                    rr = AddRowToTable(rValues, iTblInc);
                                    if (mRepOptions.OutputFormat==eReportOutputFormat.PDF)
                                        rr.Cells[0].Para.Texts[0].TextStyle = RTextStyle.Underline;
                                    else
                                    {
                                        rr = iTblInc.NewRow();
                                        rr.Cells[0].SetLineSepMode('-', Math.Min(fcg.Grp_Name.Length, rr.Cells[0].Width));
                                    }
                                    bHdg_Printed = true;
                                }
                                // Income balances are negated both for display and for totals. A
                                // closing balance of -500 shows as 500 and adds 500 to
                                // dLedgTot_Inc.
                                rValues = new String[] { fca.Acc_Name, FormatHelper.Num2Pic(-fca.ClosingBalance, 2, 2), FormatHelper.Num2Pic(-fca.Prvs_Bal, 2, 2) };
                                rr = AddRowToTable(rValues, iTblInc);
                                rr.Cells[0].Para.Texts[0].SetIndent(RIndent.Hanging, 3);
                                dLedgTot_Inc -= fca.ClosingBalance;
                                dLedgTot_PrvInc -= fca.Prvs_Bal;
                            }
                        }
                    }
                }
            }
            // The order matches what Totals expects in dTots.
            Double[] dRetTots = new Double[] { dLedgTot_Exp, dLedgTot_Inc, dLedgTot_PrvExp, dLedgTot_PrvInc };
            return dRetTots;
        }
        /// <summary>
        /// Merges the two side tables row by row into the final table. Row i of each side lands on
        /// the same final row.
        /// </summary>
        internal void Add2FnlTbl(iTable iTblExp, iTable iTblInc, iTable iTblFnl, Int32 iFnl1Start, Int32 iFnl2Start, Boolean bPrv)
        {
            // With 5 expense rows and 3 income rows, 5 final rows are added, and the last two have
            // empty income cells.
            Int32 icnt = Math.Max(iTblExp.Rows.Count, iTblInc.Rows.Count);
            iRow r1, r2;
            for (Int32 i = 0; i < icnt; i++)
            {
                r2 = iTblFnl.NewRow();
                if (i < iTblExp.Rows.Count)
                {
                    r1 = iTblExp.Rows[i];
                    // Copies the name and current amount from the source row into the final row,
                    // starting at the given column.
                    r2.ImportCells(r1, 0, iFnl1Start, 2);
                    if (bPrv)
                        r2.ImportCells(r1, 2, iFnl1Start - 1, 1);
                }
                if (i < iTblInc.Rows.Count)
                {
                    r1 = iTblInc.Rows[i];
                    r2.ImportCells(r1, 0, iFnl2Start, 2);
                    if (bPrv)
                        r2.ImportCells(r1, 2, iFnl2Start - 1, 1);
                }
            }
            // The side tables are hidden so only their merged copy in the final table is printed.
            iTblExp.Print = false;
            iTblInc.Print = false;
        }
        /// <summary>
        /// Appends the signature block below the statement; it is drawn only when PL_Notes is set.
        /// </summary>
        private void PL_Bottom()
        {
            String sCA, sCl;
            Int32[] iKolWdth = new Int32[] { 35, 0 };
            RHAlignment[] eAlign = new RHAlignment[] { RHAlignment.DecJustify, RHAlignment.RightJustify };
            iTable iTbl;

            iTbl = ConstructDefinedTable(report, iKolWdth, eAlign);
            rr = AddRowToTable(iTbl, 2);
            // The notes line appears only when Note_Line_YN is 2.
            if (mRepOptions.FaHelper.FaClyMisc.Note_Line_YN == 2)
            {
                rValues = new String[] { "Notes forming part of Accounts attached.", "" };
                rr = AddRowToTable(rValues, iTbl, 0, 2);
            }
            // A separator line merged across both columns.
            rr = AddRowToTable(iTbl, 2);
            rr.MergeMany(0, 2);
            rr.Cells[0].SetLineSepMode();
            rValues = new String[] { "As per our Report of even date attached.", "" };
            rr = AddRowToTable(rValues, iTbl, 0, 2);
            rr = AddRowToTable(iTbl, 2);
            // The auditor's firm goes on the left and the company on the right.
            sCA = "For " + mRepOptions.FaHelper.FaClyMisc.CA_Name;
            sCl = "For " + mRepOptions.FaHelper.FaClyMisc.Co_Name;
            rValues = new String[] { sCA, sCl };
            rr = AddRowToTable(rValues, iTbl);
            rValues = new String[] { "CHARTERED ACCOUNTANTS", "" };
            rr = AddRowToTable(rValues, iTbl);
            // Three blank rows leave room for signatures.
            rr = AddRowToTable(iTbl, 2);
            rr = AddRowToTable(iTbl, 2);
            rr = AddRowToTable(iTbl, 2);
            rValues = new String[] { mRepOptions.FaHelper.FaClyMisc.Sign_Person, "" };
            rr = AddRowToTable(rValues, iTbl);
            sCA = "( " + mRepOptions.FaHelper.FaClyMisc.CA_Dsgntn + " )";
            // The company designation is bracketed only when it has content, else left blank. The
            // auditor's designation is always bracketed.
            sCl = UtilsString.HasContent(mRepOptions.FaHelper.FaClyMisc.Co_Dsgntn) ? "( " + mRepOptions.FaHelper.FaClyMisc.Co_Dsgntn + " )" : "";
            rValues = new String[] { sCA, sCl };
            rr = AddRowToTable(rValues, iTbl);
            sCA = "MEMBERSHIP # " + mRepOptions.FaHelper.FaClyMisc.CA_MmbrShip_No;
            rValues = new String[] { sCA, "" };
            rr = AddRowToTable(rValues, iTbl);
            rr = AddRowToTable(iTbl, 2);
            // UtilsDate.ValidStringDate formats the stored signing date string for the Dated
            // field.
            sCA = "Place : " + mRepOptions.FaHelper.FaClyMisc.Sign_Place + "   Dated : " + UtilsDate.ValidStringDate(mRepOptions.FaHelper.FaClyMisc.Sign_Date_Str);
            rValues = new String[] { sCA, "" };
            rr = AddRowToTable(rValues, iTbl);
        }
    }
}
