/*
 * Builds the statement-of-total-income report for one client. The constructor runs the RepDuc6a
 * and RepUaLoss sub-reports, folds their final values into mRetrievedFinalValues, and builds
 * FindGTI_71, which seeds the current-loss fields, the claimed previous-loss total and many saved
 * final values. DefineLogic prints a page header and title, or an annexure header for the
 * annex-only style, and then calls constructContent. constructContent walks the income heads
 * (ModuleUptoGTI), then Chapter VI-A deductions, tax on special-rate and balance income, MAT for
 * statuses matching "LTO", reliefs, surcharge and cess, TCS/TDS/advance-tax credits, section 234
 * interest and self-assessment tax, saving each figure with SaveAsFinalValue. Nearly every print
 * helper writes through the shared fields iTbl, rr and rValues, so a step that reads or restyles
 * rr depends on the row the previous step left there.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using log4net;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using abstraction.reporting;

namespace BrileNex.ITax0910.Reports
{
	/// <summary> Report Definition for SofI
	/// </summary>
	internal class RepSofI : iTaxRLogic
	{
		private ILog sLogger = LogManager.GetLogger(typeof(RepSofI));
		/// <summary>
		/// Four-column widths used by almost every table here, paired with lrc (left label, then
		/// three right-aligned amount columns); iKSz.Length also gives the cell count for blank
		/// spacer rows added with AddRowToTable(iTbl, iKSz.Length).
		/// </summary>
		private int[] iKSz = new int[4] { 0, 11, 12, 14 };
		/// <summary>
		/// Shared scratch state: helpers replace iTbl with each new table and rr with the last row
		/// they add. constructContent, Print_SaTax_Pybl and the deduction and relief helpers later
		/// set text or total styles on rr, so moving or dropping a print call changes which row
		/// they touch.
		/// </summary>
		private iTable iTbl;
		private iRow rr;
		private string[] rValues;
		/// <summary>
		/// mbCoStat is set in constructContent when sStatus occurs inside the string "LTO", and
		/// gates MatCrAdjustmt and the Sec71 schedule. bLtWrkdFlag is set by Cal_112LtTax and
		/// decides whether the section 112 working prints. bSubCg is set by Smry_CgLt when
		/// long-term gains go to the inner column, and tells ModuleUptoGTI to add a capital-gains
		/// subtotal row.
		/// </summary>
		private bool mbCoStat, bLtWrkdFlag = false, bSubCg = false;
		//
		private string sStatus, sRStatus;
		/// <summary>
		/// Built once in the constructor from the merged final values; its hash table, dictionary
		/// and arrays feed the gross total, current-loss seeds and Sec71 schedule throughout the
		/// report.
		/// </summary>
		private FindGTI_71 mFndGti_71;
		//
		private RepSalary rSal;
		/// <summary>
		/// Sub-report holders. Each is rebuilt by its Anx_ helper each time that helper runs, so a
		/// later call replaces the earlier instance.
		/// </summary>
		private RepHp rHpS, rHpO;
		private RepSpecI rBpSpec;
		private RepBpSpf rBpSpf;
		private RepBpPrsmIncm rBpPi;
		private RepBp rBp;
		private RepCgSt rCgSt;
		private RepDeemIncm rCgDI;
		/// <summary>
		/// Anx_CgLt creates rCgLt even when the long-term annexure is off, because
		/// constructContent, Cal_112LtTax and Print_Taxes read rCgLt.cgc after ModuleUptoGTI;
		/// ModuleUptoGTI must therefore run before them.
		/// </summary>
		private RepCgLt rCgLt;
		private RepCgXi rCgLtXi;
		private RepIfos rIfos;
		private RepXmptIncm rXmptIncm;
		private RepXmpt11 rXCt11;
		private RepDuc6a rDuc;
		private RepTds rTds;
		private RepUaLoss rUaL;
		//
		private double dCurL_Hp = 0d, dCurL_St = 0d, dCurL_Lt = 0d, dCurL_Bp = 0d, dCurL_Dpr = 0d, dCurL_Spc = 0d, dCurL_Os = 0d, dCurL_Hr = 0d;
		/// <summary>
		/// dLotryAmt and dAnonyDontn are read in constructContent and used for the tax classes and
		/// the agricultural-relief income. dTotClmdUnALoss is the claimed previous-year loss total
		/// from FindGTI_71. mMatCr is set in the MAT block and printed by Losses_Cfd.
		/// </summary>
		private double dLotryAmt = 0d, dTotClmdUnALoss = 0d, mMatCr = 0d, dAnonyDontn = 0d;
		//
		private bool bSSumry = false, bSSumryAnx = false, bSDetail = false, bSSumryDtld = false, bSAnex = false;
		/// <summary>
		/// mbSec71Totals is true unless SofI_ChoysTotOfSch71 is set. When true, summaries print the
		/// FnlCal71_/FnlRslt_ keys; otherwise they print the FnlOrg_/s71_Org_ keys, and the gross
		/// total line shows the original figure.
		/// </summary>
		private bool bRepoHasData = true, mbSec71Totals = true;

		//
		private RoSofI mRepOptions = null;
		/// <summary>
		/// Minor details retrieved once in the constructor and passed to every sub-report options
		/// object that takes them.
		/// </summary>
		private MinorInfo mMinorInfo = null;
		/// <summary>
		/// Current final values keyed by code. It is refreshed from base.CurrentFinalValues at
		/// several points in constructContent, so a lookup sees only values saved before the most
		/// recent refresh.
		/// </summary>
		private Dictionary<string, Anx_Fnl_Vals> mDicCurFnlVals = new Dictionary<string, Anx_Fnl_Vals>();
		/// <summary>
		/// Extra enclosure labels collected during tax calculation (MAT audit report,
		/// senior-citizen proof).
		/// </summary>
		private Dictionary<string, string> dicEnclosures = new Dictionary<string, string>();
		private iClientInterface mClientInterface = null;
		//
		private abstraction.reporting.RHAlignment[] lrc = new abstraction.reporting.RHAlignment[4] { abstraction.reporting.RHAlignment.Lft, abstraction.reporting.RHAlignment.Rgt, abstraction.reporting.RHAlignment.Rgt, abstraction.reporting.RHAlignment.Rgt };

		/// <summary>
		/// Runs the Chapter VI-A and RepUaLoss sub-reports up front and merges their values, so
		/// that FindGTI_71 and later lookups see them before any printing starts.
		/// </summary>
		internal RepSofI(RoSofI pOptions, iClientInterface pClientInterface) : base(pOptions)
		{
			//
			mRepOptions = pOptions;
			mClientInterface = pClientInterface;
			//
			mMinorInfo = mClientInterface.ITax.MinorRetrieve();
			// Slab and rate table used for surcharge, cess, special rates and the tax classes.
			mDicParamSlabs = ParamSlabMaster.Instance.GetSlabTable("SI");
			// A ticked "total of schedule 71" option turns mbSec71Totals off, switching summaries
			// to the original per-head keys.
			mbSec71Totals = !mRepOptions.SofI_ChoysTotOfSch71;
			//
			foreach (Anx_Fnl_Vals pFnlVal in pOptions.FnlVals)
			{
				// Copies the option's final values into the base map keyed by Kiy; a repeated key
				// keeps the last value seen.
				Anx_Fnl_Vals fnlVals = pFnlVal;
				base.mRetrievedFinalValues[fnlVals.Kiy] = fnlVals;
			}
			//
			iTbl = null;
			//
			bLtWrkdFlag = false; bSubCg = false;
			dCurL_Hp = 0d; dCurL_St = 0d;
			dCurL_Lt = 0d; dCurL_Bp = 0d;
			dCurL_Dpr = 0d; dCurL_Spc = 0d;
			dCurL_Os = 0d; dCurL_Hr = 0d;
			//
			bSSumry = (mRepOptions.SofI_Style == eSofIMode.Sumary);
			bSSumryAnx = (mRepOptions.SofI_Style == eSofIMode.Summary_Anx);
			bSDetail = (mRepOptions.SofI_Style == eSofIMode.Details);
			bSSumryDtld = (mRepOptions.SofI_Style == eSofIMode.Summary_Details);
			bSAnex = (mRepOptions.SofI_Style == eSofIMode.Anex_Only);
			//
			//
			RoD6a uRoD6a = new RoD6a(mRepOptions.ClyOffInfo, mClientInterface.ITax.D6aRetrieve(new D6aInfo()), mMinorInfo, false);
			uRoD6a.FnlVals = mRepOptions.FnlVals;
			rDuc = new RepDuc6a(uRoD6a);
			rDuc.DefineLogic();
			rDuc.SetFinalValuesInOptions();
			//
			mClientInterface.RepManager.SaveFinalValues(uRoD6a);
			//
			RoUaLoss uRoUaL = new RoUaLoss(mRepOptions.ClyOffInfo, mClientInterface.ITax.UnaLossRetrieve(new UalInfo()), false);
			// Same pattern for the RepUaLoss sub-report; the instance is kept in rUaL, and Anx_UaL
			// later adds it as an annexure without rebuilding it.
			rUaL = new RepUaLoss(uRoUaL);
			rUaL.DefineLogic();
			rUaL.SetFinalValuesInOptions();
			//
			mClientInterface.RepManager.SaveFinalValues(uRoUaL);
			//
			foreach (Anx_Fnl_Vals pFnlVal in uRoUaL.SaveFinalValues)
			{
				// Merges the RepUaLoss saved values into the base map; this must stay before
				// FindGTI_71 is built, since FindGTI_71 reads that map.
				Anx_Fnl_Vals fnlVals = pFnlVal;
				base.mRetrievedFinalValues[fnlVals.Kiy] = fnlVals;
			}
			//
      this.mFndGti_71 = new FindGTI_71(mRetrievedFinalValues, true, 
				mRepOptions.ClientAllData.ClyReturn, mRepOptions.AstPdInfo.TxSec234_AB);
			//
      this.dTotClmdUnALoss = this.mFndGti_71.htGti71["Clmd_TotPrvLoss"];
      // Replaces the current-value dictionary with the one FindGTI_71 computed.
      this.mDicCurFnlVals = this.mFndGti_71.dicGti71;
      // Keys in this list are saved with the third SaveAsFinalValue argument false; every other
      // key from htGti71 is saved with true.
      ArrayList alFnlVals = new ArrayList();
      alFnlVals.Add("FnlRslt_Sal");
      alFnlVals.Add("FnlRslt_Hp");
      alFnlVals.Add("FnlRslt_Bp");
      alFnlVals.Add("FnlRslt_St");
      alFnlVals.Add("FnlRslt_Lt");
      alFnlVals.Add("FnlRslt_Os");
      alFnlVals.Add("FnlRslt_Cg");
      alFnlVals.Add("FnlRslt_Gti");
      alFnlVals.Add("FnlCal71_Sal");
      alFnlVals.Add("FnlCal71_HP");
      alFnlVals.Add("FnlCal71_BP");
      alFnlVals.Add("FnlCal71_ST");
      alFnlVals.Add("FnlCal71_LT");
      alFnlVals.Add("FnlCal71_OS");

			//
      foreach (string pKey in this.mFndGti_71.htGti71.Keys)
      {
        // Saves each htGti71 entry as a final value after converting it with FormatHelper.GiveDbl.
        SaveAsFinalValue(pKey, FormatHelper.GiveDbl( mFndGti_71.htGti71[pKey]), !alFnlVals.Contains(pKey));
      }
      // dACurLoss slots 1 to 4 map to house property, business, short term and long term; slot 0
      // is not read here and other-sources loss starts at zero.
      this.dCurL_Hp = this.mFndGti_71.dACurLoss[1];
      this.dCurL_Bp = this.mFndGti_71.dACurLoss[2];
      this.dCurL_St = this.mFndGti_71.dACurLoss[3];
      this.dCurL_Lt = this.mFndGti_71.dACurLoss[4];
      this.dCurL_Os = 0;
		}

		/// <summary>
		/// Prints header, title and body only when bRepoHasData; the annex-only style uses the
		/// annexure header instead of the page header and spaced title.
		/// </summary>
		public override void DefineLogic()
		{
			if (bRepoHasData)
			{
				//
				if (!bSAnex)
				{
					constructPageHeader();
					constructPageTitle("S T A T E M E N T   O F   T O T A L   I N C O M E");
				}
				else
				{
					ConstructAnxHeader(mRepOptions.ClyOffInfo);
				}
				//
				constructContent();
			}
		}

		/// <summary>
		/// Delegates to the shared SofI header builder with these options and the client interface.
		/// </summary>
		private void constructPageHeader()
		{
			ConstructSofIHeader(mRepOptions, mClientInterface);
		}

		/// <summary>
		/// Prints the SofI annexure note from the documents info.
		/// </summary>
		internal void AnxNotes()
		{
			AnxNotes(mRepOptions.DocsInfo.AnxNoteSi);
		}

		/// <summary>
		/// Computes and prints the whole statement in a fixed order, because later steps read
		/// values earlier steps saved and restyle the row earlier steps left in rr. Minor and
		/// section 166 trust clients stop after gross total, and the annex-only style prints only
		/// the remaining annexures.
		/// </summary>
		internal void constructContent()
		{
			string sInstrct = "";
			double dEduCs = 0d, dShEduCs = 0d, dSurChrg = 0d,
				dCurFnl = 0d, dTaxOI = 0d;
			double dOrgRlf_80G = 0d;
			double dActl80G = 0d, dActl80GGA = 0d;
			double[] daActgRlf = new double[3] { 0d, 0d, 0d };
			double dTcsCr = 0d, dTdsCr = 0d, dAdvTxCr = 0d, dSaOldStCr = 0d;
			double dTot234C = 0d;
			double dOrg88 = 0d, dReb88BC = 0d, dTaxLt = 0d;
			//
			sRStatus = ResdntlStatus.sRStatCode[mRepOptions.ClientAllData.Res_Status - 1];
			// sStatus must be set before SetMarginalVal and every status test below, since they
			// read the field.
			sStatus = mRepOptions.ClientAllData.Status;
			// True when sStatus is found inside "LTO", e.g. "T" or "LO".
			mbCoStat = ("LTO".IndexOf(sStatus) > -1);
			//
			DateTime dDueDt = mRepOptions.ClientAllData.ClyReturn.A_DueDt;
			//
			string sMrgnl = SetMarginalVal(mRepOptions.ClientAllData.ClyReturn.Mrgnl_Rate);
			// Refreshes current values before ModuleUptoGTI runs; ModuleUptoGTI then prints salary
			// through other sources, unabsorbed-loss set-off and the Sec71 schedule, and creates
			// rCgLt, which later steps need.
			mDicCurFnlVals = base.CurrentFinalValues(mFndGti_71.dicGti71);
			//
			ModuleUptoGTI(); // From Salary --> UL Forward
			// SofI Section Starts
			if (bSAnex)
			{
				// Annex-only style prints only the deduction, TDS, loss and document annexures and
				// skips all tax computation.
				Print_BalAnex();
			}
			else
			{
				// Original and calculated gross total both come from the current map; Chapter
				// VI-A, both relief claims and AOP income come from the retrieved map.
				double dOrgGti = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "FnlOrg_GTI");
				double dCalGti = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "FnlCal_GTI");
				double dOrgD6A = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_D6A");
				//
				double dOrgRlf89 = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_Rlf89");
				double dOrgRlf90 = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_Rlf90");
				//
				// AOPIncm
				double dOrgAOPI = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_AOP");
				// Lottery Amt
				dLotryAmt = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "Os_LotryIncm");
				// Lottery and anonymous-donation amounts are kept in fields so Print_Taxes and the
				// agricultural-relief step can reuse them.
				dAnonyDontn = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "Os_AnonyDontn");
				//
				if (dOrgAOPI > 0)
				{
					// A positive AOP share is added to both gross totals; e.g. calculated 300000
					// with AOP 50000 gives 350000, and CalPrn_RlfAopIncm later gives proportional
					// relief for it.
					dOrgGti += dOrgAOPI;
					dCalGti += dOrgAOPI;
				}

				// The printed gross total follows mbSec71Totals, but all later arithmetic starts
				// from the calculated figure.
				double dGtiAmt = mbSec71Totals ? dCalGti : dOrgGti;
				Print_GtiIncmLoss(dGtiAmt, dCalGti);
				//
				dCurFnl = dCalGti;
				// Minor and section 166 trust cases print their own closing lines and annexures
				// and return true, ending the statement here.
				if (Mnr_Assee(mRepOptions.ClientAllData, dCurFnl)) { return; }
				if (Def_Trust(dCurFnl, sMrgnl)) { return; }

				// && binds tighter than ||, so this is true for the summary and
				// summary-plus-annexure styles, and for summary-with-details when the deduction
				// annexure is off. Cal_ActlDuc6A receives it as bPrynt and hides its table when it
				// is false.
				bool bForceToZero = bSSumry || bSSumryAnx ||
					bSSumryDtld && !mRepOptions.SofI_AnexDuc;
				//
				// Chap VI - A Code Begins
				Anx_D6a(!bSSumryAnx);
				// Returns the deduction actually allowed, capped by net income and current income,
				// so dCurFnl never drops below zero on this step.
				dOrgRlf_80G = Cal_ActlDuc6A(dOrgD6A, dCurFnl, bForceToZero);
				dCurFnl -= dOrgRlf_80G;
				// Chap VI - A Code Ends
				//
				mDicCurFnlVals = base.CurrentFinalValues((Dictionary<string, Anx_Fnl_Vals>)null);
				//
				double dTotIncom288A = dCurFnl;
				// dTotIncom288A keeps the unrounded figure; dTotIncom is replaced by the rounded
				// one below when income is positive.
				double dTotIncom = dCurFnl;
				// Saves income after Chapter VI-A before rounding, with the third argument false.
				SaveAsFinalValue("SI_TotIncmAf6A", dTotIncom288A, false);
				//
				if (dCurFnl > 0d)
				{
					// Rounding applies only to positive income. For a nil or negative figure no
					// total row is added; the else branch restyles whichever row is in rr instead.
					dCurFnl = FormatHelper.Rounding(dCurFnl, -1);
					dTotIncom = dCurFnl;
					// New table holding a blank spacer row with a dotted separator, then the
					// rounded total.
					iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
						iKSz, lrc);
					rr = AddRowToTable(iTbl, 4);
					rr[3].SetLineSepMode('.');
					rValues = new string[4] { "T O T A L    I N C O M E    (Rounded U/s.288A)",
																		"", "", FormatHelper.Num2Pic(dTotIncom, 2)};
					rr = AddRowToTable(rValues, iTbl, 0, 3);
					// The total row gets a gap-and-cross total cell.
					rr[Cln.Balance].TotalCell = RTotals.GapTotCrossTot;
				}
				else
					rr[Cln.Balance].TotalCell = RTotals.CrossTot;
				//
				SaveAsFinalValue("SI_TotIncm288A", dTotIncom);
				//
				// CLDM EXEMPT INCOME
				Print_IncmCldmXmpt();
				//
				//
				BrileNex.ITax0910.Library.MyTaxes myTax = new BrileNex.ITax0910.Library.MyTaxes(this.mDicParamSlabs, this.mDicCurFnlVals, dTotIncom, dLotryAmt, this.sStatus, this.sRStatus, sMrgnl, this.mRepOptions.ClientAllData, dAnonyDontn);
				// Basic exemption left for long-term gains feeds the section 112 working; the
				// short-term remainder feeds the short-term special-rate tax.
				double dBalBasic4LT = myTax.cBalBsc.dBalBasic4LT;
				// Runs the section 112 working on rCgLt and sets bLtWrkdFlag.
				Cal_112LtTax(dBalBasic4LT);
				// Passes the basic exemption left for short-term gains to MyTaxes, which then
				// computes the short-term special-rate tax.
				double dIncm_St111A = myTax.cBalBsc.dBalBasic4ST;
				myTax.Get_TaxSt10pc(dIncm_St111A);
				//
				double dAgrI = Print_AgrIncm(myTax, dCurFnl);
				dCurFnl += dAgrI;
				//
				SaveAsFinalValue("SI_TIwthAgri_Rate", dCurFnl);
				//
				double dFnl10Pc = dCurFnl;
				//
				Print_Taxes(myTax, rCgLt);
				
				// Pulls the component taxes that MyTaxes computed, for the totals below.
				double dTax_Lotry = myTax.dTax_Lotry;
				double dTax_AnonyDontn = myTax.dTax_AnonyDontn;
				double dTax_St10pc = myTax.dTax_St10Pc;
				double dTaxOnBalIncm = myTax.dTax_BalIncm;
				double dTax_Lt10pc = 0d;
				// Long-term 10% and 20% taxes count only when the long-term sub-report produced
				// elements.
				if (this.rCgLt.Report.Elements.Count > 0)
				{
					dTax_Lt10pc = rCgLt.cgc.dTax_Lt10pc;
					dTaxLt = rCgLt.cgc.dTax_Lt20pc;
				}
				// Writes the long-term taxes back into MyTaxes before its MAT comparison runs.
				myTax.dTax_LtG10 = dTax_Lt10pc;
				myTax.dTax_LtG20 = dTaxLt;
				// For "LTO" statuses MyTaxes computes the book-profit tax and bMatApplcbl.
				if (BrileNex.ITax0910.Library.Status.IsStatusTrue(sStatus, "LTO"))
					myTax.Get_TaxOnMatCr();
				//
				double dSpclT00_234A = SofIUtils.GiveSpclRateTax(sStatus, mRepOptions.ClientAllData.Res_Status, mRepOptions.SpclIncmInfo);
				//
				double dTotal = dTax_Lotry + dTax_St10pc + dTax_Lt10pc + dTaxLt + dTaxOnBalIncm + dTax_AnonyDontn + dSpclT00_234A;
				// Special-rate taxes only (everything except balance income); used for SI_TaxSpcl
				// and the post-relief normal-plus-special totals. dTotal adds tax on balance
				// income to these same parts.
				double dTot234C_258DF = dTax_St10pc + dTax_Lt10pc + dTaxLt + dTax_Lotry + dTax_AnonyDontn + dSpclT00_234A;
				//
				sInstrct = "T A X    P A Y A B L E";
				// dMatAdj keeps the normal tax when MAT replaces it; dNrmlAfrMat and
				// dTaxPbl115JB_234C_D carry Print_TaxOnMat's results into MatCrAdjustmt.
				double dMatAdj = 0d; double dNrmlAfrMat = 0d;
				//
				double dTaxPbl115JB_234C_D = 0d;
				//
				if (BrileNex.ITax0910.Library.Status.IsStatusTrue(sStatus, "LTO"))
				{
					// Saves normal tax before the MAT comparison.
					SaveAsFinalValue("SI_NrmlTxCmprdWthMatTx", dTotal);
					// Prints the MAT block and returns book-profit tax and normal tax, in that
					// order.
					double[] doaMAt = Print_TaxOnMat(myTax, dTotal);
					dNrmlAfrMat = doaMAt[0];
					dTaxPbl115JB_234C_D = doaMAt[1];
					//
					int bMatAppcbl = 1;
					if (myTax.bMatApplcbl)
					{
						// When MAT applies, the credit is book-profit tax minus normal tax, e.g.
						// 150000 - 120000 = 30000, and book-profit tax becomes the payable figure.
						bMatAppcbl = 2;
						//
						mMatCr = myTax.dBukProfTax - dTotal;
						//
						sInstrct = "MINIMUM ALTERNATIVE TAX (MAT) U/s 115JB";
						dMatAdj = dTotal;
						dTotal = myTax.dBukProfTax;
						SaveAsFinalValue("SI_TaxMat", dTotal);
						//
						dicEnclosures["Encl_7oth07_Mat"] = "115JB Audit Report in Form 29B";
					}
					// Saves the book-profit tax whether or not MAT applies.
					SaveAsFinalValue("SI_TaxMatOrgl", myTax.dBukProfTax);
					SaveAsFinalValue("SI_IsMatApplcbl", bMatAppcbl);
				}
				//
				double dTxBfrRbt = FormatHelper.Rounding(dTotal, 0);
				dCurFnl = dTxBfrRbt;
				double dBalIncmTax = myTax.dTax_BalIncm;
				// Normal and special tax components are saved with the third argument false.
				SaveAsFinalValue("SI_TaxNrml", dBalIncmTax, false);
				SaveAsFinalValue("SI_TaxSpcl", dTot234C_258DF, false);
				SaveAsFinalValue("SI_TaxB4Reb", dTxBfrRbt);
				//
				//
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
				// The "TAX PAYABLE" or MAT label row; rr now points at it, and later relief
				// helpers may write into its amount cell.
				rValues = new string[4] { sInstrct, "", "", 
				FormatHelper.Num2Pic(dTxBfrRbt, 2, eZeroStyle.Nil)};
				rr = AddRowToTable(rValues, iTbl, 0, 3);
				rr.TextStyle = RTextStyle.Bold;
				//
				//
				//
				dTaxOI = dTxBfrRbt;
				//
				if (dAgrI > 0d)
				{
					// Agricultural relief is skipped when MAT applies, so slot 0 stays zero.
					if (!myTax.bMatApplcbl)
					{
						// Rate income for relief excludes lottery and donation income, e.g. 500000
						// - 100000 - 0 = 400000, floored at zero.
						double dIncm4Rate = dFnl10Pc - dLotryAmt - dAnonyDontn;
						dIncm4Rate = (dIncm4Rate < 0d ? 0d : dIncm4Rate);
						// Relief is capped by both current tax and tax on balance income inside
						// the helper.
						daActgRlf[0] = CalPrn_RlfAgrIncm(dAgrI,
							dIncm4Rate, dTxBfrRbt, sStatus, sMrgnl, dTaxOnBalIncm);
						// Reliefs are subtracted in order: agricultural, AOP, earlier-year MAT
						// credit.
						dTxBfrRbt -= daActgRlf[0];
					}
					else
					{
						daActgRlf[0] = 0d;
					}
				}
				else
				{
					daActgRlf[0] = 0d;
				}
				//
				if (dOrgAOPI > 0d)
				{
					// AOP relief uses the tax before any relief (dTaxOI) and rounded total income
					// as its ratio base.
					daActgRlf[1] = CalPrn_RlfAopIncm(dOrgAOPI, dTaxOI,
						dTotIncom, dTxBfrRbt);
					dTxBfrRbt -= daActgRlf[1];
				}
				else
				{
					daActgRlf[1] = 0d;
				}
				// Adds an enclosure entry when the client is a senior citizen for year 2009.
				if (mRepOptions.ClientAllData.IsSeniorCtzn(2009))
				{
					dicEnclosures["Encl_7oth06_SnrCtzn"] = "Proof of Senior Citizen";
				}
				//
				if (!myTax.bMatApplcbl)
				{
					// Earlier-year MAT credit is set off only in years where MAT itself does not
					// apply.
					daActgRlf[2] = MatCrAdjustmt(sStatus, dNrmlAfrMat,
						dTaxPbl115JB_234C_D, dTxBfrRbt);
					dTxBfrRbt -= daActgRlf[2];
				}
				//
				SaveAsFinalValue("Clmd_UL_Mat", daActgRlf[2]);
				SaveAsFinalValue("SI_TaxAfReb", dTxBfrRbt);
				//
				dNrmlAfrMat = dBalIncmTax - (daActgRlf[0] + daActgRlf[1]);
				dNrmlAfrMat = (dNrmlAfrMat < 0d ? 0d : dNrmlAfrMat);
				//
				SaveAsFinalValue("SI_TxNrmlAftrAgr", dNrmlAfrMat);
				SaveAsFinalValue("SI_TxNrmlSpclAftrAgr", dNrmlAfrMat + dTot234C_258DF);
				//
				dNrmlAfrMat = dBalIncmTax - (daActgRlf[0] + daActgRlf[1]);
				dNrmlAfrMat = (dNrmlAfrMat < 0d ? 0d : dNrmlAfrMat);
				//
				SaveAsFinalValue("SI_TxNrmlAftrReb", dNrmlAfrMat);
				SaveAsFinalValue("SI_TxNrmlSpclAftrReb", dNrmlAfrMat + dTot234C_258DF);
				//
				double dSurChgBas = (myTax.bMatApplcbl ? myTax.dBukProfit : dTotIncom);
				BrileNex.ITax0910.Library.SurChargeCal sc = new BrileNex.ITax0910.Library.SurChargeCal(dSurChgBas, dTxBfrRbt, this.mDicParamSlabs, this.mRepOptions.ClientAllData, 1);
				//
				double dCrWthAdj = 0d, dCrWthAdj_Orgl = 0d;
				// When MAT applies and TxSec234_AB.Combo1 equals 2, mMatCr is recomputed as the
				// MAT tax with its own surcharge and both cesses, minus the normal tax with its
				// own surcharge and cesses.
				if (myTax.bMatApplcbl && mRepOptions.AstPdInfo.TxSec234_AB.Combo1.Equals(2))
				{
					double temp = dTxBfrRbt + sc.dSurChrg;
					// Cess is computed here without printing or saving; only the returned pair is
					// used.
					double[] ecssCurr = Cal_EduCess(temp, false);
					dCrWthAdj = temp + ecssCurr[0] + ecssCurr[1];

					BrileNex.ITax0910.Library.SurChargeCal orgsc = new BrileNex.ITax0910.Library.SurChargeCal(dTotIncom, dMatAdj, this.mDicParamSlabs, this.mRepOptions.ClientAllData, 1);
					double temporgl = dMatAdj + orgsc.dSurChrg;
					double[] ecssOrgl = Cal_EduCess(temporgl, false);
					dCrWthAdj_Orgl = temporgl + ecssOrgl[0] + ecssOrgl[1];

					this.mMatCr = dCrWthAdj - dCrWthAdj_Orgl;
				}
				//
				SaveAsFinalValue("SI_TaxMatSurEcssOrgl", dCrWthAdj);
				// Both gross-up figures stay zero unless the block above ran.
				SaveAsFinalValue("SI_NrmlTx_WthMatTx_SurEcs", dCrWthAdj_Orgl);
				//
				Print_SurCharge(sc, dTxBfrRbt);
				// Surcharge is printed first on the current tax, then added to it.
				dSurChrg = sc.dSurChrg;
				dTxBfrRbt += dSurChrg;
				SaveAsFinalValue("SI_SurCharge", dSurChrg);
				SaveAsFinalValue("SI_TaxWthSurC", dTxBfrRbt);
				// Cess is charged on tax plus surcharge and printed, and its amounts are saved by
				// Cal_EduCess.
				double[] doaEduCs_ShEduCs = Cal_EduCess(dTxBfrRbt, true);
				dEduCs = doaEduCs_ShEduCs[0];
				dShEduCs = doaEduCs_ShEduCs[1];
				dTxBfrRbt += dEduCs + dShEduCs;
				SaveAsFinalValue("SI_SurC_EduC", dSurChrg + dEduCs + dShEduCs, false);
				SaveAsFinalValue("SI_TaxWthEduC", dTxBfrRbt);
				//
				if (dOrgRlf89 > 0d)
				{
					// Section 89 relief is capped by tax on balance income plus surcharge and
					// cess, and by current tax.
					dActl80G = Cal_ActlRlf89(dTxBfrRbt, dOrgRlf89, dOrg88,
						dTaxOnBalIncm, dReb88BC, dTax_Lt10pc + dTaxLt, dSurChrg, dEduCs + dShEduCs);
					// Subtracts the section 89 relief actually allowed from the running tax.
					dTxBfrRbt -= dActl80G;
				}
				SaveAsFinalValue("FnlCal_Rlf89", dActl80G);
				//
				if (dOrgRlf90 > 0d)
				{
					// Section 90 relief is applied to the tax left after section 89 relief.
					dActl80GGA = Cal_ActlRlf90(dTxBfrRbt, dOrgRlf90);
					dTxBfrRbt -= dActl80GGA;
				}
				//
				SaveAsFinalValue("FnlCal_Rlf90", dActl80GGA);
				// Tax after reliefs, kept as dTaxRlf for SI_TaxSurcEc234 and as dTot for the
				// combined total.
				SaveAsFinalValue("SI_TaxAfRlf", dTxBfrRbt);
				double dTaxRlf = dTxBfrRbt;
				//
				double dTot = dTxBfrRbt;
				//
				dTcsCr = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_Tcs");
				// Each summary line is printed before its credit is subtracted, so its subtotal
				// shows the balance after the credit.
				Smry_Tcs(true, dTxBfrRbt);
				dTxBfrRbt -= dTcsCr;
				dTdsCr = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_Tds");
				// The TDS annexure prints here, inside the tax flow, unless the style is
				// summary-plus-annexures.
				Anx_Tds(!bSSumryAnx);
				Smry_Tds(true, dTxBfrRbt);
				dTxBfrRbt -= dTdsCr;
				// Tax after TCS and TDS but before advance tax; used as the section 234B and 234C
				// base.
				double dTaxAfTds = dTxBfrRbt;
				//
				SaveAsFinalValue("SI_TaxAfTds", dTxBfrRbt);
				//
				dAdvTxCr = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_AdvTx");
				// The advance-tax annexure prints here unless the style is summary-plus-annexures.
				Anx_AdvTx(!bSSumryAnx);
				Smry_AdvTx(true, dTxBfrRbt);
				dTxBfrRbt -= dAdvTxCr;
				//
				double dOrgTxOI = TaxUtils.Round100(dTxBfrRbt);
				// dOrgTxOI is the balance rounded with Round100 and is the 234A/234B base; the
				// unrounded balance is saved.
				SaveAsFinalValue("SI_TaxB4S234", dTxBfrRbt);
				//
				double dSec234A = 0d, dSec234B = 0d, dSec234C = 0d, dTot234 = 0d;
				BrileNex.ITax0910.Data.Anx_Tax_Pd_Ast astPd = this.mRepOptions.AstPdInfo.TxSec234_AB;
				// Section 234A interest uses the due date and the rounded balance.
				BrileNex.ITax0910.Library.Sec234A s234A = new BrileNex.ITax0910.Library.Sec234A(astPd, dDueDt, dOrgTxOI, this.mDicParamSlabs);
				dSec234A = s234A.d234Aamt;
				SaveAsFinalValue("SI_234A", dSec234A);

				// Refreshes current values so Sec234C and Sec234B see everything saved so far.
				this.mDicCurFnlVals = this.CurrentFinalValues(this.mFndGti_71.dicGti71);
				// 234C is always computed, but its amount counts only when the calculate option is
				// set.
				BrileNex.ITax0910.Library.Sec234C s234C = new BrileNex.ITax0910.Library.Sec234C(this.mDicParamSlabs, this.mDicCurFnlVals, dTaxAfTds,
					dTax_Lotry, daActgRlf[0], daActgRlf[1], dOrgRlf89, mRepOptions.SofI_Choys234Csimple, 
					sStatus, sMrgnl, mRepOptions.ClientAllData, myTax, mRepOptions.AstPdInfo, dAnonyDontn);
				bool bYes_SofI_Choys234Ccalcu = mRepOptions.SofI_Choys234Ccalcu;
				if (bYes_SofI_Choys234Ccalcu)
				{
					dSec234C = s234C.d234CTot;
				}
				SaveAsFinalValue("SI_234C", dSec234C);
				//
				bool bForce20PC = true;
				// Sec234B receives bForce20PC false only for an "LTO" status with MAT applicable
				// and Copy_Rcvd_YN other than No.
				if (BrileNex.ITax0910.Library.Status.IsStatusTrue(sStatus, "LTO") && myTax.bMatApplcbl && mRepOptions.AstPdInfo.TxSec234_AB.Copy_Rcvd_YN != (int)eFileCls.YN.No)
				{
					bForce20PC = false;
				}
				//
				BrileNex.ITax0910.Library.Sec234B s234B = new BrileNex.ITax0910.Library.Sec234B(mRepOptions.AstPdInfo, dDueDt, this.mDicParamSlabs,
					this.mDicCurFnlVals, dTaxAfTds, dOrgTxOI, dSec234C, bForce20PC);
				// 234B also takes the 234C amount.
				dSec234B = s234B.d234Bamt;
				SaveAsFinalValue("SI_234B", dSec234B);
				//
				dTot234 = dSec234A + dSec234B + dSec234C;
				dTot += dTot234;
				//
				if (dTot234 > 0d)
				{
					// Interest rows print and are added only when total interest is positive.
					Print_S234(s234A, s234B, s234C, dTot234, bYes_SofI_Choys234Ccalcu);
					dTxBfrRbt += dTot234;
				}
				// A positive balance is rounded with digits -1; a refund stays as it is.
				dTxBfrRbt = (dTxBfrRbt > 0d ? FormatHelper.Rounding(dTxBfrRbt, -1) : dTxBfrRbt);
				SaveAsFinalValue("SI_TaxWthS234", dTxBfrRbt);
				SaveAsFinalValue("SI_234Tot", dTot234);
				SaveAsFinalValue("SI_TaxSurcEc234", dTaxRlf + dTot234, false);
				//
				Print_SaTax_Pybl(dTxBfrRbt, mRepOptions.AstPdInfo.TxSa);
				// Prints self-assessment payments and returns the stored SaTax_Tot, which is then
				// subtracted.
				dSaOldStCr = Print_SaTax_Pd(dTxBfrRbt, mRepOptions.AstPdInfo.TxSa);
				dTxBfrRbt -= dSaOldStCr;
				// dTot234C is reused here to hold TDS plus advance tax plus self-assessment tax.
				dTot234C = dTdsCr + dAdvTxCr + dSaOldStCr;
				SaveAsFinalValue("SI_TotTdsAdvSa", dTot234C);
				SaveAsFinalValue("SI_TotTdsTcsAdvSa", dTot234C + dTcsCr);
				SaveAsFinalValue("SI_TxSurEd234_Reb", dTot);
				SaveAsFinalValue("SI_TaxAfSaPd", dTxBfrRbt);
				// A negative balance is saved as a refundable amount; zero or more is saved as
				// payable.
				SaveAsFinalValue("SI_FnlTax_P_R", dTxBfrRbt);
				if (dTxBfrRbt < 0d)
				{
					// A negative final balance is saved as a positive refund, e.g. -4500 is saved
					// as 4500.
					SaveAsFinalValue("SI_FnlTaxRfndbl", Math.Abs(dTxBfrRbt));
				}
				else
				{
					SaveAsFinalValue("SI_FnlTaxPybl", dTxBfrRbt);
				}
				// Restyles the last row printed by the self-assessment helpers: a plain or gap
				// total becomes a cross total, and a plain total becomes gap-and-cross.
				if ((rr[3].TotalCell == RTotals.Plain) || (rr[3].TotalCell == RTotals.GapTot))
				{
					rr[3].TotalCell = RTotals.CrossTot;
				}
				else
					if (rr[3].TotalCell == RTotals.Tot)
					{
						rr[3].TotalCell = RTotals.GapTotCrossTot;
					}
				// Snr Citz
				Snr_Women();
				// Passes the earlier-year MAT credit set off so the carried-forward credit can be
				// reduced.
				Losses_Cfd(daActgRlf[2]);
				//
				LastYrDtls();
				// The closing block prints notes, the ITR form code, preparer, allocation,
				// detailed 234C and section 112 workings, deferred annexures and enclosures, each
				// under its own option or status test.
				AnxNotes();
				//
				SaveAsFinalValue("SI_ITR2PRYNT", WhichItrForm());
				//
				if (UtilsString.HasContent(mRepOptions.AstPdInfo.PreprdBy.Drawn_On))
				{
					// Prints the preparer line only when its text has content.
					Print_PrprdBy();
				}
				if (BrileNex.ITax0910.Library.Status.IsStatusTrue(sStatus, "BPDEW"))
				{
					// Allocation among partners or beneficiaries is printed for statuses matching
					// "BPDEW".
					Print_Alloctn();
				}
				//
				if (!bSAnex && mRepOptions.SofI_Choys234Cdetail)
				{
					if (bYes_SofI_Choys234Ccalcu)
						Print_DtlWrkg234c(s234C);
				}
				// The section 112 working prints only when the option is on and Cal_112LtTax
				// reported a balance of long-term gain.
				if (mRepOptions.SofI_ChoysLt112)
				{
					if (bLtWrkdFlag)
						Print_S112Anx();
				}
				if (bSSumryAnx)
				{
					// Summary-plus-annexure style defers every annexure to a new section after the
					// statement.
					Anx_Hdr();
					OnlyAnnexures();
				}
				if (mRepOptions.SofI_ChoysEncl2Attch)
				{
					// The enclosure list starts on a new page.
					Print_Encl2Attach();
				}
			}
		}

		/// <summary>
		/// Returns an ITR form code, saved as SI_ITR2PRYNT. Codes 5, 6 and 7 come from status
		/// tests, in that order. Among the rest, stored speculation or business income gives 4,
		/// stored firm-share business income alone gives 3, and otherwise 1 or 2 depending on
		/// whether the client is an individual with only salary-like income.
		/// </summary>
		private double WhichItrForm()
		{
			// Keys looked up with a ".0" suffix; any non-zero value among them marks income beyond
			// salary.
			string[] TotNonZeroSal88B = { "MnrFnl_HpS", "MnrFnl_HpO", "MnrFnl_BP",
				"MnrFnl_SI","MnrFnl_ST","MnrFnl_OS","MnrFnl_6A" };
			//
			bool bPnsn = true;

			// bPnsn stays true only if every listed key yields zero.
			for (int idx = 0; idx < TotNonZeroSal88B.Length; idx++)
			{
				double dOrgVal = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues,TotNonZeroSal88B[idx]+".0");
				if (dOrgVal != 0.0)
				{
					bPnsn = false;
					break;
				}

			}
			double dItrPrntCode = 0.0;
			// The first test uses sStatus; the LTO and GDEW tests below use ClyOffInfo.Status.
			if (BrileNex.ITax0910.Library.Status.IsStatusTrue(sStatus, "BPAC"))
			{
				dItrPrntCode = 5d;
			}
			else if (BrileNex.ITax0910.Library.Status.IsStatusTrue(mRepOptions.ClyOffInfo.Status, "LTO"))
			{
				dItrPrntCode = 6d;
			}
			else if (BrileNex.ITax0910.Library.Status.IsStatusTrue(mRepOptions.ClyOffInfo.Status, "GDEW"))
			{
				dItrPrntCode = 7d;
			}
			else
			{
				// Presence, not amount, decides here: a stored key counts even if its value is
				// zero.
				object iTx_SI = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_SI");
				object iTx_BpSPF = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_BpSPF");
				object iTx_BP = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_BP");
				if ((iTx_SI != null) || (iTx_BP != null) || (iTx_BpSPF != null))
				{
					// e.g. FnlOrg_BP stored without FnlOrg_BpSPF gives 4; FnlOrg_BpSPF alone gives
					// 3; BpSPF with SI or BP also gives 4.
					if ((iTx_BpSPF == null) && ((iTx_SI != null) || (iTx_BP != null)))
					{
						dItrPrntCode = 4d;
					}
					else if ((iTx_BpSPF != null) && (iTx_SI == null) && (iTx_BP == null))
					{
						dItrPrntCode = 3d;
					}
					else
					{
						dItrPrntCode = 4d;
					}
				}
				else 
				{
					// No business-type income is stored; decide between codes 1 and 2.
					object iTx_Sal = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_Sal");

				 object iTx_HpS = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_HpS");
				 object iTx_HpO = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_HpO");

				 object iTx_St = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_ST");
				 object iTx_StDIndx = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_STDeemI");
				 object iTx_LTIndxGn = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_LTIndxGn");
				//
					double dSlf71_Os_Incm = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "s71_CI_Os_I");
					double dSlf71_Fmly_Os_Incm = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "Os_FmlyPnsn");
					double dOs_Intst = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "Os_IntIncm");

					// True when family pension plus interest equals the other-sources total, e.g.
					// 20000 + 15000 = 35000.
					Boolean dFOsInt = dSlf71_Fmly_Os_Incm + dOs_Intst == dSlf71_Os_Incm ? true : false;
					// True when family pension alone equals the other-sources total.
					Boolean dFInterest = dSlf71_Fmly_Os_Incm == dSlf71_Os_Incm ? true : false;
				
					double dXmptIncm = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_XmptIncm");
					double dXIInt = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "XI_TotInt");

					// True when exempt income equals total exempt interest.
					Boolean dFXIInt = dXIInt == dXmptIncm ? true : false;

					// Status must be exactly "I", with no house property, capital gains,
					// non-salary MnrFnl values or other other-sources or exempt income.
					bool dJUSTSAL = (iTx_HpS == null
						&& iTx_HpO == null
						&& iTx_St == null
						&& iTx_LTIndxGn == null
						&& iTx_StDIndx == null
						&& dFOsInt == true
						&& bPnsn == true
						&& dFXIInt == true
						&& sStatus == "I") ? true : false;

					// Code 1 needs those conditions plus stored salary, or, with no salary,
					// other-sources income made up of family pension alone.
					if ((dJUSTSAL && iTx_Sal != null) || (dJUSTSAL && iTx_Sal == null && dFInterest))
					{
						dItrPrntCode = 1d;
					}
					else
						dItrPrntCode = 2d;

				}
			}
			return dItrPrntCode;
		}

		/// <summary>
		/// Runs the section 112 working for long-term gains on rCgLt using current-year long-term
		/// loss claimed, the short-term loss, the basic exemption left and previous long-term loss
		/// claimed. Does nothing when the long-term sub-report has no elements.
		/// </summary>
		internal void Cal_112LtTax(double dBalBasic4LT)
		{
			// The user parameter value "N" sets the adjustment flag true; any other value sets it
			// false.
			bool bAdjBILG = base.mBasicOptions.UserParams["UpSi_AdjLtIL_BL"].U_Value.Equals("N");
			//
			double dCurL_Lt = (mDicCurFnlVals.ContainsKey("Clmd_CurLoss_FromLt") ? mDicCurFnlVals["Clmd_CurLoss_FromLt"].Amt : 0);
			// These locals shadow the dCurL_Lt field; a missing key reads as zero.
			double dPrvL_Lt = (mDicCurFnlVals.ContainsKey("Clmd_UL_Lt") ? mDicCurFnlVals["Clmd_UL_Lt"].Amt : 0);
			//
			double dTotSt = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "s71_Org_AllST");
			// Only a negative short-term total counts, as its absolute value, e.g. -12000 gives
			// 12000; a gain gives 0.
			double dStIndx = (dTotSt < 0d ? Math.Abs(dTotSt) : 0d);
			//

			if (this.rCgLt.Report.Elements.Count > 0)
			{
				// Runs the section 112 working on the collection that Print_Taxes and
				// Print_S112Anx read later.
				rCgLt.cgc.Cal_S112_SofI(dCurL_Lt, dStIndx, dBalBasic4LT, dPrvL_Lt, bAdjBILG);
				// Records whether a long-term gain balance remains, which gates the section 112
				// annexure.
				bLtWrkdFlag = rCgLt.cgc.bBalLtGain;
			}
		}

		/// <summary>
		/// Returns the marginal-rate code "Y", "N", "F" or "" from the status and options; "F"
		/// makes Def_Trust take over in constructContent, and the code is also passed to the tax
		/// classes.
		/// </summary>
		internal string SetMarginalVal(int iActlMrgnl)
		{
			string sMrgnl = "";
			// Stored business income, even zero, sets "Y" for "DE" statuses.
			bool bTaxDue = (TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_BP") != null);
			//
			if (BrileNex.ITax0910.Library.Status.IsStatusTrue(sStatus, "A"))
			{
				// For status "A", an actual marginal setting of 2 gives "Y" and any other value
				// "N".
				sMrgnl = (iActlMrgnl == 2 ? "Y" : "N");
			}
			else
				if (BrileNex.ITax0910.Library.Status.IsStatusTrue(sStatus, "DE"))
				{
					// Stored business income gives "Y" regardless of the beneficiary options.
					if (bTaxDue)
					{
						sMrgnl = "Y";
					}
					else if (BrileNex.ITax0910.Library.Status.IsStatusTrue(sStatus, "D"))
					{
						// Status "D" with the income-to-beneficiary option gives "F"; without it
						// the code stays empty.
						sMrgnl = (mRepOptions.SofI_ChoysIncmBnfcry ? "F" : "");
					}
					else
					{
						// Other "DE" statuses use the beneficiary-taxable option; without it the
						// code stays empty.
						sMrgnl = (mRepOptions.SofI_ChoysBnfcryTxblIncm ? "Y" : "");
					}
				}
			return sMrgnl;
		}

		/// <summary>
		/// Prints total exempt income: exempt income plus the positive parts of Bp_Spf_10_2A and
		/// exempt long-term gains, e.g. 10000 + 5000 + 0 (for a -2000 gain) = 15000. That total is
		/// then added to agricultural income and saved as XI_TotXiAgri.
		/// </summary>
		internal void Print_IncmCldmXmpt()
		{
			double dOrgXmpt = TaxUtils.Pick1StoredFnlValue(this.mRetrievedFinalValues, "FnlOrg_XmptIncm");
			double dOrgSpf = TaxUtils.Pick1StoredFnlValue(this.mRetrievedFinalValues, "Bp_Spf_10_2A");
			double dOrgXLt = TaxUtils.Pick1StoredFnlValue(this.mRetrievedFinalValues, "FnlOrg_XLT");
			double dOrgAgrI = TaxUtils.Pick1StoredFnlValue(this.mRetrievedFinalValues, "FnlOrg_AgrI");
			//
			double dXLt = TaxUtils.Pick1StoredFnlValue(this.mRetrievedFinalValues, "FnlOrg_XLT");
			//
			double dTotExemptIncm = dOrgXmpt + (dOrgSpf > 0d ? dOrgSpf : 0d) +
				(dOrgXLt > 0d ? dOrgXLt : 0d);
			//
			if (dTotExemptIncm > 0d)
			{
				// The exempt-income row is printed and saved only when the total is positive.
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
				rValues = new string[4] { "INCOME CLAIMED TO BE EXEMPT FROM INCOME-TAX", "", "", 
					FormatHelper.Num2Pic(dTotExemptIncm, 2)};
				rr = AddRowToTable(rValues, iTbl, 0, 3);
				rr[Cln.Balance].TotalCell = RTotals.GapTotCrossTot;
				rr.TextStyle = RTextStyle.Bold;

				SaveAsFinalValue("FnlTot_XmptIncm", dTotExemptIncm);
			}
			//
			dOrgAgrI += (dTotExemptIncm > 0 ? dTotExemptIncm : 0);
			// Saved even when the total is zero, in which case it is plain agricultural income.
			SaveAsFinalValue("XI_TotXiAgri", dOrgAgrI);
		}

		/// <summary>
		/// Prints the income heads in a fixed order: salary, house property, speculation loss,
		/// business, short and long-term gains, exempt long-term gains, other sources, AOP income
		/// and optionally the Sec71 schedule. Each head prints its annexure when enabled, otherwise
		/// a one-line summary.
		/// </summary>
		internal void ModuleUptoGTI()
		{
			bool bCGHdr = false;
			// Summary-plus-annexure style passes false so every Anx_ helper here prints nothing;
			// OnlyAnnexures prints them later.
			bool bAnex = !bSSumryAnx;
			//
			Anx_Sal(bAnex);
			// Summary and annexure paths are exclusive per head except in summary-plus-annexure
			// style, where summaries print here and annexures at the end.
			Smry_Sal();
			//
			Anx_Hp(bAnex);
			Smry_Hp();
			//
			Smry_BpSpecLoss();
			//
			Anx_Bp(bAnex);
			Smry_Bp();
			//
			bCGHdr = Anx_CgSt(bAnex);
			// The header flag used further down comes from Smry_CgSt and then Smry_CgLt.
			bCGHdr = Smry_CgSt();
			//
			Anx_CgLt(bAnex);
			bCGHdr = Smry_CgLt(bCGHdr);
			// Adds a capital-gains subtotal row when the long-term summary used the inner column
			// (bSubCg).
			if (bSSumryAnx || (bCGHdr && !mRepOptions.SofI_AnexStGain && !mRepOptions.SofI_AnexLtGain))
			{
				if (bSubCg)
				{
					iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
					// Subtotal key follows mbSec71Totals: the Sec71 result or the original total
					// of all gains.
					string sFldCd_80G = mbSec71Totals ? "FnlRslt_Cg" : "s71_Org_AllCG";
					double dFldCd_80G = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, sFldCd_80G);
					rValues = new string[4] { "", "", "", FormatHelper.Num2Pic(dFldCd_80G, 2, eZeroStyle.Nil)};
					rr = AddRowToTable(rValues, iTbl);
					rr[Cln.Rupees].TotalCell = RTotals.GapTot;
					// Keeps at least 8 lines together before a page break.
					rr.PageBreakUnlessMinLines = 8;
				}
			}
			// Exempt long-term gain annexure follows the long-term block even though it has no
			// summary form.
			Anx_CgLtX(bAnex);
			//
			Anx_Ifos(bAnex);
			Smry_Ifos();
			//
			Print_AopIncome();
			//
			//
			if (this.mRepOptions.SofI_AnexSch71 && !this.bSSumryAnx)
			{
				// The schedule receives the company flag, current income per schedule, final
				// income after unabsorbed loss, and whether any previous loss was claimed.
				Print_Sec71CYr(mbCoStat, this.mFndGti_71.dACurIncmSch, this.mFndGti_71.dAFnlIncm_UL, this.dTotClmdUnALoss > 0d);
			}
		}

		/// <summary>
		/// Minor-client tail: preparer line, then every annexure with its own option, ignoring the
		/// report style except for Anx_Hdr's section break.
		/// </summary>
		internal void MinorModules()
		{
			if (UtilsString.HasContent(mRepOptions.AstPdInfo.PreprdBy.Drawn_On))
			{
				Print_PrprdBy();
			}

			Anx_Hdr();
			Anx_Sal(true);
			Anx_Hp(true);
			Anx_Bp(true);
			Anx_CgSt(true);
			Anx_CgLt(true);
			Anx_CgLtX(true);
			Anx_Ifos(true);
			Anx_D6a(true);
			Anx_Tds(true);
			Anx_AdvTx(true);
			//
			if (this.mRepOptions.SofI_ChoysUaLossAnx)
			{
				Anx_UaL(true);
			}
			if (mRepOptions.SofI_ChoysDocsAttchdList)
			{
				Anx_DocsAttchdList(true);
      }
		}

		/// <summary>
		/// Section 166 trust tail; same annexure set as the minor case, without the preparer line.
		/// </summary>
		internal void DefTrustModules()
		{
			//
			Anx_Hdr();
			Anx_Sal(true);
			Anx_Hp(true);
			Anx_Bp(true);
			Anx_CgSt(true);
			Anx_CgLt(true);
			Anx_CgLtX(true);
			Anx_Ifos(true);
			Anx_D6a(true);
			Anx_Tds(true);
			Anx_AdvTx(true);
			//
			if (mRepOptions.SofI_ChoysUaLossAnx)
			{
				Anx_UaL(true);
			}

			if (mRepOptions.SofI_ChoysDocsAttchdList)
			{
				Anx_DocsAttchdList(true);
			}
    }

		/// <summary>
		/// Annex-only style body: Chapter VI-A, then TCS, TDS and advance tax all under the TDS
		/// option, then RepUaLoss and the documents list; each non-empty block ends with a '='
		/// separator.
		/// </summary>
		private void Print_BalAnex()
		{
			//
			//  09 : CHAPTER VI-A
			//
			if (mRepOptions.SofI_AnexDuc)
			{
				// Rebuilds the Chapter VI-A sub-report with printing off and copies only its
				// Chapter VI-A elements.
				RoD6a uModules = new RoD6a(mRepOptions.ClyOffInfo,
						mClientInterface.ITax.D6aRetrieve(new D6aInfo()),mMinorInfo, false);
				uModules.FnlVals = mRepOptions.FnlVals;
				//
				rDuc = new RepDuc6a(uModules);
				rDuc.DefineLogic();
				if (rDuc.iecCh6aItems.Count > 0)
				{
					report.Elements.AddRange(rDuc.iecCh6aItems);
					this.Report.AddLineSeparator('=');
				}
			}
			//
			//  10 : TDS/TCS/ADVANCE TAX
			//
			if (mRepOptions.SofI_AnexTds)
			{
				// Advance-tax items here follow the TDS annexure option rather than the
				// advance-tax option.
				RoTds uModules = new RoTds(this.mRepOptions.ClyOffInfo,
					this.mRepOptions.AstPdInfo, false);
				rTds = new RepTds(uModules);
				rTds.DefineLogic();
				if (rTds.iecTcsItems.Count > 0)
				{
					report.Elements.AddRange(rTds.iecTcsItems);
					this.Report.AddLineSeparator('=');
				}
				if (rTds.iecTdsItems.Count > 0)
				{
					report.Elements.AddRange(rTds.iecTdsItems);
					this.Report.AddLineSeparator('=');
				}
				if (rTds.iecAdvTxItems.Count > 0)
				{
					report.Elements.AddRange(rTds.iecAdvTxItems);
					this.Report.AddLineSeparator('=');
				}
			}
			//
			//
			if (mRepOptions.SofI_ChoysUaLossAnx)
			{
				Anx_UaL(true);
			}
			//
			if (mRepOptions.SofI_ChoysDocsAttchdList)
			{
				Anx_DocsAttchdList(true);
			}
		}

		/// <summary>
		/// Prints gross total (or loss) in the balance column; when previous losses were claimed
		/// and the original figure is shown, it adds a set-off row and the calculated figure.
		/// </summary>
		private void Print_GtiIncmLoss(double dGTI, double dGtiCalAmt)
		{
			/** P R I N T  G T I */
			iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
			// e.g. -40000 gives "TOTAL LOSS"; zero or more gives "TOTAL INCOME".
			string sDesc = "TOTAL " + (dGTI >= 0d ? "INCOME" : "LOSS");
			// "GROSS " is dropped only when a previous loss was claimed and original totals are
			// shown, because the line then precedes the set-off.
			sDesc = (dTotClmdUnALoss > 0d && !mbSec71Totals ? "" : "GROSS ") + sDesc;
			rValues = new string[4] { sDesc, "", "",
				FormatHelper.Num2Pic(dGTI, 2, eZeroStyle.Nil)};
			rr = AddRowToTable(rValues, iTbl);
			rr[Cln.Balance].TotalCell = RTotals.Plain;
			rr.TextStyle = RTextStyle.Bold;
			// dGTI here is the original figure, so the next two rows show the claimed loss and the
			// calculated gross total after it.
			if (dTotClmdUnALoss > 0d && !mbSec71Totals)
			{
				sDesc = "Less : Previous Year Losses set off";
				rValues = new string[4] { sDesc, "", "",
				FormatHelper.Num2Pic(dTotClmdUnALoss, 2, eZeroStyle.Nil)};
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				//
				rValues = new string[4] { "", "", "",
				FormatHelper.Num2Pic(dGtiCalAmt, 2, eZeroStyle.Nil)};
				rr = AddRowToTable(rValues, iTbl);
				rr[Cln.Balance].TotalCell = RTotals.Plain;
			}
		}

		/// <summary>
		/// Prints stored AOP income as its own bold row when positive; the figure itself is added
		/// to gross total in constructContent.
		/// </summary>
		private void Print_AopIncome()
		{
			double dAopInc = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_AOP");
			if (dAopInc > 0d)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
				rValues = new string[4] { "AOP Income", "", "",
				FormatHelper.Num2Pic(dAopInc, 2, eZeroStyle.Nil)};
				rr = AddRowToTable(rValues, iTbl);
				rr.TextStyle = RTextStyle.Bold;
			}
		}

		/// <summary>
		/// Prints 234 interest rows: 234A with its working, 234B with each working line, then 234C
		/// per section number when enabled, and the combined total in the balance column.
		/// </summary>
		internal void Print_S234(BrileNex.ITax0910.Library.Sec234A s234A,
			BrileNex.ITax0910.Library.Sec234B s234B, BrileNex.ITax0910.Library.Sec234C s234C, double dS234, bool b234CYes)
		{
			string sSec = "";
			int iRw = 0, iCnt = 0, iLoopIdx = 0;
			iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
			//
			rValues = new string[4] { "Add  :- Interest U/s 234", "", "", "" };
			// Heading row with a dashed underline; amounts follow in columns 2 and 3.
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.LineOnly, '-');
			if (s234A.d234Aamt > 0d)
			{
				rValues = new string[4] { "U/s 234 A", "", FormatHelper.Num2Pic(s234A.d234Aamt, 1), "" };
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				//
				rValues = new string[4] { s234A.s234Awrkg, "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 3);
				rr[0].Para.SetIndent(RIndent.Tabs_1, 2);
			}
			if (s234B.d234Bamt > 0d)
			{
				rValues = new string[4] { "U/s 234 B", "", FormatHelper.Num2Pic(s234B.d234Bamt, 1), "" };
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				// Each 234B working line is printed indented under the amount.
				for (iLoopIdx = 0; iLoopIdx < s234B.al234Bwrkg.Count; iLoopIdx++)
				{
					rValues = new string[4] { s234B.al234Bwrkg[iLoopIdx].ToString(), "", "", "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr[0].Para.SetIndent(RIndent.Tabs_1, 2);
				}
			}
			if (b234CYes)
			{
				// Counts sections with positive 234C interest.
				for (iLoopIdx = 0; iLoopIdx < s234C.d234cAmt.Length; iLoopIdx++)
				{
					iCnt += (s234C.d234cAmt[iLoopIdx] > 0d ? 1 : 0);
				}
				// With two or more positive sections, each amount goes in column 1 and a subtotal
				// in column 2; with one, its amount goes straight to column 2.
				iRw = (iCnt > 1 ? 1 : 2);
				for (iLoopIdx = 0; iLoopIdx < s234C.d234cAmt.Length; iLoopIdx++)
				{
					//
					if (s234C.d234cAmt[iLoopIdx] <= 0d) continue;
					// Section label is 1-based: slot 0 prints as "234 C(1)".
					sSec = "U/s 234 C(" + (iLoopIdx + 1) + ")";
					//
					rValues = new string[4] { sSec, "", "", "" };
					// Amount placed in the column chosen above.
					rValues[iRw] = FormatHelper.Num2Pic(s234C.d234cAmt[iLoopIdx], 1);
					rr = AddRowToTable(rValues, iTbl);
					//
					rValues = new string[4] { s234C.s234cWrkg[iLoopIdx], "", "", "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr[0].Para.SetIndent(RIndent.Tabs_1, 2);
				}
				// Subtotal only when more than one section contributed.
				if (iCnt > 1)
				{
					rValues = new string[4] { "", "", 
					FormatHelper.Num2Pic(s234C.d234CTot, 1), "" };
					rr = AddRowToTable(rValues, iTbl);
					rr[1].TotalCell = RTotals.GapTot;
				}
			}
			// The combined 234 total in the last column, with a gap total on column 2 above it.
			rValues = new string[4] { "", "", "", FormatHelper.Num2Pic(dS234, 2) };
			rr = AddRowToTable(rValues, iTbl);
			rr[2].TotalCell = RTotals.GapTot;
		}

		/// <summary>
		/// Prints the detailed 234C working one line per entry, indenting every line that does not
		/// start with "Qrtr"; prints nothing when there are no entries.
		/// </summary>
		internal void Print_DtlWrkg234c(BrileNex.ITax0910.Library.Sec234C s234C)
		{
			iTable iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				new int[1] { 0 }, new abstraction.reporting.RHAlignment[1] { abstraction.reporting.RHAlignment.Lft });
			if (s234C.alWrkg.Count > 0)
			{
				//
				rValues = new string[1] { "Detailed Working for 234-C" };
				rr = AddRowToTable(rValues, iTbl);
				rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.LineOnly, '-');
				//
				for (int idx = 0; idx < s234C.alWrkg.Count; idx++)
				{
					string sPrnt = s234C.alWrkg[idx].ToString();
					rValues = new string[1] { sPrnt };
					rr = AddRowToTable(rValues, iTbl);
					// Lines that begin a quarter stay flush left; the rest are indented under
					// them.
					if (!sPrnt.StartsWith("Qrtr"))
					{
            rr[0].Para.Texts[0].SetIndent(RIndent.Tabs_1, 3);
					}
				}
			}
		}

		/// <summary>
		/// Deferred annexures for summary-plus-annexure style, in statement order; every helper
		/// gets true, so only each annex option decides.
		/// </summary>
		private void OnlyAnnexures()
		{
			Anx_Sal(true);
			Anx_Hp(true);
			Anx_Bp(true);
			Anx_CgSt(true);
			Anx_CgLt(true);
			Anx_CgLtX(true);
			Anx_Ifos(true);
			//
			if (this.mRepOptions.SofI_AnexSch71)
			{
				// Sec71 schedule is repeated here because ModuleUptoGTI skipped it for this style.
				Print_Sec71CYr(mbCoStat, this.mFndGti_71.dACurIncmSch, this.mFndGti_71.dAFnlIncm_UL, this.dTotClmdUnALoss > 0d);
			}
			//
			Anx_D6a(true);
			Anx_Tds(true);
			Anx_AdvTx(true);
			//
			//
			if (this.mRepOptions.SofI_ChoysUaLossAnx)
			{
				Anx_UaL(true);
			}
			//
			if (mRepOptions.SofI_ChoysDocsAttchdList)
			{
				Anx_DocsAttchdList(true);
			}
    }

		/// <summary>
		/// For summary-plus-annexure style only, starts a new section with the annexure header and
		/// takes its page number from the header's first cell.
		/// </summary>
		private void Anx_Hdr()
		{
			// If Summ+Anx print this Anx header
			if (bSSumryAnx)
			{
				// Header content is filled into the section break's new header by
				// ConstructSectionAnxHeader.
				iSectionBreak sBrk = report.AddSectionBreak();
				ConstructSectionAnxHeader(mRepOptions.ClientAllData, sBrk.NewHeader);
				// Page number comes from the first cell of the first header row.
				sBrk.NewPgNo = sBrk.NewHeader[0][0];
			}
		}

		/// <summary>
		/// Builds the salary sub-report and copies it in when the salary annex option and bCompul
		/// are both true.
		/// </summary>
		private void Anx_Sal(bool bCompul)
		{
			if (mRepOptions.SofI_AnexSal && bCompul)
			{
				RoSalary uRoSal = new RoSalary(mRepOptions.ClyOffInfo,
						mClientInterface.ITax.SalaryRetrieve(new SalaryInfo()), false);
				rSal = new RepSalary(uRoSal);
				rSal.DefineLogic();
				// Loss rows are appended into the sub-report's page before AddAnxModule copies it,
				// so they appear at the end of the salary annexure.
				Losses_Sal(rSal.Report);
				AddAnxModule(rSal, 8);
			}
		}

		/// <summary>
		/// Summary line when the annexure is off or the style is summary-plus-annexure, and only if
		/// salary was stored.
		/// </summary>
		private void Smry_Sal()
		{
			if ((!mRepOptions.SofI_AnexSal || bSSumryAnx) && mRetrievedFinalValues.ContainsKey("FnlOrg_Sal"))
			{
				// Sec71 calculated salary, or original salary when mbSec71Totals is off.
				string sCalCd = mbSec71Totals ? "FnlCal71_Sal" : "FnlOrg_Sal";
				AddSmryModule("SALARY", sCalCd, Cln.Balance, false, 0d, 0d);
			}
		}

		/// <summary>
		/// Appends current-year house-property and other-sources losses set off against salary,
		/// each followed by a blank row, when any salary set-off exists.
		/// </summary>
		private void Losses_Sal(iPage curPg)
		{
			double dSlst = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_CurLoss_FromSal");
			double dSHld = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromSal_CurLoss_Hp");
			double dSOs = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromSal_CurLoss_Os");
			// The whole block depends on the total, but each row prints only when its own part is
			// positive.
			if (dSlst > 0d)
			{
				iTbl = ConstructDefinedTable(curPg, Report.TblDefaultWidth,
					iKSz, lrc);
				if (dSHld > 0d)
				{
					rValues = new string[4] { "** Cur.Yr. HP Loss Adjusted from Salary", "", FormatHelper.Num2Pic(dSHld, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					// Blank spacer row with one cell per column.
					rr = AddRowToTable(iTbl, iKSz.Length);
				}
				if (dSOs > 0d)
				{
					rValues = new string[4] { "** Cur.Yr. OS Loss Adjusted from Salary", "", FormatHelper.Num2Pic(dSOs, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr = AddRowToTable(iTbl, iKSz.Length);
				}
			}
		}

		/// <summary>
		/// Builds both property sub-reports. When only one has content its loss rows go into that
		/// page; when both do, Totals_Hp prints a combined total and the loss rows after it.
		/// </summary>
		private void Anx_Hp(bool bCompul)
		{
			int iActlCtr = 0;

			if (mRepOptions.SofI_AnexHp && bCompul)
			{
				RoHp uRoHp = new RoHp(mRepOptions.ClyOffInfo,
					eModules.HpSop, mClientInterface.ITax.HpSop_Retrieve(new HpInfo(1)), mMinorInfo, false);
				rHpS = new RepHp(uRoHp);
				rHpS.DefineLogic();
				uRoHp = new RoHp(mRepOptions.ClyOffInfo,
					eModules.HpOhp, mClientInterface.ITax.HpOhp_Retrieve(new HpInfo(1)), mMinorInfo, false);
				rHpO = new RepHp(uRoHp);
				rHpO.DefineLogic();
				// Nothing is added when both sub-reports are empty.
				if ((rHpS.Report.Elements.Count > 0) || (rHpO.Report.Elements.Count > 0))
				{
					iTaxRLogic iLogic = null;
					if (rHpS.Report.Elements.Count > 0)
					{
						iLogic = rHpS;
						iActlCtr++;
					}
					if (rHpO.Report.Elements.Count > 0)
					{
						iLogic = rHpO;
						iActlCtr++;
					}
					// Exactly one non-empty report: iLogic is that report.
					if (iActlCtr == 1)
					{
						Losses_Hp(iLogic.Report);
					}
					if (rHpS.Report.Elements.Count > 0)
					{
						AddAnxModule(rHpS, 8);
					}
					if (rHpO.Report.Elements.Count > 0)
					{
						AddAnxModule(rHpO, 8);
					}
					// Totals_Hp returns immediately for a count of 1.
					Totals_Hp(iActlCtr);
				}
			}
		}

		/// <summary>
		/// Summary line when the annexure is off or the style is summary-plus-annexure, and either
		/// property kind was stored.
		/// </summary>
		private void Smry_Hp()
		{
			if (!mRepOptions.SofI_AnexHp || bSSumryAnx)
			{
				bool bShdPrnt = (mRetrievedFinalValues.ContainsKey("FnlOrg_HpS") ||
							mRetrievedFinalValues.ContainsKey("FnlOrg_HpO"));
				if (bShdPrnt)
				{
					// Previous house-property loss claimed is passed as the last argument.
					double dPrvLossApplcbl = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_Hp");
					string sCalCd = mbSec71Totals ? "FnlRslt_Hp" : "s71_Org_AllHP";
					AddSmryModule("HOUSE PROPERTY", sCalCd, Cln.Balance, false, 0d, dPrvLossApplcbl);
				}
			}
		}

		/// <summary>
		/// Appends house-property loss rows: current business and other-sources losses set off
		/// here, and previous house-property and depreciation losses claimed. Runs only when a
		/// current or previous house-property set-off is positive, and ends with a blank row.
		/// </summary>
		private void Losses_Hp(iPage curPg)
		{
			double dHLst = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_CurLoss_FromHp");
			double dHBnp = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromHp_CurLoss_Bp");
			double dHOs = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromHp_CurLoss_Os");
			//
			double dPHHld = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_Hp");
			// Previous-year rows split the claimed total by source.
			double dPHLst = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromHp_PrvLoss_Hp");
			double dPHDpr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromHp_PrvLoss_Dpr");
			//
			if (dHLst > 0d || dPHHld > 0d)
			{
				// Show Current & Old Loss Adjustments
				iTbl = ConstructDefinedTable(curPg, Report.TblDefaultWidth,
					iKSz, lrc);
				if (dHBnp > 0d)
				{
					rValues = new string[4] { "** Cur.Yr. BP Loss Adjusted from HP", "", FormatHelper.Num2Pic(dHBnp, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dHOs > 0d)
				{
					rValues = new string[4] { "** Cur.Yr. OS Loss Adjusted from HP", "", FormatHelper.Num2Pic(dHOs, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dPHLst > 0d)
				{
					rValues = new string[4] { "** Prv.Yr. HP Loss Adjusted from HP", "", FormatHelper.Num2Pic(dPHLst, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dPHDpr > 0d)
				{
					rValues = new string[4] { "** Prv.Yr. Dpr.Loss Adjusted from HP", "", FormatHelper.Num2Pic(dPHDpr, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				//
				rr = AddRowToTable(iTbl, iKSz.Length);
			}
		}

		/// <summary>
		/// Prints a combined house-property total when both kinds have content; a count of 1
		/// returns at once.
		/// </summary>
		private void Totals_Hp(int iAnxCtr)
		{
			// With one report the loss rows were already put into that report's page by Anx_Hp.
			if (iAnxCtr == 1) return;
			object dTot_HpS = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_HpS");
			object dTot_HpO = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_HpO");
			double dTotHp = 0d;
			if (dTot_HpS != null || dTot_HpO != null)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
				if (dTot_HpS != null)
				{
					// Stored values are cast straight to double, so they must be boxed doubles.
					double dAmt = (double)dTot_HpS;
					rValues = new string[4] { "Self Occupied Property", "", FormatHelper.Num2Pic(dAmt, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr.TextStyle = RTextStyle.Bold;
					dTotHp += dAmt;
				}
				if (dTot_HpO != null)
				{
					double dAmt = (double)dTot_HpO;
					rValues = new string[4] { "Other House Property", "", FormatHelper.Num2Pic(dAmt, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr.TextStyle = RTextStyle.Bold;
					dTotHp += dAmt;
				}
				rValues = new string[4] { "INCOME UNDER THE HEAD HOUSE PROPERTY", "", "",
					FormatHelper.Num2Pic(dTotHp, 2)};
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				rr[Cln.Rupees].TotalCell = RTotals.GapTot;
				rr.TextStyle = RTextStyle.Bold;
				// Losses Considered Here
				Losses_Hp(Report);
				// Annexure styles close the block with a '=' line.
				if (bSAnex || bSSumryAnx)
				{
					iLineSeparator iSepr = Report.AddLineSeparator('=');
				}
			}
		}

		/// <summary>
		/// Builds the speculation, firm-share, BpPI and business sub-reports, copies the non-empty
		/// ones, and places loss rows either inside the single counted report or after the combined
		/// total.
		/// </summary>
		private void Anx_Bp(bool bCompul)
		{
			int iActlCtr;
			// Sets the current business loss from the Sec71 result even when the annexure is off.
			dCurL_Bp = Get_BpTot_Sch71();
			if (mRepOptions.SofI_AnexBp && bCompul)
			{
				RoSpecI uSpecI = new RoSpecI(mRepOptions.ClyOffInfo, false,
					eModules.SpecI, mClientInterface.ITax.SpecIncmRetrieve(1), mMinorInfo, 1);
				rBpSpec = new RepSpecI(uSpecI);
				rBpSpec.DefineLogic();
				//
				RoSpf uSpf = new RoSpf(mRepOptions.ClyOffInfo, mClientInterface.ITax.SpfRetrieve(new SpfInfo(eModules.BpSpf.ToString())),
							mMinorInfo, false);
				rBpSpf = new RepBpSpf(uSpf);
				rBpSpf.DefineLogic();
				//
				RoBpPi uRoBpPi = new RoBpPi(mRepOptions.ClyOffInfo,
					mClientInterface.ITax.PiRetrieve(new PiInfo()), false);
				rBpPi = new RepBpPrsmIncm(uRoBpPi);
				rBpPi.DefineLogic();

				RoBp uBp = new RoBp(mRepOptions.ClyOffInfo,
						mClientInterface.ITax.BpRetrieve(new BpInfo()), mMinorInfo, false);
				uBp.FnlVals = mRepOptions.FnlVals;
				rBp = new RepBp(uBp);
				rBp.DefineLogic();
				iActlCtr = 0;
				// The block runs if any of the four sub-reports has content.
				if (rBpSpec.Report.Elements.Count > 0 || rBpSpf.Report.Elements.Count > 0 ||
							    rBpPi.Report.Elements.Count > 0 || rBp.Report.Elements.Count > 0)
				{
					iTaxRLogic iLogic = null;
					if (rBpSpec.Report.Elements.Count > 0)
					{
						iLogic = rBpSpec;
						iActlCtr++;
					}
					if (rBpSpf.Report.Elements.Count > 0)
					{
						iLogic = rBpSpf;
						iActlCtr++;
					}
					// rBpPi can become iLogic but does not add to iActlCtr.
					if (rBpPi.Report.Elements.Count > 0)
					{
						iLogic = rBpPi;
					}
					if (rBp.Report.Elements.Count > 0)
					{
						iLogic = rBp;
						iActlCtr++;
					}
					// One counted report: its page receives the loss rows.
					if (iActlCtr == 1)
					{
						Losses_Bp(iLogic.Report);
					}
					if (rBpSpec.Report.Elements.Count > 0)
					{
						AddAnxModule(rBpSpec, 8);
					}
					if (rBpSpf.Report.Elements.Count > 0)
					{
						AddAnxModule(rBpSpf, 8);
					}
					if (rBpPi.Report.Elements.Count > 0)
					{
						AddAnxModule(rBpPi, 8);
					}
					if (rBp.Report.Elements.Count > 0)
					{
						AddAnxModule(rBp, 8);
					}
					// Totals_Bp returns immediately when the count is 1.
					Totals_Bp(iActlCtr);
				}
			}
		}

		/// <summary>
		/// Returns the absolute value of a negative Sec71 business result and 0 otherwise, e.g.
		/// -25000 gives 25000; both branches compute the same value.
		/// </summary>
		private double Get_BpTot_Sch71()
		{
			double dCurLossBpOther = 0d;
			double dBpOth = TaxUtils.Pick1StoredFnlValue(this.mDicCurFnlVals, "FnlRslt_Bp");
			//
			if (mRepOptions.ClientAllData.ClyReturn.Cfd_CurLoss_Bp == (int)eFileCls.YN.Yes && dBpOth < 0d)
			{
				dCurLossBpOther = Math.Abs(dBpOth);
			}
			else
			{
				dCurLossBpOther = (dBpOth < 0d ? Math.Abs(dBpOth) : 0d);
			}
			return dCurLossBpOther;
		}

		/// <summary>
		/// Summary line when the annexure is off or the style is summary-plus-annexure, and any of
		/// the four business kinds was stored.
		/// </summary>
		private void Smry_Bp()
		{
			dCurL_Bp = Get_BpTot_Sch71();
			if (!mRepOptions.SofI_AnexBp || bSSumryAnx)
			{
				// Stored speculation, firm-share, BpPI or business income each count.
				bool bShdPrnt = mRetrievedFinalValues.ContainsKey("FnlOrg_BP") ||
						mRetrievedFinalValues.ContainsKey("FnlOrg_BpSPF") ||
						mRetrievedFinalValues.ContainsKey("FnlOrg_BpPI") ||
						mRetrievedFinalValues.ContainsKey("FnlOrg_SI");
				if (bShdPrnt)
				{
					double dPrvLossApplcbl = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromBp_PrvLoss_Tot");
					string sCalCd = mbSec71Totals ? "FnlRslt_Bp" : "s71_Org_AllBP";
					AddSmryModule("BUSINESS & PROFESSION", sCalCd, Cln.Balance, false, 0d, dPrvLossApplcbl);
				}
			}
		}

		/// <summary>
		/// Appends business loss rows: current house-property and other-sources losses set off
		/// here, previous business, depreciation, 35(4) and speculation losses claimed, then a
		/// blank row.
		/// </summary>
		private void Losses_Bp(iPage lastBp)
		{
			double dBLusCrd = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_CurLoss_FromBp");
			double dBHldOfst = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromBp_CurLoss_Hp");
			double dBOsOfst = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromBp_CurLoss_Os");
			double dOldBLsUL = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromBp_PrvLoss_Tot");
			double dLastYrBpMatched = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromBp_PrvLoss_Bp");
			double dLastYrDprMatched = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromBp_PrvLoss_Dpr");
			double dLastYr35_4Matched = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromBp_PrvLoss_35_4");
			double dAdjOldSpecBpLs = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_SpecI");
			//
			if (dBLusCrd > 0d || dOldBLsUL > 0d || dAdjOldSpecBpLs > 0d)
			{
				iTbl = ConstructDefinedTable(lastBp, Report.TblDefaultWidth,
					iKSz, lrc);
				if (dBHldOfst > 0d)
				{
					rValues = new string[4] { "** Cur.Yr. HP Loss Adjusted under this Head", "", FormatHelper.Num2Pic(dBHldOfst, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dBOsOfst > 0d)
				{
					rValues = new string[4] { "** Cur.Yr. OS Loss Adjusted under this Head", "", FormatHelper.Num2Pic(dBOsOfst, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dLastYrBpMatched > 0d)
				{
					rValues = new string[4] { "** Prv.Yr. BP Loss Adjusted under this Head", "", FormatHelper.Num2Pic(dLastYrBpMatched, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dLastYrDprMatched > 0d)
				{
					rValues = new string[4] { "** Prv.Yr. Dpr.Loss Adjusted under this Head", "", FormatHelper.Num2Pic(dLastYrDprMatched, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dLastYr35_4Matched > 0d)
				{
					rValues = new string[4] { "** Prv.Yr.35(4) Loss Adjusted under this Head", "", FormatHelper.Num2Pic(dLastYr35_4Matched, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				//
				if (dAdjOldSpecBpLs > 0d)
				{
					rValues = new string[4] { "** Prv.Yr. Spec.Loss Adjusted under this Head", "", FormatHelper.Num2Pic(dAdjOldSpecBpLs, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				rr = AddRowToTable(iTbl, iKSz.Length);
			}
		}

		/// <summary>
		/// Prints a combined business total from speculation income less previous speculation loss,
		/// firm share, and business income less Bp_SpfAutoPick. e.g. 20000 - 5000 + 30000 + (100000
		/// - 30000) = 115000.
		/// </summary>
		private void Totals_Bp(int iAnxCtr)
		{
			if (iAnxCtr == 1) return;
			object dSpcI = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_SI");
			object dSpf = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_BpSPF");
			object dURF = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_BpURF");
			object dPi = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_BpPI");
			object dBp_Ot = TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_BP");
			double dSLsOlf = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_SpecI");
			double dBp_Spf = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Bp_SpfAutoPick");
			// Running total for the "INCOME UNDER THE HEAD" line.
			double dTotBp = 0d;
			if (dSpcI != null || dSpf != null || dBp_Ot != null)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
				if (dSpcI != null)
				{
					double dAmt = (double)dSpcI;
					rValues = new string[4] { "Speculation Income", "", FormatHelper.Num2Pic(dAmt, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr.TextStyle = RTextStyle.Bold;

					// A speculation loss is shown but adds zero to the total.
					dTotBp += (dAmt > 0d ? dAmt : 0d);
					if (dSLsOlf > 0d)
					{
						rValues = new string[4] { "Prvs.Year Speculation Loss", "", FormatHelper.Num2Pic(-dSLsOlf, 1), "" };
						rr = AddRowToTable(rValues, iTbl, 0, 2);
						// Previous speculation loss claimed is printed negative and subtracted.
						dTotBp -= dSLsOlf;
					}
				}
				if (dSpf != null)
				{
					double dAmt = (double)dSpf;
					rValues = new string[4] { "Share Profit Of Firms included in B&P", "", FormatHelper.Num2Pic(dAmt, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr.TextStyle = RTextStyle.Bold;
					// Firm share is added to the running total.
					dTotBp += dAmt;
				}
				if (dBp_Ot != null)
				{
					// Business income is added and the auto-picked firm share is taken back out.
					double dAmt = (double)dBp_Ot;
					rValues = new string[4] { "Business / Profession Income", "", FormatHelper.Num2Pic(dAmt, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr.TextStyle = RTextStyle.Bold;
					//
					dTotBp += dAmt;
					//
					dTotBp -= dBp_Spf;
				}
				rValues = new string[4] { "INCOME UNDER THE HEAD BUSNESS & PROFESSION", "", "", 
					FormatHelper.Num2Pic(dTotBp, 2)};
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				rr[Cln.Rupees].TotalCell = RTotals.GapTot;
				rr[Cln.Balance].TotalCell = RTotals.GapTotCrossTot;
				rr.TextStyle = RTextStyle.Bold;
				// Losses Considered Here
				Losses_Bp(report);
				if (bSAnex || bSSumryAnx)
				{
					iLineSeparator iSepr = this.Report.AddLineSeparator('=');
				}
			}
		}

		/// <summary>
		/// Prints a speculation loss in the rupees column when the current figure is negative and
		/// the business annexure is not being printed.
		/// </summary>
		private void Smry_BpSpecLoss()
		{
			double dLossSI = TaxUtils.Pick1StoredFnlValue(this.mDicCurFnlVals, "FnlOrg_SI");

			if (!mRepOptions.SofI_AnexBp || bSSumryAnx)
			{
				if (dLossSI < 0)
				{
					AddSmryModule("SPECULATION LOSS", dLossSI, Cln.Rupees, false);
				}
			}
		}

		/// <summary>
		/// Builds the short-term and deemed-income sub-reports. It returns true when either has
		/// content, which tells later code a capital-gains heading has been covered. It also sets
		/// dCurL_St from the Sec71 short-term result.
		/// </summary>
		private bool Anx_CgSt(bool bCompul)
		{
			bool bCGHdr = false;
			double dCurLossST = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "FnlRslt_St");
			// e.g. -8000 gives a current short-term loss of 8000; a gain gives 0.
			dCurL_St = (dCurLossST < 0d ? Math.Abs(dCurLossST) : 0d);

			if (mRepOptions.SofI_AnexStGain && bCompul)
			{
				RoCGain uRCgSt = new RoCGain(mRepOptions.ClyOffInfo, false,
					eModules.CapitalGainLzdInPrnt_ST, mClientInterface.ITax.CgRetrieve(1), mMinorInfo, 1);
				uRCgSt.FnlVals = mRepOptions.FnlVals;
				rCgSt = new RepCgSt(uRCgSt);
				rCgSt.DefineLogic();
				//
				RoDeemIncm uRoCgDI = new RoDeemIncm(mRepOptions.ClyOffInfo,
					mClientInterface.ITax.CgDiRetrieve(), false);
				rCgDI = new RepDeemIncm(uRoCgDI);
				rCgDI.DefineLogic();
				//
				if (rCgSt.Report.Elements.Count > 0 || rCgDI.Report.Elements.Count > 0)
				{
					bCGHdr = true;
					if (rCgSt.Report.Elements.Count > 0)
					{
						Losses_St(rCgSt.Report);
						AddAnxModule(rCgSt, 5);
					}
					if (rCgDI.Report.Elements.Count > 0)
					{
						// Loss rows go into the short-term page even when only the deemed-income
						// report has content.
						if (rCgSt.Report.Elements.Count == 0)
						{
							Losses_St(rCgSt.Report);
						}
						AddAnxModule(rCgDI, 5);
					}
				}
			}
			return bCGHdr;
		}

		/// <summary>
		/// Summary line for short-term gains; prints the capital-gains heading first when the
		/// long-term annexure is off.
		/// </summary>
		private bool Smry_CgSt()
		{
			bool bCGHdr = false;
			double dCurLossST = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "FnlRslt_St");
			dCurL_St = (dCurLossST < 0d ? Math.Abs(dCurLossST) : 0d);
			bool bShdPrntCGOption = (TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_ST") != null);
			bool bShdPrntCGDmdIncm = (TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_STDeemI") != null);
			bool bShdPrntCGIndx = (TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_LTIndxGn") != null);
			//
			if (!mRepOptions.SofI_AnexStGain || bSSumryAnx)
			{
				// Needs stored short-term or deemed short-term income, and never prints in
				// annex-only style.
				if ((bShdPrntCGOption || bShdPrntCGDmdIncm) && !bSAnex)
				{
					if (!mRepOptions.SofI_AnexLtGain)
					{
						bCGHdr = Print_CgHdg();
					}
					//
					int iDigits = bShdPrntCGIndx ? 2 : 3;
					// Column 2 when long-term indexed gain is also stored, so a subtotal follows;
					// otherwise column 3.
					string sFldCd_ST = mbSec71Totals ? "FnlCal71_ST" : "s71_Org_StDmdIncm";
					AddSmryModule("SHORT TERM CAPITAL GAINS", sFldCd_ST, iDigits, false, 0d, 0d);
				}
			}
			return bCGHdr;
		}

		/// <summary>
		/// Appends short-term loss rows, with a blank row before and after, when current or
		/// previous set-offs against short-term gains are positive.
		/// </summary>
		private void Losses_St(iPage curPg)
		{
			double dSRes = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_CurLoss_FromSt");
			double dSHr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromSt_CurLoss_Hp");
			double dSBp = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromSt_CurLoss_Bp");
			double dSOs = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromSt_CurLoss_Os");
			double dSPrvLoss = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromSt_PrvLoss_Tot");
			double dSPrvSt = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromSt_PrvLoss_St");
			double dSPrvDpr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromSt_PrvLoss_Dpr");
			//
			if (dSRes + dSPrvLoss > 0d)
			{
				iTbl = ConstructDefinedTable(curPg, Report.TblDefaultWidth,
				iKSz, lrc);
				// Leading blank row separates these rows from the sub-report body.
				rr = AddRowToTable(iTbl, iKSz.Length);
				//
				if (dSHr > 0d)
				{
					rValues = new string[4] { "** Cur.Yr. HP Loss Adjusted from S-Term", "", FormatHelper.Num2Pic(dSHr, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dSBp > 0d)
				{
					rValues = new string[4] { "** Cur.Yr. BP Loss Adjusted from S-Term", "", FormatHelper.Num2Pic(dSBp, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dSOs > 0d)
				{
					rValues = new string[4] { "** Cur.Yr. OS Loss Adjusted from S-Term", "", FormatHelper.Num2Pic(dSOs, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dSPrvSt > 0d)
				{
					rValues = new string[4] { "** Prv.Yr. ST Loss Adjusted from S-Term", "", FormatHelper.Num2Pic(dSPrvSt, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);

				}
				if (dSPrvDpr > 0d)
				{
					rValues = new string[4] { "** Prv.Yr. Dpr.Loss Adjusted from S-Term", "", FormatHelper.Num2Pic(dSPrvDpr, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}

				rr = AddRowToTable(iTbl, iKSz.Length);
			}
		}

		/// <summary>
		/// Prints the bold underlined "CAPITAL GAINS" heading in a one-column table, then resets
		/// the table to the four standard columns for the rows that follow.
		/// </summary>
		private bool Print_CgHdg()
		{
			iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				new int[1] { 0 }, new abstraction.reporting.RHAlignment[1] { abstraction.reporting.RHAlignment.Lft });
			rValues = new string[1] { "CAPITAL GAINS" };
			rr = AddRowToTable(rValues, iTbl);
			rr.TextStyle = RTextStyle.Bold;
			rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.LineOnly, '-');
			// Later rows in this table use the four-column layout.
			iTbl.ConstructColumns(iKSz, lrc);
			return true;
		}

		/// <summary>
		/// Sets the current long-term loss from the original indexed-gain total and always builds
		/// rCgLt; only copies it in when the long-term option, bCompul and content allow.
		/// </summary>
		private void Anx_CgLt(bool bCompul)
		{
			double dLt_Indx_Tot = TaxUtils.Pick1StoredFnlValue(this.mRetrievedFinalValues, "FnlOrg_LTIndxGn");
			this.dCurL_Lt = (dLt_Indx_Tot < 0.0 ? Math.Abs(dLt_Indx_Tot) : 0.0);
			// Built whenever this runs; the tax calculation reads its gains collection.
			RoCGain uRCgSt = new RoCGain(this.mRepOptions.ClyOffInfo, false, eModules.CgLzdLt, this.mClientInterface.ITax.CgRetrieve(1), this.mMinorInfo, 1);
			// User parameters are copied into the sub-report options before DefineLogic.
			uRCgSt.UserParams.AddRange(this.mBasicOptions.UserParams);
			this.rCgLt = new RepCgLt(uRCgSt);
			this.rCgLt.DefineLogic();
			// Loss rows are appended to the long-term page before it is copied.
			if (this.mRepOptions.SofI_AnexLtGain && bCompul && this.rCgLt.Report.Elements.Count > 0)
			{
				this.Losses_Lt(this.rCgLt.Report);
				this.AddAnxModule(this.rCgLt, 6);
			}
		}

		/// <summary>
		/// Builds the exempt long-term gain sub-report and copies it when the long-term option and
		/// bCompul allow and its options report data.
		/// </summary>
		private void Anx_CgLtX(bool bCompul)
		{
			double dLt_Indx_Tot = TaxUtils.Pick1StoredFnlValue(this.mRetrievedFinalValues, "FnlOrg_XLT");
			RoCGain uRCgSt = new RoCGain(this.mRepOptions.ClyOffInfo, false, eModules.CgLzdLt_Xi, this.mClientInterface.ITax.CgRetrieve(1), this.mMinorInfo, 1);
			this.rCgLtXi = new RepCgXi(uRCgSt);
			this.rCgLtXi.DefineLogic();
			// Uses the options' HasData, not the element count.
			if (this.mRepOptions.SofI_AnexLtGain && bCompul && uRCgSt.HasData)
			{
				this.AddAnxModule(this.rCgLtXi, 6);
			}
		}

		/// <summary>
		/// Summary line for long-term indexed gains; sets bSubCg when the amount sits in column 2,
		/// so ModuleUptoGTI adds a subtotal.
		/// </summary>
		private bool Smry_CgLt(bool bCGHdr)
		{
			double dLt_Indx_Tot = TaxUtils.Pick1StoredFnlValue(this.mRetrievedFinalValues, "FnlOrg_LTIndxGn");
			bool bShdPrntCGOption = (TaxUtils.PickIfStoredFnlValue(this.mRetrievedFinalValues, "FnlOrg_ST") != null);
			bool bShdPrntCGDmdIncm = (TaxUtils.PickIfStoredFnlValue(this.mRetrievedFinalValues, "FnlOrg_STDeemI") != null);
			bool bShdPrntCGIndx = (TaxUtils.PickIfStoredFnlValue(this.mRetrievedFinalValues, "FnlOrg_LTIndxGn") != null);
			this.dCurL_Lt = (dLt_Indx_Tot < 0.0 ? Math.Abs(dLt_Indx_Tot) : 0.0);
			// Needs stored indexed gain and not annex-only style.
			if ((!this.mRepOptions.SofI_AnexLtGain || this.bSSumryAnx) && bShdPrntCGIndx && !this.bSAnex)
			{
				if (!bCGHdr && !this.mRepOptions.SofI_AnexStGain)
				{
					bCGHdr = this.Print_CgHdg();
				}
				// Column 2 when short-term or deemed income also printed, or when the long-term
				// figure is a loss; otherwise column 3.
				int iDigits = (bShdPrntCGOption || bShdPrntCGDmdIncm) ? 2 : 3;
				if (dLt_Indx_Tot < 0.0)
				{
					iDigits = 2;
				}
				// The inner column means a subtotal row is still owed.
				this.bSubCg = (iDigits == 2);
				string sCalCd = mbSec71Totals ? "FnlRslt_Lt" : "FnlOrg_LTIndxGn";
				this.AddSmryModule("LONG TERM CAPITAL GAINS", sCalCd, iDigits, false, 0.0, 0.0);
			}
			return bCGHdr;
		}

		/// <summary>
		/// Appends long-term loss rows: current house-property, business, other-sources and
		/// short-term losses set off here, and previous long-term, short-term and depreciation
		/// losses claimed.
		/// </summary>
		private void Losses_Lt(iPage curPg)
		{
			double dAdjUl_Cur_Lt = TaxUtils.Pick1StoredFnlValue(this.mDicCurFnlVals, "Clmd_CurLoss_FromLt");
			double dAdjUl_Cur_Hr = TaxUtils.Pick1StoredFnlValue(this.mDicCurFnlVals, "Clmd_FromLt_CurLoss_Hp");
			double dAdjUl_Cur_Bp = TaxUtils.Pick1StoredFnlValue(this.mDicCurFnlVals, "Clmd_FromLt_CurLoss_Bp");
			double dAdjUl_Cur_Os = TaxUtils.Pick1StoredFnlValue(this.mDicCurFnlVals, "Clmd_FromLt_CurLoss_Os");
			double dAdjUl_Cur_St = TaxUtils.Pick1StoredFnlValue(this.mDicCurFnlVals, "Clmd_FromLt_CurLoss_St");
			// Current-year set-offs summed to decide whether the block prints.
			double dAdjUl_Cur_Tot = ((dAdjUl_Cur_Hr + dAdjUl_Cur_Bp) + dAdjUl_Cur_Os) + dAdjUl_Cur_St;
			double dAdjUl_Prev_Tot = TaxUtils.Pick1StoredFnlValue(this.mDicCurFnlVals, "Clmd_FromLt_PrvLoss_Tot");
			double dAdjUl_Prev_Lt = TaxUtils.Pick1StoredFnlValue(this.mDicCurFnlVals, "Clmd_FromLt_PrvLoss_Lt");
			double dAdjUl_Prev_St = TaxUtils.Pick1StoredFnlValue(this.mDicCurFnlVals, "Clmd_FromLt_PrvLoss_St");
			double dAdjUl_Prev_Dpr = TaxUtils.Pick1StoredFnlValue(this.mDicCurFnlVals, "Clmd_FromLt_PrvLoss_Dpr");
			if ((dAdjUl_Cur_Lt + dAdjUl_Prev_Tot) + dAdjUl_Cur_Tot > 0.0)
			{
				// Leading blank row.
				this.iTbl = ConstructDefinedTable(curPg, Report.TblDefaultWidth, this.iKSz, this.lrc);
				this.rr = this.AddRowToTable(this.iTbl, this.iKSz.Length);
				if (dAdjUl_Cur_Hr > 0.0)
				{
					this.rValues = new string[] { "** Cur.Yr. HP Loss Adjusted from L-Term", "", FormatHelper.Num2Pic(dAdjUl_Cur_Hr, 1), "" };
					this.rr = this.AddRowToTable(this.rValues, this.iTbl, 0, 2);
				}
				if (dAdjUl_Cur_Bp > 0.0)
				{
					this.rValues = new string[] { "** Cur.Yr. BP Loss Adjusted from L-Term", "", FormatHelper.Num2Pic(dAdjUl_Cur_Bp, 1), "" };
					this.rr = this.AddRowToTable(this.rValues, this.iTbl, 0, 2);
				}
				if (dAdjUl_Cur_Os > 0.0)
				{
					this.rValues = new string[] { "** Cur.Yr. OS Loss Adjusted from L-Term", "", FormatHelper.Num2Pic(dAdjUl_Cur_Os, 1), "" };
					this.rr = this.AddRowToTable(this.rValues, this.iTbl, 0, 2);
				}
				if (dAdjUl_Cur_St > 0.0)
				{
					this.rValues = new string[] { "** Cur.Yr. ST Loss Adjusted from L-Term", "", FormatHelper.Num2Pic(dAdjUl_Cur_St, 1), "" };
					this.rr = this.AddRowToTable(this.rValues, this.iTbl, 0, 2);
				}
				if (dAdjUl_Prev_Lt > 0.0)
				{
					this.rValues = new string[] { "** Prv.Yr. LT Loss Adjusted from L-Term", "", FormatHelper.Num2Pic(dAdjUl_Prev_Lt, 1), "" };
					this.rr = this.AddRowToTable(this.rValues, this.iTbl, 0, 2);
				}
				if (dAdjUl_Prev_St > 0.0)
				{
					this.rValues = new string[] { "** Prv.Yr. ST Loss Adjusted from L-Term", "", FormatHelper.Num2Pic(dAdjUl_Prev_St, 1), "" };
					this.rr = this.AddRowToTable(this.rValues, this.iTbl, 0, 2);
				}
				if (dAdjUl_Prev_Dpr > 0.0)
				{
					this.rValues = new string[] { "** Prv.Yr. Dpr.Loss Adjusted from L-Term", "", FormatHelper.Num2Pic(dAdjUl_Prev_Dpr, 1), "" };
					this.rr = this.AddRowToTable(this.rValues, this.iTbl, 0, 2);
				}
				this.rr = this.AddRowToTable(this.iTbl, this.iKSz.Length);
			}
		}

		/// <summary>
		/// Builds other-sources, section 11 and exempt-income sub-reports. Other-sources loss rows
		/// are appended before the copies; certificate items are added separately under their own
		/// option.
		/// </summary>
		private void Anx_Ifos(bool bCompul)
		{
			//
			if (this.mRepOptions.SofI_AnexIfos && bCompul)
			{
				RoIfos uModules = new RoIfos(this.mRepOptions.ClyOffInfo,
					this.mClientInterface.ITax.IfosRetrieve(),this.mMinorInfo, false);
				this.rIfos = new RepIfos(uModules);
				this.rIfos.DefineLogic();
				// Certificate items are removed from the main body here and appended separately
				// under SofI_ChoysNscAnx.
				this.rIfos.RemoveNSCItems();
				//
				Losses_Os(this.rIfos.Report);
				//
				RoXmpt11 uModulesX = new RoXmpt11(this.mRepOptions.ClyOffInfo,
					this.mClientInterface.ITax.Xmpt11Retrieve(new Xmpt11Info()), false);
				this.rXCt11 = new RepXmpt11(uModulesX);
				this.rXCt11.DefineLogic();
				//
				RoXmptIncm uModulesX1 = new RoXmptIncm(this.mRepOptions.ClyOffInfo,
					this.mClientInterface.ITax.XmptIncmRetrieve(new XmptIncmInfo()), false);
				uModulesX1.FnlVals = this.mRepOptions.FnlVals;
				this.rXmptIncm = new RepXmptIncm(uModulesX1);
				this.rXmptIncm.DefineLogic();
				//
				if ((rIfos.Report.Elements.Count > 0) || (rIfos.iecNscItems.Count > 0) ||
					(rXCt11.Report.Elements.Count > 0) ||
					(this.rXmptIncm.Report.Elements.Count > 0))
				{
					//
					if (rIfos.Report.Elements.Count > 0)
					{
						AddAnxModule(rIfos, 10);
					}
					// Certificate items get a '=' line in annexure styles.
					if (mRepOptions.SofI_ChoysNscAnx && (rIfos.iecNscItems.Count > 0))
					{
						report.Elements.AddRange(rIfos.iecNscItems);
						if (bSAnex || bSSumryAnx)
						{
							iLineSeparator iLnSr = Report.AddLineSeparator('=');
						}
					}
					if (rXCt11.Report.Elements.Count > 0)
					{
						AddAnxModule(rXCt11, 8);
					}
					if (rXmptIncm.Report.Elements.Count > 0)
					{
						AddAnxModule(rXmptIncm, 8);
					}
				}
			}
		}

		/// <summary>
		/// Summary lines for other sources, then section 11 deemed income added and exempt income
		/// deducted, each only when stored.
		/// </summary>
		private void Smry_Ifos()
		{
			if (!mRepOptions.SofI_AnexIfos || bSSumryAnx)
			{
				bool bIfos = mRetrievedFinalValues.ContainsKey("FnlOrg_OS");
				if (bIfos)
				{
					double dOs = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_Os");
					string sCalCd = mbSec71Totals ? "FnlRslt_Os" : "FnlOrg_OS";
					AddSmryModule("INCOME FROM OTHER SOURCES", sCalCd, Cln.Balance, false, 0d, dOs);
				}
				// Deemed and exempt section 11 lines print whenever their keys are stored.
				bool bDmdI11 = (TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_Xmpt11_DmdI") != null);
				if (bDmdI11)
				{
					AddSmryModule("Add :- DEEMED INCOME U/s 11", "FnlOrg_Xmpt11_DmdI", Cln.Balance, false, 0d, 0d);
				}
				bool bXmptI11 = (TaxUtils.PickIfStoredFnlValue(mRetrievedFinalValues, "FnlOrg_Xmpt11_CT") != null);
				if (bXmptI11)
				{
					AddSmryModule("Less :- INCOME EXEMPTED U/s 11", "FnlOrg_Xmpt11_CT", Cln.Balance, false, 0d, 0d);
				}
			}
		}

		/// <summary>
		/// Appends other-sources loss rows and a blank row when current set-off, previous
		/// other-sources loss or previous depreciation claimed is positive.
		/// </summary>
		private void Losses_Os(iPage curPg)
		{
			double dOs_Cur = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_CurLoss_FromOs");
			double dOs_Cur_Hr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromOs_CurLoss_Hp");
			double dOs_Cur_Bp = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromOs_CurLoss_Bp");
			//
			double dOs_Prv = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_Os");
			double dOs_Pr1_Os = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromOs_PrvLoss_Os");
			double dOs_Pr1_Dpr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_FromOs_PrvLoss_Dpr");
			//
			if (dOs_Cur > 0d || dOs_Prv > 0d || dOs_Pr1_Dpr > 0d)
			{
				iTbl = ConstructDefinedTable(curPg, Report.TblDefaultWidth,
					iKSz, lrc);
				if (dOs_Cur_Hr > 0d)
				{
					rValues = new string[4] { "** Cur.Yr. HP Loss Adjusted under this Head", "", FormatHelper.Num2Pic(dOs_Cur_Hr, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dOs_Cur_Bp > 0d)
				{
					rValues = new string[4] { "** Cur.Yr. BP Loss Adjusted under this Head", "", FormatHelper.Num2Pic(dOs_Cur_Bp, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dOs_Pr1_Os > 0d)
				{
					rValues = new string[4] { "** Prv.Yr. OS Loss Adjusted under this Head", "", FormatHelper.Num2Pic(dOs_Pr1_Os, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				if (dOs_Pr1_Dpr > 0d)
				{
					rValues = new string[4] { "** Prv.Yr. Dprctn. Adjusted under this Head", "", FormatHelper.Num2Pic(dOs_Pr1_Dpr, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				rr = AddRowToTable(iTbl, iKSz.Length);
			}
		}

		/// <summary>
		/// Chapter VI-A annexure: copies only the chapter items, followed by a '=' line.
		/// </summary>
		private void Anx_D6a(bool bCompul)
		{
			if (mRepOptions.SofI_AnexDuc && bCompul)
			{
				RoD6a uModules = new RoD6a(mRepOptions.ClyOffInfo,
						mClientInterface.ITax.D6aRetrieve(new D6aInfo()), mMinorInfo, false);
				uModules.FnlVals = mRepOptions.FnlVals;
				rDuc = new RepDuc6a(uModules);
				rDuc.DefineLogic();
				if (rDuc.iecCh6aItems.Count > 0)
				{
					report.Elements.AddRange(rDuc.iecCh6aItems);
					this.Report.AddLineSeparator('=');
				}
			}
		}

		/// <summary>
		/// TCS then TDS items; advance tax is printed by Anx_AdvTx under its own option.
		/// </summary>
		private void Anx_Tds(bool bCompul)
		{
			if (mRepOptions.SofI_AnexTds && bCompul)
			{
				RoTds uModules = new RoTds(this.mRepOptions.ClyOffInfo,
					this.mRepOptions.AstPdInfo, false);
				rTds = new RepTds(uModules);
				rTds.DefineLogic();
				if (rTds.iecTcsItems.Count > 0)
				{
					report.Elements.AddRange(rTds.iecTcsItems);
					this.Report.AddLineSeparator('=');
				}
				if (rTds.iecTdsItems.Count > 0)
				{
					report.Elements.AddRange(rTds.iecTdsItems);
					this.Report.AddLineSeparator('=');
				}
			}
		}

		/// <summary>
		/// Prints the TDS summary with a subtotal of dCurFnl less TDS; see AddSmryModule for the
		/// arithmetic.
		/// </summary>
		private void Smry_Tds(bool bSubTot, double dCurFnl)
		{
			//
			if (!mRepOptions.SofI_AnexTds || bSSumryAnx)
			{
				AddSmryModule("Less :- Tax Deducted at Source", "FnlOrg_Tds", Cln.Balance, bSubTot, dCurFnl, 0d);
			}
		}

		/// <summary>
		/// Same as Smry_Tds for TCS, under the TDS annex option.
		/// </summary>
		private void Smry_Tcs(bool bSubTot, double dCurFnl)
		{
			if (!mRepOptions.SofI_AnexTds || this.bSSumryAnx)
			{
				AddSmryModule("Less :- Tax Collected at Source", "FnlOrg_Tcs", Cln.Balance, bSubTot, dCurFnl, 0d);
			}
		}

		/// <summary>
		/// Rebuilds the TDS sub-report to copy only the advance-tax items.
		/// </summary>
		private void Anx_AdvTx(bool bCompul)
		{
			if (mRepOptions.SofI_AnexAdvTx && bCompul)
			{
				RoTds uModules = new RoTds(this.mRepOptions.ClyOffInfo,
					this.mRepOptions.AstPdInfo, false);
				rTds = new RepTds(uModules);
				rTds.DefineLogic();
				if (rTds.iecAdvTxItems.Count > 0)
				{
					report.Elements.AddRange(rTds.iecAdvTxItems);
					this.Report.AddLineSeparator('=');
				}
			}
		}

		/// <summary>
		/// Summary line for advance tax with a subtotal of the balance after it.
		/// </summary>
		private void Smry_AdvTx(bool bSubTot, double dCurFnl)
		{
			if (!mRepOptions.SofI_AnexAdvTx || bSSumryAnx)
			{
				AddSmryModule("Less :- Advance Tax Paid", "FnlOrg_AdvTx", Cln.Balance, bSubTot, dCurFnl, 0d);
			}
		}

		/// <summary>
		/// Adds the RepUaLoss sub-report built in the constructor; no rebuild happens here.
		/// </summary>
		private void Anx_UaL(bool bCompul)
		{
			if (mRepOptions.SofI_ChoysUaLossAnx && bCompul)
			{
				AddAnxModule(rUaL, 7);
			}
		}

		/// <summary>
		/// Prints the documents-attached note under a centred heading when the note has content.
		/// </summary>
		private void Anx_DocsAttchdList(bool bCompul)
		{
			string sAnxNote = mRepOptions.DocsInfo.AnxNoteDoc.Anx_Note;
			if (UtilsString.HasContent(sAnxNote) && bCompul)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
						iKSz, lrc);
				rValues = new string[4] { "DOCUMENTS ATTACHED LIST", "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 4);
				rr[0].HAlign = abstraction.reporting.RHAlignment.Ctr;
				// ATTACHED DOCUMENTS
				rValues = new string[4] { sAnxNote, "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 4);
				iLineSeparator iSepr = this.Report.AddLineSeparator('=');
			}
		}

		private void AddAnxModule(iTaxRLogic log, int iMinLines)
		{
			if (log.Report.Elements.Count > 0)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
				// Annexure styles keep the sub-report's own title formatting.
				if (!bSAnex && !bSSumryAnx)
				{
					log.Report.Title.HAlign = abstraction.reporting.RHAlignment.Lft;
					log.Report.Title.Texts[0].SetIndent(RIndent.Tabs_1, 1);
					log.Report.Title.Texts[0].SetUnderlineProperties(RUnderlineStyle.LineOnly, '~');
				}
				//
				log.Report.Title.Width = report.Width;
				// Title is widened to this report's width and kept with at least iMinLines lines.
				log.Report.Title.PageBreakUnlessMinLines = iMinLines;
				report.Elements.Add(log.Report.Title);
				report.Elements.AddRange(log.Report.Elements);
				//
				if (bSAnex || bSSumryAnx)
				{
					iLineSeparator iSepr = Report.AddLineSeparator('=');
				}
			}
		}

		/// <summary>
		/// Prints a head's current final value in column iKol with an "As per Annexure" line. With
		/// bSubTot it also prints the running figure less that value, e.g. 50000 - 12000 = 38000.
		/// Prints nothing when the key is not stored or the style is annex-only.
		/// </summary>
		private void AddSmryModule(string sAnxHdg, string sFnlValCd, int iKol, bool bSubTot, double dCurFnl, double dPrvYrLoss)
		{
			object objFnlVal = TaxUtils.PickIfStoredFnlValue(this.mDicCurFnlVals, sFnlValCd);
			double dValue = 0.0;
			// A missing key prints nothing, unlike Pick1StoredFnlValue.
			if ((objFnlVal != null) && !bSAnex)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
				dValue = (double)objFnlVal;
				rValues = new string[4] { sAnxHdg, "", "", "" };
				// iKol picks the column, so callers choose between inner and balance columns.
				rValues[iKol] = FormatHelper.Num2Pic(dValue, 2, eZeroStyle.Nil);
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				rr.TextStyle = RTextStyle.Bold;
				//
				rValues = new string[4] { "( As per Annexure )", "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				rr[0].Para.Texts[0].SetIndent(RIndent.Tabs_1, 3);
				//
				if (bSubTot)
				{
					// Marks the annexure-note row for a gap total before the subtotal line.
					rr[3].TotalCell = RTotals.GapTot;
					rValues = new string[4] { "", "", "",
					FormatHelper.Num2Pic(dCurFnl-dValue, 2)};
					rr = AddRowToTable(rValues, iTbl);
				}
			}
		}

		/// <summary>
		/// Same layout for a value already in hand, with no subtotal.
		/// </summary>
		private void AddSmryModule(string sAnxHdg, double pVal, int iKol, bool bSubTot)
		{
			if (!bSAnex)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
				double dValue = pVal;
				rValues = new string[4] { sAnxHdg, "", "", "" };
				rValues[iKol] = FormatHelper.Num2Pic(dValue, 2, eZeroStyle.Nil);
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				rr.TextStyle = RTextStyle.Bold;
				//
				rValues = new string[4] { "( As per Annexure )", "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				rr[0].Para.Texts[0].SetIndent(RIndent.Tabs_1, 3);
			}
		}

		/// <summary>
		/// Prints agricultural income and the total for rate purposes when MyTaxes reports a
		/// non-zero figure, and returns that figure for the caller to add.
		/// </summary>
		private double Print_AgrIncm(BrileNex.ITax0910.Library.MyTaxes MyTax, double dCurFnl)
		{
			//
			double dRtn = MyTax.dAgrIncm;
			//
			if (dRtn != 0d)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
				rValues = new string[4] { "AGRICULTURAL INCOME", "", "", FormatHelper.Num2Pic(dRtn, 2)};
				rr = AddRowToTable(rValues, iTbl);
				rValues = new string[4] { "Total Income for Rate purpose", "", "", 
					FormatHelper.Num2Pic(dRtn+dCurFnl, 2)};
				rr = AddRowToTable(rValues, iTbl);
				rr[Cln.Balance].TotalCell = RTotals.CrossTot;
			}
			return dRtn;
		}

		/// <summary>
		/// Prints the agricultural-relief working and returns relief = min(rebate from AgrIRebate,
		/// current tax, tax on balance income), e.g. min(8000, 20000, 15000) = 8000. It also saves
		/// that relief as FnlCal_AgrI.
		/// </summary>
		private double CalPrn_RlfAgrIncm(double dAgrI, double dIncm4Rate, double dCurRs, string sStat,
			string sMrgnl, double pTaxOnBalIncm)
		{
			double dRtn = 0d;
			//
			iTable iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
			//
			AgrIRebate _agrReb = new AgrIRebate(dAgrI, dIncm4Rate, sStat, mDicParamSlabs, sMrgnl, mRepOptions.ClientAllData);
			rValues = new string[4] { "Less :- Relief for Agricultural Income", "", "", "" };
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			rValues = new string[4] { "a. Amount of 1st Slab Rs/=", "", FormatHelper.Num2Pic(_agrReb.dSlabAgrI, 1), "" };
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			rValues = new string[4] { "b. Add :- Agricultural Income", "", FormatHelper.Num2Pic(dAgrI, 1), "" };
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			rValues = new string[4] { "", "", FormatHelper.Num2Pic(_agrReb.dAgrTot, 1), "" };
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			rr[2].TotalCell = RTotals.Plain;
			// Relief can never exceed tax payable or tax on balance income.
			dRtn = Math.Min(_agrReb.dAgrReb, dCurRs);
			dRtn = Math.Min(dRtn, pTaxOnBalIncm);
			//
			int iCln = pTaxOnBalIncm > 0d ? 3 : Cln.Rupees;
			// Amount goes in column 3 when tax on balance income is positive, otherwise in the
			// rupees column.
			rValues = new string[4] { "Allowable Relief Amount ....", "", "", "" };
			rValues[iCln] = FormatHelper.Num2Pic(dRtn, 2);
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			// With no tax on balance income an extra "to the extent available" row prints in
			// column 3.
			if (pTaxOnBalIncm == 0d)
			{
				dRtn = Math.Min(dRtn, pTaxOnBalIncm);
				rValues = new string[4] { "To the extent available", "", "", FormatHelper.Num2Pic(dRtn, 2) };
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				rr[0].Para.Texts[0].SetIndent(RIndent.Tabs_1, 3);
			}
			// Balance after relief, e.g. 20000 - 8000 = 12000.
			rValues = new string[4] { "", "", "", FormatHelper.Num2Pic(dCurRs - dRtn, 2)};
			rr = AddRowToTable(rValues, iTbl);
			rr[Cln.Balance].TotalCell = RTotals.Plain;
			SaveAsFinalValue("FnlCal_AgrI", dRtn);
			return dRtn;
		}

		/// <summary>
		/// Computes relief on the AOP share as tax × AOP income ÷ total income, e.g. 60000 × 100000
		/// ÷ 400000 = 15000, and prints it with the balance. Returns 0 without printing when tax or
		/// income is not positive.
		/// </summary>
		private double CalPrn_RlfAopIncm(double dAopI, double dOrgTotTax, double dGti, double dCurRs)
		{
			iTable iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth, iKSz, lrc);

			double dRlfAop = 0d;
			if (dOrgTotTax > 0.0 && dGti > 0.0)
			{
				// Proportional share; the returned relief is not floored or capped here.
				dRlfAop = (dOrgTotTax * dAopI) / dGti;
				SaveAsFinalValue("SI_AopRlf", dRlfAop);
				rValues = new string[4] { "Less :- Relief on SHARE from AOP U/s 86", "", "", FormatHelper.Num2Pic(dRlfAop, 2) };
				rr = AddRowToTable(rValues, iTbl, 0, 3);

				double tmp = dCurRs - dRlfAop;
				// Only the printed balance is floored at zero.
				tmp = (tmp < 0.0 ? 0.0 : tmp);
				rValues = new string[4] { "(Tax Payable x AOP Income) / Total Income", "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 3);
				rr[0].Para.Texts[0].SetIndent(RIndent.Tabs_1, 5);
				rValues = new string[4] { "", "", "", FormatHelper.Num2Pic(tmp, 2, eZeroStyle.Nil) };
				rr = AddRowToTable(rValues, iTbl, 0, 3);
				rr[Cln.Balance].TotalCell = RTotals.Plain;
			}

			return dRlfAop;
		}

		/// <summary>
		/// Prints surcharge with its one or two heading lines and the tax including it, only when
		/// surcharge is positive.
		/// </summary>
		private void Print_SurCharge(BrileNex.ITax0910.Library.SurChargeCal sc, double dCurFnlAmt)
		{
			iTable iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
			//
			if (sc.dSurChrg > 0.0)
			{
				rValues = new string[4] { sc.sAxHd1, "", "",
				FormatHelper.Num2Pic(sc.dSurChrg, 2)};
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				if (UtilsString.HasContent(sc.sAxHd2))
				{
					rValues = new string[4] { sc.sAxHd2, "", "", "" };
					rr = AddRowToTable(rValues, iTbl, 0, 3);
				}
				rValues = new string[4] { "", "", "",
				FormatHelper.Num2Pic(dCurFnlAmt+sc.dSurChrg, 2)};
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				rr[Cln.Balance].TotalCell = RTotals.Plain;
			}
		}

		/// <summary>
		/// Prints Chapter VI-A deductions and returns the amount allowed. The claim is first capped
		/// by net income from GiveNetIncome, floored at zero, then by current income; e.g. claim
		/// 150000, net 120000, income 100000 gives 100000. A loss allows nothing, and the result is
		/// saved as FnlCal_D6A.
		/// </summary>
		private double Cal_ActlDuc6A(double pdOrg6A, double pdCurFnl, bool bPrynt)
		{
			// 
			double dActlRlfVIA = 0d;
			// Net income is built from retrieved values and FindGTI_71's per-head final income.
			BrileNex.ITax0910.Library.GiveNetIncome netI = new BrileNex.ITax0910.Library.GiveNetIncome(mRetrievedFinalValues, mFndGti_71.dAFnlHdIncm);
			// Uses the net income figure that GiveNetIncome exposes as dNetIwoLtWthStN.
			double dChVINetIncome = netI.dNetIwoLtWthStN;
			//
			dChVINetIncome = dChVINetIncome < 0d ? 0d : dChVINetIncome;
			//
			string sCutAmt = "";
			double dCutDdctn = 0d;
			//
			double dAppl80G = Math.Min(pdOrg6A, dChVINetIncome);
			//
			if (dAppl80G > 0)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
				rValues = new string[4] { "" +
					"Less :- Deductions under Chapter VI-A", "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				// Capped case: the claim exceeds current income.
				if (dAppl80G > pdCurFnl)
				{
					rValues = new string[4] { "(As per Chapter VI-A Annexure)", "", "", "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr[0].Para.Texts[0].SetIndent(RIndent.Tabs_1, 3);
          // A current loss allows no deduction; the row states the unclaimed amount.
          if (pdCurFnl < 0)
          {
            sCutAmt = "UnClaimed Deductions Rs." + dAppl80G + "/= because of Loss";
          }
          else
          {
            sCutAmt = "To the Extent available Rs." + dAppl80G + "/=";
            dCutDdctn = pdCurFnl;
          }
					rValues = new string[4] { sCutAmt, "", "", FormatHelper.Num2Pic(dCutDdctn, 2) };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				else
				{
					// Full deduction; its amount is written into the heading row.
					dCutDdctn = dAppl80G;
					rr[3].SetText(FormatHelper.Num2Pic(dCutDdctn, 2));
					rValues = new string[4] { "(As per Chapter VI-A Annexure)", "", "", "" };
					rr = AddRowToTable(rValues, iTbl, 0, 3);
					rr[0].Para.Texts[0].SetIndent(RIndent.Tabs_1, 3);
					// Notes "to the extent available" when net income for the cap differs from
					// current income.
					if (pdCurFnl != dChVINetIncome)
					{
						rValues = new string[4] { "(To the extent available)", "", "", "" };
						rr = AddRowToTable(rValues, iTbl, 0, 3);
						rr[0].Para.Texts[0].SetIndent(RIndent.Tabs_1, 3);
					}
				}
				rValues = new string[4] { "", "", "", 
					FormatHelper.Num2Pic(pdCurFnl-dCutDdctn, 2)};
				rr = AddRowToTable(rValues, iTbl);
				rr[Cln.Balance].TotalCell = RTotals.Plain;
				//
				if (!bPrynt)
				{
					// The table stays in the report but is marked not to print.
					iTbl.Print = false;
				}
			}
			// Saved even when nothing was allowed, as zero.
			SaveAsFinalValue("FnlCal_D6A", dCutDdctn, false);
			dActlRlfVIA = dCutDdctn;
			//
			return dActlRlfVIA;
		}

		/// <summary>
		/// Prints section 89 relief and returns the amount allowed, capped by tax on balance income
		/// plus surcharge and cess and by current tax. e.g. claim 20000 with cap 50000 and current
		/// tax 30000 allows 20000; claim 60000 allows min(50000, 30000) = 30000.
		/// </summary>
		private double Cal_ActlRlf89(double dCurFnl, double dOrg89, double dOrg88,
			double dTaxOI, double dReb88BC, double dTaxLt, double dSurChrg, double dEduCss)
		{
			string sCutAmt = "";
			double dCutDdctn = dOrg89;
			double dAppl90 = dTaxOI;
			// Cap computed from dTaxOI before any adjustment below.
			double dApply89 = dAppl90 + dSurChrg + dEduCss;
			//
			double dCldm = 0d;
			// The adjustment changes dAppl90 only, which is not read afterwards.
			if (dOrg88 == 0d && dReb88BC > 0d && dTaxLt > 0d)
			{
				dCldm = dReb88BC - dTaxLt;
				dCldm = (dCldm > 0d ? dCldm : 0d);
				dAppl90 = dAppl90 - dCldm;
				dAppl90 = (dAppl90 < 0d ? 0d : dAppl90);
			}

			iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
			rValues = new string[4] { "" +
				"Less :- Relief U/s 89", "", "", "" };
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			// The claim exceeds the cap; a non-positive current tax allows nothing.
			if (dOrg89 > dApply89)// Sec90+CalcTx+SrChrg+Educ)
			{
				if (dCurFnl > 0)
				{
					dCutDdctn = Math.Min(dApply89, dCurFnl);
				}
				else
				{
					dCutDdctn = 0d;
				}
				sCutAmt = "To the extent available Rs." + dOrg89 + "/=";
				rValues = new string[4] { sCutAmt, "", "", FormatHelper.Num2Pic(dCutDdctn, 2) };
				rr = AddRowToTable(rValues, iTbl, 0, 2);
			}
			else
			{
				// Within the cap but above current tax: relief is current tax floored at zero.
				if (dOrg89 > dCurFnl)
				{
					dCutDdctn = (dCurFnl > 0d ? dCurFnl : 0d);
					sCutAmt = "To the extent available Rs." + dOrg89 + "/=";
					rValues = new string[4] { sCutAmt, "", "", 
						FormatHelper.Num2Pic(dCutDdctn, 2)};
					rr = AddRowToTable(rValues, iTbl, 0, 2);
				}
				else
				{
					// Full relief goes into the heading row's amount cell.
					rr[3].SetText(FormatHelper.Num2Pic(dCutDdctn, 2));
				}
			}
			rValues = new string[4] { "", "", "",
				FormatHelper.Num2Pic(dCurFnl-dCutDdctn, 2)};
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			rr[Cln.Balance].TotalCell = RTotals.Plain;
			//
			return dCutDdctn;
		}

		/// <summary>
		/// Prints section 90 relief and returns the claim, or current tax floored at zero when the
		/// claim is larger, e.g. claim 10000 with tax 6000 allows 6000.
		/// </summary>
		private double Cal_ActlRlf90(double dCurFnl, double dOrg90)
		{
			string sCutAmt = "";
			double dCutDdctn = dOrg90;
			//
			iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
			rValues = new string[4] { "" +
				"Less :- Relief U/s 90", "", "", "" };
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			// A claim above current tax is reduced to the tax still left, and never below zero.
			if (dOrg90 > dCurFnl)
			{
				dCutDdctn = (dCurFnl > 0d ? dCurFnl : 0d);
				sCutAmt = "To the extent available Rs." + dOrg90 + "/=";
				rValues = new string[4] { sCutAmt, "", "", 
					FormatHelper.Num2Pic(dCutDdctn, 2)};
				rr = AddRowToTable(rValues, iTbl, 0, 2);
			}
			else
			{
				rr[3].SetText(FormatHelper.Num2Pic(dCutDdctn, 2));
			}
			rValues = new string[4] { "", "", "",
				FormatHelper.Num2Pic(dCurFnl-dCutDdctn, 2)};
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			rr[Cln.Balance].TotalCell = RTotals.Plain;
			//
			return dCutDdctn;
		}

		/// <summary>
		/// Sets off earlier-year MAT credit and returns it. Runs only when mbCoStat, stored credit
		/// and current tax are all positive, and caps the credit at normal tax minus book-profit
		/// tax; e.g. credit 40000, normal 150000, book 120000 allows 30000.
		/// </summary>
		private double MatCrAdjustmt(string sStatus, double dBukProfitShr, double dTaxAmt4MatCr, double dCurFnl)
		{
			double dMatCr = 0.0;
			double dPrvClmd_Mat = TaxUtils.Pick1StoredFnlValue(this.mRetrievedFinalValues, "UL_FnlOrg_Mat");
			// Otherwise returns 0 and prints nothing.
			if (this.mbCoStat && dPrvClmd_Mat > 0 && dCurFnl > 0)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
				rValues = new string[4] { "" +
				"Less :- Tax Cr.set off for prvs.Ass.Years", "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 2);

				dMatCr = dPrvClmd_Mat;
				// Headroom available for credit set-off this year.
				double dDrff = dTaxAmt4MatCr - dBukProfitShr;
				if (dMatCr > dDrff)
				{
					dMatCr = dDrff;
					rr[2].SetText(FormatHelper.Num2Pic(dPrvClmd_Mat, 1));
					rValues = new string[4] { "To the extent available", "", "", "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr[0].Para.SetIndent(RIndent.Tabs_1, 3);
					rValues = new string[4] { "( " + dTaxAmt4MatCr + " - " + dBukProfitShr + " )", "", "", "" };
					rr = AddRowToTable(rValues, iTbl, 0, 3);
					rr[0].Para.SetIndent(RIndent.Tabs_1, 5);
				}
				// Allowed credit goes in column 3 of the last row, whichever branch ran.
				rr[3].SetText(FormatHelper.Num2Pic(dMatCr, 2));
				dDrff = dCurFnl - dMatCr;
				rValues = new string[4] { "", "", "", 
				FormatHelper.Num2Pic(dDrff, 2)};
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				rr[Cln.Balance].TotalCell = RTotals.Plain;
			}
			return dMatCr;
		}

		/// <summary>
		/// Returns education cess and secondary cess on dCurFnl using the year-keyed rates from the
		/// slab table; both are zero for non-positive tax. When pPrint is true it also prints the
		/// rows and saves SI_EduCss, SI_ShEduCss and SI_TotEduCs.
		/// </summary>
		private double[] Cal_EduCess(double dCurFnl, bool pPrint)
		{
			double eduCss = 0.0;
			double shrEduCss = 0.0;
			if (dCurFnl > 0.0)
			{
				// Slab keys are the year concatenated with the code.
				string s1 = 2009 + "EduCss_Pc1";
				string s2 = 2009 + "SEduCss_Pc1";
				double dEduCss = this.mDicParamSlabs[s1].DblValue;
				double dSEduCss = this.mDicParamSlabs[s2].DblValue;
				// e.g. with rates 2 and 1 on 100000, cess is 2000 and 1000, each rounded with zero
				// digits.
				eduCss = FormatHelper.Rounding((dEduCss * dCurFnl) / 100, 0);
				shrEduCss = FormatHelper.Rounding((dSEduCss * dCurFnl) / 100, 0);

				// With pPrint false only the values are returned, as in the MAT credit gross-up.
				if (pPrint)
				{
					iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
					string sDesc = "Add  :- Education Cess @ " + dEduCss + "%";
					rValues = new string[4] { sDesc, "", FormatHelper.Num2Pic(eduCss, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					sDesc = "Add  :- Secondary & Higher Education Cess @ " + dSEduCss + "%";
					rValues = new string[4] { sDesc, "", FormatHelper.Num2Pic(shrEduCss, 1), "" };
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					//
					rValues = new string[4] { "", "", "", 
					FormatHelper.Num2Pic(eduCss+shrEduCss, 2)};
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr[Cln.Rupees].TotalCell = RTotals.GapTot;
					rValues = new string[4] { "", "", "", 
					FormatHelper.Num2Pic(dCurFnl+eduCss+shrEduCss, 2)};
					rr = AddRowToTable(rValues, iTbl, 0, 2);
					rr[Cln.Balance].TotalCell = RTotals.Plain;
					SaveAsFinalValue("SI_EduCss", eduCss);
					SaveAsFinalValue("SI_ShEduCss", shrEduCss);
					SaveAsFinalValue("SI_TotEduCs", eduCss + shrEduCss);
				}
			}
			return new double[2] { eduCss, shrEduCss };
		}

		/// <summary>
		/// Prints the MAT working and returns {book-profit tax, normal tax}; when MAT does not
		/// apply it adds a merged explanatory row.
		/// </summary>
		private double[] Print_TaxOnMat(BrileNex.ITax0910.Library.MyTaxes MyTax, double pTotOrglTax)
		{
			double dBukProfitShr, dTaxPbl115JB_234C_D;
			dBukProfitShr = dTaxPbl115JB_234C_D = 0d;
			//
			iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
			rValues = new string[4] { "MAT CALCULATION", "", "", "" };
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			rValues = new string[4] { "Book Profits as per Companies Act", "", FormatHelper.Num2Pic(MyTax.dBukProfit, 1), "" };
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			// Agricultural income is shown as deducted from book profit, but the tax line uses
			// MyTaxes' book-profit tax as given.
			if (MyTax.dAgrIncm > 0.0)
			{
				rValues = new string[4] { "Less :- Agricultural Income", "", FormatHelper.Num2Pic(MyTax.dAgrIncm, 1), "" };
				rr = AddRowToTable(rValues, iTbl, 0, 2);

				double tmp = MyTax.dBukProfit - MyTax.dAgrIncm;

				rValues = new string[4] { "", "", FormatHelper.Num2Pic(tmp, 1), "" };
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				rr[Cln.Rupees].TotalCell = RTotals.Plain;
			}
			string sDesc = MyTax.dBukPpc + " % of Book Profit";
			rValues = new string[4] { sDesc, "", FormatHelper.Num2Pic(MyTax.dBukProfTax, 1), "" };
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			//
			rValues = new string[4] { "Tax on TOTAL INCOME calculated for MAT purpose", 
				"", FormatHelper.Num2Pic(pTotOrglTax, 1), "" };
			rr = AddRowToTable(rValues, iTbl, 0, 2);
			rr[Cln.Rupees].TotalCell = RTotals.GapTotCrossTot;
			//
			if (!MyTax.bMatApplcbl)
			{
				// The explanation row is built with NewRow and merged across all four columns.
				rr = iTbl.NewRow();
				rr[0].Text = "Since TAX on TOTAL INCOME is not less than " + MyTax.dBukPpc + "% of the";
				rr[0].Text = "BOOK PROFIT  as per  Co's Act,  MAT is not applicable.";
				rr.MergeMany(0, 3);
				//
			}
			//
			dBukProfitShr = MyTax.dBukProfTax;

			// Normal tax is returned for MatCrAdjustmt.
			dTaxPbl115JB_234C_D = pTotOrglTax;
			return new double[2] { dBukProfitShr, dTaxPbl115JB_234C_D };
		}

		/// <summary>
		/// Prints the payable or refundable line. It reuses the last row in rr when that row has no
		/// label and already shows the same amount; otherwise it adds a new row with the absolute
		/// amount. The cell gets a plain total when self-assessment payments exist and a cross
		/// total when none do.
		/// </summary>
		private void Print_SaTax_Pybl(double dCurFnl, BrileNex.ITax0910.Data.Anx_Tax_Pd_Ast[] dv)
		{
			double dTaxBalanceToBePaid = dCurFnl;
			string sDesc = "";
			if (dCurFnl >= 0.0)
			{
				sDesc = "SA TAX PAYABLE  (Rounded U/s 288B)";
			}
			else
			{
				sDesc = "REFUNDABLE AMOUNT Rs.";
			}
			// Reads the row left in rr by the previous print step.
			bool bExists = FormatHelper.hasContent(this.rr[0].Text);
			//
			string sVal = FormatHelper.Num2Pic(dTaxBalanceToBePaid, 2, eZeroStyle.Nil);
			// New row unless the previous row is unlabelled and shows exactly this amount.
			if (bExists || (!bExists && this.rr[3].Text != sVal))
			{

				// A refund is printed as a positive amount under the refund label.
				dTaxBalanceToBePaid = Math.Abs(dCurFnl);
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
				rValues = new string[4] { sDesc, "", "",
					FormatHelper.Num2Pic(dTaxBalanceToBePaid, 2, eZeroStyle.Nil)};
				rr = AddRowToTable(rValues, iTbl, 0, 2);
				// With payments following, the running total continues; otherwise this is the
				// final cross total.
				rr[Cln.Balance].TotalCell = (dv.Length > 0 ? RTotals.Plain : RTotals.CrossTot);
			}
			else
			{
				// Reusing the previous row: a nil amount stays nil, any other amount has its total
				// style converted by FormatCellToTotal, and the label is set.
				if (this.rr[Cln.Balance].Text == FormatHelper.Num2Pic(0, 2, eZeroStyle.Nil))
				{
					this.rr[Cln.Balance].SetText(FormatHelper.Num2Pic(0, 2, eZeroStyle.Nil));
					this.rr[Cln.Balance].TotalCell = (dv.Length > 0) ? RTotals.Plain : RTotals.CrossTot;
				}
				else
				{
					this.rr[Cln.Balance].TotalCell = FormatCellToTotal(this.rr[Cln.Balance].TotalCell);
				}
				this.rr[0].Text = sDesc;
			}
			this.rr.TextStyle = RTextStyle.Bold;
		}

		/// <summary>
		/// Prints each self-assessment challan and the net payable or refundable, and returns the
		/// stored self-assessment total. Returns 0 with no rows when there are no challans.
		/// </summary>
		private double Print_SaTax_Pd(double dCurFnl, BrileNex.ITax0910.Data.Anx_Tax_Pd_Ast[] dv)
		{
			double dTxPb = 0d;
			double stPdAmt = 0d;
			string bankDt = "";
			int Len = dv.Length;
			if (Len > 0)
			{
				// The subtracted total is the stored SaTax_Tot, not a sum of the printed rows.
				stPdAmt = TaxUtils.Pick1StoredFnlValue(this.mRetrievedFinalValues, "SaTax_Tot");
				this.iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth, this.iKSz, this.lrc);
				this.rValues = new string[] { "Less :- Self-Assessment Paid", "", "", "" };
				this.rr = this.AddRowToTable(this.rValues, this.iTbl, 0, 2);
				foreach (BrileNex.ITax0910.Data.Anx_Tax_Pd_Ast anx in dv)
				{
					dTxPb = anx.Tot_Amt;
					string dt = anx.Pymnt_Rcvd_Bnk;
					string bsr = anx.Bnk_BSR_Cd;
					string csn = anx.Chln_SrlNo;
					// A null or empty challan date prints as a blank date pattern.
					if (!Convert.IsDBNull(anx.Chln_Dt) && UtilsDate.HasDate(anx.Chln_Dt))
					{
						bankDt = anx.Chln_Dt_Str;
					}
					else
					{
						bankDt = "    /  /";
					}
					// Row label joins date, bank, BSR code and serial number, skipping empty
					// parts.
					bankDt = bankDt + (FormatHelper.hasContent(dt) ? ", " + dt : "") + (FormatHelper.hasContent(bsr) ? ", " + bsr : "") + (FormatHelper.hasContent(csn) ? ", " + csn : "");
					this.rValues = new string[] { bankDt, "", FormatHelper.Num2Pic(dTxPb, 1), "" };
					this.rr = this.AddRowToTable(this.rValues, this.iTbl, 0, 2);
					this.rr[0].Para.Texts[0].SetIndent(RIndent.Tabs_1, 3);
				}
				this.rValues = new string[] { "", "", "", FormatHelper.Num2Pic(stPdAmt, 2) };
				this.rr = this.AddRowToTable(this.rValues, this.iTbl);
				this.rr[2].TotalCell = RTotals.GapTot;
				// e.g. balance 25000 with 20000 paid gives "NET TAX PAYABLE" 5000; 30000 paid
				// gives "NET TAX REFUNDABLE" 5000.
				dTxPb = dCurFnl - stPdAmt;
				bankDt = (dTxPb >= 0) ? "NET TAX PAYABLE Rs." : "NET TAX REFUNDABLE Rs.";
				this.rValues = new string[] { bankDt, "", "", FormatHelper.Num2Pic(Math.Abs(dTxPb), 2, eZeroStyle.Nil) };
				this.rr = this.AddRowToTable(this.rValues, this.iTbl);
				this.rr[Cln.Balance].TotalCell = RTotals.CrossTot;
				this.rr.TextStyle = RTextStyle.Bold;
			}
			return stPdAmt;
		}

		/// <summary>
		/// Prints a senior-citizen note, or a woman-assessee note when SofIUtils.IsWomenAsse agrees
		/// for the status, sex and residential status; senior status takes precedence.
		/// </summary>
		private void Snr_Women()
		{
			//
			if (mRepOptions.ClientAllData.IsSeniorCtzn(2009))
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
				rValues = new string[4] { "**  Assessee is a SENIOR CITIZEN", "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 4);
			}
			else
				if (SofIUtils.IsWomenAsse(mRepOptions.ClientAllData.Status, mRepOptions.ClientAllData.ClyPersonal.Sex,
					mRepOptions.ClientAllData.Res_Status))
				{
					iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
					rValues = new string[4] { "**  Assessee is a WOMEN assessee", "", "", "" };
					rr = AddRowToTable(rValues, iTbl, 0, 4);
				}
		}

		/// <summary>
		/// Works out current and previous-year losses and MAT credit to carry forward, saves the
		/// current-year parts, and prints every positive one with its label from the 18 CfdN_
		/// labels.
		/// </summary>
		private void Losses_Cfd(double pPrvClmd_Mat)
		{
			// Speculation and horse-race current losses are the absolute values of negative stored
			// results.
			dCurL_Spc = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "FnlOrg_SI");
			dCurL_Spc = (dCurL_Spc < 0.0 ? Math.Abs(dCurL_Spc) : 0.0);
			// Horse-race loss is read from the Os_HorseLoss value.
			dCurL_Hr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Os_HorseLoss");
			dCurL_Hr = (dCurL_Hr < 0.0 ? Math.Abs(dCurL_Hr) : 0.0);
			//
			//
			double dPHHld = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrg_HP");
			double dPHLct = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrg_ST");
			double dPHLng = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrg_LT");
			double dPHBnp = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrg_BP");
			double dPHDpr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrg_Dpr");
			double dPHSpc = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrg_Spec");
			double dPOsBc = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrg_OS");
			double dPHHrc = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrg_Hr");
			double dPHMat = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrg_Mat");
			// Prev-Yr Curr-Loss
			double dPrvHld = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrgHP_1stYr");
			// First-year previous losses are used to cut the carry-forward below by any unclaimed
			// first-year part.
			double dPrvLct = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrgST_1stYr");
			double dPrvLng = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrgLT_1stYr");
			double dPrvBnp = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrgBP_1stYr");
			double dPrvDpr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrgDpr_1stYr");
			double dPrvSpec = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrgSpec_1stYr");
			double dPrvOsBc = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "UL_FnlOrgHr_1stYr");
			//
			double dAdjUL_HP = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_Hp");
			double dAdjUL_ST = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_St");
			double dAdjUL_LT = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_Lt");
			double dAdjUL_BP = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_Bp");
			double dAdjUL_Dpr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_Dpr");
			double dAdjUL_Spec = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_SpecI");
			double dAdjUL_OS = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_Os");
			double dAdjUL_Hr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_UL_Hr");
			//
			double dCurSIDpr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "SI_CurLoss_Dpr");
			// Depreciation carried forward is current depreciation loss less the part already set
			// off.
			double dAdjCurDpr = TaxUtils.Pick1StoredFnlValue(mDicCurFnlVals, "Clmd_CurLoss_Dpr");
			//
			dCurL_Dpr = dCurSIDpr - dAdjCurDpr;
			//
			iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
			//
			DateTime dPmtDt;
			// Defaults the payment date to 1 April of ConstantsYears.EYr, replaced by the section
			// 234 cheque date when it is set.
			dPmtDt = new DateTime(ConstantsYears.EYr, 4, 1);
			DateTime dDueDt;
			dDueDt = new DateTime(2009, 4, 1);
			bool bPrinted = false;
			// The value set on the line above is replaced at once by the return's due date.
			dDueDt = mRepOptions.ClientAllData.ClyReturn.A_DueDt;
			//
			if (!mRepOptions.AstPdInfo.TxSec234_AB.Chq_Dt.Equals(UtilsDate.DateBad))
			{
				// DateBad marks an unset cheque date.
				dPmtDt = mRepOptions.AstPdInfo.TxSec234_AB.Chq_Dt;
			}
			//
			if (dPmtDt > dDueDt)
			{
				// A payment after the due date zeroes these current-year losses; house property
				// and depreciation are kept.
				dCurL_Bp = 0d;
				dCurL_Spc = 0d;
				dCurL_St = 0d;
				dCurL_Lt = 0d;
				dCurL_Os = 0d;
				dCurL_Hr = 0d;
				// Leave Dpr, as Balance only calculated from it.
			}
			// Show Current & Old Loss Adjustments
			double dPHHld_Diff = dPrvHld - dAdjUL_HP;
			// First-year amount not claimed this year; only a positive excess reduces the
			// carry-forward.
			double dPHSpc_Diff = dPrvSpec - dAdjUL_Spec;
			double dPHBnp_Diff = dPrvBnp - dAdjUL_BP;
			double dPHDpr_Diff = dPrvDpr - dAdjUL_Dpr;
			double dPHLct_Diff = dPrvLct - dAdjUL_ST;
			double dPHLng_Diff = dPrvLng - dAdjUL_LT;
			double dPHHrc_Diff = dPrvOsBc - dAdjUL_Hr;
			//
			double[] daCurPrvOldLossValues = new double[18] { dCurL_Hp,
				dPHHld - dAdjUL_HP - (dPHHld_Diff > 0d ? dPHHld_Diff : 0d),
				dCurL_St,
				dPHLct - dAdjUL_ST - (dPHLct_Diff > 0d ? dPHLct_Diff : 0d),
				dCurL_Lt,
				dPHLng - dAdjUL_LT - (dPHLng_Diff > 0d ? dPHLng_Diff : 0d),
				dCurL_Bp,
				dPHBnp - dAdjUL_BP - (dPHBnp_Diff > 0d ? dPHBnp_Diff : 0d),
				dCurL_Dpr,
				dPHDpr - dAdjUL_Dpr,
			dCurL_Spc,
			  dPHSpc - dAdjUL_Spec - (dPHSpc_Diff > 0d ? dPHSpc_Diff : 0d),
			dCurL_Os,
			  dPOsBc - dAdjUL_OS,
			dCurL_Hr,
			  dPHHrc - dAdjUL_Hr - (dPHHrc_Diff > 0d ? dPHHrc_Diff : 0d),
		  dPHMat-pPrvClmd_Mat,
		  mMatCr};
			//
			SaveAsFinalValue("SI_CurLoss_Hp", dCurL_Hp);
			// Saved after any zeroing above, so the saved values match the printed ones.
			SaveAsFinalValue("SI_CurLoss_Bp", dCurL_Bp);
			SaveAsFinalValue("SI_Cur_DprCfd", dCurL_Dpr);
			SaveAsFinalValue("SI_CurLoss_Spc", dCurL_Spc);
			SaveAsFinalValue("SI_CurLoss_St", dCurL_St);
			SaveAsFinalValue("SI_CurLoss_Lt", dCurL_Lt);
			SaveAsFinalValue("SI_CurLoss_Os", dCurL_Os);
			SaveAsFinalValue("SI_CurLoss_Hr", dCurL_Hr);
			SaveAsFinalValue("SI_CurYrMatCr", mMatCr);
			//
			double dAll = dCurL_Hp + dCurL_Bp + dCurL_Dpr + dCurL_Spc +
				dCurL_St + dCurL_Lt + dCurL_Os + dCurL_Hr;
			// Total of the eight current-year losses.
			SaveAsFinalValue("SI_Cur_TotLoss", dAll);
			//
			//
			//
			string[] htmlbl = new string[18] {CfdN_HpC,CfdN_HpP,
				CfdN_StC,CfdN_StP,CfdN_LtC,CfdN_LtP,CfdN_BpC,CfdN_BpP,
				CfdN_DprC,CfdN_DprP,CfdN_SpC,CfdN_SpP,CfdN_OsC,CfdN_OsP,
				CfdN_HrC,CfdN_HrP,CfdN_MatP,CfdN_MatCr};
			//
			for (int index = 0; index < daCurPrvOldLossValues.Length; index++)
			{
				// Only positive entries print; each pairs with the label at the same index.
				if (daCurPrvOldLossValues[index] > 0d)
				{
					bPrinted = true;
					rValues = new string[4] { htmlbl[index], "", "", 
					FormatHelper.Num2Pic(daCurPrvOldLossValues[index], 2)};
					rr = AddRowToTable(rValues, iTbl, 0, 3);
				}
			}
			if (!bPrinted)
			{
				// With nothing positive the empty table is kept but hidden.
				iTbl.Print = false;
			}
			else
			{
				// Trailing blank row of four cells.
				rr = AddRowToTable(iTbl, 4);
			}
		}

		/// <summary>
		/// Prints last year's filing line when the user parameter is "Y", with date, receipt and
		/// ward filled from last year's data when present.
		/// </summary>
		private void LastYrDtls()
		{
			sLogger.Debug("Last Year Data Found: [" + (mRepOptions.LastYearDetails != null) + "]");
			//
			bool bPrint = mBasicOptions.UserParams["UpSi_PryntLastYrDtl"].U_Value.Equals("Y");
			// Defaults to a blank template line with spaces for the details.
			if (bPrint)
			{
				string sMsg = "** Last RETURN for A-Yr." + ConstantsYears.PYr + "-" + 2009 +
					" Filed on    /  /     vide RECEIPT #          in WARD # ";
				// A failure reading last year's data is logged and the blank template still prints
				// from the finally block.
				try
				{
					if (mRepOptions.LastYearDetails != null)
					{
						sMsg = "** Last RETURN for A-Yr." + ConstantsYears.PYr + "-" + 2009 + " Filed on " +
							mRepOptions.LastYearDetails.ClyM_Data.ClyMisc.Ret_Rcpt_Dt_Str +
							" vide RECEIPT # " +
							mRepOptions.LastYearDetails.ClyM_Data.ClyMisc.Ret_Rcpt_No +
							"  in WARD # " + mRepOptions.LastYearDetails.ClyM_Data.Ward_No;
					}
				}
				catch (Exception iEx)
				{
					// Logs the exception; the line is still printed by the finally block.
					sLogger.Error("Error retrieving Last Year's Details :" + iEx);
				}
				finally
				{
					// Printed after the try, whether or not an exception occurred.
					iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				    iKSz, lrc);
					rValues = new string[4] { sMsg, "", "", "" };
					rr = AddRowToTable(rValues, iTbl, 0, 4);
					rr[0].Para.SetIndent(RIndent.Tabs_2, 3);
				}
			}
		}

		/// <summary>
		/// Prints each special-rate tax row: lottery, anonymous donation, short-term special rate,
		/// long-term 20% and 10%, and each special-income entry. It then prints tax on balance
		/// income and saves the special income total.
		/// </summary>
		private void Print_Taxes(BrileNex.ITax0910.Library.MyTaxes MyTax, RepCgLt rCgLt)
		{
			double dLotryIncm = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "Os_LotryIncm");
			double dBalBasicIncm;
			double dBalIncmTax = 0d;
			double dTax_Lotry = MyTax.dTax_Lotry;
			double dTax_St10pc = MyTax.dTax_St10Pc;
			double dTax_Lt10pc = 0d;
			double dTaxLt10Ndx = 0d;
			double dTaxLt20pc = 0d;
			double dIncmSpcl = MyTax.dIncm_Spcl;
			// The balance-income row prints only when at least one special row printed.
			bool bYesData = false;
			//
			if (rCgLt.Report.Elements.Count > 0)
			{
				// Long-term figures are read only when the long-term sub-report has content.
				dTax_Lt10pc = rCgLt.cgc.dTax_Lt10pc;
				dTaxLt10Ndx = rCgLt.cgc.dTot10NdxGn;
				dTaxLt20pc = rCgLt.cgc.dTax_Lt20pc;
			}
			//
			iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
			//
			if (dTax_Lotry > 0d)
			{
				// Lottery and donation rows each start a fresh table.
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
				rValues = new string[4] { MyTax.sHdLotry, FormatHelper.Num2Pic(dLotryIncm, 1), FormatHelper.Num2Pic(dTax_Lotry, 1), "" };
				rr = AddRowToTable(rValues, iTbl);
				SaveAsFinalValue("SI_TaxLotry", dTax_Lotry);
				bYesData = true;
			}
			if (MyTax.dTax_AnonyDontn > 0d)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
				rValues = new string[4] { MyTax.sHdAnonyDontn, FormatHelper.Num2Pic(dAnonyDontn, 1), FormatHelper.Num2Pic(MyTax.dTax_AnonyDontn, 1), "" };
				rr = AddRowToTable(rValues, iTbl);
				SaveAsFinalValue("SI_TaxAnonyDontn", MyTax.dTax_AnonyDontn);
				bYesData = true;
			}
			if (dTax_St10pc > 0d)
			{
				// Short-term rate is read from the slab table and shown in the label.
				double dPc = mDicParamSlabs[2009 + "TaxPc_St111A"].DblValue;
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz, lrc);
				rValues = new string[4] { "Tax @ " + dPc + "% U/s 111A, ST Gain Rs.", FormatHelper.Num2Pic(MyTax.dSt10onAmt, 1), FormatHelper.Num2Pic(dTax_St10pc, 1), "" };
				rr = AddRowToTable(rValues, iTbl);
				SaveAsFinalValue("SI_St10Amt", MyTax.dSt10onAmt);
				SaveAsFinalValue("SI_TaxSt10", dTax_St10pc);
				bYesData = true;
			}
			if (dTaxLt20pc > 0d)
			{
				double dTaxLt20_Amt = rCgLt.cgc.dTot20NdxGn;
				// Special income accumulates the 20% indexed gain and the 10% book gain, plus
				// stored special-rate income below.
				dIncmSpcl += dTaxLt20_Amt;
				rValues = new string[4] { "Tax @ 20% on Capital Gains  Rs.", FormatHelper.Num2Pic(dTaxLt20_Amt, 1), FormatHelper.Num2Pic(dTaxLt20pc, 1), "" };
				rr = AddRowToTable(rValues, iTbl);
				SaveAsFinalValue("SI_Lt20Amt", dTaxLt20_Amt);
				SaveAsFinalValue("SI_TaxLt20", dTaxLt20pc);
				bYesData = true;
			}
			if (dTax_Lt10pc > 0d)
			{
				double dTaxLt10_Amt = rCgLt.cgc.dTot10BukGn;
				dIncmSpcl += dTaxLt10_Amt;
				rValues = new string[4] { "Tax @ 10% U/s 112 Book Gain Rs.", FormatHelper.Num2Pic(dTaxLt10_Amt, 1), FormatHelper.Num2Pic(dTax_Lt10pc, 1), "" };
				rr = AddRowToTable(rValues, iTbl);
				if (dTaxLt10Ndx > 0d)
				{
					rValues = new string[4] { "(Indexed Gain Rs." + FormatHelper.Num2Pic(dTaxLt10Ndx, 1) + "/=)", "", "", "" };
					rr = AddRowToTable(rValues, iTbl, 0, 3);
					rr[0].Para.Texts[0].SetIndent(RIndent.Tabs_1, 3);
				}
				SaveAsFinalValue("SI_Lt10Amt", dTaxLt10_Amt);
				SaveAsFinalValue("SI_Lt10NdxAmt", dTaxLt10Ndx);
				SaveAsFinalValue("SI_TaxLt10", dTax_Lt10pc);
				bYesData = true;
			}
			//
			double dTaxSpclIncm = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_SpclRtIncm");
			//
			if (dTaxSpclIncm > 0d)
			{
				dIncmSpcl += dTaxSpclIncm;
				// Printed per entry; the saved special income uses the stored FnlOrg_SpclRtIncm
				// total, not these entries.
				for (int i = 0; i < mRepOptions.SpclIncmInfo.SpclIncmMn.Length; i++)
				{
					double dAmt22;
					string sMsg;
					// e.g. 50000 at 30 gives 50000 × 30 / 100 = 15000.
					dAmt22 = mRepOptions.SpclIncmInfo.SpclIncmMn[i].M_Amt1 *
						mRepOptions.SpclIncmInfo.SpclIncmMn[i].M_Amt2 / 100d;
					sMsg = "Tax @ " + mRepOptions.SpclIncmInfo.SpclIncmMn[i].M_Amt2 +
						"% U/s " + mRepOptions.SpclIncmInfo.SpclIncmMn[i].P_Sections;
					rValues = new string[4] { sMsg, FormatHelper.Num2Pic(mRepOptions.SpclIncmInfo.SpclIncmMn[i].M_Amt1, 1), FormatHelper.Num2Pic(dAmt22, 1), "" };
					rr = AddRowToTable(rValues, iTbl);
					bYesData = true;
				}
			}
			//
      dBalIncmTax = MyTax.dTax_BalIncm;
      dBalBasicIncm = MyTax.dFnlBalIncm;
			if (dBalIncmTax > 0d)
			{
				// Tax on balance income is saved whenever positive, printed only beside special
				// rows.
				if (bYesData)
				{
					rValues = new string[4] { "Tax On  Balance Income  of  Rs.", FormatHelper.Num2Pic(dBalBasicIncm, 1), FormatHelper.Num2Pic(dBalIncmTax, 2), "" };
					rr = AddRowToTable(rValues, iTbl);
					rr = AddRowToTable(iTbl, 4);
					rr[2].TotalCell = RTotals.GapTot;
				}
				SaveAsFinalValue("SI_TaxBalIncm", dBalBasicIncm);
				SaveAsFinalValue("SI_IncmNrml", dBalBasicIncm, false);
			}
			//
			SaveAsFinalValue("SI_IncmSpcl", dIncmSpcl, false);
		}

		/// <summary>
		/// Prints the allocation among partners (status matching "BP") with profit, interest,
		/// salary and totals, or among beneficiaries with shares, using its own column layouts,
		/// plus a cross-totalled footer.
		/// </summary>
		private void Print_Alloctn()
		{
			iTable iTbl = null;
			//
			int[] iKSz = new int[6] { 0, 6, 9, 9, 9, 12 };
			// Six-column layout for the partner table; the beneficiary table uses three.
			abstraction.reporting.RHAlignment[] lrc = new abstraction.reporting.RHAlignment[6] { abstraction.reporting.RHAlignment.Lft, abstraction.reporting.RHAlignment.Rgt, abstraction.reporting.RHAlignment.Rgt,
				abstraction.reporting.RHAlignment.Rgt, abstraction.reporting.RHAlignment.Rgt, abstraction.reporting.RHAlignment.Rgt };
			//
			double prof_Pc, prof_Amt, int_Amt, sal_RemAmt, prof_Tot;
			double dRtn = 0d, dRtn1 = 0d, dRtn2 = 0d, dRtn3 = 0d;
			BrileNex.ITax0910.Data.Anx_Ptnr_Benf_Mn[] aPropPtnrs = mRepOptions.PtnrBnfInfo.PbdMn;
			//
			if (BrileNex.ITax0910.Library.Status.IsStatusTrue(this.sStatus, "BP"))
			{
				//
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					iKSz, lrc);
				rValues = new string[6] { "A L L O C A T I O N   A M O N G   P A R T N E R S", "", "", "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 6);
				rr.HAlign = abstraction.reporting.RHAlignment.Ctr;
				rValues = new string[6] { "N a m e", "% age", "Profit", "Interest", "Salary /", "T o t a l" };
				rr = AddRowToTable(rValues, iTbl);
				rr[4].Text = "Remunrtn.";
				rr.Borders = RBorders.Box;
				//
				foreach (BrileNex.ITax0910.Data.Anx_Ptnr_Benf_Mn pPropPtnrs in aPropPtnrs)
				{
					prof_Pc = pPropPtnrs.Prof_Pc;
					prof_Amt = pPropPtnrs.Prof_Amt;
					int_Amt = pPropPtnrs.Int_Amt;
					sal_RemAmt = pPropPtnrs.Sal_Rem_Amt;
					// 
					dRtn += prof_Pc;
					dRtn1 += prof_Amt;
					dRtn2 += int_Amt;
					dRtn3 += sal_RemAmt;
					// Each partner's total is profit plus interest plus salary, e.g. 40000 + 6000
					// + 12000 = 58000.
					prof_Tot = prof_Amt + int_Amt + sal_RemAmt;
					//
					rValues = new string[6] { pPropPtnrs.PName, FormatHelper.Num2Pic(prof_Pc, 1), 
						FormatHelper.Num2Pic(prof_Amt, 1),FormatHelper.Num2Pic(int_Amt, 1), 
						FormatHelper.Num2Pic(sal_RemAmt, 1),FormatHelper.Num2Pic(prof_Tot, 1)};
					rr = AddRowToTable(rValues, iTbl);
				}
				prof_Tot = dRtn1 + dRtn2 + dRtn3;
				rValues = new string[6] { "", FormatHelper.Num2Pic(dRtn, 1), FormatHelper.Num2Pic(dRtn1, 1), 
					FormatHelper.Num2Pic(dRtn2, 1),FormatHelper.Num2Pic(dRtn3, 1),
						FormatHelper.Num2Pic(prof_Tot, 1)};
				rr = AddRowToTable(rValues, iTbl);
				rr[1].TotalCell = RTotals.CrossTot;
				rr[2].TotalCell = RTotals.CrossTot;
				rr[3].TotalCell = RTotals.CrossTot;
				rr[4].TotalCell = RTotals.CrossTot;
				rr[5].TotalCell = RTotals.CrossTot;
				//
				iTbl.Borders = RBorders.Bottom | RBorders.Left | RBorders.Right;
			}
			else
			{
				// Non-partner statuses list name, percentage and share.
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
					new int[3] { 0, 6, 12 }, new abstraction.reporting.RHAlignment[3] { abstraction.reporting.RHAlignment.Lft, abstraction.reporting.RHAlignment.Rgt,
				abstraction.reporting.RHAlignment.Rgt });
				rValues = new string[3] { "A L L O C A T I O N   A M O N G   B E N E F I C I A R I E S", "", "" };
				rr = AddRowToTable(rValues, iTbl, 0, 3);
				rr.HAlign = abstraction.reporting.RHAlignment.Ctr;
				rValues = new string[3] { "N a m e", "% age", "S h a r e" };
				rr = AddRowToTable(rValues, iTbl);
				rr.Borders = RBorders.Box;
				//
				foreach (BrileNex.ITax0910.Data.Anx_Ptnr_Benf_Mn pPropPtnrs in aPropPtnrs)
				{
					prof_Pc = pPropPtnrs.Prof_Pc;
					prof_Amt = pPropPtnrs.Prof_Amt;
					dRtn += prof_Pc;
					dRtn2 += prof_Amt;
					rValues = new string[3] { pPropPtnrs.PName, FormatHelper.Num2Pic(prof_Pc, 1), FormatHelper.Num2Pic(prof_Amt, 1) };
					rr = AddRowToTable(rValues, iTbl);
				}
				rValues = new string[3] { "", FormatHelper.Num2Pic(dRtn, 1), FormatHelper.Num2Pic(dRtn2, 1) };
				rr = AddRowToTable(rValues, iTbl);
				rr[1].TotalCell = RTotals.CrossTot;
				rr[2].TotalCell = RTotals.CrossTot;
				iTbl.Borders = RBorders.Bottom | RBorders.Left | RBorders.Right;
			}
		}

		/// <summary>
		/// Prints the "Prepared By" line with the stored text in a two-column table.
		/// </summary>
		private void Print_PrprdBy()
		{
			iTable iTbl = null;
			int[] aK = new int[2] { 0, 3 };
			abstraction.reporting.RHAlignment[] aR = new abstraction.reporting.RHAlignment[2] { abstraction.reporting.RHAlignment.Lft, abstraction.reporting.RHAlignment.Rgt };
			iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				aK, aR);
			rValues = new string[2] { "# Prepared By : " + mRepOptions.AstPdInfo.PreprdBy.Drawn_On, "" };
			rr = AddRowToTable(rValues, iTbl);
		}

		/// <summary>
		/// Collects enclosure keys from the retrieved values, folds keys that start with
		/// "Encl_4cg01" or "Encl_4cg03" into one entry each, and prints the sorted list numbered
		/// from 1 on a new page.
		/// </summary>
		private void Print_Encl2Attach()
		{
			Dictionary<string, string> dSelEncl = new Dictionary<string, string>();
			//
			int[] aK = new int[2] { 2, 0 };
			abstraction.reporting.RHAlignment[] aR = new abstraction.reporting.RHAlignment[2] { abstraction.reporting.RHAlignment.Lft, abstraction.reporting.RHAlignment.Lft };
			bool bFrst = true;
			int j = 1;
			//
			foreach (string sKiy in mRetrievedFinalValues.Keys)
			{
				// Every matching key maps to the single entry, so it is listed once.
				if (sKiy.StartsWith("Encl_4cg01"))
				{
					if (!dSelEncl.ContainsKey("Encl_4cg01_BrokrByl"))
					{
						dSelEncl["Encl_4cg01_BrokrByl"] = BrileNex.ITax0910.Library.ConstEncl2Attch.sDicEnclText["Encl_4cg01_BrokrByl"];
					}
					continue;
				}
				if (sKiy.StartsWith("Encl_4cg03"))
				{
					if (!dSelEncl.ContainsKey("Encl_4cg03_SaleAgrt"))
					{
						dSelEncl["Encl_4cg03_SaleAgrt"] = BrileNex.ITax0910.Library.ConstEncl2Attch.sDicEnclText["Encl_4cg03_SaleAgrt"];
					}
					continue;
				}
				// Any other "Encl_" key is looked up directly in ConstEncl2Attch.sDicEnclText.
				if (sKiy.Substring(0, 5).Equals("Encl_"))
				{
					dSelEncl[sKiy] = BrileNex.ITax0910.Library.ConstEncl2Attch.sDicEnclText[sKiy];
				}
			}
			//
			List<string> lstEncl = new List<string>(dSelEncl.Keys);
			if (lstEncl.Count > 0)
			{
				// Nothing, not even a page break, is printed when no enclosure was found.
				report.AddPageBreak();
				iTable iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth, aK, aR);
				// Sorting by key gives a stable order, independent of dictionary order.
				lstEncl.Sort();
				foreach (string sKey in lstEncl)
				{
					if (bFrst)
					{
						bFrst = false;
						rValues = new string[2] { "Enclosures To Be Attached", "" };
						rr = AddRowToTable(rValues, iTbl, 0, 2);
						rr[0].HAlign = abstraction.reporting.RHAlignment.Ctr;
						rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.LineOnly, '~');
					}
					// Numbers run from 1 in sorted-key order.
					rValues = new string[2] { j++.ToString(), dSelEncl[sKey] };
					rr = AddRowToTable(rValues, iTbl);
				}
			}
		}

		/// <summary>
		/// Prints the section 112 long-term working on a new page: an 11-column row per asset,
		/// column totals, the 20% and 10% tax lines, and the losses adjusted other than current
		/// long-term loss. Returns at once when the collection is empty.
		/// </summary>
		private void Print_S112Anx()
		{
			CGainColl dColl = this.rCgLt.cgc;
			// Returns before the page break when there are no items.
			if (dColl.Count == 0)
				return;
			report.AddPageBreak();
			int[] iKSz = new int[11] { 3, 0, 10, 12, 10, 
				12, 12, 12, 11, 11, 11 };
			abstraction.reporting.RHAlignment[] lrc = new abstraction.reporting.RHAlignment[11] { abstraction.reporting.RHAlignment.Lft, abstraction.reporting.RHAlignment.Lft, abstraction.reporting.RHAlignment.Lft,
				abstraction.reporting.RHAlignment.Rgt, abstraction.reporting.RHAlignment.Rgt, abstraction.reporting.RHAlignment.Rgt, abstraction.reporting.RHAlignment.Rgt,
				abstraction.reporting.RHAlignment.Rgt, abstraction.reporting.RHAlignment.Rgt, abstraction.reporting.RHAlignment.Rgt, abstraction.reporting.RHAlignment.Rgt
			};
			//
			int[] iKSz1 = new int[3] { 0, 
				12, 12 };
			abstraction.reporting.RHAlignment[] lrc1 = new abstraction.reporting.RHAlignment[3] { 
				abstraction.reporting.RHAlignment.Lft, abstraction.reporting.RHAlignment.Rgt,
				abstraction.reporting.RHAlignment.Rgt
			};
			//
			int iSrlSr = 1;
			double d112LtLoss;
			double dSumSaleVal = 0d, dSumIndxCst = 0d, dSum112Ls = 0d;
			//
			iText iTxt = this.report.AddText("LONG TERM CAPITAL GAINS (WORKING U/S 112)");
			iTxt.TextStyle = RTextStyle.Bold;
			iTxt.HAlign = abstraction.reporting.RHAlignment.Ctr;
			//
			iTable iTbl = ConstructDefinedTable(report, 135,
				iKSz, lrc);
			Print_S112_Hdg(iTbl);
			//
			iTbl.Borders = RBorders.Box | RBorders.Bottom;
			foreach (CGainItem dItem in dColl)
			{
				//
				dSumSaleVal += dItem.dBukGn;
				dSum112Ls += dItem.dIndxGn;
				dSumIndxCst += dItem.dLoss2AdjI;
				//
				double dAmt = dItem.dFnl10Rs;
				double dTotal = dItem.dFnl20Rs;
				double dLoss112 = dItem.dFnl20Rs;
				double dAmt1 = 0;
				// Non-listed assets, or iSPD set to No, show a dash in the 10% column and the 20%
				// figure as the lower.
				if (!dItem.bListdYes || dItem.iSPD.Equals((int)eFileCls.YN.No))
				{
					// Non Secondary Asset
					dAmt = 0d;
					dLoss112 = dItem.dFnl20Rs;
					dAmt1 = -1d;
				}
				else
				{
					// Secondary Asset
					dLoss112 = Math.Min(dItem.dFnl10Rs, dItem.dFnl20Rs);
					// Listed assets show the lower of the 10% and 20% figures.
					dAmt1 = dTotal - dAmt;
				}
				rValues = new string[11] { (iSrlSr++).ToString(), dItem.sAssetNm, 
				dItem.sSaleDt, FormatHelper.Num2Pic(dItem.dSaleVal, 1),FormatHelper.Num2Pic(dItem.dInxdCost, 1),
				FormatHelper.Num2Pic(dItem.dBukGn, 1),FormatHelper.Num2Pic(dItem.dIndxGn, 1),
				FormatHelper.Num2Pic(dItem.dLoss2AdjI, 1),FormatHelper.Num2Pic(dAmt, 1, eZeroStyle.Dash),
				FormatHelper.Num2Pic(dTotal, 1), FormatHelper.Num2Pic(dLoss112, 1)};
				rr = AddRowToTable(rValues, iTbl);
				rr[1].Para.Texts[0].SetIndent(RIndent.Tabs_2,2);
				rr[2].Text = dItem.sCostDt;
				rr[3].Text = FormatHelper.Num2Pic(dItem.dCostVal, 1);
				rr[4].Text = dItem.dIndx1.ToString() + "/" + dItem.dIndx2.ToString();
			}
			// Only the three gain and loss columns get totals.
			rValues = new string[11] { "", "", "", "", "",
			FormatHelper.Num2Pic(dSumSaleVal, 1),
			FormatHelper.Num2Pic(dSum112Ls, 1),FormatHelper.Num2Pic(dSumIndxCst, 1),
			"", "", ""};
			rr = AddRowToTable(rValues, iTbl);
			rr.Borders = RBorders.Bottom | RBorders.Left | RBorders.Right;
			rr[5].TotalCell = RTotals.CrossTot;
			rr[6].TotalCell = RTotals.CrossTot;
			rr[7].TotalCell = RTotals.CrossTot;
			iTbl.TextSize = RTextSize.Small;
			//
			iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
				iKSz1, lrc1);
			// Each tax line prints only when its tax is positive.
			if (dColl.dTax_Lt20pc > 0.0)
			{
				rValues = new string[3] { "Tax @ 20% to be Calculated on INDEXED Gain Rs.", 
				FormatHelper.Num2Pic(dColl.dTot20NdxGn, 1),FormatHelper.Num2Pic(dColl.dTax_Lt20pc, 2)};
				rr = AddRowToTable(rValues, iTbl);
			}
			if (dColl.dTax_Lt10pc > 0.0)
			{
				rValues = new string[3] { "Tax @ 10% to be Calculated  on  BOOK Gain  Rs.", 
				FormatHelper.Num2Pic(dColl.dTot10BukGn, 1),FormatHelper.Num2Pic(dColl.dTax_Lt10pc, 2)};
				rr = AddRowToTable(rValues, iTbl);
				rValues = new string[3] { "(Indexed Gain Rs." + dColl.dTot10NdxGn + "/=)", "", "" };
				rr = AddRowToTable(rValues, iTbl);
				rr[0].Para.Texts[0].SetIndent(RIndent.Tabs_1, 5);
			}
			// daLossRs slots 1 to 4 are labelled by sloss at the same index; slot 0 is not read.
			d112LtLoss = dColl.daLossRs[1] + dColl.daLossRs[2] + dColl.daLossRs[3] + dColl.daLossRs[4];
			string[] sloss = { "",
				"SHORT TERM Loss (Current Year) of .......  Rs.",
				"OTHER Loss (Current Year) of ............  Rs.",
				"BASIC Exemption of ......................  Rs.",
			"Loss (Previous Year) of .................  Rs." };
			if (d112LtLoss > 0)
			{
				rValues = new string[3] { "LOSS Adjusted other than Current Year LONG TERM Loss includes :", "", ""};
				rr = AddRowToTable(rValues, iTbl, 0, 3);
				rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.LineOnly, '-');
				// Each positive slot gets its labelled row.
				for (int i = 1; i < dColl.daLossRs.Length; i++)
				{
					if (dColl.daLossRs[i] > 0)
					{
						rValues = new string[3] { sloss[i] , "", FormatHelper.Num2Pic(dColl.daLossRs[i], 2)};
						rr = AddRowToTable(rValues, iTbl, 0, 2);
					}
				}
			}
		}

		/// <summary>
		/// Prints the two header lines and a numbered column-index row for the section 112 table.
		/// </summary>
		private void Print_S112_Hdg(iTable iTbl)
		{
			rValues = new string[11] { "SrlNo.", "Particulars", 
				"Sale-Date", "Sale-Value", "Index-Cost","Book-Gain /", "Indexed-Gain", 
				"Amt-of-Loss"," Amt.After"," Amt.After", "Lower of"};
			rr = AddRowToTable(rValues, iTbl);
			rr.Borders = RBorders.Bottom;
			rr[2].Text = "Cost-Date";
			rr[3].Text = "Cost-Value";
			rr[4].Text = "Index";
			rr[5].Text = " Loss";
			rr[6].Text = " Loss";
			rr[7].Text = "Adjusted";
			rr[8].Text = "Exp.& Bnfts";
			rr[8].Text = " Tax @ 10%";
			rr[9].Text = "Exp.& Bnfts";
			rr[9].Text = " Tax @ 20%";
			rr[10].Text = "10% & 20%";
			rr[0].Para.Texts[0].HyphenSplit = false;
			//
			rValues = new string[11] { "(1)", "(2)", 
			"(3)","(4)","(5)",
			"(6)","(7)", 
			"(8)","(9)","(10)", "(11)"};
			// Column numbers (1) to (11), centred and boxed.
			rr = AddRowToTable(rValues, iTbl);
			rr.HAlign = abstraction.reporting.RHAlignment.Ctr;
			rr.Borders = RBorders.Box;
		}

		/// <summary>
		/// For a minor who is not handicapped, prints the income as clubbed in the hands of the
		/// stored relation, brings it to nil, then prints exempt income, notes and all minor
		/// annexures. Returns true so constructContent stops.
		/// </summary>
		private bool Mnr_Assee(BrileNex.ITax0910.Data.Mst_Cly_Off pClyOff, double dCurRs)
		{
			bool bMinor = false;
			// A non-zero handicap value keeps the minor assessed normally.
			bool bHndCap = (TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "80U_HandiCapd") != 0d);
			//
			string sName;
			string sClubbedRelation = pClyOff.ClyPersonal.Minor_FM_Nm;
			//
			if (pClyOff.IsMinorAssee && !bHndCap)
			{
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
						iKSz, lrc);
				bMinor = true;
				sName = "Less :- Clubbed U/s 64(1A) in the hands of " + sClubbedRelation;
				rValues = new string[4] { sName, "", "",
					FormatHelper.Num2Pic(dCurRs, 2)};
				rr = AddRowToTable(rValues, iTbl, 0, 3);
				rr.TextStyle = RTextStyle.Bold;
				//
				dCurRs = 0d;
				rValues = new string[4] { "", "", "", 
					FormatHelper.Num2Pic(dCurRs, 2, eZeroStyle.Nil)};
				rr = AddRowToTable(rValues, iTbl, 0, 3);
				rr[Cln.Balance].TotalCell = RTotals.CrossTot;

				// Runs the exempt-income step and the minor annexures here, because
				// constructContent stops after this returns true.
				Print_IncmCldmXmpt();
				AnxNotes();
				MinorModules();
			}
			return bMinor;
		}


		/// <summary>
		/// For status "D" with marginal code "F", deducts the whole income under section 166 to
		/// nil. It then prints TDS and advance tax as a refund when either exists, followed by the
		/// allocation, notes and trust annexures. Returns true so constructContent stops.
		/// </summary>
		private bool Def_Trust(double dCurRs, string sMrgnl)
		{
			bool bDftr = false;
			double dTds = 0d;
			double dAdvTx = 0d;
			//
			if (BrileNex.ITax0910.Library.Status.IsStatusTrue(sStatus, "D") && sMrgnl == "F")
			{
				bDftr = true;
				dTds = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_Tds");
				dAdvTx = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_AdvTx");
				iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth,
						iKSz, lrc);
				string sName = "Less :- Deduction U/s 166";
				rValues = new string[4] { sName, "", "", FormatHelper.Num2Pic(dCurRs, 2) };
				rr = AddRowToTable(rValues, iTbl, 0, 3);
				rr.TextStyle = RTextStyle.Bold;
				//
				dCurRs = 0d;
				rValues = new string[4] { "", "", "", FormatHelper.Num2Pic(dCurRs, 2,eZeroStyle.Nil) };
				rr = AddRowToTable(rValues, iTbl, 0, 3);
				//
				if (dTds + dAdvTx > 0d)
				{
					rr[Cln.Balance].TotalCell = RTotals.Plain;
					//
					Anx_Tds(!bSSumryAnx);
					// Starting from zero, each credit makes the balance negative, e.g. TDS 3000
					// and advance tax 2000 give -5000, printed as refundable 5000.
					Smry_Tds(true, dCurRs);
					dCurRs = dCurRs - dTds;
					SaveAsFinalValue("SI_TaxAfTds", dCurRs);
					//
					Anx_AdvTx(!bSSumryAnx);
					Smry_AdvTx(true, dCurRs);
					dCurRs = dCurRs - dAdvTx;
					//
					rValues = new string[4] { "REFUNDABLE AMOUNT Rs/-", "", "", 
					FormatHelper.Num2Pic(Math.Abs(dCurRs), 2)};
					rr = AddRowToTable(rValues, iTbl, 0, 3);
					rr.TextStyle = RTextStyle.Bold;
				}
				else
				{
					rr[Cln.Balance].TotalCell = RTotals.CrossTot;
				}
				// Allocation among beneficiaries follows, since the trust's income is allocated
				// rather than taxed.
				Print_Alloctn();
				AnxNotes();
				DefTrustModules();
			}
			return bDftr;
		}

	}
}
