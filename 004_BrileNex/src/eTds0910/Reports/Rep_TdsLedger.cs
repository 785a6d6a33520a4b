/*
 * Builds a debit/credit ledger of TDS entries, either for the whole financial year (LDG_Mnth 0) or
 * for one month, optionally limited to one deductee. ConstructContent lists each deductee that has
 * entries in the chosen period. Under each deductee it shows a block for each section code: an
 * optional opening balance from LdgrOpngBal4SectnMnth, one row per entry, a balancing
 * closing-balance row, and a totals row. Entry types decide the column: types 2, 4 and 10 go to Dr
 * and types 1, 3 and 9 go to Cr. rr and rValues are shared scratch values that each added row
 * replaces.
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
    internal class Rep_TdsLedger : iTaxRLogic
    {
        #region - Fields
        private Dictionary<int, Tds_Challan> mDicDataChlln = new Dictionary<int, Tds_Challan>();

        /// <summary>
        /// Last row added, kept so its cells can be styled or flagged after AddRowToTable returns.
        /// </summary>
        private iRow rr;
        private string[] rValues;
        /// <summary>
        /// Five widths, one for each of the five values in the heading, entry, balance and total
        /// rows.
        /// </summary>
        private int[] iKSz = { 10, 0, 4, 14, 14 };
        private RHAlignment[] lrc = { RHAlignment.Left, RHAlignment.Left, RHAlignment.Right, RHAlignment.Center, RHAlignment.Center };
        private RoTds_Ledger mRepOptions = null;
        /// <summary>
        /// Holds every entry, whatever deductee filter is chosen; the opening balance is computed
        /// from this full collection.
        /// </summary>
        private Tds_DE_Coll mDeColl = new Tds_DE_Coll();
        #endregion - Fields

        #region - Constructors

        internal Rep_TdsLedger(RoTds_Ledger pOptions, 
            BrileNex.Apps0910.Forms.iClientInterface pClient) : base(pOptions)
        {
            mRepOptions = pOptions;
            mDeColl.AddRange(mRepOptions.TdsDataInfo.TdsNtrys);
        }

        #endregion

        #region - Methods

        public override void DefineLogic()
        {
            string lSubTitle="";
            // A month of 0 means the whole financial year.
            if (mRepOptions.LDG_Mnth == 0)
            {
                lSubTitle = "For the Financial Year " + BrileNex.Apps0910.Library.ConstantsYears.YearAss;
            }
            else
            {
                // The year only serves to build a valid date; only the month name is used, e.g. 7
                // gives "For the month of JULY".
                DateTime lDt = new DateTime(2009, mRepOptions.LDG_Mnth, 1);
                lSubTitle = "For the month of " + lDt.ToString("MMMMM").ToUpper();
            }
            string lClientFullName = mRepOptions.ClyAllData.FullName;
            ConstructCommonHeader(lClientFullName, "Ledger A/c",lSubTitle);
            ConstructContent();
        }

        internal void ConstructContent()
        {
            iTable lTbl;
            
            lTbl = ConstructDefinedTable(report, iKSz, lrc);
            TC_Hdg(lTbl);

            double lCredit, lDebit;
            Tds_DE_Coll lColl = new Tds_DE_Coll();
            if (mRepOptions.LDG_DdeeSectn == eRepAllPartic.Partic)
            {
                lColl = mDeColl.FilterByDdctee(mRepOptions.LDG_Ddee_Id);
            }
            else
            {
                lColl = mDeColl;
            }
            if (lColl.Count > 0)
            {
                lColl.SortByDdeeSctnBPdate();

                List<long> lDdePresent = new List<long>();
                foreach(Tds_DataNtry lRec in lColl.ToArray())
                {
                    Tds_DataNtry lDe = lRec;
                    // In month mode, only the month number is compared, so entries from any year
                    // with that month qualify.
                    if ( (mRepOptions.LDG_Mnth > 0 && lDe.Cr_Pay_Date.Month == mRepOptions.LDG_Mnth) || (mRepOptions.LDG_Mnth ==0) )
                    {
                        if (!lDdePresent.Contains(lDe.Ddee_Id))
                        {
                            lDdePresent.Add(lDe.Ddee_Id);
                        }
                    }
                }
                foreach(long lDdeeId in lDdePresent)
                {
                    Tds_DE_Coll iCll = new Tds_DE_Coll();
                    // In month mode, the entries are also limited to that month, so the rows
                    // printed match the deductees chosen above.
                    if (mRepOptions.LDG_Mnth == 0)
                    {
                        iCll = lColl.FilterByDdctee(lDdeeId);
                    }
                    else
                    {
                        iCll = lColl.FilterByDdcteeMnth(lDdeeId, mRepOptions.LDG_Mnth);
                    }
                    iCll.SortByDdeeSctnBPdate();

                    Tds_MstDdctee iDe = new Tds_MstDdctee();
                    iDe = Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees, lDdeeId);
                    rValues = new string[] { iDe.De_Name, "", "", "", "" };
                    rr = AddRowToTable(rValues, lTbl, 0, 4);
                    rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.None, '-');

                    Tds_DataNtry[] lSctn;
                    lSctn = iCll.ToArray();
                    // Distinct section codes for this deductee, in first-appearance order after
                    // sorting.
                    List<string> lSectns = new List<string>();
                    foreach (Tds_DataNtry lInt in lSctn)
                    {
                        Tds_DataNtry iDdctnSctn = lInt;
                        if (!lSectns.Contains(iDdctnSctn.Tds_SectnCd))
                        {
                            lSectns.Add(iDdctnSctn.Tds_SectnCd);
                        }
                    }

                    foreach (string lSectn in lSectns)
                    {
                        Tds_MstSectn lSect = new Tds_MstSectn().GetBySectnCd(lSectn);
                        Tds_DE_Coll cll = iCll.FilterBySectn(lSectn);
                        Tds_DataNtry[] lFilter = cll.ToArray();
                        lCredit = 0;
                        lDebit = 0;
                        rValues = new string[] { "", lSect.Tds_Sectn+" - "+lSect.Desc,
                            "", "", "" };
                        rr = AddRowToTable(rValues, lTbl, 0, 4);
                        // Section heading row, shown in column 1 as "code - description".
                        rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.None, '~');

                        //For Opening bal:
                        double[] iOpngBal;
                        // Reads from mDeColl, so entries outside the displayed month still count
                        // toward the balance.
                        iOpngBal = LdgrOpngBal4SectnMnth(mDeColl.ToArray(), lDdeeId, 
                            lSectn, mRepOptions.LDG_Mnth == 4 ? 4 : mRepOptions.LDG_Mnth);
                        double lOpngAmt = iOpngBal[0];
                        // The opening row is printed only when the flag returned in element 1 is
                        // 0; a negative balance goes to Dr as its absolute value and a positive
                        // one to Cr, and the running totals start from it.
                        if (iOpngBal[1] == 0)
                        {
                            rValues = new string[] { "", "Opening Balance",
                            "", FormatHelper.Num2Pic(lOpngAmt<0?Math.Abs(lOpngAmt):0,2,eZeroStyle.Dash), 
                            FormatHelper.Num2Pic(lOpngAmt<0 ? 0 : lOpngAmt,2, eZeroStyle.Dash) };
                            rr = AddRowToTable(rValues, lTbl);
                            lDebit = lOpngAmt < 0 ? Math.Abs(lOpngAmt) : 0;
                            lCredit = lOpngAmt<0?0:Math.Abs(lOpngAmt);
                        }

                        double iPaid, iRecd, iDiff;
                        iPaid = iRecd = 0;
                        foreach (Tds_DataNtry lInt in lFilter)
                        {
                            iPaid = iRecd = 0;
                            // Types 2, 4 and 10 go to the Dr column and types 1, 3 and 9 to Cr;
                            // any other type shows dashes in both columns and leaves the totals
                            // unchanged.
                            if (lInt.Ntry_Type == 2 || lInt.Ntry_Type == 4 || lInt.Ntry_Type == 10)
                            {
                                iRecd = lInt.Cr_Pay_Amt;
                            }
                            if (lInt.Ntry_Type == 1 || lInt.Ntry_Type == 3 || lInt.Ntry_Type == 9)
                            {
                                iPaid = lInt.Cr_Pay_Amt;
                            }
                            
                            rValues = new string[] { lInt.Cr_Pay_Date_Str, lInt.Nrrtn, TdsNtryType.sValue[lInt.Ntry_Type], 
                                FormatHelper.Num2Pic(iRecd,2,eZeroStyle.Dash), FormatHelper.Num2Pic(iPaid,2,eZeroStyle.Dash) };
                            rr = AddRowToTable(rValues, lTbl);
                            lDebit += iRecd;
                            lCredit += iPaid;
                        }

                        // The closing row balances the block. For example, Dr 1000 and Cr 1500
                        // give a difference of 500, which is put in Dr, so both totals become
                        // 1500; a negative difference goes to Cr as its absolute value.
                        iPaid = lCredit - lDebit;
                        if (iPaid != 0)
                        {
                            iRecd = iPaid > 0 ? iPaid : 0;
                            iPaid = iPaid > 0 ? 0 : Math.Abs(iPaid);
                            lDebit += iRecd;
                            lCredit += iPaid;
                            rValues = new string[] { "", "Closing Balance", "", FormatHelper.Num2Pic(iRecd,2,eZeroStyle.Dash), FormatHelper.Num2Pic(iPaid,2,eZeroStyle.Dash) };
                            rr = AddRowToTable(rValues, lTbl);
                        }
                        // Both total cells are flagged RoundupToP2.
                        rValues = new string[] { "", "", "", FormatHelper.Num2Pic(lDebit,2), FormatHelper.Num2Pic(lCredit, 2) };
                        rr = AddRowToTable(rValues, lTbl);
                        rr[3].TotalCell = RTotals.RoundupToP2;
                        rr[4].TotalCell = RTotals.RoundupToP2;
                    }
                }
            }
        }

        /// <summary>
        /// Returns two values. Element 0 is the opening balance for one deductee and section: type
        /// 1 and 3 amounts minus type 4 and absolute type 2 amounts. Element 1 is 1 only when pMnth
        /// is 0 or 4 and a type 3 or 4 entry exists; otherwise it is 0.
        /// </summary>
        private double[] LdgrOpngBal4SectnMnth(Tds_DataNtry[] pList, long pDdctee, string pSectnCd, int pMnth)
        {
            double lOnAccnt = 0;
            double lPrvTotal = 0;
            bool lPres = false;
            // The cutoff is 1 April 2009 for a full-year or April report; only type 1 and type 2
            // entries dated before it count.
            DateTime lMnth = new DateTime(2009, 4, 1);
            if (pMnth != 0 && pMnth != 4)
            {
                // Months January to March fall in 2010 and the others in 2009, e.g. pMnth 2 gives
                // a cutoff of 1 Feb 2010 and pMnth 6 gives 1 Jun 2009.
                lMnth = new DateTime(2009 + (pMnth < 4 ? 1 : 0), pMnth, 1);
            }
            foreach (Tds_DataNtry lOpngBalChkPrd in pList)
            {
                Tds_DataNtry lOpngBalChckPrdNtry = lOpngBalChkPrd;
                if (lOpngBalChckPrdNtry.Ddee_Id == pDdctee && lOpngBalChckPrdNtry.Tds_SectnCd == pSectnCd)
                {
                    // Type 4 and type 3 entries are added whatever their date, and they set the
                    // flag returned in element 1.
                    if (lOpngBalChckPrdNtry.Ntry_Type == 4)
                    {
                        lOnAccnt += lOpngBalChckPrdNtry.Cr_Pay_Amt;
                        lPres = true;
                    }
                    else if (lOpngBalChckPrdNtry.Ntry_Type == 3)
                    {
                        lPrvTotal += lOpngBalChckPrdNtry.Cr_Pay_Amt;
                        lPres = true;
                    }
                    else if (lOpngBalChckPrdNtry.Cr_Pay_Date < lMnth)
                    {
                        lOnAccnt += lOpngBalChckPrdNtry.Ntry_Type == 2 ? Math.Abs(lOpngBalChckPrdNtry.Cr_Pay_Amt) : 0;
                        lPrvTotal += lOpngBalChckPrdNtry.Ntry_Type == 1 ? lOpngBalChckPrdNtry.Cr_Pay_Amt : 0;
                    }
                }
            }
            
            double[] mRes = new double[2];
            // For example, a type 1 entry of 5000 and a type 2 entry of 2000 before the cutoff
            // give 3000, which the caller shows as a Cr opening balance.
            mRes[0] = (lPrvTotal - lOnAccnt);
            mRes[1] = (pMnth==0 || pMnth == 4) && lPres?1:0;
            return mRes;
        }

        private void TC_Hdg(iTable iTbl)
        {
            // The five captions follow the column order of the entry rows.
            string[] iHdgValues = { "Cr/Pay-Dt", "Particulars", "Type", "Dr.Amount", "Cr.Amount" };
            rr = AddRowToTable(iHdgValues, iTbl);
            rr.Borders = RBorders.Top | RBorders.Left | RBorders.Right | RBorders.Bottom;
        }

        #endregion - Methods
    }
}
