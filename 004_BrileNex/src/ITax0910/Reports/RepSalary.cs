/*
 * Builds the salary-income annexure of a report and works out the salary figures that are saved
 * with it. DefineLogic runs only when the options carry data, and then emits the header, the
 * title, the content and the notes, in that order. constructContent walks each employer record and
 * prints a block for it: the salary, each allowance with its exemption working, the perquisites,
 * the section 10 exemptions and the deductions. It then prints the gross total, the profession
 * tax, the net total and the TDS. Each helper builds its own table and reuses the shared rValues
 * and rr fields as scratch space for the row being written. Most helpers return a {taxable,
 * exempt} pair, and the caller adds those pairs into the running totals and into fields that
 * accumulate across employers; the results are stored in mDic2Save and saved with
 * SaveAsFinalValue.
 */
using System;
using System.Collections.Generic;

using abstraction.reporting;

using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;

using System.Windows.Forms;



namespace BrileNex.ITax0910.Reports
{
    /// <summary>
    /// Report logic for salary income, driven by a RoSalary option set; the limits and rates used
    /// by every exemption method come from the slab table loaded in the constructor.
    /// </summary>
    internal class RepSalary : iTaxRLogic
    {
        /// <summary>The No / Yes codes of the salary sub-parameters (iYesNo.iNoYes).</summary>
        private enum Condition { IsNo = 1, IsYes = 2 }

        /// <summary>
        /// The last row added. Each helper overwrites it, so it refers to a given row only until
        /// the next AddRowToTable or NewRow call.
        /// </summary>
        iRow rr;
        /// <summary>
        /// Cell texts for the next row. The working tables have six entries, one per iKSz column,
        /// with index 5 as the rightmost amount column; the final totals table has three entries.
        /// </summary>
        string[] rValues;
        /// <summary>
        /// The same options passed to the base constructor, kept with their RoSalary type so that
        /// Info and ClyOffInfo can be read.
        /// </summary>
        RoSalary mRepOptions = null;
        /// <summary>
        /// Page width passed to every table built in this class.
        /// </summary>
        int iPgWdth = 76;
        /// <summary>
        /// Width of each of the six working columns, paired index by index with the lrc alignments.
        /// </summary>
        int[] iKSz = new int[] { 2, 0, 10, 11, 11, 14 };
        /// <summary>
        /// Alignment of each working column; it needs one entry per iKSz width.
        /// </summary>
        RHAlignment[] lrc = new RHAlignment[] {
			RHAlignment.Left, RHAlignment.Left, RHAlignment.Center, RHAlignment.Center, RHAlignment.Center, RHAlignment.Center};
        /// <summary>
        /// Figures to persist, keyed by save name, filled at the end of constructContent and then
        /// passed one by one to SaveAsFinalValue.
        /// </summary>
        public Dictionary<string, double> mDic2Save = new Dictionary<string, double>();
        /// <summary>
        /// Salary less profession tax, further reduced by the Allwnc10 exemptions, summed over all
        /// employers. It is not reset, so it holds the total of every constructContent run on this
        /// instance.
        /// </summary>
        double mSalWoAllce = 0.00;
        /// <summary>
        /// Exempt allowance amounts: the exempt half of each allowance helper's result, plus the
        /// Allwnc10 exemptions, plus the conveyance exemption returned by DedExemtn.
        /// </summary>
        double mAllce10 = 0.00;
        /// <summary>
        /// Taxable allowance amounts: the taxable half of each allowance helper's result, less the
        /// conveyance exemption, which is first counted here in full through SingleItem.
        /// </summary>
        double mAllcNotXmpt = 0.00;

        /// <summary>
        /// Loads slab table "01" into the inherited mDicParamSlabs. The HRA, gratuity, leave, car
        /// and other methods read their limits from it by key, so it must be filled before
        /// DefineLogic runs.
        /// </summary>
        internal RepSalary(RoSalary pOptions)
            : base(pOptions) {
            mRepOptions = pOptions;
            mDicParamSlabs = ParamSlabMaster.Instance.GetSlabTable("01");
        }



        /// <summary>
        /// Emits nothing at all when the option data reports no data. The order of the four calls
        /// is the order in which the parts appear on the page.
        /// </summary>
        public override void DefineLogic()
        {
            if (mRepOptions.Info.HasData)
            {
                constructPageHeader();
                constructPageTitle("SALARY INCOME");
                constructContent();
                AnxNotes();
            }
        }

        void constructPageHeader() {
            ConstructAnxHeader(mRepOptions.ClyOffInfo);
        }

        /// <summary>
        /// Prints the annexure notes held in the option data.
        /// </summary>
        internal void AnxNotes() { AnxNotes(mRepOptions.Info.AnxNotes); }

        /// <summary>
        /// For each employer, prints a block of rows and computes empTotal, the taxable salary for
        /// that employer. The empTotals are summed into the gross figure, profession tax is taken
        /// off that sum, and the totals table is printed. The accumulator fields and mDic2Save are
        /// updated along the way.
        /// </summary>
        internal void constructContent() {
            iTable iTbl;
            // One entry per employer; each entry produces its own numbered block.
            Anx_Sal_Mn[] accs = mRepOptions.Info.SalariesMn;

            // The conveyance allowance item of the current employer. DefineLogic's default case
            // records it and it is later handed to DedExemtn, which works out its exemption; it is
            // reset for every employer.
            Anx_Sal_Othr optProf = null;

            // Sum of the empTotal values, i.e. the taxable salary of all employers before
            // profession tax.
            double mngdSals = 0;
            // Sum of the perquisites only; it is saved as Sal_Prqs.
            double grossAsmbl = 0;
            double profTax = 0;
            double dTDS = 0;
            double empTotal = 0;

            double[] dRet;

            // With exactly one employer, no per-employer subtotal row is printed, and the net row
            // is marked Total instead of GrandTotal.
            bool singleMngd = (accs.Length == 1);
            
            // The order of steps inside this loop matters. The allowances are added first, then
            // the perquisites, and only then is the Allwnc10 exemption applied to that running
            // total. The DedExemtn deductions come last.
            for (int ai = 0; ai < accs.Length; ai++) {
                optProf = null;
                // empTotal holds one employer's figure, so it starts from zero for each employer.
                empTotal = 0;

                Anx_Sal_Mn thisMngd = accs[ai];

                // Prints the serial number, the company name and the basic salary, and returns the
                // salary, which opens this employer's total.
                double thisMngdSal = SalaryMain(thisMngd, ai);
                empTotal += thisMngdSal;

                // Profession tax is taken off here for each employer, while mngdSals keeps it
                // until the totals section.
                mSalWoAllce += thisMngdSal - thisMngd.Prof_Tax;

                profTax += thisMngd.Prof_Tax;
                dTDS += thisMngd.TDS;

                // The allowance parameters are visited in the order returned; that order sets the
                // print order of the allowance blocks.
                Parameter[] singleParams = MasterParams.Instance["01Al", 6];
                // Wraps the employer's allowance items so they can be picked out by parameter code
                // through the indexer.
                SalOthrColl allowances = new SalOthrColl(thisMngd.OthersAllc);

                foreach (Parameter p in singleParams) {
                    SalOthrColl matched = allowances[p.P_Fix_Cd];
                    // A parameter with no matching item prints nothing and adds nothing.
                    if (matched.Count > 0) {

                        // The default {0, 0} lets the 01_MnAllwc10 case fall through to the
                        // accumulator lines without changing them.
                        dRet = new double[] { 0, 0 };
                        switch (p.P_Fix_Cd) {
                            // Each case prints its own working and returns {taxable, exempt}; only
                            // the taxable part goes into empTotal.
                            case "01_Mn_HRA":
                                dRet = HRA(matched[0]);
                                empTotal += dRet[0];
                                break;
                            case "01_Mn_Gratuity":
                                dRet = Gratuity(thisMngd, matched[0]);
                                empTotal += dRet[0];
                                break;
                            case "01_Mn_VolRtrmnt":
                                dRet = VolRtrmnt(thisMngd, matched[0]);
                                empTotal += dRet[0];
                                break;
                            case "01_Mn_LvEncshmnt":
                                dRet = LvEncash(thisMngd, matched[0]);
                                empTotal += dRet[0];
                                break;
                            case "01_Mn_CmmtdPnsn":
                                dRet = ComutdPnsn(thisMngd, matched[0]);
                                empTotal += dRet[0];
                                break;
                            case "01_Mn_Rtrncmnt":
                                dRet = Rtrnchmnt(matched[0]);
                                empTotal += dRet[0];
                                break;
                            // Unlike the other cases, this one passes the whole matched
                            // collection, so several "others" items are each printed and summed.
                            case "01_MnOthers":
                                dRet = Others(matched, "01_MnOthers");
                                empTotal += dRet[0];
                                break;
                            // Handled after the perquisites by Allwnc10, because that exemption is
                            // shown against the total that already includes the perquisites.
                            case "01_MnAllwc10":
                                break;
                            default:
                                // The conveyance allowance is printed and counted in full here,
                                // and is also remembered so that DedExemtn can later take off its
                                // exempt part.
                                if (p.P_Fix_Cd == "01_Mn_ConvncAllwc") { optProf = matched[0]; }
                                dRet = SingleItem(matched[0], p.P_Fix_Cd);
                                empTotal += dRet[0];
                                break;
                        }
                        // The exempt and taxable halves are accumulated for every allowance,
                        // whichever case handled it.
                        mAllcNotXmpt += dRet[0];
                        mAllce10 += dRet[1];
                    }
                }

                // Perks prints empTotal as a subtotal before it lists the perquisites, so it must
                // be called before the perquisites are added.
                double perksTotal = Perks(thisMngd, empTotal);
                grossAsmbl += perksTotal;
                empTotal += perksTotal;

                SalOthrColl allct10 = allowances["01_MnAllwc10"];
                if (allct10.Count > 0) {
                    // Example: with 500000 before this step and exemptions totalling 20000,
                    // empTotal becomes 480000, and mSalWoAllce also drops by 20000.
                    double a10Excmpt = Allwnc10(allct10.ToArray(), empTotal);
                    empTotal -= a10Excmpt;

                    mAllce10 += a10Excmpt;
                    mSalWoAllce -= a10Excmpt;
                }

                // Deductions and Exemptions under Sec10
                dRet = DedExemtn(thisMngd.OthersDedn, optProf, empTotal);
                // dRet[0] is the conveyance exemption plus all the listed deductions, and the
                // whole of it is taken off. Only dRet[1], the conveyance part, is moved from
                // not-exempt to exempt. Example: a conveyance exemption of 9600 and deductions of
                // 5000 give {14600, 9600}.
                empTotal -= dRet[0];

                mAllce10 += dRet[1];
                mAllcNotXmpt -= dRet[1];

                // A one-row table that carries the employer's subtotal in the rightmost column.
                iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

                if (!singleMngd) {
                    rValues = new string[] { "", "", "", "", "",
                        FormatHelper.Num2Pic(empTotal, 2)};
                    rr = AddRowToTable(rValues, iTbl);
                    rr[5].TotalCell = RTotals.Total;
                }
                mngdSals += empTotal;
            }

            // Leaves a gap between the last employer block and the totals.
            if (!singleMngd) { report.AddPara(); }
            // The totals table has three columns: a caption, an empty spacer and the amount.
            int[] iKSzTot = new int[] { 0, 12, 14 };
            RHAlignment[] lrcTot = new RHAlignment[] { RHAlignment.Left, RHAlignment.Center, RHAlignment.Center};
            iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSzTot, lrcTot);

            // The gross line and the profession tax line appear only when profession tax is
            // positive; otherwise the net line is the only figure shown.
            if (profTax > 0) {
                rValues = new string[] {
				"Gross Income Assessable under 'SALARIES'", "", FormatHelper.Num2Pic(mngdSals, 2)};
                rr = AddRowToTable(rValues, iTbl);

                if (singleMngd) { rr[2].TotalCell = RTotals.Single; }
                rValues = new string[] {
				"Less :- Profession Tax (Section 16(iii))", "", FormatHelper.Num2Pic(profTax, 2) };
                rr = AddRowToTable(rValues, iTbl);
            }

            // Example: gross 480000 and profession tax 2500 give 477500.
            double netmngdSals = mngdSals - profTax;

            // Both Encl_1sal01_F16 and FnlOrg_Sal receive the same net figure.
            mDic2Save["Encl_1sal01_F16"] = netmngdSals;

            mDic2Save["Sal_GIAUS"] = mngdSals;
            mDic2Save["Sal_ProfTax"] = profTax;
            mDic2Save["Sal_Tds"] = dTDS;
            mDic2Save["Sal_Prqs"] = grossAsmbl;

            mDic2Save["FnlOrg_Sal"] = netmngdSals;
            mDic2Save["Sal_WoAllce"] = mSalWoAllce;
            mDic2Save["Sal_Allce10"] = mAllce10;
            mDic2Save["Sal_AllceNotXmpt"] = mAllcNotXmpt;
            rValues = new string[] { "Net Income Assessable under Salaries", "", FormatHelper.Num2Pic(netmngdSals, 2) };
            rr = AddRowToTable(rValues, iTbl);
            // GrandTotal is used only for several employers with no profession tax. The next line
            // turns it into Total whenever the profession tax lines are present.
            rr[2].TotalCell = (singleMngd ? RTotals.Total : RTotals.GrandTotal);
            if (profTax > 0) { rr[2].TotalCell = RTotals.Total; }
            rr.TextStyle = RTextStyle.Bold;

            // The TDS note appears only when some employer reported a positive TDS.
            if (dTDS > 0) {
                rr = AddRowToTable(iTbl, 3);

                string txt2c = "**  T.D.S. Amounts to Rs." + FormatHelper.Num2Pic(dTDS, 1) + "/-";
                rValues = new string[] { txt2c, "", "" };
                rr = AddRowToTable(rValues, iTbl);
            }

            // Because this list starts empty and nothing is added to it, every key is saved with
            // bisLite true. Putting a key in the list would make that key save with false.
            List<string> exclltKeys = new List<string>();
            foreach (string singleKey in mDic2Save.Keys) {
                bool bisLite = !exclltKeys.Contains(singleKey);
                SaveAsFinalValue(singleKey, FormatHelper.GiveDbl(mDic2Save[singleKey]), bisLite);
            }
        }


        /// <summary>
        /// Prints each item selected by pPFixCd with its description and Amt1, and returns the sum
        /// as wholly taxable. The code is applied to the collection again, so an already filtered
        /// collection passed in gives the same items.
        /// </summary>
        internal double[] Others(SalOthrColl pCollSub, string pPFixCd) {
            double thisAmt;
            double retTot = 0.00;

            SalOthrColl itmz = pCollSub[pPFixCd];
            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

            foreach (Anx_Sal_Othr thisItm in itmz) {
                thisAmt = thisItm.Amt1;
                rValues = new string[] { "", thisItm.O_Desc, "", "", "", FormatHelper.Num2Pic(thisAmt, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 3);
                retTot += thisAmt;
            }
            return new double[] { retTot, 0 };
        }


        // Additional Functions
        double[] SingleItem(Anx_Sal_Othr pItem, string pPFixCd) {

            // Looks up the parameter so that its P_Items text can serve as the label when the item
            // has no description. The whole P_Amount is returned as taxable.
            Parameter dbPrm = MasterParams.Instance.GetByPFixCd(pPFixCd);

            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

            string strAlText = UtilsString.HasContent(pItem.O_Desc) ? pItem.O_Desc : dbPrm.P_Items;

            rValues = new string[] {
				"", strAlText, "", "", "", FormatHelper.Num2Pic(pItem.P_Amount, 2)};
            rr = AddRowToTable(rValues, iTbl, 1, 2);

            return new Double[] { pItem.P_Amount, 0 };
        }


        /// <summary>
        /// Prints "n." (one-based from pIndex) with the company name, and adds a salary row only
        /// when Sal_Amt is positive. Sal_Amt is returned in every case, so zero or negative amounts
        /// still enter the total.
        /// </summary>
        double SalaryMain(Anx_Sal_Mn pOneSalCo, int pIndex) {
            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

            rValues = new string[] { (pIndex + 1) + ".", pOneSalCo.Co_Name, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 3);

            if (pOneSalCo.Sal_Amt > 0) {
                rValues = new string[] { "", "Salary", "", "", "", FormatHelper.Num2Pic(pOneSalCo.Sal_Amt, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
            }

            return pOneSalCo.Sal_Amt;
        }


        /// <summary>
        /// Prints pCurTot as a single-ruled subtotal, then the exemption. One item without a
        /// description is shown on a single line. Otherwise the items are lettered a., b., ..., and
        /// followed by a double-ruled total. Returns the sum of Amt1.
        /// </summary>
        double Allwnc10(Anx_Sal_Othr[] pDeds, double pCurTot) {
            double totExmpt = 0;
            int ctr = 0;
            string txt = "Less :- Allowances exempt U/s 10";
            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

            rValues = new string[] { "", "", "", "", "", FormatHelper.Num2Pic(pCurTot, 2) };
            rr = AddRowToTable(rValues, iTbl);
            rr[5].TotalCell = RTotals.Single;

            if (pDeds.Length == 1 && !UtilsString.HasContent(pDeds[0].O_Desc)) {
                totExmpt = pDeds[0].Amt1;
                rValues = new string[] { txt, "", "", "", "", FormatHelper.Num2Pic(totExmpt, 2) };
                rr = AddRowToTable(rValues, iTbl, 0, 3);
            }
            else {
                rValues = new string[] { txt, "", "", "", "", "" };
                rr = AddRowToTable(rValues, iTbl, 0, 3);
                rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                foreach (Anx_Sal_Othr singleItm in pDeds) {
                    // Each item takes the next letter from alphaLower, based on its position in
                    // pDeds.
                    rValues = new string[] { FormatHelper.alphaLower.Substring(ctr++, 1) + ".", singleItm.O_Desc, "", "", FormatHelper.Num2Pic(singleItm.Amt1, 1), "" };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);
                    totExmpt += singleItm.Amt1;
                }

                rValues = new string[] { "", "", "", "", "", FormatHelper.Num2Pic(totExmpt, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[4].TotalCell = RTotals.Double;
            }

            return totExmpt;
        }


        /// <summary>
        /// Works out the conveyance exemption and lists the other deductions, and returns
        /// {conveyance exemption plus all deduction amounts, conveyance exemption}. When there is
        /// no conveyance item, or its amount is not positive, only the deductions are listed and
        /// the second value is zero.
        /// </summary>
        double[] DedExemtn(Anx_Sal_Othr[] pDeds, Anx_Sal_Othr pConvAllc, double dTot) {

            SalaryConvync excpConvync = null;
            double cnvyAmt = 0;
            double retAllc10 = 0;
            if (pConvAllc != null) {
                excpConvync = new SalaryConvync(pConvAllc);
                cnvyAmt = pConvAllc.Amt1;
            }
            double dTotExczD = 0;
            double thisAmt;
            double exptCnvy;
            int etr = 0;
            double thisMnthVry;

            string lineText;
            iTable iTbl = null;

            // The table is created only when there are deductions or a positive conveyance amount.
            // Every later block that writes to iTbl runs only under one of those same conditions,
            // including the dTotExczD check.
            if (pDeds.Length > 0 || cnvyAmt > 0) {
                iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

                rValues = new string[] { "", "", "", "", "", FormatHelper.Num2Pic(dTot, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[5].TotalCell = RTotals.Single;

                lineText = "Less :- Deductions/Exemptions Allowed";
                rValues = new string[] { lineText, "", "", "", "", "" };
                rr = AddRowToTable(rValues, iTbl, 0, 4);
                rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');
            }

            // Exempt conveyance is the smaller of the amount received and (monthly rate × months −
            // excess). Example: a rate of 800 over 12 months with no excess gives 9600; with 12000
            // received, the exemption is 9600.
            if (cnvyAmt > 0) {
                lineText = "Conveyance Allwnc.Exempt U/s 10(14)(ii)";
                rValues = new string[] { "a.", lineText, "", "", "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 3);

                lineText = "Allowance amount received";
                rValues = new string[] { "", lineText, "", FormatHelper.Num2Pic(cnvyAmt, 1), "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[1].Para.Texts[0].SetIndent(RIndent.FirstIndent, 2);

                // A positive excess is shown in the working text and lowers the cap.
                double excs = excpConvync.Excess;

                // The monthly rate comes from the ConvAllc slab.
                thisMnthVry = mDicParamSlabs["ConvAllc"].DblValue;

                exptCnvy = thisMnthVry * excpConvync.NoMnths;

                lineText = "Rs." + thisMnthVry.ToString() + "/- p.m. x " + excpConvync.NoMnths + " months";
                if (excs > 0) {
                    lineText += " - Rs." + excs + "/-";
                    exptCnvy -= excs;
                }

                rValues = new string[] { "", lineText, "", FormatHelper.Num2Pic(exptCnvy, 1), "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[1].Para.Texts[0].SetIndent(RIndent.FirstIndent, 2);

                thisAmt = Math.Min(cnvyAmt, exptCnvy);

                rValues = new string[] { "", "Least of the above two", "", "", FormatHelper.Num2Pic(thisAmt, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[3].TotalCell = RTotals.Double;

                dTotExczD += thisAmt;

                retAllc10 = thisAmt;

                // Conveyance uses letter "a.", so the deductions that follow start at "b.".
                etr += 1;
            }

            if (pDeds.Length > 0) {
                foreach (Anx_Sal_Othr singleItm in pDeds) {
                    thisAmt = singleItm.Amt1;

                    // etr continues from the conveyance letter, so the letters stay in sequence
                    // across both lists.
                    rValues = new string[] { FormatHelper.alphaLower.Substring(etr++, 1) + ".", singleItm.O_Desc, "", "", FormatHelper.Num2Pic(thisAmt, 1), "" };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);

                    dTotExczD += thisAmt;
                }
            }

            // The double-ruled total appears only when something was taken off.
            if (dTotExczD > 0) {
                rValues = new string[] { "", "", "", "", "", FormatHelper.Num2Pic(dTotExczD, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[4].TotalCell = RTotals.Double;
            }

            double[] retDbl3 = new double[] { dTotExczD, retAllc10 };
            return retDbl3;
        }



        /// <summary>
        /// Returns {taxable, exempt} for a voluntary retirement receipt. When CmmsnrApproved is 1
        /// or the employer category is 4, the whole amount is shown as taxable and nothing is
        /// exempt. Otherwise the VR_Max1 cap, less what was received in earlier years, limits the
        /// exemption.
        /// </summary>
        double[] VolRtrmnt(Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pOthrItem) {
            SalaryVolRtrmnt vrItem = new SalaryVolRtrmnt(pOthrItem);

            double curAmt = vrItem.VR_Rcvd;

            double arrdRets = 0;
            double prvRcvd = vrItem.PrvYrVR;

            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

            double vrMax, vrDiff;
            string txt;

            txt = "Add :-  Voluntary Retirement Amount-10(10C)";
            rValues = new string[] { "", txt, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 4);

            if (vrItem.CmmsnrApproved == 1 || pOneSalCo.Catgory == 4) {
                rr[5].SetText(FormatHelper.Num2Pic(curAmt, 2));
            }
            else {
                rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                txt = "Voluntary Retirement Received";
                // This row is built with NewRow and filled with Values. The amount goes in column
                // 3 when earlier-year receipts follow, so it lines up with them; otherwise it goes
                // in column 4.
                rr = iTbl.NewRow();
                rValues = new string[] { "", txt, "", "", "", "" };
                rr[1].Merged = true;

                int col = (prvRcvd > 0) ? 3 : 4;

                rValues[col] = FormatHelper.Num2Pic(curAmt, 1);
                rr.Values(rValues);

                if (prvRcvd != 0) {
                    rValues = new string[] { "", "Amount Received in Previous Years", "", FormatHelper.Num2Pic(prvRcvd, 1), "", "" };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);
                }

                vrMax = mDicParamSlabs["VR_Max1"].DblValue;
                // The cap left after earlier years, never below zero, and limited to the current
                // amount. Example: cap 500000, earlier 100000 and current 600000 give an exemption
                // of 400000.
                arrdRets = Math.Min(Math.Max(vrMax - prvRcvd, 0), curAmt);

                vrDiff = vrMax - (curAmt + prvRcvd);
                // Continuing the example, vrDiff is -200000, so 200000 is taxable. With a current
                // amount of 300000, vrDiff would be 100000 and nothing would be taxable.
                curAmt = vrDiff < 0 ? curAmt - arrdRets : 0;

                rValues = new string[] {
					"", "Fully Exempted Upto", "", "", FormatHelper.Num2Pic(vrMax, 1), FormatHelper.Num2Pic(curAmt, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
            }

            double[] retAmts = new double[] { curAmt, arrdRets };
            return retAmts;
        }

        /// <summary>
        /// Returns {taxable, exempt} for leave encashment. For category 1 employers, AftrBfrRtrmnt
        /// 1 exempts the whole amount, and any other value leaves it fully taxable. For other
        /// categories with AftrBfrRtrmnt 1, the exemption is the least of four limits.
        /// </summary>
        double[] LvEncash(Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pOthrItem) {
            SalaryLvEncshmnt lvItem = new SalaryLvEncshmnt(pOthrItem);
            double curAmt = lvItem.LvE_Rcvd;

            double arrdRets = 0;
            double avgMonY, avgMonX;
            double lvEncshmnt;
            double maxOrRcvd;

            double iExmptd;
            double lvMaxExm;
            int lvMonths;
            int lvCrYrs;

            String txt;
            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

            txt = "Add :-  Leave Encashment";
            rValues = new string[] { "", txt, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);

            if (pOneSalCo.Catgory == 1) {
                if (lvItem.AftrBfrRtrmnt == 1) {
                    // The whole amount becomes exempt; it is shown in column 4 of the heading row,
                    // with a taxable amount of zero below it.
                    arrdRets = curAmt;
                    rr[4].SetText(FormatHelper.Num2Pic(curAmt, 1));
                    curAmt = 0;

                    rValues = new string[] { "", "Fully Exempted", "", "", "", FormatHelper.Num2Pic(curAmt, 2) };
                    rr = AddRowToTable(rValues, iTbl);
                }
                else {
                    rr[5].SetText(FormatHelper.Num2Pic(curAmt, 2));
                }
            }
            else {
                if (lvItem.AftrBfrRtrmnt == 1) {
                    rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');
                    rValues = new string[] { "", "Actual Amount", "", "", FormatHelper.Num2Pic(curAmt, 1), "" };
                    AddRowToTable(rValues, iTbl);
                    rValues = new string[] { "", "Average Salary Amount", FormatHelper.Num2Pic(lvItem.AvgMthlySal, 1), "", "", "" };
                    rr = AddRowToTable(rValues, iTbl);

                    // The number of months in the first limit comes from the LvE_Month slab as an
                    // integer.
                    lvMonths = mDicParamSlabs["LvE_Month"].IntValue;
                    txt = "1. Avg.Salary x " + lvMonths + " (Months)";
                    avgMonY = lvItem.AvgMthlySal * lvMonths;
                    rValues = new string[] { "", txt, "", FormatHelper.Num2Pic(avgMonY, 1), "", "" };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);

                    lvCrYrs = lvItem.NoCmpltdYrs;
                    txt = "2. Cash equivalent of Leave   (Avg.Sal. x " + lvCrYrs + " Years)";

                    avgMonX = lvItem.AvgMthlySal * lvCrYrs;

                    rValues = new string[] { "", txt, "", FormatHelper.Num2Pic(avgMonX, 1), "", "" };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);
                    rr[1].Para.SetIndent(RIndent.SubIndent, 3);
                    lvMaxExm = mDicParamSlabs["LvE_Max"].DblValue;

                    rValues = new string[] { "", "3. Maximum Available", "", FormatHelper.Num2Pic(lvMaxExm, 1), "", "" };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);

                    rValues = new string[] { "", "4. Amount Received", "", FormatHelper.Num2Pic(curAmt, 1), "", "" };
                    AddRowToTable(rValues, iTbl);

                    // Example: an average of 30000 with 10 months and 12 years gives 300000 and
                    // 360000. With a maximum of 300000 and 400000 received, the exemption is
                    // 300000 and 100000 is taxable.
                    lvEncshmnt = Math.Min(avgMonY, avgMonX);
                    maxOrRcvd = Math.Min(lvMaxExm, curAmt);
                    arrdRets = Math.Min(lvEncshmnt, maxOrRcvd);

                    iExmptd = curAmt - arrdRets;
                    // Taxable never goes below zero, although the exemption can never exceed the
                    // amount received anyway because the amount is one of the limits.
                    iExmptd = iExmptd < 0 ? 0 : iExmptd;

                    rValues = new string[] { "", "Less : Exempt u/s 10(10AA)", "", "", FormatHelper.Num2Pic(arrdRets, 1), "" };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);
                    rr[3].TotalCell = RTotals.Double;

                    rValues = new string[] { "", "Leave EnCashment Amount Taxable", "", "", "", FormatHelper.Num2Pic(iExmptd, 2) };
                    rr = AddRowToTable(rValues, iTbl, 1, 3);
                    rr[4].TotalCell = RTotals.Double;

                    curAmt = iExmptd;
                }
                else {
                    rr[5].SetText(FormatHelper.Num2Pic(curAmt, 2));
                }
            }

            double[] retAmts = new double[] { curAmt, arrdRets };
            return retAmts;
        }

        /// <summary>
        /// Returns {taxable, exempt} for commuted pension. Employer categories 1 and 2 exempt the
        /// whole amount. Otherwise the item's Deduction is taken off, with taxable floored at zero.
        /// </summary>
        double[] ComutdPnsn(Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pOthrItem) {
            SalaryCmmtdPnsn pnsnItem = new SalaryCmmtdPnsn(pOthrItem);

            double curAmt = pnsnItem.CP_Rcvd;

            double arrdRets = 0;

            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

            string txt = "Add :-  Commuted Pension";
            rValues = new string[] { "", txt, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

            rValues = new string[] { "", "Commuted Pension Received", "", "", FormatHelper.Num2Pic(curAmt, 1), "" };
            rr = AddRowToTable(rValues, iTbl);
            rr[1].Merged = true;

            if (pOneSalCo.Catgory == 1 || pOneSalCo.Catgory == 2) {
                arrdRets = curAmt;
                curAmt = 0;

                rValues = new string[] { "", "Fully Exempted", "", "", "", FormatHelper.Num2Pic(curAmt, 2) };
                AddRowToTable(rValues, iTbl);
            }
            else {
                // Example: 100000 received with a deduction of 40000 gives {60000, 40000}. The
                // exempt value is the full Deduction even when it is larger than the amount
                // received.
                double diff = curAmt - pnsnItem.Deduction;
                curAmt = diff < 0 ? 0 : diff;
                arrdRets = pnsnItem.Deduction;

                rValues = new string[] { "", "Less : Deduction Allowed", "", "", FormatHelper.Num2Pic(pnsnItem.Deduction, 1), FormatHelper.Num2Pic(curAmt, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
            }

            double[] retAmts = new double[] { curAmt, arrdRets };
            return retAmts;
        }

        /// <summary>
        /// Returns {taxable, exempt} for retrenchment pay. When CGovtApproved is 1, the Rtrnch1
        /// slab caps the exemption. Any other value exempts the whole amount.
        /// </summary>
        double[] Rtrnchmnt(Anx_Sal_Othr pOthrItem) {
            SalaryRtrnchmnt rtrItem = new SalaryRtrnchmnt(pOthrItem);

            double curAmt = rtrItem.RtrncmntRcvd;
            double arrdRets = 0;

            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

            double rpAmt;

            rValues = new string[] { "", "Add :-  Retrenchment", "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

            rValues = new string[] { "", "Retrenchment Amount Received", "", "", FormatHelper.Num2Pic(curAmt, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);

            if (rtrItem.CGovtApproved == 1) {
                rpAmt = mDicParamSlabs["Rtrnch1"].DblValue;
                // Example: 700000 received against a cap of 500000 gives {200000, 500000}; with
                // 300000 received, the result is {0, 300000}.
                arrdRets = Math.Min(curAmt, rpAmt);

                curAmt -= rpAmt;
                curAmt = curAmt < 0 ? 0 : curAmt;

                rValues = new string[] {
					"", "Fully Exempted upto", "", "", FormatHelper.Num2Pic(rpAmt, 1), FormatHelper.Num2Pic(curAmt, 2) };
            }
            else {
                arrdRets = curAmt;
                curAmt = 0;

                rValues = new string[] { "", "Fully Exempted", "", "", "", FormatHelper.Num2Pic(curAmt, 2) };
            }
            // Both branches only prepare rValues, so this single call prints whichever final row
            // was chosen.
            AddRowToTable(rValues, iTbl);

            double[] retAmts = new double[] { curAmt, arrdRets };
            return retAmts;
        }

        /// <summary>
        /// Returns {taxable, exempt} for house rent allowance. When AnyOtherResidence is Yes, the
        /// whole HRA is taxable. Otherwise the exemption is the smaller of two amounts, and the
        /// taxable part is what remains of the HRA received after that exemption.
        /// </summary>
        double[] HRA(Anx_Sal_Othr pHraItem) {
            SalaryHra hraItem = new SalaryHra(pHraItem);

            string tmpA, txt;
            double retCurHra = hraItem.HraReceived;
            double retArrdRets = 0;
            double annSal = 0;
            double hraRcvd = 0;
            double rentPaid = 0;
            double Pcent = 0;
            double fHold,
                leastL = 0;

            double txExcpD = 0;
            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

            txt = "Add: HRA (" + hraItem.CityDesc + ")";
            rValues = new string[] { "", txt, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);

            if (hraItem.AnyOtherResidence == (int)Condition.IsYes) {
                rr[5].SetText(FormatHelper.Num2Pic(retCurHra, 2));
            }
            else {
                rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');
                annSal = hraItem.AnnualSalary;
                rValues = new string[] { "", "Salary Amount", FormatHelper.Num2Pic(annSal, 0), "", "", "" };
                AddRowToTable(rValues, iTbl);

                hraRcvd = hraItem.HraReceived;
                rValues = new string[] { "", "HRA Received", "", "", FormatHelper.Num2Pic(hraRcvd, 1), "" };
                AddRowToTable(rValues, iTbl);

                rentPaid = hraItem.ActualRentPaid;
                rValues = new string[] { "", "  Actual Rent Paid", FormatHelper.Num2Pic(rentPaid, 1), "", "", "" };
                AddRowToTable(rValues, iTbl);

                Pcent = mDicParamSlabs["HRA_PC_Sal1"].DblValue;

                // The first limit is rent paid less HRA_PC_Sal1 percent of salary, floored at
                // zero. Example: with a salary of 600000, rent of 180000 and a slab value of 10,
                // it is 120000.
                fHold = (Pcent * annSal) / 100;
                leastL = rentPaid - fHold;
                leastL = leastL < 0 ? 0 : leastL;

                // The label shows the percentage converted to a whole number.
                rValues = new string[] {
					"", "  Less: " + Convert.ToInt32(Pcent) + "% of Salary", FormatHelper.Num2Pic(fHold, 0), FormatHelper.Num2Pic(leastL, 1), "", "" };
                rr = AddRowToTable(rValues, iTbl);

                // City 1 uses the HRA_PC_Sal2 slab; every other city uses HRA_PC_Sal3.
                tmpA = (hraItem.City == 1) ? "HRA_PC_Sal2" : "HRA_PC_Sal3";
                Pcent = mDicParamSlabs[tmpA].DblValue;
                fHold = (Pcent * annSal) / 100;
                rValues = new string[] {
					"", "  " + Convert.ToInt32(Pcent) + "% of Salary", "", FormatHelper.Num2Pic(fHold, 1), "", "" };
                rr = AddRowToTable(rValues, iTbl);

                // Continuing the example with a slab value of 40, the second limit is 240000, so
                // the exemption is 120000. With 240000 of HRA received, 120000 is taxable.
                leastL = Math.Min(fHold, leastL);
                rValues = new string[] {
					"", "Least of the above two", "", "", FormatHelper.Num2Pic(leastL, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[3].TotalCell = RTotals.Double;

                txExcpD = hraRcvd - leastL;
                txExcpD = txExcpD < 0 ? 0 : txExcpD;

                retCurHra = txExcpD;
                retArrdRets = leastL;

                rValues = new string[] {
					"", "T o t a l   H.R.A.", "", "", "", FormatHelper.Num2Pic(txExcpD, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[4].TotalCell = RTotals.Double;
            }



            double[] retAmts = new double[] { retCurHra, retArrdRets };
            return retAmts;
        }

        /// <summary>
        /// Returns {taxable, exempt} for gratuity. A GOVERNMENT act, or a CONTROLLED_AUTHORITY_EMP
        /// act for an employer category other than GOVT, gets a computed exemption. Every other
        /// case is fully exempt.
        /// </summary>
        double[] Gratuity(Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pItem) {
            SalaryGratuity gratItem = new SalaryGratuity(pItem);

            Parameter[] allPrms;
            allPrms = gratItem.Parameter.SubParams;

            string txt;

            double curAmt = gratItem.GratReceived;
            double rnAmount = 0;
            double prvAmnt = gratItem.PrvYrGrat;

            double arrdRets = 0;
            double fullExFor = 0;
            double curGrMth = 0;
            iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);

            txt = "Add :-  Gratuity Amount";
            rValues = new string[] { "", txt, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

            rValues = new string[] { "", "Gratuity Received", "", "", FormatHelper.Num2Pic(curAmt, 1), "" };
            AddRowToTable(rValues, iTbl);

            if (prvAmnt > 0) {
                rr = iTbl.NewRow();
                rValues = new string[] { "", "Gratuity Received in Previous Yrs.", "", FormatHelper.Num2Pic(prvAmnt, 1), "", "" };
                AddRowToTable(rValues, iTbl, 1, 2);
            }

            if (gratItem.GratAct == (int)GratuityAct.GOVERNMENT ||
                (gratItem.GratAct == (int)GratuityAct.CONTROLLED_AUTHORITY_EMP && pOneSalCo.Catgory != (int)Wrkr_Category.GOVT)) {

                // curGrMth starts as the average monthly salary and is turned into the formula
                // amount in the branch below.
                curGrMth = gratItem.AvgMthlySal;

                if (gratItem.GratAct == (int)GratuityAct.GOVERNMENT) {
                    txt = "1. Avg.Sal/2x cmpltd.Yr.(" + gratItem.NoCmpltdYrs + ")";
                    // Half the average salary times the completed years. The cap is GRT_RtrdA1
                    // when Retired_1997 is Yes, and GRT_RtrdA2 otherwise.
                    curGrMth = (curGrMth / 2) * gratItem.NoCmpltdYrs;
                    arrdRets = (gratItem.Retired_1997 == (int)Condition.IsYes) ? mDicParamSlabs["GRT_RtrdA1"].DblValue : mDicParamSlabs["GRT_RtrdA2"].DblValue;
                }
                else {
                    txt = "1. Avg.Wgs./26x15x cmpltd.Yrs.(" + gratItem.NoCmpltdYrs + ")";
                    // Example: an average of 52000 gives 52000 / 26 × 15 = 30000, and over 10
                    // years that is 300000. The cap is GRT_RtrdA1 when Retired_1997 is Yes, and
                    // GRT_RtrdA3 otherwise.
                    curGrMth = ((curGrMth / 26) * 15) * gratItem.NoCmpltdYrs;
                    arrdRets = (gratItem.Retired_1997 == (int)Condition.IsYes) ? mDicParamSlabs["GRT_RtrdA1"].DblValue : mDicParamSlabs["GRT_RtrdA3"].DblValue;
                }

                rValues = new string[] { "", "Fully Exempted Upto", "", FormatHelper.Num2Pic(arrdRets, 1), "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);

                rValues = new string[] { "", txt, "", FormatHelper.Num2Pic(curGrMth, 1), "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);

                // Gratuity already received in earlier years uses up the cap, which is floored at
                // zero.
                fullExFor = arrdRets - prvAmnt;
                fullExFor = fullExFor < 0 ? 0 : fullExFor;

                rValues = new string[] { "", "2. Maximum Available", "", FormatHelper.Num2Pic(fullExFor, 1), "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);

                // The exemption is the smaller of the formula amount and the cap left. Continuing
                // the example with a cap of 1000000 and nothing earlier, the exemption is 300000;
                // with 500000 received, 200000 is taxable.
                rnAmount = Math.Min(curGrMth, fullExFor);

                rValues = new string[] { "", "Less : Least of the Above two", "", "", FormatHelper.Num2Pic(rnAmount, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);

                curAmt -= rnAmount;
                curAmt = curAmt < 0 ? 0 : curAmt;
                arrdRets = rnAmount;

                rValues = new string[] {
					"", "Gratuity Amount Taxable", "", "", "", FormatHelper.Num2Pic(curAmt, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[4].TotalCell = RTotals.Single;
            }
            else {
                // The whole receipt is exempt, and the taxable amount is zero.
                arrdRets = curAmt;
                curAmt = 0;
                rValues = new string[] { "", "Fully Exempted", "", "", "", FormatHelper.Num2Pic(curAmt, 2) };
                AddRowToTable(rValues, iTbl);
            }



            double[] retAmts = new double[] { curAmt, arrdRets };
            return retAmts;
        }




        /// <summary>
        /// Prints dTot as a subtotal and a heading, then one lettered entry per perquisite, sent to
        /// a helper by P_Fix_Cd, and a total row. It returns the sum of the perquisite values,
        /// which is 0 when the employer has none; in that case nothing is printed.
        /// </summary>
        double Perks(Anx_Sal_Mn pOneSalCo, double dTot) {
            double prqTotals = 0;
            int prqCondi = pOneSalCo.OthersPrqs.Length;
            if (prqCondi > 0) {
                int ter = 0;
                iTable iTbl = iTaxRLogic.ConstructDefinedTable(report, iPgWdth, iKSz, lrc);
                rValues = new string[] {
					"", "", "", "", "", FormatHelper.Num2Pic(dTot, 2) };
                rr = AddRowToTable(rValues, iTbl);
                rr[5].TotalCell = RTotals.Single;

                string txt = "Add :- Perquisites provided by the Employer";
                rValues = new string[] { txt, "", "", "", "", "" };
                rr = AddRowToTable(rValues, iTbl, 0, 4);
                rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.Single, '-');

                // ter gives each handled perquisite the next letter. A code that falls to the
                // default case uses no letter and adds nothing.
                foreach (Anx_Sal_Othr singleItem in pOneSalCo.OthersPrqs) {
                    switch (singleItem.P_Fix_Cd) {
                        case "01PrkRFQ":
                            prqTotals += RentFreeQtr(iTbl, pOneSalCo, singleItem, ter++);
                            break;
                        case "01PrkCraG":
                            prqTotals += CRA_G(iTbl, pOneSalCo, singleItem, ter++);
                            break;
                        case "01PrkCraO":
                            prqTotals += CRA_O(iTbl, pOneSalCo, singleItem, ter++);
                            break;
                        case "01PrkCraL":
                            prqTotals += CRA_L(iTbl, pOneSalCo, singleItem, ter++);
                            break;
                        case "01PrkCraH":
                            prqTotals += CRA_H(iTbl, pOneSalCo, singleItem, ter++);
                            break;
                        case "01PrkEF":
                            prqTotals += EducFaclty(iTbl, pOneSalCo, singleItem, ter++);
                            break;
                        case "01PrkMC":
                            prqTotals += MotorCar(iTbl, pOneSalCo, singleItem, ter++);
                            break;
                        case "01PrkMedReImb":
                            prqTotals += ReimbMedExp(iTbl, pOneSalCo, singleItem, ter++);
                            break;
                        // Additional
                        case "01PrkOthers":
                        // Other perquisites and the NIL code are taken at their Amt1 value without
                        // any working.
                        case "NIL":
                            prqTotals += singleItem.Amt1;
                            rValues = new string[] {
								FormatHelper.alphaLower.Substring(ter++, 1), singleItem.O_Desc, "", "", FormatHelper.Num2Pic(singleItem.Amt1, 1), "" };
                            AddRowToTable(rValues, iTbl);

                            break;
                        default:
                            // An unhandled code shows a message box and the loop moves on.
                            MessageBox.Show("Sam to Implement : " + singleItem.P_Fix_Cd);
                            break;
                    }
                }

                rValues = new string[] {
					"", "Total Perquisites Provided", "", "", "", FormatHelper.Num2Pic(prqTotals, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[4].TotalCell = RTotals.Single;
            }
            return prqTotals;
        }

        /// <summary>
        /// Value of rent-free quarters. Employer category 1 takes the annual rental value. Other
        /// categories take the smaller of a city-based percentage of salary and the rental value,
        /// less any rent paid by the employee (floored at zero). A percentage of the furniture
        /// value is then added in either case.
        /// </summary>
        double RentFreeQtr(iTable iTbl, Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pRfqItem, int bCtr) {
            SalaryRfq rfqItem = new SalaryRfq(pRfqItem);
            Parameter rfqParam = MasterParams.Instance.GetByPFixCd("01PrkRFQ");

            double annSal = rfqItem.AnnualSalary;
            double rentalVal = rfqItem.RentalValue;
            double perqVal = 0;
            double furnPerq = 0;
            double furnVal = 0;
            double pcntSalVal = 0;
            double salPcent = 0;
            double furnPcent = 0;

            string txtz = rfqParam.P_Items + " (" + rfqItem.CityDesc + ")";

            rValues = new string[] {
				FormatHelper.alphaLower.Substring(bCtr++, 1), txtz, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 3);

            furnVal = rfqItem.Furniture;
            // City 1 and City 2 have their own slab keys; every other city value uses the
            // RFQ_LpcSal slab.
            if (rfqItem.City == 1) //MPC
            {
                salPcent = mDicParamSlabs["RFQ_MpcSal"].DblValue;
            }
            else if (rfqItem.City == 2) //OPC
            {
                salPcent = mDicParamSlabs["RFQ_OpcSal"].DblValue;
            }
            else //LPC
            {
                salPcent = mDicParamSlabs["RFQ_LpcSal"].DblValue;
            }

            if (furnVal > 0) {
                // The furniture percentage always comes from RFQ_MpcFH, whatever the city.
                furnPcent = mDicParamSlabs["RFQ_MpcFH"].DblValue;
                furnPerq = (furnVal * furnPcent) / 100;
                rValues = new string[] { "", "Value of Furniture & H Apllcs.", "", FormatHelper.Num2Pic(furnVal, 1), "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
            }

            if (pOneSalCo.Catgory == 1) {
                // The amount moves one column left when a furniture addition follows, so the two
                // figures line up for the sum.
                int col = (furnVal > 0) ? 1 : 2;

                rValues = new string[] {
					"", "Annl.R.Val.of Accmdtn.", "", "", "", "" };

                rValues[2 + col] = FormatHelper.Num2Pic(rentalVal, 1);
                rr = AddRowToTable(rValues, iTbl);

                perqVal = rentalVal;
            }
            else {
                rValues = new string[] { "", "Salary Amount", FormatHelper.Num2Pic(annSal, 0), "", "", "" };
                rr = AddRowToTable(rValues, iTbl);

                pcntSalVal = (annSal * salPcent) / 100;

                rValues = new string[] { "", salPcent.ToString() + "% of Salary", "", FormatHelper.Num2Pic(pcntSalVal, 1), "", "" };
                rr = AddRowToTable(rValues, iTbl);

                rValues = new string[] { "", "Annl.R.Val.of Accmdtn.", "", FormatHelper.Num2Pic(rentalVal, 1), "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);

                // The least value is kept in column 3 when a rent deduction or a furniture
                // addition follows, and otherwise goes to column 4 as the final figure.
                int col = (furnVal > 0 || rfqItem.RentPd_Emplyee > 0) ? 3 : 4;
                double leastVal = Math.Min(pcntSalVal, rentalVal);
                rValues = new string[] { "", "Least of the above two", "", "", "", "" };
                rValues[col] = FormatHelper.Num2Pic(leastVal, 1);
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[3].TotalCell = RTotals.Single;

                perqVal = leastVal;

                // Example: a salary of 500000 at 15 gives 75000, which against a rental value of
                // 90000 leaves 75000. Taking off 20000 paid by the employee gives 55000.
                if (rfqItem.RentPd_Emplyee > 0) {
                    col = (furnVal > 0) ? 3 : 4;
                    perqVal -= rfqItem.RentPd_Emplyee;
                    perqVal = perqVal < 0 ? 0 : perqVal;

                    rValues = new string[] { "", "Less : Rent paid by Employee", "", FormatHelper.Num2Pic(rfqItem.RentPd_Emplyee, 1), "", "" };
                    rr = AddRowToTable(rValues, iTbl, 1, 2);

                    rValues = new string[] { "", "", "", "", "", "" };
                    rValues[col] = FormatHelper.Num2Pic(perqVal, 1);
                    rr = AddRowToTable(rValues, iTbl, 1, 2);
                    rr[3].TotalCell = RTotals.Double;
                }
            }

            // Continuing the example, furniture worth 50000 at a slab value of 10 adds 5000, for a
            // perquisite of 60000.
            if (furnVal > 0) {
                rValues = new string[] { "", "Add :- 10% of Furniture", "", FormatHelper.Num2Pic(furnPerq, 1), "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                perqVal += furnPerq;

                rValues = new string[] { "", "", "", "", FormatHelper.Num2Pic(perqVal, 1), "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[3].TotalCell = RTotals.Double;
            }

            return perqVal;
        }

        /// <summary>
        /// Concessional rent is (licence fees + furniture value) − (rent recoverable + furniture
        /// charges), floored at zero. Example: (30000 + 10000) − (12000 + 3000) = 25000.
        /// </summary>
        double CRA_G(iTable iTbl, Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pOthrItem, int bCtr) {
            SalaryCra_G craItem = new SalaryCra_G(pOthrItem);
            Parameter craParam = MasterParams.Instance.GetByPFixCd("01PrkCraG");

            double licFees = craItem.LicenseFees;
            double furnVal = craItem.Val_FurnFixtr;
            double rentRcvrbl = craItem.RentRcvrbl;
            double furnChrgs = craItem.Chrgs_FurnFixtr;

            double concRent = 0;
            double totVal = 0;
            double totRcvrbl = 0;

            string title = craParam.P_Items;
            rValues = new string[] { FormatHelper.alphaLower.Substring(bCtr++, 1), title, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 5);

            rValues = new string[] { "", "License Fees", FormatHelper.Num2Pic(licFees, 0), "", "", "" };
            AddRowToTable(rValues, iTbl);

            rValues = new string[] { "", "Add : Value of Furntr.& Fixtr.", FormatHelper.Num2Pic(furnVal, 0), "", "", "" };
            rr = AddRowToTable(rValues, iTbl);
            rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

            totVal = licFees + furnVal;
            rValues = new string[] { "", "", "", FormatHelper.Num2Pic(totVal, 1), "", "" };
            rr = AddRowToTable(rValues, iTbl);
            rr[2].TotalCell = RTotals.Double;

            rValues = new string[] { "", "Rent Recoverable From Employee", FormatHelper.Num2Pic(rentRcvrbl, 0), "", "", "" };
            rr = AddRowToTable(rValues, iTbl);
            rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

            rValues = new string[] { "", "Add : Charges for Furntr. & Fixtr.", FormatHelper.Num2Pic(furnChrgs, 0), "", "", "" };
            rr = AddRowToTable(rValues, iTbl);
            rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

            totRcvrbl = rentRcvrbl + furnChrgs;
            rValues = new string[] { "", "", "", FormatHelper.Num2Pic(totRcvrbl, 1), "", "" };
            rr = AddRowToTable(rValues, iTbl);
            rr[2].TotalCell = RTotals.Double;

            concRent = totVal - totRcvrbl;
            concRent = concRent < 0 ? 0 : concRent;

            rValues = new string[] { "", "Concessional Rent", "", "", FormatHelper.Num2Pic(concRent, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[3].TotalCell = RTotals.Double;

            return concRent;
        }

        /// <summary>
        /// Concessional rent is the city percentage of salary plus the furniture value, less rent
        /// from the employee, floored at zero.
        /// </summary>
        double CRA_O(iTable iTbl, Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pOthrItem, int bCtr) {
            SalaryCra_O craItem = new SalaryCra_O(pOthrItem);
            Parameter craParam = MasterParams.Instance.GetByPFixCd("01PrkCraO");
            double annSal = craItem.AnnualSalary;
            double furnVal = craItem.Val_FurnFixtr;
            double rentFromEmp = craItem.RentFromEmpyee;
            double concRent = 0;
            double accmVal = 0;
            // Indexed by City, so City 1, 2 and 3 give 15, 10 and 7.5, and City 0 gives 0. Any
            // City outside 0 to 3 makes the index throw IndexOutOfRangeException.
            double[] cityPcents = new double[] { 0, 15, 10, 7.5 };

            double cityPcent;
            string title = craParam.P_Items + " (" + craItem.CityDesc + ")";
            rValues = new string[] { FormatHelper.alphaLower.Substring(bCtr++, 1), title, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 5);

            rValues = new string[] { "", "Annual Salary", FormatHelper.Num2Pic(annSal, 0), "", "", "" };
            rr = AddRowToTable(rValues, iTbl);

            cityPcent = cityPcents[craItem.City];

            string txt = cityPcent + "% of Salary)";
            // Example: a salary of 400000 in City 2 gives 40000; with 10000 of furniture and 12000
            // of rent, the concessional rent is 38000.
            accmVal = (annSal * cityPcent) / 100;

            rValues = new string[] {
				"", "Value of Accommodation (" + txt + ")", "", FormatHelper.Num2Pic(accmVal, 0), "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

            accmVal = accmVal + furnVal;
            if (furnVal > 0) {
                rValues = new string[] { "", "Add : Value of Furntr.& Fixtr.", "", FormatHelper.Num2Pic(furnVal, 0), "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

                rValues = new string[] { "", "", "", FormatHelper.Num2Pic(accmVal, 0), "", "" };
                rr = AddRowToTable(rValues, iTbl);
                rr[3].TotalCell = RTotals.Single;
            }

            rValues = new string[] { "", "Less : Rent from Employee", "", FormatHelper.Num2Pic(craItem.RentFromEmpyee, 0), "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);

            concRent = accmVal - craItem.RentFromEmpyee;
            concRent = concRent < 0 ? 0 : concRent;

            rValues = new string[] { "", "Concessional Rent", "", "", FormatHelper.Num2Pic(concRent, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[3].TotalCell = RTotals.Double;

            return concRent;
        }

        /// <summary>
        /// Concessional rent is the smaller of the rent paid by the employer and 15% of salary,
        /// plus the furniture value, less rent from the employee, floored at zero. pcntSal is
        /// reused for the running value.
        /// </summary>
        double CRA_L(iTable iTbl, Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pOthrItem, int bCtr) {
            SalaryCra_L craItem = new SalaryCra_L(pOthrItem);
            Parameter craParam = MasterParams.Instance.GetByPFixCd("01PrkCraL");
            double rentPaid = craItem.RentPdByEmpyr;
            double annSal = craItem.AnnualSalary;
            double furnVal = craItem.Val_FurnFixtr;
            double rentFromEmp = craItem.RentFromEmpyee;
            double concRent = 0;
            double pcntSal = 0;

            string title = craParam.P_Items;
            rValues = new string[] { FormatHelper.alphaLower.Substring(bCtr++, 1), title, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 5);

            rValues = new string[] { "", "Annual Salary", FormatHelper.Num2Pic(craItem.AnnualSalary, 0), "", "", "" };
            rr = AddRowToTable(rValues, iTbl);

            rValues = new string[] {
				"", "Actual Rent paid by Employer", "", FormatHelper.Num2Pic(rentPaid, 0), "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

            pcntSal = (annSal * 15) / 100;

            rValues = new string[] { "", "15% of Annual Salary", "", FormatHelper.Num2Pic(pcntSal, 0), "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

            // An empty row whose column 3 carries a double rule under the two figures being
            // compared.
            rValues = new string[] { "", "", "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[3].TotalCell = RTotals.Double;

            // Example: rent of 70000 against 15% of a 400000 salary (60000) gives 60000. With 5000
            // of furniture and 10000 of rent from the employee, the concessional rent is 55000.
            double tmpA = Math.Min(rentPaid, pcntSal);

            rValues = new string[] { "", "Lower of the above two", "", FormatHelper.Num2Pic(tmpA, 0), "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

            pcntSal = tmpA + furnVal;

            if (furnVal > 0) {
                rValues = new string[] { "", "Add : Value of Furntr.& Fixtr.", "", FormatHelper.Num2Pic(furnVal, 0), "", "" };
                rr = AddRowToTable(rValues, iTbl, 1, 2);
                rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

                rValues = new string[] { "", "", "", FormatHelper.Num2Pic(pcntSal, 0), "", "" };
                rr = AddRowToTable(rValues, iTbl);
                rr[3].TotalCell = RTotals.Single;
            }

            rValues = new string[] { "", "Less : Rent from Employee", "", FormatHelper.Num2Pic(craItem.RentFromEmpyee, 0), "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);

            concRent = pcntSal - craItem.RentFromEmpyee;
            concRent = concRent < 0 ? 0 : concRent;

            rValues = new string[] { "", "Concessional Rent", "", "", FormatHelper.Num2Pic(concRent, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[3].TotalCell = RTotals.Double;

            return concRent;
        }

        /// <summary>
        /// Concessional rent is the smaller of 24% of salary and the hotel charges, less rent from
        /// the employee, floored at zero. No furniture is involved.
        /// </summary>
        double CRA_H(iTable iTbl, Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pOthrItem, int bCtr) {
            SalaryCra_H craItem = new SalaryCra_H(pOthrItem);
            Parameter craParam = MasterParams.Instance.GetByPFixCd("01PrkCraH");

            double annSal = craItem.AnnualSalary;
            double hotelChrgs = craItem.HotelChrgsPd;
            double rentFromEmp = craItem.RentFromEmpyee;
            double concRent = 0;
            double accmVal = 0;
            double lowerVal = 0;

            string title = craParam.P_Items;
            rValues = new string[] { FormatHelper.alphaLower.Substring(bCtr++, 1), title, "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 5);

            rValues = new string[] { "", "Annual Salary", FormatHelper.Num2Pic(craItem.AnnualSalary, 0), "", "", "" };
            rr = AddRowToTable(rValues, iTbl);

            accmVal = (annSal * 24) / 100;

            rValues = new string[] {
				"", "Accommodation Value (24% of Salary", "", FormatHelper.Num2Pic(accmVal, 0), "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

            rValues = new string[] {
				"", "Actual charges paid to Hotel", "", FormatHelper.Num2Pic(hotelChrgs, 0), "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

            rValues = new string[] { "", "", "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[3].TotalCell = RTotals.Double;

            // Example: a salary of 300000 gives 72000; hotel charges of 50000 give 50000, and with
            // 8000 of rent the concessional rent is 42000.
            lowerVal = Math.Min(accmVal, hotelChrgs);

            rValues = new string[] { "", "Lower of the above two", "", FormatHelper.Num2Pic(lowerVal, 0), "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

            rValues = new string[] { "", "Less : Rent from Employee", "", FormatHelper.Num2Pic(craItem.RentFromEmpyee, 0), "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);

            concRent = lowerVal - craItem.RentFromEmpyee;
            concRent = concRent < 0 ? 0 : concRent;

            rValues = new string[] { "", "Concessional Rent", "", "", FormatHelper.Num2Pic(concRent, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);
            rr[3].TotalCell = RTotals.Double;

            return concRent;
        }

        /// <summary>
        /// Returns the taxable value of a free or concessional education facility. Only when
        /// ByEmployer is 2 and the net amount is within EF_Max × children × 12 does it become zero;
        /// an amount above that limit stays wholly taxable.
        /// </summary>
        double EducFaclty(iTable iTbl, Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pOthrItem, int bCtr) {
            SalaryEduFacility eduItem = new SalaryEduFacility(pOthrItem);
            Parameter eduParam = MasterParams.Instance.GetByPFixCd("01PrkEF");

            double netAmt = eduItem.NetAmt;
            double maxPerChild = 0;
            double maxExempt = 0;

            string txt = "Net Amt.of Free/Concesnl.Education";
            rValues = new string[] { FormatHelper.alphaLower.Substring(bCtr++, 1), txt, "", "", "", "" };

            if (eduItem.ByEmployer == 2)
            {
                maxPerChild = mDicParamSlabs["EF_Max"].DblValue;
                maxExempt = maxPerChild * eduItem.NoOfChildrn * 12;

                // Example: with an EF_Max of 100 and 2 children, the limit is 2400. A net amount
                // of 2000 is exempted, while 3000 stays at 3000.
                if (netAmt <= maxExempt) {
                    // The amount is printed on the description row, and rValues is then replaced
                    // by the exemption row, which receives the zero in column 4 below.
                    rValues[3] = FormatHelper.Num2Pic(netAmt, 1);
                    rr = AddRowToTable(rValues, iTbl, 1, 2);

                    txt = "Less :- Exempted Upto (" + maxPerChild + "x12x" + eduItem.NoOfChildrn + ")";
                    rValues = new string[] { "", txt, "", FormatHelper.Num2Pic(maxExempt, 1), "", "" };
                    netAmt = 0;
                }
            }

            // Column 4 of the description row when nothing was exempted, or of the exemption row
            // when the amount was exempted.
            rValues[4] = FormatHelper.Num2Pic(netAmt, 1);
            rr = AddRowToTable(rValues, iTbl, 1, 2);

            return netAmt;
        }

        /// <summary>
        /// Returns the car perquisite as the monthly rate times the months worked from the employer
        /// record. The rate is chosen from four slabs by whether the employer maintains the car and
        /// whether Hp_16 is Yes, and it rises by the chauffeur slab when ByChauffr is Yes.
        /// </summary>
        double MotorCar(iTable iTbl, Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pOthrItem, int bCtr) {
            SalaryMCar carItem = new SalaryMCar(pOthrItem);
            int mnthsWrkd = pOneSalCo.Mnths_Wrkd;
            double carAllwnc = 0;
            double mnthRate = 0;
            double chauffrAmt = 0;
            string txt;

            bool byEmployer = carItem.ByEmployer == (int)Condition.IsYes;
            bool hp16 = carItem.Hp_16 == (int)Condition.IsYes;
            bool withChauffr = carItem.ByChauffr == (int)Condition.IsYes;

            // The heading ends in "Employer" or "Employee" depending on byEmployer.
            rValues = new string[] {
				FormatHelper.alphaLower.Substring(bCtr++, 1), "Motor Car Maintained by Employe" + (byEmployer ? "r" : "e"), "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 1, 3);

            if (byEmployer) {
                if (hp16) {
                    mnthRate = mDicParamSlabs["MC_R_GT_HP16"].DblValue;
                    txt = "Horse Power >= 16";
                }
                else {
                    mnthRate = mDicParamSlabs["MC_R_LT_HP16"].DblValue;
                    txt = "Horse Power < 16";
                }
            }
            else {
                if (hp16) {
                    mnthRate = mDicParamSlabs["MC_E_GT_HP16"].DblValue;
                    txt = "Horse Power >= 16";

                }
                else {
                    mnthRate = mDicParamSlabs["MC_E_LT_HP16"].DblValue;
                    txt = "Horse Power < 16";
                }
            }

            rValues = new string[] { "", txt, "", FormatHelper.Num2Pic(mnthRate, 1), "", "" };
            rr = AddRowToTable(rValues, iTbl);

            if (withChauffr) {
                chauffrAmt = mDicParamSlabs["MC_CHAUFR_Y"].DblValue;
                rValues = new string[] {
					"", "Allowance of Chauffeur per month", "", FormatHelper.Num2Pic(chauffrAmt, 1), "", "" };
                mnthRate += chauffrAmt;
                AddRowToTable(rValues, iTbl, 1, 2);
            }
            // Example: a rate of 1800 plus 900 for a chauffeur over 12 months gives 2700 × 12 =
            // 32400.
            carAllwnc = mnthRate * mnthsWrkd;
            txt = "Motor Car Allowance  (" + FormatHelper.Num2Pic(mnthRate, 0) + " x " + mnthsWrkd + ")";
            rValues = new string[] {
				"", txt, "", "", FormatHelper.Num2Pic(carAllwnc, 1), "" };
            rr = AddRowToTable(rValues, iTbl, 1, 2);

            return carAllwnc;
        }

        /// <summary>
        /// Medical reimbursement is taxable only above the RMed_Max slab. The whole amount is
        /// printed first, then the cap and the taxable remainder.
        /// </summary>
        double ReimbMedExp(iTable iTbl, Anx_Sal_Mn pOneSalCo, Anx_Sal_Othr pOthrItem, int bCtr) {
            Parameter medParam = MasterParams.Instance.GetByPFixCd("01PrkMedReImb");
            double medAmt = pOthrItem.Amt1;
            double txExcpD = 0;

            string txt = medParam.P_Items;
            rValues = new string[] { FormatHelper.alphaLower.Substring(bCtr++, 1), txt, "", FormatHelper.Num2Pic(medAmt, 1), "", "" };
            rr = AddRowToTable(rValues, iTbl);
            rr[1].Merged = true;
            rr[1].Para.Texts[0].SetIndent(RIndent.SubIndent, 2);

            txExcpD = mDicParamSlabs["RMed_Max"].DblValue;
            // Example: with a cap of 15000, 20000 gives 5000 and 12000 gives 0. An amount exactly
            // equal to the cap also gives 0.
            medAmt = (medAmt >= txExcpD) ? medAmt - txExcpD : 0;

            txt = "Less :- Maximum Allowed";
            rValues = new string[] { "", txt, "", FormatHelper.Num2Pic(txExcpD, 1), FormatHelper.Num2Pic(medAmt, 1), "" };
            rr = AddRowToTable(rValues, iTbl);
            rr[1].Merged = true;

            return medAmt;
        }



    }
}
