/*
 * Checks the revision and filter logic of the eTds data classes in memory, with no server.
 * FiledReturn builds one filed return in two forms: the FVU records, and the challan with its
 * deductee. Line numbers 3 and 4 join the two. The tests run OrganiseData on that return and
 * compare its entries with the filed records. Two more tests read a challan record from a
 * ^-separated line and filter entries by their tax and challan link.
 */
using System;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;
using Xunit;

namespace BrileNex.Tests.eTds
{
   public class TdsRevisionTests
   {
      /// <summary>
      /// pTdsFiled sets only the tax in the FVU record, while the entry keeps 1000. Any value other
      /// than 1000 therefore makes the filed amount differ from the current one.
      /// </summary>
      private static Tds_ChllnRevInfo FiledReturn(double pTdsFiled)
      {
         // Amounts are text with two decimals and the date is ddMMyyyy, as the validated file
         // holds them.
         Tds_Fvu_DD lDd = new Tds_Fvu_DD { Line_No = "4", Ddctee_PAN = "ABCDE1234F", Ddctee_Tds = pTdsFiled.ToString("0.00"), Ddctee_Surchrg = "0.00", Ddctee_Ecss = "0.00", TotTax_Ddctd = pTdsFiled.ToString("0.00"), AmtPayCr = "50000.00", AmtPayCr_Date = "20042009", Rate_Tax = "2.0000" };
         Tds_Fvu_CD lCd = new Tds_Fvu_CD { Line_No = "3", Fvu_DD = new Tds_Fvu_DD[] { lDd } };
         Tds_Fvu_FH lFh = new Tds_Fvu_FH { KyReturn_Ctr = 1, Fvu_BH = new Tds_Fvu_BH[] { new Tds_Fvu_BH { Fvu_CD = new Tds_Fvu_CD[] { lCd } } } };
         // Fvu_LineNo 3 and 4 equal the Line_No of the challan and deductee records, and that
         // match is what links them.
         Tds_Challan lChln = new Tds_Challan { Ctr = 1, Fvu_LineNo = 3 };
         lChln.Ddctees = new Tds_DataNtry[] { new Tds_DataNtry { Ctr = 1, Fvu_LineNo = 4, De_PAN = "ABCDE1234F", Cr_Pay_Date = new DateTime(2009, 4, 20), Cr_Pay_Amt = 50000, Pc_TotTds = 2, Amt_Tds = 1000 } };
         return new Tds_ChllnRevInfo { FirstReturn = new Tds_Challan[] { lChln }, FvuFirstReturn = new Tds_FvuInfo { Fvu_FH = new Tds_Fvu_FH[] { lFh } } };
      }

      [Fact]
      public void ANewRevisionCopiesTheFiledReturnAndLinksItsRecords()
      {
         Tds_Challan lRev = Assert.Single(FiledReturn(1000).OrganiseData(true, TdsFormNo.F26Q));
         Tds_DataNtry lNtry = Assert.Single(lRev.Ddctees);
         Assert.Equal(Tds_DataNtry.RvsnSt_Verfd, lNtry.RevisionState);
         Assert.Equal(4, lNtry.PrevFvu_LineNo);
         Assert.NotNull(lRev.PrevReturnChlnFvu);
         Assert.False(lNtry.HasChangedAuto(TdsFormNo.F26Q));
         Assert.False(lNtry.HasChanged_PAN());
      }

      [Fact]
      public void AnAmountOrPanDifferentFromTheFiledOneIsAChange()
      {
         // A filed tax of 900 against the entry's 1000 counts as a change.
         Tds_DataNtry lNtry = FiledReturn(900).OrganiseData(true, TdsFormNo.F26Q)[0].Ddctees[0];
         Assert.True(lNtry.HasChangedAuto(TdsFormNo.F26Q));
         lNtry.De_PAN = "ZZZZZ9999Z";
         Assert.True(lNtry.HasChanged_PAN());
      }

      [Fact]
      public void WithoutASavedRevisionTheTextFileRunGetsNoRows()
      {
         // With false and no saved revision, OrganiseData returns no rows.
         Assert.Empty(FiledReturn(1000).OrganiseData(false, TdsFormNo.F26Q));
      }

      [Fact]
      public void AFiledChallanRecordIsReadFromTheValidatedFile()
      {
         // The record carries the deductee count 2, the challan serial 00042, the BSR 0510001 and
         // the date 07052009, which reads as 7 May 2009.
         string lLine = "3^CD^1^1^2^N^^^^^^00042^^^^0510001^^07052009^^^92B^2000.00^0.00^0.00^0.00^0.00^2000.00";
         Tds_Fvu_CD lCd = new tattva2.csv.CsvObject<Tds_Fvu_CD>().NewCsvObject(lLine.Split('^'), new tattva2.csv.CsvConfig("^", String.Empty, "\n"));
         Assert.Equal("2", lCd.Ddctee_Count);
         Assert.Equal("00042", lCd.Bnk_ChllnNo);
         Assert.Equal(new DateTime(2009, 5, 7), lCd.BnkChlln_Date);
         // A challan whose serial, BSR and paid date all equal the filed record's is not a manual
         // change.
         Assert.False(new Tds_Challan { Chln_SrlNo = "00042", Bnk_BSR_Cd = "0510001", TaxPd_toCG_Dt = new DateTime(2009, 5, 7), PrevReturnChlnFvu = lCd }.HasChangedManual());
      }

      [Fact]
      public void TaxDeductedButNotPaidKeepsEntriesWithTaxAndNoChallan()
      {
         Tds_DE_Coll lColl = new Tds_DE_Coll();
         lColl.Add(new Tds_DataNtry { Ctr = 1, Amt_Tds = 500 });
         lColl.Add(new Tds_DataNtry { Ctr = 2, Amt_Tds = 500, Chlln_Link = 7 });
         lColl.Add(new Tds_DataNtry { Ctr = 3 });
         // Only counter 1 has tax and no challan link. Counter 2 is linked to a challan and
         // counter 3 has no tax.
         Assert.Equal(1, Assert.Single(lColl.FilterByTdsDdctdNotPd()).Ctr);
      }
   }
}
