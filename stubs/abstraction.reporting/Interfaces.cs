// Stand-in for the document interfaces of the outside library abstraction.reporting, written from
// the callers: a page of elements (texts, paragraphs, tables, lines, breaks, files, replacements)
// laid out on a grid of character columns.
using System.Collections.Generic;
using System.IO;

namespace abstraction.reporting {

    public interface iElement { bool Print { get; set; } }

    public interface iWidth { int Width { get; set; } }

    public interface iContent {
        RTextStyle TextStyle { get; set; }
        RTextSize TextSize { get; set; }
        RHAlignment HAlign { get; set; }
        bool HasRTextStyle(RTextStyle pStyle);
        void SetUnderlineProperties(RUnderlineStyle pStyle);
        void SetUnderlineProperties(RUnderlineStyle pStyle, char pChar);
    }

    public interface iText : iElement, iContent, iWidth {
        string Text { get; set; }
        RIndent IndentStyle { get; }
        int Indent { get; }
        bool HyphenSplit { get; set; }
        int PageBreakUnlessMinLines { get; set; }
        bool Underlined { get; }
        char UnderlineChar { get; }
        void SetIndent(RIndent pStyle, int pLength);
    }

    public interface iPara : iElement, iContent, iWidth {
        TextCollection Texts { get; }
        bool ExtraLine { get; set; }
        int PageBreakUnlessMinLines { get; set; }
        void SetIndent(RIndent pStyle, int pLength);
        void SetIndent(RIndent pStyle, int pLength, int pOther);
    }

    public interface iColumn {
        int Width { get; }
        RHAlignment HAlign { get; set; }
        RBorders Borders { get; set; }
        bool HasRBorders(RBorders pBorders);
    }

    public interface iCell : iContent {
        string Text { get; set; }
        void SetText(string pText);
        iPara Para { get; }
        RTotals TotalCell { get; set; }
        RBorders Borders { get; set; }
        bool HasRBorders(RBorders pBorders);
        bool Merged { get; set; }
        void Merge(iCell pCell);
        int Width { get; }
        /// <summary>The character the cell is filled with, or null for an ordinary cell.</summary>
        string LineSeparator { get; }
        int LineSeparatorLength { get; }
        void SetLineSepMode();
        void SetLineSepMode(char pChar);
        void SetLineSepMode(char pChar, int pLength);
    }

    public interface iRow : iContent {
        iCell this[int pIndex] { get; }
        List<iCell> Cells { get; }
        /// <summary>The paragraph of the row's first cell.</summary>
        iPara Para { get; }
        RBorders Borders { get; set; }
        bool HasRBorders(RBorders pBorders);
        int PageBreakUnlessMinLines { get; set; }
        void Values(params string[] pValues);
        void ImportCells(iRow pFrom, int pFromStart, int pToStart, int pCount);
        void MergeMany(int pStart, int pCount);
        void TotalCell(RTotals pTotal, int pFrom, int pTo);
    }

    public interface iTable : iElement, iWidth {
        List<iRow> Rows { get; }
        iRow this[int pIndex] { get; }
        List<iColumn> Columns { get; }
        iColumn[] ColumnArray { get; set; }
        iColumn[] ConstructColumns(int[] pWidths);
        iColumn[] ConstructColumns(int[] pWidths, RHAlignment[] pAligns);
        iRow NewRow();
        RBorders Borders { get; set; }
        bool HasRBorders(RBorders pBorders);
        RTextSize TextSize { get; set; }
        bool Quick { get; set; }
        void ImportRows(iTable pTable);
        void FinishingTouches();
    }

    public interface iLineSeparator : iElement { char Char { get; } }
    public interface iPageBreak : iElement { }
    public interface iDocField : iElement { }

    public interface iFile : iElement {
        FileInfo FileInfo { get; }
        bool ImportPageSetup { get; set; }
    }

    public interface iSectionBreak : iElement {
        iTable NewHeader { get; }
        iCell NewPgNo { get; set; }
    }

    public interface iReplacement : iElement {
        string[] Keys { get; }
        string[] Values { get; }
    }

    public interface iPage : iWidth {
        RPageLayout Layout { get; }
        int TblDefaultWidth { get; }
        int PageLength { get; set; }
        List<iElement> Elements { get; }
        iTable Header { get; set; }
        iCell PageNo { get; set; }
        iPara Title { get; }
        void SetTitle(string pTitle);
        iTable AddTable();
        iTable AddTable(int pWidth);
        iTable AddHeader();
        iPara AddPara(params string[] pLines);
        iText AddText(string pText);
        iText AddText(string pText, RTextStyle pStyle, RTextSize pSize, RHAlignment pAlign, int pWidth);
        iLineSeparator AddLineSeparator(char pChar);
        iPageBreak AddPageBreak();
        iSectionBreak AddSectionBreak();
        iFile AddFile(FileInfo pFile);
        iReplacement AddReplacements(string[] pKeys, string[] pValues);
    }

    /// <summary>The texts of a paragraph; Add(string) appends a text that takes the paragraph's format.</summary>
    public class TextCollection : List<iText> {
        internal RPara mOwner;
        internal TextCollection(RPara pOwner) { mOwner = pOwner; }
        public iText Add(string pText) { return mOwner.NewText(pText); }
    }

    /// <summary>A list of report elements, e.g. kept to be added to another page later.</summary>
    public class IElementCollection : List<iElement> {
        public IElementCollection(iPage pPage) { }
    }
}
