/*
 * Carries the options and data for the return filing register: order and scope, the AO code,
 * status and ward filter values, the entry, due-date and identifier-field choices, and arrays of
 * misc and return records per client. RepRetFylgReg reads these through the RFR_ and Val
 * properties and finds each client's records with GetClyMisc and GetClyRet. Both arrays start
 * empty rather than null, so a lookup before they are set returns null instead of failing on the
 * scan.
 */
namespace BrileNex.ITax0910.Reports
{
    using Apps0910.Forms;
    using Apps0910.Reports;
    using ITax0910.Data;

    class RoRetFylgReg : ReportOptionsBasic
    {
        private iClientInterface mClientInterface = null;
        private ClientGroupHelper mClientGroupHelper = null;
        /// <summary>
        /// The defaults list every client of all offices in client-code order.
        /// </summary>
        private eMisMainOrder mOrder = eMisMainOrder.eClientCode;
        private eMisAllPartic mClyGrp = eMisAllPartic.eAllOffices;

        private string mValAoCd = string.Empty;
        private string mValStatus = string.Empty;
        private string mValWard = string.Empty;
        /// <summary>
        /// -1 stands for no group or client selected.
        /// </summary>
        private long mValGroupId = -1;
        private long mClientId = -1;

        /// <summary>
        /// The defaults pass every client through both the filed/not-filed and due-date filters and
        /// show PAN numbers.
        /// </summary>
        private eMisRetEntries mEntry = eMisRetEntries.eAll;
        private eMisRetDate mDate = eMisRetDate.eAll;
        private eMisRetDateField mField = eMisRetDateField.eDateOfRet;

        private Mst_Cly_Misc[] mClyMiscs = new Mst_Cly_Misc[] { };
        private Mst_Cly_Ret[] mClyRets = new Mst_Cly_Ret[] { };

        public RoRetFylgReg(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport) :
            base(pClientInfo, Apps0910.Data.eModules.RetFilingReg, pDisplayReport)
        {
            mClientInterface = pClientInterface;
        }

        #region Public Properties

        public iClientInterface ClientInterfce
        {
            get { return mClientInterface; }
        }

        [System.ComponentModel.Browsable(true)]
        public new eMisMainOrder RFR_Order
        {
            get { return mOrder; }
            set { mOrder = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public new eMisAllPartic RFR_ClyGrp
        {
            get { return mClyGrp; }
            set { mClyGrp = value; }
        }

        /// <summary>
        /// RFR_AoCd, RFR_Stat and RFR_Ward hold the same kind of filter values as ValAoCd,
        /// ValStatus and ValWard in the refund options, under report-specific names.
        /// </summary>
        public string RFR_AoCd
        {
            get { return mValAoCd; }
            set { mValAoCd = value; }
        }

        public string RFR_Stat
        {
            get { return mValStatus; }
            set { mValStatus = value; }
        }

        public string RFR_Ward
        {
            get { return mValWard; }
            set { mValWard = value; }
        }

        public long ValGroupId
        {
            get { return mValGroupId; }
            set { mValGroupId = value; }
        }

        public long ValClientId
        {
            get { return mClientId; }
            set { mClientId = value; }
        }

        
        /// <summary>
        /// Browsable(true) shows these choices in a property grid, and the new modifier hides any
        /// same-named base member.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new eMisRetEntries RFR_Entry
        {
            get { return mEntry; }
            set { mEntry = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public new eMisRetDate RFR_RDate
        {
            get { return mDate; }
            set { mDate = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public new eMisRetDateField RFR_Field
        {
            get { return mField; }
            set { mField = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public new ClientGroupHelper ClientGroupHelper
        {
            set { mClientGroupHelper = value; }
            get { return mClientGroupHelper; }
        }


        public Mst_Cly_Misc[] ClyMiscs
        {
            get { return mClyMiscs; }
            set { mClyMiscs = value; }
        }

        /// <summary>
        /// Returns the last misc record whose customer id matches, or null if none does.
        /// </summary>
        public Mst_Cly_Misc GetClyMisc(long pCustId)
        {
            Mst_Cly_Misc result = null;
            foreach (Mst_Cly_Misc item in mClyMiscs)
            {
                if (item.Cust_Id == pCustId)
                {
                    result = item;
                }
            }
            return result;
        }

        public Mst_Cly_Ret[] ClyRets
        {
            get { return mClyRets; }
            set { mClyRets = value; }
        }

        /// <summary>
        /// Runs the same last-match scan over the return records. RepRetFylgReg reads A_DueDt_Str
        /// from the result in its due-date filter.
        /// </summary>
        public Mst_Cly_Ret GetClyRet(long pCustId)
        {
            Mst_Cly_Ret result = null;
            foreach (Mst_Cly_Ret item in mClyRets)
            {
                if (item.Cust_Id == pCustId)
                {
                    result = item;
                }
            }
            return result;
        }

        #endregion
    }
}
