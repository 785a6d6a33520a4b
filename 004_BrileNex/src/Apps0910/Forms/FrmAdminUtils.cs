/*
 * An administrator window with two tabs: one renames or deletes a client's File #, the other sets
 * a client's password and return-finalised flag. When the window is shown, RetrieveData builds the
 * File # list form and a client group helper. The File # boxes' Validating handlers open that list
 * so a client can be picked, and the buttons look clients up through the list's indexer before
 * calling the data manager. After each successful change the list is rebuilt, so later lookups see
 * the new data. A closing flag and the ValidateChildren override stop validation from running
 * while the window closes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BrileNex.Apps0910.Forms {
	class FrmAdminUtils : Form {
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private TabControl tabControl;
        private TabPage tpChangeFileNo;
        private Button btnDeleteFileNo;
        private Label lblChangeFileNoNew;
        private Label lblChangeFileNoOld;
        private TextBox tbChangeFileNoOld;
        private Button btnChangeFileNo;
        private TextBox tbChangeFileNoNew;
        private TabPage tpLockFileNo;
        private Label lblLockFileNoPwd;
        private Label lblLockFileNo;
        private Button btnLockFileNo;
        private CheckBox cbxLockFileNoRetFnl;
        private TextBox tbLockFileNoPwd;
        private TextBox tbLockFileNo;


        /// <summary>
        /// Source of the data manager (its ITax member) and of DisplayException, which reports
        /// every caught error here.
        /// </summary>
        private iClientInterface mClientInterface = null;
        private ITax0910.Forms.iGuiITax mDataMngr = null;

		private ITax0910.Data.ClientGroupHelper mClyGrpHelper = null;
		/// <summary>
		/// Stays null until the window is first shown, and the Validating handlers return early
		/// while it is null. RetrieveData replaces it with a fresh instance after each change.
		/// </summary>
		private ITax0910.Forms.FrmFileNoList mFrmFileNo = null;
		/// <summary>
		/// Set only by FrmClosing. Once it is true, both Validating handlers return at once.
		/// </summary>
		private bool mClosing = false;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The data manager is read from the client interface first. CustomInitialize has to run
		/// after InitializeComponent because it styles buttons and tab pages that
		/// InitializeComponent creates.
		/// </summary>
		public FrmAdminUtils(iClientInterface pClientInterface) {
			mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
			InitializeComponent();
			CustomInitialize();
		}
		private void CustomInitialize() {
			this.SuspendLayout();

			Apps0910.Library.Utils_Gui.SetFormProperties(this, Forms.ConstantsGui.KlrForm, null, null);
            Library.Utils_Gui.SetButtonProperties(btnChangeFileNo, "Change the Selected FILE # with the new FILE # . . .", false, Library.ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Library.Utils_Gui.SetButtonProperties(btnLockFileNo, "Set the Password / Return Finalised Status for the Selected FILE # . . .", false, Library.ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Library.Utils_Gui.SetButtonProperties(btnDeleteFileNo, "Delete the Selected FILE # along with the Related DATA . . .", false, Library.ConstBttn.KlrDelete, "btnDelete", Cursors.Hand);
			TabPage[] temp = { tpChangeFileNo, tpLockFileNo };
			Library.Utils_Gui.SetTabPgKlr(temp, Forms.ConstantsGui.KlrScrn_DE, "");
			this.ResumeLayout(false);
		}
		private void ShownFrmAdminUtils(object sender, EventArgs e) {
			// The File # list is built here rather than in the constructor, so it is null until
			// the Shown event fires.
			RetrieveData();
		}
        /// <summary>
        /// Each call builds a new list form and helper, replacing the old ones, so lookups reflect
        /// changes just saved. If the list's constructor throws, the previous list is kept and the
        /// error is displayed.
        /// </summary>
        private void RetrieveData() {
            try {
                mFrmFileNo = new BrileNex.ITax0910.Forms.FrmFileNoList(mClientInterface, false);
                mClyGrpHelper = new ITax0910.Data.ClientGroupHelper(mFrmFileNo.Clients, mFrmFileNo.Groups);
            } catch(Exception ex) {
                mClientInterface.DisplayException(ex);
            }
		}

        /// <summary>
        /// Shared by the Old File # and Lock File # boxes. It never cancels the event, so focus
        /// always moves on; the box ends up holding either a chosen client's code or nothing.
        /// </summary>
        private void VldtgCustCd(object sender, CancelEventArgs e) {
            if (mClosing || mFrmFileNo == null) return;
            TextBox tbxSender = (TextBox)sender;

			// Opens the list with the typed text as its argument. The choice is read back from
			// SelectedClient, where null means nothing was picked.
			mFrmFileNo.ShowDialog(tbxSender.Text);
			if(mFrmFileNo.SelectedClient != null) {
				tbxSender.Text = mFrmFileNo.SelectedClient.Cust_Cd;
                if (tbxSender == tbLockFileNo) {
                    // Only the Lock tab's box also loads the client's stored password and
                    // finalised flag into the controls below it.
                    tbLockFileNoPwd.Text = mFrmFileNo.SelectedClient.RVak;
                    cbxLockFileNoRetFnl.Checked = mFrmFileNo.SelectedClient.ReturnIsFinalised;
                }
			} else {
				tbxSender.Text = string.Empty;
                if (tbxSender == tbLockFileNo) {
                    tbLockFileNoPwd.Text = string.Empty;
                    cbxLockFileNoRetFnl.Checked = false;
                }
            }
		}
        /// <summary>
        /// Once the screen is closing the File # boxes are not checked, so closing neither opens the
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
            return Library.Utils_Gui.OnMono || base.ValidateChildren();
        }
        private void ClickBtnChangeFileNo(object sender, EventArgs e) {
            // The client to change is looked up by the Old File # text, as Deletion does. An unknown
            // or empty File # gives null and falls to the error message.
            ITax0910.Data.Mst_Cly_Off client = mFrmFileNo[tbChangeFileNoOld.Text];
            if (client != null) {
                if (Library.UtilsString.HasContent(tbChangeFileNoNew.Text)) {
                    // The success message and refresh appear only when ChangeFileNo returns true.
                    // A false result shows nothing, and the old File # stays in the box.
                    bool updated = mDataMngr.ChangeFileNo(client.Cust_Id, tbChangeFileNoNew.Text);
                    if (updated) {
                        System.Windows.Forms.MessageBox.Show("FILE # was Successfully Modified !!", "Successfully Updated !!",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.RetrieveData();
                    }
                } else {
                    System.Windows.Forms.MessageBox.Show("FILE # Can Not be Empty !!\n\nPlease Assign a NEW FILE # & Continue . . .", "Empty FILE #  ??",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } else {
                System.Windows.Forms.MessageBox.Show("No FILE # Selected for Modification . . .", "Empty FILE #  ??",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The New File # box keeps focus until its text passes both checks: it must match
        /// rgxCustCd and must not already belong to a client in the list.
        /// </summary>
        private void VlgTbChangeFileNoNew(object sender, CancelEventArgs e) {
            if (mClosing || mFrmFileNo == null) return;
            if (!Library.FormatHelper.rgxCustCd.IsMatch(tbChangeFileNoNew.Text)) {
                e.Cancel = true;
                MessageBox.Show("Invalid Characters in FILE #  !!\n\n[ Allowed only A-Z & 0-9 ],   Please Correct & Proceed  . . .", "Invalid File # !!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else if (mFrmFileNo[tbChangeFileNoNew.Text] != null) {
                e.Cancel = true;
                MessageBox.Show("This New File # is Already assigned to another Client !!", "Duplicate File # !!  S o r r y . . .",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Saves the password and finalised flag for the client named in the Lock File # box. An
        /// empty box and an unknown code each show their own error.
        /// </summary>
        private void ClickBtnLockFileNo(object sender, EventArgs e) {
            if (Library.UtilsString.HasContent(tbLockFileNo.Text)) {
                ITax0910.Data.Mst_Cly_Off client = mFrmFileNo[tbLockFileNo.Text];
                if (client != null) {
                    // The client object from the list is changed in place before being passed to
                    // LockFileNo, and the list is rebuilt straight afterwards.
                    client.RVak = tbLockFileNoPwd.Text;
                    // The stored flag is 2 when the box is ticked and 1 when it is not, so ticking
                    // "Return Finalised" saves 2.
                    client.Ret_Fynlsd_YN = cbxLockFileNoRetFnl.Checked ? 2 : 1;
                    mDataMngr.LockFileNo(client);
                    RetrieveData();
                    MessageBox.Show("File # '" + tbLockFileNo.Text + "' Updated . . .", "Successfully Updated !!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                } else {
                    MessageBox.Show("Select a Valid FILE # & Continue . . .", "Invalid FILE # . . .",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } else {
                MessageBox.Show("FILE # can Not be Empty !!", "Select FILE # . . .",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpChangeFileNo = new System.Windows.Forms.TabPage();
            this.btnDeleteFileNo = new System.Windows.Forms.Button();
            this.lblChangeFileNoNew = new System.Windows.Forms.Label();
            this.lblChangeFileNoOld = new System.Windows.Forms.Label();
            this.tbChangeFileNoOld = new System.Windows.Forms.TextBox();
            this.btnChangeFileNo = new System.Windows.Forms.Button();
            this.tbChangeFileNoNew = new System.Windows.Forms.TextBox();
            this.tpLockFileNo = new System.Windows.Forms.TabPage();
            this.lblLockFileNoPwd = new System.Windows.Forms.Label();
            this.lblLockFileNo = new System.Windows.Forms.Label();
            this.btnLockFileNo = new System.Windows.Forms.Button();
            this.cbxLockFileNoRetFnl = new System.Windows.Forms.CheckBox();
            this.tbLockFileNoPwd = new System.Windows.Forms.TextBox();
            this.tbLockFileNo = new System.Windows.Forms.TextBox();
            this.tabControl.SuspendLayout();
            this.tpChangeFileNo.SuspendLayout();
            this.tpLockFileNo.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "bk";
            this.openFileDialog.Filter = "iTax Backup|*.bk";
            this.openFileDialog.Title = "Select Backup File for Restore";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "bk";
            this.saveFileDialog.Title = "Save Backup File As";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpChangeFileNo);
            this.tabControl.Controls.Add(this.tpLockFileNo);
            this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.Location = new System.Drawing.Point(14, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(489, 248);
            this.tabControl.TabIndex = 1;
            // 
            // tpChangeFileNo
            // 
            this.tpChangeFileNo.Controls.Add(this.btnDeleteFileNo);
            this.tpChangeFileNo.Controls.Add(this.lblChangeFileNoNew);
            this.tpChangeFileNo.Controls.Add(this.lblChangeFileNoOld);
            this.tpChangeFileNo.Controls.Add(this.tbChangeFileNoOld);
            this.tpChangeFileNo.Controls.Add(this.btnChangeFileNo);
            this.tpChangeFileNo.Controls.Add(this.tbChangeFileNoNew);
            this.tpChangeFileNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpChangeFileNo.Location = new System.Drawing.Point(4, 22);
            this.tpChangeFileNo.Name = "tpChangeFileNo";
            this.tpChangeFileNo.Padding = new System.Windows.Forms.Padding(3);
            this.tpChangeFileNo.Size = new System.Drawing.Size(481, 222);
            this.tpChangeFileNo.TabIndex = 0;
            this.tpChangeFileNo.Text = "Alter File #";
            this.tpChangeFileNo.UseVisualStyleBackColor = true;
            // 
            // btnDeleteFileNo
            // 
            this.btnDeleteFileNo.Location = new System.Drawing.Point(294, 173);
            this.btnDeleteFileNo.Name = "btnDeleteFileNo";
            this.btnDeleteFileNo.Size = new System.Drawing.Size(141, 25);
            this.btnDeleteFileNo.TabIndex = 6;
            this.btnDeleteFileNo.Text = "Delete  File #";
            this.btnDeleteFileNo.UseVisualStyleBackColor = true;
            this.btnDeleteFileNo.Click += new System.EventHandler(this.btnClientDelete_Click);
            // 
            // lblChangeFileNoNew
            // 
            this.lblChangeFileNoNew.AutoSize = true;
            this.lblChangeFileNoNew.Location = new System.Drawing.Point(47, 87);
            this.lblChangeFileNoNew.Name = "lblChangeFileNoNew";
            this.lblChangeFileNoNew.Size = new System.Drawing.Size(75, 13);
            this.lblChangeFileNoNew.TabIndex = 5;
            this.lblChangeFileNoNew.Text = "New File #";
            // 
            // lblChangeFileNoOld
            // 
            this.lblChangeFileNoOld.AutoSize = true;
            this.lblChangeFileNoOld.Location = new System.Drawing.Point(52, 41);
            this.lblChangeFileNoOld.Name = "lblChangeFileNoOld";
            this.lblChangeFileNoOld.Size = new System.Drawing.Size(69, 13);
            this.lblChangeFileNoOld.TabIndex = 4;
            this.lblChangeFileNoOld.Text = "Old File #";
            // 
            // tbChangeFileNoOld
            // 
            this.tbChangeFileNoOld.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbChangeFileNoOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChangeFileNoOld.Location = new System.Drawing.Point(140, 37);
            this.tbChangeFileNoOld.MaxLength = 7;
            this.tbChangeFileNoOld.Name = "tbChangeFileNoOld";
            this.tbChangeFileNoOld.Size = new System.Drawing.Size(230, 20);
            this.tbChangeFileNoOld.TabIndex = 3;
            this.tbChangeFileNoOld.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // btnChangeFileNo
            // 
            this.btnChangeFileNo.Location = new System.Drawing.Point(50, 172);
            this.btnChangeFileNo.Name = "btnChangeFileNo";
            this.btnChangeFileNo.Size = new System.Drawing.Size(141, 25);
            this.btnChangeFileNo.TabIndex = 2;
            this.btnChangeFileNo.Text = "Change  File #";
            this.btnChangeFileNo.UseVisualStyleBackColor = true;
            this.btnChangeFileNo.Click += new System.EventHandler(this.ClickBtnChangeFileNo);
            // 
            // tbChangeFileNoNew
            // 
            this.tbChangeFileNoNew.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbChangeFileNoNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChangeFileNoNew.Location = new System.Drawing.Point(140, 83);
            this.tbChangeFileNoNew.MaxLength = 7;
            this.tbChangeFileNoNew.Name = "tbChangeFileNoNew";
            this.tbChangeFileNoNew.Size = new System.Drawing.Size(230, 20);
            this.tbChangeFileNoNew.TabIndex = 1;
            this.tbChangeFileNoNew.Validating += new System.ComponentModel.CancelEventHandler(this.VlgTbChangeFileNoNew);
            // 
            // tpLockFileNo
            // 
            this.tpLockFileNo.Controls.Add(this.lblLockFileNoPwd);
            this.tpLockFileNo.Controls.Add(this.lblLockFileNo);
            this.tpLockFileNo.Controls.Add(this.btnLockFileNo);
            this.tpLockFileNo.Controls.Add(this.cbxLockFileNoRetFnl);
            this.tpLockFileNo.Controls.Add(this.tbLockFileNoPwd);
            this.tpLockFileNo.Controls.Add(this.tbLockFileNo);
            this.tpLockFileNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpLockFileNo.Location = new System.Drawing.Point(4, 22);
            this.tpLockFileNo.Name = "tpLockFileNo";
            this.tpLockFileNo.Padding = new System.Windows.Forms.Padding(3);
            this.tpLockFileNo.Size = new System.Drawing.Size(481, 222);
            this.tpLockFileNo.TabIndex = 1;
            this.tpLockFileNo.Text = "Lock File #";
            this.tpLockFileNo.UseVisualStyleBackColor = true;
            // 
            // lblLockFileNoPwd
            // 
            this.lblLockFileNoPwd.AutoSize = true;
            this.lblLockFileNoPwd.Location = new System.Drawing.Point(37, 78);
            this.lblLockFileNoPwd.Name = "lblLockFileNoPwd";
            this.lblLockFileNoPwd.Size = new System.Drawing.Size(69, 13);
            this.lblLockFileNoPwd.TabIndex = 5;
            this.lblLockFileNoPwd.Text = "Password";
            // 
            // lblLockFileNo
            // 
            this.lblLockFileNo.AutoSize = true;
            this.lblLockFileNo.Location = new System.Drawing.Point(68, 38);
            this.lblLockFileNo.Name = "lblLockFileNo";
            this.lblLockFileNo.Size = new System.Drawing.Size(44, 13);
            this.lblLockFileNo.TabIndex = 4;
            this.lblLockFileNo.Text = "File #";
            // 
            // btnLockFileNo
            // 
            this.btnLockFileNo.Location = new System.Drawing.Point(169, 151);
            this.btnLockFileNo.Name = "btnLockFileNo";
            this.btnLockFileNo.Size = new System.Drawing.Size(142, 23);
            this.btnLockFileNo.TabIndex = 3;
            this.btnLockFileNo.Text = "Lock File #";
            this.btnLockFileNo.UseVisualStyleBackColor = true;
            this.btnLockFileNo.Click += new System.EventHandler(this.ClickBtnLockFileNo);
            // 
            // cbxLockFileNoRetFnl
            // 
            this.cbxLockFileNoRetFnl.AutoSize = true;
            this.cbxLockFileNoRetFnl.Location = new System.Drawing.Point(122, 117);
            this.cbxLockFileNoRetFnl.Name = "cbxLockFileNoRetFnl";
            this.cbxLockFileNoRetFnl.Size = new System.Drawing.Size(136, 17);
            this.cbxLockFileNoRetFnl.TabIndex = 2;
            this.cbxLockFileNoRetFnl.Text = "Return  Finalised";
            this.cbxLockFileNoRetFnl.UseVisualStyleBackColor = true;
            // 
            // tbLockFileNoPwd
            // 
            this.tbLockFileNoPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLockFileNoPwd.Location = new System.Drawing.Point(122, 75);
            this.tbLockFileNoPwd.MaxLength = 20;
            this.tbLockFileNoPwd.Name = "tbLockFileNoPwd";
            this.tbLockFileNoPwd.PasswordChar = '*';
            this.tbLockFileNoPwd.Size = new System.Drawing.Size(217, 20);
            this.tbLockFileNoPwd.TabIndex = 1;
            // 
            // tbLockFileNo
            // 
            this.tbLockFileNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbLockFileNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLockFileNo.Location = new System.Drawing.Point(122, 35);
            this.tbLockFileNo.MaxLength = 7;
            this.tbLockFileNo.Name = "tbLockFileNo";
            this.tbLockFileNo.Size = new System.Drawing.Size(217, 20);
            this.tbLockFileNo.TabIndex = 0;
            this.tbLockFileNo.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // FrmAdminUtils
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 272);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAdminUtils";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Administrator Utilities";
            this.Shown += new System.EventHandler(this.ShownFrmAdminUtils);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.tabControl.ResumeLayout(false);
            this.tpChangeFileNo.ResumeLayout(false);
            this.tpChangeFileNo.PerformLayout();
            this.tpLockFileNo.ResumeLayout(false);
            this.tpLockFileNo.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Deletes the client whose code is in the Old File # box, but only after the user answers
        /// Yes. The dialog title shows both the code and the client's name, for example "… File #
        /// 'A100'-(name) …".
        /// </summary>
        private void btnClientDelete_Click(object sender, EventArgs e) {
            string cust_Cd = tbChangeFileNoOld.Text;
			ITax0910.Data.Mst_Cly_Off temp = mFrmFileNo[cust_Cd];
			if(temp != null) {
				DialogResult result = MessageBox.Show(
					"The selected File # along with the related DATA will be DELETED permanently . . .\n\nAre you SURE about the Action  ??",
					" Delete selected File # '" + cust_Cd + "'-(" + temp.Cust_Nm + ") and all Related DATA  ! ! !", 
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question );
				if(result == DialogResult.Yes) {
                    try {
                        // On success the Old File # box is cleared and the list rebuilt, so the
                        // deleted code can no longer be found. Any exception is shown through the
                        // client interface, and the box keeps its text.
                        mDataMngr.ClientDelete(temp);
                        tbChangeFileNoOld.Text = "";
                        this.RetrieveData();
                    } catch (Exception ex) {
                        this.mClientInterface.DisplayException(ex);
                    }
				}
			} else {
				System.Windows.Forms.MessageBox.Show("No FILE # Selected for Deletion . . .", "Empty FILE #  ??",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }
	}
}
