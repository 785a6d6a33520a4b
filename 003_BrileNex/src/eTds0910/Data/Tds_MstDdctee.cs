/*
 * Holds one deductee row of the Tds_MstDdctee table: name, address and contact details, PAN and
 * TAN, reduced-rate percentages with their date range, status codes and employee details. Each
 * property wraps a private field and carries attributes giving a size, a null value, column rules
 * and a text box or combo box. The name, address block, PAN fields, type, status and employee
 * number also carry column positions in two CSV sets named by CsvDdctee and CsvEmplyee. Each
 * stored DateTime has a string twin that converts through UtilsDate for text entry. Two static
 * GetDedctee overloads find a row in an array by id or by PAN, and Lvi turns a row into a list
 * view line.
 */
using System;
using tattva2;
using tattva2.forms;
using tattva2.sql;
using tattva2.csv;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;


namespace BrileNex.eTds0910.Data
{
    /// <summary>
    /// Each deductee belongs to a deductor through Cust_Id, which references Tds_MstDdctr and is
    /// marked Key along with Ddee_Id.
    /// </summary>
    [Serializable]
    [TableAttribute(typeof(IT0910), Name = "Tds_MstDdctee")]
    public class Tds_MstDdctee : iCustId
    {
        /// <summary>
        /// -1 is the NullValue declared on Ddee_Id, so a freshly built object reads as having no
        /// id; mCust_Id starts at -1 the same way.
        /// </summary>
        private long mDdee_Id = -1;
        private long mCust_Id = -1;
        private string mDdee_Cd = "";
        private string mDe_Name = "";
        /// <summary>
        /// Starts at 1 although Ddee_Of declares NullValue 0, so a new object and a null column do
        /// not give the same code.
        /// </summary>
        private int mDdee_Of = 1;   //(0-na,1-ind/pro,2-frm,3-comp,4-trust,5-indivi.HUF,6-techingIns)
        private string mDe_Addrs1 = "";
        private string mDe_Addrs2 = "";
        private string mDe_Addrs3 = "";
        private string mDe_Addrs4 = "";
        private string mDe_City = "";
        private int mDe_State = 0;
        private string mDe_Pin = "";
        /// <summary>
        /// Starts at 2; the property stores it with size 2 and reads it from the first CSV column
        /// of the deductee set.
        /// </summary>
        private int mDe_Type = 2; //(0-resident,1-company NR,2-resident,3-non Govt,4-Lic LIC Corpn,5-Bank)
        private string mDe_StdCd = "";
        private string mDe_Tel1 = "";
        private string mDe_Tel2 = "";
        private string mDe_Fax = "";
        private string mDe_Mob = "";
        private string mDe_Email1 = "";
        private string mDe_Email2 = "";
        private string mDe_PAN = "";
        private string mDe_PAN_Ref = "";
        private string mDe_TAN = "";
        /// <summary>
        /// The five reduced-rate percentages are stored as entered, four decimals each; nothing in
        /// this class computes Redusd_PcTotTds from the other four.
        /// </summary>
        private double mRedusd_PcTds = 0;
        private double mRedusd_PcSurchg = 0;
        private double mRedusd_PcEcess1 = 0;
        private double mRedusd_PcEcess2 = 0;
        private double mRedusd_PcTotTds = 0;
        /// <summary>
        /// UtilsDate.DateBad stands for no date in all four DateTime fields, and a new object holds
        /// it until a date is set.
        /// </summary>
        private DateTime mRedusd_Dt_From = UtilsDate.DateBad;
        private DateTime mRedusd_Dt_To = UtilsDate.DateBad;
        private int mLowr_Dedn_Reason = 0;  //(0-na,1-loss,2-strgcPrjt,3-govtObligtn,4-PSU bonds,5-others)
        /// <summary>
        /// Starts at 5, the Open code in the comment; the property is CSV column 1 of the deductee
        /// set only.
        /// </summary>
        private int mDe_Status = 5; //(0-na 1-liquidated 2-wound up 3-Pvt company 4-amalgamate etc 5-Open 6-individual 7-HUF 8-AOP 9-Trust 10-firm 11-govt 12-local authority)
        /// <summary>
        /// Held as a double while its property declares Decimals = 0 and size 9; it is read from
        /// CSV column 4 of the employee set only.
        /// </summary>
        private double mEmplyee_RefNo = 0;
        private string mDe_Dsgntn = "";
        /// <summary>
        /// Starts at 1, the yes code, while the property's NullValue is 0, the no code.
        /// </summary>
        private int mIgnr_ThrshLimit = 1;  //0-no 1-yes
        private double mSurchg_Compul = 0;
        private DateTime mJoin_Dt_From = UtilsDate.DateBad;
        private DateTime mJoin_Dt_To = UtilsDate.DateBad;


        #region ICsvRow Members

        /// <summary>
        /// Set name used by the CsvValueAttribute marks below; each marked property gives one
        /// column position per set. The deductee set reads column 0 as De_Type, 1 De_Status, 2
        /// De_PAN_Ref, 3 De_PAN, 4 De_Name, 5 to 8 the four address lines, 9 De_City, 10 De_State
        /// and 11 De_Pin, so every position from 0 to 11 has exactly one property.
        /// </summary>
        public const string CsvDdctee = "CSV-Ddctee";
        /// <summary>
        /// The employee set uses the same twelve positions in another order: 0 De_PAN, 1
        /// De_PAN_Ref, 2 De_Type, 3 De_Name, 4 Emplyee_RefNo, and 5 to 11 as in the deductee set.
        /// Moving a position in one set leaves the other untouched.
        /// </summary>
        public const string CsvEmplyee = "CSV-Emplyee";

        #endregion

        #region Properties

        /// <summary>
        /// Marked as key and auto-increment with -1 as its null value. Like every text box and
        /// combo box attribute in this class, its attribute passes DataSourceUpdateMode.Never.
        /// </summary>
        [DataAttribute(20, NullValue = -1L)]
        [ColumnAttribute(Key = true, NotNull = true, AutoIncrement = true)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public long Ddee_Id
        {
            get { return mDdee_Id; }
            set { mDdee_Id = value; }
        }

        /// <summary>
        /// References Tds_MstDdctr with updates restricted and deletes cascading, and shares the
        /// Key mark with Ddee_Id. GetDedctee ignores it, so callers decide which deductor's rows
        /// the searched array holds.
        /// </summary>
        [DataAttribute(20, NullValue = -1L)]
        [ReferenceAttribute(typeof(Tds_MstDdctr), Update = RefUpdate.Restrict, Delete = RefDelete.Cascade)]
        [ColumnAttribute(Key = true)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        /// <summary>
        /// The only property whose text box passes HandleChangedEvent = false.
        /// </summary>
        [DataAttribute(10, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HandleChangedEvent=false, HelpFile = "csHelp0910.chm")]
        public string Ddee_Cd
        {
            get { return mDdee_Cd; }
            set { mDdee_Cd = value; }
        }

        [DataAttribute(75, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(3, Set = CsvEmplyee)]
        [CsvValueAttribute(4, Set = CsvDdctee)]
        public string De_Name
        {
            get { return mDe_Name; }
            set { mDe_Name = value; }
        }

        [DataAttribute(2, NullValue = 0)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [ColumnAttribute(NotNull = false)]
        public int Ddee_Of
        {
            get { return mDdee_Of; }
            set { mDdee_Of = value; }
        }

        [DataAttribute(40, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(5, Set = CsvEmplyee)]
        [CsvValueAttribute(5, Set = CsvDdctee)]
        public string De_Addrs1
        {
            get { return mDe_Addrs1; }
            set { mDe_Addrs1 = value; }
        }

        [DataAttribute(40, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(6, Set = CsvEmplyee)]
        [CsvValueAttribute(6, Set = CsvDdctee)]
        public string De_Addrs2
        {
            get { return mDe_Addrs2; }
            set { mDe_Addrs2 = value; }
        }

        [DataAttribute(40, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(7, Set = CsvEmplyee)]
        [CsvValueAttribute(7, Set = CsvDdctee)]
        public string De_Addrs3
        {
            get { return mDe_Addrs3; }
            set { mDe_Addrs3 = value; }
        }

        [DataAttribute(40, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(8, Set = CsvEmplyee)]
        [CsvValueAttribute(8, Set = CsvDdctee)]
        public string De_Addrs4
        {
            get { return mDe_Addrs4; }
            set { mDe_Addrs4 = value; }
        }

        [DataAttribute(25, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(9, Set = CsvEmplyee)]
        [CsvValueAttribute(9, Set = CsvDdctee)]
        public string De_City
        {
            get { return mDe_City; }
            set { mDe_City = value; }
        }

        /// <summary>
        /// A numeric code chosen in a combo box rather than text, stored with size 3, and CSV
        /// column 10 in both sets.
        /// </summary>
        [DataAttribute(3, NullValue = 0)]
        [ColumnAttribute(NotNull = false)]
        [ComboBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(10, Set = CsvEmplyee)]
        [CsvValueAttribute(10, Set = CsvDdctee)]
        public int De_State
        {
            get { return mDe_State; }
            set { mDe_State = value; }
        }

        [DataAttribute(6, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(11, Set = CsvEmplyee)]
        [CsvValueAttribute(11, Set = CsvDdctee)]
        public string De_Pin
        {
            get { return mDe_Pin; }
            set { mDe_Pin = value; }
        }

        /// <summary>
        /// Besides Ddee_Id, the only column here marked NotNull = true; its NullValue 0 differs
        /// from the field's starting value 2.
        /// </summary>
        [DataAttribute(2, NullValue = 0)]
        [ColumnAttribute(NotNull = true)]
        [ComboBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(2, Set = CsvEmplyee)]
        [CsvValueAttribute(0, Set = CsvDdctee)]
        public int De_Type
        {
            get { return mDe_Type; }
            set { mDe_Type = value; }
        }
        
        [DataAttribute(9, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string De_StdCd
        {
            get { return mDe_StdCd; }
            set { mDe_StdCd = value; }
        }

        [DataAttribute(15, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string De_Tel1
        {
            get { return mDe_Tel1; }
            set { mDe_Tel1 = value; }
        }

        [DataAttribute(15, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string De_Tel2
        {
            get { return mDe_Tel2; }
            set { mDe_Tel2 = value; }
        }

        [DataAttribute(15, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string De_Fax
        {
            get { return mDe_Fax; }
            set { mDe_Fax = value; }
        }

        [DataAttribute(15, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string De_Mob
        {
            get { return mDe_Mob; }
            set { mDe_Mob = value; }
        }

        [DataAttribute(50, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string De_Email1
        {
            get { return mDe_Email1; }
            set { mDe_Email1 = value; }
        }

        [DataAttribute(50, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string De_Email2
        {
            get { return mDe_Email2; }
            set { mDe_Email2 = value; }
        }

        /// <summary>
        /// Compared with == by the PAN overload of GetDedctee.
        /// </summary>
        [DataAttribute(10, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(0, Set = CsvEmplyee)]
        [CsvValueAttribute(3, Set = CsvDdctee)]
        public string De_PAN
        {
            get { return mDe_PAN; }
            set { mDe_PAN = value; }
        }

        [DataAttribute(10, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(1, Set = CsvEmplyee)]
        [CsvValueAttribute(2, Set = CsvDdctee)]
        public string De_PAN_Ref
        {
            get { return mDe_PAN_Ref; }
            set { mDe_PAN_Ref = value; }
        }

        [DataAttribute(10, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string De_TAN
        {
            get { return mDe_TAN; }
            set { mDe_TAN = value; }
        }

        /// <summary>
        /// Size 8 with Decimals = 4, the same shape as every other percentage here, Surchg_Compul
        /// included.
        /// </summary>
        [DataAttribute(8, Decimals = 4, NullValue = 0d)]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public double Redusd_PcTds
        {
            get { return mRedusd_PcTds; }
            set { mRedusd_PcTds = value; }
        }

        [DataAttribute(8, Decimals = 4, NullValue = 0d)]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public double Redusd_PcSurchg
        {
            get { return mRedusd_PcSurchg; }
            set { mRedusd_PcSurchg = value; }
        }

        [DataAttribute(8, Decimals = 4, NullValue = 0d)]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public double Redusd_PcEcess1
        {
            get { return mRedusd_PcEcess1; }
            set { mRedusd_PcEcess1 = value; }
        }

        [DataAttribute(8, Decimals = 4, NullValue = 0d)]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public double Redusd_PcEcess2
        {
            get { return mRedusd_PcEcess2; }
            set { mRedusd_PcEcess2 = value; }
        }

        [DataAttribute(8, Decimals = 4, NullValue = 0d)]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public double Redusd_PcTotTds
        {
            get { return mRedusd_PcTotTds; }
            set { mRedusd_PcTotTds = value; }
        }

        /// <summary>
        /// The four DateTime properties take a DataAttribute with no arguments, unlike every other
        /// stored property here.
        /// </summary>
        [DataAttribute()]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public DateTime Redusd_Dt_From
        {
            get { return mRedusd_Dt_From; }
            set { mRedusd_Dt_From = value; }
        }
        /// <summary>
        /// Text twin of Redusd_Dt_From with no Data or Column attribute. The getter formats the
        /// stored date through UtilsDate and the setter parses into Redusd_Dt_From itself, so both
        /// always hold the same date.
        /// </summary>
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Redusd_Dt_From_Str
        {
            get { return UtilsDate.DateToString(Redusd_Dt_From); }
            set { Redusd_Dt_From = UtilsDate.StringToDate(value); }
        }

        [DataAttribute()]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public DateTime Redusd_Dt_To
        {
            get { return mRedusd_Dt_To; }
            set { mRedusd_Dt_To = value; }
        }
        /// <summary>
        /// Same pairing for the end of the reduced-rate range; nothing here checks that it falls on
        /// or after Redusd_Dt_From.
        /// </summary>
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Redusd_Dt_To_Str
        {
            get { return UtilsDate.DateToString(Redusd_Dt_To); }
            set { Redusd_Dt_To = UtilsDate.StringToDate(value); }
        }

        #region Lower deduction certificate

        /// <summary>
        /// Size 1 holds the single-digit codes 0 to 5 listed on mLowr_Dedn_Reason.
        /// </summary>
        [DataAttribute(1, NullValue = 0)]
        [ColumnAttribute(NotNull = false)]
        [ComboBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public int Lowr_Dedn_Reason
        {
            get { return mLowr_Dedn_Reason; }
            set { mLowr_Dedn_Reason = value; }
        }

        #endregion


        #region Compulsory Surcharge & TDS Threshold Limit related

        [DataAttribute(2, NullValue = 0)]
        [ColumnAttribute(NotNull = false)]
        [ComboBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(1, Set = CsvDdctee)]
        public int De_Status
        {
            get { return mDe_Status; }
            set { mDe_Status = value; }
        }

        [DataAttribute(9, Decimals= 0, NullValue = 0d)]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        [CsvValueAttribute(4, Set = CsvEmplyee)]
        public double Emplyee_RefNo
        {
            get { return mEmplyee_RefNo; }
            set { mEmplyee_RefNo = value; }
        }

        [DataAttribute(25, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string De_Dsgntn
        {
            get { return mDe_Dsgntn; }
            set { mDe_Dsgntn = value; }
        }

        /// <summary>
        /// A one-digit 0 or 1 flag picked in a combo box rather than a check box.
        /// </summary>
        [DataAttribute(1, NullValue = 0)]
        [ColumnAttribute(NotNull = false)]
        [ComboBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public int Ignr_ThrshLimit
        {
            get { return mIgnr_ThrshLimit; }
            set { mIgnr_ThrshLimit = value; }
        }

        [DataAttribute(8, Decimals= 4, NullValue = 0d)]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public double Surchg_Compul
        {
            get { return mSurchg_Compul; }
            set { mSurchg_Compul = value; }
        }

        [DataAttribute()]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public DateTime Join_Dt_From
        {
            get { return mJoin_Dt_From; }
            set { mJoin_Dt_From = value; }
        }
        /// <summary>
        /// Text twin of Join_Dt_From, converting through UtilsDate in both directions like
        /// Redusd_Dt_From_Str.
        /// </summary>
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Join_Dt_From_Str
        {
            get { return UtilsDate.DateToString(Join_Dt_From); }
            set { Join_Dt_From = UtilsDate.StringToDate(value); }
        }

        [DataAttribute()]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public DateTime Join_Dt_To
        {
            get { return mJoin_Dt_To; }
            set { mJoin_Dt_To = value; }
        }
        /// <summary>
        /// Text twin of Join_Dt_To; as with the reduced-rate range, nothing here orders the two
        /// join dates.
        /// </summary>
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Join_Dt_To_Str
        {
            get { return UtilsDate.DateToString(Join_Dt_To); }
            set { Join_Dt_To = UtilsDate.StringToDate(value); }
        }

        #endregion


        #endregion


        /// <summary>
        /// Columns run code, name, PAN and first address line; Tag holds this object, so the
        /// selected item gives the deductee itself.
        /// </summary>
        public System.Windows.Forms.ListViewItem Lvi()
        {
            System.Windows.Forms.ListViewItem lLvi = 
            new System.Windows.Forms.ListViewItem(new string[] 
            {
                Ddee_Cd, De_Name, De_PAN, De_Addrs1
            });
            lLvi.Tag = this;
            return lLvi;
        }


        /// <summary>
        /// Linear scan that stops at the first row whose Ddee_Id matches, so with duplicate ids the
        /// earliest one wins. It returns null when none match or the array is empty, and a null
        /// array throws NullReferenceException in the foreach.
        /// </summary>
        public static Tds_MstDdctee GetDedctee(Tds_MstDdctee[] pMst, long pDdcteeId)
        {
            Tds_MstDdctee lDdctee = null;
            foreach (Tds_MstDdctee itm in pMst)
            {
                if (itm.Ddee_Id == pDdcteeId)
                {
                    lDdctee = itm;
                    break;
                }
            }
            return lDdctee;
        }

        /// <summary>
        /// Same scan by PAN using string ==, an ordinal, case-sensitive comparison with no
        /// trimming. For example, a PAN typed in lower case will not find a row stored in upper
        /// case. The first match wins, so when two rows share a PAN the earlier one is returned.
        /// </summary>
        public static Tds_MstDdctee GetDedctee(Tds_MstDdctee[] pMst, string pDdcteePan)
        {
            Tds_MstDdctee lDdctee = null;
            foreach (Tds_MstDdctee itm in pMst)
            {
                if (itm.De_PAN == pDdcteePan)
                {
                    lDdctee = itm;
                    break;
                }
            }
            return lDdctee;
        }
    }
}
