/*
 * Holds the selections for the report registered under eModules.eTDS_DA: a month, an eTdsOrder
 * ordering, an eRepAllPartic choice, a section code and DA_Ddee_Id, along with the client
 * interface, client data and TDS data. Each selection is a plain field behind a property with no
 * checks, so any value is stored exactly as given. Browsable(true) keeps the marked properties
 * visible to property grids, and ComboBoxAttribute comes from the tattva2.forms library.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using tattva2.forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.eTds0910.Reports
{
    class RoTdsDisAllwd40a : ReportOptionsBasic
    {
        private iClientInterface mClientInterface = null;
        private Tds_DataNtryInfo mTdsDataInfo = null;

        /// <summary>
        /// Defaults are DA_Mnth 0, DA_Order Deductee, DA_DdeeSectn All, an empty section code and
        /// DA_Ddee_Id -1; only the setters change them.
        /// </summary>
        private int mDA_Mnth = 0;

        private eTdsOrder mDA_Order = eTdsOrder.Deductee;

        private eRepAllPartic mDA_DdeeSectn = eRepAllPartic.All;

        private string mDA_SectnCd = "";

        private long mDA_Ddee_Id = -1;

        private Mst_Cly_Off mClyAllData = null;

        /// <summary>
        /// Only the client interface is stored here. The client info goes to the base class along
        /// with eModules.eTDS_DA, and ClyAllData must be assigned through its setter.
        /// </summary>
        public RoTdsDisAllwd40a(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport) 
            : base(pClientInfo, eModules.eTDS_DA, pDisplayReport)
        {
            mClientInterface = pClientInterface;
        }

        [ComboBoxAttribute(ControlUpdate = ControlUpdateMode.Never)]
        [Browsable(true)]
        public int DA_Mnth
        {
            get 
            {
                return mDA_Mnth;
            }
            set
            {
                mDA_Mnth = value;
            }
        }

        [Browsable(true)]
        public eTdsOrder DA_Order
        {
            get 
            {
                return mDA_Order;
            }
            set
            {
                mDA_Order = value;
            }
        }

        [Browsable(true)]
        public eRepAllPartic DA_DdeeSectn
        {
            get 
            {
                return mDA_DdeeSectn;
            }
            set
            {
                mDA_DdeeSectn = value;
            }
        }

        [ComboBoxAttribute()]
        public string DA_SectnCd
        {
            get 
            {
                return mDA_SectnCd;
            }
            set
            {
                mDA_SectnCd = value;
            }
        }

        public long DA_Ddee_Id
        {
            get 
            {
                return mDA_Ddee_Id;
            }
            set
            {
                mDA_Ddee_Id = value;
            }
        }

        /// <summary>
        /// Starts as null, and so does TdsDataInfo; code reading either one must have them set
        /// first.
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
    }
}
