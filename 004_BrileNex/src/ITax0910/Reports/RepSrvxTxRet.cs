/*
 * Produces a service-tax return document by writing embedded template files to disk, attaching
 * each to the report, and registering key/value text replacements. With category counter 0,
 * SetData gathers month, client, premise, section-table and first-category values, and six
 * templates are attached. Any other counter makes SetDataCategory gather client data and that one
 * category, and a single template is attached. All values accumulate in dicReplacements, and
 * Replacement hands them to the report once, after the nil keys are resolved.
 */
using System;
using System.Collections.Generic;
using abstraction.reporting;
using BrileNex.Apps0910.Reports;
using System.IO;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Reports
{
    class RepSrvxTxRet : iTaxRLogic
    {
        /// <summary>
        /// A counter of 0 selects the full return rather than a single category page.
        /// </summary>
        internal RepSrvxTxRet(RoSrvcTxRet pOptions)
            : this(pOptions,0)
        {
        }

        /// <summary>
        /// Keys listed here are shown as "- NIL -" when they are missing or parse to zero; see
        /// constructContent.
        /// </summary>
        private List<string> malNilKeys = new List<string>();
        private List<string> malYesNoKeys = new List<string>();

        private RoSrvcTxRet mRepOptions = null;
        private Dictionary<string, string> dicReplacements = new Dictionary<string, string>();
        /// <summary>
        /// Suffix for the next written template file, starting at 1, so files are named
        /// ReportFile_1, ReportFile_2 and so on.
        /// </summary>
        private int mFileCtr = 1;
        private int mCategoryCtr = 0;

        /// <summary>
        /// Stays false until the first template is imported, so a page break goes before every
        /// template except the first.
        /// </summary>
        private bool mFirstPageBreak = false;

        internal RepSrvxTxRet(RoSrvcTxRet pOptions,int pCatCtr)
            : base(pOptions)
        {
            mRepOptions = pOptions;
            mCategoryCtr = pCatCtr;
        }

        public override void DefineLogic()
        {
            constructContent();
        }

        /// <summary>
        /// FileMode.Create creates or overwrites the file. A write failure still closes the stream
        /// and then propagates, while an error from Close itself is swallowed.
        /// </summary>
        private void WriteFileTo(byte[] filebytes, string lName)
        {
            FileStream lFS = null;
            try
            {
                lFS = new FileStream(lName, FileMode.Create);
                lFS.Write(filebytes, 0, filebytes.Length);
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
        }

        /// <summary>
        /// With pImportPg false nothing is attached, no page break is added and the file counter
        /// does not move.
        /// </summary>
        private void ImportFile(bool pImportPg, string key)
        {
            if (pImportPg)
            {
                if (mFirstPageBreak)
                {
                    Report.AddPageBreak();
                }
                else
                {
                    mFirstPageBreak = true;
                }
                // The counter is incremented once, here, so the name registered with the report
                // and the path written below are the same.
                string lName = mRepOptions.ReportFile + "_" + mFileCtr++;
                iFile aFile = report.AddFile(new FileInfo(lName));
                aFile.ImportPageSetup = true;
                // The resource named by key is cast to a byte array and written to the path just
                // registered with the report.
                WriteFileTo ((byte[])ReportTemplates.ResourceManager.GetObject(key) ,lName);
            }
        }

        private void constructContent()
        {
            // Counter 0 is the main return: templates ST_3_1 to ST_3_6 are attached in that order,
            // each after a page break except the first.
            if (mCategoryCtr==0)
            {
                SetData();
                ImportFile(true, "ST_3_1");
                ImportFile(true, "ST_3_2");
                ImportFile(true, "ST_3_3");
                ImportFile(true, "ST_3_4");
                ImportFile(true, "ST_3_5");
                ImportFile(true, "ST_3_6");
            }
            else
            {
                SetDataCategory();
                ImportFile(true, "ST_3_3F");
            }
            string lValue;
            double lAmt;
            // A nil key whose value parses to 0, or that has no entry at all, becomes "- NIL -".
            // This must run before Replacement, which copies the dictionary out to the report.
            foreach (string lkey in malNilKeys)
            {
                lValue = null;
                if (dicReplacements.TryGetValue(lkey, out lValue))
                {
                    lAmt = UtilsDouble.GiveDouble(lValue);
                    if (lAmt == 0)
                    {
                        dicReplacements[lkey] = "- NIL -";
                    }
                }
                else
                {
                    dicReplacements[lkey] = "- NIL -";
                }
            }
            Replacement();
        }

        internal void SetData()
        {
            int[] lMnths;
            /////// Month replacements
            if (mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1)
            {
                lMnths = new int[] { 04, 05, 06, 07, 08, 09 };
            }
            else
            {
                lMnths = new int[] { 10, 11, 12, 01, 02, 03 };
            }
            SrvcTax_Ret_Othr.MonthReplacements(dicReplacements, lMnths, 0);
            //////// SRVC TAX RET REPLS

            uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData);
            uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData.ClyMisc);
            // Assigned after CreateReplFromObject, so this full name is the value left under the
            // key, whatever the object copy put there.
            dicReplacements["Mst_Cly_Off.Cust_Nm"] = mRepOptions.ClientAllData.FullName;
            
            {
                SrvcTax_Mst aPrem;
                string lchkD;
                SrvcTaxRetOthrColl aCol;
                SrvcTax_Ret_Mn albnkCat;

                foreach (SrvcTax_Mst lPrem in mRepOptions.STaxRetInfo.Premises)
                {
                    
                    aPrem = lPrem;
                    // Only the premise whose Premise_Ctr equals SelectedPremise is used. If none
                    // matches, no premise keys are added; if several match, the later one's values
                    // overwrite the earlier.
                    if (aPrem.Premise_Ctr == mRepOptions.SelectedPremise)
                    {
                        uITR.CreateReplFromObject(dicReplacements, aPrem);
                        uITR.CreateReplFromObject(dicReplacements, aPrem.BlankCategory);

                        // Orgnl_Rvsd equal to Yes prints REVISED; any other value prints ORIGINAL.
                        dicReplacements["ST3_ORGNL_RVSD"] = aPrem.BlankCategory.Orgnl_Rvsd == (int)eYNChoice.Yes ? "REVISED" : "ORIGINAL";

                        if (mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1)
                        {
                            dicReplacements["Period1"] = "\uF0FC";
                        }
                        else
                        {
                            dicReplacements["Period2"] = "\uF0FC";
                        }

                        //Status
                        dicReplacements["STxStat_" + STx_Status.sPrnStr[aPrem.BlankCategory.Constitutn]] = "\uF0FC";

                        //LargeTaxPyr
                        dicReplacements["LargeTaxPyr"] = (aPrem.BlankCategory.Large_TxPayer == (int)eYNChoice.Yes) ? "Yes" : "No";

                        //Xmptd_NonTxbl
                        dicReplacements["XmptdNonTxbl"] = (aPrem.BlankCategory.Xmptd_NonTxbl == (int)eYNChoice.Yes) ? "Yes" : "No";

                        //Mftrg_XmptGood
                        dicReplacements["MnfctrgXmptd"] = (aPrem.BlankCategory.Mftrg_XmptGood == (int)eYNChoice.Yes) ? "Yes" : "No";

                        //Seperate_Acc
                        dicReplacements["SeperateAccs"] = (aPrem.BlankCategory.Seperate_Acc == (int)eYNChoice.Yes) ? "Yes" : "No";

                        //10 pc
                        lchkD = (aPrem.BlankCategory.Opted_10pc == (int)eYNChoice.Yes) ? "Yes" : "No";
                        // Three-state choice: NoOpt leaves the field blank, Yes prints "Yes" and
                        // anything else prints "No". Opted_C_Cr on the next lines follows the same
                        // rule.
                        dicReplacements["Optd_10pc"] = (aPrem.BlankCategory.Opted_10pc == (int)eYNChoice.NoOpt) ? "" : lchkD;
                        
                        lchkD = (aPrem.BlankCategory.Opted_C_Cr == (int)eYNChoice.Yes) ? "Yes" : "No";
                        dicReplacements["Opted_C_Cr"] = (aPrem.BlankCategory.Opted_C_Cr == (int)eYNChoice.NoOpt) ? "" : lchkD;

                        //////// SRVC TAX RET OTHR OBJ REPLS 
                        aCol = new SrvcTaxRetOthrColl(aPrem.Othr_4A1);
                        // PickHalfYear is passed true for Period1 and false otherwise. The result
                        // is sorted by month and emitted under the A1 suffix.
                        aCol.PickHalfYear(mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1);
                        if (aCol.Count > 0)
                        {
                            aCol.SortByMonth();
                            uITR.CreateReplFromArray(dicReplacements, aCol.ToArray(), "A1", true);
                        }
                        else
                        {
                            // An empty section gets no rows; instead one message is split across
                            // that table's .2 and .3 amount keys.
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt5.A1.2"] = "-- Not App";
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt5.A1.3"] = "licable --";
                        }

                        aCol = new SrvcTaxRetOthrColl(aPrem.Othr_4A2);
                        aCol.PickHalfYear(mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1);
                        if (aCol.Count > 0)
                        {
                            aCol.SortByMonth();
                            uITR.CreateReplFromArray(dicReplacements, aCol.ToArray(), "A2", true);
                        }
                        else
                        {
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt5.A2.2"] = "-- Not App";
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt5.A2.3"] = "plicable --";
                        }

                        // Section 4B is neither narrowed by PickHalfYear nor sorted, unlike the
                        // other sections.
                        aCol = new SrvcTaxRetOthrColl(aPrem.Othr_4B);
                        if (aCol.Count > 0)
                        {
                            uITR.CreateReplFromArray(dicReplacements, aCol.ToArray(), "4B", true);
                        }
                        else
                        {
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt5.4B.2"] = "-- Not App";
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt5.4B.3"] = "plicable --";
                        }

                        aCol = new SrvcTaxRetOthrColl(aPrem.Othr_5AA);
                        aCol.PickHalfYear(mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1);
                        if (aCol.Count > 0)
                        {
                            aCol.SortByMonth();
                            uITR.CreateReplFromArray(dicReplacements, aCol.ToArray(), "AA", true);
                        }
                        else
                        {
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt3.AA.2"] = "-- Not App";
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt3.AA.3"] = "plicable --";
                        }
                      
                        aCol = new SrvcTaxRetOthrColl(aPrem.Othr_5B1);
                        aCol.PickHalfYear(mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1);
                        if (aCol.Count > 0)
                        {
                            aCol.SortByMonth();
                            uITR.CreateReplFromArray(dicReplacements, aCol.ToArray(), "B1", true);
                        }
                        else
                        {
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt5.B1.2"] = "-- Not App";
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt5.B1.3"] = "plicable --";
                        }

                        aCol = new SrvcTaxRetOthrColl(aPrem.Othr_5B2);
                        aCol.PickHalfYear(mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1);
                        if (aCol.Count > 0)
                        {
                            aCol.SortByMonth();
                            uITR.CreateReplFromArray(dicReplacements, aCol.ToArray(), "B2", true);
                        }
                        else
                        {
                            // This section writes R_Amt4 keys, 5AA, 6A and 6B write R_Amt3, and
                            // the rest write R_Amt5, matching the key prefix each table uses.
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt4.B2.2"] = "-- Not App";
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt4.B2.3"] = "plicable --";
                        }

                        aCol = new SrvcTaxRetOthrColl(aPrem.Othr_6A);
                        aCol.PickHalfYear(mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1);
                        if (aCol.Count > 0)
                        {
                            aCol.SortByMonth();
                            uITR.CreateReplFromArray(dicReplacements, aCol.ToArray(), "6A", true);
                        }
                        else
                        {
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt3.6A.2"] = "-- Not App";
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt3.6A.3"] = "plicable --";
                        }

                        aCol = new SrvcTaxRetOthrColl(aPrem.Othr_6B);
                        aCol.PickHalfYear(mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1);
                        if (aCol.Count > 0)
                        {
                            aCol.SortByMonth();
                            uITR.CreateReplFromArray(dicReplacements, aCol.ToArray(), "6B", true);
                        }
                        else
                        {
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt3.6B.2"] = "-- Not App";
                            dicReplacements["SrvcTax_Ret_Othr.R_Amt3.6B.3"] = "plicable --";
                        }

                        // The full return processes only the first category, STxRetMn[0]. Other
                        // indexes are handled only through SetDataCategory with a non-zero
                        // counter.
                        if (aPrem.STxRetMn.Length > 0)
                        {
                            albnkCat = aPrem.STxRetMn[0];
                            ProcessClause3F(albnkCat);
                        }
                    }
                }
            }

            ConvertedValues();
        }

        private void ProcessClause3F(SrvcTax_Ret_Mn lCategory)
        {
            // The category's display name comes from the master parameter looked up by its
            // P_Fix_Cd.
            dicReplacements["CategoryName"] = MasterParams.Instance.GetByPFixCd(lCategory.P_Fix_Cd).P_Items;

            // 3F1 and 3F2 are narrowed to the period and sorted, while 3Othr below is emitted in
            // stored order.
            SrvcTaxRetOthrColl aCol = new SrvcTaxRetOthrColl(lCategory.Othr_3F1);
            aCol.PickHalfYear(mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1);
            aCol.SortByMonth();
            uITR.CreateReplFromArray(dicReplacements, aCol.ToArray(), "F1", true);

            aCol = new SrvcTaxRetOthrColl(lCategory.Othr_3F2);
            aCol.PickHalfYear(mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1);
            aCol.SortByMonth();
            uITR.CreateReplFromArray(dicReplacements, aCol.ToArray(), "F2", true);
            
            aCol = new SrvcTaxRetOthrColl(lCategory.Othr_3Othr);
            uITR.CreateReplFromArray(dicReplacements, aCol.ToArray(), "3O", true);
            
            {
                // Per-row keys are numbered from 0 in collection order, so the second entry writes
                // XmptNotfctn.1 and ProvAssd.1.
                int aCtr = 0;
                if (aCol.Count > 0)
                {
                    foreach (SrvcTax_Ret_Othr aOthr in aCol)
                    {
                        dicReplacements["XmptNotfctn." + aCtr] = (aOthr.Xmptn_Notfctn == (int)eYNChoice.Yes) ? "Yes" : "No";
                        dicReplacements["ProvAssd." + aCtr] = (aOthr.Prov_Assd == (int)eYNChoice.Yes) ? "Yes" : "No";
                        // Only one of AssesseeIs_1 or AssesseeIs_2 is set per row: _1 when
                        // Rcvr_Prvdr equals the first STx_SrvcStatus value, _2 for any other
                        // value.
                        if (aOthr.Rcvr_Prvdr == STx_SrvcStatus.iValue[0])
                        {
                            dicReplacements["AssesseeIs_1." + aCtr] = "\uF0FC";
                        }
                        else
                        {
                            dicReplacements["AssesseeIs_2." + aCtr] = "\uF0FC";
                        }
                        aCtr++;
                    }
                }
            }

        }
        /// <summary>
        /// Builds the data for one category page: the same month and client entries as SetData,
        /// then the category at index mCategoryCtr of the selected premise. Unlike SetData it sets
        /// no Cust_Nm override and no premise-level or section keys. The counter must be a valid
        /// index into STxRetMn, or an IndexOutOfRangeException is thrown.
        /// </summary>
        internal void SetDataCategory()
        {
            int[] lMnths;
            /////// Month replacements
            if (mRepOptions.STxR_Period == eSrvcTxRetPrd.Period1)
            {
                lMnths = new int[] { 04, 05, 06, 07, 08, 09 };
            }
            else
            {
                lMnths = new int[] { 10, 11, 12, 01, 02, 03 };
            }
            SrvcTax_Ret_Othr.MonthReplacements(dicReplacements, lMnths, 0);
            //////// SRVC TAX RET REPLS

            uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData);
            uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClientAllData.ClyMisc);
            {
                SrvcTax_Mst aPrem;
                SrvcTax_Ret_Mn albnkCat;

                foreach (SrvcTax_Mst lPrem in mRepOptions.STaxRetInfo.Premises)
                {
                    aPrem = lPrem;
                    if (aPrem.Premise_Ctr == mRepOptions.SelectedPremise)
                    {
                        {
                            albnkCat = aPrem.STxRetMn[mCategoryCtr];
                            ProcessClause3F(albnkCat);
                        }
                    }
                }
            }

            ConvertedValues();
        }
        private void ConvertedValues()
        {
            // Added last in both paths, so these values override any same-named entry from earlier
            // steps. The date is formatted as day/month/four-digit year.
            dicReplacements["DEFOLT_FIN_YR"] = ConstantsYears.YearFinNext;
            dicReplacements["TODAYS_DATE"] = DateTime.Now.ToString("dd/MM/yyyy");
            dicReplacements["DEFOLT_PLACE"] = mRepOptions.UserParams.GetValueByPFixCd("UpFi_Place");
        }
        private void Replacement()
        {
            // A Dictionary's Keys and Values enumerate in matching order, so the two arrays pair
            // each key with its value.
            List<string> lKeys = new List<string>(dicReplacements.Keys);
            List<string> lValues = new List<string>(dicReplacements.Values);
            report.AddReplacements(lKeys.ToArray(), lValues.ToArray());
        }
    }
}
