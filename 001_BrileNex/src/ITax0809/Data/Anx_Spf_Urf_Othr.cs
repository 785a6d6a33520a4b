/*
 * Defines the child-row record for table Anx_Spf_Urf_Othr in IT0809. Each row is an extra
 * description-and-amount line under one Anx_Spf_Urf_Mn row. It points to that parent through
 * Cust_Id, Module and Ctr, each of which carries a Reference to Anx_Spf_Urf_Mn. A fourth key part,
 * SCtr, numbers the lines within one parent.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.Apps0809.Reporting;
using BrileNex.Apps0809.Data;
using BrileNex.Apps0809.Library;
using BrileNex.Apps0809.Forms;
using System.Windows;
namespace BrileNex.ITax0809.Data
{
    /// <summary>
    /// Represents Table : [Anx_Spf_Urf_Othr] in IT0809
    /// </summary>
    [Serializable]
    [Table(typeof(IT0809), Name="Anx_Spf_Urf_Othr")]
    public class Anx_Spf_Urf_Othr 
    {
        #region "Constructors"
        /// <summary>
        /// The constructor is empty; the field initializers set all defaults.
        /// </summary>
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
        /// Cust_Id, Module and Ctr each repeat a key column of Anx_Spf_Urf_Mn and carry a Reference
        /// to it. Together they name the parent row.
        /// </summary>
        [DataAttribute(20, NullValue = -1L)]
        [Column(NotNull = true, Key = true)]
        [Reference(typeof(Anx_Spf_Urf_Mn))]
        public  long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        [DataAttribute(5)]
        [Column(NotNull = true, Key = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        [Reference(typeof(Anx_Spf_Urf_Mn))]
        public string Module
        {
            get { return mModule; }
            set { mModule = value; }
        }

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
        /// SCtr completes the four-part key. Two lines under the same parent must differ in SCtr,
        /// and its NullValue is 0, the same as its starting value.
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

        /// <summary>
        /// O_Amt is a double declared 15 wide with 2 decimals.
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double O_Amt
        {
            get { return mO_Amt; }
            set { mO_Amt = value; }
        }

        /// <summary>
        /// P_Fix_Cd is a 20-wide text column with no help file, unlike O_Desc and O_Amt.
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
