/*
 * Reads and writes tax-related rows for appointments, a library list, inward/outward entries, FBT
 * annexures and challans, and service-tax premises, challans and returns. Each public method
 * passes its request to CallRetPrm together with the overload that takes an iExecutor. The public
 * retrieve methods also pass a SessionExnCallback built from a label, the customer id and the
 * session found in mSsnMgr under SessionKey. Retrieves build a new info object and fill it from
 * selects, mostly filtered by customer id. Most saves delete the stored rows and insert the
 * incoming ones, so a save replaces rather than merges; STaxMstSave instead deletes only the
 * listed rows and splits the rest into inserts and updates.
 */
using System.Collections.Generic;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using log4net;
using tattva2.sql;

namespace BrileNex.ITax0910.Services
{
   /// <summary>
   /// Provides basic database functions for retrieving and saving tax data.
   /// </summary>
   internal partial class SrvITaxDb : BaseDbService, iSrvITax
   {

      /// <summary>
      /// The result carries the requested StaffId and holds two lists: that staff's appointments
      /// and the staff list.
      /// </summary>
      protected internal AppntmtInfo AppntmtRetrieve(iExecutor exe, AppntmtInfo pInfo)
        {

           AppntmtInfo lOut = new AppntmtInfo(pInfo.StaffId);

           iTable lTbl = null; iSelect Sel = null;


           // A StaffId of 1 skips the filter and selects every appointment row; AppntmtSave makes
           // the same test, so a save with StaffId 1 replaces the whole table.
           if (pInfo.StaffId == 1)
           {
              lOut.AppMn = exe.RowMgr.Select<Misc_Appntmnt>();
           }
           else
           {
              lTbl = exe.TableMgr.Table(typeof(Misc_Appntmnt));

              Sel = exe.RowMgr.Selector<Misc_Appntmnt>();
              Sel.Where.Add(new Condition(lTbl.TableColumns["Staff_Id"], Compare.Equal, pInfo.StaffId));
              lOut.AppMn = exe.RowMgr.Select<Misc_Appntmnt>(Sel);
           }
           // Staffs
           lTbl = exe.TableMgr.Table(typeof(Apps0910.Data.Mst_Staff));
           // The staff list does not depend on StaffId: every staff row except the one coded
           // "ADMIN", sorted by Staff_Cd ascending.
           Sel = exe.RowMgr.Selector<Apps0910.Data.Mst_Staff>();
           Sel.Where.Add(new Condition(lTbl.TableColumns["Staff_Cd"], Compare.NotEqual, "ADMIN"));
           Sel.OrderBy.Add(lTbl.TableColumns["Staff_Cd"], SortOrder.Ascending);
           lOut.Staffs = exe.RowMgr.Select<Apps0910.Data.Mst_Staff>(Sel);

           return lOut;

        }

      /// <summary>
      /// Unlike the public retrieve methods, the save entry points pass no SessionExnCallback.
      /// </summary>
      public AppntmtInfo AppntmtSave(AppntmtInfo pInfo)
        {
           return CallRetPrm(pInfo, AppntmtSave);
        }

      /// <summary>
      /// Deletes the stored appointments and then inserts pInfo.AppMn. With StaffId 1 the deletor
      /// has no condition and clears the table; otherwise only that staff's rows are removed.
      /// </summary>
      protected internal AppntmtInfo AppntmtSave(iExecutor exe, AppntmtInfo pInfo)
        {
           iTable lTbl = exe.TableMgr.Table<Misc_Appntmnt>();
           iDelete lDel = exe.RowMgr.Deletor<Misc_Appntmnt>();

           if (pInfo.StaffId != 1)
           {
              lDel.Where.Add(new Condition(lTbl.TableColumns["Staff_Id"], Compare.Equal, pInfo.StaffId));
           }
           // Deleting before the insert makes re-sent rows replace the stored ones instead of
           // being added beside them.
           exe.ExecuteNonQuery(lDel);

           // Insert Mn
           List<Misc_Appntmnt> lMnIns = new List<Misc_Appntmnt>(pInfo.AppMn);
           exe.RowMgr.Insert(lMnIns.ToArray());

           return pInfo;
        }


      public LibrryInfo LibrryRetrieve(LibrryInfo pInfo)
       {
          return CallRetPrm(pInfo, LibrryRetrieve,
             new SessionExnCallback("Libraray Retrieve", pInfo.CustId, mSsnMgr[pInfo.SessionKey]));
       }

      /// <summary>
      /// pInfo is not used for filtering, so every library row is returned whatever the customer.
      /// </summary>
      protected internal LibrryInfo LibrryRetrieve(iExecutor exe, LibrryInfo pInfo)
        {
           LibrryInfo lOut = new LibrryInfo();
           lOut.Librry = exe.RowMgr.Select<Misc_Library>();
           return lOut;
        }


      public LibrryInfo LibrrySave(LibrryInfo pInfo)
        {
           return CallRetPrm(pInfo, LibrrySave);
        }

      protected internal LibrryInfo LibrrySave(iExecutor exe, LibrryInfo pInfo)
        {
           // A deletor with no condition removes every library row, so the save replaces the whole
           // table with pInfo.Librry.
           exe.ExecuteNonQuery(exe.RowMgr.Deletor<Misc_Library>());

           List<Misc_Library> lMnIns = new List<Misc_Library>(pInfo.Librry);
           exe.RowMgr.Insert(lMnIns.ToArray());

           return pInfo;
        }



      public InOutInfo InOutRetrieve(InOutInfo pInfo)
       {
          return CallRetPrm(pInfo, InOutRetrieve,
             new SessionExnCallback("In/Outward Retrieve", pInfo.CustId, mSsnMgr[pInfo.SessionKey]));
       }
      /// <summary>
      /// All Anx_InOut rows for the customer are read in one select and handed to SplitInOut to
      /// fill lOut.
      /// </summary>
      protected internal InOutInfo InOutRetrieve(iExecutor exe, InOutInfo pInfo)
        {
           InOutInfo lOut = new InOutInfo();

           // Select all rows.
           lOut.SplitInOut(FindByCustId<Anx_InOut>(exe, pInfo.CustId));

           // Only the InMn count is logged.
           sLogger.Debug("retrieve Inward/Outward : " + lOut.InMn.Length);

           return lOut;
        }


      public InOutInfo InOutSave(InOutInfo pInfo)
        {
           return CallRetPrm(pInfo, InOutSave);
        }

      /// <summary>
      /// Inward and outward rows share the Anx_InOut table. They are merged into one insert after
      /// the customer's rows are deleted, and InOutRetrieve splits them again on read.
      /// </summary>
      protected internal InOutInfo InOutSave(iExecutor exe, InOutInfo pInfo)
        {
           // Delete existing rows.
           DeleteByCustId<Anx_InOut>(exe, pInfo.CustId);

           List<Anx_InOut> lMnIns = new List<Anx_InOut>(pInfo.InMn);
           lMnIns.AddRange(pInfo.OutMn);
           exe.RowMgr.Insert(lMnIns.ToArray());

           return pInfo;
        }

      public FbtInfo FbtRetrieve(FbtInfo pInfo)
       {
          return CallRetPrm(pInfo, FbtRetrieve,
             new SessionExnCallback("Fbt Retrieve", pInfo.CustId, mSsnMgr[pInfo.SessionKey]));
       }

      /// <summary>
      /// Makes four reads for the customer: annexure rows for one Year_CN, advance-tax challans, Sa
      /// challans and the return-filed details.
      /// </summary>
      protected internal FbtInfo FbtRetrieve(iExecutor exe, FbtInfo pInfo)
        {
           FbtInfo lOut = new FbtInfo(pInfo.Year_CN);

           iTable lTbl;
           iSelect Sel;

           lTbl = exe.TableMgr.Table(typeof(Fbt_Anex));
           Sel = GetFindByCustIdSelector<Fbt_Anex>(exe, pInfo.CustId);
           // Only Fbt_Anex rows are filtered by year. The challan and return-filed selects below
           // use the customer id alone.
           Sel.Where.Add(new Condition(lTbl.TableColumns["Year_CN"], Compare.Equal, new Literal(pInfo.Year_CN)));
           lOut.SplitFbtModules(exe.RowMgr.Select<Fbt_Anex>(Sel));

           // Fbt Challan for Adv Tx Th Cur vs Nxt
           lTbl = exe.TableMgr.Table(typeof(Anx_Tax_Pd_Ast));
           Sel = GetFindByCustIdSelector<Anx_Tax_Pd_Ast>(exe, pInfo.CustId);
           // Year_CN 1 selects "FbtChln_FbtCur"; any other value, for example 2, selects
           // "FbtChln_FbtNxt".
           Sel.Where.Add(new Condition(lTbl.TableColumns["P_Fix_Cd"], Compare.Equal, (pInfo.Year_CN == 1) ? (object)"FbtChln_FbtCur" : "FbtChln_FbtNxt"));
           lOut.FbtChln_AdvCur = exe.RowMgr.Select<Anx_Tax_Pd_Ast>(Sel);

           // Fbt Challan for Sal Yr
           Sel = GetFindByCustIdSelector<Anx_Tax_Pd_Ast>(exe, pInfo.CustId);
           // A new selector is built for this query, so the earlier P_Fix_Cd condition does not
           // carry over; lTbl still refers to Anx_Tax_Pd_Ast.
           Sel.Where.Add(new Condition(lTbl.TableColumns["P_Fix_Cd"], Compare.Equal, "FbtChln_FbtSa"));
           lOut.FbtChln_Sa = exe.RowMgr.Select<Anx_Tax_Pd_Ast>(Sel);

           // Retrieve ret Filed Details.
           Sel = GetFindByCustIdSelector<Fbt_Return_Filed>(exe, pInfo.CustId);
           Fbt_Return_Filed[] lRFs = exe.RowMgr.Select<Fbt_Return_Filed>(Sel);
           // Only the first return-filed row is kept. A null or empty result leaves FbtReturnDtls
           // as the constructor set it.
           if ((lRFs != null) && (lRFs.Length > 0)) { lOut.FbtReturnDtls = lRFs[0]; }

           return lOut;
        }

      public FbtInfo FbtSave(FbtInfo pInfo)
        {
           return CallRetPrm(pInfo, FbtSave);
        }

      /// <summary>
      /// Fbt_Anex rows are deleted only for the given Year_CN, but Fbt_Return_Filed rows are
      /// deleted for the customer in every year. The challan rows that FbtRetrieve reads are not
      /// written here.
      /// </summary>
      protected internal FbtInfo FbtSave(iExecutor exe, FbtInfo pInfo)
        {
           iTable lTbl;
           iDelete lDel;

           // Delete Fbt_Anex
           lTbl = exe.TableMgr.Table<Fbt_Anex>();
           lDel = GetDeleteByCustIdDeletor<Fbt_Anex>(exe, pInfo.CustId);
           lDel.Where.Add(new Condition(lTbl.TableColumns["Year_CN"], Compare.Equal, pInfo.Year_CN));
           exe.ExecuteNonQuery(lDel);

           // Delete Fbt_Return_Filed
           DeleteByCustId<Fbt_Return_Filed>(exe, pInfo.CustId);


           // Insert rows in descriptions
           List<Fbt_Anex> lHdIns = new List<Fbt_Anex>(pInfo.FbtMn);
           // FbtMn and FbtMisc are stored in the same Fbt_Anex table, so they go into one insert.
           lHdIns.AddRange(pInfo.FbtMisc);

           // Insert Fbt Returns Filed
           List<Fbt_Return_Filed> lRFs = new List<Fbt_Return_Filed>();
           // When FbtReturnDtls is null the list stays empty, and the return-filed rows deleted
           // above are not replaced.
           if (pInfo.FbtReturnDtls != null)
           {
              lRFs.Add(pInfo.FbtReturnDtls);
           }


           exe.RowMgr.Insert(lHdIns.ToArray());
           exe.RowMgr.Insert(lRFs.ToArray());

           return pInfo;
        }

      #region  FbtRetrieveRetFylg
      public FbtRetDtlsInfo FbtRetrieveRetFylg(FbtRetDtlsInfo pInfo)
       {
          return CallRetPrm(pInfo, FbtRetrieveRetFylg,
             new SessionExnCallback("Fbt Ret. Retrieve", pInfo.CustId, mSsnMgr[pInfo.SessionKey]));
       }
      /// <summary>
      /// The InCondition holds a single year and there is no customer filter, so the result holds
      /// the return-filed rows of every customer for that Year_CN.
      /// </summary>
      protected internal FbtRetDtlsInfo FbtRetrieveRetFylg(iExecutor exe, FbtRetDtlsInfo pInfo)
        {

           FbtRetDtlsInfo lOut = new FbtRetDtlsInfo(pInfo.Year_CN);


           // Get Fbt_Return_Filed
           iTable lTbl = exe.TableMgr.Table<Fbt_Return_Filed>();
           iSelect Sel = exe.RowMgr.Selector<Fbt_Return_Filed>();
           Sel.Where.Add(new InCondition(lTbl.TableColumns["Year_CN"], new int[] { pInfo.Year_CN }));
           lOut.FbtRetDtls = exe.RowMgr.Select<Fbt_Return_Filed>(Sel);

           return lOut;
        }

      #endregion


      public STaxMstInfo STaxMstRetrieve(STaxMstInfo pInfo)
       {
          return CallRetPrm(pInfo, STaxMstRetrieve,
             new SessionExnCallback("S.Tx Mast Retrieve", pInfo.CustId, mSsnMgr[pInfo.SessionKey]));
       }

      protected internal STaxMstInfo STaxMstRetrieve(iExecutor exe, STaxMstInfo pInfo)
        {
           STaxMstInfo lOut = new STaxMstInfo();
           lOut.STxMstMn = FindByCustId<SrvcTax_Mst>(exe, pInfo.CustId);

           return lOut;
        }

      public STaxMstInfo STaxMstSave(STaxMstInfo pInfo)
        {
           return CallRetPrm(pInfo, STaxMstSave);
        }

      /// <summary>
      /// First deletes the rows in DelStxMstMn. Remaining rows with Premise_Ctr 0 are inserted with
      /// a new counter, and other rows are updated. Rows that have no Assee_Name or no
      /// RegNo_Premise are neither inserted nor updated.
      /// </summary>
      protected internal STaxMstInfo STaxMstSave(iExecutor exe, STaxMstInfo pInfo)
        {
           // First delete the sub branches of the deleted items.
           exe.RowMgr.Delete(pInfo.DelStxMstMn);

           // Check maxPremiseCtr so that other inserted ones gets proper number
           SrvcTaxPremiseColl lExpCol = new SrvcTaxPremiseColl();
           lExpCol.AddRange(pInfo.STxMstMn);
           // New counters continue from the largest counter among the incoming rows. If
           // MaxPremiseCtr reports 5, two rows with counter 0 become 6 and 7 in list order.
           int lMaxPrmCtr = lExpCol.MaxPremiseCtr;

           List<SrvcTax_Mst> lInsO = new List<SrvcTax_Mst>();
           List<SrvcTax_Mst> lUpdO = new List<SrvcTax_Mst>();

            //Insert or Update premises.
           foreach(SrvcTax_Mst lR in pInfo.STxMstMn){
              // With CompulsoryInsert set, every row with content is inserted and keeps its
              // existing Premise_Ctr; nothing is updated.
              if (lR.Premise_Ctr == 0 || pInfo.CompulsoryInsert)
              {
                 if (UtilsString.HasContent(lR.Assee_Name) && UtilsString.HasContent(lR.RegNo_Premise))
                 {
                    if (!pInfo.CompulsoryInsert)
                    {
                       lR.Premise_Ctr = ++lMaxPrmCtr;
                    }
                    lInsO.Add(lR);
                 }
              }
              else
              {
                 if (UtilsString.HasContent(lR.Assee_Name) && UtilsString.HasContent(lR.RegNo_Premise))
                 {
                    lUpdO.Add(lR);
                 }
              }
           }
           
           // Inserts run before updates. Both run after the delete of DelStxMstMn.
           exe.RowMgr.Insert(lInsO.ToArray());
           exe.RowMgr.Update(lUpdO.ToArray());

           return pInfo;
        }


      public STaxChllnInfo STaxChllnRetrieve(STaxChllnInfo pInfo)
       {
          return CallRetPrm(pInfo, STaxChllnRetrieve,
             new SessionExnCallback("S.Tx Chlln. Retrieve", pInfo.CustId, mSsnMgr[pInfo.SessionKey]));
       }

      /// <summary>
      /// Besides the customer's challans, the master particular notes for modules 8 and 1 are
      /// loaded.
      /// </summary>
      protected internal STaxChllnInfo STaxChllnRetrieve(iExecutor exe, STaxChllnInfo pInfo)
        {
           STaxChllnInfo lOut = new STaxChllnInfo();
           lOut.STxChln = FindByCustId<SrvcTax_Chlln>(exe,pInfo.CustId);
           lOut.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 8, 1 });
           return lOut;
        }

      public STaxChllnInfo STaxChllnSave(STaxChllnInfo pInfo)
        {
           return CallRetPrm(pInfo, STaxChllnSave);
        }

      protected internal STaxChllnInfo STaxChllnSave(iExecutor exe, STaxChllnInfo pInfo)
        {
           // delete the Module.
           DeleteByCustId<SrvcTax_Chlln>(exe,pInfo.CustId);

           // insert the Module.
           List<SrvcTax_Chlln> lInsO = new List<SrvcTax_Chlln>(pInfo.STxChln);
           // Runs after the customer's challans are deleted, so the incoming list replaces them.
           exe.RowMgr.Insert(lInsO.ToArray());

           return pInfo;
        }



      #region SrvcTaxRetRetrieve
      public SrvcTaxRetInfo STaxRetRetrieve(SrvcTaxRetInfo pInfo)
       {
          // The public name STaxRetRetrieve routes to the executor overload SrvcTaxRetRetrieve.
          return CallRetPrm(pInfo, SrvcTaxRetRetrieve,
             new SessionExnCallback("S.Tx Ret. Retrieve", pInfo.CustId, mSsnMgr[pInfo.SessionKey]));
       }

      /// <summary>
      /// Finds rows in the database for the customer.
      /// </summary>
      /// <param name="exe">Executor for sql Statements.</param>
      /// <param name="pInfo">Contains Cust Id.</param>
      /// <returns>Service tax return info.</returns>
      protected internal SrvcTaxRetInfo SrvcTaxRetRetrieve(iExecutor exe, SrvcTaxRetInfo pInfo)
        {
           // The premises are read, then SetPremisesData gets the customer's month rows and
           // other-detail rows to attach to them.
           SrvcTaxRetInfo lOut = new SrvcTaxRetInfo();

           // Retrieve Premises
           lOut.Premises = FindByCustId<SrvcTax_Mst>(exe, pInfo.CustId);

           // Set daters
           lOut.SetPremisesData(FindByCustId<SrvcTax_Ret_Mn>(exe, pInfo.CustId), 
                                FindByCustId<SrvcTax_Ret_Othr>(exe, pInfo.CustId));

           return lOut;
        }
      #endregion

      /// <param name="pInfo">Entity Holding collections</param>
      public SrvcTaxRetInfo STaxRetSave(SrvcTaxRetInfo pInfo)
        {
           return CallRetPrm(pInfo, SrvcTaxRetSave);
        }

      /// <summary>
      /// The customer's stored return rows are deleted from both tables. Each premise's category
      /// and month rows, with their nested detail lists, are then flattened into two lists for
      /// insertion. The premises themselves (SrvcTax_Mst) are not written here.
      /// </summary>
      protected internal SrvcTaxRetInfo SrvcTaxRetSave(iExecutor exe, SrvcTaxRetInfo pInfo)
        {
           //delete SrvcTax_Ret_Mn
           DeleteByCustId<SrvcTax_Ret_Mn>(exe, pInfo.CustId);
           DeleteByCustId<SrvcTax_Ret_Othr>(exe, pInfo.CustId);
           
           // Get Mn and Others
           List<SrvcTax_Ret_Mn> lMnIns = new List<SrvcTax_Ret_Mn>();
           List<SrvcTax_Ret_Othr> lOthrIns = new List<SrvcTax_Ret_Othr>();

           foreach (SrvcTax_Mst lPrm in pInfo.Premises)
           {
              // Insert category row.
              if (lPrm.BlankCategory != null)
              {
                 // The category row and its eight detail lists are added only when BlankCategory
                 // is not null.
                 lMnIns.Add(lPrm.BlankCategory);

                 lOthrIns.AddRange(lPrm.Othr_4A1); 
                 lOthrIns.AddRange(lPrm.Othr_4A2);
                 lOthrIns.AddRange(lPrm.Othr_4B);
                 lOthrIns.AddRange(lPrm.Othr_5AA);
                 lOthrIns.AddRange(lPrm.Othr_5B1);
                 lOthrIns.AddRange(lPrm.Othr_5B2);
                 lOthrIns.AddRange(lPrm.Othr_6A);
                 lOthrIns.AddRange(lPrm.Othr_6B);
              }

              // Insert rows of months.
              foreach (SrvcTax_Ret_Mn lRet in lPrm.STxRetMn)
              {
                 // Each month row is added with its three detail lists, whether or not the premise
                 // has a category row.
                 lMnIns.Add(lRet);

                 lOthrIns.AddRange(lRet.Othr_3F1);
                 lOthrIns.AddRange(lRet.Othr_3F2);
                 lOthrIns.AddRange(lRet.Othr_3Othr);
              }

           }
           // All main rows are inserted in one call, followed by all other-detail rows.
           exe.RowMgr.Insert(lMnIns.ToArray());
           exe.RowMgr.Insert(lOthrIns.ToArray());

           return pInfo;
        }


    }

}
