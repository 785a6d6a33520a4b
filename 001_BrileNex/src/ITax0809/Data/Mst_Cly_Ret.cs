using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.csv;
using tattva2.forms;
using BrileNex.Apps0809.Data;
using BrileNex.Apps0809.Library;
using cyraVel.Library0708;
using System.Collections.Generic;

namespace BrileNex.ITax0809.Data
{
	/// <summary>
	/// This table contains the data related to a client who is a Retailer.<br/>
	/// This table will have a 1-1 relation ship with the <b>Mst_Cly_Off</b> table.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "MST_CLY_RET"), CsData(Alias = "Return"), Csv, Migration(typeof(cyraVel.Library0708.Mst_Cly_Ret))]
	public class Mst_Cly_Ret
	{
		#region Initial Data
		
		/// <summary>
		/// The empty array is assigned before the static constructor body runs, so InitialMstData
		/// is never null. The constructor then replaces it with the sample rows.
		/// </summary>
		private static Mst_Cly_Ret[] sMstInitialData = new Mst_Cly_Ret[0];
		/// <summary>
		/// Runs once, before the type is first used. An exception here makes the whole class
		/// unusable for the rest of the process, so the sample values must construct without error.
		/// </summary>
		static Mst_Cly_Ret()
		{
			// Rows go into a list so more samples can be added before the single conversion to an
			// array.
			List<Mst_Cly_Ret> lItems = new List<Mst_Cly_Ret>();
			Mst_Cly_Ret lRecord = null;
			
			// Sample client
			lRecord = new Mst_Cly_Ret(
				1				// 1-1 relation ship with mst_cly_off
				,new DateTime(2008,7,31)	// R_DueDt - Due Date for Return Filing
				,new DateTime(2008,7,31)	// A_DueDt - Due Date for Audit Report
				,new DateTime(2008,10,31)	// Fbt_R_DueDt - Due Date for FBT Return Filing
				,new DateTime(2008,10,31)	// Fbt_A_DueDt - Due Date for FBT Audit Report
				,1 			// First_Assmt - 1 - Yes, 2 - No
				,1			// Ass2Wlth_Tax	- 1 - Yes, 2 - No
				,1			// Accs_44AA	- 1 - Yes, 2 - No
				,1 			// Aud_44AB	- 1 - Yes, 2 - No
				,1 			// PE_NonRes	- 1 - Yes, 2 - No
				,1 			// PE_Res	- 1 - Yes, 2 - No
				,2 			// Socty_Type	- 0 - NA, 1 - NGO, 2 - BPI, 3 - Others
				,0 			// Mrgnl_Rate	- 1 - 10.2%, 2 - 11.9%, 3 - Preferencial
				,0 			// Stk_V_Mthd	- 1 - FIFO, 2 - AVG
				,1 			// Dbl_Txn_W	- 1 - Yes, 2 - No
				,1 			// Dbl_Txn_Wo	- 1 - Yes, 2 - No
				,"Ravi Kumar"		// I_Name - Individual Name
				,"Proprietor"		// Capacity - Individual Capacity
				,2			// Cfd_CurLoss_Hp - Applicable for ITR2 Form - Current Year Loss Allowed to be Carried Forward - House Property Income
				,2			// Cfd_CurLoss_Bp - Applicable for ITR2 Form - Current Year Loss Allowed to be Carried Forward - Buiness & Profession
				,2			// Cfd_CurLoss_St - Applicable for ITR2 Form - Current Year Loss Allowed to be Carried Forward - Short Term Capital Gains
				,2			// Cfd_CurLoss_Os - Applicable for ITR2 Form - Current Year Loss Allowed to be Carried Forward - Other Sources
			);
			lItems.Add(lRecord);
			
			// The array is built only once. InitialMstData returns this same instance on every
			// read, so a change to one of its elements is seen by every later reader.
			sMstInitialData = lItems.ToArray();
		}
		
		/// <summary>
		/// Gets the Initial Data
		/// </summary>
		[InitialData]
		public static Mst_Cly_Ret[] InitialMstData
		{
			get { return sMstInitialData; }
		}
		#endregion
		
		#region Members
		/// <summary>The Key Customer Id</summary>
		private long mCust_Id = -1;
		/// <summary>Due Date for Return Filing</summary>
		private DateTime mR_DueDt = UtilsDate.DateBad;
		/// <summary>Due Date for Audit Return Filing</summary>
		private DateTime mA_DueDt = UtilsDate.DateBad;
		/// <summary>Due Date for FBT Return Filing</summary>
		private DateTime mFbt_R_DueDt = UtilsDate.DateBad;
		/// <summary>Due Date for FBT Audit Return Filing</summary>
		private DateTime mFbt_A_DueDt = UtilsDate.DateBad;
		// 1 - Yes, 2 - No
		private int mFirst_Assmt = 1;
		/// <summary>Is the Firm/Company assessed to Wealth Tax</summary>
		private int mAss2Wlth_Tax = 1;
		// 1 - Yes, 2 - No
		private int mAccs_44AA = 1;
		// 1 - Yes, 2 - No
		private int mAud_44AB = 1;
		// 1 - Yes, 2 - No
		private int mPE_NonRes = 1;
		// 1 - Yes, 2 - No
		private int mPE_Res = 1;
		// 0 - NA, 1 - NGO, 2 - BPI, 3 - Others
		private int mSocty_Type = 0;
		// 1 - 10.2%, 2 - 11.9%, 3 - Preferencial
		private int mMrgnl_Rate = 0;
		// 1 - FIFO, 2 - AVG
		private int mStk_V_Mthd = 0;
		// 1 - Yes, 2 - No
		private int mDbl_Txn_W = 0;
		// 1 - Yes, 2 - No
		private int mDbl_Txn_Wo = 0;
		/// <summary>Individual's Name</summary>
		private string mI_Name = "";
		/// <summary>Individual's Capacity</summary>
		private string mCapacity = "";
		// Applicable for ITR2 Form - Current Year Loss Allowed to be Carried Forward
		// House Property Income
		private int mCfd_CurLoss_Hp = 2;
		// Business & Profession
		private int mCfd_CurLoss_Bp = 2;
		// Short Term Capital Gains
		private int mCfd_CurLoss_St = 2;
		// Other sources
		private int mCfd_CurLoss_Os = 2;

		/// <summary>
		/// For Initializing
		/// </summary>
		public Mst_Cly_Ret(
			long pCust_Id
			, DateTime pR_DueDt
			, DateTime pA_DueDt
			, DateTime pFbt_R_DueDt
			, DateTime pFbt_A_DueDt
			, int pFirst_Assmt
			, int pAss2Wlth_Tax
			, int pAccs_44AA
			, int pAud_44AB
			, int pPE_NonRes
			, int pPE_Res
			, int pSocty_Type
			, int pMrgnl_Rate
			, int pStk_V_Mthd
			, int pDbl_Txn_W
			, int pDbl_Txn_Wo
			, string pI_Name
			, string pCapacity
			, int pCfd_CurLoss_Hp
			, int pCfd_CurLoss_Bp
			, int pCfd_CurLoss_St
			, int pCfd_CurLoss_Os)
		{
			// Every parameter is copied by position with no check. Most are int, so swapping two
			// arguments in a caller, such as the sample row above, still compiles. Keep the
			// sample's per-argument comments in step with this order. Values outside the listed
			// codes are stored as given.
			mCust_Id = pCust_Id;
			mR_DueDt = pR_DueDt;
			mA_DueDt = pA_DueDt;
			mFbt_R_DueDt = pFbt_R_DueDt;
			mFbt_A_DueDt = pFbt_A_DueDt;
			mFirst_Assmt = pFirst_Assmt;
			mAss2Wlth_Tax = pAss2Wlth_Tax;
			mAccs_44AA = pAccs_44AA;
			mAud_44AB = pAud_44AB;
			mPE_NonRes = pPE_NonRes;
			mPE_Res = pPE_Res;
			mSocty_Type = pSocty_Type;
			mMrgnl_Rate = pMrgnl_Rate;
			mStk_V_Mthd = pStk_V_Mthd;
			mDbl_Txn_W = pDbl_Txn_W;
			mDbl_Txn_Wo = pDbl_Txn_Wo;
			mI_Name = pI_Name;
			mCapacity = pCapacity;
			mCfd_CurLoss_Hp = pCfd_CurLoss_Hp;
			mCfd_CurLoss_Bp = pCfd_CurLoss_Bp;
			mCfd_CurLoss_St = pCfd_CurLoss_St;
			mCfd_CurLoss_Os = pCfd_CurLoss_Os;
		}
		
		/// <summary>
		/// Default Constructor
		/// </summary>
		public Mst_Cly_Ret()
		{
		}
		#endregion

		#region Properties
		
		/// <summary>
		/// Gets or Sets Customer Id
		/// </summary>
		[Data(20, NullValue = -1L), Column(Key = true), CsvIgnore, Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Cust_Id
		{
			// Cust_Id is both the table key and the reference to Mst_Cly_Off, and that is what
			// makes the relation 1-1. Its default of -1 equals the declared NullValue, so a record
			// made by the default constructor has no key until this is set. The column is kept out
			// of CSV.
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		/// <summary>
		/// Gets or Sets Due Date for Return Filing
		/// </summary>
		/// <remarks>You may make use of <see cref="R_DueDt_Str"/> instead of this property.</remarks>
		[CsData(IncludeInQueryBuilding = false), Data, Column(NotNull = false), CsvIgnore]
		public DateTime R_DueDt
		{
			// Stays UtilsDate.DateBad unless set. The column allows null and is left out of CSV
			// and of query building. The combo box binds to the string form R_DueDt_Str, not to
			// this property.
			get { return mR_DueDt; }
			set { mR_DueDt = value; }
		}

		/// <summary>
		/// Gets or Sets Due Date for Return Filing
		/// </summary>
		/// <remarks>This is mapped to the property <see cref="R_DueDt"/>.</remarks>
		[MigrationIgnore]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string R_DueDt_Str
		{
			// Holds no value of its own: a read formats R_DueDt and a write parses into it, so the
			// two cannot disagree. It is marked MigrationIgnore, so migration carries only the
			// DateTime. A_DueDt_Str, Fbt_R_DueDt_Str and Fbt_A_DueDt_Str follow the same pattern.
			get { return UtilsDate.DateToString(R_DueDt); }
			set { R_DueDt = UtilsDate.StringToDate(value); }
		}

		/// <summary>
		/// Gets or Sets Due Date for Audit Return Filing
		/// </summary>
		/// <remarks>You may make use of <see cref="A_DueDt_Str"/> instead of this property.</remarks>
		[Data, CsData(Alias = "It.Due.Dt"), Column(NotNull = false), CsvIgnore]
		public DateTime A_DueDt
		{
			// Unlike R_DueDt and Fbt_R_DueDt, this date and Fbt_A_DueDt take part in query
			// building, under the aliases It.Due.Dt and Fbt.Due.Dt.
			get { return mA_DueDt; }
			set { mA_DueDt = value; }
		}
		
		/// <summary>
		/// Gets or Sets Due Date for Audit Retrun Filing
		/// </summary>
		[MigrationIgnore]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string A_DueDt_Str
		{
			get { return UtilsDate.DateToString(A_DueDt); }
			set { A_DueDt = UtilsDate.StringToDate(value); }
		}

		/// <summary>
		/// Gets or Sets Due Date for FBT Return Filing
		/// </summary>
		/// <remarks>You may make use of <see cref="Fbt_R_DueDt_Str"/> instead of this property.</remarks>
		[CsData(IncludeInQueryBuilding = false), Data, Column(NotNull = false), CsvIgnore]
		public DateTime Fbt_R_DueDt
		{
			get { return mFbt_R_DueDt; }
			set { mFbt_R_DueDt = value; }
		}

		/// <summary>
		/// Gets or Sets Due Date for FBT Return Filing
		/// </summary>
		[MigrationIgnore]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Fbt_R_DueDt_Str
		{
			get { return UtilsDate.DateToString(Fbt_R_DueDt); }
			set { Fbt_R_DueDt = UtilsDate.StringToDate(value); }
		}
		
		/// <summary>
		/// Gets or Sets Due Date for FBT Audit Return Filing
		/// </summary>
		/// <remarks>You may make use of <see cref="Fbt_A_DueDt_Str"/> instead of this property.</remarks>
		[CsData(Alias = "Fbt.Due.Dt"), Data, Column(NotNull = false), CsvIgnore]
		public DateTime Fbt_A_DueDt
		{
			get { return mFbt_A_DueDt; }
			set { mFbt_A_DueDt = value; }
		}
		
		/// <summary>
		/// Gets or Sets Due Date for FBT Audit Return Filing
		/// </summary>
		/// <remarks>This is mapped to the property <see cref="Fbt_A_DueDt"/>.</remarks>
		[MigrationIgnore]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Fbt_A_DueDt_Str
		{
			get { return UtilsDate.DateToString(Fbt_A_DueDt); }
			set { Fbt_A_DueDt = UtilsDate.StringToDate(value); }
		}

		/// <summary>
		/// Gets or Sets Is the client 1'st Assmt
		/// </summary>
		[Data(1, NullValue = (int)0), Column(NotNull = false), CsData(DisplayWidth = 8, Alias = "1stAssmt"), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int First_Assmt
		{
			// The field starts at 1 (Yes), but the declared NullValue is 0. So a fresh record
			// reads Yes, while a stored null maps to 0, which is neither code. The other yes/no
			// flags through PE_Res split the same way.
			get { return mFirst_Assmt; }
			set { mFirst_Assmt = value; }
		}

		/// <summary>
		/// Gets or Sets Is the firm/company assessed to Wealth Tax
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8, Alias = "Wlth.Tax"), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Ass2Wlth_Tax
		{
			get { return mAss2Wlth_Tax; }
			set { mAss2Wlth_Tax = value; }
		}

		/// <summary>
		/// Gets or Sets Is the firm/company maintaining accounts under section 44AA
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Accs_44AA
		{
			get { return mAccs_44AA; }
			set { mAccs_44AA = value; }
		}

		/// <summary>
		/// Gets or Sets Whether the accounts are to be audited under section 44AB
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Aud_44AB
		{
			get { return mAud_44AB; }
			set { mAud_44AB = value; }
		}
		
		/// <summary>
		/// Gets or Sets Do you Operate a Permanent Establishment as a Non Resident
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int PE_NonRes
		{
			get { return mPE_NonRes; }
			set { mPE_NonRes = value; }
		}
		
		/// <summary>
		/// Gets or Sets Do you Operate a Permanent Establishment as a Resident
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int PE_Res
		{
			get { return mPE_Res; }
			set { mPE_Res = value; }
		}

		/// <summary>
		/// Gets or Sets The Society Type
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Socty_Type
		{
			get { return mSocty_Type; }
			set { mSocty_Type = value; }
		}

		/// <summary>
		/// Gets or Sets The Marginal Rate of Firm/Company @ 10.2%, 11.9%, Preferencial
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Mrgnl_Rate
		{
			// 0 is the field default, the NullValue and the value the sample row passes, and it
			// lies outside the listed codes 1 to 3. So 0 here means no rate has been chosen.
			// Stk_V_Mthd works the same way with its codes 1 and 2.
			get { return mMrgnl_Rate; }
			set { mMrgnl_Rate = value; }
		}

		/// <summary>
		/// Gets or Sets The Stock Valuation Method FIFO, AVG
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 7), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Stk_V_Mthd
		{
			get { return mStk_V_Mthd; }
			set { mStk_V_Mthd = value; }
		}

		/// <summary>
		/// Gets or Sets Details of all Trade Transaction with Firm in Excess of Rs.10,000 within a Day in Aggregate (without Generation & Delievery of E-Challan & Generation of Receipt)
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 7, IncludeInQueryBuilding = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Dbl_Txn_W
		{
			// Defaults to 0, not to 1 like the earlier flags. A record made by the default
			// constructor is therefore neither Yes nor No here. This flag and Dbl_Txn_Wo are both
			// left out of query building.
			get { return mDbl_Txn_W; }
			set { mDbl_Txn_W = value; }
		}

		/// <summary>
		/// Gets or Sets Details of all Trade Transaction with Firm in Excess of Rs.10,000 within a Day in Aggregate (with Generation & Delievery of E-Challan & Generation of Receipt)
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 7, IncludeInQueryBuilding = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Dbl_Txn_Wo
		{
			get { return mDbl_Txn_Wo; }
			set { mDbl_Txn_Wo = value; }
		}

		/// <summary>
		/// Gets or Sets Individual Name
		/// </summary>
		[Data(50, NullValue = ""), Column(NotNull = false), CsData(Alias = "I (Name)"), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string I_Name
		{
			get { return mI_Name; }
			set { mI_Name = value; }
		}

		/// <summary>
		/// Gets or Sets Individual Capacity
		/// </summary>
		[Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Capacity
		{
			get { return mCapacity; }
			set { mCapacity = value; }
		}

		// ApplFor ITR2 - Current Year Loss Allowed to be Carried Forward
		/// <summary>
		/// Gets or Sets Applicable for ITR2 Form - Current Year Loss Allowed to be Carried Forward -
		/// House Property Income
		/// </summary>
		[Data(1, NullValue = (int)0), CsvIgnore, Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), CsData(IncludeInQueryBuilding = false)]
		public int Cfd_CurLoss_Hp
		{
			// The four carry-forward options default to 2, the same value the sample row passes,
			// while a stored null maps to 0. All four are kept out of CSV and out of query
			// building.
			get { return mCfd_CurLoss_Hp; }
			set { mCfd_CurLoss_Hp = value; }
		}

		/// <summary>
		/// Gets or Sets Applicable for ITR2 Form - Current Year Loss Allowed to be Carried Forward -
		/// Buiness & Profession
		/// </summary>
		[Data(1, NullValue = (int)0), CsvIgnore, Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), CsData(IncludeInQueryBuilding = false)]
		public int Cfd_CurLoss_Bp
		{
			get { return mCfd_CurLoss_Bp; }
			set { mCfd_CurLoss_Bp = value; }
		}
		
		/// <summary>
		/// Gets or Sets Applicable for ITR2 Form - Current Year Loss Allowed to be Carried Forward -
		/// Short Term Capital Gains
		/// </summary>
		[Data(1, NullValue = (int)0), CsvIgnore, Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), CsData(IncludeInQueryBuilding = false)]
		public int Cfd_CurLoss_St
		{
			get { return mCfd_CurLoss_St; }
			set { mCfd_CurLoss_St = value; }
		}
		
		/// <summary>
		/// Gets or Sets Applicable for ITR2 Form - Current Year Loss Allowed to be Carried Forward -
		/// Other sources
		/// </summary>
		[Data(1, NullValue = (int)0), CsvIgnore, Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), CsData(IncludeInQueryBuilding = false)]
		public int Cfd_CurLoss_Os
		{
			get { return mCfd_CurLoss_Os; }
			set { mCfd_CurLoss_Os = value; }
		}
		#endregion
	}
}
