/*
 * Drives the billing screens, and the registers the billing menus run, end to end through a
 * ScreenClient. Tests type into grid cells and text boxes, call the forms' handlers by name, and
 * then read back through the billing service or the captured reports and messages. Most tests
 * start from RaiseTwoBills, which leaves bills A-1 and A-2 for client C11, and many add a 5,000
 * receipt and its adjustment against A-1. The assertions check both what is stored and the text
 * the reports print.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Forms;
using Xunit;
using static BrileNex.Tests.Billg.ScreenClient;

namespace BrileNex.Tests.Billg
{
   /// <summary>The Billing jobs on their screens, and the registers as the menus run them.</summary>
   [Collection("Server")] // the screens tests share one thread: Mono's WinForms is not safe across threads
   public class BillingScreensTests : IDisposable
   {
      /// <summary>
      /// xUnit builds a new instance of the class for each test, so every test gets its own
      /// ScreenClient, and Dispose releases it when the test ends.
      /// </summary>
      private readonly ScreenClient mCl = new ScreenClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void ACompanyAndTwoCategoriesTypedIntoTheNewRowAreSaved()
      {
         FrmMstBylCo lCo = mCl.Open(new FrmMstBylCo(mCl.Ci));
         Ctl<TextBox>(lCo, "tbCo_Name").Text = "My Firm";
         // The company is saved before the category screen opens, so both saves go into the same
         // client's data.
         Handler(lCo, "ClickBtnSave");
         FrmMstBylCatgory lCateg = mCl.Open(new FrmMstBylCatgory(mCl.Ci));
         DataGridView lDgv = Ctl<DataGridView>(lCateg, "dgvMstBylCatgory");
         TypeCell(lDgv, 0, 0, "aud"); // the code is kept in capitals
         TypeCell(lDgv, 1, 0, "Audit");
         TypeCell(lDgv, 0, 1, "ret");
         TypeCell(lDgv, 1, 1, "Returns");
         // The value is checked before the save, which shows that the capitals come from entry and
         // not from storage.
         Assert.Equal("AUD", lDgv[0, 0].FormattedValue);
         Handler(lCateg, "ClickBtnSave");

         Assert.Empty(mCl.Errors);
         Assert.True(lCateg.IsDisposed); // saved, so it closes without asking
         Assert.Equal("My Firm", Assert.Single(mCl.Bylg.MstBylCoRetrieve(new MstBylCoInfo()).MstCo).Co_Name);
         // The codes are sorted so that the check does not depend on the order in which rows come
         // back.
         Assert.Equal(new[] { "AUD:Audit", "RET:Returns" },
            mCl.Bylg.MstBylCatgryRetrieve(new MstCategInfo()).MstCtgMn.Select(c => c.Catgory_Code + ":" + c.Catgory_Desc).OrderBy(c => c).ToArray());
      }

      [Fact]
      public void ItemsTypedWithTheirTaxAndCategoryPickedByNameAreSaved()
      {
         // The categories are stored straight through the service, so the particulars grid has
         // descriptions to choose from.
         mCl.Bylg.MstBylCatgrySave(new MstCategInfo { MstCtgMn = new[] { new Mst_Byl_Catgory { Catgory_Code = "AUD", Catgory_Desc = "Audit", Ctr = 1 },
            new Mst_Byl_Catgory { Catgory_Code = "RET", Catgory_Desc = "Returns", Ctr = 2 } } });
         FrmMstBylPartic lPartic = mCl.Open(new FrmMstBylPartic(mCl.Ci));
         DataGridView lDgv = Ctl<DataGridView>(lPartic, "dgvMstPartic");
         TypeCell(lDgv, 0, 0, "Audit fees");
         TypeCell(lDgv, 1, 0, "Yes");
         TypeCell(lDgv, 2, 0, "Audit");
         TypeCell(lDgv, 0, 1, "Return of income");
         TypeCell(lDgv, 2, 1, "Returns"); // service tax left at "No"
         Handler(lPartic, "ClickBtnSave");
         // reopened: the names are shown, and a category picked in a stored row is kept
         lPartic = mCl.Open(new FrmMstBylPartic(mCl.Ci));
         lDgv = Ctl<DataGridView>(lPartic, "dgvMstPartic");
         // On reopening, the stored flag shows as Yes or No and the category shows by its
         // description rather than its code.
         Assert.Equal(new object[] { "Audit fees", "Yes", "Audit" }, new[] { 0, 1, 2 }.Select(c => lDgv[c, 0].FormattedValue).ToArray());
         Assert.Equal(new object[] { "Return of income", "No", "Returns" }, new[] { 0, 1, 2 }.Select(c => lDgv[c, 1].FormattedValue).ToArray());
         // The category of a row that is already stored is changed and saved a second time.
         TypeCell(lDgv, 2, 0, "Returns");
         Handler(lPartic, "ClickBtnSave");

         Assert.Empty(mCl.Errors);
         // The row typed "Yes" is stored with flag 2 and the row left at "No" with flag 1, and
         // Audit fees now carries RET after the second save.
         Assert.Equal(new[] { "Audit fees:RET:2", "Return of income:RET:1" },
            mCl.Bylg.MstBylParticRetrieve(new MstBParticInfo()).MstParticMn.Select(i => i.Bl_Desc + ":" + i.Bl_Categ + ":" + i.Bl_STx_YN).OrderBy(i => i).ToArray());
      }

      [Fact]
      public void ReceiptsAndTheRegisterOptionsCloseWithoutCheckingTheBoxesLeftAlone()
      {
         // A company row is stored before the receipt screen opens.
         mCl.Bylg.MstBylCoSave(new MstBylCoInfo { MstCo = new[] { new Mst_Byl_Co { Co_Name = "My Firm", Cash_Merc = 1 } } });
         FrmReceipt lRcpt = mCl.Open(new FrmReceipt(mCl.Ci));
         lRcpt.Close();
         // Pump lets the queued close run before the form's state is checked.
         Pump();
         mCl.BylgReports.BillRegister();

         Assert.True(lRcpt.IsDisposed);
         Assert.Single(mCl.Reports);
         Assert.Empty(mCl.Messages); // neither the date check of the new receipt nor the File # list
      }

      [Fact]
      public void AReceiptWhoseSaveOnClosingIsRefusedStaysOpenWithItsEntries()
      {
         mCl.Bylg.MstBylCoSave(new MstBylCoInfo { MstCo = new[] { new Mst_Byl_Co { Co_Name = "My Firm", Cash_Merc = 1 } } });
         FrmReceipt lRcpt = mCl.Open(new FrmReceipt(mCl.Ci));
         Ctl<TextBox>(lRcpt, "tbRcpt_Amt").Text = "5000";
         // closed with the File # not picked: the save is asked for (Yes) and refused
         lRcpt.Close();
         Pump();

         // The refusal shows as a message, and the form, its entry and the empty receipt table all
         // stay as they were.
         Assert.Contains(mCl.Messages, m => m.Contains("File # Not Selected"));
         Assert.False(lRcpt.IsDisposed);
         Assert.Equal("5000", Ctl<TextBox>(lRcpt, "tbRcpt_Amt").Text);
         Assert.Empty(mCl.Bylg.RcptRetrieve(new RcptInfo()).RcptMn);
      }

      [Fact]
      public void AReceiptDateIsTakenWithTheYearLeftEmpty()
      {
         mCl.Bylg.MstBylCoSave(new MstBylCoInfo { MstCo = new[] { new Mst_Byl_Co { Co_Name = "My Firm", Cash_Merc = 1 } } });
         FrmReceipt lRcpt = mCl.Open(new FrmReceipt(mCl.Ci));
         TextBox lYear = Ctl<TextBox>(lRcpt, "tbRFin_Yr"), lDate = Ctl<TextBox>(lRcpt, "tbRcpt_Dt_Str");
         // the year emptied and left, then the date typed and left for the amount
         lYear.Focus();
         lYear.Text = "";
         lDate.Focus();
         lDate.Text = "01/07/2009";
         Ctl<TextBox>(lRcpt, "tbRcpt_Amt").Focus();
         // Pump lets the focus changes and their handlers run before the checks.
         Pump();

         Assert.Empty(mCl.Errors);
         Assert.Equal("01/07/2009", lDate.Text);
         // Focus reaching the amount box shows that leaving the date box was not held back.
         Assert.True(Ctl<TextBox>(lRcpt, "tbRcpt_Amt").Focused);
      }

      [Fact]
      public void TwoBillsAreRaisedInSeriesWithServiceTaxOnTheTaxedItemOnly()
      {
         mCl.RaiseTwoBills();

         Assert.Empty(mCl.Errors);
         // A-1 has 10,500 of items, 10,000 of them taxed, so tax 1,000 plus cesses 20 and 10 gives
         // 11,530. A-2 has 2,000, all taxed, so 2,000 + 200 + 4 + 2 gives 2,206.
         Bill_Mn[] lBills = mCl.Bylg.BillRetrieve(new BillInfo()).BylMn;
         Assert.Equal(new[] { "A-1", "A-2" }, lBills.Select(b => b.Srl_BillNo).ToArray());
         Assert.Equal(new[] { 10500.0, 2000.0 }, lBills.Select(b => b.Tot_Bl).ToArray());
         Assert.Equal(new[] { 10000.0, 2000.0 }, lBills.Select(b => b.Tot_STx).ToArray());
         Assert.Equal(new[] { 11530.0, 2206.0 }, lBills.Select(b => b.Tot_Net).ToArray());
      }

      [Fact]
      public void AReceiptIsAdjustedAgainstABillInTheBillsProportions()
      {
         mCl.RaiseTwoBills();
         mCl.Receive(5000);
         FrmBillRcptAdj lAdj = mCl.Open(new FrmBillRcptAdj(mCl.Ci));
         // The event arguments name column 4 of row 0, the cell the double-click is taken to be
         // on.
         Handler(lAdj, "DblClickDgvAdjs", new DataGridViewCellEventArgs(4, 0));
         Handler(lAdj, "ClickBtnSave");

         Assert.Empty(mCl.Errors);
         BylRcpt_Adj lRead = Assert.Single(mCl.Bylg.AdjRetrieve(new AdjInfo()).AdjMn);
         Assert.Equal("1:2009:A:1", lRead.BillMainKey);
         // 5,000 of the bill's 11,530: service tax 1,000 and cesses 20 and 10 in that share; stored as entered
         Assert.Equal(new[] { 4553.34, 433.65, 8.67, 4.34 }, new[] { lRead.Adjstd_Amt, lRead.S_Tx_Collctd, lRead.EduCs_Collctd, lRead.EduCsHghr_Collctd });
      }

      [Fact]
      public void AdjustmentsBeyondTheReceiptAreRefused()
      {
         mCl.RaiseTwoBills();
         mCl.Receive(5000);
         FrmBillRcptAdj lAdj = mCl.Open(new FrmBillRcptAdj(mCl.Ci));
         Handler(lAdj, "DblClickDgvAdjs", new DataGridViewCellEventArgs(4, 0));
         // The second row is read out of the form's mRows list by reflection and set to 100
         // through its Adjstd_Amt property.
         object lSecond = ((IList)Field(lAdj, "mRows"))[1];
         lSecond.GetType().GetProperty("Adjstd_Amt").SetValue(lSecond, 100.0);
         // The value-changed handler is then called for column 4 of row 1, as the grid would after
         // an edit.
         Handler(lAdj, "CllVlChngdDgvAdjs", new DataGridViewCellEventArgs(4, 1));
         Handler(lAdj, "ClickBtnSave");

         // The reported excess is 100, so the double-click has already put the whole 5,000 on the
         // first row.
         Assert.Contains(mCl.Messages, m => m.StartsWith("Please Correct . . .: The Adjustments exceed the Receipt Amount by 100"));
         Assert.Empty(mCl.Bylg.AdjRetrieve(new AdjInfo()).AdjMn);
      }

      [Fact]
      public void TheBillRegisterShowsBothBillsAndTheReceipt()
      {
         mCl.RaiseTwoBills();
         mCl.Receive(5000);
         mCl.Adjust();
         mCl.BylgReports.BillRegister();

         string lRep = Assert.Single(mCl.Reports);
         Assert.Contains("BILL REGISTER  : From 01/04/2009 To 31/03/2010", lRep);
         // The balance is 11,530 + 2,206 − 5,000 = 8,736, the total printed below.
         Assert.Matches(@"1   09-10 A-1 +Client Eleven +11,530\.0 +1 01/07/2009 5,000\.00 4,553\.3", lRep);
         Assert.Matches(@"2   09-10 A-2 +2,206\.00", lRep);
         Assert.Contains("8,736.00 <--- Balance // Total --->", lRep);
      }

      [Fact]
      public void TheBillRegisterOfAParticularClientListsHisBills()
      {
         mCl.RaiseTwoBills();
         // OnOptions runs on the register's options form before the report is made.
         mCl.OnOptions = f =>
         {
            Ctl<RadioButton>(f, "rbBYR_ClyGrpPartic").Checked = true;
            TextBox lCustCd = Ctl<TextBox>(f, "tbBlBR_CustCd");
            lCustCd.Text = "C11"; // typed, then left
            // VldtgCustCd is called directly with the box as sender, standing in for focus leaving
            // it.
            Handler(f, "VldtgCustCd", new System.ComponentModel.CancelEventArgs(), lCustCd);
         };
         mCl.BylgReports.BillRegister();

         Assert.Empty(mCl.Errors);
         // Only one report comes out, and it holds A-2's line for the client picked.
         Assert.Matches(@"2   09-10 A-2 +2,206\.00", Assert.Single(mCl.Reports));
      }

      [Fact]
      public void ThePendingRegisterShowsWhatIsLeftOfEachBill()
      {
         mCl.RaiseTwoBills();
         mCl.Receive(5000);
         mCl.Adjust();
         mCl.BylgReports.PndgBillReg();

         string lRep = Assert.Single(mCl.Reports);
         // A-1 is left with 11,530 − 5,000 = 6,530, and the grand total adds A-2's 2,206 to reach
         // 8,736.
         Assert.Matches(@"A-1 +C11-Client Eleven +11,530\.00 +5,000\.00 +6,530\.00", lRep);
         Assert.Matches(@"A-2 +2,206\.00 +2,206\.00", lRep);
         Assert.Matches(@"G r a n d +T o t a l +8,736\.00", lRep);
      }

      [Fact]
      public void TheReceiptRegistersShowTheReceiptAndTheTaxItCollected()
      {
         mCl.RaiseTwoBills();
         mCl.Receive(5000);
         mCl.Adjust();
         mCl.BylgReports.RcptRegister();
         mCl.BylgReports.SrvcTaxCollctdReg();

         Assert.Empty(mCl.Errors);
         Assert.Equal(2, mCl.Reports.Count);
         // The reports are checked in the order the two menu calls were made.
         Assert.Matches(@"1 +1 01/07/2009 Client Eleven +Cash +5,000", mCl.Reports[0]);
         // The total repeats the adjustment figures worked out for A-1: the bill's part, then the
         // tax and the two cesses.
         Assert.Matches(@"T o t a l  --> +5,000\.00 +4,553\.34 +433\.65 +8\.67 +4\.34", mCl.Reports[1]);
      }
   }
}
