/*
 * Takes a user code and password and passes them to the manager's access management. The form
 * closes only once IsLoggedIn reports success; after a failure or an exception it stays open for
 * another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrileNex.Apps0910.Forms {
	/// <summary>
	/// Asks the user code and password and logs in through the client's access management.
	/// A failed login is shown and the form stays open for another try.
	/// </summary>
	class FrmLogin : Form {
		private Label lblUsr;
		private Label lblPwd;
		private TextBox tbUsr;
		private TextBox tbPwd;
		private Button btnLogin;
		private Button btnCancel;

		private MdiManager mServices = null;

		public FrmLogin(MdiManager pServices) {
			mServices = pServices;
			InitializeComponent();
			Library.Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
		}

		private void ClickLogin(object sender, EventArgs e) {
			try {
				mServices.AccessMgmt.Login(tbUsr.Text.Trim(), tbPwd.Text);
				if (mServices.AccessMgmt.IsLoggedIn) {
					Close();
					return;
				}
			} catch (Exception ex) {
				mServices.DisplayException(ex);
			}
			// Reached only when the login failed or threw: the password is cleared and focus goes
			// back to the user code, which its box upper-cases.
			tbPwd.Clear();
			tbUsr.Focus();
		}

		private void ClickCancel(object sender, EventArgs e) {
			Close();
		}

		private void InitializeComponent() {
			lblUsr = new Label();
			lblPwd = new Label();
			tbUsr = new TextBox();
			tbPwd = new TextBox();
			btnLogin = new Button();
			btnCancel = new Button();
			SuspendLayout();
			lblUsr.Location = new Point(20, 23);
			lblUsr.Size = new Size(90, 20);
			lblUsr.Text = "User Code";
			lblPwd.Location = new Point(20, 55);
			lblPwd.Size = new Size(90, 20);
			lblPwd.Text = "Password";
			tbUsr.Location = new Point(115, 20);
			tbUsr.Size = new Size(160, 20);
			tbUsr.CharacterCasing = CharacterCasing.Upper;
			tbPwd.Location = new Point(115, 52);
			tbPwd.Size = new Size(160, 20);
			tbPwd.PasswordChar = '*';
			btnLogin.Location = new Point(115, 90);
			btnLogin.Size = new Size(75, 25);
			btnLogin.Text = "&Login";
			btnLogin.Click += new EventHandler(ClickLogin);
			btnCancel.Location = new Point(200, 90);
			btnCancel.Size = new Size(75, 25);
			btnCancel.Text = "&Cancel";
			btnCancel.Click += new EventHandler(ClickCancel);
			AcceptButton = btnLogin;
			CancelButton = btnCancel;
			ClientSize = new Size(300, 135);
			Controls.AddRange(new Control[] { lblUsr, tbUsr, lblPwd, tbPwd, btnLogin, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Login";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
