/*
 * Renders the annex for income taxed at special rates. RoSpclIncm carries the client and the
 * special-income data into RepSpclIncm. Only when that data has rows, RepSpclIncm writes the annex
 * header, a title, a numbered table of entries with a grand total, and the annex notes. It then
 * saves the total as a final value.
 */
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using abstraction.reporting;

namespace BrileNex.ITax0910.Reports
{
    class RoSpclIncm : ReportOptionsBasic
    {
        /// <summary>
        /// Assigned only by the constructor; the report reads it through SpclIncmInfo.
        /// </summary>
        SpecialIncmInfo mInfo = null;

        public RoSpclIncm(Mst_Cly_Off pClientInfo, SpecialIncmInfo pInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.IncmSpecialRates, pDisplayReport)
        {
            mInfo = pInfo;
        }

        public SpecialIncmInfo SpclIncmInfo { get { return mInfo; } }
    }
    class RepSpclIncm : iTaxRLogic

    {
        #region Define Data Member.
        RoSpclIncm mRepoOptions = null;
        iRow rr;
        string[] rValues;

        #endregion
        internal RepSpclIncm(RoSpclIncm pOptions)
            : base(pOptions)
        {
            mRepoOptions = pOptions;

        }
        public override void DefineLogic()
        {

            // With no data nothing is added, not even the header, and no final value is saved.
            if (mRepoOptions.SpclIncmInfo.HasData)
            {
                constructPageHeader();
                constructPageTitle("INCOME TAXED AT SPECIAL RATES");
                constructContent();
                AnxNotes();
            }
        }
        private void constructPageHeader()
        {
            ConstructAnxHeader(mRepoOptions.ClyOffInfo);
        }

        #region NextPage
        internal void AnxNotes()
        {
            AnxNotes(mRepoOptions.SpclIncmInfo.AnxNotes);
        }
        #endregion
        internal void constructContent()
        {
            double lTot = 0;
            int p_Counter = 1;
            // Five columns: serial, description, section, amount and rate; the header row gets all
            // inner and outer borders.
            int[] lCellWidths = new int[] { 2, 0, 12, 13, 12 };
            RHAlignment[] lRHAlignment = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Right, RHAlignment.Right };
            iTable lTable = ConstructDefinedTable(report, lCellWidths, lRHAlignment);
            rValues = new string[] { "#", "Particulars", "Section", "Income-Amount", "Tax Rate %" };
            rr = AddRowToTable(rValues, lTable);
            rr.Borders = RBorders.BrdrTvrtHrtzlAll;

            foreach (Anx_Misc_Prm lAnx_Misc_Prm in mRepoOptions.SpclIncmInfo.SpclIncmMn)
            {
                // Only M_Amt1 is totalled; M_Amt2 fills the rate column and is not summed.
                lTot += lAnx_Misc_Prm.M_Amt1;

                // p_Counter++ yields the current value and then increments, so rows are numbered
                // 1, 2, 3 and so on.
                rValues = new string[] { p_Counter++.ToString(), lAnx_Misc_Prm.M_Desc, lAnx_Misc_Prm.P_Sections, FormatHelper.Num2Pic(lAnx_Misc_Prm.M_Amt1, 2), FormatHelper.Num2Pic(lAnx_Misc_Prm.M_Amt2, 2) };
                rr = AddRowToTable(rValues, lTable);
                if (!string.IsNullOrEmpty(lAnx_Misc_Prm.M_Desc))
                    rr[1].Para.Texts[0].SetIndent(RIndent.Rt, 2);

            }
            rValues = new string[] { "", "", "", FormatHelper.Num2Pic(lTot, 2), "" };
            rr = AddRowToTable(rValues, lTable);
            // The totals row has text only in the amount column, and that cell is marked as a
            // subtotal.
            rr[3].TotalCell = RTotals.SubTotal;

            SaveAsFinalValue("FnlOrg_SpclRtIncm", lTot);
        }
    }
}
