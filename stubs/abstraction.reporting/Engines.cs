// Stand-in for abstraction.reporting.engines of the outside library abstraction.reporting, written
// from the callers: the engine base with its registry, and two engines of its own that lay the page
// out on its character grid and write a real file: plain text ("TXT", "TEXT") and RTF ("RTF"), and
// one that writes the tables' cells as comma separated values ("CSV", "EXCEL_CSV").
// Formats that name a word-processor or print output (PDF, PRINTER ...) go to the engine registered
// under "TX" when the program registered one, else to the RTF engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace abstraction.reporting.engines {

    public abstract class ReportEngine {
        /// <summary>Hashtable keys: the file extension (without dot) and the output file name (without extension).</summary>
        public const string FILE_EXTENSION = "FILE_EXTENSION";
        public const string OUTPUT_FILENAME = "OUTPUT_FILENAME";

        public delegate ReportEngine EngineInstance(Hashtable values);

        private static readonly Dictionary<string, EngineInstance> sEngines = new Dictionary<string, EngineInstance>();
        private static readonly string[] sWordProcessorKeys = { "PDF", "PDFWITHHEADER", "PRINTER", "PRINT", "TXTEXTCONTROL", "CANVASPRO09", "DOC" };

        static ReportEngine() {
            EngineInstance lText = v => new TextEngine(v);
            EngineInstance lRtf = v => new RtfEngine(v);
            EngineInstance lCsv = v => new CsvEngine(v);
            sEngines["TXT"] = lText; sEngines["TEXT"] = lText;
            sEngines["CSV"] = lCsv; sEngines["EXCEL_CSV"] = lCsv;
            sEngines["RTF"] = lRtf;
        }

        protected Hashtable mValues;
        protected iPage mPage;

        protected ReportEngine(Hashtable values) { mValues = values ?? new Hashtable(); }

        public static void RegisterEngine(string pKey, EngineInstance pInstance) {
            lock (sEngines) sEngines[pKey] = pInstance;
        }

        /// <summary>The engine registered under the key (as given, else upper-cased).</summary>
        public static ReportEngine GetEngine(string pKey, Hashtable pValues) {
            EngineInstance lInst;
            lock (sEngines) {
                string lUp = (pKey ?? string.Empty).ToUpperInvariant();
                if (!sEngines.TryGetValue(pKey ?? string.Empty, out lInst) && !sEngines.TryGetValue(lUp, out lInst)) {
                    if (Array.IndexOf(sWordProcessorKeys, lUp) < 0) throw new ArgumentException("No report engine for '" + pKey + "'");
                    if (!sEngines.TryGetValue("TX", out lInst)) lInst = sEngines["RTF"];
                }
            }
            return lInst(pValues);
        }

        /// <summary>Takes the page; subclasses then write it out.</summary>
        public virtual void GenerateReport(iPage report) { mPage = report; }

        /// <summary>Hands every printable element to its processor, in page order.</summary>
        protected virtual void ProcessElements() {
            foreach (iElement e in mPage.Elements) {
                if (!e.Print) continue;
                if (e is iPageBreak) IPageBreakProcessor((iPageBreak) e);
                else if (e is iFile) IFileProcessor((iFile) e);
                else if (e is iLineSeparator) ILineProcessor((iLineSeparator) e);
                else if (e is iText) ITextProcessor((iText) e);
                else if (e is iPara) IParaProcessor((iPara) e);
                else if (e is iTable) ITableProcessor((iTable) e);
                else if (e is iSectionBreak) ISectionBreakProcessor((iSectionBreak) e);
                else if (e is iReplacement) IReplacementProcessor((iReplacement) e);
                else if (e is iDocField) IDocFieldProcessor((iDocField) e);
            }
        }

        protected virtual void IDocFieldProcessor(iDocField idf) { }
        protected virtual void IFileProcessor(iFile pFile) { }
        protected virtual void ILineProcessor(iLineSeparator ils) { }
        protected virtual void IPageBreakProcessor(iPageBreak ipb) { }
        protected virtual void IParaProcessor(iPara p) { }
        protected virtual void IReplacementProcessor(iReplacement repl) { }
        protected virtual void ISectionBreakProcessor(iSectionBreak isb) { }
        protected virtual void ITableProcessor(iTable tbl) { }
        protected virtual void ITextProcessor(iText it) { }
        protected virtual void PrintPageHeader() { }
        protected virtual void PrintTitle() { }

        /// <summary>The output file: OUTPUT_FILENAME plus "." and FILE_EXTENSION (or the default).</summary>
        protected string OutputFile(string pDefaultExt) {
            string lExt = mValues[FILE_EXTENSION] as string;
            string lFn = (string) mValues[OUTPUT_FILENAME];
            if (string.IsNullOrEmpty(lFn)) lFn = Path.Combine(Path.GetTempPath(), "report" + DateTime.Now.Ticks);
            lFn = lFn + "." + (string.IsNullOrEmpty(lExt) ? pDefaultExt : lExt);
            mValues[OUTPUT_FILENAME] = lFn;
            return lFn;
        }
    }

    /// <summary>One run of a laid-out line: its text and how it looks.</summary>
    public class Run {
        public string Text;
        public bool Bold, Italic, Underline;
        public RTextSize Size;
        public Run(string pText, iContent pFmt) {
            Text = pText;
            if (pFmt != null) {
                Bold = pFmt.HasRTextStyle(RTextStyle.BOLD); Italic = pFmt.HasRTextStyle(RTextStyle.ITALIC);
                Underline = pFmt.HasRTextStyle(RTextStyle.UNDERLINE); Size = pFmt.TextSize;
            }
        }
    }

    /// <summary>
    /// Lays a page out as lines of the page's character width: page header (with "Pg n" in the page
    /// number cell) and title on top, tables with '|' and '-' borders, totals ruled with '-' above
    /// and '=' below, files read in as text, "&lt;&lt;key&gt;&gt;" fields replaced, pages cut at PageLength.
    /// A null line stands for a page break.
    /// </summary>
    public abstract class GridEngine : ReportEngine {
        protected readonly List<List<Run>> mLines = new List<List<Run>>();
        private readonly List<KeyValuePair<string, string>> mRepl = new List<KeyValuePair<string, string>>();
        private int mPageNo = 1, mOnPage;
        private bool mInHeader;

        protected GridEngine(Hashtable values) : base(values) { }

        public override void GenerateReport(iPage report) {
            base.GenerateReport(report);
            PrintPageHeader();
            PrintTitle();
            ProcessElements();
            ApplyReplacements();
            Write(OutputFile(DefaultExtension));
        }

        protected abstract string DefaultExtension { get; }
        protected abstract void Write(string pFile);

        private int Width { get { return Math.Max(1, mPage.Width); } }

        private void Emit(List<List<Run>> pBlock, int pMinLines) {
            int lLen = mPage.PageLength;
            if (!mInHeader && lLen > 0 && mOnPage > 0 &&
                (mOnPage + pBlock.Count > lLen || (pMinLines > 0 && lLen - mOnPage < pMinLines))) NewPage();
            mLines.AddRange(pBlock);
            mOnPage += pBlock.Count;
        }
        private void NewPage() {
            mLines.Add(null);
            mPageNo++; mOnPage = 0;
            PrintPageHeader();
        }

        protected override void PrintPageHeader() {
            if (mPage.Header == null || mPage.Header.Rows.Count == 0) return;
            mInHeader = true;
            ITableProcessor(mPage.Header);
            Emit(new List<List<Run>> { new List<Run>() }, 0);
            mInHeader = false;
        }
        protected override void PrintTitle() {
            if (mPage.Title == null) return;
            IParaProcessor(mPage.Title);
            Emit(new List<List<Run>> { new List<Run>() }, 0);
        }
        protected override void IPageBreakProcessor(iPageBreak ipb) { NewPage(); }
        protected override void ISectionBreakProcessor(iSectionBreak isb) {
            mPage.Header = isb.NewHeader; mPage.PageNo = isb.NewPgNo; mPageNo = 0;
            NewPage();
        }
        protected override void ILineProcessor(iLineSeparator ils) {
            Emit(new List<List<Run>> { new List<Run> { new Run(new string(ils.Char, Width), null) } }, 0);
        }
        protected override void IReplacementProcessor(iReplacement repl) {
            for (int i = 0; i < repl.Keys.Length; i++)
                mRepl.Add(new KeyValuePair<string, string>("<<" + repl.Keys[i] + ">>", i < repl.Values.Length ? repl.Values[i] ?? "" : ""));
        }
        protected override void IFileProcessor(iFile pFile) {
            if (!pFile.FileInfo.Exists) return;
            List<List<Run>> lBlock = new List<List<Run>>();
            foreach (string l in utilities.TextFiles.ReadText(pFile.FileInfo.FullName).Split('\n')) {
                if (l == "\f") { Emit(lBlock, 0); lBlock = new List<List<Run>>(); NewPage(); continue; }
                lBlock.Add(new List<Run> { new Run(l.TrimEnd('\r'), null) });
            }
            Emit(lBlock, 0);
        }
        protected override void ITextProcessor(iText it) {
            Emit(TextLines(it, it.Width > 0 ? it.Width : Width), it.PageBreakUnlessMinLines);
        }
        protected override void IParaProcessor(iPara p) {
            List<List<Run>> lBlock = new List<List<Run>>();
            int lW = p.Width > 0 ? Math.Min(p.Width, Width) : Width;
            foreach (iText t in p.Texts) if (t.Print) lBlock.AddRange(TextLines(t, lW));
            if (p.ExtraLine) lBlock.Add(new List<Run>());
            Emit(lBlock, p.PageBreakUnlessMinLines);
        }

        /// <summary>The text wrapped and aligned into pWidth columns, with its underline line if any.</summary>
        private static List<List<Run>> TextLines(iText t, int pWidth) {
            List<List<Run>> l = new List<List<Run>>();
            foreach (string s in CellText(t, pWidth)) l.Add(new List<Run> { new Run(s, t) });
            if (t.Underlined && t.Text.Trim().Length > 0) {
                string lTxt = CellText(t, pWidth)[0];
                int lStart = lTxt.Length - lTxt.TrimStart().Length, lLen = lTxt.Trim().Length;
                l.Add(new List<Run> { new Run(new string(' ', lStart) + new string(t.UnderlineChar, lLen), null) });
            }
            return l;
        }
        private static List<string> CellText(iText t, int pWidth) {
            int lInd = t.IndentStyle == RIndent.NONE || t.IndentStyle == RIndent.RIGHT ? 0 : Math.Min(t.Indent, pWidth - 1);
            List<string> lOut = new List<string>();
            List<string> lParts = utilities.FormatHelper.TextSplitter(t.Text, Math.Max(1, pWidth - lInd));
            for (int i = 0; i < lParts.Count; i++) {
                int lI = t.IndentStyle == RIndent.HANGING ? (i == 0 ? 0 : lInd) : lInd;
                string s = lParts[i];
                if (s.Length > pWidth - lI) s = s.Substring(0, Math.Max(0, pWidth - lI));
                lOut.Add(Align(new string(' ', lI) + s, pWidth, t.HAlign));
            }
            return lOut;
        }
        private static string Align(string s, int pWidth, RHAlignment pAlign) {
            if (s.Length >= pWidth) return s.Substring(0, pWidth);
            switch (pAlign) {
                case RHAlignment.Right: return s.PadLeft(pWidth);
                case RHAlignment.Center: return s.PadLeft((pWidth + s.Length) / 2).PadRight(pWidth);
                default: return s.PadRight(pWidth);
            }
        }

        protected override void ITableProcessor(iTable tbl) {
            tbl.FinishingTouches();
            int lW = Math.Max(1, tbl.Width);
            char[] lPending = null;
            for (int r = 0; r < tbl.Rows.Count; r++) {
                iRow lRow = tbl.Rows[r];
                List<List<Run>> lBlock = new List<List<Run>>();
                char[] lAbove = new char[lW], lBelow = new char[lW];
                bool lHasAbove = false, lHasBelow = false;
                if ((r == 0 && tbl.HasRBorders(RBorders.Top)) || lRow.HasRBorders(RBorders.Top) ||
                    (r > 0 && (tbl.HasRBorders(RBorders.HorizontalInside) || lRow.HasRBorders(RBorders.HorizontalInside)))) {
                    Fill(lAbove, 0, lW, '-'); lHasAbove = true;
                }
                if ((r == tbl.Rows.Count - 1 && tbl.HasRBorders(RBorders.Bottom)) || lRow.HasRBorders(RBorders.Bottom)) {
                    Fill(lBelow, 0, lW, '-'); lHasBelow = true;
                }
                // cells grouped by merging: a merged cell takes in the next one
                List<iCell> lCells = new List<iCell>(); List<int> lWidths = new List<int>();
                for (int c = 0; c < lRow.Cells.Count; c++) {
                    if (c > 0 && lRow.Cells[c - 1].Merged) {
                        lWidths[lWidths.Count - 1] += lRow.Cells[c].Width + 1;
                        // the group shows the text of its first cell that has one (callers put it in any of them)
                        if (lCells[lCells.Count - 1].Text.Trim().Length == 0 && lRow.Cells[c].Text.Trim().Length > 0) lCells[lCells.Count - 1] = lRow.Cells[c];
                        continue;
                    }
                    lCells.Add(lRow.Cells[c]); lWidths.Add(lRow.Cells[c].Width);
                }
                List<List<string>> lContent = new List<List<string>>();
                int lHeight = 1, lPos = 1;
                for (int c = 0; c < lCells.Count; c++) {
                    iCell lC = lCells[c]; int cw = Math.Max(0, lWidths[c]);
                    List<string> lTexts = new List<string>();
                    if (mInHeader && lC == mPage.PageNo) lTexts.Add(Align("Pg " + mPageNo, cw, lC.HAlign));
                    else if (lC.LineSeparator != null) {
                        int n = lC.LineSeparatorLength > 0 ? Math.Min(lC.LineSeparatorLength, cw) : cw;
                        lTexts.Add(Align(new string(lC.LineSeparator[0], n), cw, lC.HAlign));
                    } else
                        foreach (iText t in lC.Para.Texts) if (t.Print) foreach (List<Run> lr in TextLines(t, cw)) lTexts.Add(lr[0].Text);
                    lContent.Add(lTexts);
                    lHeight = Math.Max(lHeight, lTexts.Count);
                    RTotals lTot = lC.TotalCell;
                    if (lTot == RTotals.TOTAL_LOWER1 || lTot == RTotals.TOTAL_LOWER2 || lTot == RTotals.TOTAL_LOWER_UPPER || lC.HasRBorders(RBorders.Top)) { Fill(lAbove, lPos, cw, '-'); lHasAbove = true; }
                    if (lTot == RTotals.TOTAL_UPPER_LOWER) { Fill(lAbove, lPos, cw, '='); lHasAbove = true; }
                    if (lTot == RTotals.TOTAL_UPPER || lTot == RTotals.TOTAL_UPPER_LOWER || lTot == RTotals.TOTAL_LOWER_UPPER) { Fill(lBelow, lPos, cw, '='); lHasBelow = true; }
                    if (lC.HasRBorders(RBorders.Bottom)) { Fill(lBelow, lPos, cw, '-'); lHasBelow = true; }
                    lPos += cw + 1;
                }
                if (lHasAbove || lPending != null) lBlock.Add(Rule(Merge(lPending, lHasAbove ? lAbove : null)));
                lPending = lHasBelow ? lBelow : null;
                for (int h = 0; h < lHeight; h++) {
                    List<Run> lLine = new List<Run>();
                    for (int c = 0; c < lCells.Count; c++) {
                        lLine.Add(new Run(Separator(tbl, lRow, lCells, c) + "", null));
                        string s = h < lContent[c].Count ? lContent[c][h] : new string(' ', Math.Max(0, lWidths[c]));
                        iText lFmt = lCells[c].Para.Texts.Count > 0 ? lCells[c].Para.Texts[Math.Min(h, lCells[c].Para.Texts.Count - 1)] : null;
                        lLine.Add(new Run(s, lFmt ?? (iContent) lCells[c]));
                    }
                    lLine.Add(new Run(Separator(tbl, lRow, lCells, lCells.Count) + "", null));
                    lBlock.Add(lLine);
                }
                Emit(lBlock, lRow.PageBreakUnlessMinLines);
            }
            if (lPending != null) Emit(new List<List<Run>> { Rule(lPending) }, 0);
        }
        private static char Separator(iTable t, iRow r, List<iCell> c, int i) {
            bool lLine;
            if (i == 0) lLine = t.HasRBorders(RBorders.Left) || r.HasRBorders(RBorders.Left) || (c.Count > 0 && c[0].HasRBorders(RBorders.Left));
            else if (i == c.Count) lLine = t.HasRBorders(RBorders.Right) || r.HasRBorders(RBorders.Right) || c[i - 1].HasRBorders(RBorders.Right);
            else lLine = t.HasRBorders(RBorders.VerticalInside) || r.HasRBorders(RBorders.VerticalInside) ||
                         c[i - 1].HasRBorders(RBorders.Right) || c[i].HasRBorders(RBorders.Left);
            return lLine ? '|' : ' ';
        }
        private static void Fill(char[] a, int pStart, int pLen, char ch) {
            for (int i = pStart; i < pStart + pLen && i < a.Length; i++) if (a[i] != '=') a[i] = ch;
        }
        private static char[] Merge(char[] a, char[] b) {
            if (a == null) return b; if (b == null) return a;
            for (int i = 0; i < a.Length && i < b.Length; i++) if (a[i] == '\0' || a[i] == ' ' || b[i] == '=') a[i] = b[i] == '\0' ? a[i] : b[i];
            return a;
        }
        private static List<Run> Rule(char[] a) {
            return new List<Run> { new Run(new string(a).Replace('\0', ' ').TrimEnd(), null) };
        }

        /// <summary>Fills "&lt;&lt;key&gt;&gt;" fields with their values and drops the fields left unfilled.</summary>
        private void ApplyReplacements() {
            foreach (List<Run> lLine in mLines) {
                if (lLine == null) continue;
                foreach (Run r in lLine) {
                    if (r.Text.IndexOf("<<", StringComparison.Ordinal) < 0) continue;
                    foreach (KeyValuePair<string, string> kv in mRepl) r.Text = r.Text.Replace(kv.Key, kv.Value);
                    r.Text = System.Text.RegularExpressions.Regex.Replace(r.Text, "<<[^<>]*>>", "");
                }
            }
        }
    }

    /// <summary>Writes the laid-out page as plain text; a page break is a form feed.</summary>
    public class TextEngine : GridEngine {
        public TextEngine(Hashtable values) : base(values) { }
        protected override string DefaultExtension { get { return "txt"; } }
        protected override void Write(string pFile) {
            StringBuilder sb = new StringBuilder();
            foreach (List<Run> l in mLines) {
                if (l == null) { sb.Append('\f'); continue; }
                foreach (Run r in l) sb.Append(r.Text);
                sb.Append("\r\n");
            }
            File.WriteAllText(pFile, sb.ToString());
        }
    }

    /// <summary>Writes the laid-out page as RTF in a monospaced font, keeping bold, italic, underline and size.</summary>
    public class RtfEngine : GridEngine {
        public RtfEngine(Hashtable values) : base(values) { }
        protected override string DefaultExtension { get { return "rtf"; } }
        protected override void Write(string pFile) {
            StringBuilder sb = new StringBuilder();
            bool lLand = mPage.Layout != RPageLayout.PORTRAIT;
            sb.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0\fmodern Courier New;}}")
              .Append(lLand ? @"\landscape\paperw16838\paperh11906" : @"\paperw11906\paperh16838")
              .Append(@"\margl1080\margr720\margt720\margb720\f0\fs16").Append("\r\n");
            foreach (List<Run> l in mLines) {
                if (l == null) { sb.Append("\\page\r\n"); continue; }
                sb.Append(@"\pard\plain\f0\fs16 ");
                foreach (Run r in l) {
                    sb.Append('{');
                    if (r.Bold) sb.Append(@"\b"); if (r.Italic) sb.Append(@"\i"); if (r.Underline) sb.Append(@"\ul");
                    sb.Append(@"\fs").Append(r.Size == RTextSize.RTS_CONDENSED ? 12 : r.Size == RTextSize.RTS_SMALL_NORMAL ? 14 : r.Size == RTextSize.RTS_ENLARGED ? 20 : 16).Append(' ');
                    sb.Append(utilities.TextFiles.RtfEscape(r.Text)).Append('}');
                }
                sb.Append("\\par\r\n");
            }
            sb.Append('}');
            File.WriteAllText(pFile, sb.ToString(), Encoding.ASCII);
        }
    }

    /// <summary>
    /// Writes the page as comma separated values: the header rows, the title, then one line per
    /// table row (a merged cell's text, then empty fields for the cells it takes in) and one line
    /// per text.
    /// </summary>
    public class CsvEngine : ReportEngine {
        private readonly StringBuilder mOut = new StringBuilder();
        public CsvEngine(Hashtable values) : base(values) { }

        public override void GenerateReport(iPage report) {
            base.GenerateReport(report);
            PrintPageHeader();
            PrintTitle();
            ProcessElements();
            File.WriteAllText(OutputFile("csv"), mOut.ToString());
        }
        protected override void PrintPageHeader() { if (mPage.Header != null) ITableProcessor(mPage.Header); }
        protected override void PrintTitle() { if (mPage.Title != null) IParaProcessor(mPage.Title); }
        protected override void ITextProcessor(iText it) { Line(it.Text); }
        protected override void IParaProcessor(iPara p) { foreach (iText t in p.Texts) if (t.Print) Line(t.Text); }
        protected override void ITableProcessor(iTable tbl) {
            foreach (iRow r in tbl.Rows) {
                List<string> lFields = new List<string>();
                for (int c = 0; c < r.Cells.Count; c++)
                    lFields.Add(c > 0 && r.Cells[c - 1].Merged ? "" : r.Cells[c].LineSeparator != null ? "" : r.Cells[c].Text.Replace("\n", " "));
                Line(lFields.ToArray());
            }
        }
        private void Line(params string[] pFields) {
            for (int i = 0; i < pFields.Length; i++) {
                string f = (pFields[i] ?? "").Trim();
                if (i > 0) mOut.Append(',');
                mOut.Append(f.IndexOfAny(new[] { ',', '"', '\n' }) >= 0 ? "\"" + f.Replace("\"", "\"\"") + "\"" : f);
            }
            mOut.Append("\r\n");
        }
    }
}
