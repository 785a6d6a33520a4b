/*
 * Maps two tables of the 2008-09 schema (IT0809): the client groups and the pairs that put a
 * client into further groups. InitialMstData supplies the single seed group, and Mst_Cly_Category
 * ties each pair to a client and a group through references that cascade on update and delete.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;

namespace BrileNex.ITax0809.Data
{
	/// <summary>
	/// A group of clients (family, firm and partners ...); a client names his group by Grp_Id.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "MST_CLY_GROUP")]
	public class Mst_Cly_Group
	{
		/// <summary>The group of the sample client (Mst_Cly_Off's initial data names Grp_Id 1).</summary>
		[InitialData]
		public static Mst_Cly_Group[] InitialMstData
		{
			get
			{
				// The fields are set directly, with Grp_Id fixed at 1 even though the column
				// auto-increments, so the seed keeps the id the sample client points to.
				Mst_Cly_Group lGrp = new Mst_Cly_Group();
				lGrp.mGrp_Id = 1;
				lGrp.mGrp_Code = "TST";
				lGrp.mGrp_Name = "SAMPLE GROUP";
				return new Mst_Cly_Group[] { lGrp };
			}
		}

		/// <summary>
		/// The -1 start value equals NullValue of Grp_Id, so a group made with new holds the null
		/// id until Grp_Id is set.
		/// </summary>
		private long mGrp_Id = -1L;
		private string mGrp_Code = "";
		private string mGrp_Name = "";
		private string mGrp_Addrs = "";

		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true, AutoIncrement = true)]
		public long Grp_Id { get { return mGrp_Id; } set { mGrp_Id = value; } }

		[Data(7, NullValue = ""), Column(NotNull = true, Unique = true), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Grp_Code { get { return mGrp_Code; } set { mGrp_Code = value; } }

		[Data(50, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Grp_Name { get { return mGrp_Name; } set { mGrp_Name = value; } }

		[Data(140, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Grp_Addrs { get { return mGrp_Addrs; } set { mGrp_Addrs = value; } }
	}

	/// <summary>
	/// A category (a group other than his own) a client belongs to.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "MST_CLY_CATEGORY")]
	public class Mst_Cly_Category
	{
		private long mCust_Id = -1L;
		private long mGrp_Id = -1L;

		/// <summary>
		/// Cust_Id and Grp_Id together form the key, so a client can belong to many groups but to
		/// each group only once.
		/// </summary>
		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Mst_Cly_Group), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public long Grp_Id { get { return mGrp_Id; } set { mGrp_Id = value; } }
	}
}
