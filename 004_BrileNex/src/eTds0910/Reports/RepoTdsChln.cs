/*
 * Prints a single TDS challan by copying the template resource for form 281 into a file named
 * after ReportFile and filling its placeholders. constructContent gathers every value into
 * dicReplacements: client fields and correspondence address, years, the six challan amounts and
 * their total, the total split into crore-to-unit parts and in words, tick keys, cheque details
 * and the section code. Replacement then passes all keys and values to the report in one call, so
 * every entry must be in the dictionary before it runs. A failure while writing the template is
 * only logged, and the replacements are still built.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.IO;
using abstraction.reporting;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;

namespace BrileNex.eTds0910.Reports
{
    class RepoTdsChln : iTaxRLogic
    {
        private static ILog sLogger = LogManager.GetLogger(typeof(RepoTdsChln).FullName);
        private RoTdsChllnPrynt mRepOptions = null;
        /// <summary>
        /// Maps each placeholder name to its text; a later assignment to the same key overwrites
        /// the earlier value.
        /// </summary>
        private Dictionary<String, String> dicReplacements = new Dictionary<String, String>();

        internal RepoTdsChln(RoTdsChllnPrynt pOptions) 
            : base(pOptions)
        {
            mRepOptions = pOptions;
        }

        public override void DefineLogic() 
        {
            constructContent();
        }
        private void constructContent()
        {
            // Client object fields are added first, then personal fields, so a personal field with
            // the same key name overrides the client one.
            uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData);
            uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData.ClyPersonal);
            
            // Update the 'Correspondene' address.
            uITR.GetCorrAddrs(dicReplacements, mRepOptions.ClientAllData, dicReplacements);
            dicReplacements["DEFOLT_ASS_YR"] = ConstantsYears.YearAss;
            dicReplacements["DEFOLT_FIN_YR"] = ConstantsYears.YearFin;

            dicReplacements["Mst_Cly_Off.Cust_Nm"] = mRepOptions.ClientAllData.FullName;

            double prvChln_Tax = 0, prvChln_Int = 0, prvChln_SurC = 0, prvChln_Othr = 0, prvChln_Pnlty = 0, prvChln_Edu = 0, prvChln_Total = 0;

            String strFormName = "281";
            String sYrAssNext = ConstantsYears.YearAssNext;
            String sNxtNextFinYr = ConstantsYears.YearFin;
            String sBlankLine = " * * *";

            string strChlnScp = "";
            string strTAX = "";

            string sFilePath = mRepOptions.ReportFile + "_1";
            FileStream fs = null;

            // The file is registered with the report before the template is written to it, so it
            // stays registered even if the write below fails.
            iFile f1 = report.AddFile(new FileInfo(sFilePath));
            try
            {
                fs = new FileStream(sFilePath, FileMode.Create);
                // If the resource is missing or is not a byte array, the cast or the Write throws,
                // and the catch only logs the error.
                var buff = (byte[])ReportTemplates.ResourceManager.GetObject("Chln_" + strFormName);
                fs.Write(buff, 0, buff.Length);
            }
            catch (Exception _e)
            {
                sLogger.Error("Error while getting Challan Template : Chln_" + strFormName + "\n Error : " + _e);
            }
            finally
            {
                // Errors while closing are ignored so they cannot mask the rest of the report.
                if (fs != null) try { fs.Close(); }
                    catch { /* Do Nohting */ }
            }

            prvChln_Tax = mRepOptions.Challan.Amt_Tax;
            prvChln_SurC = mRepOptions.Challan.Amt_Surchrg;
            prvChln_Edu = mRepOptions.Challan.Amt_ECss;
            prvChln_Int = mRepOptions.Challan.Amt_Int;
            prvChln_Pnlty = mRepOptions.Challan.Amt_Penalty;
            prvChln_Othr = mRepOptions.Challan.Amt_Others;

            // The total is the sum of the six amounts; for example, tax 1000 plus education cess
            // 30 with the rest at 0 gives 1030.
            prvChln_Total = prvChln_Tax + prvChln_Edu + prvChln_SurC + prvChln_Int + prvChln_Pnlty + prvChln_Othr;

            string sChln_Total = NumberInWordsChlln.Figures2WordsIndian(prvChln_Total).ToString();

            // The same total is converted again to reach its WholeNum breakdown, which feeds the
            // crore-to-unit fields below.
            var numberInWords = NumberInWordsChlln.Figures2WordsIndian(prvChln_Total);
            var numberInWordsNum = numberInWords.WholeNum;

            // Style 1 is used when the total is positive and 0 otherwise, and that one style is
            // applied to all seven amounts alike.
            eZeroStyle zStyle = (eZeroStyle)((prvChln_Total > 0) ? 1 : 0);
            dicReplacements["CHLN_Tax"] = FormatHelper.Num2Pic(prvChln_Tax, (int)2, zStyle);
            dicReplacements["CHLN_SurC"] = FormatHelper.Num2Pic(prvChln_SurC, (int)2, zStyle);
            dicReplacements["CHLN_EduCss"] = FormatHelper.Num2Pic(prvChln_Edu, (int)2, zStyle);
            dicReplacements["CHLN_Int"] = FormatHelper.Num2Pic(prvChln_Int, (int)2, zStyle);
            dicReplacements["CHLN_Pnlty"] = FormatHelper.Num2Pic(prvChln_Pnlty, (int)2, zStyle);
            dicReplacements["CHLN_Othr"] = FormatHelper.Num2Pic(prvChln_Othr, (int)2, zStyle);
            dicReplacements["CHLN_Total"] = FormatHelper.Num2Pic(prvChln_Total, (int)2, zStyle);          

            dicReplacements["Tck_Py" + strChlnScp] = "\uF0FC";
            // Exactly one of Tck_S1 and Tck_S2 is set: "1" when the client's Status is true for
            // "LTO", and "2" otherwise.
            dicReplacements["Tck_S" + (Status.IsStatusTrue(mRepOptions.ClientAllData.Status, "LTO") ? "1" : "2")] = "\uF0FC";
            dicReplacements["Tck_Tax" + strTAX] = "\uF0FC";

            string crores,lacs,hund,thous,tens,units;           



            // When the total is positive, a part with no content is filled with " * * *" instead
            // of being left blank. With a zero total, each part is taken as returned.
            crores =  (!FormatHelper.hasContent(numberInWordsNum.Crores)  && prvChln_Total > 0) ? sBlankLine:numberInWordsNum.Crores;
            dicReplacements["CHLN_Crore"] = crores;
            lacs = (!FormatHelper.hasContent(numberInWordsNum.Lacs) && prvChln_Total > 0) ? sBlankLine : numberInWordsNum.Lacs;
            dicReplacements["CHLN_Lacs"] = lacs;              
            thous = (!FormatHelper.hasContent(numberInWordsNum.Thousands ) && prvChln_Total > 0) ? sBlankLine : numberInWordsNum.Thousands;
            dicReplacements["CHLN_Thous"] = thous;
            hund = (!FormatHelper.hasContent(numberInWordsNum.Hundreds) && prvChln_Total > 0) ? sBlankLine : numberInWordsNum.Hundreds;
            dicReplacements["CHLN_Hund"] = hund;
            tens = (!FormatHelper.hasContent(numberInWordsNum.Tens) && prvChln_Total > 0) ? sBlankLine : numberInWordsNum.Tens;
            dicReplacements["CHLN_Tens"] = tens;
            units = (!FormatHelper.hasContent(numberInWordsNum.Units) && prvChln_Total > 0) ? sBlankLine : numberInWordsNum.Units;
            dicReplacements["CHLN_Units"] = units;

            // The amount in words gets " Only" appended, and is left empty when the total is not
            // positive.
            dicReplacements["CHLN_Words"] = (prvChln_Total > 0) ? sChln_Total + " Only" : "";

            dicReplacements["CHLN_ChqNo"] = mRepOptions.Challan.ChqDD_No;
            uITR.ParseReplValueByType(dicReplacements, "CHLN_ChqDt", mRepOptions.Challan.ChqDD_Dt);
            dicReplacements["CHLN_DrawnOn"] = mRepOptions.Challan.Drawn_On;
            uITR.ParseReplValueByType(dicReplacements, "CHLN_ChlnDt", mRepOptions.Challan.Chln_Dt);


            dicReplacements["CHLN_FileNo"] = "File # " + mRepOptions.ClientAllData.Cust_Cd;
            dicReplacements["CHLN_ASS_YR"] = sYrAssNext;
            dicReplacements["DEFOLT_FIN_YR"] = sNxtNextFinYr;

            // The challan's section code is looked up in the section master, and its Tds_Sectn
            // text fills CHLN_TdsCd.
            BrileNex.eTds0910.Data.Tds_MstSectn objSectn = new BrileNex.eTds0910.Data.Tds_MstSectn().GetBySectnCd(mRepOptions.Challan.Tds_SectnCd);            
            dicReplacements["CHLN_TdsCd"] = objSectn.Tds_Sectn;
                       
            Replacement();
        }
        private void Replacement()
        {
            // A Dictionary enumerates Keys and Values in the same order, so the two arrays stay
            // paired index by index.
            List<String> ks = new List<string>(dicReplacements.Keys);
            List<String> vs = new List<string>(dicReplacements.Values);
            report.AddReplacements(ks.ToArray(), vs.ToArray());
        }
    }
}
