// Stands in for the maker's 2007-08 assembly cs_Billg.Library: empty classes, only the typeof
// targets of [Migration] on the 2008-09 billing rows.
namespace cs_Billg.Library
{
	public class Bill_Mn { }
	public class Bill_Othr { }
	public class Rcpt_Mn { }
}
