using System;
using System.Collections.Generic;
using System.Linq;
using BrileNex.ITax0910.Data;

namespace BrileNex.Fa0910.Data
{
	/// <summary>Vouchers of a client's books.</summary>
	[Serializable]
	public class FaClyTransColl : List<Fa_Cly_Tran_Mn>
	{
		public FaClyTransColl() { }

		/// <summary>Highest voucher number in the collection, 0 when empty</summary>
		public int MaxVoucherNo
		{
			get { return Count == 0 ? 0 : this.Max(t => t.Vchr_No); }
		}

		/// <summary>Orders by date, then voucher number; vouchers of the same date and number keep their order.</summary>
		public void SortByDate()
		{
			List<Fa_Cly_Tran_Mn> lSorted = this.OrderBy(t => t.Vchr_Date).ThenBy(t => t.Vchr_No).ToList();
			Clear();
			AddRange(lSorted);
		}
	}

	/// <summary>Items (debit and credit lines) of vouchers.</summary>
	[Serializable]
	public class FaClyTransOthrColl : List<Fa_Cly_Tran_Othr>
	{
		public FaClyTransOthrColl() { }
		public FaClyTransOthrColl(IEnumerable<Fa_Cly_Tran_Othr> pItems) : base(pItems) { }

		/// <summary>Debits before credits, each side in line order (Ctr).</summary>
		public void SortByDrCr()
		{
			List<Fa_Cly_Tran_Othr> lSorted = this.OrderBy(t => t.Dr_Cr).ThenBy(t => t.Ctr).ToList();
			Clear();
			AddRange(lSorted);
		}
	}

	/// <summary>Groups of one category.</summary>
	[Serializable]
	public class FaClyGroupColl : List<Fa_Cly_Group>
	{
		/// <summary>Keeps the groups in the order they were made (by id).</summary>
		public void SortByGroupOrder()
		{
			List<Fa_Cly_Group> lSorted = this.OrderBy(g => g.Fa_Grp_Id).ToList();
			Clear();
			AddRange(lSorted);
		}
	}

	/// <summary>Accounts of a client's books.</summary>
	[Serializable]
	public class FaClyAccColl : List<Fa_Cly_Acc>
	{
		public FaClyAccColl() { }
		public FaClyAccColl(IEnumerable<Fa_Cly_Acc> pAccs) : base(pAccs) { }

		/// <summary>The account with the code, or null</summary>
		public Fa_Cly_Acc this[long pAccCode]
		{
			get { return Find(a => a.Acc_Code == pAccCode); }
		}

		/// <summary>The first account of the name (case ignored unless pMatchCase), or null</summary>
		public Fa_Cly_Acc this[string pAccName, bool pMatchCase]
		{
			get
			{
				StringComparison lCmp = pMatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
				return Find(a => string.Equals(a.Acc_Name, pAccName, lCmp));
			}
		}

		public void SortByName()
		{
			List<Fa_Cly_Acc> lSorted = this.OrderBy(a => a.Acc_Name, StringComparer.CurrentCultureIgnoreCase).ToList();
			Clear();
			AddRange(lSorted);
		}

		/// <summary>By the order of their groups, then their place in the group, then code.</summary>
		public void SortByGroups(Dictionary<long, Fa_Cly_Group> pGroups)
		{
			List<Fa_Cly_Acc> lSorted = this.OrderBy(a => pGroups.ContainsKey(a.Fa_Grp_Id) ? pGroups[a.Fa_Grp_Id].Fa_Grp_Id : long.MaxValue)
				.ThenBy(a => a.Acc_Order).ThenBy(a => a.Acc_Code).ToList();
			Clear();
			AddRange(lSorted);
		}

		/// <summary>
		/// The voucher lines posted to accounts whose income-tax code starts with pPrefix, as
		/// income-tax items under that code (the accounts' FaClyTransColl must be filled).
		/// </summary>
		public List<FaItItem> ImportIntoITax(string pPrefix)
		{
			List<FaItItem> lItems = new List<FaItItem>();
			foreach (Fa_Cly_Acc lAcc in this)
			{
				if (lAcc.P_Fix_Cd == null || !lAcc.P_Fix_Cd.StartsWith(pPrefix)) continue;
				foreach (Fa_Cly_Tran_Mn lTran in lAcc.FaClyTransColl)
				{
					foreach (Fa_Cly_Tran_Othr lItem in lTran.GetItemsWithAccCode(lAcc.Acc_Code))
					{
						lItems.Add(lItem.GetItaxItem(lAcc.P_Fix_Cd));
					}
				}
			}
			return lItems;
		}
	}
}
