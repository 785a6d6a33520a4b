namespace BrileNex.ITax0910.Reports
{
    #region Return Report

    /// <summary>
    /// The schedules of the business, speculation, capital gains and partner's share heads. They
    /// add nothing of their own: the return pages print these heads from the keys the other parts
    /// fill (Print_BP, Print_BpSpf ...).
    /// </summary>
    internal partial class RepITRet : iTaxRLogic
    {
        private void Sch_Bp()
        {
        }

        private void Sch_BpSpf()
        {
        }

        private void Sch_CgSt()
        {
        }

        private void Sch_CgLt()
        {
        }

        private void Sch_PtnrBenf()
        {
        }
    }

    #endregion
}
