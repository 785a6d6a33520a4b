/*
 * Prints a telephone directory table with one row per client: file number, group code, name,
 * office and residence numbers, mobile and e-mail. RoTeleList holds the client group helper, the
 * personal records and the chosen order. RepTeleDir sorts the clients by that order and matches
 * each one to its group and personal record. It writes the rows under a common header whose
 * subtitle names the order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using abstraction.reporting;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
namespace BrileNex.ITax0910.Reports {
	internal class RoTeleList : ReportOptionsBasic {
		private iClientInterface mClientInterface = null;
		private ClientGroupHelper mClientGroupHelper = null;
		private eMisFileNdxOrder mTDL_NdxOrder = eMisFileNdxOrder.FileNo;
		private Mst_Cly_Prsnl[] mClyPrsnl = new Mst_Cly_Prsnl[] { };

		public RoTeleList( iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport ) : base( pClientInfo, eModules.TEMPLATE, pDisplayReport ) {
			mClientInterface = pClientInterface;
		}

		public iClientInterface ClientInterfce{ get { return mClientInterface; }}

		[Browsable(true)]
		public eMisFileNdxOrder TDL_NdxOrder{
			get { return mTDL_NdxOrder; }
			set { mTDL_NdxOrder = value; }
		}

		[Browsable(false)]
		public ClientGroupHelper ClientGroupHelper {
			get { return mClientGroupHelper; }
			set { mClientGroupHelper = value; }
		}

		public Mst_Cly_Prsnl[] ClyPrsnl {
			get { return mClyPrsnl; }
			set { mClyPrsnl = value; }
		}

		/// <summary>
		/// Scans every record in turn. When several share the id the last one wins, and null is
		/// returned when none matches.
		/// </summary>
		public Mst_Cly_Prsnl GetClyPrsnl(long pCustId) {
			Mst_Cly_Prsnl lRetVal = null;
			foreach (Mst_Cly_Prsnl lTmpPrsnl in mClyPrsnl) {
				if (lTmpPrsnl.Cust_Id == pCustId) lRetVal = lTmpPrsnl;
			}
			return lRetVal;
		}
	} //class closed

	internal class RepTeleDir : iTaxRLogic {
		iRow rr;
		string[] rValues;
		private int[] iKSz = {  4, 7, 06, 40, 15, 15, 0 };
		private RHAlignment[] lrc = { RHAlignment.CENTER, RHAlignment.CENTER, RHAlignment.LEFT, RHAlignment.LEFT, RHAlignment.LEFT, RHAlignment.LEFT, RHAlignment.LEFT };
		private RoTeleList mRepOptions = null;
		private iClientInterface mClient = null;

		internal RepTeleDir( RoTeleList pOptions, iClientInterface pClient) : base( pOptions ) { 	
			mRepOptions = pOptions;
			mClient = pClient;
		}

		public override void DefineLogic() {
			string lNos = "   (File # wise)";
			if (mRepOptions.TDL_NdxOrder == eMisFileNdxOrder.FileName) lNos = "   (File Name wise)";
			if (mRepOptions.TDL_NdxOrder == eMisFileNdxOrder.GroupNo) lNos = "   (Group wise)";
			ConstructCommonHeader( mClient.AccessMgmt.Info.License.FirmName, "TELEPHONE DIRECTORY" + lNos  );
			ConstructContent();
		}

		internal void ConstructContent() {
			// The table is 120 wide, using the widths in iKSz and alignments in lrc. An order
			// value not covered by the switch leaves the collection unsorted.
			iTable iTbl = ConstructDefinedTable(report, 120, iKSz, lrc);
			Dictionary<long, Mst_Cly_Group> dicGroup = mRepOptions.ClientGroupHelper.DicGroups;
			ClientColl lColl = new ClientColl( mRepOptions.ClientGroupHelper.Clients );
			Mst_Cly_Group lGroup = null;
			Mst_Cly_Prsnl lCustPrsnl = null;
			string lGrpCd;
			int lCounter = 1;
			switch (mRepOptions.TDL_NdxOrder) {
				case eMisFileNdxOrder.FileNo: lColl.SortByCustCd(); break;
				case eMisFileNdxOrder.FileName: lColl.SortByCustNm(); break;
				case eMisFileNdxOrder.GroupNo: lColl.SortByGroupCd(dicGroup); break;
			}
			rValues = new string [] { "Srl", "File #.", "Group", "Client's Name", "Office Nos.", "Residence Nos.", "Mobile & E-Mail"};
			rr = AddRowToTable( rValues, iTbl);
			rr.Borders = RBorders.Box | RBorders.VerticalInside;
			foreach (Mst_Cly_Off lOfficData in lColl) {
				// Each client needs a personal record in ClyPrsnl, because its fields are read
				// below without a null check. A group id missing from dicGroup leaves lGroup null
				// and gives an empty group code.
				lCustPrsnl = mRepOptions.GetClyPrsnl(lOfficData.Cust_Id);
				dicGroup.TryGetValue(lOfficData.Grp_Id, out lGroup);
				lGrpCd = (lGroup != null) ? lGroup.Grp_Code : String.Empty;
				rValues = new string[] {(lCounter++).ToString(), 
										lOfficData.Cust_Cd, lGrpCd, lOfficData.FullName,
										lOfficData.Off_Tel1, lCustPrsnl.Res_Tel1, "Mob:" + lCustPrsnl.Mobile
				};
				rr = AddRowToTable(rValues, iTbl);
				// The same row's cells are assigned again, first with the second phones and first
				// e-mail. Then, where present, come the third office phone, office fax (prefixed
				// "Fx-"), residence fax and second e-mail. In column 4 the fax assignment comes
				// last.
				rr[ 4].Text = lOfficData.Off_Tel2; rr[ 5].Text = lCustPrsnl.Res_Tel2; rr[ 6].Text = lOfficData.Email1;
				if (UtilsString.HasContent(lOfficData.Off_Tel3)) rr[ 4].Text = lOfficData.Off_Tel3;
				if (UtilsString.HasContent(lOfficData.Off_Fax)) rr[ 4].Text = "Fx-" + lOfficData.Off_Fax;
				if (UtilsString.HasContent(lCustPrsnl.Res_Fax)) rr[ 5].Text = "Fx-" + lCustPrsnl.Res_Fax;
				if (UtilsString.HasContent(lOfficData.Email2)) rr[ 6].Text = lOfficData.Email2;
			}
			// Closes the table with a single-column row drawn as a '=' separator line.
			iTbl.ConstructColumns( new int[] { 0 } ,new RHAlignment[] { RHAlignment.LEFT });
			rr = AddRowToTable(iTbl, 1); rr[0].SetLineSepMode('=');
		}
	}//class closed
}//namespace closed
