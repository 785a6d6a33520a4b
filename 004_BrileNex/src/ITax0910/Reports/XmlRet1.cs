/*
 * Builds an ITR-1 income-tax return as XML by streaming elements into the XmlWriter passed to the
 * constructor. GenerateReport runs three steps in fixed order: CreateRootNode writes the XML
 * declaration, the outer return element with its namespace declarations, the inner form element
 * and the creation info; CreateContents appends each section; CloseRootNode ends the document.
 * Every value is read by string key from the mDicReplacements dictionary held in the base class,
 * through the base helpers GetSafeDicValue and GetSomeDicValue. Some sections are written here and
 * others by inherited methods, and all of them write into the same open writer.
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
	internal class XmlRet1 : XmlRetBase, iXmlReport
	{
		/// <summary>
		/// Holds the same options object that is also handed to the base constructor.
		/// </summary>
		private RoRetForms mOptions = null;

		// ========== c o n s t r u c t o r ==========
		public XmlRet1(RoRetForms pOptions, System.Xml.XmlWriter pWriter, iTaxRLogic pLogic)
			: base(pOptions, pWriter, pLogic)
		{
			mOptions = pOptions;
		}   // .ctor () ~~


		// ========== p u b l i c    i n t e r f a c e ==========
		public override void GenerateReport(iPage pReportPage)
		{
			// Create 'Root Node'..
			CreateRootNode();
			// CreateRootNode leaves both the outer return element and the inner ITR1 element open,
			// so every section written here becomes a child of the ITR1 element.
			CreateContents();
			CloseRootNode();
		}   // GenerateReport (..) ~~


		// ========== H E L P E R S ==========

		private void CreateRootNode()
		{
			// Passing true makes the declaration standalone="yes". This has to be the first write,
			// because XmlWriter rejects a document start once content has been written.
			mWriter.WriteStartDocument(true);
			mWriter.WriteStartElement("ITRETURN:ITR");
			// These xmlns attributes declare the prefixes used by every element name in the
			// document. Attributes can only be added while the start tag is still open, so they
			// must all come before the first child element.
			mWriter.WriteAttributeString("xmlns", "ITR1FORM", null, "http://incometaxindiaefiling.gov.in/ITR1");
			mWriter.WriteAttributeString("xmlns", "ITR2FORM", null, "http://incometaxindiaefiling.gov.in/ITR2");
			mWriter.WriteAttributeString("xmlns", "ITR3FORM", null, "http://incometaxindiaefiling.gov.in/ITR3");
			mWriter.WriteAttributeString("xmlns", "ITR4FORM", null, "http://incometaxindiaefiling.gov.in/ITR4");
			mWriter.WriteAttributeString("xmlns", "ITRETURN", null, "http://incometaxindiaefiling.gov.in/main");
			mWriter.WriteAttributeString("xmlns", "ITRForm", null, "http://incometaxindiaefiling.gov.in/master");
			mWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
			// Uses the xsi prefix declared on the line above to pair the main namespace with its
			// schema file name.
			mWriter.WriteAttributeString("xsi", "schemaLocation", null, "http://incometaxindiaefiling.gov.in/main ITRMain08.xsd");
			// Stays open until the closing step, so the creation info and every section below it
			// nest inside this element.
			mWriter.WriteStartElement("ITR1FORM:ITR1");
			Create_Info();
		}   // CreateRootNode (..) ~~

		private void Create_Info()
		{
			// Create Info Node..
			mWriter.WriteStartElement("ITRForm:CreationInfo");
			// Every creation-info value is a fixed literal except the creation date, which is
			// taken from the current clock. The same data therefore gives a different date on each
			// run.
			mWriter.WriteElementString("ITRForm:SWVersionNo", "A2");
			mWriter.WriteElementString("ITRForm:SWCreatedBy", "DIT");
			mWriter.WriteElementString("ITRForm:XMLCreatedBy", "DITEXCEL");
			mWriter.WriteElementString("ITRForm:XMLCreationDate", UtilsDate.DateToXml(System.DateTime.Now));
			mWriter.WriteElementString("ITRForm:IntermediaryCity", "Delhi");
			mWriter.WriteEndElement();  // 'Info'
		}   // Create_Info (..) ~~

		private void CreateContents()
		{
			// Each call appends its section after the one before, so reordering these calls
			// reorders the elements in the output. The calls below this one that take
			// eModules.Chln_ITax are inherited methods writing into the same writer.
			Form_Name();
			PersnlInfo();
			FilingStatus();
			IncomeDed();
			TaxCompute();
			TaxPaid();
			Refund(eModules.Chln_ITax);
			Tds1(eModules.Chln_ITax);
			Tds2(eModules.Chln_ITax);
			Tax_ItSa(eModules.Chln_ITax);
			Air_Info();
			Verify(eModules.Chln_ITax);
			TaxRetPrprr();
		}   //  CreateContents (..) ~~

		private void Form_Name()
		{
			// Open FormDetail..
			mWriter.WriteStartElement("ITRForm:Form_ITR1");
			// Only the assessment year comes from ConstXml; the name, description and versions are
			// fixed text.
			mWriter.WriteElementString("ITRForm:FormName", "ITR-1");
			mWriter.WriteElementString("ITRForm:Description", "For Indls having Income from Salary, Pension, family pension and Interest");
			mWriter.WriteElementString("ITRForm:AssessmentYear", ConstXml.AssYr);
			mWriter.WriteElementString("ITRForm:SchemaVer", "Ver1.0");
			mWriter.WriteElementString("ITRForm:FormVer", "Ver1.0");
			mWriter.WriteEndElement();	// close web of FormDetail..
		}   //  Form_Name (..) ~~

		private void PersnlInfo()
		{
			// Open.. |PersonalInfo>
			mWriter.WriteStartElement("ITRForm:PersonalInfo");

			// Name/Rep-Dtl..
			ASSEE_Name(eModules.Chln_ITax);
			// Writes PAN, address, date of birth, employer category, gender and status inside
			// PersonalInfo, after the name elements that ASSEE_Name has written.
			CreateMaster();

			// Close.. |PersonalInfo>
			mWriter.WriteEndElement();
		}   // PersnlInfo (..) ~~

		private void CreateMaster()
		{
			// Create PAN..
			mWriter.WriteElementString("ITRForm:PAN", GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Pan_No"));

			// Create Address..
			mWriter.WriteStartElement("ITRForm:Address");
			// Both helpers write children of the Address element opened above. If either of them
			// closed an element, the WriteEndElement below would close PersonalInfo instead.
			ASSEE_Addrs();
			PhoneEml();
			mWriter.WriteEndElement();	// close web of Addrs..

			// Create DOB..
			mWriter.WriteElementString("ITRForm:DOB", Give_DOB_Incorptn());

			// Create EmployerCat..
			mWriter.WriteElementString("ITRForm:EmployerCategory", GetSafeDicValue(mDicReplacements, "Emp_Categ"));

			// Create Gender..
			string sGnd = (GetSafeDicValue(mDicReplacements, "Mst_Cly_Prsnl.Sex"));
			// Any value other than "1" or "2", including an empty one, is replaced by "0", so
			// Convert.ToInt16 always gets a numeric string. For example "2" selects Sex.sXml[2],
			// and "M" selects Sex.sXml[0].
			sGnd = ((sGnd == "1") || (sGnd == "2")) ? sGnd : "0";
			mWriter.WriteElementString("ITRForm:Gender", Sex.sXml[Convert.ToInt16(sGnd)]);

			// Create RetStatus..
			mWriter.WriteElementString("ITRForm:Status", "I");
		}   // CreateMaster (..) ~~

		private void FilingStatus()
		{
			mWriter.WriteStartElement("ITRForm:FilingStatus");
			string sVal = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Desgntn_AO");
			// The officer designation element is left out when the value has no content.
			// ReturnFileSec below is written even when its value is empty.
			if (UtilsString.HasContent(sVal))
			{
				mWriter.WriteElementString("ITRForm:DesigOfficerWardorCircle", sVal);
			}
			sVal = GetSafeDicValue(mDicReplacements, "Mst_Cly_Misc.Ret_Sectn");
			mWriter.WriteElementString("ITRForm:ReturnFileSec", sVal);

			// Create ReturnType..
			sVal = GetSafeDicValue(mDicReplacements, "RET_ORGNL_RVSD_Xml");
			mWriter.WriteElementString("ITRForm:ReturnType", sVal);
			// Only a return type of "R" adds the receipt number and the original filing date. The
			// stored date string is parsed by StringToDate and then formatted back with DateToXml
			// using the flag true.
			if (sVal == "R")
			{
				mWriter.WriteElementString("ITRForm:ReceiptNo", GetSafeDicValue(mDicReplacements, "Mst_Cly_Misc.Ret_Rcpt_No"));
				string sDate = GetSafeDicValue(mDicReplacements, "Mst_Cly_Misc.Ret_Rcpt_Dt");
				mWriter.WriteElementString("ITRForm:OrigRetFiledDate", UtilsDate.DateToXml(UtilsDate.StringToDate(sDate), true));
			}

			// Create ResidentialStatus..
			sVal = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Res_Status");
			// The stored status is used directly as an index into Data.ResdntlStatus.sXml, so it
			// must parse as a short that falls inside that array.
			mWriter.WriteElementString("ITRForm:ResidentialStatus", Data.ResdntlStatus.sXml[Convert.ToInt16(sVal)]);
			mWriter.WriteEndElement();
		}   // FilingStatus (..) ~~

		// ========== s e c t i o n v a l u e s ==========
		private void IncomeDed()
		{
			// WriteComment places this banner as an XML comment in the output itself, marking
			// where each sheet's values begin.
			mWriter.WriteComment("========== S h e e t :'Incomes' ==========");
			// Establish Node..
			mWriter.WriteStartElement("ITRForm:IncomeDeductions");

			// Sal_Chapt..
			mWriter.WriteElementString("ITRForm:IncomeFromSal", GetSomeDicValue(mDicReplacements, "Fv.FnlCal71_Sal." + "0"));

			// Oth_Source..
			mWriter.WriteStartElement("ITRForm:IncomeOthSrc");
			mWriter.WriteElementString("ITRForm:FamPension", GetSomeDicValue(mDicReplacements, "Fv.Os_FmlyPnsn." + "0"));
			// This key has no "Fv." prefix, unlike its neighbours, so it reads a different
			// dictionary entry family.
			mWriter.WriteElementString("ITRForm:IndInterest", GetSomeDicValue(mDicReplacements, "OsWoFlyPnsn." + "0"));
			mWriter.WriteElementString("ITRForm:IncomeFromOS", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Os_I." + "0"));
			mWriter.WriteEndElement();

			// Gro_Tot_Inc..
			mWriter.WriteElementString("ITRForm:GrossTotIncome", GetSomeDicValue(mDicReplacements, "Fv.FnlCal_GTI." + "0"));

			// Ded_6a..
			Ded_6a();

			// Toti_Inc..
			mWriter.WriteElementString("ITRForm:TotalIncome", GetSomeDicValue(mDicReplacements, "Fv.SI_TotIncmAf6A." + "0"));

			// NetAgri_Inc..
			mWriter.WriteElementString("ITRForm:NetAgriculturalIncome", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_AgrI." + "0"));

			// AggrInc..
			mWriter.WriteElementString("ITRForm:AggregateIncome", GetSomeDicValue(mDicReplacements, "Fv.SI_TIwthAgri_Rate." + "0"));

			// Clse..
			mWriter.WriteEndElement();
		}   // IncomeDed (..) ~~

		/// <summary>
		/// Called from inside IncomeDeductions, so DeductUndChapVIA nests between GrossTotIncome
		/// and TotalIncome.
		/// </summary>
		private void Ded_6a()
		{
			mWriter.WriteComment("========== S h e e t :'Schedule 6A' ==========");
			// Establish Node..
			mWriter.WriteStartElement("ITRForm:DeductUndChapVIA");
			mWriter.WriteElementString("ITRForm:Section80C", GetSomeDicValue(mDicReplacements, "Fv.80C_Total." + "0"));
			mWriter.WriteElementString("ITRForm:Section80CCC", GetSomeDicValue(mDicReplacements, "Fv.062_80CCC." + "0"));
			mWriter.WriteElementString("ITRForm:Section80CCD", GetSomeDicValue(mDicReplacements, "Fv.062_80CCD." + "0"));
			mWriter.WriteElementString("ITRForm:Section80D", GetSomeDicValue(mDicReplacements, "Fv.062_80D." + "0"));
			mWriter.WriteElementString("ITRForm:Section80DD", GetSomeDicValue(mDicReplacements, "Fv.062_80DD." + "0"));
			mWriter.WriteElementString("ITRForm:Section80DDB", GetSomeDicValue(mDicReplacements, "Fv.062_80DDB." + "0"));
			mWriter.WriteElementString("ITRForm:Section80E", GetSomeDicValue(mDicReplacements, "Fv.062_80E." + "0"));
			mWriter.WriteElementString("ITRForm:Section80G", GetSomeDicValue(mDicReplacements, "Fv.062_80G." + "0"));
			mWriter.WriteElementString("ITRForm:Section80GG", GetSomeDicValue(mDicReplacements, "Fv.062_80GG." + "0"));
			mWriter.WriteElementString("ITRForm:Section80GGA", GetSomeDicValue(mDicReplacements, "Fv.062_80GGA." + "0"));
			mWriter.WriteElementString("ITRForm:Section80GGC", GetSomeDicValue(mDicReplacements, "Fv.062_80GGC." + "0"));
			mWriter.WriteElementString("ITRForm:Section80U", GetSomeDicValue(mDicReplacements, "Fv.062_80U." + "0"));
			// The total is read from its own key rather than summed from the section elements
			// above.
			mWriter.WriteElementString("ITRForm:TotalChapVIADeductions", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_D6A." + "0"));
			mWriter.WriteEndElement();
		}   // Ded_6a (..) ~~

		/// <summary>
		/// Every tax figure is read precomputed from the dictionary; this method only fixes their
		/// order and nesting.
		/// </summary>
		private void TaxCompute()
		{
			mWriter.WriteComment("========== S h e e t :'Tax Computation' ==========");
			// Establish Node..
			mWriter.WriteStartElement("ITRForm:TaxComputation");
			mWriter.WriteElementString("ITRForm:TaxOnAggregateInc", GetSomeDicValue(mDicReplacements, "Fv.SI_TaxB4Reb." + "0"));
			mWriter.WriteElementString("ITRForm:RebateOnAgriInc", GetSomeDicValue(mDicReplacements, "Fv.FnlCal_AgrI." + "0"));
			mWriter.WriteElementString("ITRForm:TotalTaxPayable", GetSomeDicValue(mDicReplacements, "Fv.SI_TaxAfReb." + "0"));
			mWriter.WriteElementString("ITRForm:SurchargeOnTaxPayable", GetSomeDicValue(mDicReplacements, "Fv.SI_SurCharge." + "0"));
			mWriter.WriteElementString("ITRForm:EducationCess", GetSomeDicValue(mDicReplacements, "Fv.SI_TotEduCs." + "0"));
			mWriter.WriteElementString("ITRForm:GrossTaxLiability", GetSomeDicValue(mDicReplacements, "Fv.SI_TaxWthEduC." + "0"));
			mWriter.WriteElementString("ITRForm:Section89", GetSomeDicValue(mDicReplacements, "Fv.FnlCal_Rlf89." + "0"));
			mWriter.WriteElementString("ITRForm:Section90and91", GetSomeDicValue(mDicReplacements, "Fv.FnlCal_Rlf90." + "0"));
			mWriter.WriteElementString("ITRForm:NetTaxLiability", GetSomeDicValue(mDicReplacements, "Fv.SI_TaxAfRlf." + "0"));
			// SubSection..
			mWriter.WriteStartElement("ITRForm:IntrstPay");
			mWriter.WriteElementString("ITRForm:IntrstPayUs234A", GetSomeDicValue(mDicReplacements, "Fv.SI_234A." + "0"));
			mWriter.WriteElementString("ITRForm:IntrstPayUs234B", GetSomeDicValue(mDicReplacements, "Fv.SI_234B." + "0"));
			mWriter.WriteElementString("ITRForm:IntrstPayUs234C", GetSomeDicValue(mDicReplacements, "Fv.SI_234C." + "0"));
			mWriter.WriteElementString("ITRForm:TotalIntrstPay", GetSomeDicValue(mDicReplacements, "Fv.SI_234Tot." + "0"));
			mWriter.WriteEndElement();
			// Complete Node..
			mWriter.WriteElementString("ITRForm:TotTaxPlusIntrstPay", GetSomeDicValue(mDicReplacements, "AggrgtTaxLiab." + "0"));
			mWriter.WriteEndElement();
		}   // TaxCompute (..) ~~

		private void TaxPaid()
		{
			mWriter.WriteComment("========== S h e e t :'Schedule IT-Adv/Sa' ==========");
			// Establish Node..
			mWriter.WriteStartElement("ITRForm:TaxPaid");
			// SubSection..
			mWriter.WriteStartElement("ITRForm:TaxesPaid");
			// TaxesPaid is closed before BalTaxPayable is written, so the balance sits directly
			// under TaxPaid.
			mWriter.WriteElementString("ITRForm:AdvanceTax", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_AdvTx." + "0"));
			mWriter.WriteElementString("ITRForm:TDS", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_Tds." + "0"));
			mWriter.WriteElementString("ITRForm:SelfAssessmentTax", GetSomeDicValue(mDicReplacements, "Fv.SaTax_Tot." + "0"));
			// Like AggrgtTaxLiab above, this key has no "Fv." prefix.
			mWriter.WriteElementString("ITRForm:TotalTaxesPaid", GetSomeDicValue(mDicReplacements, "TotTaxPd." + "0"));
			mWriter.WriteEndElement();
			// Complete Node..
			mWriter.WriteElementString("ITRForm:BalTaxPayable", GetSomeDicValue(mDicReplacements, "Fv.SI_FnlTaxPybl." + "0"));
			mWriter.WriteEndElement();
		}   // TaxPaid (..) ~~

		// AIR CLASS
		protected void Air_Info()
		{
			// The banner comment is written even when the AIR section itself is left out.
			mWriter.WriteComment("========== S h e e t :'Schedule AIR' ==========");
			// Create section only if Rows present
			int nRows = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "AIR_Sz"));
			if (nRows > 0)
			{
				// Establish Node..
				mWriter.WriteStartElement("ITRForm:AIRInfo");
				// Each code is read only at suffix ".0", however large nRows is.
				mWriter.WriteElementString("ITRForm:Code001", GetSomeDicValue(mDicReplacements, "Code001." + "0"));
				mWriter.WriteElementString("ITRForm:Code002", GetSomeDicValue(mDicReplacements, "Code002." + "0"));
				mWriter.WriteElementString("ITRForm:Code003", GetSomeDicValue(mDicReplacements, "Code003." + "0"));
				mWriter.WriteElementString("ITRForm:Code004", GetSomeDicValue(mDicReplacements, "Code004." + "0"));
				mWriter.WriteElementString("ITRForm:Code005", GetSomeDicValue(mDicReplacements, "Code005." + "0"));
				mWriter.WriteElementString("ITRForm:Code006", GetSomeDicValue(mDicReplacements, "Code006." + "0"));
				mWriter.WriteElementString("ITRForm:Code007", GetSomeDicValue(mDicReplacements, "Code007." + "0"));
				mWriter.WriteElementString("ITRForm:Code008", GetSomeDicValue(mDicReplacements, "Code008." + "0"));
				// Complete Node..
				mWriter.WriteEndElement();
			}
		}   // Air_Info (..) ~~
	}	// class XmlRet1 ~~
}	// ns Reports ~~

/* ==============E O F ============== */
