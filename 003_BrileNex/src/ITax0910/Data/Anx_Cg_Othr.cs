/*
 * Holds the child rows of Anx_Cg_Mn. Each child repeats its parent's four key columns and adds
 * Cg_SubModule and Cg_SCtr, plus a parameter code, section, description and amount. Two static
 * builders line stored rows up against master parameter lists, filling gaps with blank rows so a
 * grid always shows every expected line. CgMainColl is a list of main rows that can be filtered by
 * module and sorted by counter or by name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Data
{
    [Serializable, Table( typeof(IT0910), Name = "Anx_Cg_Othr" ), BrileNex.Apps0910.Data.Migration( typeof( BrileNex.ITax0809.Data.Anx_Cg_Othr ) )]
    public class Anx_Cg_Othr : iCustId
    {
        /// <summary>
        /// Returns one item per parameter found, in parameter order, so the length depends on the
        /// parameters, not on pDataItems. Stored rows whose code matches no parameter are left out.
        /// A reused row keeps its own section and description, and only new rows take them from the
        /// parameter.
        /// </summary>
        public static Anx_Cg_Othr[] IndivDdns( Anx_Cg_Othr[] pDataItems, string pFxCd )
        {
            // the rows under the heading code (the prefix also finds deemed gains by their own codes)
            Parameter[] lParams = Array.FindAll(MasterParams.Instance[pFxCd, pFxCd.Length + 2], p => p.P_Code.StartsWith(pFxCd, StringComparison.Ordinal));
            Anx_Cg_Othr[] lItems = new Anx_Cg_Othr[ lParams.Length ];

            for( int i = 0; i < lParams.Length; i++ )
            {
                // String.Equals here is ordinal and case-sensitive; a stored row with a null
                // P_Fix_Cd never matches.
                foreach( Anx_Cg_Othr ldi in pDataItems )
                    if( lParams[ i ].P_Fix_Cd.Equals( ldi.P_Fix_Cd ) )
                    {
                        lItems[ i ] = ldi;
                        break;
                    }

                // New rows keep the default keys (Cust_Id -1, Year_CN 1, Cg_Module 1, Cg_Ctr 0)
                // until the caller sets them.
                if( lItems[ i ] == null )
                {
                    lItems[ i ] = new Anx_Cg_Othr();
                    lItems[ i ].P_Fix_Cd = lParams[ i ].P_Fix_Cd;
                    lItems[ i ].Cg_Sectn = lParams[ i ].P_Sections;
                    lItems[ i ].Cg_Desc = lParams[ i ].P_Items;
                }
            }
            return lItems;
        }
        
        /// <summary>
        /// Builds pPFxCds.Length - 1 slots starting at index 1, matching stored rows on Cg_SCtr ==
        /// i and on their first six code characters. A prefix that is not six characters long
        /// therefore never matches. Reused rows are returned unchanged, and new rows get only the
        /// parameter's P_Items as their description, with no section. Example: prefix "CG01AB" with
        /// a stored row having SCtr 1 fills slot 1, and slot 2 becomes a new row.
        /// </summary>
        public static Anx_Cg_Othr[] ConstructGridDisplayData(Anx_Cg_Othr[] pItems, string pPreFix, string[] pPFxCds)
        {
            List<Anx_Cg_Othr> lData = new List<Anx_Cg_Othr>();

            for (int i = 1; i < pPFxCds.Length; i++)
            {
                Parameter lParam = MasterParams.Instance.GetByPFixCd(pPFxCds[i]);
                Anx_Cg_Othr lItem = null;

                foreach (Anx_Cg_Othr temp in pItems)
                    if (temp.Cg_SCtr == i && temp.mP_Fix_Cd.Substring(0, 6) == pPreFix)
                    {
                        lItem = temp;
                        break;
                    }
                if (lItem == null)
                {
                    lItem = new Anx_Cg_Othr();
                    lItem.P_Fix_Cd = pPFxCds[i];
                    lItem.Cg_SCtr = i;
                    lItem.Cg_Desc = lParam.P_Items;
                }

                lData.Add(lItem);
            }
            return lData.ToArray();
        }

        /// <summary>
        /// Cust_Id starts at -1, the NullValue declared on its column; Year_CN and Cg_Module start
        /// at 1, as on Anx_Cg_Mn.
        /// </summary>
        private long mCust_Id = -1;
        private int mYear_CN = 1;
        private int mCg_Module = 1;
        private int mCg_Ctr = 0;
        private int mCg_SubModule = 0;
        private int mCg_SCtr = 0;
        private string mP_Fix_Cd = "";
        private string mCg_Sectn = "";
        private string mCg_Desc = "";
        private double mCg_Amt = 0;

        public Anx_Cg_Othr() { }

        /// <summary>
        /// The first four key columns reference Anx_Cg_Mn with cascade delete, tying each row to
        /// one main row. Cg_SubModule and Cg_SCtr tell apart the rows under that main row.
        /// </summary>
        [Column(Key = true, NotNull = true), Reference(typeof(Anx_Cg_Mn), Update = RefUpdate.Ignore, Delete = RefDelete.Cascade), Data(20, NullValue = -1)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Column(Key = true, NotNull = true), Reference(typeof(Anx_Cg_Mn), Update = RefUpdate.Ignore, Delete = RefDelete.Cascade), TextBox( DataUpdate=DataSourceUpdateMode.Never ), Data(1, NullValue = 0)]
        public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }
        [Column(Key = true, NotNull = true), Reference(typeof(Anx_Cg_Mn), Update = RefUpdate.Ignore, Delete = RefDelete.Cascade), TextBox(DataUpdate = DataSourceUpdateMode.Never), Data(1, NullValue = 0)]
        public int Cg_Module { get { return mCg_Module; } set { mCg_Module = value; } }
        [Column(Key = true, NotNull = true), Reference(typeof(Anx_Cg_Mn), Update = RefUpdate.Ignore, Delete = RefDelete.Cascade), TextBox(DataUpdate = DataSourceUpdateMode.Never), Data(5, NullValue = 0)]
        public int Cg_Ctr { get { return mCg_Ctr; } set { mCg_Ctr = value; } }
        [Column(Key = true, NotNull = true), Data(1, NullValue = 0), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int Cg_SubModule { get { return mCg_SubModule; } set { mCg_SubModule = value; } }
        [Column(Key = true, NotNull = true), Data(4, NullValue = 0), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int Cg_SCtr { get { return mCg_SCtr; } set { mCg_SCtr = value; } }

        /// <summary>
        /// The only non-key reference: it points at Parameter and uses Delete = Set_Null rather
        /// than cascade.
        /// </summary>
        [Column(NotNull = false), Reference(typeof(Parameter), Update = RefUpdate.Ignore, Delete = RefDelete.Set_Null), Data(20, NullValue = "")]
        public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }

        [Column(NotNull = false), Data(10, NullValue = ""), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string Cg_Sectn { get { return mCg_Sectn; } set { mCg_Sectn = value; } }
        [Column(NotNull = false), Data(50, NullValue = ""), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string Cg_Desc { get { return mCg_Desc; } set { mCg_Desc = value; } }
        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(15, Decimals = 2, NullValue = 0)]
        public double Cg_Amt { get { return mCg_Amt; } set { mCg_Amt = value; } }
    }

    /// <summary>
    /// A List of Anx_Cg_Mn with a module filter and two in-place sorts.
    /// </summary>
    public class CgMainColl : List<Anx_Cg_Mn>
    {
        public CgMainColl() : base(){ }
        public CgMainColl( IEnumerable<Anx_Cg_Mn> pMains ) : base( pMains ) { }

        /// <summary>
        /// Returns a new collection holding the same row objects whose Cg_Module equals
        /// iCGMode.GetCgMode(pModule). Edits to those rows show in this list, but adding or
        /// removing items does not.
        /// </summary>
        public CgMainColl this[eModules pModule]
        {
            get
            {
                CgMainColl lData = new CgMainColl();
                int lCgMode = iCGMode.GetCgMode( pModule );
                foreach( Anx_Cg_Mn lMain in this )
                    if( lMain.Cg_Module == lCgMode )
                        lData.Add( lMain );
                return lData;
            }
        }

        /// <summary>
        /// List.Sort is not stable, so rows with equal Cg_Ctr may change order between calls.
        /// </summary>
        public void SortByCounter()
        {
            this.Sort( this.SortByCounter );
        }

        private int SortByCounter( Anx_Cg_Mn lFirst, Anx_Cg_Mn lSecond )
        {
            return lFirst.Cg_Ctr.CompareTo( lSecond.Cg_Ctr );
        }

        public void SortByName()
        {
            this.Sort( this.SortByName );
        }

        /// <summary>
        /// String.CompareTo compares by the current culture, so the order of names can differ
        /// between machine locales.
        /// </summary>
        private int SortByName( Anx_Cg_Mn pFirst, Anx_Cg_Mn pSecond )
        {
            return pFirst.Cg_Name.CompareTo( pSecond.Cg_Name );
        }
    }
}
