/*
 * Holds the image key and background color for each kind of button, paired by name, such as
 * sImgSave with KlrSave. All values are fixed text and colors set at type load; nothing here
 * computes or changes them.
 */
using System.Drawing;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// Summary description for ConstBttn.
	/// </summary>
	internal static class ConstBttn
	{
		#region Image Names
		public const string sImgClear = "btnClear";
		public const string sImgSave = "btnSave";
		public const string sImgSaveCtr = "btnSaveCtr";
		public const string sImgDelete = "btnDelete";
		public const string sImgReport = "btnReport";
		public const string sImgFind = "btnFind";
		public const string sImgPrint = "btnPrint";
		public const string sImgAnxNList = "btnAxNotes";
		public const string sImgLoad = "btnLoad";
		/// <summary>
		/// sImgLoad, sImgLoadFa and sImgOk all hold "btnLoad", so these three buttons show the same
		/// image. Giving one of them its own image means changing only that constant.
		/// </summary>
		public const string sImgLoadFa = "btnLoad";
		public const string sImgEmail = "btnEmail";

		public const string sImgCancel = "btnCancel";
		public const string sImgOk = "btnLoad";

		public const string sImgUp = "btnUp";
		public const string sImgDown = "btnDown";
		public const string sImg1st = "btn1st";
		public const string sImgLast = "btnLast";

		public const string sImgAdd = "btnAdd";
		#endregion

		#region Colors

		/// <summary>
		/// KlrOk and KlrSave share LightSkyBlue, and KlrLoad and KlrLoadFa share MediumSpringGreen.
		/// </summary>
		public readonly static Color KlrOk			= Color.LightSkyBlue;
		public readonly static Color KlrClear		= Color.LightPink;
		public readonly static Color KlrCancel		= Color.Tomato;

		public readonly static Color KlrSave		= Color.LightSkyBlue; 
		public readonly static Color KlrSaveCtr		= Color.LightSteelBlue; 
		public readonly static Color KlrDelete		= Color.Turquoise;
		
		/// <summary>
		/// KlrReport and KlrAnxNList follow SystemColors.Info, the system tooltip background, so
		/// they change with the Windows theme, unlike the fixed named colors.
		/// </summary>
		public readonly static Color KlrReport		= SystemColors.Info;
		public readonly static Color KlrPrint		= Color.Gold;
		public readonly static Color KlrAnxNList	= SystemColors.Info;
		
		public readonly static Color KlrLoad		= Color.MediumSpringGreen;
		public readonly static Color KlrLoadFa		= Color.MediumSpringGreen;
		
		public readonly static Color KlrFind		= Color.Pink;
		public readonly static Color KlrEmail		= Color.LemonChiffon;
		#endregion	
	}
}
