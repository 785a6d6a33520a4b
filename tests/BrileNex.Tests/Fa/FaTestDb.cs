using System.Data.SqlServerCe;
using System.IO;
using tattva2.sql;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Services;
using BrileNex.ITax0910.Data;

namespace BrileNex.Tests.Fa
{
   /// <summary>A new database in a temporary file, made by the schema integrity as the server makes it.</summary>
   internal class FaTestDb : SrvPersistence
   {
      private readonly string mFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sdf");

      public FaTestDb()
      {
         using (iExecutor exe = GetExe())
         {
            IntegrityEvents lEvents = new IntegrityEvents();
            // as Server.Integrity_InitialDataBefore: the master groups and accounts are seeded together
            lEvents.InitialDataBefore += delegate(IntegrityCancelEventArgs pArgs)
            {
               if (pArgs.Table.Type == typeof(Fa_Mst_Group)) pArgs.Cancel = true;
               else if (pArgs.Table.Type == typeof(Fa_Mst_Acc)) { pArgs.Cancel = true; new SrvcFaDb(this).FaMstGrpAcc_InitialData(pArgs.Exe); }
            };
            exe.SchemaMgr.Integrity<IT0910>(lEvents);
            exe.Commit();
         }
      }

      public void Setup() { }

      public void Delete() { File.Delete(mFile); }

      public iExecutor GetExe()
      {
         SqlCeConnection lConn = new SqlCeConnection("Data Source='" + mFile + "'");
         lConn.Open();
         return ExecutorFactory.GetExecutor(Databases.SqlServerCe, lConn);
      }
   }
}
