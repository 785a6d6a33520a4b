/*
 * Creates one bank from a field panel whose BSR code comes prefilled by the caller, after checking
 * the code and the name. It stores the bank through the same bank save the master uses, as a
 * one-element array with no deletions. The form closes only on success, so the caller can rely on
 * SavedAndClosed.
 */
using System;
using System.Windows.Forms;

using tattva2.forms;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Quick addition of one bank from a challan grid: the BSR code typed there is filled in; Save
    /// stores the bank and closes, SavedAndClosed telling whether it was saved.
    /// </summary>
    internal class FrmTds_MstBnkQuick : Form
    {
        private iClientInterface mClientInterface = null;
        private Tds_MstBank mBank = new Tds_MstBank();
        private FormBinding<Tds_MstBank> mBinding = null;
        private bool mSavedAndClosed = false;

        public FrmTds_MstBnkQuick(iClientInterface pClientInterface, string pBsrCd)
        {
            mClientInterface = pClientInterface;
            // A null code is kept as empty, and spaces around the code typed in the grid are
            // dropped.
            mBank.Bnk_BSR_Cd = (pBsrCd ?? "").Trim();
            InitializeComponent();
        }

        public bool SavedAndClosed { get { return mSavedAndClosed; } }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            TdsFrmUtils.FieldsPanel(this, typeof(Tds_MstBank), null, "Bank_Id");
            TdsFrmUtils.Buttons(this,
                TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                TdsFrmUtils.Btn("btnSave", "&Save", ClickBtnSave));
            TdsFrmUtils.SetForm(this, " N e w   B a n k", 720, 170);
            this.Shown += delegate
            {
                mBinding = new FormBinding<Tds_MstBank>(this);
                mBinding.SetDataAttributes();
                mBinding.Bind(mBank);
            };
            this.ResumeLayout(false);
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            // Copies the controls into the bank before checking it. The code is checked first, so
            // a bank with both faults reports only the code.
            mBinding.WriteValue(mBank);
            mBank.Bnk_BSR_Cd = mBank.Bnk_BSR_Cd.Trim();
            string lErr = !UtilsValidation.IsBsrCdValid(mBank.Bnk_BSR_Cd) ? "BSR Code is not valid (7 digits)"
                        : !UtilsString.HasContent(mBank.Bnk_Name) ? "Enter the Bank name" : null;
            if (lErr != null)
            {
                MessageBox.Show(lErr + "  . . .", " New Bank", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                Tds_MstBankInfo lInfo = new Tds_MstBankInfo();
                lInfo.MstBnk_Data = new Tds_MstBank[] { mBank };
                mClientInterface.Tds.TdsMstBankSave(lInfo);
                // Only a successful save sets the flag and closes; after an error the form stays
                // open with the entries kept.
                mSavedAndClosed = true;
                Close();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }
    }
}
