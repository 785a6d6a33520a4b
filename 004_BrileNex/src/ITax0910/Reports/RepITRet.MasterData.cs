/*
 * SetMasterData fills the shared mDicReplacements dictionary with client master values and
 * general-info blocks for the report module being built. Each problem it finds goes into
 * mDicErrMssg under a key taken from mErrCtr, which then advances. A shared part runs first, then
 * one branch per return form, then more shared fields and validations. PE_NR_yn and BankDetails
 * read values back from the dictionary, so they only work after the earlier steps have written
 * those keys. SetMasterDataCo adds company-specific block counts, and AnyDeprctn turns stored
 * final values into Y/N flags for fixed depreciation blocks.
 */
using System;
using System.Collections.Generic;
using log4net;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Reports;
using BrileNex.abstraction_reporting;
using BrileNex.rules_reporting_0607;
using BrileNex.RepOutput0910;
using BrileNex.AmicusLib0910;
using log4net.Repository.Hierarchy;

namespace BrileNex.ITax0910.Reports
{
	internal partial class RepITRet : iTaxRLogic
	{
		internal void SetMasterData()
		{
			// BnkCnt, AssetCd and AudClNm are scratch values reused across sections for different
			// meanings, so each section sets them before it reads them.
			int BnkCnt = 0, NatureCnt = 0, isRRA = 0, DSACnt = 0, AIR_Sz = 0;
			string AssetCd, AudClNm;
			AssetCd = AudClNm = "";

			// These calls and the one on ClyMisc all add replacements from the client object and
			// its sub-objects to the same dictionary.
			uITR.CreateReplFromObject(mDicReplacements, mRepOptions.ClientAllData);
			uITR.CreateReplFromObject(mDicReplacements, mRepOptions.ClientAllData.ClyPersonal);
			uITR.CreateReplFromObject(mDicReplacements, mRepOptions.ClientAllData.ClyReturn);

			// 07-JUL-08
			uITR.CreateReplFromObject(mDicReplacements, mRepOptions.ClientAllData.ClyMisc);

			// The assessing-officer area, type, range and number keys are written only for non-XML
			// output. The length checks at the end of the method still run for every format.
			if (mRepOptions.OutputFormat != eReportOutputFormat.XML)
			{
				mDicReplacements["DAO_ACd"] = mRepOptions.ClientAllData.Area_Cd;
				mDicReplacements["DAO_AoTyp"] = mRepOptions.ClientAllData.AO_Type;
				mDicReplacements["DAO_RngCd"] = mRepOptions.ClientAllData.Range_Cd;
				mDicReplacements["DAO_AoNo"] = mRepOptions.ClientAllData.Ao_No;
			}

			// The key takes the numeric residential status as its suffix. For example, Res_Status
			// 2 sets "TckResStat.2" to the marker character.
			mDicReplacements["TckResStat." + mRepOptions.ClientAllData.Res_Status] = "\uF0FC";

			// The returned count of bank entries decides whether the blank-entry message is
			// logged. BnkCnt is later reused for "MBP" counts in forms 4 to 6.
			BnkCnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "BK", mDicErrMssg);

			if (BnkCnt == 0)
				mDicErrMssg[(mErrCtr++).ToString()] = "Master GenInfo (Bank A/c Details) : Blank Entry ?";

			// 09-JUL-08 - check : for SolTr Prp

			NatureCnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "TRP");

			// When entries exist the message is sBlank; when there are none it is sNotAplcbl.
			mDicReplacements["NaMsg_TRP"] = NatureCnt > 0 ? sBlank : sNotAplcbl;

			// 14-AUG-08
			AIR_Sz = uITR.CreateReplForClyGenInfoSpcl(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "AIR");

			// AIR uses the Spcl variant of the GenInfo call. A zero count fills both parts of the
			// message, and any positive count blanks them.
			mDicReplacements["NaMsg_AIR1"] = AIR_Sz > 0 ? sBlank : sNot1;
			mDicReplacements["NaMsg_AIR2"] = AIR_Sz > 0 ? sBlank : sAplcbl1;
			mDicReplacements["AIR_Sz"] = AIR_Sz.ToString();

			/********* LOGIC FOR CHECKBOXES *********/

			if (mRepOptions.ReportModule != eModules.ITR3)
			{
				// The representative-assessee flag is "Y" when at least one "RRA" entry exists.
				isRRA = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "RRA");
				mDicReplacements["RetByRepAssee"] = isRRA > 0 ? "Y" : "N";

				// Only non-individual statuses need a signing PAN, so status "I" skips this check.
				if (mRepOptions.ClientAllData.Status != "I" &&
					!UtilsString.HasContent(mRepOptions.ClientAllData.ClyReturn.Sign_PAN))
				{
					mDicErrMssg[(mErrCtr++).ToString()] = "Client Master (Return) : Blank  I (PAN) for Verification";
				}
			}

			// 09-JUL-08 - BY DIFFERENT STATUS CODE
			if (mRepOptions.ReportModule == eModules.IT_RetForm_2)	// Flag Changed at 27th Jun
			{
				// For ITR-2 an unmatched status still gets ASSE_STATUS "I", with tick 3. ITR-3 and
				// ITR-4 give those statuses a blank ASSE_STATUS instead.
				AudClNm = "I";
				// Tick "3" is the fallback when the status is neither "I" nor one of the "HN"
				// characters.
				AssetCd = "3";

				if (mRepOptions.ClientAllData.Status == "I")
				{
					AssetCd = "1";
				}
				else if ("HN".IndexOf(mRepOptions.ClientAllData.Status) > -1)
				{
					// IndexOf on "HN" matches "H", "N" or "HN". An empty Status also matches,
					// because IndexOf of an empty string returns 0. In this case the birth date is
					// blanked.
					AssetCd = "2";
					AudClNm = "H";

					// 09-DEC-08 : Dt. Of Birth to Null for HUF, ie when ASSE_STATUS = H
					mDicReplacements["Mst_Cly_Off.Dt_Brth_Inco_Str"] = "";
				}

				// Only one of TckStatF2.1, .2 or .3 is set, so the form shows exactly one status
				// tick.
				mDicReplacements["TckStatF2." + AssetCd] = "\uF0FC";
				mDicReplacements["ASSE_STATUS"] = AudClNm;
			}

			// 09-JUL-08 - BY DIFFERENT STATUS CODE
			if (mRepOptions.ReportModule == eModules.IT_RetForm_3)
			{
				// AudClNm still holds its initial "" here, so an unmatched status writes a blank
				// ASSE_STATUS.
				AssetCd = "3";

				if (mRepOptions.ClientAllData.Status == "I")
				{
					AssetCd = "1";
					mDicReplacements["ASSE_STATUS"] = mRepOptions.ClientAllData.Status;	// 21-JUL-09
					AudClNm = "I";
				}
				else if ("HN".IndexOf(mRepOptions.ClientAllData.Status) > -1)
				{
					AssetCd = "2";
					AudClNm = "H";

					// 09-DEC-08 : Dt. Of Birth to Null for HUF, ie when ASSE_STATUS = H
					mDicReplacements["Mst_Cly_Off.Dt_Brth_Inco_Str"] = "";
				}

				mDicReplacements["TckStatF3." + AssetCd] = "\uF0FC";
				mDicReplacements["ASSE_STATUS"] = AudClNm;
			}

			// 09-JUL-08 - BY DIFFERENT STATUS CODE
			if (mRepOptions.ReportModule == eModules.IT_RetForm_4)
			{
				// 20-JAN-09 - IMP GenInfo Required
				DSACnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "44AB", mDicErrMssg);

				// 09-APR-09 - Dealt Audit at JS (single combined)
				AudClNm = uITR.GetSafeDicValue(mDicReplacements, "Mst_Cly_Ret.Aud_44ABa");

				// The audit message is logged only when the audit flag read back from the
				// dictionary is "2" and no "44AB" entries exist.
				if (DSACnt == 0 && AudClNm == "2")
					mDicErrMssg[(mErrCtr++).ToString()] = "Master GenInfo (Audit Details) : Not Entered";

				// BnkCnt now counts "MBP" entries, not bank entries. It feeds NaMsg_Mn3 and
				// Nature_Sz below.
				BnkCnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "MBP", mDicErrMssg);

				AssetCd = "3";
				// AudClNm must be reset here because it still holds the audit flag. Without the
				// reset, an unmatched status would write that flag into ASSE_STATUS.
				AudClNm = "";

				if (mRepOptions.ClientAllData.Status == "I")
				{
					AssetCd = "1";
					AudClNm = "I";
				}
				else if ("HN".IndexOf(mRepOptions.ClientAllData.Status) > -1)
				{
					AssetCd = "2";
					AudClNm = "H";

					// 09-DEC-08 : Dt. Of Birth to Null for HUF, ie when ASSE_STATUS = H
					mDicReplacements["Mst_Cly_Off.Dt_Brth_Inco_Str"] = "";
				}

				mDicReplacements["TckStatF4." + AssetCd] = "\uF0FC";
				mDicReplacements["ASSE_STATUS"] = AudClNm;

				// NaMsg_Mn3 is written only when the count is zero, but Nature_Sz is always
				// written. For example, 0 entries gives "0".
				if (BnkCnt == 0)
				{
					mDicReplacements["NaMsg_Mn3"] = sNotAplcbl;
				}
				mDicReplacements["Nature_Sz"] = BnkCnt.ToString();
			}

			if (mRepOptions.ReportModule == eModules.IT_RetForm_5)
			{
				DSACnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "44AB", mDicErrMssg);
                // ITR-5 reads Aud_44AB, while ITR-4, ITR-6 and ITR-8 read Aud_44ABa.
                AudClNm = uITR.GetSafeDicValue(mDicReplacements, "Mst_Cly_Ret.Aud_44AB");

				// The wording differs from the other forms' audit message, and so does the source
				// key noted above.
				if (DSACnt == 0 && AudClNm == "2")
					mDicErrMssg[(mErrCtr++).ToString()] = "Master GenInfo (Audit u/s 44AB) : Not Entered ?";

				// The counts from "PE", "ON" and "CinP" are discarded. These calls are made only
				// for the replacements and messages they add.
				uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "PE", mDicErrMssg);
				uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "ON");	// 18-Aug-08
				uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "CinP", mDicErrMssg);

				BnkCnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "MBP", mDicErrMssg);

				if (BnkCnt == 0)
				{
					mDicReplacements["NaMsg_Mn3"] = sNotAplcbl;
				}
				mDicReplacements["Nature_Sz"] = BnkCnt.ToString();

				// Called here, after the "PE" GenInfo call, so that the "PE" entries are already
				// in the dictionary.
				PE_NR_yn();

				// 06-AUG-08
				string wk = "";
				// TryGetValue sets wk to null when the key is absent. That value fails the "2"
				// test, so it falls back to "1".
				mDicReplacements.TryGetValue("Mst_Cly_Gi.Str1.CinP.0", out wk);

				// Only "2" keeps its value; null, empty or any other value becomes "1", which
				// gives tick 1 and "N".
				wk = wk == "2" ? "2" : "1";
				mDicReplacements["Tck_ChngP." + wk] = "\uF0FC";
				mDicReplacements["PrvYrMmbrPrtnrChange"] = wk == "2" ? "Y" : "N";

				/********* LOGIC FOR CHECKBOXES *********/
				mDicReplacements["StatusF5"] = Status.GetStatusCd_F5(mRepOptions.ClientAllData.Status);
			}

			if (mRepOptions.ReportModule == eModules.IT_RetForm_6)
			{
				// 20-JAN-09 - IMP GenInfo Required
				DSACnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "44AB", mDicErrMssg);

                AudClNm = uITR.GetSafeDicValue(mDicReplacements, "Mst_Cly_Ret.Aud_44ABa");
                if (DSACnt == 0 && AudClNm == "2")
					mDicErrMssg[(mErrCtr++).ToString()] = "Master GenInfo (Audit Details) : Not Entered";

				uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "PE", mDicErrMssg);
				uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "ON");	// 18-Aug-08

				BnkCnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "MBP", mDicErrMssg);

				if (BnkCnt == 0)
				{
					mDicReplacements["NaMsg_Mn3"] = sNotAplcbl;
				}
				mDicReplacements["Nature_Sz"] = BnkCnt.ToString();

				/********* LOGIC FOR CHECKBOXES *********/
				mDicReplacements["StatusF6"] = Status.GetStatusCd_F6(mRepOptions.ClientAllData.Status);

				// The company counts as domestic unless IsStatusTrue matches the status against
				// "O".
				mDicReplacements["Co_IsDomestic"] = Status.IsStatusTrue(mRepOptions.ClientAllData.Status, "O") ? "No" : "Yes";

				// If the status does not pass the "LT" test, no private/public code is written and
				// an error is logged instead.
				if (Status.IsStatusTrue(mRepOptions.ClientAllData.Status, "LT"))
				{
					mDicReplacements["Co_Pvt_Pub"] = Status.IsStatusTrue(mRepOptions.ClientAllData.Status, "L") ? "1" : "2";
				}
				else
					mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : STATUS Not PUBLIC/PRIVATE Company";

				// This flag uses exact equality with "L" or "T", not IsStatusTrue, so it can
				// differ from Co_Pvt_Pub for multi-character statuses.
				mDicReplacements["IsDomesticCo"] = mRepOptions.ClientAllData.Status == "L" || mRepOptions.ClientAllData.Status == "T" ? "Y" : "N";
			}

			if (mRepOptions.ReportModule == eModules.IT_RetForm_7)
			{
				uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "TX10", mDicErrMssg);

				// The address-change tick is set only when "NA" entries exist. Str3 of the first
				// entry decides which tick is used.
				Int32 ItItmCnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "NA");
				if (ItItmCnt > 0)
				{
					// A value of "1" keeps tick 1; any other value, including an absent key,
					// selects tick 2.
					AssetCd = ""; mDicReplacements.TryGetValue("Mst_Cly_Gi.Str3.NA.0", out AssetCd);
					AssetCd = AssetCd == "1" ? AssetCd : "2";
					mDicReplacements["TckADDRS_Chnge." + AssetCd] = "\uF0FC";
				}

				// 9-July-08 NULLs set to "2" , by default
				AssetCd = mRepOptions.ClientAllData.ClyReturn.First_Assmt == 2 ? "2" : "1";
				mDicReplacements["TckASSMNT_1st." + AssetCd] = "\uF0FC";

				// Only a stored 2 gives tick "2"; 0, 1 or any other value gives tick "1". The
				// first-assessment tick above follows the same rule.
				AssetCd = mRepOptions.ClientAllData.ClyReturn.Mrgnl_Rate == 2 ? "2" : "1";
				mDicReplacements["TckMRGNL_RTE." + AssetCd] = "\uF0FC";

				// Only a stored 2 yields "Yes".
				mDicReplacements["ASSD_WLTH_TAX"] = (mRepOptions.ClientAllData.ClyReturn.Ass2Wlth_Tax == 2) ? "Yes" : "No";

				/********* LOGIC FOR CHECKBOXES *********/
				mDicReplacements["Status_F7"] = Status.GetStatusCd(mRepOptions.ClientAllData.Status);
			}

			// FBT
			if (mRepOptions.ReportModule == eModules.IT_RetForm_8)
			{
				// This branch uses its own locals, so AudClNm and DSACnt keep their earlier
				// values.
				int FbtDSACnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "44AB", mDicErrMssg);
                string AudClName = uITR.GetSafeDicValue(mDicReplacements, "Mst_Cly_Ret.Aud_44ABa");

                if (FbtDSACnt == 0 && AudClName == "2")
					mDicErrMssg[(mErrCtr++).ToString()] = "Master GenInfo (Audit Details) : Not Entered";

				// Fringe Benefit u/s 115WA          
				uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "NA");

				uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "PE", mDicErrMssg);

				string FlCd = "3", StatCd = "";

				// Status "L", "T" or "O" gives file code 1 and a company status code from
				// GetStatusFbtCoCd.
				if("LTO".IndexOf(mRepOptions.ClientAllData.Status)>-1)
				{
					FlCd = "1";
					StatCd = Status.GetStatusFbtCoCd(mRepOptions.ClientAllData.Status);
				}
				else if ("BP".IndexOf(mRepOptions.ClientAllData.Status)>-1)
				{
					// "B" or "P" gives code 2 with a blank Fbt_Stat2. Any other status keeps code
					// 3.
					FlCd = "2";
				}

				mDicReplacements["Fbt_Stat1"] = FlCd;
				mDicReplacements["Fbt_Stat2"] = StatCd;

				PE_NR_yn();
			}

			// The blank birth date check applies only to XML output. ITR-5, ITR-6 and ITR-8 word it
			// as incorporation date.
			if (!UtilsDate.HasDate(mRepOptions.ClientAllData.Dt_Brth_Inco) && mRepOptions.OutputFormat == eReportOutputFormat.XML)
			{
				// The default wording names birth date. Forms 5, 6 and 8 switch it to
				// incorporation date.
				string BrthMsg = "Client Master : Blank Date of BIRTH";
				if (mRepOptions.ReportModule == eModules.IT_RetForm_5 || mRepOptions.ReportModule == eModules.IT_RetForm_6 ||
					mRepOptions.ReportModule == eModules.IT_RetForm_8)
				{
					BrthMsg = "Client Master : Blank Date of INCORPORATION";
				}
				mDicErrMssg[(mErrCtr++).ToString()] = BrthMsg;
			}

			if (!UtilsString.HasContent(mRepOptions.ClientAllData.Email1))
				mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Blank eMail Id";

			// Only non-individual statuses need the name of the person signing the return.
			if (mRepOptions.ClientAllData.Status != "I" &&
				!UtilsString.HasContent(mRepOptions.ClientAllData.ClyReturn.I_Name))
			{
				mDicErrMssg[(mErrCtr++).ToString()] = "Client Master (Return) : Blank I (Name)";
			}

			#region simplify, but without validations
			// The yes/no text comes from Give_YesNo_ItCd. The tick and flag below are derived
			// separately from the same field.
			mDicReplacements["Acc_44AA"] = Give_YesNo_ItCd(mRepOptions.ClientAllData.ClyReturn.Accs_44AA);

			// A stored 2 maps to tick "1" and flag "Y"; any other value maps to tick "2" and "N".
			// The tick number is the reverse of the stored code.
			AssetCd = mRepOptions.ClientAllData.ClyReturn.Accs_44AA == 2 ? "1" : "2";
			mDicReplacements["Tck44AA." + AssetCd] = "\uF0FC";
			mDicReplacements["Flag_44AA"] = AssetCd == "1" ? "Y" : "N";

			// Same mapping as 44AA. It reads Aud_44AB from the client object, not from the
			// dictionary.
			AssetCd = mRepOptions.ClientAllData.ClyReturn.Aud_44AB == 2 ? "1" : "2";
			mDicReplacements["Tck44AB." + AssetCd] = "\uF0FC";
			mDicReplacements["Flag_44AB"] = AssetCd == "1" ? "Y" : "N";

			// based on Ret_Rcpt_No
			AudClNm = mRepOptions.ClientAllData.ClyMisc.Ret_Rcpt_No;
			// A non-blank receipt number marks the return as revised: code "2", "R", "Revised". A
			// blank one marks it original: "1", "O", "Original".
			AssetCd = UtilsString.HasContent(AudClNm) ? "2" : "1";
			mDicReplacements["RET_ORGNL_RVSD_Cd"] = AssetCd;
			mDicReplacements["RET_ORGNL_RVSD_Xml"] = UtilsString.HasContent(AudClNm) ? "R" : "O";
			mDicReplacements["RET_ORGNL_RVSD_Full"] = UtilsString.HasContent(AudClNm) ? "Revised" : "Original";

			mDicReplacements["RetFilingSecnCd_IT"] = mRepOptions.ClientAllData.ClyMisc.Ret_Sectn;
			// This reuses AssetCd from the receipt-number check, so it must stay before AssetCd is
			// reassigned.
			mDicReplacements["TckIR_OR." + AssetCd] = "\uF0FC";

			// THIS FUNCTION IS CUMULATIVE - 07-JUL-08
			BankDetails();

			// A zero or negative Sex value writes nothing. Sex 1 maps to "1", and any other
			// positive value maps to "2". BankDetails runs just before this.
			if (mRepOptions.ClientAllData.ClyPersonal.Sex > 0)
			{
				AudClNm = mRepOptions.ClientAllData.ClyPersonal.Sex == 1 ? "1" : "2";
				mDicReplacements["Sex_Cd"] = AudClNm;
				mDicReplacements["Sex_Txt"] = mRepOptions.ClientAllData.ClyPersonal.SexText;
				mDicReplacements["TckSex." + AudClNm] = "\uF0FC";
			}

			// Give_I_Details returns at least four parts: name, father's name, capacity and PAN.
			string[] retI = Give_I_Details();
			mDicReplacements["RET_I_NAME"] = retI[0];
			mDicReplacements["RET_FATHR_NAME"] = retI[1];

			// Both checks use the same father-name field. At most one of them can fire, since an
			// empty name is never over 25 characters.
			if(retI[1].Length==0)
				mDicErrMssg[(mErrCtr++).ToString()] = "Client Master (Prsnl) : Blank FATHER NAME";

			if (retI[1].Length > 25)
				mDicErrMssg[(mErrCtr++).ToString()] = "Client Master (Prsnl) : FATHER NAME exceeds 25 characters";

			mDicReplacements["RET_CAPACITY"] = retI[2];
			mDicReplacements["RET_I_PAN"] = retI[3];

			uITR.GetCorrAddrs(mDicReplacements, mRepOptions.ClientAllData, mDicErrMssg);

			// If no signing date is set, the current date is used.
			DateTime ReturnSnD = UtilsDate.HasDate(mRepOptions.ClientAllData.ClyReturn.Sign_Date) ? mRepOptions.ClientAllData.ClyReturn.Sign_Date : DateTime.Now;

			// XML output uses DateToXml. Every other format uses day/month/four-digit year with
			// slashes.
			mDicReplacements["TODAYS_DATE"] = mRepOptions.OutputFormat == eReportOutputFormat.XML ? UtilsDate.DateToXml(ReturnSnD) : ReturnSnD.ToString("dd/MM/yyyy");
			AudClNm = mRepOptions.ClientAllData.ClyReturn.Sign_Place;
			// A blank signing place falls back to the user parameter "UpFi_Place".
			mDicReplacements["DEFOLT_PLACE"] = UtilsString.HasContent(AudClNm) ? AudClNm : mRepOptions.UserParams.GetValueByPFixCd("UpFi_Place");
			mDicReplacements["DEFOLT_ASS_YR"] = BrileNex.Apps0910.Library.ConstantsYears.YearAss;

			// For forms 5 to 8 in non-XML output, the customer name key is overwritten with the
			// full name.
			if (mRepOptions.OutputFormat != eReportOutputFormat.XML &&
				(mRepOptions.ReportModule == eModules.IT_RetForm_5 || mRepOptions.ReportModule == eModules.IT_RetForm_6 ||
				mRepOptions.ReportModule == eModules.IT_RetForm_7 || mRepOptions.ReportModule == eModules.IT_RetForm_8))
			{
				mDicReplacements["Mst_Cly_Off.Cust_Nm"] = mRepOptions.ClientAllData.FullName;
			}

			// 10-JAN-09 - Applicable for EditorD7, EditorVrepts Only
			mDicReplacements["FullName"] = mRepOptions.ClientAllData.FullName;

			// 07-JAN-09 - Replace TeleNo on Return as Blank Depending on UserParam
			if (mRepOptions.UserParams.GetValueByPFixCd("UpFc_TelNoOnRet") == "N")
			{
				// Telephone and STD code are blanked only when the user parameter is exactly "N".
				mDicReplacements["TELE1_TO_PRINT"] = "";
				mDicReplacements["STD_CD_TO_PRINT"] = "";
			}
			#endregion

			/********* Validations *********/
			AudClNm = uITR.GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Pan_No");
			// The PAN is read back from the dictionary and must be exactly 10 characters long.
			if (AudClNm.Length != 10)
			{
				mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Invalid PAN #";
			}

			AudClNm = uITR.GetSafeDicValue(mDicReplacements, "Mst_Cly_Misc.Ret_Sectn");
			// ITR-8 is exempt from the filing section check.
			if (AudClNm.Length == 0 && mRepOptions.ReportModule != eModules.IT_RetForm_8)
			{
				mDicErrMssg[(mErrCtr++).ToString()] = "Client Master (Misc) : Invalid IT Filing Section";
			}

			AudClNm = uITR.GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Desgntn_AO");
			if (AudClNm.Length == 0)
			{
				mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Blank Designation of AO";
			}

			// The four officer-code length checks run only when the area code or AO type has
			// content. For example, a one-letter AO type must be stored padded to two characters.
			if (UtilsString.HasContent(mRepOptions.ClientAllData.Area_Cd) || UtilsString.HasContent(mRepOptions.ClientAllData.AO_Type))
			{
				if (mRepOptions.ClientAllData.Area_Cd.Length != 3)
				{
					mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Invalid AREA CODE  (3 characters)";
				}

				if (mRepOptions.ClientAllData.AO_Type.Length != 2)
				{
					mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Invalid AO TYPE    (2 characters) Eg: ' W', if one character";
				}

				if (mRepOptions.ClientAllData.Range_Cd.Length != 3)
				{
					mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Invalid RANGE CODE (3 characters)";
				}

				if (mRepOptions.ClientAllData.Ao_No.Length != 2)
				{
					mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Invalid AO No.     (2 characters) Eg: '09', if one digit";
				}
			}
		}

		/// <summary>
		/// The tick is "1" and NRI_PeYN is "Y" only when PE_NonRes in the dictionary is "2" and
		/// Res_Status is 2. Every other combination gives tick "2" and "N".
		/// </summary>
		internal void PE_NR_yn()
		{
			// 25-Jul-08
			string PE_NonRes = uITR.GetSafeDicValue(mDicReplacements, "Mst_Cly_Ret.PE_NonRes");
			string PE_tck = "2";

			if (PE_NonRes == "2"	// yes
				&& mRepOptions.ClientAllData.Res_Status == 2)
			{
				PE_tck = "1";	// PE is There , NR is No	// this is happening Correct !
			}

			mDicReplacements["TckPEIndia." + PE_tck] = "\uF0FC";
			mDicReplacements["NRI_PeYN"] = PE_tck == "1" ? "Y" : "N";
		}

		/// <summary>
		/// Reads the first bank entry's Str5 and Str3 fields from the dictionary, so it depends on
		/// the earlier "BK" GenInfo call. An empty value defaults to "1" for both.
		/// </summary>
		internal void BankDetails()
		{
			string isRef = "";
			mDicReplacements.TryGetValue("Mst_Cly_Gi.Str5.BK.0", out isRef);
			isRef = isRef == "" ? "1" : isRef;
			mDicReplacements["Tck_RfndChq." + isRef] = "\uF0FC";

			string AcType = "";
			mDicReplacements.TryGetValue("Mst_Cly_Gi.Str3.BK.0", out AcType);

			AcType = AcType == "" ? "1" : AcType;

			// 19-DEC-08
			if (mRepOptions.ReportModule == eModules.IT_RetForm_7)
			{
				// Form 7 always gets a text account type: "2" gives CURRENT, and anything else
				// gives SAVINGS.
				mDicReplacements["ACC_Type"] = AcType == "2" ? "CURRENT" : "SAVINGS";
			}
			else if (isRef == "2")
			{
				// Other forms set the savings/current tick only when the refund flag is "2".
				mDicReplacements["TckSvngCur." + AcType] = "\uF0FC";
			}

			// The MICR code is read and checked only when the refund flag is "2". A blank code
			// logs an error.
			if (isRef == "2")
			{
				AcType = "";
				mDicReplacements.TryGetValue("Mst_Cly_Gi.Str6.BK.0", out AcType);
				mDicReplacements["BnkAccMicr"] = AcType;

				if (!UtilsString.HasContent(AcType))
					mDicErrMssg[(mErrCtr++).ToString()] = "Master GenInfo (Bank A/c) : MICR Code is Blank";
			}
		}

		/// <summary>
		/// Writes the count of each company GenInfo block into its own _Sz key. The count from "HS"
		/// is not stored.
		/// </summary>
		internal void SetMasterDataCo()
		{
			// in Source - Return Checks GenInfo - Appns
			uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "HS", mDicErrMssg);
		
			int BOrgCnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "BRO");
			mDicReplacements["Co_BOrg_Sz"] = BOrgCnt.ToString();

			int ManagCnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "PMD", mDicErrMssg);
			mDicReplacements["Md_DSP_Sz"] = ManagCnt.ToString();

			int BOSCnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "PBO", mDicErrMssg);
			mDicReplacements["ShrHolder_Sz"] = BOSCnt.ToString();

			int NatureCnt = uITR.CreateReplForClyGenInfo(mDicReplacements, mRepOptions.GiClyInfo.GiMn, "NCO", mDicErrMssg);
			mDicReplacements["CoNature_Sz"] = NatureCnt.ToString();
		}

		/// <summary>
		/// Makes one flag call per block and item pair: three building items, eight machinery
		/// items, one furniture item and one "Iast" item.
		/// </summary>
		internal void AnyDeprctn()
		{
			AnyDprctnAmt("Bldg", "0");
			AnyDprctnAmt("Bldg", "1");
			AnyDprctnAmt("Bldg", "2");

			AnyDprctnAmt("Mchn", "0");
			AnyDprctnAmt("Mchn", "1");
			AnyDprctnAmt("Mchn", "2");
			AnyDprctnAmt("Mchn", "3");

			AnyDprctnAmt("Mchn", "4");
			AnyDprctnAmt("Mchn", "5");
			AnyDprctnAmt("Mchn", "6");
			AnyDprctnAmt("Mchn", "7");

			AnyDprctnAmt("Furn", "0");

			AnyDprctnAmt("Iast", "0");
		}

		/// <summary>
		/// Adds the stored values for the five section keys and writes "Y" if the total is nonzero.
		/// For example, pBlk "Mchn" and pItm "3" read "Mchn.Opng.3" through "Mchn.Ded2.3" and write
		/// "Mchn.3". Values 100 and -100 cancel out to 0, which gives "N".
		/// </summary>
		private void AnyDprctnAmt(string pBlk, string pItm)
		{
			Dictionary<string, Anx_Fnl_Vals> mDic = mRepOptions.FnlValsInfo.DicFnlVals;
			string[] Sections = new string[] { ".Opng.", ".AddB.", ".Ded.", ".AddA.", ".Ded2." };

			double dblMiscAmt = 0;

			for (int i = 0; i < Sections.Length; i++)
			{
				dblMiscAmt += TaxUtils.Pick1StoredFnlValue(mDic, pBlk + Sections[i] + pItm);
			}

			mDicReplacements[pBlk + "." + pItm] = dblMiscAmt != 0 ? "Y" : "N";
		}
	}
}
