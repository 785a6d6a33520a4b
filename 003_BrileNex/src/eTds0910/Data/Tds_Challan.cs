using System;

using tattva2;
using tattva2.sql;
using tattva2.forms;
using tattva2.csv;

using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.eTds0910.Data
{
	#region Class Tds_Challan

	/// <summary>
	/// TDS Challan
	/// </summary>
	[Serializable, Table(typeof(IT0910),Name = "Tds_Challan")]
	public class Tds_Challan : ICloneable {

		/// <summary>
		/// -1 equals the NullValue in the Data attribute, so an unassigned customer is written and
		/// read as null. Together with Chln_Module and Ctr this forms the key, and all three are
		/// NotNull.
		/// </summary>
		private long mCust_Id=-1;
		/// <summary>
		/// Defaults to 2 although its NullValue is 0, so a new record does not read as null in this
		/// column. Co_NonCo (2) and Buk_Ntry (1) follow the same pattern.
		/// </summary>
		private int mChln_Module = 2;
		private int mCtr = 0;
		private int mQuartr = 0;
		private string mTds_Sectn="";
		private int mCo_NonCo = 2;
		private double mAmt_Tax=0;
		private double mAmt_Surchrg=0;
		private double mAmt_ECss=0;
		private double mAmt_ECssSH =0;
		private double mAmt_Int=0;
		private double mAmt_Penalty=0;
		private double mAmt_Others=0;
		private string mChqDD_No="";
		/// <summary>
		/// Dates start as UtilsDate.DateBad until set, here and in TaxPd_toCG_Dt and Chln_Dt.
		/// </summary>
		private DateTime mChqDD_Dt= UtilsDate.DateBad;
		private string mBnk_BSR_Cd="";
		private string mChln_SrlNo="";
		private string mChln_TvNo="";
		private DateTime mTaxPd_toCG_Dt= UtilsDate.DateBad;
		private string mDrawn_On="";
		private string mRcvg_Bank="";
		private string mRcvg_Branch="";
		private DateTime mChln_Dt= UtilsDate.DateBad;
		private int mBuk_Ntry =1;
		private string mChln_Remark="";
		/// <summary>
		/// Starts as an empty array so a new challan's deductees can be looped over without a null
		/// check. The setter accepts null, which would undo that.
		/// </summary>
		private Tds_DataNtry[] mDdctees = new Tds_DataNtry[]{};


		/// <summary>
		/// Default constructor for Tds_Challan 
		/// </summary>
		public Tds_Challan(){}


		/// <summary>
		/// Corresponds to database column Cust_Id which is mapped to a Long and it is NotNull.
		/// </summary>
		[Data(20, NullValue =-1), Column(Key = true,NotNull = true), Reference(typeof(Tds_MstDdctr), Update = RefUpdate.Restrict, Delete = RefDelete.Restrict), TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
    public long Cust_Id
    {
			get {return mCust_Id;}
			set {mCust_Id = value;}
		}

		/// <summary>
		/// Corresponds to database column Chln_Module which is mapped to a Int32 and it is NotNull.
		/// </summary>
		[Data(2, NullValue = 0), Column(Key = true,NotNull = true), TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
    public int Chln_Module
    {
			get {return mChln_Module;}
			set {mChln_Module = value;}
		}

		/// <summary>
		/// Corresponds to database column Ctr which is mapped to a Int32 and it is NotNull.
		/// </summary>
		[Data(5, NullValue = 0), Column(Key = true,NotNull = true), TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
    public int Ctr
    {
			get {return mCtr;}
			set {mCtr = value;}
		}

		/// <summary>
		/// Corresponds to database column Quartr which is mapped to a Int32 .
		/// </summary>
		[Data(1, NullValue = 0),Column(NotNull = false),ComboBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
		public int Quartr
		{
			// Carries no CsvValue, so a CSV import does not set the quarter.
			get {return mQuartr;}
			set {mQuartr = value;}
		}

		/// <summary>
		/// Corresponds to database column Tds_Sectn which is mapped to a String .
		/// </summary>
		[Data(5, NullValue = ""),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(0)]
    public string Tds_SectnCd
    {
			get {return mTds_Sectn;}
			set {mTds_Sectn = value;}
		}

		/// <summary>
		/// Corresponds to database column Co_NonCo which is mapped to a Int32 and it is NotNull.
		/// </summary>
    [CsvValue(12)]
    [Data(1, NullValue = 0), Column(NotNull = true), ComboBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public int Co_NonCo
    {
			get {return mCo_NonCo;}
			set {mCo_NonCo = value;}
		}

		/// <summary>
		/// Corresponds to database column Amt_Tax which is mapped to a Double .
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(4)]
    public double Amt_Tax
    {
			get {return mAmt_Tax;}
			set {mAmt_Tax = value;}
		}

		/// <summary>
		/// Corresponds to database column Amt_Surchrg which is mapped to a Double .
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(5)]
    public double Amt_Surchrg
    {
			get {return mAmt_Surchrg;}
			set {mAmt_Surchrg = value;}
		}

		/// <summary>
		/// Corresponds to database column Amt_ECss which is mapped to a Double .
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(6)]
		public double Amt_ECss
		{
			get {return mAmt_ECss;}
			set {mAmt_ECss = value;}
		}

		/// <summary>
		/// Corresponds to database column Amt_ECssSH which is mapped to a Double .
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(7)]
    public double Amt_ECssSH
    {
			// Read from CSV position 7 on import.
			get {return mAmt_ECssSH;}
			set {mAmt_ECssSH = value;}
		}

		/// <summary>
		/// Corresponds to database column Amt_Int which is mapped to a Double .
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0), Column(NotNull = false), TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(8)]
    public double Amt_Int
    {
			get {return mAmt_Int;}
			set {mAmt_Int = value;}
		}

		/// <summary>
		/// Corresponds to database column Amt_Penalty which is mapped to a Double .
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0), Column(NotNull = false), TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(9)]
    public double Amt_Penalty
    {
			get {return mAmt_Penalty;}
			set {mAmt_Penalty = value;}
		}

		/// <summary>
		/// Corresponds to database column Amt_Others which is mapped to a Double .
		/// </summary>
		[Data(15, Decimals = 2, NullValue = 0),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(10)]
    public double Amt_Others
    {
			get {return mAmt_Others;}
			set {mAmt_Others = value;}
		}

		/// <summary>
		/// Corresponds to database column ChqDD_No which is mapped to a String .
		/// </summary>
		[CsvValue(13)]
    [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public string ChqDD_No
    {
			get {return mChqDD_No;}
			set {mChqDD_No = value;}
		}

		/// <summary>
		/// Corresponds to database column ChqDD_Dt which is mapped to a Date .
		/// </summary>
		[Data, Column(NotNull = false)]
    public DateTime ChqDD_Dt
    {
			get {return mChqDD_Dt;}
			set {mChqDD_Dt = value;}
		}

		/// <summary>
		/// dd-mm-yyyy version of ChqDD_Dt
		/// </summary>
		[TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(14)]
		public string ChqDD_Dt_Str
		{
			// Text form of ChqDD_Dt, bound to the text box and to CSV position 14. Only the
			// DateTime property is mapped to a column. Setting this string replaces the date with
			// whatever UtilsDate.StringToDate returns.
			get {return UtilsDate.DateToString( ChqDD_Dt);}
			set {ChqDD_Dt = UtilsDate.StringToDate(value);}
		}

		/// <summary>
		/// Corresponds to database column Bnk_BSR_Cd which is mapped to a String .
		/// </summary>
		[Data(10, NullValue = ""),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(1)]
		public string Bnk_BSR_Cd
		{
			get {return mBnk_BSR_Cd;}
			set {mBnk_BSR_Cd = value;}
		}

		/// <summary>
		/// Corresponds to database column Chln_SrlNo which is mapped to a String .
		/// </summary>
		[Data(10, NullValue = ""),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(2)]
		public string Chln_SrlNo
		{
			get {return mChln_SrlNo;}
			set {mChln_SrlNo = value;}
		}

		/// <summary>
		/// Corresponds to database column Chln_TvNo which is mapped to a String .
		/// </summary>
		[Data(10, NullValue = ""),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public string Chln_TvNo
    {
			get {return mChln_TvNo;}
			set {mChln_TvNo = value;}
		}

		/// <summary>
		/// Corresponds to database column TaxPd_toCG_Dt which is mapped to a Date .
		/// </summary>
		[Data, Column(NotNull = false)]
    public DateTime TaxPd_toCG_Dt
    {
			get {return mTaxPd_toCG_Dt;}
			set {mTaxPd_toCG_Dt = value;}
		}

		/// <summary>
		/// dd-mm-yyyy version of TaxPd_toCG_Dt
		/// </summary>
		[TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(3)]
		public string TaxPd_toCG_Dt_Str
		{
			get {return UtilsDate.DateToString( TaxPd_toCG_Dt);}
			set {TaxPd_toCG_Dt = UtilsDate.StringToDate(value);}
		}

		/// <summary>
		/// Corresponds to database column Drawn_On which is mapped to a String .
		/// </summary>
		[Data(50, NullValue = ""),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(16)]
    public string Drawn_On
    {
			get {return mDrawn_On;}
			set {mDrawn_On = value;}
		}

		/// <summary>
		/// Corresponds to database column Rcvg_Bank which is mapped to a String .
		/// </summary>
		[Data(50, NullValue = ""),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public string Rcvg_Bank
    {
			get {return mRcvg_Bank;}
			set {mRcvg_Bank = value;}
		}

		/// <summary>
		/// Corresponds to database column Rcvg_Branch which is mapped to a String .
		/// </summary>
		[Data(30, NullValue = ""),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public string Rcvg_Branch
    {
			get {return mRcvg_Branch;}
			set {mRcvg_Branch = value;}
		}

		/// <summary>
		/// Corresponds to database column Chln_Dt which is mapped to a Date .
		/// </summary>
		[Data, Column(NotNull = false)]
    public DateTime Chln_Dt
    {
			get {return mChln_Dt;}
			set {mChln_Dt = value;}
		}

		/// <summary>
		/// dd-mm-yyyy version of Chln_Dt
		/// </summary>
		[TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(15)]
		public string Chln_Dt_Str
		{
			get {return UtilsDate.DateToString( Chln_Dt);}
			set {Chln_Dt = UtilsDate.StringToDate(value);}
		}

		/// <summary>
		/// Corresponds to database column Buk_Ntry which is mapped to a Int16 and it is NotNull.
		/// </summary>
		[CsvValue(11)]
    [Data(1, NullValue = 0), Column(NotNull = true), ComboBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public int Buk_Ntry
    {
			get {return mBuk_Ntry;}
			set {mBuk_Ntry = value;}
		}

		/// <summary>
		/// Corresponds to database column Chln_Remark which is mapped to a String .
		/// </summary>
		[Data(14, NullValue = ""),Column(NotNull = false),TextBox(DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
		public string Chln_Remark
		{
			get {return mChln_Remark;}
			set {mChln_Remark = value;}
		}

		/// <summary>
		/// Corresponds to totals deposted.
		/// </summary>
		public double Tot_TaxDepostd
		{
			// Sum of all seven amount fields, worked out on each read. It carries no Data or
			// Column attribute, so it is never stored. Example: tax 1000, surcharge 100, ECss 20,
			// ECssSH 10, interest 50, penalty 0 and others 0 give 1180. Amt_ECssSH counts here
			// like the other amounts.
			get {return Amt_Tax+Amt_Surchrg+Amt_ECss+Amt_ECssSH+Amt_Int+Amt_Penalty+Amt_Others;}
		}

		public Tds_DataNtry[] Ddctees
		{
			get {return mDdctees;}
			set {mDdctees=value;}
		}


		#region Revision (0910)
		private int mDE_Module = 0;
		private int mRetFiled_No = 0;
		private int mRevisionState = 0;
		private int mFvu_LineNo = 0;
		private double mAmt_Tax_Csv = 0;
		private double mAmt_Surchrg_Csv = 0;
		private double mAmt_Ecss_Csv = 0;
		private Tds_Fvu_CD mPrevReturnChlnFvu = null;

		/// <summary>
		/// Entry module of the deductee rows paid by this challan.
		/// </summary>
		[Data(2, NullValue = 0), Column(NotNull = false)]
		public int DE_Module
		{
			get {return mDE_Module;}
			set {mDE_Module = value;}
		}

		/// <summary>
		/// Return counter this challan was filed in: 1 the original return, 2 on a revised one,
		/// null (0) while not yet filed.
		/// </summary>
		[Data(2, NullValue = 0), Column(NotNull = false)]
		public int RetFiled_No
		{
			get {return mRetFiled_No;}
			set {mRetFiled_No = value;}
		}

		/// <summary>
		/// Library.TdsRevisionState of the challan in a revised return.
		/// </summary>
		[Data(2, NullValue = 0), Column(NotNull = false)]
		public int RevisionState
		{
			get {return mRevisionState;}
			set {mRevisionState = value;}
		}

		/// <summary>
		/// Line number of the challan in the return text file it was filed in.
		/// </summary>
		[Data(9, NullValue = 0), Column(NotNull = false)]
		public int Fvu_LineNo
		{
			get {return mFvu_LineNo;}
			set {mFvu_LineNo = value;}
		}

		/// <summary>
		/// Tax, surcharge and cess of the deductee rows imported for this challan (checked
		/// against the challan's own amounts).
		/// </summary>
		public double Amt_Tax_Csv
		{
			get {return mAmt_Tax_Csv;}
			set {mAmt_Tax_Csv = value;}
		}
		public double Amt_Surchrg_Csv
		{
			get {return mAmt_Surchrg_Csv;}
			set {mAmt_Surchrg_Csv = value;}
		}
		public double Amt_Ecss_Csv
		{
			get {return mAmt_Ecss_Csv;}
			set {mAmt_Ecss_Csv = value;}
		}

		/// <summary>
		/// The challan record of the filed return this challan revises; null for new challans.
		/// </summary>
		public Tds_Fvu_CD PrevReturnChlnFvu
		{
			get {return mPrevReturnChlnFvu;}
			set {mPrevReturnChlnFvu = value;}
		}

		/// <summary>
		/// Total deposited differs from the one filed.
		/// </summary>
		public bool HasChangedAuto()
		{
			return mPrevReturnChlnFvu != null && !TdsRvsn.SameAmt(Tot_TaxDepostd, mPrevReturnChlnFvu.Oltas_TotDeposit);
		}

		/// <summary>
		/// Challan particulars keyed in by the user differ from the ones filed: bank challan no.,
		/// transfer voucher no., BSR code or date of deposit.
		/// </summary>
		public bool HasChangedManual()
		{
			Tds_Fvu_CD lPrv = mPrevReturnChlnFvu;
			if (lPrv == null)
				return false;
			return !TdsRvsn.SameText(Chln_SrlNo, lPrv.Bnk_ChllnNo) || !TdsRvsn.SameText(Chln_TvNo, lPrv.Tv_No)
				|| !TdsRvsn.SameText(Bnk_BSR_Cd, lPrv.Bsr_Cd) || !TdsRvsn.SameDate(TaxPd_toCG_Dt, lPrv.BnkChlln_Date);
		}
		#endregion

    #region ICloneable Members

    /// <summary>
    /// Clone me
    /// </summary>
    /// <returns></returns>
    public object Clone()
		{
      // MemberwiseClone copies each field as it is, so the clone shares the same Ddctees array
      // with the original. Changing an element through one is seen by the other, but assigning a
      // new array to one is not. Strings and DateTime values need no separate copy.
      return this.MemberwiseClone();
		}

		#endregion
	}

	#endregion
}
