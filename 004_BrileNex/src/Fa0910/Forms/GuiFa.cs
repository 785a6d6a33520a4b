/*
 * Acts as the client-side gateway to the remote fixed-asset service (the accounting data screens).
 * Every public method stamps the current session key from access management onto a request object
 * and forwards it to the iSrvcFa proxy. The service's reply is returned unchanged. The proxy field
 * stays null until the shared connection raises Connected, so every call here assumes a connected
 * session. The year-based retrieves also build a fresh request from the year argument and the
 * current client's Cust_Id, while saves and deletes send only what the caller put into the object.
 */
using System;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Fa0910.Data;

namespace BrileNex.Fa0910.Forms
{
    internal class GuiFa : iGuiFa
    {
        #region "** INITIALIZATION **"

        /// <summary>
        /// Shared application services: the source of the connection, the session key and the
        /// current client for every call.
        /// </summary>
        private iClientInterface mServices = null;
        /// <summary>
        /// Remote proxy, null from construction until Connection_Connected runs.
        /// </summary>
        private iSrvcFa mFa = null;

        //-----------------------------
        // constructor needs to be supplied with app services as arg
        public GuiFa(iClientInterface pServices)
        {
            mServices = pServices;
            // The proxy is picked up from the connection event rather than here, so GuiFa can be
            // built before connecting. Each later Connected event replaces mFa with the
            // connection's current RemoteObject.
            mServices.Connection.Connected += Connection_Connected;
        }

        //-------------------------------
        private void Connection_Connected(object sender, EventArgs e)
        {
            // A direct cast, so it throws InvalidCastException if the remote object does not
            // implement iSrvcFa.
            mFa = (iSrvcFa)mServices.Connection.RemoteObject;
        }

        #endregion

        #region "** IGUI **"

        //-------------------------------------
        private iCustDetails CurrentClient
        {
            get
            {
                // Read anew on each access, so the year-based retrieves use whichever client is
                // current at the moment of the call.
                return mServices.ITax.CurrentClient;
            }
        }

        //-------------------------------
        // service proxy
        public iSrvcFa SrvFa
        {
            get
            {
                // Exposes the raw proxy for calls with no wrapper below; it is still null if no
                // connection has been made.
                return mFa;
            }
        }

        #endregion

        #region "** MISC FUNCTIONS **"

        #region FaMstNrrtn

        //Retrieve
        public FaMstNrrtnInfo FaMstNrrtnRetrieve()
        {
            // The request carries only the session key, with no year or client id, unlike the
            // year-based retrieves further down.
            FaMstNrrtnInfo lReq = new FaMstNrrtnInfo();

            lReq.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaMstNrrtnRetrieve(lReq));
        }

        //Save
        public FaMstNrrtnInfo FaMstNrrtnSave(FaMstNrrtnInfo pInfo)
        {

            // The caller's own object is changed: its SessionKey is overwritten before it is sent,
            // and the same instance stays with the caller afterwards.
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaMstNrrtnSave(pInfo));
        }


        #endregion


        #region FaMstGrp

        //Retrieve
        public FaMstGrpInfo FaMstGrpRetrieve()
        {
            FaMstGrpInfo lReq = new FaMstGrpInfo();

            lReq.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaMstGrpRetrieve(lReq));
        }

        //Save
        public FaMstGrpInfo FaMstGrpSave(FaMstGrpInfo pInfo)
        {

            // Save and delete follow one pattern: set the session key on the passed object, then
            // forward it to the service and return the service's reply.
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaMstGrpSave(pInfo));
        }

        //Delete
        public FaMstGrpInfo FaMstGrpDelete(FaMstGrpInfo pInfo)
        {

            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaMstGrpDelete(pInfo));
        }

        #endregion

        #region FaMstAcc

        //Retrieve
        public FaMstAccInfo FaMstAccRetrieve()
        {
            FaMstAccInfo lReq = new FaMstAccInfo();

            lReq.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaMstAccRetrieve(lReq));
        }

        //Save
        public FaMstAccInfo FaMstAccSave(FaMstAccInfo pInfo)
        {

            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaMstAccSave(pInfo));
        }

        //Delete
        public FaMstAccInfo FaMstAccDelete(FaMstAccInfo pInfo)
        {

            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaMstAccDelete(pInfo));
        }

        #endregion

        #region FaMisc

        //Retrieve
        public FaMiscInfo FaMiscRetrieve(int pYearCN)
        {
            // The year argument goes only into the request constructor; how it is used is up to
            // FaMiscInfo and the service.
            FaMiscInfo lReq = new FaMiscInfo(pYearCN);

            lReq.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            // Cust_Id comes from CurrentClient at call time. A retrieve made after switching
            // clients therefore asks for the new client's data.
            lReq.CustId = CurrentClient.Cust_Id;

            return (mFa.FaMiscRetrieve(lReq));
        }

        //Save
        public FaMiscInfo FaMiscSave(FaMiscInfo pInfo)
        {

            // No CustId is set here, so the saved data is tied to whatever CustId the caller's
            // object already holds.
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return (mFa.FaMiscSave(pInfo));

        }

        //Delete
        public FaMiscInfo FaMiscDelete(FaMiscInfo pInfo)
        {

            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaMiscDelete(pInfo));
        }

        #endregion

        #region FaClyGrp

        //Retrieve
        public FaClyGrpInfo FaClyGrpRetrieve(int pYearCN)
        {
            FaClyGrpInfo lReq = new FaClyGrpInfo(pYearCN);

            lReq.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lReq.CustId = CurrentClient.Cust_Id;

            return (mFa.FaClyGrpRetrieve(lReq));
        }

        //Save
        public FaClyGrpInfo FaClyGrpSave(FaClyGrpInfo pInfo)
        {

            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaClyGrpSave(pInfo));
        }

        //Delete
        public FaClyGrpInfo FaClyGrpDelete(FaClyGrpInfo pInfo)
        {

            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaClyGrpDelete(pInfo));
        }

        // Template
        public FaClyGrpInfo FaClyGroupTemplate(FaClyAccOptions pOptions)
        {
            // Templates take an options object rather than an info object. The session key is
            // placed on the options, and the group info built by the service is returned.
            pOptions.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mFa.FaClyGroupTemplate(pOptions);
        }

        #endregion

        #region FaClyAcc

        //Retrieve
        public FaClyAccInfo FaClyAccRetrieve(int pYearCN)
        {
            FaClyAccInfo lReq = new FaClyAccInfo(pYearCN);

            lReq.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            lReq.CustId = CurrentClient.Cust_Id;

            return (mFa.FaClyAccRetrieve(lReq));
        }

        //Save
        public FaClyAccInfo FaClyAccSave(FaClyAccInfo pInfo)
        {

            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaClyAccSave(pInfo));
        }

        //Delete
        public FaClyAccInfo FaClyAccDelete(FaClyAccInfo pInfo)
        {

            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaClyAccDelete(pInfo));
        }

        //QuickSave
        public long FaClyAccQuickSave(FaClyQckAccInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            // Returns the service's long result as is, with no wrapping info object.
            return mFa.FaClyAccQuickSave(pInfo);
        }

        // Template
        public FaClyAccInfo FaClyAccTemplate(FaClyAccOptions pOptions)
        {
            pOptions.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mFa.FaClyAccTemplate(pOptions);
        }

        #endregion

        #region FaTran

        //Retrieve
        public TranInfo FaTranRetrieve(int pYearCN)
        {
            TranInfo lReq = new TranInfo(pYearCN);

            lReq.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            // Transactions follow the same year-plus-client request shape as the other year-based
            // retrieves.
            lReq.CustId = CurrentClient.Cust_Id;

            return (mFa.FaTranRetrieve(lReq));
        }
        //Save
        public TranInfo FaTranSave(TranInfo pInfo)
        {

            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            return (mFa.FaTranSave(pInfo));
        }
        //Delete
        public TranInfo FaTranDelete(TranInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return mFa.FaTranDelete(pInfo);
        }
        //TranRenumber
        public TranInfo FaTranRenumber(TranInfo pInfo)
        {
            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            // Renumbering goes through the same session-key-and-forward path as save and delete.
            // The reply is the service's TranInfo, not the object passed in.
            return mFa.FaTranRenumber(pInfo);
        }

        #endregion

        #region FaDprn

        //Retrieve
        public DprctnInfo FaDprnRetrieve(int pYearCN)
        {
            DprctnInfo lReq = new DprctnInfo(pYearCN);

            lReq.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            // Depreciation retrieve builds its request the same way as the other year-based
            // retrieves: year in the constructor, session key, then the current client's id.
            lReq.CustId = CurrentClient.Cust_Id;

            return (mFa.FaDprnRetrieve(lReq));
        }

        //Save
        public DprctnInfo FaDprnSave(DprctnInfo pInfo)
        {

            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
            return (mFa.FaDprnSave(pInfo));
        }

        //Delete
        public DprctnInfo FaDprnDelete(DprctnInfo pInfo)
        {

            pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;

            // Like the other deletes, the caller chooses what to delete through the contents of
            // pInfo; only the session key is filled in here.
            return (mFa.FaDprnDelete(pInfo));
        }

        #endregion

        #endregion
    }
}
