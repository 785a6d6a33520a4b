/*
 * Holds one receipt, keyed by company, financial year and receipt number. SrvcBylgDb.RcptSave
 * gives a receipt numbered 0 the next number for its company and year, then updates or inserts it
 * by that key. RcptsColl and AdjColl tie adjustments to receipts by comparing RcptKey strings, so
 * the key is only final once the number is set. The *_Str properties convert dates to and from
 * text through UtilsDate, and PayModeChq presents Pay_Mode to a check box. The group and name
 * fields carry no Data or Column attribute.
 */
using System;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using tattva2;
using tattva2.forms;
using tattva2.sql;

namespace BrileNex.Billg0910.Data
{
	[Serializable()]
	[TableAttribute(typeof(IT0910), Name = "Rcpt_Mn")]
	[Migration(typeof(BrileNex.Billg0809.Data.Rcpt_Mn))]
	public class Rcpt_Mn :
		iCustDetails, iCustId
	{
		public Rcpt_Mn()
		{
		}

		/// <summary>Values of Pay_Mode</summary>
		public enum RcptPayModes
		{
			/// <summary>
			/// Pay_Mode starts at 1, which is cash.
			/// </summary>
			ByCash = 1,
			ByChq = 2
		}

		long mCo_Ctr = (long)-1;
		/// <summary>
		/// The setter replaces a zero year with this 2008 default, so a receipt never keeps year 0.
		/// </summary>
		int mRFin_Yr = 2008;
		int mRcpt_No = 0;
		long mCust_Id = (long)-1;
		DateTime mRcpt_Dt = DateTime.Today;
		double mRcpt_Amt = (double)0;
		int mPay_Mode = 1;
		string mChq_No = "";
		/// <summary>
		/// The cheque date starts at UtilsDate.DateBad until a real date is set.
		/// </summary>
		DateTime mChq_Dt = UtilsDate.DateBad;
		string mBnk_Nm = "";
		string mRemarks = "";

		[Data(20), Column(Key = true)]
		[Reference(typeof(Mst_Byl_Co),
			 Update = RefUpdate.NoAction, Delete = RefDelete.NoAction)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Co_Ctr {
			get { return mCo_Ctr; }
			set { mCo_Ctr = value; }
		}

		[Data(4), Column(Key = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int RFin_Yr {
			get { return mRFin_Yr; }
			set { mRFin_Yr = value == 0 ? 2008 : value; }
		}
		public string RFin_Yr_Str
		{
			get
			{
				// Appends the last two digits of the next year, so 2009 gives "2009-10".
				// Substring(2,2) needs that next year to have at least four digits, otherwise it
				// throws.
				string nextYr = (mRFin_Yr + 1).ToString().Substring(2,2);
				return mRFin_Yr.ToString() + "-" + nextYr;
			}
		}

		[Data(5), Column(Key = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Rcpt_No {
			get { return mRcpt_No; }
			set { mRcpt_No = value; }
		}

		[Data(20), Column(NotNull = true)]
		[Reference(typeof(Mst_Cly_Off),
			 Update = RefUpdate.NoAction, Delete = RefDelete.NoAction)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Cust_Id {
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		[Data, Column(NotNull = true)]
		public DateTime Rcpt_Dt {
			get { return mRcpt_Dt; }
			set { mRcpt_Dt = value; }
		}
		/// <summary>
		/// Rcpt_Dt_Str is marked MigrationIgnore and only converts Rcpt_Dt to and from text.
		/// Setting it replaces Rcpt_Dt with whatever UtilsDate.StringToDate returns.
		/// </summary>
		[MigrationIgnore]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Rcpt_Dt_Str
		{
			get
			{
				return UtilsDate.DateToString(this.Rcpt_Dt);
			}
			set
			{
				Rcpt_Dt = UtilsDate.StringToDate(value);
			}
		}

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double Rcpt_Amt {
			get { return mRcpt_Amt; }
			set { mRcpt_Amt = value; }
		}

		[Data(1), Column(NotNull = true)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Pay_Mode {
			get { return mPay_Mode; }
			set { mPay_Mode = value; }
		}

		[Data(7, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Chq_No {
			get { return mChq_No; }
			set { mChq_No = value; }
		}

		[Data, Column(NotNull = false)]
		public DateTime Chq_Dt {
			get { return mChq_Dt; }
			set { mChq_Dt = value; }
		}
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		[MigrationIgnore]
		public string Chq_Dt_Str
		{
			get
			{
				return UtilsDate.DateToString(this.Chq_Dt);
			}
			set
			{
				Chq_Dt = UtilsDate.StringToDate(value);
			}
		}

		[Data(40, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Bnk_Nm {
			get { return mBnk_Nm; }
			set { mBnk_Nm = value; }
		}

		[Data(140, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Remarks {
			get { return mRemarks; }
			set { mRemarks = value; }
		}

		/// <summary>
		/// The in-memory default is -1, while a stored null reads back as 0.
		/// </summary>
		long mBnk_Cd = (long)-1;
		[Data(11, NullValue = 0), Column(NotNull = false)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Bnk_Cd {
			get { return mBnk_Cd; }
			set { mBnk_Cd = value; }
		}

		string mCust_Cd = "";
		[Data(7, NullValue = "")]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Cust_Cd {
			get { return mCust_Cd; }
			set { mCust_Cd = value; }
		}

		[CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
		public bool PayModeChq
		{
			get
			{
				// Only mode 2 (ByChq) shows as checked. Unchecking always writes 1 (ByCash),
				// whatever the mode was before.
				return Pay_Mode == 2;
			}
			set
			{
				Pay_Mode = value ? 2 : 1;
			}
		}

        /// <summary>
        /// For example, company 3, year 2009, number 12 gives "3:2009:12". AdjSave uses this string
        /// to delete each receipt's stored adjustments only once.
        /// </summary>
        public string RcptKey {
            get
            {
				return this.Co_Ctr + ":" + this.RFin_Yr + ":" + this.Rcpt_No;
            }
        }

		long mGrpId = -1;
		public long Grp_Id
		{
			get { return mGrpId; }
			set { mGrpId = value; }
		}

		string mGrpCode = string.Empty;
		public string Grp_Code
		{
			get { return mGrpCode; }
			set { mGrpCode = value; }
		}
		string mGrpName = string.Empty;
		public string Grp_Name
		{
			get { return mGrpName; }
			set { mGrpName = value; }
		}
		string mCustNm = "";
		public string Cust_Nm
		{
            get { return mCustNm; }
			set { mCustNm = value; }
        }

		string mFullName = "";
		public string FullName
		{
			get { return mFullName; }
		}
	}
	//class
}
//namespace
