/*
 * Builds an eight-slot schedule from the Dcs rows of one Anx_BP_Mn, and does all of it during
 * construction. The constructor allocates the arrays and zeroes the totals. Wrkg_Dcs then walks
 * the rows once and sends each row, by its P_Fix_Cd, to a worker that fills one fixed slot and
 * adds to the shared totals. Each code has a fixed slot: 0 for "0303_35A", 1 for "0303_35AB", 2
 * for "0303_35D", 3 for "0303_35DDA", 6 for "0303_40b" and 7 for "0303_Int2P". Rates come from the
 * ParamSlab dictionary passed in, so every key a worker reads must be present in it.
 */
namespace BrileNex.ITax0910.Reports
{
    using System;
    using System.Collections.Generic;
    using abstraction.reporting;
    using BrileNex.Apps0910.Library;
    using BrileNex.Apps0910.Reports;
    using BrileNex.ITax0910.Data;
    using BrileNex.ITax0910.Library;

    #region ::   Utility Classes   ::

    internal class Bp_Dcs
    {
        #region Fields

        /// <summary>
        /// Sum of O_Amt1 over every row except "0303_40b" rows, including rows whose code no case
        /// matches.
        /// </summary>
        public double dDcsAddTot;
        /// <summary>
        /// Sum of the computed allowable amounts from the three workers; "0303_40b" rows and
        /// unmatched codes add nothing here.
        /// </summary>
        public double dDcsDedTot;
        /// <summary>
        /// These sum every "0303_40b" row, while slot 6 of the arrays shows only the last such row.
        /// </summary>
        public double dDcs40b, dDcs40bPd;
        /// <summary>
        /// Parallel eight-slot arrays in which one index holds the code, headings and amounts of
        /// one schedule line; no code here writes slots 4 and 5, so they stay as empty strings and
        /// zero.
        /// </summary>
        public string[] asFixCd, asHd_Actl, asHd_Cal1, asHd_Cal2, asHd_Cal3;
        public double[] adAmt_Actl, adAmt_Cal, adAmt_CapEmplyd, adAmt_Dr2PL;
        public double dCal2_AmoPrlExp;
        public double dAmt2Amrts, dAmtAmrts_Lwr;

        private Anx_BP_Mn drM = null;
        private Anx_BP_Othr[] dvO = null;
        private Dictionary<string, ParamSlab> htPSlabs = new Dictionary<string, ParamSlab>();

        #endregion Fields

        #region Constructors

        public Bp_Dcs(Anx_BP_Mn pBpMn, Dictionary<string, ParamSlab> pSlabs)
        {
            drM = pBpMn;
            dvO = pBpMn.Dcs;
            htPSlabs = pSlabs;
            asFixCd = new string[] { "", "", "", "", "", "", "", "" };
            asHd_Actl = new string[] { "", "", "", "", "", "", "", "" };
            asHd_Cal1 = new string[] { "", "", "", "", "", "", "", "" };
            asHd_Cal2 = new string[] { "", "", "", "", "", "", "", "" };
            asHd_Cal3 = new string[] { "", "", "", "", "", "", "", "" };
            adAmt_Actl = new double[8];
            adAmt_Cal = new double[8];
            adAmt_CapEmplyd = new double[8];
            adAmt_Dr2PL = new double[8];
            dDcsAddTot = 0;
            dDcsDedTot = 0;
            dDcs40b = 0;
            dDcs40bPd = 0;
            dCal2_AmoPrlExp = 0;

            dAmt2Amrts = 0;
            dAmtAmrts_Lwr = 0;

            // Must run last, because the workers write into the arrays and totals set above, and
            // callers read the public fields as soon as the constructor returns.
            Wrkg_Dcs();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Calculates for 35Ac, Ab, Add.
        /// </summary>
        private void Wrkg_Dcs()
        {
            string pFxCd;
            foreach (Anx_BP_Othr drO in dvO)
            {
                pFxCd = drO.P_Fix_Cd;
                // Rows that share a code overwrite the same slot, so only the last one is shown,
                // but every row still adds to the totals.
                switch (pFxCd)
                {
                    case "0303_35A":
                    case "0303_35AB":
                    case "0303_35DDA":
                        Wrkg_CrKhVrs(drO);
                        break;

                    case "0303_35D":
                        Wrkg_AmoPrlExp(drO);
                        break;

                    case "0303_Int2P":
                        Wrkg_Int2Prtnr(drO);
                        break;

                    case "0303_40b":
                        asHd_Actl[6] = drO.O_Desc;
                        adAmt_Actl[6] = drO.O_Amt1;
                        adAmt_CapEmplyd[6] = drO.O_Amt2;
                        asFixCd[6] = drO.P_Fix_Cd;
                        dDcs40b += drO.O_Amt1;
                        dDcs40bPd += drO.O_Amt2;
                        break;

                    default:
                        dDcsAddTot += drO.O_Amt1;
                        break;
                }
            }
        }

        /// <summary>
        /// Wrkg for 35Ac.
        /// </summary>
        private void Wrkg_CrKhVrs(Anx_BP_Othr drO)
        {
            int iPos = 0;
            double dParam, dExpns = 0;
            string sHelp = "";

            // "0303_35DDA" divides its O_Amt1; the other two codes divide O_Amt2, and that base is
            // also stored as the slot's capital-employed figure.
            dExpns = (drO.P_Fix_Cd == "0303_35DDA") ? drO.O_Amt1 : drO.O_Amt2;

            if (drO.P_Fix_Cd == "0303_35A")
            {
                iPos = 0;
                sHelp = "BpDcs_35A";
            }
            else if (drO.P_Fix_Cd == "0303_35AB")
            {
                iPos = 1;
                // O_Amt3 works as a selector: exactly 3 picks the "BpDcs_35AB1" slab, and any
                // other value picks "BpDcs_35AB2".
                sHelp = (drO.O_Amt3 == 3) ? "BpDcs_35AB1" : "BpDcs_35AB2";
            }
            else if (drO.P_Fix_Cd == "0303_35DDA")
            {
                iPos = 3;
                sHelp = "BpDcs_35DDA";
            }

            asFixCd[iPos] = drO.P_Fix_Cd;
            // The Dictionary indexer throws KeyNotFoundException when the slab key is absent, and
            // the exception escapes the constructor.
            dParam = htPSlabs[sHelp].DblValue;
            adAmt_Actl[iPos] = drO.O_Amt1;
            asHd_Actl[iPos] = drO.O_Desc;
            asHd_Cal1[iPos] = "1/" + dParam + " of the Amount";
            // The base is divided by the slab value: a base of 50000 with a slab of 5 gives 10000
            // and the heading "1/5 of the Amount".
            adAmt_Cal[iPos] = FormatHelper.Rounding((dExpns / dParam), 0);
            adAmt_CapEmplyd[iPos] = dExpns;
            dDcsAddTot += adAmt_Actl[iPos];
            dDcsDedTot += (adAmt_Cal[iPos]);
        }

        /// <summary>
        /// Wrkg for 35D.
        /// </summary>
        private void Wrkg_AmoPrlExp(Anx_BP_Othr drO)
        {
            int iPos = 2;
            double dPercent, dCal2Amt;

            #region ::   Setup Fetching   ::

            double dParam1 = htPSlabs["BpDcs_35D1"].DblValue;
            double dParam2 = htPSlabs["BpDcs_35D2"].DblValue;
            double dParam3 = htPSlabs["BpDcs_35D3"].DblValue;
            double dParam4 = htPSlabs["BpDcs_35D4"].DblValue;

            #endregion ::   Setup Fetching   ::

            // O_Amt2 works as a selector: exactly 2 picks the "BpDcs_35D1" percentage, and any
            // other value picks "BpDcs_35D2".
            dPercent = (drO.O_Amt2 == 2) ? dParam1 : dParam2;

            adAmt_Actl[iPos] = drO.O_Amt1;
            adAmt_CapEmplyd[iPos] = drO.O_Amt3;
            asHd_Actl[iPos] = drO.O_Desc;
            adAmt_Dr2PL[iPos] = drO.O_Amt4;
            // Percentage of capital employed (O_Amt3): 5 percent of 1000000 gives 50000.
            adAmt_Cal[iPos] = FormatHelper.Rounding(dPercent * adAmt_CapEmplyd[iPos] / 100, 0);
            asHd_Cal1[iPos] = dPercent + "% of Capital Employed";
            asHd_Cal2[iPos] = "Lower of " + dPercent + "% & Eligible Expenses";

            // The lower of actual and computed amounts is deducted: an actual of 60000 against a
            // computed 50000 adds 50000 to dDcsDedTot, while the full 60000 goes to dDcsAddTot.
            dAmtAmrts_Lwr = Math.Min(adAmt_Actl[iPos], adAmt_Cal[iPos]);
            dCal2Amt = FormatHelper.Rounding(dAmtAmrts_Lwr, 0);
            dAmt2Amrts = drO.O_Amt1;
            dCal2_AmoPrlExp = dCal2Amt;

            asFixCd[iPos] = drO.P_Fix_Cd;
            dDcsAddTot += adAmt_Actl[iPos];
            dDcsDedTot += dCal2Amt;
        }

        /// <summary>
        /// Wrkg for Interest to Partners.
        /// </summary>
        private void Wrkg_Int2Prtnr(Anx_BP_Othr drO)
        {
            int iPos = 7;
            double dParam1 = htPSlabs["BpDcs_I2P"].DblValue;

            adAmt_Actl[iPos] = drO.O_Amt1;
            double dAmt1 = drO.O_Amt1;
            double dAmt2 = drO.O_Amt2;
            double dInt2Prtnrs;
            adAmt_CapEmplyd[iPos] = 0;
            asHd_Actl[iPos] = drO.O_Desc;
            // O_Amt1 is scaled by the slab over O_Amt2 and then capped at O_Amt1: 90000 with a
            // slab of 12 and an O_Amt2 of 18 gives 60000, which is below 90000, so 60000 is
            // deducted.
            dInt2Prtnrs = FormatHelper.Rounding((
                (dAmt1 * dParam1) / dAmt2), 0);
            adAmt_Cal[iPos] = Math.Min(dInt2Prtnrs, dAmt1);
            asFixCd[iPos] = drO.P_Fix_Cd;
            dDcsAddTot += adAmt_Actl[iPos];
            dDcsDedTot += adAmt_Cal[iPos];
        }

        #endregion Methods
    }

    #endregion ::   Utility Classes   ::
}
