using System.ComponentModel;
using BrileNex.eTds0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Archive;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Crypt;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using System.Windows.Forms;
using BrileNex.eTds0910.Library;
using tattva2.forms;

namespace BrileNex.eTds0910.Reports
{
    /// <summary>
    /// Every Report Options are inherited from BrileNex.Apps0910.Reports.ReportOptionsBasic.
    /// This is somewhat similar to a table record structure.
    /// </summary>
    internal class RoTds_Ledger : ReportOptionsBasic
    {
        /// <summary>
        /// Below report fields are totally defined by each product eTDS, ITax etc.
        /// </summary>
        #region - Fields

        private iClientInterface mClientInterface = null;

        /// <summary>
        /// Must be set before Rep_TdsLedger is built; its constructor reads TdsNtrys from here.
        /// </summary>
        private Tds_DataNtryInfo mTdsDataInfo = null;
        /// <summary>
        /// 0 selects the whole financial year; 1 to 12 select that month.
        /// </summary>
        private int mLDG_Mnth = 0;
        private eRepAllPartic mLDG_DdeeSectn = eRepAllPartic.All;
        /// <summary>
        /// -1 by default; it is only read when LDG_DdeeSectn is Partic.
        /// </summary>
        private long mLDG_Ddee_Id = -1;

        private Mst_Cly_Off mClyAllData = null;

        #endregion - Fields

        /// <summary>
        /// Do not forget to call Base in the constructor. 
        /// Here we are passing the module to identify the information pertains to particular report.
        /// </summary>
        /// <param name="pClientInterface"></param>
        /// <param name="pClientInfo"></param>
        /// <param name="pDisplayReport"></param>
        public RoTds_Ledger(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.TDS_LEDGER, pDisplayReport)
        {
            this.mClientInterface = pClientInterface;
        }

        #region - Properties
        [Browsable(true), tattva2.forms.ComboBox( ControlUpdate=ControlUpdateMode.Never)]
        public int LDG_Mnth
        {
            get { return mLDG_Mnth; }
            set { mLDG_Mnth = value; }
        }

        [Browsable(true)]
        public eRepAllPartic LDG_DdeeSectn
        {
            get { return mLDG_DdeeSectn; }
            set { mLDG_DdeeSectn = value; }
        }

        public long LDG_Ddee_Id
        {
            get { return mLDG_Ddee_Id; }
            set { mLDG_Ddee_Id = value; }
        }

        /// <summary>
        /// Must be set before the report runs, since DefineLogic reads FullName from it.
        /// </summary>
        public Mst_Cly_Off ClyAllData
        {
            get { return mClyAllData; }
            set { mClyAllData = value; }
        }

        public Tds_DataNtryInfo TdsDataInfo
        {
            get { return mTdsDataInfo; }
            set { mTdsDataInfo = value; }
        }
        #endregion - Properties
    }
}
