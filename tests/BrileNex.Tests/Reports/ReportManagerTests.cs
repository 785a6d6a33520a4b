/*
 * Runs two report menus end to end against the server started in this process. LoggedIn starts
 * that server once on a fresh database, logs a Client proxy in and makes a new client current. The
 * test then saves data through the Gui services, and Run calls the report manager while a UI timer
 * answers the options dialog and reads, saves and prints the display form. Client stands in for
 * iClientInterface, so every service the screens reach is one it built, and any DisplayException
 * lands in Errors, which Run asserts is empty. Run must start its timer before the menu opens its
 * modal dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.Billg0910.Forms;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Forms;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Reports;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Forms;
using BrileNex.Fa0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;

namespace BrileNex.Tests.Reports
{
   /// <summary>
   /// A report of the eTds and of the Fa report manager (the others' reports run in their jobs'
   /// tests), called as the screens call it, on data saved through the client's Gui services to the
   /// server started in this process. The options dialog is answered with Ok; the display form is
   /// read, saved and printed, then closed.
   /// </summary>
   [Collection("Server")]
   public class ReportManagerTests
   {
      /// <summary>The client's manager as the screens see it: the connection and the module services (MdiManager's part).</summary>
      private class Client : RealProxy
      {
         /// <summary>
         /// Handed out for get_Connection; the Gui services reach the server through it.
         /// </summary>
         public readonly SrvConnectivity Connection = new SrvConnectivity();
         /// <summary>
         /// Filled by DisplayException calls instead of showing them; Run fails if any arrived.
         /// </summary>
         public readonly List<Exception> Errors = new List<Exception>();
         public readonly iClientInterface Me;
         public readonly GuiAccessMgmt Access; public readonly GuiITax ITax; public readonly GuiBylg Bylg; public readonly GuiFa Fa; public readonly GuiTds Tds;
         /// <summary>
         /// Property values keyed by the property name without its get_ prefix, answered by Invoke.
         /// </summary>
         private readonly Dictionary<string, object> mProps = new Dictionary<string, object>();

         public Client() : base(typeof(iClientInterface))
         {
            // The transparent proxy routes every iClientInterface call to Invoke. It is made
            // before the services because each service is given it in its constructor.
            Me = (iClientInterface)GetTransparentProxy();
            mProps["Connection"] = Connection;
            mProps["AccessMgmt"] = Access = new GuiAccessMgmt(Me);
            mProps["ITax"] = ITax = new GuiITax(Me);
            mProps["Bylg"] = Bylg = new GuiBylg(Me);
            mProps["Fa"] = Fa = new GuiFa(Me);
            mProps["Tds"] = Tds = new GuiTds(Me);
         }

         /// <summary>
         /// Answers a property getter from mProps, records DisplayException and grants every
         /// Permit. Any other call comes back as a NotSupportedException, which is thrown at the
         /// caller.
         /// </summary>
         public override IMessage Invoke(IMessage pMsg)
         {
            IMethodCallMessage lCall = (IMethodCallMessage)pMsg;
            object lRet = null;
            // TryGetValue has already put the value in lRet, so the branch body is empty. An
            // unknown get_ name leaves lRet null and falls through to the checks below, ending in
            // NotSupportedException.
            if (lCall.MethodName.StartsWith("get_") && mProps.TryGetValue(lCall.MethodName.Substring(4), out lRet)) { }
            else if (lCall.MethodName == "DisplayException") Errors.Add((Exception)lCall.Args[0]);
            else if (lCall.MethodName == "Permit") lRet = ePermission.Allow;
            else return new ReturnMessage(new NotSupportedException(lCall.MethodName), lCall);
            return new ReturnMessage(lRet, null, 0, lCall.LogicalCallContext, lCall);
         }
      }

      /// <summary>What the display form showed and where its save and print went.</summary>
      private class Shown { public string Text, Saved, Printed; public bool OptionsOk; }

      private static Client LoggedIn(string pCustCd)
      {
         // The server is one instance shared by every test in the Server collection, and xUnit
         // runs that collection's tests one at a time, so only the first caller starts it.
         if (Server.Instance.State != ServerState.Started)
         {
            // a new install: a used database would have spent its demonstration starts
            if (Directory.Exists(ConstantsPath.PathDb)) Directory.Delete(ConstantsPath.PathDb, true);
            Server.Instance.Start();
         }
         Client lClient = new Client();
         lClient.Access.Login("ADMIN", "admin");
         // Ticks modulo 100000 gives a suffix of up to five digits, e.g. "RT" and 4321 give
         // "RT4321", so repeated runs rarely save the same code.
         Mst_Cly_Off lCly = new Mst_Cly_Off { Cust_Cd = pCustCd + DateTime.Now.Ticks % 100000, Cust_Nm = "SHARMA", Status = "I", Grp_Id = 1, Pan_No = "ABCDE1234F" };
         // ClientSave returns the new Cust_Id. The record read back becomes CurrentClient, whose
         // Cust_Id the tests use for their saves.
         lCly.Cust_Id = lClient.ITax.ClientSave(lCly);
         lClient.ITax.CurrentClient = lClient.ITax.ClientRetrieve(lCly.Cust_Id);
         return lClient;
      }

      /// <summary>
      /// Runs pMenu as a menu runs it; the options dialog gets pOptions then Ok, the display form
      /// is read, saved to a file and printed.
      /// </summary>
      private static Shown Run(Client pClient, Action pMenu, Action<ReportOptionsBasic> pOptions = null)
      {
         Shown lShown = new Shown();
         // A Windows Forms timer ticks on this thread and only while a message loop runs, here the
         // loops of the modal dialogs pMenu opens; 200 ms is the polling gap.
         Timer lTimer = new Timer { Interval = 200 };
         lTimer.Tick += delegate
         {
            // Forms that need Invoke belong to another thread and are skipped. ToArray copies the
            // list because closing a form changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && !x.InvokeRequired).ToArray())
            {
               FrmRepoDisplay lDisp = f as FrmRepoDisplay;
               if (lDisp != null)
               {
                  // Stopped first, so no later tick sees the form again while it is being saved,
                  // printed and closed.
                  lTimer.Stop();
                  lShown.Text = lDisp.Document.Text;
                  // A random name under PathTemp keeps one run's saved report from overwriting
                  // another's.
                  lShown.Saved = Path.Combine(ConstantsPath.PathTemp, Path.GetRandomFileName() + ".rtf");
                  lDisp.SaveReport(lShown.Saved);
                  lDisp.PrintReport();
                  // The print file's path is read from the document after PrintReport, so the
                  // assertions read what was printed.
                  lShown.Printed = lDisp.Document.LastPrintFile;
                  string lShot = Environment.GetEnvironmentVariable("REPORT_SCREENSHOT");
                  // Only when REPORT_SCREENSHOT is set: the form is repainted and the queue
                  // drained, then an external import process writes the screen to that path and is
                  // waited for.
                  if (lShot != null) { lDisp.Refresh(); Application.DoEvents(); System.Diagnostics.Process.Start("import", "-window root " + lShot).WaitForExit(); }
                  lDisp.Close();
               }
               else
               {
                  // Any other visible form is taken as the options dialog. Its PropertyGrid's
                  // selected object is the options pOptions edits before Ok is clicked.
                  PropertyGrid lGrid = f.Controls.OfType<PropertyGrid>().FirstOrDefault();
                  if (pOptions != null && lGrid != null) pOptions((ReportOptionsBasic)lGrid.SelectedObject);
                  lShown.OptionsOk = true;
                  ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
               }
            }
         };
         lTimer.Start();
         // pMenu returns once its dialogs are closed; the finally stops the timer even if the menu
         // throws.
         try { pMenu(); }
         finally { lTimer.Stop(); lTimer.Dispose(); }
         // Each assertion proves one step: no error was displayed, the options dialog was
         // answered, and the display form was read.
         Assert.Empty(pClient.Errors);
         Assert.True(lShown.OptionsOk);
         Assert.NotNull(lShown.Text);
         return lShown;
      }

      [Fact]
      public void TdsChallanPrintsThroughItsTemplate()
      {
         Client lClient = LoggedIn("RT");
         try
         {
            long lCust = lClient.ITax.CurrentClient.Cust_Id;
            // Tax 1000 plus cess 30 is the 1,030 total the display form must show.
            Tds_Challan lChln = new Tds_Challan { Tds_SectnCd = "194C", Amt_Tax = 1000, Amt_ECss = 30, Bnk_BSR_Cd = "0510001", Chln_SrlNo = "00042", ChqDD_No = "123456", Chln_Dt = new DateTime(2009, 5, 7) };
            Tds_ChllnDeInfo lSave = new Tds_ChllnDeInfo { FormNo = TdsFormNo.F26Q, Chln_Qrtr = 1, Chln_Module = TdsChllnMode.Raw26Q, De_Module = TdsDeMode.Raw26Q, TdsChlns_Qrtr = new[] { lChln } };
            lSave.SetCustId_Ctr(lCust, TdsChllnMode.Raw26Q, 1, 1, 1, TdsDeMode.Raw26Q);
            lClient.Tds.TdsChllnsDeSave(lSave);
            // Read back from the server rather than reusing lSave, so the report prints stored
            // values. Single fails unless exactly one challan is stored for this quarter.
            Tds_Challan lRead = lClient.Tds.TdsChllnsDeRetrieve(new Tds_ChllnDeInfo { FormNo = TdsFormNo.F26Q, Chln_Qrtr = 1, Chln_Module = TdsChllnMode.Raw26Q, De_Module = TdsDeMode.Raw26Q, Ddctee_Of = TdsDdctee_Of.Tds }).TdsChlns_Qrtr.Single();

            // The options are switched to PDF output before Ok is clicked.
            Shown lShown = Run(lClient, () => new TdsReportManager(lClient.Me).TdsChallan(lRead), o => o.OutputFormat = eReportOutputFormat.PDF);

            // 1000 + 30 = 1030 appears with a thousands separator. The printed file must hold the
            // amount in words and the cheque number, and the saved file the tax.
            Assert.Contains("CHLN_Total: 1,030", lShown.Text);
            string lPrinted = File.ReadAllText(lShown.Printed);
            Assert.Contains("One Thousand Thirty Only", lPrinted);
            Assert.Contains("CHLN_ChqNo: 123456", lPrinted);
            Assert.Contains("1,000", File.ReadAllText(lShown.Saved));
         }
         finally { lClient.Access.Logout(); }
      }

      [Fact]
      public void VoucherRegisterOfTheEnteredVoucherIsShown()
      {
         Client lClient = LoggedIn("RF");
         try
         {
            long lCust = lClient.ITax.CurrentClient.Cust_Id;
            FaClyAccInfo lAccs = lClient.Fa.FaClyAccTemplate(FaClyAccOptions.OptionsForFaAccTemplate(lCust, "SHARMA", eFaCyYr._C1_, false));
            lClient.Fa.FaClyAccSave(lAccs);
            // The first accounts of type 3 and type 9 in the saved template are the voucher's two
            // lines.
            Fa_Cly_Acc lBank = lAccs.MstClyAccMn.First(a => a.Acc_Type == 3), lFees = lAccs.MstClyAccMn.First(a => a.Acc_Type == 9);
            // One voucher of 6,250. Its two lines carry the same amount and differ in one
            // argument, 0 and 1.
            Fa_Cly_Tran_Mn lMn = new Fa_Cly_Tran_Mn(lCust, 1, 0, new DateTime(2008, 6, 1), 6250, "Fees received", 0);
            lMn.OtherItems = new[] {
               new Fa_Cly_Tran_Othr(lCust, 1, 0, lBank.Acc_Code, lBank.Acc_Code, 0, 0, 6250, "", "", DateTime.Today),
               new Fa_Cly_Tran_Othr(lCust, 1, 0, lFees.Acc_Code, lFees.Acc_Code, 0, 1, 6250, "", "", DateTime.Today) };
            TranInfo lTran = new TranInfo(1) { CustId = lCust, TranMns = new[] { lMn } };
            lClient.Fa.FaTranSave(lTran);

            // No option is changed; the register's saved file must show the voucher's amount.
            Shown lShown = Run(lClient, () => new FaReportManager(lClient.Me).VchrRegister());

            Assert.Contains("6,250", File.ReadAllText(lShown.Saved));
         }
         finally { lClient.Access.Logout(); }
      }
   }
}
