/*
 * Maps rows of the Anx_InOut table, each keyed by customer, the I_O value and the counter Io_Ctr,
 * and holding reference, document, date, response and remark fields. Each stored date has a
 * matching _Str property with no Column attribute that converts to and from text through
 * UtilsDate, so setting the string replaces the date.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.forms;
using tattva2.sql;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Data
{
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_InOut")]
    public class Anx_InOut
    {
        private long mCust_Id = -1L;

        /// <summary>
        /// Cust_Id, I_O and Io_Ctr together form the key; Cust_Id references Mst_Cly_Off without
        /// the Update or Delete settings the other tables give.
        /// </summary>
        [Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off))]
        [Data(20, NullValue = -1L)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        /// <summary>
        /// I_O and Io_Ctr start at 0, the same as their null value.
        /// </summary>
        private int mI_O = default(int);

        [Column(Key = true)]
        [Data(1, NullValue = default(int))]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int I_O { get { return mI_O; } set { mI_O = value; } }

        private int mIo_Ctr = default(int);

        [Column(Key = true)]
        [Data(4, NullValue = default(int))]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int Io_Ctr { get { return mIo_Ctr; } set { mIo_Ctr = value; } }

        private string mRef_No = "";

        [Column(NotNull = false)]
        [Data(15, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Ref_No { get { return mRef_No; } set { mRef_No = value; } }
        private string mDoc_Type = "";

        [Column(NotNull = false)]
        [Data(15, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Doc_Type { get { return mDoc_Type; } set { mDoc_Type = value; } }
        /// <summary>
        /// Dates start at UtilsDate.DateBad, and their Data attributes give no size or null value,
        /// unlike the string and int columns.
        /// </summary>
        private DateTime mDoc_Dt = UtilsDate.DateBad;

        [Column(NotNull = false)]
        [Data]
        public DateTime Doc_Dt { get { return mDoc_Dt; } set { mDoc_Dt = value; } }

        /// <summary>
        /// Doc_Dt_Str formats Doc_Dt with UtilsDate.DateToString on read and parses with
        /// UtilsDate.StringToDate on write; Due_Dt_Str and Rsponded_Dt_Str below work the same way
        /// for their own dates.
        /// </summary>
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Doc_Dt_Str
        {
            get { return UtilsDate.DateToString(Doc_Dt); }
            set { Doc_Dt = UtilsDate.StringToDate(value); }
        }
        private string mDoc_Source = "";

        [Column(NotNull = false)]
        [Data(15, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Doc_Source { get { return mDoc_Source; } set { mDoc_Source = value; } }
        private DateTime mDue_Dt = UtilsDate.DateBad;

        [Column(NotNull = false)]
        [Data]
        public DateTime Due_Dt { get { return mDue_Dt; } set { mDue_Dt = value; } }

        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Due_Dt_Str
        {
            get { return UtilsDate.DateToString(Due_Dt); }
            set { Due_Dt = UtilsDate.StringToDate(value); }
        }
        /// <summary>
        /// Rsponded_YN is an int edited through a combo box, and a new object starts it at 1.
        /// </summary>
        private int mRsponded_YN = 1;

        [Column(NotNull = false)]
        [Data(1, NullValue = default(int))]
        [ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public int Rsponded_YN { get { return mRsponded_YN; } set { mRsponded_YN = value; } }
        private DateTime mRsponded_Dt = UtilsDate.DateBad;

        [Column(NotNull = false)]
        [Data]
        public DateTime Rsponded_Dt { get { return mRsponded_Dt; } set { mRsponded_Dt = value; } }

        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Rsponded_Dt_Str
        {
            get { return UtilsDate.DateToString(Rsponded_Dt); }
            set { Rsponded_Dt = UtilsDate.StringToDate(value); }
        }
        private string mRcv_Dspch_By = "";

        [Column(NotNull = false)]
        [Data(15, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Rcv_Dspch_By { get { return mRcv_Dspch_By; } set { mRcv_Dspch_By = value; } }

        private string mRemark = "";

        /// <summary>
        /// Remark has the largest Data size in this table, 200.
        /// </summary>
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(200, NullValue = "")]
        public string Remark { get { return mRemark; } set { mRemark = value; } }
    }
}
