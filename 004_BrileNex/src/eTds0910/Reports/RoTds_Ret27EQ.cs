/*
 * Holds the options for the 27EQ TDS return report: the base constructor receives the client,
 * module TDS_RET27EQ and the display flag, while ClyAllData and TxtFvuInfo are plain properties
 * that callers set after construction, the same shape as RoTds_Ret26Q.
 */
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Reports;

using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;

using log4net;

using abstraction.reporting;

namespace BrileNex.eTds0910.Reports {
internal class RoTds_Ret27EQ : BrileNex.Apps0910.Reports.ReportOptionsBasic {
    private Tds_TxtFvuInfo mTxtFvuInfo = null;
    private Mst_Cly_Off mClientAllData = null;

    public RoTds_Ret27EQ( Mst_Cly_Off pClientInfo, bool pDisplayReport ) :
        base(pClientInfo, eModules.TDS_RET27EQ, pDisplayReport) {}

    public Mst_Cly_Off ClyAllData {
        get { return mClientAllData; }
        set { mClientAllData = value; }
    }

    public Tds_TxtFvuInfo TxtFvuInfo {
        get { return mTxtFvuInfo; }
        set { mTxtFvuInfo = value; }
    }
}
}
