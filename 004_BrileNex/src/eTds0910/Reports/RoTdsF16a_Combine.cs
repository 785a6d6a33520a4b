/*
 * Options object for the combining report; it takes the client from pClient.ITax.CurrentClient and
 * holds the ordered list of files to merge.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using tattva2.forms;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Reports
{
    class RoTdsF16a_Combine : ReportOptionsBasic
    {
        #region Private Data
        private List<string> mFileNames = null;
        #endregion

        #region Constructors
        public RoTdsF16a_Combine(iClientInterface pClient, List<string> pFileNames, bool pDisplayReport)
            : base(pClient.ITax.CurrentClient, eModules.eTds_F16a_EmplyChlln, pDisplayReport)
        {

            // The given list is kept as is, so later changes by the caller show up here.
            mFileNames = pFileNames;

        }
        #endregion

        #region Properties

        public List<string> FileNames
        {
            get { return this.mFileNames; }
            set { mFileNames = value; }
        }

        #endregion
    }
}
