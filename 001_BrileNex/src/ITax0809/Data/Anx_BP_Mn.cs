/*
 * Defines the business-profit record for table Anx_BP_Mn in IT0809. A customer id and a counter
 * form its key. It holds a few scalar columns plus many arrays of child rows. The scalar
 * properties carry tattva2 attributes for width, null value, key and the form control to use. The
 * array properties carry no such attributes. They only group Anx_BP_Othr rows, or Anx_Bp_Dpr_Mn
 * rows for DprMn, under this record. No method here loads or saves the arrays, so whatever code
 * fills them must assign them through the setters.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.Apps0809.Data;
using BrileNex.Apps0809.Library;
using BrileNex.Apps0809.Forms;
using System.Windows;

namespace BrileNex.ITax0809.Data
{
    /// <summary>
    /// Represents Table : [Anx_BP_Mn] in IT0809
    /// </summary>
    [Serializable]
    [Table(typeof(IT0809), Name="Anx_BP_Mn")]
    public class Anx_BP_Mn : iCustId
    {
        #region "Constructors"
        /// <summary>
        /// The constructor is empty, so every default a new instance has comes from the field
        /// initializers below.
        /// </summary>
        public Anx_BP_Mn()
        {}
        #endregion

        #region "public variable"
        /// <summary>
        /// mCust_Id starts at -1, the same value Cust_Id's attribute names as NullValue, so a new
        /// instance holds that value rather than a real customer id.
        /// </summary>
        long mCust_Id = -1;
        int mCo_Ctr = 0;
        string mCo_Name = "";
        string mOthr_Hdg = "";
        int mSecn44 = 0;
        double mTDS = 0;
        /// <summary>
        /// mST_Bsns_Yn starts at 1 while its attribute's NullValue is 0, so a fresh record differs
        /// from one whose column held that value.
        /// </summary>
        int mST_Bsns_Yn = 1;
        double mBuk_Profit = 0;
        /// <summary>
        /// Each array field starts as a zero-length array, so a loop over any of them on a new
        /// instance runs zero times instead of throwing; only a null passed to a setter changes
        /// that.
        /// </summary>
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
        /// <summary>
        /// mDprMn is the only array here typed Anx_Bp_Dpr_Mn; every other array holds Anx_BP_Othr.
        /// </summary>
        Anx_Bp_Dpr_Mn[] mDprMn = new Anx_Bp_Dpr_Mn[0];
        Anx_BP_Othr[] mDiOthr = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mGain44 = new Anx_BP_Othr[0];
        Anx_BP_Othr[] mDedn35 = new Anx_BP_Othr[0];
        #endregion

        #region "Public Property"
        /// <summary>
        /// Cust_Id and Co_Ctr both carry Key = true, so a row is identified by the pair; the
        /// Reference attribute ties Cust_Id to Mst_Cly_Off.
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
        /// Unlike most columns here, Co_Ctr's DataAttribute gives no NullValue, only a width of 2.
        /// </summary>
        [DataAttribute(2)]
        [Column(NotNull = true, Key = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int Co_Ctr
        {
            get { return mCo_Ctr; }
            set { mCo_Ctr = value; }
        }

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
        /// Secn44 and ST_Bsns_Yn are one-digit ints shown in combo boxes, with 0 as their
        /// NullValue.
        /// </summary>
        [DataAttribute(1, NullValue = 0)]
        [Column(NotNull = false)]
        [ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public int Secn44
        {
            get { return mSecn44; }
            set { mSecn44 = value; }
        }
        /// <summary>
        /// TDS and Buk_Profit are doubles declared with 15 digits and 2 decimals.
        /// </summary>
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

        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Buk_Profit
        {
            get { return mBuk_Profit; }
            set { mBuk_Profit = value; }
        }

        /// <summary>
        /// From here on the properties carry no DataAttribute or Column attribute, unlike the
        /// scalars above. Each getter returns the stored array itself, so a caller that changes its
        /// elements changes this record.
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
        /// <summary>
        /// BukP_Misc reads and writes mBukPMisc; the property and field names differ in form.
        /// </summary>
        public Anx_BP_Othr[] BukP_Misc
        {
            get { return mBukPMisc; }
            set { mBukPMisc = value; }
        }

        public Anx_Bp_Dpr_Mn[] DprMn
        {
            get { return mDprMn; }
            set { mDprMn = value; }
        }
        /// <summary>
        /// DmdIncm reads and writes the field mDiOthr, so look for that field name, not the
        /// property name, when tracing this list.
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
