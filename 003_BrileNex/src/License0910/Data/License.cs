using System;
using System.IO;
using System.Xml.Serialization;
using tattva2;
using tattva2.sql;
using BrileNex.Apps0910.Library;

namespace BrileNex.License0910.Data
{
	/// <summary>The parts of the program a licence may grant</summary>
	[Serializable]
	public enum LicenseModule
	{
		Module_FA,
		Module_ETDS,
		Module_ETDS_Partial,
		Module_Serv_Billing,
		Module_SB_SM,
		MultiClient_Support,
		MultiUserEdition,
		P5_Bylg_BankAcs
	}

	/// <summary>One key of a licence: how many clients may be logged in at once</summary>
	[Serializable]
	public class LicenseKey
	{
		public int ClientCount = 1;
	}

	/// <summary>
	/// The licence of an install: the firm it is made out to, its keys and modules. No licence key
	/// exists for this copy, so no licence read is taken as valid: the server runs as the
	/// demonstration copy (UserLicense), which licenses no module and one client.
	/// </summary>
	[Serializable]
	public class LicensedClient
	{
		public string FirmName = "";
		public string ProprietorName = "";
		public string Address = "";
		public string Phone = "";
		public string PrimaryEmail = "";
		/// <summary>The agent the licence was sold through, if any</summary>
		public string Agent = "";
		public LicenseKey[] Keys = new LicenseKey[] { new LicenseKey() };
		public LicenseModule[] Modules = new LicenseModule[0];

		/// <summary>Whether the licence carries a valid key; none does</summary>
		[XmlIgnore]
		public bool Valid
		{
			get { return false; }
		}

		/// <summary>Whether the (valid) licence grants the module</summary>
		public bool IsModuleLicensed(LicenseModule pModule)
		{
			return Valid && Array.IndexOf(Modules, pModule) >= 0;
		}

		/// <summary>A licence file given to the install, read once by the server, beside the program</summary>
		public static FileInfo UserLicenseFile
		{
			get { return new FileInfo(ConstantsPath.PathAppHome + Path.DirectorySeparatorChar + "License" + ConstantsYears.YearShort + ".xml"); }
		}

		/// <summary>The licence used when there is none: the demonstration copy</summary>
		public static LicensedClient UserLicense
		{
			get
			{
				LicensedClient lLic = new LicensedClient();
				lLic.FirmName = "DEMONSTRATION COPY";
				return lLic;
			}
		}

		public static LicensedClient XmlDeserialize(string pData)
		{
			using (StringReader lReader = new StringReader(pData))
			{
				return (LicensedClient)new XmlSerializer(typeof(LicensedClient)).Deserialize(lReader);
			}
		}
	}

	/// <summary>Schema marker of the licence database</summary>
	public class LicenseSchema
	{
	}

	/// <summary>
	/// The licence kept by the server: the licence data and the starts the demonstration copy has
	/// left (ConstCs.DemoCount at first; one less each start).
	/// </summary>
	[Serializable, Table(typeof(LicenseSchema), Name = "DbLicense")]
	public class DbLicense
	{
		private static DbLicense[] sInitialData = new DbLicense[] { new DbLicense(ConstCs.DemoCount) };

		[InitialData]
		public static DbLicense[] InitialData
		{
			get { return sInitialData; }
		}

		private int mCount = 0;
		private string mLicenseData = "";

		public DbLicense()
		{
		}

		private DbLicense(int pCount)
		{
			mCount = pCount;
		}

		[Data(10, NullValue = 0), Column(NotNull = true)]
		public int Count
		{
			get { return mCount; }
			set { mCount = value; }
		}

		[Data(4000, NullValue = ""), Column(NotNull = false)]
		public string LicenseData
		{
			get { return mLicenseData; }
			set { mLicenseData = value; }
		}
	}
}
