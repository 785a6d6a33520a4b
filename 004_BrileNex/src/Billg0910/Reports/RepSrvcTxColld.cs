/*
 * Builds the service tax collected register for one billing company. RoSrvcTxColld holds the
 * choices: the company counter, a date range shown and typed as strings, the receipt info, its
 * adjustments and an optional client group helper. The report copies the receipts and adjustments
 * in its constructor, so Adjustments must be set before the report is built. DefineLogic then
 * resolves the company and writes the heading. After that, ConstructContent prints two rows for
 * each of the company's receipts in the range that collected any tax or cess, and ends with a
 * totals row.
 */
namespace BrileNex.Billg0910.Reports
{
    using System;
    using System.Windows.Forms;
    using BrileNex.Apps0910.Library;
    using BrileNex.Apps0910.Forms;
    using BrileNex.Apps0910.Data;
    using BrileNex.Apps0910.Reports;
    using BrileNex.ITax0910.Data;
    using BrileNex.ITax0910.Reports;
    using BrileNex.Billg0910.Data;
    using abstraction.reporting;
    using tattva2.forms;

    #region class Options......
    /// <summary>
    /// Report options for the service tax collected register: the company, the date range, the
    /// receipts and their adjustments against the bills.
    /// </summary>
    class RoSrvcTxColld : ReportOptionsBasic
    {
        /// <summary>
        /// Filled from the receipt info's companies in the constructor; DefineLogic indexes it by
        /// company counter.
        /// </summary>
        MstBylCoCol       mBylCoCol = new MstBylCoCol();
        RcptInfo          mRcptInfo = null;
        AdjInfo           mAdjustments = null;
        /// <summary>
        /// Starts at -1, meaning no company chosen; DefineLogic then takes the first company.
        /// </summary>
        long              mCoCtr = -1;
        DateTime          mDateFrom = new DateTime(2009, 4, 1);
        DateTime          mDateTo = new DateTime(ConstantsYears.EYr, 3, 31);
        ClientGroupHelper mClientGroupHelper = null;

        public RoSrvcTxColld(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport, RcptInfo pRcptInfo)
            : base(pClientInfo, eModules.MST_BYL_STX_COLLD, pDisplayReport)
        {
            mRcptInfo = pRcptInfo;
            // pRcptInfo is dereferenced here, so it must not be null.
            mBylCoCol.AddRange(mRcptInfo.MasterBillCo);
        }

        [System.ComponentModel.Browsable(false)]
        public MstBylCoCol BylCoColl { get { return mBylCoCol; } }

        public RcptInfo RcptInfo { get { return mRcptInfo; } }

        /// <summary>Adjustments of the chosen company's receipts; set once the company is chosen.</summary>
        public AdjInfo Adjustments { get { return mAdjustments; } set { mAdjustments = value; } }

        [ComboBoxAttribute]
        public long BlSTR_CoCtr { get { return mCoCtr; } set { mCoCtr = value; } }

        public DateTime DateFrom { get { return mDateFrom; } set { mDateFrom = value; } }
        /// <summary>
        /// With DataSourceUpdateMode.Never the text box does not push typed text back by itself;
        /// when this setter is called, it parses the string into DateFrom.
        /// </summary>
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        public string BlSTR_DtFrom_Str
        {
            get { return UtilsDate.DateToString(DateFrom); }
            set { DateFrom = UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo { get { return mDateTo; } set { mDateTo = value; } }
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        public string BlSTR_DtTo_Str
        {
            get { return UtilsDate.DateToString(DateTo); }
            set { DateTo = UtilsDate.StringToDate(value); }
        }

        /// <summary>Exclusive upper bound one day after DateTo.</summary>
        public DateTime CalculatedDateTo { get { return DateTo.AddDays(1); } }

        [System.ComponentModel.Browsable(false)]
        public ClientGroupHelper ClientGroupHelper
        {
            get { return mClientGroupHelper; }
            set { mClientGroupHelper = value; }
        }
    }
    #endregion

    /// <summary>
    /// Service tax collected: for every receipt of the company in the date range, the service tax
    /// and cesses its adjustments against the bills collected.
    /// </summary>
    internal class RepSrvcTxColld : iTaxRLogic
    {
        #region variables
        iRow rr;
        string[] rValues;

        RoSrvcTxColld mRepOptions = null;
        RcptsColl     mRcptsColl = new RcptsColl();
        AdjColl       mAdjColl = new AdjColl();
        Mst_Byl_Co    mBylCo = null;
        /// <summary>
        /// Resolved in DefineLogic; ConstructContent reads it, so it must run after DefineLogic.
        /// </summary>
        long          mCoCtr = -1;
        #endregion variables

        internal RepSrvcTxColld(RoSrvcTxColld pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
            // Receipts and adjustments are copied here at construction; with no Adjustments set,
            // mAdjColl stays empty.
            mRcptsColl.AddRange(mRepOptions.RcptInfo.RcptMn);
            if (mRepOptions.Adjustments != null) mAdjColl.AddRange(mRepOptions.Adjustments.AdjMn);
        }

        public override void DefineLogic()
        {
            // -1 falls back to the first company.
            mCoCtr = (mRepOptions.BlSTR_CoCtr == -1) ? mRepOptions.BylCoColl.Get1stCo().Co_Ctr : mRepOptions.BlSTR_CoCtr;
            mBylCo = mRepOptions.BylCoColl[mCoCtr];
            ConstructCommonHeader(mBylCo.Co_Name,
                                  new string[] { "SERVICE TAX COLLECTED  : From " + mRepOptions.BlSTR_DtFrom_Str + " To " + mRepOptions.BlSTR_DtTo_Str });
            ConstructContent();
        }

        internal void ConstructContent()
        {
            // Widths and alignments pair by index with the eight columns of the heading and data
            // rows: serial, receipt number and date, client name, then five amounts.
            int[] iKSz = new int[] { 3, 10, 0, 10, 10, 9, 9, 9 };
            RHAlignment[] lrc = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Right,
                                                    RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right };
            double tRcpt = 0, tAdj = 0, tSTax = 0, tEduC = 0, tEduH = 0;
            int sno = 1;
            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, 110, iKSz, lrc);
            SrvcTxColld_Hdg(iTbl);

            // Only the chosen company's receipts are listed.
            RcptsColl lRcpts = mRcptsColl[mCoCtr];
            // Client names are filled onto the receipts from the group helper before rows read
            // Cust_Nm.
            if (mRepOptions.ClientGroupHelper != null)
                Mst_Cly_Off.AssignCustDetails(mRepOptions.ClientGroupHelper.DicClients, lRcpts.ToArray());

            foreach (Rcpt_Mn lRcpt in lRcpts)
            {
                // The lower bound is inclusive and the upper bound exclusive; e.g. From 1 April
                // and To 31 March admit everything up to the end of 31 March.
                if (!(lRcpt.Rcpt_Dt >= mRepOptions.DateFrom && lRcpt.Rcpt_Dt < mRepOptions.CalculatedDateTo))
                    continue;
                AdjColl lAdjs = mAdjColl[lRcpt];
                // Per-receipt sums over all of that receipt's adjustments.
                double dSTax = 0, dEduC = 0, dEduH = 0, dAdj = 0;
                foreach (BylRcpt_Adj lAdj in lAdjs)
                {
                    dAdj += lAdj.Adjstd_Amt;
                    dSTax += lAdj.S_Tx_Collctd;
                    dEduC += lAdj.EduCs_Collctd;
                    dEduH += lAdj.EduCsHghr_Collctd;
                }
                // Receipts that collected no service tax are skipped and use up no serial number.
                if (dSTax == 0 && dEduC == 0 && dEduH == 0)
                    continue;

                // Totals count only printed receipts, and the whole receipt amount is added, not
                // only the adjusted part.
                tRcpt += lRcpt.Rcpt_Amt; tAdj += dAdj; tSTax += dSTax; tEduC += dEduC; tEduH += dEduH;
                // Post-increment, so the first printed receipt is numbered 1.
                rValues = new string[] { sno++.ToString(), lRcpt.Rcpt_No.ToString(), lRcpt.Cust_Nm,
                                         FormatHelper.Num2Pic(lRcpt.Rcpt_Amt, 2), FormatHelper.Num2Pic(dAdj, 2),
                                         FormatHelper.Num2Pic(dSTax, 2), FormatHelper.Num2Pic(dEduC, 2), FormatHelper.Num2Pic(dEduH, 2) };
                rr = AddRowToTable(rValues, iTbl);
                // A second row puts the receipt date under its number, matching the "Rcpt.No. / &
                // Date" heading.
                rValues = new string[] { "", lRcpt.Rcpt_Dt_Str, "", "", "", "", "", "" };
                rr = AddRowToTable(rValues, iTbl);
            }

            rValues = new string[] { "", "", "T o t a l  -->", FormatHelper.Num2Pic(tRcpt, 1), FormatHelper.Num2Pic(tAdj, 1),
                                     FormatHelper.Num2Pic(tSTax, 1), FormatHelper.Num2Pic(tEduC, 1), FormatHelper.Num2Pic(tEduH, 1) };
            rr = AddRowToTable(rValues, iTbl);
            // Columns 3 to 7 are the five amount columns, marked as summed total cells.
            for (int i = 3; i < 8; i++) rr[i].TotalCell = RTotals.Sum;
        }

        private void SrvcTxColld_Hdg(iTable iTbl)
        {
            // Heading labels follow the column order used by the data rows in ConstructContent.
            rValues = new string[] { "Srl", "Rcpt.No.", "Client's Name", "Receipt", "Adjusted", "Service", "Education", "Hr.Edu." };
            rr = AddRowToTable(rValues, iTbl);
            rr[0].Text = "No.";
            rr[1].Text = "& Date";
            rr[3].Text = "Amount";
            rr[4].Text = "Amount";
            rr[5].Text = "Tax Amt.";
            rr[6].Text = "Cess Amt.";
            rr[7].Text = "Cess Amt.";
            rr.Borders = RBorders.DataBoxDoubleLeft;
        }
    }
}
