/*
 * Quarter codes 1 to 4. Blank has no array slot, so sDesc[q - 1] labels quarter q.
 */
namespace BrileNex.eTds0910.Library
{
    internal static class TdsQuarter
    {
        public const int Blank = 0;
        public const int Q1 = 1;
        public const int Q2 = 2;
        public const int Q3 = 3;
        public const int Q4 = 4;

        public static string[] sDesc = new string[] {
            "Quarter - 1", "Quarter - 2", "Quarter - 3", "Quarter - 4" };
        public static int[] iValue = { Q1, Q2, Q3, Q4 };
    }
}
