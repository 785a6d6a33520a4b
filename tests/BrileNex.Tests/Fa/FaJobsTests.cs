/*
 * Drives the Fa screens and the Fa report manager through a ScreenClient, so each test gets its
 * own temporary database, client 11 and en-GB culture, and disposes of them afterwards. Tests type
 * into text boxes and grids, run the screens' click handlers, then read the results back through
 * the Fa service. Report tests also check the text that the client's timer read from the shown
 * report. The constructor makes every report options dialog choose text output, and tests that
 * need more add to that delegate. Accounts or vouchers must be in place before a report or screen
 * that lists them is run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Forms;
using BrileNex.Tests.Billg;
using Xunit;
using static BrileNex.Tests.Billg.ScreenClient;

namespace BrileNex.Tests.Fa
{
   /// <summary>The Fa jobs as the menus run them: the books' balances, the ledger reports and the masters.</summary>
   [Collection("Server")] // the screens tests share one thread: Mono's WinForms is not safe across threads
   public class FaJobsTests : IDisposable
   {
      /// <summary>
      /// xUnit builds a new class instance for each Fact, so every test starts on its own new
      /// database.
      /// </summary>
      private readonly ScreenClient mCl = new ScreenClient();

      public FaJobsTests()
      {
         // Text output makes each entry in Reports the plain report file, which the Matches
         // patterns read. Tests add their own steps with += so that this format choice still runs
         // first.
         mCl.OnOptions = f => ((ComboBox)f.Controls["cmbOutputFormat"]).SelectedValue = BrileNex.Apps0910.Data.eReportOutputFormat.Text;
      }

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void OpeningBalancesAreSavedOnTheBooksScreenAndTheTrialBalanceShowsThem()
      {
         // Seeds the client's groups and accounts from the masters, so that the books screen's
         // opening-balance grid has rows for them.
         mCl.Accounts();
         FrmFaClyMisc lMisc = mCl.Open(new FrmFaClyMisc(mCl.Ci));
         Ctl<TextBox>(lMisc, "tbCA_Name").Text = "Rao & Co.";
         DataGridView lGrid = Ctl<DataGridView>(lMisc, "dgvOpngBal");
         foreach (DataGridViewRow r in lGrid.Rows)
         {
            string lName = (string)r.Cells["dgvcAcc_Name"].Value;
            // A credit is typed as a negative balance: the trial balance then shows Capital
            // Account's 50,000 in its credit column and a dash under debit, and Cash-in-Hand the
            // other way round.
            if (lName == "Capital Account") r.Cells["dgvcOpng_Bal"].Value = -50000.0;
            if (lName == "Cash-in-Hand") r.Cells["dgvcOpng_Bal"].Value = 50000.0;
         }
         Handler(lMisc, "ClickBtnSave");
         lMisc.Close();
         // The options dialog this raises is answered by the client's timer (OnOptions, then Ok),
         // and the shown report is read and closed. Reports therefore holds exactly one entry
         // after this call.
         mCl.FaReports.TrialBal();

         Assert.Empty(mCl.Errors);
         // The year-1 info with CustId 11 reads back what the screen saved for the current client.
         Assert.Equal("Rao & Co.", Assert.Single(mCl.Fa.FaMiscRetrieve(new FaMiscInfo(1) { CustId = 11 }).FaClyMisc).CA_Name);
         Dictionary<string, Fa_Cly_Acc> lAccs = mCl.Fa.FaClyAccRetrieve(new FaClyAccInfo(1) { CustId = 11 }).MstClyAccMn.ToDictionary(a => a.Acc_Name);
         Assert.Equal(-50000, lAccs["Capital Account"].Opng_Bal);
         Assert.Equal(50000, lAccs["Cash-in-Hand"].Opng_Bal);
         string lRep = Assert.Single(mCl.Reports);
         Assert.Matches(@"Capital Account +- +50,000\.00", lRep);
         Assert.Matches(@"Cash-in-Hand +50,000\.00 +-", lRep);
      }

      [Fact]
      public void TheGeneralLedgerListsAnAccountsVouchersWithItsRunningBalance()
      {
         mCl.EnterTheYearsVouchers();
         // Monthly totals make the ledger close each month. Cash is 50,000 after May, unchanged in
         // June (the fees went to the bank), and 50,000 - 12,000 = 38,000 after July's rent.
         mCl.OnOptions += f => { ((CheckBox)f.Controls["cbxGL_MnthlyTot"]).Checked = true; Only(f, "Cash-in-Hand"); };
         mCl.FaReports.GenLedger();

         Assert.Empty(mCl.Errors);
         string lRep = Assert.Single(mCl.Reports);
         Assert.Contains("ACCOUNT : Cash-in-Hand", lRep);
         Assert.DoesNotContain("Bank Account", lRep);
         Assert.Matches(@"1 +01/05/2008 Capital Account +50,000\.00", lRep);
         Assert.Matches(@"By Balance c/d +50,000\.00", lRep); // carried into July
         Assert.Matches(@"To Balance b/d +50,000\.00", lRep);
         Assert.Matches(@"3 +15/07/2008 Rent +12,000\.00", lRep);
         Assert.Matches(@"31/03/2009 By Closing Balance +- +38,000\.00", lRep);
      }

      [Fact]
      public void TheAccountSummaryAddsAndDeductsTheYearsEntriesToTheClosingBalance()
      {
         mCl.EnterTheYearsVouchers();
         // For Cash-in-Hand the capital brought in is the one addition (50,000) and the rent the
         // one deduction (12,000), which leaves Dr 38,000.
         mCl.OnOptions += f => Only(f, "Cash-in-Hand");
         mCl.FaReports.AccSummry();

         Assert.Empty(mCl.Errors);
         string lRep = Assert.Single(mCl.Reports);
         Assert.Matches(@"Add :- Additions \(Debits\) during the Period\s+Capital Account +50,000\.00", lRep);
         Assert.Matches(@"Less :- Deductions \(Credits\) during the Period\s+Rent +12,000\.00", lRep);
         Assert.Matches(@"Closing Balance As On 31/03/2009 +Dr +38,000\.00", lRep);
      }

      [Fact]
      public void TheStatementFormingPartOfAccountsListsAnAccountsEntriesByCostCentre()
      {
         Dictionary<string, Fa_Cly_Acc> lAccs = mCl.Accounts();
         FrmFaClyTrans lTrans = mCl.Open(new FrmFaClyTrans(mCl.Ci));
         // Both fee credits carry Sundry Debtors as their cost centre and their own notes. The
         // statement groups them under that centre and totals them: 30,000 + 20,000 = Cr 50,000.
         Voucher(lTrans, "10/06/2008", lAccs["Bank Account"], lAccs["Professional Fees"], 30000, lAccs["Sundry Debtors"], "Audit fees");
         Voucher(lTrans, "10/09/2008", lAccs["Bank Account"], lAccs["Professional Fees"], 20000, lAccs["Sundry Debtors"], "Tax return fees");
         lTrans.Close();
         mCl.FaReports.StFrmgAcc();

         Assert.Empty(mCl.Errors);
         string lRep = Assert.Single(mCl.Reports);
         Assert.Contains("ACCOUNT : Professional Fees", lRep);
         Assert.Matches(@"SUNDRY DEBTORS\s+Audit fees +Cr +30,000\.00\s+Tax return fees +Cr +20,000\.00", lRep);
         Assert.Matches(@"Cr +50,000\.00", lRep);
      }

      [Fact]
      public void TheDepreciationRegisterTotalsTheDepreciationAndTheNetBlockOfTheRatesTyped()
      {
         Dictionary<string, Fa_Cly_Acc> lAccs = mCl.Accounts();
         // the account's row of the chart, then its amounts typed: rate 10 %, opening 1,00,000, additions 20,000,
         // provided up to 31/03 30,000, written back 5,000
         mCl.Fa.FaDprnSave(new DprctnInfo(1) { CustId = 11, DprMns = new[] { new Fa_Cly_DprMn { Acc_Code = lAccs["Furniture & Fixtures"].Acc_Code } } });
         // The chart row saved just above makes the screen's grid open with that account as row 0.
         FrmFaClyDprn lDprn = mCl.Open(new FrmFaClyDprn(mCl.Ci));
         DataGridView lDgv = Ctl<DataGridView>(lDprn, "dgvDprctn");
         TypeCell(lDgv, 1, 0, "10");
         TypeCell(lDgv, 2, 0, "100000");
         TypeCell(lDgv, 3, 0, "20000");
         TypeCell(lDgv, 6, 0, "30000");
         TypeCell(lDgv, 7, 0, "5000");
         Handler(lDprn, "ClickBtnSave");
         Handler(lDprn, "ClickBtnReport");
         lDprn.Close();

         Assert.Empty(mCl.Errors);
         // gross 1,20,000; this year's 12,000; written back 5,000; in all 37,000; net block 83,000
         Assert.Matches(@"Furniture & Fixtures +1,00,000 +20,000 +1,20,000 +30,000 +12,000 +5,000 +37,000 +83,000", Assert.Single(mCl.Reports));
      }

      [Fact]
      public void MasterGroupsTypedOnTheirScreenAreGivenToANewClient()
      {
         FrmFaMstGrp lMst = mCl.Open(new FrmFaMstGrp(mCl.Ci));
         DataGridView lDgv = Ctl<DataGridView>(lMst, "dgvMstGrp");
         // The grid's last row is its empty new row; a new group is typed there.
         int lNew = lDgv.Rows.Count - 1;
         TypeCell(lDgv, 0, lNew, "Provisions");
         // The text must match the combo item exactly, spaces included. TypeCell picks the item by
         // FindStringExact, and a drop-down list given unmatched text gets no item selected.
         TypeCell(lDgv, 1, lNew, "Balance Sheet     - Liabilities");
         Handler(lMst, "ClickBtnSave");
         // the screen reloaded with the saved group: the next one typed into its new row again
         TypeCell(lDgv, 0, lNew + 1, "Deposits");
         TypeCell(lDgv, 1, lNew + 1, "Balance Sheet     - Assets");
         Handler(lMst, "ClickBtnSave");
         lMst.Close();
         FrmFaClyGrp lGrp = mCl.Open(new FrmFaClyGrp(mCl.Ci));
         // The template copies the master groups to the current client, which is how the new group
         // reaches client 11.
         Handler(lGrp, "ClickBtnTemplate");
         lGrp.Close();

         Assert.Empty(mCl.Errors);
         // The seeded masters are skipped, so only the two typed groups are compared, in the order
         // they were saved.
         Assert.Equal(new[] { "Provisions:1", "Deposits:2" }, mCl.Fa.FaMstGrpRetrieve(new FaMstGrpInfo()).MstGrpMn
            .Skip(Fa_Mst_Group.InitialMstData.Length).Select(g => g.Grp_Name + ":" + g.Grp_Catgory));
         Fa_Cly_Group lOwn = Assert.Single(mCl.Fa.FaClyGrpRetrieve(new FaClyGrpInfo(1) { CustId = 11 }).MstClyGrpMn, g => g.Grp_Name == "Provisions");
         Assert.Equal(1, lOwn.Grp_Catgory);
      }

      [Fact]
      public void AMasterAccountTypedOnItsScreenIsGivenToANewClient()
      {
         FrmFaMstAccs lMst = mCl.Open(new FrmFaMstAccs(mCl.Ci));
         DataGridView lDgv = Ctl<DataGridView>(lMst, "dgvMstAcc");
         // The new account goes into the grid's empty last row.
         int lNew = lDgv.Rows.Count - 1;
         TypeCell(lDgv, 0, lNew, "Audit Fees");
         TypeCell(lDgv, 1, lNew, "Indirect Expenses");
         TypeCell(lDgv, 2, lNew, "Other Accounts");
         Handler(lMst, "ClickBtnSave");
         lMst.Close();
         FrmFaClyAcc lAcc = mCl.Open(new FrmFaClyAcc(mCl.Ci));
         // The template copies the master accounts, the typed one included, to client 11.
         Handler(lAcc, "ClickBtnTemplate");
         lAcc.Close();

         Assert.Empty(mCl.Errors);
         Fa_Cly_Acc lOwn = Assert.Single(mCl.Fa.FaClyAccRetrieve(new FaClyAccInfo(1) { CustId = 11 }).MstClyAccMn, a => a.Acc_Name == "Audit Fees");
         // The group is looked up through the account's Fa_Grp_Id, which checks the link the
         // template made rather than just the name.
         Fa_Cly_Group lGrp = mCl.Fa.FaClyGrpRetrieve(new FaClyGrpInfo(1) { CustId = 11 }).MstClyGrpMn.Single(g => g.Fa_Grp_Id == lOwn.Fa_Grp_Id);
         Assert.Equal("Indirect Expenses", lGrp.Grp_Name);
      }

      [Fact]
      public void AStandardNarrationTypedIsSavedAndOfferedToTheVouchers()
      {
         FrmFaMstNrrtn lMst = mCl.Open(new FrmFaMstNrrtn(mCl.Ci));
         DataGridView lDgv = Ctl<DataGridView>(lMst, "dgvMstNrrtn");
         // Typed into the grid's empty last row, as a new narration.
         TypeCell(lDgv, 0, lDgv.Rows.Count - 1, "Audit fees paid by cheque");
         Handler(lMst, "ClickBtnSave");

         Assert.Empty(mCl.Errors);
         Fa_Mst_Nrrtn[] lSaved = mCl.Fa.FaMstNrrtnRetrieve(new FaMstNrrtnInfo()).MstNrrtnMn;
         // The seeded narrations plus the one typed: any other count means rows were lost or
         // duplicated.
         Assert.Equal(Fa_Mst_Nrrtn.InitialMstData.Length + 1, lSaved.Length);
         Assert.Equal("Audit fees paid by cheque", lSaved.Last().Narration);
         // offered to the voucher screen's narration box
         Assert.Contains("Audit fees paid by cheque", Fa_Mst_Nrrtn.GetStringArray(mCl.Fa.FaTranRetrieve(new TranInfo(1) { CustId = 11 }).MstNrrtn));
      }

      /// <summary>Leaves only the named account ticked among the report's accounts.</summary>
      private static void Only(Form pOptions, string pAccName)
      {
         CheckedListBox lAccs = (CheckedListBox)pOptions.Controls["clbSelFaClyAccs"];
         // Each entry is ticked only when its text equals the name. All others are unticked, so
         // the report covers just that account, and none is ticked if no entry has the name.
         for (int i = 0; i < lAccs.Items.Count; i++) lAccs.SetItemChecked(i, lAccs.Items[i].ToString() == pAccName);
      }

   }
}
