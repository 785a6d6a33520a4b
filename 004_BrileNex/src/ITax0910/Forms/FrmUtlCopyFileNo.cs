/*
 * Copies one client's file # to a new file # through a remote call, with a check box that decides
 * whether the data goes along. Shown loads the file # list dialog that the rest of the form relies
 * on. Leaving the Copy box opens that list so a client can be picked, which also suggests a new
 * number. The New box is checked for allowed characters and for a number already in use. The
 * button checks both boxes, runs the same New-box check again, sends the request, and on success
 * reloads the list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
	internal class FrmUtlCopyFileNo : Form
	{
        iClientInterface mClientInterface = null;
        ClientGroupHelper mClyGrpHelper = null;

        /// <summary>
        /// The list dialog is used both to pick the client and, through its indexer, to look up
        /// codes already taken; it stays null until Shown has loaded it.
        /// </summary>
        FrmFileNoList mFrmFileNo = null;
        /// <summary>
        /// Set only in FrmClosing; both Validating handlers return at once when it is true.
        /// </summary>
        bool mClosing = false;

        private Label lblFileNoNew;
        private Label lblCopyFileNoOld;
        private TextBox tbCopyFileNoOld;
        private Button btnCopyFileNo;
        private TextBox tbFileNoNew;
        private CheckBox cbxCopyData;
        private System.ComponentModel.IContainer components = null;

        public FrmUtlCopyFileNo(iClientInterface pClientInterface)
        {
            this.mClientInterface = pClientInterface;
            this.InitializeComponent();
            this.CustomInitialize();
        }
        private void CustomInitialize()
        {
            this.SuspendLayout();

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);

            Utils_Gui.SetButtonProperties(this.btnCopyFileNo, "Copy the DATA of Selected FILE # to new FILE # . . .",
                        false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);

            this.ResumeLayout(false);
        }
        private void ShownFrmCopy(object sender, EventArgs e)
        {
            this.RetrieveData();
        }
        private void RetrieveData()
        {
            try
            {
                // A new list is built on every call, so the reload after a copy works from a fresh
                // list.
                this.mFrmFileNo = new FrmFileNoList(mClientInterface, false);
                this.mClyGrpHelper = 
                    new ClientGroupHelper(this.mFrmFileNo.Clients, this.mFrmFileNo.Groups);
            }
            catch (Exception pExc)
            {
                // If the list cannot be built on the first call, mFrmFileNo stays null and both
                // validators do nothing.
                this.mClientInterface.DisplayException(pExc);
            }
        }
        private void VldtgCustCd(object sender, CancelEventArgs e)
        {
            if (this.mClosing || this.mFrmFileNo == null) return;
            // The handler works on whichever box raised the event; the copy-to-new suggestion
            // below runs only for tbCopyFileNoOld.
            TextBox lTextBox = (TextBox)sender;
            this.mFrmFileNo.ShowDialog(lTextBox.Text);

            if (this.mFrmFileNo.SelectedClient != null)
            {
                lTextBox.Text = this.mFrmFileNo.SelectedClient.Cust_Cd;

                // A picked code of 6 characters such as ABC123 suggests ABC123R, which is 7
                // characters, the boxes' MaxLength; a 7-character code gets no suggestion.
                if (lTextBox == this.tbCopyFileNoOld && this.mFrmFileNo.SelectedClient.Cust_Cd.Length < 7)
                {
                    this.tbFileNoNew.Text = this.mFrmFileNo.SelectedClient.Cust_Cd + "R";
                }
            }
            else lTextBox.Text = string.Empty;
        }
        private void ClickBtnCopyFileNo(object sender, EventArgs e)
        {
            if (!UtilsString.HasContent(this.tbCopyFileNoOld.Text))
            {
                MessageBox.Show("No FILE # Selected for Copying . . .", "Empty FILE #  ??",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (!UtilsString.HasContent(this.tbFileNoNew.Text))
            {
                MessageBox.Show("FILE # Can Not be Empty !!\n\nPlease Assign a NEW FILE # & Continue . . .", "Empty FILE #  ??",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The New-box rules are run here with fresh arguments, so no request is sent when the
            // number fails them, whether or not the box's own Validating ran.
            CancelEventArgs lVldtArgs = new CancelEventArgs();
            this.VldtgTbCopyFileNoNew(this.tbFileNoNew, lVldtArgs);
            if (lVldtArgs.Cancel) return;
            try
            {
                FileRestoreOptions lReqVo = new FileRestoreOptions();
                lReqVo.SessionKey = this.mClientInterface.AccessMgmt.Info.SessionKey;
                // The source is the client last selected in the list dialog; the text in
                // tbCopyFileNoOld is only checked for being empty.
                lReqVo.CustId = this.mFrmFileNo.SelectedClient.Cust_Id;
                lReqVo.NewCustCd = this.tbFileNoNew.Text;
                lReqVo.CopyData = this.cbxCopyData.Checked;

                // The session key is passed both as an argument and inside the options object.
                bool lDone = this.mClientInterface.Connection.RemoteObject
                        .FileRevise(this.mClientInterface.AccessMgmt.Info.SessionKey, lReqVo);

                if (lDone)
                {
                    MessageBox.Show("FILE # was Successfully Copied !!", "Successfully Copied !!",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The list is reloaded before the Copy box is cleared; the New box keeps its
                    // text.
                    this.RetrieveData();
                    this.tbCopyFileNoOld.Text = string.Empty;
                }
                else MessageBox.Show("FILE # could NOT be Copied !!", "Copy Failed !!",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception pExc)
            {
                this.mClientInterface.DisplayException(pExc);
            }
        }
        /// <summary>
        /// Once the screen is closing the File # boxes are not checked, so closing neither opens the
        /// File # list nor is refused.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            this.mClosing = true;
            e.Cancel = false;
        }
        /// <summary>
        /// Mono validates every box as the screen closes, before FormClosing; .NET only the one with
        /// the focus. Under Mono none is checked then.
        /// </summary>
        public override bool ValidateChildren()
        {
            return Utils_Gui.OnMono || base.ValidateChildren();
        }
        private void VldtgTbCopyFileNoNew(object sender, CancelEventArgs e)
        {
            if (this.mClosing || this.mFrmFileNo == null) return;
            if (!FormatHelper.rgxCustCd.IsMatch(this.tbFileNoNew.Text))
            {
                e.Cancel = true;
                MessageBox.Show("Invalid Characters in FILE #  !!\n\n[ Allowed only A-Z & 0-9 ],   Please Correct & Proceed  . . .",
                    "Invalid File # !!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if (this.mFrmFileNo[this.tbFileNoNew.Text] != null)
            {
                // The indexer returns a client when the typed code already belongs to one.
                e.Cancel = true;
                MessageBox.Show("This New File # is Already assigned to another Client !!",
                    "Duplicate File # !!  S o r r y . . .", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #region Mangaged Code .  .  .
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFileNoNew = new System.Windows.Forms.Label();
            this.lblCopyFileNoOld = new System.Windows.Forms.Label();
            this.tbCopyFileNoOld = new System.Windows.Forms.TextBox();
            this.btnCopyFileNo = new System.Windows.Forms.Button();
            this.tbFileNoNew = new System.Windows.Forms.TextBox();
            this.cbxCopyData = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblFileNoNew
            // 
            this.lblFileNoNew.AutoSize = true;
            this.lblFileNoNew.BackColor = System.Drawing.Color.Transparent;
            this.lblFileNoNew.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFileNoNew.Location = new System.Drawing.Point(100, 79);
            this.lblFileNoNew.Name = "lblFileNoNew";
            this.lblFileNoNew.Size = new System.Drawing.Size(75, 13);
            this.lblFileNoNew.TabIndex = 3;
            this.lblFileNoNew.Text = "New File #";
            // 
            // lblCopyFileNoOld
            // 
            this.lblCopyFileNoOld.AutoSize = true;
            this.lblCopyFileNoOld.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyFileNoOld.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCopyFileNoOld.Location = new System.Drawing.Point(95, 38);
            this.lblCopyFileNoOld.Name = "lblCopyFileNoOld";
            this.lblCopyFileNoOld.Size = new System.Drawing.Size(80, 13);
            this.lblCopyFileNoOld.TabIndex = 1;
            this.lblCopyFileNoOld.Text = "Copy File #";
            // 
            // tbCopyFileNoOld
            // 
            this.tbCopyFileNoOld.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbCopyFileNoOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbCopyFileNoOld.Location = new System.Drawing.Point(179, 34);
            this.tbCopyFileNoOld.MaxLength = 7;
            this.tbCopyFileNoOld.Name = "tbCopyFileNoOld";
            this.tbCopyFileNoOld.Size = new System.Drawing.Size(126, 20);
            this.tbCopyFileNoOld.TabIndex = 2;
            this.tbCopyFileNoOld.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgCustCd);
            // 
            // btnCopyFileNo
            // 
            this.btnCopyFileNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCopyFileNo.Location = new System.Drawing.Point(140, 199);
            this.btnCopyFileNo.Name = "btnCopyFileNo";
            this.btnCopyFileNo.Size = new System.Drawing.Size(120, 25);
            this.btnCopyFileNo.TabIndex = 6;
            this.btnCopyFileNo.Text = "Copy  File #";
            this.btnCopyFileNo.UseVisualStyleBackColor = true;
            this.btnCopyFileNo.Click += new System.EventHandler(this.ClickBtnCopyFileNo);
            // 
            // tbFileNoNew
            // 
            this.tbFileNoNew.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbFileNoNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbFileNoNew.Location = new System.Drawing.Point(179, 75);
            this.tbFileNoNew.MaxLength = 7;
            this.tbFileNoNew.Name = "tbFileNoNew";
            this.tbFileNoNew.Size = new System.Drawing.Size(126, 20);
            this.tbFileNoNew.TabIndex = 4;
            this.tbFileNoNew.Validating += new System.ComponentModel.CancelEventHandler(this.VldtgTbCopyFileNoNew);
            // 
            // cbxCopyData
            // 
            this.cbxCopyData.AutoSize = true;
            this.cbxCopyData.BackColor = System.Drawing.Color.Transparent;
            this.cbxCopyData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxCopyData.Checked = true;
            this.cbxCopyData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCopyData.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbxCopyData.Location = new System.Drawing.Point(101, 119);
            this.cbxCopyData.Name = "cbxCopyData";
            this.cbxCopyData.Size = new System.Drawing.Size(100, 17);
            this.cbxCopyData.TabIndex = 5;
            this.cbxCopyData.Text = "Copy Data  ";
            this.cbxCopyData.UseVisualStyleBackColor = false;
            // 
            // FrmUtlCopyFileNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 236);
            this.Controls.Add(this.cbxCopyData);
            this.Controls.Add(this.lblFileNoNew);
            this.Controls.Add(this.lblCopyFileNoOld);
            this.Controls.Add(this.tbCopyFileNoOld);
            this.Controls.Add(this.btnCopyFileNo);
            this.Controls.Add(this.tbFileNoNew);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUtlCopyFileNo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Copy FILE #   DATA  to New FILE #";
            this.Shown += new System.EventHandler(this.ShownFrmCopy);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
