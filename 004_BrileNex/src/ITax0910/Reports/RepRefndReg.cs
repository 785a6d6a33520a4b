/*
 * Builds the IT refund register: a firm-name header, a two-line column heading, then two table
 * rows for each client whose refund figures pass the chosen filter, closed by a '=' rule.
 * DefineLogic writes the header and then calls ConstructContent. ConstructContent narrows and
 * orders the client list from the RoRefundList options, indexes the final values by customer and
 * key, and compares each client's refundable amount with the amount received before calling
 * Print_Row. The fields rr and rValues are scratch state overwritten by every row added, and
 * mFnlData is filled before the client loop reads it.
 */
using System.Collections.Generic;

namespace BrileNex.ITax0910.Reports
{
    using abstraction.reporting;
    using Apps0910.Forms;
    using Apps0910.Reports;
    using ITax0910.Data;

    /// <summary>
    /// Report logic for the refund register. The options object supplies the client list, groups,
    /// per-client misc records, final values and every filter choice; the client interface supplies
    /// only the firm name.
    /// </summary>
    class RepRefndReg : iTaxRLogic
    {
        #region Private Variables

        /// <summary>
        /// Row
        /// </summary>
        iRow rr;
        /// <summary>
        /// Scratch cell values for the row being added. The heading and both rows of Print_Row
        /// reassign it, so its contents matter only just before AddRowToTable.
        /// </summary>
        string[] rValues;

        /// <summary>
        /// Table definition
        /// </summary>
        int[] iKSz = { 4, 7, 0, 15, 10, 10, 9, 8 };
        /// <summary>
        /// One alignment per column, paired by index with the eight widths in iKSz. The serial
        /// number is centred; file number, name, ward/AO and receipt number are left; receipt date
        /// is right; both refund amounts are centred. Both arrays line up with the eight cells of
        /// every row built below.
        /// </summary>
        RHAlignment[] lrc = { 
            RHAlignment.CENTER, 
            RHAlignment.LEFT, 
            RHAlignment.LEFT, 
            RHAlignment.LEFT, 
            RHAlignment.LEFT,
            RHAlignment.RIGHT, 
            RHAlignment.CENTER,
            RHAlignment.CENTER
        };

        /// <summary>
        /// Supplies every input the content step reads; only the constructor sets it.
        /// </summary>
        RoRefundList mRepOptions = null;
        iClientInterface mClient = null;

        // Fnl vals
        Dictionary<long, Dictionary<string, Anx_Fnl_Vals>> mFnlData = new Dictionary<long, Dictionary<string, Anx_Fnl_Vals>>();

        #endregion

        #region Constructor & Logic

        /// <summary>
        /// Constructor
        /// </summary>
        internal RepRefndReg(RoRefundList pOptions, iClientInterface pClient) : base(pOptions)
        { 
            mRepOptions = pOptions;
            mClient = pClient;
        }

        /// <summary>
        /// Report Logic
        /// </summary>
        public override void DefineLogic()
        {
            string sFirmName = mClient.AccessMgmt.Info.License.FirmName;
            ConstructCommonHeader(sFirmName, new string[] { "IT-REFUND REGISTER" });
            ConstructContent();
        }

        /// <summary>
        /// Indexes the final values by customer id and then by key, creating a customer's inner
        /// dictionary the first time that customer appears. A repeated customer-and-key pair keeps
        /// the last item, because the indexer assignment overwrites rather than throwing as Add
        /// would.
        /// </summary>
        private void FillFnlData(Anx_Fnl_Vals[] pData)
        {
            foreach (Anx_Fnl_Vals item in pData)
            {
                Dictionary<string, Anx_Fnl_Vals> lDic = null;
                if (!mFnlData.TryGetValue(item.Cust_Id, out lDic))
                {
                    lDic = new Dictionary<string, Anx_Fnl_Vals>();
                    mFnlData[item.Cust_Id] = lDic;
                }
                lDic[item.Kiy] = item;
            }
        }

        /// <summary>
        /// Looks up one final amount. A missing customer and a missing key both yield 0, so a
        /// client with no 'SI_FnlTaxRfndbl' entry counts as having nothing refundable.
        /// </summary>
        private double GetFnlValue(long pCustId, string pKey)
        {
            Anx_Fnl_Vals result = null;
            if (mFnlData.ContainsKey(pCustId))
            {
                mFnlData[pCustId].TryGetValue(pKey, out result);
            }
            return (result != null) ? result.Amt : 0d;
        }

        /// <summary>
        /// Report Logic - Content
        /// </summary>
        internal void ConstructContent()
        {
            // Creates the eight-column table at width 110 from iKSz and lrc, then writes the
            // heading before any data row so that it comes first.
            iTable rTable = ConstructDefinedTable(report, 110, iKSz, lrc);
            RefRegHdg(rTable);
            Dictionary<long, Mst_Cly_Group> clientGroups = mRepOptions.ClientGroupHelper.DicGroups;
            ClientColl clientColl = new ClientColl(mRepOptions.ClientGroupHelper.Clients);

            #region Sorting and filtering of data
            Mst_Cly_Group lGroups = null;
            Mst_Cly_Misc lClyMisc = null;
            // In eFromGroup mode the list is narrowed to clients matching the chosen value and
            // then ordered by that same field. eClientCode instead keeps only the one client found
            // by ValClientId. An order value with no case here leaves the collection as it was.
            if (mRepOptions.IRL_ClyGrp == eMisAllPartic.eFromGroup)
            {
                switch (mRepOptions.IRL_Order)
                {
                    case eMisMainOrder.eClientCode:
                        Mst_Cly_Off lTmpOff = clientColl[mRepOptions.ValClientId];
                        clientColl = new ClientColl();
                        clientColl.Add(lTmpOff);
                        break;
                    case eMisMainOrder.eGroupCode:
                        clientColl = clientColl.FilterByGroupId(mRepOptions.ValGroupId);
                        clientColl.SortByGroupCd(clientGroups);
                        break;
                    case eMisMainOrder.eAoCode:
                        clientColl = clientColl.FilterByAoCode(mRepOptions.ValAoCd);
                        clientColl.SortByAoCode();
                        break;
                    case eMisMainOrder.eWardNo:
                        clientColl = clientColl.FilterByWardNo(mRepOptions.ValWard);
                        clientColl.SortByWard();
                        break;
                    case eMisMainOrder.eStatus:
                        clientColl = clientColl.FilterByStatus(mRepOptions.ValStatus);
                        clientColl.SortByStatus();
                        break;
                }
            }
            else
            {
                // Otherwise every client stays in the list and only the sort order changes; there
                // is no eReturnDate case in this report.
                switch (mRepOptions.IRL_Order)
                {
                    case eMisMainOrder.eClientCode:
                        clientColl.SortByCustCd();
                        break;
                    case eMisMainOrder.eGroupCode:
                        clientColl.SortByGroupCd(clientGroups);
                        break;
                    case eMisMainOrder.eStatus:
                        clientColl.SortByStatus();
                        break;
                    case eMisMainOrder.eWardNo:
                        clientColl.SortByWard();
                        break;
                    case eMisMainOrder.eAoCode:
                        clientColl.SortByAoCode();
                        break;
                }
            }

            #endregion

            // The final values must be indexed before the loop, because GetFnlValue reads mFnlData
            // for each client.
            FillFnlData(mRepOptions.FnlVals);
            // The serial number advances only for printed rows, so numbering runs without gaps
            // when clients are skipped.
            int lSerialNo = 1;
            foreach (Mst_Cly_Off item in clientColl)
            {
                lClyMisc = mRepOptions.GetClyMisc(item.Cust_Id);
                lGroups = null;
                // TryGetValue leaves lGroups null when the client's group id is not in the
                // dictionary, and that becomes an empty group code.
                clientGroups.TryGetValue(item.Grp_Id, out lGroups);
                string lGrpCode = (lGroups != null) ? lGroups.Grp_Code : string.Empty;
                double lRefndRcvbl = GetFnlValue(item.Cust_Id, "SI_FnlTaxRfndbl");
                double lRefndRcvd = lClyMisc.Rfnd_Rcvd_Amt;

                // Because && binds tighter than ||, a client prints when either the balance test
                // holds in eRefundNotEntered mode or the receivable is non-zero in eRefundEntered
                // mode. Example: a receivable of 5000 with 3000 received gives 2000 > 0, so the
                // client is listed as not fully entered. With 5000 received the difference is 0,
                // so the client drops out of that mode but is still listed under eRefundEntered.
                if ((lRefndRcvbl - lRefndRcvd) > 0d && (mRepOptions.IRL_Entry == eMisRefundEntries.eRefundNotEntered)
                    ||
                    (lRefndRcvbl != 0d && (mRepOptions.IRL_Entry == eMisRefundEntries.eRefundEntered)))
                {
                    Print_Row(rTable, lSerialNo++, item, lClyMisc, lRefndRcvbl, lGrpCode);
                }                
            }

            // After the data rows, the table is redefined as a single left-aligned column so that
            // one full-width row can carry the closing '=' separator.
            rTable.ConstructColumns(new int[] { 0 }, new RHAlignment[] { RHAlignment.LEFT });
            this.rr = AddRowToTable(rTable, 1);
            (this.rr[0]).SetLineSepMode('=');
        }

        /// <summary>
        /// Method Print_Row
        /// </summary>
        private void Print_Row(iTable iTbl, int iS, Mst_Cly_Off pCurrClyOff, Mst_Cly_Misc pCurrClyMisc, double dRcvbl, string pGrpCd)
        {
            // First of two rows per client, holding the serial, file number, name, ward, receipt
            // number and date, and both amounts formatted by Num2Pic. The receivable comes from
            // the final values, while the received amount is read straight from the misc record.
            rValues = new string[] { 
                    iS.ToString(), pCurrClyOff.Cust_Cd, pCurrClyOff.FullName, 
                    pCurrClyOff.Ward_No, 
                    pCurrClyMisc.Ret_Rcpt_No, 
                    pCurrClyMisc.Ret_Rcpt_Dt_Str, 
                    Apps0910.Library.FormatHelper.Num2Pic(dRcvbl, 1), 
                    Apps0910.Library.FormatHelper.Num2Pic(pCurrClyMisc.Rfnd_Rcvd_Amt, 1)
            };
            this.rr = AddRowToTable(rValues, iTbl);

            // The second row puts the group code under the file number and the AO code under the
            // ward, matching the two-part headings. The AO code cell is indented 2 from the left.
            rValues = new string[] { "", pGrpCd, "", pCurrClyOff.Ao_Code, "", "", "", "" };
            this.rr = AddRowToTable(rValues, iTbl);
            this.rr[3].Para.SetIndent(RIndent.LEFT, 2);
        }

        /// <summary>
        /// Method RefRegHdg
        /// </summary>
        private void RefRegHdg(iTable iTbl)
        {
            // Sets the small text size on the table before the heading row is added. It then fills
            // the eight top captions, assigns second-part text to every cell except the name
            // column, and borders the heading row on all sides.
            iTbl.TextSize = RTextSize.SMALL8;
            rValues = new string[] { "Srl", "File No", "Client's Name", "Ward Number &", "Receipt", "Receipt", "Refund", "Refund" };
            this.rr = AddRowToTable(rValues, iTbl);
            rr[0].Text = "No.";
            rr[1].Text = "& Group";
            rr[3].Text = "AO Code";
            rr[4].Text = "Number";
            rr[5].Text = "Date";
            rr[6].Text = "Recevbl.";
            rr[7].Text = "Received";
            this.rr.Borders = RBorders.EBALL;
        }
        #endregion
    }
}
