/*
 * Each test gives one client the income that a return form carries, either by saving annexure rows
 * straight to the store or by typing them on a screen. PrintedForm and XmlForm then run the
 * Statement of Income and the return form. Through OnOptions they either tick every page for print
 * or switch the output to XML. The XML is read from the file that the return leaves in the report
 * folder, and Element cuts one element out of it for comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using tattva2.forms;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// The return forms ITR-2 to ITR-7 and the annexure to them, as a user prints them from the
   /// Reports menu: a client of the status the form is for, the income the form carries, the
   /// Statement of Income run, then the form printed with all its pages.
   /// </summary>
   public class ReturnFormsTests : IDisposable
   {
      private readonly ITaxClient mCl = new ITaxClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void Itr2CarriesTheLetOutHousePropertyOfAnIndividual()
      {
         LetOutHouse("H2");
         string lForm = PrintedForm(eModules.IT_RetForm_2);
         // 1,20,000 less 30 % for repairs
         Assert.Contains("Print_GTincome: 84,000", lForm);
         Assert.Contains("HpSz: 1", lForm);
      }

      [Fact]
      public void Itr2XmlHoldsTheLetOutHousePropertyOfAnIndividual()
      {
         LetOutHouse("X2");
         string lXml = XmlForm(eModules.IT_RetForm_2);
         Assert.Contains("<ITRForm:SurNameOrOrgName>KUMAR X2</ITRForm:SurNameOrOrgName>", lXml);
         Assert.Contains("<ITRForm:PAN>ABCDE1234F</ITRForm:PAN>", lXml);
         Assert.Contains("<ITRForm:GrossTotalIncome>84000</ITRForm:GrossTotalIncome>", lXml);
         Assert.Contains("<ITRForm:AnnualLetableValue>120000</ITRForm:AnnualLetableValue>", lXml);
      }

      [Fact]
      public void Itr2XmlWorksOutTheLinesOfScheduleCg()
      {
         mCl.NewClient("G2", "I");
         FrmAnxCg lFrm = ITaxClient.Open(new FrmAnxCg(mCl.Ci, 1));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvCgMain");
         // Row 0 is a long-term sale of land and row 1 a short-term sale of STT-paid shares; each
         // row is given as column name and value pairs.
         ITaxClient.Type(lDgv, 0, "dgvcCg_Module", "Long Term", "dgvcCg_Name", "LAND AT WAKAD", "dgvcCg_Spd", "Land / Building / Others", "dgvcSale_Value", "2500000",
            "dgvcSale_Date", "20/01/2009", "dgvcCost_Value", "500000", "dgvcCost_Date", "15/07/1995");
         ITaxClient.Type(lDgv, 1, "dgvcCg_Module", "Short Term", "dgvcCg_Name", "TATA STEEL SHARES", "dgvcCg_Spd", "Shares sold - STT paid", "dgvcSale_Value", "130000",
            "dgvcSale_Date", "15/11/2008", "dgvcCost_Value", "100000", "dgvcCost_Date", "10/06/2008");
         ITaxClient.Press(lFrm, "btnSave");
         lFrm.Close();
         string lXml = XmlForm(eModules.IT_RetForm_2);
         // Each schedule is cut out on its own, so the tags the two share are matched within the
         // right one.
         string lSt = Element(lXml, "ShortTermCapGain"), lLt = Element(lXml, "LongTermCapGain");
         // The 1,30,000 sale less the 1,00,000 cost leaves 30,000, all of it under sec. 111A.
         Assert.Contains("<ITRForm:TotalDedn>100000</ITRForm:TotalDedn></ITRForm:DeductSec48><ITRForm:BalanceCG>30000</ITRForm:BalanceCG>", lSt);
         Assert.Contains("<ITRForm:BalSCG>30000</ITRForm:BalSCG>", lSt);
         Assert.Contains("<ITRForm:TotalSTCG>30000</ITRForm:TotalSTCG><ITRForm:STCGSec111A>30000</ITRForm:STCGSec111A><ITRForm:STCGNotSec111A>0</ITRForm:STCGNotSec111A>", lSt);
         // the land's cost indexed to 10,35,587
         Assert.Contains("<ITRForm:TotalDedn>1035587</ITRForm:TotalDedn></ITRForm:DeductSec48><ITRForm:BalanceCG>1464413</ITRForm:BalanceCG>", lLt);
         // 25,00,000 less 10,35,587 gives 14,64,413.
         Assert.Contains("<ITRForm:BalLTCGNo112>1464413</ITRForm:BalLTCGNo112>", lLt);
         Assert.Contains("<ITRForm:TotalLTCG>1464413</ITRForm:TotalLTCG>", lLt);
      }

      [Fact]
      public void Itr3CarriesThePartnersShareOfTheFirm()
      {
         Mst_Cly_Off lCly = mCl.NewClient("P3", "I");
         SpfInfo lSpf = new SpfInfo { SpfMn = new[] { new Anx_Spf_Urf_Mn { Descrptn = "KUMAR TRADERS", Prof_Amt = 80000, Int_Amt = 12000, Sal_Rem_Amt = 60000 } } };
         // The 80,000 profit share is entered again under the 10(2A) code that exempts it.
         lSpf.AddSpfOthr(new[] { new Anx_Spf_Urf_Othr { P_Fix_Cd = "03Spf_10_2A", O_Amt = 80000 } });
         lSpf.SetCustIdModule(lCly.Cust_Id);
         mCl.Gui.SpfSave(lSpf);
         // BpSpf(false) works the share out without printing, before the statement runs.
         mCl.Rep.BpSpf(false);
         string lForm = PrintedForm(eModules.IT_RetForm_3);
         // interest and remuneration from the firm; the profit share is exempt u/s 10(2A)
         Assert.Contains("Print_BpSpf: 72,000", lForm);
         // 12,000 interest and 60,000 remuneration make 72,000.
         Assert.Contains("Print_GTincome: 72,000", lForm);
      }

      [Fact]
      public void Itr4CarriesTheBusinessAndTheBalanceSheetOfAProprietor()
      {
         mCl.NewClient("B4", "I");
         Business(250000, 100000);
         string lForm = PrintedForm(eModules.IT_RetForm_4);
         Assert.Contains("Print_BP: 2,50,000", lForm);
         Assert.Contains("TotBs_ShrCptl: 1,00,000", lForm);
         // Of 2,50,000, the 1,00,000 above 1,50,000 is taxed at 10 %: 10,000, plus 300 cess.
         Assert.Contains("AggrgtTaxLiab: 10,300", lForm);	// 10 % of 1,00,000 and 3 % cess
      }

      [Fact]
      public void Itr4XmlHoldsTheBusinessOfAProprietor()
      {
         mCl.NewClient("X4", "I");
         // Only the machine is given, so no capital is saved and no balance sheet is made.
         Business(250000, pMachine: 100000);
         string lXml = XmlForm(eModules.IT_RetForm_4);
         Assert.Contains("<ITRForm:SurNameOrOrgName>KUMAR X4</ITRForm:SurNameOrOrgName>", lXml);
         Assert.Contains("<ITRForm:PAN>ABCDE1234F</ITRForm:PAN>", lXml);
         // 2,50,000 less 15 % depreciation of the machine
         Assert.Contains("<ITRForm:GrossTotalIncome>235000</ITRForm:GrossTotalIncome>", lXml);
         Assert.Contains("<ITRForm:WDVFirstDay>100000</ITRForm:WDVFirstDay>", lXml);
      }

      [Fact]
      public void Itr4XmlCarriesTheExemptShareOfAFirmAndTheDeemedProfitsOfScheduleBp()
      {
         mCl.NewClient("D4", "I");
         // The extra rows are added after the net profit line of the same business.
         Business(250000, 0, 0, new Anx_BP_Othr { Co_Ctr = 1, P_Fix_Cd = "0301_XmptFirmIncm", P_Ctr = 1, O_Amt1 = 50000 },
            new Anx_BP_Othr { Co_Ctr = 1, P_Fix_Cd = "0316_44AD", P_Ctr = 1, O_Amt1 = 80000 });
         string lXml = XmlForm(eModules.IT_RetForm_4);
         Assert.Contains("<ITRForm:FirmShareInc>50000</ITRForm:FirmShareInc>", lXml);
         Assert.Contains("<ITRForm:Section44AD>80000</ITRForm:Section44AD>", lXml);
         // 2,50,000 less the exempt share, plus the deemed profit: the head of Part B-TI
         Assert.Contains("<ITRForm:IncChrgUnHdProftGain>280000</ITRForm:IncChrgUnHdProftGain>", lXml);
         // 2,50,000 - 50,000 + 80,000 = 2,80,000 on both lines.
         Assert.Contains("<ITRForm:TotProfBusGain>280000</ITRForm:TotProfBusGain>", lXml);
      }

      [Fact]
      public void Itr5CarriesTheBusinessTheBalanceSheetAndThePartnersOfAFirm()
      {
         mCl.NewClient("P5", "I");
         // The partner P5 is made first so that its id can be looked up for the partner row; the
         // firm is made last, just before Business, which saves for the current client.
         Mst_Cly_Off lFirm = mCl.NewClient("F5", "B");
         Business(400000, 300000);
         PtnrBInfo lPtnrs = new PtnrBInfo { PbdMn = new[] { new Anx_Ptnr_Benf_Mn { PCust_Id = mCl.Gui.ClientRetrieve("P5").Cust_Id, PCust_Cd = "P5",
            PName = "KUMAR P5", Prof_Pc = 100, Prof_Amt = 80000, Int_Amt = 12000, Sal_Rem_Amt = 60000, Ptnr_Pan = "ABCDE1234F" } } };
         // SetCustId_Ctr ties the partner rows to the firm.
         lPtnrs.SetCustId_Ctr(lFirm.Cust_Id);
         mCl.Gui.PtnrBSave(lPtnrs);
         string lForm = PrintedForm(eModules.IT_RetForm_5);
         Assert.Contains("Print_BP: 4,00,000", lForm);
         Assert.Contains("TotBs_ShrCptl: 3,00,000", lForm);
         // 30 % of 4,00,000 is 1,20,000, and the 3,600 cess makes 1,23,600.
         Assert.Contains("AggrgtTaxLiab: 1,23,600", lForm);	// a firm pays 30 % and 3 % cess
         Assert.Contains("StatusF5: 1", lForm);
      }

      [Fact]
      public void Itr6CarriesTheBusinessAndTheBalanceSheetOfACompany()
      {
         mCl.NewClient("C6", "L");
         Business(900000, 500000);
         string lForm = PrintedForm(eModules.IT_RetForm_6);
         Assert.Contains("Print_GTincome: 9,00,000", lForm);
         Assert.Contains("TotBs_ShrCptl: 5,00,000", lForm);
         // 30 % of 9,00,000 is 2,70,000, and 8,100 cess makes 2,78,100; 10 % of 9,00,000 would be
         // only 90,000.
         Assert.Contains("AggrgtTaxLiab: 2,78,100", lForm);	// 30 % and 3 % cess, above the 10 % MAT
         Assert.Contains("Co_IsDomestic: Yes", lForm);
      }

      [Fact]
      public void Itr5XmlHoldsTheBusinessOfAFirm()
      {
         mCl.NewClient("X5", "B");
         Business(400000);
         string lXml = XmlForm(eModules.IT_RetForm_5);
         Assert.Contains("<ITRForm:SurNameOrOrgName>KUMAR X5</ITRForm:SurNameOrOrgName>", lXml);
         Assert.Contains("<ITRForm:PAN>ABCDE1234F</ITRForm:PAN>", lXml);
         Assert.Contains("<ITRForm:GrossTotalIncome>400000</ITRForm:GrossTotalIncome>", lXml);
         Assert.Contains("<ITRForm:ProfBfrTaxPL>400000</ITRForm:ProfBfrTaxPL>", lXml);
      }

      [Fact]
      public void Itr6XmlHoldsTheBusinessOfACompany()
      {
         mCl.NewClient("X6", "L");
         Business(900000);
         string lXml = XmlForm(eModules.IT_RetForm_6);
         Assert.Contains("<ITRForm:SurNameOrOrgName>KUMAR X6</ITRForm:SurNameOrOrgName>", lXml);
         Assert.Contains("<ITRForm:PAN>ABCDE1234F</ITRForm:PAN>", lXml);
         Assert.Contains("<ITRForm:GrossTotalIncome>900000</ITRForm:GrossTotalIncome>", lXml);
         Assert.Contains("<ITRForm:ProfBfrTaxPL>900000</ITRForm:ProfBfrTaxPL>", lXml);
      }

      [Fact]
      public void Itr7CarriesTheIncomeOfACharitableTrust()
      {
         mCl.NewClient("T7", "E");
         Business(150000);
         string lForm = PrintedForm(eModules.IT_RetForm_7);
         Assert.Contains("Print_GTincome: 1,50,000", lForm);
         Assert.Contains("Print_BP: 1,50,000", lForm);
         Assert.Contains("Status_F7: 1", lForm);
      }

      [Fact]
      public void TheAnnexureToTheReturnListsTheTaxDeductedOnOtherIncome()
      {
         Mst_Cly_Off lCly = mCl.NewClient("A1", "I");
         // Four deposits: deposit i has 10,000 × i of interest and 1,000 × i of TDS, so the fourth
         // shows 4,000 of tax and account PNEB00004A.
         IfosInfo lIfos = new IfosInfo { IfosMn = Enumerable.Range(1, 4).Select(i => new Anx_Ifos_Mn { P_Fix_Cd = "051BnkInt", Os_Desc = "FD " + i,
            Os_Amt = 10000 * i, Os_Tds = 1000 * i, Dedctr_Name = "BANK " + i, Tds_Acc_No = "PNEB0000" + i + "A" }).ToArray() };
         lIfos.SetCustId_Ctr(lCly.Cust_Id);
         mCl.Gui.IfosSave(lIfos);
         // Only the annexure is produced, so it is the single report.
         mCl.Rep.RetForms_Anx(eModules.FIELD_Anx);
         // the schedule is printed once more than three deductors are listed
         string lAnx = mCl.Reports.Single();
         Assert.Contains("Sch-TDS2", lAnx);
         Assert.Contains("PNEB00004A", lAnx);
         Assert.Contains("4,000", lAnx);
         Assert.Empty(mCl.Errors);
      }

      /// <summary>An individual's let-out house of 1,20,000 a year.</summary>
      private void LetOutHouse(string pCd)
      {
         Mst_Cly_Off lCly = mCl.NewClient(pCd, "I");
         // The net value and the annual value are both 1,20,000; Hp(false) then works the house
         // out without printing.
         HpInfo lHp = new HpInfo(2) { HpsMn = new[] { new Anx_Hp_Mn { Hp_Addrs = "FLAT 4, MG ROAD", Hp_NRV = 120000, Annual_Val = 120000 } } };
         lHp.SetNumbering(lCly.Cust_Id);
         mCl.Gui.HpOhp_Save(lHp);
         mCl.Rep.Hp(false, eModules.OHP);
      }

      /// <summary>
      /// A business with its net profit as per its accounts, a machine of the 15 % block at its
      /// opening written-down value, and its capital in the balance sheet [IT format].
      /// </summary>
      private void Business(double pProfit, double pCapital = 0, double pMachine = 0, params Anx_BP_Othr[] pRows)
      {
         // Saves for whichever client is current, so callers make the client just before they call
         // this.
         long lCustId = mCl.Gui.CurrentClient.Cust_Id;
         BpInfo lBp = new BpInfo { BpsMn = new[] { new Anx_BP_Mn { Co_Ctr = 1, Co_Name = "KUMAR TRADERS", Buk_Profit = pProfit,
            DprMn = pMachine == 0 ? new Anx_Bp_Dpr_Mn[0] : new[] { new Anx_Bp_Dpr_Mn { Block_No = 500, Dpr_Rate = 15, Itm_Desc = "LATHE", Opng_Wdv = pMachine } } } } };
         // The net-profit line carries pProfit, and any extra rows follow it in the order given.
         lBp.AddBpOthers(new[] { new Anx_BP_Othr { Co_Ctr = 1, P_Fix_Cd = "0301_NetCnsldtd", P_Ctr = 1, O_Amt1 = pProfit } }.Concat(pRows).ToArray());
         lBp.SetNumbering(lCustId);
         mCl.Gui.BpSave(lBp);
         mCl.Rep.Bp(false);
         // With no capital, no balance sheet is saved.
         if (pCapital == 0) return;
         // Capital and bank balance are both pCapital, so the two sides of the sheet agree.
         ItFaInfo lFa = new ItFaInfo(1) { FaBs = new[] { new Anx_ItFa { P_Fix_Cd = "ItBsCptl", Fa_Amt = pCapital }, new Anx_ItFa { P_Fix_Cd = "ItBsBalBank", Fa_Amt = pCapital } } };
         lFa.SetDefaults(lCustId);
         mCl.Gui.ItFaSave(lFa);
      }

      /// <summary>Runs the Statement of Income, then prints the form with all its pages ticked.</summary>
      private string PrintedForm(eModules pForm)
      {
         mCl.Rep.StmntOfIncome();
         // The statement's own report is cleared, so that the Single below finds the form alone.
         mCl.Reports.Clear();
         mCl.OnOptions = f => { foreach (CheckBox c in All(f).OfType<CheckBox>()) c.Checked = true; };
         mCl.Rep.RetForms(pForm);
         // the statement suggested this form, so no warning of a wrong form came up
         Assert.DoesNotContain(mCl.Messages, m => m.Contains("WRONG ITR FORM"));
         string lForm = mCl.Reports.Single();
         // The form number is the last character of the enum name, so IT_RetForm_4 must print
         // "ITR_No: 4".
         Assert.Contains("ITR_No: " + pForm.ToString().Last(), lForm);
         // No "<<" may remain anywhere in the printed text.
         Assert.DoesNotContain("<<", lForm);
         Assert.Empty(mCl.Errors);
         return lForm;
      }

      /// <summary>Runs the Statement of Income, then stores the form as XML with the server: &lt;File #&gt;-Form&lt;N&gt;.xml.</summary>
      private string XmlForm(eModules pForm)
      {
         mCl.Rep.StmntOfIncome();
         // Choosing the XML radio button sends the return to a file rather than to a printed
         // report.
         mCl.OnOptions = f => ((RadioButton)FormsUtils.FindControl("rbOutputFormatXML", f)).Checked = true;
         mCl.Rep.RetForms(pForm);
         Assert.Empty(mCl.Errors);
         // The path is "Xml_" + the client code + "-Form" + the form number: client X2 with
         // IT_RetForm_2 gives Xml_X2-Form2.xml.
         return File.ReadAllText(Path.Combine(mCl.ReportDir, "Xml_" + mCl.Gui.CurrentClient.Cust_Cd + "-Form" + pForm.ToString().Last() + ".xml"));
      }

      /// <summary>The element of the XML with the name, whole, without the indenting between its tags.</summary>
      private static string Element(string pXml, string pName)
      {
         // lAt is where the opening tag starts; the text is kept up to the closing tag, which
         // itself is left off.
         int lAt = pXml.IndexOf("<ITRForm:" + pName + ">");
         // Whitespace between a ">" and the next "<" is dropped, so "</a>\n   <b>" becomes
         // "</a><b>" and the assertions can match tags side by side.
         return Regex.Replace(pXml.Substring(lAt, pXml.IndexOf("</ITRForm:" + pName + ">") - lAt), @">\s+<", "><");
      }

      private static IEnumerable<Control> All(Control pCtl)
      {
         // Yields each child and then, recursively, its descendants, so nested check boxes are
         // found.
         foreach (Control c in pCtl.Controls) { yield return c; foreach (Control x in All(c)) yield return x; }
      }
   }
}
