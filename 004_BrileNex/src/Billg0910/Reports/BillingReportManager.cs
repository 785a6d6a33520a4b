/*
 * Runs the billing, receipt and adjustment reports from one client interface. Each public method
 * builds a report-options object from data fetched through the ITax and Bylg data managers and
 * shows it in a FrmRepOptsBillg dialog. Only when the user confirms with OK does it load the
 * remaining data and pass the options and a report-logic object to RunReport. Data that depends on
 * a choice made in the dialog, such as the firm counter used for adjustments, is fetched after the
 * dialog returns. Any exception inside a report method is caught and handed to the client
 * interface's DisplayException instead of propagating.
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.ITax0910.Reports;

using BrileNex.Billg0910.Forms;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Library;
using BrileNex.Billg0910.Reports;

namespace BrileNex.Billg0910.Reports
{
	/// <summary>
	/// Keeps no report state between calls: each method builds fresh options and logic objects, so
	/// the only shared state is the three interface references set in the constructor.
	/// </summary>
	internal class BillingReportManager : iBylgReportManager
	{
		private iClientInterface mClientInterface = null;

		/// <summary>
		/// Both are taken from the client interface once, in the constructor. The ITax manager
		/// supplies the current client, clients, groups, personnel and user parameters. The Bylg
		/// manager supplies bills, receipts, adjustments, categories and billing companies.
		/// </summary>
		private iGuiITax mDataMngrIt = null;
		private iGuiBylg mDataMngrByl = null;

		public BillingReportManager(iClientInterface pClientInterface)
		{
			// pClientInterface must be non-null, because its ITax and Bylg members are read
			// immediately.
			mClientInterface = pClientInterface;
			mDataMngrIt = mClientInterface.ITax;
			mDataMngrByl = mClientInterface.Bylg;
		}

		/// <summary>
		/// Shared final step of every report method. GenerateReport always runs first, even when
		/// DisplayReport is false, and the display form only appears after generation succeeds.
		/// </summary>
		private void RunReport(ReportOptionsBasic pOptions, iTaxRLogic pLogic)
		{
			FrmRepoDisplayTx frmDisp = null;

			try
			{
				pLogic.GenerateReport();

				if (pOptions.DisplayReport)
				{
					frmDisp = new FrmRepoDisplayTx(pOptions, mClientInterface);
					frmDisp.ShowDialog();
				}
			}
			finally
			{
				// frmDisp stays null when display is off or GenerateReport throws, so Close is
				// attempted only on a form that was created. A failure in Close is swallowed so it
				// cannot replace an exception from generation, which still reaches the caller's
				// catch.
				if (frmDisp != null)
				{
					try
					{
						frmDisp.Close();
					}
					catch { }
				}
			}
		}

		/// <summary>
		/// Unlike the register reports, the bills come from the caller and the module is taken from
		/// rOpts.ReportModule. Billing company data and user parameters are loaded before the
		/// dialog.
		/// </summary>
		public void Bill(bool pDisplayReport, Bill_Mn[] pBills)
		{
            try
            {
                RoBill rOpts = new RoBill(mClientInterface, mDataMngrIt.CurrentClient, pDisplayReport, pBills, mDataMngrByl.MstBylCoRetrieve(new MstBylCoInfo()));
                rOpts.UserParams.AddRange(mDataMngrIt.UserParamRetrieve(new UserParamInfo()).UserPrm);

                FrmRepOptsBillg<RoBill> frmRO = new FrmRepOptsBillg<RoBill>(rOpts.ReportModule, rOpts);

                // Any result other than OK, including closing the dialog, ends the method without
                // generating a report.
                if (frmRO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Clients and personnel are fetched only after OK, so cancelling the dialog
                    // skips these retrievals.
                    rOpts.Clients.AddRange(mDataMngrIt.ClientsRetrieve());
                    rOpts.ClyPrsnl = (Mst_Cly_Prsnl[])mDataMngrIt.RetrieveAllData(typeof(Mst_Cly_Prsnl));

                    RepBilling rl = new RepBilling(rOpts);
                    RunReport(rOpts, rl);
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
		}

		/// <summary>
		/// The firm counter arrives as pCoCtr, so adjustments are retrieved before the dialog. In
		/// RcptRegister, by contrast, the firm comes from a dialog choice.
		/// </summary>
		public void Receipt(bool pDisplayReport, Rcpt_Mn[] pRcpts, long pCoCtr)
		{
            try
            {
                AdjInfo ainfo = new AdjInfo();
                ainfo.CoCtr = pCoCtr;
                RoRcpt rOpts = new RoRcpt(mClientInterface, mDataMngrIt.CurrentClient, pDisplayReport, pRcpts, mDataMngrByl.MstBylCoRetrieve(new MstBylCoInfo()), mDataMngrByl.AdjRetrieve(ainfo));

                FrmRepOptsBillg<RoRcpt> frmRO = new FrmRepOptsBillg<RoRcpt>(rOpts.ReportModule, rOpts);

                if (frmRO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    rOpts.Clients.AddRange(mDataMngrIt.ClientsRetrieve());

                    RepReceipts rl = new RepReceipts(rOpts);
                    RunReport(rOpts, rl);
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
		}

		#region billing reports

		/// <summary>
		/// Bills are retrieved with CustId -1 and Byl_Yr 0 before the dialog. Every bill-based
		/// method in this class uses these same filter values.
		/// </summary>
		public void BillRegister()
		{
            try
            {
                BillInfo binfo = new BillInfo();
                binfo.CustId = -1;
                binfo.Byl_Yr = 0;

                RoBillReg rOpts = new RoBillReg(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrByl.BillRetrieve(binfo));

                // This overload also passes mClientInterface. Bill, Receipt, SrvcTaxChargedReg and
                // SrvcTaxCollctdReg use the two-argument form.
                FrmRepOptsBillg<RoBillReg> frmRO = new FrmRepOptsBillg<RoBillReg>(eModules.Module_Bylg_GstBylRegister, rOpts, mClientInterface);

                if (frmRO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // BYR_FirmNo is read only after OK, so the adjustments match the firm the
                    // dialog left in the options. Moving this above ShowDialog would use whatever
                    // value the property held before the dialog.
                    AdjInfo ainfo = new AdjInfo();
                    ainfo.CoCtr = rOpts.BYR_FirmNo;
                    rOpts.Adjustments = mDataMngrByl.AdjRetrieve(ainfo);

                    RepBylReg rl = new RepBylReg(rOpts);
                    RunReport(rOpts, rl);
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
		}

		/// <summary>
		/// Follows the same sequence as BillRegister, but the adjustment firm comes from
		/// BlPR_CoCtr.
		/// </summary>
		public void PndgBillReg()
		{
            try
            {
                BillInfo binfo = new BillInfo();
                binfo.CustId = -1;
                binfo.Byl_Yr = 0;

                RoPndgReg rOpts = new RoPndgReg(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrByl.BillRetrieve(binfo));

                FrmRepOptsBillg<RoPndgReg> frmRO = new FrmRepOptsBillg<RoPndgReg>(eModules.Module_Bylg_GstPndgBylReg, rOpts, mClientInterface);

                if (frmRO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    AdjInfo ainfo = new AdjInfo();
                    ainfo.CoCtr = rOpts.BlPR_CoCtr;
                    rOpts.Adjustments = mDataMngrByl.AdjRetrieve(ainfo);

                    RepPndgBylReg rl = new RepPndgBylReg(rOpts);
                    RunReport(rOpts, rl);
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
		}

		/// <summary>
		/// After OK, the reminder options get adjustments for BlFRL_CoCtr and also a
		/// ClientGroupHelper built from all clients and groups.
		/// </summary>
		public void PymntReminder()
		{
            try
            {
                BillInfo binfo = new BillInfo();
                binfo.CustId = -1;
                binfo.Byl_Yr = 0;

                RoRmndrLttr rOpts = new RoRmndrLttr(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrByl.BillRetrieve(binfo));

                FrmRepOptsBillg<RoRmndrLttr> frmRO = new FrmRepOptsBillg<RoRmndrLttr>(eModules.Module_Bylg_GstRmndrLttr, rOpts, mClientInterface);

                if (frmRO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    AdjInfo ainfo = new AdjInfo();
                    ainfo.CoCtr = rOpts.BlFRL_CoCtr;
                    rOpts.Adjustments = mDataMngrByl.AdjRetrieve(ainfo);
                    rOpts.ClientGroupHelper = new ClientGroupHelper(mDataMngrIt.ClientsRetrieve(), mDataMngrIt.GroupsRetrieve().Groups);

                    RepRmndrLttr rl = new RepRmndrLttr(rOpts);
                    RunReport(rOpts, rl);
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
		}

		/// <summary>
		/// Loads no adjustments, unlike BillRegister and PndgBillReg; after OK it receives only the
		/// client-group helper.
		/// </summary>
		public void SrvcTaxChargedReg()
		{
            try
            {
                BillInfo binfo = new BillInfo();
                binfo.CustId = -1;
                binfo.Byl_Yr = 0;

                RoSrvcTxChgd rOpts = new RoSrvcTxChgd(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrByl.BillRetrieve(binfo));

                FrmRepOptsBillg<RoSrvcTxChgd> frmRO = new FrmRepOptsBillg<RoSrvcTxChgd>(eModules.Module_Bylg_GstSrvcTxChgd, rOpts);

                if (frmRO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    rOpts.ClientGroupHelper = new ClientGroupHelper(mDataMngrIt.ClientsRetrieve(), mDataMngrIt.GroupsRetrieve().Groups);

                    RepSrvcTxChgd rl = new RepSrvcTxChgd(rOpts);
                    RunReport(rOpts, rl);
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
		}

		/// <summary>
		/// After OK, it loads all Mst_Cly_Misc records through RetrieveAllData, cast to an array of
		/// that type, along with the client-group helper.
		/// </summary>
		public void ClyNotBilled()
		{
            try
            {
                BillInfo binfo = new BillInfo();
                binfo.CustId = -1;
                binfo.Byl_Yr = 0;

                RoClyNotByld rOpts = new RoClyNotByld(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrByl.BillRetrieve(binfo));

                FrmRepOptsBillg<RoClyNotByld> frmRO = new FrmRepOptsBillg<RoClyNotByld>(eModules.Module_Bylg_GstClyNotByld, rOpts, mClientInterface);

                if (frmRO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    rOpts.ClientMiscs = (Mst_Cly_Misc[])mDataMngrIt.RetrieveAllData(typeof(Mst_Cly_Misc));
                    rOpts.ClientGroupHelper = new ClientGroupHelper(mDataMngrIt.ClientsRetrieve(), mDataMngrIt.GroupsRetrieve().Groups);

                    RepClyNotByld rl = new RepClyNotByld(rOpts);
                    RunReport(rOpts, rl);
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
		}

		#endregion


		#region receipt reports

		/// <summary>
		/// Receipts are retrieved through RcptInfo with CustId -1 and RcptYr 0, mirroring the bill
		/// filter. The adjustment firm comes from BlRR_CoCtr after OK.
		/// </summary>
		public void RcptRegister()
		{
            try
            {
                RcptInfo rinfo = new RcptInfo();
                rinfo.CustId = -1;
                rinfo.RcptYr = 0;

                RoRcptReg rOpts = new RoRcptReg(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrByl.RcptRetrieve(rinfo));

                FrmRepOptsBillg<RoRcptReg> frmRO = new FrmRepOptsBillg<RoRcptReg>(eModules.Module_Bylg_GstRcptRegister, rOpts, mClientInterface);

                if (frmRO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    AdjInfo ainfo = new AdjInfo();
                    ainfo.CoCtr = rOpts.BlRR_CoCtr;
                    rOpts.Adjustments = mDataMngrByl.AdjRetrieve(ainfo);

                    RepRcptReg rl = new RepRcptReg(rOpts);
                    RunReport(rOpts, rl);
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
		}

		/// <summary>
		/// Combines both post-dialog steps: adjustments for BlSTR_CoCtr and the client-group
		/// helper.
		/// </summary>
		public void SrvcTaxCollctdReg()
		{
            try
            {
                RcptInfo rinfo = new RcptInfo();
                rinfo.CustId = -1;
                rinfo.RcptYr = 0;

                RoSrvcTxColld rOpts = new RoSrvcTxColld(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrByl.RcptRetrieve(rinfo));

                FrmRepOptsBillg<RoSrvcTxColld> frmRO = new FrmRepOptsBillg<RoSrvcTxColld>(eModules.Module_Bylg_GstSrvcTxColld, rOpts);

                if (frmRO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    AdjInfo ainfo = new AdjInfo();
                    ainfo.CoCtr = rOpts.BlSTR_CoCtr;
                    rOpts.Adjustments = mDataMngrByl.AdjRetrieve(ainfo);
                    rOpts.ClientGroupHelper = new ClientGroupHelper(mDataMngrIt.ClientsRetrieve(), mDataMngrIt.GroupsRetrieve().Groups);

                    RepSrvcTxColld rl = new RepSrvcTxColld(rOpts);
                    RunReport(rOpts, rl);
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
		}

		#endregion


		#region adjustment reports

		/// <summary>
		/// RepAdjReg's constructor reads Adjustments.Rcpts and Adjustments.AdjMn. Adjustments must
		/// therefore be assigned from Adj_CoCtr here before the logic object is created.
		/// </summary>
		public void AdjRegister()
		{
            try
            {
                BillInfo binfo = new BillInfo();
                binfo.CustId = -1;
                binfo.Byl_Yr = 0;

                RoBylRcptAdj rOpts = new RoBylRcptAdj(mClientInterface, mDataMngrIt.CurrentClient, true, mDataMngrByl.BillRetrieve(binfo));

                FrmRepOptsBillg<RoBylRcptAdj> frmRO = new FrmRepOptsBillg<RoBylRcptAdj>(eModules.Module_Bylg_GstBylRctAdj, rOpts, mClientInterface);

                if (frmRO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    AdjInfo ainfo = new AdjInfo();
                    ainfo.CoCtr = rOpts.Adj_CoCtr;
                    rOpts.Adjustments = mDataMngrByl.AdjRetrieve(ainfo);

                    RepAdjReg rl = new RepAdjReg(rOpts);
                    RunReport(rOpts, rl);
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
		}

		#endregion

		#region billing (category) reports

		/// <summary>
		/// Category master data is loaded only after OK and replaces the empty MstCategInfo the
		/// options object starts with.
		/// </summary>
		public void Bill4Categ()
		{
			try
			{
				BillInfo binfo = new BillInfo();
				binfo.CustId = -1;
				binfo.Byl_Yr = 0;

				RoBill4Categ rOpts = new RoBill4Categ(mClientInterface, true, mDataMngrByl.BillRetrieve(binfo), mDataMngrIt.CurrentClient);

				FrmRepOptsBillg<RoBill4Categ> frmRO = new FrmRepOptsBillg<RoBill4Categ>(eModules.Module_Bylg_GstBill4Categ, rOpts, mClientInterface);

				if (frmRO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					rOpts.BylMCategInfo = mDataMngrByl.MstBylCatgryRetrieve(new MstCategInfo());

					RepByl4Categ rl = new RepByl4Categ(rOpts);
					RunReport(rOpts, rl);
				}
			}
			catch (Exception ex)
			{
				mClientInterface.DisplayException(ex);
			}
		}

		#endregion
	}
}
