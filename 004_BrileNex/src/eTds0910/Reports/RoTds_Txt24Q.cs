/*
 * Holds the options for a 24Q quarterly text report, namely the typed file name, client data and
 * TXT/FVU details, and builds the report's logical file name from them.
 */
using System;
using System.Text;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Reports
{
    internal class RoTds_Txt24Q : ReportOptionsBasic
    {
        iClientInterface mClientInterface = null;

        Tds_TxtFvuInfo mTxtFvuInfo = null;
        private string mTxt_FileName = "";
        Mst_Cly_Off mClyAllData = null;

        

        /// <summary>
        /// Client info, module and display flag go to the base options, while the client interface
        /// is kept here.
        /// </summary>
        public RoTds_Txt24Q(iClientInterface pClientInterface, eModules pModu, Mst_Cly_Off pClientInfo, bool pDisplayReport):base(pClientInfo, pModu, pDisplayReport)
        {
            mClientInterface = pClientInterface;
        }

        /// <summary>
        /// Joins the first five characters of Txt_FileName (all of it if shorter), TxtFvuInfo's
        /// quarter number and ReportFile's extension with its dot, so "ABCDEFG", quarter 3 and
        /// "out.txt" give "ABCDE3.txt"; TxtFvuInfo must be assigned first.
        /// </summary>
        public override string GenerateLogicalFileName(string pCustCd, eModules[] lModules)
        {
            StringBuilder lLogicalName = new StringBuilder();
            if (this.mTxt_FileName != null)
            {
                lLogicalName.Append(this.mTxt_FileName.Length > 5 ? this.mTxt_FileName.Substring(0, 5) : this.mTxt_FileName);
            }
            lLogicalName.Append(this.TxtFvuInfo.QuarterNo);
            lLogicalName.Append(this.ReportFile.Substring(this.ReportFile.LastIndexOf('.')));
            return lLogicalName.ToString();
        }

        /// <summary>
        /// Its value supplies the prefix of the logical file name.
        /// </summary>
        [tattva2.forms.TextBox]
        public string Txt_FileName
        {
            get { return mTxt_FileName; }
            set { mTxt_FileName = value; }
        }

        public Mst_Cly_Off ClyAllData
        {
            get { return mClyAllData; }
            set { mClyAllData = value; }
        }

        

        public Tds_TxtFvuInfo TxtFvuInfo
        {
            get { return mTxtFvuInfo; }
            set { mTxtFvuInfo = value; }
        }

    }
}
