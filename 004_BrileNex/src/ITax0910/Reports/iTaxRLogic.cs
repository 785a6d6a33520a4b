/*
 * Serves as the shared base for the tax reports. A subclass's DefineLogic builds rows on the
 * inherited report. GenerateReport then copies any final values saved along the way into the
 * options, builds a parameter table, and, when the options report the data as usable, passes the
 * report to an engine chosen by output format. Static helpers lay out tables from fixed or
 * caller-given column widths, and instance helpers add letterheads, page headers, notes, the two
 * set-off schedules and minor-income rows. Final values are keyed amounts held in up to three
 * sources, which the CurrentFinalValues overloads merge with the later source winning. Several
 * builders switch a table's column layout partway through, and some restore it afterwards, so the
 * order of rows and layout calls matters.
 */
#region ¤ using ¤

#region SystemNameSpaces
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
#endregion

#region InternalLibraries
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;

using BrileNex.Apps0910.Forms;

using BrileNex.ITax0910.Data;

using BrileNex.Billg0910.Data;

using BrileNex.License0910.Data;

using BrileNex.ITax0910.Library;

using abstraction.reporting;
using abstraction.reporting.engines;
#endregion
#endregion ¤ using ¤

namespace BrileNex.ITax0910.Reports {
  /// <summary>
  /// This is the abstract base class for all our iTax reports.
  /// </summary>
  internal abstract class iTaxRLogic : RLogic   {
    internal Dictionary<string, string> mDicReplacements = new Dictionary<string, string>();
    protected internal List<Anx_Fnl_Vals> mFnlValues = new List<Anx_Fnl_Vals>();
    // For each report, the final values which are to be stored in 'Anx_Fnl_Vals' must be saved in
    // this Dictionary.
    protected internal Dictionary<string, Anx_Fnl_Vals> mSaveFinalValues = new Dictionary<string, Anx_Fnl_Vals>();

    protected internal Dictionary<string, ParamSlab> mDicParamSlabs = new Dictionary<string, ParamSlab>();
    /// <summary>
    /// Set once by the constructor; every method below reads the client, output format and module
    /// from these options.
    /// </summary>
    protected internal ReportOptionsBasic mBasicOptions = null;

    // Dictionary for storing earlier Retrieved Final Values
    protected Dictionary<string, Anx_Fnl_Vals> mRetrievedFinalValues = new Dictionary<string,Anx_Fnl_Vals>();

    #region Rule.SofIClose*
    /// <summary>
    /// Ready-made note lines for carried-forward amounts. Each C/P pair differs only in its
    /// Curr.Yr./Prvs.Yr. wording.
    /// </summary>
    protected const string CfdN_HpC = @"* Note :  Curr.Yr. H-Prop. Loss C/fd to subsequent Years..";
    protected const string CfdN_HpP = @"* Note :  Prvs.Yr. H-Prop. Loss C/fd to subsequent Years..";

    protected const string CfdN_StC = @"* Note :  Curr.Yr. S-Term Loss C/fd to subsequent Years...";
    protected const string CfdN_StP = @"* Note :  Prvs.Yr. S-Term Loss C/fd to subsequent Years...";

    protected const string CfdN_LtC = @"* Note :  Curr.Yr. L-Term Loss C/fd to subsequent Years...";
    protected const string CfdN_LtP = @"* Note :  Prvs.Yr. L-Term Loss C/fd to subsequent Years...";

    protected const string CfdN_BpC = @"* Note :  Curr.Yr. Business Loss C/fd to subsequent Years.";
    protected const string CfdN_BpP = @"* Note :  Prvs.Yr. Business Loss C/fd to subsequent Years.";

    protected const string CfdN_DprC = @"* Note :  Curr.Yr. Depreciation C/fd to subsequent Years..";
    protected const string CfdN_DprP = @"* Note :  Prvs.Yr. Depreciation C/fd to subsequent Years..";

    protected const string CfdN_SpC = @"* Note :  Curr.Yr. Spec.Loss C/fd to Subsequent Years ....";
    protected const string CfdN_SpP = @"* Note :  Prvs.Yr. Spec.Loss C/fd to Subsequent Years ....";

    protected const string CfdN_OsC = @"* Note :  Curr.Yr. O-Sources loss c/fd to subsequent Years";
    protected const string CfdN_OsP = @"* Note :  Prvs.Yr. O-Sources loss c/fd to subsequent Years";

    protected const string CfdN_HrC = @"* Note :  Curr.Yr. Horse Race loss c/fd to subsequent Years";
    protected const string CfdN_HrP = @"* Note :  Prvs.Yr. Horse Race loss c/fd to subsequent Years";

    protected const string CfdN_MatP = @"* Note :  Prvs.Yr. TAX CREDIT C/fd to subsequent Years ...";
    protected const string CfdN_MatCr = @"* Note :  TAX CREDIT for MAT available for Curr.Ass.Year..";
    #endregion

    #region Constant.aliases
    /// <summary>
    /// Width template read by ConstructDefaultColumns. Entry 0 sizes the first column, and entries
    /// are taken from the end of the array to fill the right-hand columns, right to left.
    /// </summary>
    protected internal static readonly int[] FIXEDWIDTHS = new int[] { 3, 0, 10, 12, 12, 14 };

    /// <summary>
    /// Short aliases for the alignment, negative-number and zero-display styles, for use in
    /// subclass cell definitions.
    /// </summary>
    protected const RHAlignment RHAC = RHAlignment.Centre;
    protected const RHAlignment RHAL = RHAlignment.Left;
    protected const RHAlignment RHAR = RHAlignment.Right;

    protected const eNegativeStyle NveSD = eNegativeStyle.Dash;

    protected const eZeroStyle Sty0B = eZeroStyle.Blank;
    protected const eZeroStyle Sty0D = eZeroStyle.Dash;
    protected const eZeroStyle Sty0N = eZeroStyle.Nil;
    protected const eZeroStyle Sty0Z = eZeroStyle.Zero;
    #endregion

    static iTaxRLogic() {
      // Runs once, before the first use of any report derived from this class, so the setting is
      // in place before any report object is created.
      Reporting.GlobalReplacement = true;
    }

    protected internal iTaxRLogic(ReportOptionsBasic pOptions, RPageLayout rpl, int width)
      : base(Reporting.NewReport(rpl, width))   {
      mBasicOptions = pOptions;
    }

    /// <summary>
    /// Defaults to a portrait page 76 characters wide. The other constructor lets a subclass choose
    /// a different layout or width.
    /// </summary>
    public iTaxRLogic(ReportOptionsBasic pOptions)
      : this(pOptions, RPageLayout.Portrait, 76) {
    }
    
    // This is a static method used by many of the objects defined within this library of reporting tools.
    // This is a useful method utility and will build an table with the template defines length of columns with the 0th column
    // fixed at three character length.
    protected internal static iTable ConstructDefaultTable(iPage pg, int columnCount) {
      // The table takes the page's default width, which ConstructDefaultColumns then divides up.
      iTable itbl = pg.AddTable();
      ConstructDefaultColumns(columnCount, itbl);
      return itbl;
    }

    protected internal static iTable ConstructDefinedTable(iPage pg, int[] colWidths, RHAlignment[] colAligns) {
      // Uses the full width of the page as the table width.
      return ConstructDefinedTable(pg, ((iWidth)pg).Width, colWidths, colAligns);
    }

    protected internal static iTable ConstructDefinedTable(iPage pg, int tableWidth, int[] columnWidths, params RHAlignment[] colAligns) {
      // colAligns must have at least as many entries as columnWidths, or the alignment loop throws
      // IndexOutOfRangeException.
      int cols = columnWidths.Length;
      int[] colWidths = new int[columnWidths.Length];
      // The widths are copied, so the caller's array is not the one handed to ConstructColumns.
      columnWidths.CopyTo(colWidths, 0);

      iTable itbl = pg.AddTable(tableWidth);
      iColumn[] ctbl = itbl.ConstructColumns(colWidths);

      for (int i = 0; i < cols; i++) {
        ctbl[i].HAlign = colAligns[i];
      }
      return itbl;
    }

    public void GenerateReport() {
      // Passes the output format's name, which matches the engine lookup in the overload below
      // after upper-casing.
      GenerateReport(mBasicOptions.OutputFormat.ToString());
    }

    public override void GenerateReport(string repEng) {
      // DefineLogic must run first: any SaveAsFinalValue calls it makes have to be in
      // mSaveFinalValues before SetFinalValuesInOptions copies them into the options.
      DefineLogic();

      // Set FinalValue
      SetFinalValuesInOptions();
      // The parameter table is built after the final values are set, so it sees them.
      Hashtable htParam = mBasicOptions.GetAbstractionHt(this);

      if( mBasicOptions.IsReportDataOK ) {
        // Will do the projections and everything inside this call.
        ReportEngine aEngine = ReportEngine.GetEngine(mBasicOptions.OutputFormat.ToString().ToUpper(), htParam);
        aEngine.GenerateReport(report);
      }
      // Runs whether or not the report was rendered, so the options always get the parameter table
      // back.
      mBasicOptions.SetAbstractionHt(htParam);
    }

    public void GenerateReportVals() {
      // Runs the report logic only, with no rendering and no copy of saved final values into the
      // options. Callers that need those values must call SetFinalValuesInOptions themselves.
      DefineLogic();
    }

    #region BuilderMethods.MIGHT.Move.up.once.abstract
    protected internal static iColumn[] ConstructDefaultColumns(int columns, iTable tbl) {
      int[] cols = new int[columns];
      // Takes columns+1 off the table width before fixed widths are subtracted. Column 1 receives
      // whatever is left.
      int tot = ((iWidth)tbl).Width - columns - 1;

      tot -= FIXEDWIDTHS[0];
      cols[0] = FIXEDWIDTHS[0];
      // Fills columns from the right using the FIXEDWIDTHS entries from the end. Example for 6
      // columns on a 76-wide table: tot = 76-7-3 = 66, then cols[5]=14, cols[4]=12, cols[3]=12,
      // cols[2]=10, leaving cols[1]=18. With more than 8 columns the index into FIXEDWIDTHS goes
      // negative and throws. With 1 column, cols[1] below is out of range.
      for (int i = 0; i < columns - 2; i++) {
        int colWd = FIXEDWIDTHS[FIXEDWIDTHS.Length - i - 1];
        tot -= colWd;
        cols[cols.Length - i - 1] = colWd;
      }
      cols[1] = tot;

      iColumn[] tbls = tbl.ConstructColumns(cols);
      // Columns 0 and 1 keep their default alignment. Every column from 2 onward is right-aligned
      // for amounts.
      for (int i = 2; i < columns; i++) {
        tbls[i].HAlign = RHAlignment.Right;
      }
      return tbls;
    }
    #endregion BuilderMethods.MIGHT.Move.up.once.abstract

    #region SupportMethodsMoveUp

    // There are many 'Anx_Fnl_Vals' in the database, representing calculated values to be used for report.
    protected Dictionary<string, double> ConvertFinalValuesToDoubles(IEnumerable<Anx_Fnl_Vals> pFnlVals) {
      Dictionary<string, double> dic = new Dictionary<string, double>();
      // The indexer assigns rather than adds, so a repeated Kiy keeps the last amount instead of
      // throwing. An empty input gives an empty dictionary.
      foreach (Anx_Fnl_Vals fv in pFnlVals) dic[fv.Kiy] = fv.Amt;
      return dic;
    }

    protected Dictionary<string, Anx_Fnl_Vals> CurrentFinalValues(Dictionary<string, Anx_Fnl_Vals> pDicSch71) {
      Dictionary<string, Anx_Fnl_Vals> dic = new Dictionary<string, Anx_Fnl_Vals>();
      Anx_Fnl_Vals fv;

      // Merges three sources into one new dictionary in a fixed order: retrieved values, then
      // values saved in this run, then the caller's dictionary. Each later source overwrites the
      // same key. Example: key K retrieved at 100 and saved at 150 comes out as 150, unless
      // pDicSch71 also has K.
      if(mRetrievedFinalValues != null) {
        foreach(Anx_Fnl_Vals finalVal in mRetrievedFinalValues.Values) {
          fv = finalVal;
          dic[fv.Kiy] = fv;
          // Logs every merged entry at error level, so each call writes one line per value in all
          // three sources.
          UtilsErrors.sLogger.Error(" Rtrvd~ky:" + fv.Kiy + ", amt:" + fv.Amt);
        }
      }
      if(mSaveFinalValues != null) {
        foreach(Anx_Fnl_Vals finalVal in mSaveFinalValues.Values) {
          fv = finalVal;
          dic[fv.Kiy] = fv;
          UtilsErrors.sLogger.Error(" Dic2Save~ky:" + fv.Kiy + ", amt:" + fv.Amt);
        }
      }
      if(pDicSch71 != null) {
        foreach(Anx_Fnl_Vals finalVal in pDicSch71.Values) {
          fv = finalVal;
          dic[fv.Kiy] = fv;
          UtilsErrors.sLogger.Error(" DicSch71~ky:" + fv.Kiy + ", amt:" + fv.Amt);
        }
      }
      return dic;
    }


    // Merges the recently calculated Final values with the one we have as 'Sch71'. Is called
    // to create a common dictionary for all calculation values so that we don't need to pass 
    // so many dictionaries! We could have passed the dictionary of 'ItxKiyVals' as well but as of date have decided
    // to go this way! 
    // This must be ensured none of the the keys or values in the three dictionary intersects with one another.
    // The index of the 'Sch71' on the other hand should not contain other 'ItxKiyVals' so that they can be differentiated properly.
    protected Dictionary<string, double> CurrentFinalValues(Dictionary<string, double> dicSch71) {
      // Same precedence as the Anx_Fnl_Vals overload, retrieved < saved < dicSch71, but it keeps
      // only the amounts.
      Dictionary<string, double> dic = new Dictionary<string, double>();
      Anx_Fnl_Vals fv;

      if (mRetrievedFinalValues != null) {
        foreach (Anx_Fnl_Vals finalVal in mRetrievedFinalValues.Values) {
          fv = finalVal;
          dic[fv.Kiy] = fv.Amt;
        }
      }
      
      if (mSaveFinalValues != null) {
        foreach (Anx_Fnl_Vals finalVal in mSaveFinalValues.Values) {
          fv = finalVal;
          dic[fv.Kiy] = fv.Amt;
        }
      }

      if (dicSch71 != null) {
        // Dictionary Keys and Values enumerate in the same order, so keys[i] and values[i] belong
        // to the same entry.
        string[] keys = new List<string>(dicSch71.Keys).ToArray();
        double[] values = new List<double>(dicSch71.Values).ToArray();

        for (int i = 0; i < keys.Length; i++) dic[keys[i]] = values[i];
      }
      return dic;
    }

    #endregion SupportMethodsMoveUp

    #region PublicMethodsOthers
    /// <summary>
    /// Constructs the first common page meant to serve the purpose of page titling and other nice gimmicks
    /// </summary>
    protected internal virtual void constructPageTitle(string title) {
      // The title is stretched to the report's full width and centred, so it spans the page
      // whatever width the report was built with.
      report.SetTitle(title);
      ((iWidth)report.Title).Width = ((iWidth)report).Width;
      (report.Title).TextStyle = RTextStyle.T1;
      (report.Title).HAlign = RHAlignment.Centre;
    }

    protected internal void AnxNotes(Anx_Notes pNotes) {
      // Adds nothing when the note has no content. Otherwise the heading and the note become two
      // texts in one paragraph, each indented by one.
      if(UtilsString.HasContent(pNotes.Anx_Note)) {
        iPara para = report.AddPara();
        para.Texts.Add("N o t e s :");
        para.Texts.Add(pNotes.Anx_Note);
        foreach (abstraction.reporting.iText text in para.Texts)
          text.SetIndent(RIndent.Left, 1);
      }
    }

    public void SetFinalValuesInOptions() {
      // Stores a snapshot array. Values saved after this call reach the options only if it is
      // called again, as GenerateReport does after DefineLogic.
      mBasicOptions.SaveFinalValues = new  List<Anx_Fnl_Vals>(mSaveFinalValues.Values).ToArray();
    }

    protected internal void SaveAsFinalValue(string pKey, double pAmt) { SaveAsFinalValue(pKey, pAmt, true); }
    protected internal void SaveAsFinalValue(string pKey, double pAmt, bool pZeroCheck) {
      // With pZeroCheck set, a zero amount is not stored. Example: SaveAsFinalValue("K", 0) stores
      // nothing, while SaveAsFinalValue("K", 0, false) stores a zero entry. A repeated key
      // replaces the earlier entry.
      if (!pZeroCheck || (pZeroCheck && pAmt != 0)) {
        // Each entry is stamped with the client id and the report module name taken from the
        // options.
        mSaveFinalValues[pKey] = new Anx_Fnl_Vals(mBasicOptions.CustId, mBasicOptions.ReportModule.ToString(), pKey, pAmt);
      }
    }

    // thanks to this reverse relationship, we need not supply total formats in cell definition
    // RULE: 
    // convert Partial total rows to grand total rows
    protected internal RTotals FormatCellToTotal(RTotals rtStyle) {
      RTotals rtOut = rtStyle;
      // Maps STOTAL1 and STOTAL2 to GRTOTAL and NOTOTAL to TOTAL. Every other value is returned
      // unchanged.
      if (rtStyle == RTotals.STOTAL1 || rtStyle == RTotals.STOTAL2)
        rtOut = RTotals.GRTOTAL;
      else
        if (rtStyle == RTotals.NOTOTAL)
          rtOut = RTotals.TOTAL;

      return rtOut;
    }
    protected internal iRow AddRowToTable(string[] values, iTable tbl) {
      iRow row = tbl.NewRow();
      // The values fill the new row's cells in order.
      row.Values(values);
      return row;
    }

    protected internal iRow AddRowToTable(string[] values, iTable tbl,
       int mergeStart, int mergeCount) {
      iRow row = AddRowToTable(values, tbl);
      // Merges mergeCount cells starting at mergeStart, for labels that must run across several
      // columns.
      row.MergeMany(mergeStart, mergeCount);
      return row;
    }

    // used with empty cells
    protected internal iRow AddRowToTable(iTable tbl, int iKolSz) {
      // Builds iKolSz empty strings so the row has one cell per column; iKolSz should match the
      // table's current column count.
      string[] cells = new string[iKolSz];
      for (int i = 0; i < iKolSz; i++)
        cells[i] = "";

      iRow row = tbl.NewRow();
      row.Values(cells);
      return row;
    }

    // used for CO. LETTER HEAD
    protected internal void CoLetterHead(string sProfession, LicensedClient pLicense) {
      // Builds a single centred column 76 characters wide, framed on all sides by the row borders
      // set below.
      iTable iLetterHead = ConstructDefinedTable(report, 76,
          new int[] {
             0
          },
          new RHAlignment[] { RHAlignment.Centre }
      );
      string[] cells = new string[] { pLicense.FirmName };
      iRow rLetterHead = AddRowToTable(cells, iLetterHead);
      // The cell starts with the firm name. Each Text assignment here stacks another line in the
      // same cell, which the styling of Para.Texts[0] and Para.Texts[1] below relies on.
      rLetterHead[0].Text = sProfession;
      rLetterHead[0].Text = pLicense.Address;
      rLetterHead[0].Text = pLicense.Phone;
      rLetterHead[0].Para.Texts[0].TextStyle = RTextStyle.T1;
      rLetterHead[0].Para.Texts[1].TextStyle = RTextStyle.T1;
      rLetterHead.Borders = RBorders.TLBR;
    }

    // used for CO. LETTER HEAD
    protected internal void CoLetterHead(Mst_Byl_Co lCompany, iTable iTbl) {

      // Keeps the table's current columns so they can be restored after the one-column letterhead
      // row has been added.
      iColumn[] ciTbl = iTbl.ColumnArray;

      iTbl.ConstructColumns(new int[] { 0 },
                      new RHAlignment[] { RHAlignment.Centre }
                    );

      string[] cells = new string[] { lCompany.Co_Name };
      iRow Row = AddRowToTable(cells, iTbl);
      Row[0].Text = lCompany.Profession;
      // The company address is split into lines, and each line is appended to the cell in turn.
      foreach (string s in FormatHelper.ArrayOfLines(lCompany.Co_Addr))
        Row[0].Text = s;
      Row[0].Text = lCompany.Co_Tel;
      // The first two lines, the company name and profession, get the T1 style.
      Row[0].Para.Texts[0].TextStyle = RTextStyle.T1;
      Row[0].Para.Texts[1].TextStyle = RTextStyle.T1;
      Row.Borders = RBorders.TLBR;

      // Restores the caller's column layout, so rows the caller adds later are not forced into the
      // single centred column.
      iTbl.ColumnArray = ciTbl;

      Row[0].Para.HAlign = RHAlignment.Centre;
    }

    // used for HEADER
    protected void ConstructCommonHeader(string sCoNm, params string[] sRepHd) {
      iRow row;
      string[] cells;
      // The condition is the constant false, so the left cell of the title row stays empty.
      string stamp = false ? DateTime.Now.ToString("dd/MM/yyyy") : "";

      RHAlignment[] rhcols = new RHAlignment[]{ RHAlignment.Left,
                                                RHAlignment.Centre,
                                                RHAlignment.Right };
      iTable iHeader = report.AddHeader();
      iColumn[] tbls = iHeader.ConstructColumns(
        new int[] { 0 }, new RHAlignment[] { RHAlignment.Centre }
      );

      cells = new string[] { sCoNm };
      // Row 0 holds the company name in one full-width column.
      row = AddRowToTable(cells, iHeader);

      // Only PDF output gets the larger text size for the company name; every format gets the T1
      // style.
      if(mBasicOptions.OutputFormat == eReportOutputFormat.PDF) {
        row[0].TextSize = RTextSize.T3;
      }

      row[0].TextStyle = RTextStyle.T1;

      // A blank spacer row (row 1) sized to the one-column layout, added before the table switches
      // to three columns.
      row = AddRowToTable(iHeader, tbls.Length);
      // Rows from here on use a left / centre / right layout: stamp, report heading, and an empty
      // right cell.
      tbls = iHeader.ConstructColumns(new int[] { 10, 0, 9 }, rhcols);

      cells = new string[] { stamp, sRepHd[0], "" };
      row = AddRowToTable(cells, iHeader);
      row[1].TextStyle = RTextStyle.T1;

      // Points the page number at the right-hand cell of the first heading row (row 2, cell 2),
      // which was left empty for it.
      report.PageNo = iHeader[2][2];

      // sRepHd must hold at least one heading. A second and third heading each get their own
      // centred row, and any further entries are ignored.
      if(sRepHd.Length > 1) {
        cells = new string[] { "", sRepHd[1], "" };
        row = AddRowToTable(cells, iHeader);
      }

      if(sRepHd.Length > 2) {
        cells = new string[] { "", sRepHd[2], "" };
        row = AddRowToTable(cells, iHeader);
      }
    }

    // used for HEADER
    protected void ConstructSectionAnxHeader(Mst_Cly_Off pClyOffInfo, iTable iTbl) {
      ConstructSectionAnxHeader(pClyOffInfo, iTbl, ConstantsYears.YearAss);
    }

    // used for HEADER
    protected void ConstructSectionAnxHeader(Mst_Cly_Off pClyOffInfo, iTable iTbl, string pYear) {
      // Client Ref-CustCd, Client-FullName, PAN-No, AssesmentYear
      string sCmpPn = true ? pClyOffInfo.Cust_Cd : "";
      string sCmpNm = pClyOffInfo.FullName;
      string sPanNo = "PAN # " + pClyOffInfo.Pan_No;
      string sYear = pYear;

      RHAlignment[] rhcols = new RHAlignment[]{ RHAlignment.Left,
							                            	RHAlignment.Centre,
							                            	RHAlignment.Right };
      iTbl.Borders = RBorders.TLBR;
      
      // The first row uses narrow side columns: name in the middle, client code on the right.
      iTbl.ConstructColumns(new int[] { 9, 0, 9 }, rhcols);
      iRow row;
      row = iTbl.NewRow();
      row.Values("", sCmpNm, sCmpPn);
      row[1].TextStyle = RTextStyle.T1;

      // The second row widens the side columns to 21 so the PAN and assessment year fit beside the
      // centred caption.
      iTbl.ConstructColumns(
             new int[]{ 21,
                        0,
                        21 },
             rhcols);

      row = iTbl.NewRow();
      row.Values(sPanNo, "A n n e x u r e s", "A-Yr: " + sYear);
      row[0].TextStyle = RTextStyle.T1;
      row[2].TextStyle = RTextStyle.T1;
    }

    // used for HEADER
    protected void ConstructAnxHeader(Mst_Cly_Off pClyOffInfo) {
      iTable iHeader = report.AddHeader();
      ConstructSectionAnxHeader(pClyOffInfo, iHeader);
      // The page number goes into row 0, cell 0, which ConstructSectionAnxHeader leaves empty.
      report.PageNo = iHeader[0][0];
    }

    // ditto, but for the common use for BILL and ANALYSIS REPORTS
    protected void ConstructAnxHeader(Mst_Cly_Off pClyOffInfo, string pNxtYr) {
      iTable iHeader = report.AddHeader();
      // Same as the overload above, except the caller supplies the year shown after "A-Yr:".
      ConstructSectionAnxHeader(pClyOffInfo, iHeader, pNxtYr);
      report.PageNo = iHeader[0][0];
    }

    // used for SOFI HEADER
    protected void ConstructSofIHeader(RoSofI pOptions, iClientInterface pClient) {
      string[] coStats = new string[] { "01-Resident", "02-Non-Resident", "03-Resident but not O.Rsdnt." };

      // Each of the four user parameters enables its feature only when its value is exactly "Y".
      bool fyleNo = pOptions.UserParams.GetValueByPFixCd("UpSi_PryntFyleNo") == "Y";
      bool bnkAcnm = pOptions.UserParams.GetValueByPFixCd("UpSi_PryntBnkNm") == "Y";
      bool firmName = pOptions.UserParams.GetValueByPFixCd("UpSi_FirmsNameOnSofI") == "Y";
      bool firmsTele = pOptions.UserParams.GetValueByPFixCd("UpSi_FirmsTeleOnSofI") == "Y";

      // label for the date of birth / incorporation
      string altFyle = "";
      string sCoStat = pOptions.ClientAllData.Status;
      string sAO = pOptions.ClientAllData.ClyReturn.I_Name;

      // the Customer Sale Id, even if we are asked to show it
      string cust_id = fyleNo ? pOptions.ClientAllData.Cust_Cd : "";
      string offState = States.GetName(pOptions.ClientAllData.Off_State, true);
      string resdState = States.GetName(pOptions.ClientAllData.ClyPersonal.Res_State, true);

      // select Correspondenace Address
      int corrAddr = pOptions.ClientAllData.ClyPersonal.Corr_Addrs;
      // Address + space + state name + pin. There is no separator between the state name and the
      // pin.
      string resdAddr = pOptions.ClientAllData.ClyPersonal.Res_Addrs + " " + resdState + pOptions.ClientAllData.ClyPersonal.Res_Pin;
      string offAddrs = pOptions.ClientAllData.Off_Addrs + " " + offState + pOptions.ClientAllData.Off_Pin;

      // birthday labels
      string dtBirth = pOptions.ClientAllData.Dt_Brth_Inco_Str;
      bool isValidDate = UtilsString.HasDate(dtBirth);
      // An unparseable date becomes blank; the label for it is also cleared further down.
      dtBirth = isValidDate ? dtBirth : "";

      // and the label header
      if (Status.IsStatusTrue(sCoStat, "LTORFBP")) {
        altFyle = "Incorporation Dt:";
      } else
        if (Status.IsStatusTrue(sCoStat, "HN")) {
          altFyle = "Formation Date  :";
        } else
          if (sCoStat == "I")
            altFyle = "Date of Birth   :";

      altFyle = isValidDate ? altFyle : "";

      iTable iHeader = report.AddHeader();
      iHeader.Borders = RBorders.TLBR;
      RHAlignment[] rhcols = new RHAlignment[]{ RHAlignment.Left,
						  RHAlignment.Centre,
						  RHAlignment.Right };
      iColumn[] tbls = iHeader.ConstructColumns(new int[] { 8, 0, 8 }, rhcols);

      iRow row;
      string[] cells;

      // The firm name and telephone rows each span all three cells and are followed by a blank
      // row, which pushes the client-name row further down.
      if (firmName) {
        cells = new string[] { pClient.AccessMgmt.Info.License.FirmName, "", "" };
        row = AddRowToTable(cells, iHeader, 0, 3);
        row[0].TextStyle = RTextStyle.T1;
        iHeader.NewRow();
      }
      if (firmsTele) {
        cells = new string[] { pClient.AccessMgmt.Info.License.Phone, "", "" };
        row = AddRowToTable(cells, iHeader, 0, 3);
        row[0].TextStyle = RTextStyle.T1;
        iHeader.NewRow();
      }
      // split the labels into two groups - one for the Client's Name and the other to project the address to be used to post correspondence
      row = iHeader.NewRow();
      cells = new string[] { "", pOptions.ClientAllData.FullNameRespct, cust_id };
      row.Values(cells);
      row[0].TextStyle = RTextStyle.T1;
      row[1].TextStyle = RTextStyle.T1;

      if (UtilsString.HasContent(pOptions.ClientAllData.ClyPersonal.Proprtr_Of)) {
        row = iHeader.NewRow();
        row.Values("", "Proprietor : " + pOptions.ClientAllData.ClyPersonal.Proprtr_Of, "");
      }

      // Switches to one centred column for the correspondence address.
      tbls = iHeader.ConstructColumns(new int[] { 0 }, new RHAlignment[] { RHAlignment.Centre });
      row = iHeader.NewRow();
      // Corr_Addrs 2 prints the residential address and 1 the office address. Any other value
      // prints the office address, then a blank row, then the residential address.
      switch (corrAddr) {
        case 2:
          row.Values(resdAddr);
          break;

        case 1:
          row.Values(offAddrs);
          break;

        default:
          row.Values(offAddrs);
          row = iHeader.NewRow();
          row = iHeader.NewRow();
          row.Values(resdAddr);
          break;
      }
      // A blank row, added before the switch, separates the address from the four-column detail
      // rows.
      row = iHeader.NewRow();
      tbls = iHeader.ConstructColumns(new int[] { 17, 0, 17, 12 },
               new RHAlignment[] {
		            RHAlignment.Left, RHAlignment.Left, RHAlignment.Left, RHAlignment.Left   });
      row = iHeader.NewRow();

      // The assessment year and previous-year end are fixed literals here rather than values taken
      // from the options.
      row.Values("Assessment Year :",
                 "2009-2010",
                 "Prevs.Yr.Ending :",
                 new DateTime(2009, 3, 31).ToString("dd/MM/yyyy"));
      row = iHeader.NewRow();
      row.Values("Status          :",
                 Status.GetStatusCdTxt(sCoStat),
                 "Return Due Date :",
                 pOptions.ClientAllData.ClyReturn.A_DueDt_Str);
      row = iHeader.NewRow();
      row.Values("Ward Number     :",
                 pOptions.ClientAllData.Ward_No,
                 "P.A.N. Number   :",
                 pOptions.ClientAllData.Pan_No);
      row = iHeader.NewRow();
      // Res_Status is treated as 1-based: a value of 1 reads element 0. A value of 0 or one beyond
      // the table throws.
      row.Values("Residntl.Status :",
                 ResdntlStatus.sRStat[pOptions.ClientAllData.Res_Status - 1],
                 altFyle,
                 dtBirth);
      tbls = iHeader.ConstructColumns(new int[] { 17, 0 },
              new RHAlignment[] { RHAlignment.Left, RHAlignment.Left   });

      // adding bank and MICR no
      if (bnkAcnm) {
        var miscGINfo = new MstClyGiColl(pOptions.GenInfos.GiMn);
        // Only the first entry under "BK" is printed, as Str1 followed by Str2, then Str4 as the
        // account number and Str6 as MICR when each has content. Example: Str1 "Bank X" and Str4
        // "123" give "Bank X, A/c # 123".
        List<Mst_Cly_Gi> miscGIBk = miscGINfo["BK"];

        if (miscGIBk.Count > 0) {
          string bkAcNm = miscGIBk[0].Str1;
          if (UtilsString.HasContent(miscGIBk[0].Str2))
            bkAcNm += ", " + miscGIBk[0].Str2;
          if (UtilsString.HasContent(miscGIBk[0].Str4))
            bkAcNm += ", A/c # " + miscGIBk[0].Str4;
          if (UtilsString.HasContent(miscGIBk[0].Str6))
            bkAcNm += ", MICR-" + miscGIBk[0].Str6;

          row = iHeader.NewRow();
          row.Values("Bank Details    :", bkAcNm);
        }
      }

      // once we are done, set the borders of the last row
      row.Borders = RBorders.LR;

      // Row 2 is used when the firm-name option is on, otherwise row 0.
      report.PageNo = iHeader[firmName ? 2 : 0][0];
    }

    #region SofI.Common.Banner.PAGES

    protected void Print_Sec71CYr(bool bCoStat,
                                  ArrayList dACurIncmSch,
                                  ArrayList dAPrvIncmSch,
                                  bool bAnyClmdPrvsUaLoss) {
      // heading on the first line
      string[] Heads = new string[] { "Salaries", "House Property", "Business", "Short term CG", "Long term CG", "Other Soures" };

      string[] cells;
      double income;
      iRow iRow;
      iTable iEffectTable = null;
      int[] columnDef;
      RHAlignment[] alignsDef;

      // heading fo, this section
      string sSchXIII = "SCHEDULE-A  (Statement of Set-Off of Current Year's Loss U/s 71)";

      // calculate the column widths in advance
      columnDef = new int[]{ 17, 14, 14,
							                 14, 15, 15 };

      alignsDef = new RHAlignment[]{
                                            RHAlignment.Left,
                                            RHAlignment.Right,
                                            RHAlignment.Right,
                                            RHAlignment.Right,
                                            RHAlignment.Right,
                                            RHAlignment.Right
                                          };

      // now let's add the contents to the report
      report.AddText(sSchXIII, RTextStyle.T1, RTextSize.T2, RHAlignment.Centre, ((iWidth)report).Width);

      iEffectTable = report.AddTable();
      ((iWidth)iEffectTable).Width = 98;
      iEffectTable.ConstructColumns(columnDef, alignsDef);
      iEffectTable.TextSize = RTextSize.T1;

      // first row
      iRow = iEffectTable.NewRow();
      // Each Text assignment stacks another line in the header cell, building multi-line column
      // captions.
      iRow[0].Text = "  Head / Source ";
      iRow[0].Text = "    of Income   ";
      iRow[1].Text = "Income of";
      iRow[1].Text = "current year";
      iRow[2].Text = "HP Loss of";
      iRow[2].Text = "the current";
      iRow[2].Text = "year set-off";
      iRow[3].Text = "Business Loss";
      iRow[3].Text = "(other than";
      iRow[3].Text = "spec.loss of";
      iRow[3].Text = "cur.yr.set-off";
      iRow[4].Text = "Other Sources";
      iRow[4].Text = "loss(other than";
      iRow[4].Text = "loss from own-";
      iRow[4].Text = "ing race-horses";
      iRow[5].Text = "Current Year's";
      iRow[5].Text = "income";
      iRow[5].Text = "remaining";
      iRow[5].Text = "after set-off";

      // Centres every line of every header cell individually.
      foreach (iCell icl in iRow.Cells) {
        foreach (iText itx in icl.Para.Texts) {
          itx.HAlign = RHAlignment.Centre;
        }
      }
      iRow.Borders = RBorders.LBR | RBorders.TB;

      for (int i = 1; i < iRow.Cells.Count; i++) {
        iRow.Cells[i].Borders = RBorders.LR;
      }

      // second row
      cells = new string[] { "",
                                 "(i)",
                                 "(ii)",
                                 "(iii)",
                                 "(iv)",
                                 "(v)" };

      iRow = AddRowToTable(cells, iEffectTable);
      iRow.HAlign = RHAlignment.Centre;
      iRow.Borders = RBorders.TLR;
      for (int i = 1; i < iRow.Cells.Count; i++) {
        iRow.Cells[i].Borders = RBorders.TB;
      }

      // When bCoStat is true, the salary row (index 0) is skipped and printing starts at house
      // property.
      int ctr = bCoStat ? 1 : 0;
      for (int x = ctr; x <= 5; x++) {
        cells = new string[] {
                                 Heads[x],
                                 "",
                                 "",
                                 "",
                                 "",
                                 "" };

        for (int y = 0; y <= 4; y++) {
          // dACurIncmSch must hold double arrays for indexes up to 5, each with at least five
          // amounts; those amounts fill columns (i) to (v).
          income = ((double[])dACurIncmSch[x])[y];
          cells[y + 1] = FormatHelper.Num2Pic(income, 2);
        }

        iRow = AddRowToTable(cells, iEffectTable);
        iRow.Borders = RBorders.LBR;
      }

      // set the borders of the table
      iEffectTable.Borders = RBorders.LR;
      iEffectTable.TextSize = RTextSize.T1;

      // Schedule-B follows only when a brought-forward loss was claimed, in which case it draws
      // the closing separator. Otherwise the '=' separator closes Schedule-A here.
      if (bAnyClmdPrvsUaLoss) {
        report.AddPara();
        PryntSec71PYr(dAPrvIncmSch);
      } else
        report.AddLineSeparator('=');

    }

    protected void PryntSec71PYr(ArrayList dAPrvIncmSch) {
      // heading on the first line
      string[] Heads = new string[] { "", "House Property", "Business", "Short term CG", "Long term CG", "Other Soures" };

      string[] cells;
      double income;
      iRow iRow;
      iTable iEffectTable = null;
      int[] columnDef;
      RHAlignment[] alignsDef;

      // heading fo, this section
      string sSchXIV = "SCHEDULE-B  (Statement of Set-Off of UnAbsorbed Losses & Allowances B/fd from Earlier Years)";

      // calculate the column widths in advance
      columnDef = new int[]{ 17, 14, 14, 14, 15, 15 };

      alignsDef = new RHAlignment[]{
                                            RHAlignment.Left,
                                            RHAlignment.Right,
                                            RHAlignment.Right,
                                            RHAlignment.Right,
                                            RHAlignment.Right,
                                            RHAlignment.Right
                                          };

      // now let's add the contents to the report
      report.AddText(sSchXIV, RTextStyle.T1, RTextSize.T2, RHAlignment.Centre, ((iWidth)report).Width);

      iEffectTable = report.AddTable();
      ((iWidth)iEffectTable).Width = 98;
      iEffectTable.ConstructColumns(columnDef, alignsDef);
      iEffectTable.TextSize = RTextSize.T1;

      // first row
      iRow = iEffectTable.NewRow();
      iRow[0].Text = "  Head / Source ";
      iRow[0].Text = "    of Income   ";
      iRow[1].Text = "Income after";
      iRow[1].Text = "set off, if";
      iRow[1].Text = "any, of Curr.";
      iRow[1].Text = "Yr's losses";
      iRow[1].Text = "(As per Sch:A)";
      iRow[2].Text = "B/fd Loss";
      iRow[2].Text = "set-off";
      iRow[3].Text = "B/fd Deprecia-";
      iRow[3].Text = "tion set-off";
      iRow[4].Text = "B/fd Allowance";
      iRow[4].Text = "u/s 35(4)";
      iRow[4].Text = "set off";
      iRow[5].Text = "Current Year's";
      iRow[5].Text = "income";
      iRow[5].Text = "remaining";
      iRow[5].Text = "after set-off";

      // Unlike Schedule-A, the centring is set once on the row rather than on each text.
      iRow.HAlign = RHAlignment.Centre;
      iRow.Borders = RBorders.TLR | RBorders.TB;

      // second row
      cells = new string[] { "",
                                 "(i)",
                                 "(ii)",
                                 "(iii)",
                                 "(iv)",
                                 "(v)" };

      iRow = AddRowToTable(cells, iEffectTable);
      iRow.HAlign = RHAlignment.Centre;
      iRow.Borders = RBorders.TLR;

      // Starts at index 1, so there is no salary row. dAPrvIncmSch needs entries up to index 5,
      // each with at least five amounts.
      for (int x = 1; x <= 5; x++) {
        cells = new string[] {
                                 Heads[x],
                                 "",
                                 "",
                                 "",
                                 "",
                                 "" };

        for (int y = 0; y <= 4; y++) {
          income = ((double[])dAPrvIncmSch[x])[y];
          cells[y + 1] = FormatHelper.Num2Pic(income, 2);
        }

        iRow = AddRowToTable(cells, iEffectTable);
        iRow.Borders = RBorders.LBR;
      }

      // set the borders of the table
      iEffectTable.Borders = RBorders.LR;
      iEffectTable.TextSize = RTextSize.T1;

      report.AddLineSeparator('=');

    }

    // calculations section - common used sub routines
    // tells whether there's any data to be displayed
    protected internal bool AnyMinorIncome(string[] pFixCds, DataView dvMnr) {
      // we have an array of incoming selection criteria
      // we apply the conjugation between the multiple
      // selection criterias
      bool sts = false;

      double sum1 = 0;

      // and the other one
      double sum2 = 0;

      // remove previous filter
      dvMnr.RowFilter = "PFixCd = 'NIL'";

      // pickup the original count, just in case
      int cnt0 = dvMnr.Count;

      // fetch as required with the filter passed
      string filter = "PFixCd in ('NIL'";
      foreach (string fx in pFixCds) {
        // Doubles single quotes so a code cannot break the RowFilter string literal; a null code
        // becomes an empty one.
        filter += ", '" + (fx ?? "").Replace("'", "''") + "'";
      }
      filter += ")";

      // let's apply the filter and retrieve the counter
      dvMnr.RowFilter = filter;
      // With an empty code list the count stays equal to cnt0, so nothing is summed and the result
      // is false.
      if (dvMnr.Count > cnt0) {
        // sort them as per the Mctr and SrNo
        dvMnr.Sort = "MCtr, MSCtr";

        // pickup our required projections
        foreach (DataRowView rw in dvMnr) {
          // this full line is a separator
          if (rw["PFixCd"].Equals("NIL")) {
            // Separator rows are skipped so they add nothing to the sums.
            continue;
          } else {
            sum1 += FormatHelper.GiveDbl(rw["MAmt1"]);
            sum2 += FormatHelper.GiveDbl(rw["MAmt2"]);
          }
        }
      }

      // True when either amount column sums to non-zero. Example: codes {"A"} with one A row where
      // MAmt1 = 500 gives true. Rows whose amounts cancel to zero count as no data.
      sts = (sum1 == 0 && sum2 == 0) ? false : true;
      // The filter is cleared before returning, but the sort set above stays on the view.
      dvMnr.RowFilter = "";
      return sts;
    }

    // ditto, for printing separately
    protected internal void Print_MnrIncm(iTable iTbl,
                                          Cal_MinorIncm oMnr,
                                          int iHKol,
                                          int iAKol,
                                          double dSubTot,
                                          bool bSubTot,
                                          bool bPryntResult,
                                          string sStyle) {
      iRow iRow;
      string[] cells;
      string head;
      double sub = dSubTot;

      // store the original columns
      iColumn[] colBackup = iTbl.ColumnArray;

      // When there is no minor-income data, nothing is added and the table is left as it was.
      if (oMnr.bHasData) {
        // inherits the columns from the previous table
        int[] columnDef;

        // An indent of 0 gets a 3-wide first column, and any other value a 7-wide one. iHKol and
        // iAKol index the five cells built below, so both must be 0 to 4.
        if (iHKol == 0) {
          columnDef = new int[]{3, 0, 2, 12, 14};
        }
        else {
          columnDef = new int[]{7, 0, 2, 12, 14};
        }
        RHAlignment[] alignsDef = new RHAlignment[]{
                                                    RHAlignment.Left,
                                                    RHAlignment.Left,
                                                    RHAlignment.Left,
                                                    RHAlignment.Right,
                                                    RHAlignment.Right };

        // set the column for the final output
        iTbl.ConstructColumns(columnDef, alignsDef);
        if (bSubTot) {
          // print the partial total of previous part
          iRow = AddRowToTable(cells = new string[] { "", "", "", "", FormatHelper.Num2Pic(dSubTot, 2) }, iTbl);
          iRow[4].TotalCell = RTotals.STOTAL1;
        }

        head = "Add :- Clubbed U/s 64";
        cells = new string[] { "", "", "", "", "" };
        cells[iHKol] = head;
        // The heading is merged over two cells starting at iHKol.
        iRow = AddRowToTable(cells, iTbl, iHKol, 2);
        iRow[iHKol].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.None, '-');

        // alMnr_Amt is read in step with alMnr_Itms, so it must have at least as many entries.
        // Items with a zero amount are not printed.
        for (int i = 0; i < oMnr.alMnr_Itms.Count; i++) {
          if (oMnr.alMnr_Amt[i] == 0)
            continue;
          cells = new string[] { "", "", "", FormatHelper.Num2Pic(oMnr.alMnr_Amt[i], 1), "" };
          cells[iHKol] = oMnr.alMnr_Itms[i].ToString();
          iRow = AddRowToTable(cells, iTbl, iHKol, 2);
          iRow[iHKol].Para.SetIndent(RIndent.First, 2, 0);
        }

        // Running total: the caller's subtotal plus the clubbed minor income. The exemption below
        // is taken off this figure.
        sub += oMnr.dMnrIncm;

        // The minor-income total row is only printed in the "Mn" style and only when that total is
        // non-zero.
        if (oMnr.dMnrIncm != 0 && sStyle == "Mn") {
          // total of tax paid in r.year
          cells = new string[] { "", "", "", "", "" };
          cells[4] = FormatHelper.Num2Pic(oMnr.dMnrIncm, 2);
          iRow = AddRowToTable(cells, iTbl);
          iRow[3].TotalCell = RTotals.STOTAL2;
        }

        // Exemption block, printed only when there is an exemption. Example: dSubTot 10000,
        // dMnrIncm 3000 and dMnrXmptn 1500 print a subtotal of 13000, the exemption of 1500, and,
        // when bPryntResult is set, a result of 11500.
        if (oMnr.dMnrXmptn != 0) {
          // print the partial total of previous part
          cells = new string[] { "", "", "", "", "" };
          cells[iAKol] = FormatHelper.Num2Pic(sub, iAKol);
          iRow = AddRowToTable(cells, iTbl);
          iRow[iAKol].TotalCell = RTotals.STOTAL1;

          // print the exemption
          head = "Less :- Exempt U/s 10 (32)";
          cells = new string[] { "", "", "", "", "" };
          cells[iHKol] = head;
          cells[iAKol] = FormatHelper.Num2Pic(oMnr.dMnrXmptn, iAKol);
          iRow = AddRowToTable(cells, iTbl, iHKol, 2);

          sub -= oMnr.dMnrXmptn;
          if (bPryntResult) {
            cells = new string[] { "", "", "", "", "" };
            cells[iAKol] = FormatHelper.Num2Pic(sub, iAKol);
            iRow = AddRowToTable(cells, iTbl);
            iRow[iAKol].TotalCell = RTotals.STOTAL1;
          }
        }
      }

      // Restores the saved columns on every path, including when no data was printed.
      iTbl.ColumnArray = colBackup;
    }


    #endregion SofI.Common.Banner.PAGES

    #endregion PublicMethodsOthers
  }
}
