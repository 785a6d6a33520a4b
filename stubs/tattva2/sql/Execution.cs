// Stand-in for tattva2.sql: the execution wrappers the services call (one executor per call, callback
// Before/After around it, commit on success, rollback and rethrow on error), and the persistence interfaces.
using System;

namespace tattva2.sql
{
	/// <summary>Hands out executors (a fresh connection; its first write begins a transaction).</summary>
	public interface iGetExe
	{
		iExecutor GetExe();
	}

	/// <summary>A database the server keeps its data in.</summary>
	public interface SrvPersistence : iGetExe
	{
		/// <summary>Creates the database when it is missing.</summary>
		void Setup();
	}

	/// <summary>Called around each execution, on its executor.</summary>
	public interface iExecutionCallback
	{
		void Before(iExecutor exe, Execution exn);
		void After(iExecutor exe, Execution exn);
	}

	public delegate R ReturnExeDlgParam<R, P>(iExecutor exe, P param);
	public delegate void VoidExeDlgParam<P>(iExecutor exe, P param);
	public delegate R ReturnExeDlgVoid<R>(iExecutor exe);

	/// <summary>One call run on its own executor: Before, the call, After, Commit; Rollback and rethrow on error.</summary>
	public abstract class Execution
	{
		private readonly iGetExe mPersistence;
		protected Execution(iGetExe pPersistence) { mPersistence = pPersistence; }

		public iExecutionCallback Callback { get; set; }

		protected abstract void Invoke(iExecutor exe);

		public void Execute()
		{
			using (iExecutor exe = mPersistence.GetExe()) {
				try {
					if (Callback != null) Callback.Before(exe, this);
					Invoke(exe);
					if (Callback != null) Callback.After(exe, this);
					exe.Commit();
				} catch {
					try { exe.Rollback(); } catch { }
					throw;
				}
			}
		}
	}

	public class ReturnExecutionParam<R, P> : Execution
	{
		private readonly ReturnExeDlgParam<R, P> mMethod;
		public ReturnExecutionParam(P pParam, ReturnExeDlgParam<R, P> pMethod, iGetExe pPersistence) : base(pPersistence) { Param = pParam; mMethod = pMethod; }
		public P Param { get; private set; }
		public R ReturnValue { get; private set; }
		protected override void Invoke(iExecutor exe) { ReturnValue = mMethod(exe, Param); }
	}

	public class VoidExecutionParam<P> : Execution
	{
		private readonly VoidExeDlgParam<P> mMethod;
		public VoidExecutionParam(P pParam, VoidExeDlgParam<P> pMethod, iGetExe pPersistence) : base(pPersistence) { Param = pParam; mMethod = pMethod; }
		public P Param { get; private set; }
		protected override void Invoke(iExecutor exe) { mMethod(exe, Param); }
	}

	public class ReturnExecutionVoid<R> : Execution
	{
		private readonly ReturnExeDlgVoid<R> mMethod;
		public ReturnExecutionVoid(ReturnExeDlgVoid<R> pMethod, iGetExe pPersistence) : base(pPersistence) { mMethod = pMethod; }
		public R ReturnValue { get; private set; }
		protected override void Invoke(iExecutor exe) { ReturnValue = mMethod(exe); }
	}

	public static class UtilsExecutor
	{
		/// <summary>Adds "column op value" for the named column of pTable.</summary>
		public static void AddCondition(iConditions pWhere, iTable pTable, string pColumn, Compare pOp, object pValue)
		{
			pWhere.Add(new Condition(pTable.TableColumns[pColumn], pOp, pValue));
		}
	}
}
