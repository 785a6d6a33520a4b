/*
 * Drives the income-tax screens the way a user would. Each test opens a form through ITaxClient
 * and fills its grids, text boxes and parameter controls by name. It then saves, reads the stored
 * rows back, and runs a report to check both the kept values and the printed figures. Messages and
 * Reports collect what the screens showed, and every test ends by asserting that Errors is empty.
 * OnDialog and OnOptions answer the sub-forms and option dialogs that a step opens.
 */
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
      /// <summary>
      /// xUnit builds a new instance of the class for every test, so each test starts with a fresh
      /// client, and Dispose releases it afterwards.
      /// </summary>
      private readonly ITaxClient mCl = new ITaxClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void AGroupAndAClientAreCreatedOnTheMasterScreens()
      {
         FrmMstGroup lGrp = ITaxClient.Open(new FrmMstGroup(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lGrp, "dgvGroups");
         // With the grid's add row on, the last row is the empty new row, so the group is typed
         // there.
         int lRow = lDgv.Rows.Count - 1;
         // typed into the grid's new row, its last cell left by Tab for the next new row
         Billg.ScreenClient.TypeCell(lDgv, 0, lRow, "grp2");
         Billg.ScreenClient.TypeCell(lDgv, 1, lRow, "SECOND");
         Billg.ScreenClient.TypeCell(lDgv, 2, lRow, "Pune");
         Assert.True(ITaxClient.Save(lGrp));
         // The code typed as "grp2" is found as "GRP2", so the save upper-cases it; its id is kept
         // to check that the client saved below joins this group.
         long lGrpId = mCl.Gui.GroupsRetrieve().Groups.Single(g => g.Grp_Code == "GRP2").Grp_Id;
         lGrp.Close();

         FrmMstCly lCly = ITaxClient.Open(new FrmMstCly(mCl.Ci));
         // The new-client handler is run before the fields are filled, and DoSave is then called
         // directly; it returns whether the save went through.
         ITaxClient.Handler(lCly, "ClickBtnNew");
         ((TextBox)FormsUtils.FindControl("tbCust_Cd", lCly)).Text = "c9";
         ((TextBox)FormsUtils.FindControl("tbCust_Nm", lCly)).Text = "KUMAR";
         ((TextBox)FormsUtils.FindControl("tbPan_No", lCly)).Text = "abcde1234f";
         ((ComboBox)FormsUtils.FindControl("cmbStatus", lCly)).SelectedIndex = 0;
         ((TextBox)FormsUtils.FindControl("tbTds_No", lCly)).Text = "PNEA12345B";
         Assert.True((bool)ITaxClient.Call(lCly, "DoSave"));

         // The client typed as "c9" is found as "C9" and the PAN comes back upper-cased. The
         // matching Grp_Id shows that the new client lands in the group just saved, although no
         // group was picked on the screen.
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
         // the employer typed in the grid's new row, then on the next page its HRA of 60,000 in a
         // metro city, salary 3,00,000, rent 72,000: exempt is the least of 60,000, 50 % of salary
         // and rent less 10 % of salary (42,000).
         ITaxClient.Type((DataGridView)ITaxClient.Field(lFrm, "dgvSalMn"), 0, "Co_Name", "ACME", "Co_State", "Maharashtra", "Sal_Amt", "300000", "Prof_Tax", "2500");
         // The allowance lines live in a parameter control: ShowTab brings its page forward, Item
         // picks the HRA line, and row 0 of its grid then takes that line's amounts.
         NewPrmCtrl lNpc = (NewPrmCtrl)ITaxClient.Field(lFrm, "npcSalOthr");
         ITaxClient.ShowTab(lNpc);
         ITaxClient.Item(lNpc, "01_Mn_HRA");
         ITaxClient.Type(lNpc.DgvData, 0, "Amt1", "60000", "Int_2", "Metro City", "Amt2", "300000", "Amt3", "72000", "Int_1", "No");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         // Maharashtra picked by name is stored as state 19, and "Metro City" as Int_2 value 1;
         // the Single calls also prove that only one employer and one allowance line were saved.
         Anx_Sal_Mn lRead = mCl.Gui.SalaryRetrieve(new SalaryInfo()).SalariesMn.Single();
         Assert.Equal(19, lRead.Co_State);
         Assert.Equal(new[] { 60000d, 1 }, new[] { lRead.OthersAllc.Single(o => o.P_Fix_Cd == "01_Mn_HRA").Amt1, lRead.OthersAllc.Single().Int_2 });
         // With true the statement is printed as a report. With false, as in the other tests, it
         // is worked out and Reports stays empty.
         mCl.Rep.Salary(true);
         string lText = mCl.Reports.Single();
         Assert.Contains("HRA (Metro City)", lText);
         // 72,000 - 30,000 = 42,000 is below both 60,000 and 1,50,000, so 42,000 is exempt and
         // 18,000 of the HRA stays taxable.
         Assert.Contains("42,000", lText);
         // 3,00,000 + 18,000 taxable HRA - 2,500 profession tax
         Assert.Contains("3,15,500", lText);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void VoluntaryRetirementPastTheCapInEarlierYearsIsTaxedOnlyOnWhatCameThisYear()
      {
         Mst_Cly_Off lCly = mCl.NewClient("S4", "I");
         // 2,00,000 now after 6,00,000 in earlier years, past the 5,00,000 of sec. 10(10C): nothing is exempt
         Anx_Sal_Othr lVr = new Anx_Sal_Othr { P_Fix_Cd = "01_Mn_VolRtrmnt", Amt1 = 200000, Amt2 = 600000 };
         SalaryInfo lSal = new SalaryInfo { SalariesMn = new[] { new Anx_Sal_Mn { Co_Name = "ACME", Sal_Amt = 300000, OthersAllc = new[] { lVr } } } };
         // SetNumbering ties the rows to the client's id before they are saved straight to the
         // store, with no screen involved.
         lSal.SetNumbering(lCly.Cust_Id, 1);
         mCl.Gui.SalarySave(lSal);
         mCl.Rep.Salary(false);
         // The 3,00,000 salary plus the whole 2,00,000 gives 5,00,000 as the salary figure.
         Assert.Equal(500000, mCl.FnlVals()["FnlOrg_Sal"]);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void SalaryTdsTakenIntoTheTdsModuleIsCreditedInTheStatementOfIncome()
      {
         mCl.NewClient("S2", "I");
         FrmAnxSalary lFrm = ITaxClient.Open(new FrmAnxSalary(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvSalMn");
         ITaxClient.Type(lDgv, 0, "Co_Name", "ALPHA LTD", "Sal_Amt", "300000", "Prof_Tax", "2500", "TDS", "5000");
         // Two employers: 3,00,000 + 1,00,004 less 2,500 profession tax gives 3,97,504, and their
         // TDS of 5,000 and 2,000 adds up to 7,000.
         ITaxClient.Type(lDgv, 1, "Co_Name", "BETA LTD", "Sal_Amt", "100004", "TDS", "2000");
         // "UPDATE the TDS amount ... with TDS Module" is answered Yes; the statement follows at once
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();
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
         // gross 1,20,000 less municipal taxes 10,000: the screen works out 1,10,000; a second
         // property typed, then the first one picked again and its interest typed on its deductions
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvHpMn");
         ITaxClient.Type(lDgv, 0, "Hp_Addrs", "1 Road", "Hp_State", "Maharashtra", "Hp_NRV", "120000", "Hp_MuncplTax", "10000");
         ITaxClient.Type(lDgv, 1, "Hp_Addrs", "2 Road");
         ITaxClient.Enter(lDgv, 0, 0);
         ITaxClient.Type((DataGridView)ITaxClient.Field(lFrm, "dgvHpDedn"), 0, "O_Amt1", "50000");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         mCl.Rep.Hp(true, eModules.OHP);
         string lText = mCl.Reports.Single();
         // 1,20,000 is the value as typed, before the municipal taxes come off.
         Assert.Contains("1,20,000", lText);
         // 33,000 is 30 % of the 1,10,000 net value.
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
         // Checks that the parameter control sits on the page titled Computation; that page is
         // selected before its lines are typed.
         Assert.Contains(lNpc.Parent.Text, new[] { "Computation" });
         // A new business is started before its name and book profit are filled in.
         ITaxClient.Handler(lFrm, "ClickBtnNewBp");
         ((TextBox)FormsUtils.FindControl("tbCo_Name", lFrm)).Text = "SHOP";
         ((TextBox)FormsUtils.FindControl("tbBuk_Profit", lFrm)).Text = "250000";
         // the net profit and the depreciation typed on their lines of the computation page
         ((TabControl)ITaxClient.Field(lFrm, "tabControl")).SelectedTab = (TabPage)lNpc.Parent;
         ITaxClient.Item(lNpc, "0301_NetCnsldtd", "250000");
         ITaxClient.Item(lNpc, "0301_Dprctn", "30000");
         // an asset of its depreciation block typed on the next page
         DataGridView lDpr = (DataGridView)ITaxClient.Field(lFrm, "dgvDpr");
         ITaxClient.ShowTab(lDpr);
         ITaxClient.Type(lDpr, 0, "Block_No", "Furniture & Fittings", "Itm_Desc", "CHAIRS", "Opng_Wdv", "20000");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         BpInfo lRead = mCl.Gui.BpRetrieve(new BpInfo());
         Assert.Equal(250000, lRead.BpsMn.Single().Buk_Profit);
         Anx_Bp_Dpr_Mn lAsset = lRead.BpsMn.Single().DprMn.Single();
         // The block picked as "Furniture & Fittings" is stored as block 300, and the opening WDV
         // comes back as typed.
         Assert.Equal(new object[] { 300, "CHAIRS", 20000d }, new object[] { lAsset.Block_No, lAsset.Itm_Desc, lAsset.Opng_Wdv });
         // Sorting by code puts 0301_Dprctn before 0301_NetCnsldtd, so the flattened list is each
         // code followed by its amount.
         Assert.Equal(new object[] { "0301_Dprctn", 30000d, "0301_NetCnsldtd", 250000d }, lRead.BpOthrsFull.OrderBy(o => o.P_Fix_Cd).SelectMany(o => new object[] { o.P_Fix_Cd, o.O_Amt1 }));
         mCl.Rep.Bp(true);
         Assert.Contains("2,50,000", mCl.Reports.Single());
         // The 2,50,000 net profit and the 30,000 depreciation line make 2,80,000.
         Assert.Contains("2,80,000", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AccountsInItFormatListTheScheduleItemsTotalThemAndComeBackUnderTheirSchedule()
      {
         mCl.NewClient("F1", "I");
         FrmAnxItFa lFrm = ITaxClient.Open(new FrmAnxItFa(mCl.Ci, 1));
         NewPrmCtrl lBs = (NewPrmCtrl)ITaxClient.Field(lFrm, "npcBs");
         // The balance-sheet lines are listed from the schedule items, with their descriptions in
         // the second column.
         Assert.Contains(lBs.DgvParam.Rows.Cast<DataGridViewRow>(), r => r.Cells[1].Value as string == "Share Capital: Paid up (Proprietor's / Partners' Capital)");
         ITaxClient.Item(lBs, "ItBsCptl", "100000");
         ITaxClient.Item(lBs, "ItBsBalCash", "60000");
         // The bank line is picked without an amount, and the read-back shows it is not kept: only
         // cash and capital are stored.
         ITaxClient.Item(lBs, "ItBsBalBank");
         // the sources and applications of funds follow the amounts typed
         Assert.Equal("100,000.00", ((TextBox)ITaxClient.Field(lFrm, "tbLiab")).Text);
         Assert.Equal("60,000.00", ((TextBox)ITaxClient.Field(lFrm, "tbAsset")).Text);
         // the method of accounting on the other information, an item of the trading quantities in its new row
         foreach (string[] g in new[] { new[] { "dgvFaOi", "Fa_Amt", "1" }, new[] { "dgvQdTrdg", "Itm_Name", "STEEL RODS" } })
         {
            DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, g[0]);
            ITaxClient.ShowTab(lDgv);
            ITaxClient.Type(lDgv, 0, g[1], g[2]);
         }
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();

         ItFaInfo lRead = mCl.Gui.ItFaRetrieve(1);
         // Ordering by code puts ItBsBalCash before ItBsCptl.
         Assert.Equal(new object[] { "ItBsBalCash", 60000d, "ItBsCptl", 100000d }, lRead.FaBs.OrderBy(f => f.P_Fix_Cd).SelectMany(f => new object[] { f.P_Fix_Cd, f.Fa_Amt }));
         // The other-information row is stored under a code beginning "ItOi".
         Assert.Equal("ItOi", lRead.FaOi.Single().P_Fix_Cd.Substring(0, 4));
         Assert.Equal("STEEL RODS", lRead.FaQdTrdg.Single().Itm_Name);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AnOtherFormPickedFromTheListIsPrintedFilledForTheClient()
      {
         mCl.NewClient("O1", "I");
         FrmRepOtherForm lFrm = ITaxClient.Open(new FrmRepOtherForm(mCl.Ci));
         ListView lForms = (ListView)FormsUtils.FindControl("lvOForms", lFrm);
         // Selects the list item whose third column reads "I13"; the report button then prints
         // that form.
         lForms.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "I13").Selected = true;
         ITaxClient.Handler(lFrm, "ClickBtnReport");
         // The printed form comes back with the default assessment-year field filled in.
         Assert.Contains("DEFOLT_ASS_YR: 2009-10", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void PresumptiveIncomeAndDistributedProfitsAreSavedOnTheirScreens()
      {
         mCl.NewClient("P1", "I");
         FrmAnxBpPi lPi = ITaxClient.Open(new FrmAnxBpPi(mCl.Ci));
         // u/s 44AD 8 % of the gross 10,00,000 is worked out; a deduction of 5,000 typed on its sub-form
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lPi, "dgvPiMn");
         ITaxClient.Type(lDgv, 0, "PI_Modu", "44AD", "Co_Name", "BUILD", "Gross_Amt", "1000000");
         // OnDialog answers the deductions sub-form when it opens: it types the 5,000 deduction
         // into the sub-form's grid and closes it, so control returns to the main form.
         mCl.OnDialog = f => { ITaxClient.Type((DataGridView)ITaxClient.Field(f, "dgvOthr"), 0, "O_Name", "INTEREST", "O_Amt", "5000"); f.Close(); };
         // Calls the grid's cell handler for the Deductions column of row 0, which opens the
         // sub-form as a click there would.
         ITaxClient.Call(lPi, "CccDgvPiMn", lDgv, new DataGridViewCellEventArgs(lDgv.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Deductions").Index, 0));
         ITaxClient.Press(lPi, "btnSave");
         lPi.Close();
         // 8 % of 10,00,000 is 80,000; less the 5,000 deduction, the net is 75,000.
         Assert.Equal(75000, mCl.Gui.PiRetrieve(new PiInfo()).PiMn.Single().NetValue);
         mCl.Rep.BpPi(true);
         Assert.Contains("75,000", mCl.Reports.Single());

         FrmAnxCoDstrbtdProfit lDp = ITaxClient.Open(new FrmAnxCoDstrbtdProfit(mCl.Ci));
         // "Interim" picked by name is stored as Dedctr_State 1.
         ITaxClient.Type((DataGridView)ITaxClient.Field(lDp, "dgvCoDp"), 0, "Dedctr_State", "Interim", "Rs_Tax", "100000");
         ITaxClient.Press(lDp, "btnSave");
         lDp.Close();
         Anx_Tax_Pd_Ast lRead = mCl.Gui.CoDstrbtdProfRetrieve(new DstrbtProfInfo()).TxDP.Single();
         // the additional tax at 15 % is worked out
         Assert.Equal(new[] { 100000d, 15000d, 1 }, new[] { lRead.Rs_Tax, lRead.Amt_Allwd_Cr, lRead.Dedctr_State });
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AReturnFormIsRefusedUntilTheStatementOfIncomeHasRunAndThenFollowsTheEntries()
      {
         Mst_Cly_Off lCly = mCl.NewClient("R1", "I");
         // 4,00,004 less 2,500 profession tax leaves 3,97,504, the income that is rounded below.
         SalaryInfo lSal = new SalaryInfo { SalariesMn = new[] { new Anx_Sal_Mn { Co_Name = "ACME", Sal_Amt = 400004, Prof_Tax = 2500 } } };
         lSal.SetNumbering(lCly.Cust_Id, 1);
         mCl.Gui.SalarySave(lSal);
         // Salary(false) works the salary out without a report, so Reports is still empty when the
         // return form is tried.
         mCl.Rep.Salary(false);

         // Before the statement has run, the return form only answers with a message and prints
         // nothing.
         mCl.Rep.RetForms(eModules.IT_RetForm_1);
         Assert.Contains(mCl.Messages, m => m.Contains("Process the Statement of Income"));
         Assert.Empty(mCl.Reports);

         mCl.Rep.StmntOfIncome();
         Dictionary<string, double> lVals = mCl.FnlVals();
         // The statement leaves its own values in the final values, SI_LATEST among them.
         Assert.True(lVals.ContainsKey("SI_LATEST"));
         // the total income of 3,97,504 rounded to tens (sec. 288A) is the income taxed:
         // 10 % of 1,50,000 + 20 % of 97,500 = 34,500, 3 % cess 1,035, rounded to tens
         Assert.Contains("3,97,500", mCl.Reports.Single());
         Assert.Equal(34500, lVals["SI_TaxNrml"]);
         // 34,500 + 1,035 = 35,535, shown as 35,540.
         Assert.Equal(35540, lVals["SI_FnlTaxPybl"]);

         // OnOptions ticks every check box of the options dialog, found at any depth by All, so
         // every page of the form is printed.
         mCl.OnOptions = f => { foreach (CheckBox c in All(f).OfType<CheckBox>()) c.Checked = true; };
         mCl.Rep.RetForms(eModules.IT_RetForm_1);
         // the form's checks run on this client's masters, and the form is shown after OK
         Assert.Contains(mCl.Messages, m => m.Contains("[R1 - KUMAR R1]") && m.Contains("Blank FATHER NAME"));
         // The statement's report is still in the list, so the form is the second report.
         Assert.Equal(2, mCl.Reports.Count);
         // the form's template pages are filled with the figures of the statement of income
         Assert.Contains("Print_GTincome: 3,97,504", mCl.Reports[1]);
         Assert.DoesNotContain("<<", mCl.Reports[1]);

         // the same form as the XML return, stored on the server as <File #>-Form1.xml
         mCl.OnOptions = f => ((RadioButton)FormsUtils.FindControl("rbOutputFormatXML", f)).Checked = true;
         mCl.Rep.RetForms(eModules.IT_RetForm_1);
         // Exactly one file of that name must be in the report folder; the XML carries the
         // unrounded 397504 as well.
         string lXml = File.ReadAllText(Directory.GetFiles(mCl.ReportDir, "Xml_R1-Form1.xml").Single());
         Assert.Contains("<ITRForm:GrossTotIncome>397504</ITRForm:GrossTotIncome>", lXml);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AFinalisedReturnBlocksSavingAnAnnexure()
      {
         Mst_Cly_Off lCly = mCl.NewClient("F1", "I");
         // Ret_Fynlsd_YN is set to 2 on the client just made, before the annexure form is opened.
         lCly.Ret_Fynlsd_YN = 2;
         FrmAnxSalary lFrm = ITaxClient.Open(new FrmAnxSalary(mCl.Ci));
         ((List<Anx_Sal_Mn>)ITaxClient.Field(lFrm, "mlSalMn")).Add(new Anx_Sal_Mn { Co_Name = "ACME", Sal_Amt = 300000 });
         // The row is put straight into the form's list rather than typed; the save returns false,
         // and nothing reaches the store.
         Assert.False(ITaxClient.Save(lFrm));
         // The refusal may come either as an error or as a message, so both lists are searched.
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
         // The grid rows follow the form's list, so each line's index in the list is its row in
         // the grid.
         int lEnt = lRows.FindIndex(r => r.P_Fix_Cd == "FbtEntrtnmt"), lHsp = lRows.FindIndex(r => r.P_Fix_Cd == "FbtHspOthr");
         // entertainment of 1,00,000 and hospitality of 50,000 in the first quarter, each valued at 20 %
         ITaxClient.Type(lDgv, lEnt, "dgvcF_GrossAmt", "100000");
         ITaxClient.Type(lDgv, lHsp, "dgvcF_GrossAmt", "50000");
         // At 20 %, 1,00,000 gives 20,000 and 50,000 gives 10,000; the grid works these out as the
         // amounts are typed.
         Assert.Equal(new object[] { 20000d, 10000d }, new[] { lDgv["dgvcF_TaxblAmt", lEnt].Value, lDgv["dgvcF_TaxblAmt", lHsp].Value });
         DataGridView lMisc = (DataGridView)ITaxClient.Field(lFrm, "dgvMisc");
         ITaxClient.ShowTab(lMisc);
         // Of the misc rows whose code starts with FbtM_Emplyee, the row with exactly that code
         // gets 2 and the others get 12.
         foreach (DataGridViewRow r in lMisc.Rows)
            if (((Fbt_Anex)r.DataBoundItem).P_Fix_Cd.StartsWith("FbtM_Emplyee")) ITaxClient.Type(lMisc, r.Index, "F_TaxblAmt", ((Fbt_Anex)r.DataBoundItem).P_Fix_Cd == "FbtM_Emplyee" ? "2" : "12");
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         // Only the two lines with amounts are stored: entertainment, then hospitality.
         Assert.Equal(new[] { 20000d, 10000d }, mCl.Gui.FbtRetrieve(1).FbtMn.Select(r => r.F_TaxblAmt));
         Dictionary<string, double> lVals = mCl.FnlVals();
         Assert.Equal(30000, lVals["FBT_ValQ1"]);
         Assert.Equal(30000, lVals["FBT_ValTot"]);
         Assert.Equal(9000, lVals["FBT_OrgTaxPybl"]);	// 30 %
         mCl.Rep.FBTax(true, 1);
         Assert.Contains("Hospitality", mCl.Reports.Single());
         // 9,000 + 900 surcharge = 9,900, and 297 cess on that gives 10,197.
         Assert.Contains("10,197", mCl.Reports.Single());	// 9,000 + 10 % surcharge + 3 % cess

         mCl.OnOptions = f => { foreach (CheckBox c in All(f).OfType<CheckBox>()) c.Checked = true; };
         mCl.Rep.RetForms(eModules.IT_RetForm_8);
         Assert.Equal(2, mCl.Reports.Count);
         // The return carries the 30,000 value and the 12 typed on the misc page.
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
         // A receipt number and date are typed on T1's FBT form before it is saved.
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();
         // T2 is made without a receipt, so its return is not a filed one.
         mCl.NewClient("T2", "F");

         // the options' register page: returns filed only
         mCl.OnOptions = f => ((RadioButton)FormsUtils.FindControl("rbFRF_EntryFiled", f)).Checked = true;
         mCl.Rep.FBT_RetFylgReg(1);
         string lText = mCl.Reports.Single();
         Assert.Contains("FBT-RETURN FILING REGISTER", lText);
         Assert.Contains("DEMONSTRATION COPY", lText);
         Assert.Contains("F123456", lText);
         Assert.Contains("28/07/2009", lText);
         // T2 is left out because the options chose only the returns that were filed.
         Assert.DoesNotContain("KUMAR T2", lText);
         Assert.Empty(mCl.Errors);
      }

      /// <summary>
      /// Walks every nested control depth first, each parent before its children, so check boxes
      /// inside group boxes and panels are reached too.
      /// </summary>
      private static IEnumerable<Control> All(Control pCtl)
      {
         foreach (Control c in pCtl.Controls) { yield return c; foreach (Control x in All(c)) yield return x; }
      }
   }
}
