/*
 * Builds a certificate report for one deductee from stored deduction entries, challans, employer
 * and salary data. ConstructContent is the driver: it indexes challans, filters and sorts the
 * deductee's entries, and fills one shared placeholder-to-text dictionary through Set_Masters,
 * Set_EmplyeeAnx and either Create_Repl_Tmplt (12 or fewer entries) or Create_Anex (more than 12).
 * Generate_F16_Tmplt copies a template resource into the report as a file. Replacement then hands
 * every collected placeholder to the report, so each filling step must run before it.
 */
using System;
using System.Collections.Generic;
using abstraction.reporting;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Reports;
using BrileNex.Apps0910.Library;
using System.IO;
using log4net;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Forms;

namespace BrileNex.eTds0910.Reports
{
    /// <summary>
    /// Report logic that fills placeholders in a template copied from a resource and, for long
    /// entry lists, appends an annexure table.
    /// </summary>
    internal class Rep_TdsF16 : iTaxRLogic
    {
        #region Private Data

        /// <summary>
        /// Options supplying all source data: company, employer master, deductees, entries,
        /// challans, salary rows and the selected month.
        /// </summary>
        private RoTdsF16 mRepOptions = null;
        private Tds_DE_Coll mDeColl = new Tds_DE_Coll();
        /// <summary>
        /// Last row added by AddRowToTable; Create_Anex relies on PrintRow leaving it pointing at
        /// the final data row.
        /// </summary>
        iRow rr = null;
        /// <summary>
        /// Reused cell buffer for the next table row.
        /// </summary>
        private string[] rValues = null;

        /// <summary>
        /// Deductee id whose entries are reported.
        /// </summary>
        private long mDdctee = 0;

        /// <summary>
        /// Challans keyed by their Ctr; entries find their challan through Chlln_Link.
        /// </summary>
        private Dictionary<Int32, Tds_Challan> mDicDataChlln = new Dictionary<int, Tds_Challan>();

        /// <summary>
        /// Placeholder key to replacement text, filled by every step and applied in one call by
        /// Replacement; a later write to the same key overwrites an earlier one.
        /// </summary>
        private Dictionary<string, string> mDicData2Replace = new Dictionary<string, string>();
        #endregion

        #region Constructors

        internal Rep_TdsF16(RoTdsF16 pOptions, Int64 pDdctee, iClientInterface pClient)
            :
            base(pOptions)
        {
            this.mRepOptions = pOptions;
            this.mDdctee = pDdctee;

            this.mDeColl.AddRange(this.mRepOptions.TdsSalInfo.TdsNtrys);
        }

        #endregion

        #region Overrides

        public override void DefineLogic()
        {
            this.ConstructContent();
        }

        #endregion

        #region Functions

        internal void ConstructContent()
        {
            // A repeated Ctr keeps the last challan seen.
            foreach (Tds_Challan pChln in mRepOptions.TdsSalInfo.TdsChlns)
            {
                this.mDicDataChlln[pChln.Ctr] = pChln;
            }

            Tds_DE_Coll deFltrd = new Tds_DE_Coll();
            deFltrd.AddRange(this.mRepOptions.TdsSalInfo.TdsNtrys);

            Tds_DE_Coll pDataNtry_Coll = new Tds_DE_Coll();
            pDataNtry_Coll = deFltrd.FilterByDdctee(this.mDdctee);
            pDataNtry_Coll.SortByDdeeSctnBPdate();

            // Local master record, separate from the id field of the same name; Set_Masters,
            // Set_EmplyeeAnx and Create_Anex use it.
            Tds_MstDdctee mDdctee = new Tds_MstDdctee();
            mDdctee = Tds_MstDdctee.GetDedctee(this.mRepOptions.TdsSalInfo.Mst_Ddctees, this.mDdctee);

            // Default period when no month is selected: 1 April 2009 to 31 March of
            // ConstantsYears.EYr.
            DateTime dtFrom = new DateTime(2009, 4, 1);
            DateTime dtTo = new DateTime(ConstantsYears.EYr, 3, 31);
            if (this.mRepOptions.TdsSalInfo.TdsMonth > 0)
            {
                Int32 clndrYear = 2009;
                // Months 1 to 3 fall in the next calendar year; for TdsMonth 2 the period becomes
                // 1 Feb 2010 to the last day of Feb 2010, while TdsMonth 7 gives July 2009.
                if (this.mRepOptions.TdsSalInfo.TdsMonth < 4)
                {
                    clndrYear = clndrYear + 1;
                }
                dtFrom = new DateTime(clndrYear, this.mRepOptions.TdsSalInfo.TdsMonth, 1);
                dtTo = UtilsDate.EndOfMonth(clndrYear, this.mRepOptions.TdsSalInfo.TdsMonth);
            }

            this.Set_Masters(mDdctee);
            this.Set_EmplyeeAnx(mDdctee);

            // Stays all zero unless one of the two branches below replaces it; index 0 TDS, 1
            // surcharge, 2 cess, 3 total deducted.
            Double[] pTtls = new Double[4]; // {0, 0, 0, 0}

            // Up to 12 entries fit in the template's row slots, numbered 0 to 11.
            if (pDataNtry_Coll.Count <= 12)
            {

                pTtls = this.Create_Repl_Tmplt(pDataNtry_Coll.ToArray(), dtFrom, dtTo);

            }
            // The template file must exist in the report in both branches; the annexure branch
            // appends its table after it.
            this.Generate_F16_Tmplt();

            // Beyond 12 entries the template keeps only deductee and period data, and every entry
            // is listed in the annexure instead.
            if (pDataNtry_Coll.Count > 12) //Creating Annexture
            {
                this.Create_Repl_TmpltMstDDctee(pDataNtry_Coll.ToArray()[0].Ddee_Id, dtFrom, dtTo);
                // Spreads "As per Annexure" over three cells of row slot 5; non-breaking spaces
                // keep the trailing gaps from being collapsed.
                this.mDicData2Replace["Tds_DataNtry.Amt_Surchrg.5"] = "As\u00A0\u00A0";
                this.mDicData2Replace["Tds_DataNtry.Amt_ECss.5"] = "per\u00A0\u00A0";
                this.mDicData2Replace["Tds_DataNtry.Tot_TaxSurEcss_Ddctd.5"] = "Annexure\u00A0";

                pTtls = this.Create_Anex(pDataNtry_Coll.ToArray(), mDdctee, dtFrom, dtTo);
            }

            // Amount in words and the four totals come from whichever branch produced pTtls.
            this.mDicData2Replace["TdsAmtWords"] = NumberInWordsChlln.Figures2WordsIndian(pTtls[3]) + "";
            uITR.ParseReplValueByType(this.mDicData2Replace, "FigTotTds", pTtls[0]);
            uITR.ParseReplValueByType(this.mDicData2Replace, "FigTotSur", pTtls[1]);
            uITR.ParseReplValueByType(this.mDicData2Replace, "FigTotECss", pTtls[2]);
            uITR.ParseReplValueByType(this.mDicData2Replace, "FigTotTdsDpstd", pTtls[3]);

            // Must run last, since it snapshots the dictionary as it stands.
            this.Replacement();
        }

        private void Set_Masters(Tds_MstDdctee pDdcteeM)
        {
            // Company, personal and employer objects are merged in turn; fields with the same key
            // overwrite earlier ones.
            uITR.CreateReplFromObject(this.mDicData2Replace, this.mRepOptions.ClyAllData);
            uITR.CreateReplFromObject(this.mDicData2Replace, this.mRepOptions.ClyAllData.ClyPersonal);
            uITR.GetCorrAddrs(this.mDicData2Replace, this.mRepOptions.ClyAllData, this.mDicData2Replace);

            uITR.CreateReplFromObject(this.mDicData2Replace, this.mRepOptions.TdsSalInfo.MstDedctr);
            String pQt1Recpt24 = "";
            String pQt2Recpt24 = "";
            String pQt3Recpt24 = "";
            String pQt4Recpt24 = "";
            String pQt1Recpt24Rvs = "";
            String pQt2Recpt24Rvs = "";
            String pQt3Recpt24Rvs = "";
            String pQt4Recpt24Rvs = "";
            pQt1Recpt24Rvs = this.mRepOptions.TdsSalInfo.MstDedctr.Q1_RcptNo24_Rvs;
            pQt2Recpt24Rvs = this.mRepOptions.TdsSalInfo.MstDedctr.Q2_RcptNo24_Rvs;
            pQt3Recpt24Rvs = this.mRepOptions.TdsSalInfo.MstDedctr.Q3_RcptNo24_Rvs;
            pQt4Recpt24Rvs = this.mRepOptions.TdsSalInfo.MstDedctr.Q4_RcptNo24_Rvs;

            // For each quarter a revised receipt number wins whenever it has content; otherwise
            // the original is used.
            pQt1Recpt24 = (pQt1Recpt24Rvs.HasContent() ? pQt1Recpt24Rvs : this.mRepOptions.TdsSalInfo.MstDedctr.Q1_RcptNo24_Org);
            pQt2Recpt24 = (pQt2Recpt24Rvs.HasContent() ? pQt2Recpt24Rvs : this.mRepOptions.TdsSalInfo.MstDedctr.Q2_RcptNo24_Org);
            pQt3Recpt24 = (pQt3Recpt24Rvs.HasContent() ? pQt3Recpt24Rvs : this.mRepOptions.TdsSalInfo.MstDedctr.Q3_RcptNo24_Org);
            pQt4Recpt24 = (pQt4Recpt24Rvs.HasContent() ? pQt4Recpt24Rvs : this.mRepOptions.TdsSalInfo.MstDedctr.Q4_RcptNo24_Org);
            this.mDicData2Replace["Q1_RcptNo"] = pQt1Recpt24;
            this.mDicData2Replace["Q2_RcptNo"] = pQt2Recpt24;
            this.mDicData2Replace["Q3_RcptNo"] = pQt3Recpt24;
            this.mDicData2Replace["Q4_RcptNo"] = pQt4Recpt24;
            uITR.CreateReplFromObject(this.mDicData2Replace, pDdcteeM);
            // Set after the object merges so the company's full name overrides any Cust_Nm they
            // produced.
            mDicData2Replace["Mst_Cly_Off.Cust_Nm"] = this.mRepOptions.ClyAllData.FullName;
            mDicData2Replace["DEFOLT_ASS_YR"] = ConstantsYears.YearAssNext;
        }

        /// <summary>
        /// Fills the deduction rows of the salary data and derives taxable income as GTI_Amt minus
        /// every deduction amount.
        /// </summary>
        private void Set_EmplyeeAnx(Tds_MstDdctee pDdcteeM)
        {
            Double pTot80C = 0;
            Double pTot6A = 0;
            Tds_Sal_Mn portalEmplyee = this.GetEmplyeeMn(pDdcteeM);
            uITR.CreateReplFromObject(this.mDicData2Replace, portalEmplyee);

            Dictionary<string, double> dicEmplye = new Dictionary<string, double>();
            Dictionary<string, string> dicDesc = new Dictionary<string, string>();
            int srl80C = 0;
            int srl6A = 0;
            // Codes starting "e:061" go to numbered 6C slots and the 80C total; other codes,
            // except the two listed, go to numbered 6A slots with their master section text. Every
            // item, including the two excluded codes, adds to a per-code key and to pTot6A.
            // Example: GTI 300000 with e:061 items of 50000, an e:062_80CCC item of 10000 and
            // another item of 20000 gives Tot_80C 50000, Tot_6A 80000, Txbl_Incm 220000.
            foreach (Tds_Sal_Othr other in portalEmplyee.Individual_6A)
            {
                double prvAmt = 0.0d;
                string pPCd = other.P_Fix_Cd;

                // Null when the code has no master parameter, which leaves the 6A description
                // empty.
                Parameter sectnM = ((ParamColl)BrileNex.ITax0910.Data.MasterParams.Instance).GetByPFixCd(pPCd);

                if (pPCd.StartsWith("e:061"))
                {
                    dicEmplye["6C.Amt." + srl80C] = other.O_Amt;
                    dicDesc["6C.Desc." + srl80C] = other.O_Desc;
                    pTot80C = pTot80C + other.O_Amt;
                    srl80C++;
                }
                else if ((pPCd != "e:062_80CCC")
                    && (pPCd != "e:062_80CCD")
                    && !(pPCd.StartsWith("e:061"))
                    )
                {
                    dicEmplye["6A.Amt." + srl6A] = other.O_Amt;
                    dicDesc["6A.Desc." + srl6A] = (sectnM != null ? sectnM.P_Sections : "");
                    srl6A++;
                }

                // TryGetValue yields 0 for a new code, so repeated codes are summed.
                dicEmplye.TryGetValue(pPCd, out prvAmt);
                dicEmplye[pPCd] = prvAmt + other.O_Amt;
                pTot6A = pTot6A + other.O_Amt;
            }
            foreach (string pKey in dicEmplye.Keys)
            {
                string hpKey = pKey;
                uITR.ParseReplValueByType(this.mDicData2Replace, hpKey, dicEmplye[hpKey]);
            }
            foreach (string pKey in dicDesc.Keys)
            {
                string hpKey = pKey;
                this.mDicData2Replace[hpKey] = dicDesc[hpKey];
            }
            uITR.ParseReplValueByType(this.mDicData2Replace, "Tot_80C", pTot80C);
            uITR.ParseReplValueByType(this.mDicData2Replace, "Tot_6A", pTot6A);
            Double pTxblInc = portalEmplyee.GTI_Amt - pTot6A;
            uITR.ParseReplValueByType(this.mDicData2Replace, "Txbl_Incm", pTxblInc);
        }

        /// <summary>
        /// Returns the first salary row matching the deductee id, or a new empty row when none
        /// matches.
        /// </summary>
        private Tds_Sal_Mn GetEmplyeeMn(Tds_MstDdctee pDdcteeM)
        {
            Tds_Sal_Mn thisEmplye = new Tds_Sal_Mn();

            foreach (Tds_Sal_Mn pEmplye in this.mRepOptions.TdsSalInfo.TdsSalNtrys)
            {
                if (pEmplye.Ddee_Id == pDdcteeM.Ddee_Id)
                {
                    thisEmplye = pEmplye;
                    break;
                }
            }

            return thisEmplye;
        }

        /// <summary>
        /// Writes the "I16" resource bytes to the report file name plus "_1" and registers that
        /// file with the report. Exceptions are logged, not rethrown, so the report continues; a
        /// missing resource makes GetObject return null and fails inside the try.
        /// </summary>
        private void Generate_F16_Tmplt()
        {
            FileStream pFStrmWrite = null;
            string outputFilename = this.mRepOptions.ReportFile + "_1";
            iFile pFile = report.AddFile(new FileInfo(outputFilename));

            string tmpltNm = "I16";
            try
            {
                pFStrmWrite = new FileStream(outputFilename, FileMode.Create);

                Byte[] pByte = (Byte[])ReportTemplates.ResourceManager.GetObject(tmpltNm);
                pFStrmWrite.Write(pByte, 0, pByte.Length);
            }
            catch (Exception pE)
            {
                sLogger.Error("Error while getting Template : " + tmpltNm + "\n Error : " + pE);
            }
            finally
            {
                if (pFStrmWrite != null)
                {
                    //To close file stream ,irrespective of error.
                    try
                    {
                        // Close failures are swallowed so the finally block cannot throw.
                        pFStrmWrite.Close();
                    }
                    catch
                    {
                    }
                }
            }

        }

        /// <summary>
        /// Sets the deductee address line and the period dates, both formatted dd/MM/yyyy.
        /// </summary>
        private void Create_Repl_TmpltMstDDctee(Int64 pDdee_Id, DateTime pDtFrom, DateTime pDtTo)
        {
            Tds_MstDdctee pDdctee = new Tds_MstDdctee();
            pDdctee = Tds_MstDdctee.GetDedctee(this.mRepOptions.TdsSalInfo.Mst_Ddctees, pDdee_Id);

            // Trim only strips the ends; empty middle parts still leave double spaces.
            string pAddrs = pDdctee.De_Addrs1 + " " + pDdctee.De_Addrs2 + " " + pDdctee.De_Addrs3 + " " +
                       pDdctee.De_Addrs4 + " " + pDdctee.De_City + " " + States.GetName(pDdctee.De_State, false) + " " + pDdctee.De_Pin;
            this.mDicData2Replace["Ddctee.AddrsToPrint"] = pAddrs.Trim();
            this.mDicData2Replace["Prd_From"] = pDtFrom.ToString("dd/MM/yyyy");
            this.mDicData2Replace["Prd_To"] = pDtTo.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Fills numbered row placeholders for each entry and returns the four column totals. Needs
        /// at least one entry, as the first supplies the deductee, certificate date and number.
        /// </summary>
        private Double[] Create_Repl_Tmplt(Tds_DataNtry[] pDdctees, DateTime pDtFrom, DateTime pDtTo)
        {
            int i = 0;
            Double[] pTtls = new Double[4] { 0, 0, 0, 0 };

            this.Create_Repl_TmpltMstDDctee(pDdctees[0].Ddee_Id, pDtFrom, pDtTo);
            Tds_MstDdctee pDdctee = new Tds_MstDdctee();
            pDdctee = Tds_MstDdctee.GetDedctee(this.mRepOptions.TdsSalInfo.Mst_Ddctees, pDdctees[0].Ddee_Id);

            this.mDicData2Replace["Crtfct_FrnshgDt_Str"] = pDdctees[0].Crtfct_FrnshgDt_Str;
            // A zero certificate number leaves Crtfct_No unset; otherwise prefix, number and
            // suffix join, e.g. "A/" + 7 + "/X" gives "A/7/X".
            if (pDdctees[0].Crtfct_No != 0)
            {
                string certNo = this.mRepOptions.TdsSalInfo.MstDedctr.CertNo_Prfx.Trim() + pDdctees[0].Crtfct_No + this.mRepOptions.TdsSalInfo.MstDedctr.CertNo_Sffx.Trim();
                this.mDicData2Replace["Crtfct_No"] = certNo;
            }

            foreach (Tds_DataNtry pRowDe in pDdctees)
            {
                // Keys use a 0-based suffix while the printed serial is 1-based.
                this.mDicData2Replace["iSrl." + i] = (i + 1).ToString();
                uITR.ParseReplValueByType(this.mDicData2Replace, "Tds_DataNtry.Amt_Tds" + "." + i, pRowDe.Amt_Tds);
                uITR.ParseReplValueByType(this.mDicData2Replace, "Tds_DataNtry.Amt_Surchrg" + "." + i, pRowDe.Amt_Surchrg);
                uITR.ParseReplValueByType(this.mDicData2Replace, "Tds_DataNtry.Tot_Ecss" + "." + i, pRowDe.Tot_Ecss);
                uITR.ParseReplValueByType(this.mDicData2Replace, "Tds_DataNtry.Tot_TaxSurEcss_Ddctd" + "." + i, pRowDe.Tot_TaxSurEcss_Ddctd);

                Tds_Challan pChln = new Tds_Challan();
                // Without a matching challan the challan placeholders for this row are never
                // added.
                if (this.mDicDataChlln.TryGetValue(pRowDe.Chlln_Link, out pChln))
                {
                    // Serial number is preferred; the TV number is used only when it is empty.
                    string chlnTvNo = (pChln.Chln_SrlNo.HasContent() ? pChln.Chln_SrlNo : pChln.Chln_TvNo);

                    this.mDicData2Replace["Tds_Challan.Bnk_BSR_Cd" + "." + i] = pChln.Bnk_BSR_Cd;
                    this.mDicData2Replace["Tds_Challan.TaxPd_toCG_Dt_Str" + "." + i] = pChln.TaxPd_toCG_Dt_Str;
                    this.mDicData2Replace["Tds_Challan.ChqDD_No" + "." + i] = pChln.ChqDD_No;
                    this.mDicData2Replace["Chln_SrlTvNo" + "." + i] = chlnTvNo;
                }
                i = i + 1;
                pTtls[0] = pTtls[0] + pRowDe.Amt_Tds;
                pTtls[1] = pTtls[1] + pRowDe.Amt_Surchrg;
                pTtls[2] = pTtls[2] + pRowDe.Tot_Ecss;
                pTtls[3] = pTtls[3] + pRowDe.Tot_TaxSurEcss_Ddctd;
            }
            return pTtls;
        }

        /// <summary>
        /// Adds a page break, a two-row heading table (company and deductee, section and period),
        /// then a nine-column table with one row per entry, and returns the same four totals as
        /// Create_Repl_Tmplt.
        /// </summary>
        private Double[] Create_Anex(Tds_DataNtry[] pDdctees, Tds_MstDdctee pMstDdctee, DateTime pDtFrom, DateTime pDtTo)
        {
            this.Report.AddPageBreak();
            iTable pTable = ConstructDefinedTable(report, 130, new int[] { 59, 0 }, new RHAlignment[2]);

            rValues = new string[] { mRepOptions.ClyAllData.FullName, "Deductee : " + pMstDdctee.De_Name };
            rr = this.AddRowToTable(this.rValues, pTable);

            // The section shown is that of the first entry, since the entries are sorted by
            // deductee and section.
            Tds_MstSectn pSectnM = new Tds_MstSectn().GetBySectnCd(pDdctees[0].Tds_SectnCd);
            rValues = new string[] { pSectnM.Tds_Sectn + " - " + pSectnM.Desc, "Period :" + pDtFrom.ToString("dd/MM/yyyy") + " - " + pDtTo.ToString("dd/MM/yyyy") };
            rr = this.AddRowToTable(this.rValues, pTable);

            pTable = iTaxRLogic.ConstructDefinedTable(report, 130, new int[] { 3, 0, 12, 12, 13, 7, 9, 12, 10 },
                new RHAlignment[] { 0, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right });

            this.T_Hdg(pTable);

            int i = 1;
            Double[] pTtls = new Double[4]; // {0, 0, 0, 0} 
            foreach (Tds_DataNtry pRowDe in pDdctees)
            {
                this.PrintRow(pTable, pRowDe, i);
                i = i + 1;
                pTtls[0] = pTtls[0] + pRowDe.Amt_Tds;
                pTtls[1] = pTtls[1] + pRowDe.Amt_Surchrg;
                pTtls[2] = pTtls[2] + pRowDe.Tot_Ecss;
                pTtls[3] = pTtls[3] + pRowDe.Tot_TaxSurEcss_Ddctd;
            }

            // rr is the last entry row from PrintRow, so the bottom border closes the table.
            rr.Borders = RBorders.Bottom;
            pTable.TextSize = RTextSize.REGULAR;

            return pTtls;
        }

        private void PrintRow(iTable iTbl, Tds_DataNtry pRowDe, int pSrl)
        {
            Tds_Challan pChln = new Tds_Challan();
            // An unmatched link prints the cells of a blank challan.
            if (!this.mDicDataChlln.TryGetValue(pRowDe.Chlln_Link, out pChln))
            {
                pChln = new Tds_Challan();
            }
            string chlnTvNo = (pChln.Chln_SrlNo.HasContent() ? pChln.Chln_SrlNo : pChln.Chln_TvNo);
            // Cell order must match the headings in T_Hdg.
            rValues = new string[] 
			{
				pSrl.ToString(), 
				pRowDe.Amt_Tds.Num2Pic(2), 
				pRowDe.Amt_Surchrg.Num2Pic(2), 
				pRowDe.Tot_Ecss.Num2Pic(2),
				pRowDe.Tot_TaxSurEcss_Ddctd.Num2Pic(2), 
				pChln.ChqDD_No, 
				pChln.Bnk_BSR_Cd, 
				pChln.TaxPd_toCG_Dt_Str,
				chlnTvNo
			};
            rr = this.AddRowToTable(this.rValues, iTbl);
        }

        private void T_Hdg(iTable iTbl)
        {
            string[] lValues = new string[] 
			{
				"Srl", 
				"TDS Rs.", 
				"Surcharge Rs.", 
				"Education cess Rs.",
				"Total Tax deposited Rs.", 
				"Cheque / DD No. (if any)", 
				"B S R code of  Bank branch",
				"Date on which Tax deposited (dd/mm/yy)", 
				"Transfer Voucher / Challan Identification No."
			};
            rr = this.AddRowToTable(lValues, iTbl);

            // Only the heading row gets borders on all sides.
            rr.Borders = RBorders.All;
        }

        /// <summary>
        /// Passes all placeholder keys and values to the report as two parallel arrays; Dictionary
        /// enumerates Keys and Values in the same order, so pairs stay aligned.
        /// </summary>
        private void Replacement()
        {
            List<string> srchT1 = new List<string>(this.mDicData2Replace.Keys);
            List<string> replT1 = new List<string>(this.mDicData2Replace.Values);

            for (int i = 0; i < replT1.Count; i++)
            {
                // Values that are exactly the text "dd/mm/yyyy" are blanked; dates formatted by
                // this class contain digits and never match.
                if ("dd/mm/yyyy".Equals(replT1[i]))
                {
                    replT1[i] = string.Empty;
                }
            }

            this.report.AddReplacements(srchT1.ToArray(), replT1.ToArray());
        }
        #endregion

        #region Logger

        private static ILog sLogger = LogManager.GetLogger(typeof(Rep_TdsF16).FullName);

        #endregion
    }
}
