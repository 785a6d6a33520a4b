/*
 * Models the quarter 4 salary detail of one employee and that employee's chapter VI-A deduction
 * rows, both stored through tattva2 table attributes keyed by Cust_Id, DE_Module and Ctr.
 * Tds_Sal_Mn derives its salary and tax totals from the stored amounts on every read and compares
 * itself with the filed return through PrevReturnSalFvu, and each Tds_Sal_Othr row through
 * PrevReturnD6A. Revision checks are split into a PAN check, an automatic check on gross total
 * income and a manual check over the deduction rows. Clone copies an employee together with its
 * own deduction rows, and Tds_Sal_Vo names the revision state values kept in RevisionState.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tattva2;
using tattva2.csv;
using tattva2.forms;
using tattva2.sql;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Data
{
    #region Class Tds_Sal_Mn
    /// <summary>
    /// Salary detail of one employee for 24Q, quarter 4 (annexure II): salary, deductions u/s 16,
    /// other income, tax worked out and tax deducted. Its chapter VI-A rows are Individual_6A,
    /// linked by Ctr.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Tds_Sal_Mn")]
    public class Tds_Sal_Mn : ICloneable
    {
        /// <summary>
        /// With DE_Module and Ctr this forms the row key; -1 is both the starting value and the
        /// NullValue given in its Data attribute, so an unsaved row reads as having no deductor.
        /// </summary>
        private long mCust_Id = -1;
        private int mDE_Module = 0;
        private int mCtr = 0;
        private long mDdee_Id = -1;
        private int mRetFiled_No = 0;
        /// <summary>
        /// Holds one of the Tds_Sal_Vo values; starting at 0, a fresh row reads as
        /// Tds_Sal_Vo.NoChange.
        /// </summary>
        private int mRevisionState = 0;
        private int mFvu_LineNo = 0;
        private double mSal_Amt = 0;
        private double mSal_Perqst = 0;
        private double mSal_Profit = 0;
        private double mSal_10Allwc = 0;
        private double mSal_EAll = 0;
        private double mSal_PTx = 0;
        private double mIncm_Othrs = 0;
        private double mAmt_TaxOnTI = 0;
        private double mAmt_Surchrg = 0;
        private double mAmt_ECss = 0;
        private double mAmt_ECssSH = 0;
        private double mAmt_Rlf89 = 0;
        private double mAmt_Tds = 0;
        private double mAmt_TxPdEmplyr = 0;
        private string mDdee_Cd = "";
        private string mDe_Name = "";
        private string mDe_PAN = "";
        /// <summary>
        /// Starts as an empty array so the totals, the revision checks and Clone can loop without a
        /// null test; PrevTotal6A, HasChangedManual and Clone all enumerate it and would throw if
        /// it were set to null.
        /// </summary>
        private Tds_Sal_Othr[] mIndividual_6A = new Tds_Sal_Othr[0];
        private Tds_Fvu_SD mPrevReturnSalFvu = null;

        public Tds_Sal_Mn() { }

        #region Properties
        /// <summary>
        /// Declared with a reference to Tds_MstDdctr that restricts updates and cascades deletes.
        /// </summary>
        [Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Tds_MstDdctr), Update = RefUpdate.Restrict, Delete = RefDelete.Cascade), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true)]
        public int DE_Module { get { return mDE_Module; } set { mDE_Module = value; } }
        [Data(8, NullValue = 0), Column(Key = true, NotNull = true), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int Ctr { get { return mCtr; } set { mCtr = value; } }
        [Data(20, NullValue = -1L), Column(NotNull = false)]
        public long Ddee_Id { get { return mDdee_Id; } set { mDdee_Id = value; } }
        [Data(2, NullValue = 0), Column(NotNull = false)]
        public int RetFiled_No { get { return mRetFiled_No; } set { mRetFiled_No = value; } }
        [Data(2, NullValue = 0), Column(NotNull = false)]
        public int RevisionState { get { return mRevisionState; } set { mRevisionState = value; } }
        [Data(9, NullValue = 0), Column(NotNull = false)]
        public int Fvu_LineNo { get { return mFvu_LineNo; } set { mFvu_LineNo = value; } }

        /// <summary>
        /// CsvValue positions run from 0 on De_PAN and then 1 to 14 over the amounts below in
        /// declaration order, each used once; a new exported field needs a position of its own.
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(1)]
        public double Sal_Amt { get { return mSal_Amt; } set { mSal_Amt = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(2)]
        public double Sal_Perqst { get { return mSal_Perqst; } set { mSal_Perqst = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(3)]
        public double Sal_Profit { get { return mSal_Profit; } set { mSal_Profit = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(4)]
        public double Sal_10Allwc { get { return mSal_10Allwc; } set { mSal_10Allwc = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(5)]
        public double Sal_EAll { get { return mSal_EAll; } set { mSal_EAll = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(6)]
        public double Sal_PTx { get { return mSal_PTx; } set { mSal_PTx = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(7)]
        public double Incm_Othrs { get { return mIncm_Othrs; } set { mIncm_Othrs = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(8)]
        public double Amt_TaxOnTI { get { return mAmt_TaxOnTI; } set { mAmt_TaxOnTI = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(9)]
        public double Amt_Surchrg { get { return mAmt_Surchrg; } set { mAmt_Surchrg = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(10)]
        public double Amt_ECss { get { return mAmt_ECss; } set { mAmt_ECss = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(11)]
        public double Amt_ECssSH { get { return mAmt_ECssSH; } set { mAmt_ECssSH = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(12)]
        public double Amt_Rlf89 { get { return mAmt_Rlf89; } set { mAmt_Rlf89 = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(13)]
        public double Amt_Tds { get { return mAmt_Tds; } set { mAmt_Tds = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm"), CsvValue(14)]
        public double Amt_TxPdEmplyr { get { return mAmt_TxPdEmplyr; } set { mAmt_TxPdEmplyr = value; } }
        #endregion

        #region Person detail
        /// <summary>
        /// These person fields carry no Data or Column attribute, unlike the key and amount
        /// properties above.
        /// </summary>
        public string Ddee_Cd { get { return mDdee_Cd; } set { mDdee_Cd = value; } }
        public string De_Name { get { return mDe_Name; } set { mDe_Name = value; } }
        [CsvValue(0)]
        public string De_PAN { get { return mDe_PAN; } set { mDe_PAN = value; } }
        /// <summary>
        /// The setter replaces the whole array; there is no method to add a single row.
        /// </summary>
        public Tds_Sal_Othr[] Individual_6A { get { return mIndividual_6A; } set { mIndividual_6A = value; } }
        /// <summary>
        /// The salary record of the filed return this row revises; null for new rows.
        /// </summary>
        public Tds_Fvu_SD PrevReturnSalFvu { get { return mPrevReturnSalFvu; } set { mPrevReturnSalFvu = value; } }
        #endregion

        #region Totals
        /// <summary>
        /// Salary, perquisites and profits in lieu of salary less allowances exempt u/s 10.
        /// </summary>
        public double TotSalAftr10Allwc { get { return Sal_Amt + Sal_Perqst + Sal_Profit - Sal_10Allwc; } }
        /// <summary>
        /// Deductions u/s 16: entertainment allowance and tax on employment.
        /// </summary>
        public double Tot_Dedn { get { return Sal_EAll + Sal_PTx; } }
        /// <summary>
        /// Worked through: salary 500000, perquisites 20000, profits 0 and exempt allowances 30000
        /// give 490000; less entertainment allowance 0 and tax on employment 2500 gives 487500, and
        /// other income 12500 makes GTI_Amt 500000. Chapter VI-A amounts are taken off nowhere in
        /// these totals.
        /// </summary>
        public double Incm_Sal { get { return TotSalAftr10Allwc - Tot_Dedn; } }
        public double GTI_Amt { get { return Incm_Sal + Incm_Othrs; } }
        public double Tot_Ecss { get { return Amt_ECss + Amt_ECssSH; } }
        /// <summary>
        /// Tax 50000, surcharge 0 and cesses of 1000 and 500 give Net_Tax_Pybl 51500 with no relief
        /// u/s 89; with 50000 paid by the employer, Tx_Pybl_Rfnd is 1500 payable. It subtracts
        /// Amt_TxPdEmplyr, not Amt_Tds, and turns negative once the employer has paid more than the
        /// net tax.
        /// </summary>
        public double Net_Tax_Pybl { get { return Amt_TaxOnTI + Amt_Surchrg + Tot_Ecss - Amt_Rlf89; } }
        /// <summary>
        /// Tax payable (+) or refundable (-) after the tax deducted by the employer.
        /// </summary>
        public double Tx_Pybl_Rfnd { get { return Net_Tax_Pybl - Amt_TxPdEmplyr; } }
        /// <summary>
        /// Chapter VI-A amounts of the filed return for the 80CCE group (codes "e:061...",
        /// 80CCC, 80CCD) and for the other sections; the revised return adds each row's change.
        /// </summary>
        public double SalOthrTotal80C { get { return PrevTotal6A(true); } }
        public double SalOthrTotalOth { get { return PrevTotal6A(false); } }

        /// <summary>
        /// Sums filed amounts, not current ones: the O_Amt of the row held by each filed chapter
        /// VI-A record, for rows in the requested group; rows without a filed record add nothing.
        /// Example: group rows filed at 50000 and 10000, another row filed at 15000 and a new row
        /// of 20000 give 60000 for the 80CCE group and 15000 for the rest.
        /// </summary>
        private double PrevTotal6A(bool p80C)
        {
            double lTot = 0;
            foreach (Tds_Sal_Othr lOthr in mIndividual_6A)
            {
                // Group membership comes from the row's current P_Fix_Cd, so a row whose code has
                // moved into or out of the group since filing adds its filed amount under its new
                // group.
                if (lOthr.Is80CCE == p80C && lOthr.PrevReturnD6A != null && lOthr.PrevReturnD6A.PrevReturnD6A != null)
                    lTot += lOthr.PrevReturnD6A.PrevReturnD6A.O_Amt;
            }
            return lTot;
        }
        #endregion

        #region Revision
        public bool HasChangedPan()
        {
            // False when there is no filed record, so new rows never report a PAN change; the text
            // comparison itself is left to TdsRvsn.SameText.
            return mPrevReturnSalFvu != null && !TdsRvsn.SameText(De_PAN, mPrevReturnSalFvu.Emplyee_PAN);
        }
        /// <summary>
        /// Gross total income differs from the one filed.
        /// </summary>
        public bool HasChangedAuto()
        {
            // Only gross total income is compared, so a change that leaves GTI_Amt the same, such
            // as moving an amount from salary to other income, is not reported here.
            return mPrevReturnSalFvu != null && !TdsRvsn.SameAmt(GTI_Amt, mPrevReturnSalFvu.Gti_Amt);
        }
        /// <summary>
        /// One of the chapter VI-A rows was changed by hand.
        /// </summary>
        public bool HasChangedManual()
        {
            // Returns on the first changed row; an empty array gives false, and rows without a
            // filed record never count, so adding a new deduction row alone does not make this
            // true.
            foreach (Tds_Sal_Othr lOthr in mIndividual_6A)
                if (lOthr.HasChangedManual())
                    return true;
            return false;
        }
        #endregion

        public object Clone()
        {
            // MemberwiseClone copies every field, including the references to PrevReturnSalFvu and
            // to the original array, which is why the array is replaced next.
            Tds_Sal_Mn lNew = (Tds_Sal_Mn)MemberwiseClone();
            List<Tds_Sal_Othr> lOthrs = new List<Tds_Sal_Othr>();
            // Each row is cloned so edits to the copy's deduction rows leave the original's rows
            // untouched; the clones still share their PrevReturnD6A records with the originals.
            foreach (Tds_Sal_Othr lOthr in mIndividual_6A)
                lOthrs.Add((Tds_Sal_Othr)lOthr.Clone());
            lNew.mIndividual_6A = lOthrs.ToArray();
            return lNew;
        }
    }
    #endregion

    #region Class Tds_Sal_Othr
    /// <summary>
    /// One chapter VI-A deduction of an employee (24Q, quarter 4); Ctr is that of its Tds_Sal_Mn.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Tds_Sal_Othr")]
    public class Tds_Sal_Othr : ICloneable
    {
        private long mCust_Id = -1;
        private int mDE_Module = 0;
        private int mCtr = 0;
        private string mP_Fix_Cd = "";
        private string mO_Desc = "";
        private double mO_Amt = 0;
        private int mRetFiled_No = 0;
        private int mRevisionState = 0;
        private Tds_Fvu_D6A mPrevReturnD6A = null;

        [Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Tds_MstDdctr), Update = RefUpdate.Restrict, Delete = RefDelete.Cascade)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Data(2, NullValue = 0), Column(Key = true, NotNull = true)]
        public int DE_Module { get { return mDE_Module; } set { mDE_Module = value; } }
        [Data(8, NullValue = 0), Column(Key = true, NotNull = true)]
        public int Ctr { get { return mCtr; } set { mCtr = value; } }
        /// <summary>
        /// P_Fix_Cd is part of the key, so an employee has at most one row per deduction code.
        /// </summary>
        [Data(15, NullValue = ""), Column(Key = true, NotNull = true), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }
        [Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string O_Desc { get { return mO_Desc; } set { mO_Desc = value; } }
        [Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public double O_Amt { get { return mO_Amt; } set { mO_Amt = value; } }
        [Data(2, NullValue = 0), Column(NotNull = false)]
        public int RetFiled_No { get { return mRetFiled_No; } set { mRetFiled_No = value; } }
        [Data(2, NullValue = 0), Column(NotNull = false)]
        public int RevisionState { get { return mRevisionState; } set { mRevisionState = value; } }

        /// <summary>
        /// The chapter VI-A record of the filed return this row revises; null for new rows.
        /// </summary>
        public Tds_Fvu_D6A PrevReturnD6A { get { return mPrevReturnD6A; } set { mPrevReturnD6A = value; } }

        /// <summary>
        /// Counts in the 80CCE group: codes starting "e:061", and 80CCC, 80CCD.
        /// </summary>
        public bool Is80CCE
        {
            // A prefix test plus two exact codes: "e:062_80CCC" and "e:062_80CCD" count, other
            // "e:062" codes do not. The field starts as "", and a null code would throw here.
            get { return mP_Fix_Cd.StartsWith("e:061") || mP_Fix_Cd == "e:062_80CCC" || mP_Fix_Cd == "e:062_80CCD"; }
        }

        /// <summary>
        /// Section or amount differs from the row filed.
        /// </summary>
        public bool HasChangedManual()
        {
            // The filed row is the Tds_Sal_Othr held by the filed record; when either link is
            // missing the row counts as unchanged.
            Tds_Sal_Othr lPrv = mPrevReturnD6A == null ? null : mPrevReturnD6A.PrevReturnD6A;
            // Amounts count as changed only when they differ by more than 0.005, half the smallest
            // two-decimal step: filed 15000.00 against 15000.004 is unchanged, against 15000.01 it
            // is changed. Codes compare exactly.
            return lPrv != null && (lPrv.P_Fix_Cd != P_Fix_Cd || Math.Abs(lPrv.O_Amt - O_Amt) > 0.005);
        }

        public object Clone()
        {
            // A shallow copy; PrevReturnD6A stays shared with the original, which the revision
            // checks here only read.
            return MemberwiseClone();
        }
    }
    #endregion

    #region Class Tds_Sal_Vo
    /// <summary>
    /// Revision states of salary rows (values of Library.TdsRevisionState); NoChange is a row
    /// checked and found unchanged.
    /// </summary>
    public static class Tds_Sal_Vo
    {
        /// <summary>
        /// NoChange is the literal 0 while the other names come from TdsRevisionState, so any of
        /// those that is also 0 cannot be told apart from NoChange by value.
        /// </summary>
        public const int NoChange = 0;
        public const int Retrieve = TdsRevisionState.Normal;
        public const int ModifyAuto = TdsRevisionState.Modified_Auto;
        public const int ModifyManl = TdsRevisionState.Modified_Manual;
        public const int DeleteAuto = TdsRevisionState.DeletedModifyAuto;
        public const int DeleteManl = TdsRevisionState.DeletedModifyManual;
        public const int Create = TdsRevisionState.New;
    }
    #endregion
}
