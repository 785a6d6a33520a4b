/*
 * Turns each company's billing data into accounting transactions: bills and receipts each become a
 * main entry with numbered sub-lines, appended to mBillingTrans. ProcessBillingData is the entry
 * point. It routes a company either through MercBills and MercRcpts (bills, bank receipts, then
 * TDS and discount adjustments) or through CashRcpts (receipts and TDS only). Account codes come
 * from fixed slots of mAccTypeClfn.mAccounts and from its bank accounts by bank code. Client
 * sub-lines use account -1 with PartyAcc set, and ProcessPartyAcc caches one party account per
 * client in mdicPartyAcc, which callers read through PartyAccs after processing.
 */
using System.Collections.Generic;
using BrileNex.ITax0910.Data;
using BrileNex.Billg0910.Data;
using BrileNex.Fa0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Fa0910.Data.Color;
using BrileNex.Apps0910.Defaults;

namespace BrileNex.Fa0910.Library
{
    class FaBillingHelper
    {
        private FaHelper mFaHelper = null;
        internal AccountTypeClfn mAccTypeClfn = null;
        /// <summary>
        /// Client offices by customer id, supplied by the caller; on the merc path they decide
        /// which bills and receipts are posted, and they give the names and addresses for party
        /// accounts.
        /// </summary>
        private Dictionary<long, Mst_Cly_Off> mdicClients = null;
        /// <summary>
        /// Customer ids on merc bills that had no entry in mdicClients; key and value are the same
        /// id, so a repeated id is stored once.
        /// </summary>
        private Dictionary<long, long> mdicMissingClients = null;

        /// <summary>
        /// Cache of party accounts keyed by customer id, filled by ProcessPartyAcc; neither it nor
        /// mBillingTrans is cleared here, so a second ProcessBillingData call adds to what the
        /// first produced.
        /// </summary>
        internal Dictionary<long, Fa_Cly_Acc> mdicPartyAcc = new Dictionary<long, Fa_Cly_Acc>();
        internal FaClyTransColl mBillingTrans = new FaClyTransColl();

        public FaBillingHelper(Dictionary<long, Mst_Cly_Off> pClients, FaHelper pFaHelper)
        {
            mFaHelper = pFaHelper;
            // The classification is built once from FaHelper's accounts; its AccountsAreValid
            // gates all processing and its mAccounts slots supply every fixed account code used
            // below.
            this.mAccTypeClfn = new AccountTypeClfn(pFaHelper.FaClyAccs);
            mdicClients = pClients;

            mdicMissingClients = new Dictionary<long, long>();
        }

        public AccountTypeClfn AccTypeClfn
        {
            get { return mAccTypeClfn; }
        }

        public Dictionary<long, Fa_Cly_Acc> PartyAccs
        {
            get { return mdicPartyAcc; }
        }

        /// <summary>
        /// pBillingCo and pBillingData are parallel arrays read by the same index, so pBillingCo
        /// must be at least as long as pBillingData or indexing throws; if the accounts are not
        /// valid the call does nothing at all.
        /// </summary>
        public void ProcessBillingData(Mst_Byl_Co[] pBillingCo, AdjInfo[] pBillingData)
        {
            if (AccTypeClfn.AccountsAreValid)
            {
                for (int i = 0; i < pBillingData.Length; i++)
                {
                    Mst_Byl_Co CurrentCo = pBillingCo[i];
                    AdjInfo BillingData = pBillingData[i];

                    RcptsColl RcptsColl = new RcptsColl(BillingData.Rcpts);
                    AdjColl AdjColl = new AdjColl(BillingData.AdjMn);

                    // Cash_Merc 2 takes the merc path, where bills are posted before receipts; any
                    // other value posts receipts only and the company's bills are not read.
                    if (CurrentCo.Cash_Merc == 2)
                    {
                        BillsColl BillsColl = new BillsColl(BillingData.Bills);
                        MercBills(CurrentCo, BillsColl);
                        MercRcpts(CurrentCo, RcptsColl, AdjColl);
                    }
                    else
                    {
                        CashRcpts(CurrentCo, RcptsColl, AdjColl);
                    }
                }
            }
        }

        private void MercBills(Mst_Byl_Co lCurrentCo, BillsColl lBillsColl)
        {
            // Sorting first puts this company's bill transactions into mBillingTrans in bill-date
            // order.
            lBillsColl.SortByBillDate();
            string Desc = string.Empty;
            Fa_Cly_Tran_Mn Main = null;
            FaClyTransOthrColl SubsColl = null;
            Fa_Cly_Tran_Othr OthrItem = null;
            long ProfAccCode, STaxAccCode, ECessAccCode;

            foreach (var item in lBillsColl)
            {
                // Bills for clients absent from mdicClients produce no transaction;
                // ProcessPartyAcc depends on this check, since it looks the client up without a
                // guard.
                if (mdicClients.ContainsKey(item.Cust_Id))
                {
                    Desc = "Professional Fees for services rendered";
                    Main = new Fa_Cly_Tran_Mn(lCurrentCo.Cust_Id, mFaHelper.YearCN, item.Bl_No, item.Bl_Dt, item.Tot_Net, Desc, 0);
                   
                    Main.Prefix = lCurrentCo.Prefix + item.Bl_Srl;
                    Main.Suffix = lCurrentCo.Sufix;

                    SubsColl = new FaClyTransOthrColl();
                    // one sub for client
                    OthrItem = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, item.Bl_No, -1, -1, 1, 0, item.Tot_Net, Desc, string.Empty, UtilsDate.DateBad);
                    // Account -1 marks a client line: the account actually used is the party
                    // account named by PartyAcc, created on first use by ProcessPartyAcc.
                    OthrItem.PartyAcc = item.Cust_Id;
                    ProcessPartyAcc(item.Cust_Id, lCurrentCo.Cust_Id);
                    SubsColl.Add(OthrItem);

                    // one sub for profess fees
                    ProfAccCode = mAccTypeClfn.mAccounts[9].Acc_Code;
                    // The fees line carries Tot_Bl on side 1, while the client line above carries
                    // Tot_Net on side 0.
                    OthrItem = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, item.Bl_No, ProfAccCode, ProfAccCode, 2, 1, item.Tot_Bl, Desc, string.Empty, UtilsDate.DateBad);
                    SubsColl.Add(OthrItem);

                    // Ordinals follow the lines actually added: with both taxes positive the tax
                    // lines get 3 and 4; with only EducCess positive it gets 3.
                    if (item.ServiceTax > 0.0)
                    {
                        Desc = "Being Srvc.Tax on Profssnl.Fees transferred to STx.payable";
                        STaxAccCode = mAccTypeClfn.mAccounts[5].Acc_Code;
                        OthrItem = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, item.Bl_No, STaxAccCode, STaxAccCode, SubsColl.Count + 1, 1, item.ServiceTax, Desc, string.Empty, UtilsDate.DateBad);
                        SubsColl.Add(OthrItem);
                    }

                    if (item.EducCess > 0.0)
                    {
                        Desc = "Being Eductn.Cess on Profssnl.Fees transferred to ECess payable";
                        ECessAccCode = mAccTypeClfn.mAccounts[4].Acc_Code;
                        OthrItem = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, item.Bl_No, ECessAccCode, ECessAccCode, SubsColl.Count + 1, 1, item.EducCess, Desc, string.Empty, UtilsDate.DateBad);
                        SubsColl.Add(OthrItem);
                    }

                    Main.OtherItems = SubsColl.ToArray();

                    mBillingTrans.Add(Main);
                }
                else
                {
                    mdicMissingClients[item.Cust_Id] = item.Cust_Id;
                }
            }
        }

        private void ProcessPartyAcc(long pCustId, long pFileNoId)
        {
            Fa_Cly_Acc PartyAcc = null;
            // Only the first call for a customer creates its account, so the pFileNoId of the
            // first company posting for that customer is kept even when later companies post for
            // it too.
            if (!mdicPartyAcc.TryGetValue(pCustId, out PartyAcc))
            {
                long pFaGrpId = mAccTypeClfn.mAccounts[6].Fa_Grp_Id;
                // Throws KeyNotFoundException if pCustId is not in mdicClients; every caller has
                // already checked this.
                Mst_Cly_Off Office = mdicClients[pCustId];
                PartyAcc = new Fa_Cly_Acc(pFileNoId, mFaHelper.YearCN, pFaGrpId, pCustId, Office.FullName, Office.Bill_Addrs, Office.Pan_No, 0, 6, 0.0, 0.0, 0.0, 1, string.Empty);
                mdicPartyAcc[pCustId] = PartyAcc;
            }
        }

        private void MercRcpts(Mst_Byl_Co lCurrentCo, RcptsColl lRcptsColl, AdjColl lAdjColl)
        {
            foreach (var item in lRcptsColl)
            {
                // Receipts with Cust_Id -1 or an unknown client are skipped entirely, together
                // with their adjustments.
                if (item.Cust_Id != -1)
                {
                    if (mdicClients.ContainsKey(item.Cust_Id))
                    {
                        // Adjustments are posted only when the bank entry was posted; a cheque
                        // whose bank code is not among the bank accounts yields neither.
                        if (MercRcptsBnk(lCurrentCo, item))
                        {
                            MercRcptsTdsDis(lCurrentCo, item, lAdjColl[item]);
                        }
                    }
                }
            }
        }

        private void MercRcptsTdsDis(Mst_Byl_Co pCurrentCo, Rcpt_Mn pMain, AdjColl pAdjColl)
        {
            string Desc = string.Empty;
            Fa_Cly_Tran_Mn Main = null;
            FaClyTransOthrColl SubsColl = null;
            Fa_Cly_Tran_Othr OthrItem = null;
            long TdsAccCode, DiscntAccCode;

            foreach (var item in pAdjColl)
            {
                // An adjustment posts only if it has TDS, a discount or both; each qualifying
                // adjustment gets its own main entry carrying the whole receipt amount.
                if (item.Tds_Dedctd > 0.0 || item.Adjstd_Amt > 0.0)
                {
                    Desc = "Being TDS deducted by client";

                    Main = new Fa_Cly_Tran_Mn(pCurrentCo.Cust_Id, mFaHelper.YearCN, pMain.Rcpt_No, pMain.Rcpt_Dt, pMain.Rcpt_Amt, Desc, 0);

                    Main.Prefix = "R";
                    Main.Suffix = "TDS";

                    SubsColl = new FaClyTransOthrColl();

                    // add multi dis sub trans
                    OthrItem = null;
                    if (item.Adjstd_Amt > 0.0)
                    {
                        Desc = "Being Fees adjusted as Discount";
                        DiscntAccCode = mAccTypeClfn.mAccounts[9].Acc_Code;
                        OthrItem = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, pMain.Rcpt_No, DiscntAccCode, DiscntAccCode, SubsColl.Count + 1, 0, item.Adjstd_Amt, Desc, string.Empty, UtilsDate.DateBad);
                        SubsColl.Add(OthrItem);
                    }

                    if (item.Tds_Dedctd > 0.0)
                    {
                        Desc = "Being TDS deducted by Client";
                        TdsAccCode = mAccTypeClfn.mAccounts[7].Acc_Code;
                        OthrItem = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, pMain.Rcpt_No, TdsAccCode, TdsAccCode, SubsColl.Count + 1, 0, item.Tds_Dedctd, Desc, string.Empty, UtilsDate.DateBad);
                        SubsColl.Add(OthrItem);
                    }

                    // client sub with cr ...
                    Desc = "Being TDS deducted by Client";
                    // The client line carries the sum of the lines above: with Adjstd_Amt 100 and
                    // Tds_Dedctd 50 the lines are discount 100 (1), TDS 50 (2), client 150 (3);
                    // with TDS 50 alone they are TDS 50 (1), client 50 (2).
                    OthrItem = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, pMain.Rcpt_No, -1, -1, SubsColl.Count + 1, 1, item.Tds_Dedctd + item.Adjstd_Amt, Desc, string.Empty, UtilsDate.DateBad);
                    OthrItem.PartyAcc = pMain.Cust_Id;
                    ProcessPartyAcc(pMain.Cust_Id, pCurrentCo.Cust_Id);
                    SubsColl.Add(OthrItem);

                    Main.OtherItems = SubsColl.ToArray();

                    mBillingTrans.Add(Main);
                }
            }
        }

        private bool MercRcptsBnk(Mst_Byl_Co pCurrentCo, Rcpt_Mn lMain)
        {
            Fa_Cly_Acc Acc = null;
            // Cheque receipts use the bank account registered for Bnk_Cd and get none if the code
            // is unknown; other pay modes use mAccounts[2].
            if (lMain.PayModeChq)
            {
                if (mAccTypeClfn.mBankAccounts.ContainsKey(lMain.Bnk_Cd))
                {
                    Acc = mAccTypeClfn.mBankAccounts[lMain.Bnk_Cd];
                }
            }
            else
            {
                Acc = mAccTypeClfn.mAccounts[2];
            }

            bool Done = false;

            if (Acc != null)
            {
                // Indexes mdicClients unchecked, which holds because MercRcpts filters out unknown
                // clients before calling.
                string Desc = "Being Fees received from " + mdicClients[lMain.Cust_Id].FullName + ".";
                Fa_Cly_Tran_Mn Main = new Fa_Cly_Tran_Mn(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lMain.Rcpt_Dt, lMain.Rcpt_Amt, Desc, 0);

                Main.Prefix = "R";

                FaClyTransOthrColl SubsColl = new FaClyTransOthrColl();
                // The account line takes side 0 and the client line side 1, both for the full
                // receipt amount.
                Fa_Cly_Tran_Othr OthrItem = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, Acc.Acc_Code, Acc.Acc_Code, 1, 0, lMain.Rcpt_Amt, Desc, string.Empty, UtilsDate.DateBad);
                SubsColl.Add(OthrItem);

                OthrItem = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, -1, -1, 2, 1, lMain.Rcpt_Amt, Desc, string.Empty, UtilsDate.DateBad);
                OthrItem.PartyAcc = lMain.Cust_Id;
                ProcessPartyAcc(lMain.Cust_Id, pCurrentCo.Cust_Id);
                SubsColl.Add(OthrItem);


                Main.OtherItems = SubsColl.ToArray();

                mBillingTrans.Add(Main);

                Done = true;
            }

            // Tells MercRcpts whether the adjustments for this receipt may be posted.
            return Done;
        }


        /// <summary>
        /// Unlike MercRcpts, every receipt is processed here, including Cust_Id -1 and clients
        /// missing from mdicClients.
        /// </summary>
        private void CashRcpts(Mst_Byl_Co pCurrentCo, RcptsColl lRcptsColl, AdjColl lAdjColl)
        {
            foreach (var item in lRcptsColl)
            {
                if (CashRcptsBnk(pCurrentCo, item))
                {
                    CashRcptsTds(pCurrentCo, item, lAdjColl[item]);
                }
            }
        }

        private void CashRcptsTds(Mst_Byl_Co lCurrentCo, Rcpt_Mn lMain, AdjColl pAdjs)
        {
            string Desc = string.Empty;
            Fa_Cly_Tran_Mn Main = null;
            FaClyTransOthrColl SubsColl = null;
            long TdsAccCode;
            Fa_Cly_Tran_Othr OthrItem = null;
            long ProfAccCode;

            foreach (var item in pAdjs)
            {
                // Only TDS counts on the cash path; Adjstd_Amt is not read, so a discount-only
                // adjustment posts nothing.
                if (item.Tds_Dedctd > 0.0)
                {
                    // The client's name goes into the text when known, otherwise a generic text is
                    // used, so unknown customers do not throw here.
                    if (mdicClients.ContainsKey(lMain.Cust_Id))
                    {
                        Desc = "Being TDS deducted by " + mdicClients[lMain.Cust_Id].FullName;
                    }
                    else
                    {
                        Desc = "Being TDS deducted by client";
                    }
                    Main = new Fa_Cly_Tran_Mn(lCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lMain.Rcpt_Dt, lMain.Rcpt_Amt, Desc, 0);

                    Main.Prefix = "R";
                    Main.Suffix = "TDS";

                    SubsColl = new FaClyTransOthrColl();

                    TdsAccCode = mAccTypeClfn.mAccounts[7].Acc_Code;
                    // TDS account on side 0 and fees account on side 1, each for Tds_Dedctd, while
                    // the main entry carries the receipt amount.
                    OthrItem = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, TdsAccCode, TdsAccCode, 1, 0, item.Tds_Dedctd, Desc, string.Empty, UtilsDate.DateBad);
                    SubsColl.Add(OthrItem);

                    ProfAccCode = mAccTypeClfn.mAccounts[9].Acc_Code;
                    OthrItem = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, ProfAccCode, ProfAccCode, 2, 1, item.Tds_Dedctd, Desc, string.Empty, UtilsDate.DateBad);
                    SubsColl.Add(OthrItem);

                    Main.OtherItems = SubsColl.ToArray();

                    mBillingTrans.Add(Main);
                }
            }
        }

        private bool CashRcptsBnk(Mst_Byl_Co pCurrentCo, Rcpt_Mn lMain)
        {
            Fa_Cly_Acc Acc = null;
            if (lMain.PayModeChq)
            {
                if (mAccTypeClfn.mBankAccounts.ContainsKey(lMain.Bnk_Cd))
                {
                    Acc = mAccTypeClfn.mBankAccounts[lMain.Bnk_Cd];
                }
            }
            else
            {
                Acc = mAccTypeClfn.mAccounts[2];
            }

            bool Done = false;

            if (Acc != null)
            {
                string Desc = string.Empty;

                // Falls back to a text without a name, since cash receipts are not filtered by
                // client.
                if (mdicClients.ContainsKey(lMain.Cust_Id))
                {
                    Desc = "Being Fees received from " + mdicClients[lMain.Cust_Id].FullName + ".";
                }
                else
                {
                    Desc = "Being Fees received.";
                }

                Fa_Cly_Tran_Mn Main = new Fa_Cly_Tran_Mn(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lMain.Rcpt_Dt, lMain.Rcpt_Amt, Desc, 0);

                Main.Prefix = "R";

                FaClyTransOthrColl SubsColl = new FaClyTransOthrColl();
                Fa_Cly_Tran_Othr OthrItem = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, Acc.Acc_Code, Acc.Acc_Code, 1, 0, lMain.Rcpt_Amt, Desc, string.Empty, UtilsDate.DateBad);
                SubsColl.Add(OthrItem);

                // The second line goes to the fees account in slot 9 rather than to a party
                // account, so cash receipts never create party accounts.
                long ProfAccCode = mAccTypeClfn.mAccounts[9].Acc_Code;
                OthrItem = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, ProfAccCode, ProfAccCode, 2, 1, lMain.Rcpt_Amt, Desc, string.Empty, UtilsDate.DateBad);
                SubsColl.Add(OthrItem);

                Main.OtherItems = SubsColl.ToArray();

                mBillingTrans.Add(Main);

                Done = true;
            }

            return Done;
        }
    }
}
