/*
 * Fills a stored form template with one client's data. RoOtherForms carries the inputs: client
 * record and license, the form name, final values, and FBT details, which only the I3CD_Anx form
 * needs. RepOtherForms.DefineLogic builds one dictionary that maps placeholder keys to text. The
 * text comes from client, personal, return, address, status, year, user-parameter and license
 * data. It then copies the form's template bytes from the resource manager to a file beside the
 * report file. Finally it passes every key and value to the report as replacements.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using abstraction.reporting;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.License0910.Data;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports {
	internal class RoOtherForms : ReportOptionsBasic {
		private LicensedClient mLicense;
		private string mFormName = null;
		private Mst_Cly_Off mClientAllData = null;
		private Anx_Fnl_Vals[] mFnlVals = null;
		private FnlValsInfo mFnlValsInfo = null;
		private FbtInfo mFbtInfo = null;
		public RoOtherForms( Mst_Cly_Off pClientInfo, LicensedClient pLicense, string pFormName, bool pDisplayReport) : base( pClientInfo, eModules.NEW_RETURN, pDisplayReport) {
			mLicense = pLicense;
			mFormName = pFormName;
		}
		public LicensedClient License { get { return mLicense; } }
		public string FormName { get { return mFormName; } }
		public Mst_Cly_Off ClientAllData {
			get { return mClientAllData; }
			set { mClientAllData = value; }
		}
		public Anx_Fnl_Vals[] FnlVals {
			get { return mFnlVals; }
			// Assigning the values also rebuilds FnlValsInfo from them. FnlValsInfo stays null
			// until this setter has run, and constructContent reads it without a check.
			set {
				mFnlVals = value;
				mFnlValsInfo = new FnlValsInfo(eModules.FINAL_DETAILS, mFnlVals);
			}
		}
		public FnlValsInfo FnlValsInfo { get { return mFnlValsInfo; } }
		public FbtInfo Fbt_Info {
			get { return mFbtInfo; }
			set { mFbtInfo = value; }
		}
	}

	internal class RepOtherForms : iTaxRLogic {
		private RoOtherForms mRepOptions = null;
		private Dictionary<string,string> dicReplacements = new Dictionary<string, string>();
		internal RepOtherForms( RoOtherForms pOptions) : base( pOptions ) { 	
			mRepOptions = pOptions;
		}

		public override void DefineLogic() {
			constructContent();
		}

		private void constructContent() {
			// ClientAllData and its ClyPersonal and ClyReturn parts are dereferenced directly, so
			// all three must be set before DefineLogic runs.
			uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData);
			uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData.ClyPersonal);
			uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData.ClyReturn);
			uITR.GetCorrAddrs( dicReplacements, mRepOptions.ClientAllData, dicReplacements );
			dicReplacements["Status_CdTxt"] = Status.GetStatusCdTxt(mRepOptions.ClientAllData.Status);
			dicReplacements["DEFOLT_PRV_YR_START"]  = new DateTime(ConstantsYears.PYr,4,1).ToString("dd/MM/yyyy");
			dicReplacements["DEFOLT_PRV_YR_END"]    = new DateTime(2009 ,3,31).ToString("dd/MM/yyyy");
			dicReplacements["DEFOLT_ASS_YR"]        = ConstantsYears.YearAss;
			dicReplacements["DEFOLT_YR_S"]          = 2009.ToString();
			dicReplacements["DEFOLT_FIN_YR"]        = ConstantsYears.YearFin;
			dicReplacements["DEFOLT_PRV_YR"]        = new DateTime(2009,3,31).ToString("dd/MM/yyyy");
			dicReplacements["TODAYS_DATE"] = DateTime.Now.ToString("dd/MM/yyyy");
			dicReplacements["DEFOLT_PLACE"] = mRepOptions.UserParams.GetValueByPFixCd( "UpFi_Place" );
			dicReplacements["RET_CAPACITY"] = mRepOptions.ClientAllData.ClyReturn.Capacity;
			dicReplacements["DEFOLT_FIRM_NAME"] = mRepOptions.License.FirmName;
			dicReplacements["DEFOLT_FIRM_ADRS"] = mRepOptions.License.Address;
			dicReplacements["DEFOLT_MMBRSHP_NO"] = mRepOptions.UserParams.GetValueByPFixCd( "UpFi_MmbrshpNo" );
			dicReplacements["DEFOLT_SIGNG_BY"] = mRepOptions.UserParams.GetValueByPFixCd( "UpFi_SigngBy" );
			dicReplacements["DEFOLT_PTNR_PROP"] = mRepOptions.UserParams.GetValueByPFixCd( "UpFi_PtnrProp" );
			dicReplacements["DEFOLT_PROFSSN_NM"] = mRepOptions.UserParams.GetValueByPFixCd( "UpFi_Profession" );
			// Marks one salutation box by mapping the prefix to a digit: "Mrs." gives key
			// "TckRespct.2", and any prefix not listed falls to "TckRespct.0". The chosen key gets
			// the same fixed character as its value.
			string val = "0";
			if (mRepOptions.ClientAllData.Respact == "Shri" || mRepOptions.ClientAllData.Respact == "Mr.") val = "1";
			else if (mRepOptions.ClientAllData.Respact == "Smt" || mRepOptions.ClientAllData.Respact == "Mrs.") val = "2";
			else if (mRepOptions.ClientAllData.Respact == "Kumari") val = "3";
			else if (mRepOptions.ClientAllData.Respact == "M/s") val = "4";
			dicReplacements["TckRespct." + val] = "\uF0FC";
			// Status uses the same scheme. "I" gives "TckStatus.1". A status found inside "HN",
			// "LTO" or "BP" by IndexOf gives 2, 3 or 4, so "L", "T" and "O" all give 3. "A" gives
			// 5, the GDEW check gives 6, and anything else gives 0.
			val = "0";
			if(mRepOptions.ClientAllData.Status == "I") val = "1";
			else if ("HN".IndexOf(mRepOptions.ClientAllData.Status) > -1) val = "2";
			else if ("LTO".IndexOf(mRepOptions.ClientAllData.Status) > -1) val = "3";
			else if ("BP".IndexOf(mRepOptions.ClientAllData.Status) > -1) val = "4";
			else if (mRepOptions.ClientAllData.Status == "A") val = "5";
			else if (Status.IsStatusTrue(mRepOptions.ClientAllData.Status, "GDEW")) val = "6";
			dicReplacements["TckStatus." + val] = "\uF0FC";
			// For an individual with an empty return name, the client's full name is used instead.
			// Other statuses keep the return name even when it is empty.
			string lFlerNm = mRepOptions.ClientAllData.ClyReturn.I_Name;
			if ((mRepOptions.ClientAllData.Status == "I") && (!UtilsString.HasContent(lFlerNm))) lFlerNm = mRepOptions.ClientAllData.FullName;
			dicReplacements["RET_I_NAME"] = lFlerNm;


			// Only the I3CD_Anx form adds FBT figures, and Fbt_Info must be set for it. Each
			// annexure row adds eight keys built from its P_Fix_Cd: for a code X, these run from
			// "X.PL" through "X.Net".
			if(mRepOptions.FormName=="I3CD_Anx"){
				if(mRepOptions.Fbt_Info.FbtReturnDtls!=null) uITR.CreateReplFromObject( dicReplacements, mRepOptions.Fbt_Info.FbtReturnDtls);
				if(mRepOptions.Fbt_Info.FbtMn!=null){
					foreach( Fbt_Anex Anx in mRepOptions.Fbt_Info.FbtMn ){
						uITR.ParseReplValueByType(dicReplacements, Anx.P_Fix_Cd + ".PL",  Anx.F_Tot_PL);
						uITR.ParseReplValueByType(dicReplacements, Anx.P_Fix_Cd + ".BS",  Anx.F_Tot_BS);
						uITR.ParseReplValueByType(dicReplacements, Anx.P_Fix_Cd + ".RI",  Anx.F_Tot_RI);
						uITR.ParseReplValueByType(dicReplacements, Anx.P_Fix_Cd + ".OHd", Anx.F_Tot_OHd);
						uITR.ParseReplValueByType(dicReplacements, Anx.P_Fix_Cd + ".Ded", Anx.F_Tot_Ded);
						uITR.ParseReplValueByType(dicReplacements, Anx.P_Fix_Cd + ".TotA",Anx.F_Tot_Add);
						uITR.ParseReplValueByType(dicReplacements, Anx.P_Fix_Cd + ".Gross",Anx.F_TotGross);
						uITR.ParseReplValueByType(dicReplacements, Anx.P_Fix_Cd + ".Net",  Anx.F_TaxblAmt);
					}
				}
			}
			uITR.CreateReplFromFnlVals( dicReplacements, mRepOptions.FnlValsInfo.FinalValues);

			// The file is registered with the report before it is written. Errors from Close are
			// ignored. A failed create or write propagates, so Replacement never runs.
			FileStream fw = null;
			string lTmpFile = mRepOptions.ReportFile + "_1";
			iFile rFile = report.AddFile( new FileInfo( lTmpFile ));
			try{
				fw = new FileStream( lTmpFile, FileMode.Create);
				byte[] Bts = (byte[])ReportTemplates.ResourceManager.GetObject(mRepOptions.FormName);
				fw.Write(Bts, 0, Bts.Length);
			}
			finally{
				if(fw!=null) try{ fw.Close();}catch{}
			}
			Replacement();
		}
		private void Replacement() {
			// A Dictionary's Keys and Values enumerate in matching order, so lFlds[i] pairs with
			// lVals[i].
			List<string> lFlds = new List<string>(dicReplacements.Keys);
			List<string> lVals = new List<string>(dicReplacements.Values);
			for (int i= 0; i < lVals.Count; i++) {
				// Only a value equal to the literal "dd/mm/yyyy" is blanked. Dates formatted above
				// come out as digits and are kept.
				if ("dd/mm/yyyy" == lVals[i]) lVals[i] = string.Empty;
			}
			report.AddReplacements( lFlds.ToArray(), lVals.ToArray() );
		}
	} //class closed
}//namespace closed
