using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using tattva2;
using tattva2.sql;
using tattva2.forms;

namespace BrileNex.Fa0910.Data
{
   /// <summary>this class contains only the master portion, does not have child items. this makes the saving and fetching easier. the child items are added as inthe builder</summary>
   [Serializable]
      [Table(typeof(IT0910), Name = "Fa_Cly_Tran_Mn")]
   public class Fa_Cly_Tran_Mn : ICloneable, iCustId
   {
      /// <summary>
      /// -1 is the NullValue declared on Cust_Id, so a new voucher reads as having no customer
      /// until one is set.
      /// </summary>
      private long mCust_Id = -1;
      /// <summary>year. financial year in which the transaction is entered. the grouping is normally to be for the year and month. this field should always be filled in from the date field, and not otherwise</summary>
      private int mYear_CN = 1;
      /// <summary>running counter. need to have an index fixed with year, for each customer</summary>
      private int mVchr_No = 0;
      /// <summary>the date of the transaction. also will in part determine the financial year. this should also represent the period in which the billing/transaction is to be grouped</summary>
      private DateTime mVchr_Date = UtilsDate.DateBad;
      /// <summary>total amount of the vouchers. this should match the total of the individual transactions. in effect should be equal to the total of the credit transactions or equal to the total of the debit transactions</summary>
      private double mVchr_Total = 0;
      /// <summary>the remarks against the voucher</summary>
      private string mVchr_Nrrtn = "";
      /// <summary>
      /// 0 matches the NullValue declared on Renumber, so a stored null and a fresh voucher read
      /// the same.
      /// </summary>
      private int mRenumber = 0;
      /// <summary>fa_cly_tran_othr for this voucher (with a specific customer, year, voucher no</summary>
      private Fa_Cly_Tran_Othr[] mOtherItems = new Fa_Cly_Tran_Othr[0];

      /// <summary>
      /// Prefix and Suffix carry no Column attribute, so they are not part of the table mapping.
      /// </summary>
      private string mPrefix = String.Empty;
      private string mSuffix = String.Empty;

      public Fa_Cly_Tran_Mn() { }
      /// <summary>
      /// Only the mapped columns are set here. OtherItems stays an empty array and Prefix and
      /// Suffix stay empty until assigned.
      /// </summary>
      public Fa_Cly_Tran_Mn(long pCust_Id, int pYear_CN, int pVchr_No, DateTime pVchr_Date, double pVchr_Total, string pVchr_Nrrtn, int pRenumber)
      {
         mCust_Id = pCust_Id;
         mYear_CN = pYear_CN;
         mVchr_No = pVchr_No;
         mVchr_Date = pVchr_Date;
         mVchr_Total = pVchr_Total;
         mVchr_Nrrtn = pVchr_Nrrtn;
         mRenumber = pRenumber;
      }
      /// <summary>
      /// Cust_Id, Year_CN and Vchr_No form the key. Updating or deleting the referenced Fa_Cly_Misc
      /// row cascades to this voucher.
      /// </summary>
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Reference(typeof(Fa_Cly_Misc), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
      [Column(Key = true, NotNull = true)]
      [Data(20, NullValue = -1L)]
      public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Data(1)]
      [Column(Key = true, NotNull = true)]
      [Reference(typeof(Fa_Cly_Misc), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
      public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }
      [Data(6)]
      [Column(Key = true)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      public int Vchr_No { get { return mVchr_No; } set { mVchr_No = value; } }

      [Column(NotNull = true)]
      [Data]
      public DateTime Vchr_Date { get { return mVchr_Date; } set { mVchr_Date = value; } }
      /// <summary>
      /// This is a form view of Vchr_Date and is excluded from migration. Setting it replaces
      /// Vchr_Date with whatever StringToDate returns.
      /// </summary>
      [MigrationIgnore]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      public string Vchr_Date_Str
      {
         get { return UtilsDate.DateToString(mVchr_Date); }
         set { mVchr_Date = UtilsDate.StringToDate(value); }
      }
      [Column(NotNull = true)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Data(15, Decimals=2)]
      public double Vchr_Total { get { return mVchr_Total; } set { mVchr_Total = value; } }

      [Column]
      [Data(250, NullValue = "")]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      public string Vchr_Nrrtn { get { return mVchr_Nrrtn; } set { mVchr_Nrrtn = value; } }

      [Column(NotNull = false)]
      [Data(6, NullValue = 0)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      public int Renumber { get { return mRenumber; } set { mRenumber = value; } }

      /// <summary>
      /// OtherItems has no Column attribute and is filled separately from the voucher row. The
      /// lookups below iterate it with no null check, so assign an empty array rather than null.
      /// </summary>
      public Fa_Cly_Tran_Othr[] OtherItems { get { return mOtherItems; } set { mOtherItems = value; } }
      /// <summary>special key used in the GUI transaction list box. customerid:yearno:vchrno</summary>
      public string MnKeyString { get { return "" + Cust_Id + ":" + Year_CN + ":" + Vchr_No; } }
      /// <summary>
      /// Returns a new list in array order holding the same item objects. Dr_Cr must match exactly,
      /// so an empty list comes back when no item has that value.
      /// </summary>
      public List<Fa_Cly_Tran_Othr> GetDrCrItems(int pDrCr)
      {
         List<Fa_Cly_Tran_Othr> aList = new List<Fa_Cly_Tran_Othr>();
         foreach (Fa_Cly_Tran_Othr aSingle in mOtherItems)
            if (aSingle.Dr_Cr == pDrCr) aList.Add(aSingle);
         return aList;
      }
      /// <summary>find  the transaction (of the voucher) that has the same account code</summary>
      /// <param name="pAccCode">account code to find for</param>
      /// <returns>the fa_cly_tran</returns>
      public Fa_Cly_Tran_Othr GetItemWithAccCode(long pAccCode)
      {
         Fa_Cly_Tran_Othr aItem = null;
         foreach (Fa_Cly_Tran_Othr aSingle in mOtherItems)
            if (aSingle.Acc_Code == pAccCode) { aItem = aSingle; break; }
         return aItem;
      }
      /// <summary>
      /// Returns every matching item, or an empty array when none match.
      /// </summary>
      public Fa_Cly_Tran_Othr[] GetItemsWithAccCode(long pAccCode)
      {
         List<Fa_Cly_Tran_Othr> aList = new List<Fa_Cly_Tran_Othr>();
         foreach (Fa_Cly_Tran_Othr aSingle in mOtherItems)
            if (aSingle.Acc_Code == pAccCode) aList.Add(aSingle);
         return aList.ToArray();
      }
      /// <summary>for use with custditemlist</summary>
      public string Prefix { get { return mPrefix; } set { mPrefix = value; } }
      /// <summary>for use with custditemlist</summary>
      public string Suffix { get { return mSuffix; } set { mSuffix = value; } }

      //IClonable - used in duplicating custditemlist
      public object Clone() { return this.MemberwiseClone(); }
   }
}
