/*
 * Builds the tax-paid annex from TDS, TCS and advance-tax tables. Each table lists its entries
 * and, when there is more than one, adds a total row; each section's totals are then saved as
 * final values under fixed keys. DefineLogic creates three element collections before
 * constructContent runs the sections in a fixed order. Between sections, constructContent records
 * Report.Elements indices so that each collection holds the elements that section appended.
 * Self-assessment payments add no table and only save their total, and a section with no entries
 * adds nothing and saves nothing.
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using abstraction.reporting;

namespace BrileNex.ITax0910.Reports
{
    class RoTds : ReportOptionsBasic
    {
        /// <summary>
        /// Set once by the constructor and exposed through Info. TxTds, TxTcs, TxAdv and TxSa are
        /// read from it with .Length, so each must be non-null.
        /// </summary>
        AstPdInfo mInfo = null;

        public RoTds(Mst_Cly_Off pClientInfo, AstPdInfo pInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.ItemTdsTcsAdvTx, pDisplayReport)
        {
            mInfo = pInfo;
        }

        public AstPdInfo Info { get { return mInfo; } }
    }
    class RepTds : iTaxRLogic
    {
        #region Define Data Member.
        RoTds mRepOptions = null;
        /// <summary>
        /// Each collection holds the elements one section appended to Report and is filled by
        /// constructContent; all three are recreated on every DefineLogic call.
        /// </summary>
        internal IElementCollection iecTdsItems;
        internal IElementCollection iecTcsItems;
        internal IElementCollection iecAdvTxItems;
        
        iRow rr;
        string[] rValues;

        #endregion

        internal RepTds(RoTds pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;
        }
        public override void DefineLogic()
        {
            iecTcsItems = new IElementCollection(Report);
            iecTdsItems = new IElementCollection(Report);
            iecAdvTxItems = new IElementCollection(Report);

            constructPageHeader();
            constructContent();
        }
        private void constructPageHeader()
        {
            ConstructAnxHeader(mRepOptions.ClyOffInfo);
        }

        internal void constructContent()
        {
            ModuleTds();
            // AddRange takes everything already in Report.Elements, not only the TDS table, and
            // its count becomes the start index for the TCS slice.
            iecTdsItems.AddRange(Report.Elements); 
            
            int lTdsItemsCount = iecTdsItems.Count;

            ModuleTcs();
            // Copies only the elements ModuleTcs appended; with no TCS entries the loop runs zero
            // times and iecTcsItems stays empty.
            for (int i = lTdsItemsCount; i < Report.Elements.Count; i++)
            {
                iecTcsItems.Add(Report.Elements[i]);
            }
            
            int lTdsTcsItemsCount = Report.Elements.Count;

            ModuleAdvTax();
            for (int i = lTdsTcsItemsCount; i < Report.Elements.Count; i++)
            {
                iecAdvTxItems.Add(Report.Elements[i]);
            }

            // ModuleSaTax appends no elements, so no collection is kept for it.
            ModuleSaTax();
        }

        internal void ModuleTds()
        {
            iTable lTable = null;
            int[] lCellWidths = { 0, 12, 14 };
            RHAlignment[] lRHAlignment = { RHAlignment.Left, RHAlignment.Right, RHAlignment.Right };
            double lDeductedAmt;
            double lAmountOfIncome = 0;
            double lAlw = 0;

            int lTotTds = mRepOptions.Info.TxTds.Length;
            if (lTotTds > 0)
            {
                // With several entries, each amount goes in column 1 and the total in column 2; a
                // single entry goes directly into column 2 and no total row is added.
                int lDtlsPrt = (lTotTds > 1 ? 1 : 2);

                lTable = ConstructDefinedTable(report, lCellWidths, lRHAlignment);
                rValues = new string[] { "Tax Deducted At Source", "", "" };
                rr = AddRowToTable(rValues, lTable);
                rr[0].TextStyle = RTextStyle.Bold;
                rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.LineOml, '-');

                foreach (Anx_Tax_Pd_Ast lAnx_Tax_Pd_Ast in mRepOptions.Info.TxTds)
                {
                    // Uses the allowed credit when it is positive, otherwise the full deducted
                    // amount: allowed 800 of 1200 gives 800, allowed 0 gives 1200. lAlw sums only
                    // the allowed credit, so it can be lower than the shown total.
                    lDeductedAmt = (lAnx_Tax_Pd_Ast.Amt_Allwd_Cr > 0 ? lAnx_Tax_Pd_Ast.Amt_Allwd_Cr : lAnx_Tax_Pd_Ast.Tot_TdsTcs);
                    lAmountOfIncome += lDeductedAmt;
                    lAlw += lAnx_Tax_Pd_Ast.Amt_Allwd_Cr;


                    rValues = new string[] { lAnx_Tax_Pd_Ast.Drawn_On, "", "" };
                    // The second Num2Pic argument is 2 for a single entry and 1 otherwise.
                    rValues[lDtlsPrt] = FormatHelper.Num2Pic(lDeductedAmt, lTotTds == 1 ? 2 : 1);
                    rr = AddRowToTable(rValues, lTable);
                }

                if (lTotTds > 1)
                {
                    rValues = new string[] { "", "", FormatHelper.Num2Pic(lAmountOfIncome, 2) };
                    rr = AddRowToTable(rValues, lTable);
                    // The total marker goes on cell 1, the column holding the itemized amounts,
                    // while the total text itself sits in cell 2.
                    rr[1].TotalCell = RTotals.Total;
                }
                SaveAsFinalValue("FnlOrg_Tds", lAmountOfIncome);
                SaveAsFinalValue("Tds_CrAllowd", lAlw);
                // The same TDS total is saved under two keys.
                SaveAsFinalValue("Encl_7oth03_Tds", lAmountOfIncome);
            }

        }

        internal void ModuleTcs()
        {
            iTable lTable = null;
            int[] lCellWidths = { 0, 12, 14 };
            RHAlignment[] lRHAlignment = { RHAlignment.Left, RHAlignment.Right, RHAlignment.Right };
            double lDeductedAmt;
            double lAmountOfIncome = 0;
            double lAlw = 0;

            int lTotTcs = mRepOptions.Info.TxTcs.Length;
            if (lTotTcs > 0)
            {
                int lDtlsPrt = (lTotTcs > 1 ? 1 : 2);

                lTable = ConstructDefinedTable(report, lCellWidths, lRHAlignment);
                rValues = new string[] { "Tax Collected At Source", "", "" };
                rr = AddRowToTable(rValues, lTable);
                rr[0].TextStyle = RTextStyle.Bold;
                rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.LineOml, '-');

                foreach (Anx_Tax_Pd_Ast lAnx_Tax_Pd_Ast in mRepOptions.Info.TxTcs)
                {
                    // Same rule as TDS: a positive allowed credit wins, otherwise the full amount
                    // is used; rows are labelled by deductor name instead of Drawn_On.
                    lDeductedAmt = (lAnx_Tax_Pd_Ast.Amt_Allwd_Cr > 0 ? lAnx_Tax_Pd_Ast.Amt_Allwd_Cr : lAnx_Tax_Pd_Ast.Tot_TdsTcs);
                    lAmountOfIncome += lDeductedAmt;
                    lAlw += lAnx_Tax_Pd_Ast.Amt_Allwd_Cr;
                    
                    rValues = new string[] { lAnx_Tax_Pd_Ast.Dedctr_Name, "", "" };
                    rValues[lDtlsPrt] = FormatHelper.Num2Pic(lDeductedAmt, lTotTcs == 1 ? 2 : 1);
                    rr = AddRowToTable(rValues, lTable);
                }
                if (lTotTcs > 1)
                {
                    rValues = new string[] { "", "", FormatHelper.Num2Pic(lAmountOfIncome, 2) };
                    rr = AddRowToTable(rValues, lTable);
                    rr[1].TotalCell = RTotals.Total;
                }
                SaveAsFinalValue("FnlOrg_Tcs", lAmountOfIncome);
                SaveAsFinalValue("Tcs_CrAllowd", lAlw);
            }

        }

        private string GetBsrCodeLine(Anx_Tax_Pd_Ast drv)
        {
            // Builds "BSR Code : X", "Chlln.Srl : Y", or both joined with ", ". It returns an
            // empty string when neither field has content, which the caller uses to skip the row.
            string retVal = String.Empty;
            if (drv.Bnk_BSR_Cd.HasContent())
            {

                retVal = "BSR Code : " + drv.Bnk_BSR_Cd;
            }
            if (drv.Chln_SrlNo.HasContent())
            {
                retVal += (retVal.HasContent() ? ", " : "") + "Chlln.Srl : " + drv.Chln_SrlNo;
            }


            return retVal;
        }

        internal void ModuleAdvTax()
        {
            iTable lTable = null;
            // These locals shadow the rValues and rr fields, so this method leaves the fields
            // untouched.
            string[] rValues;
            iRow rrw;
            int[] lCellWidths = { 0, 12, 14 };
            RHAlignment[] lRHAlignment = { RHAlignment.Left, RHAlignment.Right, RHAlignment.Right };
            double lDeductedAmt;
            double lAmountOfIncome = 0;
            double ltot15_6 = 0;
            double ltot15_9 = 0;
            double ltot15_12 = 0;
            double ltot15_3 = 0;
            double ltot31_3 = 0;
            DateTime lChlnDt;
            string lBsrCodeLine = "";

            int lTotAdv = mRepOptions.Info.TxAdv.Length;
            if (lTotAdv > 0)
            {
                int lDtlsPrt = (lTotAdv > 1 ? 1 : 2);

                lTable = ConstructDefinedTable(report, lCellWidths, lRHAlignment);
                rValues = new string[] { "Advance Tax Paid", "", "" };
                rrw = AddRowToTable(rValues, lTable);
                rrw[0].TextStyle = RTextStyle.Bold;
                rrw[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.LineOml, '-');

                foreach (Anx_Tax_Pd_Ast lAnx_Tax_Pd_Ast in mRepOptions.Info.TxAdv)
                {
                    // Advance tax uses Tot_Amt, with no allowed-credit fallback.
                    lDeductedAmt = lAnx_Tax_Pd_Ast.Tot_Amt;
                    lAmountOfIncome += lDeductedAmt;

                    rValues = new string[] { lAnx_Tax_Pd_Ast.Chln_Dt_Str + ' ' + lAnx_Tax_Pd_Ast.Pymnt_Rcvd_Bnk, "", "" };
                    rValues[lDtlsPrt] = FormatHelper.Num2Pic(lDeductedAmt, lTotAdv == 1 ? 2 : 1);
                    rrw = AddRowToTable(rValues, lTable);
                    // third line - BSR Code, Chlln.No
                    lBsrCodeLine = this.GetBsrCodeLine(lAnx_Tax_Pd_Ast);
                    // The extra BSR/challan row is added only when that line is non-empty, and it
                    // is indented under its payment row.
                    if (lBsrCodeLine.HasContent())
                    {
                        rValues = new string[] { lBsrCodeLine, "", "" };
                        rrw = AddRowToTable(rValues, lTable);
                        rrw[0].Para.SetIndent(RIndent.Lft, 3);
                    }

                    lChlnDt = lAnx_Tax_Pd_Ast.Chln_Dt;

                    // The else-if chain puts each payment in the first band whose cut-off it does
                    // not pass, so a payment counts in at most one band. The first three cut-offs
                    // use ConstantsYears.PYr; the last two use a fixed year.
                    if (lChlnDt <= new DateTime(ConstantsYears.PYr, 6, 15))
                    {
                        ltot15_6 += lDeductedAmt;
                    }
                    else if (lChlnDt <= new DateTime(ConstantsYears.PYr, 9, 15))
                    {
                        ltot15_9 += lDeductedAmt;
                    }
                    else if (lChlnDt <= new DateTime(ConstantsYears.PYr, 12, 15))
                    {
                        ltot15_12 += lDeductedAmt;
                    }
                    else if (lChlnDt <= new DateTime(2009, 3, 15))
                    {
                        ltot15_3 += lDeductedAmt;
                    }
                    else if (lChlnDt <= new DateTime(2009, 3, 31))
                    {
                        ltot31_3 += lDeductedAmt;
                    }
                    else
                    {
                        // A challan date past the last cut-off shows a modal message box and joins
                        // no band. Its amount still stays in lAmountOfIncome, so the band totals
                        // can sum to less than FnlOrg_AdvTx.
                        System.Windows.Forms.MessageBox.Show("Quarter Totals Not Added. \nWrong Advance Tax Date : " + lChlnDt);
                    }

                }
                if (lTotAdv > 1)
                {
                    rValues = new string[] { "", "", FormatHelper.Num2Pic(lAmountOfIncome, 2) };
                    rrw = AddRowToTable(rValues, lTable);
                    rrw[1].TotalCell = RTotals.Total;
                }
                // These values are saved only when there is at least one advance-tax payment;
                // otherwise none of these keys are written here.
                SaveAsFinalValue("FnlOrg_AdvTx", lAmountOfIncome);
                SaveAsFinalValue("AdvTaxB15_6", ltot15_6);
                SaveAsFinalValue("AdvTaxB15_9", ltot15_9);
                SaveAsFinalValue("AdvTaxB15_12", ltot15_12);
                SaveAsFinalValue("AdvTaxB15_3", ltot15_3);
                SaveAsFinalValue("AdvTaxB31_3", ltot31_3);
                SaveAsFinalValue("Encl_7oth04_AdvTxChln", lAmountOfIncome);
            }

        }

        internal void ModuleSaTax()
        {
            double lSaTax;
            double l_Total = 0;

            // Sums Tot_Amt of every self-assessment payment: payments of 100 and 250 save 350
            // under both keys.
            if (mRepOptions.Info.TxSa.Length > 0)
            {
                foreach (Anx_Tax_Pd_Ast lAnx_Tax_Pd_Ast in mRepOptions.Info.TxSa)
                {
                    lSaTax = lAnx_Tax_Pd_Ast.Tot_Amt;
                    l_Total += lSaTax;
                }

                SaveAsFinalValue("SaTax_Tot", l_Total);
                SaveAsFinalValue("Encl_7oth05_SaTxChln", l_Total);
            }

        }


    }
}
