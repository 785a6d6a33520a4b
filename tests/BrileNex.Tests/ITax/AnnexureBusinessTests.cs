using System;
using System.Linq;
using System.Windows.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// The business annexures as a user runs them from Annexures ▸ Business/Profession and
   /// Annexures ▸ Unabsorbed Losses: speculation income, partners of a firm, share of profit of
   /// firms (with its "Load Data" from the firm's own file) and brought-forward losses.
   /// </summary>
   public class AnnexureBusinessTests : IDisposable
   {
      private readonly ITaxClient mCl = new ITaxClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void SpeculationIncomeTypedInItsGridIsSavedAndItsAnnexureShowsTheGain()
      {
         mCl.NewClient("S1", "I");
         FrmAnxBpSpecI lFrm = ITaxClient.Open(new FrmAnxBpSpecI(mCl.Ci, 1));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvCgMain");
         // the grid and the csv import lie on their page, where a user reaches them
         TabPage lPage = (TabPage)ITaxClient.Field(lFrm, "tpCgMain");
         Assert.All(new Control[] { lDgv, (Control)ITaxClient.Field(lFrm, "btnImportCsv") }, c => Assert.True(lPage.ClientRectangle.Contains(c.Bounds), c.Name));
         ITaxClient.Type(lDgv, 0, "dgvcCg_Name", "INTRADAY SHARES", "dgvcQty", "100");
         // the sale value is worked out from the rate as soon as the rate is typed
         ITaxClient.Type(lDgv, 0, "dgvcSale_Rate", "1750");
         Assert.Equal(175000d, lDgv["dgvcSale_Value", 0].Value);
         ITaxClient.Type(lDgv, 0, "dgvcSale_Date", "01/09/2008", "dgvcCost_Value", "130000", "dgvcCost_Date", "01/09/2008");
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         Anx_Cg_Mn lRead = mCl.Gui.SpecIncmRetrieve(1).MainItems.Single();
         Assert.Equal("INTRADAY SHARES", lRead.Cg_Name);
         Assert.Equal(new[] { 175000d, 130000d }, new[] { lRead.Sale_Value, lRead.Cost_Value });
         mCl.Rep.SpecIncm(true, 1);
         Assert.Contains("INTRADAY SHARES", mCl.Reports.Single());
         Assert.Contains("45,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void APartnerTypedByHisFileNumberHasHisShareOfProfitLoadedOnHisOwnScreen()
      {
         mCl.NewClient("P1", "I");
         mCl.NewClient("F1", "B");
         FrmAnxBpPtnrBenf lPtnrs = ITaxClient.Open(new FrmAnxBpPtnrBenf(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lPtnrs, "dgvPDetails");
         // the File # brings the partner's name and PAN from his own file
         ITaxClient.Type(lDgv, 0, "dgvcPCust_Cd", "p1");
         Assert.Equal(new object[] { "P1", "KUMAR P1", "ABCDE1234F" }, new[] { lDgv["dgvcPCust_Cd", 0].Value, lDgv["dgvcPName", 0].Value, lDgv["dgvcPtnr_Pan", 0].Value });
         ITaxClient.Type(lDgv, 0, "dgvcProf_Pc", "100", "dgvcProf_Amt", "80000", "dgvcInt_Amt", "12000", "dgvcSal_Rem_Amt", "60000");
         Assert.True(ITaxClient.Save(lPtnrs));
         lPtnrs.Close();
         Assert.Equal(mCl.Gui.ClientRetrieve("P1").Cust_Id, mCl.Gui.PtnrBRetrieve(new PtnrBInfo()).PbdMn.Single().PCust_Id);

         // the partner's new screen loads the shares the firm gave him
         mCl.Gui.CurrentClient = mCl.Gui.ClientRetrieve("P1");
         FrmAnxBpSpf lFrm = ITaxClient.Open(new FrmAnxBpSpf(mCl.Ci));
         ITaxClient.Handler(lFrm, "ClickBtnLoad");
         Assert.Equal("KUMAR F1", ((DataGridView)ITaxClient.Field(lFrm, "dgvSpf"))["dgvcDescrptn", 0].Value);
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         SpfInfo lRead = mCl.Gui.SpfRetrieve(new SpfInfo());
         Assert.Equal("KUMAR F1", lRead.SpfMn.Single().Descrptn);
         Assert.Equal(12000, lRead.SpfMn.Single().Int_Amt);
         // the profit share is exempt u/s 10(2A); interest and remuneration stay taxable
         Assert.Equal(80000, lRead.SpfDedn.Single(d => d.P_Fix_Cd == "03Spf_10_2A").O_Amt);
         mCl.Rep.BpSpf(true);
         Assert.Contains("KUMAR F1", mCl.Reports.Single());
         Assert.Contains("72,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ABroughtForwardLossOfAnEarlierYearIsSavedAndListedInItsAnnexure()
      {
         mCl.NewClient("U1", "I");
         FrmAnxUnAbsLoss lFrm = ITaxClient.Open(new FrmAnxUnAbsLoss(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvUnAbsLoss");
         // the grid offers the eight earlier assessment years, 2001-02 to last year's 2008-09
         Assert.Equal(new object[] { "2001-2002", "2008-2009" }, new[] { lDgv["dgvcAss_Yr2", 0].Value, lDgv["dgvcAss_Yr2", 7].Value });
         ITaxClient.Type(lDgv, 7, "Rtrn_Filed_Dt_Str", "29/09/2008", "Busns_L", "95000", "Rtrn_Due_Dt_Str", "30/09/2008");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         Anx_UAL_Mn lRead = mCl.Gui.UnaLossRetrieve(new UalInfo()).UalMn.Single();
         Assert.Equal(2008, lRead.Ass_Yr);
         Assert.Equal(95000, lRead.Busns_L);
         mCl.Rep.UaLoss(true);
         Assert.Contains("2008-2009", mCl.Reports.Single());
         Assert.Contains("95,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }
   }
}
