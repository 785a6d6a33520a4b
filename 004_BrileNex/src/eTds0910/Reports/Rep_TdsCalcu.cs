/*
 * Builds the TDS calculation report from its options object. The constructor copies in all TDS
 * entries, and DefineLogic writes the common header with a year or month line, then picks one of
 * two layouts: deductee then section, or section then deductee. Both layouts narrow the entries by
 * the All/Partic choice and by month. Each entry is printed through PrintRow into a nine-column
 * table headed by TC_Hdg, and each inner group ends with a subtotal row. The scratch fields rr and
 * rValues are shared by every method and are overwritten on each row added.
 */
#region NameSpaces : 16Jul09 : Even if .NET style is "Using", this should be at top always

using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;

using abs=abstraction.reporting;

using tattva=BrileNex.Apps0910.Library;

using Itax=BrileNex.ITax0910.Data;
using Irept=BrileNex.ITax0910.Reports;

using cmn=BrileNex.Config0910;
using Comp=BrileNex.Compliances0910;

using Crpt=BrileNex.Apps0910.Reports;
using Frm=BrileNex.Apps0910.Forms;
using prfm=BrileNex.Perform;

using Disp=BrileNex.Apps0910.Data;
using tData = BrileNex.eTds0910.Data;
using tLib = BrileNex.eTds0910.Library;
using tFrm = BrileNex.eTds0910.Forms;

#endregion NameSpaces

namespace BrileNex.eTds0910.Reports {
    #region CLASS-REPORT_MODULE

    /// <summary>
    /// Overrides DefineLogic from iTaxRLogic and lays out rows with that base's AddRowToTable,
    /// ConstructCommonHeader and report member.
    /// </summary>
    class Rep_TdsCalcu : Irept.iTaxRLogic {
        #region FIELDS

        /// <summary>
        /// Holds the last row added; each AddRowToTable call replaces it, so any formatting through
        /// rr must come right after the add it belongs to.
        /// </summary>
        abs.iRow rr;      // temp. table row object variable
        /// <summary>
        /// Scratch cell values; every row builder reassigns it with exactly nine entries, one per
        /// column.
        /// </summary>
        string[] rValues;       // temp. array object variable

        RoTdsCalRep mRepOptions = null;
        /// <summary>
        /// Entries gathered in the constructor; when All is chosen, both layouts sort and read this
        /// same collection instead of a filtered copy.
        /// </summary>
        tData.Tds_DE_Coll mDeColl = new tData.Tds_DE_Coll();

        /// <summary>
        /// Nine column widths; index i pairs with lrc[i], with heading i in TC_Hdg and with cell i
        /// of every row array.
        /// </summary>
        int[] iKSz = new int[] { 10, 0, 3, 13, 7, 13, 10, 10, 13 };
        /// <summary>
        /// Alignment per column: date and narration left, type centred, the six numeric columns
        /// right.
        /// </summary>
        abs.RHAlignment[] lrc = new abs.RHAlignment[] { 
        abs.RHAlignment.Left, abs.RHAlignment.Left,abs.RHAlignment.Center, abs.RHAlignment.Right,
        abs.RHAlignment.Right, abs.RHAlignment.Right,abs.RHAlignment.Right, abs.RHAlignment.Right,
        abs.RHAlignment.Right};
        #endregion FIELDS

        #region CONSTRUCTORS

        internal Rep_TdsCalcu(RoTdsCalRep pOptions, Frm.iClientInterface pClient)
            : base((Crpt.ReportOptionsBasic)pOptions) {
            // Kept for DefineLogic and the content builders, which read month, order, filter
            // choice, ids and company data from it.
            mRepOptions = pOptions;
            // Adds the entries once here, so later filters work on this collection rather than
            // going back to the options object.
            mDeColl.AddRange( mRepOptions.TdsDataInfo.TdsNtrys);
        }//Constructor

        #endregion CONSTRUCTORS

        #region IMPLEMENTATION-iTaxRLogic

        public override void DefineLogic() {

            string mainheader_2nd = "";
            // Month 0 means the whole year and 1 to 12 picks one month; the same rule drives the
            // filtering in both layouts.
            if (mRepOptions.Tds_Mnth == 0) {
                mainheader_2nd = "For the Financial Year " + tattva.ConstantsYears.YearAss;
            } else {
                // Only the month name is taken from this date, so the fixed year and day never
                // show; month 4, for example, gives APRIL. A value outside 1 to 12 makes the
                // DateTime constructor throw.
                DateTime date1 = new DateTime(2009, mRepOptions.Tds_Mnth, 01);
                mainheader_2nd = "For the month of " + date1.ToString("MMMMM").ToUpper();
            }

            //18Jun09: copy as this to Rep_CPD         
            string nms = mRepOptions.ClyAllData.FullName;
    
            ConstructCommonHeader(nms, "TDS Calculation Report", mainheader_2nd);

            //Process according to the options passwed.

            switch (mRepOptions.BYR_Order) {
                // Section order; any other value, including Deductee, falls through to the
                // deductee layout.
                case tLib.eTdsOrder.Section:
                    this.ConstructContent_Sectn();
                    break;
                case tLib.eTdsOrder.Deductee:
                default:
                    this.ConstructContent_Ddctee();
                    break;
            }
        }

        /// <summary>
        /// Deductee-first layout: for each deductee with entries in range it adds a name row, then
        /// for each of that deductee's sections a heading, its entries and a subtotal row. No grand
        /// total row is added.
        /// </summary>
        internal void ConstructContent_Ddctee() {
            
            //26Jun09: Table
            abs.iTable tbl = Irept.iTaxRLogic.ConstructDefinedTable(report, 110, iKSz, lrc);
            TC_Hdg(tbl);

            double TDsAmt, tTDsAmt, tSurnAmt, tEcssAmt, tEcssShAmt, tTotTaxSurEcss;           
            
            tData.Tds_DE_Coll deColl = new tData.Tds_DE_Coll();

            // Partic keeps only the deductee whose id equals ClientId; All keeps every entry.
            if (mRepOptions.BYR_ClyGrp == tLib.eRepAllPartic.Partic) {
                deColl = mDeColl.FilterByDdctee(mRepOptions.ClientId);
             } else {
                 deColl = mDeColl;
             }             
             if (deColl.Count > 0) {                 
                 // Sorting by deductee, section and date fixes the first-seen order in which
                 // deductees are collected below.
                 deColl.SortByDdeeSctnBPdate();

                 // Distinct deductee ids in first-seen order, taken only from entries whose
                 // payment month matches when a month is set, so a deductee with no entry in that
                 // month gets no heading.
                 List<long> Ddes = new List<long>();
                 foreach (tData.Tds_DataNtry de in deColl.ToArray()) {
                     bool b1 = (mRepOptions.Tds_Mnth > 0) && (de.Cr_Pay_Date.Month == mRepOptions.Tds_Mnth);
                     bool b2 = (mRepOptions.Tds_Mnth == 0);
                     if (b1 || b2) { 
                         if (!Ddes.Contains(de.Ddee_Id)) {
                             Ddes.Add(de.Ddee_Id);
                         }
                     }
                 }
                 #region SECTN_1st
                 foreach (long id in Ddes) {
                    tData.Tds_DE_Coll deDdtColl = new tData.Tds_DE_Coll();
                    // The month test is applied again per deductee, so the printed rows are the
                    // same entries that put this id into Ddes.
                    if (mRepOptions.Tds_Mnth == 0) {
                     deDdtColl = deColl.FilterByDdctee(id);
                    } else {
                        deDdtColl = deColl.FilterByDdcteeMnth(id,mRepOptions.Tds_Mnth);
                    }
                    deDdtColl.SortByDdeeSctnBPdate();

                    tData.Tds_MstDdctee mDdctee = new tData.Tds_MstDdctee();
                    // The name comes from the master deductee list carried in the options.
                    mDdctee = tData.Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees, id);
                    rValues = new string[] { mDdctee.De_Name,"" , "", "", "",
                    "", "", "", ""};
                    rr = AddRowToTable(rValues, tbl, 0, 6);
                    // Dashes go under the deductee name, while section headings use tildes to show
                    // the lower level.
                    rr[0].Para.Texts[0].SetUnderlineProperties(abs.RUnderlineStyle.Single, '-');
                
                tData.Tds_DataNtry[] des = deDdtColl.ToArray();

                // Distinct section codes for this deductee, in the sorted order, one heading each.
                List<string> Ss = new List<string>();
                
                foreach (tData.Tds_DataNtry de in des) {
                   if (!Ss.Contains(de.Tds_SectnCd)) {
                       Ss.Add(de.Tds_SectnCd);
                   }
                }//For Sectns

                #region SECTN_2nd
                foreach (string S in Ss) {
                    #region SECTN_HDG
                    tData.Tds_MstSectn mSctn= new tData.Tds_MstSectn().GetBySectnCd(S);
                    // This deductee's entries for one section; the month filter already applied to
                    // deDdtColl carries through.
                    tData.Tds_DE_Coll deSc = deDdtColl.FilterBySectn(S);
                    tData.Tds_DataNtry[] deScs = deSc.ToArray();

                    // Totals restart for each section, so each subtotal covers a single
                    // deductee-section group.
                    TDsAmt = 0.0; tTDsAmt = 0.0; tSurnAmt = 0.0;
                    tEcssAmt = 0.0; tEcssShAmt = 0.0;tTotTaxSurEcss = 0.0;
                    rValues = new string[] { "", mSctn.Tds_Sectn + " - " + mSctn.Desc,"" , "", "", "",
                    "", "", ""};
                    rr = AddRowToTable(rValues, tbl, 0, 6);
                    rr[1].Para.Texts[0].SetUnderlineProperties(abs.RUnderlineStyle.Single, '~');
                    #endregion SECTN_HDG

                    foreach (tData.Tds_DataNtry de in deScs) {
                        PrintRow(de, tbl);

                        // Running sums per column; for example, two entries with Amt_Tds 1000 and
                        // 250 leave tTDsAmt at 1250 for the subtotal row.
                        TDsAmt += de.Cr_Pay_Amt;
                        tTDsAmt += de.Amt_Tds;
                        tSurnAmt += de.Amt_Surchrg;
                        tEcssAmt += de.Amt_ECss;
                        tEcssShAmt += de.Amt_ECssSH;
                        tTotTaxSurEcss += de.Tot_TaxSurEcss_Ddctd; 
                    }// de                     
                    // Subtotals sit under Cr/Pay-Amount, Tds Amt, Surch Amt, Ecss Amt and Total
                    // Tax, leaving the date, narration, type and Tax % cells blank.
                    rValues = new string[] { "", "", "", tattva.FormatHelper.Num2Pic(TDsAmt, 2),"",
                    tattva.FormatHelper.Num2Pic(tTDsAmt,2),tattva.FormatHelper.Num2Pic(tSurnAmt,2), 
                    tattva.FormatHelper.Num2Pic(tEcssAmt, 2),
                    tattva.FormatHelper.Num2Pic(tTotTaxSurEcss , 2)};
                    rr = AddRowToTable(rValues, tbl);
                    // Double total marking on each filled subtotal cell, at the same indexes as
                    // the values just placed.
                    rr[3].TotalCell = abs.RTotals.Double;
                    rr[5].TotalCell = abs.RTotals.Double;
                    rr[6].TotalCell = abs.RTotals.Double;
                    rr[7].TotalCell = abs.RTotals.Double;
                    rr[8].TotalCell = abs.RTotals.Double;
                }//Sectns 2nd
                #endregion SECTN_2nd
            }//Ddees //12Aug09
                #endregion SECTN_1st
        }//if ()
    }//ConstructContent

    /// <summary>
    /// Section-first layout, the mirror of the deductee layout: a section heading, then for each
    /// deductee a name row, its entries and a subtotal row.
    /// </summary>
    internal void ConstructContent_Sectn() {

        //26Jun09: Table
        abs.iTable tbl = Irept.iTaxRLogic.ConstructDefinedTable(report, 110, iKSz, lrc);
        TC_Hdg(tbl);
       
        double TDsAmt, tTDsAmt, tSurnAmt, tEcssAmt, tEcssShAmt, tTotTaxSurEcss;

        tData.Tds_DE_Coll deColl = new tData.Tds_DE_Coll();
        
        if (mRepOptions.BYR_ClyGrp == tLib.eRepAllPartic.Partic) {
            // Partic keeps only the section whose code equals BYR_GroupId.
            deColl = mDeColl.FilterBySectn(mRepOptions.BYR_GroupId);
         } else {
             deColl = mDeColl;
         }             
         if (deColl.Count > 0) {                 
             deColl.SortBySctnDdeeBPdate();

             // Distinct section codes in sorted order, limited to the chosen month when one is
             // set, so sections with no entry that month are skipped.
             List<string> Ss = new List<string>();
             foreach (tData.Tds_DataNtry de in deColl) {
                 bool b1 = (mRepOptions.Tds_Mnth > 0) && (de.Cr_Pay_Date.Month == mRepOptions.Tds_Mnth);
                 bool b2 = (mRepOptions.Tds_Mnth == 0);
                 if (b1 || b2) { 
                     if (!Ss.Contains(de.Tds_SectnCd)) {
                         Ss.Add(de.Tds_SectnCd);
                     }
                 }
             }
             #region SECTN_1st
             foreach (string Sc in Ss) {
                    tData.Tds_MstSectn mSctn= new tData.Tds_MstSectn().GetBySectnCd(Sc);
                    tData.Tds_DE_Coll deSc = new tData.Tds_DE_Coll();
                    // The month test is applied again per section, so the rows match the entries
                    // that put this code into Ss.
                    if (mRepOptions.Tds_Mnth == 0) {
                     deSc = deColl.FilterBySectn(Sc);
                    } else {
                        deSc = deColl.FilterBySectnMnth(Sc,mRepOptions.Tds_Mnth);
                    }
                    deSc.SortBySctnDdeeBPdate();

                    rValues = new string[] { "", mSctn.Tds_Sectn + " - " + mSctn.Desc,"" , "", "", "",
                    "", "", ""};
                    rr = AddRowToTable(rValues, tbl, 0, 6);
                    rr[1].Para.Texts[0].SetUnderlineProperties(abs.RUnderlineStyle.Single, '-');
                
                tData.Tds_DataNtry[] des = deSc.ToArray();

                List<long> Ds = new List<long>();
                
                foreach (tData.Tds_DataNtry de in des) {
                   if (!Ds.Contains(de.Ddee_Id)) {
                       Ds.Add(de.Ddee_Id);
                   }
                }//For Deductees

                #region SECTN_2nd
                foreach (long D in Ds) {
                    #region DDEE_HDG
                    // This section's entries for one deductee; the month filter already applied to
                    // deSc carries through.
                    tData.Tds_DE_Coll deDdctee = deSc.FilterByDdctee(D);
                    tData.Tds_DataNtry[] deDdctees = deDdctee.ToArray();
                    tData.Tds_MstDdctee mDdctee = new tData.Tds_MstDdctee();
                    mDdctee = tData.Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees, D);

                    // Totals restart for each deductee within the section.
                    TDsAmt = 0.0; tTDsAmt = 0.0; tSurnAmt = 0.0;
                    tEcssAmt = 0.0; tEcssShAmt = 0.0;tTotTaxSurEcss = 0.0;

                    rValues = new string[] { mDdctee.De_Name, "", "" , "", "", "",
                    "", "", ""};
                    rr = AddRowToTable(rValues, tbl, 0, 6);
                    rr[0].Para.Texts[0].SetUnderlineProperties(abs.RUnderlineStyle.Single, '~');
                    #endregion DDEE_HDG                    
                    
                    foreach (tData.Tds_DataNtry de in deDdctees) {
                        PrintRow(de, tbl);
                        TDsAmt += de.Cr_Pay_Amt;
                        tTDsAmt += de.Amt_Tds;
                        tSurnAmt += de.Amt_Surchrg;
                        tEcssAmt += de.Amt_ECss;
                        tEcssShAmt += de.Amt_ECssSH;
                        tTotTaxSurEcss += de.Tot_TaxSurEcss_Ddctd; 
                    }// de                     
                    
                    // Unlike the deductee layout, this subtotal leaves the Cr/Pay-Amount cell
                    // blank and marks only columns 5 to 8.
                    rValues = new string[] { "", "", "" , "", "",tattva.FormatHelper.Num2Pic(tTDsAmt,2),
                    tattva.FormatHelper.Num2Pic(tSurnAmt,2), 
                    tattva.FormatHelper.Num2Pic(tEcssAmt, 2),
                    tattva.FormatHelper.Num2Pic(tTotTaxSurEcss , 2)};
                    rr = AddRowToTable(rValues, tbl);
                    rr[5].TotalCell = abs.RTotals.Double;
                    rr[6].TotalCell = abs.RTotals.Double;
                    rr[7].TotalCell = abs.RTotals.Double;
                    rr[8].TotalCell = abs.RTotals.Double;
                }//Ddees 2nd
                #endregion SECTN_2nd
            }//Sctns 1st
                #endregion SECTN_1st
        }//if ()
    }//ConstructContent

        /// <summary>
        /// Writes one entry as a detail row. Ntry_Type indexes TdsNtryType.sValue for the Typ text,
        /// and Tax % uses the three-argument Num2Pic call. It overwrites rValues and rr.
        /// </summary>
        private void PrintRow(tData.Tds_DataNtry pRowDe ,abs.iTable iTbl) {
            rValues = new string[] {
                                    pRowDe.Cr_Pay_Date_Str, pRowDe.Nrrtn,
                                    tLib.TdsNtryType.sValue[pRowDe.Ntry_Type], tattva.FormatHelper.Num2Pic(pRowDe.Cr_Pay_Amt, 2),
                                    tattva.FormatHelper.Num2Pic(pRowDe.Pc_TotTds,0,2), tattva.FormatHelper.Num2Pic(pRowDe.Amt_Tds,2),
                                    tattva.FormatHelper.Num2Pic(pRowDe.Amt_Surchrg,2), tattva.FormatHelper.Num2Pic(pRowDe.Amt_ECss, 2),
                                    tattva.FormatHelper.Num2Pic(pRowDe.Tot_TaxSurEcss_Ddctd , 2)};
            rr = AddRowToTable(rValues, iTbl);
        }

        /// <summary>
        /// Heading row for the nine columns with borders on all sides; both layouts call it right
        /// after creating the table and before any data row.
        /// </summary>
        private void TC_Hdg(abs.iTable iTbl) {
            //First Line
            //20Sep09: Content4d
            string[] hdgValues = new string[] { "Date" , "Narration", "Typ", "Cr/Pay-Amount","Tax %","Tds Amt","Surch Amt",
                                     "Ecss Amt","Total Tax" };
            abs.iRow hdgRow = AddRowToTable(hdgValues, iTbl);
           hdgRow.Borders = abs.RBorders.All;
        }

        #endregion IMPLEMENTATION-iTaxRLogic

    }//Rep-TDs


    #endregion CLASS-REPORT_MODULE
}//Nmspace
