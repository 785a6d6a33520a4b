/*
 * Copies billing data from an older schema into the current one: company masters, bills (main and
 * other parts), receipts, and bill–receipt adjustments. Execute runs the steps in a fixed order
 * because later steps depend on what earlier ones return. Those results are the old-to-new company
 * counter map and the sets of bill and receipt keys that were kept. Bills and receipts are kept
 * only when their customer is in the supplied old-to-new customer map with a value other than -1.
 * Each target table is emptied just before its rows are inserted, and only when there is something
 * to insert. All reads and writes go through the supplied executor.
 */
namespace BrileNex.ITax0910.Services
{
    using System;
    using System.Collections.Generic;
    using BrileNex.Apps0910.Data;
    using Old = BrileNex.Billg0809.Data;
    using BrileNex.ITax0809.Data;
    using tattva2.sql;
    using BrileNex.Apps0910.Services;
    using BrileNex.Billg0910.Data;
    using log4net;

    class MigrtnBylData
    {
        public MigrationBylClyInfo OldBylData;
        public BrileNex.ITax0910.Data.MigrationBylClyInfo NewBylData;
        private iExecutor exe = null;
        /// <summary>
        /// Old customer id to new customer id; an id that is absent or mapped to -1 causes the bill
        /// or receipt to be skipped.
        /// </summary>
        private Dictionary<long, long> mDicClyId_OldNew = null;
        private SrvITaxDb ITax = null;


        public MigrtnBylData(SrvITaxDb pITax, iExecutor pExe, 
            MigrationBylClyInfo pOldData,
            Dictionary<long, long> pDicClyId_OldNew)
        {
            this.ITax = pITax;
            this.exe = pExe;
            this.OldBylData = pOldData;
            this.mDicClyId_OldNew = pDicClyId_OldNew;
            this.NewBylData = new BrileNex.ITax0910.Data.MigrationBylClyInfo();
        }

        public void Execute()
        {
            // Order matters: bills, receipts and adjustments all translate Co_Ctr through the
            // company map, and adjustments also need the kept bill and receipt keys.
            Dictionary<long, long> dicCoOldNew = this.Migrt_BylMstCo();
            Dictionary<string, string> dicBylMainKey = this.Migrt_Bills(dicCoOldNew);
            Dictionary<string, string> dicRcptKey = this.Migrt_Receipts(dicCoOldNew);
            this.Migrt_Adj(dicCoOldNew, dicBylMainKey, dicRcptKey);
        }

        #region Migrt_BylMstCo
        /// <summary>
        /// Empties the company master table when there are old rows, then inserts each old row with
        /// an auto-increment id and Cust_Id forced to -1. It returns old Co_Ctr to new generated
        /// id; a duplicate old Co_Ctr keeps the id of the last insert.
        /// </summary>
        private Dictionary<long, long> Migrt_BylMstCo()
        {
            Dictionary<long, long> dic = new Dictionary<long, long>();
            int sz = 0;
            var mtype = MigrationBuilder.Value.GetMigrateType<Old.Mst_Byl_Co, Mst_Byl_Co>();

            // Reset All records.
            if (this.OldBylData.Byl_MstCo.Length > 0)
            {
                this.ITax.DeleteAllRows<Mst_Byl_Co>(this.exe);
            }

            foreach (Old.Mst_Byl_Co x in this.OldBylData.Byl_MstCo)
            {
                long oldId = x.Co_Ctr;
                Mst_Byl_Co y = mtype.Migrate(x, null);
                y.Cust_Id = -1L;
                long newId = this.exe.RowMgr.InsertAutoIncr<Mst_Byl_Co>(y);
                dic[oldId] = newId;
                sz++;
            }

            sLogger.Debug("  ...Billing-Mst.Co. Sz :: " + sz + 1);
            return dic;
        }
        #endregion

        #region Migrt_Bills

        /// <summary>
        /// 1. copy to Mn and Othr, migrate the Co_Ctr.
        /// 2. if MainKey already exists, skip.
        /// 3. Cust both source and target within this info.
        /// </summary>
        /// <param name="pDicCo"></param>
        /// <returns></returns>
        private Dictionary<string, string> Migrt_Bills(Dictionary<long, long> pDicCo)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            var lstMn = new List<Bill_Mn>();
            var mtypeMn = MigrationBuilder.Value.GetMigrateType<Old.Bill_Mn, Bill_Mn>();
            foreach (Old.Bill_Mn x in this.OldBylData.Byl_BylMn)
            {
                long toCustId = -1L;
                // A customer missing from the map and one mapped to -1 are both skipped, so only
                // resolvable customers reach the target.
                if (! mDicClyId_OldNew.TryGetValue(x.Cust_Id, out toCustId)) {
                    continue;
                }
                if (toCustId == -1) {
                    continue;
                }
                Bill_Mn y = mtypeMn.Migrate(x, null);
                y.Cust_Id = toCustId;
                // The indexer throws KeyNotFoundException if the bill's company was not among the
                // old company masters.
                y.Co_Ctr = pDicCo[x.Co_Ctr];
                y.Bl_Dt = x.Bl_Dt;
                // Key maps to itself; the dictionary serves as the set of kept bill keys that the
                // other-part loop and Migrt_Adj check against.
                dic[x.BillMainKey] = x.BillMainKey;
                lstMn.Add(y);
            }


            var lstOthr = new List<Bill_Othr>();
            var mtypeOthr = MigrationBuilder.Value.GetMigrateType<Old.Bill_Othr, Bill_Othr>();
            foreach (Old.Bill_Othr x in this.OldBylData.Byl_BylOthr)
            {
                string mn = "";
                // Other parts are kept only when their main bill was kept, so they never outlive a
                // skipped customer's bill.
                if (!dic.TryGetValue(x.BillMainKey, out mn)) {
                    continue;
                }
                Bill_Othr y = mtypeOthr.Migrate(x, null);
                y.Co_Ctr = pDicCo[x.Co_Ctr];
                lstOthr.Add(y);
            }

            sLogger.Debug("  ...Billing-Bills Sz :: " + lstMn.Count + "/" + lstOthr.Count 
                + ", oldMnSz:" + this.OldBylData.Byl_BylMn.Length
                + ", oldOthrSz:" + this.OldBylData.Byl_BylOthr.Length
                + ", dicSz:" + this.mDicClyId_OldNew.Count);
            
            // When no main bill survives, both bill tables keep their existing rows. Otherwise
            // both are cleared and reloaded, even if the other-part list is empty.
            if (lstMn.Count > 0)
            {
                this.ITax.DeleteAllRows<Bill_Mn>(this.exe);
                this.ITax.DeleteAllRows<Bill_Othr>(this.exe);

                exe.RowMgr.Insert<Bill_Mn>(lstMn.ToArray());
                exe.RowMgr.Insert<Bill_Othr>(lstOthr.ToArray());
            }

            return dic;
        }
        #endregion

        #region Migrt_Receipts
        private Dictionary<string, string> Migrt_Receipts(Dictionary<long, long> pDicCo)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            var lst = new List<Rcpt_Mn>();
            var mtype = MigrationBuilder.Value.GetMigrateType<Old.Rcpt_Mn, Rcpt_Mn>();
            foreach (Old.Rcpt_Mn x in this.OldBylData.Byl_Rcpt)
            {
                long toCustId = -1L;
                if (!mDicClyId_OldNew.TryGetValue(x.Cust_Id, out toCustId)) {
                    continue;
                }
                if (toCustId == -1) {
                    continue;
                }
                Rcpt_Mn y = mtype.Migrate(x, null);
                y.Cust_Id = toCustId;
                y.Co_Ctr = pDicCo[x.Co_Ctr];
                // A cheque date before 1990 falls back to the receipt date. For example, a default
                // DateTime (year 1) takes Rcpt_Dt, while 2003-05-10 is kept as is.
                y.Chq_Dt = x.Chq_Dt.Year < 1990 ? x.Rcpt_Dt : x.Chq_Dt;
                dic[x.RcptKey] = x.RcptKey;
                lst.Add(y);
            }

            sLogger.Debug("  ...Billing-Receipts Sz :: " + lst.Count);
            // As with bills, an empty result leaves the existing receipt rows in place.
            if (lst.Count > 0)
            {
                this.ITax.DeleteAllRows<Rcpt_Mn>(this.exe);
                exe.RowMgr.Insert<Rcpt_Mn>(lst.ToArray());
            }

            return dic;
        }
        #endregion

        #region Migrt_Adj
        /// <summary>
        /// Keeps an adjustment only when both its bill key and receipt key were migrated. Co_Ctr is
        /// translated before that check, so an unknown company throws even for rows that would be
        /// dropped.
        /// </summary>
        private void Migrt_Adj(
            Dictionary<long, long> pDicCo,
            Dictionary<string, string> pDicByl,
            Dictionary<string, string> pDicRcpt)
        {
            var lst = new List<BylRcpt_Adj>();
            var mtype = MigrationBuilder.Value.GetMigrateType<Old.BylRcpt_Adj, BylRcpt_Adj>();
            foreach (Old.BylRcpt_Adj x in this.OldBylData.Byl_Adj)
            {
                BylRcpt_Adj y = mtype.Migrate(x, null);
                y.Co_Ctr = pDicCo[x.Co_Ctr];
                if (pDicByl.ContainsKey(x.BillMainKey) && pDicRcpt.ContainsKey(x.RcptKey))
                {
                    lst.Add(y);
                }
            }

            sLogger.Debug("  ...Billing-Adj Sz :: " + lst.Count);
            if (lst.Count > 0)
            {
                // The table is replaced only when at least one adjustment qualifies.
                this.ITax.DeleteAllRows<BylRcpt_Adj>(this.exe);
                exe.RowMgr.Insert<BylRcpt_Adj>(lst.ToArray());
            }
        }
        #endregion

        /// <summary>
        /// One logger shared by all instances; it writes the per-step size summaries at debug
        /// level.
        /// </summary>
        private static ILog sLogger = LogManager.GetLogger(typeof(MigrtnBylData));
    }
}
