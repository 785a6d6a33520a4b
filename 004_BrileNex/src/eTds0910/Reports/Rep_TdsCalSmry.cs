/*
 * Builds a TDS calculation summary from deductee entries only. After a header for the year or the
 * month, TCS_Order picks one of two layouts. The deductee layout shows one subtotal line per
 * section for each deductee; the section layout shows one line per deductee for each section. In
 * both layouts, a group key is kept only if it has at least one entry in the chosen month (any
 * month when the value is 0) with a positive total deducted amount. Each group then re-filters its
 * entries, prints its lines and ends with a "Total -->" row. When TCS_DdeeSectn is Partic, entries
 * are first narrowed to one deductee or one section, depending on the layout.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;

using BrileNex.Apps0910.Library;

using BrileNex.ITax0910.Reports;

using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

using abstraction.reporting;
#endregion

namespace BrileNex.eTds0910.Reports
{
    class Rep_TdsCalSmry : iTaxRLogic
    {
        #region Variables

        private iRow rr;
        private String[] rValues;

        private RoTdsCalSmry mRepOptions = null;
        private Tds_DE_Coll mDeColl = new Tds_DE_Coll();

        /// <summary>
        /// The six widths and the alignments in lrc pair by position with the six cells that each
        /// row and TC_Hdg supply. Both layouts share them.
        /// </summary>
        private int[] iKSz = new int[] { 0, 13, 13, 10, 10, 10};
        /// <summary>
        /// Align definition
        /// </summary>
        private RHAlignment[] lrc = new RHAlignment[]
            { RHAlignment.Left, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right,
             RHAlignment.Right, RHAlignment.Right};

        #endregion
        #region Constructors
        /// <summary>
        /// TdsDataInfo must be set on the options before this point, because its entries are read
        /// at once.
        /// </summary>
        internal Rep_TdsCalSmry(RoTdsCalSmry pOptions, BrileNex.Apps0910.Forms.iClientInterface pClient)
            : base((BrileNex.Apps0910.Reports.ReportOptionsBasic)pOptions)
        {
            mRepOptions = pOptions;
            mDeColl.AddRange(mRepOptions.TdsDataInfo.TdsNtrys);
        }
        #endregion
        #region iRep Members

        public override void DefineLogic()
        {
            String sFinYear = "";
            DateTime dt;

            // Same month rule as the header logic elsewhere: 0 gives the financial year text, and
            // 1 to 12 gives the upper-case month name.
            if (mRepOptions.TCS_Mnth == 0)
                sFinYear = "For the Financial Year " + BrileNex.Apps0910.Library.ConstantsYears.YearAss;
            else
            {
                dt = new DateTime(2009, mRepOptions.TCS_Mnth, 1);
                sFinYear = "For the month of " + dt.ToString("MMMMM").ToUpper();
            }

            //add head1
            ConstructCommonHeader(mRepOptions.ClyAllData.FullName,
                new String[] { "TDS Calculation Summary", sFinYear });

            // Section order builds the section-first layout. Deductee order, and any other value,
            // falls through to the deductee-first layout.
            switch (mRepOptions.TCS_Order)
            {
                case eTdsOrder.Section:
                    ConstructContent_Sectn();
                    break;
                case eTdsOrder.Deductee:
                default:
                    ConstructContent_Ddctee();
                    break;
            }
        }

        #region construct section
        /// <summary>
        /// Deductee-first layout: each qualifying deductee gets an underlined name row, one summed
        /// row per section it has entries in, and a total row.
        /// </summary>
        internal void ConstructContent_Ddctee()
        {
            iTable tbl = ConstructDefinedTable(report, 90, iKSz, lrc);
            TC_Hdg(tbl);

            Tds_DE_Coll deFlc = new Tds_DE_Coll();
            // The empty collection created above is replaced in both branches. Partic narrows
            // entries to the single deductee TCS_Ddee_Id.
            if (mRepOptions.TCS_DdeeSectn == eRepAllPartic.Partic)
                deFlc = mDeColl.FilterByDdctee(mRepOptions.TCS_Ddee_Id);
            else
                deFlc = mDeColl;
            

            // With no entries, only the heading row is written.
            if (deFlc.Count > 0)
            {
                deFlc.SortByDdeeSctnBPdate();

                //filter deductees
                List<long> ddeeIds = new List<long>();
                // A deductee qualifies through any single entry in the month that has a positive
                // total deducted amount. The order of ids follows the deductee-section-date sort.
                foreach (Tds_DataNtry dnD in deFlc.ToArray())
                {
                    if (((mRepOptions.TCS_Mnth > 0 && dnD.Cr_Pay_Date.Month == mRepOptions.TCS_Mnth)
                        || (mRepOptions.TCS_Mnth == 0)) && dnD.Tot_TaxSurEcss_Ddctd > 0)
                        if (!ddeeIds.Contains(dnD.Ddee_Id))
                            ddeeIds.Add(dnD.Ddee_Id);
                }

                Tds_DE_Coll deColl;
                Tds_MstDdctee mDdee;
                Tds_DataNtry[] DNs;
                List<String> sctns;

                double amt_crp_pay = 0;
                double amt_ded = 0, amt_tax = 0, amt_surchrg = 0, amt_ecss = 0;

                foreach (Int64 deid in ddeeIds)
                {
                    deColl = new Tds_DE_Coll();
                    // With month 0, entries are filtered by deductee only. Otherwise they are
                    // filtered by both deductee and month, so other months' entries stay out of
                    // the sums.
                    if (mRepOptions.TCS_Mnth == 0)
                        deColl = deFlc.FilterByDdctee(deid, true);
                    else
                        deColl = deFlc.FilterByDdcteeMnth(deid, mRepOptions.TCS_Mnth, true);
                    deColl.SortByDdeeSctnBPdate();

                    mDdee = new Tds_MstDdctee();
                    // The name comes from the Mst_Ddctees master list; the instance created on the
                    // line above is overwritten.
                    mDdee = Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees, deid);

                    rValues = new String[] { mDdee.De_Name, "", "", "" , "", ""};
                    rr = AddRowToTable(rValues, tbl, 0, 3);
                    rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Solid, '-');
                    DNs = deColl.ToArray();
                    sctns = new List<String>();
                    // Section codes are collected once each, in the order they appear in this
                    // deductee's sorted entries.
                    foreach (Tds_DataNtry dnD in DNs)
                        if (!sctns.Contains(dnD.Tds_SectnCd))
                            sctns.Add(dnD.Tds_SectnCd);

                    // These totals are reset for each deductee, so each total row covers one
                    // deductee only.
                    amt_crp_pay = 0;
                    amt_ded = 0; amt_tax = 0; amt_surchrg = 0; amt_ecss = 0;

                    foreach (String scdD in sctns)
                    {
                        Tds_MstSectn mSecn = new Tds_MstSectn().GetBySectnCd(scdD);
                        Tds_DE_Coll deSctn = deColl.FilterBySectn(scdD);
                        DNs = deSctn.ToArray();
                        // Each entry adds to both the section sums and the deductee totals, so the
                        // total row equals the sum of the section rows. For example, section rows
                        // of 3000 and 500 in the first amount column give a total of 3500.
                        double amtc = 0, amtd = 0, amtt = 0, amts = 0, amte = 0;
                        foreach (Tds_DataNtry dnD in DNs)
                        {
                            amtc += dnD.Cr_Pay_Amt;
                            amtd += dnD.Tot_TaxSurEcss_Ddctd;
                            amtt += dnD.Amt_Tds;
                            amts += dnD.Amt_Surchrg;
                            amte += dnD.Amt_ECss;

                            amt_crp_pay += dnD.Cr_Pay_Amt;
                            amt_ded += dnD.Tot_TaxSurEcss_Ddctd;
                            amt_tax += dnD.Amt_Tds;
                            amt_surchrg += dnD.Amt_Surchrg;
                            amt_ecss += dnD.Amt_ECss;
                        }

                        rValues = new String[] { mSecn.Tds_Sectn + " - " + mSecn.Desc,
                            FormatHelper.Num2Pic(amtc, 2), 
                            FormatHelper.Num2Pic(amtd,2), 
                            FormatHelper.Num2Pic(amtt ,2),
                             FormatHelper.Num2Pic(amts, 2), 
                            FormatHelper.Num2Pic(amte, 2)};
                        rr = AddRowToTable(rValues, tbl);
                    }

                    rValues = new String[] { "  Total -->", 
                        FormatHelper.Num2Pic(amt_crp_pay, 2),
                        FormatHelper.Num2Pic(amt_ded, 2), 
                        FormatHelper.Num2Pic(amt_tax, 2), 
                        FormatHelper.Num2Pic(amt_surchrg, 2), FormatHelper.Num2Pic(amt_ecss, 2)};
                    rr = AddRowToTable(rValues, tbl);
                    // The five amount cells of the total row are flagged RTotals.AddOn; the label
                    // cell is not.
                    rr[1].TotalCell = RTotals.AddOn;
                    rr[2].TotalCell = RTotals.AddOn;
                    rr[3].TotalCell = RTotals.AddOn;
                    rr[4].TotalCell = RTotals.AddOn;
                    rr[5].TotalCell = RTotals.AddOn;
                }
            }
        }

        /// <summary>
        /// Section-first layout, the mirror of the deductee layout: each qualifying section gets an
        /// underlined title row, one summed row per deductee, and a total row.
        /// </summary>
        internal void ConstructContent_Sectn()
        {
            iTable tbl = ConstructDefinedTable(report, 90, iKSz, lrc);
            TC_Hdg(tbl);

            Tds_DE_Coll deFlc = new Tds_DE_Coll();
            // In this layout, Partic narrows entries to the single section TCS_SectnCd instead of
            // a deductee.
            if (mRepOptions.TCS_DdeeSectn == eRepAllPartic.Partic)
                deFlc = mDeColl.FilterBySectn(mRepOptions.TCS_SectnCd);
            else
                deFlc = mDeColl;

            if (deFlc.Count > 0)
            {
                deFlc.SortBySctnDdeeBPdate();

                List<String> sctns = new List<string>();
                // A section qualifies through any single entry in the month that has a positive
                // total deducted amount. The order of sections follows the section-deductee-date
                // sort.
                foreach (Tds_DataNtry dnD in deFlc)
                {
                    if (((mRepOptions.TCS_Mnth > 0 && dnD.Cr_Pay_Date.Month == mRepOptions.TCS_Mnth)
                        || (mRepOptions.TCS_Mnth == 0)) && dnD.Tot_TaxSurEcss_Ddctd > 0)
                        if (!sctns.Contains(dnD.Tds_SectnCd))
                            sctns.Add(dnD.Tds_SectnCd);
                }

                Tds_MstSectn mSecn;
                Tds_DE_Coll deColl;
                Tds_DataNtry[] dnDs;
                List<Int64> ddeeIds;

                double amt_crp_pay = 0;
                double amt_ded = 0, amt_tax = 0, amt_surchrg = 0, amt_ecss = 0;

                foreach (String scdD in sctns)
                {
                    mSecn = new Tds_MstSectn().GetBySectnCd(scdD);
                    deColl = new Tds_DE_Coll();
                    // With month 0, entries are filtered by section only. Otherwise they are
                    // filtered by section and month, so the deductee rows below already hold only
                    // that month's entries.
                    if (mRepOptions.TCS_Mnth == 0)
                        deColl = deFlc.FilterBySectn(scdD, true);
                    else
                        deColl = deFlc.FilterBySectnMnth(scdD, mRepOptions.TCS_Mnth, true);
                    deColl.SortBySctnDdeeBPdate();

                    rValues = new String[] { mSecn.Tds_Sectn + " - " + mSecn.Desc, "", "", "", "", "" };
                    rr = AddRowToTable(rValues, tbl, 0, 3);
                    rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Solid, '-');
                    dnDs = deColl.ToArray();
                    ddeeIds = new List<long>();
                    // Deductee ids are taken once each from this section's sorted entries, so rows
                    // follow deductee order within the section.
                    foreach (Tds_DataNtry dnD in dnDs)
                        if (!ddeeIds.Contains(dnD.Ddee_Id))
                            ddeeIds.Add(dnD.Ddee_Id);

                    amt_crp_pay = 0;
                    amt_ded = 0; amt_tax = 0; amt_surchrg = 0; amt_ecss = 0;

                    foreach (Int64 dId in ddeeIds)
                    {
                        // No month filter is needed here, because deColl was already narrowed to
                        // the month when one was chosen.
                        Tds_DE_Coll deDdee = deColl.FilterByDdctee(dId);
                        dnDs = deDdee.ToArray();
                        double amtc = 0, amtd = 0, amtt = 0, amts = 0, amte = 0;
                        Tds_MstDdctee mDdee = new Tds_MstDdctee();
                        mDdee = Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees, dId);
                        foreach (Tds_DataNtry dnD in dnDs)
                        {
                            amtc += dnD.Cr_Pay_Amt;
                            amtd += dnD.Tot_TaxSurEcss_Ddctd;
                            amtt += dnD.Amt_Tds;
                            amts += dnD.Amt_Surchrg;
                            amte += dnD.Amt_ECss;

                            // Each entry adds to both the deductee row and the section totals, so
                            // the total row equals the sum of the deductee rows printed above it.
                            amt_crp_pay += dnD.Cr_Pay_Amt;
                            amt_ded += dnD.Tot_TaxSurEcss_Ddctd;
                            amt_tax += dnD.Amt_Tds;
                            amt_surchrg += dnD.Amt_Surchrg;
                            amt_ecss += dnD.Amt_ECss;
                        }

                        rValues = new String[] { mDdee.De_Name,
                            FormatHelper.Num2Pic(amtc, 2), 
                            FormatHelper.Num2Pic(amtd,2), 
                            FormatHelper.Num2Pic(amtt ,2),
                             FormatHelper.Num2Pic(amts, 2), 
                            FormatHelper.Num2Pic(amte, 2)};
                        rr = AddRowToTable(rValues, tbl);
                    }

                    rValues = new String[] { "  Total -->", 
                        FormatHelper.Num2Pic(amt_crp_pay, 2),
                        FormatHelper.Num2Pic(amt_ded, 2), 
                        FormatHelper.Num2Pic(amt_tax, 2), 
                        FormatHelper.Num2Pic(amt_surchrg, 2), FormatHelper.Num2Pic(amt_ecss, 2)};
                    rr = AddRowToTable(rValues, tbl);
                    rr[1].TotalCell = RTotals.AddOn;
                    rr[2].TotalCell = RTotals.AddOn;
                    rr[3].TotalCell = RTotals.AddOn;
                    rr[4].TotalCell = RTotals.AddOn;
                    rr[5].TotalCell = RTotals.AddOn;
                }
            }
        }
        #endregion
        #region helpers
        /// <summary>
        /// The heading's first label names the outer grouping: "Section Name" for section order,
        /// otherwise "Deductee Name". It uses the same TCS_Order test as DefineLogic.
        /// </summary>
        private void TC_Hdg(iTable iTbl)
        {
            String[] src = new String[] { "Deductee Name", "Cr/Pay-Amount", "Total Tax", "Tax", "Surcharge", "Edu.Cess" };
            src[0] = (mRepOptions.TCS_Order.Equals(BrileNex.eTds0910.Library.eTdsOrder.Section)) ? "Section Name" : src[0];


            iRow rH = AddRowToTable(src, iTbl);
            rH.Borders = RBorders.All;
        }
        #endregion
        #endregion
    }
}
