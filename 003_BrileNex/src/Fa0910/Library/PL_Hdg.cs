/*
 * Codes 1 to 3 for the income statement heading, with each label in sPL_Hdg at the same index as
 * its code in iPL_Hdg.
 */
namespace BrileNex.Fa0910.Library
{
    static class PL_Hdg
    {
        public const int TPL = 1;
        public const int PL = 2;
        public const int IE = 3;

        public static string[] sPL_Hdg = new string[] { "Trading & PL A/c", "P & L A/c", "Income & Expenditure A/c" };
        public static int[] iPL_Hdg = new int[] { TPL, PL, IE };
    }
}
