// Stand-in for tattva2.sql: the row manager (select/insert/update/delete of mapped objects, functions).
// Storage convention: see Mapping.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;

namespace tattva2.sql
{
	internal class RowManager : iTupleManager
	{
		private readonly Executor mExe;
		internal RowManager(Executor pExe) { mExe = pExe; }

		private static Table Tbl(Type t) { return (Table)SqlUtils.Table(t); }

		/// <summary>The rows in pRows: nested arrays/lists are flattened, nulls skipped.</summary>
		private static List<object> Flat(IEnumerable pRows)
		{
			List<object> l = new List<object>();
			if (pRows != null) {
				foreach (object o in pRows) {
					if (o is IEnumerable && !(o is string)) l.AddRange(Flat((IEnumerable)o)); else if (o != null) l.Add(o);
				}
			}
			return l;
		}

		#region Query objects
		public iSelect Selector<T>() { return Selector(typeof(T)); }
		public iSelect Selector(Type pType)
		{
			Table t = Tbl(pType);
			SelectQuery s = new SelectQuery();
			foreach (Column c in t.Columns) s.Select.Add(c);
			s.From.Add(t);
			return s;
		}
		public iSelect EmptySelector() { return new SelectQuery(); }
		public iDelete Deletor<T>() { return new DeleteQuery(Tbl(typeof(T))); }
		public iUpdate Updater<T>() { return new UpdateQuery(Tbl(typeof(T))); }
		#endregion

		#region Select
		public T[] Select<T>() { return Select<T>(Selector<T>()); }
		public T[] Select<T>(iSelect pSelect) { return (T[])SelectArray(typeof(T), pSelect); }
		public Array Select(Type pType) { return SelectArray(pType, Selector(pType)); }

		private Array SelectArray(Type pType, iSelect pSelect)
		{
			SqlBuilder lSql = new SqlBuilder();
			pSelect.Expression(lSql);
			string[] lNames;
			List<object[]> lRows = mExe.Rows(lSql.Sql, lSql.Params, out lNames);
			Table t = Tbl(pType);
			Column[] lCols = new Column[lNames.Length];
			for (int i = 0; i < lNames.Length; i++) {
				Column c = i < pSelect.Select.Count ? pSelect.Select[i] as Column : null;
				lCols[i] = c != null && c.Tbl == t ? c : t.Columns.Find(x => String.Equals(x.Name, lNames[i], StringComparison.OrdinalIgnoreCase));
			}
			ConstructorInfo lCtor = pType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			Array lRet = Array.CreateInstance(pType, lRows.Count);
			for (int r = 0; r < lRows.Count; r++) {
				object o = lCtor != null ? lCtor.Invoke(null) : FormatterServices.GetUninitializedObject(pType);
				for (int i = 0; i < lCols.Length; i++) if (lCols[i] != null) lCols[i].Set(o, lRows[r][i]);
				lRet.SetValue(o, r);
			}
			return lRet;
		}

		/// <summary>The selected columns, typed as the property (MAX of an integer column as long, Function&lt;T&gt; as T).</summary>
		public DataTable SelectColumns(iSelect pSelect)
		{
			SqlBuilder lSql = new SqlBuilder();
			pSelect.Expression(lSql);
			string[] lNames;
			List<object[]> lRows = mExe.Rows(lSql.Sql, lSql.Params, out lNames);
			Type[] lTypes = new Type[lNames.Length];
			for (int i = 0; i < lNames.Length; i++) {
				iExpression e = i < pSelect.Select.Count ? pSelect.Select[i] : null;
				lTypes[i] = e is Column ? ((Column)e).ValueType : e is SqlFunction ? ((SqlFunction)e).ResultType : null;
				if (lTypes[i] != null) lTypes[i] = Nullable.GetUnderlyingType(lTypes[i]) ?? lTypes[i];
				if (lTypes[i] != null && lTypes[i].IsEnum) lTypes[i] = Enum.GetUnderlyingType(lTypes[i]);
				if (e is Column && pSelect.From.Count > 1 && Array.FindAll(lNames, n => n == lNames[i]).Length > 1) lNames[i] = ((Column)e).Tbl.Name + "_" + lNames[i];
			}
			return ToTable(lNames, lTypes, lRows);
		}

		/// <summary>Raw SQL as written; column types are taken from the values.</summary>
		public DataTable SelectColumns(string pSql)
		{
			string[] lNames;
			List<object[]> lRows = mExe.Rows(pSql, null, out lNames);
			return ToTable(lNames, new Type[lNames.Length], lRows);
		}

		private static DataTable ToTable(string[] pNames, Type[] pTypes, List<object[]> pRows)
		{
			DataTable lDt = new DataTable("Result");
			for (int i = 0; i < pNames.Length; i++) {
				Type t = pTypes[i];
				if (t == null) {
					foreach (object[] r in pRows) {
						if (r[i] == null || r[i] is DBNull) continue;
						Type v = r[i].GetType();
						t = t == null || t == v ? v : (t == typeof(long) || t == typeof(double)) && (v == typeof(long) || v == typeof(double)) ? typeof(double) : typeof(string);
					}
				}
				string lName = pNames[i];
				for (int n = 1; lDt.Columns.Contains(lName); n++) lName = pNames[i] + n;
				lDt.Columns.Add(lName, t ?? typeof(string));
			}
			foreach (object[] r in pRows) {
				object[] v = new object[r.Length];
				for (int i = 0; i < r.Length; i++) v[i] = SqlUtils.FromDb(r[i], lDt.Columns[i].DataType) ?? DBNull.Value;
				lDt.Rows.Add(v);
			}
			return lDt;
		}
		#endregion

		#region Insert
		public int[] Insert<T>(T[] pRows) { return InsertAll(pRows); }
		public int Insert<T>(T pRow) { int lN = 0; foreach (int i in InsertAll(new object[] { pRow })) lN += i; return lN; }
		public int[] Insert(object[] pRows) { return InsertAll(pRows); }
		public int[] InsertObjects(object[] pRows) { return InsertAll(pRows); }
		public long InsertAutoIncr<T>(T pRow) { return InsertRow(pRow, true); }
		public long InsertAutoIncr(object pRow) { return InsertRow(pRow, true); }

		private int[] InsertAll(IEnumerable pRows)
		{
			List<object> l = Flat(pRows);
			int[] lRet = new int[l.Count];
			for (int i = 0; i < l.Count; i++) { InsertRow(l[i], false); lRet[i] = 1; }
			return lRet;
		}

		/// <summary>
		/// Inserts one row and returns its auto-increment value (0 without one). The value is generated when
		/// pNewId, or when the row holds none (its NullValue or a number below 1); it is written back to the row.
		/// </summary>
		internal long InsertRow(object pRow, bool pNewId)
		{
			Table t = Tbl(pRow.GetType());
			Column lAuto = t.Auto;
			bool lGen = false;
			if (lAuto != null) {
				object v = lAuto.Get(pRow);
				lGen = pNewId || v == null || v.Equals(lAuto.NullValue) || Convert.ToInt64(v) < 1;
			}
			if (lGen && !t.RowIdKey) {
				// auto column inside a composite key: numbered per the rest of the key
				SqlBuilder q = new SqlBuilder();
				q.Append("SELECT COALESCE(MAX(" + lAuto.Q + "), 0) + 1 FROM " + t.Q + " WHERE 1 = 1");
				foreach (Column k in t.Keys) if (k != lAuto) { q.Append(" AND " + k.Q + " = "); q.Param(k.Get(pRow)); }
				SetAuto(pRow, lAuto, Convert.ToInt64(mExe.Scalar(q.Sql, q.Params)));
				lGen = false;
			}
			SqlBuilder lSql = new SqlBuilder();
			List<Column> lCols = t.Columns.FindAll(c => !(lGen && c == lAuto));
			lSql.Append("INSERT INTO " + t.Q + " (" + String.Join(", ", lCols.ConvertAll(c => c.Q).ToArray()) + ") VALUES (");
			for (int i = 0; i < lCols.Count; i++) { if (i > 0) lSql.Append(", "); lSql.Param(lCols[i].ToDb(pRow)); }
			lSql.Append(")");
			mExe.NonQuery(lSql);
			if (lGen) SetAuto(pRow, lAuto, Convert.ToInt64(mExe.Scalar("SELECT last_insert_rowid()", null)));
			return lAuto == null ? 0 : Convert.ToInt64(lAuto.Get(pRow));
		}

		private static void SetAuto(object pRow, Column pAuto, long pId)
		{
			pAuto.Set(pRow, pId);
		}

		/// <summary>Updates the rows found by key, inserts the others.</summary>
		public int[] SmartInsert<T>(T[] pRows)
		{
			List<object> l = Flat(pRows);
			int[] lRet = new int[l.Count];
			for (int i = 0; i < l.Count; i++) {
				Table t = Tbl(l[i].GetType());
				bool lFound = false;
				if (t.Keys.Count > 0) {
					SqlBuilder q = new SqlBuilder();
					q.Append("SELECT COUNT(*) FROM " + t.Q + " WHERE ");
					KeyWhere(q, t, l[i]);
					lFound = Convert.ToInt64(mExe.Scalar(q.Sql, q.Params)) > 0;
				}
				if (lFound) lRet[i] = UpdateRow(l[i]); else { InsertRow(l[i], false); lRet[i] = 1; }
			}
			return lRet;
		}
		#endregion

		#region Update
		public int[] Update<T>(T[] pRows) { return UpdateAll(pRows); }
		public int Update<T>(T pRow) { int lN = 0; foreach (int i in UpdateAll(new object[] { pRow })) lN += i; return lN; }
		public int[] UpdateObjects(object[] pRows) { return UpdateAll(pRows); }

		private int[] UpdateAll(IEnumerable pRows)
		{
			List<object> l = Flat(pRows);
			int[] lRet = new int[l.Count];
			for (int i = 0; i < l.Count; i++) lRet[i] = UpdateRow(l[i]);
			return lRet;
		}

		/// <summary>Writes the non-key columns of the row found by its key.</summary>
		private int UpdateRow(object pRow)
		{
			Table t = Tbl(pRow.GetType());
			List<Column> lSet = t.Columns.FindAll(c => !c.Key);
			if (lSet.Count == 0 || t.Keys.Count == 0) return 0;
			SqlBuilder lSql = new SqlBuilder();
			lSql.Append("UPDATE " + t.Q + " SET ");
			for (int i = 0; i < lSet.Count; i++) { lSql.Append((i > 0 ? ", " : "") + lSet[i].Q + " = "); lSql.Param(lSet[i].ToDb(pRow)); }
			lSql.Append(" WHERE ");
			KeyWhere(lSql, t, pRow);
			return mExe.NonQuery(lSql);
		}

		private static void KeyWhere(SqlBuilder pSql, Table t, object pRow)
		{
			for (int i = 0; i < t.Keys.Count; i++) {
				pSql.Append((i > 0 ? " AND " : "") + t.Q + "." + t.Keys[i].Q + " = ");
				pSql.Param(t.Keys[i].Get(pRow));
			}
		}
		#endregion

		#region Delete
		/// <summary>Deletes every row of T.</summary>
		public int Delete<T>() { return DeleteWhere(Tbl(typeof(T)), (SqlBuilder)new SqlBuilder().Append("1 = 1")); }
		public int[] Delete<T>(params T[] pRows) { return DeleteAll(pRows); }
		public int[] Delete(params object[] pRows) { return DeleteAll(pRows); }

		private int[] DeleteAll(IEnumerable pRows)
		{
			List<object> l = Flat(pRows);
			int[] lRet = new int[l.Count];
			for (int i = 0; i < l.Count; i++) {
				Table t = Tbl(l[i].GetType());
				if (t.Keys.Count == 0) continue;
				SqlBuilder lWhere = new SqlBuilder();
				KeyWhere(lWhere, t, l[i]);
				lRet[i] = DeleteWhere(t, lWhere);
			}
			return lRet;
		}

		/// <summary>Deletes the rows of t matching pWhere (SQL on t's columns), and first, their children referring with Delete = Cascade.</summary>
		internal int DeleteWhere(Table t, SqlBuilder pWhere)
		{
			Cascade(t, pWhere.Sql, pWhere.Params, new List<Table> { t });
			return mExe.NonQuery("DELETE FROM " + t.Q + " WHERE " + pWhere.Sql, pWhere.Params);
		}

		private void Cascade(Table t, string pWhere, List<KeyValuePair<string, object>> pParams, List<Table> pPath)
		{
			foreach (Table c in SqlUtils.Tables(null)) {
				if (pPath.Exists(x => String.Equals(x.Name, c.Name, StringComparison.OrdinalIgnoreCase))) continue;
				Dictionary<string, List<Column>> lGroups = new Dictionary<string, List<Column>>();
				foreach (Column col in c.Columns) {
					foreach (ReferenceAttribute r in col.ReferenceAttrs) {
						if (r.Delete != RefDelete.Cascade || r.Type == null || SqlUtils.TryTable(r.Type) != t) continue;
						string lId = r.RefId ?? "";
						if (!lGroups.ContainsKey(lId)) lGroups[lId] = new List<Column>();
						lGroups[lId].Add(col);
					}
				}
				foreach (List<Column> lRefs in lGroups.Values) {
					List<string> lJoin = new List<string>();
					for (int i = 0; i < lRefs.Count; i++) {
						Column p = t.Columns.Find(x => String.Equals(x.Name, lRefs[i].Name, StringComparison.OrdinalIgnoreCase))
							?? (i < t.Keys.Count ? t.Keys[i] : null);
						if (p == null) { lJoin = null; break; }
						lJoin.Add(t.Q + "." + p.Q + " = " + c.Q + "." + lRefs[i].Q);
					}
					if (lJoin == null || !mExe.TableExists(c.Name)) continue;
					string lChildWhere = "EXISTS (SELECT 1 FROM " + t.Q + " WHERE (" + pWhere + ") AND " + String.Join(" AND ", lJoin.ToArray()) + ")";
					List<Table> lPath = new List<Table>(pPath) { c };
					Cascade(c, lChildWhere, pParams, lPath);
					mExe.NonQuery("DELETE FROM " + c.Q + " WHERE " + lChildWhere, pParams);
				}
			}
		}
		#endregion

		#region Functions
		public iExpression FnMax<T>(iColumn pColumn)
		{
			Type t = ((Column)pColumn).ValueType;
			bool lInt = SqlUtils.SqlType(t) == "INTEGER" && t != typeof(bool);
			return new SqlFunction("max", lInt ? typeof(long) : t, pColumn);
		}
		/// <summary>pLength characters from the 0-based pStart.</summary>
		public iExpression FnSubstring(iColumn pColumn, int pStart, int pLength) { return new SqlFunction("substr", typeof(string), pColumn, new Keyword((pStart + 1).ToString()), new Keyword(pLength.ToString())); }
		public iExpression Function<T>(string pName, params iExpression[] pArgs) { return new SqlFunction(pName, typeof(T), (object[])pArgs); }
		#endregion
	}
}
