/*
 * Builds Payroll report options from a client record and salary data, passing the display flag to
 * the base class and exposing the salary data through a read-only property.
 */
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
    class RoSalary : ReportOptionsBasic
    {
        SalaryInfo mInfo = null;
        
        /// <summary>
        /// Construct Report Parameter
        /// </summary>
        /// <param name="pClientInfo">Cust Info</param>
        public RoSalary(Mst_Cly_Off pClientInfo, SalaryInfo pInfo, bool pDisplayReport)
            : base(pClientInfo, BrileNex.Apps0910.Data.eModules.Payroll, pDisplayReport)
        {
            mInfo = pInfo;
        }
        /// <summary>
        /// Returns the salary data given to the constructor; no setter exists, so it stays fixed
        /// after construction.
        /// </summary>
        public SalaryInfo Info
        {
            get { return mInfo; }
        }
    }
}
