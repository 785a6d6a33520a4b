/*
 * Wraps lists of deductee entries, challans and interest entries with the queries the reports use.
 * Every filter runs List.FindAll with a predicate and wraps the matches in a new collection of the
 * same type, so the source list and its order are left alone and filters can be chained. Every
 * sort reorders the list itself through List.Sort, with a comparison that falls through to further
 * keys on a tie. The deductee sorts share Cmp for the code, id, date and counter order. Entries
 * and challans connect only through an entry's Chlln_Link matching a challan's Ctr.
 */
using System;
using System.Collections.Generic;

namespace BrileNex.eTds0910.Data
{
    #region Class Tds_DE_Coll
    /// <summary>
    /// Deductee entries for the reports: filters give new collections, sorts work in place.
    /// Where a filter takes pTaxOnly, true keeps only entries with tax deducted.
    /// </summary>
    public class Tds_DE_Coll : List<Tds_DataNtry>
    {
        public Tds_DE_Coll() { }
        /// <summary>
        /// Copies the given items into a new list; every filter below uses this to wrap the result
        /// of FindAll.
        /// </summary>
        public Tds_DE_Coll(IEnumerable<Tds_DataNtry> pItems) : base(pItems) { }

        /// <summary>
        /// Shared by the deductee filters. An entry is kept when pMatch holds and, with pTaxOnly,
        /// its Tot_TaxSurEcss_Ddctd is above zero, so zero and negative tax both drop out. FindAll
        /// keeps list order, so a sorted source gives a sorted result.
        /// </summary>
        private Tds_DE_Coll Filter(Predicate<Tds_DataNtry> pMatch, bool pTaxOnly)
        {
            return new Tds_DE_Coll(FindAll(delegate(Tds_DataNtry lNtry) { return pMatch(lNtry) && (!pTaxOnly || lNtry.Tot_TaxSurEcss_Ddctd > 0); }));
        }

        /// <summary>
        /// The shorter overloads pass false, keeping entries whether or not tax was deducted.
        /// </summary>
        public Tds_DE_Coll FilterByDdctee(long pDdee_Id) { return FilterByDdctee(pDdee_Id, false); }
        public Tds_DE_Coll FilterByDdctee(long pDdee_Id, bool pTaxOnly)
        {
            return Filter(delegate(Tds_DataNtry lNtry) { return lNtry.Ddee_Id == pDdee_Id; }, pTaxOnly);
        }

        public Tds_DE_Coll FilterBySectn(string pSectnCd) { return FilterBySectn(pSectnCd, false); }
        /// <summary>
        /// Section codes compare with string ==, which is ordinal and case-sensitive, so "A" and
        /// "a" are different sections. A null pSectnCd matches only entries whose code is null.
        /// </summary>
        public Tds_DE_Coll FilterBySectn(string pSectnCd, bool pTaxOnly)
        {
            return Filter(delegate(Tds_DataNtry lNtry) { return lNtry.Tds_SectnCd == pSectnCd; }, pTaxOnly);
        }

        /// <summary>
        /// Entries of the deductee paid or credited in the month (1-12).
        /// </summary>
        public Tds_DE_Coll FilterByDdcteeMnth(long pDdee_Id, int pMnth) { return FilterByDdcteeMnth(pDdee_Id, pMnth, false); }
        /// <summary>
        /// Only the Month of Cr_Pay_Date is tested, not the year, so pMnth 3 matches March entries
        /// of any year in the list. A value outside 1-12 matches nothing.
        /// </summary>
        public Tds_DE_Coll FilterByDdcteeMnth(long pDdee_Id, int pMnth, bool pTaxOnly)
        {
            return Filter(delegate(Tds_DataNtry lNtry) { return lNtry.Ddee_Id == pDdee_Id && lNtry.Cr_Pay_Date.Month == pMnth; }, pTaxOnly);
        }

        public Tds_DE_Coll FilterBySectnMnth(string pSectnCd, int pMnth) { return FilterBySectnMnth(pSectnCd, pMnth, false); }
        public Tds_DE_Coll FilterBySectnMnth(string pSectnCd, int pMnth, bool pTaxOnly)
        {
            return Filter(delegate(Tds_DataNtry lNtry) { return lNtry.Tds_SectnCd == pSectnCd && lNtry.Cr_Pay_Date.Month == pMnth; }, pTaxOnly);
        }

        /// <summary>
        /// Entries paid through the challan with this Ctr.
        /// </summary>
        public Tds_DE_Coll FilterByChllnCtr(int pChllnCtr)
        {
            // Chlln_Link holds the paying challan's Ctr and is 0 when there is none, so pChllnCtr
            // 0 returns the unlinked entries, with or without tax.
            return Filter(delegate(Tds_DataNtry lNtry) { return lNtry.Chlln_Link == pChllnCtr; }, false);
        }

        /// <summary>
        /// Entries of the challan that carry an amount paid / credited.
        /// </summary>
        public Tds_DE_Coll FilterByChllnCtrAmt(int pChllnCtr)
        {
            // Only an exact zero amount is dropped, so negative amounts stay in.
            return Filter(delegate(Tds_DataNtry lNtry) { return lNtry.Chlln_Link == pChllnCtr && lNtry.Cr_Pay_Amt != 0; }, false);
        }

        /// <summary>
        /// Entries of the challan paid or credited within the dates (both inclusive).
        /// </summary>
        public Tds_DE_Coll FilterByChllnCtrQtr(int pChllnCtr, DateTime pFrom, DateTime pTo)
        {
            // Both sides are cut to .Date, so an entry stamped 18:00 on pTo still falls inside.
            // The time part of pFrom is ignored as well.
            return Filter(delegate(Tds_DataNtry lNtry) { return lNtry.Chlln_Link == pChllnCtr && lNtry.Cr_Pay_Date.Date >= pFrom.Date && lNtry.Cr_Pay_Date.Date <= pTo.Date; }, false);
        }

        /// <summary>
        /// Tax deducted but not yet paid: entries with tax and no challan.
        /// </summary>
        public Tds_DE_Coll FilterByTdsDdctdNotPd()
        {
            // Passes pTaxOnly true, so an entry with no challan and zero tax is not counted as
            // owed.
            return Filter(delegate(Tds_DataNtry lNtry) { return lNtry.Chlln_Link == 0; }, true);
        }

        /// <summary>
        /// Entries of the deductee for which a certificate was issued, in the month when pMnth is
        /// 1-12 (0 for the whole year).
        /// </summary>
        public Tds_DE_Coll FilterByDdcteeCrtfct(long pDdee_Id, int pMnth)
        {
            // A Crtfct_No above zero marks an issued certificate. The month is matched on Month
            // alone, and a pMnth such as 13 returns nothing.
            return Filter(delegate(Tds_DataNtry lNtry) { return lNtry.Ddee_Id == pDdee_Id && lNtry.Crtfct_No > 0 && (pMnth == 0 || lNtry.Cr_Pay_Date.Month == pMnth); }, false);
        }

        /// <summary>
        /// Orders the list in place by Ddee_Cd, then Ddee_Id, then Cr_Pay_Date, then Ctr.
        /// </summary>
        public void SortByDdeeBPdate()
        {
            Sort(delegate(Tds_DataNtry lOne, Tds_DataNtry lTwo) { return Cmp(lOne.Ddee_Cd, lTwo.Ddee_Cd, lOne.Ddee_Id, lTwo.Ddee_Id, lOne.Cr_Pay_Date, lTwo.Cr_Pay_Date, lOne.Ctr, lTwo.Ctr); });
        }

        public void SortByDdeeSctnBPdate()
        {
            // List.Sort is not stable, so the final Ctr key is what fixes the order of entries
            // that are equal on every other key.
            Sort(delegate(Tds_DataNtry lOne, Tds_DataNtry lTwo)
            {
                int lRet = string.Compare(lOne.Ddee_Cd, lTwo.Ddee_Cd, StringComparison.Ordinal);
                if (lRet == 0) lRet = lOne.Ddee_Id.CompareTo(lTwo.Ddee_Id);
                // Section sits between deductee and date here, which is why this comparison is
                // written out instead of calling Cmp.
                if (lRet == 0) lRet = string.Compare(lOne.Tds_SectnCd, lTwo.Tds_SectnCd, StringComparison.Ordinal);
                if (lRet == 0) lRet = lOne.Cr_Pay_Date.CompareTo(lTwo.Cr_Pay_Date);
                return lRet == 0 ? lOne.Ctr.CompareTo(lTwo.Ctr) : lRet;
            });
        }

        public void SortBySctnDdeeBPdate()
        {
            Sort(delegate(Tds_DataNtry lOne, Tds_DataNtry lTwo)
            {
                // Section leads; on a tie the Cmp order decides.
                int lRet = string.Compare(lOne.Tds_SectnCd, lTwo.Tds_SectnCd, StringComparison.Ordinal);
                return lRet != 0 ? lRet : Cmp(lOne.Ddee_Cd, lTwo.Ddee_Cd, lOne.Ddee_Id, lTwo.Ddee_Id, lOne.Cr_Pay_Date, lTwo.Cr_Pay_Date, lOne.Ctr, lTwo.Ctr);
            });
        }

        public void SortByDdeeSctnCertNo()
        {
            // Ties end on Cr_Pay_Date with no Ctr key, so two entries equal on all five keys can
            // come out in either order.
            Sort(delegate(Tds_DataNtry lOne, Tds_DataNtry lTwo)
            {
                int lRet = string.Compare(lOne.Ddee_Cd, lTwo.Ddee_Cd, StringComparison.Ordinal);
                if (lRet == 0) lRet = lOne.Ddee_Id.CompareTo(lTwo.Ddee_Id);
                if (lRet == 0) lRet = string.Compare(lOne.Tds_SectnCd, lTwo.Tds_SectnCd, StringComparison.Ordinal);
                if (lRet == 0) lRet = lOne.Crtfct_No.CompareTo(lTwo.Crtfct_No);
                return lRet == 0 ? lOne.Cr_Pay_Date.CompareTo(lTwo.Cr_Pay_Date) : lRet;
            });
        }

        /// <summary>
        /// Codes compare ordinally, so "B" sorts before "a" and a null code before any other. Equal
        /// codes fall back to the id, which keeps two deductees sharing a code apart. Example:
        /// ("X", 5, …) against ("X", 3, …) returns the id comparison, which is positive, before the
        /// dates are looked at.
        /// </summary>
        internal static int Cmp(string pCdOne, string pCdTwo, long pIdOne, long pIdTwo, DateTime pDtOne, DateTime pDtTwo, int pCtrOne, int pCtrTwo)
        {
            int lRet = string.Compare(pCdOne, pCdTwo, StringComparison.Ordinal);
            if (lRet == 0) lRet = pIdOne.CompareTo(pIdTwo);
            if (lRet == 0) lRet = pDtOne.CompareTo(pDtTwo);
            return lRet == 0 ? pCtrOne.CompareTo(pCtrTwo) : lRet;
        }
    }
    #endregion

    #region Class Tds_ChllnColl
    /// <summary>
    /// Challans for the reports and the return files.
    /// </summary>
    public class Tds_ChllnColl : List<Tds_Challan>
    {
        public Tds_ChllnColl() { }
        public Tds_ChllnColl(IEnumerable<Tds_Challan> pItems) : base(pItems) { }

        public Tds_ChllnColl FilterBySectn(string pSectnCd)
        {
            // Same ordinal, case-sensitive code match as the deductee filters.
            return new Tds_ChllnColl(FindAll(delegate(Tds_Challan lChln) { return lChln.Tds_SectnCd == pSectnCd; }));
        }

        /// <summary>
        /// Challans of the form's sections.
        /// </summary>
        public Tds_ChllnColl FilterByForm(List<string> pSectns)
        {
            // List.Contains scans pSectns once per challan and compares codes case-sensitively.
            return new Tds_ChllnColl(FindAll(delegate(Tds_Challan lChln) { return pSectns.Contains(lChln.Tds_SectnCd); }));
        }

        /// <summary>
        /// Challans of the form's sections that belong to the quarter: deposited within the dates,
        /// or paying an entry of pNtrys paid / credited within them.
        /// </summary>
        public Tds_ChllnColl FilterByFormQtr(List<string> pSectns, Tds_DataNtry[] pNtrys, DateTime pFrom, DateTime pTo)
        {
            // Used as a set of challan Ctrs. A challan linked from several entries ends up as one
            // key, because a repeated key only overwrites its value.
            Dictionary<int, bool> lCtrs = new Dictionary<int, bool>();
            // When pNtrys is null the set stays empty and only the deposit-date test applies.
            if (pNtrys != null)
                foreach (Tds_DataNtry lNtry in pNtrys)
                    if (lNtry.Chlln_Link != 0 && lNtry.Cr_Pay_Date.Date >= pFrom.Date && lNtry.Cr_Pay_Date.Date <= pTo.Date)
                        lCtrs[lNtry.Chlln_Link] = true;
            return new Tds_ChllnColl(FindAll(delegate(Tds_Challan lChln)
            {
                // A challan deposited after pTo is still kept when an entry dated inside the range
                // links to it. Example: challan Ctr 7 deposited the day after pTo, with an entry
                // dated pFrom whose Chlln_Link is 7, is included. A challan deposited outside the
                // range and linked only from entries outside it is not.
                return pSectns.Contains(lChln.Tds_SectnCd)
                    && (lCtrs.ContainsKey(lChln.Ctr) || (lChln.TaxPd_toCG_Dt.Date >= pFrom.Date && lChln.TaxPd_toCG_Dt.Date <= pTo.Date));
            }));
        }

        public void SortByCtr()
        {
            // Orders by Ctr alone; challans with equal Ctr have no further key.
            Sort(delegate(Tds_Challan lOne, Tds_Challan lTwo) { return lOne.Ctr.CompareTo(lTwo.Ctr); });
        }

        public void SortBySectnDate()
        {
            Sort(delegate(Tds_Challan lOne, Tds_Challan lTwo)
            {
                int lRet = string.Compare(lOne.Tds_SectnCd, lTwo.Tds_SectnCd, StringComparison.Ordinal);
                // Within one section, the earliest deposit date comes first, then Ctr.
                if (lRet == 0) lRet = lOne.TaxPd_toCG_Dt.CompareTo(lTwo.TaxPd_toCG_Dt);
                return lRet == 0 ? lOne.Ctr.CompareTo(lTwo.Ctr) : lRet;
            });
        }
    }
    #endregion

    #region Class Tds_IntColl
    /// <summary>
    /// Interest working entries for the interest report.
    /// </summary>
    public class Tds_IntColl : List<Tds_Data_Int>
    {
        public Tds_IntColl() { }
        public Tds_IntColl(IEnumerable<Tds_Data_Int> pItems) : base(pItems) { }

        public Tds_IntColl FilterByDdctee(long pDdee_Id)
        {
            // The interest filters have no tax-only option and always return every match.
            return new Tds_IntColl(FindAll(delegate(Tds_Data_Int lNtry) { return lNtry.Ddee_Id == pDdee_Id; }));
        }

        public Tds_IntColl FilterBySectn(string pSectnCd)
        {
            return new Tds_IntColl(FindAll(delegate(Tds_Data_Int lNtry) { return lNtry.Tds_SectnCd == pSectnCd; }));
        }

        public void SortByDdeeSctnBPdate()
        {
            // Same key order as SortByDdeeSctnBPdate on the deductee entries.
            Sort(delegate(Tds_Data_Int lOne, Tds_Data_Int lTwo)
            {
                int lRet = string.Compare(lOne.Ddee_Cd, lTwo.Ddee_Cd, StringComparison.Ordinal);
                if (lRet == 0) lRet = lOne.Ddee_Id.CompareTo(lTwo.Ddee_Id);
                if (lRet == 0) lRet = string.Compare(lOne.Tds_SectnCd, lTwo.Tds_SectnCd, StringComparison.Ordinal);
                if (lRet == 0) lRet = lOne.Cr_Pay_Date.CompareTo(lTwo.Cr_Pay_Date);
                return lRet == 0 ? lOne.Ctr.CompareTo(lTwo.Ctr) : lRet;
            });
        }
    }
    #endregion
}
