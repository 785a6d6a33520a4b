/*
 * Maps each record type of the validated return to a table through the Table, Data, Column and
 * Reference attributes, and to a position in its '^'-separated line through CsvValue. Every record
 * repeats the header's four keys, Cust_Id, KyForm_No, KyQrtr_No and KyReturn_Ctr, and adds its own
 * batch and record numbers to form its key. The children refer to Tds_Fvu_FH directly, not to
 * their immediate parent. The arrays Fvu_BH, Fvu_CD, Fvu_DD, Fvu_SD, Fvu_S16 and Fvu_D6A carry no
 * attributes and hold the tree in memory: the header holds batches, each batch holds challans with
 * their deductees and salary rows with their section 16 and chapter VI-A lines. Field values stay
 * as the text read from the file, so callers parse them, as BnkChlln_Date does.
 */
using System;
using tattva2;
using tattva2.sql;
using tattva2.csv;
using BrileNex.ITax0910.Data;

namespace BrileNex.eTds0910.Data
{
    // Records of a quarterly return as validated by the FVU utility, read back from its output
    // file ('^'-separated, same field positions as the text file Rep_Tds_Txt* writes) and kept
    // per customer, form, quarter and return counter (1 = original, 2 = revised). Children
    // reference the file header, so deleting a header removes its whole return.

    #region Tds_Fvu_FH
    /// <summary>
    /// FVU file header (FH) record.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Tds_Fvu_FH")]
    public class Tds_Fvu_FH
    {
        /// <summary>
        /// Starts at -1, the NullValue its Data attribute names, so a header not yet given a
        /// customer carries that marker.
        /// </summary>
        private long mCust_Id = -1;
        /// <summary>
        /// The three int keys start at 0, which matches the NullValue on their attributes.
        /// </summary>
        private int mKyForm_No = 0;
        private int mKyQrtr_No = 0;
        private int mKyReturn_Ctr = 0;
        /// <summary>
        /// Every string field starts as "" and every string setter turns null into "", so these
        /// properties never return null and a blank field reads as "".
        /// </summary>
        private string mTotNo_Batch = "";
        /// <summary>
        /// Starts as an empty array, so the batches can be enumerated before any are attached. The
        /// setter stores whatever array it is given.
        /// </summary>
        private Tds_Fvu_BH[] mFvu_BH = new Tds_Fvu_BH[0];

        /// <summary>
        /// Together, the four key columns name one return, and every child table repeats them as
        /// its own leading key columns.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true, NotNull = true)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true)]
        public int KyForm_No { get { return mKyForm_No; } set { mKyForm_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true)]
        public int KyQrtr_No { get { return mKyQrtr_No; } set { mKyQrtr_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true)]
        public int KyReturn_Ctr { get { return mKyReturn_Ctr; } set { mKyReturn_Ctr = value; } }
        /// <summary>
        /// Read from field 8 of the FH line and kept as text exactly as read.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(8)]
        public string TotNo_Batch { get { return mTotNo_Batch; } set { mTotNo_Batch = value ?? ""; } }
        /// <summary>
        /// Has no Data or Column attribute, so it is not a column of Tds_Fvu_FH and only links the
        /// batch records loaded with it.
        /// </summary>
        public Tds_Fvu_BH[] Fvu_BH { get { return mFvu_BH; } set { mFvu_BH = value; } }
    }
    #endregion

    #region Tds_Fvu_BH
    /// <summary>
    /// FVU batch header (BH) record.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Tds_Fvu_BH")]
    public class Tds_Fvu_BH
    {
        /// <summary>
        /// Uses the same four keys and starting values as the header.
        /// </summary>
        private long mCust_Id = -1;
        private int mKyForm_No = 0;
        private int mKyQrtr_No = 0;
        private int mKyReturn_Ctr = 0;
        private string mBatch_No = "";
        private string mChlln_Count = "";
        private string mPAN_Ddctr = "";
        private string mName_Ddctr = "";
        private string mBrDiv_Ddctr = "";
        private string mAddrs1_Ddctr = "";
        private string mAddrs2_Ddctr = "";
        private string mAddrs3_Ddctr = "";
        private string mAddrs4_Ddctr = "";
        private string mAddrs5_Ddctr = "";
        private string mState_Ddctr = "";
        private string mPinCd_Ddctr = "";
        private string meMail_Ddctr = "";
        private string mStdCd_Ddctr = "";
        private string mTel1_Ddctr = "";
        private string mType_Ddctr = "";
        private string mName_RDdctr = "";
        private string mDsgntn_RDdctr = "";
        private string mAddrs1_RDdctr = "";
        private string mAddrs2_RDdctr = "";
        private string mAddrs3_RDdctr = "";
        private string mAddrs4_RDdctr = "";
        private string mAddrs5_RDdctr = "";
        private string mState_RDdctr = "";
        private string mPinCd_RDdctr = "";
        private string meMail_RDdctr = "";
        private string mStdCd_RDdctr = "";
        private string mTel1_RDdctr = "";
        private string mCountSalry = "";
        private Tds_Fvu_CD[] mFvu_CD = new Tds_Fvu_CD[0];
        private Tds_Fvu_SD[] mFvu_SD = new Tds_Fvu_SD[0];

        /// <summary>
        /// Each header key here carries a Reference to Tds_Fvu_FH with Update set to Cascade, so a
        /// change to the header's key is meant to flow into these columns as well.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyForm_No { get { return mKyForm_No; } set { mKyForm_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyQrtr_No { get { return mKyQrtr_No; } set { mKyQrtr_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyReturn_Ctr { get { return mKyReturn_Ctr; } set { mKyReturn_Ctr = value; } }
        /// <summary>
        /// Field 2, and a fifth key column, so the batches of one return are told apart by
        /// Batch_No.
        /// </summary>
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(2)]
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value ?? ""; } }
        /// <summary>
        /// Field 3, held as text, so a blank count reads "" and not 0.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(3)]
        public string Chlln_Count { get { return mChlln_Count; } set { mChlln_Count = value ?? ""; } }
        /// <summary>
        /// The CsvValue positions skip some numbers, such as 4-13, 15-17, 30, 42 and 45-47. No
        /// property here reads those positions.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(14)]
        public string PAN_Ddctr { get { return mPAN_Ddctr; } set { mPAN_Ddctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(18)]
        public string Name_Ddctr { get { return mName_Ddctr; } set { mName_Ddctr = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(19)]
        public string BrDiv_Ddctr { get { return mBrDiv_Ddctr; } set { mBrDiv_Ddctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(20)]
        public string Addrs1_Ddctr { get { return mAddrs1_Ddctr; } set { mAddrs1_Ddctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(21)]
        public string Addrs2_Ddctr { get { return mAddrs2_Ddctr; } set { mAddrs2_Ddctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(22)]
        public string Addrs3_Ddctr { get { return mAddrs3_Ddctr; } set { mAddrs3_Ddctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(23)]
        public string Addrs4_Ddctr { get { return mAddrs4_Ddctr; } set { mAddrs4_Ddctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(24)]
        public string Addrs5_Ddctr { get { return mAddrs5_Ddctr; } set { mAddrs5_Ddctr = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(25)]
        public string State_Ddctr { get { return mState_Ddctr; } set { mState_Ddctr = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(26)]
        public string PinCd_Ddctr { get { return mPinCd_Ddctr; } set { mPinCd_Ddctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(27)]
        public string eMail_Ddctr { get { return meMail_Ddctr; } set { meMail_Ddctr = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(28)]
        public string StdCd_Ddctr { get { return mStdCd_Ddctr; } set { mStdCd_Ddctr = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(29)]
        public string Tel1_Ddctr { get { return mTel1_Ddctr; } set { mTel1_Ddctr = value ?? ""; } }
        /// <summary>
        /// This closes the Ddctr block. The RDdctr block from 32 lists name, address lines, state,
        /// PinCd, eMail, StdCd and Tel1 in the same order as the block above.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(31)]
        public string Type_Ddctr { get { return mType_Ddctr; } set { mType_Ddctr = value ?? ""; } }
        /// <summary>
        /// Dsgntn_RDdctr at 33 takes the place BrDiv_Ddctr holds in the Ddctr block, and position
        /// 42 is skipped between eMail_RDdctr and StdCd_RDdctr.
        /// </summary>
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(32)]
        public string Name_RDdctr { get { return mName_RDdctr; } set { mName_RDdctr = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(33)]
        public string Dsgntn_RDdctr { get { return mDsgntn_RDdctr; } set { mDsgntn_RDdctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(34)]
        public string Addrs1_RDdctr { get { return mAddrs1_RDdctr; } set { mAddrs1_RDdctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(35)]
        public string Addrs2_RDdctr { get { return mAddrs2_RDdctr; } set { mAddrs2_RDdctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(36)]
        public string Addrs3_RDdctr { get { return mAddrs3_RDdctr; } set { mAddrs3_RDdctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(37)]
        public string Addrs4_RDdctr { get { return mAddrs4_RDdctr; } set { mAddrs4_RDdctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(38)]
        public string Addrs5_RDdctr { get { return mAddrs5_RDdctr; } set { mAddrs5_RDdctr = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(39)]
        public string State_RDdctr { get { return mState_RDdctr; } set { mState_RDdctr = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(40)]
        public string PinCd_RDdctr { get { return mPinCd_RDdctr; } set { mPinCd_RDdctr = value ?? ""; } }
        [Data(150, NullValue = ""), Column(NotNull = false), CsvValue(41)]
        public string eMail_RDdctr { get { return meMail_RDdctr; } set { meMail_RDdctr = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(43)]
        public string StdCd_RDdctr { get { return mStdCd_RDdctr; } set { mStdCd_RDdctr = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(44)]
        public string Tel1_RDdctr { get { return mTel1_RDdctr; } set { mTel1_RDdctr = value ?? ""; } }
        /// <summary>
        /// Field 48, the highest position read from a BH line.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(48)]
        public string CountSalry { get { return mCountSalry; } set { mCountSalry = value ?? ""; } }
        /// <summary>
        /// Both arrays start empty and map to no column. Fvu_CD holds the batch's challan records
        /// and Fvu_SD its salary records.
        /// </summary>
        public Tds_Fvu_CD[] Fvu_CD { get { return mFvu_CD; } set { mFvu_CD = value; } }
        public Tds_Fvu_SD[] Fvu_SD { get { return mFvu_SD; } set { mFvu_SD = value; } }
    }
    #endregion

    #region Tds_Fvu_CD
    /// <summary>
    /// FVU challan detail (CD) record.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Tds_Fvu_CD")]
    public class Tds_Fvu_CD
    {
        /// <summary>
        /// The same four header keys and defaults, again each with a cascading Reference to
        /// Tds_Fvu_FH.
        /// </summary>
        private long mCust_Id = -1;
        private int mKyForm_No = 0;
        private int mKyQrtr_No = 0;
        private int mKyReturn_Ctr = 0;
        private string mLine_No = "";
        private string mBatch_No = "";
        private string mChllnDtl_RecoNo = "";
        private string mDdctee_Count = "";
        private string mNilChlln_Indctr = "";
        private string mBnk_ChllnNo = "";
        private string mTv_No = "";
        private string mBsr_Cd = "";
        private string mBnkChlln_Date_Str = "";
        private string mOltas_TotDeposit = "";
        private Tds_Fvu_DD[] mFvu_DD = new Tds_Fvu_DD[0];

        [Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyForm_No { get { return mKyForm_No; } set { mKyForm_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyQrtr_No { get { return mKyQrtr_No; } set { mKyQrtr_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyReturn_Ctr { get { return mKyReturn_Ctr; } set { mKyReturn_Ctr = value; } }
        /// <summary>
        /// Field 0 of the CD line. It is not a key column, so two records that differ only in
        /// Line_No share one key.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(0)]
        public string Line_No { get { return mLine_No; } set { mLine_No = value ?? ""; } }
        /// <summary>
        /// The key is the four header keys, Batch_No and ChllnDtl_RecoNo. The same ChllnDtl_RecoNo
        /// can therefore appear under two batches, but a second one within a batch gives the same
        /// key.
        /// </summary>
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(2)]
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value ?? ""; } }
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(3)]
        public string ChllnDtl_RecoNo { get { return mChllnDtl_RecoNo; } set { mChllnDtl_RecoNo = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(4)]
        public string Ddctee_Count { get { return mDdctee_Count; } set { mDdctee_Count = value ?? ""; } }
        /// <summary>
        /// Kept as the raw field text; nothing in this class reads or interprets it.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(5)]
        public string NilChlln_Indctr { get { return mNilChlln_Indctr; } set { mNilChlln_Indctr = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(11)]
        public string Bnk_ChllnNo { get { return mBnk_ChllnNo; } set { mBnk_ChllnNo = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(13)]
        public string Tv_No { get { return mTv_No; } set { mTv_No = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(15)]
        public string Bsr_Cd { get { return mBsr_Cd; } set { mBsr_Cd = value ?? ""; } }
        /// <summary>
        /// Only the text of field 17 is stored. BnkChlln_Date parses it on every read and is not
        /// itself a column.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(17)]
        public string BnkChlln_Date_Str { get { return mBnkChlln_Date_Str; } set { mBnkChlln_Date_Str = value ?? ""; } }
        /// <summary>
        /// Field 26, the highest position read from a CD line, held as text.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(26)]
        public string Oltas_TotDeposit { get { return mOltas_TotDeposit; } set { mOltas_TotDeposit = value ?? ""; } }
        /// <summary>
        /// This challan's deductee records. The array starts empty and maps to no column.
        /// </summary>
        public Tds_Fvu_DD[] Fvu_DD { get { return mFvu_DD; } set { mFvu_DD = value; } }
        /// <summary>
        /// Date of deposit as filed (the file writes ddMMyyyy); DateBad when blank.
        /// </summary>
        public DateTime BnkChlln_Date { get { return TdsRvsn.ParseFvuDate(mBnkChlln_Date_Str); } }
    }
    #endregion

    #region Tds_Fvu_DD
    /// <summary>
    /// FVU deductee detail (DD) record.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Tds_Fvu_DD")]
    public class Tds_Fvu_DD
    {
        /// <summary>
        /// The same four header keys and defaults. This record type has no child array.
        /// </summary>
        private long mCust_Id = -1;
        private int mKyForm_No = 0;
        private int mKyQrtr_No = 0;
        private int mKyReturn_Ctr = 0;
        private string mLine_No = "";
        private string mBatch_No = "";
        private string mChllnDtl_RecoNo = "";
        private string mDdctee_RecoNo = "";
        private string mDdctee_PAN = "";
        private string mLastDdctee_PanRef = "";
        private string mDdctee_Tds = "";
        private string mDdctee_Surchrg = "";
        private string mDdctee_Ecss = "";
        private string mTotTax_Ddctd = "";
        private string mTotTax_Depstd = "";
        private string mAmtPayCr = "";
        private string mAmtPayCr_Date = "";
        private string mDdctd_Date = "";
        private string mRate_Tax = "";
        private string mLowrReason = "";

        [Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyForm_No { get { return mKyForm_No; } set { mKyForm_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyQrtr_No { get { return mKyQrtr_No; } set { mKyQrtr_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyReturn_Ctr { get { return mKyReturn_Ctr; } set { mKyReturn_Ctr = value; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(0)]
        public string Line_No { get { return mLine_No; } set { mLine_No = value ?? ""; } }
        /// <summary>
        /// Batch_No, ChllnDtl_RecoNo and Ddctee_RecoNo are all key columns, which ties each
        /// deductee row to one challan of one batch. The same Ddctee_RecoNo under another challan
        /// is a different row.
        /// </summary>
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(2)]
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value ?? ""; } }
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(3)]
        public string ChllnDtl_RecoNo { get { return mChllnDtl_RecoNo; } set { mChllnDtl_RecoNo = value ?? ""; } }
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(4)]
        public string Ddctee_RecoNo { get { return mDdctee_RecoNo; } set { mDdctee_RecoNo = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(9)]
        public string Ddctee_PAN { get { return mDdctee_PAN; } set { mDdctee_PAN = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(11)]
        public string LastDdctee_PanRef { get { return mLastDdctee_PanRef; } set { mLastDdctee_PanRef = value ?? ""; } }
        /// <summary>
        /// Fields 13 to 16 and 18 hold amounts as text. To add them, a caller must parse each one
        /// and treat a blank "" as no value.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(13)]
        public string Ddctee_Tds { get { return mDdctee_Tds; } set { mDdctee_Tds = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(14)]
        public string Ddctee_Surchrg { get { return mDdctee_Surchrg; } set { mDdctee_Surchrg = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(15)]
        public string Ddctee_Ecss { get { return mDdctee_Ecss; } set { mDdctee_Ecss = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(16)]
        public string TotTax_Ddctd { get { return mTotTax_Ddctd; } set { mTotTax_Ddctd = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(18)]
        public string TotTax_Depstd { get { return mTotTax_Depstd; } set { mTotTax_Depstd = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(21)]
        public string AmtPayCr { get { return mAmtPayCr; } set { mAmtPayCr = value ?? ""; } }
        /// <summary>
        /// Both dates, at 22 and 23, are kept as raw text. Unlike the challan date on Tds_Fvu_CD,
        /// they have no parsed property here.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(22)]
        public string AmtPayCr_Date { get { return mAmtPayCr_Date; } set { mAmtPayCr_Date = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(23)]
        public string Ddctd_Date { get { return mDdctd_Date; } set { mDdctd_Date = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(25)]
        public string Rate_Tax { get { return mRate_Tax; } set { mRate_Tax = value ?? ""; } }
        /// <summary>
        /// Field 29, the highest position read from a DD line.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(29)]
        public string LowrReason { get { return mLowrReason; } set { mLowrReason = value ?? ""; } }
    }
    #endregion

    #region Tds_Fvu_SD
    /// <summary>
    /// FVU salary detail (SD) record.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Tds_Fvu_SD")]
    public class Tds_Fvu_SD
    {
        /// <summary>
        /// The same four header keys and defaults as the other records.
        /// </summary>
        private long mCust_Id = -1;
        private int mKyForm_No = 0;
        private int mKyQrtr_No = 0;
        private int mKyReturn_Ctr = 0;
        private string mLine_No = "";
        private string mBatch_No = "";
        private string mSalDtl_RecoNo = "";
        private string mEmplyee_PAN = "";
        private string mCount_Sec16 = "";
        private string mGti_Amt = "";
        private string mCount_6A = "";
        private Tds_Fvu_S16[] mFvu_S16 = new Tds_Fvu_S16[0];
        private Tds_Fvu_D6A[] mFvu_D6A = new Tds_Fvu_D6A[0];

        [Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyForm_No { get { return mKyForm_No; } set { mKyForm_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyQrtr_No { get { return mKyQrtr_No; } set { mKyQrtr_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyReturn_Ctr { get { return mKyReturn_Ctr; } set { mKyReturn_Ctr = value; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(0)]
        public string Line_No { get { return mLine_No; } set { mLine_No = value ?? ""; } }
        /// <summary>
        /// The key ends with Batch_No and SalDtl_RecoNo. The S16 and D6A records repeat both to
        /// name the salary row they belong to.
        /// </summary>
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(2)]
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value ?? ""; } }
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(3)]
        public string SalDtl_RecoNo { get { return mSalDtl_RecoNo; } set { mSalDtl_RecoNo = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(6)]
        public string Emplyee_PAN { get { return mEmplyee_PAN; } set { mEmplyee_PAN = value ?? ""; } }
        /// <summary>
        /// Count_Sec16 at 14 and Count_6A at 20 stay text and are not compared here with the
        /// lengths of Fvu_S16 and Fvu_D6A.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(14)]
        public string Count_Sec16 { get { return mCount_Sec16; } set { mCount_Sec16 = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(18)]
        public string Gti_Amt { get { return mGti_Amt; } set { mGti_Amt = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(20)]
        public string Count_6A { get { return mCount_6A; } set { mCount_6A = value ?? ""; } }
        /// <summary>
        /// This salary row's section 16 lines and chapter VI-A lines. Both arrays start empty and
        /// map to no column.
        /// </summary>
        public Tds_Fvu_S16[] Fvu_S16 { get { return mFvu_S16; } set { mFvu_S16 = value; } }
        public Tds_Fvu_D6A[] Fvu_D6A { get { return mFvu_D6A; } set { mFvu_D6A = value; } }
    }
    #endregion

    #region Tds_Fvu_S16
    /// <summary>
    /// FVU section 16 detail (S16) record.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Tds_Fvu_S16")]
    public class Tds_Fvu_S16
    {
        /// <summary>
        /// Unlike the other detail records, this one has no Line_No; its first mapped field is
        /// Batch_No at position 2.
        /// </summary>
        private long mCust_Id = -1;
        private int mKyForm_No = 0;
        private int mKyQrtr_No = 0;
        private int mKyReturn_Ctr = 0;
        private string mBatch_No = "";
        private string mSalDtl_RecoNo = "";
        private string mSec16Dtl_RecoNo = "";
        private string mSec16_Id = "";
        private string mTotDedn_16 = "";

        [Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyForm_No { get { return mKyForm_No; } set { mKyForm_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyQrtr_No { get { return mKyQrtr_No; } set { mKyQrtr_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyReturn_Ctr { get { return mKyReturn_Ctr; } set { mKyReturn_Ctr = value; } }
        /// <summary>
        /// The key is the four header keys plus Batch_No, SalDtl_RecoNo and Sec16Dtl_RecoNo, so its
        /// numbering can repeat under another salary row.
        /// </summary>
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(2)]
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value ?? ""; } }
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(3)]
        public string SalDtl_RecoNo { get { return mSalDtl_RecoNo; } set { mSalDtl_RecoNo = value ?? ""; } }
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(4)]
        public string Sec16Dtl_RecoNo { get { return mSec16Dtl_RecoNo; } set { mSec16Dtl_RecoNo = value ?? ""; } }
        /// <summary>
        /// Sec16_Id at 5 and TotDedn_16 at 6 are kept as the file's text.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(5)]
        public string Sec16_Id { get { return mSec16_Id; } set { mSec16_Id = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(6)]
        public string TotDedn_16 { get { return mTotDedn_16; } set { mTotDedn_16 = value ?? ""; } }
    }
    #endregion

    #region Tds_Fvu_D6A
    /// <summary>
    /// FVU chapter VI-A detail (C6A) record.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Tds_Fvu_D6A")]
    public class Tds_Fvu_D6A
    {
        /// <summary>
        /// The same four header keys and defaults; Line_No comes from field 0 as in the CD, DD and
        /// SD records.
        /// </summary>
        private long mCust_Id = -1;
        private int mKyForm_No = 0;
        private int mKyQrtr_No = 0;
        private int mKyReturn_Ctr = 0;
        private string mLine_No = "";
        private string mBatch_No = "";
        private string mSalDtl_RecoNo = "";
        private string mD6ADtl_RecoNo = "";
        private string mD6ASec_Id = "";
        private string mDednD6A_Amt = "";
        /// <summary>
        /// Starts null, unlike the array fields, and holds a value only after a caller sets it.
        /// </summary>
        private Tds_Sal_Othr mPrevReturnD6A = null;

        [Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyForm_No { get { return mKyForm_No; } set { mKyForm_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyQrtr_No { get { return mKyQrtr_No; } set { mKyQrtr_No = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true), Reference(typeof(Tds_Fvu_FH), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        public int KyReturn_Ctr { get { return mKyReturn_Ctr; } set { mKyReturn_Ctr = value; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(0)]
        public string Line_No { get { return mLine_No; } set { mLine_No = value ?? ""; } }
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(2)]
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value ?? ""; } }
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(3)]
        public string SalDtl_RecoNo { get { return mSalDtl_RecoNo; } set { mSalDtl_RecoNo = value ?? ""; } }
        /// <summary>
        /// The key is the four header keys plus Batch_No, SalDtl_RecoNo and D6ADtl_RecoNo, so it is
        /// laid out like the S16 key.
        /// </summary>
        [Data(25, NullValue = ""), Column(Key = true, NotNull = true), CsvValue(4)]
        public string D6ADtl_RecoNo { get { return mD6ADtl_RecoNo; } set { mD6ADtl_RecoNo = value ?? ""; } }
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(5)]
        public string D6ASec_Id { get { return mD6ASec_Id; } set { mD6ASec_Id = value ?? ""; } }
        /// <summary>
        /// D6ASec_Id at 5 and DednD6A_Amt at 6 stay as text, like the matching S16 fields.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), CsvValue(6)]
        public string DednD6A_Amt { get { return mDednD6A_Amt; } set { mDednD6A_Amt = value ?? ""; } }
        /// <summary>
        /// The chapter VI-A row of the filed return this record was written from.
        /// </summary>
        public Tds_Sal_Othr PrevReturnD6A { get { return mPrevReturnD6A; } set { mPrevReturnD6A = value; } }
    }
    #endregion

}
