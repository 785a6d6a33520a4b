// Part of the stand-in for the previous year's server: its database (see Program.cs).
using System;
using System.Data.SqlServerCe;
using System.IO;
using tattva2.sql;
using BrileNex.ITax0809.Data;

namespace Server0809
{
	/// <summary>
	/// The 2008-09 database: a file on the SQL Server CE stand-in holding the tables of the IT0809 schema.
	/// </summary>
	class Db0809 : SrvPersistence
	{
		private string mFile;
		private string mConnStr;

		public Db0809(string pFile)
		{
			mFile = Path.GetFullPath(pFile);
			mConnStr = "Data Source='" + mFile + "'";
		}

		/// <summary>Makes the file when missing, then the missing tables with their initial data.</summary>
		public void Setup()
		{
			if (!File.Exists(mFile))
			{
				new SqlCeEngine(mConnStr).CreateDatabase();
			}
			using (iExecutor exe = GetExe())
			{
				exe.SchemaMgr.Integrity<IT0809>(null);
				exe.Commit();
			}
		}

		public iExecutor GetExe()
		{
			SqlCeConnection lConn = new SqlCeConnection(mConnStr);
			lConn.Open();
			return ExecutorFactory.GetExecutor(Databases.SqlServerCe, lConn);
		}
	}
}
