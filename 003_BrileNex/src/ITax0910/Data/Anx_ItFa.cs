/*
 * Stores one amount, counter and description per customer, year and parameter code, and exposes
 * them through the iParameterObject members so generic parameter code can read and write them.
 * ConstructGridDisplayData builds the grid row list by walking the master parameters under a code
 * prefix in their own order. For each code it reuses the saved row or makes a blank one, then
 * drops any code the caller excludes.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using tattva2.csv;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Data
{
    [Serializable, Table( typeof(IT0910), Name = "Anx_ItFa" ), Csv()]
    public class Anx_ItFa : iParameterObject
    {
        /// <summary>
        /// Saved rows whose code is not under the prefix never appear in the result. Example: the
        /// master list has codes A, B and C, pItems holds B with amount 500, and pPFxCds holds C.
        /// The result is a blank A followed by the saved B, with B's description refreshed.
        /// </summary>
        public static Anx_ItFa[] ConstructGridDisplayData( Anx_ItFa[] pItems, string pPreFix, string[] pPFxCds )
        {
            System.Collections.Generic.List<Anx_ItFa> lData = new System.Collections.Generic.List<Anx_ItFa>();
            Parameter[] lParams = MasterParams.Instance[ pPreFix ];
            foreach( Parameter lParam in lParams )
            {
                // Only P_Code values whose first four characters equal the prefix are kept, so
                // pPreFix must be four characters long. Every P_Code must have at least four
                // characters, or Substring throws.
                if( lParam.P_Code.Substring(0, 4) != pPreFix )
                    continue;

                Anx_ItFa lFa = null;
                foreach( Anx_ItFa lItem in pItems )
                    if( lItem.P_Fix_Cd.Equals( lParam.P_Fix_Cd ) )
                    {
                        lFa = lItem;
                        // The saved item is changed in place, so the caller's array also sees the
                        // refreshed description taken from the master entry for that code.
                        Parameter lNew = MasterParams.Instance.GetByPFixCd( lItem.P_Fix_Cd );
                        lFa.Fa_Desc = lNew.P_Items;
                        break;
                    }

                // A new row keeps the field defaults: Cust_Id -1, Year_CN 1 and amount 0. Its key
                // is incomplete until the caller fills it.
                if (lFa == null)
                {
                    lFa = new Anx_ItFa();
                    lFa.P_Fix_Cd = lParam.P_Fix_Cd;
                    lFa.Fa_Desc = lParam.P_Items;
                }

                // The exclusion check is a linear scan, and a null pPFxCds throws.
                bool lAdd = true;
                foreach( string lI in pPFxCds )
                    if( lI == lFa.P_Fix_Cd )
                    {
                        lAdd = false;
                        break;
                    }
                if( lAdd )
                    lData.Add( lFa );
            }
            return lData.ToArray();
        }

        [Column(Key = true, NotNull = true), Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Ignore, Delete = RefDelete.Ignore), Data(20, NullValue = -1), CsvIgnore]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Column(Key = true, NotNull = true), TextBox(DataUpdate = DataSourceUpdateMode.Never), CsvIgnore, Data(1)]
        public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }
        [Column(Key = true, NotNull = true), Reference(typeof(Parameter), Update = RefUpdate.Ignore, Delete = RefDelete.Set_Null), Data(20, NullValue = ""), CsvIgnore]
        public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }
        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(15, Decimals = 2, NullValue = 0), CsvValue(2)]
        public double Fa_Amt { get { return mFa_Amt; } set { mFa_Amt = value; } }
        [Data(5, NullValue = 0)]
        public int Fa_Ctr { get { return mFa_Ctr; } set { mFa_Ctr = value; } }
        [Data(150, NullValue = "")]
        public string Fa_Desc { get { return mFa_Desc; } set { mFa_Desc = value; } }
        /// <summary>
        /// Only the amount decides this flag. A row with a description or counter but a zero amount
        /// counts as empty.
        /// </summary>
        [CsvIgnore]
        public bool RowHasValue{ get{ return this.Fa_Amt != 0; } }

        /// <summary>
        /// The -1 and empty-string defaults match the NullValue declared on the matching Data
        /// attributes.
        /// </summary>
        private long mCust_Id = -1;
        private int mYear_CN = 1;
        private string mP_Fix_Cd = "";
        private double mFa_Amt = 0;
        private int mFa_Ctr = 0;
        private string mFa_Desc = "";
        public Anx_ItFa() { }

        #region iParameterObject Members
        /// <summary>
        /// P_Items aliases Fa_Desc and P_Amount aliases Fa_Amt, so writes through the interface
        /// change the stored columns. P_Sections always reads empty and discards writes.
        /// </summary>
        [CsvIgnore]
        public string P_Items { get { return Fa_Desc; } set { Fa_Desc = value; } }
        [CsvIgnore]
        public string P_Sections { get { return ""; } set { } }
        [CsvIgnore]
        public double P_Amount { get { return Fa_Amt; } set { Fa_Amt = value; } }
        [CsvIgnore]
        public int P_Ctr { get { return Fa_Ctr; } set { Fa_Ctr = value; } }
        #endregion
    }
}
