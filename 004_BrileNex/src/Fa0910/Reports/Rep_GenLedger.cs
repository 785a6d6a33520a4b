/*
 * Builds a general ledger report: for each selected account it prints column headings, an opening
 * balance row, rows per voucher naming the other accounts involved, optional month-end
 * carry-forward rows, a profit or loss share for type 1 accounts, and a balancing closing row with
 * totals. DefineLogic writes the common header and then calls ConstructContent. ConstructContent
 * calls PrintOpeningBal, which itself writes the column headings, and PrintProfLossShareIfCapital.
 * Running debit and credit totals pass between these methods through ref parameters and return
 * values. The rr and rValues fields are scratch state, overwritten by every row written.
 */
namespace BrileNex.Fa0910.Reports {

    using System;
    using BrileNex.Apps0910.Library;
    using BrileNex.Apps0910.Reports;
    using BrileNex.Fa0910.Library;
    using BrileNex.Fa0910.Data;

    using BrileNex.RLogic0910;

    /// <summary>
    /// Ledger logic that reads all options, account data and dates from the RoGenLedger passed in.
    /// </summary>
    internal class Rep_GenLedger : BrileNex.ITax0910.Reports.iTaxRLogic {

        /// <summary>
        /// Last row added to a table, reassigned by each AddRowToTable call so that cell formatting
        /// can be applied right after the row is added.
        /// </summary>
        private abstraction.reporting.iRow rr;
        /// <summary>
        /// Cell texts for the next row. It always holds five entries matching the five columns:
        /// voucher number, date, particulars, debit and credit.
        /// </summary>
        private string[] rValues;
        /// <summary>
        /// Widths for the five columns; the table width passed to ConstructDefinedTable is 86 plus
        /// the first width.
        /// </summary>
        private int[] iKSz = new int[] { 4, 10, 00, 15, 15 };
        /// <summary>
        /// The three text columns are left aligned and the two amount columns right aligned.
        /// </summary>
        private abstraction.reporting.RHAlignment[] lrc = new abstraction.reporting.RHAlignment[] {
                                                            abstraction.reporting.RHAlignment.Left,
                                                            abstraction.reporting.RHAlignment.Left,
                                                            abstraction.reporting.RHAlignment.Left,
                                                            abstraction.reporting.RHAlignment.Right,
                                                            abstraction.reporting.RHAlignment.Right };

        private RoGenLedger mRepOptions = null;

        /// <summary>
        /// Keeps the typed options so ledger-specific settings are reachable alongside the base
        /// class.
        /// </summary>
        internal Rep_GenLedger(RoGenLedger pOptions) : base(pOptions) { mRepOptions = pOptions; }

        /// <summary>
        /// Writes nothing at all when the options report no data.
        /// </summary>
        public override void DefineLogic() {
            if (mRepOptions.HasData) {
                string lHd = mRepOptions.FaHelper.FaClyMisc.Co_Name;
                // Falls back to the client office's full name when the company name has no
                // content.
                lHd = UtilsString.HasContent(lHd) ? lHd : mRepOptions.ClyOffInfo.FullName;
                string pDtFrTo = "[For the Period : " + mRepOptions.DateFrom.ToString("dd/MM/yyyy") + " To " +
                                        mRepOptions.DateTo.ToString("dd/MM/yyyy") + "]";

                ConstructCommonHeader(lHd, "G e n e r a l    L e d g e r", pDtFrTo);
                ConstructContent();
            }
        }


        /// <summary>
        /// Writes one table per selected account, in the order of SelFaClyAccs. The debit and
        /// credit totals start at zero for each account and then take the opening balance. The
        /// cumulative pair tracks the balance since the last month-end carry-forward. An account
        /// whose closing balance is zero gets no heading until one of its vouchers has an item, and
        /// it is left out entirely if none does.
        /// </summary>
        internal void ConstructContent() {
            string itString;
            string ivchrDtStr;
            string pVchrNoStr;

            bool bOpeningRowPrinted;
            bool bAccOnNewPg = mRepOptions.GL_AccOnNewPg;
            bool bDispMnthlyTot = mRepOptions.GL_MnthlyTot;
            int iPrtd;
            int iPrevVchrMonth = 0;

            double dDrAmt;
            double dCrAmt;

            double dDrTot;
            double dCrTot;

            double dCmltvDrTot;
            double dCmltvCrTot;


            Fa_Cly_Acc lAcc;
            Fa_Cly_Tran_Othr lAccOth;
            Fa_Cly_Acc oSumAcc;


            abstraction.reporting.iTable oTbl;


            for (int k = 0; k < mRepOptions.SelFaClyAccs.Length; k++) {

                lAcc = mRepOptions.FaHelper.DicAccounts[mRepOptions.SelFaClyAccs[k].Acc_Code];

                oTbl = ConstructDefinedTable(report, 86 + iKSz[0], iKSz, lrc);

                bOpeningRowPrinted = false;
                dDrTot = dCmltvDrTot = 0;
                dCrTot = dCmltvCrTot = 0;

                // Sorting by date lets the month-change test below see the vouchers in order, and
                // makes the first voucher's month the starting month.
                lAcc.FaClyTransColl.SortByDate();

                // With the zero check on, nothing is printed here for an account whose closing
                // balance is zero. The flag then stays false, and the opening row is printed
                // later, at the first voucher item.
                bOpeningRowPrinted = PrintOpeningBal(oTbl, lAcc, true, ref dDrTot, ref dCrTot);

                dCmltvDrTot = dDrTot;
                dCmltvCrTot = dCrTot;

                if (lAcc.FaClyTransColl.Count > 0)
                    iPrevVchrMonth = lAcc.FaClyTransColl[0].Vchr_Date.Month;

                // Continue with the Transactions

                foreach (Fa_Cly_Tran_Mn lVchrHed in lAcc.FaClyTransColl) {
                    // Check and Print Month Total
                    if (bDispMnthlyTot) {
                        // Only the month number is compared. Example: cumulative debit 500 and
                        // credit 200 give a balance of 300. That is written as "By Balance c/d" on
                        // the credit side, so both totals read 500. The "To Balance b/d" row then
                        // moves 300 to the debit side, and the cumulative pair restarts at 300
                        // debit and 0 credit.
                        if (iPrevVchrMonth != lVchrHed.Vchr_Date.Month) {
                            double lAb = dCmltvDrTot - dCmltvCrTot;
                            double lTbDrTot = 0F; double lTbCrTot = 0F;

                            // A zero balance falls to the else branch and prints blank amounts.
                            if (lAb > 0) {
                                lTbCrTot = lAb;
                                dCmltvCrTot += lAb;
                            } else {
                                lTbDrTot = Math.Abs(lAb);
                                dCmltvDrTot += Math.Abs(lAb);
                            }

                            rValues = new string[] { "", "", "By Balance c/d", FormatHelper.Num2Pic(lTbDrTot, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank), FormatHelper.Num2Pic(lTbCrTot, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank) };
                            rr = AddRowToTable(rValues, oTbl);

                            rValues = new string[] { "", "", "", FormatHelper.Num2Pic(dCmltvDrTot, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank), FormatHelper.Num2Pic(dCmltvCrTot, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank) };
                            rr = AddRowToTable(rValues, oTbl);
                            rr[3].TotalCell = abstraction.reporting.RTotals.Total;
                            rr[4].TotalCell = abstraction.reporting.RTotals.Total;

                            rValues = new string[] { "", "", "To Balance b/d", FormatHelper.Num2Pic(lTbCrTot, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank), FormatHelper.Num2Pic(lTbDrTot, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank) };
                            rr = AddRowToTable(rValues, oTbl);

                            iPrevVchrMonth = lVchrHed.Vchr_Date.Month;
                            dCmltvDrTot = lTbCrTot;
                            dCmltvCrTot = lTbDrTot;
                        }
                    }

                    // iPrtd starts at 1 so that the summary row of a compound voucher is written
                    // only once per voucher. lAccOth will hold this account's own line in the
                    // voucher.
                    iPrtd = 1; lAccOth = null;

                    foreach (Fa_Cly_Tran_Othr lAccOth1 in lVchrHed.OtherItems) {
                        if (lAccOth1.Acc_Code == lAcc.Acc_Code) {
                            lAccOth = lAccOth1;
                            break;
                        }
                    }


                    foreach (Fa_Cly_Tran_Othr lOth in lVchrHed.OtherItems) {

                        // For an account skipped by the zero check, the heading and opening row
                        // appear just before the first voucher item. Its totals were zero, so
                        // dDrTot and dCrTot now equal the opening amounts, and those are added to
                        // the cumulative pair.
                        if (!bOpeningRowPrinted) {
                            bOpeningRowPrinted = PrintOpeningBal(oTbl, lAcc, false, ref dDrTot, ref dCrTot);
                            dCmltvDrTot += dDrTot;
                            dCmltvCrTot += dCrTot;
                        }


                        // An Acc_Code of -1 marks a party line, which is resolved by PartyAcc
                        // through the billing helper's party accounts.
                        Fa_Cly_Acc lOthAcc = lOth.Acc_Code != -1 ? mRepOptions.FaHelper.DicAccounts[lOth.Acc_Code] :
                                             mRepOptions.FaHelper.BillingHelper.PartyAccs[lOth.PartyAcc];

                        pVchrNoStr = lVchrHed.Vchr_No.ToString();
                        ivchrDtStr = lVchrHed.Vchr_Date_Str;

                        // Lines coded 1 go to the debit column and lines coded 0 to the credit
                        // column.
                        dDrAmt = lOth.Dr_Cr == 1 ? lOth.Amount : 0F;
                        dCrAmt = lOth.Dr_Cr == 0 ? lOth.Amount : 0F;

                        // The ledger account's own line is not listed against itself.
                        if (lOth.Acc_Code == lAcc.Acc_Code) {
                            continue;
                        } else {
                            System.Collections.Generic.List<Fa_Cly_Tran_Othr> lDrItems = lVchrHed.GetDrCrItems(1);
                            System.Collections.Generic.List<Fa_Cly_Tran_Othr> lCrItems = lVchrHed.GetDrCrItems(0);

                            string strMxdOf = lOthAcc.Acc_Name;

                            // When a type 2 or 3 ledger meets a type 1 account, that line's
                            // summary account name is shown instead, provided Smry_Code is not -1.
                            if ((lAcc.Acc_Type == 2 || lAcc.Acc_Type == 3) && (lOthAcc.Acc_Type == 1)) {
                                oSumAcc = lOth.Smry_Code != -1 ? mRepOptions.FaHelper.DicAccounts[lOth.Smry_Code] : null;
                                if (oSumAcc != null)    // Probable party in bill/voucher
                                    strMxdOf = oSumAcc.Acc_Name;
                            }

                            // A voucher with more than one debit line or more than one credit line
                            // is shown as one amount row, followed by an indented line for each of
                            // its other accounts.
                            if (lDrItems.Count > 1 || lCrItems.Count > 1) {
                                if (iPrtd == 1) {
                                    // The amounts come from this account's own line, with the
                                    // coding reversed: own code 0 goes to debit and code 1 to
                                    // credit.
                                    dDrAmt = lAccOth.Dr_Cr == 0 ? lAccOth.Amount : 0F;
                                    dCrAmt = lAccOth.Dr_Cr == 1 ? lAccOth.Amount : 0F;

                                    rValues = new string[] { pVchrNoStr, ivchrDtStr, "As per details below",
                                                              FormatHelper.Num2Pic(dDrAmt, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank), FormatHelper.Num2Pic(dCrAmt, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank) };
                                    rr = AddRowToTable(rValues, oTbl);

                                    dDrTot += dDrAmt; dCrTot += dCrAmt;
                                    dCmltvDrTot += dDrAmt; dCmltvCrTot += dCrAmt;
                                    iPrtd++;
                                }
                                // The detail line shows the raw amount, marked Dr for code 0 and
                                // Cr otherwise. It leaves the amount columns empty, so nothing is
                                // counted twice.
                                itString = "  (" + lOth.Amount + "/= " + ((lOth.Dr_Cr == 0) ? "Dr" : "Cr") + ")";
                                rValues = new string[] { "", "", strMxdOf + itString, "", "" };
                                rr = AddRowToTable(rValues, oTbl);
                                rr[2].Para.SetIndent(abstraction.reporting.RIndent.Left, 2);
                            } else {

                                // Simple voucher: one row per other account carrying its amount,
                                // added to both the account totals and the cumulative totals.
                                rValues = new string[] { pVchrNoStr, ivchrDtStr, strMxdOf, FormatHelper.Num2Pic(dDrAmt, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank), FormatHelper.Num2Pic(dCrAmt, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank) };
                                rr = AddRowToTable(rValues, oTbl);

                                dDrTot += dDrAmt; dCrTot += dCrAmt;
                                dCmltvDrTot += dDrAmt; dCmltvCrTot += dCrAmt;
                            }

                            // When this account's own line has a different summary code that
                            // exists in DicAccounts, that account's name is added as an indented
                            // line.
                            if (lAccOth.Acc_Code != lAccOth.Smry_Code) {
                                Fa_Cly_Acc lAccSmLe = null;
                                if (mRepOptions.FaHelper.DicAccounts.TryGetValue(lAccOth.Smry_Code, out lAccSmLe)) {
                                    rValues = new string[] { "", "", lAccSmLe.Acc_Name, "", "" };
                                    rr = AddRowToTable(rValues, oTbl);
                                    rr[2].Para.SetIndent(abstraction.reporting.RIndent.Left, 2);
                                }
                            }

                            // Notes on the line are printed in parentheses beneath it.
                            if (FormatHelper.hasContent(lOth.Acc_Notes)) {
                                itString = "(" + lOth.Acc_Notes + ")";
                                rValues = new string[] {"","", itString,"","" };
                                rr = AddRowToTable(rValues, oTbl);
                                rr[2].Para.SetIndent(abstraction.reporting.RIndent.Left, 2);
                            }
                        }
                    }
                }

                // Closing rows are written only for accounts that were shown.
                if (bOpeningRowPrinted) {
                    if (bDispMnthlyTot) {
                        // With monthly totals on, the totals since the last carry-forward already
                        // include the brought-down balance, so they replace the whole-period
                        // totals.
                        if (lAcc.FaClyTransColl.Count > 0) {
                            dDrTot = dCmltvDrTot;
                            dCrTot = dCmltvCrTot;
                        }
                    }

                    // A positive share is credited and a negative share debited, matching the row
                    // that PrintProfLossShareIfCapital wrote.
                    dDrAmt = PrintProfLossShareIfCapital(oTbl, lAcc);


                    if (dDrAmt != 0F) {
                        dDrTot += dDrAmt > 0F ? 0F : Math.Abs(dDrAmt);
                        dCrTot += dDrAmt > 0F ? dDrAmt : 0F;
                    }

                    itString = "";
                    dDrAmt = 0F; dCrAmt = 0F;
                    // The closing balance goes on the smaller side so that both totals match.
                    // Example: debit 1000 and credit 1500 give -500, written as "To Closing
                    // Balance" 500 on the debit side, which makes both totals 1500. A zero
                    // difference is written as "By Closing Balance" with dashes.
                    double dAmt = dDrTot - dCrTot;
                    if (dAmt < 0F) {
                        itString = "To Closing Balance";
                        dDrAmt = Math.Abs(dAmt);
                        dDrTot += dDrAmt;
                    } else if (dAmt >= 0F) {
                        itString = "By Closing Balance";
                        dCrAmt = dAmt;
                        dCrTot += dCrAmt;
                    }


                    rValues = new string[] { "", mRepOptions.GL_DtTo_Str, itString, FormatHelper.Num2Pic(dDrAmt, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Dash), FormatHelper.Num2Pic(dCrAmt, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Dash) };
                    rr = AddRowToTable(rValues, oTbl);

                    // Grand totals row; both amount cells are marked as totals.
                    rValues = new string[] { "", "", "", FormatHelper.Num2Pic(dDrTot, 2, 2), FormatHelper.Num2Pic(dCrTot, 2, 2) };
                    rr = AddRowToTable(rValues, oTbl);

                    rr[3].TotalCell = abstraction.reporting.RTotals.Total;
                    rr[4].TotalCell = abstraction.reporting.RTotals.Total;

                    //  Next Account to go on a new page...

                    if (bAccOnNewPg) {
                        // No page break is added after the last selected account.
                        if ((k + 1) < mRepOptions.SelFaClyAccs.Length)
                            report.AddPageBreak();
                    }

                    oTbl.TextSize = abstraction.reporting.RTextSize.Small;
                }
            }
        }


        /// <summary>
        /// Column heading row with all four borders. It is reached only through PrintOpeningBal, so
        /// it is repeated for each account shown.
        /// </summary>
        private void GL_Hdg(abstraction.reporting.iTable iTbl) {
            rValues = new string[] { "Vr.#", "Vchr. Date", "P a r t i c u l a r s", "Amount (Debit)", "Amount (Credit)" };

            rr = AddRowToTable(rValues, iTbl);
            rr.Borders = (abstraction.reporting.RBorders)( abstraction.reporting.RBorders.Bottom | abstraction.reporting.RBorders.Top | abstraction.reporting.RBorders.Left | abstraction.reporting.RBorders.Right );
        }


        /// <summary>
        /// Writes the column headings, an underlined account name row and the opening balance row,
        /// then adds the opening amounts to the caller's totals and returns true. With bZeroChk
        /// set, an account whose ClosingBalance is zero is skipped, and false is returned with the
        /// totals unchanged.
        /// </summary>
        internal bool PrintOpeningBal(abstraction.reporting.iTable iTbl, Fa_Cly_Acc rFca, bool bZeroChk, ref double dDrTot, ref double dCrTot) {
            double lAmt;
            double dDrAmt;
            double dCrAmt;
            bool res = false;

            if (rFca.ClosingBalance != 0F || !bZeroChk) {
                GL_Hdg(iTbl);

                res = true;
                string itString = "ACCOUNT : " + rFca.Acc_Name;
                rValues = new string[] { "", "", itString, "", "" };
                rr = AddRowToTable(rValues, iTbl, 0, 3);
                rr[2].Para.Texts[0].TextStyle = abstraction.reporting.RTextStyle.Underline;
                lAmt = rFca.Opng_Bal;

                // A non-negative opening balance is a debit ("To"); a negative one is a credit of
                // its absolute value ("By"). For example, -250 gives a credit of 250.
                dDrAmt = lAmt >= 0F ? lAmt : 0F;
                dCrAmt = lAmt < 0F ? Math.Abs(lAmt) : 0F;

                itString = lAmt >= 0F ? "To Opening Balance" : "By Opening Balance";

                rValues = new string[] { "", mRepOptions.GL_DtFrom_Str, itString, FormatHelper.Num2Pic(dDrAmt, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Dash), FormatHelper.Num2Pic(dCrAmt, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Dash) };

                rr = AddRowToTable(rValues, iTbl);

                dDrTot += dDrAmt;
                dCrTot += dCrAmt;
            }
            return res;
        }


        /// <summary>
        /// Applies only to type 1 accounts. The share is Profit_Ratio percent of the current year's
        /// profit, so a ratio of 25 on a profit of 40000 gives 10000, written on the credit side as
        /// net profit. A negative result goes to the debit side as a loss. Returns the signed
        /// share; it returns 0 for other account types and for a zero result, and in those cases no
        /// row is written.
        /// </summary>
        internal double PrintProfLossShareIfCapital(abstraction.reporting.iTable iTbl, Fa_Cly_Acc rFca) {
            double res = 0;

            if (rFca.Acc_Type == 1) {
                res = rFca.Profit_Ratio * mRepOptions.FaHelper.CurrYrProfit / 100F;
                if (res != 0) {
                    double dDrAmt = (res > 0) ? 0 : Math.Abs(res);
                    double dCrAmt = (res > 0) ? res : 0;

                    string itString = (res > 0) ? "By Net Profit as per P & L A/c" : "To Net Loss as per P & L A/c";

                    // Heading type 3 switches the wording to the surplus or deficit of an income
                    // and expenditure account.
                    if (mRepOptions.FaHelper.FaClyMisc.PL_Headg == 3)
                        itString = (res > 0) ? "By Net Surplus as per I & E A/c" : "To Net Defecit as per I & E A/c";

                    rValues = new string[] { "", mRepOptions.GL_DtTo_Str, itString, FormatHelper.Num2Pic(dDrAmt, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank), FormatHelper.Num2Pic(dCrAmt, 2, 2, BrileNex.Apps0910.Library.eZeroStyle.Blank) };
                    rr = AddRowToTable(rValues, iTbl);
                }
            }
            return res;
        }
    }
}
