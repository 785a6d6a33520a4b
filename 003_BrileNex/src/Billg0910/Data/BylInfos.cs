using System;
using BrileNex.Apps0910.Data;

namespace BrileNex.Billg0910.Data
{
	/// <summary>Billing companies.</summary>
	[Serializable]
	public class MstBylCoInfo : ReqSsnKey
	{
		public Mst_Byl_Co[] MstCo = new Mst_Byl_Co[0];
	}

	/// <summary>Categories of billing particulars.</summary>
	[Serializable]
	public class MstCategInfo : ReqSsnKey
	{
		public Mst_Byl_Catgory[] MstCtgMn = new Mst_Byl_Catgory[0];

		/// <summary>Numbers the categories 1, 2 ... in their order.</summary>
		public void SetCtr()
		{
			for (int i = 0; i < MstCtgMn.Length; i++) MstCtgMn[i].Ctr = i + 1;
		}
	}

	/// <summary>Standard billing particulars, with the categories.</summary>
	[Serializable]
	public class MstBParticInfo : ReqSsnKey
	{
		public Mst_Byl_Partic[] MstParticMn = new Mst_Byl_Partic[0];
		public Mst_Byl_Catgory[] MstCtgMn = new Mst_Byl_Catgory[0];

		/// <summary>Numbers the particulars 1, 2 ... in their order.</summary>
		public void SetCtr()
		{
			for (int i = 0; i < MstParticMn.Length; i++) MstParticMn[i].Ctr = i + 1;
		}
	}

	/// <summary>
	/// Bills (with their items) of a client (CustId, -1 for all) and financial year (Byl_Yr, 0 for
	/// all), with the billing companies.
	/// </summary>
	[Serializable]
	public class BillInfo : ReqSsnKey
	{
		private int mByl_Yr = 0;
		public Bill_Mn[] BylMn = new Bill_Mn[0];
		public Mst_Byl_Co[] MasterBillCo = new Mst_Byl_Co[0];
		public int Byl_Yr { get { return mByl_Yr; } set { mByl_Yr = value; } }
	}

	/// <summary>
	/// Receipts of a company (CoCtr, -1 for all), client (CustId, -1 for all) and financial year
	/// (RcptYr, 0 for all), with the billing companies; YearCN names the books of BankAccounts.
	/// </summary>
	[Serializable]
	public class RcptInfo : ReqSsnKey
	{
		private long mCoCtr = -1;
		private int mRcptYr = 0;
		private int mYearCN = 1;
		public Rcpt_Mn[] RcptMn = new Rcpt_Mn[0];
		public Mst_Byl_Co[] MasterBillCo = new Mst_Byl_Co[0];
		public long CoCtr { get { return mCoCtr; } set { mCoCtr = value; } }
		public int RcptYr { get { return mRcptYr; } set { mRcptYr = value; } }
		public int YearCN { get { return mYearCN; } set { mYearCN = value; } }
	}

	/// <summary>Adjustments of a company (CoCtr, -1 for all), with its receipts and bills.</summary>
	[Serializable]
	public class AdjInfo : ReqSsnKey
	{
		private long mCoCtr = -1;
		public BylRcpt_Adj[] AdjMn = new BylRcpt_Adj[0];
		public Rcpt_Mn[] Rcpts = new Rcpt_Mn[0];
		public Bill_Mn[] Bills = new Bill_Mn[0];
		public long CoCtr { get { return mCoCtr; } set { mCoCtr = value; } }
	}

	/// <summary>Asks for the last bill number of a company, year and series.</summary>
	[Serializable]
	public class MaxBillNoOpts : ReqSsnKey
	{
		private long mCoCtr;
		private int mBylFinYr;
		private string mBylSerial;
		public MaxBillNoOpts(long pCoCtr, int pBylFinYr, string pBylSerial)
		{
			mCoCtr = pCoCtr;
			mBylFinYr = pBylFinYr;
			mBylSerial = pBylSerial;
		}
		public long CoCtr { get { return mCoCtr; } }
		public int BylFinYr { get { return mBylFinYr; } }
		public string BylSerial { get { return mBylSerial; } }
	}

	/// <summary>Asks for the last receipt number of a company and year.</summary>
	[Serializable]
	public class MaxRcptNoOpts : ReqSsnKey
	{
		private long mCoCtr;
		private int mRcptFinYr;
		public MaxRcptNoOpts(long pCoCtr, int pRcptFinYr)
		{
			mCoCtr = pCoCtr;
			mRcptFinYr = pRcptFinYr;
		}
		public long CoCtr { get { return mCoCtr; } }
		public int RcptFinYr { get { return mRcptFinYr; } }
	}
}
