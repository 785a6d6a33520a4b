/*
 * Lower-deduction reason codes 0 to 2. The arrays start at Blank, so each is indexed by the code
 * itself: sChar[S197A] is "B".
 */
namespace BrileNex.eTds0910.Library
{
    internal static class TdsLowrReason
    {
        public const int Blank = 0;
        public const int S197 = 1;
        public const int S197A = 2;

        public static string[] sDesc = new string[]  {
            " - ", "197", "197A"
        };
        public static string[] sChar = new string[]{"","A","B"};
        public static int[] iValue = new int[] {
            Blank,S197,S197A
        };
    }
}
