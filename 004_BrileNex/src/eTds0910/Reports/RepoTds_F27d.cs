/*
 * Holds the option objects for the Form27d report and a report logic that joins several existing
 * report files into one output. RoTdsF27d carries the client, a deductee id, data entry info and a
 * selected month, and RoTdsF27d_Combine carries a list of file paths. Rep_TdsF27d_Combine's
 * DefineLogic walks that list in order and adds each file to the report, with a page break between
 * consecutive files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Forms;

using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;

using tattva2.forms;

namespace BrileNex.eTds0910.Reports
{
    #region ### ReportOptions ###
    /// <summary>
    /// Options for a Form27d run; the base constructor receives the client and module, while the
    /// data entry info and deductee id are kept here.
    /// </summary>
    class RoTdsF27d : ReportOptionsBasic
    {
        // R E M
        //      M U S T       -       Always create options with following Default Constructor.
        public RoTdsF27d(Mst_Cly_Off pClientInfo, Int64 pDdctee, Tds_DataNtryInfo pTdsDataInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.Form27d, pDisplayReport)
        {
            mTdsDataInfo = pTdsDataInfo;
            mDdctee = pDdctee;
        }

        Tds_DataNtryInfo mTdsDataInfo = null;
        Int64 mDdctee = 0;

        Int32 mF27d_Mnth = 0;
        [ComboBoxAttribute( ControlUpdate = ControlUpdateMode.Never )]
        [System.ComponentModel.Browsable( true )]
        public Int32 F27d_Mnth
        {
            get
            {
                return mF27d_Mnth;
            }
            set
            {
                mF27d_Mnth = value;
            }
        }

        // Additional info
        Mst_Cly_Off mClyAllData = null;
        public Mst_Cly_Off ClyAllData { get { return mClyAllData; } set { mClyAllData = value; } }

        public Tds_DataNtryInfo TdsDataInfo { get { return mTdsDataInfo; } set { mTdsDataInfo = value; } }
    }

    /// <summary>
    /// Options whose client comes from pClient.ITax.CurrentClient instead of being passed in
    /// directly; FileNames is the ordered list the combine logic imports.
    /// </summary>
    class RoTdsF27d_Combine : ReportOptionsBasic
    {
        // R E M
        //      M U S T       -       Always create options with following Default Constructor.
        public RoTdsF27d_Combine(iClientInterface pClient, List<string> pFileNames, bool pDisplayReport)
            : base(pClient.ITax.CurrentClient, eModules.Form27d, pDisplayReport)
        {
            mFileNames = pFileNames;
        }

        List<string> mFileNames = null;
        public List<string> FileNames { get { return mFileNames; } set { mFileNames = value; } }
    }
    #endregion


    #region --/// R E P O R T    L O G I C ///-- 
    //
    class Rep_TdsF27d_Combine : iTaxRLogic
    {
        RoTdsF27d_Combine mRepOptions = null;
        /// <summary>
        /// Stays false until the first file is imported, so no page break comes before it.
        /// </summary>
        bool mFirstPageBreak = false;

        #region -- Constructor --
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pOptions"></param>
        internal Rep_TdsF27d_Combine(RoTdsF27d_Combine pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
        }
        #endregion

        #region -- A b s t r a c t     M e t h o d s --
        public override void DefineLogic()
        {
            ConstructContent();
        }

        #endregion

        internal void ConstructContent()
        {
            // Files are added in list order; an empty list adds nothing.
            for (Int32 i = 0; i < mRepOptions.FileNames.Count; i++)
            {
                ImportFile(mRepOptions.FileNames[i]);
            }
        }

        private void ImportFile(string pFileName)
        {
            // With three files, file 1 only sets the flag, and files 2 and 3 each get a page break
            // first.
            if (mFirstPageBreak)
            {
                Report.AddPageBreak();
            }
            else { mFirstPageBreak = true; };
            abstraction.reporting.iFile file = report.AddFile(new FileInfo(pFileName));
            file.ImportPageSetup = true;
        }
    }
    #endregion
}
