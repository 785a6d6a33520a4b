/*
 * Defines the stored rows that make up a client's books for a year: one heading and signature row,
 * the groups of accounts, the ledger accounts and their depreciation rows. All of them carry
 * Cust_Id and Year_CN and implement iCustId. Accounts point at groups, and depreciation rows point
 * at accounts, through Reference attributes that decide what deleting a parent does. Groups hold
 * their accounts, and accounts hold their vouchers, in collections that are not columns; these and
 * the debit and credit totals are filled in memory before balances are read. Static helpers on
 * Fa_Cly_Group index groups by id and split them by category, and an account uses that index to
 * label its name with its group's short category.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.Fa0910.Library;

namespace BrileNex.Fa0910.Data
{
	/// <summary>
	/// The books of one client for one year (Year_CN 1 current, 2 next): the heading and signatures
	/// printed on the final accounts. Vouchers hang off this row.
	/// </summary>
	[Serializable]
	[Table(typeof(IT0910), Name = "Fa_Cly_Misc")]
	public class Fa_Cly_Misc : iCustId
	{
		private long mCust_Id = -1;
		private int mYear_CN = 1;
		private string mCo_Name = "";
		private string mCo_Dsgntn = "";
		private int mPL_Headg = 1;
		private int mNote_Line_YN = 1;
		private string mCA_Name = "";
		private string mCA_Dsgntn = "";
		private string mCA_MmbrShip_No = "";
		private string mSign_Person = "";
		private string mSign_Place = "";
		/// <summary>
		/// Starts at UtilsDate.DateBad instead of a real date, and keeps that value until a signing
		/// date is set.
		/// </summary>
		private DateTime mSign_Date = UtilsDate.DateBad;

		public Fa_Cly_Misc() { }

		/// <summary>
		/// Cust_Id and Year_CN are the whole key, so each client has at most one such row per year.
		/// </summary>
		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

		[Data(1), Column(Key = true, NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }

		[Data(100, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Co_Name { get { return mCo_Name; } set { mCo_Name = value; } }

		[Data(50, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Co_Dsgntn { get { return mCo_Dsgntn; } set { mCo_Dsgntn = value; } }

		/// <summary>PL_Hdg value: 1 trading and P&amp;L, 2 P&amp;L, 3 income and expenditure</summary>
		[Data(1, NullValue = 1), Column(NotNull = false)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int PL_Headg { get { return mPL_Headg; } set { mPL_Headg = value; } }

		/// <summary>2 prints the notes line under the accounts</summary>
		[Data(1, NullValue = 1), Column(NotNull = false)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Note_Line_YN { get { return mNote_Line_YN; } set { mNote_Line_YN = value; } }

		[Data(100, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string CA_Name { get { return mCA_Name; } set { mCA_Name = value; } }

		[Data(50, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string CA_Dsgntn { get { return mCA_Dsgntn; } set { mCA_Dsgntn = value; } }

		[Data(20, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string CA_MmbrShip_No { get { return mCA_MmbrShip_No; } set { mCA_MmbrShip_No = value; } }

		[Data(100, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Sign_Person { get { return mSign_Person; } set { mSign_Person = value; } }

		[Data(50, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Sign_Place { get { return mSign_Place; } set { mSign_Place = value; } }

		/// <summary>
		/// The Data attribute gives no size, and no control attribute sits here; screens edit the
		/// date through Sign_Date_Str.
		/// </summary>
		[Data, Column(NotNull = false)]
		public DateTime Sign_Date { get { return mSign_Date; } set { mSign_Date = value; } }

		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Sign_Date_Str
		{
			// Both directions go through UtilsDate on the same field. Text typed into the box
			// replaces the stored date, and the box shows whatever the date holds, DateBad
			// included, as DateToString formats it.
			get { return UtilsDate.DateToString(mSign_Date); }
			set { mSign_Date = UtilsDate.StringToDate(value); }
		}
	}

	/// <summary>
	/// A group of accounts in a client's books, copied from Fa_Mst_Group. Grp_Catgory is a GroupTypes
	/// value. FaClyAccColl is filled on the client side with the group's accounts.
	/// </summary>
	[Serializable]
	[Table(typeof(IT0910), Name = "Fa_Cly_Group")]
	public class Fa_Cly_Group : iCustId
	{
		private long mFa_Grp_Id = -1;
		private long mCust_Id = -1;
		private int mYear_CN = 1;
		private string mGrp_Name = "";
		private int mGrp_Catgory = 1;
		/// <summary>
		/// Created with the group and exposed without a setter, so callers fill this one collection
		/// rather than replacing it; a new group's collection starts empty.
		/// </summary>
		private FaClyAccColl mFaClyAccColl = new FaClyAccColl();

		public Fa_Cly_Group() { }

		/// <summary>
		/// Only Fa_Grp_Id is the key here, auto-incremented. Cust_Id and Year_CN are plain required
		/// columns, so the groups of every client share one id sequence.
		/// </summary>
		[Data(20), Column(Key = true, NotNull = true, AutoIncrement = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Fa_Grp_Id { get { return mFa_Grp_Id; } set { mFa_Grp_Id = value; } }

		[Data(20, NullValue = -1L), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

		[Data(1), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }

		[Data(50), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Grp_Name { get { return mGrp_Name; } set { mGrp_Name = value; } }

		[Data(1), Column(NotNull = true)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Grp_Catgory { get { return mGrp_Catgory; } set { mGrp_Catgory = value; } }

		/// <summary>Accounts of this group (not stored)</summary>
		public FaClyAccColl FaClyAccColl { get { return mFaClyAccColl; } }

		/// <summary>Groups by id.</summary>
		public static Dictionary<long, Fa_Cly_Group> Dictionary(Fa_Cly_Group[] pGroups)
		{
			Dictionary<long, Fa_Cly_Group> lDic = new Dictionary<long, Fa_Cly_Group>();
			foreach (Fa_Cly_Group lGrp in pGroups)
			{
				// The indexer is used instead of Add, so a repeated id keeps the last group
				// instead of throwing. An empty array gives an empty dictionary, and a null one
				// throws in the foreach.
				lDic[lGrp.Fa_Grp_Id] = lGrp;
			}
			return lDic;
		}

		/// <summary>
		/// One collection per GroupTypes.GrpTypeVal entry, in that order; a group of an unknown
		/// category is left out.
		/// </summary>
		public static FaClyGroupColl[] Classify(Fa_Cly_Group[] pGroups)
		{
			// One slot per known category, each with its own empty collection, so a category
			// without groups yields an empty collection and never null.
			FaClyGroupColl[] lColls = new FaClyGroupColl[GroupTypes.GrpTypeVal.Length];
			for (int i = 0; i < lColls.Length; i++)
			{
				lColls[i] = new FaClyGroupColl();
			}
			foreach (Fa_Cly_Group lGrp in pGroups)
			{
				// The slot is the category's position in GrpTypeVal, not the value itself. With a
				// GrpTypeVal of 1 to 8, category 5 goes to slot 4, and a category not listed gives
				// -1 and is skipped.
				int lIdx = Array.IndexOf(GroupTypes.GrpTypeVal, lGrp.Grp_Catgory);
				if (lIdx >= 0) lColls[lIdx].Add(lGrp);
			}
			return lColls;
		}
	}

	/// <summary>
	/// A ledger account of a client for one year. Balances are debit-positive: ClosingBalance is
	/// Opng_Bal + DrTotal - CrTotal, where the totals and FaClyTransColl are worked out on the client.
	/// </summary>
	[Serializable]
	[Table(typeof(IT0910), Name = "Fa_Cly_Acc")]
	public class Fa_Cly_Acc : iCustId
	{
		private long mAcc_Code = -1;
		private long mCust_Id = -1;
		private int mYear_CN = 1;
		/// <summary>
		/// Points at a Fa_Cly_Group by its Fa_Grp_Id; GetCategPrefixWithName resolves it through
		/// the dictionary from Fa_Cly_Group.Dictionary.
		/// </summary>
		private long mFa_Grp_Id = -1;
		/// <summary>
		/// -1 is also its NullValue; the full constructor sets it to the account's own code.
		/// </summary>
		private long mSmry_Code = -1;
		private string mAcc_Name = "";
		private string mAcc_Addrs = "";
		private string mAcc_Pan = "";
		private int mAcc_Order = 0;
		private int mAcc_Type = 10;
		private double mOpng_Bal = 0;
		private double mPrvs_Bal = 0;
		private double mProfit_Ratio = 0;
		private int mAcc_Actv = 1;
		/// <summary>
		/// An account starts tied to no income-tax item, marked by "NIL" as in the template
		/// accounts.
		/// </summary>
		private string mP_Fix_Cd = "NIL";
		private double mDrTotal = 0;
		private double mCrTotal = 0;
		private FaClyTransColl mFaClyTransColl = new FaClyTransColl();

		public Fa_Cly_Acc() { }
		/// <summary>
		/// Copies every stored column from the arguments; DrTotal, CrTotal and the voucher
		/// collection keep their empty starting values.
		/// </summary>
		public Fa_Cly_Acc(long pCust_Id, int pYear_CN, long pFa_Grp_Id, long pAcc_Code, string pAcc_Name, string pAcc_Addrs,
			string pAcc_Pan, int pAcc_Order, int pAcc_Type, double pOpng_Bal, double pPrvs_Bal, double pProfit_Ratio,
			int pAcc_Actv, string pP_Fix_Cd)
		{
			mCust_Id = pCust_Id;
			mYear_CN = pYear_CN;
			mFa_Grp_Id = pFa_Grp_Id;
			// The one code goes to both Acc_Code and Smry_Code, so a new account summarises under
			// itself until Smry_Code is changed.
			mAcc_Code = mSmry_Code = pAcc_Code;
			mAcc_Name = pAcc_Name;
			mAcc_Addrs = pAcc_Addrs;
			mAcc_Pan = pAcc_Pan;
			mAcc_Order = pAcc_Order;
			mAcc_Type = pAcc_Type;
			mOpng_Bal = pOpng_Bal;
			mPrvs_Bal = pPrvs_Bal;
			mProfit_Ratio = pProfit_Ratio;
			mAcc_Actv = pAcc_Actv;
			mP_Fix_Cd = pP_Fix_Cd;
		}

		[Data(20), Column(Key = true, NotNull = true, AutoIncrement = true)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Acc_Code { get { return mAcc_Code; } set { mAcc_Code = value; } }

		[Data(20, NullValue = -1L), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

		[Data(1), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }

		/// <summary>
		/// Restrict on delete stops a group from being removed while any account still belongs to
		/// it.
		/// </summary>
		[Data(20), Column(NotNull = true)]
		[Reference(typeof(Fa_Cly_Group), Update = RefUpdate.NoAction, Delete = RefDelete.Restrict)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Fa_Grp_Id { get { return mFa_Grp_Id; } set { mFa_Grp_Id = value; } }

		/// <summary>Account the entries are summarised under; the account itself unless set</summary>
		[Data(20, NullValue = -1L), Column(NotNull = false)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Smry_Code { get { return mSmry_Code; } set { mSmry_Code = value; } }

		[Data(100), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Acc_Name { get { return mAcc_Name; } set { mAcc_Name = value; } }

		[Data(250, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Acc_Addrs { get { return mAcc_Addrs; } set { mAcc_Addrs = value; } }

		[Data(10, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Acc_Pan { get { return mAcc_Pan; } set { mAcc_Pan = value; } }

		/// <summary>Place of the account within its group</summary>
		[Data(4, NullValue = 0), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Acc_Order { get { return mAcc_Order; } set { mAcc_Order = value; } }

		/// <summary>AccountTypes value</summary>
		[Data(2, NullValue = 10), Column(NotNull = false)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Acc_Type { get { return mAcc_Type; } set { mAcc_Type = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double Opng_Bal { get { return mOpng_Bal; } set { mOpng_Bal = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double Prvs_Bal { get { return mPrvs_Bal; } set { mPrvs_Bal = value; } }

		/// <summary>
		/// Two decimals in six digits, the share in per cent; the template seeds 100 for type-1
		/// accounts and 0 for the rest.
		/// </summary>
		[Data(6, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double Profit_Ratio { get { return mProfit_Ratio; } set { mProfit_Ratio = value; } }

		/// <summary>1 while the account is in use</summary>
		[Data(1, NullValue = 1), Column(NotNull = false)]
		[CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Acc_Actv { get { return mAcc_Actv; } set { mAcc_Actv = value; } }

		[Data(20, NullValue = "NIL"), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }

		#region worked out on the client (not stored)
		/// <summary>
		/// Both start at 0 and have no column attributes. They must be summed from the vouchers
		/// before ClosingBalance is read, or it just repeats Opng_Bal.
		/// </summary>
		public double DrTotal { get { return mDrTotal; } set { mDrTotal = value; } }
		public double CrTotal { get { return mCrTotal; } set { mCrTotal = value; } }
		/// <summary>
		/// Debit-positive: Opng_Bal 5000 with DrTotal 2000 and CrTotal 8000 gives -1000, a credit
		/// balance of 1000.
		/// </summary>
		public double ClosingBalance { get { return mOpng_Bal + mDrTotal - mCrTotal; } }
		/// <summary>
		/// Drops the sign, so the 1000 above comes back with no side; callers read ClosingBalance
		/// to tell debit from credit.
		/// </summary>
		public double ClosingBalanceAbs { get { return Math.Abs(ClosingBalance); } }
		/// <summary>
		/// The same sign-dropping for the opening balance: -3000 and 3000 both give 3000.
		/// </summary>
		public double OpeningBalAbs { get { return Math.Abs(mOpng_Bal); } }
		/// <summary>Vouchers that touch this account in the period</summary>
		public FaClyTransColl FaClyTransColl { get { return mFaClyTransColl; } }
		#endregion

		/// <summary>The name followed by the short category of its group, e.g. "Rent - PE".</summary>
		public string GetCategPrefixWithName(Dictionary<long, Fa_Cly_Group> pGroups)
		{
			Fa_Cly_Group lGrp = null;
			// A group id missing from the dictionary and a category not found in GrpTypeVal both
			// give -1, and then the bare name is returned.
			int lIdx = pGroups.TryGetValue(mFa_Grp_Id, out lGrp) ? Array.IndexOf(GroupTypes.GrpTypeVal, lGrp.Grp_Catgory) : -1;
			// GrpTypeDescShort is read at the position found in GrpTypeVal, so the two arrays must
			// stay in the same order and length.
			return lIdx < 0 ? mAcc_Name : mAcc_Name + " - " + GroupTypes.GrpTypeDescShort[lIdx];
		}
	}

	/// <summary>
	/// Depreciation of one asset account for a year. Dpr_Rate is a percentage; the amounts are as
	/// entered in the depreciation chart.
	/// </summary>
	[Serializable]
	[Table(typeof(IT0910), Name = "Fa_Cly_DprMn")]
	public class Fa_Cly_DprMn : iCustId
	{
		/// <summary>
		/// Cust_Id, Year_CN and Acc_Code are the key, so an asset account has at most one
		/// depreciation row per client and year.
		/// </summary>
		private long mCust_Id = -1;
		private int mYear_CN = 1;
		private long mAcc_Code = -1;
		private int mDpr_Method = 1;
		/// <summary>
		/// A percentage held with two decimals.
		/// </summary>
		private double mDpr_Rate = 0;
		private double mDpr_Opng = 0;
		private double mDpr_Add_B4S = 0;
		private double mDpr_Add_AfS = 0;
		private double mDpr_Dedtns = 0;
		private double mDpr_UpTo31_3 = 0;
		private double mDpr_WrtnBakInYr = 0;
		private double mNet_PrvsYr = 0;

		public Fa_Cly_DprMn() { }

		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

		[Data(1), Column(Key = true, NotNull = true)]
		public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }

		/// <summary>
		/// Cascade on delete removes these rows along with their account, unlike the Restrict that
		/// guards groups.
		/// </summary>
		[Data(20), Column(Key = true, NotNull = true)]
		[Reference(typeof(Fa_Cly_Acc), Update = RefUpdate.NoAction, Delete = RefDelete.Cascade)]
		public long Acc_Code { get { return mAcc_Code; } set { mAcc_Code = value; } }

		/// <summary>1 written down value, 2 straight line</summary>
		[Data(1, NullValue = 1), Column(NotNull = false)]
		public int Dpr_Method { get { return mDpr_Method; } set { mDpr_Method = value; } }

		[Data(6, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double Dpr_Rate { get { return mDpr_Rate; } set { mDpr_Rate = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double Dpr_Opng { get { return mDpr_Opng; } set { mDpr_Opng = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double Dpr_Add_B4S { get { return mDpr_Add_B4S; } set { mDpr_Add_B4S = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double Dpr_Add_AfS { get { return mDpr_Add_AfS; } set { mDpr_Add_AfS = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double Dpr_Dedtns { get { return mDpr_Dedtns; } set { mDpr_Dedtns = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double Dpr_UpTo31_3 { get { return mDpr_UpTo31_3; } set { mDpr_UpTo31_3 = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double Dpr_WrtnBakInYr { get { return mDpr_WrtnBakInYr; } set { mDpr_WrtnBakInYr = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double Net_PrvsYr { get { return mNet_PrvsYr; } set { mNet_PrvsYr = value; } }

		/// <summary>A row is kept only when an account is chosen</summary>
		public bool IsValidRow { get { return mAcc_Code != -1; } }
	}
}
