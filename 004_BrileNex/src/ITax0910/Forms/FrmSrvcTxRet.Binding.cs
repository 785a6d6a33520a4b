/*
 * Binds one service-tax premise at a time to the form's grids, bound fields and category combo,
 * and writes the edits back into that premise before it is unbound or saved. BindPremise builds
 * grid rows from the premise's saved arrays, loads its categories into mCategories, and hooks the
 * combo so LoadCategory picks the category shown in the 3F grids. UnbindPremise reverses this: it
 * saves first, because SaveCurrentPremise reads rows back out of each grid's DataSource, and only
 * then clears the grids. Cell-validated handlers recompute derived columns of the edited row.
 * DoSave sends every premise in the combo to the data manager, and FrmClosing offers to save
 * pending changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using tattva2.forms;
using System.Linq;
using BrileNex.ITax0910.Data;
using System.Xml.Serialization;

namespace BrileNex.ITax0910.Forms
{
    internal partial class FrmSrvcTxRet : Form
    {
        /// <summary>
        /// Returns true at once when no premise is bound. Otherwise the category and premise are
        /// saved before any DataSource is nulled, since a grid with a null DataSource saves as an
        /// empty array and would wipe the premise's stored rows.
        /// </summary>
        private bool UnbindPremise()
        {
            Boolean lOk = false;
            if (CurrentPremise != null)
            {
                UnbindCategory();
                lOk = SaveCurrentPremise();

                bfBlankCategory.Unbind();
                // Detached so combo changes while no premise is bound don't call LoadCategory;
                // BindPremise attaches it again after setting the index.
                cmbCategory.SelectedIndexChanged -= SicCmbCategory;
                // Cleared because BindPremise appends the next premise's categories with AddRange;
                // without this, categories from earlier premises would pile up.
                mCategories.Clear();
                dgv_3F1.DataSource = null;
                dgv_3F2.DataSource = null;
                dgv_3Othr.DataSource = null;
                dgv_4A1.DataSource = null;
                dgv_4A2.DataSource = null;
                dgv_4B.DataSource = null;
                dgv_5AA.DataSource = null;
                dgv_5B1.DataSource = null;
                dgv_5B2.DataSource = null;
                dgv_6A.DataSource = null;
                dgv_6B.DataSource = null;
            }
            else
            {
                lOk = true;
            }
            return lOk;
        }

        /// <summary>
        /// The current category goes first so its grid rows are merged into mCategories before
        /// mCategories is copied into STxRetMn. Grids 4A2 and 4B keep rows that have text in
        /// R_Str1, while all others keep rows with a positive total.
        /// </summary>
        private Boolean SaveCurrentPremise()
        {
            Boolean lOk = true;
            SaveCurrentCategory();
            CurrentPremise.STxRetMn = mCategories.ToArray();
            bfBlankCategory.WriteValue(CurrentPremise.BlankCategory);

            CurrentPremise.Othr_4A1 = SaveOthrFromGrid(dgv_4A1);
            CurrentPremise.Othr_4A2 = SaveOthrFromGridSpcl(dgv_4A2);
            CurrentPremise.Othr_4B = SaveOthrFromGridSpcl(dgv_4B);
            CurrentPremise.Othr_5AA = SaveOthrFromGrid(dgv_5AA);
            CurrentPremise.Othr_5B1 = SaveOthrFromGrid(dgv_5B1);
            CurrentPremise.Othr_5B2 = SaveOthrFromGrid(dgv_5B2);
            CurrentPremise.Othr_6A = SaveOthrFromGrid(dgv_6A);
            CurrentPremise.Othr_6B = SaveOthrFromGrid(dgv_6B);

            return lOk;
        }

        /// <summary>
        /// A category stays in mCategories only while at least one of its three grids keeps a row.
        /// A category that was picked but never filled is removed, and the Contains check stops a
        /// category that is saved again from being added twice.
        /// </summary>
        private void SaveCurrentCategory()
        {
            SrvcTax_Ret_Mn leCurrCat = CurrentCategory;

            if (leCurrCat != null)
            {
                leCurrCat.Othr_3F1 = SaveOthrFromGrid(dgv_3F1);
                leCurrCat.Othr_3F2 = SaveOthrFromGrid(dgv_3F2);
                leCurrCat.Othr_3Othr = SaveOthrFromGrid(dgv_3Othr);

                if (leCurrCat.Othr_3F1.Length == 0 && leCurrCat.Othr_3F2.Length == 0 && leCurrCat.Othr_3Othr.Length == 0)
                {
                    mCategories.Remove(leCurrCat);
                }
                else
                {
                    if (!mCategories.Contains(leCurrCat))
                    {
                        mCategories.Add(leCurrCat);
                    }
                }
            }
        }

        /// <summary>
        /// A null DataSource yields an empty array. Rows whose Tot_Amt is zero or negative are
        /// dropped, so of twelve rows with two positive totals, only those two are returned and
        /// their Ctr values keep the row positions.
        /// </summary>
        private SrvcTax_Ret_Othr[] SaveOthrFromGrid(DataGridView dgv)
        {
            BindingList<SrvcTax_Ret_Othr> blst = (BindingList<SrvcTax_Ret_Othr>)(dgv.DataSource);
            SrvcTaxRetOthrColl lst = new SrvcTaxRetOthrColl();

            if (blst != null)
            {
                foreach (SrvcTax_Ret_Othr leo in blst)
                {
                    if (leo.Tot_Amt > 0.0)
                    {
                        lst.Add(leo);
                    }
                }
            }

            return lst.ToArray();
        }

        /// <summary>
        /// For 4B only, the kept rows are renumbered from 1 so gaps left by blank rows close: rows
        /// with text at positions 1, 3 and 4 are stored with Ctr 1, 2 and 3. Rows from 4A2 keep
        /// their Ctr.
        /// </summary>
        private SrvcTax_Ret_Othr[] SaveOthrFromGridSpcl(DataGridView dgv)
        {
            BindingList<SrvcTax_Ret_Othr> blst = (BindingList<SrvcTax_Ret_Othr>)(dgv.DataSource);
            SrvcTaxRetOthrColl lst = new SrvcTaxRetOthrColl();

            if (blst != null)
            {
                Int32 lcntr = 1;
                foreach (SrvcTax_Ret_Othr leo in blst)
                {
                    if (UtilsString.HasContent(leo.R_Str1))
                    {
                        if (dgv == dgv_4B)
                        {
                            leo.Ctr = lcntr++;
                        }
                        lst.Add(leo);
                    }
                }
            }

            return lst.ToArray();
        }

        /// <summary>
        /// Sets mCurrentPremise before anything else, since the steps below read the premise
        /// through it and CurrentPremise.
        /// </summary>
        private void BindPremise(SrvcTax_Mst value)
        {
            mCurrentPremise = value;

            StatePremiseCategories();

            #region blankcategory
            // A blank category is created on demand, with mPlace, so bfBlankCategory always has an
            // object to bind; its Changed event then marks the form as edited.
            if (mCurrentPremise.BlankCategory == null)
            {
                mCurrentPremise.BlankCategory = new SrvcTax_Ret_Mn();
                mCurrentPremise.BlankCategory.Place = mPlace;
            }
            bfBlankCategory.Bind(mCurrentPremise.BlankCategory);
            bfBlankCategory.Changed += ControlsChangedHandler;
            #endregion

            #region other diff
            BindOthrInGrid(dgv_4A1, mCurrentPremise.Othr_4A1);
            BindOthrInGrid(dgv_4A2, mCurrentPremise.Othr_4A2);
            BindOthrInGrid(dgv_5AA, mCurrentPremise.Othr_5AA);
            BindOthrInGrid(dgv_5B1, mCurrentPremise.Othr_5B1);
            BindOthrInGrid(dgv_5B2, mCurrentPremise.Othr_5B2);
            BindOthrInGrid(dgv_6A, mCurrentPremise.Othr_6A);
            BindOthrInGrid(dgv_6B, mCurrentPremise.Othr_6B);

            List<SrvcTax_Ret_Othr> llst = null;
            // The saved 4B rows are copied into a List rather than laid out by Ctr, so the
            // BindingList has a resizable backing store; unlike the fixed twelve-row grids, rows
            // can be added and removed here, and SaveOthrFromGridSpcl renumbers them on save.
            llst = new List<SrvcTax_Ret_Othr>(mCurrentPremise.Othr_4B);
            BindingList<SrvcTax_Ret_Othr> lblst = null;
            lblst = new BindingList<SrvcTax_Ret_Othr>(llst);
            dgv_4B.DataSource = lblst;
            #endregion

            #region all categories
            // Relies on UnbindPremise having cleared mCategories for the previous premise.
            mCategories.AddRange(mCurrentPremise.STxRetMn);
            #endregion

            // The index is set before the handler is attached so this change doesn't fire
            // SicCmbCategory; LoadCategory is then called once by hand. The combo must hold at
            // least one item for index 0 to be valid.
            cmbCategory.SelectedIndex = 0;
            cmbCategory.SelectedIndexChanged += SicCmbCategory;
            LoadCategory();
        }

        private void SicCmbCategory(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so there is no code to look up.
            if (cmbCategory.SelectedIndex != -1)
            { 
                LoadCategory(); 
            }

            return;
        }

        /// <summary>
        /// The combo's SelectedValue is the P_Fix_Cd key into mCategories. When the lookup yields
        /// null, a new category with that code is made but not added to mCategories;
        /// SaveCurrentCategory adds it only once it has kept rows.
        /// </summary>
        private void LoadCategory()
        {
            String lPFixCd = (String)cmbCategory.SelectedValue;
            SrvcTax_Ret_Mn lSrv = mCategories[lPFixCd];
            if (lSrv == null)
            {
                lSrv = new SrvcTax_Ret_Mn();
                lSrv.P_Fix_Cd = lPFixCd;
            }
            CurrentCategory = lSrv;

            return;
        }

        /// <summary>
        /// Default layout of twelve rows.
        /// </summary>
        private void BindOthrInGrid(DataGridView dgv, SrvcTax_Ret_Othr[] lSavedItems)
        {
            BindOthrInGrid(dgv, lSavedItems, 12);
        }

        /// <summary>
        /// Each saved row goes into slot Ctr - 1, so Ctr must lie between 1 and lItemCount; a later
        /// row with the same Ctr overwrites an earlier one. Empty slots get new rows numbered by
        /// position: saved rows with Ctr 2 and 5 fill slots 1 and 4, and the other ten slots get
        /// new rows with Ctr 1, 3, 4, 6 to 12. The array-backed list, with AllowNew and AllowRemove
        /// off, keeps the row count fixed.
        /// </summary>
        private void BindOthrInGrid(DataGridView dgv, SrvcTax_Ret_Othr[] lSavedMonths, int lItemCount)
        {
            dgv.DataSource = null;
            SrvcTax_Ret_Othr[] otherMnth = new SrvcTax_Ret_Othr[lItemCount];

            foreach (SrvcTax_Ret_Othr leOthr in lSavedMonths)
            {
                otherMnth[leOthr.Ctr - 1] = leOthr;
            }

            for (int lidx = 0; lidx < lItemCount; lidx++)
            {
                if (otherMnth[lidx] == null)
                {
                    SrvcTax_Ret_Othr lOthr = new SrvcTax_Ret_Othr();
                    lOthr.Ctr = lidx + 1; ;
                    otherMnth[lidx] = lOthr;
                }
            }

            BindingList<SrvcTax_Ret_Othr> lblst = new BindingList<SrvcTax_Ret_Othr>(otherMnth);
            lblst.AllowNew = false;
            lblst.AllowRemove = false;

            dgv.DataSource = lblst;
        }

        /// <summary>
        /// Writes one line per saved category, each preceded by a line break, so the text starts
        /// with an empty line and is empty when there are no categories. Each saved P_Fix_Cd is
        /// expected to resolve to a Parameter.
        /// </summary>
        private void StatePremiseCategories()
        {
            String ls = "\r\n";
            StringBuilder sb = new StringBuilder();
            foreach (SrvcTax_Ret_Mn leMn in CurrentPremise.STxRetMn)
            {
                Parameter lPm = MasterParams.Instance.GetByPFixCd(leMn.P_Fix_Cd);
                sb.Append(ls);
                sb.Append(lPm.P_Items);
            }
            tbDisplayCategories.Text = sb.ToString();
        }

        #region  Validater / Formatter Functions

        private Boolean ControlsChanged
        {
            set { mControlsChanged = value; }
            get { return mControlsChanged; }
        }

        /// <summary>
        /// Any change in a bound field marks the form as edited and enables Save, which FrmClosing
        /// later checks.
        /// </summary>
        private void ControlsChangedHandler(Object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
            btnSave.Enabled = true;
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        private void ValidatingDate(Object sender, CancelEventArgs e)
        {
            UtilsDate.ValidatingDate(sender, e);
        }

        private void EnterDate(object sender, EventArgs e)
        {
            UtilsDate.EnterDate(sender, e);
        }

        private void LeaveDate(object sender, EventArgs e)
        {
            UtilsDate.LeaveDate(sender, e);
        }

        #endregion

        private void ClickBtnSaveModule(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// Returns false when SaveCurrentPremise reports failure or the data manager throws; the
        /// exception is shown through the client interface rather than passed on. SetNumbering runs
        /// with the customer id before the save call.
        /// </summary>
        private Boolean DoSave()
        {
            Boolean lOk = true;
            Boolean llOk = SaveCurrentPremise();
            if (llOk)
            {
                try
                {
                    SrvcTaxRetInfo lSTaxRetInfo = new SrvcTaxRetInfo();
                    lSTaxRetInfo.CustId = mDataMngr.CurrentClient.Cust_Id;
                    lSTaxRetInfo.Premises = (SrvcTax_Mst[])cmbPremises.DataSource;
                    lSTaxRetInfo.SetNumbering(mDataMngr.CurrentClient.Cust_Id);
                    mDataMngr.STaxRetSave(lSTaxRetInfo);

                    String lCust_Cd = mClientInterface.ITax.CurrentClient.Cust_Cd;
                    String lMsg = "SERVICE TAX RETURN Module for Client  '" + 
                        lCust_Cd + 
                        "'  Saved . . .";
                    DialogResult lresult = MessageBox.Show(lMsg,
                                                               Messages.Gen_HdgModuleSaved,
                                                               MessageBoxButtons.OK,
                                                               MessageBoxIcon.Exclamation);
                    // Clearing the flag after a successful save stops FrmClosing from asking
                    // again.
                    ControlsChanged = false;
                    tabControl.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    mClientInterface.DisplayException(ex);
                    lOk = false;
                }
            }
            else
            {
                lOk = false;
            }
            return lOk;

        }

        /// <summary>
        /// Asks only when there are unsaved edits. On Yes, closing is cancelled if the save fails
        /// so the edits stay open; on No, the form is disposed and the close goes on.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lResponse = MessageBox.Show(Messages.Gui_MsgSaveChanges,
                                                         Messages.Gui_HdgSaveChanges,
                                                         MessageBoxButtons.YesNo, 
                                                         MessageBoxIcon.Question, 
                                                         MessageBoxDefaultButton.Button1);
                if (lResponse.Equals(DialogResult.Yes))
                {
                    e.Cancel = !DoSave();
                }
                else
                {
                    Dispose(true);
                }
            }
        }

        private void ClickBtnReport(object sender, EventArgs e)
        {
            mClientInterface.RepManager.STxRet();
        }

        /// <summary>
        /// Recomputes unless the edited column is one of the derived ones, R_Amt8, R_Amt16 or
        /// R_Amt17. R_Amt8 is R_Amt1 to 3 less R_Amt4 to 7: 100 + 50 + 0 - 30 gives 120. R_Amt9 to
        /// 12 are taken at 5, 8, 10 and 12 percent, and R_Amt13 at the percentage in R_Amt15: 1000
        /// in R_Amt9 gives 50, and 200 at 12.5 gives 25, which is also stored in R_Amt14. R_Amt16
        /// sums the five parts; R_Amt17 and R_Amt18 are 2 and 1 percent of it, so 115 gives 2.3 and
        /// 1.15.
        /// </summary>
        private void CllVldtdDgv_3F1(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow lRow = dgv_3F1.Rows[e.RowIndex];
            DataGridViewColumn lCol = dgv_3F1.Columns[e.ColumnIndex];
            if ((lRow != null) && (lRow.DataBoundItem != null))
            {
                SrvcTax_Ret_Othr lTrns = (SrvcTax_Ret_Othr)lRow.DataBoundItem;
                if ((lCol != dgvc3F1_R_Amt8)
                    && (lCol != dgvc3F1_R_Amt16)
                    && (lCol != dgvc3F1_R_Amt17)
                    )
                {
                    lTrns.R_Amt8 = lTrns.R_Amt1 + lTrns.R_Amt2 + lTrns.R_Amt3
                        - (lTrns.R_Amt4 + lTrns.R_Amt5 + lTrns.R_Amt6 + lTrns.R_Amt7);
                    Double d1 = 5 * lTrns.R_Amt9 / 100;
                    Double d2 = 8 * lTrns.R_Amt10 / 100;
                    Double d3 = 10 * lTrns.R_Amt11 / 100;
                    Double d4 = 12 * lTrns.R_Amt12 / 100;
                    Double d5 = lTrns.R_Amt15 * lTrns.R_Amt13 / 100;

                    lTrns.R_Amt14 = d5;

                    lTrns.R_Amt16 = d1 + d2 + d3 + d4 + d5;
                    lTrns.R_Amt17 = 2 * lTrns.R_Amt16 / 100;
                    lTrns.R_Amt18 = 1 * lTrns.R_Amt16 / 100;

                    // The values were set on the bound object, not through cells, so the grid is
                    // redrawn to show them.
                    dgv_3F1.Refresh();
                }
            }
        }

        /// <summary>
        /// Recomputes R_Amt7 unless it was the edited column: R_Amt1 plus R_Amt2 less R_Amt3 to 6,
        /// so 400 + 100 - (50 + 0 + 0 + 20) gives 430.
        /// </summary>
        private void CllVldtdDgv_3F2(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = dgv_3F2;
            DataGridViewRow lRow = dgv.Rows[e.RowIndex];
            DataGridViewColumn lCol = dgv.Columns[e.ColumnIndex];
            if ((lRow != null) && (lRow.DataBoundItem != null))
            {
                SrvcTax_Ret_Othr lTrns = (SrvcTax_Ret_Othr)lRow.DataBoundItem;
                if (lCol != dgvc3F2_R_Amt7)
                {
                    lTrns.R_Amt7 = lTrns.R_Amt1 + lTrns.R_Amt2
                        - (lTrns.R_Amt3 + lTrns.R_Amt4 + lTrns.R_Amt5 + lTrns.R_Amt6);
                    dgv.Refresh();
                }
            }

        }

        /// <summary>
        /// Recomputes R_Amt7 only when R_Amt3 or R_Amt4 was edited: 30 and 70 give 100.
        /// </summary>
        private void CllVldtdDgv_5AA(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = dgv_5AA;
            DataGridViewRow lRow = dgv.Rows[e.RowIndex];
            DataGridViewColumn lCol = dgv.Columns[e.ColumnIndex];
            if ((lRow != null) && (lRow.DataBoundItem != null))
            {
                SrvcTax_Ret_Othr lTrns = (SrvcTax_Ret_Othr)lRow.DataBoundItem;
                if (lCol == dgvc5AA_R_Amt3 || lCol == dgvc5AA_R_Amt4)
                {
                    Double ls7val = lTrns.R_Amt3 + lTrns.R_Amt4;
                    lTrns.R_Amt7 = ls7val;
                    dgv.Refresh();
                }
            }
        }

        /// <summary>
        /// Unless a derived column was edited, R_Amt7 sums R_Amt2 to 6, R_Amt13 sums R_Amt8 to 12,
        /// and R_Amt14 is R_Amt1 plus R_Amt7 less R_Amt13; with 500, 200 and 300 that gives 400.
        /// </summary>
        private void CllVldtdDgv_5B1(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = dgv_5B1;
            DataGridViewRow lRow = dgv.Rows[e.RowIndex];
            DataGridViewColumn lCol = dgv.Columns[e.ColumnIndex];
            if ((lRow != null) && (lRow.DataBoundItem != null))
            {
                SrvcTax_Ret_Othr lTrns = (SrvcTax_Ret_Othr)lRow.DataBoundItem;
                if (lCol != dgvc5B1_R_Amt7
                    && lCol != dgvc5B1_R_Amt13
                    && lCol != dgvc5B1_R_Amt14
                    )
                {
                    Double ls7val = lTrns.R_Amt2 + lTrns.R_Amt3 + lTrns.R_Amt4 + lTrns.R_Amt5 + lTrns.R_Amt6;
                    lTrns.R_Amt7 = ls7val;
                    Double ls13val = lTrns.R_Amt8 + lTrns.R_Amt9 + lTrns.R_Amt10 + lTrns.R_Amt11 + lTrns.R_Amt12;
                    lTrns.R_Amt13 = ls13val;
                    lTrns.R_Amt14 = lTrns.R_Amt1 + ls7val - ls13val;
                    dgv.Refresh();
                }
            }
        }

        /// <summary>
        /// Same scheme as 5B1 with one fewer column: R_Amt12 sums R_Amt8 to 11, and R_Amt13 is
        /// R_Amt1 plus R_Amt7 less R_Amt12, so 500, 200 and 300 again give 400.
        /// </summary>
        private void CllVldtdDgv_5B2(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = dgv_5B2;
            DataGridViewRow lRow = dgv.Rows[e.RowIndex];
            DataGridViewColumn lCol = dgv.Columns[e.ColumnIndex];
            if ((lRow != null) && (lRow.DataBoundItem != null))
            {
                SrvcTax_Ret_Othr lTrns = (SrvcTax_Ret_Othr)lRow.DataBoundItem;
                if (lCol != dgvc5B2_R_Amt7
                    && lCol != dgvc5B2_R_Amt12
                    && lCol != dgvc5B2_R_Amt13
                    )
                {
                    Double ls7val = lTrns.R_Amt2 + lTrns.R_Amt3 + lTrns.R_Amt4 + lTrns.R_Amt5 + lTrns.R_Amt6;
                    lTrns.R_Amt7 = ls7val;

                    Double ls12val = lTrns.R_Amt8 + lTrns.R_Amt9 + lTrns.R_Amt10 + lTrns.R_Amt11;
                    lTrns.R_Amt12 = ls12val;

                    lTrns.R_Amt13 = lTrns.R_Amt1 + ls7val - ls12val;
                    dgv.Refresh();
                }
            }
        }

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
