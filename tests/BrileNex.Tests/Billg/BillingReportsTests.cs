using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using BrileNex.Apps0910.Forms;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Forms;
using BrileNex.Billg0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using Xunit;
using static BrileNex.Tests.Billg.ScreenClient;

namespace BrileNex.Tests.Billg
{
   /// <summary>
   /// The Billing reports of the menu that the registers' tests leave out, each run through the
   /// billing report manager and its options form on two bills, a receipt and its adjustment.
   /// </summary>
   [Collection("Server")] // the screens tests share one thread: Mono's WinForms is not safe across threads
   public class BillingReportsTests : IDisposable
   {
      /// <summary>Passes the calls on to the target, except those the answer takes (a non-null answer).</summary>
      private class Relay : RealProxy
      {
         private readonly object mTarget;
         private readonly Func<IMethodCallMessage, object> mAnswer;
         private Relay(Type pType, object pTarget, Func<IMethodCallMessage, object> pAnswer) : base(pType) { mTarget = pTarget; mAnswer = pAnswer; }
         public static T Over<T>(T pTarget, Func<IMethodCallMessage, object> pAnswer) { return (T)new Relay(typeof(T), pTarget, pAnswer).GetTransparentProxy(); }
         public override IMessage Invoke(IMessage pMsg)
         {
            IMethodCallMessage lCall = (IMethodCallMessage)pMsg;
            try { return new ReturnMessage(mAnswer(lCall) ?? lCall.MethodBase.Invoke(mTarget, lCall.Args), null, 0, lCall.LogicalCallContext, lCall); }
            catch (TargetInvocationException e) { return new ReturnMessage(e.InnerException, lCall); }
         }
      }

      private readonly ScreenClient mCl = new ScreenClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void ThePaymentReminderAsksTheClientForWhatIsOutstanding()
      {
         mCl.RaiseTwoBills();
         mCl.Receive(5000);
         mCl.Adjust();
         mCl.BylgReports.PymntReminder();

         Assert.Empty(mCl.Errors);
         string lRep = Assert.Single(mCl.Reports);
         Assert.Contains("Ref : Outstanding Fees", lRep);
         // each bill and what the receipt settled of it, in whole rupees
         Assert.Matches(@"09-10 +A-1 +15/05/2009 +11,530 +5,000 \r?\n", lRep);
         Assert.Matches(@"09-10 +A-2 +20/06/2009 +2,206 +0 \r?\n", lRep);
         Assert.Matches(@"Total Outstanding Amount +8,736 \r?\n", lRep);
      }

      [Fact]
      public void TheServiceTaxBilledRegisterShowsTheTaxOfEachBill()
      {
         mCl.RaiseTwoBills();
         mCl.BylgReports.SrvcTaxChargedReg();

         Assert.Empty(mCl.Errors);
         string lRep = Assert.Single(mCl.Reports);
         Assert.Contains("SERVICE TAX CHARGED  : From 01/04/2009 To 31/03/2010", lRep);
         // bill amount, the part not taxed, the part taxed, the tax and its cesses
         Assert.Matches(@"1 +A-1 +Client Eleven +11,530 +500 +10,000 +1,000 +30 \r?\n", lRep);
         Assert.Matches(@"2 +A-2 +Client Eleven +2,206 +0 +2,000 +200 +6 \r?\n", lRep);
         Assert.Matches(@"T o t a l  --> +13,736\.00 +500\.00 +12,000\.00 +1,200\.00 +36\.00", lRep);
      }

      [Fact]
      public void TheNotBilledListShowsOnlyTheClientsWithoutABill()
      {
         mCl.RaiseTwoBills();
         Mst_Cly_Off lTwelve = new Mst_Cly_Off { Cust_Id = 12, Cust_Cd = "C12", Cust_Nm = "Client Twelve", Status = "I" };
         Mst_Cly_Misc[] lMiscs = { new Mst_Cly_Misc { Cust_Id = 11 }, new Mst_Cly_Misc { Cust_Id = 12, Ret_Rcpt_No = "R12", Ret_Rcpt_Dt = new DateTime(2009, 7, 31) } };
         // the clients' office and miscellaneous rows as the income-tax server keeps one of each per client
         iGuiITax lITax = Relay.Over(mCl.Ci.ITax, c => c.MethodName == "ClientsRetrieve" ? new[] { mCl.Client, lTwelve }
            : c.MethodName == "RetrieveAllData" && (Type)c.Args[0] == typeof(Mst_Cly_Misc) ? lMiscs : null);
         new BillingReportManager(Relay.Over(mCl.Ci, c => c.MethodName == "get_ITax" ? lITax : null)).ClyNotBilled();

         Assert.Empty(mCl.Errors);
         string lRep = Assert.Single(mCl.Reports);
         Assert.Contains("CLIENTS NOT BILLED LIST", lRep);
         Assert.Matches(@"1 +C12 +Client Twelve +31/07/2009", lRep);
         Assert.DoesNotContain("Client Eleven", lRep);
      }

      [Fact]
      public void TheCategorySummaryAddsTheBilledAmountsOfEachCategory()
      {
         mCl.RaiseTwoBills();
         MstCategInfo lCategs = new MstCategInfo();
         lCategs.MstCtgMn = new[] { new Mst_Byl_Catgory { Ctr = 1, Catgory_Code = "AUD", Catgory_Desc = "Audit" },
            new Mst_Byl_Catgory { Ctr = 2, Catgory_Code = "RET", Catgory_Desc = "Returns" } };
         mCl.Bylg.MstBylCatgrySave(lCategs);
         mCl.BylgReports.Bill4Categ();

         Assert.Empty(mCl.Errors);
         string lRep = Assert.Single(mCl.Reports);
         Assert.Contains("CATEGORY wise Billing Summary", lRep);
         Assert.Matches(@"AUD +Audit +12,000 \r?\n", lRep);
         Assert.Matches(@"RET +Returns +500 \r?\n", lRep);
         Assert.Matches(@"Grand Total ---> +12,500 \r?\n", lRep);
      }

      [Fact]
      public void TheAdjustmentRegisterShowsTheReceiptSetOffAgainstTheBill()
      {
         mCl.RaiseTwoBills();
         mCl.Receive(5000);
         mCl.Adjust();
         mCl.BylgReports.AdjRegister();

         Assert.Empty(mCl.Errors);
         string lRep = Assert.Single(mCl.Reports);
         Assert.Contains("BILLS & RECEIPTS ADJUSTMENT REGISTER", lRep);
         // the bill with its tax and cesses, the receipt, and what of it went to tax, cesses, TDS and the bill
         Assert.Matches(@"1 +A-1 +11,530 +1,030 Client Eleven +1 +5,000 +434 +13 +0 +4,553 \r?\n", lRep);
         Assert.DoesNotContain("A-2", lRep);
      }
   }
}
