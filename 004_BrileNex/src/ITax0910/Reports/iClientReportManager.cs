/*
 * Declares the client report operations as one contract in which every member returns void, so any
 * output comes from the implementation rather than being handed back. Most members take only a
 * pDisplayReport flag. Year-specific ones add a year value, and a few take an eModules value.
 * Listing, register and mailing members take no flag, or take the data to print directly.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using abstraction.reporting.TxTextControlWrapper;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using tattva2.db;

namespace BrileNex.ITax0910.Reports
{
    interface iClientReportManager
    {
        void SaveFinalValues(ReportOptionsBasic pOptions);

        void Salary(bool pDisplayReport);
        /// <summary>
        /// Among the flag-taking section reports, only Hp also needs an eModules argument.
        /// </summary>
        void Hp(bool pDisplayReport, eModules pHpMode);
        void Bp(bool pDisplayReport);
        void BpPi(bool pDisplayReport);
        void BpSpf(bool pDisplayReport);
        void SpecIncm(bool pDisplayReport, int pYearCN);
        void Cg(bool pDisplayReport, int pYearCN);
        void CgDeemIncm(bool pDisplayReport);
        void Ifos(bool pDisplayReport);
        void Tds(bool pDisplayReport);

        void XmptIncm(bool pDisplayReport);
        void Xmpt_11(bool pDisplayReport);
        void SpclRateIncm(bool pDisplayReport);
        void Duc6a(bool pDisplayReport);
        void UaLoss(bool pDisplayReport);
        void AgrIncm(bool pDisplayReport);

        void StmntOfIncome();
        void AdvTaxCal(bool pDisplayReport);
        void FileIndex();
        void TeleDirList();
        void BDayList();
        void RetFylgReg();
        void RefundList();
        void CategoryList();
        void Challan(Anx_Tax_Pd_Ast pPrintItem);
        void ChallnReg();
        void FormOthers(string pFileName);
        /// <summary>
        /// Fringe Benefit Tax
        /// </summary>
        void FBTax(bool pDisplayReport, int pYear_CN);
        void FBT_RetFylgReg(int pYear_CN);

        void STxChallan(SrvcTax_Chlln pPrintItem);
        void STxRet();
        void RetForms(eModules pModules);
        void RetForms_Anx(eModules pModules);
        void MisRep(DataTable lTable, tattva2.sql.iColumn[] pColumns);
        /// <summary>
        /// The four trailing flags are positional and all bool, so a swapped argument still
        /// compiles. Keep their order, pGroupCode, pCustCd, pPAN, bBirthDt, when calling or
        /// implementing.
        /// </summary>
        void TotalIncome(FnlValsDesc[] fnlValsDesc, IncomeItemCondition[] incomeItemCondition, long pSelectedClient, long pSelectedGroup, bool pGroupCode, bool pCustCd, bool pPAN, bool bBirthDt);
        void Mailing(ClientColl pClients, string pSubject, string pBody, FileInfo[] pServerFiles);
        void Labeling(ClientColl pClients);
        void SessionRepo(SessionInfo pSsnInfo, SessionColl pSsnColl, SsnDelOptions pOptions);
        void LicenseListg(bool pDisplayReport);
    }
}
