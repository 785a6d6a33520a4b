/*
 * Defines string keys for enclosure documents and, in a static constructor, maps each key to the
 * text shown for that enclosure. The keys are compile-time constants, so code that refers only to
 * them does not make the constructor run. The first access to sDicEnclText does, and the runtime
 * runs the constructor once, before that access. Callers get display text by passing one of these
 * constants to the dictionary.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;		// need for "MethodBase"
using System.Diagnostics;		// need for "StackTrace"
using System.Data;	//table stufff
using BrileNex.Apps0910.Model;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910;

namespace BrileNex.ITax0910.Library
{
	internal static class ConstEncl2Attch
	{
		/// <summary>
		/// Every key begins with "Encl_", and the values sort ordinally in the same order as these
		/// declarations. Each value differs from all the others, so no entry overwrites another in
		/// the dictionary.
		/// </summary>
		public const string rpSKyEncl1_SalF16 = "Encl_1sal01_F16";
		public const string rpSKyEncl2_IntHpBcap = "Encl_2hp01_IntBcap";
		public const string rpSKyEncl3_Pl_Ie_Bs = "Encl_3bp01_Pl_Ie_Bs";
		public const string rpSKyEncl4_BrokrBill = "Encl_4cg01_BrokrByl";
		public const string rpSKyEncl4_SaleAgrmt = "Encl_4cg03_SaleAgrt";
		/// <summary>
		/// These three names lack the rpSKy prefix of the other keys, but their values follow the
		/// same pattern. The first two share "Encl_5os01" and differ only in their suffix.
		/// </summary>
		public const string Encl5_DebInt = "Encl_5os01_DebInt";
		public const string Encl5_SecInt = "Encl_5os01_SecInt";
		public const string Encl5_LoanInt = "Encl_5os02_LoanInt";
		public const string rpSKyEncl5_FdInt = "Encl_5os03_FdInt";
		public const string rpSKyEncl5_LicCmsn = "Encl_5os04_LicCmsn";
		public const string rpSKyEncl5_UtiMfCmsn = "Encl_5os05_UtiMfCmsn";
		public const string rpSKyEncl6_80D = "Encl_66a01_80D";
		public const string rpSKyEncl6_80G = "Encl_66a02_80G";
		public const string rpSKyEncl6_80GG = "Encl_66a03_80GG";
		public const string rpSKyEncl6_80JJAA = "Encl_66a05_80JJAA";
		public const string rpSKyEncl6_88_Lip = "Encl_68a01_88_Lip";
		public const string rpSKyEncl6_88_Ppf = "Encl_68a02_88_Ppf";
		public const string rpSKyEncl6_88_Infra = "Encl_68a03_88_Infra";
		public const string rpSKyEncl6_88_PurRHs = "Encl_68a04_88_PurRHs";
		public const string rpSKyEncl6_88_Ulip = "Encl_68a05_88_Ulip";
		public const string rpSKyEncl6_88_Nsc = "Encl_68a06_88_Nsc";
		public const string rpSKyEncl7_XiWarrnts = "Encl_7oth01_XIncm";
		public const string rpSKyEncl7_AgrIncm = "Encl_7oth02_AgrIncm";
		public const string rpSKyEncl7_Tds = "Encl_7oth03_Tds";
		public const string rpSKyEncl7_AdvTxChln = "Encl_7oth04_AdvTxChln";
		public const string rpSKyEncl7_SaTxChln = "Encl_7oth05_SaTxChln";
		public const string rpSKyEncl7_SnrCtzn = "Encl_7oth06_SnrCtzn";
		public const string rpSKyEncl7_Mat = "Encl_7oth07_Mat";

		/// <summary>
		/// Public and writable, so any caller can add, change or remove entries or replace the
		/// whole dictionary. Reading a key that was never added through the indexer throws
		/// KeyNotFoundException, so keys that come from outside this class need TryGetValue or
		/// ContainsKey.
		/// </summary>
		public static Dictionary<string, string> sDicEnclText;


		static ConstEncl2Attch()
		{
			// Holds 28 entries after the constructor, one per constant above. Each indexer
			// assignment below adds its key, or would overwrite an earlier value stored under the
			// same key.
			ConstEncl2Attch.sDicEnclText = new Dictionary<string, string>();
			sDicEnclText[rpSKyEncl1_SalF16] = "Form 16 - Salary Certificate";
			sDicEnclText[rpSKyEncl2_IntHpBcap] = "Interest Certificate for Borrowed Capital";
			sDicEnclText[rpSKyEncl3_Pl_Ie_Bs] = "P & L / I & E and Balance Sheet";
			sDicEnclText[rpSKyEncl4_BrokrBill] = "Broker's Bill / Contract Note";
			sDicEnclText[rpSKyEncl4_SaleAgrmt] = "Agreement for Sale / Sale Deed / Sales Bill";
			sDicEnclText[Encl5_DebInt] = "Debenture Interest Warrant Counterfoils";
			sDicEnclText[Encl5_SecInt] = "Security Interest Warrant Counterfoils";
			sDicEnclText[Encl5_LoanInt] = "Loan Confirmation Letter";
			sDicEnclText[rpSKyEncl5_FdInt] = "FD Interest Warrant Counterfoils";
			sDicEnclText[rpSKyEncl5_LicCmsn] = "Form 16A - TDS Certificate (LIC)";
			sDicEnclText[rpSKyEncl5_UtiMfCmsn] = "Form 16A - TDS Certificate (UTI/MF/PO)";
			// The section labels are padded with spaces to eight characters, so the descriptions
			// start in the same column when shown in a fixed-width font.
			sDicEnclText[rpSKyEncl6_80D] = "80-D    MEDICLAIM Receipt";
			sDicEnclText[rpSKyEncl6_80G] = "80-G    DONATION Receipt";
			sDicEnclText[rpSKyEncl6_80GG] = "80-GG   Rent Receipts";
			sDicEnclText[rpSKyEncl6_80JJAA] = "80-JJAA CA Audit reports in Form # 10DA";
			// These labels are "88" followed by two spaces: four characters rather than the eight
			// used above.
			sDicEnclText[rpSKyEncl6_88_Lip] = "88  LIC Receipt";
			sDicEnclText[rpSKyEncl6_88_Ppf] = "88  PPF Receipt";
			sDicEnclText[rpSKyEncl6_88_Infra] = "88  Infrastructure Bond Allotment Certificates/Letter";
			sDicEnclText[rpSKyEncl6_88_PurRHs] = "88  Receipts for Purchase of Residential House from Builder/Vendor";
			sDicEnclText[rpSKyEncl6_88_Ulip] = "88  ULIP Receipts";
			sDicEnclText[rpSKyEncl6_88_Nsc] = "88  NSC Certificates";
			sDicEnclText[rpSKyEncl7_XiWarrnts] = "Warrant/Income certificates for amount claimed exempt";
			sDicEnclText[rpSKyEncl7_AgrIncm] = "Details of Income & Expenses from Agricultural Income";
			sDicEnclText[rpSKyEncl7_Tds] = "TDS Certificates";
			sDicEnclText[rpSKyEncl7_AdvTxChln] = "Advance Tax Challan";
			sDicEnclText[rpSKyEncl7_SaTxChln] = "Self Assessment Tax Challan";
			sDicEnclText[rpSKyEncl7_SnrCtzn] = "Proof of Senior Citizen";
			sDicEnclText[rpSKyEncl7_Mat] = "115JB Audit Report in Form 29B";
		}
	}
}
