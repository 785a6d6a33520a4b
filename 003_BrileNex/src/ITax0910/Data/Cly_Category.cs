/*
 * Defines two List-based collections that filter their items into new collections, a response
 * object pairing one group with its categories, and Mst_Cly_Misc, a record with one row per
 * customer whose properties carry tattva2 attributes for table columns, forms, CSV and migration.
 * The collections never change the list they are called on, because each query builds and returns
 * a fresh collection. Mst_Cly_Misc builds its seed data once in a static constructor. Its string
 * date properties read and write the same backing DateTime fields as the typed date properties.
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;
using tattva2;
using tattva2.sql;
using tattva2.forms;

namespace BrileNex.ITax0910.Data
{
    /// <summary>
    /// A List of Mst_Cly_Category that adds filtering by Grp_Id. All List members, such as Add and
    /// the int indexer, work unchanged.
    /// </summary>
    public class ClyCatgryColl : List<Mst_Cly_Category>
    {
        public ClyCatgryColl()
            : base()
        { }

        /// <summary>
        /// Copies the given sequence into the new list in enumeration order. The List base
        /// constructor rejects a null sequence.
        /// </summary>
        public ClyCatgryColl(IEnumerable<Mst_Cly_Category> pCatgrys)
            : base(pCatgrys)
        { }

        /// <summary>
        /// Returns a new collection of the items whose Grp_Id equals pGroupId, kept in their
        /// current order, and leaves the original list unchanged. For items with Grp_Id 3, 5 and 3
        /// and a pGroupId of 3, the result holds the first and third items. With no match the
        /// result is empty, never null.
        /// </summary>
        public ClyCatgryColl FilterByGroupId(long pGroupId)
        {
            ClyCatgryColl aItems = new ClyCatgryColl();
            foreach (Mst_Cly_Category aItem in this)
            {
                if (pGroupId == aItem.Grp_Id)
                {
                    aItems.Add(aItem);
                }
            }
            return aItems;
        }
    }

    /// <summary>
    /// A List of Mst_Cly_Gi that adds a lookup by Gi_Code.
    /// </summary>
    public class MstClyGiColl : List<Mst_Cly_Gi>
    {
        public MstClyGiColl()
            : base()
        { }
        public MstClyGiColl(IEnumerable<Mst_Cly_Gi> pItems)
            : base(pItems)
        { }
        /// <summary>
        /// Looks up by code rather than by position. It returns a new collection of every item
        /// whose Gi_Code equals pGiCode, so all duplicates come back and an unknown code gives an
        /// empty collection. The int indexer inherited from List still selects by position. Every
        /// item must have a non-null Gi_Code, since Equals is called on it.
        /// </summary>
        public MstClyGiColl this[string pGiCode]
        {
            get
            {
                MstClyGiColl aItems = new MstClyGiColl();
                foreach (Mst_Cly_Gi aItem in this)
                {
                    if(aItem.Gi_Code.Equals(pGiCode))
                    {
                        aItems.Add(aItem);
                    }
                }
                return aItems;
            }
        }
    }

    /// <summary>
    /// Response object pairing one Mst_Cly_Group with an array of groups. Group starts null and
    /// Categs starts as an empty array, so Categs can be looped over before it is assigned.
    /// </summary>
    [Serializable()]
    public class ResGrp_Categ : ResBase
    {
        public Mst_Cly_Group Group = null;
        public Mst_Cly_Group[] Categs = new Mst_Cly_Group[] { };
        public ResGrp_Categ()
            : base()
        { }
    }

    /// <summary>
    /// Holds one row of table MST_CLY_MISC per Cust_Id, which is the only key column and references
    /// Mst_Cly_Off with updates rejected and deletes restricted. Each field starts at its
    /// property's NullValue: -1 for Cust_Id, empty strings and 0 for numbers. Dates start at
    /// UtilsDate.DateBad, so a new record reads as empty.
    /// </summary>
    [Table(typeof(IT0910), Name = "MST_CLY_MISC")]
    [Serializable()]
    [global::BrileNex.Apps0910.Data.Migration(typeof(global::BrileNex.ITax0809.Data.Mst_Cly_Misc))]   // Import functionality
    [tattva2.csv.CsvAttribute]
    [CsData(Alias = "Misc")]
    public class Mst_Cly_Misc
    {
        private long mCust_Id = -1;
        private string mVat_Tin_No = "";
        private string mCst_Tin_No = "";
        private string mPte_No = "";
        private string mPtr_No = "";
        private string mRof_Roc_No = "";
        private string mCin_No = "";
        private string mDin_No = "";
        private string mSrvcTx_Code = "";
        private string mSrvcTx_Regn = "";
        private string mTrust_Soc_No = "";
        private string mAuthrstn_No = "";

        private int mByl_Audit_Yn = 0;
        private int mByl_Status = 0;
        private DateTime mDtls_Given_Dt = BrileNex.Apps0910.Library.UtilsDate.DateBad;
        private double mRfnd_Rcvd_Amt = 0;
        private DateTime mRfnd_Rcvd_Dt = BrileNex.Apps0910.Library.UtilsDate.DateBad;
        private string mRet_Rcpt_No = "";
        private DateTime mRet_Rcpt_Dt = BrileNex.Apps0910.Library.UtilsDate.DateBad;
        private string mRet_Sectn = "";
        private string mRet_Filed_Ward = "";
        private string mRvsd_Rcpt_No = "";
        private DateTime mRvsd_Rcpt_Dt = BrileNex.Apps0910.Library.UtilsDate.DateBad;

        private string mReg_No_12A = "";
        private DateTime mReg_Dt_12A = BrileNex.Apps0910.Library.UtilsDate.DateBad;
        private string meFylgAckNo = "";
        private DateTime meFylgAckDt = BrileNex.Apps0910.Library.UtilsDate.DateBad;

        /// <summary>
        /// Starts at 1 although its NullValue is 0, so a new record is not all-null in this field.
        /// Neither constructor changes it.
        /// </summary>
        private int mRet_Ready = 1;

        #region InitialData
        /// <summary>
        /// The field initializer runs before the static constructor, which then replaces this empty
        /// array with the built seed rows.
        /// </summary>
        private static Mst_Cly_Misc[] sMstInitialData = new Mst_Cly_Misc[] { };
        /// <summary>
        /// Returns the same array instance every time, so a caller that changes its elements
        /// changes the seed data for every later reader.
        /// </summary>
        [tattva2.sql.InitialDataAttribute]
        public static Mst_Cly_Misc[] InitialMstData { get { return sMstInitialData; } }
        /// <summary>
        /// Builds the seed rows once. The single record has Cust_Id 1, Byl_Audit_Yn 0, Byl_Status 1
        /// and refund amount 0, with every date left at DateBad. Its string fields stay empty and
        /// Ret_Ready stays 1, because the constructor does not set them.
        /// </summary>
        static Mst_Cly_Misc()
        {
            sMstInitialData = new Mst_Cly_Misc[] { };
            List<Mst_Cly_Misc> aItems = new List<Mst_Cly_Misc>();
            Mst_Cly_Misc aItem = null;
            aItem = new Mst_Cly_Misc(1, 0, 1, BrileNex.Apps0910.Library.UtilsDate.DateBad, 0, BrileNex.Apps0910.Library.UtilsDate.DateBad, BrileNex.Apps0910.Library.UtilsDate.DateBad, BrileNex.Apps0910.Library.UtilsDate.DateBad);
            aItems.Add(aItem);
            sMstInitialData = aItems.ToArray();
        }
        #endregion

        /// <summary>
        /// Sets only the key, the two Byl values, the refund amount and four of the dates. All
        /// string fields, Reg_Dt_12A, eFylgAckDt and Ret_Ready keep their field defaults.
        /// </summary>
        public Mst_Cly_Misc(long pCust_Id, int pByl_Audit_Yn, int pByl_Status,
            DateTime pDtls_Given_Dt,
            double pRfnd_Rcvd_Amt, DateTime pRfnd_Rcvd_Dt,
            DateTime pRet_Rcpt_Dt, DateTime pRvsd_Rcpt_Dt)
        {
            mCust_Id           = pCust_Id;
            mByl_Audit_Yn      = pByl_Audit_Yn;
            mByl_Status        = pByl_Status;
            mDtls_Given_Dt     = pDtls_Given_Dt;
            mRfnd_Rcvd_Amt     = pRfnd_Rcvd_Amt;
            mRfnd_Rcvd_Dt      = pRfnd_Rcvd_Dt;
            mRet_Rcpt_Dt       = pRet_Rcpt_Dt;
            mRvsd_Rcpt_Dt      = pRvsd_Rcpt_Dt;
        }
        /// <summary>
        /// Leaves every field at its declared default, which is what a blank record built without
        /// arguments gets.
        /// </summary>
        public Mst_Cly_Misc() { }

        /// <summary>
        /// Marked CsvIgnore while still being the key column. Its NullValue of -1 matches the field
        /// default, so an unassigned record carries the null key.
        /// </summary>
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Reject, Delete = RefDelete.Restrict)]
        [Column(Key = true, NotNull = true)]
        [Data(20, NullValue = -1L)]
        [tattva2.csv.CsvIgnoreAttribute]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Vat.Tin #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Vat_Tin_No { get { return mVat_Tin_No; } set { mVat_Tin_No = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Cst.Tin #")]
        [Data(30, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Cst_Tin_No { get { return mCst_Tin_No; } set { mCst_Tin_No = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Pte #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Pte_No { get { return mPte_No; } set { mPte_No = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Ptr #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ptr_No { get { return mPtr_No; } set { mPtr_No = value; } }

        /// <summary>
        /// Reads and writes mRof_Roc_No. The property and field names differ, so a search for one
        /// will not find the other.
        /// </summary>
        [tattva2.sql.Column(NotNull = false, Alias = "Rof #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Rof_No { get { return mRof_Roc_No; } set { mRof_Roc_No = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Cin #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Cin_No { get { return mCin_No; } set { mCin_No = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Din #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Din_No { get { return mDin_No; } set { mDin_No = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Service Tax Code")]
        [Data(15, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string SrvcTx_Code { get { return mSrvcTx_Code; } set { mSrvcTx_Code = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Service Tax Regn.#")]
        [Data(32, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string SrvcTx_Regn { get { return mSrvcTx_Regn; } set { mSrvcTx_Regn = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Trust/Socty #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Trust_Soc_No { get { return mTrust_Soc_No; } set { mTrust_Soc_No = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Authorisation #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Authrstn_No { get { return mAuthrstn_No; } set { mAuthrstn_No = value; } }

        /// <summary>
        /// The only property here with IncludeInQueryBuilding = false and no Alias. Its NullValue
        /// of 0 equals its field default.
        /// </summary>
        [tattva2.sql.Column(NotNull = false)]
        [Data(1, NullValue =  0)]
        [CsData(IncludeInQueryBuilding = false)]
        [ComboBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public int Byl_Audit_Yn   { get { return mByl_Audit_Yn; } set { mByl_Audit_Yn = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Byl.Status")]
        [Data(1, NullValue = 0)]
        [ComboBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public int Byl_Status  { get { return mByl_Status; } set { mByl_Status = value; } }

        /// <summary>
        /// This typed date has no form control attribute. Editing goes through Dtls_Given_Dt_Str
        /// below, which writes back to this same property.
        /// </summary>
        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "Dtl.Given.Dt")]
        public DateTime Dtls_Given_Dt { get { return mDtls_Given_Dt; } set { mDtls_Given_Dt = value; } }
        /// <summary>
        /// Converts through UtilsDate on every access and keeps no string of its own. Setting it
        /// replaces Dtls_Given_Dt with whatever StringToDate returns, so a read after a write gives
        /// DateToString of that date, not necessarily the text that was set.
        /// </summary>
        [MigrationIgnore]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Dtls_Given_Dt_Str
        {
            get { return BrileNex.Apps0910.Library.UtilsDate.DateToString(Dtls_Given_Dt); }
            set { Dtls_Given_Dt = BrileNex.Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        [tattva2.sql.Column(NotNull = false, Alias = "Rfnd.Rcvd.Amt")]
        [Data(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Rfnd_Rcvd_Amt  { get { return mRfnd_Rcvd_Amt; } set { mRfnd_Rcvd_Amt = value; } }

        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "Rfnd.Rcvd.Dt")]
        public DateTime Rfnd_Rcvd_Dt  { get { return mRfnd_Rcvd_Dt; } set { mRfnd_Rcvd_Dt = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Rtrn.Rcpt #")]
        [Data(15, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ret_Rcpt_No { get { return mRet_Rcpt_No; } set { mRet_Rcpt_No = value; } }

        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "Rtrn.Rcpt.Dt")]
        public DateTime Ret_Rcpt_Dt { get { return mRet_Rcpt_Dt; } set { mRet_Rcpt_Dt = value; } }
        /// <summary>
        /// Does the same round trip as Dtls_Given_Dt_Str. Unlike that property, it also carries
        /// Data(10) with an empty-string NullValue.
        /// </summary>
        [MigrationIgnore]
        [Data(10, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ret_Rcpt_Dt_Str
        {
            get { return BrileNex.Apps0910.Library.UtilsDate.DateToString(Ret_Rcpt_Dt); }
            set { Ret_Rcpt_Dt = BrileNex.Apps0910.Library.UtilsDate.StringToDate(value); }
        }

        [tattva2.sql.Column(NotNull = false, Alias = "Rtrn.Sectn")]
        [Data(8, NullValue = "")]
        [ComboBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ret_Sectn { get { return mRet_Sectn; } set { mRet_Sectn = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Rtrn.Filed Ward")]
        [Data(20, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ret_Filed_Ward { get { return mRet_Filed_Ward; } set { mRet_Filed_Ward = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Rvsd.Rcpt.#")]
        [Data(15, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Rvsd_Rcpt_No { get { return mRvsd_Rcpt_No; } set { mRvsd_Rcpt_No = value; } }

        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "Rvsd.Rcpt.Dt")]
        public DateTime Rvsd_Rcpt_Dt { get { return mRvsd_Rcpt_Dt; } set { mRvsd_Rcpt_Dt = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "Reg.# 12A")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Reg_No_12A { get { return mReg_No_12A; } set { mReg_No_12A = value; } }

        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "Reg.Date.12A")]
        public DateTime Reg_Dt_12A { get { return mReg_Dt_12A; } set { mReg_Dt_12A = value; } }

        [tattva2.sql.Column(NotNull = false, Alias = "eFiling Ack. #")]
        [Data(85, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string eFylgAckNo { get { return meFylgAckNo; } set { meFylgAckNo = value; } }

        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "eFiling Ack.Dt")]
        public DateTime eFylgAckDt { get { return meFylgAckDt; } set { meFylgAckDt = value; } }

        /// <summary>
        /// Displayed in a combo box with DisplayWidth 7, its int values decoded through iYesNo.
        /// </summary>
        [CsData(DisplayWidth = 7)]
        [Data(1, NullValue = 0)]
        [ComboBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Decode(typeof(iYesNo))]
        [tattva2.sql.Column(NotNull = false, Alias = "Ret.Ready")]
        public int Ret_Ready { get { return mRet_Ready; } set { mRet_Ready = value; } }
    }
}
