/*
 * Prints a file index: one numbered row per client with file code, group code, name and PAN, in
 * the order chosen on the options. DefineLogic picks the title suffix from that order and writes
 * the firm header. ConstructContent then sorts the clients, fills the table and ends it with an
 * '=' rule row.
 */
using System.Collections.Generic;

using abstraction.reporting;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Reports
{
	//	============================ F I L E   I N D E X   L O G I C ================================================
	internal class RepFileIndex : iTaxRLogic
	{
		private RoFileNdx mRepOptions = null;
		private BrileNex.Apps0910.Forms.iClientInterface mClient = null;

		private iRow rr;

		private string[] rValues;

		private int[] iKSz = new int[] { 4, 7, 6, 0, 12 };
		private RHAlignment[] lrc = new RHAlignment[]
		{
			RHAlignment.Right
			,RHAlignment.Left
			,RHAlignment.Left
			,RHAlignment.Left
			,RHAlignment.Left
		};

		internal RepFileIndex(RoFileNdx pOptions, BrileNex.Apps0910.Forms.iClientInterface pClient)
			: base(pOptions)
		{
			mRepOptions = pOptions;
			mClient = pClient;
		}

		public override void DefineLogic()
		{
			string options = "   (File # wise)";
			// "File # wise" is the default label; the name and group orders replace it.
			if (mRepOptions.FileNdxOrder == eMisFileNdxOrder.custName)
			{
				options = "   (File Name wise)";
			}
			if (mRepOptions.FileNdxOrder == eMisFileNdxOrder.group)
			{
				options = "   (Group wise)";
			}

			ConstructCommonHeader(mClient.AccessMgmt.Info.License.FirmName, "FILE INDEX" + options);
			ConstructContent();
		}

		internal void ConstructContent()
		{
			iTable iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth, iKSz, lrc);
			int total = 1;

			string grpCd;
			// ClientGroupHelper must be set on the options before this runs, since it supplies
			// both the group map and the client list.
			Dictionary<long, Mst_Cly_Group> dicGroups = mRepOptions.ClientGroupHelper.DicGroups;
			ClientColl collClients = new ClientColl(mRepOptions.ClientGroupHelper.Clients);

			// An order value not listed here leaves the clients in the helper's order.
			switch(mRepOptions.FileNdxOrder)
			{
				case eMisFileNdxOrder.custCode:
					collClients.SortByCustCd();
					break;
				case eMisFileNdxOrder.custName:
					collClients.SortByCustNm();
					break;
				case eMisFileNdxOrder.group:
					collClients.SortByGroupCd(dicGroups);
					break;
			}

			rValues = new string[] { "Srl", "File #.", "Group", "Client's Name", "P.A.N. #" };
			rr = AddRowToTable(rValues, iTbl);
			rr.Borders = (RBorders)(0xFF - 0xC0);

			foreach (Mst_Cly_Off client in collClients)
			{
				Mst_Cly_Group cg = null;
				// A client whose Grp_Id has no entry in the map gets an empty group code.
				dicGroups.TryGetValue(client.Grp_Id, out cg);
				grpCd = (cg!=null) ? cg.Grp_Code : string.Empty;

				rValues = new string[] {
                   (total++).ToString()
                   ,client.Cust_Cd
                   ,grpCd
                   ,client.FullName
                   ,client.Pan_No
               };
				rr = AddRowToTable(rValues, iTbl);
			}
			iTbl.ConstructColumns(new int[] {0 }, new RHAlignment[] {RHAlignment.Left});
			rr = AddRowToTable(iTbl, 1);
			rr[0].SetLineSepMode('=');
		}
	}
}
