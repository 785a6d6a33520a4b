/*
 * Edits a list of annexure note records in a grid, where each record pairs a module chosen from a
 * combo list with note text. When the form is first shown, it fetches the records from the data
 * manager and binds them to the grid. Edits and row deletions are collected in two lists, and
 * saving sends both lists in one call and then closes the form. Closing with unsaved changes asks
 * whether to save, and the close is cancelled if that save fails.
 */
namespace BrileNex.ITax0910.Forms
{
    using BrileNex.Apps0910.Data;
    using BrileNex.Apps0910.Forms;
    using BrileNex.Apps0910.Library;
    using BrileNex.ITax0910.Data;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class FrmMstAnxNotes : Form
    {
        private DataGridViewComboBoxColumn dgvcAnx_Module;
        private DataGridViewTextBoxColumn dgvcAnx_Note;
        private DataGridView dgvMstAnxNotes;
        /// <summary>
        /// Holds the removed records that already had a stored id, sent as the delete set on save.
        /// </summary>
        private List<Mst_Anx_Notes> mDeletedItems = new List<Mst_Anx_Notes>();
        private iGuiITax mDataMngr = null;
        private iClientInterface mClientInterface = null;
        private BindingList<Mst_Anx_Notes> mListItems = null;
        private bool mCloseThisForm = false;
        /// <summary>
        /// Holds each edited bound record once, including new rows after their first cell edit,
        /// sent as the data set on save.
        /// </summary>
        private List<Mst_Anx_Notes> mModifiedItems = new List<Mst_Anx_Notes>();
        private bool mControlsChanged = false;
        private Button btnSave;
        private IContainer components = null;

        public FrmMstAnxNotes(iClientInterface pClientInterface)
        {
            this.mClientInterface = pClientInterface;
            // The client interface must be non-null, because the data manager is read from it
            // before any control exists.
            this.mDataMngr = this.mClientInterface.ITax;
            this.InitializeComponent();
            // Runs after InitializeComponent because it styles btnSave and fills dgvcAnx_Module,
            // which that method creates.
            this.CustomInitialize();
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            this.DoSave(true);
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            this.ControlsChanged = true;
        }

        private void CustomInitialize()
        {
            base.SuspendLayout();
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(this.btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            ListControlItem.AssignListToDgvcCombo(this.dgvcAnx_Module, UtilsApp.StringPairs(CategAnxNotes.sCategAnxNotes, CategAnxNotes.iCategAnxNotes, false));
            this.dgvMstAnxNotes.AutoGenerateColumns = false;
            base.ResumeLayout(false);
        }

        private bool DoSave(bool bShowMsg)
        {
            bool flag = true;
            // When both lists are empty nothing is sent and flag stays true, so a closing form is
            // not held open.
            if ((this.mModifiedItems.Count != 0) || (this.mDeletedItems.Count != 0))
            {
                try
                {
                    MstAnxNoteInfo rsMstAnxNote = new MstAnxNoteInfo
                    {
                        MstAN_Data = this.mModifiedItems.ToArray(),
                        MstAN_Del = this.mDeletedItems.ToArray()
                    };
                    this.mDataMngr.MstAnxNotesSave(rsMstAnxNote);
                    MessageBox.Show("STANDARD ANNEXURE NOTES Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Clearing the flag before Close stops FrmClosing from asking to save a second
                    // time.
                    this.ControlsChanged = false;
                    this.Close();
                }
                catch (Exception exception)
                {
                    flag = false;
                    // The tracked lists are kept, so the user can correct the data and save again.
                    this.mClientInterface.DisplayException(exception);
                }
            }
            else if (bShowMsg)
            {
                MessageBox.Show("No modifications to Save . . .", "No Changes  !!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return flag;
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ControlsChanged)
            {
                DialogResult result = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result.Equals(DialogResult.Yes))
                {
                    // If the save fails the close is cancelled, so the unsaved edits stay on
                    // screen.
                    e.Cancel = !this.DoSave(false);
                }
                else
                {
                    this.Dispose(true);
                }
            }
        }

        private void RetrieveData()
        {
            try
            {
                MstAnxNoteInfo info = this.mDataMngr.MstAnxNotesRetrieve();
                // The records are copied into a BindingList, so rows the user adds in the grid are
                // added to mListItems.
                this.mListItems = new BindingList<Mst_Anx_Notes>(new List<Mst_Anx_Notes>(info.MstAN_Data));
                this.dgvMstAnxNotes.DataSource = this.mListItems;
                Utils_Gui.KeepDgvNewRow(this.dgvMstAnxNotes, this.mListItems);
                // This handler is attached only after the data is bound, so the change flag
                // follows the user's edits rather than the initial load.
                this.dgvMstAnxNotes.CellValueChanged += new DataGridViewCellEventHandler(this.ControlsChangedHandler);
            }
            catch (Exception exception)
            {
                this.mClientInterface.DisplayException(exception);
                // ShownFrmMstAnxNotes reads this flag after the error has been shown and closes
                // the form.
                this.mCloseThisForm = true;
            }
        }

        private void CvcDgvMstAnxNotes(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the column header, which has no bound record.
            if (e.RowIndex != -1)
            {
                Mst_Anx_Notes dataBoundItem = (Mst_Anx_Notes) this.dgvMstAnxNotes.Rows[e.RowIndex].DataBoundItem;
                if (!this.mModifiedItems.Contains(dataBoundItem))
                {
                    this.mModifiedItems.Add(dataBoundItem);
                }
            }
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView) sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.dgvMstAnxNotes = new DataGridView();
            this.btnSave = new Button();
            this.dgvcAnx_Module = new DataGridViewComboBoxColumn();
            this.dgvcAnx_Note = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.dgvMstAnxNotes).BeginInit();
            base.SuspendLayout();
            this.dgvMstAnxNotes.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvMstAnxNotes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMstAnxNotes.Columns.AddRange(new DataGridViewColumn[] { this.dgvcAnx_Module, this.dgvcAnx_Note });
            this.dgvMstAnxNotes.Location = new Point(0x50, 12);
            this.dgvMstAnxNotes.MultiSelect = false;
            this.dgvMstAnxNotes.Name = "dgvMstAnxNotes";
            this.dgvMstAnxNotes.RowTemplate.Height = 40;
            this.dgvMstAnxNotes.Size = new Size(0x24a, 0x192);
            this.dgvMstAnxNotes.TabIndex = 0;
            this.dgvMstAnxNotes.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgvMstAnxNotes);
            this.dgvMstAnxNotes.CellValueChanged += new DataGridViewCellEventHandler(this.CvcDgvMstAnxNotes);
            this.dgvMstAnxNotes.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.btnSave.Location = new Point(0x2b0, 0x187);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x4b, 0x1a);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.ClickBtnSave);
            this.dgvcAnx_Module.DataPropertyName = "Anx_Module";
            style.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgvcAnx_Module.DefaultCellStyle = style;
            this.dgvcAnx_Module.HeaderText = "Module";
            this.dgvcAnx_Module.Name = "dgvcAnx_Module";
            this.dgvcAnx_Module.Width = 0x7d;
            this.dgvcAnx_Note.DataPropertyName = "Anx_Note";
            style2.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgvcAnx_Note.DefaultCellStyle = style2;
            this.dgvcAnx_Note.HeaderText = "Annexure  Notes";
            this.dgvcAnx_Note.Name = "dgvcAnx_Note";
            this.dgvcAnx_Note.Width = 400;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Cyan;
            base.ClientSize = new Size(0x30b, 0x1b2);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.dgvMstAnxNotes);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.HelpButton = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmMstAnxNotes";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Master  Maintenance  of  Annexure  Notes";
            base.Shown += new EventHandler(this.ShownFrmMstAnxNotes);
            base.FormClosing += new FormClosingEventHandler(this.FrmClosing);
            ((ISupportInitialize) this.dgvMstAnxNotes).EndInit();
            base.ResumeLayout(false);
        }

        private void ShownFrmMstAnxNotes(object sender, EventArgs e)
        {
            this.RetrieveData();
            if (this.mCloseThisForm)
            {
                this.Close();
            }
            // The field is set directly rather than through ControlsChanged, so loading does not
            // count as a change and btnSave is left as it is.
            this.mControlsChanged = false;
        }

        private void UsrDeletgRowDgvMstAnxNotes(object sender, DataGridViewRowCancelEventArgs e)
        {
            this.ControlsChanged = true;
            Mst_Anx_Notes dataBoundItem = (Mst_Anx_Notes)e.Row.DataBoundItem;
            // A Row_Id of -1 marks a record that was never stored, so it is simply dropped and is
            // not sent for deletion.
            if (!(dataBoundItem.Row_Id == -1L))
            {
                this.mDeletedItems.Add(dataBoundItem);
            }
            // Removing the record from the edit list keeps it from being both saved and deleted in
            // the same call.
            if (this.mModifiedItems.Contains(dataBoundItem))
            {
                this.mModifiedItems.Remove(dataBoundItem);
            }
        }

        /// <summary>
        /// Setting this to true enables btnSave, while setting it to false leaves the button's
        /// state unchanged.
        /// </summary>
        private bool ControlsChanged
        {
            get
            {
                return this.mControlsChanged;
            }
            set
            {
                this.mControlsChanged = value;
                if (value)
                {
                    this.btnSave.Enabled = true;
                }
            }
        }
    }
}
