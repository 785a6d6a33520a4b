/*
 * Builds the Business & Profession annexure of an income-tax report. For each business entry it
 * prints a running computation that starts from the profit as per the P&L account, applies a fixed
 * series of additions and deductions, and then compares the result with presumptive-income and
 * book-profit workings. The constructor loads slab parameters and previously stored final values,
 * and DefineLogic drives the header, title, content and notes. constructContent runs DprctnBlock
 * first; that step leaves each entry's tax depreciation in htCurrWrkgDtls, where the main loop
 * later finds and subtracts it. Every helper appends rows to the shared iTbl and leaves its last
 * row in rr, and callers then retag that row's TotalCell. The amounts the helpers return feed the
 * running figure and the grand totals, which collect in mDic2Save and are saved as final values at
 * the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using log4net;

using abstraction.reporting;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports
{
    /// <summary>
    /// Uses inherited members mDicParamSlabs, mRetrievedFinalValues, report and the table helpers.
    /// The fields below are set or accumulated during a single constructContent pass and are never
    /// reset, so running the content twice on one instance would add onto the earlier totals.
    /// </summary>
    internal class RepBp : iTaxRLogic
    {
        private static ILog sLogger = LogManager.GetLogger(typeof(RepBp));

        /// <summary>
        /// Options given to the constructor. They supply the business entries (Info), minor income
        /// (MinorInfo), assessee status and header data (ClyOffInfo), and stored final values
        /// (FnlVals).
        /// </summary>
        private RoBp mRepOptions = null;

        /// <summary>
        /// Main computation table; all running-figure rows go here.
        /// </summary>
        iTable iTbl;
        /// <summary>
        /// Staging table. Modu_Dcs writes the allowed-deduction workings into it, and DednOfDcs
        /// copies those rows into iTbl under the "Less : Allowed" heading, then swaps in a fresh
        /// hidden table.
        /// </summary>
        iTable iTblX;
        /// <summary>
        /// Last row added by any method. Callers often change rr[4].TotalCell after a helper
        /// returns, so the last row written decides how a block's closing figure is styled.
        /// </summary>
        private iRow rr;
        /// <summary>
        /// Reusable buffer of cell texts for the next AddRowToTable call; it always holds five
        /// entries for the computation tables.
        /// </summary>
        private string[] rValues;

        /// <summary>
        /// Widths of the five columns shared by iTbl, iTblX and the 40(b) scratch table. Column 3
        /// holds item amounts and subtotals; column 4 holds the running figure.
        /// </summary>
        private int[] iKSz = { 2, 0, 10, 12, 14 };

        /// <summary>
        /// Alignment for those five columns: text on the left in columns 0 and 1, amounts on the
        /// right in columns 2 to 4.
        /// </summary>
        RHAlignment[] lrc = { RHAlignment.LEFT, RHAlignment.LEFT, RHAlignment.RIGHT, RHAlignment.RIGHT, RHAlignment.RIGHT };

        /// <summary>
        /// Every key written here is passed to SaveAsFinalValue at the end of constructContent.
        /// Most keys are simply overwritten, but Save_DprBlocks adds onto existing keys so that
        /// block totals sum across entries.
        /// </summary>
        public Dictionary<string, double> mDic2Save = new Dictionary<string, double>();
        /// <summary>
        /// Working values shared between methods, keyed by string. "DPRCTN_"+Co_Ctr holds a double
        /// from DprctnBlock, and "BP_INT2PRTNR_"+Co_Ctr holds a double from Modu_Dcs.
        /// "COMPARED_Int2Prtnr" holds a bool set by Get_Higher, and Get_Higher also reads
        /// "BP_PI_SECTN"+Co_Ctr. The cast used on a read must match the key.
        /// </summary>
        internal Hashtable htCurrWrkgDtls;

        /// <summary>
        /// Depreciation totals per category, indexed by position 3 of the block definition rows in
        /// DprctnBlock. Save_DprBlocks fills them, and they are saved as DprTot_Bldg to DprTot_Shp.
        /// </summary>
        double[] dDprBlkTot = new double[5];
        /// <summary>
        /// Same categories as dDprBlkTot, but this one sums each block's gain/loss figure; it is
        /// saved as the DprTotGL_ keys.
        /// </summary>
        double[] dDprBlkTot_GL = new double[5];

        /// <summary>
        /// Sum of the allowed interest to partners that Modu_Dcs finds across all entries. It is
        /// subtracted from the final figure only when Get_Higher has set "COMPARED_Int2Prtnr".
        /// </summary>
        double dTotInt2Prtnr = 0;

        /// <summary>
        /// These two are assigned, not added, from the Bp_Dcs built in the 40(b) block, so they
        /// keep the figures of the last entry that reached that block. Modu_SBR reads
        /// dTotSalBonsRemDedn directly; when it is nonzero, the allowable salary is capped at that
        /// amount.
        /// </summary>
        double dTotSalBonsRem = 0;
        double dTotSalBonsRemDedn = 0;

        /// <summary>
        /// Letter counter for the staged rows in iTblX. Being a field, it continues across Modu_Dcs
        /// calls and entries, unlike that method's local iLtr.
        /// </summary>
        private int iSrlDcsInIcs = 0;
        /// <summary>
        /// Book-profit grand totals accumulated by Modu_MAT across entries, saved as BpTotBukP,
        /// BpTotBukP_Add and BpTotBukP_Ded.
        /// </summary>
        double mGTotBukP = 0;
        double mGTotBukP_Add = 0;
        double mGTotBukP_Ded = 0;
        /// <summary>
        /// Sum of every "0321_40Isbc" amount across entries, including rows added automatically in
        /// the 40(b) block. Modu_SBR subtracts it from the base before applying slabs.
        /// </summary>
        double mTot40b = 0;
        /// <summary>
        /// Per-code grand totals of book-profit additions (BukA) and deductions (BukD), filled by
        /// Modu_MAT's switch statements and saved under the matching BpGtBuk keys.
        /// </summary>
        double dGT_BukA_ItxPd = 0;
        double dGT_BukA_Rsrve = 0;
        double dGT_BukA_ProvUL = 0;
        double dGT_BukA_ProvLosSc = 0;
        double dGT_BukA_DivPd = 0;
        double dGT_BukA_Exp10 = 0;
        double dGT_BukA_Dprctn = 0;
        double dGT_BukA_Othr = 0;
        double dGT_BukD_WthdrwRsrv = 0;
        double dGT_BukD_Xmpt10 = 0;
        double dGT_BukD_WthdrwRrDpr = 0;
        double dGT_BukD_UnabsDpr = 0;
        double dGT_BukD_SickIndlCo = 0;
        double dGT_BukD_Othr = 0;

        /// <summary>
        /// Loads slab table "03" into mDicParamSlabs, which Bp_Dcs and Modu_SBR read. It also
        /// indexes the stored final values by Kiy; if two values share a Kiy, the later one wins.
        /// </summary>
        internal RepBp(RoBp pOptions) : base(pOptions)
        {
            mRepOptions = pOptions;
            mDicParamSlabs = ((ParamSlabCollection)ParamSlabMaster.Instance).GetSlabTable("03");

            htCurrWrkgDtls = new Hashtable();
            foreach (Anx_Fnl_Vals lvF in mRepOptions.FnlVals) mRetrievedFinalValues[lvF.Kiy] = lvF;
        }

        /// <summary>
        /// Produces output only when the main info has data or minor income exists under "071_BP".
        /// Otherwise nothing is printed and no final values are saved, because constructContent is
        /// the only place that saves.
        /// </summary>
        public override void DefineLogic()
        {
            if (mRepOptions.Info.HasData || mRepOptions.MinorInfo.HasData("071_BP"))
            {
                constructPageHeader();
                constructPageTitle("B U S I N E S S   &   P R O F E S S I O N");
                constructContent();
                AnxNotes();
            }
        }

        /// <summary>
        /// Constructs the page header for an Annexure
        /// </summary>
        private void constructPageHeader()
        {
            ConstructAnxHeader(mRepOptions.ClyOffInfo);
        }

        internal void AnxNotes()
        {
            AnxNotes(mRepOptions.Info.AnxNotes);
        }

        /// <summary>
        /// Builds the whole computation. It walks the entries once, pushing each through the same
        /// ordered adjustments while tracking the running figure dRs and the category accumulators.
        /// It then adds minor income, the depreciation-loss split, interest to partners and the
        /// 40(b) working, and finally saves the grand totals.
        /// </summary>
        internal void constructContent()
        {
            Anx_BP_Mn[] BpMns = mRepOptions.Info.BpsMn;

            string hdr = "", hdrX, lvX;
            int iBpTot = 0,
                iBpSrl = 1;

            double dRs, dSubTot, dProfit,
                dIcs, dRs9A9B, dRs9C, dRs9Exp, dRs9ExpXmpt,
                dDprcnB4, dDprcnInclIcseXdd, dDprcn32_1i,
                dB4ICS36, dB4ICS37, dB4ICS40, dB4ICS40A, dB4ICS43B, dB4ICS23Meda,
                dB4ICS41, dB4ICSSction, dB4Ics28_44Da, dTotCosa, dB4Ics96Ie,
                dB4IcsDded32_1iii, dB4Ics35Iv, dB4ICS40PrvsYr, dB4ICS43BPrvsYr,
                dAmt35AC, dB4IcsDedOthr, dGain44,
                dB4IcsDed10A, dB4IcsDed10Aa, dB4IcsDed10B, dB4IcsDed10Ba, dB4Ics196,
                dInc4496MinusIcs, dAggreHdTotEx496, dRecAftrDpr, dTot24, dTot35ACc, dTot31, dIncome32, dB4Rule7Dedn;
            double dTotTds = 0,
                dAuthY = 0,
                dIncome30 = 0,
                dBpCo44 = 0,
                dBukP = 0,
                dNetPl = 0,
                dNetSi = 0,
                dInc4Plr496 = 0,
                dInc4496 = 0,
                dExpDrFrPlReo = 0,
                dExpOut496 = 0,
                dExpDrIcsFrPlRes = 0,
                dTotDprcnB4 = 0,
                dDprcnExc496 = 0,
                dTotDprcn32_1i = 0,
                dExpDrPlXh = 0,
                dExpDrPlXi = 0,
                dExpDrPlXj = 0,
                dExpDrPlXk = 0,
                dExpDrPlXl = 0,
                dExpDrPlXm = 0,
                dInc496B = 0,
                dInc496C = 0,
                dInc496D = 0,
                dInc496E = 0,
                dTotDed32_1iii = 0,
                dTotDedn35 = 0,
                dTot40PrvsYr = 0,
                dTotDisa43B = 0,
                dTot35ACa = 0,
                dTot35ACb = 0,
                dOthrD = 0,
                dInc496F = 0,
                dTotDed10A = 0,
                dTotDed10Aa = 0,
                dTotDed10B = 0,
                dTotDed10Ba = 0,
                dTotDeductionC4_Only = 0;

            // Both tables must exist before the entry loop. Modu_Dcs writes into iTblX, and
            // DednOfDcs checks its row count.
            iTbl = ConstructDefinedTable(this.report, iKSz, lrc);
            iTblX = ConstructDefinedTable(this.report, iKSz, lrc);

            // Must run before the loop: it stores the "DPRCTN_" values that the loop subtracts and
            // that the 40(b) block passes to Bp_Calculations. With no entries it is skipped and no
            // depreciation keys are written.
            if (BpMns.Length > 0) DprctnBlock(BpMns);
            #region "Section 44AD / 44 AE / 44 AF / PI"
            // Presumptive amounts from earlier stored results. Further down they are injected into
            // the first entry's Gain44 rows, and "FnlOrg_BpSPF" is injected into its AllblDisa
            // rows.
            double lvPi_44AD = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "BpPi_44AD");
            double lvPi_44AE = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "BpPi_44AE");
            double lvPi_44AF = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "BpPi_44AF");
            double lvFnlOrgBpSpf = TaxUtils.Pick1StoredFnlValue(mRetrievedFinalValues, "FnlOrg_BpSPF");
            #endregion
            for (int iBm = 0; iBm < BpMns.Length; iBm++)
            {
                Anx_BP_Mn lvBm = BpMns[iBm];

                Anx_BP_Othr[] lvarBpO;
                Anx_BP_Othr lvBo;

                // Asked with pNewRow true, so lvBo is never null and the P&L line can read O_Amt1
                // even when the entry has no such row. The speculative row is asked without it and
                // is tested for null.
                Anx_BP_Othr lvRow0301NetCnsldtd = GiveRowOthr(lvBm.PlIncluded, "0301_NetCnsldtd", true);
                Anx_BP_Othr lvRow0301SpecI = GiveRowOthr(lvBm.PlIncluded, "0301_SpecI", false);

                // Stays {0,0} unless the disallowed/considered-separately block runs for this
                // entry.
                double[] arr44ADEF = new double[2] { 0, 0 };

                // Reset for each entry so that one entry's depreciation is not passed to
                // Bp_Calculations for the next entry when the next has no "DPRCTN_" key.
                dDprcnInclIcseXdd = 0;

                // Runs only when the status flags include "BP".
                if (Status.IsStatusTrue(mRepOptions.ClyOffInfo.Status, "BP"))
                {
                    #region "Section 40(b) New Calcn"

                    // Skipped when the entry already has a "0321_40Isbc" row, so a user-supplied
                    // figure takes precedence over the calculated one.
                    lvarBpO = GiveRowsOthr(lvBm.OthrInfo, new string[] { "0321_40Isbc" });
                    if (lvarBpO.Length == 0)
                    {
                        hdr = "DPRCTN_" + lvBm.Co_Ctr;
                        if (htCurrWrkgDtls.ContainsKey(hdr))
                        {
                            dDprcnInclIcseXdd = (double)htCurrWrkgDtls[hdr];
                        }

                        Bp_Dcs BpDcs = new Bp_Dcs(lvBm, mDicParamSlabs);
                        // The calculated business total takes this entry's tax depreciation and
                        // the Dcs addition and deduction totals. It serves as both the base income
                        // and the current total for the 40(b) working below.
                        Bp_Calculations BpCalcn = new Bp_Calculations(mRepOptions.Info, dDprcnInclIcseXdd, BpDcs.dDcsAddTot, BpDcs.dDcsDedTot);

                        dTotSalBonsRem = BpDcs.dDcs40b;
                        dTotSalBonsRemDedn = BpDcs.dDcs40bPd;

                        // Scratch table: the 40(b) working is printed into it and then hidden, so
                        // only the returned disallowance is used here.
                        iTable lvTemp = ConstructDefinedTable(this.report, iKSz, lrc);
                        double dBpCo40b = this.Modu_SBR(lvTemp, BpCalcn.dBpCalcltdTot, BpCalcn.dBpCalcltdTot, BpDcs.dDcs40b);

                        lvTemp.Print = false;
                        // A negative calculated total with comparison data present means no
                        // disallowance.
                        if (BpCalcn.dBpCalcltdTot < 0 && BpCalcn.AnyData4Comprsn) dBpCo40b = 0;
                        // The calculated disallowance becomes a new "0321_40Isbc" row. That row is
                        // then added back with the u/s 40 items and counted into mTot40b further
                        // down in this same pass.
                        if (dBpCo40b > 0)
                        {
                            lvBm.OthrInfo = GiveNewOtherSet("Interest/Salary/Bonus paid to partner", "0321_40Isbc", dBpCo40b, lvBm.OthrInfo);
                            mDic2Save["Bp40b_Calctd"] = dBpCo40b;
                        }
                    }
                    #endregion
                }
                // Injection happens only on the first entry, so presumptive amounts are counted
                // once, and a row is added only when no row with that code exists yet.
                if (iBm == 0)
                {
                    if (lvPi_44AD != 0)
                    {
                        lvarBpO = GiveRowsOthr(lvBm.Gain44, new string[] { "0316_44AD" });
                        if (lvarBpO.Length == 0) lvBm.Gain44 = GiveNewOtherSet("u/s 44AD", "0316_44AD", lvPi_44AD, lvBm.Gain44);
                    }
                    if (lvPi_44AE != 0)
                    {
                        lvarBpO = GiveRowsOthr(lvBm.Gain44, new string[] { "0316_44AE" });
                        if (lvarBpO.Length == 0) lvBm.Gain44 = GiveNewOtherSet("u/s 44AE", "0316_44AE", lvPi_44AE, lvBm.Gain44);
                    }
                    if (lvPi_44AF != 0)
                    {
                        lvarBpO = GiveRowsOthr(lvBm.Gain44, new string[] { "0316_44AF" });
                        if (lvarBpO.Length == 0) lvBm.Gain44 = GiveNewOtherSet("u/s 44AF", "0316_44AF", lvPi_44AF, lvBm.Gain44);
                    }
                }
                // This row has code "0319_NonPL_Ie", so it is printed and added later under "Other
                // income not included in P&L A/c".
                if (iBm == 0 && lvFnlOrgBpSpf > 0)
                {
                    lvBm.AllblDisa = GiveNewOtherSet("Interest/Salary/Remuneration to Partners", "0319_NonPL_Ie", lvFnlOrgBpSpf, lvBm.AllblDisa);
                    mDic2Save["Bp_SpfAutoPick"] = lvFnlOrgBpSpf;
                }

                // iBpTot counts entries for the multi-entry total lines. hdrX carries the serial
                // number, which is printed on the entry's first row and then cleared.
                iBpTot++;
                hdrX = (iBpSrl++).ToString();
                #region "Net Profit as per P&L"

                lvBo = lvRow0301NetCnsldtd;
                // TDS is summed across entries and saved as Bp_Tds.
                dTotTds += lvBm.TDS;

                if (lvBm.Co_Name.HasContent())
                {
                    rValues = new string[] { hdrX, lvBm.Co_Name, "", "", "" };
                    rr = AddRowToTable(rValues, iTbl, 1, 4);
                    hdrX = "";
                }

                // The label follows the sign. For example, O_Amt1 of -5000 gives "LOSS As per
                // Profit & Loss A/c" with the amount in brackets. A non-empty Othr_Hdg replaces
                // the label.
                dRs = lvBo.O_Amt1;
                string lvPl = dRs >= 0 ? "PROFIT" : "LOSS";
                lvX = lvPl + " As per Profit & Loss A/c";
                if (lvBm.Othr_Hdg.HasContent()) lvX = lvBm.Othr_Hdg;

                rValues = new string[] { hdrX, lvX, "", "", FormatHelper.Num2Pic(dRs, 2, eZeroStyle.Nil, eNegativeStyle.Bracket) };
                rr = AddRowToTable(rValues, iTbl, 1, 3);

                // Sums the raw P&L figure of each entry before any adjustment; it is saved as
                // BpGT_NetPL.
                dNetPl += dRs;

                #endregion
                #region "Speculative Business"

                // The signed speculative amount is subtracted. With a P&L of 10000 and a
                // speculative loss of -2000, dRs becomes 12000.
                if (lvRow0301SpecI != null)
                {
                    lvX = "Less : " + (lvRow0301SpecI.O_Amt1 >= 0 ? "PROFIT" : "LOSS") + " Loss from Speculative Business";
                    rValues = new string[] { "", lvX, "", "", FormatHelper.Num2Pic(lvRow0301SpecI.O_Amt1, 2, eZeroStyle.Nil, eNegativeStyle.Bracket) };
                    rr = AddRowToTable(rValues, iTbl, 1, 3);
                    dRs -= lvRow0301SpecI.O_Amt1;
                    dNetSi += lvRow0301SpecI.O_Amt1;

                    rValues = new string[] { "", "", "", "", FormatHelper.Num2Pic(dRs, 2, eZeroStyle.Nil, eNegativeStyle.Bracket) };
                    rr = AddRowToTable(rValues, iTbl, 1, 3); rr[4].TotalCell = RTotals.VALUE;
                }
                #endregion

                #region "Income Considered Seperately"

                // Modu_AddLess is called even when Ics is empty; with no rows it prints nothing
                // and returns 0, so the figure is unchanged.
                dIcs = Modu_AddLess(lvBm, lvBm.Ics, "Less : Income Considered Seperately", "L", dRs);
                dRs -= dIcs;
                dInc4Plr496 += dIcs;

                #endregion
                #region "Section 44 / Exempt Income"

                lvarBpO = lvBm.PlIncluded;
                // GiveRowsOthr returns at most the first row for each listed code, in the order of
                // the list.
                lvarBpO = GiveRowsOthr(lvarBpO, new string[] { "0301_44AD", "0301_44AE", "0301_44AF", "0301_44B", "0301_44BB", "0301_44BBA", "0301_44BBB", "0301_44D", "0301_44DA", "0301_XIIG", "0301_1st" });
                if (lvarBpO.Length > 0)
                {
                    dRs9A9B = Modu_AddLess(lvBm, lvarBpO, "Less : Profit or loss from business u/s 44", "L", dRs);
                    dRs -= dRs9A9B;
                    dInc4496 += dRs9A9B;
                }

                lvarBpO = lvBm.PlIncluded;
                // Exempt income credited to P&L is taken out here and totalled for BpGT_XmptI.
                lvarBpO = GiveRowsOthr(lvarBpO, new string[] { "0301_XmptAgriI", "0301_XmptFirmIncm", "0301_XmptAopBoi", "0301_XmptOthrIncm" });
                if (lvarBpO.Length > 0)
                {
                    dRs9C = Modu_AddLess(lvBm, lvarBpO, "Less : Exempt Income credited to P&L A/c", "L", dRs);
                    dRs -= dRs9C;
                    dExpDrFrPlReo += dRs9C;
                }
                #endregion

                #region Exp/Inc4
                // GetRows4PFxCd returns every row with the code in its stored order, unlike
                // GiveRowsOthr, which takes one row per code.
                lvarBpO = GetRows4PFxCd(lvBm.AllblDisa, "0319_Ecs");
                lvX = "Expenses debited to P&L A/c considered seperately";
                if (lvarBpO.Length > 0)
                {
                    dRs9Exp = Modu_AddLess(lvBm, lvarBpO, "Add : " + lvX, "A", dRs);
                    dRs += dRs9Exp;

                    dExpOut496 += dRs9Exp;
                }

                lvarBpO = GetRows4PFxCd(lvBm.AllblDisa, "0319_ExpXmpt");
                lvX = "Expenses debited to P&L A/c relate to Exempt Income";
                if (lvarBpO.Length > 0)
                {
                    dRs9ExpXmpt = Modu_AddLess(lvBm, lvarBpO, "Add : " + lvX, "A", dRs);
                    dRs += dRs9ExpXmpt;

                    dExpDrIcsFrPlRes += dRs9ExpXmpt;
                }
                #endregion

                #region "Section 32 (CO Wise)"

                lvBo = GiveRowOthr(lvBm.PlIncluded, "0301_Dprctn", false);
                // PrintRow returns 0 and prints nothing when the row is missing or zero, so the
                // add-back can run unconditionally.
                dDprcnB4 = PrintRow(lvBo, "Add : Depreciation debited to P & L A/c included above", "A", dRs);
                dRs += dDprcnB4;

                dTotDprcnB4 += dDprcnB4;

                #endregion
                #region "Section 32 (CO Wise Comparison)"

                // Subtracts the tax depreciation computed by DprctnBlock. A key exists only when
                // the entry's depreciation less expenditure was positive. The closing row is
                // marked PARENT when there are several entries and VALUE when there is one.
                hdr = "DPRCTN_" + lvBm.Co_Ctr;
                if (htCurrWrkgDtls.ContainsKey(hdr))
                {
                    dDprcnInclIcseXdd = (double)htCurrWrkgDtls[hdr];

                    dRs -= dDprcnInclIcseXdd;

                    // Totalled across entries; the loss check after the loop and the BpGT_Dprcn12c
                    // figure both use it.
                    dDprcnExc496 += dDprcnInclIcseXdd;

                    rValues = new string[] { "", "Less :- Depreciation as per Annex - u/s 32(1)(ii)", "", "", FormatHelper.Num2Pic(dDprcnInclIcseXdd, 2) };
                    rr = AddRowToTable(rValues, iTbl, 1, 3);

                    rValues = new string[] { "", "", "", "", FormatHelper.Num2Pic(dRs, 2) };
                    rr = AddRowToTable(rValues, iTbl);
                    rr[4].TotalCell = (BpMns.Length > 1 ? RTotals.PARENT : RTotals.VALUE);
                }
                #endregion

                #region "Section 32(i)"

                lvarBpO = GetRows4PFxCd(lvBm.AllblDisa, "0319_Dpr32_1i");
                if (lvarBpO.Length > 0)
                {
                    dDprcn32_1i = Modu_AddLess(lvBm, lvarBpO, "Less : Depreciation allowable u/s 32(1)(i)", "L", dRs);
                    dRs -= dDprcn32_1i;

                    dTotDprcn32_1i += dDprcn32_1i;
                }

                #endregion

                #region "Section 36 / 37 / 40 / 40A / 43B"

                lvarBpO = lvBm.OthrInfo;
                // Disallowances u/s 36 debited to P&L, added back. These rows come from OthrInfo,
                // while several later blocks read AllblDisa.
                lvarBpO = GiveRowsOthr(lvarBpO, new string[] { "0321_36InsDmg", "0321_36InsHlth", "0321_36EyBonus", "0321_36IntBc", "0321_36ZeroCb", "0321_36Rpf", "0321_36Asf", "0321_36Gratty", "0321_36OthrF", "0321_36BdDebt", "0321_36ProvBdd", "0321_36SpclRsrv", "0321_36FlyPlng", "0321_36Esi", "0321_36OthrDa" });
                if (lvarBpO.Length > 0)
                {
                    dB4ICS36 = Modu_AddLess(lvBm, lvarBpO, "Add : Disallowable amount debited to P&L A/c u/s 36", "A", dRs);
                    dRs += dB4ICS36;

                    dExpDrPlXh += dB4ICS36;
                }

                lvarBpO = lvBm.OthrInfo;
                lvarBpO = GiveRowsOthr(lvarBpO, new string[] { "0321_37Prsnl", "0321_37Advtsmt", "0321_37FineL", "0321_37FineOthr", "0321_37Offns", "0321_37Contgnt", "0321_37NotTI", "0321_37OthrNa" });
                if (lvarBpO.Length > 0)
                {
                    dB4ICS37 = Modu_AddLess(lvBm, lvarBpO, "Add : Disallowable amount debited to P&L A/c u/s 37", "A", dRs);
                    dRs += dB4ICS37;

                    dExpDrPlXi += dB4ICS37;
                }

                // Counts every "0321_40Isbc" row, including the one added by the 40(b) block, into
                // mTot40b for Modu_SBR.
                foreach (Anx_BP_Othr x in lvBm.OthrInfo)
                {
                    if (x.P_Fix_Cd == "0321_40Isbc") mTot40b += x.O_Amt1;
                }

                lvarBpO = lvBm.OthrInfo;
                // This list includes "0321_40Isbc", so the calculated 40(b) disallowance is added
                // back here.
                lvarBpO = GiveRowsOthr(lvarBpO, new string[] { "0321_40ProvChap", "0321_40Stt", "0321_40Fbt", "0321_40OnProfit", "0321_40Wtx", "0321_40Isbc", "0321_40OthrDa" });
                if (lvarBpO.Length > 0)
                {
                    dB4ICS40 = Modu_AddLess(lvBm, lvarBpO, "Add : Disallowable amount debited to P&L A/c u/s 40", "A", dRs);
                    dRs += dB4ICS40;

                    dExpDrPlXj += dB4ICS40;
                }

                lvarBpO = lvBm.OthrInfo;
                lvarBpO = GiveRowsOthr(lvarBpO, new string[] { "0321_40aPersn", "0321_40aXcs20K", "0321_40aGraty", "0321_40aAopBoi", "0321_40aOthrDa" });
                if (lvarBpO.Length > 0)
                {
                    dB4ICS40A = Modu_AddLess(lvBm, lvarBpO, "Add : Disallowable amount debited to P&L A/c u/s 40A", "A", dRs);
                    dRs += dB4ICS40A;

                    dExpDrPlXk += dB4ICS40A;
                }

                lvarBpO = lvBm.OthrInfo;
                // The current-year 43B add-backs use codes with a "Dr" infix. The prior-year
                // allowances further down use the same names without it.
                lvarBpO = GiveRowsOthr(lvarBpO, new string[] { "0321_43bDrTdcf", "0321_43bDrPfSf", "0321_43bDrBonus", "0321_43bDrLoanInt", "0321_43bDrIntBank", "0321_43bDrLvEncsh" });
                if (lvarBpO.Length > 0)
                {
                    dB4ICS43B = Modu_AddLess(lvBm, lvarBpO, "Add : Disallowable amount debited to P&L A/c u/s 43B", "A", dRs);
                    dRs += dB4ICS43B;

                    dExpDrPlXl += dB4ICS43B;
                }

                lvarBpO = GetRows4PFxCd(lvBm.AllblDisa, "0319_23MsMed");
                if (lvarBpO.Length > 0)
                {
                    dB4ICS23Meda = Modu_AddLess(lvBm, lvarBpO, "Add : Disallowable Interest u/s 23 of MS & MED Act, 2006", "A", dRs);
                    dRs += dB4ICS23Meda;

                    dExpDrPlXm += dB4ICS23Meda;
                }

                #endregion

                #region Section 41 (Inc)

                lvBo = GiveRowOthr(lvBm.DmdIncm, "0317_41", false);
                // Deemed income u/s 41 from DmdIncm. PrintRow copes with a missing row, so no
                // check is needed.
                dB4ICS41 = PrintRow(lvBo, "Add : Deemed Income u/s 41", "A", dRs);

                dRs += dB4ICS41;
                dInc496B += dB4ICS41;

                #endregion
                #region Section 33,35,72A,80iA

                lvarBpO = lvBm.DmdIncm;
                lvarBpO = GiveRowsOthr(lvarBpO, new string[] { "0317_33AB", "0317_33ABA", "0317_35ABB", "0317_72A", "0317_80HHD", "0317_80IA" });
                // Runs without a length check; an empty set prints nothing and adds 0.
                dB4ICSSction = Modu_AddLess(lvBm, lvarBpO, "Add : Deemed Income u/s", "A", dRs);

                dRs += dB4ICSSction;
                dInc496C += dB4ICSSction;

                #endregion

                #region "Other items of addition 28 to 44DA"

                lvarBpO = GetRows4PFxCd(lvBm.AllblDisa, "0319_28_44DA");
                if (lvarBpO.Length > 0)
                {
                    dB4Ics28_44Da = Modu_AddLess(lvBm, lvarBpO, "Add : Other Items of addition u/s 28 to 44DA", "A", dRs);
                    dRs += dB4Ics28_44Da;

                    dInc496D += dB4Ics28_44Da;
                }

                #endregion

                #region "Disall/Considered Seperately"

                // dTotCosa first acts as a gate: it sums the Dcs amounts excluding "0303_40b", and
                // a zero sum skips the whole block. The variable is then reused for the allowed
                // total that DednOfDcs returns.
                dTotCosa = 0;
                foreach (Anx_BP_Othr lvItm in lvBm.Dcs) if (lvItm.P_Fix_Cd != "0303_40b") dTotCosa += lvItm.O_Amt1;
                if (dTotCosa != 0)
                {
                    // Modu_Dcs prints the add-back items into iTbl and stages the allowed workings
                    // in iTblX. It returns [added back, allowed]; DednOfDcs then prints the staged
                    // rows and returns the allowed part for subtraction.
                    arr44ADEF = Modu_Dcs(lvBm, lvBm.Dcs, "Add : Disallowable / Considered Seperately", dRs);
                    dRs += arr44ADEF[0];

                    dInc496E += arr44ADEF[0];

                    dTotCosa = DednOfDcs("Less : Allowed", dRs, arr44ADEF[1]);
                    dRs -= dTotCosa;

                    dOthrD += dTotCosa;
                }

                // Picks up user rows and the "FnlOrg_BpSPF" row injected for the first entry.
                lvarBpO = GetRows4PFxCd(lvBm.AllblDisa, "0319_NonPL_Ie");
                if (lvarBpO.Length > 0)
                {
                    dB4Ics96Ie = Modu_AddLess(lvBm, lvarBpO, "Add : Other income not included in P&L A/c", "A", dRs);
                    dRs += dB4Ics96Ie;

                    dInc496E += dB4Ics96Ie;
                }
                #endregion

                #region "32(1)(iii)"
                lvarBpO = GetRows4PFxCd(lvBm.AllblDisa, "0319_Ded32_1iii");
                if (lvarBpO.Length > 0)
                {
                    dB4IcsDded32_1iii = Modu_AddLess(lvBm, lvarBpO, "Less : Deduction allowable u/s 32(1)(iii)", "L", dRs);
                    dRs -= dB4IcsDded32_1iii;

                    dTotDed32_1iii += dB4IcsDded32_1iii;
                }
                #endregion

                #region "Ded35"
                if (lvBm.Dedn35.Length > 0)
                {
                    dB4Ics35Iv = Modu_AddLess(lvBm, lvBm.Dedn35, "Less : Deduction u/s 35 in excess of amount debited to P&L", "L", dRs);
                    dRs -= dB4Ics35Iv;

                    dTotDedn35 += dB4Ics35Iv;
                }
                #endregion

                #region "Sec40 PrvsYr"
                // The prior-year u/s 40 amount is subtracted; a missing row contributes 0 through
                // PrintRow.
                lvBo = GiveRowOthr(lvBm.OthrInfo, "0321_40PrvsYr", false);
                dB4ICS40PrvsYr = PrintRow(lvBo, "Less : Disallowable amount in preceding prvs.Yr. u/s 40", "L", dRs);
                dRs -= dB4ICS40PrvsYr;

                dTot40PrvsYr += dB4ICS40PrvsYr;
                #endregion

                #region "Sec43B prvs yr"
                lvarBpO = lvBm.OthrInfo;
                lvarBpO = GiveRowsOthr(lvarBpO, new string[] { "0321_43bTdcf", "0321_43bPfSf", "0321_43bBonus", "0321_43bLoanInt", "0321_43bIntBank", "0321_43bLvEncsh" });
                // Called without a length check, like the u/s 33 block above.
                dB4ICS43BPrvsYr = Modu_AddLess(lvBm, lvarBpO, "Less : Disallowed amount u/s 43B allowable during prvs.yr.", "L", dRs);
                dRs -= dB4ICS43BPrvsYr;

                dTotDisa43B += dB4ICS43BPrvsYr;
                #endregion

                #region "35AC"
                // O_Amt1 is the amount debited to P&L and O_Amt2 the amount allowable, and their
                // difference is subtracted. With 80000 debited and 50000 allowable, dRs falls by
                // 30000. Both raw amounts are kept for BpGT_35ACa and BpGT_35ACb.
                lvBo = GiveRowOthr(lvBm.AllblDisa, "0319_Ded_35AC", false);
                if (lvBo != null)
                {
                    rValues = new string[] { "", "Less :- Deduction u/s 35AC", "", "", "" };
                    rr = AddRowToTable(rValues, iTbl, 1, 3);
                    rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                    dAmt35AC = lvBo.O_Amt1 - lvBo.O_Amt2;

                    rValues = new string[] { "", "Amount debited to P & L A/c", "", FormatHelper.Num2Pic(lvBo.O_Amt1, 1), "" };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);
                    rValues = new string[] { "", "Amount allowable as deduction", "", FormatHelper.Num2Pic(lvBo.O_Amt2, 1), FormatHelper.Num2Pic(dAmt35AC, 2) };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);

                    dRs -= dAmt35AC;

                    dTot35ACa += lvBo.O_Amt1;
                    dTot35ACb += lvBo.O_Amt2;

                    rValues = new string[] { "", "", "", "", FormatHelper.Num2Pic(dRs, 2) };
                    rr = AddRowToTable(rValues, iTbl); rr[4].TotalCell = RTotals.VALUE;
                }
                #endregion

                #region "Other Dedns"
                lvarBpO = GetRows4PFxCd(lvBm.AllblDisa, "0319_DedOthr");
                if (lvarBpO.Length > 0)
                {
                    dB4IcsDedOthr = Modu_AddLess(lvBm, lvarBpO, "Less : Other amount allowable as Deduction", "L", dRs);
                    dRs -= dB4IcsDedOthr;
                    // Shares dOthrD with the allowed amount from DednOfDcs, so BpGT_OthrDed holds
                    // both.
                    dOthrD += dB4IcsDedOthr;
                }
                #endregion

                #region "Sec44 Gain"
                // Includes the presumptive rows injected into the first entry's Gain44.
                if (lvBm.Gain44.Length > 0)
                {
                    dGain44 = Modu_AddLess(lvBm, lvBm.Gain44, "Add : Profit and Gains deemed to be", "A", dRs);
                    dRs += dGain44;

                    dInc496F += dGain44;
                }
                #endregion
                #region "Dedn 10A,10AA,10B,10bA"
                // Collects the five 10A code groups in a fixed order, so they print as one "u/s
                // 10A" block.
                List<Anx_BP_Othr> lvOut10 = new List<Anx_BP_Othr>();
                lvOut10.AddRange(GetRows4PFxCd(lvBm.AllblDisa, "0319_Ded_10aStp"));
                lvOut10.AddRange(GetRows4PFxCd(lvBm.AllblDisa, "0319_Ded_10aEhtp"));
                lvOut10.AddRange(GetRows4PFxCd(lvBm.AllblDisa, "0319_Ded_10aFtz"));
                lvOut10.AddRange(GetRows4PFxCd(lvBm.AllblDisa, "0319_Ded_10aEpz"));
                lvOut10.AddRange(GetRows4PFxCd(lvBm.AllblDisa, "0319_Ded_10aSez"));
                lvarBpO = lvOut10.ToArray();
                if (lvarBpO.Length > 0)
                {
                    dB4IcsDed10A = Modu_AddLess(lvBm, lvarBpO, "Less : Deduction u/s 10A", "L", dRs);
                    dRs -= dB4IcsDed10A;

                    dTotDed10A += dB4IcsDed10A;
                }
                lvarBpO = GetRows4PFxCd(lvBm.AllblDisa, "0319_Ded_10aa");
                if (lvarBpO.Length > 0)
                {
                    dB4IcsDed10Aa = Modu_AddLess(lvBm, lvarBpO, "Less : Deduction u/s 10AA", "L", dRs);
                    dRs -= dB4IcsDed10Aa;

                    dTotDed10Aa += dB4IcsDed10Aa;
                }
                lvarBpO = GetRows4PFxCd(lvBm.AllblDisa, "0319_Ded_10b");
                if (lvarBpO.Length > 0)
                {
                    dB4IcsDed10B = Modu_AddLess(lvBm, lvarBpO, "Less : Deduction u/s 10B", "L", dRs);
                    dRs -= dB4IcsDed10B;

                    dTotDed10B += dB4IcsDed10B;
                }
                lvarBpO = GetRows4PFxCd(lvBm.AllblDisa, "0319_Ded_10ba");
                if (lvarBpO.Length > 0)
                {
                    dB4IcsDed10Ba = Modu_AddLess(lvBm, lvarBpO, "Less : Deduction u/s 10BA", "L", dRs);
                    dRs -= dB4IcsDed10Ba;

                    dTotDed10Ba += dB4IcsDed10Ba;
                }
                #endregion
                #region "Rule 7A" 
                // Rule 7A/7B/7C rows are added, and their total is kept apart for BpGT_Rule7.
                lvarBpO = lvBm.PlIncluded;
                lvarBpO = GiveRowsOthr(lvarBpO, new string[] { "0301_PlR7A", "0301_PlR7B", "0301_PlR7C" });
                if (lvarBpO.Length > 0)
                {
                    dB4Ics196 = Modu_AddLess(lvBm, lvarBpO, "Add : Applying Rule 7A/7B/7C", "A", dRs);
                    dRs += dB4Ics196;

                    dTotDeductionC4_Only += dB4Ics196;
                }
                #endregion

                #region "Section 44AD/44AE/44AF/PI"
                // dProfit defaults to the computed figure. When presumptive data exists,
                // Modu_44AD_E_F returns the higher of the computed and presumptive figures (with
                // interest to partners where recorded), or the computed figure when no section
                // applies.
                dProfit = dRs;
                if (lvBm.Data44.Length > 0 || lvBm.Data44AE.Length > 0)
                {
                    // FormatCellToTotal restyles the current closing cell before the presumptive
                    // working adds more rows below it.
                    rr[4].TotalCell = FormatCellToTotal(rr[4].TotalCell);
                    dProfit = Modu_44AD_E_F(lvBm, dRs);
                }
                // dBpCo44 is the running B&P total across entries, built from the per-entry result
                // after the presumptive comparison.
                dBpCo44 += dProfit;
                #endregion

                #region "Section MAT - u/s 115JB"

                // Book profit is printed only for "LTO" status. dProfit is replaced after dBpCo44
                // has already taken it, so book profit goes into dBukP alone.
                if (Status.IsStatusTrue(mRepOptions.ClyOffInfo.Status, "LTO"))
                {
                    rr[4].TotalCell = FormatCellToTotal(rr[4].TotalCell);
                    dProfit = Modu_MAT(lvBm);
                    dBukP += dProfit;
                }
                #endregion
                // Last retag of the entry's final row: a SUB_TOTAL or PARENT cell becomes PARENT,
                // a NULL cell becomes LIFTED, and any other style is left alone.
                if (rr[4].TotalCell == RTotals.SUB_TOTAL || rr[4].TotalCell == RTotals.PARENT)
                    rr[4].TotalCell = RTotals.PARENT;
                else if (rr[4].TotalCell == RTotals.NULL)
                    rr[4].TotalCell = RTotals.LIFTED;
            }
            // dIncome30 keeps the B&P figure before minor income; the 40(b) working at the end
            // uses it as its base.
            dIncome30 = dBpCo44;
            mDic2Save["FnlOrg_BpBukProf"] = dBukP;

            #region "Minor Income"
            Cal_MinorIncm mnrIncCalc = new Cal_MinorIncm(mRepOptions.MinorInfo, new string[] { "071_BP" });
            dAuthY = mnrIncCalc.dMnrFnl;

            // An intermediate B&P line is printed only when there is minor income and more than
            // one entry; with a single entry the entry's own closing row serves.
            if (dAuthY != 0 && iBpTot > 1)
            {
                rr[4].TotalCell = RTotals.BALANCE;
                rValues = new string[] { String.Empty, "Income from BUSINESS & PROFESSION", String.Empty, String.Empty, FormatHelper.Num2Pic(dBpCo44, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
            }

            // Minor income is printed against dIncome30 and then added to both dIncome30 and
            // dBpCo44.
            Print_MnrIncm(iTbl, mnrIncCalc, 0, 4, dIncome30, false, false, "Mn");
            dIncome30 += dAuthY;
            dBpCo44 += dAuthY;

            if (dAuthY != 0)
            {
                mDic2Save["MnrFnl_BP"] = dAuthY;

                rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dBpCo44, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[4].TotalCell = RTotals.VALUE;

                // The minor-income breakdown is saved under indexed keys "MnrFnl_BP.0",
                // "MnrFnl_BP.1" and so on, one per returned element.
                double[] lvarTot2SaveM = mnrIncCalc.Wrkg_Tot2Save(mnrIncCalc);
                for (int kK = 0; kK < lvarTot2SaveM.Length; kK++) mDic2Save["MnrFnl_BP." + kK] = lvarTot2SaveM[kK];
            }
            #endregion

            #region "Net Profit or Gross Loss"

            // A loss combined with tax depreciation is split so depreciation is shown apart. With
            // dBpCo44 = -30000 and depreciation of 50000, the total becomes 20000 "Gain" and
            // Bp_DprCanAdjst is 20000. With depreciation of 10000 the total is -20000 "Loss" and
            // Bp_DprCanAdjst is 0. dBpCo44 takes the new figure.
            if (dBpCo44 < 0 && dDprcnExc496 > 0)
            {
                rr[4].TotalCell = RTotals.PARENT;

                mDic2Save["FnlOrg_BpDpr"] = dDprcnExc496;

                dSubTot = dBpCo44 + dDprcnExc496;
                dBpCo44 = dSubTot;

                hdr = "T O T A L   " + (dSubTot < 0 ? "Loss" : "Gain");
                rValues = new string[] { String.Empty, hdr + " from BUSINESS & PROFESSION", String.Empty, String.Empty, FormatHelper.Num2Pic(dSubTot, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                mDic2Save["Bp_DprCanAdjst"] = dSubTot > 0 ? dSubTot : 0;
                rValues = new string[] { String.Empty, "T O T A L   DEPRECIATION", String.Empty, String.Empty, FormatHelper.Num2Pic(dDprcnExc496, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
            }
            else if (mnrIncCalc.bHasData == false && iBpTot > 1)
            {
                rValues = new string[] { String.Empty, "T O T A L   Income from BUSINESS & PROFESSION", String.Empty, String.Empty, FormatHelper.Num2Pic(dBpCo44, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 3);
            }
            #endregion

            #region "Less Interest to Partners"

            // The flag is set by Get_Higher only after it has printed an interest-inclusive
            // comparison. Only then is the summed interest to partners subtracted from the final
            // figure.
            hdr = "COMPARED_Int2Prtnr";
            if (htCurrWrkgDtls.ContainsKey(hdr))
            {
                rValues = new string[] { string.Empty, "Less :- Interest to Partners", string.Empty, string.Empty, FormatHelper.Num2Pic(dTotInt2Prtnr, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                dBpCo44 -= dTotInt2Prtnr;

                rValues = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, FormatHelper.Num2Pic(dBpCo44, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2); rr[4].TotalCell = RTotals.VALUE;
            }
            #endregion

            rr[4].TotalCell = FormatCellToTotal(rr[4].TotalCell);

            #region "Salary/Bonus/Remunerations u/s 40(b)"

            // The 40(b) working goes into the main table only when the last 40(b) block found
            // salary. Bp_CalSBR is first set to the salary and then overwritten with the
            // disallowed amount; that amount is saved but not applied to dBpCo44 here.
            if (dTotSalBonsRem > 0)
            {
                mDic2Save["Bp_CalSBR"] = dTotSalBonsRem;

                dSubTot = Modu_SBR(iTbl, dIncome30, dBpCo44, dTotSalBonsRem);

                mDic2Save["Bp_CalSBR"] = dSubTot;
            }

            #endregion

            mDic2Save["Bp_Tds"] = dTotTds;

            mDic2Save["BpGT_NetPL"] = dNetPl;
            mDic2Save["BpGT_NetSI"] = dNetSi;
            mDic2Save["BpGT_Ics"] = dInc4Plr496;
            mDic2Save["BpGT_PlIncm44"] = dInc4496;
            mDic2Save["BpGT_XmptI"] = dExpDrFrPlReo;
            // Balance after removing P&L items treated elsewhere. For example, 100000 - 5000 -
            // 10000 - 20000 - 3000 = 62000.
            dInc4496MinusIcs = dNetPl - dNetSi - dInc4Plr496 - dInc4496 - dExpDrFrPlReo;
            mDic2Save["BpGT_Bal6"] = dInc4496MinusIcs;
            mDic2Save["BpGT_ExpDrPlOhi"] = dExpOut496;
            mDic2Save["BpGT_ExpDrPlXi"] = dExpDrIcsFrPlRes;
            mDic2Save["BpGT_Tot9"] = dExpOut496 + dExpDrIcsFrPlRes;
            // Adds back expenses considered separately and those relating to exempt income.
            dAggreHdTotEx496 = dInc4496MinusIcs + dExpOut496 + dExpDrIcsFrPlRes;
            mDic2Save["BpGT_AdjPL10"] = dAggreHdTotEx496;

            mDic2Save["BpGT_DprcnPL"] = dTotDprcnB4;
            mDic2Save["BpGT_Dprcn32_1i"] = dTotDprcn32_1i;
            mDic2Save["BpGT_Dprcn12c"] = dDprcnExc496 + dTotDprcn32_1i;

            // Adds back book depreciation and takes away tax depreciation (blocks plus 32(1)(i)).
            // For example, 62000 + 15000 - (12000 + 0) = 65000.
            dRecAftrDpr = dAggreHdTotEx496 + dTotDprcnB4 - (dDprcnExc496 + dTotDprcn32_1i);
            mDic2Save["BpGT_PlAftrDpr"] = dRecAftrDpr;

            mDic2Save["BpGT_DisaPl36"] = dExpDrPlXh;
            mDic2Save["BpGT_DisaPl37"] = dExpDrPlXi;
            mDic2Save["BpGT_DisaPl40"] = dExpDrPlXj;
            mDic2Save["BpGT_DisaPl40A"] = dExpDrPlXk;
            mDic2Save["BpGT_DrPl43B"] = dExpDrPlXl;
            mDic2Save["BpGT_23Meda"] = dExpDrPlXm;
            mDic2Save["BpGT_Di41"] = dInc496B;
            mDic2Save["BpGT_DiBal"] = dInc496C;
            mDic2Save["BpGT_28_44Da"] = dInc496D;
            mDic2Save["BpGT_NonPL"] = dInc496E;

            // Sum of the ten add-back categories from the entry loop.
            dTot24 = dExpDrPlXh + dExpDrPlXi + dExpDrPlXj + dExpDrPlXk + dExpDrPlXl + dExpDrPlXm + dInc496B + dInc496C + dInc496D + dInc496E;

            mDic2Save["BpGT_Tot24"] = dTot24;

            mDic2Save["BpGT_32_1iii"] = dTotDed32_1iii;
            mDic2Save["BpGT_Ded35"] = dTotDedn35;
            mDic2Save["BpGT_40PrvsYr"] = dTot40PrvsYr;
            mDic2Save["BpGT_Disa43B"] = dTotDisa43B;
            mDic2Save["BpGT_35ACa"] = dTot35ACa;
            mDic2Save["BpGT_35ACb"] = dTot35ACb;

            dTot35ACc = dTot35ACa - dTot35ACb;
            mDic2Save["BpGT_35ACc"] = dTot35ACc;
            mDic2Save["BpGT_OthrDed"] = dOthrD;

            // Sum of the deduction categories; the 35AC part enters as debited minus allowable.
            dTot31 = dTotDed32_1iii + dTotDedn35 + dTot40PrvsYr + dTotDisa43B + dTot35ACc + dOthrD;

            mDic2Save["BpGT_Tot31"] = dTot31;

            // These grand totals come from the category accumulators. They leave out the
            // presumptive comparison, book profit and minor income, so they can differ from the
            // printed FnlOrg_BP.
            dIncome32 = dRecAftrDpr + dTot24 - dTot31;

            mDic2Save["BpGT_Incm32"] = dIncome32;
            mDic2Save["BpGT_Gain44"] = dInc496F;
            mDic2Save["BpGT_PlB4Ded"] = dIncome32 + dInc496F;

            mDic2Save["BpGT_Ded10A"] = dTotDed10A;
            mDic2Save["BpGT_Ded10AA"] = dTotDed10Aa;
            mDic2Save["BpGT_Ded10B"] = dTotDed10B;
            mDic2Save["BpGT_Ded10BA"] = dTotDed10Ba;

            double dGT_Ded_10 = dTotDed10A + dTotDed10Aa + dTotDed10B + dTotDed10Ba;
            mDic2Save["BpGT_Ded_10"] = dGT_Ded_10;

            // Income after the 10A/10AA/10B/10BA deductions; the Rule 7 amount is then added to
            // give BpGT_AftrRule7.
            dB4Rule7Dedn = dIncome32 + dInc496F - dGT_Ded_10;

            mDic2Save["BpGT_NetBP36"] = dB4Rule7Dedn;
            mDic2Save["BpGT_Rule7"] = dTotDeductionC4_Only;
            mDic2Save["BpGT_AftrRule7"] = dB4Rule7Dedn + dTotDeductionC4_Only;

            mDic2Save["BpGtBukA_ItxPd"] = dGT_BukA_ItxPd;
            mDic2Save["BpGtBukA_Rsrve"] = dGT_BukA_Rsrve;
            mDic2Save["BpGtBukA_ProvUL"] = dGT_BukA_ProvUL;
            mDic2Save["BpGtBukA_ProvLosSc"] = dGT_BukA_ProvLosSc;
            mDic2Save["BpGtBukA_DivPd"] = dGT_BukA_DivPd;
            mDic2Save["BpGtBukA_Exp10"] = dGT_BukA_Exp10;
            mDic2Save["BpGtBukA_Dprctn"] = dGT_BukA_Dprctn;
            mDic2Save["BpGtBukA_Othr"] = dGT_BukA_Othr;
            mDic2Save["BpGtBukD_WthdrwRsrv"] = dGT_BukD_WthdrwRsrv;
            mDic2Save["BpGtBukD_Xmpt10"] = dGT_BukD_Xmpt10;
            mDic2Save["BpGtBukD_WthdrwRrDpr"] = dGT_BukD_WthdrwRrDpr;
            mDic2Save["BpGtBukD_UnabsDpr"] = dGT_BukD_UnabsDpr;
            mDic2Save["BpGtBukD_SickIndlCo"] = dGT_BukD_SickIndlCo;
            mDic2Save["BpGtBukD_Othr"] = dGT_BukD_Othr;

            mDic2Save["BpTotBukP"] = mGTotBukP;
            mDic2Save["BpTotBukP_Add"] = mGTotBukP_Add;
            mDic2Save["BpTotBukP_Ded"] = mGTotBukP_Ded;

            #region "Final Value Holdr"

            // Both keys hold the printed final B&P figure. They are the only keys saved with the
            // third SaveAsFinalValue argument false, and every other key is saved with true.
            mDic2Save["FnlOrg_BP"] = dBpCo44;
            mDic2Save["Encl_3bp01_Pl_Ie_Bs"] = dBpCo44;

            List<string> lvSpecialHandling = new List<string>();
            lvSpecialHandling.Add("FnlOrg_BP");
            lvSpecialHandling.Add("Encl_3bp01_Pl_Ie_Bs");
            // Every key collected in mDic2Save is saved here, including the depreciation and 40(b)
            // keys written earlier in the pass.
            foreach (string k in mDic2Save.Keys)
            {
                SaveAsFinalValue(k, FormatHelper.GiveDbl(mDic2Save[k]), (lvSpecialHandling.Contains(k) == false));
            }

            #endregion
        }

        /// <summary>
        /// Returns a new array holding the old rows plus one new row with the given description,
        /// code and O_Amt1. The input array is not changed, so callers must assign the result back,
        /// as every caller here does.
        /// </summary>
        private Anx_BP_Othr[] GiveNewOtherSet(string pDesc, string pPFixCd, double pAmt, Anx_BP_Othr[] pCurrSet)
        {
            Anx_BP_Othr lvNewBo = new Anx_BP_Othr();
            lvNewBo.O_Desc = pDesc;
            lvNewBo.P_Fix_Cd = pPFixCd;
            lvNewBo.O_Amt1 = pAmt;

            List<Anx_BP_Othr> lvOut = new List<Anx_BP_Othr>();
            lvOut.AddRange(pCurrSet);
            lvOut.Add(lvNewBo);
            return lvOut.ToArray();
        }

        /// <summary>
        /// The method returns the Anx_BP_Othr corresponding to pFxCd from pOthrs array.
        /// If pFxCd cannot be found, it returns null, or a new row when pNewRow is set
        /// </summary>
        public Anx_BP_Othr GiveRowOthr(Anx_BP_Othr[] pOthrs, string pFxCd, bool pNewRow)
        {
            // Only the first match is returned. A row created for pNewRow is not added to pOthrs.
            Anx_BP_Othr lvBo = null;
            foreach (Anx_BP_Othr x in pOthrs) if (x.P_Fix_Cd == pFxCd) { lvBo = x; break; }
            if (lvBo == null && pNewRow) lvBo = new Anx_BP_Othr();
            return lvBo;
        }

        /// <summary>
        /// Gathers the Rows in pFxCds from pOthrs into an array
        /// </summary>
        public Anx_BP_Othr[] GiveRowsOthr(Anx_BP_Othr[] pOthrs, string[] pFxCds)
        {
            // The result follows the order of pFxCds, with at most one row per code. Codes with no
            // row are skipped, so the result can be empty.
            List<Anx_BP_Othr> lvOut = new List<Anx_BP_Othr>();
            for (int i = 0; i < pFxCds.Length; i++)
            {
                Anx_BP_Othr lvBoFnd = GiveRowOthr(pOthrs, pFxCds[i], false);
                if (lvBoFnd != null) lvOut.Add(lvBoFnd);
            }
            return lvOut.ToArray();
        }

        public Anx_BP_Othr[] GetRows4PFxCd(Anx_BP_Othr[] pOthrs, string pFxCd)
        {
            // Unlike GiveRowsOthr, this returns every row with the code, in stored order, and an
            // empty array when there is none.
            List<Anx_BP_Othr> lvOut = new List<Anx_BP_Othr>();
            foreach (Anx_BP_Othr x in pOthrs) if (x.P_Fix_Cd == pFxCd) { lvOut.Add(x); }
            return lvOut.ToArray();
        }

        /// <summary>
        /// This method handels 44AD / 44AE / 44AF / PI as the case may be
        /// </summary>
        /// <param name="pBpMn">Object containing Business Info</param>
        /// <param name="pBpCoFnl">The Net Profit received till now</param>
        internal double Modu_44AD_E_F(Anx_BP_Mn pBpMn, double pBpCoFnl)
        {
            double dAmt = 0;
            double dTot44AD = 0,
                dTot44bE = 0,
                dTot44bEL = 0,
                dTot44bEH = 0,
                dTot44F = 0;
            string sSctn = "";
            bool isAssmntSctn44 = false;

            // Both section choices read Data44[0], so that array must be non-empty when Secn44 is
            // ESTIMATE or TURNOVER. O_Amt1 is the deemed income and O_Amt2 the gross receipts.
            if (pBpMn.Secn44 == (int)CbsEnumBus.c044.ESTIMATE)
            {
                #region "44AD"

                dTot44AD = pBpMn.Data44[0].O_Amt1;
                dTot44bE = pBpMn.Data44[0].O_Amt2;

                #endregion
            }
            else if (pBpMn.Secn44 == (int)CbsEnumBus.c044.TURNOVER)
            {
                #region "44AF"

                dTot44F = pBpMn.Data44[0].O_Amt1;
                dTot44bE = pBpMn.Data44[0].O_Amt2;

                #endregion
            }

            // Sections are tried in priority order: a positive 44AD figure, then any 44AE vehicle
            // rows, then a positive 44AF figure. Only one of them is printed.
            if (dTot44AD > 0)
            {
                isAssmntSctn44 = true;
                sSctn = "44 AD";

                dAmt += dTot44AD;

                rValues = new string[] { String.Empty, "44AD - Gross Receipts from Civil Constructions", String.Empty, String.Empty, String.Empty };
                rr = AddRowToTable(rValues, iTbl, 1, 3);
                rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '=');

                rValues = new string[] { String.Empty, "Gross Receipts", String.Empty, FormatHelper.Num2Pic(dTot44bE, 1), String.Empty };
                rr = AddRowToTable(rValues, iTbl);

                rValues = new string[] { String.Empty, "Deemed Income", String.Empty, String.Empty, FormatHelper.Num2Pic(dAmt, 2) };
                rr = AddRowToTable(rValues, iTbl);

                // Deductions are applied first, then additions, with each Modu_AddLess call shown
                // the figure updated by the one before it.
                dAmt -= Modu_AddLess(pBpMn, pBpMn.Dedn44, "Less : Allowable Expenditures / Deductions", "L", dAmt);
                dAmt += Modu_AddLess(pBpMn, pBpMn.Addn44, "Add : Allowable Income", "A", dAmt);

                rr[4].TotalCell = RTotals.PARENT;
            }
            else if (pBpMn.Data44AE.Length > 0)
            {
                #region "44AE"
                isAssmntSctn44 = true;
                sSctn = "44 AE";
                int iH1 = 0,
                    iL1 = 0;

                // Sums and counts vehicles by type. Rows whose HvyLight is neither HEAVY nor
                // CARRIAGE are ignored in the totals but still listed in the many-vehicle table.
                foreach (Anx_BP_Othr t in pBpMn.Data44AE)
                {
                    dTot44bEH += (t.HvyLight == (int)Anx_BP_Vehcl_Mpg.eVehType.HEAVY ? t.O_Amt1 : 0);
                    dTot44bEL += (t.HvyLight == (int)Anx_BP_Vehcl_Mpg.eVehType.CARRIAGE ? t.O_Amt1 : 0);
                    iH1 += (t.HvyLight == (int)Anx_BP_Vehcl_Mpg.eVehType.HEAVY ? 1 : 0);
                    iL1 += (t.HvyLight == (int)Anx_BP_Vehcl_Mpg.eVehType.CARRIAGE ? 1 : 0);
                }
                // With both heavy and carriage amounts, each goes in the item column (3) and a
                // subtotal row follows; otherwise the single amount goes straight to the running
                // column (4). iX - 2 picks the matching format style, 1 or 2.
                int iX = (dTot44bEH > 0 && dTot44bEL > 0 ? 3 : 4);
                dAmt += dTot44bEH + dTot44bEL;

                rValues = new string[] { String.Empty, "44AE - Business of Plying / Hiring / Leasing", String.Empty, String.Empty, String.Empty };
                rr = AddRowToTable(rValues, iTbl, 1, 3);
                rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '=');

                // More than one vehicle of either type switches to the detailed table, which shows
                // months (O_Amt2) and deemed income (O_Amt1) per vehicle.
                if (iH1 > 1 || iL1 > 1)
                {
                    #region Many Vehicles
                    rValues = new string[] { String.Empty, "Particulars", "Months", "Deemed Incm.", String.Empty };
                    rr = AddRowToTable(rValues, iTbl);
                    rValues = new string[] { String.Empty, "...........", "......", "............", String.Empty };
                    rr = AddRowToTable(rValues, iTbl);

                    foreach (Anx_BP_Othr t in pBpMn.Data44AE)
                    {
                        // sSctn temporarily holds the type label and is restored to "44 AE" after
                        // the loop, so Get_Higher receives the section name.
                        sSctn = (t.HvyLight == (int)Anx_BP_Vehcl_Mpg.eVehType.CARRIAGE ? " (Light)" : " (Heavy)");

                        rValues = new string[] { String.Empty, t.O_Desc + sSctn, FormatHelper.Num2Pic(t.O_Amt2, 0), FormatHelper.Num2Pic(t.O_Amt1, 1), String.Empty };
                        rr = AddRowToTable(rValues, iTbl);
                    }
                    sSctn = "44 AE";
                    #endregion
                }
                else
                {
                    #region ONE Vehicle
                    if (dTot44bEH > 0)
                    {
                        rValues = new string[] { String.Empty, "Deemed Income  (Heavy Vehicles)", String.Empty, String.Empty, String.Empty };
                        rr = AddRowToTable(rValues, iTbl);
                        rr[iX].SetText(FormatHelper.Num2Pic(dTot44bEH, iX - 2));
                    }

                    if (dTot44bEL > 0)
                    {
                        rValues = new string[] { String.Empty, "Deemed Income  (Carriages)", String.Empty, String.Empty, String.Empty };
                        rr = AddRowToTable(rValues, iTbl);
                        rr[iX].SetText(FormatHelper.Num2Pic(dTot44bEL, iX - 2));
                    }
                    #endregion
                }
                if (iX == 3)
                {
                    rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic((dTot44bEH + dTot44bEL), 2) };
                    rr = AddRowToTable(rValues, iTbl);
                    rr[iX].TotalCell = RTotals.SUB_TOTAL;
                }

                #region Both deducn / Addn
                dAmt -= Modu_AddLess(pBpMn, pBpMn.Dedn44, "Less : Allowable Expenditures / Deductions", "L", dAmt);
                dAmt += Modu_AddLess(pBpMn, pBpMn.Addn44, "Add : Allowable Income", "A", dAmt);
                #endregion

                // If the deductions or additions changed the amount, the last row becomes PARENT;
                // otherwise an empty BALANCE row closes the block.
                if ((dTot44bEH + dTot44bEL) != dAmt)
                {
                    rr[4].TotalCell = RTotals.PARENT;
                }
                else
                {
                    rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, String.Empty };
                    rr = AddRowToTable(rValues, iTbl);
                    rr[4].TotalCell = RTotals.BALANCE;
                }
                #endregion
            }
            else if (dTot44F > 0)
            {
                isAssmntSctn44 = true;
                sSctn = "44 AF";

                dAmt += dTot44F;

                rValues = new string[] { String.Empty, "44AF - Gross Turnover from Retail Busines", String.Empty, String.Empty, String.Empty };
                rr = AddRowToTable(rValues, iTbl, 1, 3);
                rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '=');

                rValues = new string[] { String.Empty, "Gross Receipts", String.Empty, FormatHelper.Num2Pic(dTot44bE, 1), String.Empty };
                rr = AddRowToTable(rValues, iTbl);

                rValues = new string[] { String.Empty, "Deemed Income", String.Empty, String.Empty, FormatHelper.Num2Pic(dAmt, 2) };
                rr = AddRowToTable(rValues, iTbl);

                dAmt -= Modu_AddLess(pBpMn, pBpMn.Dedn44, "Less : Allowable Expenditures / Deductions", "L", dAmt);
                dAmt += Modu_AddLess(pBpMn, pBpMn.Addn44, "Add : Allowable Income", "A", dAmt);

                rr[4].TotalCell = RTotals.PARENT;
            }

            // The comparison runs only when a section applied; otherwise the computed figure is
            // returned unchanged.
            if (isAssmntSctn44) dAmt = Get_Higher(pBpMn, pBpCoFnl, dAmt, sSctn);
            else dAmt = pBpCoFnl;

            return dAmt;
        }

        /// <summary>
        /// This methos fetches the Interest to Partners (If any from that Co mapping). After case referencing, it hands out the best from what is given to it
        /// </summary>
        internal double Get_Higher(Anx_BP_Mn drBm, double dBpCoFnl, double dPiCoFnl, string sSctn)
        {
            double dAmt = 0;

            string hdr = "BP_INT2PRTNR_" + drBm.Co_Ctr;
            if (htCurrWrkgDtls.ContainsKey(hdr) == false)
            {
                dAmt = Math.Max(dBpCoFnl, dPiCoFnl);

                hdr = "Higher of the above Two Comparisons U/s " + sSctn;
                rValues = new string[] { String.Empty, hdr, String.Empty, String.Empty, FormatHelper.Num2Pic(dAmt, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 3);
            }
            else
            {
                double out_Amount2 = (double)htCurrWrkgDtls[hdr];

                double dTmp = dBpCoFnl + out_Amount2;
                rValues = new string[] { String.Empty, "Higher of the following TWO Comparisons", String.Empty, String.Empty, String.Empty };
                rr = AddRowToTable(rValues, iTbl, 1, 3);

                // The label embeds the raw double values as text, without the report's number
                // formatting.
                hdr = "a. B&P + Int.to Partner (" + dBpCoFnl + "+" + out_Amount2 + ")";
                rValues = new string[] { String.Empty, hdr, String.Empty, FormatHelper.Num2Pic(dTmp, 1), String.Empty };
                rr = AddRowToTable(rValues, iTbl, 1, 2);


                hdr = "BP_PI_SECTN" + drBm.Co_Ctr;
                // Hashtable returns null for a missing key, so without "BP_PI_SECTN"+Co_Ctr the
                // label reads "b. U/s ".
                hdr = "b. U/s " + htCurrWrkgDtls[hdr];
                rValues = new string[] { String.Empty, hdr, String.Empty, FormatHelper.Num2Pic(dPiCoFnl, 1), String.Empty };
                rr = AddRowToTable(rValues, iTbl);

                dAmt = Math.Max(dTmp, dPiCoFnl);

                rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dAmt, 2) };
                rr = AddRowToTable(rValues, iTbl); rr[3].TotalCell = RTotals.SUB_TOTAL;

                hdr = "COMPARED_Int2Prtnr";
                // This flag makes constructContent subtract the summed interest to partners after
                // the loop.
                htCurrWrkgDtls[hdr] = true;
            }

            // Both paths end by marking the running-column cell of the last row LIFTED.
            rr[4].TotalCell = RTotals.LIFTED;
            return dAmt;
        }

        /// <summary>
        /// Acts only when Modu_Dcs staged rows in iTblX. It prints the heading, copies the five
        /// cells of each staged row into new iTbl rows, and shows the allowed total and the reduced
        /// running figure. It returns pDedsFromDcs in that case and 0 otherwise.
        /// </summary>
        internal double DednOfDcs(string sHdg, double dCurRs, double pDedsFromDcs)
        {
            bool lvHasData = false;
            double dDedWithin = 0;
            double dOut = 0;

            #region LessDcs
            if (iTblX.Rows.Count > 0)
            {
                #region CurrentFlow
                lvHasData = true;
                rValues = new string[] { String.Empty, sHdg, String.Empty, String.Empty, String.Empty };
                rr = AddRowToTable(rValues, iTbl, 1, 3);
                rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                for (int kK = 0; kK < iTblX.Rows.Count; kK++)
                {
                    iRow lvRow;
                    lvRow = iTbl.NewRow();
                    iRow nr = iTblX.Rows[kK];
                    if (nr != null) lvRow.ImportCells(nr, 0, 0, 5);
                }
                // The used staging table is hidden and replaced with an empty hidden one, so rows
                // staged for one entry never print under the next.
                iTblX.Print = false;
                iTblX = ConstructDefinedTable(this.report, iKSz, lrc);
                iTblX.Print = false;
                #endregion

                dDedWithin += pDedsFromDcs;
            }
            #endregion

            if (lvHasData)
            {
                rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dDedWithin, 2) };
                rr = AddRowToTable(rValues, iTbl); rr[3].TotalCell = RTotals.SUB_TOTAL;

                dOut = dCurRs - dDedWithin;

                rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dOut, 2) };
                rr = AddRowToTable(rValues, iTbl); rr[4].TotalCell = RTotals.VALUE;
            }

            return dDedWithin;
        }

        /// <summary>
        /// Walks the master parameters of group "0303" in master order and takes the rows in dvO
        /// for each code. Add-back amounts go into iTbl and allowed workings are staged in iTblX.
        /// Returns {total added back, total allowed}.
        /// </summary>
        internal double[] Modu_Dcs(Anx_BP_Mn pBpMn, Anx_BP_Othr[] dvO, string sHdg, double dCurRs)
        {
            double dOut = 0;
            double dTotDedDef = 0;
            double dTotDedsDcs = 0;
            double dRs = 0;
            int iLtr = 0;
            bool isFirst = true;
            bool hasSomeData = false;
            string sLtr, hdr;
            int rowToHave;

            // A fresh Bp_Dcs for this entry supplies the computed amounts, indexed by the code's
            // position in asFixCd.
            Bp_Dcs BpDcs = new Bp_Dcs(pBpMn, mDicParamSlabs);

            BpOthrColl dvOfix = new BpOthrColl(dvO);
            BpOthrColl dvOfix2Rs = null;
            Anx_BP_Othr dr;

            Parameter[] lvarParams0303 = ((ParamColl)MasterParams.Instance)["0303"];
            foreach (Parameter k in lvarParams0303)
            {
                #region Foreach
                hdr = k.P_Fix_Cd;
                rowToHave = -1;
                if (hdr == null) continue;
                // rowToHave stays -1 when the code is not in asFixCd. Only the 35A/35AB/35DDA, 35D
                // and Int2P cases index the Bp_Dcs arrays with it.
                for (int i = 0; i < BpDcs.asFixCd.Length; i++) if (BpDcs.asFixCd[i].Equals(hdr)) { rowToHave = i; break; }
                dvOfix2Rs = dvOfix[hdr];
                dvOfix2Rs.SortByPfixcdSubCtr();
                // Codes with no rows are skipped entirely, and the heading is printed once, before
                // the first code that has rows.
                if (dvOfix2Rs.Count > 0)
                {
                    hasSomeData = true;
                    if (isFirst)
                    {
                        isFirst = false;
                        rValues = new string[] { String.Empty, sHdg, String.Empty, String.Empty, String.Empty };
                        rr = AddRowToTable(rValues, iTbl, 1, 3);
                        rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');
                    }

                    dRs = 0;
                    switch (hdr)
                    {
                        case "0303_35A":
                        case "0303_35AB":
                        case "0303_35DDA":
                            #region 35A/35AB/35DDA

                            // Staged rows take letters from the field counter iSrlDcsInIcs;
                            // add-back rows in iTbl use the local iLtr, which restarts on each
                            // call.
                            sLtr = FormatHelper.alphaLower.Substring(iSrlDcsInIcs++, 1) + ". ";
                            rValues = new string[] { String.Empty, sLtr + k.P_Items, String.Empty, String.Empty, String.Empty };
                            rr = AddRowToTable(rValues, iTblX, 1, 3);

                            rValues = new string[] { String.Empty, "Amount spend", FormatHelper.Num2Pic(BpDcs.adAmt_CapEmplyd[rowToHave], 1), String.Empty, String.Empty };
                            rr = AddRowToTable(rValues, iTblX); rr[1].Para.Texts[0].SetIndent(RIndent.EIGHT, 3);

                            // The computed allowable amount is staged and counted into the allowed
                            // total, while the actual amount (adAmt_Actl) is added back.
                            dOut = BpDcs.adAmt_Cal[rowToHave];
                            dTotDedsDcs += dOut;

                            rValues = new string[] { String.Empty, BpDcs.asHd_Cal1[rowToHave], String.Empty, FormatHelper.Num2Pic(dOut, 1), String.Empty };
                            rr = AddRowToTable(rValues, iTblX); rr[1].Para.Texts[0].SetIndent(RIndent.EIGHT, 3);

                            sLtr = FormatHelper.alphaLower.Substring(iLtr++, 1) + ". " + k.P_Items;
                            dRs = BpDcs.adAmt_Actl[rowToHave];
                            rValues = new string[] { String.Empty, sLtr, String.Empty, FormatHelper.Num2Pic(dRs, 1), String.Empty };
                            rr = AddRowToTable(rValues, iTbl, 1, 2); rr[1].Para.Texts[0].SetIndent(RIndent.TWELVE, 5);
                            #endregion
                            break;
                        case "0303_35D":
                            #region 35D
                            sLtr = FormatHelper.alphaLower.Substring(iSrlDcsInIcs++, 1) + ". ";
                            rValues = new string[] { String.Empty, sLtr + k.P_Items, String.Empty, FormatHelper.Num2Pic(BpDcs.adAmt_Dr2PL[rowToHave], 1), String.Empty };
                            rr = AddRowToTable(rValues, iTblX, 1, 2);

                            // When capital employed is nonzero, the amount on the heading row is
                            // blanked and the amortisation working is printed beneath it instead.
                            if (BpDcs.adAmt_CapEmplyd[rowToHave] != 0)
                            {
                                #region Prtr
                                rr[3].SetText("");
                                rValues = new string[] { String.Empty, "Eligible P-Expenses to be Amortised", FormatHelper.Num2Pic(BpDcs.dAmt2Amrts, 1), String.Empty, String.Empty };
                                rr = AddRowToTable(rValues, iTblX); rr[1].Para.Texts[0].SetIndent(RIndent.EIGHT, 3);

                                rValues = new string[] { String.Empty, "Capital Employed", FormatHelper.Num2Pic(BpDcs.adAmt_CapEmplyd[rowToHave], 1), String.Empty, String.Empty };
                                rr = AddRowToTable(rValues, iTblX); rr[1].Para.Texts[0].SetIndent(RIndent.EIGHT, 3);

                                rValues = new string[] { String.Empty, BpDcs.asHd_Cal1[rowToHave], FormatHelper.Num2Pic(BpDcs.adAmt_Cal[rowToHave], 1), String.Empty, String.Empty };
                                rr = AddRowToTable(rValues, iTblX); rr[1].Para.Texts[0].SetIndent(RIndent.EIGHT, 3);
                                #endregion
                            }

                            // For 35D the allowed amount is the amortised figure dCal2_AmoPrlExp;
                            // the amount debited to P&L is what gets added back.
                            dOut = BpDcs.dCal2_AmoPrlExp;
                            rValues = new string[] { String.Empty, BpDcs.asHd_Cal2[rowToHave], String.Empty, FormatHelper.Num2Pic(dOut, 1), String.Empty };

                            dTotDedsDcs += dOut;
                            rr = AddRowToTable(rValues, iTblX, 1, 2); rr[1].Para.Texts[0].SetIndent(RIndent.EIGHT, 3);

                            sLtr = FormatHelper.alphaLower.Substring(iLtr++, 1) + ". " + k.P_Items;
                            dRs = BpDcs.adAmt_Dr2PL[rowToHave];

                            rValues = new string[] { String.Empty, sLtr, String.Empty, FormatHelper.Num2Pic(dRs, 1), String.Empty };
                            rr = AddRowToTable(rValues, iTbl, 1, 2); rr[1].Para.Texts[0].SetIndent(RIndent.TWELVE, 5);
                            #endregion
                            break;
                        case "0303_Int2P":
                            #region Int2P
                            sLtr = FormatHelper.alphaLower.Substring(iSrlDcsInIcs++, 1) + ". ";
                            rValues = new string[] { String.Empty, sLtr + k.P_Items, String.Empty, FormatHelper.Num2Pic(BpDcs.adAmt_Cal[rowToHave], 1), String.Empty };
                            rr = AddRowToTable(rValues, iTblX, 1, 2);

                            hdr = "BP_INT2PRTNR_" + pBpMn.Co_Ctr;
                            // Recorded per Co_Ctr so that Get_Higher can include this interest in
                            // its comparison for the same entry.
                            htCurrWrkgDtls[hdr] = BpDcs.adAmt_Cal[rowToHave];

                            dOut = BpDcs.adAmt_Cal[rowToHave];
                            dTotDedsDcs += dOut;
                            dTotInt2Prtnr += dOut;

                            sLtr = FormatHelper.alphaLower.Substring(iLtr++, 1) + ". " + k.P_Items;
                            dRs = BpDcs.adAmt_Actl[rowToHave];
                            rValues = new string[] { String.Empty, sLtr, String.Empty, FormatHelper.Num2Pic(dRs, 1), String.Empty };
                            rr = AddRowToTable(rValues, iTbl, 1, 2); rr[1].Para.Texts[0].SetIndent(RIndent.TWELVE, 5);
                            #endregion
                            break;
                        // 40(b) rows add back nothing here; the 40(b) block handles them instead.
                        case "0303_40b":
                            dRs = 0;
                            break;
                        case "0303_Others":
                            #region Mnys
                            dRs = MultyRows(dvOfix2Rs.ToArray(), iLtr);
                            #endregion
                            break;
                        default:
                            #region default
                            // Other codes add back only the first row's O_Amt1.
                            dr = dvOfix2Rs[0];
                            sLtr = FormatHelper.alphaLower.Substring(iLtr++, 1) + ". " + k.P_Items;
                            dRs = dr.O_Amt1;
                            rValues = new string[] { String.Empty, sLtr, String.Empty, FormatHelper.Num2Pic(dRs, 1), String.Empty };
                            rr = AddRowToTable(rValues, iTbl, 1, 2); rr[1].Para.Texts[0].SetIndent(RIndent.TWELVE, 5);
                            #endregion
                            break;
                    }
                    dTotDedDef += dRs;
                }
                #endregion
            }

            if (hasSomeData)
            {
                rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dTotDedDef, 2) };
                rr = AddRowToTable(rValues, iTbl); rr[3].TotalCell = RTotals.SUB_TOTAL;

                // The running figure after the add-back is printed; subtracting the allowed part
                // is left to DednOfDcs.
                dOut = dCurRs + dTotDedDef;

                rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dOut, 2) };
                rr = AddRowToTable(rValues, iTbl); rr[4].TotalCell = RTotals.VALUE;
            }
            return new double[2] { dTotDedDef, dTotDedsDcs };
        }

        /// <summary>
        /// An empty set prints nothing and returns 0. A single row with no description puts its
        /// amount on the heading row in column pSnglRowKol. Otherwise each row gets an uppercase
        /// letter with its amount in column pSnglRowKol - 1, and the total goes in pSnglRowKol.
        /// </summary>
        internal double MultyRowsWithHdg(Anx_BP_Othr[] pOthrs, string sHdg, int pSnglRowKol)
        {
            double dOth = 0;
            double dRs;
            int iLtr = 0;
            if (pOthrs.Length > 0)
            {
                rValues = new string[] { String.Empty, sHdg, String.Empty, String.Empty, String.Empty };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[1].Para.SetIndent(RIndent.TWELVE, 5);

                #region Check ONE ROW situation
                bool lvHdgHasContent = pOthrs[0].O_Desc.HasContent();
                if (pOthrs.Length == 1 && lvHdgHasContent == false)
                {
                    dOth = pOthrs[0].O_Amt1;
                    rr[pSnglRowKol].SetText(FormatHelper.Num2Pic(dOth, 2));
                }
                #endregion
                else
                {
                    rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');
                    rr.MergeMany(1, 3);

                    #region foreach
                    foreach (Anx_BP_Othr o in pOthrs)
                    {
                        dRs = o.O_Amt1;
                        sHdg = FormatHelper.alphaUpper.Substring(iLtr++, 1) + ". " + o.O_Desc;

                        rValues = new string[] { string.Empty, sHdg, string.Empty, string.Empty, string.Empty };
                        rr = AddRowToTable(rValues, iTbl);

                        rr[pSnglRowKol - 1].SetText(FormatHelper.Num2Pic(dRs, 1));
                        rr[1].Para.SetIndent(RIndent.TWELVE, 5);
                        dOth += dRs;
                    }
                    #endregion

                    rValues = new string[] { String.Empty, string.Empty, string.Empty, string.Empty, String.Empty };
                    rr = AddRowToTable(rValues, iTbl); rr[pSnglRowKol - 1].TotalCell = RTotals.VALUE;
                    rr[pSnglRowKol].SetText(FormatHelper.Num2Pic(dOth, 1));
                }
            }
            return dOth;
        }

        /// <summary>
        /// Letters start at iSrl, which is passed by value, so the caller's counter does not move.
        /// Returns the sum of O_Amt1.
        /// </summary>
        internal double MultyRows(Anx_BP_Othr[] pBpOthrs, int iSrl)
        {
            double dAmt = 0;
            double dRs;
            string sHdg;
            foreach (Anx_BP_Othr pBpOthr in pBpOthrs)
            {
                dRs = pBpOthr.O_Amt1;
                sHdg = FormatHelper.alphaLower.Substring(iSrl++, 1) + ". " + pBpOthr.O_Desc;

                rValues = new string[] { String.Empty, sHdg, String.Empty, FormatHelper.Num2Pic(dRs, 1), String.Empty };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[1].Para.SetIndent(RIndent.TWELVE, 5);
                dAmt += dRs;
            }

            return dAmt;
        }

        /// <summary>
        /// Prints the amount and the resulting running figure; with 20000 current and 5000 under
        /// "A" it shows 25000. It returns only the amount, so the caller must update its own total,
        /// as every caller here does.
        /// </summary>
        internal double PrintRow(Anx_BP_Othr pBpOthr, string pHdg, string pA_L, double pCurAmt)
        {
            double dOut = 0;
            if (pBpOthr != null)
            {
                if (pBpOthr.O_Amt1 != 0)
                {
                    dOut = pBpOthr.O_Amt1;

                    rValues = new string[] { String.Empty, pHdg, String.Empty, String.Empty, FormatHelper.Num2Pic(dOut, 2) };
                    rr = AddRowToTable(rValues, iTbl, 1, 3);
                    rr[1].Para.SetIndent(RIndent.TWELVE, 3);
                    double dRs = (pA_L == "A" ? pCurAmt + dOut : pCurAmt - dOut);

                    rValues = new string[] { String.Empty, string.Empty, string.Empty, string.Empty, FormatHelper.Num2Pic(dRs, 2) };
                    rr = AddRowToTable(rValues, iTbl, 1, 3);
                    rr[4].TotalCell = RTotals.VALUE;
                }
            }
            return dOut;
        }

        /// <summary>
        /// Returns the total of the rows without changing the caller's figure; the caller applies
        /// the sign. An empty array prints nothing and returns 0. A single row without a
        /// description prints the heading and amount on one line.
        /// </summary>
        internal double Modu_AddLess(Anx_BP_Mn pBpMn, Anx_BP_Othr[] pBpOthrs, string sHdg, string sA_L, double dCurRs)
        {
            double dOut = 0;
            double dRs;
            int iLtr = 0;
            bool isFirst = true;
            bool hasSomeData = false;
            string hdr;
            Parameter drPrm;

            #region Prtr
            if (pBpOthrs.Length == 1 && pBpOthrs[0].O_Desc.HasContent() == false)
            {
                #region Prtr
                // For codes starting "0320" the amount is O_Amt2 - O_Amt1; 12000 and 9000 give
                // 3000, and the label shows "(12000 - 9000)".
                if (pBpOthrs[0].P_Fix_Cd.StartsWith("0320")) dOut = pBpOthrs[0].O_Amt2 - pBpOthrs[0].O_Amt1;
                else dOut = pBpOthrs[0].O_Amt1;

                rValues = new string[] { String.Empty, sHdg, String.Empty, String.Empty, FormatHelper.Num2Pic(dOut, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 3);

                dCurRs = (sA_L.Equals("A") ? dCurRs + dOut : dCurRs - dOut);

                rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dCurRs, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[4].TotalCell = RTotals.VALUE;
                #endregion
            }
            #endregion
            else
            {
                foreach (Anx_BP_Othr pBpOthr in pBpOthrs)
                {
                    #region foreach

                    hasSomeData = true;
                    if (isFirst)
                    {
                        #region Prtr
                        isFirst = false;
                        rValues = new string[] { String.Empty, sHdg, String.Empty, String.Empty, String.Empty };
                        rr = AddRowToTable(rValues, iTbl, 1, 4);
                        rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');
                        #endregion
                    }

                    string lvFxd = pBpOthr.O_Desc;
                    if (lvFxd.HasContent() == false)
                    {
                        // Rows without a description take their text from the master parameter
                        // with the same code.
                        drPrm = ((ParamColl)MasterParams.Instance).GetByPFixCd(pBpOthr.P_Fix_Cd);
                        lvFxd = drPrm.P_Items;
                    }
                    if (pBpOthr.P_Fix_Cd.StartsWith("0320"))
                    {
                        #region Prtr
                        dRs = pBpOthr.O_Amt2 - pBpOthr.O_Amt1;
                        hdr = FormatHelper.alphaLower.Substring(iLtr++, 1) + ". " + lvFxd + "  (" + pBpOthr.O_Amt2 + " - " + pBpOthr.O_Amt1 + ")";
                        #endregion
                    }
                    else
                    {
                        #region Prtr
                        dRs = pBpOthr.O_Amt1;
                        hdr = FormatHelper.alphaLower.Substring(iLtr++, 1) + ". " + lvFxd;
                        #endregion
                    }
                    dOut += dRs;

                    rValues = new string[] { String.Empty, hdr, String.Empty, FormatHelper.Num2Pic(dRs, 1), String.Empty };
                    rr = AddRowToTable(rValues, iTbl, 1, 2); rr[1].Para.Texts[0].SetIndent(RIndent.TWELVE, 3);
                    #endregion
                }

                #region hasSomeData

                if (hasSomeData)
                {
                    rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dOut, 2) };
                    rr = AddRowToTable(rValues, iTbl); rr[3].TotalCell = RTotals.SUB_TOTAL;

                    dCurRs = (sA_L.Equals("A") ? dCurRs + dOut : dCurRs - dOut);

                    rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dCurRs, 2) };
                    rr = AddRowToTable(rValues, iTbl); rr[4].TotalCell = RTotals.VALUE;
                }
                #endregion
            }
            return dOut;
        }

        /// <summary>
        /// The method returns a block from array of DprMn objects that conform to a
        /// particular BlockNo and Dpr_Rate
        /// </summary>
        private Anx_Bp_Dpr_Mn[] GetCurrBlockDpr(int pBlk, int pBscRate, Anx_Bp_Dpr_Mn[] pDprMns)
        {
            // Order follows pDprMns, which the caller has already sorted by block, rate and
            // counter.
            List<Anx_Bp_Dpr_Mn> lvOut = new List<Anx_Bp_Dpr_Mn>();
            foreach (Anx_Bp_Dpr_Mn lvDv in pDprMns) if (lvDv.Block_No == pBlk && lvDv.Dpr_Rate == pBscRate) { lvOut.Add(lvDv); }
            return lvOut.ToArray();
        }

        /// <summary>
        /// Builds the separate depreciation table. For each entry it prints every matching block
        /// from a fixed list with its item rows and block total, then an entry grand total. It
        /// stores the entry's net tax depreciation for constructContent and writes the block and
        /// summary totals to mDic2Save.
        /// </summary>
        private void DprctnBlock(Anx_BP_Mn[] dvBMn)
        {
            iText lvTxt = report.AddText("Clause 14 : Depreciation Allowable as per the Income-Tax Act, 1961.");
            // The title stays hidden until a block prints and is removed from the report if none
            // does.
            lvTxt.Print = false;
            lvTxt.TextStyle = RTextStyle.BOLD;
            lvTxt.HAlign = RHAlignment.CENTER;
            int[] iRs3 = new int[] { 2, 0, 6, 12, 11, 10, 11, 11, 11, 11, 11 };
            int iWidth = 128;
            int iSlNo = 1;
            RHAlignment[] lrCD = new RHAlignment[] { RHAlignment.LEFT, RHAlignment.LEFT, RHAlignment.CENTER, RHAlignment.RIGHT, RHAlignment.RIGHT, RHAlignment.RIGHT, RHAlignment.RIGHT, RHAlignment.RIGHT, RHAlignment.RIGHT, RHAlignment.RIGHT, RHAlignment.RIGHT };
            iTable lvtblDpr = ConstructDefinedTable(this.report, iWidth, iRs3, lrCD);
            // Declared outside the entry loop, so once any entry prints a block these flags stay
            // set for later entries.
            bool isPrint = false,
                isPrintTop = false,
                isPrntScndTop = false;
            // Running sums of the 15 block-total figures across all entries; Save_DprBlocks adds
            // into this array.
            double[] dTDpr2 = new double[16];
            foreach (Anx_BP_Mn t in dvBMn)
            {
                #region foreach

                #region CO
                string sCoNam = (t.Co_Name.HasContent() ? t.Co_Name + " - " : "");

                double dTOpng = 0,
                    dTDpr = 0,
                    dTDisA = 0,
                    dTClsg = 0;
                bool isTitle;
                var tDprColl = new System.Collections.ArrayList();

                // Each row defines one block. Positions 0 and 1 are the block number and basic
                // rate matched by GetCurrBlockDpr. Position 2 is the key suffix used by
                // Save_DprBlocks, and position 3 the category index into dDprBlkTot. Position 4 is
                // the row of DprctnCateg.sForm that gives the key prefix. List order fixes print
                // order.
                tDprColl.Add(new int[] { 100, 5, 0, 0, 1 });
                tDprColl.Add(new int[] { 100, 10, 1, 0, 1 });
                tDprColl.Add(new int[] { 100, 100, 2, 0, 1 });
                tDprColl.Add(new int[] { 300, 10, 0, 2, 2 });
                tDprColl.Add(new int[] { 700, 25, 0, 3, 4 });
                tDprColl.Add(new int[] { 500, 15, 0, 1, 3 });
                tDprColl.Add(new int[] { 500, 30, 2, 1, 3 });
                tDprColl.Add(new int[] { 500, 40, 3, 1, 3 });
                tDprColl.Add(new int[] { 500, 50, 4, 1, 3 });
                tDprColl.Add(new int[] { 500, 60, 5, 1, 3 });
                tDprColl.Add(new int[] { 500, 80, 6, 1, 3 });
                tDprColl.Add(new int[] { 500, 100, 7, 1, 3 });
                tDprColl.Add(new int[] { 500, 20, 1, 4, 3 });

                var tDprColln = new DprctnColln(t.DprMn);
                tDprColln.SortByBlockRateCtr();
                Anx_Bp_Dpr_Mn[] lvDprMns = new Anx_Bp_Dpr_Mn[0];
                DprctnBlock tBlock;
                Anx_Bp_Dpr_Othr tDepB4 = null;
                for (int i = 0; i < tDprColl.Count; i++)
                {
                    #region Blocks
                    isTitle = false;
                    lvDprMns = GetCurrBlockDpr(((int[])tDprColl[i])[0], ((int[])tDprColl[i])[1], tDprColln.ToArray());
                    if (lvDprMns.Length > 0)
                    {
                        // Category 1 sets the DprAny_PM flag; any other category sets DprAny_Othr.
                        if (((int[])tDprColl[i])[3] == 1) isPrintTop = true;
                        else isPrntScndTop = true;

                        tBlock = new DprctnBlock(lvDprMns);
                        if (isPrint == false)
                        {
                            isPrint = true;
                            lvTxt.Print = true;

                            // The column header is printed once, before the first block of the
                            // whole table.
                            Hdg_BlockDpr(lvtblDpr, iRs3, lrCD, iWidth);
                        }

                        #region foreach
                        foreach (DprctnItem tDpr in tBlock)
                        {
                            // Reset for each item, so items without additions print no addition
                            // amount, date or additional-rate marker.
                            tDepB4 = new Anx_Bp_Dpr_Othr();

                            string sDate = "";
                            if (tDpr.Addtns.Length > 0)
                            {
                                tDepB4 = tDpr.Addtns[0];
                                // Uses the put-to-use date when one is set, else the addition
                                // date.
                                sDate = (tDepB4.Put2Use_Date.HasDate() ? tDepB4.Put2Use_Date_Str : tDepB4.Addn_Date_Str);
                            }
                            if (isTitle == false)
                            {
                                isTitle = true;

                                #region Print Title
                                string itmTypeDesc = DprctnCateg.GetDesc(tDpr.BlockNo);
                                rValues = new string[] { String.Empty, sCoNam + itmTypeDesc, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty };
                                rr = AddRowToTable(rValues, lvtblDpr, 1, 6);
                                rr[1].TextStyle = RTextStyle.BOLD; rr[1].TextSize = RTextSize.SMALL;
                                #endregion

                                // The entry name prefixes only the first block title of that
                                // entry.
                                sCoNam = "";
                            }

                            #region print
                            string itmType = tDpr.ItmDesc + (tDepB4.Rate_Addtnl > 0 ? "  *(" + tDepB4.Rate_Addtnl + "%)" : "");
                            rValues = new string[] { (iSlNo++).ToString(), itmType, FormatHelper.Num2Pic(tDpr.dRateBsc, 0),
                                                                 FormatHelper.Num2Pic(tDpr.dOpng, 1), 
                                                                 FormatHelper.Num2Pic(tDepB4.Addn_Amt, 1, eZeroStyle.Blank),
                                                                 sDate,
                                                                 FormatHelper.Num2Pic(tDpr.dDedB4 + tDpr.dDedAftr, 1),
                                                                 String.Empty,
                                                                 String.Empty,
                                                                 FormatHelper.Num2Pic(tDpr.dExpr, 1),
                                                                 String.Empty };
                            rr = AddRowToTable(rValues, lvtblDpr);
                            #endregion

                            // Additions after the first get their own rows showing description,
                            // amount and date.
                            if (tDpr.Addtns.Length > 1)
                            {
                                for (int i1 = 1; i1 < tDpr.Addtns.Length; i1++)
                                {
                                    itmType = tDpr.Addtns[i1].Addn_Desc + (tDpr.Addtns[i1].Rate_Addtnl > 0 ? "  *(" + tDpr.Addtns[i1].Rate_Addtnl + "%)" : "");
                                    sDate = (tDpr.Addtns[i1].Put2Use_Date.HasDate() ? tDpr.Addtns[i1].Put2Use_Date_Str : tDpr.Addtns[i1].Addn_Date_Str);
                                    rValues = new string[] { String.Empty, itmType, String.Empty, String.Empty, FormatHelper.Num2Pic(tDpr.Addtns[i1].Addn_Amt, 1, eZeroStyle.Blank), sDate, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty };
                                    rr = AddRowToTable(rValues, lvtblDpr);
                                }
                            }
                        }
                        #endregion

                        double dTDed = tBlock.dBlkTot_DedB4 + tBlock.dBlkTot_DedAftr;
                        // Opening plus full additions before and after, less deductions. For
                        // example, 100000 + 20000 + 10000 - 5000 gives 125000.
                        double dSubTot = tBlock.dBlkTot_Opng + tBlock.dBlkTot_AddB4_Full + tBlock.dBlkTot_AddAftr_Full - tBlock.dBlkTot_DedB4 - tBlock.dBlkTot_DedAftr;

                        dTOpng += tBlock.dBlkTot_Opng;
                        dTDpr += tBlock.dBlkTot_Dpr;
                        dTDisA += tBlock.dBlkTot_Expr;
                        dTClsg += tBlock.dBlkTot_Clsg;

                        Prynt_BlockTot(lvtblDpr, tBlock.dBlkTot_Opng, tBlock.dBlkTot_AddB4_Full + tBlock.dBlkTot_AddAftr_Full, dTDed, dSubTot, tBlock.dBlkTot_Dpr, tBlock.dBlkTot_Expr, tBlock.dBlkTot_Clsg);


                        // The order of these 15 values must match the name list in Save_DprBlocks,
                        // the positions 11 (depreciation) and 13 (gain/loss) used there, and the
                        // DprTot_ indexes below.
                        double[] dBlkTot2Save = new double[]{
                            tBlock.dBlkTot_Opng,
                            tBlock.dBlkTot_AddB4_Full,
                            tBlock.dBlkTot_DedB4,
                            tBlock.dBlkTot_DprOnFull,
                            tBlock.dBlkTot_AddAftr_Full,
                            tBlock.dBlkTot_DedAftr,
                            tBlock.dBlkTot_DprOnHalf,
                            tBlock.dBlkTot_DprFull,
                            tBlock.dBlkTot_DprHalf,
                            tBlock.dBlkTot_DprAddtlFull,
                            tBlock.dBlkTot_DprAddtlHalf,
                            tBlock.dBlkTot_Dpr,
                            tBlock.dBlkTot_Expr,
                            tBlock.dBlkTot_GnLoss,
                            tBlock.dBlkTot_Clsg
                        };

                        dTDpr2 = Save_DprBlocks((int[])tDprColl[i], dBlkTot2Save, dTDpr2);
                    }
                    #endregion
                }
                if (isPrint)
                {
                    #region Grand Total
                    rValues = new string[] { String.Empty, "Grand Total ===>", String.Empty, FormatHelper.Num2Pic(dTOpng, 1), String.Empty, String.Empty, String.Empty, String.Empty,
                                             FormatHelper.Num2Pic(dTDpr, 1),
                                             FormatHelper.Num2Pic(dTDisA, 1), 
                                             FormatHelper.Num2Pic(dTClsg, 1)};
                    rr = AddRowToTable(rValues, lvtblDpr);
                    rr[3].TotalCell = RTotals.LIFTED;
                    rr[8].TotalCell = RTotals.LIFTED;
                    rr[9].TotalCell = RTotals.LIFTED;
                    rr[10].TotalCell = RTotals.LIFTED;
                    #endregion
                }

                // Net depreciation less expenditure is stored only when positive, so
                // constructContent subtracts nothing for a zero or negative result.
                double dTtlDpr = dTDpr - dTDisA;
                if (dTtlDpr > 0)
                {
                    string hdr = "DPRCTN_" + t.Co_Ctr;
                    htCurrWrkgDtls[hdr] = dTtlDpr;
                }

                if (isPrint == false) report.Elements.Remove(lvTxt);
                else
                {
                    // Written inside the entry loop from cumulative sums, so the last entry's
                    // write holds the totals for all entries.
                    mDic2Save["DprTot_Opng"] = dTDpr2[0];
                    mDic2Save["DprTot_AddB"] = dTDpr2[1];
                    mDic2Save["DprTot_Ded"] = dTDpr2[2];
                    mDic2Save["DprTot_OAD"] = dTDpr2[3];
                    mDic2Save["DprTot_AddA"] = dTDpr2[4];
                    mDic2Save["DprTot_Ded2"] = dTDpr2[5];
                    mDic2Save["DprTot_DonHlf"] = dTDpr2[6];
                    mDic2Save["DprTot_Dpr1"] = dTDpr2[7];
                    mDic2Save["DprTot_Dpr2"] = dTDpr2[8];
                    mDic2Save["DprTot_AD_BS"] = dTDpr2[9];
                    mDic2Save["DprTot_AD_AS"] = dTDpr2[10];
                    mDic2Save["DprTot_TDpr"] = dTDpr2[11];
                    mDic2Save["DprTot_Exptr"] = dTDpr2[12];
                    mDic2Save["DprTot_GnL_50"] = dTDpr2[13];
                    mDic2Save["DprTot_ClsgB"] = dTDpr2[14];
                    // Total assets added is the sum of additions before and after.
                    mDic2Save["DprTot_Asset"] = dTDpr2[1] + dTDpr2[4];

                    mDic2Save["DprTot_Bldg"] = dDprBlkTot[0];
                    mDic2Save["DprTot_PM"] = dDprBlkTot[1];
                    mDic2Save["DprTot_Furn"] = dDprBlkTot[2];
                    mDic2Save["DprTot_Ia"] = dDprBlkTot[3];
                    mDic2Save["DprTot_Shp"] = dDprBlkTot[4];

                    // Summary flags are 1 when any category has a nonzero depreciation or
                    // gain/loss total.
                    bool lvIsAzztn = (dDprBlkTot[0] != 0 || dDprBlkTot[1] != 0 || dDprBlkTot[2] != 0 || dDprBlkTot[3] != 0 || dDprBlkTot[4] != 0);
                    mDic2Save["DprTotGL_Bldg"] = dDprBlkTot_GL[0];
                    mDic2Save["DprTotGL_PM"] = dDprBlkTot_GL[1];
                    mDic2Save["DprTotGL_Furn"] = dDprBlkTot_GL[2];
                    mDic2Save["DprTotGL_Ia"] = dDprBlkTot_GL[3];
                    mDic2Save["DprTotGL_Shp"] = dDprBlkTot_GL[4];

                    bool lvIsGlstn = (dDprBlkTot_GL[0] != 0 || dDprBlkTot_GL[1] != 0 || dDprBlkTot_GL[2] != 0 || dDprBlkTot_GL[3] != 0 || dDprBlkTot_GL[4] != 0);

                    mDic2Save["DprAny_PM"] = (isPrintTop ? 1 : 0);
                    mDic2Save["DprAny_Othr"] = (isPrntScndTop ? 1 : 0);
                    mDic2Save["DprAny_DprSmry"] = (lvIsAzztn ? 1 : 0);
                    mDic2Save["DprAny_GL50"] = (lvIsGlstn ? 1 : 0);
                }

                lvtblDpr.TextSize = RTextSize.NORMAL;
                #endregion
                #endregion
            }
        }

        /// <summary>
        /// Adds each of the 15 block figures into its key (the sForm prefix, the figure name, "."
        /// and blkRef), so matching blocks from several entries sum up. It also adds them into
        /// pTot2Cfd in place and returns the same array.
        /// </summary>
        internal double[] Save_DprBlocks(int[] pBlkVals, double[] pBlkTot2Save, double[] pTot2Cfd)
        {
            int blkRef = pBlkVals[2];
            int iDy = pBlkVals[3];

            int pFxdRow = pBlkVals[4];

            double[] dTot2Cfd = pTot2Cfd;

            string itmType;
            itmType = DprctnCateg.sForm[pFxdRow];

            string lvPrmKy;
            string[] ary = { "Opng", "AddB", "Ded", "OAD", "AddA", "Ded2", "DonHlf", "Dpr1", "Dpr2", "DprAdtl1", "DprAdtl2", "TDpr", "Exptr", "GnL50", "ClsgB" };
            double lvBlkTot2Save;
            for (int i = 0; i < ary.Length; i++)
            {
                lvPrmKy = itmType + ary[i] + "." + blkRef;
                lvBlkTot2Save = pBlkTot2Save[i];
                if (mDic2Save.ContainsKey(lvPrmKy)) lvBlkTot2Save += mDic2Save[lvPrmKy];
                mDic2Save[lvPrmKy] = lvBlkTot2Save;

                dTot2Cfd[i] += pBlkTot2Save[i];
            }

            // Category totals take block depreciation (position 11) and gain/loss (position 13).
            dDprBlkTot[iDy] += pBlkTot2Save[11];
            dDprBlkTot_GL[iDy] += pBlkTot2Save[13];

            return dTot2Cfd;
        }

        internal void Prynt_BlockTot(iTable iTblDpr, double dTOpng, double dAddn, double dTDed, double dSubTot, double dTDpr, double dTDisA, double dClsg)
        {
            // A negative closing balance prints as 0; the value passed in is not changed for the
            // caller.
            dClsg = dClsg < 0 ? 0 : dClsg;

            rValues = new string[] { String.Empty, "B l o c k  T o t a l", String.Empty, FormatHelper.Num2Pic(dTOpng, 1), FormatHelper.Num2Pic(dAddn, 1), String.Empty, 
                                     FormatHelper.Num2Pic(dTDed, 1),
                                     FormatHelper.Num2Pic(dSubTot, 1),
                                     FormatHelper.Num2Pic(dTDpr, 1),
                                     FormatHelper.Num2Pic(dTDisA, 1),
                                     FormatHelper.Num2Pic(dClsg, 1) };
            rr = AddRowToTable(rValues, iTblDpr);
            // Bold top borders go on every amount column except 5, the date column.
            rr[3].Borders = RBorders.TOP_BOLD;
            rr[4].Borders = RBorders.TOP_BOLD;
            rr[6].Borders = RBorders.TOP_BOLD;
            rr[7].Borders = RBorders.TOP_BOLD;
            rr[8].Borders = RBorders.TOP_BOLD;
            rr[9].Borders = RBorders.TOP_BOLD;
            rr[10].Borders = RBorders.TOP_BOLD;
        }

        internal void Hdg_BlockDpr(iTable iTbl, int[] iKSzD, RHAlignment[] lrcD, int iPgWdth)
        {
            rValues = new string[] { "Sl #", "Particulars", "Rate  %", "Opening Bal.", "Additions", "Addtn.Dt/ Put To Use", "Deductions", "Sub-Total", "Depreciation", "Expenditure", "Balance As On 31/3/" + 2009 };
            rr = AddRowToTable(rValues, iTbl);
            rr.Borders = RBorders.TABULAR_SINGLE;
        }


        #region "Section MAT - u/s 115JB"
        /// <summary>
        /// This method handels the W/Flow for Book Profit u/s 115JB (MAT)
        /// </summary>
        /// <param name="pMn">Object containing Business Info</param>
        internal double Modu_MAT(Anx_BP_Mn pMn)
        {
            // Starts from the entry's book profit, adds the sorted additions and subtracts the
            // sorted deductions. For example, 500000 + 60000 - 20000 = 540000. Each amount is also
            // added into the per-code grand totals.
            double dOth = pMn.Buk_Profit;

            rValues = new string[] { String.Empty, "Book Profits as per Companies Act", String.Empty, String.Empty, FormatHelper.Num2Pic(dOth, 2) };
            rr = AddRowToTable(rValues, iTbl, 1, 3);

            mGTotBukP += dOth;

            double dTot = 0, dRs;
            string sLtr;
            int iLtr = 0;
            if (pMn.AddnBukP.Length > 0)
            {
                rValues = new string[] { String.Empty, "Add : Additions in BOOK PROFIT", String.Empty, String.Empty, String.Empty };
                rr = AddRowToTable(rValues, iTbl, 1, 4);
                rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                BpOthrColl dvOfix = new BpOthrColl(pMn.AddnBukP);
                dvOfix.SortByPfixcdSubCtr();
                Anx_BP_Othr[] dvOfix2Rs = dvOfix.ToArray();

                foreach (Anx_BP_Othr o in dvOfix2Rs)
                {
                    string diDesc;
                    Parameter drPrm = ((ParamColl)MasterParams.Instance).GetByPFixCd(o.P_Fix_Cd);
                    diDesc = drPrm.P_Items;
                    // Codes missing from this switch are still printed and summed into dTot but go
                    // into no per-code total; the deferred-tax code is counted under "Othr".
                    switch (o.P_Fix_Cd)
                    {
                        case "0331_A_ItxPd": dGT_BukA_ItxPd += o.O_Amt1; break;
                        case "0331_A_Rsrve": dGT_BukA_Rsrve += o.O_Amt1; break;
                        case "0331_A_ProvUL": dGT_BukA_ProvUL += o.O_Amt1; break;
                        case "0331_A_ProvLosSc": dGT_BukA_ProvLosSc += o.O_Amt1; break;
                        case "0331_A_DivPd": dGT_BukA_DivPd += o.O_Amt1; break;
                        case "0331_A_Exp10": dGT_BukA_Exp10 += o.O_Amt1; break;
                        case "0331_A_Dprctn": dGT_BukA_Dprctn += o.O_Amt1; break;
                        case "0331_A_DfrdTxProv": dGT_BukA_Othr += o.O_Amt1; break;
                        // For the "other" code the user's own description replaces the master
                        // text.
                        case "0331_AOthr": dGT_BukA_Othr += o.O_Amt1; diDesc = o.O_Desc; break;
                    }

                    dRs = o.O_Amt1;
                    sLtr = FormatHelper.alphaLower.Substring(iLtr++, 1) + ". " + diDesc;
                    dTot += dRs;

                    rValues = new string[] { String.Empty, sLtr, String.Empty, FormatHelper.Num2Pic(dRs, 1), String.Empty };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);
                    rr[1].Para.Texts[0].SetIndent(RIndent.TWELVE, 3);
                }
                dOth += dTot;
                mGTotBukP_Add += dTot;

                rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dTot, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[3].TotalCell = RTotals.SUB_TOTAL;

                rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dOth, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[4].TotalCell = RTotals.VALUE;
            }

            iLtr = 0;
            dTot = 0;
            if (pMn.DednBukP.Length > 0)
            {
                rValues = new string[] { String.Empty, "Less : Deductions from BOOK PROFIT", String.Empty, String.Empty, String.Empty };
                rr = AddRowToTable(rValues, iTbl, 1, 4);
                rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                BpOthrColl dvOfix = new BpOthrColl(pMn.DednBukP);
                dvOfix.SortByPfixcdSubCtr();
                Anx_BP_Othr[] dvOfix2Rs = dvOfix.ToArray();

                foreach (Anx_BP_Othr o in dvOfix2Rs)
                {
                    string diDesc;
                    Parameter drPrm = ((ParamColl)MasterParams.Instance).GetByPFixCd(o.P_Fix_Cd);
                    diDesc = drPrm.P_Items;
                    switch (o.P_Fix_Cd)
                    {
                        case "0331_D_WthdrwRsrv": dGT_BukD_WthdrwRsrv += o.O_Amt1; break;
                        case "0331_D_Xmpt10": dGT_BukD_Xmpt10 += o.O_Amt1; break;
                        case "0331_D_WthdrwRrDpr": dGT_BukD_WthdrwRrDpr += o.O_Amt1; break;
                        case "0331_D_UnabsDpr": dGT_BukD_UnabsDpr += o.O_Amt1; break;
                        case "0331_D_SickIndlCo": dGT_BukD_SickIndlCo += o.O_Amt1; break;
                        case "0331_D_DfrdTxCr": dGT_BukD_Othr += o.O_Amt1; break;
                        case "0331_D_Othr": dGT_BukD_Othr += o.O_Amt1; diDesc = o.O_Desc; break;
                    }

                    dRs = o.O_Amt1;
                    sLtr = FormatHelper.alphaLower.Substring(iLtr++, 1) + ". " + diDesc;
                    dTot += dRs;

                    rValues = new string[] { String.Empty, sLtr, String.Empty, FormatHelper.Num2Pic(dRs, 1), String.Empty };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);
                    rr[1].Para.Texts[0].SetIndent(RIndent.TWELVE, 3);
                }
                // The deduction subtotal is taken away from the figure after additions, and the
                // deductions grand total takes it.
                dOth -= dTot;
                mGTotBukP_Ded += dTot;

                rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dTot, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[3].TotalCell = RTotals.SUB_TOTAL;

                rValues = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dOth, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[4].TotalCell = RTotals.VALUE;
            }

            return dOth;
        }
        #endregion

        #region "Section 40(b)"

        /// <summary>
        /// Prints the working of the salary to partners disallowable u/s 40(b) and returns the disallowed amount
        /// </summary>
        /// <param name="pTbl">Table to print the working into</param>
        /// <param name="pOrgGFnlBp">Business income the allowable salary is based on</param>
        /// <param name="pCurTot">Current running total</param>
        /// <param name="pTotSalBonsRem">Salary debited to Profit & Loss Account</param>
        internal double Modu_SBR(iTable pTbl, double pOrgGFnlBp, double pCurTot, double pTotSalBonsRem)
        {
            double dRs = 0;

            double dP1 = 0,
                dP2 = 0,
                dP3 = 0,
                dS1 = 0,
                dS2 = 0,
                dS3 = 0,
                dS, dNum, dDen;

            // The status flag "P" chooses the _B_ slab set; otherwise the _P_ set is used. Each
            // set gives three percentages and three amounts.
            if (Status.IsStatusTrue(mRepOptions.ClyOffInfo.Status, "P"))
            {
                dP1 = mDicParamSlabs["BpDcsSBR_B_Pc1"].DblValue;
                dP2 = mDicParamSlabs["BpDcsSBR_B_Pc2"].DblValue;
                dP3 = mDicParamSlabs["BpDcsSBR_B_Pc3"].DblValue;
                dS1 = mDicParamSlabs["BpDcsSBR_B_Slb1"].DblValue;
                dS2 = mDicParamSlabs["BpDcsSBR_B_Slb2"].DblValue;
                dS3 = mDicParamSlabs["BpDcsSBR_B_Slb3"].DblValue;
            }
            else
            {
                dP1 = mDicParamSlabs["BpDcsSBR_P_Pc1"].DblValue;
                dP2 = mDicParamSlabs["BpDcsSBR_P_Pc2"].DblValue;
                dP3 = mDicParamSlabs["BpDcsSBR_P_Pc3"].DblValue;
                dS1 = mDicParamSlabs["BpDcsSBR_P_Slb1"].DblValue;
                dS2 = mDicParamSlabs["BpDcsSBR_P_Slb2"].DblValue;
                dS3 = mDicParamSlabs["BpDcsSBR_P_Slb3"].DblValue;
            }


            rValues = new string[] { "Working of Disallowable Salary to Partner u/s 40(b)", String.Empty, String.Empty, String.Empty, string.Empty };
            rr = AddRowToTable(rValues, pTbl, 0, 4);
            rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

            rValues = new string[] { "Salary debited to Profit & Loss Account", String.Empty, String.Empty, FormatHelper.Num2Pic(pTotSalBonsRem, 1), String.Empty };
            rr = AddRowToTable(rValues, pTbl, 0, 3);

            // The base adds the salary back and subtracts every 40(b) amount counted in mTot40b.
            // With 300000 income, 120000 salary and 120000 in mTot40b, the base is 300000.
            dS = pOrgGFnlBp + pTotSalBonsRem - mTot40b;
            rValues = new string[] { "Less : Allowable Salary", String.Empty, String.Empty, String.Empty, string.Empty };
            rr = AddRowToTable(rValues, pTbl, 0, 3);

            string hdr;
            // At or below the first slab, the allowable amount is P1% of the base or dS3,
            // whichever is higher, so dS3 acts as a floor. With P1 = 90, a base of 80000 gives
            // max(72000, dS3).
            if (dS <= dS1)
            {
                #region specific
                dNum = Math.Round(dP1 * dS / 100);
                dRs = Math.Max(dNum, dS3);

                hdr = "Rs." + dS3 + "/- or " + dP1 + "% of Amt, whichever higher";

                rValues = new string[] { String.Empty, hdr, String.Empty, String.Empty, String.Empty };
                rr = AddRowToTable(rValues, pTbl, 1, 2);
                #endregion
            }
            else
            {
                #region generic
                // Above the first slab, the first slab gets P1%, the part up to dS2 gets P2%, and
                // anything beyond dS2 gets P3%. Math.Round uses banker's rounding on each part.
                dRs = Math.Round(dP1 * dS1 / 100);

                hdr = "@ " + dP1 + "% on Rs." + dS1 + "/-";

                rValues = new string[] { String.Empty, hdr, FormatHelper.Num2Pic(dRs, 1), string.Empty, string.Empty };
                rr = AddRowToTable(rValues, pTbl);

                if (dS <= dS2)
                {
                    dDen = dS - dS1;
                    dNum = Math.Round((dP2 / 100) * dDen);
                    dRs += dNum;

                    hdr = "@ " + dP2 + "% on Rs." + dDen + "/-";

                    rValues = new string[] { String.Empty, hdr, FormatHelper.Num2Pic(dNum, 1), string.Empty, string.Empty };
                    rr = AddRowToTable(rValues, pTbl);
                }
                else
                {
                    dNum = Math.Round((dP2 / 100) * (dS2 - dS1));
                    dRs += dNum;

                    hdr = "@ " + dP2 + "% on Rs." + (dS2 - dS1) + "/-";

                    rValues = new string[] { String.Empty, hdr, FormatHelper.Num2Pic(dNum, 1), string.Empty, string.Empty };
                    rr = AddRowToTable(rValues, pTbl);

                    dNum = Math.Round((dP3 / 100) * (dS - dS2));
                    dRs += dNum;

                    hdr = "@ " + dP3 + "% on Balance";

                    rValues = new string[] { String.Empty, hdr, FormatHelper.Num2Pic(dNum, 1), string.Empty, string.Empty };
                    rr = AddRowToTable(rValues, pTbl);
                }
                #endregion
            }

            double dOut;
            // With no amount-paid figure, the allowable amount is capped at the salary debited;
            // otherwise it is limited to the smaller of itself and the actual amount paid.
            if (dTotSalBonsRemDedn.Equals(0))
            {
                if (dRs > pTotSalBonsRem) dRs = pTotSalBonsRem;

                rValues = new string[] { String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dRs, 1), String.Empty };
                rr = AddRowToTable(rValues, pTbl); rr[2].TotalCell = RTotals.SUB_TOTAL;
            }
            else
            {
                rValues = new string[] { String.Empty, String.Empty, String.Empty, FormatHelper.Num2Pic(dRs, 1), String.Empty };
                rr = AddRowToTable(rValues, pTbl); rr[2].TotalCell = RTotals.SUB_TOTAL;

                dRs = Math.Min(dRs, dTotSalBonsRemDedn);

                rValues = new string[] { String.Empty, "Actual Amount Paid", String.Empty, FormatHelper.Num2Pic(dRs, 1), String.Empty };
                rr = AddRowToTable(rValues, pTbl);
            }

            // The disallowed amount is the salary less the allowable amount, never below 0. Salary
            // 200000 with 150000 allowable gives 50000.
            dOut = pTotSalBonsRem - dRs;
            dOut = (dOut < 0 ? 0 : dOut);

            rValues = new string[] { String.Empty, "Salary Disallowable", String.Empty, FormatHelper.Num2Pic(dOut, 1), String.Empty };
            rr = AddRowToTable(rValues, pTbl); rr[3].TotalCell = RTotals.PARENT;

            return dOut;
        }

        #endregion
    }
}
