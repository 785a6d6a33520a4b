/*
 * Runs SrvITaxDb against a fresh test database. The constructor builds the schema through the
 * integrity check, logs in as ADMIN to get a session key, and saves one client whose id every test
 * uses. Req stamps that session key and client id onto each request object, so saves and
 * retrievals address the same client. Most tests save an annexure through its Save method, read it
 * back through the matching Retrieve, and check that amounts, child rows and derived rows survive.
 * Dispose deletes the database after each test.
 */
using System;
using System.Linq;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Services;
using BrileNex.License0910.Data;
using BrileNex.Tests.Fa;
using tattva2.sql;
using Xunit;
using Old = BrileNex.ITax0809.Data;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// The income-tax service as RemoteServer runs it: a new database made by the schema integrity, an
   /// ADMIN session, one client, and one annexure of each kind saved and read back.
   /// </summary>
   public class SrvITaxDbTests : IDisposable
   {
      /// <summary>
      /// There is one database per test instance, and Dispose deletes it.
      /// </summary>
      private readonly FaTestDb mDb = new FaTestDb();
      private readonly SrvITaxDb mITax;
      private readonly long mSsn;
      private readonly long mCustId;

      public SrvITaxDbTests()
      {
         // The integrity pass on an empty database creates the tables. It must be committed before
         // the access manager and service use them.
         using (iExecutor exe = mDb.GetExe()) { exe.SchemaMgr.Integrity<UserMgmt>(null); exe.Commit(); }
         DbSrvAccessMgmt lUsers = new DbSrvAccessMgmt(mDb, new SrvDbLicense(mDb));
         // The login's session key is kept in mSsn. SrvITaxDb is given the same SessionManager, so
         // it accepts this key.
         mSsn = lUsers.Login(new ReqUserMgmt("ADMIN", "admin")).Info.SessionKey;
         mITax = new SrvITaxDb(mDb, lUsers.SessionManager);
         Mst_Cly_Off lCly = new Mst_Cly_Off { Cust_Cd = "A1", Cust_Nm = "SHARMA", Status = "I", Grp_Id = 1, Pan_No = "ABCDE1234F" };
         lCly.ClyPersonal.Res_City = "Pune";
         // ClientSave returns the new client's id, which is kept as mCustId for Req.
         mCustId = mITax.ClientSave(new ReqSsnObj<Mst_Cly_Off>(mSsn, lCly));
      }

      public void Dispose() { mDb.Delete(); }

      /// <summary>
      /// Sets both keys on the passed object itself and returns it, so a request can be built and
      /// stamped in one expression.
      /// </summary>
      private T Req<T>(T pInfo) where T : ReqSsnKey { pInfo.SessionKey = mSsn; pInfo.CustId = mCustId; return pInfo; }

      [Fact]
      public void NewDatabaseHasEveryIncomeTaxTableTheSampleClientAndTheUserParameters()
      {
         // Collects every type in IT0910's namespace that carries a Table attribute whose Schema
         // is IT0910.
         Type[] lTables = typeof(IT0910).Assembly.GetTypes().Where(t => t.Namespace == typeof(IT0910).Namespace
            && t.GetCustomAttributes(typeof(TableAttribute), false).Cast<TableAttribute>().Any(a => a.Schema == typeof(IT0910))).ToArray();
         Assert.True(lTables.Length > 40);
         // Every such table must be readable in the new database, and at least 40 are expected.
         foreach (Type t in lTables) Assert.NotNull(mITax.RetrieveAllData(t));
         // Besides the test's own client, the new database holds a client with code TST and the
         // user parameters with their default values.
         Assert.Contains(mITax.ClientsRetrieve(), c => c.Cust_Cd == "TST");
         UserParam[] lParams = mITax.UserParamRetrieve(Req(new UserParamInfo())).UserPrm;
         Assert.Equal("Y", lParams.Single(p => p.P_Fix_Cd == "UpCly_Ky_Esc").U_Value);
         Assert.Equal("127.0.0.1", lParams.Single(p => p.P_Fix_Cd == "UpMc_LastYrIpAddr").U_Value);
      }

      [Fact]
      public void LastYearsClientIsMigratedWithItsAnnexureUnderANewIdInTheGroupOfTheSameCode()
      {
         Old.MigrationItInfo lOld = new Old.MigrationItInfo();
         lOld.ClyM_Data = new Old.Mst_Cly_Off { Cust_Cd = "OLD", Cust_Nm = "VERMA", Status = "I" };
         lOld.ClyM_Grp = new Old.Mst_Cly_Group { Grp_Code = "TST" };
         lOld.Ifos = new[] { new Old.Anx_Ifos_Mn { P_Fix_Cd = "051BnkInt", Os_Amt = 5000 } };
         MigrationItCmmnInfo lCmmn = new MigrationItCmmnInfo { ClyM_Grp = mITax.GroupsRetrieve(Req(new ReqGroup())).Groups };

         // The migration takes last year's client with its group code and annexure, together with
         // this year's groups onto which that code is mapped. It returns the new client's id.
         long lNewId = mITax.MigrateClientSave(new ReqSsnObjs<MigrationItCmmnInfo, Old.MigrationItInfo>(-1, lCmmn, lOld));

         Mst_Cly_Off lNew = mITax.ClientRetrieve(lNewId);
         Assert.Equal("VERMA", lNew.Cust_Nm);
         // The old group code TST lands in this year's group 1. The interest row is re-keyed to
         // the new id, with its amount kept at 5,000.
         Assert.Equal(1L, lNew.Grp_Id);
         Assert.Equal(5000, ((Anx_Ifos_Mn[])mITax.RetrieveAllData(typeof(Anx_Ifos_Mn))).Single(x => x.Cust_Id == lNewId).Os_Amt);
      }

      [Fact]
      public void SalaryOfAnEmployerKeepsItsAllowancesAndASecondSaveReplacesTheFirst()
      {
         SalaryInfo lInfo = Req(new SalaryInfo());
         Anx_Sal_Mn lSal = new Anx_Sal_Mn { Co_Name = "ACME LTD", Sal_Amt = 300000, Prof_Tax = 2400 };
         lSal.OthersAllc = new[] { new Anx_Sal_Othr { P_Fix_Cd = "01_Mn_HRA", Amt1 = 12000 } };
         lSal.OthersDedn = new[] { new Anx_Sal_Othr { P_Fix_Cd = "01DdnOthers", Amt1 = 500 } };
         lInfo.SalariesMn = new[] { lSal };
         // SetNumbering stamps the client id and the numbering on the salary and its child rows
         // before the save.
         lInfo.SetNumbering(mCustId, 1);
         mITax.SalarySave(lInfo);
         lSal.Sal_Amt = 320000;
         // Saving the same info again after raising the salary must replace the first save, not
         // add to it. One employer comes back, with 3,20,000 and one row in each allowance list.
         mITax.SalarySave(lInfo);

         Anx_Sal_Mn lRead = Assert.Single(mITax.SalaryRetrieve(Req(new SalaryInfo())).SalariesMn);
         Assert.Equal(320000, lRead.Sal_Amt);
         Assert.Equal(12000, Assert.Single(lRead.OthersAllc).Amt1);
         Assert.Equal(500, Assert.Single(lRead.OthersDedn).Amt1);
         // No perquisite rows were given, and they read back as an empty array, not null.
         Assert.Empty(lRead.OthersPrqs);
      }

      [Fact]
      public void ShortTermCapitalGainKeepsItsExpense()
      {
         CgInfo lInfo = Req(new CgInfo(1));
         Anx_Cg_Mn lSale = new Anx_Cg_Mn { Cg_Module = iCGMode.ShortTerm, Cg_Name = "Shares of X", Sale_Value = 90000, Cost_Value = 60000 };
         lSale.IndividualExpenses = new[] { new Anx_Cg_Othr { P_Fix_Cd = "04STEx", Cg_Amt = 500, Cg_Module = iCGMode.ShortTerm } };
         lInfo.MainItems = new[] { lSale };
         lInfo.DmdGainST = new[] { new Anx_Cg_Othr { P_Fix_Cd = "04STDg_54", Cg_Amt = 700, Cg_Module = iCGMode.ShortTerm } };
         lInfo.SetNumbering(mCustId);
         // Saved twice, the sale still reads back once, with its expense and the deemed short-term
         // gain each in their own list.
         mITax.CgSave(lInfo);
         // saved again, it replaces the first
         mITax.CgSave(lInfo);

         CgInfo lRead = mITax.CgRetrieve(Req(new CgInfo(1)));
         Assert.Equal(90000, Assert.Single(lRead.MainItems).Sale_Value);
         Assert.Equal(500, Assert.Single(lRead.MainItems[0].IndividualExpenses).Cg_Amt);
         Assert.Equal(700, Assert.Single(lRead.DmdGainST).Cg_Amt);
         // HasData reflects which capital-gain module holds rows: short-term does, long-term does
         // not.
         Assert.True(lRead.HasData(eModules.Capitalstcg));
         Assert.False(lRead.HasData(eModules.Capitallstcg));
      }

      [Fact]
      public void InterestFromOtherSourcesIsSavedAndItsTdsGoesToTaxPaid()
      {
         IfosInfo lInfo = Req(new IfosInfo());
         lInfo.IfosMn = new[] { new Anx_Ifos_Mn { P_Fix_Cd = "051BnkInt", Os_Amt = 8000, Os_Tds = 800 } };
         lInfo.SetCustId_Ctr(mCustId);
         // Saving the interest row also writes its TDS of 800 into the tax-paid annexure under the
         // same code.
         mITax.IfosSave(lInfo);

         Anx_Ifos_Mn lRead = Assert.Single(mITax.IfosRetrieve(Req(new IfosInfo())).IfosMn);
         Assert.Equal(8000, lRead.Os_Amt);
         Anx_Tax_Pd_Ast lTds = Assert.Single(mITax.AstPdRetrieve(Req(new AstPdInfo())).TxTds);
         Assert.Equal("051BnkInt", lTds.P_Fix_Cd);
         Assert.Equal(800, lTds.Rs_Tax);
      }

      [Fact]
      public void OtherSourcesSavedTwiceWithoutUpdatingTheTdsModuleKeepOneTdsRowAndOneNscRow()
      {
         IfosInfo lInfo = Req(new IfosInfo());
         lInfo.IfosMn = new[] { new Anx_Ifos_Mn { P_Fix_Cd = "051FDInt", Os_Amt = 10000, Os_Tds = 1000 },
            new Anx_Ifos_Mn { P_Fix_Cd = "051NscAcc", Os_Qty = 20000, Os_Amt = 1800, Os_Date = new DateTime(2005, 6, 1) } };
         lInfo.SetCustId_Ctr(mCustId);
         // "UPDATE the TDS amount ... with TDS Module" answered No at both saves
         mITax.IfosSave(lInfo);
         // Saving twice must not duplicate the derived rows. There is one TDS row for the FD
         // interest and one 80C row for the NSC, whose amount is the 1,800 interest, not the
         // 20,000 quantity.
         mITax.IfosSave(lInfo);

         Anx_Tax_Pd_Ast lTds = Assert.Single(mITax.AstPdRetrieve(Req(new AstPdInfo())).TxTds);
         Assert.Equal(new object[] { "051FDInt", 1000d }, new object[] { lTds.P_Fix_Cd, lTds.Rs_Tax });
         Anx_D6a_Mn lNsc = Assert.Single(mITax.D6aRetrieve(Req(new D6aInfo())).D80cMn);
         Assert.Equal(new object[] { "061_80cANSC", 1800d }, new object[] { lNsc.P_Fix_Cd, lNsc.D_Amt1 });
      }

      [Fact]
      public void DeductionsAreSplitInto80CAndTheOtherSections()
      {
         D6aInfo lInfo = Req(new D6aInfo());
         lInfo.D80cMn = new[] { new Anx_D6a_Mn { P_Fix_Cd = "061_80cPPF", D_Amt1 = 70000 } };
         lInfo.D6aMn = new[] { new Anx_D6a_Mn { P_Fix_Cd = "062_80D", D_Amt1 = 15000 } };
         // The 80C row and the other-section row are saved together but each reads back into its
         // own list.
         lInfo.SetCustId_Ctr(mCustId, 1);
         mITax.D6aSave(lInfo);

         D6aInfo lRead = mITax.D6aRetrieve(Req(new D6aInfo()));
         Assert.Equal(70000, Assert.Single(lRead.D80cMn).D_Amt1);
         Assert.Equal(15000, Assert.Single(lRead.D6aMn).D_Amt1);
      }

      [Fact]
      public void AdvanceAndSelfAssessmentTaxAreReadBackUnderTheirHeads()
      {
         AstPdInfo lInfo = Req(new AstPdInfo());
         lInfo.TxAdv = new[] { new Anx_Tax_Pd_Ast { P_Fix_Cd = "082_AdvTax", Rs_Tax = 10000 } };
         lInfo.TxSa = new[] { new Anx_Tax_Pd_Ast { P_Fix_Cd = "083_SaTax", Rs_Tax = 2500 } };
         lInfo.SetCustId_Ctr(mCustId);
         mITax.AstPdSave(lInfo);

         AstPdInfo lRead = mITax.AstPdRetrieve(Req(new AstPdInfo()));
         Assert.Equal(10000, Assert.Single(lRead.TxAdv).Rs_Tax);
         Assert.Equal(2500, Assert.Single(lRead.TxSa).Rs_Tax);
         // Advance tax and self-assessment tax come back in their own lists, and the TDS list
         // stays empty because nothing else was saved.
         Assert.Empty(lRead.TxTds);
      }
   }
}
