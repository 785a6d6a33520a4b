/*
 * For each record kind (Nrrtn, Grp, Acc, Misc, ClyGrp, ClyAcc, Tran, Dprn), the interface declares
 * a retrieve call, a save call and, for every kind except Nrrtn, a delete call. Each of these
 * takes an object of that kind's info type and returns an object of the same type.
 */
using System;

namespace BrileNex.Fa0910.Data
{
	/// <summary>Financial accounting services of the server (RemoteServer), called by GuiFa.</summary>
	public interface iSrvcFa
	{
		FaMstNrrtnInfo FaMstNrrtnRetrieve(FaMstNrrtnInfo pInfo);
		FaMstNrrtnInfo FaMstNrrtnSave(FaMstNrrtnInfo pInfo);
		FaMstGrpInfo FaMstGrpRetrieve(FaMstGrpInfo pInfo);
		FaMstGrpInfo FaMstGrpSave(FaMstGrpInfo pInfo);
		FaMstGrpInfo FaMstGrpDelete(FaMstGrpInfo pInfo);
		FaMstAccInfo FaMstAccRetrieve(FaMstAccInfo pInfo);
		FaMstAccInfo FaMstAccSave(FaMstAccInfo pInfo);
		FaMstAccInfo FaMstAccDelete(FaMstAccInfo pInfo);
		FaMiscInfo FaMiscRetrieve(FaMiscInfo pInfo);
		FaMiscInfo FaMiscSave(FaMiscInfo pInfo);
		FaMiscInfo FaMiscDelete(FaMiscInfo pInfo);
		FaClyGrpInfo FaClyGrpRetrieve(FaClyGrpInfo pInfo);
		FaClyGrpInfo FaClyGrpSave(FaClyGrpInfo pInfo);
		FaClyGrpInfo FaClyGrpDelete(FaClyGrpInfo pInfo);
		/// <summary>
		/// Unlike the calls around it, the group and account template calls take FaClyAccOptions
		/// instead of an info object. They return a group info or an account info.
		/// </summary>
		FaClyGrpInfo FaClyGroupTemplate(FaClyAccOptions pOptions);
		FaClyAccInfo FaClyAccRetrieve(FaClyAccInfo pInfo);
		FaClyAccInfo FaClyAccSave(FaClyAccInfo pInfo);
		FaClyAccInfo FaClyAccDelete(FaClyAccInfo pInfo);
		/// <summary>
		/// Quick save takes its own FaClyQckAccInfo and returns a long rather than an info object.
		/// </summary>
		long FaClyAccQuickSave(FaClyQckAccInfo pInfo);
		FaClyAccInfo FaClyAccTemplate(FaClyAccOptions pOptions);
		TranInfo FaTranRetrieve(TranInfo pInfo);
		TranInfo FaTranSave(TranInfo pInfo);
		TranInfo FaTranDelete(TranInfo pInfo);
		TranInfo FaTranRenumber(TranInfo pInfo);
		DprctnInfo FaDprnRetrieve(DprctnInfo pInfo);
		DprctnInfo FaDprnSave(DprctnInfo pInfo);
		DprctnInfo FaDprnDelete(DprctnInfo pInfo);
	}
}
