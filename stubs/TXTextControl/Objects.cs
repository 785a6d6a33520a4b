// Stand-in for TX Text Control (commercial word-processor control): selection, paragraph and cell
// formats, tables, sections, headers and page number fields, with the members the project uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace TXTextControl {

    /// <summary>The input position (Start, Length) and the format the next text is written with.</summary>
    public class Selection {
        private readonly Doc mDoc;
        private int mStart;
        internal Fmt mFmt = new Fmt();
        internal Selection(Doc pDoc) { mDoc = pDoc; ParagraphFormat = new ParagraphFormat(this); }
        internal Fmt CurrentFmt { get { return mFmt; } }
        private void Change(Action<Fmt> a) { mFmt = mFmt.Clone(); a(mFmt); }

        public int Start { get { return mStart; } set { mStart = mDoc.Fit(value); Length = 0; } }
        public int Length { get; set; }
        public string FontName { get { return mFmt.FontName; } set { Change(f => f.FontName = value); } }
        /// <summary>Font size in twips.</summary>
        public int FontSize { get { return mFmt.FontSize; } set { Change(f => f.FontSize = value); } }
        public bool Bold { get { return mFmt.Bold; } set { Change(f => f.Bold = value); } }
        public bool Italic { get { return mFmt.Italic; } set { Change(f => f.Italic = value); } }
        public FontUnderlineStyle Underline { get { return mFmt.Underline; } set { Change(f => f.Underline = value); } }
        public ParagraphFormat ParagraphFormat { get; private set; }
        internal void ChangeFmt(Action<Fmt> a) { Change(a); }

        /// <summary>Replaces the selected text (marker characters stay); the input position moves past the new text.</summary>
        public string Text {
            get { return mDoc.Text.ToString(mStart, Math.Min(Length, mDoc.Text.Length - mStart)); }
            set {
                for (int i = Math.Min(mStart + Length, mDoc.Text.Length) - 1; i >= mStart; i--)
                    if (mDoc.Text[i] < Doc.TblStart || mDoc.Text[i] > Doc.PageNo) mDoc.Delete(i, 1);
                string v = value ?? string.Empty;
                mDoc.Insert(mStart, v, mFmt);
                mStart += v.Length; Length = 0;
            }
        }
        internal void InsertMarker(char c) { mDoc.Insert(mStart, c.ToString(), mFmt); mStart++; Length = 0; }

        /// <summary>Inserts a file's text: RTF is read as its text, other files as they are.</summary>
        public void Load(string pPath, StreamType pType) {
            // In this stub pType is ignored, and RTF is recognised only by a leading "{\rtf". Only
            // the bare text is inserted, in the current selection format, so the file's fonts,
            // paragraph formats, tables and sections are lost. TX Text Control inserts the file
            // with its formatting, as pType says.
            string s = File.ReadAllText(pPath, Encoding.Default);
            Text = s.StartsWith(@"{\rtf", StringComparison.Ordinal) ? RtfText(s) : s.Replace("\r\n", "\n");
        }
        private static string RtfText(string s) {
            s = Regex.Replace(s, @"\{\\(\*|fonttbl|colortbl|stylesheet|info|header|footer)([^{}]|\{[^{}]*\})*\}", "");
            s = Regex.Replace(s, @"\\(par|row)\b ?|\r?\n", m => m.Value.StartsWith("\\") ? "\n" : "");
            s = Regex.Replace(s, @"\\(cell|tab)\b ?", "\t");
            s = Regex.Replace(s, @"\\(page|sect)\b ?", "\f");
            s = Regex.Replace(s, @"\\u(-?\d+)\??", m => ((char) (short) int.Parse(m.Groups[1].Value)).ToString());
            s = Regex.Replace(s, @"\\'([0-9a-fA-F]{2})", m => Encoding.Default.GetString(new[] { Convert.ToByte(m.Groups[1].Value, 16) }));
            s = Regex.Replace(s, @"\\([{}\\])|\\[a-z]+-?\d* ?|[{}]", m => m.Groups[1].Success ? m.Groups[1].Value : "");
            return s.TrimEnd('\n', '\f');
        }
    }

    public class ParagraphFormat {
        private readonly Selection mSel;
        internal ParagraphFormat(Selection pSel) { mSel = pSel; }
        public HorizontalAlignment Alignment { get { return mSel.mFmt.Alignment; } set { mSel.ChangeFmt(f => f.Alignment = value); } }
        public int LeftIndent { get { return mSel.mFmt.LeftIndent; } set { mSel.ChangeFmt(f => f.LeftIndent = value); } }
        public int HangingIndent { get { return mSel.mFmt.HangingIndent; } set { mSel.ChangeFmt(f => f.HangingIndent = value); } }
        public int TopDistance { get { return mSel.mFmt.TopDistance; } set { mSel.ChangeFmt(f => f.TopDistance = value); } }
        public Frame Frame { get { return mSel.mFmt.Frame; } set { mSel.ChangeFmt(f => f.Frame = value); } }
        public int FrameLineWidth { get { return mSel.mFmt.FrameLineWidth; } set { mSel.ChangeFmt(f => f.FrameLineWidth = value); } }
    }

    /// <summary>Cell borders (twips), vertical alignment and text distance; on a row or column it sets every cell of it.</summary>
    public class TableCellFormat {
        private readonly List<TableCellFormat> mCells;
        private int mTop, mBottom, mLeft, mRight, mTopText; private VerticalAlignment mVAlign;
        internal TableCellFormat(List<TableCellFormat> pCells) { mCells = pCells; }
        private void All(Action<TableCellFormat> a) { if (mCells != null) foreach (TableCellFormat c in mCells) a(c); }
        public int TopBorderWidth { get { return mTop; } set { mTop = value; All(c => c.TopBorderWidth = value); } }
        public int BottomBorderWidth { get { return mBottom; } set { mBottom = value; All(c => c.BottomBorderWidth = value); } }
        public int LeftBorderWidth { get { return mLeft; } set { mLeft = value; All(c => c.LeftBorderWidth = value); } }
        public int RightBorderWidth { get { return mRight; } set { mRight = value; All(c => c.RightBorderWidth = value); } }
        public int TopTextDistance { get { return mTopText; } set { mTopText = value; All(c => c.TopTextDistance = value); } }
        public VerticalAlignment VerticalAlignment { get { return mVAlign; } set { mVAlign = value; All(c => c.VerticalAlignment = value); } }
    }

    public class TableCell {
        internal Table mTable; internal int End, mRow, mCol, mWidth = 1440;
        internal TableCell(Table t, int r, int c) { mTable = t; mRow = r; mCol = c; CellFormat = new TableCellFormat(null); }
        /// <summary>1-based position of the cell's first character.</summary>
        public int Start { get { return ContentStart + 1; } }
        internal int ContentStart { get { int k = mRow * mTable.ColCount + mCol; return k == 0 ? mTable.Start + 1 : mTable.CellList[k - 1].End + 1; } }
        public int Length { get { return End - ContentStart; } }
        /// <summary>1-based row number.</summary>
        public int Row { get { return mRow + 1; } }
        public int Column { get { return mCol + 1; } }
        /// <summary>Width in twips.</summary>
        public int Width { get { return mWidth; } set { mWidth = value; } }
        public TableCellFormat CellFormat { get; private set; }
        public string Text { get { return mTable.mDoc.Text.ToString(ContentStart, Length); } }
    }

    public class TableColumn {
        private readonly List<TableCell> mCells;
        internal TableColumn(List<TableCell> pCells) { mCells = pCells; CellFormat = new TableCellFormat(pCells.ConvertAll(c => c.CellFormat)); }
        public int Width { get { return mCells[0].Width; } set { foreach (TableCell c in mCells) c.Width = value; } }
        public TableCellFormat CellFormat { get; private set; }
    }

    public class TableRow {
        internal TableRow(List<TableCell> pCells) { CellFormat = new TableCellFormat(pCells.ConvertAll(c => c.CellFormat)); }
        public TableCellFormat CellFormat { get; private set; }
    }

    public class Table {
        internal Doc mDoc; internal int Start; internal readonly int RowCount, ColCount;
        internal readonly List<TableCell> CellList = new List<TableCell>();
        private readonly List<TableRow> mRows = new List<TableRow>();
        private readonly List<TableColumn> mCols = new List<TableColumn>();
        internal Table(Doc pDoc, int pRows, int pCols) {
            mDoc = pDoc; RowCount = pRows; ColCount = pCols;
            for (int r = 0; r < pRows; r++) for (int c = 0; c < pCols; c++) CellList.Add(new TableCell(this, r, c));
            for (int r = 0; r < pRows; r++) mRows.Add(new TableRow(CellList.GetRange(r * pCols, pCols)));
            for (int c = 0; c < pCols; c++) mCols.Add(new TableColumn(CellList.FindAll(x => x.mCol == c)));
            Cells = new TableCellCollection(CellList); Columns = new TableColumnCollection(mCols); Rows = new TableRowCollection(mRows);
        }
        internal int End { get { return CellList.Count == 0 ? Start + 1 : CellList[CellList.Count - 1].End + 1; } }
        public TableCellCollection Cells { get; private set; }
        public TableColumnCollection Columns { get; private set; }
        public TableRowCollection Rows { get; private set; }

        internal void WriteRtf(StringBuilder sb, FontTable pFonts) {
            for (int r = 0; r < RowCount; r++) {
                sb.Append("\\trowd\\trgaph60");
                int lX = 0;
                for (int c = 0; c < ColCount; c++) {
                    TableCell lC = CellList[r * ColCount + c]; TableCellFormat f = lC.CellFormat;
                    Border(sb, "t", f.TopBorderWidth); Border(sb, "b", f.BottomBorderWidth);
                    Border(sb, "l", f.LeftBorderWidth); Border(sb, "r", f.RightBorderWidth);
                    lX += Math.Max(1, lC.Width);
                    sb.Append("\\cellx").Append(lX);
                }
                sb.Append("\r\n");
                for (int c = 0; c < ColCount; c++) {
                    TableCell lC = CellList[r * ColCount + c];
                    int i = lC.ContentStart;
                    mDoc.ParaProps(sb, i); sb.Insert(sb.Length - 1, "\\intbl");
                    while (i < lC.End) {
                        if (mDoc.Text[i] == '\n') { sb.Append("\\par "); mDoc.ParaProps(sb, i + 1); sb.Insert(sb.Length - 1, "\\intbl"); i++; }
                        else i = Math.Max(i + 1, mDoc.WriteRun(sb, pFonts, i, lC.End));
                    }
                    sb.Append("\\cell ");
                }
                sb.Append("\\row\r\n");
            }
        }
        private static void Border(StringBuilder sb, string pSide, int pW) {
            if (pW > 0) sb.Append("\\clbrdr").Append(pSide).Append("\\brdrs\\brdrw").Append(Math.Min(75, pW));
        }
    }

    public class TableCellCollection : IEnumerable {
        private readonly List<TableCell> mL;
        internal TableCellCollection(List<TableCell> l) { mL = l; }
        public int Count { get { return mL.Count; } }
        public void CopyTo(TableCell[] a, int i) { mL.CopyTo(a, i); }
        public IEnumerator GetEnumerator() { return mL.GetEnumerator(); }
    }
    public class TableColumnCollection : IEnumerable {
        private readonly List<TableColumn> mL;
        internal TableColumnCollection(List<TableColumn> l) { mL = l; }
        public int Count { get { return mL.Count; } }
        public void CopyTo(TableColumn[] a, int i) { mL.CopyTo(a, i); }
        public IEnumerator GetEnumerator() { return mL.GetEnumerator(); }
    }
    public class TableRowCollection : IEnumerable {
        private readonly List<TableRow> mL;
        internal TableRowCollection(List<TableRow> l) { mL = l; }
        public int Count { get { return mL.Count; } }
        /// <summary>The row with the 1-based number.</summary>
        public TableRow GetItem(int pRow) { return mL[pRow - 1]; }
        public IEnumerator GetEnumerator() { return mL.GetEnumerator(); }
    }

    /// <summary>The tables of a document, in document order.</summary>
    public class TableCollection : IEnumerable {
        private readonly Doc mDoc;
        internal TableCollection(Doc pDoc) { mDoc = pDoc; }
        public bool GridLines { get; set; }
        public int Count { get { return mDoc.Tables.Count; } }
        /// <summary>Inserts a table at the input position, which moves past it.</summary>
        public bool Add(int pRows, int pCols) {
            if (pRows < 1 || pCols < 1) return false;
            mDoc.AddTable(pRows, pCols);
            return true;
        }
        public void Clear() { foreach (Table t in mDoc.Tables.ToArray()) mDoc.RemoveTable(t); }
        public IEnumerator GetEnumerator() { return mDoc.Tables.GetEnumerator(); }
    }

    public class PageNumberField {
        /// <summary>
        /// pStartNumber and pFormat are dropped here, whereas in TX Text Control they set the
        /// field's first number and its numbering format.
        /// </summary>
        public PageNumberField(int pStartNumber, NumberFormat pFormat) { }
        public bool Editable { get; set; } = true;
        public bool DoubledInputPosition { get; set; }
    }

    /// <summary>Page number fields of a header; Add puts the field at the header's input position.</summary>
    public class PageNumberFieldCollection : IEnumerable {
        private readonly HeaderFooter mOwner;
        private readonly List<PageNumberField> mL = new List<PageNumberField>();
        internal PageNumberFieldCollection(HeaderFooter pOwner) { mOwner = pOwner; }
        public bool Add(PageNumberField pField) { mL.Add(pField); mOwner.Doc.Selection.InsertMarker(Doc.PageNo); return true; }
        public int Count { get { return mL.Count; } }
        public IEnumerator GetEnumerator() { return mL.GetEnumerator(); }
    }

    public class HeaderFooter {
        internal readonly Doc Doc = new Doc();
        internal HeaderFooter() { Tables = new TableCollection(Doc); PageNumberFields = new PageNumberFieldCollection(this); }
        public Selection Selection { get { return Doc.Selection; } }
        public TableCollection Tables { get; private set; }
        public PageNumberFieldCollection PageNumberFields { get; private set; }
        /// <summary>
        /// This flag is only stored: each section writes only its own header. In TX Text Control, a
        /// header left connected shows the previous section's header.
        /// </summary>
        public bool ConnectedToPrevious { get; set; } = true;
        public string Text { get { return Doc.PlainText(); } }
    }

    public class HeaderFooterCollection {
        private HeaderFooter mHeader;
        /// <summary>
        /// Any HeaderFooterType returns the one header, and Add allows only one, so a footer that
        /// is asked for is the same object as the header. TX Text Control keeps headers and footers
        /// of each kind apart.
        /// </summary>
        public HeaderFooter GetItem(HeaderFooterType pType) { return mHeader; }
        public bool Add(HeaderFooterType pType) { if (mHeader != null) return false; mHeader = new HeaderFooter(); return true; }
    }

    public class Section {
        internal Section() { HeadersAndFooters = new HeaderFooterCollection(); }
        public HeaderFooterCollection HeadersAndFooters { get; private set; }
    }

    /// <summary>Sections of the document; Add starts a new one at the input position.</summary>
    public class SectionCollection {
        private readonly Doc mDoc;
        internal readonly List<Section> List = new List<Section> { new Section() };
        internal SectionCollection(Doc pDoc) { mDoc = pDoc; }
        public int Count { get { return List.Count; } }
        /// <summary>
        /// pKind is ignored here: every break becomes \sect in RTF and a form feed in PlainText. In
        /// TX Text Control, SectionBreakKind chooses whether the new section starts on a new page.
        /// </summary>
        public bool Add(SectionBreakKind pKind) { mDoc.Selection.InsertMarker(Doc.Sect); List.Add(new Section()); return true; }
        /// <summary>The section at the input position (the last one).</summary>
        public Section GetItem() { return List[List.Count - 1]; }
    }

    /// <summary>Page margins in hundredths of an inch.</summary>
    public class PageMargins {
        public int Left { get; set; } = 100;
        public int Right { get; set; } = 100;
        public int Top { get; set; } = 100;
        public int Bottom { get; set; } = 100;
    }
}
