/*
 * Drives the client window through its menus against the server started in this process. MdiClient
 * starts that server once on a fresh database, starts a 50 ms timer that answers each modal dialog
 * once, shows FrmEntprsClient and logs in through FrmLogin. The tests then pick a client in the
 * File # list, open screens through menu handlers, type into boxes and grids and press buttons.
 * They read the results from the Gui services and from what the timer kept in Messages and
 * Reports. Each test logs out at its end, which fails if a screen would not close, and Dispose
 * logs out if a test stopped early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using static BrileNex.Tests.ITax.ITaxClient;

namespace BrileNex.Tests.Utilities
{
   /// <summary>
   /// The client window as Program.Main opens it, logged in as ADMIN through its Login menu and
   /// FrmLogin to the server started in this process. A timer answers modal dialogs: message boxes
   /// with Yes/OK (kept in Messages), report options with Ok, a shown report is read into Reports.
   /// </summary>
   internal sealed class MdiClient : IDisposable
   {
      public readonly FrmEntprsClient Window;
      public readonly MdiManager Mgr;
      /// <summary>
      /// Each entry is the dialog's caption, a colon and its text, in the order the dialogs
      /// appeared.
      /// </summary>
      public readonly List<string> Messages = new List<string>();
      /// <summary>
      /// The text of every report display form, newest last.
      /// </summary>
      public readonly List<string> Reports = new List<string>();
      private readonly Timer mTimer = new Timer { Interval = 50 };
      /// <summary>
      /// Forms already answered. AnswerDialogs skips them, so a dialog still open on a later tick
      /// is not answered twice.
      /// </summary>
      private readonly HashSet<Form> mAnswered = new HashSet<Form>();

      public MdiClient(string pUser = "ADMIN", string pPwd = "admin")
      {
         StartServer();
         // The timer runs before the window is shown, so the dialogs of the login are answered
         // too.
         mTimer.Tick += AnswerDialogs;
         mTimer.Start();
         Window = new FrmEntprsClient();
         Window.Show();
         // The window's private service manager, whose AccessMgmt and ITax the tests read.
         Mgr = (MdiManager)Field(Window, "mServices");
         Login(pUser, pPwd);
      }

      /// <summary>The server in this process (its folder is the client's here), once, on a new database.</summary>
      public static void StartServer()
      {
         // A started server is kept with its database; otherwise the database folder is removed so
         // the start makes a new one.
         if (Server.Instance.State == ServerState.Started) return;
         if (Directory.Exists(ConstantsPath.PathDb)) Directory.Delete(ConstantsPath.PathDb, true);
         Server.Instance.Start();
      }

      public void Login(string pUser, string pPwd)
      {
         // The Login menu opens FrmLogin as a child of the window; the user and password boxes are
         // filled and its login handler is run.
         Handler(Window, "ClickMniLogin");
         FrmLogin lLogin = Child<FrmLogin>();
         ((TextBox)Field(lLogin, "tbUsr")).Text = pUser;
         ((TextBox)Field(lLogin, "tbPwd")).Text = pPwd;
         Handler(lLogin, "ClickLogin");
      }

      /// <summary>Logs out through the Login menu, which closes the open screen first.</summary>
      public void Logout()
      {
         // While logged in, the same menu logs out. If IsLoggedIn is still true, the logout did
         // not happen, and the messages shown go into the failure text.
         Handler(Window, "ClickMniLogin");
         Assert.False(Mgr.AccessMgmt.IsLoggedIn, "a screen refused to close: " + string.Join(" | ", Messages));
      }

      public void Dispose()
      {
         // A test that failed before its own Logout leaves the login open; it is closed through
         // the service.
         if (Mgr.AccessMgmt.IsLoggedIn) Mgr.AccessMgmt.Logout();
         Window.Dispose();
         mTimer.Dispose();
      }

      /// <summary>Runs the window's menu handler and gives the screen it loaded.</summary>
      public T Menu<T>(string pHandler) where T : Form
      {
         Handler(Window, pHandler);
         return Child<T>();
      }

      /// <summary>
      /// Pumping first lets the form a handler created load. Single fails unless exactly one child
      /// of that type is open.
      /// </summary>
      public T Child<T>() where T : Form { Pump(); return Window.MdiChildren.OfType<T>().Single(); }

      /// <summary>A new client saved through the Gui (pCd made unique), not made current.</summary>
      public Mst_Cly_Off NewClient(string pCd, string pName, string pEmail = "")
      {
         // Ticks modulo 10000 gives up to four digits, e.g. "M" and 321 give "M321", so repeated
         // runs rarely repeat a code. The record returned is the one read back after the save.
         Mst_Cly_Off lCly = new Mst_Cly_Off { Cust_Cd = pCd + DateTime.Now.Ticks % 10000, Cust_Nm = pName, Status = "I", Grp_Id = 1, Pan_No = "ABCDE1234F", Email1 = pEmail };
         lCly.ClyPersonal.Res_City = "Pune";
         return Mgr.ITax.ClientRetrieve(Mgr.ITax.ClientSave(lCly));
      }

      /// <summary>Gives pBox the text and leaves it, as the user does (its Validating runs).</summary>
      public static void Type(Form pForm, string pBox, string pText, string pValidating)
      {
         TextBox lBox = (TextBox)Field(pForm, pBox);
         lBox.Text = pText;
         // The Validating handler is called directly with a new, uncancelled CancelEventArgs, as
         // leaving the box would raise it.
         Call(pForm, pValidating, lBox, new System.ComponentModel.CancelEventArgs());
         Pump();
      }

      /// <summary>The texts of a dialog's boxes and labels (the program's own MessageForm).</summary>
      private static IEnumerable<string> Texts(Control pCtl)
      {
         // Depth first: each control's own text if it is a text box or label, then its children's
         // texts.
         return pCtl.Controls.Cast<Control>().SelectMany(c => (c is TextBoxBase || c is Label ? new[] { c.Text } : new string[0]).Concat(Texts(c)));
      }

      private void AnswerDialogs(object pSender, EventArgs pArgs)
      {
         // mAnswered.Add inside the filter lets each modal form through only once. ToArray copies
         // the list because closing forms changes it.
         foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal && mAnswered.Add(x)).ToArray())
         {
            // The display form is tested first because its type name also starts with FrmRep.
            // Other FrmRep forms are options dialogs whose Ok is posted with BeginInvoke, so it
            // runs from the dialog's own loop after this tick returns.
            if (f is FrmRepoDisplay) { Reports.Add(((FrmRepoDisplay)f).Document.Text); f.Close(); }
            else if (f.GetType().Name.StartsWith("FrmRep")) f.BeginInvoke((Action)delegate { Handler(f, "ClickBtnOk"); });
            else
            {
               // A message box with a msgbox_text field gives its text from that field; other
               // dialogs give the joined texts of their boxes and labels.
               FieldInfo lText = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
               Messages.Add(f.Text + ": " + (lText != null ? lText.GetValue(f) : string.Join(" ", Texts(f))));
               // A dialog with a Yes button gets Yes, so questions are agreed to; any other dialog
               // gets OK. The access key's ampersand is dropped before comparing.
               f.DialogResult = f.Controls.Cast<Control>().Any(c => c.Text.Replace("&", "") == "Yes") ? DialogResult.Yes : DialogResult.OK;
               f.Close();
            }
         }
      }
   }

   /// <summary>Login, File #, menus by licence, and the admin jobs, through the client window.</summary>
   [Collection("Server")]
   public class ClientAdminTests
   {
      /// <summary>
      /// Selects the client in the File # list by its code and runs the list's double-click
      /// handler, which makes that client current.
      /// </summary>
      internal static void Pick(MdiClient pClient, Mst_Cly_Off pCly)
      {
         FrmFileNoList lList = pClient.Menu<FrmFileNoList>("ClickMniFileNo");
         ListView lView = (ListView)Field(lList, "listView");
         // Single fails unless the list holds exactly one client with this code.
         lView.Items.Cast<ListViewItem>().Single(i => ((Mst_Cly_Off)i.Tag).Cust_Cd == pCly.Cust_Cd).Selected = true;
         Call(lList, "DblClickListView", lView, EventArgs.Empty);
         Pump();
      }

      [Fact]
      public void LoginAndFileNumberEnableTheMenusOfTheDemonstrationLicence()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Assert.True(lClient.Mgr.AccessMgmt.IsLoggedIn);
            // The licence is a demonstration one, announced in a message at login.
            Assert.Contains(lClient.Messages, m => m.StartsWith("Demonstration Copy"));
            Assert.Equal("&Logout", ((ToolStripMenuItem)Field(lClient.Window, "mniLogin")).Text);
            Mst_Cly_Off lCly = lClient.NewClient("M", "MEHTA");

            Pick(lClient, lCly);

            Assert.Equal(lCly.Cust_Id, lClient.Mgr.ITax.CurrentClient.Cust_Id);
            // The status bar starts with the picked client's File #.
            Assert.StartsWith("File: " + lCly.Cust_Cd, lClient.Mgr.MgrData.FileStatus.Text);
            Func<string, bool> lOn = n => ((ToolStripMenuItem)Field(lClient.Window, n)).Enabled;
            // With this licence the annexure, report and admin menus are on, and the billing, Fa,
            // eTds and service tax menus are off.
            Assert.True(lOn("mniAnnexures") && lOn("mniReports") && lOn("mniAdmin"));
            Assert.False(lOn("mni_Billing") || lOn("mni_Fa") || lOn("mni_eTds") || lOn("mni_ServiceTax"));
            lClient.Logout();
         }
      }

      [Fact]
      public void AnnexureScreensWithParameterGridsOrChallanDatesOpenAndCloseFromTheMenu()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Pick(lClient, lClient.NewClient("S", "SHAH"));
            // Screens with parameter grids or challan dates; each must open and then close on its
            // own.
            foreach (string lMenu in new[] { "ClickMniAnxIfos", "ClickMniAnxDuc6A", "ClickMniAnxTaxPd_AST" })
            {
               Form lFrm = lClient.Menu<Form>(lMenu);
               lFrm.Close();
               Pump();
               // IsDisposed shows the close went through; otherwise the shown messages go into the
               // failure text.
               Assert.True(lFrm.IsDisposed, lMenu + ": " + string.Join(" | ", lClient.Messages));
            }
            lClient.Logout();
         }
      }

      [Fact]
      public void ChallanEntryFromTheAnnexuresMenuEntersAndPrintsAnIncomeTaxChallan()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Pick(lClient, lClient.NewClient("C", "CHAWLA"));
            FrmAnxChllnNtry lFrm = lClient.Menu<FrmAnxChllnNtry>("ClickMniAnxChllnNtry");
            // The screen opened from the annexures menu is not the FBT one.
            Assert.DoesNotContain("FBT", lFrm.Text);
            // an advance tax of the next year typed in the grid's new row; its type, picked first as a
            // TDS with its code, is picked again, which takes the code off
            DataGridView lDgv = (DataGridView)Field(lFrm, "dgvChallan");
            // Column and value pairs in order. The type is changed after the TDS code was chosen,
            // so the code must be cleared.
            Type(lDgv, 0, "dgvcP_Fix_Cd", "TDS / TCS (current year)", "dgvcTds_Code", "Dividends", "dgvcP_Fix_Cd", "Advance Tax (next year)", "dgvcRs_Tax", "40000");
            Press(lFrm, "btnSave");

            // kept as the income-tax challans, which the file's backup also reads
            Anx_Tax_Pd_Ast lRead = lClient.Mgr.ITax.ChllnRetrieve(new ChllnInfo((int)eModules.IT_CHLLN)).TxChln.Single();
            // Stored under the advance-tax code, with 40000 and an empty TDS code.
            Assert.Equal(new object[] { "009Chln_AdvNxt", 40000d, "" }, new object[] { lRead.P_Fix_Cd, lRead.Rs_Tax, lRead.Tds_Code });
            lDgv.CurrentCell = lDgv["dgvcDrawn_On", 0];
            Handler(lFrm, "ClickBtnPrint");
            Pump();
            // The printed challan shows the amount as 40,000.
            Assert.Contains("40,000", lClient.Reports.Last());
            lClient.Logout();
         }
      }

      [Fact]
      public void AnAdvanceTaxChallanFromChallanEntryIsPaidInTheAdvanceTaxCalculation()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Pick(lClient, lClient.NewClient("A", "AGARWAL"));
            FrmAnxChllnNtry lChln = lClient.Menu<FrmAnxChllnNtry>("ClickMniAnxChllnNtry");
            // Tax of 25000 and education cess of 750 make the 25,750 paid.
            Type((DataGridView)Field(lChln, "dgvChallan"), 0, "dgvcP_Fix_Cd", "Advance Tax (next year)", "Chln_Dt_Str", "15/09/2009", "Rs_Tax", "25000", "Rs_EduCss", "750");
            Press(lChln, "btnSave");
            lChln.Close();

            FrmAnxAdvTxCal lFrm = lClient.Menu<FrmAnxAdvTxCal>("ClickMniAnxAdvTxCal");
            DataGridView lDgv = (DataGridView)Field(lFrm, "dgvAdvTxCal");
            foreach (string[] r in new[] { new[] { "ATC_BP", "1000000" }, new[] { "ATC_OS", "100000" } })
               Type(lDgv, lDgv.Rows.Cast<DataGridViewRow>().Single(w => ((Anx_AdvTx_Cal)w.DataBoundItem).P_Fix_Cd == r[0]).Index, "C_Q2Amt", r[1], "C_Q3Amt", r[1], "C_Q4Amt", r[1]);
            Press(lFrm, "btnSave");
            Handler(lFrm, "ClickBtnReport");
            Pump();

            // 72,306 / 1,44,612 / 2,41,020 due, less the 25,750 paid by 15/09
            string lText = lClient.Reports.Last();
            // Each instalment due less the 25,750 paid: 72,306 − 25,750 = 46,556, 1,44,612 −
            // 25,750 = 1,18,862, and 2,41,020 − 25,750 = 2,15,270.
            Assert.Contains("25,750.00", lText);
            Assert.Contains("46,556.00", lText);
            Assert.Contains("1,18,862.00", lText);
            Assert.Contains("2,15,270.00", lText);
            lClient.Logout();
         }
      }

      [Fact]
      public void AReturnFormFromTheReportsMenuIsFilledForThePickedClientOnANewClientFolder()
      {
         // a new copy of the client's folder: none of the folders the server made at its start
         MdiClient.StartServer();
         // The server is started before the folders are removed, so its start cannot make them
         // again; the report must run without them.
         foreach (string lDir in new[] { ConstantsPath.PathXml, ConstantsPath.PathTemp })
            if (Directory.Exists(lDir)) Directory.Delete(lDir, true);
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lCly = lClient.NewClient("R", "RAO");
            SalaryInfo lSal = new SalaryInfo { SalariesMn = new[] { new Anx_Sal_Mn { Co_Name = "ACME", Sal_Amt = 400000 } } };
            lSal.SetNumbering(lCly.Cust_Id, 1);
            // Salary is saved through the service before the pick, so the return is filled from
            // stored data.
            lClient.Mgr.ITax.SalarySave(lSal);
            Pick(lClient, lCly);
            Handler(lClient.Window, "ClickMniRepSofI");
            Pump();
            Handler(lClient.Window, "ClickMniRepRetFe1");
            Pump();
            // The return form is filled with the picked client's name.
            Assert.Contains("Mst_Cly_Off.Cust_Nm: RAO", lClient.Reports.Last());
            Assert.Contains(lClient.Messages, m => m.Contains("Validation Failure(s) : [" + lCly.Cust_Cd));
            // The validation message names the client's File #. It is also written to XmlError.txt
            // in the XML folder, which the report made again.
            Assert.StartsWith("Validation Failure(s) : [" + lCly.Cust_Cd, File.ReadAllText(Path.Combine(ConstantsPath.PathXml, "XmlError.txt")));
            lClient.Logout();
         }
      }

      [Fact]
      public void AUserWithTheBoxesForClientsAndAnnexuresOpensThemAndIsRefusedTheRest()
      {
         // Up to four digits after U give the staff a code that repeated runs rarely repeat.
         string lCd = "U" + DateTime.Now.Ticks % 10000;
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lCly = lClient.NewClient("W", "WAGLE");
            FrmMstStaff lFrm = lClient.Menu<FrmMstStaff>("ClickMniAdmMstStaff");
            Handler(lFrm, "ClickBtnNew");
            ((TextBox)Field(lFrm, "tbStaff_Cd")).Text = lCd;
            ((TextBox)Field(lFrm, "tbStaff_Nm")).Text = "RAVI";
            ((TextBox)Field(lFrm, "tbPassword")).Text = "pw";
            ((CheckBox)Field(lFrm, "cbxClient")).Checked = true;
            ((CheckBox)Field(lFrm, "cbxBasicAnx")).Checked = true;
            // DoSave reports success; if it fails, the shown messages explain why.
            Assert.True((bool)Call(lFrm, "DoSave"), string.Join(" | ", lClient.Messages));
            Mst_Staff lSaved = lClient.Mgr.AccessMgmt.StaffRetrieve().Staffs.Single(s => s.Staff_Cd == lCd);
            // Saving with the Client and BasicAnx boxes checked stores List as well: the rights
            // are those three flags combined.
            Assert.Equal((long)(eAccessMngmnt.List | eAccessMngmnt.Client | eAccessMngmnt.BasicAnx), lSaved.Axes_Area);
            lClient.Logout();

            // The new staff member logs in on the same window.
            lClient.Login(lCd, "pw");
            Pick(lClient, lCly);
            // Menu<T> fails unless the screen opens, so opening these two screens is the check.
            lClient.Menu<FrmMstCly>("ClickMniMstClients");
            lClient.Menu<FrmAnxSalary>("ClickMniAnxSalary");
            // The groups menu is outside this user's rights.
            Handler(lClient.Window, "ClickMniMstGroups");

            // No screen is left open after the refusal.
            Assert.Empty(lClient.Window.MdiChildren);
            // The caption is the part before the first colon; the text names the refused area.
            Assert.Equal(" INADEQUATE RIGHTS  ! ! !", lClient.Messages.Last().Split(':')[0]);
            Assert.Contains("[MmsMstGroup]", lClient.Messages.Last());
            // The admin menu stays off for this user.
            Assert.False(((ToolStripMenuItem)Field(lClient.Window, "mniAdmin")).Enabled);
            lClient.Logout();
         }
      }

      [Fact]
      public void AdminUtilitiesChangeLockAndDeleteFileNumbers()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lA = lClient.NewClient("A", "ARORA"), lB = lClient.NewClient("B", "BOSE");
            FrmAdminUtils lFrm = lClient.Menu<FrmAdminUtils>("ClickMniAdmUtils");
            string lNew = "N" + DateTime.Now.Ticks % 100000;

            // Each box is typed and its Validating handler run, because the form checks codes when
            // a box is left.
            MdiClient.Type(lFrm, "tbChangeFileNoOld", lA.Cust_Cd, "VldtgCustCd");
            MdiClient.Type(lFrm, "tbChangeFileNoNew", lNew, "VlgTbChangeFileNoNew");
            Handler(lFrm, "ClickBtnChangeFileNo");
            // The client is now found by its new code.
            Assert.Equal("ARORA", lClient.Mgr.ITax.ClientRetrieve(lNew).Cust_Nm);

            MdiClient.Type(lFrm, "tbLockFileNo", lNew, "VldtgCustCd");
            ((TextBox)Field(lFrm, "tbLockFileNoPwd")).Text = "SECRET";
            ((CheckBox)Field(lFrm, "cbxLockFileNoRetFnl")).Checked = true;
            Handler(lFrm, "ClickBtnLockFileNo");
            // Read by id, since the code changed: the locked client holds the password typed and 2
            // in Ret_Fynlsd_YN.
            Mst_Cly_Off lLocked = lClient.Mgr.ITax.ClientRetrieve(lA.Cust_Id);
            Assert.Equal("SECRET", lLocked.RVak);
            Assert.Equal(2, lLocked.Ret_Fynlsd_YN);

            MdiClient.Type(lFrm, "tbChangeFileNoOld", lB.Cust_Cd, "VldtgCustCd");
            // The timer answers the delete question with Yes.
            Handler(lFrm, "btnClientDelete_Click");
            Assert.DoesNotContain(lClient.Mgr.ITax.ClientsRetrieve(), c => c.Cust_Id == lB.Cust_Id);
            Assert.Contains(lClient.Messages, m => m.Contains("Delete selected File # '" + lB.Cust_Cd));
            // The count is taken first, because closing the form must show no message box.
            int lShown = lClient.Messages.Count;
            lFrm.Close(); // as its X does: no File # list, no check of the New File # typed before
            Pump();
            Assert.True(lFrm.IsDisposed);
            Assert.Equal(lShown, lClient.Messages.Count);
            lClient.Logout();
         }
      }

      [Fact]
      public void ChangeFileNumberRenamesTheClientOfTheOldBoxNotTheLastPickOfTheLockTab()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lC = lClient.NewClient("C", "NAIR"), lA = lClient.NewClient("A", "KUMAR");
            FrmAdminUtils lFrm = lClient.Menu<FrmAdminUtils>("ClickMniAdmUtils");
            string lNew = "E" + DateTime.Now.Ticks % 100000;

            // The Old box gets C's code and the Lock tab A's code, typed in that order, before the
            // new code is typed.
            MdiClient.Type(lFrm, "tbChangeFileNoOld", lC.Cust_Cd, "VldtgCustCd");
            MdiClient.Type(lFrm, "tbLockFileNo", lA.Cust_Cd, "VldtgCustCd");
            MdiClient.Type(lFrm, "tbChangeFileNoNew", lNew, "VlgTbChangeFileNoNew");
            Handler(lFrm, "ClickBtnChangeFileNo");
            // C gets the new code and A keeps its own.
            Assert.Equal(lC.Cust_Id, lClient.Mgr.ITax.ClientRetrieve(lNew).Cust_Id);
            Assert.Equal(lA.Cust_Cd, lClient.Mgr.ITax.ClientRetrieve(lA.Cust_Id).Cust_Cd);

            Handler(lFrm, "ClickBtnChangeFileNo"); // again, the Old box still holding the File # changed
            // The second change is refused with a message.
            Assert.Contains("No FILE # Selected for Modification", lClient.Messages.Last());
            lClient.Logout();
         }
      }

      [Fact]
      public void SessionMonitoringShowsTheSessionsAndTheTimeSheetOfAFileNumber()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lCly = lClient.NewClient("T", "THAKUR");
            // an earlier session of ADMIN, as the server logs it: the File # held in Salary for 65 s
            long lKey = DateTime.Now.AddHours(-3).Ticks;
            foreach (Session s in new[] { new Session { Action = "0 Login" }, new Session { Action = "0 Module Locked", Cust_Id = lCly.Cust_Id, Module = "Salary" },
               new Session { Action = "0 Module Released" }, new Session { Action = "0 Logout" } })
            {
               s.Ssn_Key = lKey; s.Staff_Id = 1;
               // Login at 0 s, lock at 10 s, release at 75 s, logout at 80 s: the File # is held
               // for 75 − 10 = 65 s.
               s.Tyme = lKey + TimeSpan.FromSeconds(s.Action == "0 Login" ? 0 : s.Action == "0 Module Locked" ? 10 : s.Action == "0 Module Released" ? 75 : 80).Ticks;
               ((iSrvAccessMgmt)lClient.Mgr.Connection.RemoteObject).SessionSave(s);
            }
            FrmAdminMonitor lFrm = lClient.Menu<FrmAdminMonitor>("ClickMniAdmMonitor");
            DataGridView lActive = (DataGridView)Field(lFrm, "dgvActiveSessions");
            // ADMIN, logged in by MdiClient, is among the active sessions.
            Assert.Contains(lActive.DataSource as IEnumerable<LoginInfo>, l => l.Staff.Staff_Cd == "ADMIN");
            LoginInfo lMe = lClient.Mgr.AccessMgmt.Info;
            DataGridView lHistory = (DataGridView)Field(lFrm, "dgvSessionHistory");
            // The session key is the login time itself: this session's login entry has a Tyme
            // equal to its key.
            Assert.Contains(lHistory.DataSource as IEnumerable<Session>, s => s.Ssn_Key == lMe.SessionKey && s.Action == "0 Login" && s.Tyme == lMe.SessionKey);
            // No screen is open, so the active row shows "-" for its module.
            Assert.Contains(lActive.Rows.Cast<DataGridViewRow>(), r => "Administrator".Equals(r.Cells["dgvcStaff_Nm"].Value) && "-".Equals(r.Cells["dgvcModuleStr"].Value));

            ListBox lFiles = (ListBox)Field(lFrm, "lbxFiles");
            // The client is chosen in the files list by its Cust_Id.
            lFiles.SelectedItem = lFiles.Items.Cast<ListControlItem>().Single(i => (long)i.ListValue == lCly.Cust_Id);
            Handler(lFrm, "btnFilter_Click");
            Handler(lFrm, "ClickBtnSsnReport");

            // Exactly one report is shown.
            string lSheet = Assert.Single(lClient.Reports);
            Assert.Contains("TIME SHEET REGISTER", lSheet);
            // Newlines become spaces so the pattern can span lines: code and name, Salary, the
            // session's date, and 0:01 for the 65 s held.
            Assert.Matches(lCly.Cust_Cd + " THAKUR.*Salary.*" + new DateTime(lKey).ToString("dd/MM/yyyy") + @".*\b0:01\b", lSheet.Replace("\n", " "));

            // a range the File # has no session in: Delete deletes none of its sessions
            ((DateTimePicker)Field(lFrm, "dtpSsnFrom")).Value = new DateTime(2009, 4, 1);
            ((DateTimePicker)Field(lFrm, "dtpSsnTo")).Value = new DateTime(2009, 4, 2);
            // Filtered to a range with none of the client's sessions, Delete must remove none of
            // them.
            Handler(lFrm, "btnFilter_Click");
            Handler(lFrm, "btnDelSession_Click");
            Assert.Contains(lClient.Mgr.AccessMgmt.SessionRetrieve(new SessionInfo()).Sessions, s => s.Cust_Id == lCly.Cust_Id);
            lClient.Logout();
         }
      }
   }
}
