/*
 * Holds the options for a report in the BillMitm module, built from a client interface, client
 * info, a display flag and BillInfo. Beyond those, it carries the firm collection, listing order,
 * group, return-filed status, client group helper and client miscellaneous records. Defaults are
 * Client order, group -1 and Both for the filed status. GetClyMisc finds a client's miscellaneous
 * record by Cust_Id.
 */
using System.ComponentModel;
using log4net;

using BrileNex.Apps0910;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;

using BrileNex.Apps0910.Library.MstRtnCSN_CP;
using BrileNex.Apps0910.Library.MstClients;

using BrileNex.Apps0910.Reports;
using BrileNex.Billg0910.Library;
using BrileNex.Billg0910.Data;

using BrileNex.ITax0910.Data;

using abstraction.reporting;
using abstraction.reporting.data;

using TXTextControl;

namespace BrileNex.Billg0910.Reports
{
	internal class RoClyNotByld : ReportOptionsBasic
	{
		#region Setting properties

		internal BrileNex.Apps0910.Forms.iClientInterface	mClientInterface		= null;

		/// <summary>
		/// Collection to merge all the Accounting entries in all
		/// accouting firms.
		/// </summary>
		private MstBylCoCol							mBylCoCol							= new MstBylCoCol();

		/// <summary>
		/// What all bills would we need to deal with..
		/// </summary>
		private BillInfo						mBillInfo				= null;

		public RoClyNotByld(	BrileNex.Apps0910.Forms.iClientInterface pClientInterface,
								Mst_Cly_Off pClientInfo,
								bool pDisplayReport,
								BillInfo pBillInfo) 
			: base(pClientInfo, eModules.BillMitm, pDisplayReport)
		{
			// The client interface and bill info are set only here and are exposed through getters
			// alone.
			mClientInterface		= pClientInterface;
			mBillInfo				= pBillInfo;
		}

		#endregion

		#region Access Methods

		/// <summary>
		/// To be used for constructing "Periodic Account" for clients.
		/// </summary>
		public BrileNex.Apps0910.Forms.iClientInterface BillClient
		{
			get {return mClientInterface;}
		}

		/// <summary>
		/// Collection to merge all the Accounting entries in all
		/// accouting firms.
		/// </summary>
		[Browsable(false)]
		public MstBylCoCol BylCoColl
		{
			get {return mBylCoCol;}
		}

		private eRepBillOrder mBlNBL_Order			= eRepBillOrder.Client;
		[Browsable(true)]
		public eRepBillOrder BlNBL_Order
		{
			get {return mBlNBL_Order;}
			set {mBlNBL_Order	= value;}
		}
		private long mGroupId						= -1;
		public long GroupId
		{
			get {return mGroupId;}
			set	{mGroupId		= value;}
		}

		private eRepBillRetFiledStat mBlNBL_RetFiledStat	= eRepBillRetFiledStat.Both;
		[Browsable(true)]
		public eRepBillRetFiledStat BlNBL_RetFiledStat
		{
			get {return mBlNBL_RetFiledStat;}
			set {mBlNBL_RetFiledStat	= value;}
		}
		#endregion

		private ClientGroupHelper mClientGroupHelper		= null;
		[Browsable(false)]
		public ClientGroupHelper ClientGroupHelper
		{
			get { return mClientGroupHelper; }
			set { mClientGroupHelper = value; }
		}

		public BillInfo BillInfo
		{
			get {return mBillInfo;}
		}

		/// <summary>
		/// Starts as an empty array, so GetClyMisc returns null before any records are assigned.
		/// </summary>
		private Mst_Cly_Misc[] mClientMiscs = new Mst_Cly_Misc[0];
		public Mst_Cly_Misc[] ClientMiscs
		{
			get {return mClientMiscs;}
			set	{mClientMiscs=value;}
		}

		/// <summary>
		/// Scans every record and returns the last one whose Cust_Id matches, or null when none
		/// does. With duplicate Cust_Id values, the later entry wins.
		/// </summary>
		public Mst_Cly_Misc GetClyMisc(long pCustId)
		{
			Mst_Cly_Misc rVsMisc	= null;
			foreach(var itm in ClientMiscs)
			{
				if(itm.Cust_Id == pCustId)
					rVsMisc			= itm;
			}
			return rVsMisc;
		}
	}
}
