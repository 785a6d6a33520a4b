/*
 * Lays out an account summary report. For each selected account it groups the account's
 * transactions through SummaryMaster, nets each group, and writes rows into four per-account
 * tables: opening block, additions, deductions and closing balance. DefineLogic writes the header
 * and then ConstructContent walks the accounts. In the vertical layout AS_TblHdgs_V adds the
 * opening block and section headings, while in the T layout ConstructContentT merges the additions
 * and deductions tables into one two-sided ledger table. Categories 1, 4, 6 and 8 are handled as
 * credit-natured and all others as debit-natured when sides are chosen. The row buffer, last row
 * and four tables are instance fields shared by these methods, so each helper acts on whichever
 * account ConstructContent is building at that moment.
 */
#region USing Directives

using System;
using System.Collections.Generic;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

using BrileNex.Fa0910.Library;
using BrileNex.Fa0910.Data;

using abstraction.reporting;
using tattva2.forms;
using BrileNex.ITax0910.Forms;
using BrileNex.ITax0910.Library;
using TXTextControl;
    
#endregion

namespace BrileNex.Fa0910.Reports
{
    internal class Rep_AccSmmry : iTaxRLogic
    {
        /// <summary>
        /// Options given at construction; every method reads the selected accounts, helper data and
        /// layout flag from here.
        /// </summary>
        private RoAccSmry mRepOptions = null;
        /// <summary>
        /// T-layout running totals, reset for each account: mdFnlDrTot and mdFnlCrTot gather the
        /// two sides, and mdFnlTot, the larger of them, is printed under both amount columns.
        /// </summary>
        double mdFnlTot = 0;
        double mdFnlDrTot = 0;
        double mdFnlCrTot = 0;
        /// <summary>
        /// Last row added and the value buffer for it, overwritten by each helper before every
        /// AddRowToTable call.
        /// </summary>
        abstraction.reporting.iRow rr;
        string[] rValues;
        /// <summary>
        /// Current account's opening, additions (Add), deductions (Less) and closing tables,
        /// recreated for each account in ConstructContent; in the T layout the Dr and Cr names mean
        /// Add and Less, not ledger sides.
        /// </summary>
        iTable iTblOb;
        iTable iTblDr;
        iTable iTblCr;
        iTable iTblCb;

        internal Rep_AccSmmry(RoAccSmry pOptions)
            : base((ReportOptionsBasic)pOptions)
        {
            mRepOptions = pOptions;
        }

        public override void DefineLogic()
        {
            // Nothing is written, not even the header, when the helper holds no data.
            if (mRepOptions.FaHelper.HasData)
            {
                string sCoName = mRepOptions.FaHelper.FaClyMisc.Co_Name;
                // Falls back to the client's full name when the stored company name has no
                // content.
                sCoName = ((UtilsString.HasContent(sCoName)) ? sCoName : mRepOptions.ClyOffInfo.FullName);

                string sSubHdg = "[For the Period : " + mRepOptions.AS_DtFrom_Str + " To " + mRepOptions.AS_DtTo_Str + "]";
                // The T layout leaves out the title line because ConstructContentT puts the
                // account name in its own heading.
                if (mRepOptions.AS_Tformat)
                    ConstructCommonHeader(sCoName, sSubHdg);
                else
                    ConstructCommonHeader(sCoName, "A c c o u n t    S u m m a r y", sSubHdg);
                ConstructContent();
            }
        }

        internal void ConstructContent()
        {
            int[] iWidth;
            // Four columns: spacer, particulars and two amounts; entry rows fill the first amount
            // column and the vertical layout's totals use the last.
            if (mRepOptions.AS_Tformat)
                iWidth = new int[4] { 0, 26, 15, 15 };
            else
                iWidth = new int[4] { 2, 0, 15, 15 };

            iTable iTblN;
            RHAlignment[] hAlign = new RHAlignment[4] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Right, RHAlignment.Right };

            Fa_Cly_Acc fAcc;
            Fa_Cly_Group fGrp;
            fAcc = null; fGrp = null;

            for (int i = 0; i < mRepOptions.SelFaClyAccs.Length; i++)
            {
                fAcc = mRepOptions.SelFaClyAccs[i];
                iTblOb = ConstructDefinedTable(report, iWidth, hAlign);
                iTblDr = ConstructDefinedTable(report, iWidth, hAlign);
                iTblCr = ConstructDefinedTable(report, iWidth, hAlign);
                iTblCb = ConstructDefinedTable(report, iWidth, hAlign);
                // Per-account totals of netted additions and deductions; when both are zero along
                // with the opening balance, the account counts as empty.
                double mdEntriesDr = 0, mdEntriesCr = 0;
                mdFnlTot = 0; mdFnlDrTot = 0; mdFnlCrTot = 0;

                // Swaps the selected entry for the helper's record with the same code, whose
                // transactions and group id are used below.
                fAcc = mRepOptions.FaHelper.DicAccounts[fAcc.Acc_Code];
                fGrp = mRepOptions.FaHelper.DicGroups[fAcc.Fa_Grp_Id];
                SummaryMaster sM_Acc = new SummaryMaster();
                // Each transaction is folded into a summary in account mode, so one row is printed
                // per summary rather than per transaction.
                foreach (Fa_Cly_Tran_Mn fTran in fAcc.FaClyTransColl)
                {
                    sM_Acc.PutInHashtable(fTran, fAcc.Acc_Code, SummaryMaster.SummaryMode.Account);
                }
                IEnumerable<Summary> summaries = sM_Acc.htSummaries.Values;

                int Cat = fGrp.Grp_Catgory;
                if (mRepOptions.AS_Tformat)
                {
                    string s = "Balance B/f";
                    // For credit-natured categories a positive opening balance goes to the
                    // deductions table as "To Balance B/f" and counts on the debit side, and a
                    // negative one goes to additions as "By". Example: category 4 with opening 500
                    // puts 500.00 in iTblCr and sets mdFnlDrTot to 500.
                    if (Cat == 1 || Cat == 4 || Cat == 6 || Cat == 8)
                    {
                        s = ((fAcc.Opng_Bal > 0) ? "To " : "By ") + s;
                        iTblN = fAcc.Opng_Bal > 0 ? iTblCr : iTblDr;
                        mdFnlCrTot = fAcc.Opng_Bal > 0 ? 0 : Math.Abs(fAcc.Opng_Bal);
                        mdFnlDrTot = fAcc.Opng_Bal > 0 ? fAcc.Opng_Bal : 0;
                    }
                    else
                    {
                        // Debit-natured categories mirror this: a positive opening goes to
                        // additions and mdFnlCrTot, and a negative one goes to deductions and
                        // mdFnlDrTot.
                        s = ((fAcc.Opng_Bal > 0) ? "To " : "By ") + s;
                        iTblN = fAcc.Opng_Bal > 0 ? iTblDr : iTblCr;
                        mdFnlCrTot = fAcc.Opng_Bal > 0 ? fAcc.Opng_Bal : 0;
                        mdFnlDrTot = fAcc.Opng_Bal > 0 ? 0 : Math.Abs(fAcc.Opng_Bal);
                    }


                    // The brought-forward row is skipped when CheckExactValue reports true for its
                    // size, yet the side totals above still hold the opening amount.
                    if (UtilsDouble.CheckExactValue(Math.Abs(fAcc.Opng_Bal)) == false)
                    {
                        rValues = new string[4] { "", s, BrileNex.Apps0910.Library.FormatHelper.Num2Pic(Math.Abs(fAcc.Opng_Bal), 2, 2), "" };
                        rr = AddRowToTable(rValues, iTblN);
                    }
                }
                else
                {
                    // The vertical layout writes the opening block and the Add/Less headings
                    // before any entry rows.
                    AS_TblHdgs_V(fGrp.Grp_Catgory, fAcc.Acc_Name, fAcc.Opng_Bal);
                }

                foreach (Summary summ in summaries)
                {
                    // One net figure per summary, on the side that adds to the account (credits
                    // for categories 1, 4, 6 and 8, debits for the others): 300 less 100 gives 200,
                    // which is written to iTblDr (Add) and added to the total opposite the
                    // brought-forward. A net of exactly zero writes no row.
                    double entriesBalance = (Cat == 1 || Cat == 4 || Cat == 6 || Cat == 8) ? summ.Credit - summ.Debit : summ.Debit - summ.Credit;
                    if (entriesBalance > 0 && UtilsDouble.CheckExactValue(entriesBalance) == false)
                    {
                        rValues = new string[4] { "", summ.AccNames(mRepOptions.FaHelper.DicAccounts), BrileNex.Apps0910.Library.FormatHelper.Num2Pic(entriesBalance, 2, 2), "" };
                        rr = AddRowToTable(rValues, iTblDr);
                        // Additions are indented only in the T layout, and deductions only in the
                        // vertical layout.
                        if (mRepOptions.AS_Tformat)
                            rr[1].Para.SetIndent(RIndent.All, 2);
                        mdEntriesDr += entriesBalance;
                        mdFnlCrTot += entriesBalance;
                    }
                    else if (entriesBalance < 0 && UtilsDouble.CheckExactValue(entriesBalance) == false)
                    {
                        // Deductions are stored as positive amounts; for example, a net of -150
                        // prints 150.00 in iTblCr and adds 150 to the debit-side total.
                        entriesBalance = -entriesBalance;
                        rValues = new string[4] { "", summ.AccNames(mRepOptions.FaHelper.DicAccounts), BrileNex.Apps0910.Library.FormatHelper.Num2Pic(entriesBalance, 2, 2), "" };
                        rr = AddRowToTable(rValues, iTblCr);
                        if (!mRepOptions.AS_Tformat)
                            rr[1].Para.SetIndent(RIndent.All, 2);
                        mdEntriesCr += entriesBalance;
                        mdFnlDrTot += entriesBalance;
                    }
                }

                double mdClsBal = fAcc.ClosingBalance;
                if (mRepOptions.AS_Tformat)
                {
                    string s = "Balance C/f";
                    // The carried-forward row goes to the table opposite the one a brought-forward
                    // balance of the same sign would use, so it stands against the other side.
                    if (Cat == 1 || Cat == 4 || Cat == 6 || Cat == 8)
                    {
                        s = ((mdClsBal > 0) ? "To " : "By ") + s;
                        iTblN = fAcc.ClosingBalance > 0 ? iTblDr : iTblCr;
                    }
                    else
                    {
                        s = ((mdClsBal > 0) ? "To " : "By ") + s;
                        iTblN = fAcc.ClosingBalance > 0 ? iTblCr : iTblDr;
                    }
                    rValues = new string[4] { "", s, BrileNex.Apps0910.Library.FormatHelper.Num2Pic(Math.Abs(mdClsBal), 2, 2), "" };
                    rr = AddRowToTable(rValues, iTblN);

                    // Larger of the two side totals; these totals leave out the carried-forward
                    // row.
                    mdFnlTot = Math.Max(mdFnlDrTot, mdFnlCrTot);
                    // ConstructContentT runs only for accounts with an opening balance or entries,
                    // the same test that hides empty accounts below.
                    if (fAcc.Opng_Bal != 0 || mdEntriesDr != 0 || mdEntriesCr != 0)
                        ConstructContentT(Cat, fAcc.Acc_Name);
                }
                else
                {
                    // Vertical totals come in order: the additions total, then opening plus
                    // additions in the last column, then the deductions total. Example: opening
                    // -300 and additions 200 give 500.00 on the second row.
                    rValues = new string[4] { "", "", "", BrileNex.Apps0910.Library.FormatHelper.Num2Pic(mdEntriesDr, 2, 2) };
                    rr = AddRowToTable(rValues, iTblDr, 0, 2);
                    rr[2].TotalCell = RTotals.Horizontal;
                    rValues = new string[4] { "", "", "", BrileNex.Apps0910.Library.FormatHelper.Num2Pic(fAcc.OpeningBalAbs + mdEntriesDr, 2, 2) };
                    rr = AddRowToTable(rValues, iTblDr, 0, 2);
                    rr[3].TotalCell = RTotals.Vertical;
                    rValues = new string[4] { "", "", "", BrileNex.Apps0910.Library.FormatHelper.Num2Pic(mdEntriesCr, 2, 2) };
                    rr = AddRowToTable(rValues, iTblCr, 0, 2);
                    rr[2].TotalCell = RTotals.Horizontal;

                    // The closing balance is labelled Dr for zero or positive and Cr for negative,
                    // and its absolute amount is shown.
                    rValues = new string[4] { "", "Closing Balance As On " + mRepOptions.AS_DtTo_Str, (mdClsBal >= 0) ? "Dr" : "Cr", BrileNex.Apps0910.Library.FormatHelper.Num2Pic(Math.Abs(mdClsBal), 2, 2) };
                    rr = AddRowToTable(rValues, iTblCb, 0, 2);
                    rr[3].TotalCell = RTotals.UpdateInTotal;
                }

                // An account with no opening balance and no entries prints nothing, and in the T
                // layout its tables were never merged.
                if (fAcc.Opng_Bal == 0 && mdEntriesDr == 0 && mdEntriesCr == 0)
                {
                    iTblOb.Print = false;
                    iTblDr.Print = false;
                    iTblCr.Print = false;
                    iTblCb.Print = false;
                }
                else
                {
                    // Each printed account except the one at the last index is followed by a page
                    // break.
                    if ((i + 1) != mRepOptions.SelFaClyAccs.Length)
                        report.AddPageBreak();
                }
            }
        }

        /// <summary>
        /// Builds the vertical layout's opening block in iTblOb and puts the italic Add/Less
        /// headings first in iTblDr and iTblCr, so it must run before any entry rows are added.
        /// </summary>
        private void AS_TblHdgs_V(int sCateg, string sAccNm, double dOpngBal)
        {
            string sDrCr;
            string sH1 = "Add :-"; string sH2 = "Less :-";
            AS_MnHdg(iTblOb);
            rValues = new string[4] { "", sAccNm, "", "" };   // Account Name
            rr = AddRowToTable(rValues, iTblOb, 0, 3);
            rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.SingleLine, '=');

            // A zero opening balance is labelled Dr.
            sDrCr = (dOpngBal >= 0) ? "Dr" : "Cr";
            rValues = new string[4] { "", "Opening Balance", sDrCr, BrileNex.Apps0910.Library.FormatHelper.Num2Pic(Math.Abs(dOpngBal), 2, 2) };
            rr = AddRowToTable(rValues, iTblOb, 0, 2);
            rr = AddRowToTable(iTblOb, 4);

            // Categories 1, 4, 6 and 8 add credits and deduct debits, and 2, 3, 5 and 7 do the
            // reverse; any other category keeps the bare "Add :-" and "Less :-".
            if (sCateg == 1 || sCateg == 4 ||
               sCateg == 6 || sCateg == 8)
            {
                sH1 = "Add :- Additions (Credits) during the Period";
                sH2 = "Less :- Deductions (Debits) during the Period";
            }
            else
            {
                if (sCateg == 2 || sCateg == 3 ||
                    sCateg == 5 || sCateg == 7)
                {
                    sH1 = "Add :- Additions (Debits) during the Period";
                    sH2 = "Less :- Deductions (Credits) during the Period";
                }
            }
            // Category 2 accounts whose name contains "bank" in any letter case get receipt and
            // utilisation wording instead.
            if (sCateg == 2 && sAccNm.ToLower().IndexOf("bank") >= 0)
            {
                sH1 = "Add :- Received (Debits) during the Period";
                sH2 = "Less :- Utilised (Credits) during the Period";
            }

            rValues = new string[4] { "", sH1, "", "" };
            rr = AddRowToTable(rValues, iTblDr, 0, 3);
            rr[1].Para.Texts[0].TextStyle = RTextStyle.Italic;


            rValues = new string[4] { "", sH2, "", "" };
            rr = AddRowToTable(rValues, iTblCr, 0, 3);
            rr[1].Para.Texts[0].TextStyle = RTextStyle.Italic;
        }

        /// <summary>
        /// Bordered heading row with two amount columns, written to the given table.
        /// </summary>
        private void AS_MnHdg(iTable iTbl)
        {
            rValues = new string[4] { "", "P a r t i c u l a r s", "Amount (Rs)", "Amount (Rs)" };
            rr = AddRowToTable(rValues, iTbl);
            rr.Borders = RBorders.Full;
        }


        /// <summary>
        /// Merges the current account's additions and deductions tables into one five-column ledger
        /// table, with particulars and amount on each side and column 2 as a gap. It then hides the
        /// source tables and appends mdFnlTot under both amount columns. It reads these tables and
        /// mdFnlTot from fields, so ConstructContent must finish the account's rows first.
        /// </summary>
        internal void ConstructContentT(int sCateg, string sAccName)
        {
            int[] iWidth = new int[5] { 26, 15, 0, 26, 15 };
            RHAlignment[] hAlign = new RHAlignment[5] { RHAlignment.Left, RHAlignment.Right, RHAlignment.Center, RHAlignment.Left, RHAlignment.Right };
            iTable iTblh;
            iTable iTbl1, iTbl2;
            iTblh = ConstructDefinedTable(report, 90, iWidth, hAlign);
            iTbl1 = iTblDr; iTbl2 = iTblCr;
            AS_MnHdg_T(iTblh, sAccName);

            // For credit-natured categories the deductions table, which holds the debit-side
            // entries, goes on the left under Amount (Dr).
            if (sCateg == 1 ||
                sCateg == 4 ||
                sCateg == 6 ||
                sCateg == 8)
            {
                iTbl1 = iTblCr; iTbl2 = iTblDr;
            }


            // Runs over the longer table; e.g. 3 addition rows and 1 deduction row give 3 merged
            // rows, the last two with one side blank.
            int iLoop = Math.Max(iTblDr.Rows.Count, iTblCr.Rows.Count);
            for (int i = 0; i < iLoop; i++)
            {
                iRow iRow1 = iTblh.NewRow();
                iRow iRow2 = null;
                iRow iRow3 = null;

                if (i < iTbl1.Rows.Count)
                {
                    iRow2 = iTbl1.Rows[i];
                }

                if (i < iTbl2.Rows.Count)
                {
                    iRow3 = iTbl2.Rows[i];
                }

                if (iRow2 != null)
                {
                    // Copies the source row's particulars and amount into the left pair; the right
                    // source fills the pair after the gap column.
                    iRow1.ImportCells(iRow2, 1, 0, 2);
                }

                if (iRow3 != null)
                {
                    iRow1.ImportCells(iRow3, 1, 3, 2);
                }
            }

            // The sources are hidden so only the merged table prints.
            iTblDr.Print = false;
            iTblCr.Print = false;
            rValues = new string[5] { "", BrileNex.Apps0910.Library.FormatHelper.Num2Pic(mdFnlTot, 2, 2), "", "", BrileNex.Apps0910.Library.FormatHelper.Num2Pic(mdFnlTot, 2, 2) };
            rr = AddRowToTable(rValues, iTblh);
            rr[1].TotalCell = RTotals.UpdateInTotal;
            rr[4].TotalCell = RTotals.UpdateInTotal;

            iTblh.TextSize = RTextSize.Small;
        }

        /// <summary>
        /// Writes the centred "A/c :" title across all five columns, then the bordered Dr/Cr column
        /// headings.
        /// </summary>
        private void AS_MnHdg_T(iTable iTbl, string sAccName)
        {
            rValues = new string[5] { "A/c : " + sAccName, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 0, 5);  // Account Name
            rr[0].HAlign = RHAlignment.Center;

            rValues = new string[5] { "P a r t i c u l a r s", "Amount (Dr)", "", "P a r t i c u l a r s", "Amount (Cr)" };
            rr = AddRowToTable(rValues, iTbl);
            rr.Borders = RBorders.Full;
        }
    }
}
