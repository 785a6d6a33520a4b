/*
 * Builds a register of TDS entries disallowed under section 40(a). These are entries with tax
 * deducted whose linked challan has a TaxPd_toCG_Dt after a cut-off date. DefineLogic writes the
 * header and indexes the challans into mDicDataChlln, then hands off to the section-ordered or
 * deductee-ordered builder. The indexing must come first, because FilterByDisAllwd40a and PrintRow
 * both read that dictionary. Each builder narrows mDeColl and applies the 40(a) filter, then
 * groups the rows two levels deep and prints detail rows with a subtotal per inner group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using iTax0910 = BrileNex.ITax0910;
using Apps0910 = BrileNex.Apps0910;
using eTds0910 = BrileNex.eTds0910;

using abstraction.reporting;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.eTds0910.Reports
{
    class Rep_TdsDisAllwd40a : iTax0910.Reports.iTaxRLogic
    {
        /// <summary>
        /// Options that supply the month, the ordering, the deductee or section selection, and the
        /// entry and challan data.
        /// </summary>
        RoTdsDisAllwd40a mRepOptions = null;

        /// <summary>
        /// All TDS entries from the options, copied in by the constructor; both builders start from
        /// this collection.
        /// </summary>
        Tds_DE_Coll mDeColl = new Tds_DE_Coll();
        /// <summary>
        /// Challans keyed by their Ctr and filled at the start of DefineLogic; an entry reaches its
        /// challan through Chlln_Link, and a repeated Ctr keeps the last challan seen.
        /// </summary>
        Dictionary<int, Tds_Challan> mDicDataChlln = new Dictionary<int, Tds_Challan>();
        internal Rep_TdsDisAllwd40a(RoTdsDisAllwd40a pOptions, Apps0910.Forms.iClientInterface pClient)
            : base(pOptions)
        {
            mRepOptions = pOptions;
            mDeColl.AddRange(mRepOptions.TdsDataInfo.TdsNtrys);
        }
        /// <summary>
        /// Column settings passed with lrc to ConstructDefinedTable; every row this class adds
        /// carries seven values, matching the seven headings in DA_Hdg.
        /// </summary>
        int[] iKSz = { 10, 0, 03, 13, 13, 11, 11};
        RHAlignment[] lrc = { RHAlignment.Default
            , RHAlignment.Default
            , RHAlignment.Center
            , RHAlignment.Right
            , RHAlignment.Right
            , RHAlignment.Right
            , RHAlignment.Right
            , RHAlignment.Right
            , RHAlignment.Right};

        /// <summary>
        /// Last added row and its value array, shared scratch state that the builders, PrintRow and
        /// the subtotal code overwrite in turn.
        /// </summary>
        iRow rr;
        string[] rValues;
        public override void DefineLogic()
        {
            string sforMnth = "";
            // A DA_Mnth of 0 means the whole financial year; any other value is used as a month
            // number, so it must lie in 1–12 for the DateTime below.
            if (mRepOptions.DA_Mnth == 0)
            {
                sforMnth = "For the Financial Year " + ConstantsYears.YearAss;
            }
            else
            {
                // The fixed year only serves to build a date whose month name is printed in upper
                // case.
                DateTime dt = new DateTime(2009, mRepOptions.DA_Mnth, 1);
                sforMnth = "For the month of " + dt.ToString("MMMMM").ToUpper();
            }
            string reportTitle = mRepOptions.ClyAllData.FullName;
            string strAckReceipt = reportTitle;

            string[] strRptHdr = { "Disallowance u/s 40(a) Register", sforMnth };
            ConstructCommonHeader(strAckReceipt, strRptHdr);

            // This must run before either builder, since the 40(a) filter and PrintRow look
            // challans up here.
            foreach (Tds_Challan item in mRepOptions.TdsDataInfo.TdsChlns)
            {
                mDicDataChlln[item.Ctr] = item;
            }

            // Any order other than Section falls through to the deductee layout.
            switch (mRepOptions.DA_Order)
            {
                case eTdsOrder.Section:
                    ConstructContent_Sectn();
                    break;
                default:
                case eTdsOrder.Deductee:
                    ConstructContent_Ddctee();
                    break;
            }
        }

        internal void ConstructContent_Ddctee()
        {

            iTable iTbl = ConstructDefinedTable(report, 100, iKSz, lrc);

            DA_Hdg(iTbl);

            double dAmt, dTot;
            Tds_DE_Coll coll = new Tds_DE_Coll();
            // Partic restricts the register to the one selected deductee; otherwise every entry is
            // considered.
            if (mRepOptions.DA_DdeeSectn == eRepAllPartic.Partic)
            {
                coll = mDeColl.FilterByDdctee(mRepOptions.DA_Ddee_Id);
            }
            else
            {
                coll = mDeColl;
            }

            // Only disallowed entries go forward; if none remain, the table holds just the heading
            // row.
            coll = FilterByDisAllwd40a(coll);
            if (coll.Count > 0)
            {
                coll.SortByDdeeSctnBPdate();
                List<long> lDds = new List<long>();
                // Collects distinct deductee ids in sorted order, skipping entries outside the
                // selected month; a negative DA_Mnth skips every entry, so no groups are printed.
                foreach (Tds_DataNtry r in coll.ToArray())
                {
                    if (mRepOptions.DA_Mnth > 0 && r.Cr_Pay_Date.Month != mRepOptions.DA_Mnth) continue;
                    if (mRepOptions.DA_Mnth < 0) continue;

                    if (!lDds.Contains(r.Ddee_Id))
                    {
                        lDds.Add(r.Ddee_Id);
                    }
                }

                foreach (long item in lDds)
                {
                    Tds_DE_Coll collDdctee = new Tds_DE_Coll();
                    // With no month selected the deductee's whole-year entries are taken;
                    // otherwise the month filter is applied again for this deductee.
                    if (mRepOptions.DA_Mnth == 0)
                    {
                        collDdctee = coll.FilterByDdctee(item);
                    }
                    else
                    {
                        collDdctee = coll.FilterByDdcteeMnth(item, mRepOptions.DA_Mnth);
                    }
                    collDdctee.SortByDdeeSctnBPdate();

                    Tds_MstDdctee mDe = new Tds_MstDdctee();
                    mDe = Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees, item);

                    // Deductee name row, underlined with '-', opens the outer group.
                    rValues = new string[] { mDe.De_Name, "", "", "", "", "", "" };
                    rr = AddRowToTable(rValues, iTbl, 0, 5);
                    rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                    Tds_DataNtry[] tds_DataNtry = collDdctee.ToArray();
                    // Distinct section codes for this deductee, kept in the order the sort left
                    // them.
                    List<string> lSctn = new List<string>();

                    foreach (Tds_DataNtry r in tds_DataNtry)
                    {
                        if (!lSctn.Contains(r.Tds_SectnCd))
                        {
                            lSctn.Add(r.Tds_SectnCd);
                        }
                    }

                    foreach (string s in lSctn)
                    {
                        Tds_MstSectn mStc = new Tds_MstSectn().GetBySectnCd(s);
                        Tds_DE_Coll ddctee = collDdctee.FilterBySectn(s);

                        Tds_DataNtry[] tds_DataNtry1 = ddctee.ToArray();

                        // Totals restart for each section, so each subtotal covers one
                        // deductee-and-section pair.
                        dAmt = 0.0;
                        dTot = 0.0;
                        rValues = new string[] { "", mStc.Tds_Sectn + " - " + mStc.Desc, "", "", "", "", "" };
                        rr = AddRowToTable(rValues, iTbl, 0, 5);
                        rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single,'~');

                        foreach (Tds_DataNtry row in tds_DataNtry1)
                        {
                            PrintRow(row, iTbl);
                            dAmt += row.Cr_Pay_Amt;
                            dTot += row.Tot_TaxSurEcss_Ddctd;
                        }

                        // Subtotal row: for entries of 10000 and 5000 with tax 1000 and 500,
                        // column 3 shows 15000 and column 4 shows 1500, both flagged as SubTotal.
                        rValues = new string[] { "", "", "", FormatHelper.Num2Pic(dAmt), FormatHelper.Num2Pic(dTot), "", "" };
                        rr = AddRowToTable(rValues, iTbl);
                        rr[3].TotalCell = RTotals.SubTotal;
                        rr[4].TotalCell = RTotals.SubTotal;
                    }
                }

            }
        }

        /// <summary>
        /// Mirrors ConstructContent_Ddctee with the levels swapped: sections form the outer groups
        /// (underlined '-'), and deductees within them form the inner groups (underlined '~') that
        /// carry the subtotals.
        /// </summary>
        internal void ConstructContent_Sectn()
        {

            iTable iTbl = ConstructDefinedTable(report, 100, iKSz, lrc);

            DA_Hdg(iTbl);

            double dAmt, dTot;
            Tds_DE_Coll coll = new Tds_DE_Coll();
            if (mRepOptions.DA_DdeeSectn == eRepAllPartic.Partic)
            {
                // Partic restricts the register to the selected section code.
                coll = mDeColl.FilterBySectn(mRepOptions.DA_SectnCd);
            }
            else
            {
                coll = mDeColl;
            }

            coll = FilterByDisAllwd40a(coll);
            if (coll.Count > 0)
            {
                coll.SortBySctnDdeeBPdate();
                List<string> lSctn = new List<string>();
                // Distinct section codes in sorted order, limited to the selected month; a
                // negative DA_Mnth leaves the list empty.
                foreach (Tds_DataNtry r in coll)
                {
                    if (mRepOptions.DA_Mnth > 0 && r.Cr_Pay_Date.Month != mRepOptions.DA_Mnth) continue;
                    if (mRepOptions.DA_Mnth < 0) continue;

                    if (!lSctn.Contains(r.Tds_SectnCd))
                    {
                        lSctn.Add(r.Tds_SectnCd);
                    }
                }

                foreach (string item in lSctn)
                {
                    Tds_MstSectn mStc = new Tds_MstSectn().GetBySectnCd(item);
                    Tds_DE_Coll collSctn = new Tds_DE_Coll();
                    // Month 0 takes the whole year for the section; otherwise only entries of that
                    // month are kept.
                    if (mRepOptions.DA_Mnth == 0)
                    {
                        collSctn = coll.FilterBySectn(item);
                    }
                    else
                    {
                        collSctn = coll.FilterBySectnMnth(item, mRepOptions.DA_Mnth);
                    }
                    collSctn.SortBySctnDdeeBPdate();

                    rValues = new string[] { "", mStc.Tds_Sectn + " - " + mStc.Desc, "", "", "", "", "" };
                    rr = AddRowToTable(rValues, iTbl, 0, 5);
                    rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single,'-');

                    Tds_DataNtry[] tds_DataNtry = collSctn.ToArray();
                    // Distinct deductees within this section, in sorted order.
                    List<long> lDds = new List<long>();

                    foreach (Tds_DataNtry r in tds_DataNtry)
                    {
                        if (!lDds.Contains(r.Ddee_Id))
                        {
                            lDds.Add(r.Ddee_Id);
                        }
                    }

                    foreach (long l in lDds)
                    {
                        Tds_DE_Coll Rows = collSctn.FilterByDdctee(l);

                        Tds_DataNtry[] tds_DataNtry1 = Rows.ToArray();

                        dAmt = 0.0;
                        dTot = 0.0;
                        Tds_MstDdctee mDe = new Tds_MstDdctee();
                        mDe = Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees, l);
                        rValues = new string[] { mDe.De_Name, "", "", "", "", "", "" };
                        rr = AddRowToTable(rValues, iTbl, 0, 5);
                        rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single,'~');
                        foreach (Tds_DataNtry row in tds_DataNtry1)
                        {
                            PrintRow(row, iTbl);
                            dAmt += row.Cr_Pay_Amt;
                            dTot += row.Tot_TaxSurEcss_Ddctd;
                        }

                        // Per-deductee subtotal of amount and tax in columns 3 and 4.
                        rValues = new string[] { "", "", "", FormatHelper.Num2Pic(dAmt), FormatHelper.Num2Pic(dTot), "", "" };
                        rr = AddRowToTable(rValues, iTbl);
                        rr[3].TotalCell = RTotals.SubTotal;
                        rr[4].TotalCell = RTotals.SubTotal;
                    }
                }
            }
        }

        /// <summary>
        /// Due date for depositing tax on a credit/payment date: 30 September of EYr for March
        /// entries, otherwise the 7th of the next month. For example, 15 June 2008 gives 7 July
        /// 2008, while a December date rolls over to 7 January of EYr.
        /// </summary>
        private DateTime GiveDueDate(DateTime pDate)
        {
            DateTime dueDt = new DateTime(ConstantsYears.EYr, 9, 30);
            if (pDate.Month != 3)
            {
                int preDueMnth = pDate.Month == 12 ? 1 : pDate.Month + 1;
                int preDueYr = pDate.Month == 12 ? ConstantsYears.EYr : pDate.Year;
                dueDt = new DateTime(preDueYr, preDueMnth, 7);
            }
            return dueDt;
        }

        #region Print routines

        /// <summary>
        /// Prints one detail row; the type column indexes TdsNtryType.sValue by Ntry_Type, and the
        /// last column shows the paid date of the challan found through Chlln_Link.
        /// </summary>
        private void PrintRow(Tds_DataNtry pRowDe, iTable iTbl)
        {
            Tds_Challan mChln = new Tds_Challan();
            mDicDataChlln.TryGetValue(pRowDe.Chlln_Link, out mChln);

            rValues = new string[] {
                pRowDe.Cr_Pay_Date_Str 
                        ,pRowDe.Nrrtn
                        ,TdsNtryType.sValue[pRowDe.Ntry_Type]
                        , FormatHelper.Num2Pic(pRowDe.Cr_Pay_Amt)
                        , FormatHelper.Num2Pic(pRowDe.Tot_TaxSurEcss_Ddctd)
                        , UtilsDate.DateToString(GiveDueDate(pRowDe.Cr_Pay_Date))
                        , UtilsDate.DateToString(mChln.TaxPd_toCG_Dt)
                        };
            rr = AddRowToTable(rValues, iTbl);
        }

        /// <summary>
        /// Column heading row, drawn with RBorders.BT and added before any content.
        /// </summary>
        private void DA_Hdg(iTable iTbl)
        {
            string[] rValues = { "Date"
                        ,"Narration"
                        ,"Typ"
                        ,"Cr/Pay-Amount"
                        ,"Total Tax"
                        ,"TDS Payment Due Date"
                        ,"TDS Paid Date" };
            iRow r = AddRowToTable(rValues, iTbl);
            r.Borders = RBorders.BT;
        }

        #endregion

     
        /// <summary>
        /// Keeps entries with positive tax deducted and a nonzero challan link whose challan
        /// TaxPd_toCG_Dt is later than the limit. The limit is 31 March of EYr, or 30 September of
        /// EYr for March entries; for example, a March entry paid on 15 October is kept, but one
        /// paid on 20 September is not.
        /// </summary>
        private Tds_DE_Coll FilterByDisAllwd40a(Tds_DE_Coll pDataColl)
        {
           Tds_DE_Coll colDE = new Tds_DE_Coll();
            foreach (Tds_DataNtry item in pDataColl)
	        {
                if(item.Tot_TaxSurEcss_Ddctd<= 0) continue;
                if(item.Chlln_Link == 0) continue;
                
                Tds_Challan mChln = null;
                // An unknown challan link falls back to a new Tds_Challan, so its default
                // TaxPd_toCG_Dt decides the comparison.
                if (!mDicDataChlln.TryGetValue(item.Chlln_Link, out mChln))
                {
                    mChln = new Tds_Challan();
                }
                DateTime lLimit = new DateTime(ConstantsYears.EYr, 3, 31);
                if (item.Cr_Pay_Date.Month == 3)
                {
                    lLimit = new DateTime(ConstantsYears.EYr, 9, 30);
                }
                if (mChln.TaxPd_toCG_Dt > lLimit)
                {
                    colDE.Add(item);
                };
	        }

            return colDE;
        }
    }
}
