/*
 * Builds one report from a list of files: each file is imported in order with its own page setup,
 * and a page break separates consecutive files but does not come before the first.
 */
using BrileNex.ITax0910.Reports;
using BrileNex.Apps0910.Forms;
using abstraction.reporting;
using System.IO;

namespace BrileNex.eTds0910.Reports
{
    class Rep_TdsF16a_Combine:iTaxRLogic
    {
        #region Private Data
        private RoTdsF16a_Combine mRepOptions = null;
        /// <summary>
        /// False until the first file is imported; decides whether a page break is needed.
        /// </summary>
        private bool mFirstPageBreak = false;
        #endregion

        #region Constructors
        internal Rep_TdsF16a_Combine(RoTdsF16a_Combine pOptions)
            : base(pOptions)
        {
            this.mRepOptions = pOptions;

        }
        #endregion

        #region Overrides

        public override void DefineLogic()
        {
            this.ConstructContent();
        }

        #endregion

        #region Functions

        internal void ConstructContent()
        {
            for(int i=0; i<mRepOptions.FileNames.Count; i++)
            {
                this.ImportFile(mRepOptions.FileNames[i]);
            }
        }
        private void ImportFile(string pFileName)
        {
            if (mFirstPageBreak)
            {
                this.Report.AddPageBreak();
            }
            else
            {
                mFirstPageBreak = true;
            }
            iFile iFile = report.AddFile(new FileInfo(pFileName));
            // Keeps each imported file's own page settings.
            iFile.ImportPageSetup = true;
        }
        #endregion
    }
}
