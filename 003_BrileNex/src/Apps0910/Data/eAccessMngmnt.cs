using System;

namespace BrileNex.Apps0910.Data
{
	/// <summary>
	/// The access rights a staff member may hold, one bit each; a staff's Axes_Area is the sum of
	/// the rights granted. The staff master shows one check box "cbx" + name for each right it
	/// offers.
	/// </summary>
	[Serializable]
	public enum eAccessMngmnt : long
	{
		List = 1L << 0,
		Insert = 1L << 1,
		Update = 1L << 2,
		Delete = 1L << 3,
		Client = 1L << 4,
		GenInfo = 1L << 5,
		Group = 1L << 6,
		Partic = 1L << 7,
		UserPara = 1L << 8,
		BasicAnx = 1L << 9,
		Challan = 1L << 10,
		AnnexReports = 1L << 11,
		MISReports = 1L << 12,
		OtherForms = 1L << 13,
		OPFileMnt = 1L << 14,
		SrvcTax = 1L << 15,
		Billing = 1L << 16,
		BillCoMst = 1L << 17,
		BylRcptRepo = 1L << 18,
		FaDataNtry = 1L << 19,
		FaRepo = 1L << 20,
		TdsMst = 1L << 21,
		TdsDe = 1L << 22,
		TdsRepo = 1L << 23,
		View = 1L << 24,
		Entry = 1L << 25,
		Edit = 1L << 26,
		SuperUsr = 1L << 27,
		UsrMngmnt = 1L << 28,
		AMMaster = 1L << 29,
		AmMstCly = 1L << 30,
		AmMstClyGenInfo = 1L << 31,
		PrintAnxSet2 = 1L << 32,
		PrintHandOver = 1L << 33,
		ChllnCyDt = 1L << 34,
		QtrChllnCmptn = 1L << 35,
		DdcteeMngmnt = 1L << 36,
		SrvcTxMngmnt = 1L << 37,
		MNI_TDS = 1L << 38,
		MNI_REPORT = 1L << 39,
		IxsaVelR_ICU16 = 1L << 40,
		IxsaVelR_ICU17 = 1L << 41,
		IxsaVelR_ICU18 = 1L << 42,
		IxsaVelR_ICU19 = 1L << 43,
		IxsaVelR_ICU29 = 1L << 44,
		IxsaVelR_ICU30 = 1L << 45,
		IxsaVelR_ICU33 = 1L << 46,
		IxsaVelR_ICU34 = 1L << 47,
		IxsaVelR_ICU35 = 1L << 48,
	}

	/// <summary>
	/// The answer of the access check for a menu command.
	/// </summary>
	[Serializable]
	public enum ePermission
	{
		Allow = 0,
		NotPermitted,
		NotLoggedIn
	}
}
