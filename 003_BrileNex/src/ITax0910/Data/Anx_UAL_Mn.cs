/*
 * Stores one row of carried-forward loss amounts per customer, module and assessment year. It has
 * ten amount columns plus filed and due dates, with string wrappers around the dates for text box
 * editing. ConstructGridDisplayData expands the saved rows into a fixed run of years starting at
 * 2001, filling gaps with blank rows. Ass_Yr2 and Ass_Yr3 build year-range labels. YearHasLosses
 * tells whether any column holds a positive value.
 */
using System;
using System.Collections.Generic;
using tattva2;
using tattva2.forms;
using tattva2.sql;
using System.Windows.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Data
{
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_UAL_Mn")]
    [Migration(typeof(BrileNex.ITax0809.Data.Anx_UAL_Mn))]
    public class Anx_UAL_Mn : iCustId
    {
        /// <summary>
        /// The fixed grid covers 2001 up to but not including 2001 + 8, that is 2001 to 2008.
        /// </summary>
        const int sLossYearsCount = 8;

        /// <summary>
        /// The result always has eight rows in ascending year order. Saved rows outside 2001–2008
        /// are left out, and with duplicate years the first match wins. Example: pItems holds 2003
        /// and 2010. The result has blank 2001 and 2002, the saved 2003, blank 2004 to 2008, and
        /// 2010 is dropped.
        /// </summary>
        public static Anx_UAL_Mn[] ConstructGridDisplayData(Anx_UAL_Mn[] pItems, int pModu)
        {
            List<Anx_UAL_Mn> loRows = new List<Anx_UAL_Mn>();
            for (int li = 2001; li < 2001 + Anx_UAL_Mn.sLossYearsCount; li++)
            {
                Anx_UAL_Mn loRow = null;
                foreach (Anx_UAL_Mn loItem in pItems)
                {
                    if (loItem.Ass_Yr == li)
                    {
                        loRow = loItem;
                        break;
                    }
                }

                if (loRow == null)
                {
                    // Blank rows get the year and the caller's module only. Cust_Id stays -1 until
                    // the caller assigns it.
                    loRow = new Anx_UAL_Mn();
                    loRow.Ass_Yr = li;
                    loRow.Module = pModu;
                }

                loRows.Add(loRow);
            }

            return loRows.ToArray();
        }

        private long mCust_Id = -1L;

        [Column(Key = true, NotNull = true)]
        [Reference(typeof(Mst_Cly_Off))]
        [Data(20, NullValue = -1L)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        /// <summary>
        /// The module defaults to 1 on a new object, though its declared NullValue is 0.
        /// </summary>
        private int mModule = 1;

        [Column(Key = true, NotNull = true)]
        [Data(1, NullValue = default(int))]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public int Module { get { return mModule; } set { mModule = value; } }

        private int mAss_Yr = default(int);

        /// <summary>
        /// Ass_Yr is a key part without NotNull. A new object starts at 0 until a year is assigned.
        /// </summary>
        [Column(Key = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(4)]
        public int Ass_Yr { get { return mAss_Yr; } set { mAss_Yr = value; } }
        private double mHp_L = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, Decimals = 2, NullValue = default(double))]
        public double Hp_L { get { return mHp_L; } set { mHp_L = value; } }
        private double mSpec_L = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, Decimals = 2, NullValue = default(double))]
        public double Spec_L { get { return mSpec_L; } set { mSpec_L = value; } }
        private double mBusns_L = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, Decimals = 2, NullValue = default(double))]
        public double Busns_L { get { return mBusns_L; } set { mBusns_L = value; } }
        private double mDprctn_L = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, Decimals = 2, NullValue = default(double))]
        public double Dprctn_L { get { return mDprctn_L; } set { mDprctn_L = value; } }
        private double mS_Term_L = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, Decimals = 2, NullValue = default(double))]
        public double S_Term_L { get { return mS_Term_L; } set { mS_Term_L = value; } }
        private double mL_Term_L = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, Decimals = 2, NullValue = default(double))]
        public double L_Term_L { get { return mL_Term_L; } set { mL_Term_L = value; } }

        private double mIfos_L = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, Decimals = 2, NullValue = default(double))]
        public double Ifos_L { get { return mIfos_L; } set { mIfos_L = value; } }
        private double mMat_Cr = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, Decimals = 2, NullValue = default(double))]
        public double Mat_Cr { get { return mMat_Cr; } set { mMat_Cr = value; } }
        private double mAlwc_35_4_L = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, Decimals = 2, NullValue = default(double))]
        public double Alwc_35_4_L { get { return mAlwc_35_4_L; } set { mAlwc_35_4_L = value; } }
        private double mR_Horse_L = default(double);

        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [Data(15, Decimals = 2, NullValue = default(double))]
        public double R_Horse_L { get { return mR_Horse_L; } set { mR_Horse_L = value; } }
        /// <summary>
        /// Both dates start at UtilsDate.DateBad rather than a real date, so "not set" has its own
        /// marker value.
        /// </summary>
        private DateTime mRtrn_Filed_Dt = UtilsDate.DateBad;

        [Column(NotNull = false)]
        [Data]
        public DateTime Rtrn_Filed_Dt { get { return mRtrn_Filed_Dt; } set { mRtrn_Filed_Dt = value; } }

        /// <summary>
        /// This is a text form of the filed date for the text box. Reading goes through
        /// UtilsDate.DateToString and writing parses with StringToDate, so edits land in
        /// Rtrn_Filed_Dt. It is skipped during migration.
        /// </summary>
        [MigrationIgnore]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Rtrn_Filed_Dt_Str
        {
            get { return UtilsDate.DateToString(Rtrn_Filed_Dt); }
            set { Rtrn_Filed_Dt = UtilsDate.StringToDate(value); }
        }
        private DateTime mRtrn_Due_Dt = UtilsDate.DateBad;

        [Column(NotNull = false)]
        [Data]
        public DateTime Rtrn_Due_Dt { get { return mRtrn_Due_Dt; } set { mRtrn_Due_Dt = value; } }

        [MigrationIgnore]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public string Rtrn_Due_Dt_Str
        {
            get { return UtilsDate.DateToString(Rtrn_Due_Dt); }
            set { Rtrn_Due_Dt = UtilsDate.StringToDate(value); }
        }

        /// <summary>
        /// For Ass_Yr 2005 the label is "2005-2006".
        /// </summary>
        public string Ass_Yr2
        {
            get
            {
                return Convert.ToString(mAss_Yr) + "-" + Convert.ToString(mAss_Yr + 1);
            }
        }
        /// <summary>
        /// For Ass_Yr 2005 the label is "2005-06", built from the last two digits of the following
        /// year. Ass_Yr + 1 must have at least four digits, or Substring throws.
        /// </summary>
        [Data(7)]
        public string Ass_Yr3
        {
            get
            {
                return Ass_Yr + "-" + Convert.ToString(mAss_Yr + 1).Substring(2, 2);
            }
        }

        /// <summary>
        /// True when any loss column is positive. Mat_Cr counts only for years after 2005. Example:
        /// Ass_Yr 2004 with only Mat_Cr = 1000 gives false, and Ass_Yr 2006 with the same values
        /// gives true. Zero or negative values never count.
        /// </summary>
        public bool YearHasLosses
        {
            get
            {
                return !(Hp_L <= 0 && Spec_L <= 0 && Busns_L <= 0 && Dprctn_L <= 0 && S_Term_L <= 0 && L_Term_L <= 0 && Ifos_L <= 0 && (Mat_Cr <= 0 || Ass_Yr <= 2005) && Alwc_35_4_L <= 0 && R_Horse_L <= 0);
            }
        }
    }
}
