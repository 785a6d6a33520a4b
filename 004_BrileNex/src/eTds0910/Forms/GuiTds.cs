/*
 * Forwards tax-deduction requests from the client side to a remote service object and returns its
 * replies unchanged. The constructor subscribes to the connection's Connected event, and the
 * handler casts the remote object to iSrvcTds and stores it in mTds, which every forwarding method
 * uses. Calls made before Connected has fired therefore reach a null mTds and throw. Before
 * forwarding, most methods write the current session key into the request, and the retrieve
 * methods, plus a few others, also write the selected client's customer id.
 */
using System;
using BrileNex.Apps0910.Forms;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Forms
{
    class GuiTds : iGuiTds
    {
        /// <summary>
        /// Supplies the connection, the session key and the currently selected client; it is set
        /// once in the constructor and never replaced.
        /// </summary>
        private iClientInterface mServices = null;
        /// <summary>
        /// Stays null until Connection_Connected runs; each later Connected event replaces it with
        /// the new remote object.
        /// </summary>
        private iSrvcTds mTds = null;

        public GuiTds(iClientInterface pServices)
        {
            mServices = pServices;
            // The handler must be attached before the connection opens, otherwise mTds is never
            // filled.
            mServices.Connection.Connected += new EventHandler(Connection_Connected);
        }

        void Connection_Connected(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the remote object does not implement
            // iSrvcTds.
            mTds = (iSrvcTds)mServices.Connection.RemoteObject;
        }

        /// <summary>
        /// Read again on every call, so the customer id sent is that of the client selected when
        /// the call is made, not at construction.
        /// </summary>
        Apps0910.Data.iCustDetails CurrentClient { get { return mServices.ITax.CurrentClient; } }

        /// <summary>
        /// Returns null until the connection has been made.
        /// </summary>
        public iSrvcTds SrvTds { get { return mTds; } }

        #region Tds_MstDdctr

        /// <summary>
        /// Overwrites any SessionKey and CustId the caller set on pInfo, and the same object is
        /// then sent to the service.
        /// </summary>
        public Tds_MstDdctrInfo TdsMstDdctrRetrieve(Tds_MstDdctrInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = CurrentClient.Cust_Id;
            return mTds.TdsMstDdctrRetrieve(pInfo);
        }

        /// <summary>
        /// Passes only the id, so this request carries neither session key nor customer id, unlike
        /// the overload above.
        /// </summary>
        public Tds_MstDdctr TdsMstDdctrRetrieve(long pDdctr_Id)
        {
            return mTds.TdsMstDdctrRetrieve(pDdctr_Id);
        }

        /// <summary>
        /// Save and delete stamp the session key only, and CustId keeps whatever value the caller
        /// gave it.
        /// </summary>
        public Tds_MstDdctrInfo TdsMstDdctrSave(Tds_MstDdctrInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsMstDdctrSave(pInfo);
        }

        public Tds_MstDdctrInfo TdsMstDdctrDelete(Tds_MstDdctrInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsMstDdctrDelete(pInfo);
        }

        #endregion

        #region Tds_MstDdctee
        /// <summary>
        /// Retrieves an array of deductees for the criteria in pInfo, with only the session key
        /// added.
        /// </summary>
        public Tds_MstDdctee[] TdsMstDdcteesRetrieve(Tds_MstDdcteesInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsMstDdcteesRetrieve(pInfo);
        }

        public Tds_MstDdctee TdsMstDdcteeRetrieve(Tds_MstDdcteeInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsMstDdcteeRetrieve(pInfo);
        }

        /// <summary>
        /// The bare entity has no SessionKey field, so the key travels alongside it inside a
        /// ReqSsnObj wrapper built here.
        /// </summary>
        public Tds_MstDdctee TdsMstDdcteeSave(Tds_MstDdctee pDdctee)
        {

            return mTds.TdsMstDdcteeSave(new Apps0910.Data.ReqSsnObj<Tds_MstDdctee>(mServices.AccessMgmt.Info.SessionKey, pDdctee));
        }

        /// <summary>
        /// Bulk save of the deductee info object, as opposed to the single-entity save above.
        /// </summary>
        public Tds_MstDdcteeInfo TdsMstDdcteesSave(Tds_MstDdcteeInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsMstDdcteesSave(pInfo);
        }

        public Tds_MstDdcteeInfo TdsMstDdcteeUpdate(Tds_MstDdcteeInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsMstDdcteeUpdate(pInfo);
        }

        public Tds_MstDdcteeInfo TdsMstDdcteeDelete(Tds_MstDdcteeInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsMstDdcteeDelete(pInfo);
        }
        #endregion

        #region Tds_MstBank
        /// <summary>
        /// Bank master requests add the session key only.
        /// </summary>
        public Tds_MstBankInfo TdsMstBankRetrieve(Tds_MstBankInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsMstBankRetrieve(pInfo);
        }
        public Tds_MstBankInfo TdsMstBankSave(Tds_MstBankInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsMstBankSave(pInfo);
        }
        #endregion

        #region Interest Data Entry
        #region Tds_DataInt
        /// <summary>
        /// Retrieve stamps the client's customer id, while the matching save relies on the id
        /// already present in pInfo.
        /// </summary>
        public Tds_DataIntInfo TdsIntNtryRetrieve(Tds_DataIntInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = CurrentClient.Cust_Id;
            return mTds.TdsIntNtryRetrieve(pInfo);
        }

        public Tds_DataIntInfo TdsIntNtrySave(Tds_DataIntInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsIntNtrySave(pInfo);
        }
        #endregion
        #endregion

        #region Data Entry
        #region Tds_DataNtry
        /// <summary>
        /// Same pattern as interest entry: session key plus customer id on retrieve, session key
        /// only on save and update.
        /// </summary>
        public Tds_DataNtryInfo TdsDataNtryRetrieve(Tds_DataNtryInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = CurrentClient.Cust_Id;
            return mTds.TdsDataNtryRetrieve(pInfo);
        }

        public Tds_DataNtryInfo TdsDataNtrySave(Tds_DataNtryInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsDataNtrySave(pInfo);
        }

        public Tds_DataNtryInfo TdsDataNtryUpdate(Tds_DataNtryInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsDataNtryUpdate(pInfo);
        }
        #endregion
        #endregion

        #region Tds_AllDataEntry

        /// <summary>
        /// Combined deductee data retrieve, stamped with session key and customer id before
        /// forwarding.
        /// </summary>
        public Tds_AllDdcteeInfo TdsAllDataRetrieve(Tds_AllDdcteeInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = CurrentClient.Cust_Id;
            return mTds.TdsAllDataRetrieve(pInfo);
        }

        public Tds_AllDdcteeInfo TdsAllDataSave(Tds_AllDdcteeInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsAllDataSave(pInfo);
        }

        #endregion

        #region FVU
        #region Tds_TxtFvu
        /// <summary>
        /// Text FVU retrieve, scoped to the selected client through CustId.
        /// </summary>
        public Tds_TxtFvuInfo Tds_TxtFvuRetrieve(Tds_TxtFvuInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = CurrentClient.Cust_Id;
            return mTds.Tds_TxtFvuRetrieve(pInfo);
        }
        #endregion


        #region Tds_Fvu
        /// <summary>
        /// The FVU save below, like the other saves, does not set CustId.
        /// </summary>
        public Tds_FvuInfo Tds_FvuRetrieve(Tds_FvuInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = CurrentClient.Cust_Id;
            return mTds.Tds_FvuRetrieve(pInfo);
        }

        public Tds_FvuInfo Tds_FvuSave(Tds_FvuInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.Tds_FvuSave(pInfo);
        }
        #endregion
        #endregion

        #region Tds_Challans
        /// <summary>
        /// Challan retrieve is scoped to the current client, while save and update below add only
        /// the session key.
        /// </summary>
        public Tds_ChllnInfo TdsChllnsRetrieve(Tds_ChllnInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = CurrentClient.Cust_Id;
            return mTds.TdsChllnsRetrieve(pInfo);
        }

        public Tds_ChllnInfo TdsChllnsSave(Tds_ChllnInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsChllnsSave(pInfo);
        }

        public Tds_ChllnInfo TdsChllnsUpdate(Tds_ChllnInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsChllnsUpdate(pInfo);
        }
        #endregion

        #region Tds_ChllnDe
        /// <summary>
        /// Challan detail retrieve, stamped the same way as the challan retrieve above.
        /// </summary>
        public Tds_ChllnDeInfo TdsChllnsDeRetrieve(Tds_ChllnDeInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = CurrentClient.Cust_Id;
            return mTds.TdsChllnsDeRetrieve(pInfo);
        }

        public Tds_ChllnDeInfo TdsChllnsDeSave(Tds_ChllnDeInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsChllnsDeSave(pInfo);
        }
        #endregion

        #region Tds_Data_Sal
        /// <summary>
        /// Raw salary entry requests follow the retrieve, save and update stamping pattern of the
        /// data entry section.
        /// </summary>
        public Tds_Data_SalInfo TdsSalNtryRawRetrieve(Tds_Data_SalInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = CurrentClient.Cust_Id;
            return mTds.TdsSalNtryRawRetrieve(pInfo);
        }

        public Tds_Data_SalInfo TdsSalNtryRawSave(Tds_Data_SalInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsSalNtryRawSave(pInfo);
        }

        public Tds_Data_SalInfo TdsSalNtryRawUpdate(Tds_Data_SalInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsSalNtryRawUpdate(pInfo);
        }
        #endregion

        #region Update
        /// <summary>
        /// Update methods in this region stamp only the session key, even where the request type
        /// matches a retrieve that also sets CustId.
        /// </summary>
        public Tds_DataNtryInfo TdsNtryChllnUpdate(Tds_DataNtryInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsNtryChllnUpdate(pInfo);
        }
        public Tds_ChllnInfo TdsChllnsBpUpdate(Tds_ChllnInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsChllnsBpUpdate(pInfo);
        }

        public Tds_DataNtryInfo TdsNtryRawSave(Tds_DataNtryInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mTds.TdsNtryRawSave(pInfo);
        }


        #endregion

        #region DataStatus

        /// <summary>
        /// Reads the customer id through mServices directly, which gives the same value as the
        /// CurrentClient property.
        /// </summary>
        public Tds_DataStatusInfo TdsDataStatus(Tds_DataStatusInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mServices.ITax.CurrentClient.Cust_Id;
            return mTds.TdsDataStatus(pInfo);
        }

        #endregion

        #region Revised Data

        public Tds_ChllnRevInfo TdsRevChllnRetrieve(Tds_ChllnRevInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mServices.ITax.CurrentClient.Cust_Id;
            return mTds.TdsRevChllnRetrieve(pInfo);
        }

        /// <summary>
        /// Unlike the other saves, this one also overwrites CustId with the selected client's id.
        /// </summary>
        public Tds_ChllnRevInfo TdsRevDataSave(Tds_ChllnRevInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mServices.ITax.CurrentClient.Cust_Id;
            return mTds.TdsRevDataSave(pInfo);
        }



        #endregion


        #region Delete
        /// <summary>
        /// The delete stamps both session key and customer id, so the request is always tied to the
        /// selected client.
        /// </summary>
        public Tds_FvuInfo TdsFvuDelete(Tds_FvuInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            pInfo.CustId = mServices.ITax.CurrentClient.Cust_Id;
            return mTds.TdsFvuDelete(pInfo);
        }
        #endregion
    }
}
