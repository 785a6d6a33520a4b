/*
 * Builds the TDS challan register. The challans supplied through the options are grouped by
 * section, and only those whose TaxPd_toCG_Dt lies in the selected period are listed. DefineLogic
 * writes the common header with the client name and the period, then ConstructContent lays out a
 * ten-column table. The table has one bordered heading row, then, for each section, a title row,
 * one row per challan and a subtotal row. The serial number runs on across sections, and the
 * fields rr and rValues are reused for every row that is added.
 */
using System;
using System.Collections.Generic;
using abstraction.reporting;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.ITax0910.Reports;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Reports
{
    class Rep_TdsChllnReg : iTaxRLogic
    {

        private RoTdsChllnReg mRepOptions;
        
        /// <summary>
        /// Filled once in the constructor from the options' TdsDataInfo.TdsChlns, so TdsDataInfo
        /// must be set on the options before this report is created.
        /// </summary>
        private Tds_ChllnColl mChllnColl = new Tds_ChllnColl();

        private iRow rr;

        private string[] rValues;

        /// <summary>
        /// One width per column, in the same order as the heading labels, lrc and every rValues
        /// array; all of these must keep ten entries each so the columns line up.
        /// </summary>
        private int[] iKSz = { 3//SrNo
            ,5//Challan Srl.
            ,7//Bsr Code
            ,10//DT.for.Cr.to.CG
            ,10//Challan Dt
            ,3//Co/Nonco                
            ,13//Tot Tax
            ,7//ChqNo
            ,10//ChqDate
            ,0//DrwnOn
        };

        /// <summary>
        /// Only column 6, the tax amount, is right-aligned, and the subtotal row puts its TotalCell
        /// at the same index.
        /// </summary>
        private RHAlignment[] lrc = { RHAlignment.Default, RHAlignment.Default, RHAlignment.Default, RHAlignment.Default, RHAlignment.Default
                                    , RHAlignment.Default, RHAlignment.Right , RHAlignment.Default, RHAlignment.Default
                                    , RHAlignment.Default } ;


        internal Rep_TdsChllnReg(RoTdsChllnReg pOptions, iClientInterface pClient)
            : base(pOptions)
        {
            this.mRepOptions = pOptions;
            this.mChllnColl.AddRange(mRepOptions.TdsDataInfo.TdsChlns);
        }

        public override void DefineLogic()
        {
            // For a period from 1 April 2009 to 31 March 2010 this gives " [ For the Period :
            // 01/04/2009 To 31/03/2010 ]".
            string sDateRange = " [ For the Period : " + mRepOptions.DateFrom.ToString("dd/MM/yyyy") + " To " + mRepOptions.DateTo.ToString("dd/MM/yyyy") + " ]";

            string ClientName = mRepOptions.ClyAllData.FullName;
            ConstructCommonHeader(ClientName,  new String[]
                        { "TDS Challan Register" , sDateRange });         
            this.ConstructContent();
        }

        internal void ConstructContent()
        {
            iTable iTbl = ConstructDefinedTable(report, 100, iKSz, lrc);
            double AmtTot;
            // Never reset between sections: two challans in the first section get 1 and 2, and the
            // first challan of the next section gets 3.
            int iRowC = 1;
            //Heading.
            TC_Hdg(iTbl);                        

            // With no challans the table holds only the heading row.
            if (mChllnColl.Count > 0)
            {                
                // Sorting first makes the sections appear in sorted order in lstSectn, since codes
                // are added in the order they are first met.
                mChllnColl.SortBySectnDate();

                List<string> lstSectn = new List<string>();
                foreach (Tds_Challan objChln in mChllnColl)
                {
                    // The period check is inclusive at both ends. A section with no challan in the
                    // period is never added, so no empty section block is printed.
                    if (objChln.TaxPd_toCG_Dt >= mRepOptions.DateFrom && objChln.TaxPd_toCG_Dt <= mRepOptions.DateTo)
                    {
                        if (!lstSectn.Contains(objChln.Tds_SectnCd))
                        {
                            lstSectn.Add(objChln.Tds_SectnCd);
                        }
                    }
                }

                foreach (string _Sectn in lstSectn)
                {
                    Tds_MstSectn objSectn = new Tds_MstSectn().GetBySectnCd(_Sectn);
                    // The filtered set holds all of the section's challans, including those
                    // outside the period, which is why the date check is repeated below.
                    Tds_ChllnColl objChllnColl = mChllnColl.FilterBySectn(_Sectn);
                    objChllnColl.SortBySectnDate();
                    rValues = new String[] { "" 
                        , objSectn.Tds_Sectn  + " - " + objSectn.Desc
                        , ""
                        , ""
                        , ""
                        , ""
                        , ""
                        , ""
                        , ""
                        , ""
                    };

                    // The title row shows "section - description" in column 1, and the next line
                    // underlines that text.
                    rr = AddRowToTable(rValues, iTbl, 0, 6);
                    rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Solid,'-');
                    // Reset for each section, so every subtotal covers only its own section's
                    // challans in the period.
                    AmtTot = 0;

                    foreach (Tds_Challan objChln in objChllnColl)
                    {
                        if (objChln.TaxPd_toCG_Dt >= mRepOptions.DateFrom && objChln.TaxPd_toCG_Dt <= mRepOptions.DateTo)
                        {
                            // Co_NonCo is used as the index into DdcteeType.sValue to pick the
                            // text shown in the Co/Non column.
                            rValues = new String[] {
                                (iRowC++).ToString()
                                ,objChln.Chln_SrlNo             
                                ,objChln.Bnk_BSR_Cd
                                ,UtilsDate.ValidStringDate(objChln.TaxPd_toCG_Dt_Str)
                                ,objChln.Chln_Dt_Str
                                ,DdcteeType.sValue[objChln.Co_NonCo]
                                ,FormatHelper.Num2Pic(objChln.Tot_TaxDepostd,2)
                                ,objChln.ChqDD_No
                                ,UtilsDate.ValidStringDate(objChln.ChqDD_Dt_Str)
                                ,objChln.Drawn_On
                            };                            
                        
                            rr = AddRowToTable(rValues, iTbl);
                            AmtTot += objChln.Tot_TaxDepostd;     
                        }
                    }
                    // The subtotal row carries only the section's amount in column 6, formatted to
                    // two decimals like the challan rows.
                    rValues = new String[] {
                                ""             
                                ,""
                                ,""
                                ,""
                                ,""
                                ,""
                                ,FormatHelper.Num2Pic(AmtTot,2)
                                ,""
                                ,""
                                ,""
                            };
                    rr = AddRowToTable(rValues, iTbl);      
                    rr[6].TotalCell = RTotals.TotalingSum;
                }
            }
        }       

        /// <summary>
        /// Adds the single heading row with borders on every side and between cells; its local
        /// rValues hides the field of the same name.
        /// </summary>
        private void TC_Hdg(iTable iTbl)
        {              
            String[] rValues = {"Srl"
                                ,"Chlln Srl."
                                ,"BSR Code"                            
                                ,"Bank Date"
                                ,"Challan Dt"
                                ,"Co/ Non"
                                ,"Tot.Tax.Paid"
                                ,"Chq.No."
                                ,"Chq. Date"
                                ,"Drawn On"
                            };

            iRow iClHdr = AddRowToTable(rValues, iTbl);
            iClHdr.Borders = RBorders.Top | RBorders.Left | RBorders.Right | RBorders.Bottom | RBorders.Interior;
        }       
    }

}
