using System;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using System.IO;
using BrileNex.ITax0910.Data;
using BrileNex.Billg0910.Reports;

namespace BrileNex.ITax0910.Reports
{
    /// <summary>
    /// Report Options Class for the client mailing letters
    /// </summary>
    class RoMailing : ReportOptionsBasic
    {
        #region Private Data Members Containing Passed Data and Other Parameters Set Either Through the UI or Programmatically

        private iClientInterface mClient = null;
        private ClientColl mClients = null;
        private string mSubject = string.Empty;
        private string mBody = string.Empty;
        /// <summary>
        /// Starts empty so a letter with no attachments needs no extra check; the constructor
        /// replaces it with the passed array, whose Length RepMailg reads.
        /// </summary>
        private FileInfo[] mServerFiles = new FileInfo[0];

        private DateTime mMailDate = DateTime.Now;

        private eRepPage mMLG_Page = eRepPage.PlainPaper;

        /// <summary> Number of lines to leave from the top on Letter Notepad </summary>
        int mLetterPadLines = 0;
        #endregion 
        #region Class Constructor
        /// <summary>
        ///  Class Constructor 
        /// </summary>
        /// <param name="pClient">  Current Tax Datanase  </param>
        /// <param name="pDisplayReport">  Value whether Report is to be Dispaply  </param>
        /// <param name="pClients">  Recipients for the Mails  </param>
        /// <param name="pSubject">  Subject of the Letters  </param>
        /// <param name="pBody">  Body of the Letters  </param>
        /// <param name="pServerFiles">  Extra Attachments related to the Letters  </param>
        public RoMailing(iClientInterface pClient, Boolean pDisplayReport, ClientColl pClients, string pSubject, string pBody, FileInfo[] pServerFiles)
            : base(pClient.ITax.CurrentClient, eModules.MIS_Mailing, pDisplayReport)
        {
            // This interface also supplies the licence for the letterhead and fetches attachments
            // from the server.
            mClient = pClient;
            mClients = pClients;
            mSubject = pSubject;
            mBody = pBody;
            mServerFiles = pServerFiles;
        }
        #endregion
        #region Public Property
        public iClientInterface ClientInterface { get { return mClient; } }

        public FileInfo[] ServerFiles { get { return mServerFiles; } }

        public ClientColl ClientsColl { get { return mClients; } }

        public string Subject { get { return mSubject; } }
        
        public string Body { get { return mBody; } }

        public DateTime MailDate { get { return mMailDate; } 
            set { mMailDate = value; } }

        [tattva2.forms.TextBox]
        public string MLG_MailDate_Str
        {
            // Exposed as text; the setter parses back through UtilsDate, so input must be in a
            // form StringToDate accepts.
            get { return UtilsDate.DateToString(MailDate); }
            set { MailDate = UtilsDate.StringToDate(value); }
        }

        public eRepPage MLG_Page { get { return mMLG_Page; } set { mMLG_Page = value; } }

        /// <summary>
        /// Zero prints the practice letterhead; a positive count adds that many blank paragraphs
        /// for preprinted paper; a negative value prints neither.
        /// </summary>
        [tattva2.forms.TextBox]
        public int MLG_LetterPadLines { get { return mLetterPadLines; } set { mLetterPadLines = value; } }

        #endregion
    }
}
