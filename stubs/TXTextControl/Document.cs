// Stand-in for TX Text Control (commercial word-processor control): the document kept behind a
// TextControl or a page header. Text is one buffer; each character keeps the font and paragraph
// format it was written with. A table is a run of marker characters: table start, one cell-end
// marker per cell (the cell's text sits before its marker) and table end.
using System;
using System.Collections.Generic;
using System.Text;

namespace TXTextControl {

    /// <summary>Font and paragraph format of one character.</summary>
    internal class Fmt {
        public string FontName = "Arial"; public int FontSize = 200; public bool Bold, Italic; public FontUnderlineStyle Underline;
        public HorizontalAlignment Alignment; public int LeftIndent, HangingIndent, TopDistance, FrameLineWidth; public Frame Frame;
        public Fmt Clone() { return (Fmt) MemberwiseClone(); }
        public bool SameFont(Fmt o) { return o != null && o.FontName == FontName && o.FontSize == FontSize && o.Bold == Bold && o.Italic == Italic && o.Underline == Underline; }
    }

    internal class Doc {
        internal const char TblStart = '\uE000', CellEnd = '\uE001', TblEnd = '\uE002', Sect = '\uE003', PageNo = '\uE004';
        internal readonly StringBuilder Text = new StringBuilder();
        internal readonly List<Fmt> Fmts = new List<Fmt>();
        internal readonly List<Table> Tables = new List<Table>();
        internal readonly Selection Selection;
        internal Doc() { Selection = new Selection(this); }

        internal void Insert(int p, string s, Fmt f) {
            if (s.Length == 0) return;
            Text.Insert(p, s);
            Fmt[] a = new Fmt[s.Length];
            for (int i = 0; i < a.Length; i++) a[i] = f;
            Fmts.InsertRange(p, a);
            Shift(p, s.Length);
        }
        internal void Delete(int p, int n) {
            if (n <= 0) return;
            Text.Remove(p, n); Fmts.RemoveRange(p, n);
            Shift(p + n, -n);
        }
        /// <summary>Moves the tables at or after p by d characters (a table holding p only moves its later cells).</summary>
        private void Shift(int p, int d) {
            for (int i = Tables.Count - 1; i >= 0; i--) {
                Table t = Tables[i];
                if (t.Start >= p) { t.Start += d; foreach (TableCell c in t.CellList) c.End += d; }
                else if (p <= t.End) { foreach (TableCell c in t.CellList) if (c.End >= p) c.End += d; break; }
                else break;
            }
        }
        /// <summary>A position on a table's end marker moves past the table.</summary>
        internal int Fit(int p) {
            p = Math.Max(0, Math.Min(p, Text.Length));
            foreach (Table t in Tables) if (p == t.End) return p + 1;
            return p;
        }
        internal Table AddTable(int pRows, int pCols) {
            int p = Selection.Start;
            Table t = new Table(this, pRows, pCols) { Start = p };
            Insert(p, TblStart + new string(CellEnd, pRows * pCols) + TblEnd, Selection.CurrentFmt);
            for (int i = 0; i < t.CellList.Count; i++) t.CellList[i].End = p + 1 + i;
            int lIdx = 0;
            while (lIdx < Tables.Count && Tables[lIdx].Start < p) lIdx++;
            Tables.Insert(lIdx, t);
            Selection.Start = t.End + 1;
            return t;
        }
        internal void RemoveTable(Table t) {
            Tables.Remove(t);
            Delete(t.Start, t.End - t.Start + 1);
            t.Start = -1;
        }

        /// <summary>The document as plain text: table cells separated by tabs, rows by new lines.</summary>
        internal string PlainText() {
            StringBuilder sb = new StringBuilder();
            Table lTbl = null; int lCell = 0;
            for (int i = 0; i < Text.Length; i++) {
                char c = Text[i];
                if (c == TblStart) { lTbl = Tables.Find(t => t.Start == i); lCell = 0; if (sb.Length > 0 && sb[sb.Length - 1] != '\n') sb.Append("\r\n"); }
                else if (c == CellEnd) { lCell++; sb.Append(lTbl != null && lCell % lTbl.ColCount == 0 ? "\r\n" : "\t"); }
                else if (c == TblEnd) lTbl = null;
                else if (c == Sect) sb.Append('\f');
                else if (c == PageNo) sb.Append('1');
                else if (c == '\n') sb.Append("\r\n");
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>The document body as RTF, with each section's header.</summary>
        internal void WriteRtf(StringBuilder sb, FontTable pFonts, List<Section> pSections) {
            int lSect = 0;
            if (pSections != null) WriteHeader(sb, pFonts, pSections[0]);
            bool lNewPara = true;
            for (int i = 0; i < Text.Length; i++) {
                char c = Text[i];
                if (c == TblStart) {
                    Table t = Tables.Find(x => x.Start == i);
                    t.WriteRtf(sb, pFonts);
                    i = t.End; lNewPara = true; continue;
                }
                if (lNewPara) { ParaProps(sb, i); lNewPara = false; }
                if (c == '\n') { sb.Append("\\par\r\n"); lNewPara = true; }
                else if (c == '\f') { sb.Append("\\page\r\n"); lNewPara = true; }
                else if (c == Sect) {
                    sb.Append("\\sect\\sectd\r\n"); lSect++; lNewPara = true;
                    if (pSections != null && lSect < pSections.Count) WriteHeader(sb, pFonts, pSections[lSect]);
                } else i = WriteRun(sb, pFonts, i, Text.Length) - 1;
            }
        }
        private static void WriteHeader(StringBuilder sb, FontTable pFonts, Section s) {
            HeaderFooter h = s.HeadersAndFooters.GetItem(HeaderFooterType.Header);
            if (h == null) return;
            sb.Append("{\\header ");
            h.Doc.WriteRtf(sb, pFonts, null);
            sb.Append("\\par}\r\n");
        }
        internal void ParaProps(StringBuilder sb, int i) {
            Fmt f = i < Fmts.Count ? Fmts[i] : Selection.CurrentFmt;
            sb.Append("\\pard");
            sb.Append(f.Alignment == HorizontalAlignment.Center ? "\\qc" : f.Alignment == HorizontalAlignment.Right ? "\\qr" : "\\ql");
            if (f.LeftIndent != 0 || f.HangingIndent != 0) sb.Append("\\li").Append(f.LeftIndent + f.HangingIndent).Append("\\fi").Append(-f.HangingIndent);
            if (f.TopDistance != 0) sb.Append("\\sb").Append(f.TopDistance);
            if (f.Frame == Frame.Bottom) sb.Append("\\brdrb\\brdrs\\brdrw").Append(Math.Max(1, f.FrameLineWidth));
            sb.Append(' ');
        }
        /// <summary>Writes the characters from i that share one font, up to a paragraph or marker character; returns the next position.</summary>
        internal int WriteRun(StringBuilder sb, FontTable pFonts, int i, int pTo) {
            Fmt f = Fmts[i];
            sb.Append("{\\f").Append(pFonts.Index(f.FontName)).Append("\\fs").Append(Math.Max(2, f.FontSize / 10));
            if (f.Bold) sb.Append("\\b"); if (f.Italic) sb.Append("\\i"); if (f.Underline != FontUnderlineStyle.None) sb.Append("\\ul");
            sb.Append(' ');
            for (; i < pTo; i++) {
                char c = Text[i];
                if (c == '\n' || c == '\f' || (c >= TblStart && c <= Sect) || !Fmts[i].SameFont(f)) break;
                // Every page number field gives 1 here, both as its RTF field result and in
                // PlainText. In TX Text Control, the field shows the number of the page it stands
                // on.
                if (c == PageNo) sb.Append("{\\field{\\*\\fldinst PAGE}{\\fldrslt 1}}");
                else if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\t') sb.Append("\\tab ");
                else if (c > 127) sb.Append("\\u").Append((int) (short) c).Append('?');
                else if (c >= 32) sb.Append(c);
            }
            sb.Append('}');
            return i;
        }
    }

    internal class FontTable {
        internal readonly List<string> Names = new List<string>();
        internal int Index(string pName) {
            int i = Names.IndexOf(pName);
            if (i < 0) { Names.Add(pName); i = Names.Count - 1; }
            return i;
        }
    }
}
