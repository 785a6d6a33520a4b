/*
 * Drives the client's MDI window through its private click handlers, reached by reflection with
 * Handler and Field, and checks what each shell utility leaves behind: a spawned process, a shown
 * panel, an open form, a file on disk, or the server's session state. Every test opens an
 * MdiClient in a using block, acts on lClient.Window, and calls Logout before the client is
 * disposed. Tests that change process-wide state, such as the current folder, environment
 * variables or the client properties file, save the earlier value and put it back in finally.
 * Being in the Server collection keeps these tests from running in parallel with the others that
 * share that server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.License0910.Data;
using static BrileNex.Tests.ITax.ITaxClient;
using Timer = System.Windows.Forms.Timer;

namespace BrileNex.Tests.Utilities
{
   /// <summary>The toolbar, Help, About and the shell's own utilities, from the client window.</summary>
   [Collection("Server")]
   public class ClientShellTests
   {
      /// <summary>Runs pAction in the client's own folder, the current folder the client is started from.</summary>
      private static void InAppFolder(Action pAction)
      {
         // Environment.CurrentDirectory is process-wide, so the earlier folder is kept and
         // restored in finally even when pAction throws; otherwise every later test would run from
         // the app folder.
         string lWas = Environment.CurrentDirectory;
         Environment.CurrentDirectory = ConstantsPath.PathAppHome;
         try { pAction(); }
         finally { Environment.CurrentDirectory = lWas; }
      }

      /// <summary>
      /// Returns the command line of process pPid with its arguments separated by spaces, or ""
      /// when it cannot be read.
      /// </summary>
      private static string CmdLine(int pPid)
      {
         // The Linux /proc cmdline file separates arguments with NUL bytes, so they become spaces
         // and Contains can match text across them. Any failure, such as the process having
         // already exited, yields "", which matches nothing.
         try { return File.ReadAllText("/proc/" + pPid + "/cmdline").Replace('\0', ' '); }
         catch (Exception) { return ""; }
      }

      [Fact]
      public void CalcyStartsTheCalculatorBesideTheClient()
      {
         using (MdiClient lClient = new MdiClient())
         {
            // The ids taken before the click let the search below count only a process that the
            // click itself started.
            HashSet<int> lBefore = new HashSet<int>(Process.GetProcesses().Select(p => p.Id));
            InAppFolder(() => Handler(lClient.Window, "ClickBtnCalcy"));
            Process lCalc = null;
            // Polls up to 100 times and sleeps 50 ms after each miss, so the button gets about 5
            // seconds before lCalc stays null and the assertion fails.
            for (int i = 0; i < 100 && lCalc == null; i++, Thread.Sleep(50))
               lCalc = Process.GetProcesses().FirstOrDefault(p => !lBefore.Contains(p.Id) && CmdLine(p.Id).Contains("calc.exe"));
            Assert.NotNull(lCalc);
            // The calculator must be running under mono. Kill sits in finally so that a failed
            // assertion does not leave the process running.
            try { Assert.Contains("mono", CmdLine(lCalc.Id)); }
            finally { lCalc.Kill(); }
            lClient.Logout();
         }
      }

      [Fact]
      public void CalendarButtonShowsAndHidesTheCalendar()
      {
         using (MdiClient lClient = new MdiClient())
         {
            // The panel starts hidden, the first click shows it and the second hides it again. The
            // date picker must be a child of that same panel.
            Panel lPanel = (Panel)Field(lClient.Window, "pnlCalendar");
            Assert.False(lPanel.Visible);
            Handler(lClient.Window, "ClickBtnCalendar");
            Assert.True(lPanel.Visible);
            Assert.Contains((DateTimePicker)Field(lClient.Window, "dtpCalendar"), lPanel.Controls.Cast<Control>());
            Handler(lClient.Window, "ClickBtnCalendar");
            Assert.False(lPanel.Visible);
            lClient.Logout();
         }
      }

      [Fact]
      public void ReferencesListTheRefTopicsAndShowTheirChart()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Handler(lClient.Window, "ClickBtnRef");
            // Single fails when no references form is open or more than one is, so this also
            // checks that the click opened exactly one.
            FrmReferences lRef = Application.OpenForms.OfType<FrmReferences>().Single();
            ComboBox lTopics = (ComboBox)Field(lRef, "cmbImages");
            // The items are Parameter objects whose P_Items is the shown text. Assert.Equal
            // compares in order, so the topics must appear in exactly this sequence.
            Assert.Equal(new[] { "Rates of Income-tax", "Cost Inflation Index" }, lTopics.Items.Cast<Parameter>().Select(p => p.P_Items));
            lTopics.SelectedIndex = 1;
            // Picking index 1 must give the key "RefCii" as SelectedValue, and the picture box
            // must then hold a loaded chart.
            Assert.Equal("RefCii", lTopics.SelectedValue);
            Assert.NotNull(((PictureBox)Field(lRef, "pctRefFile")).Image);
            lRef.Close();
            // Exactly one message is recorded over the whole test.
            Assert.Single(lClient.Messages);
            lClient.Logout();
         }
      }

      [Fact]
      public void ScribblingPadKeepsItsTextInSPadTxtForTheNextOpening()
      {
         // The tick count makes the note unique on each run, so a spad.txt left over from an
         // earlier run cannot satisfy the assertions.
         string lNote = "ring Mr Rao about Form 16 " + DateTime.Now.Ticks, lShown = null;
         using (MdiClient lClient = new MdiClient())
         {
            // The test relies on GetInstance returning the same form that the click then shows, so
            // the Load handler attached here runs when the pad opens.
            FrmNotePad lPad = FrmNotePad.GetInstance();
            // typed while the modal pad is up; the window's timer then closes it as Esc does
            lPad.Load += delegate { ((TextBox)Field(lPad, "tbSPad")).Text = lNote; };
            Handler(lClient.Window, "ClickBtnSPad");
            // The text typed during Load must be written to spad.txt in the app home once the pad
            // closes.
            Assert.Equal(lNote, File.ReadAllText(Path.Combine(ConstantsPath.PathAppHome, "spad.txt")));

            // After the first form is disposed a fresh one is fetched, so the text its Load
            // handler sees must come from spad.txt and not from the old form's text box.
            lPad.Dispose();
            FrmNotePad lAgain = FrmNotePad.GetInstance();
            lAgain.Load += delegate { lShown = ((TextBox)Field(lAgain, "tbSPad")).Text; };
            Handler(lClient.Window, "ClickBtnSPad");
            Assert.Equal(lNote, lShown);
            lClient.Logout();
         }
         File.Delete(Path.Combine(ConstantsPath.PathAppHome, "spad.txt"));
      }

      [Fact]
      public void HelpOpensTheChmFileOfTheAppFolderInTheHelpViewer()
      {
         // Mono hands the file to the viewer MONO_HELP_VIEWER names (chmsee by default)
         string lDir = Path.Combine(Path.GetTempPath(), "hlp" + Path.GetRandomFileName()), lViewer = Path.Combine(lDir, "viewer");
         Directory.CreateDirectory(lDir);
         File.WriteAllText(lViewer, "#!/bin/sh\necho \"$@\" > \"" + lDir + "/opened\"\n");
         Process.Start("chmod", "+x \"" + lViewer + "\"").WaitForExit();
         // The earlier value is kept so that finally can put it back, because the variable is
         // process-wide.
         string lWas = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
         Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", lViewer);
         try
         {
            using (MdiClient lClient = new MdiClient())
            {
               Handler(lClient.Window, "ClickMniHelp");
               string lOpened = Path.Combine(lDir, "opened");
               // Waits up to about 5 seconds for the viewer to start and write its arguments.
               for (int i = 0; i < 100 && !File.Exists(lOpened); i++) Thread.Sleep(50);
               // The viewer must be given one argument: the full path of csHelp0910.chm in the app
               // home.
               Assert.Equal(Path.Combine(ConstantsPath.PathAppHome, "csHelp0910.chm"), File.ReadAllText(lOpened).Trim());
               Assert.Single(lClient.Messages);
               lClient.Logout();
            }
         }
         finally
         {
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", lWas);
            Directory.Delete(lDir, true);
         }
      }

      [Fact]
      public void AboutShowsTheVersionAndTheLicenceAgreement()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Handler(lClient.Window, "ClickMniAboutSw");
            FrmAboutSw lAbout = Application.OpenForms.OfType<FrmAboutSw>().Single();
            // The version label is compared as exact text.
            Assert.Equal("Version : 9.0.10.5", ((Label)Field(lAbout, "lblVersion")).Text);
            // The product label must end with the assessment year taken from ConstantsYears.
            Assert.EndsWith("Ass-Yr. " + ConstantsYears.YearAss, ((Label)Field(lAbout, "lblProduct")).Text);
            lAbout.Close();

            Handler(lClient.Window, "ClickMniAboutLcnsAgrmnt");
            FrmLcnsAgrmnt lAgrmnt = Application.OpenForms.OfType<FrmLcnsAgrmnt>().Single();
            string lText = ((TextBox)Field(lAgrmnt, "tbAgrmnt")).Text;
            Assert.StartsWith("LICENSE AGREEMENT", lText);
            Assert.Contains("Demonstration Copy: one user at a time", lText);
            lAgrmnt.Close();
            lClient.Logout();
         }
      }

      [Fact]
      public void KillMyExtraSessionsEndsTheOtherSessionOfThisUserOnly()
      {
         using (MdiClient lClient = new MdiClient())
         {
            // the server's own session list (the RemoteServer the window talks to)
            object lServer = Call(typeof(RemotingServices).GetMethod("GetIdentityForUri", BindingFlags.NonPublic | BindingFlags.Static)
               .Invoke(null, new object[] { ConstantsApp.EnterpriseService_RemotingName }), "GetServerObject");
            // mUserMgmtService is a private field of the server object. Its SessionManager is
            // indexed by session key and gives null for a key that has no session.
            SessionManager lSessions = ((DbSrvAccessMgmt)Field(lServer, "mUserMgmtService")).SessionManager;
            // ADMIN logged in on a second node, as a licence for more clients allows
            LoginInfo lOther = lSessions.NewSession(lClient.Mgr.AccessMgmt.Info.Staff);

            // The click must remove other sessions of the same staff member while keeping the
            // caller's own session.
            Handler(lClient.Window, "ClickMniKillMySsns");

            // The second session is gone, while the caller's session is still present and the
            // client stays logged in.
            Assert.Null(lSessions[lOther.SessionKey]);
            Assert.NotNull(lSessions[lClient.Mgr.AccessMgmt.Info.SessionKey]);
            Assert.True(lClient.Mgr.AccessMgmt.IsLoggedIn);
            lClient.Logout();
         }
      }

      [Fact]
      public void DesktopShortcutsRunTheClientAndOpenItsHelp()
      {
         string lDesktop = Path.Combine(Path.GetTempPath(), "desk" + Path.GetRandomFileName());
         // The desktop folder points at a temp path that is never created here, so any folder
         // found there afterwards was made by the handlers themselves.
         string lWas = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
         Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", lDesktop);
         try
         {
            using (MdiClient lClient = new MdiClient())
            {
               InAppFolder(() => Handler(lClient.Window, "ClickMniUtlLink"));
               InAppFolder(() => Handler(lClient.Window, "ClickMniUtlLinkHelp"));

               // The client's launcher runs the executable under mono, and the help launcher opens
               // PathHelp with xdg-open. Both paths are quoted in the Exec line.
               Assert.Contains("Exec=mono \"" + Application.ExecutablePath + "\"", File.ReadAllText(Path.Combine(lDesktop, "csITax 0910.desktop")));
               Assert.Contains("Exec=xdg-open \"" + ConstantsPath.PathHelp + "\"", File.ReadAllText(Path.Combine(lDesktop, "csHelp 0910.desktop")));
               lClient.Logout();
            }
         }
         finally
         {
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", lWas);
            // The Exists check covers a run where the handlers failed before they created the
            // folder.
            if (Directory.Exists(lDesktop)) Directory.Delete(lDesktop, true);
         }
      }

      [Fact]
      public void LicenseRequestIsWrittenToAFileAndMakesNoLicence()
      {
         string lDir = Path.Combine(Path.GetTempPath(), "lic" + Path.GetRandomFileName()), lFile = Path.Combine(lDir, "request.txt");
         Directory.CreateDirectory(lDir);
         using (MdiClient lClient = new MdiClient())
         {
            // Menu opens the license request form from its menu item. The firm, a count of 3 users
            // and the first module are then filled in.
            FrmLicenseReq lFrm = lClient.Menu<FrmLicenseReq>("ClickMniLicenseReq");
            ((TextBox)Field(lFrm, "tbFirmName")).Text = "JOSHI & CO";
            ((NumericUpDown)Field(lFrm, "nudUsers")).Value = 3;
            ((CheckedListBox)Field(lFrm, "clbModules")).SetItemChecked(0, true);

            // the window's own answering would close the save dialog with no file picked
            Timer lAnswer = (Timer)Field(lClient, "mTimer"), lPick = new Timer { Interval = 50 };
            // Every 50 ms this looks for a visible modal form named DialogForm. Once it finds one,
            // it stops itself, puts lFile into the dialog's file name box, runs the dialog's own
            // save-button handler, and restarts the client's answering timer.
            lPick.Tick += delegate
            {
               Form lDlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.GetType().Name == "DialogForm");
               if (lDlg == null) return;
               lPick.Stop();
               FileDialog lFd = (FileDialog)Field(lDlg, "owner");
               ((ComboBox)Field(lFd, "fileNameComboBox")).Text = lFile;
               Call(lFd, "OnClickOpenSaveButton", lFd, EventArgs.Empty);
               lAnswer.Start();
            };
            // The client's timer is stopped before the click so it cannot dismiss the save dialog
            // first. It is restarted only after a file has been chosen, so later message boxes are
            // still answered.
            lAnswer.Stop();
            lPick.Start();
            // Handler does not return while the modal dialog and the message boxes are up, and
            // lPick ticks inside that modal loop.
            Handler(lFrm, "ClickBtnSave");
            lPick.Dispose();

            string lText = File.ReadAllText(lFile);
            Assert.Contains("Firm Name     : JOSHI & CO", lText);
            Assert.Contains("Users         : 3", lText);
            // Item 0 of the module list was checked, so the request must name the first
            // LicenseModule enum name.
            Assert.Contains("Modules       : " + Enum.GetNames(typeof(LicenseModule))[0], lText);
            Assert.Contains("(Server Lives Left : ", lText);
            Assert.Contains(lClient.Messages, m => m.StartsWith("License Request Saved !!"));
            // no key is made: only the request is written, and the server stays a demonstration copy
            Assert.Equal(new[] { lFile }, Directory.GetFiles(lDir));
            Assert.False(LicensedClient.UserLicenseFile.Exists);
            Assert.False(Server.Instance.License.License.Valid);
            Assert.False(lClient.Mgr.AccessMgmt.Info.License.IsModuleLicensed(LicenseModule.Module_FA));
            lClient.Logout();
         }
         Directory.Delete(lDir, true);
      }

      [Fact]
      public void ClosingTheWindowOffersNewParticularsThenLogsOutAndKeepsItsSize()
      {
         // The earlier state of the properties file is noted so that finally deletes the file only
         // when this test created it.
         bool lHadProps = File.Exists(UtilsApp.ClientPropsFile);
         // The tick count modulo 100000 gives a suffix of up to five digits, so each run adds a
         // new name.
         string lItem = "PUNJAB BANK " + DateTime.Now.Ticks % 100000;
         try
         {
            using (MdiClient lClient = new MdiClient())
            {
               // a bank typed in a challan's Drawn On column that the master does not hold
               Assert.True(lClient.Mgr.ITax.AddNewParticItem(lItem, 8, new string[0]));
               // The first close must be refused: with a new particular still pending, the window
               // asks to save it and stays undisposed, and the particulars master opens as a
               // child.
               lClient.Window.Close();
               Pump();
               Assert.False(lClient.Window.IsDisposed);
               Assert.Contains(lClient.Messages, m => m.StartsWith("Save New Particulars in Master ??"));
               Handler(lClient.Child<FrmMstPartic>(), "ClickBtnSave");
               // After the save, the master must hold the typed item under category 8.
               Assert.Contains(lClient.Mgr.ITax.MstParticRetrieve(new MstParticInfo()).MstPartic_Data, p => p.Partic_Desc == lItem && p.Modul_Categ == 8);

               lClient.Window.Size = new Size(760, 540);
               // The size is read back and not taken from the literal, so the comparison uses
               // whatever size the window actually took.
               Size lSize = lClient.Window.Size;
               lClient.Window.Close();
               Pump();
               // The second close succeeds, logs out, and stores the last form size in the client
               // properties file that CpDeserialize reads.
               Assert.True(lClient.Window.IsDisposed);
               Assert.False(lClient.Mgr.AccessMgmt.IsLoggedIn);
               Assert.Equal(lSize, UtilsApp.CpDeserialize().LastFormSize);
            }
         }
         finally
         {
            if (!lHadProps) File.Delete(UtilsApp.ClientPropsFile);
         }
      }
   }
}
