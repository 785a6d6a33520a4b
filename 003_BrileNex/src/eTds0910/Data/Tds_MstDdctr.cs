/*
 * Maps one row of the Tds_MstDdctr table onto a serializable object whose properties are also
 * bound to form controls. Each private field is the backing store for one property, and its
 * initialiser is the value a newly constructed object holds before it is loaded or edited. The
 * attributes on each property give the tattva2 layer a data width and a null marker, the column
 * flags, and the control type and help file used to edit it. Cust_Id is the only key and links the
 * row to Mst_Cly_Off. RAddrs is the only derived value and is built from two stored strings.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.forms;
using tattva2.sql;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;

namespace BrileNex.eTds0910.Data
{
    /// <summary>
    /// TDS deductor master: one row per client (Cust_Id), holding the deductor type, the person
    /// responsible and the receipt numbers of the quarterly returns filed (original / revised).
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Tds_MstDdctr")]
    public class Tds_MstDdctr : iCustId
    {
        /// <summary>
        /// -1 marks a deductor not yet stored; TdsMstDdctrSave inserts it under the request's
        /// customer id.
        /// </summary>
        private long mCust_Id = -1;
        /// <summary>
        /// A new object starts with 9 here. The Ddctr_Type property declares a NullValue of 0, so
        /// this starting value and the null marker are different values.
        /// </summary>
        private int mDdctr_Type = 9;
        private string mDdctr_Brnch_Div = "";
        /// <summary>
        /// This field starts at 1, but its property declares a NullValue of 0. RDdctr_AddrsChng
        /// below uses the same 1-versus-0 pairing.
        /// </summary>
        private int mDdctr_AddrsChng = 1;
        /// <summary>
        /// The fields from RspnsblDdctr_Nm through RDdctr_AddrsChng hold the details of the person
        /// responsible for the deductor. RAddrs combines RDdctr_Addrs1 and RDdctr_City from this
        /// group.
        /// </summary>
        private string mRspnsblDdctr_Nm = "";
        private string mRDdctr_Dsgntn = "";
        private string mRDdctr_Addrs1 = "";
        private string mRDdctr_City = "";
        /// <summary>
        /// The state is stored as an int code and chosen through a combo box. 0 is both the
        /// starting value and the declared null marker, so an unset state and a null column look
        /// the same.
        /// </summary>
        private int mRDdctr_State = 0;
        /// <summary>
        /// The PIN, STD code and telephone number are kept as strings rather than numbers, so
        /// leading zeros survive. Their declared widths are 6, 5 and 10.
        /// </summary>
        private string mRDdctr_Pin = "";
        private string mRDdctr_StdCd = "";
        private string mRDdctr_Tel1 = "";
        private string mRDdctr_Email1 = "";
        private int mRDdctr_AddrsChng = 1;
        private string mDdctr_Remarks = "";
        /// <summary>
        /// State_DdctrType and Ministry_Name are int codes edited through combo boxes, like
        /// RDdctr_State, and both start at 0. Ministry_NameOthr is free text.
        /// </summary>
        private int mState_DdctrType = 0;
        private string mPAO_Code = "";
        private string mDDO_Code = "";
        private int mMinistry_Name = 0;
        private string mMinistry_NameOthr = "";
        /// <summary>
        /// PAO_Regn_No is declared with width 7 and DDO_Regn_No with width 10, even though PAO_Code
        /// and DDO_Code share width 20.
        /// </summary>
        private string mPAO_Regn_No = "";
        private string mDDO_Regn_No = "";
        /// <summary>
        /// The certificate number prefix and suffix are separate strings, each declared with width
        /// 10.
        /// </summary>
        private string mCertNo_Prfx = "";
        private string mCertNo_Sffx = "";
        /// <summary>
        /// These 32 receipt-number fields form a grid: quarters Q1 to Q4, times forms 24, 26, 27
        /// and 27e, times an _Org and an _Rvs slot. Every one starts empty and uses "" as its null
        /// marker, so an unfiled return reads as "" and not null.
        /// </summary>
        private string mQ1_RcptNo24_Org = "";
        private string mQ1_RcptNo24_Rvs = "";
        private string mQ1_RcptNo26_Org = "";
        private string mQ1_RcptNo26_Rvs = "";
        private string mQ1_RcptNo27_Org = "";
        private string mQ1_RcptNo27_Rvs = "";
        private string mQ1_RcptNo27e_Org = "";
        private string mQ1_RcptNo27e_Rvs = "";
        private string mQ2_RcptNo24_Org = "";
        private string mQ2_RcptNo24_Rvs = "";
        private string mQ2_RcptNo26_Org = "";
        private string mQ2_RcptNo26_Rvs = "";
        private string mQ2_RcptNo27_Org = "";
        private string mQ2_RcptNo27_Rvs = "";
        private string mQ2_RcptNo27e_Org = "";
        private string mQ2_RcptNo27e_Rvs = "";
        private string mQ3_RcptNo24_Org = "";
        private string mQ3_RcptNo24_Rvs = "";
        private string mQ3_RcptNo26_Org = "";
        private string mQ3_RcptNo26_Rvs = "";
        private string mQ3_RcptNo27_Org = "";
        private string mQ3_RcptNo27_Rvs = "";
        private string mQ3_RcptNo27e_Org = "";
        private string mQ3_RcptNo27e_Rvs = "";
        private string mQ4_RcptNo24_Org = "";
        private string mQ4_RcptNo24_Rvs = "";
        private string mQ4_RcptNo26_Org = "";
        private string mQ4_RcptNo26_Rvs = "";
        private string mQ4_RcptNo27_Org = "";
        private string mQ4_RcptNo27_Rvs = "";
        private string mQ4_RcptNo27e_Org = "";
        private string mQ4_RcptNo27e_Rvs = "";
        /// <summary>
        /// All defaults come from the field initialisers above. The parameterless constructor does
        /// no further setup, so every new instance starts in the same state.
        /// </summary>
        public Tds_MstDdctr() { }

        #region Properties
        /// <summary>
        /// Cust_Id is the only column marked Key and NotNull, and it implements iCustId. The
        /// Reference attribute ties it to Mst_Cly_Off with Update = Restrict and Delete = Cascade.
        /// Its NullValue of -1L matches the field's initial value, so a new, unsaved object reads
        /// as null for this column.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Restrict, Delete = RefDelete.Cascade), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        /// <summary>
        /// Ddctr_Type has a width of 2 and is picked from a combo box. Like every property here,
        /// its binding requests DataSourceUpdateMode.Never, so changes in the bound control are not
        /// pushed back into the property by the binding itself.
        /// </summary>
        [Data(2, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public int Ddctr_Type { get { return mDdctr_Type; } set { mDdctr_Type = value; } }

        /// <summary>
        /// A free-text string of width 75. Its NullValue of "" matches the field's starting value.
        /// </summary>
        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Ddctr_Brnch_Div { get { return mDdctr_Brnch_Div; } set { mDdctr_Brnch_Div = value; } }

        /// <summary>
        /// A width-1 int chosen from a combo box. New objects start at 1 (see the field), while 0
        /// is what a null column maps to.
        /// </summary>
        [Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public int Ddctr_AddrsChng { get { return mDdctr_AddrsChng; } set { mDdctr_AddrsChng = value; } }

        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string RspnsblDdctr_Nm { get { return mRspnsblDdctr_Nm; } set { mRspnsblDdctr_Nm = value; } }

        [Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string RDdctr_Dsgntn { get { return mRDdctr_Dsgntn; } set { mRDdctr_Dsgntn = value; } }

        /// <summary>
        /// At width 125, this is the longest address field, and it is the first part of RAddrs.
        /// </summary>
        [Data(125, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string RDdctr_Addrs1 { get { return mRDdctr_Addrs1; } set { mRDdctr_Addrs1 = value; } }

        /// <summary>
        /// The city has width 25 and becomes the second part of RAddrs, after a single space.
        /// </summary>
        [Data(25, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string RDdctr_City { get { return mRDdctr_City; } set { mRDdctr_City = value; } }

        /// <summary>
        /// A width-3 int code. Its combo box, not free text, limits which values a user can pick.
        /// </summary>
        [Data(3, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public int RDdctr_State { get { return mRDdctr_State; } set { mRDdctr_State = value; } }

        /// <summary>
        /// Kept as a width-6 string so the value's exact digits, including any leading zero, are
        /// preserved.
        /// </summary>
        [Data(6, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string RDdctr_Pin { get { return mRDdctr_Pin; } set { mRDdctr_Pin = value; } }

        [Data(5, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string RDdctr_StdCd { get { return mRDdctr_StdCd; } set { mRDdctr_StdCd = value; } }

        [Data(10, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string RDdctr_Tel1 { get { return mRDdctr_Tel1; } set { mRDdctr_Tel1 = value; } }

        /// <summary>
        /// The email address is declared with width 75, the same as the name and remarks fields.
        /// </summary>
        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string RDdctr_Email1 { get { return mRDdctr_Email1; } set { mRDdctr_Email1 = value; } }

        /// <summary>
        /// RDdctr_AddrsChng mirrors Ddctr_AddrsChng: width 1, combo box, starting at 1 with a null
        /// marker of 0.
        /// </summary>
        [Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public int RDdctr_AddrsChng { get { return mRDdctr_AddrsChng; } set { mRDdctr_AddrsChng = value; } }

        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Ddctr_Remarks { get { return mDdctr_Remarks; } set { mDdctr_Remarks = value; } }

        /// <summary>
        /// State_DdctrType is an int code of width 3 that starts at 0, the same value as its null
        /// marker.
        /// </summary>
        [Data(3, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public int State_DdctrType { get { return mState_DdctrType; } set { mState_DdctrType = value; } }

        [Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string PAO_Code { get { return mPAO_Code; } set { mPAO_Code = value; } }

        [Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string DDO_Code { get { return mDDO_Code; } set { mDDO_Code = value; } }

        [Data(3, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public int Ministry_Name { get { return mMinistry_Name; } set { mMinistry_Name = value; } }

        /// <summary>
        /// Ministry_NameOthr has width 150, the widest column in the row. It is plain text, unlike
        /// the int code in Ministry_Name.
        /// </summary>
        [Data(150, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Ministry_NameOthr { get { return mMinistry_NameOthr; } set { mMinistry_NameOthr = value; } }

        [Data(7, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string PAO_Regn_No { get { return mPAO_Regn_No; } set { mPAO_Regn_No = value; } }

        [Data(10, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string DDO_Regn_No { get { return mDDO_Regn_No; } set { mDDO_Regn_No = value; } }

        /// <summary>
        /// CertNo_Prfx and CertNo_Sffx are declared the same way: width 10, with "" as the null
        /// marker.
        /// </summary>
        [Data(10, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string CertNo_Prfx { get { return mCertNo_Prfx; } set { mCertNo_Prfx = value; } }

        [Data(10, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string CertNo_Sffx { get { return mCertNo_Sffx; } set { mCertNo_Sffx = value; } }

        /// <summary>
        /// Every receipt property from here to Q4_RcptNo27e_Rvs has the same attributes: width 15,
        /// nullable column, "" as null, and a text box. Only the quarter, form number and _Org/_Rvs
        /// slot in the name tell them apart.
        /// </summary>
        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q1_RcptNo24_Org { get { return mQ1_RcptNo24_Org; } set { mQ1_RcptNo24_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q1_RcptNo24_Rvs { get { return mQ1_RcptNo24_Rvs; } set { mQ1_RcptNo24_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q1_RcptNo26_Org { get { return mQ1_RcptNo26_Org; } set { mQ1_RcptNo26_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q1_RcptNo26_Rvs { get { return mQ1_RcptNo26_Rvs; } set { mQ1_RcptNo26_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q1_RcptNo27_Org { get { return mQ1_RcptNo27_Org; } set { mQ1_RcptNo27_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q1_RcptNo27_Rvs { get { return mQ1_RcptNo27_Rvs; } set { mQ1_RcptNo27_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q1_RcptNo27e_Org { get { return mQ1_RcptNo27e_Org; } set { mQ1_RcptNo27e_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q1_RcptNo27e_Rvs { get { return mQ1_RcptNo27e_Rvs; } set { mQ1_RcptNo27e_Rvs = value; } }

        /// <summary>
        /// This is where the Q2 block begins. Its eight properties use the same form order as Q1:
        /// 24, 26, 27, 27e, each with an _Org then an _Rvs entry.
        /// </summary>
        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q2_RcptNo24_Org { get { return mQ2_RcptNo24_Org; } set { mQ2_RcptNo24_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q2_RcptNo24_Rvs { get { return mQ2_RcptNo24_Rvs; } set { mQ2_RcptNo24_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q2_RcptNo26_Org { get { return mQ2_RcptNo26_Org; } set { mQ2_RcptNo26_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q2_RcptNo26_Rvs { get { return mQ2_RcptNo26_Rvs; } set { mQ2_RcptNo26_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q2_RcptNo27_Org { get { return mQ2_RcptNo27_Org; } set { mQ2_RcptNo27_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q2_RcptNo27_Rvs { get { return mQ2_RcptNo27_Rvs; } set { mQ2_RcptNo27_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q2_RcptNo27e_Org { get { return mQ2_RcptNo27e_Org; } set { mQ2_RcptNo27e_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q2_RcptNo27e_Rvs { get { return mQ2_RcptNo27e_Rvs; } set { mQ2_RcptNo27e_Rvs = value; } }

        /// <summary>
        /// This is where the Q3 block begins, in the same order as Q1 and Q2.
        /// </summary>
        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q3_RcptNo24_Org { get { return mQ3_RcptNo24_Org; } set { mQ3_RcptNo24_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q3_RcptNo24_Rvs { get { return mQ3_RcptNo24_Rvs; } set { mQ3_RcptNo24_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q3_RcptNo26_Org { get { return mQ3_RcptNo26_Org; } set { mQ3_RcptNo26_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q3_RcptNo26_Rvs { get { return mQ3_RcptNo26_Rvs; } set { mQ3_RcptNo26_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q3_RcptNo27_Org { get { return mQ3_RcptNo27_Org; } set { mQ3_RcptNo27_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q3_RcptNo27_Rvs { get { return mQ3_RcptNo27_Rvs; } set { mQ3_RcptNo27_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q3_RcptNo27e_Org { get { return mQ3_RcptNo27e_Org; } set { mQ3_RcptNo27e_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q3_RcptNo27e_Rvs { get { return mQ3_RcptNo27e_Rvs; } set { mQ3_RcptNo27e_Rvs = value; } }

        /// <summary>
        /// This is where the Q4 block begins. Q4_RcptNo27e_Rvs at the end of this block is the last
        /// stored column in the row.
        /// </summary>
        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q4_RcptNo24_Org { get { return mQ4_RcptNo24_Org; } set { mQ4_RcptNo24_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q4_RcptNo24_Rvs { get { return mQ4_RcptNo24_Rvs; } set { mQ4_RcptNo24_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q4_RcptNo26_Org { get { return mQ4_RcptNo26_Org; } set { mQ4_RcptNo26_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q4_RcptNo26_Rvs { get { return mQ4_RcptNo26_Rvs; } set { mQ4_RcptNo26_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q4_RcptNo27_Org { get { return mQ4_RcptNo27_Org; } set { mQ4_RcptNo27_Org = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q4_RcptNo27_Rvs { get { return mQ4_RcptNo27_Rvs; } set { mQ4_RcptNo27_Rvs = value; } }

        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q4_RcptNo27e_Org { get { return mQ4_RcptNo27e_Org; } set { mQ4_RcptNo27e_Org = value; } }

        /// <summary>
        /// A 27e receipt number, like the others, is free text of width 15. Nothing in this class
        /// checks its format.
        /// </summary>
        [Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Q4_RcptNo27e_Rvs { get { return mQ4_RcptNo27e_Rvs; } set { mQ4_RcptNo27e_Rvs = value; } }
        #endregion

        /// <summary>
        /// Address of the person responsible as printed on the forms: address and city.
        /// </summary>
        public string RAddrs
        {
            // The two strings are joined with one space, then leading and trailing whitespace is
            // trimmed. For example, "12 Park Rd" and "Pune" give "12 Park Rd Pune"; an empty
            // address with city "Pune" gives " Pune", which trims to "Pune"; two empty values give
            // "". A null part is treated as empty by string concatenation. Inner spaces are not
            // collapsed.
            get { return (RDdctr_Addrs1 + " " + RDdctr_City).Trim(); }
        }
    }
}
