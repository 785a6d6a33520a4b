/*
 * Prints an advance-tax schedule with one column per instalment and reconciles it against
 * advance-tax challans. RoAdvTxCal carries the calculation info, the challan info and a client
 * record that is assigned after construction. RepAdvTxCal loads the "SI_" slabs, and when the
 * calculation info has data, DefineLogic prints a header, a title with the years and the table.
 * ConstructContent hands slabs, client record and info to TaxAdvCal, prints the entered rows and
 * computed tax rows, sums challan payments per instalment and prints the balance still due. Status
 * "LTO" gives four instalment columns; any other status drops the first.
 */
namespace BrileNex.ITax0910.Reports
{
    using System;
    using System.Collections.Generic;
    using abstraction.reporting;
    using BrileNex.Apps0910.Library;
    using BrileNex.Apps0910.Data;
    using BrileNex.Apps0910.Reports;
    using BrileNex.ITax0910.Data;
    using BrileNex.ITax0910.Library;

    #region ::   Report Options   ::

    internal class RoAdvTxCal : ReportOptionsBasic
    {
        private AdvTxCalInfo mInfo_Atc = null;

        private ChllnInfo mInfo_Chlln = null;

        /// <summary>
        /// Not set by the constructor; ConstructContent passes it to TaxAdvCal, so it has to be
        /// assigned before the report is built.
        /// </summary>
        private Mst_Cly_Off mClientAllData = null;

        public RoAdvTxCal(Mst_Cly_Off pClientInfo, AdvTxCalInfo pInfo, ChllnInfo pInfo_Chlln, bool pDisplayReport)
            : base(pClientInfo, eModules.AdvTaxCal, pDisplayReport)
        {
            this.mInfo_Atc = pInfo;
            this.mInfo_Chlln = pInfo_Chlln;
        }

        public Mst_Cly_Off ClientAllData
        {
            get { return mClientAllData; }
            set { mClientAllData = value; }
        }

        public AdvTxCalInfo Info_Atc
        {
            get { return mInfo_Atc; }
        }

        public ChllnInfo Info_Chlln
        {
            get { return mInfo_Chlln; }
        }
    }

    #endregion ::   ReportOptions   ::

    internal class RepAdvTxCal : iTaxRLogic
    {
        #region Fields

        private RoAdvTxCal mRepOptions = null;

        /// <summary>
        /// Holds the last row added by ArrngKol or AtcHdg; later steps set total markers on
        /// whichever row it holds.
        /// </summary>
        private iRow rr;

        private string[] rValues;

        private iTable iTbl;

        public Dictionary<string, double> mDic2Save = new Dictionary<string, double>();

        private Dictionary<string, ParamSlab> mDicPSlabs = new Dictionary<string, ParamSlab>();

        //TDS Calced by Master Also.
        private Anx_AdvTx_Cal mTds = null;

        #endregion Fields

        #region Constructor

        internal RepAdvTxCal(RoAdvTxCal pOptions)
            : base(pOptions)
        {
            this.mRepOptions = pOptions;
            // The slab table fetched for the "SI_" prefix is handed unchanged to TaxAdvCal.
            mDicPSlabs = ParamSlabMaster.Instance.GetSlabTable("SI_");
        }

        #endregion Constructor

        #region Overridden Methods

        public override void DefineLogic()
        {
            // When there is no data, nothing at all is added to the report.
            if (mRepOptions.Info_Atc.HasData)
            {
                constructPageHeader();

                string sTitle = "ADVANCE TAX CALCULATION  [Ass.Year " + ConstantsYears.EYr + "-" + ConstantsYears.NYr + "]";
                constructPageTitle(sTitle);

                ConstructContent();
            }
        }

        #endregion Overridden Methods

        #region Construct Methods

        private void constructPageHeader()
        {
            ConstructAnxHeader(mRepOptions.ClyOffInfo);
        }

        internal void ConstructContent()
        {
            double[] tQ;

            string sFreq = mRepOptions.ClyOffInfo.Status;

            int[] aiWidths;
            RHAlignment[] aRhTbl;

            // The column count has to match the values ArrngKol writes: one description column
            // plus four instalment columns for "LTO", and three otherwise.
            if (Status.IsStatusTrue(sFreq, "LTO"))
            {
                aiWidths = new int[] { 0, 12, 12, 12, 12 };
                aRhTbl = new RHAlignment[] { RHAlignment.Left, RHAlignment.Center, RHAlignment.Center, RHAlignment.Center, RHAlignment.Center };
            }
            else
            {
                aiWidths = new int[] { 0, 12, 12, 12 };
                aRhTbl = new RHAlignment[] { RHAlignment.Left, RHAlignment.Center, RHAlignment.Center, RHAlignment.Center };
            }
            iTbl = ConstructDefinedTable(report, aiWidths, aRhTbl);

            AtcHdg();

            TaxAdvCal atc = new TaxAdvCal(mDicPSlabs, mRepOptions.ClientAllData, mRepOptions.Info_Atc);

            // Must run before the TDS row below, because Prynt_Entries is what sets mTds.
            Prynt_Entries(mRepOptions.Info_Atc.AtcMn, atc);

            ArrngKol("Tax Calculated", atc.mdQTaxes[0], atc.mdQTaxes[1], atc.mdQTaxes[2], atc.mdQTaxes[3]);
            ArrngKol("Tax + Surcharge + E.Cess", atc.mdQTxScEc[0], atc.mdQTxScEc[1], atc.mdQTxScEc[2], atc.mdQTxScEc[3]);

            // TDS prints after the tax rows rather than among the entries, and only when the
            // entries include an "ATC_TDS" row.
            if (mTds != null)
            {
                ArrngKol(mTds.C_Desc, mTds.C_Q1Amt, mTds.C_Q2Amt, mTds.C_Q3Amt, mTds.C_Q4Amt);
            }
            AddRowToTable(iTbl, aiWidths.Length);

            ArrngKol("Advance Tax to be Paid", atc.mdQAdvTx2Pay[0], atc.mdQAdvTx2Pay[1], atc.mdQAdvTx2Pay[2], atc.mdQAdvTx2Pay[3]);

            tQ = Get_QtrTotals();
            // Running sums of payments: per-instalment amounts of 10000, 20000, 30000 and 40000
            // become 10000, 30000, 60000 and 100000.
            double[] tT = new double[] { tQ[0], tQ[0] + tQ[1], tQ[0] + tQ[1] + tQ[2], tQ[0] + tQ[1] + tQ[2] + tQ[3] };

            ArrngKol("Advance Tax paid during Quarter", tQ[0], tQ[1], tQ[2], tQ[3]);
            ArrngKol("Advance Tax paid upto Quarter", tT[0], tT[1], tT[2], tT[3]);
            AddRowToTable(iTbl, aiWidths.Length);

            // Each balance is the amount due less the cumulative amount paid, floored at zero:
            // 30000 due against 25000 paid shows 5000, and against 35000 paid shows 0.
            ArrngKol("Balance Tax to be Paid", ((atc.mdQAdvTx2Pay[0] - tT[0]) <= 0 ? 0 : atc.mdQAdvTx2Pay[0] - tT[0]), ((atc.mdQAdvTx2Pay[1] - tT[1]) <= 0 ? 0 : atc.mdQAdvTx2Pay[1] - tT[1]), ((atc.mdQAdvTx2Pay[2] - tT[2]) <= 0 ? 0 : atc.mdQAdvTx2Pay[2] - tT[2]), ((atc.mdQAdvTx2Pay[3] - tT[3]) <= 0 ? 0 : atc.mdQAdvTx2Pay[3] - tT[3]));
            // The balance row was just added, so the last row is that row; its instalment cells
            // are marked for a summed total.
            rr = iTbl.Rows[iTbl.Rows.Count - 1];

            if (Status.IsStatusTrue(sFreq, "LTO"))
            {
                rr[1].TotalCell = RTotals.Sum;
                rr[2].TotalCell = RTotals.Sum;
                rr[3].TotalCell = RTotals.Sum;
                rr[4].TotalCell = RTotals.Sum;
            }
            else
            {
                rr[1].TotalCell = RTotals.Sum;
                rr[2].TotalCell = RTotals.Sum;
                rr[3].TotalCell = RTotals.Sum;
            }
        }

        #endregion Construct Methods

        #region Custom Methods

        /// <summary>
        /// Places each advance-tax challan into one of five periods by comparing its date with five
        /// ascending cutoffs, and returns the period totals in order. The first three cutoffs are
        /// fixed calendar dates, and the last two are built from ConstantsYears.EYr.
        /// </summary>
        internal double[] Get_QtrTotals()
        {
            double t_q1 = 0;
            double t_q2 = 0;
            double t_q3 = 0;
            double t_q4 = 0;
            double t_m4 = 0;
            double tAmt;

            Anx_Tax_Pd_Ast[] aAdvPd = AdvTxPd();
            string sStus = mRepOptions.ClyOffInfo.Status;

            foreach (Anx_Tax_Pd_Ast row in aAdvPd)
            {
                tAmt = row.Tot_Amt;
                // A challan with no date is given the last cutoff date, so it lands in the fifth
                // period.
                DateTime tDt = UtilsDate.HasDate(row.Chln_Dt) ? row.Chln_Dt : new DateTime(ConstantsYears.EYr, 03, 31);

                if (tDt <= new DateTime(2009, 6, 15)) //Q1
                {
                    t_q1 += tAmt;
                }
                else if (tDt <= new DateTime(2009, 9, 15)) //Q2
                {
                    t_q2 += tAmt;
                }
                else if (tDt <= new DateTime(2009, 12, 15)) //Q3
                {
                    t_q3 += tAmt;
                }
                else if (tDt <= new DateTime(ConstantsYears.EYr, 3, 15)) //Q4
                {
                    t_q4 += tAmt;
                }
                else if (tDt <= new DateTime(ConstantsYears.EYr, 3, 31)) //Q5
                {
                    t_m4 += tAmt;
                }
                else
                {
                    // A date after the last cutoff only raises a message box; its amount is left
                    // out of every period.
                    System.Windows.Forms.MessageBox.Show("Quarter Totals Not Added. \nWrong Advance Tax Date : " + tDt);
                }
            }

            // Without "LTO" there is no first column, so first-period payments move into the
            // second: 5000 and 7000 become 0 and 12000.
            if (!Status.IsStatusTrue(sStus, "LTO"))
            {
                t_q2 += t_q1;
                t_q1 = 0;
            }

            // The fifth element holds payments made after the fourth cutoff; ConstructContent
            // reads only the first four.
            double[] tQtrTot = new double[] { t_q1, t_q2, t_q3, t_q4, t_m4 };
            return tQtrTot;
        }

        private Anx_Tax_Pd_Ast[] AdvTxPd()
        {
            //P_Fix_Cd = '009Chln_AdvNxt'
            List<Anx_Tax_Pd_Ast> v_adv = new List<Anx_Tax_Pd_Ast>();
            foreach (Anx_Tax_Pd_Ast row in mRepOptions.Info_Chlln.TxChln)
            {
                // Only challans with this code count as advance-tax payments.
                if (row.P_Fix_Cd == "009Chln_AdvNxt")
                {
                    v_adv.Add(row);
                }
            }
            return v_adv.ToArray();
        }

        /// <summary>
        /// Fetch all Atc entries from Info and Print.
        /// </summary>
        internal void Prynt_Entries(Anx_AdvTx_Cal[] pAtcs, TaxAdvCal pAtc)
        {
            string sDesc, sPFixCd;
            double dQ1, dQ2, dQ3, dQ4;

            AtcCollection atcColl = new AtcCollection(pAtcs);

            // Rows follow the order of the master "ATC" parameters, not the order of pAtcs; codes
            // with no entry are skipped, and where several entries share a code only the first is
            // printed.
            foreach (Parameter atcPm in MasterParams.Instance["ATC"])
            {
                sPFixCd = atcPm.P_Fix_Cd;
                if (sPFixCd == null)
                {
                    continue;
                }
                AtcCollection selAtcs = atcColl[sPFixCd];
                if (selAtcs.Count > 0)
                {
                    Anx_AdvTx_Cal a = selAtcs[0];
                    sDesc = a.C_Desc;
                    dQ1 = a.C_Q1Amt;
                    dQ2 = a.C_Q2Amt;
                    dQ3 = a.C_Q3Amt;
                    dQ4 = a.C_Q4Amt;
                    // The "ATC_TDS" entry is held back so that ConstructContent can print it after
                    // the tax rows.
                    if (sPFixCd == "ATC_TDS")
                    {
                        mTds = a;
                    }
                    else
                    {
                        ArrngKol(sDesc, dQ1, dQ2, dQ3, dQ4);
                    }
                }
            }

            //Finally, Arrange Total of Income
            ArrngKol("Estimated Income", pAtc.mdQEstIncm[0], pAtc.mdQEstIncm[1], pAtc.mdQEstIncm[2], pAtc.mdQEstIncm[3]);

            string sStus = mRepOptions.ClyOffInfo.Status;

            // rr now holds the Estimated Income row, whose instalment cells are marked for
            // averaged totals.
            if (Status.IsStatusTrue(sStus, "LTO"))
            {
                rr[1].TotalCell = RTotals.Avg;
                rr[2].TotalCell = RTotals.Avg;
                rr[3].TotalCell = RTotals.Avg;
                rr[4].TotalCell = RTotals.Avg;
            }
            else
            {
                rr[1].TotalCell = RTotals.Avg;
                rr[2].TotalCell = RTotals.Avg;
                rr[3].TotalCell = RTotals.Avg;
            }
        }

        /// <summary>
        /// Every caller passes four instalment values; without "LTO", dQ1 is dropped so the values
        /// line up with the three-column table.
        /// </summary>
        private void ArrngKol(string sDesc, double dQ1, double dQ2, double dQ3, double dQ4)
        {
            string sStus = mRepOptions.ClyOffInfo.Status;
            if (Status.IsStatusTrue(sStus, "LTO"))
            {
                rValues = new string[] { sDesc, 
                    FormatHelper.Num2Pic(dQ1, 1), 
                    FormatHelper.Num2Pic(dQ2, 1), 
                    FormatHelper.Num2Pic(dQ3, 1), 
                    FormatHelper.Num2Pic(dQ4, 1)
                };
                rr = AddRowToTable(rValues, this.iTbl);
            }
            else
            {
                rValues = new string[] { sDesc, 
                    FormatHelper.Num2Pic(dQ2, 1), 
                    FormatHelper.Num2Pic(dQ3, 1), 
                    FormatHelper.Num2Pic(dQ4, 1)
                };
                rr = AddRowToTable(rValues, this.iTbl);
            }
        }

        /// <summary>
        /// The heading labels must match the column count that ConstructContent chose for the
        /// status; the row gets borders on all sides.
        /// </summary>
        private void AtcHdg()
        {
            string sStus = mRepOptions.ClyOffInfo.Status;
            if (Status.IsStatusTrue(sStus, "LTO"))
            {
                rValues = new string[] { "P a r t i c u l a r s", "Pay By 15/06", "Pay By 15/09", "Pay By 15/12", "Pay By 15/03" };
            }
            else
            {
                rValues = new string[] { "P a r t i c u l a r s", "Pay By 15/09", "Pay By 15/12", "Pay By 15/03" };
            }
            rr = AddRowToTable(rValues, this.iTbl);
            rr.Borders = RBorders.All;
        }

        #endregion
    }
}
