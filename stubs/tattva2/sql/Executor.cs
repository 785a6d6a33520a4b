// Stand-in for tattva2.sql: the executor (one connection + transaction), its row, table and schema
// managers, and the SQL error type. Storage convention: see Mapping.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace tattva2.sql
{
	public enum Databases { SqlServerCe, Sqlite }

	public enum SqlErrorCode { Unknown, ConnectionError, SqlError, Mapping }

	/// <summary>A database error of this layer (the cause is the inner exception).</summary>
	[Serializable]
	public class SqlException : Exception
	{
		public SqlException(string pMessage, SqlErrorCode pCode, Exception pInner) : base(pMessage, pInner) { SqlErrorCode = pCode; }
		protected SqlException(SerializationInfo pInfo, StreamingContext pCtx) : base(pInfo, pCtx) { SqlErrorCode = (SqlErrorCode)pInfo.GetInt32("SqlErrorCode"); }
		public SqlErrorCode SqlErrorCode { get; private set; }
		public override void GetObjectData(SerializationInfo pInfo, StreamingContext pCtx)
		{
			base.GetObjectData(pInfo, pCtx);
			pInfo.AddValue("SqlErrorCode", (int)SqlErrorCode);
		}
	}

	public interface iExecutor : IDisposable
	{
		iTupleManager RowMgr { get; }
		iTableManager TableMgr { get; }
		iSchemaManager SchemaMgr { get; }
		int ExecuteNonQuery(iQuery pQuery);
		void Commit();
		void Rollback();
		iSqlBuilder NewBuilder();
	}

	public interface iTableManager
	{
		iTable Table<T>();
		iTable Table(Type pType);
	}

	public interface iSchemaManager
	{
		/// <summary>Creates the missing tables and columns of every type mapped to TSchema, then the initial data of the new tables.</summary>
		void Integrity<TSchema>(IntegrityEvents pEvents);
	}

	/// <summary>Row CRUD and queries.</summary>
	public interface iTupleManager
	{
		iSelect Selector<T>();
		iSelect Selector(Type pType);
		iSelect EmptySelector();
		iDelete Deletor<T>();
		iUpdate Updater<T>();
		T[] Select<T>();
		T[] Select<T>(iSelect pSelect);
		Array Select(Type pType);
		DataTable SelectColumns(iSelect pSelect);
		DataTable SelectColumns(string pSql);
		int[] Insert<T>(T[] pRows);
		int Insert<T>(T pRow);
		int[] Insert(object[] pRows);
		int[] InsertObjects(object[] pRows);
		long InsertAutoIncr<T>(T pRow);
		long InsertAutoIncr(object pRow);
		int[] SmartInsert<T>(T[] pRows);
		int[] Update<T>(T[] pRows);
		int Update<T>(T pRow);
		int[] UpdateObjects(object[] pRows);
		int Delete<T>();
		int[] Delete<T>(params T[] pRows);
		int[] Delete(params object[] pRows);
		iExpression FnMax<T>(iColumn pColumn);
		iExpression FnSubstring(iColumn pColumn, int pStart, int pLength);
		iExpression Function<T>(string pName, params iExpression[] pArgs);
	}

	public static class ExecutorFactory
	{
		/// <summary>An executor on an open connection (the SQL CE stand-in or a SQLite connection).</summary>
		public static iExecutor GetExecutor(Databases pDb, DbConnection pConn)
		{
			if (pConn == null || pConn.State != ConnectionState.Open) {
				throw new SqlException("Database connection is not open", SqlErrorCode.ConnectionError, null);
			}
			return new Executor(pConn);
		}
	}

	internal class Executor : iExecutor, iTableManager, iSchemaManager
	{
		private DbConnection mConn;
		private bool mInTx;
		private readonly RowManager mRows;

		internal Executor(DbConnection pConn)
		{
			mConn = pConn;
			mRows = new RowManager(this);
		}

		public iTupleManager RowMgr { get { return mRows; } }
		public iTableManager TableMgr { get { return this; } }
		public iSchemaManager SchemaMgr { get { return this; } }
		public iSqlBuilder NewBuilder() { return new SqlBuilder(); }
		public iTable Table<T>() { return SqlUtils.Table(typeof(T)); }
		public iTable Table(Type pType) { return SqlUtils.Table(pType); }

		public int ExecuteNonQuery(iQuery pQuery)
		{
			if (pQuery is iDelete) {
				iDelete d = (iDelete)pQuery;
				SqlBuilder lWhere = new SqlBuilder();
				d.Where.Expression(lWhere);
				return mRows.DeleteWhere((Table)d.From, lWhere);
			}
			SqlBuilder lSql = new SqlBuilder();
			pQuery.Expression(lSql);
			return NonQuery(lSql);
		}

		/// <summary>Commits what was written; the next write starts the next transaction (Commit may come more than once).</summary>
		public void Commit()
		{
			if (mConn == null) throw new InvalidOperationException("Executor is disposed");
			if (mInTx) { mInTx = false; Run("COMMIT"); }
		}

		public void Rollback()
		{
			if (mConn == null) throw new InvalidOperationException("Executor is disposed");
			if (mInTx) { mInTx = false; Run("ROLLBACK"); }
		}

		/// <summary>Drops what was not committed and closes the connection.</summary>
		public void Dispose()
		{
			if (mConn == null) return;
			try { if (mInTx) Run("ROLLBACK"); } catch { }
			mInTx = false;
			mConn.Dispose();
			mConn = null;
		}

		#region Running SQL
		private DbCommand Command(string pSql, IEnumerable<KeyValuePair<string, object>> pParams)
		{
			if (mConn == null) throw new InvalidOperationException("Executor is disposed");
			// Reads run outside a transaction (read committed, as SQL CE reads): a read holds no lock that would keep
			// another connection, such as the session log's, from committing. The first write begins the transaction.
			if (!mInTx && !Regex.IsMatch(pSql, @"^\s*(SELECT|BEGIN|COMMIT|ROLLBACK)\b", RegexOptions.IgnoreCase)) { mInTx = true; Run("BEGIN"); }
			DbCommand lCmd = mConn.CreateCommand();
			lCmd.CommandText = pSql;
			if (pParams != null) {
				foreach (KeyValuePair<string, object> p in pParams) {
					if (!Regex.IsMatch(pSql, Regex.Escape(p.Key) + @"(?!\d)")) continue;
					DbParameter lP = lCmd.CreateParameter();
					lP.ParameterName = p.Key;
					lP.Value = p.Value ?? DBNull.Value;
					lCmd.Parameters.Add(lP);
				}
			}
			return lCmd;
		}

		private static SqlException Wrap(DbException e, string pSql)
		{
			return new SqlException(e.Message + " [" + pSql + "]", SqlErrorCode.SqlError, e);
		}

		internal void Run(string pSql) { NonQuery(pSql, null); }
		internal bool TableExists(string pName)
		{
			return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @n COLLATE NOCASE", new[] { new KeyValuePair<string, object>("@n", pName) })) > 0;
		}
		internal int NonQuery(SqlBuilder pSql) { return NonQuery(pSql.Sql, pSql.Params); }
		internal int NonQuery(string pSql, IEnumerable<KeyValuePair<string, object>> pParams)
		{
			using (DbCommand lCmd = Command(pSql, pParams)) {
				try { return lCmd.ExecuteNonQuery(); } catch (DbException e) { throw Wrap(e, pSql); }
			}
		}
		internal object Scalar(string pSql, IEnumerable<KeyValuePair<string, object>> pParams)
		{
			using (DbCommand lCmd = Command(pSql, pParams)) {
				try { return lCmd.ExecuteScalar(); } catch (DbException e) { throw Wrap(e, pSql); }
			}
		}
		/// <summary>Raw rows of a query: each row is its column values as stored.</summary>
		internal List<object[]> Rows(string pSql, IEnumerable<KeyValuePair<string, object>> pParams, out string[] pNames)
		{
			List<object[]> lRows = new List<object[]>();
			using (DbCommand lCmd = Command(pSql, pParams)) {
				try {
					using (DbDataReader r = lCmd.ExecuteReader()) {
						pNames = new string[r.FieldCount];
						for (int i = 0; i < r.FieldCount; i++) pNames[i] = r.GetName(i);
						while (r.Read()) {
							object[] lRow = new object[r.FieldCount];
							r.GetValues(lRow);
							lRows.Add(lRow);
						}
					}
				} catch (DbException e) { throw Wrap(e, pSql); }
			}
			return lRows;
		}
		#endregion

		#region Schema integrity
		public void Integrity<TSchema>(IntegrityEvents pEvents)
		{
			if (pEvents == null) pEvents = new IntegrityEvents();
			string[] lNames;
			HashSet<string> lExisting = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (object[] r in Rows("SELECT name FROM sqlite_master WHERE type = 'table'", null, out lNames)) lExisting.Add((string)r[0]);

			List<Table> lCreated = new List<Table>();
			foreach (Table t in SqlUtils.Tables(typeof(TSchema))) {
				if (!lExisting.Contains(t.Name)) {
					IntegrityCancelEventArgs lArgs = new IntegrityCancelEventArgs(t, this);
					pEvents.OnTableCreateBefore(lArgs);
					if (lArgs.Cancel) continue;
					Run(CreateSql(t));
					lExisting.Add(t.Name);
					lCreated.Add(t);
				} else {
					HashSet<string> lCols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
					foreach (object[] r in Rows("PRAGMA table_info(" + t.Q + ")", null, out lNames)) lCols.Add(Convert.ToString(r[1]));
					foreach (Column c in t.Columns) {
						if (!lCols.Contains(c.Name)) Run("ALTER TABLE " + t.Q + " ADD COLUMN " + c.Q + " " + SqlUtils.SqlType(c.ValueType));
					}
				}
			}
			foreach (Table t in lCreated) {
				IntegrityCancelEventArgs lArgs = new IntegrityCancelEventArgs(t, this);
				pEvents.OnInitialDataBefore(lArgs);
				if (lArgs.Cancel) continue;
				foreach (PropertyInfo p in t.Type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)) {
					if (!Attribute.IsDefined(p, typeof(InitialDataAttribute))) continue;
					IEnumerable lRows = p.GetValue(null, null) as IEnumerable;
					if (lRows != null) foreach (object o in lRows) if (o != null) mRows.InsertRow(o, false);
				}
			}
		}

		private static string CreateSql(Table t)
		{
			List<string> lParts = new List<string>();
			foreach (Column c in t.Columns) {
				if (t.RowIdKey && c.AutoIncrement) { lParts.Add(c.Q + " INTEGER PRIMARY KEY AUTOINCREMENT"); continue; }
				lParts.Add(c.Q + " " + SqlUtils.SqlType(c.ValueType) + (c.NotNull || c.Key ? " NOT NULL" : "") + (c.Unique ? " UNIQUE" : ""));
			}
			if (!t.RowIdKey && t.Keys.Count > 0) lParts.Add("PRIMARY KEY (" + String.Join(", ", t.Keys.ConvertAll(c => c.Q).ToArray()) + ")");
			return "CREATE TABLE " + t.Q + " (" + String.Join(", ", lParts.ToArray()) + ")";
		}
		#endregion
	}

	#region Integrity events
	public delegate void IntegrityCancelEventHandler(IntegrityCancelEventArgs pArgs);

	/// <summary>The table about to be created or filled, and the executor doing it; Cancel skips the step.</summary>
	public class IntegrityCancelEventArgs : CancelEventArgs
	{
		public IntegrityCancelEventArgs(iTable pTable, iExecutor pExe) { Table = pTable; Exe = pExe; }
		public iTable Table { get; private set; }
		public iExecutor Exe { get; private set; }
	}

	public class IntegrityEvents
	{
		public event IntegrityCancelEventHandler TableCreateBefore;
		public event IntegrityCancelEventHandler InitialDataBefore;
		internal void OnTableCreateBefore(IntegrityCancelEventArgs e) { if (TableCreateBefore != null) TableCreateBefore(e); }
		internal void OnInitialDataBefore(IntegrityCancelEventArgs e) { if (InitialDataBefore != null) InitialDataBefore(e); }
	}
	#endregion
}
