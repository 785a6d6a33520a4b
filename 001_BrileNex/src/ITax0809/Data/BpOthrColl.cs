/*
 * A list of Anx_BP_Othr rows that adds lookup by exact parameter code and an in-place sort by
 * code, then SCtr.
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0809.Data;

namespace BrileNex.ITax0809.Data
{
    public class BpOthrColl : List<Anx_BP_Othr>
    {
        public BpOthrColl()
        {
        }

        public BpOthrColl(IEnumerable<Anx_BP_Othr> pItems)
            : base(pItems)
        {
        }

        /// <summary>
        /// Returns a new collection of the rows whose P_Fix_Cd is ordinally equal to pFixCd, or an
        /// empty collection when none match. The inherited int indexer stays available.
        /// </summary>
        public BpOthrColl this[string pFixCd]
        {
            get
            {
                BpOthrColl lBpOthrs = new BpOthrColl();
                foreach (Anx_BP_Othr lBpOthr in this)
                {
                    if (lBpOthr.P_Fix_Cd.Equals(pFixCd))
                    {
                        lBpOthrs.Add(lBpOthr);
                    }
                }
                return lBpOthrs;
            }
        }

        public void SortByPfixcdSubCtr()
        {
            this.Sort(SortByPfixcdSubCtr);
        }

        /// <summary>
        /// Orders rows by P_Fix_Cd using the culture-aware CompareTo, then by SCtr. List.Sort is
        /// not stable, so rows equal on both values may change order.
        /// </summary>
        private int SortByPfixcdSubCtr(Anx_BP_Othr lFirst, Anx_BP_Othr lSecond)
        {
            int lCompared = lFirst.P_Fix_Cd.CompareTo(lSecond.P_Fix_Cd);
            if (lCompared == 0)
            {
                lCompared = lFirst.SCtr.CompareTo(lSecond.SCtr);
            }
            return lCompared;
        }
    }
}
