using System;
using System.Collections.Generic;
using System.ComponentModel;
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
      public void BankInterestBookedInTheAccountsIsImportedUnderItsItem()
      {
         Mst_Cly_Off lCly = mCl.NewClient("I2", "I");
         // the client's books (behind the FA licence): an income account coded with the item, credited by a voucher
         FaClyAccOptions lOpts = FaClyAccOptions.OptionsForFaAccTemplate(lCly.Cust_Id, lCly.Cust_Nm, eFaCyYr._C1_, false);
         mCl.Fa.FaClyGroupTemplate(lOpts);
         Fa_Cly_Acc[] lAccs = mCl.Fa.FaClyAccTemplate(lOpts).MstClyAccMn;
         Fa_Cly_Acc lBank = lAccs.First(a => a.Acc_Name == "Bank Account");
         FaClyQckAccInfo lQuick = new FaClyQckAccInfo();
         lQuick.FaClyAcc = new Fa_Cly_Acc(lCly.Cust_Id, 1, lAccs.First(a => a.Acc_Name == "Interest Received").Fa_Grp_Id, -1, "SBI INTEREST", "", "", 0, 10, 0, 0, 0, 1, "051BnkInt");
         long lInt = mCl.Fa.FaClyAccQuickSave(lQuick);
         Fa_Cly_Tran_Mn lVchr = new Fa_Cly_Tran_Mn(lCly.Cust_Id, 1, 0, new DateTime(2008, 9, 30), 12345, "", 0);
         lVchr.OtherItems = new[] { new Fa_Cly_Tran_Othr(lCly.Cust_Id, 1, 0, lBank.Acc_Code, lBank.Acc_Code, 0, 0, 12345, "", "", DateTime.Today),
            new Fa_Cly_Tran_Othr(lCly.Cust_Id, 1, 0, lInt, lInt, 1, 1, 12345, "", "SBI SAVINGS", DateTime.Today) };
         mCl.Fa.FaTranSave(new TranInfo(1) { CustId = lCly.Cust_Id, TranMns = new[] { lVchr } });

         FrmAnxIfos lFrm = ITaxClient.Open(new FrmAnxIfos(mCl.Ci));
         ITaxClient.Handler(lFrm, "ClickBtnFaImport");
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         Anx_Ifos_Mn lRead = mCl.Gui.IfosRetrieve().IfosMn.Single();
         Assert.Equal(new object[] { "051BnkInt", "SBI SAVINGS", 12345d }, new object[] { lRead.P_Fix_Cd, lRead.Os_Desc, lRead.Os_Amt });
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
      public void ReliefsUs89And90AreSavedAndComeBackInTheirGrids()
      {
         mCl.NewClient("D2", "I");
         FrmAnxDuc6A lFrm = ITaxClient.Open(new FrmAnxDuc6A(mCl.Ci));
         AddRow(lFrm, "dgv89", new Anx_D6a_Mn { D_Desc1 = "ARREARS OF SALARY", D_Amt1 = 4200 });
         AddRow(lFrm, "dgv90", new Anx_D6a_Mn { D_Desc1 = "TAX PAID IN UK", D_Amt1 = 9100 });
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         lFrm = ITaxClient.Open(new FrmAnxDuc6A(mCl.Ci));
         Assert.Equal(4200, ((Anx_D6a_Mn)((DataGridView)ITaxClient.Field(lFrm, "dgv89")).Rows[0].DataBoundItem).D_Amt1);
         Assert.Equal(9100, ((Anx_D6a_Mn)((DataGridView)ITaxClient.Field(lFrm, "dgv90")).Rows[0].DataBoundItem).D_Amt1);
         lFrm.Close();
         Dictionary<string, double> lVals = mCl.FnlVals();
         Assert.Equal(4200, lVals["FnlOrg_Rlf89"]);
         Assert.Equal(9100, lVals["FnlOrg_Rlf90"]);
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
         ITaxClient.Handler(lFrm, "ClickBtnPrint");
         Assert.Contains("25,750", mCl.Reports.Single());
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

      private static void AddRow(Form pFrm, string pGrid, object pRow)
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
