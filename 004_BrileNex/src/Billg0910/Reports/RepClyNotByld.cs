/*
 * Lists the clients who have no bills, shown under the name of the first billing company. The
 * constructor copies the bills and billing companies out of the options. DefineLogic builds the
 * heading, whose subtitle depends on the return-filed setting, and then calls ConstructContent.
 * ConstructContent writes a bordered heading row, walks the clients in customer-code order and
 * skips any client that fails the return-filed test or has bills. It adds a numbered row for each
 * client left and closes the list with an '=' line only when at least one row was written.
 */
using System.Collections.Generic;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Reports;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Library;
using abstraction.reporting;

namespace BrileNex.Billg0910.Reports
{
    //-------------------------------------------------------------------
    internal class RepClyNotByld : iTaxRLogic
    {
        private iRow rr;
        private string[] rValues;
        private RoClyNotByld mRepOptions = null;
        private BillsColl mBillsColl = new BillsColl();
        private MstBylCoCol mBylCoCol = new MstBylCoCol();
        //-------------------------------------------------------------------
        internal RepClyNotByld(RoClyNotByld pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
            mBillsColl.AddRange(mRepOptions.BillInfo.BylMn);
            mBylCoCol.AddRange(mRepOptions.BillInfo.MasterBillCo);
        }
        //-------------------------------------------------------------------
        public override void DefineLogic()
        {
            string repSub1 = string.Empty;

            // With Both, no suffix is added, so the subtitle is just the list title.
            if (mRepOptions.BlNBL_RetFiledStat != eRepBillRetFiledStat.Both)
            {
                repSub1 = mRepOptions.BlNBL_RetFiledStat == eRepBillRetFiledStat.Filed ? "  (Return Filed)" : "  (Return Not Filed)";
            }

            // The header always uses the first entry of MasterBillCo, whichever company the bills
            // belong to.
            Mst_Byl_Co bylCo = mRepOptions.BillInfo.MasterBillCo[0];
            string repHeader = bylCo.Co_Name;
            string[] repSubHeader = new string[] { "CLIENTS NOT BILLED LIST " + repSub1 };

            ConstructCommonHeader(repHeader, repSubHeader);

            ConstructContent();
        }
        //-------------------------------------------------------------------
        internal void ConstructContent()
        {
            // There are five widths and five alignments, one for each of the five values that
            // every detail row supplies.
            int[] widths = new int[] { 4, 8, 7, 0, 10 };
            RHAlignment[] alignments = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Center };
            iTable table = ConstructDefinedTable(report, Report.TblDefaultWidth, widths, alignments);

            ClyUB_Hdg(table);

            Dictionary<long, Mst_Cly_Group> dicGroups = mRepOptions.ClientGroupHelper.DicGroups;

            ClientColl clients = new ClientColl(mRepOptions.ClientGroupHelper.Clients);

            // The group filter applies only when the order is not Client, so with Client order
            // every client is a candidate.
            if (mRepOptions.BlNBL_Order != eRepBillOrder.Client)
            {
                clients = clients.FilterByGroupId(mRepOptions.GroupId);
            }

            clients.SortByCustCd();

            int srl = 1;
            bool isFound = false;
            foreach (Mst_Cly_Off cly in clients)
            {
                Mst_Cly_Misc clyMisc = mRepOptions.GetClyMisc(cly.Cust_Id);
                // Filed keeps only clients whose return receipt number has content, NotFiled keeps
                // only those without one, and Both keeps every client.
                if (mRepOptions.BlNBL_RetFiledStat == eRepBillRetFiledStat.Filed && !UtilsString.HasContent(clyMisc.Ret_Rcpt_No))
                {
                    continue;
                }
                else if (mRepOptions.BlNBL_RetFiledStat == eRepBillRetFiledStat.NotFiled && UtilsString.HasContent(clyMisc.Ret_Rcpt_No))
                {
                    continue;
                }

                // A client is listed only when this lookup finds no bills for their id, so a
                // single bill is enough to exclude them.
                BillsColl billsColl = mBillsColl.FilterByCustIdYr(cly.Cust_Id);

                if (billsColl.Count != 0)
                {
                    continue;
                }

                Mst_Cly_Group grp = null;
                // A client whose group id is not in the dictionary gets an empty group code
                // instead of failing.
                dicGroups.TryGetValue(cly.Grp_Id, out grp);
                string grpCd = grp != null ? grp.Grp_Code : string.Empty;
                string cityName = cly.FullName;

                isFound = true;

                // The post-increment numbers the rows 1, 2, 3 and so on; skipped clients use up no
                // number.
                rValues = new string[] { (srl++).ToString(), cly.Cust_Cd, grpCd, cityName, UtilsDate.ValidStringDate(clyMisc.Ret_Rcpt_Dt_Str) };
                rr = AddRowToTable(rValues, table);
            }

            // The closing separator is added only if at least one client row was written, so an
            // empty list gets no trailing line.
            if (isFound)
            {
                table.ConstructColumns(new int[] { 0 }, new RHAlignment[] { RHAlignment.Left });
                rr = AddRowToTable(table, 1);
                rr[0].SetLineSepMode('=');
            }
        }
        //-------------------------------------------------------------------
        private void ClyUB_Hdg(iTable iTbl)
        {
            // The heading reads over two text lines: cells 0 and 4 are then assigned "No." and
            // "Filed-Date" to go with "Srl." and "Return".
            rValues = new string[] { "Srl.", "File-No", "Group", "Client's Name", "Return" };
            rr = AddRowToTable(rValues, iTbl);
            rr[0].Text = "No.";
            rr[4].Text = "Filed-Date";
            rr.Borders = RBorders.All;
        }
    }
}
