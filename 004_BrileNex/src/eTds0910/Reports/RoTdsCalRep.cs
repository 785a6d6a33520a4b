/*
 * Holds the option values for two TDS reports. RoTdsCalRep carries the month, grouping order,
 * All/Partic choice, section code, deductee id, company data and the TDS entry set that
 * Rep_TdsCalcu reads. RoTdsCalSmry carries the matching set under TCS_ names. Each passes the
 * company info, its own module value and the display flag to ReportOptionsBasic. Browsable and
 * ComboBox attributes mark what the options UI shows; ClientId, ClyAllData and TdsDataInfo carry
 * no such attribute, and the last two start as null and must be set before a report reads them.
 */
#region NameSpaces : 16Jul09 : Even if .NET style is "Using", this should be at top always

using System.Windows.Forms;
using System.ComponentModel;

using tattva=BrileNex.Apps0910.Library;
using cmn=BrileNex.Config0910;

using tattva2.forms;

using tLib=BrileNex.eTds0910.Library;
using tData=BrileNex.eTds0910.Data;
using tFrm=BrileNex.eTds0910.Forms;
using tComp=BrileNex.Compliances0910;

using Itax=BrileNex.ITax0910.Data;
using Irept=BrileNex.ITax0910.Reports;
using Frm=BrileNex.Apps0910.Forms;
using App=BrileNex.Apps0910.Data;
using Crpt=BrileNex.Apps0910.Reports;

using ko=BrileNex.Apps0910.Reports;

#endregion NameSpaces

namespace BrileNex.eTds0910.Reports {
    /// <summary>
    /// Read by Rep_TdsCalcu, whose constructor and DefineLogic dereference TdsDataInfo and
    /// ClyAllData, so both must be assigned first.
    /// </summary>
    class RoTdsCalRep : Crpt.ReportOptionsBasic {
        #region FIELDS
        
        private Frm.iClientInterface mClientInterface = null;     // 16May09

        private tData.Tds_DataNtryInfo mTdsDataInfo = null;       // 16Jun09
        /// <summary>
        /// 0 selects the whole year and 1 to 12 selects one month in the report.
        /// </summary>
        private int mTds_Mnth = 0;
        /// <summary>
        /// Deductee order is the default layout.
        /// </summary>
        private tLib.eTdsOrder mOrder_CGB = tLib.eTdsOrder.Deductee;
        private tLib.eRepAllPartic mClyGrp_AllPartic = tLib.eRepAllPartic.All;
        /// <summary>
        /// Read as a section code only when Partic is chosen with section order.
        /// </summary>
        private string mGroupId = "";

        /// <summary>
        /// Read as a deductee id only when Partic is chosen with deductee order; it stays -1 until
        /// set.
        /// </summary>
        private long mClientId = -1;  //08Jul09        
        private Itax.Mst_Cly_Off mClyAllData = null;

        #endregion FIELDS

        #region CONSTRUCTOR--PUBLIC
        /// <summary>
        /// The base receives the monthly TDS calculation module value along with the company info
        /// and display flag.
        /// </summary>
        public RoTdsCalRep(Frm.iClientInterface pClientInterface,
                Itax.Mst_Cly_Off pClientInfo, bool pDisplayReport)
            : base(pClientInfo, App.eModules.eTds_Rpt_TdsCalcuMnthly,
                    pDisplayReport) {

            mClientInterface = pClientInterface;
        }//Constructor

        #endregion CONSTRUCTOR

        #region PROPERTIES

        /// <summary>
        /// Shown in the options UI as a combo box whose control update mode is Never.
        /// </summary>
        [ComboBox( ControlUpdate = ControlUpdateMode.Never)]
        [Browsable(true)]
        public int Tds_Mnth {
            get { return mTds_Mnth; }
            set { mTds_Mnth = value; }
        }

        [Browsable(true)]
        public tLib.eTdsOrder BYR_Order {
            get { return mOrder_CGB; }
            set { mOrder_CGB = value; }
        }

        [Browsable(true)]
        public tLib.eRepAllPartic BYR_ClyGrp {
            get { return mClyGrp_AllPartic; }
            set { mClyGrp_AllPartic = value; }
        }

        /// <summary>
        /// Uses a combo box but carries no Browsable attribute here.
        /// </summary>
        [ComboBox]
        public string BYR_GroupId {
            get { return mGroupId; }
            set { mGroupId = value; }
        }

        public long ClientId {
            get { return mClientId; }
            set { mClientId = value; }
        }

        public Itax.Mst_Cly_Off ClyAllData {
            get { return mClyAllData; }
            set { mClyAllData = value; }
        }

        public tData.Tds_DataNtryInfo TdsDataInfo {
            get { return mTdsDataInfo; }
            set { mTdsDataInfo = value; }
        }

        #endregion PROPERTIES

    }//RoTdsCalRep


    /// <summary>
    /// Mirrors RoTdsCalRep field for field under TCS_ names, registered with a different module
    /// value.
    /// </summary>
    class RoTdsCalSmry : Crpt.ReportOptionsBasic {
        #region FIELDS

        private Frm.iClientInterface mClientInterface = null;     // 16May09

        private tData.Tds_DataNtryInfo mTdsDataInfo = null;       // 16Jun09
       
        private int mTCS_Mnth = 0;  
        private tLib.eTdsOrder mTCS_Order = tLib.eTdsOrder.Deductee; 	
        private tLib.eRepAllPartic mTCS_DdeeSectn = tLib.eRepAllPartic.All;
        private string mTCS_SectnCd = ""; // SectnId for LstBox or All

        /// <summary>
        /// Stays -1 until set, the same default as ClientId.
        /// </summary>
        private long mDdee_Id = -1;  //08Jul09        
        private Itax.Mst_Cly_Off mClyAllData = null;

        #endregion FIELDS

        #region CONSTRUCTOR--PUBLIC
        public RoTdsCalSmry(Frm.iClientInterface pClientInterface,
            Itax.Mst_Cly_Off pClientInfo, bool pDisplayReport)
            : base(pClientInfo, App.eModules.eTds_rpt_TDS_UndrProcess,
                    pDisplayReport) {

            mClientInterface = pClientInterface;
        }//Constructor

        #endregion CONSTRUCTOR

        #region PROPERTIES

        [Browsable(true)]
        [ComboBox(ControlUpdate = ControlUpdateMode.Never)]
        public int  TCS_Mnth {
            get { return mTCS_Mnth; }
            set { mTCS_Mnth = value; }
        }
        [Browsable(true)]
        public tLib.eTdsOrder TCS_Order {
            get { return mTCS_Order; }
            set { mTCS_Order = value; }
        }
        [Browsable(true)]
        public tLib.eRepAllPartic TCS_DdeeSectn {
            get { return mTCS_DdeeSectn; }
            set { mTCS_DdeeSectn = value; }
        }
        [ComboBox]
        public string TCS_SectnCd {
            get { return mTCS_SectnCd; }
            set { mTCS_SectnCd = value; }
        }

        //08Jul09
        public long TCS_Ddee_Id {
            get { return mDdee_Id; }
            set { mDdee_Id = value; }
        }
        public Itax.Mst_Cly_Off ClyAllData {
            get { return mClyAllData; }
            set { mClyAllData = value; }
        }

        public tData.Tds_DataNtryInfo TdsDataInfo {
            get { return mTdsDataInfo; }
            set { mTdsDataInfo = value; }
        }

        #endregion PROPERTIES

    }//RoTdsCalSmry

}//NameSpc
