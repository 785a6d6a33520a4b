using System;
using System.ComponentModel;
using System.Windows.Forms;

#region Forms Namespace Usings

using BrileNex.Fa0910.Library;
using BrileNex.Fa0910.Data;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;

using tattva2.forms;
#endregion


namespace BrileNex.Fa0910.Reports
{
    #region Fa Report Options Classes

    // RoTrialBal is built from Financials.cs; this repeat stays out of compilation.
#if REPEATS_LEFT_OUT
    /// <summary>
    /// Options for the trial balance. The default period is 1 April of ConstantsYears.PYr to 31
    /// March of ConstantsYears.CYr. Choosing eYear.Next swaps in the next financial year's bounds.
    /// </summary>
    internal class RoTrialBal : ReportOptionsBasic
    {

        #region Constructor

        public RoTrialBal(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, Boolean pDisplayReport) : base(pClientInfo, eModules.RepOpt_Fa_TB, pDisplayReport) { mTB_Year = eYear.Current; }
        /// <summary>
        /// This overload leaves DisplayReport false and the year at its field default,
        /// eYear.Current.
        /// </summary>
        public RoTrialBal(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo) : base (pClientInfo, eModules.RepOpt_Fa_TB, false) { }

        #endregion Constructor

        #region Public variable declaration

        public iClientInterface FaClient { get {return mClientInterface;} }

        #endregion Public variable declaration

        #region Local variables

        private iClientInterface mClientInterface = null;

        private eYear mTB_Year = eYear.Current;

        #region Used Temporarily

        /// <summary>
        /// The default period is an April-to-March financial year. It starts in the year PYr and
        /// ends in CYr, so one full year spans the two constants.
        /// </summary>
        private DateTime mDateFrom = new DateTime(Apps0910.Library.ConstantsYears.PYr, 4, 01);
        private DateTime mDateTo = new DateTime(Apps0910.Library.ConstantsYears.CYr, 3, 31);
        #endregion Used Temporarily

        #endregion Local variables

        #region Properties

        [Browsable(true)]
        public eYear TB_Year
        {
            get { return mTB_Year; }
            set { mTB_Year = value; }
        }

        public DateTime DateFrom
        {
            // With eYear.Next, the getter ignores the stored value and returns
            // UtilsDate.NextFinStart. The setter still writes mDateFrom, so a date entered while
            // Next is selected only shows after switching back to Current.
            get { return (TB_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinStart : mDateFrom; }
            set { mDateFrom = value; }
        }
        
        /// <summary>
        /// String form of DateFrom for the text box. The setter parses with UtilsDate.StringToDate
        /// and goes through DateFrom, so the Next override applies to what is read back.
        /// </summary>
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String TB_DtFrom_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateFrom); }
            set { DateFrom = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo
        {
            // Same override for the end: with eYear.Next, UtilsDate.NextFinEnd replaces the stored
            // date.
            get { return (TB_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinEnd : mDateTo; }
            set { mDateTo = value; }
        }

        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String TB_DtTo_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateTo); }
            set { DateTo = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        /// <summary>
        /// The day after DateTo, so 31 March gives 1 April. Because it reads DateTo, it also
        /// follows the Next override.
        /// </summary>
        public DateTime CalculatedDateTo
        {
            get { return DateTo.AddDays(1); }
        }

        #endregion Properties

        #region Get Method

        /// <summary>
        /// Stays null until the manager assigns it, which happens only after the options dialog
        /// returns OK.
        /// </summary>
        private FaHelper mFaHelper = null;

        public FaHelper FaHelper
        {
            get { return mFaHelper; }
            set { mFaHelper = value; }
        }

        #endregion Get Method
    }
#endif

    // RoProfitLoss is built from RoProfitLoss.cs; this repeat stays out of compilation.
#if REPEATS_LEFT_OUT
    /// <summary>
    /// Options for profit and loss. Both years' account info arrives through the constructor. The
    /// year, T-format and date handling mirror the trial balance options.
    /// </summary>
    internal class RoProfitLoss : ReportOptionsBasic
    {
        #region Constructor

        public RoProfitLoss(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, UserParamInfo pUserParamInfo, Boolean pDisplayReport, FaClyAccInfo pCurr,
            FaClyAccInfo pNext)
            : base(pClientInfo, eModules.RepOpt_Fa_PL, pDisplayReport)
        {
            mCurrAccInfo = pCurr;
            mNextAccInfo = pNext;
        }
        /// <summary>
        /// This overload leaves both account infos null and DisplayReport false.
        /// </summary>
        public RoProfitLoss(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo)
            : base(pClientInfo, eModules.RepOpt_Fa_PL, false) { }
        #endregion Constructor

        #region Public variable declaration

        public iClientInterface FaClient { get { return mClientInterface; } }

        #endregion Public variable declaration

        #region Local variables

        private iClientInterface mClientInterface = null;

        private Fa_Cly_Misc mFaClyMisc = new Fa_Cly_Misc();
        private UserParams mUserParams = new UserParams();
        private FaClyAccInfo mCurrAccInfo = null;
        private FaClyAccInfo mNextAccInfo = null;

        private eYear mPL_Year = eYear.Current;
        private bool mPL_Tformat = false;
        //For Properties Browsable Settings
        private bool mIsProWarningReq;

        #region Used Temporarily

        private DateTime mDateFrom = new DateTime(Apps0910.Library.ConstantsYears.PYr, 4, 01);
        private DateTime mDateTo = new DateTime(Apps0910.Library.ConstantsYears.CYr, 3, 31);

        /// <summary>
        /// The getter returns this array itself, so a caller that edits its entries changes this
        /// instance's list.
        /// </summary>
        private String[] mUnit = { "Actual", "Thouseand", "Lakh", "Crore" };

        /// <summary>
        /// The default selection holds one blank Fa_Cly_Acc rather than an empty array. A consumer
        /// sees Length 1 until a selection is set.
        /// </summary>
        private Fa_Cly_Acc[] mSelFaClyAccs = new Fa_Cly_Acc[] { new Fa_Cly_Acc() };
        #endregion Used Temporarily

        #endregion Local variables

        #region Properties

        [Browsable(true)]
        public eYear PL_Year
        {
            get { return mPL_Year; }
            set { mPL_Year = value; }
        }


        [Browsable(true),CheckBox]
        public bool PL_Tformat
        {
            get { return mPL_Tformat; }
            set { mPL_Tformat = value; }
        }

        public DateTime DateFrom
        {
            // With eYear.Next the stored start is ignored, as in the trial balance options.
            get { return (PL_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinStart : mDateFrom; }
            set { mDateFrom = value; }
        }
        
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String TB_DtFrom_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateFrom); }
            set { DateFrom = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo
        {
            get { return (PL_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinEnd : mDateTo; }
            set { mDateTo = value; }
        }

        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String TB_DtTo_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateTo); }
            set { DateTo = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime CalculatedDateTo
        {
            get { return DateTo.AddDays(1); }
        }

        public String[] PL_Unit
        {
            get { return mUnit; }
            set { mUnit = value; }
        }
        
        #region Fa Sel Acc - Not Required

        public Fa_Cly_Acc[] SelFaClyAccs
        {
            get { return mSelFaClyAccs; }
            set { mSelFaClyAccs = value; }
        }

        #endregion

        #endregion Properties

        #region Get Method

        private FaHelper mFaHelper = null;

        public FaHelper FaHelper
        {
            get { return mFaHelper; }
            set { mFaHelper = value; }

        }
        /// <summary>
        /// Marked non-browsable, unlike the user-facing options above it.
        /// </summary>
        [Browsable(false)]
        public bool IsProWarningReq
        {
            get { return mIsProWarningReq; }
            set { mIsProWarningReq = value; }
        }
        #endregion Get Method
    }
#endif

    /// <summary>
    /// Options for the account summary. Both years' account info is exposed read-only.
    /// </summary>
    internal class RoAccSmry : ReportOptionsBasic
    {
        #region Constructor

        public RoAccSmry(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, Boolean pDisplayReport, FaClyAccInfo pCurr,
            FaClyAccInfo pNext)
            : base(pClientInfo, eModules.RepOpt_Fa_AS, pDisplayReport)
        {
            mClientInterface = pClientInterface;
            mCurrAccInfo = pCurr;
            mNextAccInfo = pNext;
        }

        #endregion Constructor

        #region Public variable declaration

        public iClientInterface FaClient { get { return mClientInterface; } }
        public FaClyAccInfo CurrAccInfo { get { return mCurrAccInfo; } }
        public FaClyAccInfo NextAccInfo { get { return mNextAccInfo; } }

        #endregion Public variable declaration

        #region Local variables

        private iClientInterface mClientInterface = null;

        private Fa_Cly_Misc mFaClyMisc = new Fa_Cly_Misc();
        private UserParams mUserParams = new UserParams();
        private FaClyAccInfo mCurrAccInfo = null;
        private FaClyAccInfo mNextAccInfo = null;

        private eYear mAS_Year = eYear.Current;
        private bool mAS_Tformat = false;

        #region Used Temporarily

        private DateTime mDateFrom = new DateTime(Apps0910.Library.ConstantsYears.PYr, 4, 01);
        private DateTime mDateTo = new DateTime(2009, 3, 31);

        /// <summary>
        /// The default selection here is an empty array. The profit and loss, depreciation and cost
        /// centre options instead start with one blank entry.
        /// </summary>
        private Fa_Cly_Acc[] mSelFaClyAccs = new Fa_Cly_Acc[] { };
        #endregion Used Temporarily

        #endregion Local variables

        #region Properties

        [Browsable(true)]
        public eYear AS_Year
        {
            get { return mAS_Year; }
            set { mAS_Year = value; }
        }


        [Browsable(true), CheckBox]
        public bool AS_Tformat
        {
            get { return mAS_Tformat; }
            set { mAS_Tformat = value; }
        }

        public DateTime DateFrom
        {
            // With eYear.Next the stored start is ignored and UtilsDate.NextFinStart is returned.
            get { return (AS_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinStart : mDateFrom; }
            set { mDateFrom = value; }
        }

        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String AS_DtFrom_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateFrom); }
            set { DateFrom = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo
        {
            get { return (AS_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinEnd : mDateTo; }
            set { mDateTo = value; }
        }

        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String AS_DtTo_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateTo); }
            set { DateTo = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime CalculatedDateTo
        {
            get { return DateTo.AddDays(1); }
        }

        #region Fa Sel Acc - Not Required

        public Fa_Cly_Acc[] SelFaClyAccs
        {
            get { return mSelFaClyAccs; }
            set { mSelFaClyAccs = value; }
        }

        #endregion

        #endregion Properties

        #region Get Method

        private FaHelper mFaHelper = null;

        public FaHelper FaHelper
        {
            get { return mFaHelper; }
            set { mFaHelper = value; }

        }

        #endregion Get Method
    }


    // Daily and New Changes
    internal class RoFaDailyReceiptRep : ReportOptionsBasic
    {
        #region Public variable Declaration

        /// <summary>
        /// Options for the daily receipt report. They carry no year or date range. Voucher type,
        /// voucher number and the income-receipt flag are the only choices.
        /// </summary>
        public iClientInterface FaClient { get { return mClientInterface; } }

        #endregion 

        #region Constructor

        public RoFaDailyReceiptRep(iClientInterface pClientInterface, 
            Mst_Cly_Off pClientInfo,
            Boolean pDisplayReport,
            FaClyAccInfo pCurrAccInfo,
            FaClyAccInfo pNextAccInfo)
            : base(pClientInfo, eModules.RepOpt_Fa_DR, pDisplayReport)
        {
            mClientInterface = pClientInterface;
            mCurrAccInfo = pCurrAccInfo;
            mNextAccInfo = pNextAccInfo;
            
        }
    

        #endregion Constructor

        #region Local    Declaration

        private iClientInterface mClientInterface = null;

        /// <summary>
        /// Voucher type starts as "Payment", and voucher number starts null.
        /// </summary>
        private String mVrType = "Payment";
        private String mVrNo;
        private Boolean mIS2100IncomeReceipt = false;

       
        #endregion Local    Declaration

        #region Properties

        [ComboBox(false, true)]
        public string VR_Type
        {
            get { return mVrType; }
            set { mVrType = value; }
        }

        
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string VR_No
        {
            set { mVrNo = value; }
            get { return mVrNo; }
        }
         [CheckBox()]
          public bool IS2100IncomeReceipt
          {
              set { mIS2100IncomeReceipt = value; }
              get { return mIS2100IncomeReceipt; }
          }
         

        #endregion Properties


        #region Get Method

        private FaHelper mFaHelper = null;

        public FaHelper FaHelper
        {
            get { return mFaHelper; }
            set { mFaHelper = value; }
        }

        private FaClyAccInfo mCurrAccInfo = null;
        public FaClyAccInfo CurrAccInfo
        {
            get { return mCurrAccInfo; }
        }

        private FaClyAccInfo mNextAccInfo = null;
        public FaClyAccInfo NextAccInfo
        {
            get { return mNextAccInfo; }
        }
        #endregion Get Method
    }

    // RoVchrReg is built from Financials.cs; this repeat stays out of compilation.
#if REPEATS_LEFT_OUT
    /// <summary>
    /// Options for the voucher register. The voucher type, number, cheque number and search filters
    /// all start null, meaning nothing entered.
    /// </summary>
    internal class RoVchrReg : ReportOptionsBasic
    {
        #region Constructor
        public RoVchrReg(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport, 
            FaClyAccInfo pCurr, FaClyAccInfo pNext) : base (pClientInfo, eModules.RepOpt_Fa_VR, pDisplayReport)
        {
            mCurrAccInfo = pCurr;
            mNextAccInfo = pNext;
        }

        #endregion Constructor

        #region Public variable declaration

        public iClientInterface FaClient { get { return mClientInterface; } }
        public FaClyAccInfo CurrAccInfo { get { return mCurrAccInfo; } }
        public FaClyAccInfo NextAccInfo { get { return mNextAccInfo; } }

        #endregion Public variable declaration

        #region Local variables

        private iClientInterface mClientInterface = null;

        private FaClyAccInfo mCurrAccInfo = null;
        private FaClyAccInfo mNextAccInfo = null;

        private eYear mVR_Year = eYear.Current;
        private string mVR_VrType = null;
        private string mVR_VrNo = null;
        private string mVR_ChqNo = null;
        private string mVR_VouSearch = null;

        #region Used Temporarily

        private DateTime mDateFrom = new DateTime(Apps0910.Library.ConstantsYears.PYr, 4, 01);
        private DateTime mDateTo = new DateTime(Apps0910.Library.ConstantsYears.CYr, 3, 31);

        #endregion Used Temporarily

        #endregion Local variables

        #region Properties

        [Browsable(true)]
        public eYear VR_Year
        {
            get { return mVR_Year; }
            set { mVR_Year = value; }
        }

        public DateTime DateFrom
        {
            // With eYear.Next the stored start is ignored. The manager's one-day shift on DateTo
            // applies to the next year's end as well.
            get { return (VR_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinStart : mDateFrom; }
            set { mDateFrom = value; }
        }

        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String VR_DtFrom_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateFrom); }
            set { DateFrom = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo
        {
            get { return (VR_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinEnd : mDateTo; }
            set { mDateTo = value; }
        }

        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String VR_DtTo_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateTo); }
            set { DateTo = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime CalculatedDateTo
        {
            get { return DateTo.AddDays(1); }
        }

        [Browsable(true),ComboBox]
        public string VR_VrType
        {
            get { return mVR_VrType; }
            set { mVR_VrType = value;}
        }

        [Browsable(true), TextBox]
        public string VR_VrNo
        {
            get { return mVR_VrNo; }
            set { mVR_VrNo = value; }
        }

        [Browsable(true), TextBox]
        public string VR_ChqNo
        {
            get { return mVR_ChqNo; }
            set { mVR_ChqNo = value; }
        }

        /// <summary>
        /// Unlike the other voucher filters, this one is marked non-browsable.
        /// </summary>
        [Browsable(false), TextBox]
        public string VR_VouSearch
        {
            get { return mVR_VouSearch; }
            set { mVR_VouSearch = value; }
        }

        #endregion Properties

        #region Get Method

        private FaHelper mFaHelper = null;

        public FaHelper FaHelper
        {
            get { return mFaHelper; }
            set { mFaHelper = value; }
        }

        #endregion Get Method
    }
#endif

    // RoStFormingAcc is built from Financials.cs; this repeat stays out of compilation.
#if REPEATS_LEFT_OUT
    /// <summary>
    /// Options for the StFrmgAcc report. SFA_IncomeZero and SFA_MultiCol are backed by the saved
    /// user params and are written back on every set.
    /// </summary>
    internal class RoStFormingAcc : ReportOptionsBasic
    {
        #region Constructor
        /// <summary>
        /// The client interface is kept because the two user-param setters need it to save.
        /// </summary>
        public RoStFormingAcc(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, UserParamInfo pUserParamInfo, Boolean pDisplayReport,
            FaClyAccInfo pCurrAccInfo, FaClyAccInfo pNextAccInfo)
            : base(pClientInfo, eModules.RepOpt_Fa_SFA, pDisplayReport)
        {
            // For User Params
            mClientInterface = pClientInterface;
            mStFrmgAccUserParams = pUserParamInfo;
            // This is an explicit cast, so it fails in three ways. A UserParams of another type
            // throws InvalidCastException here, and a null pUserParamInfo throws
            // NullReferenceException. A null UserParams gives null options, and the two flag
            // getters then throw NullReferenceException.
            mStFrmgAccOptions = (StFrmgAccOptions)mStFrmgAccUserParams.UserParams;
            // For Client Master Data
            mCurrAccInfo = pCurrAccInfo;
            mNextAccInfo = pNextAccInfo;
        }
        #endregion Constructor

        #region Public variable declaration

        public iClientInterface FaClient { get { return mClientInterface; } }
        public FaClyAccInfo CurrAccInfo { get { return mCurrAccInfo; } }
        public FaClyAccInfo NextAccInfo { get { return mNextAccInfo; } }

        #endregion Public variable declaration

        #region Local variables

        private iClientInterface mClientInterface = null;

        //For Report Option
        private FaClyAccInfo mCurrAccInfo = null;
        private FaClyAccInfo mNextAccInfo = null;

        // For User Params
        private bool mSFA_IncomeZero = false;
        private bool mSFA_MultiCol = false;

        private eYear mSFA_Year = eYear.Current;
        private bool mSFA_Tformat = false;

        /// <summary>
        /// Both initial objects are replaced by the constructor, so these defaults never reach the
        /// flags.
        /// </summary>
        private StFrmgAccOptions mStFrmgAccOptions = new StFrmgAccOptions();
        private UserParamInfo mStFrmgAccUserParams = new UserParamInfo();

        #region Used Temporarily

        private DateTime mDateFrom = new DateTime(Apps0910.Library.ConstantsYears.PYr, 4, 01);
        private DateTime mDateTo = new DateTime(Apps0910.Library.ConstantsYears.CYr, 3, 31);
        #endregion Used Temporarily

        #endregion Local variables

        #region Properties
        [Browsable(true)]
        public eYear SFA_Year
        {
            get { return mSFA_Year; }
            set { mSFA_Year = value; }
        }


        [Browsable(true), CheckBox]
        public bool SFA_Tformat
        {
            get { return mSFA_Tformat; }
            set { mSFA_Tformat = value; }
        }

        public DateTime DateFrom
        {
            // With eYear.Next the stored start is ignored and UtilsDate.NextFinStart is returned.
            get { return (SFA_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinStart : mDateFrom; }
            set { mDateFrom = value; }
        }
        
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String TB_DtFrom_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateFrom); }
            set { DateFrom = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo
        {
            get { return (SFA_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinEnd : mDateTo; }
            set { mDateTo = value; }
        }

        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String TB_DtTo_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateTo); }
            set { DateTo = Apps0910.Library.UtilsDate.StringToDate(value); }
        }
        public DateTime CalculatedDateTo
        {
            get { return DateTo.AddDays(1); }
        }
        #endregion Properties

        #region Get Method

        private FaHelper mFaHelper = null;

        public FaHelper Fa_Helper
        {
            get { return mFaHelper; }
            set { mFaHelper = value; }

        }

        /// <summary>
        /// The getter always reads from the options object, so the backing field is only a copy.
        /// The setter saves through UtilsFa.UpdateUserParam at once, so each change is persisted
        /// when it is set, not when the report runs.
        /// </summary>
        public bool SFA_IncomeZero
        {
            get 
            { 
                mSFA_IncomeZero = mStFrmgAccOptions.ShowIncomeExpZero;
                return mSFA_IncomeZero; 
            }
            set 
            { 
                mSFA_IncomeZero = value;
                mStFrmgAccOptions.ShowIncomeExpZero = mSFA_IncomeZero;
                // Reassigning the same options object keeps UserParams pointing at the edited
                // values before the save.
                mStFrmgAccUserParams.UserParams = mStFrmgAccOptions;
                UtilsFa.UpdateUserParam(mClientInterface, mStFrmgAccUserParams);
            }
        }

        /// <summary>
        /// Same read-then-save pattern as SFA_IncomeZero, here for IsTwoColumn. Every set is one
        /// UpdateUserParam call.
        /// </summary>
        public bool SFA_MultiCol
        {
            get 
            {
                mSFA_MultiCol = mStFrmgAccOptions.IsTwoColumn;
                return mSFA_MultiCol;
            }
            set 
            { 
                mSFA_MultiCol = value; 
                mStFrmgAccOptions.IsTwoColumn = mSFA_MultiCol;
                mStFrmgAccUserParams.UserParams = mStFrmgAccOptions;
                UtilsFa.UpdateUserParam(mClientInterface, mStFrmgAccUserParams);
            }
        }
        #endregion Get Method
    }
#endif

    // RoDprctnReg is built from RoDprctnReg.cs; this repeat stays out of compilation.
#if REPEATS_LEFT_OUT
    /// <summary>
    /// Options for the depreciation report. Besides both years' account info, it holds the
    /// depreciation info the manager loads for year type 1.
    /// </summary>
    internal class RoDprctnReg : ReportOptionsBasic
    {
        #region Constructor

        public RoDprctnReg(iClientInterface pClientInterface,
            Mst_Cly_Off pClientInfo,
            Boolean pDisplayReport,
            FaClyAccInfo pCurr,
            FaClyAccInfo pNext,
            FaDprnAccInfo pDprnAccInfo)
            : base(pClientInfo, eModules.RepOpt_Fa_DPR, pDisplayReport)
        {
            mCurrAccInfo = pCurr;
            mNextAccInfo = pNext;
            mDprAccInfo = pDprnAccInfo;
        }

        #endregion Constructor

        #region Public variable declaration

        public iClientInterface FaClient { get { return mClientInterface; } }
        public FaClyAccInfo CurrAccInfo { get { return mCurrAccInfo; } }
        public FaClyAccInfo NextAccInfo { get { return mNextAccInfo; } }
        public FaDprnAccInfo DprAccInfo { get { return mDprAccInfo; } }

        #endregion Public variable declaration

        #region Local variables

        private iClientInterface mClientInterface = null;

        private FaClyAccInfo mCurrAccInfo = null;
        private FaClyAccInfo mNextAccInfo = null;
        private FaDprnAccInfo mDprAccInfo = null;

        private eYear mDPR_Year = eYear.Current;
        private bool mDPR_Tformat = false;

        #region Used Temporarily

        private DateTime mDateFrom = new DateTime(Apps0910.Library.ConstantsYears.PYr, 4, 01);
        private DateTime mDateTo = new DateTime(Apps0910.Library.ConstantsYears.CYr, 3, 31);
        #endregion Used Temporarily


        /// <summary>
        /// One blank entry by default, so Length is 1 before any selection.
        /// </summary>
        private Fa_Cly_Acc[] mSelFaClyAccs = new Fa_Cly_Acc[] { new Fa_Cly_Acc() };
        #endregion Local variables

        #region Properties

        [Browsable(true)]
        public eYear DPR_Year
        {
            get { return mDPR_Year; }
            set { mDPR_Year = value; }
        }
        [Browsable(true), CheckBox]
        public bool DPR_Tformat
        {
            get { return mDPR_Tformat; }
            set { mDPR_Tformat = value; }
        }

        public DateTime DateFrom
        {
            // With eYear.Next the stored start is ignored and UtilsDate.NextFinStart is returned.
            get { return (DPR_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinStart : mDateFrom; }
            set { mDateFrom = value; }
        }
        
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String TB_DtFrom_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateFrom); }
            set { DateFrom = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo
        {
            get { return (DPR_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinEnd : mDateTo; }
            set { mDateTo = value; }
        }

        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String TB_DtTo_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateTo); }
            set { DateTo = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime CalculatedDateTo
        {
            get { return DateTo.AddDays(1); }
        }

        #region Fa Sel Acc - Not Required

        public Fa_Cly_Acc[] SelFaClyAccs
        {
            get { return mSelFaClyAccs; }
            set { mSelFaClyAccs = value; }
        }

        #endregion

        #endregion Properties

        #region Get Method

        private FaHelper mFaHelper = null;

        public FaHelper FaHelper
        {
            get { return mFaHelper; }
            set { mFaHelper = value; }

        }

        #endregion Get Method
    }
#endif

    // RoCostCntrSmry is built from CostCntrSummary.cs; this repeat stays out of compilation.
#if REPEATS_LEFT_OUT
    /// <summary>
    /// Options for the cost centre summary. Account numbers are shown by default, and the selection
    /// starts with one blank entry.
    /// </summary>
    internal class RoCostCntrSmry : ReportOptionsBasic
    {
        #region Constructor

        public RoCostCntrSmry(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, Boolean pDisplayReport, FaClyAccInfo pCurr,
            FaClyAccInfo pNext)
            : base(pClientInfo, eModules.RepOpt_Fa_CCS, pDisplayReport)
        {
            mCurrAccInfo = pCurr;
            mNextAccInfo = pNext;
        }

        #endregion Constructor

        #region Public variable declaration

        public iClientInterface FaClient { get { return mClientInterface; } }
        public FaClyAccInfo CurrAccInfo { get { return mCurrAccInfo; } }
        public FaClyAccInfo NextAccInfo { get { return mNextAccInfo; } }

        #endregion Public variable declaration

        #region Local variables

        private iClientInterface mClientInterface = null;

        private Fa_Cly_Misc mFaClyMisc = new Fa_Cly_Misc();
        private UserParams mUserParams = new UserParams();
        private FaClyAccInfo mCurrAccInfo = null;
        private FaClyAccInfo mNextAccInfo = null;

        private eYear mCCS_Year = eYear.Current;
        private bool mCCS_Tformat = false;
        private bool mCCS_ShowAccNo = true;

        #region Used Temporarily

        private DateTime mDateFrom = new DateTime(Apps0910.Library.ConstantsYears.PYr, 4, 01);
        private DateTime mDateTo = new DateTime(Apps0910.Library.ConstantsYears.CYr, 3, 31);
        private Fa_Cly_Acc[] mSelFaClyAccs = new Fa_Cly_Acc[] { new Fa_Cly_Acc() };
        #endregion Used Temporarily

        #endregion Local variables

        #region Properties
                        
        [Browsable(true)]
        public eYear CCS_Year
        {
            get { return mCCS_Year; }
            set { mCCS_Year = value; }
        }

        [Browsable(true),CheckBox]
        public bool CCS_Tformat
        {
            get { return mCCS_Tformat; }
            set { mCCS_Tformat = value; }
        }

        [Browsable(true),CheckBox]
        public bool CCS_ShowAccNo
        {
            get { return mCCS_ShowAccNo; }
            set { mCCS_ShowAccNo = value; }
        }

        public DateTime DateFrom
        {
            // With eYear.Next the stored start is ignored and UtilsDate.NextFinStart is returned.
            get { return (CCS_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinStart : mDateFrom; }
            set { mDateFrom = value; }
        }
        
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String TB_DtFrom_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateFrom); }
            set { DateFrom = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo
        {
            get { return (CCS_Year == eYear.Next) ? Apps0910.Library.UtilsDate.NextFinEnd : mDateTo; }
            set { mDateTo = value; }
        }

        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String TB_DtTo_Str
        {
            get { return Apps0910.Library.UtilsDate.DateToString(DateTo); }
            set { DateTo = Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        public DateTime CalculatedDateTo
        {
            get { return DateTo.AddDays(1); }
        }

        #region Fa Sel Acc - Not Required

        public Fa_Cly_Acc[] SelFaClyAccs
        {
            get { return mSelFaClyAccs; }
            set { mSelFaClyAccs = value; }
        }

        #endregion

        #endregion Properties

        #region Get Method

        private FaHelper mFaHelper = null;

        public FaHelper FaHelper
        {
            get { return mFaHelper; }
            set { mFaHelper = value; }

        }

        #endregion Get Method
    }
#endif

    /// <summary>
    /// Options for the manual custom report. They are always built with DisplayReport false and
    /// with no account info.
    /// </summary>
    internal class RoCusRepPrepManual : ReportOptionsBasic
    {
        #region Constructor
        public RoCusRepPrepManual(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo)
            : base(pClientInfo, eModules.RepOpt_Fa_CUS, false)
        {      
            mClientInterface = pClientInterface;
        }
        #endregion Constructor

        #region Public variable declaration
        private iClientInterface mClientInterface = null;
        private String mCntrCode;

        public iClientInterface FaClient { get { return mClientInterface; } }

        public String CntrCode
        {
            set { mCntrCode = value; }
            get { return mCntrCode; }
        }

        #endregion Public variable declaration
    }

    /// <summary>
    /// Options for the custom report. They share eModules.RepOpt_Fa_CUS with the manual variant and
    /// take the report properties and both years' account info.
    /// </summary>
    internal class RoCusRepPrep : ReportOptionsBasic
    {
        #region Constructor
        public RoCusRepPrep(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, Boolean pDisplayReport, Fa_Cus_Rep_Prop pCusRepProp,
            FaClyAccInfo pCurr, FaClyAccInfo pNext) : base (pClientInfo, eModules.RepOpt_Fa_CUS, pDisplayReport)
        {
            mClientInterface = pClientInterface;
            mCurrAccInfo = pCurr;
            mNextAccInfo = pNext;
            mFaCusRepProp = pCusRepProp;
        }
        #endregion Constructor

        #region Public variable declaration

        private iClientInterface mClientInterface = null;
        private FaClyAccInfo mCurrAccInfo = null;
        private FaClyAccInfo mNextAccInfo = null;
        private Fa_Cus_Rep_Prop mFaCusRepProp = null;

        public iClientInterface FaClient { get { return mClientInterface; } }

        #endregion Public variable declaration
    }
    #endregion Fa Report Options Classes
}
