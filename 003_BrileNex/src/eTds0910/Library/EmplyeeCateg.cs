/*
 * Employee categories coded 1 to 3 with parallel arrays at index code minus one. For example,
 * SnrCtzn (2) gives sValue[1], which is "S".
 */
namespace BrileNex.eTds0910.Library
{
    internal static class  EmplyeeCateg
    {
        public const int Women = 1;
        public const int SnrCtzn = 2;
        public const int Othrs = 3;

        public static string[] sDesc = new string[] {
            "Women", "Senior Citizen", "Others"
        };
        public static string[] sValue = new string[] { "W", "S", "G" };
        public static int[] iValue = new int[] { 1, 2, 3 };

    }
}
