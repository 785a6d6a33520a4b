/*
 * A bill header row keyed by company, financial year, series and number, with its customer, date
 * and stored totals. From those it works out the service tax and both cesses, the net amount, and
 * the balance after set-offs, and builds the texts of the bill number and financial year for
 * screens and print. The attributes map it to the table Bill_Mn and mark it for migration from
 * last year's Bill_Mn type.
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
	[TableAttribute(typeof(IT0910), Name = "Bill_Mn")]
	[Migration(typeof(BrileNex.Billg0809.Data.Bill_Mn))]
	public class Bill_Mn :
		iCustDetails, iCustId
	{
		public Bill_Mn()
		{
		}

		long mCo_Ctr = (long)-1;
		int mBl_Fin_Yr = 2008;
		string mBl_Srl = "A";
		int mBl_No = 0;
		string mBl_Pfx = "";
		long mCust_Id = (long)-1;
		DateTime mBl_Dt = DateTime.Today;
		double mTot_Bl = (double)0;
		double mTot_STx = (double)0;
		double mSTx_Pc = (double)0;
		double mTot_EduCs = (double)0;
		double mEduCs_Pc = (double)0;
		double mEduCs_Pc2 = (double)0;
		double mTot_EduCs2 = (double)0;
		string mPrefix = "";
		string mSufix = "";

		/// <summary>
		/// One of the four key columns (Co_Ctr, Bl_Fin_Yr, Bl_Srl, Bl_No) that BillMainKey also
		/// joins.
		/// </summary>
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
		public int Bl_Fin_Yr {
			get { return mBl_Fin_Yr; }
			// A 0 read or bound in becomes 2008, so the year texts below always have a year to
			// cut.
			set { mBl_Fin_Yr = value == 0 ? 2008 : value; }
		}

		[Data(1), Column(Key = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Bl_Srl {
			get { return mBl_Srl; }
			set { mBl_Srl = value; }
		}

		[Data(5), Column(Key = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Bl_No {
			get { return mBl_No; }
			set { mBl_No = value; }
		}

		[Data(6), Column]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Bl_Pfx {
			get { return mBl_Pfx; }
			set { mBl_Pfx = value; }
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
		public DateTime Bl_Dt {
			get { return mBl_Dt; }
			set { mBl_Dt = value; }
		}
		/// <summary>
		/// Text form of Bl_Dt for the date box, not migrated. Unreadable text stores DateBad, and
		/// the getter then gives an empty string.
		/// </summary>
		[MigrationIgnore]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Bl_Dt_Str {
			get
			{
				return UtilsDate.DateToString(this.Bl_Dt);
			}
			set
			{
				Bl_Dt = UtilsDate.StringToDate(value);
			}
		}

		[Data(15, Decimals = 2), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double Tot_Bl {
			get { return mTot_Bl; }
			set { mTot_Bl = value; }
		}

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double Tot_STx {
			get { return mTot_STx; }
			set { mTot_STx = value; }
		}

		[Data(5, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double STx_Pc {
			get { return mSTx_Pc; }
			set { mSTx_Pc = value; }
		}

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double Tot_EduCs {
			get { return mTot_EduCs; }
			set { mTot_EduCs = value; }
		}

		[Data(5, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double EduCs_Pc {
			get { return mEduCs_Pc; }
			set { mEduCs_Pc = value; }
		}
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		[Data(5, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		public double EduCs_Pc2 {
			get { return mEduCs_Pc2; }
			set { mEduCs_Pc2 = value; }
		}

		[Data(15, Decimals = 2, NullValue = 0.0), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double Tot_EduCs2 {
			get { return mTot_EduCs2; }
			set { mTot_EduCs2 = value; }
		}

		[Data(6, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Prefix {
			get { return mPrefix; }
			set { mPrefix = value; }
		}

		[Data(6, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Sufix {
			get { return mSufix; }
			set { mSufix = value; }
		}

		public string Bl_Fin_Yr_Str {
			get
			{
				// The year must have four digits for Substring(2, 2): 2008 gives "2008-09".
				string nextYr = (mBl_Fin_Yr + 1).ToString().Substring(2,2);
				return mBl_Fin_Yr.ToString() + "-" + nextYr;
			}
		}

		public string Bl_ShortFinYr
		{
			get
			{
				// 2008 gives "08-09".
				string currYr = mBl_Fin_Yr.ToString().Substring(2, 2);
				string nextYr = (mBl_Fin_Yr + 1).ToString().Substring(2, 2);
				return currYr + "-" + nextYr;
			}
		}

		public string Bl_BillNoFull
		{
			get
			{
				// With Bl_Pfx, Bl_Pfx leads and Prefix is left out: Pfx "K", Srl "A", No 12, Sufix
				// "/X" gives "K-A-12/X". Without it, Prefix is joined with no dash: Prefix "INV"
				// gives "INVA-12/X".
				return UtilsString.HasContent(Bl_Pfx) ?
					Pfx_Srl_BillNo + mSufix : mPrefix + Srl_BillNo + mSufix;
			}
		}

		public string Srl_BillNo
		{
			get
			{
				return Bl_Srl + "-" + Bl_No.ToString();
			}
		}

		public string Pfx_Srl_BillNo
		{
			get
			{
				return UtilsString.GiveNewStrIfValue(Bl_Pfx, "-") + Srl_BillNo;
			}
		}

		/// <summary>
		/// Tot_STx is taken as the part of Tot_Bl that service tax is reckoned on.
		/// </summary>
		public double BillAmtWoSTax
		{
			get
			{
				return Tot_Bl - Tot_STx;
			}
		}

		public double ServiceTax {
			get{
				// Base times rate, e.g. Tot_STx 1000 at STx_Pc 10 gives 100, then passed to
				// FormatHelper.Rounding with 0. EducCess and EducCessHghr below work the same way,
				// each on its own base and rate.
				return FormatHelper.Rounding((Tot_STx * STx_Pc) / 100, 0);
			}
		}

		public double EducCess
		{
			get
			{
				return FormatHelper.Rounding((Tot_EduCs * EduCs_Pc) / 100, 0);
			}
		}
		public double EducCessHghr
		{
			get
			{
				return FormatHelper.Rounding((Tot_EduCs2 * EduCs_Pc2) / 100, 0);
			}
		}

		public double STax_EdCss
		{
			get
			{
				return ServiceTax + EducCess + EducCessHghr;
			}
		}

		/// <summary>
		/// The taxes are added to the whole of Tot_Bl. For example, Tot_Bl 1000 with 100, 2 and 1
		/// of taxes gives 1103.
		/// </summary>
		public double Tot_Net {
			get {
				return Tot_Bl + ServiceTax + EducCess + EducCessHghr;
			}
		}

		/// <summary>
		/// Carries no Data or Column attribute, unlike the stored fields, so it holds only what the
		/// caller sets. Balance subtracts it from Tot_Net.
		/// </summary>
		double mTotalSetoff = (double)0;
		public double TotalSetoff
		{
			get { return mTotalSetoff; }
			set { mTotalSetoff = value; }
		}

		public double Balance
		{
			get { return Tot_Net - TotalSetoff; }
		}

		/// <summary>
		/// Cust_Cd and Cust_Nm carry Data but no Column attribute, unlike the table's columns
		/// above.
		/// </summary>
		string mCust_Cd = "";
		[Data(7, NullValue = "")]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Cust_Cd {
			get { return mCust_Cd; }
			set { mCust_Cd = value; }
		}

		string mCust_Nm = "";
		[Data(50, NullValue = "")]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Cust_Nm {
			get { return mCust_Nm; }
			set { mCust_Nm = value; }
		}

		/// <summary>
		/// Starts as an empty array, so a new bill has no other items without being null.
		/// </summary>
		Bill_Othr[] mOtherItems = new Bill_Othr[0];
		public Bill_Othr[] OtherItems
		{
			get { return mOtherItems; }
			set { mOtherItems = value; }
		}

        /// <summary>
        /// Joins the four key columns with colons, e.g. "5:2008:A:12".
        /// </summary>
        public string BillMainKey {
            get
            {
				return this.Co_Ctr + ":" + this.Bl_Fin_Yr + ":" +
					this.Bl_Srl + ":" + this.Bl_No;
            }
        }

		/// <summary>
		/// The group fields carry no attributes, and they start at -1 and empty strings.
		/// </summary>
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

		string mFullName = "";
		public string FullName
		{
			get { return mFullName; }
		}
	}
	//class
}
//namespace
