/*
 * Prints a time sheet register of work sessions between two dates, grouped by client file or by
 * staff user. DefineLogic picks the grouping from TSR_Order. Both content methods treat a null or
 * empty file or user filter as all, and ask the session collection for each file-user pair's
 * sessions in the date range. PryntSessions prints one row per date and module with the minutes
 * spent, and adds them to a running total. It prints the group heading once, before the group's
 * first non-zero row. A total line follows each group whose total is positive.
 */
using System;
using System.ComponentModel;
using abstraction.reporting;
using BrileNex.Apps0910;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Exceptions;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
namespace BrileNex.ITax0910.Reports {
	internal class RepTimeSheet : iTaxRLogic {
		iRow rr;
		string[] rValues;
		private int[] iKSz = {  4, 0, 25, 10, 7 };
		private RHAlignment[] lrc = { RHAlignment.LEFT, RHAlignment.LEFT, RHAlignment.LEFT, RHAlignment.LEFT, RHAlignment.RIGHT };
		private RoSessionReg mRepOptions = null;
		private iClientInterface mClient = null;
		internal RepTimeSheet(RoSessionReg pOptions, iClientInterface pClient) : base(pOptions) { 	
			mRepOptions = pOptions;
			mClient = pClient;
		}

		public override void DefineLogic() {
			string lSubTitle = "TIME SHEET REGISTER  : From " + mRepOptions.SsnFromDate_Str + " To " + mRepOptions.SsnToDate_Str;
			ConstructCommonHeader(mClient.AccessMgmt.Info.License.FirmName, lSubTitle);
			// UserWise groups by staff; every other order falls to the file-wise layout.
			if (this.mRepOptions.TSR_Order == eFileUsrOrder.UserWise) ConstructContent_Staff();
			else ConstructContent_File();
		}

		internal void ConstructContent_File() {
			int lTotTakn = 0;
			bool lPryntHd = false;
			iTable lTbl = ConstructDefinedTable(report, 90, iKSz, lrc);			
			Rep_Hdg(lTbl);
			long[] lSelctdFile = mRepOptions.SsnOptions.mFilterFiles;
			if ((lSelctdFile == null) || (lSelctdFile.Length == 0)) lSelctdFile = mRepOptions.SessnColl.AllFiles;
			long[] lSelctdUser = mRepOptions.SsnOptions.mFilterUsers;
			if ((lSelctdUser == null) || (lSelctdUser.Length == 0)) lSelctdUser = mRepOptions.SessnColl.AllUsers;
			foreach (long lCustId in lSelctdFile) {
				// The total and heading flag reset per file, so one file's sessions across all
				// users form one group.
				lTotTakn = 0;
				lPryntHd = false;
				foreach (long lUserId in lSelctdUser) {
					SessionColl lSubSsnColl = this.mRepOptions.SessnColl[lUserId, lCustId, this.mRepOptions.SsnOptions.mFilterFromDate,this.mRepOptions.SsnOptions.mFilterToDate];
					this.PryntSessions(ref lTotTakn, ref lPryntHd, lTbl, lSubSsnColl);
				}
				if (lTotTakn > 0) Print_TotLine(lTbl, lTotTakn);
			}
		}

		internal void ConstructContent_Staff() {
			int lTotTakn = 0;
			bool lPryntHd = false;
			iTable lTbl = ConstructDefinedTable(report, 90, iKSz, lrc);
			Rep_Hdg(lTbl);
			long[] lSelctdFile = mRepOptions.SsnOptions.mFilterFiles;
			if ((lSelctdFile == null) || (lSelctdFile.Length == 0)) lSelctdFile = mRepOptions.SessnColl.AllFiles;
			long[] lSelctdUser = mRepOptions.SsnOptions.mFilterUsers;
			if ((lSelctdUser == null) || (lSelctdUser.Length == 0)) lSelctdUser = mRepOptions.SessnColl.AllUsers;
			foreach (long lUserId in lSelctdUser) {
				// The loops are swapped here: each user forms one group spanning all selected
				// files.
				lTotTakn = 0;
				lPryntHd = false;
				foreach (long lCustId in lSelctdFile) {
					SessionColl lSubSsnColl = this.mRepOptions.SessnColl[lUserId, lCustId, this.mRepOptions.SsnOptions.mFilterFromDate, this.mRepOptions.SsnOptions.mFilterToDate];
					this.PryntSessions(ref lTotTakn, ref lPryntHd, lTbl, lSubSsnColl);
				}
				if (lTotTakn > 0) Print_TotLine(lTbl, lTotTakn);
			}
		}

		/// <summary>
		/// iTotHrs accumulates minutes, not hours. bPryntHd carries across calls so the heading
		/// appears once per group. The serial number restarts at 1 on each call, that is, for each
		/// file-user pair.
		/// </summary>
		private void PryntSessions( ref int iTotHrs, ref bool bPryntHd, iTable iTbl, SessionColl lSubSsnColl ) {
			string lCustNm;
			string lUserNm;
			string lHeadNm;
			int lCounter = 1;
			if (lSubSsnColl.Count > 0) {
				Session lRsData = lSubSsnColl[0];
				lUserNm = lRsData.Staff_Nm;
				lCustNm = lRsData.Cust_Nm;
			} else lUserNm = lCustNm = String.Empty;
			// Sessions are split by session key, read as DateTime ticks for the date column, then
			// by module. Time is truncated to whole minutes, so a module under one minute prints
			// nothing.
			long[] lSsnKeys = lSubSsnColl.SessionKeys;
			foreach (long lSsnKey in lSsnKeys) {
				SessionColl lDatewisSsn = lSubSsnColl.FilterBySessionKey(lSsnKey);
				string[] lAllModuls = lDatewisSsn.AllModules;
				foreach (string lModuleCd in lAllModuls) {
					SessionColl lModuleSsn = lDatewisSsn.FilterByModule(lModuleCd);
					string lModuleDesc = lModuleSsn[0].ModuleStr;
					TimeSpan lTotTime = lModuleSsn.TimeSpent;
					int lTotMins = (int)lTotTime.TotalMinutes;
					string lDate = new DateTime(lSsnKey).ToString("dd/MM/yyyy");
					if(lTotMins > 0){
						if (! bPryntHd) {
							lHeadNm = (mRepOptions.TSR_Order == eFileUsrOrder.FileWise) ? lCustNm : lUserNm;
							rValues = new string[] { lHeadNm, "", "", "", "" };
							rr = AddRowToTable(rValues, iTbl, 0, 4);
							if (UtilsString.HasContent(lHeadNm)) (rr[0].Para.Texts[0] as iContent).SetUnderlineProperties(RUnderlineStyle.SINGLE, '-');
							bPryntHd = true;
						}
						// For example, 135 minutes gives hrs 2 and mins 15, printed as "  2:15"
						// with hours padded to three places and minutes to two digits.
						int hrs = lTotMins / 60;
						int mins = (int)(lTotMins - (lTotMins / 60) * 60);
						iTotHrs += lTotMins;
						lHeadNm = hrs.ToString().PadLeft(3) + ":" + mins.ToString().PadLeft(2, '0');
						rValues = new string[] {	(lCounter++).ToString(), (this.mRepOptions.TSR_Order == eFileUsrOrder.FileWise) ? lUserNm : lCustNm, lModuleDesc, lDate, lHeadNm };
						rr = AddRowToTable(rValues, iTbl);
						rr[1].Para.SetIndent(RIndent.LEFT, 3);
						rr[2].Para.SetIndent(RIndent.LEFT, 3);
					}
				}
			}
		}

		private void Print_TotLine(iTable iTbl, int pHours) {
			// pHours holds minutes, formatted as in PryntSessions: 605 gives " 10:05". The last
			// cell is marked as a total cell.
			int hrs = pHours / 60;
			int mins = (int)(pHours - (pHours / 60) * 60);
			string lHrsStr = hrs.ToString().PadLeft(3) + ":" + mins.ToString().PadLeft(2, '0');
			rValues = new string[] {"", "T o t a l   T i m e -->", "", "", lHrsStr};
			rr = AddRowToTable(rValues, iTbl);
			rr[4].TotalCell = RTotals.Total;
		}

		private void Rep_Hdg(iTable iTbl) {
			iTbl.TextSize = RTextSize.MEDIUM;
			rValues = new string[] {"Srl","User's Name","Module","Date","Hours"};
			// In user-wise order the second column holds client names, matching what PryntSessions
			// writes there.
			if (this.mRepOptions.TSR_Order == eFileUsrOrder.UserWise) rValues[1] = "Client's Name";
			rr = AddRowToTable(rValues, iTbl);
			rr[0].Text = "No.";
			rr[4].Text = "Devoted";
			rr.Borders = RBorders.Box | RBorders.VerticalInside;
		}
	}//claas closed
}//namespace closed
