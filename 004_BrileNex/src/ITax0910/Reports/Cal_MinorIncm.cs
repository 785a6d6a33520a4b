/*
 * Collects the incomes of minor children whose P_Fix_Cd matches any of a given set of codes, and
 * spreads the children's total exemption over those amounts. The constructor runs Wrkg_MnrIncm,
 * which fills running totals and three parallel lists (label, amount, code) in child order and,
 * within each child, in counter order. Wrkg_Tot2Save and Wrkg_Tot2SaveSt then return the per-item
 * or per-child amounts that remain after the exemption is taken.
 */
namespace BrileNex.ITax0910.Reports
{
    using System;
    using System.Collections.Generic;
    using BrileNex.Apps0910.Library;
    using BrileNex.ITax0910.Data;
    using BrileNex.ITax0910.Library;

    internal class Cal_MinorIncm
    {
        #region Fields

        private MinorInfo mInfo = null;

        /// <summary>
        /// Codes to match; if a code appears twice here, each matching income row is counted twice.
        /// </summary>
        private string[] asPFixCd = new string[] { };

        /// <summary>
        /// Set true only when at least one child exists and the matched incomes or exemptions total
        /// non-zero.
        /// </summary>
        public bool bHasData;

        public int iMnrCount;
        public double dMnrIncm, dMnrXmptn, dMnrFnl;
        /// <summary>
        /// One entry per child (name, relation, PAN), added even when none of that child's incomes
        /// match.
        /// </summary>
        public List<string[]> alMnr_Details = new List<string[]>();
        /// <summary>
        /// alMnr_Itms, alMnr_Amt and alMnr_pFxCds stay the same length and share one index per
        /// matched row.
        /// </summary>
        public List<string> alMnr_Itms = new List<string>();
        public List<double> alMnr_Amt = new List<double>();
        public List<string> alMnr_pFxCds = new List<string>();

        #endregion

        #region Constructors

        public Cal_MinorIncm(MinorInfo pInfo, params string[] asFixCd)
        {
            mInfo = pInfo;
            asPFixCd = asFixCd;
            bHasData = false;
            iMnrCount = 0;
            dMnrIncm = 0;
            dMnrXmptn = 0;
            dMnrFnl = 0;
            Wrkg_MnrIncm();
        }

        #endregion

        #region Methods

        private void Wrkg_MnrIncm()
        {
            string sItm = string.Empty;
            if (mInfo.Children.Length > 0)
            {
                double dAmt1, dAmt2;
                string sName;
                foreach (MinorChild child in mInfo.Children)
                {
                    sName = child.Name;
                    alMnr_Details.Add(new string[] {sName, child.mRelation, child.mPAN});
                    MiscPrmCollection incmColl = new MiscPrmCollection(child.Incomes);
                    // Sorting by counter fixes the order of the list entries, and that order
                    // decides which items absorb the exemption first.
                    incmColl.SortByCounter();
                    foreach (Anx_Misc_Prm row in incmColl)
                    {
                        foreach (string sPFixCd in asPFixCd)
                        {
                            if (row.P_Fix_Cd.Equals(sPFixCd))
                            {
                                sItm = sName + ": " + row.M_Desc;
                                dAmt1 = row.M_Amt1;
                                dAmt2 = row.M_Amt2;
                                dMnrIncm += dAmt1;
                                dMnrXmptn += dAmt2;
                                // dMnrFnl is netted row by row, so it always equals dMnrIncm minus
                                // dMnrXmptn.
                                dMnrFnl += (dAmt1 - dAmt2);

                                alMnr_Itms.Add(sItm);
                                alMnr_Amt.Add(dAmt1);
                                alMnr_pFxCds.Add(sPFixCd);
                            }
                        }
                    }
                }
                bHasData = (dMnrIncm != 0 || dMnrXmptn != 0) ? true : false;
            }
        }

        /// <summary>
        /// Takes pMnr's total exemption greedily from pMnr's items in list order: amounts 1500 and
        /// 800 with an exemption of 2000 give 0 and 300. An exemption of zero or less leaves the
        /// amounts unchanged.
        /// </summary>
        public double[] Wrkg_Tot2Save(Cal_MinorIncm pMnr)
        {
            double[] t = new double[pMnr.alMnr_Amt.Count];
            double tmp;
            for (int i = 0; i < pMnr.alMnr_Amt.Count; i++)
            {
                t[i] += pMnr.alMnr_Amt[i];
            }

            //Now if Minors have Exempted Income.
            if (pMnr.dMnrXmptn > 0)
            {
                double tXmptn = pMnr.dMnrXmptn;
                for (int i = 0; i < t.Length; i++)
                {
                    if (tXmptn > 0)
                    {
                        //If first Minor Has enough to deduct the tXmptn.
                        tmp = Math.Min(t[i], tXmptn);
                        t[i] -= tmp;
                        tXmptn -= tmp;
                    }
                }
            }

            return t;
        }

        /// <summary>
        /// ST Gain Minors.
        /// </summary>
        public double[] Wrkg_Tot2SaveSt(Cal_MinorIncm pMnr)
        {
            // Holds one slot per child of this instance in child order, since lp advances once per
            // child; any slots beyond the child count stay zero.
            double[] t = new double[Math.Max(pMnr.alMnr_Amt.Count, mInfo.Children.Length)];
            int lp = 0;
            MiscPrmCollection incmColl;
            double tGn;
            foreach (MinorChild child in mInfo.Children)
            {
                incmColl = new MiscPrmCollection(child.Incomes);
                incmColl.SortByCounter();
                foreach (Anx_Misc_Prm row in incmColl)
                {
                    tGn = 0;
                    foreach (string sPFixCd in asPFixCd)
                    {
                        // A row counts toward the child's gain only when its code is in asPFixCd
                        // and is "071_STG" or "071_STG10".
                        if (row.P_Fix_Cd.Equals(sPFixCd) && (sPFixCd == "071_STG" || sPFixCd == "071_STG10"))
                        {
                            tGn += row.M_Amt1;
                        }
                    }
                    t[lp] += tGn;
                }
                lp++;
            }

            //Deduct Exemptions from St-Gain.
            double tXmptn = pMnr.dMnrXmptn;
            double tmp;
            // Uses the same greedy deduction as Wrkg_Tot2Save, applied to per-child gains: gains
            // of 1000 and 3000 with an exemption of 1500 give 0 and 2500.
            for (int i = 0; i < t.Length; i++)
            {
                if (tXmptn > 0)
                {
                    //If first Minor Has enough to deduct the tXmptn.
                    tmp = Math.Min(t[i], tXmptn);
                    t[i] -= tmp;
                    tXmptn -= tmp;
                }
            }
            return t;
        }

        #endregion
    }
}
