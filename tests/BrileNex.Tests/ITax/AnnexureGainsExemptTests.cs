using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using tattva2.forms;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// The annexures of deemed and next-year capital gains and of exempt, trust and agricultural
   /// income, entered on their screens as the Annexures menu opens them.
   /// </summary>
   public class AnnexureGainsExemptTests : IDisposable
   {
      private readonly ITaxClient mCl = new ITaxClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void DeemedGainOnABlockSoldIsSavedAndItsAnnexureShowsTheGain()
      {
         mCl.NewClient("D1", "I");
         FrmAnxCgDeemdI lFrm = ITaxClient.Open(new FrmAnxCgDeemdI(mCl.Ci));
         // typed into the grid's new row, cell after cell, on to the next new row
         ITaxClient.Type((DataGridView)ITaxClient.Field(lFrm, "dgvDeemdIncm"), 0, "Di_Desc", "PLANT BLOCK", "Di_SV_Amt", "500000", "Di_WDV_Amt", "320000",
            "Di_Purchase", "40000", "Di_Expense", "5000");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         Assert.Equal(320000, mCl.Gui.CgDiRetrieve().DiMn.Single().Di_WDV_Amt);
         // 5,00,000 - 3,20,000 - (40,000 + 5,000): the gain deemed short term u/s 50
         Assert.Equal(135000, mCl.FnlVals()["FnlOrg_STDeemI"]);
         ITaxClient.Handler(ITaxClient.Open(new FrmAnxCgDeemdI(mCl.Ci)), "ClickBtnReport");
         Assert.Contains("DEEMED INCOME u/s 50", mCl.Reports.Single());
         Assert.Contains("1,35,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AGainTypedForTheNextAssessmentYearIsKeptApartFromThisYear()
      {
         mCl.NewClient("N1", "I");
         FrmAnxCg lFrm = ITaxClient.Open(new FrmAnxCg(mCl.Ci, 2));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvCgMain");
         // a short-term sale (the row's first kind), its value by quantity and rate
         ITaxClient.Type(lDgv, 0, "dgvcCg_Name", "SHARES OF X", "dgvcQty", "100", "dgvcSale_Rate", "900", "dgvcSale_Date", "15/06/2009", "dgvcCost_Value", "60000", "dgvcCost_Date", "10/01/2009");
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         Anx_Cg_Mn lRead = mCl.Gui.CgRetrieve(2).MainItems.Single();
         Assert.Equal(new object[] { iCGMode.ShortTerm, 90000d, 60000d }, new object[] { lRead.Cg_Module, lRead.Sale_Value, lRead.Cost_Value });
         Assert.Empty(mCl.Gui.CgRetrieve(1).MainItems);
         // only the short-term sheet of that year lists it
         mCl.Rep.Cg(true, 2);
         Assert.Contains("SHORT TERM CAPITAL GAINS(ASS-YEAR 2010-2011)", mCl.Reports.Single());
         Assert.Contains("30,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void SharesImportedWithOnlyTheirCostYearAreClassedByThatYear()
      {
         mCl.NewClient("C1", "I");
         string lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
         // bought in the year from 1 April 2008 and sold on 15/06/2008: held under a year
         File.WriteAllText(lFile, "Name,SPD,Sale Value,Sale Date,Cost Value,Cost Date,Cost Year,Qty\r\n"
            + "WIPRO SHARES,S,50000,15/06/2008,30000,,2008,10\r\n");
         FrmAnxCg lFrm = ITaxClient.Open(new FrmAnxCg(mCl.Ci, 1));
         // the file's name typed in the open-file dialog and Open pressed, then Save
         mCl.OnDialog = f => ITaxClient.OpenFile(f, lFile);
         ITaxClient.Press(lFrm, "btnImportCsv");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();
         File.Delete(lFile);

         Anx_Cg_Mn lRead = mCl.Gui.CgRetrieve(1).MainItems.Single();
         Assert.Equal(new object[] { "WIPRO SHARES", iCGMode.ShortTerm }, new object[] { lRead.Cg_Name, lRead.Cg_Module });
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void LandHeldLongIsIndexedInTheLongTermGainsOfThisYear()
      {
         mCl.NewClient("L1", "I");
         FrmAnxCg lFrm = ITaxClient.Open(new FrmAnxCg(mCl.Ci, 1));
         // the Error Tracer and the csv import under the grid lie on its page, where a user reaches them
         TabPage lPage = (TabPage)ITaxClient.Field(lFrm, "tpCgMain");
         Assert.All(new[] { "btnTracer", "btnImportCsv" }, c => Assert.True(lPage.ClientRectangle.Contains(((Control)ITaxClient.Field(lFrm, c)).Bounds), c));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvCgMain");
         ITaxClient.Type(lDgv, 0, "dgvcCg_Module", "Long Term", "dgvcCg_Name", "LAND AT PUNE", "dgvcCg_Spd", "Land / Building / Others", "dgvcSale_Value", "2500000",
            "dgvcSale_Date", "20/01/2009", "dgvcCost_Value", "500000", "dgvcCost_Date", "15/07/1995");
         // on to the grid's new row, as Tab from the row's last cell goes, then Save
         ITaxClient.Enter(lDgv, lDgv.Columns["dgvcCg_Name"].Index, lDgv.NewRowIndex);
         ITaxClient.Press(lFrm, "btnSave");
         Assert.Equal("LAND AT PUNE", mCl.Gui.CgRetrieve(1).MainItems.Single().Cg_Name);
         lFrm.Close();

         mCl.Rep.Cg(true, 1);
         string lText = mCl.Reports.Single(r => r.Contains("LONG TERM CAPITAL GAINS"));
         // cost indexed by 582 (2008-09) / 281 (1995-96): 10,35,587; gain 25,00,000 - 10,35,587
         Assert.Contains("10,35,587", lText);
         Assert.Contains("14,64,413", lText);
         // the statement of income taxes the indexed gain at 20 % beyond the exemption limit: (14,64,413 - 1,50,000) x 20 %
         mCl.Rep.StmntOfIncome();
         Assert.Equal(262883, mCl.FnlVals()["SI_TaxLt20"]);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AmountsTypedOnTheExemptItemsAreSavedAndTheAnnexureTotalsThem()
      {
         mCl.NewClient("X1", "I");
         FrmAnxXmptIncm lFrm = ITaxClient.Open(new FrmAnxXmptIncm(mCl.Ci));
         NewPrmCtrl lNpc = (NewPrmCtrl)ITaxClient.Field(lFrm, "npcXmptIncm");
         // typed on the items' rows, one after the other, and saved with the button
         ITaxClient.Item(lNpc, "Xi02DivIncm", "12000");
         ITaxClient.Item(lNpc, "Xi04MFIncm", "8000");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         Anx_Misc_Prm[] lRead = mCl.Gui.XmptIncmRetrieve(new XmptIncmInfo()).XmptIMn.OrderBy(m => m.P_Fix_Cd).ToArray();
         Assert.Equal(new object[] { "Xi02DivIncm", 12000d, "Xi04MFIncm", 8000d }, lRead.SelectMany(m => new object[] { m.P_Fix_Cd, m.M_Amt1 }));
         mCl.Rep.XmptIncm(true);
         Assert.Contains("INCOME CLAIMED EXEMPT", mCl.Reports.Single());
         Assert.Contains("20,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void TrustIncomeAppliedAndDeemedUs11IsSavedAndItsAnnexureShowsBoth()
      {
         mCl.NewClient("T1", "T");
         FrmAnxXmpt_11 lFrm = ITaxClient.Open(new FrmAnxXmpt_11(mCl.Ci));
         ITaxClient.Item((NewPrmCtrl)ITaxClient.Field(lFrm, "npcXI_11"), "073_AS_CT", "400000");
         ((TabControl)ITaxClient.Field(lFrm, "tabControl")).SelectedTab = (TabPage)ITaxClient.Field(lFrm, "tpDmdIncm");
         ITaxClient.Item((NewPrmCtrl)ITaxClient.Field(lFrm, "npcXI_DmdI"), "074_Others", "60000");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         Xmpt11Info lRead = mCl.Gui.Xmpt11Retrieve(new Xmpt11Info());
         Assert.Equal(400000, lRead.XmptMn.Single().M_Amt1);
         Assert.Equal(60000, lRead.DmdIncm.Single().M_Amt1);
         mCl.Rep.Xmpt_11(true);
         Assert.Contains("EXEMPT u/s 11 (CHARITABLE TRUST)", mCl.Reports.Single());
         Assert.Contains("4,00,000", mCl.Reports.Single());
         Assert.Contains("60,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AgriculturalIncomeTypedOnItsScreenIsSavedAndBecomesAFinalValue()
      {
         mCl.NewClient("A1", "I");
         FrmAnxAopAgri lFrm = ITaxClient.Open(new FrmAnxAopAgri(mCl.Ci));
         ((TextBox)FormsUtils.FindControl("tbAgrIncm", lFrm)).Text = "120000";
         Assert.True(ITaxClient.Save(lFrm));

         AgrAopInfo lRead = mCl.Gui.AgrAopRetrieve(new AgrAopInfo());
         Assert.Equal(120000, lRead.AgrIncm.M_Amt1);
         Assert.Equal(0, lRead.AopIncm.M_Amt1);
         // the save runs its report silently, which keeps the amount for the statement of income
         Assert.Equal(120000, mCl.FnlVals()["FnlOrg_AgrI"]);
         Assert.Empty(mCl.Errors);
      }
   }
}
