/*
 * Builds a reminder letter about outstanding fees, addressed either to one client or to the
 * clients of a group. DefineLogic picks the billing company, then ConstructContent walks the
 * selected clients. The first client that has a bill or a receipt triggers TopPart, which writes
 * the letter head, address block, salutation, reference, subject and column headings once. Each
 * client then gets its own table with one row per unpaid bill and, when the running receipt total
 * is positive, the receipts not yet set off. Totals build up across all clients into one closing
 * outstanding figure, followed by the sign-off. TopPart must run before the per-client tables
 * because in group order it widens the shared page width.
 */
namespace BrileNex.Billg0910.Reports
{
    #region using

    using System;
    using BrileNex.Apps0910.Library;
    using BrileNex.ITax0910.Data;
    using BrileNex.ITax0910.Reports;
    using BrileNex.Billg0910.Data;
    
    using abstraction.reporting;
    using abstraction.reporting.pdfsharp;

    using BrileNex.Billg0910.Library;
    #endregion

    internal class RepRmndrLttr : iTaxRLogic
    {
        #region variables

        /// <summary>
        /// Row most recently added; every method reuses it to style or fill the row it has just
        /// created.
        /// </summary>
        iRow   rr;
        string[] rValues;

        /// <summary>
        /// Width of the bill tables. TopPart raises it to 90 in group order, and the per-client
        /// tables built afterwards in ConstructContent use that value.
        /// </summary>
        int    iPgWdth = 70;
        /// <summary>
        /// Column widths and alignments for the five-column client layout (year, bill number, date,
        /// bill amount, receipt amount). The G arrays serve the six-column group layout, which adds
        /// a client name column.
        /// </summary>
        int[]  iKSzC = { 8, 0, 10, 15, 15 };
        int[]  iKSzG = { 7, 0, 12, 10, 12, 12 };
        RHAlignment[] lrcC = { RHAlignment.Left, RHAlignment.Left, RHAlignment.Center, RHAlignment.Right, RHAlignment.Right };
        RHAlignment[] lrcG = { RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Center, RHAlignment.Right, RHAlignment.Right };
        
        RoRmndrLttr     mRepOptions = null;
        /// <summary>
        /// The constructor copies bills, receipts and adjustments in once. The adjustment
        /// collection is later indexed by a bill, a receipt or an array of receipts to get set-off
        /// totals.
        /// </summary>
        BillsColl       mBillsColl  = new BillsColl();
        RcptsColl       mRcptsColl = new RcptsColl();
        AdjColl         mAdjColl=new AdjColl();

        /// <summary>
        /// Billing company counter resolved in DefineLogic; it holds -1 only until then.
        /// </summary>
        long            mCoCtr = -1;
        #endregion

        //---------------------------------------------------------------------
        internal RepRmndrLttr(RoRmndrLttr pOptions)
            : base(pOptions)
        {
            // The constructor only gathers data; the company and client lists are not read until
            // DefineLogic runs.
            mRepOptions = pOptions;
            mBillsColl.AddRange(mRepOptions.BillInfo.BylMn);

            mRcptsColl.AddRange(mRepOptions.Adjustments.Rcpts);
            mAdjColl.AddRange(mRepOptions.Adjustments.AdjMn);
        }
        public override void DefineLogic()
        {
            // A stored counter of -1 means no company was chosen, so the counter of the
            // collection's first company is used instead.
            mCoCtr = mRepOptions.BlFRL_CoCtr == -1 ? mRepOptions.BylCoColl.Get1stCo().Co_Ctr : mRepOptions.BlFRL_CoCtr;
            
            ConstructContent();
        }
        //---------------------------------------------------------------------
        private void LetterHd(iTable iTbl, Mst_Byl_Co drBCoMst)
        {
            // On plain paper the company letterhead is printed; otherwise blank rows leave room
            // for a preprinted pad.
            if (mRepOptions.BlFRL_Page == eRepPage.PlainPaper)
            {
                CoLetterHead(drBCoMst, iTbl);
            }
            else
            {
                int iLin = mRepOptions.LetterPadLines;
                // A setting of 0 falls back to 8 blank lines, so a pad letter does not start at
                // the very top.
                iLin = iLin == 0 ? 8 : iLin;
                for (int ilp = 0; ilp < iLin; ilp++)
                {
                    AddRowToTable(iTbl, 1);
                }
            }
        }
        //---------------------------------------------------------------------
        private iTable TopPart(Mst_Byl_Co  drBCoMst,Mst_Cly_Off drCo)
        {
            int[] iKSz;
            RHAlignment[] lrc;
            
            string sNm = drCo.FullName;
            // Single-column table that holds the letter head and the address block.
            iTable iTbl = ConstructDefinedTable(report, 70, new int[] { 0 }, new RHAlignment[] { RHAlignment.Left });
            LetterHd(iTbl, drBCoMst);
            
            // Switches to two columns so the "To," line can carry the reminder date right-aligned.
            iTbl.ConstructColumns(new int[] { 0, 15 },new RHAlignment[] { RHAlignment.Left, RHAlignment.Right });
            
            rr=AddRowToTable(iTbl, 2);  // plain line
            this.rValues = new string[] { "To,"      ,mRepOptions.BlFRL_RmndrDt_Str };
            rr=AddRowToTable(rValues, iTbl);

            // In client order the address block uses the client's name, billing address and pin.
            if (mRepOptions.BlFRL_Order == eRepBillOrder.Client)
            {   // to, Client name
                rr[0].Text = drCo.FullName;
                
                rr[0].Text = drCo.Bill_Addrs;
                rr[0].Text = drCo.Bill_Pin;
                iKSz = iKSzC;
                lrc = lrcC;
            }
            else
            {   // if group, try retrieving group name and address
                Mst_Cly_Group drG=null;
                // In group order the group's name and address are used only when the group id is
                // found; otherwise the row keeps just "To,".
                if(mRepOptions.ClientGroupHelper.DicGroups.TryGetValue(drCo.Grp_Id,out drG))
                {
                    rr[0].Text = drG.Grp_Name;
                    rr[0].Text = drG.Grp_Addrs;
                }
                iKSz  = iKSzG;
                lrc = lrcG;
                // The group table has an extra column, so the page width grows, and the field
                // keeps this value for later tables.
                iPgWdth = 90;
            }

            // Back to one column for the salutation, reference and subject lines.
            iTbl.ConstructColumns(new int[]{0},new RHAlignment[]{ RHAlignment.Left});
            rr = AddRowToTable(iTbl, 1);  // plain line
            this.rValues = new string[] { "Dear Sirs," };
            rr=AddRowToTable(rValues, iTbl);        // Dear Sirs
            this.rValues= new string[] { "Ref : Outstanding Fees" };
            rr = AddRowToTable(rValues, iTbl);        // reference
            rr[0].HAlign=RHAlignment.Center;
            
            rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single);
            rr = AddRowToTable(iTbl, 1);  // plain line

            // The subject text comes from the billing company record.
            sNm = drBCoMst.Rem_Subj;
            this.rValues = new string[] { sNm };
            rr=AddRowToTable(rValues, iTbl);        // subject

            // This new table, in the layout chosen above, receives only the column heading row;
            // bill rows go into the per-client tables built by ConstructContent.
            iTbl = ConstructDefinedTable(report, iPgWdth, iKSz, lrc);
            
            if (mRepOptions.BlFRL_Order == eRepBillOrder.Client)
            {
                this.rValues = new string[] { "Fin.Year", "Bill-Number", "Bill-Date", "Bill-Amount", "Receipt-Amount" };
                rr = AddRowToTable(rValues, iTbl);
            }
            else
            {
                this.rValues = new string[] { "Fin.Yr.", "Client's Name", "Bill-Number", "Bill-Date", "Bill-Amount","Receipt-Amt."};
                rr = AddRowToTable(rValues, iTbl);
                iTbl.TextSize = RTextSize.Small;
            }
            rr.Borders = RBorders.DataBoxDoubleLeft;

            return iTbl;
        }
        //---------------------------------------------------------------------
        internal void ConstructContent()
        {
            // Stays null when no client passes the filter, which the final else branch checks.
            iTable iTbl = null;
            // Records whether any bill or advance row was written; it decides between writing the
            // closing totals and hiding the table.
            bool bTRws = false;

            bool bLtrHd = false;
            // dBlTot, dBlStl and dRcptsTot keep running across every client, so the closing total
            // covers the whole letter.
            double dBlvTot, dBlvSttl, dBlTot = 0, dBlStl = 0, dRcptsTot=0;
            
            Mst_Byl_Co drCoBMst = mRepOptions.BylCoColl[mCoCtr];
            
            ClientColl dtC = new ClientColl(mRepOptions.ClientGroupHelper.Clients);
            
            // Client order narrows the list to the one chosen client, and group order keeps that
            // group's clients sorted by customer code. Any other order keeps every client.
            if (mRepOptions.BlFRL_Order == eRepBillOrder.Client)
            {
                Mst_Cly_Off drClnt = dtC[mRepOptions.ClientId];
                dtC = new ClientColl();
                dtC.Add(drClnt);
            }
            else if (mRepOptions.BlFRL_Order == eRepBillOrder.Group)
            {
                dtC = dtC.FilterByGroupId(mRepOptions.GroupId);
                dtC.SortByCustCd();
            }

            foreach(Mst_Cly_Off drC in dtC)
			{
				BillsColl aBylMn=null;
				// Bills are filtered by company only when there are several master billing
				// companies and one was chosen. Otherwise all of the client's bills up to DateTo
				// are taken.
				if (mRepOptions.BillInfo.MasterBillCo.Length==1 || (mRepOptions.BillInfo.MasterBillCo.Length>1 && mRepOptions.BlFRL_CoCtr==-1))
                {
                    aBylMn = mBillsColl.FilterByCustIdDt(drC.Cust_Id, mRepOptions.DateTo);
                }
                else
                {
                    aBylMn = mBillsColl.FilterByCoCtrCustIdDt(mRepOptions.BlFRL_CoCtr, drC.Cust_Id, mRepOptions.DateTo);
                }
				
				// A client without bills is still included when it holds receipts for the chosen
				// company; only a client with neither is skipped.
				if (aBylMn.Count == 0)
				{
                    RcptsColl aRcptColl = mRcptsColl.FilterByClientId(drC.Cust_Id)[mRepOptions.BlFRL_CoCtr];
                    if(aRcptColl.Count == 0)
						continue;
				}

             	bool bRcn = true;
                RcptsColl aRcptColl1 = new RcptsColl();
                // The header part is written once, for the first client that passes the filter.
                if (!bLtrHd)
                {
                    bLtrHd = true;
                    iTbl=TopPart(drCoBMst,drC);  // display this part only once
                }

                // Each client gets its own table in the layout for the current order, using the
                // page width that TopPart may have changed.
                if (mRepOptions.BlFRL_Order == eRepBillOrder.Client)
                {
                    iTbl = ConstructDefinedTable(report, iPgWdth, iKSzC, lrcC);
                }
                else
                {
                    iTbl = ConstructDefinedTable(report, iPgWdth, iKSzG, lrcG);
                    iTbl.TextSize = RTextSize.Small;
                }

                foreach (Bill_Mn drBM in aBylMn.ToArray())
				{
                    // The set-offs for this bill are looked up and stored on the bill before its
                    // balance is read.
                    AdjColl aCol = mAdjColl[drBM];
                    drBM.TotalSetoff  = aCol.BillsTotal;

					dBlvTot  = drBM.Tot_Net;
					dBlvSttl = aCol.BillsTotal;
                    // Only bills with a non-zero balance are listed and counted. For example, a
                    // listed bill with Tot_Net 1000 and 400 set off adds 1000 to dBlTot and 400 to
                    // dBlStl.
                    if (drBM.Balance != 0)
                    {
                        dBlTot += dBlvTot;
                        dBlStl += dBlvSttl;
                        bTRws = true;

                        // The client layout shows the bill number with the company prefix and
                        // suffix; the group layout shows the bare serial number.
                        string sBNm = drCoBMst.Prefix + drBM.Srl_BillNo + drCoBMst.Sufix;

                        if (mRepOptions.BlFRL_Order == eRepBillOrder.Client)
                        {
                            this.rValues = new string[] { drBM.Bl_ShortFinYr, 
                            sBNm, 
                            drBM.Bl_Dt_Str,
                            FormatHelper.Num2Pic(dBlvTot, 2), 
                            FormatHelper.Num2Pic(dBlvSttl, 2) };
                        }
                        else
                        {
                            this.rValues = new string[] { drBM.Bl_ShortFinYr,
                                                          drC.FullName,
                                                          drBM.Srl_BillNo,
                                                          drBM.Bl_Dt_Str,
                                                          FormatHelper.Num2Pic(dBlvTot, 2), 
                                                          FormatHelper.Num2Pic(dBlvSttl, 2) };
                        }
                        rr = AddRowToTable(rValues, iTbl);
                    }

                    // Receipts are gathered once per client, on its first bill, and only for that
                    // bill's company. Each receipt adds its amount less what has already been set
                    // off against it.
                    if (bRcn)
                    {
                        bRcn = false;
                        RcptsColl aRcptColl = mRcptsColl.FilterByClientId(drBM.Cust_Id)[drBM.Co_Ctr];

                        AdjColl aSetOffRCol = mAdjColl[aRcptColl.ToArray()];

                        dRcptsTot += aRcptColl.Total - aSetOffRCol.RcptsTotal;
                        aRcptColl1.AddRange(aRcptColl.ToArray());
                    }
                }
                if (mRepOptions.BlFRL_Order == eRepBillOrder.Group)
                {
                    iTbl.TextSize = RTextSize.Small;
                }

                // For a client without bills, receipts come from the chosen company counter
                // instead.
                if (aBylMn.Count == 0)
                {
                    RcptsColl aRcptColl = mRcptsColl.FilterByClientId(drC.Cust_Id)[mRepOptions.BlFRL_CoCtr];
                    AdjColl aSetOffRCol = mAdjColl[aRcptColl.ToArray()];
                    dRcptsTot += aRcptColl.Total - aSetOffRCol.RcptsTotal;
                    
                    aRcptColl1.AddRange(aRcptColl.ToArray());
                }

                int k1 = 0;
                // The advances block appears when the running receipt total over all clients so
                // far is positive.
                if (dRcptsTot > 0)
                {
                    bTRws = true;
                    if (mRepOptions.BlFRL_Order == eRepBillOrder.Client)
                    {
                        rr = AddRowToTable(iTbl, 5);
                        this.rValues = new string[] { "Advances Received", "", "", "", "" };
                        rr = AddRowToTable(rValues, iTbl, 0, 2);
                        rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single);

                        // display all receipts
                        foreach (Rcpt_Mn drRcpt in aRcptColl1)
                        {
                            Rcpt_Mn drR = drRcpt;
                            // Each receipt shows only its remainder after set-offs. The client
                            // layout lists every collected receipt, even one with nothing left.
                            double rcptAmt = drR.Rcpt_Amt - mAdjColl[drR].RcptsTotal;

                            this.rValues = new string[] { "", 
                                                          "Rcpt # "+drR.Rcpt_No,
                                                          drR.Rcpt_Dt_Str,
                                                          "",
                                                          FormatHelper.Num2Pic(rcptAmt, 2)
                                                          };
                            rr = AddRowToTable(rValues, iTbl);
                        }
                    }
                    else
                    {   // unadjusted receipts
                        rr = AddRowToTable(iTbl, 6);
                        string sRcptRfr = "Advnc : " + drC.FullName;
                        foreach (Rcpt_Mn drRcpt in aRcptColl1)
                        {
                            Rcpt_Mn drRcpt1 = drRcpt;
                            double rcptAmt = drRcpt1.Rcpt_Amt - mAdjColl[drRcpt1].RcptsTotal;
                            // The group layout skips receipts with nothing left to set off.
                            if (rcptAmt <= 0)
                                continue;

                            k1++;
                            rr = AddRowToTable(iTbl, 6);
                            // The label naming the client goes only on the first shown receipt,
                            // underlined; clearing it afterwards leaves the later rows unlabelled.
                            rr[0].SetText(sRcptRfr);
                            if (k1 == 1)
                            {
                                rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single);
                            }
                            rr[0].Merged = true;
                            rr[2].SetText("Rcpt # " + drRcpt1.Rcpt_No);
                            rr[3].SetText(drRcpt1.Rcpt_Dt_Str);
                            rr[5].SetText(FormatHelper.Num2Pic(rcptAmt,2));

                            sRcptRfr = String.Empty;
                        }
                    }
                }
            }

            if (bTRws)
            {
                // Two columns for the total line, with the amount right-aligned.
                iTbl.ConstructColumns(new int[]{0,15},new RHAlignment[]{RHAlignment.Left,RHAlignment.Right});
                // Outstanding equals bills minus set-offs minus advances. For example, bills 1500,
                // set-offs 200 and advances 100 give 1200.
                double dSmTot = dBlTot - dBlStl - dRcptsTot;

                this.rValues = new string[] { "Total Outstanding Amount", FormatHelper.Num2Pic(dSmTot, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[1].TotalCell = RTotals.Other;

                iTbl.ConstructColumns(new int[]{0},new RHAlignment[]{RHAlignment.Left});

                rr = AddRowToTable(iTbl, 1);
                // Separator line of dots before the signatory head.
                rr[0].SetLineSepMode('.');

                this.rValues = new string[] { drCoBMst.Sign_Head };
                rr = AddRowToTable(rValues, iTbl);		// Signatory Head
                
                iTbl.ConstructColumns(new int[]{0},new RHAlignment[]{RHAlignment.Left});
                this.rValues = new string[] { "Thanking you," };
                rr=AddRowToTable(rValues, iTbl);

                rr.Borders = RBorders.Bottom;

				this.rValues= new string[] { "Yours faithfully,"};
				rr = AddRowToTable(rValues, iTbl);

                rr = AddRowToTable(iTbl, 1);
                this.rValues = new string[] { "For " + drCoBMst.Co_Name };
                rr = AddRowToTable(rValues, iTbl);

				rr[0].Text = "";
				rr[0].Text = "";
				rr[0].Text = "";
                rr[0].Text = "(" + drCoBMst.Sign_Head + ")";
            }
            else
            {   // hide empty table
                // When nothing was listed, the last bill table is hidden if it has no rows; the
                // header part is left as it is.
                if(iTbl != null && iTbl.Rows.Count==0)
                    iTbl.Print=false;
            }
        }
    }
}
