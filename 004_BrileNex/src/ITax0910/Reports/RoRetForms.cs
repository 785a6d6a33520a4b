/*
 * Holds the options for printing a set of return forms: which pages to print, and the data objects
 * for each section that the printing reads. Eight groups of check-box properties, prefixed Re1 to
 * Re8, expose page flags. Every group reads and writes the same set of shared fields, so ticking
 * page 3 in one group ticks page 3 in every group that has a page 3. The data properties stay null
 * until a caller assigns them. The one exception is FnlVals, whose setter also rebuilds the
 * derived FnlValsInfo.
 */
namespace BrileNex.ITax0910.Reports
{
    using BrileNex.Apps0910.Data;
    using BrileNex.Apps0910.Reports;
    using BrileNex.ITax0910.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Extends ReportOptionsBasic with page selection and data slots. Apart from the FnlValsInfo
    /// wrapper it computes nothing. The constructor leaves every data field null, so any section
    /// data the forms need has to be assigned after construction.
    /// </summary>
    internal class RoRetForms : ReportOptionsBasic
    {
        /// <summary>
        /// Acknowledgement page flag and the only page flag that starts true, so a fresh options
        /// object selects that page and no numbered pages. It backs every ReN_PgNoAck property,
        /// from Re1_PgNoAck to Re8_PgNoAck.
        /// </summary>
        private bool mPgNoAck = true;
        /// <summary>
        /// Numbered page flags 1 to 23 all start false. Each field backs the same page number in
        /// every group that reaches it. For example, mPgNo7 is read and written by Re3_PgNo7,
        /// Re4_PgNo7, Re5_PgNo7, Re6_PgNo7 and Re7_PgNo7, so a change through any one of them shows
        /// in the other four.
        /// </summary>
        private bool mPgNo1 = false;
        private bool mPgNo2 = false;
        private bool mPgNo3 = false;
        private bool mPgNo4 = false;
        private bool mPgNo5 = false;
        private bool mPgNo6 = false;
        private bool mPgNo7 = false;
        private bool mPgNo8 = false;
        private bool mPgNo9 = false;
        private bool mPgNo10 = false;
        private bool mPgNo11 = false;
        private bool mPgNo12 = false;
        private bool mPgNo13 = false;
        private bool mPgNo14 = false;
        private bool mPgNo15 = false;
        private bool mPgNo16 = false;
        private bool mPgNo17 = false;
        private bool mPgNo18 = false;
        private bool mPgNo19 = false;
        private bool mPgNo20 = false;
        /// <summary>
        /// mPgNo21 to mPgNo23 are reached only through Re6_PgNo21 to Re6_PgNo23, because Re6 is the
        /// only group with more than 20 pages. mPgNo20 is shared by Re5 and Re6 alone.
        /// </summary>
        private bool mPgNo21 = false;
        private bool mPgNo22 = false;
        private bool mPgNo23 = false;

        /// <summary>
        /// Client record slot exposed through ClientAllData. It is separate from the pClientInfo
        /// handed to the base constructor, and nothing in this class copies one into the other, so
        /// it stays null until assigned.
        /// </summary>
        private Mst_Cly_Off mClientAllData=null;
        /// <summary>
        /// Raw final-value rows. Assigning them through FnlVals also replaces mFnlValsInfo, so the
        /// two are kept in step only when FnlVals is the sole writer.
        /// </summary>
        private Anx_Fnl_Vals [] mFnlVals = null;
        /// <summary>
        /// Built from mFnlVals only in the FnlVals setter and has no setter of its own, so it is
        /// null until FnlVals is first assigned.
        /// </summary>
        private FnlValsInfo mFnlValsInfo = null;
        private AstPdInfo mAstPdInfo = null;
        /// <summary>
        /// Holds a DstrbtProfInfo. The ChllnInfo is kept separately in mTxDP_Info, so the two
        /// similar property names CoDP_Info and TxDP_Info carry different types.
        /// </summary>
        private DstrbtProfInfo mCoDP_Info = null;
        private GiClyInfo mGiClyInfo = null;
        /// <summary>
        /// mDocXInfo and mDocs_Info share the DocsInfo type but are independent slots; assigning
        /// DocXInfo leaves Docs_Info unchanged, and the reverse holds as well.
        /// </summary>
        private DocsInfo mDocXInfo = null;
        private FbtInfo mFbt_Info = null;
        private UalInfo mUAL_Info = null;
        private SalaryInfo mSalInfo = null;
        /// <summary>
        /// mInfoS and mInfoO are two independent HpInfo slots, exposed as HpS_Info and HpO_Info;
        /// one can be filled while the other stays null.
        /// </summary>
        private HpInfo mInfoS = null;
        private HpInfo mInfoO = null;
        private BpInfo mBp_Info = null;
        private PtnrBInfo mPtnrB_Info = null;
        private SpfInfo mBpSpf_Info = null;
        private ItFaInfo mIt_FaInfo = null;
        private IfosInfo mIfos_Info = null;
        private D6aInfo mD6a_Info = null;
        private MinorInfo mMinorInfo = null;
        private ChllnInfo mTxDP_Info = null;
        private DocsInfo mDocs_Info = null;
        private SpecialIncmInfo mSpclIncmInfo = null;

        /// <summary>
        /// Forwards the client, module and display arguments to ReportOptionsBasic, whose parameter
        /// order puts the module before the display flag. Every field here keeps its initialiser
        /// value, so the acknowledgement page is the only page selected and all data slots are
        /// null.
        /// </summary>
        public RoRetForms(Mst_Cly_Off pClientInfo, bool pDisplay, eModules pModule)
            : base(pClientInfo, pModule, pDisplay)
        {
        }

        /// <summary>
        /// Re1 group: acknowledgement plus pages 1 and 2. Its properties use the check-box
        /// attribute without arguments, while every later group passes DataUpdate =
        /// DataSourceUpdateMode.Never.
        /// </summary>
        [tattva2.forms.CheckBox]
        public bool Re1_PgNoAck
        {
            get { return mPgNoAck; }
            set { mPgNoAck = value; }
        }

        /// <summary>
        /// Setting this also changes Re2_PgNo1 through Re8_PgNo1, since all of them read and write
        /// mPgNo1.
        /// </summary>
        [tattva2.forms.CheckBox]
        public bool Re1_PgNo1
        {
            get { return mPgNo1; }
            set { mPgNo1 = value; }
        }

        [tattva2.forms.CheckBox]
        public bool Re1_PgNo2
        {
            get { return mPgNo2; }
            set { mPgNo2 = value; }
        }

        /// <summary>
        /// Re2 group: acknowledgement plus pages 1 to 6, on the same fields as Re1. The attribute
        /// is given DataSourceUpdateMode.Never, the WinForms binding mode in which control edits
        /// are not written back to the source. The setters themselves still write the shared fields
        /// when called from code.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re2_PgNoAck
        {
            get { return mPgNoAck; }
            set { mPgNoAck = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re2_PgNo1
        {
            get { return mPgNo1; }
            set { mPgNo1 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re2_PgNo2
        {
            get { return mPgNo2; }
            set { mPgNo2 = value; }
        }

        /// <summary>
        /// Re2_PgNo3 to Re2_PgNo6 reach fields also used by Re3 through Re7 (and by Re8 for pages 3
        /// and 4), so a value set here shows in those groups too.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re2_PgNo3
        {
            get { return mPgNo3; }
            set { mPgNo3 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re2_PgNo4
        {
            get { return mPgNo4; }
            set { mPgNo4 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re2_PgNo5
        {
            get { return mPgNo5; }
            set { mPgNo5 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re2_PgNo6
        {
            get { return mPgNo6; }
            set { mPgNo6 = value; }
        }

        /// <summary>
        /// Re3 group: acknowledgement plus pages 1 to 7, all backed by the shared fields.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re3_PgNoAck
        {
            get { return mPgNoAck; }
            set { mPgNoAck = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re3_PgNo1
        {
            get { return mPgNo1; }
            set { mPgNo1 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re3_PgNo2
        {
            get { return mPgNo2; }
            set { mPgNo2 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re3_PgNo3
        {
            get { return mPgNo3; }
            set { mPgNo3 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re3_PgNo4
        {
            get { return mPgNo4; }
            set { mPgNo4 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re3_PgNo5
        {
            get { return mPgNo5; }
            set { mPgNo5 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re3_PgNo6
        {
            get { return mPgNo6; }
            set { mPgNo6 = value; }
        }

        /// <summary>
        /// Page 7 is the first flag Re2 does not expose. It is shared with Re4 to Re7 and not with
        /// Re8.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re3_PgNo7
        {
            get { return mPgNo7;}
            set { mPgNo7 = value;}
        }

        /// <summary>
        /// Re4 group: acknowledgement plus pages 1 to 19, the widest range among groups Re1 to Re4.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNoAck
        {
            get { return mPgNoAck; }
            set { mPgNoAck = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo1
        {
            get { return mPgNo1; }
            set { mPgNo1 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo2
        {
            get { return mPgNo2; }
            set { mPgNo2 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo3
        {
            get { return mPgNo3; }
            set { mPgNo3 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo4
        {
            get { return mPgNo4; }
            set { mPgNo4 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo5
        {
            get { return mPgNo5; }
            set { mPgNo5 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo6
        {
            get { return mPgNo6; }
            set { mPgNo6 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo7
        {
            get { return mPgNo7; }
            set { mPgNo7 = value; }
        }

        /// <summary>
        /// Pages 8 to 19 of Re4 reuse mPgNo8 to mPgNo19. Re5 and Re6 expose all of these, and Re7
        /// exposes them only up to page 12.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo8
        {
            get { return mPgNo8; }
            set { mPgNo8 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo9
        {
            get { return mPgNo9; }
            set { mPgNo9 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo10
        {
            get { return mPgNo10; }
            set { mPgNo10 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo11
        {
            get { return mPgNo11; }
            set { mPgNo11 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo12
        {
            get { return mPgNo12; }
            set { mPgNo12 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo13
        {
            get { return mPgNo13; }
            set { mPgNo13 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo14
        {
            get { return mPgNo14; }
            set { mPgNo14 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo15
        {
            get { return mPgNo15; }
            set { mPgNo15 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo16
        {
            get { return mPgNo16; }
            set { mPgNo16 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo17
        {
            get { return mPgNo17; }
            set { mPgNo17 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo18
        {
            get { return mPgNo18; }
            set { mPgNo18 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re4_PgNo19
        {
            get { return mPgNo19; }
            set { mPgNo19 = value; }
        }

        /// <summary>
        /// Re5 group: acknowledgement plus pages 1 to 20. Apart from page 20, it covers the same
        /// fields as Re4.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNoAck
        {
            get { return mPgNoAck; }
            set { mPgNoAck = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo1 
        {
            get { return mPgNo1; }
            set { mPgNo1 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo2
        {
            get { return mPgNo2; }
            set { mPgNo2 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo3 
        {
            get { return mPgNo3; }
            set { mPgNo3 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo4 
        {
            get { return mPgNo4; }
            set { mPgNo4 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo5 
        {
            get { return mPgNo5; }
            set { mPgNo5 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo6 
        {
            get { return mPgNo6; }
            set { mPgNo6 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo7 
        {
            get { return mPgNo7; }
            set { mPgNo7 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo8 
        {
            get { return mPgNo8; }
            set { mPgNo8 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo9
        {
            get { return mPgNo9; }
            set { mPgNo9 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo10
        {
            get { return mPgNo10; }
            set { mPgNo10 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo11
        {
            get { return mPgNo11; }
            set { mPgNo11 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo12
        {
            get { return mPgNo12; }
            set { mPgNo12 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo13
        {
            get { return mPgNo13; }
            set { mPgNo13 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo14
        {
            get { return mPgNo14; }
            set { mPgNo14 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo15
        {
            get { return mPgNo15; }
            set { mPgNo15 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo16
        {
            get { return mPgNo16; }
            set { mPgNo16 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo17
        {
            get { return mPgNo17; }
            set { mPgNo17 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo18
        {
            get { return mPgNo18; }
            set { mPgNo18 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo19
        {
            get { return mPgNo19; }
            set { mPgNo19 = value; }
        }

        /// <summary>
        /// Page 20 is shared only with Re6_PgNo20.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re5_PgNo20
        {
            get { return mPgNo20; }
            set { mPgNo20 = value; }
        }

        /// <summary>
        /// Re6 group: acknowledgement plus pages 1 to 23, the only group that uses every page
        /// field.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNoAck
        {
            get { return mPgNoAck; }
            set { mPgNoAck = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo1
        {
            get { return mPgNo1; }
            set { mPgNo1 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo2
        {
            get { return mPgNo2; }
            set { mPgNo2 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo3
        {
            get { return mPgNo3; }
            set { mPgNo3 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo4
        {
            get { return mPgNo4; }
            set { mPgNo4 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo5
        {
            get { return mPgNo5; }
            set { mPgNo5 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo6
        {
            get { return mPgNo6; }
            set { mPgNo6 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo7
        {
            get { return mPgNo7; }
            set { mPgNo7 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo8
        {
            get { return mPgNo8; }
            set { mPgNo8 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo9
        {
            get { return mPgNo9; }
            set { mPgNo9 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo10
        {
            get { return mPgNo10; }
            set { mPgNo10 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo11
        {
            get { return mPgNo11; }
            set { mPgNo11 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo12
        {
            get { return mPgNo12; }
            set { mPgNo12 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo13
        {
            get { return mPgNo13; }
            set { mPgNo13 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo14
        {
            get { return mPgNo14; }
            set { mPgNo14 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo15
        {
            get { return mPgNo15; }
            set { mPgNo15 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo16
        {
            get { return mPgNo16; }
            set { mPgNo16 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo17
        {
            get { return mPgNo17; }
            set { mPgNo17 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo18
        {
            get { return mPgNo18; }
            set { mPgNo18 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo19
        {
            get { return mPgNo19; }
            set { mPgNo19 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo20
        {
            get { return mPgNo20; }
            set { mPgNo20 = value; }
        }

        /// <summary>
        /// Pages 21 to 23 exist in no other group, so these three flags can be changed only through
        /// Re6.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo21
        {
            get { return mPgNo21; }
            set { mPgNo21 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo22
        {
            get { return mPgNo22; }
            set { mPgNo22 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re6_PgNo23
        {
            get { return mPgNo23; }
            set { mPgNo23 = value; }
        }

        /// <summary>
        /// Re7 group: acknowledgement plus pages 1 to 12.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNoAck
        {
            get { return mPgNoAck; }
            set { mPgNoAck = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo1
        {
            get { return mPgNo1; }
            set { mPgNo1 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo2
        {
            get { return mPgNo2; }
            set { mPgNo2 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo3
        {
            get { return mPgNo3; }
            set { mPgNo3 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo4
        {
            get { return mPgNo4; }
            set { mPgNo4 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo5
        {
            get { return mPgNo5; }
            set { mPgNo5 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo6
        {
            get { return mPgNo6; }
            set { mPgNo6 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo7
        {
            get { return mPgNo7; }
            set { mPgNo7 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo8
        {
            get { return mPgNo8; }
            set { mPgNo8 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo9
        {
            get { return mPgNo9; }
            set { mPgNo9 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo10
        {
            get { return mPgNo10; }
            set { mPgNo10 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo11
        {
            get { return mPgNo11; }
            set { mPgNo11 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re7_PgNo12
        {
            get { return mPgNo12; }
            set { mPgNo12 = value; }
        }

        /// <summary>
        /// Re8 group: acknowledgement plus pages 1 to 4, the smallest group after Re1.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re8_PgNoAck
        {
            get { return mPgNoAck; }
            set { mPgNoAck = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re8_PgNo1
        {
            get { return mPgNo1; }
            set { mPgNo1 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re8_PgNo2
        {
            get { return mPgNo2; }
            set { mPgNo2 = value; }
        }

        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re8_PgNo3
        {
            get { return mPgNo3; }
            set { mPgNo3 = value; }
        }

        /// <summary>
        /// Last page flag property. Nothing in this class resets page flags, so fields above page 4
        /// keep whatever value another group last gave them even while Re8 is the group in use.
        /// </summary>
        [tattva2.forms.CheckBox(DataUpdate = DataSourceUpdateMode.Never)]
        public bool Re8_PgNo4
        {
            get { return mPgNo4; }
            set { mPgNo4 = value; }
        }
        /// <summary>
        /// Plain holder for a client record, distinct from the client passed to the constructor; it
        /// is null until assigned.
        /// </summary>
        public Mst_Cly_Off ClientAllData
        {
            get { return mClientAllData; }
            set { mClientAllData = value; }
        }

        /// <summary>
        /// Final-value rows for the report. Reading returns the stored array reference.
        /// </summary>
        public Anx_Fnl_Vals[] FnlVals
        {
            get { return mFnlVals; }
            set 
            { mFnlVals = value;
              // Each assignment builds a new FnlValsInfo with eModules.frmDepartmentTax, not the
              // module given to the constructor. The previous wrapper is dropped, so a reference
              // taken earlier from FnlValsInfo still points to the old one.
              mFnlValsInfo = new FnlValsInfo(eModules.frmDepartmentTax, mFnlVals);
            }
        }
        /// <summary>
        /// Read-only view kept in step with FnlVals; assign FnlVals to change it.
        /// </summary>
        public FnlValsInfo FnlValsInfo
        {
            get{return mFnlValsInfo;}
        }
        /// <summary>
        /// This property and the ones below are plain get/set holders with no checks. Assigning
        /// null is accepted and simply empties the slot.
        /// </summary>
        public AstPdInfo AstPdInfo
        {
            get { return mAstPdInfo; }
            set { mAstPdInfo = value; }
        }

        public DstrbtProfInfo CoDP_Info
        {
            get { return mCoDP_Info; }
            set { mCoDP_Info = value; }
        }

        public GiClyInfo GiClyInfo
        {
            get { return mGiClyInfo; }
            set { mGiClyInfo = value; }
        }

        /// <summary>
        /// Separate from Docs_Info, though both hold a DocsInfo.
        /// </summary>
        public DocsInfo DocXInfo
        {
            get { return mDocXInfo; }
            set { mDocXInfo = value; }
        }

        public FbtInfo Fbt_Info
        {
            get { return mFbt_Info; }
            set { mFbt_Info = value; }
        }

        public UalInfo UAL_Info
        {
            get { return mUAL_Info; }
            set { mUAL_Info = value; }
        }

        public SalaryInfo SalInfo
        {
            get { return mSalInfo; }
            set { mSalInfo = value; }
        }

        /// <summary>
        /// Reads and writes mInfoS. It is independent of HpO_Info, although both hold an HpInfo.
        /// </summary>
        public HpInfo HpS_Info
        {
            get { return mInfoS; }
            set { mInfoS = value; }
        }

        /// <summary>
        /// Reads and writes mInfoO, the second HpInfo slot.
        /// </summary>
        public HpInfo HpO_Info
        {
            get { return mInfoO; }
            set { mInfoO = value; }
        }

        /// <summary>
        /// Holds the BpInfo. PtnrB_Info and BpSpf_Info below are separate slots with their own
        /// types.
        /// </summary>
        public BpInfo Bp_Info
        {
            get { return mBp_Info; }
            set { mBp_Info = value; }
        }

        public PtnrBInfo PtnrB_Info
        {
            get { return mPtnrB_Info; }
            set { mPtnrB_Info = value; }
        }

        public SpfInfo BpSpf_Info
        {
            get { return mBpSpf_Info; }
            set { mBpSpf_Info = value; }
        }

        /// <summary>
        /// Stores the ItFaInfo reference as given.
        /// </summary>
        public ItFaInfo It_FaInfo
        {
            get { return mIt_FaInfo; }
            set { mIt_FaInfo = value; }
        }

        public IfosInfo Ifos_Info
        {
            get { return mIfos_Info; }
            set { mIfos_Info = value; }
        }

        public D6aInfo D6a_Info
        {
            get { return mD6a_Info; }
            set { mD6a_Info = value; }
        }

        public MinorInfo Minor_Info
        {
            get { return mMinorInfo; }
            set { mMinorInfo = value; }
        }

        /// <summary>
        /// Returns a ChllnInfo, unlike CoDP_Info, which holds a DstrbtProfInfo.
        /// </summary>
        public ChllnInfo TxDP_Info
        {
            get { return mTxDP_Info; }
            set { mTxDP_Info = value; }
        }

        /// <summary>
        /// Second DocsInfo slot, independent of DocXInfo.
        /// </summary>
        public DocsInfo Docs_Info
        {
            get { return mDocs_Info; }
            set { mDocs_Info = value; }
        }
        /// <summary>
        /// Last data slot; it is null until assigned.
        /// </summary>
        public SpecialIncmInfo SpclIncmInfo
        {
            get { return mSpclIncmInfo; }
            set { mSpclIncmInfo = value; }
        }
    }
}
