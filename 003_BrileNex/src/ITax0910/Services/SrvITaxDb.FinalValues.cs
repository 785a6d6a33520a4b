/*
 * Reads and writes per-customer tax annex data: minor-year parameters, finalized values, IT-FA
 * rows and quarterly details, distributed-profit tax rows, user parameters, and a filtered income
 * summary. Each public method passes its request and a same-named overload to base CallRetPrm, and
 * the overloads shown here take an iExecutor and do the database work. Saves delete first and then
 * insert. They remove the customer's stored rows for one module or year, then insert the supplied
 * set, so that set replaces what was stored. Retrieves filter by customer id plus a module or year
 * column and wrap the rows in a fresh info object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using tattva2;
using tattva2.sql;
using tattva2.Lib;
using tattva2.Lib.Sql;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using log4net;

namespace BrileNex.ITax0910.Services
{
    internal partial class SrvITaxDb : BaseDbService, iSrvITax
    {
        #region ITax Anx Prm
        /// <summary>
        /// Delete-then-insert on one executor. The delete must come first, or the inserted rows
        /// would sit beside the stale ones. Returns the same pInfo it was given.
        /// </summary>
        protected internal MinorInfo MinorSave(iExecutor exe, MinorInfo pInfo)
        {
            // Used only to look up the Module column for the extra condition. The base deletor
            // supplies the customer filter.
            iTable tab = exe.TableMgr.Table(typeof(Anx_Misc_Prm));
            iDelete del = base.GetDeleteByCustIdDeletor<Anx_Misc_Prm>(exe, pInfo.CustId);
            // Clears only this customer's minor rows (module FYEndMinorYrAC, as MinorRetrieve reads
            // them) in Anx_Misc_Prm before inserting the current set, so rows of other modules are kept.
            del.Where.Add(new Condition(tab.TableColumns["Module"], Compare.Equals, new Literal(eModules.FYEndMinorYrAC.ToString())));
            exe.ExecuteNonQuery(del);
            // The rows come from pInfo.SaveItems() and are inserted with InsertObjects rather than
            // the typed Insert used elsewhere.
            exe.RowMgr.InsertObjects(pInfo.SaveItems());
            return pInfo;
        }
        #endregion // ITax Anx Prm
        #region Finalized Values
        public Anx_Fnl_Vals[] FnlValsRetrieve(long pCustId)
        {
            return (Anx_Fnl_Vals[])base.CallRetPrm<Anx_Fnl_Vals[], long>(pCustId, FnlValsRetrieve);
        }

        /// <summary>
        /// Returns every Anx_Fnl_Vals row for the customer, across all modules and keys. The result
        /// is an empty array when the customer has none.
        /// </summary>
        protected internal Anx_Fnl_Vals[] FnlValsRetrieve(iExecutor exe, long pCustId)
        {
            List<Anx_Fnl_Vals> retrieved = new List<Anx_Fnl_Vals>();
            iTable tab = exe.TableMgr.Table<Anx_Fnl_Vals>();
            iSelect sel = exe.RowMgr.Selector<Anx_Fnl_Vals>();
            sel.Where.Add(new Condition(tab.TableColumns["Cust_Id"], Compare.Equals, new Literal(pCustId)));
            retrieved.AddRange(exe.RowMgr.Select<Anx_Fnl_Vals>(sel));

            return retrieved.ToArray();
        }

        public FnlValsInfo FnlValsSave(FnlValsInfo pInfo)
        {
            return (FnlValsInfo)base.CallRetPrm<FnlValsInfo, FnlValsInfo>(pInfo, FnlValsSave);
        }

        /// <summary>
        /// The delete runs with a WHERE of the customer filter plus (Module = pInfo.Module OR the
        /// Header/SI_LATEST pair when the switch adds it). For example, saving Depreciation for
        /// customer 5 drops customer 5's Depreciation rows and its Header/SI_LATEST row. It then
        /// inserts pInfo.FinalValues.
        /// </summary>
        protected internal FnlValsInfo FnlValsSave(iExecutor exe, FnlValsInfo pInfo)
        {
            iTable tab = exe.TableMgr.Table(typeof(Anx_Fnl_Vals));
            iDelete del = base.GetDeleteByCustIdDeletor<Anx_Fnl_Vals>(exe, pInfo.Cust_Id);
            // OR-joined so the module match and the optional Header/SI_LATEST pair form one
            // alternative group. That group is added to the deletor as a single condition.
            Conditions cons = new Conditions(Logic.Or);
            cons.Add(new Condition(tab.TableColumns["Module"], Compare.Equals, pInfo.Module));
            // Only the modules listed below get an extra condition on the delete: Module Header AND
            // Kiy SI_LATEST, joined with OR to the module match. Every module deletes all of
            // this customer's rows for that module.
            switch (pInfo.Module)
            {
                case eModules.BusinessProffesion:
                case eModules.Depreciation:
                case eModules.CapitalGainOrLoss4:
                case eModules.CapitalGainOrLoss5:
                case eModules.CapitalGainOrLoss6:
                case eModules.CapitalGainOrLoss7:
                case eModules.CapitalGainOrLoss8:
                case eModules.SalariesAndOther:
                case eModules.BalanceSheet:
                case eModules.RemunerationToPartners:
                case eModules.RemunrtnTrustees:
                case eModules.GenBenef_HUFSelf:
                case eModules.I_75ASetoOff:
                case eModules.AdvTaxFinalVals:
                case eModules.CapitalGainAssetSchdl:
                case eModules.CapGainSummary:
                case eModules.CapGainComputations:
                case eModules.Minors:
                    Conditions raj = new Conditions(Logic.And);
                    raj.Add(new Condition(tab.TableColumns["Module"], Compare.Equals, eModules.Header));
                    raj.Add(new Condition(tab.TableColumns["Kiy"], Compare.Equals, "SI_LATEST"));
                    cons.Add(raj);
                    break;
            }
             
            // Added once, after the switch, so the Header/SI_LATEST branch is already inside cons
            // when the delete is built.
            del.Where.Add(cons);

            // The deleted row count is used only for the debug log line.
            int retCount = exe.ExecuteNonQuery(del);
            sLogger.Debug("Rows Del: " + retCount + ", Modu:" + pInfo.Module);


            // Copied into a new list so the markers below can be appended without changing
            // pInfo.FinalValues.
            List<Anx_Fnl_Vals> veltFV = new List<Anx_Fnl_Vals>(pInfo.FinalValues);
            // Saving the statement of income (SchedI, as RoSofI saves) also writes an SI_LATEST row with value 0, and saving FBT
            // writes FBT_SI_LATEST. These markers are added after the delete, so each save leaves
            // exactly one fresh marker for the module.
            if (pInfo.Module == eModules.SchedI)
            {
                Anx_Fnl_Vals SI_LATEST = new Anx_Fnl_Vals(pInfo.Cust_Id, eModules.SchedI.ToString(), "SI_LATEST", 0);
                veltFV.Add(SI_LATEST);
            }
            else if (pInfo.Module == eModules.FBT)
            {
                Anx_Fnl_Vals FBT_SI_LATEST = new Anx_Fnl_Vals(pInfo.Cust_Id, eModules.FBT.ToString(), "FBT_SI_LATEST", 0);
                veltFV.Add(FBT_SI_LATEST);
            }
            // All rows, including any marker, go in one Insert call.
            exe.RowMgr.Insert<Anx_Fnl_Vals>(veltFV.ToArray());
            return pInfo;
        }
        #endregion // Finalized Values
        #region Income Summary
        public TotalIncomeInfo TotalIncomeRetrieve(TotalIncomeInfo pInfo)
        {
            return (TotalIncomeInfo)base.CallRetPrm<TotalIncomeInfo, TotalIncomeInfo>(pInfo, TotalIncomeRetrieve);
        }
        /// <summary>
        /// Builds a new TotalIncomeInfo, so nothing from pInfo is copied into the result. A
        /// SelectedClient or SelectedGroup of -1 means no filter on that column. With both at -1
        /// every client is returned. Later selects only run when their narrowed id list is
        /// non-empty, otherwise the matching result property is left unset.
        /// </summary>
        protected internal TotalIncomeInfo TotalIncomeRetrieve(iExecutor exe, TotalIncomeInfo pInfo)
        {
            TotalIncomeInfo tii = new TotalIncomeInfo();

            iSelect selCli = exe.RowMgr.Selector(typeof(Mst_Cly_Off));
            iTable tabCli = exe.TableMgr.Table<Mst_Cly_Off>();

            iSelect selGrp = exe.RowMgr.Selector(typeof(Mst_Cly_Group));
            iTable tabGrp = exe.TableMgr.Table<Mst_Cly_Group>();

            Conditions clientConds = new Conditions(Logic.And);
            // Both filters are AND-ed. With client 12 and group 7 selected, only client 12 is
            // returned, and only if it belongs to group 7.
            if (pInfo.SelectedClient != -1) { clientConds.Add(new Condition(tabCli.TableColumns["Cust_Id"], Compare.Equals, pInfo.SelectedClient)); }
            if (pInfo.SelectedGroup != -1) { clientConds.Add(new Condition(tabCli.TableColumns["Grp_Id"], Compare.Equals, pInfo.SelectedGroup)); }
            if (clientConds.Count > 0) { selCli.Where.Add(clientConds); }
            tii.RetrievedClients = exe.RowMgr.Select<Mst_Cly_Off>(selCli);

            // Groups are read only when PrintGroupCode is set. Without client filters, every group
            // row is selected.
            if (pInfo.PrintGroupCode)
            {
                bool cont = true;
                if (clientConds.Count > 0)
                {
                    List<long> grp_Ids = new List<long>();
                    foreach (Mst_Cly_Off client in tii.RetrievedClients)
                    {
                        // Clients with Grp_Id -1 add nothing to the IN list, and several clients
                        // in one group add that Grp_Id more than once. If no client has a group,
                        // cont becomes false and RetrievedGroups is not set.
                        if (client.Grp_Id != -1) { grp_Ids.Add(client.Grp_Id); }
                    }
                    if (grp_Ids.Count > 0) { selGrp.Where.Add(new InCondition(tabGrp.TableColumns["Grp_Id"], grp_Ids.ToArray())); }
                    else { cont = false; }
                }
                if (cont) { tii.RetrievedGroups = exe.RowMgr.Select<Mst_Cly_Group>(selGrp); }
            }

            iSelect selAnxFV = exe.RowMgr.Selector<Anx_Fnl_Vals>();
            iTable tabFV = exe.TableMgr.Table<Anx_Fnl_Vals>();
            bool contFV = true;
            // Under a filter, final values are limited to the Cust_Ids just retrieved. If no
            // client matched, contFV stops the select, so RetrievedFinalValues stays unset instead
            // of returning rows for all customers.
            if (clientConds.Count > 0)
            {
                List<long> clientIds = new List<long>();
                foreach (Mst_Cly_Off client in tii.RetrievedClients) { clientIds.Add(client.Cust_Id); }
                if (clientIds.Count > 0) { selAnxFV.Where.Add(new InCondition(tabFV.TableColumns["Cust_Id"], clientIds.ToArray())); }
                else { contFV = false; }
            }

            // The Kiy list joins the requested final-value keys and the income-item keys used by
            // the conditions. The select therefore returns both kinds of rows, and no module
            // filter is applied.
            List<string> kiys = new List<string>();
            foreach (FnlValsDesc fvd in pInfo.FnlVals) { kiys.Add(fvd.GetValue()); }
            foreach (IncomeItemCondition itemCond in pInfo.Conditions) { kiys.Add(itemCond.IncomeItem.GetValue()); }
            selAnxFV.Where.Add(new InCondition(tabFV.TableColumns["Kiy"], kiys.ToArray()));

            if (contFV) { tii.RetrievedFinalValues = exe.RowMgr.Select<Anx_Fnl_Vals>(selAnxFV); }

            return tii;
        }

        #region Print
        public FnlIncomeSummaryInfo FnlIncomeSummary(FnlIncomeSummaryInfo pInfo) { return (FnlIncomeSummaryInfo)base.CallRetPrm<FnlIncomeSummaryInfo, FnlIncomeSummaryInfo>(pInfo, FnlIncomeSummary); }

        protected internal FnlIncomeSummaryInfo FnlIncomeSummary(iExecutor exe, FnlIncomeSummaryInfo pInfo)
        {

            return null;
        }
        #endregion // Print
        #endregion // Income Summary
        #region IT-FA
        public ItFaInfo ItFaRetrieve(ItFaInfo pInfo)
        {
            return (ItFaInfo)base.CallRetPrm<ItFaInfo, ItFaInfo>(
                pInfo,
                ItFaRetrieve,
                new SessionExnCallback("It - Fa Retrieve", pInfo.CustId, this.mSsnMgr[pInfo.SessionKey])
                );
        }

        /// <summary>
        /// The year comes from pInfo.Year_CN and is passed to the new ItFaInfo. Both tables are
        /// filtered by customer and that year. SplitItFaModules and SplitIt_Qd distribute the rows
        /// into the info's collections.
        /// </summary>
        protected internal ItFaInfo ItFaRetrieve(iExecutor exe, ItFaInfo pInfo)
        {
            ItFaInfo rii = new ItFaInfo(pInfo.Year_CN);
            iTable tab = exe.TableMgr.Table(typeof(Anx_ItFa));
            iSelect sel = base.GetFindByCustIdSelector<Anx_ItFa>(exe, pInfo.CustId);
            sel.Where.Add(new Condition(tab.TableColumns["Year_CN"], Compare.Equals, new Literal(pInfo.Year_CN)));
            rii.SplitItFaModules(exe.RowMgr.Select<Anx_ItFa>(sel));
            sLogger.Debug("retrieve ItFa");
            // it-fa quarterly data

            tab = exe.TableMgr.Table(typeof(Anx_ItFa_Qd));
            sel = base.GetFindByCustIdSelector<Anx_ItFa_Qd>(exe, pInfo.CustId);
            sel.Where.Add(new Condition(tab.TableColumns["Year_CN"], Compare.Equals, new Literal(pInfo.Year_CN)));
            rii.SplitIt_Qd(exe.RowMgr.Select<Anx_ItFa_Qd>(sel));
            // Master particular notes are fetched for the BlockedAccts and DividendStlmnts
            // modules, passed as their int values, independent of the customer.
            rii.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { (int)eModules.BlockedAccts, (int)eModules.DividendStlmnts });
            return rii;
        }
        public ItFaInfo ItFaSave(ItFaInfo pInfo)
        {
            return (ItFaInfo)base.CallRetPrm<ItFaInfo, ItFaInfo>(pInfo, ItFaSave);
        }

        /// <summary>
        /// Both tables are cleared for this customer and year before any insert. Rows of other
        /// years stay.
        /// </summary>
        protected internal ItFaInfo ItFaSave(iExecutor exe, ItFaInfo pInfo)
        {
            iTable tab = exe.TableMgr.Table<Anx_ItFa>();
            iDelete del = base.GetDeleteByCustIdDeletor<Anx_ItFa>(exe, pInfo.CustId);
            del.Where.Add(new Condition(tab.TableColumns["Year_CN"], Compare.Equals, pInfo.Year_CN));
            exe.ExecuteNonQuery(del);
            // it-fa quarterly data
            tab = exe.TableMgr.Table<Anx_ItFa_Qd>();
            del = base.GetDeleteByCustIdDeletor<Anx_ItFa_Qd>(exe, pInfo.CustId);
            del.Where.Add(new Condition(tab.TableColumns["Year_CN"], Compare.Equals, pInfo.Year_CN));
            exe.ExecuteNonQuery(del);
            List<Anx_ItFa> veltItFa = new List<Anx_ItFa>();
            // FaBs, FaPl and FaOi go straight to List.AddRange, which throws on null, so callers
            // must supply these arrays even when empty. The three quarterly arrays below are
            // null-checked instead.
            veltItFa.AddRange(pInfo.FaBs);
            veltItFa.AddRange(pInfo.FaPl);
            veltItFa.AddRange(pInfo.FaOi);

            List<Anx_ItFa_Qd> veltItFA_QD = new List<Anx_ItFa_Qd>();
            // Logs the count of each quarterly array, treating a null array as 0.
            sLogger.Debug("qd trdg:" + (pInfo.FaQdTrdg == null ? 0 : pInfo.FaQdTrdg.Length)
                + ", rm:" + (pInfo.FaQdRm == null ? 0 : pInfo.FaQdRm.Length)
                + ", fg:" + (pInfo.FaQdFg == null ? 0 : pInfo.FaQdFg.Length));
            if (pInfo.FaQdTrdg != null) { veltItFA_QD.AddRange(pInfo.FaQdTrdg); }
            if (pInfo.FaQdRm != null) { veltItFA_QD.AddRange(pInfo.FaQdRm); }
            if (pInfo.FaQdFg != null) { veltItFA_QD.AddRange(pInfo.FaQdFg); }

            exe.RowMgr.Insert<Anx_ItFa>(veltItFa.ToArray());
            exe.RowMgr.Insert<Anx_ItFa_Qd>(veltItFA_QD.ToArray());
            return pInfo;
        }
        #endregion // IT-FA
        #region Dist Profit
        public DstrbtProfInfo CoDstrbtdProfRetrieve(DstrbtProfInfo pReq)
        { return (DstrbtProfInfo)base.CallRetPrm<DstrbtProfInfo, DstrbtProfInfo>(pReq, CoDstrbtdProfRetrieve, new SessionExnCallback("Co.Dstrbtd.Profit Retrieve", pReq.CustId, this.mSsnMgr[pReq.SessionKey])); }
        /// <summary>
        /// Anx_Tax_Pd_Ast stores Module as an int, so the filter compares against
        /// (int)eModules.DividendStlmnts rather than the enum name. Only that module's rows are
        /// returned in TxDP.
        /// </summary>
        protected internal DstrbtProfInfo CoDstrbtdProfRetrieve(iExecutor exe, DstrbtProfInfo pInfo)
        {
            DstrbtProfInfo rii = new DstrbtProfInfo();
            iTable tab = exe.TableMgr.Table<Anx_Tax_Pd_Ast>();
            iSelect sel = base.GetFindByCustIdSelector<Anx_Tax_Pd_Ast>(exe, pInfo.CustId);
            sel.Where.Add(new Condition(tab.TableColumns["Module"], Compare.Equals, new Literal((int)eModules.DividendStlmnts)));
            rii.TxDP = exe.RowMgr.Select<Anx_Tax_Pd_Ast>(sel);
            return rii;
        }
        public DstrbtProfInfo CoDstrbtdProfSave(DstrbtProfInfo pInfo) { return (DstrbtProfInfo)base.CallRetPrm<DstrbtProfInfo, DstrbtProfInfo>(pInfo, CoDstrbtdProfSave); }
        /// <summary>
        /// Replaces only the DividendStlmnts rows for the customer. Rows of other modules in
        /// Anx_Tax_Pd_Ast are kept. pInfo.TxDP must be non-null, since the List constructor throws
        /// on null.
        /// </summary>
        protected internal DstrbtProfInfo CoDstrbtdProfSave(iExecutor exe, DstrbtProfInfo pInfo)
        {
            iTable tab = exe.TableMgr.Table(typeof(Anx_Tax_Pd_Ast));
            iDelete del = base.GetDeleteByCustIdDeletor<Anx_Tax_Pd_Ast>(exe, pInfo.CustId);
            del.Where.Add(new Condition(tab.TableColumns["Module"], Compare.Equals, new Literal((int)eModules.DividendStlmnts)));
            exe.ExecuteNonQuery(del);
            List<Anx_Tax_Pd_Ast> msv_ = new List<Anx_Tax_Pd_Ast>(pInfo.TxDP);
            exe.RowMgr.Insert<Anx_Tax_Pd_Ast>(msv_.ToArray());
            return pInfo;
        }

        #endregion // Dist Profit
        #region UserParams

        public UserParamInfo UserParamRetrieve(UserParamInfo pReq)
        {
            UserParamInfo rii = (UserParamInfo)base.CallRetPrm<UserParamInfo, UserParamInfo>(
                 pReq,
                 UserParamRetrieve,
                 new SessionExnCallback("User Para Retrieve", pReq.CustId, this.mSsnMgr[pReq.SessionKey])
                 );
            return rii;
        }

        /// <summary>
        /// Ignores pInfo and selects every UserParam row with no filter.
        /// </summary>
        protected internal UserParamInfo UserParamRetrieve(iExecutor exe, UserParamInfo pInfo)
        {
            UserParamInfo rii = new UserParamInfo();
             rii.UserPrm = exe.RowMgr.Select<UserParam>();
            return rii;
        }

        public UserParamInfo UserParamSave(UserParamInfo pInfo)
        {
            return (UserParamInfo)base.CallRetPrm<UserParamInfo, UserParamInfo>(pInfo, UserParamSave);
        }
        /// <summary>
        /// The deletor has no conditions, so every UserParam row is removed before pInfo.UserPrm is
        /// inserted. The whole table is replaced with the supplied set.
        /// </summary>
        protected internal UserParamInfo UserParamSave(iExecutor exe, UserParamInfo pInfo)
        {
            iDelete del = exe.RowMgr.Deletor<UserParam>();
            exe.ExecuteNonQuery(del);
            List<UserParam> items = new List<UserParam>(pInfo.UserPrm);
            exe.RowMgr.Insert<UserParam>(items.ToArray());
            return pInfo;
        }

        #endregion // UserParams

        /// <summary>
        /// Unlike the save wrappers, this retrieve passes a SessionExnCallback built from a label,
        /// the customer id and the session that mSsnMgr holds for pInfo.SessionKey.
        /// </summary>
        public AppntmtInfo AppntmtRetrieve(AppntmtInfo pInfo)
        { return (AppntmtInfo)base.CallRetPrm<AppntmtInfo, AppntmtInfo>(pInfo, AppntmtRetrieve, new SessionExnCallback("Appnmnt. Retrieve", pInfo.CustId, this.mSsnMgr[pInfo.SessionKey])); }
    }
}
