/*
 * Moves clients from the previous-year system to the current one over two connections opened in
 * the constructor. MigrateAll first copies common data, then migrates clients in sets of 500
 * through MigrateMany, which records each old Cust_Id against the new one returned by the save.
 * That mapping is then sent along with partner details and with billing data. MigrateMany relies
 * on mNewCmnInfo, which MigrateAll or MigrateSingle must set before it runs. The two flags from
 * the four-argument constructor are copied onto every client request.
 */
using System;
using System.Collections.Generic;

using Prv = BrileNex.ITax0809.Data;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

/*
 * This class comprises the Migrate entry method(s) which are used to migrate the clients to the new year.
 * */
namespace BrileNex.Apps0910.Services
{
	class MigrationJob : IMigrationJob
	{
		static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(MigrationJob));

		private BrileNex.Apps0809.Data.CurrYearConn PrevConn = null;
		private CurrYearConn CurrConn = null;

		/// <summary>
		/// Filled by MigrateMany and read by the partner and billing steps. It builds up across
		/// sets and across calls, and a repeated old id keeps the latest new id.
		/// </summary>
		private Dictionary<long, long> dicOldNewCustId = new Dictionary<long, long>();
		private Dictionary<string, Mst_Cly_Group> dicGroups = new Dictionary<string, Mst_Cly_Group>();
		/// <summary>
		/// Current-year common data that each client request carries; null until MigrateAll or
		/// MigrateSingle sets it.
		/// </summary>
		private MigrationItCmmnInfo mNewCmnInfo = null;

		/// <summary>
		/// Both flags stay false when the two-argument constructor is used.
		/// </summary>
		private bool mPickAnxMigr = false;
		private bool mMirgt_Fa = false;

		public MigrationJob(string pOldIp, string pNewIp, bool pPickAnxMigr, bool pMirgt_Fa)
		{
			this.mPickAnxMigr = pPickAnxMigr;
			this.mMirgt_Fa = pMirgt_Fa;
			sLogger.Info("Connecting to " + ConstantsYears.PYr);
			PrevConn = new BrileNex.Apps0809.Data.CurrYearConn(pOldIp, UtilsApp.CsVersionPrv);
			sLogger.Info(" Connected to " + ConstantsYears.PYr + " : " + PrevConn.Conn.ServerIsConnected);

			sLogger.Info("Connecting to " + 2009);
			CurrConn = new CurrYearConn(pNewIp);
			sLogger.Info(" Connected to " + 2009 + " : " + CurrConn.Conn.ServerIsConnected);

			sLogger.Info(" --- Pick AnxNotes :" + this.mPickAnxMigr + ", MigrtFA :" + this.mMirgt_Fa);
		}
		/// <summary>
		/// Opens the same two connections as the other constructor but leaves both flags false.
		/// </summary>
		public MigrationJob(string pOldIp, string pNewIp)
		{
			sLogger.Info("Connecting to " + ConstantsYears.PYr);
			PrevConn = new BrileNex.Apps0809.Data.CurrYearConn(pOldIp, UtilsApp.CsVersionPrv);
			sLogger.Info(" Connected to " + ConstantsYears.PYr + " : " + PrevConn.Conn.ServerIsConnected);

			sLogger.Info("Connecting to " + 2009);
			CurrConn = new CurrYearConn(pNewIp);
			sLogger.Info(" Connected to " + 2009 + " : " + CurrConn.Conn.ServerIsConnected);
		}

		public void MigrateAll()
		{
			//Migrate Common Objs & Clients
			sLogger.Info(" ===> Starting Migration");
			Prv.MigrationItCmmnInfo mPrevCmnInfo = PrevConn.ITax.MigrationItCmmnRetrieve(new Prv.MigrationItCmmnInfo());
			sLogger.Info("  --> Retrvd Prvs common data: Groups Length: " + mPrevCmnInfo.ClyM_Grp.Length);
			sLogger.Info("  --> Retrvd Prvs Clients Length: " + mPrevCmnInfo.Clients.Length);

			// Keeps the saved result rather than mPrevCmnInfo, so later client requests carry the
			// current-year version of the common data.
			mNewCmnInfo = CurrConn.Conn.RemoteObject.MigrateCommonSave(mPrevCmnInfo);
			foreach (Mst_Cly_Group mGrp in mNewCmnInfo.ClyM_Grp)
			{
				dicGroups[mGrp.Grp_Code] = mGrp;
			}
			sLogger.Info("Common Data Saved . . .: " + mNewCmnInfo.ClyM_Grp.Length);

			int mSetNo = 1;
			int mNoInASet = 500;
			// Steps 500 at a time: 1,234 clients give sets starting at 0, 500 and 1,000, the last
			// holding 234, and each set makes one MigrateMany call. With no clients, no calls are
			// made.
			for (int mCount = 0; mCount < mPrevCmnInfo.Clients.Length; mCount += mNoInASet)
			{
				List<Prv.MigrationItInfo> listClients = new List<Prv.MigrationItInfo>();
				for (int mJ = mCount; mJ < mCount + mNoInASet && mJ < mPrevCmnInfo.Clients.Length; mJ++)
				{
					sLogger.Debug("  ...processing in 0910, Ctr:" + mJ);
					Prv.MigrationItInfo mInfo = new Prv.MigrationItInfo();
					Prv.Mst_Cly_Off m0809 = mPrevCmnInfo.Clients[mJ];
					mInfo.CustId_Old = m0809.Cust_Id;
					mInfo.CustCd_Old = m0809.Cust_Cd;
					mInfo.Migr_AnxNotes = mPickAnxMigr;
					mInfo.Migr_Fa = mMirgt_Fa;
					listClients.Add(mInfo);

				}
				sLogger.Debug("  - - - processing Set (#" + mSetNo + ")");
				this.MigrateMany(listClients.ToArray());
				sLogger.Debug("  - - - Set Done - - - (#" + mSetNo++ + ")");
			}
			// Runs after all sets, so dicOldNewCustId covers every migrated client before the
			// partner details use it.
			CurrConn.ITax.MigratePtnrBnfrDtls(new ReqSsnObj<Dictionary<long, long>>(-1, dicOldNewCustId));

			sLogger.Debug("  ~~~ Retrieve BILL data ...");
			// Billing data for all clients is read in one call and saved with the same old-to-new
			// id map.
			Prv.MigrationBylClyInfo mPrevSsnInfo = PrevConn.ITax.MigrationAllByldataRetrieve(new Prv.MigrationBylClyInfo());

			ReqSsnObjs<Prv.MigrationBylClyInfo, Dictionary<long, long>> mReq = new ReqSsnObjs<Prv.MigrationBylClyInfo, Dictionary<long, long>>(-1, mPrevSsnInfo, dicOldNewCustId);
			CurrConn.Conn.RemoteObject.MigrateBylDataSave(mReq);
			sLogger.Debug("Billing Data Saved . . .   Job Completed ...............");
		}

		public void MigrateMany(Prv.MigrationItInfo[] pReq)
		{
			// The request holds only old ids and codes; the full previous-year records come back
			// from this call.
			Prv.MigrationItInfo[] mPrevItInfoList = PrevConn.ITax.MigrationItRetrieve(pReq);
			sLogger.Debug(" .... retrvd old clients: " + mPrevItInfoList.Length);

			List<ReqSsnObjs<MigrationItCmmnInfo, Prv.MigrationItInfo>> lstRequest = new List<ReqSsnObjs<MigrationItCmmnInfo, Prv.MigrationItInfo>>();
			foreach (Prv.MigrationItInfo mInfo in mPrevItInfoList)
			{
				// The flags are set again on the retrieved records, since these objects come back
				// from the previous-year service rather than from pReq.
				mInfo.Migr_AnxNotes = mPickAnxMigr;
				mInfo.Migr_Fa = mMirgt_Fa;
				ReqSsnObjs<MigrationItCmmnInfo, Prv.MigrationItInfo> mReq = new ReqSsnObjs<MigrationItCmmnInfo, Prv.MigrationItInfo>(-1, mNewCmnInfo, mInfo);
				sLogger.Debug("  ...wrkg on Cly.old :: " + mInfo.ClyM_Data.Cust_Id + "/" + mInfo.ClyM_Data.Cust_Cd);
				lstRequest.Add(mReq);
			}
			// The loop below pairs new ids with the retrieved records by position: mNewCustIDs[0]
			// becomes the new id for mPrevItInfoList[0].CustId_Old, and so on.
			long[] mNewCustIDs = CurrConn.ITax.MigrateClientSave(lstRequest.ToArray());
			sLogger.Debug("set old .. " + mPrevItInfoList.Length + " & new cust_ids .." + mNewCustIDs.Length);
			for (int mJ = 0; mJ < mNewCustIDs.Length; mJ++)
			{
				dicOldNewCustId[mPrevItInfoList[mJ].CustId_Old] = mNewCustIDs[mJ];
				sLogger.Debug("old:" + mPrevItInfoList[mJ].CustId_Old + "/" + mPrevItInfoList[mJ].CustCd_Old + ", new:" + mNewCustIDs[mJ]);
			}
		}

		/// <summary>
		/// Reads the same previous-year common data MigrateAll starts from, without saving
		/// anything.
		/// </summary>
		public Prv.MigrationItCmmnInfo GetLastYearCommonDetails()
		{
			return PrevConn.ITax.MigrationItCmmnRetrieve(new Prv.MigrationItCmmnInfo());
		}

		public void MigrateSingle(Prv.Mst_Cly_Off pPrevYrClient, Mst_Cly_Group[] lNewGroups)
		{
			sLogger.Info("Starting Single Migration");
			Prv.MigrationItInfo mItInfo = new Prv.MigrationItInfo();
			mItInfo.CustCd_Old = pPrevYrClient.Cust_Cd;
			mItInfo.CustId_Old = pPrevYrClient.Cust_Id;
			// Replaces any earlier common data with an object holding only lNewGroups, and later
			// MigrateMany calls keep using it. The flags come from the fields, so they are false
			// after the two-argument constructor.
			this.mNewCmnInfo = new MigrationItCmmnInfo();
			this.mNewCmnInfo.ClyM_Grp = lNewGroups;
			this.MigrateMany(new Prv.MigrationItInfo[] { mItInfo });
		}
	}
}
