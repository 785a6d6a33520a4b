/*
 * Builds a quarterly TDS return report. It keeps only the challans that fall in the form's
 * sections and the quarter's date range, then adds embedded template files and generated tables to
 * the report. Create_Repl fills a placeholder dictionary, and Replacement passes that dictionary
 * to the report as the last step. Create_ChllnAnx1Repl must run before the per-challan loop,
 * because it fills mDicDataChlln and that loop walks it to add each challan's deductee pages. The
 * shared field rr holds whichever row was added last, and quarter 4 also gets a salary annexure.
 */
using System;
using System.IO;
using System.Collections.Generic;

using log4net;

using abstraction.reporting;

using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;

using BrileNex.ITax0910.Reports;

using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Reports
{
	/// <summary>
	/// Report logic for the quarterly return. The base class supplies report, Report,
	/// ConstructDefinedTable and AddRowToTable, and it calls DefineLogic.
	/// </summary>
	internal class RepoTds_Ret24Q : iTaxRLogic
	{
        private static ILog sLogger = LogManager.GetLogger(typeof(RepoTds_Ret24Q).FullName);

        #region Private Member Vars
        /// <summary>
        /// Options passed to the constructor. They supply the FVU data (challans, entries,
        /// deductees, quarter, form), client data and the report file path.
        /// </summary>
        private RoTds_Ret24Q mRepOptions = null;
        /// <summary>
        /// Working copy of the option's challans, filled in the constructor and filtered in
        /// ConstructContent.
        /// </summary>
        private Tds_ChllnColl mChllnColl = new Tds_ChllnColl();
        /// <summary>
        /// Working copy of every data entry; ConstructContent splits it per challan with
        /// FilterByChllnCtr.
        /// </summary>
        private Tds_DE_Coll mDeColl = new Tds_DE_Coll();

        /// <summary>
        /// Last row added by any table method, so that method can style it; each call to
        /// AddRowToTable replaces it.
        /// </summary>
        private iRow rr;

        /// <summary>
        /// Challans keyed by Ctr, filled while the first challan table is built. A second challan
        /// with the same Ctr replaces the first, so the deductee section appears once per distinct
        /// Ctr.
        /// </summary>
        private Dictionary<int, Tds_Challan> mDicDataChlln = new Dictionary<int, Tds_Challan>();
        /// <summary>
        /// Placeholder key to text pairs that are applied to the whole report in Replacement;
        /// assigning a key again overwrites its value.
        /// </summary>
        private Dictionary<string, string> mDicData2Replace = new Dictionary<string, string>();

        /// <summary>
        /// Suffix for the next sub-report file name. It starts at 1 and goes up by one on each
        /// ImportFile, so files are named ReportFile_1, ReportFile_2 and so on.
        /// </summary>
        private int mFileCtr = 1;
        /// <summary>
        /// Start and end of the selected quarter, set in the constructor and used to filter
        /// challans by date.
        /// </summary>
        private DateTime mFrom = UtilsDate.DateBad, mTo = UtilsDate.DateBad;
        #endregion

        #region Constructors and Destructor Methods/Functions
		/// <summary>
		/// Copies the option's challans and entries into the working collections, then gets the
		/// quarter's date range. QuarterNo is cast to eTdsQrtr, and the returned array holds the
		/// start at index 0 and the end at index 1.
		/// </summary>
		internal RepoTds_Ret24Q(RoTds_Ret24Q pOptions) : base(pOptions) 
		{
            mRepOptions = pOptions;
            mChllnColl.AddRange(mRepOptions.TxtFvuInfo.TdsChlns);
            mDeColl.AddRange(mRepOptions.TxtFvuInfo.TdsNtrys);

            DateTime[] lDates = uTds.GiveQtrFromTo((eTdsQrtr)mRepOptions.TxtFvuInfo.QuarterNo);
            mFrom = lDates[0];
            mTo = lDates[1];
        }
        #endregion

        #region override Methods/Functions
        /// <summary>
        /// Base-class hook; all of the report content comes from ConstructContent.
        /// </summary>
        public override void DefineLogic()
        {
            ConstructContent();
        }
        #endregion

        /// <summary>
        /// Order matters. The header replacements and the first template are added first, then the
        /// two challan tables, then a template with deductee pages for each challan, then the
        /// quarter-4 salary annexure. Replacement runs even when no challan qualifies; in that case
        /// nothing was added to the dictionary, so the replacement arrays are empty.
        /// </summary>
        internal void ConstructContent() 
        {
            List<string> lSectns = new List<string>();
            // Section codes that belong to this form number; challans under other sections are
            // dropped by the filter below.
            lSectns.AddRange(new Tds_MstSectn().GetAllSectn4Form(mRepOptions.TxtFvuInfo.FormNo));

            // Keeps the challans that match the form's sections and the quarter range. The entry
            // collection is passed along with the range.
            Tds_ChllnColl lChllnColl1 = this.mChllnColl.FilterByFormQtr(
                                lSectns, this.mRepOptions.TxtFvuInfo.TdsNtrys, mFrom, mTo);

            if (lChllnColl1.Count > 0) {
                // Sorting by Ctr gives the serial numbers 1, 2, 3 in the challan tables that
                // order.
                lChllnColl1.SortByCtr();

                Create_Repl();

                // First sub-report, taken from the template resource named Tds_R24Q.
                ImportFile(false, "Tds_R24Q");

                // Both tables get the same sorted array, so serial number n refers to the same
                // challan in each table. The first call also fills mDicDataChlln.
                Create_ChllnAnx1Repl(lChllnColl1.ToArray());
                Create_ChllnAnx2Repl(lChllnColl1.ToArray());

                ImportFile(false, "Tds_R24Q_1");

                Tds_Challan lChllnData;
                Tds_DE_Coll de_Coll;
                // Walks the challans registered by Create_ChllnAnx1Repl. For each one it adds a
                // summary block, the two entry tables for that challan's Ctr, and another copy of
                // the Tds_R24Q_1 template.
                foreach (int chllnCtr in mDicDataChlln.Keys)
                {
                    lChllnData = new Tds_Challan();
                    // The new Tds_Challan is replaced by the stored value; the key always exists
                    // because it comes from the same dictionary's Keys.
                    mDicDataChlln.TryGetValue(chllnCtr, out lChllnData);
                    Create_DdcteeMn(lChllnData);
                    
                    de_Coll = mDeColl.FilterByChllnCtr(chllnCtr);
                    // Entries are sorted before both tables get the same array, so serial numbers
                    // line up across the two deductee tables.
                    de_Coll.SortByDdeeBPdate();
                    this.Create_DdcteeAnx1Repl(de_Coll.ToArray());
                    this.Create_DdcteeAnx2Repl(de_Coll.ToArray(), lChllnData);

                    ImportFile(false, "Tds_R24Q_1");
                }

                // The salary annexure is added only for quarter 4.
                if (mRepOptions.TxtFvuInfo.QuarterNo == 4)
                {
                    this.Create_SalAnx1Repl();
                }
            }

            Replacement();
        }

        /// <summary>
        /// Fills mDicData2Replace for the header template. The three uITR calls run first; the
        /// direct assignments after them overwrite any keys those calls may already have set.
        /// </summary>
        void Create_Repl()
        {
            BrileNex.ITax0910.Library.uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.ClyAllData);
            BrileNex.ITax0910.Library.uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.ClyAllData.ClyPersonal);
            BrileNex.ITax0910.Library.uITR.GetCorrAddrs(mDicData2Replace, mRepOptions.ClyAllData, mDicData2Replace);

            BrileNex.ITax0910.Library.uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.TxtFvuInfo.MstDedctr);

            mDicData2Replace["Mst_Cly_Off.Cust_Nm"] = mRepOptions.ClyAllData.FullName;

            mDicData2Replace["DEFOLT_ASS_YR"] = ConstantsYears.YearAssNext;
            mDicData2Replace["DEFOLT_FIN_YR"] = ConstantsYears.YearFinNext;

            mDicData2Replace["RDdctr_Addrs"] = mRepOptions.TxtFvuInfo.MstDedctr.RAddrs;
            mDicData2Replace["RDdctr_State"] = States.GetName(mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_State, false);
            // Ddctr_Type is 1-based, so type 1 reads sDesc[0].
            mDicData2Replace["Ddctr_Type"] = DdctrType.sDesc[ mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type - 1 ];
            // Only the key for the current quarter is set, for example Tck_Q2 when QuarterNo is 2;
            // the other quarter keys are left as they are.
            mDicData2Replace["Tck_Q" + mRepOptions.TxtFvuInfo.QuarterNo] = "\uF0FC";

            // Quarter 4 takes the year from ConstantsYears.EYr; every other quarter uses the fixed
            // literal shown.
            mDicData2Replace["Qrtr_Year"] = mRepOptions.TxtFvuInfo.QuarterNo == 4 ? ConstantsYears.EYr.ToString() : 2009.ToString();
            // Read from the current quarter's receipt field. "Qrtr_Filed" is "Yes" only when this
            // has content.
            Tds_MstDdctr lDdctr = mRepOptions.TxtFvuInfo.MstDedctr;
            // QuarterNo 1 to 4 selects index 0 to 3, so QuarterNo 3 reads Q3_RcptNo24_Org. Any
            // other value throws IndexOutOfRangeException.
            string lQtr_RcptNo24 = new string[] { lDdctr.Q1_RcptNo24_Org, lDdctr.Q2_RcptNo24_Org, lDdctr.Q3_RcptNo24_Org, lDdctr.Q4_RcptNo24_Org }[mRepOptions.TxtFvuInfo.QuarterNo - 1];
            mDicData2Replace["Qrtr_Filed"] = (UtilsString.HasContent(lQtr_RcptNo24))?"Yes":"No";
            // The receipt number is stored as is, even when it is empty.
            mDicData2Replace["Qrtr_RcptNo"] = lQtr_RcptNo24;
        }

        /// <summary>
        /// Starts a new page and adds the first challan table (columns 301 to 306). Each challan is
        /// also stored in mDicDataChlln here, which the per-challan loop in ConstructContent
        /// depends on.
        /// </summary>
        private void Create_ChllnAnx1Repl(Tds_Challan[] pChllns)
        {
            Report.AddPageBreak();

            // Title row for the table: a narrow cell holding the item number "4", then the heading
            // text, boxed on all four sides.
            iTable iTbl = ConstructDefinedTable(this.report, 130, new int[] { 4, 0 }, new RHAlignment[] { RHAlignment.Centre, RHAlignment.Default });
            string[] lCols = new string[] { "4", "Details of Tax deducted and paid to the credit of the Central Government :" };
            rr = AddRowToTable(lCols, iTbl);
            rr.Borders = RBorders.Bottom | RBorders.Top | RBorders.Left | RBorders.Right;

            iTbl = ConstructDefinedTable(
                this.report, 130, new int[] { 4, 0, 16, 16, 16, 16, 16 },
                new RHAlignment[] { RHAlignment.Default, RHAlignment.Centre, RHAlignment.Right, RHAlignment.Right,
                    RHAlignment.Right, RHAlignment.Right, RHAlignment.Right });

            C_Hdg1(iTbl);
            
            // Serial numbers restart at 1 for each table. Callers pass the challans already sorted
            // by Ctr.
            int lCtr = 1;
            foreach (Tds_Challan lChln in pChllns) {
                mDicDataChlln[lChln.Ctr] = lChln;

                Tds_MstSectn lSectn = new Tds_MstSectn().GetBySectnCd(lChln.Tds_SectnCd);
                lCols = new string[] { "", (lCtr++).ToString(),
                                         FormatHelper.Num2Pic(lChln.Amt_Tax, 2), FormatHelper.Num2Pic(lChln.Amt_Surchrg, 2), 
                                         FormatHelper.Num2Pic(lChln.Amt_ECss, 2), FormatHelper.Num2Pic(lChln.Amt_Int, 2),
                                         FormatHelper.Num2Pic(lChln.Amt_Others, 2) };
                rr = AddRowToTable(lCols, iTbl);
            }

            // Borders are set on the whole table after its rows are added; a paragraph follows so
            // the next table starts apart from this one.
            iTbl.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;
            this.report.AddPara();
        }

        /// <summary>
        /// Second challan table (columns 307 to 312) for the same challans in the same order, so
        /// its serial numbers match the first table. It ends with a row that introduces item 5.
        /// </summary>
        private void Create_ChllnAnx2Repl(Tds_Challan[] pChllns)
        {
            iTable iTbl = ConstructDefinedTable(
                this.report, 95, new int[] { 2, 0 }, new RHAlignment[] { RHAlignment.Centre, RHAlignment.Default });
            string[] lCols = new string[] { "4", "Details of Tax deducted and paid to the credit of the Central Government  (Continued ...)" };
            rr = AddRowToTable(lCols, iTbl);
            rr.Borders = RBorders.Bottom | RBorders.Top | RBorders.Left | RBorders.Right;

            iTbl = ConstructDefinedTable(
                this.report, 95, new int[] { 2, 0, 13, 7, 9, 11, 11, 9},
                new RHAlignment[] { RHAlignment.Default, RHAlignment.Centre, RHAlignment.Right, RHAlignment.Default, RHAlignment.Default,
                    RHAlignment.Centre, RHAlignment.Default, RHAlignment.Centre });

            C_Hdg2(iTbl);
            
            int lCtr = 1;
            foreach (Tds_Challan lChln in pChllns) {
                // When Chln_SrlNo is empty, the transfer voucher number is shown instead. Buk_Ntry
                // is 1-based, so values 1 and 2 pick the first and second sNoYes entries.
                lCols = new string[] { "", (lCtr++).ToString(),
                                         FormatHelper.Num2Pic(lChln.Tot_TaxDepostd, 2), lChln.ChqDD_No, lChln.Bnk_BSR_Cd, UtilsDate.ValidStringDate(lChln.TaxPd_toCG_Dt_Str), 
                                         UtilsString.HasContent(lChln.Chln_SrlNo) ? lChln.Chln_SrlNo : lChln.Chln_TvNo, iYesNo.sNoYes[lChln.Buk_Ntry - 1] };
                rr = AddRowToTable(lCols, iTbl);
            }

            // Closing row for item 5. Only the first cell has text.
            lCols = new string[] { "5. Details of salary paid and tax deducted thereon from the employees", "",
                                         "", "", "", "", "",  ""};
            // Passes 0 and 7, the first and last column indexes of this eight-column table,
            // together with the row.
            rr = AddRowToTable(lCols, iTbl, 0, 7);

            iTbl.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;
        }

        /// <summary>
        /// Adds a caption row and a row of form column numbers, both centred. The blank first cell
        /// matches the narrow lead column of the table.
        /// </summary>
        private void C_Hdg1(iTable iTbl)
        {
            string[] lCols = new string[] { "", "Srl No.", "TDS            Rs.", "Surcharge      Rs.",
                    "Education cess  Rs.", "Interest       Rs.", "Others         Rs." };
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;

            lCols = new string[] { "", "301", "302",  "303", "304", "305", "306"};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;
        }

        /// <summary>
        /// Caption and number rows for the second challan table. The number row repeats 301 for the
        /// serial column so the two tables line up.
        /// </summary>
        private void C_Hdg2(iTable iTbl)
        {
            string[] lCols = new string[] { 
                    "", 
                    "Srl No",
                    "Total tax deposited Rs. (302+303+304+ 305+306)",
                    "Cheque / DD No. (If any)",
                    "BSR Code",
                    "Date on which Tax deposited",
                    "Transfer Voucher/Challan serial No.",
                    "Whether TDS deposited by book entry ? (Yes/No)"
            };
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;

            lCols = new string[] { "", "301", "307", "308", "309", "310", "311", "312"};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;
        }

        /// <summary>
        /// Starts a page for one challan and adds the deductee-wise summary block: bank, date,
        /// employer, TAN, challan number, section and amount split.
        /// </summary>
        private void Create_DdcteeMn(Tds_Challan pChlln)
        {
            Report.AddPageBreak();

            iTable iTbl = ConstructDefinedTable(
                this.report, 100, new int[] { 98 }, new RHAlignment[] { RHAlignment.Centre });
            string[] lCols = new string[] { "ANNEXURE I – DEDUCTEE WISE BREAK-UP OF TDS" };
            rr = AddRowToTable(lCols, iTbl);
            rr.Borders = RBorders.Bottom | RBorders.Top | RBorders.Left | RBorders.Right;
            rr.TextStyle = RTextStyle.Bold;
            string h1 = "Details of salary paid and tax deducted thereon from the employees";
            lCols = new string[] { h1 };
            rr = AddRowToTable(lCols, iTbl);
            rr.Borders = RBorders.Bottom | RBorders.Top | RBorders.Left | RBorders.Right;

            iTbl = ConstructDefinedTable(
                this.report, 100, new int[] { 50, 0 }, new RHAlignment[] { RHAlignment.Default, RHAlignment.Default });

            lCols = new string[] { "BSR code of the branch where tax is deposited", pChlln.Bnk_BSR_Cd };
            rr = AddRowToTable(lCols, iTbl);
            
            lCols = new string[] { "Date on which tax deposited ", UtilsDate.ValidStringDate(pChlln.TaxPd_toCG_Dt_Str) };
            rr = AddRowToTable(lCols, iTbl);

            lCols = new string[] { "Name of Employer", mRepOptions.ClyAllData.FullName };
            rr = AddRowToTable(lCols, iTbl);
            // Only the value cell is bold; the label cell keeps its style.
            rr[1].TextStyle = RTextStyle.Bold;

            lCols = new string[] { "TAN", mRepOptions.ClyAllData.Tds_No };
            rr = AddRowToTable(lCols, iTbl);
            rr[1].TextStyle = RTextStyle.Bold;

            lCols = new string[] { "Challan Serial No.", pChlln.Chln_SrlNo };
            rr = AddRowToTable(lCols, iTbl);
            rr.TextStyle = RTextStyle.Normal;

            Tds_MstSectn lSectn = new Tds_MstSectn().GetBySectnCd(pChlln.Tds_SectnCd);
            lCols = new string[] { "Section under which payment made", lSectn.Tds_GovtSectn };
            rr = AddRowToTable(lCols, iTbl);
            // Amount left for deductees is the deposit less interest and others. Deposit 10,000
            // with interest 200 and others 300 gives 9,500, and the next rows list 200, 300 and
            // 10,000, so the three parts add up to the total.
            lCols = new string[] { "Total TDS to be allocated among deductees as in the vertical total of col. 323", FormatHelper.Num2Pic(pChlln.Tot_TaxDepostd - pChlln.Amt_Int - pChlln.Amt_Others, 2) };
            rr = AddRowToTable(lCols, iTbl);
            lCols = new string[] { "Interest", FormatHelper.Num2Pic(pChlln.Amt_Int, 2) };
            rr = AddRowToTable(lCols, iTbl);
            lCols = new string[] { "Others", FormatHelper.Num2Pic(pChlln.Amt_Others, 2) };
            rr = AddRowToTable(lCols, iTbl);
            lCols = new string[] { "Total of the above", FormatHelper.Num2Pic(pChlln.Tot_TaxDepostd, 2) };
            rr = AddRowToTable(lCols, iTbl);

            iTbl.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;
            this.report.AddPara();
        }

        /// <summary>
        /// Deductee table for one challan (columns 313 to 319). Each entry's deductee master is
        /// found by Ddee_Id in Mst_Ddctees.
        /// </summary>
        void Create_DdcteeAnx1Repl(Tds_DataNtry[] lDataCollChllnCtr)
        {
            iTable iTbl = ConstructDefinedTable(
                this.report, 115, new int[] { 4, 12, 15, 0, 13, 13, 11}, 
                new RHAlignment[] { RHAlignment.Centre, RHAlignment.Centre, RHAlignment.Centre, RHAlignment.Default, RHAlignment.Centre,
                                    RHAlignment.Right, RHAlignment.Right});

            D_Hdg1(iTbl);
            
            int lCtr = 1;
            foreach(Tds_DataNtry lDE in lDataCollChllnCtr) {
                Tds_MstDdcteeInfo lMstDdcteeCollInfo = new Tds_MstDdcteeInfo();
                Tds_MstDdctee lMstDdctee = lMstDdcteeCollInfo.GetDedctee(mRepOptions.TxtFvuInfo.Mst_Ddctees, lDE.Ddee_Id);

                // The serial number starts at 1, in the order of the sorted entry array, so it
                // matches the row with the same number in Create_DdcteeAnx2Repl.
                string[] lCols = new string[] { (lCtr++).ToString(), 
                                         lMstDdctee.Emplyee_RefNo.ToString(), lMstDdctee.De_PAN, 
                                         lMstDdctee.De_Name, lDE.Cr_Pay_Date_Str, 
                                         FormatHelper.Num2Pic(lDE.Cr_Pay_Amt, 2), FormatHelper.Num2Pic(lDE.Amt_Tds, 2)};
                rr = AddRowToTable(lCols, iTbl);
            }

            iTbl.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;
            this.report.AddPara();
        }

        private void D_Hdg1(iTable iTbl)
        {
            string[] lCols = new string[] {"Srl No", "Employee reference No. provided by employer", "PAN of Employee",
                    "Name of the Employee", "Date of Payment / Credit", "Taxable amount on which Tax deducted Rs.", "TDS Rs."};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;

            lCols = new string[] {"313", "314", "315",  "316", "317", "318", "319"};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;
        }

        /// <summary>
        /// Continuation table for the same entries (columns 320 to 326). It takes the challan so
        /// every row can show that challan's deposit date.
        /// </summary>
        private void Create_DdcteeAnx2Repl(Tds_DataNtry[] lDataCollChllnCtr, Tds_Challan pCurrChlln)
        {
            iTable iTbl = ConstructDefinedTable(
                this.report, 115, new int[] { 4, 13, 13, 15, 13, 12, 12, 9 },
                new RHAlignment[] { RHAlignment.Centre, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right,
                                    RHAlignment.Centre, RHAlignment.Centre, RHAlignment.Centre }); 

            D_Hdg2(iTbl);
            
            int lCtr = 1;
            foreach(Tds_DataNtry lDE in lDataCollChllnCtr) {
                // The deduction date comes from the entry and the deposit date from the challan.
                // Lowr_Dedn_Reason indexes sChar directly, starting from 0.
                string[] lCols = new string[] { (lCtr++).ToString(), 
                                         FormatHelper.Num2Pic(lDE.Amt_Surchrg, 2), FormatHelper.Num2Pic(lDE.Amt_ECss, 2), 
                                         FormatHelper.Num2Pic(lDE.Tot_TaxSurEcss_Ddctd, 2), FormatHelper.Num2Pic(lDE.Tot_TaxSurEcss_Ddctd, 2), 
                                         lDE.Cr_Pay_Date_Str, pCurrChlln.TaxPd_toCG_Dt_Str, TdsLowrReason.sChar[lDE.Lowr_Dedn_Reason] };
                rr = AddRowToTable(lCols, iTbl);
            }

            iTbl.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;
        }

        /// <summary>
        /// Caption and number rows for the continuation table. The first number cell repeats 313 so
        /// the serial columns of the two deductee tables line up.
        /// </summary>
        private void D_Hdg2(iTable iTbl)
        {
            string[] lCols = new string[] {"Srl No", "Surcharge      Rs.", "Education Cess Rs.",
                    "Total Tax deducted (319+320+321) Rs.", "Total Tax deposited    Rs.", "Date of deduction",  "Date of Deposit",
                    "Reason for non- Deduction / lower Deduction"};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;

            lCols = new string[] {"313", "320", "321", "322", "323", "324", "325", "326"};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;
        }

		/// <summary>
		/// Quarter 4 only. Starts a page with the Annexure II title and builds three tables for
		/// salary entries (columns 327 to 347). Each salary entry adds one row to each table, and
		/// all three rows carry the same serial number.
		/// </summary>
		private void Create_SalAnx1Repl()
		{
            Report.AddPageBreak();

            iTable iTbl = ConstructDefinedTable(
                this.report, 100, new int[] { 98 }, new RHAlignment[] { RHAlignment.Centre });
            string[] lCols = new string[] { "ANNEXURE II" };
            rr = AddRowToTable(lCols, iTbl);
            rr.TextStyle = RTextStyle.Bold;

            lCols = new string[] { "Details of salary paid/credited during the Financial Year " + ConstantsYears.YearFinNext + " and net tax payable" };
            rr = AddRowToTable(lCols, iTbl);

            rr.Borders = RBorders.Bottom | RBorders.Top | RBorders.Left | RBorders.Right;
            rr.TextStyle = RTextStyle.Bold;

            // All three tables are created and given headings before the loop, and the loop then
            // adds rows to each of them in turn.
            iTable iTbl1 = ConstructDefinedTable(
                this.report, 130, new int[] { 5, 15, 0, 6, 34, 14}, 
                new RHAlignment[] { RHAlignment.Default, RHAlignment.Default, RHAlignment.Default, RHAlignment.Centre, RHAlignment.Default, RHAlignment.Right});

            iTable iTbl2 = ConstructDefinedTable(
                this.report, 130, new int[] { 5, 0, 14, 14, 14, 14, 14, 14, 14 }, 
                new RHAlignment[] { RHAlignment.Default, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right,
                                    RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right});

            iTable iTbl3 = ConstructDefinedTable(
                this.report, 130, new int[] { 5, 0, 16, 16, 16, 16, 16, 16 }, 
                new RHAlignment[] { RHAlignment.Default, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right,
                                    RHAlignment.Right, RHAlignment.Right, RHAlignment.Right});

            S_Hdg1(iTbl1);
            S_Hdg2(iTbl2);
            S_Hdg3(iTbl3);
            
            int lCtr = 1;
            foreach(Tds_Sal_Mn lSal in mRepOptions.TxtFvuInfo.TdsSalNtrys) {
                Tds_MstDdcteeInfo lMstDdcteeCollInfo = new Tds_MstDdcteeInfo();
                // Looks up the deductee master by Ddee_Id for PAN, name, category and employment
                // dates.
                Tds_MstDdctee lMstDdctee = lMstDdcteeCollInfo.GetDedctee(mRepOptions.TxtFvuInfo.Mst_Ddctees, lSal.Ddee_Id);

                // De_Type is 1-based into EmplyeeCateg.sValue. The two employment dates are joined
                // with " | " to match the "Date From | Date To" heading.
                lCols = new string[] { (lCtr).ToString(), lMstDdctee.De_PAN, lMstDdctee.De_Name, 
                    EmplyeeCateg.sValue[lMstDdctee.De_Type - 1],
                    lMstDdctee.Join_Dt_From_Str + " | " + lMstDdctee.Join_Dt_To_Str,
                    FormatHelper.Num2Pic(lSal.TotSalAftr10Allwc, 2) };
                rr = AddRowToTable(lCols, iTbl1);

                double lDed1 = 0, lDed2 = 0, lDedT = 0, lGTI = 0;
                // Splits the Chapter VI-A items into two groups. Codes that start with "e:061", or
                // that equal the 80CCC or 80CCD codes, go to lDed1 (column 337); every other code
                // goes to lDed2 (column 338).
                foreach(Tds_Sal_Othr lOthr in lSal.Individual_6A) {
                    if (lOthr.P_Fix_Cd.StartsWith("e:061") || 
                        lOthr.P_Fix_Cd == "e:062_80CCC" || lOthr.P_Fix_Cd == "e:062_80CCD") {
                        lDed1 += lOthr.O_Amt;
                    } else {
                        lDed2 += lOthr.O_Amt;
                    }
                }
                lDedT = lDed1 + lDed2;
                // Taxable income is gross total income less all VI-A deductions. GTI 500,000 with
                // lDed1 100,000 and lDed2 20,000 gives lDedT 120,000 and lGTI 380,000.
                lGTI = lSal.GTI_Amt - lDedT;
                lCols = new string[] { (lCtr).ToString(), 
                    FormatHelper.Num2Pic(lSal.Tot_Dedn, 2), FormatHelper.Num2Pic(lSal.Incm_Sal, 2), FormatHelper.Num2Pic(lSal.Incm_Othrs, 2), 
                    FormatHelper.Num2Pic(lSal.GTI_Amt, 2),
                    FormatHelper.Num2Pic(lDed1, 2), FormatHelper.Num2Pic(lDed2, 2), FormatHelper.Num2Pic(lDedT, 2), 
                    FormatHelper.Num2Pic(lGTI, 2)};
                rr = AddRowToTable(lCols, iTbl2);

                lCols = new string[] { (lCtr).ToString(), 
                    FormatHelper.Num2Pic(lSal.Amt_TaxOnTI, 2), FormatHelper.Num2Pic(lSal.Amt_Surchrg, 2), FormatHelper.Num2Pic(lSal.Tot_Ecss, 2),
                    FormatHelper.Num2Pic(lSal.Amt_Rlf89, 2), FormatHelper.Num2Pic(lSal.Net_Tax_Pybl, 2),
                    FormatHelper.Num2Pic(lSal.Amt_Tds, 2), FormatHelper.Num2Pic(lSal.Tx_Pybl_Rfnd, 2)};
                rr = AddRowToTable(lCols, iTbl3);

                // The counter goes up only once, after all three rows, so serial n is the same
                // employee in every table.
                lCtr++;
            }

            iTbl1.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;
            iTbl2.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;
            iTbl3.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;
		}

        /// <summary>
        /// Heading rows for the employee details table (327 to 332). Each row is boxed, including
        /// the inner lines.
        /// </summary>
        private void S_Hdg1(iTable iTbl)
        {
            string[] lCols = new string[] {"Srl No", "PAN of Employee", "Name of the Employee", "W/S /G",
                    "Date from which employed with current employer Date From | Date To", "Total amount of Salary"};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;
            rr.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;

            lCols = new string[] {"327", "328", "329",  "330", "331", "332"};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;
            rr.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;
        }

        /// <summary>
        /// Heading rows for the income and deductions table (333 to 340); the serial column is
        /// numbered 327 again.
        /// </summary>
        private void S_Hdg2(iTable iTbl)
        {
            string[] lCols = new string[] {"Srl No.","Total deduction u/s 16(ii) & 16(iii)","Income chargeable under the head Salaries (332-333)",
                                            "Income (including Loss from HP) under any other head other than the head 'Salaries' offered for TDS [Sec.192(2B)]",
                                            "Gross total Income (334+335)","Aggregate amountpf deductions u/s 80C,80CCC,80CCD",
                                            "Amount deductible under any other provisions of Chapter VI-A","Total amount of deductible under Chapter VI-A (337+338)",
                                            "Total taxable income (336-339)"};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;
            rr.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;

            lCols = new string[] { "327", "333", "334", "335", 
                        "336",  "337", "338", "339", "340"};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;
            rr.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;
        }

        /// <summary>
        /// Heading rows for the tax computation table (341 to 347); the serial column is numbered
        /// 327 again.
        /// </summary>
        private void S_Hdg3(iTable iTbl)
        {
            string[] lCols = new string[] {"Srl No.","Total Income tax on total income","Surcharge","Education cess",
                    "Income tax relief u/s 89","Net tax payable (341+342+343-344)","Total amount of tax deducted  at source for the whole year",
                    "Shortfall in tax deduction/Excess tax deduction (345-346)"};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;
            rr.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;

            lCols = new string[] { "327", "341", "342", "343", "344",
                        "345",  "346", "347"};
            rr = AddRowToTable(lCols, iTbl);
            rr.HAlign = RHAlignment.Centre;
            rr.Borders = RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Top | RBorders.VerticalInside | RBorders.HorizontalInside;
        }

        /// <summary>
        /// Adds the next numbered sub-report file to the report, with its page setup imported, then
        /// writes the named template from ReportTemplates to that path. Because mFileCtr goes up on
        /// each call, every call gets its own file name.
        /// </summary>
        private void ImportFile(bool pPageBreak, string pFileName)
        {
            if (pPageBreak) this.Report.AddPageBreak();

            string lSubReport = this.mRepOptions.ReportFile +  @"_" + mFileCtr++;
            abstraction.reporting.iFile iFile = this.report.AddFile(new System.IO.FileInfo(lSubReport));
            iFile.ImportPageSetup = true;

            // The resource is cast to byte[], so pFileName must name a binary resource.
            WriteFileTo((byte[])BrileNex.ITax0910.Reports.ReportTemplates.ResourceManager.GetObject(pFileName),
                         lSubReport);
        }

        /// <summary>
        /// Writes the bytes to lName. FileMode.Create replaces any file already at that path. The
        /// stream is closed in finally, so a failed write still releases the file; errors from
        /// Close are ignored.
        /// </summary>
        private void WriteFileTo(byte[] filebytes, string lName)
        {
            FileStream lFile = null;
            try
            {
                lFile = new FileStream(lName, FileMode.Create);
                lFile.Write(filebytes, 0, filebytes.Length);
            }
            finally
            {
                if (lFile != null)	try{lFile.Close();}catch {}
            }
        }

        /// <summary>
        /// Passes every placeholder to the report as two parallel arrays. Dictionary Keys and
        /// Values enumerate in the same order, so index i of one array pairs with index i of the
        /// other.
        /// </summary>
        void Replacement()
        {
            List<string> lKeys = new List<string>(this.mDicData2Replace.Keys);
            List<string> lValues = new List<string>(this.mDicData2Replace.Values);

            report.AddReplacements(lKeys.ToArray(), lValues.ToArray());
        }
	}
}
