/*
 * Maps rows of the Anx_Ifos_Mn table, each an entry under one customer and one P_Fix_Cd code,
 * numbered by Os_Ctr. IfosCollection gathers these rows for filtering, ordering and totals.
 * Anx_Ifos_Mn is a plain field holder whose attributes give the column, CSV, text box and per-grid
 * display settings, with grids dt2, dt3, dt4 and dtNsc each picking their own columns. Some
 * properties only rename others so the dtNsc grid can show stored values under other headers, and
 * the P_ members expose Os_Amt, Os_Ctr and Os_Desc under general names. The collection's totals
 * read these fields directly, so changing which field holds an amount changes the totals too.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

using tattva2.forms;
using tattva2;
using tattva2.sql;
using tattva2.csv;

namespace BrileNex.ITax0910.Data
{
    [Serializable]
    [CsvAttribute]
    [TableAttribute(typeof(IT0910), Name = "Anx_Ifos_Mn")]
    [Migration(typeof(BrileNex.ITax0809.Data.Anx_Ifos_Mn))]
    public class Anx_Ifos_Mn : iParameterObject, ICloneable, iCustId
    {
        /// <summary>
        /// CsvIfos is the Set value on every CsvValueAttribute in this class. Cust_Id, P_Fix_Cd,
        /// Os_Ctr, P_Sections, UTN, Os_Date, Pymnt_Date and Amt_Pd_Rcvd carry no such attribute,
        /// and Pymnt_Date appears in that set only through Pymnt_Date_Str.
        /// </summary>
        public const string CsvIfos = "CSV-IFOS";

        /// <summary>
        /// Start values equal each property's NullValue, except the two dates, which start at
        /// UtilsDate.DateBad.
        /// </summary>
        private long mCust_Id = -1;
        private string mP_Fix_Cd = "";
        private int mOs_Ctr = 0;
        private string mP_Sections = "";
        private string mOs_Desc = "";
        private double mOs_Amt = 0;
        private double mOs_Qty = 0;
        private double mOs_Tds = 0;
        private DateTime mOs_Date = UtilsDate.DateBad;
        private string mDedctr_Name = "";
        private string mDedctr_Addrs = "";
        private string mDedctr_City = "";
        private int mDedctr_State = 0;
        private string mDedctr_Pin = "";
        private string mTds_Acc_No = "";
        private DateTime mPymnt_Date = UtilsDate.DateBad;
        private double mAmt_Pd_Rcvd = 0;
        private double mSurc_Amt = 0;
        private double mECss_Amt = 0;
        private double mAmt_Allwd_Cr = 0;

        public Anx_Ifos_Mn()
        {
        }

        #region Parameters

        /// <summary>
        /// Cust_Id, P_Fix_Cd and Os_Ctr are the three key columns; both references here set Delete
        /// to Cascade, while Anx_D6a_Mn sets it to Ignore.
        /// </summary>
        [DataAttribute(Size = 20, NullValue = (long)-1)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute(Key = true)]
        [CsvIgnoreAttribute]
        [ReferenceAttribute(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id
        {
            get
            { return mCust_Id; }
            set
            { mCust_Id = value; }
        }

        /// <summary>
        /// P_Fix_Cd references the Parameter type, and IfosCollection's indexer filters on it by
        /// exact match.
        /// </summary>
        [DataAttribute(Size = 20, NullValue = "")]
        [ColumnAttribute(Key = true, NotNull = true)]
        [ReferenceAttribute(typeof(Parameter), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        public string P_Fix_Cd
        {
            get
            { return mP_Fix_Cd; }
            set
            { mP_Fix_Cd = value; }
        }

        /// <summary>
        /// Os_Ctr numbers the entries within one customer and code; SortByCounter orders by it, and
        /// P_Ctr reads and writes it.
        /// </summary>
        [DataAttribute(Size = 4, NullValue = 0)]
        [ColumnAttribute(Key = true, NotNull = true)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        public int Os_Ctr
        {
            get
            { return mOs_Ctr; }
            set
            { mOs_Ctr = value; }
        }

        [DataAttribute(Size = 10, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string P_Sections
        {
            get
            { return mP_Sections; }
            set
            { mP_Sections = value; }
        }

        [DataAttribute(Size = 50, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [NpcColAttribute("dtNsc", Header = "Certificate #", Width = 155)]
        [NpcColAttribute("dt4", Header = "D e s c r i p t i o n", Width = 290, ShowParticList = true)]
        [NpcColAttribute("dt3", Header = "D e s c r i p t i o n", Width = 260, ShowParticList = true)]
        [NpcColAttribute("dt2", Header = "D e s c r i p t i o n", Width = 370, ShowParticList = true)]
        public string Os_Desc
        {
            get
            { return mOs_Desc; }
            set
            { mOs_Desc = value; }
        }

        private string mUTN = "";

        /// <summary>Unique transaction number of the TDS certificate.</summary>
        [DataAttribute(Size = 20, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        public string UTN
        {
            get { return mUTN; }
            set { mUTN = value; }
        }

        [DataAttribute(Size = 15, Decimals = 2, NullValue = 0.0D)]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [NpcColAttribute("dt4", Header = "A m o u n t", Width = 110, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        [NpcColAttribute("dt3", Header = "A m o u n t", Width = 105, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        [NpcColAttribute("dt2", Header = "A m o u n t", Width = 110, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        public double Os_Amt
        {
            get
            { return mOs_Amt; }
            set
            { mOs_Amt = value; }
        }

        /// <summary>
        /// Os_Nsc_Amt has no field: it reads and writes Os_Qty, so in the dtNsc grid the Amount
        /// column shows the stored quantity, not Os_Amt.
        /// </summary>
        [NpcColAttribute("dtNsc", Header = "A m o u n t", Width = 100, Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight)]
        public double Os_Nsc_Amt
        { get { return Os_Qty; } set { Os_Qty = value; } }

        [DataAttribute(Size = 15, Decimals = 2, NullValue = 0.0D)]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [NpcColAttribute("dt4", Header = "Quantity", Width = 70, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        public double Os_Qty
        {
            get
            { return mOs_Qty; }
            set
            { mOs_Qty = value; }
        }

        /// <summary>
        /// Os_Nsc_Int reads and writes Os_Amt, so the dtNsc Interest column and the other grids'
        /// Amount columns show one value, the one that TotNscIntAccrd and TotalAmount add up.
        /// </summary>
        [NpcColAttribute("dtNsc", Header = "Interest", Width = 80, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        public double Os_Nsc_Int
        { get { return Os_Amt; } set { Os_Amt = value; } }

        [DataAttribute(Size = 15, Decimals = 2, NullValue = 0.0D)]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [NpcColAttribute("dt4", Header = "T.D.S.", Width = 80, Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight)]
        [NpcColAttribute("dt3", Header = "T.D.S.", Width = 80, Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight)]
        public double Os_Tds
        {
            get
            { return mOs_Tds; }
            set
            { mOs_Tds = value; }
        }

        /// <summary>
        /// Os_Date has no grid column of its own; grids see it through Os_Date_Str, and
        /// TotNscIntAccrd compares it against its cutoff.
        /// </summary>
        [DataAttribute]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public DateTime Os_Date
        {
            get
            { return mOs_Date; }
            set
            { mOs_Date = value; }
        }

        /// <summary>
        /// Text view of Os_Date: reading formats through UtilsDate.DateToString, and writing parses
        /// through UtilsDate.StringToDate into Os_Date.
        /// </summary>
        [MigrationIgnore]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [NpcColAttribute("dtNsc", Header = "Purchase-Date", Width = 110, Format = "dd/MM/yyyy")]
        public string Os_Date_Str
        {
            get { return UtilsDate.DateToString(Os_Date); }
            set { Os_Date = UtilsDate.StringToDate(value); }
        }

        [DataAttribute(Size = 50, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [NpcColAttribute("dt4", Header = "Deductor's Name", Width = 155)]
        [NpcColAttribute("dt3", Header = "Deductor's Name", Width = 155)]
        public string Dedctr_Name
        {
            get
            { return mDedctr_Name; }
            set
            { mDedctr_Name = value; }
        }

        [DataAttribute(Size = 140, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [NpcColAttribute("dt4", Header = "Deductor's Address", Width = 155)]
        [NpcColAttribute("dt3", Header = "Deductor's Address", Width = 155)]
        public string Dedctr_Addrs
        {
            get
            { return mDedctr_Addrs; }
            set
            { mDedctr_Addrs = value; }
        }

        [DataAttribute(Size = 25, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [NpcColAttribute("dt4", Header = "City", Width = 100)]
        [NpcColAttribute("dt3", Header = "City", Width = 100)]
        public string Dedctr_City
        {
            get
            { return mDedctr_City; }
            set
            { mDedctr_City = value; }
        }

        /// <summary>
        /// Dedctr_State is stored as a number; the dt4 grid shows it in a combo box column, and the
        /// dt3 grid has no column for it.
        /// </summary>
        [DataAttribute(Size = 3, NullValue = 0)]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [NpcColAttribute("dt4", Header = "State", Width = 100, ColumnType = typeof(DataGridViewComboBoxColumn))]
        public int Dedctr_State
        {
            get
            { return mDedctr_State; }
            set
            { mDedctr_State = value; }
        }

        [DataAttribute(Size = 6, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [NpcColAttribute("dt4", Header = "Pin", Width = 100)]
        [NpcColAttribute("dt3", Header = "Pin", Width = 100)]
        public string Dedctr_Pin
        {
            get
            { return mDedctr_Pin; }
            set
            { mDedctr_Pin = value; }
        }

        [DataAttribute(Size = 10, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [NpcColAttribute("dt4", Header = "Tds A/c #", Width = 110)]
        [NpcColAttribute("dt3", Header = "Tds A/c #", Width = 110)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Tds_Acc_No
        {
            get
            { return mTds_Acc_No; }
            set
            { mTds_Acc_No = value; }
        }

        [DataAttribute]
        [ColumnAttribute(NotNull = false)]
        public DateTime Pymnt_Date
        {
            get
            { return mPymnt_Date; }
            set
            { mPymnt_Date = value; }
        }

        /// <summary>
        /// Text view of Pymnt_Date; unlike the stored date it carries the CsvIfos attribute, so
        /// within that set the payment date is represented only by this string.
        /// </summary>
        [MigrationIgnore]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [NpcColAttribute("dt4", Header = "Date of Pymnt/Cr", Width = 100)]
        [NpcColAttribute("dt3", Header = "Date of Pymnt/Cr", Width = 100)]
        public string Pymnt_Date_Str
        {
            get { return UtilsDate.DateToString(Pymnt_Date); }
            set { Pymnt_Date = UtilsDate.StringToDate(value); }
        }

        [DataAttribute(Size = 15, Decimals = 2, NullValue = 0.0D)]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Amt_Pd_Rcvd
        {
            get
            { return mAmt_Pd_Rcvd; }
            set
            { mAmt_Pd_Rcvd = value; }
        }

        [DataAttribute(Size = 15, Decimals = 2, NullValue = 0.0D)]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [NpcColAttribute("dt4", Header = "Surcharge", Width = 90, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        [NpcColAttribute("dt3", Header = "Surcharge", Width = 90, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        public double Surc_Amt
        {
            get
            { return mSurc_Amt; }
            set
            { mSurc_Amt = value; }
        }

        [DataAttribute(Size = 15, Decimals = 2, NullValue = 0.0D)]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile="csHelp0809.chm")]
        [NpcColAttribute("dt4", Header = "E.Cess", Width = 90, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        [NpcColAttribute("dt3", Header = "E.Cess", Width = 90, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        public double ECss_Amt
        {
            get
            { return mECss_Amt; }
            set
            { mECss_Amt = value; }
        }

        [DataAttribute(Size = 15, Decimals = 2, NullValue = 0.0D)]
        [ColumnAttribute(NotNull = false)]
        [CsvValueAttribute(Set = CsvIfos)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile="csHelp0809.chm")]
        [NpcColAttribute("dt4", Header = "Cr.Allowed", Width = 100, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        [NpcColAttribute("dt3", Header = "Cr.Allowed", Width = 100, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        public double Amt_Allwd_Cr
        {
            get
            { return mAmt_Allwd_Cr; }
            set
            { mAmt_Allwd_Cr = value; }
        }

        /// <summary>
        /// Tot_TdsTcs has no field and is computed on each read: Os_Tds 1000, Surc_Amt 100 and
        /// ECss_Amt 30 give 1130.
        /// </summary>
        public double Tot_TdsTcs
        { get { return Os_Tds + Surc_Amt + ECss_Amt; } }

        #endregion

        #region IParameter

        /// <summary>
        /// These three carry no storage; they pass reads and writes to Os_Amt, Os_Ctr and Os_Desc,
        /// so P_Amount and Os_Nsc_Int are the same value as well.
        /// </summary>
        public double P_Amount { get { return Os_Amt; } set { Os_Amt = value; } }

        public int P_Ctr { get { return Os_Ctr; } set { Os_Ctr = value; } }

        public string P_Items { get { return Os_Desc; } set { Os_Desc = value; } }

        #endregion

        /// <summary>
        /// MemberwiseClone copies every field, and since all fields are numbers, dates or strings,
        /// the copy can be edited without changing the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class IfosCollection : List<Anx_Ifos_Mn>
    {
        public IfosCollection() : base()
        {
        }

        public IfosCollection(IEnumerable<Anx_Ifos_Mn> pItems) : base(pItems)
        {
        }

        /// <summary>
        /// Returns a new list of the items whose P_Fix_Cd equals pFixCd exactly, in list order;
        /// unlike D6aCollection there is no prefix form. No match gives an empty list, and a null
        /// pFixCd throws once an item is tested. Items are shared, not copied, so edits made
        /// through the result change the same objects.
        /// </summary>
        public IfosCollection this[string pFixCd]
        {
            get
            {
                IfosCollection lItems = new IfosCollection();
                foreach (Anx_Ifos_Mn lAnxM in this)
                {
                    if (pFixCd.Equals(lAnxM.P_Fix_Cd))
                    {
                        lItems.Add(lAnxM);
                    }
                }
                return lItems;
            }
        }

        /// <summary>
        /// Sorts in place by Os_Ctr, smallest first; List.Sort is not stable, so rows with equal
        /// counters may swap places.
        /// </summary>
        public void SortByCounter()
        {
            Sort(CompareCounter);
        }

        /// <summary>
        /// Returns the difference of the counters: a negative result puts lFirst first and zero
        /// leaves the pair unordered, so counters 3 and 7 give -4 and 3 comes before 7.
        /// </summary>
        int CompareCounter(Anx_Ifos_Mn lFirst, Anx_Ifos_Mn lSecond)
        {
            return lFirst.Os_Ctr - lSecond.Os_Ctr;
        }

        /// <summary>
        /// Sums Os_Amt over every item; an empty collection gives 0.
        /// </summary>
        public double TotalAmount
        {
            get
            {
                double lRet = 0.0D;
                foreach (Anx_Ifos_Mn lIf in this)
                {
                    lRet += lIf.Os_Amt;
                }
                return lRet;
            }
        }

        /// <summary>
        /// Each item adds its Amt_Allwd_Cr when that is above zero and otherwise its Tot_TdsTcs, so
        /// a credit of 0 or less falls back to the computed sum. An item with Amt_Allwd_Cr 500 and
        /// another with 0 and Tot_TdsTcs 1130 give 500 + 1130 = 1630.
        /// </summary>
        public double TotalTds
        {
            get
            {
                double lRet = 0.0D;
                foreach (Anx_Ifos_Mn lIf in this)
                {
                    lRet += (lIf.Amt_Allwd_Cr > 0 ? lIf.Amt_Allwd_Cr : lIf.Tot_TdsTcs);
                }
                return lRet;
            }
        }

        /// <summary>
        /// Adds Os_Amt only for items whose Os_Date is strictly after a fixed cutoff; items dated
        /// on or before the cutoff add nothing, and an empty collection gives 0.
        /// </summary>
        public double TotNscIntAccrd
        {
            get
            {
                DateTime lDt = new DateTime(2002, 3, 31);
                double lRet = 0.0D;
                foreach (Anx_Ifos_Mn lIf in this)
                {
                    if (lIf.Os_Date > lDt)
                        lRet += lIf.Os_Amt;
                }
                return lRet;
            }
        }
    }
}
