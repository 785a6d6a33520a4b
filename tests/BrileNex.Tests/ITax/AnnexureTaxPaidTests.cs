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
      public void BankInterestEnteredUnderItsItemIsSavedAndItsAnnexureShowsIt()
      {
         mCl.NewClient("I1", "I");
         FrmAnxIfos lFrm = ITaxClient.Open(new FrmAnxIfos(mCl.Ci));
         EnterDetail((NewPrmCtrl)ITaxClient.Field(lFrm, "npcIfos"), "051BnkInt", new Anx_Ifos_Mn { Os_Desc = "SBI SAVINGS", Os_Amt = 12345 });
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         Anx_Ifos_Mn lRead = mCl.Gui.IfosRetrieve().IfosMn.Single();
         Assert.Equal("051BnkInt", lRead.P_Fix_Cd);
         Assert.Equal(12345, lRead.Os_Amt);
         mCl.Rep.Ifos(true);
         Assert.Contains("SBI SAVINGS", mCl.Reports.Single());
         Assert.Contains("12,345", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ProvidentFundUnder80CIsSavedAndTheDeductionsAnnexureShowsIt()
      {
         mCl.NewClient("D1", "I");
         FrmAnxDuc6A lFrm = ITaxClient.Open(new FrmAnxDuc6A(mCl.Ci));
         EnterDetail((NewPrmCtrl)ITaxClient.Field(lFrm, "npc80C"), "061_80cPPF", new Anx_D6a_Mn { D_Desc1 = "PPF SBI", D_Amt1 = 45000 });
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         Anx_D6a_Mn lRead = mCl.Gui.D6aRetrieve(new D6aInfo()).D80cMn.Single();
         Assert.Equal("061_80cPPF", lRead.P_Fix_Cd);
         Assert.Equal(45000, lRead.D_Amt1);
         mCl.Rep.Duc6a(true);
         Assert.Contains("45,000", mCl.Reports.Single());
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
         Assert.Equal(5000d, ((DataGridView)ITaxClient.Field(lFrm, "dgvTds"))["dgvcTds_Amt", 0].Value);
         DataGridView lDgv = PickRow(lFrm, "dgvSaTax");
         ITaxClient.Type(lDgv, 0, "dgvcSaChln_Dt", "15/07/2009", "dgvcSaRs_Tax", "25000", "dgvcSaRs_EduCss", "750", "dgvcSaDrawn_On", "SBI PUNE", "dgvcSaChq_No", "123456");
         Assert.True(ITaxClient.Save(lFrm));

         AstPdInfo lRead = mCl.Gui.AstPdRetrieve();
         Assert.Equal(25750, lRead.TxSa.Single().Tot_Amt);
         lFrm = ITaxClient.Open(new FrmAnxTaxPd_AST(mCl.Ci));
         PickRow(lFrm, "dgvSaTax");
         ITaxClient.Handler(lFrm, "ClickBtnPrint");
         Assert.Contains("25,750", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AnAdvanceTaxChallanIsEnteredSavedAndPrinted()
      {
         mCl.NewClient("C1", "I");
         FrmAnxChllnNtry lFrm = ITaxClient.Open(new FrmAnxChllnNtry(mCl.Ci, 2));
         AddRow(lFrm, "dgvChallan", new Anx_Tax_Pd_Ast { P_Fix_Cd = "009Chln_AdvNxt", Rs_Tax = 40000, Drawn_On = "SBI PUNE" });
         Assert.True(ITaxClient.Save(lFrm));

         Anx_Tax_Pd_Ast lRead = mCl.Gui.ChllnRetrieve(new ChllnInfo(2)).TxChln.Single();
         Assert.Equal("009Chln_AdvNxt", lRead.P_Fix_Cd);
         Assert.Equal(40000, lRead.Rs_Tax);
         PickRow(lFrm, "dgvChallan");
         ITaxClient.Handler(lFrm, "ClickBtnPrint");
         Assert.Contains("40,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      /// <summary>Picks the item in the upper grid, types one row into its detail grid and leaves it.</summary>
      private static void EnterDetail(NewPrmCtrl pNpc, string pFixCd, iParameterObject pRow)
      {
         DataGridView lPrm = pNpc.DgvParam;
         int lCol = pNpc.ParamDescCol.Index;
         int lIdx = lPrm.Rows.Cast<DataGridViewRow>().First(r => ((Parameter)r.DataBoundItem).P_Fix_Cd == pFixCd).Index;
         lPrm.CurrentCell = lPrm[lCol, lIdx];
         ITaxClient.Pump();
         pNpc.DgvData.AllowUserToAddRows = false;
         ((IBindingList)ITaxClient.Field(pNpc, "mblLstCurrData")).Add(pRow);
         // the user clicks Save: the detail grid and then the item control lose the focus
         ITaxClient.Call(pNpc, "dgvData_Vlg", pNpc.DgvData, new CancelEventArgs());
         ITaxClient.Call(pNpc, "NewPrmCtrl_Vlg", pNpc, new CancelEventArgs());
      }

      private static void AddRow(Form pFrm, string pGrid, Anx_Tax_Pd_Ast pRow)
      {
         DataGridView lDgv = (DataGridView)ITaxClient.Field(pFrm, pGrid);
         lDgv.AllowUserToAddRows = false;
         ((IBindingList)lDgv.DataSource).Add(pRow);
      }

      /// <summary>Shows the grid's tab and picks its first row, as a user clicks them.</summary>
      private static DataGridView PickRow(Form pFrm, string pGrid)
      {
         DataGridView lDgv = (DataGridView)ITaxClient.Field(pFrm, pGrid);
         Control lPage = lDgv.Parent;
         while (!(lPage is TabPage)) lPage = lPage.Parent;
         ((TabControl)lPage.Parent).SelectedTab = (TabPage)lPage;
         ITaxClient.Pump();
         lDgv.CurrentCell = lDgv.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
         return lDgv;
      }
   }
}
