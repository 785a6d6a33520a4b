/*
 * Acts as the client-side gateway for the tax forms: it forwards each data request to a remote
 * server object and keeps track of the client being worked on. The remote interface is obtained
 * only when the connection raises Connected, so server calls fail until that event has fired. Most
 * methods follow one pattern: stamp the request with the session key from the access-management
 * info, add the current client's Cust_Id when retrieving, and return the server's reply unchanged.
 * CurrentClient is the shared state: setting it raises NewClient, LockFileNo may refresh it, and
 * CheckReturnFinalised reads its finalised flag. Pending particular items build up locally through
 * AddNewParticItem. When user parameters ask for it, GetLastYearDetails opens a separate
 * connection to a second server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using log4net;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// Each instance holds one remote interface and one current client. Every server call goes
    /// through mITax, so an instance only becomes usable after its connection has raised Connected.
    /// </summary>
    internal class GuiITax : iGuiITax
    {
        // Loggger
        private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(GuiITax));

        // Application Services
        private iClientInterface mServices = null;

        // Get Server Interface
        private iSrvITax mITax = null;

        // Current Data
        private MstParticList mNewParticItems = new MstParticList();
        /// <summary>
        /// Backing field of CurrentClient. Most retrieve methods read its Cust_Id directly and so
        /// throw when no client is selected; FnlValsSave, TotalIncomeRetrieve and UserParamRetrieve
        /// send -1 instead.
        /// </summary>
        private Mst_Cly_Off mCurrentClient = null;

        // Constructor
        public GuiITax(iClientInterface pServices)
        {
            mServices = pServices;
            // Subscribing here, rather than reading RemoteObject now, lets the interface be picked
            // up whenever the connection completes, even long after construction. Each later
            // Connected event replaces mITax with the current remote object.
            mServices.Connection.Connected += new EventHandler(Connection_Connected);
        }

        private void Connection_Connected(object sender, EventArgs e)
        {
            // Get Interface
            mITax = (iSrvITax)mServices.Connection.RemoteObject;
        }

        /// <summary>
        /// Passes the type straight to the server, without a session key.
        /// </summary>
        public Array RetrieveAllData(Type pType)
        {
            // Call Server
            return mITax.RetrieveAllData(pType);
        }

        public Boolean CheckReturnFinalised()
        {
            // Throwing is the default, so a caller guarding an edit is stopped as soon as the
            // return is finalised.
            return CheckReturnFinalised(true);
        }
        /// <summary>
        /// Returns false when no client is selected. For example, with ReturnIsFinalised true the
        /// call throws when pThrow is true and returns true when pThrow is false. With the flag
        /// false, both forms return false.
        /// </summary>
        public Boolean CheckReturnFinalised(Boolean pThrow)
        {
            Boolean lResp = false;
            if (CurrentClient != null) lResp = CurrentClient.ReturnIsFinalised;
            if (lResp && pThrow) throw new BrileNexBaseException("Return is Finalised  !!   No More Modifications will be Allowed . . .");
            return lResp;
        }

        #region "Current Client Info"
        /// <summary>
        /// Shared by every per-client method; assigning it is the way to switch which client their
        /// requests target.
        /// </summary>
        public Mst_Cly_Off CurrentClient
        {
            get { return mCurrentClient; }
            set
            {
                mCurrentClient = value;
                // Raised on every assignment, including null or the same client again, so handlers
                // must cope with repeated and empty notifications. LockFileNo assigns through this
                // setter, so a lock refresh raises the event as well.
                if (NewClient != null) NewClient(this, new EventArgs());
            }
        }
        public event EventHandler NewClient;
        #endregion

        #region "General Info"
        /// <summary>
        /// Requires a current client. The caller's object is changed in place, getting the session
        /// key and Cust_Id, before it is sent.
        /// </summary>
        public GiClyInfo GenInfoRetrieve(GiClyInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.GenInfoRetrieve(pInfo);
        }
        /// <summary>
        /// Save methods like this one stamp only the session key, so the Cust_Id sent is whatever
        /// the caller already put in the object.
        /// </summary>
        public GiClyInfo GenInfoSave(GiClyInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.GenInfoSave(pInfo);
        }
        #endregion

        #region "Clients "
        public Mst_Cly_Off[] ClientsRetrieve()
        {
            return mITax.ClientsRetrieve();
        }
        /// <summary>
        /// Unlike the string overload, this one sends only the numeric id, with no session key.
        /// </summary>
        public Mst_Cly_Off ClientRetrieve(Int64 pCustId)
        {
            return mITax.ClientRetrieve(pCustId);
        }
        public Mst_Cly_Off ClientRetrieve(String pCustCd)
        {
            return mITax.ClientRetrieve(new ReqSsnObj<String>(
            mServices.AccessMgmt.Info.SessionKey, pCustCd));
        }
        /// <summary>
        /// Returns the Int64 the server reports for the saved record.
        /// </summary>
        public Int64 ClientSave(Mst_Cly_Off pClyOff)
        {
            return mITax.ClientSave(new ReqSsnObj<Mst_Cly_Off>(
                mServices.AccessMgmt.Info.SessionKey, pClyOff));
        }
        public void ClientUpdate(Mst_Cly_Off pClyOff)
        {
            mITax.ClientUpdate(new ReqSsnObj<Mst_Cly_Off>(
                mServices.AccessMgmt.Info.SessionKey, pClyOff));
        }
        /// <summary>
        /// Neither this nor ClientUpdate touches CurrentClient, even when the affected client is
        /// the current one, so the cached copy can differ from the server afterwards.
        /// </summary>
        public void ClientDelete(Mst_Cly_Off pClyOff)
        {
            mITax.ClientDelete(new ReqSsnObj<Mst_Cly_Off>(
                mServices.AccessMgmt.Info.SessionKey, pClyOff));
        }
        /// <summary>
        /// The customer id and the new code travel together with the session key in one request,
        /// and the server's boolean comes back unchanged. CurrentClient is not refreshed here.
        /// </summary>
        public Boolean ChangeFileNo(Int64 pCustId, String pNewCustCd)
        {
            ReqSsnObjs<Int64, String> lReq = new ReqSsnObjs<Int64, String>(
                mServices.AccessMgmt.Info.SessionKey, pCustId, pNewCustCd);
            return mITax.ChangeFileNo(lReq);
        }
        #endregion

        #region "Lock File No"
        /// <summary>
        /// After the server call, the cached client is re-read only if it is the one just locked,
        /// so its state matches the server. Once a client is selected, a null pClient throws at the
        /// id comparison, which happens after the server call has already been made.
        /// </summary>
        public void LockFileNo(Mst_Cly_Off pClient)
        {
            mITax.LockFileNo(new ReqSsnObj<Mst_Cly_Off>(
                mServices.AccessMgmt.Info.SessionKey, pClient));
            if (CurrentClient != null)
            {
                // For example, locking client 42 while 42 is current replaces CurrentClient with a
                // fresh copy from the server and raises NewClient. Locking 17 while 42 is current
                // leaves CurrentClient untouched.
                if (pClient.Cust_Id == CurrentClient.Cust_Id) CurrentClient = mITax.ClientRetrieve(pClient.Cust_Id);
            }
        }
        #endregion

        #region "Mis Reports "
        /// <summary>
        /// Any session key the caller set in lInfo is overwritten before sending.
        /// </summary>
        public DataTable MisRep(MisRepInfo lInfo)
        {
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.MisRep(lInfo);
        }
        #endregion

        #region "Groups  "
        /// <summary>
        /// Builds an empty request itself, so only the session key reaches the server.
        /// </summary>
        public ResGroup GroupsRetrieve()                
        {
            ReqGroup lInfo = new ReqGroup();
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.GroupsRetrieve(lInfo);
        }
        public ResGroup GroupSave(ReqGroup pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.GroupSave(pInfo);
        }
        public ResGroup GroupDelete(ReqGroup pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.GroupDelete(pInfo);
        }
        /// <summary>
        /// Sends the group id alone, with no session key.
        /// </summary>
        public Mst_Cly_Category[] ClyCategoryRetrieveByGroup(Int64 pGrpId)
        {
            return mITax.ClyCategoryRetrieveByGroup(pGrpId);
        }
        public ResGroup ClyCategorySave(ReqGroup pReq)
        {
            pReq.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.ClyCategorySave(pReq);
        }
        #endregion

        #region "Mst Anx Notes  "
        public MstAnxNoteInfo MstAnxNotesRetrieve()
        {
            MstAnxNoteInfo lInfo = new MstAnxNoteInfo();
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.MstAnxNotesRetrieve(lInfo);
        }
        public MstAnxNoteInfo MstAnxNotesSave(MstAnxNoteInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.MstAnxNotesSave(pInfo);
        }
        #endregion

        #region "Participants & Particulars  "
        /// <summary>
        /// Sends a freshly built request that carries only the session key.
        /// </summary>
        public MstParticInfo MstParticRetrieve(MstParticInfo pInfo)
        {
            MstParticInfo lInfo = new MstParticInfo();
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.MstParticRetrieve(lInfo);
        }
        public MstParticInfo MstParticSave(MstParticInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.MstParticSave(pInfo);
        }
        /// <summary>
        /// Returns the live list rather than a copy, so clearing or editing it affects what later
        /// AddNewParticItem calls check against.
        /// </summary>
        public MstParticList NewParticItemsList
        {
            get { return mNewParticItems; }
        }
        /// <summary>
        /// Returns false when UtilsString.HasContent rejects the item or the item already appears
        /// in pList; otherwise returns true and appends it to the pending list unless it is already
        /// pending. For example, "Rent" with pList {"Rent","Fees"} returns false. "Tax" returns
        /// true, and a second "Tax" also returns true without adding a duplicate.
        /// </summary>
        public Boolean AddNewParticItem(String pItem, Int32 pCategory, String[] pList)
        {
            Boolean lRes = true;
            if (!UtilsString.HasContent(pItem)) lRes = false;
            else
            {
                // Matching uses case-sensitive String.Equals and stops at the first hit. A null
                // pList, or a null element reached before a match, throws here.
                for (int i = 0; i < pList.Length; i++)
                {
                    if (pList[i].Equals(pItem))
                    {
                        lRes = false;
                        break;
                    }
                }
            }
            if (lRes)
            {
                // This second check is against items already pending, not against pList, so the
                // method can return true even when nothing is added.
                if (!Mst_Partic.ParticListHasItem(mNewParticItems, pItem))
                {
                    mNewParticItems.Add(new Mst_Partic(pCategory, pItem));
                }
            }
            return lRes;
        }
        #endregion

        #region "Salary  "
        /// <summary>
        /// Uses the caller's object as the request, so any other fields it holds reach the server
        /// as set; only the session key and Cust_Id are overwritten.
        /// </summary>
        public SalaryInfo SalaryRetrieve(SalaryInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.SalaryRetrieve(pInfo);
        }
        public SalaryInfo SalarySave(SalaryInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.SalarySave(pInfo);
        }
        #endregion

        #region "House Property  "
        public HpInfo HpSop_Retrieve(HpInfo pInfo)
        {
            // Builds its own request. This retrieval constructs HpInfo with 1 and HpOhp_Retrieve
            // uses 2; apart from the server method called, that argument is what separates the two
            // requests.
            HpInfo lInfo = new HpInfo(1);
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.HpSop_Retrieve(lInfo);
        }
        public HpInfo HpSop_Save(HpInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.HpSop_Save(pInfo);
        }
        public HpInfo HpOhp_Retrieve(HpInfo pInfo)
        {
            HpInfo lInfo = new HpInfo(2);
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.HpOhp_Retrieve(lInfo);
        }
        public HpInfo HpOhp_Save(HpInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.HpOhp_Save(pInfo);
        }
        #endregion

        #region BP_10B - Business Profit
        public BpInfo BpRetrieve(BpInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.BpRetrieve(pInfo);
        }
        public BpInfo BpSave(BpInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.BpSave(pInfo);
        }
        #endregion

        #region SPF_10D - Self Owned Property
        public SpfInfo SpfRetrieve(SpfInfo pInfo)
        {
            // The module value is sent as the enum member's text, so renaming that member changes
            // what the server receives.
            SpfInfo lInfo = new SpfInfo(eModules.spfinfo_10d.ToString());
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.SpfRetrieve(lInfo);
        }
        public SpfInfo SpfSave(SpfInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.SpfSave(pInfo);
        }
        #endregion

        #region PI_10F - Personal Information
        public PiInfo PiRetrieve(PiInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.PiRetrieve(pInfo);
        }
        public PiInfo PiSave(PiInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.PiSave(pInfo);
        }
        #endregion

        #region MP & Overseas - Max Pvt & Overseas Incm
        /// <summary>
        /// The year value goes into the request's constructor, and the client id comes from the
        /// current client.
        /// </summary>
        public SpecInfo SpecIncmRetrieve(Int32 pYearCN)
        {
            SpecInfo lInfo = new SpecInfo(pYearCN);
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.SpecIncmRetrieve(lInfo);
        }
        public SpecInfo SpecIncmSave(SpecInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.SpecIncmSave(pInfo);
        }
        #endregion

        #region PB_10G - Partners Business
        public PtnrBInfo PtnrBRetrieve(PtnrBInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.PtnrBRetrieve(pInfo);
        }
        public PtnrBInfo PtnrBSave(PtnrBInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.PtnrBSave(pInfo);
        }
        /// <summary>
        /// Looks up data by the partner's own customer id rather than the current client, so it
        /// works even with no client selected.
        /// </summary>
        public PtnrBInfo PbPartnerData(Int64 pPartnerCustId)
        {
            PtnrBInfo lInfo = new PtnrBInfo();
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lInfo.PartnerCustId = pPartnerCustId;
            return mITax.PbPartnerData(lInfo);
        }
        #endregion

        #region CG_10H - Capital Gain
        public CgInfo CgRetrieve(Int32 pYearCN)
        {
            CgInfo lInfo = new CgInfo(pYearCN);
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.CgRetrieve(lInfo);
        }
        public CgInfo CgSave(CgInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.CgSave(pInfo);
        }
        #endregion

        #region CGDI_10HI - Capital Gain Distribution
        /// <summary>
        /// Builds a new request, so only the session key and the current client's id are sent.
        /// </summary>
        public CgDiInfo CgDiRetrieve()
        {
            CgDiInfo lInfo = new CgDiInfo();
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.CgDiRetrieve(lInfo);
        }
        public CgDiInfo CgDiSave(CgDiInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.CgDiSave(pInfo);
        }
        #endregion

        #region IFOS_10J_K - Interest from Other Sources
        public IfosInfo IfosRetrieve()
        {
            IfosInfo lInfo = new IfosInfo();
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.IfosRetrieve(lInfo);
        }
        public IfosInfo IfosSave(IfosInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.IfosSave(pInfo);
        }
        #endregion

        #region D6A_10Z - VIA Deduction
        public D6aInfo D6aRetrieve(D6aInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.D6aRetrieve(pInfo);
        }
        public D6aInfo D6aSave(D6aInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.D6aSave(pInfo);
        }
        #endregion

        #region AGRI AOP SRD
        public AgrAopInfo AgrAopRetrieve(AgrAopInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.AgrAopRetrieve(pInfo);
        }
        public AgrAopInfo AgrAopSave(AgrAopInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.AgrAopSave(pInfo);
        }
        #endregion

        #region UAL_11
        public UalInfo UnaLossRetrieve(UalInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.UnaLossRetrieve(pInfo);
        }
        public UalInfo UnaLossSave(UalInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.UnaLossSave(pInfo);
        }
        #endregion

        #region AST_12
        public AstPdInfo AstPdRetrieve()
        {
            AstPdInfo lInfo = new AstPdInfo();
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.AstPdRetrieve(lInfo);
        }
        public AstPdInfo AstPdSave(AstPdInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.AstPdSave(pInfo);
        }
        #endregion

        #region CHLLN_65 & CHLLN_65A
        public ChllnInfo ChllnRetrieve(ChllnInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.ChllnRetrieve(pInfo);
        }
        public ChllnInfo ChllnSave(ChllnInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.ChllnSave(pInfo);
        }
        /// <summary>
        /// Builds a request holding only the session key; unlike ChllnRetrieve, it sets no client
        /// id.
        /// </summary>
        public ChllnAllInfo ChllnAllRetrieve()
        {
            ChllnAllInfo lInfo = new ChllnAllInfo();
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.ChllnAllRetrieve(lInfo);
        }
        #endregion

        #region ADV_0
        public AdvTxCalInfo AdvTxCalRetrieve(AdvTxCalInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.AdvTxCalRetrieve(pInfo);
        }
        public AdvTxCalInfo AdvTxCalSave(AdvTxCalInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.AdvTxCalSave(pInfo);
        }
        #endregion

        #region 8T & 8I
        public XmptIncmInfo XmptIncmRetrieve(XmptIncmInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.XmptIncmRetrieve(pInfo);
        }
        public XmptIncmInfo XmptIncmSave(XmptIncmInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.XmptIncmSave(pInfo);
        }
        #endregion

        #region XMPT_10E - 11UD
        public Xmpt11Info Xmpt11Retrieve(Xmpt11Info pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.Xmpt11Retrieve(pInfo);
        }
        public Xmpt11Info Xmpt11Save(Xmpt11Info pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.Xmpt11Save(pInfo);
        }
        #endregion

        #region 9UD_111UD
        public SpecialIncmInfo SpclIncmRetrieve(SpecialIncmInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.SpclIncmRetrieve(pInfo);
        }
        public SpecialIncmInfo SpclIncmSave(SpecialIncmInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.SpclIncmSave(pInfo);
        }
        #endregion

        #region DOCS
        public DocsInfo DocsRetrieve(DocsInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.DocsRetrieve(pInfo);
        }
        public DocsInfo DocsSave(DocsInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.DocsSave(pInfo);
        }
        #endregion

        #region Final Values
        /// <summary>
        /// Takes the id explicitly and sends no session key, so it does not depend on
        /// CurrentClient.
        /// </summary>
        public Anx_Fnl_Vals[] FnlValsRetrieve(Int64 pCustId)
        {
            return mITax.FnlValsRetrieve(pCustId);
        }
        public FnlValsInfo FnlValsSave(FnlValsInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            // With no current client, the request carries -1 instead of throwing. Whatever CustId
            // the caller set is always overwritten.
            Int64 lCustId = mCurrentClient == null ? -1 : mCurrentClient.Cust_Id;
            pInfo.CustId = lCustId;
            return mITax.FnlValsSave(pInfo);
        }
        #endregion

        #region "Total Income"
        public TotalIncomeInfo TotalIncomeRetrieve(TotalIncomeInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            // Uses the same -1 fallback as FnlValsSave, so it can be called before any client is
            // chosen.
            Int64 lCustId = mCurrentClient == null ? -1 : mCurrentClient.Cust_Id;
            pInfo.CustId = lCustId;
            return mITax.TotalIncomeRetrieve(pInfo);
        }
        #endregion

        #region "Minor Yes and No"
        /// <summary>
        /// Builds its request from scratch, so only the current client's id and the session key are
        /// sent.
        /// </summary>
        public MinorInfo MinorRetrieve()
        {
            MinorInfo lInfo = new MinorInfo();
            lInfo.CustId = mCurrentClient.Cust_Id;
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.MinorRetrieve(lInfo);
        }
        public MinorInfo MinorSave(MinorInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.MinorSave(pInfo);
        }
        #endregion

        #region "ITR & FBT & STax - Device"
        public ItFaInfo ItFaRetrieve(Int32 pYearCN)
        {
            ItFaInfo lInfo = new ItFaInfo(pYearCN);
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.ItFaRetrieve(lInfo);
        }
        public ItFaInfo ItFaSave(ItFaInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.ItFaSave(pInfo);
        }
        #endregion

        #region "CO_DISTRBT"
        public DstrbtProfInfo CoDstrbtdProfRetrieve(DstrbtProfInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.CoDstrbtdProfRetrieve(pInfo);
        }
        public DstrbtProfInfo CoDstrbtdProfSave(DstrbtProfInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.CoDstrbtdProfSave(pInfo);
        }
        #endregion

        #region "User Params" 
        public UserParamInfo UserParamRetrieve(UserParamInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            // Uses the same -1 fallback; GetLastYearDetails reaches the server through this path.
            Int64 lCustId = mCurrentClient != null ? mCurrentClient.Cust_Id : -1;
            pInfo.CustId = lCustId;
            return mITax.UserParamRetrieve(pInfo);
        }
        public UserParamInfo UserParamSave(UserParamInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.UserParamSave(pInfo);
        }
        #endregion

        #region "Last Year Details "
        /// <summary>
        /// Returns null unless the user parameter UpSi_PryntLastYrDtl is exactly "Y". In that case
        /// it connects through the ITax0809 interfaces to the server whose address is stored in
        /// UpMc_LastYrIpAddr, and asks for the record matching the current client's Cust_Cd.
        /// </summary>
        public BrileNex.ITax0809.Data.LastYrInfo GetLastYearDetails()
        {
            BrileNex.ITax0809.Data.LastYrInfo lRes = null;
            UserParamInfo lUserPrmInfo = new UserParamInfo();
            lUserPrmInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            UserParams lParams = new UserParams();
            // The fetched parameters are copied into a UserParams collection so they can be looked
            // up by name. These lookups run before the try block, so a failure here reaches the
            // caller instead of producing null.
            lParams.AddRange(UserParamRetrieve(lUserPrmInfo).UserPrm);
            // The comparison is case-sensitive, so "y" or any other value skips the lookup.
            Boolean lLastYrDtl = lParams["UpSi_PryntLastYrDtl"].U_Value.Equals("Y");
            if (lLastYrDtl)
            {
                String lIpAddr = lParams["UpMc_LastYrIpAddr"].U_Value;
                try
                {
                    // Each call opens its own connection using the address just read; nothing here
                    // keeps it for later calls.
                    BrileNex.Apps0809.Data.iSrvConnectivity lSrv = new BrileNex.Apps0809.Data.SrvConnectivity(UtilsApp.CsVersionPrv);
                    lSrv.IpAddress = lIpAddr;
                    lSrv.ConnectToServer();
                    BrileNex.ITax0809.Data.iSrvITax lSrvITax = (BrileNex.ITax0809.Data.iSrvITax)lSrv.RemoteObject;
                    // If the connection did not come up, lRes stays null and no request is made.
                    if (lSrv.ServerIsConnected)
                    {
                        BrileNex.ITax0809.Data.LastYrInfo lInfo = new BrileNex.ITax0809.Data.LastYrInfo();
                        lInfo.CustCd_Old = mCurrentClient.Cust_Cd;
                        lRes = lSrvITax.LastYrRetrieve(lInfo);
                    }
                }
                catch (Exception e)
                {
                    // Any failure inside the try block, such as a refused connection or a null
                    // CurrentClient at Cust_Cd, is logged with the address and turned into a null
                    // result.
                    sLogger.Error("Error Retrieving Last Year Data: IP[" + lIpAddr + "]", e);
                    lRes = null;
                }
            }
            return lRes;
        }

        public BrileNex.ITax0809.Data.MigrationItCmmnInfo LastYearClients()
        {
            return null;
        }
        public BrileNex.ITax0809.Data.MigrationItInfo LastYearClientData(String pCustCd)
        {
            return null;
        }
        #endregion

        #region "Client Appointments"
        /// <summary>
        /// Appointments are requested by the given staff id, not by the current client.
        /// </summary>
        public AppntmtInfo AppntmtRetrieve(Int64 pStaffId)
        {
            AppntmtInfo lInfo = new AppntmtInfo(pStaffId);
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.AppntmtRetrieve(lInfo);
        }
        public AppntmtInfo AppntmtSave(AppntmtInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.AppntmtSave(pInfo);
        }
        #endregion

        #region "Library "
        /// <summary>
        /// Sends only the session key, so the result does not depend on CurrentClient.
        /// </summary>
        public LibrryInfo LibrryRetrieve()
        {
            LibrryInfo lInfo = new LibrryInfo();
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.LibrryRetrieve(lInfo);
        }
        public LibrryInfo LibrrySave(LibrryInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.LibrrySave(pInfo);
        }
        #endregion

        #region "IN OUT "
        public InOutInfo InOutRetrieve(InOutInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.InOutRetrieve(pInfo);
        }
        public InOutInfo InOutSave(InOutInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.InOutSave(pInfo);
        }
        #endregion

        #region "FBT"
        /// <summary>
        /// The year value goes into the request's constructor, alongside the current client's id.
        /// </summary>
        public FbtInfo FbtRetrieve(Int32 pYearCN)
        {
            FbtInfo lInfo = new FbtInfo(pYearCN);
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.FbtRetrieve(lInfo);
        }
        public FbtInfo FbtSave(FbtInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.FbtSave(pInfo);
        }
        /// <summary>
        /// Unlike FbtRetrieve, this sets no client id; the request holds only the year value and
        /// the session key.
        /// </summary>
        public FbtRetDtlsInfo FbtRetrieveRetFylg(Int32 pYearCN)
        {
            FbtRetDtlsInfo lInfo = new FbtRetDtlsInfo(pYearCN);
            lInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.FbtRetrieveRetFylg(lInfo);
        }
        #endregion

        #region "STax -> Master"
        public STaxMstInfo STaxMstRetrieve(STaxMstInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.STaxMstRetrieve(pInfo);
        }
        public STaxMstInfo STaxMstSave(STaxMstInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.STaxMstSave(pInfo);
        }
        #endregion

        #region "STax -> CHLLN"
        /// <summary>
        /// Requires a selected client, and overwrites both the session key and Cust_Id in the
        /// caller's object.
        /// </summary>
        public STaxChllnInfo STaxChllnRetrieve(STaxChllnInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.STaxChllnRetrieve(pInfo);
        }
        public STaxChllnInfo STaxChllnSave(STaxChllnInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.STaxChllnSave(pInfo);
        }
        #endregion

        #region "STax -> ST-3 Return Filing "
        public SrvcTaxRetInfo STaxRetRetrieve(SrvcTaxRetInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mCurrentClient.Cust_Id;
            return mITax.STaxRetRetrieve(pInfo);
        }
        /// <summary>
        /// Like the other saves, it sends the caller's Cust_Id as given and stamps only the session
        /// key.
        /// </summary>
        public SrvcTaxRetInfo STaxRetSave(SrvcTaxRetInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mITax.STaxRetSave(pInfo);
        }
        #endregion
    }
}
