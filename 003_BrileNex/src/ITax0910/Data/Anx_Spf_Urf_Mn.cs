/*
 * Stores one row per customer, module text and counter, holding a description and profit, interest
 * and salary/remuneration amounts. It also holds a PAN string, a profit percentage and a capital
 * balance. The rows of Anx_Spf_Urf_Othr point at these rows and are deleted with them on the
 * Cust_Id and Module references. Unlike the partner row type, this class implements no interface
 * and has no validity check.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
namespace BrileNex.ITax0910.Data
{
    [Serializable]
    [Table(typeof(IT0910), Name="Anx_Spf_Urf_Mn")]
    public class Anx_Spf_Urf_Mn 
    {
        #region "Constructors"
        public Anx_Spf_Urf_Mn()
        {
        }
        #endregion

        #region "public variable"
        /// <summary>
        /// Defaults match the declared NullValues, so a fresh object reads as an all-null row with
        /// Cust_Id -1.
        /// </summary>
        long mCust_Id = -1;
        string mModule = "";
        int mCtr = 0;
        string mDescrptn = "";
        double mProf_Amt = 0;
        double mInt_Amt = 0;
        double mSal_Rem_Amt = 0;
        string mPAN = "";
        double mProf_Pc = 0;
        double mCapital_Bal = 0;
        #endregion

        #region "Public Property"
        /// <summary>
        /// First part of the three-part key. Deleting the referenced customer follows the reference
        /// attribute's default rule, since none is set here.
        /// </summary>
        [DataAttribute(20, NullValue = -1L)]
        [Column(NotNull = true, Key = true)]
        [Reference(typeof(Mst_Cly_Off))]
        public  long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        /// <summary>
        /// The module is a key part of up to five characters and is not editable through its text
        /// box binding.
        /// </summary>
        [DataAttribute(5)]
        [Column(NotNull = true, Key = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string Module
        {
            get { return mModule; }
            set { mModule = value; }
        }

        /// <summary>
        /// Ctr is a two-digit key part, so each customer and module can hold up to 99 rows. Child
        /// rows refer back to it.
        /// </summary>
        [DataAttribute(2)]
        [Column(NotNull = true, Key = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int Ctr
        {
            get { return mCtr; }
            set { mCtr = value; }
        }

        [DataAttribute(50, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Descrptn
        {
            get { return mDescrptn; }
            set { mDescrptn = value; }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Prof_Amt
        {
            get { return mProf_Amt; }
            set { mProf_Amt = value; }
        }
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Int_Amt
        {
            get { return mInt_Amt; }
            set { mInt_Amt = value; }
        }
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Sal_Rem_Amt
        {
            get { return mSal_Rem_Amt; }
            set { mSal_Rem_Amt = value; }
        }

        /// <summary>
        /// PAN is sized to 12 characters here, wider than the 10 used for the partner PAN column in
        /// Anx_Ptnr_Benf_Mn.
        /// </summary>
        [DataAttribute(12, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string PAN
        {
            get { return mPAN; }
            set { mPAN = value; }
        }

        /// <summary>
        /// Unlike the five-digit percentage columns in Anx_Ptnr_Benf_Mn, this percentage is fifteen
        /// digits wide with two decimals.
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Prof_Pc
        {
            get { return mProf_Pc; }
            set { mProf_Pc = value; }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Capital_Bal
        {
            get { return mCapital_Bal; }
            set { mCapital_Bal = value; }
        }
        #endregion

    }

}
