/*
 * Declares TDS report operations, mostly void. Tds_Txt, TdsTxtRvsd and Tds_24QTxt instead return
 * an Info of the same type they take, so their results come back to the caller.
 */
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Reports
{
	interface iTdsReportManager
	{
		void TdsCalcu();

        void Tds_IntCalcu();

        /// <summary>
        /// Form-based members take a form number and a quarter as two plain ints, so the order of
        /// the arguments matters.
        /// </summary>
        void Tds_F27A(int pFormNo, int pQrtr);
        void TdsF16a(Tds_DataNtryInfo pInfo);

        void Tds_Ret26Q(int pFormNo, int pQrtr);
        Tds_TxtFvuInfo Tds_Txt(Tds_TxtFvuInfo pInfo);
        Tds_ChllnRevInfo TdsTxtRvsd(Tds_ChllnRevInfo pInfo);

		void TdsSummryReg();
		void Tds_Ledger();
		void TdsChllnReg();
		void TdsChllnDdcteeReg();
		void TdsDdctdNotPd();
        void TdsChallan(Tds_Challan pPrintRow);
        void Tds_16aReg();
        void Tds_40aReg();
        void TcsCalcu();

        void TdsF27d(Tds_DataNtryInfo pInfo);
        void Tds_Ret27EQ(int pFormNo, int pQrtr);
        Tds_TxtFvuInfo Tds_24QTxt(Tds_TxtFvuInfo pInfo);

        void TdsF16(Tds_Data_SalInfo pInfo);
        void Tds_F27A_Sal(int pFormNo, int pQrtr);
        void Tds_Ret24Q(int pFormNo, int pQrtr);        
	}
}
