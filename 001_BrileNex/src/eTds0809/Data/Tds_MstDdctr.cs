/*
 * Maps the Tds_MstDdctr table, which allows at most one deductor row per client because Cust_Id is
 * both its key and a cascading reference to Mst_Cly_Off.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.ITax0809.Data;

namespace BrileNex.eTds0809.Data
{
	/// <summary>
	/// The deductor (the client as one who deducts tax at source); his deductees and challans hang on his Cust_Id.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Tds_MstDdctr")]
	public class Tds_MstDdctr
	{
		private long mCust_Id = -1L;
		private int mDdctr_Type = 0;
		private string mRspnsblDdctr_Nm = "";

		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

		/// <summary>
		/// Ddctr_Type is one digit wide, and 0 is both its start value and its NullValue, so an
		/// unset type and a null column are the same value.
		/// </summary>
		[Data(1, NullValue = 0), Column(NotNull = false), ComboBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Ddctr_Type { get { return mDdctr_Type; } set { mDdctr_Type = value; } }

		[Data(75, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string RspnsblDdctr_Nm { get { return mRspnsblDdctr_Nm; } set { mRspnsblDdctr_Nm = value; } }
	}
}
