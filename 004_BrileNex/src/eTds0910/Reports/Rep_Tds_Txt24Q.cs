/*
 * Builds a 24Q return text as report lines for one client and quarter. DefineLogic first runs
 * ConstructContent, which filters and sorts the challans and fills a File_Hdr tree: one batch
 * header, challan records each owning their deductee records and, for quarter 4, salary records
 * owning section 16 and 6A rows. Write_CsvHdrs then writes that tree out, and only afterwards does
 * IsDataValid look at the messages gathered along the way. Every builder shares the mSrl counter,
 * so each record gets the next line number in the order it is written, while mErrCtr numbers the
 * collected messages. The builders also stamp line numbers and return flags onto the input
 * challans and entries.
 */
using System;
using System.Collections.Generic;
using System.Text;

using cmn = BrileNex.Apps0910.Library;
using rpt = abstraction.reporting;
using ITaxData = BrileNex.ITax0910.Data;
using eTdsData = BrileNex.eTds0910.Data;
using eTdsLibrary = BrileNex.eTds0910.Library;
using tattva2.csv;
using tattva2;

namespace BrileNex.eTds0910.Reports
{
    /// <summary>
    /// Does its work in DefineLogic, which overrides the base report logic, while the constructor
    /// only loads the inputs and the quarter range. mSrl, mErrCtr and mDicErrMssg are never reset,
    /// so one instance serves one generation run.
    /// </summary>
    class Rep_Tds_Txt24Q : BrileNex.ITax0910.Reports.iTaxRLogic
    {
        /// <summary>
        /// Options object carrying the client data, deductor master, challans, entries and salary
        /// data; the output arrays New_TdsChlns, New_TdsNtrys and New_TdsSalNtrys are written back
        /// onto its TxtFvuInfo.
        /// </summary>
        RoTds_Txt24Q mRepOptions = null;
        /// <summary>
        /// Validation messages keyed by the string form of mErrCtr ("1", "2", ...); any entry here
        /// makes IsDataValid ask the user whether to continue.
        /// </summary>
        internal Dictionary<string, string> mDicErrMssg = new Dictionary<string, string>();
        /// <summary>
        /// Working collections filled in the constructor from the option's challans and entries;
        /// ConstructContent filters them per form, quarter and challan.
        /// </summary>
        private eTdsData.Tds_ChllnColl mChllnColl = new eTdsData.Tds_ChllnColl();
        private eTdsData.Tds_DE_Coll mDeColl = new eTdsData.Tds_DE_Coll();

        private Apps0910.Forms.iClientInterface mClient = null;
        /// <summary>
        /// Quarter start and end; they hold DateBad only until the constructor replaces them with
        /// the range of the chosen quarter.
        /// </summary>
        private DateTime mFrom = cmn.UtilsDate.DateBad;
        private DateTime mTo = cmn.UtilsDate.DateBad;
        /// <summary>
        /// Root of the record tree: Set_FileHdr_24Q fills it, Set_BatchHdr_24Q attaches the single
        /// batch, ConstructContent hangs challan and salary records beneath it, and Write_CsvHdrs
        /// walks it.
        /// </summary>
        private eTdsData.File_Hdr mCurr_Hdr = null;
        private int mSrl = 1;
        /// <summary>
        /// Next error key; it is incremented after each message, so keys never collide and a later
        /// message cannot overwrite an earlier one.
        /// </summary>
        private int mErrCtr = 1;
        /// <summary>
        /// Scratch array holding the fields of the record currently being written; it is replaced
        /// for every record.
        /// </summary>
        private string[] rValues;

        /// <summary>
        /// Copies the challans and entries into the working collections and derives the quarter
        /// dates. QuarterNo is cast to eTdsQrtr, and GiveQtrFromTo returns an array read as [0]
        /// start and [1] end.
        /// </summary>
        internal Rep_Tds_Txt24Q(RoTds_Txt24Q pOptions, Apps0910.Forms.iClientInterface pClient)
            : base(pOptions)
        {
            this.Report.PageLength = 0;
            mRepOptions = pOptions;
            mClient = pClient;
            mChllnColl.AddRange(mRepOptions.TxtFvuInfo.TdsChlns);
            mDeColl.AddRange(mRepOptions.TxtFvuInfo.TdsNtrys);
            DateTime[] lQtrFromTo = BrileNex.eTds0910.Library.uTds.GiveQtrFromTo((eTdsLibrary.eTdsQrtr)mRepOptions.TxtFvuInfo.QuarterNo);
            mFrom = lQtrFromTo[0];
            mTo = lQtrFromTo[1];
            // A fresh header is needed because the builders assign into its fields rather than
            // create it.
            mCurr_Hdr = new eTdsData.File_Hdr();

        }

        /// <summary>
        /// The order matters: ConstructContent must run first, because both the record builders and
        /// Write_CsvHdrs add the messages that IsDataValid reports.
        /// </summary>
        public override void DefineLogic()
        {
            ConstructContent();
            // IsReportDataOK is true when no message was collected, or when the user pressed OK in
            // the error dialog.
            mRepOptions.IsReportDataOK = IsDataValid();
            mRepOptions.DisplayReport = mRepOptions.IsReportDataOK;
            mRepOptions.DisplayReport = false;
        }

        /// <summary>
        /// Returns true with no side effects when mDicErrMssg is empty. Otherwise it writes every
        /// message, headed by the client code and name, to TdsError.txt under PathTds, then shows
        /// the messages in an OK/Cancel box and returns true only if OK is pressed.
        /// </summary>
        private bool IsDataValid()
        {
            bool IsDataValid = true;
            if (mDicErrMssg.Count > 0)
            {
                IsDataValid = false;

                string lTheClnt = mRepOptions.ClyAllData.Cust_Cd + " - " + mRepOptions.ClyAllData.Cust_Nm;

                StringBuilder sb = new StringBuilder();
                sb.Append("Validation Failure(s) : [" + lTheClnt + "]" + Environment.NewLine + Environment.NewLine);
                foreach (string key in mDicErrMssg.Keys)
                {
                    sb.Append("  " + mDicErrMssg[key] + Environment.NewLine);
                }

                // FileMode.Create truncates any existing file, so it holds only this run's
                // messages. The write happens before the prompt lines are appended to sb, so the
                // file gets the messages alone.
                System.IO.StreamWriter sw1 = new System.IO.StreamWriter(new System.IO.FileStream(Apps0910.Library.ConstantsPath.PathTds + "\\TdsError.txt", System.IO.FileMode.Create));
                sw1.Write(sb.ToString());
                sw1.Close();

                string s1 = @"'\csITax\I" + Apps0910.Library.ConstantsYears.YearShort;
                string s2 = @"\Tds\TdsS_Error.txt'";

                // These prompt lines go only into the dialog text, because the file was already
                // written from the earlier contents of sb.
                sb.Append(Environment.NewLine + "Click <OK> to Continue with Errors  /  <Cancel> to Abort  ??");
                sb.Append(Environment.NewLine + Environment.NewLine + Environment.NewLine +
                                    "[ For corrections, ERRORS  listed in  " + s1 + s2 + "  File of working Computer]  " + Environment.NewLine);

                System.Windows.Forms.DialogResult lResult = System.Windows.Forms.MessageBox.Show(sb.ToString(), ".Txt File Validation  Errors  . . .",
                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Hand);
                IsDataValid = (lResult == System.Windows.Forms.DialogResult.OK);
            }
            return IsDataValid;
        }

        /// <summary>
        /// When no challan survives the filter, nothing is built: there are no headers and no text
        /// lines, the New_ arrays are not assigned, and IsDataValid sees no messages unless earlier
        /// code added some.
        /// </summary>
        private void ConstructContent()
        {
            List<eTdsData.Tds_DataNtry> lSalDataNtries = new List<eTdsData.Tds_DataNtry>();

            // GetAll SECTN_CDS for current Form in a List of string.
            List<string> lSectns = new List<string>();
            // The section codes for the selected form number drive the challan filter on the next
            // line.
            lSectns.AddRange(new eTdsData.Tds_MstSectn().GetAllSectn4Form(mRepOptions.TxtFvuInfo.FormNo));
            // The filter receives the section list, every entry of the return and the quarter
            // range. Its result is what gets written and handed back as New_TdsChlns.
            eTdsData.Tds_ChllnColl lFilteredColl_Chlln = mChllnColl.FilterByFormQtr(lSectns, mRepOptions.TxtFvuInfo.TdsNtrys, mFrom, mTo);

            if (lFilteredColl_Chlln.Count > 0)
            {
                // Sorting before numbering fixes the challan record numbers in lChllnSrl and the
                // line numbers handed out from mSrl.
                lFilteredColl_Chlln.SortByCtr();
                // Sum of Tot_TaxDepostd over the kept challans; for example, challans of 1500 and
                // 2500 give 4000, which Set_BatchHdr_24Q formats into BatchTot_Chlln.
                double lRpt_TotChlnAmt = 0;

                foreach (eTdsData.Tds_Challan lCurrChlln in lFilteredColl_Chlln)
                    lRpt_TotChlnAmt += lCurrChlln.Tot_TaxDepostd;

                Set_FileHdr_24Q();                              // FILE Hdr
                Set_BatchHdr_24Q(lFilteredColl_Chlln.Count, lRpt_TotChlnAmt);      // BATCH Hdr

                // A 1-based record number shared by a challan record and all of its deductee
                // records, which is how the file ties them together.
                int lChllnSrl = 1;
                List<eTdsData.CC_Hdr> lCDhdrs = new List<eTdsData.CC_Hdr>();
                foreach (eTdsData.Tds_Challan lCurrChlln in lFilteredColl_Chlln)
                {
                    // Sets RetFiled_No to 1 on each challan object that goes into the file, so the
                    // caller receives it through New_TdsChlns.
                    lCurrChlln.RetFiled_No = 1;
                    List<eTdsData.DD_Hdr> lDDhdrs = new List<eTdsData.DD_Hdr>();
                    // Takes the entries whose challan counter equals this challan's Ctr and sorts
                    // them with SortByDdeeBPdate. They are also collected into lSalDataNtries,
                    // which becomes New_TdsNtrys.
                    eTdsData.Tds_DE_Coll lDataCollChllnCtr = mDeColl.FilterByChllnCtr(lCurrChlln.Ctr);
                    lDataCollChllnCtr.SortByDdeeBPdate();
                    
                    lSalDataNtries.AddRange(lDataCollChllnCtr);
                    // The challan record is built before its deductee records so it takes the
                    // lower line number, matching the write order in which each challan is
                    // followed by its deductees. Its deductee totals come from the same filtered
                    // entries.
                    eTdsData.CC_Hdr lCcHdr=Set_CD_Hdr(lCurrChlln, lDataCollChllnCtr, lChllnSrl);
                    lCDhdrs.Add(lCcHdr);

                    lDDhdrs.AddRange(Set_DD_Hdr(lDataCollChllnCtr, lCurrChlln, lChllnSrl));
                    // Attaches the deductee records to the challan just added, which is always the
                    // last item in lCDhdrs.
                    lCDhdrs[lCDhdrs.Count - 1].Deductees = lDDhdrs.ToArray();
                    lChllnSrl++;
                }
                mCurr_Hdr.BatchHdr[0].Challans = lCDhdrs.ToArray();
                // Salary records are produced only for quarter 4. For other quarters SalDtl_Hdrs
                // stays unset, and Write_CsvHdrs skips it under the same test.
                if (mRepOptions.TxtFvuInfo.QuarterNo == 4)
                {
                    List<eTdsData.SD_Hdr> lSDhdrs = new List<eTdsData.SD_Hdr>();
                    lSDhdrs.AddRange(Set_SD_Hdr(mRepOptions.TxtFvuInfo.TdsSalNtrys));
                    mCurr_Hdr.BatchHdr[0].SalDtl_Hdrs = lSDhdrs.ToArray();

                    // The quarter-4 salary entries are handed back as the same array, after the
                    // batch header and Set_SD_Hdr have stamped line numbers and flags on them.
                    mRepOptions.TxtFvuInfo.New_TdsSalNtrys = mRepOptions.TxtFvuInfo.TdsSalNtrys;
                }
                // Runs only after every header is built, since it walks the completed tree.
                Write_CsvHdrs();
                mRepOptions.TxtFvuInfo.New_TdsChlns = lFilteredColl_Chlln.ToArray();
                mRepOptions.TxtFvuInfo.New_TdsNtrys = lSalDataNtries.ToArray();
            }
        }

        private void UpdateBPntrysWthReturnFylgCtr(eTdsData.Tds_DataNtry[] SalNtrys)
        {
            foreach (var item in SalNtrys)
            {
                item.RetFiled_No = 1;
            }
            try
            {
                var lSalData = new eTdsData.Tds_Data_SalInfo();
                lSalData.TdsNtrys = SalNtrys;
                mClient.Tds.TdsSalNtryRawUpdate(lSalData);
                cmn.UtilsGeneral.Logger.Debug("Sal.Tds Ret Fyld flag updated [# " + SalNtrys.Length + "]");
            }
            catch (Exception e)
            {
                mClient.DisplayException(e);
                cmn.UtilsGeneral.Logger.Debug("Sal.Tds Ret Fyld flag updating err :" + e.ToString());
            }
        }

        /// <summary>
        /// Takes the next line number (1 on a fresh instance) and the client's TAN. An invalid or
        /// blank TAN only adds a message; the header is still filled and written.
        /// </summary>
        private void Set_FileHdr_24Q()
        {
            mCurr_Hdr.Line_No = (mSrl++).ToString();
            mCurr_Hdr.File_Type = "SL1";
            mCurr_Hdr.Tan_Ddctr = mRepOptions.ClyAllData.Tds_No;
            if (!Apps0910.Library.UtilsValidation.IsTanNoValid(mRepOptions.ClyAllData.Tds_No))
                mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Invalid / Blank TAN No.";
        }

        /// <summary>
        /// Builds the single batch header from client and deductor master data, fills the
        /// type-dependent fields by Ddctr_Type, and then checks lengths and formats. pChllnCount
        /// and pChllnTot come from the filtered challans in ConstructContent.
        /// </summary>
        private void Set_BatchHdr_24Q(int pChllnCount, double pChllnTot)
        {
            // The split client address is read at indexes 0 to 8: five address lines, then state,
            // PIN, STD code and telephone, as assigned below.
            string[] lClnt_Addrs = ITax0910.Data.TaxUtils.SplitClyAddrss(mRepOptions.ClyAllData.ClyPersonal, mRepOptions.ClyAllData);
            // SplitLines is called with 25 and 5 on the responsible person's first address field,
            // and the result is read at indexes 0 to 4 below.
            string[] lDdtr_Re1 = ITax0910.Data.TaxUtils.SplitLines(mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Addrs1, 25, 5);
            string lDdtr_Re2 = (mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_AddrsChng == 2) ? "Y" : "N";

            eTdsData.Batch_Hdr _Batch_Hdr = new eTdsData.Batch_Hdr();
            eTdsData.Batch_Hdr lBHdr = _Batch_Hdr;

            // This is line number 2 when called right after Set_FileHdr_24Q.
            lBHdr.Line_No = (mSrl++).ToString();
            _Batch_Hdr.Chlln_Count = pChllnCount.ToString();
            _Batch_Hdr.Form_No = "24Q";
            _Batch_Hdr.Trnsctn_Type = "";
            _Batch_Hdr.TAN_Ddctr = mRepOptions.ClyAllData.Tds_No;
            _Batch_Hdr.PAN_Ddctr = mRepOptions.ClyAllData.Pan_No;
            _Batch_Hdr.Ass_Yr = Apps0910.Library.ConstantsYears.YearAssNext2;
            _Batch_Hdr.Fin_Yr = Apps0910.Library.ConstantsYears.YearFinNext2;
            _Batch_Hdr.Period = "Q" + mRepOptions.TxtFvuInfo.QuarterNo.ToString();
            _Batch_Hdr.Name_Ddctr = mRepOptions.ClyAllData.FullName;
            _Batch_Hdr.BrDiv_Ddctr = mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Brnch_Div;
            _Batch_Hdr.Addrs1_Ddctr = lClnt_Addrs[0];
            _Batch_Hdr.Addrs2_Ddctr = lClnt_Addrs[1];
            _Batch_Hdr.Addrs3_Ddctr = lClnt_Addrs[2];
            _Batch_Hdr.Addrs4_Ddctr = lClnt_Addrs[3];
            _Batch_Hdr.Addrs5_Ddctr = lClnt_Addrs[4];
            _Batch_Hdr.State_Ddctr = lClnt_Addrs[5];
            _Batch_Hdr.PinCd_Ddctr = lClnt_Addrs[6];
            _Batch_Hdr.eMail_Ddctr = mRepOptions.ClyAllData.Email1;
            _Batch_Hdr.StdCd_Ddctr = lClnt_Addrs[7];
            _Batch_Hdr.Tel1_Ddctr = lClnt_Addrs[8];
            // The address-changed flags become "Y" only when the stored code is 2; any other value
            // gives "N".
            _Batch_Hdr.ChngdAddrs_Ddctr = (mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_AddrsChng == 2) ? "Y" : "N";
            // Ddctr_Type is used as a 1-based index here: a type of 1 reads sValue[0], so a type
            // of zero would fall outside the array.
            _Batch_Hdr.Type_Ddctr = eTdsLibrary.DdctrType.sValue[mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type - 1];

            _Batch_Hdr.Name_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RspnsblDdctr_Nm;
            _Batch_Hdr.Dsgntn_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Dsgntn;
            _Batch_Hdr.Addrs1_RDdctr = lDdtr_Re1[0];
            _Batch_Hdr.Addrs2_RDdctr = lDdtr_Re1[1];
            _Batch_Hdr.Addrs3_RDdctr = lDdtr_Re1[2];
            _Batch_Hdr.Addrs4_RDdctr = lDdtr_Re1[3];
            _Batch_Hdr.Addrs5_RDdctr = lDdtr_Re1[4];
            _Batch_Hdr.State_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_State.ToString();
            _Batch_Hdr.PinCd_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Pin;
            _Batch_Hdr.eMail_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Email1;
            _Batch_Hdr.Remark = mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Remarks;
            _Batch_Hdr.StdCd_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_StdCd;
            _Batch_Hdr.Tel1_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Tel1;
            _Batch_Hdr.ChngdAddrs_RDdctr = (mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_AddrsChng == 2) ? "Y" : "N";
            // Formatted with the same Num2Pic arguments as every other amount in the file.
            _Batch_Hdr.BatchTot_Chlln = cmn.FormatHelper.Num2Pic(pChllnTot, 0, 2);


            //+++++++ start 6A info +++++++
            _Batch_Hdr.CountSalry = "0";
            // The salary count and total stay at "0" and "0.00" for quarters 1 to 3.
            _Batch_Hdr.BatchTot_Salry = "0.00";      // TOT_SALRY

            // In quarter 4 the count is the number of salary entries and the total is the sum of
            // their GTI_Amt. For example, two employees with 450000 and 600000 give CountSalry "2"
            // and a total of 1050000. The loop also sets RetFiled_No to 1 on each salary entry and
            // on each of its 6A items.
            if (mRepOptions.TxtFvuInfo.QuarterNo == 4)
            {
                _Batch_Hdr.CountSalry = mRepOptions.TxtFvuInfo.TdsSalNtrys.Length.ToString();
                double lSalData_GTI = 0;
                foreach (var item in mRepOptions.TxtFvuInfo.TdsSalNtrys)
                {
                    lSalData_GTI += item.GTI_Amt;
                    item.RetFiled_No = 1;
                    foreach (var second in item.Individual_6A)
                    {
                        second.RetFiled_No = 1;
                    }
                }
                _Batch_Hdr.BatchTot_Salry = cmn.FormatHelper.Num2Pic(lSalData_GTI, 0, 2);
            }
            // Each of the following switches fills an optional deductor field only for the
            // Ddctr_Type values it lists. For any other type the field keeps whatever default
            // Batch_Hdr gives it.
            switch (mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type)
            {
                case (int)(eTdsLibrary.eTdsParty.Cmpny1):
                case (int)(eTdsLibrary.eTdsParty.Cmpny):
                case (int)(eTdsLibrary.eTdsParty.DDO):
                case (int)(eTdsLibrary.eTdsParty.StateGovt):
                    _Batch_Hdr.State_DdctrType = mRepOptions.TxtFvuInfo.MstDedctr.State_DdctrType.ToString();
                    break;
            }
            switch (mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type)
            {
                case (int)(eTdsLibrary.eTdsParty.AoOrIT):
                case (int)(eTdsLibrary.eTdsParty.Cmpny):
                case (int)(eTdsLibrary.eTdsParty.Cmpny1):
                case (int)(eTdsLibrary.eTdsParty.CtlGovt):
                case (int)(eTdsLibrary.eTdsParty.DDO):
                case (int)(eTdsLibrary.eTdsParty.IndiHuf):
                case (int)(eTdsLibrary.eTdsParty.Statutory):
                case (int)(eTdsLibrary.eTdsParty.StateGovt):
                    _Batch_Hdr.PAO_Code = mRepOptions.TxtFvuInfo.MstDedctr.PAO_Code;
                    break;
            }
            switch (mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type)
            {
                case (int)(eTdsLibrary.eTdsParty.AoOrIT):
                case (int)(eTdsLibrary.eTdsParty.Cmpny):
                case (int)(eTdsLibrary.eTdsParty.Cmpny1):
                case (int)(eTdsLibrary.eTdsParty.CtlGovt):
                case (int)(eTdsLibrary.eTdsParty.DDO):
                case (int)(eTdsLibrary.eTdsParty.IndiHuf):
                case (int)(eTdsLibrary.eTdsParty.Statutory):
                case (int)(eTdsLibrary.eTdsParty.StateGovt):
                    _Batch_Hdr.DDO_Code = mRepOptions.TxtFvuInfo.MstDedctr.DDO_Code;
                    break;
            }
            // Ministry_Name is always written for AoOrIT, CtlGovt and Statutory, and for Cmpny,
            // DDO, IndiHuf and StateGovt only when it is non-zero. It is never written for Cmpny1
            // or for types not listed.
            switch (mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type)
            {
                case (int)(eTdsLibrary.eTdsParty.AoOrIT):
                case (int)(eTdsLibrary.eTdsParty.CtlGovt):
                case (int)(eTdsLibrary.eTdsParty.Statutory):
                    _Batch_Hdr.Ministry_Name = mRepOptions.TxtFvuInfo.MstDedctr.Ministry_Name.ToString();
                    break;
                case (int)(eTdsLibrary.eTdsParty.Cmpny):
                case (int)(eTdsLibrary.eTdsParty.DDO):
                case (int)(eTdsLibrary.eTdsParty.IndiHuf):
                case (int)(eTdsLibrary.eTdsParty.StateGovt):
                    if (mRepOptions.TxtFvuInfo.MstDedctr.Ministry_Name != 0)
                        _Batch_Hdr.Ministry_Name = mRepOptions.TxtFvuInfo.MstDedctr.Ministry_Name.ToString();
                    break;
            }
            // The free-text ministry name is copied only when the ministry code is 99, whatever
            // the deductor type.
            if (mRepOptions.TxtFvuInfo.MstDedctr.Ministry_Name == 99)
            {
                _Batch_Hdr.Ministry_NameOthr = mRepOptions.TxtFvuInfo.MstDedctr.Ministry_NameOthr;
            }
            switch (mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type)
            {
                case (int)(eTdsLibrary.eTdsParty.AoOrIT):
                case (int)(eTdsLibrary.eTdsParty.Cmpny):
                case (int)(eTdsLibrary.eTdsParty.Cmpny1):
                case (int)(eTdsLibrary.eTdsParty.CtlGovt):
                case (int)(eTdsLibrary.eTdsParty.DDO):
                case (int)(eTdsLibrary.eTdsParty.IndiHuf):
                case (int)(eTdsLibrary.eTdsParty.Statutory):
                case (int)(eTdsLibrary.eTdsParty.StateGovt):
                    _Batch_Hdr.PAO_Regn_No = mRepOptions.TxtFvuInfo.MstDedctr.PAO_Regn_No;
                    break;
            }
            switch (mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type)
            {
                case (int)(eTdsLibrary.eTdsParty.AoOrIT):
                case (int)(eTdsLibrary.eTdsParty.Cmpny):
                case (int)(eTdsLibrary.eTdsParty.Cmpny1):
                case (int)(eTdsLibrary.eTdsParty.CtlGovt):
                case (int)(eTdsLibrary.eTdsParty.DDO):
                case (int)(eTdsLibrary.eTdsParty.IndiHuf):
                case (int)(eTdsLibrary.eTdsParty.Statutory):
                case (int)(eTdsLibrary.eTdsParty.StateGovt):
                    _Batch_Hdr.DDO_Regn_No = mRepOptions.TxtFvuInfo.MstDedctr.DDO_Regn_No;
                    break;
            }

            // The batch array holds exactly one element; ConstructContent and Write_CsvHdrs read
            // only BatchHdr[0].
            mCurr_Hdr.BatchHdr = new eTdsData.Batch_Hdr[] { lBHdr };


            // ===== Process Errors ======

            if (!Apps0910.Library.UtilsValidation.IsPanNoValid(mRepOptions.ClyAllData.Pan_No))
                mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Invalid / Blank PAN No.";
            // Checks run after the header is filled, so bad values are still written. The limits
            // are: name up to 75 characters, each of the five client address lines up to 25, and
            // client e-mail from 1 to 75. Each failure adds its own message, so three long address
            // lines add three messages.
            if (mRepOptions.ClyAllData.FullName.Length > 75)
                mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : DEDUCTOR Name too long, Max 75 char  [" + mRepOptions.ClyAllData.FullName.Length + "]";

            for (int i = 0; i < 5; i++)
                if (lClnt_Addrs[i].Length > 25)
                    mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : DEDUCTOR Address too long, Max 25 char  ["
                        + lClnt_Addrs[i].Length + "] : [" + lClnt_Addrs[i] + "]";

            if (mRepOptions.ClyAllData.Email1.Length == 0 || mRepOptions.ClyAllData.Email1.Length > 75)
                mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Invalid / Blank eMail Address, Max 75 char  [" + mRepOptions.ClyAllData.Email1.Length + "]";


            // The responsible person's address lines and e-mail are checked against the same 25-
            // and 75-character limits as the client's.
            for (int i = 0; i < 4; i++)
                if (lDdtr_Re1[i].Length > 25)
                    mDicErrMssg[(mErrCtr++).ToString()] = "DEDUCTOR Master : Responsible Person's Address too long, Max 25 char  ["
                        + lDdtr_Re1[i].Length + "] : [" + lDdtr_Re1[i] + "]";

            if (mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Email1.Length == 0 || mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Email1.Length > 75)
                mDicErrMssg[(mErrCtr++).ToString()] = "DEDUCTOR Master : Responsible Person - Invalid / Blank eMail Address, Max 75 char  ["
                    + mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Email1.Length + "]";
        }
        /// <summary>
        /// Builds one challan record. Its deposit fields come from the challan itself, its
        /// deductee-side totals from summing the challan's entries, and it takes the next line
        /// number, which is also stored on the challan as Fvu_LineNo.
        /// </summary>
        private eTdsData.CC_Hdr Set_CD_Hdr(eTdsData.Tds_Challan lCurrChlln, eTdsData.Tds_DE_Coll lDataCollChllnCtr, int pChlnSrl)
        {
            eTdsData.Tds_MstDdctr lMstDdctr = mRepOptions.TxtFvuInfo.MstDedctr;
            eTdsData.Tds_MstSectn lMstSectn = new eTdsData.Tds_MstSectn().GetBySectnCd(lCurrChlln.Tds_SectnCd);
            eTdsData.CC_Hdr lCcHdr = new eTdsData.CC_Hdr();

            // Running totals by index: 0 Tds, 1 surcharge, 2 ECss, 3 ECssSH, 4 tax with surcharge
            // and cess deducted, 5 interest, 6 others, 7 final tax deducted. An empty entry
            // collection leaves them all at 0.
            double[] lAmts = new double[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
            foreach (eTdsData.Tds_DataNtry lDataNtry in lDataCollChllnCtr)
            {
                lAmts[0] += lDataNtry.Amt_Tds;
                lAmts[1] += lDataNtry.Amt_Surchrg;
                lAmts[2] += lDataNtry.Amt_ECss;
                lAmts[3] += lDataNtry.Amt_ECssSH;
                lAmts[4] += lDataNtry.Tot_TaxSurEcss_Ddctd;
                lAmts[5] += lDataNtry.Amt_Int;
                lAmts[6] += lDataNtry.Amt_Othrs;
                lAmts[7] += lDataNtry.Tot_FnlTax_Ddctd;
            }

            // True for AoOrIT and Cmpny1 deductors. Those get a Tv_No and section "92A"; all other
            // types get no Tv_No and "92B".
            bool isOltasAmtsZero = (mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type == (int)(eTdsLibrary.eTdsParty.AoOrIT) || mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type == (int)(eTdsLibrary.eTdsParty.Cmpny1));

            // A challan whose total deposit is zero is treated as nil: its indicator is "Y", and
            // its bank challan number, Tv_No and cheque number are all blank.
            bool lNilChllns = (lCurrChlln.Tot_TaxDepostd == 0);
            // Cheque number rules: blank for a nil challan, when Buk_Ntry is 2 or when the serial
            // number is empty; "0" when the serial exists but the cheque number is blank;
            // otherwise the challan's ChqDD_No. For example, a deposit of 5000 with a serial,
            // Buk_Ntry 1 and no cheque number gives "0".
            string lLastChqnNo = lCurrChlln.ChqDD_No;
            if (lNilChllns || lCurrChlln.Buk_Ntry == 2 || !cmn.UtilsString.HasContent(lCurrChlln.Chln_SrlNo))
                lLastChqnNo = "";
            else if (!cmn.UtilsString.HasContent(lCurrChlln.ChqDD_No))
                lLastChqnNo = "0";
            string lBook_Ntry = Apps0910.Data.iYesNo.sChar_NY[lCurrChlln.Buk_Ntry];
            int lLineNo = mSrl++;
            lCurrChlln.Fvu_LineNo = lLineNo;

            lCcHdr.Line_No = lLineNo.ToString();
            lCcHdr.ChllnDtl_RecoNo = pChlnSrl.ToString();
            lCcHdr.Ddctee_Count = lDataCollChllnCtr.Count.ToString();
            lCcHdr.NilChlln_Indctr = (lNilChllns) ? "Y" : "N";
            lCcHdr.Bnk_ChllnNo = (lNilChllns) ? "" : lCurrChlln.Chln_SrlNo;
            lCcHdr.Tv_No = (lNilChllns || !isOltasAmtsZero) ? "" : lCurrChlln.Chln_TvNo;
            // Bsr_Cd is blanked when the challan's BSR code equals the literal tested here or its
            // serial is empty. Write_CsvHdrs later takes a blank Bsr_Cd together with a non-blank
            // bank challan number as the signal to drop the deduction date.
            lCcHdr.Bsr_Cd = (lCurrChlln.Bnk_BSR_Cd.Equals("0000000") || !cmn.UtilsString.HasContent(lCurrChlln.Chln_SrlNo)) ? "" : lCurrChlln.Bnk_BSR_Cd;
            lCcHdr.BnkChlln_Date = lCurrChlln.TaxPd_toCG_Dt;

            lCcHdr.Sectn = (lMstDdctr.Ddctr_Type == (int)(eTdsLibrary.eTdsParty.AoOrIT) || lMstDdctr.Ddctr_Type == (int)(eTdsLibrary.eTdsParty.Cmpny1)) ? "92A" : "92B";
            // The Oltas amounts are the challan's own deposit split, while the Ddctee amounts
            // below are sums over its entries, so the two sets differ whenever the entries do not
            // add up to the deposit.
            lCcHdr.Oltas_Tds = cmn.FormatHelper.Num2Pic(lCurrChlln.Amt_Tax, 0, 2);
            lCcHdr.Oltas_Surchrg = cmn.FormatHelper.Num2Pic(lCurrChlln.Amt_Surchrg, 0, 2);
            lCcHdr.Oltas_Ecss = cmn.FormatHelper.Num2Pic(lCurrChlln.Amt_ECss, 0, 2);
            lCcHdr.Oltas_Interest = cmn.FormatHelper.Num2Pic(lCurrChlln.Amt_Int, 0, 2);
            lCcHdr.Oltas_Others = cmn.FormatHelper.Num2Pic(lCurrChlln.Amt_Others, 0, 2);
            lCcHdr.Oltas_TotDeposit = cmn.FormatHelper.Num2Pic(lCurrChlln.Tot_TaxDepostd, 0, 2);
            lCcHdr.Ddctee_TotDeposit = cmn.FormatHelper.Num2Pic(lAmts[7], 0, 2);

            lCcHdr.Ddctee_Tds = cmn.FormatHelper.Num2Pic(lAmts[0], 0, 2);
            lCcHdr.Ddctee_Surchrg = cmn.FormatHelper.Num2Pic(lAmts[1], 0, 2);
            // The cess field joins ECss and ECssSH; for example, 300 and 150 give 450.
            lCcHdr.Ddctee_Ecss = cmn.FormatHelper.Num2Pic((lAmts[2] + lAmts[3]), 0, 2);
            lCcHdr.DdcteeTot_TxSurEcss = cmn.FormatHelper.Num2Pic(lAmts[4], 0, 2);
            lCcHdr.Ddctee_Int = cmn.FormatHelper.Num2Pic(lAmts[5], 0, 2);
            lCcHdr.Ddctee_Othrs = cmn.FormatHelper.Num2Pic(lAmts[6], 0, 2);

            lCcHdr.ChqDD_No = lLastChqnNo;
            // With no serial number the book-entry flag is forced to "Y". Otherwise Buk_Ntry
            // indexes sChar_NY directly, so it must be a valid index into that array.
            lCcHdr.BukNtry = (cmn.UtilsString.HasContent(lCurrChlln.Chln_SrlNo)) ? Apps0910.Data.iYesNo.sChar_NY[lCurrChlln.Buk_Ntry] : "Y";
            cmn.UtilsGeneral.Logger.Error("24 q chq #[" + lLastChqnNo + "] buk ntry:[" + lCcHdr.BukNtry + "]");
            lCcHdr.Remarks = lCurrChlln.Chln_Remark;
            return lCcHdr;
        }

        /// <summary>
        /// Builds one deductee record per entry, in the given order. Records are numbered 1, 2, ...
        /// within the challan and carry the challan's record number pChllnSrl. Each entry gets the
        /// next line number in Fvu_LineNo and RetFiled_No set to 1.
        /// </summary>
        private eTdsData.DD_Hdr[] Set_DD_Hdr(eTdsData.Tds_DE_Coll lDataCollChllnCtr, eTdsData.Tds_Challan pCurrChlln, int pChllnSrl)
        {
            List<eTdsData.DD_Hdr> lDD_Hdrs = new List<eTdsData.DD_Hdr>();
            int lRecoNo = 1;
            foreach (eTdsData.Tds_DataNtry lDataNtry in lDataCollChllnCtr)
            {
                eTdsData.Tds_MstDdcteeInfo lDdeeMst = new eTdsData.Tds_MstDdcteeInfo();
                // Deductee PAN, name and employee reference come from Mst_Ddctees, looked up by
                // the entry's Ddee_Id.
                eTdsData.Tds_MstDdctee lMstDdctee = lDdeeMst.GetDedctee(mRepOptions.TxtFvuInfo.Mst_Ddctees, lDataNtry.Ddee_Id);

                eTdsData.DD_Hdr lDD_Hdr = new eTdsData.DD_Hdr();

                int lLineNo = mSrl++;
                lDataNtry.Fvu_LineNo = lLineNo;
                lDataNtry.RetFiled_No = 1;
                lDD_Hdr.Line_No = lLineNo.ToString();
                lDD_Hdr.ChllnDtl_RecoNo = pChllnSrl.ToString();
                lDD_Hdr.Ddctee_RecoNo = (lRecoNo++).ToString();
                lDD_Hdr.Mode = "O";
                lDD_Hdr.Emplyee_SrlNo = lMstDdctee.Emplyee_RefNo.ToString();
                lDD_Hdr.Ddctee_PAN = lMstDdctee.De_PAN;
                lDD_Hdr.Ddctee_PanRef = lMstDdctee.De_PAN_Ref;
                lDD_Hdr.Ddctee_Name = lMstDdctee.De_Name;

                lDD_Hdr.Ddctee_Tds    = cmn.FormatHelper.Num2Pic(lDataNtry.Amt_Tds              , 0, 2);
                lDD_Hdr.Ddctee_Surchrg= cmn.FormatHelper.Num2Pic(lDataNtry.Amt_Surchrg          , 0, 2);
                lDD_Hdr.Ddctee_Ecss   = cmn.FormatHelper.Num2Pic(lDataNtry.Amt_ECss             , 0, 2);
                lDD_Hdr.TotTax_Ddctd  = cmn.FormatHelper.Num2Pic(lDataNtry.Tot_TaxSurEcss_Ddctd , 0, 2);
                // The deposited total is the same formatted text as the deducted total, not a
                // separately computed amount.
                lDD_Hdr.TotTax_Depstd = lDD_Hdr.TotTax_Ddctd;  

                lDD_Hdr.AmtPayCr = cmn.FormatHelper.Num2Pic(lDataNtry.Cr_Pay_Amt, 0, 2);
                
                lDD_Hdr.AmtPayCr_Date = lDataNtry.Cr_Pay_Date;
                // The deduction date falls back to the credit or payment date when the entry has
                // no deduction date.
                lDD_Hdr.Ddctd_Date = (cmn.UtilsDate.HasDate(lDataNtry.Ddctn_Date)) ? lDataNtry.Ddctn_Date : lDataNtry.Cr_Pay_Date;
                // Every deductee under a challan shares the challan's TaxPd_toCG_Dt as its deposit
                // date.
                lDD_Hdr.Depsit_Date = pCurrChlln.TaxPd_toCG_Dt;
                // Lowr_Dedn_Reason indexes sChar directly, so it is 0-based, unlike the 1-based
                // type lookups.
                lDD_Hdr.LowrReason = eTdsLibrary.TdsLowrReason.sChar[lDataNtry.Lowr_Dedn_Reason];
                lDD_Hdrs.Add(lDD_Hdr);

                // An invalid deductee PAN only adds a message naming the deductee; the record is
                // still added and written.
                if (!Apps0910.Library.UtilsValidation.IsPanNoValid(lMstDdctee.De_PAN))
                    mDicErrMssg[(mErrCtr++).ToString()] = "Deductee Master : Invalid / Blank PAN No. - " + lMstDdctee.De_Name + "[" + lMstDdctee.De_PAN + "]";
            }
            return lDD_Hdrs.ToArray();
        }

        /// <summary>
        /// Builds one salary record per quarter-4 salary entry. Each record has up to two section
        /// 16 rows and up to two 6A rows, which take line numbers right after the salary record to
        /// match the write order.
        /// </summary>
        private eTdsData.SD_Hdr[] Set_SD_Hdr(eTdsData.Tds_Sal_Mn[] pSalDatas)
        {
            List<eTdsData.SD_Hdr> lSD_Hdrs = new List<eTdsData.SD_Hdr>();
            int lRecoNo = 1;
            foreach (var pSalData in pSalDatas)
            {
                eTdsData.Tds_MstDdcteeInfo lDdeeMst = new eTdsData.Tds_MstDdcteeInfo();
                eTdsData.Tds_MstDdctee lMstDdctee = lDdeeMst.GetDedctee(mRepOptions.TxtFvuInfo.Mst_Ddctees, pSalData.Ddee_Id);

                double lSumOf_80CCe = 0;
                double lSumOf_Others = 0;
                double lTotalOf_6A = 0;
                double lTxblIncome = 0;
                // 6A items are split by P_Fix_Cd: codes starting with "e:061", plus the two
                // "e:062_" codes listed, go to the 80CCE sum, and everything else goes to others.
                foreach (var item in pSalData.Individual_6A)
                {
                    if (item.P_Fix_Cd.StartsWith("e:061") || item.P_Fix_Cd=="e:062_80CCC" || item.P_Fix_Cd=="e:062_80CCD")
                        lSumOf_80CCe += item.O_Amt;
                    else
                        lSumOf_Others += item.O_Amt;
                }
                lTotalOf_6A = lSumOf_80CCe + lSumOf_Others;
                // Taxable income is GTI minus all 6A amounts. For example, GTI 500000 with 80CCE
                // items of 100000 and other 6A items of 20000 gives D6A_Amt 120000 and
                // Tot_Txbl_Incm 380000.
                lTxblIncome = pSalData.GTI_Amt - lTotalOf_6A;

                eTdsData.SD_Hdr lAllHdrs = new eTdsData.SD_Hdr();

                int lLineNo = mSrl++;
                pSalData.Fvu_LineNo = lLineNo;
                pSalData.RetFiled_No = 1;
                lAllHdrs.Line_No = lLineNo.ToString();
                lAllHdrs.SalDtl_RecoNo = (lRecoNo++).ToString();
                lAllHdrs.Emplyee_PAN = lMstDdctee.De_PAN;
                lAllHdrs.Emplyee_PanRef = lMstDdctee.De_PAN_Ref;
                lAllHdrs.Emplyee_Name = lMstDdctee.De_Name;
                // De_Type is used as a 1-based index, like Ddctr_Type in the batch header.
                lAllHdrs.Emplyee_Ctgry = eTdsLibrary.EmplyeeCateg.sValue[lMstDdctee.De_Type - 1];
                lAllHdrs.Jng_Date_From = lMstDdctee.Join_Dt_From;
                lAllHdrs.Jng_Date_To = lMstDdctee.Join_Dt_To;

                lAllHdrs.Sal_Amt = cmn.FormatHelper.Num2Pic(pSalData.TotSalAftr10Allwc  , 0, 2);
                // Sal_Dedn16 is Sal_EAll plus Sal_PTx even when one part is zero, while the
                // section 16 rows below appear only for parts above zero.
                lAllHdrs.Sal_Dedn16 = cmn.FormatHelper.Num2Pic(pSalData.Sal_EAll + pSalData.Sal_PTx, 0, 2);
                lAllHdrs.IncmHd_Sal = cmn.FormatHelper.Num2Pic(pSalData.Incm_Sal, 0, 2);
                lAllHdrs.IncmHd_Othr = cmn.FormatHelper.Num2Pic(pSalData.Incm_Othrs, 0, 2);
                lAllHdrs.Gti_Amt = cmn.FormatHelper.Num2Pic(pSalData.GTI_Amt, 0, 2);

                lAllHdrs.D6A_Amt = cmn.FormatHelper.Num2Pic(lTotalOf_6A, 0, 2);
                lAllHdrs.Tot_Txbl_Incm = cmn.FormatHelper.Num2Pic(lTxblIncome, 0, 2);
                lAllHdrs.Tax_TotIncm = cmn.FormatHelper.Num2Pic(pSalData.Amt_TaxOnTI, 0, 2); 

                lAllHdrs.SurChrg = cmn.FormatHelper.Num2Pic(pSalData.Amt_Surchrg, 0, 2);
                lAllHdrs.EduCess = cmn.FormatHelper.Num2Pic(pSalData.Tot_Ecss, 0, 2);
                lAllHdrs.Rlf_89 = cmn.FormatHelper.Num2Pic(pSalData.Amt_Rlf89, 0, 2);
                lAllHdrs.Net_TaxPybl = cmn.FormatHelper.Num2Pic(pSalData.Net_Tax_Pybl, 0, 2);
                lAllHdrs.TotTDS_Ddctd = cmn.FormatHelper.Num2Pic(pSalData.Amt_TxPdEmplyr, 0, 2);
                lAllHdrs.Tax_Pybl_Rfndbl = cmn.FormatHelper.Num2Pic(pSalData.Tx_Pybl_Rfnd, 0, 2);

                List<eTdsData.S16_Hdr> lS16Hdrs = new List<eTdsData.S16_Hdr>();
                int lRecoS16No = 1;
                // Section 16 row numbers restart at 1 for each salary record. For example,
                // Sal_EAll 0 and Sal_PTx 2500 give one "16(iii)" row numbered 1, and Count_Sec16
                // becomes "1".
                if (pSalData.Sal_EAll > 0)
                {
                    eTdsData.S16_Hdr lS16Hdr = new eTdsData.S16_Hdr();
                    lS16Hdr.Line_No = (mSrl++).ToString();
                    lS16Hdr.Batch_No = lAllHdrs.Batch_No;
                    lS16Hdr.SalDtl_RecoNo = lAllHdrs.SalDtl_RecoNo;

                    lS16Hdr.Sec16Dtl_RecoNo = (lRecoS16No++).ToString();
                    lS16Hdr.Sec16_Id = "16(ii)";
                    lS16Hdr.TotDedn_16 = cmn.FormatHelper.Num2Pic(pSalData.Sal_EAll, 0, 2);
                    lS16Hdrs.Add(lS16Hdr);
                }
                if (pSalData.Sal_PTx > 0)
                {
                    eTdsData.S16_Hdr lS16Hdr = new eTdsData.S16_Hdr();
                    lS16Hdr.Line_No = (mSrl++).ToString();
                    lS16Hdr.Batch_No = lAllHdrs.Batch_No;
                    lS16Hdr.SalDtl_RecoNo = lAllHdrs.SalDtl_RecoNo;

                    lS16Hdr.Sec16Dtl_RecoNo = (lRecoS16No++).ToString();
                    lS16Hdr.Sec16_Id = "16(iii)";
                    lS16Hdr.TotDedn_16 = cmn.FormatHelper.Num2Pic(pSalData.Sal_PTx, 0, 2);
                    lS16Hdrs.Add(lS16Hdr);
                }

                List<eTdsData.D6A_Hdr> lD6AHdrs = new List<eTdsData.D6A_Hdr>();
                int lSerial6A = 1;
                // At most two 6A rows are added: "80CCE" for the 80CCE sum and "OTHERS" for the
                // rest, each only when positive. A zero or negative sum writes no row but still
                // counts in D6A_Amt.
                if (lSumOf_80CCe > 0)
                {
                    eTdsData.D6A_Hdr lD6AHdr = new eTdsData.D6A_Hdr();
                    string iLNo = (mSrl++).ToString(); lD6AHdr.Line_No = iLNo;
                    lD6AHdr.Batch_No = lAllHdrs.Batch_No;
                    lD6AHdr.SalDtl_RecoNo = lAllHdrs.SalDtl_RecoNo;

                    lD6AHdr.D6ADtl_RecoNo = (lSerial6A++).ToString();
                    lD6AHdr.D6ASec_Id = "80CCE";
                    lD6AHdr.DednD6A_Amt = cmn.FormatHelper.Num2Pic(lSumOf_80CCe, 0, 2);
                    lD6AHdrs.Add(lD6AHdr);
                }
                if (lSumOf_Others > 0)
                {
                    eTdsData.D6A_Hdr lD6AHdr = new eTdsData.D6A_Hdr();
                    string iLNo = (mSrl++).ToString(); lD6AHdr.Line_No = iLNo;
                    lD6AHdr.Batch_No = lAllHdrs.Batch_No;
                    lD6AHdr.SalDtl_RecoNo = lAllHdrs.SalDtl_RecoNo;

                    lD6AHdr.D6ADtl_RecoNo = (lSerial6A++).ToString();
                    lD6AHdr.D6ASec_Id = "OTHERS";
                    lD6AHdr.DednD6A_Amt = cmn.FormatHelper.Num2Pic(lSumOf_Others, 0, 2);
                    lD6AHdrs.Add(lD6AHdr);
                }

                lAllHdrs.S16_Hdrs = lS16Hdrs.ToArray();
                lAllHdrs.D6A_Hdrs = lD6AHdrs.ToArray();

                // The counts are taken from the built lists, so they always match the rows written
                // under the record.
                lAllHdrs.Count_Sec16 = lS16Hdrs.Count.ToString();
                lAllHdrs.Count_6A = lD6AHdrs.Count.ToString();

                lSD_Hdrs.Add(lAllHdrs);
            }
            return lSD_Hdrs.ToArray();
        }

        // -----------------------
        private void Write_CsvHdrs()
        {
            // Writes the file header, the batch header, each challan followed by its deductees,
            // then for quarter 4 each salary record followed by its section 16 and 6A rows, into a
            // memory stream. The CsvStreamWriter is configured with "^" and the platform newline,
            // and the stream is then read back line by line into the report.
            tattva2.csv.iCsvConfig lCsvConfig = new tattva2.csv.CsvConfig("^", String.Empty, Environment.NewLine);
            System.IO.MemoryStream lMemory = null;
            tattva2.csv.CsvStreamWriter lWriter = null;
            try
            {
                lMemory = new System.IO.MemoryStream();
                lWriter = new tattva2.csv.CsvStreamWriter(lCsvConfig, lMemory);
                // The file header's date field is the current date at generation time, not a
                // stored value.
                this.rValues = new string[]{
                     mCurr_Hdr.Line_No        ,  mCurr_Hdr.Reco_Type      ,  mCurr_Hdr.File_Type      ,  mCurr_Hdr.Upload_Type
                    , cmn.UtilsDate.DateTo_ddmmyyyy(System.DateTime.Now)
                    ,  mCurr_Hdr.FileSequnc_No   ,  mCurr_Hdr.Uploader_Type  ,  mCurr_Hdr.Tan_Ddctr      ,  mCurr_Hdr.TotNo_Batch    
                    ,  mCurr_Hdr.Name_RPU        ,  mCurr_Hdr.Reco_Hash      ,  mCurr_Hdr.Fvu_Versn      ,  mCurr_Hdr.File_Hash      
                    ,  mCurr_Hdr.Sam_Versn       ,  mCurr_Hdr.Sam_Hash       ,  mCurr_Hdr.Scm_Versn      ,  mCurr_Hdr.Scm_Hash       
                };
                lWriter.WriteRecord(rValues);

                // Only the first batch is written, matching the single batch that Set_BatchHdr_24Q
                // builds.
                eTdsData.Batch_Hdr lBHdr = mCurr_Hdr.BatchHdr[0];
                this.rValues = new string[]{
                    lBHdr.Line_No ,lBHdr.Reco_Type ,lBHdr.Batch_No ,lBHdr.Chlln_Count ,lBHdr.Form_No ,lBHdr.Trnsctn_Type ,lBHdr.BatchUpdtn_Indctr ,lBHdr.Orgnl_RRRno 
                    ,lBHdr.Prvs_RRRno ,lBHdr.RRRno ,lBHdr.RRR_Dt ,lBHdr.LastTAN_Ddctr ,lBHdr.TAN_Ddctr ,lBHdr.Filler1 ,lBHdr.PAN_Ddctr ,lBHdr.Ass_Yr ,lBHdr.Fin_Yr 
                    ,lBHdr.Period ,lBHdr.Name_Ddctr ,lBHdr.BrDiv_Ddctr ,lBHdr.Addrs1_Ddctr ,lBHdr.Addrs2_Ddctr ,lBHdr.Addrs3_Ddctr ,lBHdr.Addrs4_Ddctr ,lBHdr.Addrs5_Ddctr 
                    ,lBHdr.State_Ddctr ,lBHdr.PinCd_Ddctr ,lBHdr.eMail_Ddctr ,lBHdr.StdCd_Ddctr ,lBHdr.Tel1_Ddctr ,lBHdr.ChngdAddrs_Ddctr ,lBHdr.Type_Ddctr ,lBHdr.Name_RDdctr 
                    ,lBHdr.Dsgntn_RDdctr ,lBHdr.Addrs1_RDdctr ,lBHdr.Addrs2_RDdctr ,lBHdr.Addrs3_RDdctr ,lBHdr.Addrs4_RDdctr ,lBHdr.Addrs5_RDdctr ,lBHdr.State_RDdctr 
                    ,lBHdr.PinCd_RDdctr ,lBHdr.eMail_RDdctr ,lBHdr.Remark ,lBHdr.StdCd_RDdctr ,lBHdr.Tel1_RDdctr ,lBHdr.ChngdAddrs_RDdctr ,lBHdr.BatchTot_Chlln 
                 
                    ,lBHdr.TdsCircle ,lBHdr.CountSalry ,lBHdr.BatchTot_Salry ,lBHdr.AoApproval ,lBHdr.AoApproval_No ,lBHdr.LastType_Ddctr ,lBHdr.State_DdctrType ,lBHdr.PAO_Code 
                    ,lBHdr.DDO_Code ,lBHdr.Ministry_Name ,lBHdr.Ministry_NameOthr ,lBHdr.Filler2 ,lBHdr.PAO_Regn_No ,lBHdr.DDO_Regn_No ,lBHdr.Reco_Hash      
                };
                lWriter.WriteRecord(rValues);

                foreach (var itemCC in lBHdr.Challans)
                {
                    eTdsData.CC_Hdr lCD = itemCC;
                    this.rValues = new string[]{
                        lCD.Line_No , lCD.Reco_Type , lCD.Batch_No , lCD.ChllnDtl_RecoNo , lCD.Ddctee_Count , lCD.NilChlln_Indctr , lCD.ChllnUpdtn_Indctr , lCD.Filler2 , lCD.Filler3 
                        , lCD.Filler4 , lCD.LastBnk_ChllnNo , lCD.Bnk_ChllnNo , lCD.LastTv_No , lCD.Tv_No , lCD.LastBsr_Cd , lCD.Bsr_Cd , cmn.UtilsDate.DateTo_ddmmyyyy(lCD.LastBnkChlln_Date,true) 
                        ,cmn.UtilsDate.DateTo_ddmmyyyy(lCD.BnkChlln_Date,true) , lCD.Filler5 , lCD.Filler6 , lCD.Sectn , lCD.Oltas_Tds , lCD.Oltas_Surchrg , lCD.Oltas_Ecss 
                        ,lCD.Oltas_Interest , lCD.Oltas_Others , lCD.Oltas_TotDeposit , lCD.OltasLast_TotDeposit , lCD.Ddctee_TotDeposit , lCD.Ddctee_Tds , lCD.Ddctee_Surchrg 
                        ,lCD.Ddctee_Ecss , lCD.DdcteeTot_TxSurEcss , lCD.Ddctee_Int , lCD.Ddctee_Othrs , lCD.ChqDD_No , lCD.BukNtry , lCD.Remarks ,lCD.Reco_Hash 
                    };
                    lWriter.WriteRecord(rValues);

                    foreach (var itemDD in lCD.Deductees)
                    {
                        eTdsData.DD_Hdr lDD = itemDD;
                        // The deduction date is written blank when Set_CD_Hdr blanked the BSR code
                        // but kept a bank challan number. Other dates use DateTo_ddmmyyyy with
                        // true, while the deposit date below passes false.
                        string lAmt_DtCr = (lCD.Bsr_Cd.Equals(String.Empty) && !lCD.Bnk_ChllnNo.Equals(String.Empty)) ? String.Empty : cmn.UtilsDate.DateTo_ddmmyyyy(lDD.Ddctd_Date, true);
                        this.rValues = new string[]{
                            lDD.Line_No, lDD.Reco_Type, lDD.Batch_No, lDD.ChllnDtl_RecoNo, lDD.Ddctee_RecoNo, lDD.Mode, lDD.Emplyee_SrlNo, lDD.Ddctee_Code, lDD.LastDdctee_PAN
                            , lDD.Ddctee_PAN, lDD.LastDdctee_PanRef, lDD.Ddctee_PanRef, lDD.Ddctee_Name, lDD.Ddctee_Tds, lDD.Ddctee_Surchrg, lDD.Ddctee_Ecss, lDD.TotTax_Ddctd 
                            , lDD.LastTotTax_Ddctd, lDD.TotTax_Depstd, lDD.LastTotTax_Depstd, lDD.TotPurchs_Val, lDD.AmtPayCr , cmn.UtilsDate.DateTo_ddmmyyyy(lDD.AmtPayCr_Date,true), lAmt_DtCr 
                            , cmn.UtilsDate.DateTo_ddmmyyyy(lDD.Depsit_Date,false), lDD.Rate_Tax, lDD.Grossg_Ndctr, lDD.BukNtry, lDD.CrtfctFrnshg_Date, lDD.LowrReason, lDD.Remark1, lDD.Remark2, lDD.Reco_Hash 
                        };
                        lWriter.WriteRecord(rValues);
                    }// DD_Hdrs
                }// CD_Hdrs


                // Uses the same quarter-4 test as ConstructContent, which guarantees SalDtl_Hdrs
                // was set before it is iterated.
                if (mRepOptions.TxtFvuInfo.QuarterNo == 4)
                {
                    foreach (var item in lBHdr.SalDtl_Hdrs)
                    {
                        eTdsData.SD_Hdr lRow = item;
                        rValues = new string[]{
                            lRow.Line_No , lRow.Reco_Type , lRow.Batch_No , lRow.SalDtl_RecoNo , lRow.Mode , lRow.Filler7 , lRow.Emplyee_PAN , lRow.Emplyee_PanRef ,
                            lRow.Emplyee_Name , lRow.Emplyee_Ctgry , cmn.UtilsDate.DateTo_ddmmyyyy(lRow.Jng_Date_From, true) , cmn.UtilsDate.DateTo_ddmmyyyy(lRow.Jng_Date_To, true) , lRow.Sal_Amt , lRow.Filler8 , lRow.Count_Sec16 ,lRow.Sal_Dedn16 , lRow.IncmHd_Sal , lRow.IncmHd_Othr ,
                            lRow.Gti_Amt , lRow.LastGti_Amt , lRow.Count_6A , lRow.D6A_Amt , lRow.Tot_Txbl_Incm , lRow.Tax_TotIncm , lRow.SurChrg , lRow.EduCess , lRow.Rlf_89 , 
                            lRow.Net_TaxPybl , lRow.TotTDS_Ddctd , lRow.Tax_Pybl_Rfndbl , lRow.Remark1 , lRow.Remark2 , lRow.Remark3 , lRow.Reco_Hash 
                        };
                        lWriter.WriteRecord(rValues);

                        foreach (var s16row in lRow.S16_Hdrs)
                        {
                            rValues = new string[]{
                                s16row.Line_No , s16row.Reco_Type , s16row.Batch_No , s16row.SalDtl_RecoNo , s16row.Sec16Dtl_RecoNo , s16row.Sec16_Id , s16row.TotDedn_16 , s16row.Reco_Hash
                            };
                            lWriter.WriteRecord(rValues);
                        }
                        foreach (var d6Arow in lRow.D6A_Hdrs)
                        {
                            rValues = new string[]{
                                d6Arow.Line_No , d6Arow.Reco_Type , d6Arow.Batch_No , d6Arow.SalDtl_RecoNo , d6Arow.D6ADtl_RecoNo , d6Arow.D6ASec_Id , d6Arow.DednD6A_Amt , d6Arow.Reco_Hash
                            };
                            lWriter.WriteRecord(rValues);
                        }
                    }
                }

                lMemory.Flush();
                // Reading starts from position 0, so each written line is added to the report as
                // one text line, with its own length as the last argument.
                lMemory.Position = 0;
                System.IO.StreamReader lReader = new System.IO.StreamReader(lMemory);
                String lLine;
                while ((lLine = lReader.ReadLine()) != null)
                {
                    this.report.AddText(lLine, rpt.RTextStyle.Regular, rpt.RTextSize.Small, rpt.RHAlignment.Left, lLine.Length);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and turned into a message, so IsDataValid, which runs
                // afterwards, shows it. An exception before the read-back adds no lines to the
                // report.
                cmn.UtilsGeneral.Logger.Error("TdsTxtRep24Q :", ex);
                mDicErrMssg[(mErrCtr++).ToString()] = "Text File : Records could not be written completely - " + ex.Message;
            }
            finally
            {
                lMemory = null;
            }
        }
    }
}
