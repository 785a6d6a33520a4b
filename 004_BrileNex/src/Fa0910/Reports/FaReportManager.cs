/*
 * Runs the financial-accounting reports for the current client. Each public method builds that
 * report's options object and shows it in the generic options dialog. On OK it loads FA data for
 * the chosen year and runs the report through RunReport. The year choice maps to type 1 for
 * eYear.Current and 2 for any other value. Every such load passes DateTo plus one day. For most
 * reports GetFaHelperWithBilling merges billing data for the client's billing companies into that
 * data. Any exception raised inside a report method is shown through the client interface rather
 * than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

#region NameSpaces for new namespaces added

using BrileNex.Fa0910.Forms;
using BrileNex.Fa0910.Library;
using BrileNex.Fa0910.Data;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.ITax0910.Reports;

using BrileNex.Billg0910.Forms;
using BrileNex.Billg0910.Data;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;

#endregion

namespace BrileNex.Fa0910.Reports
{
    internal class FaReportManager : iFaReportManager
    {
        #region Variable Declarations

        /// <summary>
        /// Source of the current client, the three data managers and exception display; every
        /// report method depends on it.
        /// </summary>
        private iClientInterface mClientInterface = null;

        private iGuiITax mDataMngrIt = null;
        private iGuiBylg mDataMngrByl = null;
        private iGuiFa mDataMngrFa = null;

        #endregion

        #region Constructor

        /// <summary>
        /// The three managers are read from the interface once, here, so each report method uses
        /// whatever objects the interface returned at construction time.
        /// </summary>
        public FaReportManager(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;

            mDataMngrIt = mClientInterface.ITax;
            mDataMngrByl = mClientInterface.Bylg;
            mDataMngrFa = mClientInterface.Fa;
        }

        #endregion

        /// <summary>
        /// Generation always runs before any form is created. If GenerateReport throws, no dialog
        /// appears and the exception reaches the calling report method's catch.
        /// </summary>
        private void RunReport(ReportOptionsBasic pOptions, iTaxRLogic pLogic)
        {
            FrmRepoDisplayTx FrmDisplay = null;

            try
            {
                pLogic.GenerateReport();
                // With DisplayReport false the report is generated but never shown, and nothing is
                // left to close.
                if (pOptions.DisplayReport)
                {
                    FrmDisplay = new FrmRepoDisplayTx(pOptions, mClientInterface);
                    FrmDisplay.ShowDialog();
                }
            }
            finally
            {
                // FrmDisplay is still null when display was off or generation threw. A failure
                // inside Close is swallowed so it cannot replace an exception already propagating
                // from the try block.
                if (FrmDisplay != null )
                    try { FrmDisplay.Close(); }
                    catch { }                
            }
        }

        #region Reports Options

        public void TrialBal()
        {
            try
            {
                // Unlike profit and loss or the general ledger, the trial balance options get
                // neither user params nor either year's account info.
                RoTrialBal Options = new RoTrialBal(mClientInterface, mDataMngrIt.CurrentClient, true);
                FrmRepOptsFa<RoTrialBal> FrmOpt = new FrmRepOptsFa<RoTrialBal>(eModules.RepOpt_Fa_TB, Options);

                // Any result other than OK leaves the options unused, and no FA data is loaded.
                if (FrmOpt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Retrieving the required FA data
                    int CurrentType = (Options.TB_Year == eYear.Current) ? 1 : 2;
                    // The end date handed over is one day past DateTo, so a DateTo of 31 March is
                    // passed as 1 April.
                    Options.FaHelper = GetFaHelperWithBilling(CurrentType, Options.DateFrom, Options.DateTo.AddDays(1));
                    //Generating and Viewing the report
                    Rep_TrialBal Report = new Rep_TrialBal(Options);
                    RunReport(Options, Report);
                }
            }
            catch (Exception Ex)
            { mClientInterface.DisplayException(Ex); }
        }

        public void ProfitLoss()
        {
            try
            {
                // Account info for year types 1 and 2 is fetched before the dialog opens, so both
                // loads happen even when the user cancels.
                RoProfitLoss Options = new RoProfitLoss(mClientInterface, mDataMngrIt.CurrentClient, mDataMngrIt.UserParamRetrieve(new UserParamInfo()), true, mDataMngrFa.FaClyAccRetrieve(1), mDataMngrFa.FaClyAccRetrieve(2));
                FrmRepOptsFa<RoProfitLoss> FrmOpt = new FrmRepOptsFa<RoProfitLoss>(eModules.RepOpt_Fa_PL, Options);

                if (FrmOpt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Retrieving the required FA data
                    int CurrentType = (Options.PL_Year == eYear.Current) ? 1 : 2;
                    // The year picked in the dialog decides the type: eYear.Current gives 1,
                    // anything else gives 2.
                    Options.FaHelper = GetFaHelperWithBilling(CurrentType, Options.DateFrom, Options.DateTo.AddDays(1));
                    //Generating and Viewing the report
                    Rep_FaPL Report = new Rep_FaPL(Options);
                    RunReport(Options, Report);
                }
            }
            catch (Exception Ex)
            { mClientInterface.DisplayException(Ex); }
        }


        public void BalSheet()
        {
            try
            {
                RoBalSheet Options = new RoBalSheet(mClientInterface, mDataMngrIt.CurrentClient, true);
                FrmRepOptsFa<RoBalSheet> FrmOpt = new FrmRepOptsFa<RoBalSheet>(eModules.RepOpt_Fa_BS, Options);

                if (FrmOpt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Retrieving the required FA data
                    int CurrentType = (Options.BS_Year == eYear.Current) ? 1 : 2;
                    Options.FaHelper = GetFaHelperWithBilling(CurrentType, Options.DateFrom, Options.DateTo.AddDays(1));
                    //Generating and Viewing the report
                    Rep_FaBS Report = new Rep_FaBS(Options);
                    RunReport(Options, Report);
                }
            }
            catch (Exception Ex)
            { mClientInterface.DisplayException(Ex); }
        }


        public void GenLedger()
        {
            try
            {
                // Same constructor shape as profit and loss: current client, saved user params,
                // display on, then account info for types 1 and 2.
                RoGenLedger Options = new RoGenLedger(mClientInterface, mDataMngrIt.CurrentClient, mDataMngrIt.UserParamRetrieve(new UserParamInfo()), true, mDataMngrFa.FaClyAccRetrieve(1), mDataMngrFa.FaClyAccRetrieve(2));
                FrmRepOptsFa<RoGenLedger> FrmOpt = new FrmRepOptsFa<RoGenLedger>(eModules.RepOpt_Fa_GL, Options);

                if (FrmOpt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Retrieving the required FA data
                    int CurrentType = (Options.GL_Year == eYear.Current) ? 1 : 2;
                    Options.FaHelper = GetFaHelperWithBilling(CurrentType, Options.DateFrom, Options.DateTo.AddDays(1));
                    //Generating and Viewing the report
                    Rep_GenLedger Report = new Rep_GenLedger(Options);
                    RunReport(Options, Report);
                }
            }
            catch (Exception Ex)
            { mClientInterface.DisplayException(Ex); }
        }


        public void CostCntrSmmry()
        {
            try
            {
                // Cost centre summary takes both years' account info but no user params.
                RoCostCntrSmry Options = new RoCostCntrSmry(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrFa.FaClyAccRetrieve(1), mDataMngrFa.FaClyAccRetrieve(2));
                FrmRepOptsFa<RoCostCntrSmry> FrmOpt = new FrmRepOptsFa<RoCostCntrSmry>(eModules.RepOpt_Fa_CCS, Options);

                if (FrmOpt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Retrieving the required FA data
                    int CurrentType = (Options.CCS_Year == eYear.Current) ? 1 : 2;
                    Options.FaHelper = GetFaHelperWithBilling(CurrentType, Options.DateFrom, Options.DateTo.AddDays(1));
                    //Generating and Viewing the report
                    Rep_FaCostSmmry Report = new Rep_FaCostSmmry(Options);
                    RunReport(Options, Report);
                }
            }
            catch (Exception Ex)
            { mClientInterface.DisplayException(Ex); }
        }


        public void AccSummry()
        {
            try
            {
                // The account summary options are built the same way as the cost centre options,
                // with both years' account info.
                RoAccSmry Options = new RoAccSmry(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrFa.FaClyAccRetrieve(1), mDataMngrFa.FaClyAccRetrieve(2));
                FrmRepOptsFa<RoAccSmry> FrmOpt = new FrmRepOptsFa<RoAccSmry>(eModules.RepOpt_Fa_AS, Options);

                if (FrmOpt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Retrieving the required FA data
                    int CurrentType = (Options.AS_Year == eYear.Current) ? 1 : 2;
                    Options.FaHelper = GetFaHelperWithBilling(CurrentType, Options.DateFrom, Options.DateTo.AddDays(1));
                    //Generating and Viewing the report
                    Rep_AccSmmry Report = new Rep_AccSmmry(Options);
                    RunReport(Options, Report);
                }
            }
            catch (Exception Ex)
            { mClientInterface.DisplayException(Ex); }
        }

        public void VchrRegister()
        {
            try
            {
                RoVchrReg Options = new RoVchrReg(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrFa.FaClyAccRetrieve(1), mDataMngrFa.FaClyAccRetrieve(2));
                FrmRepOptsFa<RoVchrReg> FrmOpt = new FrmRepOptsFa<RoVchrReg>(eModules.RepOpt_Fa_VR, Options);

                if (FrmOpt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Retrieving the required FA data
                    int CurrentType = (Options.VR_Year == eYear.Current) ? 1 : 2;
                    // The voucher register builds its FaHelper directly, so unlike the other
                    // reports no billing data is merged in.
                    Options.FaHelper = new FaHelper(mDataMngrIt.CurrentClient, mDataMngrFa.SrvFa, CurrentType, Options.DateFrom, Options.DateTo.AddDays(1));

                    //Generating and Viewing the report
                    Rep_FaVchrReg Report = new Rep_FaVchrReg(Options);
                    RunReport(Options, Report);
                }
            }
            catch (Exception Ex)
            { mClientInterface.DisplayException(Ex); }
        }

        public void StFrmgAcc()
        {
            try
            {
                // These options read the saved user params in their constructor, so a failure
                // there is caught below and shown like any other.
                RoStFormingAcc Options = new RoStFormingAcc(mClientInterface, mDataMngrIt.CurrentClient, mDataMngrIt.UserParamRetrieve(new UserParamInfo()), true, mDataMngrFa.FaClyAccRetrieve(1), mDataMngrFa.FaClyAccRetrieve(2));
                FrmRepOptsFa<RoStFormingAcc> FrmOpt = new FrmRepOptsFa<RoStFormingAcc>(eModules.RepOpt_Fa_SFA, Options);

                if (FrmOpt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Retrieving the required FA data
                    int CurrentType = (Options.SFA_Year == eYear.Current) ? 1 : 2;
                    // This options class exposes the helper as Fa_Helper rather than FaHelper.
                    Options.Fa_Helper = GetFaHelperWithBilling(CurrentType, Options.DateFrom, Options.DateTo.AddDays(1));
                    //Generating and Viewing the report
                    Rep_StFormgAcc Report = new Rep_StFormgAcc(Options);
                    RunReport(Options, Report);
                }
            }
            catch (Exception Ex)
            { mClientInterface.DisplayException(Ex); }
        }

        public void DprctnReport()
        {
            try
            {
                // The depreciation options also receive depreciation info, loaded only for type 1.
                RoDprctnReg Options = new RoDprctnReg(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrFa.FaClyAccRetrieve(1), mDataMngrFa.FaClyAccRetrieve(2), mDataMngrFa.FaDprnRetrieve(1));
                FrmRepOptsFa<RoDprctnReg> FrmOpt = new FrmRepOptsFa<RoDprctnReg>(eModules.RepOpt_Fa_DPR, Options);

                if (FrmOpt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Generating and Viewing the report
                    int CurrentType = (Options.DPR_Year == eYear.Current) ? 1 : 2;
                    // No FaHelper is assigned before this report runs, so the report works only
                    // from what its options object carries.
                    Rep_FaDprctnReg Report = new Rep_FaDprctnReg(Options);
                    RunReport(Options, Report);
                }
            }
            catch (Exception Ex)
            { mClientInterface.DisplayException(Ex); }
        }
        #endregion

        #region Get Fa Helper

        /// <summary>
        /// Builds the FA helper for the year type and date range, then folds in billing data for
        /// the current client's companies. When the client has no billing company, the plain helper
        /// is returned.
        /// </summary>
        private FaHelper GetFaHelperWithBilling(int pYearCN, DateTime pDateFrom, DateTime pDateTo)
        {
            FaHelper R_FaHelper = new FaHelper(mDataMngrIt.CurrentClient, mDataMngrFa.SrvFa, pYearCN, pDateFrom, pDateTo);
            // The empty MstBylCoInfo filter retrieves every billing company, and the loop below
            // narrows the list to the current client.
            List<Mst_Byl_Co> List_Cos = new List<Mst_Byl_Co>(mDataMngrByl.MstBylCoRetrieve(new MstBylCoInfo()).MstCo);
            // Iterating a ToArray snapshot lets List_Cos.Remove run inside the loop. Removing
            // while enumerating the list itself would throw InvalidOperationException.
            foreach (Mst_Byl_Co FltCo in List_Cos.ToArray())
            {
                // A company stays only when its Cust_Id equals the current client's.
                if (FltCo.Cust_Id != mDataMngrIt.CurrentClient.Cust_Id)
                    List_Cos.Remove(FltCo);
            }

            // With zero matching companies, R_FaHelper is returned without any billing merge.
            if (List_Cos.Count > 0)
            {
                Mst_Byl_Co[] Exe_Cos = List_Cos.ToArray();

                // All clients are loaded, not just the current one, and wrapped with an empty
                // group array to get the client dictionary the billing helper needs.
                Mst_Cly_Off[] arr_Clients = mDataMngrIt.ClientsRetrieve();
                ClientGroupHelper MstCly_Econtrol = new ClientGroupHelper(arr_Clients, new Mst_Cly_Group[] { });
                // The billing helper is given R_FaHelper, the same helper it is later merged into.
                FaBillingHelper FaBilling = new FaBillingHelper(MstCly_Econtrol.DicClients, R_FaHelper);

                // Exe_Adjs is parallel to Exe_Cos: entry i holds the adjustments for company i.
                // With 3 companies there are 3 AdjRetrieve calls, filling indexes 0, 1 and 2.
                AdjInfo[] Exe_Adjs = new AdjInfo[Exe_Cos.Length];
                for (int i = 0; i < Exe_Cos.Length; i++)
                {
                    AdjInfo FltAdj = new AdjInfo();
                    // Each filter selects one company by its Co_Ctr.
                    FltAdj.CoCtr = Exe_Cos[i].Co_Ctr;
                    Exe_Adjs[i] = mDataMngrByl.AdjRetrieve(FltAdj);
                }

                // Billing data must be processed before the merge, since Merge reads from the
                // billing helper.
                FaBilling.ProcessBillingData(Exe_Cos, Exe_Adjs);
                R_FaHelper.Merge(FaBilling);
            }
            return R_FaHelper;
        }

        #endregion
    }
}
