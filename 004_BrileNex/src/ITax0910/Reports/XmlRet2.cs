using System;
using System.Xml;


using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;



namespace BrileNex.ITax0910.Reports
{
	// ========== t h e   c l a s s ==========
	/// <summary>
	/// ITR-2, the return of an individual or HUF without income from business or profession: the
	/// general part and the schedules of ITR-4 without those of the business and its depreciation,
	/// Part B-TI and Part B-TTI.
	/// </summary>
	internal class XmlRet2 : XmlRet4
	{
		// ========== c o n s t r u c t o r ==========
		public XmlRet2(RoRetForms pOptions, System.Xml.XmlWriter pWriter, iTaxRLogic pLogic)
			: base(pOptions, pWriter, pLogic, 2, eModules.IT_RetForm_2, "For Indls and HUFs not having income from business or profession")
		{
		}   // .ctor () ~~
	}	// class XmlRet2 ~~
}	// ns Reports ~~

/* ==============E O F ============== */
