using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using tattva2.forms;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>The Service Tax menu's master, challan and return screens, on the service-tax categories.</summary>
   public class ServiceTaxScreensTests : IDisposable
   {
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
         Assert.True(ITaxClient.Save(lMst));
         lMst.Close();
         Assert.Equal("STATE BANK", mCl.Gui.STaxMstRetrieve(new STaxMstInfo()).STxMstMn.Single().Bank_Name);

         FrmSrvcTxRet lRet = ITaxClient.Open(new FrmSrvcTxRet(mCl.Ci));
         ComboBox lCategory = (ComboBox)FormsUtils.FindControl("cmbCategory", lRet);
         Assert.Equal(106, lCategory.Items.Count);
         lCategory.SelectedValue = "160";
         // April's taxable value of the category (clause 3F)
         DataGridView l3F1 = (DataGridView)FormsUtils.FindControl("dgv_3F1", lRet);
         Assert.Equal("April", l3F1.Rows[0].Cells["dgvc3F1_Month"].Value);
         ((BindingList<SrvcTax_Ret_Othr>)l3F1.DataSource)[0].R_Amt1 = 50000;
         Assert.True(ITaxClient.Save(lRet));
         SrvcTax_Ret_Mn lRead = mCl.Gui.STaxRetRetrieve(new SrvcTaxRetInfo()).Premises.Single().STxRetMn.Single();
         Assert.Equal("160", lRead.P_Fix_Cd);
         Assert.Equal(50000, lRead.Othr_3F1.Single().R_Amt1);

         // the return printed for the premise picked in its options
         mCl.OnOptions = f => { ComboBox c = FormsUtils.FindControl("cmbSelectedPremise", f) as ComboBox; if (c != null) c.SelectedIndex = c.FindString("1 : AAACA1234FST001"); };
         ITaxClient.Handler(lRet, "ClickBtnReport");
         ITaxClient.Pump();
         string lReturn = mCl.Reports.Single();
         Assert.Contains("SrvcTax_Mst.RegNo_Premise: AAACA1234FST001", lReturn);
         Assert.Contains("Month.0: Apr", lReturn);
         Assert.Contains("SrvcTax_Ret_Othr.R_Amt1.F1.0: 50,000", lReturn);
         lRet.Close();
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ChallanIsSavedUnderItsServiceAccountAndPrinted()
      {
         mCl.NewClient("ST2", "F");
         mCl.Gui.STaxMstSave(new STaxMstInfo { STxMstMn = new[] { new SrvcTax_Mst { Cust_Id = mCl.Gui.CurrentClient.Cust_Id, Assee_Name = "ACME CONSULTANTS", RegNo_Premise = "AAACA1234FST001", Bank_Name = "STATE BANK" } } });
         FrmSrvcTxChlln lFrm = ITaxClient.Open(new FrmSrvcTxChlln(mCl.Ci));
         DataGridView lGrid = (DataGridView)FormsUtils.FindControl("dgvChallan", lFrm);
         lGrid.AllowUserToAddRows = false;
         Assert.Equal(108, ((System.Collections.IList)((DataGridViewComboBoxColumn)lGrid.Columns["dgvcAcc_Srl"]).DataSource).Count);
         ((BindingList<SrvcTax_Chlln>)ITaxClient.Field(lFrm, "mblChllnItems")).Add(new SrvcTax_Chlln { Acc_Srl = "101", Pay_Mode = 1, Rs_Tax = 10000, Rs_EduCss = 200, Rs_EduCss2 = 100, Chln_Dt = new DateTime(2009, 7, 5), From_Dt = new DateTime(2009, 4, 1), To_Dt = new DateTime(2009, 6, 30) });
         Assert.True(ITaxClient.Save(lFrm));
         Assert.Equal(10000, mCl.Gui.STaxChllnRetrieve(new STaxChllnInfo()).STxChln.Single().Rs_Tax);

         ITaxClient.Handler(lFrm, "ClickBtnPrint");
         ITaxClient.Pump();
         string lChallan = mCl.Reports.Single();
         Assert.Contains("ACC_Head: Advertising Agency", lChallan);
         Assert.Contains("SrvcTax_Mst.Bank_Name: STATE BANK", lChallan);
         Assert.Contains("CHLN_Words: Ten Thousand Three Hundred", lChallan);
         Assert.Empty(mCl.Errors);
      }
   }
}
