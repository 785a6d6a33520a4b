/*
 * Copies the shared master data held in an older-format MigrationItCmmnInfo into the current
 * databases. Execute first clears the target FA and client data and then runs one migration step
 * per master table in a fixed order. Most steps convert each old record with a converter from
 * MigrationBuilder and then write the batch through the ITax, access-management, FA or row-manager
 * services, sharing one iExecutor. Migrt_FaMstGrp returns a map from old group ids to newly
 * generated ids, and Migrt_FaMstAcc needs that map, so the group step must run before the account
 * step.
 */
using System;
using System.Collections.Generic;
//
using log4net;
using tattva2.sql;
//
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Services;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Services;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Services
{
    /// <summary>
    /// Single-use runner: the constructor takes the target services, the executor and the old data,
    /// and Execute performs the whole migration.
    /// </summary>
    internal class MigrtnCmnExe
    {
        /// <summary>
        /// Executor passed to every service call and used directly for row inserts and updates.
        /// </summary>
        private iExecutor exe = null;
        private DbSrvAccessMgmt UserMgmt = null;
        private SrvITaxDb ITax = null;
        private SrvcBylgDb Bylg = null;
        private SrvcFaDb Fa = null;
        /// <summary>
        /// Source data in the older schema; each step reads one of its arrays and fails with a null
        /// reference if that array is null.
        /// </summary>
        public ITax0809.Data.MigrationItCmmnInfo OldCmmnData;
        /// <summary>
        /// Receives data read back from the target during migration; only the client groups and
        /// user parameters are filled in.
        /// </summary>
        public MigrationItCmmnInfo NewCmmnData;
        //
        private static ILog sLogger = LogManager.GetLogger(typeof(MigrtnCmnExe));
        //
        public MigrtnCmnExe(SrvITaxDb pITax, SrvcBylgDb pBylg, SrvcFaDb pFa, DbSrvAccessMgmt pUserMgmt, iExecutor pExe,
                            ITax0809.Data.MigrationItCmmnInfo pOldData)
        {
            //
            ITax = pITax; Bylg = pBylg; Fa = pFa; UserMgmt = pUserMgmt; exe = pExe;
            OldCmmnData = pOldData;
            // Starts empty and is filled by the steps in Execute, so read it only after Execute
            // has run.
            NewCmmnData = new MigrationItCmmnInfo();
        }
        //
        public void Execute()
        {   // Delete All previously Data
            // Both deletes run before any step, so the target starts cleared before old data is
            // copied in.
            Fa.FaDeleteAll(new ReqSsnKey());
            ITax.DeleteAllClientData(exe);
            //
            Migrt_MstGrps();
            Migrt_MstAnxNotes();
            Migrt_MstPartic();
            Migrt_MstStaff();
            Migrt_UserParams();
            Migrt_Library();
            Migrt_BylMstCateg();
            Migrt_BylMstItem();
            // Groups get new auto-increment ids on insert, so accounts must be translated through
            // this map before they are saved.
            Dictionary<long, long> DicGrpId = Migrt_FaMstGrp();
            Migrt_FaMstAcc(DicGrpId);
            Migrt_FaMstNrrtn();
        }
        //
        //
        private void Migrt_MstGrps()
        {
            // Steps to save client groups and then read back the stored rows.
            List<Mst_Cly_Group> Grps_PopItem = new List<Mst_Cly_Group>();
            IMigrateType<ITax0809.Data.Mst_Cly_Group, Mst_Cly_Group> MigrtnGrps = MigrationBuilder.Value.GetMigrateType<ITax0809.Data.Mst_Cly_Group, Mst_Cly_Group>();
            foreach (ITax0809.Data.Mst_Cly_Group Grp in OldCmmnData.ClyM_Grp)
            {
                Mst_Cly_Group pOutItem = null;
                // Each old record is converted on its own; the result is added without a null
                // check.
                pOutItem = MigrtnGrps.Migrate(Grp, null);
                Grps_PopItem.Add(pOutItem);
            }
            sLogger.Debug("  ...Mst.Groups Sz :: " + Grps_PopItem.Count);
            // Saving is skipped when there are no old groups, but the read-back below still runs
            // either way.
            if (Grps_PopItem.Count > 0)
            {
                ReqGroup pGroupCmd = new ReqGroup();
                pGroupCmd.Groups = Grps_PopItem.ToArray();
                ITax.GroupSave(exe, pGroupCmd);
            }
            //
            NewCmmnData.ClyM_Grp = ITax.GroupsRetrieve(exe, new ReqGroup()).Groups;
        }

        /// <summary>
        /// Converts the old annexure notes; the existing rows are replaced only when at least one
        /// old note exists.
        /// </summary>
        private void Migrt_MstAnxNotes()
        {
            List<Mst_Anx_Notes> Grps_PopItem = new List<Mst_Anx_Notes>();
            IMigrateType<ITax0809.Data.Mst_Anx_Notes, Mst_Anx_Notes> MigrtnGrps = MigrationBuilder.Value.GetMigrateType<ITax0809.Data.Mst_Anx_Notes, Mst_Anx_Notes>();
            foreach (ITax0809.Data.Mst_Anx_Notes Grp in OldCmmnData.Mst_AnxNotes)
            {
                Mst_Anx_Notes pOutItem = null;
                pOutItem = MigrtnGrps.Migrate(Grp, null);
                Grps_PopItem.Add(pOutItem);
            }
            sLogger.Debug("  ...MstAnxNote Sz :: " + Grps_PopItem.Count);
            if (Grps_PopItem.Count > 0)
            {
                // The delete sits inside the count check, so an empty source leaves the current
                // rows in place.
                ITax.DeleteAllRows<Mst_Anx_Notes>(exe);
                MstAnxNoteInfo pGroupCmd = new MstAnxNoteInfo();
                pGroupCmd.MstAN_Data = Grps_PopItem.ToArray();
                ITax.MstAnxNotesSave(exe, pGroupCmd);
            }
        }

        /// <summary>
        /// Same pattern as the notes: convert, then delete and save only when there is something to
        /// save.
        /// </summary>
        private void Migrt_MstPartic()
        {
            List<Mst_Partic> Grps_PopItem = new List<Mst_Partic>();
            IMigrateType<ITax0809.Data.Mst_Partic, Mst_Partic> MigrtnGrps = MigrationBuilder.Value.GetMigrateType<ITax0809.Data.Mst_Partic, Mst_Partic>();
            foreach (ITax0809.Data.Mst_Partic Grp in OldCmmnData.Mst_ParticNotes)
            {
                Mst_Partic pOutItem = null;
                pOutItem = MigrtnGrps.Migrate(Grp, null);
                Grps_PopItem.Add(pOutItem);
            }
            sLogger.Debug("  ...MstPartic Sz :: " + Grps_PopItem.Count);
            if (Grps_PopItem.Count > 0)
            {
                ITax.DeleteAllRows<Mst_Partic>(exe);
                MstParticInfo pGroupCmd = new MstParticInfo();
                pGroupCmd.MstPartic_Data = Grps_PopItem.ToArray();
                ITax.MstParticSave(exe, pGroupCmd);
            }
        }
        /// <summary>
        /// Converts staff records and keeps their dates within fixed ranges before saving.
        /// </summary>
        private void Migrt_MstStaff()
        {
            List<BrileNex.Apps0910.Data.Mst_Staff> Grps_PopItem = new List<BrileNex.Apps0910.Data.Mst_Staff>();
            IMigrateType<BrileNex.Apps0809.Data.Mst_Staff, BrileNex.Apps0910.Data.Mst_Staff> MigrtnGrps = MigrationBuilder.Value.GetMigrateType<BrileNex.Apps0809.Data.Mst_Staff, BrileNex.Apps0910.Data.Mst_Staff>();
            foreach (Apps0809.Data.Mst_Staff Grp in OldCmmnData.Mst_Staff)
            {
                BrileNex.Apps0910.Data.Mst_Staff pOutItem = null;
                pOutItem = MigrtnGrps.Migrate(Grp, null);
                // The birth date and the joining date each go through SetDateInGivenRange with
                // their own lower bound and a shared upper bound.
                pOutItem.Dt_Birth = UtilsDate.SetDateInGivenRange(new DateTime(1900, 1, 1), new DateTime(2009, 1, 1), pOutItem.Dt_Birth, true);
                pOutItem.Dt_Joing = UtilsDate.SetDateInGivenRange(new DateTime(1970, 1, 1), new DateTime(2009, 1, 1), pOutItem.Dt_Joing, true);
                Grps_PopItem.Add(pOutItem);
            }
            sLogger.Debug("  ...MstStaff Sz :: " + Grps_PopItem.Count);
            if (Grps_PopItem.Count > 0)
            {
                ReqUserMgmt pGroupCmd = new ReqUserMgmt();
                pGroupCmd.Staffs = Grps_PopItem.ToArray();
                // Existing staff users are deleted right before the save, and only when old staff
                // exist.
                UserMgmt.StaffDeleteUsers(exe);
                UserMgmt.StaffSave(exe, pGroupCmd);
            }
        }
        /// <summary>
        /// Converts library entries and replaces the stored ones when any exist.
        /// </summary>
        private void Migrt_Library()
        {
            List<Misc_Library> pList = new List<Misc_Library>();
            IMigrateType<ITax0809.Data.Misc_Library, Misc_Library> MigrtnGrps = MigrationBuilder.Value.GetMigrateType<ITax0809.Data.Misc_Library, Misc_Library>();
            foreach (ITax0809.Data.Misc_Library pItem0 in OldCmmnData.Lybrry)
            {
                Misc_Library pOutItem = null;
                pOutItem = MigrtnGrps.Migrate(pItem0, null);
                pList.Add(pOutItem);
            }
            sLogger.Debug("  ...Library Sz :: " + pList.Count);
            if (pList.Count > 0)
            {
                ITax.DeleteAllRows<Misc_Library>(exe);
                LibrryInfo pCmdItm = new LibrryInfo();
                pCmdItm.Librry = pList.ToArray();
                ITax.LibrrySave(exe, pCmdItm);
            }
        }

        /// <summary>
        /// Updates values of parameters that already exist in the target rather than inserting old
        /// ones.
        /// </summary>
        private void Migrt_UserParams()
        {
            // The target parameters are loaded first; each old value is matched to one of them by
            // P_Fix_Cd.
            NewCmmnData.UserParams = ITax.UserParamRetrieve(exe, new UserParamInfo()).UserPrm;
            //
            List<UserParam> pList9 = new List<UserParam>();
            // For each old parameter, the first target parameter with the same code takes its
            // value. Old codes with no match are dropped, and target parameters with no old match
            // keep their current value.
            foreach (ITax0809.Data.UserParam p80 in OldCmmnData.UserParams)
            {
                foreach (UserParam p90 in NewCmmnData.UserParams)
                {
                    if (p90.P_Fix_Cd == p80.P_Fix_Cd)
                    {
                        p90.U_Value = p80.U_Value;
                        // This one code is forced to "N" whatever value the old data held.
                        if (p90.P_Fix_Cd == "UpMc_Cg_Nve")
                            p90.U_Value = "N";
                        pList9.Add(p90);
                        // Only the first match is used; a repeated old code adds the same target
                        // object to the list again.
                        break;
                    }
                }
            }
            sLogger.Debug("  ...Updating UserParams :: " + pList9.Count);
            if (pList9.Count > 0)
            {
                // Writes back only the matched parameters, which are the objects loaded above with
                // their values changed.
                exe.RowMgr.Update<UserParam>(pList9.ToArray());
            }
        }

        /// <summary>
        /// Billing categories are inserted straight through the row manager after the table is
        /// cleared.
        /// </summary>
        private void Migrt_BylMstCateg()
        {
            List<Mst_Byl_Catgory> Categs_PopItem = new List<Mst_Byl_Catgory>();
            IMigrateType<Billg0809.Data.Mst_Byl_Catgory, Mst_Byl_Catgory> MigrtnCategs1 = MigrationBuilder.Value.GetMigrateType<Billg0809.Data.Mst_Byl_Catgory, Mst_Byl_Catgory>();
            foreach (Billg0809.Data.Mst_Byl_Catgory grpItem in OldCmmnData.Byl_MstCateg)
            {
                Mst_Byl_Catgory pOutItem = null;
                pOutItem = MigrtnCategs1.Migrate(grpItem, null);
                Categs_PopItem.Add(pOutItem);
            }
            sLogger.Debug("  ...Billing-Mst.Categ. Sz :: " + Categs_PopItem.Count);
            if (Categs_PopItem.Count > 0)
            {
                ITax.DeleteAllRows<Mst_Byl_Catgory>(exe);
                exe.RowMgr.Insert<Mst_Byl_Catgory>(Categs_PopItem.ToArray());
            }
        }
        /// <summary>
        /// Billing items follow the same delete-then-insert pattern as the categories.
        /// </summary>
        private void Migrt_BylMstItem()
        {
            List<Mst_Byl_Partic> Items_PopItem = new List<Mst_Byl_Partic>();
            IMigrateType<Billg0809.Data.Mst_Byl_Partic, Mst_Byl_Partic> MigrtnItem1 = MigrationBuilder.Value.GetMigrateType<Billg0809.Data.Mst_Byl_Partic, Mst_Byl_Partic>();
            foreach (Billg0809.Data.Mst_Byl_Partic grpItem in OldCmmnData.Byl_MstPartic)
            {
                Mst_Byl_Partic pOutItem = null;
                pOutItem = MigrtnItem1.Migrate(grpItem, null);
                Items_PopItem.Add(pOutItem);
            }
            sLogger.Debug("  ...Billing-Mst.Items. Sz :: " + Items_PopItem.Count);
            if (Items_PopItem.Count > 0)
            {
                ITax.DeleteAllRows<Mst_Byl_Partic>(exe);
                exe.RowMgr.Insert<Mst_Byl_Partic>(Items_PopItem.ToArray());
            }
        }

        
        /// <summary>
        /// Inserts FA groups one at a time so each new id can be recorded against the old id. For
        /// example, old group 12 inserted as new id 3 gives the map entry 12 → 3.
        /// </summary>
        private Dictionary<long, long> Migrt_FaMstGrp()
        {
            Dictionary<long, long> DictMigrt_ID = new Dictionary<long, long>();
            int sz = 0;
            // With no old groups the table is left as it is and an empty map is returned.
            if (OldCmmnData.Fa_MstGroup.Length > 0)
            {
                ITax.DeleteAllRows<Fa_Mst_Group>(exe);
                IMigrateType<Fa0809.Data.Fa_Mst_Group, Fa_Mst_Group> pMigrate80 = MigrationBuilder.Value.GetMigrateType<Fa0809.Data.Fa_Mst_Group, Fa_Mst_Group>();
                foreach (Fa0809.Data.Fa_Mst_Group pRec80 in OldCmmnData.Fa_MstGroup)
                {
                    var MyOldID = pRec80.Fa_Grp_Id;
                    var pRec90 = pMigrate80.Migrate(pRec80, null);
                    // InsertAutoIncr returns the generated id, so a single batch insert cannot be
                    // used here.
                    var myNewID = exe.RowMgr.InsertAutoIncr<Fa_Mst_Group>(pRec90);
                    // If an old id appears twice, the later insert's id is the one kept.
                    DictMigrt_ID[MyOldID] = myNewID;
                    sz += 1;
                }
            }
            sLogger.Debug("  ...Fa - Mst.Grp. Sz :: " + sz + 1);
            return DictMigrt_ID;
        }

        /// <summary>
        /// Converts FA accounts, repointing each one to its group's new id.
        /// </summary>
        private void Migrt_FaMstAcc(Dictionary<long, long> pDicGrpId)
        {
            List<Fa_Mst_Acc> pList90 = new List<Fa_Mst_Acc>();
            IMigrateType<Fa0809.Data.Fa_Mst_Acc, Fa_Mst_Acc> pMigrate80 = MigrationBuilder.Value.GetMigrateType<Fa0809.Data.Fa_Mst_Acc, Fa_Mst_Acc>();
            foreach (Fa0809.Data.Fa_Mst_Acc pRec80 in OldCmmnData.Fa_MstAcc)
            {
                Fa_Mst_Acc pRec90 = pMigrate80.Migrate(pRec80, null);
                // The Dictionary indexer throws KeyNotFoundException if an account's old group id
                // was not among the migrated groups, and that stops the rest of the migration.
                pRec90.Fa_Grp_Id = pDicGrpId[pRec80.Fa_Grp_Id];
                // An account code that UtilsString.HasContent rejects is stored as "NIL" instead.
                pRec90.P_Fix_Cd = UtilsString.HasContent(pRec90.P_Fix_Cd) ? pRec90.P_Fix_Cd : "NIL";
                pList90.Add(pRec90);
            }
            sLogger.Debug("  ...Fa - Mst.Accs. Sz :: " + pList90.Count);
            if (pList90.Count > 0)
            {
                ITax.DeleteAllRows<Fa_Mst_Acc>(exe);
                exe.RowMgr.Insert<Fa_Mst_Acc>(pList90.ToArray());
            }
        }

        /// <summary>
        /// Converts FA narrations and saves them through the FA service; there is no row delete
        /// here, unlike most other steps.
        /// </summary>
        private void Migrt_FaMstNrrtn()
        {
            var pList90 = new List<Fa_Mst_Nrrtn>();
            var pMigrate80 = MigrationBuilder.Value.GetMigrateType<Fa0809.Data.Fa_Mst_Nrrtn, Fa_Mst_Nrrtn>();
            foreach (var pRec80 in OldCmmnData.Fa_MstNrrtn)
            {
                var pRec90 = pMigrate80.Migrate(pRec80, null);
                pList90.Add(pRec90);
            }
            sLogger.Debug("  ...Fa - Mst.Nrrtn. Sz :: " + pList90.Count);
            if (pList90.Count > 0)
            {
                // Skipped when there are no old narrations, so nothing is saved for an empty
                // source.
                var pCmd90 = new FaMstNrrtnInfo();
                pCmd90.MstNrrtnMn = pList90.ToArray();
                Fa.FaMstNrrtnSave(exe, pCmd90);
            }

        }
    }
}
