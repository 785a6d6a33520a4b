using System;
using System.Collections;

namespace BrileNex.Apps0910.Data
{
	/// <summary>
	/// Where a report goes. The document (printed from its window) goes by the names of the options'
	/// "TX" choice and of the code, and the XML return by two.
	/// </summary>
	[Serializable]
	public enum eReportOutputFormat
	{
		TXTextControl = 0,
		TX = TXTextControl,
		Print = TXTextControl,
		Printer = TXTextControl,
		RTF,
		PDF,
		PdfWithHeader,
		XML,
		Xml = XML,
		Text,
		Excel_Csv,
		CanvasPro,
		CanvasPro09
	}

	/// <summary>State of the server</summary>
	[Serializable]
	public enum ServerState
	{
		Unknown = 0,
		Starting,
		Started
	}

	/// <summary>
	/// The TDS / TCS returns; the TDS forms have the codes of TdsFormNo (24Q 1, 26Q 4, 27Q 6,
	/// 27EQ 8), the TCS entry screens 7. The menus pass ETCS_26Q, ETDS_27QD and ETCS_27Q as the
	/// raw challan and entry modules of 24Q (9, 12) and 27Q (12, 10), as the eTds window does.
	/// </summary>
	[Serializable]
	public enum eTdsReport
	{
		ETDS_24Q = 1,
		ETCS_26Q = 9,
		ETDS_27QD = 12,
		ETDS_26Q = 4,
		ETCS_27Q = 10,
		ETDS_27Q = 6,
		ETCS_27EQ = 7,
		ETDS_27EQ = 8
	}

	/// <summary>The challan report menus, by TDS form code</summary>
	[Serializable]
	public enum eTds_ChllnRptMnu
	{
		Rpt24Q = 1,
		Rpt26Q = 4,
		Rpt27Q = 6,
		Rpt27EQ = 8
	}

	/// <summary>The forms whose payments are vouched, by TDS form code</summary>
	[Serializable]
	public enum eTds_Typ
	{
		Fvch26Q = 4,
		Fvch27EQ = 8
	}

	/// <summary>Yes / No choices: code 1 is No, 2 is Yes (0 is not given)</summary>
	public static class iYesNo
	{
		/// <summary>Texts of the codes iNoYes, by position</summary>
		public static readonly string[] sNoYes = new string[] { "No", "Yes" };
		/// <summary>N / Y of the return files, indexed by the code itself (0 not given: N)</summary>
		public static readonly string[] sChar_NY = new string[] { "N", "N", "Y" };
		public static readonly int[] iNoYes = new int[] { 1, 2 };

		/// <summary>The choices for a text field (values "1", "2"), with pBlank first a blank one</summary>
		public static IList ListYesNo(bool pBlank)
		{
			ArrayList lList = new ArrayList();
			if (pBlank)
				lList.Add(new ListControlItem("", ""));
			for (int i = 0; i < sNoYes.Length; i++)
				lList.Add(new ListControlItem(sNoYes[i], iNoYes[i].ToString()));
			return lList;
		}
	}

	/// <summary>Sex of a person: 0 not given, 1 male, 2 female</summary>
	public static class Sex
	{
		public const int Empty = 0;
		public const int Male = 1;
		public const int Female = 2;
		public static readonly string[] sDesc = new string[] { "Male", "Female" };
		public static readonly int[] iValue = new int[] { Male, Female };
		/// <summary>Codes of the XML returns, indexed by the code itself</summary>
		public static readonly string[] sXml = new string[] { "", "M", "F" };
	}
}
