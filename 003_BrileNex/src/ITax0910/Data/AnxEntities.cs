/*
 * Defines the income-tax annexure records as classes mapped by tattva2 attributes. Each stored
 * field carries Data and Column attributes, and the key fields are marked Column(Key = true).
 * Child classes name their parent through Reference attributes that declare RefDelete.Cascade. A
 * parent holds its children in array properties that have no mapping attributes, so each child's
 * leading key fields must repeat its parent's key. Read-only properties compute totals and flags
 * from the stored fields. Static builders merge stored rows with MasterParams parameters into grid
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using tattva2;
using tattva2.sql;
using tattva2.forms;

namespace BrileNex.ITax0910.Data
{
    #region Salary

    /// <summary>One employer of a client in a year (Year_CN 1 current, 2 next), key Cust_Id, Year_CN, Sal_Ctr.</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_Sal_Mn")]
    public class Anx_Sal_Mn : iCustId
    {
        /// <summary>
        /// Cust_Id, Year_CN and Sal_Ctr are the three key columns. Cust_Id starts at -1, the same
        /// value its Data attribute gives as NullValue, so a new row carries that value until a
        /// customer is assigned.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        /// <summary>
        /// Year_CN defaults to 1. Sal_Ctr starts at 0 and tells apart several employers of one
        /// client in the same year.
        /// </summary>
        [Data(1), Column(Key = true)] public int Year_CN { get; set; } = 1;
        [Data(3), Column(Key = true)] public int Sal_Ctr { get; set; }
        [Data(75, NullValue = ""), Column(NotNull = false)] public string Co_Name { get; set; } = "";
        [Data(200, NullValue = ""), Column(NotNull = false)] public string Co_Addrs { get; set; } = "";
        [Data(50, NullValue = ""), Column(NotNull = false)] public string Co_City { get; set; } = "";
        [Data(3, NullValue = 0), Column(NotNull = false)] public int Co_State { get; set; }
        [Data(6, NullValue = ""), Column(NotNull = false)] public string Co_Pin { get; set; } = "";
        [Data(10, NullValue = ""), Column(NotNull = false)] public string Emplyr_PAN { get; set; } = "";
        /// <summary>1 government, 2 PSU, 3 other, 4 (see RepSalary) ...</summary>
        [Data(1, NullValue = 0), Column(NotNull = false)] public int Catgory { get; set; } = 3;
        /// <summary>
        /// A new row assumes a full year of 12 months worked.
        /// </summary>
        [Data(2, NullValue = 0), Column(NotNull = false)] public int Mnths_Wrkd { get; set; } = 12;
        /// <summary>
        /// Sal_Amt, Prof_Tax and TDS are doubles with two decimals in the column, and they default
        /// to 0.
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Sal_Amt { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Prof_Tax { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double TDS { get; set; }

        /// <summary>Allowances ("01_Mn..."), perquisites ("01Prk...") and deductions ("01Ddn...").</summary>
        public Anx_Sal_Othr[] OthersAllc { get; set; } = new Anx_Sal_Othr[0];
        /// <summary>
        /// OthersAllc, OthersPrqs and OthersDedn are unmapped arrays of Anx_Sal_Othr. Each child's
        /// Cust_Id, Year_CN and Sal_Ctr must equal this row's. Each array starts empty rather than
        /// null.
        /// </summary>
        public Anx_Sal_Othr[] OthersPrqs { get; set; } = new Anx_Sal_Othr[0];
        public Anx_Sal_Othr[] OthersDedn { get; set; } = new Anx_Sal_Othr[0];
    }

    /// <summary>An allowance, perquisite or deduction of one employer (Anx_Sal_Mn row).</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_Sal_Othr")]
    public class Anx_Sal_Othr : iParameterObject, iCustId
    {
        /// <summary>
        /// These are the P_Fix_Cd prefixes that mark perquisite rows and deduction rows of an
        /// employer.
        /// </summary>
        public const string PfxPerq = "01Prk", PfxDedn = "01Ddn";

        /// <summary>
        /// The first three key parts repeat the parent Anx_Sal_Mn key. Each part has its own
        /// Reference to that type with Delete = RefDelete.Cascade.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Anx_Sal_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        [Data(1), Column(Key = true)]
        [Reference(typeof(Anx_Sal_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public int Year_CN { get; set; } = 1;
        [Data(3), Column(Key = true)]
        [Reference(typeof(Anx_Sal_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public int Sal_Ctr { get; set; }
        /// <summary>
        /// P_Fix_Cd and P_Ctr complete the key, so one parameter code can repeat under the same
        /// employer with different counters.
        /// </summary>
        [Data(30), Column(Key = true)] public string P_Fix_Cd { get; set; } = "";
        [Data(4), Column(Key = true)] public int P_Ctr { get; set; }
        /// <summary>
        /// Only O_Desc and Amt1 carry NpcCol settings for the dt2 grid. The other amounts and the
        /// integers have none.
        /// </summary>
        [NpcCol("dt2", Header = "D e s c r i p t i o n", Width = 350, ShowParticList = true)]
        [Data(100, NullValue = ""), Column(NotNull = false)] public string O_Desc { get; set; } = "";
        [NpcCol("dt2", Header = "A m o u n t", Width = 110, Format = "N2", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Amt1 { get; set; }
        /// <summary>
        /// Amt2 to Amt4 and Int_1 to Int_3 are stored columns, but no member of this class reads
        /// them.
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Amt2 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Amt3 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Amt4 { get; set; }
        [Data(4, NullValue = 0), Column(NotNull = false)] public int Int_1 { get; set; }
        [Data(4, NullValue = 0), Column(NotNull = false)] public int Int_2 { get; set; }
        [Data(4, NullValue = 0), Column(NotNull = false)] public int Int_3 { get; set; }

        /// <summary>
        /// P_Items and P_Amount give the iParameterObject view. They read and write O_Desc and Amt1
        /// directly, so setting P_Amount changes Amt1.
        /// </summary>
        public string P_Items { get { return O_Desc; } set { O_Desc = value; } }
        /// <summary>
        /// P_Sections is a plain auto-property with no Data or Column attribute, unlike the fields
        /// it sits beside.
        /// </summary>
        public string P_Sections { get; set; } = "";
        public double P_Amount { get { return Amt1; } set { Amt1 = value; } }
    }

    #endregion

    #region House property

    /// <summary>One house property (Hp_SO 1 self-occupied, 2 let out), key Cust_Id, Hp_SO, Hp_Ctr.</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_Hp_Mn")]
    public class Anx_Hp_Mn : iCustId
    {
        /// <summary>
        /// The key is Cust_Id, Hp_SO and Hp_Ctr. Hp_SO defaults to 1, and Hp_Ctr numbers the
        /// properties within one Hp_SO value.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        [Data(1), Column(Key = true)] public int Hp_SO { get; set; } = 1;
        [Data(3), Column(Key = true)] public int Hp_Ctr { get; set; }
        [Data(200, NullValue = ""), Column(NotNull = false)] public string Hp_Addrs { get; set; } = "";
        [Data(50, NullValue = ""), Column(NotNull = false)] public string Hp_City { get; set; } = "";
        [Data(3, NullValue = 0), Column(NotNull = false)] public int Hp_State { get; set; }
        [Data(6, NullValue = ""), Column(NotNull = false)] public string Hp_Pin { get; set; } = "";
        [Data(75, NullValue = ""), Column(NotNull = false)] public string Tenant_Nm { get; set; } = "";
        [Data(10, NullValue = ""), Column(NotNull = false)] public string Tenant_PAN { get; set; } = "";
        /// <summary>Choice of the self-occupied property taken at nil value.</summary>
        [Data(1, NullValue = 0), Column(NotNull = false)] public int Sop_Choys { get; set; }
        /// <summary>Second proviso to section 23 (2): 1 when the house is occupied on account of employment.</summary>
        [Data(1, NullValue = 0), Column(NotNull = false)] public int Hp_Add1_9th { get; set; }
        /// <summary>
        /// Annual_Val is the only base used by Annual_Val_30. Hp_NRV, the municipal tax, the
        /// unrealised rent and the two arrears fields are stored independently, and no member
        /// derives one of them from another.
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Annual_Val { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Hp_NRV { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Hp_MuncplTax { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Rent_UnRealised { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Hp_Arr_25A { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Hp_Arr_25B { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Tds { get; set; }
        /// <summary>
        /// Both the default and the NullValue of Hp_Repairs are 1. Hp_Repairs_Chk reads true only
        /// for the value 1 and writes 1 or 0. Annual_Val_30 is 0 unless that check holds and
        /// Annual_Val is positive. Otherwise it is Annual_Val × 0.3 rounded by Math.Round to whole
        /// units, which rounds halves to even. For example, 125,000 gives 37,500, and 15 gives 4.5,
        /// which rounds to 4.
        /// </summary>
        [Data(1, NullValue = 1), Column(NotNull = false)] public int Hp_Repairs { get; set; } = 1;

        /// <summary>The 30 % standard deduction (section 24 (a)) is claimed.</summary>
        public bool Hp_Repairs_Chk { get { return Hp_Repairs == 1; } set { Hp_Repairs = value ? 1 : 0; } }

        /// <summary>30 % of the net annual value.</summary>
        public double Annual_Val_30 { get { return Hp_Repairs_Chk && Annual_Val > 0 ? Math.Round(Annual_Val * 0.3, 0) : 0; } }

        /// <summary>
        /// These are Anx_Hp_Othr children keyed by this row's Cust_Id, Hp_SO and Hp_Ctr. The array
        /// starts empty.
        /// </summary>
        public Anx_Hp_Othr[] OthersDedn { get; set; } = new Anx_Hp_Othr[0];
    }

    /// <summary>A deduction (interest ...) of one house property, by parameter code.</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_Hp_Othr")]
    public class Anx_Hp_Othr : iParameterObject, iCustId
    {
        /// <summary>
        /// The first three key parts repeat the parent property's key, each referencing Anx_Hp_Mn
        /// with cascade delete declared. P_Fix_Cd and P_Ctr then pick out the deduction.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Anx_Hp_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        [Data(1), Column(Key = true)]
        [Reference(typeof(Anx_Hp_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public int Hp_SO { get; set; } = 1;
        [Data(3), Column(Key = true)]
        [Reference(typeof(Anx_Hp_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public int Hp_Ctr { get; set; }
        [Data(30), Column(Key = true)] public string P_Fix_Cd { get; set; } = "";
        [Data(4), Column(Key = true)] public int P_Ctr { get; set; }
        [Data(100, NullValue = ""), Column(NotNull = false)] public string O_Desc { get; set; } = "";
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double O_Amt1 { get; set; }

        /// <summary>
        /// This is the same iParameterObject mapping as in Anx_Sal_Othr, with O_Amt1 as the amount.
        /// P_Sections has no column.
        /// </summary>
        public string P_Items { get { return O_Desc; } set { O_Desc = value; } }
        public string P_Sections { get; set; } = "";
        public double P_Amount { get { return O_Amt1; } set { O_Amt1 = value; } }
    }

    #endregion

    #region Business: depreciation, presumptive income, vehicles

    /// <summary>One asset of a depreciation block of a business (Anx_BP_Mn row Co_Ctr).</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_Bp_Dpr_Mn")]
    [Migration(typeof(BrileNex.ITax0809.Data.Anx_Bp_Dpr_Mn))]
    public class Anx_Bp_Dpr_Mn : iCustId
    {
        /// <summary>
        /// The key is Cust_Id, Co_Ctr and Dpr_Ctr. The first two name the Anx_BP_Mn business whose
        /// DprMn array holds these objects, and Dpr_Ctr numbers the asset within that business.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Anx_BP_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        [Data(2), Column(Key = true)]
        [Reference(typeof(Anx_BP_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public int Co_Ctr { get; set; }
        [Data(4), Column(Key = true)] public int Dpr_Ctr { get; set; }
        /// <summary>100 building, 300 furniture, 500 machinery, 700 intangibles (see DprctnCateg).</summary>
        [Data(4, NullValue = 0), Column(NotNull = false)] public int Block_No { get; set; }
        /// <summary>
        /// Dpr_Rate is a whole-number rate up to three digits wide. No member of this class applies
        /// it.
        /// </summary>
        [Data(3, NullValue = 0), Column(NotNull = false)] public int Dpr_Rate { get; set; }
        [Data(100, NullValue = ""), Column(NotNull = false)] public string Itm_Desc { get; set; } = "";
        /// <summary>
        /// The opening written-down value, the two deduction amounts and the expense amount are
        /// only stored. This class computes no depreciation from them.
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Opng_Wdv { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Ded_B4 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Ded_Aftr { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Expr_Amt { get; set; }

        /// <summary>
        /// These are the additions to this asset. Each carries this row's Cust_Id, Co_Ctr and
        /// Dpr_Ctr plus its own Addn_Ctr. The array starts empty.
        /// </summary>
        public Anx_Bp_Dpr_Othr[] IndvdlDprAddtns { get; set; } = new Anx_Bp_Dpr_Othr[0];
    }

    /// <summary>An addition to an asset of a depreciation block.</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_Bp_Dpr_Othr")]
    public class Anx_Bp_Dpr_Othr : iCustId
    {
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Anx_Bp_Dpr_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        [Data(2), Column(Key = true)]
        [Reference(typeof(Anx_Bp_Dpr_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public int Co_Ctr { get; set; }
        [Data(4), Column(Key = true)]
        [Reference(typeof(Anx_Bp_Dpr_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public int Dpr_Ctr { get; set; }
        [Data(4), Column(Key = true)] public int Addn_Ctr { get; set; }
        [Data(100, NullValue = ""), Column(NotNull = false)] public string Addn_Desc { get; set; } = "";
        /// <summary>
        /// Addn_Amt is an int, unlike the asset's double amounts. Rate_Addtnl is a whole-number
        /// rate kept per addition.
        /// </summary>
        [Data(15, NullValue = 0), Column(NotNull = false)] public int Addn_Amt { get; set; }
        [Data(3, NullValue = 0), Column(NotNull = false)] public int Rate_Addtnl { get; set; }
        /// <summary>
        /// Both dates start at UtilsDate.DateBad, so an unset date holds that marker rather than
        /// DateTime.MinValue.
        /// </summary>
        [Data, Column(NotNull = false)] public DateTime Addn_Date { get; set; } = UtilsDate.DateBad;
        [Data, Column(NotNull = false)] public DateTime Put2Use_Date { get; set; } = UtilsDate.DateBad;

        /// <summary>
        /// These are string forms of the two dates. Every read converts through
        /// UtilsDate.DateToString and every write through StringToDate, and nothing is cached.
        /// </summary>
        public string Addn_Date_Str { get { return UtilsDate.DateToString(Addn_Date); } set { Addn_Date = UtilsDate.StringToDate(value); } }
        public string Put2Use_Date_Str { get { return UtilsDate.DateToString(Put2Use_Date); } set { Put2Use_Date = UtilsDate.StringToDate(value); } }
    }

    /// <summary>A business on presumptive income (sections 44AD / 44AE / 44AF: PI_Modu), key Cust_Id, PI_Ctr.</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_Bp_Pi_Mn")]
    public class Anx_Bp_Pi_Mn : iCustId
    {
        /// <summary>
        /// These are the values of PI_Modu. PI_Modu itself defaults to 0, which matches none of
        /// them until it is set.
        /// </summary>
        public const int Modu44AD = 1, Modu44AE = 2, Modu44AF = 3;

        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        /// <summary>
        /// The key is only Cust_Id and PI_Ctr, so a client's presumptive businesses are numbered
        /// without a year.
        /// </summary>
        [Data(3), Column(Key = true)] public int PI_Ctr { get; set; }
        [Data(1, NullValue = 0), Column(NotNull = false)] public int PI_Modu { get; set; }
        [Data(75, NullValue = ""), Column(NotNull = false)] public string Co_Name { get; set; } = "";
        /// <summary>Gross receipts (44AD), or amount per heavy vehicle and month (44AE).</summary>
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Gross_Amt { get; set; }
        /// <summary>Amount per light vehicle and month (44AE).</summary>
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Gross_Amt2 { get; set; }
        /// <summary>
        /// No_Month and No_Month2 pair with Gross_Amt and Gross_Amt2. Deemd_Incm and Deemd_Incm2
        /// hold the deemed incomes as stored whole numbers; this class does not compute them.
        /// </summary>
        [Data(2, NullValue = 0), Column(NotNull = false)] public int No_Month { get; set; }
        [Data(2, NullValue = 0), Column(NotNull = false)] public int No_Month2 { get; set; }
        [Data(15, NullValue = 0), Column(NotNull = false)] public int Deemd_Incm { get; set; }
        [Data(15, NullValue = 0), Column(NotNull = false)] public int Deemd_Incm2 { get; set; }

        /// <summary>
        /// Both arrays hold Anx_Bp_Pi_Othr. In storage the two lists are told apart only by each
        /// child's O_Type.
        /// </summary>
        public Anx_Bp_Pi_Othr[] IndividualAddns { get; set; } = new Anx_Bp_Pi_Othr[0];
        public Anx_Bp_Pi_Othr[] IndividualDedns { get; set; } = new Anx_Bp_Pi_Othr[0];

        /// <summary>
        /// TotAddn and TotDedn sum O_Amt over their arrays in int, giving 0 for an empty array.
        /// NetValue adds them to the deemed incomes in int and widens the result to double. For
        /// example, Deemd_Incm 80,000, Deemd_Incm2 0, additions of 5,000 and 2,000 and a deduction
        /// of 3,000 give 84,000.
        /// </summary>
        public int TotAddn { get { int t = 0; foreach (Anx_Bp_Pi_Othr o in IndividualAddns) t += o.O_Amt; return t; } }
        public int TotDedn { get { int t = 0; foreach (Anx_Bp_Pi_Othr o in IndividualDedns) t += o.O_Amt; return t; } }
        /// <summary>Deemed income plus additions less deductions.</summary>
        public double NetValue { get { return Deemd_Incm + Deemd_Incm2 + TotAddn - TotDedn; } }
    }

    /// <summary>An addition (O_Type 1) or deduction (2) to a presumptive income.</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_Bp_Pi_Othr")]
    public class Anx_Bp_Pi_Othr : iCustId
    {
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Anx_Bp_Pi_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        [Data(3), Column(Key = true)]
        [Reference(typeof(Anx_Bp_Pi_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public int PI_Ctr { get; set; }
        /// <summary>
        /// O_Type is part of the key, so an addition and a deduction may share the same O_Ctr under
        /// one PI_Ctr.
        /// </summary>
        [Data(1), Column(Key = true)] public int O_Type { get; set; } = 1;
        [Data(3), Column(Key = true)] public int O_Ctr { get; set; }
        [Data(100, NullValue = ""), Column(NotNull = false)] public string O_Name { get; set; } = "";
        [Data(15, NullValue = 0), Column(NotNull = false)] public int O_Amt { get; set; }
    }

    /// <summary>Heavy / light goods vehicle codes of section 44AE.</summary>
    public static class Anx_BP_Vehcl_Mpg
    {
        /// <summary>Anx_BP_Othr.HvyLight of a goods carriage: heavy, or light (other) carriage.</summary>
        public enum eVehType { HEAVY = 1, CARRIAGE = 2 }
    }

    #endregion

    #region Advance tax, fixed-asset schedule

    /// <summary>One line of the advance-tax estimate (quarter instalments), key Cust_Id, P_Fix_Cd.</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_AdvTx_Cal")]
    public class Anx_AdvTx_Cal : iCustId
    {
        /// <summary>
        /// The key is Cust_Id and P_Fix_Cd, so there is one line per advance-tax parameter code and
        /// no year in the key.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        [Data(30), Column(Key = true)] public string P_Fix_Cd { get; set; } = "";
        [Data(100, NullValue = ""), Column(NotNull = false)] public string C_Desc { get; set; } = "";
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double CurrIncm { get; set; }
        /// <summary>
        /// The four instalment amounts are stored independently of CurrIncm and of each other.
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double C_Q1Amt { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double C_Q2Amt { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double C_Q3Amt { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double C_Q4Amt { get; set; }

        /// <summary>
        /// Any non-zero amount gives the row a value. C_Desc is not tested, so a row with only a
        /// description reads as empty.
        /// </summary>
        public bool RowHasValue { get { return CurrIncm != 0 || C_Q1Amt != 0 || C_Q2Amt != 0 || C_Q3Amt != 0 || C_Q4Amt != 0; } }

        /// <summary>
        /// One line per advance-tax parameter ("ATC" codes), the stored line where there is one; a
        /// final value saved under the same key gives the current income.
        /// </summary>
        public static Anx_AdvTx_Cal[] ConstructGridDisplayData(Anx_AdvTx_Cal[] pItems, Anx_Fnl_Vals[] pFnlVals)
        {
            // The result follows the order of the ATC parameters. Stored rows whose code is not an
            // ATC parameter are left out.
            List<Anx_AdvTx_Cal> lst = new List<Anx_AdvTx_Cal>();
            foreach (Parameter p in MasterParams.Instance["ATC"])
            {
                // Null inputs act as empty arrays. Array.Find takes the first stored row with the
                // same code, and that row is the caller's own object, changed in place and
                // returned. If no row matches, a fresh row with only P_Fix_Cd set is created.
                Anx_AdvTx_Cal lRow = Array.Find(pItems ?? new Anx_AdvTx_Cal[0], x => x.P_Fix_Cd == p.P_Fix_Cd) ?? new Anx_AdvTx_Cal { P_Fix_Cd = p.P_Fix_Cd };
                // The description is refreshed from the parameter on every call and overwrites any
                // stored C_Desc.
                lRow.C_Desc = p.P_Items;
                // A final value whose Kiy equals the code replaces CurrIncm; otherwise the stored
                // CurrIncm stays. For example, with parameters A and B, a stored B at 500 and a
                // final value of 1,000 for A, the result is a new A row at 1,000 followed by the
                // stored B at 500.
                Anx_Fnl_Vals lFv = Array.Find(pFnlVals ?? new Anx_Fnl_Vals[0], v => v.Kiy == p.P_Fix_Cd);
                if (lFv != null) lRow.CurrIncm = lFv.Amt;
                lst.Add(lRow);
            }
            return lst.ToArray();
        }
    }

    /// <summary>Quantitative details of an item (raw material, finished goods, traded goods).</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_ItFa_Qd")]
    public class Anx_ItFa_Qd
    {
        /// <summary>
        /// The key is Cust_Id, Year_CN, P_Fix_Cd and Itm_Ctr, so items are numbered under each
        /// parameter code and year. Unlike the other annexure classes, this one does not implement
        /// iCustId.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        [Data(1), Column(Key = true)] public int Year_CN { get; set; } = 1;
        [Data(30), Column(Key = true)] public string P_Fix_Cd { get; set; } = "";
        [Data(3), Column(Key = true)] public int Itm_Ctr { get; set; }
        [Data(75, NullValue = ""), Column(NotNull = false)] public string Itm_Name { get; set; } = "";
        [Data(3, NullValue = 0), Column(NotNull = false)] public int Itm_Unit { get; set; }
        /// <summary>
        /// Quantities carry three decimals. No member derives closing stock, consumption or
        /// shortage from the others.
        /// </summary>
        [Data(15, Decimals = 3, NullValue = 0.0D), Column(NotNull = false)] public double Opng_Stk { get; set; }
        [Data(15, Decimals = 3, NullValue = 0.0D), Column(NotNull = false)] public double Prchs_Prv { get; set; }
        [Data(15, Decimals = 3, NullValue = 0.0D), Column(NotNull = false)] public double Sales { get; set; }
        [Data(15, Decimals = 3, NullValue = 0.0D), Column(NotNull = false)] public double Clsg_Stk { get; set; }
        [Data(15, Decimals = 3, NullValue = 0.0D), Column(NotNull = false)] public double Prvs_Cnsmptn { get; set; }
        [Data(15, Decimals = 3, NullValue = 0.0D), Column(NotNull = false)] public double Yld_Fp { get; set; }
        [Data(15, Decimals = 3, NullValue = 0.0D), Column(NotNull = false)] public double Yld_Pc { get; set; }
        [Data(15, Decimals = 3, NullValue = 0.0D), Column(NotNull = false)] public double Shortg_Xcs { get; set; }

        /// <summary>
        /// Only the name and the opening, purchase, sales and closing quantities decide whether the
        /// row has a value. A row with only consumption, yields or shortage reads as empty.
        /// </summary>
        public bool RowHasValue { get { return Itm_Name.Length > 0 || Opng_Stk != 0 || Prchs_Prv != 0 || Sales != 0 || Clsg_Stk != 0; } }
    }

    #endregion

    #region Fringe benefit tax

    /// <summary>One fringe-benefit item with its quarterly amounts, key Cust_Id, Year_CN, P_Fix_Cd, F_Ctr.</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Fbt_Anex")]
    public class Fbt_Anex : iCustId
    {
        /// <summary>
        /// The key is Cust_Id, Year_CN, P_Fix_Cd and F_Ctr. Construct reassigns F_Ctr on every grid
        /// build.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        [Data(1), Column(Key = true)] public int Year_CN { get; set; } = 1;
        [Data(30), Column(Key = true)] public string P_Fix_Cd { get; set; } = "";
        [Data(3), Column(Key = true)] public int F_Ctr { get; set; }
        [Data(100, NullValue = ""), Column(NotNull = false)] public string F_Desc { get; set; } = "";
        /// <summary>
        /// F_PerCent is six digits wide with two decimals. Construct fills it from the parameter
        /// only while it is 0.
        /// </summary>
        [Data(6, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_PerCent { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_TaxblAmt { get; set; }
        /// <summary>
        /// Each quarter has five inputs. Gross, BS, Reimb and OHd add to the quarter total, and Ded
        /// subtracts from it.
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_GrossQ1 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_GrossQ2 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_GrossQ3 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_GrossQ4 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_BSQ1 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_BSQ2 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_BSQ3 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_BSQ4 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_ReimbQ1 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_ReimbQ2 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_ReimbQ3 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_ReimbQ4 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_OHdQ1 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_OHdQ2 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_OHdQ3 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_OHdQ4 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_DedQ1 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_DedQ2 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_DedQ3 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double F_DedQ4 { get; set; }

        /// <summary>
        /// Quarter total = Gross + BS + Reimb + OHd − Ded. For example, 1,000 + 200 + 100 + 50 −
        /// 150 = 1,200.
        /// </summary>
        public double F_TotQ1Gross { get { return F_GrossQ1 + F_BSQ1 + F_ReimbQ1 + F_OHdQ1 - F_DedQ1; } }
        public double F_TotQ2Gross { get { return F_GrossQ2 + F_BSQ2 + F_ReimbQ2 + F_OHdQ2 - F_DedQ2; } }
        public double F_TotQ3Gross { get { return F_GrossQ3 + F_BSQ3 + F_ReimbQ3 + F_OHdQ3 - F_DedQ3; } }
        public double F_TotQ4Gross { get { return F_GrossQ4 + F_BSQ4 + F_ReimbQ4 + F_OHdQ4 - F_DedQ4; } }
        /// <summary>
        /// These are yearly sums per component. F_Tot_Add groups the three adding components, so
        /// F_TotGross equals F_Tot_PL + F_Tot_Add − F_Tot_Ded up to floating-point rounding.
        /// </summary>
        public double F_Tot_PL { get { return F_GrossQ1 + F_GrossQ2 + F_GrossQ3 + F_GrossQ4; } }
        public double F_Tot_BS { get { return F_BSQ1 + F_BSQ2 + F_BSQ3 + F_BSQ4; } }
        public double F_Tot_RI { get { return F_ReimbQ1 + F_ReimbQ2 + F_ReimbQ3 + F_ReimbQ4; } }
        public double F_Tot_OHd { get { return F_OHdQ1 + F_OHdQ2 + F_OHdQ3 + F_OHdQ4; } }
        public double F_Tot_Ded { get { return F_DedQ1 + F_DedQ2 + F_DedQ3 + F_DedQ4; } }
        public double F_Tot_Add { get { return F_Tot_BS + F_Tot_RI + F_Tot_OHd; } }
        public double F_TotGross { get { return F_TotQ1Gross + F_TotQ2Gross + F_TotQ3Gross + F_TotQ4Gross; } }
        /// <summary>
        /// RowHasValue tests the yearly totals, not each quarter. Amounts that cancel inside a
        /// total, such as BS 100 and OHd −100, add nothing to the test.
        /// </summary>
        public bool RowHasValue { get { return F_Tot_PL != 0 || F_Tot_Add != 0 || F_Tot_Ded != 0 || F_TaxblAmt != 0; } }

        /// <summary>The fringe-benefit grid: one row per fringe benefit (a "Fbt" parameter carrying its per cent), stored rows kept.</summary>
        public static Fbt_Anex[] ConstructGridDisplayData(Fbt_Anex[] pItems)
        {
            // Only Fbt parameters with a non-empty P_Code become rows, because P_Code supplies the
            // per cent.
            return Construct(pItems, Array.FindAll(MasterParams.Instance["Fbt"], p => p.P_Code.Length > 0));
        }

        /// <summary>The grid of the other FBT particulars (FbtInfo.PfxMisc parameters).</summary>
        public static Fbt_Anex[] ConstructGridDisplayMisc(Fbt_Anex[] pItems)
        {
            // All PfxMisc parameters are used unfiltered. Where a P_Code does not parse as a
            // number, the row's per cent stays as stored.
            return Construct(pItems, MasterParams.Instance[FbtInfo.PfxMisc]);
        }

        /// <summary>
        /// Both grids share this builder. Rows come out in parameter order and are matched to
        /// stored rows by P_Fix_Cd alone, so pItems should hold rows of a single Year_CN. Stored
        /// rows that match no parameter are left out.
        /// </summary>
        static Fbt_Anex[] Construct(Fbt_Anex[] pItems, Parameter[] pParams)
        {
            List<Fbt_Anex> lst = new List<Fbt_Anex>();
            int lCtr = 0;
            foreach (Parameter p in pParams)
            {
                // This takes the first stored row with the same code, changed in place, or else a
                // new row with only P_Fix_Cd set. A null pItems acts as empty.
                Fbt_Anex lRow = Array.Find(pItems ?? new Fbt_Anex[0], x => x.P_Fix_Cd == p.P_Fix_Cd) ?? new Fbt_Anex { P_Fix_Cd = p.P_Fix_Cd };
                // F_Ctr is renumbered 1, 2, 3 and so on in parameter order, overwriting stored
                // counters. F_Desc is always taken from the parameter.
                lRow.F_Ctr = ++lCtr;
                lRow.F_Desc = p.P_Items;
                double lPc;
                // A stored non-zero per cent is kept. Otherwise P_Code is parsed by
                // double.TryParse under the current culture, so "20" gives 20 and a failed parse
                // leaves 0.
                if (lRow.F_PerCent == 0 && double.TryParse(p.P_Code, out lPc)) lRow.F_PerCent = lPc;
                lst.Add(lRow);
            }
            return lst.ToArray();
        }
    }

    #endregion
}
