// Stands in for the maker's 2007-08 assemblies cs_Fa.Library0708 and cs_Fa.Data0708: empty classes,
// only the typeof targets of [Migration]; cs_Fa.Data0708 is only imported, so it holds one internal class.
namespace cs_Fa.Library0708
{
	public class Fa_Cly_Tran_Mn { }
	public class Fa_Cly_Tran_Othr { }
	public class Fa_Mst_Nrrtn { }
}

namespace cs_Fa.Data0708
{
	internal class Data0708 { }
}
