using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Forms;

namespace BrileNex.Apps0910.Forms {
	/// <summary>
	/// Utilities > Backup Single FILE #: the server's backup of one client (all its data) saved
	/// into a local file, which ADMIN > Restore Single FILE # reads back.
	/// </summary>
	internal class FrmFileBackup : Form {
		private iClientInterface mClientInterface = null;
		private FrmFileNoList mFrmFileNo = null;
		private bool mClosing = false;

		private Label lblFileNo;
		private TextBox tbFileNo;
		private Button btnBackup;

		public FrmFileBackup(MdiManager pServices) {
			mClientInterface = pServices;
			InitializeComponent();
			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
			Utils_Gui.SetButtonProperties(btnBackup, "Backup the DATA of the Selected FILE # into a File . . .",
				false, ConstBttn.KlrSave, ConstBttn.sImgSave, Cursors.Hand);
		}

		private void ShownFrm(object sender, EventArgs e) {
			try {
				mFrmFileNo = new FrmFileNoList(mClientInterface, false);
			} catch (Exception pExc) {
				mClientInterface.DisplayException(pExc);
			}
		}

		/// <summary>Picks the File # from the list; nothing picked clears the box.</summary>
		private void VldtgCustCd(object sender, CancelEventArgs e) {
			if (mFrmFileNo == null || mClosing) {
				return;
			}
			mFrmFileNo.ShowDialog(tbFileNo.Text);
			tbFileNo.Text = (mFrmFileNo.SelectedClient != null) ? mFrmFileNo.SelectedClient.Cust_Cd : string.Empty;
		}

		/// <summary>
		/// Once the screen is closing the File # box is not checked, so closing neither opens the
		/// File # list nor is refused.
		/// </summary>
		private void FrmClosing(object sender, FormClosingEventArgs e) {
			mClosing = true;
		}

		/// <summary>
		/// Mono validates every box as the screen closes, before FormClosing; .NET only the one with
		/// the focus. Under Mono none is checked then.
		/// </summary>
		public override bool ValidateChildren() {
			return Utils_Gui.OnMono || base.ValidateChildren();
		}

		/// <summary>The server's backup of the client written into the file.</summary>
		public void Backup(long pCustId, string pFileName) {
			// The bytes are fetched before the file is opened, so a failed call leaves the file untouched.
			byte[] lBytes = mClientInterface.Connection.RemoteObject.FileBackup(
				mClientInterface.AccessMgmt.Info.SessionKey, pCustId);
			File.WriteAllBytes(pFileName, lBytes);
		}

		private void ClickBtnBackup(object sender, EventArgs e) {
			if (!UtilsString.HasContent(tbFileNo.Text) || mFrmFileNo == null || mFrmFileNo.SelectedClient == null) {
				MessageBox.Show("No FILE # Selected for Backup . . .", "Empty FILE #  ??",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			SaveFileDialog lDialog = new SaveFileDialog();
			lDialog.Title = "Save Backup of FILE # " + tbFileNo.Text + " As :";
			lDialog.DefaultExt = "bk";
			lDialog.FileName = tbFileNo.Text;
			lDialog.CheckPathExists = true;
			if (lDialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			try {
				Cursor.Current = Cursors.WaitCursor;
				Backup(mFrmFileNo.SelectedClient.Cust_Id, lDialog.FileName);
				Cursor.Current = Cursors.Default;
				MessageBox.Show("BACKUP of FILE # " + tbFileNo.Text + " Done  &  File is copied on the specified Location  . . .\n"
					+ lDialog.FileName, "BACKUP Successful !!", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} catch (Exception pExc) {
				Cursor.Current = Cursors.Default;
				mClientInterface.DisplayException(pExc);
			}
		}

		#region Layout
		private void InitializeComponent() {
			lblFileNo = new Label();
			tbFileNo = new TextBox();
			btnBackup = new Button();
			SuspendLayout();
			lblFileNo.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
			lblFileNo.Location = new Point(60, 38);
			lblFileNo.Size = new Size(110, 20);
			lblFileNo.Text = "Backup File #";
			tbFileNo.CharacterCasing = CharacterCasing.Upper;
			tbFileNo.Location = new Point(175, 35);
			tbFileNo.MaxLength = 7;
			tbFileNo.Size = new Size(126, 20);
			tbFileNo.Validating += new CancelEventHandler(VldtgCustCd);
			btnBackup.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
			btnBackup.Location = new Point(140, 90);
			btnBackup.Size = new Size(120, 25);
			btnBackup.Text = "Backup  File #";
			btnBackup.Click += new EventHandler(ClickBtnBackup);
			ClientSize = new Size(401, 140);
			Controls.AddRange(new Control[] { lblFileNo, tbFileNo, btnBackup });
			Font = new Font("Verdana", 8.25F);
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = " Backup Single FILE #";
			Shown += new EventHandler(ShownFrm);
			FormClosing += new FormClosingEventHandler(FrmClosing);
			ResumeLayout(false);
		}
		#endregion
	}
}
