namespace BrileNex.Fa0910.Reports
{
    /// <summary>
    /// The financial accounting reports the client's menus and screens ask for.
    /// </summary>
    internal interface iFaReportManager
    {
        void TrialBal();
        void ProfitLoss();
        void BalSheet();
        void GenLedger();
        void CostCntrSmmry();
        void AccSummry();
        void VchrRegister();
        void StFrmgAcc();
        void DprctnReport();
    }
}
