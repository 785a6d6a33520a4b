/*
 * Holds one stored row of table Anx_BP_Othr, keyed by Cust_Id, Co_Ctr, Bp_Module, SCtr and
 * P_Fix_Cd, with a description, four amounts and a spare text column. ConstructGridDisplayData
 * turns whatever rows are stored into a fixed list of grid slots taken from a list of parameter
 * codes. It reuses a stored row where its slot counter and code prefix match, and creates a blank
 * row otherwise; in both cases the description is rewritten from MasterParams. The
 * iParameterObject members alias existing columns rather than adding new ones. HvyLight stores its
 * value inside O_Amt3, and Clone gives an independent shallow copy.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.csv;
using tattva2.sql;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using System.Collections.Generic;

namespace BrileNex.ITax0910.Data
{
    [Serializable]
    [TableAttribute(typeof(IT0910), Name = "Anx_BP_Othr")]
    public class Anx_BP_Othr : iParameterObject, ICloneable
    {
        /// <summary>
        /// Produces exactly pPFxCds.Length - 1 rows, because index 0 is skipped; slot i is
        /// identified by SCtr == i. Example: pPFxCds = {h, "BP01A", "BP01B"} with prefix "BP01" and
        /// one stored row with SCtr 2 and code "BP01X". Slot 1 becomes a new row with code "BP01A"
        /// and SCtr 1, and slot 2 reuses the stored row. The compare takes the first four
        /// characters of each code, so a prefix of any other length never matches and every slot
        /// comes out new.
        /// </summary>
        public static Anx_BP_Othr[] ConstructGridDisplayData(Anx_BP_Othr[] pItems, string pPreFix, string[] pPFxCds, bool pDescWthSecn)
        {
            List<Anx_BP_Othr> lItems = new List<Anx_BP_Othr>();
            for (int i = 1; i < pPFxCds.Length; i++)
            {
                // lParam supplies the description for slot i whether the row is reused or new; its
                // P_Sections is put in front only when pDescWthSecn is true.
                Parameter lParam = MasterParams.Instance.GetByPFixCd(pPFxCds[i]);
                Anx_BP_Othr lSelectedBPOthr = null;
                foreach (Anx_BP_Othr lBpOthr in pItems)
                {
                    // Matching is by slot counter and prefix, not by full code, so a reused row
                    // keeps its own P_Fix_Cd even when it differs from pPFxCds[i]. The first match
                    // wins, and later duplicates are ignored.
                    if ((lBpOthr.SCtr == i) && ((lBpOthr.P_Fix_Cd).Substring(0, 4) == pPreFix))
                    {
                        lSelectedBPOthr = lBpOthr;
                        // The stored row is changed in place, so the element inside the caller's
                        // pItems array gets the new description too.
                        lSelectedBPOthr.O_Desc = (pDescWthSecn ? lParam.P_Sections : "") + lParam.P_Items;
                        break;
                    }
                }
                if (lSelectedBPOthr == null)
                {
                    // New rows keep the field defaults (Cust_Id -1, Co_Ctr 0, Bp_Module 1) until
                    // the caller sets the parent keys.
                    lSelectedBPOthr = new Anx_BP_Othr();
                    lSelectedBPOthr.P_Fix_Cd = pPFxCds[i];
                    lSelectedBPOthr.SCtr = i;
                    lSelectedBPOthr.O_Desc = ((pDescWthSecn ? lParam.P_Sections : "") + lParam.P_Items);
                }
                lItems.Add(lSelectedBPOthr);
            }
            return lItems.ToArray();
        }

        #region Table structure

        /// <summary>
        /// Cust_Id starts at -1, the NullValue declared on its column; the other defaults are zero
        /// or empty, except Bp_Module, which starts at 1.
        /// </summary>
        private long mCust_Id = -1;
        private int mCo_Ctr = Convert.ToInt32(0);
        private int mBp_Module = Convert.ToInt32(1);
        private int mSCtr = Convert.ToInt32(0);
        private string mP_Fix_Cd = "";
        private string mO_Desc = "";
        private double mO_Amt1 = 0;
        private double mO_Amt2 = 0;
        private double mO_Amt3 = 0;
        private double mO_Amt4 = 0;
        private string mO_Str1 = "";

        #endregion Table structure

        #region Default Accessor methods

        /// <summary>
        /// Cust_Id and Co_Ctr both reference Anx_BP_Mn with cascade delete, so together they tie
        /// each row to its parent. The five key columns let two rows share a slot counter only if
        /// their codes or modules differ.
        /// </summary>
        [ReferenceAttribute(typeof(Anx_BP_Mn), Update = RefUpdate.None, Delete = RefDelete.Cascade)]
        [DataAttribute(20, NullValue = -1L)]
        [ColumnAttribute(Key = true, NotNull = true)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        [DataAttribute(2)]
        [ColumnAttribute(Key = true, NotNull = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        [ReferenceAttribute(typeof(Anx_BP_Mn), Update = RefUpdate.None, Delete = RefDelete.Cascade)]
        public int Co_Ctr
        {
            get { return mCo_Ctr; }
            set { mCo_Ctr = value; }
        }

        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        [DataAttribute(2)]
        [ColumnAttribute(Key = true, NotNull = true)]
        public int Bp_Module
        {
            get { return mBp_Module; }
            set { mBp_Module = value; }
        }

        /// <summary>
        /// SCtr is the slot position used by ConstructGridDisplayData, counting from 1 to match
        /// indexes into its code array.
        /// </summary>
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        [DataAttribute(3)]
        [ColumnAttribute(Key = true, NotNull = true)]
        public int SCtr
        {
            get { return mSCtr; }
            set { mSCtr = value; }
        }

        [ColumnAttribute(Key = true, NotNull = true)]
        [DataAttribute(20, NullValue = "")]
        public string P_Fix_Cd
        {
            get { return mP_Fix_Cd; }
            set { mP_Fix_Cd = value; }
        }

        /// <summary>
        /// Shown in both the dt2 and dt3 grid layouts, at different widths. Its value is replaced
        /// by ConstructGridDisplayData each time grid data is built.
        /// </summary>
        [NpcColAttribute("dt2", Header = "D e s c r i p t i o n", Width = 350, ShowParticList = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [DataAttribute(50, NullValue = "")]
        [NpcColAttribute("dt3", Header = "D e s c r i p t i o n", Width = 295, ShowParticList = true)]
        [ColumnAttribute(NotNull = false)]
        public string O_Desc
        {
            get { return mO_Desc; }
            set { mO_Desc = value; }
        }

        /// <summary>
        /// O_Amt1 is the only amount with grid columns, and it is also reached through P_Amount.
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [NpcColAttribute("dt3", Header = "A m o u n t", Width = 110, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        [NpcColAttribute("dt2", Header = "A m o u n t", Width = 110, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double O_Amt1
        {
            get { return mO_Amt1; }
            set { mO_Amt1 = value; }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double O_Amt2
        {
            get { return mO_Amt2; }
            set { mO_Amt2 = value; }
        }
        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double O_Amt3
        {
            get { return mO_Amt3; }
            set { mO_Amt3 = value; }
        }
        /// <summary>
        /// Reads and writes O_Amt3 as a whole number, and a stored 0 reads as 1. So a fresh row
        /// reports 1, and setting HvyLight to 0 reads back as 1.
        /// </summary>
        public int HvyLight
        {
            get
            {
                // Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5 gives 4. A value
                // outside int range throws OverflowException.
                int val = Convert.ToInt32(mO_Amt3);
                return val == 0 ? 1 : val;
            }
            set { mO_Amt3 = Convert.ToDouble(value); }
        }

        [DataAttribute(15, Decimals = 2, NullValue = 0.0)]
        [ColumnAttribute(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        public double O_Amt4
        {
            get { return mO_Amt4; }
            set { mO_Amt4 = value; }
        }

        [DataAttribute(50, NullValue = "")]
        [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
        [ColumnAttribute(NotNull = false)]
        public string O_Str1
        {
            get { return mO_Str1; }
            set { mO_Str1 = value; }
        }

        /// <summary>
        /// Always empty, and any value written is discarded.
        /// </summary>
        public string P_Sections
        {
            get { return String.Empty; }
            set { }
        }

        /// <summary>
        /// P_Amount, P_Ctr and P_Items forward to O_Amt1, SCtr and O_Desc. Code working through
        /// iParameterObject therefore changes the same columns that are stored.
        /// </summary>
        public double P_Amount
        {
            get { return O_Amt1; }
            set { O_Amt1 = value; }
        }

        public int P_Ctr
        {
            get { return this.SCtr; }
            set { this.SCtr = value; }
        }

        public string P_Items
        {
            get { return O_Desc; }
            set { O_Desc = value; }
        }

        #endregion Default Accessor methods

        #region Clone methods
        /// <summary>
        /// Every field is a value type or an immutable string, so the shallow copy shares no
        /// changeable state with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion Clone methods

    }

}
