/*
 * Builds an interest calculation report from the TDS interest entries held in the report options,
 * grouped first by deductee and then by section code. The constructor copies every entry into
 * mDeColl, and DefineLogic writes the client header with the period and then calls
 * ConstructContent_Ddctee. For each deductee and section, a TdsIntCalcu object does the interest
 * arithmetic; this class only prints the rows that object produces and a subtotal row. The fields
 * rr and rValues are scratch values shared by every method and are overwritten on each row added.
 */
using System;
using System.Collections.Generic;
using BrileNex.ITax0910.Reports;
using BrileNex.eTds0910.Library;
using BrileNex.Apps0910.Library;
using abstraction.reporting;
using System.Windows.Forms;
using BrileNex.eTds0910.Data;
using tattva2.forms;

namespace BrileNex.eTds0910.Reports
{
    internal class Rep_TdsIntCalcu : iTaxRLogic
    {
        #region - Fields

        /// <summary>
        /// Holds the row most recently added, so a caller can set underline or total flags on its
        /// cells right after AddRowToTable.
        /// </summary>
        private iRow rr;
        private string[] rValues;
        /// <summary>
        /// Seven column widths, one for each of the seven values written by Int_Hdg, PrintRow and
        /// the subtotal row; the arrays and the width list must stay the same length.
        /// </summary>
        private int[] iKSz = { 12, 0, 3, 13, 13, 5, 11 };
        /// <summary>
        /// Alignment for each column, matched by position with iKSz.
        /// </summary>
        private RHAlignment[] lrc = { RHAlignment.Left, RHAlignment.Left, RHAlignment.Right, RHAlignment.Center, RHAlignment.Center, RHAlignment.Center, RHAlignment.Center };
        private RoTdsIntCalRep mRepOptions = null;
        /// <summary>
        /// When all deductees are chosen, the content builder uses this collection directly, so its
        /// sort call reorders this field too.
        /// </summary>
        private Tds_IntColl mDeColl = new Tds_IntColl();
        #endregion - Fields

        #region - Constructors

        internal Rep_TdsIntCalcu(RoTdsIntCalRep pOptions, BrileNex.Apps0910.Forms.iClientInterface pClient)
            : base(pOptions)
        {
            mRepOptions = pOptions;
            mDeColl.AddRange(mRepOptions.TdsIntInfo.Tds_IntNtrys);
        }

        #endregion

        #region - Methods

        public override void DefineLogic()
        {
            string lSubTitle;
            string lClientFullName;

            // Dates are written as dd/MM/yyyy, e.g. " [ For the Period : 01/04/2009 To 31/03/2010
            // ]".
            lSubTitle = " [ For the Period : " + mRepOptions.DateFrom.ToString("dd/MM/yyyy") + " To " + mRepOptions.DateTo.ToString("dd/MM/yyyy") + " ]";
            lClientFullName = mRepOptions.ClyAllData.FullName;
            ConstructCommonHeader(lClientFullName, "Interest Calculation Report", lSubTitle);
            ConstructContent_Ddctee();
        }

        internal void ConstructContent_Ddctee()
        {
            iTable lTbl;
            
            lTbl = ConstructDefinedTable(report, 95, iKSz, lrc);
            Int_Hdg(lTbl);

            Tds_IntColl lColl = new Tds_IntColl();
            if (mRepOptions.Int_Ddee == eRepAllPartic.Partic)
            {
                lColl = mDeColl.FilterByDdctee(mRepOptions.Int_Ddee_Id);
            }
            else
            {
                lColl = mDeColl;
            }
            if (lColl.Count > 0)
            {
                lColl.SortByDdeeSctnBPdate();

                List<long> lDdePresent = new List<long>();
                // A deductee is listed only if at least one of its entries has Cr_Pay_Date within
                // DateFrom..DateTo, both ends included; the list keeps the order of the sorted
                // collection.
                foreach (Tds_Data_Int lRec in lColl.ToArray())
                {
                    Tds_Data_Int lDe = lRec;
                    if (lDe.Cr_Pay_Date >= mRepOptions.DateFrom && lDe.Cr_Pay_Date <= mRepOptions.DateTo)
                    {
                        if (!lDdePresent.Contains(lDe.Ddee_Id))
                        {
                            lDdePresent.Add(lDe.Ddee_Id);
                        }
                    }
                }
                foreach (long lDdeeId in lDdePresent)
                {
                    Tds_IntColl iCll = new Tds_IntColl();
                    // This takes every entry for the deductee, including dates outside the period;
                    // the period is passed on to TdsIntCalcu below.
                    iCll = lColl.FilterByDdctee(lDdeeId);
                    iCll.SortByDdeeSctnBPdate();

                    Tds_MstDdctee iDe = new Tds_MstDdctee();
                    iDe = Tds_MstDdctee.GetDedctee(mRepOptions.TdsIntInfo.Mst_Ddctees, lDdeeId);
                    // The deductee heading carries the rate, e.g. a rate of 1.5 gives "Name  [@
                    // 1.5%]".
                    string iRate = iDe.De_Name + "  [@ " + mRepOptions.Int_Rate + "%]";
                    rValues = new string[] { iRate, "", "", "", "", "", "" };
                    rr = AddRowToTable(rValues, lTbl, 0, 5);
                    rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.None, '-');

                    Tds_Data_Int[] lSctn;
                    lSctn = iCll.ToArray();
                    // Distinct section codes, in the order they first appear in the sorted
                    // entries.
                    List<string> lSectns = new List<string>();
                    foreach (Tds_Data_Int lInt in lSctn)
                    {
                        Tds_Data_Int iDdctnSctn = lInt;
                        if (!lSectns.Contains(iDdctnSctn.Tds_SectnCd))
                        {
                            lSectns.Add(iDdctnSctn.Tds_SectnCd);
                        }
                    }

                    foreach (string lSectn in lSectns)
                    {
                        Tds_IntColl cll = iCll.FilterBySectn(lSectn);
                        Tds_Data_Int[] lFilter = cll.ToArray();
                        double lCredit = 0;
                        // The rows printed come from mProcessedIntDatas on the calculator, not
                        // from lFilter, and the interest total comes from TotIntAmt.
                        TdsIntCalcu iCalc = new TdsIntCalcu(lFilter, mRepOptions.Int_Rate, 
                            mRepOptions.DateFrom, mRepOptions.DateTo, mRepOptions.Int_RoundOff);
                        foreach (Tds_Data_Int iCalRow in iCalc.mProcessedIntDatas)
                        {
                            PrintRow(iCalRow, lTbl);
                            // The credit subtotal adds Cr_Pay_Amt over the processed rows only.
                            lCredit += iCalRow.Cr_Pay_Amt;
                        }
                        // The subtotal row fills only column 3 (credit) and column 6 (interest);
                        // column 6 is then flagged RoundupToP2.
                        rValues = new string[] { "", "", "", FormatHelper.Num2Pic(lCredit,2), "", "",FormatHelper.Num2Pic(iCalc.TotIntAmt,2,2) };
                        rr = AddRowToTable(rValues, lTbl);
                        rr[6].TotalCell = RTotals.RoundupToP2;
                    }
                }
            }
        }

        private void PrintRow(Tds_Data_Int pRowDe, iTable iTbl)
        {
            // Ntry_Type is used as an index into TdsNtryType.sValue to get the type text, so it
            // must be a valid index for that table.
            rValues = new string[] { pRowDe.Cr_Pay_Date_Str, pRowDe.Nrrtn, TdsNtryType.sValue[pRowDe.Ntry_Type],
                    FormatHelper.Num2Pic(pRowDe.Cr_Pay_Amt, 2), FormatHelper.Num2Pic(pRowDe.Cum_Bal, 2),
                    FormatHelper.Num2Pic(pRowDe.Days, 0), FormatHelper.Num2Pic(pRowDe.Amt_Int,2,2)};
            rr = AddRowToTable(rValues, iTbl);
        }

        private void Int_Hdg(iTable iTbl)
        {
            // The seven heading captions follow the column order used by PrintRow.
            string[] iHdgValues = { "Date", "Narration", "Typ", "Cr/Pay-Amount", "Cumulative Bal.", "No.of Days", "Interest Amount"};
            iRow r1 = AddRowToTable(iHdgValues, iTbl);
            r1.Borders = RBorders.Top | RBorders.Left | RBorders.Right | RBorders.Bottom;
        }

        #endregion - Methods

    }
}
