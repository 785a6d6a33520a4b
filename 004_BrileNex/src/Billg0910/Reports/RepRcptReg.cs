/*
 * Builds a receipt register report: a company header with the date range, a bordered two-line
 * column heading, then one row per receipt whose date falls in the chosen range. DefineLogic first
 * settles which billing company is used and then picks one of two layouts. ConstructContentA lists
 * that company's receipts in a single run. ConstructContentO walks a list of clients (one client,
 * one group sorted by customer code, or every client) and prints each client's receipts with a
 * Total row, then adds a Grand Total. PrintRcptRow does the date filtering and row output for both
 * layouts and returns the amount it summed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BrileNex.Apps0910.Library;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Library;
using BrileNex.ITax0910.Reports;
using BrileNex.ITax0910.Data;

namespace BrileNex.Billg0910.Reports
{
    class RepRcptReg : iTaxRLogic
    {
        private RoRcptReg mRepOptions = null;

        /// <summary>
        /// Every receipt from the options' RcptInfo, copied once in the constructor; the content
        /// methods narrow it by company and client and never change it.
        /// </summary>
        private RcptsColl mRcptsColl = new RcptsColl();

        private Mst_Byl_Co mBylCo = null;
        /// <summary>
        /// Stays -1 until DefineLogic resolves it, so the content methods must run after
        /// DefineLogic.
        /// </summary>
        private long mCoCtr = -1;

        /// <summary>
        /// Scratch row and its values, shared by every method here; each AddRowToTable call
        /// overwrites them, so they only hold the row just added.
        /// </summary>
        private abstraction.reporting.iRow rr;
        private String[] rValues;

        /// <summary>
        /// Six column widths, in the same order as the six values of every row: serial, receipt
        /// number, date, client name, payment mode and amount.
        /// </summary>
        private int[] iKSz = { 3, 7, 10, 0, 4, 11 };
        private abstraction.reporting.RHAlignment[] lrc = new abstraction.reporting.RHAlignment[] { abstraction.reporting.RHAlignment.Right, abstraction.reporting.RHAlignment.Right, abstraction.reporting.RHAlignment.Center, abstraction.reporting.RHAlignment.Left, abstraction.reporting.RHAlignment.Left, abstraction.reporting.RHAlignment.Right };

        internal RepRcptReg(RoRcptReg pOptions) : 
            base(pOptions)
        {
            mRepOptions = pOptions;
            mRcptsColl.AddRange(this.mRepOptions.RcptInfo.RcptMn);
        }

        public override void DefineLogic()
        {
            // A BlRR_CoCtr of -1 means "no company chosen" and falls back to the first company;
            // for example -1 with a first company whose Co_Ctr is 2 gives 2, while a chosen 5
            // stays 5.
            this.mCoCtr = this.mRepOptions.BlRR_CoCtr == -1 ?
                                                    this.mRepOptions.BylCoColl.Get1stCo().Co_Ctr
                                                    : this.mRepOptions.BlRR_CoCtr;
            mBylCo = mRepOptions.BylCoColl[this.mCoCtr];

            String CoNm = mBylCo.Co_Name;
            // The subtitle shows the From and To dates as the user typed them in the options;
            // filtering itself uses DateFrom and CalculatedDateTo.
            String[] ConSub ={	"RECEIPT REGISTER  : From " 
								    + this.mRepOptions.BlRR_DtFrom_Str 
									+ " To " 
									+ this.mRepOptions.BlRR_DtTo_Str
							};

            this.ConstructCommonHeader(CoNm, ConSub);

            // All gives one flat list with a single Total row; any other order gives per-client
            // blocks followed by a Grand Total.
            if (this.mRepOptions.BlRR_Order == eRepBillOrder.All)
                ConstructContentA();
            else
                ConstructContentO();
        }

        internal void ConstructContentA()
        {
            abstraction.reporting.iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, 78, iKSz, lrc);


            RctRegHdg(iTbl);

            RcptsColl lRcpts = mRcptsColl;

            // When a company counter is set, the indexer narrows the receipts to that company
            // before printing.
            if (this.mCoCtr != -1)
            {
                lRcpts = mRcptsColl[this.mCoCtr];
            }

            PrintRcptRow(lRcpts.ToArray(), iTbl);
        }

        internal void ConstructContentO()
        {
            Double lGrandTot = 0;
            abstraction.reporting.iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, 78, iKSz, lrc);

            RctRegHdg(iTbl);

            // Copies the helper's clients so the Client and Group cases can replace or filter the
            // list without touching the helper.
            ClientColl lClients 
                = new ClientColl(this.mRepOptions.ClientGroupHelper.Clients);

            if (this.mRepOptions.BlRR_Order != eRepBillOrder.All)
            {
                switch (this.mRepOptions.BlRR_Order)
                {
                    case eRepBillOrder.Client:
                        // Client order reduces the list to the single client with ClientId.
                        Mst_Cly_Off lClient = lClients[this.mRepOptions.ClientId];
                        lClients = new ClientColl();
                        lClients.Add(lClient);
                        break;
                    case eRepBillOrder.Group:
                        // Group order keeps the group's clients and sorts them by customer code,
                        // so client blocks print in that order.
                        lClients = lClients.FilterByGroupId(this.mRepOptions.GroupId);
                        lClients.SortByCustCd();
                        break;
                }
            }

            RcptsColl lClientRcptsColl;
            foreach (var item in lClients)
            {
                // For each client, first narrows to the chosen company, then to that client's
                // receipts; a client with no receipts in the range adds no rows and 0 to the
                // total.
                lClientRcptsColl = (this.mCoCtr != -1 ? this.mRcptsColl[this.mCoCtr] : this.mRcptsColl)
                                     .FilterByClientId(item.Cust_Id);

                lGrandTot += PrintRcptRow(lClientRcptsColl.ToArray(), iTbl);
            }

            // The grand total is the sum of the per-client totals returned by PrintRcptRow; this
            // row is added even when that sum is 0.
            this.rValues = new String[] { "", "", "", "G r a n d    T o t a l", 
                                                "", FormatHelper.Num2Pic(lGrandTot,2)};
            rr = AddRowToTable(rValues, iTbl);
            rr[5].TotalCell = abstraction.reporting.RTotals.Grand;
        }

        /// <summary>
        /// Adds one row per receipt inside the date range, then a Total row if at least one was
        /// added, and returns that total. The serial number restarts at 1 on each call, so in
        /// client order it counts within each client.
        /// </summary>
        private double PrintRcptRow(Rcpt_Mn[] pRcpts, abstraction.reporting.iTable iTbl)
        {
            Boolean RctFlg = false;
            Double Amount; Double RcAmt = 0;
            String CstNm, sRcPm;
            int CstCtr = 1;

            // Passes the client dictionary and these receipts to AssignCustDetails before the loop
            // reads each receipt's Cust_Nm.
            Mst_Cly_Off.AssignCustDetails(
                    this.mRepOptions.ClientGroupHelper.DicClients, pRcpts);

            foreach (Rcpt_Mn item in pRcpts)
            {
                // Keeps a half-open range: CalculatedDateTo is one day after DateTo, so a receipt
                // dated 31/03 at any time of day is kept when DateTo is 31/03, and one dated 01/04
                // is skipped.
                if (item.Rcpt_Dt < this.mRepOptions.DateFrom ||
                            item.Rcpt_Dt >= this.mRepOptions.CalculatedDateTo)
                    continue;

                CstNm = item.Cust_Nm;
                RctFlg = true;
                Amount = item.Rcpt_Amt;
                RcAmt += Amount;

                // Pay_Mode 1 prints as Cash; any other value prints as Chq.
                sRcPm = (item.Pay_Mode == 1) ? "Cash" : "Chq";

                this.rValues = new String[] 
                        { CstCtr++.ToString(), item.Rcpt_No.ToString(), item.Rcpt_Dt_Str, CstNm, sRcPm, FormatHelper.Num2Pic(Amount, 2) };
                rr = AddRowToTable(rValues, iTbl);

                CstNm = "";
            }

            // No Total row when no receipt passed the date filter; the method then returns 0.
            if (RctFlg)
            {
                this.rValues = new String[] 
                        { "", "", "", "T o t a l", "", FormatHelper.Num2Pic(RcAmt, 2) };
                rr = AddRowToTable(rValues, iTbl);

                rr[5].TotalCell = abstraction.reporting.RTotals.Total;
            }

            return RcAmt;
        }

        private void RctRegHdg(abstraction.reporting.iTable iTbl)
        {


            // Heading is one row whose cells get a second word set afterwards (Srl/No.,
            // Receipt/Number, Receipt/Date, Csh//Chq., Receipt/Amount); the client name cell gets
            // only one.
            rValues = new String[] { 
                                    "Srl", 
                                    "Receipt", 
                                    "Receipt", 
                                    "Client's Name", 
                                    "Csh/", 
                                    "Receipt"};
            rr = AddRowToTable(rValues, iTbl);
            rr[0].Text = "No.";
            rr[1].Text = "Number";
            rr[2].Text = "Date";

            rr[4].Text = "Chq.";
            rr[5].Text = "Amount";

            rr.Borders = abstraction.reporting.RBorders.All;
        }
    }
}
