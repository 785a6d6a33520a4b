/*
 * Builds a register of tax entries that pass the "deducted but not paid" filter, grouped either by
 * deductee and then section, or by section and then deductee, with a subtotal row after each inner
 * group. The constructor gathers the entries once. DefineLogic then writes the common header and
 * hands off to one of two content builders. Each builder filters the entries, collects the
 * distinct outer keys in sorted first-seen order and walks their inner groups, printing detail
 * rows through PrintRow. The rr and rValues fields are shared scratch state that every row-adding
 * step overwrites. A second class holds options for a text-file output and derives its logical
 * file name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BrileNex.ITax0910.Reports;
using BrileNex.Apps0910.Forms;
using tax = BrileNex.eTds0910.Data;
using abstraction.reporting;
using BrileNex.Apps0910.Library;

namespace BrileNex.eTds0910.Reports
{
    /// <summary>
    /// Report logic that lays out the not-paid register as a single nine-column table, using the
    /// options object for filters, ordering, month and master data.
    /// </summary>
    class Rep_TdsDdctdNotPd : iTaxRLogic
    {
        /// <summary>
        /// Holds the most recently added row; each AddRowToTable call replaces it, so it is only
        /// valid until the next row is added.
        /// </summary>
        private iRow rr;
        private String[] rValues;
        RoTdsDdctdNotPd mRepOptions = null;
        tax.Tds_DE_Coll mDeColl = new tax.Tds_DE_Coll();

        /// <summary>
        /// Nine entries, one per table column, in the same order as the headings in TC_Hdg and the
        /// values in PrintRow; lrc gives the matching alignment for each column.
        /// </summary>
        int[] iKSz = new int[] { 10, 0, 3, 13, 7, 13, 10, 10, 13 };
        RHAlignment[] lrc = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Center, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right };

        internal Rep_TdsDdctdNotPd(RoTdsDdctdNotPd pOptions, iClientInterface pClient)
            : base(pOptions)
        {
            mRepOptions = pOptions;
            // Entries are gathered once here; both content builders filter from mDeColl and do not
            // read the options' entry list again.
            mDeColl.AddRange(mRepOptions.TdsDataInfo.TdsNtrys);
        }

        public override void DefineLogic()
        {
            String strRepTitle = "";
            DateTime date1 = new DateTime();
            // A month of 0 means the whole year; any other value is used as a month number, and
            // DateTime throws ArgumentOutOfRangeException unless it is 1 to 12.
            if (mRepOptions.TDN_Mnth == 0)
            {
                strRepTitle = "For the Financial Year " + BrileNex.Apps0910.Library.ConstantsYears.YearAss;
            }
            else
            {
                // The year only serves to build a date for the month name, e.g. TDN_Mnth 4 gives
                // "APRIL" in the title.
                date1 = new DateTime(2009, mRepOptions.TDN_Mnth, 1);
                strRepTitle = "For the month of " + date1.ToString("MMMMM").ToUpper();
            }

            ConstructCommonHeader(mRepOptions.ClyAllData.FullName,
               "TDS Deducted But Not Paid Register", strRepTitle);
            // Section order takes the section-first layout; Deductee and any other value fall
            // through to the deductee-first layout.
            switch (mRepOptions.TDN_Order)
            {
                case Library.eTdsOrder.Section: ConstructContent_Sectn(); break;
                case Library.eTdsOrder.Deductee:
                default: ConstructContent_Ddctee(); break;
            }
        }

        /// <summary>
        /// Deductee-first layout: a name row per deductee, a section row per section under it, that
        /// section's detail rows, then a subtotal row for that deductee and section pair.
        /// </summary>
        internal void ConstructContent_Ddctee()
        {
            iTable curTbl = ConstructDefinedTable(report, 110, iKSz, lrc);
            TC_Hdg(curTbl);

            double totpaid = 0, totTds = 0, totsur = 0, totecs = 0, totshec = 0, totTot = 0;
            tax.Tds_DE_Coll lColl = new tax.Tds_DE_Coll();
            // "Partic" narrows the register to the single deductee in TDN_Ddee_Id; otherwise every
            // gathered entry is considered.
            if (mRepOptions.TDN_DdeeSectn==Library.eRepAllPartic.Partic)
            {
                lColl = mDeColl.FilterByDdctee(mRepOptions.TDN_Ddee_Id);
            }
            else
            {
                lColl = mDeColl;
            }
            // Only entries passing the not-paid filter remain; if none do, the table ends after
            // its heading row.
            lColl = lColl.FilterByTdsDdctdNotPd();
            if (lColl.Count > 0)
            {
                // Sorting first makes lDdctees below list deductees in the sort order, since each
                // id is added at its first appearance.
                lColl.SortByDdeeSctnBPdate();
                List<Int64> lDdctees = new List<Int64>();
                foreach (tax.Tds_DataNtry objDE1 in (lColl.ToArray()))
                {
                    tax.Tds_DataNtry objDE = objDE1;
                    // With a month chosen, only entries whose Cr_Pay_Date falls in that month
                    // count, so a deductee with no entries in that month gets no group at all.
                    if ((mRepOptions.TDN_Mnth > 0 && objDE.Cr_Pay_Date.Month == mRepOptions.TDN_Mnth) || mRepOptions.TDN_Mnth == 0)
                    {
                        if (!lDdctees.Contains(objDE.Ddee_Id))
                        {
                            lDdctees.Add(objDE.Ddee_Id);
                        }
                    }
                }
                foreach (Int64 intDID in lDdctees)
                {
                    tax.Tds_DE_Coll tDC = new tax.Tds_DE_Coll();
                    // The month filter is applied again per deductee, so entries from other months
                    // are kept out of the group's rows and totals.
                    if (mRepOptions.TDN_Mnth == 0)
                    {
                        tDC = lColl.FilterByDdctee(intDID);
                    }
                    else
                    {
                        tDC = lColl.FilterByDdcteeMnth(intDID, mRepOptions.TDN_Mnth);
                    }
                    tDC.SortByDdeeSctnBPdate();
                    tax.Tds_MstDdctee ddctee = new tax.Tds_MstDdctee();
                    ddctee = BrileNex.eTds0910.Data.Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees,intDID);
                    rValues = new string[] { ddctee.De_Name, "", "", "", "", "", "","","" };
                    // Deductee name row, underlined with '-'; in this layout section rows use '~',
                    // the reverse of the section-first layout.
                    rr = AddRowToTable(rValues, curTbl, 0, 6);
                    rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Lines, '-');
                    tax.Tds_DataNtry[] dNArr = tDC.ToArray();
                    // Sections are collected in first-seen order from the deductee's sorted
                    // entries, so each one becomes a single group even if its entries were
                    // scattered.
                    List<String> lSctns = new List<string>();
                    foreach (tax.Tds_DataNtry objSctn1 in dNArr)
                    {
                        tax.Tds_DataNtry objSctn = objSctn1;
                        if (!lSctns.Contains(objSctn.Tds_SectnCd))
                        {
                            lSctns.Add(objSctn.Tds_SectnCd);
                        }
                    }
                    foreach (String strSectnCd in lSctns)
                    {
                        tax.Tds_MstSectn objSect = new tax.Tds_MstSectn().GetBySectnCd(strSectnCd);
                        tax.Tds_DE_Coll tDSCE = tDC.FilterBySectn(strSectnCd);
                        tax.Tds_DataNtry[] dNSCEArr = tDSCE.ToArray();
                        // Totals are reset for each section, so a subtotal covers only one
                        // deductee and section pair and never the deductee as a whole.
                        totpaid = 0; totTds = 0; totsur = 0; totecs = 0; totshec = 0;totTot=0;
                        rValues = new string[] { "", objSect.Tds_Sectn + " - " + objSect.Desc, "", "", "", "", "", "", "" };
                        rr = AddRowToTable(rValues, curTbl, 0, 6);
                        rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Lines, '~');
                        foreach (tax.Tds_DataNtry objDE in dNSCEArr)
                        {
                            PrintRow(objDE, curTbl);
                            totpaid += objDE.Cr_Pay_Amt;
                            totTds += objDE.Amt_Tds;
                            totsur += objDE.Amt_Surchrg;
                            totecs += objDE.Amt_ECss;
                            totshec += objDE.Amt_ECssSH;
                            totTot += objDE.Tot_TaxSurEcss_Ddctd;
                        }
                        // Subtotal columns line up with the headings: 3 Cr/Pay amount, 5 Tds, 6
                        // Surcharge, 7 Ecss, 8 Total Tax; Tax % is left blank. For example, two
                        // rows paying 1000 and 500 give 1500 in column 3.
                        rValues = new string[] { "","","",
                                FormatHelper.Num2Pic(totpaid, 2),"",FormatHelper.Num2Pic(totTds, 2),FormatHelper.Num2Pic(totsur, 2),FormatHelper.Num2Pic(totecs, 2),
                                FormatHelper.Num2Pic(totTot, 2) };
                        rr = AddRowToTable(rValues, curTbl);
                        // Only the five summed columns are flagged as total cells.
                        rr[3].TotalCell = RTotals.Total;
                        rr[5].TotalCell = RTotals.Total;
                        rr[6].TotalCell = RTotals.Total;
                        rr[7].TotalCell = RTotals.Total;
                        rr[8].TotalCell = RTotals.Total;
                    }
                }
            }
        }

        /// <summary>
        /// Section-first layout: the same steps as ConstructContent_Ddctee with the two keys
        /// swapped, giving a section row, then per deductee a name row, detail rows and a subtotal
        /// row.
        /// </summary>
        internal void ConstructContent_Sectn()
        {
            iTable curTbl = ConstructDefinedTable(report, 110, iKSz, lrc);
            TC_Hdg(curTbl);

            double totpaid = 0, totTds = 0, totsur = 0, totecs = 0, totshec = 0,totTot=0;
            tax.Tds_DE_Coll lColl = new tax.Tds_DE_Coll();
            if (mRepOptions.TDN_DdeeSectn==Library.eRepAllPartic.Partic)
            {
                // "Partic" narrows the register to the one section code in TDN_SectnCd; otherwise
                // every gathered entry is considered.
                lColl = mDeColl.FilterBySectn(mRepOptions.TDN_SectnCd);
            }
            else
            {
                lColl = mDeColl;
            }
            lColl = lColl.FilterByTdsDdctdNotPd();
            if (lColl.Count > 0)
            {
                // Sorting by section, then deductee, then date fixes the first-seen order used to
                // build lSctns.
                lColl.SortBySctnDdeeBPdate();
                List<String> lSctns = new List<string>();
                foreach (tax.Tds_DataNtry objDE1 in lColl)
                {
                    tax.Tds_DataNtry objDE = objDE1;
                    // With a month chosen, sections that have no entries in that month are left
                    // out entirely.
                    if ((mRepOptions.TDN_Mnth > 0 && objDE.Cr_Pay_Date.Month == mRepOptions.TDN_Mnth) || mRepOptions.TDN_Mnth == 0)
                    {
                        if (!lSctns.Contains(objDE.Tds_SectnCd))
                        {
                            lSctns.Add(objDE.Tds_SectnCd);
                        }
                    }
                }
                foreach (String intSectnCd in lSctns)
                {
                    tax.Tds_MstSectn objSect = new tax.Tds_MstSectn().GetBySectnCd(intSectnCd);
                    tax.Tds_DE_Coll tDC = new tax.Tds_DE_Coll();
                    if (mRepOptions.TDN_Mnth == 0)
                    {
                        tDC = lColl.FilterBySectn(intSectnCd);
                    }
                    else
                    {
                        // The month filter is applied again per section, so only that month's
                        // entries reach the deductee groups and subtotals.
                        tDC = lColl.FilterBySectnMnth(intSectnCd, mRepOptions.TDN_Mnth);
                    }
                    tDC.SortBySctnDdeeBPdate();
                    
                    rValues = new string[] { "", objSect.Tds_Sectn + " - " + objSect.Desc, "", "", "", "", "", "", "" };
                    rr = AddRowToTable(rValues, curTbl, 0, 6);
                    rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Lines, '-');
                    tax.Tds_DataNtry[] dNArr = tDC.ToArray();
                    // Deductees are collected in first-seen order within the section's sorted
                    // entries, giving one group per deductee.
                    List<Int64> lDdctees = new List<Int64>();
                    foreach (tax.Tds_DataNtry objSctn1 in dNArr)
                    {
                        tax.Tds_DataNtry objSctn = objSctn1;
                        if (!lDdctees.Contains(objSctn.Ddee_Id))
                        {
                            lDdctees.Add(objSctn.Ddee_Id);
                        }
                    }
                    foreach (Int64 intDID in lDdctees)
                    {
                        tax.Tds_DE_Coll tDDE = tDC.FilterByDdctee(intDID);
                        tax.Tds_DataNtry[] dNDDEArr = tDDE.ToArray();
                        // Totals are reset for each deductee, so each subtotal covers one section
                        // and deductee pair.
                        totpaid = 0; totTds = 0; totsur = 0; totecs = 0; totshec = 0;totTot=0;
                        tax.Tds_MstDdctee lDe = new tax.Tds_MstDdctee();
                        lDe = BrileNex.eTds0910.Data.Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees,intDID);
                        rValues = new string[] { lDe.De_Name, "", "", "", "", "", "", "", "" };
                        rr = AddRowToTable(rValues, curTbl, 0, 6);
                        rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Lines, '~');
                        foreach (tax.Tds_DataNtry objDE in dNDDEArr)
                        {
                            PrintRow(objDE, curTbl);
                            totpaid += objDE.Cr_Pay_Amt;
                            totTds += objDE.Amt_Tds;
                            totsur += objDE.Amt_Surchrg;
                            totecs += objDE.Amt_ECss;
                            totshec += objDE.Amt_ECssSH;
                            totTot += objDE.Tot_TaxSurEcss_Ddctd;
                        }
                        rValues = new string[] { "","","",
                            FormatHelper.Num2Pic(totpaid, 2),"",FormatHelper.Num2Pic(totTds, 2),FormatHelper.Num2Pic(totsur, 2),FormatHelper.Num2Pic(totecs, 2),
                            FormatHelper.Num2Pic(totTot, 2) };
                        rr = AddRowToTable(rValues, curTbl);
                        rr[3].TotalCell = RTotals.Total;
                        rr[5].TotalCell = RTotals.Total;
                        rr[6].TotalCell = RTotals.Total;
                        rr[7].TotalCell = RTotals.Total;
                        rr[8].TotalCell = RTotals.Total;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one detail row in heading order; the entry type is shown by indexing
        /// TdsNtryType.sValue with Ntry_Type, so that value must be a valid index into that array.
        /// </summary>
        private void PrintRow(tax.Tds_DataNtry pRowDe, iTable iTbl)
        {
            rValues = new string[] { 
                    pRowDe.Cr_Pay_Date_Str,
                    pRowDe.Nrrtn,
                    Library.TdsNtryType.sValue[pRowDe.Ntry_Type],
                    FormatHelper.Num2Pic(pRowDe.Cr_Pay_Amt,2),
                    FormatHelper.Num2Pic(pRowDe.Pc_TotTds,0,2),
                    FormatHelper.Num2Pic(pRowDe.Amt_Tds,2),
                    FormatHelper.Num2Pic(pRowDe.Amt_Surchrg,2),
                    FormatHelper.Num2Pic(pRowDe.Amt_ECss,2),
                    FormatHelper.Num2Pic(pRowDe.Tot_TaxSurEcss_Ddctd,2)
                };
            rr = AddRowToTable(rValues, iTbl);
        }

        /// <summary>
        /// Heading row with borders on all sides; it uses local rValues and rr, so the shared
        /// fields are left untouched.
        /// </summary>
        private void TC_Hdg(iTable iTbl)
        {
            String[] rValues = new string[] { "Date", "Narration","Typ", "Cr/Pay-Amount",
                "Tax %", "Tds Amt","Surch Amt","Ecss Amt","Total Tax" };
            iRow rr = AddRowToTable(rValues, iTbl);
            rr.Borders = RBorders.All;
        }
    }

    /// <summary>
    /// Options for a text-file output, holding the client interface, the chosen file name, the
    /// quarter information and company data.
    /// </summary>
    class RoTds_Txt: BrileNex.Apps0910.Reports.ReportOptionsBasic
    {
        BrileNex.Apps0910.Forms.iClientInterface mClientInterface = null;
        BrileNex.eTds0910.Data.Tds_TxtFvuInfo mTxtFvuInfo = null;
        String mTxt_FileName = "";
        BrileNex.ITax0910.Data.Mst_Cly_Off mClyAllData = null;

        public RoTds_Txt(iClientInterface pClientInterface, BrileNex.Apps0910.Data.eModules pModu,
            BrileNex.ITax0910.Data.Mst_Cly_Off pClientInfo, bool pDisplayReport)
            : base(pClientInfo, pModu, pDisplayReport)
        {
            // Only the client interface is stored here; the company data passes to the base
            // constructor, and ClyAllData starts as null until it is set.
            mClientInterface = pClientInterface;
        }

        /// <summary>
        /// The name is the first five characters of Txt_FileName (or all of it if shorter), then
        /// the quarter number, then ReportFile's extension from its last dot. For example,
        /// "ABCDEFG", quarter 2 and "out.txt" give "ABCDE2.txt". TxtFvuInfo must be set and
        /// ReportFile must contain a dot, or the call throws.
        /// </summary>
        public override string GenerateLogicalFileName(string pCustCd, BrileNex.Apps0910.Data.eModules[] lModules)
        {
            StringBuilder sBuldr = new StringBuilder();
            if (mTxt_FileName != null)
            {
                sBuldr.Append(mTxt_FileName.Length > 5 ? mTxt_FileName.Substring(0, 5) : mTxt_FileName);
            }
            sBuldr.Append(TxtFvuInfo.QuarterNo);
            sBuldr.Append(ReportFile.Substring(ReportFile.LastIndexOf('.')));
            return sBuldr.ToString();
        }
        [tattva2.forms.TextBox()]
        public String Txt_FileName
        {
            get
            {
                return mTxt_FileName;
            }
            set
            {
                mTxt_FileName = value;
            }
        }

        public BrileNex.ITax0910.Data.Mst_Cly_Off ClyAllData
        {
            get
            {
                return mClyAllData;
            }
            set
            {
                mClyAllData = value;
            }
        }

        public BrileNex.eTds0910.Data.Tds_TxtFvuInfo TxtFvuInfo
        {
            get
            {
                return mTxtFvuInfo;
            }
            set
            {
                mTxtFvuInfo = value;
            }
        }
    }
}
