using System.Data;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

using tattva2.sql;

namespace BrileNex.ITax0910.Reports
{
	//	=============================== C L Y  I N F O    S T R U C T U R E ========================================
	internal class RoClyInfo : ReportOptionsBasic
	{
		private iClientInterface mClient = null;
		private System.Data.DataTable mData = null;
		/// <summary>
		/// The entries here must be in the same order as the columns of Data. RLMis pairs them by
		/// position.
		/// </summary>
		private iColumn[] mColumns = new iColumn[0];
		private iColumn[] mOrder = new iColumn[0];

		//	===================== C O N S T R U C T I O N ============================
		public RoClyInfo(iClientInterface pClient, DataTable pData, iColumn[] pColumns)
			: base(pClient.ITax.CurrentClient, eModules.mdlITaxCalc, true)
		{
			mClient = pClient;
			mData = pData;
			mColumns = pColumns;
		}

		//	================ P U B L I C   P R O P E R T I E S =========================
		
		public System.Data.DataTable Data { get { return mData; } set { mData = value; } }
		public iColumn[] Columns { get { return mColumns; } set { mColumns = value; } }
		public iColumn[] Order { get { return mOrder; } set { mOrder = value; } }
	}
}
