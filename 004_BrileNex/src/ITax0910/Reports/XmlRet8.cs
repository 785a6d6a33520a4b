/*
 * Writes an ITR-8 return as XML through the inherited mWriter. GenerateReport opens the document,
 * writes a root element and the form element with the namespace prefixes and CreationInfo, fills
 * in the contents, and then calls CloseRootNode. Every value comes from the mDicReplacements
 * table, looked up by string key through GetSafeDicValue, GetSomeDicValue or GivePositive. Each
 * helper appends its elements as it is called, so the order of calls in CreateContents and within
 * each method is the element order of the output. Some blocks are written only when a flag value
 * equals "R" or "Y".
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;

using BrileNex.ITaxRules0910;
using BrileNex.ITaxRules0910.Forms;

namespace BrileNex.ITax0910.Reports
{
	internal class XmlRet8 : XmlRetBase, iXmlReport
	{
		#region Fields

		private RoRetForms mOptions = null;

		#endregion //Fields

		#region Constructors
		public XmlRet8( RoRetForms pOptions, XmlWriter pWriter, iTaxRLogic pLogic )
			:
			base( pOptions, pWriter, pLogic )
		{
			mOptions = pOptions;
		}

		/// <summary>
		/// CreateRootNode leaves both the root and the form element open, so CreateContents writes
		/// its elements inside the form element.
		/// </summary>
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
			// Passing true writes standalone="yes" in the XML declaration.
			mWriter.WriteStartDocument( true );
			mWriter.WriteStartElement( "ITRETURN:ITR" );
			// These xmlns attributes bind the prefixes that appear in the element names written
			// after them.
			mWriter.WriteAttributeString( "xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance" );
			mWriter.WriteAttributeString( "xsi", "schemaLocation", null, "http://incometaxindiaefiling.gov.in/main CorpITRMain.xsd" );
			mWriter.WriteAttributeString( "xmlns", "ITRFORM", null, "http://incometaxindiaefiling.gov.in/ITR5" );
			mWriter.WriteAttributeString( "xmlns", "ITR6FORM", null, "http://incometaxindiaefiling.gov.in/ITR6" );
			mWriter.WriteAttributeString( "xmlns", "ITR8FORM", null, "http://incometaxindiaefiling.gov.in/ITR8" );
			mWriter.WriteAttributeString( "xmlns", "ITRETURN", null, "http://incometaxindiaefiling.gov.in/main" );
			mWriter.WriteAttributeString( "xmlns", "ITRForm", null, "http://incometaxindiaefiling.gov.in/Corpmaster" );
			mWriter.WriteStartElement( "ITR8FORM:ITR8" );
			Create_Info();
		}

		private void Create_Info()
		{
			mWriter.WriteStartElement( "ITRForm:CreationInfo" );
			mWriter.WriteElementString( "ITRForm:SWVersionNo", "I1" );
			mWriter.WriteElementString( "ITRForm:SWCreatedBy", "DIT" );
			mWriter.WriteElementString( "ITRForm:XMLCreatedBy", "DITEXCEL" );
			// The creation date is the local time at which the XML is generated.
			mWriter.WriteElementString( "ITRForm:XMLCreationDate", UtilsDate.DateToXml( DateTime.Now ) );
			mWriter.WriteElementString( "ITRForm:IntermediaryCity", "Delhi" );
			mWriter.WriteEndElement(); // CreationInfo
		}

		private void CreateContents()
		{
			// Only PartA_GEN1 is opened and closed in this method; each of the other calls writes
			// its own elements in turn.
			Form_Name();
			mWriter.WriteStartElement( "ITRForm:PartA_GEN1" );
			PersnlInfo();
			FilingStatus();
			mWriter.WriteEndElement();
			Audit_Info();
			PartC_Fbt();
			Bank_Info();
			Verify( eModules.XLS568 );
			Sch_FBI_568();
			Sch_FB();
			Sch_Fbt_AdvSa();
		}

		#region Form_Name

		private void Form_Name()
		{
			mWriter.WriteStartElement( "ITRForm:Form_ITR8" );
			mWriter.WriteElementString( "ITRForm:FormName", "ITR-8" );
			mWriter.WriteElementString( "ITRForm:Description", "Return of Fringe Benefits" );
			mWriter.WriteElementString( "ITRForm:AssessmentYear", ConstXml.AssYr );
			mWriter.WriteElementString( "ITRForm:SchemaVer", "Ver1.0" );
			mWriter.WriteElementString( "ITRForm:FormVer", "Ver1.0" );
			mWriter.WriteEndElement(); // Form_Name
		}

		#endregion //Form_Name

		#region PartA

		private void PersnlInfo()
		{
			mWriter.WriteStartElement( "ITRForm:OrgFirmInfo" );
			ASSEE_Name( eModules.XLS568 );
			CreateMaster();
			mWriter.WriteEndElement(); // OrgFirmInfo
		}

		private void CreateMaster()
		{
			mWriter.WriteElementString( "ITRForm:PAN", GetSafeDicValue( mDicReplacements, "Mst_Cly_Off.Pan_No" ) );
			mWriter.WriteStartElement( "ITRForm:Address" );
			ASSEE_Addrs();
			PhoneEml();
			mWriter.WriteEndElement(); // Address

			mWriter.WriteElementString( "ITRForm:DateOFFormOrIncorp", Give_DOB_Incorptn() );
			mWriter.WriteElementString( "ITRForm:StatusOrCompanyType", "8" );
			mWriter.WriteElementString( "ITRForm:DomesticCompFlg",GetSafeDicValue( mDicReplacements, "IsDomesticCo" ) );
		}
		
		private void FilingStatus()
		{
			mWriter.WriteStartElement( "ITRForm:FilingStatus" );
            mWriter.WriteStartElement("ITRForm:ReturnFileSec");
				mWriter.WriteElementString( "ITRForm:FBTSec", GetSafeDicValue( mDicReplacements, "RetFilingSecnCd_FBT" ) );
			mWriter.WriteEndElement(); // ReturnFileSec
			DesignationAO_568();
			string lRetType = GetSafeDicValue( mDicReplacements, "RET_ORGNL_RVSD_Xml" );
			mWriter.WriteElementString( "ITRForm:ReturnType", lRetType );
			// The receipt number and original filing date are written only when ReturnType is "R";
			// the stored date text is parsed and then reformatted for XML.
			if( lRetType == "R" )
			{
				mWriter.WriteElementString( "ITRForm:ReceiptNo", GetSafeDicValue( mDicReplacements, "Mst_Cly_Misc.Ret_Rcpt_No" ) );
				string lRcptDtStr = GetSafeDicValue( mDicReplacements, "Mst_Cly_Misc.Ret_Rcpt_Dt" );
				mWriter.WriteElementString( "ITRForm:OrigRetFiledDate", UtilsDate.DateToXml( UtilsDate.StringToDate( lRcptDtStr ), true ) );
			}
			
			lRetType = GetSafeDicValue( mDicReplacements,"Mst_Cly_Off.Res_Status" );
			// Res_Status is converted to a short and used as an index into ResdntlStatus.sXml.
			// Text that is not a number makes Convert.ToInt16 throw, and a number outside the
			// array's bounds throws IndexOutOfRangeException.
			mWriter.WriteElementString( "ITRForm:ResidentialStatus", ResdntlStatus.sXml[
				Convert.ToInt16( lRetType ) ] );
			mWriter.WriteElementString( "ITRForm:NRI_PE", GetSafeDicValue( mDicReplacements,"NRI_PeYN" ) );
			// lRetType now holds a third value; the AssesseeRep block is written only when this
			// flag is "Y".
			lRetType = GetSafeDicValue( mDicReplacements,"RetByRepAssee" );
			mWriter.WriteElementString( "ITRForm:AsseseeRepFlg", lRetType );
			if( lRetType == "Y" )
			{
				mWriter.WriteStartElement( "ITRForm:AssesseeRep" );
				mWriter.WriteElementString( "ITRForm:RepName", GetSafeDicValue( mDicReplacements,"Mst_Cly_Gi.Str1.RRA.0" ) );
				mWriter.WriteElementString( "ITRForm:RepAddress", GetSafeDicValue( mDicReplacements,"Mst_Cly_Gi.Str2.RRA.0" ) );
				mWriter.WriteElementString( "ITRForm:RepPAN", GetSafeDicValue( mDicReplacements,"Mst_Cly_Gi.Str4.RRA.0" ) );
				mWriter.WriteEndElement(); // AssesseeRep
			}
			mWriter.WriteEndElement(); // FilingStatus
		}
		
		#endregion //PartA

		#region Audit_Info

		private void Audit_Info()
		{
			// The 44AA flag is always written, while the 44AB flag read next decides whether
			// AuditInfo appears.
			mWriter.WriteElementString( "ITR8FORM:LiableSec44AAflg", GetSafeDicValue( mDicReplacements,"Flag_44AA" ) );

			string lAudFlg = GetSafeDicValue( mDicReplacements, "Flag_44AB" );
			mWriter.WriteElementString( "ITR8FORM:LiableSec44ABflg", lAudFlg );
			if( lAudFlg == "Y" )
			{
				mWriter.WriteStartElement( "ITRForm:AuditInfo" );
				mWriter.WriteElementString( "ITRForm:AuditorName", GetSafeDicValue( mDicReplacements, "Mst_Cly_Gi.Str1.44AB.0" )  );
				mWriter.WriteElementString( "ITRForm:AuditorMemNo", GetSafeDicValue( mDicReplacements, "Mst_Cly_Gi.Str3.44AB.0" ) );
				mWriter.WriteElementString( "ITRForm:AudFrmName", GetSafeDicValue( mDicReplacements, "Mst_Cly_Gi.Str4.44AB.0" ) );
				mWriter.WriteElementString( "ITRForm:AudFrmPAN", GetSafeDicValue( mDicReplacements, "Mst_Cly_Gi.Str5.44AB.0" ) );

				// lAudFlg now holds the audit date text, which is parsed and reformatted for XML.
				lAudFlg = GetSafeDicValue( mDicReplacements, "Mst_Cly_Gi.Date1_Str.44AB.0" );
				mWriter.WriteElementString( "ITRForm:AuditDate", UtilsDate.DateToXml( UtilsDate.StringToDate( lAudFlg ), true ) );
				mWriter.WriteEndElement(); // AuditInfo
			}
		}

		#endregion //Audit_Info

		#region Part_C_Fbt

		private void PartC_Fbt()
		{
			// This comment is written into the XML output itself, just before PartCAnd8B.
			mWriter.WriteComment( "========== S h e e t :'PART C - Fbt' ==========" );
			mWriter.WriteStartElement( "ITRForm:PartCAnd8B" );

			mWriter.WriteStartElement( "ITRForm:ValueOfFBT" );
			mWriter.WriteElementString( "ITRForm:FirstQuarter", GetSomeDicValue( mDicReplacements, "Fv.FBT_ValQ1.0" ) );
			mWriter.WriteElementString( "ITRForm:SecondQuarter", GetSomeDicValue( mDicReplacements, "Fv.FBT_ValQ2.0" ) );
			mWriter.WriteElementString( "ITRForm:ThirdQuarter", GetSomeDicValue( mDicReplacements, "Fv.FBT_ValQ3.0" ) );
			mWriter.WriteElementString( "ITRForm:FourthQuarter", GetSomeDicValue( mDicReplacements, "Fv.FBT_ValQ4.0" ) );
			mWriter.WriteElementString( "ITRForm:TotValueOfFBT", GetSomeDicValue( mDicReplacements, "Fv.FBT_ValTot.0" ) );
			mWriter.WriteEndElement(); // Table ValueOfFBT

			mWriter.WriteElementString( "ITRForm:FBTPayable", GetSomeDicValue( mDicReplacements, "Fv.FBT_OrgTaxPybl.0" ) );
			mWriter.WriteElementString( "ITRForm:SurchargeOnFBT", GetSomeDicValue( mDicReplacements, "Fv.FBT_SurChrg.0" ) );
			mWriter.WriteElementString( "ITRForm:EducationCess", GetSomeDicValue( mDicReplacements, "Fv.FBT_EduCess.0" ) );
			mWriter.WriteElementString( "ITRForm:TotFBTLiability", GetSomeDicValue( mDicReplacements, "Fv.FBT_TaxPyblB4AdvTx.0" ) );

			mWriter.WriteStartElement( "ITRForm:FBTInterestPayable" );
			mWriter.WriteElementString( "ITRForm:DefaultPayUs115WJ3", GetSomeDicValue( mDicReplacements, "Fv.FBT_115WJ.0" ) );
			mWriter.WriteElementString( "ITRForm:DefaultFileUs115WK", GetSomeDicValue( mDicReplacements, "Fv.FBT_115WK.0" ) );
			mWriter.WriteElementString( "ITRForm:TotFBTInterestPayable", GetSomeDicValue( mDicReplacements, "Fv.FBT_TotInt115.0" ) );
			mWriter.WriteEndElement(); // FBTInterestPayable

			mWriter.WriteElementString( "ITRForm:AggreFBTLiability", GetSomeDicValue( mDicReplacements, "Fbt_Tax_AdvTx.0" ) );

			mWriter.WriteStartElement( "ITRForm:FBTTaxesPaid" );
			mWriter.WriteElementString( "ITRForm:AdvanceFBT", GetSomeDicValue( mDicReplacements, "Fv.FBT_TotAdvTxPd.0" ) );
			mWriter.WriteElementString( "ITRForm:SelfAssessmentFBT", GetSomeDicValue( mDicReplacements, "Fv.FBT_TotSaTxPd.0" ) );
			mWriter.WriteElementString( "ITRForm:TotalTaxesPaid", GetSomeDicValue( mDicReplacements, "Fv.FBT_TotAdvSa.0" ) );
			mWriter.WriteEndElement(); // FBTTaxesPaid

			mWriter.WriteElementString( "ITRForm:BalFBTLiability", GetSomeDicValue( mDicReplacements, "Fv.FBT_FnlTaxPybl.0" ) );
			// Of all the amounts in this method, only the refund goes through GivePositive; the
			// others use GetSomeDicValue.
			mWriter.WriteElementString( "ITRForm:RefundFBT", GivePositive( "Fv.FBT_FnlTaxRfndbl.0" ) );

			mWriter.WriteEndElement(); // PartCAnd8B	
		}

		#endregion //PartC
	
		
	#endregion //Report Generating Methods
	}
}
