/*
 * Holds the options for a general ledger report: the client interface, the current and next year
 * account info, a year choice, three checkbox flags, the period and two account lists. The period
 * getters depend on GL_Year. The string properties convert dates through UtilsDate for text-box
 * editing. FaHelper has to be assigned before HasData is read, since HasData reads straight from
 * it.
 */
using System;
using tattva2.forms;

using System.ComponentModel;
using System.Windows.Forms;

using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;

using BrileNex.ITax0910.Data;

namespace BrileNex.Fa0910.Reports
{
#pragma warning disable 108,114
	/// <summary>
	/// Reporting object
	/// </summary>
	internal class RoGenLedger : ReportOptionsBasic
	{
		private iClientInterface	mClientInterface	= null;

		private Fa_Cly_Misc			mFaClyMisc			= new Fa_Cly_Misc();

		private FaClyAccInfo		mCurrAccInfo		= null;
		private FaClyAccInfo		mNextAccInfo		= null;

		private eYear				mGL_Year			= eYear.Current;

		private Boolean				mGL_AccOnNewPg		= false;
		private Boolean				mGL_PrintCCShd		= false;

		private Boolean				mGL_MnthlyTot		= false;

		/// <summary>
		/// The default start is built from ConstantsYears.PYr, month 4, day 1; both defaults can be
		/// replaced through the setters.
		/// </summary>
		private DateTime			mDateFrom			= new DateTime ( ConstantsYears.PYr, 4, 1 );
		private DateTime			mDateTo				= new DateTime ( 2009, 3, 31 );

		private Fa_Cly_Acc[]			mSelFaClyAccs		= new Fa_Cly_Acc[0];
		private Fa_Cly_Acc[]			mFaClyAccs			= new Fa_Cly_Acc[0];

		private FaHelper			mFaHelper			= null;
		//------------------------------------------------------------------------
		public
		RoGenLedger ( iClientInterface	pClientInterface,
					  Mst_Cly_Off		pClientInfo,
					  UserParamInfo		upInfo,
					  Boolean			pDisplayReport,
					  FaClyAccInfo		pCurrAccInfo,
					  FaClyAccInfo		pNextAccInfo )
		: base ( pClientInfo, eModules.FA_GL_AC, pDisplayReport )
		{
			mClientInterface	= pClientInterface;
			mCurrAccInfo	= pCurrAccInfo;
			mNextAccInfo	= pNextAccInfo;
			// Appends the caller's parameters to the base collection; upInfo must not be null,
			// since UserPrm is read from it at once.
			UserParams.AddRange ( upInfo.UserPrm );
		}

		public iClientInterface	FaClient		{ get { return mClientInterface; } }
		public FaClyAccInfo		CurrAccInfo		{ get { return mCurrAccInfo; } }
		public FaClyAccInfo		NextAccInfo		{ get { return mNextAccInfo; } }

		#region  -- Reporting data ---------------------------------------------

		[Browsable ( true )]
		public eYear	GL_Year
		{
			get { return mGL_Year;}

			set { mGL_Year = value; }
		}
		//------------------------------------------------------------------------

		[Browsable ( true )]
		[CheckBoxAttribute]
		public Boolean GL_AccOnNewPg
		{
			get { return mGL_AccOnNewPg; }

			set { mGL_AccOnNewPg = value; }
		}
		//------------------------------------------------------------------------

		[Browsable ( true )]
		[CheckBoxAttribute]
		public Boolean GL_PrintCCShd
		{
			get { return mGL_PrintCCShd; }

			set { mGL_PrintCCShd = value; }
		}
		//------------------------------------------------------------------------

		[Browsable ( true )]
		[CheckBoxAttribute]
		public Boolean GL_MnthlyTot
		{
			get { return mGL_MnthlyTot; }

			set { mGL_MnthlyTot = value; }
		}
		//------------------------------------------------------------------------
		#endregion ---------------------------------------------

		//
		//	Handling the period
		//
		public DateTime	DateFrom
		{
			// When GL_Year is Next, the getter returns the next financial year start from
			// UtilsDate and ignores any stored value until the year is switched back.
			get { return GL_Year == eYear.Next ? UtilsDate.NextFinStart : mDateFrom; }

			set { mDateFrom = value; }
		}

		[TextBox ( DataUpdate = DataSourceUpdateMode.Never )]
		public String GL_DtFrom_Str
		{
			get { return UtilsDate.DateToString ( DateFrom ); }

			// Parses the text and stores it through DateFrom, so when GL_Year is Next the edited
			// text does not show up in the getter.
			set { DateFrom = UtilsDate.StringToDate ( value ); }
		}
		//------------------------------------------------------------------------

		public DateTime DateTo
		{
			// Same rule as DateFrom, using the next financial year end.
			get { return GL_Year == eYear.Next ? UtilsDate.NextFinEnd : mDateTo; }

			set { mDateTo = value; }
		}

		[TextBox ( DataUpdate = DataSourceUpdateMode.Never )]
		public String GL_DtTo_Str
		{
			get { return UtilsDate.DateToString ( DateTo ); }

			set { DateTo = UtilsDate.StringToDate ( value ); }
		}

		public DateTime CalculatedDateTo
		{
			// One day past DateTo, so a DateTo on the last day of a month gives the first day of
			// the next month; it follows GL_Year like DateTo.
			get { return DateTo.AddDays ( 1 ); }
		}

		public Fa_Cly_Acc[] SelFaClyAccs
		{
			get { return mSelFaClyAccs; }

			set { mSelFaClyAccs = value; }
		}

		public Fa_Cly_Acc[] FaClyAccs
		{
			get { return mFaClyAccs; }

			set { mFaClyAccs = value; }
		}

		public FaHelper FaHelper
		{
			get { return mFaHelper; }

			set { mFaHelper = value; }
		}

		public Boolean HasData
		{
			// Throws NullReferenceException while FaHelper is still null.
			get { return mFaHelper.HasData; }
		}
	}
#pragma warning restore
}
