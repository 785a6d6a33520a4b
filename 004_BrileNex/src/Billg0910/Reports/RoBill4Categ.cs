/*
 * Holds the options for the category-wise bill report: the firm counter and date range edited in
 * the options dialog, the retrieved bills, and a company collection copied from the bills'
 * MasterBillCo in the constructor. BylMCategInfo begins as an empty MstCategInfo and is replaced
 * by the caller once the dialog is confirmed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using abstraction.reporting;
using tattva2.forms;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;

using BrileNex.ITax0910.Data;

using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Library;

namespace BrileNex.Billg0910.Reports
{
	internal class RoBill4Categ : ReportOptionsBasic
	{
		private iClientInterface mClientInterface = null;

		private MstCategInfo mBylMCategInfo = new MstCategInfo();
		private MstBylCoCol mBylCoCol = new MstBylCoCol();
		private BillInfo mBillInfo = null;

		//print options
		private long mCoCtr = 1;

		private DateTime mDateFrom = new DateTime(2009, 4, 1);
		private DateTime mDateTo = new DateTime(ConstantsYears.EYr, 3, 31);

		//ctor
		public RoBill4Categ(iClientInterface pClientInterface, bool pDisplayReport, BillInfo pBillInfo, Mst_Cly_Off pClientInfo)
			: base(pClientInfo, eModules.Module_Bylg_GstBill4Categ, pDisplayReport)
		{
			// The parameters put BillInfo before the client record, unlike the other option
			// classes. pBillInfo must be non-null because its MasterBillCo is read at once.
			mClientInterface = pClientInterface;
			mBillInfo = pBillInfo;
			mBylCoCol.AddRange(mBillInfo.MasterBillCo);
		}

		#region properties

		public iClientInterface BillClient { get { return mClientInterface; } }

		//options
		[Browsable(true)]
		[ComboBox]
		public long B4C_FirmNo 
		{
			get { return mCoCtr; }
			set { mCoCtr = value; }
		}

		public DateTime DateFrom
		{
			get { return mDateFrom; }
			set { mDateFrom = value; }
		}

		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string B4C_DtFrom_Str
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
		public string B4C_DtTo_Str
		{
			get { return UtilsDate.DateToString(DateTo); }
			set { DateTo = UtilsDate.StringToDate(value); }
		}

		/// <summary>
		/// One day past DateTo, for use as an exclusive bound, so a DateTo of 31 March admits
		/// anything dated during that day.
		/// </summary>
		public DateTime CalculatedDateTo { get { return DateTo.AddDays(1); } }

		public BillInfo BillInfo { get { return mBillInfo; } }

		public MstBylCoCol BylCoColl { get { return mBylCoCol; } }
		
		public MstCategInfo BylMCategInfo { get { return mBylMCategInfo; } set { mBylMCategInfo = value; } }
		#endregion
	}
}
