using System;

namespace BrileNex.Apps0809.Data
{
	/// <summary>
	/// The modules of the 2008-09 program that its data classes tell apart.
	/// </summary>
	[Serializable]
	public enum eModules
	{
		None = 0,
		CapitalGains,
		SpecI
	}

	/// <summary>
	/// Codes of the Sex column of the personal details.
	/// </summary>
	[Serializable]
	public enum Sex
	{
		Empty = 0,
		Male = 1,
		Female = 2
	}

	/// <summary>
	/// The No/Yes columns: 1 is No and 2 is Yes (0 is not given).
	/// </summary>
	public static class iYesNo
	{
		public static readonly string[] sNoYes = new string[] { "No", "Yes" };
		public static readonly int[] iNoYes = new int[] { 1, 2 };
	}
}
