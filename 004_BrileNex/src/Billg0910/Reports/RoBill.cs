/*
 * Holds the options RepBilling reads: the bills to print, the companies keyed by Co_Ctr, the
 * client collection and the personal records. It also keeps the client interface that the dues
 * queries run through. The layout flags are exposed as checkbox and textbox properties and default
 * to full page, dues shown, year shown and no letter-pad lines.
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
using tattva2.forms;
using BrileNex.ITax0910.Library;

namespace BrileNex.Billg0910.Reports
{
	internal class RoBill : ReportOptionsBasic
	{
		private Bill_Mn[] mBills = new Bill_Mn[0];
		private MstBylCoCol mBylCoCol = new MstBylCoCol();
		internal iClientInterface mClientInterface = null;
		private iGuiBylg mBillClient = null;
		private ClientColl mClientColl = new ClientColl();
		private bool mHalfPage = false, mBillDues = true, mBillYrPrint = true;
		private int mLetterPadLines = 0;
		private Mst_Cly_Prsnl[] mClyPrsnl = new Mst_Cly_Prsnl[0];

		public RoBill(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport, Bill_Mn[] pBills, MstBylCoInfo pCoInfo)
			: base(pClientInfo, eModules.Bylg, pDisplayReport)
		{
			mClientInterface = pClientInterface;
			mBillClient = mClientInterface.Bylg;
			mBills = pBills;
			// Companies are copied into a collection so the report can index them by Co_Ctr.
			mBylCoCol.AddRange(pCoInfo.MstCo);
		}

		public iGuiBylg BillClient { get { return mBillClient; } }

		[Browsable(false)]
		public Bill_Mn[] Bills { get { return mBills; } }
		public MstBylCoCol BylCoCol { get { return mBylCoCol; } }

		[Browsable(true)]
		[CheckBox]
		public bool HalfPage
		{
			get { return mHalfPage; }
			set { mHalfPage = value; }
		}

		[CheckBox]
		public bool BillDues
		{
			get { return mBillDues; }
			set { mBillDues = value; }
		}

		[CheckBox]
		public bool BillYrPrint
		{
			get { return mBillYrPrint; }
			set { mBillYrPrint = value; }
		}

		[TextBox]
		public int LetterPadLines
		{
			get { return mLetterPadLines; }
			set { mLetterPadLines = value; }
		}

		public ClientColl Clients { get { return mClientColl; } }

		public Mst_Cly_Prsnl[] ClyPrsnl { get { return mClyPrsnl; } set { mClyPrsnl = value; } }

		/// <summary>
		/// This is a linear scan. When several records share the id, the last one wins, and null is
		/// returned when none match, which RepBilling checks for.
		/// </summary>
		public Mst_Cly_Prsnl GetClyPrsnl(long pCustId)
		{
			Mst_Cly_Prsnl prs = null;
			foreach (Mst_Cly_Prsnl p in mClyPrsnl)
			{
				if (p.Cust_Id == pCustId) prs = p;
			}
			return prs;
		}

	}
}
