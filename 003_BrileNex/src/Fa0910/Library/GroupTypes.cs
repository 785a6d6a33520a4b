/*
 * Group type codes 1 to 8 cover the balance sheet, trading, profit and loss, and appropriation
 * accounts, each split into expenses/liabilities and incomes/assets. Three parallel arrays hold
 * the long labels, the code values and the short codes. The short codes match the constant names.
 */
using System.Data.SqlServerCe;

using BrileNex.ErrLog.Library;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.GLGenericForms;

using BrileNex.Fa0910.Data;
using BrileNex.Tax0910.Data;

namespace BrileNex.Fa0910.Library
{
    class GroupTypes
    {
        public const int BL = 1;
        public const int BA = 2;
        public const int TE = 3;
        public const int TI = 4;
        public const int PE = 5;
        public const int PI = 6;
        public const int AE = 7;
        public const int AI = 8; 
        /// <summary>
        /// The index is code minus 1 in all three arrays. The space padding puts the dash at the
        /// same column in every label.
        /// </summary>
        public static string[] GrpTypeDesc = new string[] { "Balance Sheet     - Liabilities",
                                                            "Balance Sheet     - Assets", 
                                                            "Trading A/c       - Expenses", "Trading A/c       - Incomes",
                                                            "Profit & Loss A/c - Expenses", "Profit & Loss A/c - Incomes",
                                                            "Appropriation A/c - Expenses", "Appropriation A/c - Incomes"};
        public static int[] GrpTypeVal = new int[] {BL, BA, TE, TI, PE, PI, AE, AI};
        public static string[] GrpTypeDescShort = new string[] {"BL", "BA", "TE", "TI", "PE", "PI", "AE", "AI"};
    }
}
