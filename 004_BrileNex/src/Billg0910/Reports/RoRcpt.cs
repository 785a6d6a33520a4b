/*
 * Carries the options for printing receipts: the receipts themselves, the billing companies copied
 * from the company info, the bill adjustments, and two layout settings the user can edit.
 * RepReceipts reads all of these and looks up each receipt's client by Cust_Id in Clients, a
 * collection this class only creates empty.
 */
using System.Collections.Generic;
using System.ComponentModel;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Billg0910.Data;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;

using tattva2.forms;

namespace BrileNex.Billg0910.Reports
{
    class RoRcpt : ReportOptionsBasic
    {
        #region Fields

        /// <summary>
        /// Replaced by the constructor with the caller's array; RepReceipts prints one receipt per
        /// element, in this order.
        /// </summary>
        private Rcpt_Mn[] mRcpts = new Rcpt_Mn[0];

        private MstBylCoCol mBylCoCol = new MstBylCoCol();
        private ClientColl mClientColl = new ClientColl();

        internal iClientInterface mClientInterface = null;

        private AdjInfo mAdjInfo = null;

        private bool mHalfPage = false;
        private int mLetterPadLines = 0;

        #endregion Fields


        #region Constructors

        /// <summary>
        /// Keeps the receipts and adjustment info as passed and copies the companies into this
        /// object's own collection.
        /// </summary>
        public RoRcpt(iClientInterface pClientInterface,
                                Mst_Cly_Off pClientInfo, bool pDisplayReport,
                                Rcpt_Mn[] pRcpts, MstBylCoInfo pCoInfo, AdjInfo pAdjInfo)
            : base(pClientInfo, eModules.BILLG_RECEIPT, pDisplayReport)
        {
            this.mClientInterface = pClientInterface;

            this.mRcpts = pRcpts;
            this.mBylCoCol.AddRange(pCoInfo.MstCo);
            this.mAdjInfo = pAdjInfo;
        }

        #endregion Constructors


        #region Properties

        public iClientInterface BillClient
        {
            get { return mClientInterface; }
        }


        [Browsable(false)]
        public Rcpt_Mn[] Rcpts { get { return mRcpts; } }

        public AdjInfo Adjustments
        {
            get { return this.mAdjInfo; }
        }

        public MstBylCoCol BylCoCol
        {
            get { return this.mBylCoCol; }
        }

        /// <summary>
        /// When set, receipts are paired two per page with blank paragraphs between them instead of
        /// one per page.
        /// </summary>
        [Browsable(true)]
        [CheckBox]
        public bool HalfPage { get { return mHalfPage; } set { mHalfPage = value; } }

        /// <summary>
        /// 0 prints the company letterhead on each receipt; a positive count instead leaves that
        /// many blank paragraphs for letter-pad paper.
        /// </summary>
        [TextBox]
        public int LetterPadLines { get { return mLetterPadLines; } set { mLetterPadLines = value; } }

        public ClientColl Clients { get { return this.mClientColl; } }
        #endregion Properties
    }
}
