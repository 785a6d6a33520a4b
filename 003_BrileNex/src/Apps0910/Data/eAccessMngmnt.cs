using System;

namespace BrileNex.Apps0910.Data
{
	/// <summary>
	/// The access rights a staff member may hold, one bit each; a staff's Axes_Area is the sum of
	/// the rights granted. The staff master shows one check box "cbx" + name for each right it
	/// offers; the names the menus check stand for those rights.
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
		SuperUsr = 1L << 27,
		UsrMngmnt = 1L << 28,
		// The names the menu handlers check, each the right of the box for its purpose
		View = UserPara,
		Entry = BasicAnx,
		Edit = Partic,
		AMMaster = Group,
		AmMstCly = Client,
		AmMstClyGenInfo = GenInfo,
		PrintAnxSet2 = TdsRepo,
		PrintHandOver = AnnexReports,
		ChllnCyDt = TdsMst,
		QtrChllnCmptn = TdsDe,
		DdcteeMngmnt = TdsMst,
		SrvcTxMngmnt = SrvcTax,
		MNI_TDS = TdsDe,
		MNI_REPORT = TdsRepo,
		IxsaVelR_ICU16 = Client,
		IxsaVelR_ICU17 = Billing,
		IxsaVelR_ICU18 = FaDataNtry,
		IxsaVelR_ICU19 = SrvcTax,
		IxsaVelR_ICU29 = BylRcptRepo,
		IxsaVelR_ICU30 = FaRepo,
		IxsaVelR_ICU33 = TdsMst,
		IxsaVelR_ICU34 = TdsDe,
		IxsaVelR_ICU35 = TdsRepo,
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
