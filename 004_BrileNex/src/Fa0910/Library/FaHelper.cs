/*
 * Builds one client's account books for a single period. Groups, accounts and voucher transactions
 * come either from a data manager or from objects passed in. The helper then sorts groups by type
 * and attaches each account to its group. Each voucher line dated before the period goes into the
 * account's opening balance, and each line inside the period goes into its debit or credit total.
 * Current and previous profit are worked out last. Every constructor follows the same order (set
 * the period, load data, ClassifyIntoCollections, CountProfit), because profit reads the balances
 * that classification has just built up. Merge adds billing vouchers the same way and recomputes
 * profit.
 */
using System;
using System.Collections.Generic;

using BrileNex.Apps0910.Library;
using BrileNex.Fa0910.Data;
using BrileNex.ITax0910.Data;

namespace BrileNex.Fa0910.Library
{
    class FaHelper
    {
        #region Private Data Members

        private Mst_Cly_Off mCurrentClient = null;
        private iSrvcFa mFaDataMgr = null;

        private int mYearCN = BookYear.CURRENT;
        /// <summary>
        /// Start of the period, inclusive. Vouchers dated earlier only change opening balances.
        /// </summary>
        private DateTime mFromDate = new DateTime(ConstantsYears.PYr, 4, 1);
        /// <summary>
        /// End of the period, exclusive. Classification and Merge ignore a voucher dated exactly on
        /// this value or later.
        /// </summary>
        private DateTime mToDate = new DateTime(2009, 4, 1);

        /// <summary>
        /// Both profit figures are set only by CountProfit, which starts them again from zero on
        /// each call.
        /// </summary>
        private double mPrevYrProfit = 0d;
        private double mCurrYrProfit = 0d;

        /// <summary>
        /// ClassifyIntoCollections replaces this placeholder. CountProfit reads position i as the
        /// collection for GroupTypes.GrpTypeVal[i].
        /// </summary>
        private FaClyGroupColl[] mCatGroups = new FaClyGroupColl[GroupTypes.GrpTypeVal.Length];
        private Dictionary<long, Fa_Cly_Group> mdicGroups = null;
        /// <summary>
        /// Keyed by Acc_Code. A later account with the same code replaces the earlier one here, but
        /// both are still added to their groups.
        /// </summary>
        private Dictionary<long, Fa_Cly_Acc> mdicAccounts = new Dictionary<long, Fa_Cly_Acc>();
        /// <summary>
        /// Holds every loaded voucher whatever its date, plus the in-period billing vouchers added
        /// by Merge.
        /// </summary>
        private FaClyTransColl mFaClyTransColl = new FaClyTransColl();

        private Fa_Cly_Misc mFaClyMisc = null;
        private Fa_Cly_Group[] mFaClyGroups = new Fa_Cly_Group[0];
        private Fa_Cly_Acc[] mFaClyAccs = new Fa_Cly_Acc[0];
        private Fa_Cly_Tran_Mn[] mFaClyTransMns = new Fa_Cly_Tran_Mn[0];

        /// <summary>
        /// Stays null until Merge is called.
        /// </summary>
        private FaBillingHelper mBillingHelper = null;

        #endregion

        /// <summary>
        /// Builds from data already retrieved; only year 2 moves the period, any other year keeps
        /// the field defaults.
        /// </summary>
        public FaHelper(int pYearCN, FaMiscInfo pMiscInfo, TranInfo pTranInfo)
        {
            mYearCN = pYearCN;
            if (mYearCN == 2)
            {
                mFromDate = new DateTime(2009, 4, 1);
                mToDate = new DateTime(ConstantsYears.EYr, 4, 1);
            }
            // No client or data manager is kept by this constructor, so CurrentClient stays null.
            SetRetrievedData(pMiscInfo, pTranInfo);
            ClassifyIntoCollections();
            CountProfit();
        }

        /// <summary>
        /// DateTime.MinValue tells the full constructor to keep the default or year-adjusted period
        /// unchanged.
        /// </summary>
        public FaHelper(Mst_Cly_Off pCurrentClient, iSrvcFa pFaDataMgr, int pYearCN)
            : this(pCurrentClient, pFaDataMgr, pYearCN, DateTime.MinValue, DateTime.MinValue) { }

        public FaHelper(Mst_Cly_Off pCurrentClient, iSrvcFa pFaDataMgr, int pYearCN, DateTime pFromDate, DateTime pToDate)
        {
            mCurrentClient = pCurrentClient;
            mFaDataMgr = pFaDataMgr;
            mYearCN = pYearCN;
            // The previous book year switches to a fixed earlier window first, so any requested
            // dates are checked against that year's window.
            if (mYearCN == BookYear.PREVIOUS)
            {
                mFromDate = new DateTime(2009, 4, 1);
                mToDate = new DateTime(ConstantsYears.EYr, 4, 1);
            }
            // Only pFromDate is tested against MinValue. When it is MinValue, pToDate is ignored
            // even if it was set.
            if (!pFromDate.Equals(DateTime.MinValue))
            {
                // The start must lie in [mFromDate, mToDate) and the end in (mFromDate, mToDate].
                // An in-range pair given in reverse order is accepted and swapped, so the narrowed
                // period always runs from the earlier date to the later one.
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
                    // The formatted date pair is passed as the parameter name, so it shows as the
                    // offending argument in the exception.
                    throw new ArgumentOutOfRangeException(pFromDate.ToString("dd/MM/yyyy") + " - " + pToDate.ToString("dd/MM/yyyy"), "Dates are not in range");
                }
            }
            RetrieveData();
            ClassifyIntoCollections();
            CountProfit();
        }

        /// <summary>
        /// Uses the default or year-adjusted period, with accounts, groups and transactions taken
        /// from pTranInfo.
        /// </summary>
        public FaHelper(Mst_Cly_Off pCurrentClient, int pYearCN, TranInfo pTranInfo)
            : this(pCurrentClient, DateTime.MinValue, DateTime.MinValue, pYearCN, pTranInfo) { }

        /// <summary>
        /// No data manager is used here and mFaClyMisc is never set, so FaClyMisc stays null for
        /// helpers built this way.
        /// </summary>
        public FaHelper(Mst_Cly_Off pCurrentClient, DateTime pFromDate, DateTime pToDate, int pYearCN, TranInfo pTranInfo)
        {
            mCurrentClient = pCurrentClient;
            mYearCN = pYearCN;
            if (mYearCN == BookYear.PREVIOUS)
            {
                mFromDate = new DateTime(2009, 4, 1);
                mToDate = new DateTime(ConstantsYears.EYr, 4, 1);
            }
            if (!pFromDate.Equals(DateTime.MinValue))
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
                    throw new ArgumentOutOfRangeException(pFromDate.ToString("dd/MM/yyyy") + " - " + pToDate.ToString("dd/MM/yyyy"), "Dates are not in range");
                }
            }

            mFaClyAccs = pTranInfo.MstClyAcc;
            mFaClyGroups = pTranInfo.MstClyGrp;
            mFaClyTransMns = pTranInfo.TranMns;

            ClassifyIntoCollections();
            CountProfit();
        }

        private void RetrieveData()
        {
            // Each request object is built for the book year and keyed by the client's Cust_Id.
            // The rows come back in the returned object, which replaces the request.
            FaMiscInfo lMiscInfo = new FaMiscInfo(mYearCN);
            lMiscInfo.CustId = mCurrentClient.Cust_Id;
            lMiscInfo = mFaDataMgr.FaMiscRetrieve(lMiscInfo);

            TranInfo lTransInfo = new TranInfo(mYearCN);
            lTransInfo.CustId = mCurrentClient.Cust_Id;
            lTransInfo = mFaDataMgr.FaTranRetrieve(lTransInfo);
            SetRetrievedData(lMiscInfo, lTransInfo);
        }

        private void SetRetrievedData(FaMiscInfo lMiscInfo, TranInfo lTransInfo)
        {
            // Only the first misc row is kept. When none is returned, an empty Fa_Cly_Misc is used
            // so that FaClyMisc is not null.
            this.mFaClyMisc = (lMiscInfo.FaClyMisc != null && lMiscInfo.FaClyMisc.Length > 0) ?
                lMiscInfo.FaClyMisc[0] : new Fa_Cly_Misc();
            this.mFaClyAccs = lTransInfo.MstClyAcc;
            this.mFaClyGroups = lTransInfo.MstClyGrp;
            this.mFaClyTransMns = lTransInfo.TranMns;
        }

        private void ClassifyIntoCollections()
        {
            // Both the per-type collections and the id dictionary must exist before accounts are
            // attached below.
            mCatGroups = Fa_Cly_Group.Classify(this.mFaClyGroups);
            mdicGroups = Fa_Cly_Group.Dictionary(this.mFaClyGroups);

            foreach (Fa_Cly_Acc lCurrAccount in this.mFaClyAccs)
            {
                mdicAccounts[lCurrAccount.Acc_Code] = lCurrAccount;
                // If an account's Fa_Grp_Id is not among the loaded groups, this indexer throws
                // KeyNotFoundException and construction stops.
                mdicGroups[lCurrAccount.Fa_Grp_Id].FaClyAccColl.Add(lCurrAccount);
            }

            // Groups and their accounts are put in their default order before any transactions are
            // linked.
            this.SortByOrder();
            // Every voucher is kept here whatever its date. The date split below affects only the
            // figures of each account.
            mFaClyTransColl.AddRange(this.mFaClyTransMns);

            foreach (Fa_Cly_Tran_Mn lCurrMn in mFaClyTransMns)
            {

                foreach (Fa_Cly_Tran_Othr lCurrOthr in lCurrMn.OtherItems)
                {

                    // Each voucher line must name a loaded account. An unknown Acc_Code throws
                    // KeyNotFoundException.
                    Fa_Cly_Acc lCurrAcc = mdicAccounts[lCurrOthr.Acc_Code];
                    Fa_Cly_Group lCurrGrp = mdicGroups[lCurrAcc.Fa_Grp_Id];

                    // Lines before the period are added into the opening balance, with debits
                    // adding and credits subtracting. For example, an account opening at 1000 with
                    // earlier debits of 200 and credits of 50 enters the period at 1150. Lines
                    // dated on or after mToDate fall through both branches and are ignored.
                    if (lCurrMn.Vchr_Date < this.mFromDate)
                    {
                        lCurrAcc.Opng_Bal += (lCurrOthr.Dr_Cr == DrCr.Dr ? lCurrOthr.Amount : -lCurrOthr.Amount);
                    }
                    else if (lCurrMn.Vchr_Date < this.mToDate)
                    {
                        // A voucher with several lines on the same account is linked to that
                        // account once, but the amount of every line is still totalled.
                        if (!lCurrAcc.FaClyTransColl.Contains(lCurrMn))
                            lCurrAcc.FaClyTransColl.Add(lCurrMn);

                        if (lCurrOthr.Dr_Cr == DrCr.Dr)
                        {
                            lCurrAcc.DrTotal += lCurrOthr.Amount;
                        }
                        else
                        {
                            lCurrAcc.CrTotal += lCurrOthr.Amount;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Orders groups within each type by group order, and accounts within each group by name.
        /// </summary>
        public void SortByName()
        {
            foreach (FaClyGroupColl lCurrTyp in this.mCatGroups)
            {
                lCurrTyp.SortByGroupOrder();
                foreach (Fa_Cly_Group lCurrGrp in lCurrTyp)
                {
                    lCurrGrp.FaClyAccColl.SortByName();
                }
            }
        }

        /// <summary>
        /// Uses the same group ordering as SortByName, but orders accounts with the help of the
        /// group dictionary. ClassifyIntoCollections calls this one, so it gives the default order.
        /// </summary>
        public void SortByOrder()
        {
            foreach (FaClyGroupColl lCurrTyp in this.mCatGroups)
            {
                lCurrTyp.SortByGroupOrder();
                foreach (Fa_Cly_Group lCurrGrp in lCurrTyp)
                {
                    lCurrGrp.FaClyAccColl.SortByGroups(this.mdicGroups);
                }
            }
        }

        /// <summary>
        /// Resets both totals, then walks every group type except the two balance-sheet types. For
        /// each income and expense account, the closing balance is subtracted from current-year
        /// profit and Prvs_Bal from previous-year profit. For example, closing balances of -500 on
        /// an income account and 300 on an expense account give 500 - 300 = 200.
        /// </summary>
        private void CountProfit()
        {
            this.mCurrYrProfit = 0;
            this.mPrevYrProfit = 0;
            for (int i = 0; i < mCatGroups.Length; i++)
            {
                // This relies on Classify returning its collections in GrpTypeVal order.
                int lGrpType = GroupTypes.GrpTypeVal[i];

                if (GroupTypes.BL != lGrpType && GroupTypes.BA != lGrpType)
                {
                    FaClyGroupColl lCurrTyp = this.mCatGroups[i];

                    foreach (Fa_Cly_Group lCurrGrp in lCurrTyp)
                    {
                        foreach (Fa_Cly_Acc lCurrAcc in lCurrGrp.FaClyAccColl)
                        {
                            switch (lGrpType)
                            {
                                case GroupTypes.TI:
                                case GroupTypes.PI:
                                case GroupTypes.AI:
                                    mCurrYrProfit -= lCurrAcc.ClosingBalance;
                                    mPrevYrProfit -= lCurrAcc.Prvs_Bal;
                                    break;
                                case GroupTypes.TE:
                                case GroupTypes.PE:
                                case GroupTypes.AE:
                                    mCurrYrProfit -= lCurrAcc.ClosingBalance;
                                    mPrevYrProfit -= lCurrAcc.Prvs_Bal;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        public Mst_Cly_Off CurrentClient { get { return mCurrentClient; } }

        public int YearCN { get { return mYearCN; } }

        public DateTime FromDate { get { return mFromDate; } }

        public DateTime ToDate { get { return mToDate; } }

        public double PrevYrProfit { get { return mPrevYrProfit; } }

        public double CurrYrProfit { get { return mCurrYrProfit; } }

        public FaClyGroupColl[] CategorisedGroups { get { return mCatGroups; } }

        public Dictionary<long, Fa_Cly_Group> DicGroups { get { return this.mdicGroups; } }

        public Dictionary<long, Fa_Cly_Acc> DicAccounts { get { return this.mdicAccounts; } }

        public FaClyTransColl FaClyTransColl { get { return this.mFaClyTransColl; } }

        /// <summary>
        /// True as soon as one account has a nonzero opening balance or a positive debit or credit
        /// total, so it reflects figures built up by classification and Merge. An empty account
        /// array gives false.
        /// </summary>
        public bool HasData
        {
            get
            {
                bool lRetVal = false;
                foreach (Fa_Cly_Acc lCurrAcc in this.mFaClyAccs)
                {
                    if (lCurrAcc.Opng_Bal != 0d || lCurrAcc.DrTotal > 0 || lCurrAcc.CrTotal > 0)
                    {
                        lRetVal = true;
                        break;
                    }
                }
                return lRetVal;
            }
        }

        public Fa_Cly_Misc FaClyMisc { get { return this.mFaClyMisc; } }

        public Fa_Cly_Group[] FaClyGroups { get { return this.mFaClyGroups; } }

        public Fa_Cly_Acc[] FaClyAccs { get { return this.mFaClyAccs; } }

        public Fa_Cly_Tran_Mn[] FaClyTransMns { get { return this.mFaClyTransMns; } }

        public FaBillingHelper BillingHelper { get { return this.mBillingHelper; } }

        /// <summary>
        /// Adds billing vouchers into this helper only when the billing helper's classification
        /// passes AccountsAreValid; otherwise the helper is just stored. A second call adds the
        /// same amounts to the balances again.
        /// </summary>
        public void Merge(FaBillingHelper pBillingHelper)
        {
            this.mBillingHelper = pBillingHelper;
            if (mBillingHelper.AccTypeClfn.AccountsAreValid)
            {
                // Vouchers before this fixed year start are skipped entirely. Vouchers from it up
                // to mFromDate only adjust opening balances, so a narrowed period still picks up
                // earlier billing activity.
                DateTime fromDate = mYearCN == BookYear.PREVIOUS ? new DateTime(2009, 4, 1) : new DateTime(ConstantsYears.PYr, 4, 1);
                foreach (Fa_Cly_Tran_Mn lCurrMn in mBillingHelper.mBillingTrans)
                {
                    if (lCurrMn.Vchr_Date >= fromDate)
                    {
                        if (lCurrMn.Vchr_Date < this.mFromDate)
                        {
                            foreach (Fa_Cly_Tran_Othr lCurrOthr in lCurrMn.OtherItems)
                            {
                                Fa_Cly_Tran_Othr lBilIt = lCurrOthr;
                                Fa_Cly_Acc lCurrAcc = null;
                                // A line names either a ledger account by Acc_Code or a party
                                // account in mdicPartyAcc, with -1 meaning absent. A line where
                                // both are -1 is skipped, and an unknown code throws
                                // KeyNotFoundException.
                                if (lBilIt.Acc_Code != -1)
                                {
                                    lCurrAcc = this.DicAccounts[lBilIt.Acc_Code];
                                }
                                else if (lBilIt.PartyAcc != -1)
                                {
                                    lCurrAcc = mBillingHelper.mdicPartyAcc[lBilIt.PartyAcc];
                                }
                                if (lCurrAcc != null)
                                    lCurrAcc.Opng_Bal += (lBilIt.Dr_Cr == DrCr.Dr ? lBilIt.Amount : -lBilIt.Amount);
                            }
                        }
                        else if (lCurrMn.Vchr_Date < this.mToDate)
                        {
                            // Billing vouchers join the master collection only when they fall
                            // inside the period.
                            mFaClyTransColl.Add(lCurrMn);
                            foreach (Fa_Cly_Tran_Othr lCurrOthr in lCurrMn.OtherItems)
                            {
                                Fa_Cly_Tran_Othr lBilIt = lCurrOthr;
                                Fa_Cly_Acc lCurrAcc = null;
                                if (lBilIt.Acc_Code != -1)
                                {
                                    lCurrAcc = this.DicAccounts[lBilIt.Acc_Code];
                                }
                                else if (lBilIt.PartyAcc != -1)
                                {
                                    lCurrAcc = mBillingHelper.mdicPartyAcc[lBilIt.PartyAcc];
                                }
                                if (lCurrAcc != null)
                                {
                                    if (lBilIt.Dr_Cr == DrCr.Dr)
                                    {
                                        lCurrAcc.DrTotal += lBilIt.Amount;
                                    }
                                    else
                                    {
                                        lCurrAcc.CrTotal += lBilIt.Amount;
                                    }
                                    // The voucher is added to the account once for each of its
                                    // lines that resolves to that account.
                                    lCurrAcc.FaClyTransColl.Add(lCurrMn);
                                }
                            }
                        }
                    }
                }
                // Sorting and rebuilding the array keep FaClyTransMns in step with the merged
                // collection. Profit is recomputed because income and expense balances may have
                // changed.
                mFaClyTransColl.SortByDate();
                mFaClyTransMns = mFaClyTransColl.ToArray();
                this.CountProfit();
            }
        }
    }
}
