/*
 * Report options for the BPSrc module, carrying the BpInfo and MinorInfo given at construction
 * plus an Anx_Fnl_Vals array that callers assign later through FnlVals.
 */
namespace BrileNex.ITax0910.Reports
{
    using abstraction.reporting;
    using BrileNex.Apps0910.Library;
    using BrileNex.Apps0910.Data;
    using BrileNex.Apps0910.Reports;
    using BrileNex.ITax0910.Data;
    using BrileNex.ITax0910.Library;

    #region ::   Report Options   ::

    internal class RoBp : ReportOptionsBasic
    {
        #region Fields

        private BpInfo mInfo = null;
        private MinorInfo mMinorInfo = null;
        /// <summary>
        /// Stays null until assigned through FnlVals, since the constructor does not set it.
        /// </summary>
        private Anx_Fnl_Vals[] mFnlVals = null;

        #endregion Fields

        #region Constructors

        public RoBp(Mst_Cly_Off pClientInfo, BpInfo pInfo, MinorInfo pMinorInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.BPSrc, pDisplayReport)
        {
            this.mInfo = pInfo;
            this.mMinorInfo = pMinorInfo;
        }

        #endregion Constructors

        #region Properties

        public BpInfo Info
        {
            get { return mInfo; }
        }

        public MinorInfo MinorInfo
        {
            get { return mMinorInfo; }
        }

        public Anx_Fnl_Vals[] FnlVals
        {
            get { return mFnlVals; }
            set { mFnlVals = value; }
        }

        #endregion Properties
    }

    #endregion ::   Report Options   ::
}
