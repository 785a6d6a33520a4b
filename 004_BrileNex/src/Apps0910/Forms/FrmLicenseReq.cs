/*
 * Collects the firm's details, the number of users and the modules wanted, and writes them as
 * plain text to a file the user picks. The constructor keeps the MdiManager as the client
 * interface, which supplies the current login info and shows errors. ClickBtnSave checks the firm
 * name, asks for a path, then writes RequestText(). RequestText reads the controls and the present
 * licence at the moment it is called.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.License0910.Data;

namespace BrileNex.Apps0910.Forms {
	/// <summary>
	/// ADMIN > License Request: writes the request for a licence (the firm's particulars, users and
	/// modules wanted, the licence the server runs under now) into a text file that the firm sends
	/// to the software house. It makes no key: only the software house issues a licence.
	/// </summary>
	internal class FrmLicenseReq : Form {
		private iClientInterface mClientInterface = null;

		private Label[] mLabels;
		private TextBox tbFirmName;
		private TextBox tbProprietor;
		private TextBox tbAddress;
		private TextBox tbPhone;
		private TextBox tbEmail;
		private TextBox tbAgent;
		private NumericUpDown nudUsers;
		private CheckedListBox clbModules;
		private Button btnSave;

		public FrmLicenseReq(MdiManager pServices) {
			mClientInterface = pServices;
			InitializeComponent();
			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
			Utils_Gui.SetButtonProperties(btnSave, "Save the License Request into a File to be sent to " + ConstCs.CsLcnsAcc + " . . .",
				false, ConstBttn.KlrSave, ConstBttn.sImgSave, Cursors.Hand);
		}

		/// <summary>The request as it is sent: one "name : value" line each.</summary>
		public string RequestText() {
			LoginInfo lInfo = mClientInterface.AccessMgmt.Info;
			StringBuilder lSb = new StringBuilder();
			lSb.AppendLine("LICENSE REQUEST");
			lSb.AppendLine("Software      : Ass-Yr. " + ConstantsYears.YearAss + ",  Version " + ConstCs.CsVersion);
			lSb.AppendLine("Date          : " + DateTime.Today.ToString("dd-MM-yyyy"));
			lSb.AppendLine("Firm Name     : " + tbFirmName.Text.Trim());
			lSb.AppendLine("Proprietor    : " + tbProprietor.Text.Trim());
			// A multi-line address is joined into one line, so "Main Road" and "City" become "Main
			// Road, City" and each field keeps a single line.
			lSb.AppendLine("Address       : " + tbAddress.Text.Trim().Replace(Environment.NewLine, ", "));
			lSb.AppendLine("Phone         : " + tbPhone.Text.Trim());
			lSb.AppendLine("e-Mail        : " + tbEmail.Text.Trim());
			lSb.AppendLine("Agent         : " + tbAgent.Text.Trim());
			lSb.AppendLine("Users         : " + nudUsers.Value);
			// The checked items are copied into a string array so String.Join can list them; with
			// none checked, the line ends after the colon.
			string[] lModules = new string[clbModules.CheckedItems.Count];
			clbModules.CheckedItems.CopyTo(lModules, 0);
			lSb.AppendLine("Modules       : " + String.Join(", ", lModules));
			// The Present line is written only when a login with a licence exists; when that
			// licence is not Valid, PendingCount is added to it.
			if (lInfo != null && lInfo.License != null) {
				lSb.AppendLine("Present       : " + lInfo.License.FirmName
					+ (lInfo.License.Valid ? "" : "  (Server Lives Left : " + lInfo.PendingCount + ")"));
			}
			return lSb.ToString();
		}

		private void ClickBtnSave(object sender, EventArgs e) {
			// The text is trimmed first so that a name made only of spaces counts as empty.
			if (!UtilsString.HasContent(tbFirmName.Text.Trim())) {
				MessageBox.Show("Firm Name Can Not be Empty !!", "Empty Firm Name  ??",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			SaveFileDialog lDialog = new SaveFileDialog();
			lDialog.Title = "Save License Request As :";
			lDialog.DefaultExt = "txt";
			lDialog.FileName = "LicenseRequest" + ConstantsYears.YearShort;
			lDialog.CheckPathExists = true;
			if (lDialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			try {
				File.WriteAllText(lDialog.FileName, RequestText());
				MessageBox.Show("License Request is saved in the File . . .\n" + lDialog.FileName
					+ "\n\nPlease send it to " + ConstCs.CsName + " at " + ConstCs.CsLcnsAcc,
					"License Request Saved !!", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} catch (Exception pExc) {
				// Write errors, such as a read-only target, go to the client's error display
				// instead of escaping the click handler.
				mClientInterface.DisplayException(pExc);
			}
		}

		#region Layout
		/// <summary>
		/// Names, tops and inputs are matched by index, so they must stay in the same order. The
		/// address gets a 60-pixel step (80 to 140) for its 50-pixel height, and each label sits 3
		/// pixels below its input's top.
		/// </summary>
		private void InitializeComponent() {
			string[] lNames = { "Firm Name", "Proprietor", "Address", "Phone", "e-Mail", "Agent", "No. of Users", "Modules" };
			int[] lTops = { 20, 50, 80, 140, 170, 200, 230, 260 };
			tbFirmName = new TextBox();
			tbProprietor = new TextBox();
			tbAddress = new TextBox();
			tbPhone = new TextBox();
			tbEmail = new TextBox();
			tbAgent = new TextBox();
			nudUsers = new NumericUpDown();
			clbModules = new CheckedListBox();
			btnSave = new Button();
			SuspendLayout();
			mLabels = new Label[lNames.Length];
			Control[] lInputs = { tbFirmName, tbProprietor, tbAddress, tbPhone, tbEmail, tbAgent, nudUsers, clbModules };
			for (int i = 0; i < lNames.Length; i++) {
				mLabels[i] = new Label();
				mLabels[i].Font = new Font("Verdana", 8.25F, FontStyle.Bold);
				mLabels[i].Location = new Point(20, lTops[i] + 3);
				mLabels[i].Size = new Size(105, 20);
				mLabels[i].Text = lNames[i];
				lInputs[i].Location = new Point(130, lTops[i]);
				lInputs[i].Size = new Size(300, 20);
				lInputs[i].TabIndex = i;
			}
			tbAddress.Multiline = true;
			tbAddress.Size = new Size(300, 50);
			nudUsers.Minimum = 1;
			nudUsers.Size = new Size(80, 20);
			clbModules.CheckOnClick = true;
			clbModules.Size = new Size(300, 125);
			clbModules.Items.AddRange(Enum.GetNames(typeof(LicenseModule)));
			btnSave.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
			btnSave.Location = new Point(160, 400);
			btnSave.Size = new Size(130, 25);
			btnSave.TabIndex = lNames.Length;
			btnSave.Text = "Save Request";
			btnSave.Click += new EventHandler(ClickBtnSave);
			ClientSize = new Size(450, 440);
			Controls.AddRange(mLabels);
			Controls.AddRange(lInputs);
			Controls.Add(btnSave);
			Font = new Font("Verdana", 8.25F);
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = " License Request";
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
