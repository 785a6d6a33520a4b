using System;
using System.Windows.Forms;
using tattva2;
using tattva2.csv;
using tattva2.forms;
using tattva2.sql;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Data {
  /// <summary>
  /// Serializable covers every field, so any field added must be of a serializable type. Rows are
  /// keyed by Cust_Id, DE_Module and Ctr together.
  /// </summary>
  [Serializable]
  [Table(typeof(IT0910), Name = "Tds_DataNtry")]
  public class Tds_DataNtry : ICloneable {
    /// <summary>
    /// The CsvValue attributes refer to these set names, so each property's CSV set follows these
    /// constants. The number in each attribute orders the property within that set.
    /// </summary>
    public const string CsvCal = "CSV-Cal";
    public const string CsvRaw = "CSV-Raw";
    public const string CsvRawS = "CSV-SRaw";

    /// <summary>
    /// -1 matches the NullValue declared for Ddee_Id and Cust_Id, so a new entry starts with both
    /// columns null.
    /// </summary>
    private long mDdee_Id = -1;
    private long mCust_Id = -1;
    private int mDE_Module = 1;
    private int mCtr = 0;
    private string mTds_SectnCd = "";
    private int mNtry_Type = 1;
    /// <summary>
    /// Challan: date of payment
    /// tds certificate.xls - date on which tax is deposited,
    /// tds certificate.xls - "2. Mode of remittance"
    /// </summary>
    private DateTime mCr_Pay_Date = UtilsDate.DateBad;
    /// <summary>
    /// ddctn_Date is the date of tax deduction from a. deductee account or b. payable to deductor
    /// </summary>
    private DateTime mDdctn_Date = UtilsDate.DateBad;
    private double mCr_Pay_Amt = 0;
    private double mPc_Tds = 0;
    private double mPc_Surchrg = 0;
    private double mPc_ECss = 0;
    private double mPc_ECssSH = 0;
    private double mPc_TotTds = 0;
    /// <summary>
    /// Challan: tax
    /// //tds certificate.xls - challan.Tax
    /// </summary>
    private double mAmt_Tds = 0;
    /// <summary>
    /// Challan: surchrg
    /// </summary>
    private double mAmt_Surchrg = 0;
    /// <summary>
    /// Challan: education
    /// </summary>
    private double mAmt_ECss = 0;
    /// <summary>
    /// Challan: shec
    /// </summary>
    private double mAmt_ECssSH = 0;
    /// <summary>
    /// Challan: interest
    /// </summary>
    private double mAmt_Int = 0;
    /// <summary>
    /// Challan: fee u/s 234E
    /// </summary>
    private double mAmt_Othrs = 0;
    /// <summary>
    /// could be in the future, or in the past
    /// by for eg: 20-July instead of 07-August
    /// </summary>
    private DateTime mTax_Ddctd_Date = UtilsDate.DateBad;
    private int mLowr_Dedn_Reason = 0;
    private int mGrossgupIndicator = 0;
    private DateTime mCrtfct_FrnshgDt = UtilsDate.DateBad;
    private long mCrtfct_No = 0;
    private double mTcs_TotPurchase = 0;
    private int mChlln_Link = 0;
    private string mNrrtn = "";
    private string mPJ = "";
    private double mAmt_Pay = 0;
    private double mAmt_Cr = 0;
    private int mRetFiled_No = 0; private string mDe_PAN = "";

    #region Implementation
    /// <summary>
    /// Ddee_Id is NotNull but not part of the key, so several rows can carry the same deductee.
    /// </summary>
    [Data(20, NullValue = -1L)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
    [Column(NotNull = true)]
    [Reference(typeof(Tds_MstDdctee), Update=RefUpdate.NoAction, Delete=RefDelete.NoAction)]
    public long Ddee_Id { get { return mDdee_Id; } set { mDdee_Id = value; } }

    /// <summary>
    /// same as Ddee_Id
    /// account number
    /// </summary>
    [Data(20, NullValue = -1L)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
    [Reference(typeof(Tds_MstDdctee), Delete = RefDelete.NoAction, Update = RefUpdate.NoAction)]
    [Column(Key = true)]
    public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

    [Data(2, NullValue = 0)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
    [Column(Key=true)]
    public int DE_Module { get { return mDE_Module; } set { mDE_Module = value; } }
    [Data(8, NullValue = 0)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
    [Column(Key=true)]
    public int Ctr { get { return mCtr; } set { mCtr = value; } }

    [Data(5, NullValue = "")]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile= "csHelp0910.chm")]
    [Column(NotNull=true)]
    /// <summary>
    /// tds_seccd: Section Code: 
    /// </summary>
    public string Tds_SectnCd { get { return mTds_SectnCd; } set { mTds_SectnCd = value; } }

    [Column(NotNull = true)]
    [Data(1, NullValue = 0)]
    [ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public int Ntry_Type {
      get { return mNtry_Type; }
      set { mNtry_Type = value; }
    }
    /// <summary>
    /// The DateTime properties are the mapped columns. Their _Str wrappers carry the TextBox and
    /// CSV attributes, so form input and export both go through UtilsDate.DateToString and
    /// StringToDate. Every date starts as UtilsDate.DateBad.
    /// </summary>
    [Column(NotNull = false)]
    [Data]
    public DateTime Cr_Pay_Date {
      get { return mCr_Pay_Date; }
      set { mCr_Pay_Date = value; }
    }
    /// <summary>
    /// DataUpdate Never means a bound control does not write its text back into the property on its
    /// own. This holds for every bound field here.
    /// </summary>
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(0, Set = CsvCal)]
    [CsvValue(1, Set = CsvRaw)]
    [CsvValue(1, Set = CsvRawS)]
    public string Cr_Pay_Date_Str {
      get { return UtilsDate.DateToString(Cr_Pay_Date); }
      set { Cr_Pay_Date = UtilsDate.StringToDate(value); }
    }
    [Column(NotNull = false)]
    /// <summary>
    /// ddctd_dt is the date of tax deduction from a. deductee account or b. payable to deductor
    /// </summary>
    [Data]
    public DateTime Ddctn_Date {
      get { return mDdctn_Date; }
      set { mDdctn_Date = value; }
    }
    /// <summary>
    /// Unlike Cr_Pay_Date_Str, this wrapper has no CsvValue, so the deduction date reaches the form
    /// but no CSV set.
    /// </summary>
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public string Ddctn_Date_Str {
      get { return UtilsDate.DateToString(Ddctn_Date); }
      set { Ddctn_Date = UtilsDate.StringToDate(value); }
    }
    [Column(NotNull = false)]
    [Data(15, Decimals = 2, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(2, Set = CsvRaw)]
    [CsvValue(2, Set = CsvRawS)]
    /// <summary>
    /// amt_inc_chrg_tds is Amount Paid/Credited
    /// </summary>
    public double Cr_Pay_Amt {
      get { return mCr_Pay_Amt; }
      set { mCr_Pay_Amt = value; }
    }
    [Column(NotNull = false)]
    [Data(7, Decimals = 4, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public double Pc_Tds {
      get { return mPc_Tds; }
      set { mPc_Tds = value; }
    }
    [Column(NotNull = false)]
    [Data(7, Decimals = 4, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public double Pc_Surchrg {
      get { return mPc_Surchrg; }
      set { mPc_Surchrg = value; }
    }
    [Column(NotNull = false)]
    [Data(7, Decimals = 4, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public double Pc_ECss {
      get { return mPc_ECss; }
      set { mPc_ECss = value; }
    }
    [Column(NotNull = false)]
    [Data(7, Decimals = 4, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public double Pc_ECssSH {
      get { return mPc_ECssSH; }
      set { mPc_ECssSH = value; }
    }
    [Column(NotNull = false)]
    [Data(7, Decimals = 4, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(8, Set = CsvRaw)]
    public double Pc_TotTds {
      get { return mPc_TotTds; }
      set { mPc_TotTds = value; }
    }
    [Column(NotNull = false)]
    [Data(15, Decimals = 2, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(3, Set = CsvRaw)]
    [CsvValue(3, Set = CsvRawS)]
    public double Amt_Tds {
      get { return mAmt_Tds; }
      set { mAmt_Tds = value; }
    }
    [Column(NotNull = false)]
    [Data(15, Decimals = 2, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(4, Set = CsvRaw)]
    [CsvValue(4, Set = CsvRawS)]
    public double Amt_Surchrg {
      get { return mAmt_Surchrg; }
      set { mAmt_Surchrg = value; }
    }
    [Column(NotNull = false)]
    [Data(15, Decimals = 2, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(5, Set = CsvRaw)]
    [CsvValue(5, Set = CsvRawS)]
    public double Amt_ECss {
      get { return mAmt_ECss; }
      set { mAmt_ECss = value; }
    }
    /// <summary>
    /// Amt_ECssSH has no CsvValue, so it is not exported on its own, though it is counted in
    /// Tot_Ecss.
    /// </summary>
    [Column(NotNull = false)]
    [Data(15, Decimals = 2, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    /// <summary>
    /// ecss_shec is TAX*E-Cess (Sec&HEC)*Deducted
    /// </summary>
    public double Amt_ECssSH {
      get { return mAmt_ECssSH; }
      set { mAmt_ECssSH = value; }
    }
    [Column(NotNull = false)]
    [Data(15, Decimals = 2, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(7, Set = CsvRaw)]
    [CsvValue(7, Set = CsvRawS)]
    public double Amt_Int {
      get { return mAmt_Int; }
      set { mAmt_Int = value; }
    }
    [Column(NotNull = false)]
    [Data(15, Decimals = 2, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(8, Set = CsvRaw)]
    [CsvValue(8, Set = CsvRawS)]
    public double Amt_Othrs {
      get { return mAmt_Othrs; }
      set { mAmt_Othrs = value; }
    }
    [Column(NotNull = false)]
    [Data]
    public DateTime Tax_Ddctd_Date {
      get { return mTax_Ddctd_Date; }
      set { mTax_Ddctd_Date = value; }
    }
    /// <summary>
    /// Like Ddctn_Date_Str, this wrapper is bound to the form but belongs to no CSV set.
    /// </summary>
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    /// <summary>
    /// tax_ddctd_date is the date of tax deduction from a. deductee account or b. payable to deductor
    /// </summary>
    public string Tax_Ddctd_Date_Str {
      get { return UtilsDate.DateToString(Tax_Ddctd_Date); }
      set { Tax_Ddctd_Date = UtilsDate.StringToDate(value); }
    }
    //Y(1), E/ED(0)
    [Column(NotNull = false)]
    [Data(1, NullValue = 0)]
    [ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(9, Set = CsvRaw)]
    [CsvValue(9, Set = CsvRawS)]
    public int Lowr_Dedn_Reason {
      get { return mLowr_Dedn_Reason; }
      set { mLowr_Dedn_Reason = value; }
    }
    [Column(NotNull = false)]
    [Data(1, NullValue = 0)]
    [ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public int GrossgupIndicator {
      get { return mGrossgupIndicator; }
      set { mGrossgupIndicator = value; }
    }
    [Column(NotNull = false)]
    [Data]
    public DateTime Crtfct_FrnshgDt {
      get { return mCrtfct_FrnshgDt; }
      set { mCrtfct_FrnshgDt = value; }
    }
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(11, Set = CsvRaw)]
    [CsvValue(11, Set = CsvRawS)]
    public string Crtfct_FrnshgDt_Str {
      get { return UtilsDate.DateToString(Crtfct_FrnshgDt); }
      set { Crtfct_FrnshgDt = UtilsDate.StringToDate(value); }
    }
    [Column(NotNull = false)]
    [Data(20, NullValue = 0L)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(10, Set = CsvRaw)]
    [CsvValue(10, Set = CsvRawS)]
    public long Crtfct_No {
      get { return mCrtfct_No; }
      set { mCrtfct_No = value; }
    }
    [Column(NotNull = false)]
    [Data(15, Decimals = 2, NullValue = 0d)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    public double Tcs_TotPurchase {
      get { return mTcs_TotPurchase; }
      set { mTcs_TotPurchase = value; }
    }
    //relative to this entry
    [Column(NotNull = false)]
    [Data(5, NullValue = 0)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
    public int Chlln_Link {
      get { return mChlln_Link; }
      set { mChlln_Link = value; }
    }
    [Column(NotNull = false)]
    [Data(50, NullValue = "")]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    [CsvValue(1, Set = CsvCal)]
    /// <summary>
    /// purpose of the payment.
    /// </summary>
    public string Nrrtn {
      get { return mNrrtn; }
      set { mNrrtn = value; }
    }
    /// <summary>
    /// PJ, Amt_Pay and Amt_Cr carry Data but no Column attribute. They are exported only in the
    /// CsvCal set, not in CsvRaw or CsvRawS.
    /// </summary>
    [CsvValue(2, Set = CsvCal)]
    [Data()]
    public string PJ {
      get { return mPJ; }
      set { mPJ = value; }
    }

    [Data()]
    [CsvValue(3, Set = CsvCal)]
    public double Amt_Pay {
      get { return mAmt_Pay; }
      set { mAmt_Pay = value; }
    }
    [Data]
    [CsvValue(4, Set = CsvCal)]
    public double Amt_Cr {
      get { return mAmt_Cr; }
      set { mAmt_Cr = value; }
    }
    [Data(2, NullValue = 0)]
    [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
    /// <summary>
    /// 0: original return filed
    /// 1: revised return filed
    /// </summary>
    [Column(NotNull = false)]
    public int RetFiled_No {
      get { return mRetFiled_No; }
      set { mRetFiled_No = value; }
    }

    /// <summary>
    /// Permanent Account Number (PAN) or PAN of Other Person (PANOP)
    /// </summary>
    [CsvValue(0, Set = CsvRaw)]
    [CsvValue(0, Set = CsvRawS)]
    public string De_PAN { get { return mDe_PAN; } set { mDe_PAN = value; } }

    #endregion Implementation

    #region Person Detail
    /// <summary>
    /// total ecss incl. sec&hec
    /// </summary>
    public double Tot_Ecss { get { return Amt_ECss + Amt_ECssSH; } }

    /// <summary>
    /// Computed on each read and never stored. Example: Amt_Tds 1000, Amt_Surchrg 100, Amt_ECss 22
    /// and Amt_ECssSH 11 give Tot_Ecss 33 and a total of 1133.
    /// </summary>
    public double Tot_TaxSurEcss_Ddctd { get { return Amt_Tds + Amt_Surchrg + Tot_Ecss; } }

    /// <summary>
    /// Adds interest and Amt_Othrs to the total above. With Amt_Int 15 and Amt_Othrs 200, the 1133
    /// becomes 1348.
    /// </summary>
    public double Tot_FnlTax_Ddctd { get { return Tot_TaxSurEcss_Ddctd + Amt_Int + Amt_Othrs; } }

    /// <summary>
    /// From here on, like De_PAN, the members carry no Data or Column attribute, so they are not
    /// part of the table mapping.
    /// </summary>
    private bool mToPay = false;
    public bool ToPay {
      get { return mToPay; }
      set { mToPay = value; }
    }
    string mDdee_Cd = "";
    public string Ddee_Cd {
      get { return mDdee_Cd; }
      set { mDdee_Cd = value; }
    }
    string mDe_Name = "";
    /// <summary>
    /// 2. NAME OF THE DEDUCTEE
    /// </summary>
    public string De_Name { 
      get { return mDe_Name; }
      set { mDe_Name = value; }
    }
    private int mCalcu_Flag = 0;
    /// <summary>
    /// 1: Main. 0: Total 
    /// </summary>
    public int Calcu_Flag {
      get { return mCalcu_Flag; }
      set { mCalcu_Flag = value; }
    }
    /// <summary>
    /// New/Old
    /// </summary>
    private string mRevsn_Flag = "";
    /// <summary>
    /// New/Old Entry
    /// </summary>
    public string Revsn_Flag {
      get { return mRevsn_Flag; }
      set { mRevsn_Flag = value; }
    }
    #endregion Person Detail
    #region Revision (0910)
    /// <summary>
    /// Revision states of an entry in a revised return; the values are those of
    /// Library.TdsRevisionState (Verfd = Normal ... Add = New).
    /// </summary>
    public const int RvsnSt_Verfd = TdsRevisionState.Normal;
    public const int RvsnSt_VfAt = TdsRevisionState.Modified_Auto;
    public const int RvsnSt_VfMn = TdsRevisionState.Modified_Manual;
    public const int RvsnSt_VfPE = TdsRevisionState.Modified_PAN;
    public const int RvsnSt_ATMn = TdsRevisionState.Modified_Ddctee_PanOthr;
    public const int RvsnSt_VfDl = TdsRevisionState.Deleted;
    public const int RvsnSt_ATDl = TdsRevisionState.DeletedModifyAuto;
    public const int RvsnSt_MnDl = TdsRevisionState.DeletedModifyManual;
    public const int RvsnSt_Add = TdsRevisionState.New;

    private int mQuartr = 0;
    private int mRevisionState = 0;
    private int mFvu_LineNo = 0;
    private int mPrevFvu_LineNo = 0;
    private string mChln_SrlNo_Csv = "";
    private Tds_Fvu_DD mPrevReturnDdcteeFvu = null;

    [Data(1, NullValue = 0)]
    [Column(NotNull = false)]
    public int Quartr { get { return mQuartr; } set { mQuartr = value; } }

    [Data(2, NullValue = 0)]
    [Column(NotNull = false)]
    public int RevisionState { get { return mRevisionState; } set { mRevisionState = value; } }

    /// <summary>
    /// Line number of this entry in the return text file it was last filed in.
    /// </summary>
    [Data(9, NullValue = 0)]
    [Column(NotNull = false)]
    public int Fvu_LineNo { get { return mFvu_LineNo; } set { mFvu_LineNo = value; } }

    /// <summary>
    /// For a revision row: the line number of the original entry it edits or deletes.
    /// </summary>
    [Data(9, NullValue = 0)]
    [Column(NotNull = false)]
    public int PrevFvu_LineNo { get { return mPrevFvu_LineNo; } set { mPrevFvu_LineNo = value; } }

    /// <summary>
    /// Challan serial no. an entry belongs to (links CSV rows to their challan); stored, as the
    /// challan screens check it when its deductees are opened again.
    /// </summary>
    [Data(10, NullValue = "")]
    [Column(NotNull = false)]
    [CsvValue(12, Set = CsvRaw)]
    [CsvValue(12, Set = CsvRawS)]
    public string Chln_SrlNo_Csv { get { return mChln_SrlNo_Csv; } set { mChln_SrlNo_Csv = value; } }

    /// <summary>
    /// The deductee record of the filed return this entry revises; null for new entries.
    /// </summary>
    public Tds_Fvu_DD PrevReturnDdcteeFvu { get { return mPrevReturnDdcteeFvu; } set { mPrevReturnDdcteeFvu = value; } }

    /// <summary>
    /// PAN differs from the one filed.
    /// </summary>
    public bool HasChanged_PAN()
    {
      return mPrevReturnDdcteeFvu != null && !TdsRvsn.SameText(De_PAN, mPrevReturnDdcteeFvu.Ddctee_PAN);
    }

    /// <summary>
    /// Amounts written in the return file differ from the ones filed: tax, surcharge, cess,
    /// total deducted, amount paid/credited and its date; the rate too except in 24Q.
    /// </summary>
    public bool HasChangedAuto(int pFormNo)
    {
      Tds_Fvu_DD lPrv = mPrevReturnDdcteeFvu;
      if (lPrv == null)
        return false;
      bool lChngd = !TdsRvsn.SameAmt(Amt_Tds, lPrv.Ddctee_Tds) || !TdsRvsn.SameAmt(Amt_Surchrg, lPrv.Ddctee_Surchrg)
        || !TdsRvsn.SameAmt(Amt_ECss, lPrv.Ddctee_Ecss) || !TdsRvsn.SameAmt(Tot_TaxSurEcss_Ddctd, lPrv.TotTax_Ddctd)
        || !TdsRvsn.SameAmt(Cr_Pay_Amt, lPrv.AmtPayCr) || !TdsRvsn.SameDate(Cr_Pay_Date, lPrv.AmtPayCr_Date);
      if (pFormNo != TdsFormNo.F24Q)
        lChngd = lChngd || !TdsRvsn.SameAmt(Pc_TotTds, lPrv.Rate_Tax);
      return lChngd;
    }

    /// <summary>
    /// Values the user keys in that the file carries besides the amounts differ from the ones
    /// filed: deduction date and the reason for lower / no deduction.
    /// </summary>
    public bool HasChangedManual()
    {
      Tds_Fvu_DD lPrv = mPrevReturnDdcteeFvu;
      if (lPrv == null)
        return false;
      string lReason = Lowr_Dedn_Reason >= 0 && Lowr_Dedn_Reason < TdsLowrReason.sChar.Length ? TdsLowrReason.sChar[Lowr_Dedn_Reason] : "";
      return !TdsRvsn.SameText(lReason, lPrv.LowrReason)
        || (UtilsDate.HasDate(Ddctn_Date) && !TdsRvsn.SameDate(Ddctn_Date, lPrv.Ddctd_Date));
    }
    #endregion

    #region ICloneable Members
    /// <summary>
    /// MemberwiseClone() when type is Tds_DataNtry.
    /// </summary>
    /// <returns>can be casted to Tds_DataNtry</returns>
    public object Clone() {
      // Every field is a primitive, a DateTime or a string, so this shallow copy shares no mutable
      // state with the source. A field of a mutable reference type added later would be shared by
      // both copies.
      return MemberwiseClone();
    }

    #endregion
  }
}
