/*
 * Provides the income-tax module's database service, which reads and rewrites annexure notes,
 * master tables and partner rows, and drives client migration. Each public method passes its
 * argument and a matching overload that takes an iExecutor to CallRetPrm from BaseDbService. That
 * overload then does the table work through exe.RowMgr and exe.TableMgr. The migration entry
 * points also pass a MigrSsnExnCallback built from a session that mSsnMgr looks up.
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.Billg0910.Data;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Services;
using BrileNex.ITax0910.Data;
using log4net;
using tattva2;
using tattva2.sql;

namespace BrileNex.ITax0910.Services
{
    partial class SrvITaxDb : BaseDbService, iSrvITax
    {
        /// <summary>
        /// Shared by all instances; the batch migration logs each failed client here, and the
        /// retrieve entry point logs a debug line.
        /// </summary>
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(SrvITaxDb));

        private SrvPersistence mDatabase = null;
        /// <summary>
        /// Looked up by session key, or by index 0, to build the migration callbacks.
        /// </summary>
        private SessionManager mSsnMgr = null;

        public SrvITaxDb(SrvPersistence pDb, SessionManager pMgr)
            : base(pDb)
        {
            mDatabase = pDb;
            mSsnMgr = pMgr;
        }

        /// <summary>
        /// Skips null notes and notes whose Anx_Note has no content.
        /// </summary>
        private void AddAnxNoteIfContent(List<Anx_Notes> lList, Anx_Notes lNote)
        {
            if (lNote != null && lNote.Anx_Note.HasContent())
            {
                lList.Add(lNote);
            }
        }

        /// <summary>
        /// Matches both the customer and the module and returns only the first matching row. When
        /// nothing matches it returns a new empty Anx_Notes, so callers get that object instead of
        /// null.
        /// </summary>
        protected internal Anx_Notes GetAnxNotes(iExecutor exe, long pCustId, string pModule)
        {
            iTable tbl = exe.TableMgr.Table<Anx_Notes>();
            var sel = GetFindByCustIdSelector<Anx_Notes>(exe, pCustId);
            sel.Where.Add(new Condition(tbl.TableColumns["Module"], Compare.Equal, new Literal(pModule)));
            var lRets = exe.RowMgr.Select<Anx_Notes>(sel);
            return (lRets == null || lRets.Length == 0) ? new Anx_Notes() : lRets[0];
        }

        /// <summary>
        /// Returns the master notes whose Anx_Module is one of the given category values.
        /// </summary>
        protected internal Mst_Anx_Notes[] FindMstAnxNotesByModule(iExecutor exe, params int[] pCategs)
        {
            var sel = exe.RowMgr.Selector<Mst_Anx_Notes>();
            sel.Where.Add(new InCondition(exe.TableMgr.Table<Mst_Anx_Notes>().TableColumns["Anx_Module"], pCategs));
            return exe.RowMgr.Select<Mst_Anx_Notes>(sel);
        }

        public Array RetrieveAllData(Type pType)
        {
            return CallRetPrm<Array, Type>(pType, RetrieveAllData);
        }
        /// <summary>
        /// Reads every row of the table mapped to pType, with no filter.
        /// </summary>
        protected internal Array RetrieveAllData(iExecutor exe, Type pType)
        {
            return exe.RowMgr.Select(pType);
        }

        public bool MigratePtnrBnfrDtls(ReqSsnObj<Dictionary<long, long>> pInfo)
        {
            return CallRetPrm<bool, ReqSsnObj<Dictionary<long, long>>>(pInfo, MigratePtnrBnfrDtls);
        }
        /// <summary>
        /// Remaps each partner's PCust_Id through the old-to-new map in pInfo.Member. Given the map
        /// {5→12}, a row with 5 becomes 12 and a row with 7 becomes -1. Rows already at -1 are not
        /// added to the update. It returns true once the update call returns.
        /// </summary>
        protected internal bool MigratePtnrBnfrDtls(iExecutor exe, ReqSsnObj<Dictionary<long, long>> pInfo)
        {
            var rows = exe.RowMgr.Select<Anx_Ptnr_Benf_Mn>();
            List<Anx_Ptnr_Benf_Mn> lPtners = new List<Anx_Ptnr_Benf_Mn>();
            foreach (Anx_Ptnr_Benf_Mn lPtner in rows)
            {
                if (lPtner.PCust_Id != -1)
                {
                    long lToPtner = -1;
                    // A failed TryGetValue sets the out value to 0, so it is reset to -1 to mark
                    // an unmapped partner.
                    if (!pInfo.Member.TryGetValue(lPtner.PCust_Id, out lToPtner))
                        lToPtner = -1;
                    lPtner.PCust_Id = lToPtner;
                    lPtners.Add(lPtner);
                }
            }
            exe.RowMgr.Update(lPtners.ToArray());
            return true;
        }

        public long MigrateClientSave(ReqSsnObjs<MigrationItCmmnInfo, ITax0809.Data.MigrationItInfo> pObj)
        {
            return CallRetPrm<long, ReqSsnObjs<MigrationItCmmnInfo, ITax0809.Data.MigrationItInfo>>(pObj, MigrateClientSave);
        }
        /// <summary>
        /// Builds MigrtnClyExe from this service, a new SrvcFaDb on the server's persistence, and
        /// the current executor, then runs it. The id it returns is read from NewClientId after
        /// Execute.
        /// </summary>
        protected internal long MigrateClientSave(iExecutor exe, ReqSsnObjs<MigrationItCmmnInfo, ITax0809.Data.MigrationItInfo> obj)
        {
            MigrtnClyExe migrClient = new MigrtnClyExe(this, new SrvcFaDb(Apps0910.EnterpriseService.Server.Instance.Persistence), exe, obj);
            migrClient.Execute();
            return migrClient.NewClientId;
        }
        /// <summary>
        /// Migrates each client through its own call, so an exception stops only that client. The
        /// result array matches the input order, and -1 marks a failure.
        /// </summary>
        public long[] MigrateClientSave(ReqSsnObjs<MigrationItCmmnInfo, ITax0809.Data.MigrationItInfo>[] objs)
        {
            List<long> news = new List<long>();
            foreach (var obj in objs)
            {
                try
                {
                    var NC_ID = MigrateClientSave(obj);
                    news.Add(NC_ID);
                }
                catch (Exception e)
                {
                    news.Add(-1);
                    // The old customer code identifies which client failed.
                    sLogger.Error(" < < < MIGRATION ERROR: " + obj.Member2.CustCd_Old, e);
                }
            }
            return news.ToArray();
        }

        public MigrationItCmmnInfo MigrationItCmmnRetrieve(MigrationItCmmnInfo pReq)
        {
            // The callback carries a label, the request's customer id and the session found by its
            // SessionKey.
            return CallRetPrm<MigrationItCmmnInfo, MigrationItCmmnInfo>
                (pReq, MigrationItCmmnRetrieve, new MigrSsnExnCallback("Migration Common Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
        }

        /// <summary>
        /// Collects the master and reference tables of the tax, billing and accounting modules into
        /// one object.
        /// </summary>
        protected internal MigrationItCmmnInfo MigrationItCmmnRetrieve(iExecutor exe, MigrationItCmmnInfo pInfo)
        {
            var lCmmnRtrvln = new MigrationItCmmnInfo();
            lCmmnRtrvln.ClyM_Grp = exe.RowMgr.Select<Mst_Cly_Group>();
            lCmmnRtrvln.Mst_AnxNotes = exe.RowMgr.Select<Mst_Anx_Notes>();
            lCmmnRtrvln.Mst_ParticNotes = exe.RowMgr.Select<Mst_Partic>();

            iSelect sel = exe.RowMgr.Selector<Mst_Staff>();
            // Leaves out the staff codes ADMIN and GK.
            sel.Where.Add(new Condition(exe.TableMgr.Table(typeof(Mst_Staff)).TableColumns["Staff_Cd"], Compare.NotEqual, new Literal("ADMIN")));
            sel.Where.Add(new Condition(exe.TableMgr.Table(typeof(Mst_Staff)).TableColumns["Staff_Cd"], Compare.NotEqual, new Literal("GK")));
            lCmmnRtrvln.Mst_Staff = exe.RowMgr.Select<Mst_Staff>(sel);

            lCmmnRtrvln.UserParams = exe.RowMgr.Select<UserParam>();
            lCmmnRtrvln.Lybrry = exe.RowMgr.Select<Misc_Library>();
            lCmmnRtrvln.Clients = exe.RowMgr.Select<Mst_Cly_Off>();

            lCmmnRtrvln.Byl_MstCateg = exe.RowMgr.Select<Billg0910.Data.Mst_Byl_Catgory>();
            lCmmnRtrvln.Byl_MstPartic = exe.RowMgr.Select<Billg0910.Data.Mst_Byl_Partic>();
            lCmmnRtrvln.Fa_MstNrrtn = exe.RowMgr.Select<Fa0910.Data.Fa_Mst_Nrrtn>();
            lCmmnRtrvln.Fa_MstGroup = exe.RowMgr.Select<Fa0910.Data.Fa_Mst_Group>();
            lCmmnRtrvln.Fa_MstAcc = exe.RowMgr.Select<Fa0910.Data.Fa_Mst_Acc>();

            return lCmmnRtrvln;
        }

        public MigrationItInfo[] MigrationItRetrieve(MigrationItInfo[] pReq)
        {
            sLogger.Debug("Migration IT Retrieve");
            // With an array request, the callback gets customer id -1 and the session at index 0
            // of mSsnMgr.
            return CallRetPrm<MigrationItInfo[], MigrationItInfo[]>(
                pReq, MigrationItRetrieve, new MigrSsnExnCallback("Migration Retrieve", -1, mSsnMgr[0]));
        }
    }
}
