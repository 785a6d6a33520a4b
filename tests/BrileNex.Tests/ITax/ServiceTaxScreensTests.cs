/*
 * Drives the service-tax master, return and challan forms through ITaxClient as a user would: it
 * types into controls found by name, fires button handlers by name, and then checks both what the
 * form shows and what the service reads back through mCl.Gui. Each test first makes a fresh client
 * with NewClient. It then saves a premise, either through the master form or straight through
 * STaxMstSave, because the return and challan screens open on saved premises. Report and print
 * handlers are followed by Pump, after which the rendered text sits in mCl.Reports as "field:
 * value" lines. Every test ends by asserting that mCl.Errors stayed empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.Tests.Billg;
using tattva2.forms;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>The Service Tax menu's master, challan and return screens, on the service-tax categories.</summary>
   public class ServiceTaxScreensTests : IDisposable
   {
      /// <summary>
      /// xUnit builds a new instance of the class for each test, so each test gets its own
      /// ITaxClient, and Dispose releases it once the test ends.
      /// </summary>
      private readonly ITaxClient mCl = new ITaxClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void PremisesAreRegisteredAndTheirReturnIsFiledByCategory()
      {
         mCl.NewClient("ST1", "F");
         FrmSrvcTxMst lMst = ITaxClient.Open(new FrmSrvcTxMst(mCl.Ci));
         ((TextBox)FormsUtils.FindControl("tbAssee_Name", lMst)).Text = "ACME CONSULTANTS";
         ((TextBox)FormsUtils.FindControl("tbRegNo_Premise", lMst)).Text = "AAACA1234FST001";
         ((TextBox)FormsUtils.FindControl("tbBank_Name", lMst)).Text = "STATE BANK";
         // Save reports whether the form saved. The master is then read back through the service
         // rather than the form, so the bank name proves the typed values reached storage.
         Assert.True(ITaxClient.Save(lMst));
         lMst.Close();
         Assert.Equal("STATE BANK", mCl.Gui.STaxMstRetrieve(new STaxMstInfo()).STxMstMn.Single().Bank_Name);

         FrmSrvcTxRet lRet = ITaxClient.Open(new FrmSrvcTxRet(mCl.Ci));
         ComboBox lCategory = (ComboBox)FormsUtils.FindControl("cmbCategory", lRet);
         // The category list is expected to hold 106 entries. Selecting by the value "160" picks
         // the category whose 3F(1) grid is filled below.
         Assert.Equal(106, lCategory.Items.Count);
         lCategory.SelectedValue = "160";
         // April's gross of the category, all taxed at 10% (clause 3F(1)), typed: tax, cess and S&H cess follow
         DataGridView l3F1 = (DataGridView)FormsUtils.FindControl("dgv_3F1", lRet);
         Assert.Equal("April", l3F1.Rows[0].Cells["dgvc3F1_Month"].Value);
         // The gross goes into R_Amt1 and the same figure into R_Amt11, the amount taxed at 10%.
         // From 25,000 the grid derives 2,500 tax, 50 cess (2% of the tax) and 25 S&H cess (1% of
         // the tax).
         ScreenClient.TypeCell(l3F1, l3F1.Columns["dgvc3F1_R_Amt1"].Index, 0, "25000");
         ScreenClient.TypeCell(l3F1, l3F1.Columns["dgvc3F1_R_Amt11"].Index, 0, "25000");
         Assert.Equal(new object[] { "2,500", "50", "25" },
            new[] { "dgvc3F1_R_Amt16", "dgvc3F1_R_Amt17", "dgvc3F1_R_Amt18" }.Select(c => l3F1.Rows[0].Cells[c].FormattedValue).ToArray());
         // The module's save handler stores the return. The read-back holds one premise with one
         // return, carrying the category code and a single April row whose stored amounts equal
         // the grid's computed ones.
         ITaxClient.Handler(lRet, "ClickBtnSaveModule");
         SrvcTax_Ret_Mn lRead = mCl.Gui.STaxRetRetrieve(new SrvcTaxRetInfo()).Premises.Single().STxRetMn.Single();
         Assert.Equal("160", lRead.P_Fix_Cd);
         SrvcTax_Ret_Othr lApril = lRead.Othr_3F1.Single();
         Assert.Equal(new[] { 25000, 2500, 50, 25.0 }, new[] { lApril.R_Amt1, lApril.R_Amt16, lApril.R_Amt17, lApril.R_Amt18 });

         // the return printed for the premise picked in its options
         mCl.OnOptions = f => { ComboBox c = FormsUtils.FindControl("cmbSelectedPremise", f) as ComboBox; if (c != null) c.SelectedIndex = c.FindString("1 : AAACA1234FST001"); };
         ITaxClient.Handler(lRet, "ClickBtnReport");
         // Pump lets the report open and render before Reports is read. The checked lines show the
         // chosen premise's registration, the first month and the 25,000 gross with its thousands
         // separator.
         ITaxClient.Pump();
         string lReturn = mCl.Reports.Single();
         Assert.Contains("SrvcTax_Mst.RegNo_Premise: AAACA1234FST001", lReturn);
         Assert.Contains("Month.0: Apr", lReturn);
         Assert.Contains("SrvcTax_Ret_Othr.R_Amt1.F1.0: 25,000", lReturn);
         lRet.Close();
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ValueTypedAfterTheOtherRateGivesItsServiceTax()
      {
         mCl.NewClient("ST5", "F");
         // The premise is saved straight through the service so that the return screen has one to
         // open on.
         mCl.Gui.STaxMstSave(new STaxMstInfo { STxMstMn = new[] { new SrvcTax_Mst { Cust_Id = mCl.Gui.CurrentClient.Cust_Id, Assee_Name = "ACME CONSULTANTS", RegNo_Premise = "AAACA1234FST001" } } });
         FrmSrvcTxRet lRet = ITaxClient.Open(new FrmSrvcTxRet(mCl.Ci));
         ((ComboBox)FormsUtils.FindControl("cmbCategory", lRet)).SelectedValue = "160";
         // "Other %" and then the value taxed at it, as the columns run: 10% of 20,000
         DataGridView l3F1 = (DataGridView)FormsUtils.FindControl("dgv_3F1", lRet);
         // The rate column comes before the value column, so the rate must be typed first for the
         // value to be taxed at it. Here 10% of 20,000 gives 2,000 tax, and then 40 and 20 as 2%
         // and 1% of that tax.
         ScreenClient.TypeCell(l3F1, l3F1.Columns["dgvc3F1_R_Amt13"].Index, 0, "10");
         ScreenClient.TypeCell(l3F1, l3F1.Columns["dgvc3F1_R_Amt15"].Index, 0, "20000");
         Assert.Equal(new object[] { "2,000", "40", "20" },
            new[] { "dgvc3F1_R_Amt16", "dgvc3F1_R_Amt17", "dgvc3F1_R_Amt18" }.Select(c => l3F1.Rows[0].Cells[c].FormattedValue).ToArray());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void APremiseTypedAndClosedIsSavedOnTheSavePrompt()
      {
         mCl.NewClient("ST6", "F");
         FrmSrvcTxMst lMst = ITaxClient.Open(new FrmSrvcTxMst(mCl.Ci));
         ((TextBox)FormsUtils.FindControl("tbAssee_Name", lMst)).Text = "ACME CONSULTANTS";
         ((TextBox)FormsUtils.FindControl("tbRegNo_Premise", lMst)).Text = "AAACA1234FST001";
         // closed without Save: the prompt is answered Yes
         lMst.Close();
         // Pump lets the close and its save prompt finish before the master is read back. The name
         // that was typed but never explicitly saved is then found in storage.
         ITaxClient.Pump();
         Assert.Equal("ACME CONSULTANTS", mCl.Gui.STaxMstRetrieve(new STaxMstInfo()).STxMstMn.Single().Assee_Name);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ReturnOptionsOfferOnlyThePremisesWithAReturn()
      {
         mCl.NewClient("ST3", "F");
         long lCustId = mCl.Gui.CurrentClient.Cust_Id;
         // Two premises of one client are stored. The save fired on the freshly opened return
         // screen makes a return only for the first premise, the one the screen shows on opening.
         mCl.Gui.STaxMstSave(new STaxMstInfo { STxMstMn = new[] { new SrvcTax_Mst { Cust_Id = lCustId, Assee_Name = "ACME CONSULTANTS", RegNo_Premise = "AAACA1234FST001" },
            new SrvcTax_Mst { Cust_Id = lCustId, Assee_Name = "ACME BRANCH", RegNo_Premise = "AAACA1234FST002" } } });
         // the return of the first premise (shown as the screen opens) saved, the second premise's never made
         FrmSrvcTxRet lRet = ITaxClient.Open(new FrmSrvcTxRet(mCl.Ci));
         ITaxClient.Handler(lRet, "ClickBtnSaveModule");
         string[] lOffered = null;
         // Instead of changing the selection, this callback copies the premise combo's items as
         // text, so the test sees exactly what the options form offered.
         mCl.OnOptions = f => { ComboBox c = FormsUtils.FindControl("cmbSelectedPremise", f) as ComboBox; if (c != null) lOffered = c.Items.Cast<object>().Select(i => i.ToString()).ToArray(); };
         ITaxClient.Handler(lRet, "ClickBtnReport");
         ITaxClient.Pump();
         // Only the premise with a saved return is listed, written as serial, registration, two
         // spaces and name.
         Assert.Equal(new[] { "1 : AAACA1234FST001  ACME CONSULTANTS" }, lOffered);
         Assert.Contains("SrvcTax_Mst.RegNo_Premise: AAACA1234FST001", mCl.Reports.Single());
         lRet.Close();
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ChallansTypedIntoTheNewRowAreSavedUnderTheirServiceAccountAndPrinted()
      {
         mCl.NewClient("ST2", "F");
         mCl.Gui.STaxMstSave(new STaxMstInfo { STxMstMn = new[] { new SrvcTax_Mst { Cust_Id = mCl.Gui.CurrentClient.Cust_Id, Assee_Name = "ACME CONSULTANTS", RegNo_Premise = "AAACA1234FST001", Bank_Name = "STATE BANK" } } });
         FrmSrvcTxChlln lFrm = ITaxClient.Open(new FrmSrvcTxChlln(mCl.Ci));
         DataGridView lGrid = (DataGridView)FormsUtils.FindControl("dgvChallan", lFrm);
         // Fills one grid row. The first five cells are typed by column index in their on-screen
         // order, then the tax and the two cesses by column name.
         Action<int, string, string> lType = (pRow, pDate, pTax) =>
         {
            // date, account, period, paid by (Tab from each), then the tax and cesses
            string[] lCells = { pDate, "Advertising Agency", "01/04/2009", "30/06/2009", "Cheque" };
            for (int c = 0; c < lCells.Length; c++) ScreenClient.TypeCell(lGrid, c, pRow, lCells[c]);
            ScreenClient.TypeCell(lGrid, lGrid.Columns["dgvcRs_Tax"].Index, pRow, pTax);
            ScreenClient.TypeCell(lGrid, lGrid.Columns["dgvcRs_EduCss"].Index, pRow, "200");
            ScreenClient.TypeCell(lGrid, lGrid.Columns["dgvcRs_EduCss2"].Index, pRow, "100");
         };
         // The first challan goes into row 0, the empty grid's new row. Once the save stores it,
         // the next new row is row 1.
         lType(0, "05/07/2009", "10000"); // in the empty grid's new row
         ITaxClient.Handler(lFrm, "ClickBtnSave");
         lType(1, "05/10/2009", "12000"); // in the new row below the stored one
         ITaxClient.Handler(lFrm, "ClickBtnSave");

         Assert.Empty(mCl.Errors);
         // Both rows are stored with account serial 101 and pay mode 2 for the account and payment
         // typed as text. Sorting makes the check independent of the order in which rows are
         // retrieved.
         Assert.Equal(new[] { "101:2:10000", "101:2:12000" },
            mCl.Gui.STaxChllnRetrieve(new STaxChllnInfo()).STxChln.Select(c => c.Acc_Srl + ":" + c.Pay_Mode + ":" + c.Rs_Tax).OrderBy(c => c).ToArray());
         // The grid shows the stored pay mode back as its text.
         Assert.Equal("Cheque", lGrid.Rows[1].Cells["dgvcPay_Mode"].FormattedValue);
         // Print works on the current row, so row 0 is made current first. Its 10,000 tax plus 200
         // and 100 of cess gives 10,300, printed in words.
         lGrid.CurrentCell = lGrid[0, 0];
         ITaxClient.Handler(lFrm, "ClickBtnPrint");
         ITaxClient.Pump();
         string lChallan = mCl.Reports.Single();
         Assert.Contains("ACC_Head: Advertising Agency", lChallan);
         Assert.Contains("SrvcTax_Mst.Bank_Name: STATE BANK", lChallan);
         Assert.Contains("CHLN_Words: Ten Thousand Three Hundred", lChallan);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ChallanWithoutAnAccountHeadPrintsTheHeadBlank()
      {
         mCl.NewClient("ST4", "F");
         mCl.Gui.STaxMstSave(new STaxMstInfo { STxMstMn = new[] { new SrvcTax_Mst { Cust_Id = mCl.Gui.CurrentClient.Cust_Id, Assee_Name = "ACME CONSULTANTS", RegNo_Premise = "AAACA1234FST001", Bank_Name = "STATE BANK" } } });
         FrmSrvcTxChlln lFrm = ITaxClient.Open(new FrmSrvcTxChlln(mCl.Ci));
         DataGridView lGrid = (DataGridView)FormsUtils.FindControl("dgvChallan", lFrm);
         // date, the account " -- " (none), period, paid by, then the tax
         string[] lCells = { "05/07/2009", " -- ", "01/04/2009", "30/06/2009", "Cheque" };
         for (int c = 0; c < lCells.Length; c++) ScreenClient.TypeCell(lGrid, c, 0, lCells[c]);
         ScreenClient.TypeCell(lGrid, lGrid.Columns["dgvcRs_Tax"].Index, 0, "10000");
         ITaxClient.Handler(lFrm, "ClickBtnSave");
         // The stored account serial is empty, so the joined value begins with the colon.
         Assert.Equal(":10000", mCl.Gui.STaxChllnRetrieve(new STaxChllnInfo()).STxChln.Select(c => c.Acc_Srl + ":" + c.Rs_Tax).Single());
         lGrid.CurrentCell = lGrid[0, 0];
         ITaxClient.Handler(lFrm, "ClickBtnPrint");
         ITaxClient.Pump();
         string lChallan = mCl.Reports.Single();
         // Both the account head and its tax code print as empty lines, and the words cover the
         // tax alone, 10,000.
         Assert.Contains("ACC_Head: \r\nACC_Cd_Tax: \r\n", lChallan);
         Assert.Contains("CHLN_Words: Ten Thousand", lChallan);
         Assert.Empty(mCl.Errors);
      }
   }
}
