/*
 * Holds one business of a client for the income-tax annexure. Scalar columns live in private
 * backing fields behind mapped properties, and many arrays of child rows sit behind unmapped
 * properties. Cust_Id and Co_Ctr form the key that Anx_Bp_Dpr_Mn rows reference, so the DprMn
 * children must carry the same two values. Every array field starts empty, so a new object's
 * collections are non-null until a caller assigns null.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Data
{
    /// <summary>
    /// The scalar columns all use TextBox or ComboBox attributes that set DataUpdate to Never.
    /// Except for Co_Ctr, these attributes also name the same help file.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name="Anx_BP_Mn")]
    [Migration(typeof(BrileNex.ITax0809.Data.Anx_BP_Mn))]
    public class Anx_BP_Mn : iCustId
    {
        #region "Constructors"
        /// <summary>
        /// The empty constructor leaves every field at its initializer: Cust_Id -1, ST_Bsns_Yn 1,
        /// the other scalars zero or empty, and every array empty.
        /// </summary>
        public Anx_BP_Mn()
        {}
        #endregion

        #region "public variable"
        long mCust_Id = -1;
        int mCo_Ctr = 0;
        string mCo_Name = "";
        string mOthr_Hdg = "";
        int mSecn44 = 0;
        double mTDS = 0;
        /// <summary>
        /// ST_Bsns_Yn starts at 1, while its Data attribute gives 0 as NullValue.
        /// </summary>
        int mST_Bsns_Yn = 1;
        double mBuk_Profit = 0;
        Anx_BP_Othr[] mPlIncluded = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mIcs = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mDcs = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mAllblDisa = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mOthrInfo = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mData44 = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mData44AE = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mAddn44 = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mDedn44 = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mBukP_AddDed = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mAddnBukP = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mDednBukP = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mBukPMisc = new Anx_BP_Othr[0];
        Anx_Bp_Dpr_Mn[] mDprMn = new Anx_Bp_Dpr_Mn[0];
        Anx_BP_Othr[] mDiOthr = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mGain44 = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mDedn35 = new Anx_BP_Othr[0];
        #endregion

        #region "Public Property"
        /// <summary>
        /// This Reference to Mst_Cly_Off sets no Update or Delete option, unlike the References in
        /// the annexure child classes.
        /// </summary>
        [DataAttribute(20, NullValue = -1L)]
        [Column(NotNull = true, Key = true)]
        [Reference(typeof(Mst_Cly_Off))]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        /// <summary>
        /// Co_Ctr is two digits wide and numbers the businesses of one client. Together with
        /// Cust_Id it is the key referenced by Anx_Bp_Dpr_Mn.
        /// </summary>
        [DataAttribute(2)]
        [Column(NotNull = true, Key = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int Co_Ctr
        {
            get { return mCo_Ctr; }
            set { mCo_Ctr = value; }
        }

        /// <summary>
        /// Co_Name holds 50 characters here, against 75 for the company names of Anx_Sal_Mn and
        /// Anx_Bp_Pi_Mn.
        /// </summary>
        [DataAttribute(50, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Co_Name
        {
            get { return mCo_Name; }
            set { mCo_Name = value; }
        }

        [DataAttribute(50, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Othr_Hdg
        {
            get { return mOthr_Hdg; }
            set { mOthr_Hdg = value; }
        }

        /// <summary>
        /// Secn44 and ST_Bsns_Yn are one-digit codes edited through ComboBox attributes.
        /// </summary>
        [DataAttribute(1, NullValue = 0)]
        [Column(NotNull = false)]
        [ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public int Secn44
        {
            get { return mSecn44; }
            set { mSecn44 = value; }
        }
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double TDS
        {
            get { return mTDS; }
            set { mTDS = value; }
        }

        [DataAttribute(1, NullValue = 0)]
        [Column(NotNull = false)]
        [ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public int ST_Bsns_Yn
        {
            get { return mST_Bsns_Yn; }
            set { mST_Bsns_Yn = value; }
        }

        /// <summary>
        /// Buk_Profit is stored as entered. No member here applies the AddnBukP, DednBukP or
        /// BukP_AddDed rows to it.
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Buk_Profit
        {
            get { return mBuk_Profit; }
            set { mBuk_Profit = value; }
        }

        /// <summary>
        /// The arrays from here on have no Data or Column attribute, so they are not columns of
        /// Anx_BP_Mn. Each only carries child rows for the caller.
        /// </summary>
        public Anx_BP_Othr[] PlIncluded
        {
            get { return mPlIncluded; }
            set { mPlIncluded = value; }
        }
        public Anx_BP_Othr[] Ics
        {
            get { return mIcs; }
            set { mIcs = value; }
        }
        public Anx_BP_Othr[] Dcs
        {
            get { return mDcs; }
            set { mDcs = value; }
        }
        public Anx_BP_Othr[] AllblDisa
        {
            get { return mAllblDisa; }
            set { mAllblDisa = value; }
        }
        public Anx_BP_Othr[] OthrInfo
        {
            get { return mOthrInfo; }
            set { mOthrInfo = value; }
        }
        public Anx_BP_Othr[] Data44
        {
            get { return mData44; }
            set { mData44 = value; }
        }
        public Anx_BP_Othr[] Data44AE
        {
            get { return mData44AE; }
            set { mData44AE = value; }
        }
        public Anx_BP_Othr[] Addn44
        {
            get { return mAddn44; }
            set { mAddn44 = value; }
        }
        public Anx_BP_Othr[] Dedn44
        {
            get { return mDedn44; }
            set { mDedn44 = value; }
        }
        public Anx_BP_Othr[] BukP_AddDed
        {
            get { return mBukP_AddDed; }
            set { mBukP_AddDed = value; }
        }
        public Anx_BP_Othr[] AddnBukP
        {
            get { return mAddnBukP; }
            set { mAddnBukP = value; }
        }
        public Anx_BP_Othr[] DednBukP
        {
            get { return mDednBukP; }
            set { mDednBukP = value; }
        }
        public Anx_BP_Othr[] BukP_Misc
        {
            get { return mBukPMisc; }
            set { mBukPMisc = value; }
        }

        /// <summary>
        /// DprMn is the only array of another type: the depreciation assets of this business, which
        /// must carry this row's Cust_Id and Co_Ctr.
        /// </summary>
        public Anx_Bp_Dpr_Mn[] DprMn
        {
            get { return mDprMn; }
            set { mDprMn = value; }
        }
        /// <summary>
        /// DmdIncm is backed by mDiOthr, and BukP_Misc by mBukPMisc, so these property names differ
        /// from their fields.
        /// </summary>
        public Anx_BP_Othr[] DmdIncm
        {
            get { return mDiOthr; }
            set { mDiOthr = value; }
        }
        public Anx_BP_Othr[] Gain44
        {
            get { return mGain44; }
            set { mGain44 = value; }
        }
        public Anx_BP_Othr[] Dedn35
        {
            get { return mDedn35; }
            set { mDedn35 = value; }
        }
        #endregion
    }
}
