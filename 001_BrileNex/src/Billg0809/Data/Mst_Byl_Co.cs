/*
 * Declares the billing tables of the IT0809 schema as serializable tattva2 records: the concerns
 * that issue bills, the categories and standard particulars bills draw on, and the rows that set
 * receipts against bills. Every column is a property over a private field whose starting value
 * equals the NullValue of its Data attribute. BylRcpt_Adj ties the pieces together: its key names
 * both a bill and a receipt of one concern, and it rebuilds the colon-joined keys the bill and
 * receipt classes use, so adjustments can be matched to them in memory.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.ITax0809.Data;

namespace BrileNex.Billg0809.Data
{
	/// <summary>
	/// A billing concern of the office: the name, heads and numbering its bills carry.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Mst_Byl_Co")]
	public class Mst_Byl_Co
	{
		/// <summary>
		/// -1 marks a concern not yet stored; the AutoIncrement key is given its real value on
		/// insert.
		/// </summary>
		private long mCo_Ctr = -1L;
		private long mCust_Id = -1L;
		private string mCo_Name = "", mCo_Addr = "", mCo_Tel = "", mPan_No = "", mCategory = "", mProfession = "";
		private string mPrefix = "", mSufix = "", mSign_Head = "", mByl_Head = "", mRem_Subj = "";
		private string mSrvc_Tax_No = "", mSrvc_Tax_Code = "";
		private int mCash_Merc = 0;

		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true, AutoIncrement = true)]
		public long Co_Ctr { get { return mCo_Ctr; } set { mCo_Ctr = value; } }
		/// <summary>
		/// Cust_Id is an optional column with no Reference attribute, so the database does not tie
		/// a concern to a client row.
		/// </summary>
		[Data(20, NullValue = -1L), Column(NotNull = false)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
		/// <summary>
		/// Co_Name is the only required text column of a concern; every other text may be left
		/// empty.
		/// </summary>
		[Data(60, NullValue = ""), Column(NotNull = true), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Co_Name { get { return mCo_Name; } set { mCo_Name = value; } }
		[Data(140, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Co_Addr { get { return mCo_Addr; } set { mCo_Addr = value; } }
		[Data(40, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Co_Tel { get { return mCo_Tel; } set { mCo_Tel = value; } }
		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Pan_No { get { return mPan_No; } set { mPan_No = value; } }
		[Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Category { get { return mCategory; } set { mCategory = value; } }
		[Data(40, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Profession { get { return mProfession; } set { mProfession = value; } }
		[Data(10, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Prefix { get { return mPrefix; } set { mPrefix = value; } }
		[Data(10, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Sufix { get { return mSufix; } set { mSufix = value; } }
		[Data(60, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Sign_Head { get { return mSign_Head; } set { mSign_Head = value; } }
		[Data(60, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Byl_Head { get { return mByl_Head; } set { mByl_Head = value; } }
		[Data(100, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Rem_Subj { get { return mRem_Subj; } set { mRem_Subj = value; } }
		[Data(30, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Srvc_Tax_No { get { return mSrvc_Tax_No; } set { mSrvc_Tax_No = value; } }
		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Srvc_Tax_Code { get { return mSrvc_Tax_Code; } set { mSrvc_Tax_Code = value; } }
		/// <summary>
		/// Cash_Merc is a one-digit integer edited through a combo box rather than a text box; 0 is
		/// both its start value and its NullValue.
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Cash_Merc { get { return mCash_Merc; } set { mCash_Merc = value; } }
	}

	/// <summary>
	/// A category of bill particulars.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Mst_Byl_Catgory")]
	public class Mst_Byl_Catgory
	{
		private string mCatgory_Code = "";
		private string mCatgory_Desc = "";

		/// <summary>
		/// The category code itself is the key, not an AutoIncrement number, so particulars refer
		/// to it by its text, and a change of code is cascaded to them through Bl_Categ.
		/// </summary>
		[Data(10, NullValue = ""), Column(Key = true, NotNull = true), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Catgory_Code { get { return mCatgory_Code; } set { mCatgory_Code = value; } }
		[Data(60, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Catgory_Desc { get { return mCatgory_Desc; } set { mCatgory_Desc = value; } }
	}

	/// <summary>
	/// A standard particular of a bill (a line of Bill_Othr takes its Ctr as Bl_Ctr).
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Mst_Byl_Partic")]
	public class Mst_Byl_Partic
	{
		/// <summary>
		/// -1 until stored; this AutoIncrement key is an int, unlike the long keys of the other
		/// tables here.
		/// </summary>
		private int mCtr = -1;
		private string mBl_Desc = "";
		private string mBl_Categ = "";
		private int mBl_STx_YN = 0;

		[Data(6, NullValue = -1), Column(Key = true, NotNull = true, AutoIncrement = true)]
		public int Ctr { get { return mCtr; } set { mCtr = value; } }
		[Data(150, NullValue = ""), Column(NotNull = true), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Bl_Desc { get { return mBl_Desc; } set { mBl_Desc = value; } }
		/// <summary>
		/// Refers to Mst_Byl_Catgory by code: a change of the code cascades into this column, while
		/// deleting a category that particulars still use is restricted.
		/// </summary>
		[Data(10, NullValue = ""), Column(NotNull = false), Reference(typeof(Mst_Byl_Catgory), Update = RefUpdate.Cascade, Delete = RefDelete.Restrict)]
		public string Bl_Categ { get { return mBl_Categ; } set { mBl_Categ = value; } }
		/// <summary>
		/// A one-digit flag column offered through a combo box, starting at 0.
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Bl_STx_YN { get { return mBl_STx_YN; } set { mBl_STx_YN = value; } }
	}

	/// <summary>
	/// The part of a receipt set against a bill, with the taxes collected and deducted on it.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "BylRcpt_Adj")]
	public class BylRcpt_Adj
	{
		/// <summary>
		/// The six fields before the amounts make up the key: concern, bill year, bill series and
		/// number, then receipt year and number. One receipt can therefore be set against several
		/// bills and one bill against several receipts, but each pair only once.
		/// </summary>
		private long mCo_Ctr = -1L;
		/// <summary>
		/// The key fields carry no NullValue, so a new row starts with year 2008, series "A" and
		/// numbers 0 until they are set.
		/// </summary>
		private int mBl_Fin_Yr = 2008;
		private string mBl_Srl = "A";
		private int mBl_No = 0;
		private int mRFin_Yr = 2008;
		private int mRcpt_No = 0;
		private double mAdjstd_Amt = 0, mS_Tx_Collctd = 0, mEduCs_Collctd = 0, mEduCsHghr_Collctd = 0, mTds_Dedctd = 0;

		/// <summary>
		/// Declared NoAction on update and delete, unlike the Cascade references elsewhere, so a
		/// change to a concern's Co_Ctr is not passed on to these rows.
		/// </summary>
		[Data(20), Column(Key = true), Reference(typeof(Mst_Byl_Co), Update = RefUpdate.NoAction, Delete = RefDelete.NoAction)]
		public long Co_Ctr { get { return mCo_Ctr; } set { mCo_Ctr = value; } }
		[Data(4), Column(Key = true)]
		public int Bl_Fin_Yr { get { return mBl_Fin_Yr; } set { mBl_Fin_Yr = value; } }
		[Data(2), Column(Key = true)]
		public string Bl_Srl { get { return mBl_Srl; } set { mBl_Srl = value; } }
		[Data(6), Column(Key = true)]
		public int Bl_No { get { return mBl_No; } set { mBl_No = value; } }
		[Data(4), Column(Key = true)]
		public int RFin_Yr { get { return mRFin_Yr; } set { mRFin_Yr = value; } }
		[Data(6), Column(Key = true)]
		public int Rcpt_No { get { return mRcpt_No; } set { mRcpt_No = value; } }
		/// <summary>
		/// Amounts are doubles in memory and declared with two decimals in the column; a null
		/// column comes back as 0.
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false)]
		public double Adjstd_Amt { get { return mAdjstd_Amt; } set { mAdjstd_Amt = value; } }
		[Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false)]
		public double S_Tx_Collctd { get { return mS_Tx_Collctd; } set { mS_Tx_Collctd = value; } }
		[Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false)]
		public double EduCs_Collctd { get { return mEduCs_Collctd; } set { mEduCs_Collctd = value; } }
		[Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false)]
		public double EduCsHghr_Collctd { get { return mEduCsHghr_Collctd; } set { mEduCsHghr_Collctd = value; } }
		[Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false)]
		public double Tds_Dedctd { get { return mTds_Dedctd; } set { mTds_Dedctd = value; } }

		/// <summary>Key of the bill, as Bill_Mn.BillMainKey gives it</summary>
		public string BillMainKey
		{
			// Joins concern, bill year, series and number with colons: Co_Ctr 3, year 2008, series
			// "A" and number 15 give "3:2008:A:15". The format has to stay in step with
			// Bill_Mn.BillMainKey, or adjustments no longer match their bills.
			get { return this.Co_Ctr + ":" + this.Bl_Fin_Yr + ":" + this.Bl_Srl + ":" + this.Bl_No; }
		}

		/// <summary>Key of the receipt, as Rcpt_Mn.RcptKey gives it</summary>
		public string RcptKey
		{
			// Uses the receipt's own year, not the bill year, and no series: Co_Ctr 3, RFin_Yr
			// 2009 and Rcpt_No 7 give "3:2009:7".
			get { return this.Co_Ctr + ":" + this.RFin_Yr + ":" + this.Rcpt_No; }
		}
	}
}
