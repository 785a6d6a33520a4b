/*
 * Holds one bank row of the Tds_MstBank table (BSR code, name, branch, city and MICR code), with
 * attributes on each property giving the tattva2 layer a size, a null value, column rules and a
 * text box. A static constructor builds the type's seed data once: a single row with id 1 and the
 * NilBsrCd code, which InitialMstData hands out. Lvi turns a row into a list view line whose Tag
 * points back at the row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tattva2;
using tattva2.forms;
using tattva2.sql;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;

namespace BrileNex.eTds0910.Data
{
    [Serializable]
    [TableAttribute(typeof(IT0910), Name = "Tds_MstBank")]
    public class Tds_MstBank
    {
        /// <summary>
        /// BSR code of the seed row built in the static constructor; it is public, so any code can
        /// compare a row's Bnk_BSR_Cd with it.
        /// </summary>
        public const string NilBsrCd = "0000000";

        #region For Initial Data

        /// <summary>
        /// Static field initializers run before the static constructor body, so this empty array is
        /// replaced before InitialMstData can first be read.
        /// </summary>
        private static Tds_MstBank[] sMstInitialData = new Tds_MstBank[]{};
        static Tds_MstBank()
        {
            List<Tds_MstBank> lList = new List<Tds_MstBank>();

            Tds_MstBank lMstBank = null;
            lMstBank = new Tds_MstBank(
                pBank_Id: 1, 
                pBnk_BSR_Cd: NilBsrCd, 
                pBnk_Name: "NIL Challan Bank");
            lList.Add(lMstBank);

            sMstInitialData = lList.ToArray();
        }
        [InitialData]
        public static Tds_MstBank[] InitialMstData
        {
            get { return sMstInitialData; }
        }

        #endregion

        /// <summary>
        /// -1 is the NullValue declared on Bank_Id, so a row from the parameterless constructor
        /// starts with a null id.
        /// </summary>
        private long mBank_Id = -1;
        private string mBnk_BSR_Cd = "";
        private string mBnk_Name = "";
        private string mBnk_Branch = "";
        private string mBnk_City = "";
        private string mMICR_Code = "";


        /// <summary>
        /// Branch, city and MICR code keep their empty-string defaults.
        /// </summary>
        public Tds_MstBank(long pBank_Id, string pBnk_BSR_Cd, string pBnk_Name)
        {
            mBank_Id = pBank_Id;
            mBnk_BSR_Cd = pBnk_BSR_Cd;
            mBnk_Name = pBnk_Name;
        }

        public Tds_MstBank() { }


        #region Properties
        [DataAttribute(20, NullValue = -1L)]
        [ColumnAttribute(Key = true, NotNull = true, AutoIncrement = true)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public long Bank_Id
        {
            get { return mBank_Id; }
            set { mBank_Id = value; }
        }

        [DataAttribute(10, NullValue = "")]
        [ColumnAttribute(Unique = true, NotNull = true)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Bnk_BSR_Cd
        {
            get { return mBnk_BSR_Cd; }
            set { mBnk_BSR_Cd = value; }
        }

        [DataAttribute(50, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Bnk_Name
        {
            get { return mBnk_Name; }
            set { mBnk_Name = value; }
        }

        [DataAttribute(40, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Bnk_Branch
        {
            get { return mBnk_Branch; }
            set { mBnk_Branch = value; }
        }

        [DataAttribute(25, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string Bnk_City
        {
            get { return mBnk_City; }
            set { mBnk_City = value; }
        }

        [DataAttribute(9, NullValue = "")]
        [ColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataUpdate = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile = "csHelp0910.chm")]
        public string MICR_Code
        {
            get { return mMICR_Code; }
            set { mMICR_Code = value; }
        }
        #endregion

        /// <summary>
        /// Columns run BSR code, name, branch, city, MICR code, with no id; Tag holds this object
        /// itself, so a selected item leads straight back to the row.
        /// </summary>
        public ListViewItem Lvi()
        {
            ListViewItem lLvi = 
            new ListViewItem(new string[] 
            {
                Bnk_BSR_Cd, 
                Bnk_Name, 
                Bnk_Branch, 
                Bnk_City, 
                MICR_Code
            });
            lLvi.Tag = this;
            return lLvi;
        }
    }
}
