/*
 * Builds the 'Income from Other Sources' annex and records its figures. DefineLogic prints a
 * header, title, content table and notes, but only when main or minor income data exists.
 * constructContent walks the "051" income parameters in master order and hands each non-empty
 * record group to a helper; each helper adds rows to the shared table and returns the amount it
 * contributes, which is then sorted into lottery, anonymous, interest, trust and other totals.
 * "052" deductions are subtracted, minor income is added, the taxable total is printed, and every
 * entry gathered in mDic2Save is passed to SaveAsFinalValue. Helpers share rr, rValues and
 * bulletCtr as scratch state, and HorseRaceExpr needs mHorseR set by the "051HRace" branch earlier
 * in the same run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Lib = BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Reports
{
	using BrileNex.Apps0910.Reports;
	using abstraction.reporting;
	using BrileNex.ITax0910.Data;
	
	/// <summary>
	/// Report to print 'Income from Other Sources' in IT Return
	/// </summary>	
	
	internal class RepIfos : iTaxRLogic
	{
		#region MEMBERS/PROP/CONSTRUCTORS
		/// <summary>
		/// Options given to the constructor; they supply the income and deduction records, notes,
		/// minor-income data and header info read throughout the report.
		/// </summary>
		private RoIfos mRepOptions = null;
		
		internal RepIfos(RoIfos pOptions) : base((BrileNex.Apps0910.Reports.ReportOptionsBasic) pOptions)
		{
			mRepOptions = pOptions;
            // Slab table "05" is loaded once here; LicComssn, UtiMF, FlyPnsn and GiftTax read
            // their ceilings, rates and divisors from it by key.
            mDicParamSlabs = Data.ParamSlabMaster.Instance.GetSlabTable("05");
		}

        /// <summary>
        /// Result key to amount, filled by constructContent, Deductions and the helpers; a later
        /// write to the same key replaces the earlier one, and every entry is saved at the end of
        /// constructContent.
        /// </summary>
        public Dictionary<string, double> mDic2Save = new Dictionary<string, double>();
		// local fields
		double mHorseR = 0;
		/// <summary>
		/// Horse-race expense from the first "052ExpHrace" record, set only in HorseRaceExpr; with
		/// mHorseR (income from the "051HRace" branch) it gives the net horse-race result, and both
		/// are reset in DefineLogic.
		/// </summary>
		double mHorseRExp = 0;
		/// <summary>
		/// Running item number for the first column; it is pre-incremented, so the first item
		/// prints as "1.", and Deductions resets it so deduction items number from 1 again.
		/// </summary>
		int bulletCtr = 0;
		/// <summary>
		/// Holds the separate NSC detail tables so that RemoveNSCItems can take them back out of
		/// the report.
		/// </summary>
		internal IElementCollection iecNscItems;

		/// <summary>
		/// Scratch row: the last row added by any method; constructContent relies on it still
		/// pointing at its own last row when it sets the page-break rule.
		/// </summary>
		private iRow rr;
		/// <summary>
		/// Scratch cell texts for the next row; every method overwrites it before each
		/// AddRowToTable call.
		/// </summary>
		private string[] rValues;
		
		#endregion
		
		#region REPORT LOGIC

        /// <summary>
        /// Fresh horse-race values and a new NSC collection are set on every run, so a repeated
        /// call does not carry over earlier amounts; if neither main nor minor data exists, nothing
        /// is added to the report.
        /// </summary>
        public override void DefineLogic()
        {
            // 1. set some fields
            mHorseR = 0; mHorseRExp = 0;
            iecNscItems = new IElementCollection(Report);

            // Minor income is checked under "071_IFOS", the same code constructContent later
            // passes to Cal_MinorIncm.
            if(mRepOptions.Info.HasData || (mRepOptions.MinorInfo.HasData("071_IFOS")))
            {
                // Numbering restarts so income items begin at "1.".
                bulletCtr = 0;
                constructPageHeader();
                constructPageTitle("INCOME FROM OTHER SOURCES");
                constructContent();
                AnxNotes();
            } // if someData
        } // DefineLogic()
		
		private void constructPageHeader()
		{
			// The annex header is built from the ClyOffInfo part of the options.
			ConstructAnxHeader(mRepOptions.ClyOffInfo);
		} // constructPageHeader()
  
        internal void AnxNotes()
        {
            // Delegates to the inherited overload with the notes stored in the options.
            AnxNotes(mRepOptions.Info.AnxNotes);
  
       } // AnxNotes()

        /// <summary>
        /// Prints every income group, the deductions, minor income and taxable total into one
        /// table, then saves all gathered figures; amounts go into column 5 for item totals and
        /// column 4 for sub-amounts.
        /// </summary>
        internal void constructContent()        
		{            
            // Working collection over all income records; indexing it by a parameter code gives
            // the records for that code.
            IfosCollection lCollWorking = new IfosCollection(mRepOptions.Info.IfosMn);
            double lAmt = 0;
            double lAmt_Lotry = 0;
			double lAmt_Anony = 0; // 051AnymsDontn
            double lAmt_Dividend = 0;
            double lAmt_Interest = 0;
            double lAmt_Trust = 0; // 051VolCon12
            double lAmt_Others = 0;
            double lAmt_Deductions = 0;
            double lAmt_Ifos = 0;
            double lAmt_minIncome = 0;
            double lAmt_WrkgTot = 0;
            string lKey;

            // Six columns: bullet, description, quantity, TDS, inner amount and outer total,
            // aligned left for the first three and right for the rest.
            int[] lColWidths = new int[] { 3, 0, 8, 8, 12, 14 };
			RHAlignment[] lAligns = new RHAlignment[] { RHAlignment.Near, RHAlignment.Near, RHAlignment.Near, RHAlignment.Far, RHAlignment.Far, RHAlignment.Far };
            iTable lTbl = iTaxRLogic.ConstructDefinedTable(report, lColWidths, lAligns);

			// Printing order follows the master parameter list for "051", not the order of
			// records; codes with no records are skipped.
			foreach (Parameter lConsIfos in MasterParams.Instance["051"])
            {
                lKey = lConsIfos.P_Fix_Cd;

                IfosCollection lCollSub = lCollWorking[lKey];
                if (lCollSub.Count > 0)
                {
                    // lAmt always gets the item's contribution; the buckets decide how it is
                    // reported in mDic2Save, and lAmt_Dividend is only scratch for the current
                    // item.
                    switch (lKey)
					{
						// Lottery income is stored under its own code by GenericContent and kept
						// apart so it can be excluded from the working totals.
						case "051Lotry":
                            lAmt_Lotry = GenericContent(lTbl, lCollSub, lKey, true);
                            lAmt += lAmt_Lotry;
                            break;

						case "051HRace":
                            // Only a positive horse-race result is added to income; a negative one
                            // stays in mHorseR for the loss note, e.g. -500 adds 0.
                            mHorseR = GenericContent(lTbl, lCollSub, lKey, true);
                            lAmt += (mHorseR > 0 ? mHorseR : 0);
                            break;

						case "051AnymsDontn":
                            lAmt_Anony = GenericContent(lTbl, lCollSub, lKey, true);
                            lAmt += lAmt_Anony;
                            break;

						case "051DivNotXmptd":
                            // Dividends are saved under their own key but join no bucket, so they
                            // count only in the overall total.
                            lAmt_Dividend = GenericContent(lTbl, lCollSub, lKey, true);
                            lAmt += lAmt_Dividend;
                            mDic2Save["Os_DivNotXmptd"] = lAmt_Dividend;

                            break;

						case "051Lic":
                            // LIC commission returns the amount net of relief and is counted as
                            // other income.
                            lAmt_Dividend = LicComssn(lTbl, lCollSub);
                            lAmt += lAmt_Dividend;
                            lAmt_Others += lAmt_Dividend;
                            mDic2Save["Encl_5os04_LicCmsn"] = lAmt_Dividend;  //add these values to dictionary
                            break;

						case "051UtiMF":
                            lAmt_Dividend = UtiMF(lTbl, lCollSub);
                            lAmt += lAmt_Dividend;
                            mDic2Save["Encl_5os05_UtiMfCmsn"] = lAmt_Dividend;
                            lAmt_Others += lAmt_Dividend;
                            break;

						case "051FPnsn":
                            lAmt_Dividend = FlyPnsn(lTbl, lCollSub);
                            lAmt += lAmt_Dividend;
                            lAmt_Others += lAmt_Dividend;
                            mDic2Save["Os_FmlyPnsn"] = lAmt_Dividend;
                            break;

						// Both gift codes share GiftTax; the code is passed so it can pick the
						// matching exemption ceiling.
						case "051Gift56_2v":
						case "051Gift56_2v2":
                            lAmt_Dividend = GiftTax(lTbl, lCollSub, lKey);
                            lAmt += lAmt_Dividend;
                            lAmt_Others += lAmt_Dividend;
                            break;

						case "051Others":
                            lAmt_Dividend = Others(lTbl, lCollSub);
                            lAmt += lAmt_Dividend;
                            lAmt_Others += lAmt_Dividend;
                            break;

						case "051NscAcc":
                            // NSC accrued interest prints a summary line plus its own detail table
                            // and counts as interest.
                            lAmt_Dividend = NscIntAccrd(lTbl, lCollSub);
                            lAmt += lAmt_Dividend;
                            lAmt_Interest += lAmt_Dividend;
                            break;

                        default:
							// Any other code is printed generically without being stored by code;
							// the checks below then save specific codes and pick a bucket,
							// defaulting to other income.
							lAmt_Dividend = GenericContent(lTbl, lCollSub, lKey, false);
                            lAmt += lAmt_Dividend;
                            if (lKey.Equals("051DebInt"))
                            {
                                mDic2Save["Encl_5os01_DebInt"] = lAmt_Dividend;
                                lAmt_Interest += lAmt_Dividend;
                            }
                            else if (lKey.Equals("051SecInt"))
                            {
                                mDic2Save["Encl_5os01_SecInt"] = lAmt_Dividend;
                                lAmt_Interest += lAmt_Dividend;
                            }
                            else if (lKey.Equals("051LoanInt"))
                            {
                                mDic2Save["Encl_5os02_LoanInt"] = lAmt_Dividend;
                                lAmt_Interest += lAmt_Dividend;
                            }

                            else if (lKey.Equals("051FDInt"))
                            {
                                mDic2Save["Encl_5os03_FdInt"] = lAmt_Dividend;
                                lAmt_Interest += lAmt_Dividend;
                            }
                            else if (lKey.Equals("051RentalIncm"))
                            {
                                // Rental income is saved but added to no bucket, so it counts only
                                // in lAmt.
                                mDic2Save["Os_RentalIncm"] = lAmt_Dividend;                                
                            }
                            else if (lKey.Equals("051HsgFinInt") || lKey.Equals("051GovtSec") || lKey.Equals("051BnkInt") || lKey.Equals("051NscEnc") || lKey.Equals("051NscAcc") || lKey.Equals("051InfraB") || lKey.Equals("051DepFH") || lKey.Equals("051DepHB") || lKey.Equals("051OthrInt"))
                            {
                                // These interest codes are summed into the interest bucket without
                                // separate entries.
                                lAmt_Interest += lAmt_Dividend;
                            }
                            else if (lKey.Equals("051VolCon12") || lKey.Equals("051VcCorpusTrust"))   //dont save vol_ con until all transaction keys change..
                            {
                                // Voluntary contributions go to the trust bucket instead of other
                                // income.
                                lAmt_Trust += lAmt_Dividend;
                            }
                            else 
                                lAmt_Others += lAmt_Dividend;
                            break;
					} // switch
                } // some records
            } // for lConsIfos

			// Working total before deductions and minor income, without lottery, anonymous
			// donations and positive horse racing; e.g. 10000 total, 2000 lottery, 0 anonymous,
			// 1000 horse racing gives 7000.
			lAmt_WrkgTot = lAmt - lAmt_Lotry - lAmt_Anony - (mHorseR < 0 ? 0 : mHorseR);

            // Deductions run only when deduction records exist; otherwise lAmt_Deductions stays 0
            // and no subtotal line is printed.
            if (mRepOptions.Info.IfosDed.Length > 0)
                lAmt_Deductions = Deductions(lTbl, lAmt);
            lAmt -= lAmt_Deductions;

            // 4. display MinIncome for Other Sources
            Cal_MinorIncm lMnr = new Cal_MinorIncm(mRepOptions.MinorInfo, new string[] { "071_IFOS" });
            // Minor income is printed against the total after deductions.
            Print_MnrIncm(lTbl, lMnr, 0, 4, lAmt, false, false, "Mn");

            // dMnrFnl is the final minor income that is added to the taxable total.
            lAmt_minIncome = lMnr.dMnrFnl;
            lAmt += lAmt_minIncome;

            // Minor-income entries are saved only when nonzero, as "MnrFnl_OS" plus indexed keys
            // "MnrFnl_OS.0", "MnrFnl_OS.1" and so on, one per value returned by Wrkg_Tot2Save.
            if (lAmt_minIncome != 0)
            {
                mDic2Save["MnrFnl_OS"] = lAmt_minIncome;
                double[] lMnrArr;
                lMnrArr = lMnr.Wrkg_Tot2Save(lMnr);
                for (int ctr = 0; ctr < lMnrArr.Length; ctr++)
                    mDic2Save["MnrFnl_OS" + "." + ctr] = lMnrArr[ctr];
            }
            // Taxable total row, shown bold with a double underline in the outer column.
            rValues = new string[] { "TAXABLE INCOME from Other Sources", "", "", "", "", Lib.FormatHelper.Num2Pic(lAmt, 2) };
            rr = AddRowToTable(rValues, lTbl, 0, 3);
            rr[0].TextStyle = RTextStyle.NormalBold;
            rr[5].TextStyle = RTextStyle.NormalBold;
            rr[5].TotalCell = RTotals.DoubleUnderline;
            // Hrc wrkng
            lAmt_Dividend = mHorseR - mHorseRExp;
            if (lAmt_Dividend < 0)  // loss from hrc, shd show under other income
            {
                lAmt_Dividend = Math.Abs(lAmt_Dividend);
                mDic2Save["Os_HorseLoss"] = lAmt_Dividend;
                rValues = new string[] { "* Note : Loss arising from Race Horses", "", "", "", Lib.FormatHelper.Num2Pic(lAmt_Dividend, 1), "" };                
				rr = AddRowToTable(rValues, lTbl, 0, 4);
            } 
            else  // positive incm from hrc, part of 'business incm'
                mDic2Save["Os_HorseIncm"] = lAmt_Dividend;

            // rr is either the loss note or the taxable row, whichever was added last.
            rr.PageBreakUnlessMinLines = 8;

            // Final taxable figure after deductions and minor income.
            mDic2Save["FnlOrg_OS"] = lAmt;
            #region OtherSources : for Dic2Save
            mDic2Save["Os_LotryIncm"] = lAmt_Lotry;
            mDic2Save["Os_AnonyDontn"] = lAmt_Anony;
            mDic2Save["Os_IntIncm"] = lAmt_Interest;
            mDic2Save["Os_TrustIncm"] = lAmt_Trust;
            // Minor income is reported as part of other income.
            mDic2Save["Os_OthrIncm"] = lAmt_Others + lAmt_minIncome;//#2.2.2
            
			//#2.3.2, for additional prompts in profession form
            mDic2Save["Os_IncmWoHR_Ltry"] = lAmt_WrkgTot + lAmt_minIncome;
            // Final total without lottery and positive horse racing; anonymous donations and
            // deductions stay in, e.g. 9000 final, 2000 lottery, 1000 horse racing gives 6000.
            mDic2Save["Os_BalIncmWoHR_Ltry"] = lAmt - lAmt_Lotry - (mHorseR < 0 ? 0 : mHorseR);
            #endregion
            report.AddPara();

            #region saveToDb
            // Keys listed here are saved with false as the last argument, and all other keys with
            // true.
            ArrayList lCreate = new ArrayList();            
            lCreate.Add("FnlOrg_OS");
            lCreate.Add("Encl_3bp01_Pl_Ie_Bs");

            // Every key is saved, including those written by the helpers and by Deductions, such
            // as the per-code entries from GenericContent.
            foreach (string lValToBestored in mDic2Save.Keys)
            {
                bool temp = (!lCreate.Contains(lValToBestored));
                
                SaveAsFinalValue(lValToBestored, Lib.FormatHelper.GiveDbl(mDic2Save[lValToBestored]), temp);
            }
            #endregion
        }
		/// <summary>
		/// Prints the running subtotal with a bottom rule, a "Less" heading, then each "052"
		/// deduction group in master order; it returns the sum of all deductions and saves
		/// depreciation and the remaining general deductions, excluding horse-race expense, under
		/// separate keys.
		/// </summary>
		internal double Deductions(iTable iTbl, double pCurTot)
		{
            double lAmt_IntnDept = 0, lAmt_Dprctn = 0;
            double lAmt = 0, lAmt_Pcrnt = 0;
            IfosCollection lCollWorking = new IfosCollection(mRepOptions.Info.IfosDed);
			// Deduction items are numbered from 1 again.
			bulletCtr = 0;
			string lKey;

            rValues = new string[] { "", "", "", "", "", Lib.FormatHelper.Num2Pic(pCurTot, 2) };
            rr = AddRowToTable(rValues, iTbl);
            rr[5].TotalCell = RTotals.Bottom;

            rValues = new string[] { "Less :- Deductions", "", "", "", "", "" };
            rr = AddRowToTable(rValues, iTbl, 0, 2);
            // The heading gets the no-underline style with '-' as its character.
            rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle._NoUnderline, '-');

			foreach (Parameter lConsIfos in MasterParams.Instance["052"])
			{
                lKey = lConsIfos.P_Fix_Cd;
                IfosCollection lCollSub = lCollWorking[lKey];
                if (lCollSub.Count > 0)
                {
                    switch (lKey)
                    {
						case "052Dprctn":
							// Depreciation is stored under its code and kept apart from other
							// deductions.
							lAmt_Pcrnt = GenericContent(iTbl, lCollSub, lKey, true);
                            lAmt += lAmt_Pcrnt;
                            lAmt_Dprctn += lAmt_Pcrnt;
                            break;

						case "052ExpHrace":
							// Horse-race expense counts only in the returned sum and joins neither
							// saved bucket.
							lAmt_Pcrnt = HorseRaceExpr(iTbl, lCollSub, lKey);
                            lAmt += lAmt_Pcrnt;
							break;

						default:
                            lAmt_Pcrnt = GenericContent(iTbl, lCollSub, lKey, false);
                            lAmt += lAmt_Pcrnt;
                            lAmt_IntnDept += lAmt_Pcrnt;
                            break;
					} // switch
                } // if
            } // for

            // Both keys are written even when zero, replacing any earlier value.
            mDic2Save["Os_Exp_Int"] = lAmt_IntnDept;
            mDic2Save["Os_Dprctn"] = lAmt_Dprctn;

            return lAmt;
		} // Deductions()

        /// <summary>
        /// Prints one income group in one of three layouts and returns its amount: one plain line
        /// for a single record without description, one plain line with TotalAmount when no record
        /// has description, TDS or quantity, or else a header row, one row per record and a total
        /// row; the amount is stored under the code only if nonzero and pStoreFinalValue is set.
        /// </summary>
        internal double GenericContent(iTable iTbl, IfosCollection pCollSub, string FilterPfixCd, bool pStoreFinalValue)
		{
			/* in :
			 * 		filterXxxxcd
			 * out :
			 * 		Totals of index columns
			 * 		Printed summary                         */
			
			double lAmt = 0;
			
			Parameter lKeyVal = MasterParams.Instance.GetByPFixCd(FilterPfixCd);
			// Sorting by counter makes index 0 the first record; callers pass only non-empty
			// collections, so that index exists.
			pCollSub.SortByCounter();
            Anx_Ifos_Mn lRecord = pCollSub[0];
            
            //      Simple summary, if only one record & no description
            //      else give descriptive summary
            if (pCollSub.Count == 1 && !(Lib.UtilsString.HasContent(lRecord.Os_Desc)))
            {
                lAmt = lRecord.Os_Amt;
                rValues = new string[] { (++bulletCtr) + ".", lKeyVal.P_Items, "", "", "", Lib.FormatHelper.Num2Pic(lAmt, 2) };
                rr = AddRowToTable(rValues, iTbl, 1, 4);
            } // if simple summary
            else // descriptive summary, maybe to multiple records
            {
                // Each flag becomes true if any record has a description, positive TDS or positive
                // quantity; together they decide which columns the detailed layout shows.
                bool someDesc = false, someTds = false, someQty = false;
                foreach (Anx_Ifos_Mn lRec in pCollSub)
                {
                    someDesc = someDesc || (Lib.UtilsString.HasContent(lRec.Os_Desc));
                    someTds = someTds || (lRec.Tot_TdsTcs > 0);
                    someQty = someQty || (lRec.Os_Qty > 0); // 077QtyCommtn
                } // for someDesc etc

                if (!someDesc && !someTds && !someQty)
                {
                    // TotalAmount is used here instead of summing the records in a loop.
                    lAmt = pCollSub.TotalAmount;
                    rValues = new string[] { (++bulletCtr) + ".", lKeyVal.P_Items, "", "", "", Lib.FormatHelper.Num2Pic(lAmt, 2) };
                    rr = AddRowToTable(rValues, iTbl, 1, 4);
                } // if
                else
                {
                    rValues = new string[]
                    { (++bulletCtr) + ".",
                        lKeyVal.P_Items,
                        (someQty ? "Quantity" : ""),
                        (someTds ? "T. D. S." : ""),
                        "",
                        ""
                    };
                    rr = AddRowToTable(rValues, iTbl);
                    ((iContent)rr[1].Para.Texts[0]).SetUnderlineProperties(RUnderlineStyle._NoUnderline, '-');
                    rr.PageBreakUnlessMinLines = 5;

                    // With neither quantity nor TDS, cells 1 to 3 are merged; with exactly one,
                    // cell 2 is flagged merged; the same rule is used on each detail row so the
                    // columns line up.
                    if (!someQty && !someTds)
                        rr.MergeMany(1, 3);
                    else if (someQty && !someTds || !someQty && someTds)
                        rr[2].Merged = true;

                    if (someQty)
                        ((iContent)rr[2].Para.Texts[0]).SetUnderlineProperties(RUnderlineStyle._NoUnderline, '-');

                    if (someTds)
                        ((iContent)rr[3].Para.Texts[0]).SetUnderlineProperties(RUnderlineStyle._NoUnderline, '-');

                    int ctr = 0;
					double lCurAmt;
					double lCurTotTds = 0;
					string lM_Qty, lM_Tds;
					double lM_Qty_Val, lM_Tds_Val;
                    foreach (Anx_Ifos_Mn lRec in pCollSub)
                    {
                        lCurAmt = lRec.Os_Amt;
						lM_Tds_Val = lRec.Tot_TdsTcs;
                        lM_Qty_Val = lRec.Os_Qty;
						// Zero quantity or TDS prints as blank rather than a formatted zero.
						lM_Qty = lM_Qty_Val != 0 ? Lib.FormatHelper.Num2Pic(lM_Qty_Val) : "";
						lM_Tds = lM_Tds_Val != 0 ? Lib.FormatHelper.Num2Pic(lM_Tds_Val) : "";

                        lAmt += lCurAmt;
						lCurTotTds += lM_Tds_Val;
                        rValues = new string[]
                        { "",
                          (++ctr).ToString().PadLeft(3) + ". " + lRec.Os_Desc,
                          lM_Qty,
                          lM_Tds,
                            Lib.FormatHelper.Num2Pic(lCurAmt, 1),
                            ""
                        };
                        rr = AddRowToTable(rValues, iTbl);

                        if (!someQty && !someTds)
                            rr.MergeMany(1, 3);
                        else if (someQty && !someTds || !someQty && someTds)
                            rr[2].Merged = true;

						rr[1].Para.SetIndent(RIndent.additionalLeft, 3);
                    } // for
					
                    // The total row shows the summed amount in the outer column and the summed
                    // TDS, or blank if zero, under the TDS column.
                    lCurAmt = lAmt;
                    lM_Tds = lCurTotTds != 0 ? Lib.FormatHelper.Num2Pic(lCurTotTds) : "";
                    rValues = new string[]
                    { "",
                        "   T o t a l",
                        "",
                        lM_Tds,
						"",
						Lib.FormatHelper.Num2Pic(lCurAmt, 2)
                    };
                    rr = AddRowToTable(rValues, iTbl);
					rr[4].TotalCell = RTotals.Bottom;

					if (someTds)
						rr[3].TotalCell = RTotals.Bottom;
					// total for TDS

                    rr.PageBreakUnlessMinLines = 2;
                } // descriptive summary
            } // descriptive summary

            // A zero total is not stored, so no entry is written for that code.
            if ((lAmt != 0) && (pStoreFinalValue))
                mDic2Save[FilterPfixCd] = lAmt;

            return lAmt;
        } // GenericContent()


        /// <summary>
        /// Allowable horse-race expense is the first record's amount, capped at positive horse-race
        /// income, e.g. income 3000 and expense 5000 print 3000, and income -1000 caps it at 0; the
        /// uncapped expense is stored under the code and in mHorseRExp.
        /// </summary>
        internal double HorseRaceExpr(iTable iTbl, IfosCollection pCollSub, string FilterPfixCd)
		{
			double lAmt = 0;

			Parameter lKeyVal = MasterParams.Instance.GetByPFixCd(FilterPfixCd);
			Anx_Ifos_Mn lRecord = pCollSub[0];

			mHorseRExp = lRecord.Os_Amt;
			mDic2Save[FilterPfixCd] = mHorseRExp;

			lAmt = Math.Min(mHorseRExp, (mHorseR < 0 ? 0 : mHorseR));

			// line 1 of 2 // 056ExpHrace, 056ExpHraceLmt
			rValues = new string[] { (++bulletCtr) + ".", lKeyVal.P_Items, "", "", "", Lib.FormatHelper.Num2Pic(lAmt, 2) };
			rr = AddRowToTable(rValues, iTbl, 1, 4);

			// #2.5.3
			if (mHorseRExp > mHorseR) // line 2 of 2 // 056ExpHrace
			{
				// The second line shows the unformatted full expense when it exceeds horse-race
				// income.
				rValues = new string[] { "", "(To the extent available Rs." + mHorseRExp + "/-)", "", "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 1, 4);
			}// if #2.5.3
			return lAmt;
		} // HorseRaceExpr()

		/// <summary>
		/// Each record gets its own numbered line using its own description instead of the
		/// parameter text; the returned value is the sum of their amounts.
		/// </summary>
		internal double Others(iTable iTbl, IfosCollection lCollSub)
		{
			double lAmt_Wrk = 0;
			double lAmt_Others = 0;

			Parameter lKeyVal = MasterParams.Instance.GetByPFixCd("051Others");
			lCollSub.SortByCounter();

			if(lCollSub.Count > 0)
			{
				foreach (Anx_Ifos_Mn lTransRecord in lCollSub)
				{
					lAmt_Wrk = lTransRecord.Os_Amt;

					// line 1 of 2 // 051Others
					rValues = new string[] { (++bulletCtr) + ".", lTransRecord.Os_Desc, "", "", "", Lib.FormatHelper.Num2Pic(lAmt_Wrk, 2) };
					rr = AddRowToTable(rValues, iTbl, 1, 4);
					lAmt_Others += lAmt_Wrk;
				}
			}
			return lAmt_Others;
		} // Others()

		/// <summary>
		/// Uses only the first record: Os_Amt as total commission, Os_Qty as first-year commission
		/// and Os_Tds as renewal commission. Relief applies only when the total is within slab
		/// "051LIC_Mn1"; otherwise the full total is printed on the heading row and returned.
		/// </summary>
		internal double LicComssn(iTable iTbl, IfosCollection lCollSub)
		{
			string lDesc = "";
			Parameter lKeyVal = MasterParams.Instance.GetByPFixCd("051Lic");
			int lColInd = 0;

			int lTotRecs = lCollSub.Count;
			int lColAmt, lColCeil;

			double lTotLIC = 0, lAmt = 0;
			double lAmt_Qty, lAmt_Tds;
			double lAmt_WrkCmtn_1st = 0, lAmt_WrkCmtn_Rnl = 0, lAmt_WrkTot = 0, lAmt_WrkTotRelief = 0;

			Anx_Ifos_Mn lTransRecord = lCollSub[0]; 
			lTotLIC = lTransRecord.Os_Amt;
			lAmt_Qty = lTransRecord.Os_Qty;
			lAmt_Tds = lTransRecord.Os_Tds;

			// ceiling limit of Rs
			lColAmt = mDicParamSlabs["051LIC_Mn1"].IntValue;
			lColCeil = mDicParamSlabs["051LIC_Mn2"].IntValue;

			// only one description "Life Insurance Commission"
			rValues = new string[] { (++bulletCtr) + ".", lKeyVal.P_Items, "", "", "", "" };
			rr = AddRowToTable(rValues, iTbl);
			rr[1].Merged = true;

			if (lTotLIC <= lColAmt)
			{
				rr[4].SetText(Lib.FormatHelper.Num2Pic(lTotLIC, 1));
				double lTot_QtyTds = lAmt_Qty + lAmt_Tds;

				// With no split given, relief is the total divided by slab "051LIC1_3" and
				// rounded.
				if (lTot_QtyTds == 0) // #2.6.1, could not get a separate 1st/Rnl commisn; no mandatory docs
				{
					double lNthPcreant = mDicParamSlabs["051LIC1_3"].DblValue;
					double lLess1by3rd = Convert.ToInt32(Lib.FormatHelper.Rounding(lTotLIC / lNthPcreant));

					rValues = new string[] { "", "Less : 1/3rd of Total Commission", "", "", Lib.FormatHelper.Num2Pic(lLess1by3rd, 1), "" };
					rr = AddRowToTable(rValues, iTbl);
					rr[1].Merged = true;

					lAmt_WrkTotRelief = lLess1by3rd;
				}
				else // #2.6.1
				{
					// fill in 1st, Rnl
					if (lAmt_Qty > 0 || lAmt_Tds > 0)
					{
						// Both parts present puts amounts in column 2 and relief in column 3; one
						// part puts them in columns 3 and 4; lColInd is also passed to Num2Pic.
						lColInd = (lAmt_Qty > 0 && lAmt_Tds > 0 ? 2 : 3);

						if (lAmt_Qty > 0)
						{
							rValues = new string[] { "", "(1st Year Commission)", "", "", "", "" };
							rr = AddRowToTable(rValues, iTbl);
							rr[lColInd].SetText(Lib.FormatHelper.Num2Pic(lAmt_Qty, lColInd));

							// check for subjected to ceiling...
							double lNthPcreant = mDicParamSlabs["051LIC_PcYr1"].DblValue;
							// First-year relief is slab "051LIC_PcYr1" percent of first-year
							// commission, rounded to a whole number.
							lAmt_WrkCmtn_1st = Convert.ToInt32(Lib.FormatHelper.Rounding((lAmt_Qty * lNthPcreant) / 100.0));

							lDesc = "Less : " + lNthPcreant + "% of 1st Yr.Commission";
							lAmt_WrkTotRelief = lAmt_WrkCmtn_1st;
							rValues = new string[] { "", lDesc, "", "", "", "" };
							rr = AddRowToTable(rValues, iTbl);
							rr[1].Merged = true;
							rr[lColInd + 1].SetText(Lib.FormatHelper.Num2Pic(lAmt_WrkCmtn_1st, lColInd));
						} // 1st

						if (lAmt_Tds > 0)
						{
							rValues = new string[] { "", "(Renewal Commission)", "", "", "", "" };
							rr = AddRowToTable(rValues, iTbl);
							rr[lColInd].SetText(Lib.FormatHelper.Num2Pic(lAmt_Tds, lColInd));

							double lNthPcreant = mDicParamSlabs["051LIC_PcRnl"].DblValue;
							// Renewal relief is slab "051LIC_PcRnl" percent of renewal commission;
							// when present it replaces the first-year figure in lAmt_WrkTotRelief
							// until the combined check below.
							lAmt_WrkCmtn_Rnl = Lib.FormatHelper.Rounding((lAmt_Tds * lNthPcreant) / 100.0);
							lAmt_WrkTotRelief = lAmt_WrkCmtn_Rnl;

							lDesc = "Less : " + lNthPcreant + "% of Renewal Commission";
							rValues = new string[] { "", lDesc, "", "", "", "" };
							rr = AddRowToTable(rValues, iTbl);
							rr[1].Merged = true;
							rr[lColInd + 1].SetText(Lib.FormatHelper.Num2Pic(lAmt_WrkCmtn_Rnl, lColInd));
						} // Rnl

						// Total Qty
						lAmt_WrkTot = lAmt_WrkCmtn_1st + lAmt_WrkCmtn_Rnl;
						if (lAmt_WrkTot > lColCeil)
						{
							rValues = new string[] { "", "", "", "", "", "" };
							rr = AddRowToTable(rValues, iTbl);
							rr[lColInd + 1].SetText(Lib.FormatHelper.Num2Pic(lAmt_WrkTot, lColInd));

							rr[lColInd + 1].TotalCell = RTotals.Bottom;
							lAmt_WrkTotRelief = Math.Min(lAmt_WrkTot, lColCeil);
							lDesc = "   Subject to ceiling limit of Rs.";

							rValues = new string[] { "", lDesc, "", "", Lib.FormatHelper.Num2Pic(lAmt_WrkTotRelief, 1), "" };
							rr = AddRowToTable(rValues, iTbl);
							rr[1].Merged = true;
						} // exceds relief ceiling
						else
						{
							if (lAmt_Qty > 0 && lAmt_Tds > 0)
							{
								lAmt_WrkTotRelief = lAmt_WrkTot;
								rValues = new string[] { "", "", "", "", "", "" };
								rr = AddRowToTable(rValues, iTbl);
								rr[lColInd + 2].SetText(Lib.FormatHelper.Num2Pic(lAmt_WrkTotRelief, lColInd));
								rr[lColInd + 1].TotalCell = RTotals.Underline;
							}
						}
					} // fill in 1st, Rnl
				}

				// Net commission is total commission minus relief, printed in the outer column.
				lAmt = lTotLIC - lAmt_WrkTotRelief;

				rValues = new string[] { "", "", "", "", "", Lib.FormatHelper.Num2Pic(lAmt, 2) };
				rr = AddRowToTable(rValues, iTbl);
				rr[4].TotalCell = RTotals.Underline;
			} // if some values
			else
			{
				// Over the limit, there is no relief and the full commission is returned.
				lAmt = lTotLIC;
				rr[5].SetText(Lib.FormatHelper.Num2Pic(lAmt, 2));
			}
			return lAmt;
		} // LicComssn()

		/// <summary>
		/// Acts only when there is exactly one record, otherwise it prints nothing and returns 0.
		/// An amount within slab "051UtiMf1" is reduced by slab "051UtiMf2" percent, rounded, and
		/// the net is printed and returned; a larger amount is printed and returned whole.
		/// </summary>
		internal double UtiMF(iTable iTbl, IfosCollection pCollSub)
		{
			string lDesc = "";
			Parameter lKeyVal = MasterParams.Instance.GetByPFixCd("051UtiMF");

			double lAmt = 0, lCeil = 0, lAmt_Pcrnt = 0, lAmt_WrkCmtn = 0;

			if (pCollSub.Count == 1)
			{
				Anx_Ifos_Mn lTransRecord = pCollSub[0];

				lAmt = lTransRecord.Os_Amt;
				// ceiling limit of Rs
				lCeil = mDicParamSlabs["051UtiMf1"].DblValue;

				rValues = new string[] { (++bulletCtr) + ".", lKeyVal.P_Items, "", "", "", Lib.FormatHelper.Num2Pic(lAmt, 2) };

				// only one selection
				if (lAmt <= lCeil)
				{
					rValues[4] = Lib.FormatHelper.Num2Pic(lAmt, 1);
					rValues[5] = "";
					rr = AddRowToTable(rValues, iTbl, 1, 2);

                    // get pcreant from table '051UtiMf2'
					lAmt_Pcrnt = mDicParamSlabs["051UtiMf2"].DblValue;
                    lAmt_WrkCmtn = Convert.ToInt32(Lib.FormatHelper.Rounding((lAmt * lAmt_Pcrnt) / 100.0));

                    lDesc = "Less : " + lAmt_Pcrnt + "% of the Amount";
                    lAmt -= lAmt_WrkCmtn;

					rValues = new string[] { "", lDesc, "", "", Lib.FormatHelper.Num2Pic(lAmt_WrkCmtn, 1), "" };
					rr = AddRowToTable(rValues, iTbl);

					rValues = new string[] { "", "", "", "", "", Lib.FormatHelper.Num2Pic(lAmt, 2) };
				} // otherwise

				// This adds either the net row, within the ceiling, or the single full-amount row,
				// above it.
				rr = AddRowToTable(rValues, iTbl, 1, 2);
				// The underline is set only when a percentage was applied.
				if (lAmt_Pcrnt != 0)
				{
					rr[4].TotalCell = RTotals.Underline;
				}
			}

			return lAmt;
        } // UtiMF()

        /// <summary>
        /// Uses the first record; the deduction is the amount divided by slab "051FPnsn1", rounded,
        /// capped at slab "051FPnsn2", e.g. with 3 and 15000, 60000 gives 20000 capped to 15000 and
        /// a net of 45000.
        /// </summary>
        internal double	FlyPnsn(iTable iTbl, IfosCollection pCollSub)
		{
			Parameter lKeyVal = MasterParams.Instance.GetByPFixCd("051FPnsn");
			double lAmt = 0;

			if (pCollSub.Count > 0)
			{
				string lDesc;
				double lSlabVal1;
				double lSlabVal2;
				double lAmt_Deduced = 0;
				Anx_Ifos_Mn lTransRecord = pCollSub[0];

				lAmt = lTransRecord.Os_Amt;

				// line 1 of 2
				rValues = new string[] { (++bulletCtr) + ".", lKeyVal.P_Items, "", "", Lib.FormatHelper.Num2Pic(lAmt, 1), "" };
				rr = AddRowToTable(rValues, iTbl, 1, 2);

				// line 2 of 2 : '051FPnsn1', '051FPnsn2'
				lSlabVal1 = mDicParamSlabs["051FPnsn1"].DblValue;
				lSlabVal2 = mDicParamSlabs["051FPnsn2"].DblValue;

				int lLess1by3rd = Convert.ToInt32(Lib.FormatHelper.Rounding(lAmt / lSlabVal1));
				lAmt_Deduced = Math.Min(lLess1by3rd, lSlabVal2);

				lDesc = "Less : Standard Deduction U/s 57(iia)";
				rValues = new string[] { "", lDesc, "", "", Lib.FormatHelper.Num2Pic(lAmt_Deduced, 1), "" };
				rr = AddRowToTable(rValues, iTbl, 1, 3);
				rr[1].Merged = true;

				lAmt -= lAmt_Deduced;

				rValues = new string[] { "", "", "", "", "", Lib.FormatHelper.Num2Pic(lAmt, 2) };
				rr = AddRowToTable(rValues, iTbl);
				rr[4].TotalCell = RTotals.Bottom;
			}

			return lAmt;
		} // FlyPnsn()

		/// <summary>
		/// Uses the first record; an amount above the code's exemption ceiling is printed in the
		/// outer column and returned whole, while an amount at or below it is shown as exempt and 0
		/// is returned.
		/// </summary>
		internal double	GiftTax(iTable iTbl, IfosCollection pCollSub, string pPFxCd)
		{
			Parameter lKeyVal = MasterParams.Instance.GetByPFixCd(pPFxCd);
			double lAmt = 0;

			// only two levels possible a) less than ceiling, b, negative
			if (pCollSub.Count > 0)
			{
				double lExemptCeil;
                // getting 'pPFxCd' through param, as confusing different params are in play..
				Anx_Ifos_Mn lRecord = pCollSub[0];

				//get a) '051Gift56_2v1' and b) strGift56_2v2
				if (pPFxCd == "051Gift56_2v")
					lExemptCeil = mDicParamSlabs["051Gift56_2v1"].DblValue;
				else
					lExemptCeil = mDicParamSlabs["051Gift56_2v2"].DblValue;

				lAmt = lRecord.Os_Amt;
				rValues = new string[] { (++bulletCtr) + ".", lKeyVal.P_Items, "", "", "", "" };
				rr = AddRowToTable(rValues, iTbl, 1, 3);

				if (lAmt > lExemptCeil)
				{
					rr[5].Text = Lib.FormatHelper.Num2Pic(lAmt, 2);
				}
				else
				{
					rr[4].Text = Lib.FormatHelper.Num2Pic(lAmt, 2);

					lAmt = 0;
					rValues = new string[] { "", 
						"Fully Exempted Upto Rs." + Lib.FormatHelper.Num2Pic(lExemptCeil, 1), 
						"", "", "", Lib.FormatHelper.Num2Pic(lAmt, 1) };
					rr = AddRowToTable(rValues, iTbl, 1, 2);
				}
			}

			return lAmt;
		} // GiftTax()

		/// <summary>
		/// Prints one summary line with the total interest of all records, then builds a separate
		/// five-column table with a heading, column titles, one row per certificate and a
		/// double-underlined total, and returns that total.
		/// </summary>
		internal double NscIntAccrd(iTable iTbl, IfosCollection pCollSub)
		{
			Parameter lKeyVal = MasterParams.Instance.GetByPFixCd("051NscAcc");

			int[] lColWidths = new int[] { 3, 0, 10, 15, 14 };
			RHAlignment[] lAligns = new RHAlignment[] { RHAlignment.Far, RHAlignment.Near, 
				RHAlignment.Center, RHAlignment.Far, RHAlignment.Far };

			int lSlNo = 1;
			double lTot = 0;

			Anx_Ifos_Mn lTransRecord;
			string lDateStr;
			double lInstVal, lCurAmt;

			// line 1 of 2 
			foreach (Anx_Ifos_Mn lRecord in pCollSub)
			{
				lTransRecord = lRecord;
				lTot += lTransRecord.Os_Amt;
			} // for NscIntAccrd
			rValues = new string[] { (++bulletCtr) + ".", lKeyVal.P_Items, "", "", "", Lib.FormatHelper.Num2Pic(lTot, 2) };
			rr = AddRowToTable(rValues, iTbl, 1, 4);

			// line 2 of 2
			iTable lNsc = iTaxRLogic.ConstructDefinedTable(report, lColWidths, lAligns);

			// The heading row spans all five columns, is centred, and asks for at least 10 lines
			// before a page break.
			rValues = new string[] { "Details of NSC Interest Accrued during the Year", "", "", "", "" };
			rr = AddRowToTable(rValues, lNsc, 0, 5);
			rr[0].HAlign = RHAlignment.Center;
			rr.PageBreakUnlessMinLines = 10;

			rValues = new string[] { "Sl", "Certificate Numbers", "Purchase", "Certificate", "Interest" };
			rr = AddRowToTable(rValues, lNsc);
			// These texts replace the initial ones in every column except 1, giving the column
			// titles.
			rr[0].Text = "No";
			rr[2].Text = "D a t e";
			rr[3].Text = "V a l u e";
			rr[4].Text = "Amount";
			rr.Borders = RBorders.TopBottom;

			foreach (Anx_Ifos_Mn lRecord in pCollSub)
			{
				lTransRecord = lRecord;
				// Os_Qty is shown as the certificate value and Os_Amt as the interest amount.
				lInstVal = lTransRecord.Os_Qty;
				lCurAmt = lTransRecord.Os_Amt;
				lDateStr = lTransRecord.Os_Date_Str;

				rValues = new string[]{(lSlNo++).ToString(), lTransRecord.Os_Desc, 
					lDateStr, 
					Lib.FormatHelper.Num2Pic(lInstVal, 2), 
					Lib.FormatHelper.Num2Pic(lCurAmt, 2)};	
				rr = AddRowToTable(rValues, lNsc);
			} // for NscIntAccrd
			rValues = new string[] { "", "", "", "", Lib.FormatHelper.Num2Pic(lTot, 2) };
			rr = AddRowToTable(rValues, lNsc);
			rr[4].TotalCell = RTotals.DoubleUnderline;
			rr.PageBreakUnlessMinLines = 2;
			// The detail table is recorded so RemoveNSCItems can take it out again.
			iecNscItems.Add(lNsc);

			return lTot;
		} // NscIntAccrd()

		/// <summary>
		/// Removes each recorded NSC detail table from the report's elements; the collection itself
		/// is not cleared, but DefineLogic replaces it on each run.
		/// </summary>
		public void RemoveNSCItems()
		{
			foreach (iElement lElmnt in iecNscItems)
				report.Elements.Remove(lElmnt);
		}

		#endregion
	} // RepIfos
} // BrileNex.ITax0910.Reports
