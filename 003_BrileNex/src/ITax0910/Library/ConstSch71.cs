/*
 * Declares string constants only; the class computes nothing and has no state or methods beyond
 * its implicit constructor. Each constant is a compile-time literal copied into the code that uses
 * it, so a changed value reaches a caller only after that caller is rebuilt. Values fall into
 * groups by shared prefixes such as "s71_Org_", "s71_CI_", "s71_CL_", "Clmd_", "FnlCal_" and
 * "FnlRslt_". Every value differs from every other, and the name of a constant and its value often
 * diverge, so search for both.
 */
using System.Data;	//table stufff
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910;

namespace BrileNex.ITax0910.Library
{
	internal class ConstSch71
	{
		/// <summary>
		/// Endings in this group vary in case (AllHP, AllBP, AllST and AllCG beside AllHpLoss and
		/// AllCgB4Adj). .NET string comparison is case-sensitive by default, so copy a value
		/// exactly rather than retyping it.
		/// </summary>
		public const string s71Org_AllHp = "s71_Org_AllHP";
		public const string s71Org_AllHpLoss = "s71_Org_AllHpLoss";
		public const string s71Org_AllBp = "s71_Org_AllBP";
		public const string s71Org_AllBpLoss = "s71_Org_AllBpLoss";
		public const string s71Org_AllSt = "s71_Org_AllST";
		/// <summary>
		/// The value ends in StDmdIncm and does not contain the StDi of the constant name.
		/// </summary>
		public const string s71Org_AllStDi = "s71_Org_StDmdIncm";
		public const string s71Org_AllCg = "s71_Org_AllCG";
		public const string s71Org_AllCgB4Adj = "s71_Org_AllCgB4Adj";
		public const string s71Org_OsLoss = "s71_Org_OsLoss";
		/// <summary>
		/// This group maps to "s71_CI_" plus a suffix. Its total places _F after Tot, an order the
		/// constant name does not show.
		/// </summary>
		public const string s71CurIncmF_Sal = "s71_CI_Sal";
		public const string s71CurIncmF_Hp = "s71_CI_Hp";
		public const string s71CurIncmF_Bp = "s71_CI_Bp";
		public const string s71CurIncmF_St = "s71_CI_St";
		public const string s71CurIncmF_Lt = "s71_CI_Lt";
		public const string s71CurIncmF_Os = "s71_CI_Os";
		public const string s71CurIncmF_Tot = "s71_CI_Tot_F";
		/// <summary>
		/// Differs from the group above only by an "_I" suffix on each value.
		/// </summary>
		public const string s71CurIncmI_Sal = "s71_CI_Sal_I";
		public const string s71CurIncmI_Hp = "s71_CI_Hp_I";
		public const string s71CurIncmI_Bp = "s71_CI_Bp_I";
		public const string s71CurIncmI_St = "s71_CI_St_I";
		public const string s71CurIncmI_Lt = "s71_CI_Lt_I";
		public const string s71CurIncmI_Os = "s71_CI_Os_I";
		/// <summary>
		/// Values read "s71_CL_&lt;X&gt;_&lt;Y&gt;" for a constant named
		/// s71CurLoss&lt;X&gt;_&lt;Y&gt;. Each such group ends with a _Tot entry, and for St the
		/// _Tot entry is the only one.
		/// </summary>
		public const string s71CurLossHp_Sal = "s71_CL_Hp_Sal";
		public const string s71CurLossHp_Bp = "s71_CL_Hp_Bp";
		public const string s71CurLossHp_St = "s71_CL_Hp_St";
		public const string s71CurLossHp_Lt = "s71_CL_Hp_Lt";
		public const string s71CurLossHp_Os = "s71_CL_Hp_Os";
		public const string s71CurLossHp_Tot = "s71_CL_Hp_Tot";
		public const string s71CurLossBp_Hp = "s71_CL_Bp_Hp";
		public const string s71CurLossBp_St = "s71_CL_Bp_St";
		public const string s71CurLossBp_Lt = "s71_CL_Bp_Lt";
		public const string s71CurLossBp_Os = "s71_CL_Bp_Os";
		public const string s71CurLossBp_Tot = "s71_CL_Bp_Tot";
		public const string s71CurLossOs_Sal = "s71_CL_Os_Sal";
		public const string s71CurLossOs_Hp = "s71_CL_Os_Hp";
		public const string s71CurLossOs_Bp = "s71_CL_Os_Bp";
		public const string s71CurLossOs_St = "s71_CL_Os_St";
		public const string s71CurLossOs_Lt = "s71_CL_Os_Lt";
		public const string s71CurLossOs_Tot = "s71_CL_Os_Tot";
		public const string s71CurLossSt_Tot = "s71_CL_St_Tot";
		/// <summary>
		/// Values follow the constant names, except Spc, whose value ends in Spec.
		/// </summary>
		public const string s71Org_CL_Hp = "s71_Org_CL_Hp";
		public const string s71Org_CL_Bp = "s71_Org_CL_Bp";
		public const string s71Org_CL_Spc = "s71_Org_CL_Spec";
		public const string s71Org_CL_St = "s71_Org_CL_St";
		public const string s71Org_CL_Lt = "s71_Org_CL_Lt";
		public const string s71Org_CL_Os = "s71_Org_CL_Os";
		/// <summary>
		/// Two groups over the same five suffixes Hp, Bp, St, Lt and Os. s71CurLoss_ keeps its name
		/// in the value, while s71Cur_I_L_ becomes "s71_CFnl_".
		/// </summary>
		public const string s71CurLoss_Hp = "s71_CurLoss_Hp";
		public const string s71CurLoss_Bp = "s71_CurLoss_Bp";
		public const string s71CurLoss_St = "s71_CurLoss_St";
		public const string s71CurLoss_Lt = "s71_CurLoss_Lt";
		public const string s71CurLoss_Os = "s71_CurLoss_Os";
		public const string s71Cur_I_L_Hp = "s71_CFnl_Hp";
		public const string s71Cur_I_L_Bp = "s71_CFnl_Bp";
		public const string s71Cur_I_L_St = "s71_CFnl_St";
		public const string s71Cur_I_L_Lt = "s71_CFnl_Lt";
		public const string s71Cur_I_L_Os = "s71_CFnl_Os";
		/// <summary>
		/// From here on the values drop the "s71_" prefix and start with "Clmd_", so a search for
		/// "s71_" does not find them.
		/// </summary>
		public const string s71CurClmdLossFrom_Sal = "Clmd_CurLoss_FromSal";
		public const string s71CurClmdLossFrom_Hp = "Clmd_CurLoss_FromHp";
		public const string s71CurClmdLossFrom_Bp = "Clmd_CurLoss_FromBp";
		public const string s71CurClmdLossFrom_St = "Clmd_CurLoss_FromSt";
		public const string s71CurClmdLossFrom_Lt = "Clmd_CurLoss_FromLt";
		public const string s71CurClmdLossFrom_Os = "Clmd_CurLoss_FromOs";
		/// <summary>
		/// Values read "Clmd_From&lt;X&gt;_CurLoss_&lt;Y&gt;", with CurrLoss shortened to CurLoss.
		/// Not every pairing is declared; for example, From_Sal has Hp, Bp and Os but no St.
		/// </summary>
		public const string s71From_Sal_CurrLoss_Hp = "Clmd_FromSal_CurLoss_Hp";
		public const string s71From_Sal_CurrLoss_Bp = "Clmd_FromSal_CurLoss_Bp";
		public const string s71From_Sal_CurrLoss_Os = "Clmd_FromSal_CurLoss_Os";
		public const string s71From_Hp_CurrLoss_Bp = "Clmd_FromHp_CurLoss_Bp";
		public const string s71From_Hp_CurrLoss_Os = "Clmd_FromHp_CurLoss_Os";
		public const string s71From_Bp_CurrLoss_Hp = "Clmd_FromBp_CurLoss_Hp";
		public const string s71From_Bp_CurrLoss_Os = "Clmd_FromBp_CurLoss_Os";
		public const string s71From_St_CurrLoss_Hp = "Clmd_FromSt_CurLoss_Hp";
		public const string s71From_St_CurrLoss_Bp = "Clmd_FromSt_CurLoss_Bp";
		public const string s71From_St_CurrLoss_Os = "Clmd_FromSt_CurLoss_Os";
		public const string s71From_Lt_CurrLoss_Hp = "Clmd_FromLt_CurLoss_Hp";
		public const string s71From_Lt_CurrLoss_Bp = "Clmd_FromLt_CurLoss_Bp";
		public const string s71From_Lt_CurrLoss_Os = "Clmd_FromLt_CurLoss_Os";
		/// <summary>
		/// The only From_&lt;X&gt;_CurrLoss_ entry whose second part is St. The From_Os entries
		/// that follow cover Hp and Bp only.
		/// </summary>
		public const string s71From_Lt_CurrLoss_St = "Clmd_FromLt_CurLoss_St";
		public const string s71From_Os_CurrLoss_Hp = "Clmd_FromOs_CurLoss_Hp";
		public const string s71From_Os_CurrLoss_Bp = "Clmd_FromOs_CurLoss_Bp";
		/// <summary>
		/// Four keys built on GTI with FnlOrg_ and FnlCal_ prefixes. The second value shortens the
		/// name's woXmpt11 to woX11.
		/// </summary>
		public const string s71FnlOrgGTI = "FnlOrg_GTI";
		public const string s71FnlOrgGTI_woXmpt11 = "FnlOrg_GTI_woX11";
		public const string s71FnlCalGTI = "FnlCal_GTI";
		public const string s71FnlCal_GTI_GTL = "FnlCal_GTI_GTL";
		/// <summary>
		/// These constants map to "FnlRslt_" values, so the Prv_I_L of the names never appears in
		/// the values.
		/// </summary>
		public const string s71Prv_I_L_Hp = "FnlRslt_Hp";
		public const string s71Prv_I_L_Bp = "FnlRslt_Bp";
		public const string s71Prv_I_L_St = "FnlRslt_St";
		public const string s71Prv_I_L_Lt = "FnlRslt_Lt";
		public const string s71Prv_I_L_Os = "FnlRslt_Os";
		public const string s71Prv_I_L_Cg = "FnlRslt_Cg";
		public const string s71Prv_I_L_Gti = "FnlRslt_Gti";
		public const string s71Prv_I_L_GtiWoSal = "FnlRslt_GtiWoSal";
		/// <summary>
		/// Values use "FnlCal71_" with the suffix upper-cased (HP, BP, ST, LT, OS), except Sal and
		/// Tot, which keep mixed case.
		/// </summary>
		public const string s71IncAftCPLoss_Sal = "FnlCal71_Sal";
		public const string s71IncAftCPLoss_Hp = "FnlCal71_HP";
		public const string s71IncAftCPLoss_Bp = "FnlCal71_BP";
		public const string s71IncAftCPLoss_St = "FnlCal71_ST";
		public const string s71IncAftCPLoss_Lt = "FnlCal71_LT";
		public const string s71IncAftCPLoss_Os = "FnlCal71_OS";
		public const string s71IncAftCPLoss_Tot = "FnlCal71_Tot";
		/// <summary>
		/// Breaks the pattern of its group: the value is "FnlCal_CG", without the 71.
		/// </summary>
		public const string s71IncAftCPLoss_Cg = "FnlCal_CG";
		/// <summary>
		/// Values use "s71_CI_ACL_" and so share the "s71_CI_" prefix of the two s71CurIncm groups
		/// above.
		/// </summary>
		public const string s71IncAftCurLoss_Sal = "s71_CI_ACL_Sal";
		public const string s71IncAftCurLoss_Hp = "s71_CI_ACL_Hp";
		public const string s71IncAftCurLoss_Bp = "s71_CI_ACL_Bp";
		public const string s71IncAftCurLoss_St = "s71_CI_ACL_St";
		public const string s71IncAftCurLoss_Lt = "s71_CI_ACL_Lt";
		public const string s71IncAftCurLoss_Os = "s71_CI_ACL_Os";
		/// <summary>
		/// Three groups share the "_Bfd_" middle. The s71_TL_Bfd_ group has seven suffixes, adding
		/// Rh and Spec, while s71_Dpr_Bfd_ and s71_A35_Bfd_ have the common five.
		/// </summary>
		public const string s71TotBfdLoss_Hp = "s71_TL_Bfd_Hp";
		public const string s71TotBfdLoss_Bp = "s71_TL_Bfd_Bp";
		public const string s71TotBfdLoss_St = "s71_TL_Bfd_St";
		public const string s71TotBfdLoss_Lt = "s71_TL_Bfd_Lt";
		public const string s71TotBfdLoss_Os = "s71_TL_Bfd_Os";
		public const string s71TotBfdLoss_Rh = "s71_TL_Bfd_Rh";
		public const string s71TotBfdLoss_Spc = "s71_TL_Bfd_Spec";
		public const string s71DprBfdLoss_Hp = "s71_Dpr_Bfd_Hp";
		public const string s71DprBfdLoss_Bp = "s71_Dpr_Bfd_Bp";
		public const string s71DprBfdLoss_St = "s71_Dpr_Bfd_St";
		public const string s71DprBfdLoss_Lt = "s71_Dpr_Bfd_Lt";
		public const string s71DprBfdLoss_Os = "s71_Dpr_Bfd_Os";
		/// <summary>
		/// The constant names begin with s71_35, while the values read s71_A35.
		/// </summary>
		public const string s71_35BfdLoss_Hp = "s71_A35_Bfd_Hp";
		public const string s71_35BfdLoss_Bp = "s71_A35_Bfd_Bp";
		public const string s71_35BfdLoss_St = "s71_A35_Bfd_St";
		public const string s71_35BfdLoss_Lt = "s71_A35_Bfd_Lt";
		public const string s71_35BfdLoss_Os = "s71_A35_Bfd_Os";
		/// <summary>
		/// One "Clmd_From&lt;X&gt;_PrvLoss_Tot" value per suffix, followed by Clmd_TotPrvLoss, a
		/// separate key that names no suffix.
		/// </summary>
		public const string s71From_Hp_ClmdPrvLoss_Tot = "Clmd_FromHp_PrvLoss_Tot";
		public const string s71From_Bp_ClmdPrvLoss_Tot = "Clmd_FromBp_PrvLoss_Tot";
		public const string s71From_St_ClmdPrvLoss_Tot = "Clmd_FromSt_PrvLoss_Tot";
		public const string s71From_Lt_ClmdPrvLoss_Tot = "Clmd_FromLt_PrvLoss_Tot";
		public const string s71From_Os_ClmdPrvLoss_Tot = "Clmd_FromOs_PrvLoss_Tot";
		public const string s71TotClmdPrvLoss = "Clmd_TotPrvLoss";
		/// <summary>
		/// Values read "Clmd_From&lt;X&gt;_PrvLoss_&lt;Y&gt;". Each source other than Cg has an
		/// entry for its own suffix and one for Dpr. Bp adds 35_4, Lt adds St, and Cg has only the
		/// combined StLt entry.
		/// </summary>
		public const string s71From_Hp_PrvLoss_Hp = "Clmd_FromHp_PrvLoss_Hp";
		public const string s71From_Hp_PrvLoss_Dpr = "Clmd_FromHp_PrvLoss_Dpr";
		public const string s71From_Bp_PrvLoss_Bp = "Clmd_FromBp_PrvLoss_Bp";
		public const string s71From_Bp_PrvLoss_Dpr = "Clmd_FromBp_PrvLoss_Dpr";
		public const string s71From_Bp_PrvLoss_35_4 = "Clmd_FromBp_PrvLoss_35_4";
		public const string s71From_St_PrvLoss_St = "Clmd_FromSt_PrvLoss_St";
		public const string s71From_St_PrvLoss_Dpr = "Clmd_FromSt_PrvLoss_Dpr";
		public const string s71From_Lt_PrvLoss_Lt = "Clmd_FromLt_PrvLoss_Lt";
		public const string s71From_Lt_PrvLoss_St = "Clmd_FromLt_PrvLoss_St";
		public const string s71From_Lt_PrvLoss_Dpr = "Clmd_FromLt_PrvLoss_Dpr";
		public const string s71From_Cg_PrvLoss_StLt = "Clmd_FromCg_PrvLoss_StLt";
		public const string s71From_Os_PrvLoss_Os = "Clmd_FromOs_PrvLoss_Os";
		public const string s71From_Os_PrvLoss_Dpr = "Clmd_FromOs_PrvLoss_Dpr";
		/// <summary>
		/// The value omits the From part that the constant name carries.
		/// </summary>
		public const string s71From_Dpr_PrvLoss_Dpr = "Clmd_PrvLoss_Dpr";

	}
}
