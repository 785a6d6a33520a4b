namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// Helpers the migration types built at run time call; public, as they live in another assembly.
	/// </summary>
	public static class UtilsPublic
	{
		/// <summary>The text cut to pLength characters</summary>
		public static string TruncateMigr(string pValue, int pLength)
		{
			return (pValue != null && pValue.Length > pLength) ? pValue.Substring(0, pLength) : pValue;
		}
	}
}
