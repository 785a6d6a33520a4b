/*
 * Loads the billing categories from the data manager when the form is first shown and binds them
 * to the grid through a BindingList over mMstCItems, so grid edits and added rows land in that
 * list. Cell edits and row deletions set ControlsChanged and enable Save. Saving, either from the
 * button or when a close is confirmed, sends only the rows that have both a code and a
 * description. The change handlers are attached only after the data is bound, and ControlsChanged
 * is cleared after loading, so the form starts with nothing marked for saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Billg0910.Data;

namespace BrileNex.Billg0910.Forms
{
    /// <summary>
    /// MstBylCatgory Class
    /// </summary>
    internal partial class FrmMstBylCatgory : Form
    {
    #region  Membercontrols
        /// <summary>
        /// Set when retrieval fails, so the Shown handler closes the form.
        /// </summary>
        private Boolean                    mCloseThisForm = false;
        private Boolean                    mControlsChanged = false;
        private iClientInterface           mClientInterface = null;
        private iGuiBylg                   mBylDataMgr = null;
        private List<Mst_Byl_Catgory>      mMstCItems = new List<Mst_Byl_Catgory>();
        /// <summary>
        /// Wraps mMstCItems, so additions, edits and deletions made through the grid change
        /// mMstCItems, which DoSave reads.
        /// </summary>
        private BindingList<Mst_Byl_Catgory> mblMstCItems = null;
    #endregion

    #region  ConstructCloseDispose
        /// <summary>
        /// Constructor.
        /// </summary>
        public FrmMstBylCatgory(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            // The data manager is taken before the designer code runs, so pClientInterface must
            // not be null.
            mBylDataMgr      = mClientInterface.Bylg;
            InitializeComponent();
            CustomInitialize();
        }
        /// <summary>
        /// Override method CustomInitialize.
        /// </summary>
        private void CustomInitialize()
        {
            SuspendLayout();
            // Only the two designer columns, bound by DataPropertyName, are shown.
            dgvMstBylCatgory.AutoGenerateColumns = false;
            Utils_Gui.SetFormProperties(this,ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false,
                                          ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            ResumeLayout(false);
        }
        /// <summary>
        /// On dispose release references.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    #endregion

    #region  ExecutionEventHandlers
        /// <summary>
        /// Handles ShownFrmMstCateg event.
        /// </summary>
        private void ShownFrmMstCateg(object sender, EventArgs e)
        {
            RetrieveData();
            // ControlsChanged is still false here, so the closing handler closes without asking
            // about saving.
            if (mCloseThisForm) Close();
            ControlsChanged = false;
            btnSave.Enabled = false;
        }
        /// <summary>
        /// Retrieve Data.
        /// </summary>
        private void RetrieveData()
        {
            try
            {
                MstCategInfo MstC = mBylDataMgr.MstBylCatgryRetrieve(new MstCategInfo());
                // Appends to the backing list before it is wrapped and bound.
                mMstCItems.AddRange(MstC.MstCtgMn);
                mblMstCItems = new BindingList<Mst_Byl_Catgory>(mMstCItems);
                dgvMstBylCatgory.DataSource = mblMstCItems;
                // Attached after binding, so only later cell edits and user row deletions enable
                // Save.
                dgvMstBylCatgory.CellValueChanged += ControlsChangedHandler;
                dgvMstBylCatgory.UserDeletedRow   += ControlsChangedHandler;
                Utils_Gui.KeepDgvNewRow(dgvMstBylCatgory, mblMstCItems);
                // Mono raises CellValidated before it sets the typed value: the code is upper-cased
                // once it is set.
                Utils_Gui.HandleAfterCommitOnMono(dgvMstBylCatgory, CllVldtdDgv);
            }
            catch (Exception pException)
            {
                // Retrieval errors are shown and the form is flagged to close, not rethrown.
                mClientInterface.DisplayException(pException);
                mCloseThisForm = true;
            }
        }
    #endregion

    #region  CommonEventhandlerMethods
        /// <summary>
        /// Boolean property ControlsChanged.
        /// </summary>
        private Boolean ControlsChanged
        {
            get { return mControlsChanged; }
            set { mControlsChanged = value; }
        }
        /// <summary>
        /// Controls changed event handler.
        /// </summary>
        private void ControlsChangedHandler(Object pSender, EventArgs pEvent)
        {
            ControlsChanged = true; btnSave.Enabled = true;
        }
    #endregion

    #region  DataGridViewEventHandlers
        /// <summary>
        /// Handles User DataError event for datagridview.
        /// </summary>
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }
        /// <summary>
        /// Check for changes to be saved.
        /// </summary>
        private void UsrDeletdRowDgv(object sender, DataGridViewRowEventArgs e)
        {
            // Deletions also reach ControlsChangedHandler, which enables Save as well.
            ControlsChanged = true;
        }
    #endregion

    #region  ButtonEventHandlers
        /// <summary>
        /// Click Save button.
        /// </summary>
        private void ClickBtnSave(object sender, EventArgs e)
        {
            // DoSave's result is not checked here; if saving failed, ControlsChanged stays true,
            // so the closing handler asks again.
            DoSave(); Close();
        }
        /// <summary>
        /// Do save operation.
        /// </summary>
        private Boolean DoSave()
        {
            // Stays true when nothing changed or the save succeeds.
            Boolean pCommited = true;
            if (ControlsChanged)
            {
                try
                {
                    MstCategInfo MstC = new MstCategInfo();
                    // Incomplete rows are left out of the save but stay in mMstCItems and in the
                    // grid.
                    MstC.MstCtgMn = FilterBadDataBeforeSaveMn(mMstCItems);
                    MstC.SetCtr();
                    mBylDataMgr.MstBylCatgrySave(MstC);
                    // Refreshes the grid from the bound list after the save.
                    mblMstCItems.ResetBindings();
                    MessageBox.Show("BILL  CATEGORY  MASTER Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Cleared only on success, so a failed save still triggers the prompt on
                    // close.
                    ControlsChanged = false;
                }
                catch (Exception pException)
                {
                    pCommited = false;
                    mClientInterface.DisplayException(pException);
                }
            }
            return pCommited;
        }
        /// <summary>
        /// Filter bad data.
        /// </summary>
        private Mst_Byl_Catgory[] FilterBadDataBeforeSaveMn(List<Mst_Byl_Catgory> pList)
        {
            List<Mst_Byl_Catgory> pLst = new List<Mst_Byl_Catgory>();
            foreach (Mst_Byl_Catgory mbc in pList)
            {
                // A row is kept only when HasContent holds for both its code and its description;
                // kept rows stay in list order.
                if (UtilsString.HasContent(mbc.Catgory_Code) &&
                    UtilsString.HasContent(mbc.Catgory_Desc)) pLst.Add(mbc);
            }
            return pLst.ToArray();
        }
        /// <summary>
        /// Handles form closing event.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult pDr = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges
                                        ,MessageBoxButtons.YesNo, MessageBoxIcon.Question
                                        ,MessageBoxDefaultButton.Button1);
                // Yes saves, and if saving fails the close is cancelled and the form stays open.
                if (pDr.Equals(DialogResult.Yes))
                {
                    e.Cancel = !DoSave();
                }
                else
                {
                    // No discards the edits and lets the close go on.
                    Dispose(true);
                }
            }
        }
        /// <summary>
        /// Handles cell validated dgv event.
        /// </summary>
        private void CllVldtdDgv(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow pRw = dgvMstBylCatgory.Rows[e.RowIndex];
            DataGridViewColumn pCl = dgvMstBylCatgory.Columns[e.ColumnIndex];
            // Rows without a bound item are skipped, such as the new-row placeholder.
            if ((pRw != null) && (pRw.DataBoundItem != null))
            {
                Mst_Byl_Catgory pMc = (Mst_Byl_Catgory)pRw.DataBoundItem;
                if ((pCl == dgvcCatgory_Code) && (pMc.Catgory_Code != null))
                {
                    // For example, a typed code "ab12" is stored as "AB12"; the bindings are then
                    // reset so the grid shows the upper-cased value.
                    pMc.Catgory_Code = pMc.Catgory_Code.ToUpper();
                    Utils_Gui.ResetDgvBindings(dgvMstBylCatgory, mblMstCItems.ResetBindings);
                }
            }
        }
    #endregion
    }
}
