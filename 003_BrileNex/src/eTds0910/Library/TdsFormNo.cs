/*
 * Form codes with parallel description and value arrays. GetItVal turns a code into the form's
 * short text.
 */
namespace BrileNex.eTds0910.Library
{
    internal static class TdsFormNo
    {
        public const int F24Q = 1;
        public const int F26Q = 4;
        public const int F27Q = 6;
        public const int F27EQ = 8;

        /// <summary>
        /// sDesc[i] labels iValue[i]. The array position is not the code: F26Q (4) is at position
        /// 1.
        /// </summary>
        public static string[] sDesc =new string[]  {
            "Form 24Q",
            "Form 26Q",
            "Form 27Q",
            "Form 27EQ"
        };
        public static int[] iValue = new int[] { 
            1,4,6,8
        };

        /// <summary>
        /// F24Q, F27Q and F27EQ map to their own texts. Any other value, including F26Q and unknown
        /// codes, returns "26Q".
        /// </summary>
        public static string GetItVal(int pStatNdx)
        {
            string sTmp = "26Q";
            if(pStatNdx == F24Q)
                sTmp = "24Q";
            else if (pStatNdx == F27Q)
                sTmp = "27Q";
            else if (pStatNdx == F27EQ)
                sTmp = "27EQ";
            return sTmp;
        }
    }
}
