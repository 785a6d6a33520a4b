/*
 * Holds the selections for the billing register report: the firm, the ordering, the client or
 * group choice, the series code, the detail flag and a date range. The date range is exposed both
 * as DateTime and as strings for text boxes, converted through UtilsDate. The bill data comes in
 * through the constructor. Adjustments and the client group helper are hidden from the property
 * grid and set separately by their setters. BillInfo's master company list is copied into
 * BylCoColl.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.Billg0910.Library;
using BrileNex.eTds0910.Library;
using System;
using tattva2.forms;

namespace BrileNex.Billg0910.Reports
{
	internal class RoBillReg : ReportOptionsBasic
	{
		private iClientInterface mClientInterface = null;
		private MstBylCoCol mBylCoCol = new MstBylCoCol();
		private BillInfo mBillInfo = null;
		AdjInfo mAdjustments = null;
		ClientGroupHelper mClientGroupHelper = null;
		private long mCoCtr = 0;
		private eRepBillOrder mOrder_CGB = eRepBillOrder.Client;
		private eRepAllPartic mClyGrp_AllPartic = eRepAllPartic.All;
		private long mGroupId = -1;
		private long mClientId = -1;
		private eRepAllPartic mSrl_AllPartic = eRepAllPartic.All;
		private string mSrl_Code = string.Empty;
		private bool mBillDetails = false;
		private DateTime mDateFrom = new DateTime(2009, 4, 1);
		/// <summary>
		/// The default range ends at the end of March in ConstantsYears.EYr.
		/// </summary>
		private DateTime mDateTo = new DateTime(ConstantsYears.EYr, 3, 31);

		public RoBillReg(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport, BillInfo pBillInfo)
			: base(pClientInfo, eModules.BylgReg, pDisplayReport)
		{
			mClientInterface = pClientInterface;
			mBillInfo = pBillInfo;
			mBylCoCol.AddRange(mBillInfo.MasterBillCo);
		}

		public iClientInterface BillClient { get { return mClientInterface; } }
		[Browsable(false)]
		public MstBylCoCol BylCoColl { get { return mBylCoCol; } }

		#region Combo_Boxes

		[Browsable(true)]
		[ComboBox(ControlUpdate = ControlUpdateMode.Never)]
		public long BYR_FirmNo
		{
			get { return mCoCtr; }
			set { mCoCtr = value; }
		}

		[Browsable(true)]
		public eRepBillOrder BYR_Order
		{
			get { return mOrder_CGB; }
			set { mOrder_CGB = value; }
		}

		[Browsable(true)]
		public eRepAllPartic BYR_ClyGrp
		{
			get { return mClyGrp_AllPartic; }
			set { mClyGrp_AllPartic = value; }
		}

		[ComboBox]
		public long BYR_GroupId
		{
			get { return mGroupId; }
			set { mGroupId = value; }
		}

		public long ClientId
		{
			get { return mClientId; }
			set { mClientId = value; }
		}

		[Browsable(true)]
		public eRepAllPartic BYR_Srl
		{
			get { return mSrl_AllPartic; }
			set { mSrl_AllPartic = value; }
		}

		[ComboBox]
		public string BYR_SrlCode
		{
			get { return mSrl_Code; }
			set { mSrl_Code = value; }
		}

		#endregion

		[CheckBox]
		[Browsable(true)]
		public bool BYR_BylDtls { get { return mBillDetails; } set { mBillDetails = value; } }

		public DateTime DateFrom { get { return mDateFrom; } set { mDateFrom = value; } }

		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string BYR_DtFrom_Str
		{
			// These string properties are text-box views of DateFrom and DateTo, so editing one
			// changes the underlying date.
			get { return UtilsDate.DateToString(DateFrom); }
			set { DateFrom = UtilsDate.StringToDate(value); }
		}

		public DateTime DateTo { get { return mDateTo; } set { mDateTo = value; } }

		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string BYR_DtTo_Str
		{
			get { return UtilsDate.DateToString(DateTo); }
			set { DateTo = UtilsDate.StringToDate(value); }
		}

		/// <summary>
		/// One day after DateTo, so a filter using "&lt;" CalculatedDateTo covers all of the last
		/// day. For example, a DateTo of the 31st gives the next day's midnight.
		/// </summary>
		public DateTime CalculatedDateTo { get { return DateTo.AddDays(1); } }

		[Browsable(false)]
		public AdjInfo Adjustments { get { return mAdjustments; } set{mAdjustments = value;} }
		[Browsable(false)]
		public ClientGroupHelper ClientGroupHelper { get { return mClientGroupHelper; } set { mClientGroupHelper = value; } }

		public BillInfo BillInfo { get { return mBillInfo; } }
	}
}
