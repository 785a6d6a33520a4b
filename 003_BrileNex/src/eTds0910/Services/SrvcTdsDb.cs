/*
 * Reads and writes the TDS data of one customer through a row-based SQL layer. Each public method
 * passes its request, together with the matching overload that takes an iExecutor, to CallRetPrm
 * from BaseDbService, and that overload runs every query through the executor it is given. Reads
 * build selectors scoped to the request's CustId and narrow them by module, quarter, payment-date
 * window and return number. They then copy the deductee code and name, and sometimes the PAN, from
 * master rows onto entry rows through a dictionary keyed by Ddee_Id. Most saves first delete the
 * customer's rows that match the same conditions and then insert the supplied set, so a request
 * has to carry the whole replacement set. Return-file rows are stored flat in FH, BH, CD, DD, SD,
 * S16 and D6A tables and are rebuilt into a tree on read by matching form, quarter, return
 * counter, batch and record numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using BrileNex.eTds0910.Data;

using tattva2.sql;
using BrileNex.Apps0910.Services;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Services
{
    /// <summary>
    /// Serves the iSrvcTds contract. The FindByCustId, GetFindByCustIdSelector,
    /// GetDeleteByCustIdDeletor and CallRetPrm helpers, called through base or in delegation, come
    /// from BaseDbService. Each operation comes as a pair: a public method that takes only the
    /// request, and a protected internal method that also takes an executor and does the work, so
    /// one operation can call another inside the same executor.
    /// </summary>
    internal class SrvcTdsDb : BaseDbService, iSrvcTds
    {
        /// <summary>
        /// A single static logger for the class, named after the full name of the declaring type,
        /// which reflection on the current method returns while the static field is set up.
        /// </summary>
        static log4net.ILog sLogger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        
        /// <summary>
        /// Holds the same persistence object that the constructor also hands to the BaseDbService
        /// constructor.
        /// </summary>
        SrvPersistence mDatabase = null;
        public SrvcTdsDb(SrvPersistence pDb) : base(pDb)
        {
            mDatabase = pDb;
        }
        #region -private- deductee mapper
        /// <summary>
        /// Copies Ddee_Cd, De_Name and De_PAN from master deductee rows onto each TDS entry whose
        /// Ddee_Id matches, changing the entry objects in place and returning the same array. For
        /// example, a master with Ddee_Id 7 and code "A1" gives "A1" to every entry carrying
        /// Ddee_Id 7. Entries with no matching master keep whatever values they already had.
        /// </summary>
        Tds_DataNtry[] MapDeductees(Tds_MstDdctee[] pMstDdctees, Tds_DataNtry[] pTdsNtrys)
        {
            // Index the masters by Ddee_Id so each entry needs one lookup instead of a scan. If
            // two masters share an id, the indexer assignment lets the later one replace the
            // earlier.
            Dictionary<long, Tds_MstDdctee> _Map = new Dictionary<long, Tds_MstDdctee>();
            foreach (Tds_MstDdctee _Ddctee in pMstDdctees)
            {
                _Map[_Ddctee.Ddee_Id] = _Ddctee;
            }

            Tds_MstDdctee _DdRef = null;
            foreach (Tds_DataNtry _Ddtl in pTdsNtrys)
            {
                // Cleared before each lookup. TryGetValue also sets it to null when the key is
                // missing, and the copy runs only on a hit.
                _DdRef = null;
                if (_Map.TryGetValue(_Ddtl.Ddee_Id, out _DdRef))
                {
                    _Ddtl.Ddee_Cd = _DdRef.Ddee_Cd;
                    _Ddtl.De_Name = _DdRef.De_Name;
                    _Ddtl.De_PAN = _DdRef.De_PAN;
                }
            }

            // The input array is returned, not a copy, so callers that assign the result back hold
            // the same objects they passed in.
            return pTdsNtrys;
        }
        #endregion
        #region -private- salary mapper
        /// <summary>
        /// Same lookup and copy as MapDeductees, but for salary main rows. Code, name and PAN come
        /// from the master whose Ddee_Id matches, and unmatched rows are left as they are.
        /// </summary>
        Tds_Sal_Mn[] MapSalaryMn(Tds_MstDdctee[] pMstDdctees, Tds_Sal_Mn[] pSalMn)
        {
            Dictionary<long, Tds_MstDdctee> _Map = new Dictionary<long, Tds_MstDdctee>();
            foreach (Tds_MstDdctee _Ddctee in pMstDdctees)
            {
                // A later master with a duplicate Ddee_Id overwrites the earlier one here as well.
                _Map[_Ddctee.Ddee_Id] = _Ddctee;
            }

            Tds_MstDdctee _DdRef = null;
            foreach (Tds_Sal_Mn _Ddtl in pSalMn)
            {
                _DdRef = null;
                if (_Map.TryGetValue(_Ddtl.Ddee_Id, out _DdRef))
                {
                    _Ddtl.Ddee_Cd = _DdRef.Ddee_Cd;
                    _Ddtl.De_Name = _DdRef.De_Name;
                    _Ddtl.De_PAN = _DdRef.De_PAN;
                }
            }

            // Returns the same array it was given, with its elements updated in place.
            return pSalMn;
        }
        #endregion

        #region iSrvcTds Members -- Deductor
        #region TdsMstDdctrRetrieve
        /// <summary>
        /// Loads the deductor master for the request's CustId and wraps it in a new info object.
        /// </summary>
        public Tds_MstDdctrInfo TdsMstDdctrRetrieve(Tds_MstDdctrInfo pInfo)
        {
            return CallRetPrm<Tds_MstDdctrInfo, Tds_MstDdctrInfo>(pInfo, TdsMstDdctrRetrieve);
        }
        protected internal Tds_MstDdctrInfo TdsMstDdctrRetrieve(iExecutor exe, Tds_MstDdctrInfo pInfo)
        {
            // A new info object is returned, so fields of the request other than CustId are not
            // echoed back.
            Tds_MstDdctrInfo _Info = new Tds_MstDdctrInfo();
            Tds_MstDdctr[] _Items = base.FindByCustId<Tds_MstDdctr>(exe, pInfo.CustId);
            // Exactly one row counts as found. Zero rows, two or more rows, or a null result all
            // give a blank Tds_MstDdctr, so MstDedctr is never null here. The other retrievals in
            // this class store null in that case instead.
            _Info.MstDedctr = _Items != null && _Items.Length == 1 ? _Items[0] : new Tds_MstDdctr();
            
            return _Info;
        }
        #endregion
        #region TdsMstDdctrRetrieve -- the smaller function
        /// <summary>
        /// Lookup overload that takes a plain long instead of an info object and returns the bare
        /// deductor row.
        /// </summary>
        public Tds_MstDdctr TdsMstDdctrRetrieve(long pDdctr_Id)
        {
            return CallRetPrm<Tds_MstDdctr, long>(pDdctr_Id, TdsMstDdctrRetrieve);
        }
        protected internal Tds_MstDdctr TdsMstDdctrRetrieve(iExecutor exe, long pDdctr_Id)
        {
            // The argument goes to FindByCustId, so it is matched the same way the CustId of the
            // info overload is.
            Tds_MstDdctr[] _Items = base.FindByCustId<Tds_MstDdctr>(exe, pDdctr_Id);
            // Like the info overload, any count other than exactly one gives a new blank object
            // rather than null.
            return _Items != null && _Items.Length == 1 ? _Items[0] : new Tds_MstDdctr();
        }
        #endregion
        #region TdsMstDdctrSave
        /// <summary>
        /// Inserts or updates the deductor master carried in the request.
        /// </summary>
        public Tds_MstDdctrInfo TdsMstDdctrSave(Tds_MstDdctrInfo pInfo)
        {
            return CallRetPrm<Tds_MstDdctrInfo, Tds_MstDdctrInfo>(pInfo, TdsMstDdctrSave);
        }
        protected internal Tds_MstDdctrInfo TdsMstDdctrSave(iExecutor exe, Tds_MstDdctrInfo pInfo)
        {
            // The single deductor is wrapped in a list and turned into an object array because
            // InsertObjects and UpdateObjects take object arrays.
            List<object> _Inserts = new List<object>();
            _Inserts.AddRange(new object[]{pInfo.MstDedctr});
            // A Cust_Id of -1 on the row is treated as not yet stored. Any other value sends the
            // row down the update path unchanged.
            if (pInfo.MstDedctr.Cust_Id == -1)
            {
                // The new row is stamped with the request's CustId before the insert, so later
                // FindByCustId lookups for that customer find it.
                pInfo.MstDedctr.Cust_Id = pInfo.CustId;
                sLogger.Debug("Inserting Mst Deductor for Id :" + pInfo.CustId);
                exe.RowMgr.InsertObjects(_Inserts.ToArray());
            }
            else
            {
                sLogger.Debug("updating Mst Deductor for Id :" + pInfo.CustId);
                exe.RowMgr.UpdateObjects(_Inserts.ToArray());
            }
            // The request object is returned, including the Cust_Id assigned on insert.
            return pInfo;
        }
        #endregion
        #region TdsMstDdctrDelete
        public Tds_MstDdctrInfo TdsMstDdctrDelete(Tds_MstDdctrInfo pInfo)
        {
            return CallRetPrm<Tds_MstDdctrInfo, Tds_MstDdctrInfo>(pInfo, TdsMstDdctrDelete);
        }
        protected internal Tds_MstDdctrInfo TdsMstDdctrDelete(iExecutor exe, Tds_MstDdctrInfo pInfo)
        {
            return pInfo;
        }
        #endregion
        #endregion


        #region iSrvcTds Members -- Deductee
        #region TdsMstDdcteesRetrieve
        /// <summary>
        /// Lists the deductee masters of a customer, optionally limited to one Ddee_Of value.
        /// </summary>
        public Tds_MstDdctee[] TdsMstDdcteesRetrieve(Tds_MstDdcteesInfo pInfo)
        {
            return CallRetPrm<Tds_MstDdctee[], Tds_MstDdcteesInfo>(pInfo, TdsMstDdcteesRetrieve);
        }
        protected internal Tds_MstDdctee[] TdsMstDdcteesRetrieve(iExecutor exe, Tds_MstDdcteesInfo pInfo)
        {
            iTable _Mdc = exe.TableMgr.Table<Tds_MstDdctee>();
            iSelect _Selector = base.GetFindByCustIdSelector<Tds_MstDdctee>(exe, pInfo.CustId);
            // The Ddee_Of filter applies only when BothSalTds is false and Dedctee_Of is non-zero.
            // Otherwise every deductee of the customer is returned, whatever its Ddee_Of.
            if (!pInfo.BothSalTds && pInfo.Dedctee_Of !=0)
            {
                _Selector.Where.Add(new Condition(_Mdc.TableColumns["Ddee_Of"], Compare.Equals, pInfo.Dedctee_Of));
            }
            Tds_MstDdctee[] _Items = exe.RowMgr.Select<Tds_MstDdctee>(_Selector);

            return _Items;
        }
        #endregion
        #region TdsMstDdcteeRetrieve
        /// <summary>
        /// Finds one deductee master by code and/or id within a Ddee_Of value, falling back to a
        /// code-and-name match when the first query is ambiguous.
        /// </summary>
        public Tds_MstDdctee TdsMstDdcteeRetrieve(Tds_MstDdcteeInfo pInfo)
        {
            return CallRetPrm<Tds_MstDdctee, Tds_MstDdcteeInfo>(pInfo, TdsMstDdcteeRetrieve);
        }
        protected internal Tds_MstDdctee TdsMstDdcteeRetrieve(iExecutor exe, Tds_MstDdcteeInfo pInfo)
        {
            iTable _Mdc = exe.TableMgr.Table<Tds_MstDdctee>();
            iSelect _Selector = base.GetFindByCustIdSelector<Tds_MstDdctee>(exe, pInfo.CustId);
            // An empty Dedctee_Cd skips the code filter and a Dedctee_Id of -1 skips the id
            // filter. With both skipped, the query depends on CustId and Ddee_Of alone.
            if (pInfo.Dedctee_Cd != "")
            {
                _Selector.Where.Add(new Condition(_Mdc.TableColumns["Ddee_Cd"], Compare.Equals, pInfo.Dedctee_Cd));
            }
            if (pInfo.Dedctee_Id != -1)
            {
                _Selector.Where.Add(new Condition(_Mdc.TableColumns["Ddee_Id"], Compare.Equals, pInfo.Dedctee_Id));
            }
            // Ddee_Of is always applied, even when it is 0.
            _Selector.Where.Add(new Condition(_Mdc.TableColumns["Ddee_Of"], Compare.Equals, pInfo.Dedctee_Of));
            
            Tds_MstDdctee[] _Items = exe.RowMgr.Select<Tds_MstDdctee>(_Selector);
            Tds_MstDdctee _Dedctee = null;
            // One row is the clean hit. Zero rows leave _Dedctee null, so callers must handle a
            // null return.
            if (_Items != null && _Items.Length == 1)
            {
                _Dedctee = _Items[0];
            }
            else if(_Items.Length > 1)
            {
                // With more than one hit, a fresh selector is built rather than extending the old
                // one, so the optional id filter is dropped. Ddee_Of, Ddee_Cd and De_Name are all
                // required this time. For example, two rows with code "X" but names "P" and "Q"
                // resolve to the one whose name matches Dedctee_Name.
                _Selector = base.GetFindByCustIdSelector<Tds_MstDdctee>(exe, pInfo.CustId);
                _Selector.Where.Add(new Condition(_Mdc.TableColumns["Ddee_Of"], Compare.Equals, pInfo.Dedctee_Of));
                _Selector.Where.Add(new Condition(_Mdc.TableColumns["Ddee_Cd"], Compare.Equals, pInfo.Dedctee_Cd));
                _Selector.Where.Add(new Condition(_Mdc.TableColumns["De_Name"], Compare.Equals, pInfo.Dedctee_Name));
                _Items = exe.RowMgr.Select<Tds_MstDdctee>(_Selector);
                if (_Items != null && _Items.Length > 1)
                {
                    sLogger.Debug(" > 1, Ddee_Cd:" + pInfo.Dedctee_Cd + ", nm:" + pInfo.Dedctee_Name + ", sz:" + _Items.Length);
                }
                // If the narrowed query still returns several rows, or none, the result is null
                // rather than an arbitrary pick. The debug line above records how many remained.
                _Dedctee = (_Items != null && _Items.Length == 1) ? _Items[0] : null;
            }
            return _Dedctee;
        }
        #endregion
        #region TdsMstDdcteeSave
        public Tds_MstDdctee TdsMstDdcteeSave(ReqSsnObj<Tds_MstDdctee> pInfo)
        {
            return CallRetPrm<Tds_MstDdctee, ReqSsnObj<Tds_MstDdctee>>(pInfo, TdsMstDdcteeSave);
        }
        /// <summary>
        /// Inserts one new deductee master and returns it with its generated key.
        /// </summary>
        protected internal Tds_MstDdctee TdsMstDdcteeSave(iExecutor exe, ReqSsnObj<Tds_MstDdctee> pDdctee)
        {
            // InsertAutoIncr returns the key the database assigned to the new row.
            long _PtyId = exe.RowMgr.InsertAutoIncr(pDdctee.Member);
            sLogger.Debug("  --- Got PtyId: [" + _PtyId + "] for " + pDdctee.Member.Ddee_Cd);
            // The new key is written back onto the member object, so the caller can use the
            // returned deductee as a stored row straight away.
            pDdctee.Member.Ddee_Id = _PtyId;
            if (sLogger.IsDebugEnabled) sLogger.Debug("...SAVED :: New DeducteeId: " + _PtyId);
            return pDdctee.Member;
        }
        #endregion
        #region TdsMstDdcteesSave
        public Tds_MstDdcteeInfo TdsMstDdcteesSave(Tds_MstDdcteeInfo pInfo)
        {
            return CallRetPrm<Tds_MstDdcteeInfo, Tds_MstDdcteeInfo>(pInfo, TdsMstDdcteesSave);
        }
        /// <summary>
        /// Saves a whole list of deductee masters, inserting those with Ddee_Id -1 one at a time
        /// and updating the rest in a single batch.
        /// </summary>
        protected internal Tds_MstDdcteeInfo TdsMstDdcteesSave(iExecutor exe, Tds_MstDdcteeInfo pInfo)
        {
            List<Tds_MstDdctee> _Updates = new List<Tds_MstDdctee>();
            foreach (Tds_MstDdctee _Ddctee in pInfo.MstDedcteeAll)
            {
                // A Ddee_Id of -1 marks a deductee that has not been stored yet. Each one gets its
                // own InsertAutoIncr call, and the generated id goes to the log.
                if (_Ddctee.Ddee_Id == -1)
                {
                    long _PtyId = exe.RowMgr.InsertAutoIncr(_Ddctee);
                    sLogger.Debug("  --- Got PtyId: [" + _PtyId + "] for " + _Ddctee.Ddee_Cd);
                }
                else
                {
                    _Updates.Add(_Ddctee);
                }
            }
            // The batch update is skipped when nothing besides new rows was sent, so an all-new
            // list makes no UpdateObjects call.
            if (_Updates.Count > 0)
            {
                exe.RowMgr.UpdateObjects(_Updates.ToArray());
            }
            return pInfo;
        }
        #endregion
        #region TdsMstDdcteeUpdate
        public Tds_MstDdcteeInfo TdsMstDdcteeUpdate(Tds_MstDdcteeInfo pInfo)
        {
            return CallRetPrm<Tds_MstDdcteeInfo, Tds_MstDdcteeInfo>(pInfo, TdsMstDdcteeUpdate);
        }
        /// <summary>
        /// Updates the single MstDedctee carried in the request. The log line shows the request's
        /// Dedctee_Id, which is not used for the update itself.
        /// </summary>
        protected internal Tds_MstDdcteeInfo TdsMstDdcteeUpdate(iExecutor exe, Tds_MstDdcteeInfo pInfo)
        {
            List<Tds_MstDdctee> _Updates = new List<Tds_MstDdctee>();
            _Updates.Add(pInfo.MstDedctee);
            sLogger.Debug("updating Deductee for Id :" + pInfo.Dedctee_Id);
            exe.RowMgr.UpdateObjects(_Updates.ToArray());
            return pInfo;
        }
        #endregion
        #region TdsMstDdcteeDelete
        public Tds_MstDdcteeInfo TdsMstDdcteeDelete(Tds_MstDdcteeInfo pInfo)
        {
            return CallRetPrm<Tds_MstDdcteeInfo, Tds_MstDdcteeInfo>(pInfo, TdsMstDdcteeDelete);
        }
        /// <summary>
        /// Deletes the request's MstDedctee through the row manager, which chooses the row from the
        /// object it is given.
        /// </summary>
        protected internal Tds_MstDdcteeInfo TdsMstDdcteeDelete(iExecutor exe, Tds_MstDdcteeInfo pInfo)
        {
            exe.RowMgr.Delete<Tds_MstDdctee>(new Tds_MstDdctee[]{pInfo.MstDedctee});
            return pInfo;
        }
        #endregion
        #endregion

        #region TdsMstBank
        /// <summary>
        /// Returns every bank master row. No customer condition is added, so all customers see the
        /// same list.
        /// </summary>
        public Tds_MstBankInfo TdsMstBankRetrieve(Tds_MstBankInfo pInfo)
        {
            return CallRetPrm<Tds_MstBankInfo, Tds_MstBankInfo>(pInfo, TdsMstBankRetrieve);
        }
        protected internal Tds_MstBankInfo TdsMstBankRetrieve(iExecutor exe, Tds_MstBankInfo pInfo)
        {
            Tds_MstBankInfo _Info = new Tds_MstBankInfo();
            _Info.MstBnk_Data = exe.RowMgr.Select<Tds_MstBank>();

            return _Info;
        }
        /// <summary>
        /// Applies the bank edits: the rows listed in MstBnk_Del are deleted first, then
        /// MstBnk_Data is handed to SmartInsert.
        /// </summary>
        public Tds_MstBankInfo TdsMstBankSave(Tds_MstBankInfo pInfo)
        {
            return CallRetPrm<Tds_MstBankInfo, Tds_MstBankInfo>(pInfo, TdsMstBankSave);
        }
        protected internal Tds_MstBankInfo TdsMstBankSave(iExecutor exe, Tds_MstBankInfo pInfo)
        {
            // Deletes run before inserts, so a row that appears in both lists is handled by
            // SmartInsert after its delete.
            exe.RowMgr.Delete(pInfo.MstBnk_Del);
            exe.RowMgr.SmartInsert(pInfo.MstBnk_Data);

            return pInfo;
        }
        #endregion
        #region iSrvcTds Members -- Interest
        #region TdsIntNtryRetrieve
        /// <summary>
        /// Loads the interest view for a customer: deductor master, interest entries and the
        /// deductees they may refer to, with codes and names copied onto the entries.
        /// </summary>
        public Tds_DataIntInfo TdsIntNtryRetrieve(Tds_DataIntInfo pInfo)
        {
            return CallRetPrm<Tds_DataIntInfo, Tds_DataIntInfo>(pInfo, TdsIntNtryRetrieve);
        }
        protected internal Tds_DataIntInfo TdsIntNtryRetrieve(iExecutor exe, Tds_DataIntInfo pInfo)
        {
            Tds_DataIntInfo _Info = new Tds_DataIntInfo();
            Tds_MstDdctr[] _Items = base.FindByCustId<Tds_MstDdctr>(exe, pInfo.CustId);
            // Unlike TdsMstDdctrRetrieve, any count other than exactly one gives a null deductor.
            _Info.MstDedctr = _Items != null && _Items.Length == 1 ? _Items[0] : null;

            // All interest entries of the customer are loaded, with no module or quarter filter.
            _Info.Tds_IntNtrys = base.FindByCustId<Tds_Data_Int>(exe, pInfo.CustId);

            iTable _Mdc = exe.TableMgr.Table<Tds_MstDdctee>();
            iSelect _Selector = base.GetFindByCustIdSelector<Tds_MstDdctee>(exe, pInfo.CustId);
            // The deductee filter is an OR group: Ddee_Of is null or equal to 1. Added to Where,
            // it joins the CustId condition, so a row must match the customer and one of the two.
            Conditions _Conds = new Conditions(Logic.Or);
            _Conds.Add(new IsNull(_Mdc.TableColumns["Ddee_Of"]));
            _Conds.Add(new Condition(_Mdc.TableColumns["Ddee_Of"], Compare.Equals, 1));
            _Selector.Where.Add(_Conds);
            _Info.Mst_Ddctees = exe.RowMgr.Select<Tds_MstDdctee>(_Selector);

            Dictionary<long, Tds_MstDdctee> _Map = new Dictionary<long, Tds_MstDdctee>();
            // Same Ddee_Id dictionary as MapDeductees, built inline because the entries here are
            // Tds_Data_Int, not Tds_DataNtry.
            foreach (Tds_MstDdctee _Ddctee in _Info.Mst_Ddctees) { _Map[_Ddctee.Ddee_Id] = _Ddctee; }

            Tds_MstDdctee _DdRef = null;
            // Only code and name are copied here. PAN is not set on interest entries.
            foreach (Tds_Data_Int _Ddtl in _Info.Tds_IntNtrys)
            {
                _DdRef = null;
                if (_Map.TryGetValue(_Ddtl.Ddee_Id, out _DdRef))
                {
                    _Ddtl.Ddee_Cd = _DdRef.Ddee_Cd;
                    _Ddtl.De_Name = _DdRef.De_Name;
                }
            }
            return _Info;
        }
        #endregion
        #region TdsIntNtrySave
        /// <summary>
        /// Replaces all interest entries of a customer with the supplied set.
        /// </summary>
        public Tds_DataIntInfo TdsIntNtrySave(Tds_DataIntInfo pInfo)
        {
            return CallRetPrm<Tds_DataIntInfo, Tds_DataIntInfo>(pInfo, TdsIntNtrySave);
        }
        protected internal Tds_DataIntInfo TdsIntNtrySave(iExecutor exe, Tds_DataIntInfo pInfo)
        {
            iTable _Tntry = exe.TableMgr.Table(typeof(Tds_Data_Int));
            // The delete carries only the CustId condition, so every stored interest row of the
            // customer goes, not just rows that match the new set.
            iDelete _DelTdsNtry = base.GetDeleteByCustIdDeletor<Tds_Data_Int>(exe, pInfo.CustId);
            exe.ExecuteNonQuery(_DelTdsNtry);

            // An empty Tds_IntNtrys array leaves the customer with no interest rows after the
            // delete.
            exe.RowMgr.Insert<Tds_Data_Int>(pInfo.Tds_IntNtrys);
            sLogger.Debug("tds nrtry saved - count:" + pInfo.Tds_IntNtrys.Length);

            return pInfo;
        }
        #endregion
        #endregion
        #region iSrvcTds Members -- Non-Salary
        #region TdsDataNtryRetrieve
        /// <summary>
        /// Loads the non-salary entry screen: deductor, entries filtered by module and challan
        /// link, deductees, challans, banks and the two highest counters.
        /// </summary>
        public Tds_DataNtryInfo TdsDataNtryRetrieve(Tds_DataNtryInfo pInfo)
        {
            return CallRetPrm<Tds_DataNtryInfo, Tds_DataNtryInfo>(pInfo, TdsDataNtryRetrieve);
        }
        protected internal Tds_DataNtryInfo TdsDataNtryRetrieve(iExecutor exe, Tds_DataNtryInfo pInfo)
        {
            Tds_DataNtryInfo _Info = new Tds_DataNtryInfo();
            Tds_MstDdctr[] _Items = base.FindByCustId<Tds_MstDdctr>(exe, pInfo.CustId);
            _Info.MstDedctr = _Items != null && _Items.Length == 1 ? _Items[0] : null;

            iTable _Tntry = exe.TableMgr.Table<Tds_DataNtry>();
            iSelect _Selector = base.GetFindByCustIdSelector<Tds_DataNtry>(exe, pInfo.CustId);
            // This first select runs before any module or link condition is added. It sees every
            // entry of the customer, so LastDe_Ctr is the highest Ctr over all modules.
            Tds_DataNtry[] _TdsNtrys = exe.RowMgr.Select<Tds_DataNtry>(_Selector);
            int _LastCtr = 0;
            foreach (Tds_DataNtry _Ddtl in _TdsNtrys)
            {
                // The running maximum starts at 0, so no entries gives 0 and only positive Ctr
                // values can raise it. For example, Ctr values 3, 9 and 4 give 9.
                _LastCtr = Math.Max(_LastCtr, _Ddtl.Ctr);
            }
            _Info.LastDe_Ctr = _LastCtr;

            // The same selector object is extended after the counter scan. Moving these conditions
            // above the first select would make LastDe_Ctr cover only the filtered rows.
            if (pInfo.DE_Module != 0)
            {
                _Selector.Where.Add(new Condition(_Tntry.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.DE_Module)));
            }
            // Chlln_Link narrows the entries only for a positive CurrChllnLink. Zero or a negative
            // value keeps entries of every link.
            if (pInfo.CurrChllnLink > 0)
            {
                _Selector.Where.Add(new Condition(_Tntry.TableColumns["Chlln_Link"], Compare.Equals, new Literal(pInfo.CurrChllnLink)));
            }
            _Info.TdsNtrys = exe.RowMgr.Select<Tds_DataNtry>(_Selector);

            iTable _Mdc = exe.TableMgr.Table<Tds_MstDdctee>();
            iSelect _MdcSelector = base.GetFindByCustIdSelector<Tds_MstDdctee>(exe, pInfo.CustId);
            // GetBothDdcteeEmplyee set to true skips the Ddee_Of filter and loads all deductees of
            // the customer.
            if (!pInfo.GetBothDdcteeEmplyee)
            {
                _MdcSelector.Where.Add(new Condition(_Mdc.TableColumns["Ddee_Of"], Compare.Equals, new Literal(pInfo.Ddctee_Of)));
            }
            _Info.Mst_Ddctees = exe.RowMgr.Select<Tds_MstDdctee>(_MdcSelector);
            sLogger.Debug("MstDdctee sz:" + _Info.Mst_Ddctees.Length + ", custId:" + pInfo.CustId + ", " + 1);

            _LastCtr = 0;
            // All challans of the customer are loaded once and reused. They give LastChln_Ctr, and
            // when GetAllChllns is set they are also the returned list.
            Tds_Challan[] _Chllns = base.FindByCustId<Tds_Challan>(exe, pInfo.CustId);
            foreach (Tds_Challan _Chln in _Chllns)
            {
                _LastCtr = Math.Max(_LastCtr, _Chln.Ctr);
            }
            _Info.LastChln_Ctr = _LastCtr;

            // GetAllChllns returns the unfiltered list, so the Chln_Module and quarter filters
            // below apply only when it is false.
            if (pInfo.GetAllChllns)
            {
                _Info.TdsChlns = _Chllns;
            }
            else
            {
                _Tntry = exe.TableMgr.Table<Tds_Challan>();
                _Selector = base.GetFindByCustIdSelector<Tds_Challan>(exe, pInfo.CustId);
                // A Chln_Module of 0 means every module except 3. Any other value selects that
                // module alone.
                if (pInfo.Chln_Module == 0)
                {
                    _Selector.Where.Add(new Condition(_Tntry.TableColumns["Chln_Module"], Compare.NotEquals, new Literal(3)));
                }
                else
                {
                    _Selector.Where.Add(new Condition(_Tntry.TableColumns["Chln_Module"], Compare.Equals, new Literal(pInfo.Chln_Module)));
                }
                // QuarterNo 0 leaves challans of all quarters in the result.
                if (pInfo.QuarterNo != 0)
                {
                    _Selector.Where.Add(new Condition(_Tntry.TableColumns["Quartr"], Compare.Equals, new Literal(pInfo.QuarterNo)));
                }
                _Info.TdsChlns = exe.RowMgr.Select<Tds_Challan>(_Selector);
            }

            // Banks are loaded without any customer condition.
            _Info.TdsBanks = exe.RowMgr.Select<Tds_MstBank>();

            Dictionary<long, Tds_MstDdctee> _Map = new Dictionary<long, Tds_MstDdctee>();
            foreach (Tds_MstDdctee _Ddctee in _Info.Mst_Ddctees) {_Map[_Ddctee.Ddee_Id] = _Ddctee;}

            Tds_MstDdctee _DdRef = null;
            // Code and name are copied from the deductees loaded above. Entries whose deductee was
            // left out by the Ddee_Of filter keep their stored values.
            foreach (Tds_DataNtry _Ddtl in _Info.TdsNtrys)
            {
                _DdRef = null;
                if (_Map.TryGetValue(_Ddtl.Ddee_Id, out _DdRef))
                {
                    _Ddtl.Ddee_Cd = _DdRef.Ddee_Cd;
                    _Ddtl.De_Name = _DdRef.De_Name;
                }
            }
            return _Info;
        }
        #endregion
        #region TdsDataNtrySave
        /// <summary>
        /// Replaces the customer's entries, limited to one module when DE_Module is set, with the
        /// supplied entries.
        /// </summary>
        public Tds_DataNtryInfo TdsDataNtrySave(Tds_DataNtryInfo pInfo)
        {
            return CallRetPrm<Tds_DataNtryInfo, Tds_DataNtryInfo>(pInfo, TdsDataNtrySave);
        }
        protected internal Tds_DataNtryInfo TdsDataNtrySave(iExecutor exe, Tds_DataNtryInfo pInfo)
        {
            iTable _Tntry = exe.TableMgr.Table(typeof(Tds_DataNtry));
            iDelete _DelTdsNtry = base.GetDeleteByCustIdDeletor<Tds_DataNtry>(exe, pInfo.CustId);
            // With DE_Module 0 the delete matches every entry of the customer in all modules
            // before the insert.
            if (pInfo.DE_Module != 0)
            {
                _DelTdsNtry.Where.Add(new Condition(_Tntry.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.DE_Module)));
            }
            exe.ExecuteNonQuery(_DelTdsNtry);

            // The insert uses TdsNtrys exactly as given, so rows of the module that are missing
            // from the request are gone after the save.
            exe.RowMgr.Insert<Tds_DataNtry>(pInfo.TdsNtrys);
            sLogger.Debug("tds nrtry saved - count:" + pInfo.TdsNtrys.Length);

            return pInfo;
        }
        #endregion
        #region TdsDataNtryUpdate
        /// <summary>
        /// Updates existing rows in place: entries always, challans when UpdateChllns is set, and
        /// salary rows for quarter 4 of form 1.
        /// </summary>
        public Tds_DataNtryInfo TdsDataNtryUpdate(Tds_DataNtryInfo pInfo)
        {
            return CallRetPrm<Tds_DataNtryInfo, Tds_DataNtryInfo>(pInfo, TdsDataNtryUpdate);
        }
        protected internal Tds_DataNtryInfo TdsDataNtryUpdate(iExecutor exe, Tds_DataNtryInfo pInfo)
        {
            List<object> _Update = new List<object>();
            // The entries are copied into an object list because UpdateObjects takes an object
            // array.
            _Update.AddRange(pInfo.TdsNtrys);

            sLogger.Debug("--- updating TDS entries for Id :" + pInfo.CustId);
            exe.RowMgr.UpdateObjects(_Update.ToArray());

            // Challans are touched only when the caller sets UpdateChllns, so TdsChlns may be left
            // empty otherwise.
            if (pInfo.UpdateChllns)
            {
                List<object> _ChlnUpds = new List<object>();
                _ChlnUpds.AddRange(pInfo.TdsChlns);
                exe.RowMgr.UpdateObjects(_ChlnUpds.ToArray());
            }

            // Salary main rows and their Individual_6A child rows are updated only when QuarterNo
            // is 4 and FormNo is 1.
            if (pInfo.QuarterNo == 4 && pInfo.FormNo == 1)
            {
                exe.RowMgr.Update(pInfo.TdsSalNtrys);
                sLogger.Debug("ret.ctr salary ntry Updated - count:" + pInfo.TdsSalNtrys.Length);

                List<Tds_Sal_Othr> _OthrItems = new List<Tds_Sal_Othr>();
                // The children are gathered from every salary row into one list so they can be
                // updated in a single call.
                foreach (Tds_Sal_Mn _SalNtry in pInfo.TdsSalNtrys)
                {
                    _OthrItems.AddRange(_SalNtry.Individual_6A);
                }
                exe.RowMgr.Update(_OthrItems.ToArray());
            }
            return pInfo;
        }
        #endregion
        #region Tds_AllDataRetrieve - for bank, stll bp & adv
        /// <summary>
        /// Loads the entries of one module whose Cr_Pay_Date falls in the requested quarter, with
        /// the deductor, deductees of one Ddee_Of, the quarter's challans of one module and the
        /// overall entry counter.
        /// </summary>
        public Tds_AllDdcteeInfo TdsAllDataRetrieve(Tds_AllDdcteeInfo pInfo)
        {
            return CallRetPrm<Tds_AllDdcteeInfo, Tds_AllDdcteeInfo>(pInfo, TdsAllDataRetrieve);
        }
        protected internal Tds_AllDdcteeInfo TdsAllDataRetrieve(iExecutor exe, Tds_AllDdcteeInfo pInfo)
        {
            // The quarter bounds come from eUtils. The end is moved one day later and compared
            // with Lesser, so any time on the day SetQrtrTo returns still falls inside the window.
            DateTime _DtFrom = Data.eUtils.SetQrtrFrom(pInfo.QuarterNo);
            DateTime _DtTo = Data.eUtils.SetQrtrTo(pInfo.QuarterNo);
            _DtTo = _DtTo.AddDays(1);

            Tds_AllDdcteeInfo _Info = new Tds_AllDdcteeInfo();
            // QuarterNo and DE_Module are copied onto the response so the caller gets back the
            // scope it asked for.
            _Info.QuarterNo = pInfo.QuarterNo; _Info.DE_Module = pInfo.DE_Module;
            Tds_MstDdctr[] _Items = base.FindByCustId<Tds_MstDdctr>(exe, pInfo.CustId);
            _Info.MstDedctr = _Items != null && _Items.Length == 1 ? _Items[0] : null;

            iTable _Mdc = exe.TableMgr.Table<Tds_MstDdctee>();
            iSelect _MdcSelector = base.GetFindByCustIdSelector<Tds_MstDdctee>(exe, pInfo.CustId);
            _MdcSelector.Where.Add(new Condition(_Mdc.TableColumns["Ddee_Of"], Compare.Equals, new Literal(pInfo.Ddctee_Of)));
            _Info.Mst_Ddctees = exe.RowMgr.Select<Tds_MstDdctee>(_MdcSelector);

            iTable _Chln = exe.TableMgr.Table<Tds_Challan>();
            iSelect _ChlnSelector = base.GetFindByCustIdSelector<Tds_Challan>(exe, pInfo.CustId);
            // Challans must match both Chln_Module and Quartr here. Neither filter is skipped when
            // 0.
            _ChlnSelector.Where.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, new Literal(pInfo.Chln_Module)));
            _ChlnSelector.Where.Add(new Condition(_Chln.TableColumns["Quartr"], Compare.Equals, new Literal(pInfo.QuarterNo)));
            _Info.TdsChlns = exe.RowMgr.Select<Tds_Challan>(_ChlnSelector);

            iTable _Tntry = exe.TableMgr.Table<Tds_DataNtry>();
            iSelect _TntrySelector = base.GetFindByCustIdSelector<Tds_DataNtry>(exe, pInfo.CustId);
            // As in TdsDataNtryRetrieve, the counter scan runs on the unfiltered selector before
            // the module and date conditions are appended to it.
            Tds_DataNtry[] _TdsNtrys = exe.RowMgr.Select<Tds_DataNtry>(_TntrySelector);
            int _LastCtr = 0;
            foreach (Tds_DataNtry _Ddtl in _TdsNtrys)
            {
                _LastCtr = Math.Max(_LastCtr, _Ddtl.Ctr);
            }
            _Info.LastDe_Ctr = _LastCtr;

            // From here the same selector is narrowed to the module and the half-open date window
            // [quarter start, day after quarter end).
            _TntrySelector.Where.Add(new Condition(_Tntry.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.DE_Module)));
            _TntrySelector.Where.Add(new Condition(_Tntry.TableColumns["Cr_Pay_Date"], Compare.GreaterOrEquals, new Literal(_DtFrom)));
            _TntrySelector.Where.Add(new Condition(_Tntry.TableColumns["Cr_Pay_Date"], Compare.Lesser, new Literal(_DtTo)));
            _Info.TdsNtrys = exe.RowMgr.Select<Tds_DataNtry>(_TntrySelector);
            // Code, name and PAN are copied onto the quarter's entries from the deductees of the
            // requested Ddee_Of.
            _Info.TdsNtrys = MapDeductees(_Info.Mst_Ddctees, _Info.TdsNtrys);

            return _Info;
        }
        #endregion
        #region Tds_AllDataSave - for bank, stll bp & adv
        public Tds_AllDdcteeInfo TdsAllDataSave(Tds_AllDdcteeInfo pInfo)
        {
            return CallRetPrm<Tds_AllDdcteeInfo, Tds_AllDdcteeInfo>(pInfo, TdsAllDataSave);
        }
        /// <summary>
        /// Replaces one module's entries inside the requested quarter window with the supplied
        /// entries, leaving other quarters and modules alone.
        /// </summary>
        protected internal Tds_AllDdcteeInfo TdsAllDataSave(iExecutor exe, Tds_AllDdcteeInfo pInfo)
        {
            // The same one-day extension of the quarter end is used as in TdsAllDataRetrieve, so
            // the delete covers exactly the rows that retrieval returned.
            DateTime _DtFrom = Data.eUtils.SetQrtrFrom(pInfo.QuarterNo);
            DateTime _DtTo = Data.eUtils.SetQrtrTo(pInfo.QuarterNo);
            _DtTo = _DtTo.AddDays(1);

            iTable _Tntry = exe.TableMgr.Table(typeof(Tds_DataNtry));
            iDelete _DelTdsNtry = base.GetDeleteByCustIdDeletor<Tds_DataNtry>(exe, pInfo.CustId);
            _DelTdsNtry.Where.Add(new Condition(_Tntry.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.DE_Module)));
            _DelTdsNtry.Where.Add(new Condition(_Tntry.TableColumns["Cr_Pay_Date"], Compare.GreaterOrEquals, new Literal(_DtFrom)));
            _DelTdsNtry.Where.Add(new Condition(_Tntry.TableColumns["Cr_Pay_Date"], Compare.Lesser, new Literal(_DtTo)));

            // Entries of the module whose Cr_Pay_Date lies outside the quarter survive the delete,
            // and the insert puts in whatever TdsNtrys holds, whatever its dates.
            exe.ExecuteNonQuery(_DelTdsNtry);

            exe.RowMgr.Insert<Tds_DataNtry>(pInfo.TdsNtrys);
            sLogger.Debug("tds ALL Nrtry saved - count:" + pInfo.TdsNtrys.Length);

            return pInfo;
        }
        #endregion
        #endregion


        #region iSrvcTds -- Fvu and Txt
        #region Tds_TxtFvuRetrieve
        /// <summary>
        /// Gathers everything needed to build a return text for one form: deductor, entries of the
        /// form's two entry modules, challans of its three challan modes, salary data for form 1
        /// quarter 4, banks and deductees.
        /// </summary>
        public Tds_TxtFvuInfo Tds_TxtFvuRetrieve(Tds_TxtFvuInfo pInfo)
        {
            return CallRetPrm<Tds_TxtFvuInfo, Tds_TxtFvuInfo>(pInfo, Tds_TxtFvuRetrieve);
        }
        protected internal Tds_TxtFvuInfo Tds_TxtFvuRetrieve(iExecutor exe, Tds_TxtFvuInfo pInfo)
        {
            Tds_TxtFvuInfo _Info = new Tds_TxtFvuInfo();
            _Info.FormNo = pInfo.FormNo; _Info.QuarterNo = pInfo.QuarterNo;
            Tds_MstDdctr[] _Items = base.FindByCustId<Tds_MstDdctr>(exe, pInfo.CustId);
            _Info.MstDedctr = _Items != null && _Items.Length == 1 ? _Items[0] : null;

            // Default codes, used when FormNo is none of 8, 6 or 1. Entry modules are 1 and 2, and
            // challan modes are 2, 1 and 3.
            int _RegularModuleCd = 1; int _AltModuleCd = 2;
            int _ChallanModule = 2;
            int _ModuleModeAll = 1;
            int _ModuleModeNoInterest = 3;
            // Each form number swaps in its own set of five codes. For example, FormNo 8 looks for
            // entry modules 5 and 6 and challan modes 5, 4 and 6, while FormNo 1 uses 11 and 12
            // with 8, 7 and 9.
            if (pInfo.FormNo == 8)
            {
                _RegularModuleCd = 5;
                _AltModuleCd = 6;
                _ChallanModule = 5;
                _ModuleModeAll = 4;
                _ModuleModeNoInterest = 6;
            }
            else if (pInfo.FormNo == 6)
            {
                _RegularModuleCd = 9;
                _AltModuleCd = 10;
                _ChallanModule = 11;
                _ModuleModeAll = 10;
                _ModuleModeNoInterest = 12;
            }
            else if (pInfo.FormNo == 1)
            {
                _RegularModuleCd = 11;
                _AltModuleCd = 12;
                _ChallanModule = 8;
                _ModuleModeAll = 7;
                _ModuleModeNoInterest = 9;
            }

            #region -- Tds Ntrys -- all
            iTable _Mdc = exe.TableMgr.Table<Tds_DataNtry>();
            iSelect _MdcSelector = base.GetFindByCustIdSelector<Tds_DataNtry>(exe, pInfo.CustId);
            // OR group on DE_Module added to the CustId condition, so an entry passes when it
            // belongs to the customer and carries either entry module. No quarter or date filter
            // applies to entries here.
            Conditions _Conds = new Conditions(Logic.Or);
            _Conds.Add(new Condition(_Mdc.TableColumns["DE_Module"], Compare.Equals, _RegularModuleCd));
            _Conds.Add(new Condition(_Mdc.TableColumns["DE_Module"], Compare.Equals, _AltModuleCd));
            _MdcSelector.Where.Add(_Conds);
            _Info.TdsNtrys = exe.RowMgr.Select<Tds_DataNtry>(_MdcSelector);

            sLogger.Debug("retrieved ddctees : " + _Info.TdsNtrys.Length + ", CustId:" + pInfo.CustId + ", Form:" + pInfo.FormNo);
            #endregion
            #region -- Challans -- RegularModuleCd || AltModuleCd || 27qp1 || 27qp2 (perk & others)
            _Mdc = exe.TableMgr.Table<Tds_Challan>();
            _MdcSelector = base.GetFindByCustIdSelector<Tds_Challan>(exe, pInfo.CustId);
            // QuarterNo 0 includes challans of every quarter. Otherwise only that quarter's
            // challans are read.
            if (pInfo.QuarterNo != 0)
            {
                _MdcSelector.Where.Add(new Condition(_Mdc.TableColumns["Quartr"], Compare.Equals, new Literal(pInfo.QuarterNo)));
            }

            // A fresh OR group is needed. The entry group above is already attached to a different
            // selector.
            _Conds = new Conditions(Logic.Or);
            _Conds.Add(new Condition(_Mdc.TableColumns["Chln_Module"], Compare.Equals, (int)_ChallanModule));
            _Conds.Add(new Condition(_Mdc.TableColumns["Chln_Module"], Compare.Equals, (int)_ModuleModeAll));
            _Conds.Add(new Condition(_Mdc.TableColumns["Chln_Module"], Compare.Equals, (int)_ModuleModeNoInterest));
            _MdcSelector.Where.Add(_Conds);
            _Info.TdsChlns = exe.RowMgr.Select<Tds_Challan>(_MdcSelector);

            sLogger.Debug("retrieved chllns: " + _Info.TdsChlns.Length + ", CustId:" + pInfo.CustId + ", Form:" + pInfo.FormNo);
            #endregion



            // The salary tables are read only for FormNo 1 and QuarterNo 4. For other forms
            // TdsSalNtrys is left as the new info object holds it.
            if (pInfo.FormNo == 1 && pInfo.QuarterNo == 4)
            {
                #region -- Tds_Sal_Mn - Mn section 1, 6, 2b -> 16+18, section 3 data -> 19
                _Mdc = exe.TableMgr.Table<Tds_Sal_Mn>();
                _MdcSelector = base.GetFindByCustIdSelector<Tds_Sal_Mn>(exe, pInfo.CustId);
                _Conds = new Conditions(Logic.Or);
                _Conds.Add(new Condition(_Mdc.TableColumns["DE_Module"], Compare.Equals, _RegularModuleCd));
                _Conds.Add(new Condition(_Mdc.TableColumns["DE_Module"], Compare.Equals, _AltModuleCd));
                _MdcSelector.Where.Add(_Conds);
                _Info.TdsSalNtrys = exe.RowMgr.Select<Tds_Sal_Mn>(_MdcSelector);

                sLogger.Debug("retrieved salary Mn : " + _Info.TdsSalNtrys.Length + ", CustId:" + pInfo.CustId + ", Form:" + pInfo.FormNo);
                #endregion

                #region -- Tds_Sal_OtherSectn - Grp6A of form 24 Q
                _Mdc = exe.TableMgr.Table<Tds_Sal_Othr>();
                _MdcSelector = base.GetFindByCustIdSelector<Tds_Sal_Othr>(exe, pInfo.CustId);
                _Conds = new Conditions(Logic.Or);
                _Conds.Add(new Condition(_Mdc.TableColumns["DE_Module"], Compare.Equals, _RegularModuleCd));
                _Conds.Add(new Condition(_Mdc.TableColumns["DE_Module"], Compare.Equals, _AltModuleCd));
                _MdcSelector.Where.Add(_Conds);
                // The other-section rows are handed to SetSalOtherItems on the info object, which
                // deals with them from there.
                _Info.SetSalOtherItems(exe.RowMgr.Select<Tds_Sal_Othr>(_MdcSelector));

                #endregion
            }


            #region -- Banks -- all banks, regardless of used or not
            _Info.TdsBanks = exe.RowMgr.Select<Tds_MstBank>();
            _Mdc = exe.TableMgr.Table<Tds_MstDdctee>();
            _MdcSelector = base.GetFindByCustIdSelector<Tds_MstDdctee>(exe, pInfo.CustId);
            // Form 1 reads deductees with Ddee_Of 2. Every other form reads Ddee_Of 1.
            int _Dedctee_Of = pInfo.FormNo == 1 ? 2 : 1;
            _MdcSelector.Where.Add(new Condition(_Mdc.TableColumns["Ddee_Of"], Compare.Equals, new Literal(_Dedctee_Of)));
            _Info.Mst_Ddctees = exe.RowMgr.Select<Tds_MstDdctee>(_MdcSelector);
            // Mapping runs last, after the deductee list for this form is loaded, and fills code,
            // name and PAN on the entries retrieved at the start.
            _Info.TdsNtrys = MapDeductees(_Info.Mst_Ddctees, _Info.TdsNtrys);
            #endregion

            return _Info;
        }
        #endregion
        #region Tds_FvuRetrieve
        /// <summary>
        /// Rebuilds the stored return-file records of a customer into a tree: each FH holds its BH
        /// batches, each batch holds CD and SD records, each CD holds DD records, and each SD holds
        /// S16 and D6A records.
        /// </summary>
        public Tds_FvuInfo Tds_FvuRetrieve(Tds_FvuInfo pInfo)
        {
            return CallRetPrm<Tds_FvuInfo, Tds_FvuInfo>(pInfo, Tds_FvuRetrieve);
        }
        protected internal Tds_FvuInfo Tds_FvuRetrieve(iExecutor exe, Tds_FvuInfo pInfo)
        {
            Tds_FvuInfo _Info = new Tds_FvuInfo();
            _Info.FormNo = pInfo.FormNo; _Info.QuarterNo = pInfo.QuarterNo;

            #region -- FH
            iTable _Fh = exe.TableMgr.Table<Tds_Fvu_FH>();
            iSelect _SelFh = base.GetFindByCustIdSelector<Tds_Fvu_FH>(exe, pInfo.CustId);
            // With FormNo 0 no form or quarter filter is added, so headers of every form and
            // quarter are loaded. The nesting below still keeps them apart by key.
            if (pInfo.FormNo != 0)
            {
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyForm_No"], Compare.Equals, new Literal(pInfo.FormNo)));
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyQrtr_No"], Compare.Equals, new Literal(pInfo.QuarterNo)));
            }
            Tds_Fvu_FH[] _FH = exe.RowMgr.Select<Tds_Fvu_FH>(_SelFh);
            // Last_RetCtr is the highest KyReturn_Ctr among the loaded headers, or 0 when there
            // are none.
            int _LastCtr = 0;
            foreach (Tds_Fvu_FH _Itm in _FH)
            {
                _LastCtr = Math.Max(_LastCtr, _Itm.KyReturn_Ctr);
            }
            _Info.Last_RetCtr = _LastCtr;
            #endregion
            #region -- BH
            // Each of the following tables is read with the same CustId, form and quarter scope,
            // so the in-memory matching only has to tell return counters, batches and record
            // numbers apart.
            _Fh = exe.TableMgr.Table<Tds_Fvu_BH>();
            _SelFh = base.GetFindByCustIdSelector<Tds_Fvu_BH>(exe, pInfo.CustId);
            if (pInfo.FormNo != 0)
            {
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyForm_No"], Compare.Equals, new Literal(pInfo.FormNo)));
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyQrtr_No"], Compare.Equals, new Literal(pInfo.QuarterNo)));
            }
            Tds_Fvu_BH[] _BH = exe.RowMgr.Select<Tds_Fvu_BH>(_SelFh);
            #endregion
            #region -- CD
            _Fh = exe.TableMgr.Table<Tds_Fvu_CD>();
            _SelFh = base.GetFindByCustIdSelector<Tds_Fvu_CD>(exe, pInfo.CustId);
            if (pInfo.FormNo != 0)
            {
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyForm_No"], Compare.Equals, new Literal(pInfo.FormNo)));
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyQrtr_No"], Compare.Equals, new Literal(pInfo.QuarterNo)));
            }
            Tds_Fvu_CD[] _CD = exe.RowMgr.Select<Tds_Fvu_CD>(_SelFh);
            #endregion
            #region -- DD
            _Fh = exe.TableMgr.Table<Tds_Fvu_DD>();
            _SelFh = base.GetFindByCustIdSelector<Tds_Fvu_DD>(exe, pInfo.CustId);
            if (pInfo.FormNo != 0)
            {
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyForm_No"], Compare.Equals, new Literal(pInfo.FormNo)));
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyQrtr_No"], Compare.Equals, new Literal(pInfo.QuarterNo)));
            }
            Tds_Fvu_DD[] _DD = exe.RowMgr.Select<Tds_Fvu_DD>(_SelFh);
            #endregion


            #region -- SD
            _Fh = exe.TableMgr.Table<Tds_Fvu_SD>();
            _SelFh = base.GetFindByCustIdSelector<Tds_Fvu_SD>(exe, pInfo.CustId);
            if (pInfo.FormNo != 0)
            {
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyForm_No"], Compare.Equals, new Literal(pInfo.FormNo)));
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyQrtr_No"], Compare.Equals, new Literal(pInfo.QuarterNo)));
            }
            Tds_Fvu_SD[] _SD = exe.RowMgr.Select<Tds_Fvu_SD>(_SelFh);
            #endregion
            #region -- S16
            _Fh = exe.TableMgr.Table<Tds_Fvu_S16>();
            _SelFh = base.GetFindByCustIdSelector<Tds_Fvu_S16>(exe, pInfo.CustId);
            if (pInfo.FormNo != 0)
            {
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyForm_No"], Compare.Equals, new Literal(pInfo.FormNo)));
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyQrtr_No"], Compare.Equals, new Literal(pInfo.QuarterNo)));
            }
            Tds_Fvu_S16[] _S16 = exe.RowMgr.Select<Tds_Fvu_S16>(_SelFh);
            #endregion
            #region -- D6A
            _Fh = exe.TableMgr.Table<Tds_Fvu_D6A>();
            _SelFh = base.GetFindByCustIdSelector<Tds_Fvu_D6A>(exe, pInfo.CustId);
            if (pInfo.FormNo != 0)
            {
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyForm_No"], Compare.Equals, new Literal(pInfo.FormNo)));
                _SelFh.Where.Add(new Condition(_Fh.TableColumns["KyQrtr_No"], Compare.Equals, new Literal(pInfo.QuarterNo)));
            }
            Tds_Fvu_D6A[] _D6A = exe.RowMgr.Select<Tds_Fvu_D6A>(_SelFh);
            #endregion

            // The tree is built by nested scans rather than lookups. A child is attached only when
            // every key field matches its parent, and rows with no matching parent never appear in
            // the result.
            List<Tds_Fvu_FH> _Fvu_FH = new List<Tds_Fvu_FH>();
            foreach (Tds_Fvu_FH _f in _FH)
            {
                List<Tds_Fvu_BH> _Fvu_BH = new List<Tds_Fvu_BH>();
                foreach (Tds_Fvu_BH _bh in _BH)
                {
                    // A batch header belongs to a file header when return counter, form and
                    // quarter all match. A batch that matches several headers is attached to each
                    // of them, and its child arrays are rebuilt for each one.
                    if (_bh.KyReturn_Ctr == _f.KyReturn_Ctr &&
                        _bh.KyForm_No == _f.KyForm_No &&
                        _bh.KyQrtr_No == _f.KyQrtr_No)
                    {
                        List<Tds_Fvu_CD> _Fvu_CD = new List<Tds_Fvu_CD>();
                        foreach (Tds_Fvu_CD _cd in _CD)
                        {
                            // Challan records match on the file keys plus the batch's Batch_No.
                            if (_cd.KyForm_No == _f.KyForm_No &&
                                _cd.KyQrtr_No == _f.KyQrtr_No &&
                                _cd.KyReturn_Ctr == _f.KyReturn_Ctr &&
                                _cd.Batch_No == _bh.Batch_No)
                            {
                                List<Tds_Fvu_DD> _Fvu_DD = new List<Tds_Fvu_DD>();
                                foreach (Tds_Fvu_DD _dd in _DD)
                                {
                                    // Deductee records also need the challan's ChllnDtl_RecoNo.
                                    // For example, DD rows with record number 3 land under the CD
                                    // whose ChllnDtl_RecoNo is 3 in the same batch.
                                    if (_dd.KyForm_No == _f.KyForm_No &&
                                        _dd.KyQrtr_No == _f.KyQrtr_No &&
                                        _dd.KyReturn_Ctr == _f.KyReturn_Ctr &&
                                        _dd.Batch_No == _cd.Batch_No &&
                                        _dd.ChllnDtl_RecoNo == _cd.ChllnDtl_RecoNo)
                                    {
                                        _Fvu_DD.Add(_dd);
                                    }
                                }
                                // Each child list is sorted before it becomes an array, so the
                                // order is set by the comparers below, not by the order the
                                // database returned.
                                _Fvu_DD.Sort(Sort_DD);
                                _cd.Fvu_DD = _Fvu_DD.ToArray();
                                _Fvu_CD.Add(_cd);
                            }
                        }
                        _Fvu_CD.Sort(Sort_CD);
                        _bh.Fvu_CD = _Fvu_CD.ToArray();

                        List<Tds_Fvu_SD> _Fvu_SD = new List<Tds_Fvu_SD>();
                        foreach (Tds_Fvu_SD _sd in _SD)
                        {
                            if (_sd.KyForm_No == _f.KyForm_No &&
                                _sd.KyQrtr_No == _f.KyQrtr_No &&
                                _sd.KyReturn_Ctr == _f.KyReturn_Ctr &&
                                _sd.Batch_No == _bh.Batch_No)
                            {
                                List<Tds_Fvu_S16> _Fvu_S16 = new List<Tds_Fvu_S16>();
                                foreach (Tds_Fvu_S16 _s16 in _S16)
                                {
                                    // S16 rows match on the file keys, the batch number and the
                                    // salary record's SalDtl_RecoNo.
                                    if (_s16.KyForm_No == _f.KyForm_No &&
                                        _s16.KyQrtr_No == _f.KyQrtr_No &&
                                        _s16.KyReturn_Ctr == _f.KyReturn_Ctr &&
                                        _s16.Batch_No == _bh.Batch_No &&
                                        _s16.SalDtl_RecoNo == _sd.SalDtl_RecoNo)
                                    {
                                        _Fvu_S16.Add(_s16);
                                    }
                                }
                                _Fvu_S16.Sort(Sort_S16);
                                _sd.Fvu_S16 = _Fvu_S16.ToArray();

                                List<Tds_Fvu_D6A> _Fvu_D6A = new List<Tds_Fvu_D6A>();
                                foreach (Tds_Fvu_D6A _d6 in _D6A)
                                {
                                    // D6A rows use the same keys as S16 rows: file keys, batch
                                    // number and SalDtl_RecoNo.
                                    if (_d6.KyForm_No == _f.KyForm_No &&
                                        _d6.KyQrtr_No == _f.KyQrtr_No &&
                                        _d6.KyReturn_Ctr == _f.KyReturn_Ctr &&
                                        _d6.Batch_No == _bh.Batch_No &&
                                        _d6.SalDtl_RecoNo == _sd.SalDtl_RecoNo)
                                    {
                                        _Fvu_D6A.Add(_d6);
                                    }
                                }
                                _Fvu_D6A.Sort(Sort_D6A);
                                _sd.Fvu_D6A = _Fvu_D6A.ToArray();

                                _Fvu_SD.Add(_sd);
                            }
                        }
                        _Fvu_SD.Sort(Sort_SD);
                        _bh.Fvu_SD = _Fvu_SD.ToArray();

                        _Fvu_BH.Add(_bh);
                    }
                }
                _Fvu_BH.Sort(Sort_BH);
                _f.Fvu_BH = _Fvu_BH.ToArray();

                _Fvu_FH.Add(_f);
            }
            // Headers are sorted by return counter last, after all their children are filled in.
            _Fvu_FH.Sort(Sort_FH);
            _Info.Fvu_FH = _Fvu_FH.ToArray();


            return _Info;
        }
        /// <summary>
        /// Orders file headers by KyReturn_Ctr alone. Headers of different forms or quarters with
        /// the same counter compare as equal.
        /// </summary>
        private int Sort_FH(Tds_Fvu_FH lOne, Tds_Fvu_FH lTwo)
        {
            int _Ret = lOne.KyReturn_Ctr.CompareTo(lTwo.KyReturn_Ctr);
            return _Ret;
        }
        private int Sort_BH(Tds_Fvu_BH lOne, Tds_Fvu_BH lTwo)
        {
            int _Ret = lOne.Batch_No.CompareTo(lTwo.Batch_No);
            return _Ret;
        }
        /// <summary>
        /// Orders by Batch_No, then ChllnDtl_RecoNo. For example, (1,5) sorts before (2,1), and
        /// (2,1) before (2,4).
        /// </summary>
        private int Sort_CD(Tds_Fvu_CD lOne, Tds_Fvu_CD lTwo)
        {
            int _Ret = lOne.Batch_No.CompareTo(lTwo.Batch_No);
            if (_Ret == 0)
            {
                _Ret = lOne.ChllnDtl_RecoNo.CompareTo(lTwo.ChllnDtl_RecoNo);
            }
            return _Ret;
        }
        /// <summary>
        /// Three-level order: batch, then challan record, then Ddctee_RecoNo.
        /// </summary>
        private int Sort_DD(Tds_Fvu_DD lOne, Tds_Fvu_DD lTwo)
        {
            int _Ret = lOne.Batch_No.CompareTo(lTwo.Batch_No);
            if (_Ret == 0)
            {
                _Ret = lOne.ChllnDtl_RecoNo.CompareTo(lTwo.ChllnDtl_RecoNo);
                if (_Ret == 0)
                {
                    _Ret = lOne.Ddctee_RecoNo.CompareTo(lTwo.Ddctee_RecoNo);
                }
            }
            return _Ret;
        }
        /// <summary>
        /// Orders salary records by batch, then SalDtl_RecoNo.
        /// </summary>
        private int Sort_SD(Tds_Fvu_SD lOne, Tds_Fvu_SD lTwo)
        {
            int _Ret = lOne.Batch_No.CompareTo(lTwo.Batch_No);
            if (_Ret == 0)
            {
                _Ret = lOne.SalDtl_RecoNo.CompareTo(lTwo.SalDtl_RecoNo);
            }
            return _Ret;
        }
        /// <summary>
        /// Orders by batch, salary record and then Sec16Dtl_RecoNo.
        /// </summary>
        private int Sort_S16(Tds_Fvu_S16 lOne, Tds_Fvu_S16 lTwo)
        {
            int _Ret = lOne.Batch_No.CompareTo(lTwo.Batch_No);
            if (_Ret == 0)
            {
                _Ret = lOne.SalDtl_RecoNo.CompareTo(lTwo.SalDtl_RecoNo);
                if (_Ret == 0)
                {
                    _Ret = lOne.Sec16Dtl_RecoNo.CompareTo(lTwo.Sec16Dtl_RecoNo);
                }
            }
            return _Ret;
        }
        /// <summary>
        /// Orders by batch, salary record and then D6ADtl_RecoNo.
        /// </summary>
        private int Sort_D6A(Tds_Fvu_D6A lOne, Tds_Fvu_D6A lTwo)
        {
            int _Ret = lOne.Batch_No.CompareTo(lTwo.Batch_No);
            if (_Ret == 0)
            {
                _Ret = lOne.SalDtl_RecoNo.CompareTo(lTwo.SalDtl_RecoNo);
                if (_Ret == 0)
                {
                    _Ret = lOne.D6ADtl_RecoNo.CompareTo(lTwo.D6ADtl_RecoNo);
                }
            }
            return _Ret;
        }
        #endregion
        #region Tds_FvuSave
        /// <summary>
        /// Stores a return-file tree: removes the matching file headers, flattens the tree and
        /// inserts every level.
        /// </summary>
        public Tds_FvuInfo Tds_FvuSave(Tds_FvuInfo pInfo)
        {
            return CallRetPrm<Tds_FvuInfo, Tds_FvuInfo>(pInfo, Tds_FvuSave);
        }
        protected internal Tds_FvuInfo Tds_FvuSave(iExecutor exe, Tds_FvuInfo pInfo)
        {
            iTable _Fh;
            #region -- delete existing FH
            _Fh = exe.TableMgr.Table(typeof(Tds_Fvu_FH));
            iDelete _Del = base.GetDeleteByCustIdDeletor<Tds_Fvu_FH>(exe, pInfo.CustId);
            // With FormNo set, only the header for that form, quarter and Last_RetCtr is deleted.
            // With FormNo 0, every FH row of the customer is deleted.
            if (pInfo.FormNo != 0)
            {
                _Del.Where.Add(new Condition(_Fh.TableColumns["KyForm_No"], Compare.Equals, new Literal(pInfo.FormNo)));
                _Del.Where.Add(new Condition(_Fh.TableColumns["KyQrtr_No"], Compare.Equals, new Literal(pInfo.QuarterNo)));
                _Del.Where.Add(new Condition(_Fh.TableColumns["KyReturn_Ctr"], Compare.Equals, new Literal(pInfo.Last_RetCtr)));
            }
            exe.ExecuteNonQuery(_Del);
            #endregion

            #region -- insert new FH +++
            // The response is a new info object that echoes form, quarter and return counter but
            // carries no tree.
            Tds_FvuInfo _Info = new Tds_FvuInfo();
            _Info.FormNo = pInfo.FormNo; _Info.QuarterNo = pInfo.QuarterNo; _Info.Last_RetCtr = pInfo.Last_RetCtr;
            List<Tds_Fvu_FH> _LFH = new List<Tds_Fvu_FH>();
            List<Tds_Fvu_BH> _LBH = new List<Tds_Fvu_BH>();
            List<Tds_Fvu_CD> _LCD = new List<Tds_Fvu_CD>();
            List<Tds_Fvu_DD> _LDD = new List<Tds_Fvu_DD>();
            List<Tds_Fvu_SD> _LSD = new List<Tds_Fvu_SD>();
            List<Tds_Fvu_S16> _LS16 = new List<Tds_Fvu_S16>();
            List<Tds_Fvu_D6A> _LD6 = new List<Tds_Fvu_D6A>();

            sLogger.Debug(" -- FH sz:" + pInfo.Fvu_FH.Length);
            // Walks the tree depth-first and puts each level into its own list. Every child array
            // on the path (Fvu_BH, Fvu_CD, Fvu_DD, Fvu_SD, Fvu_S16 and Fvu_D6A) is iterated, so
            // each has to be set.
            foreach (Tds_Fvu_FH _Fvu_FH in pInfo.Fvu_FH)
            {
                _LFH.Add(_Fvu_FH);
                foreach (Tds_Fvu_BH _Fvu_BH in _Fvu_FH.Fvu_BH)
                {
                    _LBH.Add(_Fvu_BH);
                    foreach (Tds_Fvu_CD _Fvu_CD in _Fvu_BH.Fvu_CD)
                    {
                        _LCD.Add(_Fvu_CD);
                        foreach (Tds_Fvu_DD _Fvu_DD in _Fvu_CD.Fvu_DD)
                        {
                            _LDD.Add(_Fvu_DD);
                        }
                    }
                    foreach (Tds_Fvu_SD _Fvu_SD in _Fvu_BH.Fvu_SD)
                    {
                        _LSD.Add(_Fvu_SD);
                        foreach (Tds_Fvu_S16 _Fvu_S16 in _Fvu_SD.Fvu_S16)
                        {
                            _LS16.Add(_Fvu_S16);
                        }
                        foreach (Tds_Fvu_D6A _Fvu_D6A in _Fvu_SD.Fvu_D6A)
                        {
                            _LD6.Add(_Fvu_D6A);
                        }
                    }
                }
            }
            #endregion
            // Inserts run parent level first: FH, then BH, CD, DD, SD, S16 and D6A.
            exe.RowMgr.Insert<Tds_Fvu_FH>(_LFH.ToArray());
            exe.RowMgr.Insert<Tds_Fvu_BH>(_LBH.ToArray());
            exe.RowMgr.Insert<Tds_Fvu_CD>(_LCD.ToArray());
            exe.RowMgr.Insert<Tds_Fvu_DD>(_LDD.ToArray());
            exe.RowMgr.Insert<Tds_Fvu_SD>(_LSD.ToArray());
            exe.RowMgr.Insert<Tds_Fvu_S16>(_LS16.ToArray());
            exe.RowMgr.Insert<Tds_Fvu_D6A>(_LD6.ToArray());
            return _Info;
        }
        #endregion
        #endregion

        #region iSrvcTds Challans
        /// <summary>
        /// Loads challans for the challan screen, either all of the customer's, one module's, or a
        /// mode set chosen from CalAdv_Raw and Chln_Module, and returns them split by SplitModules.
        /// </summary>
        public Tds_ChllnInfo TdsChllnsRetrieve(Tds_ChllnInfo pInfo)
        {
            return CallRetPrm<Tds_ChllnInfo, Tds_ChllnInfo>(pInfo, TdsChllnsRetrieve);
        }
        protected internal Tds_ChllnInfo TdsChllnsRetrieve(iExecutor exe, Tds_ChllnInfo pInfo)
        {
            Tds_ChllnInfo _Info = new Tds_ChllnInfo();
            Tds_MstDdctr[] _Items = base.FindByCustId<Tds_MstDdctr>(exe, pInfo.CustId);
            // A null deductor is stored when the customer has no deductor row or more than one.
            _Info.MstDedctr = _Items != null && _Items.Length == 1 ? _Items[0] : null;

            int _LastChllnCtr = 0;
            // The customer's full challan list gives LastChllnCtr and stays the returned list when
            // neither filter branch below runs.
            Tds_Challan[] _Chllns = base.FindByCustId<Tds_Challan>(exe, pInfo.CustId);
            foreach (Tds_Challan _Ddtl in _Chllns)
            {
                _LastChllnCtr = Math.Max(_LastChllnCtr, _Ddtl.Ctr);
            }
            _Info.LastChllnCtr = _LastChllnCtr;

            iTable _Chln = exe.TableMgr.Table<Tds_Challan>();
            iSelect _ChlnSelector = base.GetFindByCustIdSelector<Tds_Challan>(exe, pInfo.CustId);
            // With CalAdv_Raw 0 and a non-zero Chln_Module, the challans are re-read for that
            // module. With both 0, the full list is kept.
            if (pInfo.CalAdv_Raw == 0 && pInfo.Chln_Module != 0)
            {
                _ChlnSelector.Where.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, new Literal(pInfo.Chln_Module)));
                _Chllns = exe.RowMgr.Select<Tds_Challan>(_ChlnSelector);
            }

            if (pInfo.CalAdv_Raw > 0)
            {
                int _DeModule = 0;
                int[] _ChlnMode = new int[0];
                
                // The pairs of CalAdv_Raw and Chln_Module pick the challan modes. For example,
                // CalAdv_Raw 1 with module 2 reads modes 1 and 2, and CalAdv_Raw 4 with module 5
                // reads mode 6.
                if (pInfo.CalAdv_Raw == 1 && pInfo.Chln_Module == 2)
                {
                    _DeModule = 1;
                    _ChlnMode = new int[2] { 1, 2 };
                }
                else if (pInfo.CalAdv_Raw == 2 && pInfo.Chln_Module == 2)
                {
                    _DeModule = 2;
                    _ChlnMode = new int[1] { 3 };
                }
                else if (pInfo.CalAdv_Raw == 3 && pInfo.Chln_Module == 5)
                {
                    _DeModule = 5;
                    _ChlnMode = new int[2] { 4, 5 };
                }
                else if (pInfo.CalAdv_Raw == 4 && pInfo.Chln_Module == 5)
                {
                    _DeModule = 6;
                    _ChlnMode = new int[1] { 6 };
                }

                // The InCondition limits challans to the chosen modes in addition to CustId.
                _ChlnSelector.Where.Add(new InCondition(_Chln.TableColumns["Chln_Module"], _ChlnMode));
                _Chllns = exe.RowMgr.Select<Tds_Challan>(_ChlnSelector);
                iTable _TntryAdv = exe.TableMgr.Table<Tds_DataNtry>();
                iSelect _Adv4Ntry = base.GetFindByCustIdSelector<Tds_DataNtry>(exe, pInfo.CustId);
                // In this branch Ntrys gets every entry of the customer, with no module or link
                // filter.
                _Info.Ntrys = exe.RowMgr.Select<Tds_DataNtry>(_Adv4Ntry);

                _ChlnSelector.Where.Add(new Condition(_Chln.TableColumns["DE_Module"], Compare.Equals, new Literal(_DeModule)));
            }
            // The list chosen above, full, per module or per mode set, is stored and then split by
            // SplitModules on the info object.
            _Info.TdsChlnsAll4Modu = _Chllns;
            _Info.SplitModules(_Info.TdsChlnsAll4Modu);

            _Info.TdsBanks = exe.RowMgr.Select<Tds_MstBank>();
            return _Info;
        }
        #region Tds_ChllnSave
        /// <summary>
        /// Replaces the customer's challans, of one module when Chln_Module is set, with the four
        /// quarter lists from the request.
        /// </summary>
        public Tds_ChllnInfo TdsChllnsSave(Tds_ChllnInfo pInfo)
        {
            return CallRetPrm<Tds_ChllnInfo, Tds_ChllnInfo>(pInfo, TdsChllnsSave);
        }
        protected internal Tds_ChllnInfo TdsChllnsSave(iExecutor exe, Tds_ChllnInfo pInfo)
        {
            iTable _Chln = exe.TableMgr.Table(typeof(Tds_Challan));
            iDelete _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Challan>(exe, pInfo.CustId);
            // With Chln_Module 0 every challan of the customer is deleted before the insert.
            if (pInfo.Chln_Module != 0)
            {
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, new Literal(pInfo.Chln_Module)));
            }
            exe.ExecuteNonQuery(_DelChllns);

            // The quarter lists are joined in order Q1 to Q4 into one insert. All four have to be
            // set, because the List constructor and AddRange need arrays to read from.
            List<Tds_Challan> _Chllns = new List<Tds_Challan>(pInfo.TdsChlnsQ1);
            _Chllns.AddRange(pInfo.TdsChlnsQ2);
            _Chllns.AddRange(pInfo.TdsChlnsQ3);
            _Chllns.AddRange(pInfo.TdsChlnsQ4);
            exe.RowMgr.Insert<Tds_Challan>(_Chllns.ToArray());

            return pInfo;
        }
        #endregion
        #region Tds_ChllnUpdate
        public Tds_ChllnInfo TdsChllnsUpdate(Tds_ChllnInfo pInfo)
        {
            return CallRetPrm<Tds_ChllnInfo, Tds_ChllnInfo>(pInfo, TdsChllnsUpdate);
        }
        /// <summary>
        /// Updates the challans in TdsChlnsAll4Modu in place, without any delete.
        /// </summary>
        protected internal Tds_ChllnInfo TdsChllnsUpdate(iExecutor exe, Tds_ChllnInfo pInfo)
        {
            exe.RowMgr.Update<Tds_Challan>(pInfo.TdsChlnsAll4Modu);

            return pInfo;
        }
        #endregion
        #endregion

        #region iSrvcTds Challans&Ddctee
        public Tds_ChllnDeInfo TdsChllnsDeRetrieve(Tds_ChllnDeInfo pInfo)
        {
            return CallRetPrm<Tds_ChllnDeInfo, Tds_ChllnDeInfo>(pInfo, TdsChllnsDeRetrieve);
        }
        /// <summary>
        /// Loads a quarter's challans together with their entries for the challan-and-deductee
        /// screen, plus salary data for form 1 quarter 4.
        /// </summary>
        protected internal Tds_ChllnDeInfo TdsChllnsDeRetrieve(iExecutor exe, Tds_ChllnDeInfo pInfo)
        {
            Tds_ChllnDeInfo _Info = new Tds_ChllnDeInfo();
            _Info.Chln_Qrtr = pInfo.Chln_Qrtr;
            Tds_MstDdctr[] _Items = base.FindByCustId<Tds_MstDdctr>(exe, pInfo.CustId);
            _Info.MstDedctr = _Items != null && _Items.Length == 1 ? _Items[0] : null;
            _Info.TdsBanks = exe.RowMgr.Select<Tds_MstBank>();

            iTable _Mdc = exe.TableMgr.Table<Tds_MstDdctee>();
            iSelect _MdcSelector = base.GetFindByCustIdSelector<Tds_MstDdctee>(exe, pInfo.CustId);
            _MdcSelector.Where.Add(new Condition(_Mdc.TableColumns["Ddee_Of"], Compare.Equals, new Literal(pInfo.Ddctee_Of)));
            _Info.Mst_Ddctees = exe.RowMgr.Select<Tds_MstDdctee>(_MdcSelector);

            // LastDeCtr scans every entry of the customer before any module filter, so it is the
            // overall highest Ctr, or 0 when none are stored.
            int _LastDeCtr = 0;
            Tds_DataNtry[] _TdsNtrys = base.FindByCustId<Tds_DataNtry>(exe, pInfo.CustId);
            foreach (Tds_DataNtry _Ddtl in _TdsNtrys)
            {
                _LastDeCtr = Math.Max(_LastDeCtr, _Ddtl.Ctr);
            }
            _Info.LastDeCtr = _LastDeCtr;

            iTable _Tntry = exe.TableMgr.Table<Tds_DataNtry>();
            iSelect _Selector = base.GetFindByCustIdSelector<Tds_DataNtry>(exe, pInfo.CustId);
            // Entries are limited to the request's De_Module, even when it is 0.
            _Selector.Where.Add(new Condition(_Tntry.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.De_Module)));
            _Info.TdsNtrys = exe.RowMgr.Select<Tds_DataNtry>(_Selector);
            _Info.TdsNtrys = MapDeductees(_Info.Mst_Ddctees, _Info.TdsNtrys);

            int _LastChllnCtr = 0;
            Tds_Challan[] _Chllns = base.FindByCustId<Tds_Challan>(exe, pInfo.CustId);
            foreach (Tds_Challan _Ddtl in _Chllns)
            {
                _LastChllnCtr = Math.Max(_LastChllnCtr, _Ddtl.Ctr);
            }
            _Info.LastChllnCtr = _LastChllnCtr;

            _Tntry = exe.TableMgr.Table<Tds_Challan>();
            _Selector = base.GetFindByCustIdSelector<Tds_Challan>(exe, pInfo.CustId);
            // The module, quarter and return filters all depend on Chln_Module. When it is 0,
            // every challan of the customer is returned.
            if (pInfo.Chln_Module != 0)
            {
                _Selector.Where.Add(new Condition(_Tntry.TableColumns["Chln_Module"], Compare.Equals, new Literal(pInfo.Chln_Module)));
                _Selector.Where.Add(new Condition(_Tntry.TableColumns["Quartr"], Compare.Equals, new Literal(pInfo.Chln_Qrtr)));
                
                // OR group that accepts RetFiled_No equal to 1 or null, so challans that have no
                // return number yet are read as part of the first return.
                Conditions _RetFiledCond = new Conditions(Logic.Or);
                AddCondition(_RetFiledCond, _Tntry.TableColumns["RetFiled_No"], Compare.Equals, 1L);
                _RetFiledCond.Add(new IsNull(_Tntry.TableColumns["RetFiled_No"]));
                _Selector.Where.Add(_RetFiledCond);
            }
            _Chllns = exe.RowMgr.Select<Tds_Challan>(_Selector);
            _Info.TdsChlnsAll4Modu = _Chllns;
            // This overload of SplitModules also receives the entries, so the info object can pair
            // them with the challans.
            _Info.SplitModules(_Info.TdsChlnsAll4Modu, _Info.TdsNtrys);

            // Salary main and other rows are read only for quarter 4 of form 1.
            if (pInfo.Chln_Qrtr == 4 && pInfo.FormNo == 1)
            {
                #region -- salary ntries
                _Tntry = exe.TableMgr.Table<Tds_Sal_Mn>();
                _Selector = base.GetFindByCustIdSelector<Tds_Sal_Mn>(exe, pInfo.CustId);
                // A De_Module of 0 reads salary rows of every module. The RetFiled_No 1-or-null
                // rule applies either way.
                if (pInfo.De_Module != 0)
                {
                    _Selector.Where.Add(new Condition(_Tntry.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.De_Module)));
                }
                Conditions _RetFiledCond = new Conditions(Logic.Or);
                AddCondition(_RetFiledCond, _Tntry.TableColumns["RetFiled_No"], Compare.Equals, 1L);
                _RetFiledCond.Add(new IsNull(_Tntry.TableColumns["RetFiled_No"]));
                _Selector.Where.Add(_RetFiledCond);
                
                _Info.TdsSalNtrys = exe.RowMgr.Select<Tds_Sal_Mn>(_Selector);
                // Code, name and PAN are filled from the deductees with the request's Ddee_Of.
                _Info.TdsSalNtrys = MapSalaryMn(_Info.Mst_Ddctees, _Info.TdsSalNtrys);
                #endregion

                #region -- salary-OtherNtry
                _Tntry = exe.TableMgr.Table<Tds_Sal_Othr>();
                _Selector = base.GetFindByCustIdSelector<Tds_Sal_Othr>(exe, pInfo.CustId);
                if (pInfo.De_Module != 0)
                {
                    _Selector.Where.Add(new Condition(_Tntry.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.De_Module)));
                }
                _RetFiledCond = new Conditions(Logic.Or);
                AddCondition(_RetFiledCond, _Tntry.TableColumns["RetFiled_No"], Compare.Equals, 1L);
                _RetFiledCond.Add(new IsNull(_Tntry.TableColumns["RetFiled_No"]));
                _Selector.Where.Add(_RetFiledCond);
                 // The other rows are handed to SetOtherItems on the info object.
                 _Info.SetOtherItems(exe.RowMgr.Select<Tds_Sal_Othr>(_Selector));
                #endregion
            }
            return _Info;
        }
        #endregion
        #region TdsChllnsDeSave
        public Tds_ChllnDeInfo TdsChllnsDeSave(Tds_ChllnDeInfo pInfo)
        {
            return CallRetPrm<Tds_ChllnDeInfo, Tds_ChllnDeInfo>(pInfo, TdsChllnsDeSave);
        }
        /// <summary>
        /// Saves one quarter's challans and their entries, replaces salary data for form 1 quarter
        /// 4, and with DeleteRvsdEntry removes rows whose return number is 2.
        /// </summary>
        protected internal Tds_ChllnDeInfo TdsChllnsDeSave(iExecutor exe, Tds_ChllnDeInfo pInfo)
        {
            iTable _Chln = exe.TableMgr.Table(typeof(Tds_Challan));
            iDelete _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Challan>(exe, pInfo.CustId);
            // Module and quarter narrow the challan delete only when Chln_Module is set. With 0,
            // every challan of the customer is deleted before TdsChlns_Qrtr is inserted.
            if (pInfo.Chln_Module != 0)
            {
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, new Literal(pInfo.Chln_Module)));
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["Quartr"], Compare.Equals, new Literal(pInfo.Chln_Qrtr)));
            }
            exe.ExecuteNonQuery(_DelChllns);

            exe.RowMgr.Insert<Tds_Challan>(pInfo.TdsChlns_Qrtr);
            // The entries listed for deletion are removed after the challan insert and before the
            // challans' own entries are inserted.
            exe.RowMgr.Delete<Tds_DataNtry>(pInfo.TdsNtrys2Delete);

            #region -- Savle tds entries
            List<Tds_DataNtry> _Tdsntrys = new List<Tds_DataNtry>();
            // Every entry hanging off each saved challan's Ddctees is collected and inserted, so
            // each challan must carry a Ddctees array.
            foreach (Tds_Challan _QrtrChln in pInfo.TdsChlns_Qrtr)
            {
                foreach (Tds_DataNtry _TdsNtry in _QrtrChln.Ddctees)
                {
                    _Tdsntrys.Add(_TdsNtry);
                }
            }
            exe.RowMgr.Insert<Tds_DataNtry>(_Tdsntrys.ToArray());
            sLogger.Debug("chlln2save sz:" + pInfo.TdsChlns_Qrtr.Length + ", tds2save sz:" + _Tdsntrys.Count);
            #endregion

            // For quarter 4 of form 1, the salary main rows of De_Module are deleted whatever
            // their RetFiled_No and replaced with TdsSalNtrys. Their Individual_6A children are
            // then replaced the same way.
            if (pInfo.FormNo == 1 && pInfo.Chln_Qrtr == 4)
            {
                #region -- salary ntries
                _Chln = exe.TableMgr.Table(typeof(Tds_Sal_Mn));
                _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Sal_Mn>(exe, pInfo.CustId);
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.De_Module)));
                exe.ExecuteNonQuery(_DelChllns);

                exe.RowMgr.Insert<Tds_Sal_Mn>(pInfo.TdsSalNtrys);
                sLogger.Debug("salary tds nrtry saved - count:" + pInfo.TdsSalNtrys.Length);

                _Chln = exe.TableMgr.Table(typeof(Tds_Sal_Othr));
                _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Sal_Othr>(exe, pInfo.CustId);
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.De_Module)));
                exe.ExecuteNonQuery(_DelChllns);
                List<Tds_Sal_Othr> _OthrItems = new List<Tds_Sal_Othr>();
                foreach (Tds_Sal_Mn _SalNtry in pInfo.TdsSalNtrys)
                {
                    _OthrItems.AddRange(_SalNtry.Individual_6A);
                }
                exe.RowMgr.Insert<Tds_Sal_Othr>(_OthrItems.ToArray());

                // Runs after the salary inserts, so any freshly inserted salary row that carries
                // RetFiled_No 2 is removed again.
                if (pInfo.DeleteRvsdEntry)
                {
                    _Chln = exe.TableMgr.Table(typeof(Tds_Sal_Mn));
                    _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Sal_Mn>(exe, pInfo.CustId);
                    _DelChllns.Where.Add(new Condition(_Chln.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.De_Module)));
                    _DelChllns.Where.Add(new Condition(_Chln.TableColumns["RetFiled_No"], Compare.Equals, new Literal(2)));
                    exe.ExecuteNonQuery(_DelChllns);

                    _Chln = exe.TableMgr.Table(typeof(Tds_Sal_Othr));
                    _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Sal_Othr>(exe, pInfo.CustId);
                    _DelChllns.Where.Add(new Condition(_Chln.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.De_Module)));
                    _DelChllns.Where.Add(new Condition(_Chln.TableColumns["RetFiled_No"], Compare.Equals, new Literal(2)));
                    exe.ExecuteNonQuery(_DelChllns);
                }
                #endregion
            }
            // With DeleteRvsdEntry, rows of this form and quarter that carry return counter or
            // RetFiled_No 2 are deleted: the file header, challans in the form's three challan
            // modes, and entries in its two entry modules.
            if (pInfo.DeleteRvsdEntry)
            {
                #region -- 26q - 26qb-9chlns, 1 ntry, 3 chlns, sal
                _Chln = exe.TableMgr.Table(typeof(Tds_Fvu_FH));
                _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Fvu_FH>(exe, pInfo.CustId);
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["KyForm_No"], Compare.Equals, new Literal(pInfo.FormNo)));
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["KyQrtr_No"], Compare.Equals, new Literal(pInfo.Chln_Qrtr)));
                // Only the FH row is deleted here. The BH and detail tables are not touched by
                // this method.
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["KyReturn_Ctr"], Compare.Equals, new Literal(2)));
                exe.ExecuteNonQuery(_DelChllns);

                // Same five-code table as in Tds_TxtFvuRetrieve. For example, FormNo 6 gives entry
                // modules 9 and 10 and challan modes 11, 10 and 12.
                int _RegularModuleCd = 1, _AltModuleCd = 2;
                int _SecondaryModuleMode1 = 2, _SecondaryModuleMode2 = 1;
                int _TertiaryModuleMode = 3;
                if (pInfo.FormNo == 8)
                {
                    _RegularModuleCd = 5;
                    _AltModuleCd = 6;
                    _SecondaryModuleMode1 = 5;
                    _SecondaryModuleMode2 = 4;
                    _TertiaryModuleMode = 6;
                }
                else if (pInfo.FormNo == 6)
                {
                    _RegularModuleCd = 9;
                    _AltModuleCd = 10;
                    _SecondaryModuleMode1 = 11;
                    _SecondaryModuleMode2 = 10;
                    _TertiaryModuleMode = 12;
                }
                else if (pInfo.FormNo == 1)
                {
                    _RegularModuleCd = 11;
                    _AltModuleCd = 12;
                    _SecondaryModuleMode1 = 8;
                    _SecondaryModuleMode2 = 7;
                    _TertiaryModuleMode = 9;
                }

                _Chln = exe.TableMgr.Table(typeof(Tds_Challan));
                _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Challan>(exe, pInfo.CustId);
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["Quartr"], Compare.Equals, new Literal(pInfo.Chln_Qrtr)));
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["RetFiled_No"], Compare.Equals, new Literal(2)));
                Conditions _ChlnRange = new Conditions(Logic.Or);
                _ChlnRange.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, _SecondaryModuleMode1));
                _ChlnRange.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, _SecondaryModuleMode2));
                _ChlnRange.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, _TertiaryModuleMode));
                _DelChllns.Where.Add(_ChlnRange);
                exe.ExecuteNonQuery(_DelChllns);

                _Chln = exe.TableMgr.Table(typeof(Tds_DataNtry));
                _DelChllns = base.GetDeleteByCustIdDeletor<Tds_DataNtry>(exe, pInfo.CustId);
                // The entry delete goes by a Quartr column, while other entry deletes in this
                // class go by the Cr_Pay_Date window.
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["Quartr"], Compare.Equals, new Literal(pInfo.Chln_Qrtr)));
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["RetFiled_No"], Compare.Equals, new Literal(2)));
                _ChlnRange = new Conditions(Logic.Or);
                _ChlnRange.Add(new Condition(_Chln.TableColumns["DE_Module"], Compare.Equals, _AltModuleCd));
                _ChlnRange.Add(new Condition(_Chln.TableColumns["DE_Module"], Compare.Equals, _RegularModuleCd));
                _DelChllns.Where.Add(_ChlnRange);
                exe.ExecuteNonQuery(_DelChllns);
                #endregion
            }

            return pInfo;
        }
        #endregion
        #region iSrvcTds Salary
        #region Tds_Data_SalRetrieve
        /// <summary>
        /// Loads salary data for a module: raw entries, salary main and other rows, salary
        /// deductees, challans of one module, banks and counters.
        /// </summary>
        public Tds_Data_SalInfo TdsSalNtryRawRetrieve(Tds_Data_SalInfo pInfo)
        {
            return CallRetPrm<Tds_Data_SalInfo, Tds_Data_SalInfo>(pInfo, TdsSalNtryRawRetrieve);
        }
        protected internal Tds_Data_SalInfo TdsSalNtryRawRetrieve(iExecutor exe, Tds_Data_SalInfo pInfo)
        {
            Tds_Data_SalInfo _Info = new Tds_Data_SalInfo();
            Tds_MstDdctr[] _Items = base.FindByCustId<Tds_MstDdctr>(exe, pInfo.CustId);
            _Info.MstDedctr = _Items != null && _Items.Length == 1 ? _Items[0] : null;

            iTable _Raw = exe.TableMgr.Table<Tds_DataNtry>();
            iSelect _Selector = base.GetFindByCustIdSelector<Tds_DataNtry>(exe, pInfo.CustId);
            // The module filter is always applied to raw entries, even when DE_Module is 0.
            Condition _ModuleFilter = new Condition(_Raw.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.DE_Module));
            _Selector.Where.Add(_ModuleFilter);
            // LastDe_Ctr is computed only when CurrChllnLink is positive and then covers only
            // entries of this module. Otherwise it keeps the info object's default.
            if (pInfo.CurrChllnLink > 0)
            {
                Tds_DataNtry[] _TdsNtrys = exe.RowMgr.Select<Tds_DataNtry>(_Selector);
                int _LastCtr = 0;
                foreach (Tds_DataNtry _Ddtl in _TdsNtrys)
                {
                    _LastCtr = Math.Max(_LastCtr, _Ddtl.Ctr);
                }
                _Info.LastDe_Ctr = _LastCtr;
                // The link filter is appended after the counter scan, so the counter is not
                // limited to the current challan.
                Condition _ChlnLinkFilter = new Condition(_Raw.TableColumns["Chlln_Link"], Compare.Equals, new Literal(pInfo.CurrChllnLink));
                _Selector.Where.Add(_ChlnLinkFilter);
                sLogger.Debug("retrieved salary - ctr:" + _LastCtr);
            }
            _Info.TdsNtrys = exe.RowMgr.Select<Tds_DataNtry>(_Selector);
            sLogger.Debug("retrieved salary ddctee Data : " + _Info.TdsNtrys.Length + ", CustId:" + pInfo.CustId + ", deModu:" + pInfo.DE_Module);

            _Raw = exe.TableMgr.Table<Tds_Sal_Mn>();
            _Selector = base.GetFindByCustIdSelector<Tds_Sal_Mn>(exe, pInfo.CustId);
            // For the salary tables, a DE_Module of 0 reads every module.
            if (pInfo.DE_Module != 0)
            {
                Condition _ModuleFilterM = new Condition(_Raw.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.DE_Module));
                _Selector.Where.Add(_ModuleFilterM);
            }
            _Info.TdsSalNtrys = exe.RowMgr.Select<Tds_Sal_Mn>(_Selector);

            _Raw = exe.TableMgr.Table<Tds_Sal_Othr>();
            _Selector = base.GetFindByCustIdSelector<Tds_Sal_Othr>(exe, pInfo.CustId);
            if (pInfo.DE_Module != 0)
            {
                Condition _ModuleFilterM = new Condition(_Raw.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.DE_Module));
                _Selector.Where.Add(_ModuleFilterM);
            }
            _Info.SetOtherItems(exe.RowMgr.Select<Tds_Sal_Othr>(_Selector));
            
            iTable _MdcT = exe.TableMgr.Table<Tds_MstDdctee>();
            iSelect _MdcTSelector = base.GetFindByCustIdSelector<Tds_MstDdctee>(exe, pInfo.CustId);
            // Salary deductees are always read with Ddee_Of 2, whatever the request holds.
            _MdcTSelector.Where.Add(new Condition(_MdcT.TableColumns["Ddee_Of"], Compare.Equals, 2));//specially for salary
            _Info.Mst_Ddctees = exe.RowMgr.Select<Tds_MstDdctee>(_MdcTSelector);

            // LastChln_Ctr is the highest Ctr over all of the customer's challans, before the
            // module filter.
            int _LastChlnCtr = 0;
            Tds_Challan[] _Chllns = base.FindByCustId<Tds_Challan>(exe, pInfo.CustId);
            foreach (Tds_Challan _Chln in _Chllns)
            {
                _LastChlnCtr = Math.Max(_LastChlnCtr, _Chln.Ctr);
            }
            _Info.LastChln_Ctr = _LastChlnCtr;
            iTable _Chln1 = exe.TableMgr.Table<Tds_Challan>();
            iSelect _ChlnSelector = base.GetFindByCustIdSelector<Tds_Challan>(exe, pInfo.CustId);
            // Chln_Module is always applied. The quarter is applied only when QuarterNo is
            // non-zero.
            _ChlnSelector.Where.Add(new Condition(_Chln1.TableColumns["Chln_Module"], Compare.Equals, new Literal(pInfo.Chln_Module)));
            if (pInfo.QuarterNo != 0)
            {
                _ChlnSelector.Where.Add(new Condition(_Chln1.TableColumns["Quartr"], Compare.Equals, new Literal(pInfo.QuarterNo)));
            }
            _Info.TdsChlns = exe.RowMgr.Select<Tds_Challan>(_ChlnSelector);

            _Info.TdsBanks = exe.RowMgr.Select<Tds_MstBank>();

            Dictionary<long, Tds_MstDdctee> _Map = new Dictionary<long, Tds_MstDdctee>();
            foreach(Tds_MstDdctee _Ddctee in _Info.Mst_Ddctees)
            {
                _Map[_Ddctee.Ddee_Id] = _Ddctee;
            }

            Tds_MstDdctee _DdRef = null;
            // Code and name are copied onto both salary rows and raw entries from the Ddee_Of 2
            // deductees. PAN is not copied here.
            foreach (Tds_Sal_Mn _Ddtl in _Info.TdsSalNtrys)
            {
                _DdRef = null;
                if (_Map.TryGetValue(_Ddtl.Ddee_Id, out _DdRef))
                {
                    _Ddtl.Ddee_Cd = _DdRef.Ddee_Cd;
                    _Ddtl.De_Name = _DdRef.De_Name;
                }
            }

            foreach (Tds_DataNtry _Ddtl in _Info.TdsNtrys)
            {
                _DdRef = null;
                if (_Map.TryGetValue(_Ddtl.Ddee_Id, out _DdRef))
                {
                    _Ddtl.Ddee_Cd = _DdRef.Ddee_Cd;
                    _Ddtl.De_Name = _DdRef.De_Name;
                }
            }
            return _Info;
        }
        #endregion
        #region Tds_Data_SalSave
        /// <summary>
        /// The public save passes the executor overload TdsSalNtrySave to CallRetPrm, so the two
        /// methods of this pair have different names.
        /// </summary>
        public Tds_Data_SalInfo TdsSalNtryRawSave(Tds_Data_SalInfo pInfo)
        {
            return CallRetPrm<Tds_Data_SalInfo, Tds_Data_SalInfo>(pInfo, TdsSalNtrySave);
        }
        /// <summary>
        /// Replaces salary main rows, their other-section children and, for a set module, that
        /// module's raw entries for the current challan link.
        /// </summary>
        protected internal Tds_Data_SalInfo TdsSalNtrySave(iExecutor exe, Tds_Data_SalInfo pInfo)
        {
            iTable _Raw = exe.TableMgr.Table(typeof(Tds_Sal_Mn));
            iDelete _DelRaw = base.GetDeleteByCustIdDeletor<Tds_Sal_Mn>(exe, pInfo.CustId);
            // DE_Module 0 widens both salary deletes to every module of the customer.
            if (pInfo.DE_Module != 0)
            {
                _DelRaw.Where.Add(new Condition(_Raw.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.DE_Module)));
            }
            exe.ExecuteNonQuery(_DelRaw);

            exe.RowMgr.Insert<Tds_Sal_Mn>(pInfo.TdsSalNtrys);
            sLogger.Debug("salary tds nrtry saved - count:" + pInfo.TdsSalNtrys.Length);

            _Raw = exe.TableMgr.Table(typeof(Tds_Sal_Othr));
            _DelRaw = base.GetDeleteByCustIdDeletor<Tds_Sal_Othr>(exe, pInfo.CustId);
            if (pInfo.DE_Module != 0)
            {
                _DelRaw.Where.Add(new Condition(_Raw.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.DE_Module)));
            }
            exe.ExecuteNonQuery(_DelRaw);
            List<Tds_Sal_Othr> _OthrItems = new List<Tds_Sal_Othr>();
            // Other-section rows come only from each main row's Individual_6A, so children left
            // off a main row are lost after the delete.
            foreach (Tds_Sal_Mn _SalNtry in pInfo.TdsSalNtrys)
            {
                _OthrItems.AddRange(_SalNtry.Individual_6A);
            }
            exe.RowMgr.Insert<Tds_Sal_Othr>(_OthrItems.ToArray());
            sLogger.Debug("salary-Othr tds nrtry saved - count:" + _OthrItems.Count);

            // Raw entries are replaced only when a module is given, and then only those linked to
            // CurrChllnLink. For example, DE_Module 3 with link 12 deletes and reinserts the
            // module-3 entries of challan 12 alone.
            if (pInfo.DE_Module != 0)
            {
                _Raw = exe.TableMgr.Table(typeof(Tds_DataNtry));
                _DelRaw = base.GetDeleteByCustIdDeletor<Tds_DataNtry>(exe, pInfo.CustId);
                _DelRaw.Where.Add(new Condition(_Raw.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.DE_Module)));
                _DelRaw.Where.Add(new Condition(_Raw.TableColumns["Chlln_Link"], Compare.Equals, new Literal(pInfo.CurrChllnLink)));
                exe.ExecuteNonQuery(_DelRaw);

                exe.RowMgr.Insert<Tds_DataNtry>(pInfo.TdsNtrys);

                sLogger.Debug("Save sal.Raw entries for Id :" + pInfo.CustId + ", Challan Ctr : " + pInfo.CurrChllnLink + ", Sz:" + pInfo.TdsNtrys.Length);
            }
            return pInfo;
        }
        #endregion
        #region Tds_Data_SalUpdate
        public Tds_Data_SalInfo TdsSalNtryRawUpdate(Tds_Data_SalInfo pInfo)
        {
            return CallRetPrm<Tds_Data_SalInfo, Tds_Data_SalInfo>(pInfo, TdsSalNtryRawUpdate);
        }
        /// <summary>
        /// Updates the request's raw entries in place as one object batch, with no deletes.
        /// </summary>
        protected internal Tds_Data_SalInfo TdsSalNtryRawUpdate(iExecutor exe, Tds_Data_SalInfo pInfo)
        {
            List<object> _Update = new List<object>();
            _Update.AddRange(pInfo.TdsNtrys);

            sLogger.Debug("--- updating Salary TDS entries for Id :" + pInfo.CustId);
            exe.RowMgr.UpdateObjects(_Update.ToArray());

            return pInfo;
        }
        #endregion
        #endregion

        #region iSrvcTds chllns&ddctrs
        #region TdsNtryChllnUpdate
        public Tds_DataNtryInfo TdsNtryChllnUpdate(Tds_DataNtryInfo pInfo)
        {
            return CallRetPrm<Tds_DataNtryInfo, Tds_DataNtryInfo>(pInfo, TdsNtryChllnUpdate);
        }
        /// <summary>
        /// Replaces the customer's challans of one module with TdsChlns, then updates the entries
        /// in place, so changed challan links on entries are stored in the same call.
        /// </summary>
        protected internal Tds_DataNtryInfo TdsNtryChllnUpdate(iExecutor exe, Tds_DataNtryInfo pInfo)
        {
            iTable _Chln = exe.TableMgr.Table(typeof(Tds_Challan));
            iDelete _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Challan>(exe, pInfo.CustId);
            // Chln_Module is always applied, so 0 deletes only challans stored with module 0.
            _DelChllns.Where.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, new Literal(pInfo.Chln_Module)));
            exe.ExecuteNonQuery(_DelChllns);

            exe.RowMgr.Insert<Tds_Challan>(pInfo.TdsChlns);

            List<object> _Update = new List<object>();
            _Update.AddRange(pInfo.TdsNtrys);

            sLogger.Debug("updating TDS entries with Challan Ctr for Id :" + pInfo.CustId);
            exe.RowMgr.UpdateObjects(_Update.ToArray());
            return pInfo;
        }
        #endregion
        #region TdsNtryRawSave
        public Tds_DataNtryInfo TdsNtryRawSave(Tds_DataNtryInfo pInfo)
        {
            return CallRetPrm<Tds_DataNtryInfo, Tds_DataNtryInfo>(pInfo, TdsNtryRawSave);
        }
        /// <summary>
        /// Replaces the raw entries of one module and one challan link with the supplied entries.
        /// </summary>
        protected internal Tds_DataNtryInfo TdsNtryRawSave(iExecutor exe, Tds_DataNtryInfo pInfo)
        {
            iTable _Raw = exe.TableMgr.Table(typeof(Tds_DataNtry));
            iDelete _DelRaw = base.GetDeleteByCustIdDeletor<Tds_DataNtry>(exe, pInfo.CustId);
            _DelRaw.Where.Add(new Condition(_Raw.TableColumns["DE_Module"], Compare.Equals, new Literal(pInfo.DE_Module)));
            _DelRaw.Where.Add(new Condition(_Raw.TableColumns["Chlln_Link"], Compare.Equals, new Literal(pInfo.CurrChllnLink)));
            exe.ExecuteNonQuery(_DelRaw);

            exe.RowMgr.Insert<Tds_DataNtry>(pInfo.TdsNtrys);

            sLogger.Debug("Save Raw entries with Challan Ctr for Id :" + pInfo.CustId);
            return pInfo;
        }
        #endregion
        #region Tds_ChllnsBpUpdate
        public Tds_ChllnInfo TdsChllnsBpUpdate(Tds_ChllnInfo pInfo)
        {
            return CallRetPrm<Tds_ChllnInfo, Tds_ChllnInfo>(pInfo, TdsChllnsBpUpdate);
        }
        /// <summary>
        /// Deletes the listed challans, then updates the remaining challans and the entries in
        /// place. Deletes go first so an updated list does not reach rows about to be removed.
        /// </summary>
        protected internal Tds_ChllnInfo TdsChllnsBpUpdate(iExecutor exe, Tds_ChllnInfo pInfo)
        {
            exe.RowMgr.Delete<Tds_Challan>(pInfo.TdsChlns2Delete);
            exe.RowMgr.Update<Tds_Challan>(pInfo.TdsChlnsAll4Modu);
            exe.RowMgr.Update<Tds_DataNtry>(pInfo.Ntrys);

            return pInfo;
        }
        #endregion
        #endregion

        #region TdsDataStatus
        public Tds_DataStatusInfo TdsDataStatus(Tds_DataStatusInfo pInfo)
        {
            return CallRetPrm<Tds_DataStatusInfo, Tds_DataStatusInfo>(pInfo, TdsDataStatus);
        }
        /// <summary>
        /// Reports, for one form and quarter, the highest return number recorded on raw challans
        /// and salary rows, whether raw rows without a return number exist, and the highest stored
        /// file-header return counter.
        /// </summary>
        protected internal Tds_DataStatusInfo TdsDataStatus(iExecutor exe, Tds_DataStatusInfo pInfo)
        {
            Tds_DataStatusInfo _Info = new Tds_DataStatusInfo();

            #region -- raw return files max counter
            iTable _Chln = exe.TableMgr.Table<Tds_Challan>();
            iSelect _sel = exe.RowMgr.EmptySelector();
            _sel.From.Add(_Chln);
            _sel.Where.Add(new Condition(_Chln.TableColumns["Cust_Id"], Compare.Equals, pInfo.CustId));
            _sel.Where.Add(new Condition(_Chln.TableColumns["Quartr"], Compare.Equals, new Literal(pInfo.Chln_Qrtr)));
            // The raw challan mode for the form comes from TdsUtils.GetRawChllnModeByFormNo.
            _sel.Where.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, TdsUtils.GetRawChllnModeByFormNo(pInfo.FormNo)));
            // This IsNull takes true as a second argument. The count query below uses IsNull
            // without it.
            _sel.Where.Add(new IsNull(_Chln.TableColumns["RetFiled_No"], true));
            _sel.Select.Add(exe.RowMgr.FnMax<int>(_Chln.TableColumns["RetFiled_No"]));

            DataTable _Resp = exe.RowMgr.SelectColumns(_sel);
            // MAX over no matching rows comes back as DBNull, in which case MaxRawRtCtr keeps its
            // default.
            object _Ret = _Resp.Rows[0][0];
            if(_Ret != System.DBNull.Value)
            {
                _Info.MaxRawRtCtr = Convert.ToInt64(_Ret);
            }
            #endregion

            #region -- raw present? - challans
            _sel = exe.RowMgr.EmptySelector();
            _sel.From.Add(_Chln);
            _sel.Where.Add(new Condition(_Chln.TableColumns["Cust_Id"], Compare.Equals, pInfo.CustId));
            _sel.Where.Add(new Condition(_Chln.TableColumns["Quartr"], Compare.Equals, new Literal(pInfo.Chln_Qrtr)));
            _sel.Where.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, TdsUtils.GetRawChllnModeByFormNo(pInfo.FormNo)));
            _sel.Where.Add(new IsNull(_Chln.TableColumns["RetFiled_No"]));
            _sel.Select.Add(exe.RowMgr.Function<int>("count", new Keyword("*")));

            _Resp = exe.RowMgr.SelectColumns(_sel);
            _Ret = _Resp.Rows[0][0];
            // COUNT(*) always yields one row. The value is cast straight to int, so the provider
            // has to return an Int32.
            _Info.IsRawDataPresent = ((int)_Ret > 0);
            #endregion
            
            #region -- raw present? - salary
            _Chln = exe.TableMgr.Table<Tds_Sal_Mn>();
            _sel = exe.RowMgr.EmptySelector();
            _sel.From.Add(_Chln);
            _sel.Where.Add(new Condition(_Chln.TableColumns["Cust_Id"], Compare.Equals, pInfo.CustId));
            // The salary queries filter on CustId only, with no form or quarter condition.
            _sel.Where.Add(new IsNull(_Chln.TableColumns["RetFiled_No"], true));
            _sel.Select.Add(exe.RowMgr.FnMax<int>(_Chln.TableColumns["RetFiled_No"]));

            _Resp = exe.RowMgr.SelectColumns(_sel);
            _Ret = _Resp.Rows[0][0];
            if (_Ret != System.DBNull.Value)
            {
                // The salary maximum is merged with the challan maximum. For example, challans at
                // 1 and salary at 2 give MaxRawRtCtr 2.
                _Info.MaxRawRtCtr = Math.Max(Convert.ToInt64(_Ret), _Info.MaxRawRtCtr);
            }

            _sel = exe.RowMgr.EmptySelector();
            _sel.From.Add(_Chln);
            _sel.Where.Add(new Condition(_Chln.TableColumns["Cust_Id"], Compare.Equals, pInfo.CustId));
            _sel.Where.Add(new IsNull(_Chln.TableColumns["RetFiled_No"]));
            _sel.Select.Add(exe.RowMgr.Function<int>("count", new Keyword("*")));

            _Resp = exe.RowMgr.SelectColumns(_sel);
            _Ret = _Resp.Rows[0][0];
            // Raw data counts as present when either the challan count or the salary count is
            // above zero.
            _Info.IsRawDataPresent = _Info.IsRawDataPresent || ((int)_Ret > 0);
            #endregion

            #region -- fvu returns
            _Chln = exe.TableMgr.Table<Tds_Fvu_FH>();
            _sel = exe.RowMgr.EmptySelector();
            _sel.From.Add(_Chln);
            _sel.Where.Add(new Condition(_Chln.TableColumns["Cust_Id"], Compare.Equals, pInfo.CustId));
            _sel.Where.Add(new Condition(_Chln.TableColumns["KyQrtr_No"], Compare.Equals, new Literal(pInfo.Chln_Qrtr)));
            // FormNo is compared as a plain value here rather than wrapped in a Literal as in the
            // other conditions.
            _sel.Where.Add(new Condition(_Chln.TableColumns["KyForm_No"], Compare.Equals, pInfo.FormNo));
            _sel.Select.Add(exe.RowMgr.FnMax<int>(_Chln.TableColumns["KyReturn_Ctr"]));

            _Resp = exe.RowMgr.SelectColumns(_sel);
            _Ret = _Resp.Rows[0][0];
            if (_Ret != System.DBNull.Value)
            {
                _Info.MaxFvuRtCtr = Convert.ToInt64(_Ret);
            }
            #endregion
            return _Info;
        }
        #endregion

        public Tds_ChllnRevInfo TdsRevChllnRetrieve(Tds_ChllnRevInfo pInfo)
        {
            return CallRetPrm<Tds_ChllnRevInfo, Tds_ChllnRevInfo>(pInfo, TdsRevChllnRetrieve);
        }
        /// <summary>
        /// Collects what is needed to compare a quarter's first and second returns: banks,
        /// deductor, deductees, counters, the stored return-file tree, and challans with entries
        /// for return numbers 1 and 2, plus salary for form 1 quarter 4.
        /// </summary>
        protected internal Tds_ChllnRevInfo TdsRevChllnRetrieve(iExecutor exe, Tds_ChllnRevInfo pInfo)
        {
            Tds_ChllnRevInfo _Info = new Tds_ChllnRevInfo();
            _Info.Chln_Qrtr = pInfo.Chln_Qrtr;
            _Info.FormNo = pInfo.FormNo;

            _Info.Mst_TdsBanks = exe.RowMgr.Select<Tds_MstBank>();
            Tds_MstDdctr[] _Items = base.FindByCustId<Tds_MstDdctr>(exe, pInfo.CustId);
            _Info.MstDedctr = _Items != null && _Items.Length == 1 ? _Items[0] : null;

            iTable _Mdc = exe.TableMgr.Table<Tds_MstDdctee>();
            iSelect _MdcSelector = base.GetFindByCustIdSelector<Tds_MstDdctee>(exe, pInfo.CustId);
            // Form 1 uses Ddee_Of 2 and every other form uses 1, as in Tds_TxtFvuRetrieve.
            int _Ddee_Of = pInfo.FormNo == 1 ? 2 : 1;
            _MdcSelector.Where.Add(new Condition(_Mdc.TableColumns["Ddee_Of"], Compare.Equals, new Literal(_Ddee_Of)));
            _Info.Mst_Ddctees = exe.RowMgr.Select<Tds_MstDdctee>(_MdcSelector);

            #region -- Challan Last counter ::: For sys generated dtls
            // These counters span all challans and all entries of the customer, regardless of form
            // or quarter.
            int _LastChllnCtr = 0;
            Tds_Challan[] _Chllns = base.FindByCustId<Tds_Challan>(exe, pInfo.CustId);
            foreach (Tds_Challan _Ddtl in _Chllns)
            {
                _LastChllnCtr = Math.Max(_LastChllnCtr, _Ddtl.Ctr);
            }
            _Info.LastChllnCtr = _LastChllnCtr;
            int _LastDdcteeCtr = 0;
            Tds_DataNtry[] _TdsNtrys = base.FindByCustId<Tds_DataNtry>(exe, pInfo.CustId);
            foreach (Tds_DataNtry _Ddtl in _TdsNtrys)
            {
                _LastDdcteeCtr = Math.Max(_LastDdcteeCtr, _Ddtl.Ctr);
            }
            _Info.LastDdcteeCtr = _LastDdcteeCtr;
            #endregion

            #region -- the fvu first return
            Tds_FvuInfo _FvuReq = new Tds_FvuInfo();
            _FvuReq.CustId = pInfo.CustId; _FvuReq.SessionKey = pInfo.SessionKey;
            _FvuReq.FormNo = (int)pInfo.FormNo; _FvuReq.QuarterNo = pInfo.Chln_Qrtr;
            // The executor overload is called directly, so the return-file read runs on this same
            // executor instead of a second CallRetPrm call.
            Tds_FvuInfo _FvuResp = Tds_FvuRetrieve(exe, _FvuReq);
            #endregion

            #region -- the RETURNS - challans & ddctees
            // Return number 1 also picks up challans with no RetFiled_No (see GetChallans), while
            // 2 needs an exact match.
            Tds_Challan[] _FirstReturn = GetChallans(exe, pInfo.CustId, pInfo.Chln_Qrtr, (int)pInfo.FormNo, 1, _Info.Mst_Ddctees);
            Tds_Challan[] _RevisedReturn = GetChallans(exe, pInfo.CustId, pInfo.Chln_Qrtr, (int)pInfo.FormNo, 2, _Info.Mst_Ddctees);
            _Info.FirstReturn = _FirstReturn;
            _Info.RevisedReturn = _RevisedReturn;

            _Info.FvuFirstReturn = _FvuResp;
            #endregion

            #region -- the salary
            // Salary counters and both salary returns are filled only for FormNo 1 and quarter 4.
            if (pInfo.FormNo == 1 && pInfo.Chln_Qrtr == 4)
            {
                #region -- Salary mn
                // The challan counter variable is reused for the salary main maximum. The challan
                // value was already stored in LastChllnCtr, so nothing is lost.
                _LastChllnCtr = 0;
                Tds_Sal_Mn[] _SalMns = base.FindByCustId<Tds_Sal_Mn>(exe, pInfo.CustId);
                foreach (Tds_Sal_Mn _Ddtl in _SalMns)
                {
                    _LastChllnCtr = Math.Max(_LastChllnCtr, _Ddtl.Ctr);
                }
                _Info.LastSalMnCtr = _LastChllnCtr;
                #endregion

                #region -- Salary mn Other
                _LastChllnCtr = 0;
                Tds_Sal_Othr[] _SalOthrs = base.FindByCustId<Tds_Sal_Othr>(exe, pInfo.CustId);
                foreach (Tds_Sal_Othr _Ddtl in _SalOthrs)
                {
                    _LastChllnCtr = Math.Max(_LastChllnCtr, _Ddtl.Ctr);
                }
                _Info.LastSalOthrCtr = _LastChllnCtr;
                #endregion



                // GetSalary has no quarter or form filter and reads the customer's salary rows by
                // return number alone.
                Tds_Sal_Mn[] _FirstReturn_Sal = GetSalary(exe, pInfo.CustId, 1, _Info.Mst_Ddctees);
                Tds_Sal_Mn[] _RevisedReturn_Sal = GetSalary(exe, pInfo.CustId, 2, _Info.Mst_Ddctees);
                _Info.FirstReturn_Sal = _FirstReturn_Sal;
                _Info.RevisedReturn_Sal = _RevisedReturn_Sal;
            }
            #endregion
            return _Info;
        }
        #region -private- GetChallans
        /// <summary>
        /// Reads one return's challans for a form and quarter and attaches to each the entries that
        /// link to it and fall in the quarter's date window.
        /// </summary>
        private Tds_Challan[] GetChallans(iExecutor exe, long pCustId, int pChlnQrtr, int pFormNo, int pRetCtr, Tds_MstDdctee[] pMstDdctees)
        {
            Tds_Challan[] _Items = new Tds_Challan[0];

            iTable _Mdc = exe.TableMgr.Table<Tds_Challan>();
            iSelect _MdcSelector = exe.RowMgr.Selector<Tds_Challan>();
            AddCondition(_MdcSelector.Where, _Mdc.TableColumns["Cust_Id"], Compare.Equals, pCustId);
            AddCondition(_MdcSelector.Where, _Mdc.TableColumns["Quartr"], Compare.Equals, pChlnQrtr);
            // Every challan mode of the form, from TdsUtils.GetAllChallanModesByFormNo, is
            // accepted.
            _MdcSelector.Where.Add(new InCondition(_Mdc.TableColumns["Chln_Module"], TdsUtils.GetAllChallanModesByFormNo(pFormNo)));
            // Return number 1 also accepts a null RetFiled_No. Any other number must match
            // exactly.
            if (pRetCtr == 1)
            {
                Conditions _RetFiledCond = new Conditions(Logic.Or);
                AddCondition(_RetFiledCond, _Mdc.TableColumns["RetFiled_No"], Compare.Equals, pRetCtr);
                _RetFiledCond.Add(new IsNull(_Mdc.TableColumns["RetFiled_No"]));
                _MdcSelector.Where.Add(_RetFiledCond);
            }
            else
            {
                AddCondition(_MdcSelector.Where, _Mdc.TableColumns["RetFiled_No"], Compare.Equals, pRetCtr);
            }
            _Items = exe.RowMgr.Select<Tds_Challan>(_MdcSelector);

            // With no challans the entry query is skipped, and the empty or null result goes back
            // as is.
            if (_Items != null && _Items.Length > 0)
            {
                // The keys are the challans' Ctr values. An empty list is created for each, so
                // challans without entries get an empty Ddctees array rather than null.
                Dictionary<int, List<Tds_DataNtry>> _Map = new Dictionary<int, List<Tds_DataNtry>>();
                foreach (Tds_Challan _Chln in _Items)
                {
                    _Map[_Chln.Ctr] = new List<Tds_DataNtry>();
                }

                Tds_DataNtry[] _TdsNtrys = new Tds_DataNtry[0];
                iTable _TdsNtry = exe.TableMgr.Table<Tds_DataNtry>();
                iSelect _TdsNtrySelector = exe.RowMgr.Selector<Tds_DataNtry>();
                AddCondition(_TdsNtrySelector.Where, _TdsNtry.TableColumns["Cust_Id"], Compare.Equals, pCustId);
                // Only entries whose Chlln_Link is one of the loaded challan counters are read, so
                // every entry found has a key in the map.
                _TdsNtrySelector.Where.Add(new InCondition(_TdsNtry.TableColumns["Chlln_Link"], new System.Collections.ArrayList(_Map.Keys).ToArray()));
                DateTime _DtFrom = Data.eUtils.SetQrtrFrom(pChlnQrtr);
                DateTime _DtTo = Data.eUtils.SetQrtrTo(pChlnQrtr);
                _DtTo = _DtTo.AddDays(1);
                // Entries also have to fall in the quarter window, which has the same one-day
                // extension of the end as elsewhere, so entries dated outside the quarter are not
                // attached.
                _TdsNtrySelector.Where.Add(new Condition(_TdsNtry.TableColumns["Cr_Pay_Date"], Compare.GreaterOrEquals, new Literal(_DtFrom)));
                _TdsNtrySelector.Where.Add(new Condition(_TdsNtry.TableColumns["Cr_Pay_Date"], Compare.Lesser, new Literal(_DtTo)));
                _TdsNtrys = exe.RowMgr.Select<Tds_DataNtry>(_TdsNtrySelector);
                // Code, name and PAN are filled in before the entries are grouped under their
                // challans.
                _TdsNtrys = MapDeductees(pMstDdctees, _TdsNtrys);

                foreach (Tds_DataNtry _Ddtl in _TdsNtrys)
                {
                    _Map[_Ddtl.Chlln_Link].Add(_Ddtl);
                }

                foreach (Tds_Challan _Chlln in _Items)
                {
                    _Chlln.Ddctees = _Map[_Chlln.Ctr].ToArray();
                }
            }
            return _Items;
        }
        #endregion
        #region -private- salary
        /// <summary>
        /// Reads salary main rows for one return number and attaches each row's other-section
        /// children matched by Ctr.
        /// </summary>
        private Tds_Sal_Mn[] GetSalary(iExecutor exe, long pCustId, int pRetCtr, Tds_MstDdctee[] pMstDdctees)
        {
            Tds_Sal_Mn[] _Items = new Tds_Sal_Mn[0];

            iTable _Mdc = exe.TableMgr.Table<Tds_Sal_Mn>();
            iSelect _MdcSelector = exe.RowMgr.Selector<Tds_Sal_Mn>();
            AddCondition(_MdcSelector.Where, _Mdc.TableColumns["Cust_Id"], Compare.Equals, pCustId);
            // Return number 1 also accepts a null RetFiled_No, as in GetChallans.
            if (pRetCtr == 1)
            {
                Conditions _RetFiledCond = new Conditions(Logic.Or);
                AddCondition(_RetFiledCond, _Mdc.TableColumns["RetFiled_No"], Compare.Equals, pRetCtr);
                _RetFiledCond.Add(new IsNull(_Mdc.TableColumns["RetFiled_No"]));
                _MdcSelector.Where.Add(_RetFiledCond);
            }
            else
            {
                AddCondition(_MdcSelector.Where, _Mdc.TableColumns["RetFiled_No"], Compare.Equals, pRetCtr);
            }
            _Items = exe.RowMgr.Select<Tds_Sal_Mn>(_MdcSelector);
            _Items = MapSalaryMn(pMstDdctees, _Items);


            if (_Items != null && _Items.Length > 0)
            {
                // One empty list per main row's Ctr, so rows without children end up with an empty
                // Individual_6A array.
                Dictionary<int, List<Tds_Sal_Othr>> _Map = new Dictionary<int, List<Tds_Sal_Othr>>();
                foreach (Tds_Sal_Mn _SalMn in _Items)
                {
                    _Map[_SalMn.Ctr] = new List<Tds_Sal_Othr>();
                }

                Tds_Sal_Othr[] _SalOthrs = new Tds_Sal_Othr[0];
                _Mdc = exe.TableMgr.Table<Tds_Sal_Othr>();
                _MdcSelector = exe.RowMgr.Selector<Tds_Sal_Othr>();
                AddCondition(_MdcSelector.Where, _Mdc.TableColumns["Cust_Id"], Compare.Equals, pCustId);
                // Children are selected by customer and by Ctr among the main rows' counters.
                // Their own RetFiled_No is not checked.
                _MdcSelector.Where.Add(new InCondition(_Mdc.TableColumns["Ctr"], new System.Collections.ArrayList(_Map.Keys).ToArray()));
                _SalOthrs = exe.RowMgr.Select<Tds_Sal_Othr>(_MdcSelector);

                foreach (Tds_Sal_Othr _SalOthr in _SalOthrs)
                {
                    _Map[_SalOthr.Ctr].Add(_SalOthr);
                }

                foreach (Tds_Sal_Mn _SalMn in _Items)
                {
                    _SalMn.Individual_6A = _Map[_SalMn.Ctr].ToArray();
                }
            }
            return _Items;
        }
        #endregion
        #region TdsRevDataSave
        public Tds_ChllnRevInfo TdsRevDataSave(Tds_ChllnRevInfo pInfo)
        {
            return CallRetPrm<Tds_ChllnRevInfo, Tds_ChllnRevInfo>(pInfo, TdsRevDataSave);
        }
        /// <summary>
        /// Stores a replacement return for one quarter: deletes its challans and entries for
        /// ReturnCtr, inserts RevisedReturn with its entries, and for form 1 quarter 4 replaces the
        /// salary rows of that return number too.
        /// </summary>
        protected internal Tds_ChllnRevInfo TdsRevDataSave(iExecutor exe, Tds_ChllnRevInfo pInfo)
        {
            #region -- delete existing challans
            // Default and per-form codes follow the same table as the other return methods. For
            // example, FormNo 8 gives entry modules 5 and 6 and challan modes 5, 4 and 6.
            int _DeModuleReg = 1;
            int _DeModuleAlt = 2;
            int _ChllnModule = 2;
            int _ChlnModuleAlt1 = 1;
            int _ChlnModuleAlt2 = 3;
            if (pInfo.FormNo == 8)
            {
                _DeModuleReg = 5;
                _DeModuleAlt = 6;
                _ChllnModule = 5;
                _ChlnModuleAlt1 = 4;
                _ChlnModuleAlt2 = 6;
            }
            else if (pInfo.FormNo == 6)
            {
                _DeModuleReg = 9;
                _DeModuleAlt = 10;
                _ChllnModule = 11;
                _ChlnModuleAlt1 = 10;
                _ChlnModuleAlt2 = 12;
            }
            else if (pInfo.FormNo == 1)
            {
                _DeModuleReg = 11;
                _DeModuleAlt = 12;
                _ChllnModule = 8;
                _ChlnModuleAlt1 = 7;
                _ChlnModuleAlt2 = 9;
            }

            iTable _Chln = exe.TableMgr.Table(typeof(Tds_Challan));
            iDelete _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Challan>(exe, pInfo.CustId);
            _DelChllns.Where.Add(new Condition(_Chln.TableColumns["Quartr"], Compare.Equals, new Literal(pInfo.Chln_Qrtr)));
            // Only challans with RetFiled_No equal to ReturnCtr are deleted, so rows of the other
            // return number in the same quarter stay.
            _DelChllns.Where.Add(new Condition(_Chln.TableColumns["RetFiled_No"], Compare.Equals, new Literal(pInfo.ReturnCtr)));
            Conditions _ChlnRange = new Conditions(Logic.Or);
            _ChlnRange.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, _ChllnModule));
            _ChlnRange.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, _ChlnModuleAlt1));
            _ChlnRange.Add(new Condition(_Chln.TableColumns["Chln_Module"], Compare.Equals, _ChlnModuleAlt2));
            _DelChllns.Where.Add(_ChlnRange);
            exe.ExecuteNonQuery(_DelChllns);
            #endregion
            // The new challans are inserted before the old entries are deleted. The two deletes
            // touch different tables, so this order does not affect what each removes.
            exe.RowMgr.Insert<Tds_Challan>(pInfo.RevisedReturn);

            #region -- delete existing entries
            DateTime _DtFrom = Data.eUtils.SetQrtrFrom(pInfo.Chln_Qrtr);
            DateTime _DtTo = Data.eUtils.SetQrtrTo(pInfo.Chln_Qrtr);
            _DtTo = _DtTo.AddDays(1);

            _Chln = exe.TableMgr.Table(typeof(Tds_DataNtry));
            _DelChllns = base.GetDeleteByCustIdDeletor<Tds_DataNtry>(exe, pInfo.CustId);
            _DelChllns.Where.Add(new Condition(_Chln.TableColumns["RetFiled_No"], Compare.Equals, new Literal(pInfo.ReturnCtr)));
            // The entry delete uses the quarter's Cr_Pay_Date window with the one-day extension,
            // plus ReturnCtr and the form's two entry modules.
            _DelChllns.Where.Add(new Condition(_Chln.TableColumns["Cr_Pay_Date"], Compare.GreaterOrEquals, new Literal(_DtFrom)));
            _DelChllns.Where.Add(new Condition(_Chln.TableColumns["Cr_Pay_Date"], Compare.Lesser, new Literal(_DtTo)));
            _ChlnRange = new Conditions(Logic.Or);
            _ChlnRange.Add(new Condition(_Chln.TableColumns["DE_Module"], Compare.Equals, _DeModuleAlt));
            _ChlnRange.Add(new Condition(_Chln.TableColumns["DE_Module"], Compare.Equals, _DeModuleReg));
            _DelChllns.Where.Add(_ChlnRange);
            exe.ExecuteNonQuery(_DelChllns);
            #endregion
            #region -- Savle tds entries
            List<Tds_DataNtry> _Tdsntrys = new List<Tds_DataNtry>();
            foreach (Tds_Challan _RevChln in pInfo.RevisedReturn)
            {
                // Each revised challan's Ddctees array supplies the entries to insert and must be
                // set.
                _Tdsntrys.AddRange(_RevChln.Ddctees);
            }
            exe.RowMgr.Insert<Tds_DataNtry>(_Tdsntrys.ToArray());
            #endregion

            if (pInfo.Chln_Qrtr == 4 && pInfo.FormNo == 1)
            {
                #region -- delete existing Salary
                _Chln = exe.TableMgr.Table(typeof(Tds_Sal_Mn));
                _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Sal_Mn>(exe, pInfo.CustId);
                // The salary deletes have no module or quarter condition and remove every row of
                // the customer with RetFiled_No equal to ReturnCtr.
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["RetFiled_No"], Compare.Equals, new Literal(pInfo.ReturnCtr)));
                exe.ExecuteNonQuery(_DelChllns);
                #endregion
                #region -- Savle salary entries
                exe.RowMgr.Insert<Tds_Sal_Mn>(pInfo.RevisedReturn_Sal);
                #endregion

                #region -- delete existing Salary Othr
                _Chln = exe.TableMgr.Table(typeof(Tds_Sal_Othr));
                _DelChllns = base.GetDeleteByCustIdDeletor<Tds_Sal_Othr>(exe, pInfo.CustId);
                _DelChllns.Where.Add(new Condition(_Chln.TableColumns["RetFiled_No"], Compare.Equals, new Literal(pInfo.ReturnCtr)));
                exe.ExecuteNonQuery(_DelChllns);
                #endregion
                #region -- Savle salary items
                List<Tds_Sal_Othr> _Others = new List<Tds_Sal_Othr>();
                // Children come from each revised salary row's Individual_6A and are inserted
                // after their main rows.
                foreach (Tds_Sal_Mn _RevSal in pInfo.RevisedReturn_Sal)
                {
                    _Others.AddRange(_RevSal.Individual_6A);
                }
                exe.RowMgr.Insert<Tds_Sal_Othr>(_Others.ToArray());
                #endregion
            }
            return pInfo;
        }
        #endregion
        #region Tds_FvuDelete
        public Tds_FvuInfo TdsFvuDelete(Tds_FvuInfo pInfo)
        {
            return CallRetPrm<Tds_FvuInfo, Tds_FvuInfo>(pInfo, TdsFvuDelete);
        }
        /// <summary>
        /// Deletes the file headers of the given form and quarter whose KyReturn_Ctr is 1 or 2.
        /// Headers with other counters, and the BH and detail rows, are left in place.
        /// </summary>
        protected internal Tds_FvuInfo TdsFvuDelete(iExecutor exe, Tds_FvuInfo pInfo)
        {
            #region -- delete existing FH
            iTable _Fh = exe.TableMgr.Table(typeof(Tds_Fvu_FH));
            iDelete _Del = base.GetDeleteByCustIdDeletor<Tds_Fvu_FH>(exe, pInfo.CustId);
            sLogger.Debug("fvu form no:" + pInfo.FormNo + ", qrtr:" + pInfo.QuarterNo + ", retCtr:" + pInfo.Last_RetCtr);
            _Del.Where.Add(new Condition(_Fh.TableColumns["KyForm_No"], Compare.Equals, new Literal(pInfo.FormNo)));
            _Del.Where.Add(new Condition(_Fh.TableColumns["KyQrtr_No"], Compare.Equals, new Literal(pInfo.QuarterNo)));
            // The OR group takes in both return counters, so one delete removes the first and the
            // second header together.
            Conditions _RngCond = new Conditions(Logic.Or);
            _RngCond.Add(new Condition(_Fh.TableColumns["KyReturn_Ctr"], Compare.Equals, 1));
            _RngCond.Add(new Condition(_Fh.TableColumns["KyReturn_Ctr"], Compare.Equals, 2));
            _Del.Where.Add(_RngCond);

            exe.ExecuteNonQuery(_Del);
            #endregion

            return pInfo;
        }
        #endregion
    }
}
