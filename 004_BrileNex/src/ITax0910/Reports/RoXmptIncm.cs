/*
 * Bundles client information with exempt-income data for the exempt-income module, and also
 * carries an array of final values that callers set after construction.
 */
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Exceptions;


using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
    internal class RoXmptIncm : ReportOptionsBasic
    {
        XmptIncmInfo mInfo = null;
        Anx_Fnl_Vals[] mFnlVals = null;

        public RoXmptIncm(Mst_Cly_Off pClientInfo, XmptIncmInfo pInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.XmptIncm, pDisplayReport)
        {
            mInfo = pInfo;
        }

        public XmptIncmInfo Info { get { return mInfo; } }
        /// <summary>
        /// Starts as null and the constructor never sets it, so readers get null until a caller
        /// assigns it.
        /// </summary>
        public Anx_Fnl_Vals[] FnlVals
        {
            get { return mFnlVals; }
            set { mFnlVals = value; }
        }
    }
}
