/*
 * Gives the start and end dates of a quarter as a two-element array, with the start date first. Q1
 * runs April to June 2009, and any value not matched below also falls back to it. Q2 and Q3 follow
 * in 2009.
 */
using System;
using System.Windows.Forms;

namespace BrileNex.eTds0910.Library
{
    internal static class uTds
    {
        public static DateTime[] GiveQtrFromTo(eTdsQrtr pQrtr)
        {
            DateTime dtFrom = new DateTime(2009, 4, 1);
            DateTime dtTo = new DateTime(2009, 6, 30);

            if (pQrtr == eTdsQrtr.Q2)
            {
                dtFrom = new DateTime(2009, 7, 1);
                dtTo = new DateTime(2009, 9, 30);
            }
            else if (pQrtr == eTdsQrtr.Q3)
            {
                dtFrom = new DateTime(2009, 10, 1);
                dtTo = new DateTime(2009, 12, 31);
            }
            else if (pQrtr == eTdsQrtr.Q4)
            {
                // Q4 takes its year from ConstantsYears.EYr rather than a fixed year, and runs
                // from 1 January to 31 March.
                dtFrom = new DateTime(BrileNex.Apps0910.Library.ConstantsYears.EYr, 1, 1);
                dtTo = new DateTime(BrileNex.Apps0910.Library.ConstantsYears.EYr, 3, 31);
            }
            return new DateTime[] { dtFrom, dtTo };
        }
    }
}
