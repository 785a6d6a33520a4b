/*
 * Describes one return text file as a tree of plain record objects: a file header holds batch
 * headers, each batch holds its challan records and its salary records, each challan holds its
 * deductee records, and each salary record holds its section 16 and chapter VI-A records. Nearly
 * every field is a string, so amounts, counts and record numbers are stored already formatted as
 * they will appear, and the classes do no arithmetic or checking. Counts, totals and record
 * numbers are separate fields, never derived from the child arrays, so the filling code must keep
 * them in step with the children. Only the dates are DateTime values, which have to be formatted
 * when written.
 */
using System;
using BrileNex.Apps0910.Library;

namespace BrileNex.eTds0910.Data
{
    // Records of a quarterly TDS/TCS return text file (NSDL e-TDS layout, '^'-separated), filled
    // by Rep_Tds_Txt24Q/26Q/TxtRvsd and written by them field by field in file order. Each starts
    // with its record type and batch 1; the rest starts blank (dates as DateBad).

    #region File_Hdr
    /// <summary>
    /// Return file file header (FH) record.
    /// </summary>
    [Serializable]
    public class File_Hdr
    {
        /// <summary>
        /// Left blank by every record class; the filling code sets it.
        /// </summary>
        private string mLine_No = "";
        public string Line_No { get { return mLine_No; } set { mLine_No = value; } }
        /// <summary>
        /// Each record class presets its own type, here "FH", so the filler never needs to set it.
        /// </summary>
        private string mReco_Type = "FH";
        public string Reco_Type { get { return mReco_Type; } set { mReco_Type = value; } }
        /// <summary>
        /// These four header fields start with fixed values that are written unchanged unless the
        /// filler overwrites them; the class attaches no meaning to them.
        /// </summary>
        private string mFile_Type = "SL1";
        public string File_Type { get { return mFile_Type; } set { mFile_Type = value; } }
        private string mUpload_Type = "R";
        public string Upload_Type { get { return mUpload_Type; } set { mUpload_Type = value; } }
        private string mFileSequnc_No = "1";
        public string FileSequnc_No { get { return mFileSequnc_No; } set { mFileSequnc_No = value; } }
        private string mUploader_Type = "D";
        public string Uploader_Type { get { return mUploader_Type; } set { mUploader_Type = value; } }
        /// <summary>
        /// Deductor TAN at file level; Batch_Hdr keeps its own TAN_Ddctr, and nothing copies one
        /// into the other.
        /// </summary>
        private string mTan_Ddctr = "";
        public string Tan_Ddctr { get { return mTan_Ddctr; } set { mTan_Ddctr = value; } }
        /// <summary>
        /// Starts as "1" although BatchHdr starts empty; it is a separate string, not
        /// BatchHdr.Length, so a filler that writes more than one batch must set it as well.
        /// </summary>
        private string mTotNo_Batch = "1";
        public string TotNo_Batch { get { return mTotNo_Batch; } set { mTotNo_Batch = value; } }
        private string mName_RPU = "";
        public string Name_RPU { get { return mName_RPU; } set { mName_RPU = value; } }
        /// <summary>
        /// The hash and version fields all start blank and go out blank unless set.
        /// </summary>
        private string mReco_Hash = "";
        public string Reco_Hash { get { return mReco_Hash; } set { mReco_Hash = value; } }
        private string mFvu_Versn = "";
        public string Fvu_Versn { get { return mFvu_Versn; } set { mFvu_Versn = value; } }
        private string mFile_Hash = "";
        public string File_Hash { get { return mFile_Hash; } set { mFile_Hash = value; } }
        private string mSam_Versn = "";
        public string Sam_Versn { get { return mSam_Versn; } set { mSam_Versn = value; } }
        private string mSam_Hash = "";
        public string Sam_Hash { get { return mSam_Hash; } set { mSam_Hash = value; } }
        private string mScm_Versn = "";
        public string Scm_Versn { get { return mScm_Versn; } set { mScm_Versn = value; } }
        private string mScm_Hash = "";
        public string Scm_Hash { get { return mScm_Hash; } set { mScm_Hash = value; } }
        /// <summary>
        /// An empty array rather than null, so a writer can loop over the batches of a fresh
        /// header; the setter replaces the whole array, and there is no way to append one batch.
        /// </summary>
        private Batch_Hdr[] mBatchHdr = new Batch_Hdr[0];
        public Batch_Hdr[] BatchHdr { get { return mBatchHdr; } set { mBatchHdr = value; } }
    }
    #endregion

    #region Batch_Hdr
    /// <summary>
    /// Return file batch header (BH) record.
    /// </summary>
    [Serializable]
    public class Batch_Hdr
    {
        private string mLine_No = "";
        public string Line_No { get { return mLine_No; } set { mLine_No = value; } }
        private string mReco_Type = "BH";
        public string Reco_Type { get { return mReco_Type; } set { mReco_Type = value; } }
        /// <summary>
        /// Batch "1" here matches the "1" preset in every child record only by default: changing it
        /// on the batch leaves the challan, deductee and salary records at "1".
        /// </summary>
        private string mBatch_No = "1";
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value; } }
        /// <summary>
        /// Challan count kept as text and set independently of Challans.Length.
        /// </summary>
        private string mChlln_Count = "";
        public string Chlln_Count { get { return mChlln_Count; } set { mChlln_Count = value; } }
        private string mForm_No = "";
        public string Form_No { get { return mForm_No; } set { mForm_No = value; } }
        private string mTrnsctn_Type = "";
        public string Trnsctn_Type { get { return mTrnsctn_Type; } set { mTrnsctn_Type = value; } }
        private string mBatchUpdtn_Indctr = "";
        public string BatchUpdtn_Indctr { get { return mBatchUpdtn_Indctr; } set { mBatchUpdtn_Indctr = value; } }
        /// <summary>
        /// The original, previous and current receipt numbers all start blank until a filler sets
        /// them.
        /// </summary>
        private string mOrgnl_RRRno = "";
        public string Orgnl_RRRno { get { return mOrgnl_RRRno; } set { mOrgnl_RRRno = value; } }
        private string mPrvs_RRRno = "";
        public string Prvs_RRRno { get { return mPrvs_RRRno; } set { mPrvs_RRRno = value; } }
        private string mRRRno = "";
        public string RRRno { get { return mRRRno; } set { mRRRno = value; } }
        /// <summary>
        /// Unlike the DateTime dates of the challan, deductee and salary records, this date is held
        /// as text and written exactly as the filler formatted it.
        /// </summary>
        private string mRRR_Dt = "";
        public string RRR_Dt { get { return mRRR_Dt; } set { mRRR_Dt = value; } }
        /// <summary>
        /// Each field named with "Last" sits beside a field of the same name without it; the two
        /// are independent strings and nothing here fills one from the other.
        /// </summary>
        private string mLastTAN_Ddctr = "";
        public string LastTAN_Ddctr { get { return mLastTAN_Ddctr; } set { mLastTAN_Ddctr = value; } }
        private string mTAN_Ddctr = "";
        public string TAN_Ddctr { get { return mTAN_Ddctr; } set { mTAN_Ddctr = value; } }
        /// <summary>
        /// A blank filler still takes its place in the written field sequence, so every later field
        /// keeps its position in the '^'-separated line.
        /// </summary>
        private string mFiller1 = "";
        public string Filler1 { get { return mFiller1; } set { mFiller1 = value; } }
        private string mPAN_Ddctr = "";
        public string PAN_Ddctr { get { return mPAN_Ddctr; } set { mPAN_Ddctr = value; } }
        /// <summary>
        /// Assessment year, financial year and period are free text; nothing checks them against
        /// one another.
        /// </summary>
        private string mAss_Yr = "";
        public string Ass_Yr { get { return mAss_Yr; } set { mAss_Yr = value; } }
        private string mFin_Yr = "";
        public string Fin_Yr { get { return mFin_Yr; } set { mFin_Yr = value; } }
        private string mPeriod = "";
        public string Period { get { return mPeriod; } set { mPeriod = value; } }
        private string mName_Ddctr = "";
        public string Name_Ddctr { get { return mName_Ddctr; } set { mName_Ddctr = value; } }
        private string mBrDiv_Ddctr = "";
        public string BrDiv_Ddctr { get { return mBrDiv_Ddctr; } set { mBrDiv_Ddctr = value; } }
        /// <summary>
        /// Five address lines for the deductor, matched by five for the responsible person further
        /// down; each is written as its own field even when empty.
        /// </summary>
        private string mAddrs1_Ddctr = "";
        public string Addrs1_Ddctr { get { return mAddrs1_Ddctr; } set { mAddrs1_Ddctr = value; } }
        private string mAddrs2_Ddctr = "";
        public string Addrs2_Ddctr { get { return mAddrs2_Ddctr; } set { mAddrs2_Ddctr = value; } }
        private string mAddrs3_Ddctr = "";
        public string Addrs3_Ddctr { get { return mAddrs3_Ddctr; } set { mAddrs3_Ddctr = value; } }
        private string mAddrs4_Ddctr = "";
        public string Addrs4_Ddctr { get { return mAddrs4_Ddctr; } set { mAddrs4_Ddctr = value; } }
        private string mAddrs5_Ddctr = "";
        public string Addrs5_Ddctr { get { return mAddrs5_Ddctr; } set { mAddrs5_Ddctr = value; } }
        private string mState_Ddctr = "";
        public string State_Ddctr { get { return mState_Ddctr; } set { mState_Ddctr = value; } }
        /// <summary>
        /// PIN, STD code and telephone are text, so any padding is kept exactly as the filler set
        /// it.
        /// </summary>
        private string mPinCd_Ddctr = "";
        public string PinCd_Ddctr { get { return mPinCd_Ddctr; } set { mPinCd_Ddctr = value; } }
        private string meMail_Ddctr = "";
        public string eMail_Ddctr { get { return meMail_Ddctr; } set { meMail_Ddctr = value; } }
        private string mStdCd_Ddctr = "";
        public string StdCd_Ddctr { get { return mStdCd_Ddctr; } set { mStdCd_Ddctr = value; } }
        private string mTel1_Ddctr = "";
        public string Tel1_Ddctr { get { return mTel1_Ddctr; } set { mTel1_Ddctr = value; } }
        private string mChngdAddrs_Ddctr = "";
        public string ChngdAddrs_Ddctr { get { return mChngdAddrs_Ddctr; } set { mChngdAddrs_Ddctr = value; } }
        private string mType_Ddctr = "";
        public string Type_Ddctr { get { return mType_Ddctr; } set { mType_Ddctr = value; } }
        private string mName_RDdctr = "";
        public string Name_RDdctr { get { return mName_RDdctr; } set { mName_RDdctr = value; } }
        private string mDsgntn_RDdctr = "";
        public string Dsgntn_RDdctr { get { return mDsgntn_RDdctr; } set { mDsgntn_RDdctr = value; } }
        private string mAddrs1_RDdctr = "";
        public string Addrs1_RDdctr { get { return mAddrs1_RDdctr; } set { mAddrs1_RDdctr = value; } }
        private string mAddrs2_RDdctr = "";
        public string Addrs2_RDdctr { get { return mAddrs2_RDdctr; } set { mAddrs2_RDdctr = value; } }
        private string mAddrs3_RDdctr = "";
        public string Addrs3_RDdctr { get { return mAddrs3_RDdctr; } set { mAddrs3_RDdctr = value; } }
        private string mAddrs4_RDdctr = "";
        public string Addrs4_RDdctr { get { return mAddrs4_RDdctr; } set { mAddrs4_RDdctr = value; } }
        private string mAddrs5_RDdctr = "";
        public string Addrs5_RDdctr { get { return mAddrs5_RDdctr; } set { mAddrs5_RDdctr = value; } }
        private string mState_RDdctr = "";
        public string State_RDdctr { get { return mState_RDdctr; } set { mState_RDdctr = value; } }
        private string mPinCd_RDdctr = "";
        public string PinCd_RDdctr { get { return mPinCd_RDdctr; } set { mPinCd_RDdctr = value; } }
        private string meMail_RDdctr = "";
        public string eMail_RDdctr { get { return meMail_RDdctr; } set { meMail_RDdctr = value; } }
        private string mRemark = "";
        public string Remark { get { return mRemark; } set { mRemark = value; } }
        private string mStdCd_RDdctr = "";
        public string StdCd_RDdctr { get { return mStdCd_RDdctr; } set { mStdCd_RDdctr = value; } }
        private string mTel1_RDdctr = "";
        public string Tel1_RDdctr { get { return mTel1_RDdctr; } set { mTel1_RDdctr = value; } }
        private string mChngdAddrs_RDdctr = "";
        public string ChngdAddrs_RDdctr { get { return mChngdAddrs_RDdctr; } set { mChngdAddrs_RDdctr = value; } }
        /// <summary>
        /// Challan total held as text; it is not summed from Challans and has to be set to agree
        /// with them.
        /// </summary>
        private string mBatchTot_Chlln = "";
        public string BatchTot_Chlln { get { return mBatchTot_Chlln; } set { mBatchTot_Chlln = value; } }
        private string mTdsCircle = "";
        public string TdsCircle { get { return mTdsCircle; } set { mTdsCircle = value; } }
        /// <summary>
        /// Count and total of the salary records, again text that stands apart from SalDtl_Hdrs.
        /// </summary>
        private string mCountSalry = "";
        public string CountSalry { get { return mCountSalry; } set { mCountSalry = value; } }
        private string mBatchTot_Salry = "";
        public string BatchTot_Salry { get { return mBatchTot_Salry; } set { mBatchTot_Salry = value; } }
        /// <summary>
        /// Approval flag and number start blank; nothing here requires a number when the flag is
        /// set.
        /// </summary>
        private string mAoApproval = "";
        public string AoApproval { get { return mAoApproval; } set { mAoApproval = value; } }
        private string mAoApproval_No = "";
        public string AoApproval_No { get { return mAoApproval_No; } set { mAoApproval_No = value; } }
        private string mLastType_Ddctr = "";
        public string LastType_Ddctr { get { return mLastType_Ddctr; } set { mLastType_Ddctr = value; } }
        private string mState_DdctrType = "";
        public string State_DdctrType { get { return mState_DdctrType; } set { mState_DdctrType = value; } }
        /// <summary>
        /// These office, ministry and registration fields start blank and stay blank unless filled.
        /// </summary>
        private string mPAO_Code = "";
        public string PAO_Code { get { return mPAO_Code; } set { mPAO_Code = value; } }
        private string mDDO_Code = "";
        public string DDO_Code { get { return mDDO_Code; } set { mDDO_Code = value; } }
        private string mMinistry_Name = "";
        public string Ministry_Name { get { return mMinistry_Name; } set { mMinistry_Name = value; } }
        private string mMinistry_NameOthr = "";
        public string Ministry_NameOthr { get { return mMinistry_NameOthr; } set { mMinistry_NameOthr = value; } }
        private string mFiller2 = "";
        public string Filler2 { get { return mFiller2; } set { mFiller2 = value; } }
        private string mPAO_Regn_No = "";
        public string PAO_Regn_No { get { return mPAO_Regn_No; } set { mPAO_Regn_No = value; } }
        private string mDDO_Regn_No = "";
        public string DDO_Regn_No { get { return mDDO_Regn_No; } set { mDDO_Regn_No = value; } }
        private string mReco_Hash = "";
        public string Reco_Hash { get { return mReco_Hash; } set { mReco_Hash = value; } }
        /// <summary>
        /// Challan and salary records both hang directly off the batch: salary records sit under no
        /// challan, while deductee records sit under their challan.
        /// </summary>
        private CC_Hdr[] mChallans = new CC_Hdr[0];
        public CC_Hdr[] Challans { get { return mChallans; } set { mChallans = value; } }
        private SD_Hdr[] mSalDtl_Hdrs = new SD_Hdr[0];
        public SD_Hdr[] SalDtl_Hdrs { get { return mSalDtl_Hdrs; } set { mSalDtl_Hdrs = value; } }
    }
    #endregion

    #region CC_Hdr
    /// <summary>
    /// Return file challan detail (CD) record.
    /// </summary>
    [Serializable]
    public class CC_Hdr
    {
        private string mLine_No = "";
        public string Line_No { get { return mLine_No; } set { mLine_No = value; } }
        /// <summary>
        /// The class is CC_Hdr, but its preset record type is "CD".
        /// </summary>
        private string mReco_Type = "CD";
        public string Reco_Type { get { return mReco_Type; } set { mReco_Type = value; } }
        private string mBatch_No = "1";
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value; } }
        /// <summary>
        /// The same record number field appears on each DD_Hdr; placing deductees in Deductees does
        /// not set it, so the filler must give parent and children the same value.
        /// </summary>
        private string mChllnDtl_RecoNo = "";
        public string ChllnDtl_RecoNo { get { return mChllnDtl_RecoNo; } set { mChllnDtl_RecoNo = value; } }
        /// <summary>
        /// Deductee count as text, separate from Deductees.Length.
        /// </summary>
        private string mDdctee_Count = "";
        public string Ddctee_Count { get { return mDdctee_Count; } set { mDdctee_Count = value; } }
        /// <summary>
        /// Nil-challan and update indicators start blank.
        /// </summary>
        private string mNilChlln_Indctr = "";
        public string NilChlln_Indctr { get { return mNilChlln_Indctr; } set { mNilChlln_Indctr = value; } }
        private string mChllnUpdtn_Indctr = "";
        public string ChllnUpdtn_Indctr { get { return mChllnUpdtn_Indctr; } set { mChllnUpdtn_Indctr = value; } }
        private string mFiller2 = "";
        public string Filler2 { get { return mFiller2; } set { mFiller2 = value; } }
        private string mFiller3 = "";
        public string Filler3 { get { return mFiller3; } set { mFiller3 = value; } }
        private string mFiller4 = "";
        public string Filler4 { get { return mFiller4; } set { mFiller4 = value; } }
        /// <summary>
        /// Bank challan number, transfer voucher number and BSR code each have a "Last" twin that
        /// starts blank and is set separately.
        /// </summary>
        private string mLastBnk_ChllnNo = "";
        public string LastBnk_ChllnNo { get { return mLastBnk_ChllnNo; } set { mLastBnk_ChllnNo = value; } }
        private string mBnk_ChllnNo = "";
        public string Bnk_ChllnNo { get { return mBnk_ChllnNo; } set { mBnk_ChllnNo = value; } }
        private string mLastTv_No = "";
        public string LastTv_No { get { return mLastTv_No; } set { mLastTv_No = value; } }
        private string mTv_No = "";
        public string Tv_No { get { return mTv_No; } set { mTv_No = value; } }
        private string mLastBsr_Cd = "";
        public string LastBsr_Cd { get { return mLastBsr_Cd; } set { mLastBsr_Cd = value; } }
        private string mBsr_Cd = "";
        public string Bsr_Cd { get { return mBsr_Cd; } set { mBsr_Cd = value; } }
        private string mFiller5 = "";
        public string Filler5 { get { return mFiller5; } set { mFiller5 = value; } }
        private string mFiller6 = "";
        public string Filler6 { get { return mFiller6; } set { mFiller6 = value; } }
        private string mSectn = "";
        public string Sectn { get { return mSectn; } set { mSectn = value; } }
        /// <summary>
        /// Tax, surcharge, cess, interest, other amounts and their total are all text; the total is
        /// not computed from the parts.
        /// </summary>
        private string mOltas_Tds = "";
        public string Oltas_Tds { get { return mOltas_Tds; } set { mOltas_Tds = value; } }
        private string mOltas_Surchrg = "";
        public string Oltas_Surchrg { get { return mOltas_Surchrg; } set { mOltas_Surchrg = value; } }
        private string mOltas_Ecss = "";
        public string Oltas_Ecss { get { return mOltas_Ecss; } set { mOltas_Ecss = value; } }
        private string mOltas_Interest = "";
        public string Oltas_Interest { get { return mOltas_Interest; } set { mOltas_Interest = value; } }
        private string mOltas_Others = "";
        public string Oltas_Others { get { return mOltas_Others; } set { mOltas_Others = value; } }
        private string mOltas_TotDeposit = "";
        public string Oltas_TotDeposit { get { return mOltas_TotDeposit; } set { mOltas_TotDeposit = value; } }
        private string mOltasLast_TotDeposit = "";
        public string OltasLast_TotDeposit { get { return mOltasLast_TotDeposit; } set { mOltasLast_TotDeposit = value; } }
        /// <summary>
        /// These deductee-side totals are stored on the challan as text; nothing sums them from the
        /// Deductees records.
        /// </summary>
        private string mDdctee_TotDeposit = "";
        public string Ddctee_TotDeposit { get { return mDdctee_TotDeposit; } set { mDdctee_TotDeposit = value; } }
        private string mDdctee_Tds = "";
        public string Ddctee_Tds { get { return mDdctee_Tds; } set { mDdctee_Tds = value; } }
        private string mDdctee_Surchrg = "";
        public string Ddctee_Surchrg { get { return mDdctee_Surchrg; } set { mDdctee_Surchrg = value; } }
        private string mDdctee_Ecss = "";
        public string Ddctee_Ecss { get { return mDdctee_Ecss; } set { mDdctee_Ecss = value; } }
        private string mDdcteeTot_TxSurEcss = "";
        public string DdcteeTot_TxSurEcss { get { return mDdcteeTot_TxSurEcss; } set { mDdcteeTot_TxSurEcss = value; } }
        private string mDdctee_Int = "";
        public string Ddctee_Int { get { return mDdctee_Int; } set { mDdctee_Int = value; } }
        private string mDdctee_Othrs = "";
        public string Ddctee_Othrs { get { return mDdctee_Othrs; } set { mDdctee_Othrs = value; } }
        private string mChqDD_No = "";
        public string ChqDD_No { get { return mChqDD_No; } set { mChqDD_No = value; } }
        private string mBukNtry = "";
        public string BukNtry { get { return mBukNtry; } set { mBukNtry = value; } }
        private string mRemarks = "";
        public string Remarks { get { return mRemarks; } set { mRemarks = value; } }
        private string mReco_Hash = "";
        public string Reco_Hash { get { return mReco_Hash; } set { mReco_Hash = value; } }
        /// <summary>
        /// Dates start at UtilsDate.DateBad, which marks an unset date; test against it before
        /// formatting rather than writing it out as a real date.
        /// </summary>
        private DateTime mLastBnkChlln_Date = UtilsDate.DateBad;
        public DateTime LastBnkChlln_Date { get { return mLastBnkChlln_Date; } set { mLastBnkChlln_Date = value; } }
        private DateTime mBnkChlln_Date = UtilsDate.DateBad;
        public DateTime BnkChlln_Date { get { return mBnkChlln_Date; } set { mBnkChlln_Date = value; } }
        /// <summary>
        /// Deductee records of this challan, empty by default.
        /// </summary>
        private DD_Hdr[] mDeductees = new DD_Hdr[0];
        public DD_Hdr[] Deductees { get { return mDeductees; } set { mDeductees = value; } }
    }
    #endregion

    #region DD_Hdr
    /// <summary>
    /// Return file deductee detail (DD) record.
    /// </summary>
    [Serializable]
    public class DD_Hdr
    {
        private string mLine_No = "";
        public string Line_No { get { return mLine_No; } set { mLine_No = value; } }
        /// <summary>
        /// Preset record type "DD".
        /// </summary>
        private string mReco_Type = "DD";
        public string Reco_Type { get { return mReco_Type; } set { mReco_Type = value; } }
        private string mBatch_No = "1";
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value; } }
        /// <summary>
        /// Must equal ChllnDtl_RecoNo of the challan this record sits under; the class only holds
        /// the value.
        /// </summary>
        private string mChllnDtl_RecoNo = "";
        public string ChllnDtl_RecoNo { get { return mChllnDtl_RecoNo; } set { mChllnDtl_RecoNo = value; } }
        /// <summary>
        /// Deductee record number, employee serial number and deductee code are all text.
        /// </summary>
        private string mDdctee_RecoNo = "";
        public string Ddctee_RecoNo { get { return mDdctee_RecoNo; } set { mDdctee_RecoNo = value; } }
        private string mMode = "";
        public string Mode { get { return mMode; } set { mMode = value; } }
        private string mEmplyee_SrlNo = "";
        public string Emplyee_SrlNo { get { return mEmplyee_SrlNo; } set { mEmplyee_SrlNo = value; } }
        private string mDdctee_Code = "";
        public string Ddctee_Code { get { return mDdctee_Code; } set { mDdctee_Code = value; } }
        /// <summary>
        /// PAN and PAN reference each have a "Last" twin; all four start blank.
        /// </summary>
        private string mLastDdctee_PAN = "";
        public string LastDdctee_PAN { get { return mLastDdctee_PAN; } set { mLastDdctee_PAN = value; } }
        private string mDdctee_PAN = "";
        public string Ddctee_PAN { get { return mDdctee_PAN; } set { mDdctee_PAN = value; } }
        private string mLastDdctee_PanRef = "";
        public string LastDdctee_PanRef { get { return mLastDdctee_PanRef; } set { mLastDdctee_PanRef = value; } }
        private string mDdctee_PanRef = "";
        public string Ddctee_PanRef { get { return mDdctee_PanRef; } set { mDdctee_PanRef = value; } }
        private string mDdctee_Name = "";
        public string Ddctee_Name { get { return mDdctee_Name; } set { mDdctee_Name = value; } }
        /// <summary>
        /// Tax, surcharge and cess as text; TotTax_Ddctd is a separate field, not computed here as
        /// their sum.
        /// </summary>
        private string mDdctee_Tds = "";
        public string Ddctee_Tds { get { return mDdctee_Tds; } set { mDdctee_Tds = value; } }
        private string mDdctee_Surchrg = "";
        public string Ddctee_Surchrg { get { return mDdctee_Surchrg; } set { mDdctee_Surchrg = value; } }
        private string mDdctee_Ecss = "";
        public string Ddctee_Ecss { get { return mDdctee_Ecss; } set { mDdctee_Ecss = value; } }
        private string mTotTax_Ddctd = "";
        public string TotTax_Ddctd { get { return mTotTax_Ddctd; } set { mTotTax_Ddctd = value; } }
        private string mLastTotTax_Ddctd = "";
        public string LastTotTax_Ddctd { get { return mLastTotTax_Ddctd; } set { mLastTotTax_Ddctd = value; } }
        /// <summary>
        /// Tax deposited and its "Last" twin, independent of the deducted amounts.
        /// </summary>
        private string mTotTax_Depstd = "";
        public string TotTax_Depstd { get { return mTotTax_Depstd; } set { mTotTax_Depstd = value; } }
        private string mLastTotTax_Depstd = "";
        public string LastTotTax_Depstd { get { return mLastTotTax_Depstd; } set { mLastTotTax_Depstd = value; } }
        /// <summary>
        /// Purchase value, amount paid or credited and rate are text, so any rate has to be
        /// formatted by the filler before it is stored here.
        /// </summary>
        private string mTotPurchs_Val = "";
        public string TotPurchs_Val { get { return mTotPurchs_Val; } set { mTotPurchs_Val = value; } }
        private string mAmtPayCr = "";
        public string AmtPayCr { get { return mAmtPayCr; } set { mAmtPayCr = value; } }
        private string mRate_Tax = "";
        public string Rate_Tax { get { return mRate_Tax; } set { mRate_Tax = value; } }
        /// <summary>
        /// These fields up to Remark2 start blank; CrtfctFrnshg_Date is held as text, while the
        /// three dates below are DateTime.
        /// </summary>
        private string mGrossg_Ndctr = "";
        public string Grossg_Ndctr { get { return mGrossg_Ndctr; } set { mGrossg_Ndctr = value; } }
        private string mBukNtry = "";
        public string BukNtry { get { return mBukNtry; } set { mBukNtry = value; } }
        private string mCrtfctFrnshg_Date = "";
        public string CrtfctFrnshg_Date { get { return mCrtfctFrnshg_Date; } set { mCrtfctFrnshg_Date = value; } }
        private string mLowrReason = "";
        public string LowrReason { get { return mLowrReason; } set { mLowrReason = value; } }
        private string mRemark1 = "";
        public string Remark1 { get { return mRemark1; } set { mRemark1 = value; } }
        private string mRemark2 = "";
        public string Remark2 { get { return mRemark2; } set { mRemark2 = value; } }
        private string mReco_Hash = "";
        public string Reco_Hash { get { return mReco_Hash; } set { mReco_Hash = value; } }
        /// <summary>
        /// The amount paid or credited, deduction and deposit dates start at DateBad and must be
        /// tested for it before formatting.
        /// </summary>
        private DateTime mAmtPayCr_Date = UtilsDate.DateBad;
        public DateTime AmtPayCr_Date { get { return mAmtPayCr_Date; } set { mAmtPayCr_Date = value; } }
        private DateTime mDdctd_Date = UtilsDate.DateBad;
        public DateTime Ddctd_Date { get { return mDdctd_Date; } set { mDdctd_Date = value; } }
        private DateTime mDepsit_Date = UtilsDate.DateBad;
        public DateTime Depsit_Date { get { return mDepsit_Date; } set { mDepsit_Date = value; } }
    }
    #endregion

    #region SD_Hdr
    /// <summary>
    /// Return file salary detail (SD) record.
    /// </summary>
    [Serializable]
    public class SD_Hdr
    {
        private string mLine_No = "";
        public string Line_No { get { return mLine_No; } set { mLine_No = value; } }
        /// <summary>
        /// Preset record type "SD".
        /// </summary>
        private string mReco_Type = "SD";
        public string Reco_Type { get { return mReco_Type; } set { mReco_Type = value; } }
        private string mBatch_No = "1";
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value; } }
        /// <summary>
        /// Salary record number; each S16_Hdr and D6A_Hdr under it carries its own SalDtl_RecoNo,
        /// which the filler must set to this value.
        /// </summary>
        private string mSalDtl_RecoNo = "";
        public string SalDtl_RecoNo { get { return mSalDtl_RecoNo; } set { mSalDtl_RecoNo = value; } }
        private string mMode = "";
        public string Mode { get { return mMode; } set { mMode = value; } }
        private string mFiller7 = "";
        public string Filler7 { get { return mFiller7; } set { mFiller7 = value; } }
        /// <summary>
        /// Employee PAN, PAN reference and name as text; unlike the deductee record, the PAN here
        /// has no "Last" twin.
        /// </summary>
        private string mEmplyee_PAN = "";
        public string Emplyee_PAN { get { return mEmplyee_PAN; } set { mEmplyee_PAN = value; } }
        private string mEmplyee_PanRef = "";
        public string Emplyee_PanRef { get { return mEmplyee_PanRef; } set { mEmplyee_PanRef = value; } }
        private string mEmplyee_Name = "";
        public string Emplyee_Name { get { return mEmplyee_Name; } set { mEmplyee_Name = value; } }
        private string mEmplyee_Ctgry = "";
        public string Emplyee_Ctgry { get { return mEmplyee_Ctgry; } set { mEmplyee_Ctgry = value; } }
        /// <summary>
        /// Salary and the section 16 amounts are text; Count_Sec16 is separate from
        /// S16_Hdrs.Length, and Sal_Dedn16 is not summed from the S16 records.
        /// </summary>
        private string mSal_Amt = "";
        public string Sal_Amt { get { return mSal_Amt; } set { mSal_Amt = value; } }
        private string mFiller8 = "";
        public string Filler8 { get { return mFiller8; } set { mFiller8 = value; } }
        private string mCount_Sec16 = "";
        public string Count_Sec16 { get { return mCount_Sec16; } set { mCount_Sec16 = value; } }
        private string mSal_Dedn16 = "";
        public string Sal_Dedn16 { get { return mSal_Dedn16; } set { mSal_Dedn16 = value; } }
        private string mIncmHd_Sal = "";
        public string IncmHd_Sal { get { return mIncmHd_Sal; } set { mIncmHd_Sal = value; } }
        private string mIncmHd_Othr = "";
        public string IncmHd_Othr { get { return mIncmHd_Othr; } set { mIncmHd_Othr = value; } }
        /// <summary>
        /// Gross total income and its "Last" twin, both text.
        /// </summary>
        private string mGti_Amt = "";
        public string Gti_Amt { get { return mGti_Amt; } set { mGti_Amt = value; } }
        private string mLastGti_Amt = "";
        public string LastGti_Amt { get { return mLastGti_Amt; } set { mLastGti_Amt = value; } }
        /// <summary>
        /// Count_6A and D6A_Amt stand apart from D6A_Hdrs: the count is not D6A_Hdrs.Length, and
        /// the amount is not their sum.
        /// </summary>
        private string mCount_6A = "";
        public string Count_6A { get { return mCount_6A; } set { mCount_6A = value; } }
        private string mD6A_Amt = "";
        public string D6A_Amt { get { return mD6A_Amt; } set { mD6A_Amt = value; } }
        private string mTot_Txbl_Incm = "";
        public string Tot_Txbl_Incm { get { return mTot_Txbl_Incm; } set { mTot_Txbl_Incm = value; } }
        /// <summary>
        /// The tax fields down to Tax_Pybl_Rfndbl are text; no arithmetic here ties Net_TaxPybl to
        /// the tax, surcharge, cess and relief fields.
        /// </summary>
        private string mTax_TotIncm = "";
        public string Tax_TotIncm { get { return mTax_TotIncm; } set { mTax_TotIncm = value; } }
        private string mSurChrg = "";
        public string SurChrg { get { return mSurChrg; } set { mSurChrg = value; } }
        private string mEduCess = "";
        public string EduCess { get { return mEduCess; } set { mEduCess = value; } }
        private string mRlf_89 = "";
        public string Rlf_89 { get { return mRlf_89; } set { mRlf_89 = value; } }
        private string mNet_TaxPybl = "";
        public string Net_TaxPybl { get { return mNet_TaxPybl; } set { mNet_TaxPybl = value; } }
        private string mTotTDS_Ddctd = "";
        public string TotTDS_Ddctd { get { return mTotTDS_Ddctd; } set { mTotTDS_Ddctd = value; } }
        private string mTax_Pybl_Rfndbl = "";
        public string Tax_Pybl_Rfndbl { get { return mTax_Pybl_Rfndbl; } set { mTax_Pybl_Rfndbl = value; } }
        private string mRemark1 = "";
        public string Remark1 { get { return mRemark1; } set { mRemark1 = value; } }
        private string mRemark2 = "";
        public string Remark2 { get { return mRemark2; } set { mRemark2 = value; } }
        private string mRemark3 = "";
        public string Remark3 { get { return mRemark3; } set { mRemark3 = value; } }
        private string mReco_Hash = "";
        public string Reco_Hash { get { return mReco_Hash; } set { mReco_Hash = value; } }
        /// <summary>
        /// Employment period dates start at DateBad like the other dates.
        /// </summary>
        private DateTime mJng_Date_From = UtilsDate.DateBad;
        public DateTime Jng_Date_From { get { return mJng_Date_From; } set { mJng_Date_From = value; } }
        private DateTime mJng_Date_To = UtilsDate.DateBad;
        public DateTime Jng_Date_To { get { return mJng_Date_To; } set { mJng_Date_To = value; } }
        /// <summary>
        /// Section 16 and chapter VI-A records of this employee, empty by default and replaced
        /// whole through the setters.
        /// </summary>
        private S16_Hdr[] mS16_Hdrs = new S16_Hdr[0];
        public S16_Hdr[] S16_Hdrs { get { return mS16_Hdrs; } set { mS16_Hdrs = value; } }
        private D6A_Hdr[] mD6A_Hdrs = new D6A_Hdr[0];
        public D6A_Hdr[] D6A_Hdrs { get { return mD6A_Hdrs; } set { mD6A_Hdrs = value; } }
    }
    #endregion

    #region S16_Hdr
    /// <summary>
    /// Return file section 16 detail (S16) record.
    /// </summary>
    [Serializable]
    public class S16_Hdr
    {
        private string mLine_No = "";
        public string Line_No { get { return mLine_No; } set { mLine_No = value; } }
        /// <summary>
        /// Preset record type "S16".
        /// </summary>
        private string mReco_Type = "S16";
        public string Reco_Type { get { return mReco_Type; } set { mReco_Type = value; } }
        private string mBatch_No = "1";
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value; } }
        private string mSalDtl_RecoNo = "";
        public string SalDtl_RecoNo { get { return mSalDtl_RecoNo; } set { mSalDtl_RecoNo = value; } }
        /// <summary>
        /// Numbers the section 16 records within one salary record; the parent's number is repeated
        /// in SalDtl_RecoNo.
        /// </summary>
        private string mSec16Dtl_RecoNo = "";
        public string Sec16Dtl_RecoNo { get { return mSec16Dtl_RecoNo; } set { mSec16Dtl_RecoNo = value; } }
        /// <summary>
        /// Section 16 identifier and amount as text, checked against nothing here.
        /// </summary>
        private string mSec16_Id = "";
        public string Sec16_Id { get { return mSec16_Id; } set { mSec16_Id = value; } }
        private string mTotDedn_16 = "";
        public string TotDedn_16 { get { return mTotDedn_16; } set { mTotDedn_16 = value; } }
        private string mReco_Hash = "";
        public string Reco_Hash { get { return mReco_Hash; } set { mReco_Hash = value; } }
    }
    #endregion

    #region D6A_Hdr
    /// <summary>
    /// Return file chapter VI-A detail (C6A) record.
    /// </summary>
    [Serializable]
    public class D6A_Hdr
    {
        private string mLine_No = "";
        public string Line_No { get { return mLine_No; } set { mLine_No = value; } }
        /// <summary>
        /// The record type is "C6A" although the class is D6A_Hdr, so a search for these lines in a
        /// file has to use "C6A".
        /// </summary>
        private string mReco_Type = "C6A";
        public string Reco_Type { get { return mReco_Type; } set { mReco_Type = value; } }
        private string mBatch_No = "1";
        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value; } }
        private string mSalDtl_RecoNo = "";
        public string SalDtl_RecoNo { get { return mSalDtl_RecoNo; } set { mSalDtl_RecoNo = value; } }
        /// <summary>
        /// Numbers the chapter VI-A records within one salary record.
        /// </summary>
        private string mD6ADtl_RecoNo = "";
        public string D6ADtl_RecoNo { get { return mD6ADtl_RecoNo; } set { mD6ADtl_RecoNo = value; } }
        /// <summary>
        /// Section identifier and deduction amount as text; the parent's D6A_Amt is not kept equal
        /// to the sum of these.
        /// </summary>
        private string mD6ASec_Id = "";
        public string D6ASec_Id { get { return mD6ASec_Id; } set { mD6ASec_Id = value; } }
        private string mDednD6A_Amt = "";
        public string DednD6A_Amt { get { return mDednD6A_Amt; } set { mDednD6A_Amt = value; } }
        private string mReco_Hash = "";
        public string Reco_Hash { get { return mReco_Hash; } set { mReco_Hash = value; } }
    }
    #endregion

}
