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
         if (Server.Instance.State != ServerState.Started)
            Server.Instance.Start();
         return new RemoteServer();
      }

      [Fact]
      public void DeductorDeducteeChallanSaveAndReadBackThenCompute()
      {
         RemoteServer lSrv = Remote();
         long lCust = 900000 + DateTime.Now.Ticks % 90000;

         Tds_MstDdctrInfo lDdctr = new Tds_MstDdctrInfo { CustId = lCust, MstDedctr = new Tds_MstDdctr { Ddctr_Type = DdctrType.Co, RspnsblDdctr_Nm = "A Rao" } };
         lSrv.TdsMstDdctrSave(lDdctr);
         Assert.Equal("A Rao", lSrv.TdsMstDdctrRetrieve(new Tds_MstDdctrInfo { CustId = lCust }).MstDedctr.RspnsblDdctr_Nm);

         Tds_MstDdctee lDdctee = lSrv.TdsMstDdcteeSave(new ReqSsnObj<Tds_MstDdctee>(1, new Tds_MstDdctee { Cust_Id = lCust, Ddee_Cd = "P1", De_Name = "Payee One", De_PAN = "ABCDE1234F", Ddee_Of = TdsDdctee_Of.Tds }));
         Assert.True(lDdctee.Ddee_Id > 0);

         Tds_Challan lChln = new Tds_Challan { Tds_SectnCd = "194C", Amt_Tax = 1000, Bnk_BSR_Cd = "0510001", Chln_SrlNo = "00042", TaxPd_toCG_Dt = new DateTime(2009, 5, 7) };
         lChln.Ddctees = new Tds_DataNtry[] { new Tds_DataNtry { Ddee_Id = lDdctee.Ddee_Id, Ntry_Type = TdsNtryType.Credit, Cr_Pay_Date = new DateTime(2009, 4, 20), Cr_Pay_Amt = 50000, Pc_Tds = 2 } };
         Tds_ChllnDeInfo lSave = new Tds_ChllnDeInfo { FormNo = TdsFormNo.F26Q, Chln_Qrtr = 1, Chln_Module = TdsChllnMode.Raw26Q, De_Module = TdsDeMode.Raw26Q, TdsChlns_Qrtr = new Tds_Challan[] { lChln } };
         lSave.SetCustId_Ctr(lCust, TdsChllnMode.Raw26Q, 1, 1, 1, TdsDeMode.Raw26Q);
         lSrv.TdsChllnsDeSave(lSave);

         Tds_ChllnDeInfo lRead = lSrv.TdsChllnsDeRetrieve(new Tds_ChllnDeInfo { CustId = lCust, FormNo = TdsFormNo.F26Q, Chln_Qrtr = 1, Chln_Module = TdsChllnMode.Raw26Q, De_Module = TdsDeMode.Raw26Q, Ddctee_Of = TdsDdctee_Of.Tds });
         Tds_Challan lReadChln = Assert.Single(lRead.TdsChlns_Qrtr);
         Tds_DataNtry lNtry = Assert.Single(lReadChln.Ddctees);
         Assert.Equal("00042", lReadChln.Chln_SrlNo);
         Assert.Equal("Payee One", lNtry.De_Name);
         Assert.Equal(lReadChln.Ctr, lNtry.Chlln_Link);

         // Tax on the entry not yet paid by a challan: 2% of 50000.
         lNtry.Chlln_Link = 0;
         TdsCalcu lCalcu = new TdsCalcu(new Tds_DataNtry[] { lNtry }, 4);
         Assert.Equal(1000, lNtry.Amt_Tds);
         Assert.Equal(1000, lCalcu.dTotTxDdctd);

         // Interest at 12% a year on 10000 outstanding from 1 May to 31 May: 31 days.
         Tds_DataIntInfo lInt = new Tds_DataIntInfo { Tds_IntNtrys = new Tds_Data_Int[] { new Tds_Data_Int { Ddee_Id = lDdctee.Ddee_Id, Tds_SectnCd = "194C", Ntry_Type = TdsNtryType.Credit, Cr_Pay_Date = new DateTime(2009, 5, 1), Cr_Pay_Amt = 10000 } } };
         lInt.SetIdCtr(lCust);
         lSrv.TdsIntNtrySave(lInt);
         Tds_Data_Int[] lInts = lSrv.TdsIntNtryRetrieve(new Tds_DataIntInfo { CustId = lCust }).Tds_IntNtrys;
         TdsIntCalcu lIntCalcu = new TdsIntCalcu(lInts, 12, new DateTime(2009, 4, 1), new DateTime(2009, 5, 31), false);
         Assert.Equal(31, lInts[0].Days);
         Assert.Equal(101.92, lIntCalcu.TotIntAmt, 2);
      }

      [Fact]
      public void DeletingAFiledReturnRemovesItsRecords()
      {
         RemoteServer lSrv = Remote();
         long lCust = 800000 + DateTime.Now.Ticks % 90000;
         Tds_Fvu_CD lCd = new Tds_Fvu_CD { Batch_No = "1", ChllnDtl_RecoNo = "1", Line_No = "3" };
         lCd.Fvu_DD = new Tds_Fvu_DD[] { new Tds_Fvu_DD { Batch_No = "1", ChllnDtl_RecoNo = "1", Ddctee_RecoNo = "1", Line_No = "4" } };
         Tds_FvuInfo lFvu = new Tds_FvuInfo { Fvu_FH = new Tds_Fvu_FH[] { new Tds_Fvu_FH { Fvu_BH = new Tds_Fvu_BH[] { new Tds_Fvu_BH { Batch_No = "1", Fvu_CD = new Tds_Fvu_CD[] { lCd } } } } } };
         lFvu.SetIdFormNoQrtrCtr(lCust, TdsFormNo.F26Q, 2, 1);
         lFvu.FormNo = TdsFormNo.F26Q; lFvu.QuarterNo = 2; lFvu.Last_RetCtr = 1;
         lSrv.Tds_FvuSave(lFvu);
         Assert.Equal(1, lSrv.TdsDataStatus(new Tds_DataStatusInfo { CustId = lCust, FormNo = TdsFormNo.F26Q, Chln_Qrtr = 2 }).MaxFvuRtCtr);

         lSrv.TdsFvuDelete(new Tds_FvuInfo { CustId = lCust, FormNo = TdsFormNo.F26Q, QuarterNo = 2 });
         Assert.Empty(lSrv.Tds_FvuRetrieve(new Tds_FvuInfo { CustId = lCust, FormNo = TdsFormNo.F26Q, QuarterNo = 2 }).Fvu_FH);
      }
   }
}
