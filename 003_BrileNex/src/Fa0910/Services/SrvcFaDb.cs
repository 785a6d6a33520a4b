using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using tattva2.sql;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using BrileNex.Fa0910.Data;

namespace BrileNex.Fa0910.Services
{
	/// <summary>
	/// Data-access side of iSrvcFa. Each public method passes its request to CallRetPrm with the
	/// overload that takes an iExecutor, which does the database work in one transaction.
	/// A client's books are kept per year (Year_CN): Fa_Cly_Misc heads them, Fa_Cly_Group and
	/// Fa_Cly_Acc carry database ids, and vouchers (Fa_Cly_Tran_Mn with items Fa_Cly_Tran_Othr)
	/// are keyed by client, year and voucher number.
	/// </summary>
	internal class SrvcFaDb : BaseDbService, iSrvcFa
	{
		static log4net.ILog sLogger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

		public SrvcFaDb(SrvPersistence pDb) : base(pDb)
		{
		}

		#region -private- selectors and deletors by client and year
		iSelect GetCustYearSelector<T>(iExecutor exe, long pCustId, int pYearCN)
		{
			iSelect lSelect = GetFindByCustIdSelector<T>(exe, pCustId);
			lSelect.Where.Add(new Condition(exe.TableMgr.Table<T>().TableColumns["Year_CN"], Compare.EqualTo, pYearCN));
			return lSelect;
		}
		T[] FindByCustYear<T>(iExecutor exe, long pCustId, int pYearCN) where T : new()
		{
			return exe.RowMgr.Select<T>(GetCustYearSelector<T>(exe, pCustId, pYearCN));
		}
		/// <summary>Deletes the client's rows of the year; with pVchrNo above 0 only those of that voucher.</summary>
		int DeleteByCustYear<T>(iExecutor exe, long pCustId, int pYearCN, int pVchrNo)
		{
			iDelete lDel = GetDeleteByCustIdDeletor<T>(exe, pCustId);
			iTable lTable = exe.TableMgr.Table<T>();
			lDel.Where.Add(new Condition(lTable.TableColumns["Year_CN"], Compare.EqualTo, pYearCN));
			if (pVchrNo > 0)
			{
				lDel.Where.Add(new Condition(lTable.TableColumns["Vchr_No"], Compare.EqualTo, pVchrNo));
			}
			return exe.ExecuteNonQuery(lDel);
		}
		#endregion

		#region Initial Data
		/// <summary>
		/// Seeds the master groups and accounts of a new database, once: the groups get new ids and
		/// the accounts are re-linked to them. Does nothing when master groups exist.
		/// </summary>
		public void FaMstGrpAcc_InitialData(iExecutor exe)
		{
			if (exe.RowMgr.Select<Fa_Mst_Group>().Length > 0)
			{
				return;
			}
			Dictionary<long, long> lGrpIds = new Dictionary<long, long>();
			foreach (Fa_Mst_Group lSeed in Fa_Mst_Group.InitialMstData)
			{
				Fa_Mst_Group lGrp = new Fa_Mst_Group(-1, lSeed.Grp_Name, lSeed.Grp_Catgory);
				lGrpIds[lSeed.Fa_Grp_Id] = exe.RowMgr.InsertAutoIncr<Fa_Mst_Group>(lGrp);
			}
			foreach (Fa_Mst_Acc lSeed in Fa_Mst_Acc.InitialMstData)
			{
				Fa_Mst_Acc lAcc = new Fa_Mst_Acc();
				lAcc.Fa_Grp_Id = lGrpIds[lSeed.Fa_Grp_Id];
				lAcc.Acc_Name = lSeed.Acc_Name;
				lAcc.Acc_Type = lSeed.Acc_Type;
				lAcc.Profit_Ratio = lSeed.Profit_Ratio;
				lAcc.P_Fix_Cd = lSeed.P_Fix_Cd;
				exe.RowMgr.InsertAutoIncr<Fa_Mst_Acc>(lAcc);
			}
			sLogger.Debug("FA master data seeded: " + lGrpIds.Count + " groups");
		}
		#endregion

		#region FaMstNrrtn
		public FaMstNrrtnInfo FaMstNrrtnRetrieve(FaMstNrrtnInfo pInfo)
		{
			return CallRetPrm<FaMstNrrtnInfo, FaMstNrrtnInfo>(pInfo, FaMstNrrtnRetrieve);
		}
		protected internal FaMstNrrtnInfo FaMstNrrtnRetrieve(iExecutor exe, FaMstNrrtnInfo pInfo)
		{
			pInfo.MstNrrtnMn = exe.RowMgr.Select<Fa_Mst_Nrrtn>().OrderBy(n => n.Ctr).ToArray();
			return pInfo;
		}
		public FaMstNrrtnInfo FaMstNrrtnSave(FaMstNrrtnInfo pInfo)
		{
			return CallRetPrm<FaMstNrrtnInfo, FaMstNrrtnInfo>(pInfo, FaMstNrrtnSave);
		}
		/// <summary>Replaces all the master narrations with the given ones, numbered afresh.</summary>
		protected internal FaMstNrrtnInfo FaMstNrrtnSave(iExecutor exe, FaMstNrrtnInfo pInfo)
		{
			DeleteAllRows<Fa_Mst_Nrrtn>(exe);
			pInfo.SetCtr();
			exe.RowMgr.Insert<Fa_Mst_Nrrtn>(pInfo.MstNrrtnMn);
			return pInfo;
		}
		#endregion

		#region FaMstGrp
		public FaMstGrpInfo FaMstGrpRetrieve(FaMstGrpInfo pInfo)
		{
			return CallRetPrm<FaMstGrpInfo, FaMstGrpInfo>(pInfo, FaMstGrpRetrieve);
		}
		protected internal FaMstGrpInfo FaMstGrpRetrieve(iExecutor exe, FaMstGrpInfo pInfo)
		{
			pInfo.MstGrpMn = exe.RowMgr.Select<Fa_Mst_Group>().OrderBy(g => g.Fa_Grp_Id).ToArray();
			return pInfo;
		}
		public FaMstGrpInfo FaMstGrpSave(FaMstGrpInfo pInfo)
		{
			return CallRetPrm<FaMstGrpInfo, FaMstGrpInfo>(pInfo, FaMstGrpSave);
		}
		/// <summary>New groups (id -1) are inserted and get their ids; the others are updated.</summary>
		protected internal FaMstGrpInfo FaMstGrpSave(iExecutor exe, FaMstGrpInfo pInfo)
		{
			foreach (Fa_Mst_Group lGrp in pInfo.MstGrpMn)
			{
				if (lGrp.Fa_Grp_Id <= 0) lGrp.Fa_Grp_Id = exe.RowMgr.InsertAutoIncr<Fa_Mst_Group>(lGrp);
				else exe.RowMgr.Update<Fa_Mst_Group>(new Fa_Mst_Group[] { lGrp });
			}
			return pInfo;
		}
		public FaMstGrpInfo FaMstGrpDelete(FaMstGrpInfo pInfo)
		{
			return CallRetPrm<FaMstGrpInfo, FaMstGrpInfo>(pInfo, FaMstGrpDelete);
		}
		protected internal FaMstGrpInfo FaMstGrpDelete(iExecutor exe, FaMstGrpInfo pInfo)
		{
			exe.RowMgr.Delete<Fa_Mst_Group>(pInfo.MstGrpMn);
			return pInfo;
		}
		#endregion

		#region FaMstAcc
		public FaMstAccInfo FaMstAccRetrieve(FaMstAccInfo pInfo)
		{
			return CallRetPrm<FaMstAccInfo, FaMstAccInfo>(pInfo, FaMstAccRetrieve);
		}
		protected internal FaMstAccInfo FaMstAccRetrieve(iExecutor exe, FaMstAccInfo pInfo)
		{
			pInfo.MstGrpMn = exe.RowMgr.Select<Fa_Mst_Group>().OrderBy(g => g.Fa_Grp_Id).ToArray();
			pInfo.MstAccMn = exe.RowMgr.Select<Fa_Mst_Acc>().OrderBy(a => a.Acc_Code).ToArray();
			return pInfo;
		}
		public FaMstAccInfo FaMstAccSave(FaMstAccInfo pInfo)
		{
			return CallRetPrm<FaMstAccInfo, FaMstAccInfo>(pInfo, FaMstAccSave);
		}
		/// <summary>New accounts (code -1) are inserted and get their codes; the others are updated.</summary>
		protected internal FaMstAccInfo FaMstAccSave(iExecutor exe, FaMstAccInfo pInfo)
		{
			foreach (Fa_Mst_Acc lAcc in pInfo.MstAccMn)
			{
				if (lAcc.Acc_Code <= 0) lAcc.Acc_Code = exe.RowMgr.InsertAutoIncr<Fa_Mst_Acc>(lAcc);
				else exe.RowMgr.Update<Fa_Mst_Acc>(new Fa_Mst_Acc[] { lAcc });
			}
			return pInfo;
		}
		public FaMstAccInfo FaMstAccDelete(FaMstAccInfo pInfo)
		{
			return CallRetPrm<FaMstAccInfo, FaMstAccInfo>(pInfo, FaMstAccDelete);
		}
		protected internal FaMstAccInfo FaMstAccDelete(iExecutor exe, FaMstAccInfo pInfo)
		{
			exe.RowMgr.Delete<Fa_Mst_Acc>(pInfo.MstAccMn);
			return pInfo;
		}
		#endregion

		#region FaMisc
		public FaMiscInfo FaMiscRetrieve(FaMiscInfo pInfo)
		{
			return CallRetPrm<FaMiscInfo, FaMiscInfo>(pInfo, FaMiscRetrieve);
		}
		protected internal FaMiscInfo FaMiscRetrieve(iExecutor exe, FaMiscInfo pInfo)
		{
			pInfo.FaClyMisc = FindByCustYear<Fa_Cly_Misc>(exe, pInfo.CustId, pInfo.YearCN);
			return pInfo;
		}
		public FaMiscInfo FaMiscSave(FaMiscInfo pInfo)
		{
			return CallRetPrm<FaMiscInfo, FaMiscInfo>(pInfo, FaMiscSave);
		}
		/// <summary>The heading row is updated in place when it exists (its vouchers hang off it), else inserted.</summary>
		protected internal FaMiscInfo FaMiscSave(iExecutor exe, FaMiscInfo pInfo)
		{
			foreach (Fa_Cly_Misc lMisc in pInfo.FaClyMisc)
			{
				lMisc.Cust_Id = pInfo.CustId;
				lMisc.Year_CN = pInfo.YearCN;
				if (FindByCustYear<Fa_Cly_Misc>(exe, pInfo.CustId, pInfo.YearCN).Length > 0)
					exe.RowMgr.Update<Fa_Cly_Misc>(new Fa_Cly_Misc[] { lMisc });
				else
					exe.RowMgr.Insert<Fa_Cly_Misc>(new Fa_Cly_Misc[] { lMisc });
			}
			return pInfo;
		}
		public FaMiscInfo FaMiscDelete(FaMiscInfo pInfo)
		{
			return CallRetPrm<FaMiscInfo, FaMiscInfo>(pInfo, FaMiscDelete);
		}
		/// <summary>Deletes the client's heading row of the year with the vouchers under it.</summary>
		protected internal FaMiscInfo FaMiscDelete(iExecutor exe, FaMiscInfo pInfo)
		{
			DeleteByCustYear<Fa_Cly_Tran_Othr>(exe, pInfo.CustId, pInfo.YearCN, 0);
			DeleteByCustYear<Fa_Cly_Tran_Mn>(exe, pInfo.CustId, pInfo.YearCN, 0);
			DeleteByCustYear<Fa_Cly_Misc>(exe, pInfo.CustId, pInfo.YearCN, 0);
			return pInfo;
		}

		public void FaDeleteAll(ReqSsnKey pInfo)
		{
			CallPrm<ReqSsnKey>(pInfo, FaDeleteAll);
		}
		/// <summary>Deletes the books of every client (before the masters are migrated).</summary>
		protected internal void FaDeleteAll(iExecutor exe, ReqSsnKey pInfo)
		{
			DeleteAllRows<Fa_Cly_Tran_Othr>(exe);
			DeleteAllRows<Fa_Cly_Tran_Mn>(exe);
			DeleteAllRows<Fa_Cly_DprMn>(exe);
			DeleteAllRows<Fa_Cly_Acc>(exe);
			DeleteAllRows<Fa_Cly_Group>(exe);
			DeleteAllRows<Fa_Cly_Misc>(exe);
		}
		#endregion

		#region FaClyGrp
		public FaClyGrpInfo FaClyGrpRetrieve(FaClyGrpInfo pInfo)
		{
			return CallRetPrm<FaClyGrpInfo, FaClyGrpInfo>(pInfo, FaClyGrpRetrieve);
		}
		protected internal FaClyGrpInfo FaClyGrpRetrieve(iExecutor exe, FaClyGrpInfo pInfo)
		{
			pInfo.MstClyGrpMn = FindByCustYear<Fa_Cly_Group>(exe, pInfo.CustId, pInfo.YearCN).OrderBy(g => g.Fa_Grp_Id).ToArray();
			return pInfo;
		}
		public FaClyGrpInfo FaClyGrpSave(FaClyGrpInfo pInfo)
		{
			return CallRetPrm<FaClyGrpInfo, FaClyGrpInfo>(pInfo, FaClyGrpSave);
		}
		/// <summary>
		/// The given groups become the client's groups of the year: new ones (id -1) are inserted,
		/// the others updated, and the client's groups not given are deleted.
		/// </summary>
		protected internal FaClyGrpInfo FaClyGrpSave(iExecutor exe, FaClyGrpInfo pInfo)
		{
			HashSet<long> lKept = new HashSet<long>();
			foreach (Fa_Cly_Group lGrp in pInfo.MstClyGrpMn)
			{
				lGrp.Cust_Id = pInfo.CustId;
				lGrp.Year_CN = pInfo.YearCN;
				if (lGrp.Fa_Grp_Id <= 0) lGrp.Fa_Grp_Id = exe.RowMgr.InsertAutoIncr<Fa_Cly_Group>(lGrp);
				else exe.RowMgr.Update<Fa_Cly_Group>(new Fa_Cly_Group[] { lGrp });
				lKept.Add(lGrp.Fa_Grp_Id);
			}
			Fa_Cly_Group[] lGone = FindByCustYear<Fa_Cly_Group>(exe, pInfo.CustId, pInfo.YearCN).Where(g => !lKept.Contains(g.Fa_Grp_Id)).ToArray();
			if (lGone.Length > 0) exe.RowMgr.Delete<Fa_Cly_Group>(lGone);
			return pInfo;
		}
		public FaClyGrpInfo FaClyGrpDelete(FaClyGrpInfo pInfo)
		{
			return CallRetPrm<FaClyGrpInfo, FaClyGrpInfo>(pInfo, FaClyGrpDelete);
		}
		protected internal FaClyGrpInfo FaClyGrpDelete(iExecutor exe, FaClyGrpInfo pInfo)
		{
			exe.RowMgr.Delete<Fa_Cly_Group>(pInfo.MstClyGrpMn);
			return pInfo;
		}

		public FaClyGrpInfo FaClyGroupTemplate(FaClyAccOptions pOptions)
		{
			return CallRetPrm<FaClyGrpInfo, FaClyAccOptions>(pOptions, FaClyGroupTemplate);
		}
		/// <summary>
		/// Gives the client's groups of the year, first making them (from the master groups, or from
		/// the client's current-year groups with FromPrevYr) when the client has none.
		/// </summary>
		protected internal FaClyGrpInfo FaClyGroupTemplate(iExecutor exe, FaClyAccOptions pOptions)
		{
			Dictionary<long, long> lGrpIds;
			EnsureGroups(exe, pOptions, out lGrpIds);
			FaClyGrpInfo lInfo = new FaClyGrpInfo(pOptions.YearCN);
			lInfo.CustId = pOptions.CustId;
			return FaClyGrpRetrieve(exe, lInfo);
		}

		/// <summary>
		/// Makes the client's groups of the year when there are none; pGrpIds maps each source group
		/// id to the client's group of the same name.
		/// </summary>
		void EnsureGroups(iExecutor exe, FaClyAccOptions pOptions, out Dictionary<long, long> pGrpIds)
		{
			pGrpIds = new Dictionary<long, long>();
			Fa_Cly_Group[] lGroups = FindByCustYear<Fa_Cly_Group>(exe, pOptions.CustId, pOptions.YearCN);
			List<Fa_Cly_Group> lSource = new List<Fa_Cly_Group>();
			if (pOptions.FromPrevYr)
			{
				lSource.AddRange(FindByCustYear<Fa_Cly_Group>(exe, pOptions.CustId, 1));
			}
			else
			{
				foreach (Fa_Mst_Group lMst in exe.RowMgr.Select<Fa_Mst_Group>())
				{
					Fa_Cly_Group lGrp = new Fa_Cly_Group();
					lGrp.Fa_Grp_Id = lMst.Fa_Grp_Id;
					lGrp.Grp_Name = lMst.Grp_Name;
					lGrp.Grp_Catgory = lMst.Grp_Catgory;
					lSource.Add(lGrp);
				}
			}
			foreach (Fa_Cly_Group lSrc in lSource.OrderBy(g => g.Fa_Grp_Id))
			{
				Fa_Cly_Group lOwn = lGroups.FirstOrDefault(g => g.Grp_Name == lSrc.Grp_Name);
				if (lOwn == null && lGroups.Length == 0)
				{
					lOwn = new Fa_Cly_Group();
					lOwn.Cust_Id = pOptions.CustId;
					lOwn.Year_CN = pOptions.YearCN;
					lOwn.Grp_Name = lSrc.Grp_Name;
					lOwn.Grp_Catgory = lSrc.Grp_Catgory;
					lOwn.Fa_Grp_Id = exe.RowMgr.InsertAutoIncr<Fa_Cly_Group>(lOwn);
				}
				if (lOwn != null) pGrpIds[lSrc.Fa_Grp_Id] = lOwn.Fa_Grp_Id;
			}
		}
		#endregion

		#region FaClyAcc
		public FaClyAccInfo FaClyAccRetrieve(FaClyAccInfo pInfo)
		{
			return CallRetPrm<FaClyAccInfo, FaClyAccInfo>(pInfo, FaClyAccRetrieve);
		}
		protected internal FaClyAccInfo FaClyAccRetrieve(iExecutor exe, FaClyAccInfo pInfo)
		{
			pInfo.MstClyGrp = FindByCustYear<Fa_Cly_Group>(exe, pInfo.CustId, pInfo.YearCN).OrderBy(g => g.Fa_Grp_Id).ToArray();
			pInfo.MstClyAccMn = FindByCustYear<Fa_Cly_Acc>(exe, pInfo.CustId, pInfo.YearCN).OrderBy(a => a.Acc_Code).ToArray();
			return pInfo;
		}
		public FaClyAccInfo FaClyAccSave(FaClyAccInfo pInfo)
		{
			return CallRetPrm<FaClyAccInfo, FaClyAccInfo>(pInfo, FaClyAccSave);
		}
		/// <summary>
		/// The given accounts become the client's accounts of the year: new ones (code -1) are
		/// inserted, the others updated, and the client's accounts not given are deleted.
		/// </summary>
		protected internal FaClyAccInfo FaClyAccSave(iExecutor exe, FaClyAccInfo pInfo)
		{
			HashSet<long> lKept = new HashSet<long>();
			foreach (Fa_Cly_Acc lAcc in pInfo.MstClyAccMn)
			{
				lAcc.Cust_Id = pInfo.CustId;
				lAcc.Year_CN = pInfo.YearCN;
				SaveAcc(exe, lAcc);
				lKept.Add(lAcc.Acc_Code);
			}
			Fa_Cly_Acc[] lGone = FindByCustYear<Fa_Cly_Acc>(exe, pInfo.CustId, pInfo.YearCN).Where(a => !lKept.Contains(a.Acc_Code)).ToArray();
			if (lGone.Length > 0) exe.RowMgr.Delete<Fa_Cly_Acc>(lGone);
			return pInfo;
		}
		/// <summary>Inserts a new account (its summary account is itself unless set) or updates it.</summary>
		void SaveAcc(iExecutor exe, Fa_Cly_Acc pAcc)
		{
			if (pAcc.Acc_Code <= 0)
			{
				pAcc.Acc_Code = exe.RowMgr.InsertAutoIncr<Fa_Cly_Acc>(pAcc);
				if (pAcc.Smry_Code <= 0) pAcc.Smry_Code = pAcc.Acc_Code;
			}
			exe.RowMgr.Update<Fa_Cly_Acc>(new Fa_Cly_Acc[] { pAcc });
		}
		public FaClyAccInfo FaClyAccDelete(FaClyAccInfo pInfo)
		{
			return CallRetPrm<FaClyAccInfo, FaClyAccInfo>(pInfo, FaClyAccDelete);
		}
		protected internal FaClyAccInfo FaClyAccDelete(iExecutor exe, FaClyAccInfo pInfo)
		{
			exe.RowMgr.Delete<Fa_Cly_Acc>(pInfo.MstClyAccMn);
			return pInfo;
		}
		public long FaClyAccQuickSave(FaClyQckAccInfo pInfo)
		{
			return CallRetPrm<long, FaClyQckAccInfo>(pInfo, FaClyAccQuickSave);
		}
		/// <summary>Stores the one new account and gives its code.</summary>
		protected internal long FaClyAccQuickSave(iExecutor exe, FaClyQckAccInfo pInfo)
		{
			pInfo.FaClyAcc.Acc_Code = -1;
			SaveAcc(exe, pInfo.FaClyAcc);
			return pInfo.FaClyAcc.Acc_Code;
		}

		public FaClyAccInfo FaClyAccTemplate(FaClyAccOptions pOptions)
		{
			return CallRetPrm<FaClyAccInfo, FaClyAccOptions>(pOptions, FaClyAccTemplate);
		}
		/// <summary>
		/// Gives the client's books of the year, first making what is missing: the heading row
		/// (Co_Name from CustNm), the groups, and the accounts (from the master accounts, or from the
		/// client's current-year accounts with FromPrevYr, at nil balances).
		/// </summary>
		protected internal FaClyAccInfo FaClyAccTemplate(iExecutor exe, FaClyAccOptions pOptions)
		{
			if (FindByCustYear<Fa_Cly_Misc>(exe, pOptions.CustId, pOptions.YearCN).Length == 0)
			{
				Fa_Cly_Misc lMisc = new Fa_Cly_Misc();
				lMisc.Cust_Id = pOptions.CustId;
				lMisc.Year_CN = pOptions.YearCN;
				lMisc.Co_Name = pOptions.CustNm;
				exe.RowMgr.Insert<Fa_Cly_Misc>(new Fa_Cly_Misc[] { lMisc });
			}
			Dictionary<long, long> lGrpIds;
			EnsureGroups(exe, pOptions, out lGrpIds);
			if (FindByCustYear<Fa_Cly_Acc>(exe, pOptions.CustId, pOptions.YearCN).Length == 0)
			{
				List<Fa_Cly_Acc> lSource = new List<Fa_Cly_Acc>();
				if (pOptions.FromPrevYr)
				{
					lSource.AddRange(FindByCustYear<Fa_Cly_Acc>(exe, pOptions.CustId, 1));
				}
				else
				{
					foreach (Fa_Mst_Acc lMst in exe.RowMgr.Select<Fa_Mst_Acc>())
					{
						lSource.Add(new Fa_Cly_Acc(pOptions.CustId, pOptions.YearCN, lMst.Fa_Grp_Id, -1, lMst.Acc_Name, "", "", 0,
							lMst.Acc_Type, 0, 0, lMst.Profit_Ratio, 1, lMst.P_Fix_Cd));
					}
				}
				foreach (Fa_Cly_Acc lSrc in lSource.OrderBy(a => a.Acc_Code))
				{
					long lGrpId;
					if (!lGrpIds.TryGetValue(lSrc.Fa_Grp_Id, out lGrpId)) continue;
					Fa_Cly_Acc lAcc = new Fa_Cly_Acc(pOptions.CustId, pOptions.YearCN, lGrpId, -1, lSrc.Acc_Name, lSrc.Acc_Addrs,
						lSrc.Acc_Pan, lSrc.Acc_Order, lSrc.Acc_Type, 0, 0, lSrc.Profit_Ratio, lSrc.Acc_Actv, lSrc.P_Fix_Cd);
					SaveAcc(exe, lAcc);
				}
			}
			FaClyAccInfo lInfo = new FaClyAccInfo(pOptions.YearCN);
			lInfo.CustId = pOptions.CustId;
			return FaClyAccRetrieve(exe, lInfo);
		}
		#endregion

		#region FaTran
		public TranInfo FaTranRetrieve(TranInfo pInfo)
		{
			return CallRetPrm<TranInfo, TranInfo>(pInfo, FaTranRetrieve);
		}
		/// <summary>
		/// The client's vouchers of the year (by number, each with its items in line order), with
		/// the accounts, groups, master narrations and particulars the voucher screen lists.
		/// </summary>
		protected internal TranInfo FaTranRetrieve(iExecutor exe, TranInfo pInfo)
		{
			Fa_Cly_Tran_Mn[] lMns = FindByCustYear<Fa_Cly_Tran_Mn>(exe, pInfo.CustId, pInfo.YearCN);
			ILookup<int, Fa_Cly_Tran_Othr> lItems = FindByCustYear<Fa_Cly_Tran_Othr>(exe, pInfo.CustId, pInfo.YearCN).ToLookup(o => o.Vchr_No);
			foreach (Fa_Cly_Tran_Mn lMn in lMns)
			{
				lMn.OtherItems = lItems[lMn.Vchr_No].OrderBy(o => o.Ctr).ToArray();
			}
			pInfo.TranMns = lMns.OrderBy(m => m.Vchr_No).ToArray();
			pInfo.MstClyAcc = FindByCustYear<Fa_Cly_Acc>(exe, pInfo.CustId, pInfo.YearCN).OrderBy(a => a.Acc_Code).ToArray();
			pInfo.MstClyGrp = FindByCustYear<Fa_Cly_Group>(exe, pInfo.CustId, pInfo.YearCN).OrderBy(g => g.Fa_Grp_Id).ToArray();
			pInfo.MstNrrtn = exe.RowMgr.Select<Fa_Mst_Nrrtn>().OrderBy(n => n.Ctr).ToArray();
			pInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 1 });
			return pInfo;
		}
		public TranInfo FaTranSave(TranInfo pInfo)
		{
			return CallRetPrm<TranInfo, TranInfo>(pInfo, FaTranSave);
		}
		/// <summary>
		/// Stores each voucher with its items, replacing the stored voucher of the same number; a
		/// voucher without a number (0) gets the next one.
		/// </summary>
		protected internal TranInfo FaTranSave(iExecutor exe, TranInfo pInfo)
		{
			int lMaxNo = FindByCustYear<Fa_Cly_Tran_Mn>(exe, pInfo.CustId, pInfo.YearCN).Select(m => m.Vchr_No).DefaultIfEmpty(0).Max();
			foreach (Fa_Cly_Tran_Mn lMn in pInfo.TranMns)
			{
				if (lMn.Vchr_No <= 0) lMn.Vchr_No = ++lMaxNo;
			}
			pInfo.SetDefaults(pInfo.CustId, pInfo.YearCN);
			foreach (Fa_Cly_Tran_Mn lMn in pInfo.TranMns)
			{
				DeleteByCustYear<Fa_Cly_Tran_Othr>(exe, pInfo.CustId, pInfo.YearCN, lMn.Vchr_No);
				DeleteByCustYear<Fa_Cly_Tran_Mn>(exe, pInfo.CustId, pInfo.YearCN, lMn.Vchr_No);
				exe.RowMgr.Insert<Fa_Cly_Tran_Mn>(new Fa_Cly_Tran_Mn[] { lMn });
				if (lMn.OtherItems.Length > 0) exe.RowMgr.Insert<Fa_Cly_Tran_Othr>(lMn.OtherItems);
			}
			return pInfo;
		}
		public TranInfo FaTranDelete(TranInfo pInfo)
		{
			return CallRetPrm<TranInfo, TranInfo>(pInfo, FaTranDelete);
		}
		/// <summary>Deletes the given vouchers (each by its own client, year and number) with their items.</summary>
		protected internal TranInfo FaTranDelete(iExecutor exe, TranInfo pInfo)
		{
			foreach (Fa_Cly_Tran_Mn lMn in pInfo.TranMns)
			{
				DeleteByCustYear<Fa_Cly_Tran_Othr>(exe, lMn.Cust_Id, lMn.Year_CN, lMn.Vchr_No);
				DeleteByCustYear<Fa_Cly_Tran_Mn>(exe, lMn.Cust_Id, lMn.Year_CN, lMn.Vchr_No);
			}
			return pInfo;
		}
		public TranInfo FaTranRenumber(TranInfo pInfo)
		{
			return CallRetPrm<TranInfo, TranInfo>(pInfo, FaTranRenumber);
		}
		/// <summary>
		/// Numbers the vouchers of the year afresh, 1, 2 ... in date order (same date: old number
		/// order), for the client asked for, or for every client when none is given (CustId -1).
		/// </summary>
		protected internal TranInfo FaTranRenumber(iExecutor exe, TranInfo pInfo)
		{
			iSelect lSelect = exe.RowMgr.Selector<Fa_Cly_Tran_Mn>();
			lSelect.Where.Add(new Condition(exe.TableMgr.Table<Fa_Cly_Tran_Mn>().TableColumns["Year_CN"], Compare.EqualTo, pInfo.YearCN));
			Fa_Cly_Tran_Mn[] lAll = exe.RowMgr.Select<Fa_Cly_Tran_Mn>(lSelect);
			foreach (List<Fa_Cly_Tran_Mn> lClient in Classify<Fa_Cly_Tran_Mn>(lAll).Values)
			{
				long lCustId = lClient[0].Cust_Id;
				if (pInfo.CustId != -1 && pInfo.CustId != lCustId) continue;
				TranInfo lInfo = FaTranRetrieve(exe, NewTranInfo(lCustId, pInfo.YearCN));
				int lNo = 0;
				Fa_Cly_Tran_Mn[] lOrdered = lInfo.TranMns.OrderBy(m => m.Vchr_Date).ThenBy(m => m.Vchr_No).ToArray();
				DeleteByCustYear<Fa_Cly_Tran_Othr>(exe, lCustId, pInfo.YearCN, 0);
				DeleteByCustYear<Fa_Cly_Tran_Mn>(exe, lCustId, pInfo.YearCN, 0);
				foreach (Fa_Cly_Tran_Mn lMn in lOrdered)
				{
					lMn.Vchr_No = ++lNo;
				}
				lInfo.TranMns = lOrdered;
				FaTranSave(exe, lInfo);
				if (lCustId == pInfo.CustId) pInfo.TranMns = lOrdered;
			}
			return pInfo;
		}
		TranInfo NewTranInfo(long pCustId, int pYearCN)
		{
			TranInfo lInfo = new TranInfo(pYearCN);
			lInfo.CustId = pCustId;
			return lInfo;
		}
		#endregion

		#region FaDprn
		public DprctnInfo FaDprnRetrieve(DprctnInfo pInfo)
		{
			return CallRetPrm<DprctnInfo, DprctnInfo>(pInfo, FaDprnRetrieve);
		}
		/// <summary>The client's depreciation chart of the year with its accounts, groups and heading row.</summary>
		protected internal DprctnInfo FaDprnRetrieve(iExecutor exe, DprctnInfo pInfo)
		{
			pInfo.DprMns = FindByCustYear<Fa_Cly_DprMn>(exe, pInfo.CustId, pInfo.YearCN);
			pInfo.MstClyAcc = FindByCustYear<Fa_Cly_Acc>(exe, pInfo.CustId, pInfo.YearCN).OrderBy(a => a.Acc_Code).ToArray();
			pInfo.MstClyGrp = FindByCustYear<Fa_Cly_Group>(exe, pInfo.CustId, pInfo.YearCN).OrderBy(g => g.Fa_Grp_Id).ToArray();
			pInfo.FaClyMisc = FindByCustYear<Fa_Cly_Misc>(exe, pInfo.CustId, pInfo.YearCN);
			return pInfo;
		}
		public DprctnInfo FaDprnSave(DprctnInfo pInfo)
		{
			return CallRetPrm<DprctnInfo, DprctnInfo>(pInfo, FaDprnSave);
		}
		/// <summary>The given rows replace the client's depreciation chart of the year.</summary>
		protected internal DprctnInfo FaDprnSave(iExecutor exe, DprctnInfo pInfo)
		{
			DeleteByCustYear<Fa_Cly_DprMn>(exe, pInfo.CustId, pInfo.YearCN, 0);
			foreach (Fa_Cly_DprMn lMn in pInfo.DprMns)
			{
				lMn.Cust_Id = pInfo.CustId;
				lMn.Year_CN = pInfo.YearCN;
			}
			if (pInfo.DprMns.Length > 0) exe.RowMgr.Insert<Fa_Cly_DprMn>(pInfo.DprMns);
			return pInfo;
		}
		public DprctnInfo FaDprnDelete(DprctnInfo pInfo)
		{
			return CallRetPrm<DprctnInfo, DprctnInfo>(pInfo, FaDprnDelete);
		}
		/// <summary>Deletes the client's depreciation chart of the year.</summary>
		protected internal DprctnInfo FaDprnDelete(iExecutor exe, DprctnInfo pInfo)
		{
			DeleteByCustYear<Fa_Cly_DprMn>(exe, pInfo.CustId, pInfo.YearCN, 0);
			pInfo.DprMns = new Fa_Cly_DprMn[0];
			return pInfo;
		}
		#endregion
	}
}
