/*
 * Option holders for Form 16 reports. RoTdsF16 carries the salary data, deductee id and month for
 * a single report. RoTdsF16_Combine carries the list of files that Rep_TdsF16_Combine merges in
 * order.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using abstraction.reporting;
using tattva2.forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Reports;

using iTax0910 = BrileNex.ITax0910;
using Apps0910 = BrileNex.Apps0910;
using eTds0910 = BrileNex.eTds0910;

namespace BrileNex.eTds0910.Reports
{
    /// <summary>
    /// Options for one Form 16 report, registered under the Tds_16 module.
    /// </summary>
    class RoTdsF16 : Apps0910.Reports.ReportOptionsBasic
    {
        private eTds0910.Data.Tds_Data_SalInfo mTdsSalInfo = null;
        /// <summary>
        /// Deductee id given to the constructor; no member shown here exposes it.
        /// </summary>
        private long mDdctee = 0;

        /// <summary>
        /// Month selection, shown in the options grid through F16_Mnth.
        /// </summary>
        private int mF16_Mnth = 0;

        /// <summary>
        /// Set only through ClyAllData; the constructor leaves it null.
        /// </summary>
        private Mst_Cly_Off mClyAllData = null;

        public RoTdsF16(Mst_Cly_Off pClientInfo, long pDdctee, Tds_Data_SalInfo pTdsSalInfo, bool pDisplayReport)
            : base(pClientInfo, Apps0910.Data.eModules.Tds_16, pDisplayReport)
        {
            mTdsSalInfo = pTdsSalInfo;
            mDdctee = pDdctee;
        }

        /// <summary>
        /// Browsable(true) keeps the property visible in a property grid, and the ComboBoxAttribute
        /// settings control how it is edited there.
        /// </summary>
        [Browsable(true)]
        [ComboBoxAttribute(ControlUpdate = ControlUpdateMode.Never)]
        public int F16_Mnth
        {
            get { return mF16_Mnth; }
            set { mF16_Mnth = value; }
        }

        public iTax0910.Data.Mst_Cly_Off ClyAllData
        {
            get { return mClyAllData; }
            set { mClyAllData = value; }
        }

        public BrileNex.eTds0910.Data.Tds_Data_SalInfo TdsSalInfo
        {
            get { return mTdsSalInfo; }
            set { mTdsSalInfo = value; }
        }

    }

    /// <summary>
    /// Options for merging report files, registered under the Tds_F24Q_F16B module.
    /// </summary>
    class RoTdsF16_Combine : Apps0910.Reports.ReportOptionsBasic
    {
        private List<string> mFileNames = null;

        /// <summary>
        /// The client record comes from pClient.ITax.CurrentClient rather than being passed in.
        /// </summary>
        public RoTdsF16_Combine(Apps0910.Forms.iClientInterface pClient, List<string> pFileNames, bool pDisplayReport)
            : base(pClient.ITax.CurrentClient, Apps0910.Data.eModules.Tds_F24Q_F16B, pDisplayReport)
        {
            // The list reference is stored as given, so later changes by the caller show up in
            // FileNames.
            mFileNames = pFileNames;
        }

        public List<string> FileNames
        {
            get { return mFileNames; }
            set { mFileNames = value; }
        }

    }

}
