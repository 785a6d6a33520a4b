/*
 * Holds the fixed code tables used by the accounts library: balance-sheet styles, eight group
 * types, account types, debit/credit and profit-and-loss headings. Each table is a set of parallel
 * arrays, where the same index gives a value and its description. AccountTypeClfn sorts a list of
 * accounts by type, and its AccountsAreValid check decides whether FaHelper.Merge takes in billing
 * vouchers.
 */
using System;
using System.Collections.Generic;
using BrileNex.Fa0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.Fa0910.Library
{
    /// <summary>
    /// Values run from 1, so a value's description sits at index value - 1; Summarised (2) maps to
    /// sDesc[1].
    /// </summary>
    class BalSheetStyle
    {
        public const int Detailed = 1;
        public const int Summarised = 2;
        public const int Annexures = 3;

        public static String[] sDesc = { "Detailed", "Summarised", "Annexures" };

        public static int[] iValue = { Detailed, Summarised, Annexures };
    }

    /// <summary>
    /// GrpTypeVal order matters beyond this class, because FaHelper.CountProfit reads categorised
    /// group collection i as type GrpTypeVal[i]. For example, PE = 5 sits at index 4, and
    /// GrpTypeDesc[4] is its description.
    /// </summary>
    class GroupTypes
    {
        public const int BL = 1; public const int BA = 2; public const int TE = 3; public const int TI = 4;
        public const int PE = 5; public const int PI = 6; public const int AE = 7; public const int AI = 8;

        public static String[] GrpTypeDesc = { "Balance Sheet     - Liabilities", "Balance Sheet     - Assets",
            "Trading A/c       - Expenses", "Trading A/c       - Incomes",
            "Profit & Loss A/c - Expenses", "Profit & Loss A/c - Incomes",
            "Appropriation A/c - Expenses", "Appropriation A/c - Incomes" };

        public static int[] GrpTypeVal = { BL, BA, TE, TI, PE, PI, AE, AI };

        public static String[] GrpTypeDescShort = { "BL", "BA", "TE", "TI", "PE", "PI", "AE", "AI" };

    }

    /// <summary>
    /// Values run from 1 to 11, matching AccTypeDesc and AccTypeVal by index value - 1.
    /// </summary>
    class AccountTypes
    {
        public const int CAP = 1; public const int CSH = 2; public const int BNK = 3; public const int ECS = 4;
        public const int STX = 5; public const int SDR = 6; public const int TDS = 7; public const int DIS = 8;
        public const int PRF = 9; public const int OTH = 10; public const int SRP = 11;

        public static String[] AccTypeDesc = { "Capital Account", "Cash-in-Hand", "Bank Account", "Education Cess Payable",
            "Service Tax Payable", "Sundry Debtors", "TDS Deducted", "Discounts", "Professional Fees", "Other Accounts", "Surplus as per P&L" };
        public static int[] AccTypeVal = { CAP, CSH, BNK, ECS, STX, SDR, TDS, DIS, PRF, OTH, SRP };
    }

    /// <summary>
    /// Picks one representative account for each account type and gathers all bank accounts, as the
    /// base for AccountsAreValid.
    /// </summary>
    class AccountTypeClfn
    {
        /// <summary>
        /// Keyed by account type. The first account seen for a type is kept and later ones are
        /// ignored.
        /// </summary>
        public Dictionary<int, Fa_Cly_Acc> mAccounts = new Dictionary<int, Fa_Cly_Acc>();
        /// <summary>
        /// Keyed by Acc_Code, so a later bank account with the same code replaces the earlier one.
        /// </summary>
        public Dictionary<long, Fa_Cly_Acc> mBankAccounts = new Dictionary<long, Fa_Cly_Acc>();

        public AccountTypeClfn(IEnumerable<Fa_Cly_Acc> pAccountsList)
        {
            foreach (Fa_Cly_Acc tempFCA in pAccountsList)
            {
                switch (tempFCA.Acc_Type)
                {
                    case AccountTypes.BNK:
                        mBankAccounts[tempFCA.Acc_Code] = tempFCA;
                        break;
                    // Accounts of type OTH are left out of both dictionaries.
                    case AccountTypes.OTH:
                        break;
                    default:
                        Fa_Cly_Acc tempFcaChk = null;
                        if (!mAccounts.TryGetValue(tempFCA.Acc_Type, out tempFcaChk))
                        {
                            mAccounts[tempFCA.Acc_Type] = tempFCA;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Requires at least one bank account plus one account for each of the eight types CAP,
        /// CSH, ECS, STX, SDR, TDS, DIS and PRF. For example, a list with no TDS account gives
        /// false. SRP is stored but not required.
        /// </summary>
        public Boolean AccountsAreValid
        {
            get
            {
                Boolean lRetVal = mBankAccounts.Count > 0;
                if (lRetVal)
                {
                    foreach (int lCurrAccType in AccountTypes.AccTypeVal)
                    {
                        switch (lCurrAccType)
                        {
                            case AccountTypes.BNK:
                            case AccountTypes.OTH:
                            case AccountTypes.SRP:
                                break;
                            default:
                                Fa_Cly_Acc chkAcc = null;
                                if (!mAccounts.TryGetValue(lCurrAccType, out chkAcc)) lRetVal = false;
                                break;
                        }
                    }
                }
                return lRetVal;
            }
        }
    }

    /// <summary>
    /// Dr and Cr are 0 and 1, so they index sDrCr and shortDrCr directly.
    /// </summary>
    static class DrCr
    {
        public const int Dr = 0; public const int Cr = 1;
        public static String[] sDrCr = { "Debit", "Credit" };
        public static int[] iCDrCr = { Dr, Cr };
        public static String[] shortDrCr = { "Dr", "Cr" };
    }

    static class PL_Hdg
    {
        public const int TPL = 1; public const int PL = 2; public const int IE = 3;
        public static String[] sPL_Hdg = { "Trading & PL A/c", "P & L A/c", "Income & Expenditure A/c" };
        public static int[] iPL_Hdg = { TPL, PL, IE };
    }
}
