/*
 * AccountTypes defines account type codes 1 to 11, with a description array and a value array in
 * the same order. AccountTypeClfn takes a sequence of Fa_Cly_Acc and sorts it into two maps. Bank
 * accounts are keyed by Acc_Code. Every other type except OTH is keyed by Acc_Type, keeping one
 * account per type. AccountsAreValid then reports whether the sequence supplied at least one bank
 * account and an account for each remaining required type.
 */
using System.Data.SqlServerCe;
using System.Collections.Generic;

using BrileNex.ErrLog.Library;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.GLGenericForms;

using BrileNex.Fa0910.Data;

namespace BrileNex.Fa0910.Library
{
    class AccountTypes
    {
        /// <summary>
        /// Codes run 1 to 11 in the same order as AccTypeDesc, so a code's description sits at
        /// index code minus 1 (e.g. STX = 5 maps to index 4, "Service Tax Payable").
        /// </summary>
        public const int CAP = 1;
        public const int CSH = 2;
        public const int BNK = 3;
        public const int ECS = 4;
        public const int STX = 5;
        public const int SDR = 6;
        public const int TDS = 7;
        public const int DIS = 8;
        public const int PRF = 9;
        public const int OTH = 10;
        public const int SRP = 11;

        public static string[] AccTypeDesc = new string[] {"Capital Account", "Cash-in-Hand", "Bank Account", "Education Cess Payable",
                                                            "Service Tax Payable", "Sundry Debtors", 
                                                            "TDS Deducted", "Discounts", "Professional Fees", "Other Accounts", "Surplus as per P&L" };
        public static int[] AccTypeVal = new int[] {CAP, CSH, BNK, ECS, STX, SDR, TDS, DIS, PRF, OTH, SRP };
    }

    class AccountTypeClfn
    {
        /// <summary>
        /// Holds at most one account per type code, filled by the constructor's default branch.
        /// </summary>
        public Dictionary<int, Fa_Cly_Acc> mAccounts = new Dictionary<int, Fa_Cly_Acc>();
        /// <summary>
        /// Keyed by account code, so several bank accounts can be held. A repeated Acc_Code
        /// overwrites the earlier entry.
        /// </summary>
        public Dictionary<long, Fa_Cly_Acc> mBankAccounts = new Dictionary<long, Fa_Cly_Acc>();

        public AccountTypeClfn(IEnumerable<Fa_Cly_Acc> pAccountsList)
        {
            Fa_Cly_Acc x1;
            foreach (Fa_Cly_Acc item in pAccountsList)
            {
                switch (item.Acc_Type)
                {
                    case AccountTypes.BNK:
                        mBankAccounts[item.Acc_Code] = item;
                        break;

                    case AccountTypes.OTH:
                        break;

                    default:
                        x1 = null;
                        // The TryGetValue check keeps the first account seen for a type. A later
                        // account of the same type is ignored rather than replacing it.
                        if (!mAccounts.TryGetValue(item.Acc_Type, out x1))
                            mAccounts[item.Acc_Type] = item;
                        break;
                }
            }
        }

        public bool AccountsAreValid
        {
            get
            {
                // With no bank account the result is false at once and the per-type loop is
                // skipped.
                bool tReturn = (mBankAccounts.Count > 0);

                if (tReturn == true)
                {
                    Fa_Cly_Acc x1;
                    foreach (int item in AccountTypes.AccTypeVal)
                    {
                        // BNK is covered by mBankAccounts, OTH is never stored, and SRP is not
                        // required, so these three are passed over.
                        switch (item)
                        {
                            case AccountTypes.BNK:
                            case AccountTypes.OTH:
                            case AccountTypes.SRP:
                                continue;
                        }

                        x1 = null;
                        // The first required type missing from mAccounts ends the loop with false.
                        if (!mAccounts.TryGetValue(item, out x1))
                        {
                            tReturn = false;
                            break;
                        }
                    }
                }

                return tReturn;
            }
        }
    }
}
