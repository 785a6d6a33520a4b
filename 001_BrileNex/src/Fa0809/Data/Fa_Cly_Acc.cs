/*
 * Declares the accounting tables of the IT0809 schema: each client's books per year slot, the
 * accounts in them, and the office's standard groups and accounts, plus FaItItem, an in-memory
 * voucher line. Client accounts hang off Fa_Cly_Misc through its two-part key. Standard accounts
 * carry P_Fix_Cd, so their amounts can be handed to the income-tax side as FaItItem values.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.ITax0809.Data;

namespace BrileNex.Fa0809.Data
{
	/// <summary>
	/// The books of a client for a year (Year_CN 1 current, 2 next): the name they are kept in.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Fa_Cly_Misc")]
	public class Fa_Cly_Misc
	{
		private long mCust_Id = -1L;
		/// <summary>
		/// Year_CN starts at 1 and forms the key with Cust_Id, so a client has one books row per
		/// year slot.
		/// </summary>
		private int mYear_CN = 1;
		private string mCo_Name = "";

		/// <summary>
		/// Deleting or re-keying the client in Mst_Cly_Off cascades into this row, and from here
		/// into Fa_Cly_Acc.
		/// </summary>
		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
		[Data(1, NullValue = 0), Column(Key = true, NotNull = true)]
		public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }
		[Data(60, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Co_Name { get { return mCo_Name; } set { mCo_Name = value; } }
	}

	/// <summary>
	/// An account in a client's books, under an accounts group (Fa_Grp_Id).
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Fa_Cly_Acc")]
	public class Fa_Cly_Acc
	{
		private long mAcc_Code = -1L;
		private long mCust_Id = -1L;
		private int mYear_CN = 1;
		private long mFa_Grp_Id = -1L;
		private string mAcc_Name = "";
		private int mAcc_Type = 0;
		private double mOpng_Bal = 0;
		private double mPrvs_Bal = 0;

		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true, AutoIncrement = true)]
		public long Acc_Code { get { return mAcc_Code; } set { mAcc_Code = value; } }
		/// <summary>
		/// Cust_Id and Year_CN each refer to Fa_Cly_Misc and together match its two-column key, so
		/// an account can only sit in books that exist and is removed along with them.
		/// </summary>
		[Data(20, NullValue = -1L), Column(NotNull = true), Reference(typeof(Fa_Cly_Misc), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
		[Data(1, NullValue = 0), Column(NotNull = true), Reference(typeof(Fa_Cly_Misc), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }
		/// <summary>
		/// The group column has no Reference attribute, so the database does not check it against
		/// Fa_Mst_Group; -1 means no group.
		/// </summary>
		[Data(20, NullValue = -1L), Column(NotNull = false)]
		public long Fa_Grp_Id { get { return mFa_Grp_Id; } set { mFa_Grp_Id = value; } }
		[Data(60, NullValue = ""), Column(NotNull = true), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Acc_Name { get { return mAcc_Name; } set { mAcc_Name = value; } }
		[Data(2, NullValue = 0), Column(NotNull = false)]
		public int Acc_Type { get { return mAcc_Type; } set { mAcc_Type = value; } }
		/// <summary>
		/// Opng_Bal is bound to a text box; Prvs_Bal carries no TextBox attribute.
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public double Opng_Bal { get { return mOpng_Bal; } set { mOpng_Bal = value; } }
		[Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false)]
		public double Prvs_Bal { get { return mPrvs_Bal; } set { mPrvs_Bal = value; } }
	}

	/// <summary>
	/// A standard accounts group of the office.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Fa_Mst_Group")]
	public class Fa_Mst_Group
	{
		private long mFa_Grp_Id = -1L;
		private string mGrp_Name = "";

		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true, AutoIncrement = true)]
		public long Fa_Grp_Id { get { return mFa_Grp_Id; } set { mFa_Grp_Id = value; } }
		[Data(60, NullValue = ""), Column(NotNull = true), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Grp_Name { get { return mGrp_Name; } set { mGrp_Name = value; } }
	}

	/// <summary>
	/// A standard account of the office, under a standard group; P_Fix_Cd ties it to the income-tax item it feeds.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Fa_Mst_Acc")]
	public class Fa_Mst_Acc
	{
		private long mAcc_Code = -1L;
		private long mFa_Grp_Id = -1L;
		private string mAcc_Name = "";
		private string mP_Fix_Cd = "";

		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true, AutoIncrement = true)]
		public long Acc_Code { get { return mAcc_Code; } set { mAcc_Code = value; } }
		/// <summary>
		/// Unlike a client account, a standard account's group is enforced, and deleting a group
		/// deletes its standard accounts.
		/// </summary>
		[Data(20, NullValue = -1L), Column(NotNull = true), Reference(typeof(Fa_Mst_Group), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public long Fa_Grp_Id { get { return mFa_Grp_Id; } set { mFa_Grp_Id = value; } }
		[Data(60, NullValue = ""), Column(NotNull = true), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Acc_Name { get { return mAcc_Name; } set { mAcc_Name = value; } }
		/// <summary>
		/// Empty both by default and when the column is null.
		/// </summary>
		[Data(20, NullValue = ""), Column(NotNull = false)]
		public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }
	}

	/// <summary>
	/// A voucher line as the income-tax side takes it: text, amount, item (P_Fix_Cd) and debit/credit.
	/// </summary>
	[Serializable]
	public class FaItItem
	{
		private string mDesc;
		private double mAmount;
		private string mPFixCd;
		private int mDr_Cr;

		/// <summary>
		/// Copies the four values as given, without checks; the class has no setters, so a line
		/// cannot change after it is built.
		/// </summary>
		public FaItItem(string pDesc, double pAmount, string pPFixCd, int pDr_Cr)
		{
			mDesc = pDesc;
			mAmount = pAmount;
			mPFixCd = pPFixCd;
			mDr_Cr = pDr_Cr;
		}

		public string Desc { get { return mDesc; } }
		public double Amount { get { return mAmount; } }
		public string PFixCd { get { return mPFixCd; } }
		public int Dr_Cr { get { return mDr_Cr; } }
	}
}
