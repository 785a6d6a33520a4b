/*
 * Builds the annex of unabsorbed losses brought forward. For each assessment-year row it cuts the
 * carried losses by any disallowed amounts for that year, prints a row per year whose remaining
 * total is non-zero, and adds a totals row. Some loss heads count toward the totals only when the
 * return was filed by its due date; a Vld column marks rows that fail that check, with a footnote
 * when any do. The report also saves per-head totals and the amounts from specific years as final
 * values. Nothing is built when the data has no rows.
 */
using System;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using abstraction.reporting;

namespace BrileNex.ITax0910.Reports
{
    /// <summary>
    /// Passes the UnabsorbedLosses module and the loss data to the base options; RepUaLoss reads
    /// the data back through Info.
    /// </summary>
    class RoUaLoss : ReportOptionsBasic
    {
        UalInfo mInfo = null;

        public RoUaLoss(Mst_Cly_Off pClientInfo, UalInfo pInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.UnabsorbedLosses, pDisplayReport)
        {
            mInfo = pInfo;
        }

        public UalInfo Info { get { return mInfo; } }
    }
    class RepUaLoss : iTaxRLogic
    {
        #region Define Data Member.
        RoUaLoss mRepOptions = null;
        iRow rr;
        string[] rValues;

        #endregion
        internal RepUaLoss(RoUaLoss pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;

        }
        public override void DefineLogic()
        {

            // When HasData is false, no header, title or saved values are produced.
            if (mRepOptions.Info.HasData)
            {
                constructPageHeader();
                constructPageTitle("UNABSORBED LOSS B/Fd FROM EARLIER YEARS");
                constructContent();
            }
        }
        private void constructPageHeader()
        {
            ConstructAnxHeader(mRepOptions.ClyOffInfo);
        }
        internal void constructContent()
        {
            int[] lCellWidths = new int[] { 9, 12, 12, 12, 12, 12, 12, 12, 3 };
            RHAlignment[] lRHAlignment = new RHAlignment[] { RHAlignment.Left, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Center };
            // Nine columns: the year, seven loss heads and the Vld flag. Mat_Cr has no column,
            // though it is totalled and saved.
            iTable lTable = ConstructDefinedTable(report, 110, lCellWidths, lRHAlignment);
            lTable.TextSize = RTextSize.TinyFont;
            double l_OrgHP = 0;
            double l_OrgSpec = 0;
            double l_OrgBP = 0;
            double l_OrgDpr = 0;
            double l_OrgST = 0;
            double l_OrgLT = 0;
            double l_OrgHr = 0;
            // l_KnwnLoss* accumulate the per-head totals that are printed and saved; l_Org* hold
            // amounts from specific assessment years, net of disallowance.
            double l_KnwnLossMat = 0;
            double l_KnwnLossHP = 0;
            double l_KnwnLossSpec = 0;
            double l_KnwnLossBP = 0;
            double l_KnwnLossDpr = 0;
            double l_KnwnLossST = 0;
            double l_KnwnLossLT = 0;
            double l_KnwnLossHr = 0;
            double l_OrgMat = 0;
            // Becomes true once any row is flagged "N", and stays true.
            bool l_Vld = false;

            rValues = new string[] { "Ass.Years", "House-Prpty.", "Speculation", "Business", "Depreciation", "Short Term", "Long Term", "Other Source", "Vld" };

            rr = AddRowToTable(rValues, lTable);
            rr.Borders = RBorders.BrdrTvrtHrtzlAll;
            lTable.Borders = RBorders.BrdrLftCnrlRgt;

            foreach (Anx_UAL_Mn lAnx_UAL_Mn in mRepOptions.Info.UalMn)
            {
                double lHP_L = lAnx_UAL_Mn.Hp_L;
                double lSpec_L = lAnx_UAL_Mn.Spec_L;
                double lBusns_L = lAnx_UAL_Mn.Busns_L;
                double lDprctn_L = lAnx_UAL_Mn.Dprctn_L;
                double lS_Term_L = lAnx_UAL_Mn.S_Term_L;
                double lL_Term_L = lAnx_UAL_Mn.L_Term_L;
                double lIfos_L = lAnx_UAL_Mn.Ifos_L;
                double lMat_Cr = lAnx_UAL_Mn.Mat_Cr;
                // Ass_Yr 2008 supplies the Mat_Cr original. A difference of 8 from 2009 (Ass_Yr
                // 2001) supplies house property, business, depreciation and both term heads; a
                // difference of 4 (Ass_Yr 2005) supplies speculation and other sources. These are
                // assignments, so if a year repeats, the last row wins.
                if (lAnx_UAL_Mn.Ass_Yr == 2008)
                {
                    l_OrgMat = lAnx_UAL_Mn.Mat_Cr;
                }
                if (2009 - lAnx_UAL_Mn.Ass_Yr == 8)
                {
                    l_OrgHP = lAnx_UAL_Mn.Hp_L;
                    l_OrgBP = lAnx_UAL_Mn.Busns_L;
                    l_OrgDpr = lAnx_UAL_Mn.Dprctn_L;
                    l_OrgST = lAnx_UAL_Mn.S_Term_L;
                    l_OrgLT = lAnx_UAL_Mn.L_Term_L;

                }
                else if (2009 - lAnx_UAL_Mn.Ass_Yr == 4)
                {
                    l_OrgSpec = lAnx_UAL_Mn.Spec_L;
                    l_OrgHr = lAnx_UAL_Mn.Ifos_L;
                }

                double lHP_D = 0;
                double lSpec_D = 0;
                double lBusns_D = 0;
                double lDprctn_D = 0;
                double lS_Term_D = 0;
                double lL_Term_D = 0;
                double lIfos_D = 0;
                double lMat_Cr_D = 0;

                // Takes only the first disallowed row with the same Ass_Yr (break), copies its
                // amounts and subtracts them from the matching originals. With no match, the
                // disallowed amounts stay 0.
                foreach (Anx_UAL_Mn lAnx_UAL_Mn1 in mRepOptions.Info.UalDisallwd)
                {
                    if (lAnx_UAL_Mn1.Ass_Yr == lAnx_UAL_Mn.Ass_Yr)
                    {
                        lHP_D = lAnx_UAL_Mn1.Hp_L;
                        lSpec_D = lAnx_UAL_Mn1.Spec_L;
                        lBusns_D = lAnx_UAL_Mn1.Busns_L;
                        lDprctn_D = lAnx_UAL_Mn1.Dprctn_L;
                        lS_Term_D = lAnx_UAL_Mn1.S_Term_L;
                        lL_Term_D = lAnx_UAL_Mn1.L_Term_L;
                        lIfos_D = lAnx_UAL_Mn1.Ifos_L;
                        lMat_Cr_D = lAnx_UAL_Mn1.Mat_Cr;

                        if (lAnx_UAL_Mn1.Ass_Yr == 2008)
                        {
                            l_OrgMat -= lMat_Cr_D;
                        }
                        if (2009 - lAnx_UAL_Mn1.Ass_Yr == 8)
                        {
                            l_OrgHP -= lAnx_UAL_Mn1.Hp_L;

                            l_OrgBP -= lAnx_UAL_Mn1.Busns_L;
                            l_OrgDpr -= lAnx_UAL_Mn1.Dprctn_L;
                            l_OrgST -= lAnx_UAL_Mn1.S_Term_L;
                            l_OrgLT -= lAnx_UAL_Mn1.L_Term_L;

                        }
                        else if (2009 - lAnx_UAL_Mn1.Ass_Yr == 4)
                        {
                            l_OrgSpec -= lAnx_UAL_Mn1.Spec_L;
                            l_OrgHr -= lAnx_UAL_Mn1.Ifos_L;
                        }
                        break;

                    }
                }
                // Subtracting Math.Min(loss, disallowed) stops at zero for a non-negative loss:
                // 500 less 700 disallowed gives 0, and 500 less 200 gives 300.
                lHP_L -= Math.Min(lHP_L, lHP_D);
                lSpec_L -= Math.Min(lSpec_L, lSpec_D);
                lBusns_L -= Math.Min(lBusns_L, lBusns_D);
                lDprctn_L -= Math.Min(lDprctn_L, lDprctn_D);
                lS_Term_L -= Math.Min(lS_Term_L, lS_Term_D);
                lL_Term_L -= Math.Min(lL_Term_L, lL_Term_D);
                lIfos_L -= Math.Min(lIfos_L, lIfos_D);
                lMat_Cr -= Math.Min(lMat_Cr, lMat_Cr_D);
                // lTotal includes Mat_Cr, so a year with only MAT credit left still gets a printed
                // row.
                double lTotal = (lHP_L + lSpec_L + lBusns_L + lDprctn_L + lS_Term_L + lL_Term_L + lIfos_L + lMat_Cr);
                string l_Check = "N";
                // Speculation, business, both term heads, other sources and MAT credit count only
                // when both dates exist and the return was filed on or before the due date. A
                // missing date leaves the row flagged "N".
                if (lAnx_UAL_Mn.Rtrn_Due_Dt.HasDate() && lAnx_UAL_Mn.Rtrn_Filed_Dt.HasDate())
                {
                    if (lAnx_UAL_Mn.Rtrn_Filed_Dt <= lAnx_UAL_Mn.Rtrn_Due_Dt)
                    {
                        l_KnwnLossSpec += lSpec_L;
                        l_KnwnLossBP += lBusns_L;
                        l_KnwnLossST += lS_Term_L;
                        l_KnwnLossLT += lL_Term_L;
                        l_KnwnLossHr += lIfos_L;
                        l_KnwnLossMat += lMat_Cr;
                        l_Check = "";
                    }
                }
                // House property and depreciation count toward the totals regardless of the filing
                // check.
                l_KnwnLossHP += lHP_L;
                l_KnwnLossDpr += lDprctn_L;
                l_Vld = l_Check.Equals("N") ? true : l_Vld;
                // Rows with a zero total are left out of the table, but they have already updated
                // the totals and l_Vld.
                if (lTotal != 0)
                {
                    rValues = new string[] { lAnx_UAL_Mn.Ass_Yr2, FormatHelper.Num2Pic(lHP_L, 1, eZeroStyle.Dash), FormatHelper.Num2Pic(lSpec_L, 1, eZeroStyle.Dash), FormatHelper.Num2Pic(lBusns_L, 1, eZeroStyle.Dash), FormatHelper.Num2Pic(lDprctn_L, 1, eZeroStyle.Dash), FormatHelper.Num2Pic(lS_Term_L, 1, eZeroStyle.Dash), FormatHelper.Num2Pic(lL_Term_L, 1, eZeroStyle.Dash), FormatHelper.Num2Pic(lIfos_L, 1, eZeroStyle.Dash), l_Check };
                    rr = AddRowToTable(rValues, lTable);
                }
            }
            // When no row is flagged, the bottom border goes on the last row added, which is the
            // header row if no year row was printed.
            if (!l_Vld)
            {
                rr.Borders = RBorders.BrdrBthrtzl;
            }
            rValues = new string[] { "", FormatHelper.Num2Pic(l_KnwnLossHP, 1, eZeroStyle.Zero), FormatHelper.Num2Pic(l_KnwnLossSpec, 1, eZeroStyle.Zero), FormatHelper.Num2Pic(l_KnwnLossBP, 1, eZeroStyle.Zero), FormatHelper.Num2Pic(l_KnwnLossDpr, 1, eZeroStyle.Zero), FormatHelper.Num2Pic(l_KnwnLossST, 1, eZeroStyle.Zero), FormatHelper.Num2Pic(l_KnwnLossLT, 1, eZeroStyle.Zero), FormatHelper.Num2Pic(l_KnwnLossHr, 1, eZeroStyle.Zero), "" };
            rr = AddRowToTable(rValues, lTable);
            // Marks cells 1 to 7, the seven loss heads, as a subtotal.
            rr.TotalCell(RTotals.SubTotal, 1, 7);

            // When any row is flagged, the totals row gets the border instead, and a footnote row
            // explaining the "N" flag follows.
            if (l_Vld)
            {
                rr.Borders = RBorders.BrdrBthrtzl;
                rValues = new string[] { "Vld = 'N' means Row fails Return Filed Date <= Return Due Date checking", "", "", "", "", "", "", "", "" };
                rr = AddRowToTable(rValues, lTable, 0, 7);
            }
            // Known totals are saved even when they are zero; the Mat total is saved although it
            // has no column in the table.
            SaveAsFinalValue("UL_FnlOrg_HP", l_KnwnLossHP);
            SaveAsFinalValue("UL_FnlOrg_Spec", l_KnwnLossSpec);
            SaveAsFinalValue("UL_FnlOrg_BP", l_KnwnLossBP);
            SaveAsFinalValue("UL_FnlOrg_Dpr", l_KnwnLossDpr);
            SaveAsFinalValue("UL_FnlOrg_ST", l_KnwnLossST);
            SaveAsFinalValue("UL_FnlOrg_LT", l_KnwnLossLT);
            SaveAsFinalValue("UL_FnlOrg_OS", l_KnwnLossHr);
            SaveAsFinalValue("UL_FnlOrg_Mat", l_KnwnLossMat);
            SaveAsFinalValue("UL_FnlOrgHP_1stYr", l_OrgHP);
            SaveAsFinalValue("UL_FnlOrgSpec_1stYr", l_OrgSpec);
            SaveAsFinalValue("UL_FnlOrgBP_1stYr", l_OrgBP);
            SaveAsFinalValue("UL_FnlOrgDpr_1stYr", l_OrgDpr);
            SaveAsFinalValue("UL_FnlOrgST_1stYr", l_OrgST);
            SaveAsFinalValue("UL_FnlOrgLT_1stYr", l_OrgLT);
            SaveAsFinalValue("UL_FnlOrgHr_1stYr", l_OrgHr);

            // The Mat original comes from the Ass_Yr 2008 row, net of its disallowed Mat_Cr.
            SaveAsFinalValue("UL_FnlOrg_MatLastYr", l_OrgMat);
        }

    }
}
