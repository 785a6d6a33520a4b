/*
 * Static helpers for assessee figures: counting chargeable months between an applicable due date
 * and a filing date, testing for a female non-NR individual, and summing special-rate tax over
 * income entries. The methods share no state and can be called in any order.
 */
#region USING DIRECTIVES

using System;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

#endregion //USING DIRECTIVES

namespace BrileNex.ITax0910.Library
{
    class SofIUtils
    {

        #region SESSION PARAMETERS

        public static int GiveMonths(DateTime pAppcblDueDt, DateTime pFilingDt, int pXtraMnths)
        {
            // CALCULATE THE [months here];
            int vApMnth = UtilsDate.HasDate(pAppcblDueDt) ? pAppcblDueDt.Month : 0, 
                vFlMnth = UtilsDate.HasDate(pFilingDt) ? pFilingDt.Month : 0,
                vFlYear = pFilingDt.Year;
            const int vComYear = 2009;
            int vMnths = 0;

            // If either date fails UtilsDate.HasDate, its month is 0, so the result stays 0
            // whatever pXtraMnths is.
            if (vFlMnth > 0 && vApMnth > 0)
            {
                if (vFlYear > vComYear && vFlMnth > 3 || vFlYear > vComYear + 1)
                {
                    int vComYear2 = vApMnth < 4 ? ConstantsYears.EYr : vComYear;
                    // This path has no clamp, so a negative result is returned as is.
                    vMnths = vFlMnth - vApMnth + (vFlYear - vComYear2) * 12 + pXtraMnths;
                }
                else
                {
                    // January to March are shifted to 13 to 15 so they follow April to December
                    // within one cycle: due month 7 and filing month 2 of 2010 give 14 - 7 = 7,
                    // plus pXtraMnths.
                    int vVal1 = vApMnth < 4 ? 12 + vApMnth : vApMnth;
                    int vVal2 = vFlMnth < 4 ? 12 + vFlMnth : vFlMnth;

                    vMnths = vVal2 - vVal1 + pXtraMnths;
                    vMnths = vMnths < 0 ? 0 : vMnths;
                }
            }

            return vMnths;
        }

        #endregion SESSION PARAMETERS

        #region OTHER FUNCTIONAL UTILITIES

        public static bool IsWomenAsse(string pStatus, int pSex, int pResStatus)
        {
            bool vIsFemale = false;

            // Check with the Assessee with the 'status = I', 'sex = Female', & 'Res.Status `(NR not equal to) NonResident'...
            if (pStatus == "I" && pSex == 2
                && pResStatus != 2)
            {
                vIsFemale = true;
            }

            return vIsFemale;
        }

        #endregion OTHER FUNCTIONAL UTILITIES

        #region SPECIAL RATE TAX

        // SPECIAL RATE TAX
        public static double GiveSpclRateTax(string pStatus, int pResStatus, SpecialIncmInfo pSpclRtInfo)
        {
            double vDb1 = 0;

            #region SPECIAL RATE INCOME

            // APPLY THE LOOP TO CALCULATE THE 'Special Rate Income'
            foreach (Anx_Misc_Prm vInfo in pSpclRtInfo.SpclIncmMn)
            {
                // M_Amt2 is applied as a percentage of M_Amt1, e.g. 1000 at 10 adds 100; an empty
                // list returns 0.
                double vVal = vInfo.M_Amt1*vInfo.M_Amt2/100d;
                vDb1 += vVal;
            }

            #endregion SPECIAL RATE INCOME           

            return vDb1;
        }

        #endregion SPECIAL RATE TAX
    }
}
