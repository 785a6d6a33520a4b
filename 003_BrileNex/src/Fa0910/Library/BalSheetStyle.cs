/*
 * Balance sheet presentation styles as integer codes 1 to 3, with parallel label and value arrays
 * for pick lists.
 */
using System.Data.SqlServerCe;

using BrileNex.ErrLog.Library;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.GLGenericForms;

using BrileNex.Fa0910.Data;
using BrileNex.Tax0910.Data;

namespace BrileNex.Fa0910.Library
{
    class BalSheetStyle
    {
        public const int Detailed = 1;
        public const int Summarised = 2;
        public const int Annexures = 3;

        /// <summary>
        /// sDesc and iValue are parallel, so entry i of one matches entry i of the other. Keep both
        /// in the same order.
        /// </summary>
        public static string[] sDesc = new string[] { "Detailed", "Summarised", "Annexures" };
        public static int[] iValue = new int[] { Detailed, Summarised, Annexures };
    }
}
