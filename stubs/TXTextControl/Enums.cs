// Stand-in for the enums of TX Text Control (commercial word-processor control), written from the
// members TxRepEngine.cs and TdsReportManager.cs use.
using System;

namespace TXTextControl {
    public enum HorizontalAlignment { Left, Center, Right }
    public enum VerticalAlignment { Top, Center, Bottom }
    public enum FontUnderlineStyle { None, Single }
    public enum Frame { None = 0, Bottom = 8 }
    public enum SectionBreakKind { BeginAtNewPage }
    public enum HeaderFooterType { Header }
    public enum NumberFormat { ARABIC }
    public enum StreamType { RichTextFormat, PlainText, WordprocessingML }
    [Flags] public enum FindOptions { None = 0, MatchCase = 1, NoMessageBox = 2 }
}

// Imported (lower-case x) by one report file that uses nothing from it.
namespace TxTextControl { internal class Placeholder { } }
