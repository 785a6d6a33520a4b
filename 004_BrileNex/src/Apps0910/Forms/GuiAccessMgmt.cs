namespace BrileNex.Apps0910.Forms
{
    #region using statements

    using System;
    using BrileNex.Apps0910.Data;
    using log4net;

    #endregion using statements

    /// <summary>
    /// This is the virtual middle class for User Authentication, 
    /// all claims that require the authentication service must only use
    /// an object of this class.
    /// This abstracts the user interface from the underlying client server
    /// technologies completely. 
    /// 
    /// This must hide the protocol of retrieving information from the server to 
    /// check the authentication parameters, it must also hide the results returned
    /// by the authentication process.
    /// Pending a better idea this class has contradictory Layer The class itself
    /// must communicate with the GUI as well as the server due to the requirements
    /// above. However other than the authentication calls the class must not have
    /// any awareness of the GUI.
    /// The GUI supplies events to be triggered, which will then pick up the 
    /// information passed to them as properties.
    /// </summary>
    internal class GuiAccessMgmt : iGuiAccessMgmt
    {
        /// <summary>
        /// Services provided by the application.
        /// </summary>
        private iClientInterface mServices = null;

        /// <summary>
        /// An instance of the logger.
        /// </summary>
        private ILog sLogger = LogManager.GetLogger(typeof(GuiAccessMgmt));

        /// <summary>
        /// Access Management Instance.
        /// </summary>
        private iSrvAccessMgmt mAccessMgmt = null;

        /// <summary>
        /// This is the constructor for the class
        /// initialises the object and the current instance.
        /// </summary>
        public GuiAccessMgmt(iClientInterface pServices)
        {
            mServices = pServices;

            // Subscribing here is the only way mAccessMgmt gets set, so every call below depends
            // on a Connected event having fired first.
            mServices.Connection.Connected += new EventHandler(Connection_Connected);
        }

        /// <summary>
        /// The connected event fires when the connection to the server is made.
        /// So after connection we must retrieve the 
        /// remoting object that services this call.
        /// </summary>
        void Connection_Connected(object sender, EventArgs e)
        {
            // The remote object is re-fetched on every connect, so a reconnect replaces the
            // previous proxy.
            mAccessMgmt = (iSrvAccessMgmt)mServices.Connection.RemoteObject;
        }

        /// <summary>
        /// This is the Access Management Object to be used by the client,
        /// it is the only way clients can be passed login information.
        /// </summary>
        public iSrvAccessMgmt AccessMgmt
        {
            get
            {
                if (mServices.Connection.ServerIsConnected == false)
                {
                    // Connects on demand, but the returned reference stays null unless the
                    // Connected event has set it.
                    mServices.Connection.ConnectToServer();
                }
                return mAccessMgmt;
            }
        }

        #region iGuiAccesstMgmt Member

        private LoginInfo mInfo = null;
        public LoginInfo Info
        {
            get
            {
                return mInfo;
            }
        }

        public bool IsLoggedIn
        {
            get
            {
                // Login state is defined only by mInfo being non-null; a failed Login and any
                // Logout reset it.
                return mInfo != null;
            }
        }

        /// <summary>
        /// Login Success Event.
        /// </summary>
        public event EventHandler LoginSuccess;

        /// <summary>
        /// Used where the Client will make a login call
        /// the information will be returned in the 
        /// given event handlers.
        /// </summary>
        public void Login(string pUsr, string pPwd)
        {
            // establish the connection if it is not already made
            if (mServices.Connection.ServerIsConnected == false)
            {
                mServices.Connection.ConnectToServer();
            }

            // call the login service if connected
            if (mServices.Connection.ServerIsConnected)
            {
                // If connecting did not succeed, Login returns without throwing or raising
                // LoginSuccess, so callers must check IsLoggedIn afterwards.
                try
                {
                    // make the authentication call.
                    mInfo = mAccessMgmt.Login(new ReqUserMgmt(pUsr, pPwd)).Info;
                    
                    // fire the login success event
                    if (LoginSuccess != null) LoginSuccess(this, new EventArgs());
                }
                catch (ServerStatusException) { throw; }
                catch (ClientCountExceededException) { throw; }
                catch (AuthenticationException) { throw; }
                catch (Exception ex)
                {
                    // Server status, client count and authentication errors pass through
                    // unchanged; anything else, including an exception from a LoginSuccess
                    // handler, is logged, undoes the login and is rethrown as a connection
                    // failure.
                    sLogger.Error("Authentication Error: " + ex.Message, ex);
                    mInfo = null;
                    throw new ServerConnectionFailureException(ex);
                }
            }
        }

        public void Logout()
        {
            try
            {
                // Needs a prior login, since mInfo is dereferenced; the finally block clears the
                // local session even when the server call throws, and the exception still
                // propagates.
                mAccessMgmt.Logout(new ReqSsnKey(mInfo.SessionKey));
            }
            finally
            {
                mInfo = null;
            }
        }

        public void UnlockModule()
        {
            mAccessMgmt.UnlockModules(mInfo.SessionKey);
        }

        public bool LockModule(params eModules[] pModules)
        {
            // -1 is sent as the customer id when no client is selected.
            long lCustId = mServices.ITax.CurrentClient != null ? mServices.ITax.CurrentClient.Cust_Id : -1;

            return LockModule(lCustId, pModules);
        }

        public bool LockModule(long pCustId, eModules[] pModules)
        {
            bool lRetVal = true;
            try
            {
                // LockedModules is updated only after the server accepts the lock, so a failure
                // keeps the previous list. Errors, including calling this while logged out, are
                // shown to the user and reported as false rather than thrown.
                mAccessMgmt.LockModule(mInfo.SessionKey, pCustId, pModules);
                mInfo.LockedModules = pModules;
            }
            catch (Exception ex)
            {
                mServices.DisplayException(ex);
                lRetVal = false;
            }
            return lRetVal;
        }

        #region ServerAdmin
        /// <summary>
        /// Staff Retriev.
        /// </summary>
        public ResUserMgmt StaffRetrieve()
        {
            return mAccessMgmt.StaffRetrieve(new ReqUserMgmt(mInfo.SessionKey));
        }

        /// <summary>
        /// Staff Save.
        /// </summary>
        public void StaffSave(ReqUserMgmt lInfo)
        {
            // Overwrites any session key already in the caller's request object with the current
            // one.
            lInfo.SessionKey = mInfo.SessionKey;
            mAccessMgmt.StaffSave(lInfo);
        }

        /// <summary>
        /// Staff Delete.
        /// </summary>
        public void StaffDelete(ReqUserMgmt lInfo)
        {
            lInfo.SessionKey = mInfo.SessionKey;
            mAccessMgmt.StaffDelete(lInfo);
        }

        /// <summary>
        /// Retrieve Session.
        /// </summary>
        public SessionInfo SessionRetrieve(SessionInfo pInfo)
        {
            // The caller's object is passed as is; no session key is added here, unlike the staff
            // calls.
            return mAccessMgmt.SessionRetrieve(pInfo);
        }

        /// <summary>
        /// Session Delete.
        /// </summary>
        public SessionInfo SessionDelete(SsnDelOptions pOptions)
        {
            return mAccessMgmt.SessionDelete(pOptions);
        }

        /// <summary>
        /// Kill My Sessions.
        /// </summary>
        public void KillMySessions()
        {
            // Needs a prior login, since mInfo is dereferenced.
            mAccessMgmt.KillMySessions(mInfo.SessionKey);
        }
        #endregion ServerAdmin

        #endregion iGuiAccesstMgmt
    }
}
