/*
 * Holds the inputs for a service tax challan report. The challan is fixed at construction, while
 * the service tax master info and the client record are assigned later through setters and stay
 * null until then.
 */
using abstraction.reporting;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Reports;
namespace BrileNex.ITax0910.Reports {
	internal class RoSTxChallan : ReportOptionsBasic {
		private SrvcTax_Chlln mChallan = null;
		private STaxMstInfo mMstSrvcTaxInfo = null;
		private Mst_Cly_Off mClientAllData = null;

		public RoSTxChallan( Mst_Cly_Off pClientInfo, SrvcTax_Chlln pChallan, bool pDisplayReport ) : base( pClientInfo, eModules.SERVICETAX_CHALLAN, pDisplayReport ) {
			mChallan = pChallan;
		}

		public SrvcTax_Chlln Challan { get { return mChallan; } }

		public STaxMstInfo MstSrvcTaxInfo {
			get { return mMstSrvcTaxInfo; }
			set { mMstSrvcTaxInfo = value; }
		}
		public Mst_Cly_Off ClientAllData {
			get { return mClientAllData; }
			set { mClientAllData = value; }
		}
	}
}// namespace closed
