/*
 * Holds options for a revised TDS text report, namely a text file name, an Fvu file name, a
 * quarter, a Mst_Cly_Off and a Tds_ChllnRevInfo, each set through a plain property.
 * GenerateLogicalFileName builds a short output name from the text file name, the quarter and the
 * extension of the inherited ReportFile.
 */
using System;

using System.Text;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Data;

using BrileNex.ITax0910.Data;

using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Reports
{
	internal class RoTds_Txt_Rvsd : ReportOptionsBasic
	{
		#region Data Members

		private iClientInterface mClientInterface	= null;

		private string mTxtR_FileName			= "";
		private string mFvu_FileName			= "";
		private eTdsQrtr mTxtR_Qrtr				= eTdsQrtr.Q1;
		private Mst_Cly_Off mClyAllData			= null;
		private Tds_ChllnRevInfo mRevInfo		= null;

		#endregion

		/// <summary>
		/// Passes client info, module and display flag to the base and keeps the client interface.
		/// </summary>
		public RoTds_Txt_Rvsd(iClientInterface pClientInterface, eModules pModu, Mst_Cly_Off pClientInfo, bool pDisplayReport) : base(pClientInfo, pModu, pDisplayReport)
		{
			#region Code

			mClientInterface = pClientInterface;

			#endregion
		}

		#region iReportOptions Members

		/// <summary>
		/// Generate the logical file name.
		/// </summary>
		/// <param name="pCustCd">Customer code.</param>
		/// <param name="lModules">eModules array.</param>
		public override string GenerateLogicalFileName(string pCustCd, eModules[] lModules)
		{
			#region Variable

			StringBuilder lFileName = new StringBuilder();

			#endregion

			#region Local Logical File Name
			// A null text file name adds nothing; names over five characters are cut to their
			// first five.
			if (mTxtR_FileName != null)
			{
				lFileName.Append(mTxtR_FileName.Length > 5 ? mTxtR_FileName.Substring(0, 5) : mTxtR_FileName);
			}
			// Appending the enum writes its name, so "ABCDEFG", Q2 and a ReportFile of "x.rpt"
			// give "ABCDEQ2R.rpt".
			lFileName.Append(mTxtR_Qrtr);
			lFileName.Append("R");
			// ReportFile must contain a dot, since LastIndexOf returns -1 otherwise and Substring
			// throws.
			lFileName.Append(ReportFile.Substring(ReportFile.LastIndexOf('.')));
			return lFileName.ToString();
			#endregion
		}

		#endregion

		#region Properties

		[tattva2.forms.TextBoxAttribute()]
		public string TxtR_FileName
		{
			get { return mTxtR_FileName; }
			set { mTxtR_FileName = value; }
		}
        public string Fvu_FileName
        {
            get { return mFvu_FileName; }
            set { mFvu_FileName = value; }
        }


        /// <summary>
        /// Browsable(true) lets property grids show the quarter.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
		public eTdsQrtr TxtR_Qrtr
		{
            get { return mTxtR_Qrtr; }
            set { mTxtR_Qrtr = value; }
		}
		public Mst_Cly_Off ClyAllData
		{
			get { return mClyAllData; }
			set { mClyAllData = value; }
		}
        public Tds_ChllnRevInfo RevInfo
        {
            get { return mRevInfo; }
            set { mRevInfo = value; }
        }
		        
		#endregion
	}
}
