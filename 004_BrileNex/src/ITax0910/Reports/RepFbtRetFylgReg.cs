/*
 * Builds the "FBT-RETURN FILING REGISTER" report, with two table rows per client. DefineLogic adds
 * the firm header and then calls ConstructContent. ConstructContent defines a seven-column table
 * and writes its heading. It then narrows or orders the client collection according to the
 * options, and prints rows only for clients whose filed-return receipt number matches the chosen
 * entry filter. It ends with an '=' separator row. The rr and rValues fields are shared scratch
 * state that holds the last row built by each helper.
 */
using System.Collections.Generic;
using abstraction.reporting;
using InformationReportingLibrary.iTaxReporting;
using System.Windows.Forms;
using System.IO;
using log4net;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Reports;
using TxTextControl;
using System.Xml.XPath;
using BrileNex.Apps0910.Misc;
using System.Drawing.Drawing2D;
using System.Data.Linq;

namespace BrileNex.ITax0910.Reports
{
    //***********************************************
    // RepFbtRetFylgReg
    //***********************************************
    internal class RepFbtRetFylgReg : iTaxRLogic
    {
        private iRow rr;
        private string[] rValues;
        /// <summary>
        /// Column widths, one per column. Their count must match lrc and the seven-value rValues
        /// arrays built in Print_Row and RetFylgHdg.
        /// </summary>
        private int[] iKSz = { 4, 7, 0, 10, 10, 15, 20 };
        private RHAlignment[] lrc = { RHAlignment.Center, RHAlignment.Left, RHAlignment.Left, RHAlignment.Left,
                                      RHAlignment.Left, RHAlignment.Left, RHAlignment.Left };

        // options
        private RoFbtRetFylgReg mRepOptions = null;
        private iClientInterface mClient = null;

        // constructor
        internal RepFbtRetFylgReg(RoFbtRetFylgReg pOptions, iClientInterface pClient)
            : base(pOptions)
        {
            mRepOptions = pOptions;
            mClient = pClient;
        }

        public override void DefineLogic()
        {
            ConstructCommonHeader(mClient.AccessMgmt.Info.License.FirmName, "FBT-RETURN FILING REGISTER");
            ConstructContent();
        }
        // To construct the content of the report
        internal void ConstructContent()
        {
            // The table takes its layout from iKSz and lrc. The heading is added right after,
            // before any client rows.
            iTable iTbl = ConstructDefinedTable(report, 105, iKSz, lrc);

            RetFylgHdg(iTbl);

            Dictionary<long, Mst_Cly_Group> lDict_Groups = mRepOptions.ClientGroupHelper.DicGroups;
            ClientColl lStaffs = new ClientColl(mRepOptions.ClientGroupHelper.Clients);

            // With OnlyOne, the collection is filtered to the single chosen value and then sorted.
            // In the else branch every client is kept and only sorted.
            if (mRepOptions.FRF_ClyGrp == eMisAllPartic.OnlyOne)
            {
                switch (mRepOptions.FRF_Order)
                {
                    // Client Code
                    case eMisMainOrder.Client:
                        // Looks up the chosen client by id and wraps it in a new collection, so
                        // the loop below prints just that client.
                        Mst_Cly_Off lClientData = lStaffs[mRepOptions.ValClientId];
                        lStaffs = new ClientColl();
                        lStaffs.Add(lClientData);
                        break;
                    // Group Code
                    case eMisMainOrder.Group:
                        lStaffs = lStaffs.FilterByGroupId(mRepOptions.ValGroupId);
                        lStaffs.SortByGroupCd(lDict_Groups);
                        break;
                    // AO Code
                    case eMisMainOrder.AOCode:
                        lStaffs = lStaffs.FilterByAoCode(mRepOptions.ValAoCd);
                        lStaffs.SortByAoCode();
                        break;
                    // Ward
                    case eMisMainOrder.Ward:
                        lStaffs = lStaffs.FilterByWardNo(mRepOptions.ValWard);
                        lStaffs.SortByWard();
                        break;
                    // Status
                    case eMisMainOrder.Status:
                        lStaffs = lStaffs.FilterByStatus(mRepOptions.ValStatus);
                        lStaffs.SortByStatus();
                        break;
                }
            }
            else
            {
                switch (mRepOptions.FRF_Order)
                {
                    // By Client Code
                    case eMisMainOrder.Client:
                        lStaffs.SortByCustCd();
                        break;
                    // By Group Code
                    case eMisMainOrder.Group:
                        lStaffs.SortByGroupCd(lDict_Groups);
                        break;
                    // By Status
                    case eMisMainOrder.Status:
                        lStaffs.SortByStatus();
                        break;
                    // By Ward
                    case eMisMainOrder.Ward:
                        lStaffs.SortByWard();
                        break;
                    // By AO Code
                    case eMisMainOrder.AOCode:
                        lStaffs.SortByAoCode();
                        break;
                }
            }

            // The serial number goes up only when a row is printed, so numbering stays continuous
            // after the entry filter. For example, if the second client is skipped, the third
            // client prints as 2.
            int lSL = 1;
            string lGrpCd;
            Mst_Cly_Group lGrp = null;
            Fbt_Return_Filed lDbRow = null;

            Mst_Cly_Ret lRow = null;

            foreach (Mst_Cly_Off lClient in lStaffs)
            {
                // lRow is fetched for every client but is not passed to Print_Row.
                lRow = mRepOptions.GetClyRet(lClient.Cust_Id);

                // Retun Filed Row
                lDbRow = mRepOptions.GetFbtFiledRow(lClient.Cust_Id);

                // Clients with no filed-return row get an empty Fbt_Return_Filed, so the filter
                // and Print_Row work on an object rather than null.
                if (lDbRow == null)
                {
                    lDbRow = new Fbt_Return_Filed();
                }

                // If the group id is not in the dictionary, TryGetValue leaves lGrp null, so the
                // group code prints as empty.
                lDict_Groups.TryGetValue(lClient.Grp_Id, out lGrp);

                lGrpCd = lGrp != null ? lGrp.Grp_Code : string.Empty;

                // All/With Return/With No Return
                if (mRepOptions.FRF_Entry == eMisRetEntries.All
                    || (mRepOptions.FRF_Entry == eMisRetEntries.WithReturn && UtilsString.HasContent(lDbRow.FRet_Rcpt_No))
                    || (mRepOptions.FRF_Entry == eMisRetEntries.WithNoReturn && !UtilsString.HasContent(lDbRow.FRet_Rcpt_No)))   // All
                {
                    // The post-increment passes the current serial and then advances it, so the
                    // first printed client gets 1.
                    Print_Row(iTbl, lSL++, lClient, lDbRow, lGrpCd);
                }
            }
            ///////////////////////////////////////////////////////////
            iTbl.ConstructColumns(new int[] { 0 }, new RHAlignment[] { RHAlignment.Left });
            // ConstructColumns resets the table to a single column, so this closing row can carry
            // the '=' separator across it.
            rr = AddRowToTable(iTbl, 1);
            rr[0].SetLineSepMode('=');
        }
        // Row content
        private void Print_Row(iTable iTbl, int iS, Mst_Cly_Off pCurrClyOff, Fbt_Return_Filed pRetFiledRow, string pGrpCd)
        {
            // Uses the same PAN/GIR choice as the heading, so the last column's value matches its
            // title.
            string lPanGir = mRepOptions.FRF_Field == eMisRetDateField.PAN ? pCurrClyOff.Pan_No : pCurrClyOff.Gir_No;

            rValues = new string[] {iS.ToString(),pCurrClyOff.Cust_Cd,
                                    pCurrClyOff.FullName,pRetFiledRow.FRet_Rcpt_No,
                                    UtilsDate.ValidStringDate(pRetFiledRow.FRet_Rcpt_Dt_Str),
                                    pRetFiledRow.FRet_Filed_Ward,lPanGir};
            rr = AddRowToTable(rValues, iTbl);

            // The second line for each client puts the group code under the File No column and the
            // section description under the Receipt Area column. All other cells are left blank.
            rValues = new string[] { "", pGrpCd, "", "", "", RetFilingSec_FBT.GiveDesc(pRetFiledRow.FRet_Sectn), "" };
            rr = AddRowToTable(rValues, iTbl);
        }
        // Attributes of Return Filing
        private void RetFylgHdg(iTable iTbl)
        {
            // This heading title follows the FRF_Field option that Print_Row also checks.
            string lPanGir = mRepOptions.FRF_Field == eMisRetDateField.PAN ? "PAN" : "GIR";
            iTbl.TextSize = RTextSize.Ten;
            /////////////////////////////////////////////////////////
            rValues = new string[] { "Srl", "File No", "Client's Name", "Return", "Return", "Receipt Area & ", lPanGir + " Number" };
            // The heading is a single bordered row. After the row is added, cells 0, 1, 3, 4 and 5
            // are given their second text ("No.", "& Group" and so on).
            rr = AddRowToTable(rValues, iTbl);
            rr[0].Text = "No.";
            rr[1].Text = "& Group";
            rr[3].Text = "Recpt.#";
            rr[4].Text = "Recpt.Date";
            rr[5].Text = "Section";
            rr.Borders = RBorders.All;
        }
    }
}
