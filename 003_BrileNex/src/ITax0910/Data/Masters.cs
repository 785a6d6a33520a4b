using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using tattva2;
using tattva2.sql;
using tattva2.forms;

namespace BrileNex.ITax0910.Data
{
    #region Annexure notes

    /// <summary>
    /// Free notes of one client for one annexure module (key Cust_Id, Module).
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_Notes")]
    [Migration(typeof(BrileNex.ITax0809.Data.Anx_Notes))]
    public class Anx_Notes : iCustId
    {
        private long mCust_Id = -1;
        private string mModule = "";
        private string mAnx_Note = "";

        public Anx_Notes() { }

        [Data(20, NullValue = -1L)]
        [Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        [Data(20)]
        [Column(Key = true)]
        public string Module { get { return mModule; } set { mModule = value; } }

        [Data(4000, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)]
        public string Anx_Note { get { return mAnx_Note; } set { mAnx_Note = value; } }
    }

    /// <summary>
    /// Master list of standard annexure notes, offered per module category (Anx_Module).
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Mst_Anx_Notes")]
    [Migration(typeof(BrileNex.ITax0809.Data.Mst_Anx_Notes))]
    public class Mst_Anx_Notes
    {
        private long mRow_Id = -1;
        private int mAnx_Module = 0;
        private string mAnx_Note = "";

        [Data(20, NullValue = -1L)]
        [Column(Key = true, AutoIncrement = true)]
        [MigrationIgnore]
        public long Row_Id { get { return mRow_Id; } set { mRow_Id = value; } }

        [Data(3)]
        [Column]
        public int Anx_Module { get { return mAnx_Module; } set { mAnx_Module = value; } }

        [Data(2000, NullValue = "")]
        [Column(NotNull = false)]
        public string Anx_Note { get { return mAnx_Note; } set { mAnx_Note = value; } }
    }

    /// <summary>
    /// Master list of particulars (descriptions offered in the grids), per module category.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Mst_Partic")]
    [Migration(typeof(BrileNex.ITax0809.Data.Mst_Partic))]
    public class Mst_Partic
    {
        private int mRow_Id = -1;
        private int mModul_Categ = 0;
        private string mPartic_Desc = "";

        public Mst_Partic() { }
        public Mst_Partic(int pCategory, string pDesc) { mModul_Categ = pCategory; mPartic_Desc = pDesc; }

        [Data(10, NullValue = -1)]
        [Column(Key = true, AutoIncrement = true)]
        [MigrationIgnore]
        public int Row_Id { get { return mRow_Id; } set { mRow_Id = value; } }

        [Data(3)]
        [Column]
        public int Modul_Categ { get { return mModul_Categ; } set { mModul_Categ = value; } }

        [Data(200, NullValue = "")]
        [Column(NotNull = false)]
        public string Partic_Desc { get { return mPartic_Desc; } set { mPartic_Desc = value; } }

        /// <summary>The descriptions of the given rows, in order (empty for null).</summary>
        public static string[] GetStringArray(Mst_Partic[] pItems)
        {
            List<string> lst = new List<string>();
            if (pItems != null) foreach (Mst_Partic p in pItems) lst.Add(p.Partic_Desc);
            return lst.ToArray();
        }

        public static bool ParticListHasItem(MstParticList pList, string pItem)
        {
            foreach (Mst_Partic p in pList) if (p.Partic_Desc == pItem) return true;
            return false;
        }
    }

    /// <summary>Particulars typed in by the user and not yet saved to the master.</summary>
    [Serializable]
    public class MstParticList : List<Mst_Partic>
    {
    }

    #endregion

    #region Groups and categories

    /// <summary>
    /// A group of clients (family, firm ...). Categories put clients into further groups
    /// (Mst_Cly_Category rows: Cust_Id, Grp_Id).
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Mst_Cly_Group")]
    [Migration(typeof(BrileNex.ITax0809.Data.Mst_Cly_Group))]
    public class Mst_Cly_Group
    {
        private long mGrp_Id = -1;
        private string mGrp_Code = "";
        private string mGrp_Name = "";
        private string mGrp_Addrs = "";

        [Data(20, NullValue = -1L)]
        [Column(Key = true, AutoIncrement = true)]
        [MigrationIgnore]
        public long Grp_Id { get { return mGrp_Id; } set { mGrp_Id = value; } }

        [Data(10)]
        [Column(Unique = true)]
        [TextBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)]
        public string Grp_Code { get { return mGrp_Code; } set { mGrp_Code = value; } }

        [Data(75, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)]
        public string Grp_Name { get { return mGrp_Name; } set { mGrp_Name = value; } }

        [Data(200, NullValue = "")]
        [Column(NotNull = false)]
        [TextBox(DataUpdate = DataSourceUpdateMode.OnPropertyChanged)]
        public string Grp_Addrs { get { return mGrp_Addrs; } set { mGrp_Addrs = value; } }

        public string CodeName { get { return mGrp_Code + " - " + mGrp_Name; } }

        public Mst_Cly_Group() { }
        public Mst_Cly_Group(long pGrpId, string pCode, string pName) { mGrp_Id = pGrpId; mGrp_Code = pCode; mGrp_Name = pName; }

        /// <summary>The group of the sample client (Mst_Cly_Off initial data, Grp_Id 1).</summary>
        [InitialData]
        public static Mst_Cly_Group[] InitialMstData
        {
            get { return new Mst_Cly_Group[] { new Mst_Cly_Group(1, "TST", "SAMPLE GROUP (TEST)") }; }
        }

        public override string ToString() { return CodeName; }

        /// <summary>
        /// Sets client code/name of each detail row from its client, and, for rows with group
        /// details, the client's group.
        /// </summary>
        public static void AssignCustDetails<T>(Dictionary<long, Mst_Cly_Group> pGroups, Dictionary<long, Mst_Cly_Off> pClients, T[] pItems) where T : iCustDetails
        {
            foreach (T lItem in pItems)
            {
                Mst_Cly_Off lCly;
                Mst_Cly_Group lGrp;
                if (!pClients.TryGetValue(lItem.Cust_Id, out lCly)) continue;
                lItem.Cust_Nm = lCly.FullName;
                lItem.Cust_Cd = lCly.Cust_Cd;
                if (pGroups.TryGetValue(lCly.Grp_Id, out lGrp))
                {
                    SetIfPresent(lItem, "Grp_Id", lGrp.Grp_Id);
                    SetIfPresent(lItem, "Grp_Code", lGrp.Grp_Code);
                    SetIfPresent(lItem, "Grp_Name", lGrp.Grp_Name);
                }
            }
        }

        /// <summary>Sets a writable property of the row, when the row type has one of that name.</summary>
        static void SetIfPresent(object pItem, string pName, object pValue)
        {
            System.Reflection.PropertyInfo lProp = pItem.GetType().GetProperty(pName);
            if (lProp != null && lProp.CanWrite && lProp.PropertyType == pValue.GetType()) lProp.SetValue(pItem, pValue, null);
        }

        /// <summary>Sets group code/name of each category row from the groups.</summary>
        public static void AssignGrpDetails(Dictionary<long, Mst_Cly_Group> pGroups, Mst_Cly_Category[] pCategs)
        {
            foreach (Mst_Cly_Category lCat in pCategs)
            {
                Mst_Cly_Group lGrp;
                if (pGroups.TryGetValue(lCat.Grp_Id, out lGrp)) { lCat.Grp_Code = lGrp.Grp_Code; lCat.Grp_Name = lGrp.Grp_Name; }
            }
        }
    }

    /// <summary>One client in one group-category (key Cust_Id, Grp_Id).</summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Mst_Cly_Category")]
    public class Mst_Cly_Category : iCustDetails, iCustId
    {
        private long mCust_Id = -1;
        private long mGrp_Id = -1;
        private string mCust_Cd = "";
        private string mCust_Nm = "";
        private string mGrp_Code = "";
        private string mGrp_Name = "";

        public Mst_Cly_Category() { }
        public Mst_Cly_Category(long pCustId, long pGrpId) { mCust_Id = pCustId; mGrp_Id = pGrpId; }

        [Data(20, NullValue = -1L)]
        [Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        [Data(20, NullValue = -1L)]
        [Column(Key = true)]
        [Reference(typeof(Mst_Cly_Group), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Grp_Id { get { return mGrp_Id; } set { mGrp_Id = value; } }

        public string Cust_Cd { get { return mCust_Cd; } set { mCust_Cd = value; } }
        public string Cust_Nm { get { return mCust_Nm; } set { mCust_Nm = value; } }
        public string Grp_Code { get { return mGrp_Code; } set { mGrp_Code = value; } }
        public string Grp_Name { get { return mGrp_Name; } set { mGrp_Name = value; } }
        public string FullName { get { return mCust_Nm; } }

        /// <summary>Orders by group code, then client code.</summary>
        public static int SortByCodes(Mst_Cly_Category x, Mst_Cly_Category y)
        {
            int c = string.Compare(x.Grp_Code, y.Grp_Code, StringComparison.Ordinal);
            return c != 0 ? c : string.Compare(x.Cust_Cd, y.Cust_Cd, StringComparison.Ordinal);
        }
    }

    /// <summary>The identity of a client as a list of clients returns it (Mst_Cly_Off).</summary>
    public interface Mst_Cly_Information
    {
        long Cust_Id { get; }
        string Cust_Cd { get; }
    }

    #endregion

    #region Final values and user parameters

    /// <summary>
    /// One computed figure of a client's return (key Cust_Id, Module, Kiy), saved by the reports
    /// and read back by the later computations.
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "Anx_Fnl_Vals")]
    public class Anx_Fnl_Vals : iCustId
    {
        private long mCust_Id = -1;
        private eModules mModule = eModules.None;
        private string mKiy = "";
        private double mAmt = 0;

        public Anx_Fnl_Vals() { }
        /// <summary>pModule: the name of the eModules value of the report that computed the value.</summary>
        public Anx_Fnl_Vals(long pCustId, string pModule, string pKiy, double pAmt)
        {
            mCust_Id = pCustId; mModule = (eModules)Enum.Parse(typeof(eModules), pModule); mKiy = pKiy; mAmt = pAmt;
        }

        [Data(20, NullValue = -1L)]
        [Column(Key = true)]
        [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Never, Delete = RefDelete.Cascade)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        /// <summary>The module (the services select and delete by eModules values).</summary>
        [Data(5)]
        [Column(Key = true)]
        public eModules Module { get { return mModule; } set { mModule = value; } }

        [Data(40)]
        [Column(Key = true)]
        public string Kiy { get { return mKiy; } set { mKiy = value; } }

        [Data(15, Decimals = 2, NullValue = 0.0D)]
        [Column(NotNull = false)]
        public double Amt { get { return mAmt; } set { mAmt = value; } }
    }

    /// <summary>
    /// One user parameter (office preference) stored by its code; the choices and descriptions are
    /// the master parameters with prefix "UP".
    /// </summary>
    [Serializable]
    [Table(typeof(IT0910), Name = "UserParam")]
    [Migration(typeof(BrileNex.ITax0809.Data.UserParam))]
    public class UserParam
    {
        private string mP_Fix_Cd = "";
        private string mU_Value = "";

        public UserParam() { }
        public UserParam(string pFixCd, string pValue) { mP_Fix_Cd = pFixCd; mU_Value = pValue; }

        [Data(30)]
        [Column(Key = true)]
        public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }

        [Data(200, NullValue = "")]
        [Column(NotNull = false)]
        public string U_Value { get { return mU_Value; } set { mU_Value = value; } }

        /// <summary>Defaults of every user parameter the program reads by name.</summary>
        [InitialData]
        public static UserParam[] InitialUserParams
        {
            get
            {
                List<UserParam> lst = new List<UserParam>();
                foreach (Parameter p in MasterParams.UserParamDefaults) lst.Add(new UserParam(p.P_Fix_Cd, p.P_Code));
                return lst.ToArray();
            }
        }
    }

    #endregion
}
