/*
 * Declares the table records Anx_Tax_Pd_Ast and Fbt_Return_Filed, plus a field attribute that
 * carries a description, group and index. Anx_Tax_Pd_Ast is keyed by customer, Module, P_Fix_Cd
 * and Ctr. Its properties are tagged with three CSV set names, so one class serves several CSV
 * layouts, and four read-only totals are computed from the stored amounts on each read.
 * Fbt_Return_Filed is keyed by customer and Year_CN. In both classes the *_Str properties keep no
 * state and convert to and from their DateTime property through UtilsDate.
 */
using System;

using tattva2;
using tattva2.sql;
using tattva2.forms;
using tattva2.csv;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Data
{
	/// <summary>
	/// Rows of table Anx_Tax_Pd_Ast, identified by the four key columns Cust_Id, Module, P_Fix_Cd
	/// and Ctr. Several rows for one customer and module are therefore told apart by P_Fix_Cd and
	/// Ctr.
	/// </summary>
	[Serializable, Table(typeof(IT0910), Name = "Anx_Tax_Pd_Ast"), BrileNex.Apps0910.Data.Migration(typeof(BrileNex.ITax0809.Data.Anx_Tax_Pd_Ast))]
	public class Anx_Tax_Pd_Ast : System.ICloneable, BrileNex.Apps0910.Data.iCustId
	{
		/// <summary>
		/// Set names used in the CsvValueAttribute tags below. A property may belong to several
		/// sets, sometimes with a number for one set and none for another. For example, Rs_Tax has
		/// 1 for CsvTds and 8 for CsvTcs.
		/// </summary>
		public const string CsvTds = "CSV-Tds";
		public const string CsvTcs = "CSV-Tcs";
		public const string CsvTdsSal = "CSV-TdsSal";

		private long mCust_Id = -1; // bigint not null
		private int mModule = (int)eModules.AST_PRSNL; // the personal tax-paid rows (TDS added by the annexures too)
		private string mP_Fix_Cd = ""; // varchar(20) not null
		private int mCtr = 0; // int not null, default 0
		/// <summary>
		/// Starts at 2 while its NullValue is 0, so a new row already carries a non-null value
		/// here.
		/// </summary>
		private int mCo_NonCo = 2; // int not null
		private double mRs_Tax = 0;
		private double mRs_EduCss = 0;
		private double mRs_SurC = 0;
		private double mRs_Int = 0;
		private double mRs_Pnlty = 0;
		private double mRs_Othrs = 0;
		private string mChq_No = ""; // varchar(7) null
		private DateTime mChq_Dt = UtilsDate.DateBad; // datetime null
		private string mDrawn_On = ""; // varchar(50) NULL
		private string mPymnt_Rcvd_Bnk = ""; // varchar(50) NULL
		private string mPymnt_Rcvd_BnkBr = ""; // varchar(25) NULL
		private DateTime mChln_Dt = UtilsDate.DateBad; // datetime null
		private string mBnk_BSR_Cd = ""; // varchar(12) null
		private string mChln_SrlNo = ""; // varchar(10) null
		
		private string mTds_Code = ""; // char(5)
		private int mCopy_Rcvd_YN = 0; // smallint

		private string mDedctr_Name = ""; // varchar(50)
		private string mDedctr_Addrs = ""; // varchar(140)
		private string mDedctr_City = ""; // varchar(25)
		private int mDedctr_State = 0; // tinyint
		private string mDedctr_Pin = ""; // varchar(6)

		private string mTds_Acc_No = ""; // varchar(10);
		private DateTime mPymnt_Date = UtilsDate.DateBad; // datetime
		private double mAmt_Pd_Rcvd = 0; // decimal(15,2)
		private double mTax_Rate = 0;
		private double mSurc_Amt = 0;
		private double mECss_Amt = 0;
		private double mAmt_Allwd_Cr = 0;

		private string mArea_Cd = ""; // varchar(3)
		private string mAO_Type = ""; // varchar(2);
		private string mTds_Range = ""; // varchar(3)
		private string mTds_Ao_No = ""; // varchar(2);

		/// <summary>
		/// Leaves every field at its declared default: Cust_Id -1, the module constant, an empty
		/// P_Fix_Cd and Ctr 0.
		/// </summary>
		public Anx_Tax_Pd_Ast()
		{
		}

		/// <summary>
		/// Key column referencing Mst_Cly_Off with NoAction for both update and delete.
		/// Mst_Cly_Misc, by contrast, rejects updates and restricts deletes on the same reference.
		/// </summary>
		[DataAttribute(20, NullValue=-1L), TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never), Column(Key=true, NotNull=true), Reference(typeof(Mst_Cly_Off), Update = RefUpdate.NoAction, Delete = RefDelete.NoAction)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		[Column(Key = true, NotNull = true), DataAttribute(1, NullValue = 0), TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
		public int Module
		{
			get { return mModule; }
			set { mModule = value; }
		}

		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never), Column(Key=true, NotNull=true), DataAttribute(20, NullValue="")]
		public string P_Fix_Cd
		{
			get { return mP_Fix_Cd; }
			set { mP_Fix_Cd = value; }
		}

		/// <summary>
		/// Key column not declared NotNull, with NullValue 0 equal to the default. Rows sharing
		/// Cust_Id, Module and P_Fix_Cd need distinct Ctr values to have distinct keys.
		/// </summary>
		[Column(Key=true), TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never),
		DataAttribute(2, NullValue = 0)]
		public int Ctr
		{
			get { return mCtr; }
			set { mCtr = value; }
		}

		[DataAttribute(1, NullValue = 0),
		Column,	ComboBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Co_NonCo
		{
			get { return mCo_NonCo; }
			set { mCo_NonCo = value; }
		}

		/// <summary>
		/// Belongs to CsvTds and CsvTcs but not to CsvTdsSal. The salary set uses Rs_SurC and
		/// Rs_Int instead.
		/// </summary>
		[DataAttribute(15, NullValue = 0.0, Decimals = 2), 
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		Column(NotNull=false), CsvValueAttribute(1, Set = CsvTds), CsvValueAttribute(8, Set = CsvTcs)]
		public double Rs_Tax
		{
			get { return mRs_Tax; }
			set { mRs_Tax = value; }
		}

		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile="csHelp0809.chm"),
		Column(NotNull=false), DataAttribute(15, NullValue=0.0, Decimals=2)]
		public double Rs_EduCss
		{
			get { return mRs_EduCss; }
			set { mRs_EduCss = value; }
		}

		/// <summary>
		/// Tagged only for CsvTdsSal, with number 8. Rs_Tax uses the same number, but for CsvTcs.
		/// </summary>
		[DataAttribute(15, NullValue = 0.0, Decimals = 2),
		CsvValueAttribute(8, Set = CsvTdsSal),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Column(NotNull=false)]
		public double Rs_SurC
		{
			get { return mRs_SurC; }
			set { mRs_SurC = value; }
		}

		[DataAttribute(15, NullValue = 0.0, Decimals = 2),
		CsvValueAttribute(6, Set = CsvTdsSal),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile="csHelp0809.chm"),
		Column(NotNull=false)]
		public double Rs_Int
		{
			get { return mRs_Int; }
			set { mRs_Int = value; }
		}

		[DataAttribute(15, NullValue = 0.0, Decimals = 2),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		Column(NotNull=false)]
		public double Rs_Pnlty
		{
			get { return mRs_Pnlty; }
			set { mRs_Pnlty = value; }
		}

		[DataAttribute(15, NullValue = 0.0, Decimals = 2),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		Column(NotNull=false)]
		public double Rs_Othrs
		{
			get { return mRs_Othrs; }
			set { mRs_Othrs = value; }
		}

		[DataAttribute(7, NullValue = ""),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		Column(NotNull = false)]
		public string Chq_No
		{
			get { return mChq_No; }
			set { mChq_No = value; }
		}

		/// <summary>
		/// Stored date without a form attribute. Chq_Dt_Str below is the editable text form and
		/// writes back here.
		/// </summary>
		[DataAttribute, Column(NotNull=false)]
		public DateTime Chq_Dt
		{
			get { return mChq_Dt; }
			set { mChq_Dt = value; }
		}

		/// <summary>
		/// Keeps no text, since the getter formats Chq_Dt and the setter parses into it. This way
		/// the two properties cannot disagree. MigrationIgnore applies only to this derived
		/// property.
		/// </summary>
		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), MigrationIgnore]
		public string Chq_Dt_Str
		{
			get { return UtilsDate.DateToString(Chq_Dt); }
			set { Chq_Dt = UtilsDate.StringToDate(value); }
		}

		/// <summary>
		/// Tagged for CsvTds only, unlike the payer fields below, which belong to all three sets.
		/// </summary>
		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile="csHelp0809.chm"), Column(NotNull=false),
		CsvValueAttribute(Set=CsvTds), DataAttribute(50, NullValue="")]
		public string Drawn_On
		{
			get { return mDrawn_On; }
			set { mDrawn_On = value; }
		}

		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile="csHelp0809.chm"), Column(NotNull=false), DataAttribute(50, NullValue="")]
		public string Pymnt_Rcvd_Bnk
		{
			get { return mPymnt_Rcvd_Bnk; }
			set { mPymnt_Rcvd_Bnk = value; }
		}

		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Column(NotNull = false), DataAttribute(25, NullValue = "")]
		public string Pymnt_Rcvd_BnkBr
		{
			get { return mPymnt_Rcvd_BnkBr; }
			set { mPymnt_Rcvd_BnkBr = value; }
		}

		[Column(NotNull=false), DataAttribute]
		public DateTime Chln_Dt
		{
			get { return mChln_Dt; }
			set { mChln_Dt = value; }
		}

		[	TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile="csHelp0809.chm"), MigrationIgnore]
		public string Chln_Dt_Str
		{
			get { return UtilsDate.DateToString(Chln_Dt); }
			set { Chln_Dt = UtilsDate.StringToDate(value); }
		}

		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile="csHelp0809.chm"),
		Column(NotNull=false), DataAttribute(12, NullValue="")]
		public string Bnk_BSR_Cd
		{
			get { return mBnk_BSR_Cd; }
			set { mBnk_BSR_Cd = value; }
		}

		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile="csHelp0809.chm"), Column(NotNull = false), DataAttribute(10, NullValue = "")]
		public string Chln_SrlNo
		{
			get { return mChln_SrlNo; }
			set { mChln_SrlNo = value; }
		}

		[	Column(NotNull = false), 
		 ComboBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 DataAttribute(5, NullValue="")]
		public string Tds_Code
		{
			get { return mTds_Code; }
			set { mTds_Code = value; }
		}

		[DataAttribute(1, NullValue = 0),
		 ComboBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 Column(NotNull = false)]
		public int Copy_Rcvd_YN
		{
			get { return mCopy_Rcvd_YN; }
			set { mCopy_Rcvd_YN = value; }
		}

		/// <summary>
		/// Backing fields declared next to their own properties rather than with the others. Both
		/// start at their properties' NullValues.
		/// </summary>
		private int mCombo1 = 0;
		private string mUTN = "";

		/// <summary>Second yes/no choice of the section 234 entry (2 = yes).</summary>
		[DataAttribute(1, NullValue = 0),
		 ComboBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 Column(NotNull = false)]
		public int Combo1
		{
			get { return mCombo1; }
			set { mCombo1 = value; }
		}

		/// <summary>Unique transaction number of the TDS/TCS certificate.</summary>
		[DataAttribute(20, NullValue = ""), Column(NotNull = false)]
		public string UTN
		{
			get { return mUTN; }
			set { mUTN = value; }
		}

		/// <summary>
		/// Belongs to all three CSV sets and carries a number, 0, only for CsvTcs.
		/// </summary>
		[DataAttribute(50, NullValue=""), CsvValueAttribute(Set=CsvTds), CsvValueAttribute(Set=CsvTdsSal),
		CsvValueAttribute(0, Set=CsvTcs),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Column(NotNull = false)]
		public string Dedctr_Name
		{
			get { return mDedctr_Name; }
			set { mDedctr_Name = value; }
		}

		[DataAttribute(140, NullValue="")
		, CsvValueAttribute(Set=CsvTds), CsvValueAttribute(Set=CsvTdsSal), CsvValueAttribute(Set=CsvTcs)
		, TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 Column(NotNull = false)]
		public string Dedctr_Addrs
		{
			get { return mDedctr_Addrs; }
			set { mDedctr_Addrs = value; }
		}

		[CsvValueAttribute(Set=CsvTds), CsvValueAttribute(Set=CsvTdsSal), CsvValueAttribute(Set=CsvTcs)
		, TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 Column(NotNull = false), DataAttribute(25, NullValue="")]
		public string Dedctr_City
		{
			get { return mDedctr_City; }
			set { mDedctr_City = value; }
		}

		/// <summary>
		/// An int edited through a combo box, where 0 is both the field default and the NullValue.
		/// </summary>
		[CsvValueAttribute(Set=CsvTds), CsvValueAttribute(Set=CsvTdsSal), CsvValueAttribute(Set=CsvTcs)
		, ComboBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 DataAttribute(3, NullValue = 0), Column(NotNull = false)]
		public int Dedctr_State
		{
			get { return mDedctr_State; }
			set { mDedctr_State = value; }
		}

		[CsvValueAttribute(Set=CsvTds), CsvValueAttribute(Set=CsvTdsSal), CsvValueAttribute(Set=CsvTcs)
		, TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 Column(NotNull = false), DataAttribute(6, NullValue="")]
		public string Dedctr_Pin
		{
			get { return mDedctr_Pin; }
			set { mDedctr_Pin = value; }
		}

		[CsvValueAttribute(Set=CsvTds), CsvValueAttribute(Set=CsvTdsSal), CsvValueAttribute(Set=CsvTcs)
		, TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 DataAttribute(10, NullValue=""), Column(NotNull=false)]
		public string Tds_Acc_No
		{
			get { return mTds_Acc_No; }
			set { mTds_Acc_No = value; }
		}

		[DataAttribute, Column(NotNull = false)]
		public DateTime Pymnt_Date
		{
			get { return mPymnt_Date; }
			set { mPymnt_Date = value; }
		}

		/// <summary>
		/// Pymnt_Date itself has no CsvValueAttribute, so the CSV sets reach the payment date only
		/// through this string form. Those values pass through DateToString and StringToDate.
		/// </summary>
		[CsvValueAttribute(Set=CsvTds), CsvValueAttribute(Set=CsvTcs)
		, TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), MigrationIgnore]
		public string Pymnt_Date_Str
		{
			get { return UtilsDate.DateToString(Pymnt_Date); }
			set { Pymnt_Date = UtilsDate.StringToDate(value); }
		}

		/// <summary>
		/// Numbered 7 for CsvTcs. Tax_Rate carries the same number, but for CsvTdsSal.
		/// </summary>
		[CsvValueAttribute(Set = CsvTds), CsvValueAttribute(7, Set=CsvTcs), CsvValueAttribute(Set=CsvTdsSal)
		, TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 DataAttribute(15, NullValue = 0.0, Decimals=2), Column(NotNull=false)]
		public double Amt_Pd_Rcvd
		{
			get { return mAmt_Pd_Rcvd; }
			set { mAmt_Pd_Rcvd = value; }
		}

		[DataAttribute(15, NullValue = 0.0, Decimals = 2),
		CsvValueAttribute(7, Set = CsvTdsSal),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 Column(NotNull=false)]
		public double Tax_Rate
		{
			get { return mTax_Rate; }
			set { mTax_Rate = value; }
		}

		[DataAttribute(15, NullValue = 0.0, Decimals = 2),
		CsvValueAttribute(Set = CsvTds), CsvValueAttribute(Set=CsvTcs),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 Column(NotNull=false)]
		public double Surc_Amt
		{
			get { return mSurc_Amt; }
			set { mSurc_Amt = value; }
		}

		[DataAttribute(15, NullValue = 0.0, Decimals = 2),
		CsvValueAttribute(Set = CsvTds), CsvValueAttribute(Set=CsvTcs),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 Column(NotNull = false)]
		public double ECss_Amt
		{
			get { return mECss_Amt; }
			set { mECss_Amt = value; }
		}

		/// <summary>
		/// Belongs to all three sets, with number 10 for CsvTdsSal only.
		/// </summary>
		[DataAttribute(15, NullValue = 0.0, Decimals = 2), 
		CsvValueAttribute(10, Set=CsvTdsSal), CsvValueAttribute(Set=CsvTds), CsvValueAttribute(Set=CsvTcs),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 Column(NotNull=false)]
		public double Amt_Allwd_Cr
		{
			get { return mAmt_Allwd_Cr; }
			set { mAmt_Allwd_Cr = value; }
		}

		[DataAttribute(3, NullValue = ""),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		 Column(NotNull=false)]
		public string Area_Cd
		{
			get { return mArea_Cd; }
			set { mArea_Cd = value; }
		}

		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Column(NotNull = false),
		DataAttribute(2, NullValue = "")]
		public string AO_Type
		{
			get { return mAO_Type; }
			set { mAO_Type = value; }
		}

		[DataAttribute(3, NullValue = ""),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Column(NotNull=false)]
		public string Tds_Range
		{
			get { return mTds_Range; }
			set { mTds_Range = value; }
		}

		[DataAttribute(2, NullValue = ""),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Column(NotNull=false)]
		public string Tds_Ao_No
		{
			get { return mTds_Ao_No; }
			set { mTds_Ao_No = value; }
		}

		/// <summary>
		/// Recomputed on each read from six stored amounts, with no setter and no Column attribute.
		/// For example, Rs_Tax 1000, Rs_EduCss 30, Rs_SurC 100, Rs_Int 50, Rs_Pnlty 0 and Rs_Othrs
		/// 20 give 1200.
		/// </summary>
		[DataAttribute(15, NullValue = 0.0, Decimals = 2)]
		public double Tot_Amt
		{
			get { return mRs_Tax + mRs_EduCss + mRs_SurC + mRs_Int + mRs_Pnlty + mRs_Othrs; }
		}

		/// <summary>
		/// Adds Rs_Tax to Surc_Amt and ECss_Amt, not to Rs_SurC and Rs_EduCss. With Rs_Tax 1000,
		/// Surc_Amt 100 and ECss_Amt 33 it returns 1133, whatever the Rs_ surcharge fields hold.
		/// </summary>
		[DataAttribute(15, NullValue = 0.0, Decimals = 2)]
		public double Tot_TdsTcs
		{
			get { return mRs_Tax + mSurc_Amt + mECss_Amt; }
		}

		/// <summary>
		/// Uses the same two addends as Tot_TdsTcs but without Rs_Tax, so 100 + 33 gives 133.
		/// </summary>
		[DataAttribute(15, NullValue = 0.0, Decimals = 2)]
		public double Tot_Surcg_EduC
		{
			get { return mSurc_Amt + mECss_Amt; }
		}

		/// <summary>
		/// Equals Tot_TdsTcs plus Amt_Allwd_Cr. With the values above and Amt_Allwd_Cr 500 it
		/// returns 1633.
		/// </summary>
		[DataAttribute(15, NullValue = 0.0, Decimals = 2)]
		public double Tot_TxCoDP
		{
			get { return mAmt_Allwd_Cr + mRs_Tax + mSurc_Amt + mECss_Amt; }
		}

		#region ICloneable Members

		/// <summary>
		/// Makes a shallow copy via MemberwiseClone. Every field is a number, a DateTime or an
		/// immutable string, so changing the copy's properties never alters the original.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}

	/// <summary>
	/// Rows of table Fbt_Return_Filed, keyed by Cust_Id and Year_CN. Cust_Id references Mst_Cly_Off
	/// with NoAction and, unlike in Anx_Tax_Pd_Ast, is not declared NotNull.
	/// </summary>
	[Serializable, Table(typeof(IT0910), Name = "Fbt_Return_Filed")]
	public class Fbt_Return_Filed
	{
		private long mCust_Id = -1; // bigint not null
		/// <summary>
		/// Starts at 1 while its NullValue is 0, so a new row already has a non-null value in this
		/// key column.
		/// </summary>
		private int mYear_CN = 1; // int not null, default 1
		private string mFRet_Rcpt_No = ""; // varchar(15)
		private DateTime mFRet_Rcpt_Dt = UtilsDate.DateBad; // datetime
		private string mFRet_Sectn = ""; // varchar(2)
		private string mFRet_Filed_Ward = ""; // CHARACTER VARYING(20)
		private DateTime mDt_115WK = UtilsDate.DateBad; // datetime
		private DateTime mDt_115WJ = UtilsDate.DateBad; // datetime

		public Fbt_Return_Filed()
		{
		}

		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never), Column(Key = true), 
		Reference(typeof(Mst_Cly_Off), Update = RefUpdate.NoAction, Delete = RefDelete.NoAction), DataAttribute(20, NullValue = -1L)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never), DataAttribute(1, NullValue = 0), Column(Key=true)]
		public int Year_CN
		{
			get { return mYear_CN; }
			set { mYear_CN = value; }
		}
		
		[DataAttribute(15, NullValue=""),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Column(NotNull=false)]
		public string FRet_Rcpt_No
		{
			get { return mFRet_Rcpt_No; }
			set { mFRet_Rcpt_No = value; }
		}

		[Column(NotNull=false), DataAttribute]
		public DateTime FRet_Rcpt_Dt
		{
			get { return mFRet_Rcpt_Dt; }
			set { mFRet_Rcpt_Dt = value; }
		}

		/// <summary>
		/// Unlike the *_Str properties of Anx_Tax_Pd_Ast, these carry no MigrationIgnore. They
		/// still only convert to and from their DateTime property.
		/// </summary>
		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string FRet_Rcpt_Dt_Str
		{
			get { return UtilsDate.DateToString(FRet_Rcpt_Dt); }
			set { FRet_Rcpt_Dt = UtilsDate.StringToDate(value); }
		}

		[ComboBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"),
		DataAttribute(2, NullValue = ""), Column(NotNull = false)]
		public string FRet_Sectn
		{
			get { return mFRet_Sectn; }
			set { mFRet_Sectn = value; }
		}

		[DataAttribute(20, NullValue = ""),
		TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Column(NotNull=false)]
		public string FRet_Filed_Ward
		{
			get { return mFRet_Filed_Ward; }
			set { mFRet_Filed_Ward = value; }
		}

		[Column(NotNull = false), DataAttribute]
		public DateTime Dt_115WK
		{
			get { return mDt_115WK; }
			set { mDt_115WK = value; }
		}

		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Dt_115WK_Str
		{
			get { return UtilsDate.DateToString(Dt_115WK); }
			set { Dt_115WK = UtilsDate.StringToDate(value); }
		}

		[Column(NotNull = false), DataAttribute]
		public DateTime Dt_115WJ
		{
			get { return mDt_115WJ; }
			set { mDt_115WJ = value; }
		}

		[TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Dt_115WJ_Str
		{
			get { return UtilsDate.DateToString(Dt_115WJ); }
			set { Dt_115WJ = UtilsDate.StringToDate(value); }
		}
	}

	/// <summary>
	/// May be applied to fields only. It holds a description, a group name and an index, all fixed
	/// at construction and exposed read-only.
	/// </summary>
	[Serializable, AttributeUsage(AttributeTargets.Field)]
	public class FnlValsDescAttribute : Attribute
	{
		private string mDesc = string.Empty;
		private string mGroup = string.Empty;
		private int mIndex = 0;

		/// <summary>
		/// Stores the arguments as given, replacing the string.Empty defaults, so a null
		/// description or group stays null.
		/// </summary>
		public FnlValsDescAttribute(string pDesc, string pGroup, int pIndex)
		{
			this.mDesc = pDesc;
			this.mGroup = pGroup;
			this.mIndex = pIndex;
		}

		public string Desc
		{
			get { return mDesc; }
		}

		public string Group
		{
			get { return mGroup; }
		}

		public int Index
		{
			get { return mIndex; }
		}
	}

}
