/*
 * Holds report options for the FBTax module. It keeps the FbtInfo passed to the constructor,
 * exposed read-only, plus a separate full client record that callers set afterwards.
 */
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Reports
{
    #region"Common reports"
    internal class RoFBTax : ReportOptionsBasic
    {
        private FbtInfo mInfo = null;

        /// <summary>
        /// Starts null and is filled only through ClientAllData, apart from the client handed to
        /// the base constructor.
        /// </summary>
        private Mst_Cly_Off mClientAllData = null;

        public RoFBTax(Mst_Cly_Off pClientInfo, FbtInfo pInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.FBTax, pDisplayReport)
        {
            mInfo = pInfo;
        }
        public FbtInfo Info
        {
            get { return mInfo; }
        }
        public Mst_Cly_Off ClientAllData
        {
            get { return mClientAllData; }
            set { mClientAllData = value; }
        }
    }
    #endregion
}
