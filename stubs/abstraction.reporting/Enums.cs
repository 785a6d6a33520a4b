// Stand-in for the enums of the outside library abstraction.reporting, written from the callers.
// The callers use many spellings for one setting; each spelling is an alias of the value it means.
// Values the code pins with casts: RHAlignment 0/1/2 = Left/Right/Centre, RBorders bits
// 1/2/4/8 = Left/Right/Top/Bottom (15 = box, 63 = box and every inside line).
using System;

namespace abstraction.reporting {

    /// <summary>Horizontal alignment; Default takes the column's alignment.</summary>
    public enum RHAlignment {
        Left = 0, LEFT = Left, left = Left, Lft = Left, Near = Left,
        Right = 1, RIGHT = Right, right = Right, Rgt = Right, Far = Right, RightJustify = Right, DecJustify = Right,
        Center = 2, Centre = Center, CENTER = Center, center = Center, Ctr = Center, CenterJustify = Center,
        Default = 3, None = Default, NA = Default
    }

    /// <summary>Border lines as bit flags.</summary>
    [Flags]
    public enum RBorders {
        None = 0,
        Left = 1, LEFT = Left, left = Left, LineL = Left, mL = Left,
        Right = 2, RIGHT = Right, right = Right, LineR = Right, mR = Right,
        Top = 4, TOP = Top, top = Top, LineT = Top, tlH = Top, totals = Top,
        Bottom = 8, BOTTOM = Bottom, bottom = Bottom, LineB = Bottom, tlF = Bottom, HeadingBottom = Bottom, Header = Bottom, title = Bottom,
        HorizontalInside = 16, TOP_INSIDE = HorizontalInside, Horizontal = HorizontalInside, ROW = HorizontalInside,
        VerticalInside = 32, INSIDE = VerticalInside, InnerRow = VerticalInside, MIDDLE = VerticalInside,
        TOP_BOLD = 64,
        LR = Left | Right, LeftAndRight = LR,
        TB = Top | Bottom, BT = TB, TopBottom = TB, HeadingTopBtm = TB, BrdrBthrtzl = TB,
        TLR = Top | Left | Right, outerNoBot = TLR, tlHLR = TLR,
        LBR = Left | Bottom | Right, tlFLR = LBR,
        BottomLeftUpDown = Left | Top | Bottom,
        TLBR = Left | Right | Top | Bottom, Box = TLBR, Outer = TLBR, Frame = TLBR, TopBottomLeftRight = TLBR,
        DataBoxDoubleLeft = TLBR, AutoType1 = TLBR, AutoType3 = TLBR,
        Vert = LR | VerticalInside, BrdrLftCnrlRgt = Vert,
        Horz = TB | HorizontalInside,
        Interior = HorizontalInside | VerticalInside,
        All = TLBR | Interior, Full = All, EBALL = All, BrdrTvrtHrtzlAll = All, TABULAR_SINGLE = All
    }

    /// <summary>Rule lines of a total cell: LOWER = a thin line above the figure, UPPER = a thick line below it.</summary>
    public enum RTotals {
        None = 0, NOTOTAL = None, NULL = None, Plain = None,
        TOTAL_LOWER1 = 1, Total = TOTAL_LOWER1, TOTAL = Total, Tot = Total, totals = Total, Total1 = Total, Sum = Total,
        Single = Total, single = Total, TotalSingle = Total, top = Total, Underline = Total, RowAbove = Total,
        SameColAbove = Total, AbvITotal = Total, AbvNTotal = Total, Horizontal = Total, Hrznt = Total, Today = Total,
        TotalingSum = Total, UpdateInTotal = Total, VALUE = Total, Item = Total, ItemCap = Total, AddOn = Total,
        TOTAL_LOWER2 = 2, SubTotal = TOTAL_LOWER2, SUB_TOTAL = SubTotal, Sub = SubTotal, STOTAL1 = SubTotal, STOTAL2 = SubTotal,
        Total2 = SubTotal, Total3 = SubTotal, Interim = SubTotal, Probable = SubTotal, Budget = SubTotal, TBdgt_L = SubTotal,
        TotBudget = SubTotal, Avg = SubTotal, Rows = SubTotal, Cols = SubTotal, CrossTot = SubTotal, GapTot = SubTotal,
        GapTotCrossTot = SubTotal, RowGross = SubTotal, PARENT = SubTotal, LIFTED = SubTotal, Other = SubTotal, RoundupToP2 = SubTotal,
        TOTAL_UPPER = 3, Bottom = TOTAL_UPPER, bottom = TOTAL_UPPER, BALANCE = TOTAL_UPPER, Vertical = TOTAL_UPPER,
        TOTAL_UPPER_LOWER = 4, Double = TOTAL_UPPER_LOWER, DoubleCell = Double, DoubleUnderline = Double, All = Double,
        TOTAL_LOWER_UPPER = 5, GRTOTAL = TOTAL_LOWER_UPPER, Grand = GRTOTAL, GrandTotal = GRTOTAL, Final = GRTOTAL, FinalTotal = GRTOTAL
    }

    /// <summary>Named text sizes; engines map them to real fonts.</summary>
    public enum RTextSize {
        RTS_NORMAL = 0, Normal = RTS_NORMAL, NORMAL = Normal, REGULAR = Normal, Basic = Normal, Medium = Normal, MEDIUM = Normal,
        Ten = Normal, Point9 = Normal,
        RTS_CONDENSED = 1, XSmall = RTS_CONDENSED, Tiny = RTS_CONDENSED, TinyFont = RTS_CONDENSED, Smallest = RTS_CONDENSED,
        CompactSize = RTS_CONDENSED, narrow = RTS_CONDENSED,
        RTS_SMALL_NORMAL = 2, Small = RTS_SMALL_NORMAL, SMALL = Small, SMALL8 = Small, Smaller = Small,
        RTS_ENLARGED = 3, Large = RTS_ENLARGED, T1 = RTS_ENLARGED, T2 = RTS_ENLARGED, T3 = RTS_ENLARGED
    }

    /// <summary>Indent kinds: LEFT indents every line, HANGING every line after the first.</summary>
    public enum RIndent {
        NONE = 0,
        LEFT = 1, Left = LEFT, Lft = LEFT, First = LEFT, FirstLine = LEFT, FirstIndent = LEFT, Tabs_1 = LEFT, Tabs_2 = LEFT,
        TWELVE = LEFT, EIGHT = LEFT, Extra = LEFT, SubIndent = LEFT, additionalLeft = LEFT, Half = LEFT, All = LEFT,
        HANGING = 2, Hanging = HANGING, hanging = HANGING,
        RIGHT = 3, Right = RIGHT, Rt = RIGHT
    }

    /// <summary>Text styles, combined as flags (HasRTextStyle).</summary>
    [Flags]
    public enum RTextStyle {
        NORMAL = 0, Normal = NORMAL, Regular = NORMAL, Monospaced = NORMAL,
        BOLD = 1, Bold = BOLD, bold = BOLD, B = BOLD, NormalBold = BOLD, T1 = BOLD,
        ITALIC = 2, Italic = ITALIC,
        UNDERLINE = 4, Underline = UNDERLINE,
        T4 = BOLD | UNDERLINE
    }

    /// <summary>Underline of a text: a line of the given character under it, or none.</summary>
    public enum RUnderlineStyle {
        Single = 0, SINGLE = Single, SingleLine = Single, Solid = Single, Continuous = Single, Lines = Single, LineOnly = Single,
        LineOml = Single, Normal = Single, AsFollows = Single, thin = Single, Dot = Single,
        None = 1, _NoUnderline = None
    }

    /// <summary>Page orientation.</summary>
    public enum RPageLayout { PORTRAIT = 0, Portrait = PORTRAIT, LANDSCAPE = 1, Landscape = LANDSCAPE }
}
