// Stand-in for tattva2.sql (the maker's attribute-mapped ORM), written from its callers: attributes,
// table/column metadata and value conversion.
//
// STORAGE CONVENTION (SQLite, through the System.Data.SqlServerCe stand-in):
// - long/int/short/byte/bool/enum -> INTEGER (bool 0/1, enum its number);
// - double/float/decimal -> DOUBLE (REAL affinity; Mono.Data.Sqlite reads a column declared REAL as single precision) (decimals are read back with Convert.ToDecimal);
// - DateTime -> TEXT 'yyyy-MM-dd HH:mm:ss' (invariant), bound as a parameter; so a literal written as
//   '2009-04-01 00:00:00' (FormatHelper.convertForQuerySql) compares correctly;
// - string -> TEXT, byte[] -> BLOB.
// - [Data(NullValue = v)]: a column that is not Key/NotNull/AutoIncrement stores v as NULL, and NULL reads
//   back as v (conditions "= v" become IS NULL). Without NullValue a NULL leaves the property as constructed.
// - A lone AutoIncrement key is INTEGER PRIMARY KEY AUTOINCREMENT (ids are never reused); an AutoIncrement
//   column inside a composite key is numbered MAX+1 per the rest of the key.
// - References with Delete = Cascade delete the child rows with the parent; other actions are not enforced.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace tattva2.sql
{
	#region Attributes
	/// <summary>Maps a class to a table of the schema marked by the schema type.</summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class TableAttribute : Attribute
	{
		public TableAttribute(Type pSchema) { Schema = pSchema; }
		public Type Schema { get; private set; }
		public string Name { get; set; }
	}

	/// <summary>Maps a property to a column.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ColumnAttribute : Attribute
	{
		public bool Key { get; set; }
		public bool NotNull { get; set; }
		public bool AutoIncrement { get; set; }
		public bool Unique { get; set; }
		public string Alias { get; set; }
	}

	public enum RefUpdate { None, NoAction, Cascade, Restrict, Ignore, Never, Reject }
	public enum RefDelete { None, NoAction, Cascade, Restrict, Ignore, Set_Null }

	/// <summary>Declares that the column refers to the key of another mapped type; RefId groups the columns of one reference.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public class ReferenceAttribute : Attribute
	{
		public ReferenceAttribute(Type pType) { Type = pType; }
		public Type Type { get; private set; }
		public RefUpdate Update { get; set; }
		public RefDelete Delete { get; set; }
		public string RefId { get; set; }
	}

	/// <summary>Marks a static array property holding the rows inserted when the table is created.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class InitialDataAttribute : Attribute { }

	/// <summary>Marks a composed sub-record (saved and loaded by the services themselves).</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ContainsAttribute : Attribute { }

	/// <summary>Display data for the query builder and the MIS report.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public class CsDataAttribute : Attribute
	{
		public CsDataAttribute() { IncludeInQueryBuilding = true; }
		public string Alias { get; set; }
		public int DisplayWidth { get; set; }
		public bool IncludeInQueryBuilding { get; set; }
	}

	/// <summary>Names the lookup (an enum, or a class of parallel static string[]/int[] arrays) that decodes a stored value.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class DecodeAttribute : Attribute
	{
		public DecodeAttribute(Type pType) { Type = pType; }
		public Type Type { get; private set; }

		/// <summary>The text for pValue in lookup pType; the value itself when not found.</summary>
		public static string Decode(Type pType, object pValue)
		{
			if (pValue == null || pValue is DBNull) return String.Empty;
			if (pType.IsEnum) {
				string lName = Enum.GetName(pType, Enum.ToObject(pType, Convert.ToInt64(pValue, CultureInfo.InvariantCulture)));
				return lName ?? pValue.ToString();
			}
			List<string[]> lTexts = new List<string[]>();
			List<int[]> lValues = new List<int[]>();
			foreach (FieldInfo f in pType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)) {
				object v = f.GetValue(null);
				if (v is string[]) lTexts.Add((string[])v); else if (v is int[]) lValues.Add((int[])v);
			}
			foreach (PropertyInfo p in pType.GetProperties(BindingFlags.Public | BindingFlags.Static)) {
				if (p.GetIndexParameters().Length > 0) continue;
				object v = p.GetValue(null, null);
				if (v is string[]) lTexts.Add((string[])v); else if (v is int[]) lValues.Add((int[])v);
			}
			long lVal;
			if (!Int64.TryParse(Convert.ToString(pValue, CultureInfo.InvariantCulture), out lVal)) return pValue.ToString();
			foreach (int[] lV in lValues) {
				int lIdx = Array.IndexOf(lV, (int)lVal);
				if (lIdx < 0) continue;
				foreach (string[] lT in lTexts) {
					if (lT.Length == lV.Length) return lT[lIdx];
				}
			}
			return pValue.ToString();
		}
	}
	#endregion

	#region Metadata
	/// <summary>A mapped table.</summary>
	public interface iTable
	{
		string Name { get; }
		Type Type { get; }
		ColumnCollection TableColumns { get; }
	}

	/// <summary>A mapped column; crosses Remoting by its type and name.</summary>
	public interface iColumn : iExpression
	{
		string Name { get; }
		iTable Table { get; }
		PropertyInfo PropertyInfo { get; }
		ReferenceAttribute[] ReferenceAttrs { get; }
	}

	/// <summary>The columns of a table, by name (case-insensitive).</summary>
	[Serializable]
	public class ColumnCollection : IEnumerable<iColumn>
	{
		private readonly List<Column> mList;
		internal ColumnCollection(List<Column> pList) { mList = pList; }

		public iColumn this[string pName]
		{
			get {
				foreach (Column c in mList) if (String.Equals(c.Name, pName, StringComparison.OrdinalIgnoreCase)) return c;
				throw new ArgumentException("No column '" + pName + "'");
			}
		}
		public int Count { get { return mList.Count; } }
		public IEnumerable<iColumn> NonKeyColumns { get { foreach (Column c in mList) if (!c.Key) yield return c; } }
		internal List<Column> List { get { return mList; } }
		public IEnumerator<iColumn> GetEnumerator() { foreach (Column c in mList) yield return c; }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	[Serializable]
	internal class Table : iTable
	{
		private readonly Type mType;
		private readonly string mName;
		private readonly Type mSchema;
		private readonly ColumnCollection mCols;

		internal Table(Type pType, TableAttribute pAttr)
		{
			mType = pType;
			mSchema = pAttr.Schema;
			mName = String.IsNullOrEmpty(pAttr.Name) ? pType.Name : pAttr.Name;
			List<Column> lCols = new List<Column>();
			foreach (PropertyInfo p in pType.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
				if (p.GetIndexParameters().Length == 0 && Attribute.IsDefined(p, typeof(ColumnAttribute))) lCols.Add(new Column(pType, p.Name));
			}
			mCols = new ColumnCollection(lCols);
		}

		public string Name { get { return mName; } }
		public Type Type { get { return mType; } }
		public Type Schema { get { return mSchema; } }
		public ColumnCollection TableColumns { get { return mCols; } }
		internal List<Column> Columns { get { return mCols.List; } }
		internal List<Column> Keys { get { return mCols.List.FindAll(c => c.Key); } }
		internal Column Auto { get { return mCols.List.Find(c => c.AutoIncrement); } }
		/// <summary>A lone auto-increment key, kept as SQLite's INTEGER PRIMARY KEY AUTOINCREMENT.</summary>
		internal bool RowIdKey { get { return Auto != null && Auto.Key && Keys.Count == 1; } }
		internal string Q { get { return "[" + mName + "]"; } }
		public override string ToString() { return mName; }
	}

	[Serializable]
	internal class Column : iColumn
	{
		private readonly Type mType;
		private readonly string mName;
		[NonSerialized] private PropertyInfo mProp;
		[NonSerialized] private ColumnAttribute mAttr;
		[NonSerialized] private object mNull;
		[NonSerialized] private bool mNullRead;

		internal Column(Type pType, string pName) { mType = pType; mName = pName; }

		public string Name { get { return mName; } }
		public iTable Table { get { return SqlUtils.Table(mType); } }
		internal Table Tbl { get { return (Table)SqlUtils.Table(mType); } }
		public PropertyInfo PropertyInfo { get { return mProp ?? (mProp = mType.GetProperty(mName, BindingFlags.Public | BindingFlags.Instance)); } }
		public ReferenceAttribute[] ReferenceAttrs { get { return (ReferenceAttribute[])Attribute.GetCustomAttributes(PropertyInfo, typeof(ReferenceAttribute)); } }
		private ColumnAttribute Attr { get { return mAttr ?? (mAttr = (ColumnAttribute)Attribute.GetCustomAttribute(PropertyInfo, typeof(ColumnAttribute))); } }
		internal bool Key { get { return Attr.Key; } }
		internal bool NotNull { get { return Attr.NotNull; } }
		internal bool AutoIncrement { get { return Attr.AutoIncrement; } }
		internal bool Unique { get { return Attr.Unique; } }
		internal Type ValueType { get { return PropertyInfo.PropertyType; } }
		internal string Q { get { return "[" + mName + "]"; } }

		/// <summary>[Data(NullValue)] in the property's type; null when not given.</summary>
		internal object NullValue
		{
			get {
				if (!mNullRead) {
					DataAttribute lData = (DataAttribute)Attribute.GetCustomAttribute(PropertyInfo, typeof(DataAttribute));
					if (lData != null && lData.NullValue != null) {
						try { mNull = SqlUtils.FromDb(lData.NullValue, ValueType); } catch { mNull = null; }
					}
					mNullRead = true;
				}
				return mNull;
			}
		}

		/// <summary>True when pValue is kept as NULL in the database.</summary>
		internal bool StoresAsNull(object pValue)
		{
			if (pValue == null || pValue is DBNull) return true;
			if (Key || NotNull || AutoIncrement || NullValue == null) return false;
			if (NullValue.Equals(pValue)) return true;
			try { return NullValue.Equals(SqlUtils.FromDb(SqlUtils.ToDb(pValue), ValueType)); } catch { return false; }
		}

		internal object Get(object pRow) { return PropertyInfo.GetValue(pRow, null); }
		internal object ToDb(object pRow) { object v = Get(pRow); return StoresAsNull(v) ? DBNull.Value : SqlUtils.ToDb(v); }
		internal void Set(object pRow, object pDbValue)
		{
			MethodInfo lSet = PropertyInfo.GetSetMethod(true);
			if (lSet == null) return;
			object v = SqlUtils.FromDb(pDbValue, ValueType);
			if (v == null) v = NullValue;
			if (v != null) lSet.Invoke(pRow, new object[] { v });
		}

		public void Expression(iSqlBuilder pSql) { pSql.Append(Tbl.Q + "." + Q); }
		public override string ToString() { return Tbl.Name + "." + mName; }
	}

	/// <summary>Metadata, operators and value conversion.</summary>
	public static class SqlUtils
	{
		private static readonly Dictionary<Type, iTable> sTables = new Dictionary<Type, iTable>();
		private static readonly List<Table> sAll = new List<Table>();
		private static int sAsmCount;
		private static readonly string[] sCompare = { " = ", " <> ", " > ", " >= ", " < ", " <= ", " like ", " in ", " not in " };
		internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

		/// <summary>Operator texts, indexed by (int)Compare.</summary>
		public static string[] Compare() { return (string[])sCompare.Clone(); }

		/// <summary>The table of a mapped type (or of its nearest mapped base type).</summary>
		public static iTable Table(Type pType)
		{
			lock (sTables) {
				iTable lTbl;
				if (sTables.TryGetValue(pType, out lTbl)) return lTbl;
				for (Type t = pType; t != null; t = t.BaseType) {
					TableAttribute lAttr = (TableAttribute)Attribute.GetCustomAttribute(t, typeof(TableAttribute), false);
					if (lAttr != null) {
						if (t != pType) lTbl = Table(t); else lTbl = new Table(t, lAttr);
						sTables[pType] = lTbl;
						return lTbl;
					}
				}
			}
			throw new SqlException("Type " + pType.FullName + " is not mapped to a table", SqlErrorCode.Mapping, null);
		}

		internal static iTable TryTable(Type pType)
		{
			try { return Table(pType); } catch (SqlException) { return null; }
		}

		/// <summary>Every mapped table of the schema (of any schema when null), in the loaded assemblies.</summary>
		internal static List<Table> Tables(Type pSchema)
		{
			lock (sAll) {
				Assembly[] lAsms = AppDomain.CurrentDomain.GetAssemblies();
				if (lAsms.Length != sAsmCount) {
					sAsmCount = lAsms.Length;
					sAll.Clear();
					string lMe = typeof(SqlUtils).Assembly.GetName().Name;
					foreach (Assembly a in lAsms) {
						if (a.IsDynamic || a != typeof(SqlUtils).Assembly && Array.Find(a.GetReferencedAssemblies(), n => n.Name == lMe) == null) continue;
						Type[] lTypes;
						try { lTypes = a.GetTypes(); } catch (ReflectionTypeLoadException e) { lTypes = e.Types; }
						foreach (Type t in lTypes) {
							if (t != null && Attribute.IsDefined(t, typeof(TableAttribute), false)) sAll.Add((Table)Table(t));
						}
					}
					sAll.Sort((x, y) => String.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase));
				}
				return pSchema == null ? new List<Table>(sAll) : sAll.FindAll(t => t.Schema == pSchema);
			}
		}

		internal static string SqlType(Type t)
		{
			t = Nullable.GetUnderlyingType(t) ?? t;
			if (t.IsEnum || t == typeof(long) || t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(bool)
				|| t == typeof(sbyte) || t == typeof(uint) || t == typeof(ushort) || t == typeof(ulong)) return "INTEGER";
			if (t == typeof(double) || t == typeof(float) || t == typeof(decimal)) return "DOUBLE";
			if (t == typeof(byte[])) return "BLOB";
			return "TEXT";
		}

		/// <summary>A CLR value as stored (see the storage convention).</summary>
		internal static object ToDb(object v)
		{
			if (v == null || v is DBNull) return DBNull.Value;
			if (v is Literal) return ToDb(((Literal)v).Value);
			if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
			if (v is bool) return (bool)v ? 1L : 0L;
			if (v is Enum) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
			if (v is decimal || v is float) return Convert.ToDouble(v, CultureInfo.InvariantCulture);
			if (v is int || v is short || v is byte || v is sbyte || v is uint || v is ushort) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
			if (v is char) return v.ToString();
			return v;
		}

		/// <summary>A stored value as type t; null for NULL.</summary>
		internal static object FromDb(object v, Type t)
		{
			if (v == null || v is DBNull) return null;
			t = Nullable.GetUnderlyingType(t) ?? t;
			if (t.IsInstanceOfType(v) && !(v is string && t == typeof(object))) return v;
			if (t == typeof(object)) return v;
			if (t == typeof(string)) return v is byte[] ? Encoding.UTF8.GetString((byte[])v) : Convert.ToString(v, CultureInfo.InvariantCulture);
			if (t == typeof(DateTime)) {
				if (v is string) {
					DateTime d;
					string s = ((string)v).Trim();
					if (DateTime.TryParseExact(s, new[] { DateFormat, "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
					return DateTime.Parse(s, CultureInfo.InvariantCulture);
				}
				return new DateTime(Convert.ToInt64(v, CultureInfo.InvariantCulture));
			}
			if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(v, CultureInfo.InvariantCulture));
			if (t == typeof(bool)) return v is string ? ((string)v == "1" || String.Equals((string)v, "true", StringComparison.OrdinalIgnoreCase)) : Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0;
			if (t == typeof(char)) { string s = Convert.ToString(v, CultureInfo.InvariantCulture); return s.Length > 0 ? s[0] : '\0'; }
			if (t == typeof(byte[])) return v is string ? Encoding.UTF8.GetBytes((string)v) : v;
			if (v is string && ((string)v).Trim().Length == 0 && t.IsPrimitive) return Activator.CreateInstance(t);
			return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
		}
	}
	#endregion
}
