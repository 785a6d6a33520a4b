/*
 * Maps one row of the Anx_D6a_Mn table to a plain object and filters lists of such rows by their
 * P_Fix_Cd code. Anx_D6a_Mn only holds fields behind get/set properties. The attributes on each
 * property give its column, size, null value and text box, and, for each grid name such as dt80g
 * or dtLIP, the grid column to show. Several properties are second names for one field, so writing
 * any of them changes the others. D6aCollection builds new lists from its own items by exact or
 * prefix match on P_Fix_Cd, and those lists share the same object references rather than copies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Data
{
    [Serializable, Table( typeof(IT0910), Name = "Anx_D6a_Mn" )]
    public class Anx_D6a_Mn : iParameterObject
    {
        /// <summary>
        /// Each field starts at the NullValue of its Data attribute, except the date, which starts
        /// at UtilsDate.DateBad.
        /// </summary>
        private long   mCust_Id    = -1;
        private string mP_Fix_Cd   = "";
        private int    mD_Ctr      = 0; 
        private string mP_Sections = "";
        private string mD_Desc1    = "";
        private string mD_Str1     = "";
        private string mD_Str2     = "";
        private double mD_Amt1     = 0;
        private double mD_Amt2     = 0;
        private double mD_Amt3     = 0;
        private double mD_Amt4     = 0;
        private int    mYear_CN    = 1;
        private DateTime mD_Date1    = UtilsDate.DateBad;

        private string   mD_Addrs   = "";
        private string   mD_City    = "";
        private int      mD_State   = 0;
        private string   mD_Pin     = ""; 
        private string   mD_Pan     = "";

        public Anx_D6a_Mn() { }

        /// <summary>
        /// Cust_Id, Year_CN, P_Fix_Cd and D_Ctr all carry Key = true, so the four together name one
        /// row; D_Ctr is the only one of them not marked NotNull.
        /// </summary>
        [Column(Key = true, NotNull = true), Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Ignore, Delete = RefDelete.Ignore), Data(20, NullValue = -1)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
        [Column(Key = true, NotNull = true), Data(1, NullValue = 1)]
        public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }
        [Column(Key = true, NotNull = true), Data(20, NullValue = "")]
        public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }
        [Column(Key = true, NotNull = false), TextBox(DataUpdate=DataSourceUpdateMode.Never), Data(4, NullValue = 0)]
        public int D_Ctr { get { return mD_Ctr; } set { mD_Ctr = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(5, NullValue = "")]
        public string P_Sections { get { return mP_Sections; } set { mP_Sections = value; } }

        [NpcColAttribute( "dtIA_B", Header="D e s c r i p t i o n", Width=295 )]
        [NpcColAttribute( "dtIC", Header = "D e s c r i p t i o n", Width = 350 )]
        [NpcColAttribute( "dtLIP", Header = "D e s c r i p t i o n", Width = 295 )]
        [NpcColAttribute( "dt80g2", Header = "D e s c r i p t i o n", Width = 370, ShowParticList=true )]
        [NpcColAttribute( "dt2", Header = "D e s c r i p t i o n", Width = 370, ShowParticList=true )]
        [NpcColAttribute( "dt80g", Header = "D e s c r i p t i o n", Width = 370, ShowParticList=true )]
        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(50, NullValue = "")]
        public string D_Desc1 { get { return mD_Desc1; } set { mD_Desc1 = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(20, NullValue = "")]
        public string D_Str1 { get { return mD_Str1; } set { mD_Str1 = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(20, NullValue = "")]
        public string D_Str2 { get { return mD_Str2; } set { mD_Str2 = value; } }

        [NpcColAttribute( "dt80g",Format="N2", Header = "A m o u n t", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight )]
        [NpcColAttribute( "dt2", Format = "N2", Header = "A m o u n t", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight )]
        [NpcColAttribute( "dtIC", Format = "N2", Header = "A m o u n\u00A0t", Width = 110, Alignment = DataGridViewContentAlignment.MiddleRight )]
        [NpcColAttribute( "dt80g2", Format = "N2", Header = "A m o u n t", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight )]
        [NpcColAttribute( "dtIA_B", Format = "N2", Header = "A m o u n t", Width = 105, Alignment = DataGridViewContentAlignment.MiddleRight )]
        [Column(NotNull = false, Alias = "Assd.Income"), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(15, Decimals = 2, NullValue = 0)]
        public double D_Amt1 { get { return mD_Amt1; } set { mD_Amt1 = value; } }
        /// <summary>
        /// Lic_Prem has no field of its own: it reads and writes D_Amt1, so the dtLIP Premium
        /// column and every other grid's Amount column show the same number, as does P_Amount
        /// below.
        /// </summary>
        [NpcColAttribute( "dtLIP", Format = "N2", Header = "Premium", Width=80, Alignment = DataGridViewContentAlignment.MiddleRight )]
        public double Lic_Prem { get { return this.D_Amt1; } set { this.D_Amt1 = value; } }

        /// <summary>
        /// The same stored value serves as Sum Assured in the dtLIP grid and as Rate % in the
        /// dtIA_B grid.
        /// </summary>
        [NpcColAttribute( "dtLIP", Format = "N2", Header = "Sum\u00A0Assured", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight )]
        [Column(NotNull = false, Alias = "Assd.Income"), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(15, Decimals = 2, NullValue = 0)]
        [NpcColAttribute( "dtIA_B", Format = "N2", Header = "Rate %", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight )]
        public double D_Amt2 { get { return mD_Amt2; } set { mD_Amt2 = value; } }

        [Column(NotNull = false), Data(15, Decimals = 2, NullValue = 0)]
        public double D_Amt3 { get { return mD_Amt3; } set { mD_Amt3 = value; } }
        [Column(NotNull = false), Data(15, Decimals = 2, NullValue = 0)]
        public double D_Amt4 { get { return mD_Amt4; } set { mD_Amt4 = value; } }

        [Column(NotNull = false), Data]
        public DateTime D_Date1
        {
            get { return mD_Date1; }
            set { mD_Date1 = value; }
        }

        /// <summary>
        /// D_Date1_Str has no Column attribute; it is the text form of D_Date1, read through
        /// UtilsDate.DateToString and written back through UtilsDate.StringToDate, so setting it
        /// replaces D_Date1.
        /// </summary>
        [ComboBox(DataUpdate=DataSourceUpdateMode.Never, HelpFile="csHelp0809.chm"), Data(10, NullValue="")]
        public string D_Date1_Str
        {
            get { return UtilsDate.DateToString( D_Date1 ); }
            set
            {
                D_Date1 = UtilsDate.StringToDate( value );
            }
        }

        [NpcColAttribute( "dt80g", Header = "A d d r e s s", Width = 155 )]
        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(140, NullValue = "")]
        [NpcColAttribute( "dt80g2", Header = "A d d r e s s", Width = 155 )]
        public string D_Addrs { get { return mD_Addrs; } set { mD_Addrs = value; } }

        [NpcColAttribute("dt80g", Header = "City", Width=100)]
        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(25, NullValue = "")]
        [NpcColAttribute( "dt80g2", Header = "City", Width = 100 )]
        public string D_City { get { return mD_City; } set { mD_City = value; } }

        [NpcColAttribute( "dt80g", Header = "State", Width = 100, ColumnType = typeof(DataGridViewComboBoxColumn) )]
        [NpcColAttribute( "dt80g2", Header = "State", Width = 100, ColumnType = typeof(DataGridViewComboBoxColumn) )]
        [Column(NotNull = false), Data(3, NullValue = 0)]
        public int D_State { get { return mD_State; } set { mD_State = value; } }

        [NpcColAttribute( "dt80g2", Header = "Pin", Width = 100 )]
        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(6, NullValue = "")]
        [NpcColAttribute("dt80g", Header = "Pin", Width = 100)]
        public string D_Pin { get { return mD_Pin; } set { mD_Pin = value; } }

        [NpcColAttribute( "dt80g", Header = "PAN #", Width = 100 )]
        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(15, NullValue = "")]
        public string D_Pan { get { return mD_Pan; } set { mD_Pan = value; } }

        /// <summary>
        /// P_Amount, P_Ctr and P_Items are further names for D_Amt1, D_Ctr and D_Desc1; they add no
        /// storage and pass every read and write straight through.
        /// </summary>
        public double P_Amount { get { return this.D_Amt1; } set { this.D_Amt1 = value; } }
        public int P_Ctr { get { return this.D_Ctr; } set { this.D_Ctr = value; } }
        public string P_Items { get { return this.D_Desc1; } set { this.D_Desc1 = value; } }
        
        /// <summary>
        /// FullAddrs is read-only and is rebuilt on each read by joining the address, the city, the
        /// name States.GetName gives for the state code, and the pin with single spaces. Blank
        /// parts still keep their separating spaces, so an empty city leaves two spaces between the
        /// address and the state name.
        /// </summary>
        [Data(150, NullValue="")]
        public string FullAddrs
        {
            get
            {
                return this.mD_Addrs + " " + this.mD_City + " " + States.GetName( this.mD_State, false ) + " " + this.mD_Pin;
            }
        }
    }

    public class D6aCollection : List<Anx_D6a_Mn>
    {
        public D6aCollection() : base() { }
        public D6aCollection( IEnumerable<Anx_D6a_Mn> pItems ) : base( pItems ) { }
        
        /// <summary>
        /// Builds a new list of the items whose P_Fix_Cd equals pStartsWthFixCd when pFullFixCd is
        /// true, or starts with it when false, keeping list order. With codes A1, A12 and B1, the
        /// key A1 with false returns A1 and A12, and with true returns only A1. An empty key with
        /// false matches every item, no match gives an empty list rather than null, and a null key
        /// throws as soon as an item is tested.
        /// </summary>
        public D6aCollection this[ string pStartsWthFixCd, bool pFullFixCd ]
        {
            get
            {
                // The result is a fresh list holding the same object references, so editing an
                // item through it edits the item here too, while adding to or removing from the
                // result leaves this list unchanged.
                D6aCollection lData = new D6aCollection();

                foreach( Anx_D6a_Mn lItem in this )
                    if( ( pFullFixCd && pStartsWthFixCd.Equals( lItem.P_Fix_Cd ) ) ||
                        ( !pFullFixCd && lItem.P_Fix_Cd.StartsWith( pStartsWthFixCd ) ) )
                        lData.Add( lItem );

                return lData;
            }
        }
    
        /// <summary>
        /// Shorthand for exact matching, the same as calling the two-key indexer with true.
        /// </summary>
        public D6aCollection this[ string pFixCd ]
        {
            get { return this[ pFixCd, true ]; }
        }
    }
}
