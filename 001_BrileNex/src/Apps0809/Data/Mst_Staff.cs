/*
 * Maps one row of the Mst_Staff table in the IT0809 schema to a serializable object whose
 * properties the tattva2 Table, Column and Data attributes describe, so the library can load,
 * store and bind it. Each field starts at the NullValue its Data attribute names, and the two
 * dates start at UtilsDate.DateBad.
 */
using System;
using System.Windows.Forms;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.ITax0809.Data;
using BrileNex.Apps0809.Library;

namespace BrileNex.Apps0809.Data
{
	/// <summary>
	/// A staff member of the office: code, name, password and access rights (Axes_Area).
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Mst_Staff")]
	public class Mst_Staff
	{
		/// <summary>
		/// Stays -1 until the row is stored, since the key column is AutoIncrement and -1 is also
		/// its NullValue.
		/// </summary>
		private long mStaff_Id = -1L;
		private string mStaff_Cd = "";
		private string mStaff_Nm = "";
		private string mPassword = "";
		private DateTime mDt_Birth = UtilsDate.DateBad;
		private DateTime mDt_Joing = UtilsDate.DateBad;
		private long mAxes_Area = 0;

		[Data(20, NullValue = -1L), Column(Key = true, NotNull = true, AutoIncrement = true)]
		public long Staff_Id { get { return mStaff_Id; } set { mStaff_Id = value; } }

		/// <summary>
		/// Staff_Cd must be present and unique across rows, while Staff_Nm may be left empty.
		/// </summary>
		[Data(10, NullValue = ""), Column(NotNull = true, Unique = true), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Staff_Cd { get { return mStaff_Cd; } set { mStaff_Cd = value; } }

		[Data(50, NullValue = ""), Column(NotNull = false), TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Staff_Nm { get { return mStaff_Nm; } set { mStaff_Nm = value; } }

		[Data(20, NullValue = ""), Column(NotNull = false)]
		public string Password { get { return mPassword; } set { mPassword = value; } }

		[Data, Column(NotNull = false)]
		public DateTime Dt_Birth { get { return mDt_Birth; } set { mDt_Birth = value; } }

		[Data, Column(NotNull = false)]
		public DateTime Dt_Joing { get { return mDt_Joing; } set { mDt_Joing = value; } }

		[Data(20, NullValue = 0L), Column(NotNull = true)]
		public long Axes_Area { get { return mAxes_Area; } set { mAxes_Area = value; } }
	}
}
