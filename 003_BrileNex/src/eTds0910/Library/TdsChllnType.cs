/*
 * Challan type codes, where iValue[i] pairs with sDesc[i]: 1 is Company and 2 is Non Co.
 */
namespace BrileNex.eTds0910.Library
{
    internal static class TdsChllnType
    {
        public const int Co = 1;
        public const int NonCo = 2;

        public static string[] sDesc = new string[]  {
            "Company",
            "Non Co."
        };
        public static int[] iValue = new int[] {
            1,2
        };
    }
}
