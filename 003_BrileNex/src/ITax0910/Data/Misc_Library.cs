/*
 * Holds one book row for the Misc_Library table of IT0910, keyed on Book_Cd together with
 * Published_Yr, so the same code can appear once for each year. The Migration attribute names the
 * ITax0809 Misc_Library class as its source. Each date is a DateTime column that starts at
 * UtilsDate.DateBad and is edited through a text wrapper that converts with UtilsDate. Those
 * wrappers are marked MigrationIgnore because they store nothing themselves. Stored_Place records
 * where a book is kept, and Issued_To with Issued_Dt record who has it and since when.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.forms;
using tattva2.sql;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Data
{
    [Serializable]
    [Table(typeof(IT0910), Name = "Misc_Library")]
    [Migration(typeof(BrileNex.ITax0809.Data.Misc_Library))]
    public class Misc_Library
    {
        /// <summary>
        /// Book_Cd is one half of the composite key, so a row is found by code plus year, and two
        /// rows with the same pair collide on the key.
        /// </summary>
        private string mBook_Cd = "";

        [Column(Key = true, NotNull = true)]
        [Data(12, NullValue = default(int))]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string  Book_Cd { get { return mBook_Cd; } set { mBook_Cd = value; } }
        
        /// <summary>
        /// Published_Yr defaults to 0; because it is part of the key, every row left at 0 shares
        /// that year and then differs only by Book_Cd.
        /// </summary>
        private int mPublished_Yr = default(int);

        [Column(Key = true, NotNull = true)]
        [Data(4, NullValue = default(int))]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int Published_Yr { get { return mPublished_Yr; } set { mPublished_Yr = value; } }
        private string mBook_Title = "";

        [Column(NotNull = false)]
        [Data(40, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Book_Title { get { return mBook_Title; } set { mBook_Title = value; } }
        private string mCategory = "";

        [Column(NotNull = false)]
        [Data(5, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Category { get { return mCategory; } set { mCategory = value; } }
        private string mAuthor = "";

        [Column(NotNull = false)]
        [Data(40, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Author { get { return mAuthor; } set { mAuthor = value; } }
        private string mPublished_By = "";

        [Column(NotNull = false)]
        [Data(30, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string  Published_By { get { return mPublished_By; } set { mPublished_By = value; } }
        private string mSubject = "";

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(20, NullValue = "")]
        public string Subject { get { return mSubject; } set { mSubject = value; } }

        /// <summary>
        /// Declared 15 wide with 2 decimals, for example 1250.75; 0 is both the default and the
        /// NullValue, so an unpriced book and a zero-cost one look the same.
        /// </summary>
        private double mCost = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, Decimals=2, NullValue = default(double))]
        public double Cost { get { return mCost; } set { mCost = value; } }
        /// <summary>
        /// Starts at DateBad, the value used for a purchase date that has not been entered.
        /// </summary>
        private DateTime mPurchase_Dt = UtilsDate.DateBad;

        [Column(NotNull = false)]
        [Data]
        public DateTime Purchase_Dt { get { return mPurchase_Dt; } set { mPurchase_Dt = value;} }

        /// <summary>
        /// The getter formats Purchase_Dt for the text box and the setter parses typed text back
        /// into it; it has no Column attribute and is marked MigrationIgnore.
        /// </summary>
        [MigrationIgnore]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Purchase_Dt_Str
        {
            get { return UtilsDate.DateToString(Purchase_Dt); }
            set { Purchase_Dt= UtilsDate.StringToDate(value); }
        }
        
        private string mStored_Place = "";

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, NullValue = "")]
        public string Stored_Place { get { return mStored_Place; } set { mStored_Place = value; } }
        
        /// <summary>
        /// Free text of up to 40 characters, with no Reference attribute tying it to a staff or
        /// customer table.
        /// </summary>
        private string mIssued_To = "";

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(40, NullValue = "")]
        public string Issued_To { get { return mIssued_To; } set { mIssued_To = value;} }
        /// <summary>
        /// Starts at DateBad like Purchase_Dt, and Issued_Dt_Str below reads and writes it through
        /// UtilsDate in the same way.
        /// </summary>
        private DateTime mIssued_Dt = UtilsDate.DateBad;

        [Column(NotNull = false)]
        [Data]
        public DateTime Issued_Dt { get { return mIssued_Dt; } set { mIssued_Dt = value;} }

        [MigrationIgnore]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Issued_Dt_Str
        {
            get { return UtilsDate.DateToString(Issued_Dt); }
            set { Issued_Dt = UtilsDate.StringToDate(value); }
        }
        /// <summary>
        /// Declared 210 wide, the same width as Remarks on Misc_Appntmnt.
        /// </summary>
        private string mRemarks = "";

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(210, NullValue = "")]
        public string Remarks { get { return mRemarks; } set { mRemarks = value;} }

    }
}
