/*
 * Holds one stored row of table Anx_Cg_Mn, keyed by Cust_Id, Year_CN, Cg_Module and Cg_Ctr. The
 * row records quantity, sale and cost figures, dates and an improvement cost. Date and type
 * columns also have string forms that are marked CsvValue. Three arrays of Anx_Cg_Othr carry
 * expense and deduction rows alongside the row, with no column attributes of their own.
 * GetCommonExpZeroRow creates one "common expenses" main row for each module that has expense
 * rows, and GetRowsWithoutCommonExp keeps the module 4 rows other than such a row. Of the
 * iParameterObject members, only P_Items does anything; it aliases Cg_Name.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.csv;
using tattva2.sql;
using tattva2.forms;
using System.Collections.Generic;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Data
{
    [Serializable]
    [TableAttribute(typeof(IT0910), Name = "Anx_Cg_Mn")]
    [Migration(typeof(BrileNex.ITax0809.Data.Anx_Cg_Mn))]
    public class Anx_Cg_Mn : iParameterObject, iCustId
    {
        #region Default member variables and constructor
        /// <summary>
        /// Defaults: Year_CN, Cg_Module and Cg_Spd start at 1, and Lstd_Yn and Stt_Pd_Yn at 2. Both
        /// dates start at UtilsDate.DateBad rather than DateTime.MinValue.
        /// </summary>
        private long mCust_Id = -1;
        private int mYear_CN = Convert.ToInt32(1);
        private int mCg_Module = Convert.ToInt32(1);
        private int mCg_Ctr = Convert.ToInt32(0);
        private string mCg_Name = "";
        private int mCg_Spd = Convert.ToInt32(1);
        private int mLstd_Yn = Convert.ToInt32(2);
        private int mStt_Pd_Yn = Convert.ToInt32(2);
        private double mQty = 0;
        private double mSale_Rate = 0;
        private double mSale_Value = 0;
        private DateTime mSale_Date = UtilsDate.DateBad;
        private double mCost_Rate = 0;
        private double mCost_Value = 0;
        private DateTime mCost_Date = UtilsDate.DateBad;
        private int mCost_Year = Convert.ToInt32(0);
        private double mCg_Net = 0;
        private double mDiv_Strpd = 0;
        private double mCost_Imprvmnt = 0;

        /// <summary>
        /// The child arrays start empty rather than null, so a new row can be looped over without a
        /// null check.
        /// </summary>
        private Anx_Cg_Othr[] mIndivExpenses = new Anx_Cg_Othr[0];
        private Anx_Cg_Othr[] mDedctnLT = new Anx_Cg_Othr[0];
        private Anx_Cg_Othr[] mDedctnST = new Anx_Cg_Othr[0];

        public Anx_Cg_Mn()
        {
        }

        /// <summary>
        /// GetCommonExpZeroRow uses this constructor to set the four key columns, the name and
        /// Cg_Spd in one step; every other field keeps its default.
        /// </summary>
        protected Anx_Cg_Mn(long pCust_Id, int pYear_CN, int pCg_Module, int pCg_Ctr, string pCg_Name, int pCg_Spd)
        {
            this.mCust_Id = pCust_Id;
            this.mYear_CN = pYear_CN;
            this.mCg_Module = pCg_Module;
            this.mCg_Ctr = pCg_Ctr;
            this.mCg_Name = pCg_Name;
            this.mCg_Spd = pCg_Spd;
        }
        #endregion

        #region Default Accessor methods

        [ReferenceAttribute(typeof(Mst_Cly_Off), Update = RefUpdate.None, Delete = RefDelete.None)]
        [DataAttribute(20, NullValue = -1L)]
        [ColumnAttribute(Key = true, NotNull = true)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        [DataAttribute(1, NullValue = 0)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute(Key = true, NotNull = true)]
        public int Year_CN
        {
            get { return mYear_CN; }
            set { mYear_CN = value; }
        }

        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        [DataAttribute(1, NullValue = 0)]
        [ColumnAttribute(Key = true, NotNull = true)]
        public int Cg_Module
        {
            get { return mCg_Module; }
            set { mCg_Module = value; }
        }

        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        [DataAttribute(5, NullValue = 0)]
        [ColumnAttribute(Key = true, NotNull = true)]
        public int Cg_Ctr
        {
            get { return mCg_Ctr; }
            set { mCg_Ctr = value; }
        }

        [CsvValue]
        [ColumnAttribute(NotNull = true)]
        [DataAttribute(50, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Cg_Name
        {
            get { return mCg_Name; }
            set { mCg_Name = value; }
        }

        /// <summary>
        /// Cg_Spd is 1-based. SPD_Str reads iCgSpdTypes.sCgSpdTypes[Cg_Spd - 1], so the value must
        /// stay between 1 and that array's length, or the getter throws IndexOutOfRangeException.
        /// </summary>
        [DataAttribute(1, NullValue = 0)]
        [ColumnAttribute(NotNull = true)]
        [ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int Cg_Spd
        {
            get { return mCg_Spd; }
            set { mCg_Spd = value; }
        }

        [CsvValue]
        public string SPD_Str
        {
            get { return iCgSpdType.sCgSpdTypes[mCg_Spd - 1]; }
            set
            {
                // "D" maps to 3 and "P" to 2. Any other text, including "S", lower-case letters or
                // null, maps to 1, because a null switch value falls to default. Reading back
                // gives the same letter only if sCgSpdTypes holds the codes in the order that
                // matches these numbers.
                switch (value)
                {
                    case "D":
                        mCg_Spd = 3;
                        break;
                    case "P":
                        mCg_Spd = 2;
                        break;
                    case "S":
                    default:
                        mCg_Spd = 1;
                        break;
                }
            }
        }

        [ColumnAttribute(NotNull = false)]
        [DataAttribute(1, NullValue = 0)]
        [ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int Lstd_Yn
        {
            get { return mLstd_Yn; }
            set { mLstd_Yn = value; }
        }

        [ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
        [DataAttribute(1, NullValue = 0)]
        [ColumnAttribute(NotNull = false)]
        public int Stt_Pd_Yn
        {
            get { return mStt_Pd_Yn; }
            set { mStt_Pd_Yn = value; }
        }

        [CsvValue(7)]
        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Qty
        {
            get { return mQty; }
            set { mQty = value; }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Sale_Rate
        {
            get { return mSale_Rate; }
            set { mSale_Rate = value; }
        }

        [CsvValue]
        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Sale_Value
        {
            get { return mSale_Value; }
            set { mSale_Value = value; }
        }

        [ColumnAttribute(NotNull = false)]
        [DataAttribute]
        public DateTime Sale_Date
        {
            get { return mSale_Date; }
            set { mSale_Date = value; }
        }

        /// <summary>
        /// A text view of Sale_Date made through UtilsDate, so setting it replaces Sale_Date and
        /// the two always agree.
        /// </summary>
        [MigrationIgnore]
        [CsvValue]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Sale_Date_Str
        {
            get { return UtilsDate.DateToString(Sale_Date); }
            set { Sale_Date = UtilsDate.StringToDate(value); }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Cost_Rate
        {
            get { return mCost_Rate; }
            set { mCost_Rate = value; }
        }

        [CsvValue]
        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Cost_Value
        {
            get { return mCost_Value; }
            set { mCost_Value = value; }
        }

        [ColumnAttribute(NotNull = false)]
        [DataAttribute]
        public DateTime Cost_Date
        {
            get { return mCost_Date; }
            set { mCost_Date = value; }
        }

        /// <summary>
        /// Mirrors Sale_Date_Str for Cost_Date; writing it overwrites the stored DateTime.
        /// </summary>
        [MigrationIgnore]
        [CsvValue]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Cost_Date_Str
        {
            get { return UtilsDate.DateToString(Cost_Date); }
            set { Cost_Date = UtilsDate.StringToDate(value); }
        }

        [CsvValue]
        [DataAttribute(4, NullValue = 0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public int Cost_Year
        {
            get { return mCost_Year; }
            set { mCost_Year = value; }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Cg_Net
        {
            get { return mCg_Net; }
            set { mCg_Net = value; }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Div_Strpd
        {
            get { return mDiv_Strpd; }
            set { mDiv_Strpd = value; }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Cost_Imprvmnt
        {
            get { return mCost_Imprvmnt; }
            set { mCost_Imprvmnt = value; }
        }

        /// <summary>
        /// These three arrays have no column attributes, and their setters accept null, which would
        /// undo the empty-array default.
        /// </summary>
        public Anx_Cg_Othr[] IndividualExpenses
        {
            get { return mIndivExpenses; }
            set { mIndivExpenses = value; }
        }
        public Anx_Cg_Othr[] Deduction_LT
        {
            get { return mDedctnLT; }
            set { mDedctnLT = value; }
        }

        public Anx_Cg_Othr[] Deduction_ST
        {
            get { return mDedctnST; }
            set { mDedctnST = value; }
        }
        #endregion Default Accessor methods

        /// <summary>
        /// The amount, counter, sections and code members of iParameterObject are fixed at zero or
        /// empty, and writes to them are dropped.
        /// </summary>
        public double P_Amount
        {
            get { return 0; }
            set { /*no op*/ }
        }

        public int P_Ctr
        {
            get { return 0; }
            set { /*no op*/ }
        }

        public string P_Sections
        {
            get { return String.Empty; }
            set { /*no op*/ }
        }

        public string P_Fix_Cd
        {
            get { return String.Empty; }
            set { /*no op*/ }
        }

        /// <summary>
        /// The only live iParameterObject member, forwarding to Cg_Name.
        /// </summary>
        public string P_Items
        {
            get { return Cg_Name; }
            set { Cg_Name = value; }
        }

        /// <summary>
        /// Looks only at each expense row's Cg_Module and returns at most four new main rows, in
        /// the fixed order of modules 1, 2, 3 and 4. Null or empty input returns an empty array,
        /// and module values outside 1 to 4 are ignored. Example: expenses with modules 4 (counter
        /// 3), 1 and 4 (counter 7) give a module 1 row with counter 0 named "common expenses". They
        /// also give a module 4 row with counter 8 named "Si:Common expenses".
        /// </summary>
        public static Anx_Cg_Mn[] GetCommonExpZeroRow(Anx_Cg_Othr[] pExps, long pCustId, int pYear_CN)
        {
            List<Anx_Cg_Mn> lSeedRows = new List<Anx_Cg_Mn>();
            if (pExps != null && pExps.Length > 0)
            {
                bool lHasSRow = false;
                bool lHasSTotal = false;
                bool lHasLTotal = false;
                bool lHasExSi = false;
                // Starts at 1, so the module 4 row's counter is never below 2, even when every
                // module 4 expense has counter 0.
                int lExSiCg_Ctr = 1;
                foreach (Anx_Cg_Othr lExp in pExps)
                {
                    switch (lExp.Cg_Module)
                    {
                        case 2:
                            lHasLTotal = true;
                            break;
                        case 1:
                            lHasSTotal = true;
                            break;
                        case 3:
                            lHasSRow = true;
                            break;
                        case 4:
                            lHasExSi = true;
                            // Tracks the largest counter among module 4 expenses only; counters in
                            // other modules do not affect it.
                            lExSiCg_Ctr = Math.Max(lExSiCg_Ctr, lExp.Cg_Ctr);
                            break;
                    }
                }
                if (lHasSTotal)
                {
                    // Modules 1 to 3 always get counter 0, so calling this twice for the same
                    // customer and year yields the same keys again.
                    lSeedRows.Add(new Anx_Cg_Mn(pCustId, pYear_CN, 1, 0, "common expenses", 1));
                }
                if (lHasLTotal)
                {
                    lSeedRows.Add(new Anx_Cg_Mn(pCustId, pYear_CN, 2, 0, "common expenses", 1));
                }
                if (lHasSRow)
                {
                    lSeedRows.Add(new Anx_Cg_Mn(pCustId, pYear_CN, 3, 0, "common expenses", 1));
                }
                if (lHasExSi)
                {
                    // One above the largest module 4 expense counter, so the key differs from
                    // every main row those expenses point to.
                    lSeedRows.Add(new Anx_Cg_Mn(pCustId, pYear_CN, 4, lExSiCg_Ctr + 1, "Si:Common expenses", 1));
                }
            }
            return lSeedRows.ToArray();
        }

        /// <summary>
        /// Keeps only module 4 rows and drops the one whose name is exactly "Si:Common expenses".
        /// The comparison is ordinal and case-sensitive, and rows from modules 1 to 3 are dropped
        /// whatever their name. Example: (4,"A"), (4,"Si:Common expenses"), (1,"B") gives just
        /// (4,"A"); null input gives an empty array.
        /// </summary>
        public static Anx_Cg_Mn[] GetRowsWithoutCommonExp(Anx_Cg_Mn[] pRows)
        {
            List<Anx_Cg_Mn> lRows = new List<Anx_Cg_Mn>();
            if (pRows != null && pRows.Length > 0)
            {
                foreach (Anx_Cg_Mn lRow in pRows)
                {
                    if (lRow.Cg_Module == 4 && lRow.Cg_Name != "Si:Common expenses")
                    {
                        lRows.Add(lRow);
                    }
                }
            }
            return lRows.ToArray();
        }
    }
}
