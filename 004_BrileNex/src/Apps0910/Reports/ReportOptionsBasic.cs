using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using abstraction.reporting.engines;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;
using TXTextControl;

namespace BrileNex.Apps0910.Reports {
    /// <summary>
    /// The options every report carries: the client, the module, the output format and file, the
    /// user parameters, and the engine parameters handed to and back from the report engine.
    /// </summary>
    internal class ReportOptionsBasic {

        #region Constants
        /// <summary>Engine parameter keys the project's engines read.</summary>
        public const string RO_OPTIONS = "RO_OPTIONS";
        public const string RLOGIC = "RLOGIC";
        #endregion

        #region Fields
        private readonly Mst_Cly_Off mClyOffInfo;
        private readonly eModules mReportModule;
        private eReportOutputFormat mOutputFormat;
        private bool mDisplayReport;
        private string mReportFile;
        private bool mPrintSpecialCharacters = true;
        private bool mIsReportDataOK = true;
        private bool mShowBtnSofI;
        private Anx_Fnl_Vals[] mSaveFinalValues = new Anx_Fnl_Vals[0];
        private UserParams mUserParams = new UserParams();
        private Hashtable mPresetAbsHashtable = new Hashtable();
        #endregion

        public ReportOptionsBasic(Mst_Cly_Off pClientInfo, eModules pModule, bool pDisplayReport)
            : this(pClientInfo, pModule, pDisplayReport, null) {
        }

        /// <summary>
        /// Without a report file a new one is named in the temporary folder (module and time, no
        /// extension); the engine adds the extension of its format.
        /// </summary>
        public ReportOptionsBasic(Mst_Cly_Off pClientInfo, eModules pModule, bool pDisplayReport, string pReportFile) {
            mClyOffInfo = pClientInfo;
            mReportModule = pModule;
            mDisplayReport = pDisplayReport;
            mReportFile = pReportFile ?? Path.Combine(ConstantsPath.PathTemp, pModule + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fffffff"));
        }

        #region Properties
        [Browsable(false)]
        public eModules ReportModule { get { return mReportModule; } }
        [Browsable(false)]
        public Mst_Cly_Off ClyOffInfo { get { return mClyOffInfo; } }
        [Browsable(false)]
        public long CustId { get { return mClyOffInfo == null ? -1 : mClyOffInfo.Cust_Id; } }
        public eReportOutputFormat OutputFormat { get { return mOutputFormat; } set { mOutputFormat = value; } }
        public bool DisplayReport { get { return mDisplayReport; } set { mDisplayReport = value; } }
        /// <summary>The output file; after generation it carries the extension of the format.</summary>
        [Browsable(false)]
        public string ReportFile { get { return mReportFile; } set { mReportFile = value; } }
        [tattva2.forms.CheckBox]
        public bool PrintSpecialCharacters { get { return mPrintSpecialCharacters; } set { mPrintSpecialCharacters = value; } }
        /// <summary>False when the report found its data unfit; no output is then produced.</summary>
        [Browsable(false)]
        public bool IsReportDataOK { get { return mIsReportDataOK; } set { mIsReportDataOK = value; } }
        [Browsable(false)]
        public bool ShowBtnSofI { get { return mShowBtnSofI; } set { mShowBtnSofI = value; } }
        [Browsable(false)]
        public Anx_Fnl_Vals[] SaveFinalValues { get { return mSaveFinalValues; } set { mSaveFinalValues = value; } }
        [Browsable(false)]
        public UserParams UserParams { get { return mUserParams; } }
        /// <summary>The engine parameters of the last generation, e.g. the TX panel under "TXCONTROL".</summary>
        [Browsable(false)]
        public Hashtable PresetAbsHashtable { get { return mPresetAbsHashtable; } }
        #endregion

        #region Operations
        /// <summary>
        /// Engine parameters: these options, the logic, the output file (without extension) and its
        /// extension. A page without pagination (PageLength 0) is a text export, written as text.
        /// </summary>
        public virtual Hashtable GetAbstractionHt(iTaxRLogic pLogic) {
            if (pLogic.Report.PageLength == 0) mOutputFormat = eReportOutputFormat.Text;
            string lDir = Path.GetDirectoryName(Path.GetFullPath(mReportFile));
            if (!Directory.Exists(lDir)) Directory.CreateDirectory(lDir);

            // A file named by an earlier generation loses its extension; the engine adds it again.
            string lExt = FileExtension(mOutputFormat);
            string lFile = Path.GetExtension(mReportFile) == "." + lExt ? Path.ChangeExtension(mReportFile, null) : mReportFile;
            Hashtable lHt = new Hashtable();
            lHt[RO_OPTIONS] = this;
            lHt[RLOGIC] = pLogic;
            lHt[ReportEngine.OUTPUT_FILENAME] = lFile;
            lHt[ReportEngine.FILE_EXTENSION] = lExt;
            return lHt;
        }

        /// <summary>
        /// Takes the engine parameters back: the report file becomes the file the engine named, and
        /// a document left in a TX panel is saved there (plain text for a .txt file, else RTF).
        /// </summary>
        public virtual void SetAbstractionHt(Hashtable pHt) {
            mPresetAbsHashtable = pHt;
            string lFile = pHt[ReportEngine.OUTPUT_FILENAME] as string;
            if (lFile == null || !mIsReportDataOK) return;
            mReportFile = lFile;
            PnlTx lPnl = pHt[TxRepEngine.TXCONTROL] as PnlTx;
            if (lPnl != null) {
                lPnl.Tx.Save(mReportFile, mReportFile.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) ? StreamType.PlainText : StreamType.RichTextFormat);
            }
        }

        /// <summary>The name the file is kept under on the server: client code, module and the file's extension.</summary>
        public virtual string GenerateLogicalFileName(string pCustCd, eModules[] lModules) {
            return pCustCd + "_" + mReportModule + Path.GetExtension(mReportFile);
        }

        /// <summary>The dotted extension of the files the output format writes, e.g. ".rtf".</summary>
        public string ExtensionByFormat() {
            return "." + FileExtension(mOutputFormat);
        }

        private static string FileExtension(eReportOutputFormat pFormat) {
            switch (pFormat) {
                case eReportOutputFormat.XML: return "xml";
                case eReportOutputFormat.Text: return "txt";
                case eReportOutputFormat.Excel_Csv: return "csv";
                default: return "rtf";
            }
        }
        #endregion
    }

    /// <summary>Page measures of the reports.</summary>
    internal static class Report {
        /// <summary>Width, in characters, of a report's page and of a table that spans it.</summary>
        public const int TblDefaultWidth = 76;
    }
}
