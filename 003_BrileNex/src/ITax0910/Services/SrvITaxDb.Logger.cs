/*
 * Gives the partial SrvITaxDb service class a log4net logger for all its parts.
 */
using BrileNex.Apps0910.Services;

using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Services {
	internal partial class SrvITaxDb : BaseDbService, iSrvITax {

		/// <summary>
		/// Static, so one logger serves every instance; it is named after the declaring class's
		/// full name.
		/// </summary>
		static log4net.ILog sLogger = log4net.LogManager.GetLogger (System.Reflection.MethodBase.GetCurrentMethod ().DeclaringType.FullName);

	}	// class SrvITaxDb

}
