/*
 * Declares the contract for every income-tax operation of the 2009-10 year, plus an empty marker
 * class. Most operations come in Retrieve/Save pairs over one Info type: the caller sends a filled
 * request object and gets back an object of the same type. Client-master and migration calls
 * instead wrap their payload in ReqSsnObj or ReqSsnObjs, which carry the session along with it.
 * Group and category calls share ReqGroup as input and ResGroup as output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Data
{
    /// <summary>
    /// Schema marker of the income-tax tables of assessment year 2009-10: [Table(typeof(IT0910))].
    /// </summary>
    public class IT0910
    {
    }

    /// <summary>
    /// The income-tax service the client (GuiITax, MigrationJob) calls; RemoteServer and SrvITaxDb implement it.
    /// </summary>
    public interface iSrvITax
    {
        /// <summary>
        /// Takes a session-wrapped map from long to long and reports only success or failure as a
        /// bool.
        /// </summary>
        bool MigratePtnrBnfrDtls(ReqSsnObj<Dictionary<long, long>> pInfo);
        long MigrateClientSave(ReqSsnObjs<MigrationItCmmnInfo, BrileNex.ITax0809.Data.MigrationItInfo> pObj);
        /// <summary>
        /// The array overload takes a whole batch of migration requests in one call and returns an
        /// array of longs, where the single form returns one long.
        /// </summary>
        long[] MigrateClientSave(ReqSsnObjs<MigrationItCmmnInfo, BrileNex.ITax0809.Data.MigrationItInfo>[] objs);
        AdvTxCalInfo AdvTxCalRetrieve(AdvTxCalInfo pInfo);
        AdvTxCalInfo AdvTxCalSave(AdvTxCalInfo pInfo);
        AgrAopInfo AgrAopRetrieve(AgrAopInfo pReq);
        AgrAopInfo AgrAopSave(AgrAopInfo pInfo);
        Anx_Fnl_Vals[] FnlValsRetrieve(long pCustId);
        AppntmtInfo AppntmtRetrieve(AppntmtInfo pInfo);
        AppntmtInfo AppntmtSave(AppntmtInfo pInfo);
        /// <summary>
        /// Takes a runtime Type instead of a generic parameter, so the result comes back as an
        /// untyped Array that the caller must cast to the element type it asked for.
        /// </summary>
        Array RetrieveAllData(Type pType);
        AstPdInfo AstPdRetrieve(AstPdInfo pReq);
        AstPdInfo AstPdSave(AstPdInfo pInfo);
        BpInfo BpRetrieve(BpInfo pReq);
        BpInfo BpSave(BpInfo pInfo);
        CgDiInfo CgDiRetrieve(CgDiInfo pReq);
        CgDiInfo CgDiSave(CgDiInfo pInfo);
        CgInfo CgRetrieve(CgInfo pInfo);
        CgInfo CgSave(CgInfo pInfo);
        ChllnAllInfo ChllnAllRetrieve(ChllnAllInfo pInfo);
        ChllnInfo ChllnRetrieve(ChllnInfo pInfo);
        ChllnInfo ChllnSave(ChllnInfo pInfo);
        D6aInfo D6aRetrieve(D6aInfo pReq);
        D6aInfo D6aSave(D6aInfo pInfo);
        /// <summary>
        /// Returns a plain DataTable, unlike the typed Info results of the other calls.
        /// </summary>
        DataTable MisRep(MisRepInfo pInfo);
        DocsInfo DocsRetrieve(DocsInfo pReq);
        DocsInfo DocsSave(DocsInfo pInfo);
        DstrbtProfInfo CoDstrbtdProfRetrieve(DstrbtProfInfo pReq);
        DstrbtProfInfo CoDstrbtdProfSave(DstrbtProfInfo pInfo);
        FbtInfo FbtRetrieve(FbtInfo pInfo);
        FbtInfo FbtSave(FbtInfo pInfo);
        FbtRetDtlsInfo FbtRetrieveRetFylg(FbtRetDtlsInfo pInfo);
        FnlValsInfo FnlValsSave(FnlValsInfo pInfo);
        GiClyInfo GenInfoRetrieve(GiClyInfo pReq);
        GiClyInfo GenInfoSave(GiClyInfo pInfo);
        HpInfo HpOhp_Retrieve(HpInfo pReq);
        HpInfo HpOhp_Save(HpInfo pInfo);
        HpInfo HpSop_Retrieve(HpInfo pReq);
        HpInfo HpSop_Save(HpInfo pInfo);
        IfosInfo IfosRetrieve(IfosInfo pReq);
        IfosInfo IfosSave(IfosInfo pInfo);
        InOutInfo InOutRetrieve(InOutInfo pInfo);
        InOutInfo InOutSave(InOutInfo pInfo);
        ItFaInfo ItFaRetrieve(ItFaInfo pInfo);
        ItFaInfo ItFaSave(ItFaInfo pInfo);
        LibrryInfo LibrryRetrieve(LibrryInfo pInfo);
        LibrryInfo LibrrySave(LibrryInfo pInfo);
        MinorInfo MinorRetrieve(MinorInfo pReq);
        MinorInfo MinorSave(MinorInfo pInfo);
        MstAnxNoteInfo MstAnxNotesRetrieve(MstAnxNoteInfo pReq);
        MstAnxNoteInfo MstAnxNotesSave(MstAnxNoteInfo pInfo);
        MstParticInfo MstParticRetrieve(MstParticInfo pReq);
        MstParticInfo MstParticSave(MstParticInfo pInfo);
        /// <summary>
        /// In SrvITaxDb this returns every category row whose Grp_Id equals pGrpId, or an empty
        /// array when none match.
        /// </summary>
        Mst_Cly_Category[] ClyCategoryRetrieveByGroup(long pGrpId);
        /// <summary>
        /// There are two ways to fetch one client master: by a string code wrapped with its
        /// session, or by numeric id without a session.
        /// </summary>
        Mst_Cly_Off ClientRetrieve(ReqSsnObj<string> pCustCd);
        Mst_Cly_Off ClientRetrieve(long pCustId);
        Mst_Cly_Off[] ClientsRetrieve();
        PiInfo PiRetrieve(PiInfo pReq);
        PiInfo PiSave(PiInfo pInfo);
        PtnrBInfo PbPartnerData(PtnrBInfo pReq);
        PtnrBInfo PtnrBRetrieve(PtnrBInfo pReq);
        PtnrBInfo PtnrBSave(PtnrBInfo pInfo);
        /// <summary>
        /// In SrvITaxDb this replaces a group's whole category set: rows with the request's Grp_Id
        /// are deleted, then the request's categories are inserted.
        /// </summary>
        ResGroup ClyCategorySave(ReqGroup pInfo);
        ResGroup GroupDelete(ReqGroup pInfo);
        /// <summary>
        /// In SrvITaxDb a group whose Grp_Id is -1 is inserted as new, and every other group is
        /// updated in place.
        /// </summary>
        ResGroup GroupSave(ReqGroup pInfo);
        ResGroup GroupsRetrieve(ReqGroup pGroup);
        STaxChllnInfo STaxChllnRetrieve(STaxChllnInfo pInfo);
        STaxChllnInfo STaxChllnSave(STaxChllnInfo pInfo);
        STaxMstInfo STaxMstRetrieve(STaxMstInfo pInfo);
        STaxMstInfo STaxMstSave(STaxMstInfo pInfo);
        SalaryInfo SalaryRetrieve(SalaryInfo pReq);
        SalaryInfo SalarySave(SalaryInfo pInfo);
        SpecInfo SpecIncmRetrieve(SpecInfo pInfo);
        SpecInfo SpecIncmSave(SpecInfo pInfo);
        SpecialIncmInfo SpclIncmRetrieve(SpecialIncmInfo pReq);
        SpecialIncmInfo SpclIncmSave(SpecialIncmInfo pInfo);
        SpfInfo SpfRetrieve(SpfInfo pReq);
        SpfInfo SpfSave(SpfInfo pInfo);
        SrvcTaxRetInfo STaxRetRetrieve(SrvcTaxRetInfo pInfo);
        SrvcTaxRetInfo STaxRetSave(SrvcTaxRetInfo pInfo);
        TotalIncomeInfo TotalIncomeRetrieve(TotalIncomeInfo pInfo);
        UalInfo UnaLossRetrieve(UalInfo pReq);
        UalInfo UnaLossSave(UalInfo pInfo);
        UserParamInfo UserParamRetrieve(UserParamInfo pReq);
        UserParamInfo UserParamSave(UserParamInfo pInfo);
        Xmpt11Info Xmpt11Retrieve(Xmpt11Info pReq);
        Xmpt11Info Xmpt11Save(Xmpt11Info pInfo);
        XmptIncmInfo XmptIncmRetrieve(XmptIncmInfo pReq);
        XmptIncmInfo XmptIncmSave(XmptIncmInfo pInfo);
        bool ChangeFileNo(ReqSsnObjs<long, string> pValue);
        /// <summary>
        /// Among the client writes only ClientSave returns a value, a long; ClientDelete,
        /// ClientUpdate and LockFileNo return nothing.
        /// </summary>
        long ClientSave(ReqSsnObj<Mst_Cly_Off> pInfo);
        void ClientDelete(ReqSsnObj<Mst_Cly_Off> pInfo);
        void ClientUpdate(ReqSsnObj<Mst_Cly_Off> pInfo);
        void LockFileNo(ReqSsnObj<Mst_Cly_Off> pInfo);
    }
}
