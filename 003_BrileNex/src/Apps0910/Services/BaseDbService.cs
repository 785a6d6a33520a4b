/*
 * Gives data services a shared base. Each subclass holds the SrvPersistence passed to the
 * constructor, runs delegates through execution wrappers bound to it, and builds select and delete
 * statements through an iExecutor's table and row managers. Each query helper looks up the table
 * descriptor for T and adds conditions on named columns such as Cust_Id, Module or Co_Ctr. It then
 * either returns the statement so more conditions can be added, or runs it at once. The Find and
 * Delete methods reuse their Get...Selector or Get...Deletor counterparts, so a change to a filter
 * reaches both uses.
 */
using System;
using System.Collections.Generic;

using tattva2.sql;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.Services
{
	abstract class BaseDbService
	{
		/// <summary>
		/// Set once by the constructor and handed to every execution wrapper built below; a null
		/// here is passed along unchanged.
		/// </summary>
		protected internal SrvPersistence mPersistence = null;
		protected internal BaseDbService(SrvPersistence pPersistence)
		{
			mPersistence = pPersistence;
		}
		#region Method Executors
		protected internal R CallRetPrm<R, P>(P pParam, ReturnExeDlgParam<R, P> pMethod)
		{
			return CallRetPrm<R, P>(pParam, pMethod, null);
		}
		/// <summary>
		/// Wraps the argument and the delegate in a ReturnExecutionParam tied to mPersistence and
		/// sets the callback, which is null when called through the two-argument overload. It then
		/// runs Execute and reads ReturnValue, so the result is whatever the wrapper stored during
		/// Execute.
		/// </summary>
		protected internal R CallRetPrm<R, P>(P pParam, ReturnExeDlgParam<R, P> pMethod, iExecutionCallback pCallback)
		{
			ReturnExecutionParam<R, P> mExecution = new ReturnExecutionParam<R, P>(pParam, pMethod, mPersistence);
			mExecution.Callback = pCallback;
			mExecution.Execute();
			return mExecution.ReturnValue;
		}
		protected internal void CallPrm<P>(P pParam, VoidExeDlgParam<P> pMethod)
		{
			CallPrm<P>(pParam, pMethod, null);
		}
		/// <summary>
		/// Same pattern as CallRetPrm, with a VoidExecutionParam and no result to read.
		/// </summary>
		protected internal void CallPrm<P>(P pParam, VoidExeDlgParam<P> pMethod, iExecutionCallback pCallback)
		{
			VoidExecutionParam<P> mExecution = new VoidExecutionParam<P>(pParam, pMethod, mPersistence);
			mExecution.Callback = pCallback;
			mExecution.Execute();
		}
		protected internal R CallRet<R>(ReturnExeDlgVoid<R> pMethod)
		{
			return CallRet<R>(pMethod, null);
		}
		/// <summary>
		/// Same pattern for delegates that take no argument but return a value.
		/// </summary>
		protected internal R CallRet<R>(ReturnExeDlgVoid<R> pMethod, iExecutionCallback pCallback)
		{
			ReturnExecutionVoid<R> mExecution = new ReturnExecutionVoid<R>(pMethod, mPersistence);
			mExecution.Callback = pCallback;
			mExecution.Execute();
			return mExecution.ReturnValue;
		}
		#endregion
		#region Migration related methods

		/// <summary>
		/// Adds each entry of p to pRes.RowsAffected, on top of the count already there. For
		/// example, p = {3, 0, 2} raises it by 5, and an empty array leaves it unchanged.
		/// </summary>
		protected internal void AddRowsAffected(ResBase pRes, int[] p)
		{
			for (int i = p.Length, ctr = 0; ctr < i; ctr++)
			{
				pRes.RowsAffected += p[ctr];
			}
		}

		/// <summary>
		/// Groups items by Cust_Id and keeps input order within each list: items with Cust_Id 7, 9,
		/// 7 give {7: [first, third], 9: [second]}. An empty array gives an empty dictionary.
		/// </summary>
		protected internal Dictionary<long, List<T>> Classify<T>(T[] pItems) where T : iCustId
		{
			Dictionary<long, List<T>> dicResults = new Dictionary<long, List<T>>();

			iCustId mCust;
			List<T> mList;
			foreach (T mItem in pItems)
			{
				mCust = mItem;
				mList = null;
				if (!dicResults.TryGetValue(mCust.Cust_Id, out mList))
				{
					mList = new List<T>();
					dicResults[mCust.Cust_Id] = mList;
				}
				mList.Add(mItem);
			}
			return dicResults;
		}

		protected internal void GetMigrateManySelector<T>(iExecutor exe, out iSelect lSelect, out iTable lTable, long[] pOldCustIds)
		{
			lTable = exe.TableMgr.Table<T>();
			lSelect = exe.RowMgr.Selector<T>();
			// A null or empty id array adds no filter, so the selector then covers every row of
			// T's table.
			if (pOldCustIds != null && pOldCustIds.Length > 0)
			{
				lSelect.Where.Add(new InCondition(lTable.TableColumns["Cust_Id"], pOldCustIds));
			}
		}

		protected internal void DeleteAllRows<T>(iExecutor exe)
		{
			// The deletor gets no Where condition, so running it removes every row of T's table.
			iDelete lDeletor = exe.RowMgr.Deletor<T>();
			exe.ExecuteNonQuery(lDeletor);
		}

		protected internal void PrintExpression(log4net.ILog sLogger, iExecutor exe, iExpression expr)
		{
			// Renders the expression into a fresh builder from the executor and logs the SQL at
			// debug level with a fixed prefix, whatever kind of expression is passed.
			iSqlBuilder lSql = exe.NewBuilder();
			expr.Expression(lSql);
			sLogger.Debug("BILL RETRIEVAL QUERY:" + lSql);
		}

		protected internal void AddCondition(iConditions pWhere, iColumn pCol, Compare compare, long pValue)
		{
			pWhere.Add(new Condition(pCol, compare, pValue));
		}

		protected internal virtual InCondition AddInCondition(iTable lTable, iConditions pCnds, Array pArray, string pExpr, object pInvalidValue)
		{
			InCondition mIn = null;
			// Only the first element is compared with pInvalidValue. With -1 as the invalid value,
			// {-1, 5} adds nothing and returns null, while {5, -1} adds IN (5, -1). Callers can
			// test the result for null to learn whether a filter was added.
			if (pArray != null && pArray.GetLength(0) > 0 && !pArray.GetValue(0).Equals(pInvalidValue))
			{
				mIn = new InCondition(lTable.TableColumns[pExpr], pArray);
				pCnds.Add(mIn);
			}
			return mIn;
		}

		protected internal iSelect GetFindByCustIdSelector<T>(iExecutor exe, long pCustId)
		{
			iSelect lSelect = exe.RowMgr.Selector<T>();
			iTable lTable = exe.TableMgr.Table<T>();
			lSelect.Where.Add(new Condition(lTable.TableColumns["Cust_Id"], Compare.EqualTo, new Literal(pCustId)));
			return lSelect;
		}

		protected internal T[] FindByCustId<T>(iExecutor exe, long pCustId) where T : new()
		{
			return exe.RowMgr.Select<T>(GetFindByCustIdSelector<T>(exe, pCustId));
		}

		protected internal iDelete GetDeleteByCustIdDeletor<T>(iExecutor exe, long pCustId)
		{
			iDelete lDel = exe.RowMgr.Deletor<T>();
			iTable lTable = exe.TableMgr.Table<T>();
			lDel.Where.Add(new Condition(lTable.TableColumns["Cust_Id"], Compare.EqualTo, new Literal(pCustId)));
			return lDel;
		}

		protected internal int DeleteByCustId<T>(iExecutor exe, long pCustId)
		{
			return exe.ExecuteNonQuery(GetDeleteByCustIdDeletor<T>(exe, pCustId));
		}

		protected internal iSelect GetFindByCustIdModuleSelector<T>(iExecutor exe, long pCustId, string pModule)
		{
			// Starts from the Cust_Id selector and adds a Module condition to the same Where list.
			iSelect lSelect = GetFindByCustIdSelector<T>(exe, pCustId);
			iTable lTable = exe.TableMgr.Table<T>();
			lSelect.Where.Add(new Condition(lTable.TableColumns["Module"], Compare.EqualTo, new Literal(pModule)));
			return lSelect;
		}

		protected internal object FindByCustIdModule<T>(iExecutor exe, Type pType, long pCustId, string pModule) where T : new()
		{
			// Returns the T[] from Select, typed as object.
			return exe.RowMgr.Select<T>(GetFindByCustIdModuleSelector<T>(exe, pCustId, pModule));
		}

		protected internal Mst_Partic[] FindMstParticNotesByModule(iExecutor exe, params int[] pCategs)
		{
			iTable lTable = exe.TableMgr.Table<Mst_Partic>();
			iSelect lSelect = exe.RowMgr.Selector<Mst_Partic>();
			// Matches Mst_Partic rows whose Modul_Categ is one of pCategs; the params array lets
			// callers list categories inline.
			lSelect.Where.Add(new InCondition(lTable.TableColumns["Modul_Categ"], pCategs));
			return exe.RowMgr.Select<Mst_Partic>(lSelect);
		}

		//Adds NotExists condition between pSelect and Mst_Cly_Off table on Cust_ID
		protected internal virtual void AddNonExistantCustIdCondition(iExecutor exe, iSelect pSelect, iTable pTableWithCustId)
		{
			// Builds a bare selector of the Cust_Id column from the Mst_Cly_Off table, with no
			// Where clause of its own. It is then used as the right-hand side of a NotEqualTo
			// condition on pTableWithCustId's Cust_Id.
			iSelect mSlct = exe.RowMgr.EmptySelector();
			iTable mTbl = exe.TableMgr.Table(typeof(Mst_Cly_Off));
			mSlct.Select.Add(mTbl.TableColumns["Cust_Id"]);
			mSlct.From.Add(mTbl);
			pSelect.Where.Add(new Condition(pTableWithCustId.TableColumns["Cust_Id"], Compare.NotEqualTo, mSlct));
		}

		#endregion

		/// <summary>
		/// Virtual, so a subclass can change how records are matched on Co_Ctr; FindByCoCtr picks
		/// up any override.
		/// </summary>
		protected internal virtual iSelect GetFindByCoCtrSelector<T>(iExecutor exe, long pCoCtr)
		{
			iTable lTable = exe.TableMgr.Table<T>();
			iSelect lSelect = exe.RowMgr.Selector<T>();
			lSelect.Where.Add(new Condition(lTable.TableColumns["Co_Ctr"], Compare.EqualTo, new Literal(pCoCtr)));
			return lSelect;
		}

		protected internal T[] FindByCoCtr<T>(iExecutor exe, long pCoCtr) where T : new()
		{
			return exe.RowMgr.Select<T>(GetFindByCoCtrSelector<T>(exe, pCoCtr));
		}
	}
}
