/*
 * Calls SrvcBylgDb directly on an FaTestDb database, with no screens involved. The constructor
 * saves one company and keeps the counter that the save assigned, and every bill and adjustment
 * refers to that counter. Dispose deletes the database file.
 */
using System;
using System.Linq;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Services;
using BrileNex.Tests.Fa;
using Xunit;

namespace BrileNex.Tests.Billg
{
   public class SrvcBylgDbTests : IDisposable
   {
      private readonly FaTestDb mDb = new FaTestDb();
      private readonly SrvcBylgDb mBylg;
      private readonly long mCoCtr;

      public SrvcBylgDbTests()
      {
         mBylg = new SrvcBylgDb(mDb);
         MstBylCoInfo lCo = new MstBylCoInfo();
         lCo.MstCo = new[] { new Mst_Byl_Co { Co_Name = "Firm", Cash_Merc = 2 } };
         // The counter is read from the returned info because the save assigns it.
         mCoCtr = mBylg.MstBylCoSave(lCo).MstCo[0].Co_Ctr;
      }

      public void Dispose() { mDb.Delete(); }

      [Fact]
      public void DeletingABillDeletesItsAdjustments()
      {
         Bill_Mn lBill = SaveBill(100);
         AdjInfo lAdj = new AdjInfo();
         lAdj.AdjMn = new[] { new BylRcpt_Adj { Co_Ctr = mCoCtr, Bl_Fin_Yr = 2008, Bl_Srl = "A", Bl_No = lBill.Bl_No, RFin_Yr = 2008, Rcpt_No = 1, Adjstd_Amt = 100 } };
         mBylg.AdjSave(lAdj);

         // The bill is deleted with the row returned by SaveBill, so it carries its assigned
         // number. Its adjustment goes too.
         mBylg.BillDelete(new BillInfo { BylMn = new[] { lBill } });

         Assert.Empty(mBylg.AdjRetrieve(new AdjInfo { CoCtr = mCoCtr }).AdjMn);
         Assert.Empty(mBylg.BillRetrieve(new BillInfo()).BylMn);
      }

      private Bill_Mn SaveBill(double pAmount)
      {
         Bill_Mn lBill = new Bill_Mn { Co_Ctr = mCoCtr, Bl_Fin_Yr = 2008, Bl_Srl = "A", Cust_Id = 11, Tot_Bl = pAmount };
         lBill.OtherItems = new[] { new Bill_Othr { Bl_Desc = "Return of income", Bl_Amt = pAmount } };
         // Returns the saved row rather than the one passed in, so the caller gets the Bl_No that
         // the save assigned.
         return mBylg.BillSave(new BillInfo { BylMn = new[] { lBill } }).BylMn[0];
      }
   }
}
