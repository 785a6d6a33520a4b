using System;
using System.Xml;

using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Reports
{
	/// <summary>
	/// Writes the ITR-6 return of a company as XML: the return of XmlRet5 with the schedules of the
	/// base for M067_ITR6_Retn_Frms (only the depreciation blocks with figures) and the company's type.
	/// </summary>
	internal class XmlRet6 : XmlRet5
	{
		#region Constructors
		public XmlRet6( RoRetForms pOptions, XmlWriter pWriter, iTaxRLogic pLogic )
			:
			base( pOptions, pWriter, pLogic, 6, eModules.M067_ITR6_Retn_Frms, "For Companies other than companies claiming exemption under section 11" )
		{
		}

		#endregion //Constructors
	}
}
