/*
 * Stores one row per customer and counter describing a party: a name, linked customer id and code,
 * and three pairs of percentage and amount (profit, interest, salary/remuneration). It also holds
 * address, city, state code, pin and PAN text. The key is Cust_Id plus PCtr. IsValidEntry tells
 * whether the row carries enough data to count as filled in.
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
    [Table(typeof(IT0910), Name = "Anx_Ptnr_Benf_Mn")]
    [Migration(typeof(BrileNex.ITax0809.Data.Anx_Ptnr_Benf_Mn))]
    public class Anx_Ptnr_Benf_Mn : iCustId
    {
        #region "Constructors"
        public Anx_Ptnr_Benf_Mn()
        {
        }
        #endregion

        #region "public variable"
        /// <summary>
        /// Defaults match the NullValue on each Data attribute: -1 for ids, empty strings and 0
        /// numbers. A new object therefore looks the same as a stored null row.
        /// </summary>
        long mCust_Id = -1;
        int mPCtr = 0;
        long mPCust_Id = -1;
        string mPCust_Cd = "";
        string mPName = "";
        double mProf_Pc = 0;
        double mProf_Amt = 0;
        double mInt_Pc = 0;
        double mInt_Amt = 0;
        double mSal_Rem_Pc = 0;
        double mSal_Rem_Amt = 0;
        string mPtnr_Addrs = "";
        string mPtnr_City = "";
        int mPtnr_State=0;
        string mPtnr_Pin = "";
        string mPtnr_Pan = "";
        #endregion

        #region "Public Property"
        /// <summary>
        /// Rows are bound to a Mst_Cly_Off customer. No Update or Delete rule is given here, so
        /// whatever the reference attribute does by default applies.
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
        /// PCtr is part of the key yet declared NotNull = false. With two digits, it allows up to
        /// 99 rows per customer.
        /// </summary>
        [DataAttribute(2)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Column(NotNull = false, Key = true)]
        public int PCtr
        {
            get { return mPCtr; }
            set { mPCtr = value; }
        }

        /// <summary>
        /// The -1 NullValue marks "no linked customer". The code is held separately in PCust_Cd.
        /// </summary>
        [DataAttribute(20, NullValue = -1L)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        [Column(NotNull = false)]
        public long PCust_Id
        {
            get { return mPCust_Id; }
            set { mPCust_Id = value; }
        }

        /// <summary>
        /// Unlike its neighbours, PCust_Cd has no Column attribute. It carries only Data and
        /// TextBox settings.
        /// </summary>
        [DataAttribute(7, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string PCust_Cd
        {
            get { return mPCust_Cd; }
            set { mPCust_Cd = value; }
        }

        [DataAttribute(50, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string PName
        {
            get { return mPName; }
            set { mPName = value; }
        }

        /// <summary>
        /// The percentage fields are five digits wide with two decimals, so the largest value that
        /// fits is 999.99. The amount fields are fifteen digits wide.
        /// </summary>
        [DataAttribute(5, Decimals = 2, NullValue = 0d)]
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
        public double Prof_Amt
        {
            get { return mProf_Amt; }
            set { mProf_Amt = value; }
        }

        [DataAttribute(5, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Int_Pc
        {
            get { return mInt_Pc; }
            set { mInt_Pc = value; }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Int_Amt
        {
            get { return mInt_Amt; }
            set { mInt_Amt = value; }
        }

        [DataAttribute(5, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Sal_Rem_Pc
        {
            get { return mSal_Rem_Pc; }
            set { mSal_Rem_Pc = value; }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Sal_Rem_Amt
        {
            get { return mSal_Rem_Amt; }
            set { mSal_Rem_Amt = value; }
        }

        [DataAttribute(140, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ptnr_Addrs
        {
            get { return mPtnr_Addrs; }
            set { mPtnr_Addrs = value; }
        }

        [DataAttribute(25, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ptnr_City
        {
            get { return mPtnr_City; }
            set { mPtnr_City = value; }
        }

        /// <summary>
        /// Stored as an integer code and edited through a combo box. 0 is both the default and the
        /// NullValue.
        /// </summary>
        [DataAttribute(3, NullValue = 0)]
        [Column(NotNull = false)]
        [ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public int Ptnr_State
        {
            get { return mPtnr_State; }
            set { mPtnr_State = value; }
        }

        [DataAttribute(6, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ptnr_Pin
        {
            get { return mPtnr_Pin; }
            set { mPtnr_Pin = value; }
        }

        [DataAttribute(10, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ptnr_Pan
        {
            get { return mPtnr_Pan; }
            set { mPtnr_Pan = value; }
        }

        /// <summary>
        /// True when the name has content, any percentage is above zero, or any amount is non-zero.
        /// Address, city, state, pin and PAN are ignored. Example: a row with only Prof_Pc = -5 is
        /// not valid, while one with only Prof_Amt = -100 is valid, because amounts are tested for
        /// non-zero and percentages for positive.
        /// </summary>
        public bool IsValidEntry
        {
            get
            {
                return 
                    UtilsString.HasContent(PName) ||
                    Prof_Pc > 0 ||
                    Prof_Amt != 0 ||
                    Int_Pc > 0 ||
                    Int_Amt != 0 ||
                    Sal_Rem_Pc > 0 ||
                    Sal_Rem_Amt != 0;
            }
        }
        #endregion

    }

}
