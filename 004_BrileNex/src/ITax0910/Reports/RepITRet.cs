/*
 * Builds an income-tax return form report in three stages that must run in order: constructContent
 * loads user parameters and data and fills the shared mDicReplacements dictionary, then (for
 * non-RTF output) writes the chosen embedded page templates to numbered files and attaches them to
 * the report, and finally hands every replacement to the report. DefineLogic then runs
 * IsDataValid, which turns any messages in mDicErrMssg into an error file and an OK/Cancel prompt
 * whose answer decides whether the report is shown. mFileCtr and mFirstPageBreak carry state
 * between successive ImportFile calls, so pages are numbered and separated in the order they are
 * imported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using abstraction.reporting;
using System.Text;

namespace BrileNex.ITax0910.Reports
{
    internal partial class RepITRet : iTaxRLogic
    {
        /// <summary>
        /// Options passed to the constructor; supplies the module, the per-page import flags, the
        /// output format, client data, user parameters and the validity and display results written
        /// back by DefineLogic.
        /// </summary>
        protected RoRetForms mRepOptions = null;

        /// <summary>
        /// Validation messages keyed by an identifier; any entry makes IsDataValid fail, and only
        /// the values are shown, in the dictionary's enumeration order.
        /// </summary>
        internal Dictionary<string, string> mDicErrMssg = new Dictionary<string, string>();
        internal Dictionary<string, string> mDicZeroVals = new Dictionary<string, string>();

        /// <summary>
        /// Suffix for the next imported page file; it starts at 1 and grows only when a page is
        /// actually imported, so with ReportFile "R" three imported pages become "R_1", "R_2" and
        /// "R_3" with no gaps.
        /// </summary>
        int mFileCtr = 1;
        int mErrCtr = 1;

        double dGTI2Print = 0.00;

        string sNotAplcbl = "- - -  NOT  APPLICABLE  - - -";

        string sBlank = "";

        string sNot1 = "-- NOT";
        string sAplcbl1 = "APPLICABLE --";

        string sNot2 = "-- N O T ";
        string sAplcbl2 = "A P P L I C";
        string sAplcbl3 = "A B L E --  ";

        string sAsPerAnx = "-- As Per Annexure --";

        /// <summary>
        /// Set from the UpFc_FillZero user parameter at the start of constructContent, before
        /// SetData runs.
        /// </summary>
        string mFillZero = string.Empty;

        /// <summary>
        /// Stays false until the first page is imported, so a page break goes between pages but
        /// never before the first one.
        /// </summary>
        bool mFirstPageBreak = false;

        internal RepITRet(RoRetForms pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
        }

        /// <summary>
        /// Content is built first so that validation sees every message gathered during
        /// construction; DisplayReport copies the validity result, so choosing Cancel in the prompt
        /// stops the report from being shown.
        /// </summary>
        public override void DefineLogic()
        {
            constructContent();
            mRepOptions.IsReportDataOK = IsDataValid();
            mRepOptions.DisplayReport = mRepOptions.IsReportDataOK;
        }

        /// <summary>
        /// Returns true at once when there are no messages; otherwise it writes them to
        /// XmlError.txt and asks the user, and returns true only if OK is chosen, so the report can
        /// go ahead despite errors.
        /// </summary>
        private bool IsDataValid()
        {
            bool lIsOK = true;

            if (mDicErrMssg.Count > 0)
            {
                lIsOK = false;

                // The heading names the client by code and name so the error list can be matched
                // to the client.
                string lHead = mRepOptions.ClientAllData.Cust_Cd + " - " +
                               mRepOptions.ClientAllData.Cust_Nm;

                StringBuilder sb = new StringBuilder();
                sb.Append("Validation Failure(s) : [" + lHead + "]" +
                           Environment.NewLine + Environment.NewLine);

                foreach (string lWhat in mDicErrMssg.Keys)
                {
                    sb.Append("  " + mDicErrMssg[lWhat] + Environment.NewLine);
                }

                // FileMode.Create overwrites any earlier XmlError.txt, and the file is written
                // before the prompt text is appended, so it holds only the heading and the
                // messages.
                StreamWriter sw = new StreamWriter(new FileStream(
                                                  ConstantsPath.PathXml +
                                                  "\\XmlError.txt", FileMode.Create));
                sw.Write(sb.ToString());
                sw.Close();

                sb.Append(Environment.NewLine +
                          "Click <OK> to Continue with Errors  /  <Cancel> to Abort  ??" +
                          Environment.NewLine + Environment.NewLine +
                          Environment.NewLine +
                          "[ For corrections, ERRORS listed in  '\\csITax\\I0910\\Xml\\XmlError.txt'  File of working Computer]" +
                          Environment.NewLine);

                DialogResult lDR = MessageBox.Show(sb.ToString(),
                                                 "XML / ITR  FORM  Validation  Errors  . . .",
                                                 MessageBoxButtons.OKCancel,
                                                 MessageBoxIcon.Stop);

                // OK means continue with errors (true); Cancel or closing the box gives false.
                lIsOK = lDR == DialogResult.OK;
            }

            return lIsOK;
        }

        /// <summary>
        /// Order matters: the parameters and the CG_Qtr_Nve replacement are set before SetData,
        /// form 6 also loads company master data, and Replacement runs last so it sees every entry
        /// added by the earlier steps.
        /// </summary>
        private void constructContent()
        {
            mFillZero = mRepOptions.UserParams.GetValueByPFixCd("UpFc_FillZero");
            mDicReplacements["CG_Qtr_Nve"] = mRepOptions.UserParams.GetValueByPFixCd("UpMc_Cg_Nve");

            SetMasterData();

            if (mRepOptions.ReportModule == eModules.IT_RetForm_6)
                SetMasterDataCo();

            SetData();                               // Data Manipulation / Tax Calculations

            // RTF output skips zero-filling, template page import and the education-cess value;
            // Replacement still runs for every format.
            if (mRepOptions.OutputFormat != eReportOutputFormat.RTF)
            {
                Zero2Dic();

                ImportPages_DOC();

                // The stored final value under SI_TotEduCs is formatted into the Fv.SI_EduCss
                // replacement; it is added after the pages are imported and before Replacement
                // sends the dictionary to the report.
                double CssBal = TaxUtils.Pick1StoredFnlValue(mRepOptions.FnlValsInfo.DicFnlVals,
                                                             "SI_TotEduCs");

                uITR.ParseReplDbl_2(mDicReplacements, "Fv.SI_EduCss", CssBal,
                                    false, false);
            }

            Replacement();
        }

        /// <summary>
        /// For each return form module, imports the acknowledgement page and then the numbered
        /// pages in fixed order, each only when its option flag is true, and records the form
        /// number as the ITR_No replacement.
        /// </summary>
        private void ImportPages_DOC()
        {
            string sITR_No = "";

            switch (mRepOptions.ReportModule)
            {
                case eModules.IT_RetForm_1:

                    ImportFile(mRepOptions.Re1_PgNoAck, "ITRe_Ack");
                    ImportFile(mRepOptions.Re1_PgNo1, "ITRe1_1");
                    ImportFile(mRepOptions.Re1_PgNo2, "ITRe1_2");

                    sITR_No = "1";
                    break;

                case eModules.IT_RetForm_2:

                    ImportFile(mRepOptions.Re2_PgNoAck, "ITRe_Ack");
                    ImportFile(mRepOptions.Re2_PgNo1, "ITRe2_1");
                    ImportFile(mRepOptions.Re2_PgNo2, "ITRe2_2");
                    ImportFile(mRepOptions.Re2_PgNo3, "ITRe2_3");
                    ImportFile(mRepOptions.Re2_PgNo4, "ITRe2_4");
                    ImportFile(mRepOptions.Re2_PgNo5, "ITRe2_5");
                    ImportFile(mRepOptions.Re2_PgNo6, "ITRe2_6");

                    sITR_No = "2";
                    break;

                case eModules.IT_RetForm_3:

                    ImportFile(mRepOptions.Re3_PgNoAck, "ITRe_Ack");
                    ImportFile(mRepOptions.Re3_PgNo1, "ITRe3_1");
                    ImportFile(mRepOptions.Re3_PgNo2, "ITRe3_2");
                    ImportFile(mRepOptions.Re3_PgNo3, "ITRe3_3");
                    ImportFile(mRepOptions.Re3_PgNo4, "ITRe3_4");
                    ImportFile(mRepOptions.Re3_PgNo5, "ITRe3_5");
                    ImportFile(mRepOptions.Re3_PgNo6, "ITRe3_6");
                    ImportFile(mRepOptions.Re3_PgNo7, "ITRe3_7");

                    sITR_No = "3";
                    break;

                case eModules.IT_RetForm_4:

                    ImportFile(mRepOptions.Re4_PgNoAck, "ITRe_Ack");
                    ImportFile(mRepOptions.Re4_PgNo1, "ITRe4_1");
                    ImportFile(mRepOptions.Re4_PgNo2, "ITRe4_2");
                    ImportFile(mRepOptions.Re4_PgNo3, "ITRe4_3");
                    ImportFile(mRepOptions.Re4_PgNo4, "ITRe4_4");
                    ImportFile(mRepOptions.Re4_PgNo5, "ITRe4_5");
                    ImportFile(mRepOptions.Re4_PgNo6, "ITRe4_6");
                    ImportFile(mRepOptions.Re4_PgNo7, "ITRe4_7");
                    ImportFile(mRepOptions.Re4_PgNo8, "ITRe4_8");
                    ImportFile(mRepOptions.Re4_PgNo9, "ITRe4_9");
                    ImportFile(mRepOptions.Re4_PgNo10, "ITRe4_10");
                    ImportFile(mRepOptions.Re4_PgNo11, "ITRe4_11");
                    ImportFile(mRepOptions.Re4_PgNo12, "ITRe4_12");
                    ImportFile(mRepOptions.Re4_PgNo13, "ITRe4_13");
                    ImportFile(mRepOptions.Re4_PgNo14, "ITRe4_14");
                    ImportFile(mRepOptions.Re4_PgNo15, "ITRe4_15");
                    ImportFile(mRepOptions.Re4_PgNo16, "ITRe4_16");
                    ImportFile(mRepOptions.Re4_PgNo17, "ITRe4_17");
                    ImportFile(mRepOptions.Re4_PgNo18, "ITRe4_18");
                    ImportFile(mRepOptions.Re4_PgNo19, "ITRe4_19");

                    sITR_No = "4";
                    break;

                case eModules.IT_RetForm_5:

                    ImportFile(mRepOptions.Re5_PgNoAck, "ITRe_Ack");
                    ImportFile(mRepOptions.Re5_PgNo1, "ITRe5_1");
                    ImportFile(mRepOptions.Re5_PgNo2, "ITRe5_2");
                    ImportFile(mRepOptions.Re5_PgNo3, "ITRe5_3");
                    ImportFile(mRepOptions.Re5_PgNo4, "ITRe5_4");
                    ImportFile(mRepOptions.Re5_PgNo5, "ITRe5_5");
                    ImportFile(mRepOptions.Re5_PgNo6, "ITRe5_6");
                    ImportFile(mRepOptions.Re5_PgNo7, "ITRe5_7");
                    ImportFile(mRepOptions.Re5_PgNo8, "ITRe5_8");
                    ImportFile(mRepOptions.Re5_PgNo9, "ITRe5_9");
                    ImportFile(mRepOptions.Re5_PgNo10, "ITRe5_10");
                    ImportFile(mRepOptions.Re5_PgNo11, "ITRe5_11");
                    ImportFile(mRepOptions.Re5_PgNo12, "ITRe5_12");
                    ImportFile(mRepOptions.Re5_PgNo13, "ITRe5_13");
                    ImportFile(mRepOptions.Re5_PgNo14, "ITRe5_14");
                    ImportFile(mRepOptions.Re5_PgNo15, "ITRe5_15");
                    ImportFile(mRepOptions.Re5_PgNo16, "ITRe5_16");
                    ImportFile(mRepOptions.Re5_PgNo17, "ITRe5_17");
                    ImportFile(mRepOptions.Re5_PgNo18, "ITRe5_18");
                    ImportFile(mRepOptions.Re5_PgNo19, "ITRe5_19");
                    ImportFile(mRepOptions.Re5_PgNo20, "ITRe5_20");

                    sITR_No = "5";
                    break;

                // Form 6 has no acknowledgement page; its sequence starts at page 1.
                case eModules.IT_RetForm_6:

                    ImportFile(mRepOptions.Re6_PgNo1, "ITRe6_1");
                    ImportFile(mRepOptions.Re6_PgNo2, "ITRe6_2");
                    ImportFile(mRepOptions.Re6_PgNo3, "ITRe6_3");
                    ImportFile(mRepOptions.Re6_PgNo4, "ITRe6_4");
                    ImportFile(mRepOptions.Re6_PgNo5, "ITRe6_5");
                    ImportFile(mRepOptions.Re6_PgNo6, "ITRe6_6");
                    ImportFile(mRepOptions.Re6_PgNo7, "ITRe6_7");
                    ImportFile(mRepOptions.Re6_PgNo8, "ITRe6_8");
                    ImportFile(mRepOptions.Re6_PgNo9, "ITRe6_9");
                    ImportFile(mRepOptions.Re6_PgNo10, "ITRe6_10");
                    ImportFile(mRepOptions.Re6_PgNo11, "ITRe6_11");
                    ImportFile(mRepOptions.Re6_PgNo12, "ITRe6_12");
                    ImportFile(mRepOptions.Re6_PgNo13, "ITRe6_13");
                    ImportFile(mRepOptions.Re6_PgNo14, "ITRe6_14");
                    ImportFile(mRepOptions.Re6_PgNo15, "ITRe6_15");
                    ImportFile(mRepOptions.Re6_PgNo16, "ITRe6_16");
                    ImportFile(mRepOptions.Re6_PgNo17, "ITRe6_17");
                    ImportFile(mRepOptions.Re6_PgNo18, "ITRe6_18");
                    ImportFile(mRepOptions.Re6_PgNo19, "ITRe6_19");
                    ImportFile(mRepOptions.Re6_PgNo20, "ITRe6_20");
                    ImportFile(mRepOptions.Re6_PgNo21, "ITRe6_21");
                    ImportFile(mRepOptions.Re6_PgNo22, "ITRe6_22");
                    ImportFile(mRepOptions.Re6_PgNo23, "ITRe6_23");

                    sITR_No = "6";
                    break;

                case eModules.IT_RetForm_7:

                    ImportFile(mRepOptions.Re7_PgNoAck, "ITRe_Ack");
                    ImportFile(mRepOptions.Re7_PgNo1, "ITRe7_1");
                    ImportFile(mRepOptions.Re7_PgNo2, "ITRe7_2");
                    ImportFile(mRepOptions.Re7_PgNo3, "ITRe7_3");
                    ImportFile(mRepOptions.Re7_PgNo4, "ITRe7_4");
                    ImportFile(mRepOptions.Re7_PgNo5, "ITRe7_5");
                    ImportFile(mRepOptions.Re7_PgNo6, "ITRe7_6");
                    ImportFile(mRepOptions.Re7_PgNo7, "ITRe7_7");
                    ImportFile(mRepOptions.Re7_PgNo8, "ITRe7_8");
                    ImportFile(mRepOptions.Re7_PgNo9, "ITRe7_9");
                    ImportFile(mRepOptions.Re7_PgNo10, "ITRe7_10");
                    ImportFile(mRepOptions.Re7_PgNo11, "ITRe7_11");
                    ImportFile(mRepOptions.Re7_PgNo12, "ITRe7_12");

                    sITR_No = "7";
                    break;

                case eModules.IT_RetForm_8:

                    ImportFile(mRepOptions.Re8_PgNoAck, "ITRe_Ack");
                    ImportFile(mRepOptions.Re8_PgNo1, "ITRe8_1");
                    ImportFile(mRepOptions.Re8_PgNo2, "ITRe8_2");
                    ImportFile(mRepOptions.Re8_PgNo3, "ITRe8_3");
                    ImportFile(mRepOptions.Re8_PgNo4, "ITRe8_4");

                    sITR_No = "8";
                    break;
            }

            // For a module not listed in the switch no page is imported and ITR_No is left blank.
            mDicReplacements["ITR_No"] = sITR_No;

        }

        // Private Methods

        void WriteFileTo(byte[] filebytes, String lName)
        {
            // Writes the whole byte array to the named file, creating it or overwriting an
            // existing one, and closes the stream even if the write fails.
            FileStream outfile = null;
            try
            {
                outfile = new FileStream(lName, FileMode.Create);
                outfile.Write(filebytes, 0, filebytes.Length);
            }
            finally
            {
                if (outfile != null)
                {
                    try
                    {
                        // An exception from Close is swallowed, so it cannot hide an exception
                        // already thrown by Write.
                        outfile.Close();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when pImportPg is false; otherwise adds a page break if needed, registers a
        /// new numbered file with the report and fills it with the template bytes from the embedded
        /// resource named pFileName.
        /// </summary>
        private void ImportFile(bool pImportPg, string pFileName)
        {
            if (pImportPg)
            {
                if (mFirstPageBreak)
                {
                    base.Report.AddPageBreak();
                }
                else
                {
                    mFirstPageBreak = true;
                }

                // The post-increment uses the current counter for this file and moves it on for
                // the next imported page.
                string lFile = mRepOptions.ReportFile + "_" + mFileCtr++;

                // ImportPageSetup is set to true on the file just attached, before its template
                // bytes are written to the same path.
                iFile lPDFile = report.AddFile(new FileInfo(lFile));
                lPDFile.ImportPageSetup = true;
                WriteFileTo((byte[])ReportTemplates.ResourceManager.GetObject(pFileName), lFile);
            }
        }

        /// <summary>
        /// Copies the dictionary's keys and values into parallel lists; Dictionary enumerates Keys
        /// and Values in the same order, so index i in both lists refers to the same entry.
        /// </summary>
        private void Replacement()
        {
            List<string> lFields = new List<string>(mDicReplacements.Keys);
            List<string> lValues = new List<string>(mDicReplacements.Values);

            for (int i = 0; i < lValues.Count; i++)
            {
                // A value that is exactly the "dd/mm/yyyy" mask (case-sensitive) is replaced with
                // an empty string, so a date field with no date prints blank rather than the mask
                // text.
                if ("dd/mm/yyyy".Equals(lValues[i]))
                {
                    lValues[i] = string.Empty;
                }
            }

            report.AddReplacements(lFields.ToArray(), lValues.ToArray());
        }
    }
}
