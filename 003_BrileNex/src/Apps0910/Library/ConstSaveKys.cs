/*
 * Names the keys under which the income-tax reports save each file's final values, one static
 * readonly string per value. Each field carries an FnlValsDesc attribute with the description
 * shown in the Total Income report, the ConstFvnlValGroup it falls under and its position in that
 * group. The string, not the field name, is what gets saved, so changing a value leaves values
 * already saved under the old key out of reach.
 */
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// Keys of the final values the income tax reports save for each file, with the description
	/// and group the Total Income report offers them under.
	/// </summary>
	internal static class ConstSaveKys
	{
		#region Salary
		/// <summary>
		/// Positions restart at 1 in each group: Salary runs from 1 to 4, House property from 1 to
		/// 2.
		/// </summary>
		[FnlValsDesc("Income from Salary", ConstFvnlValGroup.Sal, 1)]
		public static readonly string FnlOrg_Sal = "FnlOrg_Sal";
		[FnlValsDesc("Perquisites", ConstFvnlValGroup.Sal, 2)]
		public static readonly string Sal_Prqs = "Sal_Prqs";
		[FnlValsDesc("Professional Tax", ConstFvnlValGroup.Sal, 3)]
		public static readonly string Sal_ProfTax = "Sal_ProfTax";
		[FnlValsDesc("TDS on Salary", ConstFvnlValGroup.Sal, 4)]
		public static readonly string Sal_Tds = "Sal_Tds";
		#endregion

		#region House property
		[FnlValsDesc("Self Occupied Property", ConstFvnlValGroup.Hp, 1)]
		public static readonly string FnlOrg_HpS = "FnlOrg_HpS";
		[FnlValsDesc("Other House Property", ConstFvnlValGroup.Hp, 2)]
		public static readonly string FnlOrg_HpO = "FnlOrg_HpO";
		#endregion

		#region Business & profession
		[FnlValsDesc("Profits of Business / Profession", ConstFvnlValGroup.Bp, 1)]
		public static readonly string FnlOrg_BP = "FnlOrg_BP";
		[FnlValsDesc("Speculation Business", ConstFvnlValGroup.Bp, 2)]
		public static readonly string FnlOrg_BpSPF = "FnlOrg_BpSPF";
		[FnlValsDesc("Presumptive Income", ConstFvnlValGroup.Bp, 3)]
		public static readonly string FnlOrg_BpPI = "FnlOrg_BpPI";
		[FnlValsDesc("Depreciation", ConstFvnlValGroup.Bp, 4)]
		public static readonly string FnlOrg_BpDpr = "FnlOrg_BpDpr";
		#endregion

		#region Capital gains
		[FnlValsDesc("Short Term Capital Gain", ConstFvnlValGroup.Cg, 1)]
		public static readonly string FnlOrg_ST = "FnlOrg_ST";
		[FnlValsDesc("Long Term Capital Gain (Indexed)", ConstFvnlValGroup.Cg, 2)]
		public static readonly string FnlOrg_LTIndxGn = "FnlOrg_LTIndxGn";
		[FnlValsDesc("Long Term Capital Gain (Exempt)", ConstFvnlValGroup.Cg, 3)]
		public static readonly string FnlOrg_XLT = "FnlOrg_XLT";
		#endregion

		#region Other sources
		[FnlValsDesc("Income from Other Sources", ConstFvnlValGroup.Os, 1)]
		public static readonly string FnlOrg_OS = "FnlOrg_OS";
		/// <summary>
		/// Os_IntIncm and Os_DivNotXmptd carry the prefix of their region, as the Sal_ keys do.
		/// </summary>
		[FnlValsDesc("Interest Income", ConstFvnlValGroup.Os, 2)]
		public static readonly string Os_IntIncm = "Os_IntIncm";
		[FnlValsDesc("Dividend not Exempt", ConstFvnlValGroup.Os, 3)]
		public static readonly string Os_DivNotXmptd = "Os_DivNotXmptd";
		#endregion

		#region Deductions
		[FnlValsDesc("Deductions under Chapter VI-A", ConstFvnlValGroup.D6a, 1)]
		public static readonly string FnlOrg_D6A = "FnlOrg_D6A";
		/// <summary>
		/// The only key whose text differs from its field name: Total_80C is saved as "80C_Total",
		/// so a lookup must use the field's value, not its name.
		/// </summary>
		[FnlValsDesc("Deduction u/s 80C", ConstFvnlValGroup.D6a, 2)]
		public static readonly string Total_80C = "80C_Total";
		#endregion

		#region Totals & taxes
		[FnlValsDesc("Gross Total Income", ConstFvnlValGroup.Misc, 1)]
		public static readonly string FnlOrg_GTI = "FnlOrg_GTI";
		[FnlValsDesc("Agricultural Income", ConstFvnlValGroup.Misc, 2)]
		public static readonly string FnlOrg_AgrI = "FnlOrg_AgrI";
		[FnlValsDesc("Exempt Income", ConstFvnlValGroup.Misc, 3)]
		public static readonly string FnlOrg_XmptIncm = "FnlOrg_XmptIncm";
		[FnlValsDesc("TDS", ConstFvnlValGroup.Misc, 4)]
		public static readonly string FnlOrg_Tds = "FnlOrg_Tds";
		[FnlValsDesc("TCS", ConstFvnlValGroup.Misc, 5)]
		public static readonly string FnlOrg_Tcs = "FnlOrg_Tcs";
		[FnlValsDesc("Advance Tax", ConstFvnlValGroup.Misc, 6)]
		public static readonly string FnlOrg_AdvTx = "FnlOrg_AdvTx";
		/// <summary>
		/// Tax Payable and Tax Refundable use the SI_ prefix, unlike the FnlOrg_ keys around them,
		/// yet sit in the same Misc group at positions 7 and 8.
		/// </summary>
		[FnlValsDesc("Tax Payable", ConstFvnlValGroup.Misc, 7)]
		public static readonly string SI_FnlTaxPybl = "SI_FnlTaxPybl";
		[FnlValsDesc("Tax Refundable", ConstFvnlValGroup.Misc, 8)]
		public static readonly string SI_FnlTaxRfndbl = "SI_FnlTaxRfndbl";
		#endregion
	}
}
