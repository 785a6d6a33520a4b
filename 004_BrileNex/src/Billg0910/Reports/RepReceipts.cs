/*
 * Prints one receipt document for each receipt in the options, one after another in the same
 * report. Each receipt gets its own table: a letterhead or blank letter-pad space, a title, number
 * and date, a narrative sentence built from the client, amount, payment mode and bill adjustments,
 * a signature block, and optional notes. The table's columns are rebuilt twice along the way, so
 * each part has its own layout. Between receipts it adds a page break, or in half-page mode puts
 * two receipts on a page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using BrileNex.ITax0910.Reports;
using BrileNex.Billg0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.Billg0910.Reports
{
    class RepReceipts : iTaxRLogic
    {
        /// <summary>
        /// Factory that returns the report logic for a set of receipt options.
        /// </summary>
        public static iTaxRLogic GetLogicInstance(RoRcpt pOptions)
        {
            return new RepReceipts(pOptions);
        }

        private RoRcpt mRepOptions = null;


        internal RepReceipts(RoRcpt pOptions)
            : base(pOptions)
        {
            this.mRepOptions = pOptions;
        }

        public override void DefineLogic()
        {
            this.constructContent();
        }

        private void constructContent()
        {
            abstraction.reporting.iRow rr;
            String[] rowValues;

            // Counts receipts printed in half-page mode, so that every second one ends its page.
            int k = 0;

            AdjColl lAdj = new AdjColl(
                                this.mRepOptions.Adjustments.AdjMn);
            BillsColl lBills = new BillsColl(
                                this.mRepOptions.Adjustments.Bills);

            for (int i = 0; i < mRepOptions.Rcpts.Length; i++)
            {
                Rcpt_Mn lRcp = mRepOptions.Rcpts[i];
                abstraction.reporting.iTable aTable = null;
                double mDisAmt = 0;
                double mStxAmt = 0;
                double mEduCess = 0;
                double mTDSAmt = 0;
                // Each receipt uses the billing company named by its own Co_Ctr, so receipts from
                // different companies can be printed in one run.
                Mst_Byl_Co lBylCo = mRepOptions.BylCoCol[lRcp.Co_Ctr];

                // A nonzero LetterPadLines leaves that many empty paragraphs for preprinted paper
                // and, below, skips the printed letterhead.
                if (this.mRepOptions.LetterPadLines != 0)
                {
                    for (int j = 0; j < this.mRepOptions.LetterPadLines; j++)
                    {
                        this.report.AddPara();
                    }
                }

                // Four columns for the heading part: two label/value pairs, with the third column
                // width 0.
                aTable = iTaxRLogic.ConstructDefinedTable(this.report,
                    76, new int[] { 13, 22, 0, 10 },
                    new abstraction.reporting.RHAlignment[4]{
                                                abstraction.reporting.RHAlignment.Left,
                                                abstraction.reporting.RHAlignment.Left,
                                                abstraction.reporting.RHAlignment.Right,
                                                abstraction.reporting.RHAlignment.Right});
                if (mRepOptions.LetterPadLines == 0)
                    CoLetterHead(lBylCo, aTable);

                rowValues = new String[] { "", "R  E  C  E  I  P  T", "", "" };
                rr = this.AddRowToTable(rowValues, aTable, 0, 4);
                rr[1].HAlign = abstraction.reporting.RHAlignment.Center;
                rr.TextStyle = abstraction.reporting.RTextStyle.Underline;

                rowValues = new String[] { "", "", "", "" };
                rr = this.AddRowToTable(rowValues, aTable, 0, 4);

                rowValues = new String[] { "Receipt No.", lRcp.Rcpt_No.ToString(),
                                        "Receipt Date", lRcp.Rcpt_Dt_Str};
                rr = this.AddRowToTable(rowValues, aTable);
                rr[1].HAlign = abstraction.reporting.RHAlignment.Left;
                // Rebuilds the table as a single column, so the narrative and the rows after it
                // take one value each.
                aTable.ConstructColumns(new int[] { 0 },
                    new abstraction.reporting.RHAlignment[] { abstraction.reporting.RHAlignment.Left });
                // Blank spacer row.
                this.AddRowToTable(aTable, 1);

                System.Text.StringBuilder lSbRct = new System.Text.StringBuilder();

                // The client is looked up by the receipt's Cust_Id in the options' client
                // collection.
                Mst_Cly_Off lClient
                    = this.mRepOptions.Clients[lRcp.Cust_Id];

                // The amount here uses the plain default number text, while the signature block
                // below formats it with two decimals.
                lSbRct.Append("Received with thanks from "
                    + lClient.FullNameRespct
                    + " the sum of Rupees "
                    + lRcp.Rcpt_Amt
                    + "/-");

                // Pay_Mode 2 is taken as a cheque and adds its number, bank and, when set, its
                // date; any other value is written as cash.
                if (lRcp.Pay_Mode.Equals(2))
                {
                    lSbRct.Append(" vide cheque # "
                        + lRcp.Chq_No
                        + " drawn on " + lRcp.Bnk_Nm);

                    if (UtilsDate.HasDate(lRcp.Chq_Dt))
                    {
                        lSbRct.Append(" dated " + lRcp.Chq_Dt_Str);
                    }
                }
                else
                {
                    lSbRct.Append(" by Cash");
                }

                AdjColl lAdjRcpCol
                    = lAdj[lRcp];

                // A receipt with no adjustments is worded as wholly an advance.
                if (lAdjRcpCol.Count == 0)
                {
                    lSbRct.Append(" as Advance.");
                }
                else
                {
                    double lTotAdj = 0;
                    double lRctAmt = lRcp.Rcpt_Amt;

                    foreach (var item in lAdjRcpCol)
                    {
                        // Each adjustment is matched to its bill; it is Part payment when the
                        // adjusted amount is below the bill's Tot_Net, otherwise Full.
                        Bill_Mn lBillMn = lBills[item];
                        double lBlAdjAmt = item.BillsTotal;
                        double lTotBill = lBillMn.Tot_Net;

                        lSbRct.Append(" as "
                            + ((lBlAdjAmt < lTotBill)
                            ? "Part" : "Full") + " payment against Bill # ");

                        // A bill serial, when present, is written before the bill number with a
                        // dash.
                        if (!item.Bl_Srl.Equals(""))
                            lSbRct.Append(item.Bl_Srl + "-");

                        // Every bill entry ends with a comma, so the last one is removed after the
                        // loop.
                        lSbRct.Append(
                            item.Bl_No
                            + " Dated "
                            + lBillMn.Bl_Dt.ToString("dd/MM/yyyy")
                            + ",");

                        lTotAdj += lBlAdjAmt;
                    }

                    lSbRct.Remove(lSbRct.Length - 1, 1);

                    // Compares the sum of adjusted amounts with the receipt amount; for example a
                    // receipt of 5000 against adjustments of 3000 and 1500 leaves 500, so the
                    // sentence ends "and balance as Advance."; adjustments totalling 5000 end it
                    // with a full stop.
                    if (lTotAdj < lRctAmt)
                    {
                        lSbRct.Append(" and balance as Advance.");
                    }
                    else
                    {
                        lSbRct.Append(".");
                    }
                }

                rowValues = new String[] { lSbRct.ToString() };
                rr = this.AddRowToTable(rowValues, aTable);

                if (mDisAmt + mStxAmt + mEduCess + mTDSAmt > 0)
                {
                    this.AddRowToTable(aTable, 1);


                    if (mStxAmt > 0)
                    {
                        rowValues = new String[] { "Service Tax - " + mStxAmt.ToString() };
                        rr = this.AddRowToTable(rowValues, aTable);
                    }

                    if (mEduCess > 0)
                    {
                        rowValues = new String[] { "Education Cess - " + mEduCess.ToString() };
                        rr = this.AddRowToTable(rowValues, aTable);
                    }


                    if (mTDSAmt > 0)
                    {
                        rowValues = new String[] { "TDS Deducted - " + mTDSAmt.ToString() };
                        rr = this.AddRowToTable(rowValues, aTable);
                    }

                    if (mDisAmt > 0)
                    {
                        rowValues = new String[] { "Discount - " + mDisAmt.ToString() };
                        rr = this.AddRowToTable(rowValues, aTable);
                    }
                }

                this.AddRowToTable(aTable, 1);
                this.AddRowToTable(aTable, 1);

                // The company name line is right-aligned with its text underlined, above the
                // signature space.
                rowValues = new String[] { "For " + lBylCo.Co_Name + " " };
                rr = this.AddRowToTable(rowValues, aTable);
                rr[0].HAlign = abstraction.reporting.RHAlignment.Right;
                rr[0].Para.Texts[0].TextStyle = abstraction.reporting.RTextStyle.Underline;

                // Rebuilds the table as four columns for the signature block.
                aTable.ConstructColumns(new int[] { 20, 0, 5, 10 },
                                    new abstraction.reporting.RHAlignment[]{
                                                abstraction.reporting.RHAlignment.Left,
                                                abstraction.reporting.RHAlignment.Left,
                                                abstraction.reporting.RHAlignment.Left,
                                                abstraction.reporting.RHAlignment.Left});

                // Three blank rows leave space for a signature.
                rr = this.AddRowToTable(aTable, 4);
                rr = this.AddRowToTable(aTable, 4);
                rr = this.AddRowToTable(aTable, 4);

                // The amount figure is formatted with two decimals, for example "Rs." then the
                // formatted amount and "/-".
                String sPic = "Rs."
                    + FormatHelper.Num2Pic(lRcp.Rcpt_Amt, 2) + "/-";

                rowValues = new String[] { sPic, "(" + lBylCo.Sign_Head + ") ", "", "" };
                rr = this.AddRowToTable(rowValues, aTable, 1, 3);
                rr[1].HAlign = abstraction.reporting.RHAlignment.Right;

                this.AddRowToTable(aTable, 4);

                // PAN line only when the company has one.
                if (UtilsString.HasContent(lBylCo.Pan_No))
                {
                    rowValues = new String[] { "Our PAN # " + lBylCo.Pan_No, "", "", "" };
                    rr = this.AddRowToTable(rowValues, aTable, 0, 4);
                }

                // Cheque receipts, again Pay_Mode 2, carry a note that they depend on the cheque
                // being realised.
                if (lRcp.Pay_Mode.Equals(2))
                {
                    rowValues = new String[] { "Receipt is valid subject to realisation of cheque", "", "", "" };
                    rr = this.AddRowToTable(rowValues, aTable, 0, 4);
                }

                if (UtilsString.HasContent(lRcp.Remarks))
                {
                    rowValues = new String[] { lRcp.Remarks, "", "", "" };
                    rr = this.AddRowToTable(rowValues, aTable, 0, 4);
                }

                // No break after the last receipt. In half-page mode k starts at 0, so the first
                // receipt is followed by two paragraphs, the second by a page break, and so on,
                // giving two receipts per page.
                if ((i + 1) != this.mRepOptions.Rcpts.Length)
                {
                    if (!this.mRepOptions.HalfPage)
                    {
                        this.report.AddPageBreak();
                    }
                    else
                    {
                        if (k++ % 2 == 1)
                        {
                            this.report.AddPageBreak();
                        }
                        else
                        {
                            this.report.AddPara();
                            this.report.AddPara();
                        }
                    }
                }

                // Borders are applied once the table's rows are all added.
                aTable.Borders = abstraction.reporting.RBorders.Left
                               | abstraction.reporting.RBorders.Right
                               | abstraction.reporting.RBorders.Top
                               | abstraction.reporting.RBorders.Bottom;
            }
        }
    }
}
