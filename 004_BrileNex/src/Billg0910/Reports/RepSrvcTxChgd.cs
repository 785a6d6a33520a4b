/*
 * Lists the bills that carry service tax within a date range for one billing company, showing the
 * amount before tax, the service tax parts and the education cess, followed by a total row.
 * RoSrvcTxChgd holds the options the user edits: the company counter, the date range with string
 * forms for text boxes, and the bill data passed in. RepSrvcTxChgd.DefineLogic resolves the
 * company and writes the common header naming it and the range. ConstructContent then filters and
 * sorts the bills and writes two rows per bill plus the totals.
 */
namespace BrileNex.Billg0910.Reports
{
    using System;
    using BrileNex.Apps0910.Library;
    using BrileNex.Apps0910.Forms;
    using BrileNex.Apps0910.Data;
    using BrileNex.Apps0910.Reports;
    using BrileNex.ITax0910.Data;
    using BrileNex.ITax0910.Reports;
    using BrileNex.Billg0910.Data;
    using abstraction.reporting;
    using abstraction.reporting.pdfsharp;

    using tattva2.forms;
    using System.Windows.Forms;
    using System.ComponentModel;
    #region class Options......
    /// <summary>
    /// Report options. The constructor copies the master billing companies so that company lookups
    /// through BylCoColl work.
    /// </summary>
    class RoSrvcTxChgd : ReportOptionsBasic
    {
        iClientInterface  mClientInterface = null;

        MstBylCoCol       mBylCoCol=new MstBylCoCol();
        BillInfo          mBillInfo=null;
        /// <summary>
        /// The company counter defaults to 1; the report reads -1 as "use the first company".
        /// </summary>
        long              mCoCtr = 1;
        /// <summary>
        /// The default range runs from a fixed start to the year end given by ConstantsYears.EYr.
        /// </summary>
        DateTime          mDateFrom = new DateTime(2009, 4, 1);
        DateTime          mDateTo = new DateTime(ConstantsYears.EYr, 3, 31);
        ClientGroupHelper mClientGroupHelper = null;
        
        public iClientInterface     BillClient 
        { 
            get { return mClientInterface; } 
        }

        [System.ComponentModel.Browsable(false)]
        public MstBylCoCol          BylCoColl 
        {
            get { return mBylCoCol; }
        }
        
        [ComboBoxAttribute]
        [System.ComponentModel.Browsable(true)]
        public long BlSTB_CoCtr
        {
            get { return mCoCtr; }
            set { mCoCtr = value; }
        }

        public DateTime DateFrom
        {
            get { return mDateFrom; }
            set { mDateFrom = value; }
        }
        /// <summary>
        /// The string forms bind to text boxes and convert through UtilsDate. DataUpdate Never
        /// stops the binding from writing control edits back on its own.
        /// </summary>
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        public string BlSTB_DtFrom_Str
        {
            get { return UtilsDate.DateToString(DateFrom); }
            set { DateFrom = UtilsDate.StringToDate(value); }
        }
        
        public DateTime DateTo
        {
            get { return mDateTo; }
            set { mDateTo = value; }
        }
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        public string BlSTB_DtTo_Str
        {
            get { return UtilsDate.DateToString(DateTo); }
            set { DateTo = UtilsDate.StringToDate(value); }
        }
        /// <summary>
        /// Exclusive upper bound one day after DateTo, so a bill timed at any point on DateTo still
        /// falls inside the range.
        /// </summary>
        public DateTime CalculatedDateTo
        {
            get { return DateTo.AddDays(1); }
        }
        [System.ComponentModel.Browsable(false)]
        public ClientGroupHelper ClientGroupHelper
        {
            get { return mClientGroupHelper; }
            set { mClientGroupHelper = value; }
        }
        public BillInfo BillInfo
        {
            get
            {
                return mBillInfo;
            }
        }

        //--------------------------------------------------------------
        public RoSrvcTxChgd(iClientInterface pClientInterface,Mst_Cly_Off pClientInfo, bool pDisplayReport,BillInfo pBillInfo)
            : base(pClientInfo, eModules.rSrvcTxChg, pDisplayReport)
        {
            mClientInterface = pClientInterface;
            mBillInfo=pBillInfo; 
            // pBillInfo must not be null, because its master billing companies are read here.
            mBylCoCol.AddRange(mBillInfo.MasterBillCo);
        }
    }
    #endregion
    internal class RepSrvcTxChgd: iTaxRLogic
    {
        #region variables
        iRow rr;
        string[] rValues;
        
        RoSrvcTxChgd      mRepOptions = null;
        BillsColl         mBillsColl = new BillsColl();

        /// <summary>
        /// Company record resolved in DefineLogic; it supplies the header name and the bill number
        /// prefix and suffix.
        /// </summary>
        Mst_Byl_Co        mBylCo = null;
        long              mCoCtr = -1;
        #endregion variables
        //---------------------------------------------------------------
        internal RepSrvcTxChgd(RoSrvcTxChgd pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
            mBillsColl.AddRange(mRepOptions.BillInfo.BylMn);
        }
        //---------------------------------------------------------------
        public override void DefineLogic()
        {
            // The resolved counter must exist in BylCoColl, since its record is read next for the
            // header and the bill numbers.
            mCoCtr = (mRepOptions.BlSTB_CoCtr ==-1) ? mRepOptions.BylCoColl.Get1stCo().Co_Ctr : mRepOptions.BlSTB_CoCtr;
            mBylCo = mRepOptions.BylCoColl[mCoCtr];
            ConstructCommonHeader(mBylCo.Co_Name,
                                  "SERVICE TAX CHARGED  : From " + mRepOptions.BlSTB_DtFrom_Str + " To " + mRepOptions.BlSTB_DtTo_Str);
            ConstructContent();
        }
        //---------------------------------------------------------------
        internal void ConstructContent()
        {
            int[] iKSz;
            RHAlignment[] lrc;
            // Eight columns: serial, bill number over bill date, client, total, bill without tax,
            // service tax part, service tax, and cess.
            iKSz = new int[] { 3, 12, 0, 10, 9, 9, 9, 9 };
            lrc = new RHAlignment[] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right, RHAlignment.Right };

            double tBill = 0.0, tSrvTx = 0.0, tSTax = 0.0, tEduC = 0.0, tBlAmt = 0.0;

            int sno = 1;
            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, 110,  iKSz, lrc);

            SrvcTxChrgd_Hdg(iTbl);
            
            BillsColl aBillColl = this.mBillsColl;
            // Narrows the bills to the resolved company before sorting.
            if(mCoCtr!=-1)
                aBillColl=aBillColl.FilterByCoCtr(mCoCtr);

            // Sorting first makes the serial numbers follow bill numbering order.
            aBillColl.SortByBillNumbering();

            // assign attributes from consolidated Client information which includes group information
            Mst_Cly_Off.AssignCustDetails(mRepOptions.ClientGroupHelper.DicClients,aBillColl.ToArray());

            // Bills without service tax, or dated outside DateFrom up to CalculatedDateTo, are
            // skipped, so serial numbers count only the listed bills.
            foreach (Bill_Mn drBM in aBillColl)
            {
                if (drBM.Tot_STx == 0)
                    continue;

                if (!(drBM.Bl_Dt >= mRepOptions.DateFrom && drBM.Bl_Dt < mRepOptions.CalculatedDateTo))
                    continue;

                string bNm = drBM.Cust_Nm;
                
                // The amount without tax is the gross bill less its service tax part; for example,
                // Tot_Bl 11236 and Tot_STx 1236 give 10000. The cess adds both education cess
                // fields together.
                double dBill = drBM.Tot_Bl - drBM.Tot_STx;
                double dSrvTx = drBM.Tot_STx;
                double dSTax = drBM.ServiceTax;
                double dEdCs = drBM.EducCess + drBM.EducCessHghr;
                double dBlAmt = drBM.Tot_Net;

                tBill += dBill;
                tSrvTx += dSrvTx;
                tSTax += dSTax;
                tEduC += dEdCs;
                tBlAmt += dBlAmt;

                string sBNm = mBylCo.Prefix + drBM.Srl_BillNo + mBylCo.Sufix;

                rValues = new string[]{sno++.ToString(),sBNm,bNm
                                      ,FormatHelper.Num2Pic(dBlAmt,2)
                                      ,FormatHelper.Num2Pic(dBill,2)
                                      ,FormatHelper.Num2Pic(dSrvTx,2),FormatHelper.Num2Pic(dSTax,2)
                                      ,FormatHelper.Num2Pic(dEdCs,2)};
                rr = AddRowToTable(rValues, iTbl);

                // The second row puts the bill date under the bill number, matching the two-line
                // heading.
                rValues = new string[] { "", drBM.Bl_Dt_Str, "", "", "", "", "", "" };
                rr = AddRowToTable(rValues, iTbl);
            }

            // Totals are formatted with one decimal place while bill rows use two, and the five
            // amount cells are marked as sums.
            rValues = new string[] { "", "", "T o t a l  -->", FormatHelper.Num2Pic(tBlAmt, 1), FormatHelper.Num2Pic(tBill, 1), FormatHelper.Num2Pic(tSrvTx, 1), FormatHelper.Num2Pic(tSTax, 1), FormatHelper.Num2Pic(tEduC, 1) };
            rr = AddRowToTable(rValues, iTbl);

            rr[3].TotalCell = RTotals.Sum;
            rr[4].TotalCell = RTotals.Sum;
            rr[5].TotalCell = RTotals.Sum;
            rr[6].TotalCell = RTotals.Sum;
            rr[7].TotalCell = RTotals.Sum;
        }
        //---------------------------------------------------------------
        private void SrvcTxChrgd_Hdg(iTable iTbl)
        {
            // The heading row uses large text and a double-left box border.
            iTbl.TextSize = RTextSize.Large;
            this.rValues = new string[]{"Srl","Bill-Number","Client's Name","Total-Bill","Bill w/o","Bill with","Service","Education"};
            rr=AddRowToTable(rValues, iTbl);
            rr[0].Text = "No.";
            rr[1].Text = "& Bill-Date";
            rr[3].Text = "Amount";
            rr[4].Text = "Srvc.Tax";
            rr[5].Text = "Srvc.Tax";
            rr[6].Text = "Tax Amt.";
            rr[7].Text = "Cess Amt.";
            rr.Borders = RBorders.DataBoxDoubleLeft;
        }
    }
}
