using System;
using System.Collections.Generic;
using System.Linq;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.Billg0910.Data
{
	/// <summary>Billing companies.</summary>
	[Serializable]
	public class MstBylCoCol : List<Mst_Byl_Co>
	{
		/// <summary>The company with the counter, or null</summary>
		public Mst_Byl_Co this[long pCoCtr]
		{
			get { return Find(c => c.Co_Ctr == pCoCtr); }
		}

		/// <summary>The first company (lowest counter), or a blank one when there is none</summary>
		public Mst_Byl_Co Get1stCo()
		{
			return Count == 0 ? new Mst_Byl_Co() : this.OrderBy(c => c.Co_Ctr).First();
		}
	}

	/// <summary>Bills, with the filters and orders of the billing registers.</summary>
	[Serializable]
	public class BillsColl : List<Bill_Mn>
	{
		public BillsColl() { }
		public BillsColl(IEnumerable<Bill_Mn> pBills) : base(pBills) { }

		/// <summary>The bill an adjustment is set off against, or null</summary>
		public Bill_Mn this[BylRcpt_Adj pAdj]
		{
			get { return Find(b => b.BillMainKey == pAdj.BillMainKey); }
		}

		public BillsColl FilterByCoCtr(long pCoCtr) { return new BillsColl(FindAll(b => b.Co_Ctr == pCoCtr)); }
		public BillsColl FilterByCustId(long pCustId) { return new BillsColl(FindAll(b => b.Cust_Id == pCustId)); }
		/// <summary>Bills of the series; an empty series (the "All" of the report options) keeps every bill</summary>
		public BillsColl FilterBySrl(string pSrl) { return new BillsColl(FindAll(b => string.IsNullOrEmpty(pSrl) || b.Bl_Srl == pSrl)); }

		/// <summary>Bills of the client in the financial year of this program (ConstantsYears.SYr, as the billing screen numbers them)</summary>
		public BillsColl FilterByCustIdYr(long pCustId)
		{
			return new BillsColl(FindAll(b => b.Cust_Id == pCustId && b.Bl_Fin_Yr == ConstantsYears.SYr));
		}
		/// <summary>Bills dated within the two dates (both included)</summary>
		public BillsColl FilterByFromToDate(DateTime pFrom, DateTime pTo)
		{
			return new BillsColl(FindAll(b => b.Bl_Dt.Date >= pFrom.Date && b.Bl_Dt.Date <= pTo.Date));
		}
		/// <summary>Bills of the client dated up to the date</summary>
		public BillsColl FilterByCustIdDt(long pCustId, DateTime pTo)
		{
			return new BillsColl(FindAll(b => b.Cust_Id == pCustId && b.Bl_Dt.Date <= pTo.Date));
		}
		/// <summary>Bills of the company and client dated up to the date</summary>
		public BillsColl FilterByCoCtrCustIdDt(long pCoCtr, long pCustId, DateTime pTo)
		{
			return new BillsColl(FindAll(b => b.Co_Ctr == pCoCtr && b.Cust_Id == pCustId && b.Bl_Dt.Date <= pTo.Date));
		}

		public void SortByBillDate() { Reorder(this.OrderBy(b => b.Bl_Dt).ThenBy(b => b.Bl_No)); }
		public void SortByCoCtr() { Reorder(this.OrderBy(b => b.Co_Ctr)); }
		/// <summary>By company, year, series and number</summary>
		public void SortByBillNumbering()
		{
			Reorder(this.OrderBy(b => b.Co_Ctr).ThenBy(b => b.Bl_Fin_Yr).ThenBy(b => b.Bl_Srl).ThenBy(b => b.Bl_No));
		}
		/// <summary>By the code of the client, then by numbering</summary>
		public void SortByClientCd(Dictionary<long, Mst_Cly_Off> pClients)
		{
			Reorder(this.OrderBy(b => pClients.ContainsKey(b.Cust_Id) ? pClients[b.Cust_Id].Cust_Cd : "", StringComparer.OrdinalIgnoreCase)
				.ThenBy(b => b.Bl_Fin_Yr).ThenBy(b => b.Bl_Srl).ThenBy(b => b.Bl_No));
		}
		void Reorder(IEnumerable<Bill_Mn> pOrdered)
		{
			List<Bill_Mn> lList = pOrdered.ToList();
			Clear();
			AddRange(lList);
		}
	}

	/// <summary>Receipts.</summary>
	[Serializable]
	public class RcptsColl : List<Rcpt_Mn>
	{
		public RcptsColl() { }
		public RcptsColl(IEnumerable<Rcpt_Mn> pRcpts) : base(pRcpts) { }

		/// <summary>Receipts of the company</summary>
		public RcptsColl this[long pCoCtr]
		{
			get { return new RcptsColl(FindAll(r => r.Co_Ctr == pCoCtr)); }
		}
		/// <summary>The receipt an adjustment comes from, or null</summary>
		public Rcpt_Mn this[BylRcpt_Adj pAdj]
		{
			get { return Find(r => r.RcptKey == pAdj.RcptKey); }
		}
		public RcptsColl FilterByClientId(long pCustId) { return new RcptsColl(FindAll(r => r.Cust_Id == pCustId)); }
		/// <summary>Sum of the receipt amounts</summary>
		public double Total { get { return this.Sum(r => r.Rcpt_Amt); } }
	}

	/// <summary>Adjustments of receipts against bills.</summary>
	[Serializable]
	public class AdjColl : List<BylRcpt_Adj>
	{
		public AdjColl() { }
		public AdjColl(IEnumerable<BylRcpt_Adj> pAdjs) : base(pAdjs) { }

		/// <summary>Adjustments against the bill</summary>
		public AdjColl this[Bill_Mn pBill]
		{
			get { return new AdjColl(FindAll(a => a.BillMainKey == pBill.BillMainKey)); }
		}
		/// <summary>Adjustments of the receipt</summary>
		public AdjColl this[Rcpt_Mn pRcpt]
		{
			get { return new AdjColl(FindAll(a => a.RcptKey == pRcpt.RcptKey)); }
		}
		/// <summary>Adjustments of any of the receipts</summary>
		public AdjColl this[Rcpt_Mn[] pRcpts]
		{
			get
			{
				HashSet<string> lKeys = new HashSet<string>(pRcpts.Select(r => r.RcptKey));
				return new AdjColl(FindAll(a => lKeys.Contains(a.RcptKey)));
			}
		}
		/// <summary>Receipt money adjusted: amounts and taxes collected</summary>
		public double RcptsTotal
		{
			get { return this.Sum(a => a.Adjstd_Amt + a.S_Tx_Collctd + a.EduCs_Collctd + a.EduCsHghr_Collctd); }
		}
		/// <summary>TDS deducted on the adjustments</summary>
		public double AdjstdTds_Total { get { return this.Sum(a => a.Tds_Dedctd); } }
		/// <summary>What the adjustments settle of the bills: receipt money and TDS</summary>
		public double BillsTotal { get { return this.Sum(a => a.BillsTotal); } }
	}
}
