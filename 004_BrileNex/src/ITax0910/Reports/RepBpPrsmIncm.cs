/*
 * Builds the presumptive income annex page, and does so only when the options' Info reports data:
 * first the annex header and title, then a four-column table, then the annex notes. The table
 * lists items from the 44AD, 44AE and 44AF lists, in that order. For each item it adds a lettered
 * label row, one or more deemed income rows, and optional deduction and addition blocks drawn by
 * Modu_Expns and Modu_Incm. The fields rr and rValues are scratch shared by all three table
 * methods: rr always holds the last row added, so TotalCell markers must be set right after the
 * matching AddRowToTable call. The overall total and one total per scheme are then handed to
 * SaveAsFinalValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using abstraction.reporting;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
    class RepBpPrsmIncm : iTaxRLogic
    {
        /// <summary>
        /// Last row returned by AddRowToTable; later steps mark total cells on whichever row was
        /// added most recently.
        /// </summary>
        private iRow rr;
        private string[] rValues;
        /// <summary>
        /// Typed copy of the options passed to the base, kept so Info and ClyOffInfo can be read
        /// directly.
        /// </summary>
        RoBpPi mRepOptions = null;

        internal RepBpPrsmIncm(RoBpPi pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
        }

        public override void DefineLogic()
        {
            // With no data nothing is drawn and no final values are saved.
            if (mRepOptions.Info.HasData)
            {
                constructPageHeader();
                constructPageTitle("P R E S U M T I V E   I N C O M E");
                constructContent();

                AnxNotes();

            }
        }

        private void constructPageHeader()
        {
            ConstructAnxHeader(mRepOptions.ClyOffInfo);
        }

        internal void AnxNotes()
        {
            AnxNotes(mRepOptions.Info.AnxNotes);
        }

        internal void constructContent()
        {
            int lCntr = 0;
            double lPrst_Incm = 0;
            double lBpPrs_44ad = 0;
            double lBpPrs_44ae = 0;
            double lBpPrs_44af = 0;
            string lPITyp = string.Empty;
            string tmpItemHeader, lItemPic;

            // Column 0 holds the item letter, column 1 the description, column 2 itemised amounts
            // and column 3 running or total amounts.
            int[] lCols = new int[] { 2, 0, 12, 14 };
            RHAlignment[] lAlgnmnts = new RHAlignment[] { RHAlignment.NA, RHAlignment.NA, RHAlignment.Right, RHAlignment.Right };
            iTable lTbl = ConstructDefinedTable(report, BrileNex.Apps0910.Reports.Report.TblDefaultWidth, lCols, lAlgnmnts);

            // Concatenating the lists in this order makes the letters run through 44AD items
            // first, then 44AE, then 44AF.
            List<Anx_Bp_Pi_Mn> bpPis = new List<Anx_Bp_Pi_Mn>();
            bpPis.AddRange(mRepOptions.Info.MnItems_44AD);
            bpPis.AddRange(mRepOptions.Info.MnItems_44AE);
            bpPis.AddRange(mRepOptions.Info.MnItems_44AF);

            foreach (Anx_Bp_Pi_Mn lRow in bpPis)
            {
                // The gross amount goes in column 2 for 44AD and 44AF; for 44AE it is cleared
                // below, because its gross figures appear inside the deemed income text instead.
                lItemPic = FormatHelper.Num2Pic(lRow.Gross_Amt, 1);
                // lPITyp is not reset per item, so a PI_Modu other than 1, 2 or 3 reuses the
                // previous item's label, or an empty one for the first item.
                if (lRow.PI_Modu.Equals(1))
                {
                    lPITyp = "44AD-Gross Receipt from Civil Constructions";
                }
                else if (lRow.PI_Modu.Equals(2))
                {
                    lPITyp = "44AE-Business of Plying / Hiring / Leasing";
                    lItemPic = string.Empty;
                }
                else if (lRow.PI_Modu.Equals(3))
                {
                    lPITyp = "44AF-Gross Turnover from Retail Business";
                }


                // The letter is taken by position from alphaUpper, so the third item gets the
                // character at index 2.
                tmpItemHeader = FormatHelper.alphaUpper.Substring(lCntr++, 1);
                // With a company name, the letter sits on the name row and is blanked for the type
                // row, so it appears only once per item.
                if (lRow.Co_Name.HasContent())
                {
                    rValues = new string[] { tmpItemHeader, lRow.Co_Name, "", "" };
                    rr = AddRowToTable(rValues, lTbl);
                    tmpItemHeader = "";
                }

                rValues = new string[] { tmpItemHeader, lPITyp, lItemPic, "" };
                rr = AddRowToTable(rValues, lTbl);

                // A 44AE item gets up to two deemed income lines, and each is shown only when its
                // amount is positive. The text displays the gross amount and month count, but the
                // amount printed is the stored Deemd_Incm or Deemd_Incm2, not computed here.
                if (lRow.PI_Modu.Equals(2))
                {
                    if (lRow.Deemd_Incm > 0)
                    {
                        tmpItemHeader = "Deemed Income  (Hvy.= " + lRow.Gross_Amt + " * Months " + lRow.No_Month + ")";
                        rValues = new string[] { "", tmpItemHeader, "", FormatHelper.Num2Pic(lRow.Deemd_Incm, 2) };
                        rr = AddRowToTable(rValues, lTbl);

                    }
                    if (lRow.Deemd_Incm2 > 0)
                    {
                        tmpItemHeader = "Deemed Income  (Crg.= " + lRow.Gross_Amt2 + " * Months " + lRow.No_Month2 + ")";
                        rValues = new string[] { "", tmpItemHeader, "", FormatHelper.Num2Pic(lRow.Deemd_Incm2, 2) };
                        rr = AddRowToTable(rValues, lTbl);

                    }

                    // Scheme totals sum NetValue, the figure after deductions and additions, not
                    // the deemed income.
                    lBpPrs_44ae += lRow.NetValue;
                }
                else
                {
                    rValues = new string[] { "", "Deemed Income", "", FormatHelper.Num2Pic(lRow.Deemd_Incm, 2) };
                    rr = AddRowToTable(rValues, lTbl);
                    
                    // PI_Modu 1 counts toward 44AD and every other non-2 value toward 44AF, so
                    // each item's NetValue lands in exactly one scheme total.
                    if(lRow.PI_Modu.Equals(1))
                        lBpPrs_44ad += lRow.NetValue;
                    else
                        lBpPrs_44af += lRow.NetValue;   
                }

                // With no adjustments the last row added is the item's final figure, so it is
                // marked as the grand total.
                if (lRow.TotDedn == 0 && lRow.TotAddn == 0)
                    rr[3].TotalCell = RTotals.Grand;

                if (lRow.TotDedn > 0)
                {
                    Modu_Expns(lTbl, lRow.IndividualDedns, lRow);
                }

                // The addition block depends on IndividualAddns having entries, while the
                // deduction block depends on TotDedn being positive.
                if (lRow.IndividualAddns.Length > 0)
                {
                    Modu_Incm(lTbl, lRow.IndividualAddns, lRow);

                }

                lPrst_Incm += lRow.NetValue;


            }
            // lCntr counts items listed, so the combined total row appears only when there are two
            // or more.
            if (lCntr > 1)
            {
                rValues = new string[] { "", "T o t a l   Presumtive Income", "", FormatHelper.Num2Pic(lPrst_Incm, 2) };       
                rr = AddRowToTable(rValues, lTbl);
                rr[3].TotalCell = RTotals.Grand;
            }

            // Since every item feeds exactly one scheme total, FnlOrg_BpPI equals the sum of the
            // three scheme values saved after it.
            SaveAsFinalValue("FnlOrg_BpPI", lPrst_Incm, false);
            SaveAsFinalValue("BpPi_44AD", lBpPrs_44ad, false);
            SaveAsFinalValue("BpPi_44AE", lBpPrs_44ae, false);
            SaveAsFinalValue("BpPi_44AF", lBpPrs_44af, false);
        }

        /// <summary>
        /// Draws a dotted-underlined heading, one lettered row per deduction with its amount in
        /// column 2, a TotDedn row, and then the deemed income remaining after deductions.
        /// </summary>
        internal void Modu_Expns(iTable iTbl, Anx_Bp_Pi_Othr[] pOtherItems, Anx_Bp_Pi_Mn pMnItem)
        {

            int lCntr = 0;
            string tmpItemHeader;
            double tmpDeemdIncm = 0;

            rValues = new string[] { "", "Less :- Allowable Expenditures/Deductions", "", "" };
            rr = AddRowToTable(rValues, iTbl);

            (rr[1].Para.Texts[0] as iContent).SetUnderlineProperties(RUnderlineStyle.Dot, '-');

            foreach (Anx_Bp_Pi_Othr lRow in pOtherItems)
            {
                tmpItemHeader = FormatHelper.alphaLower.Substring(lCntr++, 1) + ". " + lRow.O_Name;
                rValues = new string[] { "", tmpItemHeader, FormatHelper.Num2Pic(lRow.O_Amt, 1), "" };
                rr = AddRowToTable(rValues, iTbl);
            }
            rValues = new string[] { "", "", "", FormatHelper.Num2Pic(pMnItem.TotDedn, 2) };
            rr = AddRowToTable(rValues, iTbl);
            // Flags this row as the item total that closes the itemised deduction list.
            rr[2].TotalCell = RTotals.Item;

            // Recomputed from the deemed incomes rather than read from NetValue, e.g. 50000 + 0 -
            // 8000 gives 42000.
            tmpDeemdIncm = pMnItem.Deemd_Incm + pMnItem.Deemd_Incm2 - pMnItem.TotDedn;

            rValues = new string[] { "", "", "", FormatHelper.Num2Pic(tmpDeemdIncm, 2) };
            rr = AddRowToTable(rValues, iTbl);
            // Interim when an addition block is expected to follow, Sub when this is the item's
            // last figure.
            rr[3].TotalCell = pMnItem.TotAddn > 0 ? RTotals.Interim : RTotals.Sub;

        }

        /// <summary>
        /// Mirrors Modu_Expns for additions, but the closing figure is the item's stored NetValue
        /// rather than a value computed here.
        /// </summary>
        internal void Modu_Incm(iTable iTbl, Anx_Bp_Pi_Othr[] pOtherItems, Anx_Bp_Pi_Mn pMnItem)
        {

            int lCntr = 0;
            string tmpItemHeader;

            rValues = new string[] { "", "Add  :- Allowable Income", "", "" };
            rr = AddRowToTable(rValues, iTbl);

            (rr[1].Para.Texts[0] as iContent).SetUnderlineProperties(RUnderlineStyle.Dot, '-');

            foreach (Anx_Bp_Pi_Othr lRow in pOtherItems)
            {
                tmpItemHeader = FormatHelper.alphaLower.Substring(lCntr++, 1) + ". " + lRow.O_Name;
                rValues = new string[] { "", tmpItemHeader, FormatHelper.Num2Pic(lRow.O_Amt, 1), "" };
                rr = AddRowToTable(rValues, iTbl);
            }
            rValues = new string[] { "", "", "", FormatHelper.Num2Pic(pMnItem.TotAddn, 2) };
            rr = AddRowToTable(rValues, iTbl);
            // Flags this row as the item total for the itemised additions.
            rr[2].TotalCell = RTotals.Item;

            rValues = new string[] { "", "", "", FormatHelper.Num2Pic(pMnItem.NetValue, 2) };
            rr = AddRowToTable(rValues, iTbl);
            rr[3].TotalCell = RTotals.Sub;
        }
    }
}
