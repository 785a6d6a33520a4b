/*
 * Holds the data model for a client's service-tax filings. A premise row (SrvcTax_Mst) owns one
 * return row per service code (SrvcTax_Ret_Mn), and each return owns schedule rows
 * (SrvcTax_Ret_Othr) keyed by section and counter. Challans (SrvcTax_Chlln) hang directly off the
 * client. The Table, Data, Column and Reference attributes map each class to a table and chain
 * cascading deletes from the client down to the schedule rows. The list classes at the end look up
 * returns by code, pick half-years and sort schedule rows by month.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using System.Windows.Forms;

namespace BrileNex.ITax0910.Data
{
    /// <summary>
    /// A service-tax registered premise of a client (key Cust_Id, Premise_Ctr). Its returns are one
    /// SrvcTax_Ret_Mn per taxable service (P_Fix_Cd) plus one with a blank code (BlankCategory)
    /// that holds the premise-wide schedules 4A1 ... 6B.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "SrvcTax_Mst")]
    public class SrvcTax_Mst : iCustId
    {
        /// <summary>
        /// Together with Premise_Ctr this forms the key. The Reference cascades deletes from
        /// Mst_Cly_Off, so removing the client removes its premises and, through the references
        /// below, their returns and schedule rows. It starts at -1, the same as its NullValue,
        /// until a client is assigned.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        /// <summary>
        /// This counter numbers the premises within one client. SrvcTaxPremiseColl.MaxPremiseCtr
        /// reads it to report the highest counter in use.
        /// </summary>
        [Data(3), Column(Key = true)] public int Premise_Ctr { get; set; }
        /// <summary>
        /// Every master field from here on is bound with DataSourceUpdateMode.Never. A bound
        /// TextBox shows the value but never writes edits back into the property, so these fields
        /// change only through code.
        /// </summary>
        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Assee_Name { get; set; } = "";
        [Data(30, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string RegNo_Premise { get; set; } = "";
        [Data(200, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Assee_Addrs { get; set; } = "";
        [Data(10, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Assee_Pin { get; set; } = "";
        [Data(30, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Assee_Tel1 { get; set; } = "";
        [Data(30, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Assee_CodeNo { get; set; } = "";
        [Data(30, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string STC_No { get; set; } = "";
        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Cmmssnerate { get; set; } = "";
        [Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Cmmssnerate_Cd { get; set; } = "";
        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Division { get; set; } = "";
        [Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Dvsn_CodeNo { get; set; } = "";
        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Range { get; set; } = "";
        [Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Range_CodeNo { get; set; } = "";
        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Accg_Collctrte { get; set; } = "";
        [Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Accg_CodeNo { get; set; } = "";
        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Bank_Name { get; set; } = "";
        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Bank_Branch { get; set; } = "";
        [Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)] public string Bank_CodeNo { get; set; } = "";

        /// <summary>
        /// This member carries no Data or Column attribute, unlike the stored fields above. It and
        /// the arrays below hold the related return and schedule rows in memory alongside the
        /// premise.
        /// </summary>
        public SrvcTax_Ret_Mn BlankCategory { get; set; }
        /// <summary>
        /// These arrays start empty rather than null, so a loop over a freshly created premise runs
        /// zero times instead of throwing.
        /// </summary>
        public SrvcTax_Ret_Mn[] STxRetMn { get; set; } = new SrvcTax_Ret_Mn[0];
        public SrvcTax_Ret_Othr[] Othr_4A1 { get; set; } = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_4A2 { get; set; } = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_4B { get; set; } = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_5AA { get; set; } = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_5B1 { get; set; } = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_5B2 { get; set; } = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_6A { get; set; } = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_6B { get; set; } = new SrvcTax_Ret_Othr[0];

        /// <summary>
        /// Yields a label such as "&lt;RegNo_Premise&gt; - &lt;Assee_Name&gt;". Both parts default
        /// to an empty string, so an unfilled premise shows only " - ".
        /// </summary>
        public override string ToString() { return RegNo_Premise + " - " + Assee_Name; }
    }

    /// <summary>The return of one premise for one taxable service (blank code: premise-wide schedules).</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "SrvcTax_Ret_Mn")]
    public class SrvcTax_Ret_Mn : iCustId
    {
        /// <summary>
        /// Cust_Id and Premise_Ctr both reference SrvcTax_Mst with cascading delete, so deleting a
        /// premise deletes all of its returns.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(SrvcTax_Mst), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        [Data(3), Column(Key = true)]
        [Reference(typeof(SrvcTax_Mst), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public int Premise_Ctr { get; set; }
        /// <summary>
        /// This is the third key column, so one premise holds at most one return per code. The
        /// empty string is itself a valid key value, used by the blank-category return.
        /// </summary>
        [Data(30), Column(Key = true)] public string P_Fix_Cd { get; set; } = "";
        /// <summary>Return details (kept on the blank-category return of a premise).</summary>
        [Data(50, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public string Place { get; set; } = "";
        /// <summary>
        /// The date starts at UtilsDate.DateBad until it is set, either directly or through
        /// Return_Dt_Str.
        /// </summary>
        [Data, Column(NotNull = false)] public DateTime Return_Dt { get; set; } = UtilsDate.DateBad;
        /// <summary>
        /// This is a string view of Return_Dt for binding. Reading formats the date with
        /// UtilsDate.DateToString, and writing parses through UtilsDate.StringToDate, so every edit
        /// in the bound TextBox replaces Return_Dt immediately.
        /// </summary>
        [Data(10), TextBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public string Return_Dt_Str { get { return UtilsDate.DateToString(Return_Dt); } set { Return_Dt = UtilsDate.StringToDate(value); } }
        [Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public string Prmse_Cd { get; set; } = "";
        [Data(50, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public string LTU_City { get; set; } = "";
        [Data(20, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public string STRP_No { get; set; } = "";
        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public string STRP_Name { get; set; } = "";
        /// <summary>STx_Status value.</summary>
        [Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public int Constitutn { get; set; }
        /// <summary>STx_OrglRvsd / eYNChoice values.</summary>
        [Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public int Orgnl_Rvsd { get; set; }
        /// <summary>
        /// These one-digit choice fields hold combo indexes. Each stores 0 in place of null and is
        /// written back on every change because of OnPropertyChanged.
        /// </summary>
        [Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public int Large_TxPayer { get; set; }
        [Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public int Xmptd_NonTxbl { get; set; }
        [Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public int Mftrg_XmptGood { get; set; }
        [Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public int Seperate_Acc { get; set; }
        [Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public int Opted_10pc { get; set; }
        [Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)] public int Opted_C_Cr { get; set; }

        /// <summary>
        /// These per-service schedules hang off a single return, while the premise-wide ones (4A1
        /// to 6B) live on SrvcTax_Mst. They also start as empty arrays.
        /// </summary>
        public SrvcTax_Ret_Othr[] Othr_3F1 { get; set; } = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_3F2 { get; set; } = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_3Othr { get; set; } = new SrvcTax_Ret_Othr[0];

        public override string ToString()
        {
            // Looks up the display text for the service code in the shared MasterParams singleton.
            // When no parameter matches, the raw code itself is shown, which is an empty string
            // for the blank category.
            Parameter p = MasterParams.Instance.GetByPFixCd(P_Fix_Cd);
            return p == null ? P_Fix_Cd : p.P_Items;
        }
    }

    /// <summary>
    /// One row (a month, Ctr 1 = April ... 12 = March, or a serial) of a schedule (Sectn: 3F1, 3F2,
    /// 3Othr, 4A1 ... 6B) of a service-tax return.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "SrvcTax_Ret_Othr")]
    public class SrvcTax_Ret_Othr : iCustId
    {
        /// <summary>
        /// The three references together point at one SrvcTax_Ret_Mn, so deleting that return
        /// cascades to all of its schedule rows.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(SrvcTax_Ret_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        [Data(3), Column(Key = true)]
        [Reference(typeof(SrvcTax_Ret_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public int Premise_Ctr { get; set; }
        [Data(30), Column(Key = true)]
        [Reference(typeof(SrvcTax_Ret_Mn), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public string P_Fix_Cd { get; set; } = "";
        /// <summary>
        /// Together with Ctr this distinguishes rows of different schedules under the same return.
        /// A 3F1 row and a 3F2 row may therefore share the same Ctr.
        /// </summary>
        [Data(5), Column(Key = true)] public string Sectn { get; set; } = "";
        /// <summary>
        /// For monthly rows MonthStr maps Ctr to a month with (Ctr + 2) % 12 + 1. For example, Ctr
        /// 1 gives 4 (April), Ctr 9 gives 12 (December), Ctr 10 gives 1 (January) and Ctr 12 gives
        /// 3 (March). Values outside 1..12 give an empty name.
        /// </summary>
        [Data(3), Column(Key = true)] public int Ctr { get; set; }
        /// <summary>
        /// R_Str1 to R_Str6, R_Amt1 to R_Amt25 and R_Date1 to R_Date5 are generic slots. Their
        /// meaning depends on Sectn, so the same column can hold different figures in different
        /// schedules.
        /// </summary>
        [Data(100, NullValue = ""), Column(NotNull = false)] public string R_Str1 { get; set; } = "";
        /// <summary>STx_SrvcStatus value: provider or receiver of the service.</summary>
        [Data(1, NullValue = 0), Column(NotNull = false)] public int Rcvr_Prvdr { get; set; }
        [Data(3, NullValue = 0), Column(NotNull = false)] public int Xmptn_Notfctn { get; set; }
        [Data(1, NullValue = 0), Column(NotNull = false)] public int Prov_Assd { get; set; }
        /// <summary>
        /// The amounts are stored with two decimals, and a null reads back as 0.0. All 25 of them
        /// feed Tot_Amt.
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt1 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt2 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt3 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt4 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt5 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt6 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt7 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt8 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt9 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt10 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt11 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt12 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt13 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt14 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt15 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt16 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt17 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt18 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt19 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt20 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt21 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt22 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt23 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt24 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double R_Amt25 { get; set; }
        [Data(100, NullValue = ""), Column(NotNull = false)] public string R_Str2 { get; set; } = "";
        [Data(100, NullValue = ""), Column(NotNull = false)] public string R_Str3 { get; set; } = "";
        [Data(100, NullValue = ""), Column(NotNull = false)] public string R_Str4 { get; set; } = "";
        [Data(100, NullValue = ""), Column(NotNull = false)] public string R_Str5 { get; set; } = "";
        [Data(100, NullValue = ""), Column(NotNull = false)] public string R_Str6 { get; set; } = "";
        /// <summary>
        /// The dates default to UtilsDate.DateBad, like the other dates in this file.
        /// </summary>
        [Data, Column(NotNull = false)] public DateTime R_Date1 { get; set; } = UtilsDate.DateBad;
        [Data, Column(NotNull = false)] public DateTime R_Date2 { get; set; } = UtilsDate.DateBad;
        [Data, Column(NotNull = false)] public DateTime R_Date3 { get; set; } = UtilsDate.DateBad;
        [Data, Column(NotNull = false)] public DateTime R_Date4 { get; set; } = UtilsDate.DateBad;
        [Data, Column(NotNull = false)] public DateTime R_Date5 { get; set; } = UtilsDate.DateBad;
        /// <summary>
        /// These string views carry no Data attribute. They only convert through UtilsDate in both
        /// directions, so setting one overwrites the matching R_Date field.
        /// </summary>
        public string R_Date1_Str { get { return UtilsDate.DateToString(R_Date1); } set { R_Date1 = UtilsDate.StringToDate(value); } }
        public string R_Date2_Str { get { return UtilsDate.DateToString(R_Date2); } set { R_Date2 = UtilsDate.StringToDate(value); } }
        public string R_Date3_Str { get { return UtilsDate.DateToString(R_Date3); } set { R_Date3 = UtilsDate.StringToDate(value); } }
        public string R_Date4_Str { get { return UtilsDate.DateToString(R_Date4); } set { R_Date4 = UtilsDate.StringToDate(value); } }
        public string R_Date5_Str { get { return UtilsDate.DateToString(R_Date5); } set { R_Date5 = UtilsDate.StringToDate(value); } }

        /// <summary>The month of a monthly row (Ctr 1 = April ... 12 = March).</summary>
        public string MonthStr { get { return Ctr < 1 || Ctr > 12 ? "" : CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName((Ctr + 2) % 12 + 1); } }

        /// <summary>Sum of all amounts of the row (zero: the row is empty).</summary>
        public double Tot_Amt
        {
            get
            {
                // Adds every slot regardless of Sectn, including ones that schedule leaves unused.
                // For example, R_Amt1 = 1000.50 and R_Amt3 = 180.09 give 1180.59.
                return R_Amt1 + R_Amt2 + R_Amt3 + R_Amt4 + R_Amt5 + R_Amt6 + R_Amt7 + R_Amt8 + R_Amt9 + R_Amt10
                    + R_Amt11 + R_Amt12 + R_Amt13 + R_Amt14 + R_Amt15 + R_Amt16 + R_Amt17 + R_Amt18
                    + R_Amt19 + R_Amt20 + R_Amt21 + R_Amt22 + R_Amt23 + R_Amt24 + R_Amt25;
            }
        }

        /// <summary>Writes the month names of the period under "Month.&lt;n&gt;" (n from pStart).</summary>
        public static void MonthReplacements(Dictionary<string, string> pDic, int[] pMonths, int pStart)
        {
            // pMonths holds month numbers in the range GetAbbreviatedMonthName accepts. For
            // example, pMonths {4, 5, 6} with pStart 7 writes "Month.7" = "Apr", "Month.8" = "May"
            // and "Month.9" = "Jun". Existing keys are overwritten, and an empty array writes
            // nothing. The names come from the invariant culture, so they are always English.
            for (int i = 0; i < pMonths.Length; i++)
                pDic["Month." + (pStart + i)] = CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(pMonths[i]);
        }
    }

    /// <summary>A service-tax challan of a client (key Cust_Id, Acc_Srl (account head code), Ctr).</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "SrvcTax_Chlln")]
    public class SrvcTax_Chlln : iCustId
    {
        /// <summary>
        /// The Reference ties challans straight to the client record with cascading delete, not to
        /// a premise or a return.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get; set; } = -1;
        /// <summary>
        /// As coded, Cust_Id and Ctr are the only key columns. Two challans of one client therefore
        /// need different Ctr values even when Acc_Srl differs.
        /// </summary>
        [Data(4), Column(Key = true)] public int Ctr { get; set; }
        /// <summary>
        /// This column is not part of the key and may be null. Its null value reads back as an
        /// empty string.
        /// </summary>
        [Data(30, NullValue = ""), Column(NotNull = false)] public string Acc_Srl { get; set; } = "";
        [Data, Column(NotNull = false)] public DateTime From_Dt { get; set; } = UtilsDate.DateBad;
        [Data, Column(NotNull = false)] public DateTime To_Dt { get; set; } = UtilsDate.DateBad;
        [Data, Column(NotNull = false)] public DateTime Chln_Dt { get; set; } = UtilsDate.DateBad;
        /// <summary>
        /// The one-digit payment mode stores 0 in place of null. Chq_No, Chq_Dt and Drawn_On sit
        /// alongside it for the cheque details.
        /// </summary>
        [Data(1, NullValue = 0), Column(NotNull = false)] public int Pay_Mode { get; set; }
        [Data(20, NullValue = ""), Column(NotNull = false)] public string Chq_No { get; set; } = "";
        [Data, Column(NotNull = false)] public DateTime Chq_Dt { get; set; } = UtilsDate.DateBad;
        [Data(75, NullValue = ""), Column(NotNull = false)] public string Drawn_On { get; set; } = "";
        /// <summary>
        /// These five amounts make up Tot_Amt, which rounds their sum with Math.Round's default
        /// round-half-to-even. For example, 100.50 gives 100, 101.50 gives 102 and 100.49 gives
        /// 100.
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Rs_Tax { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Rs_EduCss { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Rs_EduCss2 { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Rs_Int { get; set; }
        [Data(15, Decimals = 2, NullValue = 0.0D), Column(NotNull = false)] public double Rs_Pnlty { get; set; }
        /// <summary>Serial no. and date of the challan as paid at the bank.</summary>
        [Data(20, NullValue = ""), Column(NotNull = false)] public string Chln_PdSrlNo { get; set; } = "";
        /// <summary>
        /// This date pairs with Chln_PdSrlNo and starts at UtilsDate.DateBad.
        /// </summary>
        [Data, Column(NotNull = false)] public DateTime Chln_PdSrlDt { get; set; } = UtilsDate.DateBad;

        /// <summary>
        /// These string views parse and format through UtilsDate, the same way the return and
        /// schedule dates do.
        /// </summary>
        public string From_Dt_Str { get { return UtilsDate.DateToString(From_Dt); } set { From_Dt = UtilsDate.StringToDate(value); } }
        public string To_Dt_Str { get { return UtilsDate.DateToString(To_Dt); } set { To_Dt = UtilsDate.StringToDate(value); } }
        public string Chln_Dt_Str { get { return UtilsDate.DateToString(Chln_Dt); } set { Chln_Dt = UtilsDate.StringToDate(value); } }
        public string Chq_Dt_Str { get { return UtilsDate.DateToString(Chq_Dt); } set { Chq_Dt = UtilsDate.StringToDate(value); } }
        public string Chln_PdSrlDt_Str { get { return UtilsDate.DateToString(Chln_PdSrlDt); } set { Chln_PdSrlDt = UtilsDate.StringToDate(value); } }

        /// <summary>Challan total in whole rupees.</summary>
        public int Tot_Amt { get { return (int)Math.Round(Rs_Tax + Rs_EduCss + Rs_EduCss2 + Rs_Int + Rs_Pnlty, 0); } }
    }

    #region Collections

    /// <summary>
    /// A plain list of premises whose only addition is MaxPremiseCtr. It is marked Serializable
    /// like the entity classes.
    /// </summary>
    [Serializable]
    public class SrvcTaxPremiseColl : List<SrvcTax_Mst>
    {
        /// <summary>
        /// Scans every premise and returns the largest Premise_Ctr, or 0 when the list is empty or
        /// no counter is positive. For example, counters 1, 3 and 2 give 3, so 4 is not used by any
        /// loaded premise.
        /// </summary>
        public int MaxPremiseCtr { get { int m = 0; foreach (SrvcTax_Mst p in this) m = Math.Max(m, p.Premise_Ctr); return m; } }
    }

    [Serializable]
    public class SrvcTaxRetMnColl : List<SrvcTax_Ret_Mn>
    {
        /// <summary>
        /// List.Find returns the first return whose P_Fix_Cd equals the argument exactly
        /// (case-sensitive), or null when none does. Passing "" finds the blank-category return if
        /// it is loaded.
        /// </summary>
        public SrvcTax_Ret_Mn this[string pFixCd] { get { return Find(x => x.P_Fix_Cd == pFixCd); } }
    }

    [Serializable]
    public class SrvcTaxRetOthrColl : List<SrvcTax_Ret_Othr>
    {
        /// <summary>
        /// An empty list, filled later with Add or AddRange.
        /// </summary>
        public SrvcTaxRetOthrColl() { }
        /// <summary>
        /// A null source yields an empty list instead of an ArgumentNullException from the List
        /// constructor, so a null schedule array can be passed straight in.
        /// </summary>
        public SrvcTaxRetOthrColl(IEnumerable<SrvcTax_Ret_Othr> pItems) : base(pItems ?? new SrvcTax_Ret_Othr[0]) { }

        /// <summary>Keeps the months of the first (April-September) or second half-year.</summary>
        public void PickHalfYear(bool pFirstHalf)
        {
            // Removes rows from this list in place. With true, rows with Ctr above 6 go, keeping
            // counters 1 to 6 (April to September) along with any counter of 0 or below. With
            // false, rows with Ctr up to 6 go, keeping 7 to 12 and anything above 12. For example,
            // counters 3, 6, 7 and 11 leave 3 and 6, or 7 and 11.
            RemoveAll(x => pFirstHalf ? x.Ctr > 6 : x.Ctr <= 6);
        }

        /// <summary>
        /// Sorts ascending by Ctr only, and List.Sort is not stable. Rows sharing a Ctr, such as
        /// rows from different Sectn values, may end up in any order relative to each other.
        /// </summary>
        public void SortByMonth() { Sort((x, y) => x.Ctr.CompareTo(y.Ctr)); }
    }

    #endregion
}
