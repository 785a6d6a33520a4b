/*
 * Builds a challan-to-deductee register: an options object carries the chosen month, the client's
 * full data and the loaded TDS data, and the report class reads these to fill a twelve-column
 * table. DefineLogic writes a header naming the financial year or the chosen month, then
 * ConstructContent groups challans by section code. Within each section it lists each challan paid
 * in that month, and under each challan it lists the deductee entries linked through the challan's
 * Ctr value, followed by a totals row. Callers must set TdsDataInfo on the options before building
 * the report, because the report constructor reads it at once, and must set ClyAllData before
 * DefineLogic runs.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;

using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

using BrileNex.ITax0910.Reports;
using BrileNex.ITax0910.Data;

using BrileNex.eTds0910.Data;

using abstraction.reporting;

using tattva2.forms;
#endregion

namespace BrileNex.eTds0910.Reports
{
    #region RO
    class RoTds_ChllnBpDetls : ReportOptionsBasic
    {
        private iClientInterface mClientInterface = null;
        private Tds_DataNtryInfo mTdsDataInfo = null;

        /// <summary>
        /// A value of 0 means the whole financial year, and 1 to 12 picks one month. Any other
        /// non-zero value makes DefineLogic throw when it builds a DateTime from it.
        /// </summary>
        private int mTds_Mnth = 0;

        private Mst_Cly_Off mClyAllData = null;

        /// <summary>
        /// Only the client interface is kept here; ClyAllData and TdsDataInfo stay null until they
        /// are set through their properties.
        /// </summary>
        public RoTds_ChllnBpDetls(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, Boolean pDisplayReport)
            : base(pClientInfo, eModules.RTdsChllnDetails, pDisplayReport)
        {
            this.mClientInterface = pClientInterface;
        }

        public iClientInterface TdsClient { get { return this.mClientInterface; } }

        #region user fields
        /// <summary>
        /// Exposed as a combo box. Both header text and row filtering in the report read this month
        /// value.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [ComboBox(ControlUpdate = System.Windows.Forms.ControlUpdateMode.Never)]
        public int CBL_Mnth
        {
            get { return mTds_Mnth; }
            set { mTds_Mnth = value; }
        }

        public Mst_Cly_Off ClyAllData
        {
            get { return mClyAllData; }
            set { mClyAllData = value; }
        }

        public Tds_DataNtryInfo TdsDataInfo
        {
            get { return mTdsDataInfo; }
            set { this.mTdsDataInfo = value; }
        }
        #endregion
    }
    #endregion
    #region Rep
    class Rep_Tds_ChllnBpDetls : iTaxRLogic
    {
        #region Variables

        private iRow rr;
        private String[] rValues;

        internal Dictionary<String, String> mDicErrMssg = new Dictionary<String, String>();

        private RoTds_ChllnBpDetls mRepOptions = null;

        private Tds_ChllnColl mChllnColl = new Tds_ChllnColl();
        private Tds_DE_Coll mDeColl = new Tds_DE_Coll();

        #endregion
        #region Constructors
        /// <summary>
        /// TdsDataInfo must already be set, or reading TdsChlns throws a NullReferenceException
        /// before any report logic runs.
        /// </summary>
        internal Rep_Tds_ChllnBpDetls(RoTds_ChllnBpDetls pOptions, iClientInterface pClient)
            : base((ReportOptionsBasic)pOptions)
        {
            mRepOptions = pOptions;

            mChllnColl.AddRange(mRepOptions.TdsDataInfo.TdsChlns);
            mDeColl.AddRange(mRepOptions.TdsDataInfo.TdsNtrys);
        }

        #endregion
        #region Logic

        public override void DefineLogic()
        {
            string sFinYear = "";
            DateTime dt;

            // The year 2009 is only there to build a valid date; just the month name is printed.
            // For example, a month value of 4 gives "For the month of APRIL".
            if (mRepOptions.CBL_Mnth == 0)
                sFinYear = "For the Financial Year " + ConstantsYears.YearAss;
            else
            {
                dt = new DateTime(2009, mRepOptions.CBL_Mnth, 1);
                sFinYear = "For the month of " + dt.ToString("MMMMM").ToUpper();
            }

            //add head1
            ConstructCommonHeader(mRepOptions.ClyAllData.FullName,
                new String[] { "Challan - Deductee Register", sFinYear });

            ConstructContent();
        }

        private void ConstructContent()
        {

            // The twelve widths and alignments line up, by position, with the twelve cells that
            // every rValues array and the heading row supply. Adding or removing a column means
            // changing all of them together.
            Int32[] clnSize = new Int32[] { 3, 5, 7, 13, 6, 10, 0, 13, 12, 10, 10, 10 };
            RHAlignment[] lrc_1 = new RHAlignment[12]
            {  RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Right,
                RHAlignment.Left, RHAlignment.Right,
                RHAlignment.Left, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right,
                RHAlignment.Right};

            iTable tbl = ConstructDefinedTable(report, 130, clnSize, lrc_1);

            // When there are no challans, no heading row is written and the table stays empty.
            if (mChllnColl.Count > 0)
            {
                // Sorting first makes the section list below collect section codes in
                // section-then-date order.
                mChllnColl.SortBySectnDate();

                int irec = 1;

                TC_Hdg(tbl);

                List<String> sctns = new List<string>();
                // Each section code is added once, in first-seen order. A section appears only if
                // at least one of its challans was paid in the chosen month, or in any month when
                // the value is 0.
                foreach (Tds_Challan cD in mChllnColl)
                {
                    // The month decides which sections appear. The challans under a section
                    // are then filtered by the same month, so no other month is included.
                    if (((mRepOptions.CBL_Mnth > 0) && (cD.TaxPd_toCG_Dt.Month == mRepOptions.CBL_Mnth)) || (mRepOptions.CBL_Mnth == 0))
                        if (!sctns.Contains(cD.Tds_SectnCd))
                            sctns.Add(cD.Tds_SectnCd);
                }

                Tds_Challan chD;
                Tds_MstSectn mSecn;
                Tds_ChllnColl chlnFlc;
                Tds_DE_Coll deFlc;

                int ircd;
                double totChAmt, totCosAmt, totTax, totScharge, totECess;
                foreach (String scD in sctns)
                {
                    mSecn = new Tds_MstSectn().GetBySectnCd(scD);

                    // Section title row: the section number and description go in cell 1, and the
                    // other cells stay blank.
                    rValues = new String[] { "", mSecn.Tds_Sectn + " - " + mSecn.Desc, "", "", "", "", "", "", "", "", "", "" };
                    rr = AddRowToTable(rValues, tbl, 0, 6);
                    rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Solid, '-');

                    // The filter returns only this section's challans, so the month check below
                    // has to be repeated for each challan.
                    chlnFlc = mChllnColl.FilterBySectn(scD);
                    chlnFlc.SortBySectnDate();

                    foreach (Tds_Challan cdF in chlnFlc)
                    {
                        // Challans from other months are skipped here too, so a section listed
                        // because of one month never shows another month's challans.
                        if ((mRepOptions.CBL_Mnth > 0) && (cdF.TaxPd_toCG_Dt.Month != mRepOptions.CBL_Mnth))
                            continue;
                        chD = cdF;
                        // irec is never reset, so the serial numbers run across all sections. ircd
                        // below restarts at 1 for each challan.
                        rValues = new String[] { (irec++).ToString(),
                        chD.Chln_SrlNo, chD.Bnk_BSR_Cd, FormatHelper.Num2Pic(chD.Tot_TaxDepostd, 2),
                        chD.ChqDD_No, chD.Chln_Dt_Str, "", "", "", "", "", ""};
                        rr = AddRowToTable(rValues, tbl);

                        // Deductee entries belong to a challan when they match its Ctr value. They
                        // are then ordered by deductee and payment date.
                        deFlc = mDeColl.FilterByChllnCtrAmt(chD.Ctr);
                        deFlc.SortByDdeeBPdate();
                        ircd = 1;

                        // Totals are reset for each challan, so each totals row covers only the
                        // entries listed just above it.
                        totChAmt = 0;
                        totCosAmt = 0;
                        totTax = 0;
                        totScharge = 0;
                        totECess = 0;

                        foreach (Tds_DataNtry dnDF in deFlc)
                        {
                            rValues = new String[] { (ircd++).ToString(), "","","","",
                            dnDF.Cr_Pay_Date_Str, dnDF.De_Name,
                            FormatHelper.Num2Pic(dnDF.Cr_Pay_Amt, 2) , FormatHelper.Num2Pic(dnDF.Tot_TaxSurEcss_Ddctd, 2) ,
                            FormatHelper.Num2Pic(dnDF.Amt_Tds, 2), FormatHelper.Num2Pic(dnDF.Amt_Surchrg, 2), FormatHelper.Num2Pic(dnDF.Amt_ECss, 2)};
                            rr = AddRowToTable(rValues, tbl);

                            totChAmt += dnDF.Cr_Pay_Amt;
                            totCosAmt += dnDF.Tot_TaxSurEcss_Ddctd;
                            totTax += dnDF.Amt_Tds;
                            totScharge += dnDF.Amt_Surchrg;
                            totECess += dnDF.Amt_ECss;
                            
                        }
                        // Challan totals row. For example, two entries with payment amounts of
                        // 1000 and 500 give 1500 in the Cr/Pay Amt column. The other four amount
                        // columns are summed the same way.
                        rValues = new String[] { "", "","","","","", "",
                            FormatHelper.Num2Pic(totChAmt,2) , FormatHelper.Num2Pic(totCosAmt,2) ,
                            FormatHelper.Num2Pic(totTax,2), FormatHelper.Num2Pic(totScharge,2), FormatHelper.Num2Pic(totECess,2)};
                        rr = AddRowToTable(rValues, tbl);

                        // The five amount cells of the totals row, and only those, are flagged
                        // RTotals.AddOn.
                        rr[7].TotalCell = RTotals.AddOn;
                        rr[8].TotalCell = RTotals.AddOn;
                        rr[9].TotalCell = RTotals.AddOn;
                        rr[10].TotalCell = RTotals.AddOn;
                        rr[11].TotalCell = RTotals.AddOn;
                    }
                }
            }
        }
        #endregion
        #region Hlpr

        /// <summary>
        /// Adds one bordered heading row. Column 5 is labelled for both the challan date and the
        /// credit/payment date, because challan rows and entry rows share that column.
        /// </summary>
        private void TC_Hdg(iTable iTbl)
        {
            String[] src = new String[] {
                "Srl", "Chlln Srl.", "BSR Code", "Challan Amt", "Chq.No.", "Chln.Date/ Cr/Pay-Dt", "Deductee Name",
                "Cr/Pay Amt.", "Tds Deducted", "Tax", "Surcharge", "Edu.Cess" };

            iRow rH = AddRowToTable(src, iTbl);
            rH.Borders = RBorders.All;
        }
        #endregion
    }
    #endregion
}
