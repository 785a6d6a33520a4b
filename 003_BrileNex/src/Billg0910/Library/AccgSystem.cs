/*
 * Accounting-system codes with parallel arrays: iAccgSystem[i] pairs with sAccgSystem[i], so index
 * 2 gives 2 and "Mercantile".
 */
namespace BrileNex.Billg0910.Library
{
    internal static class AccgSystem
    {
        public const int None = 0;
        public const int Cash = 1;
        public const int Merc = 2;

        public static int[] iAccgSystem = new int[] { None, Cash, Merc };
        public static string[] sAccgSystem = new string[] { "None", "Cash", "Mercantile" };
    }
}
