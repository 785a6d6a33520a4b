using System;
using System.Windows.Forms;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
	/// <summary>
	/// Service surface for the income-tax forms. Most annexures come as a Retrieve/Save pair that
	/// takes an info object and returns one of the same type.
	/// </summary>
	internal interface iGuiITax
	{
		/// <summary>
		/// The result is an untyped Array, so callers cast its elements themselves.
		/// </summary>
		Array RetrieveAllData(Type pType);

		Mst_Cly_Off CurrentClient {get;set;}

		/// <summary>
		/// Plain EventHandler, so the event arguments carry no client data.
		/// </summary>
		event EventHandler NewClient;

		#region G E N I N F
		/// <summary>seevice method to get general information suitable for intitializing
		/// navigator tree.
		/// </summary>
		GiClyInfo GenInfoRetrieve(GiClyInfo pInfo);
		/// <summary>service method to update general information
		/// </summary>
		GiClyInfo GenInfoSave(GiClyInfo pInfo);
		#endregion

		#region M S T G R O U P
		/// <summary>returns the groups for the client.
		/// </summary>
		ResGroup GroupsRetrieve();

		ResGroup GroupSave(ReqGroup pInfo);
		ResGroup GroupDelete(ReqGroup pInfo);
		#endregion

		#region M S T C L Y C A T E G O R Y
		/// <summary>returns the categories for the requested group.
		/// </summary>
		Mst_Cly_Category[] ClyCategoryRetrieveByGroup(long pGrpId);

		/// <summary>
		/// Category saves go through the group request and response types, not through
		/// Mst_Cly_Category.
		/// </summary>
		ResGroup ClyCategorySave(ReqGroup pReq);
		#endregion

		#region M S T C L Y O F F
		/// <summary>returns the clients with respect to the search criteria.
		/// </summary>
		Mst_Cly_Off[] ClientsRetrieve();

		/// <summary>
		/// returns a particular client or null
		/// </summary>
		Mst_Cly_Off ClientRetrieve(long pCustId);
		/// <summary>
		/// returns a particular client or null
		/// </summary>
		Mst_Cly_Off ClientRetrieve(string pCustCd);

		/// <summary>inserts a client into database
		/// </summary>
		long ClientSave(Mst_Cly_Off pClyOff);

		/// <summary>updates a client in the database
		/// </summary>
		void ClientUpdate(Mst_Cly_Off pClyOff);
		/// <summary>deletes a client from database
		/// </summary>
		void ClientDelete(Mst_Cly_Off pClyOff);

		/// <summary>Changes the file no
		/// </summary>
		bool ChangeFileNo(long pCustId, string pNewCustCd);

		void LockFileNo(Mst_Cly_Off pClient);
		#endregion

		#region M S T A N X N O T E
		/// <summary>retrieves notes for a particular annexure.
		/// </summary>
		MstAnxNoteInfo MstAnxNotesRetrieve();
		/// <summary>saves notes for a particular annexure.
		/// </summary>
		MstAnxNoteInfo MstAnxNotesSave(MstAnxNoteInfo pInfo);
		#endregion

		#region M S T P A R T I C
		MstParticInfo MstParticRetrieve(MstParticInfo pInfo);
		/// <summary>
		/// saves the particular field values
		/// </summary>
		MstParticInfo MstParticSave(MstParticInfo pInfo);
		/// <summary>
		/// List of newly added items
		/// </summary>
		MstParticList NewParticItemsList { get;	}
		/// <summary>adds a new partic item to the dictionary.
		/// </summary>
		bool AddNewParticItem(string pItem, int pCategory, string[] pList);

		#endregion

		#region M I S C E L L A N E O U S   R E P O R T
		/// <summary>
		/// This is the only retrieve here that returns a bare DataTable.
		/// iClientReportManager.MisRep takes such a table together with its column list.
		/// </summary>
		System.Data.DataTable MisRep(MisRepInfo pInfo);
		#endregion

		#region S A L A R Y
		/// <summary>
		/// fetches the salary information
		/// </summary>
		SalaryInfo SalaryRetrieve(SalaryInfo pInfo);

		/// <summary>
		/// saves salary details
		/// </summary>
		SalaryInfo SalarySave(SalaryInfo pInfo);
		#endregion

		#region H O U S E   P R O P E R T Y
		/// <summary>fetches House Self occupied Prop details
		/// </summary>
		HpInfo HpSop_Retrieve(HpInfo pInfo);

		/// <summary>Saves House Self occupied Prop details
		/// </summary>
		HpInfo HpSop_Save(HpInfo pInfo);

		/// <summary>fetch Other House Prop details
		/// </summary>
		HpInfo HpOhp_Retrieve(HpInfo pInfo);

		/// <summary>
		/// saves OHP details
		/// </summary>
		HpInfo HpOhp_Save(HpInfo pInfo);
		#endregion

		#region B U S I N E S S   &   P R O F E S S I O N
		/// <summary>
		/// fetches the BP details
		/// </summary>
		BpInfo BpRetrieve(BpInfo pInfo);
		/// <summary>
		/// saves BP details
		/// </summary>
		BpInfo BpSave(BpInfo pInfo);

		/// <summary>
		/// fetches the SPF
		/// </summary>
		SpfInfo SpfRetrieve(SpfInfo pInfo);

		/// <summary>
		/// saves SPF
		/// </summary>
		SpfInfo SpfSave(SpfInfo pInfo);

		/// <summary>
		/// fetches P & I
		/// </summary>
		PiInfo PiRetrieve(PiInfo pInfo);

		/// <summary>
		/// saves P & I
		/// </summary>
		PiInfo PiSave(PiInfo pInfo);
		#endregion

		#region S P E C   I N C M
		/// <summary>Get the Special Income
		/// </summary>
		SpecInfo SpecIncmRetrieve(int pYearCN);

		/// <summary>saves special income
		/// </summary>
		SpecInfo SpecIncmSave(SpecInfo pInfo);
		#endregion

		#region P A R T N E R   B
		/// <summary>retrieves partnership-B details
		/// </summary>
		PtnrBInfo PtnrBRetrieve(PtnrBInfo pInfo);
		/// <summary>saves partnership-B details
		/// </summary>
		PtnrBInfo PtnrBSave(PtnrBInfo pInfo);
		/// <summary>returns the partner data.
		/// </summary>
		PtnrBInfo PbPartnerData(long pPartnerCustId);
		#endregion

		#region C A P I T A L   G A I N
		/// <summary>Get the Capital Gain
		/// </summary>
		CgInfo CgRetrieve(int pYearCN);

		/// <summary>service methiod to save capital gain details
		/// </summary>
		CgInfo CgSave(CgInfo pInfo);
		#endregion

		#region C G  D I
		/// <summary>returns Cg Deem Incm
		/// </summary>
		CgDiInfo CgDiRetrieve();

		/// <summary>saves CgDi
		/// </summary>
		CgDiInfo CgDiSave(CgDiInfo pInfo);
		#endregion
		#region A G R  I N C M
		/// <summary>Get the Agri Incm
		/// </summary>
		AgrAopInfo AgrAopRetrieve(AgrAopInfo pInfo);

		/// <summary>saves Agri Incm
		/// </summary>
		AgrAopInfo AgrAopSave(AgrAopInfo pInfo);
		#endregion

		#region A S T   P D
		/// <summary>
		/// Like MstAnxNotesRetrieve, GroupsRetrieve, CgDiRetrieve and MinorRetrieve, this takes no
		/// client id or code.
		/// </summary>
		AstPdInfo AstPdRetrieve();
		AstPdInfo AstPdSave(AstPdInfo pInfo);
		#endregion

		#region C H L L N
		/// <summary>
		/// The single-challan pair works through ChllnInfo. ChllnAllRetrieve below returns a
		/// separate ChllnAllInfo type.
		/// </summary>
		ChllnInfo ChllnRetrieve(ChllnInfo pInfo);
		ChllnInfo ChllnSave(ChllnInfo pInfo);
		ChllnAllInfo ChllnAllRetrieve();
		#endregion

		#region O T H E R   I N C M
		/// <summary>Get the Other Incm
		/// </summary>
		IfosInfo IfosRetrieve();

		/// <summary>saves Other Incm
		/// </summary>
		IfosInfo IfosSave(IfosInfo pInfo);
		#endregion

		#region S E C   6 - A
		/// <summary>retrieves sec 6-A
		/// </summary>
		D6aInfo D6aRetrieve(D6aInfo pInfo);

		/// <summary>saves sec 6-A
		/// </summary>
		D6aInfo D6aSave(D6aInfo pInfo);
		#endregion

		#region M I S C   E X M P T
		/// <summary>Get the Miscl Exem
		/// </summary>
		XmptIncmInfo XmptIncmRetrieve(XmptIncmInfo pInfo);

		/// <summary>saves Miscl Exem
		/// </summary>
		XmptIncmInfo XmptIncmSave(XmptIncmInfo pInfo);
		#endregion

		#region X M P T - 1 1
		/// <summary>Get the X-pt-1 1
		/// </summary>
		Xmpt11Info Xmpt11Retrieve(Xmpt11Info pInfo);

		/// <summary>saves X-pt-1 1
		/// </summary>
		Xmpt11Info Xmpt11Save(Xmpt11Info pInfo);
		#endregion
		#region A D V   T A X  C A L
		/// <summary>retrieves advance tax calculation on the basis of sop-type
		/// </summary>
		AdvTxCalInfo AdvTxCalRetrieve(AdvTxCalInfo pInfo);

		/// <summary>saves advance tax calculation on the basis of sop-type
		/// </summary>
		AdvTxCalInfo AdvTxCalSave(AdvTxCalInfo pInfo);
		#endregion

		#region S P E C I A L   R A T E   I N C M
		SpecialIncmInfo SpclIncmRetrieve(SpecialIncmInfo pInfo);

		/// <summary>saves special rate income
		/// </summary>
		SpecialIncmInfo SpclIncmSave(SpecialIncmInfo pInfo);
		#endregion

		#region R E T - D O C  S  F
		/// <summary>Get the Docs
		/// </summary>
		DocsInfo DocsRetrieve(DocsInfo pInfo);

		/// <summary>saves Docs
		/// </summary>
		DocsInfo DocsSave(DocsInfo pInfo);
		#endregion

		#region U N   A L L O W   L O S S
		/// <summary>Retrieves Ual
		/// </summary>
		UalInfo UnaLossRetrieve(UalInfo pInfo);

		/// <summary>Saves Ual
		/// </summary>
		UalInfo UnaLossSave(UalInfo pInfo);
		#endregion

		#region M I N O R   A G R I
		/// <summary>retrieves minor income from agriculature
		/// </summary>
		MinorInfo MinorRetrieve();

		/// <summary>saves minor income from agriculature
		/// </summary>
		MinorInfo MinorSave(MinorInfo pInfo);
		#endregion

		#region T A X   C A L C U L A T I O N
		/// <summary>retrieves the final values for the customer.
		/// </summary>
		Anx_Fnl_Vals[] FnlValsRetrieve(long pCustId);

		/// <summary>saves the final values
		/// </summary>
		FnlValsInfo FnlValsSave(FnlValsInfo pInfo);
		#endregion

		#region O U T S I D E  I N C O M E
		/// <summary>retrieves Outside Income
		/// </summary>
		TotalIncomeInfo TotalIncomeRetrieve(TotalIncomeInfo pInfo);
		#endregion

		#region I T   F A
		/// <summary>Get the ItFa
		/// </summary>
		ItFaInfo ItFaRetrieve(int pYearCN);

		/// <summary>saves itfa
		/// </summary>
		ItFaInfo ItFaSave(ItFaInfo pInfo);
		#endregion

		#region C O   D S T R B T D   P R O F
		/// <summary>retrieve distr prof of company
		/// </summary>
		DstrbtProfInfo CoDstrbtdProfRetrieve(DstrbtProfInfo pInfo);

		/// <summary>saves distrib prof of company
		/// </summary>
		DstrbtProfInfo CoDstrbtdProfSave(DstrbtProfInfo pInfo);
		#endregion

		#region U S E R   P A R A M
		/// <summary>
		/// returns the userparam from the current or from the loggedin user's session.
		/// </summary>
		UserParamInfo UserParamRetrieve(UserParamInfo pInfo);
		/// <summary>saves the user params
		/// </summary>
		UserParamInfo UserParamSave(UserParamInfo pInfo);
		#endregion

		#region A P P N T M T
		/// <summary>retrieves the appointment details
		/// </summary>
		AppntmtInfo AppntmtRetrieve(long pStaffId);
		/// <summary>saves the appointment details
		/// </summary>
		AppntmtInfo AppntmtSave(AppntmtInfo pInfo);
		#endregion

		#region L I B R R Y 
		LibrryInfo LibrryRetrieve();
		LibrryInfo LibrrySave(LibrryInfo pInfo);
		#endregion

		#region I N - O U T
		InOutInfo InOutRetrieve(InOutInfo pInfo);
		InOutInfo InOutSave(InOutInfo pInfo);
		#endregion

		#region F B T
		/// <summary>
		/// Like SpecIncmRetrieve, CgRetrieve and ItFaRetrieve, this is keyed by an int pYearCN
		/// rather than an info object.
		/// </summary>
		FbtInfo FbtRetrieve(int pYearCN);
		FbtInfo FbtSave(FbtInfo pInfo);
		#endregion

		#region F B T - R E T - D T L S
		/// <summary>
		/// The return-filing details for FBT use the same year key as FbtRetrieve.
		/// </summary>
		FbtRetDtlsInfo FbtRetrieveRetFylg(int pYearCN);
		#endregion

		#region S E R V I C E   T A X
		#region S T A X   M S T R
		STaxMstInfo STaxMstRetrieve(STaxMstInfo pInfo);
		STaxMstInfo STaxMstSave(STaxMstInfo pInfo);
		#endregion
		#region S T A X   C H L L N
		/// <summary>
		/// Challan and return share one region, but the return methods use SrvcTaxRetInfo, not
		/// STaxChllnInfo.
		/// </summary>
		STaxChllnInfo STaxChllnRetrieve(STaxChllnInfo pInfo);
		STaxChllnInfo STaxChllnSave(STaxChllnInfo pInfo);
		SrvcTaxRetInfo STaxRetRetrieve(SrvcTaxRetInfo pInfo);
		SrvcTaxRetInfo STaxRetSave(SrvcTaxRetInfo pInfo);
		#endregion
		#endregion
		#region T O T A L   I N C M
		/// <summary>
		/// There are two overloads. The second adds a bool named pThrow, and both return bool.
		/// </summary>
		bool CheckReturnFinalised();
		bool CheckReturnFinalised(bool pThrow);
		#endregion

		#region M I G R A T E  F R O M  0809
		/// <summary>gets details of last year
		/// </summary>
		BrileNex.ITax0809.Data.LastYrInfo GetLastYearDetails();

		/// <summary>client details for the last year
		/// </summary>
		BrileNex.ITax0809.Data.MigrationItCmmnInfo LastYearClients();

		/// <summary>retrieve all annexure data of the last year
		/// </summary>
		BrileNex.ITax0809.Data.MigrationItInfo LastYearClientData(string pCustCd);
		#endregion
    }
}
