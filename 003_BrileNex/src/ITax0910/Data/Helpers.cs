/*
 * Holds the typed lists, lookups and arithmetic behind the office's client reports and return
 * schedules. The list classes over clients, annexure rows, challans and depreciation assets add
 * filters and multi-key sorts. Filters build a new list from FindAll and leave the source alone,
 * while the Sort methods reorder the list in place. TotIncClients joins a TotalIncomeInfo reply's
 * clients, groups and final values, then keeps the clients that pass every condition. TaxUtils
 * does slab tax, rounding and address splitting, DprctnBlock computes its block totals in its
 * constructor, and UserParamTypeDesc feeds a PropertyGrid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using tattva2.sql;

namespace BrileNex.ITax0910.Data
{
    #region Clients and groups

    /// <summary>A list of clients with the sorts and filters of the MIS reports.</summary>
    [Serializable]
    public class ClientColl : List<Mst_Cly_Off>
    {
        public ClientColl() { }
        /// <summary>
        /// A null source becomes an empty array, so the list starts empty instead of the base List
        /// constructor throwing on null.
        /// </summary>
        public ClientColl(IEnumerable<Mst_Cly_Off> pItems) : base(pItems ?? new Mst_Cly_Off[0]) { }

        /// <summary>The client with the id, or null.</summary>
        public Mst_Cly_Off this[long pCustId] { get { return Find(x => x.Cust_Id == pCustId); } }

        /// <summary>
        /// Results are new lists, so filters chain without changing the receiver, e.g.
        /// FilterByGroupId(5).FilterByStatus(s) narrows twice.
        /// </summary>
        ClientColl Filter(Predicate<Mst_Cly_Off> pMatch) { return new ClientColl(FindAll(pMatch)); }

        /// <summary>
        /// These filters use string equality, which is ordinal and case-sensitive, unlike the sorts
        /// below, which ignore case.
        /// </summary>
        public ClientColl FilterByGroupId(long pGrpId) { return Filter(x => x.Grp_Id == pGrpId); }
        public ClientColl FilterByAoCode(string pAoCode) { return Filter(x => x.Ao_Code == pAoCode); }
        public ClientColl FilterByWardNo(string pWardNo) { return Filter(x => x.Ward_No == pWardNo); }
        public ClientColl FilterByStatus(string pStatus) { return Filter(x => x.Status == pStatus); }

        /// <summary>
        /// Null is compared as "", so null and empty codes sort together ahead of any text; the
        /// comparison is character by character, not numeric, so "a10" sorts before "A9" because
        /// '1' &lt; '9'.
        /// </summary>
        static int Cmp(string a, string b) { return string.Compare(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase); }

        public void SortByCustCd() { Sort((x, y) => Cmp(x.Cust_Cd, y.Cust_Cd)); }
        public void SortByCustNm() { Sort((x, y) => Cmp(x.FullName, y.FullName)); }
        /// <summary>
        /// Cust_Cd breaks ties because List.Sort is unstable: without it, clients with the same AO
        /// code could come out in any order.
        /// </summary>
        public void SortByAoCode() { Sort((x, y) => { int c = Cmp(x.Ao_Code, y.Ao_Code); return c != 0 ? c : Cmp(x.Cust_Cd, y.Cust_Cd); }); }
        public void SortByWard() { Sort((x, y) => { int c = Cmp(x.Ward_No, y.Ward_No); return c != 0 ? c : Cmp(x.Cust_Cd, y.Cust_Cd); }); }
        public void SortByStatus() { Sort((x, y) => { int c = Cmp(x.Status, y.Status); return c != 0 ? c : Cmp(x.Cust_Cd, y.Cust_Cd); }); }

        /// <summary>By the date the return was filed (receipt date), then file code.</summary>
        public void SortByDate_RF()
        {
            Sort((x, y) =>
            {
                // Clients without ClyMisc get DateTime.MaxValue from DateOf, so they sort after
                // every dated client and among themselves by file code.
                int c = DateOf(x).CompareTo(DateOf(y));
                return c != 0 ? c : Cmp(x.Cust_Cd, y.Cust_Cd);
            });
        }

        /// <summary>
        /// The receipt date is read only when ClyMisc exists; the max value is the "no date" marker
        /// for the sort above.
        /// </summary>
        static DateTime DateOf(Mst_Cly_Off c) { return c.ClyMisc == null ? DateTime.MaxValue : c.ClyMisc.Ret_Rcpt_Dt; }

        /// <summary>By group code, then file code.</summary>
        public void SortByGroupCd(Dictionary<long, Mst_Cly_Group> pGroups)
        {
            Sort((x, y) =>
            {
                Mst_Cly_Group gx, gy;
                // TryGetValue leaves gx or gy null for a group id not in pGroups, and pGroups
                // itself must not be null.
                pGroups.TryGetValue(x.Grp_Id, out gx); pGroups.TryGetValue(y.Grp_Id, out gy);
                // An unknown or missing group counts as code "", so ungrouped clients sort first.
                int c = Cmp(gx == null ? "" : gx.Grp_Code, gy == null ? "" : gy.Grp_Code);
                return c != 0 ? c : Cmp(x.Cust_Cd, y.Cust_Cd);
            });
        }
    }

    /// <summary>The clients and groups of the office with lookups by id and the lists of wards and AO codes.</summary>
    public class ClientGroupHelper
    {
        private readonly ClientColl mClients;
        private readonly Mst_Cly_Group[] mGroups;
        private readonly Dictionary<long, Mst_Cly_Off> mDicClients = new Dictionary<long, Mst_Cly_Off>();
        private readonly Dictionary<long, Mst_Cly_Group> mDicGroups = new Dictionary<long, Mst_Cly_Group>();

        public ClientGroupHelper(Mst_Cly_Off[] pClients, Mst_Cly_Group[] pGroups)
        {
            // The constructor copies the array into a new list, and a null array gives an empty
            // helper.
            mClients = new ClientColl(pClients);
            mGroups = pGroups ?? new Mst_Cly_Group[0];
            // A repeated Cust_Id overwrites the earlier entry in the dictionary, while mClients
            // keeps both rows; groups behave the same way.
            foreach (Mst_Cly_Off c in mClients) mDicClients[c.Cust_Id] = c;
            foreach (Mst_Cly_Group g in mGroups) mDicGroups[g.Grp_Id] = g;
        }

        /// <summary>
        /// ToArray builds a fresh array on each read, so callers cannot reorder the held list.
        /// Groups and the dictionaries are handed out as held, so changes to them reach this
        /// helper.
        /// </summary>
        public Mst_Cly_Off[] Clients { get { return mClients.ToArray(); } }
        public Mst_Cly_Group[] Groups { get { return mGroups; } }
        public Dictionary<long, Mst_Cly_Off> DicClients { get { return mDicClients; } }
        public Dictionary<long, Mst_Cly_Group> DicGroups { get { return mDicGroups; } }

        /// <summary>
        /// Both lists are rebuilt on every read from the current clients.
        /// </summary>
        public List<string> WardNos { get { return Distinct(c => c.Ward_No); } }
        public List<string> AoCodes { get { return Distinct(c => c.Ao_Code); } }

        List<string> Distinct(Converter<Mst_Cly_Off, string> pValue)
        {
            // The case-insensitive sorted keys collapse "w1" and "W1" into one entry and return
            // the values in case-insensitive order.
            SortedDictionary<string, bool> d = new SortedDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            // Null and empty values are skipped, so clients with no ward or AO code add nothing.
            foreach (Mst_Cly_Off c in mClients) { string v = pValue(c); if (!string.IsNullOrEmpty(v)) d[v] = true; }
            return new List<string>(d.Keys);
        }
    }

    #endregion

    #region Total income register

    /// <summary>A final value that the total-income register can show: a key field marked [FnlValsDesc].</summary>
    [Serializable]
    public class FnlValsDesc : IComparable<FnlValsDesc>
    {
        private readonly FnlValsDescAttribute mAttribute;
        private readonly string mValue;

        public FnlValsDesc(FnlValsDescAttribute pAttribute, string pValue) { mAttribute = pAttribute; mValue = pValue; }

        public FnlValsDescAttribute Attribute { get { return mAttribute; } }

        /// <summary>The final-value key (Anx_Fnl_Vals.Kiy).</summary>
        public string GetValue() { return mValue; }

        /// <summary>Adds one entry per constant field of pType that carries the attribute.</summary>
        public static void GetFnlValsDesc(Type pType, FnlValsDescColl pColl)
        {
            // Only public static fields are read, which includes const fields. Fields without the
            // attribute are skipped.
            foreach (FieldInfo f in pType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                FnlValsDescAttribute a = (FnlValsDescAttribute)System.Attribute.GetCustomAttribute(f, typeof(FnlValsDescAttribute));
                // Convert.ToString turns the field's value into the key text that Anx_Fnl_Vals.Kiy
                // is matched against.
                if (a != null) pColl.Add(new FnlValsDesc(a, Convert.ToString(f.GetValue(null))));
            }
        }

        /// <summary>Adds a checkable node for this item under pParent.</summary>
        public void TreeNode(TreeNode pParent)
        {
            // The node shows the attribute's description. Tag keeps the item, so a checked node
            // can be mapped back to its key.
            TreeNode n = new TreeNode(mAttribute.Desc);
            n.Tag = this;
            pParent.Nodes.Add(n);
        }

        public ListViewItem Lvi()
        {
            // The row has two columns, description then group, and Tag holds the item as in
            // TreeNode.
            ListViewItem i = new ListViewItem(mAttribute.Desc);
            i.SubItems.Add(mAttribute.Group);
            i.Tag = this;
            return i;
        }

        public int CompareTo(FnlValsDesc pOther)
        {
            // Items order by group name (ordinal), then by the attribute's Index within a group.
            int c = string.Compare(mAttribute.Group, pOther.mAttribute.Group, StringComparison.Ordinal);
            return c != 0 ? c : mAttribute.Index.CompareTo(pOther.mAttribute.Index);
        }

        public override string ToString() { return mAttribute.Desc; }
    }

    [Serializable]
    public class FnlValsDescColl : List<FnlValsDesc>
    {
    }

    /// <summary>A condition of the total-income register: an item compared with a value.</summary>
    [Serializable]
    public class IncomeItemCondition
    {
        public IncomeItemCondition(FnlValsDesc pItem, Compare pCondition, string pValue)
        {
            IncomeItem = pItem; Condition = pCondition; ValueStr = pValue;
        }

        public FnlValsDesc IncomeItem { get; private set; }
        public Compare Condition { get; private set; }
        public string ValueStr { get; private set; }

        /// <summary>True when the amount satisfies the condition.</summary>
        public bool IsMet(double pAmount)
        {
            double v;
            // The value text is parsed with the current culture. Text that does not parse makes
            // the condition fail, so the client is dropped from the register.
            if (!double.TryParse(ValueStr, out v)) return false;
            switch (Condition)
            {
                case Compare.Equal: return pAmount == v;
                case Compare.NotEqual: return pAmount != v;
                case Compare.GreaterThan: return pAmount > v;
                case Compare.GreaterOrEqual: return pAmount >= v;
                case Compare.Lesser: return pAmount < v;
                case Compare.LesserOrEquals: return pAmount <= v;
                // Any Compare value not listed above matches every amount.
                default: return true;
            }
        }
    }

    /// <summary>One client of the total-income register with its group and final values by key.</summary>
    public class TotIncClient
    {
        public Mst_Cly_Off Client { get; private set; }
        public Mst_Cly_Group Group { get; private set; }
        public Dictionary<string, Anx_Fnl_Vals> Values { get; private set; }

        public TotIncClient(Mst_Cly_Off pClient, Mst_Cly_Group pGroup)
        {
            Client = pClient; Group = pGroup; Values = new Dictionary<string, Anx_Fnl_Vals>();
        }
    }

    /// <summary>The clients of a total-income reply that meet all the conditions, in client-code order.</summary>
    public class TotIncClients : List<TotIncClient>
    {
        public TotIncClients(TotalIncomeInfo pInfo, IncomeItemCondition[] pConditions)
        {
            // The group table is built first so each client can be given its group in one lookup;
            // clients with an unknown Grp_Id get a null Group.
            Dictionary<long, Mst_Cly_Group> lGroups = new Dictionary<long, Mst_Cly_Group>();
            foreach (Mst_Cly_Group g in pInfo.RetrievedGroups) lGroups[g.Grp_Id] = g;
            // Clients are keyed by Cust_Id, so a repeated id keeps only the last client read.
            Dictionary<long, TotIncClient> lDic = new Dictionary<long, TotIncClient>();
            foreach (Mst_Cly_Off c in pInfo.RetrievedClients)
            {
                Mst_Cly_Group g; lGroups.TryGetValue(c.Grp_Id, out g);
                lDic[c.Cust_Id] = new TotIncClient(c, g);
            }
            foreach (Anx_Fnl_Vals v in pInfo.RetrievedFinalValues)
            {
                TotIncClient t;
                // Final values of clients not in the reply are ignored, and a repeated Kiy for one
                // client keeps the last value.
                if (lDic.TryGetValue(v.Cust_Id, out t)) t.Values[v.Kiy] = v;
            }
            foreach (TotIncClient t in lDic.Values)
            {
                bool lOk = true;
                // A null condition array means no conditions, so every client is kept.
                foreach (IncomeItemCondition ic in pConditions ?? new IncomeItemCondition[0])
                {
                    Anx_Fnl_Vals v; t.Values.TryGetValue(ic.IncomeItem.GetValue(), out v);
                    // A key with no stored value is tested as amount 0. "GreaterThan 0" therefore
                    // drops such a client, while "Equal 0" keeps it. The first failed condition
                    // stops the check.
                    if (!ic.IsMet(v == null ? 0 : v.Amt)) { lOk = false; break; }
                }
                if (lOk) Add(t);
            }
            // The dictionary gives no defined order, so the result is sorted here by client code,
            // ignoring case.
            Sort((x, y) => string.Compare(x.Client.Cust_Cd, y.Client.Cust_Cd, StringComparison.OrdinalIgnoreCase));
        }
    }

    #endregion

    #region Tax helpers

    /// <summary>Reading stored final values, rounding, tax on slabs and address lines.</summary>
    public static class TaxUtils
    {
        /// <summary>The stored amount of the key, or 0.</summary>
        public static double Pick1StoredFnlValue(Dictionary<string, Anx_Fnl_Vals> pDic, string pKey)
        {
            Anx_Fnl_Vals v;
            // A null table or a missing key both give 0, so a stored zero and no value look alike
            // here.
            return (pDic != null && pDic.TryGetValue(pKey, out v)) ? v.Amt : 0;
        }

        /// <summary>The stored amount of the key (boxed double), or null when none is stored.</summary>
        public static object PickIfStoredFnlValue(Dictionary<string, Anx_Fnl_Vals> pDic, string pKey)
        {
            Anx_Fnl_Vals v;
            // The amount is boxed so callers can tell a stored 0 from no entry (null).
            return (pDic != null && pDic.TryGetValue(pKey, out v)) ? (object)v.Amt : null;
        }

        /// <summary>The amount of the key in a plain table of values, or 0.</summary>
        public static double Pick1StoredFnlValue(Dictionary<string, double> pDic, string pKey)
        {
            double v;
            return (pDic != null && pDic.TryGetValue(pKey, out v)) ? v : 0;
        }

        /// <summary>Total of the stored amounts of the keys.</summary>
        public static double PickAllStoredFnlValue(Dictionary<string, Anx_Fnl_Vals> pDic, params string[] pKeys)
        {
            double t = 0;
            // Missing keys add 0, e.g. keys A = 100 and B not stored give 100.
            foreach (string k in pKeys) t += Pick1StoredFnlValue(pDic, k);
            return t;
        }

        /// <summary>Rounds to the nearest hundred (half away from zero).</summary>
        public static double Round100(double pAmt)
        {
            // For example, 250 → 2.5 → 3 → 300, -250 → -300 and 249 → 200.
            return Math.Round(pAmt / 100, MidpointRounding.AwayFromZero) * 100;
        }

        /// <summary>
        /// Income tax (before surcharge and cess) on pIncome for the assessment year 2009-10.
        /// Individuals, HUF, AOP, BOI etc. pay 10/20/30 % above the exemption limit (150 000;
        /// 180 000 for resident women; 225 000 for senior citizens); co-operative societies and
        /// banks 10/20/30 % on 10 000/20 000; firms, domestic companies and local authorities 30 %,
        /// foreign companies 40 %. A rate in pMarginal ("30" ...) replaces the rates. The limits
        /// can be changed through the slabs year + "TxSlab1_I" / "TxSlab1Wmn" / "TxSlab1Snr" /
        /// "TxSlab1_C" (first limit, as MyTaxes reads it), "TxSlab2", "TxSlab3". The income is taxed
        /// rounded to tens (sec. 288A), as the statement of income prints it (SI_TotIncm288A).
        /// </summary>
        public static double FindTax(double pIncome, int pYear, string pStatus, Dictionary<string, ParamSlab> pSlabs, string pMarginal, Mst_Cly_Off pCly)
        {
            pIncome = FormatHelper.Rounding(pIncome, -1);
            // Zero or negative income, after rounding, returns 0 before any rate is chosen.
            if (pIncome <= 0) return 0;
            double lRate;
            // A marginal rate that parses to a positive number overrides the status and the slabs,
            // e.g. "30" on 200 000 gives 60 000.
            if (!string.IsNullOrEmpty(pMarginal) && double.TryParse(pMarginal, out lRate) && lRate > 0) return Math.Round(pIncome * lRate / 100, 0);
            string lStatus = pStatus ?? "";
            // The length check stops an empty or multi-letter status from matching:
            // "O".Contains("") is true, and "LTBPG".Contains("LT") would be too.
            if (lStatus.Length == 1 && "O".Contains(lStatus)) return Math.Round(pIncome * 0.40, 0);
            if (lStatus.Length == 1 && "LTBPG".Contains(lStatus)) return Math.Round(pIncome * 0.30, 0);
            double s1, s2, s3;
            if (lStatus.Length == 1 && "CD".Contains(lStatus))
            {
                s2 = Slab(pSlabs, pYear + "TxSlab1_C", 10000); s3 = Slab(pSlabs, pYear + "TxSlab2_C", 20000);
                double t = Math.Min(pIncome, s2) * 0.10 + Math.Max(0, Math.Min(pIncome, s3) - s2) * 0.20 + Math.Max(0, pIncome - s3) * 0.30;
                return Math.Round(t, 0);
            }
            s1 = Slab(pSlabs, pYear + "TxSlab1_I", 150000);
            // The senior check comes first, so a senior woman gets the senior limit; it applies
            // only to status "I", while the women test gets the status passed in.
            if (pCly != null && lStatus == "I" && pCly.IsSeniorCtzn(pYear)) s1 = Slab(pSlabs, pYear + "TxSlab1Snr", 225000);
            else if (pCly != null && BrileNex.ITax0910.Library.SofIUtils.IsWomenAsse(lStatus, pCly.ClyPersonal.Sex, pCly.Res_Status)) s1 = Slab(pSlabs, pYear + "TxSlab1Wmn", 180000);
            s2 = Slab(pSlabs, pYear + "TxSlab2", 300000);
            s3 = Slab(pSlabs, pYear + "TxSlab3", 500000);
            // With the defaults, income 400 000 gives (300 000 − 150 000) × 10 % + (400 000 − 300
            // 000) × 20 % = 35 000; with the senior limit it gives 7 500 + 20 000 = 27 500.
            // Max(s1, s2) and Max(s1, s3) keep a first limit above a later slab from taxing income
            // below it.
            double lTax = Math.Max(0, Math.Min(pIncome, s2) - s1) * 0.10
                        + Math.Max(0, Math.Min(pIncome, s3) - Math.Max(s1, s2)) * 0.20
                        + Math.Max(0, pIncome - Math.Max(s1, s3)) * 0.30;
            return Math.Round(lTax, 0);
        }

        static double Slab(Dictionary<string, ParamSlab> pSlabs, string pKey, double pDefault)
        {
            ParamSlab s;
            // A null table or a missing year key falls back to the built-in default passed by
            // FindTax.
            return (pSlabs != null && pSlabs.TryGetValue(pKey, out s)) ? s.DblValue : pDefault;
        }

        /// <summary>The client's correspondence address (residence when chosen, else office): five lines of 25,
        /// then state, PIN, STD code and telephone.</summary>
        public static string[] SplitClyAddrss(Mst_Cly_Prsnl pPrsnl, Mst_Cly_Off pCly)
        {
            // Only Corr_Addrs 2 picks the residence. A null pPrsnl falls back to the office
            // address, which needs pCly.
            bool lRes = pPrsnl != null && pPrsnl.Corr_Addrs == 2;
            // SplitLines always returns exactly five entries here, so indexes 0 to 4 exist even
            // for a short or empty address.
            string[] lLines = SplitLines(lRes ? pPrsnl.Res_Addrs : pCly.Off_Addrs, 25, 5);
            return lRes
                ? new string[] { lLines[0], lLines[1], lLines[2], lLines[3], lLines[4], pPrsnl.Res_State.ToString(), pPrsnl.Res_Pin, pPrsnl.Res_StdCd, pPrsnl.Res_Tel1 }
                : new string[] { lLines[0], lLines[1], lLines[2], lLines[3], lLines[4], pCly.Off_State.ToString(), pCly.Off_Pin, pCly.Off_StdCd, pCly.Off_Tel1 };
        }

        /// <summary>Breaks text into pCount lines of at most pWidth characters (at spaces where possible); missing lines are empty.</summary>
        public static string[] SplitLines(string pText, int pWidth, int pCount)
        {
            string[] lLines = new string[pCount];
            // Lines are pre-filled so unused ones are "" rather than null.
            for (int i = 0; i < pCount; i++) lLines[i] = "";
            // CR and LF become spaces, so a multi-line address is wrapped as one run of text.
            string lRest = (pText ?? "").Replace("\r", " ").Replace("\n", " ").Trim();
            for (int i = 0; i < pCount && lRest.Length > 0; i++)
            {
                // Text that fits is taken whole. On the last allowed line, longer text is cut at
                // pWidth and the rest dropped.
                if (lRest.Length <= pWidth || i == pCount - 1) { lLines[i] = lRest.Length <= pWidth ? lRest : lRest.Substring(0, pWidth); lRest = lRest.Length <= pWidth ? "" : lRest.Substring(pWidth).Trim(); continue; }
                // The search runs backward from index pWidth, so a space just after a full line
                // counts. With width 10, "hello big world" cuts at index 9, giving "hello big" and
                // "world".
                int lCut = lRest.LastIndexOf(' ', pWidth);
                // With no space, or only one at index 0, the line is cut hard at pWidth.
                if (lCut <= 0) lCut = pWidth;
                lLines[i] = lRest.Substring(0, lCut).Trim();
                lRest = lRest.Substring(lCut).Trim();
            }
            return lLines;
        }
    }

    #endregion

    #region Annexure row collections

    [Serializable]
    public class SalOthrColl : List<Anx_Sal_Othr>
    {
        public SalOthrColl() { }
        public SalOthrColl(IEnumerable<Anx_Sal_Othr> pItems) : base(pItems ?? new Anx_Sal_Othr[0]) { }
        /// <summary>
        /// The string indexer returns a new list of the rows whose code equals pFixCd exactly, not
        /// a single row.
        /// </summary>
        public SalOthrColl this[string pFixCd] { get { return new SalOthrColl(FindAll(x => x.P_Fix_Cd == pFixCd)); } }
    }

    [Serializable]
    public class MiscPrmCollection : List<Anx_Misc_Prm>
    {
        public MiscPrmCollection() { }
        public MiscPrmCollection(IEnumerable<Anx_Misc_Prm> pItems) : base(pItems ?? new Anx_Misc_Prm[0]) { }
        public MiscPrmCollection this[string pFixCd] { get { return new MiscPrmCollection(FindAll(x => x.P_Fix_Cd == pFixCd)); } }
        /// <summary>
        /// Only M_Amt1 is summed; an empty collection gives 0.
        /// </summary>
        public double TotalAmount { get { double t = 0; foreach (Anx_Misc_Prm m in this) t += m.M_Amt1; return t; } }
        /// <summary>
        /// Rows sort by counter, then by sub-counter; SortBySubCtr uses the reverse key order.
        /// </summary>
        public void SortByCounter() { Sort((x, y) => x.M_Ctr != y.M_Ctr ? x.M_Ctr.CompareTo(y.M_Ctr) : x.M_SCtr.CompareTo(y.M_SCtr)); }
        public void SortBySubCtr() { Sort((x, y) => x.M_SCtr != y.M_SCtr ? x.M_SCtr.CompareTo(y.M_SCtr) : x.M_Ctr.CompareTo(y.M_Ctr)); }
    }

    [Serializable]
    public class Xmpt11Collection : MiscPrmCollection
    {
        public Xmpt11Collection() { }
        public Xmpt11Collection(IEnumerable<Anx_Misc_Prm> pItems) : base(pItems) { }
        /// <summary>
        /// "new" hides the base indexer so the result keeps this type. Through a MiscPrmCollection
        /// reference the base indexer runs and returns the base type.
        /// </summary>
        public new Xmpt11Collection this[string pFixCd] { get { return new Xmpt11Collection(FindAll(x => x.P_Fix_Cd == pFixCd)); } }
    }

    [Serializable]
    public class XmptIncmCollection : MiscPrmCollection
    {
        public XmptIncmCollection() { }
        public XmptIncmCollection(IEnumerable<Anx_Misc_Prm> pItems) : base(pItems) { }
        public new XmptIncmCollection this[string pFixCd] { get { return new XmptIncmCollection(FindAll(x => x.P_Fix_Cd == pFixCd)); } }
    }

    [Serializable]
    public class AtcCollection : List<Anx_AdvTx_Cal>
    {
        public AtcCollection(IEnumerable<Anx_AdvTx_Cal> pItems) : base(pItems ?? new Anx_AdvTx_Cal[0]) { }
        /// <summary>The lines of the code.</summary>
        public AtcCollection this[string pFixCd] { get { return new AtcCollection(FindAll(x => x.P_Fix_Cd == pFixCd)); } }
    }

    /// <summary>Challans of all clients for the challan register.</summary>
    [Serializable]
    public class ChllnColl : List<Anx_Tax_Pd_Ast>
    {
        public ChllnColl(IEnumerable<Anx_Tax_Pd_Ast> pItems) : base(pItems ?? new Anx_Tax_Pd_Ast[0]) { }

        /// <summary>
        /// Returns a new list, leaving the register list as is.
        /// </summary>
        public ChllnColl FilterByCustId(long pCustId) { return new ChllnColl(FindAll(x => x.Cust_Id == pCustId)); }

        /// <summary>The client's challans whose code starts with pFixCd (pCustId -1: all clients), of the module (-1: all).</summary>
        public ChllnColl FilterByCustIdPfxcd(long pCustId, string pFixCd, int pModule)
        {
            // -1 for client or module and a null or empty code act as wildcards. The code match is
            // an ordinal prefix, so "B" matches both "B1" and "BX".
            return new ChllnColl(FindAll(x => (pCustId == -1 || x.Cust_Id == pCustId)
                && (string.IsNullOrEmpty(pFixCd) || x.P_Fix_Cd.StartsWith(pFixCd, StringComparison.Ordinal))
                && (pModule == -1 || x.Module == pModule)));
        }

        public void SortByCustIdPfxcdDt()
        {
            Sort((x, y) =>
            {
                // Challans order by client id, then code (ordinal), then challan date.
                int c = x.Cust_Id.CompareTo(y.Cust_Id);
                if (c == 0) c = string.CompareOrdinal(x.P_Fix_Cd, y.P_Fix_Cd);
                return c != 0 ? c : x.Chln_Dt.CompareTo(y.Chln_Dt);
            });
        }
    }

    #endregion

    #region Depreciation

    /// <summary>The assets of the depreciation schedule.</summary>
    [Serializable]
    public class DprctnColln : List<Anx_Bp_Dpr_Mn>
    {
        public DprctnColln(IEnumerable<Anx_Bp_Dpr_Mn> pItems) : base(pItems ?? new Anx_Bp_Dpr_Mn[0]) { }

        public void SortByBlockRateCtr()
        {
            Sort((x, y) =>
            {
                // Assets order by block number, then rate, then the asset counter.
                int c = x.Block_No.CompareTo(y.Block_No);
                if (c == 0) c = x.Dpr_Rate.CompareTo(y.Dpr_Rate);
                return c != 0 ? c : x.Dpr_Ctr.CompareTo(y.Dpr_Ctr);
            });
        }
    }

    /// <summary>One asset line of the depreciation schedule.</summary>
    public class DprctnItem
    {
        public DprctnItem(Anx_Bp_Dpr_Mn pDpr)
        {
            BlockNo = pDpr.Block_No; ItmDesc = pDpr.Itm_Desc; dRateBsc = pDpr.Dpr_Rate; dOpng = pDpr.Opng_Wdv;
            dDedB4 = pDpr.Ded_B4; dDedAftr = pDpr.Ded_Aftr; dExpr = pDpr.Expr_Amt;
            // Null additions become an empty array, so DprctnBlock can loop over them without a
            // check.
            Addtns = pDpr.IndvdlDprAddtns ?? new Anx_Bp_Dpr_Othr[0];
        }

        public int BlockNo;
        public string ItmDesc;
        public double dRateBsc, dOpng, dDedB4, dDedAftr, dExpr;
        public Anx_Bp_Dpr_Othr[] Addtns;
    }

    /// <summary>
    /// The assets of one block and rate with the block's written-down-value depreciation for the
    /// year 2008-09: additions put to use before 1 October 2008 get the full rate, later ones
    /// half; the additional rate of an addition (Rate_Addtnl, section 32(1)(iia)) likewise.
    /// </summary>
    public class DprctnBlock : List<DprctnItem>
    {
        /// <summary>
        /// Additions put to use on or after this date fall in the half-rate part of the block.
        /// </summary>
        public static readonly DateTime HalfYearFrom = new DateTime(2008, 10, 1);

        public DprctnBlock(IEnumerable<Anx_Bp_Dpr_Mn> pAssets)
        {
            // The rate for the whole block is the Dpr_Rate of the last asset read. With no assets
            // it stays 0, and every total is 0.
            double lRate = 0;
            foreach (Anx_Bp_Dpr_Mn d in pAssets)
            {
                DprctnItem lItem = new DprctnItem(d);
                Add(lItem);
                lRate = d.Dpr_Rate;
                dBlkTot_Opng += d.Opng_Wdv; dBlkTot_DedB4 += d.Ded_B4; dBlkTot_DedAftr += d.Ded_Aftr; dBlkTot_Expr += d.Expr_Amt;
                foreach (Anx_Bp_Dpr_Othr a in lItem.Addtns)
                {
                    // The put-to-use date is preferred, with the addition date as fallback; an
                    // addition with neither counts as full-rate.
                    DateTime lUse = UtilsDate.HasDate(a.Put2Use_Date) ? a.Put2Use_Date : a.Addn_Date;
                    bool lFull = !UtilsDate.HasDate(lUse) || lUse < HalfYearFrom;
                    // Additional depreciation is taken at Rate_Addtnl/100 in full or /200 at half,
                    // e.g. 100 000 at 20 % gives 20 000 or 10 000.
                    if (lFull) { dBlkTot_AddB4_Full += a.Addn_Amt; dBlkTot_DprAddtlFull += a.Addn_Amt * a.Rate_Addtnl / 100.0; }
                    else { dBlkTot_AddAftr_Full += a.Addn_Amt; dBlkTot_DprAddtlHalf += a.Addn_Amt * a.Rate_Addtnl / 200.0; }
                }
            }
            // The full-rate base is opening WDV plus early additions less early deductions,
            // floored at 0.
            dBlkTot_DprOnFull = Math.Max(0, dBlkTot_Opng + dBlkTot_AddB4_Full - dBlkTot_DedB4);
            // Early deductions beyond the opening value and early additions come off the half-rate
            // base. Opening 50 000, early deductions 70 000, later additions 100 000 and later
            // deductions 10 000 give a full base of 0 and a half base of 70 000.
            dBlkTot_DprOnHalf = Math.Max(0, dBlkTot_AddAftr_Full - dBlkTot_DedAftr - Math.Max(0, dBlkTot_DedB4 - dBlkTot_Opng - dBlkTot_AddB4_Full));
            double lBase = dBlkTot_Opng + dBlkTot_AddB4_Full + dBlkTot_AddAftr_Full - dBlkTot_DedB4 - dBlkTot_DedAftr;
            // A negative block base is kept as a positive gain or loss figure, and no depreciation
            // is then allowed.
            dBlkTot_GnLoss = lBase < 0 ? -lBase : 0;
            // For example, a 100 000 full base at 15 % gives 15 000, and a 70 000 half base gives
            // 70 000 × 15 / 200 = 5 250.
            dBlkTot_DprFull = Math.Round(dBlkTot_DprOnFull * lRate / 100, 0);
            dBlkTot_DprHalf = Math.Round(dBlkTot_DprOnHalf * lRate / 200, 0);
            dBlkTot_DprAddtlFull = Math.Round(dBlkTot_DprAddtlFull, 0);
            dBlkTot_DprAddtlHalf = Math.Round(dBlkTot_DprAddtlHalf, 0);
            // Total depreciation is capped at the block base, so the closing value is never below
            // 0.
            dBlkTot_Dpr = lBase <= 0 ? 0 : Math.Min(lBase, dBlkTot_DprFull + dBlkTot_DprHalf + dBlkTot_DprAddtlFull + dBlkTot_DprAddtlHalf);
            dBlkTot_Clsg = Math.Max(0, lBase - dBlkTot_Dpr);
        }

        public double dBlkTot_Opng, dBlkTot_AddB4_Full, dBlkTot_DedB4, dBlkTot_AddAftr_Full, dBlkTot_DedAftr;
        public double dBlkTot_DprOnFull, dBlkTot_DprOnHalf, dBlkTot_DprFull, dBlkTot_DprHalf, dBlkTot_DprAddtlFull, dBlkTot_DprAddtlHalf;
        public double dBlkTot_Dpr, dBlkTot_Expr, dBlkTot_GnLoss, dBlkTot_Clsg;
    }

    /// <summary>The kinds of depreciation blocks (Block_No) and their form rows.</summary>
    public static class DprctnCateg
    {
        public const int Building = 100, Furniture = 300, Machinery = 500, Intangible = 700;
        /// <summary>
        /// iValue and sDesc are parallel arrays: the same index gives a block number and its
        /// description.
        /// </summary>
        public static readonly int[] iValue = { Building, Furniture, Machinery, Intangible };
        public static readonly string[] sDesc = { "Building", "Furniture & Fittings", "Plant & Machinery", "Intangible Assets" };
        /// <summary>
        /// By form row (1 building, 2 furniture, 3 plant and machinery, 4 intangible assets): the
        /// prefix of the block's saved final values, e.g. "Mchn.TDpr.0" as the return forms read them.
        /// </summary>
        public static readonly string[] sForm = { "", "Bldg.", "Furn.", "Mchn.", "Iast." };

        public static string GetDesc(int pBlockNo)
        {
            // A block number not in iValue gives "".
            int i = Array.IndexOf(iValue, pBlockNo);
            return i < 0 ? "" : sDesc[i];
        }
    }

    #endregion

    #region Other small types

    /// <summary>An amount of the accounts (FA) carried into an annexure row.</summary>
    [Serializable]
    public class FaItItem
    {
        public FaItItem(string pDesc, double pAmount, string pFixCd, int pDrCr)
        {
            Desc = pDesc; Amount = pAmount; PFixCd = pFixCd; Dr_Cr = pDrCr;
        }

        public string Desc { get; private set; }
        public double Amount { get; private set; }
        public string PFixCd { get; private set; }
        public int Dr_Cr { get; private set; }

        /// <summary>A new annexure row with the code, description and amount, counter 1.</summary>
        public T Export<T>() where T : iParameterObject, new()
        {
            // Only code, description, amount and counter 1 are set on the new row; Dr_Cr is not
            // written.
            T t = new T();
            t.P_Fix_Cd = PFixCd; t.P_Items = Desc; t.P_Amount = Amount; t.P_Ctr = 1;
            return t;
        }
    }

    /// <summary>
    /// Shows the user parameters in a PropertyGrid: one property per "UP" master parameter,
    /// reading and writing the U_Value of the matching UserParam.
    /// </summary>
    public class UserParamTypeDesc : CustomTypeDescriptor
    {
        private readonly Parameter[] mParams;
        private readonly Dictionary<string, UserParam> mValues;

        public UserParamTypeDesc(Parameter[] pParams, Dictionary<string, UserParam> pValues)
        {
            // pValues is kept as the caller's own dictionary, so entries added by GetProperties
            // are seen by the caller.
            mParams = pParams ?? new Parameter[0]; mValues = pValues;
        }

        public override PropertyDescriptorCollection GetProperties() { return GetProperties(null); }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            List<PropertyDescriptor> lst = new List<PropertyDescriptor>();
            foreach (Parameter p in mParams)
            {
                UserParam u;
                // A parameter with no stored value gets a new UserParam added to the shared
                // dictionary, so after the grid is shown every listed parameter has an entry.
                if (!mValues.TryGetValue(p.P_Fix_Cd, out u)) { u = new UserParam(p.P_Fix_Cd, p.P_Code); mValues[p.P_Fix_Cd] = u; }
                lst.Add(new UserParamProperty(p, u));
            }
            return new PropertyDescriptorCollection(lst.ToArray());
        }

        /// <summary>
        /// The descriptor is its own owner; the properties ignore the component passed in, since
        /// each holds its own UserParam.
        /// </summary>
        public override object GetPropertyOwner(PropertyDescriptor pd) { return this; }

        class UserParamProperty : PropertyDescriptor
        {
            private readonly Parameter mParam;
            private readonly UserParam mValue;

            public UserParamProperty(Parameter pParam, UserParam pValue)
                : base(pParam.P_Fix_Cd, new Attribute[] { new DescriptionAttribute(pParam.P_Items), new DisplayNameAttribute(pParam.P_Items) })
            {
                mParam = pParam; mValue = pValue;
            }

            public override Type ComponentType { get { return typeof(UserParamTypeDesc); } }
            public override bool IsReadOnly { get { return false; } }
            public override Type PropertyType { get { return typeof(string); } }
            public override bool CanResetValue(object component) { return true; }
            public override object GetValue(object component) { return mValue.U_Value; }
            /// <summary>
            /// Reset restores P_Code as the default. ShouldSerializeValue is true when the value
            /// differs from it, which a PropertyGrid shows in bold.
            /// </summary>
            public override void ResetValue(object component) { mValue.U_Value = mParam.P_Code; }
            /// <summary>
            /// Convert.ToString turns a null value into "", and OnValueChanged tells listeners such
            /// as the grid.
            /// </summary>
            public override void SetValue(object component, object value) { mValue.U_Value = Convert.ToString(value); OnValueChanged(component, EventArgs.Empty); }
            public override bool ShouldSerializeValue(object component) { return mValue.U_Value != mParam.P_Code; }
        }
    }

    /// <summary>Sections a fringe-benefit return is filed under (FRet_Sectn holds the value).</summary>
    public static class RetFilingSec_FBT
    {
        /// <summary>
        /// sValue and sDesc are parallel arrays; index 0 maps an empty section to an empty
        /// description.
        /// </summary>
        public static readonly string[] sValue = { "", "115WD(1)", "115WD(3)", "115WH" };
        public static readonly string[] sDesc = { "", "u/s 115WD(1) - Original", "u/s 115WD(3) - In response to notice", "u/s 115WH - After notice for escaped fringe benefits" };

        /// <summary>The description of a section value ("" when unknown).</summary>
        public static string GiveDesc(string pValue)
        {
            // A section value not in sValue, including null, gives "".
            int i = Array.IndexOf(sValue, pValue);
            return i < 0 ? "" : sDesc[i];
        }
    }

    #endregion
}
