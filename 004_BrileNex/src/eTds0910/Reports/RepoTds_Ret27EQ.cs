/*
 * Lays out a quarterly TCS return as a report: template files are imported as report parts,
 * challan and party tables are built in code between them, and placeholder text is replaced at the
 * end. The constructor copies challans and entries from the options and fixes the quarter's date
 * range. DefineLogic then filters and sorts the challans, imports the main template, and adds two
 * challan tables. For each challan it adds a header block and two party tables. The challan
 * dictionary is filled while the first challan table is built, so the party pages depend on that
 * table being built first. The replacement map, the running file counter and the last-row field
 * `rr` are shared across the methods.
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Reports;
using Cubic.records;
using BrileNex.Apps0910.Library.reports;
using abstraction.reporting;
using log4net;
using BrileNex.eTds0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.eTds0910.Library;
using System.IO;
using BrileNex.ITax0910.Library;

namespace BrileNex.eTds0910.Reports
{
    class RepoTds_Ret27EQ : iTaxRLogic
    {
        static ILog sLogger = LogManager.GetLogger(typeof(RepoTds_Ret27EQ).FullName);
        /// <summary>
        /// Holds the row most recently added by AddRowToTable, so the caller can set its borders,
        /// alignment or cell style on the next line.
        /// </summary>
        iRow rr;
        RoTds_Ret27EQ mRepOptions = null;
        Tds_ChllnColl mChllnColl = new Tds_ChllnColl();
        Tds_DE_Coll mDeColl = new Tds_DE_Coll();
        /// <summary>
        /// Keyed by challan Ctr and filled in Create_ChllnAnx1Repl; the party-wise loop in
        /// ConstructContent walks these keys.
        /// </summary>
        Dictionary<Int32, Tds_Challan> mDicDataChlln = new Dictionary<Int32, Tds_Challan>();
        /// <summary>
        /// Placeholder-to-text map filled by Create_Repl and handed to the report in Replacement.
        /// </summary>
        Dictionary<String, String> mDicData2Replace = new Dictionary<String, String>();
        /// <summary>
        /// Starts at 1 and is bumped on each import, so every imported template gets its own
        /// temporary file name.
        /// </summary>
        Int32 mFileCtr = 1;

        /// <summary>
        /// Both dates stay DateBad only until the constructor sets them to the quarter's start and
        /// end.
        /// </summary>
        DateTime mFrom = UtilsDate.DateBad;
        DateTime mTo = UtilsDate.DateBad;

        internal RepoTds_Ret27EQ(RoTds_Ret27EQ pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
            mChllnColl.AddRange(mRepOptions.TxtFvuInfo.TdsChlns);
            mDeColl.AddRange(mRepOptions.TxtFvuInfo.TdsNtrys);

            // The quarter number is cast to eTdsQrtr. The returned array holds the start date at
            // index 0 and the end date at index 1.
            DateTime[] ltFromTo = uTds.GiveQtrFromTo((eTdsQrtr)mRepOptions.TxtFvuInfo.QuarterNo);
            mFrom = ltFromTo[0];
            mTo = ltFromTo[1];
        }

        public override void DefineLogic()
        {
            ConstructContent();
        }

        internal void ConstructContent()
        {
            List<String> ltSectns = new List<String>();
            // These are the section codes that belong to the chosen form number. They limit which
            // challans are kept below.
            ltSectns.AddRange(new Tds_MstSectn().GetAllSectn4Form(mRepOptions.TxtFvuInfo.FormNo));

            // Keeps the challans that match the form's sections, the entries and the quarter's
            // from/to range.
            Tds_ChllnColl lChllnFiltered = mChllnColl.FilterByFormQtr(ltSectns, mRepOptions.TxtFvuInfo.TdsNtrys, mFrom, mTo);

            // When no challan survives the filter, no template or table is added and Create_Repl
            // is skipped. Replacement then registers an empty list.
            if (lChllnFiltered.Count > 0)
            {
                lChllnFiltered.SortByCtr();

                Create_Repl();
                // Imports with no page break of its own; page breaks come from the Create_ methods
                // that add them.
                ImportFile(false, "Tds_R27EQ");

                //Challan Dtls
                Create_ChllnAnx1Repl(lChllnFiltered.ToArray());
                // Gets the same sorted array as the first table, so serial numbers in both tables
                // point to the same challans.
                Create_ChllnAnx2Repl(lChllnFiltered.ToArray());
                ImportFile(false, "Tds_R27EQ_1");

                //Deductee Dtls
                foreach (Int32 lCtr in mDicDataChlln.Keys)
                {
                    Tds_Challan lCurrChlln = new Tds_Challan();
                    // The key comes from Keys, so the lookup finds a value and overwrites the
                    // fresh instance made on the line above.
                    mDicDataChlln.TryGetValue(lCtr, out lCurrChlln);

                    //Para 1
                    Create_DdcteeMn(lCurrChlln);

                    // Selects the entries whose challan counter equals this challan's Ctr and
                    // sorts them. Both party tables receive the same array, so their serial
                    // numbers line up row by row.
                    Tds_DE_Coll lDataCollChllnCtr = mDeColl.FilterByChllnCtr(lCtr);
                    lDataCollChllnCtr.SortByDdeeBPdate();
                    Create_DdcteeAnx1Repl(lDataCollChllnCtr.ToArray(), lCurrChlln);
                    Create_DdcteeAnx2Repl(lDataCollChllnCtr.ToArray());

                    // After the tables for each challan, the second template is imported again,
                    // giving one copy per challan.
                    ImportFile(false, "Tds_R27EQ_1");

                }
            }
            // Runs last, so the replacements cover the text of every template imported above.
            Replacement();
        }


        void Create_ChllnAnx1Repl(Tds_Challan[] pChllns)
        {
            Report.AddPageBreak();
            // The widths and alignments arrays have one entry per column; here both have two
            // entries, numbering cell plus caption.
            iTable lTable = ConstructDefinedTable(report, 130, new int[] { 4, 0 }, new RHAlignment[] { RHAlignment.Center, RHAlignment.Left });
            String[] lsa = new String[] { "4", "Details of Tax collected at source and paid to the credit of the Central Government :" };
            rr = AddRowToTable(lsa, lTable);
            rr.Borders = RBorders.Bottom | RBorders.Left | RBorders.Right;

            // Eight columns: a blank lead cell, serial number, section, and five amounts aligned
            // right.
            lTable = ConstructDefinedTable(report, 130, new int[] { 4, 6, 0, 16, 16, 16, 16, 16 }
                                            , new RHAlignment[] { RHAlignment.Left, RHAlignment.Center, RHAlignment.Center, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right});

            C_Hdg1(lTable);

            Int32 lCtr = 1;
            foreach (Tds_Challan lChlln in pChllns)
            {
                // A later challan with the same Ctr replaces an earlier one, so each distinct Ctr
                // yields only one party-wise page.
                mDicDataChlln[lChlln.Ctr] = lChlln;
                // The challan's section code is turned into the government section text shown in
                // the third column.
                Tds_MstSectn lSectn = new Tds_MstSectn().GetBySectnCd(lChlln.Tds_SectnCd);

                // The lead cell is left blank and serial numbers start at 1. Each amount is
                // formatted with two decimals, for example 1500 becomes the two-decimal text from
                // Num2Pic.
                lsa = new String[] { ""
                                    , (lCtr++).ToString()
                                    , lSectn.Tds_GovtSectn
                                    , FormatHelper.Num2Pic(lChlln.Amt_Tax, 2)
                                    , FormatHelper.Num2Pic(lChlln.Amt_Surchrg, 2)
                                    , FormatHelper.Num2Pic(lChlln.Amt_ECss, 2)
                                    , FormatHelper.Num2Pic(lChlln.Amt_Int, 2)
                                    , FormatHelper.Num2Pic(lChlln.Amt_Others, 2)};
                rr = AddRowToTable(lsa, lTable);
            }
            lTable.Borders = RBorders.Top | RBorders.Bottom | RBorders.Left | RBorders.Right;
            report.AddPara();
        }

        void Create_ChllnAnx2Repl(Tds_Challan[] pChllns)
        {
            iTable lTable = ConstructDefinedTable(report, 95, new int[] { 4, 0 }, new RHAlignment[] { RHAlignment.Center, RHAlignment.Left });
            String[] lsa = new String[] { "4", "Details of Tax collected at source and paid to the credit of the Central Government  (Continued ...)" };
            rr = AddRowToTable(lsa, lTable);
            rr.Borders = RBorders.Bottom | RBorders.Left | RBorders.Right;

            // This table is narrower than the first (95 against 130) and again has eight widths
            // and eight alignments.
            lTable = ConstructDefinedTable(report, 95, new int[] { 4, 4, 13, 7, 7, 11, 11, 7 }
                                            , new RHAlignment[] { RHAlignment.Left, RHAlignment.Center, RHAlignment.Right, RHAlignment.Left, RHAlignment.Left, RHAlignment.Center, RHAlignment.Left, RHAlignment.Center});

            C_Hdg2(lTable);

            Int32 lCtr = 1;
            foreach (Tds_Challan lChlln in pChllns)
            {
                lsa = new String[] { ""
                                    , (lCtr++).ToString()
                                    , FormatHelper.Num2Pic(lChlln.Tot_TaxDepostd, 2)
                                    , lChlln.ChqDD_No
                                    , lChlln.Bnk_BSR_Cd
                                    , UtilsDate.ValidStringDate(lChlln.TaxPd_toCG_Dt_Str)
                                    , UtilsString.HasContent(lChlln.Chln_SrlNo) ? lChlln.Chln_SrlNo : lChlln.Chln_TvNo
                                    , BrileNex.Apps0910.Data.iYesNo.sNoYes[lChlln.Buk_Ntry-1]};
                rr = AddRowToTable(lsa, lTable);
            }

            lsa = new String[] { "5. Details of amounts paid and tax collected  (See Annexure)", "", "", "", "", "", "", "" };
            // Only the first of eight cells carries text, and the rest are empty strings. The
            // extra arguments 0 and 7 are passed to AddRowToTable.
            rr = AddRowToTable(lsa, lTable, 0, 7);

            lTable.Borders = RBorders.Top | RBorders.Bottom | RBorders.Left | RBorders.Right;
        }

        void C_Hdg1(iTable iTbl)
        {
            // The first row holds column captions and the second holds the form's column numbers
            // 651–657. The total caption in C_Hdg2 refers to these numbers.
            String[] lsa = new String[] { "", "Srl No.", "Section Code", "TCS            Rs.", "Surcharge      Rs.",
                        "Education cess  Rs.", "Interest       Rs.", "Others         Rs."};
            rr = AddRowToTable(lsa, iTbl);
            rr.HAlign = RHAlignment.Center;

            lsa = new String[] { "", "651", "652", "653",
                        "654", "655", "656", "657"};
            rr = AddRowToTable(lsa, iTbl);
            rr.HAlign = RHAlignment.Center;
        }

        void C_Hdg2(iTable iTbl)
        {
            // The "Total tax deposited" caption adds columns 653–657 from the first challan table,
            // tying the two tables together.
            String[] lsa = new String[] { "", "Srl No", "Total tax deposited Rs. (653+654+655+ 656+657)", "Cheque / DD No. (If any)",
                                            "BSR Code", "Date on which Tax deposited", "Transfer Voucher/Challan serial No.2", "Whether TCS deposited by book entry ? (Yes/No)"};
            rr = AddRowToTable(lsa, iTbl);
            rr.HAlign = RHAlignment.Center;

            lsa = new String[] { "", "651", "658", "659",
                                "660", "661", "662", "663"};
            rr = AddRowToTable(lsa, iTbl);
            rr.HAlign = RHAlignment.Center;
        }

        void Create_DdcteeMn(Tds_Challan pChlln)
        {
            //Dedctee Dtls

            Report.AddPageBreak();
            iTable lTable = ConstructDefinedTable(report, 100, new int[] { 98 }, new RHAlignment[] { RHAlignment.Center });
            String[] lsa = new String[] { "ANNEXURE – PARTY WISE BREAK-UP OF TCS" };
            rr = AddRowToTable(lsa, lTable);
            rr.Borders = RBorders.Bottom | RBorders.Left | RBorders.Right;
            rr.TextStyle = RTextStyle.Bold;

            // The quarter end date mTo is shown as dd/MM/yyyy. For the quarter ending 30 June,
            // this reads "30/06/yyyy" with that year.
            String lMsg = "Details of amounts paid/debited during the quarter ended " + UtilsDate.DateToString(mTo, "dd/MM/yyyy") + " and of tax collected at source";
            lsa = new String[] { lMsg };
            rr = AddRowToTable(lsa, lTable);
            rr.Borders = RBorders.Bottom | RBorders.Left | RBorders.Right;


            lTable = ConstructDefinedTable(report, 100, new int[] { 50, 0 }, new RHAlignment[] { RHAlignment.Left, RHAlignment.Left });

            lsa = new String[] { "BSR code of the branch where tax is deposited", pChlln.Bnk_BSR_Cd };
            rr = AddRowToTable(lsa, lTable);

            lsa = new String[] { "Date on which tax deposited ", UtilsDate.ValidStringDate(pChlln.TaxPd_toCG_Dt_Str) };
            rr = AddRowToTable(lsa, lTable);

            lsa = new String[] { "Name of Collector", mRepOptions.ClyAllData.FullName };
            rr = AddRowToTable(lsa, lTable);
            // rr[1] is the value cell, so only the collector's name is bold and its caption is
            // not.
            rr[1].TextStyle = RTextStyle.Bold;

            lsa = new String[] { "TAN", mRepOptions.ClyAllData.Tds_No };
            rr = AddRowToTable(lsa, lTable);
            rr[1].TextStyle = RTextStyle.Bold;

            lsa = new String[] { "Challan Serial No.", pChlln.Chln_SrlNo };
            rr = AddRowToTable(lsa, lTable);
            rr.TextStyle = RTextStyle.Normal;

            Tds_MstSectn lSectn = new Tds_MstSectn().GetBySectnCd(pChlln.Tds_SectnCd);
            lsa = new String[] { "Collection code under which payment made", lSectn.Tds_GovtSectn };
            rr = AddRowToTable(lsa, lTable);
            
            // Tot_TaxDepostd less interest and others appears here; the full Tot_TaxDepostd is the total below.
            lsa = new String[] { "Total TCS to be allocated among parties as in the vertical total of col. 676", FormatHelper.Num2Pic(pChlln.Tot_TaxDepostd - pChlln.Amt_Int - pChlln.Amt_Others,2) };
            rr = AddRowToTable(lsa, lTable);


            lsa = new String[] { "Interest", FormatHelper.Num2Pic(pChlln.Amt_Int, 2) };
            rr = AddRowToTable(lsa, lTable);
            lsa = new String[] { "Others", FormatHelper.Num2Pic(pChlln.Amt_Others, 2) };
            rr = AddRowToTable(lsa, lTable);

            lsa = new String[] { "Total of the above", FormatHelper.Num2Pic(pChlln.Tot_TaxDepostd, 2) };
            rr = AddRowToTable(lsa, lTable);

            lTable.Borders = RBorders.Top | RBorders.Bottom | RBorders.Left | RBorders.Right;
            report.AddPara();
        }

        void Create_DdcteeAnx1Repl(Tds_DataNtry[] lDataCollChllnCtr, Tds_Challan pCurrChlln)
        {
            // Eight column widths and eight alignments, one pair for each of the eight cells in a
            // party row.
            int[] liaWidthCols = new int[] { 4, 12, 12, 0, 13, 13, 10, 11 };
            RHAlignment[] liaAlign = new RHAlignment[] { RHAlignment.Center, RHAlignment.Center, RHAlignment.Center, RHAlignment.Left, RHAlignment.Center, RHAlignment.Right, RHAlignment.Center, RHAlignment.Right };

            iTable lTable = ConstructDefinedTable(report, 115, liaWidthCols, liaAlign);
            D_Hdg1(lTable);

            Int32 lCtr = 1;
            foreach (Tds_DataNtry lData in lDataCollChllnCtr)
            {
                Tds_MstDdcteeInfo lDdctees = new Tds_MstDdcteeInfo();
                // Looks up the party master record by the entry's Ddee_Id within the master list
                // carried by the options.
                Tds_MstDdctee lDedctee = lDdctees.GetDedctee(mRepOptions.TxtFvuInfo.Mst_Ddctees, lData.Ddee_Id);

                String[] lsa = new String[] { (lCtr++).ToString()
                                            , (lDedctee.De_Type).ToString()
                                            , lDedctee.De_PAN
                                            , lDedctee.De_Name
                                            , FormatHelper.Num2Pic(lData.Tcs_TotPurchase, 2)
                                            , FormatHelper.Num2Pic(lData.Cr_Pay_Amt, 2)
                                            , lData.Cr_Pay_Date_Str
                                            , BrileNex.Apps0910.Data.iYesNo.sChar_NY[pCurrChlln.Buk_Ntry]};
                rr = AddRowToTable(lsa, lTable);
            }

            lTable.Borders = RBorders.Top | RBorders.Bottom | RBorders.Left | RBorders.Right;
            report.AddPara();
        }

        void D_Hdg1(iTable iTbl)
        {
            // Column numbers 664–671 continue the form numbering after the challan tables'
            // 651–663.
            String[] lsa = new String[] { "Srl No", "Party code (01-Co/ 02-Others)", "PAN of Party", "Name of Party", "Total Value of the Puchase(s)",
                        "Amount Paid / Debited Rs.", "Date of Payment / Credit", "Paid by book entry otherwise"};
            rr = AddRowToTable(lsa, iTbl);
            rr.HAlign = RHAlignment.Center;

            lsa = new String[] { "664", "665", "666", "667",
                        "668", "669", "670", "671" };
            rr = AddRowToTable(lsa, iTbl);
            rr.HAlign = RHAlignment.Center;
        }

        void Create_DdcteeAnx2Repl(Tds_DataNtry[] lDataCollChllnCtr)
        {
            // Nine columns; the serial number column 664 repeats so these rows can be matched to
            // the first party table.
            int[] liaWidthCols = new int[] { 4, 11, 11, 11, 12, 12, 12, 9, 10 };
            RHAlignment[] liaAlign = new RHAlignment[] { RHAlignment.Center, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Center, RHAlignment.Right, RHAlignment.Center };

            iTable lTable = ConstructDefinedTable(report, 115, liaWidthCols, liaAlign);
            D_Hdg2(lTable);

            Int32 lCtr = 1;
            foreach (Tds_DataNtry lData in lDataCollChllnCtr)
            {
                String[] lsa = new String[] { (lCtr++).ToString()
                                            , FormatHelper.Num2Pic(lData.Amt_Tds,2)
                                            , FormatHelper.Num2Pic(lData.Amt_Surchrg, 2)
                                            , FormatHelper.Num2Pic(lData.Amt_ECss, 2)
                                            , FormatHelper.Num2Pic(lData.Tot_TaxSurEcss_Ddctd, 2) 
                                            , FormatHelper.Num2Pic(lData.Tot_TaxSurEcss_Ddctd,2)
                                            , lData.Cr_Pay_Date_Str
                                            , FormatHelper.Num2Pic(lData.Pc_TotTds, 0, 4)
                                            , TdsLowrReason.sChar[lData.Lowr_Dedn_Reason]};
                rr = AddRowToTable(lsa, lTable);
            }

            lTable.Borders = RBorders.Top | RBorders.Bottom | RBorders.Left | RBorders.Right;
        }

        void D_Hdg2(iTable iTbl)
        {
            String[] lsa = new String[] { "Srl No", "TCS Rs.", "Surcharge      Rs.", "Education Cess Rs.", "Total Tax collected (672+673+674) Rs."
                                            , "Total Tax deposited    Rs.", "Date of collection", "Rate at which collected", "Reason for non- collection / lower collection"};
            rr = AddRowToTable(lsa, iTbl);
            rr.HAlign = RHAlignment.Center;

            lsa = new String[] { "664", "672", "673", "674", "675"
                                            , "676", "677", "678", "679" };
            rr = AddRowToTable(lsa, iTbl);
            rr.HAlign = RHAlignment.Center;
        }

        void Create_Repl()
        {
            // Placeholders are first generated from the client, client personal, correspondence
            // address and deductor objects. The explicit assignments below run afterwards, so they
            // win for any key that was already filled.
            uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.ClyAllData);
            uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.ClyAllData.ClyPersonal);
            uITR.GetCorrAddrs(mDicData2Replace, mRepOptions.ClyAllData, mDicData2Replace);

            uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.TxtFvuInfo.MstDedctr);
            
            mDicData2Replace["Mst_Cly_Off.Cust_Nm"] = mRepOptions.ClyAllData.FullName;
            mDicData2Replace["DEFOLT_ASS_YR"] = BrileNex.Apps0910.Library.ConstantsYears.YearAssNext;
            mDicData2Replace["DEFOLT_FIN_YR"] = BrileNex.Apps0910.Library.ConstantsYears.YearFinNext;
            mDicData2Replace["RDdctr_Addrs"] = mRepOptions.TxtFvuInfo.MstDedctr.RAddrs;
            mDicData2Replace["RDdctr_State"] = BrileNex.Apps0910.Library.States.GetName(mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_State, false);
            // Ddctr_Type is treated as one-based: type 1 picks the first description.
            mDicData2Replace["Ddctr_Type"] = BrileNex.eTds0910.Library.DdctrType.sDesc[(mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type) - 1];

            // Only the current quarter's tick key is set. For quarter 2 the key is "Tck_Q2", and
            // the other quarters' keys are not added here.
            mDicData2Replace["Tck_Q" + mRepOptions.TxtFvuInfo.QuarterNo] = "\uF0FC";
            // Quarter 4 takes ConstantsYears.EYr; quarters 1–3 take the fixed year text.
            mDicData2Replace["Qrtr_Year"] = (mRepOptions.TxtFvuInfo.QuarterNo == 4) ? ConstantsYears.EYr.ToString() : "2009";

            Tds_MstDdctr lDdctr = mRepOptions.TxtFvuInfo.MstDedctr;
            // The original receipt number is picked by quarter, so QuarterNo must be 1–4. For
            // quarter 3, index 2 selects Q3_RcptNo27e_Org.
            String lQtr_Org = new String[] { lDdctr.Q1_RcptNo27e_Org, lDdctr.Q2_RcptNo27e_Org, lDdctr.Q3_RcptNo27e_Org, lDdctr.Q4_RcptNo27e_Org }[mRepOptions.TxtFvuInfo.QuarterNo - 1];
            // "Yes" only when the current quarter's original receipt number has content, and that
            // number is also written as is.
            mDicData2Replace["Qrtr_Filed"] = (UtilsString.HasContent(lQtr_Org)) ? "Yes" : "No";
            mDicData2Replace["Qrtr_RcptNo"] = lQtr_Org;
        }

        void ImportFile(Boolean pPageBreak, String pFileName)
        {
            //Import details
            if (pPageBreak)
            {
                Report.AddPageBreak();
            }
            // For example, ReportFile "R" gives "R_1" on the first import and "R_2" on the next.
            String lTempFilename = mRepOptions.ReportFile + "_" + mFileCtr++;
            iFile lFile = report.AddFile(new FileInfo(lTempFilename));
            lFile.ImportPageSetup = true;

            // The template bytes are read from resources and written to the temporary file already
            // registered with the report. If the resource is missing or is not a byte array, the
            // cast yields null and Length throws in WriteFileTo.
            WriteFileTo(ReportTemplates.ResourceManager.GetObject(pFileName) as Byte[], lTempFilename);
        }

        private void WriteFileTo(Byte[] filebytes, String lName)
        {
            FileStream fs = null;
            try
            {
                // FileMode.Create overwrites any file already at that path.
                fs = new FileStream(lName, FileMode.Create);
                fs.Write(filebytes, 0, filebytes.Length);
            }
            finally
            {
                if (fs != null)
                {
                    // A failure on Close is ignored, so it cannot replace an exception already
                    // thrown by Write.
                    try { fs.Close(); }
                    catch { }
                }
            }
        }

        void Replacement()
        {
            // Keys and Values of the same unchanged Dictionary enumerate in matching order, so
            // find and replace strings pair up by index.
            List<String> lFindList = new List<String>(mDicData2Replace.Keys);
            List<String> lReplace = new List<String>(mDicData2Replace.Values);
            this.report.AddReplacements(lFindList.ToArray(), lReplace.ToArray());
        }
    }
}
