/*
 * Reads and writes per-customer annex data, section by section. Each section pairs a public
 * method, which hands the request to CallRetPrm, with a protected internal overload that does the
 * work through an iExecutor. Retrieve overloads read rows by customer id, often from Anx_Misc_Prm
 * filtered by a module string, and add notes and master notes before packing them into the
 * section's info object. Save overloads replace rather than update: they delete the customer's
 * existing rows for the section and the submitted notes, then insert what the request carries.
 * Several sections share Anx_Misc_Prm and Anx_Notes, so the module string is all that keeps one
 * section's rows apart from another's.
 */
using System;
using System.Collections.Generic;

using tattva2.sql;

using BrileNex.Apps0910;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;

namespace BrileNex.ITax0910.Services
{
    partial class SrvITaxDb : BaseDbService, Data.iSrvITax
    {
        #region ChallansAll

        /// <summary>
        /// Returns every Anx_Tax_Pd_Ast row whose P_Fix_Cd passes any one of four tests, with no
        /// customer filter: the first three characters are "009", the first three are "Fbt", or the
        /// code is exactly "082_AdvTax" or "083_SaTax". For example, "Fbt_Q1" matches by prefix,
        /// while "082_AdvTax_2" matches none of the four.
        /// </summary>
        protected internal Data.ChllnAllInfo ChllnAllRetrieve(iExecutor exe, Data.ChllnAllInfo pInfo)
        {
            Data.ChllnAllInfo lRet = new Data.ChllnAllInfo();
            iTable lTbl = exe.TableMgr.Table<Data.Anx_Tax_Pd_Ast>();
            iSelect lSlct = exe.RowMgr.Selector<Data.Anx_Tax_Pd_Ast>();
            Conditions lOptns = new Conditions();
            // The four conditions are alternatives; combined with AND, no code could pass both
            // prefix tests at once, so nothing would be returned.
            lOptns.AndOr = Logic.OR;
            // add adv tax
            lOptns.Add(new Condition(exe.RowMgr.FnSubstring(lTbl.TableColumns["P_Fix_Cd"], 0, "009".Length), Compare.Like, "009"));
            // add fbt
            lOptns.Add(new Condition(exe.RowMgr.FnSubstring(lTbl.TableColumns["P_Fix_Cd"], 0, "Fbt".Length), Compare.Like, "Fbt"));
            lOptns.Add(new Condition(lTbl.TableColumns["P_Fix_Cd"], Compare.Equals, "082_AdvTax"));
            lOptns.Add(new Condition(lTbl.TableColumns["P_Fix_Cd"], Compare.Equals, "083_SaTax"));
            lSlct.Where.Add(lOptns);
            Data.Anx_Tax_Pd_Ast[] lCh = exe.RowMgr.Select<Data.Anx_Tax_Pd_Ast>(lSlct);
            // Null and empty results both become an empty array, so callers can read
            // ChlnData.Length without a null check.
            lRet.ChlnData = ((null != lCh) && (0 < lCh.Length)) ? lCh : new Data.Anx_Tax_Pd_Ast[0];
            return lRet;
        }

        #endregion

        #region AdvanceTaxCall

        /// <summary>
        /// Retrieve wrappers pass CallRetPrm a SessionExnCallback built from a label, the customer
        /// id and the session found in mSsnMgr by SessionKey; the save wrappers below pass no
        /// callback.
        /// </summary>
        public Data.AdvTxCalInfo AdvTxCalRetrieve(Data.AdvTxCalInfo pInfo)
        {
            return CallRetPrm<Data.AdvTxCalInfo, Data.AdvTxCalInfo>
                (
                    pInfo,
                    AdvTxCalRetrieve,
                    new SessionExnCallback("Adv.Tx.Calcu Retrieve", pInfo.CustId, mSsnMgr[pInfo.SessionKey])
                );
        }
        /// <summary>
        /// Fills the result from two tables, each read by customer id alone.
        /// </summary>
        protected internal Data.AdvTxCalInfo AdvTxCalRetrieve(iExecutor exe, Data.AdvTxCalInfo pInfo)
        {
            Data.AdvTxCalInfo lRet = new Data.AdvTxCalInfo();
            lRet.AtcMn = FindByCustId<Data.Anx_AdvTx_Cal>(exe, pInfo.CustId);
            lRet.FnlVals = FindByCustId<Data.Anx_Fnl_Vals>(exe, pInfo.CustId);
            return lRet;
        }

        public Data.AdvTxCalInfo AdvTxCalSave(Data.AdvTxCalInfo pInfo)
        {
            return CallRetPrm<Data.AdvTxCalInfo, Data.AdvTxCalInfo>(pInfo, AdvTxCalSave);
        }
        /// <summary>
        /// Deleting first keeps rows from piling up across saves. AtcMn must not be null, since the
        /// List constructor throws on null; an empty AtcMn leaves the customer with no rows. The
        /// request object is returned unchanged.
        /// </summary>
        protected internal Data.AdvTxCalInfo AdvTxCalSave(iExecutor exe, Data.AdvTxCalInfo pInfo)
        {
            DeleteByCustId<Data.Anx_AdvTx_Cal>(exe, pInfo.CustId);
            List<Data.Anx_AdvTx_Cal> lObjs = new List<Data.Anx_AdvTx_Cal>(pInfo.AtcMn);
            exe.RowMgr.Insert<Data.Anx_AdvTx_Cal>(lObjs.ToArray());
            return pInfo;
        }

        #endregion

        #region xmptIncome

        public Data.XmptIncmInfo XmptIncmRetrieve(Data.XmptIncmInfo pReq)
        {
            return CallRetPrm<Data.XmptIncmInfo, Data.XmptIncmInfo>
                    (
                        pReq,
                        XmptIncmRetrieve,
                        new SessionExnCallback("Xmpt Income Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey])
                    );
        }

        /// <summary>
        /// Exemption rows and customer notes come from the m10E1ED1EU10E1E module, while both
        /// master note sets come from the Particulars module.
        /// </summary>
        protected internal Data.XmptIncmInfo XmptIncmRetrieve(iExecutor exe, Data.XmptIncmInfo pInfo)
        {
            Data.XmptIncmInfo lRet = new Data.XmptIncmInfo();
            lRet.AddXmptIncms((Data.Anx_Misc_Prm[])FindByCustIdModule<Data.Anx_Misc_Prm>(exe, typeof(Data.Anx_Misc_Prm), pInfo.CustId, eModules.m10E1ED1EU10E1E.ToString()));
            lRet.AnxNotes = GetAnxNotes(exe, pInfo.CustId, eModules.m10E1ED1EU10E1E.ToString());
            lRet.MasterAnxNotes = FindMstAnxNotesByModule(exe, (int)eModules.Particulars);
            lRet.MasterParticNotes = FindMstParticNotesByModule(exe, (int)eModules.Particulars);
            return lRet;
        }

        public Data.XmptIncmInfo XmptIncmSave(Data.XmptIncmInfo pInfo)
        {
            return CallRetPrm<Data.XmptIncmInfo, Data.XmptIncmInfo>(pInfo, XmptIncmSave);
        }

        protected internal Data.XmptIncmInfo XmptIncmSave(iExecutor exe, Data.XmptIncmInfo pInfo)
        {
            // remove existing 
            iTable lTbl = exe.TableMgr.Table(typeof(Data.Anx_Misc_Prm));
            iDelete lDlt = GetDeleteByCustIdDeletor<Data.Anx_Misc_Prm>(exe, pInfo.CustId);
            // The module condition narrows the delete, so the customer's Anx_Misc_Prm rows saved
            // by other sections survive.
            lDlt.Where.Add(new Condition(lTbl.TableColumns["Module"], Compare.Equals, new Literal(eModules.m10E1ED1EU10E1E.ToString())));
            exe.ExecuteNonQuery(lDlt);
            // master details
            exe.RowMgr.Delete(pInfo.AnxNotes);

            // XmptIMn is required, because a null collection makes the List constructor throw; its
            // rows are inserted as received.
            List<Data.Anx_Misc_Prm> lMnus = new List<Data.Anx_Misc_Prm>(pInfo.XmptIMn);
            exe.RowMgr.Insert<Data.Anx_Misc_Prm>(lMnus.ToArray());

            List<Data.Anx_Notes> lNots = new List<Data.Anx_Notes>();
            // Only notes that AddAnxNoteIfContent puts into the list are inserted, so the insert
            // may get an empty array.
            AddAnxNoteIfContent(lNots, pInfo.AnxNotes);
            exe.RowMgr.Insert<Data.Anx_Notes>(lNots.ToArray());
            return pInfo;
        }

        #endregion

        #region Xmpt11

        public Data.Xmpt11Info Xmpt11Retrieve(Data.Xmpt11Info pReq)
        {
            return CallRetPrm<Data.Xmpt11Info, Data.Xmpt11Info>
                    (
                        pReq,
                        Xmpt11Retrieve,
                        new SessionExnCallback("Xmpt-11 Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey])
                    );
        }

        protected internal Data.Xmpt11Info Xmpt11Retrieve(iExecutor exe, Data.Xmpt11Info pInfo)
        {
            Data.Xmpt11Info lRet = new Data.Xmpt11Info();
            // Same steps as the exemption-income read, but every customer-specific row and note
            // comes from the m10E1ED0U_X0 module.
            lRet.AddXmptIncms((Data.Anx_Misc_Prm[])FindByCustIdModule<Data.Anx_Misc_Prm>(exe, typeof(Data.Anx_Misc_Prm), pInfo.CustId, eModules.m10E1ED0U_X0.ToString()));
            lRet.AnxNotes = GetAnxNotes(exe, pInfo.CustId, eModules.m10E1ED0U_X0.ToString());
            lRet.MasterAnxNotes = FindMstAnxNotesByModule(exe, (int)eModules.Particulars);
            lRet.MasterParticNotes = FindMstParticNotesByModule(exe, (int)eModules.Particulars);
            return lRet;
        }

        public Data.Xmpt11Info Xmpt11Save(Data.Xmpt11Info pInfo)
        {
            return CallRetPrm<Data.Xmpt11Info, Data.Xmpt11Info>(pInfo, Xmpt11Save);
        }

        protected internal Data.Xmpt11Info Xmpt11Save(iExecutor exe, Data.Xmpt11Info pInfo)
        {
            // remove existing 
            iTable lTbl = exe.TableMgr.Table(typeof(Data.Anx_Misc_Prm));
            iDelete lDlt = GetDeleteByCustIdDeletor<Data.Anx_Misc_Prm>(exe, pInfo.CustId);
            lDlt.Where.Add(new Condition(lTbl.TableColumns["Module"], Compare.Equals, new Literal(eModules.m10E1ED0U_X0.ToString())));
            exe.ExecuteNonQuery(lDlt);
            // master details
            exe.RowMgr.Delete(pInfo.AnxNotes);

            List<Data.Anx_Misc_Prm> lMnus = new List<Data.Anx_Misc_Prm>(pInfo.XmptMn);
            // XmptMn is required but DmdIncm is optional. Both go into one insert, and the
            // retrieve above reads back only rows tagged m10E1ED0U_X0, so deemed-income rows
            // reappear only if they carry that module.
            if (pInfo.DmdIncm != null)
            {  // add deemed income
                lMnus.AddRange(pInfo.DmdIncm);
            }
            exe.RowMgr.Insert<Data.Anx_Misc_Prm>(lMnus.ToArray());

            List<Data.Anx_Notes> lNots = new List<Data.Anx_Notes>();
            AddAnxNoteIfContent(lNots, pInfo.AnxNotes);
            exe.RowMgr.Insert<Data.Anx_Notes>(lNots.ToArray());
            return pInfo;
        }

        #endregion

        #region SpclIncome

        public Data.SpecialIncmInfo SpclIncmRetrieve(Data.SpecialIncmInfo pReq)
        {
            return CallRetPrm<Data.SpecialIncmInfo, Data.SpecialIncmInfo>
                    (
                        pReq,
                        SpclIncmRetrieve,
                        new SessionExnCallback("Spcl Income Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey])
                    );
        }

        protected internal Data.SpecialIncmInfo SpclIncmRetrieve(iExecutor exe, Data.SpecialIncmInfo pInfo)
        {
            Data.SpecialIncmInfo lRet = new Data.SpecialIncmInfo();
            // Unlike the two readers above, the array is assigned directly rather than passed to
            // AddXmptIncms, and no MasterParticNotes are loaded.
            lRet.SpclIncmMn = (Data.Anx_Misc_Prm[])FindByCustIdModule<Data.Anx_Misc_Prm>(exe, typeof(Data.Anx_Misc_Prm), pInfo.CustId, eModules.m10E1ED2U.ToString());
            lRet.AnxNotes = GetAnxNotes(exe, pInfo.CustId, eModules.m10E1ED2U.ToString());
            lRet.MasterAnxNotes = FindMstAnxNotesByModule(exe, (int)eModules.Particulars);
            return lRet;
        }

        public Data.SpecialIncmInfo SpclIncmSave(Data.SpecialIncmInfo pInfo)
        {
            return CallRetPrm<Data.SpecialIncmInfo, Data.SpecialIncmInfo>(pInfo, SpclIncmSave);
        }

        protected internal Data.SpecialIncmInfo SpclIncmSave(iExecutor exe, Data.SpecialIncmInfo pInfo)
        {
            // remove existing 
            iTable lTbl = exe.TableMgr.Table(typeof(Data.Anx_Misc_Prm));
            iDelete lDlt = GetDeleteByCustIdDeletor<Data.Anx_Misc_Prm>(exe, pInfo.CustId);
            // Limits the delete to the m10E1ED2U module, matching the module that SpclIncmRetrieve
            // reads.
            lDlt.Where.Add(new Condition(lTbl.TableColumns["Module"], Compare.Equals, new Literal(eModules.m10E1ED2U.ToString())));
            exe.ExecuteNonQuery(lDlt);
            // master details
            exe.RowMgr.Delete(pInfo.AnxNotes);

            // SpclIncmMn must not be null, since it seeds the List.
            List<Data.Anx_Misc_Prm> lMnus = new List<Data.Anx_Misc_Prm>(pInfo.SpclIncmMn);
            exe.RowMgr.Insert<Data.Anx_Misc_Prm>(lMnus.ToArray());

            List<Data.Anx_Notes> lNots = new List<Data.Anx_Notes>();
            AddAnxNoteIfContent(lNots, pInfo.AnxNotes);
            exe.RowMgr.Insert<Data.Anx_Notes>(lNots.ToArray());
            return pInfo;
        }

        #endregion

        #region Docs

        public Data.DocsInfo DocsRetrieve(Data.DocsInfo pReq)
        {
            return CallRetPrm<Data.DocsInfo, Data.DocsInfo>
                    (
                        pReq,
                        DocsRetrieve,
                        new SessionExnCallback("Docs Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey])
                    );
        }
        protected internal Data.DocsInfo DocsRetrieve(iExecutor exe, Data.DocsInfo pInfo)
        {
            Data.DocsInfo lRet = new Data.DocsInfo();
            // Of the three notes, the one loaded for module m10E1ED1EU10E1E is the same note that
            // XmptIncmRetrieve and XmptIncmSave handle, so saving either section rewrites it.
            lRet.SetDocNo(FindByCustId<Data.Anx_Doc_Nos>(exe, pInfo.CustId));
            lRet.AnxNoteDoc = GetAnxNotes(exe, pInfo.CustId, eModules.m10E1ED3UED9.ToString());
            lRet.AnxNoteXmpt = GetAnxNotes(exe, pInfo.CustId, eModules.m10E1ED1EU10E1E.ToString());
            lRet.AnxNoteSi = GetAnxNotes(exe, pInfo.CustId, eModules.m10E1ED31ED4.ToString());

            // Master notes here span two modules, Docs_Att and Particulars, instead of one.
            lRet.MasterAnxNotes = FindMstAnxNotesByModule(exe, (int)eModules.Docs_Att, (int)eModules.Particulars);
            return lRet;
        }

        public Data.DocsInfo DocsSave(Data.DocsInfo pInfo)
        {
            return CallRetPrm<Data.DocsInfo, Data.DocsInfo>(pInfo, DocsSave);
        }

        protected internal Data.DocsInfo DocsSave(iExecutor exe, Data.DocsInfo pInfo)
        {
            // remove existing 
            DeleteByCustId<Data.Anx_Doc_Nos>(exe, pInfo.CustId);
            // master details
            exe.RowMgr.Delete(pInfo.AnxNoteDoc, pInfo.AnxNoteXmpt, pInfo.AnxNoteSi);
            // save doc no info
            List<Data.Anx_Doc_Nos> lDnos = new List<Data.Anx_Doc_Nos>();
            // Each save writes exactly one Anx_Doc_Nos row, from DocNos.
            lDnos.Add(pInfo.DocNos);
            exe.RowMgr.Insert<Data.Anx_Doc_Nos>(lDnos.ToArray());
            // save notes
            List<Data.Anx_Notes> lNots = new List<Data.Anx_Notes>();
            // All three notes go into one list, so a single insert stores whichever of them
            // AddAnxNoteIfContent accepts.
            AddAnxNoteIfContent(lNots, pInfo.AnxNoteDoc);
            AddAnxNoteIfContent(lNots, pInfo.AnxNoteXmpt);
            AddAnxNoteIfContent(lNots, pInfo.AnxNoteSi);
            exe.RowMgr.Insert<Data.Anx_Notes>(lNots.ToArray());
            return pInfo;
        }

        #endregion

        #region UsuAllLoss

        public Data.UalInfo UnaLossRetrieve(Data.UalInfo pReq)
        {
            return CallRetPrm<Data.UalInfo, Data.UalInfo>
                    (
                        pReq,
                        UnaLossRetrieve,
                        new SessionExnCallback("UaLoss Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey])
                    );
        }
        protected internal Data.UalInfo UnaLossRetrieve(iExecutor exe, Data.UalInfo pInfo)
        {
            Data.UalInfo lRet = new Data.UalInfo();
            // Both groups written by UnaLossSave live in the one Anx_UAL_Mn table; all rows are
            // read back together and handed to SplitModules.
            lRet.SplitModules(FindByCustId<Data.Anx_UAL_Mn>(exe, pInfo.CustId));
            return lRet;
        }

        public Data.UalInfo UnaLossSave(Data.UalInfo pInfo)
        {
            return CallRetPrm<Data.UalInfo, Data.UalInfo>(pInfo, UnaLossSave);
        }

        protected internal Data.UalInfo UnaLossSave(iExecutor exe, Data.UalInfo pInfo)
        {
            // remove existing 
            DeleteByCustId<Data.Anx_UAL_Mn>(exe, pInfo.CustId);
            // UalMn and UalDisallwd are merged into a single insert. Both must be non-null,
            // because the constructor and AddRange throw on null.
            List<Data.Anx_UAL_Mn> lMns = new List<Data.Anx_UAL_Mn>(pInfo.UalMn);
            lMns.AddRange(pInfo.UalDisallwd);
            exe.RowMgr.Insert<Data.Anx_UAL_Mn>(lMns.ToArray());
            return pInfo;
        }

        #endregion

        #region MinorAssessee

        public Data.MinorInfo MinorRetrieve(Data.MinorInfo pReq)
        {
            return CallRetPrm<Data.MinorInfo, Data.MinorInfo>
                    (
                        pReq,
                        MinorRetrieve,
                        new SessionExnCallback("Minor Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey])
                    );
        }
        protected internal Data.MinorInfo MinorRetrieve(iExecutor exe, Data.MinorInfo pInfo)
        {
            Data.MinorInfo lRet = new Data.MinorInfo();
            // Minor data lives in Anx_Misc_Prm under the FYEndMinorYrAC module.
            Data.Anx_Misc_Prm[] lList = (Data.Anx_Misc_Prm[])FindByCustIdModule<Data.Anx_Misc_Prm>(exe, typeof(Data.Anx_Misc_Prm), pInfo.CustId, eModules.FYEndMinorYrAC.ToString());
            lRet.AddMinorData(lList);
            // Only the number of rows found is logged at debug level.
            sLogger.Debug("found minor items count: " + lList.Length);
            return lRet;
        }

        public Data.MinorInfo MinorSave(Data.MinorInfo pInfo)
        {
            // Like the other save wrappers, this passes no session callback and hands the work to
            // the iExecutor overload of MinorSave.
            return CallRetPrm<Data.MinorInfo, Data.MinorInfo>(pInfo, MinorSave);
        }

        #endregion

    }
}
