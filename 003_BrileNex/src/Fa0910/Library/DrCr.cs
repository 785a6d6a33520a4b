/*
 * Debit and credit codes 0 and 1 also serve as indexes into the long-label and short-label arrays.
 */
namespace BrileNex.Fa0910.Library
{
    static class DrCr
    {
        public const int Dr = 0;
        public const int Cr = 1;

        public static string[] sDrCr = new string[] { "Debit", "Credit" };
        public static int[] iCDrCr = new int[] { Dr, Cr };
        public static string[] shortDrCr = new string[] { "Dr", "Cr" };
    }
}
