/*
 * Lets the user enter and edit one module's entries in an editable grid. On Shown, the entries,
 * the deductee master and the last counter are loaded from mTdsDataMngr, sorted by date and bound
 * through a binding list, and new rows take the next counter. A typed deductee code is resolved
 * against a dictionary keyed by code; an unknown code falls back to a new-deductee form or the
 * help list. Save drops blank rows, validates the rest, stamps each one with its quarter, sends
 * them all in one call and reloads. mControlsChanged tracks unsaved edits for the close prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using log4net;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Bills / Payments (26Q) or Bills / Receipts (27EQ) of the deductees: one row per credit,
    /// payment or opening balance, by deductee and section. The TDS on them is worked out by
    /// FrmTds_Calcu and paid through the challans of FrmTds_ChllnWrkg.
    /// </summary>
    internal class FrmTds_BPentry : Form
    {
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(FrmTds_BPentry).FullName);

        private iClientInterface mClientInterface = null;
        private iGuiTds mTdsDataMngr = null;
        /// <summary>
        /// Replaced in the constructor by TdsFrmUtils.FormOf of the caller's number, and mDeMode is
        /// derived from the result.
        /// </summary>
        private int mFormNo = TdsFormNo.F26Q;
        private int mDeMode = TdsDeMode.Data26Q;
        /// <summary>
        /// The highest entry counter known, taken from each retrieve and raised by one for every
        /// new row; with last 41, new rows get 42, then 43.
        /// </summary>
        private int mLastDeCtr = 0;
        /// <summary>
        /// Set by any cell edit or allowed deletion and cleared after each reload; when it is true,
        /// closing asks before the edits are discarded.
        /// </summary>
        private bool mControlsChanged = false;

        /// <summary>
        /// Deductee master keyed by upper-cased code, so 'ab01' and 'AB01' find the same deductee;
        /// a later duplicate code overwrites an earlier one.
        /// </summary>
        private Dictionary<string, Tds_MstDdctee> mDicMstDdcteeCds = new Dictionary<string, Tds_MstDdctee>();
        private BindingList<Tds_DataNtry> mblNtrys = new BindingList<Tds_DataNtry>();
        /// <summary>
        /// Help list shown for unknown codes; it is built on Shown and rebuilt after a deductee is
        /// added, so that it includes the new one.
        /// </summary>
        private FrmTds_DdcteeList mFrmFileNoList = null;
        private DataGridView dgvNtrys;

        /// <param name="pFormNo">1 or 4 for 26Q, ETCS_27EQ (7) or 8 for 27EQ</param>
        public FrmTds_BPentry(iClientInterface pClientInterface, int pFormNo)
        {
            mClientInterface = pClientInterface;
            mTdsDataMngr = mClientInterface.Tds;
            mFormNo = TdsFrmUtils.FormOf(pFormNo);
            mDeMode = TdsFrmUtils.DataDeMode(mFormNo);
            // Must follow the assignment of mFormNo, because the captions, section list and title
            // are built from it.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            bool lTcs = TdsFrmUtils.IsTcs(mFormNo);
            dgvNtrys = TdsFrmUtils.Grid(this, "dgvNtrys");
            dgvNtrys.AllowUserToAddRows = true;
            TdsFrmUtils.AddCol(dgvNtrys, "Ddee_Cd", lTcs ? "Buyer" : "Deductee", 80, false);
            TdsFrmUtils.AddCol(dgvNtrys, "De_Name", "N a m e", 190, true);
            TdsFrmUtils.AddCmbCol(dgvNtrys, "Tds_SectnCd", "Section", 170, TdsUtils.MasterSectionsCmbAssign(mFormNo));
            TdsFrmUtils.AddCmbCol(dgvNtrys, "Ntry_Type", "Type", 90,
                UtilsApp.StringPairs(lTcs ? TdsNtryType.sDescTcs : TdsNtryType.sDesc, TdsNtryType.iValue, false));
            TdsFrmUtils.AddCol(dgvNtrys, "Cr_Pay_Date_Str", "Date", 85, false);
            TdsFrmUtils.AddCol(dgvNtrys, "Cr_Pay_Amt", "Amount", 100, false).DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            TdsFrmUtils.AddCol(dgvNtrys, "Nrrtn", "Narration", 200, false);
            TdsFrmUtils.AddCol(dgvNtrys, "Amt_Tds", lTcs ? "TCS" : "TDS", 80, true);
            TdsFrmUtils.AddCol(dgvNtrys, "Chlln_Link", "Challan", 60, true);
            dgvNtrys.CellValueChanged += new DataGridViewCellEventHandler(CvDgvNtrys);
            dgvNtrys.CellValueChanged += delegate { mControlsChanged = true; };
            dgvNtrys.UserDeletingRow += new DataGridViewRowCancelEventHandler(UdrNtrys);
            TdsFrmUtils.Buttons(this,
                TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                TdsFrmUtils.Btn("btnSave", "&Save", ClickBtnSave));
            TdsFrmUtils.SetForm(this, (lTcs ? " B i l l s  /  R e c e i p t s" : " B i l l s  /  P a y m e n t s") + TdsFrmUtils.Title(mFormNo), 1120, 560);
            this.Shown += new EventHandler(ShownFrm);
            this.FormClosing += delegate(object s, FormClosingEventArgs e) { e.Cancel = !TdsFrmUtils.ConfirmDiscard(mControlsChanged); };
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Any failure in building the list dialog or in retrieving is displayed, and the form
        /// closes instead of staying open empty.
        /// </summary>
        private void ShownFrm(object sender, EventArgs e)
        {
            try
            {
                mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface, TdsDdctee_Of.Tds, false);
                RetrieveData();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                Close();
            }
        }

        /// <summary>
        /// The request carries module, deductee kind and challan mode; the reply replaces it and
        /// brings entries, master and last counter together.
        /// </summary>
        private void RetrieveData()
        {
            Tds_DataNtryInfo lInfo = new Tds_DataNtryInfo();
            lInfo.DE_Module = mDeMode;
            lInfo.Ddctee_Of = TdsDdctee_Of.Tds;
            lInfo.Chln_Module = TdsFrmUtils.CalcuChllnMode(mFormNo);
            lInfo = mTdsDataMngr.TdsDataNtryRetrieve(lInfo);
            mLastDeCtr = lInfo.LastDe_Ctr;
            StoreDedcteeCds(lInfo.Mst_Ddctees);
            List<Tds_DataNtry> lNtrys = new List<Tds_DataNtry>(lInfo.TdsNtrys);
            // List.Sort is not stable, so entries with the same date may appear in either order.
            lNtrys.Sort(delegate(Tds_DataNtry a, Tds_DataNtry b) { return a.Cr_Pay_Date.CompareTo(b.Cr_Pay_Date); });
            mblNtrys = new BindingList<Tds_DataNtry>(lNtrys);
            mblNtrys.AllowNew = true;
            // Each reload makes a new binding list, so AddingNew must be hooked again for new rows
            // to come from AnNtrys.
            mblNtrys.AddingNew += new AddingNewEventHandler(AnNtrys);
            dgvNtrys.DataSource = mblNtrys;
            Utils_Gui.KeepDgvNewRow(dgvNtrys, mblNtrys);
            // Cleared after binding, so a fresh load counts as unchanged.
            mControlsChanged = false;
        }

        /// <summary>
        /// With an empty array the lookup stays empty, and every typed code then goes to GetDdctee.
        /// </summary>
        private void StoreDedcteeCds(Tds_MstDdctee[] pDdctees)
        {
            mDicMstDdcteeCds.Clear();
            foreach (Tds_MstDdctee lDdctee in pDdctees) mDicMstDdcteeCds[lDdctee.Ddee_Cd.ToUpper()] = lDdctee;
        }

        /// <summary>A new row belongs to the client and module, with the next counter.</summary>
        private void AnNtrys(object sender, AddingNewEventArgs e)
        {
            Tds_DataNtry lNtry = new Tds_DataNtry();
            lNtry.Cust_Id = TdsFrmUtils.CustId(mClientInterface);
            lNtry.DE_Module = mDeMode;
            // Pre-increment: the row takes last + 1, which becomes the new last; the number is not
            // given back if the new row is abandoned.
            lNtry.Ctr = ++mLastDeCtr;
            // New rows start as a credit; the Type column can change that.
            lNtry.Ntry_Type = TdsNtryType.Credit;
            e.NewObject = lNtry;
        }

        /// <summary>Rows already paid through a challan are kept.</summary>
        private void UdrNtrys(object sender, DataGridViewRowCancelEventArgs e)
        {
            Tds_DataNtry lNtry = e.Row.DataBoundItem as Tds_DataNtry;
            // A link of 0 means no challan; any other value is the challan's counter, which the
            // message shows.
            if (lNtry != null && lNtry.Chlln_Link != 0)
            {
                MessageBox.Show("This entry is paid through challan " + lNtry.Chlln_Link + "; it cannot be deleted  . . .",
                                " Delete", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
            else mControlsChanged = true;
        }

        /// <summary>A deductee code typed in is looked up in the master, or added to it (once the
        /// code is in the row: Mono's grid raises CellValidated before it stores the value).</summary>
        private void CvDgvNtrys(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits of the code column on a real row go further; header events (row -1) and
            // all other columns return at once.
            if (e.RowIndex < 0 || dgvNtrys.Columns[e.ColumnIndex].DataPropertyName != "Ddee_Cd") return;
            Tds_DataNtry lNtry = dgvNtrys.Rows[e.RowIndex].DataBoundItem as Tds_DataNtry;
            if (lNtry == null) return;
            // Trimmed and upper-cased to match the keys, so ' ab01 ' looks up 'AB01'; a null code
            // becomes empty.
            string lCd = (lNtry.Ddee_Cd ?? "").Trim().ToUpper();
            Tds_MstDdctee lDdctee = null;
            // An empty code skips both the lookup and the prompt, so clearing the cell leaves the
            // row's deductee fields as they were.
            if (lCd.Length > 0 && !mDicMstDdcteeCds.TryGetValue(lCd, out lDdctee))
            {
                lDdctee = GetDdctee(lCd);
            }
            // A result whose Ddee_Id is -1 counts as no deductee; a real one copies the master's
            // id, code as stored, name, PAN and lower-deduction reason into the row.
            if (lDdctee != null && lDdctee.Ddee_Id != -1)
            {
                lNtry.Ddee_Id = lDdctee.Ddee_Id;
                lNtry.Ddee_Cd = lDdctee.Ddee_Cd;
                lNtry.De_Name = lDdctee.De_Name;
                lNtry.De_PAN = lDdctee.De_PAN;
                lNtry.Lowr_Dedn_Reason = lDdctee.Lowr_Dedn_Reason;
            }
            else if (lCd.Length > 0)
            {
                // An unresolved code resets the row to the no-deductee state, which Validate then
                // reports.
                lNtry.Ddee_Id = -1;
                lNtry.Ddee_Cd = string.Empty;
                lNtry.De_Name = string.Empty;
            }
            // Redraws the row so the copied name shows at once.
            dgvNtrys.InvalidateRow(e.RowIndex);
        }

        /// <summary>
        /// Yes opens the master form with the code; once that form is saved, the master is
        /// reloaded, the help list rebuilt and the code looked up again. No, the default button,
        /// opens the help list with the code and returns its SelectedParty.
        /// </summary>
        private Tds_MstDdctee GetDdctee(string pDdcteeCd)
        {
            DialogResult lRes = MessageBox.Show("DEDUCTEE Code Not Found in Master !!!\n\nClick <YES> for NEW Addition, <NO> for Master HELP",
                "New DEDUCTEE  ??", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (lRes == DialogResult.Yes)
            {
                FrmTds_MstDdctee lFrmNew = new FrmTds_MstDdctee(mClientInterface, false, pDdcteeCd, TdsDdctee_Of.Tds);
                lFrmNew.ShowDialog();
                // Closing the master form without saving returns null, which leads CvDgvNtrys to
                // clear the row.
                if (!lFrmNew.SavedAndClosed) return null;
                Tds_MstDdcteesInfo lInfo = new Tds_MstDdcteesInfo();
                lInfo.CustId = TdsFrmUtils.CustId(mClientInterface);
                lInfo.Dedctee_Of = TdsDdctee_Of.Tds;
                StoreDedcteeCds(mTdsDataMngr.TdsMstDdcteesRetrieve(lInfo));
                mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface, TdsDdctee_Of.Tds, false);
                Tds_MstDdctee lNew = null;
                // The code is already upper-cased by the caller; if the deductee was saved under
                // another code, lNew stays null.
                mDicMstDdcteeCds.TryGetValue(pDdcteeCd, out lNew);
                return lNew;
            }
            mFrmFileNoList.ShowDialog(pDdcteeCd);
            return mFrmFileNoList.SelectedParty;
        }

        /// <summary>Each row needs a deductee, a section, a date of the year and an amount.</summary>
        private string Validate(Tds_DataNtry pNtry, int pRow)
        {
            // Rows are reported 1-based, so grid index 0 reads '(row 1)'.
            string lAt = " (row " + (pRow + 1) + ")";
            if (pNtry.Ddee_Id == -1) return "Select the deductee" + lAt;
            if (!UtilsString.HasContent(pNtry.Tds_SectnCd)) return "Select the section" + lAt;
            // From the first day of Q1 to the last day of Q4 as uTds gives them, with both ends
            // allowed.
            DateTime lFrom = uTds.GiveQtrFromTo(eTdsQrtr.Q1)[0], lTo = uTds.GiveQtrFromTo(eTdsQrtr.Q4)[1];
            if (pNtry.Cr_Pay_Date < lFrom || pNtry.Cr_Pay_Date > lTo)
                return "Date must fall between " + UtilsDate.DateToString(lFrom) + " and " + UtilsDate.DateToString(lTo) + lAt;
            // Zero and negative amounts are both rejected.
            if (pNtry.Cr_Pay_Amt <= 0) return "Enter the amount" + lAt;
            return null;
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so its value reaches the bound entry before the
            // loop reads it.
            dgvNtrys.EndEdit();
            List<Tds_DataNtry> lNtrys = new List<Tds_DataNtry>();
            for (int i = 0; i < mblNtrys.Count; i++)
            {
                Tds_DataNtry lNtry = mblNtrys[i];
                // a row left blank is dropped
                if (lNtry.Ddee_Id == -1 && lNtry.Cr_Pay_Amt == 0 && !UtilsString.HasContent(lNtry.Tds_SectnCd)) continue;
                // A row is blank only with no deductee, no amount and no section; a partly filled
                // row is validated, and the first failure stops the save and puts the cursor on
                // that row.
                string lErr = Validate(lNtry, i);
                if (lErr != null)
                {
                    MessageBox.Show(lErr + "  . . .", " Bills / Payments", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    dgvNtrys.CurrentCell = dgvNtrys.Rows[i].Cells[0];
                    return;
                }
                // The quarter is derived from the payment date by TdsInfoUtils just before
                // sending.
                lNtry.Quartr = TdsInfoUtils.QrtrOf(lNtry.Cr_Pay_Date);
                lNtrys.Add(lNtry);
            }
            try
            {
                Tds_DataNtryInfo lInfo = new Tds_DataNtryInfo();
                lInfo.CustId = TdsFrmUtils.CustId(mClientInterface);
                lInfo.DE_Module = mDeMode;
                // Only the kept rows are sent; rows deleted in the grid and blank rows are simply
                // absent from the array.
                lInfo.TdsNtrys = lNtrys.ToArray();
                mTdsDataMngr.TdsDataNtrySave(lInfo);
                sLogger.Debug("entries saved: " + lNtrys.Count);
                // Reloads only after a successful save; on failure the grid keeps the unsaved
                // edits and the dirty flag.
                RetrieveData();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }
    }
}
