/*
 * Produces a tax-payment challan in two steps: it copies a numbered template from the embedded
 * resources to a file beside the report, then hands the report a set of placeholder keys and
 * values to fill in. The challan code picks the template number, the payment-type and tax tick
 * keys, and the assessment and financial years. The amounts are added up, spelled out in words and
 * split into place-value boxes. RoChallan carries the challan record and the client data.
 * ClientAllData has to be set before DefineLogic runs, because constructContent reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using log4net;

using abstraction.reporting;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports
{
	internal class RepoChln:iTaxRLogic
	{
		#region Variables

		private RoChallan mRepOptions = null;

        /// <summary>
        /// Later writes to a key replace earlier ones; DEFOLT_FIN_YR, for example, is set twice and
        /// keeps the second value.
        /// </summary>
        private Dictionary<string, string> dicReplacements = new Dictionary<string, string>();

		private static ILog sLogger = LogManager.GetLogger(typeof(RepoChln).FullName);

		#endregion


		#region Constructors

		// Read the Options
		internal RepoChln(RoChallan pOptions)
			: base(pOptions)
		{
			// Options specified by the user
			mRepOptions = pOptions;

		}

		#endregion


		#region iTaxRLogic Methods

		public override void DefineLogic()
		{
			constructContent();
		}

		#endregion


		#region Methods

		private void constructContent()
		{
			// The client objects fill the dictionary first, so the explicit assignments below win
			// for any key they share.
			uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData);

			uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData.ClyPersonal);
            
			uITR.GetCorrAddrs(dicReplacements, mRepOptions.ClientAllData, dicReplacements);
            
			dicReplacements["DEFOLT_ASS_YR"] = ConstantsYears.YearAss;
			dicReplacements["DEFOLT_FIN_YR"] = ConstantsYears.YearFin;

			dicReplacements["Mst_Cly_Off.Cust_Nm"] = mRepOptions.ClientAllData.FullName;

			double dTax = 0, dEduCss = 0, dSurC = 0, dInt = 0, dPnlty = 0, dOthrs = 0, dChlnTot = 0;

			// SUBMISSION Year is the Default
			String sAssYr = ConstantsYears.YearAss;
			String sFinYr = ConstantsYears.YearFin;

			// Put into a place-value box that has no digit when the total is positive.
			string strBlanks = " * * *";

			// Get the Correct Challan Template from the RESOURCES Files
			//
			// Omitted are 280x & 285 even though they contain more than 1 page - not currently used (as accountants update them)

			String sFileNo = "280";
            string sPayYr = String.Empty;
			string sTckTax = "";

			// Example: "009Chln_WltxTxNxt" selects template 282 and moves both the assessment year
			// and the financial year on to the next year.
			switch (mRepOptions.Challan.P_Fix_Cd)
			{
				case "009Chln_AdvNxt":

					sFileNo = "280";
					// 1 = Ass-Yr; 2 = SelfAssessment Tax; 3 = Tax-on Regular Assessment

					sPayYr = "1";
					sAssYr = ConstantsYears.YearAssNext;
					break;

				case "083_SaTax":

					sFileNo = "280";
					// 1 = Ass-Yr; 2 = SelfAssessment Tax; 3 = Tax-on Regular Assessment

					sPayYr = "2";
					break;

				case "009Chln_TaxOnRA":

					sFileNo = "280";
					// 1 = Ass-Yr; 2 = SelfAssessment Tax; 3 = Tax-on Regular Assessment

					sPayYr = "3";
					break;

				case "009Chln_TdsCur":
				case "009Chln_TdsNxt":
					sFileNo = "281";

					// Only the TDS code for the next year moves the assessment year on.
					if (mRepOptions.Challan.P_Fix_Cd != "009Chln_TdsCur")
					{
						sAssYr = ConstantsYears.YearAssNext;
					}

					break;

				case "009Chln_SttCur":
				case "009Chln_WltxTxCur":
				case "009Chln_WltxTxNxt":

					sFileNo = "282";
					sAssYr = (mRepOptions.Challan.P_Fix_Cd == "009Chln_WltxTxNxt" ? ConstantsYears.YearAssNext : sAssYr);
					sFinYr = (mRepOptions.Challan.P_Fix_Cd == "009Chln_WltxTxNxt" ? ConstantsYears.YearFinNext : sFinYr);

					break;
				case "FbtChln_FbtCur":
				case "FbtChln_FbtNxt":

					sFileNo = "283";

					sPayYr = "1";
					sTckTax = "2";

					sAssYr = (mRepOptions.Challan.P_Fix_Cd == "FbtChln_FbtCur" ? sAssYr : ConstantsYears.YearAssNext);
					sFinYr = (mRepOptions.Challan.P_Fix_Cd == "FbtChln_FbtCur" ? sFinYr : ConstantsYears.YearFinNext);

					break;

				case "FbtChln_FbtSa":
					sFileNo = "283";
					sPayYr = "2";
					sTckTax = "2";
					break;

				default:
					// No Default Selection
					break;
			}

			// Gather "as-is" the relevant Challan-Template via the Resources File
			FileStream fs = null;
			string strName = this.mRepOptions.ReportFile + "_1";
			// The file is added to the report under this name before the template bytes are
			// written into it.
			iFile oFile = report.AddFile(new FileInfo(strName));

			// A failure to get or write the template is only logged. The replacements are still
			// built and sent to the report.
			try
			{
				fs = new FileStream(strName, FileMode.Create);
				byte[] resource = (byte[])ReportTemplates.ResourceManager.GetObject("Chln_" + sFileNo);
				fs.Write(resource, 0, resource.Length);
			}
			catch (Exception exp)
			{
				sLogger.Error("Error while getting Challan Template : Chln_" + sFileNo + "\n Error : " + exp);
			}
			finally
			{
				if (fs != null)
				{
					// A failure while closing is ignored, so the finally block never throws.
					try { fs.Close(); }
					catch { }
				}
			}

			// CHALLAN VALUES

			dTax = mRepOptions.Challan.Rs_Tax;
			dEduCss = mRepOptions.Challan.Rs_EduCss;
			dSurC = mRepOptions.Challan.Rs_SurC;
			dInt = mRepOptions.Challan.Rs_Int;
			dPnlty = mRepOptions.Challan.Rs_Pnlty;
			dOthrs = mRepOptions.Challan.Rs_Othrs;

			// Total
			dChlnTot = dTax + dEduCss + dSurC + dInt + dPnlty + dOthrs;

			String sCh_No = mRepOptions.Challan.Chq_No;
			String sDr = mRepOptions.Challan.Drawn_On;

			// Amount in Words
			String sAmtInWords = NumberInWordsChlln.Figures2WordsIndian(dChlnTot).ToString();

			// The plain string above is used for CHLN_Words, and this structured form supplies the
			// place-value parts.
			NumberInWordsDecimal nInWords = NumberInWordsChlln.Figures2WordsIndian(dChlnTot);

			// Breakup of Rupees into Various Parts
			NumberInWords nInWWhl = nInWords.WholeNum;
			// Subsitute all these into the Challan Output

			eZeroStyle zStyle = (dChlnTot > 0 ? eZeroStyle.Nil : eZeroStyle.Blank);

			dicReplacements["CHLN_Tax"] = FormatHelper.Num2Pic(dTax, 2, zStyle);
			dicReplacements["CHLN_SurC"] = FormatHelper.Num2Pic(dSurC, 2, zStyle);
            dicReplacements["CHLN_EduCss"] = FormatHelper.Num2Pic(dEduCss, 2, zStyle);
            dicReplacements["CHLN_Int"] = FormatHelper.Num2Pic(dInt, 2, zStyle); 
			dicReplacements["CHLN_Pnlty"] = FormatHelper.Num2Pic(dPnlty, 2, zStyle);
			dicReplacements["CHLN_Othr"] = FormatHelper.Num2Pic(dOthrs, 2, zStyle);

			// Total
			dicReplacements["CHLN_Total"] = FormatHelper.Num2Pic(dChlnTot, 2, zStyle);

			// Tick marks
			dicReplacements["Tck_Py" + sPayYr] = "\uF0FC";

            // On template 280 the status tick comes from the client status flag "LTO". The other
            // templates use the challan's Co_NonCo, where 1 means "Tck_S1".
            if (sFileNo == "280")
            {
                dicReplacements["Tck_S" + (Status.IsStatusTrue(mRepOptions.ClientAllData.Status, "LTO") ? "1" : "2")] = "\uF0FC";
            }
            else
            {
                dicReplacements["Tck_S" + (mRepOptions.Challan.Co_NonCo == 1 ? "1" : "2")] = "\uF0FC";
            }

			// sTckTax is "2" only for templates picked by the FBT codes. For every other code the
			// key is "Tck_Tax".
			dicReplacements["Tck_Tax" + sTckTax] = "\uF0FC";

			// Amount digits by place value
            string sCro = !(FormatHelper.hasContent(nInWWhl.Crores) || !(dChlnTot > 0)) ? strBlanks : nInWWhl.Crores;
			dicReplacements["CHLN_Crore"] = sCro;

            string sLac = !(FormatHelper.hasContent(nInWWhl.Lacs) || !(dChlnTot > 0)) ? strBlanks : nInWWhl.Lacs;
			dicReplacements["CHLN_Lacs"] = sLac;

            string sThous = !(FormatHelper.hasContent(nInWWhl.Thousands) || !(dChlnTot > 0)) ? strBlanks : nInWWhl.Thousands;
            dicReplacements["CHLN_Thous"] = sThous;

            string shund = !(FormatHelper.hasContent(nInWWhl.Hundreds) || !(dChlnTot > 0)) ? strBlanks : nInWWhl.Hundreds;
            dicReplacements["CHLN_Hund"] = shund;

            string sTens = !(FormatHelper.hasContent(nInWWhl.Tens) || !(dChlnTot > 0)) ? strBlanks : nInWWhl.Tens;
            dicReplacements["CHLN_Tens"] = sTens;

            string sUnit = !(FormatHelper.hasContent(nInWWhl.Units) || !(dChlnTot > 0)) ? strBlanks : nInWWhl.Units;
            dicReplacements["CHLN_Units"] = sUnit;
    
			// Write Amt in Words Only if dChlnTot is not Zero!
			dicReplacements["CHLN_Words"] = (dChlnTot > 0 ? sAmtInWords + " Only" : "");

			dicReplacements["CHLN_ChqNo"] = sCh_No;
			uITR.ParseReplValueByType(dicReplacements, "CHLN_ChqDt", mRepOptions.Challan.Chq_Dt);

			dicReplacements["CHLN_DrawnOn"] = sDr;
			uITR.ParseReplValueByType(dicReplacements, "CHLN_ChlnDt", mRepOptions.Challan.Chln_Dt);

			// Mandatory because we support multiple TDS Codes
			dicReplacements["CHLN_TdsCd"] = mRepOptions.Challan.Tds_Code;

			dicReplacements["CHLN_FileNo"] = "File # " + mRepOptions.ClientAllData.Cust_Cd;
			dicReplacements["CHLN_ASS_YR"] = sAssYr;
			// Replaces the default financial year set earlier with the one the challan code chose.
			dicReplacements["DEFOLT_FIN_YR"] = sFinYr;

			// Apply these Replacements
			this.Replacement();
		}

		/// <summary>
		/// A Dictionary lists Keys and Values in the same order, so the two arrays still pair up by
		/// index.
		/// </summary>
		private void Replacement()
		{
			List<string> lKeys = new List<string>(dicReplacements.Keys);
			List<string> lValues = new List<string>(dicReplacements.Values);
			this.report.AddReplacements(lKeys.ToArray(), lValues.ToArray());
		}
		#endregion

	}

	/// <summary>
	/// Challan Class since it has to have Anx_Tax_Pd_Ast class & also Client Information (via Mst_Cly_Off)
	/// </summary>
	internal class RoChallan : ReportOptionsBasic
	{
		#region Variables
		private Anx_Tax_Pd_Ast mChallan = null;
		private Mst_Cly_Off mClientAllData = null;

		#endregion

		#region Constructors
		/// <summary>
		/// Only the challan record is stored here; ClientAllData stays null until a caller sets it.
		/// </summary>
		public RoChallan(Mst_Cly_Off pClientInfo, Anx_Tax_Pd_Ast pChallan, bool pDisplayReport)
			: base(pClientInfo, eModules.ChallanList, pDisplayReport)
		{
			mChallan = pChallan;
		}

		#endregion

		#region Properties

		public Anx_Tax_Pd_Ast Challan
		{
			get { return mChallan; }
		}

		public Mst_Cly_Off ClientAllData
		{
			get { return mClientAllData; }
			set { mClientAllData = value; }
		}

		#endregion

	}
}
