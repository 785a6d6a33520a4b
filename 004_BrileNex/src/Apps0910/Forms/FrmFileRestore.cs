using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;

namespace BrileNex.Apps0910.Forms {
	/// <summary>
	/// ADMIN > Restore Single FILE #: a file made by Backup Single FILE # restored on the server as
	/// a new File #, or over an existing File # (its particulars and data replaced).
	/// </summary>
	internal class FrmFileRestore : Form {
		private iClientInterface mClientInterface = null;
		private FrmFileNoList mFrmFileNo = null;
		private bool mClosing = false;

		private Label lblFileNo;
		private TextBox tbFileNo;
		private CheckBox cbxOverwrite;
		private Button btnRestore;

		public FrmFileRestore(MdiManager pServices) {
			mClientInterface = pServices;
			InitializeComponent();
			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
			Utils_Gui.SetButtonProperties(btnRestore, "Restore a Backed-up FILE # as the FILE # given . . .",
				false, ConstBttn.KlrSave, ConstBttn.sImgSave, Cursors.Hand);
		}

		private void ShownFrm(object sender, EventArgs e) {
			RetrieveData();
		}

		/// <summary>The client list, read again after each restore so the checks see the new File #.</summary>
		private void RetrieveData() {
			try {
				mFrmFileNo = new FrmFileNoList(mClientInterface, false);
			} catch (Exception pExc) {
				mClientInterface.DisplayException(pExc);
			}
		}

		/// <summary>Over an existing File #: picked from the list, nothing picked clears the box.</summary>
		private void VldtgCustCd(object sender, CancelEventArgs e) {
			if (mFrmFileNo == null || mClosing) {
				return;
			}
			if (cbxOverwrite.Checked) {
				mFrmFileNo.ShowDialog(tbFileNo.Text);
				tbFileNo.Text = (mFrmFileNo.SelectedClient != null) ? mFrmFileNo.SelectedClient.Cust_Cd : string.Empty;
			} else if (tbFileNo.Text.Length > 0 && !FormatHelper.rgxCustCd.IsMatch(tbFileNo.Text)) {
				e.Cancel = true;
				MessageBox.Show("Invalid Characters in FILE #  !!\n\n[ Allowed only A-Z & 0-9 ],   Please Correct & Proceed  . . .",
					"Invalid File # !!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Once the screen is closing the File # box is not checked, so closing neither opens the
		/// File # list nor is refused.
		/// </summary>
		private void FrmClosing(object sender, FormClosingEventArgs e) {
			mClosing = true;
			e.Cancel = false;
		}

		/// <summary>
		/// Mono validates every box as the screen closes, before FormClosing; .NET only the one with
		/// the focus. Under Mono none is checked then.
		/// </summary>
		public override bool ValidateChildren() {
			return Utils_Gui.OnMono || base.ValidateChildren();
		}

		private void CheckedChangedOverwrite(object sender, EventArgs e) {
			tbFileNo.Text = string.Empty;
		}

		/// <summary>
		/// The backup file restored as the File # pCustCd: over the client pOver, or as a new
		/// client when pOver is null.
		/// </summary>
		public void Restore(string pFileName, string pCustCd, Mst_Cly_Off pOver) {
			FileRestoreOptions lOptions = new FileRestoreOptions();
			lOptions.Data = File.ReadAllBytes(pFileName);
			lOptions.NewCustCd = pCustCd;
			lOptions.Overwrite = (pOver != null);
			if (pOver != null) {
				lOptions.CustId = pOver.Cust_Id;
			}
			mClientInterface.Connection.RemoteObject.FileRestore(mClientInterface.AccessMgmt.Info.SessionKey, lOptions);
		}

		private void ClickBtnRestore(object sender, EventArgs e) {
			if (!UtilsString.HasContent(tbFileNo.Text) || mFrmFileNo == null) {
				MessageBox.Show("FILE # Can Not be Empty !!\n\nPlease Give the FILE # to Restore as & Continue . . .", "Empty FILE #  ??",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			Mst_Cly_Off lExisting = mFrmFileNo[tbFileNo.Text];
			if (!cbxOverwrite.Checked && lExisting != null) {
				MessageBox.Show("This New File # is Already assigned to another Client !!",
					"Duplicate File # !!  S o r r y . . .", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			if (cbxOverwrite.Checked && lExisting == null) {
				MessageBox.Show("No FILE # Selected to Restore over . . .", "Empty FILE #  ??",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			OpenFileDialog lDialog = new OpenFileDialog();
			lDialog.Title = "Open Backup File of a Single FILE # :";
			lDialog.DefaultExt = "bk";
			lDialog.CheckFileExists = true;
			if (lDialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			if (cbxOverwrite.Checked && MessageBox.Show("The DATA of FILE # " + tbFileNo.Text + " will be Replaced by the Backup . . .",
					"About to Restore over FILE # !!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK) {
				return;
			}
			try {
				Cursor.Current = Cursors.WaitCursor;
				Restore(lDialog.FileName, tbFileNo.Text, cbxOverwrite.Checked ? lExisting : null);
				Cursor.Current = Cursors.Default;
				MessageBox.Show("FILE # " + tbFileNo.Text + " was Successfully Restored !!", "RESTORE Successful !!",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				RetrieveData();
			} catch (Exception pExc) {
				Cursor.Current = Cursors.Default;
				mClientInterface.DisplayException(pExc);
			}
		}

		#region Layout
		private void InitializeComponent() {
			lblFileNo = new Label();
			tbFileNo = new TextBox();
			cbxOverwrite = new CheckBox();
			btnRestore = new Button();
			SuspendLayout();
			lblFileNo.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
			lblFileNo.Location = new Point(60, 38);
			lblFileNo.Size = new Size(110, 20);
			lblFileNo.Text = "Restore as File #";
			tbFileNo.CharacterCasing = CharacterCasing.Upper;
			tbFileNo.Location = new Point(175, 35);
			tbFileNo.MaxLength = 7;
			tbFileNo.Size = new Size(126, 20);
			tbFileNo.Validating += new CancelEventHandler(VldtgCustCd);
			cbxOverwrite.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
			cbxOverwrite.Location = new Point(60, 70);
			cbxOverwrite.Size = new Size(260, 20);
			cbxOverwrite.Text = "Restore over the existing File #";
			cbxOverwrite.CheckedChanged += new EventHandler(CheckedChangedOverwrite);
			btnRestore.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
			btnRestore.Location = new Point(140, 110);
			btnRestore.Size = new Size(120, 25);
			btnRestore.Text = "Restore  File #";
			btnRestore.Click += new EventHandler(ClickBtnRestore);
			ClientSize = new Size(401, 160);
			Controls.AddRange(new Control[] { lblFileNo, tbFileNo, cbxOverwrite, btnRestore });
			Font = new Font("Verdana", 8.25F);
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = " Restore Single FILE #";
			Shown += new EventHandler(ShownFrm);
			FormClosing += new FormClosingEventHandler(FrmClosing);
			ResumeLayout(false);
		}
		#endregion
	}
}
