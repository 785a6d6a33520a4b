/*
 * Gathers, for a batch of customers being migrated, every related master, annexure, service tax,
 * fixed-asset and TDS row into one MigrationItInfo per customer. A fresh MigrationItInfo is built
 * for each input and keyed by its old customer id. Then one query per table is run, with each
 * query's rows attached to the matching object through that dictionary. Several queries hang rows
 * off ClyM_Data, so the Mst_Cly_Off query must run before them. The batch-wide switches for notes
 * and fixed assets are read from the first input entry only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using tattva2.core.log;
using tattva2.sql;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using BrileNex.Fa0910.Data;
using BrileNex.eTds0910.Data;

namespace BrileNex.ITax0910.Services
{
    internal partial class SrvITaxDb : BaseDbService, iSrvITax
    {
        /// <summary>
        /// Returns one MigrationItInfo per distinct CustId_Old in pInfo, in dictionary enumeration
        /// order. Only CustId_New, CustCd_Old and CustId_Old are copied from the inputs; everything
        /// else is filled from the database.
        /// </summary>
        protected internal MigrationItInfo[] MigrationItRetrieve(iExecutor exe, MigrationItInfo[] pInfo)
        {
            sLogger.Debug("Retrieve for " + pInfo.Length + " files");

            // Maps old customer id to its result; a duplicate CustId_Old in pInfo replaces the
            // earlier object, while custIds still lists that id twice.
            Dictionary<long, MigrationItInfo> custs = new Dictionary<long, MigrationItInfo>();
            List<long> custIds = new List<long>();
            foreach (MigrationItInfo old in pInfo)
            {
                sLogger.Debug("retrieving Migration Info for custId: " + old.CustId_Old);
                custIds.Add(old.CustId_Old);
                MigrationItInfo info = new MigrationItInfo();
                info.CustId_New = old.CustId_New;
                info.CustCd_Old = old.CustCd_Old;
                info.CustId_Old = old.CustId_Old;
                // Every later lookup custs[row.Cust_Id] uses the Dictionary indexer, so a row
                // whose Cust_Id is not among the inputs raises KeyNotFoundException.
                custs[old.CustId_Old] = info;
            }

            // where and tbl are overwritten by each GetMigrateManySelector call through out
            // parameters, so a condition added after one call affects only the next Select.
            iSelect where;
            iTable tbl;
            long[] custids;
            System.Array array;

            custids = custIds.ToArray();
            array = null;

            // Lookup of every group from GroupsRetrieve by Grp_Id, used to resolve the group ids
            // stored on office and category rows.
            Dictionary<long, Mst_Cly_Group> groups = new Dictionary<long, Mst_Cly_Group>();

            
            foreach (Mst_Cly_Group grp in GroupsRetrieve(exe, new ReqGroup()).Groups)
            {
                groups[grp.Grp_Id] = grp;
            }


            //Retrieving Masters
            sLogger.Debug("retrieving masters cly-off");
            // Each customer's Mst_Cly_Off row becomes ClyM_Data; if a customer has several, the
            // last one returned wins.
            this.GetMigrateManySelector<Mst_Cly_Off>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Mst_Cly_Off>(where);
            foreach (Mst_Cly_Off off in array)
            {
                custs[off.Cust_Id].ClyM_Data = off;
                // A Grp_Id of -1 is skipped; any other id missing from the groups lookup throws.
                if (off.Grp_Id != -1)
                {
                    custs[off.Cust_Id].ClyM_Grp = groups[off.Grp_Id];
                }
            }

            // Return, personal, misc and annexure-note rows are stored as properties of ClyM_Data,
            // so a customer without a Mst_Cly_Off row would hit a null ClyM_Data here.
            this.GetMigrateManySelector<Mst_Cly_Ret>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Mst_Cly_Ret>(where);
            foreach (Mst_Cly_Ret itm in array)
            {
                custs[itm.Cust_Id].ClyM_Data.ClyReturn = itm;
            }

            this.GetMigrateManySelector<Mst_Cly_Prsnl>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Mst_Cly_Prsnl>(where);
            foreach (Mst_Cly_Prsnl itm in array)
            {
                custs[itm.Cust_Id].ClyM_Data.ClyPersonal = itm;
            }

            this.GetMigrateManySelector<Mst_Cly_Misc>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Mst_Cly_Misc>(where);
            foreach (Mst_Cly_Misc itm in array)
            {
                custs[itm.Cust_Id].ClyM_Data.ClyMisc = itm;
            }

            this.GetMigrateManySelector<Mst_Cly_Category>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Mst_Cly_Category>(where);
            // Classify yields lists of rows, and each list is filed under the Cust_Id of its first
            // row. The same pattern is used for every array-valued field below.
            foreach (List<Mst_Cly_Category> ctgrys in Classify<Mst_Cly_Category>((Mst_Cly_Category[])array).Values)
            {
                List<Mst_Cly_Group> grps = new List<Mst_Cly_Group>();
                foreach (Mst_Cly_Category ctg in ctgrys.ToArray())
                {
                    // Every category's Grp_Id must exist in the groups lookup; order of ClyM_Categ
                    // follows the order of the rows in the list.
                    grps.Add(groups[ctg.Grp_Id]);
                }
                custs[ctgrys[0].Cust_Id].ClyM_Categ = grps.ToArray();
            }

            this.GetMigrateManySelector<Mst_Cly_Gi>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Mst_Cly_Gi>(where);
            foreach (List<Mst_Cly_Gi> gis in Classify<Mst_Cly_Gi>((Mst_Cly_Gi[])array).Values)
            {
                custs[gis[0].Cust_Id].ClyM_Gi = gis.ToArray();
            }

            //Notes
            this.GetMigrateManySelector<Anx_Notes>(exe, out where, out tbl, custids);
            where.Where.Add(new Condition(tbl.TableColumns["Module"], Compare.Equal, eModules.Annexures.ToString()));

            // Only notes whose Module equals the Annexures name are taken here, and one note per
            // customer is kept (the last returned).
            array = exe.RowMgr.Select<Anx_Notes>(where);
            foreach (Anx_Notes note in array)
            {
                custs[note.Cust_Id].ClyM_Data.AnxNotes = note;
            }

            //Retrieving Inc Tax
            sLogger.Debug("retrieving IT");
            this.GetMigrateManySelector<Anx_Sal_Mn>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Anx_Sal_Mn>(where);
            foreach (List<Anx_Sal_Mn> sals in Classify<Anx_Sal_Mn>((Anx_Sal_Mn[])array).Values)
            {
                custs[sals[0].Cust_Id].SalMn = sals.ToArray();
            }

            // The added condition limits house-property rows to those with Hp_SO equal to 1.
            this.GetMigrateManySelector<Anx_Hp_Mn>(exe, out where, out tbl, custids);
            where.Where.Add(new Condition(tbl.TableColumns["Hp_SO"], Compare.Equal, new Literal(1)));
            array = exe.RowMgr.Select<Anx_Hp_Mn>(where);
            foreach (List<Anx_Hp_Mn> hps in Classify<Anx_Hp_Mn>((Anx_Hp_Mn[])array).Values)
            {
                custs[hps[0].Cust_Id].Hp_SopMn = hps.ToArray();
            }

            this.GetMigrateManySelector<Anx_BP_Mn>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Anx_BP_Mn>(where);
            foreach (List<Anx_BP_Mn> bps in Classify<Anx_BP_Mn>((Anx_BP_Mn[])array).Values)
            {
                custs[bps[0].Cust_Id].BpMn = bps.ToArray();
                sLogger.Debug("bpMn :"+bps[0].Cust_Id);

            }

            //Retreiving Business & Profession - Dprctn

            this.GetMigrateManySelector<Anx_Bp_Dpr_Mn>(exe, out where, out tbl, custids);
            // Depreciation main and other rows are attached as separate arrays, BpDprMn and
            // BpDprOthr.
            array = exe.RowMgr.Select<Anx_Bp_Dpr_Mn>(where);
            foreach (List<Anx_Bp_Dpr_Mn> dpr in Classify<Anx_Bp_Dpr_Mn>((Anx_Bp_Dpr_Mn[])array).Values)
            {
                custs[dpr[0].Cust_Id].BpDprMn = dpr.ToArray();
                sLogger.Debug("dprMn :" + dpr[0].Cust_Id);
            }

            this.GetMigrateManySelector<Anx_Bp_Dpr_Othr>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Anx_Bp_Dpr_Othr>(where);
            foreach (List<Anx_Bp_Dpr_Othr> othr in Classify<Anx_Bp_Dpr_Othr>((Anx_Bp_Dpr_Othr[])array).Values)
            {
                custs[othr[0].Cust_Id].BpDprOthr = othr.ToArray();
            }
            //retrieving capital Gains
            this.GetMigrateManySelector<Anx_Cg_Mn>(exe, out where, out tbl, custids);
            where.Where.Add(new Condition(tbl.TableColumns["Year_CN"], Compare.Equal, new Literal(2)));
            // Capital gains main and other rows are restricted to Year_CN equal to 2, the same
            // year value used for the fixed-asset rows below.
            array = exe.RowMgr.Select<Anx_Cg_Mn>(where);
            foreach (List<Anx_Cg_Mn> cgns in Classify<Anx_Cg_Mn>((Anx_Cg_Mn[])array).Values)
            {
                custs[cgns[0].Cust_Id].CgMn = cgns.ToArray();
            }

            this.GetMigrateManySelector<Anx_Cg_Othr>(exe, out where, out tbl, custids);
            where.Where.Add(new Condition(tbl.TableColumns["Year_CN"], Compare.Equal, new Literal(2)));
            array = exe.RowMgr.Select<Anx_Cg_Othr>(where);
            foreach (List<Anx_Cg_Othr> othrs in Classify<Anx_Cg_Othr>((Anx_Cg_Othr[])array).Values)
            {
                custs[othrs[0].Cust_Id].CgOthr = othrs.ToArray();
            }

            //retrieving Other Income
            int year = 2001; //Year Start from 01/04/2001

            // Other-income rows are kept only if Os_Date is on or after 1 April of the year
            // variable, here 1 April 2001.
            this.GetMigrateManySelector<Anx_Ifos_Mn>(exe, out where, out tbl, custids);
            where.Where.Add(new Condition(tbl.TableColumns["Os_Date"], Compare.GreaterOrEqual, new Literal(new DateTime(year, 04, 01))));
            array = exe.RowMgr.Select<Anx_Ifos_Mn>(where);
            foreach (List<Anx_Ifos_Mn> ifos in Classify<Anx_Ifos_Mn>((Anx_Ifos_Mn[])array).Values)
            {
                custs[ifos[0].Cust_Id].Ifos = ifos.ToArray();
            }

            // Notes from modules other than Annexures are loaded only when the first input asks
            // for them. This is the complement of the Module filter used for ClyM_Data.AnxNotes.
            if (pInfo[0].MigrAnxNotes)
            {
                this.GetMigrateManySelector<Anx_Notes>(exe, out where, out tbl, custids);
                where.Where.Add(new Condition(tbl.TableColumns["Module"], Compare.NotEqual, eModules.Annexures.ToString()));
                array = exe.RowMgr.Select<Anx_Notes>(where);
                foreach (List<Anx_Notes> notes in Classify<Anx_Notes>((Anx_Notes[])array).Values)
                {
                    custs[notes[0].Cust_Id].AnxNotes = notes.ToArray();
                }
            }

            // Retrieving partner benefit
            this.GetMigrateManySelector<Anx_Ptnr_Benf_Mn>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Anx_Ptnr_Benf_Mn>(where);
            foreach (List<Anx_Ptnr_Benf_Mn> partner in Classify<Anx_Ptnr_Benf_Mn>((Anx_Ptnr_Benf_Mn[])array).Values)
            {
                custs[partner[0].Cust_Id].BpPbMn = partner.ToArray();
            }

            // The string literal concatenates to "009Chln_AdvNxt", so the IN list holds that value
            // and "FbtChln_FbtNxt"; only those P_Fix_Cd rows become Chllns.
            this.GetMigrateManySelector<Anx_Tax_Pd_Ast>(exe, out where, out tbl, custids);
            where.Where.Add(new InCondition(tbl.TableColumns["P_Fix_Cd"], new string[]{"009" + "Chln_AdvNxt", "FbtChln_FbtNxt"}));
            array = exe.RowMgr.Select<Anx_Tax_Pd_Ast>(where);
            foreach (List<Anx_Tax_Pd_Ast> chlns in Classify<Anx_Tax_Pd_Ast>((Anx_Tax_Pd_Ast[])array).Values)
            {
                custs[chlns[0].Cust_Id].Chllns = chlns.ToArray();
            }

            //Retrieving Unabsorbed loss & other benefit
            this.GetMigrateManySelector<Anx_UAL_Mn>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Anx_UAL_Mn>(where);
            foreach (List<Anx_UAL_Mn> loses in Classify<Anx_UAL_Mn>((Anx_UAL_Mn[])array).Values)
            {
                custs[loses[0].Cust_Id].UnAbsL = loses.ToArray();
            }

            this.GetMigrateManySelector<Anx_Fnl_Vals>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<Anx_Fnl_Vals>(where);
            foreach (List<Anx_Fnl_Vals> valss in Classify<Anx_Fnl_Vals>((Anx_Fnl_Vals[])array).Values)
            {
                custs[valss[0].Cust_Id].FnlVals = valss.ToArray();
            }

            sLogger.Debug("retrieving Service Tax & FBT");
            this.GetMigrateManySelector<SrvcTax_Mst>(exe, out where, out tbl, custids);
            array = exe.RowMgr.Select<SrvcTax_Mst>(where);
            foreach (List<SrvcTax_Mst> mss in Classify<SrvcTax_Mst>((SrvcTax_Mst[])array).Values)
            {
                custs[mss[0].Cust_Id].MstSrvcTx = mss.ToArray();
            }


            // When the first input enables fixed assets, each customer either gets new FA data
            // built from a template or has existing Year_CN 2 data loaded.
            if (pInfo[0].MigrFa)
            {
                sLogger.Debug("...retrieving FA");
                // Starts with every requested id; ids are removed as template data is created for
                // them, and the ids left over drive the second set of queries.
                List<long> unProcessed = new List<long>(custids);
                this.GetMigrateManySelector<Fa_Cly_Misc>(exe, out where, out tbl, custids);
                array = exe.RowMgr.Select<Fa_Cly_Misc>(where);
                foreach (List<Fa_Cly_Misc> miscl in Classify<Fa_Cly_Misc>((Fa_Cly_Misc[])array).Values)
                {
                    bool has1 = false;
                    bool has2 = false;
                    Fa_Cly_Misc[] miscs = miscl.ToArray();
                    Fa_Cly_Misc mi = null;
                    foreach (Fa_Cly_Misc m in miscs)
                    {
                        // Scans all of the customer's misc rows; mi ends up as the last row with
                        // Year_CN 1.
                        if (m.Year_CN == 1)
                        {
                            has1 = true;
                            mi = m;
                        }
                        if (m.Year_CN == 2)
                        {
                            has2 = true;
                        }
                    }
                    // Template creation happens only when a Year_CN 1 row exists and no Year_CN 2
                    // row does. Example: rows with years {1} get a template, {1,2} or {2} fall
                    // through to loading.
                    if (!has2 && has1)
                    {
                        sLogger.Debug("Id:" + mi.Cust_Id + " found for FA Data");
                        MigrationItInfo info = custs[mi.Cust_Id];
                        sLogger.Debug(mi.Cust_Id + " creating new fa data");
                        // The template options use the customer's id and company name from the
                        // year 1 row, and the results are written straight into the customer's
                        // Fa_ClyMisc, Fa_ClyGroup and Fa_ClyAcc.
                        this.CopyFaTemplateMigr(exe, FaClyAccOptions.OptionsForFaAccTemplate(mi.Cust_Id, mi.Co_Name, eFaCyYr._C2_, true), out info.Fa_ClyMisc, out info.Fa_ClyGroup, out info.Fa_ClyAcc);
                        unProcessed.Remove(mi.Cust_Id);
                    }
                }
                // Customers with no misc rows at all also remain here; their queries simply return
                // nothing for them.
                if (unProcessed.Count > 0)
                {
                    long[] custsx = unProcessed.ToArray();
                    this.GetMigrateManySelector<Fa_Cly_Misc>(exe, out where, out tbl, custsx);
                    where.Where.Add(new Condition(tbl.TableColumns["Year_CN"], Compare.Equal, new Literal(2)));
                    array = exe.RowMgr.Select<Fa_Cly_Misc>(where);
                    foreach (Fa_Cly_Misc miscl2 in array)
                    {
                        // Only one Fa_ClyMisc is kept per customer, the last Year_CN 2 row
                        // returned.
                        custs[miscl2.Cust_Id].Fa_ClyMisc = miscl2;
                    }

                    this.GetMigrateManySelector<Fa_Cly_Group>(exe, out where, out tbl, custsx);
                    where.Where.Add(new Condition(tbl.TableColumns["Year_CN"], Compare.Equal, new Literal(2)));
                    array = exe.RowMgr.Select<Fa_Cly_Group>(where);
                    foreach (List<Fa_Cly_Group> gr in Classify<Fa_Cly_Group>((Fa_Cly_Group[])array).Values)
                    {
                        custs[gr[0].Cust_Id].Fa_ClyGroup = gr.ToArray();
                    }

                    this.GetMigrateManySelector<Fa_Cly_Acc>(exe, out where, out tbl, custsx);
                    where.Where.Add(new Condition(tbl.TableColumns["Year_CN"], Compare.Equal, new Literal(2)));
                    array = exe.RowMgr.Select<Fa_Cly_Acc>(where);
                    foreach (List<Fa_Cly_Acc> acclist in Classify<Fa_Cly_Acc>((Fa_Cly_Acc[])array).Values)
                    {
                        custs[acclist[0].Cust_Id].Fa_ClyAcc = acclist.ToArray();
                    }

                    // Transaction main and other rows are loaded only on this path, so customers
                    // given template data leave Fa_ClyTranMn and Fa_ClyTranOthr unset.
                    this.GetMigrateManySelector<Fa_Cly_Tran_Mn>(exe, out where, out tbl, custsx);
                    where.Where.Add(new Condition(tbl.TableColumns["Year_CN"], Compare.Equal, new Literal(2)));
                    array = exe.RowMgr.Select<Fa_Cly_Tran_Mn>(where);
                    foreach (List<Fa_Cly_Tran_Mn> acclist in Classify<Fa_Cly_Tran_Mn>((Fa_Cly_Tran_Mn[])array).Values)
                    {
                        custs[acclist[0].Cust_Id].Fa_ClyTranMn = acclist.ToArray();
                    }

                    this.GetMigrateManySelector<Fa_Cly_Tran_Othr>(exe, out where, out tbl, custsx);
                    where.Where.Add(new Condition(tbl.TableColumns["Year_CN"], Compare.Equal, new Literal(2)));
                    array = exe.RowMgr.Select<Fa_Cly_Tran_Othr>(where);
                    foreach (List<Fa_Cly_Tran_Othr> acclist in Classify<Fa_Cly_Tran_Othr>((Fa_Cly_Tran_Othr[])array).Values)
                    {
                        custs[acclist[0].Cust_Id].Fa_ClyTranOthr = acclist.ToArray();
                    }

                }
            }

            // TDS rows are read for every requested customer whatever the switches in pInfo say.
            this.GetMigrateManySelector<Tds_MstDdctr>(exe, out where, out tbl, custIds.ToArray());
            foreach (List<Tds_MstDdctr> ddctr in Classify<Tds_MstDdctr>(exe.RowMgr.Select<Tds_MstDdctr>(where)).Values)
            {
                // Only the first deductor row of each customer is kept.
                custs[ddctr[0].Cust_Id].TdsMstDdctr = ddctr[0];
                sLogger.Debug("... ETDS Master Found: " + (custs[ddctr[0].Cust_Id].TdsMstDdctr != null));
            }

            this.GetMigrateManySelector<Tds_MstDdctee>(exe, out where, out tbl, custIds.ToArray());
            foreach (List<Tds_MstDdctee> ddctee in Classify<Tds_MstDdctee>(exe.RowMgr.Select<Tds_MstDdctee>(where)).Values)
            {
                // Deductee rows are deduplicated twice, first by trimmed Ddee_Cd and then by PAN
                // and name. The later row wins each time, and the list order becomes dictionary
                // enumeration order.
                Dictionary<string, Tds_MstDdctee> dict = new Dictionary<string, Tds_MstDdctee>();
                foreach (Tds_MstDdctee ddct in ddctee)
                {
                    // Trimming makes codes that differ only by surrounding spaces collide. For
                    // example, "D1 " and "D1" leave a single row, the one seen last.
                    dict[ddct.Ddee_Cd.Trim()] = ddct;
                }
                ddctee.Clear();
                ddctee.AddRange(dict.Values);

                dict.Clear();
                foreach (Tds_MstDdctee ddct in ddctee)
                {
                    // The second pass joins De_PAN and De_Name with a colon. For example, two rows
                    // with codes D1 and D2 but the same PAN and name collapse to one row.
                    dict[ddct.De_PAN + ":" + ddct.De_Name] = ddct;
                }
                ddctee.Clear();
                ddctee.AddRange(dict.Values);

                // The list cannot be empty here, because duplicates are only replaced, so index 0
                // still names the customer.
                custs[ddctee[0].Cust_Id].TdsMstDdee = ddctee.ToArray();
                sLogger.Debug("... ETDS Found: " + custs[ddctee[0].Cust_Id].TdsMstDdee.Length);
            }


            // Customers that matched no rows are still returned, carrying only the three copied id
            // and code fields.
            return (new List<MigrationItInfo>(custs.Values)).ToArray();
        }

        
    }
}
