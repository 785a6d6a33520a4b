using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Reports
{
	#region Class RoDeemIncm

	/// <summary>
	/// Report options for the deemed-income report. The module is always CGDmdIncm_26 and the
	/// CgDiInfo passed in is exposed through Info.
	/// </summary>
	internal class RoDeemIncm : ReportOptionsBasic
	{
		private CgDiInfo mInfo = null;

        public RoDeemIncm(Mst_Cly_Off pClientInfo, CgDiInfo pInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.CGDmdIncm_26, pDisplayReport)
		{
			mInfo = pInfo;
		}//End of Class RoDeemIncm ( Constructor)

		public CgDiInfo Info
		{ get { return mInfo; } }

	}//End of Class RoDeemIncm
	#endregion

}//End of namespace BrileNex.ITax0910.Reports
