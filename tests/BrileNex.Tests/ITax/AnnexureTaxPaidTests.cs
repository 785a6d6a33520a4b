/*
 * Drives the annexure screens for other-sources income, Chapter VI-A deductions and tax paid
 * through the ITaxClient fixture, then reads the saved data back through its Gui service and
 * checks printed reports and final values. Each test makes a client with NewClient and opens a
 * form with ITaxClient.Open. It then enters data with Item, Type and Enter or by setting controls,
 * and presses Save or calls a named handler. Some tests first store their inputs directly: a
 * salary, account vouchers or a challan. Every test ends by asserting that the fixture recorded no
 * errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrileNex.Fa0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// The annexures of other-sources income, Chapter VI-A deductions and tax paid, as a user runs
   /// them from the Annexures menu: entered, saved, read back, printed.
   /// </summary>
   public class AnnexureTaxPaidTests : IDisposable
   {
      /// <summary>
      /// xUnit builds a new instance of the class for each Fact, so each test gets its own fixture
      /// and client.
      /// </summary>
      private readonly ITaxClient mCl = new ITaxClient();

      /// <summary>
      /// xUnit calls this after each test, which ends that test's fixture.
      /// </summary>
      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void InterestTypedUnderTwoItemsIsSavedAndItsAnnexureShowsIt()
      {
         mCl.NewClient("I1", "I");
         FrmAnxIfos lFrm = ITaxClient.Open(new FrmAnxIfos(mCl.Ci));
         // The item list and the grid below it belong to this one control, so both Item and Type
         // work through it.
         NewPrmCtrl lNpc = (NewPrmCtrl)ITaxClient.Field(lFrm, "npcIfos");
         // the user clicks an item, types its details in the grid below, then does so for the next
         ITaxClient.Item(lNpc, "051BnkInt");
         // The row is typed into the grid's new row while 051BnkInt is picked, so it is saved
         // under that item's code, as the read-back checks.
         ITaxClient.Type(lNpc.DgvData, lNpc.DgvData.NewRowIndex, "Os_Desc", "SBI SAVINGS", "Os_Amt", "12345");
         ITaxClient.Item(lNpc, "051FDInt");
         ITaxClient.Type(lNpc.DgvData, lNpc.DgvData.NewRowIndex, "Os_Desc", "HDFC FD", "Os_Amt", "20000");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         // Rows are sorted by item code so the check does not depend on save order; 051BnkInt
         // sorts before 051FDInt.
         Anx_Ifos_Mn[] lRead = mCl.Gui.IfosRetrieve().IfosMn.OrderBy(m => m.P_Fix_Cd).ToArray();
         // Each row flattens to a code and an amount; the amounts are written as doubles because
         // boxed values are compared, and an int 12345 would not equal 12345d.
         Assert.Equal(new object[] { "051BnkInt", 12345d, "051FDInt", 20000d }, lRead.SelectMany(m => new object[] { m.P_Fix_Cd, m.Os_Amt }));
         mCl.Rep.Ifos(true);
         Assert.Contains("SBI SAVINGS", mCl.Reports.Single());
         Assert.Contains("12,345", mCl.Reports.Single());
         Assert.Contains("HDFC FD", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void EntriesImportedFromACsvFileAreKeptByASaveStraightAfter()
      {
         mCl.NewClient("I3", "I");
         string lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
         File.WriteAllText(lFile, "HDFC FD,15000,0,0\r\nSBI FD,8000,0,800\r\n");
         FrmAnxIfos lFrm = ITaxClient.Open(new FrmAnxIfos(mCl.Ci));
         NewPrmCtrl lNpc = (NewPrmCtrl)ITaxClient.Field(lFrm, "npcIfos");
         ITaxClient.Item(lNpc, "051FDInt");
         // the file's name typed in the open-file dialog and Open pressed, then Save straight after
         mCl.OnDialog = f => ITaxClient.OpenFile(f, lFile);
         ITaxClient.Press(lFrm, "btnImportCsvTds");
         // Two grid rows straight after the import show the file was read, before the save is
         // tested on its own.
         Assert.Equal(2, lNpc.CurrData().Count);
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();
         File.Delete(lFile);

         Anx_Ifos_Mn[] lRead = mCl.Gui.IfosRetrieve().IfosMn;
         // The rows are expected in the file's order: HDFC FD first, then SBI FD.
         Assert.Equal(new object[] { "HDFC FD", 15000d, 0d, "SBI FD", 8000d, 800d }, lRead.SelectMany(m => new object[] { m.Os_Desc, m.Os_Amt, m.Os_Tds }));
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void BankInterestBookedInTheAccountsIsImportedUnderItsItem()
      {
         Mst_Cly_Off lCly = mCl.NewClient("I2", "I");
         // the client's books (behind the FA licence): an income account coded with the item, credited by a voucher
         FaClyAccOptions lOpts = FaClyAccOptions.OptionsForFaAccTemplate(lCly.Cust_Id, lCly.Cust_Nm, eFaCyYr._C1_, false);
         mCl.Fa.FaClyGroupTemplate(lOpts);
         Fa_Cly_Acc[] lAccs = mCl.Fa.FaClyAccTemplate(lOpts).MstClyAccMn;
         Fa_Cly_Acc lBank = lAccs.First(a => a.Acc_Name == "Bank Account");
         FaClyQckAccInfo lQuick = new FaClyQckAccInfo();
         // The last argument ties the new income account to item 051BnkInt, the code the imported
         // row is expected to carry.
         lQuick.FaClyAcc = new Fa_Cly_Acc(lCly.Cust_Id, 1, lAccs.First(a => a.Acc_Name == "Interest Received").Fa_Grp_Id, -1, "SBI INTEREST", "", "", 0, 10, 0, 0, 0, 1, "051BnkInt");
         // The quick save returns the new account's code, which the voucher's interest line then
         // uses.
         long lInt = mCl.Fa.FaClyAccQuickSave(lQuick);
         // One voucher of 12,345 dated 30/09/2008; its two lines name the bank account and the
         // interest account, and the interest line's "SBI SAVINGS" comes back as Os_Desc.
         Fa_Cly_Tran_Mn lVchr = new Fa_Cly_Tran_Mn(lCly.Cust_Id, 1, 0, new DateTime(2008, 9, 30), 12345, "", 0);
         lVchr.OtherItems = new[] { new Fa_Cly_Tran_Othr(lCly.Cust_Id, 1, 0, lBank.Acc_Code, lBank.Acc_Code, 0, 0, 12345, "", "", DateTime.Today),
            new Fa_Cly_Tran_Othr(lCly.Cust_Id, 1, 0, lInt, lInt, 1, 1, 12345, "", "SBI SAVINGS", DateTime.Today) };
         mCl.Fa.FaTranSave(new TranInfo(1) { CustId = lCly.Cust_Id, TranMns = new[] { lVchr } });

         FrmAnxIfos lFrm = ITaxClient.Open(new FrmAnxIfos(mCl.Ci));
         // The import handler is invoked directly, reading the booked interest from the accounts
         // into the grid.
         ITaxClient.Handler(lFrm, "ClickBtnFaImport");
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         Anx_Ifos_Mn lRead = mCl.Gui.IfosRetrieve().IfosMn.Single();
         Assert.Equal(new object[] { "051BnkInt", "SBI SAVINGS", 12345d }, new object[] { lRead.P_Fix_Cd, lRead.Os_Desc, lRead.Os_Amt });
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void DeductionsTypedUnder80CItemByItemAreSavedAndTheDeductionsAnnexureShowsThem()
      {
         mCl.NewClient("D1", "I");
         FrmAnxDuc6A lFrm = ITaxClient.Open(new FrmAnxDuc6A(mCl.Ci));
         NewPrmCtrl lNpc = (NewPrmCtrl)ITaxClient.Field(lFrm, "npc80C");
         ITaxClient.Item(lNpc, "061_80cPPF");
         ITaxClient.Type(lNpc.DgvData, lNpc.DgvData.NewRowIndex, "D_Desc1", "PPF SBI", "D_Amt1", "45000");
         ITaxClient.Press(lFrm, "btnSave");
         // after the save the next item's grid has its row to type into
         ITaxClient.Item(lNpc, "061_80cLIP");
         // The LIC amount goes in Lic_Prem, not D_Amt1, yet it is read back below as P_Amount
         // 20,000.
         ITaxClient.Type(lNpc.DgvData, lNpc.DgvData.NewRowIndex, "D_Desc1", "LIC POLICY", "Lic_Prem", "20000");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         Anx_D6a_Mn[] lRead = mCl.Gui.D6aRetrieve(new D6aInfo()).D80cMn.OrderBy(m => m.P_Fix_Cd).ToArray();
         // P_Amount holds 45,000 for PPF, typed in D_Amt1, and 20,000 for LIC, typed in Lic_Prem.
         Assert.Equal(new object[] { "061_80cLIP", 20000d, "061_80cPPF", 45000d }, lRead.SelectMany(m => new object[] { m.P_Fix_Cd, m.P_Amount }));
         mCl.Rep.Duc6a(true);
         Assert.Contains("45,000", mCl.Reports.Single());
         // 65,000 is the 80C total: 45,000 + 20,000.
         Assert.Contains("65,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void PensionSchemeContributionUs80CCDIsAllowedNoMoreThanWasPaid()
      {
         Mst_Cly_Off lCly = mCl.NewClient("D3", "I");
         SalaryInfo lSal = new SalaryInfo { SalariesMn = new[] { new Anx_Sal_Mn { Co_Name = "ACME", Sal_Amt = 300000 } } };
         lSal.SetNumbering(lCly.Cust_Id, 1);
         mCl.Gui.SalarySave(lSal);
         // The salary report runs before the deductions report, whose 80CCD limit is worked as 10
         // % of this salary.
         mCl.Rep.Salary(false);
         // 10,000 paid: below 10 % of salary (30,000) and below what 45,000 under 80C leaves of 1,00,000
         D6aInfo lD6a = new D6aInfo { D80cMn = new[] { new Anx_D6a_Mn { P_Fix_Cd = "061_80cPPF", D_Amt1 = 45000 } },
            D6aMn = new[] { new Anx_D6a_Mn { P_Fix_Cd = "062_80CCD", D_Amt1 = 10000 } } };
         // The client id and counter 1 are stamped on the rows, because this info is saved
         // directly rather than through the screen.
         lD6a.SetCustId_Ctr(lCly.Cust_Id, 1);
         mCl.Gui.D6aSave(lD6a);
         mCl.Rep.Duc6a(false);
         // The allowed 80CCD equals the 10,000 paid, since both limits, 30,000 and 55,000, lie
         // above it.
         Assert.Equal(10000, mCl.FnlVals()["062_80CCD"]);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ReliefsUs89And90AreSavedAndComeBackInTheirGrids()
      {
         mCl.NewClient("D2", "I");
         FrmAnxDuc6A lFrm = ITaxClient.Open(new FrmAnxDuc6A(mCl.Ci));
         // Each entry gives a grid's field name, a description and an amount: one relief u/s 89
         // and one u/s 90.
         foreach (string[] r in new[] { new[] { "dgv89", "ARREARS OF SALARY", "4200" }, new[] { "dgv90", "TAX PAID IN UK", "9100" } })
         {
            DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, r[0]);
            // The grid's tab is brought forward before typing, as a user reaches it.
            ITaxClient.ShowTab(lDgv);
            ITaxClient.Type(lDgv, 0, "D_Desc1", r[1], "D_Amt1", r[2]);
         }
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         // The reopened form loads from storage, so row 0 of each grid proves what the save kept.
         lFrm = ITaxClient.Open(new FrmAnxDuc6A(mCl.Ci));
         Assert.Equal(4200, ((Anx_D6a_Mn)((DataGridView)ITaxClient.Field(lFrm, "dgv89")).Rows[0].DataBoundItem).D_Amt1);
         Assert.Equal(9100, ((Anx_D6a_Mn)((DataGridView)ITaxClient.Field(lFrm, "dgv90")).Rows[0].DataBoundItem).D_Amt1);
         lFrm.Close();
         // No report runs in this test, so these final values come from the save itself.
         Dictionary<string, double> lVals = mCl.FnlVals();
         Assert.Equal(4200, lVals["FnlOrg_Rlf89"]);
         Assert.Equal(9100, lVals["FnlOrg_Rlf90"]);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void SelfAssessmentTaxTypedUnderItsTabIsSavedBesideTheSalaryTdsAndItsChallanPrints()
      {
         Mst_Cly_Off lCly = mCl.NewClient("T1", "I");
         SalaryInfo lSal = new SalaryInfo { SalariesMn = new[] { new Anx_Sal_Mn { Co_Name = "ACME", Sal_Amt = 300000, TDS = 5000 } } };
         lSal.SetNumbering(lCly.Cust_Id, 1);
         mCl.Gui.SalarySave(lSal);
         // the screen opens with the TDS of the salary as its first TDS row
         FrmAnxTaxPd_AST lFrm = ITaxClient.Open(new FrmAnxTaxPd_AST(mCl.Ci));
         // The salary's TDS of 5,000 appears in the first TDS row before anything is typed.
         Assert.Equal(5000d, ((DataGridView)ITaxClient.Field(lFrm, "dgvTds"))["dgvcTds_Amt", 0].Value);
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvSaTax");
         ITaxClient.ShowTab(lDgv);
         ITaxClient.Type(lDgv, 0, "dgvcSaChln_Dt", "15/07/2009", "dgvcSaRs_Tax", "25000", "dgvcSaRs_EduCss", "750", "dgvcSaDrawn_On", "SBI PUNE", "dgvcSaChq_No", "123456");
         Assert.True(ITaxClient.Save(lFrm));

         AstPdInfo lRead = mCl.Gui.AstPdRetrieve();
         // Tot_Amt adds the tax and the cess typed in the row: 25,000 + 750 = 25,750.
         Assert.Equal(25750, lRead.TxSa.Single().Tot_Amt);
         lFrm = ITaxClient.Open(new FrmAnxTaxPd_AST(mCl.Ci));
         // A row is picked on the reopened form before Print, so the challan printed is that
         // row's.
         PickRow(lFrm, "dgvSaTax");
         // Print SA Challan, the 234 interest and "Prepared by" lie on the page, where a user reaches them
         TabPage lPage = (TabPage)ITaxClient.Field(lFrm, "tpSa");
         // Each control's bounds must fall inside the tab page's client area.
         foreach (string lCtl in new[] { "btnPrint", "gbxInt234C", "tbPreprdBy" })
            Assert.True(lPage.ClientRectangle.Contains(((Control)ITaxClient.Field(lFrm, lCtl)).Bounds), lCtl + " lies off the page");
         ITaxClient.Press(lFrm, "btnPrint");
         Assert.Contains("25,750", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AnAdvanceTaxChallanCorrectedOnItsRowIsSavedWhileTheNewRowIsCurrentAndPrinted()
      {
         long lCustId = mCl.NewClient("C1", "I").Cust_Id;
         int lMode = (int)BrileNex.Apps0910.Data.eModules.IT_CHLLN;
         // A challan is stored directly under code 009Chln_AdvNxt with 40,000 tax, so the screen
         // opens with it on row 0.
         ChllnInfo lStored = new ChllnInfo(lMode) { CustId = lCustId, TxChln = new[] { new Anx_Tax_Pd_Ast { P_Fix_Cd = "009Chln_AdvNxt", Rs_Tax = 40000, Drawn_On = "SBI PUNE" } } };
         // The mode number serves as the counter stamped with the client id.
         lStored.SetCustId_Ctr(lCustId, lMode);
         mCl.Gui.ChllnSave(lStored);
         FrmAnxChllnNtry lFrm = ITaxClient.Open(new FrmAnxChllnNtry(mCl.Ci, lMode));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvChallan");
         // its date in the year it is paid for (2009-10) and the tax corrected, then on to the grid's
         // new row (as Tab from the row's last cell goes) and Save
         ITaxClient.Type(lDgv, 0, "Chln_Dt_Str", "15/09/2009", "Rs_Tax", "45000");
         // Moving to the new row leaves row 0, which ends its edit before Save; the test checks
         // the corrected row is kept while the new row is current.
         ITaxClient.Enter(lDgv, lDgv.Columns["dgvcRs_Tax"].Index, lDgv.NewRowIndex);
         ITaxClient.Press(lFrm, "btnSave");

         Anx_Tax_Pd_Ast lRead = mCl.Gui.ChllnRetrieve(new ChllnInfo(lMode)).TxChln.Single();
         // The date comes back as the same string typed, and the tax as the corrected 45,000.
         Assert.Equal(new object[] { "009Chln_AdvNxt", "15/09/2009", 45000d }, new object[] { lRead.P_Fix_Cd, lRead.Chln_Dt_Str, lRead.Rs_Tax });
         PickRow(lFrm, "dgvChallan");
         ITaxClient.Handler(lFrm, "ClickBtnPrint");
         Assert.Contains("45,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void BothMatAnswersOfACompanyComeBackOnReopeningTheTaxPaid()
      {
         mCl.NewClient("M1", "T");
         FrmAnxTaxPd_AST lFrm = ITaxClient.Open(new FrmAnxTaxPd_AST(mCl.Ci));
         string[] lMat = { "cmbCopy_Rcvd_YN", "cmbCombo1" };
         // Only the first combo's tab is brought forward; the loop then sets both combos.
         ITaxClient.ShowTab((Control)ITaxClient.Field(lFrm, lMat[0]));
         // Index 2 is the choice that reads back as "Yes" once the form is reopened.
         foreach (string lCmb in lMat) ((ComboBox)ITaxClient.Field(lFrm, lCmb)).SelectedIndex = 2;
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         lFrm = ITaxClient.Open(new FrmAnxTaxPd_AST(mCl.Ci));
         Assert.Equal(new[] { "Yes", "Yes" }, lMat.Select(c => ((ComboBox)ITaxClient.Field(lFrm, c)).Text));
         Assert.Empty(mCl.Errors);
      }

      /// <summary>Shows the grid's tab and picks its first row, as a user clicks them.</summary>
      private static DataGridView PickRow(Form pFrm, string pGrid)
      {
         DataGridView lDgv = (DataGridView)ITaxClient.Field(pFrm, pGrid);
         ITaxClient.ShowTab(lDgv);
         // The first visible cell is taken, since a DataGridView will not make a hidden cell
         // current.
         lDgv.CurrentCell = lDgv.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
         return lDgv;
      }
   }
}
