// Stand-in for the document model of the outside library abstraction.reporting, written from the
// callers. Widths are character columns; a column declared 0 wide shares what the fixed columns
// and the column separators (columns + 1 characters) leave of the table width; a lone column spans the table.
using System;
using System.Collections.Generic;
using System.IO;
using abstraction.reporting.engines;

namespace abstraction.reporting {

    /// <summary>Format shared by texts, paragraphs, cells and rows.</summary>
    public class RContent : iContent {
        internal RTextStyle mStyle;
        internal RTextSize mSize;
        internal RHAlignment mAlign = RHAlignment.Default;
        internal bool mUnderline;
        internal char mUlChar = '-';
        public bool Print { get; set; } = true;

        public virtual RTextStyle TextStyle { get { return mStyle; } set { mStyle = value; } }
        public virtual RTextSize TextSize { get { return mSize; } set { mSize = value; } }
        internal RContent mParent;
        /// <summary>Default takes the alignment of the cell or paragraph the content sits in.</summary>
        public virtual RHAlignment HAlign {
            get { return mAlign == RHAlignment.Default && mParent != null ? mParent.HAlign : mAlign; }
            set { mAlign = value; }
        }
        public bool HasRTextStyle(RTextStyle pStyle) { return pStyle != 0 && (TextStyle & pStyle) == pStyle; }
        public void SetUnderlineProperties(RUnderlineStyle pStyle) { SetUnderlineProperties(pStyle, '-'); }
        public virtual void SetUnderlineProperties(RUnderlineStyle pStyle, char pChar) {
            mUnderline = pStyle != RUnderlineStyle.None;
            mUlChar = pChar;
        }
        internal void CopyFormat(RContent pFrom) {
            mStyle = pFrom.TextStyle; mSize = pFrom.TextSize; mAlign = pFrom.HAlign;
        }
    }

    public class RText : RContent, iText {
        private string mText;
        internal RText(string pText) { mText = pText ?? string.Empty; }
        public string Text { get { return mText; } set { mText = value ?? string.Empty; } }
        public int Width { get; set; }
        public RIndent IndentStyle { get; private set; }
        public int Indent { get; private set; }
        public bool HyphenSplit { get; set; } = true;
        public int PageBreakUnlessMinLines { get; set; }
        public bool Underlined { get { return mUnderline; } }
        public char UnderlineChar { get { return mUlChar; } }
        public void SetIndent(RIndent pStyle, int pLength) { IndentStyle = pStyle; Indent = pLength; }
    }

    /// <summary>A paragraph: each text is one line (wrapped when longer); formats set on it go to all its texts.</summary>
    public class RPara : RContent, iPara {
        private RIndent mIndStyle;
        private int mIndent;
        public RPara() { Texts = new TextCollection(this); }
        public TextCollection Texts { get; private set; }
        public bool ExtraLine { get; set; }
        public int PageBreakUnlessMinLines { get; set; }
        public int Width { get; set; }

        internal iText NewText(string pText) {
            RText lT = new RText(pText);
            lT.CopyFormat(this);
            lT.mAlign = mAlign; lT.mParent = this;
            lT.mUnderline = mUnderline; lT.mUlChar = mUlChar;
            if (mIndStyle != RIndent.NONE) lT.SetIndent(mIndStyle, mIndent);
            Texts.Add(lT);
            return lT;
        }
        public override RTextStyle TextStyle { set { base.TextStyle = value; foreach (iText t in Texts) t.TextStyle = value; } }
        public override RTextSize TextSize { set { base.TextSize = value; foreach (iText t in Texts) t.TextSize = value; } }
        public override RHAlignment HAlign { set { base.HAlign = value; foreach (iText t in Texts) t.HAlign = value; } }
        public override void SetUnderlineProperties(RUnderlineStyle pStyle, char pChar) {
            base.SetUnderlineProperties(pStyle, pChar);
            foreach (iText t in Texts) t.SetUnderlineProperties(pStyle, pChar);
        }
        public void SetIndent(RIndent pStyle, int pLength) { SetIndent(pStyle, pLength, 0); }
        public void SetIndent(RIndent pStyle, int pLength, int pOther) {
            mIndStyle = pStyle; mIndent = pLength;
            foreach (iText t in Texts) t.SetIndent(pStyle, pLength);
        }
    }

    /// <summary>A set of columns made by one ConstructColumns call; rows made after it use it.</summary>
    public class RColumn : iColumn {
        internal RTable mTable;
        internal int[] mDeclared;
        internal int mIndex;
        public RHAlignment HAlign { get; set; } = RHAlignment.Left;
        public RBorders Borders { get; set; }
        public bool HasRBorders(RBorders pBorders) { return (Borders & pBorders) == pBorders; }
        public int Width {
            get {
                // a lone column spans the table, whatever width it declares
                if (mDeclared.Length == 1) return Math.Max(1, mTable.Width - 2);
                int lDecl = mDeclared[mIndex];
                if (lDecl > 0) return lDecl;
                int lFixed = 0, lZeros = 0, lZeroIdx = 0;
                for (int i = 0; i < mDeclared.Length; i++) {
                    if (mDeclared[i] > 0) lFixed += mDeclared[i];
                    else { if (i < mIndex) lZeroIdx++; lZeros++; }
                }
                int lRest = Math.Max(0, mTable.Width - mDeclared.Length - 1 - lFixed);
                // the last flexible column takes what the even shares leave over
                return lRest / lZeros + (lZeroIdx == lZeros - 1 ? lRest % lZeros : 0);
            }
        }
    }

    public class RCell : RContent, iCell {
        internal RRow mRow;
        internal iColumn mColumn;
        private int mExtraWidth;
        internal RCell(RRow pRow, iColumn pCol) { mRow = pRow; mColumn = pCol; Para = new RPara { mParent = this }; }
        public iPara Para { get; private set; }
        public RTotals TotalCell { get; set; }
        public RBorders Borders { get; set; }
        public bool HasRBorders(RBorders pBorders) { return (Borders & pBorders) == pBorders; }
        public bool Merged { get; set; }
        public string LineSeparator { get; private set; }
        public int LineSeparatorLength { get; private set; }
        public int Width { get { return mColumn.Width + mExtraWidth; } }
        /// <summary>Adds the width of the absorbed cell and its separator to this one.</summary>
        public void Merge(iCell pCell) { mExtraWidth += pCell.Width + 1; }

        /// <summary>Setting Text adds a line to the cell, unless the cell holds no text yet.</summary>
        public string Text {
            get {
                List<string> l = new List<string>();
                foreach (iText t in Para.Texts) l.Add(t.Text);
                return string.Join("\n", l.ToArray());
            }
            set { if (Text.Length == 0) SetText(value); else Para.Texts.Add(value); }
        }
        public void SetText(string pText) { Para.Texts.Clear(); Para.Texts.Add(pText ?? string.Empty); }
        public void SetLineSepMode() { SetLineSepMode('-', 0); }
        public void SetLineSepMode(char pChar) { SetLineSepMode(pChar, 0); }
        public void SetLineSepMode(char pChar, int pLength) { LineSeparator = pChar.ToString(); LineSeparatorLength = pLength; }

        public override RTextStyle TextStyle { get { return base.TextStyle; } set { base.TextStyle = value; Para.TextStyle = value; } }
        public override RTextSize TextSize { get { return base.TextSize; } set { base.TextSize = value; Para.TextSize = value; } }
        public override RHAlignment HAlign {
            get { return mAlign == RHAlignment.Default ? mColumn.HAlign : mAlign; }
            set { base.HAlign = value; Para.HAlign = value; }
        }
        public override void SetUnderlineProperties(RUnderlineStyle pStyle, char pChar) { Para.SetUnderlineProperties(pStyle, pChar); }
    }

    public class RRow : RContent, iRow {
        internal RTable mTable;
        internal RRow(RTable pTable, iColumn[] pCols) {
            mTable = pTable;
            Cells = new List<iCell>();
            foreach (iColumn c in pCols) {
                RCell lC = new RCell(this, c);
                if (pTable.mSizeSet) lC.TextSize = pTable.TextSize;
                Cells.Add(lC);
            }
        }
        public iCell this[int pIndex] { get { return Cells[pIndex]; } }
        public List<iCell> Cells { get; private set; }
        public iPara Para { get { return Cells[0].Para; } }
        public RBorders Borders { get; set; }
        public bool HasRBorders(RBorders pBorders) { return (Borders & pBorders) == pBorders; }
        public int PageBreakUnlessMinLines { get; set; }

        public void Values(params string[] pValues) {
            if (pValues == null) return;
            for (int i = 0; i < pValues.Length && i < Cells.Count; i++) Cells[i].SetText(pValues[i]);
        }
        /// <summary>Copies pCount cells of pFrom, starting at pFromStart, into this row from pToStart on.</summary>
        public void ImportCells(iRow pFrom, int pFromStart, int pToStart, int pCount) {
            for (int i = 0; i < pCount; i++) {
                int lF = pFromStart + i, lT = pToStart + i;
                if (lF >= pFrom.Cells.Count || lT >= Cells.Count) break;
                iCell lSrc = pFrom.Cells[lF], lDst = Cells[lT];
                lDst.Para.Texts.Clear();
                foreach (iText t in lSrc.Para.Texts) {
                    iText n = lDst.Para.Texts.Add(t.Text);
                    n.TextStyle = t.TextStyle; n.TextSize = t.TextSize; n.HAlign = t.HAlign;
                    n.SetIndent(t.IndentStyle, t.Indent);
                    if (t.Underlined) n.SetUnderlineProperties(RUnderlineStyle.Single, t.UnderlineChar);
                }
                lDst.TotalCell = lSrc.TotalCell;
                lDst.Borders = lSrc.Borders;
                if (lSrc.LineSeparator != null) lDst.SetLineSepMode(lSrc.LineSeparator[0], lSrc.LineSeparatorLength);
            }
        }
        /// <summary>Joins pCount cells from pStart into one.</summary>
        public void MergeMany(int pStart, int pCount) {
            for (int i = pStart; i < pStart + pCount - 1 && i < Cells.Count; i++) Cells[i].Merged = true;
        }
        public void TotalCell(RTotals pTotal, int pFrom, int pTo) {
            for (int i = pFrom; i <= pTo && i < Cells.Count; i++) Cells[i].TotalCell = pTotal;
        }
        public override RTextStyle TextStyle { get { return base.TextStyle; } set { base.TextStyle = value; foreach (iCell c in Cells) c.TextStyle = value; } }
        public override RTextSize TextSize { get { return base.TextSize; } set { base.TextSize = value; foreach (iCell c in Cells) c.TextSize = value; } }
        public override RHAlignment HAlign { get { return base.HAlign; } set { base.HAlign = value; foreach (iCell c in Cells) c.HAlign = value; } }
        public override void SetUnderlineProperties(RUnderlineStyle pStyle, char pChar) { foreach (iCell c in Cells) c.SetUnderlineProperties(pStyle, pChar); }
    }

    public class RTable : RElement, iTable {
        private iColumn[] mCols;
        private RTextSize mSize;
        internal bool mSizeSet;
        internal RTable(int pWidth) { Width = pWidth; Rows = new List<iRow>(); }
        public int Width { get; set; }
        public List<iRow> Rows { get; private set; }
        public iRow this[int pIndex] { get { return Rows[pIndex]; } }
        public List<iColumn> Columns { get { return new List<iColumn>(ColumnArray); } }
        public iColumn[] ColumnArray {
            get { if (mCols == null) ConstructColumns(new int[] { 0 }); return mCols; }
            set { mCols = value; }
        }
        public RBorders Borders { get; set; }
        public bool HasRBorders(RBorders pBorders) { return (Borders & pBorders) == pBorders; }
        public bool Quick { get; set; }
        public RTextSize TextSize {
            get { return mSize; }
            set { mSize = value; mSizeSet = true; foreach (iRow r in Rows) r.TextSize = value; }
        }
        public iColumn[] ConstructColumns(int[] pWidths) { return ConstructColumns(pWidths, null); }
        public iColumn[] ConstructColumns(int[] pWidths, RHAlignment[] pAligns) {
            int[] lDecl = (int[]) pWidths.Clone();
            mCols = new iColumn[lDecl.Length];
            for (int i = 0; i < lDecl.Length; i++) {
                RColumn c = new RColumn { mTable = this, mDeclared = lDecl, mIndex = i };
                if (pAligns != null && i < pAligns.Length && pAligns[i] != RHAlignment.Default) c.HAlign = pAligns[i];
                mCols[i] = c;
            }
            return mCols;
        }
        public iRow NewRow() {
            RRow r = new RRow(this, ColumnArray);
            Rows.Add(r);
            return r;
        }
        public void ImportRows(iTable pTable) { Rows.AddRange(pTable.Rows); }
        /// <summary>Called by engines before output; the table needs no further preparation.</summary>
        public void FinishingTouches() { }
    }

    public class RElement : iElement { public bool Print { get; set; } = true; }

    public class RLineSeparator : RElement, iLineSeparator { public char Char { get; internal set; } }
    public class RPageBreak : RElement, iPageBreak { }
    public class RDocField : RElement, iDocField { }
    public class RFile : RElement, iFile {
        public FileInfo FileInfo { get; internal set; }
        public bool ImportPageSetup { get; set; }
    }
    public class RSectionBreak : RElement, iSectionBreak {
        public iTable NewHeader { get; internal set; }
        public iCell NewPgNo { get; set; }
    }
    public class RReplacement : RElement, iReplacement {
        public string[] Keys { get; internal set; }
        public string[] Values { get; internal set; }
    }
    /// <summary>A text standing alone on the page.</summary>
    public class RPageText : RText { internal RPageText(string p) : base(p) { } }

    public class RPage : iPage {
        public RPage(RPageLayout pLayout, int pWidth) {
            Layout = pLayout; Width = pWidth; Elements = new List<iElement>();
        }
        public int Width { get; set; }
        public RPageLayout Layout { get; private set; }
        public int TblDefaultWidth { get { return Width; } }
        /// <summary>Lines per page; 0 means the output is not cut into pages.</summary>
        public int PageLength { get; set; } = 66;
        public List<iElement> Elements { get; private set; }
        public iTable Header { get; set; }
        public iCell PageNo { get; set; }
        public iPara Title { get; private set; }

        public void SetTitle(string pTitle) {
            RPara p = new RPara { Width = Width };
            p.Texts.Add(pTitle);
            Title = p;
        }
        public iTable AddTable() { return AddTable(Width); }
        public iTable AddTable(int pWidth) { RTable t = new RTable(pWidth); Elements.Add(t); return t; }
        public iTable AddHeader() { Header = new RTable(Width); return Header; }
        public iPara AddPara(params string[] pLines) {
            RPara p = new RPara { Width = Width };
            if (pLines != null) foreach (string s in pLines) p.Texts.Add(s);
            Elements.Add(p);
            return p;
        }
        public iText AddText(string pText) { return AddText(pText, RTextStyle.NORMAL, RTextSize.RTS_NORMAL, RHAlignment.Left, Width); }
        public iText AddText(string pText, RTextStyle pStyle, RTextSize pSize, RHAlignment pAlign, int pWidth) {
            RPageText t = new RPageText(pText) { TextStyle = pStyle, TextSize = pSize, HAlign = pAlign, Width = pWidth };
            Elements.Add(t);
            return t;
        }
        public iLineSeparator AddLineSeparator(char pChar) { return Add(new RLineSeparator { Char = pChar }); }
        public iPageBreak AddPageBreak() { return Add(new RPageBreak()); }
        public iSectionBreak AddSectionBreak() { return Add(new RSectionBreak { NewHeader = new RTable(Width) }); }
        public iFile AddFile(FileInfo pFile) { return Add(new RFile { FileInfo = pFile }); }
        public iReplacement AddReplacements(string[] pKeys, string[] pValues) {
            return Add(new RReplacement { Keys = pKeys ?? new string[0], Values = pValues ?? new string[0] });
        }
        private T Add<T>(T pElement) where T : iElement { Elements.Add(pElement); return pElement; }
    }

    /// <summary>Factory of report pages.</summary>
    public static class Reporting {
        /// <summary>When set, replacements apply to the whole document, not only to the files before them.</summary>
        public static bool GlobalReplacement { get; set; }
        public static iPage NewReport(RPageLayout pLayout, int pWidth) { return new RPage(pLayout, pWidth); }
    }

    /// <summary>Base of report logic: DefineLogic fills the page, an engine turns it into output.</summary>
    public abstract class RLogic {
        /// <summary>Borders of a boxed table.</summary>
        public const RBorders cbBox = RBorders.Box;
        private readonly iPage mPage;
        protected RLogic(iPage pPage) { mPage = pPage; }
        public iPage report { get { return mPage; } }
        public iPage Report { get { return mPage; } }
        public abstract void DefineLogic();
        public virtual void GenerateReport(string pEngineName) {
            DefineLogic();
            ReportEngine.GetEngine(pEngineName, new System.Collections.Hashtable()).GenerateReport(mPage);
        }
    }
}
