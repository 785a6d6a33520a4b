using System;
using System.Collections.Generic;
using System.Reflection;
//
using log4net;
using tattva2.sql;
//
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Services;
using BrileNex.Fa0910.Services;
using BrileNex.ITax0910.Data;
using Old = BrileNex.ITax0809.Data;

namespace BrileNex.ITax0910.Services
{
    /// <summary>
    /// Copies one client of the previous year (Member2 of the request) into the current database:
    /// the client master under a new Cust_Id, in the group with the same code among the groups
    /// already migrated (Member1.ClyM_Grp), its categories and general information, and the rows
    /// of every annexure whose class names the old class in [Migration]. Annexure notes and the
    /// accounts are copied only when the request asks for them.
    /// </summary>
    internal class MigrtnClyExe
    {
        private readonly SrvITaxDb ITax;
        private readonly iExecutor exe;
        private readonly MigrationItCmmnInfo NewCmmnData;
        private readonly Old.MigrationItInfo OldData;
        private long mNewClientId = -1;

        private static ILog sLogger = LogManager.GetLogger(typeof(MigrtnClyExe));

        public MigrtnClyExe(SrvITaxDb pITax, SrvcFaDb pFa, iExecutor pExe, ReqSsnObjs<MigrationItCmmnInfo, Old.MigrationItInfo> pReq)
        {
            ITax = pITax; exe = pExe;
            NewCmmnData = pReq.Member1 ?? new MigrationItCmmnInfo();
            OldData = pReq.Member2;
        }

        /// <summary>The Cust_Id the client got in this year's database (-1 before Execute).</summary>
        public long NewClientId { get { return mNewClientId; } }

        public void Execute()
        {
            Mst_Cly_Off lCly = MigrateOne<Old.Mst_Cly_Off, Mst_Cly_Off>(OldData.ClyM_Data);
            lCly.Cust_Id = -1;
            lCly.Grp_Id = NewGroupId(OldData.ClyM_Grp);
            List<Mst_Cly_Category> lCategs = new List<Mst_Cly_Category>();
            foreach (Old.Mst_Cly_Group lOldGrp in OldData.ClyM_Categ)
            {
                long lGrpId = NewGroupId(lOldGrp);
                if (lGrpId != -1) lCategs.Add(new Mst_Cly_Category(-1, lGrpId));
            }
            lCly.ClyCatgry = lCategs.ToArray();
            mNewClientId = ITax.ClientSave(exe, new ReqSsnObj<Mst_Cly_Off>(-1, lCly));
            sLogger.Debug("  ...Client " + OldData.CustCd_Old + " -> " + mNewClientId);

            Insert(Migrate<Old.Mst_Cly_Gi, Mst_Cly_Gi>(OldData.ClyM_Gi));
            Insert(Migrate<Old.Anx_BP_Mn, Anx_BP_Mn>(OldData.BpMn));
            Insert(Migrate<Old.Anx_Bp_Dpr_Mn, Anx_Bp_Dpr_Mn>(OldData.BpDprMn));
            Insert(Migrate<Old.Anx_Cg_Mn, Anx_Cg_Mn>(OldData.CgMn));
            Insert(Migrate<Old.Anx_Cg_Othr, Anx_Cg_Othr>(OldData.CgOthr));
            Insert(Migrate<Old.Anx_Ifos_Mn, Anx_Ifos_Mn>(OldData.Ifos));
            Insert(Migrate<Old.Anx_Ptnr_Benf_Mn, Anx_Ptnr_Benf_Mn>(OldData.BpPbMn));
            Insert(Migrate<Old.Anx_Tax_Pd_Ast, Anx_Tax_Pd_Ast>(OldData.Chllns));
            Insert(Migrate<Old.Anx_UAL_Mn, Anx_UAL_Mn>(OldData.UnAbsL));
            if (OldData.Migr_AnxNotes)
            {
                Insert(Migrate<Old.Anx_Notes, Anx_Notes>(OldData.AnxNotes));
            }
            if (OldData.TdsMstDdctr != null)
            {
                Insert(Migrate<eTds0809.Data.Tds_MstDdctr, eTds0910.Data.Tds_MstDdctr>(new eTds0809.Data.Tds_MstDdctr[] { OldData.TdsMstDdctr }));
            }
            Insert(Migrate<eTds0809.Data.Tds_MstDdctee, eTds0910.Data.Tds_MstDdctee>(OldData.TdsMstDdee));
            if (OldData.Migr_Fa)
            {
                if (OldData.Fa_ClyMisc != null)
                {
                    Insert(Migrate<Fa0809.Data.Fa_Cly_Misc, Fa0910.Data.Fa_Cly_Misc>(new Fa0809.Data.Fa_Cly_Misc[] { OldData.Fa_ClyMisc }));
                }
                Insert(Migrate<Fa0809.Data.Fa_Cly_Acc, Fa0910.Data.Fa_Cly_Acc>(OldData.Fa_ClyAcc));
                Insert(Migrate<Fa0809.Data.Fa_Cly_Tran_Mn, Fa0910.Data.Fa_Cly_Tran_Mn>(OldData.Fa_ClyTranMn));
                Insert(Migrate<Fa0809.Data.Fa_Cly_Tran_Othr, Fa0910.Data.Fa_Cly_Tran_Othr>(OldData.Fa_ClyTranOthr));
            }
        }

        /// <summary>The id of this year's group with the old group's code, or -1.</summary>
        private long NewGroupId(Old.Mst_Cly_Group pOldGrp)
        {
            if (pOldGrp == null) return -1;
            foreach (Mst_Cly_Group g in NewCmmnData.ClyM_Grp)
            {
                if (g.Grp_Code == pOldGrp.Grp_Code) return g.Grp_Id;
            }
            return -1;
        }

        private static N MigrateOne<O, N>(O pOld) where N : new()
        {
            IMigrateType<O, N> lMigr = MigrationBuilder.Value.GetMigrateType<O, N>();
            if (lMigr == null) throw new InvalidOperationException(typeof(N).Name + " has no migration from " + typeof(O).FullName);
            return lMigr.Migrate(pOld, null);
        }

        /// <summary>
        /// The old rows as this year's rows of the new client. Types with no [Migration] from the
        /// old type give no rows.
        /// </summary>
        private N[] Migrate<O, N>(O[] pOlds) where N : new()
        {
            IMigrateType<O, N> lMigr = MigrationBuilder.Value.GetMigrateType<O, N>();
            if (lMigr == null || pOlds == null) return new N[0];
            PropertyInfo lCustId = typeof(N).GetProperty("Cust_Id");
            List<N> lst = new List<N>();
            foreach (O lOld in pOlds)
            {
                N lNew = lMigr.Migrate(lOld, null);
                if (lCustId != null && lCustId.CanWrite) lCustId.SetValue(lNew, Convert.ChangeType(mNewClientId, lCustId.PropertyType), null);
                lst.Add(lNew);
            }
            return lst.ToArray();
        }

        private void Insert<N>(N[] pRows)
        {
            if (pRows.Length > 0)
            {
                exe.RowMgr.Insert<N>(pRows);
                sLogger.Debug("  ..." + typeof(N).Name + " Sz :: " + pRows.Length);
            }
        }
    }
}
