/*
 * Handles the database side of client management. It builds next-year FA group and account rows
 * from year-1 data, and loads bill data and a client's previous-year records. It also covers
 * create, read, update and delete for the client master row and its child rows, replaces general
 * info, changes the file number and builds an ad-hoc MIS query. Each public method passes its
 * iExecutor overload to CallRetPrm, CallRet or CallPrm; the overloads then work only through that
 * executor's RowMgr and TableMgr. The migration calls also pass a MigrSsnExnCallback built from
 * mSsnMgr[Invalid_SiblingYear].
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using log4net;
using tattva2.sql;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Services;
using BrileNex.Fa0910.Library;
using BrileNex.Fa0910.Data;
using System.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Billg0910.Data;
using BrileNex.Fa0910.Services;

namespace BrileNex.ITax0910.Services
{
    internal partial class SrvITaxDb : BaseDbService, iSrvITax
    {

        /// <summary>
        /// Gathers groups and accounts into lists and hands them back through the out parameters.
        /// The lists hold the FaHelper's own group and account objects, which are changed in place.
        /// lNewMisc is non-null only when no E/F misc rows exist for pOpts.YearCN. The method
        /// itself makes no write call; only retrieves run on lsrv.
        /// </summary>
        protected internal void CopyFaTemplateMigr(iExecutor exe, FaClyAccOptions pOpts, out Fa_Cly_Misc lNewMisc, out Fa_Cly_Group[] lGroups, out Fa_Cly_Acc[] lAccs)
        {
            lNewMisc = null;
            lGroups = new Fa_Cly_Group[0];
            lAccs = new Fa_Cly_Acc[0];
            var lsrv = new SrvcFaDb(Server.Instance.Persistence);
            var lGList = new List<Fa_Cly_Group>();
            var lAList = new List<Fa_Cly_Acc>();

            // Get Mst_Cly_Off:
            var lMOff = FindByCustId<Mst_Cly_Off>(exe, pOpts.CustId)[0];

            // LLP treatment applies when Status is found within "LTO"; for example, a Status of
            // "T" gives index 1 and so true. The [0] above needs at least one Mst_Cly_Off row for
            // the client, because indexing an empty array throws.
            bool lIsLLP = "LTO".IndexOf(lMOff.Status) != -1;

            // Get E/F Misc:
            var r = new FaMiscInfo(pOpts.YearCN); r.CustId = pOpts.CustId;
            var lEFMisc = lsrv.FaMiscRetrieve(exe, r);

            // if E/F Misc is absent, do EnsureEFMisc:
            if (lEFMisc.FaClyMisc.Length == 0)
            {
                // Built only in memory, with the customer, year and company name from the options,
                // and returned to the caller through lNewMisc.
                lNewMisc = new Fa_Cly_Misc();
                lNewMisc.Cust_Id = pOpts.CustId;
                lNewMisc.Year_CN = pOpts.YearCN;
                lNewMisc.Co_Name = pOpts.CustNm;
            }

            // Get Fa-Misc (Year1):
            r = new FaMiscInfo(1);
            // The helper is always fed year-1 misc and transaction data, whatever pOpts.YearCN is.
            r.CustId = pOpts.CustId;
            var lFaMisc = lsrv.FaMiscRetrieve(exe, r);

            // Get Fa-Tran (Year1):
            var q = new TranInfo(1);
            q.CustId = pOpts.CustId;
            var lFaTran = lsrv.FaTranRetrieve(exe, q);

            // Create FaHelper:
            var lHelper = new FaHelper(1, lFaMisc, lFaTran);

            // Enumerate Fa-Cly (Template) Grouping:
            long lNextGrpId = 0;
            long lGrpId;
            double lBalance;
            foreach (var lCGrp in lHelper.FaClyGroups)
            {
                // Groups are renumbered 1, 2, 3 in the helper's enumeration order, replacing their
                // old ids. Each account below is given the same lGrpId, so the group-to-account
                // link survives the renumbering.
                lCGrp.Fa_Grp_Id = lGrpId = ++lNextGrpId;
                lCGrp.Year_CN = 2;
                lGList.Add(lCGrp);

                // The cast needs FaClyAccColl to actually be a List<Fa_Cly_Acc>; any other runtime
                // type throws InvalidCastException here.
                foreach (var lCAcc in (List<Fa_Cly_Acc>)lCGrp.FaClyAccColl)
                {
                    lCAcc.Acc_Code = -1;

                    lCAcc.Fa_Grp_Id = lGrpId;

                    lCAcc.Year_CN = 2;

                    // Income and expense accounts carry the profit-adjusted closing balance as
                    // both opening and previous balance. Accounts in other categories keep the
                    // closing balance only as previous balance and open at zero.
                    if (lCGrp.Grp_Catgory == (ushort)eFaGroupCatgory.Income
                        || lCGrp.Grp_Catgory == (ushort)eFaGroupCatgory.Expense)
                    {
                        lBalance = lCAcc.ClosingBalance;

                        // The Closing Balance is adjusted w.r.t the result:
                        if (!lIsLLP && lCAcc.Acc_Type == (ushort)eFaAccTy.Normal)
                        {
                            // A Normal account in a non-LLP client takes its Profit_Ratio share of
                            // the profit. For example, closing 10000 with CurrYrProfit 4000 and
                            // ratio 25 gives 10000 - 1000 = 9000.
                            lBalance -= (lHelper.CurrYrProfit * lCAcc.Profit_Ratio / 100d);
                        }
                        else if (lIsLLP && lCAcc.Acc_Type == (ushort)eFaAccTy.LLP)
                        {
                            // In an LLP client the LLP-type account absorbs the whole profit.
                            // Accounts matching neither branch keep their closing balance
                            // unchanged.
                            lBalance -= (lHelper.CurrYrProfit);
                        }

                        lCAcc.Opng_Bal = lBalance;
                        lCAcc.Prvs_Bal = lBalance;
                    }
                    else
                    {
                        lCAcc.Prvs_Bal = lCAcc.ClosingBalance;
                        lCAcc.Opng_Bal = 0;
                    }

                    lAList.Add(lCAcc);
                }
            }

            lGroups = lGList.ToArray();
            lAccs = lAList.ToArray();
        }

        public MigrationBylClyInfo MigrationAllByldataRetrieve(MigrationBylClyInfo pReq)
        {
            return CallRetPrm(pReq, MigrationAllByldataRetrieve, new MigrSsnExnCallback("Migration Bill Common Retrieve", Invalid_SiblingYear, mSsnMgr[Invalid_SiblingYear]));
        }

        /// <summary>
        /// Reads every row of each bill table with no customer filter. The four detail tables are
        /// read only when Mst_Byl_Co returns at least one row; otherwise they keep whatever the new
        /// MigrationBylClyInfo holds.
        /// </summary>
        protected internal MigrationBylClyInfo MigrationAllByldataRetrieve(iExecutor exe, MigrationBylClyInfo pInfo)
        {
            sLogger.Debug("...retrieving BILL Data");
            MigrationBylClyInfo lBylData = new MigrationBylClyInfo();

            lBylData.Byl_MstCo = exe.RowMgr.Select<Mst_Byl_Co>();

            if (lBylData.Byl_MstCo != null && lBylData.Byl_MstCo.Length > 0)
            {
                lBylData.Byl_BylMn = exe.RowMgr.Select<Bill_Mn>();
                lBylData.Byl_BylOthr = exe.RowMgr.Select<Bill_Othr>();
                lBylData.Byl_Rcpt = exe.RowMgr.Select<Rcpt_Mn>();
                lBylData.Byl_Adj = exe.RowMgr.Select<BylRcpt_Adj>();
            }

            sLogger.Debug("...BILL-Mn:" + lBylData.Byl_BylMn.Length + ", Othr:" + lBylData.Byl_BylOthr.Length + ", Rcpt:" + lBylData.Byl_Rcpt.Length + ", adj:" + lBylData.Byl_Adj.Length);

            return lBylData;
        }

        public LastYrInfo LastYrRetrieve(LastYrInfo pReq)
        {
            return CallRetPrm(pReq, LastYrRetrieve, new MigrSsnExnCallback("Last Year Retrieve", Invalid_SiblingYear, mSsnMgr[Invalid_SiblingYear]));
        }

        /// <summary>
        /// Fills pInfo in place from the client whose Cust_Cd equals CustCd_Old and returns the
        /// same object. When CustCd_Old is empty nothing is looked up.
        /// </summary>
        protected internal LastYrInfo LastYrRetrieve(iExecutor exe, LastYrInfo pInfo)
        {
            if (pInfo.CustCd_Old != "")
            {
                iTable lClyOffTable = exe.TableMgr.Table(typeof(Mst_Cly_Off));
                iSelect lClyOffSelect = exe.RowMgr.Selector<Mst_Cly_Off>();
                lClyOffSelect.Where.Add(new Condition(lClyOffTable.TableColumns["Cust_Cd"], Compare.Eq, new Literal(pInfo.CustCd_Old)));
                Mst_Cly_Off[] lMstOffs = exe.RowMgr.Select<Mst_Cly_Off>(lClyOffSelect);

                // Zero matches or several matches leave pInfo untouched, so callers see no
                // CustId_Old, client data or final values.
                if (lMstOffs != null && lMstOffs.Length == 1)
                {
                    pInfo.CustId_Old = lMstOffs[0].Cust_Id;

                    // The id-based ClientRetrieve below also loads the client's child rows and
                    // notes.
                    pInfo.ClyM_Data = ClientRetrieve(exe, pInfo.CustId_Old);

                    // A Grp_Id of -1 skips the group lookup. A group is set only when exactly one
                    // Mst_Cly_Group row matches.
                    if (pInfo.ClyM_Data.Grp_Id != -1)
                    {
                        iTable lClyGrpTable = exe.TableMgr.Table(typeof(Mst_Cly_Group));
                        iSelect lClyGrpSelect = exe.RowMgr.Selector<Mst_Cly_Group>();
                        lClyGrpSelect.Where.Add(new Condition(lClyGrpTable.TableColumns["Grp_Id"], Compare.Eq, new Literal(pInfo.ClyM_Data.Grp_Id)));
                        Mst_Cly_Group[] lMstGrp = exe.RowMgr.Select<Mst_Cly_Group>(lClyGrpSelect);

                        if (lMstGrp != null && lMstGrp.Length == 1)
                        {
                            pInfo.ClyM_Grp = lMstGrp[0];
                        }
                    }
                    pInfo.FinalVals = FindByCustId<Anx_Fnl_Vals>(exe, pInfo.CustId_Old);       
                }
            }

            return pInfo;
        }

        /// <summary>
        /// Removes every row of both tables with no filter, not just one client's rows.
        /// </summary>
        protected internal virtual void DeleteAllClientData(iExecutor exe)
        {
            exe.RowMgr.Delete<Mst_Cly_Off>();
            exe.RowMgr.Delete<Mst_Cly_Group>();
        }

        /// <summary>
        /// Only the Mst_Cly_Off row is removed here; the child tables keyed by Cust_Id are not
        /// touched.
        /// </summary>
        protected internal virtual void DeleteClientData(iExecutor exe, long pCustId)
        {
            DeleteByCustId<Mst_Cly_Off>(exe, pCustId);
        }



        // GenInfo:

        public GiClyInfo GenInfoRetrieve(GiClyInfo pReq)
        {
            return CallRetPrm(pReq, GenInfoRetrieve);
        }

        /// <summary>
        /// Returns a new object carrying only CustId and the client's Mst_Cly_Gi rows; other
        /// members of the request are not copied.
        /// </summary>
        protected internal GiClyInfo GenInfoRetrieve(iExecutor exe, GiClyInfo pInfo)
        {
            GiClyInfo lGiClyInfo = new GiClyInfo();
            lGiClyInfo.CustId = pInfo.CustId;            

            lGiClyInfo.GiMn = FindByCustId<Mst_Cly_Gi>(exe, pInfo.CustId);
            sLogger.Debug("retrieve GenInfo : " + lGiClyInfo.GiMn.Length);

            return lGiClyInfo;
        }

        public GiClyInfo GenInfoSave(GiClyInfo pInfo)
        {
            return CallRetPrm(pInfo, GenInfoSave);
        }

        protected internal GiClyInfo GenInfoSave(iExecutor exe, GiClyInfo pInfo)
        {
            // Saving replaces the client's general info: all existing rows are deleted first, then
            // GiMn is inserted. Without the delete, repeated saves would add the rows again.
            // Cust_Id is not set on the inserted rows here.
            DeleteByCustId<Mst_Cly_Gi>(exe, pInfo.CustId);

            exe.RowMgr.Insert(pInfo.GiMn);

            return pInfo;
        }

        public Mst_Cly_Off[] ClientsRetrieve()
        {
            return CallRet<Mst_Cly_Off[]>(ClientsRetrieve);
        }

        protected internal Mst_Cly_Off[] ClientsRetrieve(iExecutor exe)
        {
            return exe.RowMgr.Select<Mst_Cly_Off>();
        }

        public Mst_Cly_Off ClientRetrieve(ReqSsnObj<string> pCustCd)
        {
            return CallRetPrm(pCustCd, ClientRetrieve);
        }

        /// <summary>
        /// Returns null unless exactly one Mst_Cly_Off row has the given Cust_Cd. Unlike the id
        /// overload, this one does not load the child rows.
        /// </summary>
        protected internal Mst_Cly_Off ClientRetrieve(iExecutor exe, ReqSsnObj<string> pCustCd)
        {
            iSelect lSelect = exe.RowMgr.Selector<Mst_Cly_Off>();
            iTable lTable = exe.TableMgr.Table<Mst_Cly_Off>();

            lSelect.Where.Add(new Condition(lTable.TableColumns["Cust_Cd"], Compare.Eq, pCustCd.Member));

            Mst_Cly_Off[] lRes = exe.RowMgr.Select<Mst_Cly_Off>(lSelect);

            return lRes != null && lRes.Length == 1 ? lRes[0] : null;
        }

        public Mst_Cly_Off ClientRetrieve(long pCustId)
        {
            return CallRetPrm(pCustId, ClientRetrieve);
        }

        /// <summary>
        /// Returns null unless exactly one master row matches. Each [0] below needs a row in that
        /// child table, or indexing the empty array throws. Categories are kept as the full array,
        /// and notes are read for the ClientMgmt module.
        /// </summary>
        protected internal Mst_Cly_Off ClientRetrieve(iExecutor exe, long pCustId)
        {
            Mst_Cly_Off lRet = null;

            var lClyMst = FindByCustId<Mst_Cly_Off>(exe, pCustId);
            if (lClyMst != null && lClyMst.Length == 1)
            {
                lRet = (Mst_Cly_Off)lClyMst.GetValue(0);

                lRet.ClyReturn = FindByCustId<Mst_Cly_Ret>(exe, pCustId)[0];
                lRet.ClyPersonal = FindByCustId<Mst_Cly_Prsnl>(exe, pCustId)[0];
                lRet.ClyMisc = FindByCustId<Mst_Cly_Misc>(exe, pCustId)[0];
                lRet.ClyAo = FindByCustId<Mst_Cly_AO>(exe, pCustId)[0];
                lRet.ClyAoN = FindByCustId<Mst_Cly_AoN>(exe, pCustId)[0];
                lRet.ClyCatgry = FindByCustId<Mst_Cly_Category>(exe, pCustId);

                lRet.AnxNotes = GetAnxNotes(exe, pCustId, eModules.ClientMgmt.ToString());
            }

            return lRet;
        }

        public long ClientSave(ReqSsnObj<Mst_Cly_Off> pInfo)
        {
            return CallRetPrm(pInfo, ClientSave);
        }

        protected internal long ClientSave(iExecutor exe, ReqSsnObj<Mst_Cly_Off> pClyOff)
        {
            // The auto-increment insert yields the new Cust_Id. The master row is inserted first
            // so this id exists before the child rows are written.
            long lClientId = exe.RowMgr.InsertAutoIncr<Mst_Cly_Off>(pClyOff.Member);

            sLogger.Debug("  --- Got CustId: [" + lClientId + "] for " + pClyOff.Member.Cust_Cd);

            pClyOff.Member.Cust_Id = lClientId;

            List<object> lList = new List<object>();
            lList.AddRange(new object[]
            {
                pClyOff.Member.ClyReturn,
                pClyOff.Member.ClyPersonal,
                pClyOff.Member.ClyMisc,
                pClyOff.Member.ClyAo,
                pClyOff.Member.ClyAoN
            });
            lList.AddRange(pClyOff.Member.ClyCatgry);

            // Only the TdsDdctr row is given lClientId explicitly here, and it is saved only when
            // FromTds is set.
            if (pClyOff.Member.FromTds)
            {
                pClyOff.Member.TdsDdctr.Cust_Id = lClientId;
                lList.Add(pClyOff.Member.TdsDdctr);
                sLogger.Debug(pClyOff.Member.TdsDdctr.Ddctr_Brnch_Div);
            }

            List<Anx_Notes> lAList = new List<Anx_Notes>();
            AddAnxNoteIfContent(lAList, pClyOff.Member.AnxNotes);

            // The mixed child rows go in through InsertObjects, and the notes filled by
            // AddAnxNoteIfContent go in through a separate typed Insert.
            exe.RowMgr.InsertObjects(lList.ToArray());
            exe.RowMgr.Insert(lAList.ToArray());

            if (sLogger.IsDebugEnabled)
            {
                sLogger.Debug("...SAVED :: New ClientId : " + lClientId);
            }

            return lClientId;
        }

        public void ClientUpdate(ReqSsnObj<Mst_Cly_Off> pInfo)
        {
            CallPrm(pInfo, ClientUpdate);
        }

        /// <summary>
        /// Categories and notes are deleted and then inserted again rather than updated, so the
        /// incoming ClyCatgry fully replaces the stored set. The deletes must run before the
        /// inserts, or the new rows would sit next to the old ones.
        /// </summary>
        protected internal void ClientUpdate(iExecutor exe, ReqSsnObj<Mst_Cly_Off> pClyOff)
        {
            DeleteByCustId<Mst_Cly_Category>(exe, pClyOff.Member.Cust_Id);

            exe.RowMgr.Delete<Anx_Notes>(pClyOff.Member.AnxNotes);

            List<object> lUpdList = new List<object>();
            lUpdList.AddRange(new object[]
            {
                pClyOff.Member,
                pClyOff.Member.ClyReturn,
                pClyOff.Member.ClyPersonal,
                pClyOff.Member.ClyMisc,
                pClyOff.Member.ClyAo,
                pClyOff.Member.ClyAoN
            });

            // The TDS deductor row is updated only when FromTds is set; otherwise its stored row
            // stays as it was.
            if (pClyOff.Member.FromTds)
            {
                lUpdList.Add(pClyOff.Member.TdsDdctr);
            }

            sLogger.Debug("updating ClyMst for Id :" + pClyOff.Member.Cust_Id);
            exe.RowMgr.UpdateObjects(lUpdList.ToArray());

            List<Mst_Cly_Category> lCatgryList = new List<Mst_Cly_Category>();
            lCatgryList.AddRange(pClyOff.Member.ClyCatgry);
            exe.RowMgr.Insert<Mst_Cly_Category>(lCatgryList.ToArray());

            List<Anx_Notes> lAList = new List<Anx_Notes>();
            AddAnxNoteIfContent(lAList, pClyOff.Member.AnxNotes);
            exe.RowMgr.Insert<Anx_Notes>(lAList.ToArray());
        }

        public void ClientDelete(ReqSsnObj<Mst_Cly_Off> pInfo)
        {
            CallPrm(pInfo, ClientDelete);
        }

        /// <summary>
        /// Deletes just the given master row; the child tables are not touched by this method.
        /// </summary>
        protected internal void ClientDelete(iExecutor exe, ReqSsnObj<Mst_Cly_Off> pInfo)
        {
            exe.RowMgr.Delete(pInfo.Member);
        }

        public bool ChangeFileNo(ReqSsnObjs<long, string> pValue)
        {
            return CallRetPrm(pValue, ChangeFileNo);
        }

        /// <summary>
        /// Sets Cust_Cd to Member2 on the row whose Cust_Id is Member1.
        /// </summary>
        protected internal bool ChangeFileNo(iExecutor exe, ReqSsnObjs<long, string> pInfo)
        {
            iUpdate lUpd = exe.RowMgr.Updater<Mst_Cly_Off>();
            lUpd.Set.Add(lUpd.Table.TableColumns["Cust_Cd"], pInfo.Member2);
            AddCondition(lUpd.Conditions, lUpd.Table.TableColumns["Cust_Id"], Compare.Eq, pInfo.Member1);

            // The result is true only for exactly one affected row. Zero rows returns false
            // without a rollback. Two or more rows rolls the executor back and returns false.
            switch (exe.ExecuteNonQuery(lUpd))
            {
                case 0:
                    return false;
                case 1:
                    return true;
                default:
                    exe.Rollback();
                    return false;
            }
        }

        public void LockFileNo(ReqSsnObj<Mst_Cly_Off> pInfo)
        {
            CallPrm(pInfo, LockFileNo);
        }

        /// <summary>
        /// Writes the whole row exactly as supplied; no field is changed here.
        /// </summary>
        protected internal void LockFileNo(iExecutor exe, ReqSsnObj<Mst_Cly_Off> pInfo)
        {
            exe.RowMgr.Update(pInfo.Member);
        }

        public DataTable MisRep(MisRepInfo pInfo)
        {
            return CallRetPrm(pInfo, MisRep);
        }

        /// <summary>
        /// Builds a DISTINCT select from caller-chosen columns, conditions and order. Only the
        /// tables those columns refer to are added. The table names come from selected columns,
        /// both sides of each condition, and the order columns.
        /// </summary>
        protected internal DataTable MisRep(iExecutor exe, MisRepInfo pInfo)
        {
            List<string> lTablesToInclude = new List<string>();
            foreach (iColumn lColumn in pInfo.Columns)
            {
                CollectTables(lTablesToInclude, lColumn);
            }

            foreach (iCondition lCondition in pInfo.Conditions)
            {
                CollectTables(lTablesToInclude, lCondition.LHS);
                CollectTables(lTablesToInclude, lCondition.RHS);
            }

            foreach (iColumn lColumn in pInfo.Orders)
            {
                CollectTables(lTablesToInclude, lColumn);
            }

            iSelect lSelect = exe.RowMgr.EmptySelector();

            lSelect.Select.AddRange(pInfo.Columns);

            // All conditions are wrapped into one group joined by pInfo.AndOr. When there are
            // none, no WHERE group is added.
            if (pInfo.Conditions.Length > 0)
            {
                Conditions lConditions = new Conditions(pInfo.AndOr);
                lConditions.AddRange(pInfo.Conditions);
                lSelect.Where.Add(lConditions);
            }

            lSelect.OrderBy.AddRange<iColumn>(pInfo.Orders);

            var lTGrp = exe.TableMgr.Table(typeof(Mst_Cly_Group));

            var lTOff = exe.TableMgr.Table(typeof(Mst_Cly_Off));
            var lTRet = exe.TableMgr.Table(typeof(Mst_Cly_Ret));
            var lTPrsnl = exe.TableMgr.Table(typeof(Mst_Cly_Prsnl));
            var lTMisc = exe.TableMgr.Table(typeof(Mst_Cly_Misc));
            var lTAo = exe.TableMgr.Table(typeof(Mst_Cly_AO));
            var lTAon = exe.TableMgr.Table(typeof(Mst_Cly_AoN));

            string lColNm_GrpId = "Grp_Id";
            string lColNm_CustId = "Cust_Id";

            bool lGrpTableAdded = false;
            if (lTablesToInclude.Contains(lTGrp.Name))
            {
                lSelect.From.Add(lTGrp);
                lGrpTableAdded = true;
            }

            bool lOffTableAdded = false;
            // The office table is the hub for joins, so it is added whenever more than one table
            // is referenced. For example, columns from only Mst_Cly_Ret and Mst_Cly_AO give a
            // count of 2. The office table is then added, and both are joined to it on Cust_Id.
            if (lTablesToInclude.Count > 1 || lTablesToInclude.Contains(lTOff.Name))
            {
                lOffTableAdded = true;
                lSelect.From.Add(lTOff);
            }

            if (lGrpTableAdded && lOffTableAdded)
            {
                lSelect.Where.Add(new Condition(lTGrp.TableColumns[lColNm_GrpId], Compare.Eq, lTOff.TableColumns[lColNm_GrpId]));
            }

            // Each detail table is added only when referenced, and joined on Cust_Id only when the
            // office table is present. A single referenced detail table is queried alone.
            // Referenced tables outside these seven are never added to From.
            foreach (var lTab in new iTable[] { lTRet, lTPrsnl, lTMisc, lTAo, lTAon })
            {
                if (lTablesToInclude.Contains(lTab.Name))
                {
                    lSelect.From.Add(lTab);

                    if (lOffTableAdded)
                    {
                        lSelect.Where.Add(new Condition(lTOff.TableColumns[lColNm_CustId], Compare.Eq, lTab.TableColumns[lColNm_CustId]));
                    }
                }
            }

            // Distinct removes duplicate rows from the joined result.
            lSelect.Distinct = true;

            return exe.RowMgr.SelectColumns(lSelect);
        }

        /// <summary>
        /// Only expressions that are columns add a table; null and non-column expressions such as
        /// literals are ignored.
        /// </summary>
        private void CollectTables(List<string> lTableNames, iExpression lExpression)
        {
            if (lExpression != null && lExpression is iColumn)
            {
                CollectTables(lTableNames, (iColumn)lExpression);
            }
        }

        /// <summary>
        /// Table names are kept unique, so a table used by several columns is listed once.
        /// </summary>
        private void CollectTables(List<string> lTableNames, iColumn lColumn)
        {
            if (!lTableNames.Contains(lColumn.Table.Name))
            {
                lTableNames.Add(lColumn.Table.Name);
            }
        }
    }
}
