/*
 * Declares the billing calls a client makes on the server, grouped as companies, categories,
 * particulars, bills, receipts and adjustments. Nearly every call takes an info object and hands
 * one back. BillMaxNo and RcptMaxNo take option objects and return an int, and BankAccounts
 * returns a DataTable for a receipt's info.
 */
using System;
using System.Data;

namespace BrileNex.Billg0910.Data
{
	/// <summary>Billing services of the server (RemoteServer), called by GuiBylg.</summary>
	public interface iSrvcBylg
	{
		MstBylCoInfo MstBylCoRetrieve(MstBylCoInfo pInfo);
		MstBylCoInfo MstBylCoSave(MstBylCoInfo pInfo);
		MstBylCoInfo MstBylCoDelete(MstBylCoInfo pInfo);
		MstCategInfo MstBylCatgryRetrieve(MstCategInfo pInfo);
		MstCategInfo MstBylCatgrySave(MstCategInfo pInfo);
		MstBParticInfo MstBylParticRetrieve(MstBParticInfo pInfo);
		MstBParticInfo MstBylParticSave(MstBParticInfo pInfo);
		BillInfo BillRetrieve(BillInfo pInfo);
		BillInfo BillSave(BillInfo pInfo);
		BillInfo BillDelete(BillInfo pInfo);
		int BillMaxNo(MaxBillNoOpts pOptions);
		RcptInfo RcptRetrieve(RcptInfo pInfo);
		RcptInfo RcptSave(RcptInfo pInfo);
		int RcptMaxNo(MaxRcptNoOpts pOptions);
		DataTable BankAccounts(RcptInfo pInfo);
		AdjInfo AdjRetrieve(AdjInfo pInfo);
		AdjInfo AdjSave(AdjInfo pInfo);
	}
}
