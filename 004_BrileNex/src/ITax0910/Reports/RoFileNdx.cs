using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;

using tattva2.sql;

namespace BrileNex.ITax0910.Reports
{
	//	=============================== F I L E   I N D E X   S T R U C T U R E ========================================
	internal class RoFileNdx : ReportOptionsBasic
	{
		private iClientInterface mClientInterface = null;

		private ClientGroupHelper mClientGroupHelper = null;
		/// <summary>
		/// The index is ordered by file code unless another order is chosen.
		/// </summary>
		private eMisFileNdxOrder mFileNdxOrder = eMisFileNdxOrder.custCode;

		//	===================== C O N S T R U C T I O N ============================
		public RoFileNdx(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport)
			: base(pClientInfo, eModules.mdlMisFileNdx, pDisplayReport)
		{
			mClientInterface = pClientInterface;
		}

		//	================ P U B L I C   P R O P E R T I E S =========================
		public iClientInterface ClientInterfce { get { return mClientInterface; } }

		/// <summary>
		/// FileNdxOrder is shown in property grids. ClientGroupHelper is hidden, starts null and
		/// must be set before RepFileIndex builds the report.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public eMisFileNdxOrder FileNdxOrder { get { return mFileNdxOrder; } set { mFileNdxOrder = value; } }

		[System.ComponentModel.Browsable(false)]
		public ClientGroupHelper ClientGroupHelper { get { return mClientGroupHelper; } set { mClientGroupHelper = value; } }

	}
}
