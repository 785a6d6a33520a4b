/*
 * Writes a firm, AOP, BOI or company income-tax return as XML through the shared XmlWriter
 * mWriter, with every value taken from mDicReplacements as filled by the report logic.
 * GenerateReport must call CreateRootNode, CreateContents and CloseRootNode in that order, because
 * the root and form elements stay open between them. Compared with the individual-return writer,
 * the quarterly, business, depreciation, ESR and STTR schedules are always written, and there is
 * no salary head, no Sch_SPI and no Tds1. Part A describes an organisation in OrgFirmInfo, and
 * mFormNo chooses between the ITR-5 status code and the ITR-6 company type with its domestic flag.
 */
using System;
using System.Xml;

using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
	/// <summary>
	/// Writes the ITR-5 return of a firm, AOP or BOI as XML: the general part as in ITR-8, the
	/// schedules of the base for M066_ITR5_Retn_Frms, Part B-TI and Part B-TTI, in the order of the
	/// calls. ITR-6 (XmlRet6) is the same return of a company.
	/// </summary>
	internal class XmlRet5 : XmlRetBase, iXmlReport
	{
		// The form's number and description, and the module the base's schedules branch on.
		protected readonly int mFormNo;
		protected readonly string mFormDesc;
		protected readonly eModules mFormModu;

		#region Constructors
		/// <summary>
		/// The public constructor fixes form number 5 and module M066_ITR5_Retn_Frms. A derived
		/// return passes its own number, module and description through the protected constructor.
		/// </summary>
		public XmlRet5( RoRetForms pOptions, XmlWriter pWriter, iTaxRLogic pLogic )
			:
			this( pOptions, pWriter, pLogic, 5, eModules.M066_ITR5_Retn_Frms, "For Firms, AOPs and BOIs" )
		{
		}

		protected XmlRet5( RoRetForms pOptions, XmlWriter pWriter, iTaxRLogic pLogic, int pFormNo, eModules pFormModu, string pFormDesc )
			:
			base( pOptions, pWriter, pLogic )
		{
			mFormNo = pFormNo;
			mFormModu = pFormModu;
			mFormDesc = pFormDesc;
		}

		public override void GenerateReport( abstraction.reporting.iPage pReportPage )
		{
			CreateRootNode();
			CreateContents();
			CloseRootNode();
		}

		#endregion //Constructors

		#region Report Generating Methods

		private void CreateRootNode()
		{
			// WriteStartDocument(true) writes the XML declaration with standalone set to yes.
			mWriter.WriteStartDocument( true );
			mWriter.WriteStartElement( "ITRETURN:ITR" );
			// The xsi prefix is declared first here, and the ITRForm prefix is bound to a
			// different master namespace than in the ITR-4 writer. All prefixes are still declared
			// on the root before any element uses them.
			mWriter.WriteAttributeString( "xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance" );
			mWriter.WriteAttributeString( "xsi", "schemaLocation", null, "http://incometaxindiaefiling.gov.in/main CorpITRMain.xsd" );
			mWriter.WriteAttributeString( "xmlns", "ITR" + mFormNo + "FORM", null, "http://incometaxindiaefiling.gov.in/ITR" + mFormNo );
			mWriter.WriteAttributeString( "xmlns", "ITRETURN", null, "http://incometaxindiaefiling.gov.in/main" );
			mWriter.WriteAttributeString( "xmlns", "ITRForm", null, "http://incometaxindiaefiling.gov.in/Corpmaster" );
			// The form's element is left open for the contents; CloseRootNode ends it.
			mWriter.WriteStartElement( "ITR" + mFormNo + "FORM:ITR" + mFormNo );
			Create_Info();
		}

		private void Create_Info()
		{
			mWriter.WriteStartElement( "ITRForm:CreationInfo" );
			mWriter.WriteElementString( "ITRForm:SWVersionNo", "I1" );
			mWriter.WriteElementString( "ITRForm:SWCreatedBy", "DIT" );
			mWriter.WriteElementString( "ITRForm:XMLCreatedBy", "DITEXCEL" );
			mWriter.WriteElementString( "ITRForm:XMLCreationDate", UtilsDate.DateToXml( DateTime.Now ) );
			mWriter.WriteElementString( "ITRForm:IntermediaryCity", "Delhi" );
			mWriter.WriteEndElement(); // CreationInfo
		}

		private void CreateContents()
		{
			Form_Name();
			mWriter.WriteStartElement( "ITRForm:PartA_GEN1" );
			PersnlInfo();
			FilingStatus();
			mWriter.WriteEndElement();
			// Sch_QD and the business and depreciation schedules have no form-number test, so
			// every return using this writer gets them.
			Sch_QD();
			Sch_HP();
			Sch_BP( mFormModu );
			Sch_Dpr_PM( mFormModu );
			Sch_Dpr_Othr( mFormModu );
			Sch_Dpr_Smry();
			Sch_Dpr_SmryOthr( "" );
			Sch_ESR();
			Sch_CG_4_5( mFormModu );
			// The statement of income marks the heads and schedules without figures "No_XML".
			if( GetSafeDicValue( mDicReplacements, "XML_OS" ) != "No_XML" )
				Sch_Os( mFormModu );
			Sch_CYLA( mFormModu );
			Sch_BFLA();
			// The ScheduleCFL element is opened and closed around Sch_CFL_Each, so the two calls
			// must stay paired with it.
			if( GetSafeDicValue( mDicReplacements, "XML_CFL" ) != "No_XML" )
			{
				mWriter.WriteStartElement( "ITRForm:ScheduleCFL" );
				Sch_CFL_Each();
				mWriter.WriteEndElement();
			}
			// Sch_80G and Sch_80I both depend only on the XML_6A flag. When the flag is No_XML,
			// neither is written.
			if( GetSafeDicValue( mDicReplacements, "XML_6A" ) != "No_XML" )
			{
				Sch_80G();
				Sch_80I();
			}
			// No Sch_SPI call comes before Schedule SI in this return.
			Sch_SI();
			if( GetSafeDicValue( mDicReplacements, "XML_XI" ) != "No_XML" )
				Sch_EI();
			Sch_STTR( mFormModu, "STTR", "NonSpecBusInc", "SpecBusInc" );
			PartB_TI();
			PartB_TTI();
			Verify( mFormModu );
			TaxRetPrprr();
			Tax_ItSa( mFormModu );
			// Only Tds2 is written here; there is no Tds1 call in this sequence.
			Tds2( mFormModu );
			Tcs( mFormModu );
			Sch_Air( mFormModu );
		}

		#region Form_Name

		private void Form_Name()
		{
			mWriter.WriteStartElement( "ITRForm:Form_ITR" + mFormNo );
			mWriter.WriteElementString( "ITRForm:FormName", "ITR-" + mFormNo );
			mWriter.WriteElementString( "ITRForm:Description", mFormDesc );
			mWriter.WriteElementString( "ITRForm:AssessmentYear", ConstXml.AssYr );
			mWriter.WriteElementString( "ITRForm:SchemaVer", "Ver1.0" );
			mWriter.WriteElementString( "ITRForm:FormVer", "Ver1.0" );
			mWriter.WriteEndElement(); // Form_Name
		}

		#endregion //Form_Name

		#region PartA

		private void PersnlInfo()
		{
			// The organisation block is OrgFirmInfo rather than PersonalInfo, and it carries no
			// gender, employer category or status-letter element.
			mWriter.WriteStartElement( "ITRForm:OrgFirmInfo" );
			ASSEE_Name( mFormModu );
			mWriter.WriteElementString( "ITRForm:PAN", GetSafeDicValue( mDicReplacements, "Mst_Cly_Off.Pan_No" ) );
			mWriter.WriteStartElement( "ITRForm:Address" );
			ASSEE_Addrs();
			PhoneEml();
			mWriter.WriteEndElement(); // Address
			// The value from Give_DOB_Incorptn, which the ITR-4 writer puts under DOB, goes under
			// DateOFFormOrIncorp here.
			mWriter.WriteElementString( "ITRForm:DateOFFormOrIncorp", Give_DOB_Incorptn() );
			// Any form number other than 5 takes the else branch. A derived writer with another
			// number therefore writes StatusF6 and also the IsDomesticCo flag.
			if( mFormNo == 5 )
			{
				// 1 firm, 2 AOP, 3 BOI, 4 others (Status.GetStatusCd_F5).
				mWriter.WriteElementString( "ITRForm:StatusOrCompanyType", GetSafeDicValue( mDicReplacements, "StatusF5" ) );
			}
			else
			{
				// 1 domestic company, 2 foreign company (Status.GetStatusCd_F6).
				mWriter.WriteElementString( "ITRForm:StatusOrCompanyType", GetSafeDicValue( mDicReplacements, "StatusF6" ) );
				mWriter.WriteElementString( "ITRForm:DomesticCompFlg", GetSafeDicValue( mDicReplacements, "IsDomesticCo" ) );
			}
			mWriter.WriteEndElement(); // OrgFirmInfo
		}

		private void FilingStatus()
		{
			mWriter.WriteStartElement( "ITRForm:FilingStatus" );
			// ReturnFileSec is a group holding ITSec in this writer, whereas the ITR-4 writer
			// writes it as a single element.
			mWriter.WriteStartElement( "ITRForm:ReturnFileSec" );
			mWriter.WriteElementString( "ITRForm:ITSec", GetSafeDicValue( mDicReplacements, "RetFilingSecnCd_IT" ) );
			mWriter.WriteEndElement(); // ReturnFileSec
			// DesignationAO_568 is called between ReturnFileSec and ReturnType, so its output sits
			// between them in the file.
			DesignationAO_568();
			string lRetType = GetSafeDicValue( mDicReplacements, "RET_ORGNL_RVSD_Xml" );
			mWriter.WriteElementString( "ITRForm:ReturnType", lRetType );
			// Only a return of type "R" carries ReceiptNo and OrigRetFiledDate. Any other
			// ReturnType value writes neither element.
			if( lRetType == "R" )
			{
				mWriter.WriteElementString( "ITRForm:ReceiptNo", GetSafeDicValue( mDicReplacements, "Mst_Cly_Misc.Ret_Rcpt_No" ) );
				string lRcptDtStr = GetSafeDicValue( mDicReplacements, "Mst_Cly_Misc.Ret_Rcpt_Dt" );
				mWriter.WriteElementString( "ITRForm:OrigRetFiledDate", UtilsDate.DateToXml( UtilsDate.StringToDate( lRcptDtStr ), true ) );
			}
			// lRetType is reused for the residential status code, which indexes ResdntlStatus.sXml
			// after Convert.ToInt16. A non-numeric value throws FormatException, and an
			// out-of-range number throws IndexOutOfRangeException.
			lRetType = GetSafeDicValue( mDicReplacements, "Mst_Cly_Off.Res_Status" );
			mWriter.WriteElementString( "ITRForm:ResidentialStatus", ResdntlStatus.sXml[ Convert.ToInt16( lRetType ) ] );
			mWriter.WriteEndElement(); // FilingStatus
		}

		#endregion //PartA

		#region PartB

		private void PartB_TI()
		{
			mWriter.WriteComment( "========== S h e e t :'Part B - TI' ==========" );
			// Part B-TI starts at house property because these returns have no salary head.
			// ProfBusGain is always the three-amount group, with no form-number test.
			mWriter.WriteStartElement( "ITRForm:PartB-TI" );
			mWriter.WriteElementString( "ITRForm:IncomeFromHP", GetSomeDicValue( mDicReplacements, "Fv.s71_CI_Hp_I.0" ) );
			mWriter.WriteStartElement( "ITRForm:ProfBusGain" );
			mWriter.WriteElementString( "ITRForm:ProfGainNoSpecBus", GetSomeDicValue( mDicReplacements, "Print_BP.0" ) );
			mWriter.WriteElementString( "ITRForm:ProfGainSpecBus", GetSomeDicValue( mDicReplacements, "Print_Spc.0" ) );
			mWriter.WriteElementString( "ITRForm:TotProfBusGain", GetSomeDicValue( mDicReplacements, "Fv.s71_CI_Bp_I.0" ) );
			mWriter.WriteEndElement(); // ProfBusGain
			mWriter.WriteStartElement( "ITRForm:CapGain" );
			mWriter.WriteElementString( "ITRForm:ShortTerm", GetSomeDicValue( mDicReplacements, "Fv.s71_CI_St_I.0" ) );
			mWriter.WriteElementString( "ITRForm:LongTerm", GetSomeDicValue( mDicReplacements, "Fv.s71_CI_Lt_I.0" ) );
			mWriter.WriteElementString( "ITRForm:TotalCapGains", GetSomeDicValue( mDicReplacements, "Fv.s71_Org_AllCG.0" ) );
			mWriter.WriteEndElement(); // CapGain
			mWriter.WriteElementString( "ITRForm:IncFromOS", GetSomeDicValue( mDicReplacements, "Fv.s71_CI_Os_I.0" ) );
			mWriter.WriteElementString( "ITRForm:BroughtFwdLossesSetoff", GetSomeDicValue( mDicReplacements, "TL_Bfd_Setoff.0" ) );
			mWriter.WriteElementString( "ITRForm:GrossTotalIncome", GetSomeDicValue( mDicReplacements, "Fv.FnlCal_GTI.0" ) );
			mWriter.WriteElementString( "ITRForm:DeductionsUnderScheduleVIA", GetSomeDicValue( mDicReplacements, "Fv.FnlOrg_D6A.0" ) );
			mWriter.WriteElementString( "ITRForm:TotalIncome", GetSomeDicValue( mDicReplacements, "Fv.SI_TotIncmAf6A.0" ) );
			mWriter.WriteElementString( "ITRForm:IncChargeableTaxSplRates", GetSomeDicValue( mDicReplacements, "Fv.SI_IncmSpcl.0" ) );
			mWriter.WriteElementString( "ITRForm:NetAgricultureIncomeOrOtherIncomeForRate", GetSomeDicValue( mDicReplacements, "Fv.FnlOrg_AgrI.0" ) );
			mWriter.WriteElementString( "ITRForm:AggregateIncome", GetSomeDicValue( mDicReplacements, "Fv.SI_TIwthAgri_Rate.0" ) );
			mWriter.WriteElementString( "ITRForm:LossesOfCurrentYearCarriedFwd", GetSomeDicValue( mDicReplacements, "Print_BalCYL.0" ) );
			mWriter.WriteEndElement(); // PartB-TI
		}

		private void PartB_TTI()
		{
			mWriter.WriteComment( "========== S h e e t :'Part B - TTI' ==========" );
			mWriter.WriteStartElement( "ITRForm:PartB_TTI" );
			mWriter.WriteStartElement( "ITRForm:ComputationOfTaxLiability" );
			// No RebateOnAgriInc element sits between TaxAtSpecialRates and TaxPayableOnTotInc in
			// this return.
			mWriter.WriteStartElement( "ITRForm:TaxPayableOnTI" );
			mWriter.WriteElementString( "ITRForm:TaxAtNormalRatesOnAggrInc", GetSomeDicValue( mDicReplacements, "Fv.SI_TaxNrml.0" ) );
			mWriter.WriteElementString( "ITRForm:TaxAtSpecialRates", GetSomeDicValue( mDicReplacements, "Fv.SI_TaxSpcl.0" ) );
			mWriter.WriteElementString( "ITRForm:TaxPayableOnTotInc", GetSomeDicValue( mDicReplacements, "Fv.SI_TaxAfReb.0" ) );
			mWriter.WriteEndElement(); // TaxPayableOnTI
			mWriter.WriteElementString( "ITRForm:Surcharge", GetSomeDicValue( mDicReplacements, "Fv.SI_SurCharge.0" ) );
			mWriter.WriteElementString( "ITRForm:EducationCess", GetSomeDicValue( mDicReplacements, "Fv.SI_TotEduCs.0" ) );
			mWriter.WriteElementString( "ITRForm:GrossTaxLiability", GetSomeDicValue( mDicReplacements, "Fv.SI_TaxWthEduC.0" ) );
			// Relief writes its elements between GrossTaxLiability and NetTaxLiability, so the
			// call must stay at this point.
			Relief( mFormModu );
			mWriter.WriteElementString( "ITRForm:NetTaxLiability", GetSomeDicValue( mDicReplacements, "Fv.SI_TaxAfRlf.0" ) );
			mWriter.WriteStartElement( "ITRForm:IntrstPay" );
			mWriter.WriteElementString( "ITRForm:IntrstPayUs234A", GetSomeDicValue( mDicReplacements, "Fv.SI_234A.0" ) );
			mWriter.WriteElementString( "ITRForm:IntrstPayUs234B", GetSomeDicValue( mDicReplacements, "Fv.SI_234B.0" ) );
			mWriter.WriteElementString( "ITRForm:IntrstPayUs234C", GetSomeDicValue( mDicReplacements, "Fv.SI_234C.0" ) );
			mWriter.WriteElementString( "ITRForm:TotalIntrstPay", GetSomeDicValue( mDicReplacements, "Fv.SI_234Tot.0" ) );
			mWriter.WriteEndElement(); // IntrstPay
			// AggrgtTaxLiab.0 and TotTaxPd.0 carry no "Fv." prefix, unlike the keys around them.
			// Each key must match its dictionary entry exactly.
			mWriter.WriteElementString( "ITRForm:AggregateTaxInterestLiability", GetSomeDicValue( mDicReplacements, "AggrgtTaxLiab.0" ) );
			mWriter.WriteEndElement(); // ComputationOfTaxLiability
			mWriter.WriteStartElement( "ITRForm:TaxPaid" );
			mWriter.WriteStartElement( "ITRForm:TaxesPaid" );
			mWriter.WriteElementString( "ITRForm:AdvanceTax", GetSomeDicValue( mDicReplacements, "Fv.FnlOrg_AdvTx.0" ) );
			mWriter.WriteElementString( "ITRForm:TDS", GetSomeDicValue( mDicReplacements, "Fv.FnlOrg_Tds.0" ) );
			mWriter.WriteElementString( "ITRForm:TCS", GetSomeDicValue( mDicReplacements, "Fv.FnlOrg_Tcs.0" ) );
			mWriter.WriteElementString( "ITRForm:SelfAssessmentTax", GetSomeDicValue( mDicReplacements, "Fv.SaTax_Tot.0" ) );
			mWriter.WriteElementString( "ITRForm:TotalTaxesPaid", GetSomeDicValue( mDicReplacements, "TotTaxPd.0" ) );
			mWriter.WriteEndElement(); // TaxesPaid
			mWriter.WriteElementString( "ITRForm:BalTaxPayable", GetSomeDicValue( mDicReplacements, "Fv.SI_FnlTaxPybl.0" ) );
			mWriter.WriteEndElement(); // TaxPaid
			// Refund comes after TaxPaid closes and before PartB_TTI ends, making it the last
			// child of PartB_TTI.
			Refund( mFormModu );
			mWriter.WriteEndElement(); // PartB_TTI
		}

		#endregion //PartB

	#endregion //Report Generating Methods
	}
}
