using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
    /// <summary>
    /// Report options of the income from house property: self-occupied or let-out properties,
    /// with the minors' incomes clubbed.
    /// </summary>
    class RoHp : ReportOptionsBasic
    {
        private HpInfo mInfo = null;
        private MinorInfo mMinorInfo = null;

        public RoHp(Mst_Cly_Off pClientInfo, eModules pModule, HpInfo pInfo, MinorInfo pMinorInfo, bool pDisplayReport)
            : base(pClientInfo, pModule, pDisplayReport)
        {
            mInfo = pInfo;
            mMinorInfo = pMinorInfo;
        }

        public HpInfo Info
        {
            get { return mInfo; }
        }

        public MinorInfo MinorInfo
        {
            get { return mMinorInfo; }
        }
    }
}
