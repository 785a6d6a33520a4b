/*
 * Holds the options for printing a single TDS challan. The constructor stores the challan under
 * the RTdsChallanPrint module and exposes it read-only. ClientAllData stays null until a caller
 * sets it.
 */
#region Using
using System;

using System.Windows.Forms;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Reports;

using BrileNex.ITax0910.Data;

using BrileNex.eTds0910.Data;
#endregion

namespace BrileNex.eTds0910.Reports
{
    class RoTdsChllnPrynt : ReportOptionsBasic
    {
        private Tds_Challan mChallan = null;

        private Mst_Cly_Off mClientAllData = null;

        public RoTdsChllnPrynt(Mst_Cly_Off pClientInfo, Tds_Challan pChallan, Boolean pDisplayReport)
            : base(pClientInfo, eModules.RTdsChallanPrint, pDisplayReport)
        {
            this.mChallan = pChallan;
        }

        public Tds_Challan Challan
        {
            get { return this.mChallan; }
        }

        public Mst_Cly_Off ClientAllData
        {
            get { return this.mClientAllData; }
            set { this.mClientAllData = value; }
        }

    }
}
