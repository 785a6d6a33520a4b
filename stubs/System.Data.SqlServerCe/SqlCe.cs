// Stand-in for SQL Server Compact (System.Data.SqlServerCe: SqlCeEngine, SqlCeConnection) over SQLite
// (Mono.Data.Sqlite). The database is the file the connection string's Data Source names; password and
// encryption are not kept. The SQL functions the given SQL calls (convert, numeric, if) are registered here.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	/// <summary>Creates the database file named by LocalConnectionString.</summary>
	public class SqlCeEngine : IDisposable
	{
		public SqlCeEngine() { }
		public SqlCeEngine(string pConnStr) { LocalConnectionString = pConnStr; }

		public string LocalConnectionString { get; set; }

		public void CreateDatabase()
		{
			string lFile = SqlCeConnection.DataSourceOf(LocalConnectionString);
			if (File.Exists(lFile)) {
				throw new IOException("The database file already exists: " + lFile);
			}
			SqliteConnection.CreateFile(lFile);
		}

		public void Dispose() { }
	}

	/// <summary>A connection to the SQLite file named by the SQL CE connection string.</summary>
	public class SqlCeConnection : DbConnection
	{
		private SqliteConnection mConn;
		private string mConnStr;

		static SqlCeConnection()
		{
			SqliteFunction.RegisterFunction(typeof(FnNumeric));
			SqliteFunction.RegisterFunction(typeof(FnConvert));
			SqliteFunction.RegisterFunction(typeof(FnIf));
		}

		public SqlCeConnection() : this(null) { }
		public SqlCeConnection(string pConnStr) { ConnectionString = pConnStr; }

		/// <summary>The file named by Data Source (quotes removed).</summary>
		internal static string DataSourceOf(string pConnStr)
		{
			DbConnectionStringBuilder lB = new DbConnectionStringBuilder();
			lB.ConnectionString = pConnStr ?? "";
			object lVal;
			if (!lB.TryGetValue("Data Source", out lVal) || String.IsNullOrEmpty(Convert.ToString(lVal))) {
				throw new ArgumentException("Data Source missing in connection string");
			}
			return Convert.ToString(lVal).Trim().Trim('\'', '"');
		}

		public override string ConnectionString
		{
			get { return mConnStr; }
			set {
				mConnStr = value;
				if (mConn != null) mConn.Dispose();
				mConn = String.IsNullOrEmpty(value) ? new SqliteConnection()
					: new SqliteConnection("Data Source=" + DataSourceOf(value) + ";Version=3;Default Timeout=30");
			}
		}
		public override string Database { get { return mConn.Database; } }
		public override string DataSource { get { return mConn.DataSource; } }
		public override string ServerVersion { get { return mConn.ServerVersion; } }
		public override ConnectionState State { get { return mConn.State; } }
		public override void ChangeDatabase(string pName) { mConn.ChangeDatabase(pName); }
		public override void Close() { mConn.Close(); }
		public override void Open()
		{
			mConn.Open();
			using (SqliteCommand lCmd = mConn.CreateCommand()) {
				lCmd.CommandText = "PRAGMA busy_timeout = 30000";
				lCmd.ExecuteNonQuery();
			}
		}
		protected override DbTransaction BeginDbTransaction(IsolationLevel pLevel) { return mConn.BeginTransaction(pLevel); }
		protected override DbCommand CreateDbCommand() { return mConn.CreateCommand(); }
		protected override void Dispose(bool pDisposing)
		{
			if (pDisposing && mConn != null) mConn.Dispose();
			base.Dispose(pDisposing);
		}
	}

	#region SQL functions of the given SQL (SQL Server / MySQL dialect)
	/// <summary>numeric(p, s): the type name inside convert(); yields the scale s.</summary>
	[SqliteFunction(Name = "numeric", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal class FnNumeric : SqliteFunction
	{
		public override object Invoke(object[] args) { return Convert.ToInt64(args[1], CultureInfo.InvariantCulture); }
	}

	/// <summary>convert(numeric(p, s), x): x cut to s decimals (the fraction beyond them is dropped).</summary>
	[SqliteFunction(Name = "convert", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal class FnConvert : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if (args[1] == null || args[1] is DBNull) return DBNull.Value;
			int lScale = Convert.ToInt32(args[0], CultureInfo.InvariantCulture);
			decimal lVal = Convert.ToDecimal(args[1], CultureInfo.InvariantCulture);
			decimal lF = 1;
			for (int i = 0; i < lScale; i++) lF *= 10;
			lVal = Decimal.Truncate(lVal * lF) / lF;
			return lScale == 0 ? (object)(long)lVal : (object)(double)lVal;
		}
	}

	/// <summary>if(cond, a, b) of MySQL.</summary>
	[SqliteFunction(Name = "if", Arguments = 3, FuncType = FunctionType.Scalar)]
	internal class FnIf : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			object c = args[0];
			double d = 0;
			bool lTrue = c is string ? Double.TryParse((string)c, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && d != 0
				: c != null && !(c is DBNull) && Convert.ToDouble(c, CultureInfo.InvariantCulture) != 0;
			return lTrue ? args[1] : args[2];
		}
	}
	#endregion
}
