/*
 * Lays out one mailing letter per recipient into a report. Each letter has a letterhead or blank
 * lines, a "To," row with the mail date, the recipient's name and address, an optional underlined
 * subject, and the body. Any server files whose extension matches the chosen output format follow,
 * each on a new page. A page break separates consecutive letters, and none is added after the last
 * one.
 */
using System;

using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

using System.IO;

namespace BrileNex.ITax0910.Reports
{
    using abstraction = abstraction.reporting;
    /// <summary>
    /// The rows and values kept in fields are reused for each row added in constructMails.
    /// </summary>
    class RepMailg : iTaxRLogic
    {
        private abstraction.iRow rr;
        private string[] rValues;


        private RoMailing mRepoOptions = null;
        internal RepMailg(RoMailing pOptions) : base(pOptions) { mRepoOptions = (RoMailing)pOptions; }

        public override void DefineLogic() { constructMails(); }


        private void constructMails()
        {
            // Counts recipients from zero so the loop can tell when it has reached the last
            // letter.
            int clientCN = -1;

            foreach (Mst_Cly_Off pCurrRecp in mRepoOptions.ClientsColl)
            {
                clientCN++;
                abstraction.iTable lTbl = ConstructDefinedTable(this.report, 76, new int[] { 13, 22, 0, 10 },              // 1st Page Description Table
                    abstraction.RHAlignment.Left, abstraction.RHAlignment.Left, abstraction.RHAlignment.Right, abstraction.RHAlignment.Right);
                // A value of 0 prints the letterhead, and a positive count leaves that many empty
                // paragraphs instead; 3, for example, adds three. A negative value gives neither.
                if (mRepoOptions.MLG_LetterPadLines == 0)
                    this.CoLetterHead(mRepoOptions.UserParams.GetValueByPFixCd("UpFi_Profession"), mRepoOptions.ClientInterface.AccessMgmt.Info.License);
                else if (mRepoOptions.MLG_LetterPadLines > 0)
                    for (int x = 0; x < mRepoOptions.MLG_LetterPadLines; x++) report.AddPara();

                lTbl = ConstructDefinedTable(report, 76, new int[] { 0, 14 }, abstraction.RHAlignment.Left, abstraction.RHAlignment.Right);
                rValues = new string[] { "To,", mRepoOptions.MLG_MailDate_Str };
                rr = this.AddRowToTable(rValues, lTbl);
                rr[1].HAlign = abstraction.RHAlignment.Right;

                rValues = new string[] { "", "" };
                rr = this.AddRowToTable(rValues, lTbl);
                // The second row's first cell gets the recipient's name and address.
                PutAddrsInCell(rr[0], pCurrRecp);

                AddRowToTable(lTbl, 2);
                AddRowToTable(lTbl, 2);

                // The subject row is left out when the subject has no content, so the body follows
                // the blank rows directly.
                if (mRepoOptions.Subject.HasContent())
                {
                    rValues = new string[] { "Sub : " + mRepoOptions.Subject, "" };
                    rr = this.AddRowToTable(rValues, lTbl);
                    rr[0].Para.SetIndent(abstraction.RIndent.Left, 5);
                    ((abstraction.iContent)rr[0].Para.Texts[0]).SetUnderlineProperties(abstraction.RUnderlineStyle.Solid, '-');
                    AddRowToTable(lTbl, 2);
                }

                // The body is split into lines and added as one paragraph.
                report.AddPara(FormatHelper.ArrayOfLines(mRepoOptions.Body));

                if (mRepoOptions.ServerFiles.Length > 0)
                {
                    string strExtn = mRepoOptions.ExtensionByFormat();
                    foreach (FileInfo pCurrFile in mRepoOptions.ServerFiles)
                    {
                        try
                        {
                            // Only files whose lower-cased extension equals the format's extension
                            // are attached. Each attached file starts on a new page.
                            if (pCurrFile.Extension.ToLower().Equals(strExtn))
                            {
                                FileInfo currentFile = mRepoOptions.ClientInterface.GetFileFromServer(pCurrFile.Name);
                                report.AddPageBreak();
                                report.AddFile(currentFile);
                            }
                        }
                        catch { }

                    }
                }

                // Comparing the counter to Count - 1 skips the page break after the final letter.
                if(clientCN != (mRepoOptions.ClientsColl.Count-1))
                    report.AddPageBreak();
            }
        }
        private void PutAddrsInCell(abstraction.iCell cll, Mst_Cly_Off pCurrRecp)
        {
            string strAddr = string.Empty;
            // A Corr_Addrs value of 2 selects the residential address. Any other value selects the
            // office address.
            int addrs = pCurrRecp.ClyPersonal.Corr_Addrs;

            cll.Text = pCurrRecp.FullName;
            ((abstraction.iContent)cll.Para.Texts[0]).TextStyle = abstraction.RTextStyle.Bold;

            switch (addrs)
            {
                case 2:
                    strAddr = ValPlusSpace(pCurrRecp.ClyPersonal.Res_Addrs) + ValPlusSpace(pCurrRecp.ClyPersonal.Res_Area) + ValPlusSpace(pCurrRecp.ClyPersonal.Res_City) + ValPlusSpace(pCurrRecp.ClyPersonal.Res_Pin);
                    break;
                case 1:
                default:
                    strAddr = ValPlusSpace(pCurrRecp.Off_Addrs) + ValPlusSpace(pCurrRecp.Off_Area) + ValPlusSpace(pCurrRecp.Off_City) + ValPlusSpace(pCurrRecp.Off_Pin);
                    break;

            }
            cll.Text = strAddr;
        }
        /// <summary>
        /// Returns the value followed by one space, or an empty string when it has no content. For
        /// example, the parts "A", "", "B", "C" join as "A B C ", with the empty part dropped and a
        /// trailing space left.
        /// </summary>
        private string ValPlusSpace(string pVal)
        {
            string pRetVal = string.Empty;
            if (pVal.HasContent())
            {
                pRetVal = pVal + ' ';
            }

            return pRetVal;

        }
    }
}
