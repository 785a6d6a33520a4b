/*
 * Runs a filed return's save, status and delete through the server's remote object. The test saves
 * an FVU tree for a fresh customer id and checks that the status reports return counter 1. It then
 * deletes by customer, form and quarter and checks that no header is left.
 */
using System;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;
using Xunit;

namespace BrileNex.Tests.eTds
{
   /// <summary>
   /// The eTds jobs through the server's remote object, on the database the server creates.
   /// </summary>
   [Collection("Server")]
   public class TdsServerTests
   {
      private static RemoteServer Remote()
      {
         // The server is started only when it is not already running, since the tests in this
         // collection share it.
         if (Server.Instance.State != ServerState.Started)
            Server.Instance.Start();
         return new RemoteServer();
      }

      [Fact]
      public void DeletingAFiledReturnRemovesItsRecords()
      {
         RemoteServer lSrv = Remote();
         // Taking the ticks modulo 90000 keeps the id between 800000 and 889999 and varies it from
         // run to run.
         long lCust = 800000 + DateTime.Now.Ticks % 90000;
         Tds_Fvu_CD lCd = new Tds_Fvu_CD { Batch_No = "1", ChllnDtl_RecoNo = "1", Line_No = "3" };
         lCd.Fvu_DD = new Tds_Fvu_DD[] { new Tds_Fvu_DD { Batch_No = "1", ChllnDtl_RecoNo = "1", Ddctee_RecoNo = "1", Line_No = "4" } };
         Tds_FvuInfo lFvu = new Tds_FvuInfo { Fvu_FH = new Tds_Fvu_FH[] { new Tds_Fvu_FH { Fvu_BH = new Tds_Fvu_BH[] { new Tds_Fvu_BH { Batch_No = "1", Fvu_CD = new Tds_Fvu_CD[] { lCd } } } } } };
         // This sets the ids, form, quarter 2 and counter 1 down the tree. The next line sets the
         // same values on the info itself.
         lFvu.SetIdFormNoQrtrCtr(lCust, TdsFormNo.F26Q, 2, 1);
         lFvu.FormNo = TdsFormNo.F26Q; lFvu.QuarterNo = 2; lFvu.Last_RetCtr = 1;
         lSrv.Tds_FvuSave(lFvu);
         // A maximum counter of 1 shows that the save landed before the delete is tried.
         Assert.Equal(1, lSrv.TdsDataStatus(new Tds_DataStatusInfo { CustId = lCust, FormNo = TdsFormNo.F26Q, Chln_Qrtr = 2 }).MaxFvuRtCtr);

         lSrv.TdsFvuDelete(new Tds_FvuInfo { CustId = lCust, FormNo = TdsFormNo.F26Q, QuarterNo = 2 });
         Assert.Empty(lSrv.Tds_FvuRetrieve(new Tds_FvuInfo { CustId = lCust, FormNo = TdsFormNo.F26Q, QuarterNo = 2 }).Fvu_FH);
      }
   }
}
