/*
 * Holds the choices and data for the refund register: sort order and scope, the filter values used
 * in group mode, the entry mode that decides which refunds are listed, the final values, and the
 * per-client misc records. RepRefndReg reads ClientGroupHelper, FnlVals and ClyMiscs while
 * building its content. Only property setters fill these, so they are supplied after construction.
 */
namespace BrileNex.ITax0910.Reports
{
    using Apps0910.Forms;
    using Apps0910.Reports;
    using ITax0910.Data;

    /// <summary>
    /// Represents a Refund Register Report Options
    /// </summary>
    class RoRefundList : ReportOptionsBasic
    {
        /// <summary>
        /// Held only to be handed back through ClientInterfce; the constructor sets it.
        /// </summary>
        private iClientInterface mClientInterface = null;
        private ClientGroupHelper mClientGroupHelper = null;

        /// <summary>
        /// The defaults give client-code order over all offices and list only clients whose refund
        /// is entered, meaning a non-zero receivable.
        /// </summary>
        private eMisMainOrder mIRL_Order = eMisMainOrder.eClientCode;
        private eMisAllPartic mIRL_ClyGrp = eMisAllPartic.eAllOffices;
        private string mValAoCd = string.Empty;
        private string mValStatus = string.Empty;
        private string mValWard = string.Empty;
        /// <summary>
        /// -1 marks that no group or client has been chosen. These ids are read only in eFromGroup
        /// mode with the matching order.
        /// </summary>
        private long mValGroupId = -1;
        private long mClientId = -1;

        private eMisRefundEntries mIRL_Entry = eMisRefundEntries.eRefundEntered;

        /// <summary>
        /// Stays null until set; unlike ClyMiscs, it has no empty default.
        /// </summary>
        private Anx_Fnl_Vals[] mFnlVals = null;
        private Mst_Cly_Misc[] mClyMiscs = new Mst_Cly_Misc[] { };

        /// <summary>
        /// Constructor
        /// </summary>
        public RoRefundList(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport) : 
            base(pClientInfo, Apps0910.Data.eModules.RefundRegister, pDisplayReport) 
        {
            mClientInterface = pClientInterface;
        }

        #region Public Properties

        public iClientInterface ClientInterfce
        {
            get { return mClientInterface; }
        }

        /// <summary>
        /// Browsable(true) shows the property in a property grid. If the base has a member of the
        /// same name, new hides it, so code typed as ReportOptionsBasic reaches the base member
        /// instead.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new eMisMainOrder IRL_Order
        {
            get { return mIRL_Order; }
            set { mIRL_Order = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public new eMisAllPartic IRL_ClyGrp
        { 
            get { return mIRL_ClyGrp; } 
            set { mIRL_ClyGrp = value; } 
        }

        public string ValAoCd
        {
            get { return mValAoCd; }
            set { mValAoCd = value; }
        }

        public string ValStatus
        {
            get { return mValStatus; }
            set { mValStatus = value; }
        }

        public string ValWard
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

        
        [System.ComponentModel.Browsable(true)]
        public new eMisRefundEntries IRL_Entry
        { 
            get { return mIRL_Entry; } 
            set { mIRL_Entry = value; } 
        }

        public Anx_Fnl_Vals[] FnlVals
        {
            get { return mFnlVals; }
            set { mFnlVals = value; }
        }

        /// <summary>
        /// Browsable(false) keeps the helper out of the property grid.
        /// </summary>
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
        /// Scans ClyMiscs linearly and keeps the last record whose Cust_Id matches. It returns null
        /// when none matches or the array is empty.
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
        #endregion
    }
}
