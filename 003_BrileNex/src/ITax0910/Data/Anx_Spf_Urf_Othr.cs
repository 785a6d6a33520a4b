/*
 * Stores detail lines under an Anx_Spf_Urf_Mn row. Each line has a description, an amount and a
 * parameter code, keyed by the parent's Cust_Id, Module and Ctr plus its own SCtr. The Cust_Id and
 * Module references cascade deletes from the parent, while the Ctr reference sets no delete rule.
 * SCtr separates the several lines that share one parent.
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
    [Table(typeof(IT0910), Name="Anx_Spf_Urf_Othr")]
    public class Anx_Spf_Urf_Othr 
    {
        #region "Constructors"
        public Anx_Spf_Urf_Othr()
        {
        }
        #endregion

        #region "public variable"
        long mCust_Id = -1;
        string mModule = "";
        int mCtr = 0;
        int mSCtr = 0;
        string mO_Desc = "";
        double mO_Amt = 0;
        string mP_Fix_Cd = "";
        #endregion

        #region "Public Property"
        /// <summary>
        /// Deleting the parent row through this reference also removes its detail lines.
        /// </summary>
        [DataAttribute(20, NullValue = -1L)]
        [Column(NotNull = true, Key = true)]
        [Reference(typeof(Anx_Spf_Urf_Mn), Delete = RefDelete.Cascade)]
        public  long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        [DataAttribute(5)]
        [Column(NotNull = true, Key = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        [Reference(typeof(Anx_Spf_Urf_Mn), Delete = RefDelete.Cascade)]
        public string Module
        {
            get { return mModule; }
            set { mModule = value; }
        }

        /// <summary>
        /// This reference has no Delete rule, unlike Cust_Id and Module. Ctr follows the reference
        /// attribute's default.
        /// </summary>
        [DataAttribute(2)]
        [Column(NotNull = true, Key = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        [Reference(typeof(Anx_Spf_Urf_Mn))]
        public int Ctr
        {
            get { return mCtr; }
            set { mCtr = value; }
        }

        /// <summary>
        /// SCtr is a two-digit key part, so each parent can hold up to 99 detail lines. 0 is both
        /// the default and the NullValue.
        /// </summary>
        [DataAttribute(2, NullValue = 0)]
        [Column(NotNull = true, Key = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int SCtr
        {
            get { return mSCtr; }
            set { mSCtr = value; }
        }

        [DataAttribute(50, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string O_Desc
        {
            get { return mO_Desc; }
            set { mO_Desc = value; }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double O_Amt
        {
            get { return mO_Amt; }
            set { mO_Amt = value; }
        }

        /// <summary>
        /// The parameter code is a plain column with no Reference attribute, so nothing ties it to
        /// a Parameter row.
        /// </summary>
        [DataAttribute(20, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string P_Fix_Cd
        {
            get { return mP_Fix_Cd; }
            set { mP_Fix_Cd = value; }
        }
        #endregion

    }

}
