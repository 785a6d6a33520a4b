/*
 * Ties the grid options dialog to one ReportOptionsBasic type T, passing on the module and the
 * options.
 */
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;

namespace BrileNex.eTds0910.Reports
{
    /// <summary>Options dialog of the TDS reports.</summary>
    internal class FrmRepOptsTds<T> : FrmRepOptsGrid where T : ReportOptionsBasic
    {
        public FrmRepOptsTds(eModules pModule, T pOptions, iClientInterface pClientInterface, int pFormNo)
            : base(pModule, pOptions)
        {
        }
    }
}
