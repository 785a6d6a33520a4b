/*
 * Holds the choices for a report built on the SchedI module: one style value, a set of on/off
 * switches, and references to client data objects. The constructor passes the client object, the
 * SchedI module tag and the display flag to ReportOptionsBasic. All other state lives in private
 * fields behind plain get/set properties that do no checking. Every switch starts false and the
 * style starts at masterSoFI, so a caller sets only what differs, while each data reference starts
 * null and must be assigned before use.
 */
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.IOs;
using BrileNex.Apps0910.Reports;

using TXTextControl;
using log4net;

namespace BrileNex.ITax0910.Reports
{
    class RoSofI : ReportOptionsBasic
    {
        /// <summary>
        /// Typed from the ITax0809 namespace while the other data fields come from the imported
        /// namespaces, and kept outside the Criteria region; it stays null until LastYearDetails is
        /// set.
        /// </summary>
        ITax0809.Data.LastYrInfo mLastYearDetails;

        #region Criteria

        /// <summary>
        /// Starts at masterSoFI, so a report built without setting SofI_Style uses that mode.
        /// </summary>
        eSofIMode mSofI_Style = eSofIMode.masterSoFI;
        
        /// <summary>
        /// Ten annexure switches, one per SofI_Anex property, all false by default; each is stored
        /// on its own and nothing in this class ties one to another.
        /// </summary>
        bool mSofI_AnexSal = false;
        bool mSofI_AnexHp = false;
        bool mSofI_AnexBp = false;
        bool mSofI_AnexStGain = false;
        bool mSofI_AnexLtGain = false;
        bool mSofI_AnexIfos = false;
        bool mSofI_AnexSch71 = false;
        bool mSofI_AnexDuc = false;
        bool mSofI_AnexTds = false;
        bool mSofI_AnexAdvTx = false;

        /// <summary>
        /// Eleven further switches behind the SofI_Choys properties, also false by default and set
        /// only through their properties.
        /// </summary>
        bool mSofI_ChoysUaLossAnx = false;
        bool mSofI_ChoysNscAnx = false;
        bool mSofI_ChoysDocsAttchdList = false;
        bool mSofI_ChoysEncl2Attch = false;
        bool mSofI_ChoysLt112 = false;
        /// <summary>
        /// These three 234C switches are independent fields, so any mix of them, including all
        /// three or none, can be stored; nothing here makes them exclusive.
        /// </summary>
        bool mSofI_Choys234Ccalcu = false;
        bool mSofI_Choys234Csimple = false;
        bool mSofI_Choys234Cdetail = false;
        bool mSofI_ChoysTotOfSch71 = false;
        bool mSofI_ChoysIncmBnfcry = false;
        bool mSofI_ChoysBnfcryTxblIncm = false;


        /// <summary>
        /// The data objects below start null, and the constructor leaves them that way, so code
        /// reading them must assign them first or handle null.
        /// </summary>
        Mst_Cly_Off mClientAllData = null;
        Anx_Fnl_Vals[] mFnlVals = null;
        AstPdInfo mAstPdInfo = null;
        DocsInfo mDocsInfo = null;
        PtnrBInfo mPtnrBnfInfo = null;
        GiClyInfo mGenInfos = null;
        SpecialIncmInfo mSpclIncmInfo = null;
        

        #endregion

        #region Constructor

        /// <summary>
        /// pClyOff goes only to the base constructor with eModules.SchedI; it is not copied into
        /// mClientAllData, which stays null until ClientAllData is set.
        /// </summary>
        public RoSofI(Mst_Cly_Off pClyOff, bool pDisplay)
            : base (pClyOff, eModules.SchedI, pDisplay)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The only criteria property without CheckBoxAttribute; any eSofIMode value, including one
        /// outside the named members, is stored as given.
        /// </summary>
        public eSofIMode SofI_Style
        {
            get { return mSofI_Style; }
            set { mSofI_Style = value; }
        }

        /// <summary>
        /// Every boolean property in this class carries this attribute, while SofI_Style and the
        /// data properties do not.
        /// </summary>
        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_AnexSal
        {
            get { return mSofI_AnexSal; }
            set { mSofI_AnexSal = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_AnexHp
        {
            get { return mSofI_AnexHp; }
            set { mSofI_AnexHp = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_AnexBp
        {
            get { return mSofI_AnexBp; }
            set { mSofI_AnexBp = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_AnexStGain
        {
            get { return mSofI_AnexStGain; }
            set { mSofI_AnexStGain = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_AnexLtGain
        {
            get { return mSofI_AnexLtGain; }
            set { mSofI_AnexLtGain = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_AnexIfos
        {
            get { return mSofI_AnexIfos; }
            set { mSofI_AnexIfos = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_AnexSch71
        {
            get { return mSofI_AnexSch71; }
            set { mSofI_AnexSch71 = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_AnexDuc
        {
            get { return mSofI_AnexDuc; }
            set { mSofI_AnexDuc = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_AnexTds
        {
            get { return mSofI_AnexTds; }
            set { mSofI_AnexTds = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_AnexAdvTx
        {
            get { return mSofI_AnexAdvTx; }
            set { mSofI_AnexAdvTx = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_ChoysUaLossAnx
        {
            get { return mSofI_ChoysUaLossAnx; }
            set { mSofI_ChoysUaLossAnx = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_ChoysNscAnx
        {
            get { return mSofI_ChoysNscAnx; }
            set { mSofI_ChoysNscAnx = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_ChoysDocsAttchdList
        {
            get { return mSofI_ChoysDocsAttchdList; }
            set { mSofI_ChoysDocsAttchdList = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_ChoysEncl2Attch
        {
            get { return mSofI_ChoysEncl2Attch; }
            set { mSofI_ChoysEncl2Attch = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_ChoysLt112
        {
            get { return mSofI_ChoysLt112; }
            set { mSofI_ChoysLt112 = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_Choys234Ccalcu
        {
            get { return mSofI_Choys234Ccalcu; }
            set { mSofI_Choys234Ccalcu = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_Choys234Csimple
        {
            get { return mSofI_Choys234Csimple; }
            set { mSofI_Choys234Csimple = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_Choys234Cdetail
        {
            get { return mSofI_Choys234Cdetail; }
            set { mSofI_Choys234Cdetail = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_ChoysTotOfSch71
        {
            get { return mSofI_ChoysTotOfSch71; }
            set { mSofI_ChoysTotOfSch71 = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_ChoysIncmBnfcry
        {
            get { return mSofI_ChoysIncmBnfcry; }
            set { mSofI_ChoysIncmBnfcry = value; }
        }

        [tattva2.forms.CheckBoxAttribute()]
        public bool SofI_ChoysBnfcryTxblIncm
        {
            get { return mSofI_ChoysBnfcryTxblIncm; }
            set { mSofI_ChoysBnfcryTxblIncm = value; }
        }

        /// <summary>
        /// Separate from the client object given to the constructor, so the two can refer to
        /// different objects if a caller sets this one.
        /// </summary>
        public Mst_Cly_Off ClientAllData
        {
            get { return mClientAllData; }
            set { mClientAllData = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, so element changes made by a caller are seen
        /// here without calling the setter; null or an empty array is stored as given.
        /// </summary>
        public Anx_Fnl_Vals[] FnlVals
        {
            get { return mFnlVals; }
            set { mFnlVals = value; }
        }

        public AstPdInfo AstPdInfo
        {
            get { return mAstPdInfo; }
            set { mAstPdInfo = value; }
        }

        public DocsInfo DocsInfo
        {
            get { return mDocsInfo; }
            set { mDocsInfo = value; }
        }

        public PtnrBInfo PtnrBnfInfo
        {
            get { return mPtnrBnfInfo; }
            set { mPtnrBnfInfo = value; }
        }

        public GiClyInfo GenInfos
        {
            get { return mGenInfos; }
            set { mGenInfos = value; }
        }

        public SpecialIncmInfo SpclIncmInfo
        {
            get { return mSpclIncmInfo; }
            set { mSpclIncmInfo = value; }
        }

        /// <summary>
        /// Holds whatever LastYrInfo object is assigned, with no copy or check, so null is a valid
        /// stored value.
        /// </summary>
        public ITax0809.Data.LastYrInfo LastYearDetails
        {
            get { return mLastYearDetails; }
            set { mLastYearDetails = value; }
        }

        #endregion
    }
}
