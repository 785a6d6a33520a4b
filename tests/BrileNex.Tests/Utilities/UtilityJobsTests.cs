/*
 * Drives the client window's Utilities and Masters screens against the shared server: whole and
 * single File # backups with their restores, copying a File #, mailing and labelling clients, and
 * the inward, appointment, particulars and library registers. Each test opens its own MdiClient
 * and makes its clients through it. It works a screen by calling its menu and button handlers or
 * typing into its controls, then reads the result back from the server through the client's Mgr.
 * Each test logs out before its MdiClient is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using static BrileNex.Tests.ITax.ITaxClient;

namespace BrileNex.Tests.Utilities
{
   /// <summary>Backups, restores, copying a File #, mailing and the office registers, from the client window.</summary>
   [Collection("Server")]
   public class UtilityJobsTests
   {
      /// <summary>
      /// A fresh path under the temp folder with a random name and a .bk extension; nothing is
      /// written here, and the tests delete the file once done.
      /// </summary>
      private static string TempFile() { return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bk"); }

      /// <summary>
      /// Makes a client named JOSHI under pCd and sets it as the ITax gateway's current client, so
      /// screens that work on the current client see it.
      /// </summary>
      private static Mst_Cly_Off Current(MdiClient pClient, string pCd)
      {
         Mst_Cly_Off lCly = pClient.NewClient(pCd, "JOSHI");
         pClient.Mgr.ITax.CurrentClient = lCly;
         return lCly;
      }

      [Fact]
      public void BackupAllThenRestoreBringsBackTheEarlierData()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lCly = lClient.NewClient("K", "KAPOOR");
            string lFile = TempFile();
            // as Utilities > Backup All writes the server's backup into the chosen file
            File.WriteAllBytes(lFile, lClient.Mgr.Connection.RemoteObject.Backup(new BackupOptions()));
            // The name is changed only after the backup is written, so the restore has something
            // to undo: KAPOOR in the file, KHANNA on the server.
            lCly.Cust_Nm = "KHANNA";
            lClient.Mgr.ITax.ClientUpdate(lCly);

            // Restores the whole file through the screen; afterwards the server must carry the
            // backed-up name again.
            lClient.Menu<FrmRestore>("ClickMniAdmnRestore").Restore(lFile, true, false);

            Assert.Equal("KAPOOR", lClient.Mgr.ITax.ClientRetrieve(lCly.Cust_Id).Cust_Nm);
            File.Delete(lFile);
            lClient.Logout();
         }
      }

      [Fact]
      public void RestoringDataFromABackupWithoutTheDatabaseFails()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lCly = lClient.NewClient("K", "KAPOOR");
            string lFile = TempFile();
            // a backup of the output files alone, restored as data
            File.WriteAllBytes(lFile, lClient.Mgr.Connection.RemoteObject.Backup(new BackupOptions { Data = false }));

            FrmRestore lFrm = lClient.Menu<FrmRestore>("ClickMniAdmnRestore");
            // With Data false the backup holds only the output files, and restoring it as data
            // must throw.
            Assert.ThrowsAny<Exception>(() => lFrm.Restore(lFile, true, false));

            // The failed restore leaves the server's data as it was: the client keeps the name it
            // had before.
            Assert.Equal("KAPOOR", lClient.Mgr.ITax.ClientRetrieve(lCly.Cust_Id).Cust_Nm);
            File.Delete(lFile);
            lClient.Logout();
         }
      }

      [Fact]
      public void OneFileNumberBackedUpIsRestoredAsANewFileNumber()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lCly = lClient.NewClient("S", "SINGH");
            SalaryInfo lNxt = new SalaryInfo { SalariesMn = new[] { new Anx_Sal_Mn { Co_Name = "ACME", Sal_Amt = 400000 } } };
            // Ties the salary row to the client's Cust_Id and year 2, the same Year_CN read back
            // at the end.
            lNxt.SetNumbering(lCly.Cust_Id, 2);
            lClient.Mgr.ITax.SalarySave(lNxt);
            // The new File # is R plus the ticks modulo 100000, so ticks ending 00042 give R42 and
            // ticks ending 12345 give R12345; a rerun seldom meets a code already taken.
            string lFile = TempFile(), lNew = "R" + DateTime.Now.Ticks % 100000;
            lClient.Menu<FrmFileBackup>("Click_MniSingleFileBackup").Backup(lCly.Cust_Id, lFile);
            // Messages shown so far are counted, so the check after closing proves the restore and
            // the close added none.
            int lShown = lClient.Messages.Count;

            // the menu closes the backup screen first, and this screen is closed after Overwrite is
            // ticked (which empties its File #): neither opens the File # list
            FrmFileRestore lFrm = lClient.Menu<FrmFileRestore>("Click_MniSingleFileRestore");
            lFrm.Restore(lFile, lNew, null);
            ((CheckBox)Field(lFrm, "cbxOverwrite")).Checked = true;
            lFrm.Close();
            // Runs the queued window messages so the close and any handlers it sets off have
            // finished before the count is compared.
            Pump();
            Assert.Equal(lShown, lClient.Messages.Count);

            Mst_Cly_Off lRestored = lClient.Mgr.ITax.ClientRetrieve(lNew);
            Assert.Equal("SINGH", lRestored.Cust_Nm);
            // The restore makes a separate client rather than replacing the one backed up: a new
            // Cust_Id, while the original keeps its name.
            Assert.NotEqual(lCly.Cust_Id, lRestored.Cust_Id);
            lClient.Mgr.ITax.CurrentClient = lRestored;
            // Read with the restored client current, the salary shows the backup carried the
            // client's rows as well as its master.
            Assert.Equal(400000, Assert.Single(lClient.Mgr.ITax.SalaryRetrieve(new SalaryInfo { Year_CN = 2 }).SalariesMn).Sal_Amt);
            Assert.Equal("SINGH", lClient.Mgr.ITax.ClientRetrieve(lCly.Cust_Id).Cust_Nm);
            File.Delete(lFile);
            lClient.Logout();
         }
      }

      [Fact]
      public void CopyFileNumberMakesTheSuggestedNewFileNumber()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lCly = lClient.NewClient("C", "CHOPRA");
            FrmUtlCopyFileNo lFrm = lClient.Menu<FrmUtlCopyFileNo>("ClickMniUtlFileRevise");
            // Typing the old File # and running its Validating handler fills New File # with the
            // old code plus R, so a code ABC is offered ABCR.
            MdiClient.Type(lFrm, "tbCopyFileNoOld", lCly.Cust_Cd, "VldtgCustCd");
            Assert.Equal(lCly.Cust_Cd + "R", ((TextBox)Field(lFrm, "tbFileNoNew")).Text);

            Handler(lFrm, "ClickBtnCopyFileNo");

            Assert.Contains(lClient.Messages, m => m.Contains("FILE # was Successfully Copied"));
            Assert.Equal("CHOPRA", lClient.Mgr.ITax.ClientRetrieve(lCly.Cust_Cd + "R").Cust_Nm);
            int lShown = lClient.Messages.Count;
            // Messages are counted first so the check below proves the close shows nothing new.
            lFrm.Close(); // as its X does: the New File #, now taken by the copy, is not checked again
            Pump();
            // IsDisposed shows the close went through and was not held back on the New File #.
            Assert.True(lFrm.IsDisposed);
            Assert.Equal(lShown, lClient.Messages.Count);
            lClient.Logout();
         }
      }

      [Fact]
      public void TwoClientsAreMailedWithAnAttachmentLetteredAndLabelled()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lA = lClient.NewClient("E", "DESAI", "desai@example.in"), lB = lClient.NewClient("F", "GUPTA", "gupta@example.in");
            string lLocal = Path.Combine(Path.GetTempPath(), "note" + DateTime.Now.Ticks + ".txt");
            File.WriteAllText(lLocal, "computation enclosed");
            // The attachment is saved with the server first, since the screen's lvFiles lists the
            // server's files.
            lClient.Mgr.SaveFileWithServer(Path.GetFileName(lLocal), lLocal, true);
            FrmMlLblEml lFrm = lClient.Menu<FrmMlLblEml>("ClickMniUtlMailLbl");
            // Every listed client is unticked except the two made here.
            foreach (ListViewItem i in ((ListView)Field(lFrm, "lvClients")).Items)
               i.Checked = ((Mst_Cly_Off)i.Tag).Cust_Id == lA.Cust_Id || ((Mst_Cly_Off)i.Tag).Cust_Id == lB.Cust_Id;
            ((ListView)Field(lFrm, "lvFiles")).Items.Cast<ListViewItem>().Single(i => i.Text == Path.GetFileName(lLocal)).Selected = true;
            ((TextBox)Field(lFrm, "tbSubj")).Text = "Return filed";
            // The Outbox is read only for mails written from this moment, less a second, so an
            // .eml left by an earlier run is not taken for this one.
            DateTime lBefore = DateTime.Now.AddSeconds(-1);

            Handler(lFrm, "btnEmail_Click");
            Handler(lFrm, "btnMail_Click");
            Handler(lFrm, "btnLabel_Click");

            // The newest .eml written since lBefore in the Outbox under the base folder is taken
            // as the mail just sent.
            string lMail = File.ReadAllText(new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Outbox")).GetFiles("*.eml")
               .Where(f => f.LastWriteTime >= lBefore).OrderBy(f => f.LastWriteTime).Last().FullName);
            Assert.Contains("desai@example.in", lMail);
            Assert.Contains("gupta@example.in", lMail);
            Assert.Contains("filename=\"" + Path.GetFileName(lLocal) + "\"", lMail);
            // The attachment's content appears in the mail as Base64 of its UTF-8 text.
            Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("computation enclosed")), lMail);
            Assert.Equal(2, lClient.Reports.Count);
            Assert.All(lClient.Reports, r => Assert.True(r.Contains("DESAI") && r.Contains("GUPTA")));
            File.Delete(lLocal);
            lClient.Logout();
         }
      }

      [Fact]
      public void InwardEntryIsKept()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lCly = Current(lClient, "I");
            FrmUtlInOut lFrm = lClient.Menu<FrmUtlInOut>("ClickMniUtlInOut");
            DataGridView lDgv = (DataGridView)Field(lFrm, "dgvInw");
            // The grid's last row is its empty new row, so typing there adds an entry.
            int lRow = lDgv.Rows.Count - 1;
            // answered: Yes picked in its list
            Type(lDgv, lRow, "dgvcIRef_No", "ITO/42", "dgvcIDoc_Type", "Notice", "dgvcIDoc_Dt_Str", "01/06/2008", "dgvcIRsponded_YN", "Yes");

            // When saving fails, the messages shown become the failure text.
            Assert.True(Save(lFrm), string.Join(" | ", lClient.Messages));

            Anx_InOut lIn = Assert.Single(lClient.Mgr.ITax.InOutRetrieve(new InOutInfo()).InMn.Where(i => i.Cust_Id == lCly.Cust_Id));
            // Both values are compared as one array so a failure shows them together; Yes picked
            // in the list is stored as 2.
            Assert.Equal(new object[] { "ITO/42", 2 }, new object[] { lIn.Ref_No, lIn.Rsponded_YN });
            lClient.Logout();
         }
      }

      /// <summary>Types into the row's cell through the grid's own editing, as the user does.</summary>
      private static string[] Appointments(FrmUtlAppntmt pFrm, params Mst_Cly_Off[] pClients)
      {
         // Gives, in grid order, the appointments of the given clients as date, File # and purpose
         // joined by spaces; rows bound to no Misc_Appntmnt, such as the new row, and other
         // clients' appointments are skipped.
         return ((DataGridView)Field(pFrm, "dgvAppntmnt")).Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as Misc_Appntmnt)
            .Where(a => a != null && pClients.Any(c => c.Cust_Id == a.Cust_Id)).Select(a => a.A_Date_Str + " " + a.Cust_Cd + " " + a.A_Purpose).ToArray();
      }

      [Fact]
      public void ThreeAppointmentsTypedByAdminComeBackAndFilterShowsTheChosenDates()
      {
         using (MdiClient lClient = new MdiClient())
         {
            Mst_Cly_Off lA = lClient.NewClient("P", "PATIL"), lB = lClient.NewClient("Q", "QURESHI");
            FrmUtlAppntmt lFrm = lClient.Menu<FrmUtlAppntmt>("ClickMniUtlAppntmt");
            DataGridView lDgv = (DataGridView)Field(lFrm, "dgvAppntmnt");
            foreach (string[] a in new[] { new[] { "10/06/2008", lA.Cust_Cd, "Sign return" }, new[] { "20/07/2008", lB.Cust_Cd, "Audit" }, new[] { "05/08/2008", lA.Cust_Cd, "Notice" } })
               Type(lDgv, lDgv.Rows.Count - 1, "dgvcA_Date_Str", a[0], "dgvcCust_Cd", a[1], "dgvcA_Purpose", a[2]);
            Handler(lFrm, "ClickBtnSave");
            Assert.True(lFrm.IsDisposed, string.Join(" | ", lClient.Messages));

            lFrm = lClient.Menu<FrmUtlAppntmt>("ClickMniUtlAppntmt");
            // Reopening reads the three appointments back from the server in the order they were
            // typed.
            Assert.Equal(new[] { "10/06/2008 " + lA.Cust_Cd + " Sign return", "20/07/2008 " + lB.Cust_Cd + " Audit", "05/08/2008 " + lA.Cust_Cd + " Notice" }, Appointments(lFrm, lA, lB));
            MdiClient.Type(lFrm, "tbFrom", "01/07/2008", "ValidatingDate");
            MdiClient.Type(lFrm, "tbTo", "31/07/2008", "ValidatingDate");
            Handler(lFrm, "ClickBtnFilter");
            // From 01/07/2008 to 31/07/2008, dates read day first, the filter leaves only the
            // 20/07/2008 appointment.
            Assert.Equal(new[] { "20/07/2008 " + lB.Cust_Cd + " Audit" }, Appointments(lFrm, lA, lB));
            lClient.Logout();
         }
      }

      [Fact]
      public void AParticularDeletedWithTheDeleteKeyIsDeletedOnSave()
      {
         using (MdiClient lClient = new MdiClient())
         {
            // The ticks make the description unique, so the row can be found among particulars
            // left by earlier runs.
            string lDesc = "ALLOWANCE " + DateTime.Now.Ticks % 100000;
            FrmMstPartic lFrm = lClient.Menu<FrmMstPartic>("ClickMniMstPartic");
            DataGridView lDgv = (DataGridView)Field(lFrm, "dgvMstPartic");
            Type(lDgv, lDgv.Rows.Count - 1, "dgvcModul_Categ", "Salary", "dgvcPartic_Desc", lDesc);
            // DoSave returns whether it saved; the screen is then opened again and the row found
            // by its description.
            Assert.True((bool)Call(lFrm, "DoSave", true), string.Join(" | ", lClient.Messages));
            lFrm = lClient.Menu<FrmMstPartic>("ClickMniMstPartic");
            lDgv = (DataGridView)Field(lFrm, "dgvMstPartic");
            DataGridViewRow lRow = lDgv.Rows.Cast<DataGridViewRow>().Single(r => lDesc.Equals(r.Cells["dgvcPartic_Desc"].Value));
            // the row picked, then the Delete key
            lDgv.Focus();
            // The grid needs the focus, its current cell on the row and that row alone selected
            // for the Delete key to remove it.
            lDgv.CurrentCell = lRow.Cells["dgvcPartic_Desc"];
            lDgv.ClearSelection();
            lRow.Selected = true;
            // the key as the X server hands it to the grid (Mono's own queue: no window manager gives the focus here)
            System.Reflection.Assembly lSwf = typeof(Control).Assembly;
            // XplatUI and its PostMessage are non-public in Mono's System.Windows.Forms, so both
            // are found by reflection; the message goes to the grid's handle with the Delete key
            // as its parameter.
            lSwf.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null,
               new[] { typeof(IntPtr), lSwf.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null)
               .Invoke(null, new object[] { lDgv.Handle, Enum.ToObject(lSwf.GetType("System.Windows.Forms.Msg"), 0x100), (IntPtr)(int)Keys.Delete, IntPtr.Zero });
            // Lets the grid handle the posted key before the save.
            Pump();
            Assert.True((bool)Call(lFrm, "DoSave", true), string.Join(" | ", lClient.Messages));

            // The description missing from the server's particulars shows the deletion was saved,
            // not only taken off the grid.
            Assert.DoesNotContain(lClient.Mgr.ITax.MstParticRetrieve(new MstParticInfo()).MstPartic_Data, p => p.Partic_Desc == lDesc);
            lClient.Logout();
         }
      }

      [Fact]
      public void LibraryEntryIsKept()
      {
         using (MdiClient lClient = new MdiClient())
         {
            // Ticks ending 04821 give B4821; the code is already upper case, so typing it lowered
            // tests the screen's capitalising.
            string lCd = "B" + DateTime.Now.Ticks % 100000;
            FrmUtlLibrary lFrm = lClient.Menu<FrmUtlLibrary>("ClickMniUtlLibrry");
            DataGridView lDgv = (DataGridView)Field(lFrm, "dgvLibrry");
            int lRow = lDgv.Rows.Count - 1;
            // code and category are typed in small letters: the screen capitalises them
            Type(lDgv, lRow, "dgvcBook_Cd", lCd.ToLower(), "dgvcBook_Title", "Income Tax Act", "dgvcCategory", "law");

            Assert.True(Save(lFrm), string.Join(" | ", lClient.Messages));

            // The stored code matches lCd and the category reads LAW, while the title is kept as
            // typed.
            Assert.Contains(lClient.Mgr.ITax.LibrryRetrieve().Librry, b => b.Book_Cd == lCd && b.Book_Title == "Income Tax Act" && b.Category == "LAW");
            lClient.Logout();
         }
      }
   }
}
