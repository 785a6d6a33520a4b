/*
 * A list of Anx_BP_Othr that adds filtering by parameter code through a string indexer, plus an
 * in-place sort by code and then SCtr.
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Data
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
        /// This builds a new collection holding the same item references, in their existing order,
        /// for every item whose code equals pFixCd. An item with a null P_Fix_Cd throws.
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
        /// Codes are compared with string CompareTo, which is culture-sensitive, and SCtr breaks
        /// ties. Example: (A,2), (A,1), (B,0) sorts to (A,1), (A,2), (B,0).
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
