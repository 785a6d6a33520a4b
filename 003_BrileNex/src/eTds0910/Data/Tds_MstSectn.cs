/*
 * Holds the fixed table of tax sections as static data and answers lookups against it by stored
 * section code, by code and return form, or by form alone. Every lookup is a linear scan of the
 * same array in declared order, so the first matching row wins and lists come out in table order.
 * SlabTdsColl reads the same table to build a rate dictionary from the 26Q and 27Q rows only, and
 * SlabTdsMaster keeps one shared SlabTdsColl. The lookup methods are instance members that use no
 * instance state, so any instance, even a blank one from the public constructor, can call them.
 */
using System;
using System.Collections.Generic;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Data
{
    #region Class Tds_MstSectn
    /// <summary>
    /// Sections under which tax is deducted / collected, per return form (TdsFormNo), with the
    /// section code the return file carries (Tds_GovtSectn) and the basic rate for a resident
    /// payee other than a company. Tds_SectnCd is what entries and challans store.
    /// </summary>
    [Serializable]
    public class Tds_MstSectn
    {
        /// <summary>
        /// Every field starts blank or zero, so an instance from the public constructor has no null
        /// strings and reports form 0 with a rate of 0.
        /// </summary>
        private string mTds_SectnCd = "";
        private string mTds_Sectn = "";
        private string mTds_GovtSectn = "";
        private string mDesc = "";
        private int mReturn_Form_No = 0;
        /// <summary>
        /// A percentage as written in the table, e.g. 2.5 for the timber rows; zero for rows the
        /// table gives no basic rate, such as the salary rows and section 195.
        /// </summary>
        private double mPc_Tds = 0;

        public Tds_MstSectn() { }

        /// <summary>
        /// Only the master table and the unknown-code fallback in GetBySectnCd build filled
        /// instances; outside code can only read them through the properties.
        /// </summary>
        private Tds_MstSectn(int pForm, string pSectnCd, string pSectn, string pGovtSectn, double pPc_Tds, string pDesc)
        {
            mReturn_Form_No = pForm;
            mTds_SectnCd = pSectnCd;
            mTds_Sectn = pSectn;
            mTds_GovtSectn = pGovtSectn;
            mPc_Tds = pPc_Tds;
            mDesc = pDesc;
        }

        public string Tds_SectnCd { get { return mTds_SectnCd; } }
        public string Tds_Sectn { get { return mTds_Sectn; } }
        public string Tds_GovtSectn { get { return mTds_GovtSectn; } }
        public string Desc { get { return mDesc; } }
        public int Return_Form_No { get { return mReturn_Form_No; } }
        public double Pc_Tds { get { return mPc_Tds; } }

        #region Master data
        /// <summary>
        /// Stored codes are unique across the table, while Tds_Sectn repeats ("192" on three salary
        /// rows) and can differ from the code, e.g. stored "6CA" for section "206CA". Row order
        /// matters because lookups return the first match and GetAllSectn4Form lists codes in this
        /// order.
        /// </summary>
        private static readonly Tds_MstSectn[] sMasterData = new Tds_MstSectn[] {
            new Tds_MstSectn(TdsFormNo.F24Q, "192", "192", "92B", 0, "Salary"),
            // the salary challans and entries carry the section of the deductor's type (DdctrType.GetSectn24Q)
            new Tds_MstSectn(TdsFormNo.F24Q, "92A", "192", "92A", 0, "Salary (Government)"),
            new Tds_MstSectn(TdsFormNo.F24Q, "92B", "192", "92B", 0, "Salary (Non-Government)"),
            new Tds_MstSectn(TdsFormNo.F26Q, "193", "193", "193", 10, "Interest on securities"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194", "194", "194", 10, "Dividends"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194A", "194A", "94A", 10, "Interest other than interest on securities"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194B", "194B", "94B", 30, "Winnings from lottery or crossword puzzle"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194BB", "194BB", "4BB", 30, "Winnings from horse race"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194C", "194C", "94C", 2, "Payments to contractors and sub-contractors"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194D", "194D", "94D", 10, "Insurance commission"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194EE", "194EE", "4EE", 20, "Payments in respect of deposits under National Savings Scheme"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194F", "194F", "94F", 20, "Payments on account of repurchase of units by Mutual Fund or UTI"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194G", "194G", "94G", 10, "Commission, prize etc. on sale of lottery tickets"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194H", "194H", "94H", 10, "Commission or brokerage"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194I", "194I", "94I", 10, "Rent"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194J", "194J", "94J", 10, "Fees for professional or technical services"),
            new Tds_MstSectn(TdsFormNo.F26Q, "194LA", "194LA", "4LA", 10, "Compensation on acquisition of immovable property"),
            new Tds_MstSectn(TdsFormNo.F27Q, "194E", "194E", "94E", 10, "Payments to non-resident sportsmen or sports association"),
            new Tds_MstSectn(TdsFormNo.F27Q, "195", "195", "195", 0, "Other sums payable to a non-resident"),
            new Tds_MstSectn(TdsFormNo.F27Q, "196A", "196A", "96A", 20, "Income in respect of units of non-residents"),
            new Tds_MstSectn(TdsFormNo.F27Q, "196B", "196B", "96B", 10, "Payments in respect of units to an offshore fund"),
            new Tds_MstSectn(TdsFormNo.F27Q, "196C", "196C", "96C", 10, "Income from foreign currency bonds or GDR"),
            new Tds_MstSectn(TdsFormNo.F27Q, "196D", "196D", "96D", 20, "Income of foreign institutional investors from securities"),
            new Tds_MstSectn(TdsFormNo.F27EQ, "6CA", "206CA", "6CA", 1, "Alcoholic liquor for human consumption"),
            new Tds_MstSectn(TdsFormNo.F27EQ, "6CB", "206CB", "6CB", 2.5, "Timber obtained under forest lease"),
            new Tds_MstSectn(TdsFormNo.F27EQ, "6CC", "206CC", "6CC", 2.5, "Timber obtained by any mode other than a forest lease"),
            new Tds_MstSectn(TdsFormNo.F27EQ, "6CD", "206CD", "6CD", 2.5, "Any other forest produce not being timber or tendu leaves"),
            new Tds_MstSectn(TdsFormNo.F27EQ, "6CE", "206CE", "6CE", 1, "Scrap"),
            new Tds_MstSectn(TdsFormNo.F27EQ, "6CF", "206CF", "6CF", 2, "Parking lot"),
            new Tds_MstSectn(TdsFormNo.F27EQ, "6CG", "206CG", "6CG", 2, "Toll plaza"),
            new Tds_MstSectn(TdsFormNo.F27EQ, "6CH", "206CH", "6CH", 2, "Mining and quarrying"),
            new Tds_MstSectn(TdsFormNo.F27EQ, "6CI", "206CI", "6CI", 5, "Tendu leaves")
        };

        /// <summary>
        /// Returns the shared array itself, the same one the lookups and SlabTdsColl scan.
        /// </summary>
        public static Tds_MstSectn[] MasterData { get { return sMasterData; } }
        #endregion

        /// <summary>
        /// The section with this code (first form that has it); a blank section when unknown.
        /// </summary>
        public Tds_MstSectn GetBySectnCd(string pSectnCd)
        {
            // The comparison is exact and case-sensitive: "194C" finds the contractors row with
            // form 26Q, return-file section "94C" and rate 2, while "194c" finds nothing. A null
            // code matches no row.
            foreach (Tds_MstSectn lSectn in sMasterData)
                if (lSectn.mTds_SectnCd == pSectnCd)
                    return lSectn;
            // For an unknown code such as "XYZ" this builds a new instance with form 0, code and
            // section both "XYZ", a blank return-file section and rate 0; a null code becomes "".
            // Each call makes a fresh object, so callers always get a section rather than null.
            return new Tds_MstSectn(0, pSectnCd ?? "", pSectnCd ?? "", "", 0, "");
        }

        /// <summary>
        /// The section with this code in this form's list; null when the form has no such section.
        /// </summary>
        public Tds_MstSectn GetBySectnCdFormNo(string pSectnCd, int pFormNo)
        {
            // Both parts must match: ("6CA", F27EQ) finds the liquor row, while ("6CA", F26Q)
            // returns null, where GetBySectnCd would still find it.
            foreach (Tds_MstSectn lSectn in sMasterData)
                if (lSectn.mTds_SectnCd == pSectnCd && lSectn.mReturn_Form_No == pFormNo)
                    return lSectn;
            return null;
        }

        /// <summary>
        /// Section codes of one return form.
        /// </summary>
        public IEnumerable<string> GetAllSectn4Form(int pFormNo)
        {
            // A new list on every call; a form number with no rows gives an empty list, never
            // null. For F24Q the result is "192", "92A", "92B" in that order.
            List<string> lCds = new List<string>();
            foreach (Tds_MstSectn lSectn in sMasterData)
                if (lSectn.mReturn_Form_No == pFormNo)
                    lCds.Add(lSectn.mTds_SectnCd);
            return lCds;
        }
    }
    #endregion

    #region Slab rates
    /// <summary>
    /// Rate of one section in a rate table.
    /// </summary>
    [Serializable]
    public class SlabTds
    {
        private string mTds_SectnCd = "";
        private double mPc_Tds = 0;

        public SlabTds(string pTds_SectnCd, double pPc_Tds)
        {
            mTds_SectnCd = pTds_SectnCd;
            mPc_Tds = pPc_Tds;
        }

        public string Tds_SectnCd { get { return mTds_SectnCd; } }
        public double Pc_Tds { get { return mPc_Tds; } }
    }

    /// <summary>
    /// Rate tables by name; the table "eTds08" (deduction at source, 26Q and 27Q sections) holds
    /// the basic rates of Tds_MstSectn.
    /// </summary>
    public class SlabTdsColl
    {
        public const string TblTds = "eTds08";

        /// <summary>
        /// Only the name TblTds is recognised, compared exactly; any other name returns an empty
        /// dictionary. The dictionary is rebuilt on each call, so changes a caller makes to it do
        /// not reach later calls.
        /// </summary>
        public Dictionary<string, SlabTds> GetSlabTable(string pTable)
        {
            Dictionary<string, SlabTds> lTbl = new Dictionary<string, SlabTds>();
            if (pTable == TblTds)
            {
                // Only 26Q and 27Q rows enter, keyed by stored code: table["194C"].Pc_Tds is 2 and
                // table["196A"].Pc_Tds is 20, while "192" and "6CA" are absent. Assigning through
                // the indexer means a repeated code would keep the later row instead of throwing.
                foreach (Tds_MstSectn lSectn in Tds_MstSectn.MasterData)
                    if (lSectn.Return_Form_No == TdsFormNo.F26Q || lSectn.Return_Form_No == TdsFormNo.F27Q)
                        lTbl[lSectn.Tds_SectnCd] = new SlabTds(lSectn.Tds_SectnCd, lSectn.Pc_Tds);
            }
            return lTbl;
        }
    }

    /// <summary>
    /// The one rate table collection of the program.
    /// </summary>
    public static class SlabTdsMaster
    {
        private static readonly SlabTdsColl sInstance = new SlabTdsColl();

        /// <summary>
        /// Typed as object, so callers must cast to SlabTdsColl to reach GetSlabTable; the single
        /// instance is created once, when the class is first used.
        /// </summary>
        public static object Instance { get { return sInstance; } }
    }
    #endregion
}
