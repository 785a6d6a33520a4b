/*
 * Lists tax challans per client in a seven-column table under the firm header, with an installment
 * period added to the title for one challan type. ConstructContent walks the clients from the
 * group helper, narrows the full challan list to each client and the chosen type, sorts it, and
 * prints one numbered row per challan that has a positive amount and passes the group filter. The
 * rr and rValues fields are scratch values shared by ConstructContent and Rep_Hdg.
 */
using System;
using abstraction.reporting;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

using System.Collections.Generic;

namespace BrileNex.ITax0910.Reports
{
	//	============================ C H A L L A N   R E G I S T E R    L O G I C ================================================
	internal class RepChllnReg : iTaxRLogic
	{
		private RoChllnReg mRepOptions = null;
		private BrileNex.Apps0910.Forms.iClientInterface mClient = null;

		private iRow rr;
		private string[] rValues;

		internal RepChllnReg(RoChllnReg pOptions, BrileNex.Apps0910.Forms.iClientInterface pClient)
			: base(pOptions)
		{
			mRepOptions = pOptions;
			mClient = pClient;
		}

		public override void DefineLogic()
		{
			string period = string.Empty;
			// The period note appears only for "009Chln_AdvNxt" challans with a nonzero
			// installment, which is used as the index into AdvTaxDates.sDesc.
			if (mRepOptions.ChallanInstlmnt != 0 && mRepOptions.ChallanType == "009Chln_AdvNxt")
			{
				period = "  [Period upto : " + AdvTaxDates.sDesc[mRepOptions.ChallanInstlmnt] + "]";
			}
			ConstructCommonHeader(mClient.AccessMgmt.Info.License.FirmName, "Challan Register" + period);
			ConstructContent();
		}

		internal void ConstructContent()
		{
			int[] widths = { 4, 7, 6, 0, 12, 10, 7 };
			RHAlignment[] alignment =
			{
				RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Left,
				RHAlignment.Right, RHAlignment.Center, RHAlignment.Left
			};
			
			iTable iTbl = ConstructDefinedTable(report, Report.TblDefaultWidth, widths, alignment);

			Rep_Hdg(iTbl);

			int iSrl = 1;
			Dictionary<long, Mst_Cly_Group> dicGroups = mRepOptions.ClientGroupHelper.DicGroups;
			ClientColl collClients = new ClientColl(mRepOptions.ClientGroupHelper.Clients);
			ChllnColl allChlns = new ChllnColl(mRepOptions.AllChllns);
			foreach (Mst_Cly_Off client in collClients)
			{
				ChllnColl chlns = new ChllnColl(allChlns);
				chlns = chlns.FilterByCustId(client.Cust_Id);
				// When ChallanType is empty, only the client filter applies; otherwise the list is
				// narrowed again by type and installment.
				if (mRepOptions.ChallanType != "")
				{
					chlns = chlns.FilterByCustIdPfxcd(client.Cust_Id, mRepOptions.ChallanType, mRepOptions.ChallanInstlmnt);
				}
				// Clients with no matching challans print nothing, not even their name.
				if (chlns.Count <= 0)
				{
					continue;
				}
				chlns.SortByCustIdPfxcdDt();

				Mst_Cly_Group cg = null;
				dicGroups.TryGetValue(client.Grp_Id, out cg);

				string grpCd = (cg != null) ? cg.Grp_Code : string.Empty;
				string name = client.FullName;
				foreach (Anx_Tax_Pd_Ast chln in chlns)
				{
					string module = string.Empty;
					// Prefixes not listed here leave the Module column blank.
					switch (chln.P_Fix_Cd)
					{
						case "082_AdvTax": module = "It-AdvC"; break;
						case "009Chln_AdvNxt": module = "It-AdvN"; break;
						case "083_SaTax": module = "It-Sa"; break;
						case "009Chln_TdsCur": module = "Tds-C"; break;
						case "009Chln_TdsNxt": module = "Tds-N"; break;
						case "FbtChln_FbtCur": module = "F-AdvC"; break;
						case "FbtChln_FbtNxt": module = "F-AdvN"; break;
						case "FbtChln_FbtSa": module = "F-Sa"; break;
						case "009Chln_SttCur": module = "Stt"; break;
					}
					// Challans with zero or negative tax are skipped and take no serial number.
					if( chln.Rs_Tax <= 0)
					{
						continue;
					}
					// A ChallanGrp of 0, or -1 ("All Groups" of the options), means all groups.
					if( mRepOptions.ChallanGrp > 0)
					{
						// When a group is chosen, clients that have no group record are dropped as
						// well.
						if( cg == null || mRepOptions.ChallanGrp != cg.Grp_Id)
						{
							continue;
						}
					}
					// The "dd/mm/yyyy" placeholder text prints as an empty date.
					string chlnDt = (chln.Chln_Dt_Str == "dd/mm/yyyy") ? "" : chln.Chln_Dt_Str;
					rValues = new string[] { (iSrl++).ToString(), client.Cust_Cd, grpCd, name,
							FormatHelper.Num2Pic(chln.Rs_Tax,2), chlnDt, module};
					rr = AddRowToTable(rValues, iTbl);
					// Clearing the name means it prints only on a client's first row; later
					// challans show a blank name cell.
					name = "";
				}
			}
			// The table is switched to one column so the closing row can carry an '=' line
			// separator under the data.
			iTbl.ConstructColumns(new int[] { 0 }, new RHAlignment[] { RHAlignment.Left });
			rr = AddRowToTable(iTbl, 1);
			rr[0].SetLineSepMode('=');
			iTbl.TextSize = RTextSize.Smallest;
		}

		private void Rep_Hdg(iTable iTbl)
		{
			rValues = new string[] { "Srl.", "File-No", "Group", "Client's Name", "Challan", "Challan", "Module" };
			rr = AddRowToTable(rValues, iTbl);
			rr[0].Text = "No."; rr[4].Text = "Amount"; rr[5].Text = "Date";
			rr.Borders = (RBorders)(0xFF - 0xC0);
		}
	}
}
