/*
 * Deductee status codes with parallel description and value arrays, plus a validator that replaces
 * unknown codes with a default.
 */
using System.Windows.Forms;

namespace BrileNex.eTds0910.Library
{
    internal static class DdcteeStatus
    {
        public const int CoUpto1C = 1;
        public const int CoAbv1C = 2;
        public const int FirmUpto1C = 5;
        public const int FirmAbv1C = 6;
        public const int I_Huf_Upto = 8;
        public const int I_Huf_Abv = 9;
        public const int CoSoc_LA = 12;

        /// <summary>
        /// sDesc[i] labels iValue[i]. Because the codes are not contiguous, the array position is
        /// not the code: code 12 is at position 6.
        /// </summary>
        public static string[] sDesc = new string[] { "Company upto 1 Cr",
            "Company above 1 Cr",
            "Firm upto 1 Cr",
            "Firm above 1 Cr",
            "I/Huf upto 10 Lac",
            "I/Huf above 10 Lac",
            "Cop.Socty/LA"
        };
        public static int[] iValue = new int[] { 1, 2, 5, 6, 8, 9, 12 };

        /// <summary>
        /// Returns pVal when it appears in iValue, and FirmUpto1C otherwise. For example, 12
        /// returns 12, while 3 or 0 returns 5.
        /// </summary>
        public static int ValidStatus(int pVal)
        {
            int iRet = FirmUpto1C;

            foreach(int i in iValue)
                if (pVal == i)
                {
                    iRet = pVal;
                    break;
                }
            return iRet;
        }
    }
}
