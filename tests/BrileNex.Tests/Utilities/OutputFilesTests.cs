using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using BrileNex.ITax0910.Forms;
using static BrileNex.Tests.ITax.ITaxClient;

namespace BrileNex.Tests.Utilities
{
   /// <summary>Utilities > O/p File Maintenance: the files kept on the server, through the client window.</summary>
   [Collection("Server")]
   public class OutputFilesTests
   {
      /// <summary>Clicks the button whose handler opens a file dialog, and picks pPath in it as the user does.</summary>
      private static void PickFile(MdiClient pClient, Form pForm, string pHandler, string pPath)
      {
         // the window's own answering would close the dialog with OK but no file picked
         Timer lAnswer = (Timer)Field(pClient, "mTimer"), lPick = new Timer { Interval = 50 };
         lPick.Tick += delegate
         {
            Form lDlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.GetType().Name == "DialogForm");
            if (lDlg == null) return;
            lPick.Stop();
            FileDialog lFd = (FileDialog)Field(lDlg, "owner");
            ((ComboBox)Field(lFd, "fileNameComboBox")).Text = pPath;
            Call(lFd, "OnClickOpenSaveButton", lFd, EventArgs.Empty);
         };
         lAnswer.Stop();
         lPick.Start();
         try { Handler(pForm, pHandler); }
         finally { lPick.Dispose(); lAnswer.Start(); }
      }

      [Fact]
      public void AFileUploadedToTheServerIsListedViewedAndDeleted()
      {
         string lLocal = Path.Combine(Path.GetTempPath(), "opf" + DateTime.Now.Ticks + ".txt");
         File.WriteAllText(lLocal, "computation of total income");
         string lName = Path.GetFileName(lLocal);
         using (MdiClient lClient = new MdiClient())
         {
            FrmUtlOpMntnc lFrm = lClient.Menu<FrmUtlOpMntnc>("ClickMniUtlOpMntnc");
            ListView lFiles = (ListView)Field(lFrm, "lvFiles");
            PickFile(lClient, lFrm, "btnUploadToServer_Click", lLocal);
            Assert.Contains(lClient.Mgr.GetFilesSavedWithServer(), f => f.Name == lName);

            lFiles.Items.Cast<ListViewItem>().Single(i => i.Text == lName).Selected = true;
            Handler(lFrm, "ClickBtnLoad");
            Assert.Contains("computation of total income", Assert.Single(lClient.Reports));

            Handler(lFrm, "ClickBtnDelete");
            Assert.Contains(lClient.Messages, m => m.Contains("Delete Report File : " + lName));
            Assert.DoesNotContain(lFiles.Items.Cast<ListViewItem>(), i => i.Text == lName);
            Assert.DoesNotContain(lClient.Mgr.GetFilesSavedWithServer(), f => f.Name == lName);
            // no error shown on the way: only the licence notice at login and the delete question
            Assert.Equal(2, lClient.Messages.Count);
            lClient.Logout();
         }
         File.Delete(lLocal);
      }
   }
}
