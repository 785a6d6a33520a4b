/*
 * Builds the text of a revised TDS statement by comparing the revised return in
 * mRepOptions.RevInfo with the first return's Fvu records and emitting one batch per kind of
 * change found. DefineLogic either builds a single CNCL batch, or calls SetCorrectionStatus to
 * scan deductor details, challans, deductees and salary rows by their RevisionState and set the
 * AnyC* flags. ConstructContent then calls DoModule once per raised flag in the fixed order C1,
 * C5, C2, C3, C4, C9. Each call fills a Batch_Hdr with challan, deductee and salary records, all
 * numbered from the shared running counter mSrl and stamped with mBatchSrl. Write_CsvHdrs
 * serialises the file header and all batches through a csv writer into memory and adds each line
 * to the report as monospaced text. Errors gathered in mDicErrMssg are then shown to the user,
 * written to TdsError.txt, and decide IsReportDataOK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Reports;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Data;

using csv = tattva2.csv;

namespace BrileNex.eTds0910.Reports
{
    /// <summary>
    /// Report logic for one run. Its counters, flags and dictionaries are fields that start at
    /// fixed values and are only ever increased or added to by the methods below; none of them
    /// resets anything, so the object serves a single DefineLogic call.
    /// </summary>
    class Rep_Tds_TxtRvsd : iTaxRLogic
    {
        /// <summary>
        /// Validation messages keyed by the string form of mErrCtr ("1", "2", ...), so each message
        /// added gets a distinct key. A non-empty dictionary makes IsDataValid show the messages
        /// and ask whether to continue.
        /// </summary>
        internal Dictionary<string, string> mDicErrMssg = new Dictionary<string, string>();

        /// <summary>
        /// Reused field buffer: Write_CsvHdrs replaces it with a new array for every record before
        /// passing it to WriteRecord.
        /// </summary>
        string[] rValues;
        RoTds_Txt_Rvsd mRepOptions = null;
        /// <summary>
        /// Mode of the batch currently being built. BatchHdr_Vals, CD_Hdr_Vals, DD_Hdr_Vals,
        /// Set_SD_Hdr and GiveValidRowsSD all branch on it, so it must be set before each DoModule
        /// call, as ConstructContent and ConstructContent_Cancel do.
        /// </summary>
        eTds_RvsdMode mRvsnMode = eTds_RvsdMode.C1;
        /// <summary>
        /// Set by SetDdctr_C1 when any deductor detail differs from the first return. Besides
        /// choosing the C1 batch, it drives BatchUpdtn_Indctr ("1" or "0") in every batch header
        /// built by BatchHdr_Vals.
        /// </summary>
        bool AnyC1 = false;
        /// <summary>
        /// Set by SetCorrectionStatus when a challan in RevisionState 3 has no deductee in states
        /// 9, 2, 3, 5, 6, 7 or 8. It also keeps the C1 batch out.
        /// </summary>
        bool AnyC2 = false;
        /// <summary>
        /// Set when a challan is in RevisionState 6 or any deductee of a non-state-9 challan is in
        /// states 9, 3, 2, 5, 6, 7 or 8.
        /// </summary>
        bool AnyC3 = false;
        /// <summary>
        /// Set only for Form 24Q in quarter 4, when a revised salary row is in RevisionState 9, 6,
        /// 7 or 8.
        /// </summary>
        bool AnyC4 = false;
        /// <summary>
        /// Set when a deductee of a non-state-9 challan is in RevisionState 4 or 5, or, for Form
        /// 24Q quarter 4, when a salary row is in state 3 or 2.
        /// </summary>
        bool AnyC5 = false;
        /// <summary>
        /// Set together with AnyC5 only by salary rows in state 3 or 2. It makes DoModule attach
        /// salary records to the C5 batch, and Write_CsvHdrs tests it before writing salary
        /// sections.
        /// </summary>
        bool AnyC5S = false;
        /// <summary>
        /// Set when any revised challan is in RevisionState 9. Such challans are skipped by the
        /// deductee scans and are emitted whole in the C9 batch.
        /// </summary>
        bool AnyC9 = false;

        /// <summary>
        /// Start and end of the quarter picked in TxtR_Qrtr, taken from positions 0 and 1 of the
        /// array returned by uTds.GiveQtrFromTo in the constructor.
        /// </summary>
        DateTime mFrom = UtilsDate.DateBad;
        DateTime mTo = UtilsDate.DateBad;
        /// <summary>
        /// File header; its BatchHdr array is filled from AllBHdr just before Write_CsvHdrs.
        /// AllBHdr receives one Batch_Hdr per DoModule call, or the single cancel batch.
        /// </summary>
        File_Hdr mCurr_Hdr = null;
        List<Batch_Hdr> AllBHdr = null;

        /// <summary>
        /// Per-mode deductee lists keyed by challan Ctr, filled by the matching GetChllnColl_*
        /// method. DoModule indexes them with dicX[gChlln.Ctr] for every challan the same method
        /// returned, so a challan without an entry would raise KeyNotFoundException. dicC2 and
        /// dicC9 hold copies of all the challan's deductees; dicC3 and dicC5 hold only the
        /// qualifying ones.
        /// </summary>
        Dictionary<int, List<Tds_DataNtry>> dicC2 = new Dictionary<int, List<Tds_DataNtry>>();
        Dictionary<int, List<Tds_DataNtry>> dicC3 = new Dictionary<int, List<Tds_DataNtry>>();
        Dictionary<int, List<Tds_DataNtry>> dicC5 = new Dictionary<int, List<Tds_DataNtry>>();
        Dictionary<int, List<Tds_DataNtry>> dicC9 = new Dictionary<int, List<Tds_DataNtry>>();

        /// <summary>
        /// Created by Write_CsvHdrs for one serialisation pass; the stream is read back into the
        /// report and the field is cleared in its finally block.
        /// </summary>
        MemoryStream mStream = null;
        csv.CsvStreamWriter mWriter = null;

        /// <summary>
        /// Configuration for every record written by mWriter, built from "^", an empty string and
        /// the platform newline. The output is later split back into lines with
        /// StreamReader.ReadLine.
        /// </summary>
        csv.iCsvConfig mCsvCfg = new csv.CsvConfig("^", String.Empty, Environment.NewLine);

        /// <summary>
        /// Running line number shared by every record in the file. FileHdr takes 1, then each batch
        /// header, challan, deductee, salary, section-16 and 6A record takes the next value in
        /// creation order, which is also the order Write_CsvHdrs writes them.
        /// </summary>
        int mSrl = 1;
        /// <summary>
        /// Number of the batch being built; records created inside DoModule copy it, and DoModule
        /// increments it only after the batch is added to AllBHdr.
        /// </summary>
        int mBatchSrl = 1;
        /// <summary>
        /// Next key for mDicErrMssg; post-incremented on each message.
        /// </summary>
        int mErrCtr = 1;

        /// <summary>
        /// Next challan record number for C9 challans: one more than the highest ChllnDtl_RecoNo in
        /// the first return, advanced after each C9 challan.
        /// </summary>
        int mLastChllnSrl = 0;
        /// <summary>
        /// Next salary detail record number, set to one more than the highest SalDtl_RecoNo in the
        /// first return (Form 24Q quarter 4 only), then post-incremented for each salary record not
        /// in mode D.
        /// </summary>
        int mLastSD_Srl = 0;

        internal Rep_Tds_TxtRvsd(RoTds_Txt_Rvsd pOptions, iClientInterface pClient) : base(pOptions)
        {
            // Kept for every later step, which reads the revision data, client data and deductor
            // master through it.
            mRepOptions = pOptions;
            Report.PageLength = 0;

            // Both the cancel and the correction paths fill these two objects, so they are created
            // before DefineLogic picks a path.
            mCurr_Hdr = new File_Hdr();
            AllBHdr = new List<Batch_Hdr>();

            // Element 0 is taken as the quarter start and element 1 as the end.
            DateTime[] Dts = uTds.GiveQtrFromTo(mRepOptions.TxtR_Qrtr);
            mFrom = Dts[0];
            mTo = Dts[1];
        }

        public override void DefineLogic()
        {
            // A cancel request produces only the file header and one CNCL batch, with no challan,
            // deductee or salary records.
            if (mRepOptions.RevInfo.CancelReturn)
            {
                ConstructContent_Cancel();
            }
            else
            {
                ConstructContent();
            }

            // Runs after construction because FileHdr records its TAN error during it. True when
            // no errors were found, or when the user chose OK in the error dialog.
            mRepOptions.IsReportDataOK = IsDataValid();
            mRepOptions.DisplayReport = mRepOptions.IsReportDataOK;
            mRepOptions.DisplayReport = false;
        }

        bool IsDataValid()
        {
            // Stays true when mDicErrMssg is empty; no file is written and no dialog is shown in
            // that case.
            bool retVal = true;
            if (mDicErrMssg.Count > 0)
            {
                retVal = false;
                // Customer code and name head the message so the user can tell which client's data
                // failed.
                string errHdr = mRepOptions.ClyAllData.Cust_Cd + " - " + mRepOptions.ClyAllData.Cust_Nm;
                StringBuilder gMssg = new StringBuilder();
                gMssg.Append("Validation Failure(s) : [" + errHdr + "]" + Environment.NewLine + Environment.NewLine);
                // Each message goes on its own indented line under the header.
                foreach (string gKey in mDicErrMssg.Keys)
                {
                    gMssg.Append("  " + mDicErrMssg[gKey] + Environment.NewLine);
                }
                // FileMode.Create replaces any earlier TdsError.txt, so the file holds only this
                // run's messages. It is written before the OK/Cancel prompt text is appended, so
                // the file carries just the header and the list.
                StreamWriter eStream = new StreamWriter(new FileStream(ConstantsPath.PathTds + "\\" + "TdsError.txt", FileMode.Create));
                eStream.Write(gMssg.ToString());
                eStream.Close();

                // Added only to the dialog text, after the file was written.
                gMssg.Append(Environment.NewLine + "Click <OK> to Continue with Errors  /  <Cancel> to Abort  ??");
                gMssg.Append(Environment.NewLine + Environment.NewLine + Environment.NewLine +
                    "[ For corrections, ERRORS  listed in  '\\csITax\\I0910\\Tds\\TdsError.txt'  File of working Computer]  " + Environment.NewLine);

                System.Windows.Forms.DialogResult dRes = System.Windows.Forms.MessageBox.Show(gMssg.ToString(), ".Txt File Validation  Errors  . . .", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Error);
                // OK lets the run go on with the errors; Cancel returns false, which becomes
                // IsReportDataOK.
                retVal = dRes == System.Windows.Forms.DialogResult.OK;
            }

            return retVal;
        }

        /// <summary>
        /// Builds a statement with one batch whose Trnsctn_Type becomes "Y". SetCorrectionStatus is
        /// not called, so AnyC1 stays false and the batch's BatchUpdtn_Indctr-driven fields are not
        /// filled.
        /// </summary>
        private void ConstructContent_Cancel()
        {
            // Must precede BatchHdr_Vals, whose CNCL branch sets Trnsctn_Type to "Y" and clears
            // ChngdAddrs_RDdctr.
            mRvsnMode = eTds_RvsdMode.CNCL;
            FileHdr();

            // A count of 0 leaves Chlln_Count empty. Challans is not set for this batch;
            // Write_CsvHdrs does not read Challans for a batch whose Trnsctn_Type is "Y".
            Batch_Hdr gMainBHdr = BatchHdr_Vals(0);
            AllBHdr.Add(gMainBHdr);

            // TotNo_Batch is not assigned on this path; only the array of batches is set before
            // writing.
            mCurr_Hdr.BatchHdr = AllBHdr.ToArray();
            Write_CsvHdrs();
        }

        /// <summary>
        /// Sets the AnyC* flags and the two "next record number" counters that ConstructContent and
        /// the record builders depend on, so it must run before FileHdr and any DoModule call. It
        /// reads only the first file header and first batch header of the first return.
        /// </summary>
        private void SetCorrectionStatus()
        {
            // Deductor details are compared first, setting AnyC1 if any of them changed.
            SetDdctr_C1();

            // Set Max Line No
            int gFvu_mLastChlnSrl = 0;
            // Finds the highest challan record number in the first return. Example: record numbers
            // "1", "2" and "5" give 5, so new C9 challans start at 6. With no challans the result
            // is 1; a record number that Convert.ToInt32 cannot parse throws FormatException.
            foreach (Tds_Fvu_CD gFvuBH in mRepOptions.RevInfo.FvuFirstReturn.Fvu_FH[0].Fvu_BH[0].Fvu_CD)
            {
                gFvu_mLastChlnSrl = Math.Max(gFvu_mLastChlnSrl, Convert.ToInt32(gFvuBH.ChllnDtl_RecoNo));
            }
            mLastChllnSrl = gFvu_mLastChlnSrl + 1;

            // Classifies each revised challan. A state-9 challan sets AnyC9 and its deductees are
            // not inspected; a state-6 challan sets AnyC3 directly; a state-3 challan is a C2
            // candidate unless one of its deductees also needs a C3 change.
            foreach (Tds_Challan gChlln in mRepOptions.RevInfo.RevisedReturn)
            {
                bool AnyChlnC2 = false;
                bool AnyChlnC3 = false;
                if (gChlln.RevisionState == 3) { AnyChlnC2 = true; }
                else if (gChlln.RevisionState == 9) { AnyC9 = true; }
                else if (gChlln.RevisionState == 6) { AnyC3 = true; }
                // Deductees of state-9 challans are skipped, since the C9 batch emits them all
                // anyway.
                if (gChlln.RevisionState != 9)
                {
                    foreach (Tds_DataNtry gDdctee in gChlln.Ddctees)
                    {
                        // These states send the deductee to the C3 batch and block its challan
                        // from C2. State 5 appears here and in the next test, so one deductee can
                        // feed both C3 and C5.
                        if (gDdctee.RevisionState == 9 || gDdctee.RevisionState == 3
                            || gDdctee.RevisionState == 2 || gDdctee.RevisionState == 5
                            || gDdctee.RevisionState == 6 || gDdctee.RevisionState == 7
                            || gDdctee.RevisionState == 8)
                        {
                            // Marks only this challan, so the C2 decision below is per challan.
                            AnyChlnC3 = true; // For Chln Head Master
                            AnyC3 = true; // For BH Count
                        }
                        // States 4 and 5 select the C5 batch; state 4 alone never blocks C2.
                        if (gDdctee.RevisionState == 4 || gDdctee.RevisionState == 5)
                        {
                            AnyC5 = true;
                        }
                    }
                }
                // Example: a state-3 challan whose deductees are all in state 4 sets AnyC2 and
                // AnyC5; if one of them were in state 2 instead, it would set AnyC3 and not AnyC2.
                // This matches the test GetChllnColl_C2 applies.
                if (AnyChlnC2 && !AnyChlnC3) { AnyC2 = true; }
            }

            // ----------------------- Form 24Q Only   ------------
            if (mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q && mRepOptions.RevInfo.Chln_Qrtr == 4)
            {
                // Set Max Line No
                foreach (Tds_Fvu_SD gFvuSD in mRepOptions.RevInfo.FvuFirstReturn.Fvu_FH[0].Fvu_BH[0].Fvu_SD)
                {
                    // Highest salary detail record number in the first return; after the
                    // increment, mLastSD_Srl is the first free number, for example 8 after a
                    // maximum of 7.
                    mLastSD_Srl = Math.Max(mLastSD_Srl, Convert.ToInt32(gFvuSD.SalDtl_RecoNo));
                }
                mLastSD_Srl++;

                // Salary rows in states 3 or 2 go to the C5 batch and also mark AnyC5S so that
                // salary records are attached to it; rows in states 9, 6, 7 or 8 go to the C4
                // batch.
                foreach (Tds_Sal_Mn gSalyMn in mRepOptions.RevInfo.RevisedReturn_Sal)
                {
                    if (gSalyMn.RevisionState == 3 || gSalyMn.RevisionState == 2)
                    {
                        AnyC5 = true;
                        AnyC5S = true;
                    }
                    else if (gSalyMn.RevisionState == 9 || gSalyMn.RevisionState == 6
                        || gSalyMn.RevisionState == 7 || gSalyMn.RevisionState == 8)
                    {
                        AnyC4 = true;
                    }
                }
            }
        }

        /// <summary>
        /// Emits one batch per raised flag, in the fixed order C1, C5, C2, C3, C4, C9, so batch
        /// numbers follow that order. Each branch sets mRvsnMode before DoModule, because every
        /// builder below reads it.
        /// </summary>
        private void ConstructContent()
        {
            // Starts empty, so a C1 batch carries no challans; the C4 branch reuses whatever
            // collection the previous branch left here.
            Tds_ChllnColl mChllnCollSectn = new Tds_ChllnColl();
            // Must run before FileHdr because BatchHdr_Vals and the branch tests below read the
            // flags it sets.
            SetCorrectionStatus();
            FileHdr();

            int mBatchCount = 0;
            // The C1 batch is skipped when a C2 batch exists, because with AnyC1 set the C2 batch
            // header also carries the full deductor details through BatchUpdtn_Indctr "1".
            if (AnyC1 && !AnyC2)
            {
                mRvsnMode = eTds_RvsdMode.C1;
                DoModule(mChllnCollSectn);
                mBatchCount++;
            }
            if (AnyC5)
            {
                mRvsnMode = eTds_RvsdMode.C5;
                // Also fills dicC5, which DoModule reads for each returned challan.
                mChllnCollSectn = GetChllnColl_PAN();
                DoModule(mChllnCollSectn);
                mBatchCount++;
            }
            if (AnyC2)
            {
                mRvsnMode = eTds_RvsdMode.C2;
                // Fills dicC2 as it selects the challans.
                mChllnCollSectn = GetChllnColl_C2();
                DoModule(mChllnCollSectn);
                mBatchCount++;
            }
            if (AnyC3)
            {
                mRvsnMode = eTds_RvsdMode.C3;
                // Fills dicC3 with only the deductees that need a C3 change.
                mChllnCollSectn = GetChllnColl_C3();
                DoModule(mChllnCollSectn);
                mBatchCount++;
            }
            if (AnyC4)
            {
                mRvsnMode = eTds_RvsdMode.C4;
                // BatchHdr_Vals clears Chlln_Count for C4 and DoModule gives C4 an empty challan
                // array, so the collection passed here affects nothing in the output.
                DoModule(mChllnCollSectn);
                mBatchCount++;
            }
            if (AnyC9)
            {
                mRvsnMode = eTds_RvsdMode.C9;
                // Fills dicC9 with every deductee of each new challan.
                mChllnCollSectn = GetChllnColl_New();
                DoModule(mChllnCollSectn);
                mBatchCount++;
            }

            // Equals the number of DoModule calls. Example: only AnyC5 and AnyC3 set gives "2",
            // with C5 as batch 1 and C3 as batch 2.
            mCurr_Hdr.TotNo_Batch = mBatchCount.ToString();
            mCurr_Hdr.BatchHdr = AllBHdr.ToArray();
            Write_CsvHdrs();
        }

        /// <summary>
        /// Selects state-3 challans none of whose deductees are in states 9, 2, 3, 5, 6, 7 or 8,
        /// the same rule SetCorrectionStatus uses to raise AnyC2, so the flag and this selection
        /// agree.
        /// </summary>
        private Tds_ChllnColl GetChllnColl_C2()
        {
            Tds_ChllnColl mChllnCollSectn = new Tds_ChllnColl();
            List<Tds_Challan> ChllnC2Coll = new List<Tds_Challan>();
            foreach (Tds_Challan gChlln in mRepOptions.RevInfo.RevisedReturn)
            {
                if (gChlln.RevisionState == 3)
                {
                    // The inner loop stops at the first blocking deductee, since one is enough to
                    // exclude the challan.
                    bool IsAnyOtherRevtype = false;
                    foreach (Tds_DataNtry gDdctee in gChlln.Ddctees)
                    {
                        if (gDdctee.RevisionState == 9
                            || gDdctee.RevisionState == 2
                            || gDdctee.RevisionState == 3
                            || gDdctee.RevisionState == 5
                            || gDdctee.RevisionState == 6
                            || gDdctee.RevisionState == 7
                            || gDdctee.RevisionState == 8)
                        {
                            IsAnyOtherRevtype = true;
                            break;
                        }
                    }
                    if (!IsAnyOtherRevtype)
                    {
                        // Stores a copy of the full deductee list, not a filtered one; DoModule
                        // sums all of them into the challan totals, though no deductee records are
                        // written for C2.
                        dicC2[gChlln.Ctr] = new List<Tds_DataNtry>(gChlln.Ddctees);
                        ChllnC2Coll.Add(gChlln);
                    }
                }
            }
            mChllnCollSectn.AddRange(ChllnC2Coll.ToArray());
            return mChllnCollSectn;
        }

        /// <summary>
        /// Collects, for each challan other than state 9, only the deductees whose state needs a C3
        /// change, and returns the challans that have at least one. A challan in state 6 with no
        /// such deductees is not returned, even though its state raised AnyC3.
        /// </summary>
        private Tds_ChllnColl GetChllnColl_C3()
        {
            Tds_ChllnColl mChllnCollSectn = new Tds_ChllnColl();
            List<Tds_Challan> ChllnC3Coll = new List<Tds_Challan>();
            foreach (Tds_Challan gChlln in mRepOptions.RevInfo.RevisedReturn)
            {
                if (gChlln.RevisionState != 9)
                {
                    foreach (Tds_DataNtry gDdctee in gChlln.Ddctees)
                    {
                        if (gDdctee.RevisionState == 9 || gDdctee.RevisionState == 3
                            || gDdctee.RevisionState == 2 || gDdctee.RevisionState == 5
                            || gDdctee.RevisionState == 6 || gDdctee.RevisionState == 7
                            || gDdctee.RevisionState == 8)
                        {
                            List<Tds_DataNtry> lDataCollChllnCtr = null;
                            // Creates the list on the first qualifying deductee of a challan and
                            // appends later ones to it, so the order of Ddctees is kept.
                            if (!dicC3.TryGetValue(gChlln.Ctr, out lDataCollChllnCtr))
                            {
                                lDataCollChllnCtr = new List<Tds_DataNtry>();
                                dicC3[gChlln.Ctr] = lDataCollChllnCtr;
                            }
                            lDataCollChllnCtr.Add(gDdctee);
                        }
                    }

                    // An entry exists only if some deductee qualified, so this test decides
                    // whether the challan joins the C3 batch.
                    if (dicC3.ContainsKey(gChlln.Ctr))
                    {
                        ChllnC3Coll.Add(gChlln);
                    }
                }
            }
            mChllnCollSectn.AddRange(ChllnC3Coll.ToArray());
            return mChllnCollSectn;
        }

        /// <summary>
        /// Same pattern as GetChllnColl_C3, but keeps deductees in RevisionState 4 or 5 and fills
        /// dicC5.
        /// </summary>
        private Tds_ChllnColl GetChllnColl_PAN()
        {
            Tds_ChllnColl mChllnCollSectn = new Tds_ChllnColl();
            List<Tds_Challan> ChllnC5Coll = new List<Tds_Challan>();
            foreach (Tds_Challan gChlln in mRepOptions.RevInfo.RevisedReturn)
            {
                if (gChlln.RevisionState != 9)
                {
                    foreach (Tds_DataNtry gDdctee in gChlln.Ddctees)
                    {
                        if (gDdctee.RevisionState == 4 || gDdctee.RevisionState == 5)
                        {
                            List<Tds_DataNtry> lDataCollChllnCtr = null;
                            if (!dicC5.TryGetValue(gChlln.Ctr, out lDataCollChllnCtr))
                            {
                                lDataCollChllnCtr = new List<Tds_DataNtry>();
                                dicC5[gChlln.Ctr] = lDataCollChllnCtr;
                            }
                            lDataCollChllnCtr.Add(gDdctee);
                        }
                    }

                    if (dicC5.ContainsKey(gChlln.Ctr))
                    {
                        ChllnC5Coll.Add(gChlln);
                    }
                }
            }
            mChllnCollSectn.AddRange(ChllnC5Coll.ToArray());
            return mChllnCollSectn;
        }

        /// <summary>
        /// Returns every state-9 challan with a copy of all its deductees in dicC9, whatever the
        /// deductees' own states.
        /// </summary>
        private Tds_ChllnColl GetChllnColl_New()
        {
            Tds_ChllnColl mChllnCollSectn = new Tds_ChllnColl();

            List<Tds_Challan> mChllnCtrNewCH = new List<Tds_Challan>();
            foreach (Tds_Challan gChlln in mRepOptions.RevInfo.RevisedReturn)
            {
                if (gChlln.RevisionState == 9)
                {
                    dicC9[gChlln.Ctr] = new List<Tds_DataNtry>(gChlln.Ddctees);
                    mChllnCtrNewCH.Add(gChlln);
                }
            }
            mChllnCollSectn.AddRange(mChllnCtrNewCH.ToArray());
            return mChllnCollSectn;
        }

        /// <summary>
        /// Builds and stores one batch for the current mode. The batch header is created first, so
        /// it takes the batch's first line number; each challan header then takes the next line,
        /// followed by its deductee lines, and salary records come after all challans.
        /// </summary>
        private void DoModule(Tds_ChllnColl pChllnCollSectn)
        {
            // Batch Hdr
            Batch_Hdr mBatchHdr = BatchHdr_Vals(pChllnCollSectn.Count);

            // The Empty and CNCL modes get a bare batch header with no challan or salary records.
            if (mRvsnMode != eTds_RvsdMode.Empty && mRvsnMode != eTds_RvsdMode.CNCL)
            {
                // CC_Hdr, DD_Hdr, SD_Hdr, S16_Hdr, D6A_Hdr

                // Challan Header Set
                if (mRvsnMode != eTds_RvsdMode.C4)
                {
                    // Total of Tot_TaxDepostd over the batch's challans, written to BatchTot_Chlln
                    // only for C2, C3 and C9.
                    double amt_CurrTot = 0;
                    List<CC_Hdr> CC_HdrColl = new List<CC_Hdr>();
                    foreach (Tds_Challan gChlln in pChllnCollSectn)
                    {
                        // Stays empty for C1 and C2, so those challans carry no deductee records.
                        List<DD_Hdr> DD_HdrColl = new List<DD_Hdr>();

                        Tds_DE_Coll Ddctees = new Tds_DE_Coll();
                        // C1 and any other mode fall to the default and use the challan's full
                        // deductee list.
                        switch (mRvsnMode)
                        {
                            case eTds_RvsdMode.C2: Ddctees.AddRange(dicC2[gChlln.Ctr]); break;
                            case eTds_RvsdMode.C3: Ddctees.AddRange(dicC3[gChlln.Ctr]); break;
                            case eTds_RvsdMode.C5: Ddctees.AddRange(dicC5[gChlln.Ctr]); break;
                            case eTds_RvsdMode.C9: Ddctees.AddRange(dicC9[gChlln.Ctr]); break;
                            default: Ddctees.AddRange(gChlln.Ddctees); break;
                        }

                        // Sorting comes before CD_Hdr_Vals and DD_Hdr_Vals, so C9 record numbers
                        // 1, 2, ... follow this sort order.
                        Ddctees.SortByDdeeBPdate();

                        // Previous-return challan record; CD_Hdr_Vals reads it for every mode
                        // except C9, and the C3 step below reads its deductee list.
                        Tds_Fvu_CD Prvs_ChlnHdr = gChlln.PrevReturnChlnFvu;
                        // Takes the challan's line number from mSrl before any of its deductee
                        // lines are numbered.
                        CC_Hdr gCD_Hdr = CD_Hdr_Vals(gChlln, Ddctees, Prvs_ChlnHdr);

                        int ddctee_Prvs_FvuSrl = 0;
                        // For C3, finds the highest deductee record number under this challan in
                        // the first return, so added deductees continue from it. Example: previous
                        // numbers 1 to 4 make the additions 5 and 6.
                        if (mRvsnMode == eTds_RvsdMode.C3)
                        {
                            foreach (Tds_Fvu_DD gFvu_DD in Prvs_ChlnHdr.Fvu_DD)
                            {
                                ddctee_Prvs_FvuSrl = Math.Max(ddctee_Prvs_FvuSrl, Convert.ToInt32(gFvu_DD.Ddctee_RecoNo));
                            }
                        }
                        if (mRvsnMode == eTds_RvsdMode.C3 || mRvsnMode == eTds_RvsdMode.C5 || mRvsnMode == eTds_RvsdMode.C9)
                        {
                            // The starting number is passed by value, so increments made inside
                            // DD_Hdr_Vals apply to this challan only.
                            DD_HdrColl.AddRange(DD_Hdr_Vals(Ddctees, gChlln, gCD_Hdr, ddctee_Prvs_FvuSrl));
                            // Records are ordered by numeric Ddctee_RecoNo before line numbers are
                            // assigned. A blank record number makes Convert.ToInt32 throw
                            // FormatException; a null one converts to 0.
                            DD_HdrColl.Sort(new Comparison<DD_Hdr>(SortByDdRecNo));
                            foreach (DD_Hdr gDDhdr in DD_HdrColl) { gDDhdr.Line_No = mSrl++.ToString(); }
                        }

                        gCD_Hdr.Deductees = DD_HdrColl.ToArray();
                        CC_HdrColl.Add(gCD_Hdr);

                        // Example: deposits of 1000.5 and 250 give 1250.5, which is then formatted
                        // with FormatHelper.Num2Pic(value, 0, 2).
                        amt_CurrTot = amt_CurrTot + gChlln.Tot_TaxDepostd;
                        if (mRvsnMode == eTds_RvsdMode.C9)
                        {
                            // Advanced after CD_Hdr_Vals has used it, so successive C9 challans
                            // get consecutive record numbers, for example 4 then 5 after a
                            // previous maximum of 3.
                            mLastChllnSrl++;
                        }
                    }
                    if (mRvsnMode == eTds_RvsdMode.C2 || mRvsnMode == eTds_RvsdMode.C3 || mRvsnMode == eTds_RvsdMode.C9)
                    {
                        mBatchHdr.BatchTot_Chlln = FormatHelper.Num2Pic(amt_CurrTot, 0, 2);
                    }
                    mBatchHdr.Challans = CC_HdrColl.ToArray();
                }
                else
                {
                    // An empty array, so Write_CsvHdrs writes no challan lines for the C4 batch.
                    mBatchHdr.Challans = new CC_Hdr[0];
                }

                // Sal Copy in S,E Sec
                if (mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q && mRepOptions.RevInfo.Chln_Qrtr == 4 && ((mRvsnMode == eTds_RvsdMode.C5 && AnyC5S) || mRvsnMode == eTds_RvsdMode.C4))
                {
                    // Reached only for Form 24Q in quarter 4, and only in the C4 batch or in a C5
                    // batch when salary rows raised AnyC5S. Set_SD_Hdr picks the rows for the
                    // current mode from the full revised salary list.
                    List<SD_Hdr> SD_HdrColl = new List<SD_Hdr>();
                    SD_HdrColl.AddRange(Set_SD_Hdr(mRepOptions.RevInfo.RevisedReturn_Sal, 0));
                    mBatchHdr.SalDtl_Hdrs = SD_HdrColl.ToArray();
                }
            }
            // Added for every mode, including Empty and CNCL.
            AllBHdr.Add(mBatchHdr);
            // Incremented after all records of the batch have copied the current number.
            mBatchSrl++;
        }

        /// <summary>
        /// Compares record numbers as integers, so "10" sorts after "9"; a plain string comparison
        /// would put it first.
        /// </summary>
        private int SortByDdRecNo(DD_Hdr lOne, DD_Hdr lTwo)
        {
            return Convert.ToInt32(lOne.Ddctee_RecoNo).CompareTo(Convert.ToInt32(lTwo.Ddctee_RecoNo));
        }

        /// <summary>
        /// Raises AnyC1 when any of the compared deductor, address, contact or responsible-person
        /// fields differs from the first return's batch header, and leaves it unchanged when all
        /// match.
        /// </summary>
        private void SetDdctr_C1()
        {
            Tds_MstDdctr mDdctr = mRepOptions.RevInfo.MstDedctr;
            // The indices 0 to 8 read below assume SplitClyAddrss returns at least nine parts:
            // five address lines, state, pin, STD code and telephone.
            String[] clyAddrss = TaxUtils.SplitClyAddrss(mRepOptions.ClyAllData.ClyPersonal, mRepOptions.ClyAllData);
            // Splits the responsible person's address into lines of at most 25 characters and up
            // to 5 lines, read as indices 0 to 4 below.
            String[] ddctAddrss = TaxUtils.SplitLines(mDdctr.RDdctr_Addrs1, 25, 5);

            // These debug lines record each compared pair and its result, which shows which field
            // raised AnyC1.
            UtilsGeneral.Logger.Debug("FH sz:" + mRepOptions.RevInfo.FvuFirstReturn.Fvu_FH.Length);
            UtilsGeneral.Logger.Debug("BH sz:" + mRepOptions.RevInfo.FvuFirstReturn.Fvu_FH[0].Fvu_BH.Length);
            Tds_Fvu_BH gFvuBH = mRepOptions.RevInfo.FvuFirstReturn.Fvu_FH[0].Fvu_BH[0];
            UtilsGeneral.Logger.Debug("pan:" + gFvuBH.PAN_Ddctr + "|" + mRepOptions.ClyAllData.Pan_No + "|" + (String.Equals(gFvuBH.PAN_Ddctr, mRepOptions.ClyAllData.Pan_No)));
            UtilsGeneral.Logger.Debug("BrDiv:" + gFvuBH.BrDiv_Ddctr + "|" + mDdctr.Ddctr_Brnch_Div + "|" + (String.Equals(gFvuBH.BrDiv_Ddctr, mDdctr.Ddctr_Brnch_Div)));
            UtilsGeneral.Logger.Debug("Add1:" + gFvuBH.Addrs1_Ddctr + "|" + clyAddrss[0] + "|" + (String.Equals(gFvuBH.Addrs1_Ddctr, clyAddrss[0])));
            UtilsGeneral.Logger.Debug("Add2:" + gFvuBH.Addrs2_Ddctr + "|" + clyAddrss[1] + "|" + (String.Equals(gFvuBH.Addrs2_Ddctr, clyAddrss[1])));
            UtilsGeneral.Logger.Debug("Add3:" + gFvuBH.Addrs3_Ddctr + "|" + clyAddrss[2] + "|" + (String.Equals(gFvuBH.Addrs3_Ddctr, clyAddrss[2])));
            UtilsGeneral.Logger.Debug("Add4:" + gFvuBH.Addrs4_Ddctr + "|" + clyAddrss[3] + "|" + (String.Equals(gFvuBH.Addrs4_Ddctr, clyAddrss[3])));
            UtilsGeneral.Logger.Debug("Add5:" + gFvuBH.Addrs5_Ddctr + "|" + clyAddrss[4] + "|" + (String.Equals(gFvuBH.Addrs5_Ddctr, clyAddrss[4])));
            UtilsGeneral.Logger.Debug("stat:" + gFvuBH.State_Ddctr + "|" + clyAddrss[5] + "|" + (String.Equals(gFvuBH.State_Ddctr, clyAddrss[5])));
            UtilsGeneral.Logger.Debug("pin:" + gFvuBH.PinCd_Ddctr + "|" + clyAddrss[6] + "|" + (String.Equals(gFvuBH.PinCd_Ddctr, clyAddrss[6])));
            UtilsGeneral.Logger.Debug("Eml:" + gFvuBH.eMail_Ddctr + "|" + mRepOptions.ClyAllData.Email1 + "|" + (String.Equals(gFvuBH.eMail_Ddctr, mRepOptions.ClyAllData.Email1)));
            UtilsGeneral.Logger.Debug("std:" + gFvuBH.StdCd_Ddctr + "|" + clyAddrss[7] + "|" + (String.Equals(gFvuBH.StdCd_Ddctr, clyAddrss[7])));
            UtilsGeneral.Logger.Debug("tel:" + gFvuBH.Tel1_Ddctr + "|" + clyAddrss[8] + "|" + (String.Equals(gFvuBH.Tel1_Ddctr, clyAddrss[8])));
            // Ddctr_Type is 1-based, so type 1 reads sValue[0]; a type of 0 would throw
            // IndexOutOfRangeException.
            UtilsGeneral.Logger.Debug("type:" + gFvuBH.Type_Ddctr + "|" + DdctrType.sValue[mDdctr.Ddctr_Type - 1] + "|" + (String.Equals(gFvuBH.Type_Ddctr, DdctrType.sValue[mDdctr.Ddctr_Type - 1])));
            UtilsGeneral.Logger.Debug("rname:" + gFvuBH.Name_RDdctr + "|" + mDdctr.RspnsblDdctr_Nm + "|" + (String.Equals(gFvuBH.Name_RDdctr, mDdctr.RspnsblDdctr_Nm)));
            UtilsGeneral.Logger.Debug("rDesig:" + gFvuBH.Dsgntn_RDdctr + "|" + mDdctr.RDdctr_Dsgntn + "|" + (String.Equals(gFvuBH.Dsgntn_RDdctr, mDdctr.RDdctr_Dsgntn)));
            UtilsGeneral.Logger.Debug("rAdd1:" + gFvuBH.Addrs1_RDdctr + "|" + ddctAddrss[0] + "|" + (String.Equals(gFvuBH.Addrs1_RDdctr, ddctAddrss[0])));
            UtilsGeneral.Logger.Debug("rAdd2:" + gFvuBH.Addrs2_RDdctr + "|" + ddctAddrss[1] + "|" + (String.Equals(gFvuBH.Addrs2_RDdctr, ddctAddrss[1])));
            UtilsGeneral.Logger.Debug("rAdd3:" + gFvuBH.Addrs3_RDdctr + "|" + ddctAddrss[2] + "|" + (String.Equals(gFvuBH.Addrs3_RDdctr, ddctAddrss[2])));
            UtilsGeneral.Logger.Debug("rAdd4:" + gFvuBH.Addrs4_RDdctr + "|" + ddctAddrss[3] + "|" + (String.Equals(gFvuBH.Addrs4_RDdctr, ddctAddrss[3])));
            UtilsGeneral.Logger.Debug("rAdd5:" + gFvuBH.Addrs5_RDdctr + "|" + ddctAddrss[4] + "|" + (String.Equals(gFvuBH.Addrs5_RDdctr, ddctAddrss[4])));
            // The state is compared through ToString, so the first return's text must match that
            // string form exactly.
            UtilsGeneral.Logger.Debug("rstat:" + gFvuBH.State_RDdctr + "|" + mDdctr.RDdctr_State + "|" + (String.Equals(gFvuBH.State_RDdctr, mDdctr.RDdctr_State.ToString())));
            UtilsGeneral.Logger.Debug("rpin:" + gFvuBH.PinCd_RDdctr + "|" + mDdctr.RDdctr_Pin + "|" + (String.Equals(gFvuBH.PinCd_RDdctr, mDdctr.RDdctr_Pin)));
            UtilsGeneral.Logger.Debug("rEml:" + gFvuBH.eMail_RDdctr + "|" + mDdctr.RDdctr_Email1 + "|" + (String.Equals(gFvuBH.eMail_RDdctr, mDdctr.RDdctr_Email1)));
            UtilsGeneral.Logger.Debug("rstdCd:" + gFvuBH.StdCd_RDdctr + "|" + mDdctr.RDdctr_StdCd + "|" + (String.Equals(gFvuBH.StdCd_RDdctr, mDdctr.RDdctr_StdCd)));
            UtilsGeneral.Logger.Debug("rtel:" + gFvuBH.Tel1_RDdctr + "|" + mDdctr.RDdctr_Tel1 + "|" + (String.Equals(gFvuBH.Tel1_RDdctr, mDdctr.RDdctr_Tel1)));

            // String.Equals treats two nulls as equal but null and "" as different, so a blank
            // field stored as null on one side and empty on the other counts as a change. The
            // empty branch keeps AnyC1 as it was.
            if (String.Equals(gFvuBH.PAN_Ddctr, mRepOptions.ClyAllData.Pan_No)
                && String.Equals(gFvuBH.BrDiv_Ddctr, mDdctr.Ddctr_Brnch_Div)
                && String.Equals(gFvuBH.Addrs1_Ddctr, clyAddrss[0]) && String.Equals(gFvuBH.Addrs2_Ddctr, clyAddrss[1]) && String.Equals(gFvuBH.Addrs3_Ddctr, clyAddrss[2]) && String.Equals(gFvuBH.Addrs4_Ddctr, clyAddrss[3]) && String.Equals(gFvuBH.Addrs5_Ddctr, clyAddrss[4])
                && String.Equals(gFvuBH.State_Ddctr, clyAddrss[5]) && String.Equals(gFvuBH.PinCd_Ddctr, clyAddrss[6])
                && String.Equals(gFvuBH.eMail_Ddctr, mRepOptions.ClyAllData.Email1)
                && String.Equals(gFvuBH.StdCd_Ddctr, clyAddrss[7]) && String.Equals(gFvuBH.Tel1_Ddctr, clyAddrss[8])
                && String.Equals(gFvuBH.Type_Ddctr, DdctrType.sValue[mDdctr.Ddctr_Type - 1])
                && String.Equals(gFvuBH.Name_RDdctr, mDdctr.RspnsblDdctr_Nm)
                && String.Equals(gFvuBH.Dsgntn_RDdctr, mDdctr.RDdctr_Dsgntn)
                && String.Equals(gFvuBH.Addrs1_RDdctr, ddctAddrss[0]) && String.Equals(gFvuBH.Addrs2_RDdctr, ddctAddrss[1]) && String.Equals(gFvuBH.Addrs3_RDdctr, ddctAddrss[2]) && String.Equals(gFvuBH.Addrs4_RDdctr, ddctAddrss[3]) && String.Equals(gFvuBH.Addrs5_RDdctr, ddctAddrss[4])
                && String.Equals(gFvuBH.State_RDdctr, mDdctr.RDdctr_State.ToString()) && String.Equals(gFvuBH.PinCd_RDdctr, mDdctr.RDdctr_Pin)
                && String.Equals(gFvuBH.eMail_RDdctr, mDdctr.RDdctr_Email1) &&
                String.Equals(gFvuBH.StdCd_RDdctr, mDdctr.RDdctr_StdCd) && String.Equals(gFvuBH.Tel1_RDdctr, mDdctr.RDdctr_Tel1)
                )
            {
            }
            else
            {
                AnyC1 = true;
            }
        }

        /// <summary>
        /// Fills the single file header. It takes the next mSrl value, which is 1 because it is
        /// called before any batch is built on both paths.
        /// </summary>
        private void FileHdr()
        {
            mCurr_Hdr.Line_No = mSrl++.ToString();
            // Only Form 27EQ and 24Q set File_Type; for other forms the value stays whatever
            // File_Hdr holds.
            if (mRepOptions.RevInfo.FormNo == TdsFormNo.F27EQ)
            {
                mCurr_Hdr.File_Type = "TC1";
            }
            else if (mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q)
            {
                mCurr_Hdr.File_Type = "SL1";
            }
            // Correction upload type, written for both the cancel and the correction paths.
            mCurr_Hdr.Upload_Type = "C";
            mCurr_Hdr.Tan_Ddctr = mRepOptions.ClyAllData.Tds_No;

            // An invalid or blank TAN does not stop construction; it is recorded and offered to
            // the user by IsDataValid.
            if (!UtilsValidation.IsTanNoValid(mRepOptions.ClyAllData.Tds_No))
            {
                mDicErrMssg[mErrCtr++.ToString()] = "Client Master : Invalid / Blank TAN No.";
            }
        }

        /// <summary>
        /// Builds the header for the batch of the current mode. Common fields come from the
        /// deductor master, client data and the first return's batch header; a mode switch then
        /// decides which deductor details appear, are blanked or are overridden.
        /// </summary>
        private Batch_Hdr BatchHdr_Vals(int pChllnCount)
        {
            Tds_MstDdctr mDdctr = mRepOptions.RevInfo.MstDedctr;
            Tds_Fvu_BH gFvuBH = mRepOptions.RevInfo.FvuFirstReturn.Fvu_FH[0].Fvu_BH[0];

            String[] clyAddrss = TaxUtils.SplitClyAddrss(mRepOptions.ClyAllData.ClyPersonal, mRepOptions.ClyAllData);
            String[] ddctAddrss = TaxUtils.SplitLines(mDdctr.RDdctr_Addrs1, 25, 5);
            // Receipt numbers per quarter, series 26 by default; the form checks below replace
            // them for 27EQ, 27Q and 24Q.
            String[] rcptOrg = { mDdctr.Q1_RcptNo26_Org, mDdctr.Q2_RcptNo26_Org, mDdctr.Q3_RcptNo26_Org, mDdctr.Q4_RcptNo26_Org };
            String[] rcptRvs = { mDdctr.Q1_RcptNo26_Rvs, mDdctr.Q2_RcptNo26_Rvs, mDdctr.Q3_RcptNo26_Rvs, mDdctr.Q4_RcptNo26_Rvs };

            int gChlln_Qrtr = mRepOptions.RevInfo.Chln_Qrtr;
            // The name from the first return is reused as the deductor name in C4, C5 and CNCL
            // batches.
            String gCk_LastName = gFvuBH.Name_Ddctr;
            // Ddctr_AddrsChng 2 gives "Y", and any other value gives "N".
            String gCkChangedAddrs = (mDdctr.Ddctr_AddrsChng == 2 ? "Y" : "N");
            String gCkDdctrType = DdctrType.sValue[mDdctr.Ddctr_Type - 1];

            // Yes No
            String gBatchUpdtn_Indctr = (AnyC1 ? "1" : "0");   // "1"  "0"

            Batch_Hdr mBatchHdr = new Batch_Hdr();
            mBatchHdr.Line_No = mSrl++.ToString();
            mBatchHdr.Batch_No = mBatchSrl.ToString();
            // A count of 0 is written as an empty field rather than "0".
            mBatchHdr.Chlln_Count = pChllnCount > 0 ? pChllnCount.ToString() : "";
            if (mRepOptions.RevInfo.FormNo == TdsFormNo.F27EQ)
            {
                mBatchHdr.Form_No = "27EQ";
                rcptOrg = new String[] { mDdctr.Q1_RcptNo27e_Org, mDdctr.Q2_RcptNo27e_Org, mDdctr.Q3_RcptNo27e_Org, mDdctr.Q4_RcptNo27e_Org };
                rcptRvs = new String[] { mDdctr.Q1_RcptNo27e_Rvs, mDdctr.Q2_RcptNo27e_Rvs, mDdctr.Q3_RcptNo27e_Rvs, mDdctr.Q4_RcptNo27e_Rvs };
            }
            else if (mRepOptions.RevInfo.FormNo == TdsFormNo.F27Q)
            {
                mBatchHdr.Form_No = "27Q";
                rcptOrg = new String[] { mDdctr.Q1_RcptNo27_Org, mDdctr.Q2_RcptNo27_Org, mDdctr.Q3_RcptNo27_Org, mDdctr.Q4_RcptNo27_Org };
                rcptRvs = new String[] { mDdctr.Q1_RcptNo27_Rvs, mDdctr.Q2_RcptNo27_Rvs, mDdctr.Q3_RcptNo27_Rvs, mDdctr.Q4_RcptNo27_Rvs };
            }
            else if (mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q)
            {
                mBatchHdr.Form_No = "24Q";
                rcptOrg = new String[] { mDdctr.Q1_RcptNo24_Org, mDdctr.Q2_RcptNo24_Org, mDdctr.Q3_RcptNo24_Org, mDdctr.Q4_RcptNo24_Org };
                rcptRvs = new String[] { mDdctr.Q1_RcptNo24_Rvs, mDdctr.Q2_RcptNo24_Rvs, mDdctr.Q3_RcptNo24_Rvs, mDdctr.Q4_RcptNo24_Rvs };
            }
            // The enum name such as "C3" becomes the transaction type; the CNCL branch below
            // overwrites it with "Y", and Write_CsvHdrs tests these values to skip challan output.
            mBatchHdr.Trnsctn_Type = mRvsnMode.ToString();
            // Chln_Qrtr is 1-based: quarter 3 reads index 2. A quarter outside 1 to 4 throws
            // IndexOutOfRangeException.
            mBatchHdr.Orgnl_RRRno = rcptOrg[gChlln_Qrtr - 1];
            // The previous receipt number is the latest revision's when present, else the
            // original. Example: original set and revised blank gives the original for both
            // fields.
            mBatchHdr.Prvs_RRRno = UtilsString.HasContent(rcptRvs[gChlln_Qrtr - 1]) ? rcptRvs[gChlln_Qrtr - 1] : rcptOrg[gChlln_Qrtr - 1];
            mBatchHdr.LastTAN_Ddctr = mRepOptions.ClyAllData.Tds_No;
            mBatchHdr.TAN_Ddctr = mRepOptions.ClyAllData.Tds_No;
            // Assessment and financial year come from constants, not from the data.
            mBatchHdr.Ass_Yr = ConstantsYears.YearAssNext2;
            mBatchHdr.Fin_Yr = ConstantsYears.YearFinNext2;
            mBatchHdr.Period = ("Q" + mRepOptions.RevInfo.Chln_Qrtr.ToString());

            mBatchHdr.Type_Ddctr = DdctrType.sValue[mDdctr.Ddctr_Type - 1];
            // Set here for every mode; C4, C5, C9 and CNCL clear it later, and C2 and C3 keep it
            // only when the update indicator is "1".
            mBatchHdr.ChngdAddrs_RDdctr = (mDdctr.RDdctr_AddrsChng == 2 ? "Y" : "N");

            // Government-deductor fields are filled only in Empty mode, or in a C2 or C3 batch
            // when deductor details changed.
            if (mRvsnMode == eTds_RvsdMode.Empty || (gBatchUpdtn_Indctr.Equals("1") && (mRvsnMode == eTds_RvsdMode.C2 || mRvsnMode == eTds_RvsdMode.C3)))
            {
                mBatchHdr.LastType_Ddctr = gFvuBH.Type_Ddctr;
                // Only types 2, 4, 6 and 8 carry the state field.
                switch (mDdctr.Ddctr_Type)
                {
                    case 2:
                    case 4:
                    case 6:
                    case 8:
                        mBatchHdr.State_DdctrType = mRepOptions.RevInfo.MstDedctr.State_DdctrType.ToString();
                        break;
                }
                // Types 1 to 8 carry PAO and DDO codes; any other type leaves them unset. The same
                // range applies to the registration numbers below.
                switch (mDdctr.Ddctr_Type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        mBatchHdr.PAO_Code = mRepOptions.RevInfo.MstDedctr.PAO_Code;
                        break;
                }
                switch (mDdctr.Ddctr_Type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        mBatchHdr.DDO_Code = mRepOptions.RevInfo.MstDedctr.DDO_Code;
                        break;
                }
                // Types 1, 3 and 5 always carry the ministry name; types 4, 6, 7 and 8 carry it
                // only when it is not Ministry.Blank; other types never do.
                switch (mDdctr.Ddctr_Type)
                {
                    case 1:
                    case 3:
                    case 5:
                        mBatchHdr.Ministry_Name = mRepOptions.RevInfo.MstDedctr.Ministry_Name.ToString();
                        break;
                    default:
                        if (mRepOptions.RevInfo.MstDedctr.Ministry_Name != Ministry.Blank) {
                            switch (mDdctr.Ddctr_Type)
                            {
                                case 4:
                                case 6:
                                case 7:
                                case 8: mBatchHdr.Ministry_Name = mRepOptions.RevInfo.MstDedctr.Ministry_Name.ToString(); break;
                            }
                        }
                        break;
                }
                // The free-text ministry name is written only when the ministry is Ministry.Other,
                // for any deductor type.
                if (mRepOptions.RevInfo.MstDedctr.Ministry_Name == Ministry.Other)
                {
                    mBatchHdr.Ministry_NameOthr = mRepOptions.RevInfo.MstDedctr.Ministry_NameOthr;
                }
                switch (mDdctr.Ddctr_Type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        mBatchHdr.PAO_Regn_No = mRepOptions.RevInfo.MstDedctr.PAO_Regn_No;
                        break;
                }
                switch (mDdctr.Ddctr_Type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        mBatchHdr.DDO_Regn_No = mRepOptions.RevInfo.MstDedctr.DDO_Regn_No;
                        break;
                }
            }

            // Mode-specific fields; modes without a case, Empty included, keep only the common
            // fields.
            switch (mRvsnMode)
            {
                case eTds_RvsdMode.C1:
                    // C1 carries every current deductor and responsible-person detail, with the
                    // name kept from the first return.
                    mBatchHdr.PAN_Ddctr = mRepOptions.ClyAllData.Pan_No;
                    mBatchHdr.Name_Ddctr = gFvuBH.Name_Ddctr;
                    mBatchHdr.BrDiv_Ddctr = mDdctr.Ddctr_Brnch_Div;
                    mBatchHdr.Addrs1_Ddctr = clyAddrss[0]; mBatchHdr.Addrs2_Ddctr = clyAddrss[1];
                    mBatchHdr.Addrs3_Ddctr = clyAddrss[2]; mBatchHdr.Addrs4_Ddctr = clyAddrss[3];
                    mBatchHdr.Addrs5_Ddctr = clyAddrss[4];
                    mBatchHdr.State_Ddctr = clyAddrss[5];
                    mBatchHdr.PinCd_Ddctr = clyAddrss[6];
                    mBatchHdr.eMail_Ddctr = mRepOptions.ClyAllData.Email1;
                    mBatchHdr.StdCd_Ddctr = clyAddrss[7];
                    mBatchHdr.Tel1_Ddctr = clyAddrss[8];
                    mBatchHdr.ChngdAddrs_Ddctr = gCkChangedAddrs;
                    mBatchHdr.Name_RDdctr = mDdctr.RspnsblDdctr_Nm;
                    mBatchHdr.Dsgntn_RDdctr = mDdctr.RDdctr_Dsgntn;
                    mBatchHdr.Addrs1_RDdctr = ddctAddrss[0]; mBatchHdr.Addrs2_RDdctr = ddctAddrss[1];
                    mBatchHdr.Addrs3_RDdctr = ddctAddrss[2]; mBatchHdr.Addrs4_RDdctr = ddctAddrss[3];
                    mBatchHdr.Addrs5_RDdctr = ddctAddrss[4];
                    mBatchHdr.State_RDdctr = mDdctr.RDdctr_State.ToString();
                    mBatchHdr.PinCd_RDdctr = mDdctr.RDdctr_Pin;
                    mBatchHdr.eMail_RDdctr = mDdctr.RDdctr_Email1;
                    mBatchHdr.StdCd_RDdctr = mDdctr.RDdctr_StdCd;
                    mBatchHdr.Tel1_RDdctr = mDdctr.RDdctr_Tel1;

                    mBatchHdr.LastType_Ddctr = gFvuBH.Type_Ddctr;

                    break;

                case eTds_RvsdMode.C2:
                    // With indicator "1" the C2 header carries all current deductor details; with
                    // "0" they are blank except the name and type, which come from the first
                    // return.
                    mBatchHdr.BatchUpdtn_Indctr = gBatchUpdtn_Indctr;
                    mBatchHdr.PAN_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? mRepOptions.ClyAllData.Pan_No : "";
                    mBatchHdr.Name_Ddctr = gFvuBH.Name_Ddctr;
                    mBatchHdr.BrDiv_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.Ddctr_Brnch_Div : "";
                    mBatchHdr.Addrs1_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[0] : "";
                    mBatchHdr.Addrs2_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[1] : "";
                    mBatchHdr.Addrs3_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[2] : "";
                    mBatchHdr.Addrs4_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[3] : "";
                    mBatchHdr.Addrs5_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[4] : "";
                    mBatchHdr.State_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[5] : "";
                    mBatchHdr.PinCd_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[6] : "";
                    mBatchHdr.eMail_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? mRepOptions.ClyAllData.Email1 : "";
                    mBatchHdr.StdCd_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[7] : "";
                    mBatchHdr.Tel1_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[8] : "";
                    mBatchHdr.ChngdAddrs_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? gCkChangedAddrs : "";
                    mBatchHdr.Type_Ddctr = gFvuBH.Type_Ddctr;
                    mBatchHdr.Name_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RspnsblDdctr_Nm : "";
                    mBatchHdr.Dsgntn_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_Dsgntn : "";
                    mBatchHdr.Addrs1_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? ddctAddrss[0] : "";
                    mBatchHdr.Addrs2_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? ddctAddrss[1] : "";
                    mBatchHdr.Addrs3_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? ddctAddrss[2] : "";
                    mBatchHdr.Addrs4_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? ddctAddrss[3] : "";
                    mBatchHdr.Addrs5_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? ddctAddrss[4] : "";
                    mBatchHdr.State_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_State.ToString() : "";
                    mBatchHdr.PinCd_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_Pin : "";
                    mBatchHdr.eMail_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_Email1 : "";
                    mBatchHdr.StdCd_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_StdCd : "";
                    mBatchHdr.Tel1_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_Tel1 : "";
                    // Keeps the value set above only when details changed, else blanks it.
                    mBatchHdr.ChngdAddrs_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mBatchHdr.ChngdAddrs_RDdctr : "";

                    mBatchHdr.LastType_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? gFvuBH.Type_Ddctr : "";

                    break;

                case eTds_RvsdMode.C3:
                    // Same rule as C2: details only when the update indicator is "1".
                    mBatchHdr.BatchUpdtn_Indctr = gBatchUpdtn_Indctr;
                    mBatchHdr.PAN_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? mRepOptions.ClyAllData.Pan_No : "";
                    mBatchHdr.Name_Ddctr = gFvuBH.Name_Ddctr;
                    mBatchHdr.BrDiv_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.Ddctr_Brnch_Div : "";
                    mBatchHdr.Addrs1_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[0] : "";
                    mBatchHdr.Addrs2_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[1] : "";
                    mBatchHdr.Addrs3_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[2] : "";
                    mBatchHdr.Addrs4_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[3] : "";
                    mBatchHdr.Addrs5_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[4] : "";
                    mBatchHdr.State_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[5] : "";
                    mBatchHdr.PinCd_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[6] : "";
                    mBatchHdr.eMail_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? mRepOptions.ClyAllData.Email1 : "";
                    mBatchHdr.StdCd_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[7] : "";
                    mBatchHdr.Tel1_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? clyAddrss[8] : "";
                    mBatchHdr.ChngdAddrs_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? gCkChangedAddrs : "";
                    mBatchHdr.Type_Ddctr = gFvuBH.Type_Ddctr;
                    mBatchHdr.Name_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RspnsblDdctr_Nm : "";
                    mBatchHdr.Dsgntn_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_Dsgntn : "";
                    mBatchHdr.Addrs1_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? ddctAddrss[0] : "";
                    mBatchHdr.Addrs2_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? ddctAddrss[1] : "";
                    mBatchHdr.Addrs3_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? ddctAddrss[2] : "";
                    mBatchHdr.Addrs4_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? ddctAddrss[3] : "";
                    mBatchHdr.Addrs5_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? ddctAddrss[4] : "";
                    mBatchHdr.State_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_State.ToString() : "";
                    mBatchHdr.PinCd_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_Pin : "";
                    mBatchHdr.eMail_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_Email1 : "";
                    mBatchHdr.StdCd_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_StdCd : "";
                    mBatchHdr.Tel1_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mDdctr.RDdctr_Tel1 : "";
                    mBatchHdr.ChngdAddrs_RDdctr = gBatchUpdtn_Indctr.Equals("1") ? mBatchHdr.ChngdAddrs_RDdctr : "";

                    mBatchHdr.LastType_Ddctr = gBatchUpdtn_Indctr.Equals("1") ? gFvuBH.Type_Ddctr : "";

                    break;

                case eTds_RvsdMode.C4:
                    // The C4 batch carries no challan count.
                    mBatchHdr.Chlln_Count = "";
                    mBatchHdr.Name_Ddctr = gCk_LastName;
                    mBatchHdr.ChngdAddrs_RDdctr = "";

                    // Salary totals only for Form 24Q in quarter 4, over rows in state 9 or 6.
                    if (mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q && mRepOptions.RevInfo.Chln_Qrtr == 4)
                    {
                        int mCountSalry = 0;
                        double mSumGTI = 0;
                        foreach (Tds_Sal_Mn gSmn in mRepOptions.RevInfo.RevisedReturn_Sal)
                        {
                            if (gSmn.RevisionState == 9 || gSmn.RevisionState == 6)
                            {
                                mCountSalry++;
                                // New rows add their own GTI_Amt; state-6 rows add the previous
                                // return's Gti_Amt parsed as a double. Example: a new row of
                                // 300000 and a state-6 row with previous "250000" give 550000.
                                mSumGTI = mSumGTI + (gSmn.RevisionState == 9 ? gSmn.GTI_Amt : Convert.ToDouble(gSmn.PrevReturnSalFvu.Gti_Amt));
                            }

                            // Runs for every revised salary row, not only the counted ones, and
                            // changes the shared input objects in place, together with each row's
                            // 6A rows.
                            gSmn.RetFiled_No = 2;
                            foreach (Tds_Sal_Othr gs6A in gSmn.Individual_6A) { gs6A.RetFiled_No = 2; }
                        }
                        mBatchHdr.CountSalry = mCountSalry.ToString();
                        mBatchHdr.BatchTot_Salry = FormatHelper.Num2Pic(mSumGTI, 0, 2);
                    }
                    break;

                case eTds_RvsdMode.C5:
                    mBatchHdr.ChngdAddrs_RDdctr = "";
                    // The C5 batch leaves the TAN field blank; LastTAN_Ddctr keeps the TAN.
                    mBatchHdr.TAN_Ddctr = "";
                    mBatchHdr.Name_Ddctr = gCk_LastName;

                    if (mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q)
                    {
                        int mCountSalry = 0;
                        if (mRepOptions.RevInfo.Chln_Qrtr == 4)
                        {
                            // In quarter 4 an empty challan count is written as "0".
                            mBatchHdr.Chlln_Count = (mBatchHdr.Chlln_Count == "" ? "0" : mBatchHdr.Chlln_Count);
                            foreach (Tds_Sal_Mn gSmn in mRepOptions.RevInfo.RevisedReturn_Sal)
                            {
                                // Only state-2 salary rows are counted; the count is "0" outside
                                // quarter 4.
                                if (gSmn.RevisionState == 2)
                                {
                                    mCountSalry++;
                                }
                            }
                        }
                        mBatchHdr.CountSalry = mCountSalry.ToString();
                    }
                    break;

                case eTds_RvsdMode.C9:
                    // New challans take the client's full name instead of the first return's name.
                    mBatchHdr.Name_Ddctr = mRepOptions.ClyAllData.FullName;
                    mBatchHdr.ChngdAddrs_RDdctr = "";
                    break;

                case eTds_RvsdMode.CNCL:
                    mBatchHdr.Name_Ddctr = gCk_LastName;
                    // Overwrites the "CNCL" set from the enum name above.
                    mBatchHdr.Trnsctn_Type = "Y";
                    mBatchHdr.ChngdAddrs_RDdctr = "";
                    break;

                default: break;
            }

            return mBatchHdr;
        }

        /// <summary>
        /// Builds one challan header. Deductee totals are net changes: deletions subtract, other
        /// rows add their current amounts, and updated rows also subtract what the first return
        /// held, so the totals reflect the difference between the returns.
        /// </summary>
        private CC_Hdr CD_Hdr_Vals(Tds_Challan pCurrChlln, Tds_DE_Coll pDataCollChllnCtr, Tds_Fvu_CD pPrvs_CHdr)
        {
            Tds_MstDdctr mDdctr = mRepOptions.RevInfo.MstDedctr;
            Tds_MstSectn mSectn = (new Tds_MstSectn()).GetBySectnCd(pCurrChlln.Tds_SectnCd);

            CC_Hdr mCD_Hdr = new CC_Hdr();

            // Index map: 0 TDS, 1 surcharge, 2 cess, 3 the second cess field, 4
            // tax+surcharge+cess, 5 interest, 6 others, 7 final tax.
            double[] totFields = new double[8];
            foreach (Tds_DataNtry gDdee in pDataCollChllnCtr)
            {
                // States 6, 7 and 8 are the states DD_Hdr_Vals writes with mode "D", so their
                // amounts come off the totals.
                if (gDdee.RevisionState == 6 || gDdee.RevisionState == 7
                    || gDdee.RevisionState == 8)
                {
                    totFields[0] -= gDdee.Amt_Tds;
                    totFields[1] -= gDdee.Amt_Surchrg;
                    totFields[2] -= gDdee.Amt_ECss;
                    totFields[3] -= gDdee.Amt_ECssSH;
                    totFields[4] -= gDdee.Tot_TaxSurEcss_Ddctd;

                    totFields[5] -= gDdee.Amt_Int;
                    totFields[6] -= gDdee.Amt_Othrs;
                    totFields[7] -= gDdee.Tot_FnlTax_Ddctd;
                }
                else
                {
                    totFields[0] += gDdee.Amt_Tds;
                    totFields[1] += gDdee.Amt_Surchrg;
                    totFields[2] += gDdee.Amt_ECss;
                    totFields[3] += gDdee.Amt_ECssSH;
                    totFields[4] += gDdee.Tot_TaxSurEcss_Ddctd;

                    totFields[5] += gDdee.Amt_Int;
                    totFields[6] += gDdee.Amt_Othrs;
                    totFields[7] += gDdee.Tot_FnlTax_Ddctd;
                }

                // For states 3, 2, 4 and 5 the previous TDS, surcharge and cess are subtracted
                // from fields 0, 1, 2, 4 and 7; field 3, interest and others get no previous-value
                // adjustment. Example: previous TDS 100 and current 120 leave +20 in field 0.
                if (gDdee.RevisionState == 3 || gDdee.RevisionState == 2
                    || gDdee.RevisionState == 4 || gDdee.RevisionState == 5)
                {
                    double Prvs_TDS = Convert.ToDouble(gDdee.PrevReturnDdcteeFvu.Ddctee_Tds);
                    double Prvs_Surchrg = Convert.ToDouble(gDdee.PrevReturnDdcteeFvu.Ddctee_Surchrg);
                    double Prvs_Ecss = Convert.ToDouble(gDdee.PrevReturnDdcteeFvu.Ddctee_Ecss);
                    totFields[0] -= Prvs_TDS;
                    totFields[1] -= Prvs_Surchrg;
                    totFields[2] -= Prvs_Ecss;
                    totFields[4] -= Prvs_TDS + Prvs_Surchrg + Prvs_Ecss;
                    totFields[7] -= Prvs_TDS + Prvs_Surchrg + Prvs_Ecss;
                }
            }

            bool AnyDeposit = pCurrChlln.Tot_TaxDepostd > 0;
            String CkChqDD = pCurrChlln.ChqDD_No;
            // True when nothing was deposited or Buk_Ntry is 2; such challans write no cheque
            // number and no book-entry flag.
            bool RecordType = (!AnyDeposit || pCurrChlln.Buk_Ntry == 2);
            if (RecordType)
            {
                CkChqDD = "";
            }
            else if (!UtilsString.HasContent(pCurrChlln.ChqDD_No))
            {
                CkChqDD = "0";
            }

            // Buk_Ntry is used directly as an index into sChar_NY.
            String gBookEntry = iYesNo.sChar_NY[pCurrChlln.Buk_Ntry];

            // Taken before DoModule numbers this challan's deductees, so the challan line comes
            // first.
            mCD_Hdr.Line_No = mSrl++.ToString();
            mCD_Hdr.Batch_No = mBatchSrl.ToString();
            mCD_Hdr.Ddctee_Count = pDataCollChllnCtr.Count.ToString();
            // Only deductor types 1 and 2 write the TV number.
            mCD_Hdr.Tv_No = (mDdctr.Ddctr_Type == 1 || mDdctr.Ddctr_Type == 2) ? pCurrChlln.Chln_TvNo : "";
            // A BSR code of seven zeros is written as empty.
            mCD_Hdr.Bsr_Cd = pCurrChlln.Bnk_BSR_Cd.Equals("0000000") ? "" : pCurrChlln.Bnk_BSR_Cd;
            mCD_Hdr.BnkChlln_Date = pCurrChlln.TaxPd_toCG_Dt;
            mCD_Hdr.Sectn = mSectn.Tds_GovtSectn;   // MstChln.Tds_SectnCd   "Codes for Form-27Q (as per OLTAS)" 
            mCD_Hdr.Oltas_Tds = FormatHelper.Num2Pic(pCurrChlln.Amt_Tax, 0, 2);
            mCD_Hdr.Oltas_Surchrg = FormatHelper.Num2Pic(pCurrChlln.Amt_Surchrg, 0, 2);
            mCD_Hdr.Oltas_Ecss = FormatHelper.Num2Pic(pCurrChlln.Amt_ECss, 0, 2);
            mCD_Hdr.Oltas_Interest = FormatHelper.Num2Pic(pCurrChlln.Amt_Int, 0, 2);
            mCD_Hdr.Oltas_Others = FormatHelper.Num2Pic(pCurrChlln.Amt_Others, 0, 2);
            mCD_Hdr.Oltas_TotDeposit = FormatHelper.Num2Pic(pCurrChlln.Tot_TaxDepostd, 0, 2);
            mCD_Hdr.ChqDD_No = CkChqDD;

            // Every mode except C9 copies the previous challan's record number, nil indicator and
            // last bank details, so pPrvs_CHdr must be non-null there.
            if (!(mRvsnMode == eTds_RvsdMode.C9))
            {
                mCD_Hdr.ChllnDtl_RecoNo = pPrvs_CHdr.ChllnDtl_RecoNo;
                mCD_Hdr.NilChlln_Indctr = pPrvs_CHdr.NilChlln_Indctr;

                mCD_Hdr.LastBnk_ChllnNo = pPrvs_CHdr.Bnk_ChllnNo;
                mCD_Hdr.LastTv_No = (mDdctr.Ddctr_Type == 1 || mDdctr.Ddctr_Type == 2) ? pPrvs_CHdr.Tv_No : "";
                mCD_Hdr.LastBsr_Cd = pPrvs_CHdr.Bsr_Cd;
                mCD_Hdr.LastBnkChlln_Date = pPrvs_CHdr.BnkChlln_Date;
                mCD_Hdr.OltasLast_TotDeposit = pPrvs_CHdr.Oltas_TotDeposit;
            }

            switch (mRvsnMode)
            {
                case eTds_RvsdMode.C2:
                    // C2 writes the bank challan number and only the interest and others totals,
                    // with no deductee count.
                    mCD_Hdr.Ddctee_Count = "";
                    mCD_Hdr.Bnk_ChllnNo = pCurrChlln.Chln_SrlNo;
                    mCD_Hdr.Ddctee_Int = FormatHelper.Num2Pic(totFields[5], 0, 2);
                    mCD_Hdr.Ddctee_Othrs = FormatHelper.Num2Pic(totFields[6], 0, 2);
                    mCD_Hdr.BukNtry = RecordType ? "" : gBookEntry;
                    break;

                case eTds_RvsdMode.C3:
                    // A zero deductee count is written empty.
                    if (mCD_Hdr.Ddctee_Count == "0") { mCD_Hdr.Ddctee_Count = ""; }
                    // Challans in RevisionState 3 are flagged "1"; for "0", the current values
                    // below are replaced by the previous ones or blanked.
                    String gChllnUpdtn_Indctr = (pCurrChlln.RevisionState == 3 ? "1" : "0");  // Yes - 1, No - 0
                    mCD_Hdr.ChllnUpdtn_Indctr = gChllnUpdtn_Indctr;
                    // The challan number comes from the current data only when the update
                    // indicator is "1"; otherwise the previous bank challan number is repeated.
                    mCD_Hdr.Bnk_ChllnNo = (gChllnUpdtn_Indctr == "1" ? pCurrChlln.Chln_SrlNo : pPrvs_CHdr.Bnk_ChllnNo);
                    mCD_Hdr.Tv_No = gChllnUpdtn_Indctr == "1" ? mCD_Hdr.Tv_No : mCD_Hdr.LastTv_No;
                    mCD_Hdr.Bsr_Cd = gChllnUpdtn_Indctr == "1" ? mCD_Hdr.Bsr_Cd : mCD_Hdr.LastBsr_Cd;
                    mCD_Hdr.BnkChlln_Date = gChllnUpdtn_Indctr == "1" ? pCurrChlln.TaxPd_toCG_Dt : mCD_Hdr.LastBnkChlln_Date;
                    mCD_Hdr.Sectn = gChllnUpdtn_Indctr == "1" ? mCD_Hdr.Sectn : "";
                    mCD_Hdr.Oltas_Tds = gChllnUpdtn_Indctr == "1" ? mCD_Hdr.Oltas_Tds : "";
                    mCD_Hdr.Oltas_Surchrg = gChllnUpdtn_Indctr == "1" ? mCD_Hdr.Oltas_Surchrg : "";
                    mCD_Hdr.Oltas_Ecss = gChllnUpdtn_Indctr == "1" ? mCD_Hdr.Oltas_Ecss : "";
                    mCD_Hdr.Oltas_Interest = gChllnUpdtn_Indctr == "1" ? mCD_Hdr.Oltas_Interest : "";
                    mCD_Hdr.Oltas_Others = gChllnUpdtn_Indctr == "1" ? mCD_Hdr.Oltas_Others : "";

                    // All net deductee totals are written for C3, whatever the update indicator.
                    mCD_Hdr.Ddctee_TotDeposit = FormatHelper.Num2Pic(totFields[7], 0, 2);
                    mCD_Hdr.Ddctee_Tds = FormatHelper.Num2Pic(totFields[0], 0, 2);
                    mCD_Hdr.Ddctee_Surchrg = FormatHelper.Num2Pic(totFields[1], 0, 2);
                    // The two cess fields are summed into one; this call passes 2, 2 to
                    // FormatHelper.Num2Pic where the others pass 0, 2.
                    mCD_Hdr.Ddctee_Ecss = FormatHelper.Num2Pic(totFields[2] + totFields[3], 2, 2);
                    mCD_Hdr.DdcteeTot_TxSurEcss = FormatHelper.Num2Pic(totFields[4], 0, 2);
                    mCD_Hdr.Ddctee_Int = FormatHelper.Num2Pic(totFields[5], 0, 2);
                    mCD_Hdr.Ddctee_Othrs = FormatHelper.Num2Pic(totFields[6], 0, 2);
                    // The cheque number is kept only when the challan itself changed.
                    mCD_Hdr.ChqDD_No = gChllnUpdtn_Indctr == "1" ? mCD_Hdr.ChqDD_No : "";
                    mCD_Hdr.BukNtry = RecordType ? "" : gBookEntry;
                    break;

                case eTds_RvsdMode.C5:
                    // C5 keeps the record number and previous details copied above but blanks
                    // every current challan amount, code and date.
                    mCD_Hdr.Tv_No = "";
                    mCD_Hdr.Bsr_Cd = "";
                    mCD_Hdr.BnkChlln_Date = UtilsDate.DateBad;
                    mCD_Hdr.Sectn = "";
                    mCD_Hdr.Oltas_Tds = "";
                    mCD_Hdr.Oltas_Surchrg = "";
                    mCD_Hdr.Oltas_Ecss = "";
                    mCD_Hdr.Oltas_Interest = "";
                    mCD_Hdr.Oltas_Others = "";
                    mCD_Hdr.Oltas_TotDeposit = "";

                    mCD_Hdr.ChqDD_No = "";
                    break;

                case eTds_RvsdMode.C9:
                    // A challan with zero deposit is written as a nil challan, "Y".
                    bool isNilChllnIndctr = pCurrChlln.Tot_TaxDepostd == 0;

                    // Uses the counter DoModule advances after each C9 challan. Example:
                    // first-return maximum 3 gives 4 here for the first new challan.
                    mCD_Hdr.ChllnDtl_RecoNo = mLastChllnSrl.ToString();
                    mCD_Hdr.NilChlln_Indctr = isNilChllnIndctr ? "Y" : "N";

                    // A new challan has no previous-return values, so all "last" fields are blank.
                    mCD_Hdr.LastBnk_ChllnNo = "";
                    mCD_Hdr.Bnk_ChllnNo = RecordType ? "" : pCurrChlln.Chln_SrlNo;
                    mCD_Hdr.LastTv_No = "";
                    mCD_Hdr.Tv_No = RecordType ? "" : mCD_Hdr.Tv_No;
                    mCD_Hdr.LastBsr_Cd = "";
                    mCD_Hdr.Bsr_Cd = RecordType ? "" : mCD_Hdr.Bsr_Cd;
                    mCD_Hdr.LastBnkChlln_Date = UtilsDate.DateBad;
                    mCD_Hdr.OltasLast_TotDeposit = "";                    

                    mCD_Hdr.Ddctee_TotDeposit = FormatHelper.Num2Pic(totFields[7], 0, 2);
                    mCD_Hdr.Ddctee_Tds = FormatHelper.Num2Pic(totFields[0], 0, 2);
                    mCD_Hdr.Ddctee_Surchrg = FormatHelper.Num2Pic(totFields[1], 0, 2);
                    mCD_Hdr.Ddctee_Ecss = FormatHelper.Num2Pic(totFields[2] + totFields[3], 2, 2);
                    mCD_Hdr.DdcteeTot_TxSurEcss = FormatHelper.Num2Pic(totFields[4], 0, 2);
                    mCD_Hdr.Ddctee_Int = FormatHelper.Num2Pic(totFields[5], 0, 2);
                    mCD_Hdr.Ddctee_Othrs = FormatHelper.Num2Pic(totFields[6], 0, 2);
                    mCD_Hdr.BukNtry = RecordType ? "" : gBookEntry;
                    break;

                default: break;
            }
            return mCD_Hdr;
        }

        /// <summary>
        /// Builds the deductee records of one challan. Each deductee is looked up in the deductee
        /// master by Ddee_Id, given a mode from its RevisionState, and then filled according to the
        /// batch mode.
        /// </summary>
        private DD_Hdr[] DD_Hdr_Vals(Tds_DE_Coll lDataCollChllnCtr, Tds_Challan pCurrChlln, CC_Hdr pCurChlnHdr, int pDdcteeSrl)
        {
            List<DD_Hdr> mCD_HdrColl = new List<DD_Hdr>();
            // Local numbering for C9 deductees, so it restarts at 1 for each challan.
            int mDdcteeRecoSrl = 1;

            foreach (Tds_DataNtry dDdee in lDataCollChllnCtr)
            {
                Tds_MstDdcteeInfo ddeeInfo = new Tds_MstDdcteeInfo();
                Tds_MstDdctee eln_Ddee = ddeeInfo.GetDedctee(mRepOptions.RevInfo.Mst_Ddctees, dDdee.Ddee_Id);

                DD_Hdr mCD_Hdr = new DD_Hdr();
                Tds_Fvu_DD Prvs_DHdr = dDdee.PrevReturnDdcteeFvu;

                String gMode = "", gDdrctee_RecoNo = "", gDdcteeType = "";
                // States 6, 7 and 8 are deletions, 9 additions, and 2, 3 and 5 updates; state 4
                // leaves the mode empty and appears only in C5, where the mode is not written.
                if (dDdee.RevisionState == 6 || dDdee.RevisionState == 7
                    || dDdee.RevisionState == 8)
                {
                    gMode = "D"; // Delete: D
                }
                else if (dDdee.RevisionState == 9)
                {
                    gMode = "A"; // Add: A
                }
                else if (dDdee.RevisionState == 2 || dDdee.RevisionState == 3
                    || dDdee.RevisionState == 5)
                {
                    gMode = "U";
                }
                if (mRvsnMode == eTds_RvsdMode.C9)
                {
                    Tds_MstDdcteeInfo CkDdeeInfo = new Tds_MstDdcteeInfo();
                    // Repeats the lookup already made above with the same arguments; the record
                    // number is left for the C9 branch below.
                    eln_Ddee = CkDdeeInfo.GetDedctee(mRepOptions.RevInfo.Mst_Ddctees, dDdee.Ddee_Id);
                    gDdcteeType = eln_Ddee.De_Type.ToString();
                }
                else
                {
                    // Additions take the next number after the challan's previous maximum,
                    // pre-incremented: maximum 4 gives 5. Every other mode copies the previous
                    // record number, so Prvs_DHdr must be non-null for it.
                    gDdrctee_RecoNo = (gMode == "A" ? (++pDdcteeSrl).ToString() : Prvs_DHdr.Ddctee_RecoNo);
                    gDdcteeType = eln_Ddee.De_Type.ToString();
                }

                // ----------- Ddcctee Hdr

                mCD_Hdr.Batch_No = mBatchSrl.ToString();
                // Links the deductee to the challan record number the challan header already
                // holds, new or copied.
                mCD_Hdr.ChllnDtl_RecoNo = pCurChlnHdr.ChllnDtl_RecoNo;
                mCD_Hdr.Ddctee_RecoNo = gDdrctee_RecoNo;

                if (mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q)
                {
                    // Only Form 24Q writes the employee reference.
                    mCD_Hdr.Emplyee_SrlNo = eln_Ddee.Emplyee_RefNo.ToString();
                }
                mCD_Hdr.Ddctee_PAN = eln_Ddee.De_PAN;
                mCD_Hdr.Ddctee_Tds = FormatHelper.Num2Pic(dDdee.Amt_Tds, 0, 2);
                mCD_Hdr.Ddctee_Surchrg = FormatHelper.Num2Pic(dDdee.Amt_Surchrg, 0, 2);
                mCD_Hdr.Ddctee_Ecss = FormatHelper.Num2Pic(dDdee.Amt_ECss, 0, 2);
                mCD_Hdr.TotTax_Ddctd = FormatHelper.Num2Pic(dDdee.Tot_TaxSurEcss_Ddctd, 0, 2);
                // The deposited amount is written equal to the deducted amount; the C5 branch
                // later blanks both.
                mCD_Hdr.TotTax_Depstd = mCD_Hdr.TotTax_Ddctd;

                mCD_Hdr.AmtPayCr = FormatHelper.Num2Pic(dDdee.Cr_Pay_Amt, 0, 2);
                mCD_Hdr.AmtPayCr_Date = dDdee.Cr_Pay_Date;
                // Falls back to the paid/credited date when no deduction date is set.
                mCD_Hdr.Ddctd_Date = UtilsDate.HasDate(dDdee.Ddctn_Date) ? dDdee.Ddctn_Date : dDdee.Cr_Pay_Date;
                // If First return has Deduction date and User has changed to 'Amount Paid/Credited'
                // -- or simply changed 'Reason' as 'Amount Paid/Credited' - in such case -- set empty now                
                if (dDdee.Lowr_Dedn_Reason == TdsLowrReason.S197A
                    || (dDdee.Lowr_Dedn_Reason == TdsLowrReason.Blank && dDdee.Tot_TaxSurEcss_Ddctd == 0))
                {
                    // Deduction date cleared for reason S197A, or for a blank reason with zero tax
                    // deducted.
                    mCD_Hdr.Ddctd_Date = UtilsDate.DateBad;
                }
                if (!(mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q))
                {
                    // Forms other than 24Q write the tax rate with four decimals and the challan's
                    // book-entry flag.
                    mCD_Hdr.Rate_Tax = FormatHelper.Num2Pic(dDdee.Pc_TotTds, 0, 4);
                    mCD_Hdr.BukNtry = iYesNo.sChar_NY[pCurrChlln.Buk_Ntry];      //  "Y" , "N"
                }
                // The reason is written through sChar indexed by Lowr_Dedn_Reason.
                mCD_Hdr.LowrReason = TdsLowrReason.sChar[dDdee.Lowr_Dedn_Reason];     // 0 / 1 / 2 / 3

                // Copies earlier value as is
                if (mRvsnMode != eTds_RvsdMode.C9 && Prvs_DHdr != null)
                {
                    // Copies the previous deducted and deposited amounts as they stand; C3
                    // overrides them later for additions.
                    mCD_Hdr.LastTotTax_Ddctd = Prvs_DHdr.TotTax_Ddctd;
                    mCD_Hdr.LastTotTax_Depstd = Prvs_DHdr.TotTax_Depstd;
                }

                switch (mRvsnMode)
                {
                    case eTds_RvsdMode.C3:
                        // Only C3 writes the D/A/U mode; other states leave it as built.
                        mCD_Hdr.Mode = gMode;
                        if (!(mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q))
                        {
                            // Deleted rows write no deductee code on forms other than 24Q.
                            mCD_Hdr.Ddctee_Code = gMode == "D" ? "" : gDdcteeType;
                        }

                        string gCkLastPan = null;
                        if (gMode == "A")
                        {
                            gCkLastPan = "";
                        }
                        else
                        {
                            // When the previous PAN is one of these three literal values it is
                            // repeated as the last PAN; otherwise the current master PAN is
                            // written as the last PAN.
                            if (String.Equals(Prvs_DHdr.Ddctee_PAN, "PANNOTAVBL")
                                || String.Equals(Prvs_DHdr.Ddctee_PAN, "PANAPPLIED")
                                || String.Equals(Prvs_DHdr.Ddctee_PAN, "PANINVALID"))
                            {
                                gCkLastPan = Prvs_DHdr.Ddctee_PAN;
                            }
                            else
                            {
                                gCkLastPan = eln_Ddee.De_PAN;
                            }
                        }
                        if (gMode == "D")
                        {
                            // Deleted rows clear the employee reference set above for Form 24Q.
                            mCD_Hdr.Emplyee_SrlNo = String.Empty;
                        }
                        mCD_Hdr.LastDdctee_PAN = gCkLastPan;
                        // Deleted rows carry the previous PAN reference as the current one, while
                        // other rows use the master's reference.
                        mCD_Hdr.LastDdctee_PanRef = (gMode == "A" ? "" : Prvs_DHdr.LastDdctee_PanRef);
                        mCD_Hdr.Ddctee_PanRef = (gMode == "D" ? Prvs_DHdr.LastDdctee_PanRef : eln_Ddee.De_PAN_Ref);
                        mCD_Hdr.Ddctee_Name = gMode == "D" ? "" : eln_Ddee.De_Name;
                        mCD_Hdr.LastTotTax_Ddctd = gMode == "A" ? "" : mCD_Hdr.LastTotTax_Ddctd;
                        mCD_Hdr.TotTax_Depstd = FormatHelper.Num2Pic(dDdee.Tot_TaxSurEcss_Ddctd, 0, 2);
                        // Additions have no previous amounts; other rows copy them from the first
                        // return.
                        mCD_Hdr.LastTotTax_Depstd = gMode == "A" ? "" : Prvs_DHdr.TotTax_Depstd;
                        mCD_Hdr.AmtPayCr = gMode == "D" ? "" : mCD_Hdr.AmtPayCr;
                        mCD_Hdr.AmtPayCr_Date = gMode == "D" ? UtilsDate.DateBad : mCD_Hdr.AmtPayCr_Date;
                        // Deleted rows and rows with zero tax write no deduction date.
                        mCD_Hdr.Ddctd_Date = (gMode == "D" || dDdee.Tot_TaxSurEcss_Ddctd == 0) ? UtilsDate.DateBad : mCD_Hdr.Ddctd_Date;
                        mCD_Hdr.Rate_Tax = gMode == "D" ? "" : mCD_Hdr.Rate_Tax;
                        mCD_Hdr.BukNtry = gMode == "D" ? "" : mCD_Hdr.BukNtry;
                        // Only additions keep the lower-deduction reason.
                        mCD_Hdr.LowrReason = (gMode == "A") ? mCD_Hdr.LowrReason : "";
                        if (mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q && gMode != "D")
                        {
                            // Form 24Q rows other than deletions take the challan's payment date
                            // as deposit date and write no rate or book-entry flag.
                            mCD_Hdr.Depsit_Date = pCurrChlln.TaxPd_toCG_Dt;
                            mCD_Hdr.Rate_Tax = "";
                            mCD_Hdr.BukNtry = "";
                        }
                        break;

                    case eTds_RvsdMode.C5:
                        // C5 keeps the record number, PAN and previous amounts but blanks all
                        // current amounts, dates, rate, flags and employee reference.
                        mCD_Hdr.Ddctee_Tds = "";
                        mCD_Hdr.Ddctee_Surchrg = "";
                        mCD_Hdr.Ddctee_Ecss = "";
                        mCD_Hdr.TotTax_Ddctd = "";
                        mCD_Hdr.TotTax_Depstd = "";

                        mCD_Hdr.AmtPayCr = "";
                        mCD_Hdr.AmtPayCr_Date = UtilsDate.DateBad;
                        mCD_Hdr.Ddctd_Date = UtilsDate.DateBad;
                        mCD_Hdr.Rate_Tax = "";
                        mCD_Hdr.BukNtry = "";
                        mCD_Hdr.LowrReason = "";

                        mCD_Hdr.Emplyee_SrlNo = "";
                        break;

                    case eTds_RvsdMode.C9:
                        // New-challan deductees use mode "O" and record numbers 1, 2, ... in the
                        // sorted order DoModule passed.
                        mCD_Hdr.Mode = "O";
                        mCD_Hdr.Ddctee_RecoNo = (mDdcteeRecoSrl++).ToString();
                        if (!(mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q))
                        {
                            mCD_Hdr.Ddctee_Code = gDdcteeType;
                        }
                        mCD_Hdr.Ddctee_PanRef = eln_Ddee.De_PAN_Ref;
                        mCD_Hdr.Ddctee_Name = eln_Ddee.De_Name;

                        // A new challan has no previous amounts.
                        mCD_Hdr.LastTotTax_Ddctd = "";
                        mCD_Hdr.LastTotTax_Depstd = "";

                        if (mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q)
                        {
                            // Form 24Q rows take the challan's payment date as deposit date.
                            mCD_Hdr.Depsit_Date = pCurrChlln.TaxPd_toCG_Dt;
                        }
                        break;

                    default: break;
                }
                mCD_HdrColl.Add(mCD_Hdr);
            }
            return mCD_HdrColl.ToArray();
        }

        /// <summary>
        /// Builds salary detail records for the current mode from the rows GiveValidRowsSD selects.
        /// Each record takes the next mSrl line, then its section-16 lines and 6A lines follow, so
        /// lines stay in write order.
        /// </summary>
        private SD_Hdr[] Set_SD_Hdr(Tds_Sal_Mn[] pSalDatas, int pSalSrl)
        {
            List<SD_Hdr> mSD_HdrColl = new List<SD_Hdr>();
            Tds_Sal_Mn[] mSalDatas = GiveValidRowsSD(pSalDatas);
            foreach (Tds_Sal_Mn gSalry in mSalDatas)
            {
                Tds_MstDdcteeInfo ddeeInfo = new Tds_MstDdcteeInfo();
                Tds_MstDdctee eln_Ddee = ddeeInfo.GetDedctee(mRepOptions.RevInfo.Mst_Ddctees, gSalry.Ddee_Id);

                // Deduction totals start from the row's stored group totals and add net changes
                // from each 6A row.
                double totSal80C = gSalry.SalOthrTotal80C;
                double totSalOth = gSalry.SalOthrTotalOth;
                double totSalOthr = 0;
                double totTxBlIncome = 0;
                foreach (Tds_Sal_Othr gSalOthr in gSalry.Individual_6A)
                {
                    // Codes starting "e:061", plus "e:062_80CCC" and "e:062_80CCD", count toward
                    // the 80CCE group; all other codes count as others.
                    if (gSalOthr.P_Fix_Cd.StartsWith("e:061")
                        || gSalOthr.P_Fix_Cd == "e:062_80CCC" || gSalOthr.P_Fix_Cd == "e:062_80CCD")
                    {
                        totSal80C = totSal80C + gSalOthr.O_Amt;
                        if (gSalOthr.PrevReturnD6A != null)
                        {
                            // A 6A row linked to the previous return adds only its net change.
                            // Example: group total 50000, current 10000 and previous 8000 give
                            // 52000.
                            totSal80C = totSal80C - gSalOthr.PrevReturnD6A.PrevReturnD6A.O_Amt;
                        }
                    }
                    else
                    {
                        totSalOth = totSalOth + gSalOthr.O_Amt;
                        if (gSalOthr.PrevReturnD6A != null)
                        {
                            totSalOth = totSalOth - gSalOthr.PrevReturnD6A.PrevReturnD6A.O_Amt;
                        }
                    }
                }
                totSalOthr = totSal80C + totSalOth;
                // Taxable income is GTI minus both deduction groups.
                totTxBlIncome = gSalry.GTI_Amt - totSalOthr;

                String gCkMode = "", gDdctee_RecoNo = "";
                if (gSalry.RevisionState == 6 || gSalry.RevisionState == 7
                    || gSalry.RevisionState == 8)
                {
                    gCkMode = "D"; // Delete: D
                    // Deleted rows keep the previous salary record number, so PrevReturnSalFvu
                    // must be non-null for them.
                    gDdctee_RecoNo = gSalry.PrevReturnSalFvu.SalDtl_RecoNo;
                }
                else if (gSalry.RevisionState == 9)
                {
                    gCkMode = "A"; // Add: A
                    gDdctee_RecoNo = (pSalSrl++).ToString();
                }
                // C5 rows write no mode.
                gCkMode = (mRvsnMode == eTds_RvsdMode.C5 ? "" : gCkMode);

                // ------------- Salary Details
                SD_Hdr mSD_Hdr = new SD_Hdr();
                // The line number is also stored on the input row's Fvu_LineNo.
                mSD_Hdr.Line_No = (gSalry.Fvu_LineNo = mSrl++).ToString();

                mSD_Hdr.Batch_No = mBatchSrl.ToString();
                // Rows not in mode D take the next free salary record number. Example: previous
                // maximum 7 gives 8, then 9.
                mSD_Hdr.SalDtl_RecoNo = gCkMode == "D" ? gDdctee_RecoNo : (mLastSD_Srl++).ToString();
                mSD_Hdr.Mode = gCkMode;
                switch (mRvsnMode)
                {
                    case eTds_RvsdMode.C4:
                        // In C4, deleted rows blank every current field; other rows write current
                        // master and salary values.
                        mSD_Hdr.Emplyee_PAN = (gCkMode == "D" ? "" : eln_Ddee.De_PAN);
                        mSD_Hdr.Emplyee_PanRef = (gCkMode == "D" ? "" : eln_Ddee.De_PAN_Ref);
                        mSD_Hdr.Emplyee_Name = (gCkMode == "D" ? "" : eln_Ddee.De_Name);
                        // De_Type is 1-based here: type 1 reads sValue[0].
                        mSD_Hdr.Emplyee_Ctgry = (gCkMode == "D" ? "" : EmplyeeCateg.sValue[eln_Ddee.De_Type - 1]);
                        mSD_Hdr.Jng_Date_From = (gCkMode == "D" ? UtilsDate.DateBad : eln_Ddee.Join_Dt_From);
                        mSD_Hdr.Jng_Date_To = (gCkMode == "D" ? UtilsDate.DateBad : eln_Ddee.Join_Dt_To);
                        mSD_Hdr.Sal_Amt = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(gSalry.TotSalAftr10Allwc, 0, 2));
                        mSD_Hdr.Sal_Dedn16 = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(gSalry.Sal_EAll + gSalry.Sal_PTx, 0, 2));
                        mSD_Hdr.IncmHd_Sal = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(gSalry.Incm_Sal, 0, 2));
                        mSD_Hdr.IncmHd_Othr = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(gSalry.Incm_Othrs, 0, 2));

                        double gCurr_mSumGTI = 0;
                        // Searches the revised list for this same row object; in C4 only state-9
                        // rows are not deletions, so the result is the row's own GTI_Amt.
                        foreach (Tds_Sal_Mn gSmn in mRepOptions.RevInfo.RevisedReturn_Sal)
                        {
                            if (gSmn == gSalry && gSmn.RevisionState == 9)
                            {
                                gCurr_mSumGTI = gCurr_mSumGTI + (gSmn.GTI_Amt);
                            }
                        }
                        // Deleted rows repeat the previous GTI in both the current and the last
                        // field.
                        mSD_Hdr.Gti_Amt = (gCkMode == "D" ? gSalry.PrevReturnSalFvu.Gti_Amt : FormatHelper.Num2Pic(gCurr_mSumGTI, 0, 2));
                        mSD_Hdr.LastGti_Amt = (gCkMode == "D" ? gSalry.PrevReturnSalFvu.Gti_Amt : "");

                        mSD_Hdr.D6A_Amt = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(totSalOthr, 0, 2));
                        mSD_Hdr.Tot_Txbl_Incm = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(totTxBlIncome, 0, 2));
                        mSD_Hdr.Tax_TotIncm = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(gSalry.Amt_TaxOnTI, 0, 2));
                        mSD_Hdr.SurChrg = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(gSalry.Amt_Surchrg, 0, 2));
                        mSD_Hdr.EduCess = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(gSalry.Tot_Ecss, 0, 2));

                        mSD_Hdr.Rlf_89 = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(gSalry.Amt_Rlf89, 0, 2));
                        mSD_Hdr.Net_TaxPybl = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(gSalry.Net_Tax_Pybl, 0, 2));
                        mSD_Hdr.TotTDS_Ddctd = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(gSalry.Amt_Tds, 0, 2));
                        mSD_Hdr.Tax_Pybl_Rfndbl = (gCkMode == "D" ? "" : FormatHelper.Num2Pic(gSalry.Tx_Pybl_Rfnd, 0, 2));
                        break;

                    case eTds_RvsdMode.C5:
                        // C5 overrides the record number set above with the previous one and
                        // writes the PAN and the previous GTI.
                        mSD_Hdr.SalDtl_RecoNo = gSalry.PrevReturnSalFvu.SalDtl_RecoNo.ToString();
                        mSD_Hdr.Emplyee_PAN = eln_Ddee.De_PAN;
                        mSD_Hdr.LastGti_Amt = gSalry.PrevReturnSalFvu.Gti_Amt;
                        break;
                }

                List<S16_Hdr> S16_HdrColl = new List<S16_Hdr>();
                int sec16Srl = 1;
                // Neither deletions nor C5 rows get section-16 or 6A lines.
                if (gCkMode != "D" && mRvsnMode != eTds_RvsdMode.C5)
                {
                    // At most two section-16 lines are written, numbered 1 and 2 within the salary
                    // record, and only for positive amounts.
                    if (gSalry.Sal_EAll > 0)
                    {
                        S16_Hdr gS16 = new S16_Hdr();
                        gS16.Line_No = (mSrl++).ToString();
                        gS16.Batch_No = mSD_Hdr.Batch_No;
                        gS16.SalDtl_RecoNo = mSD_Hdr.SalDtl_RecoNo;
                        gS16.Sec16Dtl_RecoNo = (sec16Srl++).ToString();
                        gS16.Sec16_Id = "16(ii)";
                        gS16.TotDedn_16 = FormatHelper.Num2Pic(gSalry.Sal_EAll, 0, 2);
                        S16_HdrColl.Add(gS16);
                    }
                    if (gSalry.Sal_PTx > 0)
                    {
                        S16_Hdr gS16 = new S16_Hdr();
                        gS16.Line_No = (mSrl++).ToString();
                        gS16.Batch_No = mSD_Hdr.Batch_No;
                        gS16.SalDtl_RecoNo = mSD_Hdr.SalDtl_RecoNo;
                        gS16.Sec16Dtl_RecoNo = (sec16Srl++).ToString();
                        gS16.Sec16_Id = "16(iii)";
                        gS16.TotDedn_16 = FormatHelper.Num2Pic(gSalry.Sal_PTx, 0, 2);
                        S16_HdrColl.Add(gS16);
                    }
                }

                List<D6A_Hdr> D6A_HdrColl = new List<D6A_Hdr>();
                int d6aSrl = 1;
                if (gCkMode != "D" && mRvsnMode != eTds_RvsdMode.C5)
                {
                    // At most two 6A lines: "80CCE" for the 80C group and "OTHERS" for the rest,
                    // each only when its net total is positive.
                    if (totSal80C > 0)
                    {
                        D6A_Hdr gD6A = new D6A_Hdr();
                        gD6A.Line_No = (mSrl++).ToString();
                        gD6A.Batch_No = mSD_Hdr.Batch_No;
                        gD6A.SalDtl_RecoNo = mSD_Hdr.SalDtl_RecoNo;
                        gD6A.D6ADtl_RecoNo = (d6aSrl++).ToString();
                        gD6A.D6ASec_Id = "80CCE";
                        gD6A.DednD6A_Amt = FormatHelper.Num2Pic(totSal80C, 0, 2);
                        D6A_HdrColl.Add(gD6A);
                    }
                    if (totSalOth > 0)
                    {
                        D6A_Hdr gD6A = new D6A_Hdr();
                        gD6A.Line_No = (mSrl++).ToString();
                        gD6A.Batch_No = mSD_Hdr.Batch_No;
                        gD6A.SalDtl_RecoNo = mSD_Hdr.SalDtl_RecoNo;
                        gD6A.D6ADtl_RecoNo = (d6aSrl++).ToString();
                        gD6A.D6ASec_Id = "OTHERS";
                        gD6A.DednD6A_Amt = FormatHelper.Num2Pic(totSalOth, 0, 2);
                        D6A_HdrColl.Add(gD6A);
                    }
                }
                mSD_Hdr.S16_Hdrs = S16_HdrColl.ToArray();
                mSD_Hdr.D6A_Hdrs = D6A_HdrColl.ToArray();

                if (mRvsnMode == eTds_RvsdMode.C4)
                {
                    // Only C4 writes the counts; deleted rows leave them empty.
                    mSD_Hdr.Count_Sec16 = (gCkMode == "D" ? "" : S16_HdrColl.Count.ToString());
                    mSD_Hdr.Count_6A = (gCkMode == "D" ? "" : D6A_HdrColl.Count.ToString());
                }
                mSD_HdrColl.Add(mSD_Hdr);
            }
            return mSD_HdrColl.ToArray();
        }

        /// <summary>
        /// C4 returns deletions (states 6, 7, 8) first and then additions (state 9), so deletions
        /// get the lower line and record numbers. C5 returns states 3 and 2 ordered by Ctr. Any
        /// other mode gets an empty array.
        /// </summary>
        private Tds_Sal_Mn[] GiveValidRowsSD(Tds_Sal_Mn[] pSalDatas)
        {
            List<Tds_Sal_Mn> validCollSD = new List<Tds_Sal_Mn>();
            if (mRvsnMode == eTds_RvsdMode.C4)
            {
                foreach (Tds_Sal_Mn gSdtl in pSalDatas) { if (gSdtl.RevisionState == 6 || gSdtl.RevisionState == 7 || gSdtl.RevisionState == 8) { validCollSD.Add(gSdtl); } };
                foreach (Tds_Sal_Mn gSdtl in pSalDatas) { if (gSdtl.RevisionState == 9) { validCollSD.Add(gSdtl); } };
            }
            else if (mRvsnMode == eTds_RvsdMode.C5)
            {
                foreach (Tds_Sal_Mn gSdtl in pSalDatas) { if (gSdtl.RevisionState == 3 || gSdtl.RevisionState == 2) { validCollSD.Add(gSdtl); } };
                validCollSD.Sort(new Comparison<Tds_Sal_Mn>(SortBySalMnCtr));
            }
            return validCollSD.ToArray();
        }

        /// <summary>
        /// Orders salary rows by Ctr ascending.
        /// </summary>
        private int SortBySalMnCtr(Tds_Sal_Mn lOne, Tds_Sal_Mn lTwo)
        {
            return lOne.Ctr.CompareTo(lTwo.Ctr);
        }

        /// <summary>
        /// Serialises the built structure in file order: the file header, then for each batch its
        /// header, its challans with their deductees, and its salary records with their section-16
        /// and 6A lines. The result is read back line by line into the report.
        /// </summary>
        private void Write_CsvHdrs()
        {
            try
            {
                mStream = new MemoryStream();
                mWriter = new csv.CsvStreamWriter(mCsvCfg, mStream);

                // --------------- File Header (One only)
                rValues = new String[] { 
                    mCurr_Hdr.Line_No, mCurr_Hdr.Reco_Type, mCurr_Hdr.File_Type, mCurr_Hdr.Upload_Type, 
                    UtilsDate.DateTo_ddmmyyyy(DateTime.Now), 
                    mCurr_Hdr.FileSequnc_No, mCurr_Hdr.Uploader_Type, mCurr_Hdr.Tan_Ddctr, 
                    mCurr_Hdr.TotNo_Batch, mCurr_Hdr.Name_RPU, 
                    mCurr_Hdr.Reco_Hash, mCurr_Hdr.Fvu_Versn, mCurr_Hdr.File_Hash, 
                    mCurr_Hdr.Sam_Versn, mCurr_Hdr.Sam_Hash, mCurr_Hdr.Scm_Versn, mCurr_Hdr.Scm_Hash  };

                // The file header carries today's date, formatted ddmmyyyy.
                mWriter.WriteRecord(rValues);

                foreach (Batch_Hdr gBHdr in mCurr_Hdr.BatchHdr)
                {
                    // ------------ Batch Header
                    rValues = new String[] { 
                        gBHdr.Line_No, gBHdr.Reco_Type, gBHdr.Batch_No, gBHdr.Chlln_Count, gBHdr.Form_No, 
                        gBHdr.Trnsctn_Type, gBHdr.BatchUpdtn_Indctr, gBHdr.Orgnl_RRRno, gBHdr.Prvs_RRRno, gBHdr.RRRno, gBHdr.RRR_Dt, 
                        gBHdr.LastTAN_Ddctr, gBHdr.TAN_Ddctr, gBHdr.Filler1, 
                        gBHdr.PAN_Ddctr, gBHdr.Ass_Yr, gBHdr.Fin_Yr, gBHdr.Period, 
                        gBHdr.Name_Ddctr, gBHdr.BrDiv_Ddctr, gBHdr.Addrs1_Ddctr, gBHdr.Addrs2_Ddctr, gBHdr.Addrs3_Ddctr, gBHdr.Addrs4_Ddctr, gBHdr.Addrs5_Ddctr, 
                        gBHdr.State_Ddctr, gBHdr.PinCd_Ddctr, gBHdr.eMail_Ddctr, gBHdr.StdCd_Ddctr, gBHdr.Tel1_Ddctr, 
                        gBHdr.ChngdAddrs_Ddctr, gBHdr.Type_Ddctr, 
                        gBHdr.Name_RDdctr, gBHdr.Dsgntn_RDdctr, gBHdr.Addrs1_RDdctr, gBHdr.Addrs2_RDdctr, gBHdr.Addrs3_RDdctr, gBHdr.Addrs4_RDdctr, gBHdr.Addrs5_RDdctr, 
                        gBHdr.State_RDdctr, gBHdr.PinCd_RDdctr, gBHdr.eMail_RDdctr, gBHdr.Remark, gBHdr.StdCd_RDdctr, gBHdr.Tel1_RDdctr, gBHdr.ChngdAddrs_RDdctr, 
                        gBHdr.BatchTot_Chlln, 
                        gBHdr.TdsCircle, gBHdr.CountSalry, gBHdr.BatchTot_Salry, 
                        gBHdr.AoApproval, gBHdr.AoApproval_No, 
                        gBHdr.LastType_Ddctr, gBHdr.State_DdctrType, gBHdr.PAO_Code, gBHdr.DDO_Code, gBHdr.Ministry_Name, gBHdr.Ministry_NameOthr, 
                        gBHdr.Filler2, gBHdr.PAO_Regn_No, gBHdr.DDO_Regn_No, gBHdr.Reco_Hash };
                    mWriter.WriteRecord(rValues);

                    // C1 and cancel ("Y") batches write only their header line.
                    if (!(gBHdr.Trnsctn_Type == "C1" || gBHdr.Trnsctn_Type == "Y"))
                    {
                        foreach (CC_Hdr gCHdr in gBHdr.Challans)
                        {
                            // ------------ Challan Header  
                            rValues = new String[] {                         
                            gCHdr.Line_No, gCHdr.Reco_Type, gCHdr.Batch_No, gCHdr.ChllnDtl_RecoNo, gCHdr.Ddctee_Count, 
                            gCHdr.NilChlln_Indctr, gCHdr.ChllnUpdtn_Indctr,
                            gCHdr.Filler2, gCHdr.Filler3, gCHdr.Filler4, 
                            gCHdr.LastBnk_ChllnNo, gCHdr.Bnk_ChllnNo, gCHdr.LastTv_No, gCHdr.Tv_No, gCHdr.LastBsr_Cd, gCHdr.Bsr_Cd, 
                            UtilsDate.DateTo_ddmmyyyy(gCHdr.LastBnkChlln_Date, true), UtilsDate.DateTo_ddmmyyyy(gCHdr.BnkChlln_Date, true), 
                            gCHdr.Filler5, gCHdr.Filler6, 
                            gCHdr.Sectn, 
                            gCHdr.Oltas_Tds, gCHdr.Oltas_Surchrg, gCHdr.Oltas_Ecss, gCHdr.Oltas_Interest, gCHdr.Oltas_Others, gCHdr.Oltas_TotDeposit, gCHdr.OltasLast_TotDeposit, 
                            gCHdr.Ddctee_TotDeposit,
                            gCHdr.Ddctee_Tds, gCHdr.Ddctee_Surchrg, gCHdr.Ddctee_Ecss, gCHdr.DdcteeTot_TxSurEcss, gCHdr.Ddctee_Int, gCHdr.Ddctee_Othrs, 
                            gCHdr.ChqDD_No, gCHdr.BukNtry, 
                            gCHdr.Remarks, gCHdr.Reco_Hash };
                            mWriter.WriteRecord(rValues);

                            // ------------ Deductees 
                            foreach (DD_Hdr gDHdr in gCHdr.Deductees)
                            {
                                // Deductee deduction dates are written only when the challan has a
                                // BSR code.
                                string gSreg = gCHdr.Bsr_Cd.Equals(String.Empty) ? String.Empty : UtilsDate.DateTo_ddmmyyyy(gDHdr.Ddctd_Date, true);
                                rValues = new String[] {                         
                                gDHdr.Line_No, gDHdr.Reco_Type, gDHdr.Batch_No, gDHdr.ChllnDtl_RecoNo, gDHdr.Ddctee_RecoNo, gDHdr.Mode, gDHdr.Emplyee_SrlNo, gDHdr.Ddctee_Code, 
                                gDHdr.LastDdctee_PAN, gDHdr.Ddctee_PAN, gDHdr.LastDdctee_PanRef, gDHdr.Ddctee_PanRef, 
                                gDHdr.Ddctee_Name, gDHdr.Ddctee_Tds, gDHdr.Ddctee_Surchrg, gDHdr.Ddctee_Ecss, 
                                gDHdr.TotTax_Ddctd, gDHdr.LastTotTax_Ddctd, gDHdr.TotTax_Depstd, gDHdr.LastTotTax_Depstd, gDHdr.TotPurchs_Val, 
                                gDHdr.AmtPayCr, UtilsDate.DateTo_ddmmyyyy(gDHdr.AmtPayCr_Date, true), 
                                gSreg, 
                                UtilsDate.DateTo_ddmmyyyy(gDHdr.Depsit_Date, true), 
                                gDHdr.Rate_Tax, 
                                gDHdr.Grossg_Ndctr, 
                                gDHdr.BukNtry, 
                                gDHdr.CrtfctFrnshg_Date, 
                                gDHdr.LowrReason, 
                                gDHdr.Remark1, gDHdr.Remark2, gDHdr.Reco_Hash };
                                mWriter.WriteRecord(rValues);
                            }
                        }

                        // ---------- Salary Stuffs 
                        if (mRepOptions.RevInfo.FormNo == TdsFormNo.F24Q && mRepOptions.RevInfo.Chln_Qrtr == 4 && (AnyC5S || AnyC4))
                        {
                            // The test uses the run-wide AnyC5S and AnyC4 flags together with the
                            // form and quarter, and then reads the batch's SalDtl_Hdrs.
                            foreach (SD_Hdr gSDhdr in gBHdr.SalDtl_Hdrs)
                            {
                                rValues = new String[] {                             
                                gSDhdr.Line_No, gSDhdr.Reco_Type, gSDhdr.Batch_No, gSDhdr.SalDtl_RecoNo, gSDhdr.Mode, gSDhdr.Filler7, 
                                gSDhdr.Emplyee_PAN, gSDhdr.Emplyee_PanRef, gSDhdr.Emplyee_Name, gSDhdr.Emplyee_Ctgry, 
                                UtilsDate.DateTo_ddmmyyyy(gSDhdr.Jng_Date_From, true), UtilsDate.DateTo_ddmmyyyy(gSDhdr.Jng_Date_To, true), 
                                gSDhdr.Sal_Amt, gSDhdr.Filler8, 
                                gSDhdr.Count_Sec16, gSDhdr.Sal_Dedn16, 
                                gSDhdr.IncmHd_Sal, gSDhdr.IncmHd_Othr, 
                                gSDhdr.Gti_Amt, gSDhdr.LastGti_Amt, 
                                gSDhdr.Count_6A, gSDhdr.D6A_Amt, 
                                gSDhdr.Tot_Txbl_Incm, 
                                gSDhdr.Tax_TotIncm, gSDhdr.SurChrg, gSDhdr.EduCess, 
                                gSDhdr.Rlf_89, gSDhdr.Net_TaxPybl, gSDhdr.TotTDS_Ddctd, gSDhdr.Tax_Pybl_Rfndbl, 
                                gSDhdr.Remark1, gSDhdr.Remark2, gSDhdr.Remark3, gSDhdr.Reco_Hash };
                                mWriter.WriteRecord(rValues);

                                foreach (S16_Hdr gS16Hdr in gSDhdr.S16_Hdrs)
                                {
                                    rValues = new String[] {                     
                                    gS16Hdr.Line_No, gS16Hdr.Reco_Type, gS16Hdr.Batch_No, gS16Hdr.SalDtl_RecoNo, gS16Hdr.Sec16Dtl_RecoNo, gS16Hdr.Sec16_Id, 
                                        gS16Hdr.TotDedn_16, gS16Hdr.Reco_Hash };
                                    mWriter.WriteRecord(rValues);
                                }

                                foreach (D6A_Hdr gD6AHdr in gSDhdr.D6A_Hdrs)
                                {
                                    rValues = new String[] {                                 
                                    gD6AHdr.Line_No, gD6AHdr.Reco_Type, gD6AHdr.Batch_No, gD6AHdr.SalDtl_RecoNo,
                                    gD6AHdr.D6ADtl_RecoNo, gD6AHdr.D6ASec_Id, gD6AHdr.DednD6A_Amt, gD6AHdr.Reco_Hash };
                                    mWriter.WriteRecord(rValues);
                                }
                            }
                        }
                    }
                }

                // Rewinds the stream so the reader starts at the first record.
                mStream.Flush();
                mStream.Position = 0;

                StreamReader gMemStream = new StreamReader(mStream);
                String line = null;
                while ((line = gMemStream.ReadLine()) != null)
                {
                    // Each line becomes its own monospaced report line, with its length passed as
                    // the width.
                    report.AddText(line, abstraction.reporting.RTextStyle.Monospaced, abstraction.reporting.RTextSize.Point9, abstraction.reporting.RHAlignment.Left, line.Length);
                }
            }
            catch (Exception expn)
            {
                // Failures are logged and passed on, so no partial correction statement is taken
                // as written.
                UtilsGeneral.Logger.Error("TdsTxtRep_Rvsd", expn);
                // Rethrows after logging, keeping the original stack trace.
                throw;
            }
            finally
            {
                // Runs on success and failure alike, dropping the reference to the memory stream.
                mStream = null;
            }
        }
    }
}
