using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Forms;

namespace BrileNex.Fa0910.Forms
{
    internal partial class FrmFaMstNrrtn : Form
    {
        //------------------------------------------------------------- State   ----------------------------------------------------------------
        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private BrileNex.ITax0910.Forms.iGuiITax mDataMngr = null;
        private iGuiFa mFaDataMngr = null;
        private List<Fa_Mst_Nrrtn> mMstNItems = new List<Fa_Mst_Nrrtn>();
        private BindingList<Fa_Mst_Nrrtn> mblMstNItems = null;
        //------------------------------------------------------------- Constructor   ----------------------------------------------------------
        public FrmFaMstNrrtn(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            mFaDataMngr = mClientInterface.Fa;

            InitializeComponent();
            CustomInitialize();
        }
        #region CONSTRUCTOR_HELPER_METHODS

        private void CustomInitialize()
        {
            SuspendLayout();

            dgvMstNrrtn.AutoGenerateColumns = false;

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);
            Utils_Gui.SetButtonProperties(btnSave, FaMessages.FrmMstAcc_TipSave, false, ConstBttn.KlrSave, "btnSave"
                                         , Cursors.Hand);


            ResumeLayout(false);
        }
        #endregion CONSTRUCTOR_HELPER_METHODS
        #region FORM_LOAD_AS_SHOWN
        private void ShownFrmMstNrrtn(object sender, EventArgs e)
        {
            RetrieveData();

            if (mCloseThisForm)
            {
                Close();
            }

            ControlsChanged = false;
            btnSave.Enabled = false;
        }
        #endregion FORM_LOAD_AS_SHOWN
        #region FORM_LOAD_HELPER_METHODS
        //--------------------------------------------------------------
        // Handling the retrive he data from server
        private void RetrieveData()
        {
            try
            {
                FaMstNrrtnInfo lInfo = mFaDataMngr.FaMstNrrtnRetrieve();

                mMstNItems.AddRange(lInfo.MstNrrtnMn);
                mblMstNItems = new BindingList<Fa_Mst_Nrrtn>(mMstNItems);

                dgvMstNrrtn.DataSource = mblMstNItems;
                Utils_Gui.KeepDgvNewRow(dgvMstNrrtn, mblMstNItems);

                // mark the form as changed when a cell value changes or a row is deleted
                dgvMstNrrtn.CellValueChanged += ControlsChangedHandler;
                dgvMstNrrtn.UserDeletedRow += ControlsChangedHandler;
            }
            catch (Exception pE)
            {
                mClientInterface.DisplayException(pE);
                mCloseThisForm = true;
            }

        }
        //--------------------------------------------------------------
        private bool ControlsChanged
        {
            get
            {
                return mControlsChanged;
            }
            set
            {
                mControlsChanged = value;
            }
        }
        //--------------------------------------------------------------
        private void ControlsChangedHandler(Object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
            btnSave.Enabled = true;
        }
        //--------------------------------------------------------------- Layout DataGridView Events
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }
        //-------------------------------------------------------------- Data DataGridView Events
        private void UsrDeletdRowDgv(object sender, DataGridViewRowEventArgs e)
        {
            ControlsChanged = true;
        }

        //--------------------------------------------------------------
        // Handling the Record Save Button events
        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
            Close();
        }
        //--------------------------------------------------------------
        // Handling the  save  process
        private bool DoSave()
        {
            bool lReturn = true;

            if (ControlsChanged)
            {
                try
                {
                    FaMstNrrtnInfo lInfo = new FaMstNrrtnInfo();

                    lInfo.MstNrrtnMn = FilterBadDataBeforeSaveMn(mMstNItems);

                    lInfo.SetCtr();

                    mFaDataMngr.FaMstNrrtnSave(lInfo);
                    MessageBox.Show("NARRATION  MASTER Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ControlsChanged = false;
                }
                catch (Exception pE)
                {
                    lReturn = false;
                    mClientInterface.DisplayException(pE);
                }
            }

            return lReturn;
        }
        //------------------------------------------------------------------
        private Fa_Mst_Nrrtn[] FilterBadDataBeforeSaveMn(List<Fa_Mst_Nrrtn> pList)
        {
            List<Fa_Mst_Nrrtn> lList = new List<Fa_Mst_Nrrtn>();

            foreach (Fa_Mst_Nrrtn lFa in pList)
            {
                if (UtilsString.HasContent(lFa.Narration))
                {
                    lList.Add(lFa);
                }
            }

            return lList.ToArray();
        }
        //--------------------------------------------------------------
        // Handling the form closing process
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges,
                                                 Messages.Gui_HdgSaveChanges,
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Question,
                                                 MessageBoxDefaultButton.Button1);

                if (lResult.Equals(DialogResult.Yes))
                {
                    e.Cancel = !DoSave();
                }
                else
                    Dispose(true);
            }
        }
        //--------------------------------------------------------------
        #endregion FORM_LOAD_HELPER_METHODS
    }
}
