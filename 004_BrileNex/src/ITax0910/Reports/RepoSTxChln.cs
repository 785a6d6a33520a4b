/*
 * Prepares a service-tax payment challan. It writes the embedded Chln_GAR7 template to
 * ReportFile_1, attaches it, and fills dicReplacements from client data, the first service-tax
 * master entry and the challan amounts. The amounts are summed into a total shown in figures and
 * Indian-style words. Account-code lines appear only for positive cess, interest or penalty.
 * Replacement then passes the collected keys and values to the report.
 */
using System.Collections.Generic;
using abstraction.reporting;
using BrileNex.Apps0910.Reports;
using System.IO;
using System.Windows.Forms;
using tattva2.forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Library;
namespace BrileNex.ITax0910.Reports
{
    class RepoSTxChln : iTaxRLogic
    {
        private RoSTxChallan mRepOptions  = null;
        private Dictionary<string, string> dicReplacements = new Dictionary<string, string>();

        internal RepoSTxChln(RoSTxChallan pOptions)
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
            FileStream lFS = null;
            // Fixed suffix _1, since this report writes one template file. It is registered with
            // the report before its bytes are written.
            string lName = mRepOptions.ReportFile + "_" + "1";
            iFile aFile = report.AddFile(new FileInfo(lName));
            try
            {
                lFS = new FileStream(lName, FileMode.Create);
                byte[] byteFile1 = (byte[])ReportTemplates.ResourceManager.GetObject("Chln_GAR7");
                lFS.Write(byteFile1, 0, byteFile1.Length);
            }
            finally
            {
                if (lFS != null)
                {
                    try
                    {
                        lFS.Close();
                    }
                    catch
                    {
                    }
                }
            }
             SrvcTaxContent();
             Replacement();
        }

        private void SrvcTaxContent()
        {
            uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData);
            
            SrvcTax_Mst anClyMisc;
            // Without any master entry, no master keys are added.
            if (mRepOptions.MstSrvcTaxInfo.STxMstMn.Length > 0)
            {
                anClyMisc= mRepOptions.MstSrvcTaxInfo.STxMstMn[0];
                uITR.CreateReplFromObject(dicReplacements, anClyMisc);
            }

            double tAmnt, tTax, tInt, tPen, tEduCess,tEduCess2;
            Parameter aPrs;
            string chekWord;
            SrvcTax_Chlln aChlln = mRepOptions.Challan;
            tTax = aChlln.Rs_Tax;
            tInt = aChlln.Rs_Int;
            tPen = aChlln.Rs_Pnlty;
            tEduCess = aChlln.Rs_EduCss;
            tEduCess2 = aChlln.Rs_EduCss2;
            // The total is the sum of the five parts: tax 1000, interest 50, penalty 0, cess 20
            // and second cess 10 give 1080.
            tAmnt = tTax + tInt + tPen + tEduCess + tEduCess2;

            // Words are built even for zero, but CHLN_Words is left blank unless the total is
            // positive.
            chekWord = NumberInWordsChlln.Figures2WordsIndian(tAmnt).ToString();
            {
                // A missing account parameter yields an empty Parameter, so reading P_Items and
                // P_Sections does not dereference null.
                aPrs = MasterParams.Instance.GetByPFixCd(aChlln.Acc_Srl) ?? new Parameter();
                dicReplacements["ACC_Head"] = aPrs.P_Items;
                dicReplacements["ACC_Cd_Tax"] = aPrs.P_Sections;

                dicReplacements["CHLN_FromDt"] = aChlln.From_Dt_Str;
                dicReplacements["CHLN_ToDt"] = aChlln.To_Dt_Str;
                dicReplacements["CHLN_Tax"] = FormatHelper.Num2Pic(tTax, 2);

                dicReplacements["CHLN_Total"] = FormatHelper.Num2Pic(tAmnt, 2);

                // Each optional line and its code string are added only when its amount is
                // positive, so a zero or negative cess leaves both keys unset.
                if (tEduCess > 0)
                {
                    dicReplacements["ACC_Cd_ECss"] = "00440298";
                    dicReplacements["CHLN_EduCss"] = FormatHelper.Num2Pic(tEduCess, 2);
                }
                if (tEduCess2 > 0)
                {
                    dicReplacements["ACC_Cd_ECss2"] = "00440426";
                    dicReplacements["CHLN_EduCss2"] = FormatHelper.Num2Pic(tEduCess2, 2);
                }
                // Interest and penalty share one line, which shows their sum.
                if (tInt + tPen > 0)
                {
                    dicReplacements["ACC_Cd_IntPnly"] = "00440299";
                    dicReplacements["CHLN_IntPnlty"] = FormatHelper.Num2Pic(tInt + tPen, 2);
                }

                dicReplacements["CHLN_Words"] = tAmnt > 0 ? chekWord : "";
               
                string paidOtherBy = "Cash.";
                // Pay_Mode 1 prints "Cash.". Other modes use PayMode.sDesc at index Pay_Mode-1
                // plus the cheque number, date and drawn-on text, so mode 0 or a value beyond the
                // table throws.
                if (aChlln.Pay_Mode != 1)
                {
                    paidOtherBy=PayMode.sDesc[aChlln.Pay_Mode-1] + " No." + aChlln.Chq_No + "  Dated  " + aChlln.Chq_Dt_Str + "  Drawn on  " +aChlln.Drawn_On + ".";
                }
                dicReplacements["PAID_BY"] = paidOtherBy;
                dicReplacements["CHLN_FileNo"]="File # " + mRepOptions.ClientAllData.Cust_Cd;
                Replacement();
            }
        }

        private void Replacement()
        {
            List<string> lKeys = new List<string>(dicReplacements.Keys);
            List<string> lValues = new List<string>(dicReplacements.Values);
            report.AddReplacements(lKeys.ToArray(), lValues.ToArray());
        }
    }
}
