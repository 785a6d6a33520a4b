/*
 * Holds one miscellaneous row per customer, module, parameter code and pair of counters, with a
 * description, two amounts, a sections string and a type code. CreateBlankItem starts a row from a
 * master Parameter, and the caller fills in the rest of the key. Through iParameterObject,
 * P_Amount maps onto M_Amt1 and P_Ctr onto M_Ctr, while P_Items is a separate field, not M_Desc.
 * Clone gives a field-by-field copy.
 */
using System;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;

using tattva2.forms;
using tattva2;
using tattva2.sql;

namespace BrileNex.ITax0910.Data
{
    [Serializable]
    [TableAttribute(typeof(IT0910))]
    public class Anx_Misc_Prm : iParameterObject, ICloneable
    {
        /// <summary>
        /// The -1 defaults for the id fields match the NullValue -1 declared for MCust_Id.
        /// </summary>
        private long mCust_Id = -1;
        private string mModule = "";
        private string mP_Fix_Cd = "";
        private int mM_Ctr = 0;
        private int mM_SCtr = 0;
        private long mMCust_Id = -1;
        private string mM_Desc = "";
        private double mM_Amt1 = 0;
        private double mM_Amt2 = 0;
        private string mP_Sections = "";
        private int mM_Type = 0;
        /// <summary>
        /// This field backs P_Items, which has no Data or Column attribute, unlike the attributed
        /// properties in the Parameters region.
        /// </summary>
        private string mP_Items = string.Empty;

        public Anx_Misc_Prm()
        {
        }

        /// <summary>
        /// Only the code and item text are copied. Cust_Id, Module and both counters keep their
        /// defaults (-1, empty, 0) until the caller sets them. A null lParam throws
        /// NullReferenceException.
        /// </summary>
        public static Anx_Misc_Prm CreateBlankItem(Parameter lParam)
        {
            Anx_Misc_Prm lMsc = new Anx_Misc_Prm();
            lMsc.P_Fix_Cd = lParam.P_Fix_Cd;
            lMsc.P_Items = lParam.P_Items;
            return lMsc;
        }

        #region Parameters

        /// <summary>
        /// Deleting the referenced customer cascades to these rows, and Update = Never stops the
        /// key being rewritten through the reference.
        /// </summary>
        [DataAttribute(Size = 20)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute(Key = true)]
        [ReferenceAttribute(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id
        {
            get
            { return mCust_Id; }
            set
            { mCust_Id = value; }
        }

        [DataAttribute(Size = 5)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute(Key = true)]
        public string Module
        {
            get
            { return mModule; }
            set
            { mModule = value; }
        }

        [DataAttribute(Size = 20)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute(Key = true)]
        [ReferenceAttribute(typeof(Parameter), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public string P_Fix_Cd
        {
            get
            { return mP_Fix_Cd; }
            set
            { mP_Fix_Cd = value; }
        }

        /// <summary>
        /// M_Ctr and M_SCtr are both key parts, so rows sharing a customer, module and code are
        /// told apart only by this pair.
        /// </summary>
        [DataAttribute(Size = 4)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute(Key = true)]
        public int M_Ctr
        {
            get
            { return mM_Ctr; }
            set
            { mM_Ctr = value; }
        }

        [DataAttribute(Size = 4)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute(Key = true)]
        public int M_SCtr
        {
            get
            { return mM_SCtr; }
            set
            { mM_SCtr = value; }
        }

        /// <summary>
        /// Not a key part. The -1 NullValue is the stored form of "no customer".
        /// </summary>
        [DataAttribute(Size = 20, NullValue = (long)-1)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute]
        public long MCust_Id
        {
            get
            { return mMCust_Id; }
            set
            { mMCust_Id = value; }
        }

        /// <summary>
        /// This and M_Amt1 are the only properties given NpcCol grid columns, both on the "dt2"
        /// grid. M_Amt2 has no such column.
        /// </summary>
        [DataAttribute(Size = 50, NullValue = "")]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute]
        [NpcColAttribute("dt2", Header = "D e s c r i p t i o n", Width = 330, ShowParticList = true)]
        public string M_Desc
        {
            get
            { return mM_Desc; }
            set
            { mM_Desc = value; }
        }

        /// <summary>
        /// The grid shows this amount with the N2 format, so 1234.5 displays as 1,234.50,
        /// right-aligned.
        /// </summary>
        [DataAttribute(Size = 15, Decimals = 2, NullValue = 0.0D)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute(NotNull = false)]
        [NpcColAttribute("dt2", Header = "A m o u n t", Width = 100, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        public double M_Amt1
        {
            get
            { return mM_Amt1; }
            set
            { mM_Amt1 = value; }
        }

        [DataAttribute(Size = 15, Decimals = 2, NullValue = 0.0D)]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute(NotNull = false)]
        public double M_Amt2
        {
            get
            { return mM_Amt2; }
            set
            { mM_Amt2 = value; }
        }

        [DataAttribute(Size = 10, NullValue = "")]
        [TextBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute(NotNull = false)]
        public string P_Sections
        {
            get
            { return mP_Sections; }
            set
            { mP_Sections = value; }
        }

        /// <summary>
        /// An integer code bound through a combo box rather than a text box. It is stored in a
        /// size-1 column, so it takes a single digit.
        /// </summary>
        [DataAttribute(Size = 1, NullValue = 0)]
        [ComboBoxAttribute(DataUpdate = DataSourceUpdateMode.Never)]
        [ColumnAttribute(NotNull = false)]
        public int M_Type
        {
            get
            {
                return mM_Type;
            }
            set
            {
                mM_Type = value;
            }
        }

        #endregion

        #region iParameterObject Members

        public string P_Items { get { return mP_Items; } set { mP_Items = value; } }

        /// <summary>
        /// Interface callers that set P_Amount change only the first amount. M_Amt2 is never
        /// touched through the interface.
        /// </summary>
        public double P_Amount { get { return M_Amt1; } set { M_Amt1 = value; } }

        /// <summary>
        /// P_Ctr is the first key counter, so writing it through the interface changes the row's
        /// key.
        /// </summary>
        public int P_Ctr { get { return M_Ctr; } set { M_Ctr = value; } }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// The fields are all value types or strings, so this shallow copy shares nothing that can
        /// be changed in place. Editing the clone leaves the original as it was.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
