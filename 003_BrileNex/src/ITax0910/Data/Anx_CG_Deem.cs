/*
 * Holds one stored row of table Anx_CG_Deem, keyed by Cust_Id and Di_Ctr, with a description, a
 * parameter code and four amounts. Cust_Id references Mst_Cly_Off without cascading deletes.
 * IsValidEntry reports whether any amount has been filled in.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.csv;
using tattva2.sql;
using tattva2.forms;

namespace BrileNex.ITax0910.Data
{
    [Serializable]
    [TableAttribute(typeof(IT0910), Name = "Anx_CG_Deem")]
    public class Anx_CG_Deem
    {
        /// <summary>
        /// Cust_Id starts at -1, its declared NullValue, and all amounts start at zero, so a new
        /// instance reports IsValidEntry as false.
        /// </summary>
        private long mCust_Id = -1;
        private int mDi_Ctr = Convert.ToInt32(0);
        private string mDi_Desc = "";
        private double mDi_SV_Amt = 0;
        private double mDi_WDV_Amt = 0;
        private double mDi_Purchase = 0;
        private double mDi_Expense = 0;
        private string mP_Fix_Cd = "";

        #region Default Accessor methods

        /// <summary>
        /// The key is only Cust_Id plus Di_Ctr, so each customer can hold one row per counter
        /// value.
        /// </summary>
        [ColumnAttribute(Key = true, NotNull = true)]
        [DataAttribute(20, NullValue = -1L)]
        [ReferenceAttribute(typeof(Mst_Cly_Off), Update = RefUpdate.None, Delete = RefDelete.None)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        [DataAttribute(3)]
        [ColumnAttribute(Key = true, NotNull = true)]
        public int Di_Ctr
        {
            get { return mDi_Ctr; }
            set { mDi_Ctr = value; }
        }

        [DataAttribute(50, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string Di_Desc
        {
            get { return mDi_Desc; }
            set { mDi_Desc = value; }
        }

        [ColumnAttribute(NotNull = false)]
        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Di_SV_Amt
        {
            get { return mDi_SV_Amt; }
            set { mDi_SV_Amt = value; }
        }

        [ColumnAttribute(NotNull = false)]
        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Di_WDV_Amt
        {
            get { return mDi_WDV_Amt; }
            set { mDi_WDV_Amt = value; }
        }

        [ColumnAttribute(NotNull = false)]
        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Di_Purchase
        {
            get { return mDi_Purchase; }
            set { mDi_Purchase = value; }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double Di_Expense
        {
            get { return mDi_Expense; }
            set { mDi_Expense = value; }
        }

        /// <summary>
        /// Unlike the other annexure rows, P_Fix_Cd here is an ordinary nullable column, not part
        /// of the key.
        /// </summary>
        [DataAttribute(20, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string P_Fix_Cd
        {
            get { return mP_Fix_Cd; }
            set { mP_Fix_Cd = value; }
        }
        #endregion Default Accessor methods

        /// <summary>
        /// Di_SV_Amt counts only when it is positive, while the other three count whenever they are
        /// nonzero. Example: SV -500 with the rest 0 gives false, but WDV -500 with the rest 0
        /// gives true.
        /// </summary>
        public bool IsValidEntry
        {
            get { return ((Di_SV_Amt > 0) || (Di_WDV_Amt != 0) || (Di_Purchase != 0) || (Di_Expense != 0)); }
        }
    }
}
