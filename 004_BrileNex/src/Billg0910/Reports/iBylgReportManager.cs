using BrileNex.Billg0910.Data;

namespace BrileNex.Billg0910.Reports
{
	/// <summary>
	/// The billing reports the client's menus and screens ask for.
	/// </summary>
	internal interface iBylgReportManager
	{
		void Bill(bool pDisplayReport, Bill_Mn[] pBills);
		void Receipt(bool pDisplayReport, Rcpt_Mn[] pRcpts, long pCoCtr);
		void BillRegister();
		void PndgBillReg();
		void PymntReminder();
		void SrvcTaxChargedReg();
		void ClyNotBilled();
		void RcptRegister();
		void SrvcTaxCollctdReg();
		void AdjRegister();
		void Bill4Categ();
	}

	/// <summary>Paper a reminder letter is printed on.</summary>
	public enum eRepPage { PlainPaper = 0, LetterPad = 1 }
}
