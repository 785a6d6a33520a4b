/*
 * Prints a total income summary with one row per client and one right-aligned amount column per
 * selected final-value item. Optional file code, group code, PAN and birth-date columns can lead
 * each row. The constructor fetches the data at once through TotalIncomeRetrieve, using the
 * options' conditions, columns, selection and print flags. DefineLogic then only writes the header
 * and lays out the table from the stored result.
 */
using System;

using abstraction.reporting;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Reports
{
	//	============================ T O T A L    I N C O M E  S U M A M R Y  L O G I C ================================================
	internal class RepIncSummary : iTaxRLogic
	{
		private RoTotalIncome mRepOptions = null;
		private BrileNex.Apps0910.Forms.iClientInterface mClient = null;
		private TotalIncomeInfo mIncomeInfo = null;

		internal RepIncSummary(RoTotalIncome pOptions, BrileNex.Apps0910.Forms.iClientInterface pClient)
			: base(pOptions)
		{
			mRepOptions = pOptions;
			mClient = pClient;

			RetrieveData();
		}

		private void RetrieveData()
		{
			TotalIncomeInfo info = new TotalIncomeInfo();
			info.Conditions = mRepOptions.Conditions;
			info.FnlVals = mRepOptions.Columns;
			info.SelectedClient = mRepOptions.SelectedClient;
			info.SelectedGroup = mRepOptions.SelectedGroup;
			info.PrintGroupCode = mRepOptions.PrintGroupCode;
			info.PrintCustCd = mRepOptions.PrintCustCd;
			
			mIncomeInfo = mRepOptions.Client.ITax.TotalIncomeRetrieve(info);
		}

		public override void DefineLogic()
		{

			ConstructCommonHeader(mClient.AccessMgmt.Info.License.FirmName, "Total Income Summary Register");
			constructContentObj();
		}

		internal void constructContentObj()
		{
			TotIncClients incClients = new TotIncClients(mIncomeInfo, mRepOptions.Conditions);
			// Counts the leading text columns: 1 for the name plus 1 per print flag that is set;
			// the amount columns start at this index.
			int total = 1;

			int nameWidth = 42;
			int grpWidth = 0, fileNoWidth = 0, panNoWidth = 0, birthDtWidth = 0;
			int clientNameColumnIndex = 0, grpColumnIndex = 0, panColumnIndex = 0, birthDtColumnIndex = 0;

			bool printCustCd = mRepOptions.PrintCustCd;
			bool printGrpCode = mRepOptions.PrintGroupCode;
			bool printPANNo = mRepOptions.PrintPAN;
			bool printBirthDt = mRepOptions.PrintBirthDt;

			// When the file code is printed it takes column 0 and the name moves to column 1; the
			// other optional columns follow the name in group, PAN, birth-date order.
			if (printCustCd)
			{
				total = total + 1;
				nameWidth = nameWidth + 9;
				clientNameColumnIndex = 1;
			}

			if (printGrpCode)
			{
				total = total + 1;
				nameWidth = nameWidth + 8;
			}

			if (printPANNo)
			{
				total = total + 1;
				nameWidth = nameWidth + 12;					
			}

			if (printBirthDt)
			{
				total = total + 1;
				nameWidth = nameWidth + 12;
			}

			// The table width is worked out apart from the cell widths: with all four flags set
			// and 3 amount columns, nameWidth is 42 + 9 + 8 + 12 + 12 = 83 and width is 83 + 45 =
			// 128.
			int width = nameWidth + mRepOptions.Columns.Length * 15;
			int[] widths = new int[mRepOptions.Columns.Length + total];

			int k = 0;

			RHAlignment[] alignment = new RHAlignment[widths.Length];
			string[] tblHeader = new string[widths.Length];

			widths[clientNameColumnIndex] = 40;
			alignment[clientNameColumnIndex] = RHAlignment.Left;
			tblHeader[clientNameColumnIndex] = "Client's Name";

			if (printCustCd)
			{
				widths[0] = 7;
				alignment[0] = RHAlignment.Left;
				tblHeader[0] = "File #";

				k = 1;
			}
			if (printGrpCode)
			{
				k = k + 1;
				grpColumnIndex = k;
				widths[grpColumnIndex] = 6;
				alignment[grpColumnIndex] = RHAlignment.Left;
				tblHeader[grpColumnIndex] = "Grp.Cd";
			}

			if (printPANNo)
			{
				k = k + 1;
				panColumnIndex = k;
				widths[panColumnIndex] = 10;
				alignment[panColumnIndex] = RHAlignment.Left;
				tblHeader[panColumnIndex] = "PAN #";
			}

			if (printBirthDt)
			{
				k = k + 1;
				birthDtColumnIndex = k;
				widths[birthDtColumnIndex] = 10;
				alignment[birthDtColumnIndex] = RHAlignment.Left;
				tblHeader[birthDtColumnIndex] = "Birth-Date";
			}

			for (int i = 0; i < mRepOptions.Columns.Length; i++)
			{
				widths[i + total] = 14;
				alignment[i + total] = RHAlignment.Right;
				tblHeader[i + total] = mRepOptions.Columns[i].Attribute.Desc;
			}

			iTable tbl = ConstructDefinedTable(report, width, widths, alignment);

			tbl.Borders = (RBorders)15;
			// The heading array is reused as the row buffer; for every client each of its cells is
			// written again before the row is added.
			iRow row = AddRowToTable(tblHeader, tbl);
			row.Borders = (RBorders)63;

			foreach (TotIncClient client in incClients)
			{
				tblHeader[clientNameColumnIndex] = client.Client.FullName;

				if (printCustCd)
				{
					tblHeader[0] = client.Client.Cust_Cd;
				}

				if (printGrpCode)
				{
					tblHeader[grpColumnIndex] = (client.Group != null) ? client.Group.Grp_Code : string.Empty;
				}

				if (printPANNo)
				{
					tblHeader[panColumnIndex] = client.Client.Pan_No;
				}

				if (printBirthDt)
				{
					tblHeader[birthDtColumnIndex] = UtilsDate.ValidStringDate(client.Client.Dt_Brth_Inco_Str);
				}

				for (int i = 0; i < mRepOptions.Columns.Length; i++)
				{
					double value = 0;
					Anx_Fnl_Vals fv = null;
					// An item with no stored value for the client prints as zero, using the dash
					// zero style.
					if (client.Values.TryGetValue(mRepOptions.Columns[i].GetValue(), out fv))
					{
						value = fv.Amt;
					}
					tblHeader[i + total] = FormatHelper.Num2Pic(value, 1, eZeroStyle.Dash);
				}

				AddRowToTable(tblHeader, tbl);
			}
		}
	}
}
