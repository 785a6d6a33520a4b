/*
 * Builds the Form27A template report from a TxtFvuInfo object instead of from challan revision
 * data. The constructor copies its challans and entries into two collections and fixes the
 * quarter's dates. constructContent fills dicReplacements with client, deductor, period, form and
 * receipt values, writes the Tds_F27A template to disk and registers it, then Process_Totals adds
 * sums of the entries matched to each challan within the quarter. Replacement passes every key and
 * value to the report last.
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
    /// TxtFvuInfo must be assigned before RepoTds_F27A_Sal is constructed, since its constructor
    /// reads it, and ClyAllData before DefineLogic runs.
    /// </summary>
    class RoTds_F27A_Sal : ReportOptionsBasic
    {
        // R E M
        //      M U S T       -       Always create options with following Default Constructor.
        public RoTds_F27A_Sal(Mst_Cly_Off pClientInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.Tds_F27A_Sal, pDisplayReport) { }

        // Additional info
        Mst_Cly_Off mClientAllData = null;
        public Mst_Cly_Off ClyAllData { get { return mClientAllData; } set { mClientAllData = value; } }

        Tds_TxtFvuInfo mTxtFvuInfo = null;
        public Tds_TxtFvuInfo TxtFvuInfo { get { return mTxtFvuInfo; } set { mTxtFvuInfo = value; } }
    }
    #endregion


    #region ### ReportLogic ###

    class RepoTds_F27A_Sal : iTaxRLogic
    {
        private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(RepoTds_F27A_Sal).FullName);

        RoTds_F27A_Sal mRepOptions = null;

        Tds_ChllnColl mChllnColl = new Tds_ChllnColl();
        /// <summary>
        /// All entries from TxtFvuInfo; Process_Totals picks the ones for each challan by its Ctr
        /// and the quarter dates.
        /// </summary>
        Tds_DE_Coll mDeColl = new Tds_DE_Coll();

        Dictionary<string, string> dicReplacements = new Dictionary<string, string>();

        /// <summary>
        /// Quarter start and end set in the constructor; used both for the period keys and to
        /// filter entries in Process_Totals.
        /// </summary>
        DateTime mFrom = UtilsDate.DateBad;
        DateTime mTo = UtilsDate.DateBad;

        #region ### Constructor ###
        /// <summary>
        ///                     D O    N O T     C H A N G E      C O N S T R U C T O R
        /// </summary>

        internal RepoTds_F27A_Sal(RoTds_F27A_Sal pOptions)
            : base(pOptions)
        {
            mRepOptions = pOptions;

            mChllnColl.AddRange(mRepOptions.TxtFvuInfo.TdsChlns);
            mDeColl.AddRange(mRepOptions.TxtFvuInfo.TdsNtrys);

            DateTime[] fromTo = uTds.GiveQtrFromTo( (eTdsQrtr)mRepOptions.TxtFvuInfo.QuarterNo );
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
            // Object-derived keys are added first so the explicit assignments after them override
            // any same-named key.
            uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClyAllData);
            uITR.CreateReplFromObject(dicReplacements, mRepOptions.ClyAllData.ClyPersonal);
            uITR.GetCorrAddrs(dicReplacements, mRepOptions.ClyAllData, dicReplacements);
            uITR.CreateReplFromObject(dicReplacements, mRepOptions.TxtFvuInfo.MstDedctr);

            dicReplacements["DEFOLT_ASS_YR"] = ConstantsYears.YearAssNext;
            dicReplacements["DEFOLT_FIN_YR"] = ConstantsYears.YearFinNext;

            dicReplacements["Mst_Cly_Off.Cust_Nm"] = mRepOptions.ClyAllData.FullName; // Client Name

            dicReplacements["RDdctr_Addrs"] = mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_Addrs1 + " " + mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_City;
            dicReplacements["RDdctr_State"] = States.GetName(mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_State, false);

            #region ### Template ###
            FileStream fs = null;
            // The Tds_F27A template, the same resource name the revision-based report uses, is
            // written to ReportFile plus _1, replacing any existing file; a failure is only logged
            // and the method continues.
            string lFileName = mRepOptions.ReportFile + "_1";
            abstraction.reporting.iFile lFile = report.AddFile(new FileInfo(lFileName));

            byte[] bt; string str = "Tds_F27A";
            try
            {
                fs = new FileStream(lFileName, FileMode.Create);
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
            dicReplacements["Form_No"] = TdsFormNo.GetItVal( mRepOptions.TxtFvuInfo.FormNo );
            // Ddctr_Type is one-based: type 1 reads sDesc[0]; a type of 0 or one past the array's
            // length throws.
            dicReplacements["Ddctr_Type"] = DdctrType.sDesc[(Int32)(mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type)-1];

            // Receipt
            string dQrtr_RcptNo_Org = mRepOptions.TxtFvuInfo.MstDedctr.Q1_RcptNo24_Org;
            string dQrtr_RcptNo_Rvs = mRepOptions.TxtFvuInfo.MstDedctr.Q1_RcptNo24_Rvs;
            // Only Tck_Tds is ever ticked in this report.
            string dCheckTdsTcs = "Tck_Tds";
            // Receipt numbers always come from the 24 fields; quarter 2, 3 or 4 overrides the Q1
            // pair set above, and any other quarter keeps it. Example: quarter 3 uses
            // Q3_RcptNo24_Org and Q3_RcptNo24_Rvs.
            if (mRepOptions.TxtFvuInfo.QuarterNo == 2)
            {
                dQrtr_RcptNo_Org = mRepOptions.TxtFvuInfo.MstDedctr.Q2_RcptNo24_Org;
                dQrtr_RcptNo_Rvs = mRepOptions.TxtFvuInfo.MstDedctr.Q2_RcptNo24_Rvs;
            }
            else if (mRepOptions.TxtFvuInfo.QuarterNo == 3)
            {
                dQrtr_RcptNo_Org = mRepOptions.TxtFvuInfo.MstDedctr.Q3_RcptNo24_Org;
                dQrtr_RcptNo_Rvs = mRepOptions.TxtFvuInfo.MstDedctr.Q3_RcptNo24_Rvs;
            }
            else if (mRepOptions.TxtFvuInfo.QuarterNo == 4)
            {
                dQrtr_RcptNo_Org = mRepOptions.TxtFvuInfo.MstDedctr.Q4_RcptNo24_Org;
                dQrtr_RcptNo_Rvs = mRepOptions.TxtFvuInfo.MstDedctr.Q4_RcptNo24_Rvs;
            }
            // The revised number is used when HasContent reports content, otherwise the original
            // one.
            dicReplacements["Qrtr_RcptNo"] = UtilsString.HasContent(dQrtr_RcptNo_Rvs) ? dQrtr_RcptNo_Rvs : dQrtr_RcptNo_Org;
            dicReplacements[dCheckTdsTcs] = "\uF0FC";

            // Totals go in before Replacement copies the dictionary to the report.
            Process_Totals();
            Replacement();
        }
        #endregion


        #region -- T o t a l s --
        private void Process_Totals()
        {
            List<string> sections = new List<string>();
            sections.AddRange(new Tds_MstSectn().GetAllSectn4Form(mRepOptions.TxtFvuInfo.FormNo));
            Tds_ChllnColl qtrlyReturn = mChllnColl.FilterByForm(sections);

            Double _Tot_Dpstd_or_Deductd = 0.0;
            Double _Tot_Amt_Paid = 0.0;
            Double _Tot_Tax_Deductd = 0.0;


            Int32 _Tot_Deduct = 0;

            if (qtrlyReturn.Count > 0)
            {
                Tds_DE_Coll deCollection;
                foreach (Tds_Challan challan in qtrlyReturn)
                {
                    // Entries are matched to the challan by its Ctr and the quarter range set in
                    // the constructor.
                    deCollection = mDeColl.FilterByChllnCtrQtr(challan.Ctr, mFrom, mTo);
                    // A challan with no matching entries adds nothing, not even its deposit.
                    // Example: challan A (deposit 500, entries paid 1000 and 2000 with tax 100 and
                    // 200) and challan B (deposit 300, no entries) give Tot_Deposited 500,
                    // Tot_AmtPd 3000, Tot_Ddctd 300 and Tot_Ddctees 2.
                    if(deCollection.Count > 0)
                    {
                        _Tot_Dpstd_or_Deductd += challan.Tot_TaxDepostd;
                        foreach (Tds_DataNtry details in deCollection)
                        {
                            // Unlike the revision-based report, every matched entry counts fully,
                            // with no check on its revision state.
                            _Tot_Amt_Paid += details.Cr_Pay_Amt; // Debit;
                            _Tot_Tax_Deductd += details.Tot_TaxSurEcss_Ddctd;
                            _Tot_Deduct++;
                        }
                    }
                }
            }

            // With no matching challans or entries all totals stay zero.
            dicReplacements["Tot_Ddctees"] = _Tot_Deduct.ToString();
            uITR.ParseReplValueByType(dicReplacements, "Tot_AmtPd", _Tot_Amt_Paid, true);
            uITR.ParseReplValueByType(dicReplacements, "Tot_Ddctd", _Tot_Tax_Deductd, true);
            uITR.ParseReplValueByType(dicReplacements, "Tot_Deposited", _Tot_Dpstd_or_Deductd, true);

            dicReplacements["Tot_AnxNo"] = "";
        }
        #endregion


        #region -- R E P L A C E M E N T S --
        private void Replacement()
        {
            // Keys and Values enumerate in matching order, so both arrays line up pair by pair.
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
