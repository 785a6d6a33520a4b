using System.Drawing;

namespace BrileNex.Apps0910.Forms
{
	/// <summary>
	/// Colours of the screens.
	/// </summary>
	internal static class ConstantsGui
	{
		/// <summary>Back colour of the forms</summary>
		public readonly static Color KlrForm = Color.AliceBlue;
		/// <summary>Back colour of the data entry tab pages</summary>
		public readonly static Color KlrScrn_DE = Color.Honeydew;
	}
}
