// Stands in for the maker's 2007-08 assembly cyraVel.Library0708: empty classes, only the typeof
// targets of [Migration] on the 2008-09 data classes (nothing migrates from them in this program).
namespace cyraVel.Library0708
{
	public class Anx_Cg_Mn { }
	public class Anx_Cg_Othr { }
	public class Anx_Ifos_Mn { }
	public class Anx_Ptnr_Benf_Mn { }
	public class Anx_Tax_Pd_Ast { }
	public class Misc_Library { }
	public class Mst_Cly_Gi { }
	public class Mst_Cly_Misc { }
	public class Mst_Cly_Off { }
	public class Mst_Cly_Prsnl { }
	public class Mst_Cly_Ret { }
}
