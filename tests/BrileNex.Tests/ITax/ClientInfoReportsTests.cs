/*
 * Drives the income-tax client's report screens the way a user would. Each test saves clients, and
 * any final values or challans, through mCl.Gui, opens a form, sets its controls by field name and
 * calls its handlers by reflection. ITaxClient's timer answers the modal dialogs, copying the text
 * of each shown report into mCl.Reports and closing it. The tests then search that text. Every
 * test ends by asserting that mCl.Errors is empty, because ITaxClient records each
 * DisplayException call there.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.ITax0910.Reports;
using tattva2.sql;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// Reports ▸ Client's Informations (its three tabs: the client register, the total income summary
   /// and the seven pre-defined reports), FBT ▸ Fbt Challans and the letters of Utilities ▸ Mailing -
   /// Labelling - eMail, as a user runs them from the menus.
   /// </summary>
   public class ClientInfoReportsTests : IDisposable
   {
      /// <summary>
      /// xUnit builds a new instance of this class for each test, so each test gets its own
      /// database and report folder, and Dispose deletes both afterwards.
      /// </summary>
      private readonly ITaxClient mCl = new ITaxClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void FileIndexTelephoneDirectoryAndBirthdayListingListTheClientsMasters()
      {
         // Client returns the client as re-read from the database after saving, so the assertion
         // below checks that the birth date survived the save and retrieve.
         Mst_Cly_Off lInd = Client("A1", "I", c => { c.Off_Tel1 = "020-2551234"; c.Dt_Brth_Inco = new DateTime(1960, 8, 15); c.ClyPersonal.Mobile = "9822012345"; });
         Client("B2", "C", c => { c.Pan_No = "AAACB1234C"; c.Dt_Brth_Inco = new DateTime(1990, 1, 2); });
         Assert.Equal(new DateTime(1960, 8, 15), lInd.Dt_Brth_Inco);

         FrmRepClyInfo lFrm = OpenOnTab("tpPreDefRep");
         string lIndex = PreDefined(lFrm, "rbFileIndx");
         Assert.Contains("FILE INDEX", lIndex);
         Assert.Contains("AAACB1234C", lIndex);
         // Checks that the file index lists client A1 ahead of client B2.
         Assert.True(lIndex.IndexOf("KUMAR A1") < lIndex.IndexOf("KUMAR B2"));
         string lTel = PreDefined(lFrm, "rbTelDir");
         Assert.Contains("020-2551234", lTel);
         Assert.Contains("Mob:9822012345", lTel);
         // only individuals have a birthday: the company's date of incorporation is left out
         string lBday = PreDefined(lFrm, "rbBdayList");
         Assert.Contains("15/08/1960", lBday);
         Assert.DoesNotContain("KUMAR B2", lBday);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ReturnFilingReportAndRefundListShowTheFiledReturnAndTheRefundDue()
      {
         // Only R1 has a return receipt and a refund received, which is why R2 must be absent from
         // both reports.
         Mst_Cly_Off lCly = Client("R1", "I", c => { c.ClyMisc.Ret_Rcpt_No = "R123456"; c.ClyMisc.Ret_Rcpt_Dt = new DateTime(2009, 7, 28); c.ClyMisc.Rfnd_Rcvd_Amt = 2000; });
         Client("R2", "I", c => { });
         // the refund the statement of income found due
         mCl.Gui.FnlValsSave(new FnlValsInfo(eModules.SchedI, lCly.Cust_Id, new[] { new Anx_Fnl_Vals(lCly.Cust_Id, eModules.SchedI.ToString(), "SI_FnlTaxRfndbl", 7540) }));

         FrmRepClyInfo lFrm = OpenOnTab("tpPreDefRep");
         // the register's own options page: the returns filed
         mCl.OnOptions = f => ((RadioButton)ITaxClient.Field(f, "rbRFR_EntryFiled")).Checked = true;
         string lFiled = PreDefined(lFrm, "rbRetFylgRep");
         mCl.OnOptions = null;
         Assert.Contains("IT-RETURN FILING REGISTER", lFiled);
         Assert.Contains("R123456", lFiled);
         Assert.Contains("28/07/2009", lFiled);
         Assert.DoesNotContain("KUMAR R2", lFiled);
         string lRefund = PreDefined(lFrm, "rbRefundLst");
         // The figure 7,540 comes from the SI_FnlTaxRfndbl final value saved above, and 2,000
         // comes from the refund received set on the client.
         Assert.Contains("7,540", lRefund);
         Assert.Contains("2,000", lRefund);
         Assert.DoesNotContain("KUMAR R2", lRefund);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void CategoryListingShowsTheClientsUnderTheirCategory()
      {
         // Only K1 is given a category row, so K2 must not appear in the listing.
         Client("K1", "I", c => c.ClyCatgry = new[] { new Mst_Cly_Category(0, 1) });
         Client("K2", "I", c => { });

         string lText = PreDefined(OpenOnTab("tpPreDefRep"), "rbCatgryList");
         Assert.Contains("CATEGORY LISTING", lText);
         Assert.Contains("SAMPLE GROUP (TEST)", lText);
         Assert.Contains("KUMAR K1", lText);
         Assert.DoesNotContain("KUMAR K2", lText);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ChallanRegisterListsEachClientsChallansWithTheirModule()
      {
         // The two challans are saved with different modes and fix codes, and the register shows
         // each one's module as It-AdvN or F-Sa.
         SaveChallan(Client("C1", "I", c => { }), 2, new Anx_Tax_Pd_Ast { P_Fix_Cd = "009Chln_AdvNxt", Rs_Tax = 40000, Drawn_On = "SBI" });
         SaveChallan(Client("C2", "C", c => { }), 3, new Anx_Tax_Pd_Ast { P_Fix_Cd = "FbtChln_FbtSa", Rs_Tax = 15000, Drawn_On = "SBI" });

         string lText = PreDefined(OpenOnTab("tpPreDefRep"), "rbChllnReg");
         Assert.Contains("Challan Register", lText);
         Assert.Contains("40,000", lText);
         Assert.Contains("It-AdvN", lText);
         Assert.Contains("15,000", lText);
         Assert.Contains("F-Sa", lText);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ClientRegisterShowsTheChosenColumnsOfTheClientsMeetingTheCondition()
      {
         Client("M1", "I", c => { });
         Client("M2", "C", c => c.Pan_No = "AAACM1234C");

         FrmRepClyInfo lFrm = OpenOnTab("tpClyInfo");
         TreeView lTree = (TreeView)ITaxClient.Field(lFrm, "trvSelects");
         foreach (string c in new[] { "Cust_Cd", "Pan_No" }) Column(lTree, c).Checked = true;
         // Ticking the two column nodes adds them to lvOrders, which is why its count is 2.
         Assert.Equal(2, ((ListView)ITaxClient.Field(lFrm, "lvOrders")).Items.Count);
         // condition: status = C
         lTree.SelectedNode = Column(lTree, "Status");
         // Only M2 has status C. M1 keeps the default PAN ABCDE1234F, so that PAN's absence from
         // the report shows the condition filtered M1 out.
         Condition(lFrm, Compare.Equal, "C");
         ITaxClient.Handler(lFrm, "btnRepoClyInfo_Click");

         // Single fails unless the handler showed exactly one report.
         string lText = mCl.Reports.Single();
         Assert.Contains("Client Register", lText);
         Assert.Contains("AAACM1234C", lText);
         Assert.DoesNotContain("ABCDE1234F", lText);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void TotalIncomeSummaryListsTheChosenItemsOfTheClientsMeetingTheCondition()
      {
         // Salaries are 2,40,000 and 3. With the condition "greater than 5", only T1 should
         // remain.
         Income(Client("T1", "I", c => { }), 240000);
         Income(Client("T2", "I", c => { }), 3);

         FrmRepClyInfo lFrm = OpenOnTab("tpTotIncm");
         TreeView lTree = (TreeView)ITaxClient.Field(lFrm, "trvIncItems");
         // Looks only at the second-level nodes of the tree, and Single throws unless exactly one
         // of them is the FnlOrg_Sal item.
         TreeNode lSal = lTree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Single(n => ((FnlValsDesc)n.Tag).GetValue() == "FnlOrg_Sal");
         lSal.Checked = true;
         ((CheckBox)ITaxClient.Field(lFrm, "cbxFileNo")).Checked = true;
         // condition: salary > 5
         lTree.SelectedNode = lSal;
         Condition(lFrm, Compare.Greater, "5");
         ITaxClient.Handler(lFrm, "btnRepoTotIncm_Click");

         string lText = mCl.Reports.Single();
         Assert.Contains("Total Income Summary Register", lText);
         Assert.Contains("2,40,000", lText);
         Assert.Contains("File #", lText);
         Assert.DoesNotContain("KUMAR T2", lText);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AnFbtChallanIsEnteredSavedReadBackAndPrinted()
      {
         mCl.NewClient("F1", "C");
         // The form is opened in the FBT challan mode, so its title is expected to contain FBT.
         FrmAnxChllnNtry lFrm = ITaxClient.Open(new FrmAnxChllnNtry(mCl.Ci, (int)eModules.IT_CHLLN_FBT));
         Assert.Contains("FBT", lFrm.Text);
         // typed in the grid's new row, its type picked in the list
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvChallan");
         // Row 0 of the empty grid is its new row. The chosen description is stored as the code
         // FbtChln_FbtCur, and the total is 18,000 tax plus 540 cess, which gives 18,540.
         ITaxClient.Type(lDgv, 0, "dgvcP_Fix_Cd", "FBT Advance Tax (current year)", "dgvcDrawn_On", "HDFC PUNE", "dgvcRs_Tax", "18000", "dgvcRs_EduCss", "540");
         ITaxClient.Press(lFrm, "btnSave");

         Anx_Tax_Pd_Ast lRead = mCl.Gui.ChllnRetrieve(new ChllnInfo((int)eModules.IT_CHLLN_FBT)).TxChln.Single();
         Assert.Equal("FbtChln_FbtCur", lRead.P_Fix_Cd);
         Assert.Equal(18540, lRead.Tot_Amt);
         // the FBT challans are kept apart from the income-tax challans of the same client
         Assert.Empty(mCl.Gui.ChllnRetrieve(new ChllnInfo((int)eModules.IT_CHLLN)).TxChln);
         // Makes the saved row's first visible cell current before Print is clicked.
         lDgv.CurrentCell = lDgv.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
         ITaxClient.Handler(lFrm, "ClickBtnPrint");
         Assert.Contains("18,540", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void MailingLettersAreAddressedToTheTickedClientsAndFiledAsMailing()
      {
         Mst_Cly_Off lCly = Client("M1", "I", c => { });
         // Takes the list of mailing files already in the temp folder, so that Except below leaves
         // only the file this mailing wrote.
         string[] lBefore = Directory.GetFiles(ConstantsPath.PathTemp, "MIS_Mailing_*");
         // the client ticked, a subject and a body typed, no attachment, Generate Letters clicked
         mCl.Rep.Mailing(new ClientColl(new[] { lCly }), "RETURN FILED", "Your return has been filed.", new FileInfo[0]);
         string lLetter = mCl.Reports.Single();
         Assert.Contains("KUMAR M1", lLetter);
         Assert.Contains("RETURN FILED", lLetter);
         // the letters' file is named after the mailing, as the report window's title shows it
         Assert.Single(Directory.GetFiles(ConstantsPath.PathTemp, "MIS_Mailing_*").Except(lBefore));
         Assert.Empty(mCl.Errors);
      }

      /// <summary>A new client with its masters filled in, as the client master screen saves it.</summary>
      private Mst_Cly_Off Client(string pCd, string pStatus, Action<Mst_Cly_Off> pFill)
      {
         // Every client starts with the PAN ABCDE1234F and the name KUMAR plus its code, and pFill
         // may then override any field. The assertions search the report text for these values.
         Mst_Cly_Off lCly = new Mst_Cly_Off { Cust_Cd = pCd, Cust_Nm = "KUMAR " + pCd, Status = pStatus, Grp_Id = 1, Pan_No = "ABCDE1234F" };
         pFill(lCly);
         mCl.Gui.ClientSave(lCly);
         // The retrieved copy carries the Cust_Id the save assigned. It is made the current client
         // and returned.
         return mCl.Gui.CurrentClient = mCl.Gui.ClientRetrieve(pCd);
      }

      private void Income(Mst_Cly_Off pCly, double pSalary)
      {
         // The salary is saved under the key FnlOrg_Sal, which is the item the total-income test
         // picks from its tree.
         mCl.Gui.FnlValsSave(new FnlValsInfo(eModules.Salary, pCly.Cust_Id, new[] { new Anx_Fnl_Vals(pCly.Cust_Id, "Salary", "FnlOrg_Sal", pSalary) }));
      }

      private void SaveChallan(Mst_Cly_Off pCly, int pMode, Anx_Tax_Pd_Ast pRow)
      {
         ChllnInfo lInfo = new ChllnInfo(pMode) { TxChln = new[] { pRow } };
         // Sets the challan's client id and counter for this mode before saving.
         lInfo.SetCustId_Ctr(pCly.Cust_Id, pMode);
         mCl.Gui.ChllnSave(lInfo);
      }

      /// <summary>Opens Reports ▸ Client's Informations as its menu does and turns to the tab.</summary>
      private FrmRepClyInfo OpenOnTab(string pTab)
      {
         FrmRepClyInfo lFrm = ITaxClient.Open(new FrmRepClyInfo(mCl.Ci));
         ((TabControl)ITaxClient.Field(lFrm, "tabControl")).SelectedTab = (TabPage)ITaxClient.Field(lFrm, pTab);
         // Pumping lets the form handle the tab change before the test goes on.
         ITaxClient.Pump();
         return lFrm;
      }

      /// <summary>Picks one of the pre-defined reports and clicks Report; the report shown.</summary>
      private string PreDefined(FrmRepClyInfo pFrm, string pRadio)
      {
         ((RadioButton)ITaxClient.Field(pFrm, pRadio)).Checked = true;
         // The count is recorded first so the test can assert that the click showed exactly one
         // new report, which Last then returns.
         int lCount = mCl.Reports.Count;
         ITaxClient.Handler(pFrm, "ClickRepoPreDefined");
         Assert.Equal(lCount + 1, mCl.Reports.Count);
         return mCl.Reports.Last();
      }

      private static TreeNode Column(TreeView pTree, string pName)
      {
         // Searches the second-level nodes by the column's name. First throws if no node matches.
         return pTree.Nodes.Cast<TreeNode>().SelectMany(t => t.Nodes.Cast<TreeNode>()).First(n => ((iColumn)n.Tag).Name == pName);
      }

      /// <summary>Chooses the comparison, types the value and clicks Add Condition for the selected item.</summary>
      private static void Condition(FrmRepClyInfo pFrm, Compare pCompare, string pValue)
      {
         ComboBox lCmb = (ComboBox)ITaxClient.Field(pFrm, "cmbCndtns");
         // Selects the comparison item whose ListValue equals pCompare. FindIndex gives -1 if no
         // item matches.
         lCmb.SelectedIndex = lCmb.Items.Cast<object>().ToList().FindIndex(i => (Compare)((ListControlItem)i).ListValue == pCompare);
         ((TextBox)ITaxClient.Field(pFrm, "tbCondition")).Text = pValue;
         ITaxClient.Handler(pFrm, "BtnAddCondtn_Click");
         // Each test adds a single condition, so the condition list should hold exactly one entry
         // afterwards.
         Assert.Equal(1, ((ListBox)ITaxClient.Field(pFrm, "lbxCndtns")).Items.Count);
      }
   }
}
