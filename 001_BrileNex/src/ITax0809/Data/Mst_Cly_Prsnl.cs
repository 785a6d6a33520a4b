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
	/// This table contains all the mappings to a <b>Mst_Cly_Off</b> table and this table alone is
	/// of value if there is only one client address per a <b>Mst_CLy_Off</b> record.<br/>
	/// The name of the client, status and the other information is in the <b>Mst_Cly_Off</b>
	/// table. This table will have a 1-1 relation ship with <b>Mst_Cly_Off</b> table.<br/>
	/// Adding any new columns / members to this table will require modifications <b>Mst_Cly_Off
	/// </b> table too.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "MST_CLY_PRSNL"), Csv, Migration(typeof(cyraVel.Library0708.Mst_Cly_Prsnl)), CsData(Alias = "Prsnl")]
	public class Mst_Cly_Prsnl
	{
		#region Initial Data
		
		/// <summary>
		/// The empty array is assigned before the static constructor body runs, so InitialMstData
		/// is never null.
		/// </summary>
		private static Mst_Cly_Prsnl[] sMstInitialData = new Mst_Cly_Prsnl[0];
		/// <summary>
		/// Runs once, before the type is first used. The sample uses Cust_Id 1, the same key as the
		/// Mst_Cly_Ret sample, so both sample rows pair with one Mst_Cly_Off record.
		/// </summary>
		static Mst_Cly_Prsnl()
		{
			List<Mst_Cly_Prsnl> lItems = new List<Mst_Cly_Prsnl>();
			Mst_Cly_Prsnl lRecord = null;
			// Sample client
			lRecord = new Mst_Cly_Prsnl(
				1			// Cust_Id
				,"Mr. Arun Menon"		// Name of the Father
				,1 			// 1 - Resi, 2 - Corresp
			);
			lItems.Add(lRecord);
			sMstInitialData = lItems.ToArray();
		}
		
		/// <summary>
		/// Gets the Initial Data
		/// </summary>
		[InitialData]
		public static Mst_Cly_Prsnl[] InitialMstData
		{
			// Returns the same array instance on every read, so a change to one of its elements is
			// seen by later readers.
			get { return sMstInitialData; }
		}
		#endregion
		
		#region Members

		// Tax Payer Information
		/// <summary>Unique Customer Id</summary>
		private long mCust_Id = -1;
		/// <summary>First Line Residential Address</summary>
		private string mRes_Addrs = "";
		/// <summary>2nd Line Residential Address / Area</summary>
		private string mRes_Area = "";
		/// <summary>Residential City</summary>
		private string mRes_City = "";
		// Residential State
		private int mRes_State = 0;
		/// <summary>Residential Pin</summary>
		private string mRes_Pin = "";
		/// <summary>Residential Std (resi) Code</summary>
		private string mRes_StdCd = "";
		/// <summary>Residential Tel1 (resi) of the Client</summary>
		private string mRes_Tel1 = "";
		/// <summary>Residential Tel2 of the Client</summary>
		private string mRes_Tel2 = "";
		/// <summary>Residential Fax of the Client</summary>
		private string mRes_Fax = "";
		/// <summary>Mobile</summary>
		private string mMobile = "";
		// 1 - Male, 2 - Female
		private int mSex = 0;
		/// <summary>Name of the Client's Father</summary>
		private string mFather_Nm = "";
		// 1 - Residential; 2 - Correspondential
		private int mCorr_Addrs = 1;
		/// <summary>Minor's Father / Mother Name</summary>
		private string mMinor_FM_Nm = "";
		/// <summary>(That is Proprietor of this Form)</summary>
		private string mProprtr_Of = "";

		// eFiling Information
		/// <summary>e-Filing User Id</summary>
		private string meFlg_UserId = "";
		/// <summary>e-Filing User Password</summary>
		private string meFlg_UserPwrd = "";

		/// <summary>
		/// For Initializing
		/// </summary>
		public Mst_Cly_Prsnl(long pCust_Id, string pFather_Nm, int pCorr_Addrs)
		{
			// Only the key, the father's name and the address choice are set. Every other member
			// keeps its field default: strings stay empty and Sex and Res_State stay 0. The sample
			// therefore has no address, phones or e-filing login.
			this.mCust_Id = pCust_Id;
			this.mFather_Nm = pFather_Nm;
			this.mCorr_Addrs = pCorr_Addrs;
		}
		
		/// <summary>
		/// Default Constructor
		/// </summary>
		public Mst_Cly_Prsnl()
		{
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or Sets Customer Id
		/// </summary>
		[Data(20, NullValue = -1L), Column(Key = true), TextBox(DataUpdate = DataSourceUpdateMode.Never), CsvIgnore, Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public long Cust_Id
		{
			// Key and reference to Mst_Cly_Off, which gives the 1-1 relation with it and with
			// Mst_Cly_Ret. The default of -1 matches the NullValue, so a default-constructed
			// record has no key until this is set. Kept out of CSV.
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}
		
		/// <summary>
		/// Gets or Sets First Line Residential Address
		/// </summary>
		[Data(140, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Addrs
		{
			get { return mRes_Addrs; }
			set { mRes_Addrs = value; }
		}
		
		/// <summary>
		/// Gets or Sets 2nd Line Residential Address / Area
		/// </summary>
		[Data(35, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Area
		{
			get { return mRes_Area; }
			set { mRes_Area = value; }
		}
		
		/// <summary>
		/// Gets or Sets Residential City
		/// </summary>
		[Data(25, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_City
		{
			get { return mRes_City; }
			set { mRes_City = value; }
		}

		/// <summary>
		/// Gets or Sets Residential State
		/// </summary>
		[Data(3, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 8), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Res_State
		{
			get { return mRes_State; }
			set { mRes_State = value; }
		}
		
		/// <summary>
		/// Gets or Sets Residential Pin
		/// </summary>
		[Data(7, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Pin
		{
			get { return mRes_Pin; }
			set { mRes_Pin = value; }
		}

		/// <summary>
		/// Gets or Sets Residential Std (resi) Code
		/// </summary>
		[Data(9, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_StdCd
		{
			get { return mRes_StdCd; }
			set { mRes_StdCd = value; }
		}
		
		/// <summary>
		/// Gets or Sets Residential Tel1 (resi) of the Client
		/// </summary>
		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Tel1
		{
			get { return mRes_Tel1; }
			set { mRes_Tel1 = value; }
		}
		
		/// <summary>
		/// Gets or Sets Residential Tel2 of the Client
		/// </summary>
		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Tel2
		{
			get { return mRes_Tel2; }
			set { mRes_Tel2 = value; }
		}

		/// <summary>
		/// Gets or Sets Residential Fax of the Client
		/// </summary>
		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Res_Fax
		{
			get { return mRes_Fax; }
			set { mRes_Fax = value; }
		}
		
		/// <summary>
		/// Gets or Sets Mobile
		/// </summary>
		[Data(15, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Mobile
		{
			get { return mMobile; }
			set { mMobile = value; }
		}
		
		/// <summary>
		/// Gets or Sets Sex
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(DisplayWidth = 3), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Decode(typeof(BrileNex.Apps0809.Data.Sex))]
		public int Sex
		{
			get { return mSex; }
			set { mSex = value; }
		}
		
		/// <summary>
		/// Gets text depiction of <see cref="Sex"/>
		/// </summary>
		public string SexText
		{
			get
			{
				// There are three outcomes. Empty gives an empty string and Male gives "Male". Any
				// other value, including one outside the Sex codes, gives "Female". The text is
				// fixed English and is not stored.
				string returnValue = string.Empty;
				if (mSex != (int)BrileNex.Apps0809.Data.Sex.Empty)
				{
					returnValue = mSex == (int)BrileNex.Apps0809.Data.Sex.Male ? "Male" : "Female";
				}
				return returnValue;
			}
		}
		
		/// <summary>
		/// Gets or Sets Name of the Client's Father
		/// </summary>
		[Data(50, NullValue = ""), Column(NotNull = false), CsData(Alias = "Father Name"), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Father_Nm
		{
			get { return mFather_Nm; }
			set { mFather_Nm = value; }
		}

		/// <summary>
		/// Gets or Sets CorrAddrs - 1 - Residential; 2 - Correspondential
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), CsData(IncludeInQueryBuilding = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), CsvIgnore]
		public int Corr_Addrs
		{
			// The field starts at 1 (Residential), but a stored null maps to 0, which is neither
			// code. The column is kept out of CSV and out of query building.
			get { return mCorr_Addrs; }
			set { mCorr_Addrs = value; }
		}

		/// <summary>
		/// Gets or Sets Minor's Father / Mother Name
		/// </summary>
		[Data(50, NullValue = ""), Column(NotNull = false), CsData(Alias = "Minor's Father/Mother Name"), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Minor_FM_Nm
		{
			get { return mMinor_FM_Nm; }
			set { mMinor_FM_Nm = value; }
		}
		
		/// <summary>
		/// Gets or Sets Proprietor
		/// </summary>
		[Data(50, NullValue = ""), Column(NotNull = false), CsData(Alias = "Proprietor Of"), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Proprtr_Of
		{
			get { return mProprtr_Of; }
			set { mProprtr_Of = value; }
		}
		
		/// <summary>
		/// Gets or Sets the e-Filing Id
		/// </summary>
		[Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string eFlg_UserId
		{
			get { return meFlg_UserId; }
			set { meFlg_UserId = value; }
		}
		
		/// <summary>
		/// Gets or Sets the e-Filing Password
		/// </summary>
		[Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string eFlg_UserPwrd
		{
			get { return meFlg_UserPwrd; }
			set { meFlg_UserPwrd = value; }
		}
		#endregion
	}
}
