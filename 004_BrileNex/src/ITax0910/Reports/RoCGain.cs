/*
 * Carries the options for a capital-gain report: the module, the gain info, the minor income info
 * and a year flag that defaults to 1. HasData decides whether the module has anything to report,
 * and FnlVals can be set after construction.
 */
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
	/// <summary>
	/// Summary description for RoCGain.
	/// </summary>
	internal class RoCGain : ReportOptionsBasic
	{
		private CgInfo mInfo = null;
		private MinorInfo mMinorInfo = null;

		private int mYearCN = 1;

		private Anx_Fnl_Vals[] mFnlVals = null;

		public RoCGain(Mst_Cly_Off pClientInfo, bool pDisplayReport, eModules pModule, CgInfo pInfo, MinorInfo pMinorInfo, int pYearCN)
			: base(pClientInfo, pModule, pDisplayReport)
		{
			mYearCN = pYearCN;
			mInfo = pInfo;
			mMinorInfo = pMinorInfo;
		}

		public CgInfo Info { get { return mInfo; } }

		public MinorInfo MinorInfo
		{
			get { return mMinorInfo; }
		}

		public bool HasData
		{
			get
			{
				// True when the main info has data for the module. Otherwise, for modules other
				// than Cg_Exempt and Cg_Deemed, it is true only when the year flag is 1 and the
				// minor info has data under the module's prefix code.
				return mInfo.HasData(ReportModule) ||
					(ReportModule != eModules.Cg_Exempt && ReportModule != eModules.Cg_Deemed &&
					(mYearCN == 1 && mMinorInfo.HasData(MinorInfo.GetPFixCdByModule(ReportModule))));
			}
		}

		public Anx_Fnl_Vals[] FnlVals
		{
			get { return mFnlVals; }
			set { mFnlVals = value; }
		}
	}
}
