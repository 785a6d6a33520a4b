using BrileNex.eTds0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Archive;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Crypt;
using BrileNex.Apps0910.Reports;
using System.Windows.Forms;
using BrileNex.eTds0910.Library;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Library;
using tattva2.forms;

namespace BrileNex.eTds0910.Reports
{
    /// <summary>
    /// Every Report Options are inherited from BrileNex.Apps0910.Reports.ReportOptionsBasic.
    /// This is somewhat similar to a table record structure.
    /// </summary>
    internal class RoTds_Ret24Q : ReportOptionsBasic
    {
        /// <summary>
        /// Below report fields are totally defined by each product eTDS, ITax etc.
        /// </summary>
        #region - Fields

        private Tds_TxtFvuInfo mTxtFvuInfo = null;
        /// <summary>
        /// Not filled from the constructor's client info; it stays null until ClyAllData is
        /// assigned.
        /// </summary>
        private Mst_Cly_Off mClientAllData = null;

        #endregion - Fields

        /// <summary>
        /// Do not forget to call Base in the constructor. 
        /// Here we are passing the module to identify the information pertains to particular report.
        /// </summary>
        /// <param name="pClientInfo"></param>
        /// <param name="pDisplayReport"></param>
        public RoTds_Ret24Q(Mst_Cly_Off pClientInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.TDS_RET_24Q, pDisplayReport)
        {
        }

        #region - Properties
        /// <summary>
        /// Same property name as the other option classes, and set separately from the base's
        /// client info.
        /// </summary>
        public Mst_Cly_Off ClyAllData
        {
            get { return mClientAllData; }
            set { mClientAllData = value; }
        }

        /// <summary>
        /// Null until assigned; the constructor only passes its arguments to the base.
        /// </summary>
        public Tds_TxtFvuInfo TxtFvuInfo
        {
            get { return mTxtFvuInfo; }
            set { mTxtFvuInfo = value; }
        }
        #endregion - Properties
    }
}
