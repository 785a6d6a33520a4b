/*
 * Supplies SQL Server CE persistence. The static constructor makes sure the data directory exists.
 * Each instance builds the database path and an encrypted connection string. Setup creates the
 * database file if it is missing, and GetExe opens a new connection per call, wrapped in a tattva2
 * executor.
 */
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Data.SqlServerCe;

using log4net;
using tattva2;
using tattva2.sql;
using tattva2.security;
using tattva2.net.serviceutils;

using System.Security;
using System.Security.Cryptography;

using BrileNex.Apps0910.Library;

namespace BrileNex.Apps0910.Services {
	internal class SrvSqlServerCe : SrvPersistence, iGetExe {
		public static String PathData;
		static SrvSqlServerCe() {
			PathData = ConstantsPath.PathDb;
			try {
				// Failures to create the directory are ignored here.
				Directory.CreateDirectory(PathData);
			}
			catch { 
			}
		}

		public SrvSqlServerCe()
			: this(ConstCs.SqlCeDbFileName) {
		}

		private SqlCeEngine mCeEngine = null;
		private String mDbName = null;
		private String mConnStr = null;

		public SrvSqlServerCe(String pDbFileName) {
			this.mDbName = ConstantsPath.PathDb + Path.DirectorySeparatorChar + pDbFileName;
			this.mConnStr = "Persist Security Info = False;Data Source='" + this.mDbName + "';Password=" +
								ConstCs.SqlCeDbPassword + ";Temp File Directory='.';encrypt database=true";
				
		}

		#region iSrvPersistence Members

		public void Setup() {
			this.mCeEngine = new SqlCeEngine(); 
			CreateDatabase(mCeEngine, this.mDbName, this.mConnStr);
		}

		public iExecutor GetExe() {
			// Each call opens a fresh connection. The caller owns the returned executor and
			// disposes it, as SrvDbLicense does with using.
			SqlCeConnection conn = new SqlCeConnection(this.mConnStr);
			conn.Open();
			return ExecutorFactory.GetExecutor(Databases.SqlServerCe, conn);
		}

		#endregion

		public void CreateDatabase(SqlCeEngine pEngine, String pDbName, String pConnStr) {
			pEngine.LocalConnectionString = pConnStr;
			// An existing database file is reused, never recreated.
			if (!File.Exists(pDbName)) {
				pEngine.CreateDatabase();
			}
		}
	}
}
