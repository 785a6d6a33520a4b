/*
 * Writes an individual or HUF income-tax return as an XML document through the shared XmlWriter
 * mWriter, reading every figure and code from mDicReplacements, which the report logic fills
 * beforehand. GenerateReport must call CreateRootNode, CreateContents and CloseRootNode in that
 * order, because the root element and the form element stay open between the first and last call.
 * CreateContents writes the form name, Part A general information, the schedules inherited from
 * XmlRetBase, Part B-TI, Part B-TTI, then verification and tax-payment details. The element order
 * in the file is exactly the order of those calls. mFormNo switches the business schedules on only
 * for form 4, and the protected constructor lets a derived return reuse the whole sequence with
 * its own number, module and description.
 */
using System;
using System.Xml;


using abstraction.reporting;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;



namespace BrileNex.ITax0910.Reports
{
	// ========== t h e   c l a s s ==========
	/// <summary>
	/// ITR-4, the return of an individual or HUF with a proprietary business or profession: the
	/// general part, the schedules of the base for M065_ITR4_Retn_Frms, Part B-TI and Part B-TTI.
	/// ITR-2 and ITR-3 (XmlRet2, XmlRet3) are this return without the business and its depreciation.
	/// </summary>
	internal class XmlRet4 : XmlRetBase, iXmlReport
	{
		// The form's number and description, and the module the base's schedules branch on.
		protected readonly int mFormNo;
		protected readonly string mFormDesc;
		protected readonly eModules mFormModu;

		// ========== c o n s t r u c t o r ==========
		public XmlRet4(RoRetForms pOptions, System.Xml.XmlWriter pWriter, iTaxRLogic pLogic)
			: this(pOptions, pWriter, pLogic, 4, eModules.M065_ITR4_Retn_Frms, "For Indls and HUFs having income from a proprietary business or profession")
		{
		}   // .ctor () ~~

		/// <summary>
		/// The base constructor receives the options, writer and logic first. The three readonly
		/// fields are then fixed for the object's lifetime and read by every writer method below.
		/// </summary>
		protected XmlRet4(RoRetForms pOptions, System.Xml.XmlWriter pWriter, iTaxRLogic pLogic, int pFormNo, eModules pFormModu, string pFormDesc)
			: base(pOptions, pWriter, pLogic)
		{
			mFormNo = pFormNo;
			mFormModu = pFormModu;
			mFormDesc = pFormDesc;
		}   // .ctor (..) ~~


		// ========== p u b l i c    i n t e r f a c e ==========
		public override void GenerateReport(iPage pReportPage)
		{
			CreateRootNode();
			CreateContents();
			CloseRootNode();
		}   // GenerateReport (..) ~~


		// ========== H E L P E R S ==========

		private void CreateRootNode()
		{
			// WriteStartDocument(true) writes the XML declaration with standalone set to yes.
			mWriter.WriteStartDocument(true);
			mWriter.WriteStartElement("ITRETURN:ITR");
			// All namespace prefixes are declared on the root before any element uses them. The
			// form prefix is built from mFormNo; for example, 4 gives prefix ITR4FORM and the open
			// element ITR4FORM:ITR4.
			mWriter.WriteAttributeString("xmlns", "ITR" + mFormNo + "FORM", null, "http://incometaxindiaefiling.gov.in/ITR" + mFormNo);
			mWriter.WriteAttributeString("xmlns", "ITRETURN", null, "http://incometaxindiaefiling.gov.in/main");
			mWriter.WriteAttributeString("xmlns", "ITRForm", null, "http://incometaxindiaefiling.gov.in/master");
			mWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
			// The schema location names ITRMain08.xsd here, whereas the ITR-5 writer names
			// CorpITRMain.xsd.
			mWriter.WriteAttributeString("xsi", "schemaLocation", null, "http://incometaxindiaefiling.gov.in/main ITRMain08.xsd");
			// Left open for the contents; CloseRootNode ends it.
			mWriter.WriteStartElement("ITR" + mFormNo + "FORM:ITR" + mFormNo);
			// CreationInfo is written as the first child of the form element, before Form_Name.
			Create_Info();
		}   // CreateRootNode (..) ~~

		private void Create_Info()
		{
			mWriter.WriteStartElement("ITRForm:CreationInfo");
			mWriter.WriteElementString("ITRForm:SWVersionNo", "A2");
			mWriter.WriteElementString("ITRForm:SWCreatedBy", "DIT");
			mWriter.WriteElementString("ITRForm:XMLCreatedBy", "DITEXCEL");
			// The creation date is the local clock at the moment of writing, converted by
			// UtilsDate.DateToXml.
			mWriter.WriteElementString("ITRForm:XMLCreationDate", UtilsDate.DateToXml(System.DateTime.Now));
			mWriter.WriteElementString("ITRForm:IntermediaryCity", "Delhi");
			mWriter.WriteEndElement();  // 'Info'
		}   // Create_Info (..) ~~

		private void CreateContents()
		{
			// The element order in the file is the order of these calls.
			Form_Name();
			mWriter.WriteStartElement("ITRForm:PartA_GEN1");
			PersnlInfo();
			FilingStatus();
			mWriter.WriteEndElement();
			// lBusiness is true only for form 4. A derived form such as 2 or 3 therefore skips
			// Sch_QD, the business and depreciation schedules, Sch_80I and Sch_STTR, but still
			// writes every other section.
			bool lBusiness = (mFormNo == 4);
			if (lBusiness)
				Sch_QD();
			Sch_Sal();
			Sch_HP();
			if (lBusiness)
			{
				Sch_BP(mFormModu);
				Sch_Dpr_PM(mFormModu);
				Sch_Dpr_Othr(mFormModu);
				Sch_Dpr_Smry();
				Sch_Dpr_SmryOthr("");
				Sch_ESR();
			}
			// Sch_CG_4_5 runs for every form using this writer and branches on mFormModu.
			Sch_CG_4_5(mFormModu);
			// The statement of income marks the heads and schedules without figures "No_XML".
			if (GetSafeDicValue(mDicReplacements, "XML_OS") != "No_XML")
				Sch_Os(mFormModu);
			// Sch_CYLA and Sch_BFLA are written unconditionally, unlike the carry-forward schedule
			// just below, which the XML_CFL flag can suppress.
			Sch_CYLA(mFormModu);
			Sch_BFLA();
			if (GetSafeDicValue(mDicReplacements, "XML_CFL") != "No_XML")
			{
				// The ScheduleCFL element is opened and closed here, around Sch_CFL_Each, so the
				// start and end calls must stay paired with it.
				mWriter.WriteStartElement("ITRForm:ScheduleCFL");
				Sch_CFL_Each();
				mWriter.WriteEndElement();
			}
			// One flag governs both deduction schedules. When XML_6A is No_XML, neither Sch_80G
			// nor Sch_80I is written, even for form 4.
			if (GetSafeDicValue(mDicReplacements, "XML_6A") != "No_XML")
			{
				Sch_80G();
				if (lBusiness)
					Sch_80I();
			}
			// Sch_SPI is written by this writer but not by the ITR-5 writer.
			Sch_SPI();
			Sch_SI();
			if (GetSafeDicValue(mDicReplacements, "XML_XI") != "No_XML")
				Sch_EI();
			if (lBusiness)
				Sch_STTR(mFormModu, "STTR", "NonSpecBusInc", "SpecBusInc");
			PartB_TI();
			PartB_TTI();
			Verify(mFormModu);
			TaxRetPrprr();
			Tax_ItSa(mFormModu);
			// Tds1 is called here and not in the ITR-5 writer, which writes only Tds2.
			Tds1(mFormModu);
			Tds2(mFormModu);
			Tcs(mFormModu);
			Sch_Air(mFormModu);
		}   //  CreateContents (..) ~~

		private void Form_Name()
		{
			mWriter.WriteStartElement("ITRForm:Form_ITR" + mFormNo);
			mWriter.WriteElementString("ITRForm:FormName", "ITR-" + mFormNo);
			mWriter.WriteElementString("ITRForm:Description", mFormDesc);
			mWriter.WriteElementString("ITRForm:AssessmentYear", ConstXml.AssYr);
			mWriter.WriteElementString("ITRForm:SchemaVer", "Ver1.0");
			mWriter.WriteElementString("ITRForm:FormVer", "Ver1.0");
			mWriter.WriteEndElement();
		}   //  Form_Name (..) ~~

		private void PersnlInfo()
		{
			mWriter.WriteStartElement("ITRForm:PersonalInfo");
			ASSEE_Name(mFormModu);
			// Identity and status fields use GetSafeDicValue, while the Part B amounts further
			// down use GetSomeDicValue.
			mWriter.WriteElementString("ITRForm:PAN", GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Pan_No"));
			mWriter.WriteStartElement("ITRForm:Address");
			ASSEE_Addrs();
			PhoneEml();
			mWriter.WriteEndElement();
			mWriter.WriteElementString("ITRForm:DOB", Give_DOB_Incorptn());
			mWriter.WriteElementString("ITRForm:EmployerCategory", GetSafeDicValue(mDicReplacements, "Emp_Categ"));
			// As in ITR-1, any gender other than "1" or "2" is written as Sex.sXml[0].
			string sGnd = GetSafeDicValue(mDicReplacements, "Mst_Cly_Prsnl.Sex");
			sGnd = ((sGnd == "1") || (sGnd == "2")) ? sGnd : "0";
			mWriter.WriteElementString("ITRForm:Gender", Sex.sXml[Convert.ToInt16(sGnd)]);
			// "I" for an individual, "H" for a HUF.
			mWriter.WriteElementString("ITRForm:Status", GetSafeDicValue(mDicReplacements, "ASSE_STATUS"));
			mWriter.WriteEndElement();
		}   // PersnlInfo (..) ~~

		private void FilingStatus()
		{
			mWriter.WriteStartElement("ITRForm:FilingStatus");
			// DesigOfficerWardorCircle is written only when Mst_Cly_Off.Desgntn_AO has content. An
			// empty value leaves the element out rather than writing it empty.
			string sVal = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Desgntn_AO");
			if (UtilsString.HasContent(sVal))
			{
				mWriter.WriteElementString("ITRForm:DesigOfficerWardorCircle", sVal);
			}
			mWriter.WriteElementString("ITRForm:ReturnFileSec", GetSafeDicValue(mDicReplacements, "Mst_Cly_Misc.Ret_Sectn"));
			sVal = GetSafeDicValue(mDicReplacements, "RET_ORGNL_RVSD_Xml");
			mWriter.WriteElementString("ITRForm:ReturnType", sVal);
			// Only a return of type "R" carries ReceiptNo and OrigRetFiledDate. Any other
			// ReturnType value writes neither element.
			if (sVal == "R")
			{
				mWriter.WriteElementString("ITRForm:ReceiptNo", GetSafeDicValue(mDicReplacements, "Mst_Cly_Misc.Ret_Rcpt_No"));
				string sDate = GetSafeDicValue(mDicReplacements, "Mst_Cly_Misc.Ret_Rcpt_Dt");
				// The stored receipt date string is parsed by UtilsDate.StringToDate and written
				// back in XML date form.
				mWriter.WriteElementString("ITRForm:OrigRetFiledDate", UtilsDate.DateToXml(UtilsDate.StringToDate(sDate), true));
			}
			sVal = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Res_Status");
			// Res_Status is converted with Convert.ToInt16 and used as an index into
			// ResdntlStatus.sXml. A value that is not a whole number makes Convert.ToInt16 throw
			// FormatException, and one outside the table's bounds throws IndexOutOfRangeException.
			mWriter.WriteElementString("ITRForm:ResidentialStatus", Data.ResdntlStatus.sXml[Convert.ToInt16(sVal)]);
			mWriter.WriteEndElement();
		}   // FilingStatus (..) ~~

		// ========== s e c t i o n v a l u e s ==========
		private void PartB_TI()
		{
			mWriter.WriteComment("========== S h e e t :'Part B - TI' ==========");
			mWriter.WriteStartElement("ITRForm:PartB-TI");
			// Every Part B amount is read with GetSomeDicValue from keys ending in ".0". Salaries
			// comes first here, whereas the ITR-5 Part B-TI starts at house property.
			mWriter.WriteElementString("ITRForm:Salaries", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_Sal.0"));
			mWriter.WriteElementString("ITRForm:IncomeFromHP", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Hp_I.0"));
			// Form 4 writes ProfBusGain as a group of three amounts, and form 3 writes it as one
			// plain element. Any other form number omits ProfBusGain altogether.
			if (mFormNo == 4)
			{
				mWriter.WriteStartElement("ITRForm:ProfBusGain");
				mWriter.WriteElementString("ITRForm:ProfGainNoSpecBus", GetSomeDicValue(mDicReplacements, "Print_BP.0"));
				mWriter.WriteElementString("ITRForm:ProfGainSpecBus", GetSomeDicValue(mDicReplacements, "Print_Spc.0"));
				mWriter.WriteElementString("ITRForm:TotProfBusGain", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Bp_I.0"));
				mWriter.WriteEndElement();
			}
			else if (mFormNo == 3)
			{
				// The partner's share from the firm; the share of its profit is exempt (Schedule EI).
				mWriter.WriteElementString("ITRForm:ProfBusGain", GetSomeDicValue(mDicReplacements, "Print_BpSpf.0"));
			}
			mWriter.WriteStartElement("ITRForm:CapGain");
			mWriter.WriteElementString("ITRForm:ShortTerm", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_St_I.0"));
			mWriter.WriteElementString("ITRForm:LongTerm", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Lt_I.0"));
			mWriter.WriteElementString("ITRForm:TotalCapGains", GetSomeDicValue(mDicReplacements, "Fv.s71_Org_AllCG.0"));
			mWriter.WriteEndElement();
			mWriter.WriteElementString("ITRForm:IncFromOS", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Os_I.0"));
			mWriter.WriteElementString("ITRForm:BroughtFwdLossesSetoff", GetSomeDicValue(mDicReplacements, "TL_Bfd_Setoff.0"));
			mWriter.WriteElementString("ITRForm:GrossTotalIncome", GetSomeDicValue(mDicReplacements, "Fv.FnlCal_GTI.0"));
			mWriter.WriteElementString("ITRForm:DeductionsUnderScheduleVIA", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_D6A.0"));
			mWriter.WriteElementString("ITRForm:TotalIncome", GetSomeDicValue(mDicReplacements, "Fv.SI_TotIncmAf6A.0"));
			mWriter.WriteElementString("ITRForm:IncChargeableTaxSplRates", GetSomeDicValue(mDicReplacements, "Fv.SI_IncmSpcl.0"));
			mWriter.WriteElementString("ITRForm:NetAgricultureIncomeOrOtherIncomeForRate", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_AgrI.0"));
			mWriter.WriteElementString("ITRForm:AggregateIncome", GetSomeDicValue(mDicReplacements, "Fv.SI_TIwthAgri_Rate.0"));
			mWriter.WriteElementString("ITRForm:LossesOfCurrentYearCarriedFwd", GetSomeDicValue(mDicReplacements, "Print_BalCYL.0"));
			mWriter.WriteEndElement();
		}   // PartB_TI (..) ~~

		private void PartB_TTI()
		{
			mWriter.WriteComment("========== S h e e t :'Part B - TTI' ==========");
			mWriter.WriteStartElement("ITRForm:PartB_TTI");
			mWriter.WriteStartElement("ITRForm:ComputationOfTaxLiability");
			// TaxPayableOnTI includes RebateOnAgriInc in this writer, which the ITR-5 Part B-TTI
			// leaves out.
			mWriter.WriteStartElement("ITRForm:TaxPayableOnTI");
			mWriter.WriteElementString("ITRForm:TaxAtNormalRatesOnAggrInc", GetSomeDicValue(mDicReplacements, "Fv.SI_TaxNrml.0"));
			mWriter.WriteElementString("ITRForm:TaxAtSpecialRates", GetSomeDicValue(mDicReplacements, "Fv.SI_TaxSpcl.0"));
			mWriter.WriteElementString("ITRForm:RebateOnAgriInc", GetSomeDicValue(mDicReplacements, "Fv.FnlCal_AgrI.0"));
			mWriter.WriteElementString("ITRForm:TaxPayableOnTotInc", GetSomeDicValue(mDicReplacements, "Fv.SI_TaxAfReb.0"));
			mWriter.WriteEndElement();
			mWriter.WriteElementString("ITRForm:Surcharge", GetSomeDicValue(mDicReplacements, "Fv.SI_SurCharge.0"));
			mWriter.WriteElementString("ITRForm:EducationCess", GetSomeDicValue(mDicReplacements, "Fv.SI_TotEduCs.0"));
			mWriter.WriteElementString("ITRForm:GrossTaxLiability", GetSomeDicValue(mDicReplacements, "Fv.SI_TaxWthEduC.0"));
			// Relief writes its elements between GrossTaxLiability and NetTaxLiability, so the
			// call must stay at this point in the sequence.
			Relief(mFormModu);
			mWriter.WriteElementString("ITRForm:NetTaxLiability", GetSomeDicValue(mDicReplacements, "Fv.SI_TaxAfRlf.0"));
			mWriter.WriteStartElement("ITRForm:IntrstPay");
			mWriter.WriteElementString("ITRForm:IntrstPayUs234A", GetSomeDicValue(mDicReplacements, "Fv.SI_234A.0"));
			mWriter.WriteElementString("ITRForm:IntrstPayUs234B", GetSomeDicValue(mDicReplacements, "Fv.SI_234B.0"));
			mWriter.WriteElementString("ITRForm:IntrstPayUs234C", GetSomeDicValue(mDicReplacements, "Fv.SI_234C.0"));
			mWriter.WriteElementString("ITRForm:TotalIntrstPay", GetSomeDicValue(mDicReplacements, "Fv.SI_234Tot.0"));
			mWriter.WriteEndElement();
			mWriter.WriteElementString("ITRForm:AggregateTaxInterestLiability", GetSomeDicValue(mDicReplacements, "AggrgtTaxLiab.0"));
			mWriter.WriteEndElement();
			mWriter.WriteStartElement("ITRForm:TaxPaid");
			mWriter.WriteStartElement("ITRForm:TaxesPaid");
			mWriter.WriteElementString("ITRForm:AdvanceTax", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_AdvTx.0"));
			mWriter.WriteElementString("ITRForm:TDS", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_Tds.0"));
			mWriter.WriteElementString("ITRForm:TCS", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_Tcs.0"));
			mWriter.WriteElementString("ITRForm:SelfAssessmentTax", GetSomeDicValue(mDicReplacements, "Fv.SaTax_Tot.0"));
			mWriter.WriteElementString("ITRForm:TotalTaxesPaid", GetSomeDicValue(mDicReplacements, "TotTaxPd.0"));
			mWriter.WriteEndElement();
			mWriter.WriteElementString("ITRForm:BalTaxPayable", GetSomeDicValue(mDicReplacements, "Fv.SI_FnlTaxPybl.0"));
			mWriter.WriteEndElement();
			// Refund is written after TaxPaid has been closed and before PartB_TTI ends, making it
			// the last child of PartB_TTI.
			Refund(mFormModu);
			mWriter.WriteEndElement();
		}   // PartB_TTI (..) ~~
	}	// class XmlRet4 ~~
}	// ns Reports ~~

/* ==============E O F ============== */
