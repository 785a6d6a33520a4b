/*
 * A Windows Forms dialog for the files the client interface keeps with the server: it lists them
 * and lets the user view or save one, delete one, or upload a local file. The constructor stores
 * the interface, builds the controls, then fills the list through LoadFileInfo, which takes its
 * array from ReportFilesList. Delete, upload and double-click reload the list afterwards so it
 * follows the server's current set. Failures from server calls are handed to the interface's
 * DisplayException instead of propagating out of the handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using BrileNex.Apps0910;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
	internal class FrmUtlOpMntnc : System.Windows.Forms.Form
	{
		private Button btnDelete;
		private Button btnLoad;
		private ColumnHeader chDate;
		private ColumnHeader chName;
		private ListView lvFiles;
		private Button btnUploadToServer;
        /// <summary>
        /// Source of every server operation used here; it must be non-null before any method below
        /// runs.
        /// </summary>
        private iClientInterface mClientInterface = null;
        /// <summary>
        /// Set from the interface's ITax member in the constructor but not read anywhere in this
        /// form.
        /// </summary>
        private iGuiITax mDataMngr = null;
        private System.ComponentModel.IContainer components = null;

        // =========================================================================================================================

        public FrmUtlOpMntnc(iClientInterface pClientInterface)
        {
            // These two assignments must come before LoadFileInfo, which calls through
            // mClientInterface.
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;

            InitializeComponent();
            // Runs after InitializeComponent so the title and button styling set there overwrite
            // the designer's values.
            CustomInitialize();
            LoadFileInfo();
        }

        // =========================================================================================================================
        private void CustomInitialize()
        {
            SuspendLayout();

            // Replaces the truncated designer title with one that ends in the reports path and a
            // closing bracket.
            Text = "Saved Files with Server  -  [ " + ConstantsPath.PathReports + "\\ ]";

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);

            Utils_Gui.SetButtonProperties(btnLoad, "Load the Selected Report File for Viewing / Modifications  !!", false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnDelete, "Delete the Selected Report File permanently  . . .", false, ConstBttn.KlrDelete, "btnDelete", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnUploadToServer, "Transfer the Selected Report File between Computers/Folders . . .", false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);

            ResumeLayout(false);
        }
        // =========================================================================================================================
        private void LoadFileInfo()
        {
            // Cleared first so a reload shows no duplicate rows.
            lvFiles.Items.Clear();

            try
            {
                // Receives an empty array on IOException, which leaves the list blank; any other
                // exception from the server call lands in the catch below.
                ServerFileInfo[] vFilesList = ReportFilesList();
                foreach (ServerFileInfo vFile in vFilesList)
                {
                    ListView.ListViewItemCollection vItems = this.lvFiles.Items;
                    // The row's first cell is the file name, which the delete and load handlers
                    // read back from SubItems[0]; the date shows as a two-digit day and month and
                    // a four-digit year.
                    String[] vText = { vFile.Name, vFile.LastWriteTime.ToString("dd/MM/yyyy") };
                    vItems.Add(new ListViewItem(vText));
                }
            }
            catch (Exception vEx)
            {
                mClientInterface.DisplayException(vEx);
            }
        }

        // =========================================================================================================================
        private ServerFileInfo[] ReportFilesList()
        {
            // The empty array is the fallback returned when the server call throws an IOException.
            ServerFileInfo[] vFileList = new ServerFileInfo[0];

            try
            {
                vFileList = mClientInterface.GetFilesSavedWithServer();
            }
            catch (IOException vEx)
            {
                // Only IOException is handled here; other exception types propagate to the caller.
                mClientInterface.DisplayException(vEx);
            }

            return vFileList;
        }

        // =========================================================================================================================
        #region Button Handlers
        // =========================================================================================================================
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        // =========================================================================================================================
        private void ClickBtnDelete(object sender, System.EventArgs e)
        {
            // The list is set to single selection in the designer, so this only separates one
            // selected row from none.
            if (lvFiles.SelectedIndices.Count == 1)
            {
                String vFileName = lvFiles.SelectedItems[0].SubItems[0].Text;

                // Button2 (No) is the default, so pressing Enter does not delete.
                DialogResult vRes = MessageBox.Show("Delete Report File : " + vFileName + "  ??", "Are you sure  ??",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (vRes == DialogResult.Yes)
                {
                    try
                    {
                        mClientInterface.DeleteOpFileFromServer(vFileName);
                        // Reloads only after a delete that did not throw; on failure the list
                        // keeps its old rows.
                        LoadFileInfo();
                    }
                    catch (Exception vEx)
                    {
                        mClientInterface.DisplayException(vEx);
                    }
                }
            }
            else
            {
                MessageBox.Show("No Files Selected for Deletion !!",
                    "Please Select a File . . .", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        // =========================================================================================================================
        private void ClickBtnLoad(object sender, System.EventArgs e)
        {
            LoadOneFile();
        }
     
        /// <summary>
        /// Unlike the Load button, a double-click also refreshes the list once the viewer or save
        /// dialog closes.
        /// </summary>
        private void lvFiles_DblClick(object sender, EventArgs e)
        {
            LoadOneFile();
            LoadFileInfo();
        }

        // =========================================================================================================================
        private void LoadOneFile()
        {
            if (lvFiles.SelectedIndices.Count == 1)
            {
                try
                {
                    String vFileName = lvFiles.SelectedItems[0].SubItems[0].Text;
                    // The extension of the returned FileInfo decides how it is opened below.
                    FileInfo vFile = mClientInterface.GetFileFromServer(vFileName);

                    // Matching is case-sensitive, so only all-lower or all-upper .doc and .txt
                    // reach the viewer; a name such as .Txt goes to the save branch.
                    switch (vFile.Extension)
                    {
                        case ".DOC":
                        case ".doc":
                        case ".txt":
                        case ".TXT":
                            {
                                // Points the report options at the local copy's full path under
                                // the utilities module.
                                ReportOptionsBasic vReportOptionsText = new ReportOptionsBasic(null,
                                    eModules.KeUtilities, true, vFile.FullName);
                                FrmRepoDisplay vFrmTextView = new FrmRepoDisplay(vReportOptionsText, vFileName, mClientInterface);
                                // Modal, so control returns here only after the viewer closes.
                                vFrmTextView.ShowDialog();
                                break;
                            }
                        default:
                            {
                                SaveFileDialog vSaveFileDialog = new SaveFileDialog();
                                // Asks before replacing an existing target, which is why the copy
                                // below can pass overwrite true.
                                vSaveFileDialog.OverwritePrompt = true;

                                if (vSaveFileDialog.ShowDialog() == DialogResult.OK)
                                {
                                    // Copies the file fetched from the server to the chosen path;
                                    // cancelling the dialog copies nothing.
                                    vFile.CopyTo(vSaveFileDialog.FileName, overwrite: true);
                                }
                            }
                            break;
                    }
                }
                catch (Exception vEx)
                {
                    mClientInterface.DisplayException(vEx);
                }
            }
            else
            {
                // Reached when no row is selected; no server call is made.
                MessageBox.Show("No Files Selected for Viewing !!", 
                    "Please Select a File . . .", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        // =========================================================================================================================
        private void btnUploadToServer_Click(object sender, EventArgs e)
        {
            OpenFileDialog vOpenFileDialog = new OpenFileDialog();

            vOpenFileDialog.Title = "Select a File to Upload to Server . . .";
            // The dialog rejects names of files that do not exist, so the FileInfo below points at
            // an existing file.
            vOpenFileDialog.CheckFileExists = true;
            vOpenFileDialog.Multiselect = false;

            if (vOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    FileInfo vFileInfoOut = new FileInfo(vOpenFileDialog.FileName);

                    // Stores the file under its bare name, reading it from its full local path,
                    // and passes false for the history flag.
                    this.mClientInterface.SaveFileWithServer(vFileInfoOut.Name, vFileInfoOut.FullName, oHistoryFile:false);
                    // Refreshes so the uploaded name appears; a failed save skips this and is
                    // reported below.
                    LoadFileInfo();
                }
                catch (Exception vEx)
                {
                    mClientInterface.DisplayException(vEx);
                }
            }
        }

        #endregion // Button Handlers
        // =========================================================================================================================
        #region Windows Form Designer generated code

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lvFiles = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUploadToServer = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvFiles
            // 
            this.lvFiles.BackColor = System.Drawing.SystemColors.Info;
            this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chDate});
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.GridLines = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.Location = new System.Drawing.Point(11, 5);
            this.lvFiles.MultiSelect = false;
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(405, 396);
            this.lvFiles.TabIndex = 0;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.DoubleClick += new System.EventHandler(this.lvFiles_DblClick);
            // 
            // chName
            // 
            this.chName.Text = "File Name";
            this.chName.Width = 246;
            // 
            // chDate
            // 
            this.chDate.Text = "Last Modified On";
            this.chDate.Width = 135;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(239, 405);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(80, 26);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.ClickBtnLoad);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(335, 405);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 26);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.ClickBtnDelete);
            // 
            // btnUploadToServer
            // 
            this.btnUploadToServer.Location = new System.Drawing.Point(11, 405);
            this.btnUploadToServer.Name = "btnUploadToServer";
            this.btnUploadToServer.Size = new System.Drawing.Size(80, 26);
            this.btnUploadToServer.TabIndex = 4;
            this.btnUploadToServer.Text = "Upload";
            this.btnUploadToServer.UseVisualStyleBackColor = true;
            this.btnUploadToServer.Click += new System.EventHandler(this.btnUploadToServer_Click);
            // 
            // FrmUtlOpMntnc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 436);
            this.Controls.Add(this.btnUploadToServer);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lvFiles);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUtlOpMntnc";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Saved Files with Server  -  [";
            this.ResumeLayout(false);

		}

        #endregion // Windows Form Designer generated code
    }
}
