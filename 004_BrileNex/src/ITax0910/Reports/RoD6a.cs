/*
 * Options for the D6a housing-loan report. They hold the main and minor information given at
 * construction, plus final values that a caller can set later.
 */
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
	// D6a - Housing Loan report options (Main & Minor information)

	internal class RoD6a : ReportOptionsBasic
	{
		#region Variables

		private D6aInfo mInfo = null;
		private MinorInfo mMinorInfo = null;
		/// <summary>
		/// Stays null until a caller assigns it through FnlVals.
		/// </summary>
		private Anx_Fnl_Vals[] mFnlVals = null;

		#endregion

		#region Constructors

		public RoD6a(Mst_Cly_Off pClientInfo, D6aInfo pInfo, MinorInfo pMinorInfo, bool pDisplayReport)
			: base(pClientInfo, eModules.D6a, pDisplayReport)
		{
			mInfo = pInfo;
			mMinorInfo = pMinorInfo;
		}

		#endregion

		#region Properties

		public D6aInfo Info
		{
			get { return mInfo; }
		}

		public MinorInfo MinorInfo
		{
			get { return mMinorInfo; }
		}

		public Anx_Fnl_Vals[] FnlVals
		{
			get { return mFnlVals; }
			set { mFnlVals = value; }
		}

		#endregion
	}
}
