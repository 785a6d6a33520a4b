/*
 * Carries the options for the share-of-profit report, with the module fixed to Bp_Spf. RepBpSpf
 * reads its Info and MinorInfo to decide whether to build a page and to fill the table.
 */
using Msg = BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using abstraction.reporting;

namespace BrileNex.ITax0910.Reports
{
	/// <summary>
	/// Summary description for RoSpf.
	/// </summary>
	internal class RoSpf : ReportOptionsBasic
	{
		private SpfInfo mInfo = null;
		private MinorInfo mMinorInfo = null;

		public RoSpf(Mst_Cly_Off pClientInfo, SpfInfo pInfo, MinorInfo pMinorInfo, bool pDisplayReport)
			: base(pClientInfo, eModules.Bp_Spf,pDisplayReport)
		{
			mInfo = pInfo;
			mMinorInfo = pMinorInfo;
		}

		public SpfInfo Info { get { return mInfo; } }

		public MinorInfo MinorInfo
		{
			get { return mMinorInfo; }
		}
	}
}
