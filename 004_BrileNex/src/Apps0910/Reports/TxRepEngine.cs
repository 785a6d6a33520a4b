/*
 * Renders a report page model into a TX Text Control document. GenerateReport stores the page,
 * sets paper size and margins, writes the page header and title, then hands each printable element
 * to a type-specific processor. Every write goes through CurrSeln. That is normally the main
 * document selection, but PrintPageHeader points it at a header's selection for a while, so
 * NewPara, ITextProcessor and the CommonProps helpers serve both body and header. Text formatting
 * is applied in On/Off pairs around each text, so size, alignment and styles do not leak into
 * later content. Tables are built either as one grid (quick) or as one table per row, and both
 * paths finish in ProcessCells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using abstraction.reporting;
using abstraction.reporting.engines;
using BrileNex.Apps0910.Library;
using log4net;
using TXTextControl;
using Control = System.Windows.Forms.Control;

namespace BrileNex.Apps0910.Reports {
    /// <summary>
    /// Report engine that writes into a TextControl hosted in a PnlTx panel, or into one passed in
    /// through the values table under TXCONTROL.
    /// </summary>
    internal class TxRepEngine : ReportEngine {

        /// <summary>
        /// Used when the values table has no FILE_EXTENSION entry; the dot is added in the
        /// constructor.
        /// </summary>
        private const string FileExtension = "doc";
        public const string TXCONTROL = "TXCONTROL";
        public const string REPFONT = "REPFONT";

        /// <summary>
        /// Factory entry point; the same Hashtable is handed to the constructor, which both reads
        /// it and writes back into it.
        /// </summary>
        internal static ReportEngine GetEngineInstance(Hashtable values) {
            return new TxRepEngine(values);
        }

        private ReportOptionsBasic mBasicOptions = null;
        private static ILog sLogger = LogManager.GetLogger(typeof (TxRepEngine));

        /// <summary>
        /// Font sizes and paragraph distances below are stored as multiples of this factor, e.g.
        /// normal text is 9*20 = 180 and condensed is 6*20 = 120.
        /// </summary>
        private static readonly int mFontFactor = 20;
        private static readonly int cRtsCnd = 6*mFontFactor;
        private static readonly int cRtsEnlrg = 12*mFontFactor;
        private static readonly int cRtsNrml = 9*mFontFactor;
        private static readonly int cRtsSmNrml = 8*mFontFactor;

        /// <summary>
        /// SetIndentStyle multiplies an element's indent length by this, so a length of 4 gives
        /// 200.
        /// </summary>
        private static readonly int mIndentFactor = 50;
        private static readonly double mTwipsFactor = 14.4;
        /// <summary>
        /// Border widths: thin is used for ordinary borders and lines, thick (25) only for the
        /// upper and lower total lines in ProcessCells.
        /// </summary>
        private static readonly int lThinTotal = 5;

        private static readonly int lThickTotal = 25;
        /// <summary>
        /// Top text distance for table cells, 2*20 = 40.
        /// </summary>
        private static readonly int cTopTextDistance = mFontFactor*2;

        private PnlTx mTxPnl = null;
        private TextControl mtx = null;

        /// <summary>
        /// The page being rendered; set at the start of GenerateReport and read by PageSetup,
        /// PrintPageHeader, PrintTitle and ISectionBreakProcessor.
        /// </summary>
        private iPage mRepPage = null;

        /// <summary>
        /// Redirected selection; while it is null, CurrSeln falls back to the control's main
        /// selection.
        /// </summary>
        private Selection mCurrSel = null;

        /// <summary>
        /// Single write target for all formatting and text helpers; PrintPageHeader swaps it to a
        /// header selection and back.
        /// </summary>
        private Selection CurrSeln {
            get { return mCurrSel != null ? mCurrSel : mtx.Selection; }
            set { mCurrSel = value; }
        }

        /// <summary>
        /// Default report font, replaced in the constructor when REPFONT has content.
        /// </summary>
        private string mRepFont = "Andale Mono";

        /// <summary>
        /// The base constructor runs before this body, so it sees the output file name before the
        /// extension is appended here.
        /// </summary>
        public TxRepEngine(Hashtable values) : base(values) {
            object lOutFExtn = values[FILE_EXTENSION];
            string lOutFExtn1 = "." + (lOutFExtn == null ? FileExtension : (string) lOutFExtn);
            string lOutFn = (string) values[OUTPUT_FILENAME];
            // For example an output name "rep1" with no FILE_EXTENSION entry becomes "rep1.doc",
            // and that value replaces the entry in the shared table.
            string lFullPdfFn = lOutFn + lOutFExtn1;
            values[OUTPUT_FILENAME] = lFullPdfFn;

            mBasicOptions = (ReportOptionsBasic) values["RO_OPTIONS"];


            // With no control supplied, a new panel is created and stored under TXCONTROL, so
            // later users of the same values table find it there.
            if (values[TXCONTROL] == null) {
                mTxPnl = new PnlTx();
                mtx = mTxPnl.Tx;
                mTxPnl.CreateControl();
                values[TXCONTROL] = mTxPnl;
            } else {
                mtx = (TextControl) values[TXCONTROL];
                mtx.CreateControl();
            }

            // REPFONT is read with a direct cast, so it must be a string or absent.
            string lFontName = (string) values[REPFONT];

            if (lFontName.HasContent()) {
                mRepFont = lFontName;
            }

            // Initial formatting for the main selection: report font, normal size and a paragraph
            // top distance.
            CurrSeln.FontName = mRepFont;

            CurrSeln.FontSize = cRtsNrml;

            CurrSeln.ParagraphFormat.TopDistance = 30;

            CurrSeln.FontSize = cRtsNrml;
        }

        #region Protected Operations

        /// <summary>
        /// Resets the selection to the base text format for one content item: no left indent, the
        /// report font, the size chosen from TextSize, and a top distance of mFontFactor (20). Each
        /// property is written only when it differs from the current value.
        /// </summary>
        protected virtual void CommonPropsSimpleOn(iContent pCnt) {

            if (CurrSeln.ParagraphFormat.LeftIndent != 0) {
                CurrSeln.ParagraphFormat.LeftIndent = 0;
            }

            if (!mRepFont.Equals(CurrSeln.FontName)) {
                CurrSeln.FontName = mRepFont;
            }

            // An unlisted TextSize leaves the font size as it was and only logs the value.
            switch (pCnt.TextSize) {
                case RTextSize.RTS_CONDENSED:
                    if (CurrSeln.FontSize != cRtsCnd) {
                        CurrSeln.FontSize = cRtsCnd;
                    }
                    break;
                case RTextSize.RTS_ENLARGED:
                    if (CurrSeln.FontSize != cRtsEnlrg) {
                        CurrSeln.FontSize = cRtsEnlrg;
                    }
                    break;
                case RTextSize.RTS_NORMAL:
                    CurrSeln.FontSize = cRtsNrml;
                    break;
                case RTextSize.RTS_SMALL_NORMAL:
                    if (CurrSeln.FontSize != cRtsSmNrml) {
                        CurrSeln.FontSize = cRtsSmNrml;
                    }
                    break;
                default:
                    sLogger.Debug("why did it go here ? " + pCnt.TextSize);
                    break;
            }

            if (CurrSeln.ParagraphFormat.TopDistance != mFontFactor) {
                CurrSeln.ParagraphFormat.TopDistance = mFontFactor;
            }
        }

        /// <summary>
        /// Adds paragraph alignment and bold, italic and underline on top of CommonPropsSimpleOn.
        /// Any alignment other than CENTER or RIGHT falls back to left.
        /// </summary>
        protected virtual void CommonPropsComplexOn(iContent pCnt) {

            CommonPropsSimpleOn(pCnt);

            switch (pCnt.HAlign) {
                case RHAlignment.CENTER:
                    CurrSeln.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                    break;
                case RHAlignment.RIGHT:
                    CurrSeln.ParagraphFormat.Alignment = HorizontalAlignment.Right;
                    break;
                case RHAlignment.LEFT:
                default:
                    CurrSeln.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                    break;
            }

            CurrSeln.Bold = pCnt.HasRTextStyle(RTextStyle.BOLD);
            CurrSeln.Italic = pCnt.HasRTextStyle(RTextStyle.ITALIC);
            CurrSeln.Underline = pCnt.HasRTextStyle(RTextStyle.UNDERLINE)
                                     ? FontUnderlineStyle.Single
                                     : FontUnderlineStyle.None;
        }

        /// <summary>
        /// Only the font size goes back to normal here; indent, font name and styles stay until the
        /// next On call sets them.
        /// </summary>
        protected virtual void CommonPropsSimpleOff(iContent pCnt) {
            CurrSeln.FontSize = cRtsNrml;
        }

        protected virtual void CommonPropsComplexOff(iContent pCnt) {
            CommonPropsComplexOff(pCnt, true);
        }

        /// <summary>
        /// With pNewLine false only the font size is reset, so alignment and bold, italic or
        /// underline are kept. ProcessCells uses this after the last text of a cell.
        /// </summary>
        protected virtual void CommonPropsComplexOff(iContent pCnt, bool pNewLine) {

            CommonPropsSimpleOff(pCnt);

            if (pNewLine) {
                if (CurrSeln.ParagraphFormat.Alignment != HorizontalAlignment.Left) {
                    CurrSeln.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                }

                if (CurrSeln.Bold) {
                    CurrSeln.Bold = false;
                }

                if (CurrSeln.Italic) {
                    CurrSeln.Italic = false;
                }

                if (CurrSeln.Underline != FontUnderlineStyle.None) {
                    CurrSeln.Underline = FontUnderlineStyle.None;
                }
            }
        }

        /// <summary>
        /// Sets the paragraph indent from a style and a length, scaled by mIndentFactor.
        /// </summary>
        protected void SetIndentStyle(RIndent pStyle, int pLength) {
            int lIndent = mIndentFactor*pLength;

            switch (pStyle) {
                // HANGING sets only the hanging indent and leaves any left indent as it is.
                case RIndent.HANGING:
                    CurrSeln.ParagraphFormat.HangingIndent = lIndent;
                    break;
                case RIndent.LEFT:
                    CurrSeln.ParagraphFormat.LeftIndent = lIndent;
                    break;
                // NONE and unknown styles clear the left indent but leave any hanging indent in
                // place.
                case RIndent.NONE:
                default:
                    if (CurrSeln.ParagraphFormat.LeftIndent != 0) {
                        CurrSeln.ParagraphFormat.LeftIndent = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Usable width between the margins; for portrait with the margins from PageSetup this is
        /// 827 - 75 - 50 = 702.
        /// </summary>
        protected virtual int NetPageWidth {
            get { return mtx.PageSize.Width - mtx.PageMargins.Left - mtx.PageMargins.Right; }
        }

        #endregion

        #region Report element Processing Methods

        /// <summary>
        /// Dispatches one element to its processor; elements with Print false, and types not
        /// listed, produce nothing. A standalone iText gets the On/Off formatting pair and no
        /// trailing paragraph break.
        /// </summary>
        virtual internal void IElementProcessor(iElement ie) {
            if (ie.Print) {
                if (ie is iPageBreak) {
                    IPageBreakProcessor((iPageBreak) ie);
                } else if (ie is iFile) {
                    IFileProcessor((iFile) ie);
                } else if (ie is iLineSeparator) {
                    ILineProcessor((iLineSeparator) ie);
                } else if (ie is iText) {
                    iText lT = (iText) ie;
                    CommonPropsComplexOn(lT);
                    ITextProcessor((iText) ie);
                    CommonPropsComplexOff(lT);
                } else if (ie is iPara) {
                    IParaProcessor((iPara) ie);
                } else if (ie is iTable) {
                    ITableProcessor((iTable) ie);
                } else if (ie is iSectionBreak) {
                    ISectionBreakProcessor((iSectionBreak) ie);
                } else if (ie is iReplacement) {
                    IReplacementProcessor((iReplacement) ie);
                } else if (ie is iDocField) {
                    IDocFieldProcessor((iDocField) ie);
                }
            }
        }

        /// <summary>
        /// The order matters: mRepPage must be set before PageSetup reads its layout, and the
        /// header and title are written before the body elements so they come first in the
        /// document.
        /// </summary>
        public override void GenerateReport(iPage report) {
            sLogger.Debug("Report Begin");
            mRepPage = report;
            base.GenerateReport(report);

            PageSetup();
            PrintPageHeader();
            PrintTitle();

            foreach (iElement ie in report.Elements) {
                IElementProcessor(ie);
            }
            sLogger.Debug("Report End");
        }

        /// <summary>
        /// Inserts a line break at the current selection, which starts a new paragraph there.
        /// </summary>
        protected virtual void NewPara() {
            CurrSeln.Text = "\n";
        }

        /// <summary>
        /// Sets paper size, margins and hidden table grid lines on the main control.
        /// </summary>
        protected virtual void PageSetup() {
            const int k4 = 827; //210mm
            const int k6 = 1169; //297mm

            // Landscape swaps the two dimensions, giving 1169 wide by 827 high.
            mtx.PageSize = mRepPage.Layout == RPageLayout.PORTRAIT ? new Size(k4, k6) : new Size(k6, k4);

            mtx.PageMargins.Left = 75;
            mtx.PageMargins.Right = 50;
            mtx.PageMargins.Top = 50;
            mtx.PageMargins.Bottom = 50;

            mtx.Tables.GridLines = false;
        }

        /// <summary>
        /// Title formatting: size 15*20 = 300, bold and centred. PrintTitle reapplies it before
        /// each title text.
        /// </summary>
        private void SetTitleStyle() {
            CurrSeln.FontSize = 15*mFontFactor;
            CurrSeln.Bold = true;
            CurrSeln.ParagraphFormat.Alignment = HorizontalAlignment.Center;
        }

        protected override void IDocFieldProcessor(iDocField idf) {}

        /// <summary>
        /// Inserts the file's content at the current selection as WordprocessingML. A file that
        /// does not exist is skipped without a message.
        /// </summary>
        protected override void IFileProcessor(iFile pFile) {
            if (pFile.FileInfo.Exists) {
                CurrSeln.Load(pFile.FileInfo.FullName, StreamType.WordprocessingML);
                // Moves the insertion point past the loaded content, using the end of the main
                // selection.
                CurrSeln.Start = mtx.Selection.Start + mtx.Selection.Length;
            }
        }

        /// <summary>
        /// Draws a horizontal rule: the first new paragraph gets a thin bottom frame. The second
        /// paragraph clears the frame, so only that one paragraph carries the line.
        /// </summary>
        protected override void ILineProcessor(iLineSeparator ils) {
            NewPara();
            CurrSeln.ParagraphFormat.Frame = Frame.Bottom;
            CurrSeln.ParagraphFormat.FrameLineWidth = lThinTotal;

            NewPara();
            CurrSeln.ParagraphFormat.Frame = Frame.None;
        }

        protected override void IPageBreakProcessor(iPageBreak ipb) {
            PageBreak();
        }

        /// <summary>
        /// Writes a form feed through the control's main selection, not CurrSeln.
        /// </summary>
        protected virtual void PageBreak() {
            mtx.Selection.Text = "\f";
        }

        /// <summary>
        /// Each text of the paragraph gets its own formatting pair and a trailing paragraph break,
        /// so every text ends up on its own line. ExtraLine adds one more empty paragraph after
        /// them.
        /// </summary>
        protected override void IParaProcessor(iPara p) {
            foreach (iText x in p.Texts) {
                CommonPropsComplexOn(x);
                ITextProcessor(x, true);
                CommonPropsComplexOff(x);
            }

            if (p.ExtraLine) {
                NewPara();
            }
        }

        /// <summary>
        /// Replaces every "&lt;&lt;key&gt;&gt;" placeholder with its value from the parallel Values
        /// array, which must be at least as long as Keys. Any "&lt;&lt;...&gt;&gt;" placeholders
        /// that remain are then deleted.
        /// </summary>
        protected override void IReplacementProcessor(iReplacement repl) {
            string[] lKeys = repl.Keys;
            string[] lVals = repl.Values;

            int lStart = -1;

            for (int ctr = 0; ctr < lKeys.Length;) {
                // Find returns the position of a match or -1; the assignment to CurrSeln.Text
                // below overwrites the match, and the next search starts from where that match
                // began.
                for (int i = 0; (lStart = mtx.Find("<<" + lKeys[ctr] + ">>", i, FindOptions.MatchCase | FindOptions.NoMessageBox)) != -1;) {
                    string lVal = lVals[ctr];
                    // A null value removes the placeholder instead of inserting text.
                    CurrSeln.Text = lVal == null ? string.Empty : lVal;
                    i = lStart;
                }

                ctr++;
            }

            // Second pass, from the start of the document: removes leftover placeholders whose
            // keys were not supplied.
            lStart = 0;

            do {
                lStart = mtx.Find("<<", lStart, FindOptions.MatchCase | FindOptions.NoMessageBox);
                if (lStart != -1) {
                    int lEnd = mtx.Find(">>", lStart, FindOptions.MatchCase | FindOptions.NoMessageBox);
                    if (lEnd != -1) {
                        CurrSeln.Start = lStart;
                        // The selection runs from the opening "<<" through both closing
                        // characters; for "<<abc>>" found at 10, ">>" is at 15 and the length is
                        // 15 - 10 + 2 = 7.
                        mtx.Select(lStart, lEnd - lStart + 2);
                        CurrSeln.Text = string.Empty;
                    } else {
                        // An opening "<<" with no closing ">>" after it ends the loop and stays in
                        // the text.
                        lStart = -1;
                    }
                }
            } while (lStart != -1);
        }

        /// <summary>
        /// Starts a new section on a new page. Only when that succeeds does it switch the page
        /// model to the section's header and page number cell and write that header.
        /// </summary>
        protected override void ISectionBreakProcessor(iSectionBreak isb) {
            if (mtx.Sections.Add(TXTextControl.SectionBreakKind.BeginAtNewPage)) {
                mRepPage.Header = isb.NewHeader;
                mRepPage.PageNo = isb.NewPgNo;
                PrintPageHeader();
            }
        }

        /// <summary>
        /// Quick tables become one grid with shared column settings; other tables are built one
        /// table per row, so rows can have different cell counts and widths.
        /// </summary>
        protected override void ITableProcessor(iTable tbl) {
            if (tbl.Quick) {
                ProcessQuickTable(tbl, null, null, mtx.Tables);
            } else {
                ProcessTable(tbl, null, null, mtx.Tables);
            }
        }

        /// <summary>
        /// Builds one table with the full row and column count, sets each column's width, alignment
        /// and left and right borders once, then fills it row by row.
        /// </summary>
        private void ProcessQuickTable(iTable tbl, iCell pgnoCell, HeaderFooter hf, TableCollection lTables) {
            Table lTable = null;
            int lCllOffset = 0;
            int lTotalRowCount = tbl.Rows.Count;
            int lTotalColCount = tbl.Columns.Count;
            tbl.FinishingTouches();

            int lNetPageWidth = NetPageWidth;

            sLogger.Debug("ProcessQuickTable, " + DateTime.Now + ", Table Create | TotalRowCount:" + lTotalRowCount +
                         ", TotalColCount:" + lTotalColCount);

            // Add returns false when the table cannot be created, and then nothing of this table
            // is written.
            if (lTables.Add(lTotalRowCount, lTotalColCount)) {
                lTable = GetLatestTable(lTables);

                int[] lMergedW;
                int lTotalWidth;
                // Collects the column widths and their sum; both feed CellWidth for each column.
                MergedCells(tbl.ColumnArray, out lMergedW, out lTotalWidth);
                TableColumn[] lTxCols = new TableColumn[lTotalColCount];
                lTable.Columns.CopyTo(lTxCols, 0);
                iColumn[] lColumns = tbl.ColumnArray;

                sLogger.Debug("calling loop:" + DateTime.Now + ", sz:" + lMergedW.Length);
                for (int ctr = 0; ctr < lMergedW.Length; ctr++) {
                    iColumn lTblCol = lColumns[ctr];
                    TableColumn lCol = lTxCols[ctr];
                    lCol.Width = CellWidth(lTotalWidth, lNetPageWidth, lTotalColCount, lTblCol.Width);
                    lCol.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                    lCol.CellFormat.TopTextDistance = cTopTextDistance;

                    // Left border: the first column when the table has LEFT, any column flagged
                    // LEFT, or every later column when the table has INSIDE borders.
                    if ((ctr == 0 && tbl.HasRBorders(RBorders.LEFT)) ||
                        lTblCol.HasRBorders(RBorders.LEFT) || (ctr != 0 && tbl.HasRBorders(RBorders.INSIDE))) {
                        lCol.CellFormat.LeftBorderWidth = lThinTotal;
                    }

                    // Right border: any column flagged RIGHT, or the last column when the table
                    // has RIGHT.
                    if (lTblCol.HasRBorders(RBorders.RIGHT) ||
                        (ctr + 1 == lTotalColCount && tbl.HasRBorders(RBorders.RIGHT))) {
                        lCol.CellFormat.RightBorderWidth = lThinTotal;
                    }
                }

                // The table's cells are copied into one flat array in row order, so row r starts
                // at index r * column count.
                TableCell[] lAllITxCells = new TableCell[lTable.Cells.Count];
                lTable.Cells.CopyTo(lAllITxCells, 0);
                TableCell[] lITxCells = new TableCell[lTotalColCount];

                sLogger.Debug("," + DateTime.Now + ", Rows :" + lTotalRowCount);
                for (int rowctr = 0; rowctr < lTotalRowCount; rowctr++) {
                    // For example with 4 columns, row 2 starts at offset 8, and cells 8 to 11 are
                    // copied into the row buffer.
                    lCllOffset = rowctr*tbl.Columns.Count;
                    iRow lRow = tbl[rowctr];
                    List<iCell> lMergedCells = MergedCells(lRow, out lMergedW, out lTotalWidth);
                    Array.Copy(lAllITxCells, lCllOffset, lITxCells, 0, lTotalColCount);
                    ProcessCells(tbl, pgnoCell, hf, lCllOffset, lTotalRowCount, rowctr, lRow, lTotalWidth, lMergedCells,
                                 lNetPageWidth, lMergedCells.Count, lITxCells, lTable);
                }
            }
        }

        /// <summary>
        /// Creates a separate one-row table for each report row, sized to that row's cell count
        /// after merging.
        /// </summary>
        private void ProcessTable(iTable tbl, iCell pgnoCell, HeaderFooter hf, TableCollection lTables) {
            int lCllOffset = 0;
            int lTotalRowCount = tbl.Rows.Count;
            tbl.FinishingTouches();

            for (int rowctr = 0; rowctr < lTotalRowCount; rowctr++) {
                iRow lRow = tbl[rowctr];

                int[] lMergedW;
                int lTotalWidth;
                List<iCell> lMergedCells = MergedCells(lRow, out lMergedW, out lTotalWidth);
                int lNetPageWidth = NetPageWidth;
                int lCllCount = lMergedCells.Count;
                // If Add fails, the row is skipped and later rows are still attempted.
                if (lTables.Add(1, lCllCount)) {
                    Table lTable = GetLatestTable(lTables);
                    // Takes the last lCllCount cells of the newly added table as this row's cells.
                    lCllOffset = lTable.Cells.Count - lCllCount;
                    List<TableCell> lAllITxCells = new List<TableCell>();
                    foreach (TableCell lITxCell in lTable.Cells) {
                        lAllITxCells.Add(lITxCell);
                    }
                    TableCell[] lITxCells = new TableCell[lCllCount];
                    lAllITxCells.CopyTo(lCllOffset, lITxCells, 0, lCllCount);
                    ProcessCells(tbl, pgnoCell, hf, lCllOffset, lTotalRowCount, rowctr, lRow, lTotalWidth, lMergedCells,
                                 lNetPageWidth, lCllCount, lITxCells, lTable);
                }
            }
        }

        /// <summary>
        /// Fills one row: row-level top and bottom borders, then for each merged cell its borders,
        /// total lines, width (not in quick tables) and content. The selection is moved into each
        /// cell before writing and past it afterwards.
        /// </summary>
        private void ProcessCells(iTable tbl, iCell pgnoCell, HeaderFooter hf, int lCllOffset, int lTotalRowCount,
                                  int rowctr, iRow lRow, int lTotalWidth, List<iCell> lMergedCells, int lNetPageWidth,
                                  int lTotalCellCount, TableCell[] txRowCells, Table txTable) {
            // The TX row is found from the first cell of the row.
            TableRow lITxRow = txTable.Rows.GetItem(txRowCells[0].Row);

            // Top border: when the row has TOP, on the first row when the table has TOP, or on
            // later rows when the table or row has TOP_INSIDE.
            if (lRow.HasRBorders(RBorders.TOP) || (rowctr == 0 && tbl.HasRBorders(RBorders.TOP)) ||
                (rowctr != 0 && (tbl.HasRBorders(RBorders.TOP_INSIDE) || lRow.HasRBorders(RBorders.TOP_INSIDE)))) {
                lITxRow.CellFormat.TopBorderWidth = lThinTotal;
            }

            // Bottom border: when the row has BOTTOM, or on the last row when the table has
            // BOTTOM.
            if (lRow.HasRBorders(RBorders.BOTTOM) || (rowctr + 1 == lTotalRowCount && tbl.HasRBorders(RBorders.BOTTOM))) {
                lITxRow.CellFormat.BottomBorderWidth = lThinTotal;
            }

            for (int colctr = 0; colctr < lTotalCellCount; ++colctr) {
                iCell lCell = lMergedCells[colctr];
                TableCell lITxCell = txRowCells[colctr];

                // Non-quick tables take borders from cell, row and table flags here. Quick tables
                // already got column borders in ProcessQuickTable and only add the row-driven ones
                // below.
                if (!tbl.Quick) {
                    if (lCell.HasRBorders(RBorders.TOP) && lITxCell.CellFormat.TopBorderWidth != lThinTotal) {
                        lITxCell.CellFormat.TopBorderWidth = lThinTotal;
                    }

                    if ((lCell.HasRBorders(RBorders.LEFT) ||
                         (colctr == 0 && (tbl.HasRBorders(RBorders.LEFT) || lRow.HasRBorders(RBorders.LEFT))) ||
                         (colctr != 0 && (tbl.HasRBorders(RBorders.INSIDE) || lRow.HasRBorders(RBorders.INSIDE)))) &&
                        lITxCell.CellFormat.LeftBorderWidth != lThinTotal) {
                        lITxCell.CellFormat.LeftBorderWidth = lThinTotal;
                    }

                    if ((lCell.HasRBorders(RBorders.RIGHT) ||
                         (colctr + 1 == lTotalCellCount &&
                          (lRow.HasRBorders(RBorders.RIGHT) || tbl.HasRBorders(RBorders.RIGHT)))) &&
                        lITxCell.CellFormat.RightBorderWidth != lThinTotal) {
                        lITxCell.CellFormat.RightBorderWidth = lThinTotal;
                    }

                    if (lCell.HasRBorders(RBorders.BOTTOM) && lITxCell.CellFormat.BottomBorderWidth != lThinTotal) {
                        lITxCell.CellFormat.BottomBorderWidth = lThinTotal;
                    }
                } else {
                    if (((colctr == 0 && (lRow.HasRBorders(RBorders.LEFT) )) ||
                        (colctr != 0 && (tbl.HasRBorders(RBorders.INSIDE) || lRow.HasRBorders(RBorders.INSIDE)))) &&
                        lITxCell.CellFormat.LeftBorderWidth != lThinTotal) {
                        lITxCell.CellFormat.LeftBorderWidth = lThinTotal;
                    }

                    if (colctr + 1 == lTotalCellCount &&
                        (lRow.HasRBorders(RBorders.RIGHT) || tbl.HasRBorders(RBorders.RIGHT)) &&
                        lITxCell.CellFormat.RightBorderWidth != lThinTotal) {
                        lITxCell.CellFormat.RightBorderWidth = lThinTotal;
                    }
                }

                // Total lines override the borders set above: thin for a lower total line, thick
                // for an upper one, and both for the combined kinds. Other values leave the
                // borders unchanged.
                switch (lCell.TotalCell) {
                    case RTotals.TOTAL_LOWER1:
                    case RTotals.TOTAL_LOWER2:
                        lITxCell.CellFormat.TopBorderWidth = lThinTotal;
                        break;

                    case RTotals.TOTAL_UPPER:
                        lITxCell.CellFormat.BottomBorderWidth = lThickTotal;
                        break;

                    case RTotals.TOTAL_UPPER_LOWER:
                        lITxCell.CellFormat.TopBorderWidth = lThickTotal;
                        lITxCell.CellFormat.BottomBorderWidth = lThickTotal;
                        break;

                    case RTotals.TOTAL_LOWER_UPPER:
                        lITxCell.CellFormat.TopBorderWidth = lThinTotal;
                        lITxCell.CellFormat.BottomBorderWidth = lThickTotal;
                        break;
                }

                // Quick tables skip this because their widths were set per column.
                if (!tbl.Quick) {
                    lITxCell.Width = CellWidth(lTotalWidth, lNetPageWidth, lTotalCellCount, lCell.Width);
                    lITxCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                    lITxCell.CellFormat.TopTextDistance = cTopTextDistance;
                }

                // Places the insertion point at the cell's start, which is one less than the
                // cell's Start value.
                CurrSeln.Start = lITxCell.Start - 1;

                // Cells with a line separator are left empty.
                if (lCell.LineSeparator == null) {
                    // For body tables pgnoCell is null, so every cell gets its text. In a header,
                    // the page number cell gets the "Pg" label and a page number field instead.
                    if (pgnoCell != lCell) {
                        iText lLstTxt = null;
                        // A paragraph break goes between texts, not after the last one, so the
                        // cell has no trailing empty line.
                        foreach (iText lTxt in lCell.Para.Texts) {
                            if (lLstTxt != null) {
                                NewPara();
                            }
                            CommonPropsComplexOn(lTxt);
                            ITextProcessor(lTxt);
                            lLstTxt = lTxt;
                        }
                        // If the cell has no texts, null is passed here; the off helpers only
                        // reset the font size and never read it.
                        CommonPropsComplexOff(lLstTxt, false);
                    } else {
                        CurrSeln.Text = "Pg ";
                        // The field starts at 1 in Arabic numerals and cannot be edited; it is
                        // added to the header or footer passed in as hf.
                        PageNumberField lPgFld = new PageNumberField(1, NumberFormat.ARABIC) {Editable = false};
                        lPgFld.DoubledInputPosition = true;
                        hf.PageNumberFields.Add(lPgFld);
                    }
                }
                // Moves past this cell's content so the next iteration starts from a known
                // position.
                CurrSeln.Start = CurrSeln.Start + lITxCell.Length + 1;
            }
        }

        /// <summary>
        /// Shares 14.4 times the net page width among cells in proportion to width + 1. With net
        /// width 702 and widths 10, 20 and 30 (sum 60, count 3), the first cell gets
        /// 14.4*702*11/63, about 1765. The +1 per cell and the + count in the divisor give
        /// zero-width cells a share and make the shares add up to the full width, apart from
        /// truncation.
        /// </summary>
        private int CellWidth(int lTotalWidth, int lNetPageWidth, int lTotalCellCount, int lCellWidth) {
            return (int) ((mTwipsFactor*lNetPageWidth*(lCellWidth + 1))/(lTotalWidth + lTotalCellCount));
        }

        /// <summary>
        /// Walks the collection to its last table and returns it, or null when it is empty.
        /// </summary>
        protected virtual Table GetLatestTable(TableCollection pTables) {
            Table lTable = null;
            foreach (Table lTbl in pTables) {
                lTable = lTbl;
            }
            return lTable;
        }

        /// <summary>
        /// Column version: no merging, just each width in order and their sum.
        /// </summary>
        protected void MergedCells(iColumn[] lCols, out int[] pRatios,
                                            out int pWidthSum) {
            List<int> lRatios = new List<int>();
            pWidthSum = 0;

            foreach (iColumn col in lCols) {
                pWidthSum += col.Width;
                lRatios.Add(col.Width);
            }

            pRatios = lRatios.ToArray();
        }

        /// <summary>
        /// Groups the row's cells so that a cell whose Merged flag is set absorbs the next cell.
        /// Returns the remaining anchor cells with their widths and the sum of those widths.
        /// </summary>
        protected virtual List<iCell> MergedCells(iRow lRow, out int[] pRatios, out int pWidthSum) {
            List<int> lRatios = new List<int>();
            List<iCell> lCells = new List<iCell>();
            bool lPrevMerge = false;

            iCell iC1 = null;
            pWidthSum = 0;

            // An anchor's width is recorded only when the next anchor starts or after the loop, so
            // it is read after all merges into it are done.
            foreach (iCell lCell in lRow.Cells) {
                if (!lPrevMerge) {
                    if (iC1 != null) {
                        pWidthSum += iC1.Width;
                        lRatios.Add(iC1.Width);
                    }
                    iC1 = lCell;
                    lCells.Add(iC1);
                } else {
                    // Merged cells are folded into the current anchor and are not added to the
                    // returned list.
                    iC1.Merge(lCell);
                }
                // For example cells A (Merged true), B (Merged true) and C (Merged false) all
                // collapse into A. If B had Merged false, C would start a new anchor, giving [A,
                // C].
                lPrevMerge = lCell.Merged;
            }

            if (iC1 != null) {
                pWidthSum += iC1.Width;
                lRatios.Add(iC1.Width);
            }

            pRatios = lRatios.ToArray();

            return lCells;
        }

        protected override void ITextProcessor(iText it) {
            ITextProcessor(it, false);
        }

        /// <summary>
        /// Applies the text's indent style, inserts its text, and adds a paragraph break only when
        /// pNewLine is true.
        /// </summary>
        protected virtual void ITextProcessor(iText it, bool pNewLine) {
            SetIndentStyle(it.IndentStyle, it.Indent);
            CurrSeln.Text = it.Text;

            if (pNewLine) {
                NewPara();
            }
        }

        /// <summary>
        /// Writes the page's header table into the current section's header, creating that header
        /// if it has none, or clearing its tables and unlinking it from the previous section if it
        /// does.
        /// </summary>
        protected override void PrintPageHeader() {
            if (mRepPage.Header != null && mRepPage.Header.Rows.Count > 0) {
                HeaderFooterCollection lHFC = mtx.Sections.GetItem().HeadersAndFooters;
                HeaderFooter hf = lHFC.GetItem(HeaderFooterType.Header);

                if (hf == null && lHFC.Add(HeaderFooterType.Header)) {
                    hf = lHFC.GetItem(HeaderFooterType.Header);
                } else {
                    hf.ConnectedToPrevious = false;
                    hf.Tables.Clear();
                }

                if (hf != null) {
                    // Points all writing helpers at the header while its table is built, then
                    // restores the main selection; that restore must run, or body content would go
                    // into the header.
                    CurrSeln = hf.Selection;
                    hf.Tables.GridLines = false;
                    // The page's PageNo cell is passed as the page number cell, so ProcessCells
                    // puts the page number field there.
                    ProcessTable(mRepPage.Header, mRepPage.PageNo, hf, hf.Tables);
                    CurrSeln = mtx.Selection;
                }
            }
        }

        /// <summary>
        /// Writes each title text centred and bold on its own line, then resets the formatting so
        /// body text starts plain.
        /// </summary>
        protected override void PrintTitle() {
            if (mRepPage != null && mRepPage.Title != null) {
                foreach (iText x in mRepPage.Title.Texts) {
                    SetTitleStyle();
                    CurrSeln.Text = x.Text;
                    NewPara();
                }
            }
            // Uses the default pNewLine of true, so size, alignment and styles all go back to the
            // plain settings.
            CommonPropsComplexOff(mRepPage.Title);
        }

        #endregion
    }
}
