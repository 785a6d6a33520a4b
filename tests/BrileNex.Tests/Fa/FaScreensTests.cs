/*
 * Covers a client's groups, accounts, vouchers and depreciation as they are typed on the Fa
 * screens. It also checks the final accounts that the menus print from the year's vouchers. As in
 * the other Fa tests, OnOptions chooses text output and tests add to it with +=. The data is read
 * back for client 11 through mCl.Fa.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Forms;
using BrileNex.Tests.Billg;
using Xunit;
using static BrileNex.Tests.Billg.ScreenClient;

namespace BrileNex.Tests.Fa
{
   /// <summary>The accounts of a client on the Fa screens, and the final accounts as the menus run them.</summary>
   [Collection("Server")] // the screens tests share one thread: Mono's WinForms is not safe across threads
   public class FaScreensTests : IDisposable
   {
      private readonly ScreenClient mCl = new ScreenClient();

      public FaScreensTests()
      {
         mCl.OnOptions = f => ((ComboBox)f.Controls["cmbOutputFormat"]).SelectedValue = BrileNex.Apps0910.Data.eReportOutputFormat.Text;
      }

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void TheClientsGroupsAndAccountsComeFromTheMastersAndTakeTheOnesTyped()
      {
         FrmFaClyGrp lGrp = mCl.Open(new FrmFaClyGrp(mCl.Ci));
         // The template copies the master groups first, so the client ends with all of them plus
         // the one typed.
         Handler(lGrp, "ClickBtnTemplate");
         DataGridView lDgv = Ctl<DataGridView>(lGrp, "dgvClyGrp");
         int lNew = lDgv.Rows.Count - 1;
         TypeCell(lDgv, 0, lNew, "Deposits");
         TypeCell(lDgv, 1, lNew, "Balance Sheet     - Assets");
         Handler(lGrp, "ClickBtnSave");
         lGrp.Close();
         FrmFaClyAcc lAcc = mCl.Open(new FrmFaClyAcc(mCl.Ci));
         Handler(lAcc, "ClickBtnTemplate");
         lDgv = Ctl<DataGridView>(lAcc, "dgvClyAcc");
         lNew = lDgv.Rows.Count - 1;
         TypeCell(lDgv, 0, lNew, "Telephone");
         TypeCell(lDgv, 1, lNew, "Indirect Expenses");
         TypeCell(lDgv, 2, lNew, "Other Accounts");
         Handler(lAcc, "ClickBtnSave");
         lAcc.Close();

         Assert.Empty(mCl.Errors);
         Fa_Cly_Group[] lGroups = mCl.Fa.FaClyGrpRetrieve(new FaClyGrpInfo(1) { CustId = 11 }).MstClyGrpMn;
         Assert.Equal(Fa_Mst_Group.InitialMstData.Length + 1, lGroups.Length);
         Assert.Equal(2, Assert.Single(lGroups, g => g.Grp_Name == "Deposits").Grp_Catgory);
         Fa_Cly_Acc[] lAccs = mCl.Fa.FaClyAccRetrieve(new FaClyAccInfo(1) { CustId = 11 }).MstClyAccMn;
         // The client's accounts come back in master order, with the typed account last.
         Assert.Equal(Fa_Mst_Acc.InitialMstData.Select(a => a.Acc_Name).Concat(new[] { "Telephone" }), lAccs.Select(a => a.Acc_Name));
         Assert.Equal("Indirect Expenses", lGroups.Single(g => g.Fa_Grp_Id == lAccs.Last().Fa_Grp_Id).Grp_Name);
      }

      [Fact]
      public void AVoucherIsTypedOnTheVoucherScreen()
      {
         Dictionary<string, Fa_Cly_Acc> lAccs = mCl.Accounts();
         FrmFaClyTrans lTrans = mCl.Open(new FrmFaClyTrans(mCl.Ci));
         Ctl<TextBox>(lTrans, "tbVchr_Date_Str").Text = "10/06/2008";
         DataGridView lDgv = Ctl<DataGridView>(lTrans, "dgvTranOthr");
         TypeCell(lDgv, 1, 0, "30000");
         TypeCell(lDgv, 2, 0, "Bank Account - BA"); // picked from the list
         TypeCell(lDgv, 1, 1, "30000");
         TypeCell(lDgv, 2, 1, "Professional Fees"); // typed: the screen looks the name up
         Handler(lTrans, "ClickBtnSave");

         Assert.Empty(mCl.Errors);
         Fa_Cly_Tran_Mn lVchr = Assert.Single(mCl.Fa.FaTranRetrieve(new TranInfo(1) { CustId = 11 }).TranMns);
         Assert.Equal(new DateTime(2008, 6, 10), lVchr.Vchr_Date);
         Assert.Equal(30000, lVchr.Vchr_Total);
         // The total is 30,000, not 60,000: the two lines are the voucher's two sides, kept in the
         // order typed.
         Assert.Equal(new[] { lAccs["Bank Account"].Acc_Code, lAccs["Professional Fees"].Acc_Code }, lVchr.OtherItems.Select(o => o.Acc_Code));
      }

      [Fact]
      public void AVouchersAccountsTypedOnTheKeyboardAreTaken()
      {
         Dictionary<string, Fa_Cly_Acc> lAccs = mCl.Accounts();
         FrmFaClyTrans lTrans = mCl.Open(new FrmFaClyTrans(mCl.Ci));
         Ctl<TextBox>(lTrans, "tbVchr_Date_Str").Text = "10/06/2008";
         DataGridView lDgv = Ctl<DataGridView>(lTrans, "dgvTranOthr");
         TypeCell(lDgv, 1, 0, "5000");
         KeyCell(lDgv, 2, 0, "Printing FAQ"); // a new name: the quick account opens with it
         TypeCell(lDgv, 1, 1, "5000");
         KeyCell(lDgv, 2, 1, "Cash-in-Hand"); // a known name
         Handler(lTrans, "ClickBtnSave");

         Assert.Empty(mCl.Errors);
         // Matched on the prefix, so the next assert catches any change to the name the new
         // account was saved with.
         Fa_Cly_Acc lNew = Assert.Single(mCl.Fa.FaClyAccRetrieve(new FaClyAccInfo(1) { CustId = 11 }).MstClyAccMn, a => a.Acc_Name.StartsWith("Printing"));
         Assert.Equal("Printing FAQ", lNew.Acc_Name);
         Fa_Cly_Tran_Mn lVchr = Assert.Single(mCl.Fa.FaTranRetrieve(new TranInfo(1) { CustId = 11 }).TranMns);
         Assert.Equal(new[] { lNew.Acc_Code, lAccs["Cash-in-Hand"].Acc_Code }, lVchr.OtherItems.Select(o => o.Acc_Code));
      }

      [Fact]
      public void AVoucherWhoseDebitsAndCreditsDifferIsRefused()
      {
         Dictionary<string, Fa_Cly_Acc> lAccs = mCl.Accounts();
         FrmFaClyTrans lTrans = mCl.Open(new FrmFaClyTrans(mCl.Ci));
         Ctl<TextBox>(lTrans, "tbVchr_Date_Str").Text = "10/06/2008";
         // The sides differ by 30,000 - 20,000 = 10,000, so the save is refused and nothing is
         // stored.
         Lines(lTrans, lAccs["Bank Account"], 30000, lAccs["Professional Fees"], 20000);
         Handler(lTrans, "ClickBtnSave");

         Assert.Contains(mCl.Messages, m => m.Contains("Debit & Credit Totals did not Tally"));
         Assert.Empty(mCl.Fa.FaTranRetrieve(new TranInfo(1) { CustId = 11 }).TranMns);
      }

      [Fact]
      public void AVoucherIsTakenWithTheRepeatedAccountsCheckTicked()
      {
         Dictionary<string, Fa_Cly_Acc> lAccs = mCl.Accounts();
         FrmFaClyTrans lTrans = mCl.Open(new FrmFaClyTrans(mCl.Ci));
         Ctl<CheckBox>(lTrans, "cbxRepeatAccs").Checked = true;
         Voucher(lTrans, "10/06/2008", lAccs["Bank Account"], lAccs["Professional Fees"], 30000);

         Assert.Empty(mCl.Errors);
         Assert.DoesNotContain(mCl.Messages, m => m.Contains("Repeated"));
         Assert.Single(mCl.Fa.FaTranRetrieve(new TranInfo(1) { CustId = 11 }).TranMns);
      }

      [Fact]
      public void ADepreciationRateTypedBeforeTurningToTheNextYearIsSavedForTheYearShown()
      {
         Dictionary<string, Fa_Cly_Acc> lAccs = mCl.Accounts();
         // A rate of 10 is stored for the first year before the screen opens. The screen then
         // changes it to 15 and is turned to the next year.
         DprctnInfo lDpr = new DprctnInfo(1) { CustId = 11, DprMns = new[] { new Fa_Cly_DprMn { Acc_Code = lAccs["Furniture & Fixtures"].Acc_Code, Dpr_Rate = 10 } } };
         mCl.Fa.FaDprnSave(lDpr);
         FrmFaClyDprn lDprn = mCl.Open(new FrmFaClyDprn(mCl.Ci));
         TypeCell(Ctl<DataGridView>(lDprn, "dgvDprctn"), 1, 0, "15");
         Ctl<CheckBox>(lDprn, "cbxNextYear").Checked = true; // the save prompt answered Yes
         // Lets the save prompt raised by ticking the box run before the stored rates are read.
         Pump();

         Assert.Empty(mCl.Errors);
         Assert.Equal(15, Assert.Single(mCl.Fa.FaDprnRetrieve(new DprctnInfo(1) { CustId = 11 }).DprMns).Dpr_Rate);
         // The second year gets nothing: the typed rate is saved only for the year it was typed
         // in.
         Assert.Empty(mCl.Fa.FaDprnRetrieve(new DprctnInfo(2) { CustId = 11 }).DprMns);
      }

      [Fact]
      public void TheTrialBalanceTallies()
      {
         mCl.EnterTheYearsVouchers();
         mCl.FaReports.TrialBal();

         string lRep = Assert.Single(mCl.Reports);
         Assert.Contains("[From 01/04/2008 To 31/03/2009]", lRep);
         Assert.Matches(@"Capital Account +- +50,000\.00", lRep);
         Assert.Matches(@"Cash-in-Hand +38,000\.00 +-", lRep);
         Assert.Matches(@"Professional Fees +- +30,000\.00", lRep);
         // Credits are capital 50,000 + fees 30,000 = 80,000. Debits are cash 38,000 + bank 30,000
         // + rent 12,000 = 80,000.
         Assert.Matches(@"T o t a l +80,000\.00 +80,000\.00", lRep);
      }

      [Fact]
      public void TheProfitAndLossShowsTheFeesLessTheRent()
      {
         mCl.EnterTheYearsVouchers();
         mCl.FaReports.ProfitLoss();

         string lRep = Assert.Single(mCl.Reports);
         Assert.Matches(@"Rent +12,000\.00 +Professional Fees +30,000\.00", lRep);
         // Fees of 30,000 less rent of 12,000 leave a profit of 18,000, which balances both sides
         // at 30,000.
         Assert.Matches(@"NET PROFIT TRANSFERRED +18,000\.00", lRep);
         Assert.Matches(@"-+\s+30,000\.00 +30,000\.00", lRep);
      }

      [Fact]
      public void TheBalanceSheetBalances()
      {
         mCl.EnterTheYearsVouchers();
         mCl.FaReports.BalSheet();

         string lRep = Assert.Single(mCl.Reports);
         Assert.Contains("Balance Sheet As On 31/03/2009", lRep);
         // the capital with the year's profit of 18,000 against the cash and the bank
         Assert.Matches(@"Capital Account +68,000\.00 +Cash-in-Hand +38,000\.00", lRep);
         Assert.Matches(@"Bank Account +30,000\.00", lRep);
         Assert.Matches(@"-+\s+68,000\.00 +68,000\.00", lRep);
      }

      [Fact]
      public void AFirmsSummarisedBalanceSheetBalancesWhenTwoPartnersShareALoss()
      {
         Dictionary<string, Fa_Cly_Acc> lAccs = mCl.Accounts();
         lAccs["Capital Account"].Profit_Ratio = 50;
         Fa_Cly_Acc lOther = new Fa_Cly_Acc { Fa_Grp_Id = lAccs["Capital Account"].Fa_Grp_Id, Acc_Name = "Second Partner", Acc_Type = 1, Profit_Ratio = 50 };
         // The second partner is saved along with all the existing accounts in one call, both with
         // a 50% ratio.
         mCl.Fa.FaClyAccSave(new FaClyAccInfo(1) { CustId = 11, MstClyAccMn = lAccs.Values.Concat(new[] { lOther }).ToArray() });
         FrmFaClyTrans lTrans = mCl.Open(new FrmFaClyTrans(mCl.Ci));
         Voucher(lTrans, "01/05/2008", lAccs["Cash-in-Hand"], lAccs["Capital Account"], 50000);
         // Only rent is paid and no fees are earned, so the year ends with a loss of 12,000.
         Voucher(lTrans, "15/07/2008", lAccs["Rent"], lAccs["Cash-in-Hand"], 12000);
         lTrans.Close();
         mCl.Client.Status = "P"; // a firm
         mCl.OnOptions += f => ((ComboBox)f.Controls["cmbBS_PryntStyle"]).SelectedValue = 2; // Summarised
         mCl.FaReports.BalSheet();

         string lRep = Assert.Single(mCl.Reports);
         // each partner's share of the loss of 12,000 is 6,000
         Assert.Matches(@"CAPITAL A/c +12,000\.00", lRep);
         // No difference line means the summarised sheet balanced after the loss was shared.
         Assert.DoesNotContain("D i f f e r e n c e", lRep);
      }

      [Fact]
      public void TheCostCentreSummaryGivesAFirmsPartnersTheirShareOfProfit()
      {
         mCl.EnterTheYearsVouchers();
         mCl.FaReports.CostCntrSmmry();
         // The same report runs before and after the client becomes a firm. Only the second run
         // shows the partner's share line in place of the net profit line.
         mCl.Client.Status = "P"; // a firm
         mCl.FaReports.CostCntrSmmry();

         Assert.Equal(2, mCl.Reports.Count);
         Assert.Matches(@"Capital Account +50,000\.00\s+Net Profit b/d \(P&L A/c\) +18,000\.00", mCl.Reports[0]);
         Assert.Matches(@"Capital Account +50,000\.00\s+Share of Profit \(P&L A/c\) @ 100% +18,000\.00", mCl.Reports[1]);
      }
   }
}
