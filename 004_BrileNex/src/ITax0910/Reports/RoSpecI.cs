/*
 * Holds report options for a module chosen by the caller, carrying a SpecInfo and a MinorInfo next
 * to the client info and display flag handled by the base. The two info objects are exposed
 * read-only, and the constructor also stores a year value passed in by the caller.
 */
using BrileNex.Apps0910.Data;

using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;

namespace BrileNex.ITax0910.Reports
{
    class RoSpecI : ReportOptionsBasic
    {
        private SpecInfo mInfo = null;
        private MinorInfo mMinorInfo = null;

        private int mYearCN = 1;

        public RoSpecI(Mst_Cly_Off pClientInfo, bool pDisplayReport, eModules pModule, SpecInfo pInfo, MinorInfo pMinorInfo,int pYearCN)
            : base(pClientInfo, pModule, pDisplayReport)
        {
            mYearCN = pYearCN;
            mInfo = pInfo;
            mMinorInfo = pMinorInfo;

        }

        public SpecInfo Info
        {
            get { return mInfo; }
        }
        public MinorInfo MinorInfo
        {
            get { return mMinorInfo; }
        }


        public bool HasData
        {
            get
            {
                // Both sources must have data: SpecInfo is checked for the report module, and
                // MinorInfo for the code GetPFixCdByModule returns for that module.
                return (mInfo.HasData(ReportModule) && mMinorInfo.HasData(MinorInfo.GetPFixCdByModule(ReportModule)));
            }
        }
    }
}
