/*
 * Defines the accounting-system codes 0, 1 and 2, with parallel arrays pairing each code with its
 * display name.
 */
namespace BrileNex.Billg0910.Library {
    internal static class AccgSystem {
        public const int None = 0;
        public const int Cash = 1;
        public const int Merc = 2;
        public static int[] iAccgSystem = new int[] { None, Cash, Merc };
        public static string[] sAccgSystem = new string[] { "None", "Cash", "Mercantile" };
    }
}
