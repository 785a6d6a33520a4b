using System;

using tattva2;
using tattva2.sql;
using tattva2.forms;
using tattva2.csv;

using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.eTds0910.Data
{
	#region Class Tds_Data_Int

	/// <summary>
	/// TDS Interest object
	/// </summary>
	[Serializable, Table(typeof(IT0910),Name = "Tds_Data_Int")]
	public class Tds_Data_Int: ICloneable
	{

		/// <summary>
		/// -1 matches the NullValue in the Data attribute for both ids. Cust_Id and Ctr form the
		/// key. Ddee_Id is NotNull but not part of the key.
		/// </summary>
		private long mDdee_Id = -1;
		private long mCust_Id = -1;
		private int mCtr = 0;
		private string mTds_SectnCd = "";
		/// <summary>
		/// Defaults to 1 while its NullValue is 0, so a new row does not read as null here.
		/// </summary>
		private int mNtry_Type=1;
		private DateTime mCr_Pay_Date= UtilsDate.DateBad;
		private double mCr_Pay_Amt=0;
		private string mNrrtn="";
		private double mPc_IntRate =0;
		private double mCum_Bal=0;
		private int mDays=0;
		private double mAmt_Int =0;
		private string mPJ="";
		private double mAmt_Pay=0;
		private double mAmt_Cr =0;
		private string mDdee_Cd="";
		private string mDe_Name="";


		/// <summary>
		/// Default constructor for Tds_Data_Int 
		/// </summary>
		public Tds_Data_Int(){}


		/// <summary>
		/// Corresponds to database column Ddee_Id which is mapped to a Int64 and it is NotNull.
		/// </summary>

		[Data(20, NullValue =-1), Column(NotNull = true), Reference(typeof(Tds_MstDdctee), Update = RefUpdate.Restrict, Delete = RefDelete.Restrict), TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
    public long Ddee_Id
    {
			get {return mDdee_Id;}
			set {mDdee_Id = value;}
		}
 
		/// <summary>
		/// Corresponds to database column Cust_Id which is mapped to a Int64 and it is NotNull.
		/// </summary>
		[Data(20, NullValue =-1), Column(Key = true), Reference(typeof(Tds_MstDdctee), Update = RefUpdate.Restrict, Delete = RefDelete.Restrict),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
    public long Cust_Id
    {
			get {return mCust_Id;}
			set {mCust_Id = value;}
		}

		/// <summary>
		/// Corresponds to database column Ctr which is mapped to a Int32 and it is NotNull.
		/// </summary>
		[Data(8, NullValue = 0),Column(Key = true),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
    public int Ctr
    {
			get {return mCtr;}
			set {mCtr = value;}
		}

		/// <summary>
		/// Corresponds to database column Tds_Sectn which is mapped to a String and it is NotNull.
		/// </summary>
		[Data(5, NullValue = ""),Column(NotNull = true),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public string Tds_SectnCd
    {
			get {return mTds_SectnCd;}
			set {mTds_SectnCd = value;}
		}

		/// <summary>
		/// Corresponds to database column Ntry_Type which is mapped to a Int32 and it is NotNull.
		/// </summary>
		[Data(1, NullValue = 0),Column(NotNull = true),ComboBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public int Ntry_Type
    {
			get {return mNtry_Type;}
			set {mNtry_Type = value;}
		}

		/// <summary>
		/// Corresponds to database column Cr_Pay_Date which is mapped to a Date .
		/// </summary>
		[Data, Column(NotNull = false)]
    public DateTime Cr_Pay_Date
    {
			get {return mCr_Pay_Date;}
			set {mCr_Pay_Date = value;}
		}
 
		/// <summary>
		/// dd-mm-yyyy version of Cr_Pay_Date
		/// </summary>
		[TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(0)]
		public string Cr_Pay_Date_Str
		{
			// Text form of Cr_Pay_Date, bound to the form and to CSV position 0. Only the DateTime
			// property is mapped to a column.
			get {return UtilsDate.DateToString( Cr_Pay_Date);}
			set {Cr_Pay_Date = UtilsDate.StringToDate(value);}
		}

		/// <summary>
		/// Corresponds to database column Cr_Pay_Amt which is mapped to a Double .
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue]
    public double Cr_Pay_Amt
    {
			// This is the only CsvValue in the class given without an explicit position.
			get {return mCr_Pay_Amt;}
			set {mCr_Pay_Amt = value;}
		}

		/// <summary>
		/// Corresponds to database column Nrrtn which is mapped to a String .
		/// </summary>
		[Data(50, NullValue = ""),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(1)]
		public string Nrrtn
		{
			get {return mNrrtn;}
			set {mNrrtn = value;}
		}
 
		/// <summary>
		/// Corresponds to database column Pc_IntRate which is mapped to a Double .
		/// </summary>
		[Data(7, Decimals = 4, NullValue = 0)]
    public double Pc_IntRate
    {
			// Pc_IntRate, Cum_Bal, Days and Amt_Int carry Data but no CsvValue, so a CSV import
			// leaves them at 0. Pc_IntRate keeps 4 decimals against 2 for the amounts.
			get {return mPc_IntRate;}
			set {mPc_IntRate = value;}
		}
 
		/// <summary>
		/// Corresponds to database column Cum_Bal which is mapped to a Double .
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0)]
    public double Cum_Bal
    {
			get {return mCum_Bal;}
			set {mCum_Bal = value;}
		}

		/// <summary>
		/// Corresponds to database column Days which is mapped to a Int32 .
		/// </summary>
		[Data(4, NullValue = 0)]
    public int Days
    {
			get {return mDays;}
			set {mDays = value;}
		}

		/// <summary>
		/// Corresponds to database column Amt_Int which is mapped to a Double .
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0)]
    public double Amt_Int
    {
			get {return mAmt_Int;}
			set {mAmt_Int = value;}
		}

		/// <summary>
		/// Corresponds to database column PJ which is mapped to a String .
		/// </summary>
		[Data, CsvValue(2)]
    public string PJ
    {
			get {return mPJ;}
			set {mPJ = value;}
		}
 
		/// <summary>
		/// Corresponds to database column Amt_Pay which is mapped to a Double .
		/// </summary>
		[Data, CsvValue(3)]
    public double Amt_Pay
    {
			get {return mAmt_Pay;}
			set {mAmt_Pay = value;}
		}
 
		/// <summary>
		/// Corresponds to database column Amt_Cr which is mapped to a Double .
		/// </summary>
		[Data, CsvValue(4)]
    public double Amt_Cr
    {
			get {return mAmt_Cr;}
			set {mAmt_Cr = value;}
		}

		/// <summary>
		/// Corresponds to database column Ddee_Cd which is mapped to a String .
		/// </summary>
    public string Ddee_Cd
    {
			// Has no Data attribute, so it is neither mapped to a column nor imported from CSV.
			// The value lives only on the object and in its serialized form. De_Name is the same.
			get {return mDdee_Cd;}
			set {mDdee_Cd = value;}
		}

		/// <summary>
		/// Corresponds to database column De_Name which is mapped to a String .
		/// </summary>
    public string De_Name
    {
			get {return mDe_Name;}
			set {mDe_Name = value;}
		}


		#region ICloneable Members

		/// <summary>
		/// Clone me
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Every field is a value type or a string, so the shallow MemberwiseClone already
			// gives a copy that changes independently of the original.
			return this.MemberwiseClone();
		}

		#endregion
	}

	#endregion
}
