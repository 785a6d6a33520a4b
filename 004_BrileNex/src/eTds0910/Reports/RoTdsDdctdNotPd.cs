/*
 * Holds the options for a TDS deducted-not-paid report and stores the client interface passed to
 * its constructor. It exposes month, ordering, all-or-particular choice, section code, deductee
 * id, client data and entry info as plain get/set properties with no checks. Browsable and
 * ComboBox attributes mark which properties the options form shows and how.
 */
using System;
using System.ComponentModel;
using tattva2.forms;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.ITax0910.Data;

namespace BrileNex.eTds0910.Reports
{
    class RoTdsDdctdNotPd : ReportOptionsBasic
    {

        iClientInterface mClientInterface = null;
        Tds_DataNtryInfo mTdsDataInfo = null;

        Int32 mTDN_Mnth = 0;
        eTdsOrder mTDN_Order = eTdsOrder.Deductee;
        eRepAllPartic mTDN_DdeeSectn = eRepAllPartic.All;
        String mTDN_SectnCd = "";
        /// <summary>
        /// -1 is the initial deductee id until a caller sets one.
        /// </summary>
        Int64 mTDN_Ddee_Id = -1;
        Mst_Cly_Off mClyAllData = null;

        /// <summary>
        /// Client info, module value and display flag go to the base class. ClyAllData is a
        /// separate property and stays null until it is set.
        /// </summary>
        public RoTdsDdctdNotPd(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, Boolean pDisplayReport)
            : base(pClientInfo, Apps0910.Data.eModules.ITDS0910_9, pDisplayReport)
        {
            mClientInterface = pClientInterface;
        }

        [ComboBox(ControlUpdate= System.Windows.Forms.ControlUpdateMode.Never)]
        [Browsable(true)]
        public Int32 TDN_Mnth
        {
            get { return mTDN_Mnth; }
            set { mTDN_Mnth = value; }
        }

        [Browsable(true)]
        public eTdsOrder TDN_Order
        {
            get { return mTDN_Order; }
            set { mTDN_Order = value; }
        }

        [Browsable(true)]
        public eRepAllPartic TDN_DdeeSectn
        {
            get { return mTDN_DdeeSectn; }
            set { mTDN_DdeeSectn = value; }
        }

        [ComboBox()]
        public String TDN_SectnCd
        {
            get { return mTDN_SectnCd; }
            set { mTDN_SectnCd = value; }
        }

        public Int64 TDN_Ddee_Id
        {
            get { return mTDN_Ddee_Id; }
            set { mTDN_Ddee_Id = value; }
        }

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
    }
}
