/*
 * Builds a replacement dictionary that maps placeholder keys to formatted text for income-tax
 * return output, and fills a second dictionary with keyed validation messages. Most methods walk
 * an array of data rows, number the qualifying rows with a zero-based counter that is appended to
 * each key, format values through ParseReplValueByType or ParseReplDbl_2, and pass the row to a
 * ValidateRow_ method that writes its messages under keys built from a prefix, a field tag and the
 * row counter. Reflection copies public properties under keys made of the type and property name,
 * either all of them or those carrying DataAttribute or a DataGridViewColumnAttribute whose
 * TableStyle matches the requested module. The caller owns both dictionaries and passes the same
 * instances from call to call, so a later write to an existing key replaces the earlier value.
 * Several methods also write a row-count key, or a "not applicable" or "annexure" message when too
 * few or too many rows qualify.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using tattva2;
using tattva2.forms;

namespace BrileNex.ITax0910.Library
{
    /// <summary>
    /// Stateless helper class: every result goes into dictionaries or arrays supplied by the
    /// caller, and nothing is kept between calls.
    /// </summary>
    internal static class uITR
    {
        /// <summary>
        /// Converts the amount to Indian-style words and appends " Only" unless the amount is
        /// exactly zero, in which case the words come back with no suffix.
        /// </summary>
        public static string Get_TotIncmWords(double dAmt)
        {
            string rsStrg = NumberInWordsChlln.Figures2WordsIndian(dAmt).ToString();
            return rsStrg + (dAmt != 0 ? " Only" : "");
        }

        /// <summary>
        /// Copies either the residence or the office address into fixed *_TO_PRINT keys and records
        /// address problems in pDicErr under ClyMst* keys.
        /// </summary>
        public static void GetCorrAddrs(Dictionary<string, string> dicReplacements, Mst_Cly_Off pData, Dictionary<string, string> pDicErrMssg)
        {
            string sFullAddrs, ca1, ca2, ca3, ca5, ca6, rPin, rT1, rStdCd, cStat, cStateCd, addrssAt;
            // A Corr_Addrs value of 2 selects the residence fields on ClyPersonal; any other
            // value, including 0, selects the office fields held on pData itself.
            if (pData.ClyPersonal.Corr_Addrs == 2)
            {
                // The five parts are joined with single spaces and no check for blanks, so an
                // empty part leaves a double space; the PIN is added later, only to ADDRS_WTH_PIN.
                sFullAddrs = pData.ClyPersonal.Res_Addrs1 + " " + pData.ClyPersonal.Res_Addrs2 + " " + pData.ClyPersonal.Res_Addrs3 + " "
                    + pData.ClyPersonal.Res_Area + " " + pData.ClyPersonal.Res_City;
                ca1 = pData.ClyPersonal.Res_Addrs1; ca2 = pData.ClyPersonal.Res_Addrs2; ca3 = pData.ClyPersonal.Res_Addrs3; ca5 = pData.ClyPersonal.Res_Area; ca6 = pData.ClyPersonal.Res_City;
                rPin = pData.ClyPersonal.Res_Pin; rT1 = pData.ClyPersonal.Res_Tel1; rStdCd = pData.ClyPersonal.Res_StdCd;
                // The same stored state number produces both the display name and the state code;
                // the code is the value tested later for "0" or empty.
                cStat = States.GetName(pData.ClyPersonal.Res_State, false); cStateCd = States.GetXmlCd(pData.ClyPersonal.Res_State);
                addrssAt = "Residence";
            }
            else
            {
                sFullAddrs = pData.Off_Addrs1 + " " + pData.Off_Addrs2 + " " + pData.Off_Addrs3 + " "
                    + pData.Off_Area + " " + pData.Off_City;
                ca1 = pData.Off_Addrs1; ca2 = pData.Off_Addrs2; ca3 = pData.Off_Addrs3; ca5 = pData.Off_Area; ca6 = pData.Off_City;
                rPin = pData.Off_Pin; rT1 = pData.Off_Tel1; rStdCd = pData.Off_StdCd;
                cStat = States.GetName(pData.Off_State, false); cStateCd = States.GetXmlCd(pData.Off_State);
                addrssAt = "Office";
            }
            // Plain indexer writes, so any earlier values under these keys are replaced.
            dicReplacements["ADDRS_OFF_RES"] = addrssAt;
            dicReplacements["ADDRS_TO_PRINT"] = sFullAddrs;
            dicReplacements["ADDRS1_TO_PRINT"] = ca1;
            dicReplacements["ADDRS2_TO_PRINT"] = ca2;
            dicReplacements["ADDRS3_TO_PRINT"] = ca3;
            dicReplacements["AREA_TO_PRINT"] = ca5;
            dicReplacements["CITY_TO_PRINT"] = ca6;
            dicReplacements["PIN_TO_PRINT"] = rPin;
            dicReplacements["TELE1_TO_PRINT"] = rT1;
            dicReplacements["STATE_TO_PRINT"] = cStat;
            dicReplacements["STATE_CD_TO_PRINT"] = cStateCd;
            dicReplacements["STD_CD_TO_PRINT"] = rStdCd;

            dicReplacements["ADDRS_WTH_PIN"] = sFullAddrs + " " + rPin;
            // The checks below look only at the first address line, area, state code, PIN and STD
            // code; the second and third lines and the city are not validated.
            if (!UtilsString.HasContent(ca1))
                pDicErrMssg["ClyMstAddrs"] = "Client Master : Blank Address";
            if (!UtilsString.HasContent(ca5))
                pDicErrMssg["ClyMstArea"] = "Client Master : Blank AREA in Address";
            if (cStateCd == "0" || cStateCd == string.Empty)
                pDicErrMssg["ClyMstStateCd"] = "Client Master : Invalid STATE";
            // The PIN is checked by length alone, so any six-character string passes; Length also
            // needs rPin to be non-null.
            if (rPin.Length != 6)
                pDicErrMssg["ClyMstPin"] = "Client Master : Invalid PIN CODE";
            // An STD code is required only when a telephone number is present; a blank phone with
            // a blank STD code raises nothing.
            if (UtilsString.HasContent(rT1) && !UtilsString.HasContent(rStdCd))
                pDicErrMssg["ClyMstArea"] = "Client Master : Blank STD Code";
        }

        /// <summary>
        /// Reads a key without throwing when it is absent.
        /// </summary>
        public static string GetSafeDicValue(Dictionary<string, string> dictionary, string pVal)
        {
            string retVal = null;
            // On a miss TryGetValue leaves retVal null, so it is reset here and the caller gets an
            // empty string rather than null.
            if (!dictionary.TryGetValue(pVal, out retVal))
                retVal = String.Empty;
            return retVal;
        }

        /// <summary>
        /// Reflects over the runtime type's public properties and passes only those marked with
        /// DataAttribute on to ParseObjectProperty; a null pData writes nothing. Keys come from the
        /// property's DeclaringType, so an inherited property is keyed under the base class name.
        /// </summary>
        public static void CreateReplFromObject(Dictionary<string, string> dicRepl, object pData)
        {
            if (pData != null)
            {
                Type dtaType = pData.GetType();
                PropertyInfo[] props = dtaType.GetProperties();
                foreach (PropertyInfo prop in props)
                {
                    DataAttribute da = (DataAttribute)System.Attribute.GetCustomAttribute(prop, typeof(DataAttribute));
                    if (da != null)
                        ParseObjectProperty(da, prop, pData, dicRepl);
                }
            }
        }

        /// <summary>
        /// Convenience overload that passes a null error dictionary, which turns off every
        /// validation branch below that is guarded by pDicErr != null.
        /// </summary>
        public static int CreateReplForClyGenInfo(Dictionary<string, string> dicRepl, Mst_Cly_Gi[] pGi, string pModu)
        {
            return CreateReplForClyGenInfo(dicRepl, pGi, pModu, null);
        }

        /// <summary>
        /// Writes replacement keys for Mst_Cly_Gi rows whose Gi_Code equals pModu, applies
        /// module-specific checks and returns the number of matching rows. Only properties tagged
        /// for this module by a DataGridViewColumnAttribute TableStyle are written.
        /// </summary>
        public static int CreateReplForClyGenInfo(Dictionary<string, string> dicRepl, Mst_Cly_Gi[] pGi, string pModu, Dictionary<string, string> pDicErr)
        {
            int rCtr = 0; string strHs, strPbo;
            Type clss = typeof(Mst_Cly_Gi);
            Dictionary<PropertyInfo, DataGridViewColumnAttribute[]> dictProps = new Dictionary<PropertyInfo, DataGridViewColumnAttribute[]>();
            PropertyInfo prop;
            DataGridViewColumnAttribute[] gridCols;
            // Only public instance properties are considered; a property enters dictProps when at
            // least one of its column attributes has a TableStyle equal to pModu.
            PropertyInfo[] propInfos = clss.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo propInfo in propInfos)
            {
                prop = propInfo;
                gridCols = (DataGridViewColumnAttribute[])Attribute.GetCustomAttributes(prop, typeof(DataGridViewColumnAttribute));

                foreach (DataGridViewColumnAttribute gridCol in gridCols)
                {
                    if (gridCol.TableStyle.Equals(pModu))
                    {
                        // The stored value is the whole attribute array, but later code reads only
                        // the keys; the break stops the scan after the first matching attribute.
                        dictProps[prop] = gridCols;
                        break;
                    }
                }
            }

            // asDefined records whether any row carries the requested code. hsOK starts true, so a
            // missing HS row produces the blank-entry message and not the address message.
            bool asDefined = false, hsOK = true;
            foreach (Mst_Cly_Gi gi in pGi)
            {
                if (gi.Gi_Code == pModu)
                {
                    asDefined = true;
                    foreach (PropertyInfo tProp in dictProps.Keys)
                    {
                        prop = tProp;
                        // Key shape is type.property.module.row; for example Str1 on the first
                        // matching HS row becomes "Mst_Cly_Gi.Str1.HS.0". rCtr counts matching
                        // rows only.
                        ParseReplValueByType(dicRepl, clss.Name + "." + prop.Name + "." + pModu + "." + rCtr, prop.GetGetMethod().Invoke(gi, new object[0]));

                        // For PE rows, Num1 is turned into a string and "1" maps to "1" while
                        // anything else, such as "0" or "2", maps to "2"; with several PE rows the
                        // last one decides TckPEIndia.
                        if (pModu == "PE" && prop.Name == "Num1")
                        {
                            string lVal = prop.GetGetMethod().Invoke(gi, new object[0]).ToString();
                            strPbo = lVal.ToUpper() == "1" ? "1" : "2";
                            dicRepl["TckPEIndia"] = strPbo;
                        }
                    }
                    // Since && binds tighter than ||, this reads as (HS with Str1 "2" or "3") or
                    // PMD or PBO, so PMD and PBO rows take the full-address key whatever Str1
                    // holds.
                    if (pModu == "HS" && (gi.Str1 == "2" || gi.Str1 == "3") || pModu == "PMD" || pModu == "PBO")
                    {
                        dicRepl["Mst_Cly_Gi.FullAddrs." + pModu + "." + rCtr] = gi.FullAddrs;
                        // hsOK is reassigned for every qualifying HS row, so the last such row
                        // decides whether the Holding Status address message appears.
                        if (pModu == "HS")
                            hsOK = UtilsString.HasContent(gi.Str2) && UtilsString.HasContent(gi.Str3) && UtilsString.HasContent(gi.Str4) && UtilsString.HasContent(gi.Gi_City) && UtilsString.HasContent(gi.Gi_Pin) && gi.Gi_State > 0;
                    }
                    // Bank rows need a non-blank Str4; the message key carries the row counter, so
                    // each bad row gets its own entry.
                    if (pDicErr != null && pModu == "BK" && !UtilsString.HasContent(gi.Str4))
                        pDicErr["Gi_BNm." + rCtr] = "Master GenInfo (Bank A/c Details) : Blank A/c No. ?";
                    if (pDicErr != null && pModu == "44AB" && !UtilsDate.HasDate(gi.Date1))
                        pDicErr["Gi_AD." + rCtr] = "Master GenInfo (Audit u/s 44AB) : Blank Audit Report Date ?";
                    // The membership number in Str3 must be exactly 6 characters; Length also
                    // needs Str3 to be non-null.
                    if (pDicErr != null && pModu == "44AB" && gi.Str3.Length != 6)
                        pDicErr["AuditMNo" + rCtr] = "Master GenInfo (Audit u/s 44AB) : Invalid MEMBERSHIP # - Must be 6 characters";

                    // PMD and PBO rows share the address, city, state and PIN checks in
                    // ValidateRow_Gi, under different key prefixes.
                    if (pDicErr != null && pModu == "PMD")
                        ValidateRow_Gi(pDicErr, gi, "Master GenInfo (MD,PO etc. details)", "Gi_DSP", rCtr);

                    if (pDicErr != null && pModu == "PBO")
                    {
                        ValidateRow_Gi(pDicErr, gi, "Master GenInfo (Beneficial Owner details)", "Gi_PBO", rCtr);
                        // The share percentage in Num1 must be at least 10; for example 9.5 is
                        // flagged and 10 passes.
                        if (gi.Num1 < 10)
                            pDicErr["PBOpc" + rCtr] = "Master GenInfo (Beneficial Owner details) : Equity Share % must be >= 10  (In Row # " + (rCtr + 1) + ")";
                    }

                    // The counter advances only for matching rows, so keys stay dense from 0
                    // whatever the other codes in pGi.
                    ++rCtr;
                }
            }

            // For RRA the result is a flag and not row data: "1" when any RRA row exists and "2"
            // otherwise, plus a tick key "TckRbyRA.1" or "TckRbyRA.2" holding a fixed marker
            // character.
            if (pModu == "RRA")
            {
                strHs = asDefined ? "1" : "2";
                dicRepl["CoRetByRepAssee_YN"] = strHs;
                dicRepl["TckRbyRA." + strHs] = "\uF0FC";
            }

            // These blank-entry checks run only when an error dictionary was supplied and no row
            // of the module was found.
            if (pModu == "PE" && pDicErr != null && !asDefined)
                pDicErr["Gi_PE"] = "Master GenInfo (PE in India/Abroad) : Blank Entry";
            if (pModu == "NCO" && pDicErr != null && !asDefined)
                pDicErr["Gi_NCO"] = "Master GenInfo (Nature of Company) : Blank Entry";
            if (pModu == "MBP" && pDicErr != null && !asDefined)
                pDicErr["Gi_NB"] = "Master GenInfo (3 Main/Nature of Business) : Blank Entry";
            if (pModu == "HS" && pDicErr != null && !asDefined)
                pDicErr["Gi_HS"] = "Master GenInfo (Holding Status) : Blank Entry";
            // Uses hsOK from the loop above, so it fires only when the last qualifying HS row had
            // an incomplete address.
            if (pModu == "HS" && pDicErr != null && !hsOK)
                pDicErr["Gi_HS1"] = "Master GenInfo (Holding Status) : Blank Name/Address/City/State/Pin/PAN ?";
            if (pModu == "PMD" && pDicErr != null && !asDefined)
                pDicErr["Gi_PMD"] = "Master GenInfo (Managing Director/D/S/PO Details) : Blank Entry";


            // The return value lets callers size their output by the number of rows written for
            // this module.
            return rCtr;
        }

        /// <summary>
        /// Maps a stored replacement value to one of two outputs: for example, with key value "1",
        /// check "1", required "X" and default "" the result is "X". A missing key leaves lVal
        /// null, which matches only a null pChekVal.
        /// </summary>
        public static string GiveMstClyGiValue(Dictionary<string, string> pDicRepl, string pKy, string pChekVal, string pRqrdVal, string pDefaltVal)
        {
            string lVal = "";
            pDicRepl.TryGetValue(pKy, out lVal);
            return lVal == pChekVal ? pRqrdVal : pDefaltVal;
        }

        /// <summary>
        /// Unlike CreateReplForClyGenInfo, the keys use the row's Str1 instead of a counter, so two
        /// matching rows with the same Str1 overwrite each other; the count of matching rows is
        /// still returned.
        /// </summary>
        public static int CreateReplForClyGenInfoSpcl(Dictionary<string, string> dicRepl, Mst_Cly_Gi[] pGi, string pModu)
        {
            int rCtr = 0;
            foreach (Mst_Cly_Gi gi in pGi)
            {
                if (gi.Gi_Code == pModu)
                {
                    dicRepl["TckAIR." + gi.Str1] = "\uF0FC";
                    // Num1 is written twice, under "Mst_Cly_Gi.Num1.AIR.<Str1>" and under
                    // "Code<Str1>", each with the numeric-format suffix keys ParseReplValueByType
                    // adds.
                    ParseReplValueByType(dicRepl, "Mst_Cly_Gi.Num1.AIR." + gi.Str1, gi.Num1);
                    ParseReplValueByType(dicRepl, "Code" + gi.Str1, gi.Num1);

                    ++rCtr;
                }
            }
            return rCtr;
        }

        /// <summary>
        /// True when at least one row has the requested code; an empty array gives false.
        /// </summary>
        public static bool AnyRowInClyGenInfo(Mst_Cly_Gi[] pGi, string pModu)
        {
            int rCtr = 0;
            foreach (Mst_Cly_Gi gi in pGi)
            {
                if (gi.Gi_Code == pModu)
                {
                    ++rCtr;
                }
            }
            return rCtr > 0;
        }

        /// <summary>
        /// Builds the unabsorbed-loss table: per-year rows are keyed by an index worked out from
        /// the assessment year, nine loss heads are totalled, and the amounts from the oldest years
        /// that were not claimed are removed before carried-forward figures are written. pClmdLoss
        /// and pCurLoss need at least nine entries, and pDicErr must not be null.
        /// </summary>
        public static void CreateReplForUnabLoss(Dictionary<string, string> dicRepl, Anx_UAL_Mn[] pULs, double[] pClmdLoss, double[] pCurLoss, Dictionary<string, Anx_Fnl_Vals> pDicFv, Dictionary<string, string> pDicErr)
        {
            Type clss = typeof(Anx_UAL_Mn);
            double[] toTals, toTalsNet;
            int show = 0, ctr, indx;
            Anx_UAL_Mn data;
            double clmdStLoss, tmp;
            double tmp2;

            toTals = new double[9];
            toTalsNet = new double[9];
            ctr = 0;
            foreach (Anx_UAL_Mn uLs in pULs)
            {
                data = uLs;
                // The index counts back from 2009: Ass_Yr 2008 gives 1, 2005 gives 4 and 2001
                // gives 8; this index becomes the key suffix.
                indx = 2009 - data.Ass_Yr;
                // Every public property is written here, not only those carrying DataAttribute,
                // under "UL.<property>.<index>".
                PropertyInfo[] props = clss.GetProperties();
                foreach (PropertyInfo prop in props)
                {
                    ParseReplValueByType(dicRepl, "UL." + prop.Name + "." + indx, prop.GetGetMethod().Invoke(data, new object[0]));
                    // Right after the generic write for Busns_L, the same key and its numeric
                    // suffix keys are overwritten with business loss plus depreciation loss.
                    if (prop.Name == "Busns_L")
                    {
                        ParseReplValueByType(dicRepl, "UL.Busns_L." + indx, data.Busns_L + data.Dprctn_L);
                    }
                }
                if (UtilsDate.HasDate(data.Rtrn_Filed_Dt) == false)
                    pDicErr["Ul.Dt" + data.Ass_Yr] = "Ubabsorbed Loss : Blank Return Filed DATE (" + data.Ass_Yr + ")";

                // Slot layout: 0 house property, 1 speculation, 2 business including depreciation,
                // 3 depreciation alone, 4 Alwc_35_4_L, 5 short term, 6 long term, 7 other sources,
                // 8 race horse.
                toTals[0] += data.Hp_L;
                toTals[1] += data.Spec_L;
                toTals[2] += data.Busns_L + data.Dprctn_L;
                toTals[3] += data.Dprctn_L;
                toTals[4] += data.Alwc_35_4_L;
                toTals[5] += data.S_Term_L;
                toTals[6] += data.L_Term_L;
                toTals[7] += data.Ifos_L;
                toTals[8] += data.R_Horse_L;
                // toTalsNet collects amounts from the index-8 year for most heads and from the
                // index-4 year for speculation and race horses; these are the amounts removed
                // below unless current claims absorb them.
                if (indx == 8)
                {
                    toTalsNet[0] += data.Hp_L;
                    toTalsNet[2] += data.Busns_L;
                    toTalsNet[3] += data.Dprctn_L;
                    toTalsNet[4] += data.Alwc_35_4_L;
                    toTalsNet[5] += data.S_Term_L;
                    toTalsNet[6] += data.L_Term_L;
                    toTalsNet[7] += data.Ifos_L;
                }
                if (indx == 4)
                {
                    toTalsNet[1] += data.Spec_L;
                    toTalsNet[8] += data.R_Horse_L;
                }

            }

            // If the nine totals sum to zero, the Tot keys are not written and CFL_Sz stays "0".
            tmp2 = toTals[0] + toTals[1] + toTals[2] + toTals[3] + toTals[4] + toTals[5] + toTals[6] + toTals[7] + toTals[8];
            if (tmp2 != 0)
            {
                ParseReplValueByType(dicRepl, "UL.TotHp", toTals[0]);
                ParseReplValueByType(dicRepl, "UL.TotSpec", toTals[1]);
                ParseReplValueByType(dicRepl, "UL.TotBp", toTals[2]);
                ParseReplValueByType(dicRepl, "UL.TotDpr", toTals[3]);
                ParseReplValueByType(dicRepl, "UL.Tot35", toTals[4]);
                ParseReplValueByType(dicRepl, "UL.TotSt", toTals[5]);
                ParseReplValueByType(dicRepl, "UL.TotLt", toTals[6]);
                ParseReplValueByType(dicRepl, "UL.TotOs", toTals[7]);
                ParseReplValueByType(dicRepl, "UL.TotRH", toTals[8]);

                show = 1;
            }

            dicRepl["CFL_Sz"] = show.ToString();

            // The stored final value fetched by this key is used as a further short-term set-off,
            // both in the reduction below and in the short-term carried-forward figure.
            clmdStLoss = TaxUtils.Pick1StoredFnlValue(pDicFv, "Clmd_FromLt_PrvLoss_St");
            // The part of the old-year amount not covered by this year's claim is removed from the
            // total. Example: toTalsNet 500, claimed 200, so 300 is removed; with a claim of 600
            // nothing is removed.
            toTals[0] -= toTalsNet[0] - pClmdLoss[0] > 0 ? toTalsNet[0] - pClmdLoss[0] : 0;
            toTals[1] -= toTalsNet[1] - pClmdLoss[1] > 0 ? toTalsNet[1] - pClmdLoss[1] : 0;

            // For business, the claim less depreciation claimed (floored at 0) is compared with
            // toTalsNet[2], which holds business loss without depreciation. Example: claimed 900,
            // depreciation 300, old-year amount 1000, so 400 is removed.
            tmp = pClmdLoss[2] - pClmdLoss[3]; tmp = tmp > 0 ? tmp : 0;
            tmp = toTalsNet[2] - tmp;
            toTals[2] -= tmp > 0 ? tmp : 0;

            // Short-term old-year loss is reduced by both the direct claim and clmdStLoss before
            // the unclaimed rest is removed.
            tmp = toTalsNet[5] - pClmdLoss[5] - clmdStLoss;
            toTals[5] -= tmp > 0 ? tmp : 0;
            toTals[6] -= toTalsNet[6] - pClmdLoss[6] > 0 ? toTalsNet[6] - pClmdLoss[6] : 0;
            // Slots 3, 4 and 7 are never reduced here.
            toTals[8] -= toTalsNet[8] - pClmdLoss[8] > 0 ? toTalsNet[8] - pClmdLoss[8] : 0;

            // Carried forward equals the remaining total less this year's claim plus the current
            // year's loss; for example 700 - 200 + 100 writes 600.
            ParseReplValueByType(dicRepl, "UL.TotHpL_Cfd", toTals[0] - pClmdLoss[0] + pCurLoss[0]);
            ParseReplValueByType(dicRepl, "UL.TotSpecL_Cfd", toTals[1] - pClmdLoss[1] + pCurLoss[1]);
            ParseReplValueByType(dicRepl, "UL.TotBpL_Cfd", toTals[2] - pClmdLoss[2] + pCurLoss[2]);
            ParseReplValueByType(dicRepl, "UL.TotStL_Cfd", toTals[5] - pClmdLoss[5] + pCurLoss[5] - clmdStLoss);
            ParseReplValueByType(dicRepl, "UL.TotLtL_Cfd", toTals[6] - pClmdLoss[6] + pCurLoss[6]);
            ParseReplValueByType(dicRepl, "UL.TotOsL_Cfd", toTals[7] - pClmdLoss[7] + pCurLoss[7]);
            ParseReplValueByType(dicRepl, "UL.TotRHL_Cfd", toTals[8] - pClmdLoss[8] + pCurLoss[8]);
        }

        /// <summary>
        /// Writes salary rows from pInfo.SalariesMn, one Govt_YN flag per row, and one employer
        /// category from the first row.
        /// </summary>
        public static void CreateReplForSalary(Dictionary<string, string> dicRepl, SalaryInfo pInfo, eModules pModu, Dictionary<string, string> pDicErr)
        {
            Type clss = typeof(Anx_Sal_Mn);
            int lCtr = 0;
            string lGovtYN = "3";

            foreach (Anx_Sal_Mn data in pInfo.SalariesMn)
            {
                // Catgory 1 writes "1" and any other value "2".
                dicRepl["Sal.Govt_YN." + lCtr] = data.Catgory == 1 ? "1" : "2";
                // Only the first row can set "1"; otherwise lGovtYN keeps its starting "3", so the
                // tick key becomes Tck_EmpCateg.1 or Tck_EmpCateg.3.
                lGovtYN = lCtr == 0 && data.Catgory == 1 ? "1" : lGovtYN;

                // When saving assessment details, only the Govt_YN keys and the category are
                // produced; the property copy and the row validation are skipped.
                if (pModu != eModules.AssesmentDetailsSave)
                {
                    PropertyInfo[] props = clss.GetProperties();
                    foreach (PropertyInfo prop in props)
                    {
                        // These keys use "Sal_" with an underscore before the property name, while
                        // the flag and state keys use "Sal." with a dot.
                        ParseReplValueByType(dicRepl, "Sal_" + prop.Name + "." + lCtr, prop.GetGetMethod().Invoke(data, new object[0]));
                    }
                    dicRepl["Sal.State." + lCtr] = States.GetName(data.Co_State, false);

                    if (!UtilsString.HasContent(data.Co_Addrs) || !UtilsString.HasContent(data.Co_City) || data.Co_State <= 0)
                        pDicErr["Sal1" + lCtr] = "Salary : Blank Address/City/State ? In Row # " + (lCtr + 1);
                    // Pin and PAN checks share one message key per row, so one message covers
                    // either failure.
                    if (!UtilsValidation.IsPinCdValid(data.Co_Pin) || !UtilsValidation.IsPanNoValid(data.Emplyr_PAN))
                        pDicErr["Sal2" + lCtr] = "Salary : Blank OR Wrong Pin/PAN ? In Row # " + (lCtr + 1);
                }


                ++lCtr;
            }
            // With no salary rows, neither category key is written.
            if (lCtr > 0)
            {
                dicRepl["Tck_EmpCateg." + lGovtYN] = "\uF0FC";
                dicRepl["Emp_Categ"] = lGovtYN == "1" ? "GOV" : "OTH";
            }
        }

        /// <summary>
        /// Writes counts of supporting documents, each as digits (DocN) and words (DocW); the
        /// counter stays 0, so every key ends in ".0".
        /// </summary>
        public static void CreateReplForDocs(Dictionary<string, string> dicRepl, DocsInfo pInfo)
        {
            int lCtr = 0;
            Anx_Doc_Nos no = pInfo.DocNos;

            dicRepl["DocN.Tds." + lCtr] = no.Tds_Crtfct.ToString();
            dicRepl["DocW.Tds." + lCtr] = NumberInWordsChlln.Figures2WordsIndian(no.Tds_Crtfct).ToString();
            dicRepl["DocN.A10B." + lCtr] = no.Audit_10B.ToString();
            dicRepl["DocW.A10B." + lCtr] = NumberInWordsChlln.Figures2WordsIndian(no.Audit_10B).ToString();
            dicRepl["DocN.A10BB." + lCtr] = no.Audit_10BB.ToString();
            dicRepl["DocW.A10BB." + lCtr] = NumberInWordsChlln.Figures2WordsIndian(no.Audit_10BB).ToString();
            dicRepl["DocN.A44AB." + lCtr] = no.Audit_44AB.ToString();
            dicRepl["DocW.A44AB." + lCtr] = NumberInWordsChlln.Figures2WordsIndian(no.Audit_44AB).ToString();
            dicRepl["DocN.F10." + lCtr] = no.Form_10.ToString();
            dicRepl["DocW.F10." + lCtr] = NumberInWordsChlln.Figures2WordsIndian(no.Form_10).ToString();
            dicRepl["DocN.Sec11." + lCtr] = no.Secn_11.ToString();
            dicRepl["DocW.Sec11." + lCtr] = NumberInWordsChlln.Figures2WordsIndian(no.Secn_11).ToString();
            dicRepl["DocN.F10DB." + lCtr] = no.Form_10DB.ToString();
            dicRepl["DocW.F10DB." + lCtr] = NumberInWordsChlln.Figures2WordsIndian(no.Form_10DB).ToString();
            dicRepl["DocN.Ie_Bs." + lCtr] = no.Ie_Bs.ToString();
            dicRepl["DocW.Ie_Bs." + lCtr] = NumberInWordsChlln.Figures2WordsIndian(no.Ie_Bs).ToString();
            dicRepl["DocN.Othr." + lCtr] = no.Others.ToString();
            dicRepl["DocW.Othr." + lCtr] = NumberInWordsChlln.Figures2WordsIndian(no.Others).ToString();


        }

        /// <summary>
        /// Writes house-property rows starting at key index pCtr, so calls for different property
        /// sets can continue one numbered sequence. Returns an 11-slot array: 0-8 hold totals, 9 is
        /// left at 0 and 10 holds the next free index, pCtr plus the number of rows.
        /// </summary>
        public static double[] CreateReplForHp(Dictionary<string, string> dicRepl, HpInfo pInfo, int pS_O, int pCtr, Dictionary<string, string> pDicErr)
        {
            Type clss = typeof(Anx_Hp_Mn);
            int lCtr = pCtr;
            double[] indxd = new double[11];
            // onlyThis is set when pS_O is 1 and there is exactly one property; that row then
            // writes no value keys and adds only its interest figure to the totals.
            bool onlyThis = pS_O == 1 && pInfo.HpsMn.Length == 1;
            double bmw, r3560nrv, r30Eur, annlVal, annlVal30, annlVal35;
            foreach (Anx_Hp_Mn data in pInfo.HpsMn)
            {
                bmw = 0;
                foreach (Anx_Hp_Othr additDeduct in data.OthersDedn)
                {
                    // bmw takes O_Amt1 from the last deduction row with either code; with no such
                    // row it stays 0.
                    if (additDeduct.P_Fix_Cd == "02S1_IntBC" || additDeduct.P_Fix_Cd == "02O1_IntBC")
                        bmw = additDeduct.O_Amt1;
                }

                dicRepl["HP.Hp_Addrs." + lCtr] = data.Hp_Addrs;
                dicRepl["HP.Hp_City." + lCtr] = data.Hp_City;
                dicRepl["HP.Hp_State." + lCtr] = States.GetXmlCd(data.Hp_State);
                dicRepl["HP.State." + lCtr] = States.GetName(data.Hp_State, false);
                dicRepl["HP.Hp_Pin." + lCtr] = data.Hp_Pin;
                dicRepl["HP.Tenant_Nm." + lCtr] = data.Tenant_Nm;
                dicRepl["HP.Tenant_PAN." + lCtr] = data.Tenant_PAN;

                annlVal = 0; annlVal30 = 0;
                r30Eur = 0;
                if (onlyThis == false)
                {
                    annlVal = data.Annual_Val;
                    // When pS_O is 1 and Hp_Add1_9th is 2, one ninth of the NRV is added, rounded
                    // to a whole number with Math.Round's default to-even rule; for example 90000
                    // adds 10000.
                    r30Eur = pS_O == 1 && data.Hp_Add1_9th == 2 ? Math.Round(data.Hp_NRV / 9) : 0;
                    // Example: NRV 90000 + 10000 - municipal tax 5000 - unrealised rent 0 = 95000,
                    // and with Hp_Repairs_Chk set the 30% figure is 28500.
                    r3560nrv = data.Hp_NRV + r30Eur - data.Hp_MuncplTax - data.Rent_UnRealised;
                    if (data.Hp_Repairs_Chk)
                        annlVal30 = r3560nrv * 30 / 100;
                    // A negative base, for example taxes larger than the rent, gives a 30% figure
                    // of 0 rather than a negative deduction.
                    annlVal30 = annlVal30 > 0 ? annlVal30 : 0;

                    // Sop_Choys 2 zeroes the annual value and the 30% figure and writes zeros for
                    // the row's value keys; r30Eur is not reset here.
                    if (data.Sop_Choys == 2)
                    {
                        annlVal = 0;
                        annlVal30 = 0;

                        ParseReplValueByType(dicRepl, "HP.Hp_NRV." + lCtr, 0);
                        ParseReplValueByType(dicRepl, "HP.Rent_UnRealised." + lCtr, 0);
                        ParseReplValueByType(dicRepl, "HP.Hp_MuncplTax." + lCtr, 0);
                        ParseReplValueByType(dicRepl, "HP.RentMTx." + lCtr, 0);
                        ParseReplValueByType(dicRepl, "HP.Annual_Val." + lCtr, 0);
                        ParseReplValueByType(dicRepl, "HP.Annual_Val_30." + lCtr, 0);
                    }
                    else
                    {
                        ParseReplValueByType(dicRepl, "HP.Hp_NRV." + lCtr, data.Hp_NRV + r30Eur);
                        ParseReplValueByType(dicRepl, "HP.Rent_UnRealised." + lCtr, data.Rent_UnRealised);
                        ParseReplValueByType(dicRepl, "HP.Hp_MuncplTax." + lCtr, data.Hp_MuncplTax);
                        ParseReplValueByType(dicRepl, "HP.RentMTx." + lCtr, data.Rent_UnRealised + data.Hp_MuncplTax);
                        // The printed annual value adds r30Eur on top of the stored Annual_Val.
                        ParseReplValueByType(dicRepl, "HP.Annual_Val." + lCtr, annlVal + r30Eur);
                        ParseReplValueByType(dicRepl, "HP.Annual_Val_30." + lCtr, annlVal30);
                    }
                }

                ParseReplValueByType(dicRepl, "HP.IntOnBC." + lCtr, bmw);
                ParseReplValueByType(dicRepl, "HP.Pc30Bc." + lCtr, annlVal30 + bmw);

                // Example: annual value 80000 + 10000 - 28500 - interest 20000 gives 41500; in the
                // onlyThis case the first three terms are 0, so the balance is -bmw.
                annlVal35 = annlVal + r30Eur - annlVal30 - bmw;
                ParseReplValueByType(dicRepl, "HP.Balance." + lCtr, annlVal35);


                // Only let-out rows (Hp_SO 2) get the tick key and the address, pin and tenant PAN
                // checks.
                if (data.Hp_SO == 2)
                {
                    dicRepl["TckHp." + lCtr] = "\uF0FC";
                    if (!UtilsString.HasContent(data.Hp_Addrs) || !UtilsString.HasContent(data.Hp_City) || data.Hp_State <= 0)
                        pDicErr["Hp_O1" + lCtr] = "HP : (Other HP) : Blank Address/City/State ? In Row # " + (lCtr + 1);
                    if (!UtilsValidation.IsPinCdValid(data.Hp_Pin) || !UtilsValidation.IsPanNoValid(data.Tenant_PAN))
                        pDicErr["Hp_O2" + lCtr] = "HP : (Other HP) : Blank OR Wrong Pin/PAN ? In Row # " + (lCtr + 1);

                }
                dicRepl["HP.LetOut." + lCtr] = data.Hp_SO == 2 ? "Y" : "N";
                // The totals in slots 0-4 add the stored row fields, not the recomputed figures
                // written above.
                indxd[0] += onlyThis ? 0 : data.Hp_NRV;
                indxd[1] += onlyThis ? 0 : data.Hp_MuncplTax;
                indxd[2] += onlyThis ? 0 : data.Rent_UnRealised;
                indxd[3] += onlyThis ? 0 : data.Annual_Val;
                indxd[4] += onlyThis ? 0 : data.Annual_Val_30;
                indxd[5] += bmw;
                // Slot 6 sums the balances; for the single self-occupied case it adds the interest
                // as a negative amount.
                indxd[6] += onlyThis ? -bmw : annlVal35;
                indxd[7] += data.Hp_Arr_25A;
                indxd[8] += data.Hp_Arr_25B;

                ++lCtr;
            }
            // The final slot carries the counter back to the caller as a double.
            indxd[indxd.Length - 1] = lCtr;
            return indxd;
        }

        /// <summary>
        /// Checks one tax-paid row. Keys are pKy + field tag + zero-based row, and messages show
        /// the row as 1-based; string fields must be non-null because their Length is read.
        /// </summary>
        public static void ValidateRow_Ast(Dictionary<string, string> pDicErr, Anx_Tax_Pd_Ast pRow, string pDesc, string pKy, int pCtr)
        {
            int lLng;

            // The TAN must be exactly 10 characters.
            if (pRow.Tds_Acc_No.Length != 10)
                pDicErr[pKy + "Tan" + pCtr] = pDesc + " : Invalid TAN # - Must be 10 characters  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Dedctr_Addrs.Length > 75)
                pDicErr[pKy + "Addrs" + pCtr] = pDesc + " : ADDRESS > 75 characters  (In Row # " + (pCtr + 1) + ")";
            if (UtilsString.HasContent(pRow.Dedctr_City) == false)
                pDicErr[pKy + "City" + pCtr] = pDesc + " : Blank CITY  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Dedctr_State == 0)
                pDicErr[pKy + "State" + pCtr] = pDesc + " : Blank STATE   (In Row # " + (pCtr + 1) + ")";
            // The bad pin is echoed in square brackets so the user can see the value that failed.
            if (!UtilsValidation.IsPinCdValid(pRow.Dedctr_Pin))
                pDicErr[pKy + "Pin" + pCtr] = pDesc + " : Blank OR Wrong Pincode  (In Row # " + (pCtr + 1) + ") [" + pRow.Dedctr_Pin + "]";
            lLng = pRow.Dedctr_Name.Length;
            if (lLng == 0)
                pDicErr[pKy + "DNm" + pCtr] = pDesc + " : Blank Deductor Name  (In Row # " + (pCtr + 1) + ")";
            // The payment date is not required for salary TDS rows, whose prefix is "TdsS".
            if (UtilsDate.HasDate(pRow.Pymnt_Date) == false && pKy != "TdsS")
                pDicErr[pKy + "Dt" + pCtr] = pDesc + " : Blank DATE  (In Row # " + (pCtr + 1) + ")";
        }

        /// <summary>
        /// Checks one other-sources TDS row; unlike ValidateRow_Ast, address and pin are tested
        /// only for content, with no length or format check.
        /// </summary>
        public static void ValidateRow_Ifos(Dictionary<string, string> pDicErr, Anx_Ifos_Mn pRow, string pDesc, string pKy, int pCtr)
        {
            int lLng;

            if (pRow.Tds_Acc_No.Length != 10)
                pDicErr[pKy + "Tan" + pCtr] = pDesc + " : Invalid TAN # - Must be 10 characters  (In Row # " + (pCtr + 1) + ")";
            if (UtilsString.HasContent(pRow.Dedctr_Addrs) == false)
                pDicErr[pKy + "Addrs" + pCtr] = pDesc + " : ADDRESS > 75 characters  (In Row # " + (pCtr + 1) + ")";
            if (UtilsString.HasContent(pRow.Dedctr_City) == false)
                pDicErr[pKy + "City" + pCtr] = pDesc + " : Invalid CITY  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Dedctr_State == 0)
                pDicErr[pKy + "State" + pCtr] = pDesc + " : Invalid STATE  (In Row # " + (pCtr + 1) + ")";
            if (UtilsString.HasContent(pRow.Dedctr_Pin) == false)
                pDicErr[pKy + "Pin" + pCtr] = pDesc + " : Invalid Pincode  (In Row # " + (pCtr + 1) + ")";
            lLng = pRow.Dedctr_Name.Length;
            if (lLng == 0)
                pDicErr[pKy + "DNm" + pCtr] = pDesc + " : Blank Deductor Name  (In Row # " + (pCtr + 1) + ")";
            if (UtilsDate.HasDate(pRow.Pymnt_Date) == false)
                pDicErr[pKy + "Dt" + pCtr] = pDesc + " : Blank DATE  (In Row # " + (pCtr + 1) + ")";
        }

        /// <summary>
        /// Checks one challan row: BSR code of exactly 7 characters, bank name and branch of 1 to
        /// 25 characters, a challan date and a 5-character challan serial.
        /// </summary>
        public static void ValidateRow_AdvSa(Dictionary<string, string> pDicErr, Anx_Tax_Pd_Ast pRow, string pDesc, string pKy, int pCtr)
        {
            int lLng;

            if (pRow.Bnk_BSR_Cd.Length != 7)
                pDicErr[pKy + "Bsr" + pCtr] = pDesc + " : Invalid BSR Code - Must be 7 characters  (In Row # " + (pCtr + 1) + ")";
            lLng = pRow.Pymnt_Rcvd_Bnk.Length;
            if (lLng == 0)
                pDicErr[pKy + "BNm" + pCtr] = pDesc + " : Blank PAYMENT RECEIVING BANK Name  (In Row # " + (pCtr + 1) + ")";
            if (lLng > 25)
                pDicErr[pKy + "BNm2" + pCtr] = pDesc + " : PAYMENT RECEIVING BANK Name exceeds 25 characters  (In Row # " + (pCtr + 1) + ")";
            // Blank and over-long branch share the "BBr" key; at most one of the two conditions
            // can hold.
            if (pRow.Pymnt_Rcvd_BnkBr.Length == 0)
                pDicErr[pKy + "BBr" + pCtr] = pDesc + " : Blank PAYMENT RECEIVING BANK BRANCH  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Pymnt_Rcvd_BnkBr.Length > 25)
                pDicErr[pKy + "BBr" + pCtr] = pDesc + " : PAYMENT RECEIVING BANK BRANCH  exceeds 25 characters  (In Row # " + (pCtr + 1) + ")";
            if (UtilsDate.HasDate(pRow.Chln_Dt) == false)
                pDicErr[pKy + "Dt" + pCtr] = pDesc + " : Blank DATE  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Chln_SrlNo.Length != 5)
                pDicErr[pKy + "CSrl" + pCtr] = pDesc + " : Invalid Challan Serial # - Must be 5 characters  (In Row # " + (pCtr + 1) + ")";
        }

        /// <summary>
        /// Checks a GenInfo address row; the else-if means a blank address is reported and the
        /// length check is skipped, both under the same key.
        /// </summary>
        public static void ValidateRow_Gi(Dictionary<string, string> pDicErr, Mst_Cly_Gi pRow, string pDesc, string pKy, int pCtr)
        {
            if (!UtilsString.HasContent(pRow.Str2))
                pDicErr[pKy + "Addrs" + pCtr] = pDesc + " : Blank ADDRESS  (In Row # " + (pCtr + 1) + ")";
            else if (pRow.Str2.Length > 75)
                pDicErr[pKy + "Addrs" + pCtr] = pDesc + " : ADDRESS > 75 characters (In Row # " + (pCtr + 1) + ")";

            if (!UtilsString.HasContent(pRow.Gi_City))
                pDicErr[pKy + "City" + pCtr] = pDesc + " : Blank CITY  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Gi_State == 0)
                pDicErr[pKy + "State" + pCtr] = pDesc + " : Blank STATE   (In Row # " + (pCtr + 1) + ")";
            if (!UtilsValidation.IsPinCdValid(pRow.Gi_Pin))
                pDicErr[pKy + "Pin" + pCtr] = pDesc + " : Blank OR Wrong Pincode  (In Row # " + (pCtr + 1) + ") [" + pRow.Gi_Pin + "]";
        }

        /// <summary>
        /// Fills the printed-form TDS and TCS sections. A section lists its rows inline only when 1
        /// to 3 rows qualify; more rows get an annexure message, and none gets a "not applicable"
        /// message.
        /// </summary>
        public static void CreateReplForTdsTcs(Dictionary<string, string> dicRepl, AstPdInfo pInfo, IfosInfo pOsInfo, eModules pRetF, Dictionary<string, string> pDicErr)
        {
            Type clssA = typeof(Anx_Tax_Pd_Ast);
            Type clssO = typeof(Anx_Ifos_Mn);
            int lCtr = 0, lCtr2 = 0;


            #region TCS-24Q
            // The TCS section runs only for the Itr4, Itr5 and Itr6 return forms.
            if (pRetF == eModules.Itr4 || pRetF == eModules.Itr5 || pRetF == eModules.Itr6)
            {

                lCtr = 0;
                foreach (Anx_Tax_Pd_Ast data in pInfo.TxTcs)
                {
                    // A TCS row qualifies when its collected amount is positive and a TAN is
                    // present.
                    if (data.Tot_TdsTcs > 0 && UtilsString.HasContent(data.Tds_Acc_No))
                        ++lCtr;
                }
                // Example: 2 qualifying rows are written as Tcs.*.0 and Tcs.*.1 with Tcs_Size "2";
                // 5 rows produce only the annexure message.
                if (lCtr > 0 && lCtr <= 3)
                {
                    lCtr = 0;
                    foreach (Anx_Tax_Pd_Ast data in pInfo.TxTcs)
                    {
                        if (data.Tot_TdsTcs > 0 && UtilsString.HasContent(data.Tds_Acc_No))
                        {
                            PropertyInfo[] props = clssA.GetProperties();
                            foreach (PropertyInfo prop in props)
                            {
                                // All public properties are copied with the "Tcs." prefix, and the
                                // address and UTN keys are then written separately.
                                ParseReplValueByType(dicRepl, "Tcs." + prop.Name + "." + lCtr, prop.GetGetMethod().Invoke(data, new object[0]));
                            }
                            string cSt = States.GetName(data.Dedctr_State, false);
                            // Address parts are joined with single spaces, and city, state name
                            // and pin are left out when empty.
                            string cAddrs = data.Dedctr_Addrs + (UtilsString.HasContent(data.Dedctr_City) ? " " + data.Dedctr_City : "") + (UtilsString.HasContent(cSt) ? " " + cSt : "") + (UtilsString.HasContent(data.Dedctr_Pin) ? " " + data.Dedctr_Pin : "");
                            dicRepl["Tcs.Dedctr_Addrs." + lCtr] = cAddrs;
                            dicRepl["Tcs.UTN." + lCtr] = data.UTN;

                            ValidateRow_Ast(pDicErr, data, "TCS", "Tcs", lCtr);
                            // lCtr2 ends as the last 1-based serial, which becomes Tcs_Size.
                            lCtr2 = lCtr + 1;
                            dicRepl["Tcs.Srl." + lCtr] = lCtr2.ToString();

                            ++lCtr;
                        }

                    }
                    dicRepl["Tcs_Size"] = lCtr2.ToString();
                }
                else if (lCtr > 3)
                {
                    dicRepl["NaMsg_TCS"] = "- -  AS PER ANNEXURE ATTACHED  - -";
                }
                else
                {
                    dicRepl["NaMsg_TCS"] = "- - -  NOT  APPLICABLE  - - -";
                }
            }
            #endregion


            #region TDS Both
            // This block has a constant true condition, so it runs for every return form.
            if (true)
            {
                lCtr = 0;
                foreach (Anx_Tax_Pd_Ast data in pInfo.TxTds)
                {
                    // A TDS row qualifies when tax plus allowed credit is positive, a TAN is
                    // present and its P_Fix_Cd is not "081_Salary".
                    if ((data.Tot_TdsTcs + data.Amt_Allwd_Cr) > 0 && UtilsString.HasContent(data.Tds_Acc_No) && data.P_Fix_Cd != "081_Salary")
                        ++lCtr;
                    // Counting stops once the total passes 3, since the exact number matters only
                    // up to that point.
                    if (lCtr > 3)
                        break;
                }
                // Other-sources rows are counted into the same total, so TDS and Ifos rows
                // together decide the three-row limit.
                foreach (Anx_Ifos_Mn data in pOsInfo.IfosMn)
                {
                    if ((data.Tot_TdsTcs + data.Amt_Allwd_Cr) > 0 && UtilsString.HasContent(data.Tds_Acc_No))
                        ++lCtr;
                    if (lCtr > 3)
                        break;
                }


                if (lCtr > 0 && lCtr <= 3)
                {
                    lCtr = 0;
                    foreach (Anx_Tax_Pd_Ast data in pInfo.TxTds)
                    {
                        if ((data.Tot_TdsTcs + data.Amt_Allwd_Cr) > 0 && UtilsString.HasContent(data.Tds_Acc_No) && data.P_Fix_Cd != "081_Salary")
                        {
                            dicRepl["Tds.Srl." + lCtr] = (lCtr + 1).ToString();
                            dicRepl["Tds.Tds_Acc_No." + lCtr] = data.Tds_Acc_No;
                            dicRepl["Tds.Dedctr_Name." + lCtr] = data.Dedctr_Name;
                            dicRepl["Tds.UTN." + lCtr] = data.UTN;
                            string cSt = States.GetName(data.Dedctr_State, false);
                            string cAddrs = data.Dedctr_Addrs + (UtilsString.HasContent(data.Dedctr_City) ? " " + data.Dedctr_City : "") + (UtilsString.HasContent(cSt) ? " " + cSt : "") + (UtilsString.HasContent(data.Dedctr_Pin) ? " " + data.Dedctr_Pin : "");
                            dicRepl["Tds.Dedctr_Addrs." + lCtr] = cAddrs;
                            dicRepl["Tds.Pymnt_Date_Str." + lCtr] = data.Pymnt_Date_Str;
                            ParseReplDbl_2(dicRepl, "Tds.Amt_Pd_Rcvd." + lCtr, data.Amt_Pd_Rcvd, false, false);
                            ParseReplDbl_2(dicRepl, "Tds.Tot_TdsTcs." + lCtr, data.Tot_TdsTcs, false, false);
                            ParseReplDbl_2(dicRepl, "Tds.Amt_Allwd_Cr." + lCtr, data.Amt_Allwd_Cr, false, false);

                            ValidateRow_Ast(pDicErr, data, "TDS", "TdsT", lCtr);
                            ++lCtr;
                        }
                    }
                    foreach (Anx_Ifos_Mn data in pOsInfo.IfosMn)
                    {
                        if ((data.Tot_TdsTcs + data.Amt_Allwd_Cr) > 0 && UtilsString.HasContent(data.Tds_Acc_No))
                        {
                            // The caller's Ifos row is changed here: Amt_Pd_Rcvd is set to Os_Amt,
                            // and the change outlasts this call.
                            data.Amt_Pd_Rcvd = data.Os_Amt;

                            // Numbering continues after the TDS rows, so both sources share one
                            // key sequence and one run of serials.
                            dicRepl["Tds.Srl." + lCtr] = (lCtr + 1).ToString();
                            dicRepl["Tds.Tds_Acc_No." + lCtr] = data.Tds_Acc_No;
                            dicRepl["Tds.Dedctr_Name." + lCtr] = data.Dedctr_Name;
                            dicRepl["Tds.UTN." + lCtr] = data.UTN;
                            string cSt = States.GetName(data.Dedctr_State, false);
                            string cAddrs = data.Dedctr_Addrs + (UtilsString.HasContent(data.Dedctr_City) ? " " + data.Dedctr_City : "") + (UtilsString.HasContent(cSt) ? " " + cSt : "") + (UtilsString.HasContent(data.Dedctr_Pin) ? " " + data.Dedctr_Pin : "");
                            dicRepl["Tds.Dedctr_Addrs." + lCtr] = cAddrs;
                            dicRepl["Tds.Pymnt_Date_Str." + lCtr] = data.Pymnt_Date_Str;
                            ParseReplDbl_2(dicRepl, "Tds.Amt_Pd_Rcvd." + lCtr, data.Amt_Pd_Rcvd, false, false);
                            ParseReplDbl_2(dicRepl, "Tds.Tot_TdsTcs." + lCtr, data.Tot_TdsTcs, false, false);
                            ParseReplDbl_2(dicRepl, "Tds.Amt_Allwd_Cr." + lCtr, data.Amt_Allwd_Cr, false, false);

                            ValidateRow_Ifos(pDicErr, data, "TDS (Ifos)", "TdsI", lCtr);
                            ++lCtr;
                        }
                    }
                }
                else if (lCtr > 3)
                {
                    dicRepl["NaMsg_TDS2"] = "- -  AS PER ANNEXURE ATTACHED  - -";
                }
                else
                {
                    dicRepl["NaMsg_TDS2"] = "- - -  NOT  APPLICABLE  - - -";
                }
            }
            #endregion

        }

        /// <summary>
        /// XML variant of the TDS section: every qualifying row is written with no three-row limit,
        /// using separate address fields and the state code, and the count goes to Tds_Int_Sz.
        /// </summary>
        public static void CreateReplForTds_Xml(Dictionary<string, string> dicRepl, AstPdInfo pInfo, IfosInfo pOsInfo, eModules pRetF, Dictionary<string, string> pDicErr)
        {
            int lCtr = 0;


            #region TDS Both
            if (true)
            {
                lCtr = 0;
                foreach (Anx_Tax_Pd_Ast data in pInfo.TxTds)
                {
                    // The same filter as the printed form, so both outputs list the same TDS rows.
                    if ((data.Tot_TdsTcs + data.Amt_Allwd_Cr) > 0 && UtilsString.HasContent(data.Tds_Acc_No) && data.P_Fix_Cd != "081_Salary")
                    {
                        dicRepl["Tds.Tds_Acc_No." + lCtr] = data.Tds_Acc_No;
                        dicRepl["Tds.Dedctr_Name." + lCtr] = data.Dedctr_Name;
                        dicRepl["Tds.Dedctr_Addrs." + lCtr] = data.Dedctr_Addrs;
                        dicRepl["Tds.Dedctr_City." + lCtr] = data.Dedctr_City;
                        dicRepl["Tds.Dedctr_StateCd." + lCtr] = States.GetXmlCd(data.Dedctr_State);
                        dicRepl["Tds.Dedctr_Pin." + lCtr] = data.Dedctr_Pin;
                        dicRepl["Tds.Pymnt_Date_Str." + lCtr] = data.Pymnt_Date_Str;
                        dicRepl["Tds.UTN." + lCtr] = data.UTN;
                        ParseReplDbl_2(dicRepl, "Tds.Amt_Pd_Rcvd." + lCtr, data.Amt_Pd_Rcvd, false, false);
                        ParseReplDbl_2(dicRepl, "Tds.Tot_TdsTcs." + lCtr, data.Tot_TdsTcs, false, false);
                        ParseReplDbl_2(dicRepl, "Tds.Amt_Allwd_Cr." + lCtr, data.Amt_Allwd_Cr, false, false);

                        ValidateRow_Ast(pDicErr, data, "TDS", "TdsT", lCtr);
                        ++lCtr;
                    }
                }
                foreach (Anx_Ifos_Mn data in pOsInfo.IfosMn)
                {
                    if ((data.Tot_TdsTcs + data.Amt_Allwd_Cr) > 0 && UtilsString.HasContent(data.Tds_Acc_No))
                    {
                        // As in the printed form, the caller's row gets Os_Amt copied into
                        // Amt_Pd_Rcvd.
                        data.Amt_Pd_Rcvd = data.Os_Amt;

                        dicRepl["Tds.Tds_Acc_No." + lCtr] = data.Tds_Acc_No;
                        dicRepl["Tds.Dedctr_Name." + lCtr] = data.Dedctr_Name;
                        dicRepl["Tds.Dedctr_Addrs." + lCtr] = data.Dedctr_Addrs;
                        dicRepl["Tds.Dedctr_City." + lCtr] = data.Dedctr_City;
                        dicRepl["Tds.Dedctr_StateCd." + lCtr] = States.GetXmlCd(data.Dedctr_State);
                        dicRepl["Tds.Dedctr_Pin." + lCtr] = data.Dedctr_Pin;
                        dicRepl["Tds.Pymnt_Date_Str." + lCtr] = data.Pymnt_Date_Str;
                        ParseReplDbl_2(dicRepl, "Tds.Amt_Pd_Rcvd." + lCtr, data.Amt_Pd_Rcvd, false, false);
                        ParseReplDbl_2(dicRepl, "Tds.Tot_TdsTcs." + lCtr, data.Tot_TdsTcs, false, false);
                        ParseReplDbl_2(dicRepl, "Tds.Amt_Allwd_Cr." + lCtr, data.Amt_Allwd_Cr, false, false);

                        ValidateRow_Ifos(pDicErr, data, "TDS (Ifos)", "TdsI", lCtr);
                        ++lCtr;
                    }
                }
            }

            dicRepl["Tds_Int_Sz"] = lCtr.ToString();
            #endregion
        }

        /// <summary>
        /// XML variant of the TCS section: every row with a positive amount and a TAN is written,
        /// and the count goes to Tcs_Sz.
        /// </summary>
        public static void CreateReplForTcs_Xml(Dictionary<string, string> dicRepl, AstPdInfo pInfo, eModules pRetF, Dictionary<string, string> pDicErr)
        {
            int lCtr = 0;


            #region TCS-26AQ
            foreach (Anx_Tax_Pd_Ast data in pInfo.TxTcs)
            {
                if (data.Tot_TdsTcs > 0 && UtilsString.HasContent(data.Tds_Acc_No))
                {
                    dicRepl["Tcs.Tds_Acc_No." + lCtr] = data.Tds_Acc_No;
                    dicRepl["Tcs.Dedctr_Name." + lCtr] = data.Dedctr_Name;
                    dicRepl["Tcs.Dedctr_Addrs." + lCtr] = data.Dedctr_Addrs;
                    dicRepl["Tcs.Dedctr_City." + lCtr] = data.Dedctr_City;
                    dicRepl["Tcs.Dedctr_StateCd." + lCtr] = States.GetXmlCd(data.Dedctr_State);
                    dicRepl["Tcs.Dedctr_Pin." + lCtr] = data.Dedctr_Pin;
                    dicRepl["Tcs.Pymnt_Date_Str." + lCtr] = data.Pymnt_Date_Str;
                    dicRepl["Tcs.UTN." + lCtr] = data.UTN;
                    ParseReplDbl_2(dicRepl, "Tcs.Amt_Pd_Rcvd." + lCtr, data.Amt_Pd_Rcvd, false, false);
                    ParseReplDbl_2(dicRepl, "Tcs.Tot_TdsTcs." + lCtr, data.Tot_TdsTcs, false, false);
                    ParseReplDbl_2(dicRepl, "Tcs.Amt_Allwd_Cr." + lCtr, data.Amt_Allwd_Cr, false, false);

                    ValidateRow_Ast(pDicErr, data, "TCS", "Tcs", lCtr);
                    ++lCtr;
                }

            }

            dicRepl["Tcs_Sz"] = lCtr.ToString();
            #endregion
        }

        /// <summary>
        /// Printed-form salary TDS: the row count is the raw array length with no filtering, and 1
        /// to 3 rows are listed inline.
        /// </summary>
        public static void CreateReplForTdsSalary(Dictionary<string, string> dicRepl, AstPdInfo pInfo, Dictionary<string, string> pDicErr)
        {
            Type clssA = typeof(Anx_Tax_Pd_Ast);
            int lCtr = 0, lCtr2 = pInfo.TxTdsS.Length;
            double tds = 0;

            #region TDS Salary
            if (lCtr2 > 0 && lCtr2 <= 3)
            {
                foreach (Anx_Tax_Pd_Ast data in pInfo.TxTdsS)
                {
                    string cSt = States.GetName(data.Dedctr_State, false);
                    string cAddrs = data.Dedctr_Addrs + (UtilsString.HasContent(data.Dedctr_City) ? " " + data.Dedctr_City : "") + (UtilsString.HasContent(cSt) ? " " + cSt : "") + (UtilsString.HasContent(data.Dedctr_Pin) ? " " + data.Dedctr_Pin : "");

                    dicRepl["TdsS.Srl." + lCtr] = (lCtr + 1).ToString();
                    dicRepl["TdsS.Tds_Acc_No." + lCtr] = data.Tds_Acc_No;
                    dicRepl["TdsS.Dedctr_Name." + lCtr] = data.Dedctr_Name;
                    dicRepl["TdsS.Dedctr_Addrs." + lCtr] = cAddrs;
                    dicRepl["TdsS.UTN." + lCtr] = data.UTN;
                    ParseReplDbl_2(dicRepl, "TdsS.Rs_Int." + lCtr, data.Rs_Int, false, false);
                    ParseReplDbl_2(dicRepl, "TdsS.Tax_Rate." + lCtr, data.Tax_Rate, false, false);
                    ParseReplDbl_2(dicRepl, "TdsS.Rs_SurC." + lCtr, data.Rs_SurC, false, false);
                    ParseReplDbl_2(dicRepl, "TdsS.Amt_Pd_Rcvd." + lCtr, data.Amt_Pd_Rcvd, false, false);
                    ParseReplDbl_2(dicRepl, "TdsS.Amt_Allwd_Cr." + lCtr, data.Amt_Allwd_Cr, false, false);
                    ValidateRow_Ast(pDicErr, data, "TDS.Salary", "TdsS", lCtr);
                    ++lCtr;
                    // The running sum adds Rs_Tax and Amt_Pd_Rcvd for listed rows only; with 0 or
                    // more than 3 rows it stays 0, and 0 is what FnlOrg_TdsSal receives.
                    tds += data.Rs_Tax + data.Amt_Pd_Rcvd;
                }
            }
            else if (lCtr2 > 3)
            {
                dicRepl["NaMsg_TDS1"] = "- -  AS PER ANNEXURE ATTACHED  - -";
            }
            else
            {
                dicRepl["NaMsg_TDS1"] = "- - -  NOT  APPLICABLE  - - -";
            }


            ParseReplValueByType(dicRepl, "TdsS.FnlOrg_TdsSal", tds);

            #endregion
        }

        /// <summary>
        /// XML variant of salary TDS: every row is written with separate address fields, and the
        /// count goes to Tds_Sal_Sz.
        /// </summary>
        public static void CreateReplForTdsSalary_Xml(Dictionary<string, string> dicRepl, AstPdInfo pInfo, Dictionary<string, string> pDicErr)
        {
            int lCtr = 0;

            #region TDS Salary
            foreach (Anx_Tax_Pd_Ast data in pInfo.TxTdsS)
            {
                dicRepl["TdsS.Tds_Acc_No." + lCtr] = data.Tds_Acc_No;
                dicRepl["TdsS.Dedctr_Name." + lCtr] = data.Dedctr_Name;
                dicRepl["TdsS.Dedctr_Addrs." + lCtr] = data.Dedctr_Addrs;
                dicRepl["TdsS.Dedctr_City." + lCtr] = data.Dedctr_City;
                dicRepl["TdsS.Dedctr_StateCd." + lCtr] = States.GetXmlCd(data.Dedctr_State);
                dicRepl["TdsS.Dedctr_Pin." + lCtr] = data.Dedctr_Pin;
                dicRepl["TdsS.UTN." + lCtr] = data.UTN;
                ParseReplDbl_2(dicRepl, "TdsS.Rs_Int." + lCtr, data.Rs_Int, false, false);
                ParseReplDbl_2(dicRepl, "TdsS.Tax_Rate." + lCtr, data.Tax_Rate, false, false);
                ParseReplDbl_2(dicRepl, "TdsS.Rs_SurC." + lCtr, data.Rs_SurC, false, false);
                ParseReplDbl_2(dicRepl, "TdsS.Amt_Pd_Rcvd." + lCtr, data.Amt_Pd_Rcvd, false, false);
                ParseReplDbl_2(dicRepl, "TdsS.Amt_Allwd_Cr." + lCtr, data.Amt_Allwd_Cr, false, false);
                ValidateRow_Ast(pDicErr, data, "TDS.Salary", "TdsS", lCtr);
                ++lCtr;
            }

            dicRepl["Tds_Sal_Sz"] = lCtr.ToString();

            #endregion

        }

        /// <summary>
        /// Writes advance-tax and self-assessment challans. Example: 2 advance and 1
        /// self-assessment row in another module gives TxPd.*.0 to .2 and Tax_ItSa_Sz "3"; with
        /// AlreadyPaid_Sa the self-assessment row becomes TxSa.*.0 and the size is "1".
        /// </summary>
        public static void CreateReplForItAdvSa(Dictionary<string, string> dicRepl, AstPdInfo pInfo, Dictionary<string, string> pDicErr, eModules pModu)
        {
            string insert = pModu == eModules.AlreadyPaid_Sa ? "TxSa" : "TxPd";
            int lCtr = 0, lCtr2;

            foreach (Anx_Tax_Pd_Ast data in pInfo.TxAdv)
            {
                lCtr2 = lCtr + 1;
                dicRepl["TxPd.Srl." + lCtr] = lCtr2.ToString();
                dicRepl["TxPd.BnkNmBr." + lCtr] = data.Pymnt_Rcvd_Bnk + " " + data.Pymnt_Rcvd_BnkBr;
                dicRepl["TxPd.BnkName." + lCtr] = data.Pymnt_Rcvd_Bnk;
                dicRepl["TxPd.BnkBrnch." + lCtr] = data.Pymnt_Rcvd_BnkBr;
                dicRepl["TxPd.BnkBsr." + lCtr] = data.Bnk_BSR_Cd;
                dicRepl["TxPd.Chln_Dt_Str." + lCtr] = data.Chln_Dt_Str;
                dicRepl["TxPd.Chln_SrlNo." + lCtr] = data.Chln_SrlNo;
                ParseReplValueByType(dicRepl, "TxPd.Tot_Amt." + lCtr, data.Tot_Amt);
                ValidateRow_AdvSa(pDicErr, data, "Adv.Tax Paid", "ItAdv", lCtr);
                lCtr++;
            }

            // With AlreadyPaid_Sa the self-assessment rows restart at 0 under the TxSa prefix;
            // otherwise they follow on after the advance rows under TxPd.
            lCtr = pModu == eModules.AlreadyPaid_Sa ? 0 : lCtr;

            foreach (Anx_Tax_Pd_Ast data in pInfo.TxSa)
            {
                lCtr2 = lCtr + 1;
                dicRepl[insert + ".Srl." + lCtr] = lCtr2.ToString();
                dicRepl[insert + ".BnkNmBr." + lCtr] = data.Pymnt_Rcvd_Bnk + " " + data.Pymnt_Rcvd_BnkBr;
                dicRepl[insert + ".BnkName." + lCtr] = data.Pymnt_Rcvd_Bnk;
                dicRepl[insert + ".BnkBrnch." + lCtr] = data.Pymnt_Rcvd_BnkBr;
                dicRepl[insert + ".BnkBsr." + lCtr] = data.Bnk_BSR_Cd;
                dicRepl[insert + ".Chln_Dt_Str." + lCtr] = data.Chln_Dt_Str;
                dicRepl[insert + ".Chln_SrlNo." + lCtr] = data.Chln_SrlNo;
                ParseReplValueByType(dicRepl, insert + ".Tot_Amt." + lCtr, data.Tot_Amt);
                ValidateRow_AdvSa(pDicErr, data, "Sa.Tax Paid", "ItSa", lCtr);
                lCtr++;
            }

            // The size reflects the final counter, so it includes advance rows unless the module
            // restarted numbering.
            dicRepl["Tax_ItSa_Sz"] = lCtr.ToString();
        }

        /// <summary>
        /// Lists dividend-distribution challans whose P_Fix_Cd matches the fixed code, numbering
        /// only matches, and totals their amounts into Tot_DP_TxPd.
        /// </summary>
        public static void CreateReplForCoDdtPd(Dictionary<string, string> dicRepl, Anx_Tax_Pd_Ast[] pDdt, Dictionary<string, string> pDicErr)
        {
            int lCtr = 0;
            double lTot_DP = 0;

            foreach (Anx_Tax_Pd_Ast data in pDdt)
            {
                if (data.P_Fix_Cd == "009Chln_DivDstrbtn")
                {
                    dicRepl["DdtPd.Srl." + lCtr] = (lCtr + 1).ToString();
                    dicRepl["DdtPd.BnkName." + lCtr] = data.Pymnt_Rcvd_Bnk;
                    dicRepl["DdtPd.BnkBrnch." + lCtr] = data.Pymnt_Rcvd_BnkBr;
                    dicRepl["DdtPd.BnkNmBr." + lCtr] = data.Pymnt_Rcvd_Bnk + ", " + data.Pymnt_Rcvd_BnkBr;
                    dicRepl["DdtPd.BnkBsr." + lCtr] = data.Bnk_BSR_Cd;
                    dicRepl["DdtPd.Chln_Dt_Str." + lCtr] = data.Chln_Dt_Str;
                    dicRepl["DdtPd.Chln_SrlNo." + lCtr] = data.Chln_SrlNo;
                    ParseReplValueByType(dicRepl, "DdtPd.Tot_Amt." + lCtr, data.Tot_Amt);
                    lTot_DP += data.Tot_Amt;
                    ValidateRow_AdvSa(pDicErr, data, "DDT Paid (Challan)", "DDTpd", lCtr);
                    lCtr++;
                }
            }

            dicRepl["Ddt_TaxPd_Sz"] = lCtr.ToString();
            ParseReplValueByType(dicRepl, "Tot_DP_TxPd", lTot_DP);
        }

        public static void CreateReplForCoDdt(Dictionary<string, string> dicRepl, Anx_Tax_Pd_Ast[] pDdt, Dictionary<string, string> pDicErr)
        {
            int lCtr = 0;
            double lTot_CodpTax = 0, lTot_CodpTxInt = 0, lTaxInt;

            foreach (Anx_Tax_Pd_Ast data in pDdt)
            {
                dicRepl["CoDp.Chq_Dt_Str." + lCtr] = data.Chq_Dt_Str;
                dicRepl["CoDp.I_F." + lCtr] = data.Dedctr_State == 1 ? "INTERIM" : "FINAL";
                ParseReplValueByType(dicRepl, "CoDp.I." + lCtr, data.Dedctr_State == 1 ? data.Rs_Pnlty : 0);
                ParseReplValueByType(dicRepl, "CoDp.F." + lCtr, data.Dedctr_State != 1 ? data.Rs_Pnlty : 0);
                ParseReplValueByType(dicRepl, "CoDp.Rate." + lCtr, data.Rs_Pnlty);
                ParseReplValueByType(dicRepl, "CoDp.DivPd." + lCtr, data.Rs_Tax);
                ParseReplValueByType(dicRepl, "CoDp.AddtlTax." + lCtr, data.Amt_Allwd_Cr);
                ParseReplValueByType(dicRepl, "CoDp.Surchg." + lCtr, data.Rs_SurC);
                ParseReplValueByType(dicRepl, "CoDp.ECess." + lCtr, data.Rs_EduCss);

                // Example: Amt_Allwd_Cr 1000 + surcharge 100 + cess 30 = 1130, and with Rs_Int 50
                // the TaxInt key shows 1180.
                lTaxInt = data.Amt_Allwd_Cr + data.Rs_SurC + data.Rs_EduCss;
                ParseReplValueByType(dicRepl, "CoDp.TxSurEc." + lCtr, lTaxInt);
                ParseReplValueByType(dicRepl, "CoDp.Int115." + lCtr, data.Rs_Int);
                ParseReplValueByType(dicRepl, "CoDp.TaxInt." + lCtr, lTaxInt + data.Rs_Int);

                lTot_CodpTax += lTaxInt;
                lTot_CodpTxInt += data.Rs_Int;
                lCtr++;
            }

            // The grand totals keep tax and interest apart and also give their sum.
            dicRepl["CoDP_Sz"] = lCtr.ToString();
            ParseReplValueByType(dicRepl, "Tot_CoDpTax", lTot_CodpTax);
            ParseReplValueByType(dicRepl, "Tot_CoDp115", lTot_CodpTxInt);
            ParseReplValueByType(dicRepl, "Tot_CoDpTax115", lTot_CodpTax + lTot_CodpTxInt);
        }

        /// <summary>
        /// Advance and self-assessment FBT challans share one FbtPd key sequence, with
        /// self-assessment rows following the advance rows; the final count goes to Fbt_ItSa_Sz.
        /// </summary>
        public static void CreateReplForFbtAdvSa(Dictionary<string, string> dicRepl, FbtInfo pInfo, Dictionary<string, string> pDicErr)
        {
            int lCtr = 0, lCtr2;

            foreach (Anx_Tax_Pd_Ast data in pInfo.FbtChln_AdvCur)
            {
                lCtr2 = lCtr + 1;
                dicRepl["FbtPd.Srl." + lCtr] = lCtr2.ToString();
                dicRepl["FbtPd.BnkNmBr." + lCtr] = data.Pymnt_Rcvd_Bnk + " " + data.Pymnt_Rcvd_BnkBr;
                dicRepl["FbtPd.BnkName." + lCtr] = data.Pymnt_Rcvd_Bnk;
                dicRepl["FbtPd.BnkBrnch." + lCtr] = data.Pymnt_Rcvd_BnkBr;
                dicRepl["FbtPd.BnkBsr." + lCtr] = data.Bnk_BSR_Cd;
                dicRepl["FbtPd.Chln_Dt_Str." + lCtr] = data.Chln_Dt_Str;
                dicRepl["FbtPd.Chln_SrlNo." + lCtr] = data.Chln_SrlNo;
                ParseReplValueByType(dicRepl, "FbtPd.Tot_Amt." + lCtr, data.Tot_Amt);
                ValidateRow_AdvSa(pDicErr, data, "Fbt.Adv.Tax Paid", "FbtAdv", lCtr);
                lCtr++;
            }

            foreach (Anx_Tax_Pd_Ast data in pInfo.FbtChln_Sa)
            {
                lCtr2 = lCtr + 1;
                dicRepl["FbtPd.Srl." + lCtr] = lCtr2.ToString();
                dicRepl["FbtPd.BnkNmBr." + lCtr] = data.Pymnt_Rcvd_Bnk + " " + data.Pymnt_Rcvd_BnkBr;
                dicRepl["FbtPd.BnkName." + lCtr] = data.Pymnt_Rcvd_Bnk;
                dicRepl["FbtPd.BnkBrnch." + lCtr] = data.Pymnt_Rcvd_BnkBr;
                dicRepl["FbtPd.BnkBsr." + lCtr] = data.Bnk_BSR_Cd;
                dicRepl["FbtPd.Chln_Dt_Str." + lCtr] = data.Chln_Dt_Str;
                dicRepl["FbtPd.Chln_SrlNo." + lCtr] = data.Chln_SrlNo;
                ParseReplValueByType(dicRepl, "FbtPd.Tot_Amt." + lCtr, data.Tot_Amt);
                ValidateRow_AdvSa(pDicErr, data, "Fbt.Sa.Tax Paid", "FbtSa", lCtr);
                lCtr++;
            }

            dicRepl["Fbt_ItSa_Sz"] = lCtr.ToString();
        }

        /// <summary>
        /// Reads the property, with its null substitution, and writes it under
        /// "DeclaringType.Property".
        /// </summary>
        private static void ParseObjectProperty(DataAttribute pDataAttr, PropertyInfo pProp, object pData, Dictionary<string, string> dicRepl)
        {
            object lValue = GetParsedObjectFromProperty(pDataAttr, pProp, pData);
            ParseReplValueByType(dicRepl, pProp.DeclaringType.Name + "." + pProp.Name, lValue);
        }

        /// <summary>
        /// A null property value becomes the attribute's NullValue or, when that is also null, an
        /// empty string, so the formatter never receives null from this path.
        /// </summary>
        private static object GetParsedObjectFromProperty(DataAttribute pDataAttr, PropertyInfo pProp, object pData)
        {
            object lValue = pProp.GetGetMethod().Invoke(pData, new object[0]);
            if (lValue == null)
                lValue = (pDataAttr.NullValue) != null ? pDataAttr.NullValue : string.Empty;
            return lValue;
        }

        /// <summary>
        /// Overload with pNilPrynt false, so zero amounts use Num2Pic's default zero style.
        /// </summary>
        public static void ParseReplValueByType(Dictionary<string, string> dicRepl, string pKey, object pValue)
        {
            ParseReplValueByType(dicRepl, pKey, pValue, false);
        }

        /// <summary>
        /// Writes a double at 2 and 1 decimals, plus 0 decimals in the non-nil style. With pNoZero
        /// set a zero writes nothing, so any earlier values under these keys stay as they were.
        /// </summary>
        public static void ParseReplDbl_2(Dictionary<string, string> dicRepl, string lKey, double pValue, bool pNoZero = false, bool pNilPrynt = false)
        {
            if (!pNoZero || (pNoZero && pValue != 0))
            {
                if (pNilPrynt)
                {
                    dicRepl[lKey] = pValue.Num2Pic(2, eZeroStyle.Nil);
                    dicRepl[lKey + ".1"] = pValue.Num2Pic(1, eZeroStyle.Nil);
                }
                else
                {
                    dicRepl[lKey] = pValue.Num2Pic(2);
                    dicRepl[lKey + ".1"] = pValue.Num2Pic(1);
                    dicRepl[lKey + ".0"] = pValue.Num2Pic(0);
                }
            }
        }

        /// <summary>
        /// Formats by runtime type. DateTime values print as dd/MM/yyyy, where "/" becomes the
        /// current culture's date separator, and UtilsDate.DateBad prints empty. Int32 values use 0
        /// decimals with a blank zero. Doubles also get .0/.1/.2 and Indian-currency .10/.11/.12
        /// keys, and every other type falls back to ToString, which needs a non-null value.
        /// </summary>
        public static void ParseReplValueByType(Dictionary<string, string> dicRepl, string lKey, object lValue, bool pNilPrynt)
        {
            string lReplVal = string.Empty;

            if (lValue is DateTime)
            {
                DateTime date = (DateTime)lValue;
                lReplVal = lValue.Equals(UtilsDate.DateBad) ? string.Empty : date.ToString("dd/MM/yyyy");
            }
            else if (lValue is Int32)
            {
                // Only Int32 is matched here; long, decimal and float values fall through to
                // ToString.
                lReplVal = lValue.Num2Pic(0, eZeroStyle.Blank);
            }
            else if (lValue is double)
            {
                if (pNilPrynt)
                {
                    lReplVal = lValue.Num2Pic(2, eZeroStyle.Nil);
                    dicRepl[lKey + ".0"] = lValue.Num2Pic(0, eZeroStyle.Nil);
                    dicRepl[lKey + ".1"] = lValue.Num2Pic(1, eZeroStyle.Nil);
                    dicRepl[lKey + ".2"] = lValue.Num2Pic(2, eZeroStyle.Nil);

                    double dbl = (double)lValue;
                    dicRepl[lKey + ".10"] = dbl.inIndianKrncy(0, 2);
                    dicRepl[lKey + ".11"] = dbl.inIndianKrncy(1, 2);
                    dicRepl[lKey + ".12"] = dbl.inIndianKrncy(2, 2);
                }
                else
                {
                    lReplVal = lValue.Num2Pic(2);
                    dicRepl[lKey + ".0"] = lValue.Num2Pic(0);
                    dicRepl[lKey + ".1"] = lValue.Num2Pic(1);
                    dicRepl[lKey + ".2"] = lValue.Num2Pic(2);

                    double dbl = (double)lValue;
                    dicRepl[lKey + ".10"] = dbl.inIndianKrncy(0, 2);
                    dicRepl[lKey + ".11"] = dbl.inIndianKrncy(1, 2);
                    dicRepl[lKey + ".12"] = dbl.inIndianKrncy(2, 2);
                }
            }
            else
            {
                lReplVal = lValue.ToString();
            }

            // The main key is written last and holds the 2-decimal form for doubles.
            dicRepl[lKey] = lReplVal;
        }

        /// <summary>
        /// Writes each final value under "Fv." plus its Kiy; a repeated Kiy keeps the last amount.
        /// </summary>
        public static void CreateReplFromFnlVals(Dictionary<string, string> dicReplacements, Anx_Fnl_Vals[] pFnlVals)
        {
            Anx_Fnl_Vals fVals;
            foreach (Anx_Fnl_Vals pFnl in pFnlVals)
            {
                fVals = pFnl;
                ParseReplValueByType(dicReplacements, "Fv." + fVals.Kiy, fVals.Amt);
            }
        }

        /// <summary>
        /// Overload with no suffix, giving keys of the form Type.Property.index.
        /// </summary>
        public static void CreateReplFromArray(Dictionary<string, string> dicReplacements, Array pItems)
        {
            CreateReplFromArray(dicReplacements, pItems, string.Empty);
        }

        /// <summary>
        /// Writes DataAttribute properties for every array element, keyed by element type,
        /// property, optional suffix and index; for example suffix "A" and index 3 give
        /// "Item.Prop.A.3" for element type Item.
        /// </summary>
        public static void CreateReplFromArray(Dictionary<string, string> dicReplacements, Array pItems, string pSuffix)
        {
            pSuffix = pSuffix.hasContent() ? pSuffix + "." : string.Empty;
            // The element type comes from the array's declared type, so properties present only on
            // derived elements are not seen.
            Type insType = pItems.GetType().GetElementType();
            string newKy;
            PropertyInfo prop;
            DataAttribute da;
            int ctr;
            object item, value;

            PropertyInfo[] pInfos = insType.GetProperties();
            foreach (PropertyInfo pInfo in pInfos)
            {
                prop = pInfo;
                da = (DataAttribute)Attribute.GetCustomAttribute(prop, typeof(DataAttribute));
                if (da != null)
                {
                    for (ctr = 0; ctr < pItems.Length; ctr++)
                    {
                        item = pItems.GetValue(ctr);
                        value = GetParsedObjectFromProperty(da, prop, item);
                        newKy = insType.Name + "." + prop.Name + "." + pSuffix + ctr;
                        ParseReplValueByType(dicReplacements, newKy, value);
                    }
                }
            }
        }

        /// <summary>
        /// Variant for SrvcTax_Ret_Othr rows that passes bNilPrynt through and takes the index from
        /// the row's own Ctr instead of its array position.
        /// </summary>
        public static void CreateReplFromArray(Dictionary<string, string> dicReplacements, SrvcTax_Ret_Othr[] pItems, string pSuffix, bool bNilPrynt)
        {
            pSuffix = pSuffix.hasContent() ? pSuffix + "." : string.Empty;
            Type insType = pItems.GetType().GetElementType();
            PropertyInfo prop;
            DataAttribute da;
            int ctr;
            SrvcTax_Ret_Othr item;
            object value;

            PropertyInfo[] pInfos = insType.GetProperties();
            foreach (PropertyInfo pInfo in pInfos)
            {
                prop = pInfo;
                da = (DataAttribute)Attribute.GetCustomAttribute(prop, typeof(DataAttribute));
                if (da != null)
                {
                    for (ctr = 0; ctr < pItems.Length; ctr++)
                    {
                        item = pItems[ctr];
                        value = GetParsedObjectFromProperty(da, prop, item);
                        // (Ctr - 1) % 6 folds Ctr into six slots: Ctr 1 gives 0, 6 gives 5 and 7
                        // wraps to 0, overwriting Ctr 1's keys; Ctr 0 gives -1 because C# keeps
                        // the sign of the dividend.
                        ParseReplValueByType(dicReplacements, insType.Name + "." + prop.Name + "." + pSuffix + ((item.Ctr - 1) % 6), value, bNilPrynt);
                    }
                }
            }
        }

    }


}
