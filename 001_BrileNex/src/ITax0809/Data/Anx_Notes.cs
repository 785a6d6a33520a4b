/*
 * Declares the note tables of the IT0809 schema: the free-text notes a client keeps for each
 * module, and the office's lists of standard notes and particulars that screens can pick from.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;

namespace BrileNex.ITax0809.Data
{
	/// <summary>
	/// The notes of a client for one module (Module, e.g. "Annexures").
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Anx_Notes")]
	public class Anx_Notes
	{
		private long mCust_Id = -1L;
		/// <summary>
		/// Module forms the key with Cust_Id, so a client holds one note per module; a new record
		/// starts in the "Annexures" module.
		/// </summary>
		private string mModule = "Annexures";
		private string mAnx_Note = "";

		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true), Reference(typeof(Mst_Cly_Off), Update = RefUpdate.Cascade, Delete = RefDelete.Cascade)]
		public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

		[Data(50, NullValue = ""), Column(Key = true, NotNull = true)]
		public string Module { get { return mModule; } set { mModule = value; } }

		/// <summary>
		/// Declared 4000 wide, against 1000 for the standard note in Mst_Anx_Notes.
		/// </summary>
		[Data(4000, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Anx_Note { get { return mAnx_Note; } set { mAnx_Note = value; } }
	}

	/// <summary>
	/// A standard note the office keeps to put into clients' notes.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Mst_Anx_Notes")]
	public class Mst_Anx_Notes
	{
		private long mRow_Id = -1L;
		private string mAnx_Note = "";

		/// <summary>
		/// Standard notes are numbered by the database and hold nothing but their text.
		/// </summary>
		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true, AutoIncrement = true)]
		public long Row_Id { get { return mRow_Id; } set { mRow_Id = value; } }

		[Data(1000, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Anx_Note { get { return mAnx_Note; } set { mAnx_Note = value; } }
	}

	/// <summary>
	/// A standard particular (description) offered in the annexures' lists.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Mst_Partic")]
	public class Mst_Partic
	{
		private int mRow_Id = -1;
		private string mPartic_Desc = "";

		/// <summary>
		/// An int AutoIncrement key that stays -1 until the particular is stored; Partic_Desc is
		/// required.
		/// </summary>
		[Data(10, NullValue = -1), Column(Key = true, NotNull = true, AutoIncrement = true)]
		public int Row_Id { get { return mRow_Id; } set { mRow_Id = value; } }

		[Data(150, NullValue = ""), Column(NotNull = true), TextBox(DataUpdate = DataSourceUpdateMode.Never, HelpFile = "csHelp0809.chm")]
		public string Partic_Desc { get { return mPartic_Desc; } set { mPartic_Desc = value; } }
	}
}
