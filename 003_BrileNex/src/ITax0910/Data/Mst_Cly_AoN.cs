/*
 * Stores free-text notes for one client in table MST_CLY_AON, keyed by Cust_Id and cascading with
 * Mst_Cly_Off, which holds one instance as ClyAoN and copies its own id into it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;

namespace BrileNex.ITax0910.Data
{
   [Serializable]
   [Table(typeof(IT0910), Name = "MST_CLY_AON")]
   public class Mst_Cly_AoN
   {
      #region default values
      static Mst_Cly_AoN[] sMstInitialData = new Mst_Cly_AoN[] { };
      static Mst_Cly_AoN()
      {
         List<Mst_Cly_AoN> aDataList = new List<Mst_Cly_AoN>();
         Mst_Cly_AoN aMst = null;
         // Seeds one row for Cust_Id 1 with null notes; the field default is null as well, not an
         // empty string.
         aMst = new Mst_Cly_AoN(1, null); aDataList.Add(aMst);
         sMstInitialData = aDataList.ToArray();
      }
      [InitialData]
      public static Mst_Cly_AoN[] InitialMstData { get { return sMstInitialData; } }
      #endregion
      private long mCust_Id = -1;
      private string mAo_Notes = null;

      public Mst_Cly_AoN(long pCust_Id, string pAo_Notes) { mCust_Id = pCust_Id; mAo_Notes = pAo_Notes; }
      public Mst_Cly_AoN() { }
      [Column(Key = true)]
      [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
      [Data(20, NullValue = -1L)]
      public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }
      /// <summary>
      /// The Data attribute gives no length here, unlike the other string columns, and the column
      /// is not required.
      /// </summary>
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Data(NullValue = "")]
      [Column(NotNull = false)]
      public string Ao_Notes { get { return mAo_Notes; } set { mAo_Notes = value; } }
   }
}
