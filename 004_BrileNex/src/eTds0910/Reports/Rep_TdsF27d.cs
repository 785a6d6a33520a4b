/*
 * Fills an embedded certificate template for one deductee. It writes the template to disk and
 * collects placeholder-to-text replacements in one dictionary. ConstructContent takes the
 * deductee's sorted entries, works out the reporting period, and sets the common replacements from
 * client, deductor and deductee data. With one to twelve entries, each entry goes into indexed
 * placeholders of the template itself. With more than twelve, the template points to an annexure
 * table added after a page break. Either path returns the total deducted, which is written out in
 * words, and Replacement passes every key and value to the report in one call, so all keys must be
 * set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BrileNex.eTds0910.Data;
using BrileNex.Apps0910;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Forms;

namespace BrileNex.eTds0910.Reports
{
    using BrileNex.ITax0910.Reports;

    /// <summary>
    /// Report logic run through the base class, which calls DefineLogic as its entry point.
    /// </summary>
    internal class Rep_TdsF27d : iTaxRLogic
    {
        private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(Rep_TdsF27d).FullName);

        /// <summary>
        /// Last row added to a table. Create_AnexRepl_Sub sets borders on whichever row PrintRow
        /// left here.
        /// </summary>
        abstraction.reporting.iRow rr;
        /// <summary>
        /// Cell array rebuilt for each row passed to AddRowToTable.
        /// </summary>
        private string[] rValues;
        private RoTdsF27d mRepOptions = null;
        private Tds_DE_Coll mDeColl = new Tds_DE_Coll();
        /// <summary>
        /// Deductee whose entries are printed; it filters the entries and looks up the master
        /// deductee record.
        /// </summary>
        private long mDdctee = 0;
                       
        /// <summary>
        /// Challans keyed by Ctr and looked up by each entry's Chlln_Link. If two challans share a
        /// Ctr, the later one overwrites the earlier.
        /// </summary>
        private Dictionary<int, Tds_Challan> mDicDataChlln = new Dictionary<int, Tds_Challan>();
        /// <summary>
        /// Maps placeholder names to replacement text. A later write to the same key overwrites an
        /// earlier one, so the order of steps in ConstructContent decides which value is printed.
        /// </summary>
        private Dictionary<string, string> mDicData2Replace = new Dictionary<string, string>();

        #region " *** Constructors and Destructors *** "
        internal Rep_TdsF27d(RoTdsF27d pOptions, long pDdctee, iClientInterface pClient)
            :
            base(pOptions)
        {
            mRepOptions = pOptions;
            mDdctee = pDdctee;
            mDeColl.AddRange(mRepOptions.TdsDataInfo.TdsNtrys);
        }
        #endregion
        #region " *** Logic Methods *** "

        public override void DefineLogic()
        {
            ConstructContent();
        }

        internal void ConstructContent()
        {
            // This must be filled before either annexure path runs, since both look up challans
            // here.
            foreach (var aChallan in mRepOptions.TdsDataInfo.TdsChlns)
                mDicDataChlln[aChallan.Ctr] = aChallan;

            Tds_DE_Coll vDeColl = new Tds_DE_Coll();
            vDeColl.AddRange(mRepOptions.TdsDataInfo.TdsNtrys);
            Tds_DE_Coll vDDctee = new Tds_DE_Coll();
            // The empty collection created above is replaced by the filter result. The sort then
            // sets the serial order, and entry [0] supplies the section and deductee id used in
            // headings.
            vDDctee = vDeColl.FilterByDdctee(mDdctee);
            vDDctee.SortByDdeeSctnBPdate();

            Tds_MstDdctee vDcteeM = new Tds_MstDdctee();
            vDcteeM = Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees, mDdctee);

            // The default period is the whole year, from 1 April 2009 to 31 March of
            // ConstantsYears.EYr.
            DateTime vDtFrom = new DateTime(2009, 4, 1);
            DateTime vDtTo = new DateTime(ConstantsYears.EYr, 3, 31);
            if (mRepOptions.TdsDataInfo.TdsMonth > 0)
            {
                // Months 1 to 3 fall in the following calendar year. For example, TdsMonth 2 gives
                // 1 Feb 2010 to the end of Feb 2010, and TdsMonth 7 gives 1 Jul 2009 to 31 Jul
                // 2009.
                int vYear = 2009 + (mRepOptions.TdsDataInfo.TdsMonth < 4 ? 1 : 0);
                vDtFrom = new DateTime(vYear, mRepOptions.TdsDataInfo.TdsMonth, 1);
                vDtTo = UtilsDate.EndOfMonth(vYear, mRepOptions.TdsDataInfo.TdsMonth);
            }

            //create common replacements:
            Create_Repl(vDcteeM); double sums = 0;
            // With zero entries neither branch runs, so sums stays 0 and the template is still
            // written.
            if (vDDctee.Count > 0 && vDDctee.Count <= 12)
            {
                //1. - Month add all amounts in a single template here itself and finish
                sums = Create_AnexRepl_Mn(vDDctee.ToArray(), vDtFrom, vDtTo);
            }

            // The template is written on every path. In the quarterly case the annexure table is
            // added after this file.
            Generate_F27d_Tmplt();

            // Create_AnexRepl_Mn is skipped on this path, so the deductee address and period keys
            // are set here directly.
            if (vDDctee.Count > 12)
            {
                //2. - Quarter create subsidiary tables
                Create_Repl_TmpltMstDDctee(vDDctee.ToArray()[0].Ddee_Id, vDtFrom, vDtTo);
                // Slot 5 of the template gets "As per Annexure" split over three columns, pointing
                // the reader to the table that Create_AnexRepl_Sub adds.
                mDicData2Replace["Tds_DataNtry.Amt_Surchrg.5"] = "As\u00A0\u00A0";//pass-thru for Sub table!!
                mDicData2Replace["Tds_DataNtry.Amt_ECss.5"] = "per\u00A0\u00A0";//pass-thru for Sub table!!
                mDicData2Replace["Tds_DataNtry.Tot_TaxSurEcss_Ddctd.5"] = "Annexure\u00A0";//pass-thru for Sub table!!

                sums = Create_AnexRepl_Sub(vDDctee.ToArray(), vDcteeM, vDtFrom, vDtTo);
            }//not month
            // Concatenating with an empty string turns a null result into empty text.
            mDicData2Replace["TdsAmtWords"] = (NumberInWordsChlln.Figures2WordsIndian(sums) + "");

            // *** CALL TO REPLACEMENT!!!!! ***
            Replacement();
        }//method
        #region " * Helper Methods *"

        /// <summary>
        /// Sets keys from the client, the correspondence address, the deductor, the quarterly
        /// receipt numbers and the deductee, in that order. Cust_Nm is assigned last, so it holds
        /// FullName even if an earlier call wrote that key.
        /// </summary>
        private void Create_Repl(Tds_MstDdctee pDdcteeM)
        {
            uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.ClyAllData);
            uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.ClyAllData.ClyPersonal);
            uITR.GetCorrAddrs(mDicData2Replace, mRepOptions.ClyAllData, mDicData2Replace);

            uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.TdsDataInfo.MstDedctr); 
                       
            string vRRR1 = ""; string vRRR2 = ""; string vRRR3 = ""; string vRRR4 = "";
            string vRVS1 = ""; string vRVS2 = ""; string vRVS3 = ""; string vRVS4 = "";
            // When PrintRRRno is false, all four quarter receipt keys are empty. Otherwise each
            // quarter uses the revised number if it has content, and falls back to the original
            // number if not.
            if (mRepOptions.TdsDataInfo.PrintRRRno)
            {
                vRVS1 = mRepOptions.TdsDataInfo.MstDedctr.Q1_RcptNo27e_Rvs;
                vRVS2 = mRepOptions.TdsDataInfo.MstDedctr.Q2_RcptNo27e_Rvs;
                vRVS3 = mRepOptions.TdsDataInfo.MstDedctr.Q3_RcptNo27e_Rvs;
                vRVS4 = mRepOptions.TdsDataInfo.MstDedctr.Q4_RcptNo27e_Rvs;

                vRRR1 = UtilsString.HasContent(vRVS1) ? vRVS1 : mRepOptions.TdsDataInfo.MstDedctr.Q1_RcptNo27e_Org;
                vRRR2 = UtilsString.HasContent(vRVS2) ? vRVS2 : mRepOptions.TdsDataInfo.MstDedctr.Q2_RcptNo27e_Org;
                vRRR3 = UtilsString.HasContent(vRVS3) ? vRVS3 : mRepOptions.TdsDataInfo.MstDedctr.Q3_RcptNo27e_Org;
                vRRR4 = UtilsString.HasContent(vRVS4) ? vRVS4 : mRepOptions.TdsDataInfo.MstDedctr.Q4_RcptNo27e_Org;
            }
            mDicData2Replace["Q1_RcptNo"] = vRRR1; mDicData2Replace["Q2_RcptNo"] = vRRR2;
            mDicData2Replace["Q3_RcptNo"] = vRRR3; mDicData2Replace["Q4_RcptNo"] = vRRR4;

            uITR.CreateReplFromObject(mDicData2Replace, pDdcteeM);
            
            mDicData2Replace["Mst_Cly_Off.Cust_Nm"] = mRepOptions.ClyAllData.FullName;
            
        }//method

        /// <summary>
        /// Copies the "Tds_27D" resource bytes to ReportFile plus "_1". The file is registered with
        /// the report before the write. A failure is logged and not rethrown, so ConstructContent
        /// carries on.
        /// </summary>
        private void Generate_F27d_Tmplt()
        {
            System.IO.FileStream fStrm = null;
            string vFile = mRepOptions.ReportFile + "_1";
            var oFile = report.AddFile(new System.IO.FileInfo(vFile));

            string vResNm = "Tds_27D";
            try
            {
                fStrm = new System.IO.FileStream(vFile, System.IO.FileMode.Create);
                
                byte[] vReport = (byte[])(ReportTemplates.ResourceManager.GetObject(vResNm));
                fStrm.Write(vReport, 0, vReport.Length);
            }//try
            catch (Exception ex)
            {
                sLogger.Error("Error while getting Template : " + vResNm + "\n Error : " + ex);
            }
            finally
            {
                // Errors from Close are ignored so they cannot hide the outcome of the try block.
                if (fStrm != null) { try { fStrm.Close(); } catch { } }
            }
        }//method

        /// <summary>
        /// Builds the annexure: a header table with client, deductee, section and period, then an
        /// eleven-column table with one row per entry. It returns the sum of Tot_TaxSurEcss_Ddctd.
        /// The caller only reaches it with more than twelve entries, so pDdctees[0] exists.
        /// </summary>
        private double Create_AnexRepl_Sub(Tds_DataNtry[] pDdctees, Tds_MstDdctee pMstDdctee, DateTime pDtFrom,
                DateTime pDtTo)
        {
            report.AddPageBreak();

            var vTbl = ConstructDefinedTable(report, 130,
                        new int[2] { 59, 0 },
                        new abstraction.reporting.RHAlignment[2] { abstraction.reporting.RHAlignment.LEFT,
                                                                     abstraction.reporting.RHAlignment.LEFT });

            rValues = new string[] {mRepOptions.ClyAllData.FullName,
                "Deductee : " + pMstDdctee.De_Name};
            rr = AddRowToTable(rValues, vTbl);

            // The first entry's section heads the whole table.
            Tds_MstSectn vSctn = new Tds_MstSectn().GetBySectnCd(pDdctees[0].Tds_SectnCd);
            rValues = new string[] {vSctn.Tds_Sectn + " - " + vSctn.Desc,
                "Period :" + pDtFrom.ToString("dd/MM/yyyy")+ " - " + pDtTo.ToString("dd/MM/yyyy")};
            rr = AddRowToTable(rValues, vTbl);
            

            // These eleven widths must stay in step with the eleven alignments, the eleven
            // headings in T_Hdg and the eleven cells in PrintRow.
            int[] vLys = new int[] { 3, 0, 12, 12, 12, 12, 13, 7, 9, 12, 10 };
            vTbl = ConstructDefinedTable(report, 130, vLys,
                        new abstraction.reporting.RHAlignment[11] { abstraction.reporting.RHAlignment.LEFT,
                            abstraction.reporting.RHAlignment.CENTER, abstraction.reporting.RHAlignment.RIGHT,
                            abstraction.reporting.RHAlignment.CENTER, abstraction.reporting.RHAlignment.CENTER,
                            abstraction.reporting.RHAlignment.CENTER, abstraction.reporting.RHAlignment.CENTER,
                            abstraction.reporting.RHAlignment.CENTER, abstraction.reporting.RHAlignment.CENTER,
                            abstraction.reporting.RHAlignment.CENTER, abstraction.reporting.RHAlignment.CENTER});
                                               
            T_Hdg(vTbl);

            //body
            int vSrl = 1;
            // Serial numbers start at 1 and rise by one per entry in sorted order.
            double vSums = 0;
            foreach (var aKey in pDdctees)
            {
                PrintRow(vTbl, aKey, vSrl);
                vSrl += 1; vSums += aKey.Tot_TaxSurEcss_Ddctd;
            }
            
            // Here rr holds the last data row, so only that row gets MIDDLE borders.
            rr.Borders = abstraction.reporting.RBorders.MIDDLE;
                        
            vTbl.TextSize = abstraction.reporting.RTextSize.NORMAL;

            return vSums;
        }//method

        /// <summary>
        /// The address joins the four address lines, city, state name and PIN with single spaces.
        /// Only the ends are trimmed, so an empty part leaves a double space inside. Dates use
        /// dd/MM/yyyy; for example 1 April 2009 becomes "01/04/2009".
        /// </summary>
        private void Create_Repl_TmpltMstDDctee(long pDdee_Id, DateTime pDtFrom, DateTime pDtTo)
        {
            Tds_MstDdctee vDdee = new Tds_MstDdctee();
            vDdee = Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees, pDdee_Id);

            var vAddrss = vDdee.De_Addrs1 + " " + vDdee.De_Addrs2 + " " + vDdee.De_Addrs3 + " " + vDdee.De_Addrs4
                + " " + vDdee.De_City + " " + Apps0910.Library.States.GetName(vDdee.De_State, false) + " " + vDdee.De_Pin;
            mDicData2Replace["Ddctee.AddrsToPrint"] = vAddrss.Trim();

            mDicData2Replace["Prd_From"] = pDtFrom.ToString("dd/MM/yyyy");
            mDicData2Replace["Prd_To"] = pDtTo.ToString("dd/MM/yyyy");
        }//method

        /// <summary>
        /// Each entry's keys carry its zero-based index as a suffix, and its serial is index+1. For
        /// example, the third entry sets "iSrl.2" to "3" and fills "Tds_DataNtry.Amt_Tds.2".
        /// </summary>
        private double Create_AnexRepl_Mn(Tds_DataNtry[] pDdctees, DateTime pDtFrom, DateTime pDtTo)
        {
            int vIdx = 0;
            double vSums = 0.0;
            Tds_MstSectn vSctnM = new Tds_MstSectn().GetBySectnCd(pDdctees[0].Tds_SectnCd);
            // SplitLines is called with 24 and 2 on the section description. The first two pieces
            // fill Pay_Nature1 and Pay_Nature2.
            var vNtures = ITax0910.Data.TaxUtils.SplitLines(vSctnM.Desc, 24, 2);
            mDicData2Replace["Pay_Nature1"] = vNtures[0];
            mDicData2Replace["Pay_Nature2"] = vNtures[1];
            Create_Repl_TmpltMstDDctee(pDdctees[0].Ddee_Id, pDtFrom, pDtTo);

            //A_M1.
            Tds_MstDdctee vDdee = new Tds_MstDdctee();
            vDdee = Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees, pDdctees[0].Ddee_Id);
            mDicData2Replace["Crtfct_FrnshgDt_Str"] = pDdctees[0].Crtfct_FrnshgDt_Str;
            // The certificate key is set only for a nonzero number, wrapped in the trimmed prefix
            // and suffix. For example, prefix "A", number 15 and suffix "X" give "A15X".
            if (pDdctees[0].Crtfct_No != 0)
            {
                string vCert = mRepOptions.TdsDataInfo.MstDedctr.CertNo_Prfx.Trim()
                                + pDdctees[0].Crtfct_No + mRepOptions.TdsDataInfo.MstDedctr.CertNo_Sffx.Trim();
                mDicData2Replace["Crtfct_No"] = vCert;
            }
            foreach (var aDdctee in pDdctees)
            {
                mDicData2Replace["iSrl." + vIdx] = (vIdx + 1).ToString();
                
                uITR.ParseReplValueByType(mDicData2Replace, "Tds_DataNtry.Cr_Pay_Amt." + vIdx, aDdctee.Cr_Pay_Amt);
                mDicData2Replace["Tds_DataNtry.Cr_Pay_Date_Str." + vIdx] = aDdctee.Cr_Pay_Date_Str;

                uITR.ParseReplValueByType(mDicData2Replace, "Tds_DataNtry.Amt_Tds." + vIdx, aDdctee.Amt_Tds);
                uITR.ParseReplValueByType(mDicData2Replace, "Tds_DataNtry.Amt_Surchrg." + vIdx, aDdctee.Amt_Surchrg);
                uITR.ParseReplValueByType(mDicData2Replace, "Tds_DataNtry.Amt_ECss." + vIdx, aDdctee.Amt_ECss);
                uITR.ParseReplValueByType(mDicData2Replace, "Tds_DataNtry.Tot_TaxSurEcss_Ddctd." + vIdx, aDdctee.Tot_TaxSurEcss_Ddctd);
                
                Tds_Challan vChlln = new Tds_Challan();
                // If no challan matches, that slot's four challan keys stay unset.
                if (mDicDataChlln.TryGetValue(aDdctee.Chlln_Link, out vChlln))
                {
                    // The challan serial number is used if it has content; otherwise the transfer
                    // voucher number is used.
                    var vSrlTNo = UtilsString.HasContent(vChlln.Chln_SrlNo) ? vChlln.Chln_SrlNo : vChlln.Chln_TvNo;

                    mDicData2Replace["Tds_Challan.Bnk_BSR_Cd." + vIdx] = vChlln.Bnk_BSR_Cd;
                    mDicData2Replace["Tds_Challan.TaxPd_toCG_Dt_Str." + vIdx] = vChlln.TaxPd_toCG_Dt_Str;
                    mDicData2Replace["Tds_Challan.ChqDD_No." + vIdx] = vChlln.ChqDD_No;
                    mDicData2Replace["Chln_SrlTvNo." + vIdx] = vSrlTNo;
                }//if challan found?
                vIdx++; vSums += aDdctee.Tot_TaxSurEcss_Ddctd;
            }//foreach
            return vSums;
        }//method

        /// <summary>
        /// Unlike the monthly path, a missing challan gives a blank Tds_Challan, so the row still
        /// prints with empty challan cells. Amounts are formatted with two decimals.
        /// </summary>
        private void PrintRow(abstraction.reporting.iTable iTbl, Tds_DataNtry pRowDe, int pSrl)
        {
            Tds_Challan vChlln = new Tds_Challan();
            if (!this.mDicDataChlln.TryGetValue(pRowDe.Chlln_Link, out vChlln))
                vChlln = new Tds_Challan();

            var vSrlTNo = UtilsString.HasContent(vChlln.Chln_SrlNo) ? vChlln.Chln_SrlNo : vChlln.Chln_TvNo;
            rValues = new string[] {pSrl.ToString(), FormatHelper.Num2Pic(pRowDe.Cr_Pay_Amt,2),
                pRowDe.Cr_Pay_Date_Str, FormatHelper.Num2Pic(pRowDe.Amt_Tds,2),
                FormatHelper.Num2Pic(pRowDe.Amt_Surchrg,2), FormatHelper.Num2Pic(pRowDe.Amt_ECss,2),
                FormatHelper.Num2Pic(pRowDe.Tot_TaxSurEcss_Ddctd,2), vChlln.ChqDD_No,
                vChlln.Bnk_BSR_Cd, vChlln.TaxPd_toCG_Dt_Str, vSrlTNo};
            rr = AddRowToTable(rValues, iTbl);
        }//method

        private void T_Hdg(abstraction.reporting.iTable iTbl)
        {
            //title row
            rValues = new string[] {"Srl", "Amount received / Debited", 
                            "Date of Receipt/Debit", "TCS Rs.", "Surcharge Rs.", 
                            "Education cess Rs.", "Total Tax deposited Rs.", "Cheque / DD No. (if any)",
                             "B S R code of  Bank branch", "Date on which Tax deposited (dd/mm/yy)",
                             "Transfer Voucher / Challan Identification No."};
            rr = AddRowToTable(rValues, iTbl);
            // Only the heading row gets ROW borders.
            rr.Borders = abstraction.reporting.RBorders.ROW;
        }//method.

        /// <summary>
        /// Keys and Values enumerate the dictionary in the same order, so the two arrays stay
        /// paired by index. Any value that is exactly the literal "dd/mm/yyyy" is replaced with
        /// empty text so it is not printed.
        /// </summary>
        private void Replacement()
        {
            var vTemp = new List<string>(this.mDicData2Replace.Keys);
            var vRepl = new List<string>(this.mDicData2Replace.Values);
            for (var idx = 0; idx < vRepl.Count; ++idx)
            {
                if ("dd/mm/yyyy".Equals(vRepl[idx]))
                {
                    vRepl[idx] = string.Empty;
                }
            }

            report.AddReplacements(vTemp.ToArray(), vRepl.ToArray());
        }//method
    
       #endregion

        #endregion
        
    }//class
}//namespace
