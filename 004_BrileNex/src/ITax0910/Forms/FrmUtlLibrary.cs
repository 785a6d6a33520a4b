/*
 * Loads the library records when the form is first shown, binds them to the grid through a
 * BindingList, and saves them back when the user clicks Save or confirms on closing. mlLibrry is
 * the one list that retrieval fills, grid edits change and the save reads. Grid edits and row
 * deletions set ControlsChanged, which enables Save and makes closing ask whether to save. Rows
 * without a book code or title are dropped at save time, and code and category cells are
 * upper-cased once they are validated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BrileNex.Apps0910.Forms;

namespace BrileNex.ITax0910.Forms
{
    internal partial class FrmUtlLibrary : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set when retrieval fails; the Shown handler reads it after RetrieveData and closes the
        /// form.
        /// </summary>
        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        /// <summary>
        /// The BindingList is built over this list, so rows the user adds, edits or deletes in the
        /// grid land here, and DoSave reads from here.
        /// </summary>
        private List<Data.Misc_Library> mlLibrry = new List<Data.Misc_Library>();
        private BindingList<Data.Misc_Library> mblLibrry = null;

        /// <summary>
        /// Initialiser
        /// </summary>
        /// <param name="pClientInterface">Access to calling classes members</param>
        public FrmUtlLibrary(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            // The data manager comes from the client interface and is used for both retrieval and
            // save.
            mDataMngr = mClientInterface.ITax;
            InitializeComponent();
            // Runs after InitializeComponent because it configures controls that
            // InitializeComponent creates.
            CustomInitialize();
        }

        /// <summary>
        /// Initialises things which need initialising outside of the 
        /// generated method
        /// </summary>
        private void CustomInitialize()
        {
            SuspendLayout();
            // With auto-generation off, only the designer columns appear, each bound to a property
            // through its DataPropertyName.
            dgvLibrry.AutoGenerateColumns = false;

            Apps0910.Library.Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            
            Apps0910.Library.Utils_Gui.SetButtonProperties(btnSave,
                Apps0910.Library.Messages.Gui_ToolTip_BtnSave, false ,
                Apps0910.Library.ConstBttn.KlrSave ,
                "btnSave" , System.Windows.Forms.Cursors.Hand);
            ResumeLayout(false);
        }

        /// <summary>
        /// Handel the shown event
        /// </summary>
        private void ShownFrmMstLibrry(object sender, EventArgs e)
        {
            RetrieveData();
            // On a failed load Close runs while ControlsChanged is still false, so FrmClosing
            // shows no save prompt.
            if (mCloseThisForm) { Close(); }
            // Clears the flag and disables Save so the form opens in an unchanged state.
            mControlsChanged = false;
            btnSave.Enabled = false;
        } 


        /// <summary>
        /// Get the data from the data store
        /// </summary>
        private void RetrieveData()
        {
            try
            {
                Data.LibrryInfo vLibrryInfo = (Data.LibrryInfo)mDataMngr.LibrryRetrieve();

                // The list starts empty, so after this it holds exactly the retrieved records.
                mlLibrry.AddRange(vLibrryInfo.Librry);
                mblLibrry = new BindingList<Data.Misc_Library>(mlLibrry);

                dgvLibrry.DataSource = mblLibrry;
                Apps0910.Library.Utils_Gui.KeepDgvNewRow(dgvLibrry, mblLibrry);

                // The change handlers are attached only after the DataSource is set, so the
                // initial binding does not mark the form as changed.
                dgvLibrry.CellValueChanged += new 
                     System.Windows.Forms.DataGridViewCellEventHandler(
                    ControlsChangedHandler);
                dgvLibrry.UserDeletedRow += new 
                    System.Windows.Forms.DataGridViewRowEventHandler(
                    this.ControlsChangedHandler);
                // Mono raises CellValidated before it sets the typed value: the code and category
                // are upper-cased once they are set.
                Apps0910.Library.Utils_Gui.HandleAfterCommitOnMono(dgvLibrry, CllVldtdDgvLibrry);
            }
            catch (Exception e)
            {
                mClientInterface.DisplayException(e);
                mCloseThisForm = true;
            }
        }

        /// <summary>
        /// Setting true enables Save, but setting false does not disable it; Save stays enabled
        /// after a successful save.
        /// </summary>
        private bool ControlsChanged
        {
            get
            {
                return mControlsChanged;
            }
            set
            {
                mControlsChanged = value;
                if (value)
                {
                    btnSave.Enabled = true;
                }
            }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }

        /// <summary>
        /// Handel data error raised in the DGV
        /// </summary>
        private void DataErrDgv(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            Apps0910.Library.UtilsErrors.DgvDataErrorEvent(
                (System.Windows.Forms.DataGridView)sender, e);
        }

        /// <summary>
        /// Handel User_Deleting_Row action in the UI 
        /// </summary>
        private void UsrDeletgRowDgv(object sender, System.Windows.Forms.DataGridViewRowCancelEventArgs e)
        {
            // Marks the form changed while the row deletion is still pending; UserDeletedRow marks
            // it again after the row is removed.
            ControlsChanged = true;
        }

        /// <summary>
        /// Handel Save Button action in the UI 
        /// </summary>
        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
            // After a successful save ControlsChanged is false, so closing shows no prompt; after
            // a failed save the flag is still true, so FrmClosing asks again.
            Close();
        }

        /// <summary>
        /// Do the save action
        /// </summary>
        private bool DoSave()
        {
            bool vOk = true;

            try
            {
                Data.LibrryInfo vLibrryInfo = new Data.LibrryInfo();
                // Only the filtered records are sent, so incomplete rows are dropped from what is
                // saved, though they stay in mlLibrry.
                vLibrryInfo.Librry = FilterBadDataBeforeSave(mlLibrry);
                mDataMngr.LibrrySave(vLibrryInfo);
                System.Windows.Forms.MessageBox.Show("LIBRARY Module  Saved . . .",
                Apps0910.Library.Messages.Gen_HdgModuleSaved,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Warning);
                ControlsChanged = false;
            }
            catch (Exception e)
            {
                vOk = false;
                mClientInterface.DisplayException(e);
            }

            return vOk;
        }

        /// <summary>
        /// Keeps a record only when both Book_Cd and Book_Title pass HasContent; for example, three
        /// rows where one has a blank title give a two-element array.
        /// </summary>
        private Data.Misc_Library [] FilterBadDataBeforeSave (List<Data.Misc_Library> pList)
        {
            List<Data.Misc_Library> vList = new List<Data.Misc_Library>();

            foreach (Data.Misc_Library vLibrry in pList)
            {
                if (Apps0910.Library.UtilsString.HasContent(vLibrry.Book_Cd) && Apps0910.Library.UtilsString.HasContent(vLibrry.Book_Title))
                {
                    vList.Add(vLibrry);
                }
            }

            return vList.ToArray();
        }

        /// <summary>
        /// Handel Form closing action in the UI, to set cancel flag
        /// </summary>
        private void FrmClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                System.Windows.Forms.DialogResult vResult = 
                    System.Windows.Forms.MessageBox.Show(
                    Apps0910.Library.Messages.Gui_MsgSaveChanges,
                    Apps0910.Library.Messages.Gui_HdgSaveChanges,
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                if (vResult.Equals(System.Windows.Forms.DialogResult.Yes))
                {
                    // A failed save cancels the close so the user keeps the unsaved edits; Yes
                    // with a successful save lets the form close.
                    e.Cancel = !DoSave();
                }
                else { Dispose(true); }
            }
        }
        private void CllVldtdDgvLibrry(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            System.Windows.Forms.DataGridViewRow vRow = 
                dgvLibrry.Rows[e.RowIndex];
            System.Windows.Forms.DataGridViewColumn vColumn =
                dgvLibrry.Columns[e.ColumnIndex];
            // The grid's blank new-entry row can have no bound item, and such rows are skipped.
            if (vRow != null && vRow.DataBoundItem != null)
            {
                Data.Misc_Library vLibrry = 
                    (Data.Misc_Library)vRow.DataBoundItem;
                if (vColumn == dgvcBook_Cd)
                {
                    if (vLibrry.Book_Cd != null) { vLibrry.Book_Cd = vLibrry.Book_Cd.ToUpper(); }
                    // The value is upper-cased on the bound object, not in the cell, so the
                    // bindings are reset to make the grid show the changed text.
                    Apps0910.Library.Utils_Gui.ResetDgvBindings(dgvLibrry, mblLibrry.ResetBindings);
                }
                else if (vColumn == dgvcCategory)
                {
                    if (vLibrry.Category != null) { vLibrry.Category = vLibrry.Category.ToUpper(); }
                    Apps0910.Library.Utils_Gui.ResetDgvBindings(dgvLibrry, mblLibrry.ResetBindings);
                }
            }
        }
    }
}
