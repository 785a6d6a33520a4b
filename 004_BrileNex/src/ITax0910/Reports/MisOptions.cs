namespace BrileNex.ITax0910.Reports
{
    // Choices of the MIS report options. Each value also carries the name of the option button that
    // FrmRepOptsMis ties to it (rb<Option><Name>), and the names the report classes use.

    /// <summary>Which clients a register covers.</summary>
    public enum eMisAllPartic { eAllOffices = 0, All = 0, eFromGroup = 1, OnlyOne = 1, Partic = 1 }

    /// <summary>Order of a register.</summary>
    public enum eMisMainOrder
    {
        eClientCode = 0, Client = 0, FileNo = 0,
        eGroupCode = 1, Group = 1,
        eAoCode = 2, AOCode = 2, AoCode = 2,
        eWardNo = 3, Ward = 3,
        eStatus = 4, Status = 4,
        eReturnDate = 5, DateRF = 5,
        AckNo = 6
    }

    /// <summary>Which number a return register shows: PAN or GIR.</summary>
    public enum eMisRetDateField { eDateOfRet = 0, PAN = 0, Pan = 0, Return_Date = 1, Gir = 1 }

    /// <summary>Which returns a register lists.</summary>
    public enum eMisRetEntries
    {
        eAll = 0, All = 0,
        eRetFiled = 1, WithReturn = 1, Filed = 1,
        eRetNotFiled = 2, WithNoReturn = 2, Pending = 2,
        Income_Filer = 3
    }

    /// <summary>Which due date a return register covers.</summary>
    public enum eMisRetDate { eAll = 0, All = 0, e31Jul = 1, D31_7 = 1, e30Sep = 2, D30_09 = 2 }

    /// <summary>Which refunds the refund register lists: all entered, or only those still pending.</summary>
    public enum eMisRefundEntries { eRefundEntered = 0, All = 0, eRefundNotEntered = 1, Pending = 1 }

    /// <summary>Order of the file index and telephone list.</summary>
    public enum eMisFileNdxOrder { custCode = 0, FileNo = 0, custName = 1, FileName = 1, FileNm = 1, group = 2, GroupNo = 2, Group = 2 }

    /// <summary>Order of the time sheet: by file or by staff member.</summary>
    public enum eFileUsrOrder { FileWise = 0, eFileNumber = 0, FileNo = 0, UserWise = 1, Staff = 1 }

    /// <summary>Which birthdays the birthday list shows.</summary>
    public enum eMisBDayOptn { All = 0, ThisMonth = 1, Month = 1, FromFromTo = 2, Date = 2 }

    /// <summary>Columns of the four-column statement of income tables (description, -, rupees, balance).</summary>
    internal static class Cln
    {
        public const int Rupees = 2;
        public const int Balance = 3;
    }
}
