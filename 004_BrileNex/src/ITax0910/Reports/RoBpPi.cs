/*
 * Holds the options for the presumptive income report: it passes the client info, the fixed module
 * AnxKBp and the display flag to the base, and exposes the supplied PiInfo through Info for
 * RepBpPrsmIncm to read.
 */
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;

using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
    class RoBpPi : ReportOptionsBasic
    {
        private PiInfo mInfo = null;
        public RoBpPi(Mst_Cly_Off pClientInfo, PiInfo pInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.AnxKBp, pDisplayReport)
        {
            mInfo = pInfo;
        }

        public PiInfo Info
        {
            get { return mInfo; }
        }


    }
}
