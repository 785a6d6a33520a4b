/*
 * Holds the options for the TDS challan register: the client interface, the period, and the client
 * and TDS data that Rep_TdsChllnReg reads. The period is kept as two DateTime fields. They are
 * exposed both directly and as strings for text box binding, and CalculatedDateTo gives the day
 * after the end. ClyAllData and TdsDataInfo start as null and are filled only through their
 * setters. The report reads ClyAllData.FullName and TdsDataInfo.TdsChlns, so both must be set
 * before it is built.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using tattva2.forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.eTds0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.eTds0910.Library;
using abstraction.reporting;
using BrileNex.ITax0910.Reports;

namespace BrileNex.eTds0910.Reports
{
    class RoTdsChllnReg : ReportOptionsBasic
    {

        private iClientInterface mClientInterface = null;
        private Tds_DataNtryInfo mTdsDataInfo = null;
        /// <summary>
        /// The period defaults to 1 April 2009 through 31 March of ConstantsYears.EYr.
        /// </summary>
        private DateTime mDateFrom = new DateTime(2009, 4, 1), mDateTo = new DateTime(ConstantsYears.EYr, 3, 31);
        private Mst_Cly_Off mClyAllData = null;

        
        /// <summary>
        /// Ctor
        /// </summary>
       public RoTdsChllnReg(iClientInterface pClientInterface, BrileNex.ITax0910.Data.Mst_Cly_Off pClientInfo, bool pDisplayReport) 
            : base(pClientInfo, eModules.eTDS_ChlnReg, pDisplayReport)
        {
            mClientInterface = pClientInterface;
        }

        public iClientInterface TdsClient
        {
            get
            {
                return mClientInterface;
            }
        }

        public DateTime DateFrom
        {
            get
            {
                return mDateFrom;
            }
            set
            {
                mDateFrom = value;
            }

        }

        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        public string eCR_DtFrom_Str
        {
            get
            {
                // The string form goes through UtilsDate in both directions, so setting the text
                // changes DateFrom, which the report compares against each challan's date.
                return (UtilsDate.DateToString(DateFrom));
            }
            set
            {
                this.DateFrom = UtilsDate.StringToDate(value);
            }
        }

        public DateTime DateTo
        {
            get
            {
                return mDateTo;
            }
            set
            {
                mDateTo = value;
            }

        }

        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        public string eCR_DtTo_Str
        {
            get
            {
                return (UtilsDate.DateToString(this.DateTo));
            }
            set
            {
                this.DateTo = UtilsDate.StringToDate(value);
            }
        }

        public DateTime CalculatedDateTo
        {
            get
            {
                // One day past DateTo, for example 31/03/2010 gives 01/04/2010, which is useful
                // for an end-exclusive comparison.
                return DateTo.AddDays(1);
            }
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
