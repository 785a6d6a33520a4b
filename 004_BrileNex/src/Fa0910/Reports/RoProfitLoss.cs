/*
 * Holds the options for the profit and loss report: the client interface, account info for the
 * current and next year, the chosen year, three checkbox flags and the date range, plus the
 * FaHelper that supplies the data. When PL_Year is Next, the date properties return the next
 * financial year's bounds from UtilsDate instead of the stored dates. The string properties
 * convert through those same getters and setters.
 */
namespace BrileNex.Fa0910.Reports {
    using System;
    using System.Collections.Generic;
    using abstraction.reporting;
    using BrileNex.Apps0910.Reports;
    using BrileNex.Fa0910.Data;
    using BrileNex.Fa0910.Library;
    using BrileNex.ITax0910.Data;
    using BrileNex.RLogic0910;
    using BrileNex.Apps0910.Library;
    using tattva2.forms;

    internal class RoProfitLoss : ReportOptionsBasic {
        private BrileNex.Apps0910.Forms.iClientInterface mClientInterface = null;
        private BrileNex.Fa0910.Data.Fa_Cly_Misc mFaClyMisc = new Fa_Cly_Misc();
        private FaClyAccInfo mCurrAccInfo = null;
        private FaClyAccInfo mNextAccInfo = null;

        private eYear mPL_Year = eYear.Current;
        private bool mPL_GrpHdg = false;
        private bool mPL_PrvYrDtls = false;
        private bool mPL_Notes = false;
        /// <summary>
        /// The default start takes its year from ConstantsYears.PYr.
        /// </summary>
        private DateTime mDateFrom = new DateTime(ConstantsYears.PYr, 04, 01);
        private DateTime mDateTo = new DateTime(2009, 03, 31);
        private FaHelper mFaHelper = null;

        /// <summary>
        /// Registers the report under the FA_ProfitLoss module and copies the user's parameters
        /// into UserParams.
        /// </summary>
        public RoProfitLoss(BrileNex.Apps0910.Forms.iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, UserParamInfo upInfo,
                            bool pDisplayReport, FaClyAccInfo pCurrAccInfo, FaClyAccInfo pNextAccInfo) :
                                    base(pClientInfo, BrileNex.Apps0910.Data.eModules.FA_ProfitLoss, pDisplayReport) {

            mClientInterface = pClientInterface;
            mCurrAccInfo = pCurrAccInfo;
            mNextAccInfo = pNextAccInfo;
            this.UserParams.AddRange(upInfo.UserPrm);
        }

        public BrileNex.Apps0910.Forms.iClientInterface FaClient { get { return mClientInterface; } }

        [System.ComponentModel.Browsable(true)]
        public eYear PL_Year { get { return mPL_Year; } set { mPL_Year = value; } }

        [CheckBox]
        [System.ComponentModel.Browsable(true)]
        public bool PL_GrpHdg { get { return mPL_GrpHdg; } set { mPL_GrpHdg = value; } }
        [System.ComponentModel.Browsable(true)]
        [CheckBox]
        public bool PL_PrvYrDtls { get { return mPL_PrvYrDtls; } set { mPL_PrvYrDtls = value; } }
        [CheckBox]
        [System.ComponentModel.Browsable(true)]
        public bool PL_Notes { get { return mPL_Notes; } set { mPL_Notes = value; } }
        //Selectable Data
        public DateTime DateFrom { get { return (PL_Year == eYear.Next) ? UtilsDate.NextFinStart : mDateFrom; } set { mDateFrom = value; } }
        /// <summary>
        /// Goes through DateFrom, so in Next year mode it reads the next financial start. A value
        /// written then is stored but not returned until the year is changed.
        /// </summary>
        public string PL_DtFrom_Str { get { return UtilsDate.DateToString(DateFrom); } set { DateFrom = UtilsDate.StringToDate(value); } }

        /// <summary>
        /// While PL_Year is Next, the getter ignores the stored value, so a value set then only
        /// shows after switching to another year.
        /// </summary>
        public DateTime DateTo { get { return (PL_Year == eYear.Next) ? UtilsDate.NextFinEnd : mDateTo; } set { mDateTo = value; } }
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string PL_DtTo_Str { get { return UtilsDate.DateToString(DateTo); } set { DateTo = UtilsDate.StringToDate(value); } }
        /// <summary>
        /// One day after DateTo.
        /// </summary>
        public DateTime CalculatedDateTo { get { return (DateTo).AddDays(1); } }
        //Secondary Data
        public FaHelper FaHelper { get { return mFaHelper; } set { mFaHelper = value; } }
        /// <summary>
        /// Delegates to FaHelper, which must be assigned before this is read.
        /// </summary>
        public bool HasData { get { return mFaHelper.HasData; } }
    }

}
