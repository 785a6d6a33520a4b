/*
 * Holds the template chart that client books are copied from: master groups, master accounts and
 * standard narrations. Each class builds its seed rows once in a static constructor from a compact
 * table and hands them out through an [InitialData] property. The table order fixes the ids: the
 * Nth group row gets id N, and each seed account names its group by that N. Reordering or
 * inserting a group row therefore moves every account that points past it to a different group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;

namespace BrileNex.Fa0910.Data
{
	/// <summary>
	/// Master (template) group of accounts. Grp_Catgory holds a GroupTypes value (1 BL .. 8 AI).
	/// The seed rows carry ids 1..n that the seeded Fa_Mst_Acc rows point at; SrvcFaDb.FaMstGrpAcc_InitialData
	/// inserts them with fresh ids and re-links the accounts.
	/// </summary>
	[Serializable]
	[Migration(typeof(BrileNex.Fa0809.Data.Fa_Mst_Group))]
	[Table(typeof(IT0910), Name = "Fa_Mst_Group")]
	public class Fa_Mst_Group
	{
		#region Initial Data
		/// <summary>
		/// One shared array, built once. The property returns the array itself, not a copy, so
		/// callers must not alter its rows.
		/// </summary>
		private static Fa_Mst_Group[] sMstInitialData;
		static Fa_Mst_Group()
		{
			// one row per group: category, name (ids run 1, 2, 3 ... in this order)
			object[,] lRows = {
				{ 1, "Capital Account" }, { 1, "Loans (Liabilities)" }, { 1, "Current Liabilities" }, { 1, "Duties & Taxes" },
				{ 2, "Fixed Assets" }, { 2, "Investments" }, { 2, "Current Assets" }, { 2, "Sundry Debtors" }, { 2, "Cash & Bank Balances" }, { 2, "Loans & Advances" },
				{ 3, "Purchases" }, { 3, "Direct Expenses" }, { 4, "Sales" }, { 4, "Direct Incomes" },
				{ 5, "Indirect Expenses" }, { 6, "Indirect Incomes" }, { 7, "Appropriations" }, { 8, "Surplus b/f" } };
			List<Fa_Mst_Group> lList = new List<Fa_Mst_Group>();
			for (int i = 0; i < lRows.GetLength(0); i++)
			{
				// Ids are the row position plus one: "Capital Account" gets 1, and "Sundry
				// Debtors", the eighth row, gets 8. The casts need an int in column 0 and a string
				// in column 1, or the type fails to initialise.
				lList.Add(new Fa_Mst_Group(i + 1, (string)lRows[i, 1], (int)lRows[i, 0]));
			}
			sMstInitialData = lList.ToArray();
		}

		[InitialData]
		public static Fa_Mst_Group[] InitialMstData
		{
			get { return sMstInitialData; }
		}
		#endregion

		private long mFa_Grp_Id = -1;
		private string mGrp_Name = "";
		private int mGrp_Catgory = 1;

		public Fa_Mst_Group() { }
		public Fa_Mst_Group(long pFa_Grp_Id, string pGrp_Name, int pGrp_Catgory)
		{
			mFa_Grp_Id = pFa_Grp_Id;
			mGrp_Name = pGrp_Name;
			mGrp_Catgory = pGrp_Catgory;
		}

		[Data(20), Column(Key = true, NotNull = true, AutoIncrement = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		[MigrationIgnore]
		public long Fa_Grp_Id { get { return mFa_Grp_Id; } set { mFa_Grp_Id = value; } }

		[Data(50), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Grp_Name { get { return mGrp_Name; } set { mGrp_Name = value; } }

		[Data(1), Column(NotNull = true)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Grp_Catgory { get { return mGrp_Catgory; } set { mGrp_Catgory = value; } }
	}

	/// <summary>
	/// Master (template) account. Acc_Type is an AccountTypes value; P_Fix_Cd links the account to
	/// an income-tax item ("NIL" when none), Profit_Ratio is the share (%) of profit for capital accounts.
	/// </summary>
	[Serializable]
	[Migration(typeof(BrileNex.Fa0809.Data.Fa_Mst_Acc))]
	[Table(typeof(IT0910), Name = "Fa_Mst_Acc")]
	public class Fa_Mst_Acc
	{
		#region Initial Data
		/// <summary>
		/// Same pattern as the groups: one array built once and returned as is.
		/// </summary>
		private static Fa_Mst_Acc[] sMstInitialData;
		static Fa_Mst_Acc()
		{
			// group id (seed order of Fa_Mst_Group), name, account type, income-tax code
			object[,] lRows = {
				{ 1, "Capital Account", 1, "NIL" }, { 3, "Sundry Creditors", 10, "NIL" },
				{ 4, "Service Tax Payable", 5, "NIL" }, { 4, "Education Cess Payable", 4, "NIL" },
				{ 5, "Furniture & Fixtures", 10, "NIL" }, { 8, "Sundry Debtors", 6, "NIL" },
				{ 9, "Cash-in-Hand", 2, "NIL" }, { 9, "Bank Account", 3, "NIL" }, { 10, "TDS Deducted", 7, "NIL" },
				{ 15, "Discounts", 8, "NIL" }, { 15, "Salaries", 10, "NIL" }, { 15, "Rent", 10, "NIL" },
				{ 16, "Professional Fees", 9, "NIL" }, { 16, "Interest Received", 10, "NIL" },
				{ 16, "Short Term Capital Gains", 10, "04STCG" }, { 16, "Long Term Capital Gains", 10, "04LTCG" },
				{ 16, "Exempt Long Term Capital Gains", 10, "04LTCG_Xmpt" }, { 18, "Surplus as per P&L", 11, "NIL" } };
			List<Fa_Mst_Acc> lList = new List<Fa_Mst_Acc>();
			for (int i = 0; i < lRows.GetLength(0); i++)
			{
				Fa_Mst_Acc lRow = new Fa_Mst_Acc();
				// Unboxed as int, the type of the literal, then widened to long; unboxing the cell
				// straight to long would throw. The number is a group's seed position, so 9 puts
				// "Cash-in-Hand" and "Bank Account" under "Cash & Bank Balances".
				lRow.mFa_Grp_Id = (int)lRows[i, 0];
				lRow.mAcc_Name = (string)lRows[i, 1];
				lRow.mAcc_Type = (int)lRows[i, 2];
				lRow.mP_Fix_Cd = (string)lRows[i, 3];
				// Only accounts of type 1 get a ratio, and in the seed that is "Capital Account"
				// alone, which takes 100 per cent.
				lRow.mProfit_Ratio = lRow.mAcc_Type == 1 ? 100 : 0;
				lList.Add(lRow);
			}
			sMstInitialData = lList.ToArray();
		}

		[InitialData]
		public static Fa_Mst_Acc[] InitialMstData
		{
			get { return sMstInitialData; }
		}
		#endregion

		/// <summary>
		/// Starts at -1. The seed rows keep -1 too, since only group, name, type, code and ratio
		/// are filled, leaving the database to number them.
		/// </summary>
		private long mAcc_Code = -1;
		private long mFa_Grp_Id = -1;
		private string mAcc_Name = "";
		private int mAcc_Type = 10;
		private double mProfit_Ratio = 0;
		private string mP_Fix_Cd = "NIL";

		public Fa_Mst_Acc() { }

		[Data(20), Column(Key = true, NotNull = true, AutoIncrement = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Acc_Code { get { return mAcc_Code; } set { mAcc_Code = value; } }

		/// <summary>
		/// Restrict on delete keeps a master group from being removed while a master account still
		/// belongs to it.
		/// </summary>
		[Data(20), Column(NotNull = true)]
		[Reference(typeof(Fa_Mst_Group), Update = RefUpdate.NoAction, Delete = RefDelete.Restrict)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Fa_Grp_Id { get { return mFa_Grp_Id; } set { mFa_Grp_Id = value; } }

		[Data(100), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Acc_Name { get { return mAcc_Name; } set { mAcc_Name = value; } }

		[Data(2, NullValue = 10), Column(NotNull = false)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Acc_Type { get { return mAcc_Type; } set { mAcc_Type = value; } }

		[Data(6, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double Profit_Ratio { get { return mProfit_Ratio; } set { mProfit_Ratio = value; } }

		[Data(20, NullValue = "NIL"), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }
	}

	/// <summary>
	/// Standard ledger narrations; seeded with the common ones.
	/// </summary>
	[Serializable]
	[Migration(typeof(BrileNex.Fa0809.Data.Fa_Mst_Nrrtn))]
	[Table(typeof(IT0910), Name = "Fa_Mst_Nrrtn")]
	public class Fa_Mst_Nrrtn
	{
		private static Fa_Mst_Nrrtn[] sMstInitialData;
		static Fa_Mst_Nrrtn()
		{
			List<Fa_Mst_Nrrtn> lList = new List<Fa_Mst_Nrrtn>();
			lList.Add(new Fa_Mst_Nrrtn(1, "Being amount realised for Bill #        Dated ../../.... by Chq. #"));
			lList.Add(new Fa_Mst_Nrrtn(2, "Half yearly Bank Interest received"));
			lList.Add(new Fa_Mst_Nrrtn(3, "Folio charges deducted by Bank"));
			lList.Add(new Fa_Mst_Nrrtn(4, "Cash withdrawn from Bank for various expenses"));
			lList.Add(new Fa_Mst_Nrrtn(5, "Bank charges deducted for issuing Cheque Book"));
			sMstInitialData = lList.ToArray();
		}

		[InitialData]
		public static Fa_Mst_Nrrtn[] InitialMstData
		{
			get { return sMstInitialData; }
		}

		/// <summary>
		/// Ctr is the key and, unlike the account and group codes, is not auto-incremented. The
		/// seeds take 1 to 5, so a new narration needs a number not already used.
		/// </summary>
		private int mCtr = 0;
		private string mNarration = "";

		public Fa_Mst_Nrrtn() { }
		public Fa_Mst_Nrrtn(int pCtr, string pNarration)
		{
			mCtr = pCtr;
			mNarration = pNarration;
		}

		/// <summary>The narrations of the items, in their order.</summary>
		public static string[] GetStringArray(Fa_Mst_Nrrtn[] lItems)
		{
			// The result has one entry per item, in the same order. An empty array gives an empty
			// result, and a null array or a null item throws.
			string[] lValues = new string[lItems.Length];
			for (int lCtr = 0; lCtr < lValues.Length; lCtr++)
			{
				lValues[lCtr] = lItems[lCtr].Narration;
			}
			return lValues;
		}

		[Column(Key = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		[Data(4)]
		public int Ctr { get { return mCtr; } set { mCtr = value; } }

		/// <summary>
		/// Unique, so two narrations with the same text cannot both be stored; the five seed texts
		/// all differ.
		/// </summary>
		[Column(NotNull = true, Unique = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		[Data(250)]
		public string Narration { get { return mNarration; } set { mNarration = value; } }
	}
}
