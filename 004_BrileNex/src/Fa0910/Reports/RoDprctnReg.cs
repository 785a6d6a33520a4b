/*
 * Holds the options for the depreciation register. The base receives the client, the FA_DPR_MN
 * module and the display flag, and the depreciation data is kept for the report.
 */
using System.ComponentModel;

using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Reports;

using BrileNex.Apps0910.Library;

using BrileNex.Apps0910.Forms;

using BrileNex.ITax0910.Data;

namespace BrileNex.Fa0910.Reports
{
	internal class RoDprctnReg : ReportOptionsBasic
	{
		private Fa_Cly_Misc			mFaClyMisc = new Fa_Cly_Misc ();

		private DprctnInfo			mDprInfo = null;

		private eYear				mDPR_Year = eYear.Current;

		public RoDprctnReg ( iClientInterface pClientInterface,
							 Mst_Cly_Off pClientInfo,
							 bool pDisplayReport,
							 FaClyAccInfo pCurr,
							 FaClyAccInfo pNext,
							 DprctnInfo pDprInfo )
		: base ( pClientInfo, eModules.FA_DPR_MN, pDisplayReport )
		{
			mDprInfo = pDprInfo;
		}

		/// <summary>
		/// Returns the DprctnInfo given to the constructor; the report reads its DprMns, FaClyMisc
		/// and MstClyAcc from here.
		/// </summary>
		public DprctnInfo DprInfo { get { return mDprInfo; } }

		#region  -- Reporting data (Year) --------------------------------------

		[Browsable ( true )]
		public eYear
		DPR_Year
		{
			get { return mDPR_Year;}

			set { mDPR_Year = value;}
		}
		#endregion ------------------------------------------------------------
	}
}
