/*
 * Defines three int codes, 1 to 3, as a static class despite its interface-style prefix; 0 matches
 * none of them, so an unset int field carries no code.
 */
using abstraction.reporting.TxTextControlWrapper;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0809.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.ITax0910.Library;
using log4net.Repository.Hierarchy;
using tattva2.rpt;
using tattva2.sql;

namespace BrileNex.ITax0910.Reports
{
    static class iSalCity
    {
        public const int Metro = 1;
        public const int Other = 2;
        public const int Upto10 = 3;
    }
}
