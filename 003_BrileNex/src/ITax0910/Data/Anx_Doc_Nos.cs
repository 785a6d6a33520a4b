/*
 * Maps the single Anx_Doc_Nos row kept for each customer: Cust_Id is its only key column, and
 * every other property is a plain int that starts at 0 and has a TextBox attribute and a Data size
 * of 2 with null value 0. There is no logic here; the attributes carry all the column, edit and
 * export settings.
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
    [Serializable, Table( typeof(IT0910), Name = "Anx_Doc_Nos" )]
    public class Anx_Doc_Nos
    {
        /// <summary>
        /// Start values match each Data NullValue, -1 for the customer id and 0 for every count, so
        /// a new object holds the same values a null column maps to.
        /// </summary>
        private long mCust_Id   = -1;
        private int  mTds_Crtfct= 0;
        private int  mAudit_10B = 0;
        private int  mAudit_10BB= 0;
        private int  mAudit_44AB= 0;
        private int  mForm_10   = 0;
        private int  mSecn_11   = 0;
        private int  mForm_10DB = 0;
        private int  mIe_Bs     = 0;
        private int  mOthers    = 0;

        public Anx_Doc_Nos(){ }

        /// <summary>
        /// Cust_Id references Mst_Cly_Off with Update and Delete set to Ignore, and it is the only
        /// property here marked CsvIgnore.
        /// </summary>
        [Column(Key = true, NotNull = true), Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Ignore, Delete = RefDelete.Ignore), Data(20, NullValue = -1), CsvIgnore]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(2, NullValue = 0)]
        public int Tds_Crtfct { get { return mTds_Crtfct; } set { mTds_Crtfct = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(2, NullValue = 0)]
        public int Audit_10B { get { return mAudit_10B; } set { mAudit_10B = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(2, NullValue = 0)]
        public int Audit_10BB { get { return mAudit_10BB; } set { mAudit_10BB = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(2, NullValue = 0)]
        public int Audit_44AB { get { return mAudit_44AB; } set { mAudit_44AB = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(2, NullValue = 0)]
        public int Form_10 { get { return mForm_10; } set { mForm_10 = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(2, NullValue = 0)]
        public int Secn_11 { get { return mSecn_11; } set { mSecn_11 = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(2, NullValue = 0)]
        public int Form_10DB { get { return mForm_10DB; } set { mForm_10DB = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(2, NullValue = 0)]
        public int Ie_Bs { get { return mIe_Bs; } set { mIe_Bs = value; } }

        [Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm"), Data(2, NullValue = 0)]
        public int Others { get { return mOthers; } set { mOthers = value; } }
    }
}
