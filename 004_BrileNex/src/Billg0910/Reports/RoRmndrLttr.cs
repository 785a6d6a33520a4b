/*
 * Carries the options for reminder letters: the billing companies copied from the bill info, the
 * chosen company, the order (Client by default), a group or client selection, the paper type,
 * letter-pad lines and two dates. Each date has a text property that reads and writes it through
 * UtilsDate. Adjustments and ClientGroupHelper start null and are filled through their setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using BrileNex.Billg0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Exceptions;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Reports;
using BrileNex.Billg0910.Library;
using tattva2.forms;

namespace BrileNex.Billg0910.Reports
{
    class RoRmndrLttr : ReportOptionsBasic
    {
        #region Fields

        internal iClientInterface mClientInterface = null;

        private MstBylCoCol mBylCoCol = new MstBylCoCol();

        private BillInfo mBillInfo = null;
        private AdjInfo mAdjustments = null;
        private ClientGroupHelper mClientGroupHelper = null;

        /// <summary>
        /// Company counter chosen in the options form; starts at 1.
        /// </summary>
        private long mCoCtr = 1;

        private eRepBillOrder mOrder_CGB = eRepBillOrder.Client;

        private long mGroupId = -1;
        /// <summary>
        /// GroupId and ClientId pick the group or client for the matching order and start at -1.
        /// </summary>
        private long mClientId = -1;

        /// <summary>
        /// Paper type for the letters, plain paper by default.
        /// </summary>
        private eRepPage mBlFRL_Page = eRepPage.PlainPaper;

        private int mLetterPadLines = 0;

        /// <summary>
        /// Both dates start at the moment this object is created, time of day included.
        /// </summary>
        private DateTime mRmndrDate = DateTime.Now;
        private DateTime mDateTo = DateTime.Now;

        #endregion Fields


        #region Constructors

        public RoRmndrLttr(iClientInterface pClientInterface,
                                Mst_Cly_Off pClientInfo, bool pDisplayReport,
                                BillInfo pBillInfo)
            : base(pClientInfo, eModules.BILLG_RM_LETTERS, pDisplayReport)
        {
            this.mClientInterface = pClientInterface;
            this.mBillInfo = pBillInfo;

            // Companies are copied from the bill info's master company list into this object's
            // collection.
            this.mBylCoCol.AddRange(this.mBillInfo.MasterBillCo);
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
        public long BlFRL_CoCtr { get { return mCoCtr; } set { mCoCtr = value; } }


        [Browsable(true)]
        public eRepBillOrder BlFRL_Order { get { return mOrder_CGB; } set { mOrder_CGB = value; } }

        public long GroupId { get { return mGroupId; } set { mGroupId = value; } }
        public long ClientId { get { return mClientId; } set { mClientId = value; } }


        [Browsable(true)]
        public eRepPage BlFRL_Page { get { return this.mBlFRL_Page; } set { this.mBlFRL_Page = value; } }

        [TextBox]
        public int LetterPadLines { get { return mLetterPadLines; } set { mLetterPadLines = value; } }

        public DateTime RmndrDate { get { return mRmndrDate; } set { mRmndrDate = value; } }
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String BlFRL_RmndrDt_Str { get { return UtilsDate.DateToString(this.RmndrDate); } set { this.RmndrDate = UtilsDate.StringToDate(value); } }
        public DateTime DateTo { get { return mDateTo; } set { mDateTo = value; } }
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String BlFRL_BylUptoDt_Str { get { return UtilsDate.DateToString(this.DateTo); } set { this.DateTo = UtilsDate.StringToDate(value); } }

        [Browsable(false)]
        public AdjInfo Adjustments { get { return mAdjustments; } set { mAdjustments = value; } }


        [Browsable(false)]
        public ClientGroupHelper ClientGroupHelper
        {
            get { return this.mClientGroupHelper; }
            set { this.mClientGroupHelper = value; }
        }


        /// <summary>
        /// Bill info passed to the constructor, exposed read-only.
        /// </summary>
        public BillInfo BillInfo { get { return mBillInfo; } }

        #endregion Properties

    }
}
