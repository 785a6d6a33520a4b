using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

using tattva2.sql;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Services;
using BrileNex.Billg0910.Data;
using BrileNex.Fa0910.Data;

namespace BrileNex.Billg0910.Services
{
	/// <summary>
	/// Data-access side of iSrvcBylg. Each public method passes its request to CallRetPrm with the
	/// overload that takes an iExecutor, which does the database work in one transaction.
	/// Bills are keyed by company, financial year, series and number; receipts by company,
	/// financial year and number; an adjustment names one bill and one receipt.
	/// </summary>
	internal class SrvcBylgDb : BaseDbService, iSrvcBylg
	{
		static log4net.ILog sLogger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

		public SrvcBylgDb(SrvPersistence pDb) : base(pDb)
		{
		}

		#region -private- selectors and deletors
		void AddEqual<T>(iExecutor exe, iConditions pWhere, string pColumn, object pValue)
		{
			pWhere.Add(new Condition(exe.TableMgr.Table<T>().TableColumns[pColumn], Compare.EqualTo, pValue));
		}
		/// <summary>Deletes the items and the bill itself, with the adjustments against it.</summary>
		void DeleteBill(iExecutor exe, Bill_Mn pBill)
		{
			iDelete lDel = exe.RowMgr.Deletor<BylRcpt_Adj>();
			AddBillKey<BylRcpt_Adj>(exe, lDel.Where, pBill);
			exe.ExecuteNonQuery(lDel);
			lDel = exe.RowMgr.Deletor<Bill_Othr>();
			AddBillKey<Bill_Othr>(exe, lDel.Where, pBill);
			exe.ExecuteNonQuery(lDel);
			lDel = exe.RowMgr.Deletor<Bill_Mn>();
			AddBillKey<Bill_Mn>(exe, lDel.Where, pBill);
			exe.ExecuteNonQuery(lDel);
		}
		void AddBillKey<T>(iExecutor exe, iConditions pWhere, Bill_Mn pBill)
		{
			AddEqual<T>(exe, pWhere, "Co_Ctr", pBill.Co_Ctr);
			AddEqual<T>(exe, pWhere, "Bl_Fin_Yr", pBill.Bl_Fin_Yr);
			AddEqual<T>(exe, pWhere, "Bl_Srl", pBill.Bl_Srl);
			AddEqual<T>(exe, pWhere, "Bl_No", pBill.Bl_No);
		}
		void AddRcptKey<T>(iExecutor exe, iConditions pWhere, long pCoCtr, int pFinYr, int pRcptNo)
		{
			AddEqual<T>(exe, pWhere, "Co_Ctr", pCoCtr);
			AddEqual<T>(exe, pWhere, "RFin_Yr", pFinYr);
			AddEqual<T>(exe, pWhere, "Rcpt_No", pRcptNo);
		}
		#endregion

		#region Billing Company
		public MstBylCoInfo MstBylCoRetrieve(MstBylCoInfo pInfo)
		{
			return CallRetPrm<MstBylCoInfo, MstBylCoInfo>(pInfo, MstBylCoRetrieve);
		}
		protected internal MstBylCoInfo MstBylCoRetrieve(iExecutor exe, MstBylCoInfo pInfo)
		{
			pInfo.MstCo = exe.RowMgr.Select<Mst_Byl_Co>().OrderBy(c => c.Co_Ctr).ToArray();
			return pInfo;
		}
		public MstBylCoInfo MstBylCoSave(MstBylCoInfo pInfo)
		{
			return CallRetPrm<MstBylCoInfo, MstBylCoInfo>(pInfo, MstBylCoSave);
		}
		/// <summary>New companies (counter -1) are inserted and get their counters; the others are updated.</summary>
		protected internal MstBylCoInfo MstBylCoSave(iExecutor exe, MstBylCoInfo pInfo)
		{
			foreach (Mst_Byl_Co lCo in pInfo.MstCo)
			{
				if (lCo.Co_Ctr <= 0) lCo.Co_Ctr = exe.RowMgr.InsertAutoIncr<Mst_Byl_Co>(lCo);
				else exe.RowMgr.Update<Mst_Byl_Co>(new Mst_Byl_Co[] { lCo });
			}
			return pInfo;
		}
		public MstBylCoInfo MstBylCoDelete(MstBylCoInfo pInfo)
		{
			return CallRetPrm<MstBylCoInfo, MstBylCoInfo>(pInfo, MstBylCoDelete);
		}
		protected internal MstBylCoInfo MstBylCoDelete(iExecutor exe, MstBylCoInfo pInfo)
		{
			exe.RowMgr.Delete<Mst_Byl_Co>(pInfo.MstCo);
			return pInfo;
		}
		#endregion

		#region Billing Categories and Particulars
		public MstCategInfo MstBylCatgryRetrieve(MstCategInfo pInfo)
		{
			return CallRetPrm<MstCategInfo, MstCategInfo>(pInfo, MstBylCatgryRetrieve);
		}
		protected internal MstCategInfo MstBylCatgryRetrieve(iExecutor exe, MstCategInfo pInfo)
		{
			pInfo.MstCtgMn = exe.RowMgr.Select<Mst_Byl_Catgory>().OrderBy(c => c.Ctr).ToArray();
			return pInfo;
		}
		public MstCategInfo MstBylCatgrySave(MstCategInfo pInfo)
		{
			return CallRetPrm<MstCategInfo, MstCategInfo>(pInfo, MstBylCatgrySave);
		}
		/// <summary>The given categories replace all the stored ones.</summary>
		protected internal MstCategInfo MstBylCatgrySave(iExecutor exe, MstCategInfo pInfo)
		{
			DeleteAllRows<Mst_Byl_Catgory>(exe);
			if (pInfo.MstCtgMn.Length > 0) exe.RowMgr.Insert<Mst_Byl_Catgory>(pInfo.MstCtgMn);
			return pInfo;
		}
		public MstBParticInfo MstBylParticRetrieve(MstBParticInfo pInfo)
		{
			return CallRetPrm<MstBParticInfo, MstBParticInfo>(pInfo, MstBylParticRetrieve);
		}
		protected internal MstBParticInfo MstBylParticRetrieve(iExecutor exe, MstBParticInfo pInfo)
		{
			pInfo.MstParticMn = exe.RowMgr.Select<Mst_Byl_Partic>().OrderBy(p => p.Ctr).ToArray();
			pInfo.MstCtgMn = exe.RowMgr.Select<Mst_Byl_Catgory>().OrderBy(c => c.Ctr).ToArray();
			return pInfo;
		}
		public MstBParticInfo MstBylParticSave(MstBParticInfo pInfo)
		{
			return CallRetPrm<MstBParticInfo, MstBParticInfo>(pInfo, MstBylParticSave);
		}
		/// <summary>The given particulars replace all the stored ones.</summary>
		protected internal MstBParticInfo MstBylParticSave(iExecutor exe, MstBParticInfo pInfo)
		{
			DeleteAllRows<Mst_Byl_Partic>(exe);
			if (pInfo.MstParticMn.Length > 0) exe.RowMgr.Insert<Mst_Byl_Partic>(pInfo.MstParticMn);
			return pInfo;
		}
		#endregion

		#region Billing
		public BillInfo BillRetrieve(BillInfo pInfo)
		{
			return CallRetPrm<BillInfo, BillInfo>(pInfo, BillRetrieve);
		}
		/// <summary>
		/// Bills of the client (all when CustId is -1) and year (all when Byl_Yr is 0), each with
		/// its items in line order, and all the billing companies.
		/// </summary>
		protected internal BillInfo BillRetrieve(iExecutor exe, BillInfo pInfo)
		{
			iSelect lSelect = exe.RowMgr.Selector<Bill_Mn>();
			if (pInfo.CustId != -1) AddEqual<Bill_Mn>(exe, lSelect.Where, "Cust_Id", pInfo.CustId);
			if (pInfo.Byl_Yr != 0) AddEqual<Bill_Mn>(exe, lSelect.Where, "Bl_Fin_Yr", pInfo.Byl_Yr);
			Bill_Mn[] lBills = exe.RowMgr.Select<Bill_Mn>(lSelect);
			ILookup<string, Bill_Othr> lItems = exe.RowMgr.Select<Bill_Othr>().ToLookup(o => o.BillMainKey);
			foreach (Bill_Mn lBill in lBills)
			{
				lBill.OtherItems = lItems[lBill.BillMainKey].OrderBy(o => o.Bl_Ctr).ToArray();
			}
			pInfo.BylMn = lBills.OrderBy(b => b.Co_Ctr).ThenBy(b => b.Bl_Fin_Yr).ThenBy(b => b.Bl_Srl).ThenBy(b => b.Bl_No).ToArray();
			pInfo.MasterBillCo = exe.RowMgr.Select<Mst_Byl_Co>().OrderBy(c => c.Co_Ctr).ToArray();
			return pInfo;
		}
		public BillInfo BillSave(BillInfo pInfo)
		{
			return CallRetPrm<BillInfo, BillInfo>(pInfo, BillSave);
		}
		/// <summary>
		/// Stores each bill with its items, replacing the stored bill of the same key; a bill without
		/// a number (0) gets the next one of its company, year and series.
		/// </summary>
		protected internal BillInfo BillSave(iExecutor exe, BillInfo pInfo)
		{
			foreach (Bill_Mn lBill in pInfo.BylMn)
			{
				if (lBill.Bl_No <= 0)
				{
					lBill.Bl_No = BillMaxNo(exe, new MaxBillNoOpts(lBill.Co_Ctr, lBill.Bl_Fin_Yr, lBill.Bl_Srl)) + 1;
				}
				else
				{
					iDelete lDel = exe.RowMgr.Deletor<Bill_Othr>();
					AddBillKey<Bill_Othr>(exe, lDel.Where, lBill);
					exe.ExecuteNonQuery(lDel);
					lDel = exe.RowMgr.Deletor<Bill_Mn>();
					AddBillKey<Bill_Mn>(exe, lDel.Where, lBill);
					exe.ExecuteNonQuery(lDel);
				}
				int lCtr = 0;
				foreach (Bill_Othr lItem in lBill.OtherItems)
				{
					lItem.Co_Ctr = lBill.Co_Ctr;
					lItem.Bl_Fin_Yr = lBill.Bl_Fin_Yr;
					lItem.Bl_Srl = lBill.Bl_Srl;
					lItem.Bl_No = lBill.Bl_No;
					if (lItem.Bl_Ctr <= 0) lItem.Bl_Ctr = ++lCtr; else lCtr = Math.Max(lCtr, lItem.Bl_Ctr);
				}
				exe.RowMgr.Insert<Bill_Mn>(new Bill_Mn[] { lBill });
				if (lBill.OtherItems.Length > 0) exe.RowMgr.Insert<Bill_Othr>(lBill.OtherItems);
			}
			return pInfo;
		}
		public BillInfo BillDelete(BillInfo pInfo)
		{
			return CallRetPrm<BillInfo, BillInfo>(pInfo, BillDelete);
		}
		/// <summary>Deletes the given bills with their items and the adjustments against them.</summary>
		protected internal BillInfo BillDelete(iExecutor exe, BillInfo pInfo)
		{
			foreach (Bill_Mn lBill in pInfo.BylMn)
			{
				DeleteBill(exe, lBill);
			}
			return pInfo;
		}
		public int BillMaxNo(MaxBillNoOpts pOptions)
		{
			return CallRetPrm<int, MaxBillNoOpts>(pOptions, BillMaxNo);
		}
		/// <summary>The last bill number of the company, year and series; 0 when there is none.</summary>
		protected internal int BillMaxNo(iExecutor exe, MaxBillNoOpts pOptions)
		{
			iSelect lSelect = exe.RowMgr.Selector<Bill_Mn>();
			AddEqual<Bill_Mn>(exe, lSelect.Where, "Co_Ctr", pOptions.CoCtr);
			AddEqual<Bill_Mn>(exe, lSelect.Where, "Bl_Fin_Yr", pOptions.BylFinYr);
			AddEqual<Bill_Mn>(exe, lSelect.Where, "Bl_Srl", pOptions.BylSerial);
			return exe.RowMgr.Select<Bill_Mn>(lSelect).Select(b => b.Bl_No).DefaultIfEmpty(0).Max();
		}
		#endregion

		#region Official Receipt
		public RcptInfo RcptRetrieve(RcptInfo pInfo)
		{
			return CallRetPrm<RcptInfo, RcptInfo>(pInfo, RcptRetrieve);
		}
		/// <summary>
		/// Receipts of the company (all when CoCtr is -1), client (all when CustId is -1) and year
		/// (all when RcptYr is 0), with all the billing companies.
		/// </summary>
		protected internal RcptInfo RcptRetrieve(iExecutor exe, RcptInfo pInfo)
		{
			iSelect lSelect = exe.RowMgr.Selector<Rcpt_Mn>();
			if (pInfo.CoCtr != -1) AddEqual<Rcpt_Mn>(exe, lSelect.Where, "Co_Ctr", pInfo.CoCtr);
			if (pInfo.CustId != -1) AddEqual<Rcpt_Mn>(exe, lSelect.Where, "Cust_Id", pInfo.CustId);
			if (pInfo.RcptYr != 0) AddEqual<Rcpt_Mn>(exe, lSelect.Where, "RFin_Yr", pInfo.RcptYr);
			pInfo.RcptMn = exe.RowMgr.Select<Rcpt_Mn>(lSelect).OrderBy(r => r.Co_Ctr).ThenBy(r => r.RFin_Yr).ThenBy(r => r.Rcpt_No).ToArray();
			pInfo.MasterBillCo = exe.RowMgr.Select<Mst_Byl_Co>().OrderBy(c => c.Co_Ctr).ToArray();
			return pInfo;
		}
		public RcptInfo RcptSave(RcptInfo pInfo)
		{
			return CallRetPrm<RcptInfo, RcptInfo>(pInfo, RcptSave);
		}
		/// <summary>
		/// Stores each receipt, replacing the stored receipt of the same key (its adjustments stay);
		/// a receipt without a number (0) gets the next one of its company and year.
		/// </summary>
		protected internal RcptInfo RcptSave(iExecutor exe, RcptInfo pInfo)
		{
			foreach (Rcpt_Mn lRcpt in pInfo.RcptMn)
			{
				if (lRcpt.Rcpt_No <= 0)
				{
					lRcpt.Rcpt_No = RcptMaxNo(exe, new MaxRcptNoOpts(lRcpt.Co_Ctr, lRcpt.RFin_Yr)) + 1;
				}
				iSelect lSelect = exe.RowMgr.Selector<Rcpt_Mn>();
				AddRcptKey<Rcpt_Mn>(exe, lSelect.Where, lRcpt.Co_Ctr, lRcpt.RFin_Yr, lRcpt.Rcpt_No);
				if (exe.RowMgr.Select<Rcpt_Mn>(lSelect).Length > 0)
					exe.RowMgr.Update<Rcpt_Mn>(new Rcpt_Mn[] { lRcpt });
				else
					exe.RowMgr.Insert<Rcpt_Mn>(new Rcpt_Mn[] { lRcpt });
			}
			return pInfo;
		}
		public int RcptMaxNo(MaxRcptNoOpts pOptions)
		{
			return CallRetPrm<int, MaxRcptNoOpts>(pOptions, RcptMaxNo);
		}
		/// <summary>The last receipt number of the company and year; 0 when there is none.</summary>
		protected internal int RcptMaxNo(iExecutor exe, MaxRcptNoOpts pOptions)
		{
			iSelect lSelect = exe.RowMgr.Selector<Rcpt_Mn>();
			AddEqual<Rcpt_Mn>(exe, lSelect.Where, "Co_Ctr", pOptions.CoCtr);
			AddEqual<Rcpt_Mn>(exe, lSelect.Where, "RFin_Yr", pOptions.RcptFinYr);
			return exe.RowMgr.Select<Rcpt_Mn>(lSelect).Select(r => r.Rcpt_No).DefaultIfEmpty(0).Max();
		}
		public DataTable BankAccounts(RcptInfo pInfo)
		{
			return CallRetPrm<DataTable, RcptInfo>(pInfo, BankAccounts);
		}
		/// <summary>
		/// Bank accounts (Acc_Code, Acc_Name) in the books (year YearCN) of the client file that
		/// keeps the company's accounts; none when the company has no such file.
		/// </summary>
		protected internal DataTable BankAccounts(iExecutor exe, RcptInfo pInfo)
		{
			DataTable lTable = new DataTable("BankAccounts");
			lTable.Columns.Add("Acc_Code", typeof(long));
			lTable.Columns.Add("Acc_Name", typeof(string));
			Mst_Byl_Co[] lCos = FindByCoCtr<Mst_Byl_Co>(exe, pInfo.CoCtr);
			if (lCos.Length == 0 || lCos[0].Cust_Id == -1)
			{
				return lTable;
			}
			iSelect lSelect = GetFindByCustIdSelector<Fa_Cly_Acc>(exe, lCos[0].Cust_Id);
			AddEqual<Fa_Cly_Acc>(exe, lSelect.Where, "Year_CN", pInfo.YearCN);
			AddEqual<Fa_Cly_Acc>(exe, lSelect.Where, "Acc_Type", 3);
			foreach (Fa_Cly_Acc lAcc in exe.RowMgr.Select<Fa_Cly_Acc>(lSelect).OrderBy(a => a.Acc_Name))
			{
				lTable.Rows.Add(lAcc.Acc_Code, lAcc.Acc_Name);
			}
			return lTable;
		}
		#endregion

		#region Adjustments
		public AdjInfo AdjRetrieve(AdjInfo pInfo)
		{
			return CallRetPrm<AdjInfo, AdjInfo>(pInfo, AdjRetrieve);
		}
		/// <summary>Adjustments, receipts and bills of the company (of all companies when CoCtr is -1).</summary>
		protected internal AdjInfo AdjRetrieve(iExecutor exe, AdjInfo pInfo)
		{
			if (pInfo.CoCtr == -1)
			{
				pInfo.AdjMn = exe.RowMgr.Select<BylRcpt_Adj>();
				pInfo.Rcpts = exe.RowMgr.Select<Rcpt_Mn>();
				pInfo.Bills = exe.RowMgr.Select<Bill_Mn>();
			}
			else
			{
				pInfo.AdjMn = FindByCoCtr<BylRcpt_Adj>(exe, pInfo.CoCtr);
				pInfo.Rcpts = FindByCoCtr<Rcpt_Mn>(exe, pInfo.CoCtr);
				pInfo.Bills = FindByCoCtr<Bill_Mn>(exe, pInfo.CoCtr);
			}
			return pInfo;
		}
		public AdjInfo AdjSave(AdjInfo pInfo)
		{
			return CallRetPrm<AdjInfo, AdjInfo>(pInfo, AdjSave);
		}
		/// <summary>
		/// The given adjustments replace the stored adjustments of the receipts they (and Rcpts)
		/// belong to.
		/// </summary>
		protected internal AdjInfo AdjSave(iExecutor exe, AdjInfo pInfo)
		{
			HashSet<string> lDone = new HashSet<string>();
			IEnumerable<Tuple<long, int, int, string>> lRcpts = pInfo.AdjMn.Select(a => Tuple.Create(a.Co_Ctr, a.RFin_Yr, a.Rcpt_No, a.RcptKey))
				.Concat(pInfo.Rcpts.Select(r => Tuple.Create(r.Co_Ctr, r.RFin_Yr, r.Rcpt_No, r.RcptKey)));
			foreach (Tuple<long, int, int, string> lRcpt in lRcpts)
			{
				if (!lDone.Add(lRcpt.Item4)) continue;
				iDelete lDel = exe.RowMgr.Deletor<BylRcpt_Adj>();
				AddRcptKey<BylRcpt_Adj>(exe, lDel.Where, lRcpt.Item1, lRcpt.Item2, lRcpt.Item3);
				exe.ExecuteNonQuery(lDel);
			}
			if (pInfo.AdjMn.Length > 0) exe.RowMgr.Insert<BylRcpt_Adj>(pInfo.AdjMn);
			return pInfo;
		}
		#endregion
	}
}
