/*
 * Holds what is needed to build a revised TDS return for one form and quarter, and links each
 * revised row back to its record in the validated first return. OrganiseData and OrganiseDataSal
 * first index the filed records from FiledBatches by parsed line number. They then take the saved
 * revision, or clone the first return when asked, and set the PrevReturn links on each challan,
 * entry, salary row and VI-A row. SetValue4Revsn is called separately to stamp the revised rows
 * with customer, quarter, modules and fresh counters. State is kept in plain fields behind
 * properties, with arrays starting empty rather than null.
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Data
{
    /// <summary>
    /// A revised return of one form and quarter: the first (filed) return, a revision saved
    /// earlier (return counter 2) and the validated records of the filed return.
    /// </summary>
    [Serializable]
    public class Tds_ChllnRevInfo : ReqSsnKey
    {
        private int mFormNo = 0;
        private int mChln_Qrtr = 0;
        /// <summary>
        /// Set by SetValue4Revsn; the same value is copied into each revised row's RetFiled_No.
        /// </summary>
        private long mReturnCtr = 0;
        /// <summary>
        /// When true, both Organise methods ignore any saved revision and start again from the
        /// first return, or from nothing.
        /// </summary>
        private bool mNewReturn = false;
        private bool mCancelReturn = false;
        private int mLastChllnCtr = 0;
        private int mLastDdcteeCtr = 0;
        private int mLastSalMnCtr = 0;
        private int mLastSalOthrCtr = 0;
        private string mFilePrefix = "";
        private string mTxtFile = "";
        private Tds_MstDdctr mMstDedctr = null;
        private Tds_MstDdctee[] mMst_Ddctees = new Tds_MstDdctee[0];
        private Tds_MstBank[] mMst_TdsBanks = new Tds_MstBank[0];
        private Tds_Challan[] mFirstReturn = new Tds_Challan[0];
        private Tds_Challan[] mRevisedReturn = new Tds_Challan[0];
        private Tds_Sal_Mn[] mFirstReturn_Sal = new Tds_Sal_Mn[0];
        private Tds_Sal_Mn[] mRevisedReturn_Sal = new Tds_Sal_Mn[0];
        /// <summary>
        /// FiledBatches reads only the FH headers with KyReturn_Ctr 1 from this object.
        /// </summary>
        private Tds_FvuInfo mFvuFirstReturn = new Tds_FvuInfo();

        #region Properties
        public int FormNo { get { return mFormNo; } set { mFormNo = value; } }
        public int Chln_Qrtr { get { return mChln_Qrtr; } set { mChln_Qrtr = value; } }
        public long ReturnCtr { get { return mReturnCtr; } set { mReturnCtr = value; } }
        public bool NewReturn { get { return mNewReturn; } set { mNewReturn = value; } }
        public bool CancelReturn { get { return mCancelReturn; } set { mCancelReturn = value; } }
        public int LastChllnCtr { get { return mLastChllnCtr; } set { mLastChllnCtr = value; } }
        public int LastDdcteeCtr { get { return mLastDdcteeCtr; } set { mLastDdcteeCtr = value; } }
        public int LastSalMnCtr { get { return mLastSalMnCtr; } set { mLastSalMnCtr = value; } }
        public int LastSalOthrCtr { get { return mLastSalOthrCtr; } set { mLastSalOthrCtr = value; } }
        public string FilePrefix { get { return mFilePrefix; } set { mFilePrefix = value; } }
        public string TxtFile { get { return mTxtFile; } set { mTxtFile = value; } }
        public Tds_MstDdctr MstDedctr { get { return mMstDedctr; } set { mMstDedctr = value; } }
        public Tds_MstDdctee[] Mst_Ddctees { get { return mMst_Ddctees; } set { mMst_Ddctees = value; } }
        public Tds_MstBank[] Mst_TdsBanks { get { return mMst_TdsBanks; } set { mMst_TdsBanks = value; } }
        public Tds_Challan[] FirstReturn { get { return mFirstReturn; } set { mFirstReturn = value; } }
        public Tds_Challan[] RevisedReturn { get { return mRevisedReturn; } set { mRevisedReturn = value; } }
        public Tds_Sal_Mn[] FirstReturn_Sal { get { return mFirstReturn_Sal; } set { mFirstReturn_Sal = value; } }
        public Tds_Sal_Mn[] RevisedReturn_Sal { get { return mRevisedReturn_Sal; } set { mRevisedReturn_Sal = value; } }
        public Tds_FvuInfo FvuFirstReturn { get { return mFvuFirstReturn; } set { mFvuFirstReturn = value; } }
        #endregion

        #region Organise
        /// <summary>
        /// The challans (with their entries) to revise. A revision saved earlier is used as it
        /// is; otherwise, when pStartFromFirst, a copy of the first return is made whose rows
        /// stand Verified (RvsnSt_Verfd) and remember their filed line (PrevFvu_LineNo). Every
        /// challan and entry is linked to its record of the filed return. pFormNo is the
        /// Library.TdsFormNo of the return.
        /// </summary>
        public Tds_Challan[] OrganiseData(bool pStartFromFirst, int pFormNo)
        {
            // Filed challan (CD) and deductee (DD) records are keyed by their parsed line number;
            // a repeated number, including the 0 given to every unparsable one, keeps the last
            // record seen.
            Dictionary<int, Tds_Fvu_CD> lCds = new Dictionary<int, Tds_Fvu_CD>();
            Dictionary<int, Tds_Fvu_DD> lDds = new Dictionary<int, Tds_Fvu_DD>();
            foreach (Tds_Fvu_BH lBh in FiledBatches())
                foreach (Tds_Fvu_CD lCd in lBh.Fvu_CD ?? new Tds_Fvu_CD[0])
                {
                    lCds[LineNo(lCd.Line_No)] = lCd;
                    foreach (Tds_Fvu_DD lDd in lCd.Fvu_DD ?? new Tds_Fvu_DD[0])
                        lDds[LineNo(lDd.Line_No)] = lDd;
                }

            List<Tds_Challan> lOut = new List<Tds_Challan>();
            // A saved revision wins unless NewReturn is set; if it is not used and pStartFromFirst
            // is false, the list stays empty and an empty array is returned.
            bool lUseSaved = mRevisedReturn.Length > 0 && !mNewReturn;
            if (lUseSaved)
                lOut.AddRange(mRevisedReturn);
            else if (pStartFromFirst)
            {
                foreach (Tds_Challan lFirst in mFirstReturn)
                {
                    // Each challan and each of its entries is cloned, and the challan copy gets a
                    // new Ddctees array, so the state changes below are made on the copies while
                    // mFirstReturn's objects are only read.
                    Tds_Challan lChln = (Tds_Challan)lFirst.Clone();
                    lChln.RevisionState = TdsRevisionState.Normal;
                    List<Tds_DataNtry> lNtrys = new List<Tds_DataNtry>();
                    foreach (Tds_DataNtry lFirstNtry in lFirst.Ddctees)
                    {
                        Tds_DataNtry lNtry = (Tds_DataNtry)lFirstNtry.Clone();
                        lNtry.RevisionState = Tds_DataNtry.RvsnSt_Verfd;
                        // The copy keeps its source's filed line, so the linking loop below can
                        // find its DD record through PrevFvu_LineNo.
                        lNtry.PrevFvu_LineNo = lFirstNtry.Fvu_LineNo;
                        lNtrys.Add(lNtry);
                    }
                    lChln.Ddctees = lNtrys.ToArray();
                    lOut.Add(lChln);
                }
            }
            foreach (Tds_Challan lChln in lOut)
            {
                Tds_Fvu_CD lCd;
                // New challans have no filed record and get null; the others look up by their own
                // Fvu_LineNo. Example: a filed CD with Line_No " 12 " is stored under 12 and links
                // to a challan whose Fvu_LineNo is 12. Every link is reassigned on each call, so a
                // stale one never survives.
                lChln.PrevReturnChlnFvu = lChln.RevisionState != TdsRevisionState.New && lCds.TryGetValue(lChln.Fvu_LineNo, out lCd) ? lCd : null;
                foreach (Tds_DataNtry lNtry in lChln.Ddctees)
                {
                    Tds_Fvu_DD lDd;
                    // Entries marked RvsnSt_Add get null; the others link through PrevFvu_LineNo,
                    // not through their own line number.
                    lNtry.PrevReturnDdcteeFvu = lNtry.RevisionState != Tds_DataNtry.RvsnSt_Add && lDds.TryGetValue(lNtry.PrevFvu_LineNo, out lDd) ? lDd : null;
                }
            }
            return lOut.ToArray();
        }

        /// <summary>
        /// The salary rows to revise (24Q, quarter 4), made and linked to the filed salary and
        /// chapter VI-A records the same way as OrganiseData; salary rows match their filed record
        /// by employee, VI-A rows by section.
        /// </summary>
        public Tds_Sal_Mn[] OrganiseDataSal(bool pStartFromFirst)
        {
            Dictionary<int, Tds_Fvu_SD> lSds = new Dictionary<int, Tds_Fvu_SD>();
            foreach (Tds_Fvu_BH lBh in FiledBatches())
                foreach (Tds_Fvu_SD lSd in lBh.Fvu_SD ?? new Tds_Fvu_SD[0])
                    lSds[LineNo(lSd.Line_No)] = lSd;
            // Indexes first-return salary rows by employee (Ddee_Id); a repeated employee keeps
            // the last row.
            Dictionary<long, Tds_Sal_Mn> lFirsts = new Dictionary<long, Tds_Sal_Mn>();
            foreach (Tds_Sal_Mn lFirst in mFirstReturn_Sal)
                lFirsts[lFirst.Ddee_Id] = lFirst;

            List<Tds_Sal_Mn> lOut = new List<Tds_Sal_Mn>();
            if (mRevisedReturn_Sal.Length > 0 && !mNewReturn)
                lOut.AddRange(mRevisedReturn_Sal);
            else if (pStartFromFirst)
            {
                foreach (Tds_Sal_Mn lFirst in mFirstReturn_Sal)
                {
                    Tds_Sal_Mn lSal = (Tds_Sal_Mn)lFirst.Clone();
                    // Copies start in the Retrieve state, and so do their VI-A rows.
                    lSal.RevisionState = Tds_Sal_Vo.Retrieve;
                    foreach (Tds_Sal_Othr lOthr in lSal.Individual_6A)
                        lOthr.RevisionState = Tds_Sal_Vo.Retrieve;
                    lOut.Add(lSal);
                }
            }
            foreach (Tds_Sal_Mn lSal in lOut)
            {
                Tds_Sal_Mn lFirst;
                Tds_Fvu_SD lSd = null;
                // A row in the Create state, or one whose employee is not in the first return,
                // ends with PrevReturnSalFvu null and its VI-A links left as they were.
                if (lSal.RevisionState != Tds_Sal_Vo.Create && lFirsts.TryGetValue(lSal.Ddee_Id, out lFirst))
                {
                    // The SD record is found through the first-return row's Fvu_LineNo.
                    lSds.TryGetValue(lFirst.Fvu_LineNo, out lSd);
                    foreach (Tds_Sal_Othr lOthr in lSal.Individual_6A)
                    {
                        // Each VI-A link is cleared first, so it stays null when there is no SD
                        // record or no first-return row with the same P_Fix_Cd; if several rows
                        // match, the last one wins.
                        lOthr.PrevReturnD6A = null;
                        if (lSd == null)
                            continue;
                        foreach (Tds_Sal_Othr lFirstOthr in lFirst.Individual_6A)
                            if (lFirstOthr.P_Fix_Cd == lOthr.P_Fix_Cd)
                                lOthr.PrevReturnD6A = D6AFor(lSd, lFirstOthr);
                    }
                }
                lSal.PrevReturnSalFvu = lSd;
            }
            return lOut.ToArray();
        }

        /// <summary>
        /// The filed VI-A record of the group (80CCE / others) a filed row went into.
        /// </summary>
        private static Tds_Fvu_D6A D6AFor(Tds_Fvu_SD pSd, Tds_Sal_Othr pFirstOthr)
        {
            // Filed VI-A records are grouped only as 80CCE or OTHERS, so every non-80CCE row of an
            // employee links to the values of the same OTHERS record.
            string lSecId = pFirstOthr.Is80CCE ? "80CCE" : "OTHERS";
            foreach (Tds_Fvu_D6A lD6 in pSd.Fvu_D6A ?? new Tds_Fvu_D6A[0])
                if (lD6.D6ASec_Id == lSecId)
                {
                    // Builds a fresh link object on each call, copying the record's keys and
                    // amount and pointing PrevReturnD6A back to the first-return row, so rows that
                    // share one filed record each get their own link. Returns null when no record
                    // of that section exists.
                    Tds_Fvu_D6A lLink = new Tds_Fvu_D6A();
                    lLink.Line_No = lD6.Line_No; lLink.Batch_No = lD6.Batch_No; lLink.SalDtl_RecoNo = lD6.SalDtl_RecoNo;
                    lLink.D6ADtl_RecoNo = lD6.D6ADtl_RecoNo; lLink.D6ASec_Id = lD6.D6ASec_Id; lLink.DednD6A_Amt = lD6.DednD6A_Amt;
                    lLink.PrevReturnD6A = pFirstOthr;
                    return lLink;
                }
            return null;
        }

        /// <summary>
        /// Batches of the first validated return (return counter 1).
        /// </summary>
        private Tds_Fvu_BH[] FiledBatches()
        {
            List<Tds_Fvu_BH> lBhs = new List<Tds_Fvu_BH>();
            // A null FVU object, FH list or BH list yields fewer batches, or none, instead of
            // throwing.
            if (mFvuFirstReturn != null && mFvuFirstReturn.Fvu_FH != null)
                foreach (Tds_Fvu_FH lFh in mFvuFirstReturn.Fvu_FH)
                    if (lFh.KyReturn_Ctr == 1 && lFh.Fvu_BH != null)
                        lBhs.AddRange(lFh.Fvu_BH);
            return lBhs.ToArray();
        }

        private static int LineNo(string pLineNo)
        {
            int lNo;
            // Null becomes an empty string and spaces are trimmed; anything that is still not an
            // integer maps to 0. Example: " 7 " gives 7, while "7a" gives 0.
            return int.TryParse((pLineNo ?? "").Trim(), out lNo) ? lNo : 0;
        }
        #endregion

        /// <summary>
        /// Stamps the revised challans, their entries and salary rows with customer, modules,
        /// quarter and return counter, and gives them counters of their own from the next free
        /// ones (they are stored beside the first return's rows).
        /// </summary>
        public void SetValue4Revsn(long pCustId, int pChllnMode, int pQrtr, int pNextChllnCtr, int pNextDeCtr, int pNextSalMnCtr, int pDeMode, int pRetCtr)
        {
            // Counters are assigned in walk order, and each entry's Chlln_Link is set after its
            // challan's Ctr. Example: pNextChllnCtr 10 and pNextDeCtr 50, with two challans of 3
            // and 2 entries, give challans 10 and 11, entries 50–52 linked to 10 and entries 53–54
            // linked to 11. The counters are value parameters, so the caller does not see them
            // advance.
            CustId = pCustId;
            mReturnCtr = pRetCtr;
            foreach (Tds_Challan lChln in mRevisedReturn)
            {
                lChln.Cust_Id = pCustId;
                lChln.Chln_Module = pChllnMode;
                // Challans receive both Chln_Module and DE_Module, while entries receive only
                // DE_Module.
                lChln.DE_Module = pDeMode;
                lChln.Quartr = pQrtr;
                lChln.RetFiled_No = pRetCtr;
                lChln.Ctr = pNextChllnCtr++;
                foreach (Tds_DataNtry lNtry in lChln.Ddctees)
                {
                    lNtry.Cust_Id = pCustId;
                    lNtry.DE_Module = pDeMode;
                    lNtry.Quartr = pQrtr;
                    lNtry.RetFiled_No = pRetCtr;
                    lNtry.Chlln_Link = lChln.Ctr;
                    lNtry.Ctr = pNextDeCtr++;
                }
            }
            // TdsInfoUtils numbers the salary rows from pNextSalMnCtr, separately from the challan
            // and entry counters.
            TdsInfoUtils.NumberSalary(mRevisedReturn_Sal, pCustId, pDeMode, pNextSalMnCtr, pRetCtr);
        }
    }
}
