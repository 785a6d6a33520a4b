/*
 * Holds one appointment row for the Misc_Appntmnt table of IT0910: which staff member saw which
 * client, when, with whom, for what purpose, for how long, and under which job category. The
 * properties marked [Column] are the stored fields. Staff_Nm, Cust_Cd, Cust_Nm and FullName have
 * no Column attribute and are plain values kept beside them. Dates start at UtilsDate.DateBad, and
 * A_Date is edited through the A_Date_Str text wrapper, which converts in both directions with
 * UtilsDate.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.forms;
using tattva2.sql;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Data
{
    [Serializable]
    [Table(typeof(IT0910), Name = "Misc_Appntmnt")]
    public class Misc_Appntmnt : iCustDetails, iCustId
    {
        /// <summary>
        /// -1 is the NullValue declared for Staff_Id, so a new row refers to no staff member until
        /// one is assigned.
        /// </summary>
        private long mStaff_Id = -1L;

        // No key: the screen numbers A_Ctr for a staff member's own rows only, and ADMIN saves
        // everyone's rows (A_Ctr 0) after the server has deleted them all.
        [Column]
        [Reference(typeof(Mst_Staff))]
        [Data(7, NullValue = -1L)]
        public long Staff_Id { get { return mStaff_Id; } set { mStaff_Id = value; } }
        private string mStaff_Nm = "";

        [Data(40, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Staff_Nm { get { return mStaff_Nm; } set { mStaff_Nm = value; } }
                
        /// <summary>
        /// A_Ctr starts at 0, the same value used for ADMIN-saved rows; this class never assigns or
        /// checks it.
        /// </summary>
        private int mA_Ctr = default(int);

        [Column]
        [Data(4, NullValue = default(int))]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int A_Ctr { get { return mA_Ctr; } set { mA_Ctr = value; } }

        /// <summary>
        /// Cust_Id refers to Mst_Cly_Off; -1 is its declared NullValue, so an unset row carries no
        /// reference.
        /// </summary>
        private long mCust_Id = -1L;

        [Column]
        [Reference(typeof(Mst_Cly_Off))]
        [Data(20, NullValue = -1L)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        /// <summary>
        /// DateBad is the starting value for an unset date, so an unfilled appointment shows
        /// whatever UtilsDate.DateToString makes of it.
        /// </summary>
        private DateTime mA_Date = UtilsDate.DateBad;

        [Column(NotNull = false)]
        [Data]
        public DateTime A_Date { get { return mA_Date; } set { mA_Date = value; } }

        /// <summary>
        /// Holds no value of its own: the getter formats A_Date and the setter parses the typed
        /// text back into A_Date, so editing this box changes the stored date.
        /// </summary>
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string A_Date_Str
        {
            get { return UtilsDate.DateToString(A_Date); }
            set { A_Date = UtilsDate.StringToDate(value); }
        }
        
        /// <summary>
        /// A_Time is a separate DateTime column with no text wrapper here, and it also starts at
        /// DateBad.
        /// </summary>
        private DateTime mA_Time = UtilsDate.DateBad;

        [Column(NotNull = false)]
        [Data]
        public DateTime A_Time { get { return mA_Time; } set { mA_Time = value; } }

        private string mA_With = "";

        [Column(NotNull = false)]
        [Data(20, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string A_With { get { return mA_With; } set { mA_With = value; } }

        private string mA_Purpose = "";

        [Column(NotNull = false)]
        [Data(50, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string A_Purpose { get { return mA_Purpose; } set { mA_Purpose = value; } }

        /// <summary>
        /// Declared 4 wide with 2 decimals, for example 1.50; 0 is both the default and the
        /// NullValue.
        /// </summary>
        private double mTime_Devoted = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(4, Decimals=2, NullValue = default(double))]
        public double Time_Devoted { get { return mTime_Devoted; } set { mTime_Devoted = value; } }
        
        private string mJob_Category = "";

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(7, NullValue = "")]
        public string Job_Category { get { return mJob_Category; } set { mJob_Category = value; } }
        
        private string mRemarks = "";

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(210, NullValue = "")]
        public string Remarks { get { return mRemarks; } set { mRemarks = value; } }

        /// <summary>
        /// Cust_Cd and Cust_Nm have no Column attribute, so they are not among the mapped fields
        /// and only sit beside Cust_Id for whoever fills them.
        /// </summary>
        private string mCustCd = "";

        public string Cust_Cd { get { return mCustCd; } set { mCustCd = value; } }
        private string mCustNm = "";

        public string Cust_Nm { get { return mCustNm; } set { mCustNm = value; } }

        /// <summary>
        /// Read-only; nothing in this class writes mFullName beyond its "" initializer.
        /// </summary>
        private string mFullName = "";

        public string FullName { get { return mFullName; } }

    }
}
