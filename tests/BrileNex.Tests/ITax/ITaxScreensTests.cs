using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.ITax0910.Reports;
using tattva2.forms;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// The income-tax jobs as a user runs them from the client's menus: masters, the annexure
   /// screens, the Statement of Income and a return form through the report manager, and FBT.
   /// </summary>
   public class ITaxScreensTests : IDisposable
   {
      private readonly ITaxClient mCl = new ITaxClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void AGroupAndAClientAreCreatedOnTheMasterScreens()
      {
         FrmMstGroup lGrp = ITaxClient.Open(new FrmMstGroup(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lGrp, "dgvGroups");
         int lRow = lDgv.Rows.Count - 1;
         // typed into the grid's new row, its last cell left by Tab for the next new row
         Billg.ScreenClient.TypeCell(lDgv, 0, lRow, "grp2");
         Billg.ScreenClient.TypeCell(lDgv, 1, lRow, "SECOND");
         Billg.ScreenClient.TypeCell(lDgv, 2, lRow, "Pune");
         Assert.True(ITaxClient.Save(lGrp));
         long lGrpId = mCl.Gui.GroupsRetrieve().Groups.Single(g => g.Grp_Code == "GRP2").Grp_Id;
         lGrp.Close();

         FrmMstCly lCly = ITaxClient.Open(new FrmMstCly(mCl.Ci));
         ITaxClient.Handler(lCly, "ClickBtnNew");
         ((TextBox)FormsUtils.FindControl("tbCust_Cd", lCly)).Text = "c9";
         ((TextBox)FormsUtils.FindControl("tbCust_Nm", lCly)).Text = "KUMAR";
         ((TextBox)FormsUtils.FindControl("tbPan_No", lCly)).Text = "abcde1234f";
         ((ComboBox)FormsUtils.FindControl("cmbStatus", lCly)).SelectedIndex = 0;
         ((TextBox)FormsUtils.FindControl("tbTds_No", lCly)).Text = "PNEA12345B";
         Assert.True((bool)ITaxClient.Call(lCly, "DoSave"));

         Mst_Cly_Off lRead = mCl.Gui.ClientRetrieve("C9");
         Assert.Equal("KUMAR", lRead.Cust_Nm);
         Assert.Equal("ABCDE1234F", lRead.Pan_No);
         // the deductor's TAN of the eTds returns
         Assert.Equal("PNEA12345B", lRead.Tds_No);
         Assert.Equal(lGrpId, lRead.Grp_Id);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void SalaryWithHraIsSavedAndItsStatementTakesTheExemptPartOff()
      {
         mCl.NewClient("S1", "I");
         FrmAnxSalary lFrm = ITaxClient.Open(new FrmAnxSalary(mCl.Ci));
         Assert.Contains(((TabControl)ITaxClient.Field(lFrm, "tabControl")).TabPages.Cast<TabPage>(), p => p.Text.StartsWith("Allowances"));
         // HRA 60,000 in a metro city, salary 3,00,000, rent 72,000: exempt is the least of 60,000,
         // 50 % of salary and rent less 10 % of salary (42,000).
         Anx_Sal_Othr lHra = new Anx_Sal_Othr { P_Fix_Cd = "01_Mn_HRA", P_Ctr = 1, Amt1 = 60000, Amt2 = 300000, Amt3 = 72000, Int_1 = 1, Int_2 = 1 };
         ((List<Anx_Sal_Mn>)ITaxClient.Field(lFrm, "mlSalMn")).Add(new Anx_Sal_Mn { Co_Name = "ACME", Sal_Amt = 300000, Prof_Tax = 2500, OthersAllc = new[] { lHra } });
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         Anx_Sal_Mn lRead = mCl.Gui.SalaryRetrieve(new SalaryInfo()).SalariesMn.Single();
         Assert.Equal(60000, lRead.OthersAllc.Single(o => o.P_Fix_Cd == "01_Mn_HRA").Amt1);
         mCl.Rep.Salary(true);
         string lText = mCl.Reports.Single();
         Assert.Contains("HRA (Metro City)", lText);
         Assert.Contains("42,000", lText);
         // 3,00,000 + 18,000 taxable HRA - 2,500 profession tax
         Assert.Contains("3,15,500", lText);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void SalaryTdsTakenIntoTheTdsModuleIsCreditedInTheStatementOfIncome()
      {
         mCl.NewClient("S2", "I");
         FrmAnxSalary lFrm = ITaxClient.Open(new FrmAnxSalary(mCl.Ci));
         List<Anx_Sal_Mn> lSal = (List<Anx_Sal_Mn>)ITaxClient.Field(lFrm, "mlSalMn");
         lSal.Add(new Anx_Sal_Mn { Co_Name = "ACME", Sal_Amt = 300000, Prof_Tax = 2500, TDS = 5000 });
         lSal.Add(new Anx_Sal_Mn { Co_Name = "BETA", Sal_Amt = 100000, TDS = 2000 });
         // "UPDATE the TDS amount ... with TDS Module" is answered Yes
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         // the tax-paid screen lists it among the TDS and its save keeps the total for the statement
         FrmAnxTaxPd_AST lTaxPd = ITaxClient.Open(new FrmAnxTaxPd_AST(mCl.Ci));
         Assert.True(ITaxClient.Save(lTaxPd));
         lTaxPd.Close();
         mCl.Rep.StmntOfIncome();
         // tax on 3,97,500: 34,500 + 3 % cess 1,035 - TDS 7,000, rounded to tens
         Assert.Equal(28540, mCl.FnlVals()["SI_FnlTaxPybl"]);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void LetOutHouseIsTakenAtItsNetValueLessRepairsAndInterest()
      {
         mCl.NewClient("H1", "I");
         FrmAnxHp lFrm = ITaxClient.Open(new FrmAnxHp(mCl.Ci, eModules.OHP));
         // gross 1,20,000 less municipal taxes 10,000: the screen stores 1,10,000
         ((List<Anx_Hp_Mn>)ITaxClient.Field(lFrm, "mlHpMn")).Add(new Anx_Hp_Mn { Hp_Addrs = "1 Road", Hp_NRV = 120000, Hp_MuncplTax = 10000, Annual_Val = 110000,
            OthersDedn = new[] { new Anx_Hp_Othr { O_Amt1 = 50000 } } });
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         mCl.Rep.Hp(true, eModules.OHP);
         string lText = mCl.Reports.Single();
         Assert.Contains("1,20,000", lText);
         Assert.Contains("33,000", lText);
         // 1,10,000 - 33,000 - 50,000
         Assert.Contains("27,000", lText);
         Assert.Empty(mCl.Errors);
      }
   

      [Fact]
      public void BusinessWithItsNetProfitLineIsSavedAndItsStatementShowsIt()
      {
         mCl.NewClient("B1", "I");
         FrmAnxBp lFrm = ITaxClient.Open(new FrmAnxBp(mCl.Ci));
         NewPrmCtrl lNpc = (NewPrmCtrl)ITaxClient.Field(lFrm, "npcBp");
         Assert.Contains(lNpc.Parent.Text, new[] { "Computation" });
         ITaxClient.Handler(lFrm, "ClickBtnNewBp");
         ((TextBox)FormsUtils.FindControl("tbCo_Name", lFrm)).Text = "SHOP";
         ((TextBox)FormsUtils.FindControl("tbBuk_Profit", lFrm)).Text = "250000";
         // the net profit and the depreciation typed on their lines of the computation page
         ((TabControl)ITaxClient.Field(lFrm, "tabControl")).SelectedTab = (TabPage)lNpc.Parent;
         ITaxClient.Item(lNpc, "0301_NetCnsldtd", "250000");
         ITaxClient.Item(lNpc, "0301_Dprctn", "30000");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         BpInfo lRead = mCl.Gui.BpRetrieve(new BpInfo());
         Assert.Equal(250000, lRead.BpsMn.Single().Buk_Profit);
         Assert.Equal(new object[] { "0301_Dprctn", 30000d, "0301_NetCnsldtd", 250000d }, lRead.BpOthrsFull.OrderBy(o => o.P_Fix_Cd).SelectMany(o => new object[] { o.P_Fix_Cd, o.O_Amt1 }));
         mCl.Rep.Bp(true);
         Assert.Contains("2,50,000", mCl.Reports.Single());
         Assert.Contains("2,80,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AccountsInItFormatListTheScheduleItemsTotalThemAndComeBackUnderTheirSchedule()
      {
         mCl.NewClient("F1", "I");
         FrmAnxItFa lFrm = ITaxClient.Open(new FrmAnxItFa(mCl.Ci, 1));
         NewPrmCtrl lBs = (NewPrmCtrl)ITaxClient.Field(lFrm, "npcBs");
         Assert.Contains(lBs.DgvParam.Rows.Cast<DataGridViewRow>(), r => r.Cells[1].Value as string == "Share Capital: Paid up (Proprietor's / Partners' Capital)");
         ITaxClient.Item(lBs, "ItBsCptl", "100000");
         ITaxClient.Item(lBs, "ItBsBalCash", "60000");
         ITaxClient.Item(lBs, "ItBsBalBank");
         // the sources and applications of funds follow the amounts typed
         Assert.Equal("100,000.00", ((TextBox)ITaxClient.Field(lFrm, "tbLiab")).Text);
         Assert.Equal("60,000.00", ((TextBox)ITaxClient.Field(lFrm, "tbAsset")).Text);
         ((List<Anx_ItFa>)ITaxClient.Field(lFrm, "mFaOi")).First().Fa_Amt = 1;
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         ItFaInfo lRead = mCl.Gui.ItFaRetrieve(1);
         Assert.Equal(new object[] { "ItBsBalCash", 60000d, "ItBsCptl", 100000d }, lRead.FaBs.OrderBy(f => f.P_Fix_Cd).SelectMany(f => new object[] { f.P_Fix_Cd, f.Fa_Amt }));
         Assert.Equal("ItOi", lRead.FaOi.Single().P_Fix_Cd.Substring(0, 4));
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AnOtherFormPickedFromTheListIsPrintedFilledForTheClient()
      {
         mCl.NewClient("O1", "I");
         FrmRepOtherForm lFrm = ITaxClient.Open(new FrmRepOtherForm(mCl.Ci));
         ListView lForms = (ListView)FormsUtils.FindControl("lvOForms", lFrm);
         lForms.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "I13").Selected = true;
         ITaxClient.Handler(lFrm, "ClickBtnReport");
         Assert.Contains("DEFOLT_ASS_YR: 2009-10", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void PresumptiveIncomeAndDistributedProfitsAreSavedOnTheirScreens()
      {
         mCl.NewClient("P1", "I");
         FrmAnxBpPi lPi = ITaxClient.Open(new FrmAnxBpPi(mCl.Ci));
         ((List<Anx_Bp_Pi_Mn>)ITaxClient.Field(lPi, "mlPiMn")).Add(new Anx_Bp_Pi_Mn { PI_Modu = 1, Co_Name = "BUILD", Gross_Amt = 1000000, Deemd_Incm = 80000,
            IndividualDedns = new[] { new Anx_Bp_Pi_Othr { O_Name = "x", O_Amt = 5000 } } });
         Assert.True(ITaxClient.Save(lPi));
         lPi.Close();
         Assert.Equal(75000, mCl.Gui.PiRetrieve(new PiInfo()).PiMn.Single().NetValue);
         mCl.Rep.BpPi(true);
         Assert.Contains("75,000", mCl.Reports.Single());

         FrmAnxCoDstrbtdProfit lDp = ITaxClient.Open(new FrmAnxCoDstrbtdProfit(mCl.Ci));
         ((List<Anx_Tax_Pd_Ast>)ITaxClient.Field(lDp, "mlDp")).Add(new Anx_Tax_Pd_Ast { Rs_Tax = 100000, Rs_Pnlty = 15, Amt_Allwd_Cr = 15000, Dedctr_State = 2 });
         Assert.True(ITaxClient.Save(lDp));
         lDp.Close();
         Assert.Equal(100000, mCl.Gui.CoDstrbtdProfRetrieve(new DstrbtProfInfo()).TxDP.Single().Rs_Tax);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AReturnFormIsRefusedUntilTheStatementOfIncomeHasRunAndThenFollowsTheEntries()
      {
         Mst_Cly_Off lCly = mCl.NewClient("R1", "I");
         SalaryInfo lSal = new SalaryInfo { SalariesMn = new[] { new Anx_Sal_Mn { Co_Name = "ACME", Sal_Amt = 400004, Prof_Tax = 2500 } } };
         lSal.SetNumbering(lCly.Cust_Id, 1);
         mCl.Gui.SalarySave(lSal);
         mCl.Rep.Salary(false);

         mCl.Rep.RetForms(eModules.IT_RetForm_1);
         Assert.Contains(mCl.Messages, m => m.Contains("Process the Statement of Income"));
         Assert.Empty(mCl.Reports);

         mCl.Rep.StmntOfIncome();
         Dictionary<string, double> lVals = mCl.FnlVals();
         Assert.True(lVals.ContainsKey("SI_LATEST"));
         // the total income of 3,97,504 rounded to tens (sec. 288A) is the income taxed:
         // 10 % of 1,50,000 + 20 % of 97,500 = 34,500, 3 % cess 1,035, rounded to tens
         Assert.Contains("3,97,500", mCl.Reports.Single());
         Assert.Equal(34500, lVals["SI_TaxNrml"]);
         Assert.Equal(35540, lVals["SI_FnlTaxPybl"]);

         mCl.OnOptions = f => { foreach (CheckBox c in All(f).OfType<CheckBox>()) c.Checked = true; };
         mCl.Rep.RetForms(eModules.IT_RetForm_1);
         // the form's checks run on this client's masters, and the form is shown after OK
         Assert.Contains(mCl.Messages, m => m.Contains("[R1 - KUMAR R1]") && m.Contains("Blank FATHER NAME"));
         Assert.Equal(2, mCl.Reports.Count);
         // the form's template pages are filled with the figures of the statement of income
         Assert.Contains("Print_GTincome: 3,97,504", mCl.Reports[1]);
         Assert.DoesNotContain("<<", mCl.Reports[1]);

         // the same form as the XML return, stored on the server as <File #>-Form1.xml
         mCl.OnOptions = f => ((RadioButton)FormsUtils.FindControl("rbOutputFormatXML", f)).Checked = true;
         mCl.Rep.RetForms(eModules.IT_RetForm_1);
         string lXml = File.ReadAllText(Directory.GetFiles(mCl.ReportDir, "Xml_R1-Form1.xml").Single());
         Assert.Contains("<ITRForm:GrossTotIncome>397504</ITRForm:GrossTotIncome>", lXml);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AFinalisedReturnBlocksSavingAnAnnexure()
      {
         Mst_Cly_Off lCly = mCl.NewClient("F1", "I");
         lCly.Ret_Fynlsd_YN = 2;
         FrmAnxSalary lFrm = ITaxClient.Open(new FrmAnxSalary(mCl.Ci));
         ((List<Anx_Sal_Mn>)ITaxClient.Field(lFrm, "mlSalMn")).Add(new Anx_Sal_Mn { Co_Name = "ACME", Sal_Amt = 300000 });
         Assert.False(ITaxClient.Save(lFrm));
         Assert.Contains(mCl.Errors.Concat(mCl.Messages), m => m.Contains("Return is Finalised"));
         Assert.Empty(mCl.Gui.SalaryRetrieve(new SalaryInfo()).SalariesMn);
         lFrm.Close();
      }

      [Fact]
      public void FbtEntriesGiveTheFbtStatementAndTheFbtReturn()
      {
         mCl.NewClient("FB", "C");
         FrmAnxFringeBTax lFrm = ITaxClient.Open(new FrmAnxFringeBTax(mCl.Ci, 1));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvFbt");
         List<Fbt_Anex> lRows = (List<Fbt_Anex>)ITaxClient.Field(lFrm, "mFbtData");
         int lEnt = lRows.FindIndex(r => r.P_Fix_Cd == "FbtEntrtnmt"), lHsp = lRows.FindIndex(r => r.P_Fix_Cd == "FbtHspOthr");
         // entertainment of 1,00,000 and hospitality of 50,000 in the first quarter, each valued at 20 %
         ITaxClient.Type(lDgv, lEnt, "dgvcF_GrossAmt", "100000");
         ITaxClient.Type(lDgv, lHsp, "dgvcF_GrossAmt", "50000");
         Assert.Equal(new object[] { 20000d, 10000d }, new[] { lDgv["dgvcF_TaxblAmt", lEnt].Value, lDgv["dgvcF_TaxblAmt", lHsp].Value });
         foreach (Fbt_Anex m in (List<Fbt_Anex>)ITaxClient.Field(lFrm, "mFbtMisc"))
            if (m.P_Fix_Cd.StartsWith("FbtM_Emplyee")) m.F_TaxblAmt = m.P_Fix_Cd == "FbtM_Emplyee" ? 2 : 12;
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         Assert.Equal(new[] { 20000d, 10000d }, mCl.Gui.FbtRetrieve(1).FbtMn.Select(r => r.F_TaxblAmt));
         Dictionary<string, double> lVals = mCl.FnlVals();
         Assert.Equal(30000, lVals["FBT_ValQ1"]);
         Assert.Equal(30000, lVals["FBT_ValTot"]);
         Assert.Equal(9000, lVals["FBT_OrgTaxPybl"]);	// 30 %
         mCl.Rep.FBTax(true, 1);
         Assert.Contains("Hospitality", mCl.Reports.Single());
         Assert.Contains("10,197", mCl.Reports.Single());	// 9,000 + 10 % surcharge + 3 % cess

         mCl.OnOptions = f => { foreach (CheckBox c in All(f).OfType<CheckBox>()) c.Checked = true; };
         mCl.Rep.RetForms(eModules.IT_RetForm_8);
         Assert.Equal(2, mCl.Reports.Count);
         Assert.Contains("FBT_SlctdFbVal: 30,000", mCl.Reports[1]);
         Assert.Contains("FbtM_EmplyeeTot: 12", mCl.Reports[1]);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void TheFbtReturnFiledRegisterListsTheFiledReturnsChosenOnItsOptions()
      {
         mCl.NewClient("T1", "F");
         FrmAnxFringeBTax lFrm = ITaxClient.Open(new FrmAnxFringeBTax(mCl.Ci, 1));
         ((TextBox)FormsUtils.FindControl("tbFRet_Rcpt_No", lFrm)).Text = "F123456";
         ((TextBox)FormsUtils.FindControl("tbFRet_Rcpt_Dt_Str", lFrm)).Text = "28/07/2009";
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();
         mCl.NewClient("T2", "F");

         // the options' register page: returns filed only
         mCl.OnOptions = f => ((RadioButton)FormsUtils.FindControl("rbFRF_EntryFiled", f)).Checked = true;
         mCl.Rep.FBT_RetFylgReg(1);
         string lText = mCl.Reports.Single();
         Assert.Contains("FBT-RETURN FILING REGISTER", lText);
         Assert.Contains("DEMONSTRATION COPY", lText);
         Assert.Contains("F123456", lText);
         Assert.Contains("28/07/2009", lText);
         Assert.DoesNotContain("KUMAR T2", lText);
         Assert.Empty(mCl.Errors);
      }

      private static IEnumerable<Control> All(Control pCtl)
      {
         foreach (Control c in pCtl.Controls) { yield return c; foreach (Control x in All(c)) yield return x; }
      }
   }
}
