/*
 * Defines the stored rows behind billing's master data and receipt adjustments: billing companies,
 * categories of particulars, standard particulars, and the part of a receipt set against a bill.
 * Each class keeps one private field per property, and that field's starting value is what a new
 * row holds. The attributes on each property map it to a column of a table under IT0910 and, for
 * companies, to an edit control. BylRcpt_Adj joins a bill and a receipt of one company through a
 * six-column key and rebuilds their string keys, so adjustments can be matched to bills and
 * receipts in memory.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.forms;
using tattva2.sql;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.Billg0910.Data
{
	/// <summary>
	/// A billing company (the practice's firm that issues bills and receipts). Cust_Id is the
	/// client file whose books (Fa0910) take its bills and receipts, -1 when none; Cash_Merc is 1 for
	/// the cash basis and 2 for the mercantile basis of accounting.
	/// </summary>
	[Serializable]
	[Migration(typeof(BrileNex.Billg0809.Data.Mst_Byl_Co))]
	[Table(typeof(IT0910), Name = "Mst_Byl_Co")]
	public class Mst_Byl_Co
	{
		/// <summary>
		/// Starts at -1. Co_Ctr is the only key column and is auto-incremented, so the database,
		/// not the caller, gives a saved company its number.
		/// </summary>
		long mCo_Ctr = -1;
		long mCust_Id = -1;
		/// <summary>
		/// Co_Name is the one required text column. Every other text column here is optional and
		/// declares "" as its NullValue, the same value these fields start with.
		/// </summary>
		string mCo_Name = "";
		string mCo_Addr = "";
		string mCo_Tel = "";
		string mProfession = "";
		string mCategory = "";
		string mPan_No = "";
		string mSrvc_Tax_No = "";
		string mSrvc_Tax_Code = "";
		string mByl_Head = "";
		string mSign_Head = "";
		string mRem_Subj = "";
		string mPrefix = "";
		string mSufix = "";
		/// <summary>
		/// A new company starts on the cash basis, 1, which is also the NullValue of its column.
		/// </summary>
		int mCash_Merc = 1;

		public Mst_Byl_Co() { }

		[Data(20), Column(Key = true, NotNull = true, AutoIncrement = true)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Co_Ctr { get { return mCo_Ctr; } set { mCo_Ctr = value; } }

		/// <summary>
		/// Unlike Co_Ctr, this column may be null. Its NullValue is -1, the field's starting value,
		/// so a company with no linked client file holds -1.
		/// </summary>
		[Data(20, NullValue = -1L), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

		[Data(100), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Co_Name { get { return mCo_Name; } set { mCo_Name = value; } }

		[Data(250, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Co_Addr { get { return mCo_Addr; } set { mCo_Addr = value; } }

		[Data(50, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Co_Tel { get { return mCo_Tel; } set { mCo_Tel = value; } }

		[Data(100, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Profession { get { return mProfession; } set { mProfession = value; } }

		[Data(50, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Category { get { return mCategory; } set { mCategory = value; } }

		[Data(10, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Pan_No { get { return mPan_No; } set { mPan_No = value; } }

		[Data(20, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Srvc_Tax_No { get { return mSrvc_Tax_No; } set { mSrvc_Tax_No = value; } }

		[Data(20, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Srvc_Tax_Code { get { return mSrvc_Tax_Code; } set { mSrvc_Tax_Code = value; } }

		[Data(100, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Byl_Head { get { return mByl_Head; } set { mByl_Head = value; } }

		[Data(100, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Sign_Head { get { return mSign_Head; } set { mSign_Head = value; } }

		[Data(250, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Rem_Subj { get { return mRem_Subj; } set { mRem_Subj = value; } }

		[Data(6, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Prefix { get { return mPrefix; } set { mPrefix = value; } }

		[Data(6, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Sufix { get { return mSufix; } set { mSufix = value; } }

		/// <summary>
		/// Bound to a combo box, so the basis is chosen from a list instead of typed.
		/// </summary>
		[Data(1, NullValue = 1), Column(NotNull = false)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Cash_Merc { get { return mCash_Merc; } set { mCash_Merc = value; } }
	}

	/// <summary>A category of billing particulars (code up to 7 letters, in capitals).</summary>
	[Serializable]
	[Migration(typeof(BrileNex.Billg0809.Data.Mst_Byl_Catgory))]
	[Table(typeof(IT0910), Name = "Mst_Byl_Catgory")]
	public class Mst_Byl_Catgory
	{
		/// <summary>
		/// Catgory_Code is the key, so two categories cannot share a code. Mst_Byl_Partic.Bl_Categ
		/// declares the same size, 7.
		/// </summary>
		string mCatgory_Code = "";
		string mCatgory_Desc = "";
		/// <summary>
		/// Ctr only orders the list and is not part of the key, so two categories may hold the same
		/// place.
		/// </summary>
		int mCtr = 0;

		public Mst_Byl_Catgory() { }

		[Data(7), Column(Key = true, NotNull = true)]
		public string Catgory_Code { get { return mCatgory_Code; } set { mCatgory_Code = value; } }

		[Data(100), Column(NotNull = true)]
		public string Catgory_Desc { get { return mCatgory_Desc; } set { mCatgory_Desc = value; } }

		/// <summary>Place in the list</summary>
		[Data(4, NullValue = 0), Column(NotNull = false)]
		public int Ctr { get { return mCtr; } set { mCtr = value; } }
	}

	/// <summary>A standard particular (line) of a bill; Bl_STx_YN 2 (Yes) when service tax applies, else 1 (No).</summary>
	[Serializable]
	[Migration(typeof(BrileNex.Billg0809.Data.Mst_Byl_Partic))]
	[Table(typeof(IT0910), Name = "Mst_Byl_Partic")]
	public class Mst_Byl_Partic
	{
		/// <summary>
		/// Ctr is the key but, unlike Co_Ctr, is not auto-incremented, so each particular must be
		/// given a distinct number before it is saved.
		/// </summary>
		int mCtr = 0;
		string mBl_Desc = "";
		string mBl_Categ = "";
		int mBl_STx_YN = 1; // a new row starts at "No", a value of the screen's list

		public Mst_Byl_Partic() { }

		[Data(4), Column(Key = true, NotNull = true)]
		public int Ctr { get { return mCtr; } set { mCtr = value; } }

		[Data(240), Column(NotNull = true)]
		public string Bl_Desc { get { return mBl_Desc; } set { mBl_Desc = value; } }

		/// <summary>
		/// A particular may have no category: its column is nullable, with "" as the NullValue, the
		/// same as the field's start.
		/// </summary>
		[Data(7, NullValue = ""), Column(NotNull = false)]
		public string Bl_Categ { get { return mBl_Categ; } set { mBl_Categ = value; } }

		[Data(1, NullValue = 0), Column(NotNull = false)]
		public int Bl_STx_YN { get { return mBl_STx_YN; } set { mBl_STx_YN = value; } }
	}

	/// <summary>
	/// The part of a receipt set off against a bill of the same company: amount adjusted, the
	/// service tax and cesses it collects, and the TDS the client deducted.
	/// </summary>
	[Serializable]
	[Migration(typeof(BrileNex.Billg0809.Data.BylRcpt_Adj))]
	[Table(typeof(IT0910), Name = "BylRcpt_Adj")]
	public class BylRcpt_Adj
	{
		/// <summary>
		/// Co_Ctr, Bl_Fin_Yr, Bl_Srl, Bl_No, RFin_Yr and Rcpt_No form the key together. One bill
		/// can therefore be settled by several receipts and one receipt spread over several bills,
		/// but each bill and receipt pair appears only once.
		/// </summary>
		long mCo_Ctr = -1;
		int mBl_Fin_Yr = 2008;
		/// <summary>
		/// The bill series is a single character (Data size 1) and starts at "A".
		/// </summary>
		string mBl_Srl = "A";
		int mBl_No = 0;
		int mRFin_Yr = 2008;
		int mRcpt_No = 0;
		/// <summary>
		/// The five amounts are stored with two decimals and read 0 on a new row; all five feed
		/// RcptTotalWithTds.
		/// </summary>
		double mAdjstd_Amt = 0;
		double mS_Tx_Collctd = 0;
		double mEduCs_Collctd = 0;
		double mEduCsHghr_Collctd = 0;
		double mTds_Dedctd = 0;

		public BylRcpt_Adj() { }

		[Data(20), Column(Key = true, NotNull = true)]
		public long Co_Ctr { get { return mCo_Ctr; } set { mCo_Ctr = value; } }

		[Data(4), Column(Key = true, NotNull = true)]
		public int Bl_Fin_Yr { get { return mBl_Fin_Yr; } set { mBl_Fin_Yr = value; } }

		[Data(1), Column(Key = true, NotNull = true)]
		public string Bl_Srl { get { return mBl_Srl; } set { mBl_Srl = value; } }

		[Data(5), Column(Key = true, NotNull = true)]
		public int Bl_No { get { return mBl_No; } set { mBl_No = value; } }

		[Data(4), Column(Key = true, NotNull = true)]
		public int RFin_Yr { get { return mRFin_Yr; } set { mRFin_Yr = value; } }

		[Data(5), Column(Key = true, NotNull = true)]
		public int Rcpt_No { get { return mRcpt_No; } set { mRcpt_No = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double Adjstd_Amt { get { return mAdjstd_Amt; } set { mAdjstd_Amt = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double S_Tx_Collctd { get { return mS_Tx_Collctd; } set { mS_Tx_Collctd = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double EduCs_Collctd { get { return mEduCs_Collctd; } set { mEduCs_Collctd = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double EduCsHghr_Collctd { get { return mEduCsHghr_Collctd; } set { mEduCsHghr_Collctd = value; } }

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double Tds_Dedctd { get { return mTds_Dedctd; } set { mTds_Dedctd = value; } }

		/// <summary>Key of the bill, as Bill_Mn.BillMainKey</summary>
		public string BillMainKey { get { return mCo_Ctr + ":" + mBl_Fin_Yr + ":" + mBl_Srl + ":" + mBl_No; } }

		/// <summary>Key of the receipt, as Rcpt_Mn.RcptKey</summary>
		public string RcptKey { get { return mCo_Ctr + ":" + mRFin_Yr + ":" + mRcpt_No; } }

		/// <summary>What the adjustment settles of the bill: the receipt's amount and taxes adjusted, and the TDS</summary>
		public double RcptTotalWithTds
		{
			// Adds the five amounts with nothing subtracted. For example, 10000 adjusted, 1000
			// service tax, 20 and 10 in cesses and 1000 TDS settle 12030 of the bill, 1000 of it
			// being the TDS.
			get { return mAdjstd_Amt + mS_Tx_Collctd + mEduCs_Collctd + mEduCsHghr_Collctd + mTds_Dedctd; }
		}

		/// <summary>What the adjustment settles of the bill (as RcptTotalWithTds)</summary>
		public double BillsTotal { get { return RcptTotalWithTds; } }
	}
}
