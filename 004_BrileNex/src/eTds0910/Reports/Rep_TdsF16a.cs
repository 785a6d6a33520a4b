/*
 * Produces a Form 16A certificate for one deductee by filling a document template from embedded
 * resources with tag/value replacements. ConstructContent indexes challans, keeps and sorts the
 * deductee's entries and works out the period. It then fills mDicData2Replace from company,
 * deductor, deductee and entry data. Up to twelve entries go straight into numbered template
 * slots; beyond twelve, the form's slot 5 points to an annexure table built after the template,
 * behind a page break. Totals from either path feed the amount-in-words and total tags, and
 * Replacement hands every tag to the report last, so all dictionary writes must happen before it.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.IO;
using System.Reflection;
using System.Resources;
using BrileNex.ITax0910.Reports;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Data;

using ContentAlignment = abstraction.reporting.RHAlignment;
using TXTextControl;

namespace BrileNex.eTds0910.Reports
{
    class Rep_TdsF16a : iTaxRLogic
    {
        #region Variables
        private static readonly ILog sLogger = LogManager.GetLogger(
        MethodBase.GetCurrentMethod().DeclaringType.FullName);

        private RoTdsF16a mRepOptions = null;
        Tds_DE_Coll mDeColl = new Tds_DE_Coll(); // Coll of Data Entries from the TdsDataNtry Table
        /// <summary>
        /// Id of the single deductee whose certificate is built; it is set once in the constructor.
        /// </summary>
        long mDdctee = 0;
        Dictionary<int, Tds_Challan> mDicDataChlln = new Dictionary<int, Tds_Challan>();

        abstraction.reporting.iRow rr;
        string[] rValues;
        /// <summary>
        /// Maps template tags to replacement text; a later write to the same tag overwrites the
        /// earlier one, and Replacement sends the final contents to the report.
        /// </summary>
        Dictionary<string, string> mDicData2Replace = new Dictionary<string, string>();
        #endregion

        #region Constructor & DefineLogic
        internal Rep_TdsF16a
            (RoTdsF16a pOptions,
            long pDdctee,
            iClientInterface pClient) : base(pOptions)
        {
            this.mRepOptions = pOptions;
            this.mDdctee = pDdctee;

            mDeColl.AddRange(mRepOptions.TdsDataInfo.TdsNtrys);
        }

        public override void DefineLogic()
        {
            ConstructContent();
        }
        #endregion

        internal void ConstructContent()
        {
            // Challans are indexed by Ctr for lookup through each entry's Chlln_Link; when two
            // challans share a Ctr, the later one wins.
            foreach (Tds_Challan lChln in mRepOptions.TdsDataInfo.TdsChlns)
            {
                mDicDataChlln[lChln.Ctr] = lChln;
            }

            Tds_DE_Coll lAllDataColl = new Tds_DE_Coll();// // To handle the case where we print multiple deductees collections
            lAllDataColl.AddRange(mRepOptions.TdsDataInfo.TdsNtrys);

            // FilteredColl is the collection of all entries to be printed on Form 16A 
            // If multiple deductees are selected, further filtering on deductee is done later
            Tds_DE_Coll FilteredColl = new Tds_DE_Coll();
            // Only this deductee's entries are kept, sorted by deductee, section and payment date;
            // the first entry later supplies the section, address and certificate details.
            FilteredColl = lAllDataColl.FilterByDdctee(this.mDdctee);

            FilteredColl.SortByDdeeSctnBPdate();

            #region Selection Template Replacements
            Tds_MstDdctee lddcteeM = new Tds_MstDdctee();
            lddcteeM = Tds_MstDdctee.GetDedctee(this.mRepOptions.TdsDataInfo.Mst_Ddctees, mDdctee);

            // The period defaults to the whole financial year, April through March of
            // ConstantsYears.EYr.
            DateTime DtFrom = new DateTime(2009, 4, 1);
            DateTime DtTo = new DateTime(ConstantsYears.EYr, 3, 31);

            // A chosen month narrows the period to that one month, and months 1–3 fall in the
            // following calendar year. For example, month 2 gives the start year plus one, with a
            // period from the first to the last day of February, while month 6 keeps the start
            // year.
            if (this.mRepOptions.TdsDataInfo.TdsMonth > 0)
            {
                int lnYr = 2009 + (this.mRepOptions.TdsDataInfo.TdsMonth < 4 ? 1 : 0);
                DtFrom = new DateTime(lnYr, this.mRepOptions.TdsDataInfo.TdsMonth, 1);
                DtTo = UtilsDate.EndOfMonth(lnYr, this.mRepOptions.TdsDataInfo.TdsMonth);
            }

            // Company, deductor and deductee tags are written first, so the entry and period tags
            // written later win on any shared tag.
            Create_Repl(lddcteeM);
            // Totals by index: 0 amount paid/credited, 1 TDS, 2 surcharge, 3 education cess, 4
            // total deducted.
            double[] lfTots = new double[5];

            // Twelve or fewer entries fill the form's own numbered slots, one per entry, starting
            // at suffix 0.
            if (FilteredColl.Count <= 12) // Entries can be accomodated within the form itself
                lfTots = Create_AnexRepl_Mn(FilteredColl.ToArray(), DtFrom, DtTo);

            // The template file is added to the report here, after the main-form tags are set and
            // before any annexure page.
            Generate_F16a_Tmplt();

            if (FilteredColl.Count > 12) // Entries have been printed in the Annexture only!
            {

                // The slot-filling path is skipped here, so the deductee address and period tags
                // are filled separately from the first entry's deductee.
                Create_Repl_TmpltMstDDctee(FilteredColl.ToArray()[0].Ddee_Id, DtFrom, DtTo);

                // Slot 5's surcharge, cess and total cells together read "As per Annexure", each
                // piece followed by non-breaking spaces.
                mDicData2Replace["Tds_DataNtry.Amt_Surchrg.5"] = "As\u00A0\u00A0";
                mDicData2Replace["Tds_DataNtry.Amt_ECss.5"] = "per\u00A0\u00A0";
                mDicData2Replace["Tds_DataNtry.Tot_TaxSurEcss_Ddctd.5"] = "Annexure\u00A0"; // space after 'Annexure' to make the minimum content needed for subreport print

                // The annexure lists every entry in a table and returns the same five totals in
                // the same order.
                lfTots = Create_AnexRepl_Sub(FilteredColl.ToArray(), lddcteeM, DtFrom, DtTo);
            }

            #region Table TDs Deposited Amt. in words!
            // The amount in words comes from index 4, the total deducted.
            mDicData2Replace["TdsAmtWords"] = (NumberInWordsChlln.Figures2WordsIndian(lfTots[4])) + ""; ;

            // Each total gets its own tag; FigTotTdsDpstd carries the same total deducted that is
            // spelled out in words above.
            uITR.ParseReplValueByType(mDicData2Replace, "FigTotCrPayAmt", lfTots[0]);
            uITR.ParseReplValueByType(mDicData2Replace, "FigTotTds", lfTots[1]);
            uITR.ParseReplValueByType(mDicData2Replace, "FigTotSur", lfTots[2]);
            uITR.ParseReplValueByType(mDicData2Replace, "FigTotECss", lfTots[3]);
            uITR.ParseReplValueByType(mDicData2Replace, "FigTotTdsDpstd", lfTots[4]);
            #endregion

            #endregion

            // Replacement must run last because it passes the dictionary's contents at this moment
            // to the report.
            Replacement();
        }
        #region Generate Form 16A
        /// <summary>
        /// Fills tags from the company, its personal record, its correspondence address and the
        /// deductor, then the four receipt-number tags and the deductee. It finishes with the
        /// company's full name under Mst_Cly_Off.Cust_Nm, overriding any earlier value for that
        /// tag.
        /// </summary>
        private void Create_Repl(Tds_MstDdctee pDdcteeM)
        {
            uITR.CreateReplFromObject(mDicData2Replace, this.mRepOptions.ClyAllData);
            uITR.CreateReplFromObject(mDicData2Replace, this.mRepOptions.ClyAllData.ClyPersonal);
            uITR.GetCorrAddrs(this.mDicData2Replace, this.mRepOptions.ClyAllData, this.mDicData2Replace);
            uITR.CreateReplFromObject(mDicData2Replace, this.mRepOptions.TdsDataInfo.MstDedctr);

            string lRcptNo26_Q1 = "";
            string lRcptNo26_Q2 = "";
            string lRcptNo26_Q3 = "";
            string lRcptNo26_Q4 = "";
            string lRcptNo26a_Q1_Rvs = "";
            string lRcptNo26a_Q2_Rvs = "";
            string lRcptNo26a_Q3_Rvs = "";
            string lRcptNo26a_Q4_Rvs = "";
            // Receipt numbers print only when PrintRRRno is set; otherwise the four tags stay
            // empty. For each quarter a revised number with content wins over the original, e.g.
            // an empty revised Q2 and a filled original Q2 give the original.
            if (this.mRepOptions.TdsDataInfo.PrintRRRno)
            {
                lRcptNo26a_Q1_Rvs = this.mRepOptions.TdsDataInfo.MstDedctr.Q1_RcptNo26_Rvs;
                lRcptNo26a_Q2_Rvs = this.mRepOptions.TdsDataInfo.MstDedctr.Q2_RcptNo26_Rvs;
                lRcptNo26a_Q3_Rvs = this.mRepOptions.TdsDataInfo.MstDedctr.Q3_RcptNo26_Rvs;
                lRcptNo26a_Q4_Rvs = this.mRepOptions.TdsDataInfo.MstDedctr.Q4_RcptNo26_Rvs;

                lRcptNo26_Q1 = UtilsString.HasContent(lRcptNo26a_Q1_Rvs) ? lRcptNo26a_Q1_Rvs : this.mRepOptions.TdsDataInfo.MstDedctr.Q1_RcptNo26_Org;
                lRcptNo26_Q2 = UtilsString.HasContent(lRcptNo26a_Q2_Rvs) ? lRcptNo26a_Q2_Rvs : this.mRepOptions.TdsDataInfo.MstDedctr.Q2_RcptNo26_Org;
                lRcptNo26_Q3 = UtilsString.HasContent(lRcptNo26a_Q3_Rvs) ? lRcptNo26a_Q3_Rvs : this.mRepOptions.TdsDataInfo.MstDedctr.Q3_RcptNo26_Org;
                lRcptNo26_Q4 = UtilsString.HasContent(lRcptNo26a_Q4_Rvs) ? lRcptNo26a_Q4_Rvs : this.mRepOptions.TdsDataInfo.MstDedctr.Q4_RcptNo26_Org;
            }

            mDicData2Replace["Q1_RcptNo"] = lRcptNo26_Q1;
            mDicData2Replace["Q2_RcptNo"] = lRcptNo26_Q2;
            mDicData2Replace["Q3_RcptNo"] = lRcptNo26_Q3;
            mDicData2Replace["Q4_RcptNo"] = lRcptNo26_Q4;

            uITR.CreateReplFromObject(mDicData2Replace, pDdcteeM);
            mDicData2Replace["Mst_Cly_Off.Cust_Nm"] = mRepOptions.ClyAllData.FullName;
        }
        /// <summary>
        /// Registers the file ReportFile + "_1" with the report, then writes the I16A template
        /// bytes from ReportTemplates into it, replacing any existing file. Any failure is logged
        /// and swallowed, so report building continues even if the file wasn't written; the stream
        /// is closed in finally, and errors from closing it are ignored.
        /// </summary>
        private void Generate_F16a_Tmplt()
        {
            FileStream lFS = null;
            const string lconTplBsc = "I16A";
            string lRptFileName4Tmplt = mRepOptions.ReportFile + "_1";
            this.report.AddFile(new System.IO.FileInfo(lRptFileName4Tmplt));

            #region To generate Bsc Template file from Resource
            try
            {
                lFS = new FileStream(lRptFileName4Tmplt, FileMode.Create);
                byte[] btbl = (byte[])ReportTemplates.ResourceManager.GetObject(
                    lconTplBsc);
                lFS.Write(btbl, 0, btbl.Length);
            }
            catch (Exception exc)
            {
                sLogger.Error("Error while getting Template : " + lconTplBsc +
                    "\n Error : " + exc);
            }
            finally
            {
                if (lFS != null)
                {
                    try
                    {
                        lFS.Close();
                    }
                    catch { }
                }
            }
            #endregion
        }
        /// <summary>
        /// Builds the annexure on a new page. A two-column heading shows the company, deductee,
        /// section and period, then an eleven-column table gets one row per entry while the five
        /// totals are summed in lfTots order. The last row drawn gets all borders, and the table
        /// text is set to normal size.
        /// </summary>
        private double[] Create_AnexRepl_Sub(Tds_DataNtry[] pDdctees,
            Tds_MstDdctee pMstDdctee, DateTime pDtFrom, DateTime pDtTo)
        {
            this.Report.AddPageBreak();
            
            // HDR :
            abstraction.reporting.iTable lTbl = iTaxRLogic.ConstructDefinedTable(this.report,
                130,
                new int[] { 59, 0 },
                new ContentAlignment[2]);
            rr = AddRowToTable((new string[] { mRepOptions.ClyAllData.FullName, "Deductee : " + pMstDdctee.De_Name}), lTbl);

            // Only the first entry's section is shown in the heading.
            Tds_MstSectn lMstSectn = new Tds_MstSectn().GetBySectnCd(pDdctees[0].Tds_SectnCd);
            rr = AddRowToTable((new string[] { lMstSectn.Tds_Sectn + " - " + lMstSectn.Desc, 
                    "Period :" + pDtFrom.ToString("dd/MM/yyyy") + " - " + pDtTo.ToString("dd/MM/yyyy")}), lTbl);

            // Eleven column sizes and alignments, one per header in T_Hdg and per value built in
            // PrintRow.
            int[] liaColSz = { 3, 0, 12, 12, 12, 12, 13, 7, 9, 12, 10 };
            abstraction.reporting.RHAlignment[] lrc = { ContentAlignment.Left, ContentAlignment.Right, ContentAlignment.Center, ContentAlignment.Right, ContentAlignment.Right, ContentAlignment.Right, ContentAlignment.Right, ContentAlignment.Right, ContentAlignment.Right, ContentAlignment.Right, ContentAlignment.Right };
            lTbl = iTaxRLogic.ConstructDefinedTable(report, 130, liaColSz, lrc);
            T_Hdg(lTbl);

            int liSrl = 1;
            double[] lfAmts = new double[5];
            foreach (Tds_DataNtry lRowDe in pDdctees)
            {
                PrintRow(lTbl, lRowDe, liSrl);
                ++liSrl;

                lfAmts[0] += lRowDe.Cr_Pay_Amt;
                lfAmts[1] += lRowDe.Amt_Tds;
                lfAmts[2] += lRowDe.Amt_Surchrg;
                lfAmts[3] += lRowDe.Tot_Ecss;
                lfAmts[4] += lRowDe.Tot_TaxSurEcss_Ddctd;

            }
            rr.Borders = abstraction.reporting.RBorders.All; //last row - all Clear Broders
            lTbl.TextSize = abstraction.reporting.RTextSize.Normal;

            return lfAmts;
        }
        /// <summary>
        /// Sets the deductee address tag by joining the four address lines, city, state name and
        /// PIN with single spaces. Only the ends are trimmed, so empty middle parts still leave
        /// their spaces inside the text. Also sets the period tags in dd/MM/yyyy form.
        /// </summary>
        private void Create_Repl_TmpltMstDDctee(long pDdee_Id, DateTime pDtFrom, DateTime pDtTo)
        {
            // Deductee
            Tds_MstDdctee lMstDdctee = new Tds_MstDdctee();
            lMstDdctee = Tds_MstDdctee.GetDedctee(this.mRepOptions.TdsDataInfo.Mst_Ddctees,
               pDdee_Id);

            string addrsNParts = lMstDdctee.De_Addrs1 + " " +
            lMstDdctee.De_Addrs2 + " " + lMstDdctee.De_Addrs3 + " " + lMstDdctee.De_Addrs4 + " " +
            lMstDdctee.De_City + " " + States.GetName(lMstDdctee.De_State, false) + " " + lMstDdctee.De_Pin;
            mDicData2Replace["Ddctee.AddrsToPrint"] = addrsNParts.Trim();

            mDicData2Replace["Prd_From"] = pDtFrom.ToString("dd/MM/yyyy");
            mDicData2Replace["Prd_To"] = pDtTo.ToString("dd/MM/yyyy");
        }
        /// <summary>
        /// Fills the main form's numbered slots (suffix .0, .1 and so on), one per entry, and
        /// returns the five totals. The nature-of-payment, address, period, certificate-date and
        /// certificate-number tags all come from the first entry.
        /// </summary>
        private double[] Create_AnexRepl_Mn(Tds_DataNtry[] pDdctees,
                DateTime pDtFrom, DateTime pDtTo)
        {
            //Mandatory
            int liCtr = 0;
            double[] lfAmts = new double[5];

            // Mandatory for a particular section 1.xyx
            string lSectnCd = pDdctees[0].Tds_SectnCd;
            Tds_MstSectn lMstSectn = new Tds_MstSectn().GetBySectnCd(lSectnCd);
            // The section description is split by SplitLines; the first two pieces fill
            // Pay_Nature1, after the government section and a hyphen, and Pay_Nature2.
            string[] laSctn = BrileNex.ITax0910.Data.TaxUtils.SplitLines(lMstSectn.Desc, 24, 2);

            mDicData2Replace["Pay_Nature1"] = lMstSectn.Tds_GovtSectn + "-" + laSctn[0];
            mDicData2Replace["Pay_Nature2"] = laSctn[1];

            Create_Repl_TmpltMstDDctee(pDdctees[0].Ddee_Id, pDtFrom, pDtTo);

            Tds_MstDdctee lMstDdctee = new Tds_MstDdctee();
            lMstDdctee = Tds_MstDdctee.GetDedctee(this.mRepOptions.TdsDataInfo.Mst_Ddctees,
               pDdctees[0].Ddee_Id);


            mDicData2Replace["Crtfct_FrnshgDt_Str"] = pDdctees[0].Crtfct_FrnshgDt_Str;
            // A certificate number of zero leaves the Crtfct_No tag unset. Otherwise prefix and
            // suffix are trimmed first, e.g. " A/", 15 and "/09 " give "A/15/09".
            if (pDdctees[0].Crtfct_No != 0)
            {
                string lsCrtfctNo = mRepOptions.TdsDataInfo.MstDedctr.CertNo_Prfx.Trim() + pDdctees[0].Crtfct_No +
                    mRepOptions.TdsDataInfo.MstDedctr.CertNo_Sffx.Trim();
                

                mDicData2Replace["Crtfct_No"] = lsCrtfctNo;
            }
           
            // Data
            foreach (Tds_DataNtry lRowInfo in pDdctees)
            {
                // Serials are one-based while tag suffixes are zero-based, e.g. the third entry
                // writes iSrl.2 = "3".
                mDicData2Replace["iSrl." + liCtr] = (liCtr + 1).ToString();
                uITR.ParseReplValueByType(mDicData2Replace, "Tds_DataNtry.Cr_Pay_Amt." + liCtr, lRowInfo.Cr_Pay_Amt);
                mDicData2Replace["Tds_DataNtry.Cr_Pay_Date_Str." + liCtr] = lRowInfo.Cr_Pay_Date_Str;
                uITR.ParseReplValueByType(mDicData2Replace, "Tds_DataNtry.Amt_Tds." + liCtr, lRowInfo.Amt_Tds);
                uITR.ParseReplValueByType(mDicData2Replace, "Tds_DataNtry.Amt_Surchrg." + liCtr, lRowInfo.Amt_Surchrg);
                uITR.ParseReplValueByType(mDicData2Replace, "Tds_DataNtry.Amt_ECss." + liCtr, lRowInfo.Tot_Ecss);
                uITR.ParseReplValueByType(mDicData2Replace, "Tds_DataNtry.Tot_TaxSurEcss_Ddctd." + liCtr, lRowInfo.Tot_TaxSurEcss_Ddctd);

                Tds_Challan lChllnData = new Tds_Challan();
                // Challan tags for a slot are written only when the linked challan exists; the
                // challan number prefers Chln_SrlNo and falls back to Chln_TvNo.
                if (mDicDataChlln.TryGetValue(lRowInfo.Chlln_Link, out lChllnData))
                {
                    string lChllnNo = UtilsString.HasContent(lChllnData.Chln_SrlNo) ? lChllnData.Chln_SrlNo : lChllnData.Chln_TvNo;

                    mDicData2Replace["Tds_Challan.Bnk_BSR_Cd." + liCtr] = lChllnData.Bnk_BSR_Cd;
                    mDicData2Replace["Tds_Challan.TaxPd_toCG_Dt_Str." + liCtr] = lChllnData.TaxPd_toCG_Dt_Str;
                    mDicData2Replace["Tds_Challan.ChqDD_No." + liCtr] = lChllnData.ChqDD_No;
                    mDicData2Replace["Chln_SrlTvNo." + liCtr] = lChllnNo;
                }

                liCtr++;
                lfAmts[0] += lRowInfo.Cr_Pay_Amt;
                lfAmts[1] += lRowInfo.Amt_Tds;
                lfAmts[2] += lRowInfo.Amt_Surchrg;
                lfAmts[3] += lRowInfo.Tot_Ecss;
                lfAmts[4] += lRowInfo.Tot_TaxSurEcss_Ddctd;

            }

            return lfAmts;
        }

        /// <summary>
        /// Adds one annexure row of eleven values. A missing challan is replaced by a new
        /// Tds_Challan, so the challan columns take its defaults, and the challan number prefers
        /// Chln_SrlNo over Chln_TvNo.
        /// </summary>
        private void PrintRow(abstraction.reporting.iTable iTbl
            , Tds_DataNtry pRowDe, int pSrl)
        {
            Tds_Challan lChllnData = new Tds_Challan();
            if (!mDicDataChlln.TryGetValue(pRowDe.Chlln_Link, out lChllnData))
                lChllnData = new Tds_Challan();

            string lChllnNo = UtilsString.HasContent(lChllnData.Chln_SrlNo) ? lChllnData.Chln_SrlNo : lChllnData.Chln_TvNo;

            this.rValues =  new string[] { 
                pSrl.ToString(),
                FormatHelper.Num2Pic(pRowDe.Cr_Pay_Amt, 2),
                    pRowDe.Cr_Pay_Date_Str, 
                    FormatHelper.Num2Pic(pRowDe.Amt_Tds, 2), 
                    FormatHelper.Num2Pic(pRowDe.Amt_Surchrg, 2),
                    FormatHelper.Num2Pic(pRowDe.Tot_Ecss, 2),
                    FormatHelper.Num2Pic(pRowDe.Tot_TaxSurEcss_Ddctd, 2),
                    lChllnData.ChqDD_No, lChllnData.Bnk_BSR_Cd, lChllnData.TaxPd_toCG_Dt_Str, 
                    lChllnNo
                };
            
            rr = AddRowToTable(rValues, iTbl);
		}
        /// <summary>
        /// Adds the boxed header row of the annexure table, one caption per column.
        /// </summary>
        private void T_Hdg(abstraction.reporting.iTable iTbl)
        {
            string[] lsTblHdr = { "Srl", 
                "Amount paid /Credited", "Date of Payment/Credit", 
                "TDS Rs.", "Surcharge Rs.", "Education cess Rs.", "Total Tax deposited Rs.", 
                "Cheque / DD No. (if any)", "B S R code of  Bank branch", 
                "Date on which Tax deposited (dd/mm/yy)", "Transfer Voucher / Challan Identification No."};

            rr = AddRowToTable(lsTblHdr, iTbl);
            rr.Borders =
                abstraction.reporting.RBorders.Top | abstraction.reporting.RBorders.Left |
                abstraction.reporting.RBorders.Right | abstraction.reporting.RBorders.Bottom;
        }
        #endregion


        /// <summary>
        /// Hands all tags and values to the report as two arrays read from the same dictionary, so
        /// each value stays paired with its tag. Any value exactly equal to the text "dd/mm/yyyy"
        /// is blanked first, so that cell prints as nothing.
        /// </summary>
        private void Replacement()
        {
            List<string> loReplTags = new List<string>(this.mDicData2Replace.Keys);
            List<string> loReplVals = new List<string>(this.mDicData2Replace.Values);

            for (int cnt = 0; cnt < loReplVals.Count; cnt++)
            {
                if ("dd/mm/yyyy".Equals(loReplVals[cnt]))
                    loReplVals[cnt] = string.Empty;
            }

            report.AddReplacements(loReplTags.ToArray(), loReplVals.ToArray());
        }
    }
}
