/*
 * Holds one client's return settings as a persisted row keyed by Cust_Id, which references
 * Mst_Cly_Off just as the personal row does. It stores four due dates, small integer codes for
 * yes/no flags and choices, the signer's name and capacity, four carry-forward loss codes, and the
 * verification date, place and PAN. Every value sits in a private field behind a get/set property
 * whose attributes give its width, null value and editor. A static constructor builds one seed
 * record, which InitialMstData returns. A_DueDt_Str and Sign_Date_Str convert text to and from
 * their DateTime through UtilsDate, so text typed into an editor ends up in the date.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.csv;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using System.Collections.Generic;

namespace BrileNex.ITax0910.Data
{
	[Serializable, Table(typeof(IT0910), Name = "MST_CLY_RET"), CsData(Alias = "Return"), Csv, Migration(typeof(BrileNex.ITax0809.Data.Mst_Cly_Ret))]
	public class Mst_Cly_Ret
	{
		#region Initial Data
		
		/// <summary>
		/// The field initializer runs first and is then overwritten by the static constructor, so
		/// InitialMstData always yields exactly one record.
		/// </summary>
		private static Mst_Cly_Ret[] sMstInitialData = new Mst_Cly_Ret[0];
		/// <summary>
		/// Runs once, before the class is first used.
		/// </summary>
		static Mst_Cly_Ret()
		{
			List<Mst_Cly_Ret> lItems = new List<Mst_Cly_Ret>();
			Mst_Cly_Ret lRecord = null;
			
			// The arguments are positional, and most of them are plain ints, so two swapped codes
			// still compile. The trailing comments name each parameter, and the order must match
			// the constructor signature exactly. Sign_Date, Sign_Place and Sign_PAN are not
			// parameters, so the seed keeps their defaults.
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
			
			sMstInitialData = lItems.ToArray();
		}
		
		/// <summary>
		/// Returns the shared static array itself, so a caller that edits an element changes the
		/// seed for every later reader.
		/// </summary>
		[InitialData]
		public static Mst_Cly_Ret[] InitialMstData
		{
			get { return sMstInitialData; }
		}
		#endregion
		
		#region Members
		private long mCust_Id = -1;
		/// <summary>
		/// UtilsDate.DateBad stands for a date not yet set. A record from the parameterless
		/// constructor starts with all four due dates at this value.
		/// </summary>
		private DateTime mR_DueDt = UtilsDate.DateBad;
		private DateTime mA_DueDt = UtilsDate.DateBad;
		private DateTime mFbt_R_DueDt = UtilsDate.DateBad;
		private DateTime mFbt_A_DueDt = UtilsDate.DateBad;
		/// <summary>
		/// These flags start at 1, which the seed legend reads as Yes. Dbl_Txn_W and Dbl_Txn_Wo
		/// start at 0 instead, although the seed passes 1 for both.
		/// </summary>
		private int mFirst_Assmt = 1;
		private int mAss2Wlth_Tax = 1;
		private int mAccs_44AA = 1;
		private int mAud_44AB = 1;
		private int mPE_NonRes = 1;
		private int mPE_Res = 1;
		/// <summary>
		/// For Socty_Type, 0 is the legend's NA. For Mrgnl_Rate and Stk_V_Mthd the legend lists
		/// codes only from 1 upward, and both the default and the seed use 0.
		/// </summary>
		private int mSocty_Type = 0;
		private int mMrgnl_Rate = 0;
		private int mStk_V_Mthd = 0;
		private int mDbl_Txn_W = 0;
		private int mDbl_Txn_Wo = 0;
		private string mI_Name = "";
		private string mCapacity = "";
		/// <summary>
		/// The four carry-forward codes default to 2, the same value the seed passes.
		/// </summary>
		private int mCfd_CurLoss_Hp = 2;
		private int mCfd_CurLoss_Bp = 2;
		private int mCfd_CurLoss_St = 2;
		private int mCfd_CurLoss_Os = 2;

		/// <summary>
		/// Copies each argument into its field one to one, with no checks on dates, ranges or
		/// codes.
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
		/// Leaves every field at its declared default, including the -1 key and DateBad dates.
		/// </summary>
		public Mst_Cly_Ret()
		{
		}
		#endregion

		#region Properties
		
		/// <summary>
		/// Cust_Id is the key column and references Mst_Cly_Off with cascading update and delete,
		/// so the return row goes along with its client row. CSV output skips it.
		/// </summary>
		[Data(20, NullValue = -1L), Column(Key = true), CsvIgnore, Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		/// <summary>
		/// The two filing due dates are left out of query building. The two audit due dates below
		/// instead carry the aliases shown in queries.
		/// </summary>
		[CsData(IncludeInQueryBuilding = false), Data, Column(NotNull = false), CsvIgnore]
		public DateTime R_DueDt
		{
			get { return mR_DueDt; }
			set { mR_DueDt = value; }
		}

		[Data, CsData(Alias = "It.Due.Dt"), Column(NotNull = false), CsvIgnore]
		public DateTime A_DueDt
		{
			get { return mA_DueDt; }
			set { mA_DueDt = value; }
		}
		
		/// <summary>
		/// Reads and writes through the A_DueDt property, not the field, so any logic later added
		/// to that setter also runs for text input. Migration skips it, while A_DueDt carries the
		/// value.
		/// </summary>
		[MigrationIgnore]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string A_DueDt_Str
		{
			get { return UtilsDate.DateToString(A_DueDt); }
			set { A_DueDt = UtilsDate.StringToDate(value); }
		}

		[CsData(IncludeInQueryBuilding = false), Data, Column(NotNull = false), CsvIgnore]
		public DateTime Fbt_R_DueDt
		{
			get { return mFbt_R_DueDt; }
			set { mFbt_R_DueDt = value; }
		}

		[CsData(Alias = "Fbt.Due.Dt"), Data, Column(NotNull = false), CsvIgnore]
		public DateTime Fbt_A_DueDt
		{
			get { return mFbt_A_DueDt; }
			set { mFbt_A_DueDt = value; }
		}
		
		/// <summary>
		/// The declared null value is 0, while a new record's field starts at 1.
		/// </summary>
		[Data(1, NullValue = (int)0), Column(NotNull = false), CsData(DisplayWidth = 8, Alias = "1stAssmt"), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int First_Assmt
		{
			get { return mFirst_Assmt; }
			set { mFirst_Assmt = value; }
		}

		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8, Alias = "Wlth.Tax"), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Ass2Wlth_Tax
		{
			get { return mAss2Wlth_Tax; }
			set { mAss2Wlth_Tax = value; }
		}

		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Accs_44AA
		{
			get { return mAccs_44AA; }
			set { mAccs_44AA = value; }
		}

		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Aud_44AB
		{
			get { return mAud_44AB; }
			set { mAud_44AB = value; }
		}
		
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int PE_NonRes
		{
			get { return mPE_NonRes; }
			set { mPE_NonRes = value; }
		}
		
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int PE_Res
		{
			get { return mPE_Res; }
			set { mPE_Res = value; }
		}

		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Socty_Type
		{
			get { return mSocty_Type; }
			set { mSocty_Type = value; }
		}

		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Mrgnl_Rate
		{
			get { return mMrgnl_Rate; }
			set { mMrgnl_Rate = value; }
		}

		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 7), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Stk_V_Mthd
		{
			get { return mStk_V_Mthd; }
			set { mStk_V_Mthd = value; }
		}

		/// <summary>
		/// Both double-taxation codes are left out of query building, and they have the narrower
		/// display width of 7 that Stk_V_Mthd also uses.
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 7, IncludeInQueryBuilding = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Dbl_Txn_W
		{
			get { return mDbl_Txn_W; }
			set { mDbl_Txn_W = value; }
		}

		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 7, IncludeInQueryBuilding = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Dbl_Txn_Wo
		{
			get { return mDbl_Txn_Wo; }
			set { mDbl_Txn_Wo = value; }
		}

		[Data(50, NullValue = ""), Column(NotNull = false), CsData(Alias = "I (Name)"), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string I_Name
		{
			get { return mI_Name; }
			set { mI_Name = value; }
		}

		/// <summary>
		/// These three fields lie outside the constructor's parameter list, so a record built with
		/// it, the seed included, keeps DateBad and empty strings here.
		/// </summary>
		private DateTime mSign_Date = UtilsDate.DateBad;
		private string mSign_Place = "";
		private string mSign_PAN = "";

		/// <summary>Verification of the return: date, place and PAN of the person signing.</summary>
		[Data, Column(NotNull = false)]
		public DateTime Sign_Date { get { return mSign_Date; } set { mSign_Date = value; } }

		/// <summary>
		/// Unlike A_DueDt_Str, this writes mSign_Date directly and skips the Sign_Date setter. Both
		/// properties share that one stored date, so setting either one changes what the other
		/// returns.
		/// </summary>
		[Data(10), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Sign_Date_Str { get { return UtilsDate.DateToString(mSign_Date); } set { mSign_Date = UtilsDate.StringToDate(value); } }

		[Data(50, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Sign_Place { get { return mSign_Place; } set { mSign_Place = value; } }

		/// <summary>
		/// Sign_PAN stores at most 10 characters, and an empty string is its null value.
		/// </summary>
		[Data(10, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Sign_PAN { get { return mSign_PAN; } set { mSign_PAN = value; } }

		[Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Capacity
		{
			get { return mCapacity; }
			set { mCapacity = value; }
		}

		/// <summary>
		/// All four carry-forward codes share these attributes: they are left out of CSV and query
		/// building, and they declare 0 as the null value while their fields default to 2.
		/// </summary>
		[Data(1, NullValue = (int)0), CsvIgnore, Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), CsData(IncludeInQueryBuilding = false)]
		public int Cfd_CurLoss_Hp
		{
			get { return mCfd_CurLoss_Hp; }
			set { mCfd_CurLoss_Hp = value; }
		}

		[Data(1, NullValue = (int)0), CsvIgnore, Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), CsData(IncludeInQueryBuilding = false)]
		public int Cfd_CurLoss_Bp
		{
			get { return mCfd_CurLoss_Bp; }
			set { mCfd_CurLoss_Bp = value; }
		}
		
		[Data(1, NullValue = (int)0), CsvIgnore, Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), CsData(IncludeInQueryBuilding = false)]
		public int Cfd_CurLoss_St
		{
			get { return mCfd_CurLoss_St; }
			set { mCfd_CurLoss_St = value; }
		}
		
		[Data(1, NullValue = (int)0), CsvIgnore, Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), CsData(IncludeInQueryBuilding = false)]
		public int Cfd_CurLoss_Os
		{
			get { return mCfd_CurLoss_Os; }
			set { mCfd_CurLoss_Os = value; }
		}
		#endregion
	}
}
