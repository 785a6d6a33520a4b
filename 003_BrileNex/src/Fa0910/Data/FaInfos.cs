using System;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;

namespace BrileNex.Fa0910.Data
{
	/// <summary>Master narrations.</summary>
	[Serializable]
	public class FaMstNrrtnInfo : ReqSsnKey
	{
		public Fa_Mst_Nrrtn[] MstNrrtnMn = new Fa_Mst_Nrrtn[0];

		/// <summary>Numbers the narrations 1, 2, 3 ... in their order.</summary>
		public void SetCtr()
		{
			for (int i = 0; i < MstNrrtnMn.Length; i++) MstNrrtnMn[i].Ctr = i + 1;
		}
	}

	/// <summary>Master groups.</summary>
	[Serializable]
	public class FaMstGrpInfo : ReqSsnKey
	{
		public Fa_Mst_Group[] MstGrpMn = new Fa_Mst_Group[0];
	}

	/// <summary>Master accounts, with the master groups they belong to.</summary>
	[Serializable]
	public class FaMstAccInfo : ReqSsnKey
	{
		public Fa_Mst_Acc[] MstAccMn = new Fa_Mst_Acc[0];
		public Fa_Mst_Group[] MstGrpMn = new Fa_Mst_Group[0];
	}

	/// <summary>Base of the requests about one year (Year_CN 1 current, 2 next) of a client's books.</summary>
	[Serializable]
	public class FaYearInfo : ReqSsnKey
	{
		private int mYearCN = 1;
		public FaYearInfo() { }
		public FaYearInfo(int pYearCN) { mYearCN = pYearCN; }
		public int YearCN { get { return mYearCN; } set { mYearCN = value; } }
	}

	/// <summary>Heading row (Fa_Cly_Misc) of a client's books.</summary>
	[Serializable]
	public class FaMiscInfo : FaYearInfo
	{
		public Fa_Cly_Misc[] FaClyMisc = new Fa_Cly_Misc[0];
		public FaMiscInfo() { }
		public FaMiscInfo(int pYearCN) : base(pYearCN) { }
	}

	/// <summary>Groups of a client's books.</summary>
	[Serializable]
	public class FaClyGrpInfo : FaYearInfo
	{
		public Fa_Cly_Group[] MstClyGrpMn = new Fa_Cly_Group[0];
		public FaClyGrpInfo() { }
		public FaClyGrpInfo(int pYearCN) : base(pYearCN) { }
	}

	/// <summary>Accounts of a client's books, with its groups.</summary>
	[Serializable]
	public class FaClyAccInfo : FaYearInfo
	{
		public Fa_Cly_Acc[] MstClyAccMn = new Fa_Cly_Acc[0];
		public Fa_Cly_Group[] MstClyGrp = new Fa_Cly_Group[0];
		public FaClyAccInfo() { }
		public FaClyAccInfo(int pYearCN) : base(pYearCN) { }
	}

	/// <summary>One account made on the fly while entering a voucher.</summary>
	[Serializable]
	public class FaClyQckAccInfo : ReqSsnKey
	{
		public Fa_Cly_Acc FaClyAcc = null;
	}

	/// <summary>Vouchers of a client's books, with what the voucher screen needs beside them.</summary>
	[Serializable]
	public class TranInfo : FaYearInfo
	{
		public Fa_Cly_Tran_Mn[] TranMns = new Fa_Cly_Tran_Mn[0];
		public Fa_Cly_Acc[] MstClyAcc = new Fa_Cly_Acc[0];
		public Fa_Cly_Group[] MstClyGrp = new Fa_Cly_Group[0];
		public Fa_Mst_Nrrtn[] MstNrrtn = new Fa_Mst_Nrrtn[0];
		public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];
		public TranInfo() { }
		public TranInfo(int pYearCN) : base(pYearCN) { }

		/// <summary>
		/// Puts the client and year on the vouchers and their items, and the voucher number and a
		/// line number (1, 2 ...) on each item.
		/// </summary>
		public void SetDefaults(long pCustId, int pYearCN)
		{
			CustId = pCustId;
			YearCN = pYearCN;
			foreach (Fa_Cly_Tran_Mn lMn in TranMns)
			{
				lMn.Cust_Id = pCustId;
				lMn.Year_CN = pYearCN;
				int lCtr = 0;
				foreach (Fa_Cly_Tran_Othr lItem in lMn.OtherItems)
				{
					lItem.Cust_Id = pCustId;
					lItem.Year_CN = pYearCN;
					lItem.Vchr_No = lMn.Vchr_No;
					lItem.Ctr = ++lCtr;
				}
			}
		}
	}

	/// <summary>Depreciation chart of a client's books, with its accounts, groups and heading.</summary>
	[Serializable]
	public class DprctnInfo : FaYearInfo
	{
		public Fa_Cly_DprMn[] DprMns = new Fa_Cly_DprMn[0];
		public Fa_Cly_Acc[] MstClyAcc = new Fa_Cly_Acc[0];
		public Fa_Cly_Group[] MstClyGrp = new Fa_Cly_Group[0];
		public Fa_Cly_Misc[] FaClyMisc = new Fa_Cly_Misc[0];
		public DprctnInfo() { }
		public DprctnInfo(int pYearCN) : base(pYearCN) { }

		/// <summary>Puts the client, year and the one depreciation method on every row.</summary>
		public void SetDefaults(long pCustId, int pYearCN, int pDprMethod)
		{
			CustId = pCustId;
			YearCN = pYearCN;
			foreach (Fa_Cly_DprMn lMn in DprMns)
			{
				lMn.Cust_Id = pCustId;
				lMn.Year_CN = pYearCN;
				lMn.Dpr_Method = pDprMethod;
			}
		}
	}

	/// <summary>
	/// Asks for the groups and accounts a client's books start with: from the masters, or (FromPrevYr)
	/// from the client's books of the current year.
	/// </summary>
	[Serializable]
	public class FaClyAccOptions : FaYearInfo
	{
		private string mCustNm = "";
		private bool mFromPrevYr = false;

		public string CustNm { get { return mCustNm; } set { mCustNm = value; } }
		public bool FromPrevYr { get { return mFromPrevYr; } set { mFromPrevYr = value; } }

		public static FaClyAccOptions OptionsForFaAccTemplate(long pCustId, string pCustNm, eFaCyYr pYear, bool pFromPrevYr)
		{
			FaClyAccOptions lOpts = new FaClyAccOptions();
			lOpts.CustId = pCustId;
			lOpts.CustNm = pCustNm;
			lOpts.YearCN = (int)pYear;
			lOpts.FromPrevYr = pFromPrevYr;
			return lOpts;
		}
	}
}
