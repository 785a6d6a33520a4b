/*
 * Holds one client's assessment-order figures as a row of table MST_CLY_AO, keyed by Cust_Id.
 * Cust_Id references Mst_Cly_Off and follows it on update and delete by cascade, so there is one
 * row per client. Mst_Cly_Off holds one instance as ClyAo, and its Cust_Id setter keeps this
 * record's key equal to its own. Every property is a plain field wrapper; the attributes give the
 * tattva2 layer the column width, decimals, null value, bound control and CSV handling, so
 * storage, forms and CSV all read the same property list. Dates start at UtilsDate.DateBad and
 * amounts at 0, so a new record reads as not yet filled in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using tattva2.csv;

namespace BrileNex.ITax0910.Data
{
   [Serializable]
   [Table(typeof(IT0910), Name = "MST_CLY_AO")]
   [CsData(Alias="Ao")]
   [Csv]
   public class Mst_Cly_AO
   {
      #region default values
      /// <summary>
      /// Starts as an empty array so it is never null; the static constructor below replaces it
      /// before any member is used.
      /// </summary>
      static Mst_Cly_AO[] sMstInitialData = new Mst_Cly_AO[] { };
      /// <summary>
      /// Builds the seed rows once, when the type loads: a single record with Cust_Id 1 and every
      /// other field at its default.
      /// </summary>
      static Mst_Cly_AO()
      {
         List<Mst_Cly_AO> aDataList = new List<Mst_Cly_AO>();
         Mst_Cly_AO aMst = null;
         aMst = new Mst_Cly_AO(1); aDataList.Add(aMst);
         sMstInitialData = aDataList.ToArray();
      }
      /// <summary>
      /// The InitialData mark exposes the seed rows to the data layer; Mst_Cly_Off seeds a sample
      /// client with the same Cust_Id 1.
      /// </summary>
      [InitialData]
      public static Mst_Cly_AO[] InitialMstData { get { return sMstInitialData; } }
      #endregion
      /// <summary>
      /// -1 is the NullValue declared on Cust_Id and marks a record not yet tied to a client.
      /// </summary>
      private long mCust_Id = -1;
      /// <summary>
      /// UtilsDate.DateBad marks an unset date; every DateTime field below starts with it.
      /// </summary>
      private DateTime mAo_Dt = UtilsDate.DateBad;
      private string mA_Cmpltd_Sec = "";
      private double mAssd_Incm = 0;
      private double mTax_Ai = 0;
      private double mInt_Ai = 0;
      private double mTx_Pd_Rglr_A = 0;
      private DateTime mRect_App_Dt = UtilsDate.DateBad;
      private DateTime mRect_OE_Dt = UtilsDate.DateBad;
      private double mAi_A_Rect = 0;
      private double mAi_Tx_Rect = 0;
      private double mTx_Pd_Rect = 0;
      private DateTime mApplt_O_Dt = UtilsDate.DateBad;
      private DateTime mA_B4_Dcit_Dt = UtilsDate.DateBad;
      private double mAi_Aoe = 0;
      private double mTx_Aoe = 0;
      private DateTime mItat_Ordr_Dt = UtilsDate.DateBad;
      private DateTime mAppl_B4_Itat_Dt = UtilsDate.DateBad;

      /// <summary>
      /// Sets only the key; all figures keep their defaults, as in the seed row.
      /// </summary>
      public Mst_Cly_AO(long pCust_Id) { mCust_Id = pCust_Id; }
      public Mst_Cly_AO() { }
      /// <summary>
      /// Key column and reference to Mst_Cly_Off. CsvIgnore leaves it out of CSV output, and
      /// DataSourceUpdateMode.Never means a bound text box does not write back to it on change.
      /// </summary>
      [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
      [Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
      [Column(Key = true)]
      [Data(20, NullValue = -1L)]
      [CsvIgnore]
      public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

      [Column(NotNull = false, Alias = "AO Date")]
      [Data]
      public DateTime Ao_Dt { get { return mAo_Dt; } set { mAo_Dt = value; } }
      [Column(NotNull = false, Alias = "AO Cmpltd.Sectn")]
      [Data(8, NullValue = "")]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
      public string A_Cmpltd_Sec { get { return mA_Cmpltd_Sec; } set { mA_Cmpltd_Sec = value; } }
      /// <summary>
      /// All money fields share Data(15, Decimals = 2, NullValue = 0d): 15 wide with 2 decimals,
      /// and 0 stands for a null column.
      /// </summary>
      [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
      [Data(15, Decimals = 2, NullValue = 0d)]
      [Column(NotNull = false, Alias = "Assd.Income")]
      public double Assd_Incm { get { return mAssd_Incm; } set { mAssd_Incm = value; } }
      [Column(NotNull = false, Alias = "Tax On Assd.Incm")]
      [Data(15, Decimals = 2, NullValue = 0d)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
      public double Tax_Ai { get { return mTax_Ai; } set { mTax_Ai = value; } }
      [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
      [Column(NotNull = false, Alias = "Int.On.Assd.Incm")]
      [Data(15, Decimals = 2, NullValue = 0d)]
      public double Int_Ai { get { return mInt_Ai; } set { mInt_Ai = value; } }
      [Column(NotNull = false, Alias = "Tx.Pd.On Rglr.Ass")]
      [Data(15, Decimals = 2, NullValue = 0d)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
      public double Tx_Pd_Rglr_A { get { return mTx_Pd_Rglr_A; } set { mTx_Pd_Rglr_A = value; } }
      /// <summary>
      /// Date properties carry a bare Data attribute with no NullValue, unlike the amounts; their
      /// unset value is the DateBad default from the field.
      /// </summary>
      [Column(NotNull = false, Alias = "Rctfctn.Applctn.Dt")]
      [Data]
      public DateTime Rect_App_Dt { get { return mRect_App_Dt; } set { mRect_App_Dt = value; } }
      [Column(NotNull = false, Alias = "Rctfctn.Ordr.Effct.Dt")]
      [Data]
      public DateTime Rect_OE_Dt { get { return mRect_OE_Dt; } set { mRect_OE_Dt = value; } }
      [Column(NotNull = false, Alias = "Assd.Incm.Aftr.Rct")]
      [Data(15, Decimals = 2, NullValue = 0d)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
      public double Ai_A_Rect { get { return mAi_A_Rect; } set { mAi_A_Rect = value; } }
      [Data(15, Decimals = 2, NullValue = 0d)]
      [Column(NotNull = false, Alias = "Tax On Rcftfcn")]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
      public double Ai_Tx_Rect { get { return mAi_Tx_Rect; } set { mAi_Tx_Rect = value; } }
      [Column(NotNull = false, Alias = "Tx.Pd.On.Rctfctn")]
      [Data(15, Decimals = 2, NullValue = 0d)]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
      public double Tx_Pd_Rect { get { return mTx_Pd_Rect; } set { mTx_Pd_Rect = value; } }
      [Column(NotNull = false, Alias = "Applt.Ordr.Dt")]
      [Data]
      public DateTime Applt_O_Dt { get { return mApplt_O_Dt; } set { mApplt_O_Dt = value; } }
      [Column(NotNull = false, Alias = "Appl.B4.DCIT.Dt")]
      [Data]
      public DateTime A_B4_Dcit_Dt { get { return mA_B4_Dcit_Dt; } set { mA_B4_Dcit_Dt = value; } }
      [Column(NotNull = false, Alias = "Ai.Aoe")]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
      [Data(15, Decimals = 2, NullValue = 0d)]
      public double Ai_Aoe { get { return mAi_Aoe; } set { mAi_Aoe = value; } }
      [Column(NotNull = false, Alias = "Tax.Aoe")]
      [TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
      [Data(15, Decimals = 2, NullValue = 0d)]
      public double Tx_Aoe { get { return mTx_Aoe; } set { mTx_Aoe = value; } }
      [Column(NotNull = false, Alias = "ITAT Ordr.Dt")]
      [Data]
      public DateTime Itat_Ordr_Dt { get { return mItat_Ordr_Dt; } set { mItat_Ordr_Dt = value; } }
      [Column(NotNull = false, Alias = "Appl.b4.ITAT Dt")]
      [Data]
      public DateTime Appl_B4_Itat_Dt { get { return mAppl_B4_Itat_Dt; } set { mAppl_B4_Itat_Dt = value; } }
   }
}
