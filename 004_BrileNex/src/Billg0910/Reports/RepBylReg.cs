/*
 * Builds a bill register report for a date range. Each listed bill shows its number, year, client,
 * group and net amount, followed by the receipts adjusted against it and a balance line, with a
 * grand total at the end. The constructor copies the bills, receipts and adjustments out of the
 * RoBillReg options. DefineLogic then resolves the firm, writes the common header and calls
 * ConstructContent, which picks one of two layouts. ConstructContentCustOrder walks clients one at
 * a time and totals each client, while ConstructContentBillOrder gathers every client's bills into
 * one sorted list and totals each bill. Both layouts share the BylRHdg header row and the scratch
 * fields rr and rValues.
 */
using System;
using System.Collections.Generic;
using log4net;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;

using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Library;
using BrileNex.eTds0910.Library;

using BrileNex.ITax0910.Data;

using abstraction.reporting;
using abstraction.reporting.data;

using ICSharpCode.SharpZipLib.Zip;

namespace BrileNex.Billg0910.Reports
{
	internal class RepBylReg : BrileNex.ITax0910.Reports.iTaxRLogic
	{
		/// <summary>
		/// Scratch row and cell values reused by every method here. Each writer fills rValues and
		/// keeps the row AddRowToTable returns in rr, so neither holds anything meaningful between
		/// calls.
		/// </summary>
		private iRow rr;
		private string[] rValues;

		#region Access Methods

		private RoBillReg mRepOptions = null;

		#endregion

		/// <summary>
		/// Bills copied from the options' BillInfo.BylMn, then filtered per client and sorted by
		/// the content methods.
		/// </summary>
		private BillsColl mBillsColl = new BillsColl();
		/// <summary>
		/// List of receipts (payments) under consideration in receipt
		/// adjustments.
		/// </summary>
		private RcptsColl mRcptsColl = new RcptsColl();
		/// <summary>
		/// All adjustment records pertaining to receipt adjustments.
		/// </summary>
		private AdjColl mAdjColl = new AdjColl();

		/// <summary>
		/// Copies the options' bills, receipts and adjustments into this report's own collections,
		/// so all later filtering and indexing works on these collections.
		/// </summary>
		internal RepBylReg(RoBillReg pOptions) : base(pOptions)
		{
			mRepOptions			= pOptions;

			mBillsColl.AddRange(mRepOptions.BillInfo.BylMn);
			mRcptsColl.AddRange(mRepOptions.Adjustments.Rcpts);
			mAdjColl.AddRange(mRepOptions.Adjustments.AdjMn);
		}

		Mst_Byl_Co mBylCo			= null;

		long		mCoCtr			= -1;

		public override void DefineLogic()
		{
			// A BYR_FirmNo of -1 means all firms, and then the first company in BylCoColl supplies
			// the header name and, in client order, the bill number prefix and suffix. Otherwise
			// the chosen firm's Co_Ctr drives both the header and the firm filter.
			mCoCtr			= (mRepOptions.BYR_FirmNo == -1 
									? mRepOptions.BylCoColl.Get1stCo().Co_Ctr 
									: mRepOptions.BYR_FirmNo);
			mBylCo			= mRepOptions.BylCoColl[mCoCtr];

			var rHeader		= mBylCo.Co_Name;
			var rSubHeader	= new string[] { "BILL REGISTER  : From " 	+ mRepOptions.BYR_DtFrom_Str 
							+ " To " 				+ mRepOptions.BYR_DtTo_Str };

			ConstructCommonHeader(rHeader, rSubHeader);

			// Runs after the header is built, so the register table follows the common header in
			// the report.
			ConstructContent();
		}

		internal void ConstructContent()
		{
			// Client and Group order list bills grouped under each client; every other order gets
			// the flat layout with one balance per bill.
			if((mRepOptions.BYR_Order == eRepBillOrder.Client)
				|| (mRepOptions.BYR_Order == eRepBillOrder.Group))
				ConstructContentCustOrder();
			else
				ConstructContentBillOrder();
		}

		internal void ConstructContentCustOrder()
		{
			// Nine column widths, matched one for one with rAlign and with every nine-cell rValues
			// row below; the trailing comments give each column's intent.
			int[] rCols	= new int[] {3, //"Srl No.", 
									5, //"F Year",
									12, //"Bill  Number",
									0, //"Client Name",
									8, //"Bill Amount", 
									11, //"Party Chq No" 
									10, //"Receipt Date",
									8, //"Received",
									7 //"Reference"
			};

			RHAlignment[] rAlign	= new RHAlignment[9]{
									RHAlignment.Left,
									RHAlignment.Left,
									RHAlignment.Left,
									RHAlignment.Left,
									RHAlignment.Right,
									RHAlignment.Right,
									RHAlignment.Left,
									RHAlignment.Right,
									RHAlignment.Right
			};

			// Grand totals across all clients: net bill amounts, receipt totals with TDS, and
			// adjusted amounts plus TDS.
			double rTotBill			= 0;
			double rTotRcpt			= 0;
			double rTotAdj			= 0;

			bool rBillListed		= false;
			bool rRcptNotListed		= true;

			long rBS				= 1;
			iTable tSummTable		= ConstructDefinedTable(this.report, 115, rCols, rAlign);

			#region Party wise: Listing of header
			BylRHdg(tSummTable);
			#endregion

			Dictionary<long, Mst_Cly_Group>	dicGroups	= mRepOptions.ClientGroupHelper.DicGroups;
			Dictionary<long, Mst_Cly_Off>	dicClients	= mRepOptions.ClientGroupHelper.DicClients;

			ClientColl clients 					= new ClientColl(mRepOptions.ClientGroupHelper.Clients);
			// For a particular selection, Client order keeps only the client at ClientId. Group
			// order keeps the chosen group's clients, or all clients when BYR_GroupId is -1, and
			// sorts them by group code. For all clients, Group order sorts by group code and any
			// other order sorts by customer code.
			if (mRepOptions.BYR_ClyGrp == eRepAllPartic.Partic)
			{
				switch (mRepOptions.BYR_Order)
				{
					case eRepBillOrder.Client:
						var clientSingle = clients[mRepOptions.ClientId];
						clients = new ClientColl();
						clients.Add(clientSingle);
						break;
					case eRepBillOrder.Group:
						if (mRepOptions.BYR_GroupId != -1)
						{
							clients = clients.FilterByGroupId(mRepOptions.BYR_GroupId);
						}
						clients.SortByGroupCd(dicGroups);
						break;
				}
			}
			else
			{
				switch (mRepOptions.BYR_Order)
				{
					case eRepBillOrder.Group:
						clients.SortByGroupCd(dicGroups);
						break;
					case eRepBillOrder.Client:
					default:
						clients.SortByCustCd();
						break;
				}
			}

			foreach (Mst_Cly_Off mClient in clients)
			{
				// Clients with no bill are skipped before any row is written, so they get no
				// totals row.
				BillsColl billColl		= mBillsColl.FilterByCustId(mClient.Cust_Id);
				if (billColl.Count == 0) continue;

				Mst_Cly_Group grp	= null;
				// TryGetValue leaves grp null when the client's Grp_Id is not in dicGroups, which
				// prints an empty group name.
				dicGroups.TryGetValue(mClient.Grp_Id, out grp);

				string rGroupName	= grp != null ? grp.Grp_Name : string.Empty;
				string rItemName	= mClient.FullName;

				double rTotBillCust	= 0;
				double rTotRcptCust	= 0;
				double rTotAdjCust	= 0;
				double rTotUnAdjCust	= 0;

				rBillListed		= false;
				rRcptNotListed	= true;

				// The firm filter applies only when a specific firm is chosen, and the serial
				// filter only when a particular serial is selected.
				if (mRepOptions.BYR_FirmNo != -1)
				{
					billColl	= billColl.FilterByCoCtr(mCoCtr);
				}
				if (mRepOptions.BYR_Srl == eRepAllPartic.Partic)
				{
					billColl	= billColl.FilterBySrl(mRepOptions.BYR_SrlCode);
				}

				// When reached through ConstructContent, BYR_Order is Client or Group, so the
				// default branch sorts this client's bills by client code.
				switch (mRepOptions.BYR_Order)
				{
					case eRepBillOrder.BillDt:
						billColl.SortByBillDate();
						break;
					case eRepBillOrder.BillNo:
						billColl.SortByBillNumbering();
						break;
					default:
						billColl.SortByClientCd(dicClients);
						break;
				}

				foreach(Bill_Mn mBill in billColl)
				{
					List<iRow> rowColl	= new List<iRow>();

					// Keeps bills dated from DateFrom up to but not including CalculatedDateTo; a
					// bill dated exactly on CalculatedDateTo is left out.
					if (mBill.Bl_Dt < mRepOptions.DateFrom || mBill.Bl_Dt >= mRepOptions.CalculatedDateTo) continue;

					#region Computation
					// Adjustment records tied to this bill; each one becomes a receipt entry on
					// the bill's rows.
					AdjColl mAdjBill		= mAdjColl[mBill];
					#endregion

					// Runs for each client's first bill inside the date range. It takes the
					// receipts mRcptsColl returns for the bill's Co_Ctr and adds their total less
					// the amount their adjustments cover. For example, 10000 received with 7500
					// adjusted adds 2500 to rTotUnAdjCust.
					if(rRcptNotListed) 
					{
						#region Listing of receipts

						rRcptNotListed	= false;

						RcptsColl rcptList	= mRcptsColl.FilterByClientId(mBill.Cust_Id);
						rcptList	= mRcptsColl[mBill.Co_Ctr];

						AdjColl rcptAdj		= mAdjColl[rcptList.ToArray()];
						rTotUnAdjCust		+= (rcptList.Total - rcptAdj.RcptsTotal);
						#endregion
					}
							
					// Marks that this client printed at least one bill, which enables the client's
					// totals row after the loop.
					rBillListed				= true;

					#region Party wise: Listing of bill details

					// Bill number is the selected company's Prefix, then Srl_BillNo, then Sufix.
					string rBillNo		= mBylCo.Prefix + mBill.Srl_BillNo + mBylCo.Sufix;
					rValues	= new string[9]{
								(rBS++).ToString(),
								mBill.Bl_ShortFinYr,
								rBillNo,
								rItemName,
								FormatHelper.Num2Pic(mBill.Tot_Net, 1),
								"",
								"",
								"",
								""};

					// Rows are kept in rowColl so receipt columns 5 to 8 can be filled in after
					// all the bill's rows exist.
					rr	= AddRowToTable(rValues, tSummTable);
					rowColl.Add(rr);

					rTotBillCust	+= mBill.Tot_Net;
					rTotBill		+= mBill.Tot_Net;

					rValues	= new string[9]{
								"",
								"",
								mBill.Bl_Dt_Str,
								rGroupName,
								"",
								"",
								"",
								"",
								""};

					rr	= AddRowToTable(rValues, tSummTable);
					// The second bill row carries the bill date under the number, right aligned,
					// and the group name indented under the client name.
					rr[2].HAlign		= RHAlignment.Right;
					rr[3].Para.SetIndent(RIndent.Left, 3);
					rowColl.Add(rr);

					#endregion			

					#region Party wise: Listing of bill details
					rGroupName	= string.Empty;			/// Dont print group name again..
					rItemName	= string.Empty;			/// Dont print client name again..
					#endregion					

					#region Party wise: Listing of discount

					// With BYR_BylDtls set, each other item of the bill gets a row. The first
					// piece of its description from TextSplitter at width 40 sits beside its
					// amount, and any further pieces go on rows of their own.
					if (mRepOptions.BYR_BylDtls)
					{
						foreach (Bill_Othr billOthrs in mBill.OtherItems)
						{
							var sDesc		= abstraction.reporting.utilities.FormatHelper.TextSplitter(billOthrs.Bl_Desc, 40);

							rValues	= new string[9]{
										"",
										"",				
										"",
										sDesc[0].ToString(),
										FormatHelper.Num2Pic(billOthrs.Bl_Amt, 1),
										"",
										"",
										"",
										"",
							};

							rr	= AddRowToTable(rValues, tSummTable);
							rowColl.Add(rr);

							for(int i = 1; i < sDesc.Count; i++)
							{
								rValues	= new string[9]{
											"",
											"",				
											"",
											sDesc[i].ToString(),
											"",
											"",
											"",
											"",
											"",
								};

								rr	= AddRowToTable(rValues, tSummTable);
								rowColl.Add(rr);
							}
						}
					}

					#endregion

					//Storing the rows in a list for edit...
					var listOfList									= new List<string[]>();

					// Each adjustment adds its receipt total with TDS to the Received grand total,
					// and adds its adjusted amount plus TDS deducted to the last column. For
					// example, Adjstd_Amt 900 and Tds_Dedctd 100 give 1000.
					foreach (var mAdj in mAdjBill)
					{
						double adjT	= mAdj.RcptTotalWithTds;
						double rAdjTotal= adjT;

						rTotRcpt		+= adjT;
						double rAdjAmt	= mAdj.Adjstd_Amt + mAdj.Tds_Dedctd;
						rTotAdj			+= rAdjAmt;

						var rec				= mRcptsColl[mAdj];

						// When no receipt matches the adjustment, only the receipt number and
						// "Missing" are kept. Its amounts still count in the grand totals but not
						// in the client's totals.
						if(rec == null)
						{
							var rSplitData	= new string[4]{
										mAdj.Rcpt_No.ToString(),
										"Missing",
										"",
										""
							};

							listOfList.Add(rSplitData);
						}
						else
						{
							var rSplitData	= new string[4]{
										mAdj.Rcpt_No.ToString(),
										rec.Rcpt_Dt_Str,
										FormatHelper.Num2Pic(rAdjTotal, 1),
										FormatHelper.Num2Pic(rAdjAmt, 1)
							};

							listOfList.Add(rSplitData);

							rTotRcptCust		+= rAdjTotal;
							rTotAdjCust			+= rAdjAmt;

							var rSplitData1	= new string[4]{
										"",
										"",				
										"",
										""										
							};
							
							// A receipt with a cheque number adds a further entry holding only
							// that number, so the number lands in column 5 of the next row.
							if(UtilsString.HasContent(rec.Chq_No))
							{
								rSplitData1[0]	= rec.Chq_No;
								listOfList.Add(rSplitData1);
							}
						}
					}

					// Pairs the i-th bill row with the i-th entry and writes the entry's four
					// values into cells 5 to 8. rCt stops at the shorter list, so with 2 bill rows
					// and 3 entries only the first 2 entries are shown.
					int rCt				=Math.Min(rowColl.Count, listOfList.Count);

					int rAcToShow		= 0;

					for(rAcToShow = 0; rAcToShow < rCt; rAcToShow++)
					{
						rr				= rowColl[rAcToShow];
						var itm			= listOfList[rAcToShow];

						for(int jj = 0; jj < 4; jj++)
						{
							rr[jj + 5].SetText(itm[jj]);
						}
					}
				}

				// Client balance is billed less received. For example, 5000 billed and 3000
				// received prints 2000 in the bill number column of the totals row.
				var gg				= rTotBillCust - rTotRcptCust;

				if (rBillListed)
				{
					#region Party wise total
					rValues	= new string[9]{
								"",
								"",
								FormatHelper.Num2Pic(gg, 1),
								"<--- Balance // Total --->",
								FormatHelper.Num2Pic(rTotBillCust, 1),
								"",
								"",
								FormatHelper.Num2Pic(rTotRcptCust, 1),
								FormatHelper.Num2Pic(rTotAdjCust, 1)};

					rr	= AddRowToTable(rValues, tSummTable);
					rr[2].TotalCell		= RTotals.Cols;
					rr[2].HAlign		= RHAlignment.Right;
					rr[4].TotalCell		= RTotals.Rows;
					rr[7].TotalCell		= RTotals.Rows;
					rr[8].TotalCell		= RTotals.Rows;
					#endregion
				}
			}

			#region Finalisation: Grand Total
			// The grand total row is added even when no bill was listed, in which case it shows
			// zero totals.
			rValues		= new string[9]{
									"",
									"",
									"",
									"Grand Total ==>",
									FormatHelper.Num2Pic(rTotBill, 1),
									"",
									"",
									FormatHelper.Num2Pic(rTotRcpt, 1),
									FormatHelper.Num2Pic(rTotAdj, 1) };
			rr			= AddRowToTable(rValues, tSummTable);
			rr[4].TotalCell		= RTotals.Rows;
			rr[7].TotalCell		= RTotals.Rows;
			rr[8].TotalCell		= RTotals.Rows;

			// Set only after every row has been added, and applies to the whole table.
			tSummTable.TextSize = RTextSize.Tiny;

			return;
			#endregion
		}

		internal void ConstructContentBillOrder()
		{
			// Same nine columns and alignments as the client order layout.
			int[] rCols	= new int[] {3, //"Srl No.", 
									5, //"F Year",
									12, //"Bill  Number",
									0, //"Client Name",
									8, //"Bill Amount", 
									11, //"Party Chq No" 
									10, //"Receipt Date",
									8, //"Received",
									7 //"Reference"
			};

			RHAlignment[] rAlign	= new RHAlignment[9]{
									RHAlignment.Left,
									RHAlignment.Left,
									RHAlignment.Left,
									RHAlignment.Left,
									RHAlignment.Right,
									RHAlignment.Right,
									RHAlignment.Left,
									RHAlignment.Right,
									RHAlignment.Right
			};

			double rTotBill			= 0;
			double rTotRcpt			= 0;
			double rTotAdj			= 0;

			bool rBillListed		= false;
			bool rRcptNotListed		= true;

			long rBS				= 1;
			iTable tSummTable		= ConstructDefinedTable(this.report, 110, rCols, rAlign);

			#region Party wise: Listing of header
			BylRHdg(tSummTable);
			#endregion

			Dictionary<long, Mst_Cly_Group>	dicGroups	= mRepOptions.ClientGroupHelper.DicGroups;
			Dictionary<long, Mst_Cly_Off>	dicClients	= mRepOptions.ClientGroupHelper.DicClients;

			ClientColl clients 					= new ClientColl(mRepOptions.ClientGroupHelper.Clients);
			// Gathers the bills of every client in ClientGroupHelper, with the same firm and
			// serial filters, into one list so the sort below orders bills across clients.
			var billColl						= new BillsColl();

			foreach (Mst_Cly_Off mClient in clients)
			{
				var cClient		= mClient;
				var rBillsColl	= mBillsColl.FilterByCustId(cClient.Cust_Id);
				if (rBillsColl.Count == 0) continue;

				if (mRepOptions.BYR_FirmNo != -1)
				{
					rBillsColl	= rBillsColl.FilterByCoCtr(mCoCtr);
				}
				if (mRepOptions.BYR_Srl == eRepAllPartic.Partic)
				{
					rBillsColl	= rBillsColl.FilterBySrl(mRepOptions.BYR_SrlCode);
				}

				billColl.AddRange(rBillsColl);
			}

			// Bill date and bill number orders sort the combined list; any other order sorts it by
			// client code.
			switch (mRepOptions.BYR_Order)
			{
				case eRepBillOrder.BillDt:
					billColl.SortByBillDate();
					break;
				case eRepBillOrder.BillNo:
					billColl.SortByBillNumbering();
					break;
				default:
					billColl.SortByClientCd(dicClients);
					break;
			}

			foreach (Bill_Mn mBill in billColl)
			{
				// The Dictionary indexer throws KeyNotFoundException if a bill's Cust_Id is not in
				// dicClients.
				var mClient			= dicClients[mBill.Cust_Id];

				Mst_Cly_Group grp	= null;
				dicGroups.TryGetValue(mClient.Grp_Id, out grp);

				string rGroupName	= grp != null ? grp.Grp_Name : string.Empty;
				string rItemName	= mClient.FullName;

				// Totals and listing flags are reset for every bill, so each bill ends with its
				// own balance row.
				double rTotBillCust	= 0;
				double rTotRcptCust	= 0;
				double rTotAdjCust	= 0;
				double rTotUnAdjCust	= 0;

				rBillListed		= false;
				rRcptNotListed	= true;

				List<iRow> rowList	= new List<iRow>();

				if (mBill.Bl_Dt < mRepOptions.DateFrom || mBill.Bl_Dt >= mRepOptions.CalculatedDateTo) continue;

				#region Computation
				AdjColl mAdjBill		= mAdjColl[mBill];
				#endregion

				if(rRcptNotListed) 
				{
					#region Listing of receipts

					rRcptNotListed	= false;

					RcptsColl rcptList	= mRcptsColl.FilterByClientId(mBill.Cust_Id);
					rcptList	= mRcptsColl[mBill.Co_Ctr];

					AdjColl rcptAdj		= mAdjColl[rcptList.ToArray()];
					rTotUnAdjCust		+= (rcptList.Total - rcptAdj.RcptsTotal);
					#endregion
				}
							
				rBillListed				= true;

				#region Party wise: Listing of bill details

				// Here the bill number is the bill serial plus a hyphen, then Bl_No. For example,
				// serial A and number 17 give A-17, and without a serial just 17.
				string rSrlBill		= UtilsString.HasContent(mBill.Bl_Srl) ? mBill.Bl_Srl + "-" : "";
				rValues	= new string[9]{
								(rBS++).ToString(),
								mBill.Bl_ShortFinYr,
								rSrlBill + mBill.Bl_No.ToString(),
								rItemName,
								FormatHelper.Num2Pic(mBill.Tot_Net, 1),
								"",
								"",
								"",
								""};

				rr	= AddRowToTable(rValues, tSummTable);
				rowList.Add(rr);

				rTotBillCust	+= mBill.Tot_Net;
				rTotBill		+= mBill.Tot_Net;

				rValues	= new string[9]{
								"",
								"",
								mBill.Bl_Dt_Str,
								rGroupName,
								"",
								"",
								"",
								"",
								""};

				rr	= AddRowToTable(rValues, tSummTable);
				// Both the date and the group name are indented on the bill's second row.
				rr[2].Para.SetIndent(RIndent.Left, 2);
				rr[3].Para.SetIndent(RIndent.Left, 3);
				rowList.Add(rr);

				#endregion			

				#region Party wise: Listing of bill details
				rGroupName	= string.Empty;			/// Dont print group name again..
				rItemName	= string.Empty;			/// Dont print client name again..
				#endregion					

				#region Party wise: Listing of discount

				if (mRepOptions.BYR_BylDtls)
				{
					foreach (Bill_Othr billOthrs in mBill.OtherItems)
					{
						var sDesc		= abstraction.reporting.utilities.FormatHelper.TextSplitter(billOthrs.Bl_Desc, 40);

						rValues	= new string[9]{
										"",
										"",				
										"",
										sDesc[0].ToString(),
										FormatHelper.Num2Pic(billOthrs.Bl_Amt, 1),
										"",
										"",
										"",
										"",
						};

						rr	= AddRowToTable(rValues, tSummTable);
						rowList.Add(rr);

						for(int i = 1; i < sDesc.Count; i++)
						{
							rValues	= new string[9]{
										"",
										"",				
										"",
										sDesc[i].ToString(),
										"",
										"",
										"",
										"",
										"",
							};

							rr	= AddRowToTable(rValues, tSummTable);
							rowList.Add(rr);
						}
					}
				}

				#endregion

				//Storing the rows in a list for edit...
				var listOfList									= new List<string[]>();

				foreach (var mAdj in mAdjBill)
				{
					double adjT	= mAdj.RcptTotalWithTds;
					double rAdjTotal= adjT;

					rTotRcpt		+= adjT;
					double rAdjAmt	= mAdj.Adjstd_Amt + mAdj.Tds_Dedctd;
					rTotAdj			+= rAdjAmt;

					// Unlike client order, a receipt with no match still shows its amounts and
					// counts in the bill's totals, with "Missing" in the date column.
					var rec				= mRcptsColl[mAdj];

					var rSplitData	= new string[4]{
								mAdj.Rcpt_No.ToString(),
								rec != null ? rec.Rcpt_Dt_Str : "Missing",
								FormatHelper.Num2Pic(rAdjTotal, 1),
								FormatHelper.Num2Pic(rAdjAmt, 1)
					};

					listOfList.Add(rSplitData);

					rTotRcptCust		+= rAdjTotal;
					rTotAdjCust			+= rAdjAmt;
				}

				int rCt				=Math.Min(rowList.Count, listOfList.Count);

				int rAcToShow		= 0;

				for(rAcToShow = 0; rAcToShow < rCt; rAcToShow++)
				{
					rr				= rowList[rAcToShow];
					var itm			= listOfList[rAcToShow];

					for(int jj = 0; jj < 4; jj++)
					{
						rr[jj + 5].SetText(itm[jj]);
					}
				}

				var gg				= rTotBillCust - rTotRcptCust;

				if (rBillListed)
				{
					#region Party wise total
					rValues	= new string[9]{
									"",
									"",
									FormatHelper.Num2Pic(gg, 1),
									"<--- Balance // Total --->",
									FormatHelper.Num2Pic(rTotBillCust, 1),
									"",
									"",
									FormatHelper.Num2Pic(rTotRcptCust, 1),
									FormatHelper.Num2Pic(rTotAdjCust, 1)};

					rr	= AddRowToTable(rValues, tSummTable);
					rr[2].TotalCell		= RTotals.Cols;
					rr[2].HAlign		= RHAlignment.Right;
					rr[4].TotalCell		= RTotals.Rows;
					rr[7].TotalCell		= RTotals.Rows;
					rr[8].TotalCell		= RTotals.Rows;
					#endregion
				}
			}


			#region Finalisation: Grand Total
			rValues		= new string[9]{
									"",
									"",
									"",
									"Grand Total ==>",
									FormatHelper.Num2Pic(rTotBill, 1),
									"",
									"",
									FormatHelper.Num2Pic(rTotRcpt, 1),
									FormatHelper.Num2Pic(rTotAdj, 1) };
			rr			= AddRowToTable(rValues, tSummTable);
			rr[4].TotalCell		= RTotals.Rows;
			rr[7].TotalCell		= RTotals.Rows;
			rr[8].TotalCell		= RTotals.Rows;

			tSummTable.TextSize = RTextSize.Tiny;

			return;
			#endregion
		}

		#region Local access methods

		/// <summary>
		/// Writes the single header row of captions. Cells 0, 2, 3 and 4 then get their Text set
		/// again, and the row is boxed on all four sides.
		/// </summary>
		private void BylRHdg(iTable iTbl)
		{
			#region Party wise: Listing of header
			rValues	= new string[9]{
									"Srl",
									"F-Yr.", 
									"Bill-Number",
									"Client's Name", 
									"Bill",
									"Receipt-No.",
									"Receipt Date",
									"Receipt Amount",
									"Adjstd. + Tds"};
			rr	= AddRowToTable(rValues, iTbl);
			rr[0].Text			= "No.";
			rr[2].Text			= "& Bill-Date";
			rr[3].Text			= "  Group";
			rr[4].Text			= "Amount";
			rr.Borders			= RBorders.Top | RBorders.Left | RBorders.Right | RBorders.Bottom;
			#endregion
		}

		#endregion
	}
}
