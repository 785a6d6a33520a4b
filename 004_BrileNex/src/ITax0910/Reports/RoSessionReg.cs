/*
 * Holds the inputs for the session register report: the client interface, the session info and
 * collection, and the delete options whose filter dates it exposes as strings. It also holds a
 * sort order that defaults to file number. Only the order can change after the constructor sets
 * everything else.
 */
using System;

namespace BrileNex.ITax0910.Reports
{
    using Apps0910;
    using Apps0910.Data;
    using Apps0910.Forms;
    using Apps0910.Library;
    using Apps0910.Reports;
    using ITax0910.Data;

    class RoSessionReg : ReportOptionsBasic
    {
        private iClientInterface mClient = null;
        private SessionInfo mSsnInfo = null;
        private SessionColl mSsnColl = null;
        private SsnDelOptions mOptions = null;

        private eFileUsrOrder mTSR_Order = eFileUsrOrder.eFileNumber;

        #region Constructor

        /// <summary>
        /// Constructs an Index for Session Register Reports.
        /// </summary>
        public RoSessionReg(iClientInterface pClient, bool pDisplayReport, SessionInfo pSsnInfo, SessionColl pSsnColl,
            SsnDelOptions pOptions)
            : base(pClient.ITax.CurrentClient, eModules.SessionReg, pDisplayReport)
        {
            // The base call has already taken pClient.ITax.CurrentClient as the report's client;
            // the remaining arguments are kept for the report to read.
            mClient = pClient;
            mSsnInfo = pSsnInfo;
            mSsnColl = pSsnColl;
            mOptions = pOptions;
        }

        #endregion

        public iClientInterface ClientInterface
        {
            get { return mClient; }
        }

        public eFileUsrOrder TSR_Order
        {
            get { return mTSR_Order; }
            set { mTSR_Order = value; }
        }

        public SessionInfo SessnInfo
        {
            get { return mSsnInfo; }
        }

        public SessionColl SessnColl
        {
            get { return mSsnColl; }
        }

        public SsnDelOptions SsnOptions 
        {
            get { return mOptions; }
        }

        public string SsnFromDate_Str
        {
            // Uses mFilterFromDate as a tick count for the DateTime(long) constructor, then
            // formats it with UtilsDate.DateToString. SsnToDate_Str does the same for the end
            // date.
            get { return UtilsDate.DateToString(new DateTime(mOptions.mFilterFromDate)); }
        }

        public string SsnToDate_Str
        {
            get { return UtilsDate.DateToString(new DateTime(mOptions.mFilterToDate)); }
        }
    }
}
