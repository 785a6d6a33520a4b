using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// The annexures of other-sources income, Chapter VI-A deductions and tax paid, and the challan
   /// entry screen, as a user runs them from the Annexures menu: entered, saved, read back, printed.
   /// </summary>
   public class AnnexureTaxPaidTests : IDisposable
   {
      private readonly ITaxClient mCl = new ITaxClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void InterestTypedUnderTwoItemsIsSavedAndItsAnnexureShowsIt()
      {
         mCl.NewClient("I1", "I");
         FrmAnxIfos lFrm = ITaxClient.Open(new FrmAnxIfos(mCl.Ci));
         NewPrmCtrl lNpc = (NewPrmCtrl)ITaxClient.Field(lFrm, "npcIfos");
         // the user clicks an item, types its details in the grid below, then does so for the next
         ITaxClient.Item(lNpc, "051BnkInt");
         ITaxClient.NewRow(lNpc.DgvData, "Os_Desc", "SBI SAVINGS", "Os_Amt", "12345");
         ITaxClient.Item(lNpc, "051FDInt");
         ITaxClient.NewRow(lNpc.DgvData, "Os_Desc", "HDFC FD", "Os_Amt", "20000");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         Anx_Ifos_Mn[] lRead = mCl.Gui.IfosRetrieve().IfosMn.OrderBy(m => m.P_Fix_Cd).ToArray();
         Assert.Equal(new object[] { "051BnkInt", 12345d, "051FDInt", 20000d }, lRead.SelectMany(m => new object[] { m.P_Fix_Cd, m.Os_Amt }));
         mCl.Rep.Ifos(true);
         Assert.Contains("SBI SAVINGS", mCl.Reports.Single());
         Assert.Contains("12,345", mCl.Reports.Single());
         Assert.Contains("HDFC FD", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void DeductionsTypedUnder80CItemByItemAreSavedAndTheDeductionsAnnexureShowsThem()
      {
         mCl.NewClient("D1", "I");
         FrmAnxDuc6A lFrm = ITaxClient.Open(new FrmAnxDuc6A(mCl.Ci));
         NewPrmCtrl lNpc = (NewPrmCtrl)ITaxClient.Field(lFrm, "npc80C");
         ITaxClient.Item(lNpc, "061_80cPPF");
         ITaxClient.NewRow(lNpc.DgvData, "D_Desc1", "PPF SBI", "D_Amt1", "45000");
         ITaxClient.Press(lFrm, "btnSave");
         // after the save the next item's grid has its row to type into
         ITaxClient.Item(lNpc, "061_80cLIP");
         ITaxClient.NewRow(lNpc.DgvData, "D_Desc1", "LIC POLICY", "Lic_Prem", "20000");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         Anx_D6a_Mn[] lRead = mCl.Gui.D6aRetrieve(new D6aInfo()).D80cMn.OrderBy(m => m.P_Fix_Cd).ToArray();
         Assert.Equal(new object[] { "061_80cLIP", 20000d, "061_80cPPF", 45000d }, lRead.SelectMany(m => new object[] { m.P_Fix_Cd, m.P_Amount }));
         mCl.Rep.Duc6a(true);
         Assert.Contains("45,000", mCl.Reports.Single());
         Assert.Contains("65,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void SelfAssessmentTaxIsSavedUnderItsTabAndItsChallanPrints()
      {
         mCl.NewClient("T1", "I");
         FrmAnxTaxPd_AST lFrm = ITaxClient.Open(new FrmAnxTaxPd_AST(mCl.Ci));
         AddRow(lFrm, "dgvSaTax", new Anx_Tax_Pd_Ast { Rs_Tax = 25000, Rs_EduCss = 750, Drawn_On = "SBI PUNE", Chq_No = "123456" });
         Assert.True(ITaxClient.Save(lFrm));

         Anx_Tax_Pd_Ast lRead = mCl.Gui.AstPdRetrieve().TxSa.Single();
         Assert.Equal(25750, lRead.Tot_Amt);
         lFrm = ITaxClient.Open(new FrmAnxTaxPd_AST(mCl.Ci));
         PickRow(lFrm, "dgvSaTax");
         // Print SA Challan, the 234 interest and "Prepared by" lie on the page, where a user reaches them
         TabPage lPage = (TabPage)ITaxClient.Field(lFrm, "tpSa");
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
         ChllnInfo lStored = new ChllnInfo(2) { CustId = lCustId, TxChln = new[] { new Anx_Tax_Pd_Ast { P_Fix_Cd = "009Chln_AdvNxt", Rs_Tax = 40000, Drawn_On = "SBI PUNE" } } };
         lStored.SetCustId_Ctr(lCustId, 2);
         mCl.Gui.ChllnSave(lStored);
         FrmAnxChllnNtry lFrm = ITaxClient.Open(new FrmAnxChllnNtry(mCl.Ci, 2));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvChallan");
         // the tax corrected, then on to the grid's new row (as Tab from the row's last cell goes) and Save
         ITaxClient.Type(lDgv, "Rs_Tax", 0, "45000");
         ITaxClient.Enter(lDgv, lDgv.Columns["dgvcRs_Tax"].Index, lDgv.NewRowIndex);
         ITaxClient.Press(lFrm, "btnSave");

         Anx_Tax_Pd_Ast lRead = mCl.Gui.ChllnRetrieve(new ChllnInfo(2)).TxChln.Single();
         Assert.Equal("009Chln_AdvNxt", lRead.P_Fix_Cd);
         Assert.Equal(45000, lRead.Rs_Tax);
         PickRow(lFrm, "dgvChallan");
         ITaxClient.Handler(lFrm, "ClickBtnPrint");
         Assert.Contains("45,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      private static void AddRow(Form pFrm, string pGrid, Anx_Tax_Pd_Ast pRow)
      {
         DataGridView lDgv = (DataGridView)ITaxClient.Field(pFrm, pGrid);
         lDgv.AllowUserToAddRows = false;
         ((IBindingList)lDgv.DataSource).Add(pRow);
      }

      private static void PickRow(Form pFrm, string pGrid)
      {
         DataGridView lDgv = (DataGridView)ITaxClient.Field(pFrm, pGrid);
         Control lPage = lDgv.Parent;
         while (!(lPage is TabPage)) lPage = lPage.Parent;
         ((TabControl)lPage.Parent).SelectedTab = (TabPage)lPage;
         ITaxClient.Pump();
         lDgv.CurrentCell = lDgv.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
      }
   }
}
