/*
 * Carries the options for the receipt register: the receipt data and billing companies, the chosen
 * company, the listing order, a group or client selection and the date range. The date text
 * properties read and write the DateTime properties, and CalculatedDateTo turns the inclusive end
 * date into the exclusive limit that RepRcptReg filters against. ClientGroupHelper is not set here
 * but is read by the register for its client list and client dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Billg0910.Data;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

using tattva2.forms;
using BrileNex.Billg0910.Library;

namespace BrileNex.Billg0910.Reports
{
    class RoRcptReg : ReportOptionsBasic
    {

        #region Fields

        private iClientInterface mClientInterface = null;

        private MstBylCoCol mBylCoCol = new MstBylCoCol();

        private RcptInfo mRcptInfo = null;
        private AdjInfo mAdjustments = null;
        private ClientGroupHelper mClientGroupHelper = null;

        /// <summary>
        /// A value of -1 makes the register use the first company.
        /// </summary>
        private long mCoCtr = 1;

        /// <summary>
        /// All lists every receipt of the company in one run; Client and Group print per-client
        /// blocks with totals.
        /// </summary>
        private eRepBillOrder mBlRR_Order = eRepBillOrder.All;

        /// <summary>
        /// GroupId is used with Group order and ClientId with Client order; both start at -1.
        /// </summary>
        private long mGroupId = -1;
        private long mClientId = -1;

        /// <summary>
        /// Default range used until the user edits the date text fields.
        /// </summary>
        private DateTime mDateFrom = new DateTime(2009, 04, 1);
        private DateTime mDateTo = new DateTime(ConstantsYears.EYr, 3, 31);

        #endregion Fields


        #region Constructors

        public RoRcptReg(iClientInterface pClientInterface,
                                Mst_Cly_Off pClientInfo, bool pDisplayReport,
                                RcptInfo pRcptInfo)
            : base(pClientInfo, eModules.BILLG_RCPT_REGISTER, pDisplayReport)
        {
            this.mClientInterface = pClientInterface;
            this.mRcptInfo = pRcptInfo;

            // Companies are copied from the receipt info's master company list into this object's
            // collection.
            this.mBylCoCol.AddRange(this.mRcptInfo.MasterBillCo);
        }

        #endregion Constructors


        #region Properties

        public iClientInterface BillClient
        {
            get { return mClientInterface; }
        }


        [Browsable(false)]
        public MstBylCoCol BylCoColl
        {
            get { return mBylCoCol; }
        }

        [Browsable(true)]
        [ComboBox]
        public long BlRR_CoCtr { get { return mCoCtr; } set { mCoCtr = value; } }


        [Browsable(true)]
        public eRepBillOrder BlRR_Order { get { return mBlRR_Order; } set { mBlRR_Order = value; } }

        public long GroupId { get { return mGroupId; } set { mGroupId = value; } }
        public long ClientId { get { return mClientId; } set { mClientId = value; } }


        public DateTime DateFrom { get { return mDateFrom; } set { mDateFrom = value; } }
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String BlRR_DtFrom_Str { get { return UtilsDate.DateToString(this.DateFrom); } set { this.DateFrom = UtilsDate.StringToDate(value); } }
        public DateTime DateTo { get { return mDateTo; } set { mDateTo = value; } }
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String BlRR_DtTo_Str { get { return UtilsDate.DateToString(this.DateTo); } set { this.DateTo = UtilsDate.StringToDate(value); } }
        /// <summary>
        /// One day past DateTo, used as an exclusive upper limit so receipts on the DateTo day at
        /// any time still fall in range.
        /// </summary>
        public DateTime CalculatedDateTo { get { return DateTo.AddDays(1); } }

        [Browsable(false)]
        public AdjInfo Adjustments { get { return mAdjustments; } set { mAdjustments = value; } }


        [Browsable(false)]
        public ClientGroupHelper ClientGroupHelper
        {
            get { return this.mClientGroupHelper; }
            set { this.mClientGroupHelper = value; }
        }


        public RcptInfo RcptInfo { get { return mRcptInfo; } }

        #endregion Properties
    }
}
