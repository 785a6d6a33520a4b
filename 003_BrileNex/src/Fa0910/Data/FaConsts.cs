using System;

namespace BrileNex.Fa0910.Data
{
	/// <summary>The two years of books a client has (Year_CN).</summary>
	public enum eFaCyYr
	{
		_C1_ = 1,
		_C2_ = 2
	}

	/// <summary>
	/// The balance-sheet sides of Fa_Cly_Group.Grp_Catgory (GroupTypes BL and BA), named after the
	/// nature of their balance; their accounts carry their balances into the next year.
	/// </summary>
	public enum eFaGroupCatgory
	{
		Income = 1,
		Expense = 2
	}

	/// <summary>Account types (AccountTypes) that take the profit: capital (share by Profit_Ratio) and surplus (LLP, company).</summary>
	public enum eFaAccTy
	{
		Normal = 1,
		LLP = 11
	}

	/// <summary>Year a report is made for.</summary>
	public enum eYear
	{
		Current,
		Next
	}

	/// <summary>Order of the voucher register.</summary>
	public enum eVchrOrder
	{
		VchrDt,
		VchrNo
	}

	/// <summary>Tool tips and messages of the accounts screens.</summary>
	internal static class FaMessages
	{
		public const string FrmClyAcc_TipSaveAcc = "Save the Account";
		public const string FrmMstAcc_TipSave = "Save the Master Accounts";
		public const string FrmClyTran_TipSave = "Save the Voucher";
		public const string FrmClyTran_TipDelete = "Delete the Voucher";
		public const string FrmClyTran_TipNew = "Start a New Voucher";
		public const string FrmClyTran_TipReport = "Voucher Register";
		public const string FrmClyTran_TipRenumber = "Renumber all the Vouchers of the year by date";
		public const string FrmClyTran_TipDeleteAll = "Delete all the Vouchers of the year";
		public const string FrmClyTran_TipSelect = "Select a Voucher to view or change it";
		public const string FrmClyTran_MsgDelete = "The selected Voucher will be deleted.\n\nContinue ?";
	}

	/// <summary>Properties of a custom report on a client's books.</summary>
	[Serializable]
	public class Fa_Cus_Rep_Prop
	{
	}
}

namespace BrileNex.Fa0910.Data.Color
{
}
