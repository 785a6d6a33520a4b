/*
 * Builds the annexure schedules of a return report: salary TDS, other TDS and TCS. Each schedule
 * is a table of deductor or collector entries taken from the report options. DefineLogic runs
 * ConstructContent, which writes the three schedules in that fixed order into the inherited
 * report. Each schedule method counts the qualifying entries, adds a title and a name/PAN line
 * when there are more than three, and builds a table with a heading row and one numbered row per
 * qualifying entry. When three or fewer entries qualify, the table is still built but is not
 * printed. The rr and rValues fields are scratch state shared by every method and overwritten on
 * each row.
 */
using abstraction.reporting;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using System.Collections.Generic;

namespace BrileNex.ITax0910.Reports {

#region RepITRet_Anx

    /// <summary>
    /// Report logic over a RoAnx2ItrRet. It reads AstPdInfo, Ifos_Info and ClyOffInfo from the
    /// options and writes only to the inherited report.
    /// </summary>
    class RepITRet_Anx : iTaxRLogic {
      /// <summary>
      /// Last row added and the cell values used to add it. Each heading helper and row loop
      /// reassigns both, so their values hold only right after the AddRowToTable call that set
      /// them.
      /// </summary>
      private iRow rr ;
      private string[] rValues ;
      private RoAnx2ItrRet mRepOptions = null ;
      private iClientInterface mClient = null;
      private Dictionary<long, Dictionary<string, Anx_Fnl_Vals>> mFnlData = new Dictionary<long, Dictionary<string, Anx_Fnl_Vals>>();

      #region Constructors

      /// <summary>
      /// The options object goes to the base as ReportOptionsBasic and is also kept with its full
      /// type in mRepOptions, which gives access to the annexure data.
      /// </summary>
      internal RepITRet_Anx(RoAnx2ItrRet pOptions, iClientInterface pClient)
      : base((ReportOptionsBasic) pOptions) {
        mRepOptions = pOptions ;
        mClient = pClient; 
      }
      #endregion

      public override void DefineLogic() {
        ConstructContent() ;
      }

      #region Methods
      /// <summary>
      /// Order matters for layout: a printed TDS2 table is followed by a page break, so TCS starts
      /// on a fresh page, while salary TDS adds no break and TDS2 follows it directly.
      /// </summary>
      internal void ConstructContent() {
        Tds_Sal() ;
        Tds2() ;
        Tcs() ;
      }

      private void Tds2() {
        int[] cWidths	= {4, 12, 12, 0, 12, 14, 12, 14 } ;
        RHAlignment[] cAligns = { RHAlignment.Right, 
          RHAlignment.Default, RHAlignment.Default, RHAlignment.Default, 
          RHAlignment.Right, RHAlignment.Default, RHAlignment.Right, RHAlignment.Right } ;
        iText x; 
        string st;

        #region Check for TDS rows
        // Counting uses the same tests as the row loops below, so the title, the serial numbers
        // and the Print decision agree. Changing one filter without the other would show a title
        // over a hidden table, or the reverse.
        int t = 0;
        foreach (Anx_Tax_Pd_Ast a in mRepOptions.AstPdInfo.TxTds) {
          // An entry qualifies when tax deposited plus the amount claimed is positive and a TAN is
          // present. Entries coded 081_Salary are excluded here. Example: Tot_TdsTcs 0 and
          // Amt_Allwd_Cr 500 still qualifies.
          if ((a.Tot_TdsTcs + a.Amt_Allwd_Cr) > 0.00 && (UtilsString.HasContent(a.Tds_Acc_No) && a.P_Fix_Cd != "081_Salary")) {
            t++;
          }
        }
        // Entries from Ifos_Info.IfosMn join the same count, with no P_Fix_Cd test.
        foreach (Anx_Ifos_Mn a in mRepOptions.Ifos_Info.IfosMn) {
          if ((a.Tot_TdsTcs + a.Amt_Allwd_Cr) > 0.00 && (UtilsString.HasContent(a.Tds_Acc_No))) {
            t++;
          }
        }
        #endregion
        
        // The title and name/PAN lines appear only when the table will print, that is, with four
        // or more entries.
        if (t > 3) {
          x = report.AddText("Sch-TDS2 : Details of Tax Deducted at Source on Income \n\r[As per Form 16A  issued by Deductor(s)]");
          x.TextStyle = RTextStyle.Bold; x.HAlign = RHAlignment.Center;
          
          st = " NAME : " + mRepOptions.ClyOffInfo.FullName + 
            "   PAN # " + mRepOptions.ClyOffInfo.Pan_No;
          x = report.AddText(st);
          x.TextStyle = RTextStyle.Bold;
        }

        iTable mTab = iTaxRLogic.ConstructDefinedTable(this.report, 120, cWidths, cAligns);
        mTab.Quick = true;
        Hdg_Tds2(mTab);
        // t restarts at zero and then serves as the serial number: each row shows t+1, and t grows
        // only after a row is added.
        t = 0 ;
        foreach (Anx_Tax_Pd_Ast a in mRepOptions.AstPdInfo.TxTds) {
          if ((a.Tot_TdsTcs+a.Amt_Allwd_Cr) > 0.00 && (UtilsString.HasContent(a.Tds_Acc_No) && a.P_Fix_Cd != "081_Salary")) {
          rValues = new string[] { 
            (t+1).ToString(),
            a.Tds_Acc_No, a.UTN,
            a.Dedctr_Name,
            FormatHelper.Num2Pic(a.Amt_Pd_Rcvd, 2),
            a.Pymnt_Date_Str,
            FormatHelper.Num2Pic(a.Tot_TdsTcs, 2),
            FormatHelper.Num2Pic(a.Amt_Allwd_Cr, 2)            
          } ;
          rr = this.AddRowToTable(this.rValues, mTab);
          // The address is the address line followed by city, state name and PIN, each prefixed
          // with a space only when it has content. Example: address "A", empty city, state "S" and
          // PIN "P" give "A S P".
          string pState = States.GetName(a.Dedctr_State, false);
          string pAddress = a.Dedctr_Addrs +
          (UtilsString.HasContent(a.Dedctr_City) ? " " + a.Dedctr_City : "") +
          (UtilsString.HasContent(pState) ? " " + pState : "") +
          (UtilsString.HasContent(a.Dedctr_Pin) ? " " + a.Dedctr_Pin : "");
        // Column 3 is set only when the combined text has content; otherwise it is left as
        // AddRowToTable filled it.
        if (UtilsString.HasContent(pAddress)) {
          rr[3].Text = pAddress;
        }
        t++;
        }
        }
        // t is not reset here, so IfosMn rows continue the serial after the TxTds rows. Two TxTds
        // rows and three IfosMn rows are numbered 1 to 5, and t ends at 5, so the table prints.
        foreach (Anx_Ifos_Mn a in mRepOptions.Ifos_Info.IfosMn) {
       if ((a.Tot_TdsTcs+a.Amt_Allwd_Cr) > 0.00 && (UtilsString.HasContent(a.Tds_Acc_No))) {
          // For these entries the amount column takes Os_Amt instead of Amt_Pd_Rcvd.
          rValues = new string[] { 
            (t+1).ToString(),
            a.Tds_Acc_No, a.UTN,
            a.Dedctr_Name,
            FormatHelper.Num2Pic(a.Os_Amt, 2),
            a.Pymnt_Date_Str,
            FormatHelper.Num2Pic(a.Tot_TdsTcs, 2),
            FormatHelper.Num2Pic(a.Amt_Allwd_Cr, 2)            
          } ;
          rr = this.AddRowToTable(this.rValues, mTab);
          string pState = States.GetName(a.Dedctr_State, false);
          string pAddress = a.Dedctr_Addrs +
          (UtilsString.HasContent(a.Dedctr_City) ? " " + a.Dedctr_City : "") +
          (UtilsString.HasContent(pState) ? " " + pState : "") +
          (UtilsString.HasContent(a.Dedctr_Pin) ? " " + a.Dedctr_Pin : "");
        if (UtilsString.HasContent(pAddress)) {
          rr[3].Text = pAddress;
        }
        t++;
       }
        }
        // With three or fewer rows the table is built but marked not to print. Otherwise it gets
        // full borders and is followed by a page break.
        if (t <= 3) { mTab.Print = false; }
        else {
          mTab.Borders = RBorders.TopBottomLeftRight;
            this.report.AddPageBreak() ;
        }
      }

      /// <summary>
      /// The row values and the later cell assignments pair up as two-part labels, such as "Total
      /// Tax" with "Deposited". The column order matches the data rows in Tds2.
      /// </summary>
      private void Hdg_Tds2(iTable iTbl) {
        iTbl.TextSize = RTextSize.XSmall;
        this.rValues = new string[] { "Srl", "TAN of the", "UTN", "Name & Address of the Deductor",
                                    "Amount Paid", "Date of", "Total Tax", "Amount out"} ;
        this.rr = this.AddRowToTable(this.rValues, iTbl) ;
        
        this.rr[0].Text = "No.";
        this.rr[1].Text = "Deductor";
        this.rr[5].Text = "Payment/Cr";
        this.rr[6].Text = "Deposited";
        this.rr[7].Text = "of 6 claimed for this year";
        this.rr.Borders = RBorders.BottomLeftUpDown ;

      }

      private void Tcs() {
        int[] cWidths	= {4, 12, 12, 0, 12, 14, 12, 14 } ;
        RHAlignment[] cAligns = { RHAlignment.Right, 
          RHAlignment.Default, RHAlignment.Default, RHAlignment.Default, 
          RHAlignment.Default , RHAlignment.Default, RHAlignment.Center, RHAlignment.Right } ;

        iText x;
        string st;
        // Qualifying rows are counted first, with the same filter as the row loop below.
        int t = 0 ;
        // Only TCS entries with a positive Tot_TdsTcs and a TAN count; unlike TDS2, Amt_Allwd_Cr
        // is not part of this test.
        foreach (Anx_Tax_Pd_Ast a in mRepOptions.AstPdInfo.TxTcs) {
          if (a.Tot_TdsTcs > 0 && UtilsString.HasContent(a.Tds_Acc_No) && a.P_Fix_Cd != "081_Salary") {
            t++;
          }
        }
        if (t > 3) {
          x = report.AddText("Sch-TCS : Details of Tax Collected at Source   \n[As per Form 27D issued by the Collector(s)]");
          x.TextStyle = RTextStyle.Bold; x.HAlign = RHAlignment.Center;
          
          st = " NAME : " + mRepOptions.ClyOffInfo.FullName + 
            "   PAN # " + mRepOptions.ClyOffInfo.Pan_No;
          x = report.AddText(st);
          x.TextStyle = RTextStyle.Bold;
        }

        iTable mTab = iTaxRLogic.ConstructDefinedTable(this.report, 120, cWidths, cAligns);
        Hdg_Tcs(mTab);
        t = 0 ;
        foreach (Anx_Tax_Pd_Ast a in mRepOptions.AstPdInfo.TxTcs) {

         bool flg = (UtilsString.HasContent(a.Tds_Acc_No) || UtilsString.HasContent(a.Tds_Acc_No));
        // This is the same test as the count above, with flg holding the TAN check.
        if (a.Tot_TdsTcs > 0 && flg == true && a.P_Fix_Cd != "081_Salary") {
          rValues = new string[] { 
          (t+1).ToString(),
            a.Tds_Acc_No, a.UTN,
            a.Dedctr_Name, 
            FormatHelper.Num2Pic(a.Amt_Pd_Rcvd, 2),
            a.Pymnt_Date_Str,
            FormatHelper.Num2Pic(a.Tot_TdsTcs, 2),
            FormatHelper.Num2Pic(a.Amt_Allwd_Cr, 2)            
          } ;
          rr = this.AddRowToTable(this.rValues, mTab);
          string pState = States.GetName(a.Dedctr_State, false);
          string pAddress = a.Dedctr_Addrs +
          (UtilsString.HasContent(a.Dedctr_City) ? " " + a.Dedctr_City : "") +
          (UtilsString.HasContent(pState) ? " " + pState : "") +
          (UtilsString.HasContent(a.Dedctr_Pin) ? " " + a.Dedctr_Pin : "");
        if (UtilsString.HasContent(pAddress)) {
          rr[3].Text = pAddress;
        }
        t++;
        }
        }
        // Unlike TDS2, no page break is added after a printed TCS table.
        if (t <= 3) { mTab.Print = false; }
        else {
          mTab.Borders = RBorders.TopBottomLeftRight;
        }
      }

      /// <summary>
      /// Labels the name column for the collector and uses receipt/debit wording. As in Hdg_Tds2,
      /// the labels are split between the row values and the later cell assignments.
      /// </summary>
      private void Hdg_Tcs(iTable iTbl) {
        iTbl.TextSize = RTextSize.XSmall;
        this.rValues = new string[] { "Srl", "TAN of the", "UTN", "Name & Address of the Collector",
                                    "Amount Rcvd.", "Date of", "Total Tax", "Amount out of"} ;
        this.rr = this.AddRowToTable(this.rValues, iTbl) ;
        
        this.rr[0].Text = "No.";
        this.rr[1].Text = "Deductor";
        this.rr[4].Text = "/debited";
        this.rr[5].Text = "Rcpt./Debit";
        this.rr[6].Text = "Deposited";
        this.rr[7].Text = "6 claimed for this year";
        this.rr.Borders = RBorders.BottomLeftUpDown ;

      }

      private void Tds_Sal() {
        int[] cWidths	= {4, 12, 12, 0, 11, 11, 11, 11, 11 } ;
        RHAlignment[] cAligns = { RHAlignment.Right, 
          RHAlignment.Default, RHAlignment.Default, RHAlignment.Default, 
          RHAlignment.Right, RHAlignment.Right, RHAlignment.Right , RHAlignment.Right , RHAlignment.Right } ;
        iText x;
        string st;

        int t = 0 ;
        foreach (Anx_Tax_Pd_Ast a in mRepOptions.AstPdInfo.TxTdsS) {
          // Salary entries qualify on a positive Amt_Pd_Rcvd and a TAN, with no P_Fix_Cd test.
          if (a.Amt_Pd_Rcvd > 0 && UtilsString.HasContent(a.Tds_Acc_No)) {
            t++;
          }
        }
        if (t > 3) {
          x = report.AddText("Sch-TDS1 : Details of Tax Collected at Source from Salary  \n[As per Form 16 issued by Employer(s)]");
          x.TextStyle = RTextStyle.Bold; x.HAlign = RHAlignment.Center;
          st = " NAME : " + mRepOptions.ClyOffInfo.FullName + 
            "   PAN # " + mRepOptions.ClyOffInfo.Pan_No;
          x = report.AddText(st);
          x.TextStyle = RTextStyle.Bold;
        }

        iTable mTab = iTaxRLogic.ConstructDefinedTable(this.report, 120, cWidths, cAligns);
        Hdg_Sal(mTab);
        t = 0 ;

        foreach (Anx_Tax_Pd_Ast a in mRepOptions.AstPdInfo.TxTdsS) {
          if (a.Amt_Pd_Rcvd > 0 && UtilsString.HasContent(a.Tds_Acc_No)) {
            // The rows have nine columns. Rs_Int, Tax_Rate, Rs_SurC, Amt_Pd_Rcvd and Amt_Allwd_Cr
            // fill columns 4 to 8 under the headings set in Hdg_Sal, matching the nine widths and
            // alignments above.
            rValues = new string[] { 
            (t+1).ToString(),
            a.Tds_Acc_No, a.UTN,
            a.Dedctr_Name,
            FormatHelper.Num2Pic(a.Rs_Int, 2),
            FormatHelper.Num2Pic(a.Tax_Rate, 2),
            FormatHelper.Num2Pic(a.Rs_SurC, 2),
            FormatHelper.Num2Pic(a.Amt_Pd_Rcvd, 2),
            FormatHelper.Num2Pic(a.Amt_Allwd_Cr, 2)
          } ;
            rr = this.AddRowToTable(this.rValues, mTab);
            string pState = States.GetName(a.Dedctr_State, false);
            string pAddress = a.Dedctr_Addrs +
            (UtilsString.HasContent(a.Dedctr_City) ? " " + a.Dedctr_City : "") +
            (UtilsString.HasContent(pState) ? " " + pState : "") +
            (UtilsString.HasContent(a.Dedctr_Pin) ? " " + a.Dedctr_Pin : "");
            if (UtilsString.HasContent(pAddress)) {
              rr[3].Text = pAddress;
            }
            t++;
          }
        }
        // The same rule as the other schedules applies: more than three rows print with borders,
        // and otherwise the table is suppressed.
        if (t <= 3) { mTab.Print = false; }
        else {
          mTab.Borders = RBorders.TopBottomLeftRight;
        }
      }

      /// <summary>
      /// Columns 2, 3 and 6 keep a single label. The other columns get a second part through the
      /// assignments below, such as "Income chg." with "under Salaries".
      /// </summary>
      private void Hdg_Sal(iTable iTbl) {
        iTbl.TextSize = RTextSize.XSmall;
        this.rValues = new string[] { "Srl", "TAN of the", "UTN", "Name & Address of the Employer",
                                    "Income chg.", "Deduction", "Tax Payable", "Total Tax", "Tax Payable"} ;
        this.rr = this.AddRowToTable(this.rValues, iTbl) ;
        this.rr[0].Text = "No.";
        this.rr[1].Text = "Employer";
        this.rr[4].Text = "under Salaries";
        this.rr[5].Text = "u/c VI-A";
        this.rr[7].Text = "Deposited";
        this.rr[8].Text = "/Refundable";
        this.rr.Borders = RBorders.BottomLeftUpDown ;

      }

      #endregion

    }
    #endregion

}
