/*
 * These are lookup helpers for category, Gi and group records, a serializable result that carries
 * one group and its categories, and a record holding one customer's registration numbers, return
 * receipt details and refund details. The lookups are linear scans that return either the first
 * match (or null) or a new collection of all matches. Mst_Cly_Misc keeps its state in private
 * fields and maps each property to a column through attributes. Its DateTime values start at
 * UtilsDate.DateBad. Each paired _Str property converts through UtilsDate for text editing. A
 * static constructor builds the one seed row exposed by InitialMstData.
 */
using System;
using System.Collections.Generic;
using cyraVel.Library0708;
using BrileNex.Apps0809.Data;
using tattva2;
using tattva2.sql;
using tattva2.forms;

namespace BrileNex.ITax0809.Data
{
    // This class stores a collection of Category instances
    public class ClyCatgryColl : List<Mst_Cly_Category>
    {
        // This constructor instantiates the collection
        public ClyCatgryColl()
            : base()
        { }

        // This constructor instantiates the collection with other items
        public ClyCatgryColl(IEnumerable<Mst_Cly_Category> pCatgrys)
            : base(pCatgrys)
        { }

        // This function gets a category of the supplied group id
        public Mst_Cly_Category this[long pGroupId]
        {
            // The getter scans the list in order and returns the first category whose Grp_Id
            // equals pGroupId. Later duplicates are never reached. For items with Grp_Id 5, 7, 5
            // and pGroupId 5, the first item is returned.
            get
            {
                Mst_Cly_Category aCat = null;
                foreach (Mst_Cly_Category aItem in this)
                {
                    // This is an exact equality test on long values, so no range or nearest-match
                    // lookup happens here.
                    if (aItem.Grp_Id == pGroupId)
                    {
                        aCat = aItem;
                        // Stopping at the first hit is what makes the result the earliest match,
                        // not the last.
                        break;
                    }
                }
                // The result is null when the collection is empty or no Grp_Id matches, so callers
                // must check for null before using it.
                return aCat;
            }
        }

        /// <summary>
        /// This collects every category whose Grp_Id equals pGroupId into a new collection, keeping
        /// the original order. For Grp_Id 5, 7, 5 and pGroupId 5, the result holds two items. When
        /// nothing matches, the result is empty rather than null, and this list is not changed.
        /// </summary>
        public ClyCatgryColl FilterByGroupId(long pGroupId)
        {
            // A fresh collection is built on each call, so adding to or removing from the result
            // leaves this list as it was.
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
    /// This holds Gi records, and its string indexer works as a filter rather than a single-item
    /// lookup.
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
        /// Unlike the group-id indexer on ClyCatgryColl, this returns all items whose Gi_Code
        /// equals pGiCode, as a new collection in list order. If none match, the result is an empty
        /// collection, never null.
        /// </summary>
        public MstClyGiColl this[string pGiCode]
        {
            get
            {
                MstClyGiColl aItems = new MstClyGiColl();
                foreach (Mst_Cly_Gi aItem in this)
                {
                    // The comparison is made on each item's Gi_Code against the supplied code, and
                    // every match is kept rather than stopping at the first.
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
    /// This is a serializable result built on ResBase that carries one group and its categories,
    /// with no logic of its own.
    /// </summary>
    [Serializable()]
    public class ResGrp_Categ : ResBase
    {
        /// <summary>
        /// Group stays null until a caller assigns it, so readers must check it before use.
        /// </summary>
        public Mst_Cly_Group Group = null;
        /// <summary>
        /// Categs starts as an empty array rather than null, so a result whose categories were
        /// never filled can still be iterated safely. Its elements are Mst_Cly_Group values.
        /// </summary>
        public Mst_Cly_Group[] Categs = new Mst_Cly_Group[] { };
        public ResGrp_Categ()
            : base()
        { }
    }

    /// <summary>
    /// As a BindingList, this raises list-change notifications that bound controls can follow. Its
    /// indexer adds a lookup by group code on top of that.
    /// </summary>
    public class Groups : System.ComponentModel.BindingList<Mst_Cly_Group>
    {
        public Mst_Cly_Group this[string pGrp_Code]
        {
            get
            {
                Mst_Cly_Group aItem = null;
                // A null code returns null straight away without scanning the list.
                if(pGrp_Code != null)
                {
                    // The scan runs in list order, so when two groups share a code, the earlier
                    // one wins.
                    foreach(Mst_Cly_Group aItem1 in this)
                    {
                        // The call is made on the supplied string, so an item whose Grp_Code is
                        // null simply fails to match instead of throwing. String equality here is
                        // ordinal and case-sensitive, so "ABC" does not find "abc".
                        if(pGrp_Code.Equals(aItem1.Grp_Code))
                        {
                            aItem = aItem1;
                            break;
                        }
                    }
                }
                // The result is null for a null code, an empty list, or a code with no match.
                return aItem;
            }
        }
    }


    /// <summary>
    /// The attributes here bind the class to table MST_CLY_MISC, to CSV handling, to migration from
    /// the library's Mst_Cly_Misc type and to the alias "Misc". Beyond its fields, the class's only
    /// logic is date-to-text conversion and the seed data.
    /// </summary>
    [Table(typeof(IT0809), Name = "MST_CLY_MISC")]
    [Serializable()]
    [global::BrileNex.Apps0809.Data.Migration(typeof(global::cyraVel.Library0708.Mst_Cly_Misc))]   // Import functionality
    [tattva2.csv.CsvAttribute]
    [CsData(Alias = "Misc")]
    public class Mst_Cly_Misc
    {
        /// <summary>
        /// The starting value of -1 equals the NullValue declared on Cust_Id, so a record whose
        /// customer was never set carries the same value the Data mapping uses for null.
        /// </summary>
        private long mCust_Id = -1;
        /// <summary>
        /// Each string field starts as "", which matches the NullValue of "" declared on its
        /// property.
        /// </summary>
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

        /// <summary>
        /// Both int flags start at 0, which matches their declared NullValue of 0.
        /// </summary>
        private int mByl_Audit_Yn = 0;
        private int mByl_Status = 0;
        /// <summary>
        /// DateTime fields start at UtilsDate.DateBad. The Data attributes on the date properties
        /// declare no NullValue.
        /// </summary>
        private DateTime mDtls_Given_Dt = BrileNex.Apps0809.Library.UtilsDate.DateBad;
        /// <summary>
        /// The refund amount starts at 0, which equals its NullValue of 0d. Its Data attribute
        /// allows 15 digits with 2 decimals.
        /// </summary>
        private double mRfnd_Rcvd_Amt = 0;
        private DateTime mRfnd_Rcvd_Dt = BrileNex.Apps0809.Library.UtilsDate.DateBad;
        private string mRet_Rcpt_No = "";
        private DateTime mRet_Rcpt_Dt = BrileNex.Apps0809.Library.UtilsDate.DateBad;
        private string mRet_Sectn = "";
        private string mRet_Filed_Ward = "";
        private string mRvsd_Rcpt_No = "";
        private DateTime mRvsd_Rcpt_Dt = BrileNex.Apps0809.Library.UtilsDate.DateBad;

        private string mReg_No_12A = "";
        private DateTime mReg_Dt_12A = BrileNex.Apps0809.Library.UtilsDate.DateBad;
        private string meFylgAckNo = "";
        private DateTime meFylgAckDt = BrileNex.Apps0809.Library.UtilsDate.DateBad;

        /// <summary>
        /// Ret_Ready starts at 1, while its Data NullValue is 0. So a freshly built record does not
        /// read the same as one whose column held the null value.
        /// </summary>
        private int mRet_Ready = 1;

        #region InitialData
        /// <summary>
        /// This starts as an empty array and is replaced by the static constructor before
        /// InitialMstData can first be read.
        /// </summary>
        private static Mst_Cly_Misc[] sMstInitialData = new Mst_Cly_Misc[] { };
        [tattva2.sql.InitialDataAttribute]
        public static Mst_Cly_Misc[] InitialMstData { get { return sMstInitialData; } }
        /// <summary>
        /// The static constructor runs once per application domain, before the first use of the
        /// type. It builds a single seed record with Cust_Id 1, Byl_Audit_Yn 0, Byl_Status 1,
        /// refund amount 0 and four dates set to DateBad. All other fields, including Ret_Ready 1,
        /// keep their field defaults.
        /// </summary>
        static Mst_Cly_Misc()
        {
            sMstInitialData = new Mst_Cly_Misc[] { };
            List<Mst_Cly_Misc> aItems = new List<Mst_Cly_Misc>();
            Mst_Cly_Misc aItem = null;
            aItem = new Mst_Cly_Misc(1, 0, 1, BrileNex.Apps0809.Library.UtilsDate.DateBad, 0, BrileNex.Apps0809.Library.UtilsDate.DateBad, BrileNex.Apps0809.Library.UtilsDate.DateBad, BrileNex.Apps0809.Library.UtilsDate.DateBad);
            aItems.Add(aItem);
            // Converting the list to an array fixes the seed set at one element. InitialMstData
            // then returns that same array instance on every read.
            sMstInitialData = aItems.ToArray();
        }
        #endregion

        /// <summary>
        /// This constructor sets only eight fields: the customer id, both Byl flags, the refund
        /// amount and four dates. All number strings, Reg_Dt_12A, eFylgAckDt and Ret_Ready keep
        /// their field defaults.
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
        /// The parameterless constructor leaves every field at its initializer value, so Cust_Id is
        /// -1 and Ret_Ready is 1.
        /// </summary>
        public Mst_Cly_Misc() { }

        // cust_Id
        [Reference(typeof(BrileNex.ITax0809.Data.Mst_Cly_Off), Update = RefUpdate.Reject, Delete = RefDelete.Restrict)]
        [Column(Key = true, NotNull = true)]
        [Data(20, NullValue = -1L)]
        [tattva2.csv.CsvIgnoreAttribute]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        // Vat_Tin_No
        [tattva2.sql.Column(NotNull = false, Alias = "Vat.Tin #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Vat_Tin_No { get { return mVat_Tin_No; } set { mVat_Tin_No = value; } }

        // Cst_Tin_No
        [tattva2.sql.Column(NotNull = false, Alias = "Cst.Tin #")]
        [Data(30, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Cst_Tin_No { get { return mCst_Tin_No; } set { mCst_Tin_No = value; } }

        // Pte_No
        [tattva2.sql.Column(NotNull = false, Alias = "Pte #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Pte_No { get { return mPte_No; } set { mPte_No = value; } }

        // Ptr_No
        [tattva2.sql.Column(NotNull = false, Alias = "Ptr #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ptr_No { get { return mPtr_No; } set { mPtr_No = value; } }

        // Rof_No
        [tattva2.sql.Column(NotNull = false, Alias = "Rof #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Rof_No { get { return mRof_Roc_No; } set { mRof_Roc_No = value; } }

        // Cin_No
        [tattva2.sql.Column(NotNull = false, Alias = "Cin #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Cin_No { get { return mCin_No; } set { mCin_No = value; } }

        // Din_No
        [tattva2.sql.Column(NotNull = false, Alias = "Din #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Din_No { get { return mDin_No; } set { mDin_No = value; } }

        // SrvcTx_Code
        [tattva2.sql.Column(NotNull = false, Alias = "Service Tax Code")]
        [Data(15, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string SrvcTx_Code { get { return mSrvcTx_Code; } set { mSrvcTx_Code = value; } }

        // SrvcTx_Regn
        [tattva2.sql.Column(NotNull = false, Alias = "Service Tax Regn.#")]
        [Data(32, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string SrvcTx_Regn { get { return mSrvcTx_Regn; } set { mSrvcTx_Regn = value; } }

        // Trust_Soc_No
        [tattva2.sql.Column(NotNull = false, Alias = "Trust/Socty #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Trust_Soc_No { get { return mTrust_Soc_No; } set { mTrust_Soc_No = value; } }

        // Authrstn_No
        [tattva2.sql.Column(NotNull = false, Alias = "Authorisation #")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Authrstn_No { get { return mAuthrstn_No; } set { mAuthrstn_No = value; } }

        // Byl_Audit_Yn
        [tattva2.sql.Column(NotNull = false)]
        [Data(1, NullValue =  0)]
        [CsData(IncludeInQueryBuilding = false)]
        [ComboBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public int Byl_Audit_Yn   { get { return mByl_Audit_Yn; } set { mByl_Audit_Yn = value; } }

        // Byl_Status
        [tattva2.sql.Column(NotNull = false, Alias = "Byl.Status")]
        [Data(1, NullValue = 0)]
        [ComboBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public int Byl_Status  { get { return mByl_Status; } set { mByl_Status = value; } }

        // Dtls_Given_Dt
        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "Dtl.Given.Dt")]
        public DateTime Dtls_Given_Dt { get { return mDtls_Given_Dt; } set { mDtls_Given_Dt = value; } }
        // This property is to be used by UI
        [MigrationIgnore]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Dtls_Given_Dt_Str
        {
            // The getter formats the stored DateTime through UtilsDate.DateToString, and the
            // setter parses text back through UtilsDate.StringToDate. The property has no field of
            // its own, so setting it changes Dtls_Given_Dt directly. MigrationIgnore keeps this
            // text form out of migration.
            get { return BrileNex.Apps0809.Library.UtilsDate.DateToString(Dtls_Given_Dt); }
            set { Dtls_Given_Dt = BrileNex.Apps0809.Library.UtilsDate.StringToDate(value); }
        }

        // Rfnd_Rcvd_Amt
        [tattva2.sql.Column(NotNull = false, Alias = "Rfnd.Rcvd.Amt")]
        [Data(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Rfnd_Rcvd_Amt  { get { return mRfnd_Rcvd_Amt; } set { mRfnd_Rcvd_Amt = value; } }

        // Rfnd_Rcvd_Dt
        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "Rfnd.Rcvd.Dt")]
        public DateTime Rfnd_Rcvd_Dt  { get { return mRfnd_Rcvd_Dt; } set { mRfnd_Rcvd_Dt = value; } }
        // This property is to be used by UI
        [MigrationIgnore]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Rfnd_Rcvd_Dt_Str
        {
            // This works the same way as Dtls_Given_Dt_Str, but reads and writes Rfnd_Rcvd_Dt
            // through UtilsDate.
            get { return BrileNex.Apps0809.Library.UtilsDate.DateToString(Rfnd_Rcvd_Dt); }
            set { Rfnd_Rcvd_Dt = BrileNex.Apps0809.Library.UtilsDate.StringToDate(value); }
        }

        // Ret_Rcpt_No
        [tattva2.sql.Column(NotNull = false, Alias = "Rtrn.Rcpt #")]
        [Data(15, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ret_Rcpt_No { get { return mRet_Rcpt_No; } set { mRet_Rcpt_No = value; } }

        // Ret_Rcpt_Dt
        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "Rtrn.Rcpt.Dt")]
        public DateTime Ret_Rcpt_Dt { get { return mRet_Rcpt_Dt; } set { mRet_Rcpt_Dt = value; } }
        // This property is to be used by UI
        [MigrationIgnore]
        [Data(10, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ret_Rcpt_Dt_Str
        {
            // This is the only _Str property here that also carries a Data attribute, with length
            // 10 and NullValue "". The setter still writes through to Ret_Rcpt_Dt.
            get { return BrileNex.Apps0809.Library.UtilsDate.DateToString(Ret_Rcpt_Dt); }
            set { Ret_Rcpt_Dt = BrileNex.Apps0809.Library.UtilsDate.StringToDate(value); }
        }

        // Ret_Sectn
        [tattva2.sql.Column(NotNull = false, Alias = "Rtrn.Sectn")]
        [Data(8, NullValue = "")]
        [ComboBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ret_Sectn { get { return mRet_Sectn; } set { mRet_Sectn = value; } }

        // Ret_Filed_Ward
        [tattva2.sql.Column(NotNull = false, Alias = "Rtrn.Filed Ward")]
        [Data(20, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ret_Filed_Ward { get { return mRet_Filed_Ward; } set { mRet_Filed_Ward = value; } }

        // Rvsd_Rcpt_No
        [tattva2.sql.Column(NotNull = false, Alias = "Rvsd.Rcpt.#")]
        [Data(15, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Rvsd_Rcpt_No { get { return mRvsd_Rcpt_No; } set { mRvsd_Rcpt_No = value; } }

        // Rvsd_Rcpt_Dt
        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "Rvsd.Rcpt.Dt")]
        public DateTime Rvsd_Rcpt_Dt { get { return mRvsd_Rcpt_Dt; } set { mRvsd_Rcpt_Dt = value; } }
        // This property is to be used by UI
        [MigrationIgnore]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Rvsd_Rcpt_Dt_Str
        {
            // Text written here is parsed by UtilsDate.StringToDate and lands in Rvsd_Rcpt_Dt,
            // which is the column the mapping declares.
            get { return BrileNex.Apps0809.Library.UtilsDate.DateToString(Rvsd_Rcpt_Dt); }
            set { Rvsd_Rcpt_Dt = BrileNex.Apps0809.Library.UtilsDate.StringToDate(value); }
        }

        // Reg_No_12A
        [tattva2.sql.Column(NotNull = false, Alias = "Reg.# 12A")]
        [Data(25, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Reg_No_12A { get { return mReg_No_12A; } set { mReg_No_12A = value; } }

        // Reg_Dt_12A
        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "Reg.Date.12A")]
        public DateTime Reg_Dt_12A { get { return mReg_Dt_12A; } set { mReg_Dt_12A = value; } }
        // This property is to be used by UI
        [MigrationIgnore]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Reg_Dt_12A_Str
        {
            // This is the same conversion as the other _Str properties, written with a global::
            // prefix, and it writes through to Reg_Dt_12A.
            get { return global::BrileNex.Apps0809.Library.UtilsDate.DateToString(Reg_Dt_12A); }
            set { Reg_Dt_12A = global::BrileNex.Apps0809.Library.UtilsDate.StringToDate(value); }
        }

        // eFylgAckNo
        [tattva2.sql.Column(NotNull = false, Alias = "eFiling Ack. #")]
        [Data(85, NullValue = "")]
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string eFylgAckNo { get { return meFylgAckNo; } set { meFylgAckNo = value; } }

        // eFylgAckDt
        [Data]
        [tattva2.sql.Column(NotNull = false, Alias = "eFiling Ack.Dt")]
        public DateTime eFylgAckDt { get { return meFylgAckDt; } set { meFylgAckDt = value; } }
        [TextBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string eFylgAckDt_Str
        {
            // The getter and setter convert through UtilsDate, so editing this text updates
            // eFylgAckDt.
            get { return BrileNex.Apps0809.Library.UtilsDate.DateToString(eFylgAckDt); }
            set { eFylgAckDt = BrileNex.Apps0809.Library.UtilsDate.StringToDate(value); }
        }

        // Ret_Ready
        [CsData(DisplayWidth = 7)]
        [Data(1, NullValue = 0)]
        [ComboBox(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Decode(typeof(iYesNo))]
        [tattva2.sql.Column(NotNull = false, Alias = "Ret.Ready")]
        public int Ret_Ready { get { return mRet_Ready; } set { mRet_Ready = value; } }
    }
}
