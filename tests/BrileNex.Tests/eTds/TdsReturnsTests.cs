/*
 * Runs the eTds return screens, filings and registers against the shared server database and
 * checks the text each one shows. Each test first stores a deductor, a deductee and the bank
 * through Seed, usually with a quarter of entries through SaveQuarter1. Some tests then file that
 * quarter through the Txt/FVU screen, and the tests that need a filing must do it before reading
 * back the returns or stored files. Reports run inside TdsClient.AnsweringBoxes, which collects
 * the texts shown. Each test asserts that exactly one text was shown and that the client logged no
 * errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Forms;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Reports;

namespace BrileNex.Tests.eTds
{
   /// <summary>The eTds return forms, filings and registers, each run as its menu runs it, on the server's database.</summary>
   [Collection("Server")]
   public class TdsReturnsTests
   {
      /// <summary>
      /// xUnit creates a new class instance for each test, so every test gets its own client. The
      /// tests share the server's data, and the "Server" collection keeps them from running in
      /// parallel.
      /// </summary>
      private readonly TdsClient c = new TdsClient(true);

      /// <summary>The deductor and a deductee P1, with the bank 0510001 in the master.</summary>
      private Tds_MstDdctee Seed()
      {
         // The deductor is saved on every call, while the bank and the deductee are saved through
         // the calls that follow.
         c.Services.Tds.TdsMstDdctrSave(new Tds_MstDdctrInfo { CustId = c.CustId, MstDedctr = new Tds_MstDdctr { RspnsblDdctr_Nm = "A Rao", RDdctr_Addrs1 = "1 Main Road", RDdctr_Email1 = "r@b.in" } });
         // The bank is added only when no bank with that BSR code exists, because later tests on
         // the same database would otherwise store it again. Challans and the bank-list pick in
         // the revision test rely on this code being present.
         if (!c.Services.Tds.TdsMstBankRetrieve(new Tds_MstBankInfo()).MstBnk_Data.Any(b => b.Bnk_BSR_Cd == "0510001"))
            c.Services.Tds.TdsMstBankSave(new Tds_MstBankInfo { MstBnk_Data = new[] { new Tds_MstBank { Bnk_BSR_Cd = "0510001", Bnk_Name = "State Bank" } } });
         // The returned deductee carries the Ddee_Id that the entries and challans of later steps
         // link to.
         return c.Services.Tds.TdsMstDdcteeSave(new Tds_MstDdctee { Cust_Id = c.CustId, Ddee_Cd = "P1", De_Name = "Payee One", De_PAN = "ABCDE1230F" });
      }

      /// <summary>Generate Txt &amp; FVU of the first quarter of the form, with the FVU stand-in installed where the client keeps the utility.</summary>
      private void FileQuarter1(int pFormNo)
      {
         // The utility has to be in place before the screen is opened, because clicking Generate
         // runs it on the quarter's text.
         TdsClient.InstallFvu();
         FrmTds_TxtFvu f = TdsClient.Open(new FrmTds_TxtFvu(c.Services, pFormNo, 1, false));
         // Any message boxes raised during generation are answered so the click can finish. A
         // result that fails is caught afterwards by the callers checking c.Errors and the stored
         // files.
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnGenTxtFvu"));
         f.Dispose();
      }

      /// <summary>A payment of 50000 u/s 194C on 10 May with its tax of 1000 computed and, when pPaidOn is
      /// given, its challan paid on that day (challan generation), as the bills / payments screens save them.</summary>
      private void SaveComputedPayment(Tds_MstDdctee pDdctee, int pChlnCtr, DateTime pPaidOn = default(DateTime))
      {
         // The tax of 1000 is 2% of 50000. Chln_Link ties the entry to the challan counter, so
         // with a counter of 0 the entry is left without a challan.
         Tds_DataNtry lNtry = new Tds_DataNtry { Cust_Id = c.CustId, Ctr = 1, DE_Module = TdsDeMode.Data26Q, Ddee_Id = pDdctee.Ddee_Id, Tds_SectnCd = "194C", Cr_Pay_Date = new DateTime(2009, 5, 10), Cr_Pay_Amt = 50000, Pc_Tds = 2, Amt_Tds = 1000, Chlln_Link = pChlnCtr };
         c.Services.Tds.TdsDataNtrySave(new Tds_DataNtryInfo { CustId = c.CustId, DE_Module = TdsDeMode.Data26Q, TdsNtrys = new[] { lNtry } });
         // With no counter, only the computed entry is stored, which is what the summary test
         // needs.
         if (pChlnCtr > 0)
         {
            // The challan's deposit date and its payment date to the government both take pPaidOn.
            // This lets callers place the payment in another month or after the year.
            Tds_Challan lChln = new Tds_Challan { Cust_Id = c.CustId, Ctr = pChlnCtr, Chln_Module = TdsChllnMode.Calcu26Q, DE_Module = TdsDeMode.Data26Q, Quartr = 1, Tds_SectnCd = "194C", Amt_Tax = 1000, Bnk_BSR_Cd = "0510001", Chln_SrlNo = "00043", Chln_Dt = pPaidOn, TaxPd_toCG_Dt = pPaidOn };
            c.Services.Tds.TdsNtryChllnUpdate(new Tds_DataNtryInfo { CustId = c.CustId, Chln_Module = TdsChllnMode.Calcu26Q, TdsChlns = new[] { lChln }, TdsNtrys = new[] { lNtry } });
         }
      }

      /// <summary>
      /// Reads the filed record of quarter 1 of the form back from the server. Assert.Single fails
      /// if the filing stored none or more than one.
      /// </summary>
      private Tds_Fvu_FH Filed(int pFormNo)
      {
         return Assert.Single(c.Services.Tds.Tds_FvuRetrieve(new Tds_FvuInfo { FormNo = pFormNo, QuarterNo = 1 }).Fvu_FH);
      }

      [Fact]
      public void Form26QOfAFiledQuarterIsPrinted()
      {
         // Files the first quarter before printing. The expected row keeps the serial 00042 and
         // the deposit date 07/05/2009, so the filed challan is the one shown, not the one from
         // SaveComputedPayment.
         c.SaveQuarter1(TdsFormNo.F26Q, "194C", Seed());
         FileQuarter1(TdsFormNo.F26Q);
         List<string> lShown = TdsClient.AnsweringBoxes(() => c.Services.TdsRepManager.Tds_Ret26Q((int)eTdsReport.ETDS_26Q, 1));
         Assert.Empty(c.Errors);
         string lForm = Assert.Single(lShown);
         Assert.Contains("94C\t1,000\t0\t0\t0\t0", lForm);
         // the challan's serial in the column "Transfer Voucher/Challan serial No."
         Assert.Contains("1,000\t\t0510001\t07/05/2009\t00042\tNo", lForm);
         Assert.Contains("ABCDE1230F\tPayee One\t20/04/2009\t50,000\tN\t1,000", lForm);
      }

      /// <summary>The return of the second quarter of a form whose statement for that quarter was filed earlier
      /// (its receipt number kept in the deductor's master), the first quarter's left unfiled.</summary>
      [Theory]
      [InlineData(TdsFormNo.F24Q)]
      [InlineData(TdsFormNo.F26Q)]
      [InlineData(TdsFormNo.F27EQ)]
      public void ReturnOfALaterQuarterShowsThatQuartersEarlierStatement(int pFormNo)
      {
         Tds_MstDdctee lDd = Seed();
         // Form 24Q is for salaries, so that form's case uses a salary deductee, E1, in place of
         // the payee P1 from Seed.
         if (pFormNo == TdsFormNo.F24Q) lDd = c.Services.Tds.TdsMstDdcteeSave(new Tds_MstDdctee { Cust_Id = c.CustId, Ddee_Of = TdsDdctee_Of.Sal, Ddee_Cd = "E1", De_Name = "Emp One", De_PAN = "ABCDE1111F" });
         Tds_MstDdctr lDdctr = c.Services.Tds.TdsMstDdctrRetrieve(new Tds_MstDdctrInfo()).MstDedctr;
         // All three forms' second-quarter receipt numbers are set, so whichever form the case
         // runs finds the number in its own field.
         lDdctr.Q2_RcptNo24_Org = lDdctr.Q2_RcptNo26_Org = lDdctr.Q2_RcptNo27e_Org = "123456789012345";
         c.Services.Tds.TdsMstDdctrSave(new Tds_MstDdctrInfo { CustId = c.CustId, MstDedctr = lDdctr });
         // The section depends on the form. For 24Q it is derived from the deductor's type, for
         // 26Q it is 194C, and for 27EQ it is 6CE.
         string lSectn = pFormNo == TdsFormNo.F24Q ? DdctrType.GetSectn24Q(lDdctr.Ddctr_Type) : pFormNo == TdsFormNo.F26Q ? "194C" : "6CE";
         int lChlnMode = TdsUtils.GetRawChllnModeByFormNo(pFormNo), lDeMode = TdsUtils.GetDeModeByFormNo(pFormNo);
         // The challan and its deductee are dated in July and August 2009. The save and the report
         // both pass quarter 2, and no quarter 1 data is saved in this test.
         Tds_Challan lChln = new Tds_Challan { Tds_SectnCd = lSectn, Amt_Tax = 1000, Bnk_BSR_Cd = "0510001", Chln_SrlNo = "00042", Chln_Dt = new DateTime(2009, 8, 7), TaxPd_toCG_Dt = new DateTime(2009, 8, 7) };
         lChln.Ddctees = new[] { new Tds_DataNtry { Ddee_Id = lDd.Ddee_Id, Tds_SectnCd = lSectn, Cr_Pay_Date = new DateTime(2009, 7, 20), Ddctn_Date = new DateTime(2009, 7, 20), Cr_Pay_Amt = 50000, Pc_Tds = 2, Pc_TotTds = 2, Amt_Tds = 1000, Chln_SrlNo_Csv = "00042" } };
         Tds_ChllnDeInfo lSave = new Tds_ChllnDeInfo { FormNo = pFormNo, Chln_Qrtr = 2, Chln_Module = lChlnMode, De_Module = lDeMode, TdsChlns_Qrtr = new[] { lChln } };
         lSave.SetCustId_Ctr(c.CustId, lChlnMode, 2, 1, 1, lDeMode);
         c.Services.Tds.TdsChllnsDeSave(lSave);
         List<string> lShown = TdsClient.AnsweringBoxes(() =>
         {
            if (pFormNo == TdsFormNo.F24Q) c.Services.TdsRepManager.Tds_Ret24Q((int)eTdsReport.ETDS_24Q, 2);
            else if (pFormNo == TdsFormNo.F26Q) c.Services.TdsRepManager.Tds_Ret26Q((int)eTdsReport.ETDS_26Q, 2);
            else c.Services.TdsRepManager.Tds_Ret27EQ((int)eTdsReport.ETDS_27EQ, 2);
         });
         Assert.Empty(c.Errors);
         string lForm = Assert.Single(lShown);
         // the form's "filed earlier for this quarter" and its receipt number, from the second quarter's field
         Assert.Contains("Qrtr_Filed: Yes", lForm);
         Assert.Contains("Qrtr_RcptNo: 123456789012345", lForm);
      }

      [Fact]
      public void Form27AOfAFiledQuarterIsPrinted()
      {
         c.SaveQuarter1(TdsFormNo.F26Q, "194C", Seed());
         FileQuarter1(TdsFormNo.F26Q);
         // Form 27A is run for the 26Q report after quarter 1 is filed. Its totals come from the
         // single seeded payment of 50,000 and its tax of 1,000.
         List<string> lShown = TdsClient.AnsweringBoxes(() => c.Services.TdsRepManager.Tds_F27A((int)eTdsReport.ETDS_26Q, 1));
         Assert.Empty(c.Errors);
         string lForm = Assert.Single(lShown);
         Assert.Contains("Form_No: 26Q", lForm);
         Assert.Contains("Tot_AmtPd: 50,000", lForm);
         Assert.Contains("Tot_Deposited: 1,000", lForm);
      }

      [Fact]
      public void Return27EQTextIsValidatedByTheFvuAndStored()
      {
         c.SaveQuarter1(TdsFormNo.F27EQ, "6CE", Seed());
         FileQuarter1(TdsFormNo.F27EQ);
         Assert.Empty(c.Errors);
         // The zip of the validated text is looked up by name among the files the server stored
         // for the form.
         Assert.Contains(c.Server.TdsFilesSavedWithServer(TdsFormNo.F27EQ), s => s.Name == "AB12.27EQ.Q1.1.zip");
         // The PAN read from the first record nested under the single filed record proves that the
         // deductee's data reached the stored filing.
         Assert.Equal("ABCDE1230F", Filed(TdsFormNo.F27EQ).Fvu_BH[0].Fvu_CD[0].Fvu_DD[0].Ddctee_PAN);
      }

      [Fact]
      public void Return27QTextIsValidatedByTheFvuAndStored()
      {
         c.SaveQuarter1(TdsFormNo.F27Q, "195", Seed());
         FileQuarter1(TdsFormNo.F27Q);
         Assert.Empty(c.Errors);
         Assert.Contains(c.Server.TdsFilesSavedWithServer(TdsFormNo.F27Q), s => s.Name == "AB12.27Q.Q1.1.zip");
         // This is the same check as for 27EQ, run for Form 27Q with section 195.
         Assert.Equal("ABCDE1230F", Filed(TdsFormNo.F27Q).Fvu_BH[0].Fvu_CD[0].Fvu_DD[0].Ddctee_PAN);
      }

      [Fact]
      public void InterestEntriesTypedAreSavedAndTheirInterestReported()
      {
         Seed();
         FrmTds_IntCalcu f = TdsClient.Open(new FrmTds_IntCalcu(c.Services));
         DataGridView g = (DataGridView)TdsClient.Find(f, "dgvIntNtry");
         // Types two rows for P1: a credit of 30000 on 12 June and its payment on 11 July.
         TdsClient.TypeRows(g, new[] { "dgvcCr_Pay_Date_Str", "dgvcDdee_Cd", "dgvcNtry_Type", "dgvcCr_Pay_Amt" },
            new[] { "12/06/2009", "P1", "Credit", "30000" }, new[] { "11/07/2009", "P1", "Payment", "30000" });
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnSave"));
         f.Dispose();
         // Reopening the screen reads the rows back from the server, so the next assertion checks
         // what was saved, not what is still in the grid.
         f = TdsClient.Open(new FrmTds_IntCalcu(c.Services));
         g = (DataGridView)TdsClient.Find(f, "dgvIntNtry");
         // The entry types are stored as numbers, so Credit comes back as 1 and Payment as 2.
         Assert.Equal(new[] { "1 30000 P1", "2 30000 P1" }, g.Rows.Cast<DataGridViewRow>().Take(2).Select(r => (Tds_Data_Int)r.DataBoundItem).Select(n => n.Ntry_Type + " " + n.Cr_Pay_Amt + " " + n.Ddee_Cd).ToArray());
         List<string> lShown = TdsClient.AnsweringBoxes<FrmRepOptsGrid>(() => TdsClient.Click(f, "btnReport"), d =>
         {
            RoTdsIntCalRep lOpts = (RoTdsIntCalRep)((PropertyGrid)d.Controls.OfType<PropertyGrid>().First()).SelectedObject;
            // These options are set in the report's option dialog before it proceeds. The period
            // runs to 31 July, which covers both typed rows.
            lOpts.Int_Rate = 12; lOpts.DateTo = new DateTime(2009, 7, 31);
            d.Proceed();
         });
         Assert.Empty(c.Errors);
         // 12% a year on the 30000 credited for the 29 days until its payment, whose day runs on
         // the balance after it, rounded to the rupee
         Assert.Contains("12/06/2009\t\tCr\t30,000\t30,000\t29\t286.00", Assert.Single(lShown));
      }

      [Fact]
      public void ChallansAndDeducteesTypedInTheRevisionOfAFiledQuarterAreSaved()
      {
         c.SaveQuarter1(TdsFormNo.F26Q, "194C", Seed());
         c.Services.Tds.TdsMstDdcteeSave(new Tds_MstDdctee { Cust_Id = c.CustId, Ddee_Cd = "P2", De_Name = "Payee Two", De_PAN = "ABCDE1231F" });
         FileQuarter1(TdsFormNo.F26Q);
         FrmTds_ChllnRev f = TdsClient.Open(new FrmTds_ChllnRev(c.Services, TdsFormNo.F26Q, 1));
         DataGridView g = (DataGridView)TdsClient.Find(f, "dgvTdsChallan");
         TdsClient.AnsweringBoxes(() =>
         {
            // the filed challan's tax, and a new challan
            BrileNex.Tests.Billg.ScreenClient.TypeCell(g, g.Columns["dgvcAmt_Tax"].Index, 0, "1500");
            TdsClient.TypeRows(g, new[] { "dgvcTds_Sectn", "dgvcChln_SrlNo", "dgvcTaxPd_toCG_Dt_Str", "dgvcAmt_Tax" },
               new[] { "194C - Payments to contractors and sub-contractors", "00050", "08/06/2009", "700" });
         });
         // its bank picked from the list of the banks for the start of its BSR code
         TdsClient.AnsweringBoxes<FrmTds_BankList>(() => BrileNex.Tests.Billg.ScreenClient.TypeCell(g, g.Columns["dgvcBnk_BSR_Cd"].Index, 1, "0510"),
            d => ((Button)TdsClient.Find(d, "btnOk")).PerformClick());
         // the filed challan's deductee changed, and a deductee added
         TdsClient.AnsweringBoxes<FrmTds_ChllnDdcteesRev>(() => TdsClient.ClickCell(g, "dgvcBtnDdctees", 0), d =>
         {
            DataGridView gd = (DataGridView)TdsClient.Find(d, "dgvDdctees");
            BrileNex.Tests.Billg.ScreenClient.TypeCell(gd, gd.Columns["dgvcCr_Pay_Amt"].Index, 0, "60000");
            BrileNex.Tests.Billg.ScreenClient.TypeCell(gd, gd.Columns["dgvcAmt_Tds"].Index, 0, "1200");
            TdsClient.TypeRows(gd, new[] { "dgvcDdee_Cd", "dgvcCr_Pay_Date_Str", "dgvcCr_Pay_Amt", "dgvcPc_TotTds", "dgvcAmt_Tds" }, new[] { "P2", "21/04/2009", "15000", "2", "300" });
         });
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnSave"));
         Assert.Empty(c.Errors);
         Tds_ChllnRevInfo lRev = c.Services.Tds.TdsRevChllnRetrieve(new Tds_ChllnRevInfo { FormNo = TdsFormNo.F26Q, Chln_Qrtr = 1 });
         // The second challan has no deductees, so its string ends in a space left by the empty
         // join.
         Assert.Equal(new[] { "1500 0510001 60000/1200 15000/300", "700 0510001 " },
            lRev.RevisedReturn.Select(x => x.Amt_Tax + " " + x.Bnk_BSR_Cd + " " + string.Join(" ", x.Ddctees.Select(d => d.Cr_Pay_Amt + "/" + d.Amt_Tds))).ToArray());
      }

      [Fact]
      public void Form27DIsPrintedForTheCollectionsPaid()
      {
         c.SaveQuarter1(TdsFormNo.F27EQ, "6CE", Seed());
         FrmTds_F16a f = TdsClient.Open(new FrmTds_F16a(c.Services, (int)eTdsReport.ETDS_27EQ));
         ((ComboBox)TdsClient.Find(f, "cmbSelctdMnth")).SelectedValue = 4;
         ((ComboBox)TdsClient.Find(f, "cmbSelctdSectn")).SelectedValue = "6CE";
         Assert.Equal(1, ((DataGridView)TdsClient.Find(f, "dgv16a")).Rows.Count);
         List<string> lShown = TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnGenerate16a"));
         Assert.Empty(c.Errors);
         string lCertificate = Assert.Single(lShown);
         Assert.Contains("FORM 27D", lCertificate);
         Assert.Contains("Tds_MstDdctee.De_Name: Payee One", lCertificate);
         Assert.Contains("1\t50,000\t20/04/2009\t1,000", lCertificate);
         Assert.Contains("Pay_Nature1: Scrap", lCertificate);
         Assert.Contains("TdsAmtWords: One Thousand", lCertificate);
      }

      [Fact]
      public void ChallanDeducteeRegisterListsTheDeducteesOfEachChallan()
      {
         c.SaveQuarter1(TdsFormNo.F26Q, "194C", Seed());
         List<string> lShown = TdsClient.AnsweringBoxes(() => c.Services.TdsRepManager.TdsChllnDdcteeReg());
         Assert.Empty(c.Errors);
         // The register row shows challan 1 with serial 00042, bank 0510001 and tax 1,000. The
         // next assertion checks that the seeded deductee is listed under it.
         Assert.Contains("1\t00042\t0510001\t1,000\t\t07/05/2009", Assert.Single(lShown));
         Assert.Contains("20/04/2009\tPayee One\t50,000\t1,000", lShown[0]);
      }

      [Fact]
      public void LedgerCountsACreditOfTheFirstDayOfTheYearOnce()
      {
         // The credit is dated 1 April 2009, the first day the test name refers to, and is saved
         // with no challan.
         Tds_DataNtry lNtry = new Tds_DataNtry { Cust_Id = c.CustId, Ctr = 1, DE_Module = TdsDeMode.Data26Q, Ddee_Id = Seed().Ddee_Id, Tds_SectnCd = "194C", Ntry_Type = TdsNtryType.Credit, Cr_Pay_Date = new DateTime(2009, 4, 1), Cr_Pay_Amt = 50000 };
         c.Services.Tds.TdsDataNtrySave(new Tds_DataNtryInfo { CustId = c.CustId, DE_Module = TdsDeMode.Data26Q, TdsNtrys = new[] { lNtry } });
         List<string> lShown = TdsClient.AnsweringBoxes(() => c.Services.TdsRepManager.Tds_Ledger());
         Assert.Empty(c.Errors);
         // no opening balance: the credit is listed, and the totals are its 50,000 alone
         Assert.Contains("\tOpening Balance\t\t-\t-", Assert.Single(lShown));
         Assert.Contains("01/04/2009\t\tCr\t-\t50,000", lShown[0]);
         // The closing totals must equal 50,000 once. If this credit were also counted in the
         // opening balance, the totals would not match.
         Assert.EndsWith("\t\t\t50,000\t50,000", lShown[0].TrimEnd());
      }

      [Fact]
      public void ChallanDeducteeRegisterOfAMonthListsOnlyTheChallansOfThatMonth()
      {
         Tds_MstDdctee lDd = Seed();
         c.SaveQuarter1(TdsFormNo.F26Q, "194C", lDd);
         // This adds a second challan, counter 2 with serial 00043, for the same section, paid on
         // 7 June. It sits beside quarter 1's May challan.
         SaveComputedPayment(lDd, 2, new DateTime(2009, 6, 7));
         List<string> lShown = TdsClient.AnsweringBoxes<FrmRepOptsGrid>(() => c.Services.TdsRepManager.TdsChllnDdcteeReg(), d =>
         {
            ((RoTds_ChllnBpDetls)((PropertyGrid)d.Controls.OfType<PropertyGrid>().First()).SelectedObject).CBL_Mnth = 5;
            d.Proceed();
         });
         Assert.Empty(c.Errors);
         // the May challan only, not the June one of the same section
         Assert.Contains("1\t00042\t0510001\t1,000\t\t07/05/2009", Assert.Single(lShown));
         Assert.DoesNotContain("00043", lShown[0]);
      }

      [Fact]
      public void TdsSummaryTotalsTheTaxComputedOnEachDeductee()
      {
         // The payment is stored without a challan, so the summary is checked against the computed
         // tax alone. Each of the 1,000 columns must come out at 2% of 50,000.
         SaveComputedPayment(Seed(), 0);
         List<string> lShown = TdsClient.AnsweringBoxes(() => c.Services.TdsRepManager.TdsSummryReg());
         Assert.Empty(c.Errors);
         Assert.Contains("Payee One", Assert.Single(lShown));
         Assert.Contains("194C - Payments to contractors and sub-contractors\t50,000\t1,000\t1,000", lShown[0]);
      }

      [Fact]
      public void Register16AListsTheCertificatesIssued()
      {
         // The 7 passed to SaveQuarter1 appears as the first column of the expected register row.
         c.SaveQuarter1(TdsFormNo.F26Q, "194C", Seed(), 7);
         List<string> lShown = TdsClient.AnsweringBoxes(() => c.Services.TdsRepManager.Tds_16aReg());
         Assert.Empty(c.Errors);
         Assert.Contains("Payee One", Assert.Single(lShown));
         Assert.Contains("7\t15/07/2009\t20/04/2009\t50,000", lShown[0]);
      }

      [Fact]
      public void Disallowance40aListsTheExpensesWhoseTaxWasPaidAfterTheYear()
      {
         // The tax deducted on 10 May 2009 is paid on 7 June 2010, after the year ends, so the
         // expense has to appear in the 40a register.
         SaveComputedPayment(Seed(), 1, new DateTime(2010, 6, 7));
         List<string> lShown = TdsClient.AnsweringBoxes(() => c.Services.TdsRepManager.Tds_40aReg());
         Assert.Empty(c.Errors);
         Assert.Contains("Payee One", Assert.Single(lShown));
         // The row shows the credit of 50,000, its tax of 1,000, and the actual payment date
         // 07/06/2010 as its last column.
         Assert.Contains("10/05/2009\t\tCr\t50,000\t1,000\t07/06/2009\t07/06/2010", lShown[0]);
      }
   }
}
