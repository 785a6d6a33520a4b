/*
 * Builds a pending bill register for one billing company, listing each client's bills dated within
 * the range that still carry a balance. DefineLogic must run first because it fixes mCoCtr and
 * mBylCo, which ConstructContent uses to filter bills and to format bill numbers. ConstructContent
 * filters and sorts the clients, then loops through them. Group subtotals accumulate across
 * clients and are flushed as a row whenever the group id changes. It also writes per-client totals
 * in Client order, an advance line for receipts that are not yet adjusted, a final group subtotal
 * and a grand balance total. Each bill's TotalSetoff is overwritten from the adjustments before
 * its Balance is read.
 */
using System.Collections.Generic;
using System.Linq;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Reports;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Library;
using BrileNex.eTds0910.Library;
using abstraction.reporting;

namespace BrileNex.Billg0910.Reports
{
    //-------------------------------------------------------------------
    internal class RepPndgBylReg : iTaxRLogic
    {
        private iRow rr;
        private string[] rValues;
        private RoPndgReg mRepOptions = null;
        private BillsColl mBillsColl = new BillsColl();
        private RcptsColl mRcptsColl = new RcptsColl();
        private AdjColl mAdjColl = new AdjColl();
        private Mst_Byl_Co mBylCo = null;

        /// <summary>
        /// -1 means no company has been chosen yet; DefineLogic replaces it before ConstructContent
        /// runs.
        /// </summary>
        private long mCoCtr = -1;
        //-------------------------------------------------------------------
        #region Constructor
        //-------------------------------------------------------------------
        internal RepPndgBylReg(RoPndgReg pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
            mBillsColl.AddRange(mRepOptions.BillInfo.BylMn);
            mRcptsColl.AddRange(mRepOptions.Adjustments.Rcpts);
            mAdjColl.AddRange(mRepOptions.Adjustments.AdjMn);
        }
        #endregion
        //-------------------------------------------------------------------
        public override void DefineLogic()
        {
            #region Common Headings
            // An option value of -1 selects the first company in the collection; any other value
            // is used as the company counter directly.
            mCoCtr = mRepOptions.BlPR_CoCtr == -1 ? mRepOptions.BylCoColl.Get1stCo().Co_Ctr : mRepOptions.BlPR_CoCtr;
            mBylCo = mRepOptions.BylCoColl[mCoCtr];
            string repHeader = mBylCo.Co_Name;
            string[] repSubHeader = new string[] { "PENDING BILL REGISTER", "( From " + mRepOptions.BlPR_DtFrom_Str + " To " + mRepOptions.BlPR_DtTo_Str + " )" };

            ConstructCommonHeader(repHeader, repSubHeader);
            #endregion

            #region Content
            ConstructContent();
            #endregion
        }
        //-------------------------------------------------------------------
        internal void ConstructContent()
        {
            // These four hold the running totals for the current group. They are zeroed only when
            // a group subtotal row is written.
            double repGrp_Bill = 0;
            double repGrp_Receipt = 0;
            double repGrp_Adjusted = 0;
            double repGrp_Balance = 0;

            // The grand total sums only balances, across every group, and is printed once at the
            // end.
            double grandTotalBalanceOfTheCoCtr = 0;

            bool isGroupHeaderPrinted = false;

            int[] widths = new int[] { 7, 12, 40, 10, 10, 8, 10 };
            RHAlignment[] alignments = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right };
            iTable table = ConstructDefinedTable(report, 110, widths, alignments);

            BylPRHdg(table);

            Dictionary<long, Mst_Cly_Group> dicGroups = mRepOptions.ClientGroupHelper.DicGroups;
            Dictionary<long, Mst_Cly_Off> dicClients = mRepOptions.ClientGroupHelper.DicClients;

            ClientColl clients = new ClientColl(mRepOptions.ClientGroupHelper.Clients);
            // Filters are to be applied
            if (mRepOptions.BlPR_ClyGrp == eRepAllPartic.Partic)
            {
                switch (mRepOptions.BlPR_Order)
                {
                    case eRepBillOrder.Client:
                        Mst_Cly_Off cl = clients[mRepOptions.ClientId];
                        clients = new ClientColl();
                        clients.Add(cl);
                        break;
                    case eRepBillOrder.Group:
                        if (mRepOptions.BlPR_GroupId != -1)
                        {
                            clients = clients.FilterByGroupId(mRepOptions.BlPR_GroupId);
                        }
                        clients.SortByGroupCd(dicGroups);
                        break;
                }
            }
            else
            {
                switch (mRepOptions.BlPR_Order)
                {
                    case eRepBillOrder.Group:
                        clients.SortByGroupCd(dicGroups);
                        break;
                    case eRepBillOrder.Client:
                    default:
                        clients.SortByCustCd();
                        break;
                }
            }

            string prevGroupCd = string.Empty;

            // The previous group id is seeded from the first client so that no break fires before
            // any data. An empty list leaves it at -1, which also suppresses the final group
            // break.
            Mst_Cly_Off tmpCly = clients.Count > 0 ? clients[0] : null;
            long prevGrpId = tmpCly != null ? tmpCly.Grp_Id : -1;

            foreach (Mst_Cly_Off cly in clients)
            {
                if (cly.Grp_Id != prevGrpId)
                {
                    #region CONSTRUCT NEW REPORT
                    // A subtotal row is written only if some group total is nonzero. Writing it
                    // resets the totals and clears isGroupHeaderPrinted so the next group gets its
                    // own header line.
                    if (repGrp_Bill != 0 || repGrp_Receipt != 0 || repGrp_Adjusted != 0 || repGrp_Balance != 0)
                    {
                        rValues = new string[] { "", "", "", FormatHelper.Num2Pic(repGrp_Bill, 1), FormatHelper.Num2Pic(repGrp_Receipt, 1), FormatHelper.Num2Pic(repGrp_Adjusted, 1), FormatHelper.Num2Pic(repGrp_Balance, 1) };
                        rr = AddRowToTable(rValues, table);
                        rr[3].TotalCell = RTotals.Total1;
                        rr[4].TotalCell = RTotals.Total1;
                        rr[5].TotalCell = RTotals.Total1;
                        rr[6].TotalCell = RTotals.Total1;

                        // The group subtotal rows use a minimum-lines value of 8 here and 5 at the
                        // final break.
                        rr.PageBreakUnlessMinLines = 8;
                        repGrp_Bill = repGrp_Receipt = repGrp_Adjusted = repGrp_Balance = 0;
                        prevGrpId = cly.Grp_Id;
                        isGroupHeaderPrinted = false;
                    }
                    else
                    {
                        prevGrpId = cly.Grp_Id;
                    }
                    #endregion
                }

                BillsColl bylsColl = mBillsColl.FilterByCustId(cly.Cust_Id);
                BillsColl bylsCollFiltered = null;

                #region Checking for the serial codes from the user selections
                // The literal "All" means no serial filter; any other code keeps only bills with
                // that serial.
                if (mRepOptions.Srl_Code != "All")
                {
                    bylsCollFiltered = bylsColl.FilterBySrl(mRepOptions.Srl_Code);
                }
                else
                {
                    bylsCollFiltered = bylsColl;
                }
                #endregion

                // Take care : Don't check with bylsColl
                if (bylsCollFiltered.Count == 0)
                {
                    // A client skipped here leaves prevGroupCd untouched, so the group label stays
                    // pending for the next client.
                    continue;
                }

                Mst_Cly_Group grp = null;
                dicGroups.TryGetValue(cly.Grp_Id, out grp);
                // The group label is "code-name", and it is empty when the client's group is
                // unknown.
                string grpCd = grp != null ? grp.Grp_Code + "-" + grp.Grp_Name : string.Empty;
                string grpCodeToDisplay = grpCd;
                string cityName = cly.Cust_Cd + "-" + cly.FullName;

                // If the label matches the last one used, it is blanked so consecutive clients of
                // the same group show it only once.
                if (prevGroupCd == grpCd)
                {
                    grpCodeToDisplay = "";
                }
                else
                {
                    prevGroupCd = grpCd;
                }

                double clientBillAmt = 0;
                double clientRcptAmt = 0;
                double clientAdjsAmt = 0;
                double clientBalanceAmt = 0;
                double rcpt_Advance = 0;

                // This flag makes the advance calculation run once per client, on the first bill
                // that falls inside the date range.
                bool isTheFirstDetailLineOfTheClient = true;

                // Only bills of the selected company are kept; the -1 check matters only if
                // DefineLogic has not set the counter.
                if (mCoCtr != -1)
                {
                    bylsCollFiltered = bylsCollFiltered.FilterByCoCtr(mCoCtr);
                }

                if (mRepOptions.BlPR_Srl == eRepAllPartic.Partic)
                {
                    bylsCollFiltered = bylsCollFiltered.FilterBySrl(mRepOptions.Srl_Code);
                }

                bylsCollFiltered.SortByClientCd(dicClients);

                foreach (Bill_Mn byl in bylsCollFiltered)
                {
                    // The range includes DateFrom and excludes Calculated_DtTo, which is DateTo
                    // plus one day. With DateTo of 31 Mar, a bill at any time on 31 Mar is kept
                    // and one on 1 Apr is skipped.
                    if (!(byl.Bl_Dt >= mRepOptions.DateFrom && byl.Bl_Dt < mRepOptions.Calculated_DtTo))
                    {
                        continue;
                    }

                    if (isTheFirstDetailLineOfTheClient)
                    {
                        isTheFirstDetailLineOfTheClient = false;

                        // The advance is the client's receipts for this bill's company minus the
                        // receipt portions already used by adjustments linked to those receipts.
                        // For example, receipts of 10000 with 7500 adjusted give an advance of
                        // 2500.
                        RcptsColl rcptsColl = mRcptsColl.FilterByClientId(byl.Cust_Id);
                        rcptsColl = rcptsColl[byl.Co_Ctr];

                        AdjColl ajdsColl = mAdjColl[rcptsColl.ToArray()];

                        rcpt_Advance = rcptsColl.Total - ajdsColl.RcptsTotal;
                    }

                    double rcptAmt = 0;
                    double adjsAmt = 0;

                    // TotalSetoff is set from this bill's adjustments before Balance is checked.
                    // Bills with a zero balance are skipped and add nothing to any total.
                    byl.TotalSetoff = mAdjColl[byl].BillsTotal;
                    if (byl.Balance == 0)
                    {
                        continue;
                    }

                    #region GroupBy case need Partial Header
                    // In Group order the group label is written as its own row only once per
                    // group, before that group's first printed bill, and it is underlined only
                    // when the label is not blank.
                    if (!isGroupHeaderPrinted && mRepOptions.BlPR_Order == eRepBillOrder.Group)
                    {
                        rValues = new string[] { grpCodeToDisplay, "", "", "", "", "", "" };
                        rr = AddRowToTable(rValues, table, 0, rValues.Length - 1);
                        if (UtilsString.HasContent(grpCodeToDisplay))
                        {
                            rr.Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.SingleLine, '-');
                        }
                        isGroupHeaderPrinted = true;
                    }
                    #endregion

                    AdjColl repAdjs = mAdjColl[byl];

                    // The bill number is wrapped in the chosen company's prefix and suffix, not
                    // those of the bill's own company.
                    string repData2 = mBylCo.Prefix + byl.Srl_BillNo + mBylCo.Sufix;
                    double repData5_TdsOnAdjustment = repAdjs.AdjstdTds_Total;

                    // Receipt and TDS cells print blank when they are zero, while the bill and
                    // balance cells always show a number.
                    rValues = new string[] { byl.Bl_ShortFinYr, repData2, cityName, FormatHelper.Num2Pic(byl.Tot_Net, 1), FormatHelper.Num2Pic(repAdjs.RcptsTotal, 1, eZeroStyle.Blank), FormatHelper.Num2Pic(repData5_TdsOnAdjustment, 1, eZeroStyle.Blank), FormatHelper.Num2Pic(byl.Balance, 1) };

                    repGrp_Bill = repGrp_Bill + byl.Tot_Net;
                    repGrp_Receipt = repGrp_Receipt + repAdjs.RcptsTotal;
                    repGrp_Adjusted = repGrp_Adjusted + repData5_TdsOnAdjustment;
                    repGrp_Balance = repGrp_Balance + byl.Balance;

                    grandTotalBalanceOfTheCoCtr = grandTotalBalanceOfTheCoCtr + byl.Balance;

                    rr = AddRowToTable(rValues, table);

                    // The second line carries the bill date. In Client order it puts the group
                    // label under the client name; Group order leaves that cell empty because the
                    // group has its own header row.
                    rValues = new string[] { "", byl.Bl_Dt_Str, mRepOptions.BlPR_Order == eRepBillOrder.Group ? "" : grpCodeToDisplay, "", "", "", "" };

                    rr = AddRowToTable(rValues, table);

                    // Blanking these means the client's name and group appear only on the client's
                    // first bill line.
                    cityName = "";
                    grpCodeToDisplay = "";

                    #region Client totals

                    rcptAmt = repAdjs.RcptsTotal;
                    adjsAmt = repData5_TdsOnAdjustment;

                    clientBillAmt = clientBillAmt + byl.Tot_Net;
                    clientRcptAmt = clientRcptAmt + rcptAmt;
                    clientAdjsAmt = clientAdjsAmt + adjsAmt;
                    clientBalanceAmt = clientBalanceAmt + byl.Balance;
                    #endregion
                }

                // A label that was never printed is left for the next client in the run.
                if (UtilsString.HasContent(grpCodeToDisplay))
                {
                    prevGroupCd = string.Empty;
                }

                // Per-client totals appear only in Client order, and only when at least one of the
                // four sums is nonzero.
                if (mRepOptions.BlPR_Order == eRepBillOrder.Client)
                {
                    if (clientBillAmt != 0 || clientRcptAmt != 0 || clientAdjsAmt != 0 || clientBalanceAmt != 0)
                    {
                        rValues = new string[] { "", "", "", FormatHelper.Num2Pic(clientBillAmt, 1), FormatHelper.Num2Pic(clientRcptAmt, 1), FormatHelper.Num2Pic(clientAdjsAmt, 1), FormatHelper.Num2Pic(clientBalanceAmt, 1) };
                        rr = AddRowToTable(rValues, table);
                        rr[3].TotalCell = RTotals.Total1;
                        rr[4].TotalCell = RTotals.Total1;
                        rr[5].TotalCell = RTotals.Total1;
                        rr[6].TotalCell = RTotals.Total1;
                    }
                }

                // The advance line appears only for a positive advance and uses a separate total
                // mark, Total2, from the bill columns.
                if (rcpt_Advance > 0)
                {
                    rValues = new string[] { "", "", "Advances to be Settled ===>", "", "", "", FormatHelper.Num2Pic(rcpt_Advance, 1) };
                    rr = AddRowToTable(rValues, table);
                    rr[6].TotalCell = RTotals.Total2;
                }
            }
            // The last group never meets a group change inside the loop, so its subtotal is
            // written here.
            if (prevGrpId != -1)
            {
                #region FINAL GROUP BREAK
                if (repGrp_Bill != 0 || repGrp_Receipt != 0 || repGrp_Adjusted != 0 || repGrp_Balance != 0)
                {
                    rValues = new string[] { "", "", "", FormatHelper.Num2Pic(repGrp_Bill, 1), FormatHelper.Num2Pic(repGrp_Receipt, 1), FormatHelper.Num2Pic(repGrp_Adjusted, 1), FormatHelper.Num2Pic(repGrp_Balance, 1) };
                    rr = AddRowToTable(rValues, table);
                    rr[3].TotalCell = RTotals.Total1;
                    rr[4].TotalCell = RTotals.Total1;
                    rr[5].TotalCell = RTotals.Total1;
                    rr[6].TotalCell = RTotals.Total1;

                    rr.PageBreakUnlessMinLines = 5;
                }
                #endregion
            }
            if (grandTotalBalanceOfTheCoCtr != 0)
            {
                rValues = new string[] { "", "", "G r a n d     T o t a l", "", "", "", FormatHelper.Num2Pic(grandTotalBalanceOfTheCoCtr, 1) };
                rr = AddRowToTable(rValues, table);
                rr[6].TotalCell = RTotals.Total3;
            }

            table.TextSize = RTextSize.Small;
        }
        //-------------------------------------------------------------------
        private void BylPRHdg(iTable iTbl)
        {
            // Cells 0 to 5 are then given the second heading text. In Group order the client
            // column gets no "& Group" text because groups are shown as header rows.
            string[] headValues = new string[] { "Finacl.", "Bill-Number", "Client's Name", "Bill", "Receipt", "Adjusted", "Balance" };
            iRow rr = AddRowToTable(headValues, iTbl);
            rr[0].Text = "Year";
            rr[1].Text = "& Bill-Date";
            rr[2].Text = mRepOptions.BlPR_Order == eRepBillOrder.Group ? "" : "  & Group";
            rr[3].Text = "Amount";
            rr[4].Text = "Amount";
            rr[5].Text = "+ Tds";
            rr.Borders = RBorders.All;
        }
    }
}
