/*
 * Builds a fill-in-the-template Form27A report from challan revision data. The constructor
 * organises the revision info's returns, copies the resulting challans into mChllnColl and fixes
 * the quarter's start and end dates. DefineLogic then runs constructContent, which fills
 * dicReplacements with client, deductor, period, form and receipt values, writes the Tds_F27A
 * template resource to disk and registers it with the report, then calls Process_Totals to add the
 * summed amounts. Replacement hands every key and value to the report last, so all values must be
 * in the dictionary before it runs.
 */
using System;
using System.Collections.Generic;
using System.IO;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;

using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;

namespace BrileNex.eTds0910.Reports
{
    #region ### ReportOptions ###
    /// <summary>
    /// The constructor only sets the base fields, so RevInfo must be assigned before RepoTds_F27A
    /// is built, since its constructor reads it, and ClyAllData before DefineLogic runs.
    /// </summary>
    class RoTds_F27A : ReportOptionsBasic
    {
        // R E M
        //      M U S T       -       Always create options with following Default Constructor.
        public RoTds_F27A(Mst_Cly_Off pClientInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.Form24or26or27or27c, pDisplayReport) { }

        // Additional info
        Mst_Cly_Off mClientAllData = null;
        public Mst_Cly_Off ClyAllData { get { return mClientAllData; } set { mClientAllData = value; } }

        Tds_ChllnRevInfo mRevInfo = null;
        public Tds_ChllnRevInfo RevInfo { get { return mRevInfo; } set { mRevInfo = value; } }
    }
    #endregion

    #region ### ReportLogic ###

    class RepoTds_F27A : iTaxRLogic
    {
        private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(RepoTds_F27A).FullName);

        RoTds_F27A mRepOptions = null;

        /// <summary>
        /// Challans of the organised return, filled once in the constructor and narrowed by form in
        /// Process_Totals.
        /// </summary>
        Tds_ChllnColl mChllnColl = new Tds_ChllnColl();
        /// <summary>
        /// Template key to value map; a later write to the same key replaces the earlier one, so
        /// the fixed assignments in constructContent override any same-named key produced from the
        /// objects.
        /// </summary>
        Dictionary<string, string> dicReplacements = new Dictionary<string, string>();

        /// <summary>
        /// Start of the quarter, set from uTds.GiveQtrFromTo in the constructor and formatted into
        /// Period_From.
        /// </summary>
        DateTime mFrom = UtilsDate.DateBad;
        DateTime mTo = UtilsDate.DateBad;

        #region ### Constructor ###
        /// <summary>
        ///                     D O    N O T     C H A N G E      C O N S T R U C T O R
        /// </summary>

        internal RepoTds_F27A(RoTds_F27A pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;

            // OrganiseData's result replaces RevisedReturn on the RevInfo object itself, so the
            // options object holds the organised list afterwards.
            mRepOptions.RevInfo.RevisedReturn = mRepOptions.RevInfo.OrganiseData( true, mRepOptions.RevInfo.FormNo );
            // Only form 1 in quarter 4 also gets a separate salary list from OrganiseDataSal; that
            // list is not added to mChllnColl.
            if ((mRepOptions.RevInfo.FormNo == 1) && (mRepOptions.RevInfo.Chln_Qrtr == 4))
            {
                mRepOptions.RevInfo.RevisedReturn_Sal = mRepOptions.RevInfo.OrganiseDataSal( true );
            }

            mChllnColl.AddRange( mRepOptions.RevInfo.RevisedReturn );
            // The array's first element is taken as the quarter's start and the second as its end.
            DateTime[] fromTo = uTds.GiveQtrFromTo( (eTdsQrtr)mRepOptions.RevInfo.Chln_Qrtr );
            mFrom = fromTo[0];
            mTo = fromTo[1];
        }
        #endregion


        #region  ### Public Method(s) ###
        /// <summary>
        /// Override to define Report Lagic
        /// </summary>
        public override void DefineLogic()
        {
            constructContent();
        }
        #endregion


        #region -- m e t h o d (s) --
        private void constructContent()
        {
            // Object-derived keys go in first: client, its personal data, the correspondence
            // address and the deductor, so the explicit keys set below win on any clash.
            uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClyAllData);
            uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClyAllData.ClyPersonal);
            uITR.GetCorrAddrs(dicReplacements, mRepOptions.ClyAllData, dicReplacements);
            uITR.CreateReplFromObject(dicReplacements, mRepOptions.RevInfo.MstDedctr);

            dicReplacements["DEFOLT_ASS_YR"] = ConstantsYears.YearAssNext;
            dicReplacements["DEFOLT_FIN_YR"] = ConstantsYears.YearFinNext;

            dicReplacements["Mst_Cly_Off.Cust_Nm"] = mRepOptions.ClyAllData.FullName; // Client Name

            // Only the first address line and the city are joined, with one space between them.
            dicReplacements["RDdctr_Addrs"] = mRepOptions.RevInfo.MstDedctr.RDdctr_Addrs1 + " " + mRepOptions.RevInfo.MstDedctr.RDdctr_City;
            dicReplacements["RDdctr_State"] = States.GetName(mRepOptions.RevInfo.MstDedctr.RDdctr_State, false);

            #region ### Template ###
            FileStream fs = null;
            // The template is written to the report file path with a _1 suffix; FileMode.Create
            // overwrites any file already there, and the file is added to the report before its
            // bytes are written.
            string lFileName = mRepOptions.ReportFile + "_1";
            abstraction.reporting.iFile lFile = report.AddFile(new FileInfo(lFileName));
            byte[] bt; string str = "Tds_F27A";
            try
            {
                fs = new FileStream(lFileName, FileMode.Create);
                // If the resource is missing, the null array makes Write throw; any error while
                // creating or writing is only logged and constructContent carries on with the
                // remaining keys.
                bt = (byte[])ReportTemplates.ResourceManager.GetObject(str);
                fs.Write(bt, 0, bt.Length);
            }
            catch (Exception exec)
            {
                sLogger.Error("Error while getting Template : " + str + "\n Error : " + exec);
            }
            finally { if (fs != null) { try { fs.Close(); } catch { } } }
            #endregion

            dicReplacements["Period_From"] = UtilsDate.DateToString(mFrom, "dd/MM/yyyy");
            dicReplacements["Period_To"] = UtilsDate.DateToString(mTo, "dd/MM/yyyy");
            dicReplacements["Form_No"] = TdsFormNo.GetItVal( mRepOptions.RevInfo.FormNo );
            // Ddctr_Type is one-based: type 1 reads sDesc[0], type 2 reads sDesc[1]; a type of 0
            // gives index -1 and throws.
            dicReplacements["Ddctr_Type"] = DdctrType.sDesc[(Int32)(mRepOptions.RevInfo.MstDedctr.Ddctr_Type)-1];


            // Receipt
            string dCheckTdsTcs = "Tck_Tds";
            // Both receipt numbers start empty; a FormNo other than 1, 4, 8 or 6 leaves them so,
            // and Qrtr_RcptNo then ends up empty.
            string dQrtr_RcptNo_Org = String.Empty, dQrtr_RcptNo_Rvs = String.Empty;
            // Each form branch first takes its Q1 numbers and then overrides them for quarters 2,
            // 3 and 4; any other quarter value keeps Q1. Example: form 4 in quarter 3 uses
            // Q3_RcptNo26_Org and Q3_RcptNo26_Rvs.
            if (mRepOptions.RevInfo.FormNo == 1)
            {
                dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q1_RcptNo24_Org;
                dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q1_RcptNo24_Rvs;
                if (mRepOptions.RevInfo.Chln_Qrtr == 2)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q2_RcptNo24_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q2_RcptNo24_Rvs;
                }
                else if (mRepOptions.RevInfo.Chln_Qrtr == 3)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q3_RcptNo24_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q3_RcptNo24_Rvs;
                }
                else if (mRepOptions.RevInfo.Chln_Qrtr == 4)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q4_RcptNo24_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q4_RcptNo24_Rvs;
                }
            }
            else if (mRepOptions.RevInfo.FormNo == 4)
            {
                dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q1_RcptNo26_Org;
                dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q1_RcptNo26_Rvs;
                if (mRepOptions.RevInfo.Chln_Qrtr == 2)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q2_RcptNo26_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q2_RcptNo26_Rvs;
                }
                else if (mRepOptions.RevInfo.Chln_Qrtr == 3)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q3_RcptNo26_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q3_RcptNo26_Rvs;
                }
                else if (mRepOptions.RevInfo.Chln_Qrtr == 4)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q4_RcptNo26_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q4_RcptNo26_Rvs;
                }
            }
            else if (mRepOptions.RevInfo.FormNo == 8)
            {
                // Form 8 is the only branch that ticks Tck_Tcs instead of Tck_Tds.
                dCheckTdsTcs = "Tck_Tcs";
                dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q1_RcptNo27e_Org;
                dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q1_RcptNo27e_Rvs;
                if (mRepOptions.RevInfo.Chln_Qrtr == 2)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q2_RcptNo27e_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q2_RcptNo27e_Rvs;
                }
                else if (mRepOptions.RevInfo.Chln_Qrtr == 3)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q3_RcptNo27e_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q3_RcptNo27e_Rvs;
                }
                else if (mRepOptions.RevInfo.Chln_Qrtr == 4)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q4_RcptNo27e_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q4_RcptNo27e_Rvs;
                }
            }
            else if (mRepOptions.RevInfo.FormNo == 6)
            {
                dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q1_RcptNo27_Org;
                dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q1_RcptNo27_Rvs;
                if (mRepOptions.RevInfo.Chln_Qrtr == 2)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q2_RcptNo27_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q2_RcptNo27_Rvs;
                }
                else if (mRepOptions.RevInfo.Chln_Qrtr == 3)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q3_RcptNo27_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q3_RcptNo27_Rvs;
                }
                else if (mRepOptions.RevInfo.Chln_Qrtr == 4)
                {
                    dQrtr_RcptNo_Org = mRepOptions.RevInfo.MstDedctr.Q4_RcptNo27_Org;
                    dQrtr_RcptNo_Rvs = mRepOptions.RevInfo.MstDedctr.Q4_RcptNo27_Rvs;
                }
            }
            // The revised receipt number is used when HasContent reports it has content; otherwise
            // the original one is used.
            dicReplacements["Qrtr_RcptNo"] = UtilsString.HasContent(dQrtr_RcptNo_Rvs) ? dQrtr_RcptNo_Rvs : dQrtr_RcptNo_Org;
            // Only the one key chosen above gets the marker character; the other tick key is not
            // added here.
            dicReplacements[dCheckTdsTcs] = "\uF0FC";

            // Totals must be added before Replacement, which copies the dictionary to the report.
            Process_Totals();
            Replacement();
        }
        #endregion


        #region -- T o t a l s --
        private void Process_Totals()
        {
            List<string> sections = new List<string>();
            sections.AddRange(new Tds_MstSectn().GetAllSectn4Form( mRepOptions.RevInfo.FormNo ));
            // Challans are narrowed with the section list for the form before anything is summed.
            Tds_ChllnColl qtrlyReturn = mChllnColl.FilterByForm(sections);

            Double _Tot_Dpstd_or_Deductd = 0.0;
            Double _Tot_Amt_Paid = 0.0;
            Double _Tot_Tax_Deductd = 0.0;

            Int32 _Tot_Deduct = 0;

            if (qtrlyReturn.Count > 0)
            {
                foreach (Tds_Challan challan in qtrlyReturn)
                {
                    // A challan's deposit is added once per challan, whether or not any of its
                    // entries is counted below.
                    _Tot_Dpstd_or_Deductd += challan.Tot_TaxDepostd;
                    foreach (Tds_DataNtry details in challan.Ddctees)
                    {
                        // States 1 to 5 and 9 add paid amount, tax and count; 6 to 8 add only tax
                        // and count; any other state is skipped. Example: entries in state 1 (paid
                        // 1000, tax 100) and state 7 (paid 500, tax 50) give Tot_AmtPd 1000,
                        // Tot_Ddctd 150 and Tot_Ddctees 2.
                        switch (details.RevisionState)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 9:
                                _Tot_Amt_Paid += details.Cr_Pay_Amt; // Debit;
                                _Tot_Tax_Deductd += details.Tot_TaxSurEcss_Ddctd;
                                _Tot_Deduct++;
                                break;

                            case 6:
                            case 7:
                            case 8:
                                _Tot_Tax_Deductd += details.Tot_TaxSurEcss_Ddctd;
                                _Tot_Deduct++;
                                break;
                        }
                    }
                }
            }

            // With no matching challans all totals stay zero and the count is written as 0.
            dicReplacements["Tot_Ddctees"] = _Tot_Deduct.ToString();
            // The three sums go through ParseReplValueByType with the same final true flag, while
            // the count uses a plain ToString.
            uITR.ParseReplValueByType(dicReplacements, "Tot_AmtPd", _Tot_Amt_Paid, true);
            uITR.ParseReplValueByType(dicReplacements, "Tot_Ddctd", _Tot_Tax_Deductd, true);
            uITR.ParseReplValueByType(dicReplacements, "Tot_Deposited", _Tot_Dpstd_or_Deductd, true);

            dicReplacements["Tot_AnxNo"] = "";
        }
        #endregion


        #region -- R E P L A C E M E N T S --
        private void Replacement()
        {
            // Dictionary enumerates Keys and Values in matching order, so index i of both arrays
            // is the same pair.
            List<string> keyRepl = new List<string>(this.dicReplacements.Keys);
            List<string> valRepl = new List<string>(this.dicReplacements.Values);
            report.AddReplacements(keyRepl.ToArray(), valRepl.ToArray());
        }
        #endregion
        /****************************************************************
         *                       E N D     R E P L A C E M E N T
         ***************************************************************/
    }
    #endregion
}
