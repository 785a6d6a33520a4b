/*
 * Options object for a single-deductee report under module eTds_F16a_EmplyChlln. It keeps the
 * deductee id and entry data given to the constructor, plus a month and company data that are set
 * later.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.eTds0910.Data;
using BrileNex.ITax0910.Data;

namespace BrileNex.eTds0910.Reports
{
    class RoTdsF16a : ReportOptionsBasic
    {
        #region Private Data
        private Tds_DataNtryInfo mTdsDataInfo = null;
        private Int64 mDdctee = 0;
        /// <summary>
        /// Zero until set through F16a_Mnth.
        /// </summary>
        private Int32 mF16a_Mnth = 0;

        /// <summary>
        /// Not set by the constructor; stays null until ClyAllData is assigned.
        /// </summary>
        private Mst_Cly_Off mClyAllData = null;
        #endregion

        #region Constructors
        public RoTdsF16a(Mst_Cly_Off pClientInfo, Int64 pDdctee, Tds_DataNtryInfo pTdsDataInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.eTds_F16a_EmplyChlln, pDisplayReport)
        {
            this.mTdsDataInfo = pTdsDataInfo;
            this.mDdctee = pDdctee;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Exposed to the options form as a combo box that is never refreshed from the control.
        /// </summary>
        [Browsable(true)]
        [ComboBox(ControlUpdate = ControlUpdateMode.Never)]
        public Int32 F16a_Mnth
        {
            get { return this.mF16a_Mnth; }
            set { this.mF16a_Mnth = value; }
        }

        public Mst_Cly_Off ClyAllData
        {
            get { return this.mClyAllData; }
            set { this.mClyAllData = value; }
        }

        public Tds_DataNtryInfo TdsDataInfo
        {
            get { return this.mTdsDataInfo; }
            set { mTdsDataInfo = value; }
        }
        #endregion
    }
}
