// Stand-in for tattva2.sql: the query builder (expressions, conditions, select/update/delete objects).
// Query objects cross Remoting, so they are [Serializable]; values always reach SQL as parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace tattva2.sql
{
	public enum Compare
	{
		Equals = 0, Equal = 0, Eq = 0, EqualTo = 0,
		NotEqual = 1, NotEquals = 1, NotEqualTo = 1, NotEq = 1,
		GreaterThan = 2, Greater = 2,
		GreaterOrEquals = 3, GreaterOrEqual = 3, GreaterEqual = 3, GtEq = 3,
		Lesser = 4, Less = 4,
		LesserOrEquals = 5, LessEqual = 5, LtEq = 5,
		Like = 6, In = 7, NotIn = 8
	}

	public enum Logic { And = 0, AND = 0, Or = 1, OR = 1 }

	public enum SortOrder { Ascending = 0, ASC = 0, Descending = 1, DESC = 1 }

	#region Builder and expressions
	/// <summary>Collects SQL text and its parameters.</summary>
	public interface iSqlBuilder
	{
		iSqlBuilder Append(string pText);
		/// <summary>Adds a value as a parameter and writes its name.</summary>
		iSqlBuilder Param(object pValue);
	}

	[Serializable]
	internal class SqlBuilder : iSqlBuilder
	{
		private readonly StringBuilder mSql = new StringBuilder();
		internal readonly List<KeyValuePair<string, object>> Params = new List<KeyValuePair<string, object>>();

		public iSqlBuilder Append(string pText) { mSql.Append(pText); return this; }
		public iSqlBuilder Param(object pValue)
		{
			string lName = "@p" + Params.Count;
			Params.Add(new KeyValuePair<string, object>(lName, SqlUtils.ToDb(pValue)));
			mSql.Append(lName);
			return this;
		}
		internal iSqlBuilder Expr(object pExprOrValue)
		{
			if (pExprOrValue is iExpression) ((iExpression)pExprOrValue).Expression(this); else Param(pExprOrValue);
			return this;
		}
		internal string Sql { get { return mSql.ToString(); } }
		internal int Length { get { return mSql.Length; } }

		/// <summary>The SQL with its parameter values (for logs and display).</summary>
		public override string ToString()
		{
			StringBuilder lSb = new StringBuilder(mSql.ToString());
			foreach (KeyValuePair<string, object> p in Params) lSb.Append(" [" + p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture) + "]");
			return lSb.ToString();
		}
	}

	/// <summary>Anything that writes itself into SQL.</summary>
	public interface iExpression
	{
		void Expression(iSqlBuilder pSql);
	}

	/// <summary>A value, sent as a parameter.</summary>
	[Serializable]
	public class Literal : iExpression
	{
		public Literal(object pValue) { Value = pValue; }
		public object Value { get; private set; }
		public void Expression(iSqlBuilder pSql) { pSql.Param(Value); }
		public override string ToString() { return "'" + Convert.ToString(Value, CultureInfo.InvariantCulture) + "'"; }
	}

	/// <summary>A bare SQL word such as "*".</summary>
	[Serializable]
	public class Keyword : iExpression
	{
		public Keyword(string pText) { Text = pText; }
		public string Text { get; private set; }
		public void Expression(iSqlBuilder pSql) { pSql.Append(Text); }
		public override string ToString() { return Text; }
	}

	/// <summary>A SQL function call; ResultType types its DataTable column.</summary>
	[Serializable]
	public class SqlFunction : iExpression
	{
		private readonly string mName;
		private readonly object[] mArgs;
		public SqlFunction(string pName, Type pResultType, params object[] pArgs) { mName = pName; ResultType = pResultType; mArgs = pArgs; }
		public Type ResultType { get; private set; }
		public void Expression(iSqlBuilder pSql)
		{
			pSql.Append(mName + "(");
			for (int i = 0; i < mArgs.Length; i++) {
				if (i > 0) pSql.Append(", ");
				((SqlBuilder)pSql).Expr(mArgs[i]);
			}
			pSql.Append(")");
		}
		public override string ToString() { return mName + "(" + String.Join(", ", Array.ConvertAll(mArgs, a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")"; }
	}
	#endregion

	#region Conditions
	/// <summary>A WHERE condition; ToString is shown to the user.</summary>
	public interface iCondition : iExpression
	{
		iExpression LHS { get; }
		iExpression RHS { get; }
	}

	/// <summary>A group of conditions joined by AndOr.</summary>
	public interface iConditions : iCondition
	{
		void Add(iCondition pCondition);
		int Count { get; }
	}

	/// <summary>lhs op rhs; rhs is a value, an expression (column, Literal) or a sub-select (= gives IN, &lt;&gt; gives NOT IN).</summary>
	[Serializable]
	public class Condition : iCondition
	{
		private readonly iExpression mLhs;
		private readonly Compare mOp;
		private readonly object mRhs;

		public Condition(iExpression pLhs, Compare pOp, object pRhs) { mLhs = pLhs; mOp = pOp; mRhs = pRhs; }

		public iExpression LHS { get { return mLhs; } }
		public iExpression RHS { get { return mRhs as iExpression ?? new Literal(mRhs); } }

		public void Expression(iSqlBuilder pSql)
		{
			SqlBuilder lSql = (SqlBuilder)pSql;
			object lVal = mRhs is Literal ? ((Literal)mRhs).Value : mRhs;
			bool lEq = mOp == Compare.Equals, lNe = mOp == Compare.NotEqual;
			if ((lEq || lNe) && !(lVal is iExpression) && (lVal == null || mLhs is Column && ((Column)mLhs).StoresAsNull(lVal))) {
				lSql.Expr(mLhs).Append(lEq ? " IS NULL" : " IS NOT NULL");
				return;
			}
			if ((mOp == Compare.In || mOp == Compare.NotIn) && lVal is Array && !(lVal is byte[])) {
				new InCondition(mLhs, (Array)lVal) { NotIn = mOp == Compare.NotIn }.Expression(pSql);
				return;
			}
			lSql.Expr(mLhs);
			if (lVal is iSelect) {
				lSql.Append(lEq ? " IN " : lNe ? " NOT IN " : SqlUtils.Compare()[(int)mOp]).Append("(");
				((iSelect)lVal).Expression(pSql);
				lSql.Append(")");
			} else {
				lSql.Append(SqlUtils.Compare()[(int)mOp]); lSql.Expr(lVal);
			}
		}
		public override string ToString() { return mLhs + SqlUtils.Compare()[(int)mOp] + (mRhs is iExpression ? mRhs.ToString() : "'" + Convert.ToString(mRhs, CultureInfo.InvariantCulture) + "'"); }
	}

	/// <summary>IS NULL, or IS NOT NULL when pNot.</summary>
	[Serializable]
	public class IsNull : iCondition
	{
		private readonly iExpression mCol;
		private readonly bool mNot;
		public IsNull(iExpression pCol) : this(pCol, false) { }
		public IsNull(iExpression pCol, bool pNot) { mCol = pCol; mNot = pNot; }
		public iExpression LHS { get { return mCol; } }
		public iExpression RHS { get { return null; } }
		public void Expression(iSqlBuilder pSql) { mCol.Expression(pSql); pSql.Append(mNot ? " IS NOT NULL" : " IS NULL"); }
		public override string ToString() { return mCol + (mNot ? " is not null" : " is null"); }
	}

	/// <summary>col IN (values), or NOT IN when NotIn.</summary>
	[Serializable]
	public class InCondition : iCondition
	{
		private readonly iExpression mCol;
		private readonly Array mValues;
		public InCondition(iExpression pCol, Array pValues) { mCol = pCol; mValues = pValues; }
		public bool NotIn { get; set; }
		public iExpression LHS { get { return mCol; } }
		public iExpression RHS { get { return null; } }
		public void Expression(iSqlBuilder pSql)
		{
			if (mValues == null || mValues.Length == 0) { pSql.Append(NotIn ? "1 = 1" : "1 = 0"); return; }
			mCol.Expression(pSql);
			pSql.Append(NotIn ? " NOT IN (" : " IN (");
			for (int i = 0; i < mValues.Length; i++) {
				if (i > 0) pSql.Append(", ");
				pSql.Param(mValues.GetValue(i));
			}
			pSql.Append(")");
		}
		public override string ToString()
		{
			List<string> l = new List<string>();
			if (mValues != null) foreach (object o in mValues) l.Add("'" + Convert.ToString(o, CultureInfo.InvariantCulture) + "'");
			return mCol + (NotIn ? " not in (" : " in (") + String.Join(", ", l.ToArray()) + ")";
		}
	}

	/// <summary>Nested AND/OR group (AND by default).</summary>
	[Serializable]
	public class Conditions : iConditions
	{
		private readonly List<iCondition> mList = new List<iCondition>();
		public Conditions() : this(Logic.And) { }
		public Conditions(Logic pLogic) { AndOr = pLogic; }

		public Logic AndOr { get; set; }
		public int Count { get { return mList.Count; } }
		public void Add(iCondition pCondition) { if (pCondition != null) mList.Add(pCondition); }
		public void AddRange(IEnumerable<iCondition> pConditions) { foreach (iCondition c in pConditions) Add(c); }
		public iExpression LHS { get { return mList.Count > 0 ? mList[0].LHS : null; } }
		public iExpression RHS { get { return mList.Count > 0 ? mList[0].RHS : null; } }

		public void Expression(iSqlBuilder pSql)
		{
			if (mList.Count == 0) { pSql.Append("1 = 1"); return; }
			pSql.Append("(");
			for (int i = 0; i < mList.Count; i++) {
				if (i > 0) pSql.Append(AndOr == Logic.Or ? " OR " : " AND ");
				pSql.Append("(");
				mList[i].Expression(pSql);
				pSql.Append(")");
			}
			pSql.Append(")");
		}
		public override string ToString()
		{
			return "(" + String.Join(AndOr == Logic.Or ? " or " : " and ", mList.ConvertAll(c => c.ToString()).ToArray()) + ")";
		}
	}
	#endregion

	#region Queries
	/// <summary>A statement run by iExecutor.ExecuteNonQuery.</summary>
	public interface iQuery : iExpression { }

	/// <summary>ORDER BY list.</summary>
	[Serializable]
	public class OrderList : IEnumerable<KeyValuePair<iExpression, SortOrder>>
	{
		private readonly List<KeyValuePair<iExpression, SortOrder>> mList = new List<KeyValuePair<iExpression, SortOrder>>();
		public void Add(iExpression pExpr) { Add(pExpr, SortOrder.Ascending); }
		public void Add(iExpression pExpr, SortOrder pOrder) { mList.Add(new KeyValuePair<iExpression, SortOrder>(pExpr, pOrder)); }
		public void AddRange<T>(IEnumerable<T> pExprs) where T : iExpression { foreach (T e in pExprs) Add(e); }
		public int Count { get { return mList.Count; } }
		public IEnumerator<KeyValuePair<iExpression, SortOrder>> GetEnumerator() { return mList.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>SET list of an update.</summary>
	[Serializable]
	public class SetList
	{
		internal readonly List<KeyValuePair<iColumn, object>> Items = new List<KeyValuePair<iColumn, object>>();
		public void Add(iColumn pColumn, object pValue) { Items.Add(new KeyValuePair<iColumn, object>(pColumn, pValue)); }
		public int Count { get { return Items.Count; } }
	}

	public interface iSelect : iQuery
	{
		List<iExpression> Select { get; }
		List<iTable> From { get; }
		iConditions Where { get; }
		OrderList OrderBy { get; }
		bool Distinct { get; set; }
	}

	public interface iDelete : iQuery
	{
		iTable From { get; }
		iConditions Where { get; }
	}

	public interface iUpdate : iQuery
	{
		iTable Table { get; }
		SetList Set { get; }
		iConditions Conditions { get; }
	}

	[Serializable]
	internal class SelectQuery : iSelect
	{
		private readonly List<iExpression> mSelect = new List<iExpression>();
		private readonly List<iTable> mFrom = new List<iTable>();
		private readonly Conditions mWhere = new Conditions();
		private readonly OrderList mOrder = new OrderList();

		public List<iExpression> Select { get { return mSelect; } }
		public List<iTable> From { get { return mFrom; } }
		public iConditions Where { get { return mWhere; } }
		public OrderList OrderBy { get { return mOrder; } }
		public bool Distinct { get; set; }

		public void Expression(iSqlBuilder pSql)
		{
			pSql.Append(Distinct ? "SELECT DISTINCT " : "SELECT ");
			for (int i = 0; i < mSelect.Count; i++) {
				if (i > 0) pSql.Append(", ");
				mSelect[i].Expression(pSql);
			}
			if (mSelect.Count == 0) pSql.Append("*");
			pSql.Append(" FROM ");
			for (int i = 0; i < mFrom.Count; i++) pSql.Append((i > 0 ? ", " : "") + ((Table)SqlUtils.Table(mFrom[i].Type)).Q);
			if (mWhere.Count > 0) { pSql.Append(" WHERE "); mWhere.Expression(pSql); }
			int n = 0;
			foreach (KeyValuePair<iExpression, SortOrder> o in mOrder) {
				pSql.Append(n++ == 0 ? " ORDER BY " : ", ");
				o.Key.Expression(pSql);
				pSql.Append(o.Value == SortOrder.Descending ? " DESC" : " ASC");
			}
		}
	}

	[Serializable]
	internal class DeleteQuery : iDelete
	{
		private readonly iTable mFrom;
		private readonly Conditions mWhere = new Conditions();
		internal DeleteQuery(iTable pFrom) { mFrom = pFrom; }
		public iTable From { get { return mFrom; } }
		public iConditions Where { get { return mWhere; } }
		public void Expression(iSqlBuilder pSql)
		{
			pSql.Append("DELETE FROM " + ((Table)mFrom).Q + " WHERE ");
			mWhere.Expression(pSql);
		}
	}

	[Serializable]
	internal class UpdateQuery : iUpdate
	{
		private readonly iTable mTable;
		private readonly SetList mSet = new SetList();
		private readonly Conditions mWhere = new Conditions();
		internal UpdateQuery(iTable pTable) { mTable = pTable; }
		public iTable Table { get { return mTable; } }
		public SetList Set { get { return mSet; } }
		public iConditions Conditions { get { return mWhere; } }
		public void Expression(iSqlBuilder pSql)
		{
			pSql.Append("UPDATE " + ((Table)mTable).Q + " SET ");
			for (int i = 0; i < mSet.Items.Count; i++) {
				Column c = (Column)mSet.Items[i].Key;
				object v = mSet.Items[i].Value is Literal ? ((Literal)mSet.Items[i].Value).Value : mSet.Items[i].Value;
				pSql.Append((i > 0 ? ", " : "") + c.Q + " = ");
				if (v is iExpression) ((iExpression)v).Expression(pSql); else pSql.Param(c.StoresAsNull(v) ? null : v);
			}
			pSql.Append(" WHERE ");
			mWhere.Expression(pSql);
		}
	}
	#endregion
}
