using System;
using System.Xml;


using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;



namespace BrileNex.ITax0910.Reports
{
	// ========== t h e   c l a s s ==========
	/// <summary>
	/// ITR-3, the return of an individual or HUF who is a partner in a firm: the shape of ITR-2 with
	/// the partner's share (interest, salary, bonus and commission from the firm) under business.
	/// </summary>
	internal class XmlRet3 : XmlRet4
	{
		// ========== c o n s t r u c t o r ==========
		public XmlRet3(RoRetForms pOptions, System.Xml.XmlWriter pWriter, iTaxRLogic pLogic)
			: base(pOptions, pWriter, pLogic, 3, eModules.IT_RetForm_3, "For Indls and HUFs being partners in firms and not carrying out business or profession under any proprietorship")
		{
		}   // .ctor () ~~
	}	// class XmlRet3 ~~
}	// ns Reports ~~

/* ==============E O F ============== */
