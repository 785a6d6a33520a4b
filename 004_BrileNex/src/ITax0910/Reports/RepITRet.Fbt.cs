/*
 * Fills the shared mDicReplacements dictionary with keyed values for several schedules of a tax
 * return, and adds warnings to mDicErrMssg under a string key taken from mErrCtr, which is then
 * incremented. Most schedules hand the work to uITR helpers. The fringe benefit section also works
 * values out itself, reading yes/no codes and employee counts from the FbtMisc rows and from
 * stored final values. Row data is keyed as prefix, field name and a zero-based index, with a
 * "_Sz" entry giving the row count.
 */
using System;
using System.Windows.Forms;

using abstraction.reporting;

using log4net;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0809;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports{
	// Covers
	//(1) DocsNo
	//(2) Sch_Salary _ Sch6
	//(3) Sch_Hp
	//(4) Sch_TdsTcs
	//(5) Sch_TdsSalary
	//(6) FbtModule
	//(7) Sch_Bs_Qd

	internal partial class RepITRet : iTaxRLogic{

		#region Tax Audit Module

		/// <summary>
		/// Writes each quantity row under keys such as pPfx.Sales.0, pPfx.Sales.1, and so on. For
		/// example, three rows give indices 0 to 2 and pPfx_Sz becomes "3". Rows beyond 19 are
		/// still written, but a warning is added.
		/// </summary>
		private void Sch_BsQd(Anx_ItFa_Qd[] pQdRows, string pPfx, string pErrMsg)
		{
			int tSz = 0;
			foreach (Anx_ItFa_Qd tQdRow in pQdRows){
				mDicReplacements[pPfx + ".Itm_Name." + tSz] = tQdRow.Itm_Name;
				mDicReplacements[pPfx + ".Itm_Unit." + tSz] = tQdRow.Itm_Unit.ToString();

				uITR.ParseReplValueByType(mDicReplacements, pPfx + ".Opng_Stk." + tSz, tQdRow.Opng_Stk);
				uITR.ParseReplValueByType(mDicReplacements, pPfx + ".Prchs_Prv." + tSz, tQdRow.Prchs_Prv);
				uITR.ParseReplValueByType(mDicReplacements, pPfx + ".Sales." + tSz, tQdRow.Sales);
				uITR.ParseReplValueByType(mDicReplacements, pPfx + ".Clsg_Stk." + tSz, tQdRow.Clsg_Stk);
				uITR.ParseReplValueByType(mDicReplacements, pPfx + ".Prvs_Cnsmptn." + tSz, tQdRow.Prvs_Cnsmptn);
				uITR.ParseReplValueByType(mDicReplacements, pPfx + ".Yld_Fp." + tSz, tQdRow.Yld_Fp);
				uITR.ParseReplValueByType(mDicReplacements, pPfx + ".Yld_Pc." + tSz, tQdRow.Yld_Pc);
				uITR.ParseReplValueByType(mDicReplacements, pPfx + ".Shortg_Xcs." + tSz, tQdRow.Shortg_Xcs);

				++tSz;
			}
			mDicReplacements[pPfx + "_Sz"] = tSz.ToString();

			if (tSz > 19)
				mDicErrMssg[(mErrCtr++).ToString()] = "FA (IT) : " + pErrMsg + " exceeds 19 Rows - Will give ERROR while uploading XML";
		}

		#endregion

		#region Fbt Module

		/// <summary>
		/// uITR builds the advance tax entries first. Each FbtMn row then adds its seven totals
		/// under its own P_Fix_Cd prefix, for example "&lt;code&gt;.Net" from F_TaxblAmt.
		/// </summary>
		private void FbtModule()
		{
			uITR.CreateReplForFbtAdvSa(mDicReplacements, mRepOptions.Fbt_Info, mDicErrMssg);

			foreach (Fbt_Anex tXr in mRepOptions.Fbt_Info.FbtMn){
				uITR.ParseReplValueByType(mDicReplacements, tXr.P_Fix_Cd + ".PL", tXr.F_Tot_PL);
				uITR.ParseReplValueByType(mDicReplacements, tXr.P_Fix_Cd + ".BS", tXr.F_Tot_BS);
				uITR.ParseReplValueByType(mDicReplacements, tXr.P_Fix_Cd + ".RI", tXr.F_Tot_RI);
				uITR.ParseReplValueByType(mDicReplacements, tXr.P_Fix_Cd + ".OHd", tXr.F_Tot_OHd);
				uITR.ParseReplValueByType(mDicReplacements, tXr.P_Fix_Cd + ".Ded", tXr.F_Tot_Ded);
				uITR.ParseReplValueByType(mDicReplacements, tXr.P_Fix_Cd + ".Gross", tXr.F_TotGross);
				uITR.ParseReplValueByType(mDicReplacements, tXr.P_Fix_Cd + ".Net", tXr.F_TaxblAmt);
			}
			if (mRepOptions.Fbt_Info.FbtReturnDtls != null){
				uITR.CreateReplFromObject(mDicReplacements, mRepOptions.Fbt_Info.FbtReturnDtls);
				if (!mRepOptions.Fbt_Info.FbtReturnDtls.Dt_115WK.HasDate())
					mDicErrMssg[(mErrCtr++).ToString()] = "Fbt Details : Blank FBT Return Filing DATE";
				string tStr = mRepOptions.Fbt_Info.FbtReturnDtls.FRet_Rcpt_No;
				// A non-empty receipt number gives code "2", otherwise "1". That code then picks
				// the marked key, for example "TckFR_OR.2".
				mDicReplacements["FRET_OrgnlRvsdCd"] = tStr.HasContent() ? "2" : "1";
				mDicReplacements["TckFR_OR." + mDicReplacements["FRET_OrgnlRvsdCd"]] = "\uF0FC";
				tStr = mRepOptions.Fbt_Info.FbtReturnDtls.FRet_Sectn;
				mDicReplacements["RetFilingSecnCd_FBT"] = tStr;
				if (!tStr.HasContent())
					mDicErrMssg[(mErrCtr++).ToString()] = "Fbt Details : Blank FBT Filing Section";
			}

			double tV6 = TaxUtils.Pick1StoredFnlValue(mRepOptions.FnlValsInfo.DicFnlVals, "FBT_ValTot"),
				tTxPayb = TaxUtils.Pick1StoredFnlValue(mRepOptions.FnlValsInfo.DicFnlVals, "FBT_TaxPyblB4AdvTx"),
				tV16 = TaxUtils.Pick1StoredFnlValue(mRepOptions.FnlValsInfo.DicFnlVals, "FBT_TotInt115");
			// The tax payable before advance tax is added to the interest total and stored as one
			// value.
			uITR.ParseReplValueByType(mDicReplacements, "Fbt_Tax_AdvTx", tTxPayb + tV16);

			mDicReplacements["FbtM44AA"] = GiveFbtYN_Cd("FbtM44AA");
			mDicReplacements["FbtM44ABa"] = GiveFbtYN_Cd("FbtM44ABa");
			mDicReplacements["FbtM44ABc"] = GiveFbtYN_Cd("FbtM44ABc");
			mDicReplacements["FbtMPE_I"] = GiveFbtYN_Cd("FbtMPE_I");
			mDicReplacements["FbtMPE_OI"] = GiveFbtYN_Cd("FbtMPE_OI");
			string tTmpCd = GiveFbtYN_Cd("FbtM_Emplyee");
			// For PdfWithHeader output, any code other than "1", including an empty one, is shown
			// as "2". Other formats keep the raw code, which may be empty.
			mDicReplacements["FbtM_Emplyee"] =
				mRepOptions.OutputFormat != eReportOutputFormat.PdfWithHeader ? tTmpCd :
				(tTmpCd == "1") ? tTmpCd : "2";
			string tBuksCd = GiveFbtYN_Cd("FbtM_SeprtBuks");
			mDicReplacements["FbtM_SeprtBuks"] =
				mRepOptions.OutputFormat != eReportOutputFormat.PdfWithHeader ? tBuksCd :
				(tBuksCd == "1") ? tBuksCd : "2";
			double tFbValSa = 0.0;
			double tSlctdFbVal = 0;

			// Index 0 holds the total employee count and index 1 the count in India.
			double[] tEmplyeeVal = GetEmplyeeNo();
			//total no of employees: emplyeeTot:= value of the FBT Schedule field - `FbtM_EmplyeeTot'
			//No of Emplyee in India: emplyeeI = value of the FBT Schedule field - `FbtM_EmplyeeI'

			if (tTmpCd == "2"){
				uITR.ParseReplValueByType(mDicReplacements, "FBT_Ans1", tV6);
				tSlctdFbVal = tV6;
			}

			if (tBuksCd == "1"){
				uITR.ParseReplValueByType(mDicReplacements, "FBT_Ans2", tV6);
				tSlctdFbVal = tV6;
			}
			else if (tBuksCd == "2"){
				// Arguments are passed as (India, total). For example, with FBT_ValTot 1000, 30
				// employees in India and 40 in total, the result is 1000 * 30 / 40 = 750.
				tFbValSa = GiveTxblFbVal(tEmplyeeVal[1], tEmplyeeVal[0]);
				uITR.ParseReplValueByType(mDicReplacements, "FBT_Ans3", tFbValSa);
				tSlctdFbVal = tFbValSa;
			}

			uITR.ParseReplValueByType(mDicReplacements, "FBT_SlctdFbVal", tSlctdFbVal);

			string[] t115SAFields ={
                    "FBT_TotAdvTxPd"
                  , "FBT_TotSaTxPd"
                  , "FBT_TotInt115"
                  , "FBT_TotAdvSa"
                  , "FBT_ValQ1"
                  , "FBT_ValQ2"
                  , "FBT_ValQ3"
                  , "FBT_ValQ4"
                  , "FBT_115WJ"
                  , "FBT_115WK"
              };
			// These ten final-value names go to ZeroVals with the "Fv." prefix.
			ZeroVals(t115SAFields, "Fv.");
		}

		private double[] GetEmplyeeNo()
		{
			double tEmplyeI = 0.0, tEmplyeTot = 0.0;
			// If several rows share a code, the last one sets the count and the key.
			foreach (Fbt_Anex tXr in mRepOptions.Fbt_Info.FbtMisc){
				if (tXr.P_Fix_Cd == "FbtM_EmplyeeI"){
					tEmplyeI = tXr.F_TaxblAmt;
					mDicReplacements["FbtM_EmplyeeI"] = tEmplyeI.ToString();
				}
				if (tXr.P_Fix_Cd == "FbtM_EmplyeeTot"){
					tEmplyeTot = tXr.F_TaxblAmt;
					mDicReplacements["FbtM_EmplyeeTot"] = tEmplyeTot.ToString();
				}
			}
			// The non-India count is total minus India, and it is written only when the total is
			// positive. Otherwise the FbtM_EmplyeeO key is left unset and a warning is raised
			// instead.
			if (tEmplyeTot > 0)
				mDicReplacements["FbtM_EmplyeeO"] = (tEmplyeTot - tEmplyeI).ToString();
			else
				mDicErrMssg[(mErrCtr++).ToString()] = "Fbt Details : Missing Employee Nos.";
			return new double[]{
			tEmplyeTot //0
         , tEmplyeI //1
         };
		}

		private double GiveTxblFbVal(double pEmplyeI, double pEmplyeTot)
		{
			double tV6 = TaxUtils.Pick1StoredFnlValue(mRepOptions.FnlValsInfo.DicFnlVals, "FBT_ValTot"),
				tAns = 0;
			// Returns 0 unless the value and both counts are non-zero, which also keeps the
			// division from using a zero total.
			if (tV6 != 0 && pEmplyeI > 0 && pEmplyeTot > 0)
				tAns = (tV6 * pEmplyeI) / pEmplyeTot;
			return tAns;
		}

		private string GiveFbtYN_Cd(string pPrmCd)
		{
			string tAns = string.Empty;
			// Only the first row with the matching code is read. An amount other than 1 or 2, or
			// no matching row, yields an empty string.
			foreach (Fbt_Anex tXr in mRepOptions.Fbt_Info.FbtMisc)
				if (tXr.P_Fix_Cd == pPrmCd){
					tAns = (tXr.F_TaxblAmt == 1 || tXr.F_TaxblAmt == 2) ? tXr.F_TaxblAmt.ToString() : tAns;
					break;
				}
			return tAns;
		}

		#endregion

		#region Common

		private string Give_YesNo_ItCd(int pVal)
		{// pVal = 1,2
			// 2 maps to "1"; any other value maps to "2".
			return (pVal == 2) ? "1" : "2";
		}
		private string[] Give_I_Details()
		{
			// For status "I", blank name and PAN fields fall back to the client's full name and
			// PAN number.
			string tFullName = mRepOptions.ClientAllData.ClyReturn.I_Name;
			if ((mRepOptions.ClientAllData.Status == "I") && !tFullName.HasContent()) tFullName = mRepOptions.ClientAllData.FullName;
			string tFatherNm = mRepOptions.ClientAllData.ClyPersonal.Father_Nm
				, tCapacity = mRepOptions.ClientAllData.ClyReturn.Capacity
				, tPAN = mRepOptions.ClientAllData.ClyReturn.Sign_PAN;
			if ((mRepOptions.ClientAllData.Status == "I") && !tPAN.HasContent()) tPAN = mRepOptions.ClientAllData.Pan_No;
			string tTmpCd = null;
			mDicReplacements.TryGetValue("CoRetByRepAssee_YN", out tTmpCd);
			// When the return is by a representative, the RRA.0 entries must already be in
			// mDicReplacements, or the indexer throws. The father-name line is built before
			// tFullName is overwritten because it quotes the client's own name.
			if (tTmpCd == "1"){
				tFatherNm = mDicReplacements["Mst_Cly_Gi.Str5.RRA.0"] + (
					mRepOptions.OutputFormat == eReportOutputFormat.PdfWithHeader ? "" :
					", Power of Attorney holder of " + tFullName);

				tFullName = mDicReplacements["Mst_Cly_Gi.Str1.RRA.0"];
				tCapacity = mDicReplacements["Mst_Cly_Gi.Str3.RRA.0"];
				tPAN = mDicReplacements["Mst_Cly_Gi.Str4.RRA.0"];
			}
			return new string[]{
			tFullName //0
         , tFatherNm //1
         , tCapacity //2
         , tPAN //3
         };
		}

		/// <summary>
		/// 2 gives "Yes", any other positive value gives "No", and zero or a negative value gives
		/// an empty string.
		/// </summary>
		private string Give_YesNo(double pVal)
		{
			String tAns = string.Empty;
			if (pVal > 0)
				tAns = (pVal == 2) ? "Yes" : "No";
			return tAns;
		}

		#endregion

		#region Sch Salary

		private void Sch_Salary()
		{
			uITR.CreateReplForSalary(mDicReplacements, mRepOptions.SalInfo, mRepOptions.ReportModule, mDicErrMssg);
		}

		#endregion

		#region Sch Hp

		private void Sch_Hp()
		{
			// The first call must run first, because its last element is the starting index passed
			// to the second call. Elements 7 and 8 of both results are summed for the totals, and
			// HpSz comes from the second result's last element.
			double[] tSz = uITR.CreateReplForHp(mDicReplacements,mRepOptions.HpS_Info, 1, 0, mDicErrMssg),
				tSzX = uITR.CreateReplForHp(mDicReplacements,mRepOptions.HpO_Info, 2, Convert.ToInt16(tSz[tSz.Length - 1]), mDicErrMssg);
			uITR.ParseReplValueByType(mDicReplacements, "Tot_Arr25A", tSz[7] + tSzX[7]);
			uITR.ParseReplValueByType(mDicReplacements, "Tot_Arr25B", tSz[8] + tSzX[8]);
			mDicReplacements["HpSz"] = (tSzX[tSzX.Length - 1].ToString());
		}

		#endregion

		#region Sch Tax Paid

		private void Sch_TdsTcs()
		{
			uITR.CreateReplForTdsTcs(mDicReplacements, mRepOptions.AstPdInfo, mRepOptions.Ifos_Info, mRepOptions.ReportModule, mDicErrMssg);
			// A missing TxSec234_AB record raises both the 234-A and the 234-B warnings.
			if (mRepOptions.AstPdInfo.TxSec234_AB == null || !mRepOptions.AstPdInfo.TxSec234_AB.Chq_Dt.HasDate())
				mDicErrMssg[(mErrCtr++).ToString()] = "Annexure -> Tax Paid [SA] : Section 234-A Date Not Entered";
			if (mRepOptions.AstPdInfo.TxSec234_AB == null || !mRepOptions.AstPdInfo.TxSec234_AB.Chln_Dt.HasDate())
				mDicErrMssg[(mErrCtr++).ToString()] = "Annexure -> Tax Paid [SA] : Section 234-B Date Not Entered";
		}

		private void Sch_TdsSalary()
		{
			uITR.CreateReplForTdsSalary(mDicReplacements, mRepOptions.AstPdInfo, mDicErrMssg);
		}

		#endregion

		#region DOCs Number

		private void Sch_DocsNo()
		{
			uITR.CreateReplForDocs(mDicReplacements, mRepOptions.Docs_Info);
		}

		#endregion
	}
}
