using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using tattva2.forms;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// The Misc Income and Misc [Others] annexures as a user runs them from the client's menus:
   /// income of a minor, income at special rates, the lists of documents and notes, advance tax.
   /// </summary>
   public class AnnexureMiscTests : IDisposable
   {
      private readonly ITaxClient mCl = new ITaxClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void MinorsIncomeIsLoadedFromTheMinorsFileAndSavedForTheParent()
      {
         // the minor's own file, whose statement left its business income as a final value
         Mst_Cly_Off lMinor = mCl.NewClient("M2", "I");
         mCl.Gui.FnlValsSave(new FnlValsInfo(BrileNex.Apps0910.Data.eModules.Bp, new[] { new Anx_Fnl_Vals(lMinor.Cust_Id, "Bp", "FnlOrg_BP", 80000) }));
         mCl.NewClient("M1", "I");
         FrmAnxMinor lFrm = ITaxClient.Open(new FrmAnxMinor(mCl.Ci));
         ((TextBox)FormsUtils.FindControl("tbMinorCustCd", lFrm)).Text = "M2";
         ITaxClient.Handler(lFrm, "LeaveTbMinorCustCd");
         ITaxClient.Handler(lFrm, "ClickBtnLoadMinorData");
         Assert.Equal("KUMAR M2", ((TextBox)FormsUtils.FindControl("tbM_Desc", lFrm)).Text);
         Assert.True(ITaxClient.Save(lFrm));
         lFrm.Close();

         MinorChild lRead = mCl.Gui.MinorRetrieve().Children.Single();
         Assert.Equal("KUMAR M2", lRead.Name);
         Assert.Equal(80000, lRead.Incomes.Single(i => i.P_Fix_Cd == "071_BP").M_Amt1);
         // the minor's business income alone gives the parent no capital-gains sheet
         Assert.False(new BrileNex.ITax0910.Reports.RoCGain(mCl.Gui.CurrentClient, false, BrileNex.Apps0910.Data.eModules.IT_RetCgST, new CgInfo(1), mCl.Gui.MinorRetrieve(), 1).HasData);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AMinorTypedAndClosedIsSavedOnTheSavePrompt()
      {
         mCl.NewClient("M3", "I");
         FrmAnxMinor lFrm = ITaxClient.Open(new FrmAnxMinor(mCl.Ci));
         ((TextBox)FormsUtils.FindControl("tbM_Desc", lFrm)).Text = "KUMAR M4";
         // closed without Save: the prompt is answered Yes
         lFrm.Close();
         ITaxClient.Pump();
         Assert.Equal("KUMAR M4", mCl.Gui.MinorRetrieve().Children.Single().Name);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void SpecialRateIncomeTypedRowByRowIsSavedWithItsNoteAndItsAnnexureTotalsIt()
      {
         mCl.NewClient("R1", "I");
         FrmAnxSpclIncm lFrm = ITaxClient.Open(new FrmAnxSpclIncm(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvSpclIncm");
         // typed row after row, Tab from each row's last cell going on to the next
         ITaxClient.Type(lDgv, 0, "M_Desc", "LOTTERY WINNINGS", "P_Sections", "115BB", "M_Amt1", "50000", "M_Amt2", "30");
         ITaxClient.Type(lDgv, 1, "M_Desc", "PUZZLE PRIZE", "M_Amt1", "20000", "M_Amt2", "30");
         // a row without a rate is dropped on saving
         ITaxClient.Type(lDgv, 2, "M_Desc", "NO RATE", "M_Amt1", "7000");
         // on to the grid's new row, as Tab from the last cell goes, then the note and Save
         ITaxClient.Enter(lDgv, 0, lDgv.NewRowIndex);
         ((TextBox)FormsUtils.FindControl("tbAnx_Note", lFrm)).Text = "Prize won in March";
         ITaxClient.Press(lFrm, "btnSave");

         SpecialIncmInfo lRead = mCl.Gui.SpclIncmRetrieve(new SpecialIncmInfo());
         Assert.Equal(new[] { "LOTTERY WINNINGS", "PUZZLE PRIZE" }, lRead.SpclIncmMn.Select(m => m.M_Desc));
         Assert.Equal("115BB", lRead.SpclIncmMn[0].P_Sections);
         Assert.Equal("Prize won in March", lRead.AnxNotes.Anx_Note);
         // the note is the special income's own, not the exempt income's
         Assert.Equal("", mCl.Gui.XmptIncmRetrieve(new XmptIncmInfo()).AnxNotes.Anx_Note);
         Assert.Equal(70000, mCl.FnlVals()["FnlOrg_SpclRtIncm"]);
         ITaxClient.Handler(lFrm, "ClickBtnReport");
         string lText = mCl.Reports.Single();
         Assert.Contains("INCOME TAXED AT SPECIAL RATES", lText);
         Assert.Contains("70,000", lText);
         Assert.Contains("Prize won in March", lText);
         lFrm.Close();
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void DocumentCountsAndNotesAreSavedAndTheStatementOfIncomePrintsTheNotes()
      {
         mCl.NewClient("D1", "I");
         FrmAnxDocsXmptList lFrm = ITaxClient.Open(new FrmAnxDocsXmptList(mCl.Ci));
         ((TextBox)FormsUtils.FindControl("tbTds_Crtfct", lFrm)).Text = "3";
         ((TextBox)FormsUtils.FindControl("tbAnx_NoteDoc", lFrm)).Text = "Bank statements attached";
         ((TextBox)FormsUtils.FindControl("tbAnx_NoteXmpt", lFrm)).Text = "PPF interest exempt";
         ((TextBox)FormsUtils.FindControl("tbAnx_NoteSi", lFrm)).Text = "Figures as per books";
         Assert.True(ITaxClient.Save(lFrm));

         DocsInfo lRead = mCl.Gui.DocsRetrieve(new DocsInfo());
         Assert.Equal(3, lRead.DocNos.Tds_Crtfct);
         Assert.Equal("Bank statements attached", lRead.AnxNoteDoc.Anx_Note);
         Assert.Equal("PPF interest exempt", lRead.AnxNoteXmpt.Anx_Note);
         Assert.Equal("Figures as per books", lRead.AnxNoteSi.Anx_Note);
         // the statement in its style with annexures, with the list of documents attached
         mCl.OnOptions = f =>
         {
            ((ComboBox)FormsUtils.FindControl("cmbSofI_Style", f)).SelectedItem = "Summary_Anx";
            ((CheckBox)FormsUtils.FindControl("cbxSofI_ChoysDocsAttchdList", f)).Checked = true;
         };
         mCl.Rep.StmntOfIncome();
         Assert.Contains("Figures as per books", mCl.Reports.Single());
         Assert.Contains("Bank statements attached", mCl.Reports.Single());
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AdvanceTaxEstimateIsSavedAndItsCalculationShowsTheInstalments()
      {
         mCl.NewClient("A1", "I");
         FrmAnxAdvTxCal lFrm = ITaxClient.Open(new FrmAnxAdvTxCal(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvAdvTxCal");
         ITaxClient.Type(lDgv, lDgv.Rows.Cast<DataGridViewRow>().Single(r => ((Anx_AdvTx_Cal)r.DataBoundItem).P_Fix_Cd == "ATC_SAL").Index,
            "C_Q2Amt", "600000", "C_Q3Amt", "600000", "C_Q4Amt", "600000");
         ITaxClient.Press(lFrm, "btnSave");

         // the salary and the total of the incomes the grid works out
         Assert.Equal(new object[] { "ATC_EI", 600000d, "ATC_SAL", 600000d },
            mCl.Gui.AdvTxCalRetrieve(new AdvTxCalInfo()).AtcMn.OrderBy(a => a.P_Fix_Cd).SelectMany(a => new object[] { a.P_Fix_Cd, a.C_Q4Amt }));
         ITaxClient.Handler(lFrm, "ClickBtnReport");
         string lText = mCl.Reports.Single();
         Assert.Contains("Advance Tax to be Paid", lText);
         // 6,00,000 taxed for the next year (2010-11): 14,000 + 40,000 + 30,000, 3 % cess: 86,520;
         // other than a company pays 30 % by 15/09 and 60 % by 15/12
         Assert.Contains("25,956.00", lText);
         Assert.Contains("51,912.00", lText);
         Assert.Contains("86,520.00", lText);
         lFrm.Close();
         Assert.Empty(mCl.Errors);
      }
   }
}
