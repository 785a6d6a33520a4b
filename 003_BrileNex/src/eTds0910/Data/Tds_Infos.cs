using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Data
{
    // Requests and replies of iSrvcTds. Each carries the session key and customer of ReqSsnKey;
    // arrays start empty so that a reply can be looped over without a null check.

    #region Masters
    [Serializable]
    public class Tds_MstDdctrInfo : ReqSsnKey
    {
        private Tds_MstDdctr mMstDedctr = new Tds_MstDdctr();
        public Tds_MstDdctr MstDedctr { get { return mMstDedctr; } set { mMstDedctr = value; } }
    }

    [Serializable]
    public class Tds_MstDdcteesInfo : ReqSsnKey
    {
        private int mDedctee_Of = 0;
        private bool mBothSalTds = false;
        private Tds_MstDdctee[] mMstDedcteeAll = new Tds_MstDdctee[0];
        /// <summary>
        /// Library.TdsDdctee_Of of the deductees wanted; 0 or BothSalTds gives all.
        /// </summary>
        public int Dedctee_Of { get { return mDedctee_Of; } set { mDedctee_Of = value; } }
        public bool BothSalTds { get { return mBothSalTds; } set { mBothSalTds = value; } }
        public Tds_MstDdctee[] MstDedcteeAll { get { return mMstDedcteeAll; } set { mMstDedcteeAll = value; } }
    }

    [Serializable]
    public class Tds_MstDdcteeInfo : ReqSsnKey
    {
        private string mDedctee_Cd = "";
        private long mDedctee_Id = -1;
        private string mDedctee_Name = "";
        private int mDedctee_Of = 0;
        private Tds_MstDdctee mMstDedctee = null;
        private Tds_MstDdctee[] mMstDedcteeAll = new Tds_MstDdctee[0];
        /// <summary>
        /// Code and id to look for; "" and -1 leave them out of the search.
        /// </summary>
        public string Dedctee_Cd { get { return mDedctee_Cd; } set { mDedctee_Cd = value; } }
        public long Dedctee_Id { get { return mDedctee_Id; } set { mDedctee_Id = value; } }
        public string Dedctee_Name { get { return mDedctee_Name; } set { mDedctee_Name = value; } }
        public int Dedctee_Of { get { return mDedctee_Of; } set { mDedctee_Of = value; } }
        public Tds_MstDdctee MstDedctee { get { return mMstDedctee; } set { mMstDedctee = value; } }
        public Tds_MstDdctee[] MstDedcteeAll { get { return mMstDedcteeAll; } set { mMstDedcteeAll = value; } }

        /// <summary>
        /// The deductee with this id among pMst; null when absent.
        /// </summary>
        public Tds_MstDdctee GetDedctee(Tds_MstDdctee[] pMst, long pDdcteeId)
        {
            return Tds_MstDdctee.GetDedctee(pMst, pDdcteeId);
        }
    }

    [Serializable]
    public class Tds_MstBankInfo : ReqSsnKey
    {
        private Tds_MstBank[] mMstBnk_Data = new Tds_MstBank[0];
        private Tds_MstBank[] mMstBnk_Del = new Tds_MstBank[0];
        public Tds_MstBank[] MstBnk_Data { get { return mMstBnk_Data; } set { mMstBnk_Data = value; } }
        /// <summary>
        /// Banks to delete before MstBnk_Data is stored.
        /// </summary>
        public Tds_MstBank[] MstBnk_Del { get { return mMstBnk_Del; } set { mMstBnk_Del = value; } }
    }
    #endregion

    #region Entries
    /// <summary>
    /// Fields shared by the requests that carry a deductor, its deductees, entries and challans.
    /// </summary>
    [Serializable]
    public abstract class Tds_NtryInfoBase : ReqSsnKey
    {
        private Tds_MstDdctr mMstDedctr = null;
        private Tds_MstDdctee[] mMst_Ddctees = new Tds_MstDdctee[0];
        private Tds_DataNtry[] mTdsNtrys = new Tds_DataNtry[0];
        private Tds_Challan[] mTdsChlns = new Tds_Challan[0];
        private Tds_Sal_Mn[] mTdsSalNtrys = new Tds_Sal_Mn[0];
        private Tds_MstBank[] mTdsBanks = new Tds_MstBank[0];
        private int mDE_Module = 0;
        private int mChln_Module = 0;
        private int mQuarterNo = 0;
        private int mFormNo = 0;
        private int mDdctee_Of = TdsDdctee_Of.Tds;
        private int mLastDe_Ctr = 0;
        private int mLastChln_Ctr = 0;

        public Tds_MstDdctr MstDedctr { get { return mMstDedctr; } set { mMstDedctr = value; } }
        public Tds_MstDdctee[] Mst_Ddctees { get { return mMst_Ddctees; } set { mMst_Ddctees = value; } }
        public Tds_DataNtry[] TdsNtrys { get { return mTdsNtrys; } set { mTdsNtrys = value; } }
        public Tds_Challan[] TdsChlns { get { return mTdsChlns; } set { mTdsChlns = value; } }
        public Tds_Sal_Mn[] TdsSalNtrys { get { return mTdsSalNtrys; } set { mTdsSalNtrys = value; } }
        public Tds_MstBank[] TdsBanks { get { return mTdsBanks; } set { mTdsBanks = value; } }
        public int DE_Module { get { return mDE_Module; } set { mDE_Module = value; } }
        public int Chln_Module { get { return mChln_Module; } set { mChln_Module = value; } }
        public int QuarterNo { get { return mQuarterNo; } set { mQuarterNo = value; } }
        /// <summary>
        /// Library.TdsFormNo of the return.
        /// </summary>
        public int FormNo { get { return mFormNo; } set { mFormNo = value; } }
        public int Ddctee_Of { get { return mDdctee_Of; } set { mDdctee_Of = value; } }
        /// <summary>
        /// Highest entry / challan counter stored for the customer.
        /// </summary>
        public int LastDe_Ctr { get { return mLastDe_Ctr; } set { mLastDe_Ctr = value; } }
        public int LastChln_Ctr { get { return mLastChln_Ctr; } set { mLastChln_Ctr = value; } }

        /// <summary>
        /// Stamps customer and entry module on the entries and gives the new ones (Ctr 0)
        /// counters from pNextCtr on; the quarter follows the date paid / credited.
        /// </summary>
        protected void SetIdCtrModu(long pCustId, int pDeModule, int pNextCtr)
        {
            CustId = pCustId;
            DE_Module = pDeModule;
            foreach (Tds_DataNtry lNtry in mTdsNtrys)
            {
                lNtry.Cust_Id = pCustId;
                lNtry.DE_Module = pDeModule;
                if (lNtry.Ctr == 0)
                    lNtry.Ctr = pNextCtr++;
                if (lNtry.Quartr == 0)
                    lNtry.Quartr = TdsInfoUtils.QrtrOf(lNtry.Cr_Pay_Date);
            }
        }

        /// <summary>
        /// Hangs each chapter VI-A row under the salary row of its module and counter.
        /// </summary>
        public void SetOtherItems(Tds_Sal_Othr[] pOthrs)
        {
            TdsInfoUtils.Attach6A(mTdsSalNtrys, pOthrs);
        }

        /// <summary>
        /// Moves the entries and salary rows to another customer (restore of a client), whose
        /// deductees got new ids: pNewDdeeIds maps old ids to new ones.
        /// </summary>
        public void SetCustId(long pCustId, Dictionary<long, long> pNewDdeeIds)
        {
            CustId = pCustId;
            long lNewId;
            foreach (Tds_DataNtry lNtry in mTdsNtrys)
            {
                lNtry.Cust_Id = pCustId;
                if (pNewDdeeIds.TryGetValue(lNtry.Ddee_Id, out lNewId)) lNtry.Ddee_Id = lNewId;
            }
            foreach (Tds_Sal_Mn lSal in mTdsSalNtrys)
            {
                lSal.Cust_Id = pCustId;
                if (pNewDdeeIds.TryGetValue(lSal.Ddee_Id, out lNewId)) lSal.Ddee_Id = lNewId;
                foreach (Tds_Sal_Othr lOthr in lSal.Individual_6A ?? new Tds_Sal_Othr[0])
                    lOthr.Cust_Id = pCustId;
            }
        }
    }

    [Serializable]
    public class Tds_DataNtryInfo : Tds_NtryInfoBase
    {
        private int mTdsMonth = 0;
        private int mCurrChllnLink = 0;
        private bool mGetAllChllns = false;
        private bool mGetBothDdcteeEmplyee = false;
        private bool mUpdateChllns = false;
        private bool mPrintRRRno = false;
        private List<long> mDdcteeLst = new List<long>();

        public int TdsMonth { get { return mTdsMonth; } set { mTdsMonth = value; } }
        public int CurrChllnLink { get { return mCurrChllnLink; } set { mCurrChllnLink = value; } }
        public bool GetAllChllns { get { return mGetAllChllns; } set { mGetAllChllns = value; } }
        public bool GetBothDdcteeEmplyee { get { return mGetBothDdcteeEmplyee; } set { mGetBothDdcteeEmplyee = value; } }
        public bool UpdateChllns { get { return mUpdateChllns; } set { mUpdateChllns = value; } }
        public bool PrintRRRno { get { return mPrintRRRno; } set { mPrintRRRno = value; } }
        /// <summary>
        /// Deductees to print certificates for.
        /// </summary>
        public List<long> DdcteeLst { get { return mDdcteeLst; } set { mDdcteeLst = value; } }

        public void SetIdCtrModu_Othrs(long pCustId, int pDeModule, int pNextCtr)
        {
            SetIdCtrModu(pCustId, pDeModule, pNextCtr);
        }
    }

    [Serializable]
    public class Tds_AllDdcteeInfo : Tds_NtryInfoBase
    {
        public void SetIdCtrModu_ALL(long pCustId, int pDeModule, int pNextCtr)
        {
            SetIdCtrModu(pCustId, pDeModule, pNextCtr);
        }
    }

    [Serializable]
    public class Tds_Data_SalInfo : Tds_NtryInfoBase
    {
        private int mTdsMonth = 0;
        private int mCurrChllnLink = 0;
        private List<long> mDdcteeLst = new List<long>();

        public int TdsMonth { get { return mTdsMonth; } set { mTdsMonth = value; } }
        public int CurrChllnLink { get { return mCurrChllnLink; } set { mCurrChllnLink = value; } }
        public List<long> DdcteeLst { get { return mDdcteeLst; } set { mDdcteeLst = value; } }
    }

    [Serializable]
    public class Tds_DataIntInfo : ReqSsnKey
    {
        private Tds_MstDdctr mMstDedctr = null;
        private Tds_MstDdctee[] mMst_Ddctees = new Tds_MstDdctee[0];
        private Tds_Data_Int[] mTds_IntNtrys = new Tds_Data_Int[0];

        public Tds_MstDdctr MstDedctr { get { return mMstDedctr; } set { mMstDedctr = value; } }
        public Tds_MstDdctee[] Mst_Ddctees { get { return mMst_Ddctees; } set { mMst_Ddctees = value; } }
        public Tds_Data_Int[] Tds_IntNtrys { get { return mTds_IntNtrys; } set { mTds_IntNtrys = value; } }

        /// <summary>
        /// Stamps the customer and numbers the entries 1, 2, ... in their order (they are stored
        /// as a whole set).
        /// </summary>
        /// <summary>
        /// Moves the entries to another customer whose deductees got new ids (old id to new).
        /// </summary>
        public void SetCustId(long pCustId, Dictionary<long, long> pNewDdeeIds)
        {
            CustId = pCustId;
            long lNewId;
            foreach (Tds_Data_Int lNtry in mTds_IntNtrys)
            {
                lNtry.Cust_Id = pCustId;
                if (pNewDdeeIds.TryGetValue(lNtry.Ddee_Id, out lNewId)) lNtry.Ddee_Id = lNewId;
            }
        }

        public void SetIdCtr(long pCustId)
        {
            CustId = pCustId;
            int lCtr = 1;
            foreach (Tds_Data_Int lNtry in mTds_IntNtrys)
            {
                lNtry.Cust_Id = pCustId;
                lNtry.Ctr = lCtr++;
            }
        }
    }
    #endregion

    #region Challans
    [Serializable]
    public class Tds_ChllnInfo : ReqSsnKey
    {
        private int mChln_Module = 0;
        private int mCalAdv_Raw = 0;
        private int mLastChllnCtr = 0;
        private Tds_MstDdctr mMstDedctr = null;
        private Tds_Challan[] mTdsChlnsAll4Modu = new Tds_Challan[0];
        private Tds_Challan[] mTdsChlnsQ1 = new Tds_Challan[0];
        private Tds_Challan[] mTdsChlnsQ2 = new Tds_Challan[0];
        private Tds_Challan[] mTdsChlnsQ3 = new Tds_Challan[0];
        private Tds_Challan[] mTdsChlnsQ4 = new Tds_Challan[0];
        private Tds_Challan[] mTdsChlns2Delete = new Tds_Challan[0];
        private Tds_DataNtry[] mNtrys = new Tds_DataNtry[0];
        private Tds_MstBank[] mTdsBanks = new Tds_MstBank[0];

        public int Chln_Module { get { return mChln_Module; } set { mChln_Module = value; } }
        /// <summary>
        /// 0 challans of Chln_Module; 1-4 the calculated / raw challans of 26Q (1, 2) or 27EQ
        /// (3, 4) together with all entries.
        /// </summary>
        public int CalAdv_Raw { get { return mCalAdv_Raw; } set { mCalAdv_Raw = value; } }
        public int LastChllnCtr { get { return mLastChllnCtr; } set { mLastChllnCtr = value; } }
        public Tds_MstDdctr MstDedctr { get { return mMstDedctr; } set { mMstDedctr = value; } }
        public Tds_Challan[] TdsChlnsAll4Modu { get { return mTdsChlnsAll4Modu; } set { mTdsChlnsAll4Modu = value; } }
        public Tds_Challan[] TdsChlnsQ1 { get { return mTdsChlnsQ1; } set { mTdsChlnsQ1 = value; } }
        public Tds_Challan[] TdsChlnsQ2 { get { return mTdsChlnsQ2; } set { mTdsChlnsQ2 = value; } }
        public Tds_Challan[] TdsChlnsQ3 { get { return mTdsChlnsQ3; } set { mTdsChlnsQ3 = value; } }
        public Tds_Challan[] TdsChlnsQ4 { get { return mTdsChlnsQ4; } set { mTdsChlnsQ4 = value; } }
        public Tds_Challan[] TdsChlns2Delete { get { return mTdsChlns2Delete; } set { mTdsChlns2Delete = value; } }
        public Tds_DataNtry[] Ntrys { get { return mNtrys; } set { mNtrys = value; } }
        public Tds_MstBank[] TdsBanks { get { return mTdsBanks; } set { mTdsBanks = value; } }

        /// <summary>
        /// Moves the challans to another customer (restore of a client).
        /// </summary>
        public void SetCustId(long pCustId)
        {
            CustId = pCustId;
            foreach (Tds_Challan[] lChllns in new Tds_Challan[][] { mTdsChlnsAll4Modu, mTdsChlnsQ1, mTdsChlnsQ2, mTdsChlnsQ3, mTdsChlnsQ4 })
                foreach (Tds_Challan lChln in lChllns)
                    lChln.Cust_Id = pCustId;
        }

        /// <summary>
        /// Splits the challans into the four quarter lists by Quartr (others go nowhere).
        /// </summary>
        public void SplitModules(Tds_Challan[] pChllns)
        {
            List<Tds_Challan>[] lQtrs = new List<Tds_Challan>[] { new List<Tds_Challan>(), new List<Tds_Challan>(), new List<Tds_Challan>(), new List<Tds_Challan>() };
            foreach (Tds_Challan lChln in pChllns)
                if (lChln.Quartr >= 1 && lChln.Quartr <= 4)
                    lQtrs[lChln.Quartr - 1].Add(lChln);
            mTdsChlnsQ1 = lQtrs[0].ToArray();
            mTdsChlnsQ2 = lQtrs[1].ToArray();
            mTdsChlnsQ3 = lQtrs[2].ToArray();
            mTdsChlnsQ4 = lQtrs[3].ToArray();
        }
    }

    [Serializable]
    public class Tds_ChllnDeInfo : ReqSsnKey
    {
        private int mChln_Qrtr = 0;
        private int mChln_Module = 0;
        private int mDe_Module = 0;
        private int mFormNo = 0;
        private int mDdctee_Of = TdsDdctee_Of.Tds;
        private int mLastDeCtr = 0;
        private int mLastChllnCtr = 0;
        private bool mDeleteRvsdEntry = false;
        private Tds_MstDdctr mMstDedctr = null;
        private Tds_MstBank[] mTdsBanks = new Tds_MstBank[0];
        private Tds_MstDdctee[] mMst_Ddctees = new Tds_MstDdctee[0];
        private Tds_DataNtry[] mTdsNtrys = new Tds_DataNtry[0];
        private Tds_DataNtry[] mTdsNtrys2Delete = new Tds_DataNtry[0];
        private Tds_Challan[] mTdsChlns_Qrtr = new Tds_Challan[0];
        private Tds_Challan[] mTdsChlnsAll4Modu = new Tds_Challan[0];
        private Tds_Sal_Mn[] mTdsSalNtrys = new Tds_Sal_Mn[0];

        public int Chln_Qrtr { get { return mChln_Qrtr; } set { mChln_Qrtr = value; } }
        public int Chln_Module { get { return mChln_Module; } set { mChln_Module = value; } }
        public int De_Module { get { return mDe_Module; } set { mDe_Module = value; } }
        public int FormNo { get { return mFormNo; } set { mFormNo = value; } }
        public int Ddctee_Of { get { return mDdctee_Of; } set { mDdctee_Of = value; } }
        public int LastDeCtr { get { return mLastDeCtr; } set { mLastDeCtr = value; } }
        public int LastChllnCtr { get { return mLastChllnCtr; } set { mLastChllnCtr = value; } }
        /// <summary>
        /// Also remove the revised return (counter 2) of the quarter.
        /// </summary>
        public bool DeleteRvsdEntry { get { return mDeleteRvsdEntry; } set { mDeleteRvsdEntry = value; } }
        public Tds_MstDdctr MstDedctr { get { return mMstDedctr; } set { mMstDedctr = value; } }
        public Tds_MstBank[] TdsBanks { get { return mTdsBanks; } set { mTdsBanks = value; } }
        public Tds_MstDdctee[] Mst_Ddctees { get { return mMst_Ddctees; } set { mMst_Ddctees = value; } }
        public Tds_DataNtry[] TdsNtrys { get { return mTdsNtrys; } set { mTdsNtrys = value; } }
        /// <summary>
        /// The stored entries of the quarter's challans, deleted before the challans' Ddctees are
        /// stored again.
        /// </summary>
        public Tds_DataNtry[] TdsNtrys2Delete { get { return mTdsNtrys2Delete; } set { mTdsNtrys2Delete = value; } }
        public Tds_Challan[] TdsChlns_Qrtr { get { return mTdsChlns_Qrtr; } set { mTdsChlns_Qrtr = value; } }
        public Tds_Challan[] TdsChlnsAll4Modu { get { return mTdsChlnsAll4Modu; } set { mTdsChlnsAll4Modu = value; } }
        public Tds_Sal_Mn[] TdsSalNtrys { get { return mTdsSalNtrys; } set { mTdsSalNtrys = value; } }

        /// <summary>
        /// Gives each challan its entries (Chlln_Link = Ctr); those entries are the ones to delete
        /// on the next save.
        /// </summary>
        public void SplitModules(Tds_Challan[] pChllns, Tds_DataNtry[] pNtrys)
        {
            Dictionary<int, List<Tds_DataNtry>> lMap = new Dictionary<int, List<Tds_DataNtry>>();
            foreach (Tds_Challan lChln in pChllns)
                lMap[lChln.Ctr] = new List<Tds_DataNtry>();
            List<Tds_DataNtry> lAll = new List<Tds_DataNtry>();
            foreach (Tds_DataNtry lNtry in pNtrys)
            {
                List<Tds_DataNtry> lList;
                if (lMap.TryGetValue(lNtry.Chlln_Link, out lList))
                {
                    lList.Add(lNtry);
                    lAll.Add(lNtry);
                }
            }
            foreach (Tds_Challan lChln in pChllns)
                lChln.Ddctees = lMap[lChln.Ctr].ToArray();
            mTdsChlns_Qrtr = pChllns;
            mTdsNtrys2Delete = lAll.ToArray();
        }

        public void SetOtherItems(Tds_Sal_Othr[] pOthrs)
        {
            TdsInfoUtils.Attach6A(mTdsSalNtrys, pOthrs);
        }

        /// <summary>
        /// Stamps customer, module and quarter on the quarter's challans, their entries and the
        /// salary rows. New challans and entries (Ctr 0) get counters from pNextChllnCtr /
        /// pNextDeCtr on, entries are linked to their challan, and salary rows are numbered
        /// 1, 2, ... (they are stored as a whole set).
        /// </summary>
        public void SetCustId_Ctr(long pCustId, int pChllnMode, int pQrtr, int pNextChllnCtr, int pNextDeCtr, int pDeMode)
        {
            CustId = pCustId;
            foreach (Tds_Challan lChln in mTdsChlns_Qrtr)
            {
                lChln.Cust_Id = pCustId;
                lChln.Chln_Module = pChllnMode;
                lChln.Quartr = pQrtr;
                lChln.DE_Module = pDeMode;
                if (lChln.Ctr == 0)
                    lChln.Ctr = pNextChllnCtr++;
                if (lChln.Tds_SectnCd == "" && pChllnMode == TdsChllnMode.Raw24Q)
                    lChln.Tds_SectnCd = "192";
                foreach (Tds_DataNtry lNtry in lChln.Ddctees)
                {
                    lNtry.Cust_Id = pCustId;
                    lNtry.DE_Module = pDeMode;
                    lNtry.Quartr = pQrtr;
                    lNtry.Chlln_Link = lChln.Ctr;
                    if (lNtry.Ctr == 0)
                        lNtry.Ctr = pNextDeCtr++;
                    if (lNtry.Tds_SectnCd == "")
                        lNtry.Tds_SectnCd = lChln.Tds_SectnCd;
                }
            }
            TdsInfoUtils.NumberSalary(mTdsSalNtrys, pCustId, pDeMode, 1, 0);
        }
    }
    #endregion

    #region Return files
    [Serializable]
    public class Tds_TxtFvuInfo : Tds_NtryInfoBase
    {
        private Tds_Challan[] mNew_TdsChlns = new Tds_Challan[0];
        private Tds_DataNtry[] mNew_TdsNtrys = new Tds_DataNtry[0];
        private Tds_Sal_Mn[] mNew_TdsSalNtrys = new Tds_Sal_Mn[0];
        private string mFilePrefix = "";
        private string mTxtFile = "";

        /// <summary>
        /// Challans, entries and salary rows written to the return file (marked filed).
        /// </summary>
        public Tds_Challan[] New_TdsChlns { get { return mNew_TdsChlns; } set { mNew_TdsChlns = value; } }
        public Tds_DataNtry[] New_TdsNtrys { get { return mNew_TdsNtrys; } set { mNew_TdsNtrys = value; } }
        public Tds_Sal_Mn[] New_TdsSalNtrys { get { return mNew_TdsSalNtrys; } set { mNew_TdsSalNtrys = value; } }
        public string FilePrefix { get { return mFilePrefix; } set { mFilePrefix = value; } }
        /// <summary>
        /// Path of the text file written.
        /// </summary>
        public string TxtFile { get { return mTxtFile; } set { mTxtFile = value; } }

        public void SetSalOtherItems(Tds_Sal_Othr[] pOthrs)
        {
            SetOtherItems(pOthrs);
        }
    }

    [Serializable]
    public class Tds_FvuInfo : ReqSsnKey
    {
        private int mFormNo = 0;
        private int mQuarterNo = 0;
        private int mLast_RetCtr = 0;
        private Tds_Fvu_FH[] mFvu_FH = new Tds_Fvu_FH[0];

        public int FormNo { get { return mFormNo; } set { mFormNo = value; } }
        public int QuarterNo { get { return mQuarterNo; } set { mQuarterNo = value; } }
        /// <summary>
        /// Return counter: the highest one stored on retrieve, the one to replace on save.
        /// </summary>
        public int Last_RetCtr { get { return mLast_RetCtr; } set { mLast_RetCtr = value; } }
        public Tds_Fvu_FH[] Fvu_FH { get { return mFvu_FH; } set { mFvu_FH = value; } }

        /// <summary>
        /// Moves every record of the tree to another customer (restore of a client), keeping
        /// their form, quarter and return counter.
        /// </summary>
        public void SetCustId(long pCustId)
        {
            CustId = pCustId;
            foreach (Tds_Fvu_FH lFh in mFvu_FH)
            {
                lFh.Cust_Id = pCustId;
                foreach (Tds_Fvu_BH lBh in lFh.Fvu_BH)
                {
                    lBh.Cust_Id = pCustId;
                    foreach (Tds_Fvu_CD lCd in lBh.Fvu_CD)
                    {
                        lCd.Cust_Id = pCustId;
                        foreach (Tds_Fvu_DD lDd in lCd.Fvu_DD) lDd.Cust_Id = pCustId;
                    }
                    foreach (Tds_Fvu_SD lSd in lBh.Fvu_SD)
                    {
                        lSd.Cust_Id = pCustId;
                        foreach (Tds_Fvu_S16 lS16 in lSd.Fvu_S16) lS16.Cust_Id = pCustId;
                        foreach (Tds_Fvu_D6A lD6 in lSd.Fvu_D6A) lD6.Cust_Id = pCustId;
                    }
                }
            }
        }

        /// <summary>
        /// Stamps customer, form, quarter and return counter on every record of the tree; missing
        /// child lists become empty.
        /// </summary>
        public void SetIdFormNoQrtrCtr(long pCustId, int pFormNo, int pQrtr, int pRetCtr)
        {
            CustId = pCustId;
            foreach (Tds_Fvu_FH lFh in mFvu_FH)
            {
                lFh.Cust_Id = pCustId; lFh.KyForm_No = pFormNo; lFh.KyQrtr_No = pQrtr; lFh.KyReturn_Ctr = pRetCtr;
                if (lFh.Fvu_BH == null) lFh.Fvu_BH = new Tds_Fvu_BH[0];
                foreach (Tds_Fvu_BH lBh in lFh.Fvu_BH)
                {
                    lBh.Cust_Id = pCustId; lBh.KyForm_No = pFormNo; lBh.KyQrtr_No = pQrtr; lBh.KyReturn_Ctr = pRetCtr;
                    if (lBh.Fvu_CD == null) lBh.Fvu_CD = new Tds_Fvu_CD[0];
                    if (lBh.Fvu_SD == null) lBh.Fvu_SD = new Tds_Fvu_SD[0];
                    foreach (Tds_Fvu_CD lCd in lBh.Fvu_CD)
                    {
                        lCd.Cust_Id = pCustId; lCd.KyForm_No = pFormNo; lCd.KyQrtr_No = pQrtr; lCd.KyReturn_Ctr = pRetCtr;
                        if (lCd.Fvu_DD == null) lCd.Fvu_DD = new Tds_Fvu_DD[0];
                        foreach (Tds_Fvu_DD lDd in lCd.Fvu_DD)
                        {
                            lDd.Cust_Id = pCustId; lDd.KyForm_No = pFormNo; lDd.KyQrtr_No = pQrtr; lDd.KyReturn_Ctr = pRetCtr;
                        }
                    }
                    foreach (Tds_Fvu_SD lSd in lBh.Fvu_SD)
                    {
                        lSd.Cust_Id = pCustId; lSd.KyForm_No = pFormNo; lSd.KyQrtr_No = pQrtr; lSd.KyReturn_Ctr = pRetCtr;
                        if (lSd.Fvu_S16 == null) lSd.Fvu_S16 = new Tds_Fvu_S16[0];
                        if (lSd.Fvu_D6A == null) lSd.Fvu_D6A = new Tds_Fvu_D6A[0];
                        foreach (Tds_Fvu_S16 lS16 in lSd.Fvu_S16)
                        {
                            lS16.Cust_Id = pCustId; lS16.KyForm_No = pFormNo; lS16.KyQrtr_No = pQrtr; lS16.KyReturn_Ctr = pRetCtr;
                        }
                        foreach (Tds_Fvu_D6A lD6 in lSd.Fvu_D6A)
                        {
                            lD6.Cust_Id = pCustId; lD6.KyForm_No = pFormNo; lD6.KyQrtr_No = pQrtr; lD6.KyReturn_Ctr = pRetCtr;
                        }
                    }
                }
            }
        }
    }

    [Serializable]
    public class Tds_DataStatusInfo : ReqSsnKey
    {
        private int mChln_Qrtr = 0;
        private int mFormNo = 0;
        private long mMaxRawRtCtr = 0;
        private long mMaxFvuRtCtr = 0;
        private bool mIsRawDataPresent = false;

        public int Chln_Qrtr { get { return mChln_Qrtr; } set { mChln_Qrtr = value; } }
        public int FormNo { get { return mFormNo; } set { mFormNo = value; } }
        /// <summary>
        /// Highest return counter among the quarter's stored challans / salary rows.
        /// </summary>
        public long MaxRawRtCtr { get { return mMaxRawRtCtr; } set { mMaxRawRtCtr = value; } }
        /// <summary>
        /// Highest return counter of the quarter's validated return files.
        /// </summary>
        public long MaxFvuRtCtr { get { return mMaxFvuRtCtr; } set { mMaxFvuRtCtr = value; } }
        /// <summary>
        /// Some challans or salary rows are not yet filed.
        /// </summary>
        public bool IsRawDataPresent { get { return mIsRawDataPresent; } set { mIsRawDataPresent = value; } }
    }
    #endregion

    #region Helpers
    internal static class TdsInfoUtils
    {
        /// <summary>
        /// Quarter (1-4) of the financial year a date falls in; 0 for no date.
        /// </summary>
        public static int QrtrOf(DateTime pDate)
        {
            if (!BrileNex.Apps0910.Library.UtilsDate.HasDate(pDate))
                return 0;
            return pDate.Month >= 4 ? (pDate.Month - 1) / 3 : 4;
        }

        public static void Attach6A(Tds_Sal_Mn[] pSalMns, Tds_Sal_Othr[] pOthrs)
        {
            if (pSalMns == null || pOthrs == null)
                return;
            foreach (Tds_Sal_Mn lSal in pSalMns)
            {
                List<Tds_Sal_Othr> lOwn = new List<Tds_Sal_Othr>();
                foreach (Tds_Sal_Othr lOthr in pOthrs)
                    if (lOthr.Ctr == lSal.Ctr && lOthr.DE_Module == lSal.DE_Module)
                        lOwn.Add(lOthr);
                lSal.Individual_6A = lOwn.ToArray();
            }
        }

        /// <summary>
        /// Stamps customer and module on salary rows and their VI-A rows and numbers them from
        /// pNextCtr; pRetCtr other than 0 is set as their return counter.
        /// </summary>
        public static void NumberSalary(Tds_Sal_Mn[] pSalMns, long pCustId, int pDeModule, int pNextCtr, int pRetCtr)
        {
            foreach (Tds_Sal_Mn lSal in pSalMns)
            {
                lSal.Cust_Id = pCustId;
                lSal.DE_Module = pDeModule;
                lSal.Ctr = pNextCtr++;
                if (pRetCtr != 0) lSal.RetFiled_No = pRetCtr;
                if (lSal.Individual_6A == null) lSal.Individual_6A = new Tds_Sal_Othr[0];
                foreach (Tds_Sal_Othr lOthr in lSal.Individual_6A)
                {
                    lOthr.Cust_Id = pCustId;
                    lOthr.DE_Module = pDeModule;
                    lOthr.Ctr = lSal.Ctr;
                    if (pRetCtr != 0) lOthr.RetFiled_No = pRetCtr;
                }
            }
        }
    }
    #endregion
}
