/*
 * Builds the IT return filing register: a firm-name header, a two-line heading, and two rows for
 * each client that passes both a due-date filter and a filed/not-filed filter, closed by a '='
 * rule. ConstructContent narrows and orders the client list from the RoRetFylgReg options. For
 * each client it fetches the return and misc records from those options, then decides whether
 * Print_Row runs. The RFR_Field option picks whether the identifier column shows PAN or GIR
 * numbers, and the heading and each row apply the same test so they agree. The rr and rValues
 * fields are scratch state overwritten per row.
 */
using System.Collections.Generic;

namespace BrileNex.ITax0910.Reports
{
    using abstraction.reporting;
    using Apps0910.Forms;
    using Apps0910.Library;
    using Apps0910.Reports;
    using ITax0910.Data;

    /// <summary>
    /// Report logic for the return filing register. It reads everything from the options object and
    /// only the firm name from the client interface.
    /// </summary>
    class RepRetFylgReg : iTaxRLogic
    {
        #region Private Variables

        /// <summary>
        /// Row
        /// </summary>
        iRow rr;
        string[] rValues;

        /// <summary>
        /// Table definition
        /// </summary>
        int[] iKSz = { 4, 7, 0, 10, 10, 15, 20, 10 };
        /// <summary>
        /// Alignments paired by index with the eight widths in iKSz. Serial, receipt number,
        /// receipt date and details date are centred; file number, name, area/section and PAN/GIR
        /// are left.
        /// </summary>
        RHAlignment[] lrc = { RHAlignment.CENTER, RHAlignment.LEFT, RHAlignment.LEFT, RHAlignment.CENTER,
                              RHAlignment.CENTER, RHAlignment.LEFT, RHAlignment.LEFT, RHAlignment.CENTER
                             };

        RoRetFylgReg mRepOptions = null;
        iClientInterface mClient = null;

        #endregion

        #region Constructor & Logic

        /// <summary>
        /// Constructor
        /// </summary>
        internal RepRetFylgReg(RoRetFylgReg pOptions, iClientInterface pClient)
            : base(pOptions)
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
            ConstructCommonHeader(sFirmName, new string[] { "IT-RETURN FILING REGISTER" });
            ConstructContent();
        }

        internal void ConstructContent()
        {
            // Builds the table at width 115 with eight columns; the heading goes in before any
            // data so it is the first row.
            iTable rTable = ConstructDefinedTable(report, 115, iKSz, lrc);
            RetFylgHdg(rTable);
            Dictionary<long, Mst_Cly_Group> clientGroups = mRepOptions.ClientGroupHelper.DicGroups;
            ClientColl clientColl = new ClientColl(mRepOptions.ClientGroupHelper.Clients);

            #region Sorting and filtering of data
            // Narrowing works as in the refund register: eFromGroup filters to the chosen client,
            // group, AO code, ward or status and sorts by it. The AO, ward and status values come
            // from the RFR_ prefixed options.
            if (mRepOptions.RFR_ClyGrp == eMisAllPartic.eFromGroup)
            {
                switch (mRepOptions.RFR_Order)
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
                        clientColl = clientColl.FilterByAoCode(mRepOptions.RFR_AoCd);
                        clientColl.SortByAoCode();
                        break;
                    case eMisMainOrder.eWardNo:
                        clientColl = clientColl.FilterByWardNo(mRepOptions.RFR_Ward);
                        clientColl.SortByWard();
                        break;
                    case eMisMainOrder.eStatus:
                        clientColl = clientColl.FilterByStatus(mRepOptions.RFR_Stat);
                        clientColl.SortByStatus();
                        break;
                }
            }
            else
            {
                // All clients are kept here. eReturnDate is offered only in this branch and sorts
                // with SortByDate_RF; order values without a case keep the existing order.
                switch (mRepOptions.RFR_Order)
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
                    case eMisMainOrder.eReturnDate:
                        clientColl.SortByDate_RF();
                        break;
                }            
            }

            #endregion

            // Serial numbers advance only for rows that are actually printed.
            int lSerialNo = 1;
            string lGrpCode;
            // Declared outside the loop and reused. TryGetValue resets lGroups to null on a miss,
            // so a previous client's group never carries over to the next.
            Mst_Cly_Group lGroups = null;
            Mst_Cly_Ret lClyRet = null;
            Mst_Cly_Misc lClyMisc = null;
            foreach (Mst_Cly_Off item in clientColl)
            {
                lClyRet = mRepOptions.GetClyRet(item.Cust_Id);
                lClyMisc = mRepOptions.GetClyMisc(item.Cust_Id);
                clientGroups.TryGetValue(item.Grp_Id, out lGroups);
                lGrpCode = (lGroups != null) ? lGroups.Grp_Code : string.Empty;

                // Due-date filter. eAll passes every client, while e31Jul and e30Sep compare the
                // return's A_DueDt_Str with the text "31/07/2009" or "30/09/2009", built by
                // concatenating the fixed year. The stored string must equal that exact text to
                // match.
                if ((mRepOptions.RFR_RDate == eMisRetDate.eAll)
                    ||
                    (mRepOptions.RFR_RDate == eMisRetDate.e31Jul && lClyRet.A_DueDt_Str == ("31/07/" + 2009))
                    ||
                    (mRepOptions.RFR_RDate == eMisRetDate.e30Sep && lClyRet.A_DueDt_Str == ("30/09/" + 2009))
                    )
                {
                    // Entry filter. A client counts as filed when its misc record's Ret_Rcpt_No
                    // has content according to UtilsString.HasContent; eAll skips the test.
                    if ((mRepOptions.RFR_Entry == eMisRetEntries.eAll)
                        ||
                        (mRepOptions.RFR_Entry == eMisRetEntries.eRetFiled && UtilsString.HasContent(lClyMisc.Ret_Rcpt_No))
                        ||
                        (mRepOptions.RFR_Entry == eMisRetEntries.eRetNotFiled && !UtilsString.HasContent(lClyMisc.Ret_Rcpt_No))
                        )
                    {
                        Print_Row(rTable, lSerialNo++, item, lClyMisc, lGrpCode);
                    }
                }
            }

            // Switches the table to one left-aligned column so that a single row can draw the
            // closing '=' separator across the width.
            rTable.ConstructColumns(new int[] { 0 }, new RHAlignment[] { RHAlignment.LEFT });
            this.rr = AddRowToTable(rTable, 1);
            (this.rr[0]).SetLineSepMode('=');
        }

        /// <summary>
        /// Method Print_Row
        /// </summary>
        private void Print_Row(iTable iTbl, int iS, Mst_Cly_Off pCurrClyOff, Mst_Cly_Misc pCurrClyMisc, string pGrpCd)
        {
            // eDateOfRet selects the PAN number and any other field option selects the GIR number,
            // matching the heading text chosen in RetFylgHdg.
            string lPan_Gir = mRepOptions.RFR_Field == eMisRetDateField.eDateOfRet ? pCurrClyOff.Pan_No : pCurrClyOff.Gir_No;
            // The receipt date and the details-given date pass through UtilsDate.ValidStringDate
            // before printing. The receipt number and filing ward are printed as stored.
            rValues = new string[] { 
                        iS.ToString(), pCurrClyOff.Cust_Cd, pCurrClyOff.FullName, 
                        pCurrClyMisc.Ret_Rcpt_No,
                        UtilsDate.ValidStringDate(pCurrClyMisc.Ret_Rcpt_Dt_Str),
                        pCurrClyMisc.Ret_Filed_Ward,
                        lPan_Gir,
                        UtilsDate.ValidStringDate(pCurrClyMisc.Dtls_Given_Dt_Str)
            };
            this.rr = AddRowToTable(rValues, iTbl);

            // The second row puts the group code under the file number and the return section
            // under the receipt area, matching the two-part headings.
            rValues = new string[] { "", pGrpCd, "", "", "", pCurrClyMisc.Ret_Sectn, "", "" };
            this.rr = AddRowToTable(rValues, iTbl);
        }

        /// <summary>
        /// Method RetFylgHdg
        /// </summary>
        private void RetFylgHdg(iTable iTbl)
        {
            // Uses the same RFR_Field test as Print_Row, so the column title reads 'PAN Number' or
            // 'GIR Number' in step with the values below it.
            string lPan_Gir = mRepOptions.RFR_Field == eMisRetDateField.eDateOfRet ? "PAN" : "GIR";
            iTbl.TextSize = RTextSize.SMALL8;
            rValues = new string[] { "Srl", "File No", "Client's Name",
                                    "Return", "Return", "Receipt Area & ",
                                    lPan_Gir + " Number", "Details"
            };
            // The captions go in as one row. The cells other than the name and PAN/GIR columns
            // then get their second-part text, and the row gets borders on all sides.
            this.rr = AddRowToTable(rValues, iTbl);
            rr[0].Text = "No.";
            rr[1].Text = "& Group";
            rr[3].Text = "Recpt.#";
            rr[4].Text = "Recpt.Date";
            rr[5].Text = "Section";
            rr[7].Text = "Given on";
            this.rr.Borders = RBorders.EBALL;
        }
        #endregion
    }
}
