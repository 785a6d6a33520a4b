/*
 * Holds the per-session request and response objects for client masters, annexures, tax paid,
 * service tax, final values and migration. Each one carries the session key and CustId it
 * inherits. Flat row arrays are sorted into grid lists by the Split/Add/Set methods, either by
 * code prefix or by matching a child row's counters to its parent's. Before the rows go back, the
 * numbering methods stamp the client, year, module and serial counters, so child rows share their
 * parent's keys. The matching methods therefore need parents that still carry their stored
 * counters. Numbering rewrites those counters, so it belongs after the screen has edited the
 * lists.
 */
using System;
using System.Collections.Generic;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Data
{
    /// <summary>Helpers shared by the request/response classes of the annexures.</summary>
    internal static class InfoUtils
    {
        /// <summary>
        /// Keeps, in input order, the items the predicate accepts. A null sequence gives an empty
        /// array, never null, so callers assign the result straight to grid properties and loop
        /// over it. For example, rows with I_O 1, 2, 1 filtered on I_O == 1 give the first and
        /// third rows.
        /// </summary>
        public static T[] Where<T>(IEnumerable<T> pItems, Predicate<T> pMatch)
        {
            List<T> lst = new List<T>();
            if (pItems != null) foreach (T t in pItems) if (pMatch(t)) lst.Add(t);
            return lst.ToArray();
        }

        /// <summary>
        /// This is an ordinal, case-sensitive prefix test, and a null code matches no prefix. A
        /// null-coded row therefore lands in whichever bucket a split keeps for "none of the
        /// prefixes". Note that "0331_A" starts with "0331" too, so it matches both prefixes.
        /// </summary>
        public static bool Starts(string pFixCd, string pPrefix)
        {
            return pFixCd != null && pFixCd.StartsWith(pPrefix, StringComparison.Ordinal);
        }
    }

    #region Client master requests

    /// <summary>
    /// Request for a client group, with the categories passed along for its screen.
    /// </summary>
    [Serializable]
    public class ReqGroup : ReqSsnKey
    {
        public ReqGroup() { }
        /// <summary>
        /// A null category list becomes an empty array, so Categs is never null after this
        /// constructor.
        /// </summary>
        public ReqGroup(long pGrpId, Mst_Cly_Category[] pCategs) { Grp_Id = pGrpId; Categs = pCategs ?? new Mst_Cly_Category[0]; }

        /// <summary>
        /// Stays -1 until a group id is given through the constructor or the setter.
        /// </summary>
        public long Grp_Id { get; set; } = -1;
        public Mst_Cly_Group[] Groups { get; set; } = new Mst_Cly_Group[0];
        public Mst_Cly_Category[] Categs { get; set; } = new Mst_Cly_Category[0];
    }

    [Serializable]
    public class ResGroup : ResBase
    {
        public Mst_Cly_Group[] Groups { get; set; } = new Mst_Cly_Group[0];
    }

    /// <summary>A session request carrying two values.</summary>
    [Serializable]
    public class ReqSsnObjs<T1, T2> : ReqSsnKey
    {
        public ReqSsnObjs() { }
        /// <summary>
        /// The session key goes to the base constructor, and the two members are stored as given,
        /// with no null check.
        /// </summary>
        public ReqSsnObjs(long pSessionKey, T1 pMember1, T2 pMember2) : base(pSessionKey) { Member1 = pMember1; Member2 = pMember2; }

        public T1 Member1 { get; set; }
        public T2 Member2 { get; set; }
    }

    [Serializable]
    public class GiClyInfo : ReqSsnKey
    {
        public Mst_Cly_Gi[] GiMn { get; set; } = new Mst_Cly_Gi[0];

        /// <summary>
        /// Stamps the client on the request and on every general-information row. Every entry of
        /// GiMn must be non-null.
        /// </summary>
        public void SetCustId(long pCustId)
        {
            CustId = pCustId;
            foreach (Mst_Cly_Gi g in GiMn) g.Cust_Id = pCustId;
        }
    }

    [Serializable]
    public class MstAnxNoteInfo : ReqSsnKey
    {
        public Mst_Anx_Notes[] MstAN_Data { get; set; } = new Mst_Anx_Notes[0];
        public Mst_Anx_Notes[] MstAN_Del { get; set; } = new Mst_Anx_Notes[0];
    }

    [Serializable]
    public class MstParticInfo : ReqSsnKey
    {
        public Mst_Partic[] MstPartic_Data { get; set; } = new Mst_Partic[0];
        public Mst_Partic[] MstPartic_Del { get; set; } = new Mst_Partic[0];
    }

    [Serializable]
    public class UserParamInfo : ReqSsnKey
    {
        public UserParam[] UserPrm { get; set; } = new UserParam[0];
    }

    [Serializable]
    public class LibrryInfo : ReqSsnKey
    {
        public Misc_Library[] Librry { get; set; } = new Misc_Library[0];
    }

    [Serializable]
    public class AppntmtInfo : ReqSsnKey
    {
        public AppntmtInfo() { }
        public AppntmtInfo(long pStaffId) { StaffId = (int)pStaffId; }

        public int StaffId { get; set; }
        public Misc_Appntmnt[] AppMn { get; set; } = new Misc_Appntmnt[0];
        public Mst_Staff[] Staffs { get; set; } = new Mst_Staff[0];

        /// <summary>Gives every appointment the staff member and a serial.</summary>
        public void SetStaffIdCtr(long pStaffId)
        {
            StaffId = (int)pStaffId;
            int lCtr = 0;
            foreach (Misc_Appntmnt a in AppMn) { a.Staff_Id = StaffId; a.A_Ctr = ++lCtr; }
        }
    }

    [Serializable]
    public class InOutInfo : ReqSsnKey
    {
        /// <summary>
        /// The I_O values of an inward and an outward row. SplitInOut tests only for In.
        /// </summary>
        public const int In = 1, Out = 2;

        public Anx_InOut[] InMn { get; set; } = new Anx_InOut[0];
        public Anx_InOut[] OutMn { get; set; } = new Anx_InOut[0];

        /// <summary>
        /// Every row whose I_O is not In goes to OutMn, so each row of pItems ends up in exactly
        /// one list. A null input leaves both lists empty.
        /// </summary>
        public void SplitInOut(Anx_InOut[] pItems)
        {
            InMn = InfoUtils.Where(pItems, x => x.I_O == In);
            OutMn = InfoUtils.Where(pItems, x => x.I_O != In);
        }

        /// <summary>
        /// The counter restarts for the outward list, so an inward and an outward row can both have
        /// Io_Ctr 1 and are told apart by I_O. I_O is rewritten from the list a row sits in, so
        /// moving a row between grids changes its direction.
        /// </summary>
        public void SetCustId_Ctr(long pCustId)
        {
            int lCtr = 0;
            foreach (Anx_InOut x in InMn) { x.Cust_Id = pCustId; x.I_O = In; x.Io_Ctr = ++lCtr; }
            lCtr = 0;
            foreach (Anx_InOut x in OutMn) { x.Cust_Id = pCustId; x.I_O = Out; x.Io_Ctr = ++lCtr; }
        }
    }

    /// <summary>The client's MIS listing: columns, conditions and orders for CollectTables.</summary>
    [Serializable]
    public class MisRepInfo : ReqSsnKey
    {
        /// <summary>
        /// The four query parts are stored as given, with no copying or null checks.
        /// </summary>
        public MisRepInfo(tattva2.sql.iColumn[] pColumns, tattva2.sql.iCondition[] pConditions, tattva2.sql.iColumn[] pOrders, tattva2.sql.Logic pAndOr)
        {
            Orders = pOrders; Conditions = pConditions; Columns = pColumns; AndOr = pAndOr;
        }

        public tattva2.sql.iColumn[] Orders { get; set; }
        public tattva2.sql.iCondition[] Conditions { get; set; }
        public tattva2.sql.iColumn[] Columns { get; set; }
        public tattva2.sql.Logic AndOr { get; set; }
    }

    #endregion

    #region Annexure requests

    /// <summary>Annexure request with notes and the master note / particulars lists.</summary>
    [Serializable]
    public abstract class AnxInfoBase : ReqSsnKey
    {
        /// <summary>
        /// Stays null until SetNotes creates it or a caller assigns one.
        /// </summary>
        public Anx_Notes AnxNotes { get; set; }
        public Mst_Anx_Notes[] MasterAnxNotes { get; set; } = new Mst_Anx_Notes[0];
        public Mst_Partic[] MasterParticNotes { get; set; } = new Mst_Partic[0];

        /// <summary>Stamps the client and module on the notes of this annexure.</summary>
        protected void SetNotes(long pCustId, string pModule)
        {
            // The notes object is created on demand so that every derived numbering method can
            // stamp it. The module string set here decides which annexure the notes are kept
            // under.
            if (AnxNotes == null) AnxNotes = new Anx_Notes();
            AnxNotes.Cust_Id = pCustId;
            AnxNotes.Module = pModule;
        }
    }

    [Serializable]
    public class SalaryInfo : AnxInfoBase
    {
        public int Year_CN { get; set; } = 1;
        public Anx_Sal_Mn[] SalariesMn { get; set; } = new Anx_Sal_Mn[0];
        public double Tds { get; set; }
        public bool UpdateInTds { get; set; }
        public bool HasData { get { return SalariesMn.Length > 0; } }

        /// <summary>Gives every employer the client, the year and a serial, and its rows the same keys.</summary>
        public void SetNumbering(long pCustId, int pYearCN)
        {
            // Employers are numbered 1.. in array order, and each one's allowance, perquisite and
            // deduction rows take its Sal_Ctr. For example, the second employer with two
            // allowances and one deduction gets Sal_Ctr 2, allowances P_Ctr 1 and 2, and the
            // deduction P_Ctr 1.
            CustId = pCustId; Year_CN = pYearCN;
            int lCtr = 0;
            foreach (Anx_Sal_Mn mn in SalariesMn)
            {
                mn.Cust_Id = pCustId; mn.Year_CN = pYearCN; mn.Sal_Ctr = ++lCtr;
                // Each of the three lists is numbered from 1 on its own, so P_Ctr is unique only
                // within one list. AddSalariesOthr tells the lists apart again by code prefix, not
                // by counter. None of the three arrays may be null here.
                foreach (Anx_Sal_Othr[] lst in new Anx_Sal_Othr[][] { mn.OthersAllc, mn.OthersPrqs, mn.OthersDedn })
                {
                    int lOCtr = 0;
                    foreach (Anx_Sal_Othr o in lst) { o.Cust_Id = pCustId; o.Year_CN = pYearCN; o.Sal_Ctr = mn.Sal_Ctr; o.P_Ctr = ++lOCtr; }
                }
            }
            SetNotes(pCustId, eModules.M6031.ToString());
        }

        /// <summary>Hangs each allowance/perquisite/deduction under its employer row.</summary>
        public void AddSalariesOthr(Anx_Sal_Othr[] pOthrs)
        {
            // Rows are matched on Sal_Ctr and Year_CN, so SalariesMn must still carry its stored
            // counters and this must run before SetNumbering renumbers them.
            foreach (Anx_Sal_Mn mn in SalariesMn)
            {
                Anx_Sal_Othr[] lMine = InfoUtils.Where(pOthrs, o => o.Sal_Ctr == mn.Sal_Ctr && o.Year_CN == mn.Year_CN);
                mn.OthersPrqs = InfoUtils.Where(lMine, o => InfoUtils.Starts(o.P_Fix_Cd, Anx_Sal_Othr.PfxPerq));
                mn.OthersDedn = InfoUtils.Where(lMine, o => InfoUtils.Starts(o.P_Fix_Cd, Anx_Sal_Othr.PfxDedn));
                // Any row whose code starts with neither the perquisite nor the deduction prefix,
                // including a null code, is treated as an allowance.
                mn.OthersAllc = InfoUtils.Where(lMine, o => !InfoUtils.Starts(o.P_Fix_Cd, Anx_Sal_Othr.PfxPerq) && !InfoUtils.Starts(o.P_Fix_Cd, Anx_Sal_Othr.PfxDedn));
            }
        }
    }

    [Serializable]
    public class HpInfo : AnxInfoBase
    {
        public HpInfo() { }
        /// <summary>pHpSO: 1 self-occupied, 2 let out.</summary>
        public HpInfo(int pHpSO) { Hp_SO = pHpSO; }

        /// <summary>
        /// Defaults to 1, the self-occupied head in the constructor's terms.
        /// </summary>
        public int Hp_SO { get; set; } = 1;
        public Anx_Hp_Mn[] HpsMn { get; set; } = new Anx_Hp_Mn[0];
        public bool HasData { get { return HpsMn.Length > 0; } }

        /// <summary>The tax deducted on all the properties.</summary>
        public double Tds { get { double t = 0; foreach (Anx_Hp_Mn h in HpsMn) t += h.Tds; return t; } }

        /// <summary>Gives every property the client, the head (Hp_SO) and a serial, and its deductions the same keys.</summary>
        public void SetNumbering(long pCustId)
        {
            // The request's Hp_SO overrides each property's own head, so all properties in one
            // request are stored under one head. Deductions take the property's Hp_Ctr and their
            // own P_Ctr from 1.
            CustId = pCustId;
            int lCtr = 0;
            foreach (Anx_Hp_Mn mn in HpsMn)
            {
                mn.Cust_Id = pCustId; mn.Hp_SO = Hp_SO; mn.Hp_Ctr = ++lCtr;
                int lOCtr = 0;
                foreach (Anx_Hp_Othr o in mn.OthersDedn) { o.Cust_Id = pCustId; o.Hp_SO = Hp_SO; o.Hp_Ctr = mn.Hp_Ctr; o.P_Ctr = ++lOCtr; }
            }
            // The notes go under M6032 when Hp_SO equals eHpHead.SOP, and under HpOhp10 for any
            // other head.
            SetNotes(pCustId, (Hp_SO == (int)eHpHead.SOP ? eModules.M6032 : eModules.HpOhp10).ToString());
        }

        public void AddHpOthr(Anx_Hp_Othr[] pOthrs)
        {
            // Deductions are matched on head and property counter. A row that matches no property
            // in HpsMn is not kept in this request.
            foreach (Anx_Hp_Mn mn in HpsMn)
                mn.OthersDedn = InfoUtils.Where(pOthrs, o => o.Hp_SO == mn.Hp_SO && o.Hp_Ctr == mn.Hp_Ctr);
        }
    }

    [Serializable]
    public class BpInfo : AnxInfoBase
    {
        public Anx_BP_Mn[] BpsMn { get; set; } = new Anx_BP_Mn[0];
        /// <summary>
        /// Every row handed to AddBpOthers, including any that belong to no listed business or to
        /// no schedule prefix.
        /// </summary>
        public Anx_BP_Othr[] BpOthrsFull { get; set; } = new Anx_BP_Othr[0];
        public bool HasData { get { return BpsMn.Length > 0; } }

        /// <summary>
        /// Sum of the TDS of all businesses, 0 when there are none.
        /// </summary>
        public double Tds { get { double t = 0; foreach (Anx_BP_Mn b in BpsMn) t += b.TDS; return t; } }

        /// <summary>Gives every business the client and a serial, and its rows the same keys.</summary>
        public void SetNumbering(long pCustId)
        {
            // Businesses are numbered 1.. and their schedule rows take Co_Ctr but keep their own
            // codes and counters. Depreciation blocks are numbered per business, and each block's
            // additions take both parent counters. For example, the second block of business 2
            // stamps its additions Co_Ctr 2, Dpr_Ctr 2, Addn_Ctr 1, 2, and so on.
            CustId = pCustId;
            int lCtr = 0;
            foreach (Anx_BP_Mn mn in BpsMn)
            {
                mn.Cust_Id = pCustId; mn.Co_Ctr = ++lCtr;
                foreach (Anx_BP_Othr[] lst in new Anx_BP_Othr[][] { mn.PlIncluded, mn.Ics, mn.Dcs, mn.Data44, mn.Data44AE, mn.Addn44, mn.Dedn44,
                    mn.Gain44, mn.DmdIncm, mn.AllblDisa, mn.Dedn35, mn.OthrInfo, mn.BukP_AddDed })
                    foreach (Anx_BP_Othr o in lst ?? new Anx_BP_Othr[0]) { o.Cust_Id = pCustId; o.Co_Ctr = mn.Co_Ctr; }
                int lDCtr = 0;
                foreach (Anx_Bp_Dpr_Mn d in mn.DprMn ?? new Anx_Bp_Dpr_Mn[0])
                {
                    d.Cust_Id = pCustId; d.Co_Ctr = mn.Co_Ctr; d.Dpr_Ctr = ++lDCtr;
                    int lACtr = 0;
                    foreach (Anx_Bp_Dpr_Othr a in d.IndvdlDprAddtns) { a.Cust_Id = pCustId; a.Co_Ctr = mn.Co_Ctr; a.Dpr_Ctr = d.Dpr_Ctr; a.Addn_Ctr = ++lACtr; }
                }
            }
            SetNotes(pCustId, eModules.Bp.ToString());
        }

        /// <summary>Keeps all the other rows and hands each business its own.</summary>
        public void AddBpOthers(Anx_BP_Othr[] pOthrs)
        {
            // A null input becomes an empty array, so BpOthrsFull is never null after this call.
            BpOthrsFull = pOthrs ?? new Anx_BP_Othr[0];
            foreach (Anx_BP_Mn mn in BpsMn)
            {
                // A business's rows are picked by Co_Ctr, then dealt into schedule lists by
                // prefix. Because the test is a prefix test, a "0331_A" row appears both in
                // BukP_AddDed and in AddnBukP. Rows matching none of these prefixes stay only in
                // BpOthrsFull.
                Anx_BP_Othr[] o = InfoUtils.Where(BpOthrsFull, x => x.Co_Ctr == mn.Co_Ctr);
                mn.PlIncluded = Pfx(o, "0301"); mn.Ics = Pfx(o, "0302"); mn.Dcs = Pfx(o, "0303");
                mn.Data44 = Pfx(o, "0304"); mn.Data44AE = Pfx(o, "0305"); mn.Addn44 = Pfx(o, "0306"); mn.Dedn44 = Pfx(o, "0307");
                mn.Gain44 = Pfx(o, "0316"); mn.DmdIncm = Pfx(o, "0317"); mn.AllblDisa = Pfx(o, "0319"); mn.Dedn35 = Pfx(o, "0320");
                mn.OthrInfo = Pfx(o, "0321"); mn.BukP_AddDed = Pfx(o, "0331");
                mn.AddnBukP = Pfx(o, "0331_A"); mn.DednBukP = Pfx(o, "0331_D"); mn.BukP_Misc = Pfx(o, "0331_M");
            }
        }

        /// <summary>The rows of a business whose code starts with the schedule prefix.</summary>
        static Anx_BP_Othr[] Pfx(Anx_BP_Othr[] pRows, string pPrefix) { return InfoUtils.Where(pRows, x => InfoUtils.Starts(x.P_Fix_Cd, pPrefix)); }

        public void AddDpr(Anx_Bp_Dpr_Mn[] pDprMn, Anx_Bp_Dpr_Othr[] pDprOthr)
        {
            // Additions are attached to their block on Co_Ctr and Dpr_Ctr before the blocks are
            // dealt to businesses by Co_Ctr. A null pDprOthr gives empty additions, and a null
            // pDprMn gives every business an empty DprMn.
            foreach (Anx_Bp_Dpr_Mn d in pDprMn ?? new Anx_Bp_Dpr_Mn[0])
                d.IndvdlDprAddtns = InfoUtils.Where(pDprOthr, o => o.Co_Ctr == d.Co_Ctr && o.Dpr_Ctr == d.Dpr_Ctr);
            foreach (Anx_BP_Mn mn in BpsMn) mn.DprMn = InfoUtils.Where(pDprMn, d => d.Co_Ctr == mn.Co_Ctr);
        }
    }

    [Serializable]
    public class SpfInfo : AnxInfoBase
    {
        public SpfInfo() { }
        /// <summary>pModule: the Module of the rows (the Spf/Urf tables are shared).</summary>
        public SpfInfo(string pModule) { Module = pModule; }

        /// <summary>
        /// Defaults to Spf. The module-taking constructor selects another user of the shared
        /// tables, and SetCustIdModule writes this value to every row and to the notes.
        /// </summary>
        public string Module { get; set; } = eModules.Spf.ToString();
        public Anx_Spf_Urf_Mn[] SpfMn { get; set; } = new Anx_Spf_Urf_Mn[0];
        public Anx_Spf_Urf_Othr[] SpfDedn { get; set; } = new Anx_Spf_Urf_Othr[0];
        /// <summary>
        /// True when either the main rows or the deductions have entries.
        /// </summary>
        public bool HasData { get { return SpfMn.Length > 0 || SpfDedn.Length > 0; } }

        /// <summary>
        /// A null input becomes an empty array.
        /// </summary>
        public void AddSpfOthr(Anx_Spf_Urf_Othr[] pOthrs) { SpfDedn = pOthrs ?? new Anx_Spf_Urf_Othr[0]; }

        public void SetCustIdModule(long pCustId)
        {
            // Main rows take Ctr and deductions take SCtr, each counted from 1 on its own. For
            // example, two main rows and three deductions give Ctr 1, 2 and SCtr 1, 2, 3.
            string lModu = Module;
            int lCtr = 0;
            foreach (Anx_Spf_Urf_Mn m in SpfMn) { m.Cust_Id = pCustId; m.Module = lModu; m.Ctr = ++lCtr; }
            lCtr = 0;
            foreach (Anx_Spf_Urf_Othr o in SpfDedn) { o.Cust_Id = pCustId; o.Module = lModu; o.SCtr = ++lCtr; }
            SetNotes(pCustId, Module);
        }
    }

    [Serializable]
    public class PiInfo : AnxInfoBase
    {
        public Anx_Bp_Pi_Mn[] PiMn { get; set; } = new Anx_Bp_Pi_Mn[0];
        /// <summary>
        /// These filters are recomputed from PiMn on every read. A row whose PI_Modu matches none
        /// of the three constants stays in PiMn but appears in none of them.
        /// </summary>
        public Anx_Bp_Pi_Mn[] MnItems_44AD { get { return InfoUtils.Where(PiMn, x => x.PI_Modu == Anx_Bp_Pi_Mn.Modu44AD); } }
        public Anx_Bp_Pi_Mn[] MnItems_44AE { get { return InfoUtils.Where(PiMn, x => x.PI_Modu == Anx_Bp_Pi_Mn.Modu44AE); } }
        public Anx_Bp_Pi_Mn[] MnItems_44AF { get { return InfoUtils.Where(PiMn, x => x.PI_Modu == Anx_Bp_Pi_Mn.Modu44AF); } }
        public bool HasData { get { return PiMn.Length > 0; } }

        /// <summary>
        /// A null input becomes an empty array.
        /// </summary>
        public void SetAD_AE_AF(Anx_Bp_Pi_Mn[] pMn) { PiMn = pMn ?? new Anx_Bp_Pi_Mn[0]; }

        /// <summary>Gives every business the client and a serial, and its additions/deductions the same keys.</summary>
        public void SetCustIdCtr(long pCustId)
        {
            CustId = pCustId;
            int lCtr = 0;
            foreach (Anx_Bp_Pi_Mn m in PiMn)
            {
                // Each business gets PI_Ctr 1.. in order. Its additions are stamped O_Type 1 and
                // its deductions O_Type 2, each with its own O_Ctr from 1.
                m.Cust_Id = pCustId; m.PI_Ctr = ++lCtr;
                int lOCtr = 0;
                foreach (Anx_Bp_Pi_Othr o in m.IndividualAddns) { o.Cust_Id = pCustId; o.PI_Ctr = m.PI_Ctr; o.O_Type = 1; o.O_Ctr = ++lOCtr; }
                lOCtr = 0;
                foreach (Anx_Bp_Pi_Othr o in m.IndividualDedns) { o.Cust_Id = pCustId; o.PI_Ctr = m.PI_Ctr; o.O_Type = 2; o.O_Ctr = ++lOCtr; }
            }
            SetNotes(pCustId, eModules.Pi_44OL.ToString());
        }

        public void SetAddnDedn(Anx_Bp_Pi_Othr[] pOthrs)
        {
            foreach (Anx_Bp_Pi_Mn m in PiMn)
            {
                // Rows are matched on PI_Ctr alone. O_Type 1 marks an addition, and any other
                // O_Type is read as a deduction, the reverse of how SetCustIdCtr stamps them.
                m.IndividualAddns = InfoUtils.Where(pOthrs, o => o.PI_Ctr == m.PI_Ctr && o.O_Type == 1);
                m.IndividualDedns = InfoUtils.Where(pOthrs, o => o.PI_Ctr == m.PI_Ctr && o.O_Type != 1);
            }
        }
    }

    /// <summary>Speculation income: capital-gains rows of module 4 with common expenses.</summary>
    [Serializable]
    public class SpecInfo : AnxInfoBase
    {
        /// <summary>
        /// The Cg_Module stamped on every speculation row by SetDefaults.
        /// </summary>
        public const int SpecModule = 4;

        public SpecInfo() { }
        public SpecInfo(int pYearCN) { Year_CN = pYearCN; }

        public int Year_CN { get; set; } = 1;
        public Anx_Cg_Mn[] MainItems { get; set; } = new Anx_Cg_Mn[0];
        public Anx_Cg_Othr[] CommonExp { get; set; } = new Anx_Cg_Othr[0];
        public bool HasData() { return MainItems.Length > 0; }
        /// <summary>
        /// Answers the same as the parameterless overload for every module.
        /// </summary>
        public bool HasData(eModules pModule) { return HasData(); }

        /// <summary>Expenses of a listed row go under it; the rest are common expenses.</summary>
        public void SetExp_CommnItems(Anx_Cg_Othr[] pOthrs)
        {
            // The counters of the listed rows are collected first. Any expense whose Cg_Ctr is not
            // among them becomes a common expense. For example, main counters 1 and 2 with expense
            // counters 1, 2 and 3 put the counter-3 rows in CommonExp.
            List<int> lCtrs = new List<int>();
            foreach (Anx_Cg_Mn m in MainItems) { lCtrs.Add(m.Cg_Ctr); m.IndividualExpenses = InfoUtils.Where(pOthrs, o => o.Cg_Ctr == m.Cg_Ctr); }
            CommonExp = InfoUtils.Where(pOthrs, o => !lCtrs.Contains(o.Cg_Ctr));
        }

        public void SetDefaults(long pCustId)
        {
            CustId = pCustId;
            int lCtr = 0;
            foreach (Anx_Cg_Mn m in MainItems)
            {
                m.Cust_Id = pCustId; m.Year_CN = Year_CN; m.Cg_Module = SpecModule; m.Cg_Ctr = ++lCtr;
                foreach (Anx_Cg_Othr o in m.IndividualExpenses) { o.Cust_Id = pCustId; o.Year_CN = Year_CN; o.Cg_Module = SpecModule; o.Cg_Ctr = m.Cg_Ctr; }
            }
            // Common expenses take the counter one past the last main row. With three main items
            // they get Cg_Ctr 4, and with none they get 1. No main row has that counter, so
            // SetExp_CommnItems puts them back in CommonExp when they are read.
            int lCmnCtr = lCtr + 1;
            foreach (Anx_Cg_Othr o in CommonExp) { o.Cust_Id = pCustId; o.Year_CN = Year_CN; o.Cg_Module = SpecModule; o.Cg_Ctr = lCmnCtr; }
            SetNotes(pCustId, eModules.SpecInco.ToString());
        }
    }

    /// <summary>Capital gains: short term (module 1), long term (2), others (3), deemed gains.</summary>
    [Serializable]
    public class CgInfo : AnxInfoBase
    {
        /// <summary>
        /// Code prefixes of the deemed short-term and long-term gain rows. SetOtherItems separates
        /// these rows before matching rows to sales.
        /// </summary>
        public const string PfxDmdST = "04STDg", PfxDmdLT = "04LTDg";

        public CgInfo() { }
        public CgInfo(int pYearCN) { Year_CN = pYearCN; }

        public int Year_CN { get; set; } = 1;
        public Anx_Cg_Mn[] MainItems { get; set; } = new Anx_Cg_Mn[0];
        public Anx_Cg_Othr[] CommonExp { get; set; } = new Anx_Cg_Othr[0];
        public Anx_Cg_Othr[] DmdGainST { get; set; } = new Anx_Cg_Othr[0];
        public Anx_Cg_Othr[] DmdGainLT { get; set; } = new Anx_Cg_Othr[0];
        public Anx_Notes AnxNotesSt { get; set; }
        public Anx_Notes AnxNotesLt { get; set; }
        public Anx_Notes AnxNotesXi { get; set; }

        /// <summary>Whether the sheet of the report module has rows (deemed gains for Cg_Deemed).</summary>
        public bool HasData(eModules pModule)
        {
            // For Cg_Deemed only the deemed-gain lists count. Any other module is mapped to a
            // sheet number by iCGMode.GetCgMode, and the answer is whether a main row has that
            // Cg_Module.
            if (pModule == eModules.Cg_Deemed) return DmdGainST.Length + DmdGainLT.Length > 0;
            int lSheet = iCGMode.GetCgMode(pModule);
            return Array.Exists(MainItems, m => m.Cg_Module == lSheet);
        }

        /// <summary>Hands each sale its expenses and deductions; the rest are deemed gains or common expenses.</summary>
        public void SetOtherItems(Anx_Cg_Othr[] pOthrs)
        {
            // Deemed gains are split off first, so a deemed row never reaches a sale even if its
            // counters match one.
            DmdGainST = InfoUtils.Where(pOthrs, o => InfoUtils.Starts(o.P_Fix_Cd, PfxDmdST));
            DmdGainLT = InfoUtils.Where(pOthrs, o => InfoUtils.Starts(o.P_Fix_Cd, PfxDmdLT));
            Anx_Cg_Othr[] lRest = InfoUtils.Where(pOthrs, o => !InfoUtils.Starts(o.P_Fix_Cd, PfxDmdST) && !InfoUtils.Starts(o.P_Fix_Cd, PfxDmdLT));
            foreach (Anx_Cg_Mn m in MainItems)
            {
                // A sale's rows are matched on module and counter. Deductions are picked by
                // Anx_Cg_Othr.IndivDdns with "04StD" or "04LtD". Expenses are the rows whose code
                // starts with neither "ST_" nor "LT_".
                Anx_Cg_Othr[] lMine = InfoUtils.Where(lRest, o => o.Cg_Module == m.Cg_Module && o.Cg_Ctr == m.Cg_Ctr);
                m.Deduction_ST = Anx_Cg_Othr.IndivDdns(lMine, "04StD");
                m.Deduction_LT = Anx_Cg_Othr.IndivDdns(lMine, "04LtD");
                m.IndividualExpenses = InfoUtils.Where(lMine, o => !InfoUtils.Starts(o.P_Fix_Cd, "ST_") && !InfoUtils.Starts(o.P_Fix_Cd, "LT_"));
            }
            // Rows with Cg_Ctr 0 are the common expenses, the same counter SetNumbering gives
            // them.
            CommonExp = InfoUtils.Where(lRest, o => o.Cg_Ctr == 0);
        }

        /// <summary>Gives every row the client, year and serials.</summary>
        public void SetNumbering(long pCustId)
        {
            CustId = pCustId;
            // Sales are numbered in one sequence across all modules, not per module. A short-term
            // sale followed by a long-term sale gets Cg_Ctr 1 and 2. This keeps module plus
            // counter unique for SetOtherItems.
            int lCtr = 0;
            foreach (Anx_Cg_Mn m in MainItems)
            {
                m.Cust_Id = pCustId; m.Year_CN = Year_CN; m.Cg_Ctr = ++lCtr;
                foreach (Anx_Cg_Othr[] lst in new Anx_Cg_Othr[][] { m.IndividualExpenses, m.Deduction_ST, m.Deduction_LT })
                    foreach (Anx_Cg_Othr o in lst ?? new Anx_Cg_Othr[0]) { o.Cust_Id = pCustId; o.Year_CN = Year_CN; o.Cg_Module = m.Cg_Module; o.Cg_Ctr = m.Cg_Ctr; }
            }
            foreach (Anx_Cg_Othr[] lst in new Anx_Cg_Othr[][] { CommonExp, DmdGainST, DmdGainLT })
                foreach (Anx_Cg_Othr o in lst) { o.Cust_Id = pCustId; o.Year_CN = Year_CN; o.Cg_Ctr = 0; }
            // Each of the three sheet notes is stamped only when present. Unlike SetNotes, missing
            // ones are not created.
            foreach (Anx_Notes n in new Anx_Notes[] { AnxNotesSt, AnxNotesLt, AnxNotesXi }) if (n != null) n.Cust_Id = pCustId;
            if (AnxNotesSt != null) AnxNotesSt.Module = eModules.Capitalstcg.ToString();
            if (AnxNotesLt != null) AnxNotesLt.Module = eModules.Capitallstcg.ToString();
            if (AnxNotesXi != null) AnxNotesXi.Module = eModules.CapitalXfrUs115ac.ToString();
        }
    }

    [Serializable]
    public class CgDiInfo : AnxInfoBase
    {
        public Anx_CG_Deem[] DiMn { get; set; } = new Anx_CG_Deem[0];
        public bool HasData { get { return DiMn.Length > 0; } }

        /// <summary>
        /// A null input becomes an empty array.
        /// </summary>
        public void SetDi(Anx_CG_Deem[] pItems) { DiMn = pItems ?? new Anx_CG_Deem[0]; }

        public void SetCustId_Ctr(long pCustId)
        {
            int lCtr = 0;
            // Rows get Di_Ctr 1.. in array order, and the notes go under CgDi.
            foreach (Anx_CG_Deem d in DiMn) { d.Cust_Id = pCustId; d.Di_Ctr = ++lCtr; }
            SetNotes(pCustId, eModules.CgDi.ToString());
        }
    }

    [Serializable]
    public class PtnrBInfo : ReqSsnKey
    {
        public Anx_Ptnr_Benf_Mn[] PbdMn { get; set; } = new Anx_Ptnr_Benf_Mn[0];
        /// <summary>The partner whose shares in firms are looked up (PbPartnerData).</summary>
        public long PartnerCustId { get; set; } = -1;

        /// <summary>
        /// A null input becomes an empty array.
        /// </summary>
        public void FillModule(Anx_Ptnr_Benf_Mn[] pItems) { PbdMn = pItems ?? new Anx_Ptnr_Benf_Mn[0]; }

        public void SetCustId_Ctr(long pCustId)
        {
            int lCtr = 0;
            // Rows get PCtr 1.. in array order.
            foreach (Anx_Ptnr_Benf_Mn p in PbdMn) { p.Cust_Id = pCustId; p.PCtr = ++lCtr; }
        }
    }

    [Serializable]
    public class IfosInfo : AnxInfoBase
    {
        /// <summary>
        /// Rows whose code starts with "052" are deductions. All others, including "051" rows and
        /// rows with a null code, are income.
        /// </summary>
        public const string PfxIncome = "051", PfxDedn = "052";

        public Anx_Ifos_Mn[] IfosMn { get; set; } = new Anx_Ifos_Mn[0];
        public Anx_Ifos_Mn[] IfosDed { get; set; } = new Anx_Ifos_Mn[0];
        public bool UpdateInTds { get; set; }
        public bool HasData { get { return IfosMn.Length + IfosDed.Length > 0; } }

        public void SplitIfosModules(Anx_Ifos_Mn[] pItems)
        {
            IfosDed = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, PfxDedn));
            IfosMn = InfoUtils.Where(pItems, x => !InfoUtils.Starts(x.P_Fix_Cd, PfxDedn));
        }

        public void SetCustId_Ctr(long pCustId)
        {
            foreach (Anx_Ifos_Mn[] lst in new Anx_Ifos_Mn[][] { IfosMn, IfosDed })
            {
                // Counters run per code within each list. TryGetValue leaves 0 for a new code, so
                // codes A, B, A get Os_Ctr 1, 1, 2. A fresh dictionary per list restarts the
                // counts. P_Fix_Cd must not be null here, since Dictionary keys cannot be null.
                Dictionary<string, int> lCtrs = new Dictionary<string, int>();
                foreach (Anx_Ifos_Mn x in lst)
                {
                    int c; lCtrs.TryGetValue(x.P_Fix_Cd, out c);
                    x.Cust_Id = pCustId; x.Os_Ctr = lCtrs[x.P_Fix_Cd] = c + 1;
                }
            }
            SetNotes(pCustId, eModules.Ifos.ToString());
        }
    }

    [Serializable]
    public class D6aInfo : AnxInfoBase
    {
        public const string Pfx80C = "061", PfxRlf89 = "065_Rlf89", PfxRlf90 = "066_Rlf90";

        public int Year_CN { get; set; } = 1;
        public Anx_D6a_Mn[] D6aMn { get; set; } = new Anx_D6a_Mn[0];
        public Anx_D6a_Mn[] D80cMn { get; set; } = new Anx_D6a_Mn[0];
        public Anx_D6a_Mn[] Rlf89 { get; set; } = new Anx_D6a_Mn[0];
        public Anx_D6a_Mn[] Rlf90 { get; set; } = new Anx_D6a_Mn[0];
        public bool HasData { get { return D6aMn.Length + D80cMn.Length + Rlf89.Length + Rlf90.Length > 0; } }

        public void SplitD6aModules(Anx_D6a_Mn[] pItems)
        {
            // A row matching none of the three prefixes, including one with a null code, goes to
            // D6aMn.
            D80cMn = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, Pfx80C));
            Rlf89 = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, PfxRlf89));
            Rlf90 = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, PfxRlf90));
            D6aMn = InfoUtils.Where(pItems, x => !InfoUtils.Starts(x.P_Fix_Cd, Pfx80C) && !InfoUtils.Starts(x.P_Fix_Cd, PfxRlf89) && !InfoUtils.Starts(x.P_Fix_Cd, PfxRlf90));
        }

        public void SetCustId_Ctr(long pCustId, int pYearCN)
        {
            // Overwriting the relief codes has to come before the counting loop, so that each
            // relief grid counts its rows under one code.
            Year_CN = pYearCN;
            // the relief grids' rows come without a code: each takes its grid's, so SplitD6aModules returns it there
            foreach (Anx_D6a_Mn x in Rlf89) x.P_Fix_Cd = PfxRlf89;
            foreach (Anx_D6a_Mn x in Rlf90) x.P_Fix_Cd = PfxRlf90;
            // Per-code counters within each list work as in IfosInfo. Since every relief row
            // shares its grid's code, Rlf89 rows get D_Ctr 1..n in order.
            foreach (Anx_D6a_Mn[] lst in new Anx_D6a_Mn[][] { D6aMn, D80cMn, Rlf89, Rlf90 })
            {
                Dictionary<string, int> lCtrs = new Dictionary<string, int>();
                foreach (Anx_D6a_Mn x in lst)
                {
                    int c; lCtrs.TryGetValue(x.P_Fix_Cd, out c);
                    x.Cust_Id = pCustId; x.Year_CN = pYearCN; x.D_Ctr = lCtrs[x.P_Fix_Cd] = c + 1;
                }
            }
            SetNotes(pCustId, eModules.DUC80CCG.ToString());
        }
    }

    /// <summary>Agricultural income, share of AOP income, chapter VII income (Anx_Misc_Prm rows, module AGTI).</summary>
    [Serializable]
    public class AgrAopInfo : ReqSsnKey
    {
        /// <summary>
        /// The codes that tell the three single rows apart.
        /// </summary>
        public const string CdAgr = "AGTI_AgrI", CdAop = "AGTI_AopI", CdChp7 = "AGTI_Chp7";

        /// <summary>
        /// Each row starts pre-coded, so SetCustIdModule always has three rows to stamp even when
        /// nothing was stored.
        /// </summary>
        public Anx_Misc_Prm AgrIncm { get; set; } = new Anx_Misc_Prm { P_Fix_Cd = CdAgr };
        public Anx_Misc_Prm AopIncm { get; set; } = new Anx_Misc_Prm { P_Fix_Cd = CdAop };
        public Anx_Misc_Prm Chp7Incm { get; set; } = new Anx_Misc_Prm { P_Fix_Cd = CdChp7 };

        public void SplitAgrAopIncm(Anx_Misc_Prm[] pItems)
        {
            // A stored row replaces the default of its code, and a later duplicate replaces an
            // earlier one. Unknown codes are ignored, and a null input keeps all three defaults.
            foreach (Anx_Misc_Prm m in pItems ?? new Anx_Misc_Prm[0])
            {
                if (m.P_Fix_Cd == CdAgr) AgrIncm = m;
                else if (m.P_Fix_Cd == CdAop) AopIncm = m;
                else if (m.P_Fix_Cd == CdChp7) Chp7Incm = m;
            }
        }

        public void SetCustIdModule(long pCustId)
        {
            CustId = pCustId;
            // Each code has a single row, so M_Ctr is always 1.
            foreach (Anx_Misc_Prm m in new Anx_Misc_Prm[] { AgrIncm, AopIncm, Chp7Incm })
                if (m != null) { m.Cust_Id = pCustId; m.Module = eModules.AGTI.ToString(); m.M_Ctr = 1; }
        }
    }

    /// <summary>
    /// Tax paid: TDS (every code not listed below, e.g. the "081_" rows and the TDS the other
    /// annexures add under their own codes), TDS on salary, advance tax ("082"), self-assessment
    /// tax ("083"), TCS ("086"), the interest u/s 234 entry and the preparer.
    /// </summary>
    [Serializable]
    public class AstPdInfo : ReqSsnKey
    {
        // CdTdsSal: the salary-TDS tab's own code; "081_Salary" is the salary annexure's TDS row, read under TxTds
        public const string PfxTds = "081", CdTdsSal = "081_TdsS", PfxAdv = "082", PfxSa = "083", CdSec234 = "084_Sec234", CdPreprdBy = "085_PreprdBy", PfxTcs = "086";

        public Anx_Tax_Pd_Ast[] TxTds { get; set; } = new Anx_Tax_Pd_Ast[0];
        public Anx_Tax_Pd_Ast[] TxTdsS { get; set; } = new Anx_Tax_Pd_Ast[0];
        public Anx_Tax_Pd_Ast[] TxAdv { get; set; } = new Anx_Tax_Pd_Ast[0];
        public Anx_Tax_Pd_Ast[] TxSa { get; set; } = new Anx_Tax_Pd_Ast[0];
        public Anx_Tax_Pd_Ast[] TxTcs { get; set; } = new Anx_Tax_Pd_Ast[0];
        public Anx_Tax_Pd_Ast TxSec234_AB { get; set; }
        public Anx_Tax_Pd_Ast PreprdBy { get; set; }
        public Mst_Partic[] MasterParticNotes { get; set; } = new Mst_Partic[0];

        public void SplitAstModules(Anx_Tax_Pd_Ast[] pItems)
        {
            // Salary TDS needs an exact code match. A plain "081" prefix test would take it,
            // because "081_TdsS" also starts with "081".
            TxTdsS = InfoUtils.Where(pItems, x => x.P_Fix_Cd == CdTdsSal);
            // TxTds gets every row no other bucket claims, including rows with a null code.
            TxTds = InfoUtils.Where(pItems, x => x.P_Fix_Cd != CdTdsSal && !InfoUtils.Starts(x.P_Fix_Cd, PfxAdv) && !InfoUtils.Starts(x.P_Fix_Cd, PfxSa)
                && !InfoUtils.Starts(x.P_Fix_Cd, PfxTcs) && x.P_Fix_Cd != CdSec234 && x.P_Fix_Cd != CdPreprdBy);
            TxAdv = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, PfxAdv));
            TxSa = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, PfxSa));
            TxTcs = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, PfxTcs));
            // The first row with the code is taken. When there is none, a new row carrying the
            // code is made, so both single rows are non-null after a split. The ?? guards keep
            // Array.Find from receiving a null array.
            TxSec234_AB = Array.Find(pItems ?? new Anx_Tax_Pd_Ast[0], x => x.P_Fix_Cd == CdSec234) ?? new Anx_Tax_Pd_Ast { P_Fix_Cd = CdSec234 };
            PreprdBy = Array.Find(pItems ?? new Anx_Tax_Pd_Ast[0], x => x.P_Fix_Cd == CdPreprdBy) ?? new Anx_Tax_Pd_Ast { P_Fix_Cd = CdPreprdBy };
        }

        /// <summary>Gives every row the client, the personal module and a serial.</summary>
        public void SetCustId_Ctr(long pCustId)
        {
            // The single rows get their codes back before numbering, because the numbering loop
            // itself changes no code.
            CustId = pCustId;
            if (TxSec234_AB != null) TxSec234_AB.P_Fix_Cd = CdSec234;
            if (PreprdBy != null) PreprdBy.P_Fix_Cd = CdPreprdBy;
            // Rows typed on the advance-tax, self-assessment, TCS and salary-TDS tabs come without a
            // code: each takes its tab's, so SplitAstModules returns it under the same tab.
            foreach (Anx_Tax_Pd_Ast a in TxAdv) if (!InfoUtils.Starts(a.P_Fix_Cd, PfxAdv)) a.P_Fix_Cd = "082_AdvTax";
            foreach (Anx_Tax_Pd_Ast a in TxSa) if (!InfoUtils.Starts(a.P_Fix_Cd, PfxSa)) a.P_Fix_Cd = "083_SaTax";
            foreach (Anx_Tax_Pd_Ast a in TxTcs) if (!InfoUtils.Starts(a.P_Fix_Cd, PfxTcs)) a.P_Fix_Cd = "086_Tcs";
            // Salary-TDS rows always take the tab's code. Other tabs keep a code that already has
            // the tab's prefix.
            foreach (Anx_Tax_Pd_Ast a in TxTdsS) a.P_Fix_Cd = CdTdsSal;
            // One counter runs through all six lists. For example, two TDS rows, no salary TDS and
            // one advance-tax row get Ctr 1, 2, 3, then the section 234 row 4 and the preparer 5.
            // Null single rows are skipped without using a number.
            int lCtr = 0;
            foreach (Anx_Tax_Pd_Ast[] lst in new Anx_Tax_Pd_Ast[][] { TxTds, TxTdsS, TxAdv, TxSa, TxTcs, new Anx_Tax_Pd_Ast[] { TxSec234_AB, PreprdBy } })
                foreach (Anx_Tax_Pd_Ast a in lst) if (a != null) { a.Cust_Id = pCustId; a.Module = (int)eModules.AST_PRSNL; a.Ctr = ++lCtr; }
        }
    }

    /// <summary>Challans of one module (Chlln_Module: an eModules value as int; NONE: all).</summary>
    [Serializable]
    public class ChllnInfo : ReqSsnKey
    {
        public ChllnInfo() { }
        public ChllnInfo(int pModule) { Chlln_Module = pModule; }

        /// <summary>
        /// NONE stands for challans of every module.
        /// </summary>
        public int Chlln_Module { get; set; } = (int)eModules.NONE;
        public Anx_Tax_Pd_Ast[] TxChln { get; set; } = new Anx_Tax_Pd_Ast[0];
        public Mst_Partic[] MasterParticNotes { get; set; } = new Mst_Partic[0];

        public void SetCustId_Ctr(long pCustId, int pModule)
        {
            // The given module overwrites the request's and every row's module, and rows get Ctr
            // 1.. in order.
            CustId = pCustId; Chlln_Module = pModule;
            int lCtr = 0;
            foreach (Anx_Tax_Pd_Ast a in TxChln) { a.Cust_Id = pCustId; a.Module = pModule; a.Ctr = ++lCtr; }
        }
    }

    [Serializable]
    public class ChllnAllInfo : ReqSsnKey
    {
        public Anx_Tax_Pd_Ast[] ChlnData { get; set; } = new Anx_Tax_Pd_Ast[0];
    }

    [Serializable]
    public class DstrbtProfInfo : ReqSsnKey
    {
        /// <summary>
        /// Defaults to DividendStlmnts. SetCustId_Ctr writes it to every row.
        /// </summary>
        public int TxPdModul { get; set; } = (int)eModules.DividendStlmnts;
        public Anx_Tax_Pd_Ast[] TxDP { get; set; } = new Anx_Tax_Pd_Ast[0];

        public void SetCustId_Ctr(long pCustId)
        {
            CustId = pCustId;
            int lCtr = 0;
            foreach (Anx_Tax_Pd_Ast a in TxDP) { a.Cust_Id = pCustId; a.Module = TxPdModul; a.Ctr = ++lCtr; }
        }
    }

    [Serializable]
    public class AdvTxCalInfo : ReqSsnKey
    {
        public Anx_AdvTx_Cal[] AtcMn { get; set; } = new Anx_AdvTx_Cal[0];
        public Anx_Fnl_Vals[] FnlVals { get; set; } = new Anx_Fnl_Vals[0];
        /// <summary>
        /// Rows that hold no value do not count, so a grid of blank rows reports no data.
        /// </summary>
        public bool HasData { get { return Array.Exists(AtcMn, x => x.RowHasValue); } }

        public void SetDefaults(long pCustId)
        {
            CustId = pCustId;
            foreach (Anx_AdvTx_Cal a in AtcMn) a.Cust_Id = pCustId;
        }
    }

    /// <summary>Exempt income rows (Anx_Misc_Prm of one module).</summary>
    [Serializable]
    public abstract class MiscPrmInfo : AnxInfoBase
    {
        /// <summary>
        /// The module string stamped on every row by Number.
        /// </summary>
        protected abstract string ModuleName { get; }
        /// <summary>The module the notes are read back under (the retrieve's).</summary>
        protected virtual string NotesModule { get { return ModuleName; } }

        /// <summary>
        /// Each params array is one grid, numbered per code like IfosInfo. For example, two "073_A"
        /// rows in XmptMn get M_Ctr 1 and 2, and the counts restart for DmdIncm. P_Fix_Cd must be
        /// non-null as a dictionary key.
        /// </summary>
        protected void Number(long pCustId, params Anx_Misc_Prm[][] pLists)
        {
            CustId = pCustId;
            foreach (Anx_Misc_Prm[] lst in pLists)
            {
                Dictionary<string, int> lCtrs = new Dictionary<string, int>();
                foreach (Anx_Misc_Prm m in lst)
                {
                    int c; lCtrs.TryGetValue(m.P_Fix_Cd, out c);
                    m.Cust_Id = pCustId; m.Module = ModuleName; m.M_Ctr = lCtrs[m.P_Fix_Cd] = c + 1;
                }
            }
            // The notes take NotesModule, which equals ModuleName unless a derived class overrides
            // it.
            SetNotes(pCustId, NotesModule);
        }
    }

    [Serializable]
    public class XmptIncmInfo : MiscPrmInfo
    {
        public Anx_Misc_Prm[] XmptIMn { get; set; } = new Anx_Misc_Prm[0];
        public bool HasData { get { return XmptIMn.Length > 0; } }
        protected override string ModuleName { get { return eModules.m10E1ED1EU10E1E.ToString(); } }

        /// <summary>
        /// A null input becomes an empty array.
        /// </summary>
        public void AddXmptIncms(Anx_Misc_Prm[] pItems) { XmptIMn = pItems ?? new Anx_Misc_Prm[0]; }
        public void SetCustIdModule(long pCustId) { Number(pCustId, XmptIMn); }
    }

    /// <summary>Income of trusts u/s 11 ("073" items) and deemed income ("074").</summary>
    [Serializable]
    public class Xmpt11Info : MiscPrmInfo
    {
        public Anx_Misc_Prm[] XmptMn { get; set; } = new Anx_Misc_Prm[0];
        public Anx_Misc_Prm[] DmdIncm { get; set; } = new Anx_Misc_Prm[0];
        public bool HasData { get { return XmptMn.Length + DmdIncm.Length > 0; } }
        protected override string ModuleName { get { return eModules.m10E1ED0U_X0.ToString(); } }

        public void AddXmptIncms(Anx_Misc_Prm[] pItems)
        {
            // Rows starting with "074" are deemed income. Everything else, null codes included,
            // stays in XmptMn.
            DmdIncm = InfoUtils.Where(pItems, m => InfoUtils.Starts(m.P_Fix_Cd, "074"));
            XmptMn = InfoUtils.Where(pItems, m => !InfoUtils.Starts(m.P_Fix_Cd, "074"));
        }

        public void SetCustIdModule(long pCustId) { Number(pCustId, XmptMn, DmdIncm); }
    }

    [Serializable]
    public class SpecialIncmInfo : MiscPrmInfo
    {
        public Anx_Misc_Prm[] SpclIncmMn { get; set; } = new Anx_Misc_Prm[0];
        public bool HasData { get { return SpclIncmMn.Length > 0; } }
        protected override string ModuleName { get { return eModules.m10E1ED2U.ToString(); } }

        public void SetCustIdModuleCtr(long pCustId) { Number(pCustId, SpclIncmMn); }
    }

    [Serializable]
    public class DocsInfo : ReqSsnKey
    {
        /// <summary>
        /// Starts as a blank object, so the screen always has one to bind.
        /// </summary>
        public Anx_Doc_Nos DocNos { get; set; } = new Anx_Doc_Nos();
        public Anx_Notes AnxNoteDoc { get; set; }
        public Anx_Notes AnxNoteSi { get; set; }
        public Anx_Notes AnxNoteXmpt { get; set; }
        public Mst_Anx_Notes[] MasterAnxNotes { get; set; } = new Mst_Anx_Notes[0];

        public void SetDocNo(Anx_Doc_Nos[] pItems)
        {
            // Only the first stored row is used, and an empty or null input gives a blank object.
            DocNos = (pItems != null && pItems.Length > 0) ? pItems[0] : new Anx_Doc_Nos();
        }

        public void SetCustId_Module(long pCustId)
        {
            CustId = pCustId;
            if (DocNos != null) DocNos.Cust_Id = pCustId;
            // Missing notes are created so that all three can be stamped.
            if (AnxNoteDoc == null) AnxNoteDoc = new Anx_Notes();
            if (AnxNoteSi == null) AnxNoteSi = new Anx_Notes();
            if (AnxNoteXmpt == null) AnxNoteXmpt = new Anx_Notes();
            Anx_Notes[] lNotes = { AnxNoteDoc, AnxNoteSi, AnxNoteXmpt };
            // Paired with lNotes by position: document, special-income and exempt notes.
            // Reordering one array means reordering the other.
            string[] lModules = { eModules.m10E1ED3UED9.ToString(), eModules.m10E1ED31ED4.ToString(), eModules.m10E1ED1EU10E1E.ToString() };
            for (int i = 0; i < lNotes.Length; i++) if (lNotes[i] != null) { lNotes[i].Cust_Id = pCustId; lNotes[i].Module = lModules[i]; }
        }
    }

    /// <summary>Unabsorbed losses by assessment year; disallowed ones are kept apart (Module).</summary>
    [Serializable]
    public class UalInfo : ReqSsnKey
    {
        /// <summary>
        /// Module values that keep allowed and disallowed losses apart.
        /// </summary>
        public const int ModuleAllowed = 1, ModuleDisallowed = 2;

        public Anx_UAL_Mn[] UalMn { get; set; } = new Anx_UAL_Mn[0];
        public Anx_UAL_Mn[] UalDisallwd { get; set; } = new Anx_UAL_Mn[0];
        /// <summary>
        /// Only the allowed list counts, and a year counts only when it reports losses.
        /// </summary>
        public bool HasData { get { return Array.Exists(UalMn, x => x.YearHasLosses); } }

        public void SplitModules(Anx_UAL_Mn[] pItems)
        {
            // Any Module other than 2, including 0, goes to the allowed list. SetCustId_AssYr then
            // rewrites it to 1.
            UalMn = InfoUtils.Where(pItems, x => x.Module != ModuleDisallowed);
            UalDisallwd = InfoUtils.Where(pItems, x => x.Module == ModuleDisallowed);
        }

        public void SetCustId_AssYr(long pCustId)
        {
            CustId = pCustId;
            foreach (Anx_UAL_Mn x in UalMn) { x.Cust_Id = pCustId; x.Module = ModuleAllowed; }
            foreach (Anx_UAL_Mn x in UalDisallwd) { x.Cust_Id = pCustId; x.Module = ModuleDisallowed; }
        }
    }

    [Serializable]
    public class ItFaInfo : ReqSsnKey
    {
        /// <summary>
        /// Prefixes that sort the accounts rows and the quantitative-detail rows into their grids.
        /// </summary>
        public const string PfxBs = "ItBs", PfxPl = "ItPl", PfxOi = "ItOi", PfxRm = "09QdRm", PfxFg = "09QdFg", PfxTrdg = "09QdTr";

        public ItFaInfo() { }
        public ItFaInfo(int pYearCN) { Year_CN = pYearCN; }

        public int Year_CN { get; set; } = 1;
        public Anx_ItFa[] FaBs { get; set; } = new Anx_ItFa[0];
        public Anx_ItFa[] FaPl { get; set; } = new Anx_ItFa[0];
        public Anx_ItFa[] FaOi { get; set; } = new Anx_ItFa[0];
        public Anx_ItFa_Qd[] FaQdRm { get; set; } = new Anx_ItFa_Qd[0];
        public Anx_ItFa_Qd[] FaQdFg { get; set; } = new Anx_ItFa_Qd[0];
        public Anx_ItFa_Qd[] FaQdTrdg { get; set; } = new Anx_ItFa_Qd[0];
        public Mst_Partic[] MasterParticNotes { get; set; } = new Mst_Partic[0];

        public void SplitItFaModules(Anx_ItFa[] pItems)
        {
            FaBs = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, PfxBs));
            FaPl = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, PfxPl));
            // Rows with neither prefix, including null codes, become other information. The
            // quantitative split in SplitIt_Qd works the same way, with FaQdTrdg as its catch-all.
            FaOi = InfoUtils.Where(pItems, x => !InfoUtils.Starts(x.P_Fix_Cd, PfxBs) && !InfoUtils.Starts(x.P_Fix_Cd, PfxPl));
        }

        public void SplitIt_Qd(Anx_ItFa_Qd[] pItems)
        {
            FaQdRm = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, PfxRm));
            FaQdFg = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, PfxFg));
            FaQdTrdg = InfoUtils.Where(pItems, x => !InfoUtils.Starts(x.P_Fix_Cd, PfxRm) && !InfoUtils.Starts(x.P_Fix_Cd, PfxFg));
        }

        public void SetDefaults(long pCustId)
        {
            CustId = pCustId;
            // Fa_Ctr runs through all three lists. Two balance-sheet rows, three P&L rows and one
            // other-information row get 1 to 6.
            int lCtr = 0;
            foreach (Anx_ItFa[] lst in new Anx_ItFa[][] { FaBs, FaPl, FaOi })
                foreach (Anx_ItFa x in lst) { x.Cust_Id = pCustId; x.Year_CN = Year_CN; x.Fa_Ctr = ++lCtr; }
            string[] lPfx = { PfxRm, PfxFg, PfxTrdg };
            Anx_ItFa_Qd[][] lQds = { FaQdRm, FaQdFg, FaQdTrdg };
            // Quantitative rows restart from 1 per list and take their list's prefix as code. A
            // row in FaQdTrdg is therefore stored as "09QdTr" whatever code it had.
            for (int i = 0; i < lQds.Length; i++)
            {
                lCtr = 0;
                foreach (Anx_ItFa_Qd x in lQds[i]) { x.Cust_Id = pCustId; x.Year_CN = Year_CN; x.P_Fix_Cd = lPfx[i]; x.Itm_Ctr = ++lCtr; }
            }
        }
    }

    /// <summary>Income of minor children clubbed with the parent (Anx_Misc_Prm rows of module Minors).</summary>
    [Serializable]
    public class MinorInfo : ReqSsnKey
    {
        public MinorChild[] Children { get; set; } = new MinorChild[0];

        /// <summary>The parameter code prefix of the minors' income of an annexure module.</summary>
        public static string GetPFixCdByModule(eModules pModule)
        {
            // The default "071_" is the prefix shared by every item, so HasData with it asks about
            // any clubbed income at all.
            switch (pModule)
            {
                case eModules.HpSop: return "071_SOP";
                case eModules.HpOhp: case eModules.HpOhp10: return "071_OHP";
                case eModules.Bp: return "071_BP";
                case eModules.Ifos: return "071_IFOS";
                case eModules.SpecInco: case eModules.SpecI: case eModules.IT_RetSpecI: return "071_SI";
                case eModules.Capitalstcg: case eModules.IT_RetCgST: case eModules.IT_RetCgST_Py: case eModules.CapitalGainLzdInPrnt_ST: return "071_STG";
                case eModules.Capitallstcg: case eModules.IT_RetCgLT: case eModules.IT_RetCgLT_Py: case eModules.IT_RetCgXi: case eModules.IT_RetCgXi_Py:
                case eModules.CgLzdLt_Xi: return "071_LTG";	// CgLzdLt is IT_RetCgLT
                default: return "071_";
            }
        }

        public bool HasData(string pFixCd)
        {
            // The answer is true at the first row under the prefix with a non-zero M_Amt1. Blank
            // rows with a zero amount do not count.
            foreach (MinorChild c in Children)
                foreach (Anx_Misc_Prm m in c.Incomes) if (InfoUtils.Starts(m.P_Fix_Cd, pFixCd) && m.M_Amt1 != 0) return true;
            return false;
        }

        /// <summary>
        /// Builds the children from the stored rows: M_SCtr is the child, its "Mnr_Name" row
        /// (name in M_Desc, relation in P_Sections, PAN in P_Items, file link in MCust_Id)
        /// heads its income rows.
        /// </summary>
        public void AddMinorData(Anx_Misc_Prm[] pRows)
        {
            // The SortedDictionary returns children in ascending M_SCtr. Rows with M_SCtr 3 and 1
            // give children in the order 1, 3, which SetNumbering later renumbers as 1 and 2.
            SortedDictionary<int, MinorChild> dic = new SortedDictionary<int, MinorChild>();
            foreach (Anx_Misc_Prm m in pRows ?? new Anx_Misc_Prm[0])
            {
                MinorChild c;
                // A new child comes from the constructor, with its blank income rows and a default
                // name row. A stored name row replaces the default, and stored incomes replace
                // blanks through AddIncome.
                if (!dic.TryGetValue(m.M_SCtr, out c)) dic[m.M_SCtr] = c = new MinorChild();
                if (m.P_Fix_Cd == MinorChild.CdName) c.NameItem = m;
                else c.AddIncome(m);
            }
            Children = new List<MinorChild>(dic.Values).ToArray();
        }

        /// <summary>Gives every row of every child the client, the module, the child's number and a serial.</summary>
        public void SetNumbering(long pCustId)
        {
            CustId = pCustId;
            int lChild = 0;
            foreach (MinorChild c in Children)
            {
                // A child's number is its position in Children. M_Ctr restarts per child, with the
                // name row first. A second child with five incomes gets M_SCtr 2 and M_Ctr 1 to 6.
                lChild++;
                int lCtr = 0;
                // The name code is restored so that AddMinorData finds the name row again when it
                // reads the rows back.
                c.NameItem.P_Fix_Cd = MinorChild.CdName;
                foreach (Anx_Misc_Prm m in c.Rows) { m.Cust_Id = pCustId; m.Module = eModules.FYEndMinorYrAC.ToString(); m.M_SCtr = lChild; m.M_Ctr = ++lCtr; }
            }
        }

        /// <summary>The rows to store: the name row and the incomes of each child.</summary>
        public object[] SaveItems()
        {
            List<object> lst = new List<object>();
            // Rows go child by child, each with its name row first.
            foreach (MinorChild c in Children) lst.AddRange(c.Rows);
            return lst.ToArray();
        }
    }

    /// <summary>A minor (or other relative) whose income is clubbed: a name row and income rows.</summary>
    [Serializable]
    public class MinorChild
    {
        public const string CdName = "Mnr_Name";

        /// <summary>A new minor has a blank income row for each clubbed-income item ("071_..."), the rows its screen's grid edits.</summary>
        public MinorChild()
        {
            // The name row starts pre-coded with the minors' module, so an unnamed child still has
            // a row that AddMinorData can recognise.
            NameItem = new Anx_Misc_Prm { P_Fix_Cd = CdName, Module = eModules.FYEndMinorYrAC.ToString() };
            Incomes = Array.ConvertAll(MasterParams.Instance["071", 5], Anx_Misc_Prm.CreateBlankItem);
        }

        /// <summary>The name row, edited by the screen (M_Desc name, P_Sections relation, P_Items PAN, MCust_Id file).</summary>
        public Anx_Misc_Prm NameItem { get; set; }
        public Anx_Misc_Prm[] Incomes { get; set; } = new Anx_Misc_Prm[0];

        public string Name { get { return NameItem.M_Desc; } }
        public string mRelation { get { return NameItem.P_Sections; } }
        public string mPAN { get { return NameItem.P_Items; } }

        /// <summary>
        /// Yields lazily on every enumeration, the name row first, then the current Incomes array.
        /// </summary>
        internal IEnumerable<Anx_Misc_Prm> Rows
        {
            get { yield return NameItem; foreach (Anx_Misc_Prm m in Incomes) yield return m; }
        }

        /// <summary>A stored income row takes the place of the blank row of its item.</summary>
        internal void AddIncome(Anx_Misc_Prm m)
        {
            List<Anx_Misc_Prm> lst = new List<Anx_Misc_Prm>(Incomes);
            // The stored row replaces the first row with its code whose Cust_Id is still -1. When
            // there is none, it is appended, so a second stored row of one code is added after the
            // first.
            int i = lst.FindIndex(x => x.P_Fix_Cd == m.P_Fix_Cd && x.Cust_Id == -1);
            if (i >= 0) lst[i] = m; else lst.Add(m);
            Incomes = lst.ToArray();
        }

        /// <summary>
        /// A child is shown by its name.
        /// </summary>
        public override string ToString() { return Name; }
    }

    #endregion

    #region FBT, service tax

    [Serializable]
    public class FbtInfo : ReqSsnKey
    {
        /// <summary>
        /// Codes of the miscellaneous rows and of the challan kinds.
        /// </summary>
        public const string PfxMisc = "FbtM", CdChlnAdvCur = "FbtChln_FbtCur", CdChlnAdvNxt = "FbtChln_FbtNxt", CdChlnSa = "FbtChln_FbtSa";

        public FbtInfo() { }
        public FbtInfo(int pYearCN) { Year_CN = pYearCN; }

        public int Year_CN { get; set; } = 1;
        public Fbt_Anex[] FbtMn { get; set; } = new Fbt_Anex[0];
        public Fbt_Anex[] FbtMisc { get; set; } = new Fbt_Anex[0];
        public Anx_Tax_Pd_Ast[] FbtChln_AdvCur { get; set; } = new Anx_Tax_Pd_Ast[0];
        public Anx_Tax_Pd_Ast[] FbtChln_Sa { get; set; } = new Anx_Tax_Pd_Ast[0];
        /// <summary>The filed-return details; a blank one until some are stored (the screen binds it).</summary>
        public Fbt_Return_Filed FbtReturnDtls { get; set; } = new Fbt_Return_Filed();
        public bool HasData { get { return Array.Exists(FbtMn, x => x.RowHasValue) || Array.Exists(FbtMisc, x => x.RowHasValue); } }

        public void SplitFbtModules(Fbt_Anex[] pItems)
        {
            FbtMisc = InfoUtils.Where(pItems, x => InfoUtils.Starts(x.P_Fix_Cd, PfxMisc));
            // Rows without the "FbtM" prefix, including null codes, are main rows.
            FbtMn = InfoUtils.Where(pItems, x => !InfoUtils.Starts(x.P_Fix_Cd, PfxMisc));
        }

        public void SetDefaults(long pCustId)
        {
            CustId = pCustId;
            // Annexure rows take client and year but no serial.
            foreach (Fbt_Anex[] lst in new Fbt_Anex[][] { FbtMn, FbtMisc })
                foreach (Fbt_Anex f in lst) { f.Cust_Id = pCustId; f.Year_CN = Year_CN; }
            // One counter runs through both challan lists: two advance challans and one
            // self-assessment challan get Ctr 1, 2, 3. Advance challans take the current-year code
            // when Year_CN is 1 and the next-year code otherwise.
            int lCtr = 0;
            foreach (Anx_Tax_Pd_Ast a in FbtChln_AdvCur) { a.Cust_Id = pCustId; a.P_Fix_Cd = Year_CN == 1 ? CdChlnAdvCur : CdChlnAdvNxt; a.Module = (int)eModules.IT_CHLLN_FBT; a.Ctr = ++lCtr; }
            foreach (Anx_Tax_Pd_Ast a in FbtChln_Sa) { a.Cust_Id = pCustId; a.P_Fix_Cd = CdChlnSa; a.Module = (int)eModules.IT_CHLLN_FBT; a.Ctr = ++lCtr; }
            if (FbtReturnDtls != null) { FbtReturnDtls.Cust_Id = pCustId; FbtReturnDtls.Year_CN = Year_CN; }
        }
    }

    [Serializable]
    public class FbtRetDtlsInfo : ReqSsnKey
    {
        public FbtRetDtlsInfo() { }
        public FbtRetDtlsInfo(int pYearCN) { Year_CN = pYearCN; }

        public int Year_CN { get; set; } = 1;
        public Fbt_Return_Filed[] FbtRetDtls { get; set; } = new Fbt_Return_Filed[0];
    }

    [Serializable]
    public class STaxMstInfo : ReqSsnKey
    {
        public SrvcTax_Mst[] STxMstMn { get; set; } = new SrvcTax_Mst[0];
        public SrvcTax_Mst[] DelStxMstMn { get; set; } = new SrvcTax_Mst[0];
        /// <summary>Insert the premises as they are (keeping their counters), e.g. in migration.</summary>
        public bool CompulsoryInsert { get; set; }

        /// <summary>
        /// Only the rows in STxMstMn are stamped with the client.
        /// </summary>
        public void SetCustId(long pCustId)
        {
            CustId = pCustId;
            foreach (SrvcTax_Mst m in STxMstMn) m.Cust_Id = pCustId;
        }
    }

    [Serializable]
    public class STaxChllnInfo : ReqSsnKey
    {
        public SrvcTax_Chlln[] STxChln { get; set; } = new SrvcTax_Chlln[0];
        public Mst_Partic[] MasterParticNotes { get; set; } = new Mst_Partic[0];

        public void SetCustId_Ctr(long pCustId)
        {
            CustId = pCustId;
            int lCtr = 0;
            // Challans get Ctr 1.. in array order.
            foreach (SrvcTax_Chlln c in STxChln) { c.Cust_Id = pCustId; c.Ctr = ++lCtr; }
        }
    }

    /// <summary>The service-tax returns of all premises of a client.</summary>
    [Serializable]
    public class SrvcTaxRetInfo : ReqSsnKey
    {
        public SrvcTax_Mst[] Premises { get; set; } = new SrvcTax_Mst[0];

        /// <summary>
        /// A schedule row belongs to a return when premise, service code and section all match
        /// exactly.
        /// </summary>
        static SrvcTax_Ret_Othr[] Sec(SrvcTax_Ret_Othr[] pOthr, SrvcTax_Ret_Mn pMn, string pSectn)
        {
            return InfoUtils.Where(pOthr, o => o.Premise_Ctr == pMn.Premise_Ctr && o.P_Fix_Cd == pMn.P_Fix_Cd && o.Sectn == pSectn);
        }

        /// <summary>Hands each premise its returns and each return its schedule rows.</summary>
        public void SetPremisesData(SrvcTax_Ret_Mn[] pMn, SrvcTax_Ret_Othr[] pOthr)
        {
            foreach (SrvcTax_Mst p in Premises)
            {
                // Among a premise's returns, those with a service code go to STxRetMn. The first
                // one with an empty code becomes BlankCategory, which holds the premise-level
                // schedules. For example, codes "" and "X" give STxRetMn [X] and the "" return as
                // BlankCategory.
                SrvcTax_Ret_Mn[] lMine = InfoUtils.Where(pMn, m => m.Premise_Ctr == p.Premise_Ctr);
                p.STxRetMn = InfoUtils.Where(lMine, m => m.P_Fix_Cd.Length > 0);
                p.BlankCategory = Array.Find(lMine, m => m.P_Fix_Cd.Length == 0);
                foreach (SrvcTax_Ret_Mn r in p.STxRetMn)
                {
                    r.Othr_3F1 = Sec(pOthr, r, "3F1"); r.Othr_3F2 = Sec(pOthr, r, "3F2"); r.Othr_3Othr = Sec(pOthr, r, "3Othr");
                }
                if (p.BlankCategory != null)
                {
                    SrvcTax_Ret_Mn b = p.BlankCategory;
                    p.Othr_4A1 = Sec(pOthr, b, "4A1"); p.Othr_4A2 = Sec(pOthr, b, "4A2"); p.Othr_4B = Sec(pOthr, b, "4B");
                    p.Othr_5AA = Sec(pOthr, b, "5AA"); p.Othr_5B1 = Sec(pOthr, b, "5B1"); p.Othr_5B2 = Sec(pOthr, b, "5B2");
                    p.Othr_6A = Sec(pOthr, b, "6A"); p.Othr_6B = Sec(pOthr, b, "6B");
                }
            }
        }

        static void Stamp(SrvcTax_Ret_Othr[] pRows, SrvcTax_Ret_Mn pMn, string pSectn)
        {
            // Copies the keys from the parent return, so that Sec finds the rows again when they
            // are read back. A null list is skipped.
            foreach (SrvcTax_Ret_Othr o in pRows ?? new SrvcTax_Ret_Othr[0]) { o.Cust_Id = pMn.Cust_Id; o.Premise_Ctr = pMn.Premise_Ctr; o.P_Fix_Cd = pMn.P_Fix_Cd; o.Sectn = pSectn; }
        }

        /// <summary>Gives every return and row the client, premise, service and schedule.</summary>
        public void SetNumbering(long pCustId)
        {
            CustId = pCustId;
            foreach (SrvcTax_Mst p in Premises)
            {
                p.Cust_Id = pCustId;
                foreach (SrvcTax_Ret_Mn r in p.STxRetMn)
                {
                    // The return has to get its client and premise before Stamp copies them into
                    // its rows.
                    r.Cust_Id = pCustId; r.Premise_Ctr = p.Premise_Ctr;
                    Stamp(r.Othr_3F1, r, "3F1"); Stamp(r.Othr_3F2, r, "3F2"); Stamp(r.Othr_3Othr, r, "3Othr");
                }
                if (p.BlankCategory != null)
                {
                    SrvcTax_Ret_Mn b = p.BlankCategory;
                    // The code is reset to empty, so SetPremisesData recognises this return as the
                    // premise's blank category again.
                    b.Cust_Id = pCustId; b.Premise_Ctr = p.Premise_Ctr; b.P_Fix_Cd = "";
                    Stamp(p.Othr_4A1, b, "4A1"); Stamp(p.Othr_4A2, b, "4A2"); Stamp(p.Othr_4B, b, "4B");
                    Stamp(p.Othr_5AA, b, "5AA"); Stamp(p.Othr_5B1, b, "5B1"); Stamp(p.Othr_5B2, b, "5B2");
                    Stamp(p.Othr_6A, b, "6A"); Stamp(p.Othr_6B, b, "6B");
                }
            }
        }
    }

    #endregion

    #region Final values, totals

    [Serializable]
    public class FnlValsInfo : ReqSsnKey
    {
        public FnlValsInfo() { }
        /// <summary>
        /// A null value list becomes an empty array.
        /// </summary>
        public FnlValsInfo(eModules pModule, Anx_Fnl_Vals[] pValues) { Module = pModule; FinalValues = pValues ?? new Anx_Fnl_Vals[0]; }
        public FnlValsInfo(eModules pModule, long pCustId, Anx_Fnl_Vals[] pValues) : this(pModule, pValues) { CustId = pCustId; }

        public eModules Module { get; set; }
        /// <summary>
        /// Reads and writes the inherited CustId.
        /// </summary>
        public long Cust_Id { get { return CustId; } set { CustId = value; } }
        public Anx_Fnl_Vals[] FinalValues { get; set; } = new Anx_Fnl_Vals[0];

        /// <summary>The values by key.</summary>
        public Dictionary<string, Anx_Fnl_Vals> DicFnlVals
        {
            // A new dictionary is built on every read, and a later value with the same key
            // replaces an earlier one. Two values keyed "X" leave only the second.
            get { Dictionary<string, Anx_Fnl_Vals> d = new Dictionary<string, Anx_Fnl_Vals>(); foreach (Anx_Fnl_Vals v in FinalValues) d[v.Kiy] = v; return d; }
        }
    }

    /// <summary>Summary of the clients' incomes (reserved for the summary report).</summary>
    [Serializable]
    public class FnlIncomeSummaryInfo : ReqSsnKey
    {
    }

    /// <summary>Request of the total-income register: selected clients/groups, items and conditions.</summary>
    [Serializable]
    public class TotalIncomeInfo : ReqSsnKey
    {
        /// <summary>
        /// -1 until a client is selected; SelectedGroup starts the same way.
        /// </summary>
        public long SelectedClient { get; set; } = -1;
        public long SelectedGroup { get; set; } = -1;
        public bool PrintGroupCode { get; set; }
        public bool PrintCustCd { get; set; }
        public FnlValsDesc[] FnlVals { get; set; } = new FnlValsDesc[0];
        public IncomeItemCondition[] Conditions { get; set; } = new IncomeItemCondition[0];
        public Mst_Cly_Off[] RetrievedClients { get; set; } = new Mst_Cly_Off[0];
        public Mst_Cly_Group[] RetrievedGroups { get; set; } = new Mst_Cly_Group[0];
        public Anx_Fnl_Vals[] RetrievedFinalValues { get; set; } = new Anx_Fnl_Vals[0];
    }

    #endregion

    #region Migration from last year and last year's details

    [Serializable]
    public class LastYrInfo : ReqSsnKey
    {
        public string CustCd_Old { get; set; } = "";
        public long CustId_Old { get; set; } = -1;
        public Mst_Cly_Off ClyM_Data { get; set; }
        public Mst_Cly_Group ClyM_Grp { get; set; }
        public Anx_Fnl_Vals[] FinalVals { get; set; } = new Anx_Fnl_Vals[0];
    }

    [Serializable]
    public class MigrationItCmmnInfo : ReqSsnKey
    {
        public Mst_Cly_Group[] ClyM_Grp { get; set; } = new Mst_Cly_Group[0];
        public Mst_Cly_Off[] Clients { get; set; } = new Mst_Cly_Off[0];
        public UserParam[] UserParams { get; set; } = new UserParam[0];
        public Mst_Anx_Notes[] Mst_AnxNotes { get; set; } = new Mst_Anx_Notes[0];
        public Mst_Partic[] Mst_ParticNotes { get; set; } = new Mst_Partic[0];
        public Mst_Staff[] Mst_Staff { get; set; } = new Mst_Staff[0];
        public Misc_Library[] Lybrry { get; set; } = new Misc_Library[0];
        public BrileNex.Billg0910.Data.Mst_Byl_Catgory[] Byl_MstCateg { get; set; } = new BrileNex.Billg0910.Data.Mst_Byl_Catgory[0];
        public BrileNex.Billg0910.Data.Mst_Byl_Partic[] Byl_MstPartic { get; set; } = new BrileNex.Billg0910.Data.Mst_Byl_Partic[0];
        public BrileNex.Fa0910.Data.Fa_Mst_Group[] Fa_MstGroup { get; set; } = new BrileNex.Fa0910.Data.Fa_Mst_Group[0];
        public BrileNex.Fa0910.Data.Fa_Mst_Acc[] Fa_MstAcc { get; set; } = new BrileNex.Fa0910.Data.Fa_Mst_Acc[0];
        public BrileNex.Fa0910.Data.Fa_Mst_Nrrtn[] Fa_MstNrrtn { get; set; } = new BrileNex.Fa0910.Data.Fa_Mst_Nrrtn[0];
    }

    /// <summary>Everything of one client, read for migration to the next year.</summary>
    [Serializable]
    public class MigrationItInfo : ReqSsnKey
    {
        /// <summary>
        /// Public fields, unlike the other requests. MigrAnxNotes and MigrFa are read-only views of
        /// the two flags below.
        /// </summary>
        public long CustId_Old = -1;
        public string CustCd_Old = "";
        public long CustId_New = -1;
        public bool Migr_AnxNotes;
        public bool Migr_Fa;
        public bool MigrAnxNotes { get { return Migr_AnxNotes; } }
        public bool MigrFa { get { return Migr_Fa; } }
        public Mst_Cly_Off ClyM_Data;
        public Mst_Cly_Group ClyM_Grp;
        public Mst_Cly_Group[] ClyM_Categ = new Mst_Cly_Group[0];
        public Mst_Cly_Gi[] ClyM_Gi = new Mst_Cly_Gi[0];
        public Anx_Sal_Mn[] SalMn = new Anx_Sal_Mn[0];
        public Anx_Hp_Mn[] Hp_SopMn = new Anx_Hp_Mn[0];
        public Anx_BP_Mn[] BpMn = new Anx_BP_Mn[0];
        public Anx_Bp_Dpr_Mn[] BpDprMn = new Anx_Bp_Dpr_Mn[0];
        public Anx_Bp_Dpr_Othr[] BpDprOthr = new Anx_Bp_Dpr_Othr[0];
        public Anx_Cg_Mn[] CgMn = new Anx_Cg_Mn[0];
        public Anx_Cg_Othr[] CgOthr = new Anx_Cg_Othr[0];
        public Anx_Ifos_Mn[] Ifos = new Anx_Ifos_Mn[0];
        public Anx_Notes[] AnxNotes = new Anx_Notes[0];
        public Anx_Ptnr_Benf_Mn[] BpPbMn = new Anx_Ptnr_Benf_Mn[0];
        public Anx_Tax_Pd_Ast[] Chllns = new Anx_Tax_Pd_Ast[0];
        public Anx_UAL_Mn[] UnAbsL = new Anx_UAL_Mn[0];
        public Anx_Fnl_Vals[] FnlVals = new Anx_Fnl_Vals[0];
        public SrvcTax_Mst[] MstSrvcTx = new SrvcTax_Mst[0];
        public BrileNex.Fa0910.Data.Fa_Cly_Misc Fa_ClyMisc;
        public BrileNex.Fa0910.Data.Fa_Cly_Group[] Fa_ClyGroup = new BrileNex.Fa0910.Data.Fa_Cly_Group[0];
        public BrileNex.Fa0910.Data.Fa_Cly_Acc[] Fa_ClyAcc = new BrileNex.Fa0910.Data.Fa_Cly_Acc[0];
        public BrileNex.Fa0910.Data.Fa_Cly_Tran_Mn[] Fa_ClyTranMn = new BrileNex.Fa0910.Data.Fa_Cly_Tran_Mn[0];
        public BrileNex.Fa0910.Data.Fa_Cly_Tran_Othr[] Fa_ClyTranOthr = new BrileNex.Fa0910.Data.Fa_Cly_Tran_Othr[0];
        public BrileNex.eTds0910.Data.Tds_MstDdctr TdsMstDdctr;
        public BrileNex.eTds0910.Data.Tds_MstDdctee[] TdsMstDdee = new BrileNex.eTds0910.Data.Tds_MstDdctee[0];
    }

    /// <summary>Billing data of last year's clients, carried to this year.</summary>
    [Serializable]
    public class MigrationBylClyInfo : ReqSsnKey
    {
        /// <summary>
        /// Each billing list starts empty, so an unfilled request carries no rows rather than
        /// nulls.
        /// </summary>
        public BrileNex.Billg0910.Data.Mst_Byl_Co[] Byl_MstCo { get; set; } = new BrileNex.Billg0910.Data.Mst_Byl_Co[0];
        public BrileNex.Billg0910.Data.Bill_Mn[] Byl_BylMn { get; set; } = new BrileNex.Billg0910.Data.Bill_Mn[0];
        public BrileNex.Billg0910.Data.Bill_Othr[] Byl_BylOthr { get; set; } = new BrileNex.Billg0910.Data.Bill_Othr[0];
        public BrileNex.Billg0910.Data.Rcpt_Mn[] Byl_Rcpt { get; set; } = new BrileNex.Billg0910.Data.Rcpt_Mn[0];
        public BrileNex.Billg0910.Data.BylRcpt_Adj[] Byl_Adj { get; set; } = new BrileNex.Billg0910.Data.BylRcpt_Adj[0];
    }

    #endregion
}
