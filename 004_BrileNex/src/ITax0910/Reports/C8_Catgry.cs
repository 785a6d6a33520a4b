/*
 * Builds a category listing from category records tied to clients and groups. RoCatgryList carries
 * the options: an optional group id filter, the ClientGroupHelper, and the category array.
 * RepCatgryList fills client and group details into the records, filters them by group when a
 * filter is set, sorts them, and prints them in blocks. Each block opens with an underlined group
 * name heading, and the serial numbers restart at 1 for each block. An empty category array
 * produces no output, not even a header.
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
	internal class RoCatgryList : ReportOptionsBasic
	{
		#region Fields
		private iClientInterface mClientInterface = null;
		private ClientGroupHelper mClientGroupHelper = null;
		/// <summary>
		/// -1 means no group filter; ConstructContent compares the value against exactly -1.
		/// </summary>
		private long mValGroupId = -1;
		private Mst_Cly_Category[] mClyCatgrys = new Mst_Cly_Category[] { };
		#endregion //Fields

		#region Constructors
		public RoCatgryList( iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport )
			:
			base( pClientInfo, eModules.CtgryList, pDisplayReport )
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

		public long CtgryGroupId
		{
			get { return mValGroupId; }
			set { mValGroupId = value; }
		}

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

		public Mst_Cly_Category[] ClyCatgrys
		{
			get
			{
				return mClyCatgrys;
			}
			set
			{
				mClyCatgrys = value;
			}
		}
		#endregion //Generator Options
	}

	internal class RepCatgryList : iTaxRLogic
	{
		iRow rr;
		string[] rValues;

		int[] iKSz = new int[] { 4, 7, 0, 6, 35 };
		RHAlignment[] lrc = new RHAlignment[] { RHAlignment.Right, RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Left };

		#region Fields
		private RoCatgryList mRepOptions = null;
		private BrileNex.Apps0910.Forms.iClientInterface mClient = null;

		#endregion //Fields

		#region Constructors
		internal RepCatgryList( RoCatgryList pOptions, iClientInterface pClient )
			:
			base( pOptions )
		{
			mRepOptions = pOptions;
			mClient = pClient;
		}
		#endregion //Constructors

		#region Report Logic

		const string sCtgry = "CATEGORY LISTING";

		public override void DefineLogic()
		{
			// With no category records, neither the header nor the table is built.
			if( mRepOptions.ClyCatgrys.Length > 0 )
			{
				String sFirmNm = mClient.AccessMgmt.Info.License.FirmName;
				ConstructCommonHeader( sFirmNm, new string[] { sCtgry } );
				ConstructContent();
			}
		}

		internal void ConstructContent()
		{
			int iCt1 = 1;

			string sGrp;
			string sGrpDescr;

			iTable iTbl = ConstructDefinedTable( report, 92, iKSz, lrc );

			CtgryListHdg( iTbl );

			Mst_Cly_Group grpClients = null;
			Mst_Cly_Off clnt = null;
			Dictionary<long, Mst_Cly_Group> dicGrp = mRepOptions.ClientGroupHelper.DicGroups;
			Dictionary<long, Mst_Cly_Off> dicClnt = mRepOptions.ClientGroupHelper.DicClients;

			// Assign the Group and Client details
			Mst_Cly_Off.AssignCustDetails( dicClnt, mRepOptions.ClyCatgrys );
			Mst_Cly_Group.AssignGrpDetails( dicGrp, mRepOptions.ClyCatgrys );
			List<Mst_Cly_Category> lClyCatgryColl = new List<Mst_Cly_Category>( mRepOptions.ClyCatgrys );
			// filter by group if specified
			if( mRepOptions.CtgryGroupId != -1 )
			{
				// The filter starts again from the ClyCatgrys array rather than from
				// lClyCatgryColl, and its result replaces the unfiltered list.
				ClyCatgryColl clnt1 = new ClyCatgryColl(mRepOptions.ClyCatgrys);
				clnt1 = clnt1.FilterByGroupId( mRepOptions.CtgryGroupId );
				lClyCatgryColl = clnt1;
			}
			// The group-change check below relies on this sort bringing records with equal Grp_Id
			// together; without that, the same group heading would be printed more than once.
			lClyCatgryColl.Sort( Mst_Cly_Category.SortByCodes );
			// Starting at -1 forces a heading before the first record, unless that record's Grp_Id
			// is itself -1.
			long iPrvGrpId = -1;
			foreach( Mst_Cly_Category lClyCatgry in lClyCatgryColl )
			{
				// On each new group, the serial is reset, a separating row is added, and the group
				// name is placed in a row whose cells are joined, then underlined with '-'.
				if( lClyCatgry.Grp_Id != iPrvGrpId )
				{
					iPrvGrpId = lClyCatgry.Grp_Id;
					iCt1 = 1;
					rr = AddRowToTable( iTbl, 5 );
					dicGrp.TryGetValue( lClyCatgry.Grp_Id, out grpClients );
					sGrpDescr = grpClients != null ? grpClients.Grp_Name : string.Empty;
					rValues = new string[] { "", sGrpDescr, "", "", "" };
					rr = AddRowToTable( rValues, iTbl, 1, 3 );
					rr[1].Para.Texts[ 0 ].SetUnderlineProperties( RUnderlineStyle.Continuous, '-' );
				}
				// The indexer throws KeyNotFoundException if a category's Cust_Id is missing from
				// DicClients. The group code and name on this row come from the client's own
				// Grp_Id, which can differ from the category Grp_Id used for the heading.
				clnt = dicClnt[ lClyCatgry.Cust_Id ];
				dicGrp.TryGetValue( clnt.Grp_Id, out grpClients );
				sGrp = grpClients != null ? grpClients.Grp_Code : string.Empty;
				sGrpDescr = grpClients != null ? grpClients.Grp_Name : string.Empty;
				rValues = new string[] {iCt1++.ToString(), 
				   lClyCatgry.Cust_Cd,
				   lClyCatgry.Cust_Nm, 
				   sGrp,
				    sGrpDescr};

				rr = AddRowToTable( rValues, iTbl );
                // Indents the client name and group code cells by 3.
                rr[2].Para.SetIndent(RIndent.Left, 3);
                rr[3].Para.SetIndent(RIndent.Left, 3);
			}

			iTbl.ConstructColumns( new int[] { 0 }, new RHAlignment[] { RHAlignment.Left } );
			rr = AddRowToTable( iTbl, 1 );
			rr[0].SetLineSepMode( '=' );
		}

		/// <summary>
		/// Heading row in compact text size with borders on all four sides; it also sets the text
		/// size for the rows added after it.
		/// </summary>
		private void CtgryListHdg( iTable iTbl )
		{
			iTbl.TextSize = RTextSize.CompactSize;
			rValues = new string[] { "Srl.", "File No", "Client's Name","Group","Group Name" };

			rr = AddRowToTable( rValues, iTbl );
			rr.Borders = RBorders.LineB | RBorders.LineL | RBorders.LineR | RBorders.LineT;
		}

		#endregion //Report Logic
	}

}
