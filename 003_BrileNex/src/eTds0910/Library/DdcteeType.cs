/*
 * Deductee type codes 1 and 2 with their descriptions and one-letter values.
 */
namespace BrileNex.eTds0910.Library
{
    internal static class DdcteeType
    {
        public const int Co=1;
        public const int Othrs=2;

        public static string[] sDesc = new string[] {
            "Company", "Others"
        };
        /// <summary>
        /// This array is indexed by the code itself, with a blank at 0, so sValue[Co] is "C". sDesc
        /// is indexed by code minus one.
        /// </summary>
        public static string[] sValue = new string[] { "", "C", "O" };
        public static int[] iValue = new int[] { 1, 2 };
    }
}
