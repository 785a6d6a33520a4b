using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
    /// <summary>
    /// Report options of the income from other sources, with the minors' incomes clubbed.
    /// </summary>
    class RoIfos : ReportOptionsBasic
    {
        private IfosInfo mInfo = null;
        private MinorInfo mMinorInfo = null;

        public RoIfos(Mst_Cly_Off pClientInfo, IfosInfo pInfo, MinorInfo pMinorInfo, bool pDisplayReport)
            : base(pClientInfo, BrileNex.Apps0910.Data.eModules.IT_RetIfos, pDisplayReport)
        {
            mInfo = pInfo;
            mMinorInfo = pMinorInfo;
        }

        public IfosInfo Info
        {
            get { return mInfo; }
        }

        public MinorInfo MinorInfo
        {
            get { return mMinorInfo; }
        }
    }
}
