/*
 * Loads the client's single deductor record into a generated field panel, lets it be edited and
 * saves it back. After a save it binds the stored copy that the save returns. Choice lists cover
 * deductor type, address-change flags, states and ministries. A change flag set by the binding
 * drives the confirmation on closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using log4net;
using tattva2.forms;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Deductor master of the current client: deductor type, person responsible, government
    /// deductor details and the receipt numbers of the quarterly returns filed (one row per client).
    /// Serves Masters > Deductor of both the full client and the eTds window.
    /// </summary>
    internal class FrmTds_MstDdctr : Form
    {
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(FrmTds_MstDdctr).FullName);

        private iClientInterface mClientInterface = null;
        private iGuiTds mTdsDataMngr = null;
        private Tds_MstDdctr mDdctr = null;
        private FormBinding<Tds_MstDdctr> mBinding = null;
        private bool mControlsChanged = false;

        public FrmTds_MstDdctr(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mTdsDataMngr = mClientInterface.Tds;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Dictionary<string, IList> lLists = new Dictionary<string, IList>();
            lLists["Ddctr_Type"] = UtilsApp.StringPairs(DdctrType.sDesc, DdctrType.iValue, false);
            lLists["Ddctr_AddrsChng"] = UtilsApp.YesNoList(false);
            lLists["RDdctr_AddrsChng"] = UtilsApp.YesNoList(false);
            lLists["RDdctr_State"] = States.Names();
            lLists["State_DdctrType"] = States.Names();
            lLists["Ministry_Name"] = Ministry.Names();
            TdsFrmUtils.FieldsPanel(this, typeof(Tds_MstDdctr), lLists, "Cust_Id");
            TdsFrmUtils.Buttons(this,
                TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                TdsFrmUtils.Btn("btnSave", "&Save", ClickBtnSave));
            TdsFrmUtils.SetForm(this, " D e d u c t o r   M a s t e r", 900, 600);
            this.Shown += new EventHandler(ShownFrm);
            this.FormClosing += delegate(object s, FormClosingEventArgs e) { e.Cancel = !TdsFrmUtils.ConfirmDiscard(mControlsChanged); };
            this.ResumeLayout(false);
        }

        private void ShownFrm(object sender, EventArgs e)
        {
            try
            {
                // A load without a record yields a blank deductor to fill in.
                mDdctr = mTdsDataMngr.TdsMstDdctrRetrieve(new Tds_MstDdctrInfo()).MstDedctr ?? new Tds_MstDdctr();
                mBinding = new FormBinding<Tds_MstDdctr>(this);
                mBinding.SetDataAttributes();
                mBinding.Bind(mDdctr);
                // Changed is hooked after the first Bind, and the flag is reset, so loading the
                // record does not count as an edit.
                mBinding.Changed += delegate { mControlsChanged = true; };
                mControlsChanged = false;
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                // A failed load closes the form rather than leave an unbound panel open.
                Close();
            }
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            mBinding.WriteValue(mDdctr);
            // Only the responsible person's name is checked here; the other fields go to the save
            // as entered.
            if (!UtilsString.HasContent(mDdctr.RspnsblDdctr_Nm))
            {
                MessageBox.Show("Enter the name of the person responsible for deduction  . . .", " Deductor",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                Tds_MstDdctrInfo lInfo = new Tds_MstDdctrInfo();
                lInfo.CustId = TdsFrmUtils.CustId(mClientInterface);
                lInfo.MstDedctr = mDdctr;
                // The record returned by the save replaces the edited one and is bound again, so
                // the panel shows what was stored.
                mDdctr = mTdsDataMngr.TdsMstDdctrSave(lInfo).MstDedctr;
                mBinding.Bind(mDdctr);
                mControlsChanged = false;
                sLogger.Debug("deductor saved for " + lInfo.CustId);
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }
    }
}
