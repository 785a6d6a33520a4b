/*
 * Combines several existing report files into one output. ConstructContent walks FileNames in
 * order, appending each file with its own page setup and inserting a page break before every file
 * except the first.
 */
using abstraction.reporting;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Reports;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Reports
{
    class Rep_TdsF16_Combine : iTaxRLogic
    {
        RoTdsF16_Combine mRepOptions = null;

        internal Rep_TdsF16_Combine(RoTdsF16_Combine pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
        }


        public override void DefineLogic()
        {
            ConstructContent();
        }

        /// <summary>
        /// Becomes true once the first file has been added, so that later files get a page break
        /// placed before them.
        /// </summary>
        bool mFirstPageBreak = false;
        internal void ConstructContent()
        {
            for (int i = 0; i < mRepOptions.FileNames.Count; i++)
            {
                ImportFile(mRepOptions.FileNames[i]);
            }

        }

        void ImportFile(string pFileName)
        {
            if (mFirstPageBreak)
            {
                Report.AddPageBreak();
            }
            else
            {
                mFirstPageBreak = true;
            }
            iFile importFile = report.AddFile(new System.IO.FileInfo(pFileName));
            
            
            // Takes page setup from each imported file instead of from this report.
            importFile.ImportPageSetup = true;
        }

    }

}
