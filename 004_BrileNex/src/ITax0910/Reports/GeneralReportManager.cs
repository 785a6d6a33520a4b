/*
 * Builds and runs the tax, statement and MIS reports for the current client and for client lists.
 * Each public report method fills a report-options object from the data manager taken from the
 * client interface. It usually shows a generic options dialog, then creates a report-logic object
 * and passes both to RunReport. RunReport generates the report, stores its final values through
 * SaveFinalValues, and then either sends XML output to the server or shows the report in a display
 * form. The static constructor registers the XML and Tx engines before the class is first used,
 * and most methods route exceptions to DisplayException instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;
using tattva2.sql;

namespace BrileNex.ITax0910.Reports
{
	internal class GeneralReportManager : iClientReportManager
	{
		/// <summary>
		/// Runs once, before the first instance is created or a static member is used. Each engine
		/// is registered under three casings of its key, so a lookup with "XML", "xml" or "Xml"
		/// reaches the same engine factory, and likewise for Tx, whether or not the registry
		/// compares keys by case.
		/// </summary>
		static GeneralReportManager()
		{
			#region Register Xml/Tx.ReportEngine as available engines.

			// The factory method is wrapped in one EngineInstance delegate, and all three XML keys
			// share that delegate, so every key resolves to the same factory.
			abstraction.reporting.engines.ReportEngine.EngineInstance XmlEngine = new abstraction.reporting.engines.ReportEngine.EngineInstance(BrileNex.Apps0910.Reports.XmlReportEngine.GetEngineInstance);
			abstraction.reporting.engines.ReportEngine.RegisterEngine("XML", XmlEngine);
			abstraction.reporting.engines.ReportEngine.RegisterEngine("xml", XmlEngine);
			abstraction.reporting.engines.ReportEngine.RegisterEngine("Xml", XmlEngine);

			// Same scheme as the XML engine: one delegate for the Tx factory, registered under
			// "tx", "TX" and "Tx".
			abstraction.reporting.engines.ReportEngine.EngineInstance TxEngine = new abstraction.reporting.engines.ReportEngine.EngineInstance(BrileNex.Apps0910.Reports.TxRepEngine.GetEngineInstance);
			abstraction.reporting.engines.ReportEngine.RegisterEngine("tx", TxEngine);
			abstraction.reporting.engines.ReportEngine.RegisterEngine("TX", TxEngine);
			abstraction.reporting.engines.ReportEngine.RegisterEngine("Tx", TxEngine);

			#endregion Register Xml/Tx.ReportEngine as available engines.
		}

		private DirectoryInfo mTempDir = null;
		private DirectoryInfo mPermDir = null;
		/// <summary>
		/// Server folder used in RunReport only to build the path shown in the XML success and
		/// overwrite messages; the save call itself receives just the file name.
		/// </summary>
		private DirectoryInfo mXmlDir = null;
		private BrileNex.Apps0910.Forms.iClientInterface mClientInterface = null;
		/// <summary>
		/// Data access object for the current client, read once from the client interface's ITax
		/// property in the constructor; every retrieve call and FnlValsSave in this class goes
		/// through it.
		/// </summary>
		private BrileNex.ITax0910.Forms.iGuiITax mDataMgr = null;
		private BrileNex.Apps0910.Forms.iGuiAccessMgmt mAccessMgmt = null;
		/// <summary>
		/// Save dialog set up in the constructor for XML files.
		/// </summary>
		private SaveFileDialog mSaveXmlFile = null;

		/// <summary>
		/// pClientInterface must not be null: its ITax and AccessMgmt properties are read at once,
		/// so a null argument throws NullReferenceException before the data manager and folders are
		/// stored.
		/// </summary>
		public GeneralReportManager
			(
			DirectoryInfo pTempDir,
			DirectoryInfo pPermDir,
			DirectoryInfo pXmlDir,
			BrileNex.Apps0910.Forms.iClientInterface pClientInterface)
		{
			mClientInterface = pClientInterface;
			mDataMgr = mClientInterface.ITax;
			mAccessMgmt = mClientInterface.AccessMgmt;

			mTempDir = pTempDir;
			mPermDir = pPermDir;
			mXmlDir = pXmlDir;

			// With AddExtension and DefaultExt "xml", a name typed without an extension gets
			// ".xml" added; the filter lists only *.xml files, and CheckPathExists makes the
			// dialog reject a folder that does not exist.
			mSaveXmlFile = new SaveFileDialog();
			mSaveXmlFile.AddExtension = true;
			mSaveXmlFile.CheckPathExists = true;
			mSaveXmlFile.DefaultExt = "xml";
			mSaveXmlFile.Filter = "XML|*.xml";
			mSaveXmlFile.Title = "Save XML File As";
		}

		#region Client.Reports

		#region Income from Salaries.

		/// <summary>
		/// Follows the pattern most report methods here share: retrieve the data, wrap it in a
		/// report-options object, optionally let the user confirm the options, then build the
		/// report logic and hand both to RunReport. When pDisplayReport is false the options dialog
		/// is still constructed but never shown, and the report runs with the options exactly as
		/// built.
		/// </summary>
		public void Salary(bool pDisplayReport)
		{
			try
			{
				BrileNex.ITax0910.Data.SalaryInfo pSalaryInfo = new BrileNex.ITax0910.Data.SalaryInfo();

				// Salary data is retrieved before the dialog opens, so the dialog and the report
				// work on the same snapshot; a retrieve failure lands in the catch below and no
				// dialog appears.
				RoSalary rptOptions = new RoSalary(mDataMgr.CurrentClient, mDataMgr.SalaryRetrieve(pSalaryInfo), pDisplayReport);
				FrmRepOptsMis<RoSalary> frmRptOpts = new FrmRepOptsMis<RoSalary>(BrileNex.Apps0910.Data.eModules.IT_RetSalary, rptOptions, mClientInterface);
				// The || short-circuits: with pDisplayReport false, ShowDialog is never called;
				// with it true, only an OK result runs the report, and Cancel or closing the
				// window ends the method without output.
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					RepSalary report = new RepSalary(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				// Errors from retrieval, the dialog or building the report are shown to the user
				// instead of being thrown to the caller; the report methods below handle errors
				// the same way.
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Income from Salaries.

		#region Income from House Property Sell/OnHire.

		/// <summary>
		/// pHpMode decides both which property data is read and which module the dialog works
		/// under. IT_RetHp_Sold gives HpInfo(1) and HpSop_Retrieve; any other value, not only the
		/// on-hire module, gives HpInfo(2) and HpOhp_Retrieve.
		/// </summary>
		public void Hp(bool pDisplayReport, BrileNex.Apps0910.Data.eModules pHpMode)
		{
			try
			{
				BrileNex.ITax0910.Data.HpInfo pHpInfo = new BrileNex.ITax0910.Data.HpInfo(pHpMode == BrileNex.Apps0910.Data.eModules.IT_RetHp_Sold ? 1 : 2);

				RoHp rptOptions = new RoHp
					(
					mClientInterface.ITax.CurrentClient,
					pHpMode,
					(pHpMode == BrileNex.Apps0910.Data.eModules.IT_RetHp_Sold ? mDataMgr.HpSop_Retrieve(pHpInfo) : mDataMgr.HpOhp_Retrieve(pHpInfo)),
					mDataMgr.MinorRetrieve(),
					pDisplayReport
					);

				// The dialog is opened for pHpMode itself rather than a fixed module, so the
				// module it works with follows the chosen mode.
				FrmRepOptsMis<RoHp> frmRptOpts = new FrmRepOptsMis<RoHp>(pHpMode, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					RepHp report = new RepHp(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Income from House Property Sell/OnHire.

		#region Income from Profit & Gains of Business / Profession.

		/// <summary>
		/// Besides business data and minor data, this report also needs the client's stored final
		/// values, which are loaded only once the report is going to run.
		/// </summary>
		public void Bp(bool pDisplayReport)
		{
			try
			{
				BrileNex.ITax0910.Data.BpInfo pBpInfo = new BrileNex.ITax0910.Data.BpInfo();

				RoBp rptOptions = new RoBp(mClientInterface.ITax.CurrentClient, mDataMgr.BpRetrieve(pBpInfo), mDataMgr.MinorRetrieve(), pDisplayReport);
				FrmRepOptsMis<RoBp> frmRptOpts = new FrmRepOptsMis<RoBp>(BrileNex.Apps0910.Data.eModules.IT_RetBp, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					// Final values are read after the dialog, so a cancelled dialog skips that
					// query, and the report sees the values as stored at the moment it runs.
					rptOptions.FnlVals = mDataMgr.FnlValsRetrieve(mDataMgr.CurrentClient.Cust_Id);
					RepBp report = new RepBp(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		public void BpPi(bool pDisplayReport)
		{
			try
			{
				BrileNex.ITax0910.Data.PiInfo pPiInfo = new BrileNex.ITax0910.Data.PiInfo();

				// Same flow as Salary, using the PiInfo retrieve and the RepBpPrsmIncm logic; no
				// minor data or final values are attached.
				RoBpPi rptOptions = new RoBpPi(mClientInterface.ITax.CurrentClient, mDataMgr.PiRetrieve(pPiInfo), pDisplayReport);
				FrmRepOptsMis<RoBpPi> frmRptOpts = new FrmRepOptsMis<RoBpPi>(BrileNex.Apps0910.Data.eModules.IT_RetBpPi, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					RepBpPrsmIncm report = new RepBpPrsmIncm(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		public void BpSpf(bool pDisplayReport)
		{
			try
			{
				// SpfInfo is given the module's enum name as text, "IT_RetBpSpf" from ToString,
				// rather than the enum value; RetForms builds the same key for forms 3 and 4.
				BrileNex.ITax0910.Data.SpfInfo pSpfInfo = new BrileNex.ITax0910.Data.SpfInfo(BrileNex.Apps0910.Data.eModules.IT_RetBpSpf.ToString());

				RoSpf rptOptions = new RoSpf(mClientInterface.ITax.CurrentClient, mDataMgr.SpfRetrieve(pSpfInfo), mDataMgr.MinorRetrieve(), pDisplayReport);

				FrmRepOptsMis<RoSpf> frmRptOpts = new FrmRepOptsMis<RoSpf>(BrileNex.Apps0910.Data.eModules.IT_RetBpSpf, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					RepBpSpf report = new RepBpSpf(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Income from Profit & Gains of Business / Profession.

		#region Income from Other Sources.

		public void SpecIncm(bool pDisplayReport, int pYearCN)
		{
			try
			{
				// pYearCN goes to both the retrieve call and the options. Unlike the methods
				// above, the info object comes straight from SpecIncmRetrieve instead of being
				// created here first.
				BrileNex.ITax0910.Data.SpecInfo pSpecIncmInfo = mDataMgr.SpecIncmRetrieve(pYearCN);
				BrileNex.ITax0910.Data.MinorInfo pMinorInfo = mDataMgr.MinorRetrieve();

				RoSpecI rptOptions = new RoSpecI(mClientInterface.ITax.CurrentClient, pDisplayReport, BrileNex.Apps0910.Data.eModules.IT_RetSpecI, pSpecIncmInfo, pMinorInfo, pYearCN);
				FrmRepOptsMis<RoSpecI> frmRptOpts = new FrmRepOptsMis<RoSpecI>(BrileNex.Apps0910.Data.eModules.IT_RetSpecI, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					iTaxRLogic report = new RepSpecI(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Income from Other Sources.

		#region Capital Gains.

		/// <summary>
		/// Runs up to three reports in order, short-term, long-term and then CgXi, after a single
		/// options dialog. The ReportOptionsBasic object exists only for that dialog; its
		/// OutputFormat and PrintSpecialCharacters are copied into each of the three RoCGain
		/// options built afterwards. pYearCN equal to 1 picks the current-year modules, and any
		/// other value picks the _Py modules.
		/// </summary>
		public void Cg(bool pDisplayReport, int pYearCN)
		{
			try
			{
				BrileNex.ITax0910.Data.CgInfo pCgInfo = mDataMgr.CgRetrieve(pYearCN);
				BrileNex.ITax0910.Data.MinorInfo pMinorInfo = mDataMgr.MinorRetrieve();

				iTaxRLogic report = null;

				BrileNex.Apps0910.Reports.ReportOptionsBasic rptOptions = new BrileNex.Apps0910.Reports.ReportOptionsBasic
					(
					mClientInterface.ITax.CurrentClient,
					BrileNex.Apps0910.Data.eModules.IT_RetCg,
					pDisplayReport
					);
				FrmRepOptsMis<BrileNex.Apps0910.Reports.ReportOptionsBasic> frmRptOpts = new FrmRepOptsMis<BrileNex.Apps0910.Reports.ReportOptionsBasic>
					(BrileNex.Apps0910.Data.eModules.IT_RetCg, rptOptions, mClientInterface);

				// Records whether the short-term or long-term report ran with data of its own
				// while displaying; the CgXi section uses it to decide whether it must still run.
				bool didCgXi = false;
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					#region CgSt.

					// Each section builds a new RoCGain from the same CgInfo and MinorInfo, so all
					// three reports read one retrieval.
					RoCGain rptOption = new RoCGain(mClientInterface.ITax.CurrentClient, pDisplayReport, pYearCN == 1 ? BrileNex.Apps0910.Data.eModules.IT_RetCgST : BrileNex.Apps0910.Data.eModules.IT_RetCgST_Py, pCgInfo, pMinorInfo, pYearCN);
					// When not displaying, the short-term report always runs. When displaying, it
					// runs if its options report data or if DmdGainST has at least one entry.
					if (!pDisplayReport || rptOption.HasData || pCgInfo.DmdGainST.Length > 0)
					{
						// Only HasData counts toward didCgXi: a run caused solely by DmdGainST
						// entries leaves it false, and outside display mode it is always false.
						didCgXi = pDisplayReport ? rptOption.HasData : false;

						rptOption.OutputFormat = rptOptions.OutputFormat;
						rptOption.PrintSpecialCharacters = rptOptions.PrintSpecialCharacters;
						// Only the short-term report gets the final values, and only the long-term
						// report gets the user parameters added below.
						rptOption.FnlVals = mDataMgr.FnlValsRetrieve(mDataMgr.CurrentClient.Cust_Id);

						report = new RepCgSt(rptOption);
						RunReport(rptOption, report);
					}

					#endregion CgSt.

					#region CgLt.

					// rptOption now points at a fresh object; the short-term options are not used
					// again after this point.
					rptOption = new RoCGain(mClientInterface.ITax.CurrentClient, pDisplayReport, pYearCN == 1 ? BrileNex.Apps0910.Data.eModules.IT_RetCgLT : BrileNex.Apps0910.Data.eModules.IT_RetCgLT_Py, pCgInfo, pMinorInfo, pYearCN);
					if (!pDisplayReport || rptOption.HasData || pCgInfo.DmdGainLT.Length > 0)
					{
						// Once either earlier section had data, didCgXi stays true.
						didCgXi = (didCgXi || (pDisplayReport ? rptOption.HasData : false));

						rptOption.OutputFormat = rptOptions.OutputFormat;
						rptOption.PrintSpecialCharacters = rptOptions.PrintSpecialCharacters;
						// AddRange appends the retrieved user parameters to whatever list the new
						// options object starts with.
						rptOption.UserParams.AddRange(mDataMgr.UserParamRetrieve(new BrileNex.ITax0910.Data.UserParamInfo()).UserPrm);

						report = new RepCgLt(rptOption);
						RunReport(rptOption, report);
					}

					#endregion CgLt.

					#region CgXi.

					rptOption = new RoCGain(mClientInterface.ITax.CurrentClient, pDisplayReport, pYearCN == 1 ? BrileNex.Apps0910.Data.eModules.IT_RetCgXi : BrileNex.Apps0910.Data.eModules.IT_RetCgXi_Py, pCgInfo, pMinorInfo, pYearCN);
					// Outside display mode CgXi always runs. In display mode it runs if it has
					// data of its own or if neither earlier section had data. Example: short-term
					// HasData true sets didCgXi true, so a CgXi without data is skipped; if both
					// earlier sections had no data, CgXi runs even though it has none.
					if (!pDisplayReport || rptOption.HasData || !didCgXi)
					{
						rptOption.OutputFormat = rptOptions.OutputFormat;
						rptOption.PrintSpecialCharacters = rptOptions.PrintSpecialCharacters;

						report = new RepCgXi(rptOption);
						RunReport(rptOption, report);
					}

					#endregion CgXi.
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Capital Gains.

		#region Deemed Income.

		public void CgDeemIncm(bool pDisplayReport)
		{
			try
			{
				// Deemed income data is retrieved without an argument; otherwise this is the
				// Salary flow.
				RoDeemIncm rptOptions = new RoDeemIncm(mClientInterface.ITax.CurrentClient, mDataMgr.CgDiRetrieve(), pDisplayReport);

				FrmRepOptsMis<RoDeemIncm> frmRptOpts = new FrmRepOptsMis<RoDeemIncm>(BrileNex.Apps0910.Data.eModules.IT_RetDeemIncm, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					RepDeemIncm report = new RepDeemIncm(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Deemed Income.

		#region Income from Firms.

		public void Ifos(bool pDisplayReport)
		{
			try
			{
				// Income from firms and minor data both feed the options before the dialog opens.
				RoIfos rptOptions = new RoIfos(mClientInterface.ITax.CurrentClient, mDataMgr.IfosRetrieve(), mDataMgr.MinorRetrieve(), pDisplayReport);
				FrmRepOptsMis<RoIfos> frmRptOpts = new FrmRepOptsMis<RoIfos>(BrileNex.Apps0910.Data.eModules.IT_RetIfos, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					RepIfos report = new RepIfos(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Income from Firms.

		#region TdsDetails.

		public void Tds(bool pDisplayReport)
		{
			try
			{
				// The TDS report is built from AstPdRetrieve data, the same source that
				// StmntOfIncome and the return forms use for AstPdInfo.
				RoTds rptOptions = new RoTds(mClientInterface.ITax.CurrentClient, mDataMgr.AstPdRetrieve(), pDisplayReport);
				FrmRepOptsMis<RoTds> frmRptOpts = new FrmRepOptsMis<RoTds>(BrileNex.Apps0910.Data.eModules.IT_RetTds, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					RepTds report = new RepTds(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion TdsDetails.

		#region Exempt Income.

		public void XmptIncm(bool pDisplayReport)
		{
			try
			{
				BrileNex.ITax0910.Data.XmptIncmInfo pXmptIncmInfo = new BrileNex.ITax0910.Data.XmptIncmInfo();
				RoXmptIncm rptOption = new RoXmptIncm(mClientInterface.ITax.CurrentClient, mDataMgr.XmptIncmRetrieve(pXmptIncmInfo), pDisplayReport);

				FrmRepOptsMis<RoXmptIncm> frmRptOpt = new FrmRepOptsMis<RoXmptIncm>(BrileNex.Apps0910.Data.eModules.IT_RetXmptIncm, rptOption, mClientInterface);
				if (!pDisplayReport || (frmRptOpt.ShowDialog() == DialogResult.OK))
				{
					// As in Bp, final values are loaded only once the dialog is accepted or
					// skipped.
					rptOption.FnlVals = mDataMgr.FnlValsRetrieve(mDataMgr.CurrentClient.Cust_Id);

					RepXmptIncm report = new RepXmptIncm(rptOption);
					RunReport(rptOption, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion XmptIncm.

		#region ExmptIncWthRate.

		public void Xmpt_11(bool pDisplayReport)
		{
			try
			{
				BrileNex.ITax0910.Data.Xmpt11Info pXmpt11Info = new BrileNex.ITax0910.Data.Xmpt11Info();
				// Same flow as Salary with the Xmpt11 retrieve; nothing else is attached.
				RoXmpt11 rptOption = new RoXmpt11(mClientInterface.ITax.CurrentClient, mDataMgr.Xmpt11Retrieve(pXmpt11Info), pDisplayReport);

				FrmRepOptsMis<RoXmpt11> frmRptOpt = new FrmRepOptsMis<RoXmpt11>(BrileNex.Apps0910.Data.eModules.IT_RetXmpt11, rptOption, mClientInterface);
				if (!pDisplayReport || (frmRptOpt.ShowDialog() == DialogResult.OK))
				{
					RepXmpt11 report = new RepXmpt11(rptOption);
					RunReport(rptOption, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion ExmptIncWthRate.

		#region Income in Special Rate.

		public void SpclRateIncm(bool pDisplayReport)
		{
			try
			{
				BrileNex.ITax0910.Data.SpecialIncmInfo pSpclIncmInfo = new BrileNex.ITax0910.Data.SpecialIncmInfo();
				// Same flow as Salary with the special-rate income retrieve.
				RoSpclIncm rptOption = new RoSpclIncm(mClientInterface.ITax.CurrentClient, mDataMgr.SpclIncmRetrieve(pSpclIncmInfo), pDisplayReport);

				FrmRepOptsMis<RoSpclIncm> frmRptOpt = new FrmRepOptsMis<RoSpclIncm>(BrileNex.Apps0910.Data.eModules.IT_RetSpclIncm, rptOption, mClientInterface);
				if (!pDisplayReport || (frmRptOpt.ShowDialog() == DialogResult.OK))
				{
					RepSpclIncm report = new RepSpclIncm(rptOption);
					RunReport(rptOption, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Income in Special Rate.

		#region DedU/s 6A.

		public void Duc6a(bool pDisplayReport)
		{
			try
			{
				Data.D6aInfo pDUcInfo = new Data.D6aInfo();

				// Unlike most methods here, the options get the full client record from
				// ClientRetrieve for the current Cust_Id rather than the CurrentClient object
				// itself.
				RoD6a rptOptions = new RoD6a
					(
					mDataMgr.ClientRetrieve(mClientInterface.ITax.CurrentClient.Cust_Id),
					mDataMgr.D6aRetrieve(pDUcInfo),
					mDataMgr.MinorRetrieve(),
					pDisplayReport
					);
				FrmRepOptsMis<RoD6a> frmRptOpts = new FrmRepOptsMis<RoD6a>(BrileNex.Apps0910.Data.eModules.IT_RetDucc6A, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					// Final values are added after confirmation, as in Bp.
					rptOptions.FnlVals = mDataMgr.FnlValsRetrieve(mDataMgr.CurrentClient.Cust_Id);

					RepDuc6a report = new RepDuc6a(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion DedU/s 6A.

		#region Unabsorbed Losses.

		public void UaLoss(bool pDisplayReport)
		{
			try
			{
				BrileNex.ITax0910.Data.UalInfo pUalInfo = new BrileNex.ITax0910.Data.UalInfo();

				// Unabsorbed loss data is retrieved before the dialog; no other data is attached.
				RoUaLoss rptOptions = new RoUaLoss
					(
					mClientInterface.ITax.CurrentClient,
					mDataMgr.UnaLossRetrieve(pUalInfo),
					pDisplayReport
					);

				FrmRepOptsMis<RoUaLoss> frmRptOpts = new FrmRepOptsMis<RoUaLoss>(BrileNex.Apps0910.Data.eModules.IT_RetUaLoss, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					RepUaLoss report = new RepUaLoss(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Unabsorbed Losses.

		#region Agriculture Income.

		public void AgrIncm(bool pDisplayReport)
		{
			try
			{
				BrileNex.ITax0910.Data.AgrAopInfo pAgrAopInfo = new BrileNex.ITax0910.Data.AgrAopInfo();

				// Same flow as Salary with the AgrAop retrieve and the RepAgrAop logic.
				RoAgrIncm rptOptions = new RoAgrIncm(mClientInterface.ITax.CurrentClient, mDataMgr.AgrAopRetrieve(pAgrAopInfo), pDisplayReport);
				FrmRepOptsMis<RoAgrIncm> frmRptOpts = new FrmRepOptsMis<RoAgrIncm>(BrileNex.Apps0910.Data.eModules.IT_RetAgrAop, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					RepAgrAop report = new RepAgrAop(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Agriculture Income.
		#endregion Client.Reports

		#region Client.Statements

		#region Statement Of Income.

		/// <summary>
		/// Has no pDisplayReport switch: the statement dialog is always shown, and it supplies the
		/// options object itself through SofIOptions. Only after OK are eight data sets loaded onto
		/// those options, so a cancelled dialog performs no retrieval.
		/// </summary>
		public void StmntOfIncome()
		{
			try
			{
				FrmRepSofI frmRptOpts = new FrmRepSofI(mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					// The options come from the dialog, so everything chosen there is kept and
					// only data fields are added below.
					RoSofI rptOptions = frmRptOpts.SofIOptions;
					rptOptions.ClientAllData = mDataMgr.ClientRetrieve(mClientInterface.ITax.CurrentClient.Cust_Id);
					rptOptions.AstPdInfo = mDataMgr.AstPdRetrieve();
					rptOptions.SpclIncmInfo = mDataMgr.SpclIncmRetrieve(new BrileNex.ITax0910.Data.SpecialIncmInfo());
					rptOptions.DocsInfo = mDataMgr.DocsRetrieve(new BrileNex.ITax0910.Data.DocsInfo());
					rptOptions.FnlVals = mDataMgr.FnlValsRetrieve(mDataMgr.CurrentClient.Cust_Id);
					rptOptions.PtnrBnfInfo = mDataMgr.PtnrBRetrieve(new BrileNex.ITax0910.Data.PtnrBInfo());
					rptOptions.GenInfos = mDataMgr.GenInfoRetrieve(new BrileNex.ITax0910.Data.GiClyInfo());
					rptOptions.LastYearDetails = mDataMgr.GetLastYearDetails();

					RepSofI report = new RepSofI(rptOptions, mClientInterface);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Statement Of Income.

		#endregion Client.Statements

		#region MIS.Reports

		#region Client.Misc Info.

		public void MisRep(DataTable lTable, iColumn[] pColumns)
		{
			try
			{
				// Reports on a table and column set prepared by the caller; nothing is read from
				// the data manager, and the dialog is always shown.
				RoClyInfo rptOptions = new RoClyInfo(mClientInterface, lTable, pColumns);
				FrmRepOptsMis<RoClyInfo> frmRptOpts = new FrmRepOptsMis<RoClyInfo>(BrileNex.Apps0910.Data.eModules.MIS_Report, rptOptions, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					RLMis report = new RLMis(rptOptions, mClientInterface);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Client.Misc Info.

		#region Total of Income.

		public void TotalIncome
			(
			BrileNex.ITax0910.Data.FnlValsDesc[] pFnlVals,
			BrileNex.ITax0910.Data.IncomeItemCondition[] pConditions,
			long pSelectedClient,
			long pSelectedGroup,
			bool pGroupCode,
			bool pCustCd,
			bool pPAN,
			bool pBirthDt)
		{
			try
			{
				// The selections are set before the dialog, so it opens with the caller's client,
				// group and print flags already in the options.
				RoTotalIncome rptOptions = new RoTotalIncome(mClientInterface, pFnlVals, pConditions);
				rptOptions.SelectedClient = pSelectedClient;
				rptOptions.SelectedGroup = pSelectedGroup;
				rptOptions.PrintGroupCode = pGroupCode;
				rptOptions.PrintCustCd = pCustCd;
				rptOptions.PrintPAN = pPAN;
				rptOptions.PrintBirthDt = pBirthDt;

				FrmRepOptsMis<RoTotalIncome> frmRptOpts = new FrmRepOptsMis<RoTotalIncome>(BrileNex.Apps0910.Data.eModules.MIS_IncomeSummary, rptOptions, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					RepIncSummary report = new RepIncSummary(rptOptions, mClientInterface);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Total of Income.

		#region File Index.

		/// <summary>
		/// The MIS list methods from here on share a shape. Options are made for the current
		/// client, and the report logic is built from those options before the dialog. The bulk
		/// client and group data is loaded onto the same options only after OK, so a cancelled
		/// dialog loads none of it.
		/// </summary>
		public void FileIndex()
		{
			try
			{
				RoFileNdx rptOptions = new RoFileNdx(mClientInterface, mDataMgr.CurrentClient, true);

				RepFileIndex report = new RepFileIndex(rptOptions, mClientInterface);
				FrmRepOptsMis<RoFileNdx> frmRptOpts = new FrmRepOptsMis<RoFileNdx>(BrileNex.Apps0910.Data.eModules.OsMis_FileNoIndx, rptOptions, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					// ClientGroupHelper combines the full client list with the group list; it is
					// rebuilt on every run rather than kept in this class.
					rptOptions.ClientGroupHelper = new BrileNex.ITax0910.Data.ClientGroupHelper(mDataMgr.ClientsRetrieve(), mDataMgr.GroupsRetrieve().Groups);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion File Index.

		#region Telephone Directory.

		public void TeleDirList()
		{
			try
			{
				RoTeleList rptOptions = new RoTeleList(mClientInterface, mDataMgr.CurrentClient, true);

				RepTeleDir report = new RepTeleDir(rptOptions, mClientInterface);
				FrmRepOptsMis<RoTeleList> frmRptOpts = new FrmRepOptsMis<RoTeleList>(BrileNex.Apps0910.Data.eModules.OsMis_TeleList, rptOptions, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					// The result of RetrieveAllData is cast to the typed array; a result of
					// another type throws InvalidCastException, which the catch below reports.
					rptOptions.ClyPrsnl = (BrileNex.ITax0910.Data.Mst_Cly_Prsnl[])mDataMgr.RetrieveAllData(typeof(BrileNex.ITax0910.Data.Mst_Cly_Prsnl));
					rptOptions.ClientGroupHelper = new BrileNex.ITax0910.Data.ClientGroupHelper(mDataMgr.ClientsRetrieve(), mDataMgr.GroupsRetrieve().Groups);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Telephone Directory.

		#region Bday List.

		public void BDayList()
		{
			try
			{
				RoBDayList rptOptions = new RoBDayList(mClientInterface, mDataMgr.CurrentClient, true);

				RepBdayList report = new RepBdayList(rptOptions, mClientInterface);
				FrmRepOptsMis<RoBDayList> frmRptOpts = new FrmRepOptsMis<RoBDayList>(BrileNex.Apps0910.Data.eModules.OsMis_BdayList, rptOptions, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					rptOptions.ClyPrsnl = (BrileNex.ITax0910.Data.Mst_Cly_Prsnl[])mDataMgr.RetrieveAllData(typeof(BrileNex.ITax0910.Data.Mst_Cly_Prsnl));
					rptOptions.ClientGroupHelper = new BrileNex.ITax0910.Data.ClientGroupHelper(mDataMgr.ClientsRetrieve(), mDataMgr.GroupsRetrieve().Groups);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Bday List.

		#region ReturnFiling Register.

		public void RetFylgReg()
		{
			try
			{
				RoRetFylgReg rptOptions = new RoRetFylgReg(mClientInterface, mDataMgr.CurrentClient, true);

				RepRetFylgReg report = new RepRetFylgReg(rptOptions, mClientInterface);
				FrmRepOptsMis<RoRetFylgReg> frmRptOpts = new FrmRepOptsMis<RoRetFylgReg>(BrileNex.Apps0910.Data.eModules.OsMis_RetFylgReg, rptOptions, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					// Misc rows and return rows for all clients are loaded, not just the current
					// client's.
					rptOptions.ClyMiscs = (BrileNex.ITax0910.Data.Mst_Cly_Misc[])mDataMgr.RetrieveAllData(typeof(BrileNex.ITax0910.Data.Mst_Cly_Misc));
					rptOptions.ClyRets = (BrileNex.ITax0910.Data.Mst_Cly_Ret[])mDataMgr.RetrieveAllData(typeof(BrileNex.ITax0910.Data.Mst_Cly_Ret));
					rptOptions.ClientGroupHelper = new BrileNex.ITax0910.Data.ClientGroupHelper(mDataMgr.ClientsRetrieve(), mDataMgr.GroupsRetrieve().Groups);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion ReturnFiling Register.

		#region RefundList.

		public void RefundList()
		{
			try
			{
				RoRefundList rptOptions = new RoRefundList(mClientInterface, mDataMgr.CurrentClient, true);

				RepRefndReg report = new RepRefndReg(rptOptions, mClientInterface);
				FrmRepOptsMis<RoRefundList> frmRptOpts = new FrmRepOptsMis<RoRefundList>(BrileNex.Apps0910.Data.eModules.OsMis_RefndLst, rptOptions, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					rptOptions.ClyMiscs = (BrileNex.ITax0910.Data.Mst_Cly_Misc[])mDataMgr.RetrieveAllData(typeof(BrileNex.ITax0910.Data.Mst_Cly_Misc));
					rptOptions.ClientGroupHelper = new BrileNex.ITax0910.Data.ClientGroupHelper(mDataMgr.ClientsRetrieve(), mDataMgr.GroupsRetrieve().Groups);
					// Final values here come from RetrieveAllData across all clients, unlike the
					// per-client FnlValsRetrieve used by the tax reports.
					rptOptions.FnlVals = (BrileNex.ITax0910.Data.Anx_Fnl_Vals[])mDataMgr.RetrieveAllData(typeof(BrileNex.ITax0910.Data.Anx_Fnl_Vals));
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion RefundList.

		#region Challan.

		/// <summary>
		/// Prints one challan, pPrintItem, for the current client, and DisableText is called on the
		/// dialog before it opens. A report is generated only when the chosen output format is
		/// Printer; for any other format the client record is loaded and the method then ends
		/// without a report.
		/// </summary>
		public void Challan(BrileNex.ITax0910.Data.Anx_Tax_Pd_Ast pPrintItem)
		{
			try
			{
				RoChallan rptOpts = new RoChallan(mClientInterface.ITax.CurrentClient, pPrintItem, true);

				FrmRepOptsMis<RoChallan> frmRptOpts = new FrmRepOptsMis<RoChallan>(BrileNex.Apps0910.Data.eModules.MIS_Challan, rptOpts, mClientInterface);
				frmRptOpts.DisableText();
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					rptOpts.ClientAllData = mDataMgr.ClientRetrieve(mClientInterface.ITax.CurrentClient.Cust_Id);
					if (rptOpts.OutputFormat == BrileNex.Apps0910.Data.eReportOutputFormat.Printer)
					{
						RepoChln rep = new RepoChln(rptOpts);
						RunReport(rptOpts, rep);
					}
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		public void ChallnReg()
		{
			try
			{
				RoChllnReg rptOptions = new RoChllnReg(mClientInterface, mDataMgr.CurrentClient, true);

				RepChllnReg report = new RepChllnReg(rptOptions, mClientInterface);
				FrmRepOptsMis<RoChllnReg> frmRptOpts = new FrmRepOptsMis<RoChllnReg>(BrileNex.Apps0910.Data.eModules.OsMis_ChallanReg, rptOptions, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					rptOptions.ClientGroupHelper = new BrileNex.ITax0910.Data.ClientGroupHelper(mDataMgr.ClientsRetrieve(), mDataMgr.GroupsRetrieve().Groups);
					// All challans are retrieved and only their ChlnData array is kept for the
					// register.
					BrileNex.ITax0910.Data.ChllnAllInfo pChllnAllInfo = mDataMgr.ChllnAllRetrieve();
					rptOptions.AllChllns = pChllnAllInfo.ChlnData;
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Challan.

		#region Category List.

		public void CategoryList()
		{
			try
			{
				RoCatgryList rptOptions = new RoCatgryList(mClientInterface, mDataMgr.CurrentClient, true);

				RepCatgryList report = new RepCatgryList(rptOptions, mClientInterface);
				FrmRepOptsMis<RoCatgryList> frmRptOpts = new FrmRepOptsMis<RoCatgryList>(BrileNex.Apps0910.Data.eModules.OsMis_CatgryList, rptOptions, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					rptOptions.ClyCatgrys = (BrileNex.ITax0910.Data.Mst_Cly_Category[])mDataMgr.RetrieveAllData(typeof(BrileNex.ITax0910.Data.Mst_Cly_Category));
					rptOptions.ClientGroupHelper = new BrileNex.ITax0910.Data.ClientGroupHelper(mDataMgr.ClientsRetrieve(), mDataMgr.GroupsRetrieve().Groups);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Category List.

		#region Fringe Benefits Tax.

		public void FBTax(bool pDisplayReport, int pYearCN)
		{
			try
			{
				// pYearCN selects which fringe-benefit data is read; 1 also selects the
				// FB_Taxation dialog module, and any other value selects FB_TaxationP.
				RoFBTax rptOptions = new RoFBTax(mClientInterface.ITax.CurrentClient, mDataMgr.FbtRetrieve(pYearCN), pDisplayReport);

				FrmRepOptsMis<RoFBTax> frmRptOpts = new FrmRepOptsMis<RoFBTax>(pYearCN == 1 ? BrileNex.Apps0910.Data.eModules.FB_Taxation : BrileNex.Apps0910.Data.eModules.FB_TaxationP, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					rptOptions.ClientAllData = mDataMgr.ClientRetrieve(mClientInterface.ITax.CurrentClient.Cust_Id);

					// The report logic receives pYearCN as well as the options.
					RepFBTax report = new RepFBTax(rptOptions, pYearCN);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		public void FBT_RetFylgReg(int pYearCN)
		{
			try
			{
				RoFbtRetFylgReg rptOptions = new RoFbtRetFylgReg(mClientInterface, mDataMgr.CurrentClient, true);

				RepFbtRetFylgReg report = new RepFbtRetFylgReg(rptOptions, mClientInterface);
				FrmRepOptsMis<RoFbtRetFylgReg> frmRptOpts = new FrmRepOptsMis<RoFbtRetFylgReg>(BrileNex.Apps0910.Data.eModules.OsMis_FbtRetFylg, rptOptions, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					// Filed FBT return rows for pYearCN are loaded after OK; the dialog itself
					// uses one module for both years.
					BrileNex.ITax0910.Data.FbtRetDtlsInfo pFbtRetDtlsInfo = mDataMgr.FbtRetrieveRetFylg(pYearCN);
					rptOptions.FbtFiledRows = pFbtRetDtlsInfo.FbtRetDtls;

					rptOptions.ClyRets = (BrileNex.ITax0910.Data.Mst_Cly_Ret[])mDataMgr.RetrieveAllData(typeof(BrileNex.ITax0910.Data.Mst_Cly_Ret));
					rptOptions.ClientGroupHelper = new BrileNex.ITax0910.Data.ClientGroupHelper(mDataMgr.ClientsRetrieve(), mDataMgr.GroupsRetrieve().Groups);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Fringe Benefits Tax.

		#region Service Tax.

		/// <summary>
		/// Works like Challan but for service tax: the service tax master data is loaded too, and
		/// the report again runs only for Printer output.
		/// </summary>
		public void STxChallan(BrileNex.ITax0910.Data.SrvcTax_Chlln pPrintItem)
		{
			try
			{
				RoSTxChallan rptOpts = new RoSTxChallan(mClientInterface.ITax.CurrentClient, pPrintItem, true);

				FrmRepOptsMis<RoSTxChallan> frmRptOpts = new FrmRepOptsMis<RoSTxChallan>(BrileNex.Apps0910.Data.eModules.MIS_ST_Challan, rptOpts, mClientInterface);
				frmRptOpts.DisableText();
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					rptOpts.ClientAllData = mDataMgr.ClientRetrieve(mClientInterface.ITax.CurrentClient.Cust_Id);
					rptOpts.MstSrvcTaxInfo = mDataMgr.STaxMstRetrieve(new BrileNex.ITax0910.Data.STaxMstInfo());

					if (rptOpts.OutputFormat == BrileNex.Apps0910.Data.eReportOutputFormat.Printer)
					{
						RepoSTxChln rep = new RepoSTxChln(rptOpts);
						RunReport(rptOpts, rep);
					}
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		/// <summary>
		/// Runs the service tax return for the selected premise, then prints one extra sheet for
		/// each further entry of that premise's STxRetMn array. The first report follows the chosen
		/// output format, and the extra sheets always go to Printer. Example: with three STxRetMn
		/// entries, the first report runs as chosen, then sheets 1 and 2 are printed.
		/// </summary>
		public void STxRet()
		{
			try
			{
				RoSrvcTxRet rptOpts = new RoSrvcTxRet(mDataMgr.CurrentClient, true, BrileNex.Apps0910.Data.eModules.RT_SER_SerTaxRet);
				// The return data is attached before the dialog opens; user parameters, the client
				// record and tax-paid data are added only after OK.
				rptOpts.STaxRetInfo = mDataMgr.STaxRetRetrieve(new BrileNex.ITax0910.Data.SrvcTaxRetInfo());

				// FrmRepOptsReturn, unlike FrmRepOptsMis, is not given the client interface.
				FrmRepOptsReturn<RoSrvcTxRet> FrmRptoptsRSev = new FrmRepOptsReturn<RoSrvcTxRet>(BrileNex.Apps0910.Data.eModules.RT_SER_SerTaxRet, rptOpts);
				FrmRptoptsRSev.DisableText();
				if (FrmRptoptsRSev.ShowDialog() == DialogResult.OK)
				{
					long pCustId = mDataMgr.CurrentClient.Cust_Id;

					rptOpts.UserParams.AddRange(mDataMgr.UserParamRetrieve(new BrileNex.ITax0910.Data.UserParamInfo()).UserPrm);
					rptOpts.ClientAllData = mDataMgr.ClientRetrieve(pCustId);
					rptOpts.AstPdInfo = mDataMgr.AstPdRetrieve();

					iTaxRLogic report = new RepSrvxTxRet(rptOpts);
					// RunReport handles its own exceptions, and its display form is modal, so the
					// extra sheets below start only after the first report is finished, even if it
					// failed.
					RunReport(rptOpts, report);

					#region if (rptOpts.STaxRetInfo.Premises.Length > 1) { rptOpts.With Multi Sheets on RepoDisplay = printer. }.

					Data.SrvcTax_Mst pItem = null;
					// There is no break: if several premises share SelectedPremise, the last match
					// is used; if none matches, pItem stays null and no extra sheets are printed.
					foreach (Data.SrvcTax_Mst lItem in rptOpts.STaxRetInfo.Premises)
					{
						if (lItem.Premise_Ctr == rptOpts.SelectedPremise)
						{
							pItem = lItem;
						}
					}

					if (pItem != null && pItem.STxRetMn.Length > 1)
					{
						// Starts at 1; the report above was built without an index, and each pass
						// here hands its index to RepSrvxTxRet.
						for (int i = 1; i < pItem.STxRetMn.Length; i++)
						{
							// Each sheet gets new options that share the already loaded data
							// objects and copy the user parameters and period, so nothing is read
							// again per sheet.
							RoSrvcTxRet rptOpts_i = new RoSrvcTxRet(mDataMgr.CurrentClient, true, BrileNex.Apps0910.Data.eModules.RT_SER_SerTaxRet);
							rptOpts_i.SelectedPremise = pItem.Premise_Ctr;
							rptOpts_i.UserParams.AddRange(rptOpts.UserParams);
							rptOpts_i.STaxRetInfo = rptOpts.STaxRetInfo;
							rptOpts_i.ClientAllData = rptOpts.ClientAllData;
							rptOpts_i.STaxMstInfo = rptOpts.STaxMstInfo;
							rptOpts_i.AstPdInfo = rptOpts.AstPdInfo;
							rptOpts_i.STxR_Period = rptOpts.STxR_Period;
							rptOpts_i.OutputFormat = BrileNex.Apps0910.Data.eReportOutputFormat.Printer;

							report = new RepSrvxTxRet(rptOpts_i, i);
							RunReport(rptOpts_i, report);
						}
					}

					#endregion if (rptOpts.STaxRetInfo.Premises.Length > 1) { rptOpts.With Multi Sheets on RepoDisplay = printer. }.
				}
			}
			catch (Exception exc) { mClientInterface.DisplayException(exc); }
		}

		#endregion Service Tax.

		#region Demystifications of Forms.

		/// <summary>
		/// Checks the stored final values before filling an ITR form. For forms 5, 6 and 8, an
		/// FBT_CHLLN key present without FBT_SI_LATEST stops with an error. For every form except
		/// 8, a missing SI_LATEST key stops with an error.
		/// </summary>
		public void RetForms(BrileNex.Apps0910.Data.eModules pModule)
		{
			try
			{
				RoRetForms rptOpts = new RoRetForms(mDataMgr.CurrentClient, true, pModule);
				// Final values are read first because every check below works on their dictionary,
				// reached through FnlValsInfo.
				rptOpts.FnlVals = mDataMgr.FnlValsRetrieve(mDataMgr.CurrentClient.Cust_Id);

				//---- Check for Validity. ----.
				bool doFormFill = true;
				double itrForm = 0;

				Dictionary<string, Data.Anx_Fnl_Vals> lDicFnlVals = rptOpts.FnlValsInfo.DicFnlVals;
				Data.Anx_Fnl_Vals lFnlVal = null;

				if
				(
					pModule.Equals(BrileNex.Apps0910.Data.eModules.IT_RetForm_5) ||
					pModule.Equals(BrileNex.Apps0910.Data.eModules.IT_RetForm_6) ||
					pModule.Equals(BrileNex.Apps0910.Data.eModules.IT_RetForm_8)
				)
				{
					// lFnlVal is only an out target here; these checks test whether keys exist,
					// not the stored amounts.
					if (lDicFnlVals.TryGetValue("FBT_CHLLN", out lFnlVal))
					{
						if (!lDicFnlVals.TryGetValue("FBT_SI_LATEST", out lFnlVal))
						{
							MessageBox.Show("Some of the Annexures are Modified  !!\n\nPlease Process the FBT Statement of Income again and come Back . . .",
								"Modified FBT Statement Of Income  ! ! !", MessageBoxButtons.OK, MessageBoxIcon.Error);
							// Returning inside the try ends the method without opening the options
							// dialog or loading any further data.
							return;
						}
					}
				}

				// Form 8 is exempt from this check.
				if (!pModule.Equals(BrileNex.Apps0910.Data.eModules.IT_RetForm_8))
				{
					if (!lDicFnlVals.TryGetValue("SI_LATEST", out lFnlVal))
					{
						MessageBox.Show("Some of the Annexures are Modified  !!\n\nPlease Process the Statement of Income again and come Back . . .",
							"Modified Statement Of Income  ! ! !", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				// Without this key itrForm stays 0 and the mismatch warning is skipped entirely.
				if (lDicFnlVals.TryGetValue("SI_ITR2PRYNT", out lFnlVal))
				{
					itrForm = lFnlVal.Amt;
				}

				// Starts as OK so that doFormFill stays true whenever no warning is shown.
				DialogResult Answer = DialogResult.OK;
				if (itrForm > 0)
				{
					// itrForm is a double joined into the text; an Amt of 4 shows as "FORM # 4".
					string suggestion = "\n\nSuggested ITR as per Statement of Income is  'FORM # " + itrForm + "'";
					string warnNo = "\n\nPlease Recheck  . . .  Press <OK> to CONTINUE / <Cancel> to Break . . .";
					string warnYes = "";

					// At most one of these lines applies because pModule holds one value, and form
					// 8 has no line, so it is never warned. Example: IT_RetForm_2 selected with
					// itrForm 4 sets warnYes, and the prompt shows the '#2' line followed by the
					// suggestion of form 4; with itrForm 2, warnYes stays empty and no prompt
					// appears.
					if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_1 && itrForm != 1) { warnYes = "ITR FORM selected for FILING is  '#1'"; }
					if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_2 && itrForm != 2) { warnYes = "ITR FORM selected for FILING is  '#2'"; }
					if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_3 && itrForm != 3) { warnYes = "ITR FORM selected for FILING is  '#3'"; }
					if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_4 && itrForm != 4) { warnYes = "ITR FORM selected for FILING is  '#4'"; }
					if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_5 && itrForm != 5) { warnYes = "ITR FORM selected for FILING is  '#5'"; }
					if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_6 && itrForm != 6) { warnYes = "ITR FORM selected for FILING is  '#6'"; }
					if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_7 && itrForm != 7) { warnYes = "ITR FORM selected for FILING is  '#7'"; }
					if (BrileNex.Apps0910.Library.UtilsString.HasContent(warnYes))
					{
						Answer = MessageBox.Show(warnYes + suggestion + warnNo, " WRONG ITR FORM Selection  ! ! !", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
						// Cancel, including closing the box, sets doFormFill false, and the method
						// then ends without the dialog.
						doFormFill = (Answer == DialogResult.OK);
					}
				}

				#region .

				if (doFormFill)
				{
					FrmRepOptsReturn<RoRetForms> frmRptOptText = new FrmRepOptsReturn<RoRetForms>(pModule, rptOpts);
					frmRptOptText.DisableText();

					// XML output is enabled on the dialog for forms 1 to 6 and 8; form 7 and any
					// other module keep it off.
					switch (pModule) 
					{
						case BrileNex.Apps0910.Data.eModules.IT_RetForm_1:
						case BrileNex.Apps0910.Data.eModules.IT_RetForm_2:
						case BrileNex.Apps0910.Data.eModules.IT_RetForm_3:
						case BrileNex.Apps0910.Data.eModules.IT_RetForm_4:
						case BrileNex.Apps0910.Data.eModules.IT_RetForm_5:
						case BrileNex.Apps0910.Data.eModules.IT_RetForm_6:
						case BrileNex.Apps0910.Data.eModules.IT_RetForm_8:
							frmRptOptText.EnableXml(true);
						break;
					}
					
					if (frmRptOptText.ShowDialog() == DialogResult.OK)
					{
						// Data common to every form is loaded first, and the if blocks below add
						// what each form needs. They are separate ifs, but only the block matching
						// pModule runs.
						long pCustId = mDataMgr.CurrentClient.Cust_Id;

						rptOpts.ClientAllData = mDataMgr.ClientRetrieve(pCustId);
						rptOpts.AstPdInfo = mDataMgr.AstPdRetrieve();
						rptOpts.GiClyInfo = mDataMgr.GenInfoRetrieve(new BrileNex.ITax0910.Data.GiClyInfo());
						rptOpts.UserParams.AddRange(mDataMgr.UserParamRetrieve(new BrileNex.ITax0910.Data.UserParamInfo()).UserPrm);
						rptOpts.Ifos_Info = mDataMgr.IfosRetrieve();
						rptOpts.Minor_Info = mDataMgr.MinorRetrieve();
						rptOpts.SpclIncmInfo = mDataMgr.SpclIncmRetrieve(new BrileNex.ITax0910.Data.SpecialIncmInfo());

						if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_1)
						{
							// Form 1 needs only salary data beyond the common set.
							rptOpts.SalInfo = mDataMgr.SalaryRetrieve(new BrileNex.ITax0910.Data.SalaryInfo());
						}
						if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_2)
						{
							rptOpts.SalInfo = mDataMgr.SalaryRetrieve(new BrileNex.ITax0910.Data.SalaryInfo());
							rptOpts.HpS_Info = mDataMgr.HpSop_Retrieve(new BrileNex.ITax0910.Data.HpInfo(1));
							rptOpts.HpO_Info = mDataMgr.HpOhp_Retrieve(new BrileNex.ITax0910.Data.HpInfo(2));
							rptOpts.UAL_Info = mDataMgr.UnaLossRetrieve(new BrileNex.ITax0910.Data.UalInfo());
						}
						if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_3)
						{
							rptOpts.SalInfo = mDataMgr.SalaryRetrieve(new BrileNex.ITax0910.Data.SalaryInfo());
							rptOpts.HpS_Info = mDataMgr.HpSop_Retrieve(new BrileNex.ITax0910.Data.HpInfo(1));
							rptOpts.HpO_Info = mDataMgr.HpOhp_Retrieve(new BrileNex.ITax0910.Data.HpInfo(2));
							rptOpts.BpSpf_Info = mDataMgr.SpfRetrieve(new BrileNex.ITax0910.Data.SpfInfo(BrileNex.Apps0910.Data.eModules.IT_RetBpSpf.ToString()));
							rptOpts.UAL_Info = mDataMgr.UnaLossRetrieve(new BrileNex.ITax0910.Data.UalInfo());
						}
						if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_4)
						{
							rptOpts.It_FaInfo = mDataMgr.ItFaRetrieve(1);

							rptOpts.SalInfo = mDataMgr.SalaryRetrieve(new BrileNex.ITax0910.Data.SalaryInfo());
							rptOpts.HpS_Info = mDataMgr.HpSop_Retrieve(new BrileNex.ITax0910.Data.HpInfo(1));
							rptOpts.HpO_Info = mDataMgr.HpOhp_Retrieve(new BrileNex.ITax0910.Data.HpInfo(2));
							rptOpts.Bp_Info = mDataMgr.BpRetrieve(new BrileNex.ITax0910.Data.BpInfo());
							rptOpts.BpSpf_Info = mDataMgr.SpfRetrieve(new BrileNex.ITax0910.Data.SpfInfo(BrileNex.Apps0910.Data.eModules.IT_RetBpSpf.ToString()));
							rptOpts.D6a_Info = mDataMgr.D6aRetrieve(new BrileNex.ITax0910.Data.D6aInfo());
							rptOpts.UAL_Info = mDataMgr.UnaLossRetrieve(new BrileNex.ITax0910.Data.UalInfo());
						}
						if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_5)
						{
							rptOpts.It_FaInfo = mDataMgr.ItFaRetrieve(1);

							rptOpts.HpS_Info = mDataMgr.HpSop_Retrieve(new BrileNex.ITax0910.Data.HpInfo(1));
							rptOpts.HpO_Info = mDataMgr.HpOhp_Retrieve(new BrileNex.ITax0910.Data.HpInfo(2));
							rptOpts.Bp_Info = mDataMgr.BpRetrieve(new BrileNex.ITax0910.Data.BpInfo());
							rptOpts.PtnrB_Info = mDataMgr.PtnrBRetrieve(new BrileNex.ITax0910.Data.PtnrBInfo());
							rptOpts.D6a_Info = mDataMgr.D6aRetrieve(new BrileNex.ITax0910.Data.D6aInfo());
							rptOpts.UAL_Info = mDataMgr.UnaLossRetrieve(new BrileNex.ITax0910.Data.UalInfo());

							// Forms 5 to 8 each add FBT data read with FbtRetrieve(1).
							rptOpts.Fbt_Info = mDataMgr.FbtRetrieve(1);
						}
						if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_6)
						{
							rptOpts.It_FaInfo = mDataMgr.ItFaRetrieve(1);

							rptOpts.HpS_Info = mDataMgr.HpSop_Retrieve(new BrileNex.ITax0910.Data.HpInfo(1));
							rptOpts.HpO_Info = mDataMgr.HpOhp_Retrieve(new BrileNex.ITax0910.Data.HpInfo(2));
							rptOpts.Bp_Info = mDataMgr.BpRetrieve(new BrileNex.ITax0910.Data.BpInfo());
							rptOpts.D6a_Info = mDataMgr.D6aRetrieve(new BrileNex.ITax0910.Data.D6aInfo());
							rptOpts.UAL_Info = mDataMgr.UnaLossRetrieve(new BrileNex.ITax0910.Data.UalInfo());

							rptOpts.CoDP_Info = mDataMgr.CoDstrbtdProfRetrieve(new BrileNex.ITax0910.Data.DstrbtProfInfo());
							rptOpts.Fbt_Info = mDataMgr.FbtRetrieve(1);
							// The challan request sets Chlln_Module to 2 before retrieving; the
							// result feeds TxDP_Info.
							BrileNex.ITax0910.Data.ChllnInfo lChllnInfo = new BrileNex.ITax0910.Data.ChllnInfo();
							lChllnInfo.Chlln_Module = 2;
							rptOpts.TxDP_Info = mDataMgr.ChllnRetrieve(lChllnInfo);
						}
						if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_7)
						{
							rptOpts.Docs_Info = mDataMgr.DocsRetrieve(new BrileNex.ITax0910.Data.DocsInfo());
							rptOpts.Bp_Info = mDataMgr.BpRetrieve(new BrileNex.ITax0910.Data.BpInfo());
							rptOpts.Fbt_Info = mDataMgr.FbtRetrieve(1);
						}
						if (pModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_8)
						{
							rptOpts.Fbt_Info = mDataMgr.FbtRetrieve(1);
						}

						// The same RepITRet type is used for every form; what differs is the
						// module in rptOpts and which fields were filled above.
						iTaxRLogic report = new RepITRet(rptOpts);
						RunReport(rptOpts, report);
					}
				}

				#endregion .
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		public void RetForms_Anx(BrileNex.Apps0910.Data.eModules pModule)
		{
			try
			{
				RoAnx2ItrRet rptOpts = new RoAnx2ItrRet(mClientInterface.ITax.CurrentClient, true, BrileNex.Apps0910.Data.eModules.Anx_2_ItrRet);

				FrmRepOptsMis<RoAnx2ItrRet> frmRptOpts = new FrmRepOptsMis<RoAnx2ItrRet>(BrileNex.Apps0910.Data.eModules.Anx_2_ItrRet, rptOpts, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					// Tax-paid and firm income data are attached only after OK.
					rptOpts.AstPdInfo = mDataMgr.AstPdRetrieve();
					rptOpts.Ifos_Info = mDataMgr.IfosRetrieve();

					RepITRet_Anx report = new RepITRet_Anx(rptOpts, mClientInterface);
					RunReport(rptOpts, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Demystifications of Forms.

		#region Advance Tax Calculation.

		public void AdvTaxCal(bool pDisplayReport)
		{
			try
			{
				// Advance tax data and the challans from ChllnInfo(2) are read before the dialog;
				// the full client record is added after OK.
				RoAdvTxCal rptOptions = new RoAdvTxCal
					(
					mClientInterface.ITax.CurrentClient,
					mDataMgr.AdvTxCalRetrieve(new BrileNex.ITax0910.Data.AdvTxCalInfo()),
					mDataMgr.ChllnRetrieve(new BrileNex.ITax0910.Data.ChllnInfo(2)),
					pDisplayReport
					);

				FrmRepOptsMis<RoAdvTxCal> frmRptOpts = new FrmRepOptsMis<RoAdvTxCal>(BrileNex.Apps0910.Data.eModules.RT_MIS_AdvTaxCal, rptOptions, mClientInterface);
				if (!pDisplayReport || (frmRptOpts.ShowDialog() == DialogResult.OK))
				{
					rptOptions.ClientAllData = mDataMgr.ClientRetrieve(mClientInterface.ITax.CurrentClient.Cust_Id);

					RepAdvTxCal report = new RepAdvTxCal(rptOptions);
					RunReport(rptOptions, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Advance Tax Calculation.

		#region Other Reports.

		public void FormOthers(string pFormName)
		{
			try
			{
				// pFormName and the license from access management go into the options. As in
				// Challan, the report runs only for Printer output, and user parameters, final
				// values and FBT data are loaded only in that case.
				RoOtherForms rptOpts = new RoOtherForms(mClientInterface.ITax.CurrentClient, mClientInterface.AccessMgmt.Info.License, pFormName, true);

				FrmRepOptsMis<RoOtherForms> frmRptOpts = new FrmRepOptsMis<RoOtherForms>(BrileNex.Apps0910.Data.eModules.MIS_Other_Reports, rptOpts, mClientInterface);
				frmRptOpts.DisableText();

				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					rptOpts.ClientAllData = mDataMgr.ClientRetrieve(mClientInterface.ITax.CurrentClient.Cust_Id);
					if (rptOpts.OutputFormat == BrileNex.Apps0910.Data.eReportOutputFormat.Printer)
					{
						rptOpts.UserParams.AddRange(mDataMgr.UserParamRetrieve(new BrileNex.ITax0910.Data.UserParamInfo()).UserPrm);
						rptOpts.FnlVals = mDataMgr.FnlValsRetrieve(mDataMgr.CurrentClient.Cust_Id);
						rptOpts.Fbt_Info = mDataMgr.FbtRetrieve(1);
						RepOtherForms rep = new RepOtherForms(rptOpts);
						RunReport(rptOpts, rep);
					}
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Other Reports.

		#region Mailing / Label Options.

		public void Mailing(BrileNex.ITax0910.Data.ClientColl pClients, string pSubject, string pBody, FileInfo[] pServerFiles)
		{
			try
			{
				// Subject, body and server file list come from the caller and travel in the
				// options; user parameters are added after OK.
				RoMailing rptOpts = new RoMailing(mClientInterface, true, pClients, pSubject, pBody, pServerFiles);

				FrmRepOptsMis<RoMailing> frmRptOpts = new FrmRepOptsMis<RoMailing>(BrileNex.Apps0910.Data.eModules.MIS_Mailing, rptOpts, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					rptOpts.UserParams.AddRange(mDataMgr.UserParamRetrieve(new BrileNex.ITax0910.Data.UserParamInfo()).UserPrm);
					iTaxRLogic report = new RepMailg(rptOpts);
					RunReport(rptOpts, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		public void Labeling(BrileNex.ITax0910.Data.ClientColl pClients)
		{
			try
			{
				RoLabelg rptOpts = new RoLabelg(mClientInterface, true, pClients);

				FrmRepOptsMis<RoLabelg> frmRptOpts = new FrmRepOptsMis<RoLabelg>(BrileNex.Apps0910.Data.eModules.MIS_Labelling, rptOpts, mClientInterface);

				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					// Labels are built from the client collection passed in; nothing else is
					// loaded.
					iTaxRLogic report = new RepLabelg(rptOpts);
					RunReport(rptOpts, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Mailing / Label Options.

		#region Session Register.

		public void SessionRepo(BrileNex.Apps0910.Data.SessionInfo pSsnInfo, BrileNex.Apps0910.Library.SessionColl pSsnColl, BrileNex.Apps0910.Data.SsnDelOptions pOptions)
		{
			try
			{
				// Session data and delete options come from the caller; the report logic used is
				// RepTimeSheet.
				RoSessionReg rptOpts = new RoSessionReg(mClientInterface, true, pSsnInfo, pSsnColl, pOptions);

				FrmRepOptsMis<RoSessionReg> frmRptOpts = new FrmRepOptsMis<RoSessionReg>(BrileNex.Apps0910.Data.eModules.MIS_SsnRepo, rptOpts, mClientInterface);
				if (frmRptOpts.ShowDialog() == DialogResult.OK)
				{
					iTaxRLogic report = new RepTimeSheet(rptOpts, mClientInterface);
					RunReport(rptOpts, report);
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
		}

		#endregion Session Register.

		#region License Listing.

		public void LicenseListg(bool pDisplayReport)
		{
			try
			{
			}
			catch (Exception exc) { mClientInterface.DisplayException(exc); }
		}

		#endregion License Listing.

		#endregion MIS.Reports

		#region Report logic.

		/// <summary>
		/// Generates the report and, depending upon the output format, either saves it as an XML file on the server or displays it for users.
		/// </summary>
		/// <param name="pOptions">The report options that were set for the current report.</param>
		/// <param name="pLogic">The iReportLogic consisting all report data details.</param>
		private void RunReport(BrileNex.Apps0910.Reports.ReportOptionsBasic pOptions, iTaxRLogic pLogic)
		{
			// Declared outside the try so the finally block can close the display form when
			// showing or generating fails.
			BrileNex.Apps0910.Forms.FrmRepoDisplayTx frmRepo = null;
			try
			{
				// The wait cursor is set only around GenerateReport.
				Cursor.Current = Cursors.WaitCursor;
				pLogic.GenerateReport();
				Cursor.Current = Cursors.Default;

				//---- Save _ReportData.FinalValues.
				SaveFinalValues(pOptions);

				// Final values were saved just above, before this branch, so they are stored
				// whatever the output format and even when the XML step is skipped. If saving
				// throws, the catch below reports it and no output step runs. XML output is sent
				// only when IsReportDataOK is true; otherwise nothing further happens.
				if (pOptions.OutputFormat == BrileNex.Apps0910.Data.eReportOutputFormat.Xml)
				{
					if (pOptions.IsReportDataOK)
					{
						// Non-form modules keep the bare enum name, while the eight return forms
						// map to "-Form1" through "-Form8".
						string lModuleCd = pOptions.ReportModule.ToString();
						if (pOptions.ReportModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_1) { lModuleCd = "-Form1"; }
						else if (pOptions.ReportModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_2) { lModuleCd = "-Form2"; }
						else if (pOptions.ReportModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_3) { lModuleCd = "-Form3"; }
						else if (pOptions.ReportModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_4) { lModuleCd = "-Form4"; }
						else if (pOptions.ReportModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_5) { lModuleCd = "-Form5"; }
						else if (pOptions.ReportModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_6) { lModuleCd = "-Form6"; }
						else if (pOptions.ReportModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_7) { lModuleCd = "-Form7"; }
						else if (pOptions.ReportModule == BrileNex.Apps0910.Data.eModules.IT_RetForm_8) { lModuleCd = "-Form8"; }
						// Example: Cust_Cd "A17" with IT_RetForm_3 gives "A17-Form3.xml"; with
						// IT_RetCg it gives "A17IT_RetCg.xml", with no dash.
						string xmlFileName = pOptions.ClyOffInfo.Cust_Cd + lModuleCd + ".xml";
						// Built only for the path shown in the success message; the server save
						// receives just xmlFileName.
						FileInfo pServerFile = new FileInfo(mXmlDir.FullName + Path.DirectorySeparatorChar + xmlFileName);
						try
						{
							// The false argument asks for no overwrite on the first attempt; an
							// existing file comes back as the RemoteServerException handled below.
							mClientInterface.SaveXmlFileWithServer(xmlFileName, pOptions.ReportFile, false);

							MessageBox.Show("XML File : '" + pServerFile.FullName + "'  successfully generated on SERVER computer ! ! !\n\n",
								"XML  File  Generated . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						catch (BrileNex.Apps0910.Data.RemoteServerException lRse)
						{
							// Only that message leads to a prompt. Other RemoteServerException
							// messages are shown through DisplayException, and other exception
							// types reach the outer catch.
							if (lRse.Message.Equals("Srv.File.Exists"))
							{
								// Yes retries with overwrite set to true; No leaves the server
								// file as it is and shows nothing more. An exception from the
								// retry reaches the outer catch.
								if
								(
									DialogResult.Yes ==
									MessageBox.Show("XML File already Exists in the folder '" + mXmlDir.FullName + Path.DirectorySeparatorChar + "' of the Server  !!!\n\nOverwrite ?",
									" Overwrite File on Server  ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
								)
								{
									mClientInterface.SaveXmlFileWithServer(xmlFileName, pOptions.ReportFile, true);
								}
							}
							else
							{
								mClientInterface.DisplayException(lRse);
							}
						}
					}
				}
				else if (pOptions.DisplayReport)
				{
					// Non-XML output is shown only when DisplayReport is set; otherwise the report
					// is generated and its final values saved, with nothing displayed here.
					frmRepo = new BrileNex.Apps0910.Forms.FrmRepoDisplayTx(pOptions, mClientInterface);
					// ShowDialog blocks until the user closes the form; the finally block then
					// calls Close on it, and any exception from that call is swallowed.
					frmRepo.ShowDialog();
				}
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
			}
			finally
			{
				if (frmRepo != null)
				{
					try
					{
						frmRepo.Close();
					}
					catch { }
				}
			}
		}

		/// <summary>
		/// Saves the report's final values in Anx_Fnl_Vals.
		/// </summary>
		/// <param name="pOptions">The report options holding the final values.</param>
		public void SaveFinalValues(BrileNex.Apps0910.Reports.ReportOptionsBasic pOptions)
		{
			// The options' module, customer id and SaveFinalValues property are packed into one
			// FnlValsInfo that the data manager stores. This method has no catch; when RunReport
			// calls it, a failure is reported there and the output step is skipped.
			BrileNex.ITax0910.Data.FnlValsInfo pFnlValsInfo = new BrileNex.ITax0910.Data.FnlValsInfo(pOptions.ReportModule, pOptions.CustId, pOptions.SaveFinalValues);
			mDataMgr.FnlValsSave(pFnlValsInfo);
		}

		#endregion Report logic.
	}
}
