/*
 * Defines the options and the layout logic for the bills-and-receipts adjustment register.
 * RoBylRcptAdj holds the firm counter and date range edited in the options dialog, plus the bills,
 * adjustments and client-group helper the caller supplies. RepAdjReg copies bills, receipts and
 * adjustments into keyed collections in its constructor. DefineLogic then writes a header naming
 * the chosen firm, and ConstructContent prints two rows per adjustment for each receipt dated
 * inside the range.
 */
using abstraction.reporting;
using tattva2.forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Reports;

using BrileNex.ITax0910.Data;

using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Library;
using BrileNex.eTds0910.Library;

namespace BrileNex.Billg0910.Reports
{
	internal class RoBylRcptAdj : ReportOptionsBasic
	{
		private Apps0910.Forms.iClientInterface mClientInterface = null;
		private MstBylCoCol mBylCoCol = new MstBylCoCol();
		private BillInfo mBillInfo = null;

		private AdjInfo mAdjustments = null;
		private ClientGroupHelper mClientGroupHelper = null;

		//print options
		private long mCoCtr = 1;
		private eRepAllPartic mAdj_Srl = eRepAllPartic.All;
		private string mSrl_Code = string.Empty;

		/// <summary>
		/// The range defaults to 1 April 2009 through 31 March of ConstantsYears.EYr. Both ends are
		/// inclusive dates, and CalculatedDateTo supplies the exclusive bound used for filtering.
		/// </summary>
		private DateTime mDateFrom = new DateTime(2009, 4, 1);
		private DateTime mDateTo = new DateTime(ConstantsYears.EYr, 3, 31);
		
		//ctor
		public RoBylRcptAdj(Apps0910.Forms.iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport, BillInfo pBillInfo) 
			: base(pClientInfo, eModules.Module_Bylg_GstBylRctAdj, pDisplayReport) 
		{
			mClientInterface = pClientInterface;
			mBillInfo = pBillInfo;
			// pBillInfo must be non-null: its MasterBillCo list is copied into the company
			// collection that DefineLogic indexes by the firm counter.
			mBylCoCol.AddRange(mBillInfo.MasterBillCo);
		}

		#region properties

		public Apps0910.Forms.iClientInterface BillClient { get { return mClientInterface; } }

		[Browsable(false)]
		public MstBylCoCol BylCoColl { get { return mBylCoCol; } }

		//options
		[ComboBox]
		[Browsable(true)]
		public long Adj_CoCtr
		{
			get { return mCoCtr; }
			set { mCoCtr = value; }
		}

		[Browsable(true)]
		public eRepAllPartic Adj_Srl
		{
			get { return mAdj_Srl; }
			set { mAdj_Srl = value; }
		}

		[TextBox]
		public string Srl_Code
		{
			get { return mSrl_Code; }
			set { mSrl_Code = value; }
		}

		public DateTime DateFrom
		{
			get { return mDateFrom; }
			set { mDateFrom = value; }
		}

		/// <summary>
		/// Text form of DateFrom, converted both ways through UtilsDate. The header prints these
		/// strings, so it shows the same dates the filter uses.
		/// </summary>
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Adj_DtFrom_Str
		{
			get { return UtilsDate.DateToString(DateFrom); }
			set { DateFrom = UtilsDate.StringToDate(value); }
		}

		public DateTime DateTo
		{
			get { return mDateTo; }
			set { mDateTo = value; }
		}

		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Adj_DtTo_Str
		{
			get { return UtilsDate.DateToString(DateTo); }
			set { DateTo = UtilsDate.StringToDate(value); }
		}

		/// <summary>
		/// Exclusive upper bound one day past DateTo. With DateTo at 31 March 00:00, a receipt at
		/// 15:00 on 31 March still passes, while one at 00:00 on 1 April is excluded.
		/// </summary>
		public DateTime CalculatedDateTo { get { return DateTo.AddDays(1); } }

		[Browsable(false)]
		public AdjInfo Adjustments { get { return mAdjustments; } set { mAdjustments = value; } }

		[Browsable(false)]
		public ClientGroupHelper ClientGroupHelper { get { return mClientGroupHelper; } set { mClientGroupHelper = value; } }
		
		public BillInfo BillInfo { get { return mBillInfo; } }
		#endregion
	}

	internal class RepAdjReg : iTaxRLogic
	{
		private iRow rr;
		private string[] rValues;
		private RoBylRcptAdj mRepOptions = null;
		private BillsColl mBillsColl = new BillsColl();
		private RcptsColl mRcptsColl = new RcptsColl();
		private AdjColl mAdjColl = new AdjColl();

		//necessary variables
		private Mst_Byl_Co mBylCo = null;
		private long mCoCtr = -1;

		//array's
		int[] iKSz = new int[] { 3, 12, 8, 7, 0, 10, 8, 6, 7, 7, 7 };
		/// <summary>
		/// There are eleven column sizes and eleven alignments, and the heading and every row in
		/// ConstructContent supply eleven values. Adding a column means extending all of these
		/// together.
		/// </summary>
		RHAlignment[] lrc = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Right, RHAlignment.Right, RHAlignment.Left, 
			RHAlignment.Left, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right };

		
		#region ctor

		internal RepAdjReg(RoBylRcptAdj pOptions) : base(pOptions)
		{
			mRepOptions = pOptions;
			mBillsColl.AddRange(mRepOptions.BillInfo.BylMn);
			mRcptsColl.AddRange(mRepOptions.Adjustments.Rcpts);
			mAdjColl.AddRange(mRepOptions.Adjustments.AdjMn);
		}
		#endregion

		#region DefineLogic
		public override void DefineLogic()
		{
			mCoCtr = mRepOptions.Adj_CoCtr;
			// The firm counter must exist in BylCoColl. The matching company supplies the header
			// name and the prefix and suffix of printed bill numbers.
			mBylCo = mRepOptions.BylCoColl[mCoCtr];

			///Then(Header begins here)...
			string strFnm = mBylCo.Co_Name;
			string[] hdrLns = new string[] { "BILLS & RECEIPTS ADJUSTMENT REGISTER", "[ From " + mRepOptions.Adj_DtFrom_Str + " To " + mRepOptions.Adj_DtTo_Str + " ]" };
			
			ConstructCommonHeader(strFnm, hdrLns);
			ConstructContent();
		}

		internal void ConstructContent()
		{
			double recAmt, adjAmt, svcTax, edCss, tds;
			int i = 1;
			string strClyNm, strBylNo;

			iTable tbl = ConstructDefinedTable(report, 120, iKSz, lrc);

			BylRctAdjHdg(tbl);

			// Runs before the loop, which prints each receipt's Cust_Nm. It depends on
			// ClientGroupHelper having been set on the options.
			Mst_Cly_Off.AssignCustDetails(mRepOptions.ClientGroupHelper.DicClients, mRcptsColl.ToArray());

			foreach (Rcpt_Mn rec in mRcptsColl.ToArray())
			{
				// Keeps only receipts in the half-open range [DateFrom, CalculatedDateTo). For
				// example, DateFrom 1 April and DateTo 31 March of the next year give [1 April, 1
				// April of the next year).
				if (rec.Rcpt_Dt < mRepOptions.DateFrom || rec.Rcpt_Dt >= mRepOptions.CalculatedDateTo) continue;

				AdjColl recColl = mAdjColl[rec];
				strClyNm = rec.Cust_Nm;

				// Each adjustment gets its own serial number and a two-row entry. A receipt with
				// two adjustments therefore uses serials 1 and 2 and repeats the full receipt
				// amount on both.
				foreach (BylRcpt_Adj adjObj in recColl)
				{
					Bill_Mn bil = mBillsColl[adjObj];
					recAmt = rec.Rcpt_Amt;
					adjAmt = adjObj.Adjstd_Amt;
					svcTax = adjObj.S_Tx_Collctd;
					edCss = adjObj.EduCs_Collctd + adjObj.EduCsHghr_Collctd;
					tds = adjObj.Tds_Dedctd;
					strBylNo = mBylCo.Prefix + bil.Srl_BillNo + mBylCo.Sufix;

					rValues = new string[] { (i++).ToString(), strBylNo, 
						FormatHelper.Num2Pic(bil.Tot_Net), FormatHelper.Num2Pic(bil.STax_EdCss), strClyNm,
						FormatHelper.Num2Pic(adjObj.Rcpt_No.ToString()), FormatHelper.Num2Pic(recAmt),
						FormatHelper.Num2Pic(svcTax), FormatHelper.Num2Pic(edCss), FormatHelper.Num2Pic(tds), FormatHelper.Num2Pic(adjAmt) };
					rr = AddRowToTable(rValues, tbl);

					// The second line puts the bill date under the bill number and the receipt
					// date under the receipt number, matching the two-line headings.
					rValues = new string[] { "", bil.Bl_Dt_Str, "", "", "", rec.Rcpt_Dt_Str, "", "", "", "","" };
					rr = AddRowToTable(rValues, tbl);
				}
			}

			// Reshapes the table to a single column so the final row can be drawn as a '=' line
			// across the register.
			tbl.ConstructColumns(new int[] { 0 }, new RHAlignment[] { RHAlignment.Left });
			rr = AddRowToTable(tbl, 1);
			rr[0].SetLineSepMode('=');
		}

		private void BylRctAdjHdg(iTable iTbl)
		{
			iTbl.TextSize = default(RTextSize);

			rValues = new string[] { "Srl", "Bill No. &", "Tot-Bill", "Svc.Tx+", "Client's Name", "Receipt No", "Tot-Rcpt", "Svc.Tax", "Ed.Cess", "Tds", "Adjstd" };
			rr = AddRowToTable(rValues, iTbl);
			// The second caption is set on ten of the eleven heading cells, all except Client's
			// Name.
			rr[0].Text = "No.";
			rr[1].Text = "Bill Date";
			rr[2].Text = "Amount";
			rr[3].Text = "Ed.Cess";
			rr[5].Text = "& Date";
			rr[6].Text = "Amount";
			rr[7].Text = "Collctd";
			rr[8].Text = "Collctd";
			rr[9].Text = "Dedctd.";
			rr[10].Text = "Amount";
			rr.Borders = RBorders.mL | RBorders.tlH | RBorders.tlF | RBorders.tlHLR | RBorders.tlFLR | RBorders.mR;
		}
		#endregion
	}
}
