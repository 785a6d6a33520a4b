/*
 * Drives the eTds Windows Forms screens end to end against a server started in this process.
 * TdsClient builds the client services object out of RealProxy-backed interfaces (Fake), puts a
 * real GuiTds on the server's remote object, and gives each instance its own customer id. Each
 * test seeds masters and challans through the iGuiTds service, opens a form with Open, and sets
 * and clicks its controls by name. It then reads the results back through the same service or the
 * server. AnsweringBoxes keeps a UI timer running that answers the modal dialogs, option windows
 * and report windows a click raises, and it returns the text of the reports shown. Exceptions
 * passed to DisplayException are collected, and most tests assert at the end that there are none.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrileNex.Apps0910.Library;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Forms;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Reports;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Reports;

namespace BrileNex.Tests.eTds
{
   /// <summary>An interface answered by a function of the call.</summary>
   internal class Fake : RealProxy
   {
      /// <summary>
      /// Called once for each intercepted member call, with the call message. Its result becomes
      /// the return value. Property getters and event adders arrive under their compiler names,
      /// such as get_Info or add_Connected.
      /// </summary>
      private readonly Func<IMethodCallMessage, object> mAnswer;
      /// <summary>
      /// Passing pType to RealProxy makes the transparent proxy pose as that type. For RealProxy it
      /// must be an interface or a MarshalByRefObject type.
      /// </summary>
      public Fake(Type pType, Func<IMethodCallMessage, object> pAnswer) : base(pType) { mAnswer = pAnswer; }
      public override IMessage Invoke(IMessage pMsg)
      {
         // A method call on the proxy arrives as an IMethodCallMessage, so the cast gives the
         // answer function MethodName and Args.
         IMethodCallMessage lCall = (IMethodCallMessage)pMsg;
         // The answer goes back in a ReturnMessage with no out arguments and the call's own
         // LogicalCallContext. Any exception becomes an exception ReturnMessage, which the
         // transparent proxy throws at the caller; a TargetInvocationException is unwrapped first,
         // so the caller sees its inner exception.
         try { return new ReturnMessage(mAnswer(lCall), null, 0, lCall.LogicalCallContext, lCall); }
         catch (System.Reflection.TargetInvocationException e) { return new ReturnMessage(e.InnerException, lCall); }
         catch (Exception e) { return new ReturnMessage(e, lCall); }
      }
      /// <summary>
      /// Returns the transparent proxy cast to T, so every member call on the result goes through
      /// Invoke and mAnswer.
      /// </summary>
      public static T Of<T>(Func<IMethodCallMessage, object> pAnswer) { return (T)new Fake(typeof(T), pAnswer).GetTransparentProxy(); }
   }

   /// <summary>
   /// The client as the MDI window joins it: GuiTds on the connection to the server's remote object (here the
   /// one of the server started in this process), with a client chosen (Acme Traders) and the other parts of
   /// the window answered here.
   /// </summary>
   internal class TdsClient
   {
      /// <summary>
      /// Last id handed out, shared by all TdsClient instances. CustId is 1000000 plus Ticks modulo
      /// 900000000 (so between 1000000 and 900999999), but at least one more than this. For
      /// example, ticks giving 1000005 after a last id of 1000010 yield 1000011, so two clients
      /// made in the same tick still differ.
      /// </summary>
      private static long sLastCustId;
      /// <summary>A client of its own on the server's database, which lives on between tests and runs.</summary>
      public readonly long CustId = sLastCustId = Math.Max(1000000 + DateTime.Now.Ticks % 900000000, sLastCustId + 1);
      /// <summary>
      /// Names of the iTdsReportManager methods called while reports are only noted. It stays empty
      /// once pRealReports has put the real manager in place.
      /// </summary>
      public readonly List<string> Reports = new List<string>();
      /// <summary>
      /// Exceptions the screens hand to DisplayException instead of throwing. The tests assert that
      /// it is empty.
      /// </summary>
      public readonly List<Exception> Errors = new List<Exception>();
      /// <summary>
      /// Field initializers run in order. So CustId is taken first, and the server is started (if
      /// it is not already running) before the constructor body wires GuiTds to it.
      /// </summary>
      public readonly RemoteServer Server = StartedServer();
      /// <summary>
      /// The proxy every screen receives. The switch in the constructor decides which part answers
      /// each member.
      /// </summary>
      public iClientInterface Services;

      /// <param name="pRealReports">the eTds reports run for real, else they are only noted</param>
      public TdsClient(bool pRealReports = false)
      {
         // The current client, returned by the ITax part for both CurrentClient and
         // ClientRetrieve. Its Cust_Cd starts the return file names the FVU tests expect, and its
         // PAN and TAN appear in the Form 16 text.
         Mst_Cly_Off lCly = new Mst_Cly_Off { Cust_Id = CustId, Cust_Cd = "AB12", Cust_Nm = "Acme Traders", Tds_No = "ABCD12345E", Pan_No = "ABCDE9999F", Email1 = "a@b.in" };
         // Every other ITax member answers null.
         iGuiITax lITax = Fake.Of<iGuiITax>(c => c.MethodName == "get_CurrentClient" || c.MethodName == "ClientRetrieve" ? lCly : null);
         LoginInfo lLogin = new LoginInfo(new Mst_Staff());
         // Only Info is answered, with a login built on an empty staff record.
         iGuiAccessMgmt lAccess = Fake.Of<iGuiAccessMgmt>(c => c.MethodName == "get_Info" ? lLogin : null);
         // Each report call is recorded by name and returns null, so no report is produced unless
         // pRealReports replaces this manager.
         iTdsReportManager lRep = Fake.Of<iTdsReportManager>(c => { Reports.Add(c.MethodName); return null; });
         // Assigned only after GuiTds is built. The get_Tds case reads this captured variable at
         // call time, so it answers null before that assignment and the GuiTds afterwards.
         iGuiTds lTds = null;
         // Gathers the handlers subscribed to the connection's Connected event; they are raised by
         // hand once GuiTds exists.
         EventHandler lConnected = null;
         iSrvConnectivity lConn = Fake.Of<iSrvConnectivity>(c =>
         {
            // An event subscription reaches the proxy as add_Connected, with the handler as its
            // only argument.
            if (c.MethodName == "add_Connected") lConnected += (EventHandler)c.Args[0];
            // RemoteObject is the in-process RemoteServer; every other connectivity member answers
            // null.
            return c.MethodName == "get_RemoteObject" ? Server : null;
         });
         Services = Fake.Of<iClientInterface>(c =>
         {
            switch (c.MethodName)
            {
               case "get_Connection": return lConn;
               case "get_ITax": return lITax;
               case "get_Tds": return lTds;
               case "get_AccessMgmt": return lAccess;
               // Because lRep is captured, reassigning it for pRealReports changes what this case
               // returns from then on.
               case "get_TdsRepManager": return lRep;
               case "SaveTdsTxtFileWithServer":
                  // Two overloads share this name. A string first argument means (string,
                  // eModules, file path, bool); an int first argument means (int, string,
                  // FileInfo, bool). In both cases the file's bytes are read here and handed to
                  // the server.
                  if (c.Args[0] is string)
                     Server.SaveTdsTxtFileWithServer((string)c.Args[0], (eModules)c.Args[1], File.ReadAllBytes((string)c.Args[2]), (bool)c.Args[3]);
                  else
                     Server.SaveTdsTxtFileWithServer((int)c.Args[0], (string)c.Args[1], File.ReadAllBytes(((FileInfo)c.Args[2]).FullName), (bool)c.Args[3]);
                  return null;
               // Exceptions the screens report are kept for the tests' assertions and are not
               // rethrown.
               case "DisplayException": Errors.Add((Exception)c.Args[0]); return null;
            }
            // Any member not listed fails at the caller with its name, so a screen that starts
            // using another service member shows up as a NotSupportedException.
            throw new NotSupportedException(c.MethodName);
         });
         // GuiTds is given the proxy itself, so its own calls for Connection, ITax and the rest
         // come back through this switch.
         lTds = new GuiTds(Services);
         // Raises the Connected handlers gathered from add_Connected, as the connection would on
         // reaching the server.
         lConnected(lConn, EventArgs.Empty);
         if (pRealReports)
         {
            // the window's general report manager registers the engines the eTds reports print with
            new GeneralReportManager(new DirectoryInfo(ConstantsPath.PathTemp), new DirectoryInfo(ConstantsPath.PathReports), new DirectoryInfo(ConstantsPath.PathXml), Services);
            // From here on, get_TdsRepManager returns this manager. Report calls then reach it,
            // and nothing is added to Reports.
            lRep = new TdsReportManager(Services);
         }
      }

      private static RemoteServer StartedServer()
      {
         // The server singleton is started once per process and reused by later clients. The tests
         // sit in the Server collection, so xUnit does not run them in parallel with each other.
         if (BrileNex.Apps0910.EnterpriseService.Server.Instance.State != ServerState.Started) BrileNex.Apps0910.EnterpriseService.Server.Instance.Start();
         // Each client gets its own RemoteServer object over the one started server.
         return new RemoteServer();
      }

      /// <summary>The first quarter's challan of 1000 paid 7 May u/s pSectn, with its entry of 50000 for pDdctee (and its
      /// certificate number), as Challan-Deductees [Raw] saves it.</summary>
      public void SaveQuarter1(int pFormNo, string pSectn, Tds_MstDdctee pDdctee, long pCrtfctNo = 0)
      {
         // The raw challan mode and data-entry mode depend on the form number, so the same helper
         // serves any form.
         int lChlnMode = TdsUtils.GetRawChllnModeByFormNo(pFormNo), lDeMode = TdsUtils.GetDeModeByFormNo(pFormNo);
         // The 7 May 2009 dates fall in April–June, the quarter named by Chln_Qrtr = 1 below.
         // Amt_Tax equals the entry's tax.
         Tds_Challan lChln = new Tds_Challan { Tds_SectnCd = pSectn, Amt_Tax = 1000, Bnk_BSR_Cd = "0510001", Chln_SrlNo = "00042", Chln_Dt = new DateTime(2009, 5, 7), TaxPd_toCG_Dt = new DateTime(2009, 5, 7) };
         // 50000 at Pc_TotTds 2 gives Amt_Tds 1000, matching the challan's Amt_Tax. Chln_SrlNo_Csv
         // ties the entry to challan serial 00042.
         lChln.Ddctees = new Tds_DataNtry[] { new Tds_DataNtry { Ddee_Id = pDdctee.Ddee_Id, Tds_SectnCd = pSectn, Cr_Pay_Date = new DateTime(2009, 4, 20), Ddctn_Date = new DateTime(2009, 4, 20), Cr_Pay_Amt = 50000, Pc_Tds = 2, Pc_TotTds = 2, Amt_Tds = 1000, Chln_SrlNo_Csv = "00042", Crtfct_No = pCrtfctNo, Crtfct_FrnshgDt = new DateTime(2009, 7, 15) } };
         Tds_ChllnDeInfo lSave = new Tds_ChllnDeInfo { FormNo = pFormNo, Chln_Qrtr = 1, Chln_Module = lChlnMode, De_Module = lDeMode, TdsChlns_Qrtr = new[] { lChln } };
         // Called after the challan list is set, with this client's CustId, the same two modes and
         // quarter 1 as the request.
         lSave.SetCustId_Ctr(CustId, lChlnMode, 1, 1, 1, lDeMode);
         // Saved through the GuiTds service in one call, challan and entry together.
         Services.Tds.TdsChllnsDeSave(lSave);
      }

      /// <summary>The FVU stand-in, installed where the client keeps the utility.</summary>
      public static void InstallFvu()
      {
         // TdsFvu.exe is expected beside the test assembly. It is copied both as TDS_FVU.bat into
         // the FVU folder and to the PathTdsFvuBat path, overwriting earlier copies so that
         // repeated runs succeed.
         string lFvu = Path.Combine(Path.GetDirectoryName(typeof(TdsClient).Assembly.Location), "TdsFvu.exe");
         // CreateDirectory does nothing if the folder already exists.
         Directory.CreateDirectory(ConstantsPath.PathTdsFvu);
         File.Copy(lFvu, Path.Combine(ConstantsPath.PathTdsFvu, "TDS_FVU.bat"), true);
         File.Copy(lFvu, ConstantsPath.PathTdsFvuBat, true);
      }

      /// <summary>Shows the form as the MDI window would, and lets its Shown run.</summary>
      public static T Open<T>(T pForm) where T : Form
      {
         // Show is not modal, so the form stays open for the test. DoEvents then runs the queued
         // messages, among them the Shown event that Windows Forms posts after Load.
         pForm.Show();
         Application.DoEvents();
         return pForm;
      }

      /// <summary>
      /// Searches all nested controls. Indexing [0] throws when no control has the name, so a
      /// renamed control fails the test at once.
      /// </summary>
      public static Control Find(Form pForm, string pName) { return pForm.Controls.Find(pName, true)[0]; }
      public static void Set(Form pForm, string pName, string pText) { Find(pForm, pName).Text = pText; }
      /// <summary>
      /// PerformClick raises Click synchronously. DoEvents afterwards lets messages posted by the
      /// handler run before the test reads results.
      /// </summary>
      public static void Click(Form pForm, string pName) { ((Button)Find(pForm, pName)).PerformClick(); Application.DoEvents(); }

      /// <summary>Types each of pRows into the grid's new row as a user does (ScreenClient.TypeCell), its texts
      /// into the columns pCols (in a combo cell, the item of that text is picked).</summary>
      public static void TypeRows(DataGridView pDgv, string[] pCols, params string[][] pRows)
      {
         foreach (string[] lRow in pRows)
         {
            // NewRowIndex is read again for each row: typing into the new row makes the grid add a
            // fresh one below it, and the next row goes there. lRow[i] is read for every column,
            // so each row needs one text per entry of pCols.
            int lNew = pDgv.NewRowIndex;
            for (int i = 0; i < pCols.Length; i++) BrileNex.Tests.Billg.ScreenClient.TypeCell(pDgv, pDgv.Columns[pCols[i]].Index, lNew, lRow[i]);
         }
      }

      /// <summary>Clicks the content of a row's cell (its button, its check box), as the grid raises the click.</summary>
      public static void ClickCell(DataGridView pDgv, string pCol, int pRow)
      {
         // OnCellContentClick is protected, so it is called by reflection. It raises
         // CellContentClick for the column's index and pRow, as a click on the cell's button or
         // check box would. pRow must be an existing row.
         typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pDgv, new object[] { new DataGridViewCellEventArgs(pDgv.Columns[pCol].Index, pRow) });
      }

      /// <summary>Runs pJob answering each message box with its default button, each report options
      /// window with Ok, each other dialog of type D with pDialog, and closing each report window shown;
      /// gives the text of those reports.</summary>
      public static List<string> AnsweringBoxes<D>(Action pJob, Action<D> pDialog) where D : Form
      {
         // The text of each report window found, in the order the ticks found them.
         List<string> lShown = new List<string>();
         // lDone marks the dialogs already handed to pDialog, so each is answered once. lClosed
         // marks those on which Close has been called.
         HashSet<Form> lDone = new HashSet<Form>(), lClosed = new HashSet<Form>();
         // A Windows Forms timer ticks on the UI thread and only while messages are pumped. So
         // pJob must reach something that pumps, such as a modal ShowDialog or DoEvents, or no box
         // is answered.
         Timer lTimer = new Timer { Interval = 100 };
         lTimer.Tick += delegate
         {
            // OpenForms is copied first, because closing a form changes the collection during the
            // loop.
            foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
               // With D = Form, every modal form goes to pDialog, including the boxes the caller
               // did not mean to handle; the answer must skip or answer those itself.
               if (f is D && f.Modal && pDialog != null)
               {
                  // run after the tick, so that the boxes the dialog raises are answered
                  if (lDone.Add(f)) f.BeginInvoke(new Action(() => { pDialog((D)f); f.Close(); lClosed.Add(f); }));
                  else if (lClosed.Contains(f)) f.Dispose(); // it refused to close
               }
               else if (f is FrmRepOptsGrid) ((Button)Find(f, "btnOk")).PerformClick();
               // The text is taken before the window is closed on the next line.
               if (f is FrmRepoDisplay) lShown.Add(((FrmRepoDisplay)f).Document.Text);
               // Report windows, and forms whose type name contains MessageBox, are closed on each
               // tick that finds them, whether or not they also went to pDialog.
               if (f is FrmRepoDisplay || f.GetType().Name.Contains("MessageBox")) f.Close();
            }
         };
         lTimer.Start();
         // The timer is stopped even when pJob throws, so it does not go on answering dialogs of a
         // later step.
         try { pJob(); } finally { lTimer.Stop(); }
         return lShown;
      }

      /// <summary>
      /// Answers message boxes, option windows and report windows only; pDialog is null, so no
      /// dialog goes to a handler.
      /// </summary>
      public static List<string> AnsweringBoxes(Action pJob) { return AnsweringBoxes<Form>(pJob, null); }
   }

   /// <summary>The eTds screens, each opened as its menu opens it, on the server's database.</summary>
   [Collection("Server")]
   public class TdsFormsTests
   {
      /// <summary>
      /// xUnit makes a new instance for each test, so each test starts with a new client and
      /// CustId. Tests that need real reports replace it.
      /// </summary>
      private TdsClient c = new TdsClient();

      /// <summary>A deductor, two deductees (P1, P2) and, when asked, a credit of 50000 u/s 194C to each on 10 May.</summary>
      private Tds_MstDdctee[] Seed(bool pEntries)
      {
         // Seeding goes straight through the service, not through the screens.
         iGuiTds lTds = c.Services.Tds;
         // The deductor record for this client, read by the deductor screen and the reports.
         lTds.TdsMstDdctrSave(new Tds_MstDdctrInfo { CustId = c.CustId, MstDedctr = new Tds_MstDdctr { RspnsblDdctr_Nm = "A Rao", RDdctr_Addrs1 = "1 Main Road", RDdctr_Email1 = "r@b.in" } });
         Tds_MstDdctee[] lDds = new Tds_MstDdctee[2];
         for (int i = 0; i < 2; i++)
            lDds[i] = lTds.TdsMstDdcteeSave(new Tds_MstDdctee { Cust_Id = c.CustId, Ddee_Cd = "P" + (i + 1), De_Name = "Payee " + (i + 1), De_PAN = "ABCDE123" + i + "F" });
         if (pEntries)
         {
            List<Tds_DataNtry> lNtrys = new List<Tds_DataNtry>();
            // Ctr is 1 and then 2, taken from the list's count before each add.
            foreach (Tds_MstDdctee d in lDds)
               lNtrys.Add(new Tds_DataNtry { Cust_Id = c.CustId, Ctr = lNtrys.Count + 1, Ddee_Id = d.Ddee_Id, Tds_SectnCd = "194C", Cr_Pay_Date = new DateTime(2009, 5, 10), Cr_Pay_Amt = 50000 });
            // Both credits are saved in the 26Q data-entry mode without an Amt_Tds; Compute fills
            // it in.
            lTds.TdsDataNtrySave(new Tds_DataNtryInfo { CustId = c.CustId, DE_Module = TdsDeMode.Data26Q, TdsNtrys = lNtrys.ToArray() });
         }
         return lDds;
      }

      private Tds_DataNtry[] Entries()
      {
         // The request sets no CustId. It reads the 26Q entries whose deductees are of type Tds.
         return c.Services.Tds.TdsDataNtryRetrieve(new Tds_DataNtryInfo { DE_Module = TdsDeMode.Data26Q, Ddctee_Of = TdsDdctee_Of.Tds }).TdsNtrys;
      }

      /// <summary>
      /// Opens the calculation form, selects pMonth by value, computes and saves, then disposes the
      /// form, so each call starts from a new form.
      /// </summary>
      private void Compute(int pMonth)
      {
         FrmTds_Calcu f = TdsClient.Open(new FrmTds_Calcu(c.Services, 1));
         ((ComboBox)TdsClient.Find(f, "cmbSelctdMnth")).SelectedValue = pMonth;
         TdsClient.Click(f, "btnCompute");
         TdsClient.Click(f, "btnSave");
         f.Dispose();
      }

      [Fact]
      public void DeductorIsSaved()
      {
         FrmTds_MstDdctr f = TdsClient.Open(new FrmTds_MstDdctr(c.Services));
         TdsClient.Set(f, "tbRspnsblDdctr_Nm", "A Rao");
         TdsClient.Click(f, "btnSave");
         // Read back with an empty request; only the name typed on the screen is checked.
         Assert.Equal("A Rao", c.Services.Tds.TdsMstDdctrRetrieve(new Tds_MstDdctrInfo()).MstDedctr.RspnsblDdctr_Nm);
         Assert.Empty(c.Errors);
      }

      [Fact]
      public void DeducteesAreAddedAndPicked()
      {
         Seed(false);
         FrmTds_MstDdctee f = TdsClient.Open(new FrmTds_MstDdctee(c.Services, true, "", TdsDdctee_Of.Tds));
         TdsClient.Click(f, "btnNew");
         // The code is typed in lower case, while the list below is searched with P3.
         TdsClient.Set(f, "tbDdee_Cd", "p3"); TdsClient.Set(f, "tbDe_Name", "Payee 3"); TdsClient.Set(f, "tbDe_PAN", "ABCDE1239F");
         TdsClient.Click(f, "btnSave");
         // The two seeded deductees plus the new one.
         Assert.Equal(3, ((ListView)TdsClient.Find(f, "lvDdctees")).Items.Count);
         FrmTds_DdcteeList lList = new FrmTds_DdcteeList(c.Services, TdsDdctee_Of.Tds, false);
         // The list is shown with P3 and its SelectedParty read afterwards.
         lList.ShowDialog("P3");
         Assert.Equal("Payee 3", lList.SelectedParty.De_Name);
         Assert.Empty(c.Errors);
      }

      [Fact]
      public void EmployeeIsAddedFromAnEntryScreen()
      {
         Seed(false);
         // Opened the way an entry screen opens it, with the code E1 and the salary type already
         // given, so only the name is typed.
         FrmTds_MstEmplyee f = TdsClient.Open(new FrmTds_MstEmplyee(c.Services, false, "E1", TdsDdctee_Of.Sal));
         TdsClient.Set(f, "tbDe_Name", "Emp One");
         TdsClient.Click(f, "btnSave");
         Assert.True(f.SavedAndClosed);
         // Single holds because the client is new, so this is its only salary-type deductee.
         Tds_MstDdctee lEmp = Assert.Single(c.Services.Tds.TdsMstDdcteesRetrieve(new Tds_MstDdcteesInfo { CustId = c.CustId, Dedctee_Of = TdsDdctee_Of.Sal }));
         Assert.Equal("E1", lEmp.Ddee_Cd);
      }

      [Fact]
      public void BanksAddedQuicklyOrTypedInTheMasterAreKeptAndPicked()
      {
         // A 7-digit BSR code from the client id: CustId 123456789 gives 3456789, and 1000005
         // gives 1000005. Two clients get the same code only if their ids differ by a multiple of
         // 10000000.
         string lBsr = (c.CustId % 10000000).ToString("0000000");
         FrmTds_MstBnkQuick f = TdsClient.Open(new FrmTds_MstBnkQuick(c.Services, lBsr));
         TdsClient.Set(f, "tbBnk_Name", "State Bank");
         TdsClient.Click(f, "btnSave");
         Assert.True(f.SavedAndClosed);
         // a second bank typed into the master's grid
         string lBsr2 = ((c.CustId + 1) % 10000000).ToString("0000000");
         // The second bank's code comes from CustId + 1, so it differs from the first.
         FrmTds_MstBank fMst = TdsClient.Open(new FrmTds_MstBank(c.Services));
         TdsClient.TypeRows((DataGridView)TdsClient.Find(fMst, "dgvBanks"), new[] { "dgvcBnk_BSR_Cd", "dgvcBnk_Name", "dgvcBnk_Branch" }, new[] { lBsr2, "Union Bank", "Fort" });
         // Message boxes raised by the master's save are answered with their default buttons.
         TdsClient.AnsweringBoxes(() => TdsClient.Click(fMst, "btnSave"));
         Tds_MstBank[] lBanks = c.Services.Tds.TdsMstBankRetrieve(new Tds_MstBankInfo()).MstBnk_Data;
         Assert.Contains(lBsr, Array.ConvertAll(lBanks, b => b.Bnk_BSR_Cd));
         // Single requires exactly one bank with the second code in the master read back.
         Assert.Equal("Union Bank Fort", Assert.Single(lBanks, b => b.Bnk_BSR_Cd == lBsr2).Bnk_Name + " " + lBanks.Single(b => b.Bnk_BSR_Cd == lBsr2).Bnk_Branch);
         FrmTds_BankList lList = new FrmTds_BankList(c.Services);
         lList.ShowDialog(lBsr);
         Assert.Equal("State Bank", lList.SelectedBank.Bnk_Name);
         Assert.Empty(c.Errors);
      }

      [Fact]
      public void BillsTypedWithPickedSectionsAreTaxedAtTheirSectionsRates()
      {
         Seed(false);
         FrmTds_BPentry f = TdsClient.Open(new FrmTds_BPentry(c.Services, 1));
         DataGridView g = (DataGridView)TdsClient.Find(f, "dgvNtrys");
         // Sections are picked by their combo texts, and dates are typed as day/month/year.
         TdsClient.TypeRows(g, new[] { "dgvcDdee_Cd", "dgvcTds_SectnCd", "dgvcCr_Pay_Date_Str", "dgvcCr_Pay_Amt" },
            new[] { "P1", "194J - Fees for professional or technical services", "10/05/2009", "30000" },
            new[] { "P2", "194C - Payments to contractors and sub-contractors", "12/05/2009", "20000" });
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnSave"));
         Compute(3);
         // 194J at 10% of 30000 is 3000, and 194C at 2% of 20000 is 400. Sorting the strings puts
         // 194C first.
         Assert.Equal(new[] { "194C 400", "194J 3000" }, Entries().Select(e => e.Tds_SectnCd + " " + e.Amt_Tds).OrderBy(x => x).ToArray());
         Assert.Empty(c.Errors);
      }

      [Fact]
      public void EntriesShowTheirSectionAndTypeByName()
      {
         Seed(true);
         FrmTds_BPentry f = TdsClient.Open(new FrmTds_BPentry(c.Services, 1));
         DataGridViewRow r = ((DataGridView)TdsClient.Find(f, "dgvNtrys")).Rows[0];
         // The seeded entry's stored code 194C is shown with its description, and its type as
         // Credit.
         Assert.Equal("194C - Payments to contractors and sub-contractors", r.Cells["dgvcTds_SectnCd"].FormattedValue);
         Assert.Equal("Credit", r.Cells["dgvcNtry_Type"].FormattedValue);
      }

      [Fact]
      public void ChallanAndItsDeducteesTypedIntoTheRawGridsAreSavedAndReopened()
      {
         Seed(false);
         string lBsr = (c.CustId % 10000000).ToString("0000000");
         // The saved challan reads this bank's name back as Rcvg_Bank.
         c.Services.Tds.TdsMstBankSave(new Tds_MstBankInfo { MstBnk_Data = new[] { new Tds_MstBank { Bnk_BSR_Cd = lBsr, Bnk_Name = "State Bank" } } });
         FrmTds_ChllnRaw f = TdsClient.Open(new FrmTds_ChllnRaw(c.Services, TdsFormNo.F26Q, 1, TdsChllnMode.Raw26Q, TdsDeMode.Raw26Q));
         DataGridView g = (DataGridView)TdsClient.Find(f, "dgvTdsChallan");
         TdsClient.AnsweringBoxes(() => TdsClient.TypeRows(g, new[] { "dgvcTds_Sectn", "dgvcBnk_BSR_Cd", "dgvcChln_SrlNo", "dgvcTaxPd_toCG_Dt_Str", "dgvcAmt_Tax" },
            new[] { "194C - Payments to contractors and sub-contractors", lBsr, "00042", "07/05/2009", "1000" }));
         // the challan's Deductees button opens its deductee entries
         TdsClient.AnsweringBoxes<FrmTds_ChllnDdctees>(() => TdsClient.ClickCell(g, "dgvcBtnDdctees", 0),
            d => TdsClient.TypeRows((DataGridView)TdsClient.Find(d, "dgvDdctees"), new[] { "dgvcDdee_Cd", "dgvcCr_Pay_Date_Str", "dgvcCr_Pay_Amt", "dgvcPc_TotTds", "dgvcAmt_Tds" },
               new[] { "P1", "20/04/2009", "50000", "2", "1000" }));
         // Saved under AnsweringBoxes. The asserts then read the challan and its one deductee back
         // from the service.
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnSave"));
         Assert.Empty(c.Errors);
         Tds_Challan lRead = Assert.Single(c.Services.Tds.TdsChllnsDeRetrieve(new Tds_ChllnDeInfo { FormNo = TdsFormNo.F26Q, Chln_Qrtr = 1, Chln_Module = TdsChllnMode.Raw26Q, De_Module = TdsDeMode.Raw26Q, Ddctee_Of = TdsDdctee_Of.Tds }).TdsChlns_Qrtr);
         Assert.Equal("194C 00042 State Bank 1000", lRead.Tds_SectnCd + " " + lRead.Chln_SrlNo + " " + lRead.Rcvg_Bank + " " + lRead.Amt_Tax);
         // The entry of 50000 at 2% carries 1000.
         Assert.Equal("50000 1000", string.Join(" ", lRead.Ddctees.Select(d => d.Cr_Pay_Amt + " " + d.Amt_Tds)));
         // the saved challan's deductees are opened again and closed
         bool lClosed = false;
         // The answer closes the reopened dialog itself; lClosed records whether that hid it.
         TdsClient.AnsweringBoxes<FrmTds_ChllnDdctees>(() => TdsClient.ClickCell(g, "dgvcBtnDdctees", 0), d => { d.Close(); lClosed = !d.Visible; });
         Assert.True(lClosed);
      }

      [Fact]
      public void ChallanImportedFromACsvFileKeepsItsHigherEducationCess()
      {
         Seed(false);
         // A file with a unique name in the temp folder, deleted after the import.
         string lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
         // section, BSR code, serial, date, tax, surcharge, cess, S&H cess, interest, penalty, others
         File.WriteAllText(lFile, "194C,0510001,00042,07/05/2009,1000,0,20,10,0,0,0\r\n");
         FrmTds_ChllnRaw f = TdsClient.Open(new FrmTds_ChllnRaw(c.Services, TdsFormNo.F26Q, 1, TdsChllnMode.Raw26Q, TdsDeMode.Raw26Q));
         TdsClient.AnsweringBoxes<Form>(() => TdsClient.Click(f, "btnImportCsv"), d =>
         {
            // Only the file dialog's inner form is answered here; any other modal form is left
            // alone by this answer.
            if (d.GetType().Name != "DialogForm") return;
            // The FileDialog is reached through the inner form's owner field. Its file name box is
            // set and its Open handler is called, as a user picking the file would do.
            FileDialog lFd = (FileDialog)BrileNex.Tests.ITax.ITaxClient.Field(d, "owner");
            ((ComboBox)BrileNex.Tests.ITax.ITaxClient.Field(lFd, "fileNameComboBox")).Text = lFile;
            BrileNex.Tests.ITax.ITaxClient.Call(lFd, "OnClickOpenSaveButton", lFd, EventArgs.Empty);
         });
         File.Delete(lFile);
         Tds_Challan lRow = (Tds_Challan)((DataGridView)TdsClient.Find(f, "dgvTdsChallan")).Rows[0].DataBoundItem;
         // 10 is the file's S&H cess column. 1030 is tax 1000 plus cess 20 plus S&H cess 10.
         Assert.Equal(10, lRow.Amt_ECssSH);
         Assert.Equal(1030, lRow.Tot_TaxDepostd);
      }

      [Fact]
      public void DeducteesOfTheQuarterTypedForItsChallanAreSaved()
      {
         Seed(false);
         // A challan of 3000 with no deductees. The deductees are typed in the quarter tab and
         // matched to it by serial 00042.
         Tds_Challan lChln = new Tds_Challan { Tds_SectnCd = "194C", Amt_Tax = 3000, Bnk_BSR_Cd = "0510001", Chln_SrlNo = "00042", Chln_Dt = new DateTime(2009, 5, 7), TaxPd_toCG_Dt = new DateTime(2009, 5, 7) };
         Tds_ChllnDeInfo lSave = new Tds_ChllnDeInfo { FormNo = TdsFormNo.F26Q, Chln_Qrtr = 1, Chln_Module = TdsChllnMode.Raw26Q, De_Module = TdsDeMode.Raw26Q, TdsChlns_Qrtr = new[] { lChln } };
         lSave.SetCustId_Ctr(c.CustId, TdsChllnMode.Raw26Q, 1, 1, 1, TdsDeMode.Raw26Q);
         c.Services.Tds.TdsChllnsDeSave(lSave);
         FrmTds_ChllnRaw f = TdsClient.Open(new FrmTds_ChllnRaw(c.Services, TdsFormNo.F26Q, 1, TdsChllnMode.Raw26Q, TdsDeMode.Raw26Q));
         // the tab of all the quarter's deductees
         ((TabControl)TdsClient.Find(f, "tabControl")).SelectedIndex = 1;
         // Two rows for serial 00042: 200 is 2% of 10000, and 400 is 2% of 20000.
         TdsClient.AnsweringBoxes(() => TdsClient.TypeRows((DataGridView)TdsClient.Find(f, "dgvDdctees"),
            new[] { "dgvcD_Ddee_Cd", "dgvcD_Chln_SrlNo_Csv", "dgvcD_Cr_Pay_Date_Str", "dgvcD_Cr_Pay_Amt", "dgvcD_Amt_Tds", "dgvcD_Pc_TotTds" },
            new[] { "P1", "00042", "20/04/2009", "10000", "200", "2" }, new[] { "P2", "00042", "22/04/2009", "20000", "400", "2" }));
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnSaveALL"));
         Assert.Empty(c.Errors);
         Tds_Challan lRead = Assert.Single(c.Services.Tds.TdsChllnsDeRetrieve(new Tds_ChllnDeInfo { FormNo = TdsFormNo.F26Q, Chln_Qrtr = 1, Chln_Module = TdsChllnMode.Raw26Q, De_Module = TdsDeMode.Raw26Q, Ddctee_Of = TdsDdctee_Of.Tds }).TdsChlns_Qrtr);
         // Both deductees are read back under the one challan, in the order they were typed.
         Assert.Equal("P1 10000 200 | P2 20000 400", string.Join(" | ", lRead.Ddctees.Select(d => d.Ddee_Cd + " " + d.Cr_Pay_Amt + " " + d.Amt_Tds)));
      }

      [Fact]
      public void DeducteeAddedQuicklyInTheQuartersDeducteeGridIsADeducteeOfTheReturn()
      {
         Seed(false);
         // A salary employee in this client's master.
         c.Services.Tds.TdsMstDdcteeSave(new Tds_MstDdctee { Cust_Id = c.CustId, Ddee_Of = TdsDdctee_Of.Sal, Ddee_Cd = "E1", De_Name = "Emp One", De_PAN = "ABCDE5678F" });
         FrmTds_ChllnRaw f = TdsClient.Open(new FrmTds_ChllnRaw(c.Services, TdsFormNo.F26Q, 1, TdsChllnMode.Raw26Q, TdsDeMode.Raw26Q));
         ((TabControl)TdsClient.Find(f, "tabControl")).SelectedIndex = 1;
         DataGridView g = (DataGridView)TdsClient.Find(f, "dgvDdctees");
         // a code not in the master: Yes to its addition, and the quick form filled and saved
         TdsClient.AnsweringBoxes<Form>(() => TdsClient.TypeRows(g, new[] { "dgvcD_Ddee_Cd" }, new[] { "P3" }), d =>
         {
            // Each modal form reaches this answer: the quick deductee form is filled and saved,
            // and any other box gets Yes.
            if (d is FrmTds_MstDdctee) { TdsClient.Set(d, "tbDe_Name", "Payee 3"); TdsClient.Set(d, "tbDe_PAN", "ABCDE1239F"); TdsClient.Click(d, "btnSave"); }
            else d.DialogResult = DialogResult.Yes;
         });
         // The new row carries the code and the name saved in the quick form.
         Assert.Equal("P3 Payee 3", ((Tds_DataNtry)g.Rows[0].DataBoundItem).Ddee_Cd + " " + ((Tds_DataNtry)g.Rows[0].DataBoundItem).De_Name);
         // a later code not in the master: No, and the master help lists the deductees
         List<string> lListed = new List<string>();
         TdsClient.AnsweringBoxes<Form>(() => TdsClient.TypeRows(g, new[] { "dgvcD_Ddee_Cd" }, new[] { "Q" }), d =>
         {
            // Collects the codes shown in the help list; any other modal form is answered No.
            if (d is FrmTds_DdcteeList) lListed.AddRange(((ListView)TdsClient.Find(d, "listView")).Items.Cast<ListViewItem>().Select(i => i.Text));
            else d.DialogResult = DialogResult.No;
         });
         // P1, P2 and P3 are listed, and the salary employee E1 is not.
         Assert.Equal(new[] { "P1", "P2", "P3" }, lListed.ToArray());
         Assert.Empty(c.Errors);
      }

      [Fact]
      public void ComputationTaxesTheEntriesUptoTheMonth()
      {
         Seed(true);
         // The seeded credits are dated 10 May. Month value 4 leaves both at 0, and month value 5
         // taxes each 50000 at 2%, giving 1000.
         Compute(4);
         Assert.All(Entries(), e => Assert.Equal(0, e.Amt_Tds));
         Compute(5);
         Assert.All(Entries(), e => Assert.Equal(1000, e.Amt_Tds));
         Assert.Empty(c.Errors);
      }

      [Fact]
      public void ChallanGatheringTheMonthsTaxIsSavedAndPrinted()
      {
         Seed(true);
         // Both entries are taxed 1000 each, so the challan generated below totals 2000.
         Compute(5);
         string lBsr = (c.CustId % 10000000).ToString("0000000");
         c.Services.Tds.TdsMstBankSave(new Tds_MstBankInfo { MstBnk_Data = new[] { new Tds_MstBank { Bnk_BSR_Cd = lBsr, Bnk_Name = "State Bank" } } });
         FrmTds_ChllnWrkg f = TdsClient.Open(new FrmTds_ChllnWrkg(c.Services, 1));
         ((ComboBox)TdsClient.Find(f, "cmbSelctdMnth")).SelectedValue = 5;
         TdsClient.Click(f, "btnGenerate");
         // the bank's BSR code, the date paid and the challan's serial typed into the challan generated
         DataGridView g = (DataGridView)TdsClient.Find(f, "dgvChllns");
         TdsClient.AnsweringBoxes(() =>
         {
            // Three cells of the generated challan in row 0, typed under AnsweringBoxes.
            foreach (string[] lCell in new[] { new[] { "dgvcBnk_BSR_Cd", lBsr }, new[] { "dgvcChln_Dt_Str", "07/06/2009" }, new[] { "dgvcChln_SrlNo", "00077" } })
               BrileNex.Tests.Billg.ScreenClient.TypeCell(g, g.Columns[lCell[0]].Index, 0, lCell[1]);
         });
         TdsClient.Click(f, "btnSave");
         TdsClient.Click(f, "btnPrint");
         // Read in the calculation mode; Single holds because this client has only this challan
         // there.
         Tds_Challan lChln = Assert.Single(c.Services.Tds.TdsDataNtryRetrieve(new Tds_DataNtryInfo { DE_Module = TdsDeMode.Data26Q, Chln_Module = TdsChllnMode.Calcu26Q }).TdsChlns);
         Assert.Equal("2000 State Bank 00077 07/06/2009", lChln.Amt_Tax + " " + lChln.Rcvg_Bank + " " + lChln.Chln_SrlNo + " " + lChln.Chln_Dt_Str);
         // Each entry is linked to the challan through its Ctr.
         Assert.All(Entries(), e => Assert.Equal(lChln.Ctr, e.Chlln_Link));
         // Reports are only noted for this client, so printing records the TdsChallan call and
         // nothing else.
         Assert.Equal(new[] { "TdsChallan" }, c.Reports.ToArray());
      }

      [Fact]
      public void AdvanceChallanTypedIsAdjustedAgainstAnEntry()
      {
         Seed(true);
         Compute(5);
         string lBsr = (c.CustId % 10000000).ToString("0000000");
         c.Services.Tds.TdsMstBankSave(new Tds_MstBankInfo { MstBnk_Data = new[] { new Tds_MstBank { Bnk_BSR_Cd = lBsr, Bnk_Name = "State Bank" } } });
         FrmTds_ChllnAdv f = TdsClient.Open(new FrmTds_ChllnAdv(c.Services, 1, 4));
         TdsClient.TypeRows((DataGridView)TdsClient.Find(f, "dgvChllns"), new[] { "dgvcTds_SectnCd", "dgvcAmt_Tax", "dgvcBnk_BSR_Cd", "dgvcChln_Dt_Str" },
            new[] { "194C - Payments to contractors and sub-contractors", "1000", lBsr, "07/06/2009" });
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnSave"));
         // Single holds because this client has only this challan in the advance mode.
         Tds_Challan lAdv = Assert.Single(c.Services.Tds.TdsChllnsRetrieve(new Tds_ChllnInfo { Chln_Module = TdsChllnMode.Adv26Q }).TdsChlnsAll4Modu);
         Assert.Equal("194C 1000 State Bank", lAdv.Tds_SectnCd + " " + lAdv.Amt_Tax + " " + lAdv.Rcvg_Bank);

         // the first entry ticked under the advance challan
         FrmTds_BpChllnAdj fAdj = TdsClient.Open(new FrmTds_BpChllnAdj(c.Services, 1));
         DataGridView gn = (DataGridView)TdsClient.Find(fAdj, "dgvNtrys");
         // Both seeded entries are offered for adjustment.
         Assert.Equal(2, gn.Rows.Count);
         // The tick cell is made current before its click is raised, as a mouse click would make
         // it.
         gn.CurrentCell = gn.Rows[0].Cells["dgvcToPay"];
         TdsClient.ClickCell(gn, "dgvcToPay", 0);
         TdsClient.Click(fAdj, "btnSave");
         // Exactly one entry is linked to the advance challan's Ctr.
         Assert.Single(Entries(), e => e.Chlln_Link == lAdv.Ctr);
         Assert.Empty(c.Errors);
      }

      [Fact]
      public void Form16IsMadeForTheEmployeesTicked()
      {
         // A new client with real reports, so AnsweringBoxes returns the report's text.
         c = new TdsClient(true);
         Seed(false);
         Tds_MstDdctee lEmp = c.Services.Tds.TdsMstDdcteeSave(new Tds_MstDdctee { Cust_Id = c.CustId, Ddee_Of = TdsDdctee_Of.Sal, Ddee_Cd = "E1", De_Name = "Emp One", De_PAN = "ABCDE5678F" });
         // A quarter 4 salary challan of 3000 paid 7 January 2010. Its one payment, 30000 to E1 on
         // 31 December 2009, carries all 3000.
         Tds_Challan lChln = new Tds_Challan { Tds_SectnCd = "192", Amt_Tax = 3000, Bnk_BSR_Cd = "0510001", Chln_SrlNo = "00007", TaxPd_toCG_Dt = new DateTime(2010, 1, 7) };
         lChln.Ddctees = new Tds_DataNtry[] { new Tds_DataNtry { Ddee_Id = lEmp.Ddee_Id, Tds_SectnCd = "192", Ntry_Type = TdsNtryType.Payment, Cr_Pay_Date = new DateTime(2009, 12, 31), Cr_Pay_Amt = 30000, Amt_Tds = 3000 } };
         Tds_ChllnDeInfo lSave = new Tds_ChllnDeInfo { FormNo = TdsFormNo.F24Q, Chln_Qrtr = 4, Chln_Module = TdsChllnMode.Raw24Q, De_Module = TdsDeMode.Raw24Q, TdsChlns_Qrtr = new Tds_Challan[] { lChln } };
         // E1's salary row with a PPF deduction of 50000, which the report prints as Tot_80C.
         lSave.TdsSalNtrys = new[] { new Tds_Sal_Mn { Ddee_Id = lEmp.Ddee_Id, Sal_Amt = 360000, Individual_6A = new[] { new Tds_Sal_Othr { P_Fix_Cd = "e:061_80cPPF", O_Desc = "PPF", O_Amt = 50000 } } } };
         lSave.SetCustId_Ctr(c.CustId, TdsChllnMode.Raw24Q, 4, 1, 1, TdsDeMode.Raw24Q);
         c.Services.Tds.TdsChllnsDeSave(lSave);

         FrmTds_F16 f = TdsClient.Open(new FrmTds_F16(c.Services, 9, 12));
         ListView lv = (ListView)TdsClient.Find(f, "lvEmplyees");
         // The form lists the one employee, with 3000.00 in its fourth column.
         Assert.Equal("3000.00", Assert.Single(lv.Items.Cast<ListViewItem>()).SubItems[3].Text);
         TdsClient.Click(f, "btnTickAll");
         // Generating shows one report window, and its text is returned.
         string lForm16 = Assert.Single(TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnGenerate16")));
         Assert.Contains("Tot_80C: 50,000", lForm16);
         Assert.Contains("TdsAmtWords: Three Thousand", lForm16);
         // the employee, his TDS row with its challan, the totals and the employer's PAN and TAN
         Assert.Contains("Tds_MstDdctee.De_Name: Emp One", lForm16);
         Assert.Contains("Tds_MstDdctee.De_PAN: ABCDE5678F", lForm16);
         // The TDS row, tab-separated: serial 1, tax 3,000, two zeros, total 3,000, an empty
         // field, then the BSR code, the date paid and the challan serial.
         Assert.Contains("1\t3,000\t0\t0\t3,000\t\t0510001\t07/01/2010\t00007", lForm16);
         Assert.Contains("FigTotTdsDpstd: 3,000", lForm16);
         Assert.Contains("Mst_Cly_Off.Pan_No: ABCDE9999F", lForm16);
         Assert.Contains("Mst_Cly_Off.Tds_No: ABCD12345E", lForm16);
         Assert.Empty(c.Errors);
      }

      [Fact]
      public void Form16AIsPrintedForTheChallanPaidEntries()
      {
         c = new TdsClient(true);
         // Seed(false)[0] is P1. Its quarter 1 entry of 50000 with tax 1000 is what the
         // certificate holds.
         c.SaveQuarter1(TdsFormNo.F26Q, "194C", Seed(false)[0]);
         FrmTds_F16a f = TdsClient.Open(new FrmTds_F16a(c.Services, (int)eTdsReport.ETDS_26Q));
         ((ComboBox)TdsClient.Find(f, "cmbSelctdMnth")).SelectedValue = 4;
         ((ComboBox)TdsClient.Find(f, "cmbSelctdSectn")).SelectedValue = "194C";
         // One grid row: P1's one entry under 194C.
         Assert.Equal(1, ((DataGridView)TdsClient.Find(f, "dgv16a")).Rows.Count);
         List<string> lShown = TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnGenerate16a"));
         Assert.Empty(c.Errors);
         string lCertificate = Assert.Single(lShown);
         Assert.Contains("Acme Traders", lCertificate);
         Assert.Contains("Tds_MstDdctee.De_Name: Payee 1", lCertificate);
         // its lines as its template writes them, read back into the report that combines the certificates
         Assert.Contains("\r\nTds_MstDdctee.De_Name: Payee 1\r\nTds_MstDdctee.De_PAN: ABCDE1230F\r\n", lCertificate);
         // The entry row: amount, date, tax, two zeros, total, an empty field, then the BSR code,
         // the date paid and the serial.
         Assert.Contains("1\t50,000\t20/04/2009\t1,000\t0\t0\t1,000\t\t0510001\t07/05/2009\t00042", lCertificate);
         Assert.Contains("One Thousand", lCertificate);
      }

      [Fact]
      public void ChallanRegisterListsTheChallansPaid()
      {
         c = new TdsClient(true);
         c.SaveQuarter1(TdsFormNo.F26Q, "194C", Seed(false)[0]);
         // The register is run straight through the report manager, with no screen.
         string lRegister = Assert.Single(TdsClient.AnsweringBoxes(() => c.Services.TdsRepManager.TdsChllnReg()));
         Assert.Contains("00042\t0510001\t07/05/2009", lRegister);
         Assert.Empty(c.Errors);
      }

      [Fact]
      public void Return26QTextIsValidatedByTheFvuAndStored()
      {
         c = new TdsClient(true);
         Tds_MstDdctee[] lDds = Seed(false);
         c.SaveQuarter1(TdsFormNo.F26Q, "194C", lDds[0]);
         TdsClient.InstallFvu();
         FrmTds_TxtFvu f = TdsClient.Open(new FrmTds_TxtFvu(c.Services, TdsFormNo.F26Q, 1, false));
         // Two seconds of slack, so files written just as the click starts still count as new.
         DateTime lStart = DateTime.Now.AddSeconds(-2);
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnGenTxtFvu"));
         ServerFileInfo[] lOnServer = c.Server.TdsFilesSavedWithServer(TdsFormNo.F26Q);
         // The names start with the client's Cust_Cd, followed by the form and the quarter.
         Assert.Contains(lOnServer, s => s.Name == "AB12.26Q.Q1.1.zip" && s.LastWriteTime >= lStart);
         Assert.Contains(lOnServer, s => s.Name == "AB12Q1.fvu" && s.LastWriteTime >= lStart);
         Tds_Fvu_FH lFh = Assert.Single(c.Services.Tds.Tds_FvuRetrieve(new Tds_FvuInfo { FormNo = TdsFormNo.F26Q, QuarterNo = 1 }).Fvu_FH);
         // ABCDE1230F is P1's PAN, built in Seed's loop.
         Assert.Equal("ABCDE1230F", lFh.Fvu_BH[0].Fvu_CD[0].Fvu_DD[0].Ddctee_PAN);
      }

      /// <summary>Employees E1 and E2, the bank 0510001, and the last quarter's salary challan of E1's tax (with E1's
      /// salary row when given), as the 24Q raw screen saves them; with pFiled, the quarter's return is filed (Txt &amp; FVU).</summary>
      private void Save24QQuarter4(Tds_Sal_Mn pSal, bool pFiled)
      {
         // The bank master is read with no CustId and the code is fixed, so the bank is added only
         // when it is not there yet.
         if (!c.Services.Tds.TdsMstBankRetrieve(new Tds_MstBankInfo()).MstBnk_Data.Any(b => b.Bnk_BSR_Cd == "0510001"))
            c.Services.Tds.TdsMstBankSave(new Tds_MstBankInfo { MstBnk_Data = new[] { new Tds_MstBank { Bnk_BSR_Cd = "0510001", Bnk_Name = "State Bank" } } });
         Tds_MstDdctee lEmp = c.Services.Tds.TdsMstDdcteeSave(new Tds_MstDdctee { Cust_Id = c.CustId, Ddee_Of = TdsDdctee_Of.Sal, Ddee_Cd = "E1", De_Name = "Emp One", De_PAN = "ABCDE1111F" });
         c.Services.Tds.TdsMstDdcteeSave(new Tds_MstDdctee { Cust_Id = c.CustId, Ddee_Of = TdsDdctee_Of.Sal, Ddee_Cd = "E2", De_Name = "Emp Two", De_PAN = "ABCDE2222F" });
         // the section the raw screen gives the salary challan and its entries, by the deductor's type
         string lSectn = DdctrType.GetSectn24Q(c.Services.Tds.TdsMstDdctrRetrieve(new Tds_MstDdctrInfo()).MstDedctr.Ddctr_Type);
         // A salary challan of 20000 paid 7 January 2010. E1's payment of 400000 on 31 December
         // 2009 carries all of it.
         Tds_Challan lChln = new Tds_Challan { Tds_SectnCd = lSectn, Amt_Tax = 20000, Bnk_BSR_Cd = "0510001", Chln_SrlNo = "00009", Chln_Dt = new DateTime(2010, 1, 7), TaxPd_toCG_Dt = new DateTime(2010, 1, 7) };
         lChln.Ddctees = new Tds_DataNtry[] { new Tds_DataNtry { Ddee_Id = lEmp.Ddee_Id, Tds_SectnCd = lSectn, Ntry_Type = TdsNtryType.Payment, Cr_Pay_Date = new DateTime(2009, 12, 31), Ddctn_Date = new DateTime(2009, 12, 31), Cr_Pay_Amt = 400000, Amt_Tds = 20000, Chln_SrlNo_Csv = "00009" } };
         Tds_ChllnDeInfo lSave = new Tds_ChllnDeInfo { FormNo = TdsFormNo.F24Q, Chln_Qrtr = 4, Chln_Module = TdsChllnMode.Raw24Q, De_Module = TdsDeMode.Raw24Q, TdsChlns_Qrtr = new[] { lChln } };
         // pSal is given E1's id before it is attached to the save.
         if (pSal != null) { pSal.Ddee_Id = lEmp.Ddee_Id; lSave.TdsSalNtrys = new[] { pSal }; }
         lSave.SetCustId_Ctr(c.CustId, TdsChllnMode.Raw24Q, 4, 1, 1, TdsDeMode.Raw24Q);
         c.Services.Tds.TdsChllnsDeSave(lSave);
         // Filing runs the text and FVU generation for the quarter, so the revision tests start
         // from a filed return.
         if (pFiled) File24QQuarter4();
      }

      private void File24QQuarter4()
      {
         TdsClient.InstallFvu();
         FrmTds_TxtFvu f = TdsClient.Open(new FrmTds_TxtFvu(c.Services, TdsFormNo.F24Q, 4, false));
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnGenTxtFvu"));
         f.Dispose();
      }

      /// <summary>The item of the Chapter VI-A section list (of the salary rows' button) for a PPF deposit.</summary>
      private static string PpfItem(DataGridView pSalOthrs)
      {
         // The section column's data source is its item list. Single finds the item whose value is
         // e:061_80cPPF and returns its display text, which TypeCell then picks. It throws if
         // there is no such item or more than one.
         return ((System.Collections.IList)((DataGridViewComboBoxColumn)pSalOthrs.Columns["dgvcSO_Ded_Sectn"]).DataSource).Cast<ListControlItem>().Single(i => i.ListValue as string == "e:061_80cPPF").ListDisplay;
      }

      [Fact]
      public void SalaryAndChapterVIATypedInTheRawScreenReachThe24QReturnOfTheLastQuarter()
      {
         c = new TdsClient(true);
         Seed(false);
         // Only the challan and the employees are saved; the salary row is typed on the screen.
         Save24QQuarter4(null, false);
         FrmTds_ChllnRaw f = TdsClient.Open(new FrmTds_ChllnRaw(c.Services, TdsFormNo.F24Q, 4, TdsChllnMode.Raw24Q, TdsDeMode.Raw24Q));
         ((TabControl)TdsClient.Find(f, "tabControl")).SelectedIndex = 2;
         DataGridView g = (DataGridView)TdsClient.Find(f, "dgvSal");
         // E1's salary row, with 20000 as its tax.
         TdsClient.AnsweringBoxes(() => TdsClient.TypeRows(g, new[] { "dgvcSDdee_Cd", "dgvcSSal_Amt", "dgvcSAmt_TaxOnTI" }, new[] { "E1", "400000", "20000" }));
         // the salary row's Chapter VI-A button: a PPF deposit picked from its section list
         TdsClient.AnsweringBoxes<FrmTds_Sal_6A>(() => TdsClient.ClickCell(g, "dgvcSBtn_6A", 0), d =>
         {
            DataGridView g6 = (DataGridView)TdsClient.Find(d, "dgvSalOthrs");
            TdsClient.TypeRows(g6, new[] { "dgvcSO_O_Desc", "dgvcSO_Ded_Sectn", "dgvcSO_O_Amt" }, new[] { "PPF", PpfItem(g6), "50000" });
         });
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnSave"));
         File24QQuarter4();
         Assert.Empty(c.Errors);
         // The archive name is built from Cust_Cd, the form and the quarter.
         Assert.Contains(c.Server.TdsFilesSavedWithServer(TdsFormNo.F24Q), s => s.Name == "AB12.24Q.Q4.1.zip");
         Tds_Fvu_SD lSd = Assert.Single(Assert.Single(c.Services.Tds.Tds_FvuRetrieve(new Tds_FvuInfo { FormNo = TdsFormNo.F24Q, QuarterNo = 4 }).Fvu_FH).Fvu_BH[0].Fvu_SD);
         Assert.Equal("ABCDE1111F", lSd.Emplyee_PAN);
         // The PPF item reaches the FVU data under 80CCE with 50000. DednD6A_Amt is text, so it is
         // parsed first.
         Assert.Contains(lSd.Fvu_D6A, d => d.D6ASec_Id == "80CCE" && double.Parse(d.DednD6A_Amt) == 50000);
      }

      [Fact]
      public void ChapterVIAAmountBeingTypedWhenItsScreenIsClosedIsKept()
      {
         System.ComponentModel.BindingList<Tds_Sal_Othr> lOthrs = new System.ComponentModel.BindingList<Tds_Sal_Othr>(new List<Tds_Sal_Othr>());
         // The screen gets a new BindingList and a callback that does nothing; whatever it writes
         // shows up in lOthrs.
         FrmTds_Sal_6A f = TdsClient.Open(new FrmTds_Sal_6A(new Tds_Sal_Mn { De_Name = "Emp One" }, lOthrs, delegate { }));
         DataGridView g = (DataGridView)TdsClient.Find(f, "dgvSalOthrs");
         TdsClient.TypeRows(g, new[] { "dgvcSO_O_Desc", "dgvcSO_Ded_Sectn" }, new[] { "PPF", PpfItem(g) });
         // the amount typed, and the screen closed with the cell still in edit
         g.CurrentCell = g[g.Columns["dgvcSO_O_Amt"].Index, 0];
         // The edit is begun, the text set in the editor and the cell marked dirty, as typing
         // would do, without ending the edit.
         g.BeginEdit(true);
         g.EditingControl.Text = "50000";
         g.NotifyCurrentCellDirty(true);
         f.Close();
         // One row, holding the amount that was still being edited.
         Assert.Equal(50000, Assert.Single(lOthrs).O_Amt);
      }

      [Fact]
      public void ChapterVIARowMarkedDeletedInTheRevisionIsLeftOutOfItsTotals()
      {
         List<Tds_Sal_Othr> lOthrs = new List<Tds_Sal_Othr> {
            new Tds_Sal_Othr { P_Fix_Cd = "e:061_80cPPF", O_Desc = "PPF", O_Amt = 50000, RevisionState = Tds_Sal_Vo.ModifyManl },
            new Tds_Sal_Othr { P_Fix_Cd = "e:061_80cPPF", O_Desc = "LIC", O_Amt = 20000, RevisionState = Tds_Sal_Vo.DeleteManl } };
         // Two 80C rows: the modified 50000 counts and the deleted 20000 does not, so the total is
         // 50000, not 70000.
         FrmTds_Sal_6A_Rev f = TdsClient.Open(new FrmTds_Sal_6A_Rev(c.Services, new Tds_Sal_Mn { De_Name = "Emp One", RevisionState = Tds_Sal_Vo.ModifyManl }, lOthrs));
         Assert.Equal("50000", TdsClient.Find(f, "tbTotal80C").Text);
         f.Close();
      }

      [Fact]
      public void EmployeeTypedInTheRevised24QIsSavedWithItsChapterVIA()
      {
         c = new TdsClient(true);
         Seed(false);
         // E1's salary row and a filed return, which the revision screen starts from.
         Save24QQuarter4(new Tds_Sal_Mn { Sal_Amt = 400000, Amt_TaxOnTI = 20000, Amt_TxPdEmplyr = 20000 }, true);
         FrmTds_ChllnRev f = TdsClient.Open(new FrmTds_ChllnRev(c.Services, TdsFormNo.F24Q, 4));
         ((TabControl)TdsClient.Find(f, "tabControl")).SelectedIndex = 1;
         DataGridView g = (DataGridView)TdsClient.Find(f, "dgvSal");
         TdsClient.AnsweringBoxes(() => TdsClient.TypeRows(g, new[] { "dgvcSDdee_Cd", "dgvcSSal_Amt", "dgvcSAmt_TaxOnTI" }, new[] { "E2", "300000", "10000" }));
         // Row 1 is the new E2 row, which comes after E1's saved salary row at index 0.
         TdsClient.AnsweringBoxes<FrmTds_Sal_6A_Rev>(() => TdsClient.ClickCell(g, "dgvcSBtn_6A", 1), d =>
         {
            DataGridView g6 = (DataGridView)TdsClient.Find(d, "dgvSalOthrs");
            TdsClient.TypeRows(g6, new[] { "dgvcSO_O_Desc", "dgvcSO_Ded_Sectn", "dgvcSO_O_Amt" }, new[] { "PPF", PpfItem(g6), "50000" });
         });
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnSave"));
         Assert.Empty(c.Errors);
         Tds_Sal_Mn lNew = Assert.Single(c.Services.Tds.TdsRevChllnRetrieve(new Tds_ChllnRevInfo { FormNo = TdsFormNo.F24Q, Chln_Qrtr = 4 }).RevisedReturn_Sal, s => s.Ddee_Cd == "E2");
         // E2's salary, then the code and amount of its one Chapter VI-A row.
         Assert.Equal("300000 e:061_80cPPF 50000", lNew.Sal_Amt + " " + string.Join(" ", lNew.Individual_6A.Select(o => o.P_Fix_Cd + " " + o.O_Amt)));
      }

      [Fact]
      public void EmployeeTypedInTheRevised24QIsKeptWhenTheChallanTabIsChosenAgain()
      {
         c = new TdsClient(true);
         Seed(false);
         Save24QQuarter4(new Tds_Sal_Mn { Sal_Amt = 400000, Amt_TaxOnTI = 20000, Amt_TxPdEmplyr = 20000 }, true);
         FrmTds_ChllnRev f = TdsClient.Open(new FrmTds_ChllnRev(c.Services, TdsFormNo.F24Q, 4));
         TabControl lTabs = (TabControl)TdsClient.Find(f, "tabControl");
         lTabs.SelectedIndex = 1;
         DataGridView g = (DataGridView)TdsClient.Find(f, "dgvSal");
         TdsClient.AnsweringBoxes(() => TdsClient.TypeRows(g, new[] { "dgvcSDdee_Cd", "dgvcSSal_Amt", "dgvcSAmt_TaxOnTI" }, new[] { "E2", "300000", "10000" }));
         // the challan tab, then the salary tab again, before saving
         TdsClient.AnsweringBoxes(() => { lTabs.SelectedIndex = 0; lTabs.SelectedIndex = 1; });
         // The save comes after the tab switch, so the check shows the typed row survived leaving
         // the tab.
         TdsClient.AnsweringBoxes(() => TdsClient.Click(f, "btnSave"));
         Assert.Empty(c.Errors);
         Tds_Sal_Mn lNew = Assert.Single(c.Services.Tds.TdsRevChllnRetrieve(new Tds_ChllnRevInfo { FormNo = TdsFormNo.F24Q, Chln_Qrtr = 4 }).RevisedReturn_Sal, s => s.Ddee_Cd == "E2");
         Assert.Equal(300000, lNew.Sal_Amt);
      }

      [Fact]
      public void SalaryChallanOfAGovernmentDeductorKeepsSection92AInTheRevision()
      {
         c = new TdsClient(true);
         // A deductor of type CGovt; Save24QQuarter4 takes the challan's section from this type.
         c.Services.Tds.TdsMstDdctrSave(new Tds_MstDdctrInfo { CustId = c.CustId, MstDedctr = new Tds_MstDdctr { RspnsblDdctr_Nm = "A Rao", RDdctr_Addrs1 = "1 Main Road", RDdctr_Email1 = "r@b.in", Ddctr_Type = DdctrType.CGovt } });
         Save24QQuarter4(null, true);
         FrmTds_ChllnRev f = TdsClient.Open(new FrmTds_ChllnRev(c.Services, TdsFormNo.F24Q, 4));
         DataGridView g = (DataGridView)TdsClient.Find(f, "dgvTdsChallan");
         // the challan's Deductees button, which gives a salary challan its section by the deductor's type
         TdsClient.AnsweringBoxes<FrmTds_ChllnDdcteesRev>(() => TdsClient.ClickCell(g, "dgvcBtnDdctees", 0), d => { });
         // After the deductees are opened and closed with no change, the challan's section is 92A.
         Assert.Equal("92A", ((Tds_Challan)g.Rows[0].DataBoundItem).Tds_SectnCd);
         Assert.Empty(c.Errors);
      }

      [Fact]
      public void RawScreensOfThe24QAnd27QMenusOfTheClientWindowWorkOnTheirReturns()
      {
         // A full client window from the test utilities, disposed at the end.
         using (BrileNex.Tests.Utilities.MdiClient lClient = new BrileNex.Tests.Utilities.MdiClient())
         {
            Mst_Cly_Off lCly = lClient.NewClient("Q", "QUADRI");
            BrileNex.Tests.Utilities.ClientAdminTests.Pick(lClient, lCly);
            iGuiTds lTds = lClient.Mgr.Tds;
            lTds.TdsMstDdctrSave(new Tds_MstDdctrInfo { CustId = lCly.Cust_Id, MstDedctr = new Tds_MstDdctr { RspnsblDdctr_Nm = "A Rao" } });
            Tds_MstDdctee lDd = lTds.TdsMstDdcteeSave(new Tds_MstDdctee { Cust_Id = lCly.Cust_Id, Ddee_Cd = "P1", De_Name = "Payee One", De_PAN = "ABCDE1230F" });
            // a 27Q challan of the first quarter, as the eTds window's raw screen saves it
            Tds_Challan lChln = new Tds_Challan { Tds_SectnCd = "195", Amt_Tax = 1000, Bnk_BSR_Cd = "0510001", Chln_SrlNo = "00042", TaxPd_toCG_Dt = new DateTime(2009, 5, 7) };
            // The entry sets no section or entry type of its own.
            lChln.Ddctees = new[] { new Tds_DataNtry { Ddee_Id = lDd.Ddee_Id, Cr_Pay_Date = new DateTime(2009, 4, 20), Cr_Pay_Amt = 50000, Amt_Tds = 1000 } };
            Tds_ChllnDeInfo lSave = new Tds_ChllnDeInfo { FormNo = TdsFormNo.F27Q, Chln_Qrtr = 1, Chln_Module = TdsChllnMode.Raw27Q, De_Module = TdsDeMode.Raw27Q, TdsChlns_Qrtr = new[] { lChln } };
            lSave.SetCustId_Ctr(lCly.Cust_Id, TdsChllnMode.Raw27Q, 1, 1, 1, TdsDeMode.Raw27Q);
            lTds.TdsChllnsDeSave(lSave);
            ((ToolStripComboBox)BrileNex.Tests.ITax.ITaxClient.Field(lClient.Window, "mni_eTdsQrtrNo")).SelectedIndex = 0;

            // The first item of the window's quarter combo was selected above. The 27Q screen
            // opened from its menu shows the quarter 1 challan and its one deductee.
            FrmTds_ChllnRaw f27 = lClient.Menu<FrmTds_ChllnRaw>("ClickMni_Tds27q_ChllnDe");
            Assert.Contains("27Q", f27.Text);
            Tds_Challan lShown = (Tds_Challan)((DataGridView)TdsClient.Find(f27, "dgvTdsChallan")).Rows[0].DataBoundItem;
            Assert.Equal("00042", lShown.Chln_SrlNo);
            Assert.Equal(50000, Assert.Single(lShown.Ddctees).Cr_Pay_Amt);
            f27.Close();
            // The 24Q menu opens the same form type, titled for the salary return.
            FrmTds_ChllnRaw f24 = lClient.Menu<FrmTds_ChllnRaw>("ClickMni_Tds24q_ChllnDe");
            Assert.Contains("Salary (24Q", f24.Text);
            f24.Close();
            lClient.Logout();
         }
      }

      [Fact]
      public void AdminEtdsShowsTheQuartersOfTheReturn()
      {
         // Opened for a new client with no seeded data.
         FrmTds_Intlz f = TdsClient.Open(new FrmTds_Intlz(c.Services, 1));
         Assert.Equal(TdsFormNo.F26Q, ((ComboBox)TdsClient.Find(f, "cmbFormNo")).SelectedValue);
         // Four status rows are expected.
         Assert.Equal(4, ((ListView)TdsClient.Find(f, "lvStatus")).Items.Count);
         Assert.Empty(c.Errors);
      }
   }
}
