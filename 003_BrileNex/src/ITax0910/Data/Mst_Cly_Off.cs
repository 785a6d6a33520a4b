/*
 * Represents one client's master row in table MST_CLY_OFF, holding code, names, status, office and
 * billing address, contacts, and PAN and ward details. It is also the parent of the client's other
 * records: return, personal, misc, assessment-order, notes, categories, annexure notes and TDS
 * deductor objects are held as members. Setting Cust_Id pushes the same id into every held child,
 * so they stay keyed to this client. Static helpers and list-view builders turn rows into display
 * data, looking up groups and personal records in dictionaries the caller supplies. Derived
 * properties combine names and codes for display and answer senior-citizen and minor questions
 * from status, residence and birth date.
 */
using System;
using System.Collections.Generic;
using tattva2.sql;
using tattva2;
using System.Windows.Forms;
using BrileNex.ITax0910.Library;
using tattva2.forms;
using System.Collections;
using BrileNex.Apps0910.Library;
using tattva2.csv;
using BrileNex.Apps0910.Data;
using BrileNex.eTds0910.Data;

namespace BrileNex.ITax0910.Data
{
    #region Intro - Values - Constructors
    [Serializable]
    [Migration(typeof(BrileNex.ITax0809.Data.Mst_Cly_Off))]
    [CsvAttribute]
    [tattva2.sql.TableAttribute(typeof(IT0910), Name = "MST_CLY_OFF")]
    [CsData(Alias = "Office")]
    public class Mst_Cly_Off : iCustDetails, iCustId, Mst_Cly_Information
    {
		/// <summary>
		/// -1 stands for no id yet; the Cust_Id column is declared AutoIncrement.
		/// </summary>
		private		long		mCust_Id = -1;
		private		string		mCust_Cd = "";		
		private		string		mRespact = "";
		private		string		mCust_Nm = "";
        private string mCust_Nm1st = "";
        private string mCust_NmMddl = "";
		/// <summary>
		/// -1 means no group, and Lvi and Lvi_MlLbl skip the group lookup for it. mGrpCd carries
		/// the group code for CSV and has no column of its own.
		/// </summary>
		private		long		mGrp_Id = -1;       private string mGrpCd = String.Empty;
		/// <summary>
		/// New clients start with status "I"; IsSeniorCtzn and IsMinorAssee answer true only for
		/// that status.
		/// </summary>
		private		string		mStatus = "I";
		private		string		mOff_Addrs = "";
        private string mOff_Area = "";
		private		string		mOff_City = "";
		private		int			mOff_State = 0;
		private		string		mOff_Pin = "";
		private		string		mOff_StdCd = "";
		private		string		mOff_Tel1 = "";
		private		string		mOff_Tel2 = "";
		private		string		mOff_Tel3 = "";
		private		string		mOff_Fax = "";
		private		string		mBill_Addrs = "";
		private		string		mBill_Pin = "";
		/// <summary>
		/// Starts at 1; IsSeniorCtzn excludes the value 2.
		/// </summary>
		private		int			mRes_Status = 1;
		private		DateTime	mDt_Brth_Inco = UtilsDate.DateBad;
		/// <summary>
		/// The YN fields use 2 for yes: IsSeniorCtzn tests Age_65YN == 2 and ReturnIsFinalised
		/// tests Ret_Fynlsd_YN == 2.
		/// </summary>
		private		int			mAge_65YN = 0;
		private		string		mPan_No = "";
		private		string		mWard_No = "";
		private		string		mWard_No_Old = "";
		private		string		mGir_No = "";
		private		string		mEmail1 = "";
		private		string		mEmail2 = "";
		private		string		mAo_Code = "";
		private		string      mTds_No = "";
        /// <summary>
        /// Starts at 1, so a new client's return reads as not finalised.
        /// </summary>
        private     int         mRet_Fynlsd_YN = 1;
        private string mRVak = "";

        private string mArea_Cd = "";
        private string mAO_Type = "";
        private string mRange_Cd = "";
        private string mAo_No = "";
        private string mDesgntn_AO = "";

        /// <summary>
        /// Child records are created up front so the Cust_Id setter and the list builders find
        /// non-null objects. The category array starts empty, not null, because the setter loops
        /// over it without a null check.
        /// </summary>
        private     Mst_Cly_Ret         mClyReturn      = new Mst_Cly_Ret();
        private Mst_Cly_Prsnl mClyPersonal = new Mst_Cly_Prsnl();
        private Mst_Cly_Misc mClyMisc = new Mst_Cly_Misc();
        private Mst_Cly_AO mClyAo = new Mst_Cly_AO();
        private Mst_Cly_AoN mClyAoN = new Mst_Cly_AoN();
        private Mst_Cly_Category[] mClyCatgry = new Mst_Cly_Category[0];

        private     Anx_Notes           mAnxNotes       = new Anx_Notes();
        private     bool                mFromTds        = false;
        private     Tds_MstDdctr        mTdsDdctr       = new Tds_MstDdctr();
       
        #region CustDetails Support

        /// <summary>
        /// For each record, looks up its client in dic by Cust_Id and copies the client's FullName
        /// (first, middle and last name, not just Cust_Nm) and Cust_Cd into it. Every Cust_Id must
        /// be a key of dic. A missing one throws KeyNotFoundException and leaves the records before
        /// it already updated.
        /// </summary>
        public static void AssignCustDetails<T>(Dictionary<long,Mst_Cly_Off> dic, T[] pCusts) where T : iCustDetails
        {
            foreach (iCustDetails dtls in pCusts)
            {
                Mst_Cly_Off cust = dic[dtls.Cust_Id];
                dtls.Cust_Nm = cust.FullName;
                dtls.Cust_Cd = cust.Cust_Cd;
            }
        }
        #endregion

        /// <summary>
        /// The static constructor replaces this with the seed rows.
        /// </summary>
        static Mst_Cly_Off[] sMstInitialData = new Mst_Cly_Off[0];

        #region Constructorss
        
        /// <summary>
        /// Seeds one sample individual client with id 1, group 1 and status "I", matching the
        /// Cust_Id 1 seed rows of Mst_Cly_AO and Mst_Cly_AoN.
        /// </summary>
        static Mst_Cly_Off()
        {
            List<Mst_Cly_Off> lst = new List<Mst_Cly_Off>();
            Mst_Cly_Off cly = null;

            // Arguments follow the long constructor's parameter order. Each null passed here sets
            // that field to null, replacing its "" default.
            cly = new Mst_Cly_Off(1, "TST", "Mr.", "SAMPLE CLIENT (TEST-INDIVIDUAL)",  1  , "I", "12, Sample Building, Test Area", "Sample City", 19,"111111", "20000000" , null,null,null, null  , null , 1, UtilsDate.DateBad , 0, "AAAAA1234A", "Wd-10(1)", null, null, "client1@mail.example", "client2@mail.example" , null,  "BBBB12345X", 0, null);lst.Add(cly);
            
            sMstInitialData = lst.ToArray();
        }

        [tattva2.sql.InitialData]
        public static Mst_Cly_Off[] InitialMstData
        {
            get { return sMstInitialData; }
        }

        /// <summary>
        /// Fills only the fields it takes; the first and middle names, area, STD code and the AO
        /// location fields keep their defaults. It writes mCust_Id directly, not through the
        /// Cust_Id setter, so the held child records are not given the id.
        /// </summary>
        public  Mst_Cly_Off(long pCust_Id, string pCust_Cd, string pRespact, string   pCust_Nm, long pGroupId,
			string pStatus, string pOff_Addrs, string pOff_City, int pOff_State, string pOff_Pin, string pOff_Tel1, string pOff_Tel2, string pOff_Tel3,
			string pOff_Fax, string pBill_Addrs, string pBill_Pin, int pRes_Status, DateTime pDt_Brth_Inco, int pAge_65YN, string pPan_No, string pWard_No,
            string pWard_No_Old, string pGir_No, string pEmail1, string pEmail2, string pAo_Code, string pTds_No, int pRet_Fynlsd_YN, string pRVak)
        {
            mCust_Id = pCust_Id;
            mCust_Cd = pCust_Cd;
			mRespact = pRespact;    
			mCust_Nm = pCust_Nm;    
			mGrp_Id = pGroupId;     
			mStatus = pStatus;      
			mOff_Addrs = pOff_Addrs;
			mOff_City = pOff_City;  
			mOff_State = pOff_State;
			mOff_Pin = pOff_Pin;    
			mOff_Tel1 = pOff_Tel1;  
			mOff_Tel2 = pOff_Tel2;  
			mOff_Tel3 = pOff_Tel3;  
			mOff_Fax = pOff_Fax;    
			mBill_Addrs = pBill_Addrs;
			mBill_Pin = pBill_Pin;
			mRes_Status  = pRes_Status;
			mDt_Brth_Inco = pDt_Brth_Inco;
			mAge_65YN = pAge_65YN;
			mPan_No = pPan_No;
			mWard_No = pWard_No;
			mWard_No_Old = pWard_No_Old;
			mGir_No = pGir_No;
			mEmail1 = pEmail1;
			mEmail2  = pEmail2;
			mAo_Code = pAo_Code;
			mTds_No = pTds_No;
			mRet_Fynlsd_YN = pRet_Fynlsd_YN;
            mRVak = pRVak;
        }

        #endregion

		/// <summary>
		/// Leaves every field at its default, with fresh child records from the field initialisers.
		/// </summary>
		public Mst_Cly_Off()
		{                
		}

		#region    binding properties

        /// <summary>
        /// Auto-increment key, left out of CSV and of migration.
        /// </summary>
        [tattva2.DataAttribute(20, NullValue = (long)-1)]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(Key=true, NotNull = true, AutoIncrement = true)]
        [CsvIgnoreAttribute]
        [MigrationIgnore]
        public long Cust_Id
        {
            // Copies the id into every held child so all of them share this client's key; each
            // child is set on its own, so the order does not matter. Null children are skipped,
            // but ClyCatgry must not be null, because foreach would throw.
            set
            {
                this.mCust_Id = value;
                if (ClyReturn != null)
                    ClyReturn.Cust_Id = value;
                if (ClyPersonal != null)
                    ClyPersonal.Cust_Id = value;
                if (ClyMisc != null)
                    ClyMisc.Cust_Id = value;
                if (ClyAo != null)
                    ClyAo.Cust_Id = value;
                if (ClyAoN != null)
                    ClyAoN.Cust_Id = value;
                if (AnxNotes != null)
                    AnxNotes.Cust_Id = value;
                foreach (Mst_Cly_Category catgry in ClyCatgry)
                    catgry.Cust_Id = value;
            }
            get { return this.mCust_Id;}
        }
        /// <summary>
        /// Unique and required. Data(7) matches the PadRight(7) in CodeName.
        /// </summary>
        [CsData(Alias = "File #")]
        [tattva2.DataAttribute(7, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(HandleChangedEvent = false, DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(Unique = true, NotNull = true)]       
        [CsvValueAttribute]        
        public string Cust_Cd
        {
            set { this.mCust_Cd = value;}
            get { return this.mCust_Cd;}
        }

        /// <summary>
        /// Form of address that FullNameRespct puts before the name; it is left out of query
        /// building.
        /// </summary>
        [tattva2.DataAttribute(6, NullValue = "")]
        [tattva2.forms.ComboBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm", HelpKeyword = "nohelp")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsData(IncludeInQueryBuilding = false)]
        [CsvValueAttribute]
        public string Respact
        {
            set { this.mRespact = value;}
            get { return this.mRespact;}
        }

        /// <summary>
        /// Last or only name; FullName puts Cust_Nm1st and Cust_NmMddl in front of it.
        /// </summary>
        [CsData(Alias="Client Name", DisplayWidth=40)]
        [tattva2.DataAttribute(50, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = true)]        
        [CsvValueAttribute]
        public string Cust_Nm
        {
            set { this.mCust_Nm = value;}
            get { return this.mCust_Nm;}
        }

        [tattva2.DataAttribute(50, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]        
        public string Cust_Nm1st
        {
            set { this.mCust_Nm1st = value; }
            get { return this.mCust_Nm1st; }
        }

        [tattva2.DataAttribute(50, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]        
        public string Cust_NmMddl
        {
            set { this.mCust_NmMddl = value; }
            get { return this.mCust_NmMddl; }
        }

        /// <summary>
        /// Cascades with Mst_Cly_Group. -1 means no group, which Lvi and Lvi_MlLbl check before the
        /// lookup.
        /// </summary>
        [tattva2.DataAttribute(20, NullValue = (long)-1)]
        [tattva2.sql.ReferenceAttribute(typeof(Mst_Cly_Group), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
        [tattva2.forms.ComboBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute()]        
        [CsvIgnoreAttribute]
        public long Grp_Id
        {
            set { this.mGrp_Id = value;}
            get { return this.mGrp_Id;}
        }

        /// <summary>
        /// Exported to CSV in place of Grp_Id, which CSV ignores. It has no column attribute, and
        /// nothing in this class sets it.
        /// </summary>
        [CsvValueAttribute]
        public string GrpCd
        {
            set { this.mGrpCd = value; }
            get { return this.mGrpCd; }
        }

        /// <summary>
        /// Required; Status.GetStatusCdTxt and GetStatusTxt turn the code into display text.
        /// </summary>
        [tattva2.DataAttribute(2, NullValue = "")]
        [tattva2.forms.ComboBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = true)]
        [CsvValueAttribute]
        public string Status
        {
            set { this.mStatus = value;}
            get { return this.mStatus;}
        }

        [CsData(Alias = "Address")]
        [tattva2.DataAttribute(140, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]        
        [CsvValueAttribute]
        public string Off_Addrs
        {
            set { this.mOff_Addrs = value; }
            get{   return this.mOff_Addrs;}
        }

        /// <summary>Lines 1 to 3 of the office address (Off_Addrs holds them one per line).</summary>
        public string Off_Addrs1 { get { return AddrsLine(mOff_Addrs, 0); } }
        /// <summary>
        /// Each line getter passes a zero-based index to AddrsLine.
        /// </summary>
        public string Off_Addrs2 { get { return AddrsLine(mOff_Addrs, 1); } }
        public string Off_Addrs3 { get { return AddrsLine(mOff_Addrs, 2); } }

        /// <summary>Line pLine of a multi-line address; the third line takes all the rest.</summary>
        internal static string AddrsLine(string pAddrs, int pLine)
        {
            // Null becomes "" and carriage returns are dropped. Split with a count of 3 yields at
            // most three parts, and the last holds everything after the second newline. Example:
            // "A\r\nB\nC\nD" gives ["A","B","C\nD"].
            string[] lLines = (pAddrs ?? "").Replace("\r", "").Split(new char[] { '\n' }, 3);
            return pLine < lLines.Length ? lLines[pLine].Replace("\n", " ").Trim() : "";
        }

        /// <summary>
        /// Area, city, state and STD code are left out of CSV, while the address and pin are
        /// included.
        /// </summary>
        [CsData(Alias = "Area")]
        [tattva2.DataAttribute(35, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvIgnoreAttribute]
        public string Off_Area
        {
            set { this.mOff_Area = value; }
            get { return this.mOff_Area; }
        }

        [CsData(Alias = "City")]
        [tattva2.DataAttribute(25, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]        
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvIgnoreAttribute]
        public string Off_City
        {
            set { this.mOff_City = value;}
            get { return this.mOff_City;}
        }

        /// <summary>
        /// Int state code, 0 when null.
        /// </summary>
        [CsData(Alias = "State")]
        [tattva2.DataAttribute(3, NullValue = 0)]        
        [tattva2.forms.ComboBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvIgnoreAttribute]
        public int Off_State
        {
            set { this.mOff_State = value;}
            get { return this.mOff_State;}
        }

        [CsData(Alias = "Pin")]
        [tattva2.DataAttribute(7, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]        
        [CsvValueAttribute]
        public string Off_Pin
        {
            set { this.mOff_Pin = value;               }
            get { return this.mOff_Pin;}
        }

        [CsData(Alias = "STD.Cd")]
        [tattva2.DataAttribute(9, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvIgnoreAttribute]
        public string Off_StdCd
        {
            set { this.mOff_StdCd = value; }
            get { return this.mOff_StdCd; }
        }

        [CsData(Alias = "Tele.1")]
        [tattva2.DataAttribute(15, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvValueAttribute]
        public string Off_Tel1
        {
            set { this.mOff_Tel1 = value;               }
            get { return this.mOff_Tel1;}
        }

        [CsData(Alias = "Tele.2")]
        [tattva2.DataAttribute(15, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]                
        [CsvValueAttribute]
        public string Off_Tel2
        {
            set { this.mOff_Tel2 = value;}
            get { return this.mOff_Tel2;}
        }

        [CsData(Alias = "Tele.3")]
        [tattva2.DataAttribute(15, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvValueAttribute]
        public string Off_Tel3
        {
            set { this.mOff_Tel3 = value;}
            get { return this.mOff_Tel3;}
        }

        [CsData(Alias = "Fax")]
        [tattva2.DataAttribute(15, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]        
        [CsvValueAttribute]
        public string Off_Fax
        {
            set { this.mOff_Fax = value;               }
            get { return this.mOff_Fax;}
        }

        [CsData(Alias = "Billg.Address")]
        [tattva2.DataAttribute(140, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvValueAttribute]
        public string Bill_Addrs
        {
            set { this.mBill_Addrs = value;               }
            get { return this.mBill_Addrs;}
        }

        [CsData(Alias = "Billg.Pin")]
        [tattva2.DataAttribute(7, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]        
        [CsvValueAttribute]
        public string Bill_Pin
        {
            set { this.mBill_Pin = value;               }
            get { return this.mBill_Pin;}
        }

        [CsData(Alias = "R.Stat")]
        [tattva2.DataAttribute(2, NullValue = (int)0)]
        [tattva2.forms.ComboBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = true)]                
        [CsvValueAttribute]
        public int Res_Status
        {
            set { this.mRes_Status = value;               }
            get { return this.mRes_Status;}
        }

        [CsData(Alias = "Dt.Brth/Inco")]
        [tattva2.DataAttribute]
        [tattva2.sql.ColumnAttribute(NotNull = false)]        
        [CsvIgnoreAttribute]
        public DateTime Dt_Brth_Inco
        {
            set { this.mDt_Brth_Inco = value;}
            get { return this.mDt_Brth_Inco;}
        }

        /// <summary>
        /// Text view of Dt_Brth_Inco through UtilsDate. It is the CSV form of the date, since the
        /// DateTime property is CSV-ignored, and migration skips it.
        /// </summary>
        [tattva2.DataAttribute(10, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [CsvValueAttribute]
        [MigrationIgnore]
        public string Dt_Brth_Inco_Str
        {
            set { this.mDt_Brth_Inco = UtilsDate.StringToDate(value);}
            get { return UtilsDate.DateToString(this.mDt_Brth_Inco);}
        }

        /// <summary>
        /// 2 means yes; IsSeniorCtzn uses it only when no birth date is stored.
        /// </summary>
        [CsData(Alias = "Age>65")]
        [tattva2.DataAttribute(1, NullValue = (int)0)]
        [tattva2.forms.ComboBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]        
        [CsvValueAttribute]
        public int Age_65YN
        {
            set { this.mAge_65YN = value;           }
            get { return this.mAge_65YN;}
        }

        [CsData(Alias="PAN #")]
        [tattva2.DataAttribute(15, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvValueAttribute]
        public string Pan_No
        {
            set { this.mPan_No = value;               }
            get { return this.mPan_No;}
        }

        [CsData(Alias = "Ward #")]
        [tattva2.DataAttribute(20, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvValueAttribute]
        public string Ward_No
        {
            set { this.mWard_No = value;               }
            get { return this.mWard_No;}
        }
               
        [CsData(Alias = "Ward # Old")]
        [tattva2.DataAttribute(20, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvValueAttribute]
        public string Ward_No_Old
        {
            set { this.mWard_No_Old = value;               }
            get { return this.mWard_No_Old;}
        }

        [CsData(Alias = "GIR #")]
        [tattva2.DataAttribute(20, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvValueAttribute]
        public string Gir_No
        {
            set { this.mGir_No = value;               }
            get { return this.mGir_No;}
        }

        [CsData(Alias = "eMail-1")]
        [tattva2.DataAttribute(50, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvValueAttribute]
        public string Email1
        {
            set { this.mEmail1 = value;               }
            get { return this.mEmail1;}
        }

        [CsData(Alias = "eMail-2")]
        [tattva2.DataAttribute(50, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvValueAttribute]
        public string Email2
        {
            set { this.mEmail2 = value;               }
            get { return this.mEmail2;}
        }

        [CsData(Alias = "AO-Code")]
        [tattva2.DataAttribute(15, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]        
        [CsvValueAttribute]
        public string Ao_Code
        {   
            set { this.mAo_Code = value;               }
            get { return this.mAo_Code;}
        }

        [CsData(Alias = "TDS #")]
        [tattva2.DataAttribute(20, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvValueAttribute]
        public string Tds_No
        {
            set { this.mTds_No = value; }
            get { return this.mTds_No; }
        }

        /// <summary>
        /// Migration skips this property; ReturnIsFinalised reads it.
        /// </summary>
        [CsData(Alias = "Rtrn.Fnlsd")]
        [tattva2.DataAttribute(1, NullValue = (int)0)]        
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]               
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsvValueAttribute]
        [MigrationIgnore]
        public int Ret_Fynlsd_YN
        {
            set { this.mRet_Fynlsd_YN = value;}
            get { return this.mRet_Fynlsd_YN; }
        }

        /// <summary>
        /// True only for the value 2; the default 1 and any other value read as not finalised.
        /// </summary>
        public bool ReturnIsFinalised
        {
            get { return Ret_Fynlsd_YN == 2; }
        }
        
        [tattva2.DataAttribute(20, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]        
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        [CsData( IncludeInQueryBuilding = false)]
        public string RVak
        {
            set { this.mRVak = value; }
            get { return this.mRVak; }
        }

        /// <summary>
        /// The AO location fields (area, type, range, number and designation) carry no CSV
        /// attribute, and the long constructor does not set them.
        /// </summary>
        [tattva2.DataAttribute(3, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        public string Area_Cd
        {
            set { this.mArea_Cd = value; }
            get { return this.mArea_Cd; }
        }

        [tattva2.DataAttribute(2, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        public string AO_Type
        {
            set { this.mAO_Type = value; }
            get { return this.mAO_Type; }
        }

        [tattva2.DataAttribute(3, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        public string Range_Cd
        {
            set { this.mRange_Cd = value; }
            get { return this.mRange_Cd; }
        }

        [tattva2.DataAttribute(2, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        public string Ao_No
        {
            set { this.mAo_No = value; }
            get { return this.mAo_No; }
        }

        [tattva2.DataAttribute(15, NullValue = "")]
        [tattva2.forms.TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [tattva2.sql.ColumnAttribute(NotNull = false)]
        public string Desgntn_AO
        {
            set { this.mDesgntn_AO = value; }
            get { return this.mDesgntn_AO; }
        }

        /// <summary>
        /// Contains marks these members as child objects of the client record; the Cust_Id setter
        /// keeps their keys equal to this one.
        /// </summary>
        [ContainsAttribute]
        public Mst_Cly_Ret ClyReturn
        {
            set { this.mClyReturn = value;               }
            get { return this.mClyReturn;}
        }

        [ContainsAttribute]
        public Mst_Cly_Prsnl ClyPersonal
        {
            set { this.mClyPersonal = value;               }
            get { return this.mClyPersonal;}
        }

        [ContainsAttribute]
        public Mst_Cly_Misc ClyMisc
        {
            set { this.mClyMisc = value;               }
            get { return this.mClyMisc;}
        }

        [ContainsAttribute]
        public Mst_Cly_AO ClyAo
        {
            set { this.mClyAo = value;               }
            get { return this.mClyAo;}
        }

        [ContainsAttribute]
        public Mst_Cly_AoN ClyAoN
        {
            set { this.mClyAoN = value; }
            get { return this.mClyAoN; }
        }

        [ContainsAttribute]
        public Mst_Cly_Category[] ClyCatgry
        {
            set { this.mClyCatgry = value;               }
            get { return this.mClyCatgry;}
        }

        /// <summary>
        /// The Cust_Id setter gives AnxNotes the id too, but it has no Contains mark, unlike the
        /// other children.
        /// </summary>
        public Anx_Notes AnxNotes
        {
            set { this.mAnxNotes = value;                   }
            get { return this.mAnxNotes;}
        }

        public bool FromTds
        {
            set { this.mFromTds     =   value;                  }
            get { return this.mFromTds;}
        }

        [ContainsAttribute]
        public Tds_MstDdctr TdsDdctr
        {
            set { this.mTdsDdctr = value; }
            get { return this.mTdsDdctr; }
        }
       
		#endregion

		#region complimentary properties 

		/// <summary>
		/// Pads the code to 7 characters so codes line up. For example, "TST" becomes "TST    "
		/// followed by " - " and the name. mCust_Cd must not be null.
		/// </summary>
		public string CodeName
		{
			get
			{
				return mCust_Cd.PadRight(7) + " - " +  mCust_Nm;
			}
		}

        [tattva2.DataAttribute(60)]
        [CsData(Alias = "Full Name")]
        public string FullName
        {
            get
            {
                // Joins first, middle and last name with single spaces and trims only the ends. A
                // blank middle name leaves a double space inside: "A", "", "C" gives "A  C".
                return (mCust_Nm1st + " " + mCust_NmMddl + " " + mCust_Nm).Trim();
            }
        }

        /// <summary>The full name after the form of address (Respact), e.g. "Mr. A B C".</summary>
        public string FullNameRespct
        {
            // A null Respact counts as empty, and the trim drops the leading space, so a client
            // with no form of address gets plain FullName.
            get { return ((mRespact ?? "") + " " + FullName).Trim(); }
        }

        [tattva2.DataAttribute(50)]
        public string StatusCdText
		{
			get
			{
				// Both text properties pass the raw status code to the Status library.
				return BrileNex.ITax0910.Library.Status.GetStatusCdTxt(mStatus );
			}
		}

        [tattva2.DataAttribute(50)]
		public string StatusText
		{
			get
			{
				return BrileNex.ITax0910.Library.Status.GetStatusTxt(mStatus );
			}
		}
        #endregion

        /// <summary>
        /// Builds a five-cell list row: code, full name, status code text, group code and group
        /// name. When Grp_Id is not -1 the group must be in pGroups, or the indexer throws
        /// KeyNotFoundException; with -1 both group cells are empty.
        /// </summary>
        public ListViewItem  Lvi(Dictionary<long, Mst_Cly_Group> pGroups )
		{
			string  grpCd	= string.Empty;
			string  grpNm	= string.Empty;
			if (mGrp_Id != -1)
			{
				Mst_Cly_Group grp	= pGroups[mGrp_Id];
				grpCd				= grp.Grp_Code;
				grpNm				= grp.Grp_Name;
			}

			ListViewItem Lvi = new ListViewItem(new string[]
			                                    {
			                                        	mCust_Cd
													  ,FullName
			                                          , StatusCdText
			                                          , grpCd
			                                          ,grpNm});
			                   // Tag holds the client, so a selected item leads back to this
			                   // object.
			                   Lvi.Tag =this;
			return Lvi;
		}

        /// <summary>
        /// Starts with the same five cells as Lvi, then adds the emails, office and billing address
        /// and pin, and the personal record's residence address, pin and Corr_Addrs text, fourteen
        /// cells in all.
        /// </summary>
        public ListViewItem Lvi_MlLbl(Dictionary<long, Mst_Cly_Group> pGroups, Dictionary<long,Mst_Cly_Prsnl> pdicPersonals)
        {
            string grpCd = string.Empty;
            string grpNm = string.Empty;
            if (mGrp_Id != -1)
            {
                Mst_Cly_Group grp = pGroups[mGrp_Id];
                grpCd = grp.Grp_Code;
                grpNm = grp.Grp_Name;
            }

            // Replaces the held ClyPersonal with the caller's record for this Cust_Id, and the
            // object keeps it after the call. A missing id throws KeyNotFoundException before any
            // cell is built.
            ClyPersonal = pdicPersonals[Cust_Id];

            ListViewItem Lvi = new ListViewItem(new string[]
			                                    {
			                                        	mCust_Cd
													  ,FullName
			                                          ,StatusCdText
			                                          ,grpCd
			                                          ,grpNm
                                                      , Email1
                                                      ,Email2
                                                      ,Off_Addrs
                                                      ,Off_Pin
                                                      ,Bill_Addrs
                                                      ,Bill_Pin
                                                      ,ClyPersonal.Res_Addrs
                                                      ,ClyPersonal.Res_Pin
                                                      ,ClyPersonal.Corr_Addrs.ToString()  });
            Lvi.Tag = this;
            return Lvi;
        }

        /// <summary>
        /// True only for an individual (Status "I") whose Res_Status is not 2 and who is 65 or over
        /// by the cutoff. Example: WrkgYr 2010 gives minDate 1 April 1945, so a birth date of 31
        /// March 1945 qualifies and 1 April 1945 does not, because the test is strictly earlier.
        /// WrkgYr must be at least 66, or the DateTime constructor throws.
        /// </summary>
        public bool IsSeniorCtzn(int WrkgYr)
        {
            int minAge = 65;

            DateTime minDate = new DateTime(WrkgYr - minAge, 4, 1);
            bool isSnrBasedOnDt = !Dt_Brth_Inco.Equals(UtilsDate.DateBad)
                                        && Dt_Brth_Inco < minDate;
            // Age_65YN is used only when no birth date is stored; a stored date always decides,
            // even when Age_65YN is 2.
            bool isSnrBasedOn65YN = Dt_Brth_Inco.Equals(UtilsDate.DateBad)
                                        && (Age_65YN == 2);

            return Status == "I"
                    && Res_Status != 2
                    && (isSnrBasedOnDt || isSnrBasedOn65YN);
        }

        public bool IsMinorAssee
        {
            get
            {
                int minAge = 18;

                // The cutoff is fixed at 1 April 1990 (2008 minus 18). A birth date strictly after
                // it, with status "I", counts as a minor, and a missing birth date (DateBad) never
                // does.
                DateTime maxDate = new DateTime(2008 - minAge, 4, 1);
                bool isMinorhBasedOnDt = !Dt_Brth_Inco.Equals(UtilsDate.DateBad)
                                            && maxDate < Dt_Brth_Inco;

                return Status == "I" && isMinorhBasedOnDt;
            }
        }

	}
    #endregion
}
