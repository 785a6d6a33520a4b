/*
 * Entry type codes with descriptions for TDS and TCS use, short value codes and the list of valid
 * codes.
 */
namespace BrileNex.eTds0910.Library
{
    internal static class TdsNtryType
    {
        public const int Credit = 1;
        public const int Payment = 2;
        public const int OpeningCr = 3;
        public const int OpeningDr = 4;
        public const int MiscCr = 9;
        public const int MiscDr = 10;


        /// <summary>
        /// sDesc and sDescTcs follow the order of iValue, so MiscCr (9) is at position 4, not 9.
        /// </summary>
        public static string[] sDesc = new string[]  {
            "Credit",
            "Payment",
            "Opening Cr",
            "Opening Dr",
            "Misc.Cr",
            "Misc.Dr"
        };
        public static string[] sDescTcs = new string[]  {
            "Debit",
            "Receipt",
            "Opening Cr",
            "Opening Dr",
            "Misc.Cr",
            "Misc.Dr"
        };
        /// <summary>
        /// This array is indexed by the code itself, with blank fillers at 0 and 5 to 8. For
        /// example, sValue[MiscCr] is "Mc".
        /// </summary>
        public static string[] sValue = new string[] {
            "", "Cr", "Py", "Oc", "Od", "", "", "", "", "Mc", "Md"
        };
        public static int[] iValue = new int[] {
            1,2,3,4,
            9,10
        };
    }
}
