/*
 * Holds the user's choices and data for the pending bill register: company counter, order, group
 * and client choice, serial filter and date range. It also carries the bills, adjustments and
 * client/group helper that RepPndgBylReg reads. The constructor copies the billing companies from
 * the given BillInfo. The string date properties convert to and from the DateTime fields through
 * UtilsDate. Calculated_DtTo supplies the exclusive end date the report compares bill dates
 * against.
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Library;
using BrileNex.eTds0910.Library;
using System.ComponentModel;
using tattva2.forms;

namespace BrileNex.Billg0910.Reports
{
    //-------------------------------------------------------------------
    internal class RoPndgReg : ReportOptionsBasic
    {
        internal iClientInterface mClientInterface = null;
        private MstBylCoCol mBylCoCol = new MstBylCoCol();
        private BillInfo mBillInfo = null;
        private AdjInfo mAdjustments = null;
        private ClientGroupHelper mClientGroupHelper = null;

        /// <summary>
        /// The report treats -1 as the first company in BylCoColl; any other value is used as a
        /// company counter.
        /// </summary>
        private long mCoCtr = 0;
        private eRepBillOrder mBlPR_Order = eRepBillOrder.Client;
        private eRepAllPartic mBlPR_ClyGrp = eRepAllPartic.All;
        /// <summary>
        /// In Group order with Partic selection, -1 means no group filter, so only the sort by
        /// group code applies.
        /// </summary>
        private long mGroupId = -1;
        /// <summary>
        /// The report uses this with clients[...] only in Partic mode with Client order.
        /// </summary>
        private long mClientId = -1;
        private eRepAllPartic mSrl_AllPartic = eRepAllPartic.All;
        /// <summary>
        /// The report treats the exact string "All" as no serial filter and any other value as a
        /// serial code to match.
        /// </summary>
        private string mSrl_Code = string.Empty;
        private DateTime mDateFrom = new DateTime(2009, 4, 1);
        /// <summary>
        /// The default range runs from a fixed start date to 31 March of ConstantsYears.EYr.
        /// </summary>
        private DateTime mDateTo = new DateTime(ConstantsYears.EYr, 3, 31);
        //-------------------------------------------------------------------
        public RoPndgReg(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport, BillInfo pBillInfo)
            : base(pClientInfo, eModules.Billing, pDisplayReport)
        {
            mClientInterface = pClientInterface;
            mBillInfo = pBillInfo;
            // pBillInfo is dereferenced here, so it must not be null.
            mBylCoCol.AddRange(mBillInfo.MasterBillCo);
        }
        //-------------------------------------------------------------------
        public iClientInterface BillClient { get { return mClientInterface; } }
        [Browsable(false)]
        public MstBylCoCol BylCoColl { get { return mBylCoCol; } }
        [ComboBox(ControlUpdate = System.Windows.Forms.ControlUpdateMode.Never)]
        [System.ComponentModel.Browsable(true)]
        public long BlPR_CoCtr
        {
            get { return mCoCtr; }
            set { mCoCtr = value; }
        }
        [Browsable(true)]
        public eRepBillOrder BlPR_Order
        {
            get { return mBlPR_Order; }
            set { mBlPR_Order = value; }
        }
        [Browsable(true)]
        public eRepAllPartic BlPR_ClyGrp
        {
            get { return mBlPR_ClyGrp; }
            set { mBlPR_ClyGrp = value; }
        }
        [ComboBox]
        public long BlPR_GroupId
        {
            get { return mGroupId; }
            set { mGroupId = value; }
        }
        public long ClientId
        {
            get { return mClientId; }
            set { mClientId = value; }
        }
        [Browsable(true)]
        public eRepAllPartic BlPR_Srl
        {
            get { return mSrl_AllPartic; }
            set { mSrl_AllPartic = value; }
        }
        public string Srl_Code
        {
            get { return mSrl_Code; }
            set { mSrl_Code = value; }
        }
        public DateTime DateFrom
        {
            get { return mDateFrom; }
            set { mDateFrom = value; }
        }
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string BlPR_DtFrom_Str
        {
            get { return UtilsDate.DateToString(DateFrom); }
            // Setting the text replaces DateFrom with the date that UtilsDate.StringToDate parses,
            // so the string and the DateTime always agree.
            set { DateFrom = UtilsDate.StringToDate(value); }
        }
        public DateTime DateTo
        {
            get { return mDateTo; }
            set { mDateTo = value; }
        }
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string BlPR_DtTo_Str
        {
            get { return UtilsDate.DateToString(DateTo); }
            set { DateTo = UtilsDate.StringToDate(value); }
        }
        /// <summary>
        /// One day past DateTo, used as an exclusive bound. A DateTo of 31 Mar gives 1 Apr, so
        /// bills at any time on 31 Mar fall inside the range.
        /// </summary>
        public DateTime Calculated_DtTo { get { return DateTo.AddDays(1); } }
        //-------------------------------------------------------------------
        #region -- Members for Other Reports --
        [Browsable(false)]
        public AdjInfo Adjustments
        {
            // RepPndgBylReg reads Rcpts and AdjMn from this in its constructor, so it must be
            // assigned before the report is built.
            get { return mAdjustments; }
            set { mAdjustments = value; }
        }
        #endregion

        [Browsable(false)]
        public ClientGroupHelper ClientGroupHelper
        {
            // The report takes its group and client dictionaries and its client list from this
            // helper, so it must be set before the content is built.
            get { return mClientGroupHelper; }
            set { mClientGroupHelper = value; }
        }
        #region Properties

        public BillInfo BillInfo
        {
            get { return mBillInfo; }
        }

        #endregion
    }
}
