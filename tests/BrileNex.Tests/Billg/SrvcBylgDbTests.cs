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
         mCoCtr = mBylg.MstBylCoSave(lCo).MstCo[0].Co_Ctr;
      }

      public void Dispose() { mDb.Delete(); }

      [Fact]
      public void ABillAndAReceiptAgainstItSaveAndReadBack()
      {
         Bill_Mn lBill = SaveBill(1000);
         RcptInfo lRcpt = new RcptInfo();
         lRcpt.RcptMn = new[] { new Rcpt_Mn { Co_Ctr = mCoCtr, RFin_Yr = 2008, Cust_Id = 11, Rcpt_Amt = 900 } };
         mBylg.RcptSave(lRcpt);
         AdjInfo lAdj = new AdjInfo();
         lAdj.AdjMn = new[] { new BylRcpt_Adj { Co_Ctr = mCoCtr, Bl_Fin_Yr = 2008, Bl_Srl = "A", Bl_No = lBill.Bl_No, RFin_Yr = 2008, Rcpt_No = 1, Adjstd_Amt = 900, Tds_Dedctd = 100 } };
         mBylg.AdjSave(lAdj);

         Bill_Mn lRead = Assert.Single(mBylg.BillRetrieve(new BillInfo()).BylMn);
         Assert.Equal("Return of income", Assert.Single(lRead.OtherItems).Bl_Desc);
         AdjInfo lAdjRead = mBylg.AdjRetrieve(new AdjInfo { CoCtr = mCoCtr });
         Rcpt_Mn lRcptRead = Assert.Single(lAdjRead.Rcpts);
         Assert.Equal(900, lRcptRead.Rcpt_Amt);
         AdjColl lAdjs = new AdjColl(lAdjRead.AdjMn);
         Assert.Equal(1000, lAdjs[lRead].BillsTotal);
         Assert.Equal(900, lAdjs[lRcptRead].RcptsTotal);
      }

      [Fact]
      public void TheNextBillNumberFollowsTheLastOfItsSeries()
      {
         SaveBill(100);
         SaveBill(200);
         Assert.Equal(2, mBylg.BillMaxNo(new MaxBillNoOpts(mCoCtr, 2008, "A")));
         Assert.Equal(0, mBylg.BillMaxNo(new MaxBillNoOpts(mCoCtr, 2008, "B")));
         Assert.Equal(3, SaveBill(300).Bl_No);
      }

      [Fact]
      public void DeletingABillDeletesItsAdjustments()
      {
         Bill_Mn lBill = SaveBill(100);
         AdjInfo lAdj = new AdjInfo();
         lAdj.AdjMn = new[] { new BylRcpt_Adj { Co_Ctr = mCoCtr, Bl_Fin_Yr = 2008, Bl_Srl = "A", Bl_No = lBill.Bl_No, RFin_Yr = 2008, Rcpt_No = 1, Adjstd_Amt = 100 } };
         mBylg.AdjSave(lAdj);

         mBylg.BillDelete(new BillInfo { BylMn = new[] { lBill } });

         Assert.Empty(mBylg.AdjRetrieve(new AdjInfo { CoCtr = mCoCtr }).AdjMn);
         Assert.Empty(mBylg.BillRetrieve(new BillInfo()).BylMn);
      }

      private Bill_Mn SaveBill(double pAmount)
      {
         Bill_Mn lBill = new Bill_Mn { Co_Ctr = mCoCtr, Bl_Fin_Yr = 2008, Bl_Srl = "A", Cust_Id = 11, Tot_Bl = pAmount };
         lBill.OtherItems = new[] { new Bill_Othr { Bl_Desc = "Return of income", Bl_Amt = pAmount } };
         return mBylg.BillSave(new BillInfo { BylMn = new[] { lBill } }).BylMn[0];
      }
   }
}
