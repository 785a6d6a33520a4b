/*
 * Loads every bank into an editable grid and keeps the stored rows the user deletes in a separate
 * list. Save sends the non-blank rows together with those deletions in one call. It then reloads,
 * so the grid, the deletion list and the change flag match the store again. Closing with unsaved
 * edits asks for confirmation through the change flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using log4net;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Bank master (banks / branches by BSR code, shared by all clients): a grid to add, edit and
    /// delete banks; Save stores the rows and deletes the rows removed.
    /// </summary>
    internal class FrmTds_MstBank : Form
    {
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(FrmTds_MstBank).FullName);

        private iClientInterface mClientInterface = null;
        private iGuiTds mTdsDataMngr = null;
        private BindingList<Tds_MstBank> mblBanks = new BindingList<Tds_MstBank>();
        /// <summary>
        /// Stored banks removed from the grid since the last load; sent as the deletion list on
        /// Save and emptied on every reload.
        /// </summary>
        private List<Tds_MstBank> mDeleted = new List<Tds_MstBank>();
        /// <summary>
        /// Set by cell edits and row deletions; while it is true, the closing handler asks before
        /// discarding.
        /// </summary>
        private bool mControlsChanged = false;
        private DataGridView dgvBanks;

        public FrmTds_MstBank(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mTdsDataMngr = mClientInterface.Tds;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            dgvBanks = TdsFrmUtils.Grid(this, "dgvBanks");
            dgvBanks.AllowUserToAddRows = true;
            TdsFrmUtils.AddCol(dgvBanks, "Bnk_BSR_Cd", "BSR Code", 90, false).MaxInputLength = 7;
            TdsFrmUtils.AddCol(dgvBanks, "Bnk_Name", "B a n k", 250, false).MaxInputLength = 50;
            TdsFrmUtils.AddCol(dgvBanks, "Bnk_Branch", "Branch", 200, false).MaxInputLength = 40;
            TdsFrmUtils.AddCol(dgvBanks, "Bnk_City", "City", 130, false).MaxInputLength = 25;
            TdsFrmUtils.AddCol(dgvBanks, "MICR_Code", "MICR", 90, false).MaxInputLength = 9;
            dgvBanks.UserDeletingRow += new DataGridViewRowCancelEventHandler(UdrBanks);
            dgvBanks.CellValueChanged += delegate { mControlsChanged = true; };
            TdsFrmUtils.Buttons(this,
                TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                TdsFrmUtils.Btn("btnSave", "&Save", ClickBtnSave));
            TdsFrmUtils.SetForm(this, " B a n k s   M a s t e r", 820, 520);
            this.Shown += new EventHandler(ShownFrm);
            this.FormClosing += delegate(object s, FormClosingEventArgs e) { e.Cancel = !TdsFrmUtils.ConfirmDiscard(mControlsChanged); };
            this.ResumeLayout(false);
        }

        private void ShownFrm(object sender, EventArgs e)
        {
            try
            {
                RetrieveData();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                // A failed load closes the form, since there are no stored banks to edit.
                Close();
            }
        }

        private void RetrieveData()
        {
            Tds_MstBankInfo lInfo = mTdsDataMngr.TdsMstBankRetrieve(new Tds_MstBankInfo());
            // The array is copied into a List because a BindingList over an array is fixed-size
            // and could take no new rows.
            mblBanks = new BindingList<Tds_MstBank>(new List<Tds_MstBank>(lInfo.MstBnk_Data));
            mblBanks.AllowNew = true;
            dgvBanks.DataSource = mblBanks;
            Utils_Gui.KeepDgvNewRow(dgvBanks, mblBanks);
            // The grid now mirrors the store, so earlier deletions and edits no longer count.
            mDeleted.Clear();
            mControlsChanged = false;
        }

        /// <summary>The placeholder NIL bank stays; other stored banks are deleted on Save.</summary>
        private void UdrBanks(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The grid's new-row placeholder has no bound bank, so deleting it needs no
            // bookkeeping.
            Tds_MstBank lBank = e.Row.DataBoundItem as Tds_MstBank;
            if (lBank == null) return;
            if (lBank.Bnk_BSR_Cd == Tds_MstBank.NilBsrCd)
            {
                e.Cancel = true;
                return;
            }
            // A Bank_Id of -1 marks a row added in this session. It was never stored, so removing
            // it from the grid is enough.
            if (lBank.Bank_Id != -1) mDeleted.Add(lBank);
            mControlsChanged = true;
        }

        /// <summary>Each bank needs a valid BSR code (7 digits), unique, and a name.</summary>
        private string Validate(List<Tds_MstBank> pBanks)
        {
            // Codes seen so far, used to catch a repeat; the comparison is exact and runs on the
            // codes Save has trimmed.
            Dictionary<string, Tds_MstBank> lCds = new Dictionary<string, Tds_MstBank>();
            foreach (Tds_MstBank lBank in pBanks)
            {
                // The NIL placeholder skips the format check but still needs a name and a code of
                // its own. Checks stop at the first failing row. For example, two rows both coded
                // 1234567 pass on the first row and report the second as entered twice.
                if (lBank.Bnk_BSR_Cd != Tds_MstBank.NilBsrCd && !UtilsValidation.IsBsrCdValid(lBank.Bnk_BSR_Cd))
                    return "BSR Code '" + lBank.Bnk_BSR_Cd + "' is not valid (7 digits)";
                if (!UtilsString.HasContent(lBank.Bnk_Name)) return "Enter the Bank name for BSR Code " + lBank.Bnk_BSR_Cd;
                if (lCds.ContainsKey(lBank.Bnk_BSR_Cd)) return "BSR Code " + lBank.Bnk_BSR_Cd + " is entered twice";
                lCds[lBank.Bnk_BSR_Cd] = lBank;
            }
            return null;
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            // Commits the cell still being edited so its value reaches the bound bank before the
            // rows are read.
            dgvBanks.EndEdit();
            List<Tds_MstBank> lBanks = new List<Tds_MstBank>();
            foreach (Tds_MstBank lBank in mblBanks)
            {
                // Trimming writes back into the bound bank, so a null code becomes empty. A row
                // with neither a code nor a name is then left out.
                lBank.Bnk_BSR_Cd = (lBank.Bnk_BSR_Cd ?? "").Trim();
                // a row left blank is no bank
                if (lBank.Bnk_BSR_Cd.Length > 0 || UtilsString.HasContent(lBank.Bnk_Name)) lBanks.Add(lBank);
            }
            string lErr = Validate(lBanks);
            if (lErr != null)
            {
                MessageBox.Show(lErr + "  . . .", " Banks", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                Tds_MstBankInfo lInfo = new Tds_MstBankInfo();
                lInfo.MstBnk_Data = lBanks.ToArray();
                // Deletions go in the same save call as the rows. On a failure both stay as they
                // are, so Save can be tried again.
                lInfo.MstBnk_Del = mDeleted.ToArray();
                mTdsDataMngr.TdsMstBankSave(lInfo);
                sLogger.Debug("banks saved: " + lBanks.Count + ", deleted: " + mDeleted.Count);
                RetrieveData();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }
    }
}
