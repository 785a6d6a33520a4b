/*
 * Exercises the accounting service against a fresh test database for each test. xUnit builds a new
 * instance of the class for every fact, so the field initialiser creates the database, the
 * constructor wraps it in the service, and Dispose deletes it afterwards. The facts check three
 * things: the master groups and accounts are seeded once and linked, template and quick-saved
 * client accounts and a saved voucher read back, and renumbering orders vouchers by date.
 * SaveVoucher writes a two-line voucher for customer 7, counter 1, and Info stamps that same
 * customer id on each request.
 */
using System;
using System.Linq;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Services;
using Xunit;

namespace BrileNex.Tests.Fa
{
   public class SrvcFaDbTests : IDisposable
   {
      private readonly FaTestDb mDb = new FaTestDb();
      private readonly SrvcFaDb mFa;

      public SrvcFaDbTests() { mFa = new SrvcFaDb(mDb); }

      /// <summary>
      /// Deleting the database here keeps any rows written by one fact out of the next.
      /// </summary>
      public void Dispose() { mDb.Delete(); }

      [Fact]
      public void NewDatabaseHasTheMasterGroupsAndAccountsLinked()
      {
         FaMstAccInfo lMst = mFa.FaMstAccRetrieve(new FaMstAccInfo());
         Assert.Equal(Fa_Mst_Group.InitialMstData.Length, lMst.MstGrpMn.Length);
         Assert.Equal(Fa_Mst_Acc.InitialMstData.Length, lMst.MstAccMn.Length);
         // Every seeded account must point at a seeded group id, so the master chart holds no
         // account without its group.
         Assert.All(lMst.MstAccMn, a => Assert.Contains(lMst.MstGrpMn, g => g.Fa_Grp_Id == a.Fa_Grp_Id));
         // seeded once: a second call adds nothing
         using (tattva2.sql.iExecutor exe = mDb.GetExe()) { mFa.FaMstGrpAcc_InitialData(exe); exe.Commit(); }
         Assert.Equal(lMst.MstAccMn.Length, mFa.FaMstAccRetrieve(new FaMstAccInfo()).MstAccMn.Length);
      }

      [Fact]
      public void ClientAccountsFromTheTemplateAndAVoucherSaveAndReadBack()
      {
         FaClyAccInfo lAccs = mFa.FaClyAccTemplate(FaClyAccOptions.OptionsForFaAccTemplate(7, "ABC & Co", eFaCyYr._C1_, false));
         Assert.Equal(Fa_Mst_Acc.InitialMstData.Length, lAccs.MstClyAccMn.Length);
         // The first template accounts of type 3 and type 9 serve as the two sides of each
         // voucher. The fact relies only on the template holding one of each.
         Fa_Cly_Acc lBank = lAccs.MstClyAccMn.First(a => a.Acc_Type == 3), lFees = lAccs.MstClyAccMn.First(a => a.Acc_Type == 9);

         FaClyQckAccInfo lQuick = new FaClyQckAccInfo();
         // The new account is built in lBank's group with type 3, the same type lBank was picked
         // by.
         lQuick.FaClyAcc = new Fa_Cly_Acc(7, 1, lBank.Fa_Grp_Id, -1, "Second Bank", "", "", 0, 3, 0, 0, 0, 1, "NIL");
         long lCode = mFa.FaClyAccQuickSave(lQuick);
         // The code returned by the quick save must be the code stored with the new name.
         Assert.Contains(mFa.FaClyAccRetrieve(Info<FaClyAccInfo>(new FaClyAccInfo(1))).MstClyAccMn, a => a.Acc_Code == lCode && a.Acc_Name == "Second Bank");

         SaveVoucher(new DateTime(2008, 6, 1), 500, lBank, lFees);
         TranInfo lRead = mFa.FaTranRetrieve(Info(new TranInfo(1)));
         Fa_Cly_Tran_Mn lVchr = Assert.Single(lRead.TranMns);
         Assert.Equal(1, lVchr.Vchr_No);
         // The lines must come back in the order SaveVoucher wrote them.
         Assert.Equal(new[] { lBank.Acc_Code, lFees.Acc_Code }, lVchr.OtherItems.Select(o => o.Acc_Code).ToArray());
         // Exactly one line answers GetDrCrItems(1), and it carries the full 500.
         Assert.Equal(500, lVchr.GetDrCrItems(1).Single().Amount);
      }

      [Fact]
      public void RenumberingOrdersTheVouchersByDate()
      {
         FaClyAccInfo lAccs = mFa.FaClyAccTemplate(FaClyAccOptions.OptionsForFaAccTemplate(7, "ABC & Co", eFaCyYr._C1_, false));
         Fa_Cly_Acc lCash = lAccs.MstClyAccMn.First(a => a.Acc_Type == 2), lFees = lAccs.MstClyAccMn.First(a => a.Acc_Type == 9);
         SaveVoucher(new DateTime(2008, 9, 1), 300, lCash, lFees);
         // The vouchers are saved out of date order, so a renumber that sorts by date has to swap
         // them.
         SaveVoucher(new DateTime(2008, 5, 1), 100, lCash, lFees);

         mFa.FaTranRenumber(new TranInfo(1));

         Fa_Cly_Tran_Mn[] lVchrs = mFa.FaTranRetrieve(Info(new TranInfo(1))).TranMns;
         // After renumbering, the earlier voucher (100) comes first with number 1 and the later
         // one (300) with number 2.
         Assert.Equal(new[] { 100.0, 300.0 }, lVchrs.Select(v => v.Vchr_Total).ToArray());
         Assert.Equal(new[] { 1, 2 }, lVchrs.Select(v => v.Vchr_No).ToArray());
         // Each line's Vchr_No must follow its voucher's new number, not only the voucher
         // header's.
         Assert.All(lVchrs, v => Assert.All(v.OtherItems, o => Assert.Equal(v.Vchr_No, o.Vchr_No)));
      }

      private void SaveVoucher(DateTime pDate, double pAmount, Fa_Cly_Acc pDr, Fa_Cly_Acc pCr)
      {
         // A zero voucher number is passed in, and the second fact reads number 1 back, so the
         // number is left to the save.
         Fa_Cly_Tran_Mn lMn = new Fa_Cly_Tran_Mn(7, 1, 0, pDate, pAmount, "", 0);
         lMn.OtherItems = new[] {
            new Fa_Cly_Tran_Othr(7, 1, 0, pDr.Acc_Code, pDr.Acc_Code, 0, 0, pAmount, "", "", DateTime.Today),
            new Fa_Cly_Tran_Othr(7, 1, 0, pCr.Acc_Code, pCr.Acc_Code, 0, 1, pAmount, "", "", DateTime.Today) };
         TranInfo lInfo = Info(new TranInfo(1));
         lInfo.TranMns = new[] { lMn };
         mFa.FaTranSave(lInfo);
      }

      /// <summary>
      /// Generic, so the caller gets its own request type back and can pass the result inline.
      /// </summary>
      private static T Info<T>(T pInfo) where T : BrileNex.Apps0910.Data.ReqSsnKey
      {
         pInfo.CustId = 7;
         return pInfo;
      }
   }
}
