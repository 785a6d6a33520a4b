/*
 * Builds a birthday listing report for the clients held by a ClientGroupHelper. RoBDayList holds
 * the options: the filter mode, a date range that can also be edited as text, the helper, and an
 * array of personal records searched by customer id. RepBdayList.DefineLogic writes the common
 * header with the firm name, then ConstructContent adds a bordered heading row and one numbered
 * row per client that passes the status, birth date and filter checks. Each row gets its group
 * code from the helper's groups and its mobile number from the personal records, and the table
 * ends with a '=' rule. ClientGroupHelper must be assigned before the report logic runs, because
 * ConstructContent reads it without a null check.
 */
using System;
using System.Collections.Generic;

using abstraction.reporting;
using tattva2.forms;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;

using BrileNex.ITaxRules0910;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;

namespace BrileNex.ITax0910.Reports
{
	internal class RoBDayList : ReportOptionsBasic
	{
		#region Fields
		private iClientInterface mClientInterface = null;
		private ClientGroupHelper mClientGroupHelper = null;
		private eMisBDayOptn mBL_For = default( eMisBDayOptn );
		/// <summary>
		/// Both dates start at DateTime.MinValue; ConstructContent reads DateFrom for the ThisMonth
		/// and FromFromTo modes and reads DateTo only for FromFromTo.
		/// </summary>
		private DateTime mDateFrom = DateTime.MinValue;
		private DateTime mDateTo = DateTime.MinValue;
		/// <summary>
		/// Starts as an empty array rather than null, so GetClyPrsnl can loop over it before any
		/// records are assigned; assigning null through ClyPrsnl would make that foreach throw.
		/// </summary>
		private Mst_Cly_Prsnl[] mClyPrsnl = new Mst_Cly_Prsnl[] { };
		#endregion //Fields

		#region Constructors
		public RoBDayList( iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport )
			:
			base( pClientInfo, eModules.BdayList, pDisplayReport )
		{
			mClientInterface = pClientInterface;
		}
		#endregion //Constructors

		#region Properties
		public iClientInterface ClientInterfce
		{
			get
			{
				return mClientInterface;
			}
		}
		#endregion //Properties

		#region Generator Options
		[System.ComponentModel.Browsable( true )]
		public eMisBDayOptn BL_For
		{
			get { return mBL_For; }
			set { mBL_For = value; }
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

		/// <summary>
		/// Text view of DateFrom: reads format the date through UtilsDate.DateToString, and writes
		/// parse the text back with UtilsDate.StringToDate and store it in DateFrom.
		/// </summary>
		[TextBoxAttribute( DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never )]
		public string BL_FromDt_Str
		{
			get
			{
				return UtilsDate.DateToString( DateFrom );
			}
			set
			{
				DateFrom = UtilsDate.StringToDate( value );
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

		[TextBoxAttribute( DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never )]
		public string BL_ToDt_Str
		{
			get
			{
				return UtilsDate.DateToString( DateTo );
			}
			set
			{
				DateTo = UtilsDate.StringToDate( value );
			}
		}

		/// <summary>
		/// Hidden from property browsing; ConstructContent takes both DicGroups and Clients from
		/// this helper.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		public ClientGroupHelper ClientGroupHelper
		{
			get
			{
				return mClientGroupHelper;
			}
			set
			{
				mClientGroupHelper = value;
			}
		}

		public Mst_Cly_Prsnl[] ClyPrsnl
		{
			get
			{
				return mClyPrsnl;
			}
			set
			{
				mClyPrsnl = value;
			}
		}

		/// <summary>
		/// Linear scan over all records with no early exit, so when several records share the id
		/// the last one wins; returns null when none match.
		/// </summary>
		public Mst_Cly_Prsnl GetClyPrsnl( long pCustId )
		{
			Mst_Cly_Prsnl lPrsnl = null;
			foreach( Mst_Cly_Prsnl lP in mClyPrsnl )
			{
				if( lP.Cust_Id == pCustId )
				{
					lPrsnl = lP;
				}
			}
			return lPrsnl;
		}

		#endregion //Generator Options
	}

	internal class RepBdayList : iTaxRLogic
	{

		iRow rr;
		string[] rValues;

		/// <summary>
		/// One width and one alignment per column, in the same order as the six heading cells and
		/// six data cells built in ConstructContent.
		/// </summary>
		int[] iKSz = new int[] { 4, 7, 6, 0, 10, 15 };
		RHAlignment[] lrc = new RHAlignment[] { RHAlignment.Right, RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Left };

		#region Fields
		private RoBDayList mRepOptions = null;
		private BrileNex.Apps0910.Forms.iClientInterface mClient = null;

		#endregion //Fields

		#region Constructors
		internal RepBdayList( RoBDayList pOptions, iClientInterface pClient )
			:
			base( pOptions )
		{
			mRepOptions = pOptions;
			mClient = pClient;
		}
		#endregion //Constructors

		#region Report Logic

		const string sCtgry = "BIRTHDAY LISTING";

		/// <summary>
		/// The firm name comes from the license info of the client interface passed to the
		/// constructor; the header is built before the table.
		/// </summary>
		public override void DefineLogic()
		{
			String sFirmNm = mClient.AccessMgmt.Info.License.FirmName;
			ConstructCommonHeader( sFirmNm, new string[] { sCtgry } );
			ConstructContent();
		}

		internal void ConstructContent()
		{
			iTable iTbl = ConstructDefinedTable( report, iKSz, lrc );

			rValues = new string[] { "Srl",
				"File #.",
				"Group","Client's Name",
				"Birth Date",
				"Cell Number"};

			rr = AddRowToTable( rValues, iTbl );
			rr.Borders = RBorders.LineB | RBorders.LineL | RBorders.LineR | RBorders.LineT;

			Dictionary<long, Mst_Cly_Group> dicGrp = mRepOptions.ClientGroupHelper.DicGroups;
			ClientColl lAclients = new ClientColl(mRepOptions.ClientGroupHelper.Clients);
			// The serial is incremented only when a row is added, after every skip, so the numbers
			// stay consecutive over the listed clients.
			int iCliCnt = 1;
			Mst_Cly_Group grpClients = null;
			Mst_Cly_Prsnl lClyCntctRow = null;
			foreach( Mst_Cly_Off clnt in lAclients )
			{
				// A client passes only when Status is "I" and Dt_Brth_Inco holds a date; the
				// repeated Status test in the second half does not change the outcome.
				if (clnt.Status != "I" ||
					(clnt.Status == "I" && !UtilsDate.HasDate(clnt.Dt_Brth_Inco))
					)
				{
					continue;
				}
				if( mRepOptions.BL_For != eMisBDayOptn.All )
				{
					// ThisMonth compares only the month of DateFrom and ignores years. FromFromTo
					// takes the first birthday on or after DateFrom and is inclusive at both ends. If
					// DateFrom is after DateTo, no client passes.
					if( ( mRepOptions.BL_For == eMisBDayOptn.ThisMonth &&
						clnt.Dt_Brth_Inco.Month != mRepOptions.DateFrom.Month
						) ||
						(	mRepOptions.BL_For == eMisBDayOptn.FromFromTo &&
							!BirthdayInRange( clnt.Dt_Brth_Inco, mRepOptions.DateFrom, mRepOptions.DateTo )
						)
						)
					{
						continue;
					}
				}
				// When no personal record or group matches, the mobile and group cells fall back
				// to empty text.
				lClyCntctRow = mRepOptions.GetClyPrsnl( clnt.Cust_Id );
				// TryGetValue sets grpClients to null on a miss, so a group found for an earlier
				// client never carries over to this row.
				dicGrp.TryGetValue( clnt.Grp_Id, out grpClients );
				string sGrp = grpClients != null ? grpClients.Grp_Code : string.Empty;
				rValues = new string[] { iCliCnt++.ToString(),
					clnt.Cust_Cd,
				    sGrp,
					clnt.FullName,
					UtilsDate.ValidStringDate( clnt.Dt_Brth_Inco_Str ),
					lClyCntctRow != null ? lClyCntctRow.Mobile : string.Empty
				};
				            
				rr = AddRowToTable( rValues, iTbl );
			}

			// Redefines the table as a single column and adds one row drawn as a line of '='
			// characters to close the listing.
			iTbl.ConstructColumns( new int[] { 0 }, new RHAlignment[] { RHAlignment.Left } );
			rr = AddRowToTable( iTbl, 1 );
			rr[0].SetLineSepMode( '=' );

		}

		/// <summary>
		/// Returns whether the first birthday on or after pFrom falls on or before pTo. Example:
		/// birth 10 Mar 1980, from 1 Dec 2009, to 30 Apr 2010: 10 Mar 2009 is before the start, so
		/// the next year gives 10 Mar 2010, which is within the range, and the result is true. A 29
		/// Feb birth becomes 28 Feb in non-leap years through AddYears.
		/// </summary>
		private static bool BirthdayInRange( DateTime pBirth, DateTime pFrom, DateTime pTo )
		{
			DateTime lNext = pBirth.AddYears( pFrom.Year - pBirth.Year );
			if( lNext < pFrom )
			{
				lNext = pBirth.AddYears( pFrom.Year + 1 - pBirth.Year );
			}
			return lNext <= pTo;
		}


		#endregion //Report Logic
	}

}
