/*
 * Declares the financial-accounts operations a screen calls, one group per area: narrations,
 * master groups and accounts, yearly miscellaneous data, client groups and accounts, transactions
 * and depreciation. Each area is read as one info object, changed, and handed back to Save or
 * Delete, which return an info object.
 */
using System;
using BrileNex.Fa0910.Data;

namespace BrileNex.Fa0910.Forms
{
	/// <summary>
	/// The financial accounts services as the screens see them (GuiFa).
	/// </summary>
	internal interface iGuiFa
	{
		iSrvcFa SrvFa { get; }

		FaMstNrrtnInfo FaMstNrrtnRetrieve();
		FaMstNrrtnInfo FaMstNrrtnSave(FaMstNrrtnInfo pInfo);
		FaMstGrpInfo FaMstGrpRetrieve();
		FaMstGrpInfo FaMstGrpSave(FaMstGrpInfo pInfo);
		FaMstGrpInfo FaMstGrpDelete(FaMstGrpInfo pInfo);
		FaMstAccInfo FaMstAccRetrieve();
		FaMstAccInfo FaMstAccSave(FaMstAccInfo pInfo);
		FaMstAccInfo FaMstAccDelete(FaMstAccInfo pInfo);
		/// <summary>
		/// Areas held per year are read with pYearCN; the master areas take no year.
		/// </summary>
		FaMiscInfo FaMiscRetrieve(int pYearCN);
		FaMiscInfo FaMiscSave(FaMiscInfo pInfo);
		FaMiscInfo FaMiscDelete(FaMiscInfo pInfo);
		FaClyGrpInfo FaClyGrpRetrieve(int pYearCN);
		FaClyGrpInfo FaClyGrpSave(FaClyGrpInfo pInfo);
		FaClyGrpInfo FaClyGrpDelete(FaClyGrpInfo pInfo);
		FaClyGrpInfo FaClyGroupTemplate(FaClyAccOptions pOptions);
		FaClyAccInfo FaClyAccRetrieve(int pYearCN);
		FaClyAccInfo FaClyAccSave(FaClyAccInfo pInfo);
		FaClyAccInfo FaClyAccDelete(FaClyAccInfo pInfo);
		/// <summary>
		/// Unlike the other saves, this one returns a number rather than an info object.
		/// </summary>
		long FaClyAccQuickSave(FaClyQckAccInfo pInfo);
		FaClyAccInfo FaClyAccTemplate(FaClyAccOptions pOptions);
		TranInfo FaTranRetrieve(int pYearCN);
		TranInfo FaTranSave(TranInfo pInfo);
		TranInfo FaTranDelete(TranInfo pInfo);
		TranInfo FaTranRenumber(TranInfo pInfo);
		DprctnInfo FaDprnRetrieve(int pYearCN);
		DprctnInfo FaDprnSave(DprctnInfo pInfo);
		DprctnInfo FaDprnDelete(DprctnInfo pInfo);
	}
}
