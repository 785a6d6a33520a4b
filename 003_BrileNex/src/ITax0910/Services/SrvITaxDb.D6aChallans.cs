/*
 * Loads and saves a customer's annexure rows for several return sections: other-source income,
 * VI-A deductions, agricultural/AOP income, tax paid and challans. Every operation works through
 * an executor that supplies table metadata, delete/select builders and a row manager. Each save
 * deletes the customer's existing rows, narrowed by year, module or code, and then inserts the
 * incoming rows, so a save replaces stored data rather than merging with it. Public methods hand
 * the executor overloads to CallRetPrm, and the retrieve wrappers also pass a SessionExnCallback
 * built from the session looked up by the request's session key. IfosSave also derives rows in the
 * tax-paid and VI-A tables from its totals.
 */
using System.Collections.Generic;
using System.Configuration.Install;
using System.Reflection;

// Additional namespaces
using tattva2.sql;
using tattva2.md5;
using tattva2.cryptogr;
using System.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Services;
using log4net;

using System.Windows.Forms;

namespace BrileNex.ITax0910.Services
{
    internal partial class SrvITaxDb : BaseDbService, iSrvITax {

        #region iSrvEServe Members
        /// <summary>
        /// Replaces every Anx_Ifos_Mn row of the customer with the main and deduction rows passed
        /// in, then derives follow-on rows. For each parameter MasterParams returns for "051",
        /// except 051Lic, the TDS total of that code's group goes to ProcessTds. The accrued NSC
        /// interest of the 051NscAcc group goes to the VI-A table under 061_80cANSC.
        /// </summary>
        protected internal IfosInfo IfosSave(iExecutor exe, IfosInfo pInfo) {
            DeleteByCustId<Anx_Ifos_Mn>(exe, pInfo.CustId);
            iTupleManager tm = exe.RowMgr;
            // The passed notes are deleted as rows and then re-added through AddAnxNoteIfContent,
            // so only the notes that helper accepts are stored again.
            tm.Delete(pInfo.AnxNotes);

            // Main and deduction rows share one row type, so they are merged for a single Insert
            // call.
            List<Anx_Ifos_Mn> li = new List<Anx_Ifos_Mn>(pInfo.IfosMn);
            li.AddRange(pInfo.IfosDed);

            List<Anx_Notes> lia = new List<Anx_Notes>();
            AddAnxNoteIfContent(lia, pInfo.AnxNotes);

            exe.RowMgr.Insert(li.ToArray());
            exe.RowMgr.Insert(lia.ToArray());

            IfosCollection ifm = new IfosCollection(pInfo.IfosMn);
            // The second indexer argument evaluates to 3 + 2 = 5.
            foreach (Parameter pm in MasterParams.Instance["051", "051".Length + 2]) {
                if (pm.P_Fix_Cd == "051Lic") { continue; }

                // ifm[code] yields the entries for one parameter code, and their TotalTds is
                // passed on; ProcessTds ignores a total of zero.
                IfosCollection ifmx = ifm[pm.P_Fix_Cd];
                ProcessTds(exe, pInfo.CustId, ifmx.TotalTds, pm.P_Fix_Cd, pInfo.UpdateInTds);
            }

            // The debug line below logs the same accrued amount that ProcessNscAccrd receives.
            IfosCollection ifm1 = ifm["051NscAcc"];
            ProcessNscAccrd(exe, pInfo.CustId, ifm1.TotNscIntAccrd, "061_80cANSC");
            sLogger.Debug("  --> nsc int from OS to duc6A : " + ifm1.TotNscIntAccrd);

            return pInfo;
        }
        /// <summary>
        /// Writes a tax-paid row for one parameter code when the amount is non-zero. With
        /// pUpdateIfXist set, the customer's rows with that code are deleted first, so the lookup
        /// below finds none and a row with the new amount is inserted. Without it, an existing row
        /// is kept as it is and pTdsAmt is not written.
        /// </summary>
        private void ProcessTds(iExecutor exe, long pCustId, double pTdsAmt, string pPrmPFxCd, bool pUpdateIfXist) {
            if (pTdsAmt == 0) { return; }
            if (pUpdateIfXist) {       // remove existing & insert only if specified
                iTable itfrp = exe.TableMgr.Table<Anx_Tax_Pd_Ast>();
                iDelete idfr = GetDeleteByCustIdDeletor<Anx_Tax_Pd_Ast>(exe, pCustId);
                idfr.Where.Add(new Condition(itfrp.TableColumns["P_Fix_Cd"], Compare.Equal, pPrmPFxCd));
                exe.ExecuteNonQuery(idfr);
            }
            // we have to first check -- if rows for this prm already exist or not.
            // if exist... they have already been inserted... no need to create new txx row again

            Anx_Tax_Pd_Ast[] lanx8 = TdsRetrievalByPfixcd(exe, pCustId, pPrmPFxCd, Compare.Equal);
            // Example: pTdsAmt 1500 with no row yet for the code inserts one row with Ctr 1 and
            // Rs_Tax 1500.
            if (lanx8.Length == 0) {
                Anx_Tax_Pd_Ast ia8 = new Anx_Tax_Pd_Ast();
                ia8.P_Fix_Cd = pPrmPFxCd;
                ia8.Ctr = 1;
                ia8.Cust_Id = pCustId;
                // Drawn_On is copied from the P_Items of the master parameter with the same code.
                ia8.Drawn_On = MasterParams.Instance.GetByPFixCd(pPrmPFxCd).P_Items;
                ia8.Rs_Tax = pTdsAmt;
                exe.RowMgr.Insert(ia8);
            }
        }

        /// <summary>
        /// Inserts a VI-A row for accrued NSC interest only when the amount is non-zero and the
        /// customer has no row under pPrmRet yet. There is no delete step, so an existing row keeps
        /// its earlier D_Amt1.
        /// </summary>
        private void ProcessNscAccrd(iExecutor exe, long pCustId, double pNscInt, string pPrmRet) {
            if (pNscInt == 0) { return; }
            Anx_D6a_Mn[] ld6a = NscRetrievalByPfixcd(exe, pCustId, pPrmRet, Compare.Equal);
            if (ld6a.Length == 0) {
                Anx_D6a_Mn id6a = new Anx_D6a_Mn();
                id6a.Cust_Id = pCustId;
                id6a.P_Fix_Cd = pPrmRet;
                id6a.D_Ctr = 1;
                id6a.P_Sections = "80C";
                id6a.D_Amt1 = pNscInt;
                exe.RowMgr.Insert(id6a);
            }
        }

        /// <summary>
        /// Selects the customer's tax-paid rows whose P_Fix_Cd relates to pFixCd by the caller's
        /// comparison; ProcessTds passes Equal to test whether a row exists.
        /// </summary>
        private Anx_Tax_Pd_Ast[] TdsRetrievalByPfixcd(iExecutor exe, long pCustId, string pFixCd, Compare lcondition) {
            iTable itfr2 = exe.TableMgr.Table<Anx_Tax_Pd_Ast>();
            iSelect iselfr = GetFindByCustIdSelector<Anx_Tax_Pd_Ast>(exe, pCustId);
                iselfr.Where.Add(new Condition(itfr2.TableColumns["P_Fix_Cd"], lcondition, pFixCd));
                Anx_Tax_Pd_Ast[] lan = exe.RowMgr.Select<Anx_Tax_Pd_Ast>(iselfr);
            return lan;
        }
        /// <summary>
        /// Same select as TdsRetrievalByPfixcd, but against the VI-A table; ProcessNscAccrd uses it
        /// as its existence check.
        /// </summary>
        protected internal Anx_D6a_Mn[] NscRetrievalByPfixcd(iExecutor exe, long pCustId, string prm, Compare lcondition) {
            iTable itfr2 = exe.TableMgr.Table<Anx_D6a_Mn>();
                iSelect iselfr = GetFindByCustIdSelector<Anx_D6a_Mn>(exe, pCustId);
                iselfr.Where.Add(new Condition(itfr2.TableColumns["P_Fix_Cd"], lcondition, prm));
                Anx_D6a_Mn[] lan = exe.RowMgr.Select<Anx_D6a_Mn>(iselfr);
            return lan;
        }

        #region D 6A
        /// <summary>
        /// Session-aware entry point: the callback carries the "VIA Retrieve" label, the customer
        /// id and the session found by SessionKey.
        /// </summary>
        public D6aInfo D6aRetrieve(D6aInfo pReq) {
            return CallRetPrm<D6aInfo, D6aInfo>(pReq, D6aRetrieve, new SessionExnCallback("VIA Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
        }
        /// <summary>
        /// Returns a new D6aInfo carrying only CustId and Year_CN from the request. It holds that
        /// year's VI-A rows as sorted by SplitD6aModules, the customer's DUC80CCG notes, and the
        /// master notes fetched with module arguments 7 and 1.
        /// </summary>
        protected internal D6aInfo D6aRetrieve(iExecutor exe, D6aInfo pInfo) {
            D6aInfo mnm = new D6aInfo();
            mnm.CustId = pInfo.CustId;
            mnm.Year_CN = pInfo.Year_CN;

            iTable itfr1 = exe.TableMgr.Table(typeof(Anx_D6a_Mn));
                iSelect iselfr = GetFindByCustIdSelector<Anx_D6a_Mn>(exe, pInfo.CustId);
                iselfr.Where.Add(new Condition(itfr1.TableColumns["Year_CN"], Compare.Equal, new Literal(pInfo.Year_CN)));
                mnm.SplitD6aModules(exe.RowMgr.Select<Anx_D6a_Mn>(iselfr));
                sLogger.Debug("retrieved VI-A : " + mnm.D6aMn.Length);

            mnm.AnxNotes = GetAnxNotes(exe, pInfo.CustId, eModules.DUC80CCG.ToString());
            mnm.MasterAnxNotes = FindMstAnxNotesByModule(exe, 7, 1);
            mnm.MasterParticNotes = FindMstParticNotesByModule(exe, 7, 1);

            return mnm;
        }

        /// <summary>
        /// Save wrappers pass no session callback, unlike the retrieve wrappers.
        /// </summary>
        public D6aInfo D6aSave(D6aInfo pInfo) {
            return CallRetPrm<D6aInfo, D6aInfo>(pInfo, D6aSave);
        }
        /// <summary>
        /// Deletes only the customer's VI-A rows for Year_CN, so rows of other years survive. It
        /// then inserts the four row groups as one batch and re-adds the notes.
        /// </summary>
        protected internal D6aInfo D6aSave(iExecutor exe, D6aInfo pInfo) {
            iTable itfrp = exe.TableMgr.Table<Anx_D6a_Mn>();
            iDelete idfr = GetDeleteByCustIdDeletor<Anx_D6a_Mn>(exe, pInfo.CustId);
            idfr.Where.Add(new Condition(itfrp.TableColumns["Year_CN"], Compare.Equal, pInfo.Year_CN));
            exe.ExecuteNonQuery(idfr);

            iTupleManager tm = exe.RowMgr;
            tm.Delete(pInfo.AnxNotes);

            // These four groups are the ones the save writes back; each must be non-null, because
            // the List constructor and AddRange throw on null.
            List<Anx_D6a_Mn> li = new List<Anx_D6a_Mn>(pInfo.D6aMn);
            li.AddRange(pInfo.D80cMn);
            li.AddRange(pInfo.Rlf89);
            li.AddRange(pInfo.Rlf90);

            exe.RowMgr.Insert(li.ToArray());

            List<Anx_Notes> lia = new List<Anx_Notes>();
            AddAnxNoteIfContent(lia, pInfo.AnxNotes);
            exe.RowMgr.Insert(lia.ToArray());

            return pInfo;
        }
        #endregion

        #region Agri/Aop
        public AgrAopInfo AgrAopRetrieve(AgrAopInfo pReq) {
            return CallRetPrm<AgrAopInfo, AgrAopInfo>(pReq, AgrAopRetrieve, new SessionExnCallback("Agri/Aop Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
        }
        /// <summary>
        /// Reads the customer's Anx_Misc_Prm rows for module AGTI and lets SplitAgrAopIncm sort
        /// them into the income fields.
        /// </summary>
        protected internal AgrAopInfo AgrAopRetrieve(iExecutor exe, AgrAopInfo pInfo) {
            AgrAopInfo anx = new AgrAopInfo();
            anx.SplitAgrAopIncm((Anx_Misc_Prm[])FindByCustIdModule<Anx_Misc_Prm>(exe, typeof(Anx_Misc_Prm), pInfo.CustId, eModules.AGTI.ToString()));
            return anx;
        }

        public AgrAopInfo AgrAopSave(AgrAopInfo pInfo) {
            return CallRetPrm<AgrAopInfo, AgrAopInfo>(pInfo, AgrAopSave);
        }
        /// <summary>
        /// Deletes every AGTI row of the customer and then inserts each of the three incomes that
        /// is non-null and has a non-zero M_Amt1. Example: AgrIncm 0, AopIncm 20000 and Chp7Incm
        /// null leave only the AOP row. An amount set to zero therefore removes its row.
        /// </summary>
        protected internal AgrAopInfo AgrAopSave(iExecutor exe, AgrAopInfo pInfo) {
            iTable itfrp = exe.TableMgr.Table(typeof(Anx_Misc_Prm));
                iDelete idfr = GetDeleteByCustIdDeletor<Anx_Misc_Prm>(exe, pInfo.CustId);
                idfr.Where.Add(new Condition(itfrp.TableColumns["Module"], Compare.Equal, new Literal(eModules.AGTI.ToString())));
                exe.ExecuteNonQuery(idfr);

            List<Anx_Misc_Prm> lp = new List<Anx_Misc_Prm>();
            if (pInfo.AgrIncm != null && pInfo.AgrIncm.M_Amt1 != 0) { lp.Add(pInfo.AgrIncm); }
            if (pInfo.AopIncm != null && pInfo.AopIncm.M_Amt1 != 0) { lp.Add(pInfo.AopIncm); }
            if (pInfo.Chp7Incm != null && pInfo.Chp7Incm.M_Amt1 != 0) { lp.Add(pInfo.Chp7Incm); }

            exe.RowMgr.Insert(lp.ToArray());
            return pInfo;
        }
        #endregion

        #region AstPd
        public AstPdInfo AstPdRetrieve(AstPdInfo pReq) {
            return CallRetPrm<AstPdInfo, AstPdInfo>(pReq, AstPdRetrieve, new SessionExnCallback("Adv/Tds/Sa Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
        }
        /// <summary>
        /// Filters tax-paid rows by the integer value of AST_PRSNL and splits them by
        /// SplitAstModules; master notes use module arguments 8 and 1.
        /// </summary>
        protected internal AstPdInfo AstPdRetrieve(iExecutor exe, AstPdInfo pInfo) {
            AstPdInfo anx = new AstPdInfo();
            iTable itfp = exe.TableMgr.Table<Anx_Tax_Pd_Ast>();
                iSelect iselfp = GetFindByCustIdSelector<Anx_Tax_Pd_Ast>(exe, pInfo.CustId);
                iselfp.Where.Add(new Condition(itfp.TableColumns["Module"], Compare.Equal, new Literal((int)eModules.AST_PRSNL)));
                Anx_Tax_Pd_Ast[] la = exe.RowMgr.Select<Anx_Tax_Pd_Ast>(iselfp);
                anx.SplitAstModules(la);

            anx.MasterParticNotes = FindMstParticNotesByModule(exe, 8, 1);
            return anx;
        }
        #endregion
        public AstPdInfo AstPdSave(AstPdInfo pInfo) {
            return CallRetPrm<AstPdInfo, AstPdInfo>(pInfo, AstPdSave);
        }
        /// <summary>
        /// Replaces all AST_PRSNL tax-paid rows of the customer with the five lists plus the two
        /// optional single rows.
        /// </summary>
        protected internal AstPdInfo AstPdSave(iExecutor exe, AstPdInfo pInfo) {
            iTable itfrp = exe.TableMgr.Table(typeof(Anx_Tax_Pd_Ast));
                iDelete idfr = GetDeleteByCustIdDeletor<Anx_Tax_Pd_Ast>(exe, pInfo.CustId);
                idfr.Where.Add(new Condition(itfrp.TableColumns["Module"], Compare.Equal, new Literal((int)eModules.AST_PRSNL)));
                exe.ExecuteNonQuery(idfr);

            List<Anx_Tax_Pd_Ast> lp = new List<Anx_Tax_Pd_Ast>();
            // AddRange throws on a null array, so all five lists must be supplied, even when
            // empty.
            lp.AddRange(pInfo.TxTds);
            lp.AddRange(pInfo.TxAdv);
            lp.AddRange(pInfo.TxSa);
            lp.AddRange(pInfo.TxTcs);
            lp.AddRange(pInfo.TxTdsS);

            if (pInfo.TxSec234_AB != null) { lp.Add(pInfo.TxSec234_AB); }
            if (pInfo.PreprdBy != null) { lp.Add(pInfo.PreprdBy); }

            exe.RowMgr.Insert(lp.ToArray());
            return pInfo;
        }
        #region Challan
        public ChllnInfo ChllnRetrieve(ChllnInfo pInfo) {
            return CallRetPrm<ChllnInfo, ChllnInfo>(pInfo, ChllnRetrieve, new SessionExnCallback("Chlln. Retrieve", pInfo.CustId, mSsnMgr[pInfo.SessionKey]));
        }
        /// <summary>
        /// A Chlln_Module of NONE adds no module filter, so every tax-paid row of the customer is
        /// returned.
        /// </summary>
        protected internal ChllnInfo ChllnRetrieve(iExecutor exe, ChllnInfo pInfo) {
            ChllnInfo anx = new ChllnInfo();
            iTable itfp = exe.TableMgr.Table<Anx_Tax_Pd_Ast>();
                iSelect iselfp = GetFindByCustIdSelector<Anx_Tax_Pd_Ast>(exe, pInfo.CustId);
                if (pInfo.Chlln_Module != (int)eModules.NONE) {
                    iselfp.Where.Add(new Condition(itfp.TableColumns["Module"], Compare.Equal, pInfo.Chlln_Module));
                }
            anx.TxChln = exe.RowMgr.Select<Anx_Tax_Pd_Ast>(iselfp);
            sLogger.Debug("retrieve Challan : " + anx.TxChln.Length + ", modu:" + pInfo.Chlln_Module);

            anx.MasterParticNotes = FindMstParticNotesByModule(exe, 8, 1);
            return anx;
        }

        public ChllnInfo ChllnSave(ChllnInfo pInfo) {
            return CallRetPrm<ChllnInfo, ChllnInfo>(pInfo, ChllnSave);
        }
        /// <summary>
        /// The delete uses the same NONE rule as ChllnRetrieve: with NONE, all of the customer's
        /// tax-paid rows are removed before TxChln is inserted.
        /// </summary>
        protected internal ChllnInfo ChllnSave(iExecutor exe, ChllnInfo pInfo) {
            iTable itfp = exe.TableMgr.Table(typeof(Anx_Tax_Pd_Ast));
                iDelete idfr = GetDeleteByCustIdDeletor<Anx_Tax_Pd_Ast>(exe, pInfo.CustId);
                if (pInfo.Chlln_Module != (int)eModules.NONE) {
                    idfr.Where.Add(new Condition(itfp.TableColumns["Module"], Compare.Equal, pInfo.Chlln_Module));
                }
                exe.ExecuteNonQuery(idfr);

            List<Anx_Tax_Pd_Ast> lp = new List<Anx_Tax_Pd_Ast>(pInfo.TxChln);
                exe.RowMgr.Insert(lp.ToArray());

            // For the OS module it also replaces the FBT_CXLVY final value keyed FBT_CHLLN with a
            // single row holding 0. The two conditions are joined with And, so only that key is
            // deleted.
            if (pInfo.Chlln_Module == (int)eModules.OS) {
                itfp = exe.TableMgr.Table(typeof(Anx_Fnl_Vals));
                idfr = GetDeleteByCustIdDeletor<Anx_Fnl_Vals>(exe, pInfo.CustId);
                    Conditions cnd = new Conditions(Logic.And);
                    cnd.Add(new Condition(itfp.TableColumns["Module"], Compare.Equal, eModules.FBT_CXLVY));
                    cnd.Add(new Condition(itfp.TableColumns["Kiy"], Compare.Equal, "FBT_CHLLN"));
                idfr.Where.Add(cnd);
                exe.ExecuteNonQuery(idfr);

                List<Anx_Fnl_Vals> lfv = new List<Anx_Fnl_Vals>();
                Anx_Fnl_Vals pchln = new Anx_Fnl_Vals(pInfo.CustId, eModules.FBT_CXLVY.ToString(), "FBT_CHLLN", 0);
                lfv.Add(pchln);
                exe.RowMgr.Insert(lfv.ToArray());
            }

            return pInfo;
        }
        #endregion

        /// <summary>
        /// Session-aware entry point for the challan register; the callback is labelled "Chlln.Reg.
        /// Retrieve".
        /// </summary>
        public ChllnAllInfo ChllnAllRetrieve(ChllnAllInfo pInfo) {
            return CallRetPrm<ChllnAllInfo, ChllnAllInfo>(pInfo, ChllnAllRetrieve, new SessionExnCallback("Chlln.Reg. Retrieve", pInfo.CustId, mSsnMgr[pInfo.SessionKey]));
        }
        #endregion
    }
}
