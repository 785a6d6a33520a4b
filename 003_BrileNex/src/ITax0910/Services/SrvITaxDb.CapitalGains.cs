/*
 * Reads and saves annexure data for one customer: special income, partner/beneficial schedules,
 * capital gains, deemed income and info on other firms holding assets. Each public method hands
 * its request to CallRetPrm with a delegate to the same-named overload that takes an iExecutor,
 * and some retrieves also pass a SessionExnCallback. Retrieves build a new info object from
 * selects filtered by customer id. Saves delete the customer's stored rows and insert the
 * request's rows in their place, then return the request object they were given. Anx_Cg_Mn and
 * Anx_Cg_Othr hold both special income (Cg_Module 4) and capital gains (modules 1, 2 and 3), so
 * each delete and select on them also filters on module and Year_CN.
 */
using System;
using System.Collections.Generic;
using tattva2.sql;
using log4net;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Services;
using BrileNex.Apps0910.Library;

using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Services
{
    internal partial class SrvITaxDb: BaseDbService, iSrvITax
    {

        #region Special Income in Anx A (old Evidence only)

        /// <summary>
        /// Annexture A : Special Income
        /// </summary>
        /// <returns>Map of Annexure A: Special Income</returns>
        protected internal SpecInfo SpecIncmRetrieve(iExecutor exe, SpecInfo pInfo)
        {
            // Only Year_CN is taken from the request into the result; CustId and Year_CN then
            // drive the selects below.
            SpecInfo resInfo = new SpecInfo(pInfo.Year_CN);

            // original income data
            iTable cgMn = exe.TableMgr.Table(typeof(Anx_Cg_Mn));
            iSelect select = this.GetFindByCustIdSelector<Anx_Cg_Mn>(exe, pInfo.CustId);
            // Cg_Module 4 limits the read to special income rows, and Cg_Ctr above zero keeps only
            // counters greater than zero as main items; GetRowsWithoutCommonExp filters the
            // selected rows again.
            select.Where.Add(new InCondition(cgMn.TableColumns["Cg_Module"], new int[] { 4 }));
            select.Where.Add(new Condition(cgMn.TableColumns["Cg_Ctr"], Compare.GreaterThan, new Literal(0)));
            select.Where.Add(new Condition(cgMn.TableColumns["Year_CN"], Compare.Equals, new Literal(pInfo.Year_CN)));
            resInfo.MainItems = Anx_Cg_Mn.GetRowsWithoutCommonExp(exe.RowMgr.Select<Anx_Cg_Mn>(select));

            // individual expenses
            iTable cgOthr = exe.TableMgr.Table(typeof(Anx_Cg_Othr));
            // Unlike the main select, this one has no Cg_Ctr condition, so every module-4 other
            // row of the year is read.
            select = this.GetFindByCustIdSelector<Anx_Cg_Othr>(exe, pInfo.CustId);
            select.Where.Add(new InCondition(cgOthr.TableColumns["Cg_Module"], new int[] { 4 }));
            select.Where.Add(new Condition(cgOthr.TableColumns["Year_CN"], Compare.Equals, new Literal(pInfo.Year_CN)));
            // SetExp_CommnItems receives all of these rows together.
            resInfo.SetExp_CommnItems(exe.RowMgr.Select<Anx_Cg_Othr>(select));

            // notes
            resInfo.AnxNotes = GetAnxNotes(exe, pInfo.CustId, eModules.SpecInco.ToString());
            // Module ids 5 and 1 give the master notes, the same pair used by CgRetrieve and
            // CgDiRetrieve.
            resInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 5, 1 });
            resInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 5, 1 });
            
            return resInfo;
        }

        /// <summary>
        /// Special Income : Save
        /// </summary>
        public SpecInfo SpecIncmSave(SpecInfo pInfo)
        {
            // The cast relies on the delegate returning the SpecInfo produced by SpecIncmSave(exe,
            // pInfo).
            return (SpecInfo)this.CallRetPrm(pInfo, new ReturnExeDlgParam<SpecInfo, SpecInfo>(SpecIncmSave));
        }

        /// <summary>
        /// Special Income : Save
        /// </summary>
        protected internal SpecInfo SpecIncmSave(iExecutor exe, SpecInfo pInfo)
        {
            iTable cgMn = exe.TableMgr.Table<Anx_Cg_Mn>();
            // The delete is limited to this customer, this year and module 4, so capital gains
            // rows of modules 1 to 3 in the same table are kept.
            iDelete del = this.GetDeleteByCustIdDeletor<Anx_Cg_Mn>(exe, pInfo.CustId);
            del.Where.Add(new Condition(cgMn.TableColumns["Year_CN"], Compare.Equals, pInfo.Year_CN));
            del.Where.Add(new Condition(cgMn.TableColumns["Cg_Module"], Compare.Equals, 4));
            exe.ExecuteNonQuery(del);

            // The request's notes are deleted first and re-inserted below only through
            // AddAnxNoteIfContent, so a note that is not added there is left deleted.
            exe.RowMgr.Delete<Anx_Notes>(pInfo.AnxNotes);

            var anxCgMn = new List<Anx_Cg_Mn>(pInfo.MainItems);

            // A common-expense row is added to the main rows only when at least one common expense
            // exists; with none, only the main items are inserted.
            if (pInfo.CommonExp.Length > 0)
            {
                anxCgMn.AddRange(Anx_Cg_Mn.GetCommonExpZeroRow(pInfo.CommonExp, pInfo.CustId, pInfo.Year_CN));
            }

            List<Anx_Cg_Othr> anxCgOthr = new List<Anx_Cg_Othr>();
            // Each main item contributes its individual expenses, and the common expenses are
            // appended after all of them.
            foreach (Anx_Cg_Mn cmn in pInfo.MainItems)
            {
                anxCgOthr.AddRange(cmn.IndividualExpenses);
            }
            anxCgOthr.AddRange(pInfo.CommonExp);

            // Main rows are inserted before other rows, and notes come last.
            exe.RowMgr.Insert<Anx_Cg_Mn>(anxCgMn.ToArray());
            exe.RowMgr.Insert<Anx_Cg_Othr>(anxCgOthr.ToArray());

            var anxNotes = new List<Anx_Notes>(); AddAnxNoteIfContent(anxNotes, pInfo.AnxNotes);

            exe.RowMgr.Insert<Anx_Notes>(anxNotes.ToArray());

            return pInfo;
        }

        #endregion

        #region Partner/beneficial in Anx Partnership/A

        /// <summary>
        /// Anx Partnership/A : Partner/Beneficial Schedule
        /// </summary>    
        public PtnrBInfo PtnrBRetrieve(PtnrBInfo pReq)
        {
            // The callback carries a label, the customer id and the session looked up in mSsnMgr
            // by the request's SessionKey.
            return (PtnrBInfo)CallRetPrm(pReq, new ReturnExeDlgParam<PtnrBInfo, PtnrBInfo>(PtnrBRetrieve),
                new SessionExnCallback("Prtnr/Benf Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
        }

        /// <summary>
        /// Anx Partnership/A : Partner/Beneficial Schedule
        /// </summary>           
        protected internal PtnrBInfo PtnrBRetrieve(iExecutor exe, PtnrBInfo pInfo)
        {
            PtnrBInfo resInfo = new PtnrBInfo();
            // FindByCustId has no year or module filter, so every partner/beneficial row of the
            // customer goes to FillModule.
            resInfo.FillModule(this.FindByCustId<Anx_Ptnr_Benf_Mn>(exe, pInfo.CustId));
            sLogger.Debug("retrieve Ptnr/Benf : " + resInfo.PbdMn.Length);
            return resInfo;
        }

        /// <summary>
        /// Anx Partnership/A : Partner/Beneficial Schedule
        /// </summary>           
        public PtnrBInfo PtnrBSave(PtnrBInfo pInfo)
        {
            return (PtnrBInfo)CallRetPrm(pInfo, new ReturnExeDlgParam<PtnrBInfo, PtnrBInfo>(PtnrBSave));
        }

        /// <summary>
        /// Anx Partnership/A : Partner/Beneficial Schedule
        /// </summary>        
        protected internal PtnrBInfo PtnrBSave(iExecutor exe, PtnrBInfo pInfo)
        {
            // All of the customer's partner/beneficial rows are removed regardless of year, so an
            // empty PbdMn leaves the customer with none.
            this.DeleteByCustId<Anx_Ptnr_Benf_Mn>(exe, pInfo.CustId);
            var pbdMn = new List<Anx_Ptnr_Benf_Mn>(pInfo.PbdMn);
            exe.RowMgr.Insert<Anx_Ptnr_Benf_Mn>(pbdMn.ToArray());
            return pInfo;
        }

        /// <summary>
        /// Get the data of a particular partner.
        /// </summary>
        public PtnrBInfo PbPartnerData(PtnrBInfo pReq)
        {
            return (PtnrBInfo)CallRetPrm(pReq, new ReturnExeDlgParam<PtnrBInfo, PtnrBInfo>(PbPartnerData));
        }

        /// <summary>
        /// Get the data of a particular partner.
        /// </summary>
        protected internal PtnrBInfo PbPartnerData(iExecutor exe, PtnrBInfo pInfo)
        {
            PtnrBInfo resInfo = new PtnrBInfo();
            iTable pbdMn = exe.TableMgr.Table(typeof(Anx_Ptnr_Benf_Mn));
            var select = exe.RowMgr.Selector<Anx_Ptnr_Benf_Mn>();
            // The filter is on PCust_Id matching PartnerCustId, not on CustId, so rows entered
            // under any customer that name this partner are returned.
            select.Where.Add(new Condition(pbdMn.TableColumns["PCust_Id"], Compare.Equals, pInfo.PartnerCustId));
            resInfo.FillModule(exe.RowMgr.Select<Anx_Ptnr_Benf_Mn>(select));
            sLogger.Debug("retrieve Ptnr/Benf : " + resInfo.PbdMn.Length);
            return resInfo;
        }

        #endregion

        #region Capital Gains in Anx A

        /// <summary>
        /// Anx A (Estate/Partnership/Sp Income) : Capital Gains
        /// </summary>
        public CgInfo CgRetrieve(CgInfo pInfo)
        {
            return (CgInfo)CallRetPrm(pInfo, new ReturnExeDlgParam<CgInfo, CgInfo>(CgRetrieve),
                new SessionExnCallback("C Gains Retrieve", pInfo.CustId, mSsnMgr[pInfo.SessionKey]));
        }

        /// <summary>
        /// Annexure A (Estate/Partnership/Sp Income) : Capital Gains
        /// </summary>
        /// <returns>Map of Annexure A (Ptnr, Spl) : Capital Gains</returns>
        protected internal CgInfo CgRetrieve(iExecutor exe, CgInfo pInfo)
        {
            CgInfo resInfo = new CgInfo(pInfo.Year_CN);

            // Get Capital Gains
            iTable cgMn = exe.TableMgr.Table(typeof(Anx_Cg_Mn));
            iSelect select = this.GetFindByCustIdSelector<Anx_Cg_Mn>(exe, pInfo.CustId);
            // Modules 2, 1 and 3 are the capital gains rows; module 4 belongs to special income
            // and is not read here.
            select.Where.Add(new InCondition(cgMn.TableColumns["Cg_Module"], new int[] { 2, 1, 3 }));
            select.Where.Add(new Condition(cgMn.TableColumns["Cg_Ctr"], Compare.GreaterThan, new Literal(0)));
            select.Where.Add(new Condition(cgMn.TableColumns["Year_CN"], Compare.Equals, new Literal(pInfo.Year_CN)));
            resInfo.MainItems = exe.RowMgr.Select<Anx_Cg_Mn>(select);

            // Get Capital Gains Other Items
            iTable cgOthr = exe.TableMgr.Table(typeof(Anx_Cg_Othr));
            select = this.GetFindByCustIdSelector<Anx_Cg_Othr>(exe, pInfo.CustId);
            select.Where.Add(new InCondition(cgOthr.TableColumns["Cg_Module"], new int[] { 2, 1, 3 }));
            select.Where.Add(new Condition(cgOthr.TableColumns["Year_CN"], Compare.Equals, new Literal(pInfo.Year_CN)));
            // All other rows of modules 1 to 3 for the year go to SetOtherItems in one array.
            resInfo.SetOtherItems(exe.RowMgr.Select<Anx_Cg_Othr>(select));

            // Anx Notes
            resInfo.AnxNotesSt = GetAnxNotes(exe, pInfo.CustId, eModules.Capitalstcg.ToString());
            resInfo.AnxNotesLt = GetAnxNotes(exe, pInfo.CustId, eModules.Capitallstcg.ToString());
            resInfo.AnxNotesXi = GetAnxNotes(exe, pInfo.CustId, eModules.CapitalXfrUs115ac.ToString());

            resInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 5, 1 });
            resInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 5, 1 });
            return resInfo;
        }

        /// <summary>
        /// Save Capital Gains
        /// </summary>
        public CgInfo CgSave(CgInfo pInfo)
        {
            return (CgInfo)this.CallRetPrm(pInfo, new ReturnExeDlgParam<CgInfo, CgInfo>(CgSave));
        }

        /// <summary>
        /// Save Capital Gains
        /// </summary>
        protected internal CgInfo CgSave(iExecutor exe, CgInfo pInfo)
        {
            iTable cgMn = exe.TableMgr.Table<Anx_Cg_Mn>();
            iDelete del = this.GetDeleteByCustIdDeletor<Anx_Cg_Mn>(exe, pInfo.CustId);
            del.Where.Add(new Condition(cgMn.TableColumns["Year_CN"], Compare.Equals, pInfo.Year_CN));
            // The delete is limited to this customer and year and to rows with Cg_Module 1, 2
            // or 3.
            del.Where.Add(new InCondition(cgMn.TableColumns["Cg_Module"], new int[] { 2, 1, 3 }));
            exe.ExecuteNonQuery(del);
            // Other rows go with their main rows, but deemed gains saved without common expenses
            // have none, so this year's other rows of modules 1, 2 and 3 are deleted too.
            iTable cgOthr = exe.TableMgr.Table<Anx_Cg_Othr>();
            del = this.GetDeleteByCustIdDeletor<Anx_Cg_Othr>(exe, pInfo.CustId);
            del.Where.Add(new Condition(cgOthr.TableColumns["Year_CN"], Compare.Equals, pInfo.Year_CN));
            del.Where.Add(new InCondition(cgOthr.TableColumns["Cg_Module"], new int[] { 2, 1, 3 }));
            exe.ExecuteNonQuery(del);

            // All three note objects are deleted together, and each one comes back below only if
            // AddAnxNoteIfContent adds it.
            exe.RowMgr.Delete<Anx_Notes>(pInfo.AnxNotesLt, pInfo.AnxNotesSt, pInfo.AnxNotesXi);

            // Insert into Anx_Cg_Mn : 
            //	1. Main Items
            //	2. Common Exp if any Common Exp row by appending rows 1 & 2
            var anxCgMn = new List<Anx_Cg_Mn>(pInfo.MainItems);
            var anxCgOthr = new List<Anx_Cg_Othr>();
            var anxNotes = new List<Anx_Notes>();

            // Deemed gains join the source list, but a common-expense row is built only when
            // CommonExp has entries. For example, with no common expenses and two short-term
            // deemed gains, no row is added to Anx_Cg_Mn, yet both deemed rows are still inserted
            // as other rows. With one common expense and three long-term deemed gains,
            // GetCommonExpZeroRow receives four rows.
            if (pInfo.CommonExp.Length > 0
                || pInfo.DmdGainST.Length > 0
                || pInfo.DmdGainLT.Length > 0)
            {
                var commonExpSrc = new List<Anx_Cg_Othr>();
                commonExpSrc.AddRange(pInfo.CommonExp);
                commonExpSrc.AddRange(pInfo.DmdGainST);
                commonExpSrc.AddRange(pInfo.DmdGainLT);

                if (pInfo.CommonExp.Length > 0)
                {
                    anxCgMn.AddRange(Anx_Cg_Mn.GetCommonExpZeroRow(commonExpSrc.ToArray(), pInfo.CustId, pInfo.Year_CN));
                }
            }

            // Each main item gives its long-term deductions, short-term deductions and individual
            // expenses, in that order.
            foreach (var cmn in pInfo.MainItems)
            {
                anxCgOthr.AddRange(cmn.Deduction_LT);
                anxCgOthr.AddRange(cmn.Deduction_ST);
                anxCgOthr.AddRange(cmn.IndividualExpenses);
            }

            // Common expenses and deemed gains are stored as other rows whether or not a
            // common-expense main row was built.
            anxCgOthr.AddRange(pInfo.CommonExp);
            anxCgOthr.AddRange(pInfo.DmdGainST);
            anxCgOthr.AddRange(pInfo.DmdGainLT);

            AddAnxNoteIfContent(anxNotes, pInfo.AnxNotesSt);
            AddAnxNoteIfContent(anxNotes, pInfo.AnxNotesLt);
            AddAnxNoteIfContent(anxNotes, pInfo.AnxNotesXi);

            // Main rows go in before their other rows; the Anx_Notes list can be empty when no
            // note is added.
            exe.RowMgr.Insert<Anx_Cg_Mn>(anxCgMn.ToArray());
            exe.RowMgr.Insert<Anx_Cg_Othr>(anxCgOthr.ToArray());
            exe.RowMgr.Insert<Anx_Notes>(anxNotes.ToArray());

            return pInfo;
        }

        #endregion

        #region Deemed Incomes in Anx A

        /// <summary>
        /// Anx-A (Pship) : Deemed Income
        /// </summary>        
        public CgDiInfo CgDiRetrieve(CgDiInfo pReq)
        {
            // The label passed to SessionExnCallback names this retrieve, alongside the customer
            // id and session.
            return (CgDiInfo)CallRetPrm(pReq, new ReturnExeDlgParam<CgDiInfo, CgDiInfo>(CgDiRetrieve),
                new SessionExnCallback("CG Deemed Incm. Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
        }

        /// <summary>
        /// Anx-A (Pship) : Deemed Income
        /// </summary>        
        protected internal CgDiInfo CgDiRetrieve(iExecutor exe, CgDiInfo pInfo)
        {
            CgDiInfo resInfo = new CgDiInfo();
            sLogger.Debug("retrieve Deemded Income : " + resInfo.DiMn.Length);
            // SetDi receives all of the customer's Anx_CG_Deem rows, with no year filter.
            resInfo.SetDi(this.FindByCustId<Anx_CG_Deem>(exe, pInfo.CustId));
            // Notes are looked up under the CgDi module name.
            resInfo.AnxNotes = GetAnxNotes(exe, pInfo.CustId, eModules.CgDi.ToString());
            resInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 5, 1 });
            resInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 5, 1 });
            return resInfo;
        }

        /// <summary>
        /// Anx-A (Pship) : Deemed Income
        /// </summary>        
        public CgDiInfo CgDiSave(CgDiInfo pInfo)
        {
            return (CgDiInfo)CallRetPrm(pInfo, new ReturnExeDlgParam<CgDiInfo, CgDiInfo>(CgDiSave));
        }

        /// <summary>
        /// Anx-A (Pship) : Deemed Income
        /// </summary>        
        protected internal CgDiInfo CgDiSave(iExecutor exe, CgDiInfo pInfo)
        {
            // The deemed income rows of the customer are deleted for every year before the
            // request's DiMn rows are inserted.
            this.DeleteByCustId<Anx_CG_Deem>(exe, pInfo.CustId);
            exe.RowMgr.Delete<Anx_Notes>(pInfo.AnxNotes);

            var anxCgDem = new List<Anx_CG_Deem>(pInfo.DiMn);
            exe.RowMgr.Insert<Anx_CG_Deem>(anxCgDem.ToArray());

            // Only a note accepted by AddAnxNoteIfContent is inserted again after the delete on
            // the line above.
            var anxNotes = new List<Anx_Notes>(); AddAnxNoteIfContent(anxNotes, pInfo.AnxNotes);

            exe.RowMgr.Insert<Anx_Notes>(anxNotes.ToArray());

            return pInfo;
        }

        #endregion

        #region Info Other FIrm/Ast in Anx A

        /// <summary>
        /// Anx : Info of Other Firm/AOP holding asset as reflected in Capital Gains A/c
        /// </summary>
        public IfosInfo IfosRetrieve(IfosInfo pReq)
        {
            return (IfosInfo)CallRetPrm(pReq, new ReturnExeDlgParam<IfosInfo, IfosInfo>(IfosRetrieve),
                new SessionExnCallback("Ifos Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
        }

        /// <summary>
        /// Anx : Info of Other Firm/AOP holding asset as reflected in Capital Gains A/c
        /// </summary>
        protected internal IfosInfo IfosRetrieve(iExecutor exe, IfosInfo pInfo)
        {
            IfosInfo resInfo = new IfosInfo();
            sLogger.Debug("retrieve Ifos : " + resInfo.IfosMn.Length);

            // SplitIfosModules receives every Anx_Ifos_Mn row of the customer and sorts them into
            // the result.
            resInfo.SplitIfosModules(this.FindByCustId<Anx_Ifos_Mn>(exe, pInfo.CustId));

            // Notes
            resInfo.AnxNotes = GetAnxNotes(exe, pInfo.CustId, eModules.Ifos.ToString());
            // Master notes here use module ids 6 and 1, unlike the 5 and 1 pair of the capital
            // gains screens.
            resInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 6, 1 });
            resInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 6, 1 });

            return resInfo;
        }

        /// <summary>
        /// Anx Estate/Partnership/A : Info of Other Firm/AOP holding asset as reflected in Capital Gains A/c
        /// </summary>
        public IfosInfo IfosSave(IfosInfo pInfo)
        {
            // As with the other saves, the result is the IfosInfo returned by the delegate, cast
            // back from CallRetPrm.
            return (IfosInfo)CallRetPrm(pInfo, new ReturnExeDlgParam<IfosInfo, IfosInfo>(IfosSave));
        }
        #endregion
    }
}
