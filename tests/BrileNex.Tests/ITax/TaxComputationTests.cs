using System;
using System.Collections.Generic;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// The tax of AY 2009-10 (and the advance tax of AY 2010-11) through the program's own
   /// computation classes and the year's rate table.
   /// </summary>
   public class TaxComputationTests
   {
      static readonly Dictionary<string, ParamSlab> sSI = ParamSlabMaster.Instance.GetSlabTable("SI");

      static Mst_Cly_Off Cly(string pStatus, int pSex = 1, int pBirthYear = 1970)
      {
         Mst_Cly_Off lCly = new Mst_Cly_Off();
         lCly.Status = pStatus;
         lCly.Res_Status = 1;
         lCly.ClyPersonal.Sex = pSex;
         lCly.Dt_Brth_Inco = new DateTime(pBirthYear, 6, 1);
         return lCly;
      }

      /// <summary>Final values from key/amount pairs.</summary>
      static Dictionary<string, Anx_Fnl_Vals> Vals(params object[] pKeyAmts)
      {
         Dictionary<string, Anx_Fnl_Vals> lDic = new Dictionary<string, Anx_Fnl_Vals>();
         for (int i = 0; i < pKeyAmts.Length; i += 2)
            lDic[(string)pKeyAmts[i]] = new Anx_Fnl_Vals { Kiy = (string)pKeyAmts[i], Amt = Convert.ToDouble(pKeyAmts[i + 1]) };
         return lDic;
      }

      static MyTaxes Tax(Mst_Cly_Off pCly, double pLottery, params object[] pKeyAmts)
      {
         return new MyTaxes(sSI, Vals(pKeyAmts), 0, pLottery, pCly.Status, "1", "", pCly, 0);
      }

      /// <summary>Businesses 1, 2 ... from their rows, one array of code/amount pairs a business.</summary>
      static BpInfo Businesses(params object[][] pRows)
      {
         BpInfo lBp = new BpInfo { BpsMn = new Anx_BP_Mn[pRows.Length] };
         List<Anx_BP_Othr> lOthrs = new List<Anx_BP_Othr>();
         for (int i = 0; i < pRows.Length; i++)
         {
            lBp.BpsMn[i] = new Anx_BP_Mn { Co_Ctr = i + 1 };
            for (int j = 0; j < pRows[i].Length; j += 2)
               lOthrs.Add(new Anx_BP_Othr { Co_Ctr = i + 1, P_Fix_Cd = (string)pRows[i][j], O_Amt1 = Convert.ToDouble(pRows[i][j + 1]) });
         }
         lBp.AddBpOthers(lOthrs.ToArray());
         return lBp;
      }

      [Theory]
      [InlineData(1, 1970, 55000)]   // 10 % of 1.5-3 lakh + 20 % of 3-5 lakh
      [InlineData(2, 1970, 52000)]   // resident woman: exempt up to 1.8 lakh
      [InlineData(1, 1940, 47500)]   // senior citizen: exempt up to 2.25 lakh
      public void IndividualOnFiveLakhPaysSlabTax(int pSex, int pBirthYear, double pTax)
      {
         Assert.Equal(pTax, Tax(Cly("I", pSex, pBirthYear), 0, "FnlRslt_Sal", 500000).dTax_BalIncm);
      }

      [Theory]
      [InlineData("B", 150000)]   // firm 30 %
      [InlineData("T", 150000)]   // domestic company 30 %
      [InlineData("O", 200000)]   // foreign company 40 %
      [InlineData("C", 147000)]   // co-operative society 10 / 20 / 30 % on 10,000 / 20,000
      public void OtherStatusesPayTheirRates(string pStatus, double pTax)
      {
         Assert.Equal(pTax, Tax(Cly(pStatus), 0, "FnlRslt_Bp", 500000).dTax_BalIncm);
      }

      [Fact]
      public void LotteryIsTaxedApartAtThirtyPerCent()
      {
         MyTaxes lTax = Tax(Cly("I"), 100000, "FnlRslt_Os", 100000);
         Assert.Equal(30000, lTax.dTax_Lotry);
         Assert.Equal(0, lTax.dTax_BalIncm);
      }

      [Fact]
      public void IndividualSurchargeStartsAboveTenLakhWithMarginalRelief()
      {
         Mst_Cly_Off lCly = Cly("I");
         Assert.Equal(0, new SurChargeCal(1000000, 205000, sSI, lCly, 1).dSurChrg);
         // 10,10,000: 10 % of the tax (20,800) would exceed the 10,000 of income over the limit
         // less its 30 % tax; relief limits it to 70 % of 10,000
         Assert.Equal(7000, new SurChargeCal(1010000, 208000, sSI, lCly, 1).dSurChrg);
         Assert.Equal(50500, new SurChargeCal(2000000, 505000, sSI, lCly, 1).dSurChrg);
      }

      [Fact]
      public void CompanySurchargeStartsAboveOneCroreAndSparesCooperatives()
      {
         Assert.Equal(0, new SurChargeCal(9000000, 2700000, sSI, Cly("T"), 1).dSurChrg);
         Assert.Equal(600000, new SurChargeCal(20000000, 6000000, sSI, Cly("T"), 1).dSurChrg);
         Assert.Equal(200000, new SurChargeCal(20000000, 8000000, sSI, Cly("O"), 1).dSurChrg);
         Assert.Equal(0, new SurChargeCal(20000000, 5970000, sSI, Cly("C"), 1).dSurChrg);
      }

      [Fact]
      public void Sec234CSimpleChargesEachShortInstalment()
      {
         Mst_Cly_Off lCly = Cly("I");
         AstPdInfo lAst = new AstPdInfo { TxSec234_AB = new Anx_Tax_Pd_Ast() };
         Sec234C l234C = new Sec234C(sSI, Vals(), 100000, 0, 0, 0, 0, true, "I", "", lCly, Tax(lCly, 0), lAst, 0);
         // 3 % of 30,000 and of 60,000 (15 Sep, 15 Dec), 1 % of 1,00,000 (15 Mar)
         Assert.Equal(new double[] { 900, 1800, 1000, 0 }, l234C.d234cAmt);
         Assert.Equal(3700, l234C.d234CTot);
      }

      [Fact]
      public void Sec234CRecomputesTaxWithCessOnTheIncome()
      {
         Mst_Cly_Off lCly = Cly("I");
         AstPdInfo lAst = new AstPdInfo { TxSec234_AB = new Anx_Tax_Pd_Ast() };
         Dictionary<string, Anx_Fnl_Vals> lVals = Vals("FnlOrg_Sal", 500000, "FnlRslt_Sal", 500000);
         // tax 55,000 + 3 % cess = 56,650: due 16,995 / 33,990 / 56,650, each rounded to hundreds
         Sec234C l234C = new Sec234C(sSI, lVals, 56650, 0, 0, 0, 0, false, "I", "", lCly, Tax(lCly, 0, "FnlRslt_Sal", 500000), lAst, 0);
         Assert.Equal(new double[] { 510, 1020, 567, 0 }, l234C.d234cAmt);
      }

      [Fact]
      public void Sec234CSetsTheShortTermLossOffTheLongTermGain()
      {
         Mst_Cly_Off lCly = Cly("I");
         AstPdInfo lAst = new AstPdInfo { TxSec234_AB = new Anx_Tax_Pd_Ast() };
         Dictionary<string, Anx_Fnl_Vals> lVals = Vals("FnlOrg_Sal", 500000, "CGLT_Q15J", 200000, "CGST_Q15J", -100000);
         // by 15 Sep: 55,000 + 10 % of the 1,00,000 of long-term gain left after the short-term loss, + 3 % cess
         // = 66,950; 30 % of it is 20,085, rounded to 20,100
         Sec234C l234C = new Sec234C(sSI, lVals, 66950, 0, 0, 0, 0, false, "I", "", lCly, Tax(lCly, 0, "FnlRslt_Sal", 500000), lAst, 0);
         Assert.Equal(603, l234C.d234cAmt[0]);
      }

      [Fact]
      public void AdvanceTaxOfNextYearFallsDueInInstalments()
      {
         AdvTxCalInfo lInfo = new AdvTxCalInfo();
         lInfo.AtcMn = new Anx_AdvTx_Cal[] { new Anx_AdvTx_Cal { P_Fix_Cd = "ATC_SAL", C_Q1Amt = 500000, C_Q2Amt = 500000, C_Q3Amt = 500000, C_Q4Amt = 500000 } };
         TaxAdvCal lAtc = new TaxAdvCal(ParamSlabMaster.Instance.GetSlabTable("SI_"), Cly("I"), lInfo);
         // AY 2010-11: 10 % of 1.6-3 lakh + 20 % of 3-5 lakh = 54,000, + 3 % cess, no surcharge
         Assert.Equal(55620, lAtc.mdQTxScEc[3], 6);
         Assert.Equal(new double[] { 0, 16686, 33372, 55620 }, lAtc.mdQAdvTx2Pay);
      }

      [Fact]
      public void AdvanceTaxSetsTheLeftoverExemptionOffTheLongTermGain()
      {
         AdvTxCalInfo lInfo = new AdvTxCalInfo();
         lInfo.AtcMn = new Anx_AdvTx_Cal[] {
            new Anx_AdvTx_Cal { P_Fix_Cd = "ATC_SAL", C_Q1Amt = 100000, C_Q2Amt = 100000, C_Q3Amt = 100000, C_Q4Amt = 100000 },
            new Anx_AdvTx_Cal { P_Fix_Cd = "ATC_LT20", C_Q1Amt = 100000, C_Q2Amt = 100000, C_Q3Amt = 100000, C_Q4Amt = 100000 } };
         TaxAdvCal lAtc = new TaxAdvCal(ParamSlabMaster.Instance.GetSlabTable("SI_"), Cly("I"), lInfo);
         // 60,000 of the 1.6 lakh exemption is left by the salary: 20 % of 40,000 = 8,000, + 3 % cess
         Assert.Equal(8240, lAtc.mdQTxScEc[3], 6);
      }

      [Fact]
      public void CompanyPaysMatWhenTenPerCentOfBookProfitIsHigher()
      {
         MyTaxes lTax = Tax(Cly("T"), 0, "FnlRslt_Bp", 100000, "FnlOrg_BpBukProf", 1000000);
         lTax.Get_TaxOnMatCr();
         Assert.Equal(30000, lTax.dTax_BalIncm);
         Assert.Equal(100000, lTax.dBukProfTax);
         Assert.True(lTax.bMatApplcbl);
      }

      /// <summary>
      /// The business income the 40(b) working of a firm's partners' salary starts from: a net
      /// profit of 5 lakh and one more row, added or taken off as in the business computation.
      /// </summary>
      [Theory]
      [InlineData("0317_33AB", 600000)]   // deemed income is added
      [InlineData("0321_43bBonus", 400000)]   // disallowed u/s 43B earlier, allowable this year: taken off
      public void BusinessIncomeForPartnersSalaryTakesEachRowAsTheComputationDoes(string pCd, double pIncome)
      {
         Bp_Calculations lCalc = new Bp_Calculations(Businesses(new object[] { "0301_NetCnsldtd", 500000, pCd, 100000 }), 0, 0, 0);
         Assert.Equal(pIncome, lCalc.dBpCalcltdTot);
      }

      [Fact]
      public void BusinessIncomeForPartnersSalaryOfTwoBusinessesTakesTheTaxDepreciationAndAdjustmentsOnce()
      {
         BpInfo lBp = Businesses(new object[] { "0301_NetCnsldtd", 300000, "0301_Dprctn", 50000 }, new object[] { "0301_NetCnsldtd", 200000 });
         // depreciation of the annexure 40,000, amounts added back 10,000 and allowed 30,000
         Bp_Calculations lCalc = new Bp_Calculations(lBp, 40000, 10000, 30000);
         Assert.Equal(490000, lCalc.dBpCalcltdTot);
      }
   }
}
