/*
 * Builds a cost centre summary report for each selected account. RoCostCntrSmry holds the user's
 * choices: year, T-format or control layout, page break per account, net or gross totals, and the
 * date range. Rep_FaCostSmmry reads those options and the FaHelper data. For each account it
 * groups the account's transactions into per-account summaries and spreads them over opening,
 * additions, deductions and closing tables. In T-format it then merges the two side tables into
 * one table with Dr and Cr columns. The report methods share the current account's tables, running
 * totals and scratch row fields, so the helpers only work after ConstructContent has created that
 * account's tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;

using tattva2.forms;
using abstraction.reporting;

namespace BrileNex.Fa0910.Reports
{
    /// <summary>
    /// Options object for the summary report. The Browsable, CheckBox and TextBox attributes mark
    /// the properties that the options form exposes to the user.
    /// </summary>
    class RoCostCntrSmry : ReportOptionsBasic
    {
        iClientInterface mClientInterface = null;
        Fa_Cly_Misc mFaClyMisc = new Fa_Cly_Misc();
        UserParams mUserParams = new UserParams();
        FaClyAccInfo mCurrAccInfo = null;
        FaClyAccInfo mNextAccInfo = null;
        
        /// <summary>
        /// Defaults to the current year. Choosing eYear.Next makes DateFrom and DateTo ignore the
        /// stored dates.
        /// </summary>
        eYear mCCS_Year = eYear.Current;
        bool mCCS_Tformat = false;
        bool mCCS_AccOnNewPg = false;
        bool mCCS_NetTotal = true;

        /// <summary>
        /// The stored range is only used while CCS_Year is not eYear.Next.
        /// </summary>
        DateTime mDateFrom = new DateTime(ConstantsYears.PYr, 4, 1);
        DateTime mDateTo = new DateTime(2009, 3, 31);

        /// <summary>
        /// Starts empty, so ConstructContent adds no account sections until accounts are assigned.
        /// </summary>
        Fa_Cly_Acc[] mSelFaClyAccs = new Fa_Cly_Acc[0];
        /// <summary>
        /// Stays null until assigned. Rep_FaCostSmmry.DefineLogic dereferences it without a check,
        /// so it must be set before the report runs.
        /// </summary>
        FaHelper mFaHelper = null;
  
        public RoCostCntrSmry(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport, FaClyAccInfo pCurr, FaClyAccInfo pNext)
            : base(pClientInfo, eModules.Costing_central_summary, pDisplayReport)
            {
            mClientInterface = pClientInterface;
            mCurrAccInfo = pCurr;
            mNextAccInfo = pNext;
            }
        public iClientInterface FaClient
        {
            get { return mClientInterface; }
        }
        public FaClyAccInfo CurrAccInfo
        {
            get { return mCurrAccInfo; }
        }
        public FaClyAccInfo NextAccInfo
        {
            get { return mNextAccInfo; }
        }


        [Browsable(true)]
        public eYear CCS_Year
        {
            get { return mCCS_Year; }
            set { mCCS_Year = value; }
        }
        [Browsable(true), CheckBox()]
        public bool CCS_Tformat
        {
            get { return mCCS_Tformat; }
            set { mCCS_Tformat = value; }
        }
        [Browsable(true), CheckBox()]
        public bool CCS_AccOnNewPg
        {
            get { return mCCS_AccOnNewPg; }
            set { mCCS_AccOnNewPg = value; }
        }
        [Browsable(true), CheckBox()]
        public bool CCS_NetTotal
        {
            get { return mCCS_NetTotal; }
            set { mCCS_NetTotal = value; }
        }
        //
        public DateTime DateFrom
        {
            // Returns UtilsDate.NextFinStart for the next year. The setter still writes mDateFrom,
            // which takes effect again once CCS_Year is switched back.
            get { return CCS_Year == eYear.Next ? UtilsDate.NextFinStart : mDateFrom; }
            set { mDateFrom = value; }
        }
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string CCS_DtFrom_Str
        {
            // The string form goes through DateFrom, so the header always shows the effective
            // date, whichever year is selected.
            get { return UtilsDate.DateToString(DateFrom); }
            set { DateFrom = UtilsDate.StringToDate(value); }
        }
        public DateTime DateTo
        {
            // Mirrors DateFrom: returns UtilsDate.NextFinEnd for the next year, otherwise the
            // stored end date.
            get { return CCS_Year == eYear.Next ? UtilsDate.NextFinEnd : mDateTo; }
            set { mDateTo = value; }
        }
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string CCS_DtTo_Str
        {
            get { return UtilsDate.DateToString(DateTo); }
            set { DateTo = UtilsDate.StringToDate(value); }
        }
        public DateTime CalculatedDateTo
        {
            // One day past DateTo, giving an exclusive upper bound. For example, an end date of
            // the 31st yields midnight on the 1st, so the whole last day is included.
            get { return DateTo.AddDays(1); }
        }
        //
        public Fa_Cly_Acc[] SelFaClyAccs
        {
            get { return mSelFaClyAccs; }
            set { mSelFaClyAccs = value; }
        }
        public FaHelper FaHelper
        {
            get { return mFaHelper; }
            set { mFaHelper = value; }
        }
    }

    /// <summary>
    /// Lays out the report from a RoCostCntrSmry. DefineLogic writes the header and then calls
    /// ConstructContent, which produces one section per selected account.
    /// </summary>
    class Rep_FaCostSmmry : BrileNex.ITax0910.Reports.iTaxRLogic
    {
        /// <summary>
        /// Running totals for the account being printed. They are reset at the start of each
        /// account, and mdFnlTot is the balanced total that ConstructContentT prints under both
        /// columns.
        /// </summary>
        double mdFnlTot = 0, mdFnlDrTot = 0, mdFnlCrTot = 0;
        /// <summary>
        /// Scratch values shared by every helper. Each AddRowToTable call overwrites them, so they
        /// hold only the last row added.
        /// </summary>
        iRow rr = null;
        string[] rValues = null;
        /// <summary>
        /// Tables for the current account: opening heading, additions section (Dr), deductions
        /// section (Cr) and closing balance. They are recreated for every account.
        /// </summary>
        iTable iTblOb = null;
        iTable iTblDr = null;
        iTable iTblCr = null;
        iTable iTblCb = null;

        RoCostCntrSmry mRepOptions = null;

        internal Rep_FaCostSmmry(RoCostCntrSmry pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
        }
        public override void DefineLogic() 
        {            
            // Without helper data, nothing is added to the report, not even the header.
            if (mRepOptions.FaHelper.HasData)
            {
                string lAgencyName = mRepOptions.FaHelper.FaClyMisc.Co_Name;
                // Falls back to the office's full name when the company name has no content.
                lAgencyName = lAgencyName.HasContent() ? lAgencyName : mRepOptions.ClyOffInfo.FullName;

                string lPeriod_Str = "[For the Period : " + mRepOptions.CCS_DtFrom_Str + " To " + mRepOptions.CCS_DtTo_Str + "]";

                // The T-format header carries only the name and period. The control layout adds
                // the spaced title line.
                if (mRepOptions.CCS_Tformat)//T-Format
                {
                    ConstructCommonHeader(lAgencyName, lPeriod_Str);
                }
                else
                {
                    ConstructCommonHeader(lAgencyName, "C o s t    C e n t r e    S u m m a r y", lPeriod_Str);
                }

                ConstructContent();
            }
        }
        internal void ConstructContent()
        {
            int[] tWidths;
            if (mRepOptions.CCS_Tformat)
            {
                // T-format hides column 0 and gives the particulars a fixed width. Control format
                // keeps a narrow column 0 and lets column 1 take the remaining width.
                tWidths = new int[4] { 0, 26, 15, 15 };
            }
            else
            {
                tWidths = new int[4] { 2, 0, 15, 15 };
            }
            RHAlignment[] x = new RHAlignment[4] { 0, 0, RHAlignment.Right, RHAlignment.Right };
            Fa_Cly_Acc lFca = null;
            Fa_Cly_Group lFcg = null;
            double dblOpAmt, dblCrTot;
            int alcnt;
            Fa_Cly_Acc fca;
            iTable lCbTbl = null;

            for (alcnt = 0; alcnt < mRepOptions.SelFaClyAccs.Length; alcnt++)
            {
                fca = mRepOptions.SelFaClyAccs[alcnt];
                // Fresh tables per account keep each section's rows and Print flags separate from
                // earlier accounts.
                iTblOb = ConstructDefinedTable(report, tWidths, x);
                iTblDr = ConstructDefinedTable(report, tWidths, x);
                iTblCr = ConstructDefinedTable(report, tWidths, x);
                iTblCb = ConstructDefinedTable(report, tWidths, x);
                
                iTable lCTbl = null;
                lCbTbl = null;

                dblOpAmt = dblCrTot = 0;

                mdFnlTot = mdFnlDrTot = mdFnlCrTot = 0;

                //
                lFca = mRepOptions.FaHelper.DicAccounts[fca.Acc_Code];
                // Re-reads the account and its group from the helper's dictionaries by code and
                // group id. A missing key makes the Dictionary indexer throw.
                lFcg = mRepOptions.FaHelper.DicGroups[lFca.Fa_Grp_Id];

                //
                SummaryMaster mydrobj = new SummaryMaster();
                
                // Each transaction of the account is folded into SummaryMaster in cost mode.
                // htSummaries then holds one Summary per grouping with its Credit and Debit.
                foreach (Fa_Cly_Tran_Mn f in lFca.FaClyTransColl)
                {
                    mydrobj.PutInHashtable(f, lFca.Acc_Code, SummaryMaster.SummaryMode.Cost);
                }

                ICollection<Summary> Colls = mydrobj.htSummaries.Values;

                int lCrGrpType;
                // Categories 1, 4, 6 and 8 are treated as the group whose additions are credits,
                // as the headings in CS_TblHdgs_V state. Every other category is treated as adding
                // debits. This test recurs throughout the report.
                lCrGrpType = lFcg.Grp_Catgory;
                if (mRepOptions.CCS_Tformat)//Transaction Rep
                {
                    string sBF = "Balance B/f";
                    // Picks the side for the opening line in T-format. For categories 1, 4, 6 and
                    // 8 a positive opening goes to the Cr table; for other categories it goes to
                    // the Dr table. Either way a positive opening seeds mdFnlDrTot and a negative
                    // one seeds mdFnlCrTot with its absolute value.
                    if (lCrGrpType == 1 || lCrGrpType == 4 || lCrGrpType == 6 || lCrGrpType == 8)
                    {
                        sBF = (lFca.Opng_Bal > 0 ? "To " : "By ") + sBF;
                        //
                        lCTbl = lFca.Opng_Bal > 0 ? iTblCr : iTblDr;
                        //
                        mdFnlCrTot = lFca.Opng_Bal > 0 ? 0 : Math.Abs(lFca.Opng_Bal);
                        mdFnlDrTot = lFca.Opng_Bal > 0 ? lFca.Opng_Bal : 0;
                        //
                    }
                    else
                    {
                        sBF = (lFca.Opng_Bal > 0 ? "To " : "By ") + sBF;
                        //
                        lCTbl = lFca.Opng_Bal > 0 ? iTblDr : iTblCr;
                        //
                        mdFnlCrTot = lFca.Opng_Bal > 0 ? 0 : Math.Abs(lFca.Opng_Bal);
                        mdFnlDrTot = lFca.Opng_Bal > 0 ? lFca.Opng_Bal : 0;
                        //
                    }
                    // An opening balance that counts as zero adds no row, but the totals above are
                    // still set.
                    if (!UtilsDouble.CheckExactValue(lFca.Opng_Bal, 0m))
                    {
                        rValues = new string[4] { "", sBF, (Math.Abs(lFca.Opng_Bal)).Num2Pic(2, 2), "" };
                        rr = AddRowToTable(rValues, lCTbl);
                    }
                }
                else
                {
                    //Control Rep
                    CS_TblHdgs_V(lFcg.Grp_Catgory, lFca.Acc_Name, lFca.Opng_Bal);
                }
                //
                Dictionary<string, Summary> _Summaries = new Dictionary<string, Summary>();
                
                foreach (Summary s in Colls)                
                {
                    // Keys are the names that Summary builds from the account dictionary. Two
                    // summaries with the same name collapse into one, and the later one wins.
                    _Summaries[s.AccNames(mRepOptions.FaHelper.DicAccounts)] = s;
                }

                List<string> _OrderedKeyList = new List<string>(_Summaries.Keys);

                // Sorting the names gives the rows a stable alphabetical order, independent of
                // hashtable order.
                _OrderedKeyList.Sort();

                foreach (string SumAccName in _OrderedKeyList)
                {
                    Summary s = _Summaries[SumAccName];
                    
                    double lBalance = 0;
                    
                    // Net mode prints Credit minus Debit as one row; gross mode starts with Credit
                    // alone. For example, Credit 500 and Debit 200 give one 300 row in net mode,
                    // but 500 here plus a 200 row in the block below in gross mode.
                    if (mRepOptions.CCS_NetTotal)
                    {
                        lBalance = s.Credit - s.Debit;
                    }
                    else
                    {
                        lBalance = s.Credit;
                    }

                    // Positive amounts go to the additions table (Dr) for categories 1, 4, 6 and 8
                    // and to the deductions table (Cr) for the rest. The amount is added to
                    // dblCrTot and mdFnlCrTot.
                    if (lBalance > 0 && !UtilsDouble.CheckExactValue(lBalance, 0m))
                    {
                        rValues = new string[4] { "", SumAccName, (lBalance).Num2Pic(2, 2), "" };
                        if (lCrGrpType == 1 || lCrGrpType == 4 || lCrGrpType == 6 || lCrGrpType == 8)
                        {
                            rr = AddRowToTable(rValues, iTblDr);
                        }
                        else
                        {
                            rr = AddRowToTable(rValues, iTblCr);
                        }
                        if (mRepOptions.CCS_Tformat)//Transaction Rep
                        {
                            rr[1].Para.SetIndent(RIndent.First, 2);
                        }
                        //
                        dblCrTot += lBalance;
                        mdFnlCrTot += lBalance;
                    }
                    else if (mRepOptions.CCS_NetTotal && lBalance < 0 && !UtilsDouble.CheckExactValue(lBalance, 0m))
                    {
                        // Only reached in net mode. For example, Credit 200 and Debit 500 give
                        // -300, which the helper negates and prints as 300 on the opposite table.
                        AddNetTotalInfoToReport(ref dblOpAmt, lCrGrpType, SumAccName, ref lBalance);
                    }

                    // In gross mode the Debit is always printed as its own row on the opposite
                    // side, whichever layout is used, unless it counts as zero.
                    if (!mRepOptions.CCS_NetTotal)
                    {
                        //does not matter whether Transaction/ control report...if NetTotal false
                        //NetTotal False
                        lBalance = s.Debit;
                        if (!UtilsDouble.CheckExactValue(lBalance, 0m))
                        {
                            AddNetTotalInfoToReport(ref dblOpAmt, lCrGrpType, SumAccName, ref lBalance);
                        }
                    }
                }

                // Prints a profit or loss share row for capital-type accounts. It returns 0 for
                // any other account.
                double lskipYrprofit = PrintProfLossShareIfCapital(iTblDr, iTblCr, fca);
                //

                if (lskipYrprofit != 0)
                {
                    // A profit counts toward dblCrTot and mdFnlCrTot; a loss adds its absolute
                    // value to dblOpAmt and mdFnlDrTot.
                    dblOpAmt += lskipYrprofit > 0 ? 0 : Math.Abs(lskipYrprofit);
                    dblCrTot += lskipYrprofit > 0 ? lskipYrprofit : 0;

                    mdFnlDrTot += lskipYrprofit > 0 ? 0 : Math.Abs(lskipYrprofit);
                    mdFnlCrTot += lskipYrprofit > 0 ? lskipYrprofit : 0;
                }

                //Closing Balance
                double lClBal = lFca.ClosingBalance - lskipYrprofit;

                // The closing balance excludes the share just printed. For example, a closing
                // balance of 50000 with a 10000 share prints 40000. The Balance C/f side and the
                // To/By prefix are again chosen by the category and the sign.
                if (mRepOptions.CCS_Tformat)//Transaction Rep
                {
                    string sBF = "Balance C/f";
                    if (lCrGrpType == 1 || lCrGrpType == 4 || lCrGrpType == 6 || lCrGrpType == 8)
                    {
                        sBF = (lClBal > 0 ? "By " : "To ") + sBF;
                        lCTbl = lClBal > 0 ? iTblDr : iTblCr;
                    }
                    else
                    {
                        sBF = (lClBal > 0 ? "To " : "By ") + sBF;
                        lCTbl = lClBal > 0 ? iTblCr : iTblDr;
                    }
                    rValues = new string[4] { "", sBF, Math.Abs(lClBal).Num2Pic(2, 2), "" };
                    rr = AddRowToTable(rValues, lCTbl);
                    //
                    mdFnlTot = Math.Max(mdFnlDrTot, mdFnlCrTot);

                    // mdFnlTot, just set to the larger of the two running totals, is printed under
                    // both columns. ConstructContentT then merges the Dr and Cr tables into the
                    // final table.
                    ConstructContentT(lCrGrpType, lFca.Acc_Name, out lCbTbl);
                }
                else//Control Rep
                {                                                            
                    // iDbAmt always ends up as the total of the additions section and iCrAmt as
                    // the total of the deductions section. Only which running total feeds each one
                    // depends on the category.
                    double iDbAmt = 0, iCrAmt = 0;
                    if (lCrGrpType == 1 || lCrGrpType == 4 || lCrGrpType == 6 || lCrGrpType == 8)
                    {
                        iDbAmt = dblCrTot;
                        iCrAmt = dblOpAmt;
                    }
                    else
                    {
                        iDbAmt = dblOpAmt;
                        iCrAmt = dblCrTot;
                    }

                    rValues = new string[4] { "", "", "", (iDbAmt).Num2Pic(2, 2) };
                    rr = AddRowToTable(rValues, iTblDr);
                    rr[2].TotalCell = RTotals.Today;

                    // Running figure: the absolute opening balance plus additions, shown under the
                    // additions subtotal.
                    rValues = new string[4] { "", "", "", (lFca.OpeningBalAbs + iDbAmt).Num2Pic(2, 2) };
                    rr = AddRowToTable(rValues, iTblDr);
                    rr[3].TotalCell = RTotals.All;

                    rValues = new string[4] { "", "", "", (iCrAmt).Num2Pic(2, 2) };
                    rr = AddRowToTable(rValues, iTblCr);
                    rr[2].TotalCell = RTotals.Today;

                    // The closing row is labelled Dr when the adjusted balance is zero or
                    // positive, and Cr when it is negative.
                    rValues = new string[4] { "", "Closing Balance As On " + mRepOptions.CCS_DtTo_Str, lClBal >= 0 ? "Dr" : "Cr", Math.Abs(lClBal).Num2Pic(2, 2) };
                    rr = AddRowToTable(rValues, iTblCb, 0, 2);
                    rr[3].TotalCell = RTotals.Rows;

                }
                // An account with an exactly zero opening balance and nothing printed under
                // additions or deductions is hidden entirely, including the merged T-format table.
                // A profit share alone is enough to keep it.
                if (lFca.Opng_Bal == 0 && dblOpAmt == 0 && dblCrTot == 0)
                {
                    iTblOb.Print = false;
                    iTblDr.Print = false;
                    iTblCr.Print = false;
                    iTblCb.Print = false;
                    if (lCbTbl != null)
                        lCbTbl.Print = false;
                }
                else
                {
                    // No page break follows the last account, so the report does not end with an
                    // empty page.
                    if (mRepOptions.CCS_AccOnNewPg == true && alcnt + 1 < mRepOptions.SelFaClyAccs.Length)
                        report.AddPageBreak();
                }
            }
        }
        /// <summary>
        /// Prints a row on the side opposite to positive amounts. In control layout it indents the
        /// row and adds the amount to the ref total (dblOpAmt from ConstructContent) and to
        /// mdFnlDrTot.
        /// </summary>
        private void AddNetTotalInfoToReport(ref double dDrTot, int lCrGrpType, string lSumAccName, ref double lBalance)
        {
            if (mRepOptions.CCS_NetTotal)
            {
                // In net mode lBalance arrives negative and is flipped so the row shows a positive
                // figure. In gross mode it is the raw Debit and is left as is.
                lBalance = -lBalance;
            }
            rValues = new string[4] { "", lSumAccName, lBalance.Num2Pic(2, 2) , "" };
            if (lCrGrpType == 1 || lCrGrpType == 4 || lCrGrpType == 6 || lCrGrpType == 8)
            {
                rr = AddRowToTable(rValues, iTblCr);
            }
            else
            {
                rr = AddRowToTable(rValues, iTblDr);
            }
            if (!mRepOptions.CCS_Tformat)//ControlReport
            {
                rr[1].Para.SetIndent(RIndent.First, 2);
            }
            //
            dDrTot = dDrTot + lBalance;
            // lBalance is ref, so the caller's variable also holds the flipped value afterwards.
            mdFnlDrTot += lBalance;
        }

        /// <summary>
        /// Applies only when Acc_Type is 1. The share is the account's percentage of the helper's
        /// current-year profit, and its sign decides profit or loss.
        /// </summary>
        internal double PrintProfLossShareIfCapital(iTable iTblDr, iTable iTblCr, Fa_Cly_Acc rFca)
        {
            double lYrProfit = 0;
            string lByTo = "";
            //
            if (rFca.Acc_Type == 1)
            {
                // For example, Profit_Ratio 25 with a year profit of 40000 gives 10000. A year
                // loss of -8000 gives -2000.
                lYrProfit = ((rFca.Profit_Ratio * mRepOptions.FaHelper.CurrYrProfit) / 100);
                if (!UtilsDouble.CheckExactValue(lYrProfit, 0m))
                {
                    lByTo = lYrProfit > 0 ? "Net Profit b/d (P&L A/c)" : "Net Loss b/d (P&L A/c)";
                    if (mRepOptions.ClyOffInfo.Status.IsStatusTrue("BP"))
                    {
                        lByTo = lYrProfit > 0 ? "Share of Profit (P&L A/c) @ " + rFca.Profit_Ratio + "%" : "Share of Loss (P&L A/c) @ " + rFca.Profit_Ratio + "%";
                    }
                    // Checked last, so the surplus/deficit wording overrides both the default
                    // wording and the BP status wording.
                    if (mRepOptions.FaHelper.FaClyMisc.PL_Headg == 3)
                    {
                        lByTo = lYrProfit > 0 ? "Net Surplus as per I & E A/c" : "Net Defecit as per I & E A/c";
                    }
                    // A profit goes to the Dr table and a loss to the Cr table, shown as an
                    // absolute amount.
                    iTable tTbl = lYrProfit > 0 ? iTblDr : iTblCr;

                    if (mRepOptions.CCS_Tformat)//Transaction Rep
                    {
                        rValues = new string[4] { "", lByTo, (Math.Abs(lYrProfit)).Num2Pic(2, 2), "" };
                    }
                    else
                    {
                        rValues = new string[4] { "", lByTo, (Math.Abs(lYrProfit)).Num2Pic(2, 2), "" };
                    }
                    rr = AddRowToTable(rValues, tTbl);
                    rr[1].Para.SetIndent(RIndent.First, 2);
                }
            }
            return lYrProfit;
        }

        /// <summary>
        /// Writes the control-layout headings: the column titles, the account name underlined with
        /// '~', the opening balance with Dr/Cr (zero counts as Dr), and italic Add/Less captions
        /// opening the Dr and Cr tables.
        /// </summary>
        private void CS_TblHdgs_V(int lCrGrpType, string sAccNm, double dOpngBal)
        {
            string sCrDr;
            string s1 = "Add :-", s2 = "Less :-";

            CS_MnHdg_V(iTblOb);

            rValues = new string[4] { "", sAccNm, "", "" };
            rr = AddRowToTable(rValues, iTblOb, 0, 2);
            rr = AddRowToTable(iTblOb, 4);
            // The underline is as long as the account name but never wider than the cell.
            rr.Cells[0].SetLineSepMode('~', Math.Min(sAccNm.Length, rr.Cells[0].Width));

            //
            sCrDr = (dOpngBal >= 0) ? ("Dr") : ("Cr");

            rValues = new string[4] { "", "Opening Balance", sCrDr, Math.Abs(dOpngBal).Num2Pic(2, 2) };
            rr = AddRowToTable(rValues, iTblOb, 0, 2);
            rr = AddRowToTable(iTblOb, 4);
            //
            if (lCrGrpType == 1 || lCrGrpType == 4 || lCrGrpType == 6 || lCrGrpType == 8)
            {
                s1 = "Add :- Additions (Credits) during the Period"; s2 = "Less :- Deductions (Debits) during the Period";
            }
            else if (lCrGrpType == 2 || lCrGrpType == 3 || lCrGrpType == 5 || lCrGrpType == 7)
            {
                s1 = "Add :- Additions (Debits) during the Period"; s2 = "Less :- Deductions (Credits) during the Period";
            }
            // Checked after the category captions, so category 2 accounts whose name contains
            // "bank" in any case get the received/utilised captions instead.
            if (lCrGrpType == 2 && (sAccNm.ToLower().IndexOf("bank") >= 0))
            {
                s1 = "Add :- Received (Debits) during the Period"; s2 = "Less :- Utilised (Credits) during the Period";
            }
            //
            rValues = new string[4] { "", s1, "", "" };
            // The Dr table always opens with the Add caption and the Cr table with the Less
            // caption, so in control layout they act as the additions and deductions sections.
            rr = AddRowToTable(rValues, iTblDr, 0, 3);
            rr[1].Para.Texts[0].TextStyle = RTextStyle.Italic;
            //
            rValues = new string[4] { "", s2, "", "" };
            rr = AddRowToTable(rValues, iTblCr, 0, 3);
            rr[1].Para.Texts[0].TextStyle = RTextStyle.Italic;
        }
        /// <summary>
        /// Column heading row shared by the opening table. It has borders on all sides.
        /// </summary>
        private void CS_MnHdg_V(iTable iTbl)
        {
            rValues = new string[4] { "", "P a r t i c u l a r s", "Amount (Rs)", "Amount (Rs)" };
            rr = AddRowToTable(rValues, iTbl);
            rr.Borders = RBorders.All;
        }

        //
        internal void ConstructContentT(int sCateg, string sAccName, out iTable iTblFnl)
        {
            // Builds the T-format table: particulars and amount on each side, with a zero-width
            // middle column as the gap between them.
            int[] tWidths = new int[5] { 26, 15, 0, 26, 15 };
            
            RHAlignment[] x = new RHAlignment[5] { 0, RHAlignment.Right, RHAlignment.Center, 0, RHAlignment.Right};
            int tcount;
            iRow mrow;
            
            // Passed out so ConstructContent can hide this table too when the account has nothing
            // to show.
            iTblFnl = ConstructDefinedTable(report, 90, tWidths, x);
            iTable pTbl = iTblDr;//PaymntFlowTbl;
            iTable rTbl = iTblCr;//Recptsll FlowTbl;
            CS_MnHdg_T(iTblFnl, sAccName);
            //
            if (sCateg == 1 || sCateg == 4 || sCateg == 6 || sCateg == 8)
            {
                // By default the Dr table fills the left (Amount Dr) side and the Cr table the
                // right. Categories 1, 4, 6 and 8 swap them.
                pTbl = iTblCr; rTbl = iTblDr;
            }
            //
            tcount = Math.Max(iTblDr.Rows.Count, iTblCr.Rows.Count);
            
            // Walks as many lines as the longer side. When one side runs out, that half of the
            // merged row is left blank.
            for (int i = 0; i < tcount; i++)
            {
                mrow = iTblFnl.NewRow();
                iRow x1 = null, x2 = null;
                if (i < pTbl.Rows.Count)
                {
                    x1 = pTbl.Rows[i];
                }
                if (i < rTbl.Rows.Count)
                {
                    x2 = rTbl.Rows[i];
                }
                if (x1 != null)
                {
                    mrow.ImportCells(x1, 1, 0, 2);
                }
                if (x2 != null)
                {
                    mrow.ImportCells(x2, 1, 3, 2);
                }
            }
            // The side tables are now copied into the merged table, so they are hidden to avoid
            // printing their rows twice.
            iTblDr.Print = false;
            iTblCr.Print = false;
            //
            rValues = new string[5] { "", mdFnlTot.Num2Pic(2, 2), "", "", mdFnlTot.Num2Pic(2, 2)};
            // Both columns get the same mdFnlTot figure, which makes the two sides balance on the
            // printed page.
            rr = AddRowToTable(rValues, iTblFnl);
            rr[1].TotalCell = RTotals.Rows;
            rr[4].TotalCell = RTotals.Rows;
            //
            rr = AddRowToTable(iTblFnl, 5);
            iTblFnl.TextSize = RTextSize.Small;
        }
        /// <summary>
        /// Adds a centred "A/c :" title row spanning all five columns, followed by the bordered
        /// column headings for both sides.
        /// </summary>
        private void CS_MnHdg_T(iTable iTbl, string sAccName)
        {
            rValues = new string[5] {"A/c : " + sAccName, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 0, 5);
            rr.Cells[0].HAlign = RHAlignment.Center;
            //
            rValues = new string[5] { "P a r t i c u l a r s", "Amount (Dr)", "", "P a r t i c u l a r s", "Amount (Cr)" };
            rr = AddRowToTable(rValues, iTbl);
            rr.Borders = RBorders.All;
        }
    }
}
