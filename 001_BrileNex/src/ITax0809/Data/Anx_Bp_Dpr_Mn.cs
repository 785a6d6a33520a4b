/*
 * Declares two annexure tables of the IT0809 schema, both keyed by client and year slot: the
 * depreciation blocks with their rates, and the house-property amounts kept as one row per master
 * parameter.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;

namespace BrileNex.ITax0809.Data
{
	/// <summary>
	/// A block of assets of a business, with its rate of depreciation.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Anx_Bp_Dpr_Mn")]
	public class Anx_Bp_Dpr_Mn
	{
		private long mCust_Id = -1L;
		private int mYear_CN = 1;
		private int mBlock_No = 0;
		private int mDpr_Rate = 0;

		/// <summary>
		/// Removing or re-keying the client in Mst_Cly_Off cascades to its blocks.
		/// </summary>
		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

		[Data(1, NullValue = 0), Column(Key = true, NotNull = true)]
		public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }

		/// <summary>
		/// Block_No completes the three-part key with Cust_Id and Year_CN, so a block number must
		/// be unique within one client's year but may repeat across clients.
		/// </summary>
		[Data(4, NullValue = 0), Column(Key = true, NotNull = true), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Block_No { get { return mBlock_No; } set { mBlock_No = value; } }

		/// <summary>
		/// A whole-number rate of up to three digits, with no Decimals setting like the amount
		/// columns have.
		/// </summary>
		[Data(3, NullValue = 0), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public int Dpr_Rate { get { return mDpr_Rate; } set { mDpr_Rate = value; } }
	}

	/// <summary>
	/// An amount (O_Amt1) of a house property under one master parameter (P_Fix_Cd).
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Anx_Hp_Othr")]
	public class Anx_Hp_Othr
	{
		private long mCust_Id = -1L;
		private int mYear_CN = 1;
		private string mP_Fix_Cd = "";
		private double mO_Amt1 = 0;

		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

		[Data(1, NullValue = 0), Column(Key = true, NotNull = true)]
		public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }

		/// <summary>
		/// The parameter code is part of the key, so each house-property item of a client's year
		/// holds exactly one amount in O_Amt1.
		/// </summary>
		[Data(20, NullValue = ""), Column(Key = true, NotNull = true), Reference(typeof(Parameter), Update = RefUpdate.Ignore, Delete = RefDelete.Set_Null)]
		public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }

		[Data(15, Decimals = 2, NullValue = 0d), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public double O_Amt1 { get { return mO_Amt1; } set { mO_Amt1 = value; } }
	}
}
