using System;
using System.Globalization;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Data
{
    /// <summary>
    /// Quarter bounds of the financial year for a quarter number 1 to 4.
    /// </summary>
    public static class eUtils
    {
        /// <summary>
        /// First day of the quarter (0 or any other number gives the first quarter).
        /// </summary>
        public static DateTime SetQrtrFrom(int pQrtr)
        {
            return uTds.GiveQtrFromTo((eTdsQrtr)pQrtr)[0];
        }

        /// <summary>
        /// Last day of the quarter, at 00:00.
        /// </summary>
        public static DateTime SetQrtrTo(int pQrtr)
        {
            return uTds.GiveQtrFromTo((eTdsQrtr)pQrtr)[1];
        }
    }

    /// <summary>
    /// Comparisons of current values with those of a filed return, whose records hold text:
    /// amounts as "1234.00", dates as ddMMyyyy.
    /// </summary>
    internal static class TdsRvsn
    {
        public static bool SameText(string pOne, string pTwo)
        {
            return string.Equals((pOne ?? "").Trim(), (pTwo ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        public static bool SameAmt(double pAmt, string pFiled)
        {
            double lFiled = 0;
            double.TryParse((pFiled ?? "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lFiled);
            return Math.Abs(Math.Round(pAmt, 2) - lFiled) < 0.005;
        }

        public static bool SameDate(DateTime pDate, string pFiled)
        {
            return SameDate(pDate, ParseFvuDate(pFiled));
        }

        public static bool SameDate(DateTime pDate, DateTime pFiled)
        {
            bool lHas = UtilsDate.HasDate(pDate), lHasFiled = UtilsDate.HasDate(pFiled);
            return lHas == lHasFiled && (!lHas || pDate.Date == pFiled.Date);
        }

        /// <summary>
        /// A ddMMyyyy date of the return file; DateBad when blank or not a date.
        /// </summary>
        public static DateTime ParseFvuDate(string pFiled)
        {
            DateTime lDt;
            if (DateTime.TryParseExact((pFiled ?? "").Trim(), "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out lDt))
                return lDt;
            return UtilsDate.DateBad;
        }
    }
}
