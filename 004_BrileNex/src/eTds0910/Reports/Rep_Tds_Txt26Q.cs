/*
 * Builds a caret-separated text return from one quarter's challans and their deductee entries,
 * then feeds its lines into the report as plain text. The constructor loads the challans and
 * entries and works out the quarter's date range. DefineLogic runs ConstructContent, which picks
 * the challans for the form and quarter, fills one file header, one batch header, and for each
 * challan a CC_Hdr followed by its DD_Hdr rows, then has Write_CsvHdrs write them all. The shared
 * counter mSrl hands out line numbers in exactly the order the records are written, so the
 * builders must run as file, batch, then each challan with its deductees. Validation messages
 * gather in mDicErrMssg while building, and IsDataValid reports them afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using abstraction.reporting;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Reports;
using tattva2.csv;

namespace BrileNex.eTds0910.Reports {
	/// <summary>
	/// Report logic whose output is the generated text file rather than a laid-out report; the
	/// constructor sets page length to zero.
	/// </summary>
	class Rep_Tds_Txt26Q : iTaxRLogic {
		/// <summary>
		/// Field array of the record currently being written, replaced for every record in
		/// Write_CsvHdrs.
		/// </summary>
		string[] rValues;
		/// <summary>
		/// Validation messages keyed by the running mErrCtr value ("1", "2", ...), so each message
		/// gets its own key; any entry here makes IsDataValid show the prompt.
		/// </summary>
		internal Dictionary<string, string> mDicErrMssg = new Dictionary<string, string>();

		RoTds_Txt mRepOptions = null;
		Tds_ChllnColl mChllnColl = new Tds_ChllnColl();
		Tds_DE_Coll mDeColl = new Tds_DE_Coll();

		iClientInterface mClient = null;

		/// <summary>
		/// Quarter bounds stay DateBad until the constructor fills them from the quarter number.
		/// </summary>
		DateTime mFrom = UtilsDate.DateBad;
		DateTime mTo = UtilsDate.DateBad;
		/// <summary>
		/// Root of the output tree: it holds the single batch header, which holds the challan
		/// headers, which hold their deductee headers.
		/// </summary>
		File_Hdr mCurr_Hdr = null;
		int mSrl = 1;
		/// <summary>
		/// Source of message keys for mDicErrMssg, incremented once per message.
		/// </summary>
		int mErrCtr = 1;

		/// <summary>
		/// Loads the option's challans and entries into the collections that ConstructContent
		/// filters, and takes the quarter's first and last dates from elements 0 and 1 of
		/// uTds.GiveQtrFromTo.
		/// </summary>
		internal Rep_Tds_Txt26Q(RoTds_Txt pOptions, iClientInterface pClient)
			: base(pOptions) {
			base.Report.PageLength = 0; // Pgbrk ignored during display...
			mRepOptions = pOptions;
			mClient = pClient;

			mChllnColl.AddRange(mRepOptions.TxtFvuInfo.TdsChlns);
			mDeColl.AddRange(mRepOptions.TxtFvuInfo.TdsNtrys);

			DateTime[] qDts = uTds.GiveQtrFromTo((eTdsQrtr)mRepOptions.TxtFvuInfo.QuarterNo);
			mFrom = qDts[0];
			mTo = qDts[1];

			mCurr_Hdr = new File_Hdr();
		} // Rep_Tds_Txt26Q  .  .  .  end  . . . . . . . . . . . . . . . . . . . . . . . . . .  .

		/// <summary>
		/// Content has to be built first, because the validation messages are only collected while
		/// the headers are filled.
		/// </summary>
		public override void DefineLogic() {
			ConstructContent();

			// True when there were no messages, or when the user chose OK on the error prompt.
			mRepOptions.IsReportDataOK = IsDataValid();

			mRepOptions.DisplayReport = mRepOptions.IsReportDataOK;
			mRepOptions.DisplayReport = false;
		} // DefineLogic  .  .  .  end  . . . . . . . . . . . . . . . . . . . . . . . . . . . .  .

		/// <summary>
		/// Returns true straight away when no messages were collected. Otherwise it writes the
		/// heading and the messages to TdsError.txt under ConstantsPath.PathTds, shows them in an
		/// OK/Cancel box, and returns true only for OK.
		/// </summary>
		bool IsDataValid() {
			bool isDataOk = true;

			if (mDicErrMssg.Count > 0) {
				isDataOk = false;

				// Heading names the client by code and name so that the error list can be traced
				// to its client.
				string erHead = mRepOptions.ClyAllData.Cust_Cd + " - " + mRepOptions.ClyAllData.Cust_Nm;


				StringBuilder strBlr = new StringBuilder();
				strBlr.Append("Validation Failure(s) : [" + erHead + "]" + Environment.NewLine + Environment.NewLine);
				foreach (string key in mDicErrMssg.Keys)
					strBlr.Append("  " + mDicErrMssg[key] + Environment.NewLine);

				// FileMode.Create replaces any earlier error file; it is written before the prompt
				// lines are appended, so the file holds only the heading and the messages.
				StreamWriter txtErrWr = new StreamWriter(new FileStream(ConstantsPath.PathTds + "\\TdsError.txt", FileMode.Create));
				txtErrWr.Write(strBlr.ToString());
				txtErrWr.Close();

				// These instructions go into the dialog only, not into the file.
				strBlr.Append(Environment.NewLine + "Click <OK> to Continue with Errors  /  <Cancel> to Abort  ??");
				strBlr.Append(Environment.NewLine + Environment.NewLine + Environment.NewLine +
						"[ For corrections, ERRORS  listed in  '\\csITax\\I0809\\Tds\\TdsError.txt'  File of working Computer]  " +
						Environment.NewLine);

				DialogResult wrngResult = MessageBox.Show(strBlr.ToString(),
						".Txt File Validation  Errors  . . .",
						MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);

				isDataOk = (wrngResult == DialogResult.OK);
			}
			return isDataOk;
		} // -------------------------------

		/// <summary>
		/// Does nothing when no challan matches the form and quarter: no headers, no validation
		/// messages, and New_TdsChlns and New_TdsNtrys are left as they were. Otherwise it builds
		/// the whole header tree, writes it, and hands back the challans and entries used.
		/// </summary>
		void ConstructContent() {
			List<Tds_DataNtry> tdsNtryAll = new List<Tds_DataNtry>();

			List<string> sectnCds = new List<string>();
			// Section codes that belong to the selected form number; only challans of these
			// sections go into the file.
			sectnCds.AddRange((new Tds_MstSectn()).GetAllSectn4Form(mRepOptions.TxtFvuInfo.FormNo));

			// Challans restricted by the form's sections, the entries and the quarter's date
			// range.
			Tds_ChllnColl sctnChlnColl = mChllnColl.FilterByFormQtr(
					sectnCds, mRepOptions.TxtFvuInfo.TdsNtrys, mFrom, mTo);
			if (sctnChlnColl.Count > 0) {
				// Sorting by Ctr fixes the challan order, and with it each challan's record number
				// and line number.
				sctnChlnColl.SortByCtr();
				// Sum of the deposits of all chosen challans for the batch total; for example,
				// deposits of 1000.00 and 250.50 give 1250.50.
				double totChlnTxDpTxt = 0.00;

				Tds_Challan lCurrChlln;
				for (int indzChlln = 0; indzChlln < sctnChlnColl.Count; ++indzChlln) {
					lCurrChlln = sctnChlnColl[indzChlln];
					totChlnTxDpTxt += lCurrChlln.Tot_TaxDepostd;
				}

				Set_FileHdr_26Q();
				Set_BatchHdr_26Q(sctnChlnColl.Count, totChlnTxDpTxt);

				// One-based challan record number; it is passed to the challan header and to each
				// of its deductee rows so the rows point back to their challan.
				int uniCDrecoNo = 1;
				List<CC_Hdr> uniqueCC = new List<CC_Hdr>();
				for (int lIndzChlln = 0; lIndzChlln < sctnChlnColl.Count; ++lIndzChlln) {
					lCurrChlln = sctnChlnColl[lIndzChlln];
					// Set on every challan that is written, as Set_DD_Hdr does for each entry.
					lCurrChlln.RetFiled_No = 1;

					List<DD_Hdr> uniqueDD = new List<DD_Hdr>();
					// Entries are matched to the challan by its Ctr and sorted before they get
					// line numbers; tdsNtryAll gathers them in file order.
					Tds_DE_Coll chllnDataNtry = mDeColl.FilterByChllnCtr(lCurrChlln.Ctr);
					chllnDataNtry.SortByDdeeBPdate();
					tdsNtryAll.AddRange(chllnDataNtry);

					// The challan header is built before its deductees so that it takes the lower
					// line number, matching the write order.
					CC_Hdr currCcHdr = Set_CD_Hdr(lCurrChlln, chllnDataNtry, uniCDrecoNo);
					uniqueCC.Add(currCcHdr);

					uniqueDD.AddRange(Set_DD_Hdr(chllnDataNtry, lCurrChlln, uniCDrecoNo));
					currCcHdr.Deductees = uniqueDD.ToArray();
					++uniCDrecoNo;
				}
				// The file always carries a single batch, which holds every challan header.
				this.mCurr_Hdr.BatchHdr[0].Challans = uniqueCC.ToArray();
				Write_CsvHdrs();

				// Hands back the challans and entries in file order, now carrying their Fvu_LineNo
				// values.
				this.mRepOptions.TxtFvuInfo.New_TdsChlns = sctnChlnColl.ToArray();
				this.mRepOptions.TxtFvuInfo.New_TdsNtrys = tdsNtryAll.ToArray();
			}
		} // ConstructContent  .  .  .  end  . . . . . . . . . . . . . . . . . . . . . . .  .

		/// <summary>
		/// Takes the next line number (1 on the normal path) and checks the client's TAN; File_Type
		/// is set to "TC1" only for form 8, otherwise it keeps File_Hdr's own value.
		/// </summary>
		void Set_FileHdr_26Q() {
			this.mCurr_Hdr.Line_No = (this.mSrl++).ToString();
			if (mRepOptions.TxtFvuInfo.FormNo == 8)
				this.mCurr_Hdr.File_Type = "TC1";

			this.mCurr_Hdr.Tan_Ddctr = mRepOptions.ClyAllData.Tds_No;
			if (!UtilsValidation.IsTanNoValid(mRepOptions.ClyAllData.Tds_No))
				mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Invalid / Blank TAN No.";
		} // Set_FileHdr_26Q  .  .  .  end  . . . . . . . . . . . . . . . . . . . . . . . .  .

		/// <summary>
		/// Fills the one batch header from the client master and the deductor master, then adds
		/// validation messages for PAN, name, address and eMail lengths; the header is filled
		/// whether or not those checks pass.
		/// </summary>
		void Set_BatchHdr_26Q(int pChllnCount, double pChllnTot) {
			// Pieces 0 to 4 are address lines, 5 the state, 6 the PIN code, 7 the STD code and 8
			// the telephone, as read below.
			string[] ddctrAs = TaxUtils.SplitClyAddrss(mRepOptions.ClyAllData.ClyPersonal, mRepOptions.ClyAllData);
			// Responsible person's address split with arguments 25 and 5; pieces 0 to 4 are read
			// below.
			string[] rPsnDdctr = TaxUtils.SplitLines(mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Addrs1, 25, 5);
			string changeDddctrAD = mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_AddrsChng == 2 ? "Y" : "N";

			Batch_Hdr lCurrBtchHdr = new Batch_Hdr();
			lCurrBtchHdr.Line_No = (mSrl++).ToString();
			lCurrBtchHdr.Chlln_Count = pChllnCount.ToString();

			// Form 8 gives "27EQ" and form 6 gives "27Q"; any other form number leaves Batch_Hdr's
			// own value.
			if (mRepOptions.TxtFvuInfo.FormNo == 8)
				lCurrBtchHdr.Form_No = "27EQ";
			else if (mRepOptions.TxtFvuInfo.FormNo == 6)
				lCurrBtchHdr.Form_No = "27Q";

			lCurrBtchHdr.Trnsctn_Type = "";
			lCurrBtchHdr.TAN_Ddctr = mRepOptions.ClyAllData.Tds_No;
			lCurrBtchHdr.PAN_Ddctr = mRepOptions.ClyAllData.Pan_No;

			lCurrBtchHdr.Ass_Yr = ConstantsYears.YearAssNext2;
			lCurrBtchHdr.Fin_Yr = ConstantsYears.YearFinNext2;
			// Period is "Q" followed by the quarter number, e.g. quarter 3 gives "Q3".
			lCurrBtchHdr.Period = "Q" + mRepOptions.TxtFvuInfo.QuarterNo.ToString();

			lCurrBtchHdr.Name_Ddctr = mRepOptions.ClyAllData.FullName;
			lCurrBtchHdr.BrDiv_Ddctr = mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Brnch_Div;

			lCurrBtchHdr.Addrs1_Ddctr = ddctrAs[0];
			lCurrBtchHdr.Addrs2_Ddctr = ddctrAs[1];
			lCurrBtchHdr.Addrs3_Ddctr = ddctrAs[2];
			lCurrBtchHdr.Addrs4_Ddctr = ddctrAs[3];
			lCurrBtchHdr.Addrs5_Ddctr = ddctrAs[4];
			lCurrBtchHdr.State_Ddctr = ddctrAs[5];
			lCurrBtchHdr.PinCd_Ddctr = ddctrAs[6];
			lCurrBtchHdr.eMail_Ddctr = mRepOptions.ClyAllData.Email1;
			lCurrBtchHdr.StdCd_Ddctr = ddctrAs[7];
			lCurrBtchHdr.Tel1_Ddctr = ddctrAs[8];

			lCurrBtchHdr.ChngdAddrs_Ddctr = mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_AddrsChng == 2 ? "Y" : "N";

			// Ddctr_Type is used as a one-based index into DdctrType.sValue, so type 1 reads
			// element 0; a value of 0 or one past the table throws.
			lCurrBtchHdr.Type_Ddctr = DdctrType.sValue[mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type - 1];

			lCurrBtchHdr.Name_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RspnsblDdctr_Nm;
			lCurrBtchHdr.Dsgntn_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Dsgntn;
			lCurrBtchHdr.Addrs1_RDdctr = rPsnDdctr[0];
			lCurrBtchHdr.Addrs2_RDdctr = rPsnDdctr[1];
			lCurrBtchHdr.Addrs3_RDdctr = rPsnDdctr[2];
			lCurrBtchHdr.Addrs4_RDdctr = rPsnDdctr[3];
			lCurrBtchHdr.Addrs5_RDdctr = rPsnDdctr[4];
			lCurrBtchHdr.State_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_State.ToString();
			lCurrBtchHdr.PinCd_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Pin;
			lCurrBtchHdr.eMail_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Email1;

			lCurrBtchHdr.Remark = mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Remarks;
			lCurrBtchHdr.StdCd_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_StdCd;
			lCurrBtchHdr.Tel1_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Tel1;
			lCurrBtchHdr.ChngdAddrs_RDdctr = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_AddrsChng == 2 ? "Y" : "N";
			// Uses the challan total worked out in ConstructContent, formatted with the same
			// arguments as the other amounts.
			lCurrBtchHdr.BatchTot_Chlln = FormatHelper.Num2Pic(pChllnTot, 0, 2);

			int ddctrType = mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type;
			// The state of the deductor type is filled only for types 2, 4, 6 and 8.
			switch (ddctrType) {
				case 2:
				case 4:
				case 6:
				case 8:
					lCurrBtchHdr.State_DdctrType = mRepOptions.TxtFvuInfo.MstDedctr.State_DdctrType.ToString();
					break;
			}

			// Types outside 1 to 8 leave the PAO and DDO codes and registration numbers unset.
			if ((ddctrType >= 1) && (ddctrType <= 8)) {
				lCurrBtchHdr.PAO_Code = mRepOptions.TxtFvuInfo.MstDedctr.PAO_Code;
			}

			if ((ddctrType >= 1) && (ddctrType <= 8)) {
				lCurrBtchHdr.DDO_Code = mRepOptions.TxtFvuInfo.MstDedctr.DDO_Code;
			}

			// Types 1, 3 and 5 always carry the ministry; types 4, 6, 7 and 8 carry it only when
			// it is non-zero; type 2 never does.
			if ((ddctrType == 1) || (ddctrType == 3) || (ddctrType == 5)) {
				lCurrBtchHdr.Ministry_Name = mRepOptions.TxtFvuInfo.MstDedctr.Ministry_Name.ToString();
			} else if ((mRepOptions.TxtFvuInfo.MstDedctr.Ministry_Name != 0)
					&& ((ddctrType == 4) || (ddctrType == 6) || (ddctrType == 7) || (ddctrType == 8))) {
				lCurrBtchHdr.Ministry_Name = mRepOptions.TxtFvuInfo.MstDedctr.Ministry_Name.ToString();
			}

			// The free-text ministry goes in whenever the ministry code is 99, whatever the
			// deductor type.
			if (mRepOptions.TxtFvuInfo.MstDedctr.Ministry_Name == 99) {
				lCurrBtchHdr.Ministry_NameOthr = mRepOptions.TxtFvuInfo.MstDedctr.Ministry_NameOthr;
			}

			if ((ddctrType >= 1) && (ddctrType <= 8)) {
				lCurrBtchHdr.PAO_Regn_No = mRepOptions.TxtFvuInfo.MstDedctr.PAO_Regn_No;
			}

			if ((ddctrType >= 1) && (ddctrType <= 8)) {
				lCurrBtchHdr.DDO_Regn_No = mRepOptions.TxtFvuInfo.MstDedctr.DDO_Regn_No;
			}

			this.mCurr_Hdr.BatchHdr = new Batch_Hdr[] { lCurrBtchHdr };

			// Checks run after the header is built and only add messages; nothing here stops the
			// file from being written.
			if (!UtilsValidation.IsPanNoValid(mRepOptions.ClyAllData.Pan_No))
				mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Invalid / Blank PAN No.";

			if (mRepOptions.ClyAllData.FullName.Length > 75)
				mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : DEDUCTOR Name too long, Max 75 char  [" +
					mRepOptions.ClyAllData.FullName.Length + "]";

			// Each of the five deductor address pieces is limited to 25 characters, and each long
			// piece adds its own message.
			for (int chkIndz = 0; chkIndz < 5; ++chkIndz) {
				if (ddctrAs[chkIndz].Length > 25)
					mDicErrMssg[(mErrCtr++).ToString()] = ("Client Master : DEDUCTOR Address too long, Max 25 char  ["
							+ ddctrAs[chkIndz].Length + "] : [" + ddctrAs[chkIndz] + "]");
			}
			// A blank eMail and one over 75 characters both fail here.
			if ((mRepOptions.ClyAllData.Email1.Length == 0) || (mRepOptions.ClyAllData.Email1.Length > 75))
				mDicErrMssg[(mErrCtr++).ToString()] = "Client Master : Invalid / Blank eMail Address, Max 75 char  [" +
						mRepOptions.ClyAllData.Email1.Length + "]";
			// Responsible-person address pieces 0 to 3 are checked against the 25-character limit.
			for (int chkIndz = 0; chkIndz < 4; ++chkIndz) {
				if (rPsnDdctr[chkIndz].Length > 25)
					mDicErrMssg[(mErrCtr++).ToString()] = "DEDUCTOR Master : Responsible Person's Address too long, Max 25 char  [" +
							rPsnDdctr[chkIndz].Length + "] : [" + rPsnDdctr[chkIndz] + "]";
			}
			if ((mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Email1.Length == 0) || (mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Email1.Length > 75))
				mDicErrMssg[(mErrCtr++).ToString()] = "DEDUCTOR Master : Responsible Person - Invalid / Blank eMail Address, Max 75 char  ["
						+ mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Email1.Length + "]";

		} // Set_BatchHdr_26Q  .  .  .  end  . . . . . . . . . . . . . . . . . . . . . . . .  .

		/// <summary>
		/// Builds one challan header. Deposit amounts come from the challan itself, while the
		/// deductee totals are sums over the challan's entries, so the two sets can be compared in
		/// the file.
		/// </summary>
		CC_Hdr Set_CD_Hdr(Tds_Challan lCurrChlln, Tds_DE_Coll lDataCollChllnCtr, int pChlnSrl) {

			Tds_MstDdctr lMstDdctr = mRepOptions.TxtFvuInfo.MstDedctr;
			Tds_MstSectn lSectn = (new Tds_MstSectn()).GetBySectnCd(lCurrChlln.Tds_SectnCd);

			CC_Hdr lCurrChlnHdr = new CC_Hdr();
			// Running sums by index: 0 TDS, 1 surcharge, 2 cess, 3 the second cess, 4 tax plus
			// surcharge plus cess deducted, 5 interest, 6 others, 7 final tax deducted.
			double[] totAmts = new double[] { 0.00, 0.00, 0.00, 0.00, 0.00, 0.00, 0.00, 0.00 };
			Tds_DataNtry lCurrDataNtry;
			for (int indzNtry = 0; indzNtry < lDataCollChllnCtr.Count; ++indzNtry) {
				lCurrDataNtry = lDataCollChllnCtr[indzNtry];
				totAmts[0] += lCurrDataNtry.Amt_Tds;
				totAmts[1] += lCurrDataNtry.Amt_Surchrg;
				totAmts[2] += lCurrDataNtry.Amt_ECss;
				totAmts[3] += lCurrDataNtry.Amt_ECssSH;
				totAmts[4] += lCurrDataNtry.Tot_TaxSurEcss_Ddctd;
				totAmts[5] += lCurrDataNtry.Amt_Int;
				totAmts[6] += lCurrDataNtry.Amt_Othrs;
				totAmts[7] += lCurrDataNtry.Tot_FnlTax_Ddctd;
			}

			// A challan counts as nil only when its deposit is exactly 0.00.
			bool isNilChln = (lCurrChlln.Tot_TaxDepostd == 0.00);
			string ccChqDD_No = lCurrChlln.ChqDD_No;
			// Cheque number is blank for a nil challan or when Buk_Ntry is 2, "0" for any other
			// challan that has no number, and otherwise as stored.
			bool isBkTrnsfr = isNilChln || lCurrChlln.Buk_Ntry == 2;
			if (isBkTrnsfr)
				ccChqDD_No = "";
			else if (!UtilsString.HasContent(lCurrChlln.ChqDD_No)) // non-nil chln with no drawer bank ref no...
				ccChqDD_No = "0";
			string bookNtry = iYesNo.sChar_NY[lCurrChlln.Buk_Ntry];

			// The same line number is stored on the challan so it can be traced to its line in the
			// file.
			int lCurrLnNo = (this.mSrl++);
			lCurrChlln.Fvu_LineNo = lCurrLnNo;
			lCurrChlnHdr.Line_No = lCurrLnNo.ToString();
			lCurrChlnHdr.ChllnDtl_RecoNo = pChlnSrl.ToString();

			lCurrChlnHdr.Ddctee_Count = lDataCollChllnCtr.Count.ToString();

			lCurrChlnHdr.NilChlln_Indctr = isNilChln ? "Y" : "N";

			// For deductor types 1 and 2, the Tv_No field is left blank.
			bool isDtlRqd = ((this.mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type == 1) ||
					(this.mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type == 2));

			lCurrChlnHdr.Bnk_ChllnNo = isNilChln ? "" : lCurrChlln.Chln_SrlNo;
			lCurrChlnHdr.Tv_No = (isNilChln || isDtlRqd) ? "" : lCurrChlln.Chln_TvNo;
			// A BSR code of all zeros is written as blank; Write_CsvHdrs then also blanks the
			// deduction date of this challan's deductees.
			lCurrChlnHdr.Bsr_Cd = lCurrChlln.Bnk_BSR_Cd.Equals("0000000") ? "" : lCurrChlln.Bnk_BSR_Cd;
			lCurrChlnHdr.BnkChlln_Date = lCurrChlln.TaxPd_toCG_Dt;
			lCurrChlnHdr.Sectn = lSectn.Tds_GovtSectn;

			lCurrChlnHdr.Oltas_Tds = FormatHelper.Num2Pic(lCurrChlln.Amt_Tax, 0, 2);
			lCurrChlnHdr.Oltas_Surchrg = FormatHelper.Num2Pic(lCurrChlln.Amt_Surchrg, 0, 2);
			lCurrChlnHdr.Oltas_Ecss = FormatHelper.Num2Pic(lCurrChlln.Amt_ECss, 0, 2);
			lCurrChlnHdr.Oltas_Interest = FormatHelper.Num2Pic(lCurrChlln.Amt_Int, 0, 2);
			lCurrChlnHdr.Oltas_Others = FormatHelper.Num2Pic(lCurrChlln.Amt_Others, 0, 2);
			lCurrChlnHdr.Oltas_TotDeposit = FormatHelper.Num2Pic(lCurrChlln.Tot_TaxDepostd, 0, 2);

			lCurrChlnHdr.Ddctee_TotDeposit = FormatHelper.Num2Pic(totAmts[7], 0, 2);
			lCurrChlnHdr.Ddctee_Tds = FormatHelper.Num2Pic(totAmts[0], 0, 2);
			lCurrChlnHdr.Ddctee_Surchrg = FormatHelper.Num2Pic(totAmts[1], 0, 2);
			// Both cess totals share one field; for example, 20.00 and 10.00 give 30.00.
			lCurrChlnHdr.Ddctee_Ecss = FormatHelper.Num2Pic(totAmts[2] + totAmts[3], 0, 2);
			lCurrChlnHdr.DdcteeTot_TxSurEcss = FormatHelper.Num2Pic(totAmts[4], 0, 2);
			lCurrChlnHdr.Ddctee_Int = FormatHelper.Num2Pic(totAmts[5], 0, 2);
			lCurrChlnHdr.Ddctee_Othrs = FormatHelper.Num2Pic(totAmts[6], 0, 2);

			lCurrChlnHdr.ChqDD_No = ccChqDD_No;
			// Buk_Ntry indexes iYesNo.sChar_NY directly, so it must lie within that table.
			lCurrChlnHdr.BukNtry = iYesNo.sChar_NY[lCurrChlln.Buk_Ntry];
			lCurrChlnHdr.Remarks = lCurrChlln.Chln_Remark;

			return lCurrChlnHdr;
		} // Set_CD_Hdr  .  .  .  end  . . . . . . . . . . . . . . . . . . . . . . . . . .  .

		/// <summary>
		/// Builds one deductee row per entry of the challan, in the entries' sorted order. Each row
		/// takes the next mSrl line number, which is also stored on the entry, and is validated
		/// against the deductee master's PAN.
		/// </summary>
		DD_Hdr[] Set_DD_Hdr(Tds_DE_Coll lDataCollChllnCtr, Tds_Challan pCurrChlln, int pChllnSrl) {
			List<DD_Hdr> dedcteeHdr = new List<DD_Hdr>();

			// Deductee record numbers restart at 1 for every challan.
			int lDdeeSrl = 1;
			for (int indz = 0; indz < lDataCollChllnCtr.Count; ++indz) {
				Tds_DataNtry lNtryCurr = lDataCollChllnCtr[indz];
				Tds_MstDdcteeInfo lDedctInfo = new Tds_MstDdcteeInfo();
				// Name, PAN and code come from the deductee master, looked up by the entry's
				// Ddee_Id.
				Tds_MstDdctee lMstDdctee = lDedctInfo.GetDedctee(mRepOptions.TxtFvuInfo.Mst_Ddctees, lNtryCurr.Ddee_Id);

				DD_Hdr lCurrDeducteeHdr = new DD_Hdr();
				int lCurrLnNo = (this.mSrl++);

				lNtryCurr.Fvu_LineNo = lCurrLnNo;
				lNtryCurr.RetFiled_No = 1;
				lCurrDeducteeHdr.Line_No = lCurrLnNo.ToString();
				lCurrDeducteeHdr.ChllnDtl_RecoNo = pChllnSrl.ToString();
				lCurrDeducteeHdr.Ddctee_RecoNo = (lDdeeSrl++).ToString();
				lCurrDeducteeHdr.Mode = "O";

				lCurrDeducteeHdr.Ddctee_Code = lMstDdctee.De_Type.ToString();
				lCurrDeducteeHdr.Ddctee_PAN = lMstDdctee.De_PAN;
				lCurrDeducteeHdr.Ddctee_PanRef = lMstDdctee.De_PAN_Ref;
				lCurrDeducteeHdr.Ddctee_Name = lMstDdctee.De_Name;
				lCurrDeducteeHdr.Ddctee_Tds = FormatHelper.Num2Pic(lNtryCurr.Amt_Tds, 0, 2);

				lCurrDeducteeHdr.Ddctee_Surchrg = FormatHelper.Num2Pic(lNtryCurr.Amt_Surchrg, 0, 2);
				lCurrDeducteeHdr.Ddctee_Ecss = FormatHelper.Num2Pic(lNtryCurr.Amt_ECss, 0, 2);
				lCurrDeducteeHdr.TotTax_Ddctd = FormatHelper.Num2Pic(lNtryCurr.Tot_TaxSurEcss_Ddctd, 0, 2);
				// The deposited amount is written as the same text as the amount deducted.
				lCurrDeducteeHdr.TotTax_Depstd = lCurrDeducteeHdr.TotTax_Ddctd;

				// Total purchase value is filled for form 8 only.
				if (mRepOptions.TxtFvuInfo.FormNo == 8)
					lCurrDeducteeHdr.TotPurchs_Val = FormatHelper.Num2Pic(lNtryCurr.Tcs_TotPurchase, 0, 2);
				lCurrDeducteeHdr.AmtPayCr = FormatHelper.Num2Pic(lNtryCurr.Cr_Pay_Amt, 0, 2);
				lCurrDeducteeHdr.AmtPayCr_Date = lNtryCurr.Cr_Pay_Date;

				// Without a deduction date, the credit or payment date is used instead;
				// lower-deduction reason 2 clears the date to DateBad.
				lCurrDeducteeHdr.Ddctd_Date = UtilsDate.HasDate(lNtryCurr.Ddctn_Date) ? lNtryCurr.Ddctn_Date : lNtryCurr.Cr_Pay_Date;
				if (lNtryCurr.Lowr_Dedn_Reason == 2)
					lCurrDeducteeHdr.Ddctd_Date = UtilsDate.DateBad;

				// Rate is formatted with 4 where amounts use 2.
				lCurrDeducteeHdr.Rate_Tax = FormatHelper.Num2Pic(lNtryCurr.Pc_TotTds, 0, 4);
				lCurrDeducteeHdr.BukNtry = iYesNo.sChar_NY[pCurrChlln.Buk_Ntry];
				// Lower-deduction reason indexes TdsLowrReason.sChar directly.
				lCurrDeducteeHdr.LowrReason = TdsLowrReason.sChar[lNtryCurr.Lowr_Dedn_Reason];
				dedcteeHdr.Add(lCurrDeducteeHdr);

				// The check runs once per entry, so a deductee with several entries and a bad PAN
				// adds one message per entry.
				if (!UtilsValidation.IsPanNoValid(lMstDdctee.De_PAN))
					mDicErrMssg[(mErrCtr++).ToString()] = "Deductee Master : Invalid / Blank PAN No. - " +
							lMstDdctee.De_Name + "[" + lMstDdctee.De_PAN + "]";
			} // indz < lDataCollChllnCtr.Count  .  .  .  end  . . . . . . . . . . . . . . . . .
			return dedcteeHdr.ToArray();
		} // Set_DD_Hdr  .  .  .  end  . . . . . . . . . . . . . . . . . . . . . . . . . .  .

		/// <summary>
		/// Writes the file header, the batch header, then each challan followed by its deductees to
		/// a memory stream, in the same order in which mSrl numbered them. It then reads the stream
		/// back line by line into the report. Any failure is logged and rethrown to the caller.
		/// </summary>
		void Write_CsvHdrs() {
			// Records use "^" as the separator and an empty quote string, and each record ends
			// with Environment.NewLine.
			iCsvConfig csvCnfg = new CsvConfig("^", string.Empty, Environment.NewLine);
			MemoryStream memStrmRs = null;

			try {
				memStrmRs = new MemoryStream();
				CsvStreamWriter csvStrmWr = new CsvStreamWriter(csvCnfg, memStrmRs);
				// The file header's date field is today's date in ddmmyyyy form, not a stored
				// value.
				rValues = new string[] {
									mCurr_Hdr.Line_No,
									mCurr_Hdr.Reco_Type,
									mCurr_Hdr.File_Type,
									mCurr_Hdr.Upload_Type,
									UtilsDate.DateTo_ddmmyyyy(DateTime.Now),
									mCurr_Hdr.FileSequnc_No,
									mCurr_Hdr.Uploader_Type,
									mCurr_Hdr.Tan_Ddctr,
									mCurr_Hdr.TotNo_Batch,
									mCurr_Hdr.Name_RPU,
									mCurr_Hdr.Reco_Hash,
									mCurr_Hdr.Fvu_Versn,
									mCurr_Hdr.File_Hash,
									mCurr_Hdr.Sam_Versn,
									mCurr_Hdr.Sam_Hash,
									mCurr_Hdr.Scm_Versn,
									mCurr_Hdr.Scm_Hash
									};
				csvStrmWr.WriteRecord(this.rValues);

				// Only the first batch is written; ConstructContent creates exactly one.
				Batch_Hdr lBatchHdr = mCurr_Hdr.BatchHdr[0];

				rValues = new string[] {
										lBatchHdr.Line_No,
										lBatchHdr.Reco_Type,
										lBatchHdr.Batch_No,
										lBatchHdr.Chlln_Count,
										lBatchHdr.Form_No,
										lBatchHdr.Trnsctn_Type,
										lBatchHdr.BatchUpdtn_Indctr,
										lBatchHdr.Orgnl_RRRno,
										lBatchHdr.Prvs_RRRno,
										lBatchHdr.RRRno,
										lBatchHdr.RRR_Dt,		 // 10
										lBatchHdr.LastTAN_Ddctr,
										lBatchHdr.TAN_Ddctr,
										lBatchHdr.Filler1,
										lBatchHdr.PAN_Ddctr,
										lBatchHdr.Ass_Yr,
										lBatchHdr.Fin_Yr,
										lBatchHdr.Period,
										lBatchHdr.Name_Ddctr,
										lBatchHdr.BrDiv_Ddctr,
										lBatchHdr.Addrs1_Ddctr, // 20
										lBatchHdr.Addrs2_Ddctr,
										lBatchHdr.Addrs3_Ddctr,
										lBatchHdr.Addrs4_Ddctr,
										lBatchHdr.Addrs5_Ddctr,
										lBatchHdr.State_Ddctr,
										lBatchHdr.PinCd_Ddctr,
										lBatchHdr.eMail_Ddctr,
										lBatchHdr.StdCd_Ddctr,
										lBatchHdr.Tel1_Ddctr,
										lBatchHdr.ChngdAddrs_Ddctr,	 // 30
										lBatchHdr.Type_Ddctr,
										lBatchHdr.Name_RDdctr,
										lBatchHdr.Dsgntn_RDdctr,
										lBatchHdr.Addrs1_RDdctr,
										lBatchHdr.Addrs2_RDdctr,
										lBatchHdr.Addrs3_RDdctr,
										lBatchHdr.Addrs4_RDdctr,
										lBatchHdr.Addrs5_RDdctr,
										lBatchHdr.State_RDdctr,
										lBatchHdr.PinCd_RDdctr,	// 40
										lBatchHdr.eMail_RDdctr,
										lBatchHdr.Remark,
										lBatchHdr.StdCd_RDdctr,
										lBatchHdr.Tel1_RDdctr,
										lBatchHdr.ChngdAddrs_RDdctr,
										lBatchHdr.BatchTot_Chlln,
										lBatchHdr.TdsCircle,
										lBatchHdr.CountSalry,
										lBatchHdr.BatchTot_Salry,
										lBatchHdr.AoApproval,	// 50
										lBatchHdr.AoApproval_No,
										lBatchHdr.LastType_Ddctr,
										lBatchHdr.State_DdctrType,
										lBatchHdr.PAO_Code,
										lBatchHdr.DDO_Code,
										lBatchHdr.Ministry_Name,
										lBatchHdr.Ministry_NameOthr,
										lBatchHdr.Filler2,
										lBatchHdr.PAO_Regn_No,
										lBatchHdr.DDO_Regn_No,  // 60
										lBatchHdr.Reco_Hash	   // 61
								};
				csvStrmWr.WriteRecord(this.rValues);

				// Each challan record is followed straight away by its own deductee records.
				foreach (CC_Hdr chngLineCC in lBatchHdr.Challans) {
					rValues = new string[] {

											chngLineCC.Line_No,
											chngLineCC.Reco_Type,
											chngLineCC.Batch_No,
											chngLineCC.ChllnDtl_RecoNo,
											chngLineCC.Ddctee_Count,
											chngLineCC.NilChlln_Indctr,
											chngLineCC.ChllnUpdtn_Indctr,
											chngLineCC.Filler2,
											chngLineCC.Filler3,
											chngLineCC.Filler4,
											chngLineCC.LastBnk_ChllnNo,
											chngLineCC.Bnk_ChllnNo,
											chngLineCC.LastTv_No,
											chngLineCC.Tv_No,
											chngLineCC.LastBsr_Cd,
											chngLineCC.Bsr_Cd,
											UtilsDate.DateTo_ddmmyyyy(chngLineCC.LastBnkChlln_Date, true),
											UtilsDate.DateTo_ddmmyyyy(chngLineCC.BnkChlln_Date, true),
											chngLineCC.Filler5,
											chngLineCC.Filler6,

											chngLineCC.Sectn,
											chngLineCC.Oltas_Tds,
											chngLineCC.Oltas_Surchrg,
											chngLineCC.Oltas_Ecss,
											chngLineCC.Oltas_Interest,
											chngLineCC.Oltas_Others,
											chngLineCC.Oltas_TotDeposit,
											chngLineCC.OltasLast_TotDeposit,
											chngLineCC.Ddctee_TotDeposit,
											chngLineCC.Ddctee_Tds,
											chngLineCC.Ddctee_Surchrg,
											chngLineCC.Ddctee_Ecss,
											chngLineCC.DdcteeTot_TxSurEcss,
											chngLineCC.Ddctee_Int,
											chngLineCC.Ddctee_Othrs,
											chngLineCC.ChqDD_No,
											chngLineCC.BukNtry,
											chngLineCC.Remarks,
											chngLineCC.Reco_Hash
										};
					csvStrmWr.WriteRecord(this.rValues);

					foreach (DD_Hdr chngLineDD in chngLineCC.Deductees) {

						// The deductee's deduction date is left blank whenever the challan's BSR
						// code was blanked.
						string bookDt = chngLineCC.Bsr_Cd.Equals(string.Empty) ? string.Empty : UtilsDate.DateTo_ddmmyyyy(chngLineDD.Ddctd_Date, true);

						rValues = new string[] {

											chngLineDD.Line_No,
											chngLineDD.Reco_Type,
											chngLineDD.Batch_No,
											chngLineDD.ChllnDtl_RecoNo, 
											chngLineDD.Ddctee_RecoNo,
											chngLineDD.Mode,
											chngLineDD.Emplyee_SrlNo,
											chngLineDD.Ddctee_Code,
											chngLineDD.LastDdctee_PAN,
											chngLineDD.Ddctee_PAN,
											chngLineDD.LastDdctee_PanRef,
											chngLineDD.Ddctee_PanRef,
											chngLineDD.Ddctee_Name,
											chngLineDD.Ddctee_Tds,
											chngLineDD.Ddctee_Surchrg,
											chngLineDD.Ddctee_Ecss,
											chngLineDD.TotTax_Ddctd,
											chngLineDD.LastTotTax_Ddctd,
											chngLineDD.TotTax_Depstd,
											chngLineDD.LastTotTax_Depstd,
											chngLineDD.TotPurchs_Val,
											chngLineDD.AmtPayCr,
											UtilsDate.DateTo_ddmmyyyy(chngLineDD.AmtPayCr_Date, true),
											bookDt,
											UtilsDate.DateTo_ddmmyyyy(chngLineDD.Depsit_Date, true),
											chngLineDD.Rate_Tax,
											chngLineDD.Grossg_Ndctr,
											chngLineDD.BukNtry,
											chngLineDD.CrtfctFrnshg_Date,
											chngLineDD.LowrReason,
											chngLineDD.Remark1,
											chngLineDD.Remark2,
											chngLineDD.Reco_Hash
										};
						csvStrmWr.WriteRecord(this.rValues);
					}
				}
				// The stream is rewound before reading; at its end position ReadLine would return
				// null at once and the report would stay empty.
				memStrmRs.Flush();
				memStrmRs.Position = 0;

				StreamReader strmRd = new StreamReader(memStrmRs);
				string line = null;
				while ((line = strmRd.ReadLine()) != null)
					report.AddText(line, (RTextStyle)0, (RTextSize)2, (RHAlignment)0, line.Length);
			} catch (Exception excp) {
				// Logged under "TdsTxtRep" and rethrown, so the caller still sees the failure.
				UtilsGeneral.Logger.Error("TdsTxtRep", excp);
				throw;
			} finally {
				memStrmRs = null;
			}
		} // Write_CsvHdrs  .  .  .  end  . . . . . . . . . . . . . . . . . . . . . . . . . .  .

	}
} // BrileNex.eTds0910.Reports
