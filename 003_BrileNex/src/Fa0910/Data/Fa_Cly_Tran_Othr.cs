using System;
using BrileNex.Apps0910.Data;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using System.Windows.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.Fa0910.Data
{
   /// <summary>accounts transaction table. normally this will have two records to each voucher. one for credit, and one for debit. these will be identified by the field dr_cr</summary>
   [Serializable]
      [Table(typeof(IT0910), Name = "Fa_Cly_Tran_Othr")]
   public class Fa_Cly_Tran_Othr : iCustId
   {
      private long mCust_Id = -1;
      /// <summary>year. financial year in which the transaction is entered. the grouping is normally to be for the year and month. this field should always be filled in from the date field, and not otherwise</summary>
      private int mYear_CN = 1;
      /// <summary>running counter. need to have an index fixed with year, for each customer</summary>
      private int mVchr_No = 0;
      /// <summary>internalid. running counter tied to the voucher no.</summary>
      private int mCtr = 0;
      /// <summary>account code. if the account has already been created, then this is the reference</summary>
      private long mAcc_Code = -1;
      /// <summary>
      /// Smry_Code defaults to -1, and unlike Cust_Id its Data attribute declares no NullValue.
      /// </summary>
      private long mSmry_Code = -1;
      /// <summary>value for debit or credit. possible values may be 1 for credit or 2 for debit</summary>
      private int mDr_Cr = 0;
      /// <summary>amount of the particular transaction</summary>
      private double mAmount = 0;
      /// <summary>notes against the account of each item</summary>
      private string mAcc_Notes = "";
      /// <summary>itax notes. these notes will appear in the proper section of the income tax data file. same for credit and debit transactions for a given account</summary>
      private string mIt_Notes = "";
      /// <summary>reconciliation date</summary>
      private DateTime mReco_Date = UtilsDate.DateBad;
      /// <summary>not stored in the table. just a place holder</summary>
      private double mCurr_Bal = 0;
      /// <summary>not stored in the table. to be used in the transactions list of the emprofile to show the other party in the transaction. this will be populated with server side using sql</summary>
      private long mPartyAcc = -1;

      public Fa_Cly_Tran_Othr() { }
      /// <summary>
      /// The arguments run Acc_Code, Smry_Code, Ctr, which differs from the field order. Curr_Bal
      /// and PartyAcc are not set here and keep their defaults.
      /// </summary>
      public Fa_Cly_Tran_Othr(long pCust_Id, int pYear_CN, int pVchr_No, long pAcc_Code, long pSmry_Code, int pCtr, int pDr_Cr, double pAmount,
         string pAcc_Notes, string pIt_Notes, DateTime pReco_Date)
      {
         mCust_Id = pCust_Id;
         mYear_CN = pYear_CN;
         mVchr_No = pVchr_No;
         mAcc_Code = pAcc_Code;
         mSmry_Code = pSmry_Code;
         mCtr = pCtr;
         mDr_Cr = pDr_Cr;
         mAmount = pAmount;
         mAcc_Notes = pAcc_Notes;
         mIt_Notes = pIt_Notes;
         mReco_Date = pReco_Date;
      }

      /// <summary>
      /// Cust_Id, Year_CN and Vchr_No together reference the owning voucher. Deleting the voucher
      /// or changing its key cascades to its items.
      /// </summary>
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Column(Key = true, NotNull = true)]
      [Data(20, NullValue = -1L)]
      [Reference(typeof(Fa_Cly_Tran_Mn), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
      public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Reference(typeof(Fa_Cly_Tran_Mn), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
      [Data(1)]
      [Column(Key = true, NotNull = true)]
      public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }
      [Column(Key = true, NotNull = true)]
      [Data(6, NullValue = 0)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Reference(typeof(Fa_Cly_Tran_Mn), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
      public int Vchr_No { get { return mVchr_No; } set { mVchr_No = value; } }

      /// <summary>
      /// Ctr is the fourth key column and tells apart items of the same voucher.
      /// </summary>
      [Column(Key = true)]
      [Data(3)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      public int Ctr { get { return mCtr; } set { mCtr = value; } }

      /// <summary>
      /// The reference is Restrict, so an account in use by any item can be neither deleted nor
      /// rekeyed.
      /// </summary>
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Data(20, NullValue = 0)]
      [Column(NotNull = true)]
      [Reference(typeof(Fa_Cly_Acc), Update = RefUpdate.Restrict, Delete = RefDelete.Restrict)]
      public long Acc_Code { get { return mAcc_Code; } set { mAcc_Code = value; } }

      /// <summary>
      /// This is a second reference to the account table. It carries RefId "1", which the Acc_Code
      /// reference does not.
      /// </summary>
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Data(20)]
      [Column(NotNull = true)]
      [Reference(typeof(Fa_Cly_Acc), Update = RefUpdate.Restrict, Delete = RefDelete.Restrict, RefId = "1")]
      public long Smry_Code { get { return mSmry_Code; } set { mSmry_Code = value; } }

      [Column(NotNull = true)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Data(1)]
      public int Dr_Cr { get { return mDr_Cr; } set { mDr_Cr = value; } }

      [Column(NotNull = true)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Data(15, Decimals = 2)]

      public double Amount { get { return mAmount; } set { mAmount = value; } }
      [Data(250, NullValue = "")]
      [Column(NotNull = false)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      public string Acc_Notes { get { return mAcc_Notes; } set { mAcc_Notes = value; } }

      [Data(100, NullValue = "")]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Column(NotNull = false)]
      public string It_Notes { get { return mIt_Notes; } set { mIt_Notes = value; } }

      /// <summary>
      /// The column is nullable and the field starts at DateBad.
      /// </summary>
      [Column(NotNull = false)]
      [Data]
      public DateTime Reco_Date { get { return mReco_Date; } set { mReco_Date = value; } }

      /// <summary>
      /// This is a form view of Reco_Date and is excluded from migration. Setting it replaces
      /// Reco_Date with whatever StringToDate returns.
      /// </summary>
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [MigrationIgnore]
      public string Reco_Date_Str
      {
         get { return UtilsDate.DateToString(mReco_Date); }
         set { mReco_Date = UtilsDate.StringToDate(value); }
      }

      /// <summary>
      /// Curr_Bal has no Column attribute, so it is not saved with the item.
      /// </summary>
      public double Curr_Bal { get { return mCurr_Bal; } set { mCurr_Bal = value; } }
      /// <summary>
      /// Each call builds a new FaItItem from the current It_Notes, Amount and Dr_Cr together with
      /// the given code.
      /// </summary>
      public FaItItem GetItaxItem(string pFixCd)
      {
         return new FaItItem(It_Notes, Amount, pFixCd, mDr_Cr);
      }
      /// <summary>
      /// PartyAcc is not mapped to a column and stays -1 until set.
      /// </summary>
      public long PartyAcc { get { return mPartyAcc; } set { mPartyAcc = value; } }
      /// <summary>special key used in the GUI transaction list box. customerid:yearno:vchrno</summary>
      public string MnKeyString { get { return "" + Cust_Id + ":" + Year_CN + ":" + Vchr_No; } }
      /// <summary>routine for tattva src. this routine is necessary for the grid cause it will always have a line with data. needs to be commented out when the grid is removed</summary>
      public bool IsBlank { get { return (mAcc_Code == -1 && mAmount == 0); } }
   }
}
