/*
 * Declares the billing operations the screens call: retrieve, save and delete for bill companies
 * and bills; retrieve and save for categories, particulars, receipts and adjustments; next numbers
 * for bills and receipts; and a company's bank accounts as a table. Each record method takes and
 * returns the same info type.
 */
using System;
using System.Data;
using BrileNex.Billg0910.Data;

namespace BrileNex.Billg0910.Forms
{
	/// <summary>
	/// The billing services as the screens see them (GuiBylg).
	/// </summary>
	internal interface iGuiBylg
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
		DataTable BankAccounts(int pYearCN, long pCoCtr);
		AdjInfo AdjRetrieve(AdjInfo pInfo);
		AdjInfo AdjSave(AdjInfo pInfo);
	}
}
