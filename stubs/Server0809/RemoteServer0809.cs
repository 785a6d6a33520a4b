// Part of the stand-in for the previous year's server (see Program.cs): the calls of
// BrileNex.ITax0809.Data.iSrvITax that the next year's program makes, read the way this year's
// server (SrvITaxDb) reads the same data of its own year.
using System;
using System.Collections.Generic;
using tattva2.sql;
using BrileNex.Apps0809.Data;
using BrileNex.ITax0809.Data;
using BrileNex.eTds0809.Data;
using BrileNex.Fa0809.Data;
using BrileNex.Billg0809.Data;

namespace Server0809
{
	public class RemoteServer0809 : MarshalByRefObject, iSrvITax
	{
		internal static SrvPersistence Persistence;

		/// <summary>The singleton lives as long as the server.</summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		private static R Call<R, P>(P pParam, ReturnExeDlgParam<R, P> pMethod)
		{
			ReturnExecutionParam<R, P> lExn = new ReturnExecutionParam<R, P>(pParam, pMethod, Persistence);
			lExn.Execute();
			return lExn.ReturnValue;
		}

		public MigrationItCmmnInfo MigrationItCmmnRetrieve(MigrationItCmmnInfo pReq) { return Call<MigrationItCmmnInfo, MigrationItCmmnInfo>(pReq, MigrationItCmmnRetrieve); }
		public MigrationItInfo[] MigrationItRetrieve(MigrationItInfo[] pReq) { return Call<MigrationItInfo[], MigrationItInfo[]>(pReq, MigrationItRetrieve); }
		public MigrationBylClyInfo MigrationAllByldataRetrieve(MigrationBylClyInfo pReq) { return Call<MigrationBylClyInfo, MigrationBylClyInfo>(pReq, MigrationAllByldataRetrieve); }
		public LastYrInfo LastYrRetrieve(LastYrInfo pReq) { return Call<LastYrInfo, LastYrInfo>(pReq, LastYrRetrieve); }

		#region Common masters
		protected internal MigrationItCmmnInfo MigrationItCmmnRetrieve(iExecutor exe, MigrationItCmmnInfo pInfo)
		{
			MigrationItCmmnInfo lRes = new MigrationItCmmnInfo();
			lRes.ClyM_Grp = exe.RowMgr.Select<Mst_Cly_Group>();
			lRes.Mst_AnxNotes = exe.RowMgr.Select<Mst_Anx_Notes>();
			lRes.Mst_ParticNotes = exe.RowMgr.Select<Mst_Partic>();
			// Staff codes ADMIN and GK are left out, as this year's server leaves them out.
			lRes.Mst_Staff = Select<Mst_Staff>(exe, Where<Mst_Staff>(exe, "Staff_Cd", Compare.NotEqual, "ADMIN"), Where<Mst_Staff>(exe, "Staff_Cd", Compare.NotEqual, "GK"));
			lRes.UserParams = exe.RowMgr.Select<UserParam>();
			lRes.Lybrry = exe.RowMgr.Select<Misc_Library>();
			lRes.Clients = exe.RowMgr.Select<Mst_Cly_Off>();
			lRes.Byl_MstCateg = exe.RowMgr.Select<Mst_Byl_Catgory>();
			lRes.Byl_MstPartic = exe.RowMgr.Select<Mst_Byl_Partic>();
			lRes.Fa_MstNrrtn = exe.RowMgr.Select<Fa_Mst_Nrrtn>();
			lRes.Fa_MstGroup = exe.RowMgr.Select<Fa_Mst_Group>();
			lRes.Fa_MstAcc = exe.RowMgr.Select<Fa_Mst_Acc>();
			return lRes;
		}
		#endregion

		#region Clients
		/// <summary>
		/// One answer per distinct CustId_Old, with the client, his masters and the data that goes on
		/// to the next year (rows of Year_CN 2, advance-tax challans for the next year ...).
		/// </summary>
		protected internal MigrationItInfo[] MigrationItRetrieve(iExecutor exe, MigrationItInfo[] pInfo)
		{
			Dictionary<long, MigrationItInfo> lCusts = new Dictionary<long, MigrationItInfo>();
			foreach (MigrationItInfo lOld in pInfo)
			{
				MigrationItInfo lInfo = new MigrationItInfo();
				lInfo.CustId_Old = lOld.CustId_Old;
				lInfo.CustCd_Old = lOld.CustCd_Old;
				lInfo.CustId_New = lOld.CustId_New;
				lInfo.Migr_AnxNotes = lOld.Migr_AnxNotes;
				lInfo.Migr_Fa = lOld.Migr_Fa;
				lCusts[lOld.CustId_Old] = lInfo;
			}
			if (lCusts.Count == 0) return new MigrationItInfo[0];
			long[] lIds = new List<long>(lCusts.Keys).ToArray();

			Dictionary<long, Mst_Cly_Group> lGroups = Groups(exe);
			foreach (Mst_Cly_Off lOff in Clients(exe, lIds, lGroups).Values)
			{
				MigrationItInfo lInfo = lCusts[lOff.Cust_Id];
				lInfo.ClyM_Data = lOff;
				lGroups.TryGetValue(lOff.Grp_Id, out lInfo.ClyM_Grp);
				List<Mst_Cly_Group> lCategs = new List<Mst_Cly_Group>();
				foreach (Mst_Cly_Category lCat in lOff.ClyCatgry)
				{
					Mst_Cly_Group lGrp;
					if (lGroups.TryGetValue(lCat.Grp_Id, out lGrp)) lCategs.Add(lGrp);
				}
				lInfo.ClyM_Categ = lCategs.ToArray();
			}

			foreach (KeyValuePair<long, List<Mst_Cly_Gi>> e in ByCust(Select<Mst_Cly_Gi>(exe, InCust<Mst_Cly_Gi>(exe, lIds)), x => x.Cust_Id)) lCusts[e.Key].ClyM_Gi = e.Value.ToArray();
			foreach (KeyValuePair<long, List<Anx_BP_Mn>> e in ByCust(Select<Anx_BP_Mn>(exe, InCust<Anx_BP_Mn>(exe, lIds)), x => x.Cust_Id)) lCusts[e.Key].BpMn = e.Value.ToArray();
			foreach (KeyValuePair<long, List<Anx_Bp_Dpr_Mn>> e in ByCust(Select<Anx_Bp_Dpr_Mn>(exe, InCust<Anx_Bp_Dpr_Mn>(exe, lIds)), x => x.Cust_Id)) lCusts[e.Key].BpDprMn = e.Value.ToArray();
			foreach (KeyValuePair<long, List<Anx_Cg_Mn>> e in ByCust(Select<Anx_Cg_Mn>(exe, InCust<Anx_Cg_Mn>(exe, lIds), Where<Anx_Cg_Mn>(exe, "Year_CN", Compare.Equal, 2)), x => x.Cust_Id)) lCusts[e.Key].CgMn = e.Value.ToArray();
			foreach (KeyValuePair<long, List<Anx_Cg_Othr>> e in ByCust(Select<Anx_Cg_Othr>(exe, InCust<Anx_Cg_Othr>(exe, lIds), Where<Anx_Cg_Othr>(exe, "Year_CN", Compare.Equal, 2)), x => x.Cust_Id)) lCusts[e.Key].CgOthr = e.Value.ToArray();
			// Income from other sources from 01/04/2001 on.
			foreach (KeyValuePair<long, List<Anx_Ifos_Mn>> e in ByCust(Select<Anx_Ifos_Mn>(exe, InCust<Anx_Ifos_Mn>(exe, lIds), Where<Anx_Ifos_Mn>(exe, "Os_Date", Compare.GreaterOrEqual, new DateTime(2001, 4, 1))), x => x.Cust_Id)) lCusts[e.Key].Ifos = e.Value.ToArray();
			if (pInfo[0].Migr_AnxNotes)
			{
				foreach (KeyValuePair<long, List<Anx_Notes>> e in ByCust(Select<Anx_Notes>(exe, InCust<Anx_Notes>(exe, lIds), Where<Anx_Notes>(exe, "Module", Compare.NotEqual, "Annexures")), x => x.Cust_Id)) lCusts[e.Key].AnxNotes = e.Value.ToArray();
			}
			foreach (KeyValuePair<long, List<Anx_Ptnr_Benf_Mn>> e in ByCust(Select<Anx_Ptnr_Benf_Mn>(exe, InCust<Anx_Ptnr_Benf_Mn>(exe, lIds)), x => x.Cust_Id)) lCusts[e.Key].BpPbMn = e.Value.ToArray();
			// Only the challans of advance tax paid for the next year.
			iCondition lNxtChlns = new InCondition(exe.TableMgr.Table(typeof(Anx_Tax_Pd_Ast)).TableColumns["P_Fix_Cd"], new string[] { "009" + "Chln_AdvNxt", "FbtChln_FbtNxt" });
			foreach (KeyValuePair<long, List<Anx_Tax_Pd_Ast>> e in ByCust(Select<Anx_Tax_Pd_Ast>(exe, InCust<Anx_Tax_Pd_Ast>(exe, lIds), lNxtChlns), x => x.Cust_Id)) lCusts[e.Key].Chllns = e.Value.ToArray();
			foreach (KeyValuePair<long, List<Anx_UAL_Mn>> e in ByCust(Select<Anx_UAL_Mn>(exe, InCust<Anx_UAL_Mn>(exe, lIds)), x => x.Cust_Id)) lCusts[e.Key].UnAbsL = e.Value.ToArray();

			if (pInfo[0].Migr_Fa)
			{
				foreach (Fa_Cly_Misc lMisc in Select<Fa_Cly_Misc>(exe, InCust<Fa_Cly_Misc>(exe, lIds), Where<Fa_Cly_Misc>(exe, "Year_CN", Compare.Equal, 2))) lCusts[lMisc.Cust_Id].Fa_ClyMisc = lMisc;
				foreach (KeyValuePair<long, List<Fa_Cly_Acc>> e in ByCust(Select<Fa_Cly_Acc>(exe, InCust<Fa_Cly_Acc>(exe, lIds), Where<Fa_Cly_Acc>(exe, "Year_CN", Compare.Equal, 2)), x => x.Cust_Id)) lCusts[e.Key].Fa_ClyAcc = e.Value.ToArray();
				foreach (KeyValuePair<long, List<Fa_Cly_Tran_Mn>> e in ByCust(Select<Fa_Cly_Tran_Mn>(exe, InCust<Fa_Cly_Tran_Mn>(exe, lIds), Where<Fa_Cly_Tran_Mn>(exe, "Year_CN", Compare.Equal, 2)), x => x.Cust_Id)) lCusts[e.Key].Fa_ClyTranMn = e.Value.ToArray();
				foreach (KeyValuePair<long, List<Fa_Cly_Tran_Othr>> e in ByCust(Select<Fa_Cly_Tran_Othr>(exe, InCust<Fa_Cly_Tran_Othr>(exe, lIds), Where<Fa_Cly_Tran_Othr>(exe, "Year_CN", Compare.Equal, 2)), x => x.Cust_Id)) lCusts[e.Key].Fa_ClyTranOthr = e.Value.ToArray();
			}

			foreach (Tds_MstDdctr lDdctr in Select<Tds_MstDdctr>(exe, InCust<Tds_MstDdctr>(exe, lIds))) lCusts[lDdctr.Cust_Id].TdsMstDdctr = lDdctr;
			foreach (KeyValuePair<long, List<Tds_MstDdctee>> e in ByCust(Select<Tds_MstDdctee>(exe, InCust<Tds_MstDdctee>(exe, lIds)), x => x.Cust_Id))
			{
				// One deductee per code, then one per PAN and name: the last of each stays.
				Dictionary<string, Tds_MstDdctee> lByCd = new Dictionary<string, Tds_MstDdctee>();
				foreach (Tds_MstDdctee d in e.Value) lByCd[d.Ddee_Cd.Trim()] = d;
				Dictionary<string, Tds_MstDdctee> lByPan = new Dictionary<string, Tds_MstDdctee>();
				foreach (Tds_MstDdctee d in lByCd.Values) lByPan[d.De_PAN + ":" + d.De_Name] = d;
				lCusts[e.Key].TdsMstDdee = new List<Tds_MstDdctee>(lByPan.Values).ToArray();
			}
			return new List<MigrationItInfo>(lCusts.Values).ToArray();
		}

		/// <summary>
		/// Fills pInfo from the client with file number CustCd_Old; with no code, no match or
		/// several matches it comes back as it went.
		/// </summary>
		protected internal LastYrInfo LastYrRetrieve(iExecutor exe, LastYrInfo pInfo)
		{
			if (!String.IsNullOrEmpty(pInfo.CustCd_Old))
			{
				Mst_Cly_Off[] lOffs = Select<Mst_Cly_Off>(exe, Where<Mst_Cly_Off>(exe, "Cust_Cd", Compare.Equal, pInfo.CustCd_Old));
				if (lOffs.Length == 1)
				{
					Dictionary<long, Mst_Cly_Group> lGroups = Groups(exe);
					pInfo.CustId_Old = lOffs[0].Cust_Id;
					pInfo.ClyM_Data = Clients(exe, new long[] { pInfo.CustId_Old }, lGroups)[pInfo.CustId_Old];
					lGroups.TryGetValue(pInfo.ClyM_Data.Grp_Id, out pInfo.ClyM_Grp);
				}
			}
			return pInfo;
		}

		/// <summary>The clients of pIds, each with his return, personal, misc, AO, categories and annexure notes.</summary>
		private static Dictionary<long, Mst_Cly_Off> Clients(iExecutor exe, long[] pIds, Dictionary<long, Mst_Cly_Group> pGroups)
		{
			Dictionary<long, Mst_Cly_Off> lOffs = new Dictionary<long, Mst_Cly_Off>();
			foreach (Mst_Cly_Off lOff in Select<Mst_Cly_Off>(exe, InCust<Mst_Cly_Off>(exe, pIds))) lOffs[lOff.Cust_Id] = lOff;
			foreach (Mst_Cly_Ret r in Select<Mst_Cly_Ret>(exe, InCust<Mst_Cly_Ret>(exe, pIds))) lOffs[r.Cust_Id].ClyReturn = r;
			foreach (Mst_Cly_Prsnl r in Select<Mst_Cly_Prsnl>(exe, InCust<Mst_Cly_Prsnl>(exe, pIds))) lOffs[r.Cust_Id].ClyPersonal = r;
			foreach (Mst_Cly_Misc r in Select<Mst_Cly_Misc>(exe, InCust<Mst_Cly_Misc>(exe, pIds))) lOffs[r.Cust_Id].ClyMisc = r;
			foreach (Mst_Cly_AO r in Select<Mst_Cly_AO>(exe, InCust<Mst_Cly_AO>(exe, pIds))) lOffs[r.Cust_Id].ClyAo = r;
			foreach (Mst_Cly_AoN r in Select<Mst_Cly_AoN>(exe, InCust<Mst_Cly_AoN>(exe, pIds))) lOffs[r.Cust_Id].ClyAoN = r;
			foreach (KeyValuePair<long, List<Mst_Cly_Category>> e in ByCust(Select<Mst_Cly_Category>(exe, InCust<Mst_Cly_Category>(exe, pIds)), x => x.Cust_Id)) lOffs[e.Key].ClyCatgry = e.Value.ToArray();
			foreach (Anx_Notes r in Select<Anx_Notes>(exe, InCust<Anx_Notes>(exe, pIds), Where<Anx_Notes>(exe, "Module", Compare.Equal, "Annexures"))) lOffs[r.Cust_Id].AnxNotes = r;
			return lOffs;
		}

		private static Dictionary<long, Mst_Cly_Group> Groups(iExecutor exe)
		{
			Dictionary<long, Mst_Cly_Group> lGroups = new Dictionary<long, Mst_Cly_Group>();
			foreach (Mst_Cly_Group lGrp in exe.RowMgr.Select<Mst_Cly_Group>()) lGroups[lGrp.Grp_Id] = lGrp;
			return lGroups;
		}
		#endregion

		#region Billing
		/// <summary>All billing data; bills, receipts and adjustments only when a billing concern exists.</summary>
		protected internal MigrationBylClyInfo MigrationAllByldataRetrieve(iExecutor exe, MigrationBylClyInfo pInfo)
		{
			MigrationBylClyInfo lRes = new MigrationBylClyInfo();
			lRes.Byl_MstCo = exe.RowMgr.Select<Mst_Byl_Co>();
			if (lRes.Byl_MstCo.Length > 0)
			{
				lRes.Byl_BylMn = exe.RowMgr.Select<Bill_Mn>();
				lRes.Byl_BylOthr = exe.RowMgr.Select<Bill_Othr>();
				lRes.Byl_Rcpt = exe.RowMgr.Select<Rcpt_Mn>();
				lRes.Byl_Adj = exe.RowMgr.Select<BylRcpt_Adj>();
			}
			return lRes;
		}
		#endregion

		#region Query helpers
		private static T[] Select<T>(iExecutor exe, params iCondition[] pWhere)
		{
			iSelect lSel = exe.RowMgr.Selector<T>();
			foreach (iCondition c in pWhere) lSel.Where.Add(c);
			return exe.RowMgr.Select<T>(lSel);
		}

		private static iCondition Where<T>(iExecutor exe, string pColumn, Compare pOp, object pValue)
		{
			return new Condition(exe.TableMgr.Table(typeof(T)).TableColumns[pColumn], pOp, new Literal(pValue));
		}

		private static iCondition InCust<T>(iExecutor exe, long[] pIds)
		{
			return new InCondition(exe.TableMgr.Table(typeof(T)).TableColumns["Cust_Id"], pIds);
		}

		private static Dictionary<long, List<T>> ByCust<T>(T[] pRows, Func<T, long> pCustId)
		{
			Dictionary<long, List<T>> lRes = new Dictionary<long, List<T>>();
			foreach (T r in pRows)
			{
				List<T> l;
				if (!lRes.TryGetValue(pCustId(r), out l)) lRes[pCustId(r)] = l = new List<T>();
				l.Add(r);
			}
			return lRes;
		}
		#endregion
	}
}
