/*
 * Lets an administrator choose what to restore, pick a backup file and confirm, then sends the
 * file's bytes with the chosen options to the server's remote Restore call. ClickBtnRestore makes
 * those checks in order and stops at the first refusal. Restore only does the transfer, so it can
 * also be called without the dialogs. Every failure is caught and shown through the client
 * interface.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.Apps0910.Forms {
	/// <summary>
	/// ADMIN > Restore Backed-up Data: the server's database (and, if chosen, its output files)
	/// replaced from a file made by Utilities > Backup All. The server ends the sessions of all the
	/// other users first.
	/// </summary>
	internal class FrmRestore : Form {
		/// <summary>
		/// Holds the MdiManager passed to the constructor, used here only through iClientInterface.
		/// </summary>
		private iClientInterface mClientInterface = null;

		private CheckBox cbxData;
		private CheckBox cbxReports;
		private Button btnRestore;

		public FrmRestore(MdiManager pServices) {
			mClientInterface = pServices;
			InitializeComponent();
			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
			Utils_Gui.SetButtonProperties(btnRestore, "Restore the Server's DATA from a BACKUP File . . .",
				false, ConstBttn.KlrSave, ConstBttn.sImgLoad, Cursors.Hand);
		}

		/// <summary>The server's data (pData) and output files (pReports) replaced from the backup file.</summary>
		public void Restore(string pFileName, bool pData, bool pReports) {
			RestoreOptions lOptions = new RestoreOptions();
			lOptions.mRestoreTax = pData;
			lOptions.mRestoreReports = pReports;
			// The whole backup file is read into memory and sent in one remote call. A read or
			// server failure throws to the caller, which ClickBtnRestore catches and shows.
			mClientInterface.Connection.RemoteObject.Restore(lOptions, File.ReadAllBytes(pFileName));
		}

		private void ClickBtnRestore(object sender, EventArgs e) {
			// Both boxes start checked. With both cleared there is nothing to restore, so no file
			// is asked for.
			if (!cbxData.Checked && !cbxReports.Checked) {
				MessageBox.Show("Nothing Selected to Restore . . .", "Restore What  ??",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			OpenFileDialog lDialog = new OpenFileDialog();
			lDialog.Title = "Open Backup File :";
			lDialog.DefaultExt = "bk";
			lDialog.CheckFileExists = true;
			if (lDialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			if (MessageBox.Show("RESTORE Replaces ALL the DATA on the Server with the BACKUP . . . and \n\nOther USERS will be Thrown Out of the Server !!",
					"About to Start RESTORE Procedure !!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK) {
				return;
			}
			try {
				// The cursor is also reset in the catch block, because an exception skips the
				// reset after Restore.
				Cursor.Current = Cursors.WaitCursor;
				Restore(lDialog.FileName, cbxData.Checked, cbxReports.Checked);
				Cursor.Current = Cursors.Default;
				MessageBox.Show("RESTORE Done from the File . . .\n" + lDialog.FileName, "RESTORE Successful !!",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			} catch (Exception pExc) {
				Cursor.Current = Cursors.Default;
				mClientInterface.DisplayException(pExc);
			}
		}

		#region Layout
		private void InitializeComponent() {
			cbxData = new CheckBox();
			cbxReports = new CheckBox();
			btnRestore = new Button();
			SuspendLayout();
			cbxData.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
			cbxData.Location = new Point(80, 30);
			cbxData.Size = new Size(260, 20);
			cbxData.Text = "Restore DATA  [IT, Fa, Bill etc.]";
			cbxData.Checked = true;
			cbxReports.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
			cbxReports.Location = new Point(80, 60);
			cbxReports.Size = new Size(260, 20);
			cbxReports.Text = "Restore O/p Files";
			cbxReports.Checked = true;
			btnRestore.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
			btnRestore.Location = new Point(140, 100);
			btnRestore.Size = new Size(120, 25);
			btnRestore.Text = "Restore";
			btnRestore.Click += new EventHandler(ClickBtnRestore);
			ClientSize = new Size(401, 150);
			Controls.AddRange(new Control[] { cbxData, cbxReports, btnRestore });
			Font = new Font("Verdana", 8.25F);
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = " Restore Backed-up Data";
			ResumeLayout(false);
		}
		#endregion
	}
}
