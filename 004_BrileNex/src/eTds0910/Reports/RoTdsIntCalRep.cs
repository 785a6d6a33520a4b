/*
 * Holds the options for an interest calculation report: which deductees to include (all or one by
 * id), the interest rate, the period, a rounding flag, and the client and TDS interest data. The
 * base options class receives the client and the TDS reports module. Each date has a string twin
 * that converts through UtilsDate and writes the same field, so both views always agree.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using BrileNex.eTds0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910;
using BrileNex.Apps0910;
using BrileNex.eTds0910.Library;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;

using tattva2.forms;//TextBox

namespace BrileNex.eTds0910.Reports
{
    internal class RoTdsIntCalRep : ReportOptionsBasic
    {
        private iClientInterface mClientInterface = null;

        private Tds_DataIntInfo mTdsIntInfo = null;

        /// <summary>
        /// Defaults to all deductees; the id stays -1 until one is chosen.
        /// </summary>
        private eRepAllPartic mInt_Ddee = eRepAllPartic.All;
        private long mDdee_Id = -1;
        private double mInt_Rate = 0;
        /// <summary>
        /// The default period runs from 1 April 2009 to 31 March of ConstantsYears.EYr.
        /// </summary>
        private DateTime mDateFrom = new DateTime(2009, 4, 1);
        private DateTime mDateTo = new DateTime(ConstantsYears.EYr, 03, 31);
        private bool mInt_RoundOff = true;

        private Mst_Cly_Off mClyAllData = null;
        
        #region " *** CONSTRUCTOR *** "

        /// <summary>
        /// The client interface is kept here; the client info and display flag go to the base.
        /// </summary>
        public RoTdsIntCalRep(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo,
                    bool pDisplayReport)
            : base(pClientInfo, eModules.TDS_Reports, pDisplayReport)
        {
            mClientInterface = pClientInterface;            
        }

        #endregion

        #region " * PROPERTIES *"
        
        [Browsable(true)]
        public eRepAllPartic Int_Ddee
        {
            get { return mInt_Ddee; }
            set { mInt_Ddee = value; }
        }


        public long Int_Ddee_Id
        {
            get { return mDdee_Id; }
            set { mDdee_Id = value; }
        }
       

        public double Int_Rate
        {
            get { return mInt_Rate; }
            set { mInt_Rate = value; }
        }


        public DateTime DateFrom
        {
            get { return mDateFrom; }
            set { mDateFrom = value; }
        }

        /// <summary>
        /// Reading formats DateFrom and writing parses into it. The TextBox attribute sets
        /// DataUpdate to Never for this field.
        /// </summary>
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string Int_DtFrom_Str
        {
            get { return UtilsDate.DateToString(DateFrom); }
            set { DateFrom = UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo
        {
            get { return mDateTo; }
            set { mDateTo = value; }
        }

        /// <summary>
        /// Mirrors Int_DtFrom_Str for DateTo.
        /// </summary>
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string Int_DtTo_Str
        {
            get { return UtilsDate.DateToString(DateTo); }
            set { DateTo = UtilsDate.StringToDate(value); }
        }


        /// <summary>
        /// Rounding is on by default.
        /// </summary>
        public bool Int_RoundOff
        {
            get { return mInt_RoundOff; }
            set { mInt_RoundOff = value; }
        }



        public Mst_Cly_Off ClyAllData
        {
            get { return mClyAllData; }
            set { mClyAllData = value; }
        }
        
        

        public Tds_DataIntInfo TdsIntInfo
        {
            get { return mTdsIntInfo; }
            set { mTdsIntInfo = value; }
        }
        #endregion
    }//class
}//namespace
