/*
 * Holds the options chosen for a balance sheet report: year, print style, previous-year,
 * alphabetical and notes flags, and the period dates. Attributes mark which properties the options
 * form shows and how it binds them. When BS_Year is Next, the date getters return UtilsDate's next
 * financial-year bounds and ignore the stored dates. The FaHelper assigned after construction
 * supplies the data, and HasData reads through it.
 */
#region USing Directives

using System;
using System.ComponentModel;

using tattva2.forms;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

using BrileNex.Fa0910.Library;
using BrileNex.Fa0910.Data;

#endregion

namespace BrileNex.Fa0910.Reports
{
    class RoBalSheet : ReportOptionsBasic
    {
        #region Attributes
        #region Private
        iClientInterface mClientInterface = null;
        Fa_Cly_Misc mFaClyMisc = new Fa_Cly_Misc();

        eYear mBS_Year = eYear.Current;
        int mBS_PryntStyle = 1;
        bool mBS_PrvYrDtls = false;
        bool mBS_AccAlfabetically = false;
        bool mBS_Notes = false;

        /// <summary>
        /// Stored bounds, used whenever BS_Year is not Next; setting them changes nothing visible
        /// while Next is chosen.
        /// </summary>
        private DateTime mDateFrom = new DateTime(ConstantsYears.PYr, 04, 01);
        private DateTime mDateTo = new DateTime(2009, 03, 31);
        private FaHelper mFaHelper = null;

        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// The client interface is kept for FaClient, and the base class receives the client info,
        /// module and display flag.
        /// </summary>
        public RoBalSheet(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.FixedAsset, pDisplayReport)
        {
            this.mClientInterface = pClientInterface;
        }

        public iClientInterface FaClient
        {
            get { return this.mClientInterface; }
        }

        #endregion

        #region Properties

        [Browsable(true)]
        public eYear BS_Year 
        { 
            get { return this.mBS_Year; } 
            set { this.mBS_Year = value; } 
        }

        [ComboBox]
        public int BS_PryntStyle
        {
            get { return this.mBS_PryntStyle; }
            set { this.mBS_PryntStyle = value; }
        }

        [CheckBox]
        [Browsable(true)]
        public bool BS_PrvYrDtls
        {
            get { return this.mBS_PrvYrDtls; }
            set { this.mBS_PrvYrDtls = value; }
        }

        [CheckBox]
        [Browsable(true)]
        public bool BS_AccAlfabetically
        {
            get { return this.mBS_AccAlfabetically; }
            set { this.mBS_AccAlfabetically = value; }
        }


        [CheckBox]
        [Browsable(true)]
        public bool BS_Notes
        {
            get { return this.mBS_Notes; }
            set { this.mBS_Notes = value; }
        }
        #region BS_Dt

        public DateTime DateFrom
        {
            get
            {
                return (this.BS_Year == eYear.Next) ? UtilsDate.NextFinStart : this.mDateFrom;
            }
            set { this.mDateFrom = value; }
        }

        /// <summary>
        /// String form for the options form; setting it parses through UtilsDate and writes the
        /// stored start date.
        /// </summary>
        public string BS_DtFrom_Str
        {
            get { return UtilsDate.DateToString(this.DateFrom); }
            set { this.DateFrom = UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo
        {
            get
            {
                return (this.BS_Year == eYear.Next) ? UtilsDate.NextFinEnd : this.mDateTo;
            }
            set { this.mDateTo = value; }
        }

        /// <summary>
        /// The binding never writes control edits back into this property.
        /// </summary>
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string BS_DtTo_Str
        {
            get { return UtilsDate.DateToString(this.DateTo); }
            set { this.DateTo = UtilsDate.StringToDate(value); }
        }

        /// <summary>
        /// Day after DateTo; an end on a month's last day gives the first day of the next month.
        /// </summary>
        public DateTime CalculatedDateTo
        {
            get { return this.DateTo.AddDays(1); }
        }

        #endregion
        #endregion

        #region Extra Properties and Methods
        public FaHelper FaHelper
        {
            get { return this.mFaHelper; }
            set { this.mFaHelper = value; }
        }

        /// <summary>
        /// Reads through FaHelper, which starts null, so FaHelper must be assigned before this is
        /// read.
        /// </summary>
        public bool HasData
        {
            get { return this.mFaHelper.HasData; }
        }

        #endregion
    }
}
