/*
 * Computes one running income figure for each business in a BpInfo and adds those figures into a
 * grand total. Each figure starts from a consolidated-profit row, and rows picked by fixed code
 * from the business's arrays are then added to or subtracted from it. Three lookup helpers select
 * rows: the first match for one code, the first match for each code in a list, or every match for
 * one code. A summing helper totals the selected rows. The constructor runs the whole calculation,
 * so the public result fields are final once construction returns.
 */
using System;
using System.Collections.Generic;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
    /// <summary>
    /// Each instance serves a single calculation, because the result fields are only filled by the
    /// DoWorking call in the constructor.
    /// </summary>
    internal class Bp_Calculations
    {
        /// <summary>
        /// The three doubles are totals for all businesses and are applied only while the first
        /// business is processed.
        /// </summary>
        public Bp_Calculations(BpInfo pBpInfo, double pDprOfAnx, double pDcsAddTot, double pDcsDedTot)
        {
            // The result fields are reset before DoWorking, because DoWorking adds into dTot40b
            // and dBpCalcltdTot rather than assigning them.
            AnyData4Comprsn = false;
            dTot40b = 0;
            dBpCalcltdTot = 0;
            mBpIfo = pBpInfo;
            mDprOfAnx = pDprOfAnx;
            mDcsAddTot = pDcsAddTot;
            mDcsDedTot = pDcsDedTot;
            // This call must stay after the field assignments, because DoWorking reads mBpIfo and
            // the three totals.
            DoWorking();
        }
        /// <summary>
        /// Set true when at least one business has rows in Data44 or Data44AE; otherwise it stays
        /// false.
        /// </summary>
        public bool AnyData4Comprsn;
        /// <summary>
        /// Returns a sign-free sum, and the caller decides whether to add or subtract it. For
        /// example, a row with O_Amt1 30 plus a "0320..." row with O_Amt1 10 and O_Amt2 25 gives 30
        /// + 15 = 45. An empty array returns 0.
        /// </summary>
        double Modu_AddLess(Anx_BP_Othr[] pBpOthrs, string sA_L, double dCurRs)
        {
            double pBpCalcltd = 0;
            foreach (Anx_BP_Othr pr in pBpOthrs)
            {
                double jh;
                // Rows whose code starts with "0320" count the difference of their two amounts;
                // every other row counts only O_Amt1.
                if (pr.P_Fix_Cd.StartsWith("0320"))
                {
                    jh = pr.O_Amt2 - pr.O_Amt1;
                }
                else
                {
                    jh = pr.O_Amt1;
                }
                pBpCalcltd += jh;
            }
            return pBpCalcltd;
        }
        /// <summary>
        /// Matches the code exactly and returns the first hit. With no match it returns null, or a
        /// new empty row when pNewRow is true.
        /// </summary>
        Anx_BP_Othr GiveRowOthr(Anx_BP_Othr[] pOthrs, string pFxCd, bool pNewRow)
        {
            Anx_BP_Othr ReRow = null;
            foreach (Anx_BP_Othr pr in pOthrs)
            {
                if (pr.P_Fix_Cd == pFxCd)
                {
                    ReRow = pr;
                    break;
                }
            }
            // A new row is created only when the caller asks for it, so callers that pass false
            // must check for null.
            if (ReRow == null && pNewRow)
            {
                ReRow = new Anx_BP_Othr();
            }
            return ReRow;
        }
        /// <summary>
        /// Keeps the order of pFxCds, takes only the first row for each code and skips codes that
        /// are absent. The result can be empty, but it is never null.
        /// </summary>
        Anx_BP_Othr[] GiveRowsOthr(Anx_BP_Othr[] pOthrs, string[] pFxCds)
        {
            List<Anx_BP_Othr> ReRow = new List<Anx_BP_Othr>();
            for (int u = 0; u < pFxCds.Length; u++)
            {
                Anx_BP_Othr pr = GiveRowOthr(pOthrs, pFxCds[u], false);
                if (pr != null)
                {
                    ReRow.Add(pr);
                }
            }
            return ReRow.ToArray();
        }
        /// <summary>
        /// Unlike GiveRowsOthr, this keeps every row that has the code, in the array's own order.
        /// </summary>
        Anx_BP_Othr[] GetRows4PFxCd(Anx_BP_Othr[] pOthrs, string pFxCd)
        {
            List<Anx_BP_Othr> ReRow = new List<Anx_BP_Othr>();
            foreach (Anx_BP_Othr pr in pOthrs)
            {
                if (pr.P_Fix_Cd == pFxCd)
                {
                    ReRow.Add(pr);
                }
            }
            return ReRow.ToArray();
        }
        /// <summary>
        /// Subtracted once, inside the first business's pass.
        /// </summary>
        public double mDprOfAnx;
        public double mDcsAddTot;
        public double mDcsDedTot;
        /// <summary>
        /// Source of the business array; set in the constructor before DoWorking runs.
        /// </summary>
        BpInfo mBpIfo = null;
        /// <summary>
        /// Sum of O_Amt1 over every "0321_40Isbc" row in every business's OthrInfo, including
        /// duplicate rows.
        /// </summary>
        public double dTot40b;
        /// <summary>
        /// Sum of each business's final running figure.
        /// </summary>
        public double dBpCalcltdTot;
        /// <summary>
        /// Walks the businesses in array order, and u == 0 marks the pass that also applies the
        /// three totals. In each pass, ed is the running figure and dBpCalcltd is the amount of the
        /// current step.
        /// </summary>
        void DoWorking()
        {
            Anx_BP_Mn[] pBps = mBpIfo.BpsMn;
            double ed = 0;
            double dBpCalcltd = 0;
            for (int u = 0; u < pBps.Length; u++)//select the Business
            {
                Anx_BP_Mn pBp = pBps[u];
                // Passing true means a missing consolidated row yields an empty row instead of
                // null, so the next line can read it safely.
                Anx_BP_Othr pRowA1 = GiveRowOthr(pBp.PlIncluded, "0301_NetCnsldtd", true);
                Anx_BP_Othr pRowA1_s1 = GiveRowOthr(pBp.PlIncluded, "0301_SpecI", false);
                // The figure is re-initialised for each business. For example, a consolidated 1000
                // less a special-income row of 200 gives 800, and Ics rows summing 50 then leave
                // 750.
                ed = pRowA1.O_Amt1;
                if (pRowA1_s1 != null)
                {
                    ed -= pRowA1_s1.O_Amt1;
                }
                // The Ics rows are all subtracted as one group.
                dBpCalcltd = Modu_AddLess(pBp.Ics, "L", ed);//c)
                ed -= dBpCalcltd;
                Anx_BP_Othr[] pRows;
                {
                    // Only the first row for each listed code is used; this group is subtracted.
                    pRows = GiveRowsOthr(pBp.PlIncluded, new string[]{
                    "0301_44AD",
                    "0301_44AE",
                    "0301_44AF",
                    "0301_44B",
                    "0301_44BB",
                    "0301_44BBA",
                    "0301_44BBB",
                    "0301_44D",
                    "0301_44DA",
                    "0301_XIIG",//d)
                    "0301_1st"//e)
                });
                }
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "L", ed);
                    ed -= dBpCalcltd;
                }
                {
                    pRows = GiveRowsOthr(pBp.PlIncluded, new string[]{
                    "0301_XmptAgriI",//f)
                    "0301_XmptFirmIncm",//h)
                    "0301_XmptAopBoi",//a)i)
                    "0301_XmptOthrIncm"//j)
                });
                }
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "L", ed);
                    ed -= dBpCalcltd;
                }
                // Every "0319_Ecs" row is added, not just the first one.
                pRows = GetRows4PFxCd(pBp.AllblDisa, "0319_Ecs");//b)I
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                    ed += dBpCalcltd;
                }
                pRows = GetRows4PFxCd(pBp.AllblDisa, "0319_ExpXmpt");//b)II
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                    ed += dBpCalcltd;
                }
                // A missing depreciation row adds 0.
                Anx_BP_Othr pRow = GiveRowOthr(pBp.PlIncluded, "0301_Dprctn", false);
                dBpCalcltd = pRow != null ? pRow.O_Amt1 : 0;
                ed += dBpCalcltd;
                // mDprOfAnx, mDcsAddTot and mDcsDedTot are single totals, so they are applied
                // with the first business only.
                if (u == 0) ed -= mDprOfAnx;
                // All "0319_Dpr32_1i" rows are subtracted after the depreciation adjustment.
                pRows = GetRows4PFxCd(pBp.AllblDisa, "0319_Dpr32_1i");
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "L", ed);
                    ed -= dBpCalcltd;
                }
                {
                    // The first row for each listed code is added back to the figure.
                    pRows = GiveRowsOthr(pBp.OthrInfo, new string[]{
                    "0321_36InsDmg",//Anx_BP_Othr
                    "0321_36InsHlth",//Anx_BP_Othr
                    "0321_36EyBonus",//Anx_BP_Othr
                    "0321_36IntBc",//Anx_BP_Othr
                    "0321_36ZeroCb",//Anx_BP_Othr
                    "0321_36Rpf",//Anx_BP_Othr
                    "0321_36Asf",//Anx_BP_Othr
                    "0321_36Gratty",//Anx_BP_Othr
                    "0321_36OthrF",//Anx_BP_Othr
                    "0321_36BdDebt",//Anx_BP_Othr
                    "0321_36ProvBdd",//Anx_BP_Othr
                    "0321_36SpclRsrv",//Anx_BP_Othr
                    "0321_36FlyPlng",//Anx_BP_Othr
                    "0321_36Esi",//Anx_BP_Othr
                    "0321_36OthrDa"//Anx_BP_Othr
                });
                }
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                    ed += dBpCalcltd;
                }
                {
                    pRows = GiveRowsOthr(pBp.OthrInfo, new string[]{
                    "0321_37Prsnl",
                    "0321_37Advtsmt",
                    "0321_37FineL",
                    "0321_37FineOthr",
                    "0321_37Offns",
                    "0321_37Contgnt",
                    "0321_37NotTI",
                    "0321_37OthrNa"
                });
                }
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                    ed += dBpCalcltd;
                }
                // This loop counts every "0321_40Isbc" row into dTot40b. The group below adds only
                // the first such row to the figure, so the two can differ when the code repeats.
                foreach (Anx_BP_Othr pr in pBp.OthrInfo)
                {
                    if (pr.P_Fix_Cd == "0321_40Isbc")
                    {
                        dTot40b += pr.O_Amt1;
                    }
                }
                {
                    // The first row for each listed code is added.
                    pRows = GiveRowsOthr(pBp.OthrInfo, new string[]{
                    "0321_40ProvChap",
                    "0321_40Stt",
                    "0321_40Fbt",
                    "0321_40OnProfit",
                    "0321_40Wtx",
                    "0321_40Isbc",
                    "0321_40OthrDa"
                });
                }
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                    ed += dBpCalcltd;
                }
                {
                    pRows = GiveRowsOthr(pBp.OthrInfo, new string[]{
                    "0321_40aPersn",
                    "0321_40aXcs20K",
                    "0321_40aGraty",
                    "0321_40aAopBoi",
                    "0321_40aOthrDa"
                });
                }
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                    ed += dBpCalcltd;
                }
                {
                    pRows = GiveRowsOthr(pBp.OthrInfo, new string[]{
                    "0321_43bDrTdcf",
                    "0321_43bDrPfSf",
                    "0321_43bDrBonus",
                    "0321_43bDrLoanInt",
                    "0321_43bDrIntBank",
                    "0321_43bDrLvEncsh"
                });
                }
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                    ed += dBpCalcltd;
                }
                pRows = GetRows4PFxCd(pBp.AllblDisa, "0319_23MsMed");
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                    ed += dBpCalcltd;
                }
                // A missing "0317_41" row adds 0.
                pRow = GiveRowOthr(pBp.DmdIncm, "0317_41", false);
                dBpCalcltd = pRow != null ? pRow.O_Amt1 : 0;
                ed += dBpCalcltd;
                {
                    pRows = GiveRowsOthr(pBp.DmdIncm, new string[]{
                    "0317_33AB",
                    "0317_33ABA",
                    "0317_35ABB",
                    "0317_72A",
                    "0317_80HHD",
                    "0317_80IA"
                });
                }
                // No length check is needed here, because an empty selection sums to 0.
                dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                ed += dBpCalcltd;
                pRows = GetRows4PFxCd(pBp.AllblDisa, "0319_28_44DA");
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                    ed += dBpCalcltd;
                }
                // The two totals are added and subtracted once, in the first business's pass.
                if (u == 0)
                {
                    ed += mDcsAddTot;
                    ed -= mDcsDedTot;
                }
                pRows = GetRows4PFxCd(pBp.AllblDisa, "0319_NonPL_Ie");
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                    ed += dBpCalcltd;
                }
                pRows = GetRows4PFxCd(pBp.AllblDisa, "0319_Ded32_1iii");
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "L", ed);
                    ed -= dBpCalcltd;
                }
                // All rows of Dedn35 are subtracted, whatever their codes; rows with a "0320" code
                // count their amount difference.
                if (pBp.Dedn35.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pBp.Dedn35, "L", ed);
                    ed -= dBpCalcltd;
                }
                // The "0321_40PrvsYr" amount is subtracted, and 0 is used when the row is absent.
                pRow = GiveRowOthr(pBp.OthrInfo, "0321_40PrvsYr", false);
                dBpCalcltd = pRow != null ? pRow.O_Amt1 : 0;
                ed -= dBpCalcltd;
                {
                    pRows = GiveRowsOthr(pBp.OthrInfo, new string[]{
                    "0321_43bTdcf",
                    "0321_43bPfSf",
                    "0321_43bBonus",
                    "0321_43bLoanInt",
                    "0321_43bIntBank",
                    "0321_43bLvEncsh"
                });
                }
                dBpCalcltd = Modu_AddLess(pRows, "L", ed);
                ed -= dBpCalcltd;
                // This row is used directly, so its subtracted amount is O_Amt1 minus O_Amt2
                // whatever its code, and only the first match counts.
                pRow = GiveRowOthr(pBp.AllblDisa, "0319_Ded_35AC", false);
                if (pRow != null)
                {
                    dBpCalcltd = pRow.O_Amt1 - pRow.O_Amt2;
                    ed -= dBpCalcltd;
                }
                pRows = GetRows4PFxCd(pBp.AllblDisa, "0319_DedOthr");
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "L", ed);
                    ed -= dBpCalcltd;
                }
                if (pBp.Gain44.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pBp.Gain44, "A", ed);
                    ed += dBpCalcltd;
                }
                // The five codes are gathered into one list, with every row for each code, and
                // subtracted as a single step.
                var vRows = new List<Anx_BP_Othr>();
                vRows.AddRange(GetRows4PFxCd(pBp.AllblDisa, "0319_Ded_10aStp"));
                vRows.AddRange(GetRows4PFxCd(pBp.AllblDisa, "0319_Ded_10aEhtp"));
                vRows.AddRange(GetRows4PFxCd(pBp.AllblDisa, "0319_Ded_10aFtz"));
                vRows.AddRange(GetRows4PFxCd(pBp.AllblDisa, "0319_Ded_10aEpz"));
                vRows.AddRange(GetRows4PFxCd(pBp.AllblDisa, "0319_Ded_10aSez"));
                pRows = vRows.ToArray();
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "L", ed);
                    ed -= dBpCalcltd;
                }
                pRows = GetRows4PFxCd(pBp.AllblDisa, "0319_Ded_10aa");
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "L", ed);
                    ed -= dBpCalcltd;
                }
                pRows = GetRows4PFxCd(pBp.AllblDisa, "0319_Ded_10b");
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "L", ed);
                    ed -= dBpCalcltd;
                }
                pRows = GetRows4PFxCd(pBp.AllblDisa, "0319_Ded_10ba");
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "L", ed);
                    ed -= dBpCalcltd;
                }
                {
                    // The first row for each listed code is added last, before the figure is
                    // banked.
                    pRows = GiveRowsOthr(pBp.PlIncluded, new string[]{
                    "0301_PlR7A",
                    "0301_PlR7B",
                    "0301_PlR7C"
                });
                }
                if (pRows.Length > 0)
                {
                    dBpCalcltd = Modu_AddLess(pRows, "A", ed);
                    ed += dBpCalcltd;
                }
                // Only the figure after all steps is added to the total. For example, business
                // figures of 750 and -100 give a total of 650.
                this.dBpCalcltdTot += ed;
                // The flag is only ever set to true, so once any business qualifies it stays true.
                if (pBp.Data44.Length > 0 || pBp.Data44AE.Length > 0)
                {
                    AnyData4Comprsn = true;
                }
            }
        }
    }
}
