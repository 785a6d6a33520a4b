/*
 * Holds one client's personal details as a persisted row: residence address and phone numbers,
 * sex, father's name, a correspondence-address code, minor's parent name, proprietor-of text and
 * two eFlg strings. Each value sits in a private field behind a plain get/set property, and the
 * property's attributes set its width, null value and editor. The row is keyed by Cust_Id, which
 * references Mst_Cly_Off. A static constructor builds one seed record that InitialMstData returns.
 * SexText and Res_Addrs1..3 derive text from the stored fields on every read and never change
 * them.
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
	[Serializable, Table(typeof(IT0910), Name = "MST_CLY_PRSNL"), Csv, Migration(typeof(BrileNex.ITax0809.Data.Mst_Cly_Prsnl)), CsData(Alias = "Prsnl")]
	public class Mst_Cly_Prsnl
	{
		#region Initial Data
		
		/// <summary>
		/// The field initializer runs before the static constructor body, so this empty array is
		/// always replaced by the one-record array built below.
		/// </summary>
		private static Mst_Cly_Prsnl[] sMstInitialData = new Mst_Cly_Prsnl[0];
		/// <summary>
		/// Runs once, before the class is first used, and fills the seed array with a single
		/// record.
		/// </summary>
		static Mst_Cly_Prsnl()
		{
			List<Mst_Cly_Prsnl> lItems = new List<Mst_Cly_Prsnl>();
			Mst_Cly_Prsnl lRecord = null;
			// Uses the three-argument constructor, so every field it does not pass keeps its
			// declared default: empty strings everywhere, and 0 for Res_State and Sex.
			lRecord = new Mst_Cly_Prsnl(
				1			// Cust_Id
				,"Mr. Arun Menon"		// Name of the Father
				,1 			// 1 - Resi, 2 - Corresp
			);
			lItems.Add(lRecord);
			sMstInitialData = lItems.ToArray();
		}
		
		/// <summary>
		/// Returns the shared static array itself, so writing into one of its elements changes the
		/// seed record for every later reader.
		/// </summary>
		[InitialData]
		public static Mst_Cly_Prsnl[] InitialMstData
		{
			get { return sMstInitialData; }
		}
		#endregion
		
		#region Members

		/// <summary>
		/// -1 matches the NullValue declared on Cust_Id, so a record from the parameterless
		/// constructor has a null key until one is assigned.
		/// </summary>
		private long mCust_Id = -1;
		private string mRes_Addrs = "";
		private string mRes_Area = "";
		private string mRes_City = "";
		private int mRes_State = 0;
		private string mRes_Pin = "";
		private string mRes_StdCd = "";
		private string mRes_Tel1 = "";
		private string mRes_Tel2 = "";
		private string mRes_Fax = "";
		private string mMobile = "";
		private int mSex = 0;
		private string mFather_Nm = "";
		/// <summary>
		/// Starts at 1, which the seed's own legend reads as residence (2 is correspondence), while
		/// the Corr_Addrs property declares 0 as its null value.
		/// </summary>
		private int mCorr_Addrs = 1;
		private string mMinor_FM_Nm = "";
		private string mProprtr_Of = "";

		private string meFlg_UserId = "";
		private string meFlg_UserPwrd = "";

		/// <summary>
		/// Sets only the key, the father's name and the address code, and does no checks on them.
		/// </summary>
		public Mst_Cly_Prsnl(long pCust_Id, string pFather_Nm, int pCorr_Addrs)
		{
			this.mCust_Id = pCust_Id;
			this.mFather_Nm = pFather_Nm;
			this.mCorr_Addrs = pCorr_Addrs;
		}
		
		public Mst_Cly_Prsnl()
		{
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Cust_Id is the key column and references Mst_Cly_Off with cascading update and delete,
		/// so there is at most one personal row per client row. CSV output skips it.
		/// </summary>
		[Data(20, NullValue = -1L), Column(Key = true), TextBox(DataUpdate = DataSourceUpdateMode.Never), CsvIgnore, Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}
		
		[Data(140, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Addrs
		{
			get { return mRes_Addrs; }
			set { mRes_Addrs = value; }
		}

		/// <summary>Lines 1 to 3 of the residence address (Res_Addrs holds them one per line).</summary>
		public string Res_Addrs1 { get { return Mst_Cly_Off.AddrsLine(mRes_Addrs, 0); } }
		/// <summary>
		/// Each index picks one line out of the current Res_Addrs through Mst_Cly_Off.AddrsLine,
		/// and nothing is cached, so editing Res_Addrs changes all three lines at once.
		/// </summary>
		public string Res_Addrs2 { get { return Mst_Cly_Off.AddrsLine(mRes_Addrs, 1); } }
		public string Res_Addrs3 { get { return Mst_Cly_Off.AddrsLine(mRes_Addrs, 2); } }
		
		[Data(35, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Area
		{
			get { return mRes_Area; }
			set { mRes_Area = value; }
		}
		
		[Data(25, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_City
		{
			get { return mRes_City; }
			set { mRes_City = value; }
		}

		[Data(3, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Res_State
		{
			get { return mRes_State; }
			set { mRes_State = value; }
		}
		
		[Data(7, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Pin
		{
			get { return mRes_Pin; }
			set { mRes_Pin = value; }
		}

		[Data(9, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_StdCd
		{
			get { return mRes_StdCd; }
			set { mRes_StdCd = value; }
		}
		
		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Tel1
		{
			get { return mRes_Tel1; }
			set { mRes_Tel1 = value; }
		}
		
		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Tel2
		{
			get { return mRes_Tel2; }
			set { mRes_Tel2 = value; }
		}

		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Fax
		{
			get { return mRes_Fax; }
			set { mRes_Fax = value; }
		}
		
		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Mobile
		{
			get { return mMobile; }
			set { mMobile = value; }
		}
		
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 3), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Decode(typeof(BrileNex.Apps0910.Data.Sex))]
		public int Sex
		{
			get { return mSex; }
			set { mSex = value; }
		}
		
		/// <summary>
		/// Read-only text with no column attributes. It returns empty for Sex.Empty, "Male" for
		/// Sex.Male, and "Female" for every other stored value, so an int outside the Sex enum,
		/// such as 7, also reads "Female".
		/// </summary>
		public string SexText
		{
			get
			{
				string returnValue = string.Empty;
				if (mSex != (int)BrileNex.Apps0910.Data.Sex.Empty)
				{
					returnValue = mSex == (int)BrileNex.Apps0910.Data.Sex.Male ? "Male" : "Female";
				}
				return returnValue;
			}
		}
		
		[Data(50, NullValue = ""), Column(NotNull = false), CsData(Alias = "Father Name"), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Father_Nm
		{
			get { return mFather_Nm; }
			set { mFather_Nm = value; }
		}

		/// <summary>
		/// Its attributes leave it out of CSV output and out of query building, unlike the other
		/// combo-box codes in this class.
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(IncludeInQueryBuilding = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), CsvIgnore]
		public int Corr_Addrs
		{
			get { return mCorr_Addrs; }
			set { mCorr_Addrs = value; }
		}

		[Data(50, NullValue = ""), Column(NotNull = false), CsData(Alias = "Minor's Father/Mother Name"), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Minor_FM_Nm
		{
			get { return mMinor_FM_Nm; }
			set { mMinor_FM_Nm = value; }
		}
		
		[Data(50, NullValue = ""), Column(NotNull = false), CsData(Alias = "Proprietor Of"), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Proprtr_Of
		{
			get { return mProprtr_Of; }
			set { mProprtr_Of = value; }
		}
		
		/// <summary>
		/// The two eFlg strings are ordinary 20-character columns with the same text-box settings
		/// as the address fields.
		/// </summary>
		[Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string eFlg_UserId
		{
			get { return meFlg_UserId; }
			set { meFlg_UserId = value; }
		}
		
		[Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string eFlg_UserPwrd
		{
			get { return meFlg_UserPwrd; }
			set { meFlg_UserPwrd = value; }
		}
		#endregion
	}
}
