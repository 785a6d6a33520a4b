/*
 * Builds final-accounts figures for one client over a date window. A constructor sets the year and
 * window, then loads groups, accounts and vouchers, either from a data service or from info passed
 * in. ClassifyIntoCollections sorts the groups into categories, indexes groups and accounts, and
 * folds each voucher line into the accounts' opening balances or debit/credit totals. CountProfit
 * then derives the profit figures from those totals. The account dictionary and the groups'
 * account collections hold the same objects, so totals written through one show in the other.
 * Merge later adds billing vouchers to the same accounts, re-sorts the vouchers by date and
 * recomputes profit.
 */
using System;
using System.Collections.Generic;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

using BrileNex.Fa0910.Data;

namespace BrileNex.Fa0910.Library
{
    /// <summary>
    /// FaHelper Class
    /// This class helps co-ordinating the work with the Final Accounts calculations.
    /// </summary>
	internal class FaHelper
	{
		#region Private variables
        /// <summary>
        /// Set by every constructor except the one taking misc and transaction info, which leaves
        /// it null; RetrieveData reads the customer id from it.
        /// </summary>
        Mst_Cly_Off mCurrentClient = null;
        /// <summary>
        /// Data service used only by RetrieveData, so it is only needed by the constructor that
        /// fetches data itself.
        /// </summary>
        iSrvcFa mFaDataMgr = null;

        //				YearCN is indicated as below:
        //						Prev year = 1
        //						Curr year = 2
        //						Any date range = 0
        int mYearCN = 1;
        //mFromDt = 01/04/PrevYear
        DateTime mFromDate = new DateTime (ConstantsYears.PYr, 4, 1);
        /// <summary>
        /// Default window end; with the field above, the default window is half-open: vouchers
        /// dated on or after mFromDate and strictly before mToDate count as in-period.
        /// </summary>
        DateTime mToDate = new DateTime (2009, 4, 1);

        /// <summary>
        /// Both profit fields are reset and recomputed by CountProfit after classification and
        /// again after Merge.
        /// </summary>
        double mPrevYrProfit = 0;
        double mCurrYrProfit = 0;

        //					mCatGroups[0].Liability = Liability Groups
        //					mCatGroups[1].Capital   = Capital Groups
        //					mCatGroups[2].Expense   = Expense Groups
        //					mCatGroups[3].Income    = Income Groups
        //					mCatGroups[4].Assets    = Asset Groups
        FaClyGroupColl[] mCatGroups = new FaClyGroupColl[GroupTypes.GrpTypeVal.Length];
        /// <summary>
        /// Null until ClassifyIntoCollections builds it; keyed by group id so each account can find
        /// its group through Fa_Grp_Id.
        /// </summary>
        Dictionary<long, Fa_Cly_Group> mdicGroups = null;
        /// <summary>
        /// Keyed by Acc_Code; an account with a repeated code replaces the earlier one here, though
        /// both are still added to their groups.
        /// </summary>
        Dictionary<long, Fa_Cly_Acc> mdicAccounts = new Dictionary<long, Fa_Cly_Acc>();
        /// <summary>
        /// Holds every voucher loaded, including those outside the window, plus in-window billing
        /// vouchers added by Merge.
        /// </summary>
        FaClyTransColl mFaClyTransColl = new FaClyTransColl();

        /// <summary>
        /// Stays null when built through the TranInfo constructors that skip misc retrieval.
        /// </summary>
        Fa_Cly_Misc mFaClyMisc = null;
        /// <summary>
        /// Empty arrays by default so the classification loops run safely before any data is set.
        /// </summary>
        Fa_Cly_Group[] mFaClyGroups = new Fa_Cly_Group[0];
        Fa_Cly_Acc[] mFaClyAccs = new Fa_Cly_Acc[0];
        Fa_Cly_Tran_Mn[] mFaClyTransMns = new Fa_Cly_Tran_Mn[0];

        /// <summary>
        /// Null until Merge is called.
        /// </summary>
        FaBillingHelper mBillingHelper = null;
		#endregion
        /// <param name="pYearCN">Year of Calculation for Final Accounts</param>
        /// <param name="pMiscInfo">Miscellaneous Info</param>
        /// <param name="pTranInfo">Transaction Info</param>
        /// <summary>
        ///		CTOR.
        /// </summary>
        public FaHelper (int pYearCN, FaMiscInfo pMiscInfo, TranInfo pTranInfo)
        {
			// This constructor uses data already retrieved, does not set the client and takes no
			// custom date range.
			mYearCN = pYearCN;
            // Only year 2 moves the range; any other value keeps the field defaults.
            if (mYearCN == 2)
            {
                // Year 2 shifts the window forward: it starts where the default window ends and
                // runs to 1 April of ConstantsYears.EYr.
                mFromDate = new DateTime(2009, 4, 1);     // 2009/04/01
                mToDate = new DateTime(ConstantsYears.EYr, 4, 1);
            }

            // Data must be set before classifying, and classifying must finish before CountProfit,
            // because profit reads the balances it fills in.
            SetRetrievedData (pMiscInfo, pTranInfo);

			ClassifyIntoCollections();
			CountProfit();
		}

        /// <param name="pCurrentClient">Current Client</param>
        /// <param name="pFaDataMgr">Final Accounts Data Manager</param>
        /// <param name="pYearCN">Year of Calculation for Final Accounts</param>
        /// <summary>
        ///		CTOR.
        /// </summary>
        public FaHelper(Mst_Cly_Off pCurrentClient, iSrvcFa pFaDataMgr, int pYearCN)
            : this(pCurrentClient, pFaDataMgr, pYearCN, DateTime.MinValue, DateTime.MinValue)
        {
        }

        /// <summary>
        ///		CTOR for the current year's books (YearCN 1).
        /// </summary>
        public FaHelper(Mst_Cly_Off pCurrentClient, iSrvcFa pFaDataMgr)
            : this(pCurrentClient, pFaDataMgr, 1)
        {
        }
        
        /// <param name="pCurrentClient">Current Client</param>
        /// <param name="pFaDataMgr">Final Accounts Data Manager</param>
        /// <param name="pYearCN">Year of Calculation for Final Accounts</param>
        /// <param name="pFromDate">From Date</param>
        /// <param name="pToDate">To Date</param>
        /// <summary>
        ///		CTOR.
        /// </summary>
        public FaHelper(Mst_Cly_Off pCurrentClient, iSrvcFa pFaDataMgr, int pYearCN, DateTime pFromDate, DateTime pToDate)
        {
            // The client must be assigned before RetrieveData, which reads CurrentClient.Cust_Id.
            mCurrentClient = pCurrentClient;
			mFaDataMgr = pFaDataMgr;
            mYearCN = pYearCN;
			
            // The year's window is fixed first so that a custom range below is checked against the
            // right bounds.
            if (mYearCN == 2)
            {
                mFromDate = new DateTime (2009, 4, 1);		// 2009/04/01
                mToDate = new DateTime (ConstantsYears.EYr, 4, 1);
            }

            // DateTime.MinValue means no custom range, and the year's whole window is kept; the
            // three-argument constructor passes it for both dates.
            if (!pFromDate.Equals (DateTime.MinValue))
            {
                // A custom start must lie in [mFromDate, mToDate) and a custom end in (mFromDate,
                // mToDate], so the narrowed window always fits inside the year's window.
                if (pFromDate < mToDate && pFromDate >= mFromDate && pToDate <= mToDate && pToDate > mFromDate)
                {
                    // Dates given in reverse order are swapped rather than rejected, e.g. a 1
                    // March start with a 1 January end becomes 1 January to 1 March.
                    if (pToDate < pFromDate)
                    {
                        mFromDate = pToDate;
                        mToDate = pFromDate;
                    }
                    else
                    {
                        mFromDate = pFromDate;
                        mToDate = pToDate;
                    }
                }
                else
                {
                    // Both dates appear in the parameter-name argument so the rejected range can
                    // be seen in the exception.
                    throw new ArgumentOutOfRangeException (pFromDate.ToString ("dd/MM/yyyy") + " - " + pToDate.ToString ("dd/MM/yyyy"), "Dates are not in range");
                }
            }

            // Fetches from the data service; the later steps then run in the same order as in the
            // other constructors.
            RetrieveData();

            ClassifyIntoCollections();
            CountProfit();
        }

        /// <param name="pCurrentClient">Current Client</param>
        /// <param name="pYearCN">Year of Calculation for Final Accounts</param>
        /// <param name="pTranInfo">Transaction Info</param>
        /// <summary>
        ///		CTOR.
        /// </summary>
        public FaHelper(Mst_Cly_Off pCurrentClient, int pYearCN, TranInfo pTranInfo)
            : this(pCurrentClient, DateTime.MinValue, DateTime.MinValue, pYearCN, pTranInfo)
        {
        }

        /// <param name="pCurrentClient">Current Client</param>
        /// <param name="pFromDate">From Date</param>
        /// <param name="pToDate">To Date</param>
        /// <param name="pYearCN">Year of Calculation for Final Accounts</param>
        /// <param name="pTranInfo">Transaction Info</param>
        /// <summary>
        ///		CTOR.
        /// </summary>
		public FaHelper(Mst_Cly_Off pCurrentClient, DateTime pFromDate, DateTime pToDate, int pYearCN, TranInfo pTranInfo)
		{
            // Same window rules as the data-service constructor, but the groups, accounts and
            // vouchers come from pTranInfo and no misc record is loaded.
            mCurrentClient = pCurrentClient;
			mYearCN = pYearCN;
			
			if (mYearCN == 2)
			{
                mFromDate = new DateTime (2009, 4, 1);		// 2009/04/01
                mToDate = new DateTime (ConstantsYears.EYr, 4, 1);
			}

			if (!pFromDate.Equals (DateTime.MinValue))
			{
                if (pFromDate < mToDate && pFromDate >= mFromDate && pToDate <= mToDate && pToDate > mFromDate)
				{
					if (pToDate < pFromDate)
					{
						mFromDate = pToDate;
						mToDate = pFromDate;
					}
					else
					{
						mFromDate = pFromDate;
						mToDate = pToDate;
					}
				}
				else
				{
                    throw new ArgumentOutOfRangeException (pFromDate.ToString ("dd/MM/yyyy") + " - " + pToDate.ToString ("dd/MM/yyyy"), "Dates are not in range");
				}
			}

			// The arrays are taken from pTranInfo as they are, so the totals computed later are
			// written onto those same account objects.
			mFaClyAccs = pTranInfo.MstClyAcc;
            mFaClyGroups = pTranInfo.MstClyGrp;
			mFaClyTransMns = pTranInfo.TranMns;

			ClassifyIntoCollections();
			CountProfit();
		}

        /// <summary>
        /// Both requests are built for the current year and client, then sent through the data
        /// service.
        /// </summary>
        void RetrieveData()
        {
            // The misc and transaction requests are independent; their results are passed together
            // to SetRetrievedData.
            FaMiscInfo lFaMiscInfo = new FaMiscInfo (mYearCN);
            lFaMiscInfo.CustId = CurrentClient.Cust_Id;            
			FaMiscInfo lMiscInfo = mFaDataMgr.FaMiscRetrieve (lFaMiscInfo);

			TranInfo lTransInfo = new TranInfo (mYearCN);
            lTransInfo.CustId = CurrentClient.Cust_Id;            
			lTransInfo = mFaDataMgr.FaTranRetrieve (lTransInfo);

			SetRetrievedData (lMiscInfo, lTransInfo);
        }

        /// <summary>
        /// When no misc record comes back, an empty Fa_Cly_Misc is used, so FaClyMisc is never null
        /// after this method.
        /// </summary>
        void SetRetrievedData (FaMiscInfo lMiscInfo, TranInfo lTransInfo)
        {
            mFaClyMisc = lMiscInfo.FaClyMisc != null && lMiscInfo.FaClyMisc.Length > 0 ? lMiscInfo.FaClyMisc[0] : new Fa_Cly_Misc();
			mFaClyAccs = lTransInfo.MstClyAcc;
			mFaClyGroups = lTransInfo.MstClyGrp;
			mFaClyTransMns = lTransInfo.TranMns;
        }

        /// <summary>
        /// Runs once per constructor; it adds onto the accounts' balances and totals rather than
        /// resetting them, so a second run over the same objects would count each voucher line
        /// again.
        /// </summary>
        void ClassifyIntoCollections()
		{
            // Categorise the groups
            //		mCatGroups[0].Liability = Liability Groups
            //		mCatGroups[1].Capital   = Capital Groups
            //		mCatGroups[2].Expense   = Expense Groups
            //		mCatGroups[3].Income    = Income Groups
            //		mCatGroups[4].Assets    = Asset Groups
            mCatGroups = Fa_Cly_Group.Classify (mFaClyGroups);

            // Make dictionary
			mdicGroups = Fa_Cly_Group.Dictionary (mFaClyGroups);

			//Iterate through accounts
            foreach (Fa_Cly_Acc lFaClyAcc in mFaClyAccs)
			{
				// The group lookup on the next line throws KeyNotFoundException if an account
				// points at a group id missing from the group list.
				mdicAccounts [lFaClyAcc.Acc_Code] = lFaClyAcc;
                mdicGroups[lFaClyAcc.Fa_Grp_Id].FaClyAccColl.Add(lFaClyAcc);
			}
            // Ordering happens after the accounts are attached to their groups, since the sort
            // orders each group's account collection.
            SortByOrder();

            // Add transactions
            mFaClyTransColl.AddRange(mFaClyTransMns);

            // Calculate totals
            foreach (Fa_Cly_Tran_Mn lFaClyTranMn in mFaClyTransMns)
			{
                // Each voucher's lines are posted to their accounts; an Acc_Code with no matching
                // account throws at the dictionary lookup.
                foreach (Fa_Cly_Tran_Othr lFaClyTranOth in lFaClyTranMn.OtherItems)
				{
                    // The group is looked up but not used for posting, so an unknown group id on
                    // an account also throws here.
                    Fa_Cly_Acc lFaClyAcc = mdicAccounts[lFaClyTranOth.Acc_Code];
					Fa_Cly_Group lFaClyGrp = mdicGroups [lFaClyAcc.Fa_Grp_Id];

                    // Lines dated before the window roll into the opening balance: Dr_Cr 0 adds
                    // and any other value subtracts, e.g. a debit of 100 and a credit of 40 raise
                    // Opng_Bal by 60.
                    if (lFaClyTranMn.Vchr_Date < mFromDate)
                    {
                        lFaClyAcc.Opng_Bal += lFaClyTranOth.Dr_Cr == 0 ? lFaClyTranOth.Amount : -lFaClyTranOth.Amount;
                    }
                    else if (lFaClyTranMn.Vchr_Date < mToDate)
                    {
                        // The check stops a voucher with several lines on one account from being
                        // listed twice for that account.
                        if (!lFaClyAcc.FaClyTransColl.Contains(lFaClyTranMn))
                        {
							lFaClyAcc.FaClyTransColl.Add (lFaClyTranMn);
                        }
                        // In-window amounts stay as separate debit and credit totals instead of a
                        // net figure.
                        if (lFaClyTranOth.Dr_Cr == 0)
                        {
							lFaClyAcc.DrTotal += lFaClyTranOth.Amount;
                        }
                        else
                        {
							lFaClyAcc.CrTotal += lFaClyTranOth.Amount;
                        }
                    }
                    else
                    {
                        // We don't want any value after the ToDate.
                        continue;
                    }
				}
			}
		}

        #region Sorts
        /// <summary>
        /// Sorts by name of groups and accounts
        /// </summary>
        public void SortByName()
        {
            // Within each category the groups keep their group order; only the accounts inside
            // each group are reordered, here by name.
            foreach (FaClyGroupColl lCatGroup in mCatGroups)
            {
                // Sort Groups (preserving the order)
                lCatGroup.SortByGroupOrder();

                // Sort Accounts (by name)
                foreach (Fa_Cly_Group lFaClyGrp in lCatGroup)
                {
                    lFaClyGrp.FaClyAccColl.SortByName();
                }
            }            
        }

        /// <summary>
        /// Sorts by order of groups and accounts
        /// </summary>
        public void SortByOrder()
        {
            // Same as SortByName, but accounts are ordered using the group dictionary, so it needs
            // ClassifyIntoCollections to have built mdicGroups.
            foreach (FaClyGroupColl lCatGroup in mCatGroups)
            {
                // Sort Groups (preserving the order)
                lCatGroup.SortByGroupOrder();

                // Sort Accounts (by order reference)
                foreach (Fa_Cly_Group lFaClyGrp in lCatGroup)
                {
                    lFaClyGrp.FaClyAccColl.SortByGroups (mdicGroups);
                }
            }
        }
        #endregion

        /// <summary>
        /// Each category index i is paired with GroupTypes.GrpTypeVal[i], and the category's type
        /// value decides whether its accounts count.
        /// </summary>
        void CountProfit()
        {
            //				mCatGroups[0].Liability = Liability Groups
            //				mCatGroups[1].Capital   = Capital Groups
            //				mCatGroups[2].Expense   = Expense Groups
            //				mCatGroups[3].Income    = Income Groups
            //				mCatGroups[4].Assets    = Asset Groups
            mCurrYrProfit = 0;
            // Both totals start at zero, so calling this again after Merge recomputes them instead
            // of adding to the old figures.
            mPrevYrProfit = 0;

            for (int i = 0; i < mCatGroups.Length; i++)
            {
                int lVal = GroupTypes.GrpTypeVal [i];
                // Categories with type value 1 or 2 are left out of the profit.
                if (1 != lVal && 2 != lVal)
                {
                    FaClyGroupColl lCatGroup = mCatGroups[i];
                    foreach (Fa_Cly_Group lFaClyGrp in lCatGroup)
                    {
                        foreach (Fa_Cly_Acc lFaClyAcc in lFaClyGrp.FaClyAccColl)
                        {
                            // For types 3, 5, 7 and 4, 6, 8 alike, each account's closing balance
                            // is subtracted from current-year profit and its Prvs_Bal from
                            // previous-year profit; an account with a closing balance of 500
                            // lowers CurrYrProfit by 500.
                            if (lVal == 3 || lVal == 5 || lVal == 7)
                            {
                                mCurrYrProfit -= lFaClyAcc.ClosingBalance;
                                mPrevYrProfit -= lFaClyAcc.Prvs_Bal;
                            }
                            else if (lVal == 4 || lVal == 6 || lVal == 8)
                            {
                                mCurrYrProfit -= lFaClyAcc.ClosingBalance;
                                mPrevYrProfit -= lFaClyAcc.Prvs_Bal;
                            }
                        }
                    }
                }
            }
        }
        #region Properties
        public Mst_Cly_Off CurrentClient
        {
            get { return mCurrentClient; }
        }

        public int YearCN
        {
			get { return mYearCN; }
        }

        public DateTime FromDate
        {
			get { return mFromDate; }
        }

        public DateTime ToDate
        {
			get { return mToDate; }
        }

        public double PrevYrProfit
        {
            get { return mPrevYrProfit; }
        }

        public double CurrYrProfit
        {
            get { return mCurrYrProfit; }
        }

        /// <summary>
        /// Returns the live array, so sorting through the helper reorders what callers already
        /// hold.
        /// </summary>
        public FaClyGroupColl[] CategorisedGroups
        {
			get { return mCatGroups; }
        }

        public Dictionary<long, Fa_Cly_Group> DicGroups
        {
			get { return mdicGroups; }
        }

        public Dictionary<long, Fa_Cly_Acc> DicAccounts
        {
			get { return mdicAccounts; }
        }

        public FaClyTransColl FaClyTransColl
        {
			get { return mFaClyTransColl; }
        }

		/// <summary>
		/// True once any account has a nonzero opening balance or a positive debit or credit total;
		/// with no accounts it returns false.
		/// </summary>
		public bool HasData
		{
            get
            {
                // Check Accounting Ops
                bool lReturnValue = false;
                // Reads the totals left by ClassifyIntoCollections and any Merge, so it reflects
                // posted figures only.
                foreach (Fa_Cly_Acc lFaClyAcc in mFaClyAccs)
                {
                    if (0 != lFaClyAcc.Opng_Bal
                        || 0 < lFaClyAcc.DrTotal
                        || 0 < lFaClyAcc.CrTotal)
                    {
                        lReturnValue = true;
                        break;
                    }
                }

                return lReturnValue;
            }
		}

        /// <summary>
        /// Null only when built through the TranInfo-only constructors.
        /// </summary>
        public Fa_Cly_Misc FaClyMisc
        {
			get { return mFaClyMisc; }
        }
        public Fa_Cly_Group[] FaClyGroups
        {
            get { return mFaClyGroups; }
        }
        public Fa_Cly_Acc[] FaClyAccs
        {
            get { return mFaClyAccs; }
        }
        public Fa_Cly_Tran_Mn[] FaClyTransMns
        {
            get { return mFaClyTransMns; }
        }
        /// <summary>
        /// Null until Merge runs; set even when Merge does not apply the billing vouchers.
        /// </summary>
        public FaBillingHelper BillingHelper
        {
            get { return mBillingHelper; }
        }
        #endregion Properties
        /// <summary>
        /// Merge with Billing
        /// </summary>
        public void Merge(FaBillingHelper pBillingHelper)
        {
            // The billing helper is stored first, but billing vouchers are posted only when its
            // accounts are valid.
            mBillingHelper = pBillingHelper;
            if (mBillingHelper.AccTypeClfn.AccountsAreValid)
            {
                // Billing vouchers dated before this date are skipped entirely; it matches the
                // default start of the year's window, 1 April of ConstantsYears.PYr, or 2009/04/01
                // for year 2.
                DateTime lMinDate = new DateTime(ConstantsYears.PYr, 4, 1);
                if (mYearCN == 2)
                {
                    lMinDate = new DateTime(2009, 4, 1);
                }

				// The loop walks the billing helper's own voucher list and writes onto accounts
				// owned by this helper or by the billing helper.
				int len = mBillingHelper.mBillingTrans.Count;
                for (int i = 0; i < len; i++)
                {
                    Fa_Cly_Tran_Mn lFaClyTranMasters = mBillingHelper.mBillingTrans[i];
                    if (lFaClyTranMasters.Vchr_Date >= lMinDate)
                    {
                        // Update Opening Balance
                        if (lFaClyTranMasters.Vchr_Date < mFromDate)
                        {
                            foreach (Fa_Cly_Tran_Othr lFaClyTranChildAcc in lFaClyTranMasters.OtherItems)
                            {
                                // An Acc_Code of -1 means the line is posted to a party account
                                // from the billing helper's dictionary; a line with both codes at
                                // -1 is ignored.
                                if (lFaClyTranChildAcc.Acc_Code != -1)
                                {
                                    Fa_Cly_Acc lFaClyAcc = DicAccounts [lFaClyTranChildAcc.Acc_Code];
                                    if (lFaClyTranChildAcc.Dr_Cr == 0) lFaClyAcc.Opng_Bal += lFaClyTranChildAcc.Amount;
                                    else lFaClyAcc.Opng_Bal -= lFaClyTranChildAcc.Amount;
                                }
                                else
                                {
                                    if (lFaClyTranChildAcc.PartyAcc != -1)
                                    {
                                        Fa_Cly_Acc lFaClyAcc = mBillingHelper.mdicPartyAcc[lFaClyTranChildAcc.PartyAcc];
										if (lFaClyTranChildAcc.Dr_Cr == 0) lFaClyAcc.Opng_Bal += lFaClyTranChildAcc.Amount;
										else lFaClyAcc.Opng_Bal -= lFaClyTranChildAcc.Amount;
                                    }
                                }
                            }
                        }
                        else if (lFaClyTranMasters.Vchr_Date < mToDate)
                        {
                            // Only in-window billing vouchers join the shared collection, which is
                            // re-sorted by date after the loop.
                            mFaClyTransColl.Add (lFaClyTranMasters);

                            foreach (Fa_Cly_Tran_Othr lFaClyTranChildAcc in lFaClyTranMasters.OtherItems)
                            {
                                if (lFaClyTranChildAcc.Acc_Code != -1)
                                {
                                    // Posting here matches ClassifyIntoCollections: debits go to
                                    // DrTotal and credits to CrTotal on the account named by the
                                    // line.
                                    Fa_Cly_Acc lFaClyAcc = DicAccounts [lFaClyTranChildAcc.Acc_Code];

                                    // Debit ot Credit
                                    if (lFaClyTranChildAcc.Dr_Cr == 0)
                                    {
                                        lFaClyAcc.DrTotal += lFaClyTranChildAcc.Amount;
                                    }
                                    else
                                    {
                                        lFaClyAcc.CrTotal += lFaClyTranChildAcc.Amount;
                                    }

                                    // Add to Acc col
                                    lFaClyAcc.FaClyTransColl.Add(lFaClyTranMasters);
                                }
                                else
                                {
                                    if (lFaClyTranChildAcc.PartyAcc != -1)
                                    {
                                        // Party accounts are not in DicAccounts, so their totals
                                        // live only on the billing helper's accounts.
                                        Fa_Cly_Acc lFaClyAcc = mBillingHelper.mdicPartyAcc [lFaClyTranChildAcc.PartyAcc];

                                        // Debit ot Credit
                                        if (lFaClyTranChildAcc.Dr_Cr == 0)
                                        {
                                            lFaClyAcc.DrTotal += lFaClyTranChildAcc.Amount;
                                        }
                                        else
                                        {
                                            lFaClyAcc.CrTotal += lFaClyTranChildAcc.Amount;
                                        }

                                        // Add to Acc col
                                        lFaClyAcc.FaClyTransColl.Add(lFaClyTranMasters);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // We don't want any billing values after the mToDate.
                            continue;
                        }
                    }
                }

                // We will have to sort the lFaClyTranMasterColl
                mFaClyTransColl.SortByDate();
                // The array is rebuilt from the sorted collection so FaClyTransMns shows the
                // merged vouchers in date order.
                mFaClyTransMns = mFaClyTransColl.ToArray();

                // Count profit
                CountProfit();
            }
        }
	}
}
