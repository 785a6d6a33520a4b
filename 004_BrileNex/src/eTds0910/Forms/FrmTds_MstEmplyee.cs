using BrileNex.Apps0910.Forms;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Employee master (24Q): the deductee master over the employees (TdsDdctee_Of.Sal, which the
    /// callers pass).
    /// </summary>
    internal class FrmTds_MstEmplyee : FrmTds_MstDdctee
    {
        public FrmTds_MstEmplyee(iClientInterface pClientInterface, bool pFromMenu, string pDdcteeCd, int pDdcteeOf)
            : base(pClientInterface, pFromMenu, pDdcteeCd, pDdcteeOf)
        {
        }
    }
}
