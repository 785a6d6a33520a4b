// Stand-in for TX Text Control's TextControl (commercial word-processor control): keeps the text,
// fonts, paragraphs, tables, sections and headers written into it, shows the document's text,
// saves RTF or plain text, and Print writes the document to a print file (there is no printer here).
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TXTextControl {

    public class TextControl : Control {
        private readonly Doc mDoc = new Doc();
        private readonly TextBox mView;

        public TextControl() {
            Tables = new TableCollection(mDoc);
            Sections = new SectionCollection(mDoc);
            PageMargins = new PageMargins();
            PageSize = new Size(827, 1169);
            mView = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                                  Font = new Font(FontFamily.GenericMonospace, 9f) };
            Controls.Add(mView);
        }

        /// <summary>Folder that Print writes its print files into.</summary>
        public static string PrintFolder { get; set; } = Path.Combine(Path.GetTempPath(), "TXTextControl-Print");
        /// <summary>The file the last Print call wrote.</summary>
        public string LastPrintFile { get; private set; }

        public Selection Selection { get { return mDoc.Selection; } }
        public TableCollection Tables { get; private set; }
        public SectionCollection Sections { get; private set; }
        /// <summary>Page size in hundredths of an inch.</summary>
        public Size PageSize { get; set; }
        public PageMargins PageMargins { get; private set; }
        /// <summary>The document as plain text.</summary>
        public override string Text { get { return mDoc.PlainText(); } set { Select(0, mDoc.Text.Length); Selection.Text = value; } }

        /// <summary>Finds pText from pStart on and selects it; returns its position or -1.</summary>
        public int Find(string pText, int pStart, FindOptions pOptions) {
            if (pStart < 0 || pStart > mDoc.Text.Length) return -1;
            int i = mDoc.Text.ToString().IndexOf(pText, pStart,
                (pOptions & FindOptions.MatchCase) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            if (i >= 0) Select(i, pText.Length);
            return i;
        }
        public void Select(int pStart, int pLength) {
            Selection.Start = pStart;
            Selection.Length = Math.Max(0, Math.Min(pLength, mDoc.Text.Length - Selection.Start));
        }

        public void Save(string pPath, StreamType pType) {
            if (pType == StreamType.PlainText) File.WriteAllText(pPath, mDoc.PlainText());
            else File.WriteAllText(pPath, ToRtf(), Encoding.ASCII);
        }

        /// <summary>Writes the document (RTF) to a new file in PrintFolder.</summary>
        public void Print(string pDocName) {
            Directory.CreateDirectory(PrintFolder);
            string lName = string.Join("_", (pDocName ?? "document").Split(Path.GetInvalidFileNameChars()));
            LastPrintFile = Path.Combine(PrintFolder, lName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".rtf");
            Save(LastPrintFile, StreamType.RichTextFormat);
        }

        private string ToRtf() {
            FontTable lFonts = new FontTable();
            StringBuilder lBody = new StringBuilder();
            mDoc.WriteRtf(lBody, lFonts, Sections.List);
            StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl");
            for (int i = 0; i < lFonts.Names.Count; i++) sb.Append(@"{\f").Append(i).Append(@"\fmodern ").Append(lFonts.Names[i]).Append(";}");
            sb.Append('}');
            sb.Append(@"\paperw").Append((int) (PageSize.Width * 14.4)).Append(@"\paperh").Append((int) (PageSize.Height * 14.4));
            if (PageSize.Width > PageSize.Height) sb.Append(@"\landscape");
            sb.Append(@"\margl").Append((int) (PageMargins.Left * 14.4)).Append(@"\margr").Append((int) (PageMargins.Right * 14.4))
              .Append(@"\margt").Append((int) (PageMargins.Top * 14.4)).Append(@"\margb").Append((int) (PageMargins.Bottom * 14.4)).Append("\r\n");
            sb.Append(lBody).Append('}');
            return sb.ToString();
        }

        /// <summary>Shows the current document text.</summary>
        public void RefreshView() {
            string lHdr = Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header) is HeaderFooter h ? h.Text + "\r\n" : "";
            mView.Text = (lHdr + mDoc.PlainText()).Replace("\f", "\r\n\r\n");
        }
        // the view is sized by hand: under Mono a docked multiline TextBox keeps its one-line height
        protected override void OnResize(EventArgs e) { base.OnResize(e); mView.Bounds = ClientRectangle; }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); if (Visible) RefreshView(); }
    }
}
