/*
 * Carries the inputs for the service-tax return report: the half-year period, the premise number
 * to print and the loaded client and service-tax data objects. The data properties start null and
 * are set by the caller. RepSrvxTxRet reads ClientAllData, its ClyMisc and STaxRetInfo without
 * null checks, so those must be set before the report logic runs.
 */
using abstraction.reporting;
using BrileNex.Apps0910.Reports;
using System.ComponentModel;
using System.Windows.Forms;
using tattva2.forms;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports
{
    class RoSrvcTxRet : ReportOptionsBasic
    {
        /// <summary>
        /// Defaults to Period1, the April to September half in RepSrvxTxRet.
        /// </summary>
        private eSrvcTxRetPrd mSTxR_Period = eSrvcTxRetPrd.Period1;
        /// <summary>
        /// Compared with each premise's Premise_Ctr; with no match the return gets no premise data.
        /// </summary>
        private int mSelectedPremise = 0;
        private Mst_Cly_Off mClientAllData = null;
        private STaxMstInfo mSTaxMstInfo = null;
        private SrvcTaxRetInfo mSTaxRetInfo = null;
        private AstPdInfo mAstPdInfo = null;

        public RoSrvcTxRet(Mst_Cly_Off pClientInfo, bool pDisplay, Apps0910.Data.eModules pModule)
            :
            base(pClientInfo, pModule, pDisplay)
        {
        }

        /// <summary>
        /// Browsable(true) lets property grids show and edit the period.
        /// </summary>
        [Browsable(true)]
        public eSrvcTxRetPrd STxR_Period
        {
            get { return mSTxR_Period; }
            set { mSTxR_Period = value; }
        }

        public int SelectedPremise { get { return mSelectedPremise; } set { mSelectedPremise = value; } }

        public Mst_Cly_Off ClientAllData { get { return mClientAllData; } set { mClientAllData = value; } }
        public STaxMstInfo STaxMstInfo { get { return mSTaxMstInfo; } set { mSTaxMstInfo = value; } }
        public SrvcTaxRetInfo STaxRetInfo { get { return mSTaxRetInfo; } set { mSTaxRetInfo = value; } }
        public AstPdInfo AstPdInfo { get { return mAstPdInfo; } set { mAstPdInfo = value; } }
    }
}
